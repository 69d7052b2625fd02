/*
 * Double-precision 2D geometry value types, an affine matrix, and settings records for export and
 * line style. PointD is a point, _s17_ a size, _s18_ an axis-aligned rectangle stored as origin
 * plus size, and _s16_ a segment between two PointDs. Each converts to the matching System.Drawing
 * float or int type, and _s18_ hands its hit tests to RectangleF. The structs are mutable value
 * types, so calling Offset on a copy fetched through a property leaves the holder unchanged.
 * ExportConfiguration carries export options with a deep Clone and a field-wise Equals, while
 * _c80_ holds color, thickness, style and cap settings under a description.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
namespace GalriVia
{
	/// <summary>
	/// Segment in double coordinates. _f189_ and p1 both read and write the same start field, so
	/// the two names are interchangeable.
	/// </summary>
	public struct _s16_
	{
		private PointD start;
		private PointD end;
		public _s16_(PointD a, PointD b)
		{
			start = a;
			end = b;
		}
		public _s16_(double ax, double ay, double bx, double by)
		{
			start = new PointD(ax, ay);
			end = new PointD(bx, by);
		}
		public PointD _f189_
		{
			get { return start; }
			set { start = value; }
		}
		public PointD p2
		{
			get { return end; }
			set { end = value; }
		}
		public PointD p1
		{
			get { return start; }
			set { start = value; }
		}
		/// <summary>
		/// Moves both endpoints by the same amount, keeping length and direction. The calls act on
		/// the fields themselves, so this struct's own values change.
		/// </summary>
		public void Offset(PointD p)
		{
			start.Offset(p);
			end.Offset(p);
		}
		public void Offset(double dx, double dy)
		{
			start.Offset(dx, dy);
			end.Offset(dx, dy);
		}
		/// <summary>
		/// _f1447_ passes the two Y values to _cd2_._f1b01_, and _f1448_ does the same with the two
		/// X values.
		/// </summary>
		public bool _f1447_
		{
			get { return _cd2_._f1b01_(_f189_.Y, p2.Y); }
		}
		public bool _f1448_
		{
			get { return _cd2_._f1b01_(_f189_.X, p2.X); }
		}
		public double Length
		{
			get { return _cd2_._f1b0a_(_f189_, p2); }
		}
		/// <summary>
		/// Passes both endpoints of each segment to _cd2_._f1b0d_. The result comes from that
		/// helper alone.
		/// </summary>
		public bool IntersectsWith(_s16_ l)
		{
			return _cd2_._f1b0d_(_f189_, p2, l._f189_, l.p2);
		}
	}
	/// <summary>
	/// Integer counterpart holding System.Drawing.Point endpoints. It has only the two endpoint
	/// properties and no geometry.
	/// </summary>
	public struct Line
	{
		private System.Drawing.Point start;
		private System.Drawing.Point end;
		public Line(System.Drawing.Point a, System.Drawing.Point b)
		{
			start = a;
			end = b;
		}
		public System.Drawing.Point _f189_
		{
			get { return start; }
			set { start = value; }
		}
		public System.Drawing.Point p2
		{
			get { return end; }
			set { end = value; }
		}
	}
}
namespace GalriVia
{
    /// <summary>
    /// Mutable point. X/Y and the float accessors read the same fields. The PointF conversion
    /// narrows to float, while _f144c_ rounds to whole units.
    /// </summary>
    public struct PointD
    {
        private double x, y;
        /// <summary>
        /// String.Format without a provider uses the current culture, so the decimal separator
        /// inside "(x;y)" can be a comma.
        /// </summary>
        public override string ToString()
        {
            return String.Format("({0};{1})", x, y);
        }
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        public float _f1449_
        {
            get { return (float)x; }
        }
        public float _f144a_
        {
            get { return (float)y; }
        }
        public System.Drawing.PointF _f144b_()
        {
            return new System.Drawing.PointF((float)x, (float)y);
        }
        public System.Drawing.Point _f144c_()
        {
            // Math.Round with zero digits rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. A
            // plain cast would truncate instead.
            return new System.Drawing.Point((int)Math.Round(x, 0), (int)Math.Round(y, 0));
        }
        public PointD(System.Drawing.PointF p)
        {
            x = p.X;
            y = p.Y;
        }
        public PointD(PointD p)
        {
            // Assigning to this copies every field at once.
            this = p;
        }
        public PointD(double px, double py)
        {
            x = px;
            y = py;
        }
        /// <summary>
        /// Adds a size as a displacement, and the - operator subtracts it. For example, (1,2) +
        /// size(3,4) gives (4,6).
        /// </summary>
        public static PointD operator +(PointD pt, _s17_ sz)
        {
            return new PointD(pt.X + sz.Width, pt.Y + sz.Height);
        }
        public static PointD operator -(PointD pt, _s17_ sz)
        {
            return new PointD(pt.X - sz.Width, pt.Y - sz.Height);
        }
        public void Offset(PointD p)
        {
            x += p.X;
            y += p.Y;
        }
        public void Offset(double dx, double dy)
        {
            x += dx;
            y += dy;
        }
        /// <summary>
        /// Rotates in place about c. The point is shifted so that c is the origin, each new
        /// coordinate comes from _c8a_._f157e_ (selector 1 for X, 0 for Y), and the shift is then
        /// undone. Both calls use the offsets x1/y1 taken before x is overwritten, so the Y result
        /// doesn't see the new X.
        /// </summary>
        public void RotateAt(PointD c, double alpha)
        {
            double x1 = x - c.X, y1 = y - c.Y;
            this.x = _c8a_._f157e_(1, alpha, x1, y1) + c.X;
            this.y = _c8a_._f157e_(0, alpha, x1, y1) + c.Y;
        }
        /// <summary>
        /// Same as RotateAt, except the offsets from c are first scaled by rx and ry. For example,
        /// rx=2 doubles the horizontal distance from c before the call.
        /// </summary>
        public void _f144d_(PointD c, double alpha, double rx, double ry)
        {
            double x1 = (x - c.X) * rx, y1 = (y - c.Y) * ry;
            this.x = _c8a_._f157e_(1, alpha, x1, y1) + c.X;
            this.y = _c8a_._f157e_(0, alpha, x1, y1) + c.Y;
        }
        /// <summary>
        /// Snaps each coordinate to three decimals. Adding ±0.5 and then casting to int rounds
        /// halves away from zero: x=-1.2346 gives -1234.6-0.5=-1235.1, which casts to -1235 and is
        /// stored as -1.235. The division uses a float divisor, so the stored value carries float
        /// precision. When the snapped value is 0.0005 or more away, the original is kept.
        /// </summary>
        public PointD Round(int digits)
        {
            PointD pd = new PointD();
            int rx; double t;
            t = 0.5;
            if (x < 0) t = -t;
            rx = (int)(x * 1000.0 + t);
            if (Math.Abs(x - (rx / 1000.0f)) < 0.0005)
                pd.x = rx / 1000.0f;
            else pd.x = x;

            // Y gets the same treatment, independently of X.
            t = 0.5;
            if (y < 0) t = -t;
            rx = (int)(y * 1000.0 + t);
            if (Math.Abs(y - (rx / 1000.0f)) < 0.0005)
                pd.y = rx / 1000.0f;
            else pd.y = y;

            return pd;
        }
    }
}
namespace GalriVia
{
    /// <summary>
    /// Double-precision size, with the same "(a;b)" text form as PointD.
    /// </summary>
    public struct _s17_
    {
        double w, h;
        public override string ToString()
        {
            return String.Format("({0};{1})", w, h);
        }
        public double Width
        {
            get { return w; }
            set { w = value; }
        }
        public double Height
        {
            get { return h; }
            set { h = value; }
        }
		public float _f1450_
		{
			get { return (float)w; }
		}
		public float _f1451_
		{
			get { return (float)h; }
		}
		public System.Drawing.SizeF _f144b_()
		{
			return new System.Drawing.SizeF((float)w, (float)h);
		}
		/// <summary>
		/// Rounds halves to even, like PointD._f144c_.
		/// </summary>
		public System.Drawing.Size _f144c_()
		{
			return new System.Drawing.Size((int)Math.Round(w, 0), (int)Math.Round(h, 0));
		}
        public _s17_(System.Drawing.SizeF p)
        {
            w = p.Width;
            h = p.Height;
        }
        /// <summary>
        /// Reinterprets a point's coordinates as width and height, for example to turn a difference
        /// vector into a size.
        /// </summary>
        public _s17_(PointD p)
        {
            w = p.X;
            h = p.Y;
        }
        public _s17_(double vw, double vh)
        {
            w = vw;
            h = vh;
        }
        /// <summary>
        /// Both operators work component by component on width and height.
        /// </summary>
        public static _s17_ operator +(_s17_ pt, _s17_ sz)
        {
            return new _s17_(pt.Width + sz.Width, pt.Height + sz.Height);
        }
        public static _s17_ operator -(_s17_ pt, _s17_ sz)
        {
            return new _s17_(pt.Width - sz.Width, pt.Height - sz.Height);
        }
    }
	/// <summary>
	/// Axis-aligned rectangle. X/Left and Y/Top alias the same fields, while Right, Bottom and
	/// Center are derived from them. Only the two-point constructor guarantees a non-negative width
	/// and height.
	/// </summary>
	public struct _s18_
	{
		double x, y, w, h;
		public double X
		{
			get { return x; }
			set { x = value; }
		}
		public double Y
		{
			get { return y; }
			set { y = value; }
		}
		public float _f1449_
		{
			get { return (float)x; }
		}
		public float _f144a_
		{
			get { return (float)y; }
		}
		public double Left
		{
			get { return x; }
			set { x = value; }
		}
		public double Top
		{
			get { return y; }
			set { y = value; }
		}
		public float _f1452_
		{
			get { return (float)x; }
		}
		public float _f1453_
		{
			get { return (float)y; }
		}
		public PointD Origin
		{
			get { return new PointD(x, y); }
		}
		public double Width
		{
			get { return w; }
			set { w = value; }
		}
		public double Height
		{
			get { return h; }
			set { h = value; }
		}
		public float _f1450_
		{
			get { return (float)w; }
		}
		public float _f1451_
		{
			get { return (float)h; }
		}
        public _s17_ _f1454_
		{
            get { return new _s17_(w,h); }
		}
		public PointD Center
		{
			// Midpoint of each axis; for example, x=2 and w=6 give a center x of 5.
			get { return new PointD(x + w / 2, y + h / 2); }
		}
        public System.Drawing.RectangleF _f1455_()
		{
			return new System.Drawing.RectangleF((float)x, (float)y, (float)w, (float)h);
		}
        public System.Drawing.Rectangle _f1456_()
		{
			// The casts truncate toward zero, so 2.9 becomes 2 and -2.9 becomes -2. With x=0.6 and
			// w=1 the result spans 0 to 1, while the true right edge is at 1.6.
			return new System.Drawing.Rectangle((int)x, (int)y, (int)w, (int)h);
		}
		/// <summary>
		/// Setting Right moves the rectangle and keeps its width: with x=0 and w=10, setting Right
		/// to 15 sets x to 5. Bottom works the same way on y.
		/// </summary>
		public double Right
		{
			get { return x + w; }
			set { x = value - w; }
		}
		public double Bottom
		{
			get { return y + h; }
			set { y = value - h; }
		}
		public _s18_(System.Drawing.RectangleF p)
		{
			x = p.X;
			y = p.Y;
			w = p.Width;
			h = p.Height;
		}
		public _s18_(PointD p, _s17_ s)
		{
			x = p.X;
			y = p.Y;
			w = s.Width;
			h = s.Height;
		}
		/// <summary>
		/// Takes two opposite corners in any order. For example, (5,1) and (2,4) give x=2, y=1,
		/// w=3, h=3.
		/// </summary>
		public _s18_(PointD p1, PointD p2)
		{
			x = Math.Min(p1.X, p2.X);
			y = Math.Min(p1.Y, p2.Y);
			w = Math.Abs(p2.X - p1.X);
			h = Math.Abs(p2.Y - p1.Y);
		}
		public _s18_(double px, double py, double pw, double ph)
		{
			x = px;
			y = py;
			w = pw;
			h = ph;
		}
        /// <summary>
        /// These tests convert to RectangleF, so they run at float precision and follow its edge
        /// rules. A point on the left or top edge counts as inside; one on the right or bottom edge
        /// does not.
        /// </summary>
        public bool IntersectsWith(_s18_ r)
        {
            return _f1455_().IntersectsWith(r._f1455_());
        }
        public bool IntersectsWith(System.Drawing.RectangleF r)
        {
            return _f1455_().IntersectsWith(r);
        }
        public bool Contains(PointD p)
        {
            return _f1455_().Contains(p._f144b_());
        }
        // lines only
        // return length of line that is inside the rect
        public double IntersectsWith(_s16_ l)
        {
            // Only segments whose endpoints share X, or share Y, are measured; any other segment
            // falls through to 0. The shared coordinate must lie strictly inside the rectangle, so
            // a segment running along an edge gives 0.
            if (_cd2_._f1b01_(l._f189_.X, l.p2.X))// vertical line, 
            {
                // A zero-length segment strictly inside the rectangle counts as length 1.
                // Otherwise it continues into the vertical branch, where its zero span yields 0.
                if (_cd2_._f1b01_(l._f189_.Y, l.p2.Y))// p1 == p2
                    if (l._f189_.X > X && l._f189_.X < X + Width && l._f189_.Y > Y && l._f189_.Y < Y + Height)
                        return 1;
                if (l._f189_.X > X && l._f189_.X < X + Width)
                {
                    // Clips the span [vl1, vl2] against [Y, Y+Height]. With Y=0, Height=10 and a
                    // segment from y=-5 to y=4, the first two tests fail and the third returns
                    // 4-0=4.
                    double vl1 = Math.Min(l._f189_.Y, l.p2.Y), vl2 = Math.Max(l._f189_.Y, l.p2.Y);
                    if (vl2 <= Y || vl1 >= Y + Height)
                        return 0;

                    // The fully spanning case must come before the one-sided tests, because a
                    // spanning segment also satisfies them and would return the wrong length.
                    if (vl1 <= Y && vl2 >= Y + Height)
                        return Height;
                    if (vl1 <= Y && vl2 >= Y)
                        return vl2 - Y;
                    if (vl1 <= Y + Height && vl2 >= Y + Height)
                        return Y + Height - vl1;
                    return vl2 - vl1; 
                }
                return 0;
            }
            else if (_cd2_._f1b01_(l._f189_.Y, l.p2.Y))// horizontal line
            {
                if (l._f189_.Y > Y && l._f189_.Y < Y + Height)
                {
                    // Same clipping as the vertical case, but along X against [X, X+Width].
                    double vl1 = Math.Min(l._f189_.X, l.p2.X), vl2 = Math.Max(l._f189_.X, l.p2.X);
                    if (vl2 <= X || vl1 >= X + Width)
                        return 0;

                    if (vl1 <= X && vl2 >= X + Width)
                        return Width;
                    if (vl1 <= X && vl2 >= X)
                        return vl2 - X;
                    if (vl1 <= X + Width && vl2 >= X + Width)
                        return X + Width - vl1;
                    return vl2 - vl1;
                }
            }
            return 0; // no intersection
        }
        /// <summary>
        /// Grows this rectangle to the bounding box of both. The old right and bottom are saved
        /// first because x and y change before w and h are recomputed. For example, (0,0,2,2)
        /// combined with (1,1,3,3) gives (0,0,4,4).
        /// </summary>
        public void Combine(_s18_ r)
        {
            double r2 = x + w, b = y + h;
            x = Math.Min(x, r.x);
            y = Math.Min(y, r.y);
            w = Math.Max(r2, r.x + r.w) - x;
            h = Math.Max(b, r.y + r.h) - y;
        }
        /// <summary>
        /// Pushes every side outward, so the width grows by twice xw. Negative amounts shrink the
        /// rectangle and can make the size negative.
        /// </summary>
        public void Inflate(double xw, double yh)
        {
            x -= xw;
            y -= yh;
            w += 2 * xw;
            h += 2 * yh;
        }
        public void Inflate(_s17_ size)
        {
            x -= size.Width;
            y -= size.Height;
            w += 2 * size.Width;
            h += 2 * size.Height;
        }
        /// <summary>
        /// Each Offset overload moves only the origin; the size stays the same.
        /// </summary>
        public void Offset(PointD p)
        {
            x += p.X;
            y += p.Y;
        }
        public void Offset(System.Drawing.Point p)
        {
            x += p.X;
            y += p.Y;
        }
        public void Offset(double xw, double yh)
        {
            x += xw;
            y += yh;
        }
    }
}
namespace GalriVia
{
    /// <summary>
    /// Affine 2x3 matrix. A point (x,y) maps to (m11·x + m21·y + dx, m12·x + m22·y + dy), as
    /// TransformPoints shows. The update methods come in pairs: one composes the new operation
    /// before the existing mapping (applied to the point first), the other after it.
    /// </summary>
    public class _c7f_
    {
        private double
            m11,
            m12,
            m21,
            m22,
            dx,
            dy;
        /// <summary>
        /// Starts as the identity mapping.
        /// </summary>
        public _c7f_()
        {
            m11 = 1;
            m12 = 0;
            m21 = 0;
            m22 = 1;
            dx = 0;
            dy = 0;
        }
        public _c7f_(double a11, double a12, double a21, double a22, double ox, double oy)
        {
            m11 = a11;
            m12 = a12;
            m21 = a21;
            m22 = a22;
            dx = ox;
            dy = oy;
        }
        /// <summary>
        /// Every field is a double, so the shallow copy is fully independent of the original.
        /// </summary>
        public _c7f_ Clone() { return (_c7f_)MemberwiseClone(); }
        /// <summary>
        /// Prepends a translation: the offset passes through the linear part before being added to
        /// dx/dy. After a 2x scale, for example, an offset of (1,0) moves the output by (2,0).
        /// </summary>
        public void _f145d_(double offsetX, double offsetY)
        {
            dx += m11 * offsetX + m21 * offsetY;
            dy += m12 * offsetX + m22 * offsetY;
        }
        /// <summary>
        /// Appends a translation by adding straight to the output offset.
        /// </summary>
        public void _f145e_(double offsetX, double offsetY)
        {
            dx += offsetX;
            dy += offsetY;
        }
        /// <summary>
        /// Prepends a rotation given in degrees; dx and dy are untouched. On the identity, 90
        /// degrees gives m12=1 and m21=-1 (up to cosine rounding), so (1,0) maps to (0,1).
        /// </summary>
        public void _f145f_(double angle)
        {
            double a_ = (angle / 180.0) * 3.1415926535897931;
            double sin = Math.Sin(a_);
            double cos = Math.Cos(a_);
            // The old entries are copied first because each new entry is computed from the old
            // ones.
            double m00 = m11;
            double m01 = m12;
            double m10 = m21;
            double m11_ = m22;

            m11 = m00 * cos + m10 * sin;
            m12 = m01 * cos + m11_ * sin;
            m21 = -m00 * sin + m10 * cos;
            m22 = -m01 * sin + m11_ * cos;
        }
        /// <summary>
        /// Appends a rotation: every row and the offset are rotated, so the whole existing result,
        /// translation included, turns about the origin.
        /// </summary>
        public void _f1466_(double angle)
        {
            double a_ = (angle / 180.0) * 3.1415926535897931;
            double sin = Math.Sin(a_);
            double cos = Math.Cos(a_);
            double m00 = m11;
            double m01 = m12;
            double m10 = m21;
            double m11_ = m22;
            double offsetX = dx;
            double offsetY = dy;

            m11 = m00 * cos - m01 * sin;
            m12 = m00 * sin + m01 * cos;
            m21 = m10 * cos - m11_ * sin;
            m22 = m10 * sin + m11_ * cos;
            dx = offsetX * cos - offsetY * sin;
            dy = offsetX * sin + offsetY * cos;
        }
        /// <summary>
        /// Prepends a scale: the first row is multiplied by scaleX and the second by scaleY, and
        /// the offset is untouched.
        /// </summary>
        public void _f1467_(double scaleX, double scaleY)
        {
            m11 *= scaleX;
            m12 *= scaleX;
            m21 *= scaleY;
            m22 *= scaleY;
        }
        /// <summary>
        /// Appends a scale: the columns and the offset are scaled, which stretches the output
        /// coordinates themselves.
        /// </summary>
        public void _f1468_(double scaleX, double scaleY)
        {
            m11 *= scaleX;
            m12 *= scaleY;
            m21 *= scaleX;
            m22 *= scaleY;
            dx *= scaleX;
            dy *= scaleY;
        }
        /// <summary>
        /// Writes the results back into the same array; no new array is made. A null array throws
        /// when its Length is read.
        /// </summary>
        public void TransformPoints(PointD[] pts)
        {
            for (int i = 0; i < pts.Length; i++)
            {
                double x_ = pts[i].X;
                double y = pts[i].Y;
                pts[i] = new PointD(m11 * x_ + m21 * y + dx, m12 * x_ + m22 * y + dy);
            }
        }
    }
}
namespace GalriVia
{
    /// <summary>
    /// Export settings whose public fields are read and written directly. By default it lists one
    /// format, "PNG", with res 300, _f784_ 24 and black color.
    /// </summary>
    public class ExportConfiguration
    {
        public bool _f781_, _f782_, transparent;
        public bool _f146c_;
        public bool _f146d_, _f146e_;
        public string description = "";
        public bool aspect = true;
        public int _f77c_, _f77d_;
        public int _f77e_, _f77f_;
        public bool _f1471_;
        public int _f1472_ = 100;
        public bool _f780_ = true;
        public bool _f1469_ = true;
        public bool _f146a_ = true;
        public bool _f146b_ = true;
        public double _f11dd_ = _c81_._f1487_;
        public bool export_con_d = true;
        public bool export_con_e = true;
        public bool export_con_p = true;
        public bool export_con_h = true;
        public bool export_con_m = true;
        public bool export_con_el = true;
        public bool _f146f_ = true;
        public bool _f1470_ = true;
        public int _f17b_ = 100, _f17c_ = 100;
        public int res = 300;
        public int _f784_ = 24;
        public System.Drawing.Color color = System.Drawing.Color.Black;
        public System.Collections.Generic.List<string> formats = new System.Collections.Generic.List<string>(new string[] { "PNG" });
        public Font font;
        public ExportConfiguration(string descr)
        {
            description = descr;
        }

        public override string ToString()
        {
            return description;
        }

        /// <summary>
        /// MemberwiseClone shares reference fields, so font and formats are replaced with copies.
        /// Later edits to either object's font or format list then don't reach the other.
        /// </summary>
        public ExportConfiguration Clone()
        {
            ExportConfiguration newconfig_ = (ExportConfiguration)this.MemberwiseClone();
            if (font != null)
                newconfig_.font = (Font)font.Clone();
            else
                newconfig_.font = null;
            newconfig_.formats = new System.Collections.Generic.List<string>(formats.Count);
            newconfig_.formats.AddRange(formats);
            return newconfig_;
        }

        /// <summary>
        /// Compares setting by setting and returns at the first difference. Several values count
        /// only when this object's switch is on: _f1472_ only with _f1471_, _f17b_/_f17c_ only with
        /// _f780_, and _f1471_ itself only when aspect is set. The description is not compared, and
        /// any exception, such as a null formats list, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (!(obj is ExportConfiguration)) return false;
                ExportConfiguration other = (ExportConfiguration)obj;
                if (aspect != other.aspect) return false;
                if (aspect && _f1471_ != other._f1471_) return false;
                if (_f780_ != other._f780_) return false;
                if (_f781_ != other._f781_) return false;
                if (_f782_ != other._f782_) return false;
                if (_f1469_ != other._f1469_) return false;
                if (_f146a_ != other._f146a_) return false;
                if (_f146b_ != other._f146b_) return false;
                if (_f146c_ != other._f146c_) return false;
                if (transparent != other.transparent) return false;
                if (_f146d_ != other._f146d_) return false;
                if (_f146e_ != other._f146e_) return false;
                // The double and the color are compared through _cd2_ helpers rather than ==.
                if (!_cd2_._f1b01_(_f11dd_, other._f11dd_)) return false;
                if (_f1471_ && _f1472_ != other._f1472_) return false;
                if (_f780_ && _f17b_ != other._f17b_) return false;
                if (_f780_ && _f17c_ != other._f17c_) return false;
                if (_f781_ && _f77c_ != other._f77c_) return false;
                if (_f781_ && _f77d_ != other._f77d_) return false;
                if (_f782_ && _f77e_ != other._f77e_) return false;
                if (_f782_ && _f77f_ != other._f77f_) return false;
                if (res != other.res) return false;
                if (_f784_ != other._f784_) return false;
                if (!_cd2_._f1b04_(color, other.color)) return false;
                // Fonts match when both are null, or when both have the same size, style and name;
                // no other font property is checked.
                if ((font == null && other.font != null) || (font != null && other.font == null)) return false;
                if (font != null && other.font != null)
                {
                    if (!_cd2_._f1b01_(font.Size, other.font.Size)) return false;
                    if (font.Style != other.font.Style) return false;
                    if (font.Name != other.font.Name) return false;
                }
                // The format lists need the same count, and every entry here must appear in the
                // other. Order is ignored, so {PNG,SVG} equals {SVG,PNG}.
                if (formats.Count != other.formats.Count) return false;

                if (export_con_d != other.export_con_d) return false;
                if (export_con_e != other.export_con_e) return false;
                if (export_con_p != other.export_con_p) return false;
                if (export_con_h != other.export_con_h) return false;
                if (export_con_m != other.export_con_m) return false;
                if (export_con_el != other.export_con_el) return false;
                if (_f1470_ != other._f1470_) return false;
                foreach (string f_ in formats) if (!other.formats.Contains(f_)) return false;
                return true;
            }
            catch { return false; }
        }
    }
    /// <summary>
    /// Line appearance preset: colors, thickness, style and two cap settings, with ToString
    /// returning the description.
    /// </summary>
    public class _c80_
    {
        public string description = "";
        public Color _f1473_ = Color.Black;
        public Color bg_color = Color.Transparent;
        public double thickness = _c81_._f1487_;
        public LineStyle style = LineStyle.STY_STDLINE;
        public _f1a25_ _f9c8_ = _f1a25_.CAP_NONE;
        public _f1a25_ _f9c9_ = _f1a25_.CAP_NONE;

        public _c80_(string descr)
        {
            description = descr;
        }

        public override string ToString()
        {
            return description;
        }
    }
}
