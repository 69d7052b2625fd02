/*
 * Holds a selectable, draggable square drawing object, a set of static helpers, and a panel that
 * hosts drawing objects. ToggleSquare reacts to clicks, rubber-band marking and drags through the
 * _cfb_ base state, and reports whether it changed. Tools converts numbers, font styles, colours
 * and dash styles to and from text with fixed en-US formatting. It also does line geometry on flat
 * x,y lists: intersections, rectangle hits and snapping to nodes or segments. _c104_ keeps a list
 * of _cfb_ objects and paints them through an offscreen bitmap. It forwards mouse and key events
 * to every object whose _f1fcb_ is false, and repaints when any object returns a nonzero change
 * count.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;
using System.Management;
using System.Collections.Generic;

namespace WellaZa
{
    // ---------------------------- Overlapping square buttons with toggle option ----------------------
    public class ToggleSquare : _cfb_
    {
        /// <summary>
        /// New squares start as 100x100 at the given position; _f2015_ then builds their outline.
        /// </summary>
        public ToggleSquare(double x, double y)
        {
            X = x;
            Y = y;
            Width = 100;
            Height = 100;
            _f2015_();
        }

        /// <summary>
        /// The parameterless form gives a 1x1 square at the origin, which callers resize
        /// afterwards.
        /// </summary>
        public ToggleSquare()
        {
            X = 0;
            Y = 0;
            Width = 1;
            Height = 1;
            _f2015_();
        }

        /// <summary>
        /// The outline is rebuilt with zero offset, i.e. at the stored X and Y, before the base
        /// class does its own update.
        /// </summary>
        public override void _f2015_()
        {
            UpdateShape(0, 0);
            base._f2015_();
        }

        public void UpdateShape(double xOffset, double yOffset)
        {
            _f1fd9_();
            // Picks a gray or transparent fill. With _f1fcd_ true, the fill is gray when _f1fcc_
            // and RubberMarked differ. With _f1fcd_ false, it is gray when either is set. For
            // example, with _f1fcd_, _f1fcc_ and RubberMarked all true, the fill is transparent,
            // the same outcome OnMouseUp_ gives by toggling _f1fcc_ off in its rubber-band branch.
            if (_cfb_._f1fcd_ ? (_f1fcc_ != RubberMarked) : (_f1fcc_ || RubberMarked))
                _f1fdb_(xOffset, yOffset, Width, Height, DashStyle.Solid, Color.Black, Color.Gray, 1);
            else
                _f1fdb_(xOffset, yOffset, Width, Height, DashStyle.Solid, Color.Black, Color.Transparent, 1);
        }

        public override int OnMouseDown_(MouseEventArgs args, ref bool handled)
        {
            // Hit-tests the press; presses outside the Inside bit return 0 at once. If
            // _cfb_._f2013_() is true, the flag is toggled. Otherwise an unset object first calls
            // _f1fdf_() and then sets it, while an already-set object stays as it is. A set object
            // then records the press point and area through _f1fd4_. When the flag changed, the
            // object returned by _f1fde_() is rebuilt, and 1 is returned so the panel repaints.
            _cfb_._f1fba_ areaclicked = getPositions(args.X, args.Y, 1.0);
            if ((areaclicked & _f1fba_.Inside) == 0)
                return 0;
            int changes = 0;
            if (_cfb_._f2013_())
            {
                _f1fcc_ = !_f1fcc_;
                changes = 1;
            }
            else if (!_f1fcc_)
            {
                _f1fdf_();
                _f1fcc_ = true;
                changes = 1;
            }
            if (_f1fcc_)
                _f1fd4_(args.X, args.Y, areaclicked);
            if (changes == 1)
                _f1fde_()._f2015_();
            return changes;
        }

        public override int OnMouseUp_(MouseEventArgs args, ref bool handled)
        {
            double xUnknown, yUnknown;
            _f1fba_ unknownArea;
            if (getDraggedObject(out xUnknown, out yUnknown, out unknownArea) != null)
            {
                // A drag counts only if the release is more than 0.5 units from the recorded start
                // on either axis. For example, with a start at (10,10) and a release at (30,15), X
                // grows by 20 and Y by 5, and the outline is rebuilt at the new position. A
                // smaller move falls through to the reset below and returns 0.
                if (_f1fcc_ && (Math.Abs(args.X - xUnknown) > 0.5 || Math.Abs(args.Y - yUnknown) > 0.5))
                {
                    X += (args.X - xUnknown);
                    Y += (args.Y - yUnknown);
                    _f2015_();
                    return 1;
                }
            }
            else
            {
                // Without a drag, in mode _ebf_, the rubber-band mark is applied. With _f1fcd_, a
                // marked square toggles its flag; otherwise the flag becomes equal to
                // RubberMarked.
                if (_f1fc8_ == Mode._ebf_)
                {
                    if (_f1fcd_)
                    {
                        if (RubberMarked)
                            _f1fcc_ = !_f1fcc_;                        
                    }
                    else
                        _f1fcc_ = RubberMarked;                    
                }                
            }

            // The mark is cleared on every path except a committed move, which returns earlier.
            RubberMarked = false;
            return 0;
        }

        public override int OnMouseMove_(double x, double y, ref bool handled)
        {
            int changes = 0;

            // NEW X Y postion           
            double xUnknown, yUnknown;
            _f1fba_ unknownArea;
            if (getDraggedObject(out xUnknown, out yUnknown, out unknownArea) != null)
            {
                // While dragging, the outline is only redrawn with the live offset; X and Y stay
                // unchanged until OnMouseUp_ commits the move.
                if (_f1fcc_ && (Math.Abs(x - xUnknown) > 0.5 || Math.Abs(y - yUnknown) > 0.5))
                {
                    UpdateShape(x - xUnknown, y - yUnknown);
                    return 1;
                }
            }
            else
            {
                // Outside a drag, mode _ebf_ lets _f2011_ decide the change count.
                if (_f1fc8_ == Mode._ebf_)
                    changes = _f2011_();
            }

            return changes;
        }
    }

    // ----------------------------- common tool routines ----------------
    public class Tools
    {
        public static double String2Double(string str)
        {
            // Null, empty or unparsable text gives NaN instead of throwing, so callers test the
            // result with double.IsNaN.
            double result = double.NaN;
            if (str != null && str != "")
            {
                try
                {
                    result = double.Parse(str, WellaZa.Tools.NUMBER_FORMAT);
                }
                catch
                {
                }
            }
            return result;
        }

        public static string _f2017_(double d) => d.ToString(WellaZa.Tools.NUMBER_FORMAT);

        public static int String2Int(string str)
        {
            // Any failure, including null, empty or overflowing text, returns int.MinValue as the
            // marker value.
            int result;
            if (!int.TryParse(str, out result))
                result = int.MinValue;
            return result;
        }

        public static char[] LIST_DELIMITERS = "; ".ToCharArray();
        /// <summary>
        /// Built with user overrides off, so the decimal separator is '.' whatever the machine's
        /// regional settings.
        /// </summary>
        public static NumberFormatInfo NUMBER_FORMAT = new CultureInfo("en-US", false).NumberFormat;

        // ----------------------------------------------------------------------------------

        public static FontStyle String2FontStyle(string str)
        {
            FontStyle result = FontStyle.Regular;
            // Entries are split on dot, comma or space and matched case-sensitively; unknown words
            // are ignored and a null or empty string gives Regular.
            foreach (string s in (str ?? "").Split(STRING2FONTSTYLE_DELIMITERS, StringSplitOptions.RemoveEmptyEntries))
            {
                if (s == "bold")
                    result |= FontStyle.Bold;
                else if (s == "italic")
                    result |= FontStyle.Italic;
                else if (s == "underline")
                    result |= FontStyle.Underline;
                else if (s == "strikeout")
                    result |= FontStyle.Strikeout;
            }
            return result;
        }

        // Returns a string that describes the font style

        public static string _f201a_(FontStyle style)
        {
            // Writes the set flags as a comma-separated list in the fixed order bold, italic,
            // underline, strikeout; for example Bold|Underline gives "bold,underline". Regular
            // gives null. Because comma is one of the String2FontStyle delimiters, the output
            // parses back to the same style.
            string result = null;
            bool first = true;
            if ((style & FontStyle.Bold) != 0)
                if (first)
                {
                    first = false;
                    result = "bold";
                }
                else
                    result += ",bold";
            if ((style & FontStyle.Italic) != 0)
                if (first)
                {
                    first = false;
                    result = "italic";
                }
                else
                    result += ",italic";
            if ((style & FontStyle.Underline) != 0)
                if (first)
                {
                    first = false;
                    result = "underline";
                }
                else
                    result += ",underline";
            if ((style & FontStyle.Strikeout) != 0)
                if (first)
                {
                    first = false;
                    result = "strikeout";
                }
                else
                    result += ",strikeout";
            return result;
        }

        public static char[] STRING2FONTSTYLE_DELIMITERS = "., ".ToCharArray();

        // ----------------------------------------------------------------------------------

        // Turns a string into a drawing color

        public static Color String2Color(string str)
        {
            // Strips '#' and spaces from both ends and reads the rest as a hex ARGB value.
            // "#FF00FF00" gives opaque green, while six digits such as "#00FF00" leave alpha 0 and
            // give a transparent colour. Null or non-hex text throws.
            int c = int.Parse(str.Trim(STRING2COLOR_DELIMITERS), NumberStyles.HexNumber);
            return Color.FromArgb(c);
        }

        // Turns a drawing color into a string

        public static string _f201c_(Color color)
        {
            // Always writes eight hex digits, alpha first, e.g. opaque red becomes "#FFFF0000",
            // which String2Color reads back.
            return String.Format("#{0:X8}", color.ToArgb());
        }

        public static char[] STRING2COLOR_DELIMITERS = "# ".ToCharArray();

        // ----------------------------------------------------------------------------------

        // Returns a string describing the dash style

        public static string _f201d_(DashStyle style)
        {
            // Only Dash, Dot and DashDot have names; every other DashStyle is written as "solid".
            if (style == DashStyle.Dash)
                return "dash";
            else if (style == DashStyle.Dot)
                return "dot";
            else if (style == DashStyle.DashDot)
                return "dashdot";
            return "solid";
        }

        // -------------------------------------------------------------------------------
		
		public static int IntersectLines(double a1x, double a1y, double b1x, double b1y, double a2x, double a2y, double b2x, double b2y, out double xIntersection, out double yIntersection)
        {
            int result = 1;
            // calculate intersection
            xIntersection = a1x;
            yIntersection = a1y;
            double divisor = b1y * b2x - b1x * b2y;
            if (Math.Abs(divisor) < 1e-10)
                result = 0; // lines are parallel or degenerated
            else
            {
                // result = 1 -> there is an intersection
                double t1 = (b1x * (a2y - a1y) + b1y * (a1x - a2x));                
                if (Math.Abs(t1) < 1e-6)
                    result = 2;  // same line, unlimited number of intersections
                else
                {
                    double t2 = t1 / divisor;
                    xIntersection = a2x + t2 * b2x;
                    yIntersection = a2y + t2 * b2y;
                }
            }
            return result;  
        }

        public static int IntersectLinesByPoints(
            double x11, double y11, double x12, double y12, 
            double x21, double y21, double x22, double y22, 
            out double xIntersection, out double yIntersection)
            => IntersectLines(x11, y11, x12 - x11, y12 - y11, x21, y21, x22 - x21, y22 - y21, out xIntersection, out yIntersection);


        public static bool LineIntersectsRect(double xL1, double yL1, double xL2, double yL2, ref RectangleF rect)
        {
            // An endpoint inside the rectangle is enough. RectangleF.Contains includes the left
            // and top edges but not the right and bottom ones.
            if (rect.Contains((float)xL1, (float)yL1) || rect.Contains((float)xL2, (float)yL2))
                return true;

            // The four edges are set half a unit inside the rectangle so that intersection points
            // on them pass Contains. For a rectangle (0,0,10,10), the edges lie at x and y 0.5 and
            // 9.5.
            double left = rect.Left + 0.5;
            double top = rect.Top + 0.5;
            double right = left + rect.Width - 1.0;
            double bottom = top + rect.Height - 1.0;
            double xSchnitt, ySchnitt;
            // Each edge test requires an intersection, a point inside the rectangle, and a point
            // between the segment's endpoints on both axes. A coordinate product of at most 0.001
            // means the point lies between the endpoints, with a small tolerance.
            if (IntersectLinesByPoints(xL1, yL1, xL2, yL2, left, top, right, top, out xSchnitt, out ySchnitt) != 0 &&
                rect.Contains((float)xSchnitt, (float)ySchnitt) && 
                (xL1 - xSchnitt) * (xL2 - xSchnitt) <= 0.001 && 
                (yL1 - ySchnitt) * (yL2 - ySchnitt) <= 0.001)
            {
                return true;
            }

            if (IntersectLinesByPoints(xL1, yL1, xL2, yL2, left, top, left, bottom, out xSchnitt, out ySchnitt) != 0 &&
                rect.Contains((float)xSchnitt, (float)ySchnitt) && 
                (xL1 - xSchnitt) * (xL2 - xSchnitt) <= 0.001 && 
                (yL1 - ySchnitt) * (yL2 - ySchnitt) <= 0.001)
            {
                return true;
            }

            if (IntersectLinesByPoints(xL1, yL1, xL2, yL2, right, top, right, bottom, out xSchnitt, out ySchnitt) != 0 &&
                rect.Contains((float)xSchnitt, (float)ySchnitt) && 
                (xL1 - xSchnitt) * (xL2 - xSchnitt) <= 0.001 && 
                (yL1 - ySchnitt) * (yL2 - ySchnitt) <= 0.001)
            {
                return true;
            }

            if (IntersectLinesByPoints(xL1, yL1, xL2, yL2, left, bottom, right, bottom, out xSchnitt, out ySchnitt) != 0 &&
                rect.Contains((float)xSchnitt, (float)ySchnitt) && 
                (xL1 - xSchnitt) * (xL2 - xSchnitt) <= 0.001 && 
                (yL1 - ySchnitt) * (yL2 - ySchnitt) <= 0.001)
            {
                return true;
            }

            return false;
        }
		
		public static double distance(double x1, double y1, double x2, double y2) => Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
		
		/// <summary>
		/// Values are read as x,y pairs, so fewer than four values (one point) returns false. On
		/// success, x and y are overwritten with the snapped position: the first vertex within
		/// radius, or the nearest point on a segment, checked segment by segment in list order.
		/// </summary>
		public static bool FindPointOnShape(List<double> points, ref double x, ref double y, int radius)
        {
            int cntOfValues = points.Count;
            if (cntOfValues < 4)
                return false;
            double x1 = points[0];  // first point in list
            double y1 = points[1];
            if (distance(x, y, x1, y1) < radius)
            {
                x = x1;
                y = y1;
                return true; // result must be set to the position of the marked intersection point
            }

            int idx = 2;
            while (idx < cntOfValues)
            {
                double x0 = x1;
                double y0 = y1;
                x1 = points[idx++];
                y1 = points[idx++];
                // check for node
                if (distance(x, y, x1, y1) < radius)
                {
                    x = x1;
                    y = y1;
                    return true; // result must be set to the position of the marked intersection point
                }

                // check of intersection
                double x2, y2;
                // The second line runs through the query point perpendicular to the segment, so
                // the intersection is the foot of the perpendicular. For the segment (0,0)-(10,0),
                // query (4,3) and radius 5, the foot is (4,0) at distance 3, so x and y become
                // (4,0).
                int result = IntersectLines(x0, y0, x0 - x1, y0 - y1, x, y, y0 - y1, x1 - x0, out x2, out y2);
                if (result == 1 &&
                    (x0 - x2) * (x1 - x2) <= 0.001 && (y0 - y2) * (y1 - y2) <= 0.000001 &&
                    distance(x, y, x2, y2) < radius)
                {
                    x = x2;
                    y = y2;
                    return true; // result must be set to the position of the marked intersection point
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the given shape points intersect with the given rectangle.<br/>
        /// The number of double values in the points list must be even.
        /// </summary>
        public static bool ShapeIntersectsRect(List<double> points, double xR, double yR, double wR, double hR)
        {
            // Each consecutive pair of points forms one segment, and the first segment touching
            // the rectangle ends the search with true.
            int cntOfValues = points.Count;
            if (cntOfValues < 4)
                return false;

            RectangleF rect = new RectangleF((float)xR, (float)yR, (float)wR, (float)hR);
            double xL1 = points[0];
            double yL1 = points[1];
            int actualValueIndex = 2;
            while (actualValueIndex < cntOfValues)
            {
                double xL2 = xL1;
                double yL2 = yL1;
                xL1 = points[actualValueIndex++];
                yL1 = points[actualValueIndex++];
                if (LineIntersectsRect(xL2, yL2, xL1, yL1, ref rect))
                    return true;
            }
            return false;
        }



        /// <summary>
        /// Returns the zero-based index of the first point closer than maxDist and leaves that
        /// point in x,y. For points {0,0, 10,10}, query (9,9) and maxDist 3, it returns 1 with x,y
        /// = (10,10). When nothing matches, x,y hold the last point scanned. With fewer than two
        /// values, it returns -1 and leaves x,y untouched.
        /// </summary>
        public static int FindNodeIndex(List<double> points, ref double x, ref double y, int maxDist)
        {
            int cntOfValues = points.Count;
            if (cntOfValues < 2)
                return -1;
            double x1 = x;
            double y1 = y;
            int idx = 0;
            while (idx < cntOfValues)
            {
                x = points[idx++];
                y = points[idx++];
                if (distance(x, y, x1, y1) < maxDist)
                    return idx / 2 - 1;
            }
            return -1;
        }


    }
}

namespace WellaZa
{
    // ---------------------------- a drawing surface that holds some drawing objects -----------------
    public class _c104_ : System.Windows.Forms.Panel
    {
        // a list of pictures handled by that surface
        protected List<_cfb_> m_gobjects;

        /// <summary>
        /// The list is created on first use, and each object gets this surface through _f200c_.
        /// </summary>
        public void _f2029_(_cfb_ obj)
        {
            // add another picture to the drawing area
            if (m_gobjects == null)
                m_gobjects = new List<_cfb_>();
            m_gobjects.Add(obj);
            obj._f200c_ = this;
        }

        /// <summary>
        /// Dropping the list makes every event handler and the paint loop return early until
        /// objects are added again.
        /// </summary>
        public void ClearObjects()
        {
            // remove all shapes from that drawing area
            m_gobjects = null;
        }

        ~_c104_()
        {
            if (m_buffer != null)
                m_buffer.Dispose();
        }

        /// <summary>
        /// Returns false when there is no capture and _cfb_._f1fd2_() reports true. In that case it
        /// clears the shared _f2009_ flag, restores the default cursor, runs _f202d_ and _f2015_ on
        /// every object and repaints. OnMouseMove then skips dispatching that move.
        /// </summary>
        private bool checkMouseState()
        {
            if (m_gobjects == null) return true;
            // return true, if area focus is granted
            if (!Capture && _cfb_._f1fd2_())
            {
                // keine Maustaste wird gedrückt
                _cfb_._f2009_ = false;
                Cursor = Cursors.Default;

                foreach (_cfb_ pic in m_gobjects)
                {
                    pic._f202d_();
                    pic._f2015_();
                }
                Invalidate();

                return false;
            }
            return true;
        }

        /// <summary>
        /// Left empty because OnPaint covers the whole client area from the buffer, and an erase
        /// first could flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs ignore)
        {
            // do nothing... -> no filling of background
        }


        private Bitmap m_buffer;

        protected override void OnPaint(PaintEventArgs e)
        {
            checkMouseState();

            // The bitmap is at least 1x1, because a Bitmap cannot have zero width or height, as
            // happens with a minimised or collapsed panel.
            if (m_buffer == null)
                m_buffer = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));

            // Offscreen image
            using (Graphics g = Graphics.FromImage(m_buffer))
            {
                // clear drawing area
                g.Clear(SystemColors.Window);

                if (m_gobjects != null)
                    foreach (_cfb_ pic in m_gobjects)
                        pic.draw(g, 0, 0, 1.0, 0);
            }

            // now draw buffer to the display
            using (BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(e.Graphics, ClientRectangle))
            {
                // The finished frame is copied to the screen in one step through BufferedGraphics.
                bg.Graphics.DrawImage(m_buffer, 0, 0);
                bg.Render();
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            if (m_buffer != null)
                m_buffer.Dispose();
            // The old buffer is disposed and a new one matches the new size, so the drawing is not
            // clipped or stretched.
            m_buffer = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
        }




        public void _f2015_()
        {
            if (m_gobjects == null) return;
            // Only objects whose _f1fcb_ is false are updated; the others are skipped here and in
            // every handler below.
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                    pic._f2015_();
        }

        public void _f202d_()
        {
            if (m_gobjects == null) return;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                    pic._f202d_();
        }

        protected override void OnMouseDown(MouseEventArgs args)
        {
            if (m_gobjects == null) return;
            // _cfb_._f1fd3_() runs before objects see the press and again after release in
            // OnMouseUp. Every eligible object gets the press, the last nonzero result is kept,
            // and any change triggers a repaint.
            _cfb_._f1fd3_();
            bool hasKeyPressEvent = false; // <-- needed for _cfb_.OnMouseDown_ only!
            int changes = 0;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                {
                    int res = pic.OnMouseDown_(args, ref hasKeyPressEvent);
                    if (res != 0)
                        changes = res;
                }
            if (changes != 0)
                Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs args)
        {
            if (m_gobjects == null) return;
            bool hasKeyPressEvent = false; // <-- needed for _cfb_.OnMouseUp_ only!
            int changes = 0;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                {
                    int res = pic.OnMouseUp_(args, ref hasKeyPressEvent);
                    if (res != 0)
                        changes = res;
                }
            // Shared state is reset only after all objects have handled the release, and _f2009_
            // is cleared last.
            _cfb_._f1fd3_();
            if (changes != 0)
                Invalidate();
            _cfb_._f2009_ = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (m_gobjects == null) return;
            bool hasKeyPressEvent = false;
            int changes = 0;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                {
                    int res = pic.OnMouseDoubleClick_(e.X, e.Y, ref hasKeyPressEvent);
                    if (res != 0)
                        changes = res;
                    // Unlike the other handlers, double-click dispatch stops at the first object
                    // that sets the flag, so later objects do not see the event.
                    if (hasKeyPressEvent)
                        break;
                }
            if (changes != 0)
                Invalidate();
            _cfb_._f2009_ = false;
        }



        protected override void OnMouseMove(MouseEventArgs args)
        {
            if (m_gobjects == null) return;
            // A false from checkMouseState means the state was just reset and repainted, so the
            // move is not forwarded.
            if (!checkMouseState()) return;
            bool hasKeyPressEvent = false; // <-- needed for _cfb_.OnMouseMove_ only!
            int changes = 0;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                {
                    int res = pic.OnMouseMove_(args.X, args.Y, ref hasKeyPressEvent);
                    if (res != 0)
                        changes = res;
                }
            if (changes != 0)
                Invalidate();
        }

        /// <summary>
        /// Lets a host route key presses into this surface without the panel having focus.
        /// </summary>
        public void _f2030_(KeyPressEventArgs e) => OnKeyPress(e);

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (m_gobjects == null) return;
            bool hasKeyPressEvent = false;
            int changes = 0;
            foreach (_cfb_ pic in m_gobjects)
                if (!pic._f1fcb_)
                {
                    // Every eligible object sees the key, and a nonzero change count from any of
                    // them triggers a repaint.
                    int res = pic._f2030_(e, ref hasKeyPressEvent);
                    if (res != 0)
                        changes = res;
                }
            if (changes != 0)
                Invalidate();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

    }
}
