/*
 * Gives the LayerPrimitive struct its accessors, Add methods that turn it into a line, polygon,
 * rectangle, image box, circle, ellipse, arc, elliptical arc, text or marker, and static helpers
 * that draw line-end caps and single lines. Several properties share the same few fields
 * (widthValue, heightValue, radiusA, radiusB), so what a property means depends on the type field,
 * which each Add method sets first. Angle and rotation setters wrap their input into 0 to 360.
 * DrawArrowCap builds cap outlines around the origin, then rotates, scales and moves them to the
 * cap point before filling them or passing them to DrawLine, which sends lines to
 * ResourceStrings.LineExporter instead of the Graphics when an exporter is set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalriVia
{
    public partial class FTComponent : ComponentType, IEnumerable
    {
        public partial class Drawing2
        {
            public partial class Layer
            {
                public partial struct LayerPrimitive
                {
                    /// <summary>
                    /// For Rectangle, Text and Box, heightValue holds a height, so the bottom edge
                    /// is originY plus that height (originY 10 and height 5 give 15). For every
                    /// other kind, heightValue holds the end Y itself. The setter always writes
                    /// heightValue raw, so on a rectangle, setting EndY to 15 stores a height of
                    /// 15, not an end coordinate. Height and EndAngle use the same field.
                    /// </summary>
                    public double EndY
                    {
                        get
                        {
                            if (type == ShapeKind.Rectangle || type == ShapeKind.Text || type == ShapeKind.Box) return originY + heightValue;
                            else return heightValue;
                        }
                        set => heightValue = value;
                    }

                    /// <summary>
                    /// widthValue is returned as is for Rectangle, Text and Box. For other kinds,
                    /// widthInset is subtracted from it (widthValue 20 and widthInset 4 give 16),
                    /// so reading back on those kinds can differ from what was written. StartAngle
                    /// shares widthValue.
                    /// </summary>
                    public double Width
                    {
                        get
                        {
                            if (type == ShapeKind.Rectangle || type == ShapeKind.Text || type == ShapeKind.Box) return widthValue;
                            else return widthValue - widthInset;
                        }
                        set => widthValue = value;
                    }
                    /// <summary>
                    /// Raw access to heightValue with no type check; for lines this is the same
                    /// storage that EndY and EndAngle use.
                    /// </summary>
                    public double Height
                    {
                        get => heightValue;
                        set => heightValue = value;
                    }

                    /// <summary>
                    /// Horizontal point that text is anchored at; non-text kinds always use StartX.
                    /// A negative LineSpacing swaps the meaning of Left and Right: with LineSpacing
                    /// -1, Right alignment anchors at StartX and Left at EndX. Center takes StartX
                    /// plus half the Width whatever the sign, e.g. StartX 10 and Width 40 give 30.
                    /// Any other alignment value leaves StartX.
                    /// </summary>
                    public double AnchorX
                    {
                        get
                        {
                            double dx = StartX;
                            if (type == ShapeKind.Text)
                            {
                                if ((LineSpacing >= 0 && HAlign == TextHAlign.Left) || (LineSpacing < 0 && HAlign == TextHAlign.Right))
                                    dx = StartX;
                                else if ((LineSpacing >= 0 && HAlign == TextHAlign.Right) || (LineSpacing < 0 && HAlign == TextHAlign.Left))
                                    dx = EndX;
                                else if (HAlign == TextHAlign.Center)
                                    dx = StartX + Width / 2;
                            }
                            return dx;
                        }
                    }

                    /// <summary>
                    /// Vertical anchor for text, chosen by VAlign; non-text kinds return StartY.
                    /// Bottom uses EndY, which for text is originY plus the height. With StartY 10
                    /// and Height 20, Center gives 20 and Baseline, three quarters of the way down,
                    /// gives 25. Any other VAlign value leaves StartY.
                    /// </summary>
                    public double AnchorY
                    {
                        get
                        {
                            double dy = StartY;
                            if (type == ShapeKind.Text)
                            {
                                if (VAlign == TextVAlign.Top)
                                    dy = StartY;
                                else if (VAlign == TextVAlign.Bottom)
                                    dy = EndY;
                                else if (VAlign == TextVAlign.Center)
                                    dy = StartY + Height / 2;
                                else if (VAlign == TextVAlign.Baseline)
                                    dy = StartY + Height * .75;
                            }
                            return dy;
                        }
                    }

                    /// <summary>
                    /// radiusA holds the horizontal radius for circles, ellipses and arcs; FontSize
                    /// below is the same field for text.
                    /// </summary>
                    public double Radius
                    {
                        get => radiusA; set => radiusA = value;
                    }

                    public double FontSize
                    {
                        get => radiusA; set => radiusA = value;
                    }

                    /// <summary>
                    /// radiusB is shared by RadiusY, LineSpacing and IsLinked, so only one of these
                    /// meanings holds for a given shape kind.
                    /// </summary>
                    public double RadiusY
                    {
                        get => radiusB; set => radiusB = value;
                    }

                    public double LineSpacing
                    {
                        get => radiusB; set => radiusB = value;
                    }

                    /// <summary>
                    /// True when radiusB is non-zero as judged by ColorComparer.IsZero. Setting it
                    /// writes exactly 1 or 0, which overwrites any RadiusY or LineSpacing. AddImage
                    /// keeps its link flag here.
                    /// </summary>
                    public bool IsLinked
                    {
                        get => !ColorComparer.IsZero(radiusB); set => radiusB = value ? 1 : 0;
                    }

                    /// <summary>
                    /// Stored in widthValue. The setter wraps into 0 to 360 inclusive by repeatedly
                    /// adding or subtracting whole turns: -450 becomes -90 and then 270, and 725
                    /// becomes 365 and then 5. A value of 360 stays 360, since only values above it
                    /// are reduced. The loops run once per full turn, so very large inputs take
                    /// many passes.
                    /// </summary>
                    public double StartAngle
                    {
                        get => widthValue;
                        set
                        {
                            widthValue = value;
                            while (widthValue < 0) widthValue = 360 + widthValue;
                            while (widthValue > 360) widthValue -= 360;
                        }
                    }

                    /// <summary>
                    /// Same wrapping as StartAngle, but stored in heightValue, the field that
                    /// Height and the non-rectangle EndY also use.
                    /// </summary>
                    public double EndAngle
                    {
                        get => heightValue;
                        set
                        {
                            heightValue = value;
                            while (heightValue < 0) heightValue = 360 + heightValue;
                            while (heightValue > 360) heightValue -= 360;
                        }
                    }

                    /// <summary>
                    /// Wrapped into 0 to 360 the same way, so -30 is stored as 330 and 360 is kept.
                    /// </summary>
                    public double Rotation
                    {
                        get => rotationValue;
                        set
                        {
                            rotationValue = value;
                            while (rotationValue < 0) rotationValue = 360 + rotationValue;
                            while (rotationValue > 360) rotationValue -= 360;
                        }
                    }

                    /// <summary>
                    /// Alias for LineColor, used by AddLine and AddMarker.
                    /// </summary>
                    public Color color
                    {
                        get => LineColor; set => LineColor = value;
                    }

                    /// <summary>
                    /// Gets and sets the array reference itself, so a caller that changes the array
                    /// changes the primitive; Clone is what gives separate arrays.
                    /// </summary>
                    public double[] XPoints
                    {
                        get => xValues; set => xValues = value;
                    }

                    public double[] YPoints
                    {
                        get => yValues; set => yValues = value;
                    }

                    /// <summary>
                    /// Assigning this copies every field of the struct, but array fields would
                    /// still point at the same arrays, so each non-empty array is then replaced by
                    /// its own copy. Null arrays stay null and empty arrays stay shared. Strings
                    /// inside Lines are copied by reference, which leaves the text unchanged
                    /// because strings are immutable.
                    /// </summary>
                    public LayerPrimitive Clone()
                    {
                        LayerPrimitive dup = new LayerPrimitive();

                        dup = this;

                        if (XPoints != null && XPoints.Length > 0)
                            dup.XPoints = (double[])XPoints.Clone();

                        if (YPoints != null && YPoints.Length > 0)
                            dup.YPoints = (double[])YPoints.Clone();

                        if (Lines != null && Lines.Length > 0)
                            dup.Lines = (string[])Lines.Clone();

                        if (ExtraValues != null && ExtraValues.Length > 0)
                            dup.ExtraValues = (double[])ExtraValues.Clone();

                        return dup;
                    }
                    /// <summary>
                    /// Converts a start and end direction in degrees, as seen from the centre of an
                    /// ellipse with radii rx and ry, into the parametric angles in radians whose
                    /// point is (rx cos t, ry sin t). The result carries the start in X and the end
                    /// in Y. Each angle is handled the same way: exact 90, 180 or 270 map straight
                    /// to π/2, π or 3π/2, and anything else goes through atan(tan(a)·rx/ry) plus a
                    /// half-turn correction.
                    /// </summary>
                    public static PointD ComputeArcAngles(double rx, double ry, double beg_angle, double end)
                    {
                        double beg_ang = 0, e_ang = 0;

                        // This test is not joined to the chain below, so an exact 0 still reaches
                        // the general branch; there tan(0) is 0 and no correction applies, so the
                        // result is still 0.
                        if (ColorComparer.IsEqual(beg_angle, 0))
                            beg_ang = 0;
                        if (ColorComparer.IsEqual(beg_angle, 90))
                            beg_ang = Math.PI / 2;
                        else if (ColorComparer.IsEqual(beg_angle, 180))
                            beg_ang = Math.PI;
                        else if (ColorComparer.IsEqual(beg_angle, 270))
                            beg_ang = Math.PI * 1.5;
                        else
                        {
                            // Scaling the tangent by rx/ry turns the direction angle into the
                            // parametric one. Math.Atan only returns values between -π/2 and π/2,
                            // so the quadrant is fixed afterwards.
                            double g = Math.Tan(beg_angle * Math.PI / 180);

                            beg_ang = Math.Atan(g * rx / ry);
                            // For directions from 0 to 180 the point lies on the upper half, so a
                            // negative ry·sin means Atan picked the wrong half and π is added.
                            // With rx 2, ry 1 and 135°, tan is -1 and Atan(-2) is about -1.107.
                            // Its sine is negative, so adding π gives about 2.034, whose point
                            // (-0.894, 0.894) lies at 135°.
                            if (beg_angle >= 0 && beg_angle <= 180)
                            {
                                if (ry * Math.Sin(beg_ang) < 0) beg_ang += Math.PI;
                            }
                            else
                            {
                                // Outside 0 to 180 the point belongs on the lower half, so a
                                // positive ry·sin gets π added. Results can therefore be negative:
                                // 300° with rx 2 and ry 1 stays at about -1.29 radians, whose
                                // point (0.554, -0.961) lies at 300°.
                                if (ry * Math.Sin(beg_ang) > 0) beg_ang += Math.PI;
                            }
                        }

                        // The end angle goes through the same steps, and an exact 0 again reaches
                        // the general branch and still gives 0.
                        if (ColorComparer.IsEqual(end, 0))
                            e_ang = 0;
                        if (ColorComparer.IsEqual(end, 90))
                            e_ang = Math.PI / 2;
                        else if (ColorComparer.IsEqual(end, 180))
                            e_ang = Math.PI;
                        else if (ColorComparer.IsEqual(end, 270))
                            e_ang = Math.PI * 1.5;
                        else
                        {
                            double g = Math.Tan(end * Math.PI / 180);

                            e_ang = Math.Atan(g * rx / ry);
                            if (end >= 0 && end <= 180)
                            {
                                if (ry * Math.Sin(e_ang) < 0) e_ang += Math.PI;
                            }
                            else
                            {
                                if (ry * Math.Sin(e_ang) > 0) e_ang += Math.PI;
                            }
                        }
                        return new PointD(beg_ang, e_ang);
                    }

                    /// <summary>
                    /// Makes the primitive a Line from p1 to p2, keeping the end Y in heightValue,
                    /// which is what EndY reads back raw for this kind. Always returns true.
                    /// </summary>
                    public bool AddLine(PointD p1, PointD p2, double thick, Color col, LineStyle sty, CapStyle start, CapStyle end)
                    {
                        type = ShapeKind.Line;
                        StartX = p1.X;
                        StartY = p1.Y;
                        EndX = p2.X;
                        EndY = p2.Y;
                        thickness = thick;
                        // A thickness outside 0 to 10 is not clamped but reset to 0, so both 12
                        // and -1 become 0, while 10 itself is kept.
                        if (thickness < 0 || thickness > 10) thickness = 0;
                        color = col;
                        style = sty;
                        StartCap = start;
                        EndCap = end;
                        return true;
                    }

                    /// <summary>
                    /// Same as the PointD overload with the coordinates passed separately,
                    /// including the reset of out-of-range thickness.
                    /// </summary>
                    public bool AddLine(double p1x, double p1y, double p2x, double p2y, double thick, Color col, LineStyle sty, CapStyle start, CapStyle end)
                    {
                        type = ShapeKind.Line;
                        StartX = p1x;
                        StartY = p1y;
                        EndX = p2x;
                        EndY = p2y;
                        thickness = thick;
                        if (thickness < 0 || thickness > 10) thickness = 0;
                        color = col;
                        style = sty;
                        StartCap = start;
                        EndCap = end;
                        return true;
                    }

                    /// <summary>
                    /// Turns the primitive into a Polygon whose vertices are copied into new
                    /// XPoints and YPoints arrays, so later changes to points do not reach the
                    /// primitive. A null points array throws at the Length read, and an empty one
                    /// gives zero-length arrays. Unlike AddLine, thickness is stored without a
                    /// range check. The fill colour is stored after passing through
                    /// ResourceStrings.MakeDarkerColor.
                    /// </summary>
                    public bool AddPolyline(PointD[] points, double thick, Color color, Color _Bg_Color,
                        LineStyle sty, CapStyle start, CapStyle end)
                    {
                        type = ShapeKind.Polygon;
                        int n = points.Length;

                        XPoints = new double[n];
                        YPoints = new double[n];
                        for (int i = 0; i < n; i++)
                        {
                            XPoints[i] = points[i].X;
                            YPoints[i] = points[i].Y;
                        }
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        StartCap = start;
                        EndCap = end;
                        return true;
                    }
                    /// <summary>
                    /// Polygon from separate coordinate arrays. The arrays are stored by reference,
                    /// not copied, so the caller and the primitive share them afterwards, and the
                    /// two lengths are never compared.
                    /// </summary>
                    public bool AddPolyline(double[] x, double[] y, double thick, Color color, Color _Bg_Color,
                        LineStyle sty, CapStyle start, CapStyle end)
                    {
                        type = ShapeKind.Polygon;
                        // Reading x.Length throws NullReferenceException when x is null, so a null
                        // x fails here, after type is set but before the arrays are stored.
                        _ = x.Length;

                        XPoints = x;
                        YPoints = y;
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        StartCap = start;
                        EndCap = end;
                        return true;
                    }
                    /// <summary>
                    /// Makes a Rectangle from a corner and a size, so that Width and Height end up
                    /// non-negative and StartX, StartY is the minimum corner. type is set before
                    /// Width is read because the Width getter subtracts widthInset for other kinds,
                    /// which would skew the sign test.
                    /// </summary>
                    public bool AddRectangle(PointD p, SizeD s, double thick, Color color, Color _Bg_Color,
                        LineStyle sty)
                    {
                        type = ShapeKind.Rectangle;
                        StartX = p.X;
                        StartY = p.Y;
                        Width = s.Width;
                        // A negative width means the size was measured leftwards: StartX 10 with
                        // width -4 becomes StartX 6 with width 4. Height is handled the same way
                        // below.
                        if (Width < 0)
                        {
                            StartX += Width;
                            Width = -Width;
                        }
                        Height = s.Height;
                        if (Height < 0)
                        {
                            StartY += Height;
                            Height = -Height;
                        }

                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        return true;
                    }
                    /// <summary>
                    /// The size is p2 minus p1, so the corners may come in any order. For example,
                    /// p1 (10,10) and p2 (4,20) give size (-6,10), which the main overload turns
                    /// into StartX 4, Width 6, StartY 10 and Height 10.
                    /// </summary>
                    public bool AddRectangle(PointD p1, PointD p2, double thick, Color color, Color _Bg_Color,
                        LineStyle sty) => AddRectangle(p1, new SizeD(p2.X - p1.X, p2.Y - p1.Y), thick,
                              color, _Bg_Color, sty);
                    /// <summary>
                    /// Uses the Origin and Corner of the bounds as the two opposite corners.
                    /// </summary>
                    public bool AddRectangle(Bounds r, double thick, Color color, Color _Bg_Color,
                        LineStyle sty) => AddRectangle(r.Origin, r.Corner, thick, color, _Bg_Color, sty);
                    /// <summary>
                    /// Makes a Box holding an image file name, normalising a negative size the same
                    /// way as AddRectangle. The link flag goes into radiusB through IsLinked, and
                    /// the line colour is set to transparent. Thickness, style and background keep
                    /// whatever the struct already held.
                    /// </summary>
                    public bool AddImage(string image_file, PointD p, SizeD s, bool link)
                    {
                        type = ShapeKind.Box;
                        StartX = p.X;
                        StartY = p.Y;
                        Width = s.Width;
                        if (Width < 0)
                        {
                            StartX += Width;
                            Width = -Width;
                        }
                        Height = s.Height;
                        if (Height < 0)
                        {
                            StartY += Height;
                            Height = -Height;
                        }
                        IsLinked = link;
                        ImageFile = image_file;
                        LineColor = Color.Transparent;
                        return true;
                    }
                    /// <summary>
                    /// Corner-to-corner form; the size is p2 minus p1, as in the matching
                    /// AddRectangle overload.
                    /// </summary>
                    public bool AddImage(string image_file, PointD p1, PointD p2, bool link) => AddImage(image_file, p1,
                              new SizeD(p2.X - p1.X, p2.Y - p1.Y), link);
                    /// <summary>
                    /// Makes a Circle centred at p. A negative radius is made positive and copied
                    /// into RadiusY, so code that reads both radii sees equal values. Both caps are
                    /// set to NONE.
                    /// </summary>
                    public bool AddCircle(PointD p, double rad, double thick, Color color, Color _Bg_Color,
                        LineStyle sty)
                    {
                        type = ShapeKind.Circle;
                        StartX = p.X;
                        StartY = p.Y;
                        Radius = Math.Abs(rad);
                        RadiusY = Radius;
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        StartCap = EndCap = CapStyle.NONE;
                        return true;
                    }
                    /// <summary>
                    /// Makes an Ellipse centred at p with absolute radii and a rotation wrapped
                    /// into 0 to 360. When ColorComparer.AreEqual judges the two radii equal, the
                    /// kind becomes Circle, but RadiusY and Rotation are still stored.
                    /// </summary>
                    public bool AddEllipse(PointD p, double rad1, double rad2, double rot_ang, double thick, Color color, Color _Bg_Color,
                        LineStyle sty)
                    {
                        type = ShapeKind.Ellipse;
                        StartX = p.X;
                        StartY = p.Y;
                        Radius = Math.Abs(rad1);
                        RadiusY = Math.Abs(rad2);
                        if (ColorComparer.AreEqual(Radius, RadiusY)) type = ShapeKind.Circle;
                        Rotation = rot_ang;
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;
                        StartCap = EndCap = CapStyle.NONE;
                        return true;
                    }

                    /// <summary>
                    /// Makes a circular Arc. A negative radius is made positive, and both angles
                    /// move half a turn, since 360 - (180 - a) is 180 + a, which the angle setters
                    /// then wrap. For example, radius -5 from 30 to 90 becomes radius 5 from 210 to
                    /// 270, the same arc reflected through the centre.
                    /// </summary>
                    public bool AddArc(PointD p, double rad, double beg_ang, double end_ang, double thick, Color color, Color _Bg_Color,
                        LineStyle sty, CapStyle start, CapStyle end_c)
                    {
                        type = ShapeKind.Arc;
                        StartX = p.X;
                        StartY = p.Y;
                        Radius = rad;
                        RadiusY = rad;
                        // These first assignments are overwritten in the negative branch, which
                        // works from the raw beg_ang and end_ang rather than the wrapped values.
                        StartAngle = beg_ang;
                        EndAngle = end_ang;
                        if (rad < 0)
                        {
                            Radius = -Radius;
                            RadiusY = -RadiusY;
                            StartAngle = 360 - (180 - beg_ang);
                            EndAngle = 360 - (180 - end_ang);
                        }
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        StartCap = start;
                        EndCap = end_c;
                        return true;
                    }

                    /// <summary>
                    /// Makes an elliptical arc stored with kind Pie. A negative rad1 mirrors the
                    /// arc left to right and swaps start and end so the sweep keeps its direction:
                    /// 30..60 becomes 120..150. A negative rad2 mirrors top to bottom from the
                    /// current angles, so 30..60 alone becomes 300..330. With both radii negative
                    /// the result is 210..240, the same half turn AddArc applies.
                    /// </summary>
                    public bool AddEllipticalArc(PointD p, double rad1, double rad2, double beg_ang, double end_ang,
                        double rot_ang, double thick, Color color, Color _Bg_Color,
                        LineStyle sty, CapStyle start, CapStyle end_c)
                    {
                        type = ShapeKind.Pie;
                        StartX = p.X;
                        StartY = p.Y;
                        Radius = rad1;
                        RadiusY = rad2;
                        StartAngle = beg_ang;
                        EndAngle = end_ang;
                        if (Radius < 0)
                        {
                            Radius = -Radius;
                            StartAngle = 180 - end_ang;
                            EndAngle = 180 - beg_ang;
                        }
                        if (RadiusY < 0)
                        {
                            // beg_ang and end_ang are reloaded from the properties, so when rad1
                            // was also negative this mirror builds on the left-right one above.
                            beg_ang = StartAngle;
                            end_ang = EndAngle;
                            RadiusY = -RadiusY;

                            StartAngle = 360 - end_ang;
                            EndAngle = 360 - beg_ang;
                        }

                        // Matching radii make the kind Arc; Rotation is still stored for it.
                        if (ColorComparer.IsEqual(Radius, RadiusY))
                            type = ShapeKind.Arc;
                        Rotation = rot_ang;
                        thickness = thick;
                        LineColor = color;
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        style = sty;

                        StartCap = start;
                        EndCap = end_c;
                        return true;
                    }

                    /// <summary>
                    /// Makes a Text primitive. FontSize lives in radiusA and LineSpacing in
                    /// radiusB, so stretch also drives AnchorX, where a negative value swaps left
                    /// and right alignment. The text colour and the background both pass through
                    /// ResourceStrings.MakeDarkerColor, and the lines array is stored by reference.
                    /// UpdatePosition runs last, after every other text field is assigned, so any
                    /// of those fields it reads already hold the new values.
                    /// </summary>
                    public bool AddText(PointD p, string f_name, FontStyle f_attribs, double height, TextHAlign hadj,
                        TextVAlign vadj, double rot_ang, double stretch, Color color, Color _Bg_Color,
                        string[] txt, long style)
                    {
                        type = ShapeKind.Text;
                        font_name = f_name;
                        FontAttributes = f_attribs;
                        FontSize = height;
                        HAlign = hadj;
                        VAlign = vadj;
                        Lines = txt;
                        Rotation = rot_ang;
                        LineSpacing = stretch;
                        LineColor = ResourceStrings.MakeDarkerColor(color);
                        bg_color = ResourceStrings.MakeDarkerColor(_Bg_Color);
                        TextFlags = style;

                        UpdatePosition(p);
                        return true;
                    }

                    /// <summary>
                    /// Maps the AlignmentInput values through Drawing2.GetHAlign and GetVAlign, and
                    /// fills in a stretch of 1 and text flags of 0.
                    /// </summary>
                    public bool AddText(PointD p, string f_name, FontStyle attribs, double height, AlignmentInput hadj, AlignmentInput vadj,
                        double rot_ang, Color color, Color _Bg_Color,
                        string[] txt) => AddText(p, f_name, attribs, height, Drawing2.GetHAlign(hadj),
                                 Drawing2.GetVAlign(vadj), rot_ang, 1, color, _Bg_Color, txt, 0);

                    /// <summary>
                    /// Makes a Marker at p with a colour and a comment string; size, thickness and
                    /// style keep whatever the struct already held.
                    /// </summary>
                    public bool AddMarker(PointD p, Color col, string str)
                    {
                        type = ShapeKind.Marker;
                        StartX = p.X;
                        StartY = p.Y;
                        color = col;
                        comment = str;
                        return true;
                    }

                    /// <summary>
                    /// Draws one line-end cap at point: the three arrow styles as a filled polygon,
                    /// the three blind-plug styles as a bar across the line end, and nothing for
                    /// any other cap. Each outline is built around the origin, then rotated by
                    /// arrow_rot and scaled by Pscale_x and l_scale_y, then rotated by l_rot and
                    /// scaled by scale_x and scale_y, and finally rotated by rot_ang and moved to
                    /// point. A rotation step is skipped when the angle times 100 truncates to 0,
                    /// that is, below 0.01 in size.
                    /// </summary>
                    public static void DrawArrowCap(Graphics e, Pen ori_pen, Color color, PointD point,
                        CapStyle cap,
                        double scale_x,
                        double scale_y,
                        double Pscale_x,
                        double l_scale_y,
                        double thickness,
                        double cap_size,
                        double arrow_rot,
                        double rot_ang,
                        double l_rot,
                        bool reverse, bool disable_text_scale, double line_width)
                    {
                        double f;
                        // Unless text scaling is disabled, arrow_rot is adjusted for the two scale
                        // magnitudes. Both scales then take the larger magnitude with their own
                        // signs, so the cap keeps equal proportions: scale_x 2 and scale_y -0.5
                        // become 2 and -2.
                        if (!disable_text_scale)
                        {
                            arrow_rot = ArrowMath.NormalizeAngleDegree(arrow_rot, Math.Abs(scale_x), Math.Abs(scale_y));
                            f = Math.Max(Math.Abs(scale_x), Math.Abs(scale_y));

                            scale_x = Math.Sign(scale_x) * f;
                            scale_y = Math.Sign(scale_y) * f;
                        }

                        double x = point.X;
                        double y = point.Y;
                        // x1 and y1 are the scale magnitudes used to turn thickness into cap
                        // units; a zero scale makes the divisions below infinite.
                        double x1 = Math.Abs(scale_x);
                        double y1 = Math.Abs(scale_y);
                        Pen pen = ori_pen;

                        // A pen that is not solid is replaced by one from ResourceStrings.GetPen
                        // with the same colour and width; the plug bar below is drawn with this
                        // pen.
                        if (pen.DashStyle != DashStyle.Solid)
                            pen = ResourceStrings.GetPen(ori_pen.Color, ori_pen.Width);

                        thickness = Math.Max(1, thickness);
                        // Thickness becomes the pen width in cap units and replaces the incoming
                        // value: a 3-unit pen with cap_size 1.5 gives 2.
                        thickness = pen.Width / cap_size;

                        if (cap == CapStyle.CAP_ARROW1 || cap == CapStyle.CAP_ARROW2 || cap == CapStyle.CAP_ARROW3)
                        {
                            double y_scale = cap_size, x_scale = cap_size;

                            // Negating both scales flips the cap outline to point the other way
                            // along the line.
                            if (reverse)
                            {
                                y_scale = -y_scale;
                                x_scale = -x_scale;
                            }
                            double cap_height = ArrowBaseScale, cap_width = ArrowBaseScale;

                            // When ArrowBaseScale is larger than 10 in size, no arrow is drawn at
                            // all.
                            if (Math.Abs(ArrowBaseScale) > 10)
                                return;

                            // ARROW1 and ARROW3 take both dimensions from their own scales, while
                            // ARROW2 changes only the height and keeps ArrowBaseScale as its
                            // width.
                            if (cap == CapStyle.CAP_ARROW1)
                            {
                                cap_height = Arrow1ScaleX;
                                cap_width = Arrow1ScaleY;
                            }
                            if (cap == CapStyle.CAP_ARROW2)
                                cap_height = Arrow2ScaleX;
                            if (cap == CapStyle.CAP_ARROW3)
                            {
                                cap_height = Arrow3ScaleX;
                                cap_width = Arrow3ScaleY;
                            }
                            // Both dimensions scale with line_width and then grow by the thickness
                            // divided by the scale magnitude, so thicker pens get larger heads:
                            // base 2, line_width 1, thickness 2 and x1 1 give a height of 4.
                            cap_height *= line_width;
                            cap_width *= line_width;
                            cap_height += thickness / x1;
                            cap_width += thickness / y1;

                            // When thickness, measured against cap_size and the scale, is at most
                            // 1 in both directions, the head is a plain triangle with its tip on
                            // the point. Otherwise a four-cornered shape is used, whose front edge
                            // is as wide as the line.
                            if (thickness * Math.Abs(x_scale) / x1 <= 1 && thickness * Math.Abs(y_scale) / y1 <= 1)
                            {
                                // Entries 0 and 2 are the back corners, cap_height behind the tip
                                // and cap_width to either side. RotateCoord with 1 yields the
                                // rotated X and with 0 the rotated Y, as every call here pairs
                                // them.
                                PointF[] points = new PointF[4];

                                if ((int)(arrow_rot * 100) != 0)
                                {
                                    points[0].X = (float)(ComponentType.RotateCoord(1, arrow_rot, -(cap_height) * x_scale, -(cap_width) * y_scale) * Pscale_x);
                                    points[0].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, -(cap_height) * x_scale, -(cap_width) * y_scale) * l_scale_y);

                                    points[2].X = (float)(ComponentType.RotateCoord(1, arrow_rot, -(cap_height) * x_scale, (cap_width) * y_scale) * Pscale_x);
                                    points[2].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, -(cap_height) * x_scale, (cap_width) * y_scale) * l_scale_y);
                                }
                                else
                                {
                                    points[0].X = (float)(-(cap_height) * x_scale * Pscale_x);
                                    points[0].Y = (float)(-(cap_width) * y_scale * l_scale_y);

                                    points[2].X = (float)(-(cap_height) * x_scale * Pscale_x);
                                    points[2].Y = (float)((cap_width) * y_scale * l_scale_y);
                                }
                                PointF[] pt = new PointF[4];

                                // pt[1] stays at the origin, so after translation it is the tip at
                                // point.
                                if ((int)(l_rot * 100) != 0)
                                {
                                    pt[0].X = (float)(ComponentType.RotateCoord(1, l_rot, points[0].X, points[0].Y) * scale_x);
                                    pt[0].Y = (float)(ComponentType.RotateCoord(0, l_rot, points[0].X, points[0].Y) * scale_y);
                                    pt[1].X = 0;
                                    pt[1].Y = 0;
                                    pt[2].X = (float)(ComponentType.RotateCoord(1, l_rot, points[2].X, points[2].Y) * scale_x);
                                    pt[2].Y = (float)(ComponentType.RotateCoord(0, l_rot, points[2].X, points[2].Y) * scale_y);
                                }
                                else
                                {
                                    pt[0].X = (float)(points[0].X * scale_x);
                                    pt[0].Y = (float)(points[0].Y * scale_y);
                                    pt[1].X = 0;
                                    pt[1].Y = 0;
                                    pt[2].X = (float)(points[2].X * scale_x);
                                    pt[2].Y = (float)(points[2].Y * scale_y);
                                }

                                PointF[] endpt = new PointF[4];

                                // Last step: rotate by the overall angle and translate by the cap
                                // point.
                                if ((int)(rot_ang * 100) != 0)
                                {
                                    endpt[0].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, pt[0].X, pt[0].Y));
                                    endpt[0].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, pt[0].X, pt[0].Y));

                                    endpt[1].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, pt[1].X, pt[1].Y));
                                    endpt[1].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, pt[1].X, pt[1].Y));

                                    endpt[2].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, pt[2].X, pt[2].Y));
                                    endpt[2].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, pt[2].X, pt[2].Y));
                                }
                                else
                                {
                                    endpt[0].X = (float)(x + pt[0].X);
                                    endpt[0].Y = (float)(y + pt[0].Y);

                                    endpt[1].X = (float)(x);
                                    endpt[1].Y = (float)(y);

                                    endpt[2].X = (float)(x + pt[2].X);
                                    endpt[2].Y = (float)(y + pt[2].Y);
                                }
                                // Repeating the first corner closes the triangle; the fourth slot
                                // exists for that.
                                endpt[3] = endpt[0];
                                FillPolygon(e, ResourceStrings.GetBrush(color), endpt);
                                return;
                            }

                            // For a thick line, corners 1 and 2 sit on the cap point at half the
                            // line thickness to either side, so the head's front edge matches the
                            // line. Corners 0 and 3 are the back corners, as in the triangle case.
                            PointF[] shape = new PointF[5];

                            // First step: rotate the local corners by arrow_rot and scale them by
                            // Pscale_x and l_scale_y.
                            if ((int)(arrow_rot * 100) != 0)
                            {
                                shape[0].X = (float)(ComponentType.RotateCoord(1, arrow_rot, -(cap_height) * x_scale, -(cap_width) * y_scale) * Pscale_x);
                                shape[0].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, -(cap_height) * x_scale, -(cap_width) * y_scale) * l_scale_y);

                                shape[1].X = (float)(ComponentType.RotateCoord(1, arrow_rot, 0, -thickness / scale_x / 2 * y_scale) * Pscale_x);
                                shape[1].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, 0, -thickness / scale_x / 2 * y_scale) * l_scale_y);

                                shape[2].X = (float)(ComponentType.RotateCoord(1, arrow_rot, 0, thickness / scale_x / 2 * y_scale) * Pscale_x);
                                shape[2].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, 0, thickness / scale_x / 2 * y_scale) * l_scale_y);

                                shape[3].X = (float)(ComponentType.RotateCoord(1, arrow_rot, -(cap_height) * x_scale, (cap_width) * y_scale) * Pscale_x);
                                shape[3].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, -(cap_height) * x_scale, (cap_width) * y_scale) * l_scale_y);
                            }
                            else
                            {
                                shape[0].X = (float)(-(cap_height) * x_scale * Pscale_x);
                                shape[0].Y = (float)(-(cap_width) * y_scale * l_scale_y);

                                shape[1].X = 0;
                                shape[1].Y = (float)(-thickness / scale_x / 1.98 * y_scale * l_scale_y);

                                shape[2].X = 0;
                                shape[2].Y = (float)(thickness / scale_x / 1.98 * y_scale * l_scale_y);

                                shape[3].X = (float)(-(cap_height) * x_scale * Pscale_x);
                                shape[3].Y = (float)((cap_width) * y_scale * l_scale_y);
                            }

                            // Second step: rotate by l_rot and then scale by the full scale
                            // factors.
                            PointF[] scaled = new PointF[5];
                            if ((int)(l_rot * 100) != 0)
                            {
                                scaled[0].X = (float)(ComponentType.RotateCoord(1, l_rot, shape[0].X, shape[0].Y) * scale_x);
                                scaled[0].Y = (float)(ComponentType.RotateCoord(0, l_rot, shape[0].X, shape[0].Y) * scale_y);

                                scaled[1].X = (float)(ComponentType.RotateCoord(1, l_rot, shape[1].X, shape[1].Y) * scale_x);
                                scaled[1].Y = (float)(ComponentType.RotateCoord(0, l_rot, shape[1].X, shape[1].Y) * scale_y);

                                scaled[2].X = (float)(ComponentType.RotateCoord(1, l_rot, shape[2].X, shape[2].Y) * scale_x);
                                scaled[2].Y = (float)(ComponentType.RotateCoord(0, l_rot, shape[2].X, shape[2].Y) * scale_y);

                                scaled[3].X = (float)(ComponentType.RotateCoord(1, l_rot, shape[3].X, shape[3].Y) * scale_x);
                                scaled[3].Y = (float)(ComponentType.RotateCoord(0, l_rot, shape[3].X, shape[3].Y) * scale_y);
                            }
                            else
                            {
                                scaled[0].X = (float)(shape[0].X * scale_x);
                                scaled[0].Y = (float)(shape[0].Y * scale_y);

                                scaled[1].X = (float)(shape[1].X * scale_x);
                                scaled[1].Y = (float)(shape[1].Y * scale_y);

                                scaled[2].X = (float)(shape[2].X * scale_x);
                                scaled[2].Y = (float)(shape[2].Y * scale_y);

                                scaled[3].X = (float)(shape[3].X * scale_x);
                                scaled[3].Y = (float)(shape[3].Y * scale_y);
                            }

                            PointF[] pointf = new PointF[5];
                            if ((int)(rot_ang * 100) != 0)
                            {
                                pointf[0].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, scaled[0].X, scaled[0].Y));
                                pointf[0].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, scaled[0].X, scaled[0].Y));

                                pointf[1].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, scaled[1].X, scaled[1].Y));
                                pointf[1].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, scaled[1].X, scaled[1].Y));

                                pointf[2].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, scaled[2].X, scaled[2].Y));
                                pointf[2].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, scaled[2].X, scaled[2].Y));

                                pointf[3].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, scaled[3].X, scaled[3].Y));
                                pointf[3].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, scaled[3].X, scaled[3].Y));
                            }
                            else
                            {
                                pointf[0].X = (float)(x + scaled[0].X);
                                pointf[0].Y = (float)(y + scaled[0].Y);

                                pointf[1].X = (float)(x + scaled[1].X);
                                pointf[1].Y = (float)(y + scaled[1].Y);

                                pointf[2].X = (float)(x + scaled[2].X);
                                pointf[2].Y = (float)(y + scaled[2].Y);

                                pointf[3].X = (float)(x + scaled[3].X);
                                pointf[3].Y = (float)(y + scaled[3].Y);
                            }
                            // The fifth entry repeats the first to close the outline before it is
                            // filled with a brush for color.
                            pointf[4] = pointf[0];

                            FillPolygon(e, ResourceStrings.GetBrush(color), pointf);
                            return;
                        }

                        // Plug caps draw a single bar across the line end through point. The
                        // half-length starts at 2.5, is scaled by 0.75 for PLUG0 (1.875) or by 1.5
                        // for PLUG2 (3.75), stays 2.5 for PLUG1, and is then multiplied by
                        // line_width.
                        if (cap == CapStyle.CAP_BLIND_PLUG0 || cap == CapStyle.CAP_BLIND_PLUG1 || cap == CapStyle.CAP_BLIND_PLUG2)
                        {
                            double fh = 2.5;

                            if (cap == CapStyle.CAP_BLIND_PLUG0) fh = 2.5 * .75;
                            else if (cap == CapStyle.CAP_BLIND_PLUG2) fh = 2.5 * 1.5;

                            fh *= line_width;

                            // Only when ResourceStrings.LineWidth equals 1 is half the scaled
                            // thickness added to the half-length.
                            if (ColorComparer.IsEqual(ResourceStrings.LineWidth, 1f))
                                fh += thickness / x1 / 2;

                            // Both bar ends lie on the local Y axis at plus and minus fh times
                            // cap_size; reverse is not applied here.
                            PointF[] plug = new PointF[2];

                            if ((int)(arrow_rot * 100) != 0)
                            {
                                plug[0].X = (float)(ComponentType.RotateCoord(1, arrow_rot, 0, -fh * cap_size) * Pscale_x);
                                plug[0].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, 0, -fh * cap_size) * l_scale_y);

                                plug[1].X = (float)(ComponentType.RotateCoord(1, arrow_rot, 0, fh * cap_size) * Pscale_x);
                                plug[1].Y = (float)(ComponentType.RotateCoord(0, arrow_rot, 0, fh * cap_size) * l_scale_y);
                            }
                            else
                            {
                                plug[0].X = 0;
                                plug[0].Y = (float)(-fh * cap_size * l_scale_y);

                                plug[1].X = 0;
                                plug[1].Y = (float)(fh * cap_size * l_scale_y);
                            }

                            PointF[] pointf = new PointF[2];
                            if ((int)(l_rot * 100) != 0)
                            {
                                pointf[0].X = (float)(ComponentType.RotateCoord(1, l_rot, plug[0].X, plug[0].Y) * scale_x);
                                pointf[0].Y = (float)(ComponentType.RotateCoord(0, l_rot, plug[0].X, plug[0].Y) * scale_y);

                                pointf[1].X = (float)(ComponentType.RotateCoord(1, l_rot, plug[1].X, plug[1].Y) * scale_x);
                                pointf[1].Y = (float)(ComponentType.RotateCoord(0, l_rot, plug[1].X, plug[1].Y) * scale_y);
                            }
                            else
                            {
                                pointf[0].X = (float)(plug[0].X * scale_x);
                                pointf[0].Y = (float)(plug[0].Y * scale_y);

                                pointf[1].X = (float)(plug[1].X * scale_x);
                                pointf[1].Y = (float)(plug[1].Y * scale_y);
                            }

                            PointF[] plug_end = new PointF[2];
                            if ((int)(rot_ang * 100) != 0)
                            {
                                plug_end[0].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, pointf[0].X, pointf[0].Y));
                                plug_end[0].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, pointf[0].X, pointf[0].Y));
                                plug_end[1].X = (float)(x + ComponentType.RotateCoord(1, rot_ang, pointf[1].X, pointf[1].Y));
                                plug_end[1].Y = (float)(y + ComponentType.RotateCoord(0, rot_ang, pointf[1].X, pointf[1].Y));
                            }
                            else
                            {
                                plug_end[0].X = (float)(x + pointf[0].X);
                                plug_end[0].Y = (float)(y + pointf[0].Y);
                                plug_end[1].X = (float)(x + pointf[1].X);
                                plug_end[1].Y = (float)(y + pointf[1].Y);}

                            // Drawn with pen, which is the replacement pen from
                            // ResourceStrings.GetPen when the incoming pen was not solid.
                            DrawLine(e, pen, plug_end[0], plug_end[1]);
                        }
                    }

                    /// <summary>
                    /// Convenience form with unit scales, no rotations, cap_size 1.5 and line_width
                    /// 1. It also passes a thickness of 1, which the full method replaces with the
                    /// pen-derived value.
                    /// </summary>
                    public static void DrawArrowCap(Graphics e, Pen pen, Color color, PointD point,
                        CapStyle cap, bool reverse, bool disable_text_scale) => DrawArrowCap(e, pen,
                                  color, point, cap, 1d, 1d, 1d, 1d, 1d, 1.5, 0d, 0d, 0d, reverse, disable_text_scale, 1d);

                    /// <summary>
                    /// When ResourceStrings.LineExporter is set, the line goes only to the
                    /// exporter, with coordinates truncated toward zero (3.7 becomes 3, -3.7
                    /// becomes -3) and the Graphics transform attached. Otherwise it is drawn on
                    /// the Graphics with float coordinates.
                    /// </summary>
                    public static void DrawLine(Graphics e, Pen pen, double x1, double y1, double x2, double y2)
                    {
                        if (ResourceStrings.LineExporter != null)
                        {
                            ResourceStrings.LineExporter.AddLine(pen, (int)x1, (int)y1, (int)x2, (int)y2, e.Transform);
                            return;
                        }
                        e.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
                    }

                    /// <summary>
                    /// Same routing as the double overload, except that the exporter gets the
                    /// truncated values converted back to double and no transform.
                    /// </summary>
                    public static void DrawLine(Graphics e, Pen pen, PointF p1, PointF p2)
                    {
                        if (ResourceStrings.LineExporter != null)
                        {
                            ResourceStrings.LineExporter.AddLine(pen, (double)(int)p1.X, (double)(int)p1.Y, (double)(int)p2.X, (double)(int)p2.Y);
                            return;
                        }
                        e.DrawLine(pen, p1, p2);
                    }
                }
            }
        }
    }

}
