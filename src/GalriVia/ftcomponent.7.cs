/*
 * Static drawing helpers for LayerPrimitive that send each shape either to
 * ResourceStrings.Recorder, when one is set, or straight to the System.Drawing.Graphics passed in.
 * The shape helpers turn a negative width or height into a positive box that starts at the
 * opposite corner, several return early while IsSuppressed is set, and many log and swallow GDI+
 * exceptions. DrawPolyLine takes a polyline through mirroring, rotation, scaling and zoom into
 * device coordinates, then fills it, strokes it, adds short end pieces for dashed lines and passes
 * arrow caps to DrawArrowCap. DrawString either fits text into a box by shrinking the font or
 * trimming it with dots, or places it letter by letter through MeasureLetterScale and
 * DrawSpacedText under a temporary transform that it restores afterwards.
 */
#pragma warning restore 1591

using System;

namespace GalriVia
{
    public partial class FTComponent : ComponentType, System.Collections.IEnumerable
    {
        public partial class Drawing2
        {
            #region Property Paint
            /// <summary>
            /// Property class containing paint related methods and properties.
            /// </summary>
            public partial class Layer
            {
                #region Property Struct
                /// <summary>
                /// Property Struct to hold style properties.
                /// </summary>
                public partial struct LayerPrimitive
                {
                    #region (static public) Methods

                    #region DrawLine
                    /// <summary>
                    /// Draw Line proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen to draw with</param>
                    /// <param name="p1">first point</param>
                    /// <param name="p2">second point</param>
                    public static void DrawLine(System.Drawing.Graphics e, System.Drawing.Pen pen, PointD p1, PointD p2)
                    {
                        // With a recorder present, the line is recorded instead of drawn, so
                        // nothing reaches the Graphics in that case.
                        if (ResourceStrings.Recorder != null)
                        {
                            // The recorder takes integer coordinates, and the casts truncate
                            // toward zero: 2.9 becomes 2 and -2.9 becomes -2, so recorded lines
                            // can sit up to one unit away from lines drawn directly.
                            ResourceStrings.Recorder.AddLine(pen, (int)p1.X, (int)p1.Y, (int)p2.X, (int)p2.Y);
                        }
                        else
                        {
                            // The direct path keeps fractional precision by converting both points
                            // to PointF.
                            e.DrawLine(pen, p1.ToPointF(), p2.ToPointF());
                        }
                    }
                    #endregion            

                    #region DrawLines
                    /// <summary>
                    /// Draw Polyline proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen to draw with</param>
                    /// <param name="points">Polyline points</param>
                    public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, System.Drawing.PointF[] points)
                    {
                        // Recording and drawing take the same PointF array, so the points are not
                        // converted on either path.
                        if (ResourceStrings.Recorder != null)
                        {
                            ResourceStrings.Recorder.AddLines(pen, points);
                        }
                        else
                        {
                            e.DrawLines(pen, points);
                        }
                    } // Draw Polyline

                    /// <summary>
                    /// Draw Polyline proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen to draw with</param>
                    /// <param name="pointsd">Polyline points (double)</param>
                    public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, PointD[] pointsd)
                    {
                        // Each PointD is narrowed to float into a new PointF array of the same
                        // length, and the result is drawn on e directly; this overload does not
                        // look at ResourceStrings.Recorder.
                        System.Drawing.PointF[] points = new System.Drawing.PointF[pointsd.Length];
                        for (int i = 0; i < pointsd.Length; ++i)
                        {
                            points[i].X = (float)pointsd[i].X;
                            points[i].Y = (float)pointsd[i].Y;
                        }
                        e.DrawLines(pen, points);
                    }
                    #endregion

                    #region DrawLines
                    /// <summary>
                    /// Draw Lines proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen to draw with</param>
                    /// <param name="x_points">x coords of points</param>  
                    /// <param name="y_points">y coords of points</param>
                    public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, double[] x_points, double[] y_points)
                    {
                        // The recorder receives the raw double arrays; only the direct path below
                        // builds PointF values.
                        if (ResourceStrings.Recorder != null)
                        {
                            ResourceStrings.Recorder.AddLines(pen, x_points, y_points);
                        }
                        else
                        {
                            // The array length comes from x_points and y_points is read at the
                            // same indexes, so y_points must be at least as long as x_points or an
                            // index exception follows.
                            System.Drawing.PointF[] points = new System.Drawing.PointF[x_points.Length];
                            for (int i = 0; i < x_points.Length; ++i)
                            {
                                points[i].X = (float)x_points[i];
                                points[i].Y = (float)y_points[i];
                            }
                            e.DrawLines(pen, points);
                        }
                    }
                    #endregion            

                    #region FillPolygon
                    /// <summary>
                    /// Fill Polygon proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="brush">brush to fill with</param>
                    /// <param name="points">polygon points</param>
                    public static void FillPolygon(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, System.Drawing.PointF[] points)
                    {
                        // Same routing as the line helpers: a set recorder records the filled
                        // polygon, otherwise the polygon is filled on the Graphics.
                        if (ResourceStrings.Recorder != null)
                        {
                            ResourceStrings.Recorder.AddFillPolygon(brush, points);
                        }
                        else
                        {
                            e.FillPolygon(brush, points);
                        }
                    }

