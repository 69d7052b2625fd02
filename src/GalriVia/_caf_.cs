using System.Windows.Forms;

namespace GalriVia {
    /// <summary>
    /// The disableable tick-box cell (DataGridViewCheckBoxCellEx) under the name the attribute grids
    /// use; _f18e3_ is the shared style of locked rows, _f18e4_ the style of editable rows.
    /// </summary>
    public class _caf_ : DataGridViewCheckBoxCellEx {
        public static DataGridViewCellStyle _f18e3_ => DisabledStyle;
        public static DataGridViewCellStyle _f18e4_ => AlternateStyle;

        public class _cb0_ : DataGridViewCheckBoxColumn {
            public _cb0_() => this.CellTemplate = new _caf_();
        }
    }
}
