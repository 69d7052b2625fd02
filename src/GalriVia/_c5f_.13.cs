/*
 * Types nested in the partial class _c5f_: selector enums, a comparer that orders _c86_ objects by
 * coordinate extent, a table of drawing-warning checks, and small record structs. _c7b_.Compare
 * reads each object's points through _f1542_ and measures along Y or X depending on _f1ca_. _c7d_
 * builds ten _c7c_ entries. Each pairs an enabled flag and a text with state values for
 * FTComponent._c8e_, _ca3_._ca5_ and _c86_._c88_, and all are collected in _f13d3_.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
namespace GalriVia {
public partial class _c5f_
{
    /// <summary>
    /// Individual aliases _e45_ (value 1), so the two compare equal and a switch can't have
    /// separate cases for them.
    /// </summary>
    public enum _f1196_ : int
    {
        None = 0,
        _e45_ = 1,
        All = 2,
        Individual = _e45_
    }
    /// <summary>
    /// _e45_ aliases Circuit (0) and _e51_ aliases _e53_ (1).
    /// </summary>
    public enum _f1245_ : int
    {
        Circuit,
        _e53_,
        _e45_ = Circuit,
        _e51_ = _e53_
    }
    public partial class _c7b_ : IComparer<_c86_>
    {
        /// <summary>
        /// Finds the minimum and maximum coordinate of each object's points and subtracts line's
        /// values from other's. Whichever difference is smaller in magnitude, min or max, is
        /// returned rounded. For example, line spanning Y 10–30 and other spanning 12–50 give d1=2,
        /// d2=20, so the result is 2. A positive result means the first argument lies further
        /// along.
        /// </summary>
        public int Compare(_c86_ other, _c86_ line)
        {
            // When _f1ca_ is set, Y coordinates are measured; otherwise X.
            if (_f1ca_)
            {
                // Min and max both start from point 0, which is why the loops begin at index 1.
                PointD p1 = line._f1542_(0);
                double vMin1 = p1.Y;
                PointD p2 = line._f1542_(0);
                double vMax1 = p2.Y;
                for (int i = 1; i < line._f1539_.point.Count; i++)
                {
                    PointD p0 = line._f1542_(i);
                    if (p0.Y < vMin1) vMin1 = p0.Y;
                    if (p0.Y > vMax1) vMax1 = p0.Y;
                }
                // calc ydist of other line
                PointD p3 = other._f1542_(0);
                double vMin2 = p3.Y;
                PointD p4 = other._f1542_(0);
                double vMax2 = p4.Y;
                for (int i = 1; i < other._f1539_.point.Count; i++)
                {
                    PointD p0 = other._f1542_(i);
                    if (p0.Y < vMin2) vMin2 = p0.Y;
                    if (p0.Y > vMax2) vMax2 = p0.Y;
                }
                double d1 = vMin2 - vMin1;
                double d2 = vMax2 - vMax1;
                // On equal magnitudes d2 is chosen. Math.Round rounds halves to even, and any
                // difference below 0.5 becomes 0, so such objects count as equal in a sort.
                double d = Math.Abs(d1) < Math.Abs(d2) ? d1 : d2; // smaller distance
                return (int) Math.Round(d);
            }
            else
            {
                // calc xdist of this line
                PointD p1 = line._f1542_(0);
                double vMin1 = p1.X;
                PointD p2 = line._f1542_(0);
                double vMax1 = p2.X;
                for (int i = 1; i < line._f1539_.point.Count; i++)
                {
                    PointD p0 = line._f1542_(i);
                    if (p0.X < vMin1) vMin1 = p0.X;
                    if (p0.X > vMax1) vMax1 = p0.X;
                }
                // calc xdist of other line
                PointD p3 = other._f1542_(0);
                double vMin2 = p3.X;
                PointD p4 = other._f1542_(0);
                double vMax2 = p4.X;
                for (int i = 1; i < other._f1539_.point.Count; i++)
                {
                    PointD p0 = other._f1542_(i);
                    if (p0.X < vMin2) vMin2 = p0.X;
                    if (p0.X > vMax2) vMax2 = p0.X;
                }
                double d1 = vMin2 - vMin1;
                double d2 = vMax2 - vMax1;
                double d = Math.Abs(d1) < Math.Abs(d2) ? d1 : d2; // smaller distance
                return (int) Math.Round(d);
            }
        } // method
    }
    /// <summary>
    /// One warning check. _f13c3_ is its enabled flag and _f13c5_ its text, which ToString passes
    /// through _c81_._f14bb_. The three state fields hold the values matching each object kind.
    /// Neither constructor sets _f13c4_, so it stays 0.
    /// </summary>
    public class _c7c_
    {
        public bool _f13c3_;
        public int _f13c4_;
        public string _f13c5_;
        public FTComponent._c8e_._f152a_ _f13c6_;
        public _ca3_._ca5_._f152a_ _f13c7_;
        public _c86_._c88_._f152a_ _f13c8_;
        public override string ToString()
        {
            return _c81_._f14bb_(_f13c5_);
        }
        public _c7c_(bool check, string text, FTComponent._c8e_._f152a_ comp_state, _ca3_._ca5_._f152a_ con_state, _c86_._c88_._f152a_ line_state)
        {
            this._f13c3_ = check;
            this._f13c5_ = text;
            this._f13c6_ = comp_state;
            this._f13c7_ = con_state;
            this._f13c8_ = line_state;
        }
        /// <summary>
        /// The shorter constructor leaves _f13c7_ and _f13c8_ at their enum default, value 0.
        /// </summary>
        public _c7c_(bool check, string text, FTComponent._c8e_._f152a_ comp_state)
        {
            this._f13c3_ = check;
            this._f13c5_ = text;
            this._f13c6_ = comp_state;
        }
    }
    /// <summary>
    /// All ten checks are enabled at construction except _f13d0_. The list holds the same instances
    /// as the fields, in the order added, so changing a field's _f13c3_ is visible through _f13d3_.
    /// </summary>
    public class _c7d_
    {
        public _c7c_ _f13c9_ = new _c7c_(true, "~MessageDrawingWarningDuplicatedIdentificationLabels", FTComponent._c8e_._f152a_.DoubleIds, _ca3_._ca5_._f152a_.DoubleIds, _c86_._c88_._f152a_.None);
        public _c7c_ _f13ca_ = new _c7c_(true, "~MessageDrawingWarningDuplicatedCrossReferenceLabels", FTComponent._c8e_._f152a_.DoubleReferenceLabels);
        public _c7c_ _f13cb_ = new _c7c_(true, "~MessageDrawingWarningUnresolvedObjectLinks", FTComponent._c8e_._f152a_.LostLink);
        public _c7c_ _f13cc_ = new _c7c_(true, "~MessageDrawingWarningSuperimposedObjects", FTComponent._c8e_._f152a_.Intersect, _ca3_._ca5_._f152a_.None, _c86_._c88_._f152a_.CompIntersect);
        public _c7c_ _f13cd_ = new _c7c_(true, "~MessageDrawingWarningSuperimposedLines", FTComponent._c8e_._f152a_.None, _ca3_._ca5_._f152a_.None, _c86_._c88_._f152a_._f1b0d_);
        public _c7c_ _f13ce_ = new _c7c_(true, "~MessageDrawingWarningLinesThroughConnectors", FTComponent._c8e_._f152a_.None, _ca3_._ca5_._f152a_.Intersect, _c86_._c88_._f152a_.ConIntersect);
        public _c7c_ _f13cf_ = new _c7c_(true, "~MessageDrawingWarningOpenPneumaticConnectors", FTComponent._c8e_._f152a_.None, _ca3_._ca5_._f152a_.OpenPneumatic, _c86_._c88_._f152a_.None);
        public _c7c_ _f13d0_ = new _c7c_(false, "~MessageDrawingWarningOpenElectricConnectors", FTComponent._c8e_._f152a_.None, _ca3_._ca5_._f152a_.OpenElectric, _c86_._c88_._f152a_.None);
        public _c7c_ _f13d1_ = new _c7c_(true, "~MessageDrawingWarningObjectsOutsideDrawingArea", FTComponent._c8e_._f152a_.Outside);
        public _c7c_ _f13d2_ = new _c7c_(true, "~MessageDrawingWarningCyclicObjectReferences", FTComponent._c8e_._f152a_.CyclicObjectReferences);
        public List<_c7c_> _f13d3_ = new List<_c7c_>();
        public _c7d_()
        {
            _f13d3_.Add(_f13c9_);
            _f13d3_.Add(_f13ca_);
            _f13d3_.Add(_f13cb_);
            _f13d3_.Add(_f13cc_);
            _f13d3_.Add(_f13cd_);
            _f13d3_.Add(_f13ce_);
            _f13d3_.Add(_f13cf_);
            _f13d3_.Add(_f13d0_);
            _f13d3_.Add(_f13d1_);
            _f13d3_.Add(_f13d2_);
        }
    }
    /// <summary>
    /// Pairs a _ca3_ with a double value.
    /// </summary>
    public class _c7e_
    {
        public _ca3_ con;
        public double _f1b1_;
        public _c7e_(_ca3_ c, double d)
        {
            con = c;
            _f1b1_ = d;
        }
    }
    /// <summary>
    /// Each value is a distinct power of two, so values combine with bitwise OR (EndPoint|MidPoint
    /// = 6) and are tested with AND.
    /// </summary>
    public enum _f119b_ : int
    {
        None,
        Grid =1,
        EndPoint = 2,
        MidPoint = 4,
        Center = 8,
        Intersection = 16,
        Connector = 32
    }
    public enum _f119c_
    {
        None,
        Start,
        Pause
    }

    /// <summary>
    /// Pairs a _c86_ with its string column values; _se_ does the same for _c8a_.
    /// </summary>
    public struct _s11_
    {
        public _c86_ _f11ee_;
        public string[] columns;
    }
    public struct _se_
    {
        public _c8a_ _f11e9_;
        public string[] columns;
    }
    public struct _s12_
    {
        public string text;
        public string _f570_;
        public bool _f11ea_;
    }
    private struct _s15_
    {
        public bool _f1268_;
        public _c5f_._c60_<FTComponent> _f336_;
        public _ce9_ _f1269_;
        public double _f1190_;
        public string _faa3_;
        public string _faa4_;
        public string _f126a_;
    }
}
}
