/*
 * Edits a line's attribute list through a three-column grid. _f5c_ copies the current attributes
 * of the line found by ID into the rows. Apply writes every named row back through _f1521_ and
 * then removes, through _f1522_, each attribute whose name no longer appears in the grid. Both
 * methods look the line up again by ID on every call and close the window if it is gone. Apply
 * wraps its changes in the circuit's _f127c_/_f127f_/_f12c6_ … _f12e9_/_f127e_ sequence and then
 * lets the main window refresh through _ffe_.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Attribute editor of a line: one row per attribute (name, value, comment) of _f1838_. The
    /// window is keyed by the line ID _f48_ and is in the main window's _f9bd_ list while open.
    /// </summary>
    public class _c2c_ : Form
    {
        private _c5f_ circ;
        private _c2d_ parentWindow;
        private long lineId;
        /// <summary>Knowledge-base class of the line, as for the object properties (_c11_); the
        /// main window opens the editor without one.</summary>
        private _cba_._cbb_ lineClass;
        /// <summary>
        /// Column order matters: Apply reads name, value and comment from cells 0, 1 and 2.
        /// </summary>
        private DataGridView gridAttributes;
        private Button ButtonOK;
        private Button ButtonApply;
        private Button ButtonCancel;

        public long _f48_
        {
            get { return lineId; }
        }

        public _c2c_(_c5f_ circuit, long id, _cba_._cbb_ cls, _c2d_ parent_wnd)
        {
            gridAttributes = new DataGridView();
            ButtonOK = new Button();
            ButtonApply = new Button();
            ButtonCancel = new Button();
            gridAttributes.SetBounds(12, 12, 460, 220);
            gridAttributes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridAttributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridAttributes.Columns.Add("name", "~ColumnHeaderAttribute");
            gridAttributes.Columns.Add("value", "~ColumnHeaderValue");
            gridAttributes.Columns.Add("comment", "~ColumnHeaderComment");
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.SetBounds(235, 242, 75, 23);
            ButtonOK.Click += ButtonOK_Click;
            ButtonApply.Text = "~ButtonApply";
            ButtonApply.SetBounds(316, 242, 75, 23);
            ButtonApply.Click += ButtonApply_Click;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.SetBounds(397, 242, 75, 23);
            ButtonCancel.Click += delegate { Close(); };
            foreach (Button b in new Button[] { ButtonOK, ButtonApply, ButtonCancel })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(484, 277);
            Controls.AddRange(new Control[] { gridAttributes, ButtonOK, ButtonApply, ButtonCancel });
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~TabAttributes";
            _c81_._fdd0_(this);
            _c81_._fdd0_(gridAttributes.Columns);

            circ = circuit;
            lineId = id;
            lineClass = cls;
            parentWindow = parent_wnd;
            // The FormClosed handler takes the editor out of _f9bd_ on every close, including when
            // _f5c_ or Apply closes it because the line is gone.
            parentWindow._f9bd_.Add(this);
            FormClosed += delegate { parentWindow._f9bd_.Remove(this); };
        }

        /// <summary>
        /// Loads the line's attributes into the grid; the window closes when the line no longer
        /// exists.
        /// </summary>
        public void _f5c_()
        {
            _c86_ line = circ._f1c6_(lineId);
            if (line == null)
            {
                Close();
                return;
            }
            // Reading is wrapped in the same _f127c_/_f127e_ pair that Apply uses around its
            // writes.
            circ._f127c_();
            // Cleared first so that loading again does not append a second copy of the rows.
            gridAttributes.Rows.Clear();
            if (line._f1838_ != null)
                foreach (FTComponent._c97_ att in line._f1838_)
                    gridAttributes.Rows.Add(att.name, att.value, att.comment);
            circ._f127e_();
        }

        private bool Apply()
        {
            _c86_ line = circ._f1c6_(lineId);
            if (line == null)
            {
                Close();
                return false;
            }
            // Commits a cell still being edited, so its text is in Value before the rows are read.
            gridAttributes.EndEdit();
            // Rows without a name are left out; attributes whose row was deleted are removed.
            Dictionary<string, bool> names = new Dictionary<string, bool>();
            circ._f127c_();
            circ._f127f_();
            circ._f12c6_();
            foreach (DataGridViewRow row in gridAttributes.Rows)
            {
                // Empty cells hold null and any non-string value also gives null here, so such
                // rows are skipped like the new-row placeholder.
                string name = row.Cells[0].Value as string;
                if (row.IsNewRow || string.IsNullOrEmpty(name))
                    continue;
                // Indexer assignment does not throw on a name typed twice; each such row still
                // calls _f1521_, in grid order.
                names[name] = true;
                // Empty value or comment cells are passed as empty strings, not null.
                line._f1521_(name, (row.Cells[1].Value as string) ?? "", (row.Cells[2].Value as string) ?? "");
            }
            if (line._f1838_ != null)
                foreach (FTComponent._c97_ att in line._f1838_.ToArray())
                    if (!names.ContainsKey(att.name))
                        line._f1522_(att.name);
            circ._f12e9_("~ActionEditProperties", true);
            circ._f127e_();
            parentWindow._ffe_(circ, true);
            return true;
        }

        private void ButtonApply_Click(object sender, System.EventArgs e)
        {
            Apply();
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // OK closes only after a successful Apply; when the line is gone, Apply has already
            // closed the window.
            if (Apply())
                Close();
        }
    }
}
