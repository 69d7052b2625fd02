/*
 * Builds a dialog that lists the components of one category, picked by the cables flag, from a
 * single circuit or from every circuit of a project, and lets the user rename them, move them to
 * another circuit, delete rows or pass one to the main window. CollectComponents gathers the
 * matching components with their owning circuits, and FillGrid turns them into rows whose tags
 * carry the component ID and owner circuit. The grid handlers change only cell text and cloned
 * components. ButtonApply_Click compares the rows with a fresh collection, writes renames, moves
 * and deletions into the circuits, rewrites references to renamed items, then rebuilds the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using GalriVia;
using System.Data.OleDb;

namespace EvviVan
{
    /// <summary>
    /// The grid is the pending state: nothing reaches the circuits until ButtonApply_Click runs,
    /// which OK, the row buttons and the new-item button all trigger first, while Cancel only
    /// closes.
    /// </summary>
    public class ManageTerminalStrips : System.Windows.Forms.Form
    {
        #region members

        /// <summary>
        /// Owner window that this dialog adds itself to in the constructor and removes itself from
        /// in FormClosed; Apply, the row buttons and the new-item button also call into it.
        /// </summary>
        private _c2d_ mainWindow;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDesignation;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnFindTarget;
        public System.Windows.Forms.Button ButtonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        public System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserCut;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonUserDelete;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewTermStrip;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCircuit;

        #endregion

        /// <summary>
        /// When this project and its _f1bf4_ are set, they take precedence over circ in
        /// CollectComponents and when filling the combo box list.
        /// </summary>
        private GalriVia._ce9_ prj = null;

        /// <summary>
        /// Single-circuit source, used only when no project list is available; when set, FillGrid
        /// makes the circuit column read-only.
        /// </summary>
        private GalriVia._c5f_ circ = null;

        /// <summary>
        /// The same ID comes back negated in cables mode, so the sign tells the two modes apart: a
        /// circuit with ID 12 gives 12 for the default category and -12 for cables. With neither a
        /// circuit nor a project list it gives 0.
        /// </summary>
        public long _f48_
        {
            get
            {
                // The circuit is checked before the project here, the reverse of the order
                // CollectComponents uses.
                if (circ != null)
                {
                    if (!manageCables) return circ.ID;
                    else return -circ.ID;
                }
                else if ((prj != null) && (prj._f1bf4_ != null))
                {
                    if (!manageCables) return prj._f1bf4_.ID;
                    else return -prj._f1bf4_.ID;
                }
                return 0;
            }
        }

        /// <summary>
        /// Sets the form title and the new-item button text for the current mode, then passes the
        /// form, tool strip items and grid columns to _c81_._fdd0_.
        /// </summary>
        private void UpdateTexts()
        {
            string name = "";
            if (circ != null) name = circ._f123d_;
            else if (prj != null && prj._f1bf4_ != null) name = prj._f1bf4_.text;
            if (manageCables)
            {
                this.Text = "~MenuItemManageCables";
                toolStripButtonNewTermStrip.Text = "~ButtonCreateNewCable";
            }
            else
            {
                this.Text = "~MenuItemManageTerminalStrips";
                toolStripButtonNewTermStrip.Text = "~ButtonCreateNewTerminalStrip";
            }
            // The ": name" suffix is added after the _fdd0_ call so it lands on the text that call
            // leaves; TrimEnd strips every trailing dot first, so a title "X..." with circuit
            // "Main" becomes "X: Main".
            GalriVia._c81_._fdd0_(this);
            this.Text = this.Text.TrimEnd(".".ToCharArray()) + ": " + name;
            GalriVia._c81_._fdd0_(this.toolStrip2.Items);
            GalriVia._c81_._fdd0_(this.dataGridView.Columns);
        }

        /// <summary>
        /// While true, FillGrid does nothing. It is set around the modal boxes in CellValueChanged,
        /// because closing a modal box can reactivate the form and Activated would otherwise
        /// rebuild the grid and clear the rows the handler is still using.
        /// </summary>
        bool isBusy = false;

        /// <summary>
        /// Chooses the category, the title texts, the help topic, the creation call and whether
        /// references are rewritten on Apply.
        /// </summary>
        bool manageCables = false;

        /// <summary>
        /// Category that CollectComponents keeps; the constructor switches it to _e70_ in cables
        /// mode.
        /// </summary>
        GalriVia._c8a_._f1577_ componentCategory = GalriVia._c8a_._f1577_._e69_;

        /// <summary>
        /// The circuit and project are stored after the first UpdateTexts call, so that call shows
        /// no name. Load later sets the real title.
        /// </summary>
        public ManageTerminalStrips(GalriVia._c5f_ circuit, GalriVia._ce9_ project, _c2d_ parent_wnd, bool cables)
            : base()
        {
            // Must run before UpdateTexts, which writes to the tool strip button that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.manageCables = cables;

            this.UpdateTexts();
            this.mainWindow = parent_wnd;
            this.prj = project;
            this.circ = circuit;

            if (manageCables) componentCategory = GalriVia._c8a_._f1577_._e70_;
            // Registration that ManageTerminalStrips_FormClosed undoes.
            mainWindow._f9bd_.Add(this);
        }

        #region private methods

        /// <summary>
        /// Returns a map from each matching component to its owning circuit, plus the list of
        /// circuits that were passed to _f127c_. The caller must pass each circuit in that list to
        /// _f127e_ when done. With neither source set, both results are empty.
        /// </summary>
        private Hashtable CollectComponents(out List<GalriVia._c5f_> circuits)
        {
            circuits = new List<GalriVia._c5f_>();
            Hashtable componentMap = new Hashtable();
            if (prj != null && prj._f1bf4_ != null)
            {
                // Calls _f127c_ on every circuit not flagged _f1194_ before any circuit is scanned
                // in the second loop; the Contains check keeps a circuit from entering the list
                // twice.
                foreach (GalriVia._c5f_ circuit in prj._f1bf4_)
                {
                    if (circuit._f1194_) continue;
                    circuit._f127c_();
                    if (!circuits.Contains(circuit)) circuits.Add(circuit);
                }
                foreach (GalriVia._c5f_ c in prj._f1bf4_)
                {
                    if (c._f1194_) continue;
                    // Locks each circuit while enumerating its _f336_ collection. ContainsKey
                    // keeps the first owner found if the same component object appears in two
                    // circuits.
                    lock (c)
                    {
                        foreach (GalriVia.FTComponent comp in c._f336_)
                            if (comp._f1579_ == componentCategory && !componentMap.ContainsKey(comp))
                                componentMap.Add(comp, c);
                    }
                }
            }
            else if (circ != null)
            {
                circ._f127c_();
                circuits.Add(circ);
                lock (circ)
                {
                    foreach (GalriVia.FTComponent comp in circ._f336_)
                        if (comp._f1579_ == componentCategory && !componentMap.ContainsKey(comp))
                            componentMap.Add(comp, circ);
                }
            }
            return componentMap;
        }

        /// <summary>
        /// Rebuilds every row from the circuits, dropping any unapplied edits. Each row has the
        /// designation cell tagged with the component ID, a circuit combo box tagged with its
        /// candidate circuit list, and a button cell tagged with the ID; the row itself is tagged
        /// with the owner circuit.
        /// </summary>
        private void FillGrid()
        {
            if (isBusy) return;
            List<GalriVia._c5f_> circuits;
            Hashtable componentMap = this.CollectComponents(out circuits);
            // With nothing to show, the circuits still get their _f127e_ call so every _f127c_
            // from CollectComponents is matched.
            if (componentMap == null || componentMap.Keys.Count < 1)
            {
                this.toolStripButtonUserDelete.Enabled = false;
                foreach (GalriVia._c5f_ circuit in circuits) circuit._f127e_();
                dataGridView.Rows.Clear();
                return;
            }
            // Layout is suspended while rows are added one by one. Clearing raises RowsRemoved,
            // which disables the delete button until the end of this method.
            dataGridView.SuspendLayout();
            dataGridView.Rows.Clear();
            DataGridViewCellStyle readOnlyStyle = new DataGridViewCellStyle();
            readOnlyStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            foreach (GalriVia.FTComponent c in componentMap.Keys)
            {
                try
                {
                    GalriVia._c5f_ owner = (GalriVia._c5f_)componentMap[c];
                    if (c != null)
                    {
                        DataGridViewTextBoxCell designationCell = new DataGridViewTextBoxCell();
                        designationCell.Value = c.designation;
                        designationCell.Tag = c.ID;
                        DataGridViewComboBoxCell circuitCell = new DataGridViewComboBoxCell();
                        List<GalriVia._c5f_> circuitList = new List<GalriVia._c5f_>();
                        // Combo items are circuit names, and later handlers find the circuit by
                        // matching that name against the tag list, so the first circuit in the
                        // list with that name is the one taken.
                        if (prj != null && prj._f1bf4_ != null)
                        {
                            foreach (GalriVia._c5f_ candidate in prj._f1bf4_)
                            {
                                if (candidate._f1194_) continue;
                                circuitCell.Items.Add(candidate._f123d_);
                                circuitList.Add(candidate);
                            }
                            circuitCell.Value = owner._f123d_;
                            circuitCell.ToolTipText = owner.file_name;
                            // The owner is moved to the front of the tag list; CellValueChanged
                            // reads index 0 as the circuit chosen before the current change.
                            circuitList.Remove(owner);
                            circuitList.Insert(0, owner);
                        }
                        else if (circ != null)
                        {
                            circuitCell.Items.Add(circ._f123d_);
                            circuitCell.Value = circ._f123d_;
                            circuitCell.ToolTipText = circ.file_name;
                            circuitList.Add(circ);
                        }
                        circuitCell.Tag = circuitList;
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = GalriVia._c81_._f14bb_("~ButtonProperties");
                        buttonCell.Tag = c.ID;
                        row.Tag = owner;
                        row.Cells.Add(designationCell);
                        row.Cells.Add(circuitCell);
                        row.Cells.Add(buttonCell as DataGridViewCell);
                        dataGridView.Rows.Add(row);
                        // A single-circuit view offers only one entry, so the cell is locked and
                        // shaded with the ControlLight style.
                        if (circ != null)
                        {
                            circuitCell.ReadOnly = true;
                            circuitCell.Style = readOnlyStyle;
                        }
                    }
                }
                catch { }
            }
            // Matches the _f127c_ calls made in CollectComponents.
            foreach (GalriVia._c5f_ circuit in circuits) circuit._f127e_();
            // Sorts by designation text, so row order does not follow circuit order.
            dataGridView.Sort(dataGridView.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            dataGridView.ResumeLayout();
            this.toolStripButtonUserDelete.Enabled = (dataGridView.Rows.Count > 0);
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// The constructor's UpdateTexts ran before the circuit and project were stored, so the
        /// title gets its name suffix here.
        /// </summary>
        private void ManageTerminalStrips_Load(object sender, System.EventArgs e)
        {
            UpdateTexts();
            this.FillGrid();
        }

        /// <summary>
        /// Refreshes on every activation so changes made in the main window show up; this is the
        /// rebuild isBusy suppresses.
        /// </summary>
        private void ManageTerminalStrips_Activated(object sender, System.EventArgs e)
        {
            UpdateTexts();
            this.FillGrid();
        }

        /// <summary>
        /// Works only on cell text and on clones of the stored components; the circuits themselves
        /// change only in ButtonApply_Click. Any exception is swallowed and the cell keeps what the
        /// user typed.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Circuit column: locate the chosen circuit in the row's tag list by name.
                    if (cell is DataGridViewComboBoxCell && cell.Tag is List<GalriVia._c5f_>)
                    {
                        List<GalriVia._c5f_> circuitList = (List<GalriVia._c5f_>)cell.Tag;
                        foreach (GalriVia._c5f_ circuit in (List<GalriVia._c5f_>)cell.Tag)
                            if (circuit._f123d_ == (string)cell.Value)
                            {
                                cell.ToolTipText = circuit.file_name;
                                if (dataGridView.Rows[e.RowIndex].Cells[0].Tag is long)
                                {
                                    long compId = (long)(dataGridView.Rows[e.RowIndex].Cells[0].Tag);
                                    if (dataGridView.Rows[e.RowIndex].Tag is GalriVia._c5f_)
                                    {
                                        GalriVia._c5f_ owner = (GalriVia._c5f_)(dataGridView.Rows[e.RowIndex].Tag);
                                        GalriVia.FTComponent comp = owner._f1bc_(compId);
                                        // Only a component whose _f17f6_._f17ef_ flag is set gets
                                        // its designation re-parsed for the new circuit.
                                        if (comp != null && comp._f17f6_._f17ef_)
                                        {
                                            // the designation has been modified directly in the grid view
                                            // this needs to be propagated to the expression
                                            GalriVia.FTComponent new_comp = comp.Clone(true, true, true);
                                            new_comp.designation = (string)dataGridView.Rows[e.RowIndex].Cells[0].Value;
                                            try
                                            {
                                                new_comp._f17f6_._f17ef_ = false;
                                                // Index 0 is still the previously chosen circuit,
                                                // because the list is reordered only after this
                                                // block.
                                                GalriVia._c5f_ c = circuitList[0];
                                                GalriVia.FTComponent._c98_ over_expr = GalriVia.FTComponent._c98_._f17f1_(new_comp.designation, prj, c, new_comp._f17f6_, false);
                                                if (over_expr != null)
                                                {
                                                    new_comp._f17f6_ = over_expr;
                                                    new_comp._f17f6_._f17ef_ = true;
                                                    GalriVia.DesignationFormat format = circuit._f1258_(prj);
                                                    string name = circuit._f125d_(prj);
                                                    string pid = circuit._f125c_(prj);
                                                    string loc = circuit._f125e_(prj);
                                                    // The text is formatted with the newly chosen
                                                    // circuit's format, name, pid and location. Writing
                                                    // cell 0 raises CellValueChanged again and runs the
                                                    // column-0 branch below.
                                                    dataGridView.Rows[e.RowIndex].Cells[0].Value = new_comp._f17fc_(format, true, pid, name, loc, "", "", "");
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                // Moving the selection to the front keeps index 0 equal to the
                                // current choice for the next change.
                                circuitList.Remove(circuit);
                                circuitList.Insert(0, circuit);
                                break;
                            }
                    }
                    else if (e.ColumnIndex == 0 && cell is DataGridViewTextBoxCell && cell.Tag is long)
                    {
                        long compId = (long)(dataGridView.Rows[e.RowIndex].Cells[0].Tag);
                        if (dataGridView.Rows[e.RowIndex].Tag is GalriVia._c5f_)
                        {
                            GalriVia._c5f_ owner = (GalriVia._c5f_)(dataGridView.Rows[e.RowIndex].Tag);
                            GalriVia.FTComponent comp = owner._f1bc_(compId);
                            if (comp != null)
                            {
                                string newDesignation = (string)cell.Value;
                                // Looks for the same designation in any other row. If the user
                                // declines to keep a duplicate, the component's stored designation
                                // is restored in the cell. Only the first match asks the question.
                                for (int n = 0; n < dataGridView.Rows.Count; n++)
                                {
                                    DataGridViewTextBoxCell otherCell = (DataGridViewTextBoxCell)(dataGridView.Rows[n].Cells[0] as DataGridViewCell);
                                    if (cell != otherCell && ((string)otherCell.Value == newDesignation))
                                    {
                                        // Set before the modal box so Activated cannot rebuild the
                                        // grid while the cell reference is in use.
                                        isBusy = true;
                                        DialogResult res = MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionAcceptDuplicatedIdentificationLabel"), "FluidDraw Demo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (res != DialogResult.Yes)
                                            cell.Value = newDesignation = comp.designation;
                                        isBusy = false;
                                        break;
                                    }
                                }
                                string oldDesignation = comp.designation;
                                // Compared with the stored designation, not the previous cell
                                // text, because earlier grid edits only changed clones.
                                if (oldDesignation != newDesignation)
                                {
                                    GalriVia.FTComponent edited = comp.Clone(true, true, true);
                                    edited.designation = newDesignation;
                                    // Re-parsing is tried only when the clone's flag is set; the
                                    // flag is cleared first so it ends true only if _f17f1_
                                    // returns an expression.
                                    if (edited._f17f6_._f17ef_ && (object)newDesignation != null)
                                    {
                                        try
                                        {
                                            edited._f17f6_._f17ef_ = false;
                                            GalriVia.FTComponent._c98_ over_expr = GalriVia.FTComponent._c98_._f17f1_(newDesignation, prj, owner, edited._f17f6_, false);
                                            if (over_expr != null)
                                            {
                                                edited._f17f6_ = over_expr;
                                                edited._f17f6_._f17ef_ = true;
                                            }
                                            if (!edited._f17f6_._f17ef_)
                                            {
                                                // the designation is/was not recognized
                                                //  this is not necessarily a problem as it can be defined in terms of variables...
                                                DlgRenumberDesignations dlg = new DlgRenumberDesignations(); dlg.Setup(edited.designation, edited, owner, prj, null);
                                                isBusy = true;
                                                DialogResult ret = dlg.ShowDialog();
                                                if (ret != DialogResult.OK)
                                                {
                                                    edited._f17f6_._f17ef_ = true; // we do this in order to return to previous designation
                                                    edited.designation = oldDesignation;
                                                }
                                                isBusy = false;
                                            }
                                        }
                                        catch { }
                                    }

                                    GalriVia.DesignationFormat format = owner._f1258_(prj);
                                    string name = owner._f125d_(prj);
                                    string pid = owner._f125c_(prj);
                                    string loc = owner._f125e_(prj);

                                    // Shows the canonical form of the designation; Apply later
                                    // compares this text with the stored designation.
                                    cell.Value = edited._f17fc_(format, true, pid, name, loc, "", "", "");
                                }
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
        /// Applies pending edits, returns focus to the main window, then closes. The designer also
        /// makes this the form's AcceptButton.
        /// </summary>
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            ButtonApply_Click(sender, e);
            mainWindow.Activate();
            Close();
        }

        /// <summary>
        /// Commits the grid to the circuits. Collecting again gives the current components, and
        /// every row found is removed from that map, so whatever is left belongs to rows the user
        /// deleted.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            List<GalriVia._c5f_> circuits;
            Hashtable componentMap = this.CollectComponents(out circuits);

            // Maps an old designation to the new designations keyed by owner circuit ID: renaming
            // "X1" to "X2" in circuit 5 gives renamed["X1"][5] = "X2".
            Dictionary<string, Dictionary<long, string>> renamed = new Dictionary<string, Dictionary<long, string>>();

            // Nothing collected means nothing to compare, but the circuits still get _f127e_.
            if (componentMap == null || componentMap.Keys.Count < 1)
            {
                foreach (GalriVia._c5f_ circuit in circuits) circuit._f127e_();
                return;
            }
            try
            {
                // Circuits already prepared with _f12c6_(true); each gets that call once, before
                // its first change, and the closing _f12e9_ call after all changes.
                Hashtable modified = new Hashtable();
                foreach (DataGridViewRow r in dataGridView.Rows)
                {
                    DataGridViewCell designationCell = r.Cells[0];
                    DataGridViewCell circuitCell = r.Cells[1];
                    if (designationCell is DataGridViewTextBoxCell && designationCell.Tag is long && (r.Tag is GalriVia._c5f_))
                    {
                        long compId = (long)(designationCell.Tag);
                        GalriVia._c5f_ owner = (GalriVia._c5f_)(r.Tag);
                        // A row whose component no longer exists in its owner is ignored; it is
                        // already absent from the fresh map.
                        GalriVia.FTComponent comp = owner._f1bc_(compId);
                        if (comp != null)
                        {
                            if (componentMap.Contains(comp))
                                componentMap.Remove(comp);
                            // check if there is a desgnation change:
                            if (comp.designation != (string)designationCell.Value)
                            {
                                string id = (string)designationCell.Value;
                                Dictionary<long, string> oldnewids = null;
                                if (renamed.ContainsKey(comp.designation))
                                    oldnewids = renamed[comp.designation];
                                else
                                {
                                    oldnewids = new Dictionary<long, string>();
                                    renamed.Add(comp.designation, oldnewids);
                                }
                                oldnewids.Add(owner.ID, id);

                                if (!modified.Contains(owner))
                                {
                                    modified.Add(owner, true);
                                    owner._f12c6_(true);
                                }

                                // the designation is changed directly
                                comp.designation = id;
                            }

                            // Move step: the matching circuit name decides the target; if the
                            // target lacks the component, it is removed from the owner and a clone
                            // is added to the target.
                            if (circuitCell is DataGridViewComboBoxCell && circuitCell.Tag is List<GalriVia._c5f_>)
                            {
                                foreach (GalriVia._c5f_ target in (List<GalriVia._c5f_>)circuitCell.Tag)
                                    if (target._f123d_ == (string)circuitCell.Value)
                                    {
                                        if (!target._f336_.Contains(comp))
                                        {
                                            if (owner._f336_.Contains(comp))
                                            {
                                                if (!modified.Contains(owner))
                                                {
                                                    modified.Add(owner, true);
                                                    owner._f12c6_(true);
                                                }
                                                owner._f336_.Remove(comp);
                                            }
                                            if (!modified.Contains(target))
                                            {
                                                modified.Add(target, true);
                                                target._f12c6_(true);
                                            }

                                            GalriVia.FTComponent copy = comp.Clone(true, true, true);
                                            // comp now refers to the copy, so the re-parse below
                                            // acts on the component that lives in the target.
                                            target._f336_.Add(comp = copy);
                                        }
                                        // Components without the flag keep their designation text
                                        // unchanged; only flagged ones are re-parsed against the
                                        // target circuit.
                                        if (!comp._f17f6_._f17ef_)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            comp._f17f6_._f17ef_ = false;
                                            GalriVia.FTComponent._c98_ over_expr = GalriVia.FTComponent._c98_._f17f1_(comp.designation, prj, target, comp._f17f6_, false);
                                            if (over_expr != null)
                                            {
                                                comp._f17f6_ = over_expr;
                                                comp._f17f6_._f17ef_ = true;
                                            }
                                            break;
                                        }
                                        catch { }
                                        break;
                                    }
                            }
                        }
                    }
                }
                // Components left in the map had no row, so they are removed from their circuits.
                foreach (GalriVia.FTComponent removed in componentMap.Keys)
                {
                    GalriVia._c5f_ circuit = (GalriVia._c5f_)(componentMap[removed]);
                    if (circuit != null)
                    {
                        if (!modified.Contains(circuit))
                        {
                            modified.Add(circuit, true);
                            circuit._f12c6_(true);
                        }
                        circuit._f336_.Remove(removed);
                    }
                }

                // Reference rewrite, done only outside cables mode. For each renamed old
                // designation, a referencing component takes the new name from its own circuit's
                // entry if one exists, otherwise the first entry in that dictionary.
                if (!manageCables)
                {
                    // references to renamed terminal strips may also need to be changed
                    foreach (GalriVia._c5f_ circuit in circuits)
                    {
                        foreach (GalriVia.FTComponent comp in circuit._f336_)
                        {
                            // Components of category _e68_ refer through _e68_._f1808_; in circuit
                            // 7 a reference to "X1" becomes renamed["X1"][7] if present, otherwise
                            // the first value, such as "X2" from circuit 5.
                            if (comp._f1579_ == GalriVia._c8a_._f1577_._e68_)
                            {
                                // check whether it's one of the modified ones
                                if (!renamed.ContainsKey(comp._e68_._f1808_)) continue;
                                if (!modified.Contains(circuit))
                                {
                                    modified.Add(circuit, true);
                                    circuit._f12c6_(true);
                                }

                                Dictionary<long, string> oldnewids = renamed[comp._e68_._f1808_];
                                if (oldnewids.ContainsKey(circuit.ID))
                                {
                                    comp._e68_._f1808_ = oldnewids[circuit.ID];
                                    continue;
                                }

                                foreach (string id in oldnewids.Values)
                                {
                                    comp._e68_._f1808_ = id;
                                    break;
                                }
                            }
                            else if (comp._f1579_ == GalriVia._c8a_._f1577_.Table && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f15f9_ != null && comp._f1539_._f172f_._f15f9_._f386_ != null && renamed.ContainsKey(comp._f1539_._f172f_._f15f9_._f386_))
                            {
                                if (!modified.Contains(circuit))
                                {
                                    modified.Add(circuit, true);
                                    circuit._f12c6_(true);
                                }

                                Dictionary<long, string> oldnewids = renamed[comp._f1539_._f172f_._f15f9_._f386_];
                                if (oldnewids.ContainsKey(circuit.ID))
                                    comp._f1539_._f172f_._f15f9_._f386_ = oldnewids[circuit.ID];
                                else
                                {
                                    foreach (string id in oldnewids.Values)
                                    {
                                        comp._f1539_._f172f_._f15f9_._f386_ = id;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Closes each changed circuit with the action key for the current mode.
                foreach (GalriVia._c5f_ circuit in modified.Keys)
                    circuit._f12e9_(manageCables ? "~ActionEditCable" : "~ActionEditTerminalStrip", true);
            }
            catch
            {
            }
            // Runs even when the commit threw, so each circuit from CollectComponents gets its
            // _ffe_ call and its matching _f127e_.
            foreach (GalriVia._c5f_ circuit in circuits)
            {
                mainWindow._ffe_(circuit, false);
                circuit._f127e_();
            }

            if (mainWindow.Project != null) mainWindow.Project._f127f_();

            // Rebuilds from the committed state, which also discards text that was not applied.
            this.FillGrid();
        }

        /// <summary>
        /// The button column applies pending edits, rebuilds the grid, then passes the row's
        /// circuit and component to the main window's _f281_.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                if (rowIndex < 0 || columnIndex < 0) return;

                DataGridViewRow row = dataGridView.Rows[rowIndex];

                if ((row.Tag != null) && !row.IsNewRow)
                {
                    if (row.Tag is GalriVia._c5f_ && row.Cells[columnIndex] is DataGridViewButtonCell)
                    {
                        DataGridViewCell idCell = row.Cells[0];
                        if (idCell.Tag != null && idCell.Tag is long)
                        {
                            // The circuit and ID are read before Apply, because the FillGrid calls
                            // clear and recreate the rows; the local named project holds the row's
                            // owner circuit.
                            GalriVia._c5f_ project = (GalriVia._c5f_)row.Tag;
                            long _comp_id = (long)(idCell.Tag);
                            GalriVia._c5f_ target = null;
                            long targetId = _comp_id;
                            try
                            {
                                ButtonApply_Click(sender, e);
                                FillGrid();
                                target = project;
                                targetId = _comp_id;
                            }
                            catch
                            {
                            }
                            // target is set only if Apply and FillGrid finished without throwing,
                            // and the component is looked up again after the commit.
                            if (target != null && targetId > 0)
                                mainWindow._f281_(target, target._f1bc_(targetId));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes without applying; grid edits and clones are dropped. The designer also makes this
        /// the CancelButton, so Escape comes here.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            mainWindow.Activate();
            Close();
        }

        /// <summary>
        /// Undoes the registration made in the constructor.
        /// </summary>
        private void ManageTerminalStrips_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            mainWindow._f9bd_.Remove(this);
        }

        /// <summary>
        /// Selected rows are copied to a list first, because removing them while enumerating
        /// SelectedRows changes that collection. Only grid rows go; Apply later deletes their
        /// components.
        /// </summary>
        private void toolStripButtonUserDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>(dataGridView.SelectedRows.Count);
                foreach (DataGridViewRow row in dataGridView.SelectedRows) rows.Add(row);
                foreach (DataGridViewRow row in rows) dataGridView.Rows.Remove(row);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disables deleting once the grid is empty; FillGrid re-enables it when rows exist.
        /// </summary>
        private void dataGridView_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            if (dataGridView.Rows.Count < 1) this.toolStripButtonUserDelete.Enabled = false;
        }

        /// <summary>
        /// Applies first, so pending edits are committed before the main window creates the new
        /// item and FillGrid rebuilds the grid.
        /// </summary>
        private void toolStripButtonNewTermStrip_Click(object sender, EventArgs e)
        {
            ButtonApply_Click(sender, e);
            GalriVia._c5f_ circuit = circ;
            if (prj != null && circ == null) circuit = circ;
            if (manageCables)
                mainWindow._fd03_(this, circuit);
            else mainWindow._fcff_(this, circuit);
            this.FillGrid();
        }

        /// <summary>
        /// The help topic key follows the mode.
        /// </summary>
        private void ButtonHelp_Click(object sender, System.EventArgs e)
        {
            if (manageCables) GalriVia._c81_._f14b6_(this, "dialog-manage-cables");
            else GalriVia._c81_._f14b6_(this, "dialog-manage-terminal-strips");
        }

        #endregion Eventhandlers

        /// <summary>
        /// Disposes the designer container only for explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the handlers. The grid's columns are added
        /// in the order designation, circuit, button, and the handlers read cells by index 0, 1 and
        /// 2, so reordering them breaks those handlers. Setting AcceptButton to OK and CancelButton
        /// to Cancel ties Enter to apply-and-close and Escape to discard.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageTerminalStrips));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.ColumnDesignation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnFindTarget = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewTermStrip = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUserCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUserDelete = new System.Windows.Forms.ToolStripButton();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.ColumnCircuit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDesignation,
            this.Column2,
            this.ColumnFindTarget});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView.Location = new System.Drawing.Point(0, 28);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(520, 303);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
            // 
            // ColumnDesignation
            // 
            this.ColumnDesignation.HeaderText = "~LabelDescription";
            this.ColumnDesignation.Name = "ColumnDesignation";
            this.ColumnDesignation.Width = 118;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "~ColumnHeaderContainingCircuit";
            this.Column2.Name = "Column2";
            this.Column2.Width = 169;
            // 
            // ColumnFindTarget
            // 
            this.ColumnFindTarget.HeaderText = "~ColumnHeaderFindTarget";
            this.ColumnFindTarget.Name = "ColumnFindTarget";
            this.ColumnFindTarget.Text = "~ButtonFindTarget";
            this.ColumnFindTarget.Width = 141;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(433, 337);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 4;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(256, 337);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 2;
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
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(337, 337);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 3;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewTermStrip,
            this.toolStripSeparator1,
            this.toolStripButtonUserCut,
            this.toolStripButtonUserCopy,
            this.toolStripButtonUserPaste,
            this.toolStripSeparator4,
            this.toolStripButtonUserDelete});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(520, 25);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonNewTermStrip
            // 
            this.toolStripButtonNewTermStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripButtonNewTermStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNewTermStrip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewTermStrip.Image")));
            this.toolStripButtonNewTermStrip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewTermStrip.Name = "toolStripButtonNewTermStrip";
            this.toolStripButtonNewTermStrip.Size = new System.Drawing.Size(167, 22);
            this.toolStripButtonNewTermStrip.Text = "~ButtonCreateNewTerminalStrip";
            this.toolStripButtonNewTermStrip.Click += new System.EventHandler(this.toolStripButtonNewTermStrip_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUserCut
            // 
            this.toolStripButtonUserCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserCut.Enabled = false;
            this.toolStripButtonUserCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCut.Image")));
            this.toolStripButtonUserCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserCut.Name = "toolStripButtonUserCut";
            this.toolStripButtonUserCut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserCut.Text = "~MenuItemCut";
            // 
            // toolStripButtonUserCopy
            // 
            this.toolStripButtonUserCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserCopy.Enabled = false;
            this.toolStripButtonUserCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCopy.Image")));
            this.toolStripButtonUserCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserCopy.Name = "toolStripButtonUserCopy";
            this.toolStripButtonUserCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserCopy.Text = "~MenuItemCopy";
            // 
            // toolStripButtonUserPaste
            // 
            this.toolStripButtonUserPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserPaste.Enabled = false;
            this.toolStripButtonUserPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserPaste.Image")));
            this.toolStripButtonUserPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserPaste.Name = "toolStripButtonUserPaste";
            this.toolStripButtonUserPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserPaste.Text = "~MenuItemPaste";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUserDelete
            // 
            this.toolStripButtonUserDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserDelete.Image")));
            this.toolStripButtonUserDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserDelete.Name = "toolStripButtonUserDelete";
            this.toolStripButtonUserDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserDelete.Text = "~MenuItemDelete";
            this.toolStripButtonUserDelete.Click += new System.EventHandler(this.toolStripButtonUserDelete_Click);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.dataGridView);
            this.panelGrid.Controls.Add(this.toolStrip2);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(520, 331);
            this.panelGrid.TabIndex = 13;
            // 
            // ColumnCircuit
            // 
            this.ColumnCircuit.HeaderText = "~ColumnHeaderContainingCircuit";
            this.ColumnCircuit.Name = "ColumnCircuit";
            this.ColumnCircuit.Width = 169;
            // 
            // ManageTerminalStrips
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(520, 372);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "ManageTerminalStrips";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManageTerminalStrips";
            this.Load += new System.EventHandler(this.ManageTerminalStrips_Load);
            this.Activated += new System.EventHandler(this.ManageTerminalStrips_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ManageTerminalStrips_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
