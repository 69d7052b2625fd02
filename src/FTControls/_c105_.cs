using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FTControls
{
    public class _c105_ : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// Same minimum segment width as the drag code, used when the plus and minus buttons refit
		/// the stops.
		/// </summary>
		private const double MinStopWidth = 4; // Minimum stop width in pixels

		/// <summary>
		/// Delegate for data stops changed
		/// </summary>
		/// <param name="sender">The control whose stops changed</param>
		/// <param name="tab_stops">Tab stop positions in pixels with 0 at the start of the stripchart</param>
		public delegate void StopsChangedCallbackDelegate(object sender, double[] tab_stops);

		/// <summary>
		/// Callback raised when the tab stops change
		/// </summary>
		public StopsChangedCallbackDelegate _f2036_;	// used to warn when data changes


		/// <summary>
		/// Tab stop positions in pixels from the left side of the stripchart
		/// Null if not used
		/// </summary>
		private double[] stopPositions;

		/// <summary>
		/// Control state variables input by the user
		/// </summary>
		private string[] stopLabels;		// Tickmark names
		private double offset = 0;	// Offset in pixels from the left edge of the stripchart
		private double zoom = 1;	// Horizontal zoom scale
		private bool horizontal = true;

		/// <summary>
		/// Default font for strip chart labels
		/// </summary>
		private string labelFontName = "Microsoft Sans Serif";
		/// <summary>
		/// Default point size for strip chart labels
		/// </summary>
		private double labelPointSize = 8.25;

		/// <summary>
		/// Default font style for tab stop labels
		/// </summary>
		private System.Drawing.FontStyle labelFontStyle = FontStyle.Regular;
		/// <summary>
		/// Default foreColor for strip chart labels
		/// </summary>
		private Color labelForeColor = Color.Black;

		private System.ComponentModel.IContainer components;
		public FTControls._c106_ _f204d_;
		public System.Windows.Forms.ToolStrip _f204e_;
		public System.Windows.Forms.ToolStripButton plusButton;
		public System.Windows.Forms.ToolStripButton minusButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		public System.Windows.Forms.Panel _f204f_;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		public System.Windows.Forms.ToolStripSeparator _f2050_;


		/// <summary>
		/// Tab stop positions in pixels from the left side of the stripchart
		/// Null if not used
		/// </summary>
		public double[] _f2031_ 
		{ 
			get { return stopPositions; }
			set
            {
				// The strip is redrawn only when the stops actually change. Assigning the same
				// array again after changing it in place is not detected.
				bool dirty = StopsDiffer(value);
				stopPositions = value;
				if (dirty)
				{
					_f204d_._f2015_();
					_f204d_.Invalidate();
				}
            }
		}

		/// <summary>
		/// Labels for the tab stops, each spanning the width between two consecutive stops.
		/// Null if not used
		/// </summary>
		public string[] _f2032_ 
		{ 
			get { return stopLabels; }
			set
            {
				bool dirty = LabelsDiffer(value);
				stopLabels = value;
				if (dirty)
				{
					_f204d_._f2015_();
					_f204d_.Invalidate();
				}
            }
		}

		/// <summary>
		/// Font for tab stop labels
		/// </summary>
		public string _f2033_
		{
			get { return labelFontName; }
			set
			{
				labelFontName = value;
				_f204d_._f2015_();
				_f204d_.Invalidate();
			}
		}

		/// <summary>
		/// Pointsize for tab stop labels
		/// </summary>
		public double _f2034_
		{
			get { return labelPointSize; }
			set
			{
				labelPointSize = value;
				_f204d_._f2015_();
				_f204d_.Invalidate();
			}
		}

		/// <summary>
		/// Font Style for tab stop labels
		/// </summary>
		public FontStyle _f1ff2_
		{
			get { return labelFontStyle; }
			set
			{
				labelFontStyle = value;
				_f204d_._f2015_();
				_f204d_.Invalidate();
			}
		}

		/// <summary>
		/// ForeColor for tab stop labels
		/// </summary>
		public Color _f2035_
		{
			get { return labelForeColor; }
			set
			{
				labelForeColor = value;
				_f204d_._f2015_();
				_f204d_.Invalidate();
			}
		}

		/// <summary>
		/// Determine if dragging is happening
		/// </summary>
		public bool _f2037_
		{
			get { return WellaZa._cfb_._f2009_; }
		}

		/// <summary>
		/// Stripchart orientation. Must be set at construction time.
		/// </summary>
		public bool Horizontal
		{
			get { return horizontal; }
			set { horizontal = value; }
		}

		/// <summary>
		/// Horizontal zoom scale
		/// </summary>
		public double Zoom
		{
			get { return zoom; }
			set
			{
				// Differences of 1E-8 or less count as equal and cause no redraw.
				bool dirty = Math.Abs(zoom - value) > 1E-8;
				zoom = value;
				if (dirty)
				{
					_f204d_._f2015_();
					_f204d_.Invalidate();
				}
			}
		}

		/// <summary>
		/// Horizontal offset of chart beyond the control, in pixels
		/// </summary>
		public double Offset
		{
			get { return offset; }
			set
			{
				bool dirty = Math.Abs(offset - value) > 1E-8;
				offset = value;
				if (dirty)
				{
					_f204d_._f2015_();
					_f204d_.Invalidate();
				}
			}
		}


        /// <summary>
        /// InitializeComponent must run first because it creates _f204d_, which the splitter is
        /// attached to.
        /// </summary>
        public _c105_()
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			FTControls._c107_ splitter = new FTControls._c107_(this);
			_f204d_._f2029_(splitter);
			_f204d_._f2052_ = splitter;
        }

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
			if (_f204d_.Parent != null)
			{
				// Labels take the parent's font and the system text colour when the control loads,
				// replacing the defaults.
				Font font = (Font)_f204d_.Parent.Font.Clone();

				labelFontName = font.Name;
				labelPointSize = font.Size;
				labelFontStyle = font.Style;
				labelForeColor = SystemColors.ControlText;
			}
			_f204d_._f2015_();
		}

		/// <summary>
		/// Called on initialization or zoom/pan update
		/// </summary>
		/// <param name="stops"></param>
		/// <returns>True if the stops differ from the current ones</returns>
		private bool StopsDiffer(double[] stops)
		{
			// A null on either side always counts as a change, so setting null twice still
			// redraws.
			if (stops == null || stopPositions == null) return true;
			int count = stops.Length;
			if (count != stopPositions.Length) return true;
			for (int i = 0; i < count; i++) if (Math.Abs(stops[i] - stopPositions[i]) > 1E-8) return true;
			return false;
		}

		/// <summary>
		/// Called on initialization or zoom/pan update
		/// </summary>
		/// <param name="tickLabels"></param>
		/// <returns>True if the labels differ from the current ones</returns>
		private bool LabelsDiffer(string[] tickLabels)
		{
			if (tickLabels == null || stopLabels == null) return true;
			int count = tickLabels.Length;
			if (count != stopLabels.Length) return true;
			for (int i = 0; i < count; i++) if (tickLabels[i] != stopLabels[i]) return true;
			return false;
		}

		/// <summary>
		/// Called by button handlers to add or remove tab stops
		/// </summary>
		/// <param name="stops"></param>
		/// <param name="endValue">The position the last stop is scaled to</param>
		private void FitStops(double[] stops, double endValue)
		{
			// Scale the data to the new end point
			int count = stops.Length - 1;
			// Keeps stops[0] and scales the segments so the last stop lands on endValue.
			double scale = (endValue - stops[0]) / (stops[count] - stops[0]);

			// Reverse pass: compute the stops from last to first
			for (int i = count; i > 0; i--)
			{
				// Scale the stop width
				stops[i] = scale * (stops[i] - stops[i - 1]);

				// Make it at least the minimum
				if (stops[i] < MinStopWidth) stops[i] = (double)MinStopWidth;
			}

			// Make sure the last value is no less at least stops.Length-1 pixels away
			// from the first, which itself is >= 0
			if (endValue < stops[0] + count * MinStopWidth) stops[0] = endValue - count * MinStopWidth;

			// Housekeeping
			if (stops[0] < 0) stops[0] = 0;
			// Turns the widths back into positions with a prefix sum.
			for (int i = 1; i <= count; i++) stops[i] += stops[i - 1];
		}


		// User input button responses
		//****************************
		/// <summary>
		/// Add a tab stop to the end. This is done by adding a segment to the end.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void plusButton_Click(object sender, System.EventArgs e)
		{
			if (stopPositions == null) return;
			int count = stopPositions.Length;
			if (count < 2 || count > 100) return;
			double[] stops = new double[count + 1];
			double current = stopPositions[count-1];

			// The new position is pretty arbitrary -- next grid line
			// In this case equal to the final tickmark + its spacing
			for (int i = 0; i < count; i++) stops[i] = stopPositions[i];
			// The new stop repeats the last spacing. For example, {0,10,30} becomes {0,10,30,50},
			// and fitting it back to 30 gives scale 0.6 and {0,6,18,30}. The total length does not
			// change.
			stops[count] = 2 * stops[count-1] - stops[count - 2];

			// With the new tick, we contract the width of all stops
			FitStops(stops, current);

			_f2031_ = stops;

            // Notify changed
            if (_f2036_ != null) _f2036_(this, _f2031_);
        }
		
		private void minusButton_Click(object sender, System.EventArgs e)
		{
			if (stopPositions == null) return;
			int count = stopPositions.Length;
			// At least two stops must remain, so that one segment is left.
			if (count < 3) return;
			double[] stops = new double[count - 1];
			// The last stop is dropped and the rest are stretched to the old end. For example,
			// {0,10,30} becomes {0,10} and then {0,30}.
			double current = stopPositions[count-1];

			// The new position is the previous portion 
			for (int i = 0; i < count - 1; i++) stops[i] = stopPositions[i];

			// With the new tick, we expand the width of all stops
			FitStops(stops, current);

			// Update our measurements
			_f2031_ = stops;

            // Notify changed
            if (_f2036_ != null) _f2036_(this, _f2031_);
        }

        private void toolStrip1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The button strip covers the splitter panel, so a cursor the splitter set is reset
            // here once the pointer moves onto the buttons.
            if (_f204d_.Cursor != Cursors.Default) _f204d_.Cursor = Cursors.Default;
        }

        private void plusButton_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_f204d_.Cursor != Cursors.Default) _f204d_.Cursor = Cursors.Default;
        }

        private void minusButton_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_f204d_.Cursor != Cursors.Default) _f204d_.Cursor = Cursors.Default;
        }

        private void buttonPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_f204d_.Cursor != Cursors.Default) _f204d_.Cursor = Cursors.Default;
        }

        private void toolStripSeparator3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_f204d_.Cursor != Cursors.Default) _f204d_.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Expose these from the plot control through the top level control
		/// </summary>
		/// <param name="e"></param>
		public void _f2030_(System.Windows.Forms.KeyPressEventArgs e) { _f204d_._f2030_(e); }

		/// <summary>
		/// Cancel a drag or selection operation and redraw
		/// </summary>
		public void _f2038_()
        {
            _f204d_._f202d_();        // Abort any remaining activity
            _f204d_._f2015_();
            _f204d_.Invalidate();	// Send an Invalidate message (eventually cause an OnPaint())
            // Clears the shared drag flag on the base class, which ends a drag held by any
            // instance.
            WellaZa._cfb_._f2009_ = false;        // Kill any drag operation going on
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c105_));
			this._f204d_ = new FTControls._c106_();
			this._f204f_ = new System.Windows.Forms.Panel();
			this._f204e_ = new System.Windows.Forms.ToolStrip();
			this._f2050_ = new System.Windows.Forms.ToolStripSeparator();
			this.plusButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.minusButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._f204d_.SuspendLayout();
			this._f204f_.SuspendLayout();
			this._f204e_.SuspendLayout();
			this.SuspendLayout();
			// 
			// _f204d_
			// 
			this._f204d_.Controls.Add(this._f204f_);
			this._f204d_.Dock = System.Windows.Forms.DockStyle.Fill;
			this._f204d_.Location = new System.Drawing.Point(0, 0);
			this._f204d_.Name = "_f204d_";
			this._f204d_._f2052_ = null;
			this._f204d_.Size = new System.Drawing.Size(656, 78);
			this._f204d_.TabIndex = 0;
			// 
			// _f204f_
			// 
			this._f204f_.Controls.Add(this._f204e_);
			this._f204f_.Location = new System.Drawing.Point(451, 0);
			this._f204f_.Margin = new System.Windows.Forms.Padding(0);
			this._f204f_.Name = "_f204f_";
			this._f204f_.Size = new System.Drawing.Size(108, 78);
			this._f204f_.TabIndex = 1;
			this._f204f_.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPanel_MouseMove);
			// 
			// _f204e_
			// 
			this._f204e_.Dock = System.Windows.Forms.DockStyle.Fill;
			this._f204e_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._f204e_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._f2050_,
            this.plusButton,
            this.toolStripSeparator1,
            this.minusButton,
            this.toolStripSeparator3});
			this._f204e_.Location = new System.Drawing.Point(0, 0);
			this._f204e_.Name = "_f204e_";
			this._f204e_.Padding = new System.Windows.Forms.Padding(0);
			this._f204e_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this._f204e_.Size = new System.Drawing.Size(108, 78);
			this._f204e_.TabIndex = 0;
			this._f204e_.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseMove);
			// 
			// _f2050_
			// 
			this._f2050_.Name = "_f2050_";
			this._f2050_.Size = new System.Drawing.Size(6, 78);
			// 
			// plusButton
			// 
			this.plusButton.AutoSize = false;
			this.plusButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.plusButton.Image = ((System.Drawing.Image)(resources.GetObject("plusButton.Image")));
			this.plusButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.plusButton.Margin = new System.Windows.Forms.Padding(0);
			this.plusButton.Name = "plusButton";
			this.plusButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.plusButton.Size = new System.Drawing.Size(23, 22);
			this.plusButton.Text = "+";
			this.plusButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plusButton_MouseMove);
			this.plusButton.Click += new System.EventHandler(this.plusButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 78);
			// 
			// minusButton
			// 
			this.minusButton.AutoSize = false;
			this.minusButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.minusButton.Image = ((System.Drawing.Image)(resources.GetObject("minusButton.Image")));
			this.minusButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.minusButton.Margin = new System.Windows.Forms.Padding(0);
			this.minusButton.Name = "minusButton";
			this.minusButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.minusButton.Size = new System.Drawing.Size(23, 22);
			this.minusButton.Text = "-";
			this.minusButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.minusButton_MouseMove);
			this.minusButton.Click += new System.EventHandler(this.minusButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 78);
			this.toolStripSeparator3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStripSeparator3_MouseMove);
			// 
			// _c105_
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._f204d_);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "_c105_";
			this.Size = new System.Drawing.Size(656, 78);
			this._f204d_.ResumeLayout(false);
			this._f204f_.ResumeLayout(false);
			this._f204f_.PerformLayout();
			this._f204e_.ResumeLayout(false);
			this._f204e_.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
