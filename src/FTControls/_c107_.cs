using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

using FTControls;
using _cfb_ = WellaZa._cfb_;
using _c101_ = WellaZa._cfb_.TextShape;

namespace FTControls
{
    /// <summary>
    /// A splitter for a chart plot panel
    /// </summary>
    public class _c107_ : WellaZa._cfb_
    {
		/// <summary>
		/// Narrowest segment a drag may leave between two neighbouring stops, in stop units before
		/// zoom.
		/// </summary>
		private const double MinTabWidth = 4; // Minimum tab width in pixels

		/// <summary>
		/// Lightest tab border color
		/// </summary>
		private Color lightBorderColor;
		/// <summary>
		/// Second tab border color
		/// </summary>
		private Color midBorderColor;
		/// <summary>
		/// Darkest tab border color
		/// </summary>
		private Color darkBorderColor;
		/// <summary>
		/// Tab shadow color
		/// </summary>
		private Color shadowColor;

		private _c105_ owner;

		/// <summary>
		/// The splitter object to which this item is linked
		/// </summary>
		public _c105_ _f205a_
		{

            get
            {
                return owner;
            }
		}

		/// <summary>
		/// The index of the object being dragged
		/// </summary>
		private int dragIndex = -1;

		/// <summary>
		/// A copy of the tab stops array for dragging operations
		/// </summary>
		private double[] dragStops;


		/// <summary>
		/// Derives the four border shades from SystemColors.ControlDark so the strip follows the
		/// system theme.
		/// </summary>
		public _c107_(_c105_ splitter)
		{
			owner = splitter;

			Color color = SystemColors.ControlDark;
			double r = color.R;
			color = SystemColors.ControlDark;
			double g = color.G;
			color = SystemColors.ControlDark;
			double b = color.B;

			// Scale r, g, b such that if r > 201 or g > 201 or b > 203
			// it doesn't cause overflow for the light and middle color, which 
			// involves adding g+54 for light color and g+42 for middle color.
			double scale = 255.0 / (r + 54);
			scale = Math.Min(scale, 255.0 / (g + 54));
			scale = Math.Min(scale, 255.0 / (b + 52));
			// The scale only ever shrinks a channel. For example, R = 210 gives scale 255/264 ≈
			// 0.966 and R becomes 202; the cap below then takes it to 201, so light R = 255.
			if (scale < 1)
			{
				r = (int)(scale * r);
				g = (int)(scale * g);
				b = (int)(scale * b);
			}

			// Cap r, g, b so that we don't cause overflow.  
			// It seems that Color.ControlDark is never white, even when
			// everything else is set to white, but I'm going to code this anyway
			// for the sake of completeness.
			r = Math.Min(201, r);
			g = Math.Min(201, g);
			b = Math.Min(203, b);

			// The offsets here must stay within the headroom left by the caps above (54/54/52 for
			// the largest), or Color.FromArgb throws on a component above 255.
			lightBorderColor = Color.FromArgb((int)r + 54, (int)g + 54, (int)b + 52);
			midBorderColor = Color.FromArgb((int)r + 42, (int)g + 42, (int)b + 51);
			darkBorderColor = Color.FromArgb((int)r + 31, (int)g + 31, (int)b + 31);
			shadowColor = Color.FromArgb((int)r + 27, (int)g + 29, (int)b + 25);
		}

