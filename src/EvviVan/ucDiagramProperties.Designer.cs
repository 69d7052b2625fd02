// The terminal diagram / cable list properties dialog is _c56_; the readable name stays usable in this file.
using ucDiagramProperties = EvviVan._c56_;

namespace EvviVan
{
    partial class _c56_
    {
        // <summary>
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components = null;

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDiagramProperties));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageRef = new System.Windows.Forms.TabPage();
            this.radioButtonIncludeSymbolOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonIncludeSelectedFilesOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonIncludeAllFiles = new System.Windows.Forms.RadioButton();
            this.checkedListBoxIncludedCircuits = new System.Windows.Forms.CheckedListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxEditPages = new System.Windows.Forms.CheckBox();
            this.textBoxEditPages = new System.Windows.Forms.NumericUpDown();
            this.groupBoxColumnHeader = new System.Windows.Forms.GroupBox();
            this.colorSel2 = new LineCtrls.ColorSel();
            this.labelBackgroundColor = new System.Windows.Forms.Label();
            this.groupBoxPageHeader = new System.Windows.Forms.GroupBox();
            this.checkBoxAdoptDescription = new System.Windows.Forms.CheckBox();
            this.textBoxPageCaption = new System.Windows.Forms.TextBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.buttonColor = new System.Windows.Forms.Button();
            this.checkBoxPageHeader = new System.Windows.Forms.CheckBox();
            this.buttonMarker = new System.Windows.Forms.GroupBox();
            this.checkBoxLattice = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.colorSelLattice = new LineCtrls.ColorSel();
            this.groupBoxLineAndCellSpacing = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_line_between_lines = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_cell_between_cell = new System.Windows.Forms.TextBox();
            this.buttonFont = new System.Windows.Forms.Button();
            this.tabPageGraphicsProperties = new System.Windows.Forms.TabPage();
            this.button_reset = new System.Windows.Forms.Button();
            this.panelAnchorPosition = new System.Windows.Forms.GroupBox();
            this.uc_AlignmentVertical = new System.Windows.Forms.GroupBox();
            this.radioButtonTop = new System.Windows.Forms.RadioButton();
            this.radioButtonBottom = new System.Windows.Forms.RadioButton();
            this.uc_align_horizontal = new System.Windows.Forms.GroupBox();
            this.radioButtonRightMargin = new System.Windows.Forms.RadioButton();
            this.radioButtonLeftMargin = new System.Windows.Forms.RadioButton();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.labelGraphicRatioX = new System.Windows.Forms.Label();
            this.labelGraphicRatioY = new System.Windows.Forms.Label();
            this.textBoxScaleX = new System.Windows.Forms.TextBox();
            this.textBoxScaleY = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAngle = new System.Windows.Forms.TextBox();
            this.tabPageParts = new System.Windows.Forms.TabPage();
            this.comboBoxProp_prop_name = new System.Windows.Forms.ComboBox();
            this.lab_type = new System.Windows.Forms.Label();
            this.button_Help = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.button_prop_prop_name = new System.Windows.Forms.Button();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.labelLayer = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageRef.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEditPages)).BeginInit();
            this.groupBoxColumnHeader.SuspendLayout();
            this.groupBoxPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.buttonMarker.SuspendLayout();
            this.groupBoxLineAndCellSpacing.SuspendLayout();
            this.tabPageGraphicsProperties.SuspendLayout();
            this.panelAnchorPosition.SuspendLayout();
            this.uc_AlignmentVertical.SuspendLayout();
            this.uc_align_horizontal.SuspendLayout();
            this.groupBoxScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageRef);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageGraphicsProperties);
            this.tabControl.Controls.Add(this.tabPageParts);
            this.tabControl.Location = new System.Drawing.Point(12, 68);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(586, 358);
            this.tabControl.TabIndex = 5;
            // 
            // tabPageRef
            // 
            this.tabPageRef.Controls.Add(this.radioButtonIncludeSymbolOnly);
            this.tabPageRef.Controls.Add(this.radioButtonIncludeSelectedFilesOnly);
            this.tabPageRef.Controls.Add(this.radioButtonIncludeAllFiles);
            this.tabPageRef.Controls.Add(this.checkedListBoxIncludedCircuits);
            this.tabPageRef.Location = new System.Drawing.Point(4, 22);
            this.tabPageRef.Name = "tabPageRef";
            this.tabPageRef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRef.Size = new System.Drawing.Size(578, 332);
            this.tabPageRef.TabIndex = 5;
            this.tabPageRef.Text = "~TabIncludedCircuitFiles";
            this.tabPageRef.UseVisualStyleBackColor = true;
            // 
            // radioButtonIncludeSymbolOnly
            // 
            this.radioButtonIncludeSymbolOnly.AutoSize = true;
            this.radioButtonIncludeSymbolOnly.Location = new System.Drawing.Point(6, 6);
            this.radioButtonIncludeSymbolOnly.Name = "radioButtonIncludeSymbolOnly";
            this.radioButtonIncludeSymbolOnly.Size = new System.Drawing.Size(246, 17);
            this.radioButtonIncludeSymbolOnly.TabIndex = 15;
            this.radioButtonIncludeSymbolOnly.TabStop = true;
            this.radioButtonIncludeSymbolOnly.Text = "~OptionDoIncludeThisCircuitsComponentsOnly";
            this.radioButtonIncludeSymbolOnly.UseVisualStyleBackColor = true;
            this.radioButtonIncludeSymbolOnly.CheckedChanged += new System.EventHandler(this.radioButtonIncludeSelectedFilesOnly_CheckedChanged);
            // 
            // radioButtonIncludeSelectedFilesOnly
            // 
            this.radioButtonIncludeSelectedFilesOnly.AutoSize = true;
            this.radioButtonIncludeSelectedFilesOnly.Location = new System.Drawing.Point(6, 48);
            this.radioButtonIncludeSelectedFilesOnly.Name = "radioButtonIncludeSelectedFilesOnly";
            this.radioButtonIncludeSelectedFilesOnly.Size = new System.Drawing.Size(175, 17);
            this.radioButtonIncludeSelectedFilesOnly.TabIndex = 17;
            this.radioButtonIncludeSelectedFilesOnly.TabStop = true;
            this.radioButtonIncludeSelectedFilesOnly.Text = "~OptionDoIncludeSelectedFiles";
            this.radioButtonIncludeSelectedFilesOnly.UseVisualStyleBackColor = true;
            this.radioButtonIncludeSelectedFilesOnly.CheckedChanged += new System.EventHandler(this.radioButtonIncludeSelectedFilesOnly_CheckedChanged);
            // 
            // radioButtonIncludeAllFiles
            // 
            this.radioButtonIncludeAllFiles.AutoSize = true;
            this.radioButtonIncludeAllFiles.Location = new System.Drawing.Point(6, 27);
            this.radioButtonIncludeAllFiles.Name = "radioButtonIncludeAllFiles";
            this.radioButtonIncludeAllFiles.Size = new System.Drawing.Size(177, 17);
            this.radioButtonIncludeAllFiles.TabIndex = 16;
            this.radioButtonIncludeAllFiles.TabStop = true;
            this.radioButtonIncludeAllFiles.Text = "~OptionDoIncludeAllProjectFiles";
            this.radioButtonIncludeAllFiles.UseVisualStyleBackColor = true;
            this.radioButtonIncludeAllFiles.CheckedChanged += new System.EventHandler(this.radioButtonIncludeSelectedFilesOnly_CheckedChanged);
            // 
            // checkedListBoxIncludedCircuits
            // 
            this.checkedListBoxIncludedCircuits.CheckOnClick = true;
            this.checkedListBoxIncludedCircuits.FormattingEnabled = true;
            this.checkedListBoxIncludedCircuits.Location = new System.Drawing.Point(3, 71);
            this.checkedListBoxIncludedCircuits.Name = "checkedListBoxIncludedCircuits";
            this.checkedListBoxIncludedCircuits.Size = new System.Drawing.Size(572, 244);
            this.checkedListBoxIncludedCircuits.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxEditPages);
            this.tabPage1.Controls.Add(this.textBoxEditPages);
            this.tabPage1.Controls.Add(this.groupBoxColumnHeader);
            this.tabPage1.Controls.Add(this.groupBoxPageHeader);
            this.tabPage1.Controls.Add(this.pictureBoxPreview);
            this.tabPage1.Controls.Add(this.buttonColor);
            this.tabPage1.Controls.Add(this.checkBoxPageHeader);
            this.tabPage1.Controls.Add(this.buttonMarker);
            this.tabPage1.Controls.Add(this.groupBoxLineAndCellSpacing);
            this.tabPage1.Controls.Add(this.buttonFont);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(578, 332);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "~TabPartsListAppearance";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBoxEditPages
            // 
            this.checkBoxEditPages.AutoSize = true;
            this.checkBoxEditPages.Location = new System.Drawing.Point(290, 222);
            this.checkBoxEditPages.Name = "checkBoxEditPages";
            this.checkBoxEditPages.Size = new System.Drawing.Size(130, 17);
            this.checkBoxEditPages.TabIndex = 22;
            this.checkBoxEditPages.Text = "~OptionLinesPerPage";
            this.checkBoxEditPages.UseVisualStyleBackColor = true;
            this.checkBoxEditPages.Visible = false;
            this.checkBoxEditPages.CheckedChanged += new System.EventHandler(this.checkBoxEditPages_CheckedChanged);
            // 
            // textBoxEditPages
            // 
            this.textBoxEditPages.Location = new System.Drawing.Point(461, 221);
            this.textBoxEditPages.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.textBoxEditPages.Name = "textBoxEditPages";
            this.textBoxEditPages.Size = new System.Drawing.Size(69, 20);
            this.textBoxEditPages.TabIndex = 21;
            this.textBoxEditPages.Visible = false;
            this.textBoxEditPages.ValueChanged += new System.EventHandler(this.textBox_EditPageMargin_TextChanged);
            // 
            // groupBoxColumnHeader
            // 
            this.groupBoxColumnHeader.Controls.Add(this.colorSel2);
            this.groupBoxColumnHeader.Controls.Add(this.labelBackgroundColor);
            this.groupBoxColumnHeader.Location = new System.Drawing.Point(11, 78);
            this.groupBoxColumnHeader.Name = "groupBoxColumnHeader";
            this.groupBoxColumnHeader.Size = new System.Drawing.Size(259, 44);
            this.groupBoxColumnHeader.TabIndex = 1;
            this.groupBoxColumnHeader.TabStop = false;
            this.groupBoxColumnHeader.Text = "~LabelColumnHeader";
            // 
            // colorSel2
            // 
            this.colorSel2.color = System.Drawing.Color.Black;
            this.colorSel2.Location = new System.Drawing.Point(125, 17);
            this.colorSel2.Name = "colorSel2";
            this.colorSel2.Size = new System.Drawing.Size(128, 21);
            this.colorSel2.TabIndex = 1;
            // 
            // labelBackgroundColor
            // 
            this.labelBackgroundColor.AutoSize = true;
            this.labelBackgroundColor.Location = new System.Drawing.Point(14, 21);
            this.labelBackgroundColor.Name = "labelBackgroundColor";
            this.labelBackgroundColor.Size = new System.Drawing.Size(122, 13);
            this.labelBackgroundColor.TabIndex = 0;
            this.labelBackgroundColor.Text = "~LabelBackgroundColor";
            // 
            // groupBoxPageHeader
            // 
            this.groupBoxPageHeader.Controls.Add(this.checkBoxAdoptDescription);
            this.groupBoxPageHeader.Controls.Add(this.textBoxPageCaption);
            this.groupBoxPageHeader.Location = new System.Drawing.Point(11, 203);
            this.groupBoxPageHeader.Name = "groupBoxPageHeader";
            this.groupBoxPageHeader.Size = new System.Drawing.Size(259, 104);
            this.groupBoxPageHeader.TabIndex = 3;
            this.groupBoxPageHeader.TabStop = false;
            this.groupBoxPageHeader.Text = "~LabelPageHeader";
            // 
            // checkBoxAdoptDescription
            // 
            this.checkBoxAdoptDescription.AutoSize = true;
            this.checkBoxAdoptDescription.Location = new System.Drawing.Point(17, 84);
            this.checkBoxAdoptDescription.Name = "checkBoxAdoptDescription";
            this.checkBoxAdoptDescription.Size = new System.Drawing.Size(145, 17);
            this.checkBoxAdoptDescription.TabIndex = 1;
            this.checkBoxAdoptDescription.Text = "~OptionAdoptDescription";
            this.checkBoxAdoptDescription.UseVisualStyleBackColor = true;
            // 
            // textBoxPageCaption
            // 
            this.textBoxPageCaption.Location = new System.Drawing.Point(6, 19);
            this.textBoxPageCaption.Multiline = true;
            this.textBoxPageCaption.Name = "textBoxPageCaption";
            this.textBoxPageCaption.Size = new System.Drawing.Size(247, 59);
            this.textBoxPageCaption.TabIndex = 0;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new System.Drawing.Point(279, 35);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(293, 294);
            this.pictureBoxPreview.TabIndex = 17;
            this.pictureBoxPreview.TabStop = false;
            // 
            // buttonColor
            // 
            this.buttonColor.Location = new System.Drawing.Point(396, 6);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(111, 23);
            this.buttonColor.TabIndex = 6;
            this.buttonColor.Text = "~ButtonColor";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // checkBoxPageHeader
            // 
            this.checkBoxPageHeader.AutoSize = true;
            this.checkBoxPageHeader.Location = new System.Drawing.Point(17, 313);
            this.checkBoxPageHeader.Name = "checkBoxPageHeader";
            this.checkBoxPageHeader.Size = new System.Drawing.Size(233, 17);
            this.checkBoxPageHeader.TabIndex = 4;
            this.checkBoxPageHeader.Text = "~OptionRepeatColumnHeaderOnEachPage";
            this.checkBoxPageHeader.UseVisualStyleBackColor = true;
            // 
            // buttonMarker
            // 
            this.buttonMarker.Controls.Add(this.checkBoxLattice);
            this.buttonMarker.Controls.Add(this.label3);
            this.buttonMarker.Controls.Add(this.colorSelLattice);
            this.buttonMarker.Location = new System.Drawing.Point(11, 128);
            this.buttonMarker.Name = "buttonMarker";
            this.buttonMarker.Size = new System.Drawing.Size(259, 69);
            this.buttonMarker.TabIndex = 2;
            this.buttonMarker.TabStop = false;
            this.buttonMarker.Text = "~LabelTableLattice";
            // 
            // checkBoxLattice
            // 
            this.checkBoxLattice.AutoSize = true;
            this.checkBoxLattice.Location = new System.Drawing.Point(17, 19);
            this.checkBoxLattice.Name = "checkBoxLattice";
            this.checkBoxLattice.Size = new System.Drawing.Size(135, 17);
            this.checkBoxLattice.TabIndex = 0;
            this.checkBoxLattice.Text = "~OptionDoDrawLattice";
            this.checkBoxLattice.UseVisualStyleBackColor = true;
            this.checkBoxLattice.CheckedChanged += new System.EventHandler(this.checkBoxLattice_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "~LabelColor";
            // 
            // colorSelLattice
            // 
            this.colorSelLattice.color = System.Drawing.Color.Black;
            this.colorSelLattice.Location = new System.Drawing.Point(125, 42);
            this.colorSelLattice.Name = "colorSelLattice";
            this.colorSelLattice.Size = new System.Drawing.Size(128, 21);
            this.colorSelLattice.TabIndex = 2;
            // 
            // groupBoxLineAndCellSpacing
            // 
            this.groupBoxLineAndCellSpacing.Controls.Add(this.label4);
            this.groupBoxLineAndCellSpacing.Controls.Add(this.label1);
            this.groupBoxLineAndCellSpacing.Controls.Add(this.label17);
            this.groupBoxLineAndCellSpacing.Controls.Add(this.textBox_line_between_lines);
            this.groupBoxLineAndCellSpacing.Controls.Add(this.label18);
            this.groupBoxLineAndCellSpacing.Controls.Add(this.textBox_cell_between_cell);
            this.groupBoxLineAndCellSpacing.Location = new System.Drawing.Point(11, 6);
            this.groupBoxLineAndCellSpacing.Name = "groupBoxLineAndCellSpacing";
            this.groupBoxLineAndCellSpacing.Size = new System.Drawing.Size(259, 66);
            this.groupBoxLineAndCellSpacing.TabIndex = 0;
            this.groupBoxLineAndCellSpacing.TabStop = false;
            this.groupBoxLineAndCellSpacing.Text = "~LabelLineandCellSpacing";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(223, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(223, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "%";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(172, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "~LabelAdditionalTableLineSpacing";
            // 
            // textBox_line_between_lines
            // 
            this.textBox_line_between_lines.Location = new System.Drawing.Point(176, 13);
            this.textBox_line_between_lines.Name = "textBox_line_between_lines";
            this.textBox_line_between_lines.Size = new System.Drawing.Size(41, 20);
            this.textBox_line_between_lines.TabIndex = 1;
            this.textBox_line_between_lines.TextChanged += new System.EventHandler(this.textBox_line_between_lines_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(143, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "~AdditionalTableCellSpacing";
            // 
            // textBox_cell_between_cell
            // 
            this.textBox_cell_between_cell.Location = new System.Drawing.Point(176, 39);
            this.textBox_cell_between_cell.Name = "textBox_cell_between_cell";
            this.textBox_cell_between_cell.Size = new System.Drawing.Size(41, 20);
            this.textBox_cell_between_cell.TabIndex = 4;
            this.textBox_cell_between_cell.TextChanged += new System.EventHandler(this.textBox_cell_between_cell_TextChanged);
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(279, 6);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(111, 23);
            this.buttonFont.TabIndex = 5;
            this.buttonFont.Text = "~ButtonFont";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // tabPageGraphicsProperties
            // 
            this.tabPageGraphicsProperties.Controls.Add(this.button_reset);
            this.tabPageGraphicsProperties.Controls.Add(this.panelAnchorPosition);
            this.tabPageGraphicsProperties.Controls.Add(this.groupBoxScale);
            this.tabPageGraphicsProperties.Controls.Add(this.label5);
            this.tabPageGraphicsProperties.Controls.Add(this.label2);
            this.tabPageGraphicsProperties.Controls.Add(this.textBoxAngle);
            this.tabPageGraphicsProperties.Location = new System.Drawing.Point(4, 22);
            this.tabPageGraphicsProperties.Name = "tabPageGraphicsProperties";
            this.tabPageGraphicsProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGraphicsProperties.Size = new System.Drawing.Size(578, 332);
            this.tabPageGraphicsProperties.TabIndex = 3;
            this.tabPageGraphicsProperties.Text = "~TabDrawingProperties";
            this.tabPageGraphicsProperties.UseVisualStyleBackColor = true;
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(454, 306);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(118, 23);
            this.button_reset.TabIndex = 15;
            this.button_reset.Text = "~ButtonReset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // panelAnchorPosition
            // 
            this.panelAnchorPosition.Controls.Add(this.uc_AlignmentVertical);
            this.panelAnchorPosition.Controls.Add(this.uc_align_horizontal);
            this.panelAnchorPosition.Location = new System.Drawing.Point(6, 6);
            this.panelAnchorPosition.Name = "panelAnchorPosition";
            this.panelAnchorPosition.Size = new System.Drawing.Size(300, 102);
            this.panelAnchorPosition.TabIndex = 0;
            this.panelAnchorPosition.TabStop = false;
            this.panelAnchorPosition.Text = "~LabelAnchorPosition";
            // 
            // uc_AlignmentVertical
            // 
            this.uc_AlignmentVertical.Controls.Add(this.radioButtonTop);
            this.uc_AlignmentVertical.Controls.Add(this.radioButtonBottom);
            this.uc_AlignmentVertical.Location = new System.Drawing.Point(152, 19);
            this.uc_AlignmentVertical.Name = "uc_AlignmentVertical";
            this.uc_AlignmentVertical.Size = new System.Drawing.Size(140, 74);
            this.uc_AlignmentVertical.TabIndex = 1;
            this.uc_AlignmentVertical.TabStop = false;
            this.uc_AlignmentVertical.Text = "~VerticalAlignment";
            // 
            // radioButtonTop
            // 
            this.radioButtonTop.AutoSize = true;
            this.radioButtonTop.Location = new System.Drawing.Point(6, 19);
            this.radioButtonTop.Name = "radioButtonTop";
            this.radioButtonTop.Size = new System.Drawing.Size(97, 17);
            this.radioButtonTop.TabIndex = 0;
            this.radioButtonTop.TabStop = true;
            this.radioButtonTop.Text = "~TopAlignment";
            this.radioButtonTop.UseVisualStyleBackColor = true;
            // 
            // radioButtonBottom
            // 
            this.radioButtonBottom.AutoSize = true;
            this.radioButtonBottom.Location = new System.Drawing.Point(6, 43);
            this.radioButtonBottom.Name = "radioButtonBottom";
            this.radioButtonBottom.Size = new System.Drawing.Size(111, 17);
            this.radioButtonBottom.TabIndex = 1;
            this.radioButtonBottom.TabStop = true;
            this.radioButtonBottom.Text = "~BottomAlignment";
            this.radioButtonBottom.UseVisualStyleBackColor = true;
            // 
            // uc_align_horizontal
            // 
            this.uc_align_horizontal.Controls.Add(this.radioButtonRightMargin);
            this.uc_align_horizontal.Controls.Add(this.radioButtonLeftMargin);
            this.uc_align_horizontal.Location = new System.Drawing.Point(6, 19);
            this.uc_align_horizontal.Name = "uc_align_horizontal";
            this.uc_align_horizontal.Size = new System.Drawing.Size(140, 74);
            this.uc_align_horizontal.TabIndex = 0;
            this.uc_align_horizontal.TabStop = false;
            this.uc_align_horizontal.Text = "~HorizontalAlignment";
            // 
            // radioButtonRightMargin
            // 
            this.radioButtonRightMargin.AutoSize = true;
            this.radioButtonRightMargin.Location = new System.Drawing.Point(6, 43);
            this.radioButtonRightMargin.Name = "radioButtonRightMargin";
            this.radioButtonRightMargin.Size = new System.Drawing.Size(103, 17);
            this.radioButtonRightMargin.TabIndex = 1;
            this.radioButtonRightMargin.TabStop = true;
            this.radioButtonRightMargin.Text = "~RightAlignment";
            this.radioButtonRightMargin.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeftMargin
            // 
            this.radioButtonLeftMargin.AutoSize = true;
            this.radioButtonLeftMargin.Location = new System.Drawing.Point(6, 19);
            this.radioButtonLeftMargin.Name = "radioButtonLeftMargin";
            this.radioButtonLeftMargin.Size = new System.Drawing.Size(96, 17);
            this.radioButtonLeftMargin.TabIndex = 0;
            this.radioButtonLeftMargin.TabStop = true;
            this.radioButtonLeftMargin.Text = "~LeftAlignment";
            this.radioButtonLeftMargin.UseVisualStyleBackColor = true;
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.labelGraphicRatioX);
            this.groupBoxScale.Controls.Add(this.labelGraphicRatioY);
            this.groupBoxScale.Controls.Add(this.textBoxScaleX);
            this.groupBoxScale.Controls.Add(this.textBoxScaleY);
            this.groupBoxScale.Location = new System.Drawing.Point(6, 114);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(300, 46);
            this.groupBoxScale.TabIndex = 1;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "~LabelScale";
            // 
            // labelGraphicRatioX
            // 
            this.labelGraphicRatioX.AutoSize = true;
            this.labelGraphicRatioX.Location = new System.Drawing.Point(150, 22);
            this.labelGraphicRatioX.Name = "labelGraphicRatioX";
            this.labelGraphicRatioX.Size = new System.Drawing.Size(12, 13);
            this.labelGraphicRatioX.TabIndex = 2;
            this.labelGraphicRatioX.Text = "y";
            // 
            // labelGraphicRatioY
            // 
            this.labelGraphicRatioY.AutoSize = true;
            this.labelGraphicRatioY.Location = new System.Drawing.Point(4, 22);
            this.labelGraphicRatioY.Name = "labelGraphicRatioY";
            this.labelGraphicRatioY.Size = new System.Drawing.Size(12, 13);
            this.labelGraphicRatioY.TabIndex = 0;
            this.labelGraphicRatioY.Text = "x";
            // 
            // textBoxScaleX
            // 
            this.textBoxScaleX.Location = new System.Drawing.Point(22, 19);
            this.textBoxScaleX.Name = "textBoxScaleX";
            this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleX.TabIndex = 1;
            // 
            // textBoxScaleY
            // 
            this.textBoxScaleY.Location = new System.Drawing.Point(168, 19);
            this.textBoxScaleY.Name = "textBoxScaleY";
            this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleY.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "~AngularDegrees";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "~LabelRotation";
            // 
            // textBoxAngle
            // 
            this.textBoxAngle.Location = new System.Drawing.Point(157, 172);
            this.textBoxAngle.Name = "textBoxAngle";
            this.textBoxAngle.Size = new System.Drawing.Size(87, 20);
            this.textBoxAngle.TabIndex = 3;
            // 
            // tabPageParts
            // 
            this.tabPageParts.Location = new System.Drawing.Point(4, 22);
            this.tabPageParts.Name = "tabPageParts";
            this.tabPageParts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParts.Size = new System.Drawing.Size(578, 332);
            this.tabPageParts.TabIndex = 4;
            this.tabPageParts.Text = "~TabAppearance";
            this.tabPageParts.UseVisualStyleBackColor = true;
            // 
            // comboBoxProp_prop_name
            // 
            this.comboBoxProp_prop_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProp_prop_name.FormattingEnabled = true;
            this.comboBoxProp_prop_name.Location = new System.Drawing.Point(143, 12);
            this.comboBoxProp_prop_name.Name = "comboBoxProp_prop_name";
            this.comboBoxProp_prop_name.Size = new System.Drawing.Size(137, 21);
            this.comboBoxProp_prop_name.TabIndex = 1;
            this.comboBoxProp_prop_name.SelectedIndexChanged += new System.EventHandler(this.comboBoxProp_prop_name_SelectedIndexChanged);
            // 
            // lab_type
            // 
            this.lab_type.AutoSize = true;
            this.lab_type.Location = new System.Drawing.Point(12, 15);
            this.lab_type.Name = "lab_type";
            this.lab_type.Size = new System.Drawing.Size(95, 13);
            this.lab_type.TabIndex = 0;
            this.lab_type.Text = "~TitleTerminalStrip";
            // 
            // button_Help
            // 
            this.button_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Help.Location = new System.Drawing.Point(523, 432);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(75, 23);
            this.button_Help.TabIndex = 16;
            this.button_Help.Text = "~ButtonHelp";
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ButtonApply.Location = new System.Drawing.Point(427, 432);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 15;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.Property_Activated);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(346, 432);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 14;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(265, 432);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 13;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // button_prop_prop_name
            // 
            this.button_prop_prop_name.Location = new System.Drawing.Point(286, 10);
            this.button_prop_prop_name.Name = "button_prop_prop_name";
            this.button_prop_prop_name.Size = new System.Drawing.Size(113, 23);
            this.button_prop_prop_name.TabIndex = 17;
            this.button_prop_prop_name.Text = "~ButtonProperties";
            this.button_prop_prop_name.UseVisualStyleBackColor = true;
            this.button_prop_prop_name.Click += new System.EventHandler(this.button_prop_prop_name_Click);
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(143, 39);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLayer.TabIndex = 19;
            // 
            // labelLayer
            // 
            this.labelLayer.AutoSize = true;
            this.labelLayer.Location = new System.Drawing.Point(12, 42);
            this.labelLayer.Name = "labelLayer";
            this.labelLayer.Size = new System.Drawing.Size(66, 13);
            this.labelLayer.TabIndex = 18;
            this.labelLayer.Text = "~LabelLayer";
            // 
            // ucDiagramProperties
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(610, 467);
            this.Controls.Add(this.comboBoxLayer);
            this.Controls.Add(this.labelLayer);
            this.Controls.Add(this.button_prop_prop_name);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.lab_type);
            this.Controls.Add(this.comboBoxProp_prop_name);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ucDiagramProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleTerminalAssignmentDiagramProperties";
            this.Load += new System.EventHandler(this.ucDiagrammProperties_Load);
            this.Activated += new System.EventHandler(this.ucDiagrammProperties_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UcTableProperties_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.tabPageRef.ResumeLayout(false);
            this.tabPageRef.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEditPages)).EndInit();
            this.groupBoxColumnHeader.ResumeLayout(false);
            this.groupBoxColumnHeader.PerformLayout();
            this.groupBoxPageHeader.ResumeLayout(false);
            this.groupBoxPageHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.buttonMarker.ResumeLayout(false);
            this.buttonMarker.PerformLayout();
            this.groupBoxLineAndCellSpacing.ResumeLayout(false);
            this.groupBoxLineAndCellSpacing.PerformLayout();
            this.tabPageGraphicsProperties.ResumeLayout(false);
            this.tabPageGraphicsProperties.PerformLayout();
            this.panelAnchorPosition.ResumeLayout(false);
            this.uc_AlignmentVertical.ResumeLayout(false);
            this.uc_AlignmentVertical.PerformLayout();
            this.uc_align_horizontal.ResumeLayout(false);
            this.uc_align_horizontal.PerformLayout();
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxColumnHeader;
        private LineCtrls.ColorSel colorSel2;
        private System.Windows.Forms.Label labelBackgroundColor;
        private System.Windows.Forms.GroupBox groupBoxPageHeader;
        public System.Windows.Forms.CheckBox checkBoxAdoptDescription;
        public System.Windows.Forms.TextBox textBoxPageCaption;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.CheckBox checkBoxPageHeader;
        private System.Windows.Forms.GroupBox buttonMarker;
        private System.Windows.Forms.CheckBox checkBoxLattice;
        private System.Windows.Forms.Label label3;
        private LineCtrls.ColorSel colorSelLattice;
        private System.Windows.Forms.GroupBox groupBoxLineAndCellSpacing;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_line_between_lines;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_cell_between_cell;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.TabPage tabPageGraphicsProperties;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.GroupBox panelAnchorPosition;
        private System.Windows.Forms.GroupBox uc_AlignmentVertical;
        private System.Windows.Forms.RadioButton radioButtonTop;
        private System.Windows.Forms.RadioButton radioButtonBottom;
        private System.Windows.Forms.GroupBox uc_align_horizontal;
        private System.Windows.Forms.RadioButton radioButtonRightMargin;
        private System.Windows.Forms.RadioButton radioButtonLeftMargin;
        private System.Windows.Forms.GroupBox groupBoxScale;
        private System.Windows.Forms.Label labelGraphicRatioX;
        private System.Windows.Forms.Label labelGraphicRatioY;
        private System.Windows.Forms.TextBox textBoxScaleX;
        private System.Windows.Forms.TextBox textBoxScaleY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAngle;
        private System.Windows.Forms.ComboBox comboBoxProp_prop_name;
        private System.Windows.Forms.Label lab_type;
        private System.Windows.Forms.TabPage tabPageParts;
        public System.Windows.Forms.Button button_Help;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button button_prop_prop_name;
        private System.Windows.Forms.ComboBox comboBoxLayer;
        private System.Windows.Forms.Label labelLayer;
        private System.Windows.Forms.TabPage tabPageRef;
        private System.Windows.Forms.CheckedListBox checkedListBoxIncludedCircuits;
        public System.Windows.Forms.RadioButton radioButtonIncludeSymbolOnly;
        public System.Windows.Forms.RadioButton radioButtonIncludeSelectedFilesOnly;
        public System.Windows.Forms.RadioButton radioButtonIncludeAllFiles;
        private System.Windows.Forms.CheckBox checkBoxEditPages;
        private System.Windows.Forms.NumericUpDown textBoxEditPages;
    }
}
