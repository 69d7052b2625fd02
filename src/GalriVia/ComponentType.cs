using System;
using System.Collections.Generic;
using System.Drawing;
using GalriVia;
using ComponentType = GalriVia._c8a_;
using ComponentKind = GalriVia._c8a_._f1577_;
using ConnectionType = GalriVia._c8a_._f1578_;
using Bounds = GalriVia._s18_;

namespace GalriVia
{
    /// <summary>
    /// This is the base class for all graphic components and element data.
    /// It contains essential data and methods.
    /// </summary>
    /// 
    public class _c8a_
    {
        public long ID; // ID generated uniquely for each graphic element.
        public ComponentType Parent;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string name;
        public string Description;
        /// <summary>
        /// This type identifies the type of this graphic element.
        /// </summary>
        public enum _f1577_
        {
            /// <summary>
            /// NA is 0, so a new element's Kind2 starts here until set.
            /// </summary>
            NA = 0, // default; to be assigned
            Other,
            Line, Connector, MultiPin,
            Box, Ellipse, Arc, Group,
            LineEnd, Text,
            Port, Node, Dimension, StartMarker, EndMarker, Hatch, Frame,
            Bitmap, Pin, Symbol,
            Table,
            // the names the reader and the drawing code use (a multi-pin symbol reads as _e67_)
            None = NA, Composite = Group, _e67_ = MultiPin,
            _e53_ = Table + 1, _e68_, _e69_, _e6a_, _e6b_, _e6c_, _e6d_, _e6e_, _e6f_, _e70_, _e71_, _e72_, _c117_,
        };
        /// <summary>
        /// Until assigned, this stays NA (0), so IsEndpoint is false.
        /// </summary>
        public ComponentKind Kind2;

        public enum _f1578_
        {
            /// <summary>
            /// NA is 0, so an unassigned connection type has no multi-pin type name.
            /// </summary>
            NA = 0, // default, to be assigned
            Pneumatic, Hydraulic, Electric, Digital, Mechanical,
            Optical, Radio, Kinematic, Thermal,
            // electric-label, prop-electric-label and mechanical-label (_cf4_) and the rest callers name
            _e65_, _e75_, _e77_, _e78_, Unspecified
        };
        public _f1577_ _f1579_ { get { return Kind2; } set { Kind2 = value; } }
        // the clone of this element, or the element this one was cloned from
        public _c8a_ _f1574_;
        public static string _f157c_(_f1577_ kind, _f1578_ con_type) { return GetMultiPinTypeName(kind, con_type); }
        public static _f1577_ _f157d_(string name) { return ParseMultiPinKind(name); }
        public static double _f157e_(int which, double angle, double x, double y) { return RotateCoord(which, angle, x, y); }
        public static PointD _f1580_(double angle, PointD p) { return RotatePoint(angle, p); }
        public static PointD[] _f1581_(Bounds rect, double angle) { return GetRotatedCorners(rect, angle); }
        public static Point[] _f1581_(Rectangle rect, double angle) { return GetRotatedCorners(rect, angle); }
        public static Point[] _f1581_(Rectangle rect, Rectangle center_rect, double angle) { return GetRotatedCorners(rect, center_rect, angle); }

        /// <summary>
        /// This is true only for the StartMarker and EndMarker kinds.
        /// </summary>
        public bool IsEndpoint
        {
            get
            {
                return (Kind2 == ComponentKind.StartMarker || Kind2 == ComponentKind.EndMarker);
            }
        }

        /// <summary>
        /// This returns null when the kind is not MultiPin, or when the connection type has no name
        /// listed here, such as NA or Optical.
        /// </summary>
        public static string GetMultiPinTypeName(ComponentKind kind, ConnectionType con_type)
        {
            if (kind == ComponentKind.MultiPin)
            {
                switch (con_type)
                {
                    case ConnectionType.Digital: return "Digital.MultiPin";
                    case ConnectionType.Electric: return "ET.Interface.MultiPin";
                    case ConnectionType.Pneumatic: return "Pneu.Interface.MultiPin";
                    case ConnectionType.Hydraulic: return "Hyd.Interface.MultiPin";
                    case ConnectionType.Kinematic: return "Mech.Interface.MultiPin";
                }
            }

            return null;
        }

