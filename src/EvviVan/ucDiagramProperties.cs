/*
 * Edits the look, placement and layer of one table component of circ, found by m_id, whose table
 * data is one of _f15f9_, _f15fa_ or _f15fb_ under _f1539_._f172f_. UpdateForms runs on each
 * activation unless m_bLocked is set. It copies the component's values into the public working
 * fields and the controls. The font, color, lattice and spacing handlers change only those fields,
 * then redraw a preview from a clone through UpdateFormPreviewBitmap and StoreTableValues.
 * Property_Activated serves Apply, OK and the properties button: it parses the text boxes and
 * writes everything back into the component. Each handler looks the component up again by m_id and
 * closes the dialog when it is gone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace EvviVan
{
    public partial class _c56_ : Form
    {
        /// <summary>
        /// Every handler passes this id to circ._f1bc_ instead of keeping the component, so a
        /// component deleted meanwhile comes back as null and the dialog closes.
        /// </summary>
        private long m_id;
        /// <summary>
        /// Supplies Project and other context and receives Activate on OK and Cancel. Its _f9bd_
        /// list holds this form from the constructor until FormClosed.
        /// </summary>
        private _c2d_ m_parent_wnd;
        private GalriVia._c5f_ circ;


        public List<long> m_nCircuitFiles = null;
        /// <summary>
        /// Set while the modal font or color dialog is open, or while a ColorSel control asks for
        /// it through DefineLineColorCallback. While it is set, the Activated handler does not call
        /// UpdateForms, so regaining focus does not reload the working fields from the component.
        /// </summary>
        private bool m_bLocked = false;

        /// <summary>
        /// The title depends on which table data the component has: _f15fa_ sets the cable-map
        /// title and type label, _f15fb_ the cable-list title, and otherwise the designer title
        /// stays. The empty catch covers a null component or a null link in the _f1539_._f172f_
        /// chain and keeps the default.
        /// </summary>
        public _c56_(_c2d_ parent_wnd, GalriVia._c5f_ _circ, long id)
        {
            InitializeComponent();
            GalriVia.FTComponent c = _circ._f1bc_(id);
            try
            {
                if (!(c._f1539_._f172f_._f15fa_ == null))
                {
                    this.Text = "~MenuItemDrawElectricCableMap";
                    lab_type.Text = "~TabElectricCable";
                }
                else if (!(c._f1539_._f172f_._f15fb_ == null)) this.Text = "~MenuItemDrawElectricCableList";
            }
            catch
            {
            }
            GalriVia._c81_._fdd0_(this);
            m_parent_wnd = parent_wnd;
            circ = _circ;
            // Paired with the Remove in UcTableProperties_FormClosed; the two must stay matched.
            m_parent_wnd._f9bd_.Add(this);
            m_id = id;
        }

        /// <summary>
        /// Working copies of the appearance values. UpdateForms loads them from the component, the
        /// edit handlers change them, and the preview draws them onto a clone; only Apply writes
        /// them into the component.
        /// </summary>
        public FontStyle font_style = FontStyle.Regular;
        public bool align_right = false;
        public bool align_bottom = false;
        public double rotation;
        private string lang;
        private bool error;
        public string font_name = "Arial";
        public double font_size = 10;
        public double cell_spacing_x = 1;
        public double cell_spacing_y = 1;
        /// <summary>
        /// Color.Transparent means no lattice. UpdateForms checks checkBoxLattice only for other
        /// colors, and StoreTableValues writes Transparent whenever the box is unchecked.
        /// </summary>
        public Color lattice_color = Color.Black;
        /// <summary>
        /// Set through colorSel2, the selector under the column header's background color label.
        /// </summary>
        public Color color_text = Color.LightGray;
        public Color line_color = Color.Black;
        /// <summary>
        /// Copied from the component and back unchanged; no control in this dialog edits it.
        /// </summary>
        public bool lattice_defined = true;
        /// <summary>
        /// Placement values of _f1539_ itself, not of the table data. StoreTableValues does not
        /// write them, and the preview resets the clone's to 1 and 0.
        /// </summary>
        public double ScaleX = 1;
        public double ScaleY = 1;

        #region cable map tab
        public long ID
        {
            get 
            {
                return m_id;
            }
        }

        /// <summary>
        /// Runs once, before the first Activated. It hooks both ColorSel controls to
        /// DefineLineColorCallback and removes tabPageParts for every kind. tabPageRef is kept only
        /// for _f15fb_ data, which hides the name combo and its button instead. A null component
        /// closes the form at once.
        /// </summary>
        private void ucDiagrammProperties_Load(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            GalriVia._ce9_ doc = m_parent_wnd.Project;
            if (c == null)
            {
                Close();
                return;
            }
            colorSel2.defineLineColorCallback = new LineCtrls.ActivateCallBackDelegate(
                DefineLineColorCallback);
            colorSelLattice.defineLineColorCallback = new LineCtrls.ActivateCallBackDelegate(
                DefineLineColorCallback);
            tabControl.TabPages.Remove(tabPageParts);
            if (c._f1539_._f172f_._f15fb_ != null)
            {
                lab_type.Visible = false;
                comboBoxProp_prop_name.Visible = false;
                button_prop_prop_name.Visible = false;
                return;
            }
            // The page to show is selected before the first page goes, so that it is shown (Mono
            // leaves a page that moves into the selected place hidden, and the tab stayed empty).
            tabControl.SelectedTab = tabPage1;
            tabControl.TabPages.Remove(tabPageRef);
        }

        /// <summary>
        /// Fills the name combo through _c5f_._f11ca_, which gets the stored name _f386_ and fills
        /// NameList. Selection falls through three cases. A non-negative returned index selects
        /// that item; otherwise a non-empty stored name is put into Text; otherwise the first item,
        /// if any, is selected. The properties button is enabled only when the combo ends up with
        /// text.
        /// </summary>
        private void ComputeTermStripFileTypeInfo()
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            GalriVia._ce9_ doc = m_parent_wnd.Project;
            if (c == null)
            {
                Close();
                return;
            }
            comboBoxProp_prop_name.SuspendLayout();
            comboBoxProp_prop_name.Items.Clear();
            string preselect = "";
            if (c._f1539_._f172f_._f15f9_._f386_ != null)
                preselect = c._f1539_._f172f_._f15f9_._f386_;
            List<string> NameList = new List<string>();
            int index = GalriVia._c5f_._f11ca_(doc, circ, preselect, NameList);
            foreach(string s in NameList)
                comboBoxProp_prop_name.Items.Add(s);
            if (index >= 0) comboBoxProp_prop_name.SelectedIndex = index;
            else if (!string.IsNullOrEmpty(preselect)) comboBoxProp_prop_name.Text = preselect;
            else if (comboBoxProp_prop_name.Items.Count > 0) comboBoxProp_prop_name.SelectedIndex = 0;

            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
            comboBoxProp_prop_name.ResumeLayout();
        }

        /// <summary>
        /// Same steps as ComputeTermStripFileTypeInfo, for _f15fa_ data: the stored name is _f11fa_
        /// and the list comes from _c5f_._f11cd_.
        /// </summary>
        private void ComputeCableFileTypeInfo()
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            GalriVia._ce9_ doc = m_parent_wnd.Project;
            if (c == null)
            {
                Close();
                return;
            }
            comboBoxProp_prop_name.SuspendLayout();
            comboBoxProp_prop_name.Items.Clear();
            string preselect = "";
            if (c._f1539_._f172f_._f15fa_._f11fa_ != null)
                preselect = c._f1539_._f172f_._f15fa_._f11fa_;
            List<string> NameList = new List<string>();
            int index = GalriVia._c5f_._f11cd_(doc, circ, preselect, NameList);
            foreach (string s in NameList)
                comboBoxProp_prop_name.Items.Add(s);
            if (index >= 0) comboBoxProp_prop_name.SelectedIndex = index;
            else if (!string.IsNullOrEmpty(preselect)) comboBoxProp_prop_name.Text = preselect;
            else if (comboBoxProp_prop_name.Items.Count > 0) comboBoxProp_prop_name.SelectedIndex = 0;

            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
            comboBoxProp_prop_name.ResumeLayout();
        }

        /// <summary>
        /// Lists layers 1 to 255 as items 0 to 254, each shown as its number, a space and its
        /// description, and puts an empty _c61_ into circ.Layers for any missing slot. The item
        /// index is always the layer minus one, which Property_Activated reverses with
        /// SelectedIndex + 1.
        /// </summary>
        private void InitializeCircuitInputControls(GalriVia.FTComponent circuit)
        {
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();
            for (int i = 1; i < 256; ++i)
            {
                if (circ.Layers[i] == null) circ.Layers[i] = new GalriVia._c5f_._c61_();
                string desc = circ.Layers[i].description != null ? circ.Layers[i].description : "";
                comboBoxLayer.Items.Add(i.ToString() + " " + desc);
            }
            int act_layer = circuit._f1539_.layer;
            // A layer below 0 or above 255 falls back to layer 1, index 0. Layer 0 passes this
            // check and gives SelectedIndex -1, no selection, which Apply turns back into 0.
            if (act_layer < 0 || act_layer > 255) act_layer = 1;
            comboBoxLayer.SelectedIndex = act_layer - 1;
            comboBoxLayer.ResumeLayout();
        }
        /// <summary>
        /// A fixed en-US format, so scale and angle use '.' as decimal point in any culture; for
        /// example 1.5 is shown as "1.5" and read back the same way.
        /// </summary>
        public static NumberFormatInfo EnUsNumberFormat = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Loads the circuit-file choice of _f15fb_ data into the radio buttons and the checked
        /// list. The list is cleared before the radios change, so their CheckedChanged handler
        /// finds no items to recheck. Each project file is then added checked when all files are
        /// chosen or when _f120e_._f1202_ returns true for it.
        /// </summary>
        private void UpdateProperties(GalriVia._c5f_._c6c_ circuit, GalriVia._ce9_ prj)
        {
            if (!(circuit == null))
            {
                checkedListBoxIncludedCircuits.SuspendLayout();
                checkedListBoxIncludedCircuits.Items.Clear();

                radioButtonIncludeAllFiles.Checked = circuit._f120e_._f11fd_ == GalriVia._c5f_._c68_._f11fc_._e4e_;
                radioButtonIncludeSelectedFilesOnly.Checked = circuit._f120e_._f11fd_ == GalriVia._c5f_._c68_._f11fc_._e4f_;
                radioButtonIncludeSymbolOnly.Checked = circuit._f120e_._f11fd_ == GalriVia._c5f_._c68_._f11fc_._e4d_;

                if (prj != null && prj._f1bf4_ != null)
                {
                    foreach (GalriVia._c5f_ c2 in prj._f1bf4_)
                    {
                        checkedListBoxIncludedCircuits.Items.Add(c2, radioButtonIncludeAllFiles.Checked || circuit._f120e_._f1202_(c2, prj));
                    }
                }
                else
                {
                    // Without a project file list only the first option can apply, so it is forced
                    // and the other two radio buttons are disabled.
                    radioButtonIncludeSymbolOnly.Checked = true;
                    radioButtonIncludeAllFiles.Enabled = radioButtonIncludeSelectedFilesOnly.Enabled = false;
                }
                // Items can be checked by the user only in selected-files mode.
                checkedListBoxIncludedCircuits.Enabled = radioButtonIncludeSelectedFilesOnly.Checked;
                checkedListBoxIncludedCircuits.ResumeLayout();
            }
        }

        /// <summary>
        /// Reloads everything from the component: the layer list, then the name combo or file list
        /// for its kind, the working fields, the controls and the preview. Only the first non-null
        /// of _f15f9_, _f15fa_ and _f15fb_ is read, in that order. The work sits between
        /// circ._f127c_ and circ._f127e_.
        /// </summary>
        public void UpdateForms()
        {
            GalriVia.FTComponent circuit = circ._f1bc_(m_id);
            if (circuit == null)
            { Close(); return; }
            circ._f127c_();
            GalriVia._c5f_._f44d_(circ, m_parent_wnd.Project, m_parent_wnd._f4fd_);
            this.SuspendLayout();
            InitializeCircuitInputControls(circuit);
            if (!(circuit._f1539_._f172f_._f15f9_ == null))
            {
                ComputeTermStripFileTypeInfo();
                font_name = circuit._f1539_._f172f_._f15f9_.font_name;
                font_size = circuit._f1539_._f172f_._f15f9_._f6e3_;
                font_style = circuit._f1539_._f172f_._f15f9_._f6e4_;
                line_color = circuit._f1539_._f172f_._f15f9_._f6e5_;
                cell_spacing_x = circuit._f1539_._f172f_._f15f9_._fecc_;
                cell_spacing_y = circuit._f1539_._f172f_._f15f9_._fecd_;
                lattice_color = circuit._f1539_._f172f_._f15f9_._fece_;
                color_text = circuit._f1539_._f172f_._f15f9_._f1085_;
                align_right = circuit._f1539_._f172f_._f15f9_._f6e7_;
                align_bottom = circuit._f1539_._f172f_._f15f9_._f6e8_;
                lattice_defined = circuit._f1539_._f172f_._f15f9_._fed0_;
            }
            else if (!(circuit._f1539_._f172f_._f15fa_ == null))
            {
                ComputeCableFileTypeInfo();
                font_name = circuit._f1539_._f172f_._f15fa_.font_name;
                font_size = circuit._f1539_._f172f_._f15fa_._f6e3_;
                font_style = circuit._f1539_._f172f_._f15fa_._f6e4_;
                line_color = circuit._f1539_._f172f_._f15fa_._f6e5_;
                cell_spacing_x = circuit._f1539_._f172f_._f15fa_._fecc_;
                cell_spacing_y = circuit._f1539_._f172f_._f15fa_._fecd_;
                lattice_color = circuit._f1539_._f172f_._f15fa_._fece_;
                color_text = circuit._f1539_._f172f_._f15fa_._f1085_;
                align_right = circuit._f1539_._f172f_._f15fa_._f6e7_;
                align_bottom = circuit._f1539_._f172f_._f15fa_._f6e8_;
                lattice_defined = circuit._f1539_._f172f_._f15fa_._fed0_;
            }
            else
            if (!(circuit._f1539_._f172f_._f15fb_ == null))
            {
                UpdateProperties(circuit._f1539_._f172f_._f15fb_, m_parent_wnd.Project);
                font_name = circuit._f1539_._f172f_._f15fb_.font_name;
                font_size = circuit._f1539_._f172f_._f15fb_._f6e3_;
                font_style = circuit._f1539_._f172f_._f15fb_._f6e4_;
                line_color = circuit._f1539_._f172f_._f15fb_._f6e5_;
                cell_spacing_x = circuit._f1539_._f172f_._f15fb_._fecc_;
                cell_spacing_y = circuit._f1539_._f172f_._f15fb_._fecd_;
                lattice_color = circuit._f1539_._f172f_._f15fb_._fece_;
                color_text = circuit._f1539_._f172f_._f15fb_._f1085_;
                align_right = circuit._f1539_._f172f_._f15fb_._f6e7_;
                align_bottom = circuit._f1539_._f172f_._f15fb_._f6e8_;
                lattice_defined = circuit._f1539_._f172f_._f15fb_._fed0_;
            }

            // True when any of the three kinds is present. The left side covers _f15fb_ or _f15f9_
            // and the right side adds _f15fa_; a component with only _f15fa_ gives false || true.
            checkBoxEditPages.Visible = textBoxEditPages.Visible = !(circuit._f1539_._f172f_._f15fb_ == null && circuit._f1539_._f172f_._f15f9_ == null) || circuit._f1539_._f172f_._f15fa_ != null;

            fontDialog.Font = GalriVia._c81_._f14d6_(null, font_name, font_size, font_style);
            colorDialog.Color = line_color;
            // Spacing factors are shown as whole percentages, cut toward zero: 1.5 becomes "150"
            // and 0.125 becomes "12". Setting Text raises the TextChanged handlers, which parse it
            // back and redraw the preview.
            textBox_line_between_lines.Text = string.Format("{0:D}", (int)(cell_spacing_x * 100.0));
            textBox_cell_between_cell.Text = string.Format("{0:D}", (int)(cell_spacing_y * 100.0));
            // A Transparent color leaves the check box as it was; any other color checks it and
            // shows that color.
            if (lattice_color != Color.Transparent)
            {
                checkBoxLattice.Checked = true;
                colorSelLattice.color = lattice_color;
            }
            colorSelLattice.Enabled = checkBoxLattice.Checked;
            colorSelLattice.colorChangedCallback = new LineCtrls.ColorCallBackDelegate(
                ColorChangedCallback);

            colorSel2.color = color_text;
            colorSel2.colorChangedCallback = new LineCtrls.ColorCallBackDelegate(
                LineColorChangedCallback);

            ScaleX = circuit._f1539_.ScaleX;
            ScaleY = circuit._f1539_.ScaleY;
            rotation = circuit._f1539_.rotation;

            // The page header group and its repeat option are hidden for every kind.
            groupBoxPageHeader.Visible = false;
            checkBoxPageHeader.Visible = false;
            radioButtonLeftMargin.Checked = !align_right;
            radioButtonRightMargin.Checked = align_right;
            radioButtonTop.Checked = !align_bottom;
            radioButtonBottom.Checked = align_bottom;

            textBoxScaleX.Text = string.Format(EnUsNumberFormat, "{0:G}", (ScaleX));
            textBoxScaleY.Text = string.Format(EnUsNumberFormat, "{0:G}", (ScaleY));
            textBoxAngle.Text = string.Format(EnUsNumberFormat, "{0:G}", (rotation));
            this.ResumeLayout(false);
            this.PerformLayout();
            circ._f127e_();
            // Drawn last, once the working fields hold the loaded values.
            UpdateFormPreviewBitmap(circuit);
        }

        /// <summary>
        /// Renders the table into a new bitmap. It clones comp, applies the working values with
        /// StoreTableValues, puts the clone into a fresh _c5f_, passes that list through
        /// _c5f_._f1312_ and draws it at factor 1. The real component is not changed. Any exception
        /// is swallowed and the previous image stays.
        /// </summary>
        private void UpdateFormPreviewBitmap(GalriVia.FTComponent comp)
        {
            using (pictureBoxPreview.CreateGraphics())
            {
                try
                {
                    // The previous preview bitmap is disposed once it has been replaced, so repeated
                    // redraws do not keep old images alive.
                    Bitmap old_bmp = (Bitmap)pictureBoxPreview.Image;

                    // Sized to the box's client area, so the image fills it at factor 1.
                    Bitmap bmp = new Bitmap(pictureBoxPreview.ClientRectangle.Width, pictureBoxPreview.ClientRectangle.Height);

                    using (Graphics bmpg = Graphics.FromImage(bmp))
                    {
                        bmpg.Clear(Color.FromKnownColor(KnownColor.Window));
                        GalriVia._c5f_ doc = new GalriVia._c5f_(m_parent_wnd._f4fd_);
                        GalriVia.FTComponent c = (GalriVia.FTComponent)(comp.Clone(true, true, true));
                        StoreTableValues(c);

                        // With origin 0,0, no rotation and scale 1, the preview shows the table at
                        // the top left whatever its place in the drawing.
                        c._f1539_.origin = new GalriVia.PointD(0, 0);
                        c._f1539_.rotation = 0.0;
                        c._f1539_.ScaleX = c._f1539_.ScaleY = 1.0;

                        doc._f336_.Add(c);

                        bool use_layer_visibility;
                        doc._f336_ = GalriVia._c5f_._f1312_(doc._f336_, circ, m_parent_wnd.Project,
                            out use_layer_visibility, null, m_parent_wnd._fa5f_._fa33_, null);
                        doc._f12df_(bmpg, new GalriVia._s17_(0, 0), 1.0, false, true, null);
                    }
                    // The new image is assigned before the old one is disposed, so the box never
                    // holds a disposed bitmap.
                    pictureBoxPreview.Image = bmp;
                    if (old_bmp != null)
                        old_bmp.Dispose();

                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Writes the working appearance values into the table data of c: the preview's clone, or
        /// the component itself on Apply.
        /// </summary>
        private void StoreTableValues(GalriVia.FTComponent c)
        {
            // Only the first non-null kind in the order _f15f9_, _f15fa_, _f15fb_ is written,
            // matching UpdateForms; the three branches differ only in the type of ct.
            if (!(c._f1539_._f172f_._f15f9_ == null))
            {
                GalriVia._c5f_._c66_ ct = c._f1539_._f172f_._f15f9_;
                ct.font_name = font_name;
                ct._f6e3_ = font_size;
                ct._f6e4_ = font_style;
                ct._f6e5_ = line_color;
                ct._fecc_ = cell_spacing_x;
                ct._fecd_ = cell_spacing_y;
                // The lattice color is stored only while the box is checked. An unchecked box
                // writes Transparent, the value UpdateForms reads as no lattice.
                ct._fece_ = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                ct._f1085_ = color_text;
                ct._fed0_ = lattice_defined;
                ct._f6e7_ = align_right;
                ct._f6e8_ = align_bottom;
            }
            else if (!(c._f1539_._f172f_._f15fa_ == null))
            {
                GalriVia._c5f_._c67_ ct = c._f1539_._f172f_._f15fa_;
                ct.font_name = font_name;
                ct._f6e3_ = font_size;
                ct._f6e4_ = font_style;
                ct._f6e5_ = line_color;
                ct._fecc_ = cell_spacing_x;
                ct._fecd_ = cell_spacing_y;
                ct._fece_ = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                ct._f1085_ = color_text;
                ct._fed0_ = lattice_defined;
                ct._f6e7_ = align_right;
                ct._f6e8_ = align_bottom;
            }
            else
            if (!(c._f1539_._f172f_._f15fb_ == null))
            {
                GalriVia._c5f_._c6c_ ct = c._f1539_._f172f_._f15fb_;
                ct.font_name = font_name;
                ct._f6e3_ = font_size;
                ct._f6e4_ = font_style;
                ct._f6e5_ = line_color;
                ct._fecc_ = cell_spacing_x;
                ct._fecd_ = cell_spacing_y;
                ct._fece_ = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                ct._f1085_ = color_text;
                ct._fed0_ = lattice_defined;
                ct._f6e7_ = align_right;
                ct._f6e8_ = align_bottom;
            }
        }

        /// <summary>
        /// Runs whenever the form gains focus. Unless m_bLocked is set, it reloads all controls
        /// from the component, so changes made elsewhere show up. It then calls circ._f1cd_,
        /// c._f153d_ and the parent's _ffe_ with circ. Exceptions are swallowed.
        /// </summary>
        private void ucDiagrammProperties_Activated(object sender, EventArgs e)
        {
            try
            {
                GalriVia.FTComponent c = circ._f1bc_(m_id);
                if (c == null)
                {
                    Close();
                    return;
                }
                GalriVia._c81_._fdd0_(this);

                if (m_bLocked == false)
                    UpdateForms();
                circ._f1cd_();
                c._f153d_();
                m_parent_wnd._ffe_(circ, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the values (Property_Activated), then gives focus back to the drawing and
        /// closes.
        /// </summary>
        private void Button_ok_Click(object sender, EventArgs e)
        {
            Property_Activated(sender, e);
            m_parent_wnd.Activate();
            Close();
        }

        /// <summary>
        /// Also used as the Apply click handler. It writes the edited values into the component as
        /// one undoable edit, or only closes the dialog when the component has been deleted.
        /// </summary>
        private void Property_Activated(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }

            // Opened here and closed by circ._f127e_ at the end, after _f12e9_ is given the
            // "~ActionEditProperties" text.
            circ._f127c_();
            circ._f127f_();
            circ._f12c6_();

            // Reverses the layer list mapping: index 0 becomes layer 1, and no selection, -1,
            // becomes 0.
            c._f1539_.layer = comboBoxLayer.SelectedIndex + 1;
            try
            {
                // Commas are read as points, so both separators give the same value; text that
                // does not parse keeps the values loaded by UpdateForms.
                ScaleX = double.Parse(textBoxScaleX.Text.Replace(',', '.'), EnUsNumberFormat);
                // All three parses share one try block, so a failure stops there. If the X scale
                // fails to parse, the Y scale and the angle keep their earlier values too, even
                // when their text is valid.
                ScaleY = double.Parse(textBoxScaleY.Text.Replace(',', '.'), EnUsNumberFormat);
                rotation = double.Parse(textBoxAngle.Text.Replace(',', '.'), EnUsNumberFormat);
            }
            catch
            {
            }
            c._f1539_.ScaleX = ScaleX;
            c._f1539_.ScaleY = ScaleY;
            c._f1539_.rotation = rotation;

            // Alignment is read from the radio buttons only here, so it must be set before
            // StoreTableValues writes it.
            align_right = radioButtonRightMargin.Checked;
            align_bottom = radioButtonBottom.Checked;
            StoreTableValues(c);

            // A changed linked name drops the stored link id, so the name is resolved again.
            if (c._f1539_._f172f_._f15f9_ != null)
            {
                if (comboBoxProp_prop_name.Text != (c._f1539_._f172f_._f15f9_._f386_ ?? ""))
                {
                    c._f1539_._f172f_._f15f9_._f386_ = comboBoxProp_prop_name.Text;
                    c._f1539_._f172f_._f15f9_._f11f8_ = 0;
                }
            }
            else if (c._f1539_._f172f_._f15fa_ != null)
            {
                if (comboBoxProp_prop_name.Text != (c._f1539_._f172f_._f15fa_._f11fa_ ?? ""))
                {
                    c._f1539_._f172f_._f15fa_._f11fa_ = comboBoxProp_prop_name.Text;
                    c._f1539_._f172f_._f15fa_._f11fb_ = 0;
                }
            }
            else if (c._f1539_._f172f_._f15fb_ != null)
            {
                // The mode comes from the radios, and both lists are replaced. They are filled
                // only in selected-files mode, in CheckedItems order, as parallel lists of c2.ID
                // and the project list's _f1be0_ result for the same file. In the other modes they
                // stay empty.
                GalriVia._c5f_._c68_ files = c._f1539_._f172f_._f15fb_._f120e_;
                if (radioButtonIncludeAllFiles.Checked) files._f11fd_ = GalriVia._c5f_._c68_._f11fc_._e4e_;
                else if (radioButtonIncludeSelectedFilesOnly.Checked) files._f11fd_ = GalriVia._c5f_._c68_._f11fc_._e4f_;
                else files._f11fd_ = GalriVia._c5f_._c68_._f11fc_._e4d_;
                files._f11ff_ = new List<long>();
                files._f11fe_ = new List<string>();
                if (radioButtonIncludeSelectedFilesOnly.Checked)
                    foreach (GalriVia._c5f_ c2 in checkedListBoxIncludedCircuits.CheckedItems)
                    {
                        files._f11ff_.Add(c2.ID);
                        files._f11fe_.Add(m_parent_wnd.Project._f1bf4_._f1be0_(c2));
                    }
            }

            c._f11ef_();
            circ._f12e9_("~ActionEditProperties", true);
            circ._f127e_();
            m_parent_wnd._ffe_(circ, true);
        }

        /// <summary>
        /// Nothing is written; values already stored with Apply stay in the component.
        /// </summary>
        private void Button_cancel_Click(object sender, EventArgs e)
        {
            m_parent_wnd.Activate();
            Close();
        }

        /// <summary>
        /// Undoes the constructor's registration and calls circ._f127b_, however the form was
        /// closed.
        /// </summary>
        private void UcTableProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_parent_wnd._f9bd_.Remove(this);
            circ._f127b_();
        }
        #endregion

        /// <summary>
        /// Shows the font dialog, which UpdateForms seeded with the loaded font. On OK it copies
        /// name, size and style into the working fields and redraws the preview; the component gets
        /// them only on Apply.
        /// </summary>
        private void buttonFont_Click(object sender, EventArgs e)
        {
            m_bLocked = true;
            try
            {
                GalriVia.FTComponent c = circ._f1bc_(m_id);
                if (c == null)
                {
                    Close();
                    return;
                }
                DialogResult result = fontDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    font_name = fontDialog.Font.Name;
                    font_size = fontDialog.Font.Size;
                    font_style = fontDialog.Font.Style;
                    UpdateFormPreviewBitmap(c);
                }
            }
            catch
            {
            }
            m_bLocked = false;

        }

        /// <summary>
        /// Same as buttonFont_Click for line_color, using the color dialog that UpdateForms seeded.
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            m_bLocked = true;
            try
            {
                GalriVia.FTComponent c = circ._f1bc_(m_id);
                if (c == null)
                {
                    Close();
                    return;
                }
                DialogResult result = colorDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    line_color = colorDialog.Color;
                    UpdateFormPreviewBitmap(c);
                }
            }
            catch
            {
            }
            m_bLocked = false;

        }

        /// <summary>
        /// Called by both ColorSel controls to set or clear m_bLocked around their own color
        /// choice.
        /// </summary>
        public void DefineLineColorCallback(bool do_lock) { m_bLocked = do_lock; }
        /// <summary>
        /// Lattice color from colorSelLattice: updates the working value and the preview only.
        /// </summary>
        public void ColorChangedCallback(Color color)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            lattice_color = color;
            UpdateFormPreviewBitmap(c);
        }
        /// <summary>
        /// Color from colorSel2: stores color_text and redraws.
        /// </summary>
        public void LineColorChangedCallback(Color color)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            color_text = color;
            UpdateFormPreviewBitmap(c);
        }


        /// <summary>
        /// The preview's StoreTableValues reads the box directly. An unchecked box therefore draws
        /// with Transparent while lattice_color keeps the chosen color for when it is checked
        /// again.
        /// </summary>
        private void checkBoxLattice_CheckedChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            colorSelLattice.Enabled = checkBoxLattice.Checked;
            UpdateFormPreviewBitmap(c);
        }

        /// <summary>
        /// Resets only the controls: scale 1 and 1, angle 0, left and top. The values reach the
        /// component when Apply or OK parses them.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxScaleX.Text = "1";
            textBoxScaleY.Text = "1";
            textBoxAngle.Text = "0";
            radioButtonLeftMargin.Checked = true;
            radioButtonTop.Checked = true;

        }

        /// <summary>
        /// Applies first, so a name just picked in the combo is stored. It then searches for the
        /// component with that name: through SearchSchaltplanForComponentWithLogicValue for _f15fa_
        /// tables, otherwise through _fcb2_. doc starts as circ and the search may replace it.
        /// _f281_ runs only when both results are non-null.
        /// </summary>
        private void button_prop_prop_name_Click(object sender, EventArgs e)
        {
            Property_Activated(sender, e);

            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }

            circ._f127c_();
            try
            {
                GalriVia._c5f_ doc = circ;
                GalriVia.FTComponent comp = null;

                if (c._f1539_._f172f_._f15fa_ != null)
                    comp = m_parent_wnd.SearchSchaltplanForComponentWithLogicValue(comboBoxProp_prop_name.Text, ref doc);
                else comp = m_parent_wnd._fcb2_(comboBoxProp_prop_name.Text, ref doc);
                if (comp != null && doc != null) m_parent_wnd._f281_(doc, comp);
            }
            catch
            {
            }


            circ._f127e_();

        }

        /// <summary>
        /// Parses the percentage with the current culture and divides by 100, so "150" gives 1.5. A
        /// factor whose absolute value reaches 10 (1000 and above, or -1000 and below) turns the
        /// box red and keeps the previous cell_spacing_x. Text that does not parse does the same.
        /// The preview is redrawn either way.
        /// </summary>
        private void textBox_line_between_lines_TextChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            try
            {
                double scale = double.Parse(textBox_line_between_lines.Text) / 100.0;
                if (Math.Abs(scale) < 10)
                {
                    cell_spacing_x = scale;
                    textBox_line_between_lines.ForeColor = Control.DefaultForeColor;
                }
                else
                    textBox_line_between_lines.ForeColor = Color.Red;
            }
            catch
            {
                textBox_line_between_lines.ForeColor = Color.Red;
            }
            UpdateFormPreviewBitmap(c);
        }

        /// <summary>
        /// Same rule for cell_spacing_y. "-50" gives -0.5 and is accepted, since only the absolute
        /// value is bounded.
        /// </summary>
        private void textBox_cell_between_cell_TextChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            try
            {
                double scale = double.Parse(textBox_cell_between_cell.Text) / 100.0;
                if (Math.Abs(scale) < 10)
                {
                    cell_spacing_y = scale;
                    textBox_cell_between_cell.ForeColor = Control.DefaultForeColor;
                }
                else
                    textBox_cell_between_cell.ForeColor = Color.Red;
            }
            catch
            {
                textBox_cell_between_cell.ForeColor = Color.Red;
            }
            UpdateFormPreviewBitmap(c);
        }

        /// <summary>
        /// Keeps the properties button usable only while the combo shows a name.
        /// </summary>
        private void comboBoxProp_prop_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
        }

        /// <summary>
        /// Shared by all three radio buttons, so it runs for the one being unchecked and for the
        /// one being checked. Outside selected-files mode every item takes the all-files state:
        /// checked under all files, unchecked under the first option.
        /// </summary>
        private void radioButtonIncludeSelectedFilesOnly_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxIncludedCircuits.Enabled = radioButtonIncludeSelectedFilesOnly.Checked;
            if (!radioButtonIncludeSelectedFilesOnly.Checked)
            {
                bool b = radioButtonIncludeAllFiles.Checked;
                for (int i = 0; i < checkedListBoxIncludedCircuits.Items.Count; ++i)
                    checkedListBoxIncludedCircuits.SetItemChecked(i, b);
            }
        }

        /// <summary>
        /// The file tab has its own help topic; otherwise the topic follows the first non-null kind
        /// among _f15f9_, _f15fa_ and _f15fb_.
        /// </summary>
        private void button_Help_Click(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ._f1bc_(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            if (tabControl.SelectedTab == tabPageRef)
                GalriVia._c81_._f14b6_(this, "dialog-cable-list2");
            else if (!(c._f1539_._f172f_._f15f9_ == null))
                GalriVia._c81_._f14b6_(this, "dialog-terminal-assignment-diagram");
            else if (!(c._f1539_._f172f_._f15fa_ == null))
                GalriVia._c81_._f14b6_(this, "dialog-cable-map");
            else if (!(c._f1539_._f172f_._f15fb_ == null))
GalriVia._c81_._f14b6_(this, "dialog-cable-list");

        }

        /// <summary>
        /// The page count box can be edited only while the option is checked.
        /// </summary>
        private void checkBoxEditPages_CheckedChanged(object sender, EventArgs e)
        {

            textBoxEditPages.Enabled = checkBoxEditPages.Checked;
        }

        /// <summary>
        /// A value above zero checks the option. Zero clears it, which in turn disables the box
        /// through checkBoxEditPages_CheckedChanged.
        /// </summary>
        private void textBox_EditPageMargin_TextChanged(object sender, EventArgs e)
        {
            checkBoxEditPages.Checked = textBoxEditPages.Value > 0;

        }


    }
}
