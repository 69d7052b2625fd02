/*
 * Paints combo box cells whose values are either hex color numbers, shown as filled swatches, or
 * strings starting with "~", shown as text after passing through _c81_._f14bb_. The nested column
 * class makes each cell it creates one of these cells. DrawComboBoxItem draws entries of the open
 * drop-down list from a DrawItem event, and Paint draws the closed cell using the same two value
 * forms.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ColorComboBoxCell = GalriVia.DataGridViewComboBoxCellColor;

namespace GalriVia {
    public class DataGridViewComboBoxCellColor : DataGridViewComboBoxCell {
        public class DataGridViewComboBoxColumnColor : DataGridViewComboBoxColumn {
            public DataGridViewComboBoxColumnColor() => this.CellTemplate = new ColorComboBoxCell();
        }

        /// <summary>
        /// The class adds no fields, so the base clone needs only the cast.
        /// </summary>
        public override object Clone() => (ColorComboBoxCell)base.Clone();

        public static void DrawCBItemEx(object sender, DrawItemEventArgs e) => DrawComboBoxItem(sender, e);

        public static void DrawComboBoxItem(object sender, DrawItemEventArgs e) {
            // Only the exact editing-control type is drawn; other senders, including its
            // subclasses, return at once.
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
            // An invalid index, such as -1, throws here and yields an empty string, which stops
            // drawing after the white fill.
            try { text = ((ComboBox)sender).Items[e.Index].ToString(); } catch { text = ""; }
            if (text.Length == 0) return;
            if (text.StartsWith("~")) {
                var bounds = e.Bounds;
                var y = bounds.Y + ((ComboBox)sender).Height / 2 - 2;
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(_c81_._f14bb_(text), e.Font, new SolidBrush(Color.Black), 2f, y, stringFormat);
            }
            else {
                // Parsed as hex ARGB: "FFFF0000" gives opaque red, while a six-digit "FF0000"
                // leaves alpha at zero and so gives a transparent swatch.
                SolidBrush solidBrush = new SolidBrush(Color.FromArgb(int.Parse(text, System.Globalization.NumberStyles.HexNumber)));
                Rectangle bounds2 = e.Bounds;
                var y2 = bounds2.Top - 1;
                // The swatch starts 2 px below the item top (Top - 1 + 3) and is sized from the
                // whole control rather than the item.
                e.Graphics.FillRectangle(solidBrush, 4, y2 + 3, ((ComboBox)sender).Width - 4, ((ComboBox)sender).Height - 9);
                solidBrush.Dispose();
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            // Base paints everything but the value text, which the swatch or text below replaces.
            paintParts &= ~DataGridViewPaintParts.ContentForeground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (cellBounds.Width > 16) {
                try {
                    // A null value, or text that is neither "~"-prefixed nor valid hex, throws and
                    // is swallowed by the empty catch.
                    if (value.ToString().StartsWith("~")) {
                        int num = cellBounds.Y + cellBounds.Height / 2;
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(_c81_._f14bb_(value.ToString()), cellStyle.Font, new SolidBrush(cellStyle.ForeColor), cellBounds.X + 2, num, stringFormat);
                    }
                    else {
                        SolidBrush solidBrush = new SolidBrush(Color.FromArgb(int.Parse(value.ToString(), System.Globalization.NumberStyles.HexNumber)));
                        int num2 = cellBounds.Y;
                        // Inset 4 px on the left, top and bottom, with 20 px left free at the
                        // right: a 100 by 22 cell gets a 76 by 14 swatch.
                        graphics.FillRectangle(solidBrush, cellBounds.X + 4, num2 + 4, cellBounds.Width - 20 - 4, cellBounds.Height - 8);
                        solidBrush.Dispose();
                    }
                }
                catch { }
            }
        }
    }
}
