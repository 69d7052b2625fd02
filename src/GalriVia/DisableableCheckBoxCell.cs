/*
 * Check box cell with its own Enabled flag, false after construction, that decides who paints it.
 * When disabled, the cell draws its own background, border and a disabled check box glyph; when
 * enabled, it hands painting to the base class. Each new cell is given the static DisabledStyle as
 * its Style, and Clone carries the flag over to copies.
 */
using System.Drawing;
using System.Windows.Forms;
using DisableableCheckBoxCell = GalriVia.DataGridViewCheckBoxCellEx;
using System.Windows.Forms.VisualStyles;

namespace GalriVia {
    public class DataGridViewCheckBoxCellEx : DataGridViewCheckBoxCell {
        private bool enabled;

        public bool Enabled {
            get => enabled;
            set => enabled = value;
        }

        public override object Clone() {
            DisableableCheckBoxCell obj = (DisableableCheckBoxCell)base.Clone();
            // Enabled is not part of the base clone, so it is copied here.
            obj.Enabled = Enabled;
            return obj;
        }

        public static DataGridViewCellStyle DisabledStyle = new DataGridViewCellStyle();

        public static DataGridViewCellStyle AlternateStyle = new DataGridViewCellStyle();

        public DataGridViewCheckBoxCellEx() {
            enabled = false;
            this.Style = DisabledStyle;
            // These colors are set again by every constructor call; the selection background
            // matches the normal one.
            DisabledStyle.BackColor = SystemColors.ControlLight;
            DisabledStyle.SelectionForeColor = SystemColors.WindowText;
            DisabledStyle.SelectionBackColor = SystemColors.ControlLight;
            DisabledStyle.SelectionForeColor = SystemColors.WindowText;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            // Base.Paint is never called on this path, so BackColor is used even when the cell is
            // selected.
            if (!enabled) {
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background) {
                    SolidBrush solidBrush = new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(solidBrush, cellBounds);
                    solidBrush.Dispose();
                }
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border) {
                    base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                // A null value is shown unchecked; a non-null value that is not a bool makes this
                // cast throw.
                CheckBoxState state = ((value != null && (bool)value) ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled);
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, state);
                Point location = new Point(cellBounds.X, cellBounds.Y);
                // A 60 by 20 cell with a 13 by 13 glyph puts the glyph 23 px right and 3 px down.
                location.X += (cellBounds.Width - glyphSize.Width) / 2;
                location.Y += (cellBounds.Height - glyphSize.Height) / 2;
                // With a 13 px glyph, a 17 px wide cell shows only its background and border.
                if (glyphSize.Width + 4 >= cellBounds.Width) {
                    return;
                }
                CheckBoxRenderer.DrawCheckBox(graphics, location, state);
            }
            else {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }

        public class DataGridViewCheckBoxColumnEx : DataGridViewCheckBoxColumn {
            public DataGridViewCheckBoxColumnEx() => this.CellTemplate = new DisableableCheckBoxCell();
        }
    }
}
