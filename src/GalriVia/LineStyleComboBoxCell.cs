/*
 * Paints combo box cells whose values name line styles. Values starting with "~" are shown as text
 * passed through _c81_._f14bb_. "Width" followed by a number draws a black line twice that many
 * pixels thick, labeled with the number divided by 6. "STY_DASH", "STY_DOT" and "STY_DASHDOT" draw
 * 1 px patterned lines, and any other text draws a solid 1 px line. DrawComboBoxItem applies these
 * rules to drop-down entries from a DrawItem event, and Paint applies them to the closed cell; the
 * nested column makes each cell it creates one of these.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LineStyleComboBoxCell = GalriVia.DataGridViewComboBoxCellEx;

namespace GalriVia {
    public class DataGridViewComboBoxCellEx : DataGridViewComboBoxCell {
        public class DataGridViewComboBoxColumnEx : DataGridViewComboBoxColumn {
            public DataGridViewComboBoxColumnEx() => this.CellTemplate = new LineStyleComboBoxCell();
        }

        public override object Clone() => (LineStyleComboBoxCell)base.Clone();

        public static void DrawCBItemEx(object sender, DrawItemEventArgs e) => DrawComboBoxItem(sender, e);

        public static void DrawComboBoxItem(object sender, DrawItemEventArgs e) {
            // Only the exact editing-control type is drawn; other senders return at once.
            if (sender.GetType() != typeof(DataGridViewComboBoxEditingControl)) return;
            Graphics graphics = e.Graphics;
            Rectangle rectangle = e.Bounds;
            rectangle.Inflate(-1, -1);
            Brush white = Brushes.White;
            graphics.FillRectangle(white, e.Bounds);
            Pen pen;
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) {
                pen = new Pen(Color.FromKnownColor(KnownColor.MenuHighlight));
                graphics.DrawRectangle(pen, rectangle);
                pen.Dispose();
            }
            string text;
            // An unreadable item becomes an empty string, which matches no prefix or style name
            // and so is drawn as a plain 1 px line.
            try { text = ((ComboBox)sender).Items[e.Index].ToString(); } catch { text = ""; }
            if (text.StartsWith("~")) {
                var bounds = e.Bounds;
                var y = bounds.Y + ((ComboBox)sender).Height / 2 - 2;
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(_c81_._f14bb_(text), e.Font, new SolidBrush(Color.Black), 2f, y, stringFormat);
                // Text entries stop here and get no line.
                return;
            }
            // "Width3" gives a 6 px pen, while "Width0.25" gives 0.5, which is raised to 1 below.
            // A suffix that float.Parse rejects throws out of this handler, since nothing here
            // catches it.
            float num = text.StartsWith("Width") ? float.Parse(text.Substring(5)) * 2f : 0f;
            if (num < 1f) num = 1f;
            Pen pen2 = (num == 1f) ? new Pen(Color.Black) : new Pen(Color.Black, num);
            // The names must match exactly, so a "Width" value always keeps a solid line.
            if (text == "STY_DASH") pen2.DashStyle = DashStyle.Dash;
            if (text == "STY_DOT") pen2.DashStyle = DashStyle.Dot;
            if (text == "STY_DASHDOT") pen2.DashStyle = DashStyle.DashDot;
            Rectangle bounds2 = e.Bounds;
            var num2 = bounds2.Top - 1;
            if (text.StartsWith("Width")) {
                // Width lines start at x 28, leaving room for the label at x 2. Both sit at the
                // item top minus 1, plus half the control height.
                e.Graphics.DrawLine(pen2, 28, num2 + ((ComboBox)sender).Height / 2, ((ComboBox)sender).Width - 4, num2 + ((ComboBox)sender).Height / 2);
                // The label is the width number divided by 6 and rounded to two places: "Width3"
                // shows 0.5, and "Width1" shows 0.17.
                double num3 = Math.Round(float.Parse(text.Substring(5)) / 6f, 2);
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(num3.ToString(), e.Font, new SolidBrush(Color.Black), 2f, num2 + ((ComboBox)sender).Height / 2, stringFormat);
            }
            else {
                e.Graphics.DrawLine(pen2, 4, num2 + ((ComboBox)sender).Height / 2, ((ComboBox)sender).Width - 4, num2 + ((ComboBox)sender).Height / 2);
            }
            pen2.Dispose();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            // Base paints everything but the value text, which the drawing below replaces.
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (cellBounds.Width > 16) {
                try {
                    // This reads the cell's own Value rather than the value argument; a null Value
                    // throws, and the empty catch leaves only the base parts.
                    if (this.Value.ToString().StartsWith("~")) {
                        int num = cellBounds.Y + cellBounds.Height / 2;
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(_c81_._f14bb_(this.Value.ToString()), cellStyle.Font, new SolidBrush(cellStyle.ForeColor), cellBounds.X + 2, num, stringFormat);
                    }
                    else {
                        // This is the same width rule as the drop-down, but a bad number here is
                        // swallowed by the catch.
                        float num2 = this.Value.ToString().StartsWith("Width") ? float.Parse(this.Value.ToString().Substring(5)) * 2f : 0f;
                        if (num2 < 1f) num2 = 1f;
                        Pen pen = (num2 == 1f) ? new Pen(Color.Black) : new Pen(Color.Black, num2);
                        if (this.Value.ToString() == "STY_DASH") pen.DashStyle = DashStyle.Dash;
                        if (this.Value.ToString() == "STY_DOT") pen.DashStyle = DashStyle.Dot;
                        if (this.Value.ToString() == "STY_DASHDOT") pen.DashStyle = DashStyle.DashDot;
                        int num3 = cellBounds.X + 4;
                        int num4 = cellBounds.Y + cellBounds.Height / 2;
                        // In a cell at X 0 that is 120 wide, the line runs from 4 to 96, or from
                        // 28 for Width values.
                        int num5 = cellBounds.X + cellBounds.Width - 20 - 4;
                        int num6 = cellBounds.Y + cellBounds.Height / 2;
                        if (this.Value.ToString().StartsWith("Width")) {
                            graphics.DrawLine(pen, num3 + 24, num4, num5, num6);
                            double num7 = Math.Round(float.Parse(this.Value.ToString().Substring(5)) / 6f, 2);
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.LineAlignment = StringAlignment.Center;
                            // The label sits at the 4 px left margin, on the same row as the line.
                            graphics.DrawString(num7.ToString(), cellStyle.Font, new SolidBrush(Color.Black), num3, num4, stringFormat);
                        }
                        else {
                            graphics.DrawLine(pen, num3, num4, num5, num6);
                        }
                        pen.Dispose();
                    }
                }
                catch { }
            }
        }
    }
}
