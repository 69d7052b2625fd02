/*
 * Converts a circuit model to DXF text and back. Export (_f1912_) writes a header, a tables
 * section, a blocks section and an entities section, then the file in one write. The blocks
 * section holds fixed marker and cap blocks plus one block per visible component, and the entities
 * section holds INSERTs and connection polylines. Every record is buffered in the shared output
 * list until that write. Import (_f1952_) reads group-code and value line pairs, and each new code
 * 0 flushes the previous record through AddEntity into cur_block. save_fluidsim_blocks then
 * expands the ENTITIES block through the recursive ReadBlock, and the nested _cb4_ triangulates
 * filled outlines through the native FTGeom.dll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GalriVia
{
    /// <summary>
    /// Holds the state for both directions. Export uses output, the bounds and drawingScale; import
    /// uses blocks, cur_block, the vertex and face buffers, the block offset and openBlocks.
    /// _f1952_ re-creates blocks and cur_block and zeroes entityCount when it starts, while the
    /// vertex buffers are allocated once and then reused.
    /// </summary>
    public class _cb3_
    {
        /// <summary>
        /// Thin wrappers over three entry points of the native FTGeom.dll. Each wrapper changes the
        /// process's current directory around the native call and restores it afterwards; _f190b_
        /// changes it only when FTGeom.dll is not found in the current one.
        /// </summary>
        public static class _cb4_
        {
            [DllImport("FTGeom.dll", CallingConvention = CallingConvention.Cdecl)]
            public extern static int init(string x);
            [DllImport("FTGeom.dll", CallingConvention = CallingConvention.Cdecl)]
            public extern static double update(int a);
            /// <summary>
            /// poly receives n points as n consecutive x,y double pairs. CallPoly reads the return
            /// value as the number of triangles written into output, six doubles each, and treats
            /// any value below 1 as no result.
            /// </summary>
            [DllImport("FTGeom.dll", CallingConvention = CallingConvention.Cdecl)]
            public unsafe extern static int poly(double* values, int n, double* output);
            /// <summary>
            /// Returns the native update result for value. The call runs with _c81_._f149f_ as
            /// current directory, and the caller's directory is put back before returning.
            /// </summary>
            public static double _f190a_(int value)
            {
                string currentDir = System.IO.Directory.GetCurrentDirectory();
                System.IO.Directory.SetCurrentDirectory(_c81_._f149f_);
                double result = update(value);
                System.IO.Directory.SetCurrentDirectory(currentDir);
                return result;
            }
            /// <summary>
            /// Runs the native init with value. If FTGeom.dll is not in the current directory, the
            /// executable's folder becomes the current directory for the call; the previous
            /// directory is restored either way.
            /// </summary>
            public static int _f190b_(string value)
            {
                string currentDir = System.IO.Directory.GetCurrentDirectory();
                if (!File.Exists("FTGeom.dll")) System.IO.Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                int result = init(value);
                System.IO.Directory.SetCurrentDirectory(currentDir);
                return result;
            }
            /// <summary>
            /// Triangulates a polygon outline through the native poly call and returns its
            /// triangles. It returns null for fewer than three points, when _cd2_._f1b02_ accepts
            /// the shoelace sum, when poly reports no triangles, or on any exception.
            /// </summary>
            public unsafe static List<PointD[]> CallPoly(List<PointD> points)
            {
                try
                {
                    // A null list and lists of one or two points end here, since they enclose no
                    // area.
                    if (points == null || points.Count < 3) return null;

                    double sp = 0;
                    // Shoelace sum over all edges, including the closing edge from last to first.
                    // For the square (0,0),(1,0),(1,1),(0,1), this gives 0+1+1+0 = 2.
                    for (int i = 0; i<points.Count; i++)
                    {
                       int n = (i + 1) % points.Count;
                       sp += points[i].X * points[n].Y - points[n].X * points[i].Y;
                    }
                    // The shoelace sum is twice the signed area. When _cd2_._f1b02_ accepts it, no
                    // triangulation is tried and null comes back.
                    if (_cd2_._f1b02_(sp)) return null;

                    // A negative sum means the points run clockwise in a y-up frame; reversing
                    // makes the sum positive, so poly always gets one winding. This reverses the
                    // caller's list in place. Example: the square above listed backwards sums to
                    // -2 and is turned back into that order.
                    if (sp < 0) points.Reverse(0, points.Count);

                    // Interleaves coordinates as x0,y0,x1,y1 and so on, so input.Length / 2 passed
                    // to poly equals points.Count.
                    double[] input = new double[points.Count * 2];
                    for (int i = 0; i < points.Count; i++)
                    {
                        input[i * 2] = points[i].X;
                        input[i * 2 + 1] = points[i].Y;
                    }
                    // Leaves room for 200 doubles per input point. Each triangle takes 6, so up to
                    // points.Count * 33 triangles fit, well above the points.Count - 2 triangles
                    // of a simple polygon.
                    double[] output = new double[points.Count * 200];

                    // fixed pins both managed arrays so the garbage collector cannot move them
                    // while native code holds the pointers. The pointers are valid only inside
                    // this block.
                    fixed (double* valsPointer = input)
                    fixed (double* outputPointer = output)
                    {
                        string currentDir = System.IO.Directory.GetCurrentDirectory();
                        // The native call runs with _c81_._f149f_ as current directory. The
                        // caller's directory, saved just above, is restored right after the call.
                        System.IO.Directory.SetCurrentDirectory(_c81_._f149f_);
                        int trianglecount = poly(valsPointer, input.Length / 2, outputPointer);
                        System.IO.Directory.SetCurrentDirectory(currentDir);

                        // A count below 1 means poly produced nothing usable, so no list is built.
                        if (trianglecount < 1) return null;

                        List<PointD[]> triangles = new List<PointD[]>(trianglecount);
                        int idx = 0;
                        // Reads the flat buffer back six doubles at a time, with idx carried
                        // across triangles. Triangle k uses output[6k] to output[6k+5].
                        for (int i = 0; i < trianglecount; i++)
                        {
                            // The elements are written field by field into a fresh array, which
                            // relies on PointD being a value type.
                            PointD[] triangle = new PointD[3];
                            triangle[0].X = output[idx++];
                            triangle[0].Y = output[idx++];
                            triangle[1].X = output[idx++];
                            triangle[1].Y = output[idx++];
                            triangle[2].X = output[idx++];
                            triangle[2].Y = output[idx++];
                            triangles.Add(triangle);
                        }

                        return triangles;
                    }
                }
                catch { }
                // Reached only after an exception, which the empty catch turns into the same null
                // result as the other failures.
                return null;
            }
        }

        /// <summary>
        /// One parsed DXF record as stored in a block's items list. Which fields are filled depends
        /// on obj: AddEntity sizes the arrays per type, and a polyline's point arrays are created
        /// only at its SEQEND.
        /// </summary>
        private class DxfEntity
        {
            public DxfObjectType obj;
            /// <summary>
            /// Number of points in use, which ReadBlock reads from x and y. It stays 0 for layer
            /// records, so ReadBlock skips them; for polylines it grows with each VERTEX.
            /// </summary>
            public int count;
            /// <summary>
            /// Faces recorded so far for a polyface polyline. It indexes the shared faceV buffers
            /// until SEQEND copies them into face1 to face4.
            /// </summary>
            public int faceCount;
            /// <summary>
            /// Size given to the shared face buffers when this polyline was created, 10000 for
            /// polyface meshes.
            /// </summary>
            public int faceCapacity;
            /// <summary>
            /// Points after the block offset is subtracted. ReadBlock runs them through the current
            /// transform before use.
            /// </summary>
            public double[] x;
            public double[] y;
            /// <summary>
            /// Angles in degrees. Circles store 0 and 360 and arcs their start and end; texts and
            /// inserts keep their rotation in angle[0].
            /// </summary>
            public double[] angle;
            /// <summary>
            /// Holds a different value per type. Circles and arcs store their radius and texts
            /// their height and width factor; inserts keep scale factors in r[1] and r[2], and
            /// polylines one bulge per vertex.
            /// </summary>
            public double[] r;
            /// <summary>
            /// Group 40 of a POLYLINE record when fixBulges is set, otherwise 0.
            /// </summary>
            public double bulge;
            /// <summary>
            /// Copies of integer groups, with flags[0] always from group 70. Texts keep groups 71
            /// to 73; inserts also keep group 230 in flags[5] and group 66 in flags[6].
            /// </summary>
            public int[] flags;
            public Color color;
            public string text;
            /// <summary>
            /// Holds the layer name for layer records, the referenced block name for inserts, and
            /// group 2 for texts.
            /// </summary>
            public string name;
            public string layer;
            /// <summary>
            /// Polyface face vertex indexes, one entry per face, 1-based and signed as read from
            /// groups 71 to 74.
            /// </summary>
            public int[] face1;
            public int[] face2;
            public int[] face3;
            public int[] face4;
            public LineStyle style;
            public DxfTextType textType;
            public String fontName;
            /// <summary>
            /// Set from bit 1 of group 67; ReadBlock skips hidden records.
            /// </summary>
            public bool hidden;
        }

        /// <summary>
        /// A named group of records. It is either a DXF BLOCK or, because ParseObjectType maps
        /// SECTION to OBJ_BLOCK, a whole section such as TABLES or ENTITIES. The first entry of
        /// blocks is an unnamed root for records before any section.
        /// </summary>
        private class DxfBlock
        {
            public string name;
            /// <summary>
            /// Base point from the BLOCK record's groups 10 and 20. It is also held in
            /// blockOffsetX/Y while the block is read.
            /// </summary>
            public double x, y, angle;
            /// <summary>
            /// Incremented for each new non-vertex record while this block is current, including a
            /// following BLOCK record itself.
            /// </summary>
            public long itemCount;
            /// <summary>
            /// DxfEntity objects in file order. Polylines receive their vertices after they have
            /// been added here.
            /// </summary>
            public ArrayList items = new ArrayList();
        }

        /// <summary>
        /// Record kinds recognised by ParseObjectType. Anything unknown is OBJ_OTHER, which
        /// AddEntity ignores.
        /// </summary>
        private enum DxfObjectType
        {
            OBJ_OTHER,
            OBJ_SECTION,
            OBJ_TEXT,
            OBJ_LINE,
            OBJ_CIRCLE,
            OBJ_ARC,
            OBJ_POLYLINE,
            OBJ_VERTEX,
            OBJ_ATTRIB,
            OBJ_SEQEND,
            OBJ_SOLID,
            OBJ_BLOCK,
            OBJ_LAYER,
            OBJ_ENDBLK,
            OBJ_INSERT,
            OBJ_TABLE,
            OBJ_EOF,
            OBJ_ATTDEF
        }

        /// <summary>
        /// Text kind from group 7; ParseTextType returns TEXT_NORMAL only for "TXT".
        /// </summary>
        private enum DxfTextType
        {
            TEXT_OTHER,
            TEXT_NORMAL,
            TEXT_BOLD
        }

        /// <summary>
        /// Export buffer of DXF fragments. Each fragment holds one or more code/value pairs
        /// separated by \n and becomes one entry for File.WriteAllLines.
        /// </summary>
        List<string> output;
        /// <summary>
        /// minX to maxY are the circuit bounds set by _f1912_, and the polyline writers flip y
        /// against maxY. textScale scales exported text heights and importTextScale imported ones,
        /// each multiplied by a registry percentage. drawingScale becomes zoom / 4 on export, so
        /// zoom 1 gives 0.25.
        /// </summary>
        private double minX, minY, maxX, maxY, textScale = 0.9, importTextScale=(10.0/9.0), drawingScale = 0.25;
        /// <summary>
        /// The first name is the layer for connection points. textLayer is an optional layer that
        /// receives all exported text; it stays null unless the registry gives a non-empty name.
        /// </summary>
        private string connectionLayer= "CONNECTIONS", textLayer=null;
        /// <summary>
        /// When set, POLYLINE records keep their group 40 value in DxfEntity.bulge.
        /// </summary>
        Boolean fixBulges = true; //DiCAD fix bulges!
        /// <summary>
        /// Blocks in file order; FindBlock returns the first one with a given name.
        /// </summary>
        private ArrayList blocks;
        /// <summary>
        /// Block that AddEntity appends new records to. VERTEX and SEQEND records act on its last
        /// item.
        /// </summary>
        private DxfBlock cur_block;
        /// <summary>
        /// Number of BLOCK and SECTION records seen. From the 10000th on, no new block is opened,
        /// so their contents go to the current block.
        /// </summary>
        private int blockCount;
        private int entityCount;
        /// <summary>
        /// Scratch arrays of 10000 vertices shared by all polylines. The current polyline fills
        /// them from index 0 and SEQEND copies them out, so one polyline is built at a time.
        /// </summary>
        private double[] vertexX, vertexY, vertexBulge;
        /// <summary>
        /// Scratch face index arrays for the polyface mesh being read. They are created for each
        /// polyface POLYLINE and set to null at its SEQEND.
        /// </summary>
        private int[] faceV1, faceV2, faceV3, faceV4;
        /// <summary>
        /// Base point of the block being read. It is subtracted from every coordinate as it is
        /// parsed and reset to 0 at ENDBLK or ENDSEC.
        /// </summary>
        private double blockOffsetX, blockOffsetY;
        /// <summary>
        /// Blocks on the current ReadBlock recursion path; an INSERT naming one of them is skipped.
        /// </summary>
        private readonly HashSet<DxfBlock> openBlocks = new HashSet<DxfBlock>();

        /// <summary>
        /// Reads options from two registry keys through _cd8_.OpenSubKey, and a null key name skips
        /// that side. A value whose type is not int makes the cast throw, and the empty catch keeps
        /// the default.
        /// </summary>
        public _cb3_(string exportRegKey , string importRegKey)
        {
            output = new List<string>();
            if (exportRegKey != null)
            {
                RegistryKey key = _cd8_.OpenSubKey(exportRegKey);
                if (key!=null)
                {
                    try { textLayer = (string)key.GetValue("DXFTextLayer", textLayer); } catch { }
                    // DXFTextScale is a percentage: 120 turns textScale 0.9 into 0.9 * 1.2 = 1.08.
                    // An absent value reads as 100 and leaves it unchanged.
                    try { textScale *= ((int)key.GetValue("DXFTextScale", (int)100)) / 100.0f; } catch { }
                    key.Close();
                }
                // An empty text layer name counts as none, so text stays on its own layer.
                if (textLayer != null && textLayer.Length < 1) textLayer = null;
            }
            if (importRegKey != null)
            {
                RegistryKey key = _cd8_.OpenSubKey(importRegKey);
                if (key != null)
                {
                    // Same percentage rule for import: 90 gives (10/9) * 0.9 = 1.0.
                    try { importTextScale *= ((int)key.GetValue("DXFTextScale", (int)100)) / 100.0f; } catch { }
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Rotates the point (x, y) by angle degrees counterclockwise and returns one coordinate:
        /// the new x when which is 1, the new y for any other value. Example: angle 90 with point
        /// (1, 0) gives x 0 and y 1.
        /// </summary>
        public static double _f18ec_(int which, double angle, double x, double y)
        {
            double sin = Math.Sin(angle * Math.PI / 180);
            double cos = Math.Cos(angle * Math.PI / 180);

            if (which == 1)
                return (x * cos - y * sin);

            return (x * sin + y * cos);
        }

        /// <summary>
        /// Writes the HEADER section. $LIMMIN is 0,0, $LIMMAX comes from the paper size and
        /// $EXTMIN/$EXTMAX from the bounds, all multiplied by drawingScale.
        /// </summary>
        private void WriteHeader(double minX, double maxX, double minY, double maxY, double paper_w, double paper_h)
        {
            // The format arguments run minX, minY, maxX, maxY, although the parameters list x
            // before y. numberFormat keeps a dot as decimal separator.
            string header = String.Format(numberFormat, "  0\nSECTION\n  2\nHEADER\n  9\n$LIMMIN\n 10\n0\n 20\n0\n  9\n$LIMMAX\n 10\n{0}\n 20\n{1}\n  9\n$EXTMIN\n 10\n{2}\n 20\n{3}\n  9\n$EXTMAX\n 10\n{4}\n 20\n{5}\n  0\nENDSEC", paper_w * drawingScale, paper_h * drawingScale, minX * drawingScale, minY * drawingScale, maxX * drawingScale, maxY * drawingScale);
            output.Add(header);
        }

        /// <summary>
        /// Writes the TABLES section: four fixed line types named in group 6 by the writers
        /// (CONTINUOUS, DASHED, DOT, DASHDOT), one layer per distinct non-null name in layers, then
        /// the connection layer and the optional text layer.
        /// </summary>
        private void WriteTables(string pen, string[] layers)
        {
            string tables = String.Format(numberFormat, "  0\nSECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLTYPE\n 70\n9\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n64\n  3\nSolid line\n 72\n65\n 73\n0\n 40\n0\n  0\nLTYPE\n  2\nDASHED\n 70\n64\n  3\n__ __ __ __ __ __ __ __ __\n 72\n65\n 73\n2\n 40\n0.75\n 49\n0.5\n 49\n-0.25\n  0\nLTYPE\n  2\nDOT\n 70\n64\n  3\n...........................\n 72\n65\n 73\n2\n 40\n0.25\n 49\n0\n 49\n-0.25\n  0\nLTYPE\n  2\nDASHDOT\n 70\n64\n  3\n__ . __ . __ . __ . __ . __ . \n 72\n65\n 73\n4\n 40\n1\n 49\n0.5\n 49\n-0.25\n 49\n0\n 49\n-0.25\n  0\nENDTAB\n  0\nTABLE\n  2\nLAYER\n 70\n10\n");
            List<string> addedLayers = new List<string>(layers.Length);

            foreach (string layer in layers)
            {
                // Null entries are layer indexes no component uses. A name shared by two indexes,
                // possible after AssignLayerName's character replacement, is written once.
                if (layer != null && !addedLayers.Contains(layer))
                {
                    tables += "  0\nLAYER\n  2\n" + layer + "\n 70\n0\n 62\n" + pen + "\n  6\nCONTINUOUS\n";
                    addedLayers.Add(layer);
                }
            }

            // The minus before pen makes a negative colour number, which DXF reads as a layer
            // switched off. This layer holds the zero-radius connection circles.
            tables += "  0\nLAYER\n  2\n" + connectionLayer + "\n 70\n0\n 62\n-" + pen + "\n  6\nCONTINUOUS\n";

            if (textLayer != null)
                tables += "  0\nLAYER\n  2\n" + textLayer + "\n 70\n0\n 62\n-" + pen + "\n  6\nCONTINUOUS\n";

            // Closes the LAYER table and the section, after every layer record.
            tables += "  0\nENDTAB\n  0\nENDSEC";
            output.Add(tables);
        }

        /// <summary>
        /// Builds one INSERT of a cap block at one end of the segment (x1,y1)-(x2,y2), rotated to
        /// the segment's direction. With reverse false it sits on (x2,y2), with reverse true on
        /// (x1,y1). Arrows then use the R block, while blind plugs use the same block at both ends.
        /// Other cap values give an empty string.
        /// </summary>
        private string CapInsert(_f1a25_ cap, string layer, double offsetX, double offsetY, double x1, double y1, double x2, double y2, bool reverse)
        {
            string line = "";
            double angle = 0;
            // When _cd2_._f1b01_ accepts x1 and x2, the angle is set to ±90 directly. Otherwise
            // -Atan2(y1 - y2, x2 - x1) in degrees equals Atan2(y2 - y1, x2 - x1); for example
            // (0,0) to (1,1) gives 45.
            if (_cd2_._f1b01_(x1, x2))
                angle = y1 > y2 ? -90 : 90;
            else
                angle = -Math.Atan2(-y2 + y1, x2 - x1) * 180.0 / Math.PI;

            // Offsets are added to x and subtracted from y, matching WritePrimitive, whose y
            // values arrive already negated.
            if (cap == _f1a25_.CAP_BLIND_PLUG0)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP0", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP0", x2 + offsetX, y2 - offsetY, angle);
            }
            else if (cap == _f1a25_.CAP_BLIND_PLUG1)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP1", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP1", x2 + offsetX, y2 - offsetY, angle);
            }
            else if (cap == _f1a25_.CAP_BLIND_PLUG2)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP2", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCBP2", x2 + offsetX, y2 - offsetY, angle);
            }
            else if (cap == _f1a25_.CAP_ARROW1)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA1R", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA1", x2 + offsetX, y2 - offsetY, angle);

            }
            else if (cap == _f1a25_.CAP_ARROW2)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA2R", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA2", x2 + offsetX, y2 - offsetY, angle);

            }
            else if (cap == _f1a25_.CAP_ARROW3)
            {
                if (reverse)
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA3R", x1 + offsetX, y1 - offsetY, angle);
                else
                    line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layer + "\n  2\n{0}\n 10\n{1}\n 20\n{2}\n 50\n{3}", "LCA3", x2 + offsetX, y2 - offsetY, angle);
            }

            return line;
        }

        /// <summary>
        /// Returns its argument unchanged; LINE and INSERT coordinates pass through it before
        /// formatting.
        /// </summary>
        private double Coord(double x)
        {
            return x;
        }

        /// <summary>
        /// Writes one primitive of a component layer as DXF entities, with refX/refY as the layer's
        /// reference point. Most branches scale by drawingScale, negate y for DXF's upward axis and
        /// subtract the scaled refY. Rectangle and Polyline build unscaled points and leave scaling
        /// and the flip to WritePolyline or WriteFilledPolygon. Caps follow the shape as extra
        /// INSERTs.
        /// </summary>
        private void WritePrimitive(FTComponent._c8e_._c90_._s20_ prim, LineStyle style, string layer, string pen, double refX, double refY, double scaleX, double scaleY, FTComponent._c8e_._c90_._c91_ options)
        {
            string line;
            // Reference offset in output units; it is later added to x and subtracted from y,
            // since y is negated.
            double offX = refX * drawingScale;
            double offY = refY * drawingScale;

            double x1, y1, x2, y2;

            switch (prim._f1620_)
            {
                case FTComponent._c8e_._c90_._s20_._f1619_.Line:
                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    x2 = prim.x2 * drawingScale;
                    y2 = -prim.y2 * drawingScale;
                    line = "  0\nLINE\n  8\n" + layer + "\n 62\n" + pen;

                    // The names match the LTYPE records from WriteTables. Other styles get no
                    // group 6 and use the layer's CONTINUOUS type.
                    if (style == LineStyle.STY_DASH)
                        line += "\n  6\nDASHED";
                    else if (style == LineStyle.STY_DOT)
                        line += "\n  6\nDOT";
                    else if (style == LineStyle.STY_DASHDOT)
                        line += "\n  6\nDASHDOT";

                    line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", Coord(x1 + offX), Coord(y1 - offY), Coord(x2 + offX), Coord(y2 - offY));
                    output.Add(line);

                    // _f25a9_ is placed at the line's second point; _f161d_, with reverse, at its
                    // first.
                    if (prim._f25a9_ != _f1a25_.CAP_NONE)
                    {
                        line = CapInsert(prim._f25a9_, layer, offX, offY, x1, y1, x2, y2,false);
                        output.Add(line);
                    }

                    if (prim._f161d_ != _f1a25_.CAP_NONE)
                    {
                        line = CapInsert(prim._f161d_, layer, offX, offY, x1, y1, x2, y2,true);
                        output.Add(line);
                    }

                    break;

                // A closed five-point ring from (x1, y1) plus the reference, extended by w and h.
                // It uses prim.style, not the style argument.
                case FTComponent._c8e_._c90_._s20_._f1619_.Rectangle:
                    List<PointD> rect = new List<PointD>(5);
                    double cx = prim.x1 + refX;
                    double cy = prim.y1 + refY;
                    // pt is reused for every corner. Each Add stores a copy of the struct, so
                    // later changes leave earlier entries alone.
                    PointD pt = new PointD(cx, cy);
                    rect.Add(pt);
                    pt.X = cx + (prim.w);
                    rect.Add(pt);
                    pt.Y = cy + (prim.h);
                    rect.Add(pt);
                    pt.X = cx;
                    rect.Add(pt);
                    pt.Y = cy;
                    rect.Add(pt);
                    // With offsetY = maxY, WritePolyline's (maxY - y) * scale - maxY * scale
                    // reduces to -y * scale, the same negated y as the other branches. Example:
                    // maxY 100, y 30 and scale 0.25 give 17.5 - 25 = -7.5.
                    WritePolyline(rect, prim.style, layer, pen, 0, maxY);
                    break;

                case FTComponent._c8e_._c90_._s20_._f1619_.Polyline:
                    // A transparent or white fill is drawn as an outline polyline only; any other
                    // fill is drawn filled.
                    if (_cd2_._f1b04_(prim.bg_color, Color.Transparent) || _cd2_._f1b04_(prim.bg_color, Color.White))
                    {
                        List<PointD> outline = new List<PointD>(prim._f1623_.Length);
                        for (int i = 0; i < prim._f1623_.Length; i++)
                        {
                            // Only this outline branch applies scaleX and scaleY; the filled
                            // branches use the coordinates as stored.
                            outline.Add(new PointD(prim._f1623_[i] * scaleX + refX, prim._f1624_[i] * scaleY + refY));
                        }
                        WritePolyline(outline, prim.style, layer, pen, 0, maxY);

                    }
                    else
                    {
                        // More than four points go through triangulation.
                        if (prim._f1623_.Length > 4)
                        {
                            List<PointD> points = new List<PointD>(prim._f1623_.Length);
                            for (int i = 0; i < prim._f1623_.Length; i++)
                            {
                                PointD p = new PointD(prim._f1623_[i] + refX, prim._f1624_[i] + refY);
                                if (i == 0 || !_cd2_._f1b01_(p, points[points.Count - 1])) points.Add(p); //don't add duplicates cause this crashes poly algorithm
                            }
                            // A last point equal to the first is dropped so the ring is not closed
                            // twice. Two or fewer remaining points enclose nothing and are
                            // skipped.
                            if (_cd2_._f1b01_(points[0], points[points.Count-1])) points.RemoveAt(points.Count-1);
                            if (points.Count <= 2) break;
                            WriteFilledPolygon(points, prim.style, layer, pen, 0, maxY);
                            // This break leaves the switch, so filled outlines of more than four
                            // points get no caps.
                            break;
                        } else if (prim._f1623_.Length > 2)
                        {
                            double p1x = prim._f1623_[0] * drawingScale;
                            double p1y = -prim._f1624_[0] * drawingScale;
                            double p2x = prim._f1623_[1] * drawingScale;
                            double p2y = -prim._f1624_[1] * drawingScale;
                            double p3x = prim._f1623_[2] * drawingScale;
                            double p3y = -prim._f1624_[2] * drawingScale;

                            double p4x = p3x;
                            double p4y = p3y;

                            if (prim._f1623_.Length > 3)
                            {
                                p4x = prim._f1623_[3] * drawingScale;
                                p4y = -prim._f1624_[3] * drawingScale;
                            }

                            // DXF SOLID takes its third and fourth corners in crossed order, so
                            // the polygon's third point goes into groups 13/23 and its fourth into
                            // 12/22.
                            line = String.Format(numberFormat, "  0\nSOLID\n  8\n{0}\n 62\n{1}\n 10\n{2}\n 20\n{3}\n 11\n{4}\n 21\n{5}\n 12\n{6}\n 22\n{7}\n 13\n{8}\n 23\n{9}", layer, pen, p1x + offX, p1y - offY, p2x + offX, p2y - offY, p4x + offX, p4y - offY, p3x + offX, p3y - offY);
                            output.Add(line);
                        }
                    }

                    // Caps need at least one segment. The end cap uses the last two points and the
                    // start cap the first two.
                    if (prim._f1623_.Length > 1)
                    {
                        if (prim._f25a9_ != _f1a25_.CAP_NONE)
                        {
                            int last = prim._f1623_.Length - 1;
                            x1 = prim._f1623_[last - 1] * drawingScale;
                            y1 = -prim._f1624_[last - 1] * drawingScale;
                            x2 = prim._f1623_[last] * drawingScale;
                            y2 = -prim._f1624_[last] * drawingScale;
                            line = CapInsert(prim._f25a9_, layer, offX, offY, x1, y1, x2, y2,false);
                            output.Add(line);
                        }

                        if (prim._f161d_ != _f1a25_.CAP_NONE)
                        {
                            x1 = prim._f1623_[0] * drawingScale;
                            y1 = -prim._f1624_[0] * drawingScale;
                            x2 = prim._f1623_[1] * drawingScale;
                            y2 = -prim._f1624_[1] * drawingScale;
                            line = CapInsert(prim._f161d_, layer, offX, offY, x1, y1, x2, y2,true);
                            output.Add(line);
                        }
                    }
                    break;

                case FTComponent._c8e_._c90_._s20_._f1619_.Circle:
                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    double radius = prim.r1 * drawingScale;

                    // Only a transparent fill gives a plain CIRCLE; any other fill, white
                    // included, becomes a filled disc.
                    if (_cd2_._f1b04_(prim.bg_color, Color.Transparent))
                    {
                        line = "  0\nCIRCLE\n  8\n" + layer + "\n 62\n" + pen;

                        if (style == LineStyle.STY_DASH)
                            line += "\n  6\nDASHED";
                        else if (style == LineStyle.STY_DOT)
                            line += "\n  6\nDOT";
                        else if (style == LineStyle.STY_DASHDOT)
                            line += "\n  6\nDASHDOT";

                        line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 40\n{2}", x1 + offX, y1 - offY, radius);
                        output.Add(line);
                    }
                    else
                    {
                        // The disc is a closed polyline of two vertices at centre ± radius/2, each
                        // with bulge 1 (a half circle) and width radius. The centre line has
                        // radius radius/2, so the band covers 0 to radius. Example: radius 2 puts
                        // the vertices 1 either side of the centre and gives a band from 0 to 2.
                        line = "  0\nPOLYLINE\n  8\n" + layer + "\n 62\n" + pen;
                        line += String.Format(numberFormat, "\n 70\n1\n 66\n1\n 40\n{0}\n 41\n{1}\n  0\nVERTEX\n  8\n" + layer + "\n 10\n{2}\n 20\n{3}\n 42\n1\n  0\nVERTEX\n  8\n" + layer + "\n 10\n{4}\n 20\n{5}\n 42\n1\n  0\nSEQEND\n  8\n" + layer, radius, radius, x1 - radius / 2 + offX, y1 - offY, x1 + radius / 2 + offX, y1 - offY);
                        output.Add(line);
                    }
                    
                    break;

                // Start and end angles are written as stored, without the y negation applied to
                // the centre.
                case FTComponent._c8e_._c90_._s20_._f1619_.Arc:
                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    double arcRadius = prim.r1 * drawingScale;
                    double arcStart = prim._f12b0_;
                    double arcEnd = prim.end;

                    line = "  0\nARC\n  8\n" + layer + "\n 62\n" + pen;

                    if (style == LineStyle.STY_DASH)
                        line += "\n  6\nDASHED";
                    else if (style == LineStyle.STY_DOT)
                        line += "\n  6\nDOT";
                    else if (style == LineStyle.STY_DASHDOT)
                        line += "\n  6\nDASHDOT";

                    line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 40\n{2}\n 50\n{3}\n 51\n{4}", x1 + offX, y1 - offY, arcRadius, arcStart, arcEnd);
                    output.Add(line);

                    // Each cap's direction comes from two points on the path with radii r1 and
                    // _f1621_: one at the angle itself and one a degree beyond it. CapInsert
                    // receives them as a short segment.
                    if (prim._f25a9_ != _f1a25_.CAP_NONE)
                    {
                        double rx = prim.r1 * drawingScale;
                        double ry = prim._f1621_ * drawingScale;

                        // The end cap uses prim.end; the start cap below uses _f12b0_ with
                        // reverse.
                        double ax1 = x1 + Math.Cos(prim.end * Math.PI / 180) * rx;
                        double ay1 = y1 + Math.Sin(prim.end * Math.PI / 180) * ry;
                        double ax2 = x1 + Math.Cos((prim.end + 1) * Math.PI / 180) * rx;
                        double ay2 = y1 + Math.Sin((prim.end + 1) * Math.PI / 180) * ry;

                        line = CapInsert(prim._f25a9_, layer, offX, offY, ax1, ay1, ax2, ay2,false);
                        output.Add(line);
                    }

                    if (prim._f161d_ != _f1a25_.CAP_NONE)
                    {
                        double rx = prim.r1 * drawingScale;
                        double ry = prim._f1621_ * drawingScale;
                        
                        double ax1 = x1 + Math.Cos(prim._f12b0_ * Math.PI / 180) * rx;
                        double ay1 = y1 + Math.Sin(prim._f12b0_ * Math.PI / 180) * ry;
                        double ax2 = x1 + Math.Cos((prim._f12b0_ + 1) * Math.PI / 180) * rx;
                        double ay2 = y1 + Math.Sin((prim._f12b0_ + 1) * Math.PI / 180) * ry;

                        line = CapInsert(prim._f161d_, layer, offX, offY, ax1, ay1, ax2, ay2,true);
                        output.Add(line);
                    }

                    break;

                // A full ellipse is traced by WriteEllipse from 0 to 360 degrees with no rotation.
                case FTComponent._c8e_._c90_._s20_._f1619_.Ellipse:
                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    double ellipseRx = prim.r1 * drawingScale;
                    double ellipseRy = prim._f1621_ * drawingScale;

                    WriteEllipse(x1, y1, ellipseRx, ellipseRy, 0, 360, 0, style, layer, pen, offX, offY);
                    break;

                // WriteEllipse traces the partial ellipse. The caps use points from _f1625_,
                // computed once with the exact range and once with a range widened by 0.1 on each
                // side.
                case FTComponent._c8e_._c90_._s20_._f1619_.ArcEllipse:
                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    double arcRx = prim.r1 * drawingScale;
                    double arcRy = prim._f1621_* drawingScale;
                    double start = prim._f12b0_;
                    double end = prim.end;
                    double rotation = prim._f1622_;

                    WriteEllipse(x1, y1, arcRx, arcRy,start, end, rotation, style, layer, pen, offX, offY);

                    if (prim._f25a9_ != _f1a25_.CAP_NONE || prim._f161d_ != _f1a25_.CAP_NONE)
                    {
                        // _f1625_ returns a range whose X and Y WriteEllipse uses as start and end
                        // parameters. The end cap pairs the Y of the exact range with the Y of the
                        // widened one, and the start cap pairs the two X values.
                        PointD startPoint = FTComponent._c8e_._c90_._s20_._f1625_(arcRx, arcRy, start, end);
                        PointD endPoint = FTComponent._c8e_._c90_._s20_._f1625_(arcRx, arcRy, start-0.1, end+0.1);

                        double dx1 = Math.Cos(startPoint.Y) * arcRx;
                        double dy1 = Math.Sin(startPoint.Y) * arcRy;

                        double dx2 = Math.Cos(endPoint.Y) * arcRx;
                        double dy2 = Math.Sin(endPoint.Y) * arcRy;

                        // Offsets are rotated by -rotation through _c8a_._f157e_, called with 1
                        // for x and 0 for y like _f18ec_, just as WriteEllipse rotates its
                        // vertices.
                        if (!_cd2_._f1b02_(rotation))
                        {
                            double px = dx1, py = dy1;
                            dx1 = _c8a_._f157e_(1, -rotation, px, py);
                            dy1 = _c8a_._f157e_(0, -rotation, px, py);

                            px = dx2;
                            py = dy2;
                            dx2 = _c8a_._f157e_(1, -rotation, px, py);
                            dy2 = _c8a_._f157e_(0, -rotation, px, py);
                        }


                        // The offsets are relative to the centre, which is added here; refX/refY
                        // are added later inside CapInsert.
                        double px1 = x1 + dx1;
                        double py1 = y1 + dy1;
                        double px2 = x1 + dx2;
                        double py2 = y1 + dy2;

                        if (prim._f25a9_ != _f1a25_.CAP_NONE)
                        {
                            line = CapInsert(prim._f25a9_, layer, offX, offY, px1, py1, px2, py2, false);
                            output.Add(line);
                        }

                        if (prim._f161d_ != _f1a25_.CAP_NONE)
                        {
                            startPoint = FTComponent._c8e_._c90_._s20_._f1625_(arcRx, arcRy, start - 0.1, end + 0.1);
                            endPoint = FTComponent._c8e_._c90_._s20_._f1625_(arcRx, arcRy, start, end );

                            dx1 = Math.Cos(startPoint.X) * arcRx;
                            dy1 = Math.Sin(startPoint.X) * arcRy;

                            dx2 = Math.Cos(endPoint.X) * arcRx;
                            dy2 = Math.Sin(endPoint.X) * arcRy;

                            if (!_cd2_._f1b02_(rotation))
                            {
                                double px = dx1, py = dy1;
                                dx1 = _c8a_._f157e_(1, -rotation, px, py);
                                dy1 = _c8a_._f157e_(0, -rotation, px, py);

                                px = dx2;
                                py = dy2;
                                dx2 = _c8a_._f157e_(1, -rotation, px, py);
                                dy2 = _c8a_._f157e_(0, -rotation, px, py);
                            }

                            px1 = x1 + dx1;
                            py1 = y1 + dy1;
                            px2 = x1 + dx2;
                            py2 = y1 + dy2;

                            line = CapInsert(prim._f161d_, layer, offX, offY, px1, py1, px2, py2, true);
                            output.Add(line);
                        }
                    }

                    break;

                // Writes one TEXT entity per non-empty line, placed between x1 and x2 and stacked
                // downwards by lineHeight, with pen "7" fixed.
                case FTComponent._c8e_._c90_._s20_._f1619_.Text:

                    x1 = prim.x1 * drawingScale;
                    y1 = -prim.y1 * drawingScale;
                    double textX2 = prim.x2 * drawingScale;
                    double textY2 = -prim.y2 * drawingScale;
                    double height = prim._f82_ * drawingScale;
                    FTComponent._c8e_._f15b8_ hAlign = prim._f15fc_;
                    FTComponent._c8e_._f15b9_ vAlign = prim._f15fd_;
                    // A negative _f160b_ mirrors the text. Its magnitude is the width factor,
                    // capped at 1 when passed on.
                    bool mirrored = prim._f160b_ < 0;
                    bool flipped = false;
                    double widthFactor = Math.Abs(prim._f160b_);
                    _s18_ textBounds = prim._f1290_(0, drawingScale, drawingScale);
                    // lineHeight is the measured height split evenly over the lines: a height of
                    // 30 with three lines gives 10.
                    double lineHeight = textBounds.Height / prim._f12fc_.Length;
                    double yy;

                    if (vAlign == FTComponent._c8e_._f15b9_.Center)
                    {
                        // The block of lines is centred on the middle: the first line stands half
                        // the other lines above it, plus one line, since each line first steps down.
                        yy = ((y1 + textY2) / 2) + (prim._f12fc_.Length + 1) * lineHeight / 2;
                        foreach (string textLine in prim._f12fc_)
                        {
                            string s = textLine;
                            // options._f11e0_ maps a line's text to a replacement, which is
                            // written instead when the key is present.
                            if (options._f11e0_ != null && options._f11e0_.ContainsKey(s))
                                s = (string)options._f11e0_[s];
                            yy -= lineHeight;
                            if (s.Length > 0)
                                WriteText(layer, "7", x1, textX2, yy, height, prim._f1622_, hAlign, vAlign, s, offX, offY, mirrored, flipped, Math.Min(1, widthFactor));
                        }
                    }
                    else if (vAlign == FTComponent._c8e_._f15b9_.Bottom)
                    {
                        // Bottom alignment starts n lines above the lower edge and steps down
                        // before each line, so the last line lands on textY2. Example: textY2 -30
                        // with three lines of 10 gives -10, -20 and -30.
                        yy = textY2 + prim._f12fc_.Length* lineHeight;
                        foreach (string textLine in prim._f12fc_)
                        {
                            string s = textLine;
                            if (options._f11e0_ != null && options._f11e0_.ContainsKey(s))
                                s = (string)options._f11e0_[s];
                            yy -= lineHeight;
                            // Empty lines write nothing but still take their step.
                            if (s.Length > 0)
                                WriteText(layer, "7", x1, textX2, yy, height, prim._f1622_, hAlign, vAlign, s, offX, offY, mirrored, flipped, Math.Min(1, widthFactor));
                        }
                    }
                    else
                    {
                        // Top and any other alignment start the first line at y1 and place each
                        // later line lineHeight lower.
                        double lineY = y1;
                        foreach (string textLine in prim._f12fc_)
                        {
                            string s = textLine;
                            if (options._f11e0_ != null && options._f11e0_.ContainsKey(s))
                                s = (string)options._f11e0_[s];
                            if (s.Length > 0)
                                WriteText(layer, "7", x1, textX2, lineY, height, prim._f1622_, hAlign, vAlign, s, offX, offY, mirrored, flipped, Math.Min(1, widthFactor));
                            lineY -= lineHeight;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Appends one TEXT entity. x1 and x2 are the horizontal bounds and y2 the line's y,
        /// already scaled and negated; offsetX is added and offsetY subtracted. Alignment picks
        /// groups 72/73 and the point written, and mirroring sets group 71.
        /// </summary>
        private void WriteText(string layer, string pen, double x1, double x2, double y2, double h, double rotation, FTComponent._c8e_._f15b8_ hAlign, FTComponent._c8e_._f15b9_ vAlign, string text, double offsetX, double offsetY, Boolean mirrorX, Boolean mirrorY, double widthFactor)
        {
            // textScale, 0.9 by default, shrinks every exported height: h 10 becomes 9.
            h = h * textScale;
            if (textLayer != null)
                layer = textLayer;
            // "\n\r" and "\r\n" are replaced before the single characters, so each pair becomes
            // one space rather than two.
            text = text.Replace("\n\r", " ");
            text = text.Replace("\r\n", " ");
            text = text.Replace("\n", " ");
            text = text.Replace("\r", " ");
            // Group 41 gets 0.75 times the width factor, so a factor of 1 writes 0.75; the style
            // is STANDARD.
            string line = "  0\nTEXT\n  8\n" + layer + "\n 62\n" + pen + String.Format(numberFormat, "\n 40\n{0}\n 41\n{2}\n  1\n{1}\n  7\nSTANDARD", h, text, 0.75 * widthFactor);
            double xx = x1 + offsetX;
            // Default for left/bottom alignment: y rises by half the height, so h 4 puts the point
            // 2 above y2.
            double yy = y2 - offsetY + h / 2;

            // Group 71 is 2 for text mirrored in x, 4 for upside down, and 6 for both.
            if (mirrorX && mirrorY)
                line += "\n 71\n6";
            else if (mirrorX)
                line += "\n 71\n2";
            else if (mirrorY)
                line += "\n 71\n4";

            // Left and right alignment swap for mirrored text before the anchor is chosen.
            if (mirrorX)
            {
                if (hAlign == FTComponent._c8e_._f15b8_.Left)
                    hAlign = FTComponent._c8e_._f15b8_.Right;
                else if (hAlign == FTComponent._c8e_._f15b8_.Right)
                    hAlign = FTComponent._c8e_._f15b8_.Left;
            }

            // Centre anchors on the midpoint of x1..x2 with group 72 = 1; right anchors on x2 with
            // 2.
            if (hAlign == FTComponent._c8e_._f15b8_.Center)
            {
                line += "\n 72\n1";
                xx = x1 + ((x2 - x1) / 2) + offsetX;
                
            }
            else if (hAlign == FTComponent._c8e_._f15b8_.Right)
            {
                line += "\n 72\n2";
                xx = x2 + offsetX;
            }

            // Top puts y a quarter height below y2 with group 73 = 3; centre uses y2 itself with
            // 73 = 2.
            if (vAlign == FTComponent._c8e_._f15b9_.Top)
            {
                line += "\n 73\n3";
                yy = y2 - offsetY - h / 4;
            }
            else if (vAlign == FTComponent._c8e_._f15b9_.Center)
            {
                line += "\n 73\n2";
                yy = y2 - offsetY;
            }

            // Group 50 is written only when _cd2_._f1b02_ rejects the rotation.
            if (!_cd2_._f1b02_(rotation))
                line += String.Format(numberFormat, "\n 50\n{0}", rotation);

            // Any alignment other than left/bottom writes the point twice, as 10/20 and 11/21,
            // since DXF positions justified text by the second point. Left/bottom writes 10/20
            // only.
            if (hAlign != FTComponent._c8e_._f15b8_.Left || vAlign != FTComponent._c8e_._f15b9_.Bottom)
                line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", xx, yy, xx, yy);
            else
                line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}", xx, yy);
            output.Add(line);
        }

        /// <summary>
        /// Appends an open POLYLINE approximating an elliptic arc with radii rx and ry about (x1,
        /// y1), rotated by rotation and shifted by the offsets. The parameter range comes from
        /// _f1625_, and the vertex count from the sweep in degrees.
        /// </summary>
        private void WriteEllipse(double x1, double y1, double rx, double ry, double startAngle, double endAngle, double rotation, LineStyle style, string layer, string pen, double offsetX, double offsetY)
        {
            string line = "  0\nPOLYLINE\n  8\n" + layer + "\n 62\n" + pen;

            if (style == LineStyle.STY_DASH)
                line += "\n  6\nDASHED";
            else if (style == LineStyle.STY_DOT)
                line += "\n  6\nDOT";
            else if (style == LineStyle.STY_DASHDOT)
                line += "\n  6\nDASHDOT";

            // Group 70 = 0 leaves the polyline open, 66 = 1 says vertices follow, and 40/41 give
            // zero width.
            line += "\n 70\n0\n 66\n1\n 40\n0\n 41\n0";

            PointD range = FTComponent._c8e_._c90_._s20_._f1625_(rx, ry, startAngle, endAngle);
            double start = range.X; double val = range.Y;

            // Sweep in degrees, wrapping through 360 when end is not above start. For example 300
            // to 60 gives 360 + (60 - 300) = 120, and equal angles give a full 360.
            double sweep = startAngle < endAngle ? endAngle - startAngle : 360 + (endAngle - startAngle);

            // One vertex per 3 degrees, kept between 4 and 800. The cast binds to sweep before the
            // division, so 10.9 degrees gives 10 / 3 = 3, raised to 4; a full 360 gives 120.
            int segments = (int)sweep / 3;
            if (segments < 4) segments = 4;
            if (segments > 800) segments = 800;
            // Step between vertices in the units of range. segments - 1 steps make the last vertex
            // land on the end. A negative step means the range wraps past 2π, so a full turn is
            // added.
            double planned = (val - start) / (segments - 1);
            if (planned < 0) planned = ((2 * Math.PI) + (val - start)) / (segments - 1);

            double diff = start;
            for (int i = 0; i < segments; i++)
            {
                double x = Math.Cos(diff)*rx;
                double y = Math.Sin(diff) * ry;

                if (!_cd2_._f1b02_(rotation))
                {
                    double px = x, py = y;
                    x = _c8a_._f157e_(1, -rotation, px, py);
                    y = _c8a_._f157e_(0, -rotation, px, py);
                }
                // x gets the offset added and y has it subtracted; every vertex also carries bulge
                // 0, vertex flag 2 and a tangent of 90.
                line += String.Format(numberFormat, "\n  0\nVERTEX\n  8\n{0}\n 10\n{1}\n 20\n{2}\n 42\n{3}\n 70\n2\n 50\n90", layer, x1 + x + offsetX, y1 + y - offsetY, 0);
                diff += planned;
            }
            line += "\n  0\nSEQEND\n  8\n" + layer;
            output.Add(line);
        }

        /// <summary>
        /// Appends a POLYLINE header, one VERTEX per point and a SEQEND, each as a separate output
        /// entry. Points are in drawing units with y downward, and each is scaled, flipped as (maxY
        /// - y) and shifted by the scaled offsets. Group 70 is not written; closed shapes repeat
        /// their first point, as the callers here do.
        /// </summary>
        private void WritePolyline(List<PointD> points, LineStyle style, string layer, string pen, double offsetX, double offsetY)
        {
            offsetX = offsetX * drawingScale;
            offsetY = offsetY * drawingScale;
            string line = "  0\nPOLYLINE\n  8\n" + layer + "\n 62\n" + pen;

            if (style == LineStyle.STY_DASH)
                line += "\n  6\nDASHED";
            else if (style == LineStyle.STY_DOT)
                line += "\n  6\nDOT";
            else if (style == LineStyle.STY_DASHDOT)
                line += "\n  6\nDASHDOT";

            // Group 66 = 1 announces the VERTEX records that follow.
            line += "\n 66\n1";
            output.Add(line);

            foreach (PointD pt in points)
            {
                double x = pt.X*drawingScale;
                double y = (maxY - pt.Y)*drawingScale;
                line = String.Format(numberFormat, "  0\nVERTEX\n  8\n" + layer + "\n 62\n" + pen + "\n 10\n{0}\n 20\n{1}", x + offsetX, y - offsetY);
                output.Add(line);
            }

            line = "  0\nSEQEND\n  8\n" + layer;
            output.Add(line);
        }

        /// <summary>
        /// Triangulates points through _cb4_.CallPoly and writes each triangle as a SOLID with its
        /// third corner repeated as the fourth. Coordinates are flipped and scaled as in
        /// WritePolyline. A null result writes nothing, and CallPoly may have reversed points in
        /// place.
        /// </summary>
        private void WriteFilledPolygon(List<PointD> points, LineStyle style, string layer, string pen, double offsetX, double offsetY)
        {
            offsetX = offsetX * drawingScale;
            offsetY = offsetY * drawingScale;

            List<PointD[]> triangles = _cb4_.CallPoly(points);

            if(triangles==null) return;

            foreach (PointD[] tri in triangles)
            {
                double x1 = tri[0].X * drawingScale;
                double y1 = (maxY - tri[0].Y) * drawingScale;
                double x2 = tri[1].X * drawingScale;
                double y2 = (maxY - tri[1].Y) * drawingScale;
                double x3 = tri[2].X * drawingScale;
                double y3 = (maxY - tri[2].Y) * drawingScale;

                string line = String.Format(numberFormat, "  0\nSOLID\n  8\n{0}\n 62\n{1}\n 10\n{2}\n 20\n{3}\n 11\n{4}\n 21\n{5}\n 12\n{6}\n 22\n{7}\n 13\n{8}\n 23\n{9}", layer, pen, x1 + offsetX, y1 - offsetY, x2+ offsetX, y2 - offsetY, x3+ offsetX, y3 - offsetY, x3 + offsetX, y3 - offsetY);
                output.Add(line);
            }
        }

        /// <summary>
        /// Measures str by laying it into a throwaway primitive as one left/top-aligned Arial line
        /// at height h. It returns the width of the bounds from _f165a_.
        /// </summary>
        private double MeasureTextWidth(string str, double h)
        {
            FTComponent._c8e_._c90_._s20_ comp = new FTComponent._c8e_._c90_._s20_();
            comp.AddText(new PointD(0, 0), "Arial", FontStyle.Regular, h, _f1a26_.ADJ_LEFT, _f1a26_.ADJ_TOP, 0, Color.Black, Color.Transparent, new string[] { str });
            return comp._f165a_(new PointD(0, 0)).Width;
        }

        /// <summary>
        /// Turns every character outside ASCII letters, digits and underscore into '_'; for example
        /// "12_P-1 A" becomes "12_P_1_A". Null or empty input gives "_", and if Regex throws the
        /// input comes back unchanged.
        /// </summary>
        private string SanitizeName(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                    return "_";
                return Regex.Replace(str, "[^0-9a-zA-Z_]", "_");
            }
            catch
            {
                return str;
            }
        }
                
        /// <summary>
        /// Exports circuit to filename as DXF at the given zoom. Any exception inside the try, the
        /// file write included, returns false. An exception while one component's block is written
        /// is swallowed and the loop goes on.
        /// </summary>
        public Boolean _f1912_(string filename, _c5f_ circuit, double zoom, FTComponent._c8e_._c90_._c91_ options)
        {
            // zoom 1 gives drawingScale 0.25, which every writer multiplies by.
            drawingScale = zoom/4;

            _c5f_._f13f7_(circuit._f336_);
            _s18_ bounds = circuit._f1290_();
            // minY and maxY take bounds.Top and its bottom; maxY is what WritePolyline flips
            // against.
            minX = bounds.Left;
            minY = bounds.Top;
            maxX = bounds.Left + bounds.Width;
            maxY = bounds.Top + bounds.Height;

            try
            {
                // Maps each component that received a block to its block name; only these
                // components get an INSERT in the entities section.
                Hashtable blockNames = new Hashtable(circuit._f336_.Count);

                // One slot per circuit layer index, filled only for indexes in use, so WriteTables
                // skips the rest as null.
                string[] layerNames = new string[circuit.Layers.Length];

                foreach (FTComponent comp in circuit._f336_)
                {
                    int layer = comp._f1539_.layer;
                    AssignLayerName(circuit.Layers, layerNames, layer);
                    foreach (_ca3_ con in comp)
                    {
                        // Connection lines with at least two points are written as polylines
                        // later, so their layers need table entries too.
                        if (con.connection != null && con.line != null && con.line._f1539_.point != null && con.line._f1539_.point.Count > 1)
                        {
                            layer = con.line._f1539_.layer;
                            AssignLayerName(circuit.Layers, layerNames, layer);
                        }
                    }
                }
                // Entities keep their x and have y flipped against the bottom, so y runs from 0.
                WriteHeader(bounds.Left, bounds.Right, 0, bounds.Height, circuit._ff4c_._f14ff_, circuit._ff4c_._f1500_);

                // Pen 7 is used for all layers and entities here.
                WriteTables("7", layerNames);

                string line = "  0\nSECTION\n  2\nBLOCKS";
                output.Add(line);

                // TRICON and TRICONSMALL are filled discs built like the Circle fill branch. They
                // mark symbols without primitives in the entities section.
                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "TRICON", 0, 0);
                output.Add(line);
                // Radius of the disc is 2 units scaled, so zoom 1 gives 0.5.
                double triconSize = 2 * drawingScale;

                line = "  0\nPOLYLINE\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, "\n 70\n1\n 66\n1\n 40\n{0}\n 41\n{1}\n  0\nVERTEX\n  8\n1\n 10\n{2}\n 20\n{3}\n 42\n1\n  0\nVERTEX\n  8\n1\n 10\n{4}\n 20\n{5}\n 42\n1\n  0\nSEQEND\n  8\n1", triconSize, triconSize, 0 - triconSize / 2, 0, 0 + triconSize / 2, 0);
                output.Add(line);

                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "TRICONSMALL", 0, 0);
                output.Add(line);
                double smallSize = 1 * drawingScale;

                line = "  0\nPOLYLINE\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, "\n 70\n1\n 66\n1\n 40\n{0}\n 41\n{1}\n  0\nVERTEX\n  8\n1\n 10\n{2}\n 20\n{3}\n 42\n1\n  0\nVERTEX\n  8\n1\n 10\n{4}\n 20\n{5}\n 42\n1\n  0\nSEQEND\n  8\n1", smallSize, smallSize, 0 - smallSize / 2, 0, 0 + smallSize / 2, 0);
                output.Add(line);

                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);


                // Blind plug caps are vertical lines centred on the insertion point. Their
                // half-lengths are 1.875, 2.5 and 3.75 times drawingScale and options._f1190_, and
                // CapInsert rotates them to the line direction.
                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCBP0", 0, 0);
                output.Add(line);
                line = "  0\nLINE\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", 0,(-1.875 * drawingScale*options._f1190_),0,(1.875 * drawingScale * options._f1190_));
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCBP1", 0, 0);
                output.Add(line);
                line = "  0\nLINE\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", 0, (-2.5 * drawingScale * options._f1190_), 0, (2.5 * drawingScale * options._f1190_));
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCBP2", 0, 0);
                output.Add(line);
                line = "  0\nLINE\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", 0, (-3.75 * drawingScale * options._f1190_), 0, (3.75 * drawingScale * options._f1190_));
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                // Sets each arrow's length ax and half width ay, scaled by options._f1190_ plus a
                // fixed 0.6 units. Example: drawingScale 0.25 and _f1190_ 1 give a1x 1.4 and a1y
                // 0.275.
                double a1x = 5*drawingScale * options._f1190_ +drawingScale*0.6;
                double a1y = 0.5 * drawingScale * options._f1190_ + drawingScale * 0.6;
                double a2x = 6 * drawingScale * options._f1190_ + drawingScale * 0.6;
                double a2y = 1.5 * drawingScale * options._f1190_ + drawingScale * 0.6;
                double a3x = 8 * drawingScale * options._f1190_ + drawingScale * 0.6;
                double a3y = 4 * drawingScale * options._f1190_ + drawingScale * 0.6;

                // Forward arrows are triangles with the tip on the insertion point and the base ax
                // back along negative x. Format arguments 4 and 5 fill both the third and the
                // fourth corner.
                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA1", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, -a1x, -a1y, -a1x, a1y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA2", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, -a2x, -a2y, -a2x, a2y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA3", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, -a3x, -a3y, -a3x, a3y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                // Reversed arrows put the base at positive x, pointing back along the line for
                // start caps.
                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA1R", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, a1x, -a1y, a1x, a1y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA2R", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, a2x, -a2y, a2x, a2y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\n{0}\n 70\n0\n 10\n{1}\n 20\n{2}", "LCA3R", 0, 0);
                output.Add(line);
                line = "  0\nSOLID\n  8\n1\n 62\n7";
                line += String.Format(numberFormat, " \n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}\n 12\n{4}\n 22\n{5}\n 13\n{4}\n 23\n{5}", 0, 0, a3x, -a3y, a3x, a3y, 0, 0);
                output.Add(line);
                line = "  0\nENDBLK\n  8\n0";
                output.Add(line);

                // One block per drawable component, named "B" plus its sanitised ID and symbol
                // name.
                foreach (FTComponent comp in circuit._f336_)
                {
                    try
                    {

                        if (!comp._f1539_.visible) continue;
                        // When _f17ce_ is set, the layer comes from _f17ca_() instead of the
                        // component.
                        int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                        // Indexes outside 0..255 are skipped before circuit.Layers is indexed.
                        if (layer < 0 || layer > 255) continue;
                        if (circuit.Layers[layer] != null && !circuit.Layers[layer].visible) continue;

                        string blockName = comp.ID.ToString();
                        if (comp._f150d_.sym_name != null)
                            blockName += "_" + comp._f150d_.sym_name;
                        blockName = SanitizeName(blockName);
                        string layerStr = layerNames[layer];

                        line = String.Format(numberFormat, "  0\nBLOCK\n  8\n0\n  2\nB{0}\n 70\n0\n 10\n{1}\n 20\n{2}", blockName, 0, 0);
                        output.Add(line);
                        
                        blockNames.Add(comp, blockName);

                        // Text components with lines and either _f17c8_ or _f1601_ set, unless
                        // _f17c6_ is set, are drawn as a table of tab-separated cells.
                        if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f12fc_ != null && comp._f1539_._f172f_._f12fc_.Length > 0)
                        {
                            if (!comp._f17c6_ && (comp._f17c8_ || comp._f1539_._f172f_._f1601_))
                            {
                                double w_scal = Math.Abs(comp._f1539_._f17b_);
                                double h_scal = Math.Abs(comp._f1539_._f17c_);
                                // Half extents in output units, centred on the block origin; zoom
                                // / 4 equals drawingScale.
                                double x_min = -comp._f1539_.extent.Width / 2 * (zoom / 4) * w_scal;
                                double y_max = comp._f1539_.extent.Height / 2 * (zoom / 4) * h_scal;
                                double x_max = -x_min;
                                double y_min = -y_max;

                                double textHeight = comp._f1539_._f172f_.height * (zoom / 4) * h_scal;

                                FTComponent._c8e_._f15b8_ hAlign = comp._f1539_._f172f_._f15fc_;
                                FTComponent._c8e_._f15b9_ vAlign = comp._f1539_._f172f_._f15fd_;

                                // Rows split the scaled height evenly: height 40 at scale 0.25
                                // with four lines gives rows of 2.5.
                                double rowHeight = comp._f1539_.extent.Height * h_scal / comp._f1539_._f172f_._f12fc_.Length * (zoom / 4);

                                bool mirrorX = comp._f1539_._f17b_ < 0;
                                bool mirrorY = comp._f1539_._f17c_ < 0;
                                
                                List<string> lines = new List<string>(comp._f1539_._f172f_._f12fc_);
                                // A negative vertical scale reverses the row order.
                                if (mirrorY) lines.Reverse();
                                int rowCount = lines.Count;

                                int max_cols = 0;

                                List<string[]> rows = new List<string[]>(rowCount);
                                for (int i = 0; i < rowCount; i++)
                                {
                                    // Each row is split at tabs, and max_cols is the widest row's
                                    // column count.
                                    string[] cols = lines[i].Split('\t');
                                    rows.Add(cols);
                                    if (cols.Length > max_cols) max_cols = cols.Length;
                                }

                                // Each column is as wide as its widest cell, measured at the text
                                // height.
                                double[] col_widths = new double[max_cols];

                                for (int i = 0; i < rowCount; i++)
                                {
                                    string[] cols = rows[i];
                                    for (int j = 0; j < cols.Length; j++)
                                    {
                                        double w = MeasureTextWidth(cols[j],textHeight);
                                        if (w > col_widths[j]) col_widths[j] = w;
                                    }
                                }

                                double total_width = 0;
                                for (int i = 0;  i < max_cols;  i++) total_width += col_widths[i];

                                Color gridColor= Color.Transparent;
                                if (comp._f1539_._f172f_._f1601_ && comp._f1539_._f172f_._f1244_ != null)
                                    gridColor = comp._f1539_._f172f_._f1244_._fece_;

                                // Grid lines appear only when _f1601_ is set and the grid colour
                                // is present and not transparent.
                                if(!_cd2_._f1b04_(gridColor, Color.Transparent))
                                {
                                    //row lines
                                    double yy = y_max - rowHeight;
                                    // Draws rowCount - 1 horizontal lines between rows, from y_max
                                    // downwards.
                                    for (int i = 1; i < rowCount; i++)
                                    {
                                        line = "  0\nLINE\n  8\n" + layerStr + "\n 62\n7";
                                        line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", x_min, yy, x_max, yy);
                                        output.Add(line);
                                        yy -= rowHeight;
                                    }

                                    //col lines
                                    double xxx = x_min + (col_widths[0] / total_width) * (x_max - x_min);
                                    // Column dividers sit at each column's share of the width.
                                    // Widths 10 and 30 over x -20..20 put the divider at -20 +
                                    // 10/40 * 40 = -10. Mirrored text measures from x_max.
                                    if(mirrorX)
                                        xxx = x_max - (col_widths[0] / total_width) * (x_max - x_min);
                                    for (int i = 1; i < max_cols; i++)
                                    {
                                        line = "  0\nLINE\n  8\n" + layerStr + "\n 62\n7";
                                        line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", xxx, y_max, xxx, y_min);
                                        output.Add(line);
                                        xxx += (mirrorX ? -col_widths[i] : col_widths[i]) / total_width * (x_max - x_min);
                                    }
                                }

                                // x_start2..x_end2 is the current column's span. After each column
                                // it narrows by that column's share, from the left, or from the
                                // right when mirrored.
                                double x_start2 = x_min;
                                double x_end2 = x_max;

                                for (int i = 0; i < max_cols; i++)
                                {
                                    double x_aim =col_widths[i] / total_width * (x_max - x_min);
                                    

                                    if (vAlign == FTComponent._c8e_._f15b9_.Center)
                                    {
                                        // Centre alignment starts half a row above the top and
                                        // steps before each line, so row j sits at y_max - (j +
                                        // 0.5) * rowHeight.
                                        double yy = y_max + rowHeight / 2;
                                        for (int j = 0; j < rowCount; j++)
                                        {
                                            yy -= rowHeight;
                                            if (rows[j].Length > i && rows[j][i].Length > 0)
                                                WriteText(layerStr, "7", x_start2, x_end2, yy, textHeight, 0, hAlign, vAlign, rows[j][i], 0, 0, mirrorX, mirrorY, Math.Min(1, w_scal));
                                        }
                                    }
                                    else if (vAlign == FTComponent._c8e_._f15b9_.Bottom)
                                    {
                                        // Bottom alignment puts row j at y_min + (rowCount - 1 -
                                        // j) * rowHeight, with the last row on y_min.
                                        double yy = y_min + rowCount * rowHeight;
                                        for (int j = 0; j < rowCount; j++)
                                        {
                                            yy -= rowHeight;
                                            if (rows[j].Length > i && rows[j][i].Length > 0)
                                                WriteText(layerStr, "7", x_start2, x_end2, yy, textHeight, 0, hAlign, vAlign, rows[j][i], 0, 0, mirrorX, mirrorY, Math.Min(1, w_scal));
                                        }
                                    }
                                    else 
                                    {
                                        double yy = y_max;
                                        for (int j = 0; j < rowCount; j++)
                                        {
                                            double add_pos_x =0, add_pos_y=0;
                                            // Top alignment shifts each cell by _fecd_ and _fecc_
                                            // from _f1244_, in units of the text height.
                                            if (comp._f1539_._f172f_._f1244_ != null)
                                            {
                                                _s17_ cellSize = new _s17_(textHeight, textHeight);
                                                add_pos_x = comp._f1539_._f172f_._f1244_._fecd_;
                                                add_pos_y = comp._f1539_._f172f_._f1244_._fecc_;
                                                add_pos_x = add_pos_x * cellSize.Width;
                                                add_pos_y = add_pos_y * cellSize.Height;
                                            }

                                            if (rows[j].Length > i && rows[j][i].Length > 0)
                                                WriteText(layerStr, "7", x_start2+(add_pos_x), x_end2, yy-(add_pos_y), textHeight, 0, hAlign, vAlign, rows[j][i], 0, 0, mirrorX, mirrorY, Math.Min(1, w_scal));
                                            yy -= rowHeight;
                                        }
                                    }

                                    if (mirrorX)
                                        x_end2 -= (x_aim);
                                    else
                                        x_start2 += (x_aim);
                                }

                                // The frame goes through WritePolyline, so coordinates are divided
                                // by drawingScale here and multiplied back there. Its y comes out
                                // negated, which leaves this frame, symmetric about 0, in place.
                                if(comp._f1539_._f172f_._f37e_ ||
                                    !_cd2_._f1b04_(gridColor, Color.Transparent) ){
                                    double factor = 1 / drawingScale;
                                    double factorY = 1 / drawingScale;

                                    List<PointD> frame = new List<PointD>(5);
                                    PointD pt = new PointD(x_min * factor, y_max * factorY);
                                    frame.Add(pt);
                                    pt.X = x_max * factor;
                                    frame.Add(pt);
                                    pt.Y = y_min * factorY;
                                    frame.Add(pt);
                                    pt.X = x_min * factor;
                                    frame.Add(pt);
                                    pt.Y = y_max * factorY;
                                    frame.Add(pt);
                                    WritePolyline(frame, LineStyle.STY_STDLINE, layerStr, "7", 0, maxY);
                                }
                            }
                        }
                        else if (comp._f1539_.Layers.Length > 0)
                        {
                            foreach (FTComponent._c8e_._c90_ compLayer in comp._f1539_.Layers)
                            {
                                if (compLayer.visible && compLayer._f16f1_ != null && compLayer._f16f1_.Length > 0)
                                {
                                    // With options._f16eb_ set, this layer's substitution table is
                                    // looked up by layer name and stored in options._f11e0_, which
                                    // WritePrimitive reads. An unknown name clears it.
                                    if (options._f16eb_ != null)
                                    {
                                        if (options._f16eb_.ContainsKey(compLayer.name))
                                            options._f11e0_ = (Hashtable)options._f16eb_[compLayer.name];
                                        else
                                            options._f11e0_ = null;
                                    }


                                    double dx = compLayer.reference_x;
                                    double dy = compLayer.reference_y;
                                    double fx = compLayer._f17b_;
                                    double fy = compLayer._f17c_;

                                    foreach (FTComponent._c8e_._c90_._s20_ prim in compLayer._f16f1_)
                                    {
                                        // Each primitive uses its own style plus the layer's
                                        // reference point and scale.
                                        WritePrimitive(prim, prim.style, layerStr, "7", dx, dy,fx,fy, options);
                                    }
                                }

                                // Each connector becomes a zero-radius CIRCLE on the connection
                                // layer, at its position plus the layer's reference point.
                                if (compLayer._f16d5_ != null)
                                {
                                    double px = compLayer.reference_x;
                                    double py = compLayer.reference_y;
                                    double refOffX = px * drawingScale;
                                    double refOffY = py * drawingScale;

                                    foreach (_ca3_ con in compLayer._f16d5_)
                                    {
                                        double conX = con._f1539_._f1850_.X * drawingScale;
                                        double conY = -con._f1539_._f1850_.Y * drawingScale;

                                        double rad = 0;
                                        string pen = "7";
                                        line = "  0\nCIRCLE\n  8\n" + connectionLayer + "\n 62\n" + pen;

                                        line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 40\n{2}", conX + refOffX, conY - refOffY, rad);
                                        output.Add(line);
                                    }
                                }
                            }
                        }

                        // Ends the block, also for components that wrote nothing inside it.
                        line = "  0\nENDBLK\n  8\n0";
                        output.Add(line);

                    }
                    catch { };
                }

                line = "  0\nENDSEC";
                output.Add(line);
                line = "  0\nSECTION\n  2\nENTITIES";
                output.Add(line);

                // Hashtable keys come in no fixed order, so INSERT records need not follow the
                // circuit's component order.
                foreach (FTComponent comp in blockNames.Keys)
                {
                    // The insertion point is the component's centre, with y flipped against maxY
                    // like the polylines.
                    double xx = comp._f1539_.origin.X + comp._f1539_.extent.Width / 2;
                    double yy = comp._f1539_.origin.Y + comp._f1539_.extent.Height / 2;

                    double w_scal = comp._f1539_._f17b_;
                    double h_scal = comp._f1539_._f17c_;
                    int layer = comp._f1539_.layer;
                    string layerStr = layerNames[layer];

                    // Text components carry their scale inside the block's text, so their INSERT
                    // gets scale 1.
                    if (comp._f1539_._f172f_ != null)
                    {
                        w_scal = h_scal = 1;
                    }


                    // Symbols with no layers, or whose first layer has no primitive list, get a
                    // marker disc chosen by _f9ca_. Other _f9ca_ values write nothing.
                    if (comp._f1579_ == _c8a_._f1577_.Symbol && (comp._f1539_.Layers.Length < 1 || comp._f1539_.Layers[0]._f16f1_ == null))
                    {
                        if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.Normal)
                        {
                            line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layerStr + "\n  2\n{0}\n 10\n{1}\n 20\n{2}", "TRICON", Coord(xx * drawingScale), Coord((maxY - yy) * drawingScale));
                        }
                        else if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.Small)
                        {
                            line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layerStr + "\n  2\n{0}\n 10\n{1}\n 20\n{2}", "TRICONSMALL", Coord(xx * drawingScale), Coord((maxY - yy) * drawingScale));
                        }
                        else continue;
                    }
                    else
                    {
                        string blockName = (string)blockNames[comp];

                        line = String.Format(numberFormat, "  0\nINSERT\n  8\n" + layerStr + "\n  2\nB{0}\n 10\n{1}\n 20\n{2}", blockName, Coord(xx * drawingScale), Coord((maxY - yy) * drawingScale));
                        // Rotation (group 50) and x and y scales (groups 41/42) are written only
                        // when _cd2_ finds them different from 0 and 1.
                        if (!_cd2_._f1b02_(comp._f1539_.rotation))
                            line += String.Format(numberFormat, "\n 50\n{0}", comp._f1539_.rotation);

                        if (!_cd2_._f1b01_(w_scal, 1.0f))
                            line += String.Format(numberFormat, "\n 41\n{0}", w_scal);

                        if (!_cd2_._f1b01_(comp._f1539_._f17c_, 1.0f))
                            line += String.Format(numberFormat, "\n 42\n{0}", h_scal);
                    }
                    output.Add(line);

                    // Composite components with _e68_ get an extra LINE and a three-corner SOLID
                    // from _f12e1_. These are outside their block, with y flipped against maxY.
                    if (comp._f1579_ == _c8a_._f1577_.Composite && comp._e68_ != null)
                    {
                        PointF[] solidPoints;
                        PointF[] linePoints;
                        if (circuit._f12e1_(comp, zoom, 0, 0, out solidPoints, out linePoints))
                        {
                            double x1 = linePoints[0].X * drawingScale;
                            double y1 = (maxY - linePoints[0].Y) * drawingScale;
                            double x2 = linePoints[1].X * drawingScale;
                            double y2 = (maxY - linePoints[1].Y) * drawingScale;

                            line = "  0\nLINE\n  8\n" + layerStr + "\n 62\n7";
                            line += String.Format(numberFormat, "\n 10\n{0}\n 20\n{1}\n 11\n{2}\n 21\n{3}", x1, y1, x2, y2);
                            output.Add(line);

                            x1 = solidPoints[0].X * drawingScale;
                            y1 = (maxY - solidPoints[0].Y) * drawingScale;
                            x2 = solidPoints[1].X * drawingScale;
                            y2 = (maxY - solidPoints[1].Y) * drawingScale;
                            double x3 = solidPoints[2].X * drawingScale;
                            double y3 = (maxY - solidPoints[2].Y) * drawingScale;
                            double x4 = x3;
                            double y4 = y3;

                            line = String.Format(numberFormat, "  0\nSOLID\n  8\n{0}\n 62\n{1}\n 10\n{2}\n 20\n{3}\n 11\n{4}\n 21\n{5}\n 12\n{6}\n 22\n{7}\n 13\n{8}\n 23\n{9}", layerStr, "7", x1, y1, x2, y2, x4, y4, x3, y3);
                            output.Add(line);
                        }
                    }
                }

                // Connection lines are written once per qualifying connector, as polylines shifted
                // by the connector's centre.
                foreach (FTComponent comp in circuit._f336_)
                {
                    if (comp._f1539_.Layers.Length > 0 && comp._f1539_._f172f_ == null)
                    {
                        foreach (_ca3_ con in comp)
                        {
                            if (con.connection != null && con.line != null && con.line._f1539_.point != null && con.line._f1539_.point.Count > 1)
                            {
                                int layer = con.line._f1539_.layer;
                                string layerStr = layerNames[layer];
                                WritePolyline(con.line._f1539_.point, con.line._f1539_.style, layerStr, "7", con.Origin.X + con._f1539_.extent.Width / 2, con.Origin.Y + con._f1539_.extent.Height / 2);
                            }
                        }
                    }
                }

                // Closes the entities section and ends the file.
                line = "  0\nENDSEC\n  0\nEOF";
                output.Add(line);

                // Encoding comes from _cd4_._f1b1e_ with _c81_._f9d2_ and Encoding.Default;
                // _f1952_ reads with the same call.
                System.Text.Encoding encoding = _cd4_._f1b1e_(_c81_._f9d2_,Encoding.Default);
                // Each output entry becomes one line, and the \n breaks inside entries make up the
                // others.
                System.IO.File.WriteAllLines(filename, output.ToArray(),encoding);
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Gives layerNames[index] a name on first use. It is the layer's description with
        /// characters outside letters, digits and underscore replaced by '_', or the index as text
        /// when there is none. Example: "Main valves" becomes "Main_valves".
        /// </summary>
        static void AssignLayerName(_c5f_._c61_[] circuit_layers, string[] layerNames, int index)
        {
            if (layerNames[index] == null) // could be duplicate names
            {
                if (circuit_layers[index] != null && circuit_layers[index].description != null)
                {
                    layerNames[index] = Regex.Replace(circuit_layers[index].description, "[^a-zA-Z_0-9]", "_");
                }
                else
                {
                    layerNames[index] = "" + index;
                }
            }
        }

        /// <summary>
        /// Turns DXF control codes in text into characters: %%d, %%p and %%c become º, ± and Ø, %%%
        /// becomes %, and %%u and %%o are removed. Then every occurrence of the first %% number
        /// code is replaced by _cd4_._f1b3b_ of that number. An exception returns the string as far
        /// as it was converted.
        /// </summary>
        private String DecodeSpecialChars(String str)
        {
            try
            {
                while (str.IndexOf("%%d") >= 0)
                    str = str.Replace("%%d", "º");
                while (str.IndexOf("%%p") >= 0)
                    str = str.Replace("%%p", "±");
                while (str.IndexOf("%%%") >= 0)
                    str = str.Replace("%%%", "%");
                while (str.IndexOf("%%c") >= 0)
                    str = str.Replace("%%c", "Ø");
                while (str.IndexOf("%%u") >= 0)
                    str = str.Replace("%%u", "");
                while (str.IndexOf("%%o") >= 0)
                    str = str.Replace("%%o", "");

                int index;
                // Both branches break, so one number code is handled per call. A code above 255 or
                // with non-digits fails Byte.Parse and is left as is.
                while ((index = str.IndexOf("%%")) >= 0)
                {
                    try
                    {
                        String code = str.Substring(index + 2, 3);
                        str = str.Replace("%%" + code, _cd4_._f1b3b_(Byte.Parse(code)));
                        break;
                    }
                    catch
                    {
                        break;
                    }
                }

            }
            catch
            {
            }
            return str;
        }

        // returns false if wrong content was imported
        private Boolean AddEntity(DxfObjectType obj, double[] x, double[] y, double[] angle, double[] r, int[] flags, Color color, String layer, String text, String name, LineStyle style, DxfTextType textType, String fontName)
        {
            // Flushes one completed record, called with the previous record's values when the next
            // group code 0 arrives. VERTEX and SEQEND act on the last item of cur_block, ENDBLK
            // resets the block offset, and other types become a new DxfEntity. Returns false only
            // when a polyline passes 10000 points.
            if (obj == DxfObjectType.OBJ_OTHER)
                return true;

            // Counted before the type is checked, so VERTEX, SEQEND and ENDBLK records count as
            // well.
            entityCount++;

            DxfEntity entity = null;

            if (obj == DxfObjectType.OBJ_VERTEX)
            {
                // A VERTEX is expected right after its POLYLINE, which is then the last item of
                // cur_block.
                entity = (DxfEntity)cur_block.items[cur_block.items.Count - 1];
                // Vertices beyond 10000 are ignored.
                if (entity.count >= 10000) return true;

                // DXF marks spline frame control points with vertex flag 16; such vertices stay
                // out of the point list.
                if ((flags[0] & 16) == 16) // dxf editor puts some vertexes parasitic somewhere in the middle
                    return true;   //no idea about these points yet

                if ((flags[0] & 128) == 128 && (flags[0] & 64) != 64) // polyface mesh face record
                {
                    // Face records beyond the buffer size are ignored, and so are those with no
                    // buffer because the polyline is not a polyface.
                    if (faceV1 == null || entity.faceCount >= faceV1.Length) return true;
                    int faceIndex = entity.faceCount;
                    entity.faceCount = entity.faceCount + 1;
                    faceV1[faceIndex] = flags[1];
                    faceV2[faceIndex] = flags[2];
                    faceV3[faceIndex] = flags[3];
                    faceV4[faceIndex] = flags[4];
                    return true;
                }

                // The vertex goes into the shared buffers at the polyline's next index, with its
                // bulge from group 42.
                long vertexIndex = entity.count;
                entity.count = entity.count + 1;
                vertexX[vertexIndex] = x[0];
                vertexY[vertexIndex] = y[0];
                vertexBulge[vertexIndex] = r[2];
            }
            else if (obj == DxfObjectType.OBJ_SEQEND)
            {
                entity = (DxfEntity)cur_block.items[cur_block.items.Count - 1];
                //no more vertexes will be added to this polyline

                int count = entity.count;
                // A SEQEND after anything other than a polyline changes nothing.
                if (entity.obj != DxfObjectType.OBJ_POLYLINE) return true;
                // A closed polyline (bit 1 of group 70) gets its first vertex appended so the last
                // segment returns to the start.
                if ((entity.flags[0] & 1) == 1)
                {
                    vertexX[count] = vertexX[0];
                    vertexY[count] = vertexY[0];
                    vertexBulge[count] = vertexBulge[0];
                    entity.count = entity.count + 1;
                    count = entity.count;
                }
                // The arrays get one slot more than entity.count, and ReadBlock reads only
                // entity.count points. Example: a closed triangle has count 4 and arrays of 5.
                count++;

                // Going past 10000 slots aborts the whole import, since _f1952_ returns null on
                // false.
                if (count > 10000) return false;

                entity.x = new double[count];
                entity.y = new double[count];
                entity.r = new double[count];

                for (int i = 0; i < count; i++)
                {
                    entity.x[i] = vertexX[i];
                    entity.y[i] = vertexY[i];
                    entity.r[i] = vertexBulge[i];
                }

                // A polyface mesh's faces are copied out and the shared buffers released for the
                // next polyface.
                if ((entity.flags[0] & 64) == 64)
                {
                    int faceCount = entity.faceCount;
                    entity.face1 = new int[faceCount];
                    entity.face2 = new int[faceCount];
                    entity.face3 = new int[faceCount];
                    entity.face4 = new int[faceCount];
                    for (int i = 0; i < faceCount; i++)
                    {
                        entity.face1[i] = faceV1[i];
                        entity.face2[i] = faceV2[i];
                        entity.face3[i] = faceV3[i];
                        entity.face4[i] = faceV4[i];
                    }
                    faceV1 = null;
                    faceV2 = null;
                    faceV3 = null;
                    faceV4 = null;
                }
            }
            else if (obj == DxfObjectType.OBJ_ENDBLK)
            {
                // Coordinates after this are taken as absolute again.
                blockOffsetX = 0;
                blockOffsetY = 0;
            }
            else
            {
                // Every other type gets a new entity object; BLOCK records create one too but
                // never store it.
                entity = new DxfEntity();
                cur_block.itemCount++;
                entity.obj = obj;

                // Without an explicit line type, layer records and entities on unknown layers are
                // drawn solid.
                if (style == LineStyle.STY_NOLINE && (obj == DxfObjectType.OBJ_LAYER || FindLayer(layer) == null))
                    style = LineStyle.STY_STDLINE;

                // Bit 1 of group 67 marks the record hidden for ReadBlock.
                if ((flags[7] & 1) == 1)
                    entity.hidden = true;

                switch (obj)
                {
                    // SECTION also arrives here, so each section becomes a block named by its
                    // group 2.
                    case DxfObjectType.OBJ_BLOCK:
                        int blockIndex = blockCount;
                        blockCount = blockCount + 1;
                        if (blockIndex >= 10000) return true; 

                        cur_block = new DxfBlock();
                        blocks.Add(cur_block);
                        cur_block.name = name;
                        cur_block.itemCount = 0;
                        // The base point becomes the offset subtracted from every later coordinate
                        // until ENDBLK.
                        cur_block.x = blockOffsetX = x[0];
                        cur_block.y = blockOffsetY = y[0];
                        break;
                    case DxfObjectType.OBJ_LAYER:
                        entity.flags = new int[1];
                        entity.flags[0] = flags[0];
                        entity.color = color;
                        entity.style = style;
                        entity.name = name;
                        cur_block.items.Add(entity);
                        break;
                    case DxfObjectType.OBJ_LINE:
                        entity.x = new double[2];
                        entity.y = new double[2];
                        entity.count = 2;
                        entity.x[0] = x[0];
                        entity.x[1] = x[1];
                        entity.y[0] = y[0];
                        entity.y[1] = y[1];
                        entity.color = color;
                        // A line with no line type of its own takes its layer's style. FindLayer
                        // finds only layers from a TABLES section already read.
                        if (style == LineStyle.STY_NOLINE && FindLayer(layer) != null)
                            style = FindLayer(layer).style;
                        entity.style = style;
                        entity.layer = layer;
                        cur_block.items.Add(entity);
                        break;
                    case DxfObjectType.OBJ_CIRCLE:
                        entity.x = new double[1];
                        entity.y = new double[1];
                        entity.r = new double[1];
                        entity.angle = new double[2];
                        entity.count = 1;
                        entity.x[0] = x[0];
                        entity.y[0] = y[0];
                        entity.r[0] = r[0];
                        // A circle is stored as a full arc from 0 to 360 degrees.
                        entity.angle[0] = 0;
                        entity.angle[1] = 360;
                        entity.color = color;
                        if (style == LineStyle.STY_NOLINE && FindLayer(layer) != null)
                            style = FindLayer(layer).style;
                        entity.style = style;
                        entity.layer = layer;
                        cur_block.items.Add(entity);
                        break;
                    case DxfObjectType.OBJ_ARC:
                        entity.x = new double[1];
                        entity.y = new double[1];
                        entity.r = new double[1];
                        entity.angle = new double[2];
                        entity.count = 1;
                        entity.x[0] = x[0];
                        entity.y[0] = y[0];
                        entity.r[0] = r[0];
                        entity.angle[0] = angle[0];
                        entity.angle[1] = angle[1];
                        entity.color = color;
                        if (style == LineStyle.STY_NOLINE && FindLayer(layer) != null)
                            style = FindLayer(layer).style;
                        entity.style = style;
                        entity.layer = layer;

                        cur_block.items.Add(entity);
                        break;
                    case DxfObjectType.OBJ_POLYLINE:
                        // The shared vertex buffers are created for the first polyline and reused
                        // by later ones.
                        if (vertexX == null)
                        {
                            vertexX = new double[10000];
                            vertexY = new double[10000];
                            vertexBulge = new double[10000];
                        }
                        // Bit 64 of group 70 marks a polyface mesh, whose face records need the
                        // face buffers.
                        if ((flags[0] & 64) == 64 && entity.face1 == null)
                        {
                            faceV1 = new int[entity.faceCapacity = 10000];
                            faceV2 = new int[entity.faceCapacity];
                            faceV3 = new int[entity.faceCapacity];
                            faceV4 = new int[entity.faceCapacity];
                        }
                        entity.flags = new int[1];
                        entity.count = 0;
                        entity.faceCount = 0;
                        if (fixBulges)
                            entity.bulge = r[0];
                        else entity.bulge = 0;

                        entity.flags[0] = flags[0];
                        // Closed polylines are counted a second time.
                        if ((flags[0] & 1) == 1) entityCount++;
                        entity.color = color;
                        if (style == LineStyle.STY_NOLINE && FindLayer(layer) != null)
                            style = FindLayer(layer).style;
                        entity.style = style;
                        entity.layer = layer;
                        cur_block.items.Add(entity); 
                        break;
                    case DxfObjectType.OBJ_SOLID:
                        entity.x = new double[4];
                        entity.y = new double[4];
                        entity.flags = new int[6];
                        entity.count = 4;
                        entity.x[0] = x[0];
                        entity.x[1] = x[1];
                        entity.x[2] = x[2];
                        entity.x[3] = x[3];
                        entity.y[0] = y[0];
                        entity.y[1] = y[1];
                        entity.y[2] = y[2];
                        entity.y[3] = y[3];
                        // A fourth corner other than 0,0 swaps corners 3 and 4, turning DXF's
                        // crossed order into outline order. Example: (0,0),(1,0),(0,1),(1,1)
                        // becomes (0,0),(1,0),(1,1),(0,1).
                        if (x[3] != 0 || y[3] != 0)
                        {
                            entity.x[3] = x[2];
                            entity.y[3] = y[2];
                            entity.x[2] = x[3];
                            entity.y[2] = y[3];
                        }
                        entity.flags[5] = flags[5];
                        entity.color = color;
                        entity.layer = layer;
                        cur_block.items.Add(entity);
                        break;
                    case DxfObjectType.OBJ_TEXT:
                        // With group 72 or 73 set, the position comes from the second point.
                        // Horizontal values 3 and 5 take the midpoint of both x values, while 0 to
                        // 2 and 4 take the second x; y takes the second point in every case.
                        if (flags[2] != 0 || flags[3] != 0) //horizontal/vertical alignment?
                        {
                            if (flags[2] == 3 || flags[2] == 5) // mid/aligned 
                                x[0] = (x[1] + x[0]) / 2;
                            else if (flags[2] < 3 || flags[2] == 4) // left/fit
                                x[0] = x[1];
                            y[0] = y[1];
                        }

                        entity.x = new double[1];
                        entity.y = new double[1];
                        entity.r = new double[2];
                        entity.angle = new double[1];
                        entity.flags = new int[4];
                        entity.count = 1;
                        entity.x[0] = x[0];
                        entity.y[0] = y[0];
                        entity.r[0] = r[0];
                        entity.r[1] = r[1];
                        entity.angle[0] = angle[0];
                        entity.flags[0] = flags[0];
                        entity.flags[1] = flags[1];
                        entity.flags[2] = flags[2]; //text align
                        entity.flags[3] = flags[3]; //text align
                        entity.color = color;
                        entity.textType = textType;
                        entity.layer = layer;
                        // Control codes such as %%d are decoded in both text and name.
                        entity.text = DecodeSpecialChars(text);
                        entity.name = DecodeSpecialChars(name);
                        entity.fontName = fontName;

                        cur_block.items.Add(entity);
                        break;
                    // An INSERT keeps its position, rotation, the three values of groups 40 to 42
                    // and every integer group.
                    case DxfObjectType.OBJ_INSERT:
                        entity.x = new double[1];
                        entity.y = new double[1];
                        entity.flags = new int[7];
                        entity.r = new double[3];
                        entity.angle = new double[1];
                        entity.count = 1;
                        entity.x[0] = x[0];
                        entity.y[0] = y[0];
                        entity.angle[0] = angle[0];
                        entity.r[0] = r[0];
                        entity.r[1] = r[1];
                        entity.r[2] = r[2];
                        entity.flags[0] = flags[0];
                        entity.flags[1] = flags[1];
                        entity.flags[2] = flags[2];
                        entity.flags[3] = flags[3];
                        entity.flags[4] = flags[4];
                        entity.flags[5] = flags[5];
                        entity.flags[6] = flags[6];
                        // Scale factors of 0 count as unset and become 1.
                        if (entity.r[1] == 0) entity.r[1] = 1;
                        if (entity.r[2] == 0) entity.r[2] = 1;
                        // A negative group 230 mirrors the insertion point in x.
                        if (entity.flags[5] < 0)
                            entity.x[0] = -entity.x[0];
                        entity.name = name;
                        entity.layer = layer;
                        cur_block.items.Add(entity);
                        break;
                    default:
                        break;
                }

            }
            return true;
        }

        /// <summary>
        /// Checks that a polyface vertex index, taken as an absolute value, is at most count.
        /// Widening to long first matters, since Math.Abs(int.MinValue) throws OverflowException.
        /// Example: v -3 with count 4 passes and v 5 fails.
        /// </summary>
        private static bool FaceIndexInRange(int v, int count)
        {
            long a = Math.Abs((long)v);
            return a <= count;
        }

        /// <summary>
        /// Maps a group 0 value to a record type. SECTION is folded into OBJ_BLOCK and ENDSEC into
        /// OBJ_ENDBLK, so sections are stored as blocks.
        /// </summary>
        private DxfObjectType ParseObjectType(String str)
        {
            if (str == "LINE") return DxfObjectType.OBJ_LINE;
            if (str == "BLOCK") return DxfObjectType.OBJ_BLOCK;
            if (str == "ENDBLK") return DxfObjectType.OBJ_ENDBLK;
            if (str == "VERTEX") return DxfObjectType.OBJ_VERTEX;
            if (str == "POLYLINE") return DxfObjectType.OBJ_POLYLINE;
            if (str == "ARC") return DxfObjectType.OBJ_ARC;
            if (str == "SOLID") return DxfObjectType.OBJ_SOLID;
            if (str == "TEXT") return DxfObjectType.OBJ_TEXT;
            if (str == "CIRCLE") return DxfObjectType.OBJ_CIRCLE;
            if (str == "LAYER") return DxfObjectType.OBJ_LAYER;
            if (str == "SECTION") return DxfObjectType.OBJ_BLOCK;
            if (str == "ENDSEC") return DxfObjectType.OBJ_ENDBLK;
            if (str == "ATTRIB") return DxfObjectType.OBJ_ATTRIB;
            if (str == "ATTDEF") return DxfObjectType.OBJ_ATTDEF;
            if (str == "SEQEND") return DxfObjectType.OBJ_SEQEND;
            if (str == "INSERT") return DxfObjectType.OBJ_INSERT;
            if (str == "TABLE") return DxfObjectType.OBJ_TABLE;
            if (str == "EOF") return DxfObjectType.OBJ_EOF;

            // Types such as LTYPE, ENDTAB or LWPOLYLINE end up here and are ignored.
            return DxfObjectType.OBJ_OTHER;
        }

        /// <summary>
        /// Maps a group 6 line type name, English or German, to a style; unknown names, CONTINUOUS
        /// included, give a solid line. It never returns STY_NOLINE, so an explicit group 6 stops
        /// the record from taking its layer's style.
        /// </summary>
        private static LineStyle ParseLineStyle(String str)
        {
            if (str == "GESTRICHELT" || str == "DASHED" || str == "HIDDEN" || str == "VERDECKT")
                return LineStyle.STY_DASH;
            if (str == "PUNKTIERT" || str == "DOT") return LineStyle.STY_DOT;
            if (str == "STRICHPUNKTIERT" || str == "DASHDOT")
                return LineStyle.STY_DASHDOT;

            return LineStyle.STY_STDLINE;
        }

        /// <summary>
        /// Only "TXT" counts as a normal text style.
        /// </summary>
        private static DxfTextType ParseTextType(String str)
        {
            if (str == "TXT") return DxfTextType.TEXT_NORMAL;

            return DxfTextType.TEXT_OTHER;
        }

        /// <summary>
        /// Returns the first block with that name, or null if none matches; the root block's name
        /// is null.
        /// </summary>
        private DxfBlock FindBlock(string name)
        {
            foreach (DxfBlock block in blocks)
            {
                if (block.name == name)
                    return block;
            }

            return null;
        }

        /// <summary>
        /// Finds a LAYER record by name inside the TABLES block. Returns null when the name is
        /// null, TABLES has not been read yet or no layer matches.
        /// </summary>
        private DxfEntity FindLayer(string name)
        {
            DxfBlock tables = FindBlock("TABLES");
            if (name != null && tables != null)
            {
                foreach (DxfEntity entity in tables.items)
                {
                    if (entity.obj == DxfObjectType.OBJ_LAYER && entity.name == name)
                        return entity;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the component list from the parsed blocks, reading the ENTITIES block with
        /// INSERTs expanded; more than one result puts the ungrouped ones into a new group. Each
        /// component is then centred on its own bounds, placed in a y-up frame relative to the
        /// overall bounds, and texts are shifted by alignment. A final shift moves the top-left of
        /// the result to 0,0, and null comes back without an ENTITIES block.
        /// </summary>
        private _c5f_._c60_<FTComponent> save_fluidsim_blocks(double scale, double offsetX, double offsetY, int flags)
        {
            _c5f_._c60_<FTComponent> result = new _c5f_._c60_<FTComponent>(blocks.Count, 1);

            string appendix = "";
            DxfBlock entities = FindBlock("ENTITIES");

            if (entities == null) return null;

            // Reading is skipped only when both bits 1 and 2 of flags are set; _f1952_ passes 1.
            if ((flags & 2) != 2 || (flags & 1) != 1)
            {
                _c7f_ transform = new _c7f_();
                // The transform starts as a uniform scale. ReadBlock adds each INSERT's
                // translation, mirroring, rotation and scale to clones of it.
                transform._f1468_(scale, scale);

                // At the top level there is no offset and no rotation, INSERTs are expanded and
                // nothing is mirrored.
                _c5f_._c60_<FTComponent> imported = ReadBlock(0, 0, scale, scale, 0, entities, true, false,appendix, false, transform);

                if (imported != null)
                {
                    _c5f_._c60_<FTComponent> ungrouped = new _c5f_._c60_<FTComponent>(imported.Count, 1);

                    foreach (FTComponent comp in imported)
                    {
                        // Shifts each origin by (offsetX, offsetY), which _f1952_ passes as 0,0.
                        comp._f1539_.origin += new _s17_(offsetX, offsetY);
                        result.Add(comp);
                        // Members already in an INSERT group keep that group; only the others go
                        // into the top-level group.
                        if(comp._f17be_==null)
                            ungrouped.Add(comp);
                    }

                    if (result.Count > 1)
                    {
                        FTComponent group = new FTComponent(_c8a_._f1577_._e6a_);
                        group._f17bd_ = new _c5f_._c60_<FTComponent>();
                        group._f17bd_.AddRange(ungrouped);
                        // Like the groups of inserted blocks, each member points back to its group.
                        foreach (FTComponent child in ungrouped)
                            child._f17be_ = group;

                        result.Add(group);
                    }
                }
            }

            _c5f_._f13f7_(result);

            // _f17d8_ runs on groups here and again at the end, after the members' origins have
            // changed.
            foreach (FTComponent comp in result)
                if (comp._f1579_ == _c8a_._f1577_._e6a_)
                    comp._f17d8_();


            _s18_ bounds = _c5f_._f1290_(result);

            double left = bounds.Left;
            // Bottom edge of the overall bounds, from which origins are measured upwards.
            double bottom= bounds.Top + bounds.Height;

            foreach (FTComponent comp in result)
            {
                if (comp._f1579_ == _c8a_._f1577_._e6a_) continue; //done later after symbol origin recalc so formlist is right the way!
                
                _s18_ compBounds = comp._f1539_._f1290_();
                // The extent becomes the component's own bounds, and its content is shifted so
                // those bounds are centred on 0,0. Example: bounds left 10, top 20, 4 wide and 6
                // high shift by -12 and -23.
                comp._f1539_.extent = new _s17_(compBounds.Width, compBounds.Height);
                comp._f1539_._f15d6_(-compBounds.Width / 2 - compBounds.Left, -compBounds.Height / 2 - compBounds.Top, true);
                // The origin gets x as the left edge from the overall left and y as the bottom
                // edge measured up from the overall bottom.
                comp._f1539_.origin = new PointD(compBounds.Left-left,  bottom - (compBounds.Top + compBounds.Height));

                if (comp._f1539_._f172f_ == null)
                {
                    compBounds = comp._f1539_._f1290_();
                    // For drawings, any gap between the origin's y and the new bounds' top is
                    // moved from the content into the origin.
                    double rel_height = comp._f1539_.origin.Y - compBounds.Top;

                    if (!_cd2_._f1b02_(rel_height))
                    {
                        comp._f1539_._f15d6_(0, rel_height, false);
                        comp._f1539_.origin.Offset(0, -rel_height);
                    }
                }
                else
                {
                    _s18_ tb = comp._f1539_._f172f_._f1608_(new PointD(0, 0));

                    // diff_d is half the text width times the absolute horizontal scale and diff_h
                    // half the unscaled width. The offsets below depend on both alignments, with
                    // the anchor offset rotated by -rotation through _f18ec_.
                    double diff_d = tb.Width * Math.Abs( comp._f1539_._f17b_) / 2;
                    double diff_h = tb.Width/2;

                    comp._f1539_.extent = new _s17_(tb.Width, tb.Height);
                    // Vertical offsets are a quarter height for top, a third for bottom and none
                    // for centre. Centre alignment on both axes leaves the origin unchanged.
                    if (comp._f1539_._f172f_._f15fc_ == FTComponent._c8e_._f15b8_.Left)
                    {
                        if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Top)
                        {
                            double px = _f18ec_(1, -comp._f1539_.rotation, -diff_d, tb.Height / 4);
                            double py = _f18ec_(0, -comp._f1539_.rotation, -diff_d, tb.Height / 4);
                            comp._f1539_.origin.Offset(-diff_h - px, tb.Height / 2 - py);
                        }
                        else if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Bottom)
                        {
                            double px =_f18ec_(1, -comp._f1539_.rotation, -diff_d, -tb.Height / 3);
                            double py = _f18ec_(0, -comp._f1539_.rotation, -diff_d, -tb.Height / 3);
                            comp._f1539_.origin.Offset(-diff_h - px, -tb.Height / 2 - py);
                        } 

                        if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Center)
                        {
                            double px = _f18ec_(1, -comp._f1539_.rotation,-diff_d, 0);
                            double py = _f18ec_(0, -comp._f1539_.rotation, -diff_d, 0);
                            comp._f1539_.origin.Offset(-diff_h - px, -py);
                        }

                    } else if (comp._f1539_._f172f_._f15fc_ == FTComponent._c8e_._f15b8_.Right)
                    {
                        if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Top)
                        {
                            double px =_f18ec_(1, - comp._f1539_.rotation, diff_d, tb.Height / 4);
                            double py = _f18ec_(0, - comp._f1539_.rotation,diff_d, tb.Height / 4);
                            comp._f1539_.origin.Offset(diff_h - px, tb.Height / 2 - py);
                        }
                        else if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Bottom)
                        {
                            double px = _f18ec_(1, - comp._f1539_.rotation,diff_d, -tb.Height / 3);
                            double py = _f18ec_(0,- comp._f1539_.rotation,diff_d, -tb.Height / 3);
                            comp._f1539_.origin.Offset(diff_h- px, -tb.Height / 2 - py);
                        } 
                        if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Center)
                        {
                            double px = _f18ec_(1, -comp._f1539_.rotation, diff_d, 0);
                            double py = _f18ec_(0,- comp._f1539_.rotation,diff_d, 0);
                            comp._f1539_.origin.Offset(diff_h - px, -py);
                        }
                    } else if (comp._f1539_._f172f_._f15fc_ == FTComponent._c8e_._f15b8_.Center)
                    {
                        if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Top)
                        {
                            double px = _f18ec_(1, -comp._f1539_.rotation, 0, tb.Height / 4);
                            double py = _f18ec_(0, -comp._f1539_.rotation, 0, tb.Height / 4);
                            comp._f1539_.origin.Offset(-px, tb.Height / 2 - py);
                        }
                        else if (comp._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Bottom)
                        {
                            double px = _f18ec_(1, -comp._f1539_.rotation, 0, -tb.Height / 3);
                            double py = _f18ec_(0, -comp._f1539_.rotation,0, -tb.Height / 3);
                            comp._f1539_.origin.Offset(-px, -tb.Height / 2 - py);

                        }
                    }
                }
            }

            // Bounds are measured again after the changes above, and every non-group origin shifts
            // so the left and top become 0.
            _s18_ bounds2 = _c5f_._f1290_(result);
            double left2 = bounds2.Left;
            double top2 = bounds2.Top;

            foreach (FTComponent comp in result)
            {
                if (comp._f1579_ == _c8a_._f1577_._e6a_) continue;
                comp._f1539_.origin.Offset(-left2, -top2);
            }
            
            foreach (FTComponent comp in result)
                if (comp._f1579_ == _c8a_._f1577_._e6a_)
                    comp._f17d8_();

            return result;
        }

        /// <summary>
        /// Converts one parsed block into components, calling itself for INSERTs. Every point goes
        /// through transform, while x_scal, y_scal and angle travel separately for radii, text
        /// heights and arc angles. Lines, circles, arcs, solids and polyline segments become
        /// primitives of one drawing component, added only if it has any; each text is its own
        /// component. Inserted blocks add their components, grouped when there is more than one,
        /// and only_insert keeps nothing but INSERTs.
        /// </summary>
        private _c5f_._c60_<FTComponent> ReadBlock(double x, double y, double x_scal, double y_scal, double angle, DxfBlock block, Boolean insert, Boolean only_insert, string appendix, bool x_minus, _c7f_ transform)
        {
            _c5f_._c60_<FTComponent> result = new _c5f_._c60_<FTComponent>(1, 1);

            FTComponent comp = new FTComponent(_c8a_._f1577_._c117_);
            // The component's drawing layer is named "default".
            comp._f1539_._f15d0_("default");

            ArrayList primitives = new ArrayList(block.items.Count);
            foreach (DxfEntity prim in block.items)
            {
                // Hidden records and records without points, such as layer records, are skipped.
                if (prim.hidden || prim.count < 1)
                    continue;
                double[] px = new double[prim.count];
                double[] py = new double[prim.count];
                PointD[] pts = new PointD[prim.count];

                int idx;
                for (idx = 0; idx < prim.count; idx++)
                {
                    pts[idx] = new PointD(prim.x[idx], prim.y[idx]);
                }

                transform.TransformPoints(pts);

                int j;
                for (j = 0; j < prim.count; j++)
                {
                    px[j] = pts[j].X;
                    py[j] = pts[j].Y;
                }

                DxfEntity layerEntity = FindLayer(prim.layer);
                // Records on a layer with bit 1 of group 70 set are dropped.
                if (layerEntity != null && (layerEntity.flags[0] & 1) == 1)
                    continue; //layer is off

                // Records on a layer whose colour _cd2_._f1b04_ matches transparent are dropped,
                // unless the layer is named CONNECTION_LAYER.
                if (layerEntity != null && _cd2_._f1b04_(layerEntity.color, Color.Transparent))
                    if (layerEntity.name != "CONNECTION_LAYER")
                        continue;

                if (only_insert == true && prim.obj != DxfObjectType.OBJ_INSERT)
                {
                    continue;
                }
                else if (prim.obj == DxfObjectType.OBJ_LINE)
                {
                    FTComponent._c8e_._c90_._s20_ shape;
                    shape = new FTComponent._c8e_._c90_._s20_();
                    shape.AddLine(new PointD(px[0], py[0]), new PointD(px[1], py[1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                    primitives.Add(shape);
                }
                else if (prim.obj == DxfObjectType.OBJ_CIRCLE)
                {
                    FTComponent._c8e_._c90_._s20_ shape;
                    shape = new FTComponent._c8e_._c90_._s20_();
                    // Equal absolute scales keep a circle; unequal ones make an ellipse rotated by
                    // angle.
                    if (_cd2_._f1b01_(Math.Abs(x_scal), Math.Abs(y_scal)))
                        shape._f162b_(new PointD(px[0], py[0]), prim.r[0] * x_scal, _c81_._f1487_, prim.color, Color.Transparent, prim.style);
                    else
                        shape._f162c_(new PointD(px[0], py[0]), prim.r[0] * x_scal, prim.r[0] * y_scal, angle, _c81_._f1487_, prim.color, Color.Transparent, prim.style);

                    primitives.Add(shape);
                }
                else if (prim.obj == DxfObjectType.OBJ_ARC)
                {
                    FTComponent._c8e_._c90_._s20_ shape;
                    shape = new FTComponent._c8e_._c90_._s20_();
                    // Unequal scales distort arc angles, so θ becomes atan(tan θ / |x_scal /
                    // y_scal|), plus 180 for 90 < θ < 270 since Atan returns only -90..90.
                    // Example: scales 2 and 1 turn 45 into 26.57 and 135 into -26.57 + 180 =
                    // 153.43. Multiples of 90 are left as they are, and the corrected angles are
                    // written back into the stored entity.
                    if (_cd2_._f1b01_(x_scal, y_scal))
                        shape._f162d_(new PointD(px[0], py[0]), prim.r[0] * x_scal, (angle + prim.angle[0]), (angle + prim.angle[1]), _c81_._f1487_, prim.color, Color.Transparent, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                    else
                    {
                        if (!_cd2_._f1b01_(prim.angle[0], 0) && !_cd2_._f1b01_(prim.angle[0], 90) && !_cd2_._f1b01_(prim.angle[0], 180) && !_cd2_._f1b01_(prim.angle[0], 270))
                        {
                            double tan = Math.Tan(prim.angle[0] * Math.PI / 180);
                            double corrected = Math.Atan(tan / Math.Abs(x_scal / y_scal)) * 180 / Math.PI;

                            if (prim.angle[0] > 90 && prim.angle[0] < 270)
                                corrected += 180;
                            prim.angle[0] = corrected;
                        }
                        if (!_cd2_._f1b01_(prim.angle[1], 0) && !_cd2_._f1b01_(prim.angle[1], 90) && !_cd2_._f1b01_(prim.angle[1], 180) && !_cd2_._f1b01_(prim.angle[1], 270))
                        {
                            double tan = Math.Tan(prim.angle[1] * Math.PI / 180);
                            double corrected = Math.Atan(tan / Math.Abs(x_scal / y_scal)) * 180 / Math.PI;

                            if (prim.angle[1] > 90 && prim.angle[1] < 270)
                                corrected += 180;
                            prim.angle[1] = corrected;
                        }
                        shape._f162e_(new PointD(px[0], py[0]), prim.r[0] * x_scal, prim.r[0] * y_scal, prim.angle[0], prim.angle[1], angle, _c81_._f1487_, prim.color, Color.Transparent, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                    }
                    primitives.Add(shape);
                }
                else if (prim.obj == DxfObjectType.OBJ_INSERT)
                {
                    if (insert)
                    {
                        DxfBlock childBlock = FindBlock(prim.name);
                        // Skips an INSERT that names an undefined block, its own block or a block
                        // still being read higher up the chain. This stops endless recursion on
                        // cyclic block references.
                        if (childBlock == null || childBlock == block || openBlocks.Contains(childBlock))
                            continue; //block refers to itself

                        // Each INSERT works on a clone, so its translation, mirroring, rotation
                        // and scale stay out of sibling records.
                        _c7f_ transform2 = transform.Clone();
                        try
                        {
                            // Applies translate, mirror, rotate, then scale, each only when _cd2_
                            // finds it needed.
                            if(!_cd2_._f1b02_(prim.x[0])||!_cd2_._f1b02_(prim.y[0]))
                                transform2._f145d_(prim.x[0], prim.y[0]); //move to insert origin

                            // A negative group 230 mirrors in x, as in AddEntity.
                            if (prim.flags[5] < 0)
                                transform2._f1467_(-1, 1);
                            
                            if(!_cd2_._f1b02_(prim.angle[0]))
                                transform2._f145f_(prim.angle[0]);

                            if (!_cd2_._f1b01_(prim.r[1], 1f) || !_cd2_._f1b01_(prim.r[2], 1f))
                                transform2._f1467_(prim.r[1], prim.r[2]);

                        }
                        catch { }
                        _c5f_._c60_<FTComponent> children;

                        // The parent block is marked open only for the recursive call and removed
                        // in finally, so sibling INSERTs of the same block are still read.
                        openBlocks.Add(block);
                        try
                        {
                            // Child scales multiply with the insert's. Its rotation is added with
                            // the sign flipped when exactly one scale is negative.
                            children = ReadBlock(px[0], py[0], x_scal * prim.r[1], y_scal * prim.r[2], angle + prim.angle[0] * Math.Sign(x_scal) * Math.Sign(y_scal), childBlock, true, false, appendix, prim.flags[5] < 0, transform2);
                        }
                        finally
                        {
                            openBlocks.Remove(block);
                        }

                        result.AddRange(children);
                        // Components from one INSERT are kept together in a new group, each member
                        // pointing back to it.
                        if (children.Count > 1)
                        {
                            FTComponent group = new FTComponent(_c8a_._f1577_._e6a_);
                            group._f17bd_ = new _c5f_._c60_<FTComponent>();
                            group._f17bd_.AddRange(children);

                            foreach (FTComponent child in children)
                                child._f17be_ = group;

                            result.Add(group);
                        }

                    }
                }
                else if (prim.obj == DxfObjectType.OBJ_SOLID)
                {
                    FTComponent._c8e_._c90_._s20_ shape;
                    shape = new FTComponent._c8e_._c90_._s20_();
                    List<PointD> solidPoints = new List<PointD>(4);
                    for (int i = 0; i < 4; i++)
                    {
                        // For mirrored solids (negative group 230), x is negated. Consecutive
                        // corners that _cd2_._f1b01_ finds equal are dropped, so a solid with a
                        // repeated corner becomes a triangle.
                        double sign = prim.flags[5] < 0 ? -1 : 1;
                        if (i == 0 || !_cd2_._f1b01_(px[i] * sign, px[i - 1]) || !_cd2_._f1b01_(py[i], py[i - 1]))
                            solidPoints.Add(new PointD(px[i] * sign, py[i]));
                    }
                    shape._f1628_(solidPoints.ToArray(), _c81_._f1487_, prim.color, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                    primitives.Add(shape);
                }
                else if (prim.obj == DxfObjectType.OBJ_TEXT)
                {
                    // Height is group 40 times the absolute vertical scale and importTextScale:
                    // 2.5 at scale 1 gives about 2.78.
                    double textHeight = Math.Abs(prim.r[0] * y_scal) * importTextScale;

                    _f1a26_ hAdjust = _f1a26_.ADJ_LEFT, vAdjust = _f1a26_.ADJ_TOP;

                    // Group 72 value 1 centres, 2 right-aligns and 4 centres both ways; group 73
                    // value 2 centres vertically and 3 gives bottom. Anything else is left/top.
                    if (prim.flags[2] == 1) hAdjust = _f1a26_.ADJ_CENTER;
                    else if (prim.flags[2] == 2) hAdjust = _f1a26_.ADJ_RIGHT;

                    if (prim.flags[2] == 4) { hAdjust = _f1a26_.ADJ_CENTER; vAdjust = _f1a26_.ADJ_CENTER; }

                    if (prim.flags[3] == 2) vAdjust = _f1a26_.ADJ_CENTER;
                    else if (prim.flags[3] == 3) vAdjust = _f1a26_.ADJ_BOTTOM;

                    FTComponent textComp = new FTComponent(_c8a_._f1577_.Text);

                    textComp._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[] { prim.text }, "Arial", textHeight, FontStyle.Regular, 0, prim.color, hAdjust, vAdjust, FTComponent._c8e_._c8f_._f15fe_.Normal);
                    // Horizontal scale starts at 4/3. A positive width factor multiplies it (0.75
                    // gives 1.0), while a negative one adds its magnitude.
                    textComp._f1539_._f17b_ = 4.0 / 3.0;

                    if (prim.r[1] != 0)
                        if (prim.r[1] > 0)
                            textComp._f1539_._f17b_ *= prim.r[1];
                        else textComp._f1539_._f17b_ += -prim.r[1];

                    // Bits 2 and 4 of group 71 mirror the text in x and in y.
                    if ((prim.flags[1] & 2) == 2) textComp._f1539_._f17b_ = -textComp._f1539_._f17b_;
                    if ((prim.flags[1] & 4) == 4) textComp._f1539_._f17c_ = -textComp._f1539_._f17c_;

                    // The origin takes the bounds' X and Y at the insertion point, with y moved on
                    // by the bounds' height.
                    _s18_ textBounds = textComp._f1539_._f172f_._f1608_(new PointD(px[0], py[0]));
                    textComp._f1539_.origin = new PointD(textBounds.X, textBounds.Y);
                    textComp._f1539_.origin.Y += textBounds.Height;

                    // The block's rotation adds to the text's own.
                    textComp._f1539_.rotation = prim.angle[0] + angle;

                    result.Add(textComp);
                }
                else if (prim.obj == DxfObjectType.OBJ_POLYLINE)
                {
                    // Polyface meshes draw face edges; ordinary polylines draw one line or arc per
                    // segment.
                    if ((prim.flags[0] & 64) == 64)
                    {
                        for (long i = 0; i < prim.faceCount; i++)
                        {
                            int v1, v2, v3, v4;
                            v1 = prim.face1[i];
                            v2 = prim.face2[i];
                            v3 = prim.face3[i];
                            v4 = prim.face4[i];

                            // Faces with a zero among the first two indexes, or any index beyond
                            // the vertex count, are skipped.
                            if (v1 == 0 || v2 == 0 ||
                                !FaceIndexInRange(v1, prim.count) || !FaceIndexInRange(v2, prim.count) ||
                                !FaceIndexInRange(v3, prim.count) || !FaceIndexInRange(v4, prim.count))
                                continue;

                            // Indexes are 1-based and their sign controls edges: an edge runs from
                            // each vertex with a positive index to the next nonzero index, the
                            // last one back to v1. Example: face 1, 2, -3 gives edges 1-2 and 2-3
                            // but not 3-1.
                            if (v1 > 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v1 - 1], py[v1 - 1]), new PointD(px[Math.Abs(v2) - 1], py[Math.Abs(v2) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE); //color may not be black!
                                primitives.Add(shape);
                            }
                            if (v2 > 0 && v3 == 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v2 - 1], py[v2 - 1]), new PointD(px[Math.Abs(v1) - 1], py[Math.Abs(v1) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE); //color may not be black!
                                primitives.Add(shape);
                            }

                            if (v2 > 0 && v3 != 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v2 - 1], py[v2 - 1]), new PointD(px[Math.Abs(v3) - 1], py[Math.Abs(v3) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);//color may not be black!
                                primitives.Add(shape);
                            }

                            if (v3 > 0 && v4 == 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v3 - 1], py[v3 - 1]), new PointD(px[Math.Abs(v1) - 1], py[Math.Abs(v1) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);//color may not be black!
                                primitives.Add(shape);
                            }

                            if (v3 > 0 && v4 != 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v3 - 1], py[v3 - 1]), new PointD(px[Math.Abs(v4) - 1], py[Math.Abs(v4) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);//color may not be black!
                                primitives.Add(shape);
                            }

                            if (v4 > 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[v4 - 1], py[v4 - 1]), new PointD(px[Math.Abs(v1) - 1], py[Math.Abs(v1) - 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);//color may not be black!
                                primitives.Add(shape);
                            }
                        }
                    }
                    else
                    {
                        // Segment i joins vertex i to vertex i+1; r[i] is vertex i's bulge, with 0
                        // meaning straight.
                        for (long i = 0; i < prim.count - 1; i++)
                        {
                            if (prim.r[i] == 0)
                            {
                                FTComponent._c8e_._c90_._s20_ shape;
                                shape = new FTComponent._c8e_._c90_._s20_();
                                shape.AddLine(new PointD(px[i], py[i]), new PointD(px[i + 1], py[i + 1]), _c81_._f1487_, prim.color, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE); //color may not be black!

                                primitives.Add(shape);
                            }
                            else // bulge
                            {
                                try
                                {
                                    // dx runs from vertex i to i+1, dy the other way; x1,y1 starts
                                    // as the end vertex.
                                    double dx = px[i + 1] - px[i];
                                    double dy = py[i] - py[i + 1];
                                    double x1 = px[i + 1];
                                    double y1 = py[i + 1];
                                    double bulge = prim.r[i];

                                    // Segments running towards smaller x are turned around with
                                    // the bulge negated, so dx is not negative below and x1,y1 is
                                    // the endpoint with the larger x.
                                    if (dx < 0)
                                    {
                                        dx = -dx;
                                        dy = -dy;
                                        x1 = px[i];
                                        y1 = py[i];
                                        bulge = -bulge;
                                    }

                                    double num = dy * dy + dx * dx;
                                    if (num < 0) continue;
                                    double chord = Math.Sqrt(num);
                                    // Zero-length segments are skipped, and a vertical one gets a
                                    // tiny dx to keep the slope finite.
                                    if (dx == 0.0 && dy == 0.0) continue;

                                    if (Math.Abs(dx) < 0.00000001) dx = 0.00000001;

                                    double slope = dy / dx;

                                    // A bulge is the tangent of a quarter of the included angle,
                                    // so epsilon = 4 atan(bulge) is that angle and r = half chord
                                    // / sin(epsilon / 2). Example: bulge 1 gives epsilon π and r
                                    // equal to half the chord.
                                    double epsilon = Math.Atan(bulge) * 4;
                                    double r = chord / 2 / Math.Sin(epsilon / 2);

                                    double phi = Math.Atan(slope);
                                    // Worked case: (0,0) to (2,0) with bulge 1 gives chord 2, r 1,
                                    // phi 0 and alpha 0. The centre is (1, 0), and a1 = -π wraps
                                    // to π, so the arc runs from 180 to 0 degrees.
                                    double alpha = phi - (Math.PI / 2 - (epsilon / 2));

                                    double x2 = x1 - Math.Cos(alpha) * r;
                                    double y2;
                                    if (bulge > 0)
                                        y2 = y1 - Math.Sin(alpha) * r;
                                    else y2 = y1 + Math.Sin(alpha) * r;

                                    double a1 = alpha - epsilon;

                                    // Negative angles are wrapped into 0..2π before conversion to
                                    // degrees.
                                    if (alpha < 0)
                                        alpha = 2 * Math.PI + alpha;

                                    if (a1 < 0)
                                        a1 = 2 * Math.PI + a1;



                                    // Positive bulges give an arc from a1 to alpha; negative ones
                                    // use 360 minus each angle, swapped.
                                    if (bulge > 0)
                                    {
                                        FTComponent._c8e_._c90_._s20_ shape;
                                        shape = new FTComponent._c8e_._c90_._s20_();
                                        shape._f162d_(new PointD(x2, y2), r, a1 * 180 / Math.PI, alpha * 180 / Math.PI, _c81_._f1487_, prim.color, Color.Transparent, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                                        primitives.Add(shape);
                                    }
                                    else
                                    {
                                        FTComponent._c8e_._c90_._s20_ shape;
                                        shape = new FTComponent._c8e_._c90_._s20_();
                                        shape._f162d_(new PointD(x2, y2), r, 360 - alpha * 180 / Math.PI, 360 - a1 * 180 / Math.PI, _c81_._f1487_, prim.color, Color.Transparent, prim.style, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                                        primitives.Add(shape);
                                    }

                                }
                                catch { }
                            }
                        }
                    }
                }
            }

            // The drawing component is returned only when no text is attached and it has
            // primitives. Otherwise it is marked as text with no layers and left out of result.
            if (comp._f1539_._f172f_ == null)
            {
                if (primitives.Count > 0)
                {
                    FTComponent._c8e_._c90_._s20_[] shapes = (FTComponent._c8e_._c90_._s20_[])primitives.ToArray(typeof(FTComponent._c8e_._c90_._s20_));
                    comp._f1539_._f16f6_(shapes, 0);

                    result.Add(comp);
                }
            }
            else
            {
                comp._f1539_.Layers = new FTComponent._c8e_._c90_[0];
                comp._f1579_ = _c8a_._f1577_.Text;
            }

            return result;
        }

        /// <summary>
        /// Imports a DXF file as a new circuit for model, scaled by scale. Lines are read in pairs,
        /// a group code then its value, and values collect per record until the next code 0 flushes
        /// them through AddEntity; EOF ends the loop. Returns null when the file does not exist,
        /// the first line is not code 0 or 999, a polyline is too long, or anything throws.
        /// </summary>
        public _c5f_ _f1952_(String filename, _cba_ model, double scale)
        {
            if (!File.Exists(filename))
                return null;

            try
            {
                Encoding encoding = _cd4_._f1b1e_(_c81_._f9d2_,Encoding.Default);
                string[] strs = File.ReadAllLines(filename,encoding);
                int code;
                // A DXF file opens with group 0 (a record) or 999 (a comment).
                if (!Int32.TryParse(strs[0].Trim(), out code))
                    return null;
                if (code != 0 && code != 999)
                    return null;

                Boolean end = false;
                // Per-record scratch arrays of 16. Groups 10 to 15 and 20 to 25 fill x and y by
                // their last digit, 40 to 42 fill r and 50 to 53 fill angle; fresh arrays follow
                // each code 0.
                double[] x = new double[16],
                    y = new double[16],
                    angle = new double[16],
                    r = new double[16];
                int[] flags = new int[16];
                Color color = Color.Black;

                String layer = "";
                String text = "";
                String fontName = "";
                String name = "";

                DxfObjectType obj = DxfObjectType.OBJ_OTHER;
                LineStyle style = LineStyle.STY_NOLINE;
                DxfTextType textType = DxfTextType.TEXT_NORMAL;

                entityCount = 0;

                // Parser state is rebuilt for each import, starting with an unnamed root block for
                // records before the first SECTION.
                blocks = new ArrayList(1000);
                cur_block = new DxfBlock();
                blocks.Add(cur_block);
                cur_block.itemCount = 0;

                int i = 0;
                string codeLine, valueLine;
                while (!end)
                {
                    codeLine = strs[i++];
                    // A last code line without a value ends the loop.
                    if (i >= strs.Length)
                        break;
                    valueLine = strs[i++];
                    int groupCode;
                    string codeStr = codeLine.Trim(), value = valueLine.Trim();

                    try
                    {
                        // A code that is not a number becomes -1 and is ignored.
                        groupCode = int.Parse(codeStr);
                    }
                    catch
                    {
                        groupCode = -1;
                    }


                    switch (groupCode)
                    {
                        case 0:
                            // The pending record is flushed before the new type is parsed, so
                            // AddEntity sees the values collected since the previous code 0.
                            if (!AddEntity(obj, x, y, angle, r, flags, color, layer, text, name, style, textType, fontName))
                                return null;

                            obj = ParseObjectType(value);
                            // EOF sets end after the flush, so nothing after it is read.
                            if (obj == DxfObjectType.OBJ_EOF) end = true;

                            x = new double[16];
                            y = new double[16];
                            angle = new double[16];
                            r = new double[16];
                            flags = new int[16];
                            // The default style is "no line", so every entity without an explicit
                            // line type can inherit its layer's style.
                            style = LineStyle.STY_NOLINE;
                            color = Color.Black;
                            fontName = "";

                            break;

                        case 10:
                            // Coordinates are made relative to the current block's base point as
                            // they are read.
                            x[0] = ParseDouble(value) - blockOffsetX;
                            break;

                        case 20:
                            y[0] = ParseDouble(value) - blockOffsetY;
                            break;

                        case 11:
                            x[1] = ParseDouble(value) - blockOffsetX;
                            break;

                        case 21:
                            y[1] = ParseDouble(value) - blockOffsetY;
                            break;
                        case 12:
                            x[2] = ParseDouble(value) - blockOffsetX;
                            break;
                        case 22:
                            y[2] = ParseDouble(value) - blockOffsetY;
                            break;
                        case 13:
                            x[3] = ParseDouble(value) - blockOffsetX;
                            break;
                        case 23:
                            y[3] = ParseDouble(value) - blockOffsetY;
                            break;
                        case 14:
                            x[4] = ParseDouble(value) - blockOffsetX;
                            break;
                        case 24:
                            y[4] = ParseDouble(value) - blockOffsetY;
                            break;
                        case 15:
                            x[5] = ParseDouble(value) - blockOffsetX;
                            break;
                        case 25:
                            y[5] = ParseDouble(value) - blockOffsetY;
                            break;

                        case 40:
                            r[0] = ParseDouble(value);
                            break;
                        case 41:
                            r[1] = ParseDouble(value);
                            break;
                        case 42:
                            r[2] = ParseDouble(value);
                            break;
                        case 50:
                            angle[0] = ParseDouble(value);
                            break;
                        case 51:
                            angle[1] = ParseDouble(value);
                            break;
                        case 52:
                            angle[2] = ParseDouble(value);
                            break;
                        case 53:
                            angle[3] = ParseDouble(value);
                            break;
                        case 62:
                            // Colour indexes are not mapped; every record reads as black.
                            color = Color.Black; //color index for now, needs lookup table extracted from dxf
                            break;
                        case 6:
                            style = ParseLineStyle(value);
                            break;
                        case 7:
                            textType = ParseTextType(value);
                            // The style name doubles as the font name and is classified by
                            // ParseTextType.
                            fontName = value;
                            break;
                        case 8:
                            layer = value;
                            break;
                        case 1:
                            text = value;
                            break;
                        case 2:
                            name = value;
                            break;
                        case 66:
                            // Groups 66, 67 and 230 go to flags[6], flags[7] and flags[5]; groups
                            // 70 to 74 fill flags[0] to flags[4].
                            flags[6] = ParseInt(value);
                            break;
                        case 67:
                            flags[7] = ParseInt(value);
                            break;
                        case 70:
                            flags[0] = ParseInt(value);
                            break;
                        case 71:
                            flags[1] = ParseInt(value);
                            break;
                        case 72:
                            flags[2] = ParseInt(value);
                            break;
                        case 73:
                            flags[3] = ParseInt(value);
                            break;
                        case 74:
                            flags[4] = ParseInt(value);
                            break;
                        case 230:
                            flags[5] = ParseInt(value);
                            break;
                        default:
                            break;
                    }
                }

                // The components of the ENTITIES block, at offset 0,0 with flags 1, become the
                // circuit's list, and _f127f_ then runs on the circuit.
                _c5f_ circuit = new _c5f_(model);
                circuit._f336_ =
                    save_fluidsim_blocks(scale, 0, 0, 1);
                circuit.description = Path.GetFileNameWithoutExtension(filename);
                circuit._f127f_();

                return circuit;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses a decimal with comma or dot as separator under en-US rules; "1,5" gives 1.5.
        /// Anything unparsable gives 0.
        /// </summary>
        private static double ParseDouble(string value)
        {
            try
            {
                string tmp = value.Replace(',', '.');
                double d = double.Parse(tmp, numberFormat);
                return d;
            }
            catch
            {
            }

            return 0;
        }

        private static int ParseInt(string value)
        {
            try
            {
                string tmp = value.Replace(',', '.');
                // Integer groups are parsed as doubles and truncated toward zero: "70.9" gives 70
                // and "-2.5" gives -2. Unparsable text gives 0.
                int d = (int)double.Parse(tmp, numberFormat);
                return d;
            }
            catch
            {
            }

            return 0;
        }
        /// <summary>
        /// en-US number format without user overrides, so numbers are written and parsed with a dot
        /// whatever the machine's culture.
        /// </summary>
        private static NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
    }
}
