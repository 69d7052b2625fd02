/*
 * Shows a circuit's parts list as an editable grid and keeps it tied to the circuit objects behind
 * it. Setup gets headers and circuits from the list settings, builds one column per header and
 * lets AddCircuitRows fill rows whose Tag is a list of RowItem ids. Edit, click and selection
 * handlers walk those ids back to components or lines and report to the host through the
 * constructor's callbacks. The shared `updating` flag makes grid events raised during rebuilds or
 * selection syncs return early. GetLines flattens the grid in display order for CSV, clipboard,
 * basket export and page drawing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;
using FTDomainTools;

namespace PartsListCtrl
{
    /// <summary>
    /// Invoked by the Properties button with the list settings, this control, the root circuit and
    /// the component found under the list's object id, which is null when the lookup finds nothing.
    /// </summary>
    public delegate void PartsListPropsCallBackDelegate(_c5f_._c6e_ sett, _c10d_ dlg, _c5f_ parent_circuit, GalriVia.FTComponent part);
    /// <summary>
    /// Invoked by the Export button with this control and the root circuit.
    /// </summary>
    public delegate void PartsListExportCallBackDelegate(_c10d_ dlg, _c5f_ parent_circuit);
    /// <summary>
    /// Invoked by buttonAddToBasket_Click before the rows are read; part is null when no component
    /// has the list's object id.
    /// </summary>
    public delegate void AddRequiredShoppingBasketAttribsCallBackDelegate(_c10d_ dlg, GalriVia.FTComponent part, _c5f_ parent_circuit);

    /// <summary>
    /// Refreshes the main window's menus after the list changed the selection.
    /// </summary>
    public delegate void UpdateMenuCallBackDelegate();
    /// <summary>
    /// Redraws a circuit; force_refresh redraws it even when it is not in view.
    /// </summary>
    public delegate void RefreshCallBackDelegate(_c5f_ circ, bool force_refresh);
    /// <summary>
    /// Brings the view of a circuit to the front.
    /// </summary>
    public delegate void SetCircuitViewCallBackDelegate(_c5f_ circ);
    /// <summary>
    /// Rebuilds every parts list shown for the circuit.
    /// </summary>
    public delegate bool ResetAllPartsListsDelegate(_c5f_ circ, bool force_refresh);

    public partial class _c10d_ : System.Windows.Forms.UserControl
    {
        private _c5f_ rootCircuit;  // parent or root circuit that has been used to setup the list settings
        /// <summary>
        /// Settings given to Setup; the column order, width and sort handlers write back into it,
        /// and its `_f1201_()` result plus one sizes the circuit lists each handler builds.
        /// </summary>
        private _c5f_._c6e_ listSettings;
        /// <summary>
        /// Project given to Setup; passed to the settings and to `_c5f_._f13f4_`, and its `_f1bf4_`
        /// member is checked after edits and renames.
        /// </summary>
        GalriVia._ce9_ prj;
        private PartsListPropsCallBackDelegate propsCallBack;
        private PartsListExportCallBackDelegate exportCallBack;
        private RefreshCallBackDelegate refreshCallBack;
        private SetCircuitViewCallBackDelegate setViewCallBack;
        private UpdateMenuCallBackDelegate updateMenuCallBack;
        private ResetAllPartsListsDelegate resetPartsListsCallBack;
        private AddRequiredShoppingBasketAttribsCallBackDelegate addBasketAttribsCallBack;
        /// <summary>
        /// Caption for the message boxes this control shows.
        /// </summary>
        private string dialogCaption = "";
        /// <summary>
        /// Id of the component the list belongs to, looked up in rootCircuit; -1 by default. When
        /// it is 0 or more, _f1229_ draws no title, and Sorted asks the host for a rebuild only
        /// when the lookup finds a component.
        /// </summary>
        private long partsListObjectId = -1;
        /// <summary>
        /// Reentrancy guard, set while Setup rebuilds the grid, while selection is copied either
        /// way, and around host rebuild callbacks. Setup, CellValueChanged and SelectionChanged
        /// return at once while it is set, so grid events raised by the code's own changes are not
        /// written back.
        /// </summary>
        bool updating = false;
        /// <summary>
        /// Result of rootCircuit._f125b_(prj) saved by Setup; passed to `_c81_._f14bd_` for header
        /// texts and, in edits, to find an alternative attribute name.
        /// </summary>
        private string lang = null;
        private FTDomainTools._c118_ lkb;

        /// <summary>
        /// Only stores the callbacks, caption and ids; the grid stays empty until Setup is called.
        /// </summary>
        public _c10d_(UpdateMenuCallBackDelegate MCallBack, RefreshCallBackDelegate RCallBack, PartsListPropsCallBackDelegate PCallBack, PartsListExportCallBackDelegate ECallBack, SetCircuitViewCallBackDelegate VCallBack,
            ResetAllPartsListsDelegate PlCallBack, AddRequiredShoppingBasketAttribsCallBackDelegate ARSCallBack, string caption, long parts_list_obj_id, FTDomainTools._c118_ lkb)
        {
            // Runs before the `_c81_._fdd0_` call, so that call gets a control whose child
            // controls already exist.
            this.InitializeComponent();
            GalriVia._c81_._fdd0_(this);
            refreshCallBack = RCallBack;
            propsCallBack = PCallBack;
            exportCallBack = ECallBack;
            setViewCallBack = VCallBack;
            updateMenuCallBack = MCallBack;
            resetPartsListsCallBack = PlCallBack;
            addBasketAttribsCallBack = ARSCallBack;
            dialogCaption = caption;
            partsListObjectId = parts_list_obj_id;
            this.lkb = lkb;
        }

        /// <summary>
        /// Adds one grid row per entry of circ._f1242_.lines. A value's column is found by looking
        /// up the circuit column's text and then its `_f570_` name in columnIndex, and the name
        /// wins when both match. With groupEqual set, a line whose non-designation values equal an
        /// earlier row's is merged into that row instead of getting its own. The rows stay without
        /// a Tag-based list only until one of the two branches below sets it.
        /// </summary>
        private void AddCircuitRows(_c5f_ circ, List<string> header, System.Collections.Hashtable columnIndex, Dictionary<string, DataGridViewRow> rowsByKey,
            Dictionary<string, GalriVia._cf4_._cf8_> part_nr_mapping, bool groupEqual, System.Collections.Generic.Dictionary<string, string> translations)
        {
            if (circ._f1242_.lines != null)
            {
                bool prevUpdating = updating;
                try
                {
                    updating = true;
                    dataGridView1.Tag = translations;
                    foreach (GalriVia._c5f_._se_ ln in circ._f1242_.lines)
                    {
                        // Cells for all header columns are made first, with empty values and a
                        // button cell for the `_f1ac0_` column, so every row has the same shape
                        // however few values the line fills.
                        DataGridViewCell[] ctxs = new DataGridViewCell[header.Count];
                        for (int k = 0; k < header.Count; k++)
                        {
                            if (header[k].Equals(GalriVia._cd0_._f1ac0_)) ctxs[k] = new DataGridViewButtonCell();
                            else ctxs[k] = new DataGridViewTextBoxCell();
                            ctxs[k].Value = "";
                        }
                        DataGridViewRow row = new DataGridViewRow();
                        row.Cells.AddRange(ctxs);
                        int j = 0;
                        int find_idx = -1;
                        int n_ref_pos = 0;
                        // comp_group is indexed by column position, and null where a column has no
                        // value; joined with '+' it is the grouping key. For example, with three
                        // columns and values 'T=1' in column 0 and 'V=2' in column 2, the key is
                        // 'T=1++V=2'.
                        string[] comp_group = new string[columnIndex.Count];
                        foreach (string text in ln.columns)
                        {
                            int idn = -1;
                            // j walks the circuit's column definitions `_f11ec_` in step with
                            // ln.columns, so both must list the same columns in the same order.
                            string name = circ._f1242_._f11ec_[j]._f570_;
                            string tt = circ._f1242_._f11ec_[j].text;
                            if (tt != null && columnIndex.ContainsKey(tt)) idn = (int)columnIndex[tt];
                            if (name != null && columnIndex.ContainsKey(name)) idn = (int)columnIndex[name];
                            // Values whose column the list does not show get no cell, but j still
                            // advances.
                            if (idn >= 0 && idn >= 0 && idn < header.Count)
                            {
                                DataGridViewTextBoxCell tx = (DataGridViewTextBoxCell)row.Cells[idn];
                                // The first character of each stored value is a marker, not data.
                                // '-10k' shows '10k' read-only and grey, while any other first
                                // character, as in '+10k', shows '10k' editable. A one-character
                                // value shows empty and is neither counted nor grouped.
                                string par_txt = string.IsNullOrEmpty(text) ? "" : text.Substring(1);
                                if (!string.IsNullOrEmpty(par_txt))
                                {
                                    tx.Value = par_txt;
                                    if (text != null && text.StartsWith("-"))
                                    {
                                        tx.Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                                        tx.ReadOnly = true;
                                    }
                                    if (text != null && text.Length > 0)
                                    {
                                        // n_ref_pos counts the cells that received a value; a line
                                        // with none is only added when the list has a `_f1ac0_`
                                        // button column.
                                        n_ref_pos++;
                                        if (groupEqual)
                                        {
                                            // The `_f1ac7_` column stays out of the key, so equal
                                            // parts with different designations merge. Its
                                            // position is kept so the designation can be appended
                                            // to the merged row.
                                            if (tt == GalriVia._cd0_._f1ac7_) find_idx = j;
                                            else comp_group[idn] = tt + text;
                                        }
                                    }
                                }
                            }
                            j++;
                        }
                        string key = string.Join("+", comp_group);
                        // Merging adds this line's id to the existing row's RowItem list and sets
                        // the count cell to the list's length, e.g. '2' after the first merge. The
                        // designation cell becomes a read-only, comma-joined list, e.g. 'R1' and
                        // then 'R1, R2'.
                        if (groupEqual && rowsByKey.ContainsKey(key))
                        {
                            DataGridViewRow ex_row = rowsByKey[key];
                            List<RowItem> id_list = (List<RowItem>)ex_row.Tag;
                            id_list.Add(new RowItem(ln._f11e9_.ID, circ));
                            if (columnIndex.ContainsKey(GalriVia._cd0_._f1ac1_))
                            {
                                int cn_idx = (int)columnIndex[GalriVia._cd0_._f1ac1_];
                                if (cn_idx >= 0 && cn_idx < header.Count)
                                {
                                    DataGridViewTextBoxCell tx = (DataGridViewTextBoxCell)ex_row.Cells[cn_idx];
                                    tx.Value = id_list.Count.ToString();
                                }
                            }
                            if (columnIndex.ContainsKey(GalriVia._cd0_._f1ac7_) && find_idx >= 0 && find_idx < ln.columns.Length)
                            {
                                int cn_idx = (int)columnIndex[GalriVia._cd0_._f1ac7_];
                                string cv = ln.columns[find_idx];
                                DataGridViewTextBoxCell tx = (DataGridViewTextBoxCell)ex_row.Cells[cn_idx];
                                string txt = tx.Value.ToString();
                                txt += (cv == null || cv.Length < 1) ? "" : ", " + cv.Substring(1);
                                tx.Value = txt;
                                tx.ReadOnly = true;
                                tx.Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                            }
                        }
                        else if (n_ref_pos > 0 || columnIndex.Contains(_cd0_._f1ac0_))
                        {
                            if (columnIndex.Contains(_cd0_._f1ac0_))
                            {
                                int find_cn_idx = (int)columnIndex[_cd0_._f1ac0_];
                                DataGridViewButtonCell cell = (DataGridViewButtonCell)row.Cells[find_cn_idx];
                                cell.Value = _c81_._f14bb_("~ButtonFind");
                            }

                            List<RowItem> id_list = new List<RowItem>(1);
                            id_list.Add(new RowItem(ln._f11e9_.ID, circ));
                            row.Tag = id_list;
                            if (columnIndex.ContainsKey(GalriVia._cd0_._f1ac1_))
                            {
                                int n_cn_idx = (int)columnIndex[GalriVia._cd0_._f1ac1_];
                                if (n_cn_idx >= 0 && n_cn_idx < header.Count)
                                {
                                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[n_cn_idx];
                                    cell.ReadOnly = true;
                                    cell.Value = "1";
                                    cell.Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                                }
                            }
                            // The row is added before the position cell is set, so Rows.Count
                            // already includes it and positions run 1, 2, 3 in insertion order.
                            dataGridView1.Rows.Add(row);
                            // The key is recorded even without grouping; it is only read when
                            // groupEqual is set.
                            rowsByKey[key] = row;
                            if (columnIndex.ContainsKey(GalriVia._cd0_._f1ac2_))
                            {
                                int cnn_idx = (int)columnIndex[GalriVia._cd0_._f1ac2_];
                                if (cnn_idx >= 0 && cnn_idx < header.Count)
                                {
                                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[cnn_idx];
                                    cell.ReadOnly = true;
                                    cell.Value = dataGridView1.Rows.Count.ToString();
                                    cell.Style.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                                }
                            }
                            // Row selection mirrors the object's Selected state. Because
                            // `updating` is set, the SelectionChanged this raises returns at once
                            // and writes nothing back to the circuit.
                            if (ln._f11e9_ is FTComponent && ((FTComponent)ln._f11e9_)._f1539_.state == FTComponent._c8e_.State.Selected) row.Selected = true;
                            else if (ln._f11e9_ is GalriVia._c86_ && ((GalriVia._c86_)ln._f11e9_)._f1539_.state == GalriVia._c86_._c88_.State.Selected) row.Selected = true;
                            else row.Selected = false;
                        }
                    }
                }
                catch
                {
                }
                // Restored on return, also after an exception, so a caller that already holds the
                // guard keeps it until its own end.
                updating = prevUpdating;
            }
        }

        /// <summary>
        /// Rebuilds columns and rows from dpl and the circuit, then restores the scroll position,
        /// sort, current cell and its highlight the user had before. Returns the number of rows, or
        /// 0 when a rebuild is already running or the circuit is null.
        /// </summary>
        public int Setup(_c5f_._c6e_ dpl, GalriVia._c5f_ circuit, GalriVia._ce9_ project, List<GalriVia._cf4_._cf8_> partNrMappings, 
            System.Collections.Generic.Dictionary<string, string> translations)
        {
            // A call made while a rebuild or selection sync of this control is running returns 0
            // without touching the grid.
            if (updating) return 0;
            updating = true;

            rootCircuit = circuit;
            listSettings = dpl;
            prj = project;
            // A null circuit returns early, whether or not a project is set.
            if (rootCircuit == null)
            {
                updating = false;
                return 0;
            }
            // Paired with rootCircuit._f127e_() after the try block, which is reached also when a
            // step inside throws.
            rootCircuit._f127c_();

            // The scroll offsets, first shown row, sort column (as display index) and order, and
            // current cell are captured before the rows are cleared, and restored once the new
            // rows are in.
            System.Drawing.Point scroll_pos = new System.Drawing.Point(dataGridView1.HorizontalScrollingOffset, dataGridView1.VerticalScrollingOffset);

            int h_offs = dataGridView1.FirstDisplayedScrollingRowIndex;
            int h_ord_idx = -1;
            if (dataGridView1.SortedColumn != null) h_ord_idx = dataGridView1.SortedColumn.DisplayIndex;
            SortOrder ord = dataGridView1.SortOrder;
            System.Drawing.Point crt_cell_pos = dataGridView1.CurrentCellAddress;

            try
            {
                lang = rootCircuit._f125b_(prj);

                this.dataGridView1.SuspendLayout();

                List<_c5f_> c_list;
                // Gives the header names and, through c_list, the circuits whose rows are listed;
                // rows are added circuit by circuit in c_list order.
                List<string> header = listSettings._f121e_(rootCircuit, prj, lang, out c_list);
                Dictionary<string, int> cn_width = listSettings.parts_list_column_width;

                dataGridView1.Rows.Clear();

                if (header.Count > 0)
                {
                    DataGridViewColumn[] col_hdrs = new DataGridViewColumn[header.Count];
                    int idx = 0;
                    // igs maps both the raw header name and the text `_c81_._f14bd_` gives for it
                    // to the column index, so AddCircuitRows finds a column by either. The column
                    // Tag keeps the raw name, which the edit, sort, width, order and export code
                    // read back.
                    System.Collections.Hashtable igs = new System.Collections.Hashtable(header.Count);
                    foreach (string t in header)
                        if (t == GalriVia._cd0_._f1ac0_)
                        {
                            col_hdrs[idx] = new DataGridViewButtonColumn();
                            col_hdrs[idx].HeaderText = _c81_._f14bb_(t); // "Find";
                            col_hdrs[idx].Tag = t;
                            // Saved widths are keyed by raw name; columns without an entry keep
                            // the grid's default width.
                            if (cn_width != null && cn_width.ContainsKey(t)) col_hdrs[idx].Width = cn_width[t];
                            igs[_c81_._f14bd_(t, lang)] = idx;
                            igs[t] = idx++;
                        }
                        else
                        {
                            col_hdrs[idx] = new DataGridViewTextBoxColumn();
                            string tx = t;
                            col_hdrs[idx].HeaderText = _c81_._f14bd_(tx, lang);
                            col_hdrs[idx].Tag = t;
                            if (cn_width != null && cn_width.ContainsKey(t)) col_hdrs[idx].Width = cn_width[t];
                            igs[_c81_._f14bd_(t, lang)] = idx;
                            igs[t] = idx++;
                        }
                    dataGridView1.Columns.Clear();
                    dataGridView1.Columns.AddRange(col_hdrs);

                    Dictionary<string, DataGridViewRow> rows_dict = new Dictionary<string, DataGridViewRow>();
                    Dictionary<string, GalriVia._cf4_._cf8_> partNrMapping = null;

                    // rows_dict is shared by all circuits, so with grouping on, equal parts from
                    // different circuits merge into one row whose RowItems point into several
                    // circuits.
                    foreach (_c5f_ c in c_list)
                        AddCircuitRows(c, header, igs, rows_dict, partNrMapping, listSettings._f1217_, translations);

                    // The saved sort column and direction from the settings apply only when the
                    // grid had no sorted column before the rebuild, so a sort made in the grid
                    // takes precedence.
                    if (h_ord_idx < 0 && listSettings._f1215_ != null && igs.ContainsKey(listSettings._f1215_))
                    {
                        h_ord_idx = (int)igs[listSettings._f1215_];
                        if (listSettings._f1216_) ord = SortOrder.Descending;
                        else ord = SortOrder.Ascending;
                    }
                }
                else dataGridView1.Columns.Clear();

                // restore sorting
                try
                {
                    // If the stored index no longer names a column, the lookup throws and the
                    // empty catch leaves the rows in insertion order. Sorting here raises Sorted
                    // while the guard is set, so that handler renumbers positions but requests no
                    // host rebuild.
                    if (ord != SortOrder.None)
                        dataGridView1.Sort(dataGridView1.Columns[h_ord_idx], (ord == SortOrder.Ascending) ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
                }
                catch { }

                dataGridView1.HorizontalScrollingOffset = scroll_pos.X;
                // The vertical position is restored through the first shown row index, and only
                // when that row still exists.
                if (h_offs >= 0 && h_offs < dataGridView1.Rows.Count) dataGridView1.FirstDisplayedScrollingRowIndex = h_offs;
                int row = crt_cell_pos.Y, col = crt_cell_pos.X;
                // The old current cell is restored only when no row was selected from the objects'
                // states, so a selection copied from the drawing is not replaced. Setting
                // CurrentCell raises SelectionChanged, which the guard turns into a no-op. When
                // the grid has focus, the objects behind that row are highlighted again.
                if (dataGridView1.SelectedRows.Count < 1 &&
                    row >= 0 && col >= 0 && row < dataGridView1.Rows.Count && col < dataGridView1.ColumnCount)
                    {
                    dataGridView1.CurrentCell = dataGridView1.Rows[row].Cells[col];
                    if (dataGridView1.Focused)
                    {
                        // A row's RowItems may belong to several circuits; each lookup has its own
                        // catch, so a failing item skips only itself.
                        List<RowItem> r_circ_ids = (List<RowItem>)dataGridView1.Rows[row].Tag;
                        foreach (RowItem sr in r_circ_ids)
                        {
                            GalriVia._c5f_ c = sr.circ;
                            if (c != null)
                                try
                                {
                                    FTComponent cc = c._f1bc_(sr.id);
                                    if (cc != null)
                                    {
                                        if (cc._f1539_.visible)
                                            cc._f1539_._f152e_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                    }
                                    else
                                    {
                                        GalriVia._c86_ ln = c._f1c6_(sr.id);
                                        if (ln != null)
                                            ln._f1539_._f152e_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                                    }
                                }
                                catch { }
                        }
                    }
                }

                dataGridView1.ResumeLayout();
            }
            catch
            {
            }

            rootCircuit._f127e_();

            // The guard is cleared before returning the row count, which is 0 when the header was
            // empty.
            updating = false;
            return dataGridView1.Rows.Count;
        }

        /// <summary>
        /// Keeps the grid as wide as the control and filling the height below its Top, which stays
        /// where the designer put it under the buttons.
        /// </summary>
        private void PartsListDialog_Resize(object sender, EventArgs e)
        {
            dataGridView1.Width = this.Width;
            dataGridView1.Height = this.Height - dataGridView1.Top;
        }

        private void PartsListDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes an edited cell back to every object behind its row. The attribute name is the
        /// column Tag (the raw header) or else its header text, and a string in the cell's Tag
        /// replaces the cell value. Each circuit gets `_f127c_()` and `_f12c6_` once before its
        /// first change. After the loop, each touched circuit runs `_f127f_`, `_f12e9_` and
        /// `_f127e_`, has `_f1242_` rebuilt and is redrawn through refreshCallBack with force true.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (updating) return;

            int row_idx = e.RowIndex;
            int col_idx = e.ColumnIndex;

            if (row_idx < 0 || col_idx < 0) return;

            // Read-only cells, such as '-' prefixed values, counts, positions and merged
            // designations, are not written back.
            if (dataGridView1.Rows[row_idx].Cells[col_idx].ReadOnly) return;

            // s_circs collects the circuits this edit has changed, which also marks them as
            // already prepared with `_f127c_`.
            List<GalriVia._c5f_> s_circs = new List<_c5f_>(listSettings._f1201_() + 1);

            try
            {
                string name = (dataGridView1.Columns[col_idx].Tag != null) ? (string)dataGridView1.Columns[col_idx].Tag : dataGridView1.Columns[col_idx].HeaderText;
                string value = (dataGridView1.Rows[row_idx].Cells[col_idx].Value == null) ? null : dataGridView1.Rows[row_idx].Cells[col_idx].Value.ToString();
                if (dataGridView1.Rows[row_idx].Cells[col_idx].Tag != null && dataGridView1.Rows[row_idx].Cells[col_idx].Tag is string) value = (string)dataGridView1.Rows[row_idx].Cells[col_idx].Tag;
                List<RowItem> r_circ_ids = (List<RowItem>)dataGridView1.Rows[row_idx].Tag;

                foreach (RowItem sr in r_circ_ids)
                {
                    GalriVia._c5f_ c = sr.circ;
                    // A circuit whose `_f127d_` is set is skipped, unless this edit already
                    // prepared it and put it in s_circs.
                    if (c != null && (!c._f127d_ || s_circs.Contains(c))) try
                        {
                            FTComponent cc = c._f1bc_(sr.id);
                            if (cc != null)
                            {
                                string nm = name;
                                string cur_v = cc._f12ef_(name);
                                // For a '~' name with no value, the attribute is also looked up
                                // under the text `_c81_._f14bd_` gives for it in `lang`; when a
                                // value is found there, that translated name is the one written.
                                if (string.IsNullOrEmpty(cur_v) && name.StartsWith("~") && name != GalriVia._cd0_._f1ac7_)
                                {
                                    string nm1 = _c81_._f14bd_(name, lang);
                                    cur_v = cc._f12ef_(nm1);
                                    if (!string.IsNullOrEmpty(cur_v)) nm = nm1;
                                }
                                // The designation column falls back to the object's designation
                                // property. Clearing the cell puts the old designation back and
                                // returns, so nothing is written and no recalculation runs.
                                if (cur_v == null && nm == GalriVia._cd0_._f1ac7_)
                                {
                                    cur_v = cc.designation;
                                    if (value == null || value.Length < 1)
                                    {
                                        dataGridView1.Rows[row_idx].Cells[col_idx].Value = cur_v;
                                        return;
                                    }
                                }
                                // Compares string values, so retyping the same text writes
                                // nothing, while null and empty differ: clearing a value that was
                                // never set still counts as a change.
                                if (cur_v != value)
                                {
                                    if (!s_circs.Contains(c))
                                    {
                                        c._f127c_();
                                        c._f12c6_(cur_v == null);
                                        s_circs.Add(c);
                                    }
                                    // Renaming a component checks every other component of the
                                    // circuit for the new designation. If one already has it, the
                                    // user either keeps the duplicate (Yes) or keeps the old
                                    // designation (No).
                                    if (cur_v == cc.designation && nm == GalriVia._cd0_._f1ac7_)
                                    {
                                        foreach (FTComponent _c in c._f336_)
                                        {
                                            if (!object.ReferenceEquals(cc, _c))
                                                if (_c.designation == value)
                                                {
                                                    DialogResult res = MessageBox.Show(_c81_._f14bb_("~QuestionAcceptDuplicatedIdentificationLabel"), dialogCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                                    if (res == DialogResult.Yes) break;
                                                    else
                                                    {
                                                        value = cc.designation;
                                                        break;
                                                    }
                                                }
                                        }
                                        string old_des = cur_v;
                                        cc.designation = value;
                                        cc._f17f6_._f17ef_ = false;
                                        // References are rewritten under both the bare designation
                                        // and the one qualified by the circuit description. For
                                        // example, 'R1' becomes 'R2' and, for a circuit described
                                        // 'Main', 'Main.R1' becomes 'Main.R2'.
                                        _c5f_._f1287_(c._f336_, old_des, cc.designation);
                                        _c5f_._f1287_(c._f336_, c.description + "." + old_des, c.description + "." + cc.designation);
                                        // When the project's `_f1bf4_` accepts this circuit, names
                                        // qualified by the part string it returns for the circuit
                                        // are rewritten there too.
                                        if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(c))
                                        {
                                            string part = prj._f1bf4_._f1be1_(c);
                                            if (part != null)
                                                prj._f1bf4_._f1287_(part + "." + old_des, part + "." + cc.designation);
                                        }
                                    }
                                    else
                                    {
                                        // Names `_f1ab3_` and `_f1ab8_` also set the matching
                                        // `_f150d_` fields. Every name is then stored as an
                                        // attribute with its existing unit, or '' when it has
                                        // none.
                                        if (nm == GalriVia._cd0_._f1ab3_) cc._f150d_.part_nr = value;
                                        else if (nm == GalriVia._cd0_._f1ab8_) cc._f150d_.description = value;
                                        string unit1 = cc._f1525_(nm);
                                        if (unit1 == null) unit1 = "";
                                        // Clearing a value removes the attribute, except for '~'
                                        // names, which are stored with the empty value. The
                                        // continue moves on to the next row item.
                                        if (!nm.StartsWith("~"))
                                            if (value == null || value.Length < 1)
                                            {
                                                cc._f1522_(nm);
                                                continue;
                                            }
                                        cc._f1521_(nm, value, unit1);
                                    }
                                }
                            }
                            else
                            {
                                // When the id is not a component, the same steps run for a line,
                                // without the duplicate check or the reference rewrite on
                                // renaming.
                                GalriVia._c86_ ln = c._f1c6_(sr.id);
                                if (ln != null)
                                {
                                    string nm = name;
                                    string cur_v = ln._f12ef_(name);
                                    if (string.IsNullOrEmpty(cur_v) && name.StartsWith("~") && name != GalriVia._cd0_._f1ac7_)
                                    {
                                        string nm1 = _c81_._f14bd_(name, lang);
                                        cur_v = ln._f12ef_(nm1);
                                        if (!string.IsNullOrEmpty(cur_v)) nm = nm1;
                                    }
                                    if (cur_v == null && nm == GalriVia._cd0_._f1ac7_)
                                    {
                                        cur_v = ln.designation;
                                        if (value == null || value.Length < 1)
                                        {
                                            dataGridView1.Rows[row_idx].Cells[col_idx].Value = cur_v;
                                            return;
                                        }
                                    }
                                    if (cur_v != value)
                                    {
                                        if (!s_circs.Contains(c))
                                        {
                                            c._f127c_();
                                            c._f12c6_(cur_v == null);
                                            s_circs.Add(c);
                                        }
                                        if (cur_v == ln.designation && nm == GalriVia._cd0_._f1ac7_)
                                        {
                                            cur_v = ln.designation;
                                            ln.designation = value;
                                        }
                                        else
                                        {
                                            if (nm == GalriVia._cd0_._f1ab3_) ln._f150d_.part_nr = value;
                                            else if (nm == GalriVia._cd0_._f1ab8_) ln._f150d_.description = value;
                                            string unit1 = ln._f1525_(nm);
                                            if (unit1 == null) unit1 = "";
                                            if (!nm.StartsWith("~"))
                                                if (value == null || value.Length < 1)
                                                {
                                                    ln._f1522_(nm);
                                                    continue;
                                                }
                                            ln._f1521_(nm, value, unit1);
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                }
            }
            catch { }

            // When any changed circuit is one the project's `_f1bf4_` accepts, `_f1bf4_._f127f_()`
            // runs once after all circuits are done.
            bool rootChanged = false;
            foreach (_c5f_ changed in s_circs) // recalculate all the effected part lists
            {
                if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(changed)) rootChanged = true;
                changed._f127f_();
                changed._f12e9_("~ActionEditProperties", true);
                changed._f127e_();
                // `_f1242_` is rebuilt from the circuit's components after its edits, before the
                // host is asked to redraw that circuit.
                changed._f1242_ = _c5f_._f13f4_(changed._f336_, changed, prj, changed.Layers, changed._faa6_, null);
                refreshCallBack(changed, true);
            }
            if (rootChanged) prj._f1bf4_._f127f_();
        }

        private void buttonProperties_Click(object sender, EventArgs e)
        {
            FTComponent cc = rootCircuit._f1bc_(partsListObjectId);
            propsCallBack(listSettings, this, rootCircuit, cc);
        }

        /// <summary>
        /// Copies the grid's selection to the drawing. A selected row sets its objects' state to
        /// Selected and any other row sets Normal, while a row with selected cells but not fully
        /// selected gets the animated highlight instead. Circuits whose states changed are handled
        /// through r_circs and circuits with only highlight changes through s_circs, and the menus
        /// are refreshed at the end.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (updating) return;
            updating = true;

            try
            {
                List<_c5f_> circs = new List<_c5f_>(listSettings._f1201_() + 1);
                List<_c5f_> s_circs = new List<_c5f_>(listSettings._f1201_() + 1);
                List<_c5f_> r_circs = new List<_c5f_>(listSettings._f1201_() + 1);

                // Components, and the lines on their `_ca3_` members, are indexed by ID across all
                // circuits in the grid so each RowItem is found by lookup. If two circuits use the
                // same ID, the later object wins.
                Dictionary<long, FTComponent> comps = new Dictionary<long, FTComponent>();
                Dictionary<long, GalriVia._c86_> lines = new Dictionary<long, GalriVia._c86_>();

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    List<RowItem> r_circ_ids = (List<RowItem>)row.Tag;
                    foreach (RowItem sr in r_circ_ids)
                    {
                        GalriVia._c5f_ c = sr.circ;
                        if (!circs.Contains(c))
                        {
                            circs.Add(c);
                            // `_f127c_` is called once per circuit here and matched by `_f127e_`
                            // for every entry of circs at the end.
                            c._f127c_();
                            foreach (FTComponent cc in c._f336_)
                            {
                                comps[cc.ID] = cc;
                                foreach (GalriVia._ca3_ pn in cc)
                                    if (pn.line != null) lines[pn.line.ID] = pn.line;
                            }
                        }
                    }
                }

                try
                {
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        List<RowItem> r_circ_ids = (List<RowItem>)row.Tag;

                        FTComponent._c8e_.State compState = ((row.State & DataGridViewElementStates.Selected) == 0) ? FTComponent._c8e_.State.Normal : FTComponent._c8e_.State.Selected;
                        FTComponent._c8e_._f152a_ compHighlight = FTComponent._c8e_._f152a_.None;

                        GalriVia._c86_._c88_.State lineState = ((row.State & DataGridViewElementStates.Selected) == 0) ? GalriVia._c86_._c88_.State.Normal : GalriVia._c86_._c88_.State.Selected;
                        GalriVia._c86_._c88_._f152a_ lineHighlight = GalriVia._c86_._c88_._f152a_.None;

                        // Only a row that is not fully selected but has a selected cell gets the
                        // highlight. A fully selected row and a row with nothing selected both get
                        // None.
                        if (compState != FTComponent._c8e_.State.Selected) // components not selected
                        {
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                if (cell.Selected)
                                {
                                    compHighlight = FTComponent._c8e_._f152a_.AnimatedHighlighted;
                                    lineHighlight = GalriVia._c86_._c88_._f152a_.AnimatedHighlighted;
                                    break;
                                }
                            }
                        }

                        foreach (RowItem sr in r_circ_ids)
                        {
                            GalriVia._c5f_ c = sr.circ;
                            if (c != null)
                            {
                                FTComponent cc = comps.ContainsKey(sr.id) ? comps[sr.id] : null;
                                GalriVia._c86_ ln = lines.ContainsKey(sr.id) ? lines[sr.id] : null;
                                // Objects missing from the index, such as lines not reached
                                // through any component, are looked up in the circuit directly.
                                if (cc == null && ln == null)
                                {
                                    cc = c._f1bc_(sr.id);
                                    if (cc == null) ln = c._f1c6_(sr.id);
                                }
                                if (cc != null) // component
                                {
                                    if (cc._f1539_.state != compState)
                                    {
                                        // `_f12c6_()` runs once per circuit, before the first
                                        // state change in it.
                                        if (!r_circs.Contains(c))
                                        {
                                            c._f12c6_();
                                            r_circs.Add(c);
                                        }
                                        cc._f1539_.state = compState;
                                        cc._f153a_(cc._f1539_.state);
                                    }
                                    // Acts only when the object's current animated highlight
                                    // differs from what the row asks for, so objects that stay the
                                    // same cause no refresh.
                                    if (cc._f1539_._f152d_(FTComponent._c8e_._f152a_.AnimatedHighlighted) && compHighlight != FTComponent._c8e_._f152a_.AnimatedHighlighted ||
                                        !cc._f1539_._f152d_(FTComponent._c8e_._f152a_.AnimatedHighlighted) && compHighlight == FTComponent._c8e_._f152a_.AnimatedHighlighted)
                                    {
                                        cc._f1539_._f152f_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                        cc._f1539_._f152e_(compHighlight);
                                        // A circuit already in r_circs is refreshed anyway, so it
                                        // is not also put in s_circs.
                                        if (!r_circs.Contains(c) && !s_circs.Contains(c)) s_circs.Add(c);
                                    }
                                }
                                else if (ln != null) // line
                                {
                                    if (ln._f1539_.state != lineState)
                                    {
                                        if (!r_circs.Contains(c))
                                        {
                                            c._f12c6_();
                                            r_circs.Add(c);
                                        }
                                        ln._f1539_.state = lineState;
                                        ln._f153a_(ln._f1539_.state);
                                    }
                                    if (ln._f1539_._f152d_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted) && lineHighlight != GalriVia._c86_._c88_._f152a_.AnimatedHighlighted ||
                                        !ln._f1539_._f152d_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted) && lineHighlight == GalriVia._c86_._c88_._f152a_.AnimatedHighlighted)
                                    {
                                        ln._f1539_._f152f_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                                        ln._f1539_._f152e_(lineHighlight);
                                        if (!r_circs.Contains(c) && !s_circs.Contains(c)) s_circs.Add(c);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }

                foreach (GalriVia._c5f_ c in r_circs)
                {
                    // Circuits with state changes run `_f12e9_("~ActionSelectObjects", false)`
                    // before their redraw; highlight-only circuits are just redrawn.
                    c._f12e9_("~ActionSelectObjects", false);
                    refreshCallBack(c, false);
                }
                foreach (GalriVia._c5f_ c in s_circs) if (!r_circs.Contains(c)) refreshCallBack(c, false);

                foreach (GalriVia._c5f_ c in circs) c._f127e_();
            }
            catch { }

            // The guard is cleared before updateMenuCallBack, which runs even when an exception
            // ended the sync early.
            updating = false;
            updateMenuCallBack();
        }

        /// <summary>
        /// Copies the drawing's selection to the grid. A row is selected when any of its objects
        /// has state Selected, and for such an object the animated highlight is cleared on the
        /// circuit's other components and on the lines of its `_ca3_` members. The guard keeps
        /// SelectionChanged from writing the new row selection back.
        /// </summary>
        public void _f2094_()
        {
            if (updating) return;
            updating = true;
            try
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    bool rowFound = false;

                    List<RowItem> r_circ_ids = (List<RowItem>)row.Tag;
                    foreach (RowItem sr in r_circ_ids)
                    {
                        GalriVia._c5f_ c = sr.circ;
                        if (c != null)
                        {
                            FTComponent cc = c._f1bc_(sr.id);
                            if (cc != null)
                            {
                                if (cc._f1539_.state == FTComponent._c8e_.State.Selected)
                                {
                                    foreach (FTComponent _c in c._f336_)
                                    {
                                        if (!object.ReferenceEquals(_c, cc))
                                            _c._f1539_._f152f_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                        foreach (GalriVia._ca3_ pn in _c)
                                            if (pn.line != null) pn.line._f1539_._f152f_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                                    }
                                    rowFound = true;
                                }
                            }
                            else
                            {
                                GalriVia._c86_ ln = c._f1c6_(sr.id);
                                if (ln != null && ln._f1539_.state == GalriVia._c86_._c88_.State.Selected)
                                {
                                    foreach (FTComponent _c in c._f336_)
                                    {
                                        _c._f1539_._f152f_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                        foreach (GalriVia._ca3_ pn in _c)
                                            if (pn.line != null && !object.ReferenceEquals(pn.line, ln))
                                                pn.line._f1539_._f152f_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                                    }
                                    rowFound = true;
                                }
                            }
                        }
                    }
                    // Every row is set, so rows whose objects are no longer selected are
                    // deselected.
                    row.Selected = rowFound;
                }
            }
            catch
            {
            }
            updating = false;
        }


        /// <summary>
        /// For each item of the clicked row, clears the animated highlight on all components and
        /// lines of its circuit, then highlights that item's object; a component is highlighted
        /// only when visible. Each circuit is then redrawn and, when the click was on the button
        /// column, its view is brought forward through setViewCallBack before `_f127e_` closes it.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int n_row = e.RowIndex;
            int n_col = e.ColumnIndex;
            if (n_row < 0 || n_col < 0) return;
            List<GalriVia._c5f_> circs = new List<_c5f_>(listSettings._f1201_() + 1);
            List<RowItem> r_circ_ids = (List<RowItem>)dataGridView1.Rows[n_row].Tag;
            foreach (RowItem sr in r_circ_ids)
            {
                GalriVia._c5f_ c = sr.circ;
                // Same rule as in edits: a circuit with `_f127d_` set is skipped unless this click
                // already prepared it.
                if (c != null && (!c._f127d_ || circs.Contains(c)))
                {
                    if (!circs.Contains(c)) { c._f127c_(); circs.Add(c); }
                    try
                    {
                        foreach (FTComponent _c in c._f336_)
                        {
                            _c._f1539_._f152f_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                            foreach (GalriVia._ca3_ pn in _c)
                                if (pn.line != null) pn.line._f1539_._f152f_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                        }
                        FTComponent cc = c._f1bc_(sr.id);
                        if (cc != null)
                        {
                            if (cc._f1539_.visible)
                                cc._f1539_._f152e_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                        }
                        else
                        {
                            GalriVia._c86_ ln = c._f1c6_(sr.id);
                            if (ln != null) ln._f1539_._f152e_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
                        }
                    }
                    catch {
                    }
                }
            }
            foreach (GalriVia._c5f_ c in circs)
            {
                refreshCallBack(c, false);
                if (dataGridView1.Rows[n_row].Cells[n_col] is DataGridViewButtonCell)
                    setViewCallBack(c);
                c._f127e_();
            }
        }

        /// <summary>
        /// Saves the column order in the settings' `_f1214_` list, indexed by display position,
        /// with the button column stored as `_f1ac0_`; for example, moving the third of columns a,
        /// b, c to the front gives [c, a, b]. It then sets the root circuit's `_f1281_` and has the
        /// host rebuild all lists. During that rebuild the guard makes a Setup, edit or selection
        /// event on this control return early.
        /// </summary>
        private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                string[] v = new string[dataGridView1.ColumnCount];
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    DataGridViewColumn col = dataGridView1.Columns[j];
                    if (col is DataGridViewButtonColumn) v[col.DisplayIndex] = GalriVia._cd0_._f1ac0_;
                    else
                    {
                        // Columns made by Setup carry their raw name in Tag; the header text is
                        // only used when the Tag is missing.
                        string name = col.Tag != null ? (string)col.Tag : col.HeaderText;
                        v[col.DisplayIndex] = name;
                    }
                }

                listSettings._f1214_ = new List<string>(v);
                rootCircuit._f1281_ = true;
                updating = true;
                resetPartsListsCallBack(rootCircuit, true);
                updating = false;
            }
            catch { }
        }

        /// <summary>
        /// Saves every column's width into the settings under its raw name, creating the map when
        /// absent, so widths a rebuild applies are stored too. It then has the host rebuild all
        /// lists under the guard, as for column order.
        /// </summary>
        private void dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {

                Dictionary<string, int> wd = listSettings.parts_list_column_width;
                if (wd == null) wd = new Dictionary<string, int>(dataGridView1.ColumnCount);

                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    DataGridViewColumn col = dataGridView1.Columns[j];
                    string name = col.Tag != null ? (string)col.Tag : col.HeaderText;
                    int n_width = col.Width;
                    wd[name] = n_width;
                }

                listSettings.parts_list_column_width = wd;
                rootCircuit._f1281_ = true;
                updating = true;
                resetPartsListsCallBack(rootCircuit, true);
                updating = false;
            }
            catch { }

        }

        /// <summary>
        /// Writes the grid to basket.htm and opens it. The `_f1214_` column order of the list
        /// component's settings, or of the root circuit's settings when no component has the object
        /// id, is copied first and put back afterwards, so changes addBasketAttribsCallBack makes
        /// to it do not outlast the export. The final host rebuild then shows the restored order.
        /// </summary>
        private void buttonAddToBasket_Click(object sender, EventArgs e)
        {
            try {
                List<string> pl_org = null;
                FTComponent cc = rootCircuit._f1bc_(partsListObjectId);
                if (cc != null)
                {
                    if (cc._f1539_._f172f_._f1244_._f1214_ != null) pl_org = new List<string>(cc._f1539_._f172f_._f1244_._f1214_);
                }
                else
                {
                    if (rootCircuit._f1244_._f1214_ != null) pl_org = new List<string>(rootCircuit._f1244_._f1214_);
                }
                addBasketAttribsCallBack(this, cc, rootCircuit);

                _cf4_ csv = new _cf4_(null);
                System.Collections.ArrayList lines;
                int head;
                int extra1;
                int extra2;
                // head receives the display position of the count column, extra1 and extra2 those
                // of the `_f1abd_` and `_f1abe_` columns, each -1 when absent. n is the part
                // number column's position.
                int n = GetLines(out lines, out head, out extra1, out extra2, false);

                // The file is opened with its default handler only when `csv._f1f5e_` reports that
                // writing it succeeded.
                if (lines != null && csv._f1f5e_("basket.htm", lines, n, extra1, extra2, head))
                    System.Diagnostics.Process.Start("basket.htm");

                if (cc != null) cc._f1539_._f172f_._f1244_._f1214_ = pl_org;
                else rootCircuit._f1244_._f1214_ = pl_org;

                resetPartsListsCallBack(rootCircuit, true);
            }
            catch { }
        }

        /// <summary>
        /// Same as the full overload, with the column positions discarded.
        /// </summary>
        public int GetLines(out System.Collections.ArrayList lines, bool only_selected)
        {
            int tmp;
            return GetLines(out lines, out tmp, out tmp, out tmp, only_selected);
        }

        /// <summary>
        /// Returns the grid as string arrays, the header first, in display order and without the
        /// `_f1ac0_` button column; positions after that column shift down by one. For example,
        /// display order [Pos, Find, Name, Qty] gives rows [Pos, Name, Qty] with Qty at 2. The
        /// return value is the part number column's position or -1, and countIndex and the extra
        /// indexes are set the same way.
        /// </summary>
        public int GetLines(out System.Collections.ArrayList lines, out int countIndex, out int extraIndex1, out int extraIndex2, bool only_selected)
        {
            countIndex = -1;
            extraIndex1 = -1;
            extraIndex2 = -1;

            try
            {
                int partNrIndex = -1; // ret
                int _cnt_ind_ = -1;
                int _rows_ = dataGridView1.RowCount;

                lines = new System.Collections.ArrayList(_rows_);

                partNrIndex = -1; // header
                int cls = dataGridView1.ColumnCount;
                for (int j = 0; j < cls; j++)
                {
                    int _n_ind = dataGridView1.Columns[j].DisplayIndex;
                    // The button column is recognised by its Tag or by the header text
                    // `_c81_._f14bb_` gives for `_f1ac0_`, the caption Setup puts on it.
                    if (dataGridView1.Columns[j].HeaderCell.Tag != null && (string)dataGridView1.Columns[j].Tag == GalriVia._cd0_._f1ac0_) _cnt_ind_ = _n_ind;
                    else if (dataGridView1.Columns[j].HeaderText != null && dataGridView1.Columns[j].HeaderText == _c81_._f14bb_(GalriVia._cd0_._f1ac0_)) _cnt_ind_ = _n_ind;
                }

                // cnt is the output width, one less than the column count when the button column
                // is present.
                int cnt = (_cnt_ind_ >= 0) ? cls - 1 : cls;
                string[] cells = new string[cnt];
                for (int j = 0; j < cls; j++)
                {
                    int _n_ind = dataGridView1.Columns[j].DisplayIndex;
                    if (_n_ind != _cnt_ind_)
                    {
                        if (_cnt_ind_ >= 0 && _n_ind > _cnt_ind_) _n_ind--;

                        if (dataGridView1.Columns[j].HeaderText != null)
                        {
                            // Columns are also matched by header text equal to what
                            // `_c81_._f14bc_` gives for the name with "DE" or "ENUS", so they are
                            // found when their Tag is missing.
                            if (dataGridView1.Columns[j].Tag != null && (string)dataGridView1.Columns[j].Tag == GalriVia._cd0_._f1ab3_) partNrIndex = _n_ind;
                            else if (dataGridView1.Columns[j].HeaderText == _c81_._f14bc_(GalriVia._cd0_._f1ab3_, "DE")) partNrIndex = _n_ind;
                            else if (dataGridView1.Columns[j].HeaderText == _c81_._f14bc_(GalriVia._cd0_._f1ab3_, "ENUS")) partNrIndex = _n_ind;

                            // The count checks come first in the else-if chain, so a column taken
                            // as the count is never also an extra column.
                            if (dataGridView1.Columns[j].Tag != null && (string)dataGridView1.Columns[j].Tag == GalriVia._cd0_._f1ac1_) countIndex = _n_ind;
                            else if (dataGridView1.Columns[j].HeaderText == _c81_._f14bc_(GalriVia._cd0_._f1ac1_, "DE")) countIndex = _n_ind;
                            else if (dataGridView1.Columns[j].HeaderText == _c81_._f14bc_(GalriVia._cd0_._f1ac1_, "ENUS")) countIndex = _n_ind;
                            else if (dataGridView1.Columns[j].Tag != null && (string)dataGridView1.Columns[j].Tag == GalriVia._cd0_._f1abd_) extraIndex1 = _n_ind;
                            else if (dataGridView1.Columns[j].Tag != null && (string)dataGridView1.Columns[j].Tag == GalriVia._cd0_._f1abe_) extraIndex2 = _n_ind;
                            cells[_n_ind] = dataGridView1.Columns[j].HeaderText;
                        }
                        else cells[_n_ind] = "";
                    }
                }
                lines.Add(cells);

                for (int j = 0; j < _rows_; j++)
                {
                    cells = new string[cnt];
                    for (int i = 0; i < cls; i++)
                    {
                        int _n_ind = dataGridView1.Columns[i].DisplayIndex;
                        if (_n_ind != _cnt_ind_)
                        {
                            if (_cnt_ind_ >= 0 && _n_ind > _cnt_ind_) _n_ind--;
                            if (dataGridView1.Rows[j].Cells[i].Value != null) cells[_n_ind] = dataGridView1.Rows[j].Cells[i].Value.ToString();
                            else cells[_n_ind] = "";
                        }
                    }
                    // The header row is always added, so with only_selected and nothing selected
                    // the result holds just the header.
                    if (!only_selected || dataGridView1.Rows[j].Selected) lines.Add(cells);
                }
                return partNrIndex;
            }
            catch { }
            // An exception discards all partial output: lines is null and -1 is returned.
            lines = null;
            return -1;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            exportCallBack(this, rootCircuit);
        }

        /// <summary>
        /// After a sort, stores the sorted column's raw name and direction in the settings, or
        /// clears them when unsorted. It renumbers the `_f1ac2_` position column 1, 2, 3 in the new
        /// row order. When the list's component is found and no rebuild is running, it has the host
        /// rebuild all lists.
        /// </summary>
        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.SortOrder == SortOrder.None)
                {
                    listSettings._f1215_ = null;
                    listSettings._f1216_ = false;
                }
                else
                {
                    listSettings._f1215_ = (string)dataGridView1.SortedColumn.Tag;
                    listSettings._f1216_ = dataGridView1.SortOrder == SortOrder.Descending;
                }
            }
            catch { }

            // renumber the position column

            int cnt_ind = -1;
            int idx = 0;
            // idx counts only columns that have a Tag, so it matches the column index as long as
            // every column before the position column has one, as all of Setup's columns do.
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                if (c.Tag != null)
                {
                    string t = (string)c.Tag;
                    if (t == GalriVia._cd0_._f1ac2_)
                    {
                        cnt_ind = idx;
                        break;
                    }
                    idx++;
                }
            }

            if (cnt_ind >= 0)
            {
                int cnt = 1;
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    r.Cells[cnt_ind].Value = cnt.ToString();
                    cnt++;
                }
            }
            FTComponent cc = rootCircuit._f1bc_(partsListObjectId);
            // During Setup's own Sort the guard is set, so no rebuild is requested and the
            // positions are only renumbered.
            if (cc != null && !updating)
            {
                updating = true;
                resetPartsListsCallBack(rootCircuit, true);
                updating = false;
            }
        }

        /// <summary>
        /// Compares cell texts as strings, treating null as empty; when the settings' `_f1218_` is
        /// set, both texts first pass through `_cd4_._f1b3e_`. string.Compare uses the current
        /// culture. Setting Handled replaces the grid's own comparison; if a step throws, Handled
        /// stays false and the grid compares by itself.
        /// </summary>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (listSettings._f1218_)
            {
                try
                {
                    string cv1 = e.CellValue1 == null ? "" : e.CellValue1.ToString();
                    string cv2 = e.CellValue2 == null ? "" : e.CellValue2.ToString();

                    cv1 = GalriVia._cd4_._f1b3e_(cv1);
                    cv2 = GalriVia._cd4_._f1b3e_(cv2);

                    e.SortResult = string.Compare(cv1, cv2);
                    e.Handled = true;
                }
                catch { }
            }
            else
            {
                try
                {
                    string cv1 = e.CellValue1 == null ? "" : e.CellValue1.ToString();
                    string cv2 = e.CellValue2 == null ? "" : e.CellValue2.ToString();
                    e.SortResult = string.Compare(cv1, cv2);
                    e.Handled = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Turns GetLines output into text lines in which every field is followed by the separator,
        /// so each line ends with one. With quotation on, fields are wrapped in double quotes, e.g.
        /// a and b with ';' give "a";"b";. The text is written to file_name in the system default
        /// encoding, or copied to the clipboard when no name is given.
        /// </summary>
        public bool _f20a3_(string file_name, bool header, bool quotation, char separator, bool only_selected)
        {
            System.Collections.ArrayList lines = null;
            GetLines(out lines, only_selected);

            if (lines != null && lines.Count > 0)
            {
                System.Collections.ArrayList result = new System.Collections.ArrayList();
                int j = 0;
                try
                {
                    foreach (string[] ln in lines)
                    {
                        // Without header, the first line, which holds the column titles, is
                        // skipped.
                        if (header || j > 0)
                        {
                            string s = "";
                            foreach (string n in ln)
                                if (quotation) s += "\"" + n + "\"" + separator;
                                else s += n + separator;
                            result.Add(s);
                        }
                        j++;
                    }
                    if (file_name != null && file_name.Length > 0)
                    {
                        try
                        {
                            System.IO.File.WriteAllLines(file_name, (string[])result.ToArray(typeof(string)), System.Text.Encoding.Default);
                        }
                        catch
                        {
                            // A failed save shows a message but still returns true, as does a
                            // clipboard failure; false means GetLines gave no lines or building
                            // the text failed.
                            MessageBox.Show(file_name + "\n" + _c81_._f14bb_("~MessageFailedToSaveFile"), dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else try
                        {
                            DataObject doj = new System.Windows.Forms.DataObject();
                            string str = string.Join("\n", (string[])result.ToArray(typeof(string)));
                            doj.SetText(str);
                            System.Windows.Forms.Clipboard.Clear();
                            // Passing true keeps the text on the clipboard after the application
                            // exits.
                            System.Windows.Forms.Clipboard.SetDataObject(doj, true);
                        }
                        catch { }
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// The list drawing _f1229_ under the name the parts list settings preview uses.
        /// </summary>
        public bool DrawPartsList(_c5f_._c6e_ parts_list_settings, string title, Graphics g, ref int startColumn, ref int startRow, Rectangle bounds, double scale, bool measureOnly)
        {
            return _f1229_(parts_list_settings, title, g, ref startColumn, ref startRow, bounds, scale, measureOnly);
        }

        /// <summary>
        /// Draws the grid's text as one page of a table inside bounds, scaled by scale, starting at
        /// startColumn and startRow. It then advances both refs to where the next page continues
        /// and returns true while more remains. The order of passes is: measure column widths, cut
        /// last_col to the columns that fit across, find the right edge my_w, count the rows that
        /// fit, then draw title, header fill, text and lines. With measureOnly nothing is drawn,
        /// but the refs advance the same way.
        /// </summary>
        public bool _f1229_(_c5f_._c6e_ parts_list_settings, string title, Graphics g, ref int startColumn, ref int startRow, Rectangle bounds, double scale, bool measureOnly)
        {
            int width = bounds.Width;
            int height = bounds.Height;
            int x_offs = (int) (bounds.Left * scale);
            int y_offs = (int) (bounds.Top * scale);
            double my_w = 0;

            float m = 1 + (float)parts_list_settings._fecc_;
            float n = 1 + (float)parts_list_settings._fecd_;
            double h = parts_list_settings._f6e3_;
            // A Transparent line colour means a plain list: no pen is made and no grid lines are
            // drawn.
            bool is_table = parts_list_settings._fece_ != Color.Transparent;
            bool first_row = parts_list_settings._fed0_;
            Pen l_pen = is_table ? _c81_._f14db_(parts_list_settings._fece_, scale) : null;
            SolidBrush back_brush = _c81_._f14de_(parts_list_settings._f1085_);
            try
            {
                Font font = _c81_._f14d6_(g, parts_list_settings.font_name, ((double) h) * scale , parts_list_settings._f6e4_);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
                SolidBrush text_brush = _c81_._f14de_(parts_list_settings._f6e5_);
                System.Collections.ArrayList array = null;
                string[] text = parts_list_settings._fed1_;
                // The title text comes from the settings' `_fed1_`, or else from title as a single
                // line; a list tied to a component (object id 0 or more) draws no title.
                if (text == null && title != null) text = new string[] { title };
                if (partsListObjectId >= 0) text = null;

                GetLines(out array, false);

                if (array != null && array.Count > 0)
                {
                    // The header row's length fixes the column count for every row.
                    int last_col = ((string[])array[0]).Length - 1;

                    int[] c_w = new int[last_col + 1];

                    SizeF size0 = g.MeasureString("Wg", font, width * 100);
                    int left = (int)(((double)bounds.Left) * scale);
                    // Padding follows from "Wg" measured in the font. With `_fecd_` 0.4 and "Wg"
                    // 20 wide, xOffs is 4 on each side of a cell. With `_fecc_` 0.5 and text 14
                    // high, row_h is 21 and yOffs centres text by 3.
                    int xOffs = (int)(((float)(n - 1)) * size0.Width / 2f);
                    float row_h = size0.Height * m;

                    int top = (int)(((double)bounds.Top) * scale);
                    int yOffs = (int)((row_h - size0.Height) / 2);

                    // The title is drawn on the first page, or on every page when first_row
                    // repeats the header. It uses up height, and if it takes all of it, one row's
                    // worth is kept.
                    if (first_row || startRow < 1)
                        if (text != null)
                        {
                            y_offs = top;
                            foreach (string t1 in text)
                            {
                                if (!measureOnly) g.DrawString(t1, font, text_brush, new Point(x_offs + xOffs, y_offs + yOffs), sf);
                                y_offs += (int) row_h;
                            }
                            height -= (int)((y_offs - top) / scale);
                            if (height <= 0)
                                height = (int) (row_h * scale);
                            top = y_offs;
                        }

                    // c_w[k] becomes the widest text of column k over all rows plus padding on
                    // both sides, e.g. 40 wide with xOffs 4 gives 48. Empty cells do not count,
                    // and columns before startColumn stay 0.
                    foreach (string[] list in array)
                    {
                        for (int k = startColumn; k <= last_col; k++)
                        {
                            string s = list[k];
                            if (s != null && s.Length > 0)
                            {
                                SizeF size = g.MeasureString(s, font, width * 100);
                                if (size.Width + xOffs * 2 > c_w[k]) c_w[k] = (int) ( size.Width + xOffs * 2 );
                            }
                        }
                    }

                    // last_col is cut to the column before the first text that would run past the
                    // right edge of bounds, but never below startColumn, so a page always shows at
                    // least one column even when it is too wide.
                    foreach (string[] list in array)
                    {
                        left = (int)(((double)bounds.Left) * scale);
                        for (int k = startColumn; k <= last_col; k++)
                        {
                            string s = list[k];
                            if (s != null && s.Length > 0)
                            {
                                SizeF size = g.MeasureString(s, font, width * 100);
                                if ((left + 2 * xOffs + size.Width) > (width + bounds.Left) * scale)
                                {
                                    if (last_col <= startColumn)
                                    {
                                        break;
                                    }
                                    last_col = Math.Max(k - 1, startColumn);
                                    break;
                                }
                            }
                            left += c_w[k];
                        }
                    }

                    // my_w is the right end of the furthest text among the columns kept, in device
                    // units; the header fill and the horizontal lines end there.
                    foreach (string[] list in array)
                    {
                        left = (int)(((double)bounds.Left) * scale);
                        for (int k = startColumn; k <= last_col; k++)
                        {
                            string s = list[k];
                            if (s != null && s.Length > 0)
                            {
                                SizeF size = g.MeasureString(s, font, width * 100);
                                if ((left + 2 * xOffs + size.Width) > my_w) my_w = (left + 2 * xOffs + size.Width);
                            }
                            left += c_w[k];
                        }
                    }

                    // _rows_ is the last row index that fits. For example, startRow 0, height 300
                    // at scale 1 and row_h 20 give min(count, 15) - 1 = 14 when there are at least
                    // 15 lines. When no row fits, false is returned and only the title may have
                    // been drawn.
                    int _rows_ = (int)Math.Min(array.Count, startRow + height * scale / row_h) - 1;
                    if (_rows_ < startRow) return false;

                    if (first_row || startRow < 1)
                        if (!measureOnly) g.FillRectangle(back_brush, new Rectangle((int) (((double) bounds.Left) * scale), top, (int) my_w, (int) row_h));

                    y_offs = top;
                    if (is_table)
                    {
                        if (!measureOnly) g.DrawLine(l_pen, new Point((int) (((double) bounds.Left) * scale), y_offs), new Point((int) my_w, y_offs));
                    }

                    int stRw = startRow;
                    // When a later page repeats the header, stRw steps back one so that slot draws
                    // array[0] instead of a data row. _rows_ drops by one when the page would
                    // otherwise hold one row too many.
                    if (startRow > 0 && first_row)
                    {
                        stRw--;
                        if (_rows_ >= (stRw + height * scale / row_h ) - 1) _rows_--;
                    }

                    for (int j = stRw; j <= _rows_; j++)
                    {
                        string[] strArray = (string[])array[j];
                        if (first_row && j == stRw) strArray = (string[])array[0];
                        left = (int)(((double)bounds.Left) * scale);
                        for (int k = startColumn; k <= last_col; k++)
                        {
                            string s = strArray[k];
                            if (s != null && s.Length > 0)
                            {
                                if (!measureOnly) g.DrawString(s, font, text_brush, new Point(left + xOffs, y_offs + yOffs), sf);
                            }
                            left += c_w[k];
                        }
                        y_offs += (int)row_h;
                        if (is_table)
                        {
                            if (!measureOnly) g.DrawLine(l_pen, new Point((int) (((double) bounds.Left) * scale), y_offs), new Point((int) my_w, y_offs));
                        }
                    }

                    // Vertical lines go at each column's left edge, plus one at my_w when the last
                    // column's right edge does not pass it.
                    if (is_table)
                    {
                        left = (int)(((double)bounds.Left) * scale);
                        for (int k = startColumn; k <= last_col; k++)
                        {
                            if (!measureOnly) g.DrawLine(l_pen, new Point(left, top), new Point(left, y_offs));
                            left += c_w[k];
                        }
                        if (left <= my_w)
                        {
                            if (!measureOnly) g.DrawLine(l_pen, new Point((int) my_w, top), new Point((int) my_w, y_offs));
                        }
                    }

                    // startColumn moves past the columns just drawn, so the next page shows the
                    // same rows with the remaining columns. Once all columns are done it wraps to
                    // 0 and startRow moves past the last drawn row, and false is returned when no
                    // row is left. For example, 10 lines with _rows_ 9 make startRow 10 and the
                    // result false.
                    startColumn = last_col + 1;
                    if (startColumn >= ((string[])array[0]).Length)
                    {
                        startColumn = 0;
                        startRow = _rows_ + 1;
                        if (startRow > array.Count - 1) return false;
                    }
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// One object behind a grid row: its id and the circuit to look it up in, where `_f1bc_` is
        /// tried first and `_f1c6_` when that gives null. A row's Tag holds a list of these, with
        /// more than one when equal parts were merged.
        /// </summary>
        private struct RowItem
        {
            public long id;
            public GalriVia._c5f_ circ;

            public RowItem(long id, GalriVia._c5f_ c)
            {
                this.id = id;
                circ = c;
            }
        }

    }
}