		/// <summary>
		/// Sets the tab stop value with stop[index] = newValue
		/// If this would force tab stop values beyond the last tab stop, the extra 
		/// values are not used.
		/// </summary>
		/// <param name="index">The index of the tab stop to change. 
		/// index of -1 indicates a shift of all tab stops.
		/// index of length indicates insertion of one more tab stop.</param>
		/// <param name="newValue">The new value for the tab stop</param>
		/// <returns>Returns true if the stops can be adjusted legally, false otherwise</returns>
		public bool _f205b_(int index, double newValue)
        {
			// On every path dragStops must already be allocated with the same length as stops.
			// Only the mouse-down handler clones it.
			double[] stops = owner._f2031_;
			bool retval = true;  // Return true if the knobs can be set perfectly legally
			int count = stops.Length - 1;

			// Index -1 shifts the whole strip. Here newValue is a delta, not a position, and it is
			// clamped so stop 0 never goes below 0.
			if (index < 0)
			{
				// Shift all the knobs
				if ((stops[0] + newValue) < 0)
				{
					retval = false;
					newValue = -(stops[0]);
				}
				for (int i = 0; i <= count; i++) dragStops[i] = (stops[i] + newValue);
				return retval;
			}
			else if (index == stops.Length)
			{
				// Insert a knob at the end.
				index--;
				// The end grab point sits past the button strip and its 8-pixel shadow. That
				// distance is removed so newValue becomes the position of the last stop.
				newValue -= GetButtonStripExtent() + 8; // 8 = tab shadow width
			}

			// Set the first tab stop
			if (index == 0)
			{
				// Cap the amount of slide at 0
				if (newValue < 0)
				{
					retval = false;
					newValue = 0;
				}

				// Calculate the scale factor.
				double scale = (stops[count] - newValue) / (stops[count] - stops[0]);

				// Reverse pass: compute the stops from last to first
				for (int i = count; i > 0; i--)
				{
					// Scale the stop width
					dragStops[i] = scale * (stops[i] - stops[i - 1]);

					// Make it at least the minimum
					if (dragStops[i] < MinTabWidth) dragStops[i] = (double)MinTabWidth;
				}
				// During the reverse pass dragStops holds widths, not positions. Setting stop 0
				// first lets the prefix sum below turn the widths back into positions.
				dragStops[0] = newValue;

				// Make sure we didn't use up too much tab.
				for (int i = 1; i <= count; i++)
				{
					// Because of the minimum width, the last stop can end up past its old
					// position.
					dragStops[i] += dragStops[i - 1];
				}
			}
			// Set the last tab stop
			else if (index == count)
			{
				// Copy the current stop positions
				stops.CopyTo(dragStops, 0);
				
				// Calculate the scale factor.
				double scale = (newValue - stops[0]) / (stops[count] - stops[0]);

				// Reverse pass: compute the stops from last to first
				for (int i = count; i > 0; i--)
				{
					// Scale the stop width
					dragStops[i] = scale * (stops[i] - stops[i - 1]);

					// Make it at least the minimum
					if (dragStops[i] < MinTabWidth) dragStops[i] = (double)MinTabWidth;
				}

				// See if the knob would force tab stop 0 into a negative value
				// Make sure we don't cause the tab stop index 0 to be less than 0
				if (newValue < (stops[0] + (count * MinTabWidth)))
				{
					// If the last stop is pulled closer than count minimum widths, stop 0 is moved
					// back so that every segment can keep the minimum.
					dragStops[0] = (newValue - (count * MinTabWidth));
					if (dragStops[0] < 0) 
					{
						retval = false;
						dragStops[0] = 0;
					}
				}

				// Make sure we didn't use up too much tab.
				for (int i = 1; i <= count; i++)
				{
					dragStops[i] += dragStops[i - 1];
				}
			}
			// Set some knob in the middle of the tabs
			else
			{
				// A middle stop moves only itself. A neighbour moves only when it would come
				// closer than the minimum width.
				stops.CopyTo(dragStops, 0);
				dragStops[index] = newValue;

				// Try to make the knob happy now.
				for (int i = index - 1; i >= 0; i--)
				{
					// Pushes earlier stops left one after another, so a collision spreads all the
					// way to stop 0.
					if (dragStops[i] + (double)MinTabWidth > dragStops[i + 1]) dragStops[i] = dragStops[i + 1] - (double)MinTabWidth;
				}

				// Make sure we didn't use up too much tab stop 0.
				if (dragStops[0] < 0)
				{
					// Clamping at 0 can break the spacing on the left. The forward pass below
					// restores it by pushing later stops right, which can move the dragged stop
					// past newValue.
					dragStops[0] = 0;
					retval = false;
				}

				// Make sure we didn't use up too much tab.
				for (int i = 1; i <= count; i++)
				{
					if (dragStops[i - 1] + (double)MinTabWidth > dragStops[i])
						dragStops[i] = dragStops[i - 1] + (double)MinTabWidth;
				}
				return retval;
			}
			return retval;
        }

