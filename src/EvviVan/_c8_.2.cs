/*
 * Builds marker shapes into components and hit-tests the form's component list for components,
 * ports, line segments and resize edges at a world point. Most searches walk _f9f_._f336_ in list
 * order. They skip layer 0, layers outside 1..255 and layers that _f9f_.Layers marks as not
 * editable. Component hit testing first calls UpdateDrawOrder, which stores a negative area in
 * each component's _f15b7_ so that smaller components outrank larger ones. UnrotatePoint maps the
 * query point into a component's unrotated frame before the bounding-box tests. The rest creates
 * and removes a temporary one-port component, selects eligible components, deletes flagged ones
 * and handles the form's closing events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;
using FTComponent = GalriVia.FTComponent;

namespace EvviVan
{
    public partial class _c8_ : Form
    {
        /// <summary>
        /// Adds a signal marker centred at (x, y) to component c on layer l: a circle of radius 6
        /// with a black outline. When signal is positive the circle is filled, its outline gets
        /// width 2, and two green diagonals form an X over it. With zero or negative signal the
        /// circle stays transparent with the default width and no X is drawn.
        /// </summary>
        private void _f1b3_(GalriVia.FTComponent c, double signal, int l, double x, double y)
        {
            FTComponent._c8e_._c90_ shape = new FTComponent._c8e_._c90_();
            List<FTComponent._c8e_._c90_._s20_> items = new List<FTComponent._c8e_._c90_._s20_>();
            FTComponent._c8e_._c90_._s20_ circle = new FTComponent._c8e_._c90_._s20_();
            double radius = 6;
            Color fillColor = Color.Transparent;
            if (signal > 0)
            {
                try
                {
                    // The fill is read from the component's "sig_color" property as an integer and
                    // converted by _cce_._f1a2d_. An empty or non-numeric value falls back to
                    // yellow, and so does any exception while reading it.
                    string s = c._f1831_("sig_color");
                    Color defaultColor = Color.Yellow;
                    int draw_c = defaultColor.ToArgb();
                    if ((!String.IsNullOrEmpty(s)) && int.TryParse(s, out draw_c))
                        fillColor = GalriVia._cce_._f1a2d_(draw_c);
                    else
                        fillColor = Color.Yellow;
                }
                catch
                {
                    fillColor = Color.Yellow;
                }
            }
            circle._f162b_(new PointD(x, y), radius, (signal > 0 ? 2 : GalriVia._c81_._f1487_), Color.Black, fillColor, LineStyle.STY_STDLINE);
            items.Add(circle);
            if (signal > 0)
            {
                // Each diagonal end is offset by sqrt(12) ≈ 3.46 on both axes, so each arm reaches
                // about 4.9 units from the centre and the X stays inside the radius-6 circle.
                double x1 = x - Math.Sqrt((double)2 * 2 * 3);
                double x2 = x + Math.Sqrt((double)2 * 2 * 3);
                double y1 = y - Math.Sqrt((double)2 * 2 * 3);
                double y2 = y + Math.Sqrt((double)2 * 2 * 3);
                FTComponent._c8e_._c90_._s20_ diagonal1 = new FTComponent._c8e_._c90_._s20_();
                diagonal1.AddLine(new PointD(x1, y1), new PointD(x2, y2), GalriVia._c81_._f1487_, Color.Green, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                items.Add(diagonal1);
                FTComponent._c8e_._c90_._s20_ diagonal2 = new FTComponent._c8e_._c90_._s20_();
                diagonal2.AddLine(new PointD(x1, y2), new PointD(x2, y1), GalriVia._c81_._f1487_, Color.Green, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                items.Add(diagonal2);
            }
            shape._f16f5_(items.ToArray());
            c._f1539_._f16f5_(shape._f16f1_, l++);
        }

        /// <summary>
        /// Overlays the picture stored in _ff8_._fdcd_ under line_pic, upper-cased for the lookup,
        /// onto component c at the given layer, drawn in black with the default width. A name that
        /// is not found adds nothing, and any exception is ignored.
        /// </summary>
        private void _f1b5_(FTComponent c, int layer, string line_pic, double factor)
        {
            try
            {
                if (_ff8_._fdcd_.ContainsKey(line_pic.ToUpper()))
                {
                    FTComponent picture = _ff8_._fdcd_[line_pic.ToUpper()];
                    // By default the picture is centred on c. For example, a picture extent of
                    // 40×20 and a c extent of 20×10 give an offset of (10, 5), and the clone is
                    // shifted by (−10, −5).
                    double offset_x = (picture._f1539_.extent.Width - (double)c._f1539_.extent.Width) / 2;
                    double offset_y = (picture._f1539_.extent.Height - (double)c._f1539_.extent.Height) / 2;
                    _ca3_ port;
                    // When c's first layer has ports, the offset aligns the picture to the first
                    // port instead: on each axis it is the picture origin, minus half the picture
                    // extent, minus the port position.
                    if (c._f1539_.Layers[0]._f16f0_ > 0)
                    {
                        port = c._f1539_.Layers[0]._f16d5_[0];
                        offset_x = picture._f1539_.origin.X - picture._f1539_.extent.Width / (double)2 - port._f1539_._f1850_.X;
                        offset_y = picture._f1539_.origin.Y - picture._f1539_.extent.Height / (double)2 - port._f1539_._f1850_.Y;
                    }
                    Color draw_color = Color.Black;
                    double draw_width = GalriVia._c81_._f1487_;
                    GalriVia.FTComponent._c8e_._c90_ pic = picture._f1539_.Layers[0].Clone(true, true);
                    pic._f16be_(-offset_x, -offset_y);
                    c._f1539_._f16f5_(pic._f16f1_, layer, draw_color, draw_width);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a red cross-hair with 8-pixel arms at draw_point scaled by _fa0_ and offset by
        /// origin. When _fda_ is set it adds two circles of radius 6 and 10 centred on the same
        /// point. After the reassignment, p1 is the cross's left end (cx − 8, cy), so p1.X + 2 = cx
        /// − 6 and p1.X − 2 = cx − 10. Drawing errors are ignored, and origin is returned
        /// unchanged.
        /// </summary>
        private Point _f1b9_(Graphics g, Point origin, PointD draw_point)
        {
            try
            {
                System.Drawing.PointF p1 = new PointF((float)(draw_point.X * _fa0_ + origin.X), (float)(draw_point.Y * _fa0_ + origin.Y - 8));
                System.Drawing.PointF p2 = new PointF((float)(draw_point.X * _fa0_ + origin.X), (float)(draw_point.Y * _fa0_ + origin.Y + 8));
                g.DrawLine(Pens.Red, p1, p2);
                p1 = new PointF((float)(draw_point.X * _fa0_ + origin.X - 8), (float)(draw_point.Y * _fa0_ + origin.Y));
                p2 = new PointF((float)(draw_point.X * _fa0_ + origin.X + 8), (float)(draw_point.Y * _fa0_ + origin.Y));
                g.DrawLine(Pens.Red, p1, p2);
                if (_fda_)
                {
                    g.DrawEllipse(Pens.Red, p1.X + 2, p1.Y - 6, 12, 12);
                    g.DrawEllipse(Pens.Red, p1.X - 2, p1.Y - 10, 20, 20);
                }
            }
            catch
            {
            }
            return origin;
        }
        /// <summary>
        /// Sets each non-connector's _f15b7_ to minus its bounds area, truncated to int, so smaller
        /// components get higher values. A 10×10 box gets −100 and a 50×20 box gets −1000, so the
        /// hit test below prefers the 10×10 one. Connectors keep their existing value.
        /// </summary>
        private void UpdateDrawOrder()
        {
            foreach (FTComponent c in _f9f_._f336_)
            {
                if (c._f1579_ != _c8a_._f1577_.Connector)
                {
                    _s18_ bounds = c._f1539_._f15d7_();
                    c._f1539_._f15b7_ = -(int)(bounds.Width * bounds.Height);
                }
            }
        }
        /// <summary>
        /// Returns the top-ranked component under world point (px, py). Depending on _ff8_ mode
        /// flags, it also reports which edge or corner is hit (edge_type) or which polyline vertex
        /// or segment is hit. The out values default to _e2e_ and −1. An exception anywhere returns
        /// whatever had been found up to that point.
        /// </summary>
        private FTComponent _f1bc_(double px, double py, double zoom, out _f1ba_ edge_type, out int polyline_point_index, out int polyline_line_index, bool selectGroups, bool find_macro_members, bool find_text_boxes)
        {
            FTComponent find = null;
            edge_type = _f1ba_._e2e_;
            polyline_point_index = -1;
            polyline_line_index = -1;
            try
            {
                // The pick tolerance is 4 divided by zoom: zoom 2 gives 2 and zoom 0.5 gives 8.
                double tolerance = 4.0 / zoom;
                double bestDistance = 0;
                UpdateDrawOrder();
                foreach (FTComponent c in _f9f_._f336_)
                {
                    if (c._f1579_ != _c8a_._f1577_.Connector && !c._f17c6_ && c._f1539_.visible)
                    {
                        // A macro member (_f17ce_) is filtered by the layer of the component that
                        // _f17ca_() returns, not by its own layer.
                        int layer = c._f17ce_ ? c._f17ca_()._f1539_.layer : c._f1539_.layer;
                        if (layer == 0 || layer < 0 || layer > 255)
                            continue;
                        if (_f9f_.Layers[layer] != null && !_f9f_.Layers[layer].editable)
                            continue;
                        // The three bool parameters steer the next checks. Macro members are
                        // skipped unless find_macro_members is set. Text components and components
                        // carrying _f172f_ are skipped unless find_text_boxes is set. selectGroups
                        // decides whether members of an _f17be_ without _f17c2_ are skipped, or
                        // instead _e6a_ components without _f17c2_.
                        if (!find_macro_members && c._f17be_ != null && c._f17ce_)
                            continue;
                        if (!selectGroups && c._f17be_ != null && !c._f17be_._f17c2_)
                            continue;
                        if (selectGroups && c._f1579_ == _c8a_._f1577_._e6a_ && !c._f17c2_)
                            continue;
                        if (!find_text_boxes && (c._f1579_ == _c8a_._f1577_.Text || c._f1539_._f172f_ != null))
                            continue;
                        if (c._f1579_ == _c8a_._f1577_.Connector)
                            continue;
                        double rotation = (double)c._f1539_.rotation;
                        double x, y;
                        // Bounds come from _f15da_(0), and the point is unrotated about their
                        // centre. The test is therefore against the unrotated box, widened by the
                        // tolerance on every side.
                        _s18_ r = c._f1539_._f15da_(0);
                        UnrotatePoint(px, py, c, rotation, r, out x, out y);
                        if (r.X - tolerance <= x && x <= (r.Left + r.Width + tolerance) && (r.Y - tolerance) <= y && y <= (r.Y + r.Height + tolerance))
                        {
                            // A component with a non-empty _f17bd_ list is skipped when _f17cb_
                            // rejects it against the current layers.
                            if (c._f17bd_ != null && c._f17bd_.Count > 0 && !c._f17cb_(_f9f_.Layers))
                                continue;
                            // A higher _f15b7_ (a smaller area after UpdateDrawOrder) always wins.
                            // At equal rank, the candidate whose box centre is closer wins,
                            // measured as the larger of the x and y distances: a point 5 across
                            // and 3 down from a centre has distance 5.
                            if (find == null || c._f1539_._f15b7_ >= find._f1539_._f15b7_)
                            {
                                double distx = Math.Abs(r.X + r.Width / 2 - x);
                                double disty = Math.Abs(r.Y + r.Height / 2 - y);
                                double distance = Math.Max(distx, disty);
                                if (find == null || c._f1539_._f15b7_ > find._f1539_._f15b7_ || bestDistance > distance)
                                {
                                    find = c;
                                    bestDistance = distance;
                                }
                            }
                        }
                    }
                }
                if (find == null)
                    return null;
                // In _f9b7_ mode, a component with _f157a_ whose first layer-0 item is a line has
                // its two end points checked. They are transformed by _c5f_._f12a8_, and one
                // within 3 units of the point sets _e33_. This branch returns at once, skipping
                // the polyline and edge checks.
                if (_ff8_._f9b7_ && find._f157a_)
                {
                    FTComponent._c8e_._c90_._s20_ data = find._f1539_.Layers[0]._f16f1_[0];
                    if (data._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Line)
                    {
                        PointD edge_point1 = GalriVia._c5f_._f12a8_(find, data.x1, data.y1, 0);
                        PointD edge_point2 = GalriVia._c5f_._f12a8_(find, data.x2, data.y2, 0);
                        if (GalriVia._cd2_._f1b03_(new PointD(px, py), edge_point1, 3))
                            edge_type = _f1ba_._e33_;
                        else if (GalriVia._cd2_._f1b03_(new PointD(px, py), edge_point2, 3))
                            edge_type = _f1ba_._e33_;
                    }
                    return find;
                }
                // In _f9b9_ mode, this checks _e6c_ components whose first layer-0 item is of kind
                // _e87_ with coordinate arrays. A vertex within 3 units sets polyline_point_index;
                // the loop does not stop, so the last hit wins. Segments are searched only when no
                // vertex was hit, again keeping the last one within 3. The reported index i is the
                // segment from vertex i to i + 1.
                if (_ff8_._f9b9_ && find._f1579_ == _c8a_._f1577_._e6c_)
                {
                    FTComponent._c8e_._c90_._s20_ data = find._f1539_.Layers[0]._f16f1_[0];
                    if (data._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_._e87_ && data._f1623_ != null && data._f1624_ != null)
                    {
                        int n_coord = data._f1623_.Length;
                        if (n_coord > 0)
                        {
                            for (int i = 0; i < n_coord; i++)
                            {
                                double fx, fy;
                                fx = data._f1623_[i];
                                fy = data._f1624_[i];
                                PointD point = GalriVia._c5f_._f12a8_(find, fx, fy, 0);
                                if (GalriVia._cd2_._f1b03_(new PointD(px, py), point, 3.0))
                                    polyline_point_index = i;
                            }
                            if (polyline_point_index < 0)
                            {
                                for (int i = 0; i < n_coord - 1; i++)
                                {
                                    double x1 = data._f1623_[i];
                                    double y1 = data._f1624_[i];
                                    double x2 = data._f1623_[i + 1];
                                    double y2 = data._f1624_[i + 1];
                                    PointD p1 = GalriVia._c5f_._f12a8_(find, x1, y1, 0);
                                    PointD p2 = GalriVia._c5f_._f12a8_(find, x2, y2, 0);
                                    _s16_ line = new _s16_(p1, p2);
                                    PointD pp = new PointD(px, py);
                                    double distance = GalriVia._cd2_._f1b0c_(pp, line);
                                    if (distance < 3)
                                        polyline_line_index = i;
                                }
                            }
                        }
                    }
                }
                // Edge detection runs in _f9b7_ or _f9b8_ mode, or in _f9b9_ mode for _e6c_
                // components, but never for _e67_ components. It uses _f15d7_ bounds rather than
                // _f15da_(0).
                if ((_ff8_._f9b7_ || _ff8_._f9b8_ || (_ff8_._f9b9_ && find._f1579_ == _c8a_._f1577_._e6c_))
                    && find._f1579_ != _c8a_._f1577_._e67_)
                {
                    double rotation = (double)find._f1539_.rotation;
                    double x, y;
                    _s18_ r = find._f1539_._f15d7_();
                    UnrotatePoint(px, py, find, rotation, r, out x, out y);
                    // On the unrotated box, the corner at (r.X, r.Y) and its opposite corner give
                    // _e31_, and the other two corners give _e32_. The sides at x = r.X and x =
                    // r.X + r.Width give _e30_, and the sides at y = r.Y and y = r.Y + r.Height
                    // give _e2f_. Points farther than the tolerance from every side keep _e2e_.
                    if (Math.Abs(r.X - x) < tolerance)
                    {
                        if (Math.Abs(r.Y - y) < tolerance)
                            edge_type = _f1ba_._e31_;
                        else if (Math.Abs(r.Y + r.Height - y) < tolerance)
                            edge_type = _f1ba_._e32_;
                        else
                            edge_type = _f1ba_._e30_;
                    }
                    else if (Math.Abs(r.X + r.Width - x) < tolerance)
                    {
                        if (Math.Abs(r.Y - y) < tolerance)
                            edge_type = _f1ba_._e32_;
                        else if (Math.Abs(r.Y + r.Height - y) < tolerance)
                            edge_type = _f1ba_._e31_;
                        else
                            edge_type = _f1ba_._e30_;
                    }
                    else if (Math.Abs(r.Y - y) < tolerance)
                        edge_type = _f1ba_._e2f_;
                    else if (Math.Abs(r.Y + r.Height - y) < tolerance)
                        edge_type = _f1ba_._e2f_;
                    if (edge_type != _f1ba_._e2e_)
                    {
                        // The result is remapped by rotation in 45° steps, with each range
                        // repeated 180° later. From 22.5° to 67.5° the cycle is
                        // _e30_→_e32_→_e2f_→_e31_→_e30_. From 67.5° to 112.5°, _e30_ and _e2f_
                        // swap, and so do _e31_ and _e32_. From 112.5° to 157.5° the cycle is
                        // _e30_→_e31_→_e2f_→_e32_→_e30_. Below 22.5°, between 157.5° and 202.5°,
                        // and from 337.5° up, the value is unchanged.
                        if (rotation >= 22.5 && rotation < 67.5 || rotation >= 202.5 && rotation < 247.5)
                            if (edge_type == _f1ba_._e30_) edge_type = _f1ba_._e32_;
                            else if (edge_type == _f1ba_._e32_) edge_type = _f1ba_._e2f_;
                            else if (edge_type == _f1ba_._e2f_) edge_type = _f1ba_._e31_;
                            else edge_type = _f1ba_._e30_;
                        else if (rotation >= 67.5 && rotation < 112.5 || rotation >= 247.5 && rotation < 292.5)
                            if (edge_type == _f1ba_._e30_) edge_type = _f1ba_._e2f_;
                            else if (edge_type == _f1ba_._e2f_) edge_type = _f1ba_._e30_;
                            else if (edge_type == _f1ba_._e31_) edge_type = _f1ba_._e32_;
                            else edge_type = _f1ba_._e31_;
                        else if (rotation >= 112.5 && rotation < 157.5 || rotation >= 292.5 && rotation < 337.5)
                            if (edge_type == _f1ba_._e30_) edge_type = _f1ba_._e31_;
                            else if (edge_type == _f1ba_._e31_) edge_type = _f1ba_._e2f_;
                            else if (edge_type == _f1ba_._e2f_) edge_type = _f1ba_._e32_;
                            else edge_type = _f1ba_._e30_;
                    }
                }
            }
            catch { }
            return find;
        }

        /// <summary>
        /// Turns (px, py) by −rotation about the centre of bounds using _c8a_._f157e_, where index
        /// 1 yields x and index 0 yields y. When _cd2_._f1b01_ judges the rotation equal to 0, the
        /// point is returned as given.
        /// </summary>
        private static void UnrotatePoint(double px, double py, FTComponent c, double rotation, _s18_ bounds, out double x, out double y)
        {
            x = px;
            y = py;
            if (!GalriVia._cd2_._f1b01_(rotation, 0f))
            {
                double centerX = bounds.X + bounds.Width / 2.0;
                double centerY = bounds.Y + bounds.Height / 2.0;
                x = x - centerX;
                y = y - centerY;
                double rotatedX = _c8a_._f157e_(1, -rotation, x, y) + centerX;
                double rotatedY = _c8a_._f157e_(0, -rotation, x, y) + centerY;
                x = rotatedX;
                y = rotatedY;
            }
        }
        /// <summary>
        /// Returns the first connection line with a segment within tolerance of (x, y), reached
        /// through each component's ports. segmentIndex is set to the index of that segment's end
        /// point, so the segment runs from point i − 1 to point i. With no match it returns null
        /// and −1. List order decides, not closeness.
        /// </summary>
        private _c86_ _f1c6_(double x, double y, out int segmentIndex, bool exclude_selected, _c86_ exclude_line, _c8a_._f1578_ type)
        {
            bool filterByType = _ff8_._fa5f_._f151_;
            foreach (FTComponent c in _f9f_._f336_)
            {
                // With exclude_selected, selected components are skipped in mode _e6_. In modes
                // _e6_ and _e2_, ports connected to a selected component or to a connector are
                // also skipped.
                if (exclude_selected && _fab_ == EditMode._e6_ && c._f1539_.state == FTComponent._c8e_.State.Selected)
                    continue;
                foreach (_ca3_ port in c)
                {
                    if (exclude_selected && (_fab_ == EditMode._e6_ || _fab_ == EditMode._e2_) && (port.connection != null && (port.connection.component._f1539_.state == FTComponent._c8e_.State.Selected || port.connection.component._f1579_ == _c8a_._f1577_.Connector)))
                        continue;
                    _c86_ line = port.line;
                    if (line == null || line._f1539_.point == null)
                        continue;
                    if ((object)line == (object)exclude_line)
                        continue;
                    int layer = line._f1539_.layer;
                    if (layer == 0 || layer < 0 || layer > 255)
                        continue;
                    if (_f9f_.Layers[layer] != null && !_f9f_.Layers[layer].editable)
                        continue;
                    // Type filtering applies only when _ff8_._fa5f_._f151_ is set and a type other
                    // than NA is asked for; _f1cb_ uses the same rule.
                    if (filterByType && type != _c8a_._f1578_.NA && port._f102f_ != type)
                        continue;
                    // Line points are compared after subtracting the port origin plus 5 on each
                    // axis from the query point.
                    double px = x - port.Origin.X - 5;
                    double py = y - port.Origin.Y - 5;
                    int n_pts = line._f1539_.point.Count;
                    for (int i = 1; i < n_pts; i++)
                    {
                        PointD pt1 = line._f1539_.point[i - 1];
                        PointD pt2 = line._f1539_.point[i];
                        // The tolerance is 4 divided by _fa0_, capped at 4: _fa0_ = 2 gives 2,
                        // while _fa0_ = 0.5 still gives 4. The first test matches a horizontal
                        // segment by y and its x-span. The second compares x with pt1.X over the
                        // segment's y-span, which fits vertical segments.
                        bool horizontal = (GalriVia._cd2_._f1b01_(pt1.Y, pt2.Y));
                        if (horizontal && Math.Abs(py - pt1.Y) < Math.Min(4, 4 / _fa0_) && px >= Math.Min(pt1.X, pt2.X) && px <= Math.Max(pt1.X, pt2.X))
                        {
                            segmentIndex = i;
                            return line;
                        }
                        if (Math.Abs(px - pt1.X) < Math.Min(4, 4 / _fa0_) && py >= Math.Min(pt1.Y, pt2.Y) && py <= Math.Max(pt1.Y, pt2.Y))
                        {
                            segmentIndex = i;
                            return line;
                        }
                    }
                }
            }
            segmentIndex = -1;
            return null;
        }
        /// <summary>
        /// Returns the visible port whose rectangle, edges included, contains (x, y). It skips
        /// connectors, and skips _e67_ components unless find_triconnector is set. It also applies
        /// the layer and type filters of _f1c6_, and with exclude_selected it skips selected
        /// components in mode _e6_.
        /// </summary>
        private _ca3_ _f1cb_(double x, double y, bool exclude_selected, bool find_triconnector, _c8a_._f1578_ type)
        {
            _ca3_ find = null;
            bool filterByType = _ff8_._fa5f_._f151_;
            foreach (FTComponent c in _f9f_._f336_)
            {
                if (c._f1579_ == _c8a_._f1577_.Connector)
                    continue;
                if (exclude_selected && _fab_ == EditMode._e6_ && c._f1539_.state == FTComponent._c8e_.State.Selected)
                    continue;
                if (!find_triconnector && c._f1579_ == _c8a_._f1577_._e67_)
                    continue;
                int layer = c._f1539_.layer;
                if (layer == 0 || layer < 0 || layer > 255)
                    continue;
                if (_f9f_.Layers[layer] != null && !_f9f_.Layers[layer].editable)
                    continue;
                foreach (_ca3_ port in c)
                {
                    if (!port._f1539_.visible)
                        continue;
                    if (filterByType && type != _c8a_._f1578_.NA && port._f102f_ != type)
                        continue;
                    if (port.Origin.X <= x && x <= (port.Origin.X + port._f1539_.extent.Width) && port.Origin.Y <= y && y <= (port.Origin.Y + port._f1539_.extent.Height))
                    {
                        // Unconnected ports take priority. An unconnected port replaces a
                        // connected pick, or an unconnected pick whose component has a _f15b7_ at
                        // least as high as its own. On equal values the later port wins.
                        if (port.connection == null)
                        {
                            if ((find == null) || (find.connection != null) || (port.component._f1539_._f15b7_ <= find.component._f1539_._f15b7_))
                                find = port;
                        }
                        else
                        {
                            // A connected port is taken only when nothing is found yet, or when
                            // the current pick is also connected and has a _f15b7_ at least as
                            // high. It never replaces a pick whose connection is _fb4_.
                            if ((find == null) || ((find.connection != null) && (port.component._f1539_._f15b7_ <= find.component._f1539_._f15b7_)))
                                if (find == null || (object)find.connection != (object)_fb4_)
                                    find = port;
                        }
                    }
                }
            }
            return find;
        }

        /// <summary>
        /// Returns the first layer-0 non-connector component that carries _f172f_ with _f1600_ set
        /// and has no _f17e3_, and whose _f15d7_ bounds, widened by 4 units, contain (x, y). List
        /// order decides.
        /// </summary>
        private FTComponent _f1cc_(double x, double y)
        {
            double margin = 4;
            foreach (FTComponent c in _f9f_._f336_)
            {
                if (c._f1539_.layer != 0)
                    continue;
                if (c._f1539_._f172f_ == null)
                    continue;
                if (!c._f1539_._f172f_._f1600_)
                    continue;
                if (c._f17e3_ != null)
                    continue;
                _s18_ bounds = c._f1539_._f15d7_();

                if (c._f1579_ != _c8a_._f1577_.Connector && bounds.X - margin <= x && x <= (bounds.Left + bounds.Width + margin) && (bounds.Y - margin) <= y && y <= (bounds.Y + bounds.Height + margin))
                    return c;
            }
            return null;
        }
        public void _f1cd_()
        {
            _f9f_._f1cd_();
        }
        /// <summary>
        /// Marks as Selected each component that passes the same layer filters as the hit test,
        /// passes the _f17bd_/_f17cb_ check, and is not of type _e69_. Its ports and their lines
        /// are reset to Normal. Skipped components keep their current state.
        /// </summary>
        public void SelectAll()
        {
            foreach (FTComponent c in _f9f_._f336_)
            {
                int layer = c._f17ce_ ? c._f17ca_()._f1539_.layer : c._f1539_.layer;
                if (layer == 0 || layer < 0 || layer > 255)
                    continue;
                if (_f9f_.Layers[layer] != null && !_f9f_.Layers[layer].editable)
                    continue;
                if (c._f17bd_ != null && c._f17bd_.Count > 0 && !c._f17cb_(_f9f_.Layers))
                    continue;
                if (c._f1579_ == _c8a_._f1577_._e69_)
                    continue;
                c._f1539_.state = FTComponent._c8e_.State.Selected;
                foreach (_ca3_ port in c)
                {
                    port._f1539_.state = _ca3_._ca5_.State.Normal;
                    if (port.line != null)
                        port.line._f1539_.state = _c86_._c88_.State.Normal;
                }
            }
        }

        /// <summary>
        /// Creates an NA component at (x, y) with extent 12×12 and a single NA port of size 10×10
        /// at local (0, 0). It appends the component to _f9f_._f336_, stores it in comp and also
        /// returns it; _f1d0_ is the counterpart that removes it.
        /// </summary>
        private FTComponent _f1cf_(ref FTComponent comp, double x, double y)
        {
            comp = new FTComponent(_c8a_._f1577_.NA);
            comp._f1539_._f15d0_("default");

            comp._f1539_.Layers[0]._f16d5_ = new _ca3_[1];
            comp._f1539_.Layers[0]._f16d5_[0] = new _ca3_(_c8a_._f1578_.NA);
            _ca3_ port = comp._f1539_.Layers[0]._f16d5_[0];
            port.component = comp;
            port.layer = comp._f1539_.Layers[0];
            port._f1539_._f1850_ = new PointD(0, 0);
            port._f1539_.extent = new GalriVia._s17_(10, 10);

            comp._f1539_.origin = new GalriVia.PointD(x, y);
            comp._f1539_.extent = new GalriVia._s17_(12, 12);

            _f9f_._f336_.Add(comp);
            return comp;
        }
        /// <summary>
        /// Removes a component like the one _f1cd_ builds. If its first port is connected, the link
        /// is cleared on both sides, including the partner port's line. The component is then
        /// removed from the list, and the caller's reference is set to null. Port [0] is read
        /// whenever the port array exists, so that array must not be empty.
        /// </summary>
        private void _f1d0_(ref FTComponent comp)
        {
            if (comp._f1539_.Layers[0]._f16d5_ != null && comp._f1539_.Layers[0]._f16d5_[0].connection != null)
            {
                comp._f1539_.Layers[0]._f16d5_[0].connection.connection = null;
                comp._f1539_.Layers[0]._f16d5_[0].connection.line = null;
                comp._f1539_.Layers[0]._f16d5_[0].connection = null;
            }
            _f9f_._f336_.Remove(comp);
            comp = null;
        }
        /// <summary>
        /// On a user-initiated close, _ff8_._fb62_(this) decides whether the form may close; false
        /// cancels the close. Other close reasons skip that check and leave _f9f_ in place here.
        /// </summary>
        private void _f1d1_(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (!_ff8_._fb62_(this))
                {
                    e.Cancel = true;
                    return;
                }
                _f9f_ = null;
            }
        }
        /// <summary>
        /// After closing, the form is removed from _ff8_._f99f_, the four _ff8_ calls run in this
        /// order, and _f9f_ is released. A full garbage collection is forced unless _ff8_._f9be_ is
        /// set.
        /// </summary>
        private void _f1d2_(object sender, FormClosedEventArgs e)
        {
            _ff8_._f99f_.Remove(this);
            _ff8_._fb16_();
            _ff8_._fb9f_();
            _ff8_._fbc3_(true);
            _ff8_._fa81_();

            // Allow garbage collector to dispose this form.
            _f9f_ = null;
            if (!_ff8_._f9be_)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Deletes every component whose _f15b2_ flag is set. They are gathered into a separate
        /// list first, so _f9f_._f336_ is not changed while it is being enumerated. Nothing happens
        /// when none are flagged. Otherwise _f12c6_ runs before the removal, and _f12e9_ with
        /// "~ActionMoveObjects", then _f127f_ and _ffe_(false), run after it.
        /// </summary>
        public void _f1d3_()
        {
            GalriVia._c5f_._c60_<FTComponent> flagged = new GalriVia._c5f_._c60_<FTComponent>();
            foreach (FTComponent c in _f9f_._f336_)
            {
                if (c._f1539_._f15b2_)
                    flagged.Add(c);
            }
            if (flagged.Count > 0)
            {
                _f9f_._f12c6_();
                foreach (FTComponent c in flagged)
                    _f9f_._f336_.Remove(c);
                _f9f_._f12e9_(@"~ActionMoveObjects", true);
                _f9f_._f127f_();
                _ffe_(false);
            }
        }
    }
}