        /// <summary>
        /// A null or unrecognized name gives Other, never NA.
        /// </summary>
        public static ComponentKind ParseMultiPinKind(string name)
        {
            if (name != null)
            {
                switch (name)
                {
                    case "Digital.MultiPin": return ComponentKind.MultiPin;
                    case "ET.Interface.MultiPin": return ComponentKind.MultiPin;
                    case "Pneu.Interface.MultiPin": return ComponentKind.MultiPin;
                    case "Hyd.Interface.MultiPin": return ComponentKind.MultiPin;
                    case "Mech.Interface.MultiPin": return ComponentKind.MultiPin;
                }
            }

            return ComponentKind.Other;
        }

        public class _c8b_
        {
            public long Id;
            public string text;
            public _c8b_(long id, string txt)
            { Id = id; text = txt; }
            public long _f157b_ { get { return Id; } set { Id = value; } }
            public override string ToString()
            {
                return text;
            }
        };

        public class _c8c_ : System.Collections.Hashtable
        {
            public override void Add(object key, object value)
            {
                // A key can hold many tags. The first Add for a key stores a new list, and later
                // Adds append to it instead of throwing on a duplicate key. Reading this[key]
                // returns that list, not a single tag.
                List<_c8b_> nodes = (List<_c8b_>)this[key];
                if (nodes == null)
                {
                    nodes = new List<_c8b_>();
                    base.Add(key, nodes);
                }
                // Any value that is not a ShapeTag throws InvalidCastException here.
                nodes.Add((_c8b_)value);
            }

            public override bool ContainsKey(object key)
            {
                _cd5_.Error("ContainsKey");
                return false;
            }
        };

        /// <summary>
        /// This method is used to calculate 
        /// new coordinates of a point rotated by angle degrees
        /// around the origin (0,0)
        /// </summary>
        /// <param name="x">original coordinates of point either x or y</param>
        /// <param name="y">original coordinates of point either x or y</param>
        /// <param name="which">new coordiate can be x(x'), or y(y')</param>
        /// <param name="angle">angle by which the rotation is performed</param>
        /// <returns> rotated coordinate of a point either x(x') or y(y')</returns>
        /// 
        public static double RotateCoord(int which, double angle, double x, double y)
        {
            // Multiplying by 1000 and truncating lets exact multiples of 90 take the exact
            // branches below, where sine and cosine would leave small rounding errors. Truncation
            // also snaps angles within a thousandth above a listed value, so 90.0004 becomes 90000
            // and returns the exact result. Angles such as 450 or -360 have no case and go through
            // the trigonometry.
            int when = (int)(angle * 1000);

            // A which of 1 returns the new x; any other value returns the new y.
            switch (when)
            {
                // if when is 0 or 360 degrees 
                // then x and y coordinates remains same
                case 0000:
                case 360000: if (which == 1) return x; else return y;

                // if angle is 90 or -270 degrees 
                // then x = y and y = -x
                case 090000:
                case -270000: if (which == 1) return y; else return -x;

                // if angle is 180 or -180 degrees 
                // then x = -x and y = -y
                case 180000:
                case -180000: if (which == 1) return -x; else return -y;

                // if angle is 270 or -90 degrees 
                // then x = -y and y = x
                case 270000:
                case -90000: if (which == 1) return -y; else return x;

                // any other angle is calculated
                // with sine and cosine below
                default: break;
            }

            // calculate the basic theta
            // and then get sin and cos
            double angle_in_rad = (angle * System.Math.PI) / 180;
            double sine = System.Math.Sin(angle_in_rad);
            double cosine = System.Math.Cos(angle_in_rad);

            // pass old x and y
            // sine and cosine
            // as its x and y and rotate accordingly
            if (which == 1)
                return ((x * cosine) + (y * sine));
            else
                return ((-x * sine) + (y * cosine));
        }

        /// <summary>
        /// This method is used to calculate 
        /// new coordinates of a point rotated by angle degrees
        /// around the origin (0,0)
        /// </summary>
        /// <param name="angle">angle by which the rotation is performed</param>
        /// <param name="p">original point</param>
        /// <returns> rotated point</returns>
        /// 
        public static PointD RotatePoint(double angle, PointD p)
        {
            return new PointD(RotateCoord(1, angle, p.X, p.Y), RotateCoord(0, angle, p.X, p.Y));
        }