		/// <summary>
		/// Snap z to a grid point, if possible
		/// </summary>
		/// <param name="z">The position to snap</param>
		/// <param name="i">The index of the stop that was hit</param>
		/// <param name="tolerance">The snap distance in pixels</param>
		/// <returns>True if z was snapped to a stop</returns>
		private bool SnapToStop(ref double z, out int i, double tolerance)
		{
			// On a miss, i ends equal to stops.Length, not -1.
			i = -1;
			double[] stops = owner._f2031_;
			if (stops == null) return false;

			double zoom = owner.Zoom;
			double offset = owner.Offset;

			// Grid lines
			i = 0;
			while (i < stops.Length)
			{
				// Converts a stop to a screen coordinate: (stop + offset) * zoom. When stops are
				// closer than the tolerance, the lowest index wins.
				double grid = (stops[i] + offset) * zoom;
				if (Math.Abs(grid - z) <= tolerance)
				{
					z = grid;
					return true;
				}
				i++;
			}
			return false;
		}

		///<summary>
		///Get the extra width of the toolstrip with +/- buttons
		///</summary>
		private double GetButtonStripExtent()
		{
			double extra = 0;
			if (owner.Horizontal)
			{
				// Two square buttons as wide as the strip is thick, plus three separators as wide
				// as the first separator.
				extra = 2 * Height + 3 * owner._f2050_.Size.Width;
			}
			else
			{
				extra = 2 * Width + 3 * owner._f2050_.Size.Height;
			}
			return extra;
		}

