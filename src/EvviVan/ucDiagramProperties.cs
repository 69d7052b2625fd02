using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace EvviVan
{
    public partial class ucDiagramProperties : Form
    {
        /// <summary>
        /// Id of the edited component inside circ; every handler looks the component up again by
        /// this id and closes the dialog once it is gone.
        /// </summary>
        private long m_id;
        private ucSchaltplanCAD.SchaltplanCAD m_parent_wnd;
        private GalriVia.FTDocument circ;


        public List<long> m_nCircuitFiles = null;
        private bool m_bLocked = false;

        /// <summary>
        /// Registers itself in the parent's _PropertyForms list, and FormClosed removes it again,
        /// so the two must stay paired. The title starts from the designer text and is changed only
        /// for cable maps and cable lists.
        /// </summary>
        public ucDiagramProperties(ucSchaltplanCAD.SchaltplanCAD parent_wnd, GalriVia.FTDocument _circ, long id)
        {
            InitializeComponent();
            GalriVia.FTComponent c = _circ.GetComponent(id);
            // The empty catch also covers a null component, since GetComponent is not checked
            // here. The dialog then keeps the default title.
            try
            {
                if (!(c._Data._LogicValue._ElectericCableMap == null))
                {
                    this.Text = "~MenuItemDrawElectricCableMap";
                    lab_type.Text = "~TabElectricCable";
                }
                else if (!(c._Data._LogicValue._ElectericCableList == null)) this.Text = "~MenuItemDrawElectricCableList";
            }
            catch
            {
            }
            GalriVia.General.RelocateFormOnScreen(this);
            m_parent_wnd = parent_wnd;
            circ = _circ;
            m_parent_wnd._PropertyForms.Add(this);
            m_id = id;
        }

        /// <summary>
        /// Working copies of the appearance values. UpdateForms loads them from the component, the
        /// edit handlers change them, and the preview draws them onto a clone, so the document
        /// itself is not touched by these fields.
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
        public Color lattice_color = Color.Black;
        public Color color_text = Color.LightGray;
        public Color line_color = Color.Black;
        public bool lattice_defined = true;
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
        /// Chooses the tabs by component type. The parts tab is always removed. A cable list keeps
        /// the included-files tab but hides the linked-name row, and every other type loses the
        /// included-files tab.
        /// </summary>
        private void ucDiagrammProperties_Load(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            GalriVia.FTProject doc = m_parent_wnd.Project;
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
            if (c._Data._LogicValue._ElectericCableList != null)
            {
                lab_type.Visible = false;
                comboBoxProp_prop_name.Visible = false;
                button_prop_prop_name.Visible = false;
                return;
            }
            tabControl.TabPages.Remove(tabPageRef);
        }

        /// <summary>
        /// Fills the linked-name list for a terminal assignment diagram. Selection order: the
        /// stored name's index if it is found, otherwise the stored name as text, otherwise the
        /// first entry. The properties button is enabled only when some name is shown.
        /// </summary>
        private void ComputeTermStripFileTypeInfo()
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            GalriVia.FTProject doc = m_parent_wnd.Project;
            if (c == null)
            {
                Close();
                return;
            }
            comboBoxProp_prop_name.SuspendLayout();
            comboBoxProp_prop_name.Items.Clear();
            string preselect = "";
            if (c._Data._LogicValue._LetterField._PropertyName != null)
                preselect = c._Data._LogicValue._LetterField._PropertyName;
            List<string> NameList = new List<string>();
            int index = GalriVia.FTDocument.GetIndexOfElecCableComponentWithPropertyName(doc, circ, preselect, NameList);
            foreach(string s in NameList)
                comboBoxProp_prop_name.Items.Add(s);
            if (index >= 0) comboBoxProp_prop_name.SelectedIndex = index;
            else if (!string.IsNullOrEmpty(preselect)) comboBoxProp_prop_name.Text = preselect;
            else if (comboBoxProp_prop_name.Items.Count > 0) comboBoxProp_prop_name.SelectedIndex = 0;

            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
            comboBoxProp_prop_name.ResumeLayout();
        }

        /// <summary>
        /// Same as ComputeTermStripFileTypeInfo, but for a cable map, listing cable list components
        /// and using the cable map's stored property name.
        /// </summary>
        private void ComputeCableFileTypeInfo()
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            GalriVia.FTProject doc = m_parent_wnd.Project;
            if (c == null)
            {
                Close();
                return;
            }
            comboBoxProp_prop_name.SuspendLayout();
            comboBoxProp_prop_name.Items.Clear();
            string preselect = "";
            if (c._Data._LogicValue._ElectericCableMap._PropertyName != null)
                preselect = c._Data._LogicValue._ElectericCableMap._PropertyName;
            List<string> NameList = new List<string>();
            int index = GalriVia.FTDocument.GetIndexOfElecCableListComponentWithPropertyName(doc, circ, preselect, NameList);
            foreach (string s in NameList)
                comboBoxProp_prop_name.Items.Add(s);
            if (index >= 0) comboBoxProp_prop_name.SelectedIndex = index;
            else if (!string.IsNullOrEmpty(preselect)) comboBoxProp_prop_name.Text = preselect;
            else if (comboBoxProp_prop_name.Items.Count > 0) comboBoxProp_prop_name.SelectedIndex = 0;

            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
            comboBoxProp_prop_name.ResumeLayout();
        }

        /// <summary>
        /// The list holds layers 1 to 255 in order, so the item index is the layer minus one; layer
        /// 3, for example, is index 2. Layer 0 is never listed.
        /// </summary>
        private void InitializeCircuitInputControls(GalriVia.FTComponent circuit)
        {
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();
            for (int i = 1; i < 256; ++i)
            {
                // Empty layer slots are filled with a new layer object, so after this call every
                // slot from 1 to 255 is non-null.
                if (circ.Layers[i] == null) circ.Layers[i] = new GalriVia.FTDocument.Layer();
                string desc = circ.Layers[i].description != null ? circ.Layers[i].description : "";
                comboBoxLayer.Items.Add(i.ToString() + " " + desc);
            }
            int act_layer = circuit._Data.layer;
            // Out-of-range layers fall back to layer 1, which keeps SelectedIndex inside the 255
            // items.
            if (act_layer < 0 || act_layer > 255) act_layer = 1;
            comboBoxLayer.SelectedIndex = act_layer - 1;
            comboBoxLayer.ResumeLayout();
        }
        /// <summary>
        /// Culture-independent format, so scale and angle always show a '.' decimal point, whatever
        /// the user's locale.
        /// </summary>
        public static NumberFormatInfo EnUsNumberFormat = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Shows the file-inclusion mode of a cable list and which project files it covers. A null
        /// list leaves the controls unchanged.
        /// </summary>
        private void UpdateProperties(GalriVia.FTDocument.ElectricCableList circuit, GalriVia.FTProject prj)
        {
            if (!(circuit == null))
            {
                checkedListBoxIncludedCircuits.SuspendLayout();
                checkedListBoxIncludedCircuits.Items.Clear();

                radioButtonIncludeAllFiles.Checked = circuit._ElectericSymbol._DisplayType == GalriVia.FTDocument.ElectricCableSymbol.ElectricCableSymbolFormat.IncludeAll;
                radioButtonIncludeSelectedFilesOnly.Checked = circuit._ElectericSymbol._DisplayType == GalriVia.FTDocument.ElectricCableSymbol.ElectricCableSymbolFormat.IncludeSelectedFiles;
                radioButtonIncludeSymbolOnly.Checked = circuit._ElectericSymbol._DisplayType == GalriVia.FTDocument.ElectricCableSymbol.ElectricCableSymbolFormat.IncludeSymbol;

                if (prj != null && prj._Circuits != null)
                {
                    foreach (GalriVia.FTDocument c2 in prj._Circuits)
                    {
                        if (c2._Hidden == false)
                            checkedListBoxIncludedCircuits.Items.Add(c2, radioButtonIncludeAllFiles.Checked || circuit._ElectericSymbol.IncludesFile(c2, prj));
                    }
                }
                else
                {
                    // Without a project or circuit list, only the symbol option can apply, so the
                    // other two options are disabled.
                    radioButtonIncludeSymbolOnly.Checked = true;
                    radioButtonIncludeAllFiles.Enabled = radioButtonIncludeSelectedFilesOnly.Enabled = false;
                }
                checkedListBoxIncludedCircuits.Enabled = radioButtonIncludeSelectedFilesOnly.Checked;
                checkedListBoxIncludedCircuits.ResumeLayout();
            }
        }

        /// <summary>
        /// Reloads every control and working field from the stored component, so any unsaved edit
        /// in the fields is replaced. Activated skips this call while m_bLocked is set.
        /// </summary>
        public void UpdateForms()
        {
            GalriVia.FTComponent circuit = circ.GetComponent(m_id);
            if (circuit == null)
            { Close(); return; }
            // Modification is suspended here and enabled again after layout, so the layer refresh
            // and control setup run between the two calls.
            circ.SuspendModify();
            GalriVia.FTDocument.UpdateLayerList(circ, m_parent_wnd.Project, m_parent_wnd.m_ucSearchControl1);
            this.SuspendLayout();
            InitializeCircuitInputControls(circuit);
            // The first non-null of letter field, cable map and cable list decides the source; all
            // three store the same set of appearance fields.
            if (!(circuit._Data._LogicValue._LetterField == null))
            {
                ComputeTermStripFileTypeInfo();
                font_name = circuit._Data._LogicValue._LetterField.font_name;
                font_size = circuit._Data._LogicValue._LetterField.font_size;
                font_style = circuit._Data._LogicValue._LetterField.font_style;
                line_color = circuit._Data._LogicValue._LetterField.line_color;
                cell_spacing_x = circuit._Data._LogicValue._LetterField.cell_spacing_x;
                cell_spacing_y = circuit._Data._LogicValue._LetterField.cell_spacing_y;
                lattice_color = circuit._Data._LogicValue._LetterField.lattice_color;
                color_text = circuit._Data._LogicValue._LetterField.color_text;
                align_right = circuit._Data._LogicValue._LetterField.align_right;
                align_bottom = circuit._Data._LogicValue._LetterField.align_bottom;
            }
            else if (!(circuit._Data._LogicValue._ElectericCableMap == null))
            {
                ComputeCableFileTypeInfo();
                font_name = circuit._Data._LogicValue._ElectericCableMap.font_name;
                font_size = circuit._Data._LogicValue._ElectericCableMap.font_size;
                font_style = circuit._Data._LogicValue._ElectericCableMap.font_style;
                line_color = circuit._Data._LogicValue._ElectericCableMap.line_color;
                cell_spacing_x = circuit._Data._LogicValue._ElectericCableMap.cell_spacing_x;
                cell_spacing_y = circuit._Data._LogicValue._ElectericCableMap.cell_spacing_y;
                lattice_color = circuit._Data._LogicValue._ElectericCableMap.lattice_color;
                color_text = circuit._Data._LogicValue._ElectericCableMap.color_text;
                align_right = circuit._Data._LogicValue._ElectericCableMap.align_right;
                align_bottom = circuit._Data._LogicValue._ElectericCableMap.align_bottom;
            }
            else
            if (!(circuit._Data._LogicValue._ElectericCableList == null))
            {
                UpdateProperties(circuit._Data._LogicValue._ElectericCableList, m_parent_wnd.Project);
                font_name = circuit._Data._LogicValue._ElectericCableList.font_name;
                font_size = circuit._Data._LogicValue._ElectericCableList.font_size;
                font_style = circuit._Data._LogicValue._ElectericCableList.font_style;
                line_color = circuit._Data._LogicValue._ElectericCableList.line_color;
                cell_spacing_x = circuit._Data._LogicValue._ElectericCableList.cell_spacing_x;
                cell_spacing_y = circuit._Data._LogicValue._ElectericCableList.cell_spacing_y;
                lattice_color = circuit._Data._LogicValue._ElectericCableList.lattice_color;
                color_text = circuit._Data._LogicValue._ElectericCableList.color_text;
                align_right = circuit._Data._LogicValue._ElectericCableList.align_right;
                align_bottom = circuit._Data._LogicValue._ElectericCableList.align_bottom;
            }

            checkBoxEditPages.Visible = textBoxEditPages.Visible = !(circuit._Data._LogicValue._ElectericCableList == null && circuit._Data._LogicValue._LetterField == null) || circuit._Data._LogicValue._ElectericCableMap != null;

            fontDialog.Font = GalriVia.General.PropertyFontGet(null, font_name, font_size, font_style);
            colorDialog.Color = line_color;
            // Spacing is stored as a fraction and shown as a whole percent, cut off toward zero:
            // 0.255 becomes "25".
            textBox_line_between_lines.Text = string.Format("{0:D}", (int)(cell_spacing_x * 100.0));
            textBox_cell_between_cell.Text = string.Format("{0:D}", (int)(cell_spacing_y * 100.0));
            // A transparent lattice colour means no lattice, so the checkbox stays as it is and
            // the selector keeps its current colour.
            if (lattice_color != Color.Transparent)
            {
                checkBoxLattice.Checked = true;
                colorSelLattice.color = lattice_color;
            }
            // Callbacks are attached only after the colours have been set, so loading the colours
            // does not go through the callbacks.
            colorSelLattice.Enabled = checkBoxLattice.Checked;
            colorSelLattice.colorChangedCallback = new LineCtrls.ColorCallBackDelegate(
                ColorChangedCallback);

            colorSel2.color = color_text;
            colorSel2.colorChangedCallback = new LineCtrls.ColorCallBackDelegate(
                LineColorChangedCallback);

            ScaleX = circuit._Data.ScaleX;
            ScaleY = circuit._Data.ScaleY;
            rotation = circuit._Data.rotation;

            // The page-header controls are always hidden in this dialog.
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
            circ.EnableModify();
            // The preview is redrawn after EnableModify, from the working fields that were just
            // loaded.
            UpdateFormPreviewBitmap(circuit);
        }

        /// <summary>
        /// Draws the working values onto a deep clone of the component, placed alone in a temporary
        /// document. The real component stays unchanged. Any drawing error is swallowed and the
        /// preview is left as it was.
        /// </summary>
        private void UpdateFormPreviewBitmap(GalriVia.FTComponent comp)
        {
            using (pictureBoxPreview.CreateGraphics())
            {
                try
                {
                    // The previous preview bitmap is disposed before it is replaced, so repeated
                    // redraws do not keep old images alive.
                    Bitmap bmp = (Bitmap)pictureBoxPreview.Image;
                    if (bmp != null)
                        bmp.Dispose();

                    bmp = new Bitmap(pictureBoxPreview.ClientRectangle.Width, pictureBoxPreview.ClientRectangle.Height);

                    using (Graphics bmpg = Graphics.FromImage(bmp))
                    {
                        bmpg.Clear(Color.FromKnownColor(KnownColor.Window));
                        GalriVia.FTDocument doc = new GalriVia.FTDocument(m_parent_wnd.m_ucSearchControl1);
                        GalriVia.FTComponent c = (GalriVia.FTComponent)(comp.Clone(true, true, true));
                        if (!(c._Data._LogicValue._LetterField == null))
                        {
                            GalriVia.FTDocument.LetterField ct = c._Data._LogicValue._LetterField;
                            ct.font_name = font_name;
                            ct.font_size = font_size;
                            ct.font_style = font_style;
                            ct.line_color = line_color;
                            ct.cell_spacing_x = cell_spacing_x;
                            ct.cell_spacing_y = cell_spacing_y;
                            // An unchecked lattice box is stored as a transparent colour, the same
                            // convention UpdateForms reads back.
                            ct.lattice_color = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                            ct.color_text = color_text;
                            ct.lattice_defined = lattice_defined;
                        }
                        else if (!(c._Data._LogicValue._ElectericCableMap == null))
                        {
                            GalriVia.FTDocument.ElectricCableMap ct = c._Data._LogicValue._ElectericCableMap;
                            ct.font_name = font_name;
                            ct.font_size = font_size;
                            ct.font_style = font_style;
                            ct.line_color = line_color;
                            ct.cell_spacing_x = cell_spacing_x;
                            ct.cell_spacing_y = cell_spacing_y;
                            ct.lattice_color = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                            ct.color_text = color_text;
                            ct.lattice_defined = lattice_defined;
                        }
                        else
                        if (!(c._Data._LogicValue._ElectericCableList == null))
                        {
                            GalriVia.FTDocument.ElectricCableList ct = c._Data._LogicValue._ElectericCableList;
                            ct.font_name = font_name;
                            ct.font_size = font_size;
                            ct.font_style = font_style;
                            ct.line_color = line_color;
                            ct.cell_spacing_x = cell_spacing_x;
                            ct.cell_spacing_y = cell_spacing_y;
                            ct.lattice_color = checkBoxLattice.Checked ? lattice_color : Color.Transparent;
                            ct.color_text = color_text;
                            ct.lattice_defined = lattice_defined;
                        }

                        // Origin, rotation and scale are reset so the preview always draws
                        // unrotated at size 1 from the top-left corner, whatever the placement in
                        // the drawing.
                        c._Data.origin = new GalriVia.PointD(0, 0);
                        c._Data.rotation = 0.0;
                        c._Data.ScaleX = c._Data.ScaleY = 1.0;

                        doc._Circ.Add(c);

                        bool use_layer_visibility;
                        // Macro views are rebuilt against the real document and project, so the
                        // clone shows the same linked content.
                        doc._Circ = GalriVia.FTDocument.UpdateAllMacroViews(doc._Circ, circ, m_parent_wnd.Project,
                            out use_layer_visibility, null, m_parent_wnd._resources._Resources, null);
                        doc._PaintComponents(bmpg, new GalriVia.VectorD(0, 0), 1.0, false, true, null);
                    }
                    pictureBoxPreview.Image = bmp;

                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Runs every time the window gets focus, including after a font or colour dialog closes.
        /// This reloads from the component unless m_bLocked is set, and then syncs the parts list
        /// and the selection in the drawing.
        /// </summary>
        private void ucDiagrammProperties_Activated(object sender, EventArgs e)
        {
            try
            {
                GalriVia.FTComponent c = circ.GetComponent(m_id);
                if (c == null)
                {
                    Close();
                    return;
                }
                GalriVia.General.RelocateFormOnScreen(this);

                if (m_bLocked == false)
                    UpdateForms();
                circ.ResyncPartListArray();
                c.UpdateValidBitmap();
                m_parent_wnd.Activate_SelectComponents(circ, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only checks that the component still exists, then gives focus back to the drawing and
        /// closes.
        /// </summary>
        private void Button_ok_Click(object sender, EventArgs e)
        {
            Property_Activated(sender, e);
            m_parent_wnd.Activate();
            Close();
        }

        /// <summary>
        /// Also used as the Apply click handler; it only closes the dialog when the component has
        /// been deleted.
        /// </summary>
        private void Property_Activated(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
                Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            m_parent_wnd.Activate();
            Close();
        }

        /// <summary>
        /// Balances the Add in the constructor.
        /// </summary>
        private void UcTableProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_parent_wnd._PropertyForms.Remove(this);
            circ.ResyncFoundObjects();
        }
        #endregion

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // The lock stops Activated, which fires when the modal dialog returns, from reloading
            // the component and overwriting the value just picked. It is cleared even when an
            // exception occurs, because the catch swallows it.
            m_bLocked = true;
            try
            {
                GalriVia.FTComponent c = circ.GetComponent(m_id);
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

        private void buttonColor_Click(object sender, EventArgs e)
        {
            m_bLocked = true;
            try
            {
                GalriVia.FTComponent c = circ.GetComponent(m_id);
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
        /// Lets the colour selectors set the same lock while their own pickers are open.
        /// </summary>
        public void DefineLineColorCallback(bool do_lock) { m_bLocked = do_lock; }
        public void ColorChangedCallback(Color color)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            lattice_color = color;
            UpdateFormPreviewBitmap(c);
        }
        public void LineColorChangedCallback(Color color)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            color_text = color;
            UpdateFormPreviewBitmap(c);
        }


        private void checkBoxLattice_CheckedChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            colorSelLattice.Enabled = checkBoxLattice.Checked;
            UpdateFormPreviewBitmap(c);
        }

        /// <summary>
        /// Resets only the text boxes and radio buttons; the working fields and the preview keep
        /// their values.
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
        /// The linked name is looked up as a component for a cable map, and as a letter field
        /// otherwise. The found document comes back through ref doc, and the properties window
        /// opens only when both the component and the document are found.
        /// </summary>
        private void button_prop_prop_name_Click(object sender, EventArgs e)
        {
            Property_Activated(sender, e);

            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }

            circ.SuspendModify();
            try
            {
                GalriVia.FTDocument doc = circ;
                GalriVia.FTComponent comp = null;

                if (c._Data._LogicValue._ElectericCableMap != null)
                    comp = m_parent_wnd.SearchSchaltplanForComponentWithLogicValue(comboBoxProp_prop_name.Text, ref doc);
                else comp = m_parent_wnd.SearchSchaltplanForLetterfieldWithLogicValue(comboBoxProp_prop_name.Text, ref doc);
                if (comp != null && doc != null) m_parent_wnd.ActivateCircuitPropertyWindow(doc, comp);
            }
            catch
            {
            }


            circ.EnableModify();

        }

        private void textBox_line_between_lines_TextChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            try
            {
                // The input is a percent in the current culture; values of 1000 % or more, and
                // text that does not parse, turn the box red and keep the last valid spacing. For
                // example, 150 gives 1.5.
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

        private void textBox_cell_between_cell_TextChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            try
            {
                // Same rule as the line spacing: the percent is divided by 100 and accepted only
                // below 1000 %.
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

        private void comboBoxProp_prop_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_prop_prop_name.Enabled = !string.IsNullOrEmpty(comboBoxProp_prop_name.Text);
        }

        /// <summary>
        /// Shared by all three inclusion radio buttons. Leaving "selected files" checks every entry
        /// for "include all" and clears them all for "symbol only".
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

        private void button_Help_Click(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.GetComponent(m_id);
            if (c == null)
            {
                Close();
                return;
            }
            // The included-files tab has its own help topic; otherwise the topic follows the
            // component type, in the same order as UpdateForms.
            if (tabControl.SelectedTab == tabPageRef)
                GalriVia.General.ShowHelpFile(this, "dialog-cable-list2");
            else if (!(c._Data._LogicValue._LetterField == null))
                GalriVia.General.ShowHelpFile(this, "dialog-terminal-assignment-diagram");
            else if (!(c._Data._LogicValue._ElectericCableMap == null))
                GalriVia.General.ShowHelpFile(this, "dialog-cable-map");
            else if (!(c._Data._LogicValue._ElectericCableList == null))
GalriVia.General.ShowHelpFile(this, "dialog-cable-list");

        }

        private void checkBoxEditPages_CheckedChanged(object sender, EventArgs e)
        {

            textBoxEditPages.Enabled = checkBoxEditPages.Checked;
        }

        private void textBox_EditPageMargin_TextChanged(object sender, EventArgs e)
        {
            // Any value above zero switches the lines-per-page option on, and zero switches it
            // off.
            checkBoxEditPages.Checked = textBoxEditPages.Value > 0;

        }


    }
}
