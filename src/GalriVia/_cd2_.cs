using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// Comparison and geometry helpers (Helpers, FTDouble, MathUtil, ColorComparer): tolerant
    /// comparison of floating values, points and colours, distances, segment and polygon
    /// intersection, and equality of settings, trees and files.
    /// </summary>
    public static class _cd2_
    {
        // relative tolerance of the floating comparisons
        const double Tolerance = 1e-6;

        /// <summary>
        /// Compares two version strings part by part ("1.6.9.0" is lower than "1.6.21.0"). Parts
        /// that are not numbers are compared as text; a missing part counts as 0.
        /// </summary>
        public static int _f1aee_(string v1, string v2)
        {
            string[] a = (v1 ?? "").Split('.');
            string[] b = (v2 ?? "").Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                string sa = i < a.Length ? a[i] : "0";
                string sb = i < b.Length ? b[i] : "0";
                int na, nb;
                int c = int.TryParse(sa, out na) && int.TryParse(sb, out nb) ? na.CompareTo(nb) : string.Compare(sa, sb, StringComparison.Ordinal);
                if (c != 0) return c < 0 ? -1 : 1;
            }
            return 0;
        }

        /// <summary>
        /// Sort key of a text: every run of digits is padded to 8 digits, so "X10" sorts after
        /// "X9".
        /// </summary>
        public static string _f1af1_(string s)
        {
            return _cd4_._f1b3e_(s);
        }

        /// <summary>
        /// True when both trees have the same texts, names and images in the same order.
        /// </summary>
        public static bool _f1af6_(TreeNode a, TreeNode b)
        {
            if (a == null || b == null) return a == b;
            if (a.Text != b.Text || a.Name != b.Name || a.ImageIndex != b.ImageIndex || a.Nodes.Count != b.Nodes.Count) return false;
            for (int i = 0; i < a.Nodes.Count; i++)
                if (!_f1af6_(a.Nodes[i], b.Nodes[i])) return false;
            return true;
        }

        public static bool _f1af7_<T>(T a, T b)
        {
            return _f1b07_(a, b);
        }

        /// <summary>
        /// True when both grids have the same positions, labels and frame flag.
        /// </summary>
        public static bool _f1af9_(_c84_ a, _c84_ b)
        {
            if (a == null || b == null) return a == b;
            return a.FrameOnly == b.FrameOnly && _f1afa_(a.ColumnPositions, b.ColumnPositions) && _f1afa_(a.ColumnLabels, b.ColumnLabels)
                && _f1afa_(a.RowPositions, b.RowPositions) && _f1afa_(a.RowLabels, b.RowLabels);
        }

        /// <summary>
        /// True when both arrays have equal items in the same order (floating items compared with
        /// tolerance).
        /// </summary>
        public static bool _f1afa_<T>(T[] a, T[] b)
        {
            if (a == null || b == null) return a == b;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (!_f1b07_(a[i], b[i])) return false;
            return true;
        }

        public static bool _f1afc_(string path1, string path2)
        {
            return FilesIdentical(path1, path2);
        }

        /// <summary>
        /// True when both paths name the same file (compared as full paths, ignoring case).
        /// </summary>
        public static bool FilesIdentical(string path1, string path2)
        {
            if (path1 == null || path2 == null) return path1 == path2;
            try
            {
                return string.Equals(Path.GetFullPath(path1), Path.GetFullPath(path2), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return string.Equals(path1, path2, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// True when the file holds exactly the given bytes.
        /// </summary>
        public static bool FileContentIdentical(byte[] content, string file_name)
        {
            try
            {
                if (content == null || !File.Exists(file_name)) return false;
                if (new FileInfo(file_name).Length != content.Length) return false;
                byte[] data = File.ReadAllBytes(file_name);
                for (int i = 0; i < data.Length; i++)
                    if (data[i] != content[i]) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Nearly equal: the difference is within 1e-6, relative to the larger magnitude once that
        /// exceeds 1.
        /// </summary>
        public static bool _f1b01_(double a, double b)
        {
            if (a == b) return true;
            return Math.Abs(a - b) <= Tolerance * Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
        }

        public static bool _f1b01_(PointD a, PointD b)
        {
            return _f1b01_(a.X, b.X) && _f1b01_(a.Y, b.Y);
        }

        public static bool _f1b01_(_s17_ a, _s17_ b)
        {
            return _f1b01_(a.Width, b.Width) && _f1b01_(a.Height, b.Height);
        }

        public static bool AlmostEqual(double a, double b) { return _f1b01_(a, b); }
        public static bool IsEqual(double a, double b) { return _f1b01_(a, b); }

        /// <summary>
        /// Nearly zero (within 1e-6).
        /// </summary>
        public static bool _f1b02_(double a)
        {
            return Math.Abs(a) <= Tolerance;
        }

        public static bool _f1b02_(PointD p)
        {
            return _f1b02_(p.X) && _f1b02_(p.Y);
        }

        public static bool _f1b02_(_s17_ s)
        {
            return _f1b02_(s.Width) && _f1b02_(s.Height);
        }

        public static bool IsZero(double a) { return _f1b02_(a); }

        /// <summary>
        /// True when the points differ by at most tolerance on each axis.
        /// </summary>
        public static bool _f1b03_(PointD a, PointD b, double tolerance)
        {
            return Math.Abs(a.X - b.X) <= tolerance && Math.Abs(a.Y - b.Y) <= tolerance;
        }

        public static bool _f1b03_(double a, double b, double tolerance)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        public static bool _f1b03_(_s17_ a, _s17_ b, double tolerance)
        {
            return Math.Abs(a.Width - b.Width) <= tolerance && Math.Abs(a.Height - b.Height) <= tolerance;
        }

        /// <summary>
        /// Colours are equal when their ARGB values are; all fully transparent colours are equal.
        /// </summary>
        public static bool _f1b04_(Color a, Color b)
        {
            if (a.A == 0 && b.A == 0) return true;
            return a.ToArgb() == b.ToArgb();
        }

        /// <summary>
        /// Field by field equality of two settings objects: floating fields with tolerance,
        /// colours as in _f1b04_, arrays item by item, everything else with Equals.
        /// </summary>
        public static bool _f1b07_(object a, object b)
        {
            if (a == null || b == null) return a == b;
            if (a is double && b is double) return _f1b01_((double)a, (double)b);
            if (a is float && b is float) return _f1b01_((float)a, (float)b);
            if (a is Color && b is Color) return _f1b04_((Color)a, (Color)b);
            if (a is PointD && b is PointD) return _f1b01_((PointD)a, (PointD)b);
            if (a is string || a.GetType().IsPrimitive || a.GetType().IsEnum) return a.Equals(b);
            if (a.GetType() != b.GetType()) return false;
            if (a is Array)
            {
                Array x = (Array)a, y = (Array)b;
                if (x.Length != y.Length) return false;
                for (int i = 0; i < x.Length; i++)
                    if (!_f1b07_(x.GetValue(i), y.GetValue(i))) return false;
                return true;
            }
            if (a is Font || a is Image || a is Pen || a is Brush) return a.Equals(b);
            foreach (FieldInfo f in a.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (!_f1b07_(f.GetValue(a), f.GetValue(b))) return false;
            return true;
        }

        /// <summary>
        /// True when both components show the same symbol: same kind, same extent, same number of
        /// layers and of shapes on the first layer (the wire-end symbols differ only there).
        /// </summary>
        public static bool _f1b09_(FTComponent a, FTComponent b)
        {
            if (a == null || b == null) return a == b;
            if (ReferenceEquals(a, b)) return true;
            if (a._f1579_ != b._f1579_ || !_f1b01_(a._f1539_.extent, b._f1539_.extent)) return false;
            if (a._f1539_.Layers.Length != b._f1539_.Layers.Length) return false;
            return a._f1539_.Layers.Length == 0 || a._f1539_.Layers[0] == null || b._f1539_.Layers[0] == null
                || a._f1539_.Layers[0]._f16ef_ == b._f1539_.Layers[0]._f16ef_;
        }

        /// <summary>
        /// Distance between two points.
        /// </summary>
        public static double _f1b0a_(PointD a, PointD b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double _f1b0a_(Point a, Point b)
        {
            return _f1b0a_(new PointD(a.X, a.Y), new PointD(b.X, b.Y));
        }

        public static double _f1b0a_(PointF a, PointF b)
        {
            return _f1b0a_(new PointD(a.X, a.Y), new PointD(b.X, b.Y));
        }

        /// <summary>
        /// Distance of a point from a segment (from the nearer end when the foot of the
        /// perpendicular lies outside it).
        /// </summary>
        public static double _f1b0a_(PointD p, _s16_ seg)
        {
            return _f1b0c_(p, seg);
        }

        public static double _f1b0c_(PointD p, _s16_ seg)
        {
            PointD a = seg._f189_, b = seg.p2;
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len2 = dx * dx + dy * dy;
            if (len2 == 0) return _f1b0a_(p, a);
            double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2;
            if (t < 0) t = 0;
            else if (t > 1) t = 1;
            return _f1b0a_(p, new PointD(a.X + t * dx, a.Y + t * dy));
        }

        static double Cross(PointD o, PointD a, PointD b)
        {
            return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
        }

        static bool OnSegment(PointD a, PointD b, PointD p)
        {
            return Math.Min(a.X, b.X) <= p.X && p.X <= Math.Max(a.X, b.X) && Math.Min(a.Y, b.Y) <= p.Y && p.Y <= Math.Max(a.Y, b.Y);
        }

        /// <summary>
        /// True when segment a1-a2 and segment b1-b2 cross or touch.
        /// </summary>
        public static bool _f1b0d_(PointD a1, PointD a2, PointD b1, PointD b2)
        {
            double d1 = Cross(b1, b2, a1), d2 = Cross(b1, b2, a2);
            double d3 = Cross(a1, a2, b1), d4 = Cross(a1, a2, b2);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) return true;
            if (d1 == 0 && OnSegment(b1, b2, a1)) return true;
            if (d2 == 0 && OnSegment(b1, b2, a2)) return true;
            if (d3 == 0 && OnSegment(a1, a2, b1)) return true;
            if (d4 == 0 && OnSegment(a1, a2, b2)) return true;
            return false;
        }

        /// <summary>
        /// True when the point lies inside the closed polygon (even-odd rule).
        /// </summary>
        static bool Inside(PointD[] poly, PointD p)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
                if ((poly[i].Y > p.Y) != (poly[j].Y > p.Y)
                    && p.X < (poly[j].X - poly[i].X) * (p.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X)
                    inside = !inside;
            return inside;
        }

        /// <summary>
        /// True when two closed polygons overlap: an edge of one crosses an edge of the other, or
        /// one lies inside the other.
        /// </summary>
        public static bool _f1b0f_(PointD[] poly1, PointD[] poly2)
        {
            if (poly1 == null || poly2 == null || poly1.Length == 0 || poly2.Length == 0) return false;
            for (int i = 0; i < poly1.Length; i++)
                for (int j = 0; j < poly2.Length; j++)
                    if (_f1b0d_(poly1[i], poly1[(i + 1) % poly1.Length], poly2[j], poly2[(j + 1) % poly2.Length])) return true;
            return Inside(poly1, poly2[0]) || Inside(poly2, poly1[0]);
        }

        /// <summary>
        /// True when a closed polygon overlaps a rectangle.
        /// </summary>
        public static bool _f1b15_(PointD[] poly, _s18_ rect)
        {
            PointD[] r = new PointD[] { new PointD(rect.X, rect.Y), new PointD(rect.X + rect.Width, rect.Y),
                new PointD(rect.X + rect.Width, rect.Y + rect.Height), new PointD(rect.X, rect.Y + rect.Height) };
            return _f1b0f_(poly, r);
        }
    }

    /// <summary>The comparisons of _cd2_ under the names the PDF canvas uses.</summary>
    public static class MathUtil
    {
        public static bool _f1b02_(double a) => _cd2_._f1b02_(a);
    }

    /// <summary>The comparisons of _cd2_ under the names the object properties dialog uses.</summary>
    public static class MathUtils
    {
        public static bool AreEqual(double a, double b) => _cd2_._f1b01_(a, b);
        public static bool ColorsEqual(Color a, Color b) => _cd2_._f1b04_(a, b);
    }
}
