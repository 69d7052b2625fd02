/*
 * A Windows Forms dialog for one component of a circuit (`_c5f_`), which it finds by ID. The
 * constructor stores the circuit, class, knowledge base and parent windows, and registers the form
 * with its parent window. It also decides whether the component gets a symbol-display column.
 * `_f508_`, `FillTerminalsGrid` and `FillCablesGrid` each clear and rebuild one grid, for
 * properties, terminals and cables. The terminal and cable fills look up each referenced symbol in
 * this circuit first and then in the parent window's project, keep the user's row selection across
 * the rebuild, and skip any entry whose row building throws. `noSymbolDisplay` is set in the
 * constructor and has to be in place before `_f508_` runs, because it decides both the grid's
 * column count and each row's cell count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using DsgnCtrl;

using System.ComponentModel;

using System.Drawing.Printing;

namespace EvviVan
{
    public partial class _c11_ : System.Windows.Forms.Form
    {
        int mode;
        /// <summary>
        /// Read-only access to `componentID`, which stays -1 until the constructor assigns the id
        /// it was given.
        /// </summary>
        public long _f48_ 
        { 
            get 
            { 
                return componentID; 
            } 
        }
        private long linkedID = 0;
        /// <summary>
        /// Set this through the property rather than the field, because the setter also keeps
        /// `button25` in step: the button is enabled only for a positive id, so 0 or any negative
        /// value disables it.
        /// </summary>
        private long LinkedID 
        {
            get
            {
                return linkedID;
            }
                
            set
            {
                linkedID = value;
                button25.Enabled = (linkedID > 0);
            }
        }
            

        /// <summary>
        /// The constructor wires `Tick` to `_f63_` with a 100 ms interval but does not start the
        /// timer.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool isFirst = true;
        private int timerTicks = 10;
        private bool error = false;
        private bool changed = false;
        /// <summary>
        /// -1 means no component yet; the constructor overwrites it with the id it receives.
        /// </summary>
        private long componentID = -1;
        private bool applied = false;
        private GalriVia._c5f_ circ = null;
        private _c2d_ parentWindow = null;
        private _cf_ parentLibWindow = null;
        /// <summary>
        /// Expression-bodied aliases that read `componentID` and `parentWindow`; neither can be set
        /// through them.
        /// </summary>
        private long _f46_ => componentID;
        private _c2d_ _f36_ => parentWindow;

        private long selectedID = -1;

        private GalriVia._cba_._cbb_ componentClass;
        private double old_left_cx = 0;
        private double old_top_cy = 0;
        private double old_width_rx = 0;
        private double old_height_ry = 0;
        private double lastX = -1;
        private double lastY = -1;

        private GalriVia._cba_ knowledgeBase;
        private GalriVia._cf4_ xml;
        private int currentTab;
        /// <summary>
        /// Set only in the constructor. `_f508_` reads it both to drop the grid's third column and
        /// to leave out the checkbox cell, so those two stay in agreement and each row has exactly
        /// as many cells as the grid has columns.
        /// </summary>
        private bool noSymbolDisplay = false;
        /// <summary>
        /// Holds the array passed to the constructor; null until then.
        /// </summary>
        private GalriVia._c5d_._sc_[] designationLanguages = null;
        private GalriVia._c5f_ otherCircuit;

        /// <summary>
        /// Form controls used by the dialog code. The methods below fill `_f5fc_` with properties,
        /// `_f697_` with terminals and `_f6b7_` with cables.
        /// </summary>
        private ComboBox comboBox1;
        private System.ComponentModel.IContainer components;
        
        public TextBox _f5f5_;
        public Button ButtonCancel;
        public Button ButtonOK;
        public Label _f5f6_;
        public Label _f5f7_;
        public DataGridView _f5f8_;
        public Button ButtonApply;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        public DataGridView _f5fc_;
        private TabPage tabPage3;
        public DataGridView _f5fe_;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private PictureBox pictureBox1;
        private Button button1;
        private TabPage tabPage4;
        private Button button2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private GroupBox groupBox3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RichTextBox richTextBox1;
        public FontDialog _f3c3_;
        private ColorDialog colorDialog1;
        private Button button3;
        private Button button4;
        private GroupBox groupBox4;
        private CheckBox checkBox1;
        private Label label3;
        private ComboBox comboBox2;
        private TabPage tabPage5;
        private TextBox textBox3;
        private CheckBox checkBox2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private TabPage tabPage6;
        private Button button5;
        private TextBox textBox4;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Button button6;
        private TextBox textBox5;
        private Button button7;
        private TextBox textBox6;
        private Button button8;
        private TextBox textBox7;
        private Button button9;
        private TextBox textBox8;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private ComboBox comboBox7;
        private Label label11;
        private TextBox textBox9;
        private Label label12;
        private CheckBox checkBox3;
        private TabPage tabPage7;
        private GroupBox groupBox5;
        private SymCtrl._c10e_ symbolControl1;
        private SymCtrl._c10e_ symbolControl2;
        private SymCtrl._c10e_ symbolControl3;
        private SymCtrl._c10e_ symbolControl4;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private SymCtrl._c10e_ symbolControl5;
        private SymCtrl._c10e_ symbolControl6;
        private SymCtrl._c10e_ symbolControl7;
        private SymCtrl._c10e_ symbolControl8;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private SymCtrl._c10e_ symbolControl9;
        private SymCtrl._c10e_ symbolControl10;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private GroupBox groupBox8;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private GroupBox groupBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private CheckBox checkBox12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private TabPage tabPage8;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private SymCtrl._c10e_ symbolControl11;
        private SymCtrl._c10e_ symbolControl12;
        private GroupBox groupBox13;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private GroupBox groupBox14;
        private SymCtrl._c10e_ symbolControl13;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private TrackBar trackBar1;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        public Button _f24_;
        private CheckBox checkBox17;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemCut;
        private ToolStripMenuItem MenuItemPaste;
        private ToolStripMenuItem MenuItemDelete;
        private ToolStripMenuItem MenuItemSelectAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemUndo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemRedo;
        private Button button10;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button button14;
        private Button button15;
        private Button button16;
        private Button button17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonQUATEREXCut;
        private ToolStripButton toolStripButtonQUATEREXCopy;
        private ToolStripButton toolStripButtonQUATEREXPaste;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonUserCut;
        private ToolStripButton toolStripButtonUserCopy;
        private ToolStripButton toolStripButtonUserPaste;
        private ToolStripButton toolStripButtonQUATEREXDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonUserDelete;
        private TabPage tabPage9;
        private DetailedDesignationControl detailedDesignationControl1;
        private TabPage tabPage10;
        private GroupBox groupBox15;
        private Label label26;
        private Label label27;
        private TextBox textBox10;
        private TextBox textBox11;
        private GroupBox groupBox16;
        private Button button18;
        private Label label28;
        private CheckBox checkBox18;
        private TextBox textBox12;
        private GroupBox groupBox17;
        private RadioButton radioButton15;
        private RadioButton radioButton16;
        private GroupBox groupBox18;
        private Label label29;
        private Label label30;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private CheckBox checkBox19;
        private Button button19;
        private CheckBox checkBox20;
        private LineCtrls._c109_ lineControl1;
        private LineCtrls._c109_ lineControl2;
        private LineCtrls._c10b_ lineControl3;
        private LineCtrls._c10a_ lineControl4;
        private LineCtrls._c108_ lineControl5;
        private GroupBox groupBox19;
        private TextBox textBox15;
        private Label label35;
        private GroupBox groupBox20;
        private Label label36;
        private Label label37;
        private TextBox textBox16;
        private TextBox textBox17;
        private GroupBox groupBox21;
        private TextBox textBox18;
        private TextBox textBox19;
        private Label label38;
        private Label label39;
        private ComboBox comboBox8;
        private ComboBox comboBox9;
        private ComboBox comboBox10;
        private ComboBox comboBox11;
        private TabPage tabPage11;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButtonTerminalDelete;
        public DataGridView _f697_;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButtonTerminalRowsUp;
        private ToolStripButton toolStripButtonTerminalRowsDown;
        private Label label40;
        private NumericUpDown numericUpDown1;
        private Label label41;
        private TabPage tabPage12;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private LabelCtrl._c10f_ labelControl1;
        private LabelCtrl._c10f_ labelControl2;
        private LabelCtrl._c10f_ labelControl3;
        private LabelCtrl._c10f_ labelControl4;
        private LabelCtrl._c10f_ labelControl5;
        private LabelCtrl._c10f_ labelControl6;
        private Panel panel1;
        private Label label42;
        private Button button20;
        private Button button21;
        private TextBox textBox20;
        private CheckBox checkBox21;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewComboBoxColumn Column2;
        private DataGridViewComboBoxColumn Column1;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private LineCtrls._c108_ lineControl6;
        private Label label43;
        private TabPage tabPage13;
        private _c59_ embeddedControl1;
        private Button button22;
        private Button button23;
        private CheckBox checkBox22;
        private Button button24;
        private ComboBox comboBox12;
        private CheckBox checkBox23;
        private TabPage tabPage14;
        public DataGridView _f6b7_;
        private NumericUpDown numericUpDown2;
        private Label label44;
        private Label label45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private ToolStripButton toolStripButtonShowTranslationTable;
        private ToolStripSeparator toolStripSeparator9;
        private ComboBox comboBox13;
        private GroupBox groupBox22;
        private Button button25;
        private ToolStripDropDownButton toolStripDropDownButtonTextBuffer;

        private ToolStripSeparator toolStripSeparator10;
        private GroupBox groupBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.ComboBox comboBox14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewComboBoxColumn Unit;
        private DataGridViewCheckBoxColumn Display;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private RadioButton radioButton17;

        /// <summary>
        /// `parent_wnd` and `circuit` must be non-null: the constructor calls
        /// `parentWindow._f9bd_.Add` and `circ._f1bc_` without a check. If `id` is not found in the
        /// circuit, `noSymbolDisplay` stays false and every control stays visible.
        /// </summary>
        public _c11_(GalriVia._c5f_ circuit, long id, GalriVia._cba_._cbb_ cls, GalriVia._cba_ kb, _c2d_ parent_wnd, _cf_ parent_lib_wnd, GalriVia._c5d_._sc_[] dlangs)
        {
            _f11_();

            // translated here as the other dialogs are; _f71_ repeats it only on Activated
            TranslateCaptions();

            // Set after the caption translation and before any circuit data is touched; the value
            // comes from a static call and does not depend on the constructor's arguments.
            _f3a8_._f207b_ = GalriVia._c81_._f14d8_();

            circ = circuit;
            parentWindow = parent_wnd;
            parentLibWindow = parent_lib_wnd;
            // Adds this form to the parent window's `_f9bd_` collection, so the parent holds a
            // reference to the form from construction on.
            parentWindow._f9bd_.Add(this);

            componentID = id;
            componentClass = cls;
            knowledgeBase = kb;
            designationLanguages = dlangs;

            // Built from the knowledge base, so it must come after `knowledgeBase` is assigned
            // above; moving it earlier would pass null.
            xml = new GalriVia._cf4_(knowledgeBase);

            timer.Tick += new EventHandler(_f63_);
            timer.Interval = 100;

            // Looks the component up in this circuit only, not in the project, to decide whether
            // its kind supports a symbol display.
            GalriVia.FTComponent component = circ._f1bc_(componentID);
            if (component != null)
            {
                // Components of kind `_e70_` or `_e69_` get no symbol display: the flag is raised
                // and two controls are hidden. Every other kind keeps the default false.
                if ((component._f1579_ == GalriVia._c8a_._f1577_._e70_) || (component._f1579_ == GalriVia._c8a_._f1577_._e69_))
                {
                    noSymbolDisplay = true;
                    _f6b5_.Visible = false;
                    _f613_.Visible = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the property grid `_f5fc_` with one row per entry of `properties`, using name,
        /// value and, when symbols are displayed, a display-in-symbol checkbox.
        /// </summary>
        private void _f508_(GalriVia.FTComponent._ca2_ properties) {
            
            // The `ColumnCount > 2` guard means the third column is removed only once, even when
            // this method runs again; without it a second call would remove a column that should
            // stay.
            if ((noSymbolDisplay)&&(_f5fc_.ColumnCount > 2)) _f5fc_.Columns.RemoveAt(2);

            _f5fc_.Rows.Clear();

            foreach (GalriVia.FTComponent._c97_ property in properties)
            {
                try
                {
                    // Row height multiplier: 1 for short values, otherwise one line per started
                    // 100 characters.
                    int lines = 1;

                    DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
                    nameCell.Value = property.name.ToString();
                    nameCell.ToolTipText = property.name;

                    DataGridViewTextBoxCell valueCell = new DataGridViewTextBoxCell();
                    valueCell.Value = property.value.ToString();
                    valueCell.ToolTipText = property.value;

                    // Worked example: a 250-character value gives 250 / 100 + 1 = 3, so the row is
                    // three times the default height. A value of exactly 100 characters is not
                    // longer than 100 and stays at 1.
                    if (property.value.ToString().Length > 100)
                        lines = Math.Max(lines, property.value.ToString().Length / 100 + 1);

                    DataGridViewCheckBoxCell displayInSymbolCell = new DataGridViewCheckBoxCell();
                    // The checkbox is ticked only when the property has a linked object
                    // (`_f17b8_`), that object's `_f1539_.visible` is set, and the linked ID still
                    // resolves in this circuit. A link to a component missing from the circuit
                    // shows unticked.
                    displayInSymbolCell.Value = (((property._f17b8_ != null) && (property._f17b8_._f1539_.visible)) && (circ._f1bc_(property._f17b8_.ID) != null));
                    
                    DataGridViewRow valueRow = new DataGridViewRow();
                    // The row's `Tag` keeps the property object itself, so a row can be traced
                    // back to its property after the grid is built.
                    valueRow.Tag = property;
                    valueRow.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (lines > 1)
                    {
                        valueRow.Height *= lines;
                    }

                    valueRow.Cells.Add(nameCell);
                    valueRow.Cells.Add(valueCell);
                    // The checkbox cell is left out exactly when column 2 was removed above, so
                    // the cell count matches the columns.
                    if (!noSymbolDisplay) valueRow.Cells.Add(displayInSymbolCell);

                    _f5fc_.Rows.Add(valueRow);

                } catch { }
            }
        }

        /// <summary>
        /// Rebuilds the terminal grid `_f697_` from `TSD.terminals`, one row per terminal. Each row
        /// holds a 1-based index, a reference, two target combo boxes and a find button.
        /// </summary>
        private void FillTerminalsGrid(GalriVia.FTComponent._c9c_ TSD)
        {
            _f697_.SuspendLayout();

            // Remembers the `long` tags of the selected rows so the same terminals can be selected
            // again after the rows are recreated.
            List<long> selectedIDs = new List<long>();
            if ((_f697_.SelectedRows != null) && (_f697_.SelectedRows.Count > 0))
            {
                foreach (DataGridViewRow r in _f697_.SelectedRows)
                    if (r.Tag is long)
                        selectedIDs.Add((long)r.Tag);
            }

            _f697_.Rows.Clear();

            // With no data the grid is left cleared, and layout is resumed before returning so the
            // grid is not left suspended.
            if ((TSD == null) || (TSD.terminals == null))
            {
                _f697_.ResumeLayout();
                return;
            }

            // Called once, before any symbol lookup in the loop, with the circuit, the parent
            // window's project and `_f4fd_`.
            GalriVia._c5f_._f44d_(circ, parentWindow.Project, parentWindow._f4fd_);

            DataGridViewCellStyle grayedCellStyle = new DataGridViewCellStyle();
            grayedCellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

            int i = 0;
            int updownStartIndex = 0;

            // Capacity is set to the terminal count; the rows are collected here and added to the
            // grid in one batch after the loop.
            List<DataGridViewRow> rows = new List<DataGridViewRow>(TSD.terminals.Length);

            foreach (GalriVia.FTComponent._c9c_._c9d_ term in TSD.terminals)
            {
                try
                {
                    // The counter is advanced before anything that can throw, so a terminal whose
                    // row fails still uses up its number, and later rows keep their positions.
                    i++;

                    DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
                    indexCell.Value = i.ToString();
                    indexCell.Tag = i;

                    DataGridViewTextBoxCell referenceCell = new DataGridViewTextBoxCell();
                    // `c` starts as this circuit. When the symbol is found only through the
                    // project, the `out` argument replaces it with the circuit that holds the
                    // symbol, and the targets below are then resolved in that circuit.
                    GalriVia._c5f_ c = circ;
                    GalriVia.FTComponent term_symbol = circ._f1bc_(term._f65_);
                    if ((term_symbol == null) && (parentWindow.Project != null))
                        term_symbol = parentWindow.Project._f1bc_(term._f65_, out c);

                    // The symbol's designation is preferred; `_f180b_` is the fallback. If both
                    // are null the reference cell stays empty.
                    if ((term_symbol != null) && (term_symbol._e68_ != null) && (term_symbol._e68_.designation != null))
                        referenceCell.Value = term_symbol._e68_.designation;
                    else if (term._f180b_ != null)
                        referenceCell.Value = term._f180b_;

                    DataGridViewComboBoxCell tgt1comboBoxCell = new DataGridViewComboBoxCell();
                    List<_c12_> t1 = new List<_c12_>();
                    if ((term_symbol != null) && (term_symbol._e68_ != null) && term_symbol._e68_._f151a_ != null)
                    {
                        // With more than one candidate, a blank `" "` entry mapped to id -1 comes
                        // first, so the user can also pick no target.
                        if (term_symbol._e68_._f151a_.Length > 1)
                        {
                            string label = " ";
                            tgt1comboBoxCell.Items.Add(label);
                            t1.Add(new _c12_(-1, label));
                        }
                        foreach (long id in term_symbol._e68_._f151a_)
                        {
                            GalriVia._ca3_ tgt = c._f1cb_(id);

                            // Targets missing from `c` are looked up project-wide, but only when
                            // the project's `_f1bf4_` accepts this circuit through `_f1202_`.
                            if ((tgt == null) && (parentWindow.Project != null) && (parentWindow.Project._f1bf4_ != null) && (parentWindow.Project._f1bf4_._f1202_(circ)))
                                tgt = parentWindow.Project._f1cb_(id);


                            if (tgt != null)
                            {
                                // Worked example: component designation `K1` with target
                                // designation `13` gives `K1 : 13`; a target with no designation
                                // gives just `K1`.
                                var label = (tgt.designation == null) ? tgt.component.designation : tgt.component.designation + " : " + tgt.designation;
                                // For components flagged `_f1585_`, the label is replaced by
                                // `_f12ef_` of `_f1ad4_`. A null result from either path becomes
                                // an empty string, so the combo box never gets a null item.
                                if (tgt.component._f1585_)
                                    label = tgt.component._f12ef_(GalriVia._cd0_._f1ad4_);
                                if (label == null)
                                    label = "";

                                tgt1comboBoxCell.Items.Add(label);
                                t1.Add(new _c12_(tgt.ID, label));

                                // The target whose id equals `_f1516_` is preselected. If none
                                // matches, the cell has no value even when items exist.
                                if (id == term_symbol._e68_._f1516_)
                                    tgt1comboBoxCell.Value = label;
                            }
                        }
                        // The `Tag` holds `(ID, label)` pairs in item order, including the -1
                        // blank, so a chosen label can be turned back into a target ID.
                        tgt1comboBoxCell.Tag = t1;
                    }

                    // Second target column, built the same way from `_f1514_`, with `_f1510_` as
                    // the preselected target.
                    DataGridViewComboBoxCell tgt2comboBoxCell = new DataGridViewComboBoxCell();
                    List<_c12_> t2 = new List<_c12_>();
                    if ((term_symbol != null) && (term_symbol._e68_ != null) && term_symbol._e68_._f1514_ != null)
                    {
                        if (term_symbol._e68_._f1514_.Length > 1)
                        {
                            string label = " ";
                            tgt2comboBoxCell.Items.Add(label);
                            t2.Add(new _c12_(-1, label));
                        }
                        foreach (long id in term_symbol._e68_._f1514_)
                        {
                            GalriVia._ca3_ tgt = c._f1cb_(id);

                            if ((tgt == null) && (parentWindow.Project != null) && (parentWindow.Project._f1bf4_ != null) && (parentWindow.Project._f1bf4_._f1202_(circ)))
                                tgt = parentWindow.Project._f1cb_(id);

                            if (tgt != null)
                            {
                                var label = (tgt.designation == null) ? tgt.component.designation : tgt.component.designation + " : " + tgt.designation;
                                if (tgt.component._f1585_)
                                    label = tgt.component._f12ef_(GalriVia._cd0_._f1ad4_);
                                if (label == null)
                                    label = "";

                                tgt2comboBoxCell.Items.Add(label);
                                t2.Add(new _c12_(tgt.ID, label));

                                if (id == term_symbol._e68_._f1510_)
                                    tgt2comboBoxCell.Value = label;
                            }
                        }
                        tgt2comboBoxCell.Tag = t2;
                    }

                    DataGridViewRow dataRow = new DataGridViewRow();
                    DataGridViewButtonCell searchButtonCell = new DataGridViewButtonCell();
                    // Only terminals whose symbol is of kind `_e68_` get an active find button and
                    // a row tag. `updownStartIndex` ends as the 1-based index of the last such
                    // terminal, or 0 if there is none.
                    if ((term_symbol != null) &&
                        (term_symbol._f1579_ == GalriVia._c8a_._f1577_._e68_) &&
                        (term_symbol._e68_ != null))
                    {
                        // The button caption is looked up by the key `~ButtonFind`; the button's
                        // `Tag` is the symbol ID the button refers to.
                        searchButtonCell.Value = GalriVia._c81_._f14bb_("~ButtonFind");
                        searchButtonCell.Tag = term_symbol.ID;
                        dataRow.Tag = term._f65_;
                        updownStartIndex = i;
                    }

                    dataRow.Cells.AddRange(new DataGridViewCell[] { indexCell, referenceCell, tgt1comboBoxCell, tgt2comboBoxCell, searchButtonCell });

                    rows.Add(dataRow);

                    // A combo box with fewer than two items gives no real choice and is made
                    // read-only and grayed. For example, one resolvable target gives 1 item, while
                    // two candidates give 3 items (blank plus two).
                    if ((tgt1comboBoxCell.Tag == null) || (tgt1comboBoxCell.Items.Count < 2))
                    {
                        tgt1comboBoxCell.ReadOnly = true;
                        tgt1comboBoxCell.Style = grayedCellStyle;
                    }

                    if ((tgt2comboBoxCell.Tag == null) || (tgt2comboBoxCell.Items.Count < 2))
                    {
                        tgt2comboBoxCell.ReadOnly = true;
                        tgt2comboBoxCell.Style = grayedCellStyle;
                    }

                    // Rows without a resolvable `_e68_` symbol get a flat, grayed, read-only
                    // button instead of a working one.
                    if (searchButtonCell.Tag == null)
                    {
                        searchButtonCell.ReadOnly = true;
                        searchButtonCell.FlatStyle = FlatStyle.Flat;
                        searchButtonCell.Style = grayedCellStyle;
                    }
                }
                catch { }
            }

            // All collected rows are added in one `AddRange` call rather than one at a time.
            _f697_.Rows.AddRange(rows.ToArray());

            // Selection is restored only on rows that carry a `long` tag, that is, rows with a
            // find button. The other rows come back unselected.
            foreach (DataGridViewRow r in _f697_.Rows)
                if ((r.Tag != null) && (r.Tag is long))
                    r.Selected = selectedIDs.Contains((long)r.Tag);

            // `_f698_`'s minimum becomes the index of the last terminal that has a find button, or
            // 0 when there is none.
            _f698_.Minimum = updownStartIndex;

            _f697_.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the cable grid `_f6b7_` with one row per cable and returns the total number of
        /// counted wires across all cables.
        /// </summary>
        private int FillCablesGrid(GalriVia.FTComponent._ca0_ CD) {

            // A null `CD` returns 0 before the grid is touched, so the previous rows stay visible.
            // A non-null `CD` with null `cables` clears the grid further down.
            if (CD == null) return 0;

            _f6b7_.SuspendLayout();

            List<long> selectedIDs = new List<long>();
            if ((_f6b7_.SelectedRows != null) && (_f6b7_.SelectedRows.Count > 0))
            {
                foreach (DataGridViewRow r in _f6b7_.SelectedRows)
                    if (r.Tag is long)
                        selectedIDs.Add((long)r.Tag);
            }

            _f6b7_.Rows.Clear();

            if ((CD == null) || (CD.cables == null))
            {
                _f6b7_.ResumeLayout();
                return 0;
            }

            // Summed over every cable, using only wires whose `_f8dc_` is positive.
            int totalWires = 0;

            GalriVia._c5f_._f44d_(circ, parentWindow.Project, parentWindow._f4fd_);

            DataGridViewCellStyle grayedCellStyle = new DataGridViewCellStyle();
            grayedCellStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

            int i = 0;
            foreach (GalriVia.FTComponent._ca0_._ca1_ cable in CD.cables)
            {
                try
                {
                    i++;

                    DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
                    indexCell.Value = i.ToString();
                    indexCell.Tag = i;

                    DataGridViewTextBoxCell ownWireCell = new DataGridViewTextBoxCell();
                    GalriVia._c5f_ c = circ;
                    // Looked up in this circuit first, then in the parent window's project, the
                    // same way as the terminal symbols.
                    GalriVia.FTComponent cable_symbol = circ._f1bc_(cable._f65_);
                    if ((cable_symbol == null) && (parentWindow.Project != null))
                        cable_symbol = parentWindow.Project._f1bc_(cable._f65_, out c);
                    int o_wires = 0;
                    if ((cable_symbol != null) && (cable_symbol._e6f_ != null) && (cable_symbol._e6f_.wires != null))
                    {
                        string own = "";
                        // Worked example: wires with `_f8dc_` values 1, 0 and 2 and names `a`,
                        // `b`, `c` give the text `a c ` and add 2 to both this cable's count and
                        // the total.
                        foreach (GalriVia.FTComponent._c9e_._c9f_ w in cable_symbol._e6f_.wires)
                            if (w._f8dc_ > 0)
                            {
                                own = own + w._f1813_ + " ";
                                totalWires++;
                                o_wires++;
                            }

                        ownWireCell.Value = own;
                    }

                    DataGridViewTextBoxCell numWireCell = new DataGridViewTextBoxCell();

                    List<_c12_> t1 = new List<_c12_>();
                    // The count cell is filled only when the symbol has a wire list; otherwise it
                    // stays empty.
                    if ((cable_symbol != null) && (cable_symbol._e6f_ != null) && (cable_symbol._e6f_.wires != null))
                        numWireCell.Value = o_wires.ToString();

                                        
                    DataGridViewRow dataRow = new DataGridViewRow();
                    DataGridViewButtonCell searchButtonCell = new DataGridViewButtonCell();
                    // Any resolved cable symbol gets a find button tagged with the symbol ID,
                    // whatever its kind; the row is tagged with the cable's `_f65_`.
                    if (cable_symbol != null)
                    {
                        searchButtonCell.Value = GalriVia._c81_._f14bb_("~ButtonFind");
                        searchButtonCell.Tag = cable_symbol.ID;
                        dataRow.Tag = cable._f65_;
                    }

                    dataRow.Cells.AddRange(new DataGridViewCell[] { indexCell, ownWireCell, numWireCell, searchButtonCell });

                    // Unlike the terminal grid, rows are added one by one, so each row can be
                    // selected right after it is added.
                    _f6b7_.Rows.Add(dataRow);

                    // Selection is matched on `cable._f65_` directly rather than on the row tag,
                    // so even a cable whose symbol did not resolve can be reselected.
                    dataRow.Selected = selectedIDs.Contains(cable._f65_);

                    // Neither the wire-list cell nor the count cell is ever given a `Tag` in this
                    // method, so both are always read-only and grayed.
                    if (ownWireCell.Tag == null)
                    {
                        ownWireCell.ReadOnly = true;
                        ownWireCell.Style = grayedCellStyle;
                    }

                    if (numWireCell.Tag == null)
                    {
                        numWireCell.ReadOnly = true;
                        numWireCell.Style = grayedCellStyle;
                    }

                    if (searchButtonCell.Tag == null)
                    {
                        searchButtonCell.ReadOnly = true;
                        searchButtonCell.FlatStyle = FlatStyle.Flat;
                        searchButtonCell.Style = grayedCellStyle;
                    }

                } catch { }
            }

            _f6b7_.ResumeLayout();

            // 0 when no cable has a wire with positive `_f8dc_`.
            return totalWires;
        }
    }
}
