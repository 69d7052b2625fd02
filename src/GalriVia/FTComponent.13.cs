/*
 * Computes axis-aligned bounding boxes for drawing primitives after scaling and rotation, and
 * holds several small data classes nested in FTComponent: a record whose typed attributes are read
 * and written by name or alias, a port symbol record, a context-menu entry that renders its own
 * label, a symbol usage tally, and a set of document properties. GetBounds branches on the
 * primitive's kind, and every branch scales coordinates before it rotates them through
 * ComponentType.RotateCoord. In every call, a first argument of 1 gives the x result and 0 gives
 * the y result. The ModelInfo readers all go through FindAttribute, while its SetAttribute
 * overloads run their own scan that also checks the attribute's type. ModelInfo.Clone also copies
 * each attribute, whereas the other Clone methods make member-wise copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTComponent : ComponentType, System.Collections.IEnumerable
    {
        public partial class Drawing2
        {
            public partial class Layer
            {
                public partial struct LayerPrimitive
                {
                    /// <summary>
                    /// Returns the box that encloses this primitive after its coordinates are
                    /// multiplied by scaleX and scaleY and rotated by the caller's rotation.
                    /// Rectangle, box, text, circle, ellipse, arc and pie kinds also apply their
                    /// own Rotation field before the outer one. A rotation counts only when
                    /// (int)(rotation * 100.0) is nonzero, so any value with magnitude below 0.01,
                    /// such as 0.009, truncates to 0 and takes the unrotated path. Bounds is built
                    /// from left, top, width and height.
                    /// </summary>
                    public Bounds GetBounds(double rotation, double scaleX, double scaleY)
                    {
                        switch (type)
                        {
                            // A marker is a single point, so its box is a fixed 1 by 1 cell at the
                            // scaled and, when needed, rotated start point; the cell size does not
                            // follow the scale.
                            case ShapeKind.Marker:
                                {
                                    double px = StartX * scaleX;
                                    double py = StartY * scaleY;
                                    if ((int)(rotation * 100.0) != 0)
                                    {
                                        double rx = ComponentType.RotateCoord(1, rotation, px, py);
                                        double ry = ComponentType.RotateCoord(0, rotation, px, py);
                                        return new Bounds(rx, ry, 1.0, 1.0);
                                    }
                                    return new Bounds(px, py, 1.0, 1.0);
                                }
                            // Both endpoints are scaled, and Min and Abs keep width and height
                            // non-negative whatever order the endpoints are in; start (10, 0) and
                            // end (2, 6) give left 2, top 0, width 8, height 6.
                            case ShapeKind.Line:
                                {
                                    double sx = StartX * scaleX;
                                    double sy = StartY * scaleY;
                                    double ex = EndX * scaleX;
                                    double ey = EndY * scaleY;
                                    if ((int)(rotation * 100.0) != 0)
                                    {
                                        // Each endpoint is rotated on its own and the box spans
                                        // the extremes of the two results, since a segment's box
                                        // depends only on its two ends.
                                        double rsx = ComponentType.RotateCoord(1, rotation, sx, sy);
                                        double rsy = ComponentType.RotateCoord(0, rotation, sx, sy);
                                        double rex = ComponentType.RotateCoord(1, rotation, ex, ey);
                                        double rey = ComponentType.RotateCoord(0, rotation, ex, ey);
                                        double left = Math.Min(rsx, rex);
                                        double right = Math.Max(rsx, rex);
                                        double top = Math.Min(rsy, rey);
                                        double bottom = Math.Max(rsy, rey);
                                        return new Bounds(left, top, right - left, bottom - top);
                                    }
                                    return new Bounds(Math.Min(sx, ex), Math.Min(sy, ey), Math.Abs(ex - sx), Math.Abs(ey - sy));
                                }
                            case ShapeKind.Polygon:
                                {
                                    // The extremes are seeded from the first vertex, so XPoints
                                    // must hold at least one point or the indexing throws, and
                                    // YPoints must be at least as long as XPoints.
                                    double firstX = XPoints[0] * scaleX;
                                    double firstY = YPoints[0] * scaleY;
                                    if ((int)(rotation * 100.0) != 0)
                                    {
                                        firstX = ComponentType.RotateCoord(1, rotation, XPoints[0] * scaleX, YPoints[0] * scaleY);
                                        firstY = ComponentType.RotateCoord(0, rotation, XPoints[0] * scaleX, YPoints[0] * scaleY);
                                    }
                                    double minX = firstX;
                                    double maxX = firstX;
                                    double minY = firstY;
                                    double maxY = firstY;
                                    // Each further vertex is scaled and, when rotated, turned
                                    // about the origin before it can widen the box; the else-if is
                                    // sound because a value below minX cannot also exceed maxX.
                                    for (int i = 1; i < XPoints.Length; i++)
                                    {
                                        double px = XPoints[i] * scaleX;
                                        double py = YPoints[i] * scaleY;
                                        if ((int)(rotation * 100.0) != 0)
                                        {
                                            px = ComponentType.RotateCoord(1, rotation, XPoints[i] * scaleX, YPoints[i] * scaleY);
                                            py = ComponentType.RotateCoord(0, rotation, XPoints[i] * scaleX, YPoints[i] * scaleY);
                                        }
                                        if (px < minX) minX = px; else if (px > maxX) maxX = px;
                                        if (py < minY) minY = py; else if (py > maxY) maxY = py;
                                    }
                                    return new Bounds(minX, minY, maxX - minX, maxY - minY);
                                }
                            // Rectangles, boxes and text share one path in which StartX/StartY and
                            // EndX/EndY are opposite corners.
                            case ShapeKind.Rectangle:
                            case ShapeKind.Box:
                            case ShapeKind.Text:
                                {
                                    double left = StartX * scaleX;
                                    double top = StartY * scaleY;
                                    double right = EndX * scaleX;
                                    double bottom = EndY * scaleY;
                                    // The shape's own Rotation turns all four corners around
                                    // (AnchorX, AnchorY). Each corner is shifted so the anchor
                                    // becomes the origin, rotated, and shifted back, and the box
                                    // of the four results replaces left, top, right and bottom.
                                    // All four corners are needed because after a turn either
                                    // diagonal pair can hold the extremes.
                                    if ((int)(Rotation * 100.0) != 0)
                                    {
                                        double tlX = ComponentType.RotateCoord(1, Rotation, left - AnchorX, top - AnchorY) + AnchorX;
                                        double tlY = ComponentType.RotateCoord(0, Rotation, left - AnchorX, top - AnchorY) + AnchorY;
                                        double brX = ComponentType.RotateCoord(1, Rotation, right - AnchorX, bottom - AnchorY) + AnchorX;
                                        double brY = ComponentType.RotateCoord(0, Rotation, right - AnchorX, bottom - AnchorY) + AnchorY;
                                        double trX = ComponentType.RotateCoord(1, Rotation, right - AnchorX, top - AnchorY) + AnchorX;
                                        double trY = ComponentType.RotateCoord(0, Rotation, right - AnchorX, top - AnchorY) + AnchorY;
                                        double blX = ComponentType.RotateCoord(1, Rotation, left - AnchorX, bottom - AnchorY) + AnchorX;
                                        double blY = ComponentType.RotateCoord(0, Rotation, left - AnchorX, bottom - AnchorY) + AnchorY;
                                        left = Math.Min(Math.Min(tlX, brX), Math.Min(trX, blX));
                                        right = Math.Max(Math.Max(tlX, brX), Math.Max(trX, blX));
                                        top = Math.Min(Math.Min(tlY, brY), Math.Min(trY, blY));
                                        bottom = Math.Max(Math.Max(tlY, brY), Math.Max(trY, blY));
                                    }
                                    // The caller's rotation is then applied about the origin to
                                    // the four corners of the box from the previous step. When
                                    // both rotations are present, the result therefore encloses
                                    // that intermediate box rather than the shape's exact outline.
                                    if ((int)(rotation * 100.0) != 0)
                                    {
                                        double tlX = ComponentType.RotateCoord(1, rotation, left, top);
                                        double tlY = ComponentType.RotateCoord(0, rotation, left, top);
                                        double brX = ComponentType.RotateCoord(1, rotation, right, bottom);
                                        double brY = ComponentType.RotateCoord(0, rotation, right, bottom);
                                        double trX = ComponentType.RotateCoord(1, rotation, right, top);
                                        double trY = ComponentType.RotateCoord(0, rotation, right, top);
                                        double blX = ComponentType.RotateCoord(1, rotation, left, bottom);
                                        double blY = ComponentType.RotateCoord(0, rotation, left, bottom);
                                        double minX = Math.Min(Math.Min(tlX, brX), Math.Min(trX, blX));
                                        double maxX = Math.Max(Math.Max(tlX, brX), Math.Max(trX, blX));
                                        double minY = Math.Min(Math.Min(tlY, brY), Math.Min(trY, blY));
                                        double maxY = Math.Max(Math.Max(tlY, brY), Math.Max(trY, blY));
                                        return new Bounds(minX, minY, maxX - minX, maxY - minY);
                                    }
                                    // With no outer rotation the corners can still be in either
                                    // order, for example after a negative scale, so Min and Abs
                                    // normalise them.
                                    return new Bounds(Math.Min(left, right), Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(bottom - top));
                                }
                            // StartX/StartY is the center, and Radius and RadiusY give the
                            // horizontal and vertical extents before the shape's own Rotation.
                            case ShapeKind.Circle:
                            case ShapeKind.Ellipse:
                                {
                                    double cx = StartX * scaleX;
                                    double cy = StartY * scaleY;
                                    // Under any rotation the outline is sampled rather than
                                    // solved: the angle steps by π/1000 from 0 to just below 2π,
                                    // which gives 2000 points. Each point is turned by the shape's
                                    // own Rotation, then scaled, moved to the center and turned by
                                    // the caller's rotation, in that order. The extremes start
                                    // from the rotated center.
                                    if ((int)(rotation * 100.0) != 0 || (int)(Rotation * 100.0) != 0)
                                    {
                                        double minX = ComponentType.RotateCoord(1, rotation, cx, cy);
                                        double minY = ComponentType.RotateCoord(0, rotation, cx, cy);
                                        double maxX = minX;
                                        double maxY = minY;
                                        for (double angle = 0.0; angle < 6.283185307179586; angle += 0.0031415926535897933)
                                        {
                                            double dx = Radius * Math.Cos(angle);
                                            double dy = -RadiusY * Math.Sin(angle);
                                            double px = cx + ComponentType.RotateCoord(1, Rotation, dx, dy) * scaleX;
                                            double py = cy + ComponentType.RotateCoord(0, Rotation, dx, dy) * scaleY;
                                            double qx = ComponentType.RotateCoord(1, rotation, px, py);
                                            double qy = ComponentType.RotateCoord(0, rotation, px, py);
                                            if (qx < minX) minX = qx; else if (qx > maxX) maxX = qx;
                                            if (qy < minY) minY = qy; else if (qy > maxY) maxY = qy;
                                        }
                                        return new Bounds(minX, minY, maxX - minX, maxY - minY);
                                    }
                                    // Unrotated, the box is the center plus or minus each radius
                                    // times the magnitude of the scale; Radius 5 with scaleX -2
                                    // puts the left edge 10 left of the scaled center and gives a
                                    // width of 20.
                                    double scaledRadiusX = Radius * scaleX;
                                    double scaledRadiusY = RadiusY * scaleY;
                                    return new Bounds(cx - Radius * Math.Abs(scaleX), cy - RadiusY * Math.Abs(scaleY), Math.Abs(2.0 * scaledRadiusX), Math.Abs(2.0 * scaledRadiusY));
                                }
                            case ShapeKind.Arc:
                            case ShapeKind.Pie:
                                {
                                    // Center and radii are scaled here. startPoint and endPoint
                                    // are unscaled offsets from the center, taken from
                                    // PointAtAngle when the scaled radii are nearly equal and from
                                    // PolarPoint otherwise, and they are scaled later when the
                                    // edges are set.
                                    double cx = StartX * scaleX;
                                    double cy = StartY * scaleY;
                                    double rx = Radius * scaleX;
                                    double ry = RadiusY * scaleY;
                                    PointD startPoint = ColorComparer.NearlyEqual(rx, ry) ? PointAtAngle(StartAngle, 1.0, 1.0) : PolarPoint(StartAngle, 1.0, 1.0, false);
                                    PointD endPoint = ColorComparer.NearlyEqual(rx, ry) ? PointAtAngle(EndAngle, 1.0, 1.0) : PolarPoint(EndAngle, 1.0, 1.0, false);
                                    double left, right, top, bottom;
                                    // Rotation at either level, or a negative scale that mirrors
                                    // the arc, sends the shape to a sampled path. The start and
                                    // end angles are recovered in radians from startPoint.X with
                                    // Acos, which returns only 0 to π, so an angle given as over
                                    // 180 is reflected to 2π minus it. If the start then exceeds
                                    // the end, the sweep wraps through zero and 2π is added to the
                                    // end; 3π/2 to π/4 becomes 3π/2 to 9π/4.
                                    if ((int)(rotation * 100.0) != 0 || (int)(Rotation * 100.0) != 0 || scaleX < 0.0 || scaleY < 0.0)
                                    {
                                        double fromAngle = Math.Acos(startPoint.X / Math.Abs(Radius));
                                        double toAngle = Math.Acos(endPoint.X / Math.Abs(Radius));
                                        if (StartAngle > 180.0) fromAngle = 6.283185307179586 - fromAngle;
                                        if (EndAngle > 180.0) toAngle = 6.283185307179586 - toAngle;
                                        if (fromAngle > toAngle) toAngle += 6.283185307179586;
                                        // When bg_color is not transparent, the extremes start at
                                        // the rotated center so the center is enclosed. Otherwise
                                        // they start from the sentinels ±100000, so that only
                                        // points on the curve set the box.
                                        if (!ColorComparer.ColorsEqual(bg_color, Color.Transparent))
                                        {
                                            right = left = ComponentType.RotateCoord(1, rotation, cx, cy);
                                            bottom = top = ComponentType.RotateCoord(0, rotation, cx, cy);
                                        }
                                        else
                                        {
                                            left = top = 100000.0;
                                            right = bottom = -100000.0;
                                        }
                                        // Steps by π/1000 along the sweep, including its end, and
                                        // passes each point through the same chain as the ellipse
                                        // branch: own rotation, scale, offset, then outer
                                        // rotation. Separate if tests are used because, from the
                                        // sentinel start, one point can move both a minimum and a
                                        // maximum.
                                        for (double angle = fromAngle; angle <= toAngle; angle += 0.0031415926535897933)
                                        {
                                            double dx = Radius * Math.Cos(angle);
                                            double dy = -RadiusY * Math.Sin(angle);
                                            double px = cx + ComponentType.RotateCoord(1, Rotation, dx, dy) * scaleX;
                                            double py = cy + ComponentType.RotateCoord(0, Rotation, dx, dy) * scaleY;
                                            double qx = ComponentType.RotateCoord(1, rotation, px, py);
                                            double qy = ComponentType.RotateCoord(0, rotation, px, py);
                                            if (qx < left) left = qx;
                                            if (qx > right) right = qx;
                                            if (qy < top) top = qy;
                                            if (qy > bottom) bottom = qy;
                                        }
                                        return new Bounds(left, top, right - left, bottom - top);
                                    }
                                    // Without rotation or mirroring, the edges come from the
                                    // endpoints unless the sweep passes an axis direction, where
                                    // the full radius sets that edge: 180 degrees sets left, 90
                                    // sets top and 270 sets bottom. When StartAngle is not above
                                    // EndAngle the sweep does not cross 0, so right always comes
                                    // from the endpoints.
                                    if (StartAngle <= EndAngle)
                                    {
                                        if (StartAngle <= 180.0 && EndAngle >= 180.0) left = cx - rx; else left = cx + Math.Min(startPoint.X, endPoint.X) * scaleX;
                                        right = cx + Math.Max(startPoint.X, endPoint.X) * scaleX;
                                        if (StartAngle <= 90.0 && EndAngle >= 90.0) top = cy - ry; else top = cy + Math.Min(startPoint.Y, endPoint.Y) * scaleY;
                                        if (StartAngle <= 270.0 && EndAngle >= 270.0) bottom = cy + ry; else bottom = cy + Math.Max(startPoint.Y, endPoint.Y) * scaleY;
                                    }
                                    else
                                    {
                                        // A start above the end means the sweep wraps through 0,
                                        // so right is always cx + rx. An axis is crossed when the
                                        // start is at or below it or the end is at or above it.
                                        // For example, 200 to 100 crosses 270 and 90, giving full
                                        // bottom and top, but not 180, so left still comes from
                                        // the endpoints.
                                        if (StartAngle <= 180.0 || EndAngle >= 180.0) left = cx - rx; else left = cx + Math.Min(startPoint.X, endPoint.X) * scaleX;
                                        right = cx + rx;
                                        if (StartAngle <= 90.0 || EndAngle >= 90.0) top = cy - ry; else top = cy + Math.Min(startPoint.Y, endPoint.Y) * scaleY;
                                        if (StartAngle <= 270.0 || EndAngle >= 270.0) bottom = cy + ry; else bottom = cy + Math.Max(startPoint.Y, endPoint.Y) * scaleY;
                                    }
                                    // With a non-transparent bg_color the box is widened to
                                    // include the center, matching the seeding used on the sampled
                                    // path.
                                    if (!ColorComparer.ColorsEqual(bg_color, Color.Transparent))
                                    {
                                        left = Math.Min(left, cx);
                                        top = Math.Min(top, cy);
                                        right = Math.Max(right, cx);
                                        bottom = Math.Max(bottom, cy);
                                    }
                                    return new Bounds(left, top, right - left, bottom - top);
                                }
                            // None and any kind without a case log an error and yield an empty box
                            // at the origin instead of throwing.
                            default:
                                Log.Error("GetBounds");
                                return new Bounds(0.0, 0.0, 0.0, 0.0);
                        }
                    }
                    private static double ArrowBaseScale = 1.5;
                    private static double Arrow1ScaleX = 5.0;
                    private static double Arrow1ScaleY = 0.5;
                    private static double Arrow2ScaleX = 6.0;
                    private static double Arrow3ScaleX = 8.0;
                    private static double Arrow3ScaleY = 4.0;
                    /// <summary>
                    /// These are the kinds GetBounds switches on; None has no case there and falls
                    /// to its default branch.
                    /// </summary>
                    public enum ShapeKind
                    {
                        None = 0,
                        Line = 1,
                        Polygon = 2,
                        Rectangle = 3,
                        Box = 4,
                        Circle = 5,
                        Arc = 6,
                        Ellipse = 7,
                        Pie = 8,
                        Text = 9,
                        Marker = 10,
                    }
                }
            }
        }


        /// <summary>
        /// Holds a dot-separated MoName and an array of typed attributes; every lookup below
        /// matches an attribute by its name or its Alias.
        /// </summary>
        public class ModelInfo
        {
            public string MoName;
            public GalriVia.AppContext.IdentLookup.ObjectAttribute[] Attributes;

            /// <summary>
            /// True when any dot-separated segment of MoName equals cls exactly and
            /// case-sensitively, so "a.b.c" matches "b" but "a.bc" does not. A null or empty
            /// MoName, or any exception, gives false.
            /// </summary>
            public bool HasClass(string cls)
            {
                try
                {
                    if (!string.IsNullOrEmpty(MoName))
                    {
                        string[] cnames = MoName.Split('.');
                        if (cnames != null)
                        {
                            foreach (string s in cnames)
                            {
                                if (s == cls)
                                    return true;
                            }
                        }
                    }
                }
                catch { }
                return false;
            }
            public FTComponent.ModelInfo Clone()
            {
                // MemberwiseClone shares the Attributes array, so it is replaced with a fresh
                // array of per-element clones. Every element must be non-null, because a null one
                // throws here.
                FTComponent.ModelInfo new_rep = (FTComponent.ModelInfo)MemberwiseClone();
                if (Attributes != null)
                {
                    GalriVia.AppContext.IdentLookup.ObjectAttribute[] temp = new GalriVia.AppContext.IdentLookup.ObjectAttribute[Attributes.Length];
                    for (int i = 0; i < Attributes.Length; i++)
                        temp[i] = Attributes[i].Clone();
                    new_rep.Attributes = temp;
                }
                return new_rep;
            }
            /// <summary>
            /// Returns the first attribute in array order whose name or Alias equals name. It
            /// returns null when nothing matches or Attributes is null.
            /// </summary>
            public GalriVia.AppContext.IdentLookup.ObjectAttribute FindAttribute(string name)
            {
                if (Attributes != null)
                {
                    foreach (GalriVia.AppContext.IdentLookup.ObjectAttribute prop in Attributes)
                        if (prop.name == name || prop.Alias == name)
                            return prop;
                }
                return null;
            }
            /// <summary>
            /// Returns false both for a missing attribute and for one of another type, so callers
            /// cannot tell those cases from a stored false.
            /// </summary>
            public bool GetBoolValue(string name)
            {
                GalriVia.AppContext.IdentLookup.ObjectAttribute prop = FindAttribute(name);
                if (prop != null && prop is GalriVia.AppContext.IdentLookup.BoolAttribute)
                    return ((GalriVia.AppContext.IdentLookup.BoolAttribute)prop).BoolValue;
                return false;
            }
            /// <summary>
            /// Only a DoubleAttribute counts. Because FindAttribute stops at the first name match,
            /// a same-named attribute of another type earlier in the array makes this return false
            /// with value 0.
            /// </summary>
            public bool TryGetDouble(string name, out double value)
            {
                GalriVia.AppContext.IdentLookup.ObjectAttribute prop = FindAttribute(name);
                if (prop != null && prop is GalriVia.AppContext.IdentLookup.DoubleAttribute)
                {
                    value = ((GalriVia.AppContext.IdentLookup.DoubleAttribute)prop).DoubleValue;
                    return true;
                }
                value = 0.0;
                return false;
            }
            /// <summary>
            /// Reads an IntAttribute directly, or turns an EnumAttribute's selected text into a
            /// number through its mo_value_mapping. An enum selection that is empty or absent from
            /// the mapping fails with value 0.
            /// </summary>
            public bool TryGetInt(string name, out int value)
            {
                GalriVia.AppContext.IdentLookup.ObjectAttribute prop = FindAttribute(name);
                if (prop != null && prop is GalriVia.AppContext.IdentLookup.IntAttribute)
                {
                    value = ((GalriVia.AppContext.IdentLookup.IntAttribute)prop).IntValue;
                    return true;
                }
                else if (prop != null && prop is GalriVia.AppContext.IdentLookup.EnumAttribute)
                {
                    string val_str = ((GalriVia.AppContext.IdentLookup.EnumAttribute)prop).SelectedValue;
                    if (!string.IsNullOrEmpty(val_str) && prop.mo_value_mapping != null && prop.mo_value_mapping.ContainsKey(val_str))
                    {
                        value = prop.mo_value_mapping[val_str];
                        return true;
                    }
                }
                value = 0;
                return false;
            }
            /// <summary>
            /// Returns the selected value of an EnumAttribute only; a missing attribute or any
            /// other type gives null.
            /// </summary>
            public string GetStringValue(string name)
            {
                GalriVia.AppContext.IdentLookup.ObjectAttribute prop = FindAttribute(name);
                if (prop != null && prop is GalriVia.AppContext.IdentLookup.EnumAttribute)
                    return ((GalriVia.AppContext.IdentLookup.EnumAttribute)prop).SelectedValue;
                return null;
            }
            /// <summary>
            /// Unlike the readers, the SetAttribute overloads keep scanning past name matches of
            /// the wrong type and update the first match that is a BoolAttribute. A null result
            /// means nothing was changed.
            /// </summary>
            public GalriVia.AppContext.IdentLookup.ObjectAttribute SetAttribute(string name, bool value)
            {
                if (Attributes != null)
                {
                    foreach (GalriVia.AppContext.IdentLookup.ObjectAttribute prop in Attributes)
                        if (prop.name == name || prop.Alias == name)
                            if (prop is GalriVia.AppContext.IdentLookup.BoolAttribute)
                            {
                                prop.SetValue(value);
                                return prop;
                            }
                }
                return null;
            }
            /// <summary>
            /// Uses the same search as the bool overload but targets an IntAttribute, passing an
            /// empty string as SetValue's second argument.
            /// </summary>
            public GalriVia.AppContext.IdentLookup.ObjectAttribute SetAttribute(string name, int value)
            {
                if (Attributes != null)
                {
                    foreach (GalriVia.AppContext.IdentLookup.ObjectAttribute prop in Attributes)
                        if (prop.name == name || prop.Alias == name)
                            if (prop is GalriVia.AppContext.IdentLookup.IntAttribute)
                            {
                                prop.SetValue(value, "");
                                return prop;
                            }
                }
                return null;
            }
            /// <summary>
            /// Returns the updated attribute, if the specified one exists.
            /// </summary>
            public GalriVia.AppContext.IdentLookup.ObjectAttribute SetAttribute(string name, double value)
            {
                // The scan returns right after the first update, so later attributes that share
                // the name or alias are left untouched.
                if (Attributes != null)
                {
                    foreach (GalriVia.AppContext.IdentLookup.ObjectAttribute prop in Attributes)
                        if (prop.name == name || prop.Alias == name)
                            if (prop is GalriVia.AppContext.IdentLookup.DoubleAttribute)
                            {
                                prop.SetValue(value, "");
                                return prop;
                            }
                }
                return null;
            }
            /// <summary>
            /// The string is passed to SetValue unchanged; nothing here checks it against
            /// mo_value_mapping.
            /// </summary>
            public GalriVia.AppContext.IdentLookup.ObjectAttribute SetAttribute(string name, string value)
            {
                if (Attributes != null)
                {
                    foreach (GalriVia.AppContext.IdentLookup.ObjectAttribute prop in Attributes)
                        if (prop.name == name || prop.Alias == name)
                            if (prop is GalriVia.AppContext.IdentLookup.EnumAttribute)
                            {
                                prop.SetValue(value, "");
                                return prop;
                            }
                }
                return null;
            }
        }

        /// <summary>
        /// Holds a port's symbol name plus placeholder and fixed flags; both checks below catch
        /// exceptions and report false.
        /// </summary>
        public class PortSet
        {
            public string SymbolName;
            public bool IsPlaceholder, IsFixed;
            public bool HasSymbolSpec
            {
                get
                {
                    try
                    {
                        // SymbolName is upper-cased before the lookup, so a key stored in upper
                        // case matches the name in any casing. A true result needs the entry to
                        // exist and have a non-null Definition, and a failed cast of the entry is
                        // caught and gives false.
                        if (SymbolName != null && ResourceStrings.SymbolSpecification.ContainsKey(SymbolName.ToUpper()))
                        {
                            SymbolSpecEntry spec = (SymbolSpecEntry)ResourceStrings.SymbolSpecification[SymbolName.ToUpper()];
                            if (spec.Definition != null)
                                return true;
                        }
                    }
                    catch { }
                    return false;
                }
            }
            public bool IsSolenoidCoil
            {
                get
                {
                    try
                    {
                        // Placeholders always count. Otherwise the name must equal "solenoid-coil"
                        // exactly in lower case, unlike the case-folded lookup in HasSymbolSpec.
                        return IsPlaceholder || SymbolName != null && SymbolName == "solenoid-coil";
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// A member-wise copy is enough here because the fields are one string and two bools,
            /// and strings are immutable.
            /// </summary>
            public FTComponent.PortSet Clone() { return (FTComponent.PortSet)MemberwiseClone(); }
        }

        /// <summary>
        /// Pairs a target kind and an object string with a menu action; only the action decides the
        /// label ToString returns.
        /// </summary>
        public class ContextMenuItem
        {
            public TargetKind2 TargetKind;
            public MenuAction2 MenuAction;
            public string obj;
            /// <summary>
            /// The parameters come in the order target, object, action, which differs from the
            /// order of the fields.
            /// </summary>
            public ContextMenuItem(TargetKind2 t, string o, MenuAction2 a) { TargetKind = t; MenuAction = a; obj = o; }
            public override string ToString()
            {
                // None and any action without a case give an empty label.
                switch (MenuAction)
                {
                    case MenuAction2.GotoObject: return "Goto Object";
                    case MenuAction2.GotoPage: return "Goto Page";
                    case MenuAction2.ObjectProperties: return "Object Properties...";
                    case MenuAction2.PageProperties: return "Page Properties...";
                    case MenuAction2.DisplayToolTip: return "Display Tool Tip";
                }
                return "";
            }
            public enum TargetKind2
            {
                None = 0,
                Component = 1,
                Line2 = 2,
                Node = 3,
                Circle2 = 4,
                Text2 = 5,
            }
            public enum MenuAction2
            {
                None = 0,
                GotoObject = 1,
                GotoPage = 2,
                ObjectProperties = 3,
                PageProperties = 4,
                DisplayToolTip = 5,
            }
        }

        /// <summary>
        /// Plain record of a symbol name, a count and a description, with no behaviour of its own.
        /// </summary>
        public class SymbolUsage
        {
            public int count;
            public string sym_name;
            public string Description;
        }


        public partial class BehaviorSet
        {
            public long Timestamp;

            public string Title;
            public string Author;
            public string Company;
            public string Subject;
            public string Keywords;
            public string Comments;
            public bool IsHidden;
            public bool IsReadOnly;
            public FTComponent.BehaviorSet Clone()
            {
                FTComponent.BehaviorSet new_rep = new FTComponent.BehaviorSet();
                // MemberwiseClone copies every field; the long, string and bool fields declared
                // here need no deeper copy, since strings are immutable.
                new_rep = (FTComponent.BehaviorSet)MemberwiseClone();
                return new_rep;
            }
        }
    }
}