                    /// <summary>
                    /// Fill Polygon proxy function.
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="brush">brush to fill with</param>
                    /// <param name="x_points">x coords of points</param>  
                    /// <param name="y_points">y coords of points</param>
                    public static void FillPolygon(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, double[] x_points, double[] y_points)
                    {
                        // DrawPolyLine fills through this overload, so polygon fills from that
                        // path are recorded whenever a recorder exists.
                        if (ResourceStrings.Recorder != null)
                        {
                            ResourceStrings.Recorder.AddFillPolygon(brush, x_points, y_points);
                        }
                        else
                        {
                            // As in DrawLines, the length is taken from x_points, so y_points
                            // needs at least that many entries.
                            System.Drawing.PointF[] points = new System.Drawing.PointF[x_points.Length];
                            for (int i = 0; i < x_points.Length; ++i)
                            {
                                points[i].X = (float)x_points[i];
                                points[i].Y = (float)y_points[i];
                            }
                            e.FillPolygon(brush, points);
                        }
                    }
                    #endregion

                    #region DrawPolyLine
                    /// <summary>
                    /// Draws a transformed polyline with optional fill and line caps.
                    /// </summary>
                    private static void DrawPolyLine
                        (
                        System.Drawing.Graphics g,
                        PointD ori_point,
                        PointD ref_point,
                        PointD layer_ref,
                        double scale_x,
                        double scale_y,
                        double c_rotation,
                        double zoom_factor,
                        System.Drawing.PointF orig_point,
                        FTComponent.Drawing2.Layer.DisplayOptions options,
                        double c_mirrorx,
                        double c_mirrory,
                        double c_mirror,
                        double[] x_points,
                        double[] y_points,
                        System.Drawing.Color color,
                        System.Drawing.Color bg_color,
                        double thickness,
                        LineStyle style,
                        CapStyle start_cap,
                        CapStyle end_cap
                        )
                    {
                        // Working copies keep the caller's coordinate arrays untouched; the
                        // arrow-cap code further down still reads the original x_points and
                        // y_points.
                        double[] xp = (double[])x_points.Clone();
                        double[] yp = (double[])y_points.Clone();
                        // A factor counts as 1 when its value times 100, truncated to an int,
                        // equals 100, so 1.004 skips the loop while -1 (giving -100) flips every x
                        // coordinate.
                        if ((int)(c_mirrorx * 100) != 100)
                        {
                            for (int _i = 0; _i < xp.Length; ++_i)
                            {
                                xp[_i] = xp[_i] * c_mirrorx;
                            }
                        }
                        if ((int)(c_mirrory * 100) != 100)
                        {
                            for (int _i = 0; _i < yp.Length; ++_i)
                            {
                                yp[_i] = yp[_i] * c_mirrory;
                            }
                        }
                        // A non-zero c_mirror rotates every point about the origin. The snapshots
                        // _xp and _yp make sure the y value is computed from the old x rather than
                        // the x just overwritten.
                        if ((int)(c_mirror * 100) != 0)
                        {
                            double[] _xp = (double[])xp.Clone(), _yp = (double[])yp.Clone();
                            for (int _i = 0; _i < _xp.Length; ++_i)
                            {
                                xp[_i] = ComponentType.RotateCoord(1, c_mirror, _xp[_i], _yp[_i]);
                                yp[_i] = ComponentType.RotateCoord(0, c_mirror, _xp[_i], _yp[_i]);
                            }
                        }
                        // Scaling runs about the point (-layer_ref.X, -layer_ref.Y): with
                        // layer_ref.X = 10, x = 5 and scale_x = 2, the new x is ((5 + 10) * 2) -
                        // 10 = 20.
                        if ((int)(scale_x * 100) != 100) // X scale
                        {
                            for (int _i = 0; _i < xp.Length; ++_i)
                            {
                                xp[_i] = ((xp[_i] + layer_ref.X) * scale_x) - layer_ref.X;
                            }
                        }
                        if ((int)(scale_y * 100) != 100) // Y scale
                        {
                            for (int _i = 0; _i < yp.Length; ++_i)
                            {
                                yp[_i] = ((yp[_i] + layer_ref.Y) * scale_y) - layer_ref.Y;
                            }
                        }
                        // The layer rotation shifts each point by layer_ref, rotates it with
                        // RotateCoord, then shifts it back, so it turns about the same pivot the
                        // scaling used. The snapshots again keep y from reading an updated x.
                        if ((int)(c_rotation * 100) != 0)
                        {
                            double[] _xp = (double[])xp.Clone(), _yp = (double[])yp.Clone();
                            for (int _i = 0; _i < _xp.Length; ++_i)
                            {
                                xp[_i] = ComponentType.RotateCoord(1, c_rotation, _xp[_i] + layer_ref.X, _yp[_i] + layer_ref.Y) - layer_ref.X;
                                yp[_i] = ComponentType.RotateCoord(0, c_rotation, _xp[_i] + layer_ref.X, _yp[_i] + layer_ref.Y) - layer_ref.Y;
                            }
                        }
                        // Mirror, mirror rotation, scale and rotation all stay in layer units;
                        // only this step maps to device space, and xp and yp stay in layer units
                        // for the dash pieces later on.
                        double[] _x_points = new double[xp.Length], _y_points = new double[yp.Length];
                        for (int _i = 0; _i < xp.Length; ++_i)
                        {
                            // Device x is (x + ori_point.X + ref_point.X + layer_ref.X) *
                            // zoom_factor + orig_point.X. For example x = 2, offsets 1, 3 and 4,
                            // zoom 2 and origin 100 give (2 + 1 + 3 + 4) * 2 + 100 = 120.
                            _x_points[_i] = ((xp[_i] + ori_point.X + ref_point.X + layer_ref.X) * zoom_factor) + orig_point.X;
                            _y_points[_i] = ((yp[_i] + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom_factor) + orig_point.Y;
                        }

                        // Draw Filled Polyline if polygon is selected (bg_color != transparent) and number of points is more than 2
                        if (!ColorComparer.ColorsEqual(bg_color, System.Drawing.Color.Transparent) && xp.Length > 2)
                        {
                            // The brush comes from ResourceStrings.GetBrush and the fill goes
                            // through FillPolygon, so it obeys the recorder routing. With two or
                            // fewer points there is no area to fill, so this step is skipped.
                            System.Drawing.SolidBrush bg_brush = ResourceStrings.GetBrush(bg_color);
                            FillPolygon(g, bg_brush, _x_points, _y_points);
                        }
                        // The outline is drawn unless the background equals the line colour and
                        // the thickness is zero or less.
                        if (!ColorComparer.ColorsEqual(bg_color, color) || thickness > 0)        // not both invisible
                        {
                            // The requested line style reaches the pen only when options.ShowText
                            // is set; in every other case the pen is solid.
                            System.Drawing.Pen pen = ResourceStrings.GetPen(zoom_factor, color, thickness, options.ShowText ? style : LineStyle.STY_SOLID);
                            DrawLines(g, pen, _x_points, _y_points);
                            // For dashed lines, each segment also gets a short piece that ends
                            // exactly at its end point, built from the layer-unit coordinates and
                            // drawn with the same pen.
                            if (style == LineStyle.STY_DASH)
                            {
                                for (int _i = 1; _i < xp.Length; ++_i)
                                {
                                    double xa = xp[_i - 1], xb = xp[_i], ya = yp[_i - 1], yb = yp[_i];
                                    DrawShortenedLine(g, ref ori_point, ref ref_point, ref layer_ref, zoom_factor, ref orig_point, pen,
                                        xa, ya, xb, yb);
                                }
                            }
                        }
                        // Caps are only considered when options.LineCaps is on and at least one
                        // end actually requests a cap.
                        if (options.LineCaps)
                        {
                            if (start_cap != CapStyle.CAP_NONE ||
                                end_cap != CapStyle.CAP_NONE)
                            {
                                // A separate pen is fetched with the same arguments as the stroke
                                // pen, so the caps match the outline.
                                System.Drawing.Pen pen = ResourceStrings.GetPen(zoom_factor, color, thickness, options.ShowText ? style : LineStyle.STY_SOLID);

                                // The end angle reads indexes xpl1 - 1 and xpl1, and the start
                                // angle reads indexes 0 and 1, so this block needs at least two
                                // points.
                                int xpl1 = xp.Length - 1;

                                // Caps are placed at the first and last device-space points, after
                                // all transforms and zoom have been applied.
                                double _x_0 = _x_points[0], _y_0 = _y_points[0];
                                double _x_n = _x_points[xpl1], _y_n = _y_points[yp.Length - 1];

                                // r0 is the direction of the last segment in degrees, negated, and
                                // taken from the untransformed input points. From (0,0) to (10,10)
                                // it is -atan2(10,10) * 180 / pi = -45. A nearly vertical segment
                                // gets -90 when y increases and 90 when it decreases.
                                double r0 = 0;
                                if (ColorComparer.NearlyEqual(x_points[xpl1 - 1], x_points[xpl1]))
                                    r0 = y_points[xpl1 - 1] < y_points[xpl1] ? -90 : 90;
                                else
                                    r0 = -Math.Atan2(y_points[xpl1] - y_points[xpl1 - 1], x_points[xpl1] - x_points[xpl1 - 1]) * 180 / Math.PI;

                                // r1 is found the same way from the first segment, points 0 and 1,
                                // so the start cap follows the polyline's initial direction.
                                double r1 = 0;
                                if (ColorComparer.NearlyEqual(x_points[0], x_points[1]))
                                    r1 = y_points[0] < y_points[1] ? -90 : 90;
                                else
                                    r1 = -Math.Atan2(y_points[1] - y_points[0], x_points[1] - x_points[0]) * 180 / Math.PI;

                                double cm_x = c_mirrorx, cm_y = c_mirrory, zm_f = zoom_factor;

                                // The start cap is drawn at the first point with angle r1 and the
                                // boolean set to true, while the end cap below uses the last
                                // point, r0 and false. Cap thickness is the line thickness divided
                                // by zoom, clamped to at least 0, or 0 when options.ShowLines is
                                // off.
                                if (start_cap != CapStyle.CAP_NONE)
                                    DrawArrowCap
                                        (g, pen, color, new PointD(_x_0, _y_0),
                                        start_cap, scale_x, scale_y, cm_x, cm_y,
                                        options.ShowLines ? Math.Max(0, thickness / zm_f) : 0,
                                        zm_f, r1, c_rotation, c_mirror, true, options.ShowMarkers, options.LineWidthScale
                                        );

                                if (end_cap != CapStyle.CAP_NONE)
                                    DrawArrowCap
                                        (g, pen, color, new PointD(_x_n, _y_n),
                                        end_cap, scale_x, scale_y, cm_x, cm_y,
                                        options.ShowLines ? Math.Max(0, thickness / zm_f) : 0,
                                        zm_f, r0, c_rotation, c_mirror, false, options.ShowMarkers, options.LineWidthScale
                                        );
                            }
                        }
                    }

                    /// <summary>
                    /// draws a short piece of line ending at the segment end point
                    /// </summary>
                    private static void DrawShortenedLine
                        (
                        System.Drawing.Graphics g,
                        ref PointD ori_point,
                        ref PointD ref_point,
                        ref PointD layer_ref,
                        double zoom_factor,
                        ref System.Drawing.PointF orig_point,
                        System.Drawing.Pen pen,
                        double xa, double ya, double xb, double yb
                        )
                    {
                        // Only segments longer than 3 layer units, as reported by
                        // ColorComparer.Distance, get the extra piece. Its start point (xa2, ya2)
                        // lies 3 units back from (xb, yb) along the segment, toward (xa, ya).
                        if (ColorComparer.Distance(new PointD(xa, ya), new PointD(xb, yb)) > 3)
                        {
                            double xa2 = 0, ya2 = 0;
                            // For a vertical segment the piece keeps x and moves 3 units in y
                            // toward the start point.
                            if (ColorComparer.NearlyEqual(xb, xa))
                            {
                                xa2 = xb;
                                ya2 = yb + (ya < yb ? -3 : 3);
                            }
                            else if (!ColorComparer.NearlyEqual(yb, ya))
                            {
                                // For a sloped segment with slope k, stepping dx = sqrt(9 / (1 +
                                // k*k)) along x gives a length of 3. With k = 1, dx is about
                                // 2.121, so when xa < xb the piece starts near (xb - 2.121, yb -
                                // 2.121).
                                double k = (yb - ya) / (xb - xa);
                                if (xa < xb)
                                    xa2 = xb - Math.Sqrt(3 * 3 / (1 + k * k));
                                else xa2 = xb + Math.Sqrt(3 * 3 / (1 + k * k));
                                ya2 = yb + k * (xa2 - xb);
                            }
                            else
                            {
                                // For a horizontal segment the piece simply starts 3 units before
                                // xb, on the side where xa lies.
                                xa2 = xb + (xa < xb ? -3 : 3);
                                ya2 = yb;
                            }
                            // Both ends are mapped with the same device formula as DrawPolyLine,
                            // so on screen the piece is 3 * zoom_factor long, and it is drawn
                            // through DrawLine, which obeys the recorder routing.
                            DrawLine(g, pen,
                                   ((xa2 + ori_point.X + ref_point.X + layer_ref.X) * zoom_factor) + orig_point.X,
                                   ((ya2 + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom_factor) + orig_point.Y,
                                    ((xb + ori_point.X + ref_point.X + layer_ref.X) * zoom_factor) + orig_point.X,
                                    (((yb + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom_factor) + orig_point.Y)
                                   );
                        }
                    }
                    #endregion                

                    #region DrawImage
                    /// <summary>
                    /// draw image in file
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">width of image</param>
                    /// <param name="height">height of image</param>
                    /// <param name="file">image file path</param>
                    public static void DrawImage(System.Drawing.Graphics e, double x, double y, double width, double height, string file)
                    {
                        // A negative size is turned into a positive one that starts at the
                        // opposite corner: x = 10 with width = -4 becomes x = 6 with width = 4.
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }
                        try
                        {
                            // The image is loaded from disk on every call and disposed right after
                            // drawing. A missing or unreadable file, or any drawing error, is
                            // logged and the call returns without drawing.
                            using (System.Drawing.Image img = System.Drawing.Image.FromFile(file))
                                e.DrawImage(img, (float)x, (float)y, (float)width, (float)height);
                        }
                        catch { Log.Error("e.DrawImage"); }
                    }
                    #endregion

                    #region DrawRectangle
                    /// <summary>
                    /// rectangle proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">rectangle width</param>
                    /// <param name="height">rectangle height</param>
                    public static void DrawRectangle(System.Drawing.Graphics e,
                        System.Drawing.Pen pen, double x, double y, double width, double height)
                    {
                        // Normalising the size first ensures the recorder and the Graphics both
                        // receive a non-negative width and height.
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }
                        // Only on the recorder path is any size between 0 and 1 raised to 1, so
                        // thin rectangles still cover at least one unit after the integer
                        // truncation below.
                        if (ResourceStrings.Recorder != null)
                        {
                            // Fix for after print bug: disappearing lines
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;

                            // The recorder takes corners rather than a size: x = 2.7 with width
                            // 0.4 becomes width 1, so the corners passed are 2 and (int)3.7 = 3.
                            ResourceStrings.Recorder.AddRectangle(pen, (int)x, (int)y, (int)(x + width), (int)(y + height));
                        }
                        else
                        {
                            try
                            {
                                e.DrawRectangle(pen, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch { Log.Error("e.DrawRectangle"); }
                        }
                    }

                    /// <summary>
                    /// rectangle proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen</param>
                    /// <param name="rect">rectangle bounds</param>
                    public static void DrawRectangle(System.Drawing.Graphics e,
                        System.Drawing.Pen pen, Bounds rect)
                    {
                        // Unpacks the Bounds into x, y, width and height, so it goes through the
                        // same normalisation and routing as the overload above.
                        DrawRectangle(e, pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    #endregion

                    #region FillRectangle
                    /// <summary>
                    /// filled rectangle proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="brush">brush</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">rectangle width</param>
                    /// <param name="height">rectangle height</param>
                    public static void FillRectangle(System.Drawing.Graphics e,
                        System.Drawing.SolidBrush brush, double x, double y, double width, double height)
                    {
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }
                        if (ResourceStrings.Recorder != null)
                        {
                            // Fix for after print bug: disappearing lines
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;

                            // Unlike AddRectangle, the recorder call here also carries the current
                            // e.Transform along with the integer corners.
                            ResourceStrings.Recorder.AddFillRectangle(brush, (int)x, (int)y, (int)(x + width), (int)(y + height), e.Transform);
                        }
                        else
                        {
                            try
                            {
                                e.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch { Log.Error("e.FillRectangle"); }
                        }
                    }
                    #endregion

                    #region DrawEllipse
                    /// <summary>
                    /// ellipse/circle proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">width of ellipse</param>
                    /// <param name="height">height of ellipse</param>
                    public static void DrawEllipse(System.Drawing.Graphics e,
                        System.Drawing.Pen pen, double x, double y, double width, double height)
                    {
                        // While IsSuppressed is set, ellipses, pies, arcs and strings are skipped
                        // entirely, on both the recorder and the direct path.
                        if (IsSuppressed) return;
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }
                        if (ResourceStrings.Recorder != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;

                            // Because x * 0 and y * 0 are zero, AddEllipse receives the position
                            // plus width and height, not the far corner as AddRectangle does.
                            ResourceStrings.Recorder.AddEllipse(pen, (int)x, (int)y, (int)(x * 0 + width), (int)(y * 0 + height));
                        }
                        else
                        {
                            try
                            {
                                e.DrawEllipse(pen, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch { Log.Error("e.DrawEllipse"); }
                        }
                    } // DrawEllipse

                    /// <summary>
                    /// ellipse proxy function (polyline implementation)
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="pen">pen</param>
                    /// <param name="x">center x coord</param>
                    /// <param name="y">center y coord</param>
                    /// <param name="rx">x radii</param>
                    /// <param name="ry">y radii</param>
                    /// <param name="type">-- no longer used</param>
                    /// <param name="l_rot">-- no longer used</param>
                    /// <param name="c_scal_x">-- no longer used</param>
                    /// <param name="c_scal_y">-- no longer used</param>
                    /// <param name="l_scal_x">-- no longer used</param>
                    /// <param name="l_scal_y">-- no longer used</param>
                    public static void DrawEllipse(System.Drawing.Graphics e,
                        System.Drawing.Pen pen, double x, double y, double rx, double ry,
                        double type, double l_rot, double c_scal_x, double c_scal_y,
                        double l_scal_x, double l_scal_y
                        )
                    {
                        if (IsSuppressed) return;
                        // Approximates the ellipse with ResourceStrings.EllipseSegments straight
                        // segments around the centre (x, y), drawn directly on e and not through
                        // the recorder.
                        int seg_pts = ResourceStrings.EllipseSegments;
                        double segm = (2 * Math.PI / (double)seg_pts);

                        System.Drawing.PointF[] points = new System.Drawing.PointF[seg_pts + 1];
                        double a = 0.0;
                        // Each step moves the angle by 2*pi / seg_pts. With 4 segments the points
                        // are (x+rx, y), (x, y+ry), (x-rx, y) and (x, y-ry), which draws a
                        // diamond.
                        for (int i_points = 0; i_points < seg_pts; ++i_points)
                        {
                            points[i_points].X = (float)(x + rx * Math.Cos(a));
                            points[i_points].Y = (float)(y + ry * Math.Sin(a));
                            a += segm;
                        }
                        // Repeating the first point in the extra final slot closes the outline.
                        points[seg_pts] = points[0];
                        try
                        {
                            e.DrawLines(pen, points);
                        }
                        catch { Log.Error("e.DrawLines"); }
                    } // DrawEllipse

                    /// <summary>
                    /// filled ellipse/circle proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="brush">brush</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">width of ellipse</param>
                    /// <param name="height">height of ellipse</param>
                    public static void FillEllipse(System.Drawing.Graphics e,
                        System.Drawing.SolidBrush brush, double x, double y, double width, double height)
                    {
                        if (IsSuppressed) return;
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }
                        if (ResourceStrings.Recorder != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;

                            // As with DrawEllipse, the recorder gets position plus width and
                            // height, and sizes below 1 are raised to 1 first.
                            ResourceStrings.Recorder.AddFillEllipse(brush, (int)x, (int)y, (int)(x * 0 + width), (int)(y * 0 + height));
                        }
                        else
                        {
                            try
                            {
                                e.FillEllipse(brush, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch { Log.Error("e.FillEllipse"); }
                        }
                    } // FillEllipse
                    #endregion

                    #region FillPie
                    /// <summary>
                    /// filled circle sector proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="brush">brush</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">width of ellipse</param>
                    /// <param name="height">height of ellipse</param>
                    /// <param name="start_angle">start angle</param>
                    /// <param name="sweep_angle">sweep_angle</param>
                    public static void FillPie(System.Drawing.Graphics e,
                        System.Drawing.Brush brush, double x, double y, double width, double height,
                        double start_angle, double sweep_angle)
                    {
                        // Start angles of 360 or more are reduced below 360; negative start angles
                        // are left as they are unless a mirror branch changes them.
                        if (IsSuppressed) return;
                        while (start_angle >= 360) start_angle -= 360;
                        // Mirroring across the vertical axis reverses the sweep and maps start to
                        // 180 - start. Start 30 with sweep 60 becomes start 150 with sweep -60,
                        // which covers the mirror image of 30..90.
                        if (width < 0)
                        {                                                   // mirror x
                            x += width; width = -width;
                            sweep_angle = -sweep_angle;
                            start_angle = 180 - start_angle;
                            while (start_angle < 0) start_angle += 360;
                        }
                        // Mirroring across the horizontal axis maps start to 360 - start: 30 with
                        // sweep 60 becomes 330 with sweep -60. When both sizes are negative, the
                        // sweep sign is flipped twice and ends up as it started.
                        if (height < 0)
                        {                                                   // mirror y
                            y += height; height = -height;
                            sweep_angle = -sweep_angle;
                            start_angle = 360 - start_angle;
                            while (start_angle < 0) start_angle += 360;
                        }
                        // The pie is always drawn on e directly; errors are logged and swallowed.
                        try
                        {
                            e.FillPie(brush, (float)x, (float)y, (float)width, (float)height,
                                (float)start_angle, (float)sweep_angle);
                        }
                        catch { Log.Error("e.FillPie"); }
                    }
                    #endregion                

                    #region DrawArc
                    /// <summary>
                    /// circle sector proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="x">x coord of ul corner</param>
                    /// <param name="y">y coord of ul corner</param>
                    /// <param name="width">width of ellipse</param>
                    /// <param name="height">height of ellipse</param>
                    /// <param name="start_angle">start angle</param>
                    /// <param name="sweep_angle">sweep_angle</param>
                    public static void DrawArc(System.Drawing.Graphics e, System.Drawing.Pen pen,
                        double x, double y, double width, double height,
                        double start_angle, double sweep_angle)
                    {
                        // Applies the same angle reduction and mirroring as FillPie, then draws
                        // the arc outline directly on e.
                        if (IsSuppressed) return;
                        while (start_angle >= 360) start_angle -= 360;
                        if (width < 0)
                        {                                                   // mirror x
                            x += width; width = -width;
                            sweep_angle = -sweep_angle;
                            start_angle = 180 - start_angle;
                            while (start_angle < 0) start_angle += 360;
                        }
                        if (height < 0)
                        {                                                   // mirror y
                            y += height; height = -height;
                            sweep_angle = -sweep_angle;
                            start_angle = 360 - start_angle;
                            while (start_angle < 0) start_angle += 360;
                        }
                        try
                        {
                            e.DrawArc(pen, (float)x, (float)y, (float)width, (float)height,
                                (float)start_angle, (float)sweep_angle);
                        }
                        catch { Log.Error("e.DrawArc"); }
                    }
                    #endregion

                    #region DrawString
#pragma warning disable 1591
                    /// <summary>
                    /// Returns a spacing factor that stretches the advances between letters so the
                    /// text spans |w|, and fills point_offsets with each letter's advance width.
                    /// The returned value is divided by |multi|, which DrawString passes as its
                    /// horizontal scale.
                    /// </summary>
                    static private double MeasureLetterScale(System.Drawing.Graphics e,
                        double w, FTComponent.Drawing2.TextHAlign h_align, string text, System.Drawing.Font drawFont,
                        System.Drawing.StringFormat stringFormat, System.Drawing.SizeF sz,
                        double multi, out double[] point_offsets)
                    {
                        int ii, length = text.Length;
                        double a, result = 0;
                        System.Drawing.SizeF measured;

                        point_offsets = new double[length];
                        // Which letters are measured as repeats depends on alignment. Left covers
                        // all but the last letter, Right covers all but the first (indexes
                        // 1..length-1), and Center covers all of them.
                        int i_start = 0, i_end = length - 1;
                        if (h_align == FTComponent.Drawing2.TextHAlign.Right)
                        { i_start++; ++i_end; }
                        else if (h_align == FTComponent.Drawing2.TextHAlign.Center)
                        { ++i_end; }

                        for (ii = i_start; ii < i_end; ++ii)
                        {
                            string letter = text.Substring(ii, 1);
                            // The letter is repeated ten times and the measured width divided by
                            // ten, so any fixed padding MeasureString adds per call counts only a
                            // tenth against each advance.
                            for (int jj = 0; jj < 9; ++jj)
                                letter += text.Substring(ii, 1);
                            measured = e.MeasureString(letter, drawFont, sz, stringFormat);
                            result += measured.Width / 10; point_offsets[ii] = measured.Width / 10;
                        }
                        double l1, l2;
                        try
                        {
                            // The letter at the aligned edge is measured on its own, padding
                            // included, and that width becomes l1, the part of the span that is
                            // not stretched. Left uses the last letter and Right uses the first.
                            if (h_align == FTComponent.Drawing2.TextHAlign.Left)
                            {
                                measured = e.MeasureString(text.Substring(length - 1, 1), drawFont, sz, stringFormat);
                                l1 = point_offsets[length - 1] = measured.Width;
                            }
                            else if (h_align == FTComponent.Drawing2.TextHAlign.Right)
                            {
                                measured = e.MeasureString(text.Substring(0, 1), drawFont, sz, stringFormat);
                                l1 = point_offsets[0] = measured.Width;
                            }
                            else
                            {
                                // Center uses the average of the first and last single-letter
                                // widths as l1. It also takes half of those two letters' advances
                                // out of the total, because centred letters only reach halfway
                                // past the first and last centres.
                                measured = e.MeasureString(text.Substring(0, 1), drawFont, sz, stringFormat);
                                l1 = measured.Width;
                                measured = e.MeasureString(text.Substring(length - 1, 1), drawFont, sz, stringFormat);
                                l2 = measured.Width;
                                result -= ((point_offsets[0] + point_offsets[length - 1]) / 2);
                                l1 = (l1 + l2) / 2;
                            }
                        }
                        catch { l1 = 0; }

                        // a is the sum of the stretchable advances. For a Left-aligned "AB" with w
                        // = 30, an A advance of 8 and a single B width of 9, the result is (30 -
                        // 9) / 8 / 1 = 2.625.
                        result += l1;
                        a = result - l1;
                        if (ColorComparer.IsZero(a))
                            return System.Math.Abs(multi);
                        else
                            return ((System.Math.Abs(w) - l1) / a) / System.Math.Abs(multi);
                    }

                    /// <summary>
                    /// Draws the text one letter at a time, stepping x by point_offsets[i] * scale.
                    /// Each letter is recorded with the current transform when a recorder exists,
                    /// and drawn otherwise.
                    /// </summary>
                    static private void DrawSpacedText(System.Drawing.Graphics e, System.Drawing.SolidBrush brush,
                        double x1, double y1, double w, FTComponent.Drawing2.TextHAlign h_align, string text, System.Drawing.Font drawFont,
                        System.Drawing.StringFormat stringFormat, double[] point_offsets, double scale)
                    {
                        try
                        {
                            // Fonts smaller than 0.1 are skipped. Any exception inside this method
                            // is swallowed without logging.
                            if (drawFont.Size < 0.1) return;
                            int length = text.Length;
                            double x_plus = x1;
                            // Left alignment walks forward from x1, starting each letter where the
                            // previous one's advance ends.
                            if (h_align == FTComponent.Drawing2.TextHAlign.Left)
                            {
                                for (int ii = 0; ii < length; ++ii)
                                {
                                    if (ResourceStrings.Recorder != null)
                                        ResourceStrings.Recorder.AddText(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat, e.Transform);
                                    else
                                        e.DrawString(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat);
                                    x_plus += point_offsets[ii] * scale;
                                }
                            }
                            else if (h_align == FTComponent.Drawing2.TextHAlign.Right)
                            {
                                // Right alignment walks backward from x1. Combined with the Far
                                // alignment DrawString sets, each letter ends at x_plus, and
                                // x_plus then moves left by that letter's advance.
                                for (int ii = length - 1; ii >= 0; --ii)
                                {
                                    if (ResourceStrings.Recorder != null)
                                        ResourceStrings.Recorder.AddText(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat, e.Transform);
                                    else
                                        e.DrawString(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat);
                                    x_plus -= point_offsets[ii] * scale;
                                }
                            }
                            else
                            {
                                // Center alignment first sums every advance, then shifts the start
                                // so the whole run is centred on x1. With offsets 4, 6 and 8,
                                // scale 1 and x1 = 100, the centres fall at 93, 98 and 105, and
                                // the run covers 91..109.
                                double str_len = point_offsets[0];
                                for (int ii = 1; ii < length; ++ii) str_len += point_offsets[ii];
                                x_plus -= System.Math.Abs(str_len * scale) / 2 - point_offsets[0] / 2 * scale;
                                for (int ii = 0; ii < length; ++ii)
                                {
                                    if (ResourceStrings.Recorder != null)
                                        ResourceStrings.Recorder.AddText(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat, e.Transform);
                                    else
                                        e.DrawString(text.Substring(ii, 1), drawFont, brush, (float)x_plus, (float)y1, stringFormat);
                                    if (ii < length - 1) x_plus += (point_offsets[ii] + point_offsets[ii + 1]) / 2 * scale;
                                }
                            }
                        }
                        catch { }
                    }
#pragma warning restore 1591

                    /// <summary>
                    /// string proxy function
                    /// </summary>
                    /// <param name="e">drawing context</param>
                    /// <param name="myMatrix">current transformation</param>
                    /// <param name="brush">brush</param>
                    /// <param name="x1">x coord of ul corner</param>
                    /// <param name="y1">y coord of ul corner</param>
                    /// <param name="w">width of box</param>
                    /// <param name="h">height of box</param>
                    /// <param name="font_name">font name</param>
                    /// <param name="height">font height</param>
                    /// <param name="h_align">x-alignment</param>
                    /// <param name="v_align">y-alignment</param>
                    /// <param name="attribs">font attributes</param>
                    /// <param name="text">text</param>
                    /// <param name="is_boxtext">fit the text into the box</param>
                    /// <param name="ldots">shorten the text with dots instead of shrinking its width</param>
                    static public void DrawString(System.Drawing.Graphics e,
                        System.Drawing.Drawing2D.Matrix myMatrix, System.Drawing.SolidBrush brush,
                        double x1, double y1, double w, double h, string font_name, double height,
                        FTComponent.Drawing2.TextHAlign h_align, FTComponent.Drawing2.TextVAlign v_align,
                        System.Drawing.FontStyle attribs, string text, bool is_boxtext, bool ldots)
                    {
                        // A height, box width or box height close to zero, or null text, draws
                        // nothing.
                        if (IsSuppressed) return;
                        if (ColorComparer.NearlyEqual(height, 0f) || ColorComparer.NearlyEqual(w, 0f) || ColorComparer.NearlyEqual(h, 0f)) return;
                        if (text == null) return;
                        float mirr = 1;
                        // A negative font height means vertical mirroring: the font is built with
                        // the positive size, and mirr = -1 flips y through the transform below.
                        if (height < 0)
                        {
                            height = -height;
                            mirr = -1;
                        }
                        try
                        {
                            // The font comes from ResourceStrings.GetFont for this Graphics, and
                            // the alignments are converted to StringFormat values that are used
                            // both to measure and to draw.
                            System.Drawing.Font drawFont = ResourceStrings.GetFont(e, font_name, height, attribs);
                            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                            if (h_align == FTComponent.Drawing2.TextHAlign.Left)
                                stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                            else if (h_align == FTComponent.Drawing2.TextHAlign.Right)
                                stringFormat.Alignment = System.Drawing.StringAlignment.Far;
                            else
                                stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                            if (v_align == FTComponent.Drawing2.TextVAlign.Top)
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                            else if (v_align == FTComponent.Drawing2.TextVAlign.Bottom)
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                            else
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            // Box mode fits the whole string into the w-by-h rectangle with one
                            // DrawString call. It uses no recorder, no letter spacing and no
                            // mirroring.
                            if (is_boxtext)
                            {
                                double old_height = drawFont.Size;
                                // The layout area is ten times the box, so MeasureString reports
                                // the text's natural size instead of clipping it to the box; the
                                // fit test compares that size with w and h.
                                System.Drawing.SizeF layoutSize = new System.Drawing.SizeF((float)System.Math.Abs(w) * 10, (float)System.Math.Abs(h) * 10);
                                while (true)
                                {
                                    System.Drawing.SizeF result2 = e.MeasureString(text, drawFont, layoutSize, stringFormat);
                                    // Without ldots, the font shrinks in steps of 0.5 until the
                                    // text fits or the font size is 0.5 or less. Past that point
                                    // the text is drawn even if it overflows.
                                    if (ldots == false)
                                    {
                                        if (result2.Width <= w && result2.Height <= h) break;
                                        if (drawFont.Size <= 0.5) break;
                                        drawFont = ResourceStrings.GetFont(e, font_name, old_height -= 0.5, attribs);
                                    }
                                    else
                                    {
                                        // With ldots, height is fixed by shrinking the font, while
                                        // width is fixed by trimming the text.
                                        if (result2.Height > h)
                                        {
                                            if (drawFont.Size <= 0.5) break;
                                            drawFont = ResourceStrings.GetFont(e, font_name, old_height -= 0.5, attribs);
                                        }
                                        else
                                        {
                                            if (text == null || text.Length < 4 || result2.Width <= w) break;
                                            // Each trim keeps all but the last four characters and
                                            // appends three dots, so the text gets one character
                                            // shorter: "Hello World" becomes "Hello W..." and then
                                            // "Hello ...". Trimming stops once the width fits or
                                            // fewer than four characters remain.
                                            text = text.Remove(text.Length - 4) + "...";
                                        }
                                    }
                                }
                                e.DrawString(text, drawFont, brush,
                                    new System.Drawing.Rectangle((int)x1, (int)y1, (int)w, (int)h),
                                    stringFormat
                                );
                            }
                            else
                            {
                                // Trailing spaces are measured so that spaces still receive an
                                // advance in the per-letter measurements.
                                stringFormat.FormatFlags = System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
                                System.Drawing.SizeF layoutSize = new System.Drawing.SizeF((float)System.Math.Abs(w) * 10, (float)System.Math.Abs(h) * 10);
                                System.Drawing.SizeF result2 = e.MeasureString(text, drawFont);
                                System.Drawing.Drawing2D.GraphicsState gs = null;
                                bool need_restore = false;
                                // scale is -1 when w is negative, which mirrors the text
                                // horizontally, and it is multiplied by ResourceStrings.TextScale
                                // when that value differs from 1.
                                double scale = System.Math.Sign(w / result2.Width);
                                if (!ColorComparer.NearlyEqual(ResourceStrings.TextScale, 1)) scale *= ResourceStrings.TextScale;
                                // A transform is only installed when there is horizontal scaling
                                // or mirroring. Otherwise the letters are drawn under whatever
                                // transform the Graphics already has.
                                if (!ColorComparer.NearlyEqual(scale, 1) || !ColorComparer.NearlyEqual(mirr, 1))
                                {
                                    System.Drawing.Drawing2D.Matrix save;
                                    if (myMatrix == null)
                                    {
                                        save = new System.Drawing.Drawing2D.Matrix();
                                        need_restore = true;
                                    }
                                    else save = myMatrix.Clone();
                                    scale = System.Math.Sign(w / result2.Width);
                                    if (!ColorComparer.NearlyEqual(ResourceStrings.TextScale, 1)) scale *= ResourceStrings.TextScale;
                                    // All three operations are prepended, so points are moved by
                                    // -x1,-y1, scaled, moved back, and only then passed through
                                    // the base matrix; the scaling therefore pivots on (x1, y1).
                                    // With x1 = 50 and scale -1, x = 60 maps to 40.
                                    save.Translate((float)x1, (float)y1, System.Drawing.Drawing2D.MatrixOrder.Prepend);
                                    save.Scale((float)scale, mirr, System.Drawing.Drawing2D.MatrixOrder.Prepend);
                                    save.Translate((float)-x1, (float)-y1, System.Drawing.Drawing2D.MatrixOrder.Prepend);
                                    // Without a myMatrix the base is the identity matrix, and the
                                    // Graphics state is saved so it can be restored exactly. With
                                    // a myMatrix, the finally block puts myMatrix back instead.
                                    if (need_restore) gs = e.Save();
                                    e.Transform = save;
                                }
                                try
                                {
                                    double[] value;
                                    // The letter spacing is derived from the box width, alignment
                                    // and scale, and the per-letter advances come back through
                                    // value for DrawSpacedText.
                                    double letter_scale = MeasureLetterScale(e, w, h_align, text, drawFont, stringFormat, layoutSize, scale, out value);
                                    // When TextScale is not 1, a fixed spacing factor of 0.9
                                    // replaces the computed letter_scale, and the text is no
                                    // longer stretched to w.
                                    if (!ColorComparer.NearlyEqual(ResourceStrings.TextScale, 1))
                                        DrawSpacedText(e, brush, x1, y1, w, h_align, text, drawFont, stringFormat, value, 0.9);
                                    else
                                        DrawSpacedText(e, brush, x1, y1, w, h_align, text, drawFont, stringFormat, value, letter_scale);
                                }
                                finally
                                {
                                    // The restore runs even if drawing throws, so the temporary
                                    // scaling never leaks into later drawing on the same Graphics.
                                    if (gs != null)
                                        e.Restore(gs);
                                    else if (myMatrix != null)
                                        e.Transform = myMatrix;
                                }
                            }
                        }
                        catch { Log.Error("e.DrawString"); }
                    }
                    #endregion
                #endregion
                } // struct LayerPrimitive
            #endregion
            } // class Layer
        #endregion
        }// class Drawing2
    }// class FTComponent
}
