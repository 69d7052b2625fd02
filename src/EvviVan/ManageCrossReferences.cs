/*
 * Shows a dialog that lists every cross-reference label found on components of the project's
 * drawings, together with the drawings that carry it. It lets the user rename labels and jump to
 * the labelled components. RefreshInterface rebuilds the grid from GetCrossReferencesAndLockCircs
 * on Load and on every Activated event. Each row keeps its label as built in the first cell's Tag,
 * and the drawing array behind its combo box in the second cell's Tag. ButtonApply_Click compares
 * the edited label with that Tag to decide what to rewrite, and GetDrawingFromCell turns the combo
 * text back into a drawing. The form adds itself to the parent's _f9bd_ collection when
 * constructed and removes itself when closed.
 */
using FTDrawing = GalriVia._c5f_;
using FTProject = GalriVia._ce9_;
using WindowFluidProjectView = EvviVan._c2d_;
using GalriVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvviVan
{
    public class ManageCrossReferences : Form
    {
        /// <summary>
        /// Parent view that holds this form in its _f9bd_ collection, is reactivated on OK and
        /// Cancel, and receives the _f281_ and _ffe_ calls for drawings and components picked in
        /// the grid.
        /// </summary>
        WindowFluidProjectView m_parent;
        FTProject prj;
        /// <summary>
        /// True while RefreshInterface rebuilds the grid. It makes nested refreshes return at once
        /// and stops dataGridView1_SelectionChanged from reacting to the selection events raised by
        /// Rows.Clear, AddRange and row.Selected.
        /// </summary>
        bool _interface_updating = false;
        public long _f48_
        {
            // Yields the ID of prj._f1bf4_, or -1 when the project or that member is null.
            get { return prj != null && prj._f1bf4_ != null ? prj._f1bf4_.ID : -1; }
        }

        /// <summary>
        /// Runs at load and on every activation. The title is set to a key before _c81_._fdd0_ is
        /// applied to the form. All trailing periods of the resulting title are then removed, so a
        /// title ending in "..." loses all three dots.
        /// </summary>
        private void InitializeContents()
        {
            this.Text = "~MenuItemManageCrossReferences";

            _c81_._fdd0_(this);
            Text = Text.TrimEnd(".".ToCharArray());

            _c81_._fdd0_(dataGridView1.Columns);
        }

        public ManageCrossReferences(FTProject project, WindowFluidProjectView parent_wnd)
        {
            // InitializeComponent must run first because InitializeContents reads
            // dataGridView1.Columns, which only exists after the designer code has created the
            // grid.
            InitializeComponent();
            InitializeContents();
            m_parent = parent_wnd;
            prj = project;
            // Paired with the removal in EditDrives_FormClosed.
            m_parent._f9bd_.Add(this);
        }

        /// <summary>
        /// Works in two passes over prj._f1bf4_. The first pass calls _f127c_ on each drawing and
        /// records it once in lckdCircs. That list is filled before anything else can fail, so the
        /// caller can call _f127e_ on it even when the result is null. The second pass groups
        /// drawings by the non-empty _f1583_ label of their components, listing each drawing at
        /// most once per label. For example, drawing A with labels X, X, Y and drawing B with X
        /// give {X:[A,B], Y:[A]}. The method returns an empty dictionary when there is no project
        /// or _f1bf4_, and null on any exception.
        /// </summary>
        Dictionary<string, List<FTDrawing>> GetCrossReferencesAndLockCircs(out List<FTDrawing> lckdCircs)
        {
            lckdCircs = new List<FTDrawing>();
            try
            {
                var dict = new Dictionary<string, List<FTDrawing>>();

                if (null != prj && null != prj._f1bf4_)
                {
                    foreach (FTDrawing circ in prj._f1bf4_)
                    {
                        circ._f127c_();
                        if (!lckdCircs.Contains(circ))
                            lckdCircs.Add(circ);
                    }

                    foreach (FTDrawing circ in prj._f1bf4_)
                    {
                        lock (circ)
                        {
                            // Copies _f336_ into an array while holding the C# lock on the
                            // drawing, so the loop below walks a snapshot.
                            FTComponent[] cmps = circ._f336_.ToArray();
                            if (null != cmps && cmps.Length > 0)
                            {
                                foreach (FTComponent cmp in cmps)
                                    if (!String.IsNullOrEmpty(cmp._f1583_))
                                    {
                                        if (!dict.ContainsKey(cmp._f1583_))
                                            dict.Add(cmp._f1583_, new List<FTDrawing>(1));
                                        List<FTDrawing> lst = dict[cmp._f1583_];

                                        if (!lst.Contains(circ))
                                            lst.Add(circ);
                                    }
                            }
                        }
                    }
                }

                return dict;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// The components of circ that carry the cross-reference label label.
        /// </summary>
        static FTComponent[] FindByTargetLabel(FTDrawing circ, string label)
        {
            // String == is ordinal and case-sensitive, so "a1" does not match "A1". The result is
            // a new array, which is empty when no component matches.
            return circ._f336_.FindAll(c => c._f1583_ == label).ToArray();
        }

        /// <summary>
        /// Matches the combo cell's displayed text against the description of each drawing stored
        /// in the cell's Tag array. When two drawings share a description, the first one wins.
        /// Returns null when the value is not a string, the Tag is not a drawing array, nothing
        /// matches, or an exception occurs.
        /// </summary>
        FTDrawing GetDrawingFromCell(DataGridViewCell cell)
        {
            try
            {
                if (null != cell.Value && cell.Value is string && cell.Tag is FTDrawing[])
                {
                    string value = (string)cell.Value;
                    FTDrawing[] lst = (FTDrawing[])cell.Tag;
                    foreach (FTDrawing itm in lst)
                        if (itm.description == value)
                            return itm;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the whole grid with one row per label: the label text, a combo box of drawings
        /// and a button. It keeps the previous selection and the chosen drawing for labels that
        /// still exist. It then calls _f127e_ on the drawings that GetCrossReferencesAndLockCircs
        /// passed to _f127c_.
        /// </summary>
        private void RefreshInterface()
        {
            if (_interface_updating)
                return;

            try
            {
                List<FTDrawing> lckdCircs;
                Dictionary<string, List<FTDrawing>> xrefs = GetCrossReferencesAndLockCircs(out lckdCircs);

                // When no labels exist, the grid is emptied and the drawings get _f127e_ before
                // returning. This happens before _interface_updating is set, so the flag is not
                // left true.
                if (null == xrefs || xrefs.Keys.Count < 1)
                {
                    foreach (FTDrawing circ in lckdCircs)
                        circ._f127e_();

                    dataGridView1.Rows.Clear();

                    return;
                }

                _interface_updating = true;

                dataGridView1.SuspendLayout();

                // Captured before Rows.Clear discards them. The key is each row's original label
                // from the first cell's Tag and the value is the drawing chosen in its combo box.
                // This lets rows for the same labels be reselected below, with their combo choice
                // restored.
                var old_selections = new Dictionary<string, FTDrawing>(dataGridView1.SelectedRows.Count);

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    FTDrawing selected_cirs = GetDrawingFromCell(row.Cells[1]);
                    if (null != selected_cirs)
                        old_selections.Add((string)row.Cells[0].Tag, selected_cirs);
                }

                dataGridView1.Rows.Clear();

                DataGridViewCellStyle noTargetCellStyle = new DataGridViewCellStyle();
                noTargetCellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

                Dictionary<DataGridViewRow, bool> rows = new Dictionary<DataGridViewRow, bool>(xrefs.Keys.Count);
                foreach (string refLabel in xrefs.Keys)
                {
                    try
                    {
                        List<FTDrawing> lstCircs = xrefs[refLabel];
                        if (null != lstCircs)
                        {
                            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();

                            cell1.Value = refLabel;
                            cell1.Tag = refLabel;

                            DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();

                            // Keeps the drawings in the same order as the combo items, so the Tag
                            // array and the item list line up for GetDrawingFromCell.
                            List<FTDrawing> lstCircsOrderedAlphab = new List<FTDrawing>(lstCircs.Count);
                            foreach (FTDrawing circ in lstCircs)
                            {
                                lstCircsOrderedAlphab.Add(circ);
                                cell2.Items.Add(circ.description);
                            }

                            if (cell2.Items.Count > 0)
                                cell2.Value = cell2.Items[0];

                            // An array copy is stored, so later changes to the dictionary's lists
                            // do not alter what the row offers.
                            cell2.Tag = lstCircsOrderedAlphab.ToArray();

                            DataGridViewRow row = new DataGridViewRow();
                            DataGridViewButtonCell cell3 = new DataGridViewButtonCell();

                            cell3.Value = _c81_._f14bb_("~ButtonOpenTargetPage");
                            cell3.Tag = refLabel;

                            // Rows without a Tag are skipped by the click and selection handlers.
                            row.Tag = refLabel;
                            row.Cells.Add(cell1);
                            row.Cells.Add(cell2);
                            row.Cells.Add(cell3);

                            bool bSel = false;
                            if (old_selections.ContainsKey(refLabel))
                            {
                                bSel = true;
                                cell2.Value = old_selections[refLabel].description;
                            }

                            // Maps each new row object to whether it should be selected. The keys
                            // are copied into an array for a single AddRange call, and the flag is
                            // looked up again by the row object afterwards.
                            rows.Add(row, bSel);
                        }
                    }
                    catch
                    {
                    }
                }

                DataGridViewRow[] arrRows = new DataGridViewRow[rows.Keys.Count];
                rows.Keys.CopyTo(arrRows, 0);

                dataGridView1.Rows.AddRange(arrRows);

                foreach (DataGridViewRow row in dataGridView1.Rows)
                    row.Selected = rows[row];

                foreach (FTDrawing circ in lckdCircs)
                    circ._f127e_();

                // Sorting by the label column gives a stable ascending order regardless of the
                // dictionary's enumeration order.
                dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);

                dataGridView1.ResumeLayout();
            }
            catch
            {
            }

            // Placed after the try/catch, so the flag is cleared even when an exception was
            // swallowed during the rebuild.
            _interface_updating = false;
        }

        /// <summary>
        /// Wired to both Load and Activated by the designer code.
        /// </summary>
        private void ManageCrossReferences_Activated(object sender, EventArgs e)
        {
            // Runs on loading and on every activation so the titles and label list reflect edits
            // made in other windows meanwhile.
            InitializeContents();
            RefreshInterface();
        }

        private void EditDrives_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_parent._f9bd_.Remove(this);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without applying. Label edits in the grid reach the components only through
            // ButtonApply_Click.
            m_parent.Activate();
            this.Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Applies pending edits before closing, so OK equals Apply followed by Cancel.
            ButtonApply_Click(sender, e);
            m_parent.Activate();
            this.Close();
        }

        /// <summary>
        /// For each row whose edited label differs from the label stored in its Tag, every drawing
        /// listed for that row is visited, not only the one chosen in the combo box. Components
        /// carrying the old label get the new one. If the drawing already has components with the
        /// new label, the user is asked first. Yes renames, No skips that drawing, and Cancel sets
        /// breakFromLoop and leaves that row's loop. Renamed drawings then get _f12eb_ when
        /// cancelled, or _f12e9_ otherwise, followed by _f127f_.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            List<FTDrawing> lckdCircs = new List<FTDrawing>();
            List<FTDrawing> updated_lckdCircs = new List<FTDrawing>();

            try
            {
                bool breakFromLoop = false;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Cells[0].Value is string && row.Cells[0].Tag is string)
                    {
                        string curRefLabel = (string)row.Cells[0].Value;
                        string oldRefLabel = (string)row.Cells[0].Tag;

                        if (curRefLabel != oldRefLabel)
                        {
                            if (row.Cells[1].Tag is FTDrawing[])
                            {
                                foreach (FTDrawing circ in (FTDrawing[])row.Cells[1].Tag)
                                {
                                    circ._f127c_();
                                    if (!lckdCircs.Contains(circ))
                                        lckdCircs.Add(circ);

                                    FTComponent[] cmpts = FindByTargetLabel(circ, oldRefLabel);
                                    FTComponent[] cmptsExisting = FindByTargetLabel(circ, curRefLabel);

                                    // The #Label# and #Circuit# placeholders are each replaced
                                    // with the value wrapped in line breaks. The regex then
                                    // collapses any run of line breaks plus the whitespace after
                                    // it into a single Environment.NewLine. For example, "\r\n\r\n
                                    // X" becomes one line break followed by X.
                                    string sMsg = _c81_._f14bb_("~MessageCrossReferenceWarningDuplicatedLabels").Replace("#Label#", Environment.NewLine + curRefLabel + Environment.NewLine).Replace("#Circuit#", Environment.NewLine + circ.description + Environment.NewLine);
                                    sMsg = Regex.Replace(sMsg, @"[\n\r]+\s*", Environment.NewLine);

                                    DialogResult drMsg = DialogResult.None;

                                    // The || short-circuits, so the question is asked only when
                                    // the new label already exists in this drawing, and drMsg
                                    // stays None otherwise. A No answer matches neither branch,
                                    // which leaves the drawing unchanged.
                                    if (null == cmptsExisting || cmptsExisting.Length < 1 || (drMsg = MessageBox.Show(sMsg, "FluidDraw Demo", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) == DialogResult.Yes)
                                    {
                                        if (null != cmpts && cmpts.Length > 0)
                                        {
                                            // _f12c6_ runs once per drawing, before its first
                                            // component is renamed. The same list later decides
                                            // which drawings get _f12eb_ or _f12e9_.
                                            if (!updated_lckdCircs.Contains(circ))
                                            {
                                                circ._f12c6_();
                                                updated_lckdCircs.Add(circ);
                                            }
                                            foreach (FTComponent cmp in cmpts)
                                                cmp._f1583_ = curRefLabel;
                                        }
                                    }
                                    else if (drMsg == DialogResult.Cancel)
                                    {
                                        // stop updating
                                        breakFromLoop = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (FTDrawing circ in updated_lckdCircs)
                {
                    if (breakFromLoop)
                        circ._f12eb_();
                    else
                        circ._f12e9_("~ActionEditProperties", true);
                    circ._f127f_();
                }
            }
            catch
            {
            }

            // Outside the try block, so every drawing that got _f127c_ above also gets _f127e_
            // after a swallowed exception.
            foreach (FTDrawing circ in lckdCircs)
                circ._f127e_();

            // The rebuild turns edited labels into the new row Tags, so a second Apply does not
            // rename again.
            RefreshInterface();

            if (null != prj)
                prj._f127f_();
        }

        /// <summary>
        /// Only clicks on a button cell of a tagged data row act. The drawing and the row's
        /// original label are read first. Pending edits are then applied and the grid rebuilt. Each
        /// component of that drawing still carrying the label is then passed to m_parent._f281_.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int row_index = e.RowIndex;
                int col_index = e.ColumnIndex;

                // Clicks on column or row headers report an index of -1.
                if (row_index < 0 || col_index < 0)
                    return;

                DataGridViewRow row = dataGridView1.Rows[row_index];
                if (null != row.Tag && !row.IsNewRow && row.Cells[col_index] is DataGridViewButtonCell)
                {
                    DataGridViewCell cell = row.Cells[0];
                    if (null != cell.Tag && cell.Tag is string)
                    {
                        FTDrawing circ = GetDrawingFromCell(row.Cells[1]);
                        if (null != circ)
                        {
                            try
                            {
                                string refLabel = (string)cell.Tag;

                                ButtonApply_Click(sender, e);
                                RefreshInterface();

                                FTComponent[] cmps = FindByTargetLabel(circ, refLabel);
                                if (null != cmps && cmps.Length > 0)
                                {
                                    foreach (FTComponent cmp in cmps)
                                        m_parent._f281_(circ, cmp);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignored during a rebuild. For each selected row, the drawing chosen in its combo box and
        /// that drawing's components with the row's label are collected. Every component of the
        /// collected drawings is set to Normal, and the collected components are then set to
        /// Selected; the Normal pass must come first so it does not overwrite the selection. Each
        /// drawing is finally handed to m_parent._ffe_.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (_interface_updating)
                return;

            try
            {
                List<FTDrawing> lckdCircs = new List<FTDrawing>(); // ie. referenced circuits

                var lckdSelComponents = new List<FTComponent>();

                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (null != row.Tag && !row.IsNewRow)
                    {
                        DataGridViewCell cell = row.Cells[0];

                        if (null != cell.Tag && cell.Tag is string)
                        {
                            FTDrawing circ = GetDrawingFromCell(row.Cells[1]);
                            if (null != circ)
                            {
                                if (!lckdCircs.Contains(circ))
                                    lckdCircs.Add(circ);

                                try
                                {
                                    string refLabel = (string)cell.Tag;
                                    FTComponent[] cmps = FindByTargetLabel(circ, refLabel);
                                    if (null != cmps && cmps.Length > 0)
                                    {
                                        foreach (FTComponent cmp in cmps)
                                            if (!lckdSelComponents.Contains(cmp))
                                                lckdSelComponents.Add(cmp);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                foreach (FTDrawing circ in lckdCircs)
                {
                    circ._f127c_();
                    circ._f127f_();
                    foreach (FTComponent cmp in circ._f336_)
                        cmp._f153a_(FTComponent._c8e_.State.Normal);
                }

                foreach (FTComponent cmp in lckdSelComponents)
                    cmp._f153a_(FTComponent._c8e_.State.Selected);

                foreach (FTDrawing circ in lckdCircs)
                {
                    circ._f127e_();
                    circ._f127f_();
                    m_parent._ffe_(circ, false);
                }
            }
            catch
            {
            }

        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because this handler exists, the grid raises no default error dialog for bad cell
            // values and only this log entry is written.
            _cd5_.Error("DataError");
        }

        #region code for form handling

        private void ManageCrossReferences_HelpButtonClicked(object sender, EventArgs e)
        {
            // Passes the form and the help topic key "dlg-manage-cross-references" to
            // _c81_._f14b6_.
            _c81_._f14b6_(this, "dlg-manage-cross-references");
        }

        #endregion

        #region code auto-generated by the UI designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public Button ButtonApply;
        public Button ButtonHelp;
        public Button ButtonCancel;
        public Button ButtonOK;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;
        private DataGridViewButtonColumn buttonColumn;
        private DataGridViewComboBoxColumn Column3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageCrossReferences));
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(337, 337);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 7;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(433, 337);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 8;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ManageCrossReferences_HelpButtonClicked);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(256, 337);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 6;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(175, 337);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 5;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.buttonColumn});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(520, 322);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "~LabelReferenceLabel";
            this.Column1.Name = "Column1";
            this.Column1.Width = 141;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "~ColumnHeaderContainingCircuit";
            this.Column2.Name = "Column2";
            this.Column2.Width = 169;
            // 
            // buttonColumn
            // 
            this.buttonColumn.HeaderText = "~ColumnHeaderFindTarget";
            this.buttonColumn.Name = "buttonColumn";
            this.buttonColumn.Text = "~ButtonFindTarget";
            this.buttonColumn.Width = 141;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "~ColumnHeaderContainingCircuit";
            this.Column3.Name = "Column3";
            this.Column3.Width = 169;
            // 
            // ManageCrossReferences
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(520, 372);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "ManageCrossReferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageCrossReferences";
            this.Load += new System.EventHandler(this.ManageCrossReferences_Activated);
            this.Activated += new System.EventHandler(this.ManageCrossReferences_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditDrives_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