		// Base class overrides
		//*********************
		/// <summary>
		/// Draw the plot splitter
		/// </summary>
		public override void _f2015_()
        {
			_f1fd9_(); // Set our context to the top level

			// While a drag is under way, the preview in dragStops is drawn and the owner's stops
			// are left unchanged until mouse-up.
			double[] stops = dragStops != null ? dragStops : owner._f2031_;
			if (stops == null) return;

			double zoom = owner.Zoom;
			double offset = owner.Offset;
			string[] tickLabels = owner._f2032_;
			string font = owner._f2033_;
			double size = owner._f2034_;
			FontStyle fontstyle = owner._f1ff2_;
			Color foreColor = owner._f2035_;

			double left;
			double right;
			double top;
			double bottom;
			int tickCount = stops.Length;


			// Draw as horizontal tabs
			//************************
			if (owner.Horizontal)
			{
				left = (stops[0] + offset) * zoom;
				right = (stops[tickCount - 1] + offset) * zoom;

				_f1fdb_(     left, 0, right - left, Height - 1,
                    DashStyle.Solid, SystemColors.ControlDark, Color.Transparent, 1);
                _f1fdb_(left + 1, 2, right - left - 2, Height - 7,
					DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);

				_f1fda_(left + 1, 1, right - 1, 1,       // Highlight on top
					1, DashStyle.Solid, Color.White, 1);
				_f1fda_(left + 1, Height - 4, right - 1, Height - 4,	// Dim on bottom
					1, DashStyle.Solid, lightBorderColor, 1);
				_f1fda_(left + 1, Height - 3, right - 1, Height - 3,	// Dim on bottom
					1, DashStyle.Solid, midBorderColor, 1);
				_f1fda_(left + 1, Height - 2, right - 1, Height - 2,	// Dim on bottom
					1, DashStyle.Solid, darkBorderColor, 1);
				// The shadow is painted in the Control colour so it covers the ends of earlier
				// frames that reached further.
				_f1fdb_(right + 1, 0, 3, Height, DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);// 3 pixel wide shadow

				// Draw the grid lines and tick labels.
				for (int i = 1; i < tickCount; i++)
				{
					left = (stops[i] + offset) * zoom;
					if (i != tickCount - 1)
					{
						_f1fda_(left - 1, 5, left - 1, Height - 6,	// Dark gray
							1, DashStyle.Solid, shadowColor, 1);
                        _f1fda_(left    , 5, left    , Height - 6,	// White
							1, DashStyle.Solid, Color.White, 1);
					}

					if (i > 0)
					{
						right = (stops[i - 1] + offset) * zoom;
						// Label k fills the span between stops k and k+1. Missing labels are
						// skipped, and extra labels are never drawn.
						if (tickLabels != null && tickLabels.Length > i-1)
							_f1fdd_(right, 0, left - right, Height, tickLabels[i-1],
								font, size, fontstyle, 
								_c101_.Alignment.Center, false, foreColor, Color.Transparent, 1, false);
					}
				}
				owner.plusButton.Size = new System.Drawing.Size((int)Height, (int)Height);
				owner.minusButton.Size = owner.plusButton.Size;


				right = 5 + (stops[tickCount - 1] + offset) * zoom;
				double extra = GetButtonStripExtent();
				// Moves the button panel so it follows the end of the strip, 5 pixels past the
				// last stop.
				owner._f204f_.Location = new System.Drawing.Point((int)Math.Round(right), 0);
				owner._f204f_.Size = new System.Drawing.Size((int)extra,(int)Height);

				// Right shadow
				_f1fdb_(right + extra, 0, 3, Height, DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);// 3 pixel wide shadow
			}
			// Draw as vertical tabs
			//**********************
			else
			{
				top = (stops[0] + offset) * zoom;
				bottom = (stops[tickCount - 1] + offset) * zoom;

				_f1fdb_(0, top, Width - 1, bottom - top,
					DashStyle.Solid, SystemColors.ControlDark, Color.Transparent, 1);
                _f1fdb_(2, top + 1, Width - 7, bottom - top - 2,
					DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);

				_f1fda_(1, top + 1, 1, bottom - 1,       // Highlight on left
					1, DashStyle.Solid, Color.White, 1);
				_f1fda_(Width - 4, top + 1, Width - 4, bottom - 1,	// Dim on right
					1, DashStyle.Solid, lightBorderColor, 1);
				_f1fda_(Width - 3, top + 1, Width - 3, bottom - 1,	// Dim on right
					1, DashStyle.Solid, midBorderColor, 1);
				_f1fda_(Width - 2, top + 1, Width - 2, bottom - 1,	// Dim on right
					1, DashStyle.Solid, darkBorderColor, 1);
                _f1fdb_(0, bottom + 1, Width, 3, DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);// 3 pixel wide shadow

				// Draw the grid lines and tick labels.
				for (int i = 1; i < tickCount; i++)
				{
					top = (stops[i] + offset) * zoom;

					if (i != tickCount - 1)
					{
						_f1fda_(5, top - 1, Width - 6, top - 1,		// Dark gray
							1, DashStyle.Solid, shadowColor, 1);
						_f1fda_(5, top    , Width - 6, top    ,		// White
							1, DashStyle.Solid, Color.White, 1);
					}

					if (i > 0)
					{
						bottom = (stops[i - 1] + offset) * zoom;
						if (tickLabels != null && tickLabels.Length > i-1)
							_f1fdd_(0, bottom, Width, top - bottom, tickLabels[i-1],
								font, size, FontStyle.Regular, 
								_c101_.Alignment.Center, false, foreColor, Color.Transparent, 1, false);
					}
				}
				// Make sure we're in vertical layout
				owner._f204e_.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				owner.plusButton.Size = new System.Drawing.Size((int)Width, (int)Width);
				owner.minusButton.Size = owner.plusButton.Size;


				bottom = 5 + (stops[tickCount - 1] + offset) * zoom;
				double extra = GetButtonStripExtent();
				owner._f204f_.Location = new System.Drawing.Point(0,(int)Math.Round(bottom));
				owner._f204f_.Size = new System.Drawing.Size((int)Width,(int)extra);

				// Bottom shadow
				_f1fdb_(0, bottom + extra, Width, 3, DashStyle.Solid, SystemColors.Control, SystemColors.Control, 1);// 3 pixel wide shadow
			}
			// The plus button is enabled only while fewer than 100 stops exist, and the minus
			// button only while more than 2 exist, so the strip always keeps at least one segment.
			owner.plusButton.Enabled = tickCount < 100;
			owner.minusButton.Enabled = tickCount > 2; 
			// The base drawing runs last so that it paints over the strip.
			base._f2015_();
        }

