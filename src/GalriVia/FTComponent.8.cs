/*
 * Renders text into GDI+ graphics and measures its extent. The largest routine takes lines of
 * text, can word-wrap them to a box width, splits each line on tabs into columns, and sizes each
 * column in proportion to its widest measured cell. It then draws an optional background, grid
 * lines and every cell, mirroring through a temporary transform when the width or height is
 * negative. A draw_cache struct passed by reference carries measured widths and per-row scales
 * between calls, keyed on w, h and height. A smaller method draws one aligned string, and an
 * instance method works out a bounding box for its stored lines around an anchor point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GC = System.GC;

namespace GalriVia {
    public partial class FTComponent : _c8a_, System.Collections.IEnumerable {

        public partial class _c8e_ {

            public partial class _c90_ {

                public partial struct _s20_ {

                    /// <summary>
                    /// Draws text as a table inside the box at (x1,y1) of size w by h, with rows
                    /// from the array and columns from tab characters. A negative height flips rows
                    /// upward and a negative w mirrors horizontally. offsetX and offsetY are in
                    /// half-character units. Any failure after wrapping is caught and reported to
                    /// _cd5_.Error, leaving the cache flag unset.
                    /// </summary>
                    public static void _f1652_(Graphics e, Matrix myMatrix, SolidBrush brush, double x1, double y1, double w, double h, string font_name, double height, _c8e_._f15b8_ hAlign, _c8e_._f15b9_ vAlign, FontStyle attribs, string[] text, ref _c8e_._c8f_._s1f_ draw_cache, bool do_stretch, bool ldots, bool do_wrap, double offsetX, double offsetY, Color gridColor, Color backColor) {
                        // Nothing is drawn for a null or empty line array.
                        if (text == null || text.Length < 1) return;
                        // A zero-like height, width or box height, as judged by _cd2_._f1b01_,
                        // also draws nothing, which keeps later divisions by these values from
                        // happening.
                        if (_cd2_._f1b01_(height, 0f) || _cd2_._f1b01_(w, 0f) || _cd2_._f1b01_(h, 0f)) return;
                        // Wrapping uses the absolute box width, so it behaves the same for
                        // mirrored boxes. If it throws, the catch leaves text as it was.
                        if (do_wrap) {
                            try {
                                Font font = null;
                                font = _c81_._f14d6_(e, font_name, System.Math.Abs(height), attribs);
                                var new_lines = new List<string>();
                                // Lines already narrower than the box are kept whole; only wider
                                // lines are broken up.
                                foreach (var source_line in text) if (e.MeasureString(source_line, font).Width < System.Math.Abs(w)) new_lines.Add(source_line);
                                    else {
                                        string rem = source_line;
                                        // Builds one output line per pass, starting from a single
                                        // character so that every line holds at least one
                                        // character even when that character alone is wider than
                                        // the box.
                                        while (rem.Length > 0) {
                                            string line = rem.Substring(0, 1);
                                            rem = rem.Substring(1);
                                            // last_space holds the index within line of the most
                                            // recent space, and idd is the index of the character
                                            // just appended. Since the line starts with one
                                            // character at index 0, the first appended character
                                            // is index 1.
                                            int last_space = -1, idd = 0;
                                            while (true) {
                                                // The line closes once it reaches the box width or
                                                // the source runs out.
                                                if (e.MeasureString(line, font).Width >= System.Math.Abs(w) || rem.Length < 1) {
                                                    // When a space was seen and text remains, the line
                                                    // is cut back to just before that space, and the
                                                    // text after the space is pushed back onto rem; the
                                                    // space itself is dropped. For example, with "ab cd"
                                                    // overflowing at "ab c", line becomes "ab" and rem
                                                    // restarts with "c".
                                                    if (last_space > 0 && rem.Length > 0) { rem = line.Substring(last_space + 1) + rem; line = line.Substring(0, last_space); last_space = -1; }
                                                    new_lines.Add(line);
                                                    break;
                                                }
                                                string cur = rem.Substring(0, 1);
                                                line += cur; rem = rem.Substring(1);
                                                idd++;
                                                if (cur == " ") last_space = idd;
                                            }
                                        }
                                    }
                                // From here on the wrapped lines replace the input, so the row
                                // count n counts wrapped lines.
                                text = new_lines.ToArray();
                            } catch { }
                        }
                        // The sign of height is moved into flip, and the positive height is used
                        // for fonts and the cache key.
                        double flip = 1; if (height < 0) { height = -height; flip = -1; }
                        // The cached measurements stay valid only if the previous draw used the
                        // same w, h and height.
                        draw_cache._f11eb_ = draw_cache._f11eb_ && draw_cache.w == w && draw_cache.h == h && draw_cache.height == height;
                        // The cached _f15ee_ object is disposed and cleared when the cache is no
                        // longer valid.
                        if (!draw_cache._f11eb_ && draw_cache._f15ee_ != null) { draw_cache._f15ee_.Dispose(); draw_cache._f15ee_ = null; }
                        // The flag is cleared before measuring, so the width and scale arrays
                        // below are measured afresh and stored back into draw_cache.
                        draw_cache._f11eb_ = false;
                        try {
                            var format = new StringFormat();
                            Font font = null;
                            if (hAlign == _c8e_._f15b8_.Left) format.Alignment = StringAlignment.Near;
                            else if (hAlign == _c8e_._f15b8_.Right) format.Alignment = StringAlignment.Far;
                            else format.Alignment = StringAlignment.Center;
                            // Vertical alignment through the format applies only to a single line;
                            // multi-line text is placed row by row from y1.
                            int n = text.Length;
                            if (n == 1) {
                                if (vAlign == _c8e_._f15b9_.Top) format.LineAlignment = StringAlignment.Near;
                                else if (vAlign == _c8e_._f15b9_.Bottom) format.LineAlignment = StringAlignment.Far;
                                else format.LineAlignment = StringAlignment.Center;
                            }
                            // mcols ends as the largest number of tab-separated cells in any row.
                            // A null row counts as one empty cell.
                            int mcols = 0;
                            var cols = new List<string[]>(n);
                            for (int i = 0; i < n; i++) {
                                string[] parts;
                                if (text[i] == null) parts = new string[1] { "" };
                                else parts = text[i].Split('\t');
                                cols.Add(parts);
                                if (parts.Length > mcols) mcols = parts.Length;
                            }

                            // One entry per column, holding the widest measured cell in that
                            // column.
                            float[] best_col_w = new float[mcols];  //0=left, 1=middle, 2=right column width
                            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                            // A layout area ten times the box size, passed to _f1647_ for
                            // measuring.
                            var layout_size = new SizeF((float)System.Math.Abs(w) * 10f, (float)System.Math.Abs(h) * 10f);
                            SizeF full_widths;
                            if (draw_cache._f11eb_) full_widths = draw_cache._f1233_;
                            else {
                                font = _c81_._f14d6_(e, font_name, height, attribs);
                                for (int i = 0; i < n; i++) {
                                    var parts = cols[i];
                                    for (int c = 0; c < parts.Length; c++) {
                                        var sz = e.MeasureString(parts[c], font);
                                        if (sz.Width > best_col_w[c]) best_col_w[c] = sz.Width;
                                    }
                                }
                                full_widths = new SizeF();
                                // The total natural width is the sum of the column maxima. Each
                                // column later gets that share of w; for example, widths 30 and 70
                                // with w = 200 give columns of 60 and 140.
                                for (int c = 0; c < mcols; c++) full_widths.Width += best_col_w[c];
                                draw_cache._f1233_ = full_widths;
                            }
                            GraphicsState st = null;
                            bool do_transform = false;
                            // stretch is -1 when w is negative and +1 otherwise, since the
                            // measured total is positive.
                            var stretch = System.Math.Sign(w / full_widths.Width);
                            // A temporary transform is set up only when mirroring is needed on
                            // either axis.
                            if (!stretch.Equals(1) || !flip.Equals(1)) {
                                Matrix matrix;
                                // Without a caller matrix the graphics state is saved so it can be
                                // restored afterwards; with one, a clone is changed so the
                                // caller's matrix stays untouched.
                                if (myMatrix == null) { matrix = new Matrix(); do_transform = true; }
                                else matrix = myMatrix.Clone();
                                // With Prepend order, points are first moved by (-x1,-y1), then
                                // scaled by (stretch, flip), then moved back, so the mirror pivots
                                // on (x1,y1).
                                matrix.Translate((float)x1, (float)y1, MatrixOrder.Prepend);
                                matrix.Scale((float)stretch, (float)flip, MatrixOrder.Prepend);
                                matrix.Translate((float)-x1, (float)-y1, MatrixOrder.Prepend);
                                if (do_transform) st = e.Save();
                                e.Transform = matrix;
                            }
                            try {
                                // A background strip one row high is filled at (x1,y1) only when
                                // backColor is not Transparent by the _cd2_._f1b04_ check and a
                                // row is less than four text heights tall.
                                if (!_cd2_._f1b04_(backColor, Color.Transparent) && System.Math.Abs(h / n) < height * 4) {
                                    var back_brush = _c81_._f14de_(backColor);
                                    FillRectangle(e, back_brush, (float)x1, (float)y1, (float)System.Math.Abs(w), (float)System.Math.Abs(h / n));
                                }

                                if (!_cd2_._f1b04_(gridColor, Color.Transparent)) {
                                    var grid_pen = _c81_._f14db_(gridColor);
                                    // Horizontal grid lines are drawn between rows only, n-1 of
                                    // them, each h/n further along in the flip direction.
                                    double line_y = y1 + flip * (h / n);
                                    for (int i = 1; i < n; i++) {
                                        DrawLine(e, grid_pen, (float)x1, (float)line_y, (float)(x1 + System.Math.Abs(w)), (float)line_y);
                                        line_y += flip * (h / n);
                                    }
                                    // Vertical grid lines fall on column boundaries, mcols-1 of
                                    // them. With widths 30 and 70 and |w| = 200, one line sits at
                                    // x1+60.
                                    double line_x = x1 + best_col_w[0] / full_widths.Width * System.Math.Abs(w);
                                    for (int i = 1; i < mcols; i++) {
                                        DrawLine(e, grid_pen, (float)line_x, (float)y1, (float)line_x, (float)(y1 + System.Math.Abs(h)));
                                        line_x += best_col_w[i] / full_widths.Width * System.Math.Abs(w);
                                    }
                                }

                                // Offsets are scaled by half the measured width and height of
                                // "Wg", so an offsetX of 2 moves the text by one "Wg" width.
                                if (!_cd2_._f1b02_(offsetX) || !_cd2_._f1b02_(offsetY)) {
                                    var char_size = e.MeasureString("Wg", font);
                                    offsetX *= char_size.Width / 2;
                                    offsetY *= char_size.Height / 2;
                                }
                                double local_x = 0;
                                for (int c = 0; c < mcols; c++) {
                                    // col_w keeps the sign of w, while local_x advances by its
                                    // absolute value.
                                    double col_w = best_col_w[c] / full_widths.Width * w;

                                    double[][] sub_widths;
                                    double[] scale;
                                    if (draw_cache._f11eb_) { sub_widths = draw_cache._f15ed_; scale = draw_cache.scale; }
                                    else {
                                        if (font == null) font = _c81_._f14d6_(e, font_name, height, attribs);
                                        sub_widths = new double[n][];
                                        scale = new double[n];
                                        // Rows without a cell in this column, or with an empty
                                        // cell, are skipped and keep a null width array and a zero
                                        // scale.
                                        for (int i = 0; i < n; i++) if (cols[i].Length > c && cols[i][c].Length > 0) {
                                                double[] sw;
                                                scale[i] = _f1647_(e, col_w, hAlign, cols[i][c], font, format, layout_size, stretch, out sw);
                                                // Unless stretching is allowed, a scale above 1 is
                                                // capped, so text can shrink to fit but never grow.
                                                if (!do_stretch && scale[i] > 1) scale[i] = 1;
                                                sub_widths[i] = sw;
                                            }
                                        draw_cache._f15ed_ = sub_widths;
                                        draw_cache.scale = scale;
                                    }
                                    if (!draw_cache._f11eb_ || draw_cache._f15ee_ == null) {
                                        if (font == null) font = _c81_._f14d6_(e, font_name, height, attribs);
                                        double cy = y1;
                                        // For a single line, Bottom and Center move the start down
                                        // by h or h/2 in the flip direction.
                                        if (n == 1) {
                                            if (vAlign == _c8e_._f15b9_.Bottom) cy += flip * h;
                                            else if (vAlign == _c8e_._f15b9_.Center) cy += flip * h / 2;
                                        }
                                        double local_x2 = x1 + local_x;
                                        for (int i = 0; i < n; i++) {
                                            if (cols[i].Length > c && cols[i][c].Length > 0) {
                                                double line_width = sub_widths[i][0];
                                                // sub_widths holds one width per character of the
                                                // cell, and their sum is the cell's natural width
                                                // before scaling.
                                                for (int s = 1; s < cols[i][c].Length; s++) line_width += sub_widths[i][s];

                                                _f164b_(e, brush, local_x2 + offsetX, cy + offsetY, line_width * scale[i], hAlign, cols[i][c], font, format, sub_widths[i], scale[i]);
                                            }
                                            // Each row advances by h/n, so rows evenly split the
                                            // box height.
                                            cy += flip * (h / n);
                                        }
                                        local_x += System.Math.Abs(col_w);
                                    }
                                }
                            }
                            finally {
                                // Puts the graphics back either to the saved state or to the
                                // caller's matrix, even if drawing threw.
                                if (st != null) e.Restore(st);
                                else if (myMatrix != null) e.Transform = myMatrix;
                            }
                            // Only a complete draw marks the cache valid and records the key it
                            // was measured with.
                            draw_cache._f11eb_ = true;
                            draw_cache.w = w; draw_cache.h = h; draw_cache.height = height;
                        } catch { _cd5_.Error("e.DrawString"); }
                    }

                    /// <summary>
                    /// Draws one string at (x,y), using hAlign and vAlign to set how the text sits
                    /// around that point. It returns at once when _f1474_ is set, and any exception
                    /// is ignored.
                    /// </summary>
                    public static void DrawString(Graphics e, Brush brush, double x, double y, string font_name, double height, _c8e_._f15b8_ hAlign, _c8e_._f15b9_ vAlign, FontStyle attribs, string text) {
                        if (_f1474_) return;
                        try {
                            Font font = null;
                            font = _c81_._f14d6_(e, font_name, height, attribs);
                            var format = new StringFormat();
                            if (hAlign == _c8e_._f15b8_.Left) format.Alignment = StringAlignment.Near;
                            else if (hAlign == _c8e_._f15b8_.Right) format.Alignment = StringAlignment.Far;
                            else format.Alignment = StringAlignment.Center;

                            if (vAlign == _c8e_._f15b9_.Top) format.LineAlignment = StringAlignment.Near;
                            else if (vAlign == _c8e_._f15b9_.Bottom) format.LineAlignment = StringAlignment.Far;
                            else format.LineAlignment = StringAlignment.Center;
                            e.DrawString(text, font, brush, (float)x, (float)y, format);
                        }
                        catch { }
                    }

                    /// <summary>
                    /// Works out the box that the stored lines _f12fc_ take when anchored at point.
                    /// It also fills the per-line widths _f8c5_ and sets w, h, x1 and y1. It
                    /// returns an empty _s18_ when there are no lines or when measuring throws.
                    /// </summary>
                    public _s18_ _f165a_(PointD point) {
                        if (_f12fc_ == null) return new _s18_();
                        try {
                            // Measuring uses a graphics object from _c81_._f1480_ when one exists;
                            // the using block disposes it.
                            using (var gfx = _c81_._f1480_ == null ? null : _c81_._f1480_.CreateGraphics()) {
                                var font = _c81_._f14d6_(gfx, font_name, System.Math.Abs(_f82_), _f6e4_);
                                w = 0;
                                h = 0;
                                // If no font is obtained, w and h stay 0 and the box is built from
                                // the existing x1 and y1.
                                if (font != null) {
                                    int n = _f12fc_.Length;
                                    _f8c5_ = new double[n];
                                    for (int i = 0; i < n; i++) {
                                        var size = gfx.MeasureString(_f12fc_[i], font);
                                        // Widths are scaled by the magnitude of _f160b_. w keeps
                                        // the widest line, while h adds up the unscaled line
                                        // heights.
                                        _f8c5_[i] = size.Width * System.Math.Abs(_f160b_);
                                        if (_f8c5_[i] > w) w = _f8c5_[i];
                                        h += size.Height;
                                    }
                                    double px = point.X, py = point.Y;
                                    // A negative _f160b_ swaps Left and Right anchoring. For
                                    // example, w = 100 at px = 50 gives x1 = 50 for Left, -50 for
                                    // Right and 0 otherwise.
                                    if (_f160b_ >= 0 && _f15fc_ == _c8e_._f15b8_.Left || _f160b_ < 0 && _f15fc_ == _c8e_._f15b8_.Right) x1 = px;
                                    else if (_f160b_ >= 0 && _f15fc_ == _c8e_._f15b8_.Right || _f160b_ < 0 && _f15fc_ == _c8e_._f15b8_.Left) x1 = px - w;
                                    else x1 = px - w / 2;
                                    // The same rule applies vertically, with the sign of _f82_
                                    // swapping Top and Bottom.
                                    if (_f82_ >= 0 && _f15fd_ == _c8e_._f15b9_.Top || _f82_ < 0 && _f15fd_ == _c8e_._f15b9_.Bottom) y1 = py;
                                    else if (_f82_ >= 0 && _f15fd_ == _c8e_._f15b9_.Bottom || _f82_ < 0 && _f15fd_ == _c8e_._f15b9_.Top) y1 = py - h;
                                    else y1 = py - h / 2;
                                }
                                return new _s18_(x1, y1, w, h);
                            }
                        } catch { }
                        return new _s18_();
                    }

                    /// <summary>
                    /// Shorthand that forwards to the fuller Draw overload, filling its extra
                    /// parameters with PointD(0,0), 1, 1 and 0 around the given scales, rotation
                    /// and slant.
                    /// </summary>
                    public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double scaleX, double scaleY, double rotation, double slant, PointF offset, _c90_._c91_ options) { return Draw(g, ori_point, ref_point, new PointD(0, 0), 1, scaleX, 1, scaleY, 0, rotation, slant, offset, options); }
                }
            }
        }
    }
}
