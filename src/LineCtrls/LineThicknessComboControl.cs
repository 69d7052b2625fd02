/*
 * Offers the entries of LineThicknessArray as an owner-drawn drop-down list of line thicknesses.
 * Load fills the list with the row indexes 0 to n-1 and selects the row for thickness. Picking a
 * row stores that entry in thickness and passes it to ThicknessCallbackPtr. Assigning thickness
 * from outside reselects a row, which can raise the same selection change and callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LineCtrls
{
    public class _c10b_ : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private System.Windows.Forms.ComboBox LineThicknessBox;

        /// <summary>
        /// Holds one 0.0 entry until a caller supplies its own array; it must be in place before
        /// Load. Row i stands for entry i, and findClosest gives a sensible row only when entries
        /// ascend.
        /// </summary>
        public double[] LineThicknessArray = new double[1];
        /// <summary>
        /// Once the list is filled, setting this reselects a row. If the row changes, the handler
        /// overwrites the value with that row's entry, so 2.5 with entries {1, 2, 3} becomes 2 and
        /// fires the callback. -1 means no row is selected.
        /// </summary>
        public double thickness
        {
            get
            {
                return this._thickness;
            }
            set
            {
                this._thickness = value;
                this.setup_combo();
            }
        }
        public delegate void WidthCallBackDelegate(double thickness);
        /// <summary>
        /// Called after each selection change with the new thickness, or -1 when the selection is
        /// cleared.
        /// </summary>
        public WidthCallBackDelegate ThicknessCallbackPtr;
        public WidthCallBackDelegate _f207a_ { get { return ThicknessCallbackPtr; } set { ThicknessCallbackPtr = value; } }
        public double[] _f207b_ { get { return LineThicknessArray; } set { LineThicknessArray = value; } }
        /// <summary>
        /// Writing this field directly skips the row reselection that the property does.
        /// </summary>
        public double _thickness;

        public _c10b_()
        {
            this.InitializeComponent();
        }
        private void OnDrawItemForLineThickness(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            try
            {
                e.DrawBackground();
                // Index is -1 when the box shows no selection, so only the background is painted.
                if (e.Index < 0) return;
                int iRow = e.Index;
                double thickness = LineThicknessArray[iRow];
                const int LeftMargin = 4;
                Color forecolor = e.ForeColor;
                // Pen width is twice the entry and the label is the entry divided by 6, rounded to
                // two places: an entry of 3 draws a 6-pixel line labelled 0.5.
                Pen DrawPen = new System.Drawing.Pen(forecolor, (float)(thickness * 2));
                Brush textBrush = new SolidBrush(forecolor);
                double thicknessOutput = Math.Round(thickness / 6, 2);
                int CenterY = e.Bounds.Y + e.Bounds.Height / 2;
                // A disabled control draws each row as a thin gray line with no label.
                if (this.Enabled)
                {
                    e.Graphics.DrawLine(
                        DrawPen,
                        e.Bounds.X + LeftMargin + 24,
                        CenterY,
                        e.Bounds.Width - LeftMargin,
                        CenterY);

                    e.Graphics.DrawString(thicknessOutput.ToString(), this.Font, textBrush, 2, CenterY - this.Font.Height / 2);
                }
                else
                    e.Graphics.DrawLine(
                        Pens.Gray,
                        e.Bounds.X + LeftMargin + 24,
                        CenterY,
                        e.Bounds.Width - LeftMargin,
                        CenterY);

                textBrush.Dispose();
                DrawPen.Dispose();
            }
            catch
            {
            }
        }
        private void setup_combo()
        {
            try
            {
                // Before Load the list is empty, so the value is only stored, and Load applies it.
                if (LineThicknessBox.Items.Count > 0)
                    LineThicknessBox.SelectedIndex = this.findClosest(this.thickness);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the last index whose entry does not exceed thickness, allowing 1e-10 for
        /// rounding. With {1, 2, 3}, 2.5 gives 1, 3 gives 2 and 0.5 gives -1.
        /// </summary>
        private int findClosest(double thickness)
        {
            int ret = -1;
            for (int i = 0; i < this.LineThicknessArray.Length; i++)
                if (thickness >= this.LineThicknessArray[i] - 1e-10)
                    ret = i;

            return ret;
        }
        private void LineThicknessControl_Load(object sender, EventArgs e)
        {
            LineThicknessBox.SuspendLayout();
            for (int i = 0; i < this.LineThicknessArray.Length; i++)
                this.LineThicknessBox.Items.Add(i);

            // Reads the last entry, so the array needs at least one. A larger thickness is cut
            // down to that entry through the property.
            if (this.thickness > this.LineThicknessArray[this.LineThicknessArray.Length - 1])
                this.thickness = this.LineThicknessArray[this.LineThicknessArray.Length - 1];
            if (this.thickness < 0)
                this.LineThicknessBox.SelectedIndex = -1;
            else
                this.LineThicknessBox.SelectedIndex = this.findClosest(this.thickness);

            LineThicknessBox.ResumeLayout();

        }

        private void LineThicknessBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.LineThicknessBox.SelectedIndex < 0)
                {
                    // Remove the thickness
                    this.thickness = -1;
                }
                else
                {
                    // The items are int row indexes, so the item text parses back to an array
                    // position.
                    int index = Int32.Parse(this.LineThicknessBox.SelectedItem.ToString());
                    // Set the line thickness
                    this.thickness = this.LineThicknessArray[index];
                }

                // Callback
                if (ThicknessCallbackPtr != null) 
                    ThicknessCallbackPtr(this.thickness);

            }
            catch
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Owner drawing makes the box raise DrawItem for each row, and DropDownList allows only
        /// the listed indexes.
        /// </summary>
        private void InitializeComponent()
        {
            // form components
            this.LineThicknessBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();

            // LineThicknessBox
            this.LineThicknessBox.Dock = DockStyle.Fill;
            this.LineThicknessBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LineThicknessBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineThicknessBox.FormattingEnabled = true;
            this.LineThicknessBox.Location = new System.Drawing.Point(0, 0);
            this.LineThicknessBox.Name = "LineThicknessBox";
            this.LineThicknessBox.Size = new System.Drawing.Size(128, 21);
            this.LineThicknessBox.TabIndex = 0;
            this.LineThicknessBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItemForLineThickness);
            this.LineThicknessBox.SelectedIndexChanged += new System.EventHandler(this.LineThicknessBox_SelectedIndexChanged);

            // LineThicknessControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LineThicknessBox);
            this.Name = "LineThicknessControl";
            this.Size = new System.Drawing.Size(128, 21);
            this.Load += new System.EventHandler(this.LineThicknessControl_Load);
            this.ResumeLayout(false);
        }

    }
}
