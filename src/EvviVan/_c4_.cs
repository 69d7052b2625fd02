/*
 * Lists every column of the given DataTable in a two-column grid, with the name read-only and the
 * caption editable. On OK, each grid row is matched back to its column by name and the edited
 * caption is stored. The bool only switches header and title texts; both kinds of table are
 * handled the same way.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Properties of the columns (attributes or languages) of a product database or translation
    /// table (ManageDataBase): the caption shown for each column. OK writes the captions back.
    /// </summary>
    public class _c4_ : Form
    {
        private DataTable table;
        private DataGridView gridColumns;
        public Button ButtonOK;
        public Button ButtonCancel;

        public _c4_(_c2d_ wnd, DataTable data_table, bool is_trans_table)
        {
            table = data_table;
            gridColumns = new DataGridView();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            gridColumns.SetBounds(12, 12, 400, 220);
            gridColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Without add and delete there is exactly one grid row per table column, so no empty
            // placeholder row reaches the OK handler.
            gridColumns.AllowUserToAddRows = gridColumns.AllowUserToDeleteRows = false;
            gridColumns.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridColumns.Name = "gridColumns";
            gridColumns.Columns.Add("Column", is_trans_table ? "~LabelLanguage" : "~LabelAttribute");
            gridColumns.Columns.Add("Caption", "~LabelDescription");
            // The name cell is read-only because the OK handler uses it as the key to find the
            // DataColumn.
            gridColumns.Columns[0].ReadOnly = true;
            foreach (DataColumn column in table.Columns)
                gridColumns.Rows.Add(new object[] { column.ColumnName, column.Caption });
            ButtonOK.SetBounds(256, 242, 75, 23);
            ButtonOK.Anchor = ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            ButtonCancel.SetBounds(337, 242, 75, 23);
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(424, 277);
            Controls.AddRange(new Control[] { gridColumns, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Name = "_c4_";
            Text = is_trans_table ? "~ButtonEditLanguageProperties" : "~ButtonEditAttribute";
            GalriVia._c81_._fdd0_(this);
            GalriVia._c81_._fdd0_(gridColumns.Columns);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so a caption typed without leaving the
            // cell is not lost.
            gridColumns.EndEdit();
            foreach (DataGridViewRow row in gridColumns.Rows)
            {
                string caption = row.Cells[1].Value as string;
                // Rows are matched by name, not by position; a name that is not in the table gives
                // null and that row is skipped.
                DataColumn column = table.Columns[(string)row.Cells[0].Value];
                // An empty caption falls back to the column name; for example, clearing the
                // caption of a column named "Price" sets it to "Price".
                if (column != null) column.Caption = string.IsNullOrEmpty(caption) ? column.ColumnName : caption;
            }
        }
    }
}
