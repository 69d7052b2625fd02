/*
 * Checks how circuits are read and written: a circuit file through _cf4_._f1f13_, DXF drawings
 * through _cb3_._f1952_, a clipboard round trip, a picture preview and a PDF export. Inputs come
 * from the data folder next to the test assembly or are written to fixed names in the temp folder,
 * which later runs overwrite. The checks then look at components, their connectors and line, and
 * the shapes on their layers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    public class FileIOTests
    {
        /// <summary>
        /// The path is built from the test assembly's folder, so the tests find their data whatever
        /// the working directory is.
        /// </summary>
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(FileIOTests).Assembly.Location), "data", name);

        static _c5f_ ReadSmallCircuit()
        {
            // A null result means the read failed; checking it here makes a later failure point at
            // reading rather than at a missing member.
            _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
            Assert.NotNull(circuit);
            return circuit;
        }

        static FTComponent ByDesignation(IEnumerable<FTComponent> components, string designation)
        {
            // Single throws when no component or several carry the designation, so the helper also
            // checks that the designation is unique.
            return components.Single(c => c.designation == designation);
        }

        [Fact]
        public void CircuitFileGivesItsComponentsConnectorsAndLine()
        {
            _c5f_ circuit = ReadSmallCircuit();

            Assert.Equal(3, circuit._f336_.Count);
            FTComponent v1 = ByDesignation(circuit._f336_, "V1");
            FTComponent v2 = ByDesignation(circuit._f336_, "V2");
            // V1 enumerates its connectors; the circuit gives it exactly two.
            Assert.Equal(2, v1.Cast<_ca3_>().Count());

            // Connector A carries the wire and is connected to V2's connector P, while V1's own
            // connector P has no connection.
            _ca3_ a = v1._f1849_("A");
            Assert.NotNull(a.line);
            Assert.Same(v2, a.connection.component);
            Assert.Equal("P", a.connection._f1859_);
            Assert.Equal(new[] { 0.0, 30.0 }, a.line._f1539_.point.Select(p => p.X));
            Assert.Null(v1._f1849_("P").connection);
        }

        [Fact]
        public void DxfLinesArcsAndTextsComeInAsComponents()
        {
            _c5f_ circuit = new _cb3_(null, null)._f1952_(Data("small.dxf"), null, 4.0);

            Assert.NotNull(circuit);
            // Shapes are gathered over every component's layers, and layers whose shape list is
            // null are skipped.
            var kinds = circuit._f336_
                .SelectMany(c => c._f1539_.Layers)
                .Where(l => l._f16f1_ != null)
                .SelectMany(l => l._f16f1_)
                .Select(s => s._f1620_)
                .ToList();
            Assert.Equal(2, kinds.Count(k => k == FTComponent._c8e_._c90_._s20_._f1619_.Line));
            Assert.Equal(1, kinds.Count(k => k == FTComponent._c8e_._c90_._s20_._f1619_.Arc));
            FTComponent text = circuit._f336_.Single(c => c._f1579_ == _c8a_._f1577_.Text);
            Assert.Equal("Pump station", text._f1539_._f172f_._f12fc_[0]);
        }

        /// <summary>
        /// Each argument becomes one line, so the arguments alternate group code and value as DXF
        /// expects; every call overwrites the same temp file.
        /// </summary>
        static List<FTComponent._c8e_._c90_._s20_> DxfShapes(params string[] groups)
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-fileio-test.dxf");
            File.WriteAllLines(file, groups);
            _c5f_ circuit = new _cb3_(null, null)._f1952_(file, null, 4.0);
            Assert.NotNull(circuit);
            return circuit._f336_.SelectMany(c => c._f1539_.Layers).Where(l => l._f16f1_ != null).SelectMany(l => l._f16f1_).ToList();
        }

        [Fact]
        public void DxfInsertOfAnUndefinedBlockLeavesTheOtherEntities()
        {
            // The INSERT names a block that no BLOCKS section defines; reading must go on, and
            // Single checks that the LINE is the only shape left.
            var shapes = DxfShapes("0", "SECTION", "2", "ENTITIES",
                "0", "INSERT", "8", "0", "2", "NOSUCHBLOCK", "10", "0.0", "20", "0.0",
                "0", "LINE", "8", "0", "10", "0.0", "20", "0.0", "11", "100.0", "21", "0.0",
                "0", "ENDSEC", "0", "EOF");

            Assert.Equal(FTComponent._c8e_._c90_._s20_._f1619_.Line, shapes.Single()._f1620_);
        }

        [Fact]
        public void DxfLinesWithoutALineTypeAreDrawnWithTheirLayers()
        {
            // The layer table gives HIDDENEDGES the line type DASHED (group 6), and neither LINE
            // has a group 6 of its own, so both must take the dashed style from their layer.
            var shapes = DxfShapes("0", "SECTION", "2", "TABLES", "0", "TABLE", "2", "LAYER",
                "0", "LAYER", "2", "HIDDENEDGES", "70", "0", "6", "DASHED", "0", "ENDTAB", "0", "ENDSEC",
                "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "HIDDENEDGES", "10", "0.0", "20", "0.0", "11", "100.0", "21", "0.0",
                "0", "LINE", "8", "HIDDENEDGES", "10", "100.0", "20", "0.0", "11", "100.0", "21", "50.0",
                "0", "ENDSEC", "0", "EOF");

            Assert.Equal(2, shapes.Count(s => s.style == GalriVia.LineStyle.STY_DASH));
        }

        [Fact]
        public void FileThatDoesNotStartWithAGroupCodeIsNoDxf()
        {
            // small.circ is not a DXF file, and the reader gives null for it rather than throwing.
            Assert.Null(new _cb3_(null, null)._f1952_(Data("small.circ"), null, 4.0));
        }

        [Fact]
        public void WhatTheClipboardWriterWritesTheReaderReadsBack()
        {
            _c5f_ circuit = ReadSmallCircuit();
            _c5f_._c60_<FTComponent> pasted = null;
            bool written = false;

            // The clipboard wants a single-threaded apartment.
            Thread thread = new Thread(() =>
            {
                DataObject data = new DataObject();
                // SetDataObject with true keeps the data on the clipboard after the thread ends,
                // and the paste is read back on the same thread; the results reach the test
                // through the captured locals after Join.
                written = new _cf4_(null)._f1f5d_(data, new ArrayList { circuit }, false);
                Clipboard.SetDataObject(data, true);
                pasted = new _cf4_(null)._f1f39_(circuit._f1190_);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.True(written);
            Assert.NotNull(pasted);
            // Designations are sorted on both sides, so the pasted order does not matter.
            Assert.Equal(circuit._f336_.Select(c => c.designation).OrderBy(d => d),
                         pasted.Select(c => c.designation).OrderBy(d => d));
            _ca3_ a = ByDesignation(pasted, "V1")._f1849_("A");
            // The connection must point at the pasted V2, not at the component in the source
            // circuit.
            Assert.Same(ByDesignation(pasted, "V2"), a.connection.component);
        }

        [Fact]
        public void PreviewOfAPictureForAGraphicsFitsItsVisibleArea()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-fileio-test.png");
            // An 80 by 40 picture is previewed for a 200 by 200 canvas: scaled by 200 / 80 = 2.5
            // it becomes 200 by 100, keeping its 2:1 shape.
            using (Bitmap picture = new Bitmap(80, 40)) picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            using (Bitmap canvas = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(canvas))
            using (Bitmap preview = new _cf4_(null)._f196f_(file, g))
            {
                Assert.NotNull(preview);
                Assert.Equal(new Size(200, 100), preview.Size);
            }
        }

        [Fact]
        public void PdfExportOfADrawingHoldsTheDrawnLine()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-fileio-test.pdf");
            IntPtr pdf = PdfCanvas.FTPDFcreate(file, 200, 100);
            Assert.NotEqual(IntPtr.Zero, pdf);
            // PdfCanvas draws to the handle in _c81_.PDF; the finally block clears it before
            // closing, so that nothing is drawn to a closed handle, and close returns 1 here.
            _c81_.PDF = pdf;
            try
            {
                PdfCanvas canvas = new PdfCanvas();
                using (Pen pen = new Pen(Color.Red, 2))
                using (Bitmap bmp = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    canvas.AddLine(pen, new Point(10, 20), new Point(110, 20));
                    canvas.Draw(g, 0, 0);
                }
            }
            finally
            {
                _c81_.PDF = IntPtr.Zero;
                Assert.Equal(1, PdfCanvas.FTPDFclose(pdf));
            }

            // ISO-8859-1 maps every byte to one character, so the binary parts of the file cannot
            // break decoding.
            string content = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            Assert.StartsWith("%PDF", content);
            // The standard PDF operators are expected in order: red stroke colour (RG), width 2
            // (w), move to 10 20 (m), line to 110 20 (l) and stroke (S), with the coordinates
            // unchanged.
            Assert.Contains("1 0 0 RG\n2 w\n10 20 m\n110 20 l\nS", content);
        }
    }
}