		/// <summary>
		/// Hit detect the ticks and start dragging if in range.
		/// </summary>
		/// <param name="args"></param>
		/// <param name="handled"></param>
        public override int OnMouseDown_(MouseEventArgs args, ref bool handled)
        {
			if (args.Button != MouseButtons.Left) return 0;
			// Clears any preview left over from an earlier drag before hit testing.
			dragStops = null;

			_f1fba_ positions = getPositions(args.X, args.Y, 0);
			if ((positions & _f1fba_.Inside) == 0) return 0;
			// Stops the base class from starting its own thumb drag while this strip handles the
			// mouse.
			_f1fc8_ = Mode._ec1_;		// prevent thumb dragging

			double z;
			if (owner.Horizontal)
				z = args.X;
			else
				z = args.Y;
			WellaZa._c104_ panel = _f200c_;
            double[] stops = owner._f2031_;
			if (stops == null) return 0;

			double zoom = owner.Zoom;
			double offset = owner.Offset;
			// Hit tests run in order: a stop boundary first, then the end grab point, then the
			// body of the strip. A press near a stop therefore never shifts the whole strip.
			if (SnapToStop(ref z, out dragIndex, 3))			// stop boundary
			{
				dragStops = (double[])stops.Clone();
				_f1fd4_(args.X, args.Y, positions);
                _f2009_ = true;
                return 1;
			}
			else if (Math.Abs(
				GetButtonStripExtent() + 				// tab knob extra width
				(stops[stops.Length-1] + offset) * zoom + 8 - z) < 3)		// add a grab point at the end
			{
				// Index Length tells _f205b_ to treat the drag as a move of the end grab point.
				dragIndex = stops.Length;
				dragStops = (double[])stops.Clone();
				_f1fd4_(args.X, args.Y, positions);
                _f2009_ = true;
                return 1;
			}
			else if (stops != null
                && z >= (stops[0] + offset) * zoom
                && z <= (stops[stops.Length - 1] + offset) * zoom)			// on a visible panel
			{
				panel.Cursor = owner.Horizontal? Cursors.NoMoveHoriz : Cursors.NoMoveVert;
				// Index -1 turns this into a drag of the whole strip.
				dragIndex = -1;
				dragStops = (double[])stops.Clone();
				_f1fd4_(args.X, args.Y, positions);
                _f2009_ = true;
                return 1;
			}
			return 0;
		}

		/// <summary>
		/// End dragging and update the tick picture
		/// </summary>
		/// <param name="args"></param>
		/// <param name="handled"></param>
        public override int OnMouseUp_(MouseEventArgs args, ref bool handled)
        {
			// Restore mode
			if (_f1fc8_ == Mode._ec1_) _f1fc8_ = Mode.Default;

			double px, py;
			_f1fba_ positions;
			_cfb_ dragged = getDraggedObject(out px, out py, out positions);
			if (dragged != this) return 0;

			double pos = 0;
			double p;
			if (owner.Horizontal)
			{
				p = px;
				// A shift passes the distance from the press. A stop drag passes the absolute
				// pointer position and the press point p separately.
				if (dragIndex < 0) pos = args.X - px;
				else pos = args.X;
			}
			else
			{
				p = py;
				if (dragIndex < 0) pos = args.Y - py;
				else pos = args.Y;
			}

			// Invalid drag
			if (Math.Abs(p - pos) < 1.5)
			{
				_f1fd3_();
				dragStops = null;
				_f200c_.Cursor = System.Windows.Forms.Cursors.Default;
				_f2015_();
                _f2009_ = false;
                return 1;
            }
			
			// Convert tab stop offsets into full scale offsets to avoid
			// scaling and shifting issues.
			pos /= owner.Zoom;
			p /= owner.Zoom;

			if (dragIndex < 0)
				_f205b_(dragIndex, pos);
			else if (dragIndex >= owner._f2031_.Length)
				_f205b_(dragIndex, owner._f2031_[dragIndex-1] + GetButtonStripExtent() + 8 + pos - p);
			else
				_f205b_(dragIndex, owner._f2031_[dragIndex] + pos - p);

			// A copy is committed, so later previews written to dragStops cannot change the
			// owner's array.
			owner._f2031_ = (double[])dragStops.Clone();

			// Notify changed
			if (owner._f2036_ != null) owner._f2036_(owner, owner._f2031_);

			dragStops = null;
			return 1;
        }