        /// <summary>
        /// Returns PointD that contains
        /// all the corners of a rectangle
        /// rotated around the center of center_rect,
        /// starting with left top and then
        /// left bottom and then right bottom and then
        /// right top corner
        /// </summary>
        /// <param name="rect"> rectangle on which the rotation is performed</param>
        /// <param name="center_rect"> rectangle whose center is the rotation center</param>
        /// <param name="angle"> angle by which the rotation is performed</param>
        /// <returns>PointD that contains
        /// all the corners of the rotated rectangle</returns>
        /// 
        public static PointD[] GetRotatedCorners(Bounds rect,
            Bounds center_rect, double angle)
        {
            // Corners are shifted so the rotation centre is the origin, rotated, then shifted
            // back. For example, a rect of X=0 and Width=10 rotated about its own centre has left
            // = -5 and right = 5.
            double center_x = center_rect.X + center_rect.Width / 2.0;
            double center_y = center_rect.Y + center_rect.Height / 2.0;
            double left = rect.X - center_x;
            double right = left + rect.Width;
            double top = rect.Y - center_y;
            double bottom = top + rect.Height;

            // The order is left top, left bottom, right bottom, right top, and callers can rely on
            // it.
            return new PointD[4]
    {
	    // left top
	    new PointD( (double)RotateCoord(1, angle, left, top) + center_x,
		    (double)RotateCoord(0, angle, left, top) + center_y),
		
	    // left bottom
	    new PointD( (double)RotateCoord(1, angle, left, bottom) + center_x,
		    (double)RotateCoord(0, angle, left, bottom) + center_y),

	    // right bottom
	    new PointD( (double)RotateCoord(1, angle, right, bottom) + center_x,
		    (double)RotateCoord(0, angle, right, bottom) + center_y),

	    // right top
	    new PointD( (double)RotateCoord(1, angle, right, top) + center_x,
		    (double)RotateCoord(0, angle, right, top) + center_y)
    };
        }

        /// <summary>
        /// This rotates the rectangle around its own centre.
        /// </summary>
        public static PointD[] GetRotatedCorners(Bounds rect, double angle)
        {
            return GetRotatedCorners(rect, rect, angle);
        }

        /// <summary>
        /// Returns Point that contains
        /// all the corners of a rectangle
        /// rotated around the center of center_rect,
        /// starting with left top and then
        /// left bottom and then right bottom and then
        /// right top corner
        /// </summary>
        /// <param name="rect">Rectangle on which the rotation is performed</param>
        /// <param name="center_rect">Rectangle whose center is the rotation center</param>
        /// <param name="angle">Angle for which the the rotation is performed on any rectangle</param>
        /// <returns>Point that contains
        /// all the corners of the rotated rectangle</returns>
        /// 
        public static Point[] GetRotatedCorners(Rectangle rect,
            Rectangle center_rect, double angle)
        {
            double center_x = center_rect.X + center_rect.Width / 2;
            double center_y = center_rect.Y + center_rect.Height / 2;
            double left = rect.X - center_x;
            double right = left + rect.Width;
            double top = rect.Y - center_y;
            double bottom = top + rect.Height;

            return new Point[4]
    {
	    // left top
	    new Point( (int)(RotateCoord(1, angle, left, top) + center_x),
		    (int)(RotateCoord(0, angle, left, top) + center_y)),
		
	    // left bottom
	    new Point( (int)(RotateCoord(1, angle, left, bottom) + center_x),
		    (int)(RotateCoord(0, angle, left, bottom) + center_y)),

	    // right bottom
	    new Point( (int)(RotateCoord(1, angle, right, bottom) + center_x),
		    (int)(RotateCoord(0, angle, right, bottom) + center_y)),

	    // right top
	    new Point( (int)(RotateCoord(1, angle, right, top) + center_x),
		    (int)(RotateCoord(0, angle, right, top) + center_y))
    };
        }

        /// <summary>
        /// This rotates the rectangle around its own centre.
        /// </summary>
        public static Point[] GetRotatedCorners(Rectangle rect, double angle)
        {
            return GetRotatedCorners(rect, rect, angle);
        }

        public _c8a_()
        {
            ID = _c81_._f14c5_;
        }

        ~_c8a_() { }
    };

    // class ComponentType
}
// namespace GalriVia
