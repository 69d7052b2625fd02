/*
 * Handles the attribute grids, designation inheritance and terminal grid of the object properties
 * dialog. _f5a_ fills the attribute grids from the component's attributes and keeps each raw name
 * in the name cell's Tag. _f5de_ restores that raw name for editing, and _f5c0_ reads it to mirror
 * part number and description into their text boxes. _f5cd_ resolves the inheritance source ID
 * _f4f8_ by designation and hands it to the designation panel _f67a_. The terminal grid _f697_ and
 * the count control _f698_ are kept in step: moving, unlinking, adding and deleting rows renumber
 * column 0. _f698_.Minimum is held at the last row whose button cell carries a Tag, and _f5d4_
 * trims or extends the grid to match _f698_.Value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    // The handlers of _c11_ that were saved in DesignerCompForm.cs and EditSymbolAttribDlg.cs,
    // under the names _c11_'s designer wires (the rest of those two files is written against
    // another API and stays out of the build).
    public partial class _c11_ : Form
    {
        /// <summary>
        /// Number of selected rows a user delete still has to remove. _f5d8_ sets it when the
        /// delete starts, and _f5d9_ counts it down and renumbers at the end.
        /// </summary>
        private int _f3d_;
        private bool inheritEventHandling;

        /// <summary>
        /// Attribute texts are copied to the clipboard as tab-separated columns (_c97_._f17bb_),
        /// so a tab inside a name, value or comment would shift the columns when pasted.
        /// </summary>
        private static class Utilities
        {
            public static void CheckAttribName(string text) { System.Diagnostics.Debug.Assert(text == null || text.IndexOf('\t') < 0, "tab in attribute name"); }
            public static void CheckAttribValue(string text) { System.Diagnostics.Debug.Assert(text == null || text.IndexOf('\t') < 0, "tab in attribute value"); }
            public static void CheckAttribComment(string text) { System.Diagnostics.Debug.Assert(text == null || text.IndexOf('\t') < 0, "tab in attribute comment"); }
        }

        /// <summary>
        /// Pads every run of digits to ten places with leading zeros, so that an ordinal compare
        /// sorts "X2" before "X10".
        /// </summary>
        private static string PadNumbers(string text)
        {
            // PadLeft never shortens, so a run of more than ten digits is left as it is.
            return System.Text.RegularExpressions.Regex.Replace(text, @"\d+", m => m.Value.PadLeft(10, '0'));
        }

        void _f5c0_(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 1 is the value column. Only rows whose name cell holds a string in its
                // Tag are mirrored; _f5a_ stores the raw attribute name there.
                if (e.RowIndex >= 0 && e.ColumnIndex == 1 && _f5fe_.Rows[e.RowIndex].Cells[0].Tag is string)
                {
                    string key = (string)_f5fe_.Rows[e.RowIndex].Cells[0].Tag;
                    string value = (string)_f5fe_.Rows[e.RowIndex].Cells[1].Value;
                    // Keeps the part number and description text boxes in step with the grid rows
                    // for those keys.
                    if (key == GalriVia._cd0_._f1ab3_)
                        _f600_.Text = value;
                    else if (key == GalriVia._cd0_._f1ab8_)
                        _f94_.Text = value;
                }
            }
            catch
            {
            }
            // _f5b8_ runs after every value change, also when reading the row failed.
            _f5b8_();
        }

        private void _f5cc_(object sender, EventArgs e)
        {
            // The designation text is copied into the full-ID field first, so _f612_ follows every
            // edit even if the component can no longer be found.
            _f612_.Text = _f6a6_.Text;
            try
            {
                GalriVia.FTComponent c = circ._f1bc_(_f46_);
                if (c == null)
                {
                    this.Close();
                    return;
                }
                // A complete new designation (non-empty, no "?") ticks _f613_ only while the
                // component's own designation is empty or still holds "?". An existing complete
                // designation leaves the box as it is.
                if (_f6a6_.Text.Length > 0 && !_f6a6_.Text.Contains("?"))
                    if (c.designation == null || c.designation.Length < 1 || c.designation.Contains("?"))
                        _f613_.Checked = true;
            }
            catch
            {
            }
        }

        void _f5cd_(GalriVia.FTComponent c)
        {
            try
            {
                // Index 0 of _f6c4_ means no inheritance and sets the panel's DeviceId to 0. Index
                // 1 inherits from the primary symbol, and any higher index from the parent object.
                if (_f6c4_.SelectedIndex > 0)
                {
                    GalriVia._c5f_ m = circ; // default
                    GalriVia.FTComponent source = null;
                    _f67a_._f2172_ = _f6c4_.SelectedIndex == 1
                        ? "~OptionInheritFromPrimarySymbol"
                        : "~OptionInheritFromParentObject";
                    // With no source ID yet, the source is looked up by the designation typed in
                    // _f6b4_. It must be a visible object with its own designation that does not
                    // inherit itself (_f4f8_ <= 0), is not this component, and has neither _f15a1_
                    // nor _f17ce_ set; the first match in the circuit wins.
                    if (_f4f8_ < 1)
                    {
                        if (!string.IsNullOrEmpty(_f6b4_.Text))
                        {
                            string lookFor = _f6b4_.Text;
                            foreach (GalriVia.FTComponent cs in circ._f336_)
                                if (cs._f1539_.visible && cs._f17f6_._f17ef_ && cs._f17f6_._f4f8_ <= 0
                                    && cs.ID != c.ID
                                    && !cs._f15a1_ && !cs._f17ce_
                                    && lookFor == cs.designation)
                                {
                                    _f4f8_ = cs.ID;
                                    // The source's designation system is taken over only when
                                    // neither this component's designation nor its _f17e9_ text
                                    // already equals the sought name.
                                    if (c.designation != lookFor && c._f17f6_._f17e9_ != lookFor)
                                        _f67a_.DesignationSystem = cs._f17f6_._f17ee_;
                                    break;
                                }
                            // The project's other circuits in _f1bf4_ are searched only when this
                            // circuit gave no match and _f1bf4_ contains this circuit.
                            if (_f4f8_ < 1 && _f36_.Project != null
                                && _f36_.Project._f1bf4_ != null
                                && _f36_.Project._f1bf4_._f1202_(circ))
                            {
                                foreach (GalriVia._c5f_ mm in _f36_.Project._f1bf4_)
                                    foreach (GalriVia.FTComponent cs in mm._f336_)
                                        if (cs._f1539_.visible && cs._f17f6_._f17ef_ && cs._f17f6_._f4f8_ <= 0
                                            && cs.ID != c.ID
                                            && !cs._f15a1_ && !cs._f17ce_
                                            && lookFor == cs.designation)
                                        {
                                            _f4f8_ = cs.ID;
                                            if (c.designation != lookFor && c._f17f6_._f17e9_ != lookFor)
                                                _f67a_.DesignationSystem = cs._f17f6_._f17ee_;
                                            break;
                                        }
                            }
                        }
                    }
                    else
                    {
                        // A known ID is looked up first in this circuit and then in the project,
                        // and _f6b4_ then shows the source's current designation. An ID that
                        // resolves nowhere leaves the text unchanged.
                        source = circ._f1bc_(_f4f8_);
                        if (source == null && _f36_.Project != null)
                            source = _f36_.Project._f1bc_(_f4f8_, out m);
                        if (source != null)
                            _f6b4_.Text = source.designation;
                    }

                    // The panel gets the resolved ID, which stays 0 when the name search found
                    // nothing.
                    _f67a_.DeviceId = _f4f8_;
                    _f67a_.UseBaseDesignationOnly = _f6c4_.SelectedIndex == 1;
                    // For primary-symbol inheritance the source's designation replaces the
                    // designation text. When the ID came from the name search, the source is
                    // looked up again here.
                    if (_f6c4_.SelectedIndex == 1) // symbol usage
                    {
                        if (source == null)
                            source = circ._f1bc_(_f4f8_);
                        if (source == null && _f36_.Project != null)
                            source = _f36_.Project._f1bc_(_f4f8_, out m);
                        if (source != null)
                        {
                            if (source._f17f6_._f17ef_)
                                _f6a6_.Text = source.designation;
                            else
                                _f6a6_.Text = source.designation;
                        }
                    }
                }
                else
                    _f67a_.DeviceId = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers the terminal grid. The rows are taken out, column 0 is set to 1, 2, 3 in their
        /// current order, and they are put back with the old selection and scroll position. The
        /// count control then gets the row count minus one as its value. Its minimum becomes the
        /// number of the last row whose button cell has a Tag; five rows with a Tag only on the
        /// third give minimum 3.
        /// </summary>
        void attributesShuffleKids()
        {
            try
            {
                int firstDisplayed = _f697_.FirstDisplayedScrollingRowIndex;
                int minimum = 0;
                // A grid with one row or none skips the rebuild but still gets its value reset and
                // minimum 0.
                if (_f697_.Rows.Count > 1)
                {
                    List<DataGridViewRow> rows = new List<DataGridViewRow>(_f697_.Rows.Count);
                    List<DataGridViewRow> selected = new List<DataGridViewRow>(_f697_.SelectedRows.Count);
                    foreach (DataGridViewRow r in _f697_.Rows)
                        if (!r.IsNewRow)
                            rows.Add(r);
                    foreach (DataGridViewRow r in _f697_.SelectedRows)
                        if (!r.IsNewRow)
                            selected.Add(r);
                    _f697_.Rows.Clear();
                    int number = 1;
                    foreach (DataGridViewRow r in rows)
                    {
                        if (!r.IsNewRow && r.Cells[4].Tag != null)
                            minimum = number;
                        r.Cells[0].Value = (number++).ToString();
                    }
                    _f697_.Rows.AddRange(rows.ToArray());
                    try
                    {
                        // The first row is deselected and the saved rows selected again, so the
                        // selection follows the moved rows and not their old positions.
                        _f697_.Rows[0].Selected = false;
                        foreach (DataGridViewRow r in selected)
                            r.Selected = true;
                    }
                    catch
                    {
                    }
                }
                _f697_.FirstDisplayedScrollingRowIndex = firstDisplayed;
                _f698_.Minimum = minimum;
                _f698_.Value = _f697_.Rows.Count - 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves every selected row up one place. A selected row takes the slot before it and
        /// pushes that row down, so a block moves as a whole: A, B, C with B and C selected becomes
        /// B, C, A. Nothing moves while the first row is selected, which keeps index - 1 from going
        /// below 0. The array covers all rows but the last.
        /// </summary>
        void _f5d0_(object sender, EventArgs e)
        {
            try
            {
                if (_f697_.Rows.Count > 1 && !_f697_.Rows[0].Selected)
                {
                    int firstDisplayed = _f697_.FirstDisplayedScrollingRowIndex;
                    DataGridViewRow[] rows = new DataGridViewRow[_f697_.Rows.Count - 1];
                    List<DataGridViewRow> selected = new List<DataGridViewRow>(_f697_.SelectedRows.Count);
                    int index = 0;
                    foreach (DataGridViewRow r in _f697_.Rows)
                    {
                        if (_f697_.SelectedRows.Contains(r))
                        {
                            rows[index] = rows[index - 1];
                            rows[index - 1] = r;
                            selected.Add(r);
                        }
                        else
                            rows[index] = r;
                        if (++index >= rows.Length)
                            break;
                    }
                    _f697_.SuspendLayout();
                    _f697_.Rows.Clear();
                    try
                    {
                        // The rows are numbered again in their new order before they are put back.
                        for (int i = 0; i < rows.Length; i++)
                            rows[i].Cells[0].Value = (i + 1).ToString();
                        _f697_.Rows.AddRange(rows);
                        _f697_.Rows[0].Selected = false;
                        foreach (DataGridViewRow r in selected)
                            r.Selected = true;
                    }
                    catch
                    {
                    }
                    _f697_.FirstDisplayedScrollingRowIndex = firstDisplayed;
                    _f697_.ResumeLayout();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves every selected row down one place. It walks upward from the second-to-last row so
        /// that a block moves whole: A, B, C with A and B selected becomes C, A, B. Nothing moves
        /// while the second-to-last row is selected, which keeps index + 1 inside the array.
        /// </summary>
        void _f5d1_(object sender, EventArgs e)
        {
            try
            {
                int count = _f697_.Rows.Count;
                if (count > 1 && !_f697_.Rows[count - 2].Selected)
                {
                    int firstDisplayed = _f697_.FirstDisplayedScrollingRowIndex;
                    DataGridViewRow[] rows = new DataGridViewRow[count - 1];
                    List<DataGridViewRow> selected = new List<DataGridViewRow>(_f697_.SelectedRows.Count);
                    for (int index = count - 2; index >= 0; index--)
                    {
                        DataGridViewRow r = _f697_.Rows[index];
                        if (_f697_.SelectedRows.Contains(r))
                        {
                            rows[index] = rows[index + 1];
                            rows[index + 1] = r;
                            selected.Add(r);
                        }
                        else
                            rows[index] = r;
                    }
                    _f697_.SuspendLayout();
                    _f697_.Rows.Clear();
                    try
                    {
                        for (int i = 0; i < rows.Length; i++)
                            rows[i].Cells[0].Value = (i + 1).ToString();
                        _f697_.Rows.AddRange(rows);
                        _f697_.Rows[0].Selected = false;
                        foreach (DataGridViewRow r in selected)
                            r.Selected = true;
                    }
                    catch
                    {
                    }
                    _f697_.FirstDisplayedScrollingRowIndex = firstDisplayed;
                    _f697_.ResumeLayout();
                }
            }
            catch
            {
            }
        }

        void _f5d2_(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Unlinks the selected rows. Each keeps its number and name, but its model, connector and
        /// button cells are emptied, greyed and locked. The count control's minimum is then taken
        /// again from the rows whose button cell still has a Tag, so unlinked rows at the end no
        /// longer hold it up.
        /// </summary>
        void _f5d3_(object sender, EventArgs e)
        {
            try
            {
                _f697_.SuspendLayout();
                DataGridViewCellStyle styleForGreyish = new DataGridViewCellStyle();
                styleForGreyish.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                foreach (DataGridViewRow r in _f697_.SelectedRows)
                    if (r.Tag != null && !r.IsNewRow)
                    {
                        // 0L rather than null keeps the row passing the Tag checks, and _f5d6_ can
                        // still cast it to long.
                        r.Tag = 0L;
                        DataGridViewComboBoxCell modelCell = (DataGridViewComboBoxCell)r.Cells[2];
                        modelCell.Value = null;
                        modelCell.Items.Clear();
                        modelCell.Tag = null;
                        modelCell.ReadOnly = true;
                        modelCell.Style = styleForGreyish;
                        DataGridViewComboBoxCell connectorCell = (DataGridViewComboBoxCell)r.Cells[3];
                        connectorCell.Value = null;
                        connectorCell.Items.Clear();
                        connectorCell.Tag = null;
                        connectorCell.ReadOnly = true;
                        connectorCell.Style = styleForGreyish;
                        DataGridViewButtonCell buttonCell = (DataGridViewButtonCell)r.Cells[4];
                        buttonCell.Value = null;
                        buttonCell.Tag = null;
                        buttonCell.ReadOnly = true;
                        buttonCell.FlatStyle = FlatStyle.Flat;
                        buttonCell.Style = styleForGreyish;
                    }
                int minimum = 0;
                int number = 1;
                foreach (DataGridViewRow r in _f697_.Rows)
                {
                    if (!r.IsNewRow && r.Cells[4].Tag != null)
                        minimum = number;
                    number++;
                }
                _f698_.Minimum = minimum;
                _f697_.ResumeLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes the row count match the control's value. added is the value minus Rows.Count plus
        /// one: with Count 4 and value 5, added is 2 and two rows numbered 4 and 5 are appended. A
        /// negative added keeps only the first value rows.
        /// </summary>
        void _f5d4_(object sender, EventArgs e)
        {
            _f697_.SuspendLayout();
            try
            {
                int added = (int)_f698_.Value - _f697_.Rows.Count + 1;
                if (added < 0)
                {
                    DataGridViewRow[] keep = new DataGridViewRow[(int)_f698_.Value];
                    for (int i = 0; i < keep.Length; i++)
                        keep[i] = _f697_.Rows[i];
                    _f697_.Rows.Clear();
                    _f697_.Rows.AddRange(keep);
                }
                DataGridViewCellStyle styleForGreyish = new DataGridViewCellStyle();
                styleForGreyish.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                if (added > 0)
                {
                    List<DataGridViewRow> rows = new List<DataGridViewRow>(added);
                    int number = _f697_.Rows.Count;
                    for (int i = 0; i < added; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        rows.Add(row);
                        DataGridViewTextBoxCell numberCell = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                        DataGridViewComboBoxCell modelCell = new DataGridViewComboBoxCell();
                        DataGridViewComboBoxCell connectorCell = new DataGridViewComboBoxCell();
                        DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                        // New rows have the five cells the other handlers index: number, name,
                        // model, connector and button. The name starts as the row number, and the
                        // last three cells stay greyed and locked.
                        row.Cells.AddRange(new DataGridViewCell[] { numberCell, nameCell, modelCell, connectorCell, buttonCell });
                        numberCell.Value = number;
                        nameCell.Value = number++;
                        modelCell.ReadOnly = true;
                        modelCell.Style = styleForGreyish;
                        connectorCell.ReadOnly = true;
                        connectorCell.Style = styleForGreyish;
                        buttonCell.ReadOnly = true;
                        buttonCell.FlatStyle = FlatStyle.Flat;
                        buttonCell.Style = styleForGreyish;
                    }
                    _f697_.Rows.AddRange(rows.ToArray());
                }
            }
            catch
            {
            }
            // ResumeLayout sits after the try, so layout resumes even when the rebuild fails.
            _f697_.ResumeLayout();
        }

        private void _f5d6_(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                var row = _f697_.Rows[e.RowIndex];

                if (row.Tag == null || row.IsNewRow)
                    return;
                // Row tags hold the component ID as a long; rows unlinked by _f5d3_ carry 0L.
                long id = (long)row.Tag;

                GalriVia._c5f_ m = circ;
                GalriVia.FTComponent c = circ._f1bc_(id);
                // Falls back to the project, which also reports the circuit that owns the
                // component.
                if (c == null && _f36_.Project != null)
                    c = _f36_.Project._f1bc_(id, out m);

                // Only terminals are handled here; FillTerminalsGrid gives only those a find
                // button.
                if (c == null || c._f1579_ != GalriVia._c8a_._f1577_._e68_)
                    return;

                // A click in the button column shows the terminal in its drawing and highlights it
                // for a second (the countdown runs in _f63_).
                if (_f697_.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
                    _f5c9_(c.ID);
            }
            catch
            {
            }
        }

        private void _f5d7_(object sender,
            DataGridViewRowEventArgs e)
        {
            // After rows are added, the count control shows the row count minus one and the grid
            // is renumbered.
            _f698_.Value = _f697_.Rows.Count - 1;
            attributesShuffleKids();
        }

        private void _f5d8_(object sender,
            DataGridViewRowCancelEventArgs e)
        {
            // Only the first row of a delete sets the counter, to the number of selected rows.
            // Later rows leave it alone while it is non-zero.
            if (_f3d_ == 0)
                _f3d_ = _f697_.SelectedRows.Count;
        }

        private void _f5d9_(object sender,
            DataGridViewRowEventArgs e)
        {
            // Renumbering runs when the counter drops below 1, so a multi-row delete renumbers
            // once instead of once per row.
            if (--_f3d_ < 1)
                attributesShuffleKids();
        }

        void _f5da_(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0 || e.Column.Index == 1)
            {
                try
                {
                    // Empty cells compare as empty text. Other columns keep the grid's own sort
                    // because Handled stays false, and so does a pair whose compare throws.
                    string first = e.CellValue1 == null ? "" : e.CellValue1.ToString();
                    string second = e.CellValue2 == null ? "" : e.CellValue2.ToString();
                    first = PadNumbers(first);
                    second = PadNumbers(second);
                    e.SortResult = string.Compare(first, second);
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }

        private void _f5de_(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Editing a cell whose Tag holds a string starts from that string, the raw "~" key
                // stored by _f5a_, instead of its translated display text.
                if (_f5fe_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null
                    && _f5fe_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is string)
                    _f5fe_.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                        (string)_f5fe_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
            }
            catch
            {
            }
        }

        void GuiAttributeCategoryCellStyle(DataGridViewCell cell)
        {
        }

        void _f5e2_(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    GuiAttributeCategoryCellStyle(_f5fe_.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                toolStripButtonShowTranslationTable.Enabled = false;
                toolStripDropDownButtonTextBuffer.Enabled = false;
            }
            catch
            {
            }
        }

        void _f5c7_(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(_f46_);
            if (c == null)
            {
                this.Close();
                return;
            }
            inheritEventHandling = true;
            inheritEventHandling = false;
        }

		void _f5a_(List<FTComponent._c97_> attribs,
			bool setup_custom_db_attribs_only)
		{
			// Column 2 holds the visible flag. With _f4ff_ set it is removed, and the column-count
			// check stops a second removal; rows below then add no visible cell.
			if(_f4ff_ && _f5fe_.ColumnCount > 3)
				_f5fe_.Columns.RemoveAt(2);

			DataGridViewCellStyle cellStyle;
			cellStyle = new DataGridViewCellStyle();
			cellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            String ProjectPath = circ._f125b_(_f36_.Project);
            int numrows = attribs == null ? 0 : attribs.Count;
            // The user grid is cleared only for a full fill. A database-only fill keeps it,
            // because it adds only attributes that have an id.
            if (!setup_custom_db_attribs_only)
			    _f5fe_.Rows.Clear();

            for (int i = 0; i < numrows; i++)
			{
				// A failing attribute is left out and the fill goes on with the next one.
				try {
					bool readonly_cell = false;
					int height_mult = 1;
					FTComponent._c97_ attrib = attribs[i];
					// In database-only mode attributes without an id are skipped, and meta records
					// are never shown.
					if(setup_custom_db_attribs_only && string.IsNullOrEmpty(attrib.id)) {
						continue;
					}
					
					if(attrib.IsMetaRecord) {
						continue;
                    }

					DataGridViewTextBoxCell cell_name = new DataGridViewTextBoxCell();
                    String disp_name = attrib.name;
                    Utilities.CheckAttribName(disp_name);
					// Names starting with "~" are keys: they are shown translated into the
					// circuit's notation, shaded and locked.
					if(disp_name.StartsWith("~")) {
						disp_name = GalriVia._c81_._f14bd_(disp_name, ProjectPath);
						cell_name.Style = cellStyle;
						readonly_cell = true;
					}
					// The raw name stays in the Tag, which _f5de_, _f5c0_ and _f5e4_ read back.
					cell_name.Tag = attrib.name;
					cell_name.Value = disp_name;

					DataGridViewTextBoxCell cell_value = new DataGridViewTextBoxCell();
                    String disp_value = attrib.value.ToString();
                    Utilities.CheckAttribValue(disp_value);
                    cell_value.Value = disp_value;
					// Long texts get taller rows, and the larger factor wins. A 200-character
					// value gives 200 / 80 + 1 = 3 times the height, and a 120-character comment
					// gives 120 / 50 + 1 = 3.
					if(disp_value != null && disp_value.Length > 80)
						height_mult = Math.Max(height_mult, disp_value.Length/80 + 1);

					DataGridViewCheckBoxCell cell_visible = new DataGridViewCheckBoxCell();
					// Visible only when the component that displays the attribute exists, is
					// visible and is still in the circuit.
					cell_visible.Value = attrib._f17b8_ != null
							 && attrib._f17b8_._f1539_.visible
							 && circ._f1bc_(attrib._f17b8_.ID)!=null;

					DataGridViewTextBoxCell cell_comment = new DataGridViewTextBoxCell();
					cell_comment.Value = attrib.comment;
                    Utilities.CheckAttribComment(attrib.comment);
                    if(attrib.comment != null && attrib.comment.Length > 50)
						height_mult = Math.Max(height_mult, attrib.comment.Length/50 + 1);

					System.Windows.Forms.DataGridViewRow row = new System.Windows.Forms.DataGridViewRow();
					row.Tag = attrib;
					row.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
					if(height_mult > 1)
						row.Height *= height_mult;

					row.Cells.Add(cell_name);
					row.Cells.Add(cell_value);
					if(!this._f4ff_)
						row.Cells.Add(cell_visible);
				
					// Attributes with an id go to the QUATEREX grid _f5fc_ with at most three
					// cells. The rest go to the user grid with a fourth comment cell, and only
					// there is a "~" name locked, once the row is in the grid.
					if(!string.IsNullOrEmpty(attrib.id))
						_f5fc_.Rows.Add(row);
					else {
						row.Cells.Add(cell_comment);
						_f5fe_.Rows.Add(row);
						if(readonly_cell)
							cell_name.ReadOnly = true;
					}
				}catch {}
			}
		}
    }
}
