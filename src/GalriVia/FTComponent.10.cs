/*
 * Computes object-snap targets for one drawing entity: end points, a marker node, midpoints, and
 * the corners of an ellipse's bounding box. Each method first resolves the caller's rotation, axis
 * ratios and offset through the option flags. It then turns the cursor backwards into the entity's
 * unrotated frame and builds candidates as pref + local coordinate × ratio + offset. Methods that
 * take a snapPoints list append their candidates in world positions, with the entity rotation
 * _f1622_ applied again. They return true with snapPoint set when a candidate qualifies; otherwise
 * snapPoint is default and the result is false. For PolyLine entities, the current segment is
 * copied into x1..y2 and cleared again within the same call.
 */
using Log = GalriVia._cd5_;
using Entity = GalriVia.FTComponent._c8e_._c90_._s20_;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTComponent : _c8a_, IEnumerable
    {
        public partial class _c8e_
        {
            public partial class _c90_
            {
                public partial struct _s20_
                {
                    /// <summary>
                    /// Returns the end point of the entity nearest the cursor. For lines, polyline
                    /// segments and rectangle-like types, the nearest end or corner is returned
                    /// without a tolerance test. So the result is true whenever the type is handled
                    /// and, for polylines, the index is in range. Arcs and orbit circles snap only
                    /// when the nearer end lies within tolerance. Types that are not in the switch
                    /// reach the false exit.
                    /// </summary>
                    public bool SnapEndPoint(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double ratioX, double ratioY, bool check_outside, out PointD snapPoint, List<PointD> snapPoints, int index, double tolerance, _c91_ options)
                    {
                        double d = point.X;
                        double d2 = point.Y;
                        double d3 = pref.X;
                        double d4 = pref.Y;
                        // Each transform is neutralised when its option flag is off: rotation
                        // becomes 0, ratios become 1 and offsets become 0. This lets every later
                        // formula apply them unconditionally.
                        double radians = (options.apply_rotation ? rotation : 0.0);
                        double num = (options.apply_axis_ratio ? ratioX : 1.0);
                        double num2 = (options.apply_axis_ratio ? ratioY : 1.0);
                        double num3 = (options.apply_offset ? offsetX : 0.0);
                        double num4 = (options.apply_offset ? offsetY : 0.0);
                        switch (this.type)
                        {
                            case Entity.CmdType.Line:
                            case Entity.CmdType.PolyLine:
                                // The index selects the vertex pair (index-1, index), so valid
                                // values run from 1 to Length-1; with 4 vertices that is 1..3.
                                // Plain Line entities skip this check because they use x1..y2
                                // directly.
                                if (this.type == Entity.CmdType.PolyLine && (index < 1 || index >= this._f1623_.Length))
                                {
                                    Log.Error("index of range");
                                    snapPoint = default(PointD);
                                    return false;
                                }
                                // The rotation is skipped when radians×100 truncates to 0, which
                                // is whenever the magnitude is below 0.01. For example, 0.005
                                // gives 0.5, which truncates to 0 and is skipped, while 0.02 gives
                                // 2 and is applied. The cursor is turned by -radians about
                                // pref+offset so it can be compared with unrotated geometry.
                                if ((int)(radians * 100.0) != 0)
                                {
                                    // Selector 1 is used for the x result and 0 for the y result.
                                    // Both are computed from the old d and d2 before either is
                                    // overwritten; assigning d first would corrupt the y
                                    // computation.
                                    double num5 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num6 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num5;
                                    d2 = num6;
                                }
                                if (this.type == Entity.CmdType.PolyLine)
                                {
                                    // Copies the selected segment into the line fields, so the
                                    // Line formulas below serve both types unchanged.
                                    this.x1 = this._f1623_[index - 1];
                                    this.y1 = this._f1624_[index - 1];
                                    this.x2 = this._f1623_[index];
                                    this.y2 = this._f1624_[index];
                                }
                                // Converts local to world as pref + local × ratio + offset. With
                                // pref.X 10, x1 2, ratioX 3 and offsetX 1, the first end lies at x
                                // 17.
                                double num7 = d3 + this.x1 * num + num3;
                                double num8 = d4 + this.y1 * num2 + num4;
                                double num9 = d3 + this.x2 * num + num3;
                                double num10 = d4 + this.y2 * num2 + num4;
                                if (this.type == Entity.CmdType.PolyLine)
                                {
                                    // Resets the four fields to 0 once the world ends are
                                    // computed, so no polyline segment stays loaded in them after
                                    // the call.
                                    this.x2 = (this.y1 = (this.y2 = (this.x1 = 0.0)));
                                }
                                // Orders the ends by x, so the left end is always added to
                                // snapPoints first. On equal x the original order is kept, because
                                // the swap needs a strictly greater x.
                                if (num7 > num9)
                                {
                                    double num12 = num7;
                                    num7 = num9;
                                    num9 = num12;
                                    num12 = num8;
                                    num8 = num10;
                                    num10 = num12;
                                }
                                double d5;
                                double d6;
                                // Uses a strict less-than, so a cursor equidistant from both ends
                                // gets the second (right-hand) end.
                                if (Global.Dist(new PointD(d, d2), new PointD(num7, num8)) < Global.Dist(new PointD(d, d2), new PointD(num9, num10)))
                                {
                                    d5 = num7;
                                    d6 = num8;
                                }
                                else
                                {
                                    d5 = num9;
                                    d6 = num10;
                                }
                                // Both ends are offered as candidates, whichever of them was
                                // chosen.
                                snapPoints.Add(new PointD(num7, num8));
                                snapPoints.Add(new PointD(num9, num10));
                                snapPoint = new PointD(d5, d6);
                                return true;
                            case Entity.CmdType.Rectangle:
                            case Entity.CmdType.PolyRect:
                            case Entity.CmdType.Text:
                                // Rectangle, PolyRect and Text carry their own rotation _f1622_
                                // about pref + (_f34a_, _f359_) + offset. The cursor is turned
                                // back by that rotation first and then by the caller's rotation.
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num13 = FTComponent.Rotation(1, -this._f1622_, d - d3 - this._f34a_ - num3, d2 - d4 - this._f359_ - num4) + d3 + this._f34a_ + num3;
                                    double num14 = FTComponent.Rotation(0, -this._f1622_, d - d3 - this._f34a_ - num3, d2 - d4 - this._f359_ - num4) + d4 + this._f359_ + num4;
                                    d = num13;
                                    d2 = num14;
                                }
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num15 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num16 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num15;
                                    d2 = num16;
                                }
                                // Builds the axis-aligned box. (num17,num18) is the scaled x1,y1
                                // corner and (num19,num20) is the opposite corner, found by adding
                                // w and h scaled by the ratios. (num21,num22) is the scaled pivot
                                // used later to rotate corners into world space.
                                double num17 = d3 + this.x1 * num + num3;
                                double num18 = d4 + this.y1 * num2 + num4;
                                double num19 = num17 + this.w * num;
                                double num20 = num18 + this.h * num2;
                                double num21 = d3 + this._f34a_ * num + num3;
                                double num22 = d4 + this._f359_ * num2 + num4;
                                double d7 = num17;
                                double d8 = num18;
                                // num23 records the nearest corner: 1 is x1,y1; 2 is the opposite
                                // corner; 3 is x1 with the far y; 4 is the far x with y1. A later
                                // corner replaces the current pick only when it is strictly
                                // closer, so ties keep the earlier corner.
                                int num23 = 1;
                                if (Global.Dist(new PointD(d, d2), new PointD(num19, num20)) < Global.Dist(new PointD(d, d2), new PointD(d7, d8)))
                                {
                                    d7 = num19;
                                    d8 = num20;
                                    num23 = 2;
                                }
                                if (Global.Dist(new PointD(d, d2), new PointD(num17, num20)) < Global.Dist(new PointD(d, d2), new PointD(d7, d8)))
                                {
                                    d7 = num17;
                                    d8 = num20;
                                    num23 = 3;
                                }
                                if (Global.Dist(new PointD(d, d2), new PointD(num19, num18)) < Global.Dist(new PointD(d, d2), new PointD(d7, d8)))
                                {
                                    d7 = num19;
                                    d8 = num18;
                                    num23 = 4;
                                }
                                // Copies the two mixed corners from the unrotated values before
                                // the rotation block overwrites num17..num20 in place.
                                double num24 = num17;
                                double num25 = num20;
                                double num26 = num19;
                                double num27 = num18;
                                // Rotates each corner by the entity rotation about the scaled
                                // pivot. The nearest corner was chosen in unrotated space, which
                                // matches the un-rotated cursor.
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num28 = FTComponent.Rotation(1, this._f1622_, num17 - num21, num18 - num22);
                                    double num29 = FTComponent.Rotation(0, this._f1622_, num17 - num21, num18 - num22);
                                    num17 = num28 + num21;
                                    num18 = num29 + num22;
                                    num28 = FTComponent.Rotation(1, this._f1622_, num19 - num21, num20 - num22);
                                    num29 = FTComponent.Rotation(0, this._f1622_, num19 - num21, num20 - num22);
                                    num19 = num28 + num21;
                                    num20 = num29 + num22;
                                    num28 = FTComponent.Rotation(1, this._f1622_, num24 - num21, num25 - num22);
                                    num29 = FTComponent.Rotation(0, this._f1622_, num24 - num21, num25 - num22);
                                    num24 = num28 + num21;
                                    num25 = num29 + num22;
                                    num28 = FTComponent.Rotation(1, this._f1622_, num26 - num21, num27 - num22);
                                    num29 = FTComponent.Rotation(0, this._f1622_, num26 - num21, num27 - num22);
                                    num26 = num28 + num21;
                                    num27 = num29 + num22;
                                }
                                // All four corners are offered, in the order x1,y1 / opposite / x1
                                // with far y / far x with y1.
                                snapPoints.Add(new PointD(num17, num18));
                                snapPoints.Add(new PointD(num19, num20));
                                snapPoints.Add(new PointD(num24, num25));
                                snapPoints.Add(new PointD(num26, num27));
                                // Maps the corner chosen in unrotated space to its rotated
                                // position, so the returned point equals its entry in snapPoints.
                                if (num23 == 1)
                                {
                                    d7 = num17;
                                    d8 = num18;
                                }
                                else if (num23 == 2)
                                {
                                    d7 = num19;
                                    d8 = num20;
                                }
                                else if (num23 == 3)
                                {
                                    d7 = num24;
                                    d8 = num25;
                                }
                                else if (num23 == 4)
                                {
                                    d7 = num26;
                                    d8 = num27;
                                }
                                snapPoint = new PointD(d7, d8);
                                return true;
                            // Only the caller's rotation is undone for arcs. GetValPointOnCircle
                            // gives centre-relative points for _f12b0_ and for end, using the
                            // ratios; the scaled centre is then added to both.
                            case Entity.CmdType.Arc:
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num30 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num31 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num30;
                                    d2 = num31;
                                }
                                double num32 = d3 + this.x1 * num + num3;
                                double num33 = d4 + this.y1 * num2 + num4;
                                PointD valPointOnCircle = this.GetValPointOnCircle(this._f12b0_, num, num2);
                                valPointOnCircle.X += num32;
                                valPointOnCircle.Y += num33;
                                PointD valPointOnCircle2 = this.GetValPointOnCircle(this.end, num, num2);
                                valPointOnCircle2.X += num32;
                                valPointOnCircle2.Y += num33;
                                snapPoints.Add(valPointOnCircle);
                                snapPoints.Add(valPointOnCircle2);
                                // The end point replaces the _f12b0_ point only when strictly
                                // nearer, so a tie keeps the _f12b0_ point. The chosen end must
                                // then lie within tolerance; otherwise the break leads to the
                                // false exit, though both ends are already in snapPoints.
                                if (Global.Dist(new PointD(d, d2), valPointOnCircle2) < Global.Dist(new PointD(d, d2), valPointOnCircle)) valPointOnCircle = valPointOnCircle2;
                                if (Global.Dist(new PointD(d, d2), valPointOnCircle) < tolerance)
                                {
                                    double x2 = valPointOnCircle.X;
                                    double y2 = valPointOnCircle.Y;
                                    snapPoint = new PointD(x2, y2);
                                    return true;
                                }
                                break;
                            // OrbitCircle first undoes its own rotation _f1622_ about pref + (x1,
                            // y1) + offset, then the caller's rotation, before it compares the
                            // cursor with the ellipse ends.
                            case Entity.CmdType.OrbitCircle:
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num36 = FTComponent.Rotation(1, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d3 + this.x1 + num3;
                                    double num37 = FTComponent.Rotation(0, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d4 + this.y1 + num4;
                                    d = num36;
                                    d2 = num37;
                                }
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num38 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num39 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num38;
                                    d2 = num39;
                                }
                                double num40 = d3 + this.x1 * num + num3;
                                double num41 = d4 + this.y1 * num2 + num4;
                                // GetValPointOnEllipse returns centre-relative points. They stay
                                // unrotated for the distance tests below and are rotated only for
                                // the candidate list and the returned point.
                                PointD valPointOnCircle3 = this.GetValPointOnEllipse(this._f12b0_, num, num2, false);
                                PointD valPointOnCircle4 = this.GetValPointOnEllipse(this.end, num, num2, false);
                                double num42 = valPointOnCircle3.X;
                                double num43 = valPointOnCircle3.Y;
                                double num44 = valPointOnCircle4.X;
                                double num45 = valPointOnCircle4.Y;
                                // Rotates copies of both end offsets by _f1622_. valPointOnCircle3
                                // and valPointOnCircle4 keep the unrotated values.
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num46 = FTComponent.Rotation(1, this._f1622_, num42, num43);
                                    double num47 = FTComponent.Rotation(0, this._f1622_, num42, num43);
                                    num42 = num46;
                                    num43 = num47;
                                    num46 = FTComponent.Rotation(1, this._f1622_, num44, num45);
                                    num47 = FTComponent.Rotation(0, this._f1622_, num44, num45);
                                    num44 = num46;
                                    num45 = num47;
                                }
                                snapPoints.Add(new PointD(num42 + num40, num43 + num41));
                                snapPoints.Add(new PointD(num44 + num40, num45 + num41));
                                // The nearest end is picked from unrotated positions against the
                                // un-rotated cursor, and a tie keeps the _f12b0_ end. num42 and
                                // num43 follow the choice, so the returned point is that end's
                                // rotated version.
                                if (Global.Dist(new PointD(d, d2), new PointD(valPointOnCircle4.X + num40, valPointOnCircle4.Y + num41)) < Global.Dist(new PointD(d, d2), new PointD(valPointOnCircle3.X + num40, valPointOnCircle3.Y + num41)))
                                {
                                    valPointOnCircle3 = valPointOnCircle4;
                                    num42 = num44;
                                    num43 = num45;
                                }
                                if (Global.Dist(new PointD(d, d2), new PointD(valPointOnCircle3.X + num40, valPointOnCircle3.Y + num41)) < tolerance)
                                {
                                    snapPoint = new PointD(num42 + num40, num43 + num41);
                                    return true;
                                }
                                break;
                        }
                        // Reached by types the switch does not handle, and by arc or orbit ends
                        // that lie outside tolerance.
                        snapPoint = default(PointD);
                        return false;
                    }
                    /// <summary>
                    /// Snaps to the single position of a Marker entity when the cursor, with the
                    /// caller's rotation undone, lies within tolerance of it. Every other type
                    /// yields false, and no candidate list is filled.
                    /// </summary>
                    public bool SnapNode(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double ratioX, double ratioY, out PointD snapPoint, double tolerance, _c91_ options)
                    {
                        double d = point.X;
                        double d2 = point.Y;
                        double d3 = pref.X;
                        double d4 = pref.Y;
                        double radians = (options.apply_rotation ? rotation : 0.0);
                        double num = (options.apply_axis_ratio ? ratioX : 1.0);
                        double num2 = (options.apply_axis_ratio ? ratioY : 1.0);
                        double num3 = (options.apply_offset ? offsetX : 0.0);
                        double num4 = (options.apply_offset ? offsetY : 0.0);
                        _f1619_ cmdType = this.type;
                        if (cmdType == Entity.CmdType.Marker)
                        {
                            // The cursor is turned back by the caller's rotation about
                            // pref+offset. A marker carries no own rotation in this path.
                            if ((int)(radians * 100.0) != 0)
                            {
                                double num5 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                double num6 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                d = num5;
                                d2 = num6;
                            }
                            // The marker position is pref + (x1, y1) × ratios + offset. For
                            // example, pref (0,0), x1 4, y1 2, ratios 1 and no offset give (4,2).
                            // A cursor at (4.5,2) with tolerance 1 snaps there, since its distance
                            // is 0.5.
                            double num7 = d3 + this.x1 * num + num3;
                            double num8 = d4 + this.y1 * num2 + num4;
                            if (Global.Dist(new PointD(d, d2), new PointD(num7, num8)) < tolerance)
                            {
                                snapPoint = new PointD(num7, num8);
                                return true;
                            }
                        }
                        snapPoint = default(PointD);
                        return false;
                    }
                    /// <summary>
                    /// Finds midpoints: the segment midpoint for lines and polyline segments, the
                    /// centre and four edge midpoints for rectangle-like types, and the centre plus
                    /// four axis extremes for the circle family. Every tested candidate is appended
                    /// to snapPoints. A snap succeeds only within tolerance, and when several
                    /// candidates qualify, the last one tested wins.
                    /// </summary>
                    public bool SnapMidPoint(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double ratioX, double ratioY, bool check_outside, out PointD snapPoint, List<PointD> snapPoints, int index, double tolerance, _c91_ options)
                    {
                        double d = point.X;
                        double d2 = point.Y;
                        double d3 = pref.X;
                        double d4 = pref.Y;
                        double radians = (options.apply_rotation ? rotation : 0.0);
                        double num = (options.apply_axis_ratio ? ratioX : 1.0);
                        double num2 = (options.apply_axis_ratio ? ratioY : 1.0);
                        double num3 = (options.apply_offset ? offsetX : 0.0);
                        double num4 = (options.apply_offset ? offsetY : 0.0);
                        switch (this.type)
                        {
                            case Entity.CmdType.Line:
                            case Entity.CmdType.PolyLine:
                                // Undoes the caller's rotation about pref+offset, with the same
                                // 0.01-radian threshold used throughout.
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num5 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num6 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num5;
                                    d2 = num6;
                                }
                                // Borrows the segment as in SnapEndPoint: vertices index-1 and
                                // index are copied into x1..y2, then cleared once the world ends
                                // are computed.
                                if (this.type == Entity.CmdType.PolyLine)
                                {
                                    this.x1 = this._f1623_[index - 1];
                                    this.y1 = this._f1624_[index - 1];
                                    this.x2 = this._f1623_[index];
                                    this.y2 = this._f1624_[index];
                                }
                                double num7 = d3 + this.x1 * num + num3;
                                double num8 = d4 + this.y1 * num2 + num4;
                                double num9 = d3 + this.x2 * num + num3;
                                double num10 = d4 + this.y2 * num2 + num4;
                                if (this.type == Entity.CmdType.PolyLine)
                                {
                                    this.x2 = (this.y1 = (this.y2 = (this.x1 = 0.0)));
                                }
                                // Takes the midpoint of the world ends; ends at x 17 and 23 give x
                                // 20. It is listed before the tolerance test, so it is offered
                                // even when the cursor is far away.
                                double num12 = (num7 + num9) / 2.0;
                                double num13 = (num8 + num10) / 2.0;
                                snapPoints.Add(new PointD(num12, num13));
                                if (Global.Dist(new PointD(d, d2), new PointD(num12, num13)) < tolerance)
                                {
                                    snapPoint = new PointD(num12, num13);
                                    return true;
                                }
                                break;
                            case Entity.CmdType.Rectangle:
                            case Entity.CmdType.PolyRect:
                            case Entity.CmdType.Text:
                                // Turns the cursor back by the entity rotation about its pivot,
                                // then by the caller's rotation, so it can be compared with
                                // unrotated edge midpoints.
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num14 = FTComponent.Rotation(1, -this._f1622_, d - d3 - this._f34a_ - num3, d2 - d4 - this._f359_ - num4) + d3 + this._f34a_ + num3;
                                    double num15 = FTComponent.Rotation(0, -this._f1622_, d - d3 - this._f34a_ - num3, d2 - d4 - this._f359_ - num4) + d4 + this._f359_ + num4;
                                    d = num14;
                                    d2 = num15;
                                }
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num16 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num17 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num16;
                                    d2 = num17;
                                }
                                double num18 = d3 + this.x1 * num + num3;
                                double num19 = d4 + this.y1 * num2 + num4;
                                double num20 = num18 + this.w * num;
                                double num21 = num19 + this.h * num2;
                                double num22 = d3 + this._f34a_ * num + num3;
                                double num23 = d4 + this._f359_ * num2 + num4;
                                // pnt and flag collect the latest midpoint within tolerance; each
                                // later match overwrites an earlier one.
                                PointD pnt = default(PointD);
                                bool flag = false;
                                // The first candidate is the box centre. The list receives its
                                // rotated position, while the tolerance test uses the unrotated
                                // pointD against the un-rotated cursor.
                                PointD pointD = new PointD((num18 + num20) / 2.0, (num19 + num21) / 2.0);
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num24 = FTComponent.Rotation(1, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    double num25 = FTComponent.Rotation(0, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    snapPoints.Add(new PointD(num24 + num22, num25 + num23));
                                }
                                else snapPoints.Add(pointD);
                                if (Global.Dist(new PointD(d, d2), pointD) < tolerance)
                                {
                                    pnt = pointD;
                                    flag = true;
                                }
                                // Midpoint of the y1 edge. For a box from (0,0) to (4,2), the five
                                // candidates are the centre (2,1), then (2,0), (2,2), (0,1) and
                                // (4,1).
                                pointD = new PointD((num18 + num20) / 2.0, num19);
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num26 = FTComponent.Rotation(1, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    double num27 = FTComponent.Rotation(0, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    snapPoints.Add(new PointD(num26 + num22, num27 + num23));
                                }
                                else snapPoints.Add(pointD);
                                if (Global.Dist(new PointD(d, d2), pointD) < tolerance)
                                {
                                    pnt = pointD;
                                    flag = true;
                                }
                                // Midpoint of the far-y edge, tested after the y1 edge so it wins
                                // if both are within tolerance.
                                pointD = new PointD((num18 + num20) / 2.0, num21);
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num28 = FTComponent.Rotation(1, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    double num29 = FTComponent.Rotation(0, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    snapPoints.Add(new PointD(num28 + num22, num29 + num23));
                                }
                                else snapPoints.Add(pointD);
                                if (Global.Dist(new PointD(d, d2), pointD) < tolerance)
                                {
                                    pnt = pointD;
                                    flag = true;
                                }
                                // Midpoint of the x1 edge.
                                pointD = new PointD(num18, (num19 + num21) / 2.0);
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num30 = FTComponent.Rotation(1, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    double num31 = FTComponent.Rotation(0, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    snapPoints.Add(new PointD(num30 + num22, num31 + num23));
                                }
                                else snapPoints.Add(pointD);
                                if (Global.Dist(new PointD(d, d2), pointD) < tolerance)
                                {
                                    pnt = pointD;
                                    flag = true;
                                }
                                // Midpoint of the far-x edge, the last candidate and so the winner
                                // among several matches.
                                pointD = new PointD(num20, (num19 + num21) / 2.0);
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num32 = FTComponent.Rotation(1, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    double num33 = FTComponent.Rotation(0, this._f1622_, pointD.X - num22, pointD.Y - num23);
                                    snapPoints.Add(new PointD(num32 + num22, num33 + num23));
                                }
                                else snapPoints.Add(pointD);
                                if (Global.Dist(new PointD(d, d2), pointD) < tolerance)
                                {
                                    pnt = pointD;
                                    flag = true;
                                }
                                // The winning midpoint is still unrotated. It is turned by _f1622_
                                // about the scaled pivot, so the returned point matches its entry
                                // in snapPoints.
                                if (flag)
                                {
                                    double num34 = pnt.X - num22;
                                    double num35 = pnt.Y - num23;
                                    if ((int)(this._f1622_ * 100.0) != 0)
                                    {
                                        double num36 = FTComponent.Rotation(1, this._f1622_, num34, num35);
                                        double num37 = FTComponent.Rotation(0, this._f1622_, num34, num35);
                                        num34 = num36;
                                        num35 = num37;
                                    }
                                    pnt = new PointD(num34 + num22, num35 + num23);
                                    snapPoint = pnt;
                                    return true;
                                }
                                break;
                            case Entity.CmdType.Circle:
                            case Entity.CmdType.Arc:
                            case Entity.CmdType.Ellipse:
                            case Entity.CmdType.OrbitCircle:
                                // For the circle family, the caller's rotation is undone first,
                                // then the entity rotation about pref + (x1, y1) + offset. This is
                                // the reverse of the order used for rectangles.
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num38 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num39 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num38;
                                    d2 = num39;
                                }
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num40 = FTComponent.Rotation(1, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d3 + this.x1 + num3;
                                    double num41 = FTComponent.Rotation(0, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d4 + this.y1 + num4;
                                    d = num40;
                                    d2 = num41;
                                }
                                // Computes the centre and semi-axes at world scale: r1 is scaled
                                // by ratioX and _f1621_ by ratioY.
                                double num42 = d3 + this.x1 * num + num3;
                                double num43 = d4 + this.y1 * num2 + num4;
                                double num44 = this.r1 * num;
                                double num45 = this._f1621_ * num2;
                                PointD v = new PointD(d, d2);
                                // num46 and num47 hold the chosen offset from the centre; an
                                // offset of (0,0) means the centre itself.
                                double num46 = 0.0;
                                double num47 = 0.0;
                                bool flag2 = false;
                                // The centre is always a candidate and is tested against the
                                // un-rotated cursor v.
                                snapPoints.Add(new PointD(num42, num43));
                                if (Global.Dist(v, new PointD(num42, num43)) < tolerance)
                                {
                                    num46 = 0.0;
                                    num47 = 0.0;
                                    flag2 = true;
                                }
                                // First axis extreme, (-rx, 0), rotated about the centre by
                                // _f1622_. With rx 5, ry 3 and no rotation, the extremes tested
                                // are (cx-5,cy), (cx+5,cy), (cx,cy-3) and (cx,cy+3).
                                double num48 = -num44;
                                double num49 = 0.0;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num50 = FTComponent.Rotation(1, this._f1622_, num48, num49);
                                    double num51 = FTComponent.Rotation(0, this._f1622_, num48, num49);
                                    num48 = num50;
                                    num49 = num51;
                                }
                                PointD pOnCir2 = new PointD(num48 + num42, num49 + num43);
                                bool flag3 = default(bool);
                                int num52;
                                // An extreme is kept only when IsOnOutline accepts it and reports
                                // back the same point; a point it rejects or moves is neither
                                // listed nor snapped. The call writes snapPoint, which is
                                // reassigned before every return. The distance test here uses the
                                // raw cursor point against the rotated extreme.
                                if (this.IsOnOutline(pOnCir2, pref, rotation, offsetX, offsetY, ratioX, ratioY, check_outside, out snapPoint, out flag3, out num52, tolerance, options) && Global.PointsEqual(snapPoint, pOnCir2))
                                {
                                    snapPoints.Add(pOnCir2);
                                    if (Global.Dist(point, pOnCir2) < tolerance)
                                    {
                                        num46 = num48;
                                        num47 = num49;
                                        flag2 = true;
                                    }
                                }
                                // Second extreme, (rx, 0), checked the same way.
                                num48 = num44;
                                num49 = 0.0;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num53 = FTComponent.Rotation(1, this._f1622_, num48, num49);
                                    double num54 = FTComponent.Rotation(0, this._f1622_, num48, num49);
                                    num48 = num53;
                                    num49 = num54;
                                }
                                pOnCir2 = new PointD(num48 + num42, num49 + num43);
                                if (this.IsOnOutline(pOnCir2, pref, rotation, offsetX, offsetY, ratioX, ratioY, check_outside, out snapPoint, out flag3, out num52, tolerance, options) && Global.PointsEqual(snapPoint, pOnCir2))
                                {
                                    snapPoints.Add(pOnCir2);
                                    if (Global.Dist(point, pOnCir2) < tolerance)
                                    {
                                        num46 = num48;
                                        num47 = num49;
                                        flag2 = true;
                                    }
                                }
                                // Third extreme, (0, -ry).
                                num48 = 0.0;
                                num49 = -num45;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num55 = FTComponent.Rotation(1, this._f1622_, num48, num49);
                                    double num56 = FTComponent.Rotation(0, this._f1622_, num48, num49);
                                    num48 = num55;
                                    num49 = num56;
                                }
                                pOnCir2 = new PointD(num48 + num42, num49 + num43);
                                if (this.IsOnOutline(pOnCir2, pref, rotation, offsetX, offsetY, ratioX, ratioY, check_outside, out snapPoint, out flag3, out num52, tolerance, options) && Global.PointsEqual(snapPoint, pOnCir2))
                                {
                                    snapPoints.Add(pOnCir2);
                                    if (Global.Dist(point, pOnCir2) < tolerance)
                                    {
                                        num46 = num48;
                                        num47 = num49;
                                        flag2 = true;
                                    }
                                }
                                // Fourth extreme, (0, ry); as the last test, it wins over any
                                // earlier match.
                                num48 = 0.0;
                                num49 = num45;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num57 = FTComponent.Rotation(1, this._f1622_, num48, num49);
                                    double num58 = FTComponent.Rotation(0, this._f1622_, num48, num49);
                                    num48 = num57;
                                    num49 = num58;
                                }
                                pOnCir2 = new PointD(num48 + num42, num49 + num43);
                                if (this.IsOnOutline(pOnCir2, pref, rotation, offsetX, offsetY, ratioX, ratioY, check_outside, out snapPoint, out flag3, out num52, tolerance, options) && Global.PointsEqual(snapPoint, pOnCir2))
                                {
                                    snapPoints.Add(pOnCir2);
                                    if (Global.Dist(point, pOnCir2) < tolerance)
                                    {
                                        num46 = num48;
                                        num47 = num49;
                                        flag2 = true;
                                    }
                                }
                                // Returns the centre plus the chosen offset. Later matches
                                // overwrite earlier ones, so an extreme within tolerance beats the
                                // centre.
                                if (flag2)
                                {
                                    snapPoint = new PointD(num46 + num42, num47 + num43);
                                    return true;
                                }
                                break;
                        }
                        // Handled types that found no candidate in range, and unhandled types, end
                        // here with a default snapPoint.
                        snapPoint = default(PointD);
                        return false;
                    }
                    /// <summary>
                    /// Snaps to the four bounding-box corners (±rx, ±ry) of a circle, arc, ellipse
                    /// or orbit circle, rotated about the centre by the entity rotation. Other
                    /// types yield false. All four corners go into snapPoints, and the last one
                    /// within tolerance is returned.
                    /// </summary>
                    public bool SnapCorner(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double ratioX, double ratioY, out PointD snapPoint, List<PointD> snapPoints, int index, double tolerance, _c91_ options)
                    {
                        double d = point.X;
                        double d2 = point.Y;
                        double d3 = pref.X;
                        double d4 = pref.Y;
                        double radians = (options.apply_rotation ? rotation : 0.0);
                        double num = (options.apply_axis_ratio ? ratioX : 1.0);
                        double num2 = (options.apply_axis_ratio ? ratioY : 1.0);
                        double num3 = (options.apply_offset ? offsetX : 0.0);
                        double num4 = (options.apply_offset ? offsetY : 0.0);
                        switch (this.type)
                        {
                            case Entity.CmdType.Circle:
                            case Entity.CmdType.Arc:
                            case Entity.CmdType.Ellipse:
                            case Entity.CmdType.OrbitCircle:
                                // Prepares the cursor as in SnapMidPoint's circle case: the
                                // caller's rotation is undone first, then the entity rotation
                                // about pref + (x1, y1) + offset.
                                if ((int)(radians * 100.0) != 0)
                                {
                                    double num5 = FTComponent.Rotation(1, -radians, d - d3 - num3, d2 - d4 - num4) + d3 + num3;
                                    double num6 = FTComponent.Rotation(0, -radians, d - d3 - num3, d2 - d4 - num4) + d4 + num4;
                                    d = num5;
                                    d2 = num6;
                                }
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num7 = FTComponent.Rotation(1, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d3 + this.x1 + num3;
                                    double num8 = FTComponent.Rotation(0, -this._f1622_, d - d3 - this.x1 - num3, d2 - d4 - this.y1 - num4) + d4 + this.y1 + num4;
                                    d = num7;
                                    d2 = num8;
                                }
                                // For example, pref (0,0), x1 10, y1 10, r1 5, _f1621_ 3, ratios 1
                                // and no offset or rotation give corners (15,13), (15,7), (5,13)
                                // and (5,7), in that order.
                                double num9 = d3 + this.x1 * num + num3;
                                double num10 = d4 + this.y1 * num2 + num4;
                                double num11 = this.r1 * num;
                                double num12 = this._f1621_ * num2;
                                // num21 and num22 keep the rotated offset of the latest corner
                                // within tolerance; flag records that one was found.
                                double num21 = 0.0;
                                double num22 = 0.0;
                                bool flag = false;
                                double x = num11;
                                double y = num12;
                                // Rotates the corner offset about the centre by _f1622_ for the
                                // list entry and for the result.
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num13 = FTComponent.Rotation(1, this._f1622_, x, y);
                                    double num14 = FTComponent.Rotation(0, this._f1622_, x, y);
                                    x = num13;
                                    y = num14;
                                }
                                snapPoints.Add(new PointD(num9 + x, num10 + y));
                                // The tolerance test compares the un-rotated cursor with the
                                // unrotated corner, while the stored snap offset is the rotated one.
                                if (Global.Dist(new PointD(d, d2), new PointD(num9 + num11, num10 + num12)) < tolerance)
                                {
                                    num21 = x;
                                    num22 = y;
                                    flag = true;
                                }
                                // Second corner, (rx, -ry).
                                x = num11;
                                y = 0.0 - num12;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num15 = FTComponent.Rotation(1, this._f1622_, x, y);
                                    double num16 = FTComponent.Rotation(0, this._f1622_, x, y);
                                    x = num15;
                                    y = num16;
                                }
                                snapPoints.Add(new PointD(num9 + x, num10 + y));
                                if (Global.Dist(new PointD(d, d2), new PointD(num9 + num11, num10 - num12)) < tolerance)
                                {
                                    num21 = x;
                                    num22 = y;
                                    flag = true;
                                }
                                // Third corner, (-rx, ry).
                                x = 0.0 - num11;
                                y = num12;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num17 = FTComponent.Rotation(1, this._f1622_, x, y);
                                    double num18 = FTComponent.Rotation(0, this._f1622_, x, y);
                                    x = num17;
                                    y = num18;
                                }
                                snapPoints.Add(new PointD(num9 + x, num10 + y));
                                if (Global.Dist(new PointD(d, d2), new PointD(num9 - num11, num10 + num12)) < tolerance)
                                {
                                    num21 = x;
                                    num22 = y;
                                    flag = true;
                                }
                                // Fourth corner, (-rx, -ry); as the last test, it wins when
                                // several corners lie within tolerance.
                                x = 0.0 - num11;
                                y = 0.0 - num12;
                                if ((int)(this._f1622_ * 100.0) != 0)
                                {
                                    double num19 = FTComponent.Rotation(1, this._f1622_, x, y);
                                    double num20 = FTComponent.Rotation(0, this._f1622_, x, y);
                                    x = num19;
                                    y = num20;
                                }
                                snapPoints.Add(new PointD(num9 + x, num10 + y));
                                if (Global.Dist(new PointD(d, d2), new PointD(num9 - num11, num10 - num12)) < tolerance)
                                {
                                    num21 = x;
                                    num22 = y;
                                    flag = true;
                                }
                                // Returns the centre plus the rotated offset, so the snapped point
                                // equals the matching snapPoints entry.
                                if (flag)
                                {
                                    snapPoint = new PointD(num21 + num9, num22 + num10);
                                    return true;
                                }
                                break;
                        }
                        // Non-ellipse types, and corners outside tolerance, end here with default
                        // and false.
                        snapPoint = default(PointD);
                        return false;
                    }
                }
            }
        }
    }
}