		/// <summary>
		/// Dragging
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="handled"></param>
        public override int OnMouseMove_(double x, double y, ref bool handled)
        {
			double px, py;
			_f1fba_ positions;
			_cfb_ dragged = getDraggedObject(out px, out py, out positions);

			double p = 0;
			Cursor goodCursor = null;
			Cursor badCursor = null;
			double p1;

			// Determine the direction of the knob
			if (owner.Horizontal)
			{
				p = x;
				p1 = px;
				goodCursor = Cursors.VSplit;
				badCursor = Cursors.NoMoveHoriz;
			}
			else
			{
				p = y;
				p1 = py;
				goodCursor = Cursors.HSplit;
				badCursor = Cursors.NoMoveVert;
			}

			// Set the cursor
			WellaZa._c104_ panel = _f200c_;
            double[] stops = owner._f2031_;
			bool retval;

			// Dragging on us?
			if (dragged == this)
			{
				// Convert tab stop offsets into full scale offsets to avoid
				// scaling and shifting issues.
				p /= owner.Zoom;
				p1 /= owner.Zoom;

				// Dragging a guideline
				if (dragIndex < 0)
				{
					// In the whole-strip shift, p - p1 is the distance moved since the press, in
					// stop units.
					retval = _f205b_(dragIndex, p - p1);
					_f2015_();
					// The No cursor shows that the stops were clamped and do not follow the
					// pointer.
					if (retval)
					{
						if (panel.Cursor != badCursor)
							panel.Cursor = badCursor;
					}
					else if (panel.Cursor != Cursors.No)
						panel.Cursor = Cursors.No;
					return 1;
				}

				// Dragging a knob
				if (dragIndex >= owner._f2031_.Length)
					retval = _f205b_(dragIndex, owner._f2031_[dragIndex-1] + GetButtonStripExtent() + 8 + p - p1);
				else 
					retval = _f205b_(dragIndex, owner._f2031_[dragIndex] + p - p1);
				_f2015_();
				if (retval)
				{
					if (panel.Cursor != goodCursor)
						panel.Cursor = goodCursor;
				}
				else if (panel.Cursor != Cursors.No)
					panel.Cursor = Cursors.No;
				return 1;
			}

			// On a knob?
			int pos;
			// When not dragging, only the cursor is updated, and 0 is returned so other handlers
			// still see the move.
			bool onKnob = SnapToStop(ref p, out pos, 3);
			if (onKnob)
			{
				if (panel.Cursor != goodCursor)
					panel.Cursor = goodCursor;
			}
			// On the last knob?
			else if (stops != null &&
				Math.Abs(
					GetButtonStripExtent() + 
					 		// tab knob extra width
					(stops[stops.Length-1] + owner.Offset) * owner.Zoom + 8 - p) < 3)		// add a grab point at the end
			{
				if (panel.Cursor != goodCursor)
					panel.Cursor = goodCursor;
			}
			else if (panel.Cursor != Cursors.Default)
				panel.Cursor = Cursors.Default;
			return 0;
        }

        /// <summary>
        /// Cancels a drag in progress
        /// </summary>
        public override void _f202d_()
        {
            _f1fd3_();
            dragStops = null;
        }

        /// <summary>
        /// Cancel dragging with the Esc key
        /// </summary>
        /// <param name="e"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        public override int _f2030_(KeyPressEventArgs e, ref bool handled)
        {
            // 27 is the Escape character.
            if (e.KeyChar == 27)
            {
                double px, py;
                _f1fba_ positions;
                _cfb_ dragged = getDraggedObject(out px, out py, out positions);

                if (dragged == this)
                {
                    _f1fd3_();
                    dragStops = null;
                    _f200c_.Cursor = System.Windows.Forms.Cursors.Default;
                    _f2015_();
                    _f2009_ = false;
                    return 1;
                }
            }
            return 0;
        }

    }
}
