namespace EvviVan
{
	partial class _c3e_
	{
		/// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		/// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		void InitializeComponent()
		{
			this.clbCircuits = new System.Windows.Forms.CheckedListBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.radioDoIncludeThisCircuitsComponentsOnly = new System.Windows.Forms.RadioButton();
			this.radioDoIncludeAllProjectFiles = new System.Windows.Forms.RadioButton();
			this.radioDoIncludeSelectedFiles = new System.Windows.Forms.RadioButton();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabIncludedCircuitFiles = new System.Windows.Forms.TabPage();
			this.tabListedAttributes = new System.Windows.Forms.TabPage();
			this.buttonInvertSelection = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.radioDoListSelectedAttributes = new System.Windows.Forms.RadioButton();
			this.radioDoListAllAttributes = new System.Windows.Forms.RadioButton();
			this.clbAttributes = new System.Windows.Forms.CheckedListBox();
			this.tabOptions = new System.Windows.Forms.TabPage();
			this.checkBox_lines_per_page = new System.Windows.Forms.CheckBox();
			this.numeric_maxlines_per_page = new System.Windows.Forms.NumericUpDown();
			this.groupBox_column_header = new System.Windows.Forms.GroupBox();
			this.backgroundColorBox = new LineCtrls.LineCtrl();
			this.labelBackgroundColor = new System.Windows.Forms.Label();
			this.groupBoxFooter = new System.Windows.Forms.GroupBox();
			this.chkAdoptDescription = new System.Windows.Forms.CheckBox();
			this.textBoxTableFooter = new System.Windows.Forms.TextBox();
			this.previewBox = new System.Windows.Forms.PictureBox();
			this.buttonColor = new System.Windows.Forms.Button();
			this.checkBox_repeat_column_header_on_each_page = new System.Windows.Forms.CheckBox();
			this.groupBoxTableLattice = new System.Windows.Forms.GroupBox();
			this.check_draw_lattice = new System.Windows.Forms.CheckBox();
			this.label_latticeColor = new System.Windows.Forms.Label();
			this.lattice_color_box = new LineCtrls.LineCtrl();
			this.groupBoxLevelandCellSpacing = new System.Windows.Forms.GroupBox();
			this.label_percentLines = new System.Windows.Forms.Label();
			this.label_percentCells = new System.Windows.Forms.Label();
			this.label_Line = new System.Windows.Forms.Label();
			this.textBoxlines = new System.Windows.Forms.TextBox();
			this.label_cellsSpacing = new System.Windows.Forms.Label();
			this.textBoxcell = new System.Windows.Forms.TextBox();
			this.fontButton = new System.Windows.Forms.Button();
			this.tabDrawingProperties = new System.Windows.Forms.TabPage();
			this.buttonReset = new System.Windows.Forms.Button();
			this.groupBoxAnchorAndCaption = new System.Windows.Forms.GroupBox();
			this.groupBoxVAlign = new System.Windows.Forms.GroupBox();
			this.radioButtonVTop = new System.Windows.Forms.RadioButton();
			this.radioButtonVBottom = new System.Windows.Forms.RadioButton();
			this.groupBoxHAlign = new System.Windows.Forms.GroupBox();
			this.radioButtonHRight = new System.Windows.Forms.RadioButton();
			this.radioButtonHLeft = new System.Windows.Forms.RadioButton();
			this.groupBox_scale = new System.Windows.Forms.GroupBox();
			this.label_scaleY = new System.Windows.Forms.Label();
			this.label_scaleX = new System.Windows.Forms.Label();
			this.textBoxScaleX = new System.Windows.Forms.TextBox();
			this.textBoxScaleY = new System.Windows.Forms.TextBox();
			this.label_AngularDegrees = new System.Windows.Forms.Label();
			this.label_rotation = new System.Windows.Forms.Label();
			this.textBoxRotation = new System.Windows.Forms.TextBox();
			this.tabLanguage = new System.Windows.Forms.TabPage();
			this.groupBox_Note = new System.Windows.Forms.GroupBox();
			this.label_lang_info = new System.Windows.Forms.Label();
			this.checkLanguageInherit = new System.Windows.Forms.CheckBox();
			this.comboLabelLanguage = new System.Windows.Forms.ComboBox();
			this.label_language = new System.Windows.Forms.Label();
			this.radioAccumulatedPartsList = new System.Windows.Forms.RadioButton();
			this.radioSinglePositionPartsList = new System.Windows.Forms.RadioButton();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.btnHelp = new System.Windows.Forms.Button();
			this.checkSortAsNumber = new System.Windows.Forms.CheckBox();
			this.comboLayer = new System.Windows.Forms.ComboBox();
			this.lblLayer = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.tabIncludedCircuitFiles.SuspendLayout();
			this.tabListedAttributes.SuspendLayout();
			this.tabOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numeric_maxlines_per_page)).BeginInit();
			this.groupBox_column_header.SuspendLayout();
			this.groupBoxFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
			this.groupBoxTableLattice.SuspendLayout();
			this.groupBoxLevelandCellSpacing.SuspendLayout();
			this.tabDrawingProperties.SuspendLayout();
			this.groupBoxAnchorAndCaption.SuspendLayout();
			this.groupBoxVAlign.SuspendLayout();
			this.groupBoxHAlign.SuspendLayout();
			this.groupBox_scale.SuspendLayout();
			this.tabLanguage.SuspendLayout();
			this.groupBox_Note.SuspendLayout();
			this.SuspendLayout();
			// 
			// clbCircuits
			// 
			this.clbCircuits.CheckOnClick = true;
			this.clbCircuits.FormattingEnabled = true;
			this.clbCircuits.Location = new System.Drawing.Point(3, 70);
			this.clbCircuits.Name = "clbCircuits";
			this.clbCircuits.Size = new System.Drawing.Size(572, 259);
			this.clbCircuits.TabIndex = 1;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(442, 429);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 1;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(361, 429);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 0;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.OnOKClicked);
			// 
			// radioDoIncludeThisCircuitsComponentsOnly
			// 
			this.radioDoIncludeThisCircuitsComponentsOnly.AutoSize = true;
			this.radioDoIncludeThisCircuitsComponentsOnly.Location = new System.Drawing.Point(6, 6);
			this.radioDoIncludeThisCircuitsComponentsOnly.Name = "radioDoIncludeThisCircuitsComponentsOnly";
			this.radioDoIncludeThisCircuitsComponentsOnly.Size = new System.Drawing.Size(246, 17);
			this.radioDoIncludeThisCircuitsComponentsOnly.TabIndex = 12;
			this.radioDoIncludeThisCircuitsComponentsOnly.TabStop = true;
			this.radioDoIncludeThisCircuitsComponentsOnly.Text = "~OptionDoIncludeThisCircuitsComponentsOnly";
			this.radioDoIncludeThisCircuitsComponentsOnly.UseVisualStyleBackColor = true;
			this.radioDoIncludeThisCircuitsComponentsOnly.CheckedChanged += new System.EventHandler(this.OnRadioChecked);
			// 
			// radioDoIncludeAllProjectFiles
			// 
			this.radioDoIncludeAllProjectFiles.AutoSize = true;
			this.radioDoIncludeAllProjectFiles.Location = new System.Drawing.Point(6, 27);
			this.radioDoIncludeAllProjectFiles.Name = "radioDoIncludeAllProjectFiles";
			this.radioDoIncludeAllProjectFiles.Size = new System.Drawing.Size(177, 17);
			this.radioDoIncludeAllProjectFiles.TabIndex = 13;
			this.radioDoIncludeAllProjectFiles.TabStop = true;
			this.radioDoIncludeAllProjectFiles.Text = "~OptionDoIncludeAllProjectFiles";
			this.radioDoIncludeAllProjectFiles.UseVisualStyleBackColor = true;
			this.radioDoIncludeAllProjectFiles.CheckedChanged += new System.EventHandler(this.OnRadioChecked);
			// 
			// radioDoIncludeSelectedFiles
			// 
			this.radioDoIncludeSelectedFiles.AutoSize = true;
			this.radioDoIncludeSelectedFiles.Location = new System.Drawing.Point(6, 48);
			this.radioDoIncludeSelectedFiles.Name = "radioDoIncludeSelectedFiles";
			this.radioDoIncludeSelectedFiles.Size = new System.Drawing.Size(175, 17);
			this.radioDoIncludeSelectedFiles.TabIndex = 14;
			this.radioDoIncludeSelectedFiles.TabStop = true;
			this.radioDoIncludeSelectedFiles.Text = "~OptionDoIncludeSelectedFiles";
			this.radioDoIncludeSelectedFiles.UseVisualStyleBackColor = true;
			this.radioDoIncludeSelectedFiles.CheckedChanged += new System.EventHandler(this.OnRadioChecked);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabIncludedCircuitFiles);
			this.tabControl.Controls.Add(this.tabListedAttributes);
			this.tabControl.Controls.Add(this.tabOptions);
			this.tabControl.Controls.Add(this.tabDrawingProperties);
			this.tabControl.Controls.Add(this.tabLanguage);
			this.tabControl.Location = new System.Drawing.Point(12, 62);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(586, 361);
			this.tabControl.TabIndex = 15;
			// 
			// tabIncludedCircuitFiles
			// 
			this.tabIncludedCircuitFiles.Controls.Add(this.radioDoIncludeThisCircuitsComponentsOnly);
			this.tabIncludedCircuitFiles.Controls.Add(this.radioDoIncludeSelectedFiles);
			this.tabIncludedCircuitFiles.Controls.Add(this.clbCircuits);
			this.tabIncludedCircuitFiles.Controls.Add(this.radioDoIncludeAllProjectFiles);
			this.tabIncludedCircuitFiles.Location = new System.Drawing.Point(4, 22);
			this.tabIncludedCircuitFiles.Name = "tabIncludedCircuitFiles";
			this.tabIncludedCircuitFiles.Padding = new System.Windows.Forms.Padding(3);
			this.tabIncludedCircuitFiles.Size = new System.Drawing.Size(578, 335);
			this.tabIncludedCircuitFiles.TabIndex = 0;
			this.tabIncludedCircuitFiles.Text = "~TabIncludedCircuitFiles";
			this.tabIncludedCircuitFiles.UseVisualStyleBackColor = true;
			// 
			// tabListedAttributes
			// 
			this.tabListedAttributes.Controls.Add(this.buttonInvertSelection);
			this.tabListedAttributes.Controls.Add(this.buttonSelectAll);
			this.tabListedAttributes.Controls.Add(this.radioDoListSelectedAttributes);
			this.tabListedAttributes.Controls.Add(this.radioDoListAllAttributes);
			this.tabListedAttributes.Controls.Add(this.clbAttributes);
			this.tabListedAttributes.Location = new System.Drawing.Point(4, 22);
			this.tabListedAttributes.Name = "tabListedAttributes";
			this.tabListedAttributes.Padding = new System.Windows.Forms.Padding(3);
			this.tabListedAttributes.Size = new System.Drawing.Size(578, 335);
			this.tabListedAttributes.TabIndex = 1;
			this.tabListedAttributes.Text = "~TabListedAttributes";
			this.tabListedAttributes.UseVisualStyleBackColor = true;
			// 
			// buttonInvertSelection
			// 
			this.buttonInvertSelection.Location = new System.Drawing.Point(429, 23);
			this.buttonInvertSelection.Name = "buttonInvertSelection";
			this.buttonInvertSelection.Size = new System.Drawing.Size(143, 23);
			this.buttonInvertSelection.TabIndex = 19;
			this.buttonInvertSelection.Text = "~ButtonInvertSelection";
			this.buttonInvertSelection.UseVisualStyleBackColor = true;
			this.buttonInvertSelection.Click += new System.EventHandler(this.OnButtonCheckUncheck);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Location = new System.Drawing.Point(280, 23);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(143, 23);
			this.buttonSelectAll.TabIndex = 18;
			this.buttonSelectAll.Text = "~ButtonSelectAll";
			this.buttonSelectAll.UseVisualStyleBackColor = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.OnButtonCheckAll);
			// 
			// radioDoListSelectedAttributes
			// 
			this.radioDoListSelectedAttributes.AutoSize = true;
			this.radioDoListSelectedAttributes.Location = new System.Drawing.Point(6, 29);
			this.radioDoListSelectedAttributes.Name = "radioDoListSelectedAttributes";
			this.radioDoListSelectedAttributes.Size = new System.Drawing.Size(179, 17);
			this.radioDoListSelectedAttributes.TabIndex = 17;
			this.radioDoListSelectedAttributes.TabStop = true;
			this.radioDoListSelectedAttributes.Text = "~OptionDoListSelectedAttributes";
			this.radioDoListSelectedAttributes.UseVisualStyleBackColor = true;
			this.radioDoListSelectedAttributes.CheckedChanged += new System.EventHandler(this.OnRadioChecked);
			// 
			// radioDoListAllAttributes
			// 
			this.radioDoListAllAttributes.AutoSize = true;
			this.radioDoListAllAttributes.Location = new System.Drawing.Point(6, 6);
			this.radioDoListAllAttributes.Name = "radioDoListAllAttributes";
			this.radioDoListAllAttributes.Size = new System.Drawing.Size(148, 17);
			this.radioDoListAllAttributes.TabIndex = 16;
			this.radioDoListAllAttributes.TabStop = true;
			this.radioDoListAllAttributes.Text = "~OptionDoListAllAttributes";
			this.radioDoListAllAttributes.UseVisualStyleBackColor = true;
			this.radioDoListAllAttributes.CheckedChanged += new System.EventHandler(this.OnRadioChecked);
			// 
			// clbAttributes
			// 
			this.clbAttributes.CheckOnClick = true;
			this.clbAttributes.FormattingEnabled = true;
			this.clbAttributes.Location = new System.Drawing.Point(3, 55);
			this.clbAttributes.Name = "clbAttributes";
			this.clbAttributes.Size = new System.Drawing.Size(572, 274);
			this.clbAttributes.TabIndex = 0;
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.Add(this.checkBox_lines_per_page);
			this.tabOptions.Controls.Add(this.numeric_maxlines_per_page);
			this.tabOptions.Controls.Add(this.groupBox_column_header);
			this.tabOptions.Controls.Add(this.groupBoxFooter);
			this.tabOptions.Controls.Add(this.previewBox);
			this.tabOptions.Controls.Add(this.buttonColor);
			this.tabOptions.Controls.Add(this.checkBox_repeat_column_header_on_each_page);
			this.tabOptions.Controls.Add(this.groupBoxTableLattice);
			this.tabOptions.Controls.Add(this.groupBoxLevelandCellSpacing);
			this.tabOptions.Controls.Add(this.fontButton);
			this.tabOptions.Location = new System.Drawing.Point(4, 22);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tabOptions.Size = new System.Drawing.Size(578, 335);
			this.tabOptions.TabIndex = 2;
			this.tabOptions.Text = "~TabPrintOptions";
			this.tabOptions.UseVisualStyleBackColor = true;
			// 
			// checkBox_lines_per_page
			// 
			this.checkBox_lines_per_page.AutoSize = true;
			this.checkBox_lines_per_page.Location = new System.Drawing.Point(290, 222);
			this.checkBox_lines_per_page.Name = "checkBox_lines_per_page";
			this.checkBox_lines_per_page.Size = new System.Drawing.Size(130, 17);
			this.checkBox_lines_per_page.TabIndex = 20;
			this.checkBox_lines_per_page.Text = "~OptionLinesPerPage";
			this.checkBox_lines_per_page.UseVisualStyleBackColor = true;
			this.checkBox_lines_per_page.Visible = false;
			this.checkBox_lines_per_page.CheckedChanged += new System.EventHandler(this.maxlines_CheckedChanged);
			// 
			// numeric_maxlines_per_page
			// 
			this.numeric_maxlines_per_page.Location = new System.Drawing.Point(461, 221);
			this.numeric_maxlines_per_page.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numeric_maxlines_per_page.Name = "numeric_maxlines_per_page";
			this.numeric_maxlines_per_page.Size = new System.Drawing.Size(69, 20);
			this.numeric_maxlines_per_page.TabIndex = 19;
			this.numeric_maxlines_per_page.Visible = false;
			this.numeric_maxlines_per_page.ValueChanged += new System.EventHandler(this.maxlines_ValueChanged);
			// 
			// groupBox_column_header
			// 
			this.groupBox_column_header.Controls.Add(this.backgroundColorBox);
			this.groupBox_column_header.Controls.Add(this.labelBackgroundColor);
			this.groupBox_column_header.Location = new System.Drawing.Point(11, 78);
			this.groupBox_column_header.Name = "groupBox_column_header";
			this.groupBox_column_header.Size = new System.Drawing.Size(259, 44);
			this.groupBox_column_header.TabIndex = 1;
			this.groupBox_column_header.TabStop = false;
			this.groupBox_column_header.Text = "~LabelColumnHeader";
			// 
			// backgroundColorBox
			// 
			this.backgroundColorBox.color = System.Drawing.Color.Black;
			this.backgroundColorBox.Location = new System.Drawing.Point(125, 17);
			this.backgroundColorBox.Name = "backgroundColorBox";
			this.backgroundColorBox.Size = new System.Drawing.Size(128, 21);
			this.backgroundColorBox.TabIndex = 1;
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
			// groupBoxFooter
			// 
			this.groupBoxFooter.Controls.Add(this.chkAdoptDescription);
			this.groupBoxFooter.Controls.Add(this.textBoxTableFooter);
			this.groupBoxFooter.Location = new System.Drawing.Point(11, 203);
			this.groupBoxFooter.Name = "groupBoxFooter";
			this.groupBoxFooter.Size = new System.Drawing.Size(259, 104);
			this.groupBoxFooter.TabIndex = 3;
			this.groupBoxFooter.TabStop = false;
			this.groupBoxFooter.Text = "~LabelPageHeader";
			// 
			// chkAdoptDescription
			// 
			this.chkAdoptDescription.AutoSize = true;
			this.chkAdoptDescription.Location = new System.Drawing.Point(17, 84);
			this.chkAdoptDescription.Name = "chkAdoptDescription";
			this.chkAdoptDescription.Size = new System.Drawing.Size(145, 17);
			this.chkAdoptDescription.TabIndex = 1;
			this.chkAdoptDescription.Text = "~OptionAdoptDescription";
			this.chkAdoptDescription.UseVisualStyleBackColor = true;
			this.chkAdoptDescription.CheckedChanged += new System.EventHandler(this.chkAdoptDescription_CheckedChanged);
			// 
			// textBoxTableFooter
			// 
			this.textBoxTableFooter.Location = new System.Drawing.Point(6, 19);
			this.textBoxTableFooter.Multiline = true;
			this.textBoxTableFooter.Name = "textBoxTableFooter";
			this.textBoxTableFooter.Size = new System.Drawing.Size(247, 59);
			this.textBoxTableFooter.TabIndex = 0;
			this.textBoxTableFooter.TextChanged += new System.EventHandler(this.textBoxTableFooter_TextChanged);
			this.textBoxTableFooter.Leave += new System.EventHandler(this.OnFooterLeave);
			this.textBoxTableFooter.Enter += new System.EventHandler(this.OnFooterEnter);
			// 
			// previewBox
			// 
			this.previewBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.previewBox.Location = new System.Drawing.Point(279, 35);
			this.previewBox.Name = "previewBox";
			this.previewBox.Size = new System.Drawing.Size(293, 294);
			this.previewBox.TabIndex = 17;
			this.previewBox.TabStop = false;
			// 
			// buttonColor
			// 
			this.buttonColor.Location = new System.Drawing.Point(396, 6);
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Size = new System.Drawing.Size(111, 23);
			this.buttonColor.TabIndex = 6;
			this.buttonColor.Text = "~ButtonColor";
			this.buttonColor.UseVisualStyleBackColor = true;
			this.buttonColor.Click += new System.EventHandler(this.OnSelectFontColorButtonClicked);
			// 
			// checkBox_repeat_column_header_on_each_page
			// 
			this.checkBox_repeat_column_header_on_each_page.AutoSize = true;
			this.checkBox_repeat_column_header_on_each_page.Location = new System.Drawing.Point(17, 313);
			this.checkBox_repeat_column_header_on_each_page.Name = "checkBox_repeat_column_header_on_each_page";
			this.checkBox_repeat_column_header_on_each_page.Size = new System.Drawing.Size(233, 17);
			this.checkBox_repeat_column_header_on_each_page.TabIndex = 4;
			this.checkBox_repeat_column_header_on_each_page.Text = "~OptionRepeatColumnHeaderOnEachPage";
			this.checkBox_repeat_column_header_on_each_page.UseVisualStyleBackColor = true;
			this.checkBox_repeat_column_header_on_each_page.CheckedChanged += new System.EventHandler(this.chkTableFooter_CheckedChanged);
			// 
			// groupBoxTableLattice
			// 
			this.groupBoxTableLattice.Controls.Add(this.check_draw_lattice);
			this.groupBoxTableLattice.Controls.Add(this.label_latticeColor);
			this.groupBoxTableLattice.Controls.Add(this.lattice_color_box);
			this.groupBoxTableLattice.Location = new System.Drawing.Point(11, 128);
			this.groupBoxTableLattice.Name = "groupBoxTableLattice";
			this.groupBoxTableLattice.Size = new System.Drawing.Size(259, 69);
			this.groupBoxTableLattice.TabIndex = 2;
			this.groupBoxTableLattice.TabStop = false;
			this.groupBoxTableLattice.Text = "~LabelTableLattice";
			// 
			// check_draw_lattice
			// 
			this.check_draw_lattice.AutoSize = true;
			this.check_draw_lattice.Location = new System.Drawing.Point(17, 19);
			this.check_draw_lattice.Name = "check_draw_lattice";
			this.check_draw_lattice.Size = new System.Drawing.Size(135, 17);
			this.check_draw_lattice.TabIndex = 0;
			this.check_draw_lattice.Text = "~OptionDoDrawLattice";
			this.check_draw_lattice.UseVisualStyleBackColor = true;
			this.check_draw_lattice.CheckedChanged += new System.EventHandler(this.chktableLattice_CheckedChanged);
			// 
			// label_latticeColor
			// 
			this.label_latticeColor.AutoSize = true;
			this.label_latticeColor.Location = new System.Drawing.Point(14, 46);
			this.label_latticeColor.Name = "label_latticeColor";
			this.label_latticeColor.Size = new System.Drawing.Size(64, 13);
			this.label_latticeColor.TabIndex = 1;
			this.label_latticeColor.Text = "~LabelColor";
			// 
			// lattice_color_box
			// 
			this.lattice_color_box.color = System.Drawing.Color.Black;
			this.lattice_color_box.Location = new System.Drawing.Point(125, 42);
			this.lattice_color_box.Name = "lattice_color_box";
			this.lattice_color_box.Size = new System.Drawing.Size(128, 21);
			this.lattice_color_box.TabIndex = 2;
			// 
			// groupBoxLevelandCellSpacing
			// 
			this.groupBoxLevelandCellSpacing.Controls.Add(this.label_percentLines);
			this.groupBoxLevelandCellSpacing.Controls.Add(this.label_percentCells);
			this.groupBoxLevelandCellSpacing.Controls.Add(this.label_Line);
			this.groupBoxLevelandCellSpacing.Controls.Add(this.textBoxlines);
			this.groupBoxLevelandCellSpacing.Controls.Add(this.label_cellsSpacing);
			this.groupBoxLevelandCellSpacing.Controls.Add(this.textBoxcell);
			this.groupBoxLevelandCellSpacing.Location = new System.Drawing.Point(11, 6);
			this.groupBoxLevelandCellSpacing.Name = "groupBoxLevelandCellSpacing";
			this.groupBoxLevelandCellSpacing.Size = new System.Drawing.Size(259, 66);
			this.groupBoxLevelandCellSpacing.TabIndex = 0;
			this.groupBoxLevelandCellSpacing.TabStop = false;
			this.groupBoxLevelandCellSpacing.Text = "~LabelLineandCellSpacing";
			// 
			// label_percentLines
			// 
			this.label_percentLines.AutoSize = true;
			this.label_percentLines.Location = new System.Drawing.Point(223, 42);
			this.label_percentLines.Name = "label_percentLines";
			this.label_percentLines.Size = new System.Drawing.Size(15, 13);
			this.label_percentLines.TabIndex = 5;
			this.label_percentLines.Text = "%";
			// 
			// label_percentCells
			// 
			this.label_percentCells.AutoSize = true;
			this.label_percentCells.Location = new System.Drawing.Point(223, 16);
			this.label_percentCells.Name = "label_percentCells";
			this.label_percentCells.Size = new System.Drawing.Size(15, 13);
			this.label_percentCells.TabIndex = 2;
			this.label_percentCells.Text = "%";
			// 
			// label_Line
			// 
			this.label_Line.AutoSize = true;
			this.label_Line.Location = new System.Drawing.Point(14, 16);
			this.label_Line.Name = "label_Line";
			this.label_Line.Size = new System.Drawing.Size(172, 13);
			this.label_Line.TabIndex = 0;
			this.label_Line.Text = "~LabelAdditionalTableLineSpacing";
			// 
			// textBoxlines
			// 
			this.textBoxlines.Location = new System.Drawing.Point(176, 13);
			this.textBoxlines.Name = "textBoxlines";
			this.textBoxlines.Size = new System.Drawing.Size(41, 20);
			this.textBoxlines.TabIndex = 1;
			this.textBoxlines.TextChanged += new System.EventHandler(this.textBoxlines_TextChanged);
			// 
			// label_cellsSpacing
			// 
			this.label_cellsSpacing.AutoSize = true;
			this.label_cellsSpacing.Location = new System.Drawing.Point(14, 42);
			this.label_cellsSpacing.Name = "label_cellsSpacing";
			this.label_cellsSpacing.Size = new System.Drawing.Size(143, 13);
			this.label_cellsSpacing.TabIndex = 3;
			this.label_cellsSpacing.Text = "~AdditionalTableCellSpacing";
			// 
			// textBoxcell
			// 
			this.textBoxcell.Location = new System.Drawing.Point(176, 39);
			this.textBoxcell.Name = "textBoxcell";
			this.textBoxcell.Size = new System.Drawing.Size(41, 20);
			this.textBoxcell.TabIndex = 4;
			this.textBoxcell.TextChanged += new System.EventHandler(this.textBoxcell_TextChanged);
			// 
			// fontButton
			// 
			this.fontButton.Location = new System.Drawing.Point(279, 6);
			this.fontButton.Name = "fontButton";
			this.fontButton.Size = new System.Drawing.Size(111, 23);
			this.fontButton.TabIndex = 5;
			this.fontButton.Text = "~ButtonFont";
			this.fontButton.UseVisualStyleBackColor = true;
			this.fontButton.Click += new System.EventHandler(this.OnSelectFontButtonClick);
			// 
			// tabDrawingProperties
			// 
			this.tabDrawingProperties.Controls.Add(this.buttonReset);
			this.tabDrawingProperties.Controls.Add(this.groupBoxAnchorAndCaption);
			this.tabDrawingProperties.Controls.Add(this.groupBox_scale);
			this.tabDrawingProperties.Controls.Add(this.label_AngularDegrees);
			this.tabDrawingProperties.Controls.Add(this.label_rotation);
			this.tabDrawingProperties.Controls.Add(this.textBoxRotation);
			this.tabDrawingProperties.Location = new System.Drawing.Point(4, 22);
			this.tabDrawingProperties.Name = "tabDrawingProperties";
			this.tabDrawingProperties.Padding = new System.Windows.Forms.Padding(3);
			this.tabDrawingProperties.Size = new System.Drawing.Size(578, 335);
			this.tabDrawingProperties.TabIndex = 3;
			this.tabDrawingProperties.Text = "~TabDrawingProperties";
			this.tabDrawingProperties.UseVisualStyleBackColor = true;
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(454, 306);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(118, 23);
			this.buttonReset.TabIndex = 15;
			this.buttonReset.Text = "~ButtonReset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.OnButtonReset);
			// 
			// groupBoxAnchorAndCaption
			// 
			this.groupBoxAnchorAndCaption.Controls.Add(this.groupBoxVAlign);
			this.groupBoxAnchorAndCaption.Controls.Add(this.groupBoxHAlign);
			this.groupBoxAnchorAndCaption.Location = new System.Drawing.Point(6, 6);
			this.groupBoxAnchorAndCaption.Name = "groupBoxAnchorAndCaption";
			this.groupBoxAnchorAndCaption.Size = new System.Drawing.Size(300, 102);
			this.groupBoxAnchorAndCaption.TabIndex = 0;
			this.groupBoxAnchorAndCaption.TabStop = false;
			this.groupBoxAnchorAndCaption.Text = "~LabelAnchorPosition";
			// 
			// groupBoxVAlign
			// 
			this.groupBoxVAlign.Controls.Add(this.radioButtonVTop);
			this.groupBoxVAlign.Controls.Add(this.radioButtonVBottom);
			this.groupBoxVAlign.Location = new System.Drawing.Point(152, 19);
			this.groupBoxVAlign.Name = "groupBoxVAlign";
			this.groupBoxVAlign.Size = new System.Drawing.Size(140, 74);
			this.groupBoxVAlign.TabIndex = 1;
			this.groupBoxVAlign.TabStop = false;
			this.groupBoxVAlign.Text = "~VerticalAlignment";
			// 
			// radioButtonVTop
			// 
			this.radioButtonVTop.AutoSize = true;
			this.radioButtonVTop.Location = new System.Drawing.Point(6, 19);
			this.radioButtonVTop.Name = "radioButtonVTop";
			this.radioButtonVTop.Size = new System.Drawing.Size(97, 17);
			this.radioButtonVTop.TabIndex = 0;
			this.radioButtonVTop.TabStop = true;
			this.radioButtonVTop.Text = "~TopAlignment";
			this.radioButtonVTop.UseVisualStyleBackColor = true;
			// 
			// radioButtonVBottom
			// 
			this.radioButtonVBottom.AutoSize = true;
			this.radioButtonVBottom.Location = new System.Drawing.Point(6, 43);
			this.radioButtonVBottom.Name = "radioButtonVBottom";
			this.radioButtonVBottom.Size = new System.Drawing.Size(111, 17);
			this.radioButtonVBottom.TabIndex = 1;
			this.radioButtonVBottom.TabStop = true;
			this.radioButtonVBottom.Text = "~BottomAlignment";
			this.radioButtonVBottom.UseVisualStyleBackColor = true;
			// 
			// groupBoxHAlign
			// 
			this.groupBoxHAlign.Controls.Add(this.radioButtonHRight);
			this.groupBoxHAlign.Controls.Add(this.radioButtonHLeft);
			this.groupBoxHAlign.Location = new System.Drawing.Point(6, 19);
			this.groupBoxHAlign.Name = "groupBoxHAlign";
			this.groupBoxHAlign.Size = new System.Drawing.Size(140, 74);
			this.groupBoxHAlign.TabIndex = 0;
			this.groupBoxHAlign.TabStop = false;
			this.groupBoxHAlign.Text = "~HorizontalAlignment";
			// 
			// radioButtonHRight
			// 
			this.radioButtonHRight.AutoSize = true;
			this.radioButtonHRight.Location = new System.Drawing.Point(6, 43);
			this.radioButtonHRight.Name = "radioButtonHRight";
			this.radioButtonHRight.Size = new System.Drawing.Size(103, 17);
			this.radioButtonHRight.TabIndex = 1;
			this.radioButtonHRight.TabStop = true;
			this.radioButtonHRight.Text = "~RightAlignment";
			this.radioButtonHRight.UseVisualStyleBackColor = true;
			// 
			// radioButtonHLeft
			// 
			this.radioButtonHLeft.AutoSize = true;
			this.radioButtonHLeft.Location = new System.Drawing.Point(6, 19);
			this.radioButtonHLeft.Name = "radioButtonHLeft";
			this.radioButtonHLeft.Size = new System.Drawing.Size(96, 17);
			this.radioButtonHLeft.TabIndex = 0;
			this.radioButtonHLeft.TabStop = true;
			this.radioButtonHLeft.Text = "~LeftAlignment";
			this.radioButtonHLeft.UseVisualStyleBackColor = true;
			// 
			// groupBox_scale
			// 
			this.groupBox_scale.Controls.Add(this.label_scaleY);
			this.groupBox_scale.Controls.Add(this.label_scaleX);
			this.groupBox_scale.Controls.Add(this.textBoxScaleX);
			this.groupBox_scale.Controls.Add(this.textBoxScaleY);
			this.groupBox_scale.Location = new System.Drawing.Point(6, 114);
			this.groupBox_scale.Name = "groupBox_scale";
			this.groupBox_scale.Size = new System.Drawing.Size(300, 46);
			this.groupBox_scale.TabIndex = 1;
			this.groupBox_scale.TabStop = false;
			this.groupBox_scale.Text = "~LabelScale";
			// 
			// label_scaleY
			// 
			this.label_scaleY.AutoSize = true;
			this.label_scaleY.Location = new System.Drawing.Point(150, 22);
			this.label_scaleY.Name = "label_scaleY";
			this.label_scaleY.Size = new System.Drawing.Size(12, 13);
			this.label_scaleY.TabIndex = 2;
			this.label_scaleY.Text = "y";
			// 
			// label_scaleX
			// 
			this.label_scaleX.AutoSize = true;
			this.label_scaleX.Location = new System.Drawing.Point(4, 22);
			this.label_scaleX.Name = "label_scaleX";
			this.label_scaleX.Size = new System.Drawing.Size(12, 13);
			this.label_scaleX.TabIndex = 0;
			this.label_scaleX.Text = "x";
			// 
			// textBoxScaleX
			// 
			this.textBoxScaleX.Location = new System.Drawing.Point(22, 19);
			this.textBoxScaleX.Name = "textBoxScaleX";
			this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
			this.textBoxScaleX.TabIndex = 1;
			this.textBoxScaleX.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxScaleY
			// 
			this.textBoxScaleY.Location = new System.Drawing.Point(168, 19);
			this.textBoxScaleY.Name = "textBoxScaleY";
			this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
			this.textBoxScaleY.TabIndex = 3;
			this.textBoxScaleY.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// label_AngularDegrees
			// 
			this.label_AngularDegrees.AutoSize = true;
			this.label_AngularDegrees.Location = new System.Drawing.Point(250, 175);
			this.label_AngularDegrees.Name = "label_AngularDegrees";
			this.label_AngularDegrees.Size = new System.Drawing.Size(90, 13);
			this.label_AngularDegrees.TabIndex = 4;
			this.label_AngularDegrees.Text = "~AngularDegrees";
			// 
			// label_rotation
			// 
			this.label_rotation.AutoSize = true;
			this.label_rotation.Location = new System.Drawing.Point(33, 175);
			this.label_rotation.Name = "label_rotation";
			this.label_rotation.Size = new System.Drawing.Size(80, 13);
			this.label_rotation.TabIndex = 2;
			this.label_rotation.Text = "~LabelRotation";
			// 
			// textBoxRotation
			// 
			this.textBoxRotation.Location = new System.Drawing.Point(157, 172);
			this.textBoxRotation.Name = "textBoxRotation";
			this.textBoxRotation.Size = new System.Drawing.Size(87, 20);
			this.textBoxRotation.TabIndex = 3;
			this.textBoxRotation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// tabLanguage
			// 
			this.tabLanguage.Controls.Add(this.groupBox_Note);
			this.tabLanguage.Controls.Add(this.checkLanguageInherit);
			this.tabLanguage.Controls.Add(this.comboLabelLanguage);
			this.tabLanguage.Controls.Add(this.label_language);
			this.tabLanguage.Location = new System.Drawing.Point(4, 22);
			this.tabLanguage.Name = "tabLanguage";
			this.tabLanguage.Padding = new System.Windows.Forms.Padding(3);
			this.tabLanguage.Size = new System.Drawing.Size(578, 335);
			this.tabLanguage.TabIndex = 4;
			this.tabLanguage.Text = "~TabOptionsLanguage";
			this.tabLanguage.UseVisualStyleBackColor = true;
			// 
			// groupBox_Note
			// 
			this.groupBox_Note.Controls.Add(this.label_lang_info);
			this.groupBox_Note.Location = new System.Drawing.Point(6, 84);
			this.groupBox_Note.Name = "groupBox_Note";
			this.groupBox_Note.Size = new System.Drawing.Size(385, 141);
			this.groupBox_Note.TabIndex = 34;
			this.groupBox_Note.TabStop = false;
			// 
			// label_lang_info
			// 
			this.label_lang_info.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right) ) );
			this.label_lang_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0) ));
			this.label_lang_info.Location = new System.Drawing.Point(6, 16);
			this.label_lang_info.Name = "label_lang_info";
			this.label_lang_info.Size = new System.Drawing.Size(373, 122);
			this.label_lang_info.TabIndex = 5;
			this.label_lang_info.Text = "~NoteChangePartsListLanguage";
			// 
			// checkLanguageInherit
			// 
			this.checkLanguageInherit.AutoSize = true;
			this.checkLanguageInherit.Location = new System.Drawing.Point(6, 22);
			this.checkLanguageInherit.Name = "checkLanguageInherit";
			this.checkLanguageInherit.Size = new System.Drawing.Size(173, 17);
			this.checkLanguageInherit.TabIndex = 33;
			this.checkLanguageInherit.Text = "~OptionInheritFromParentNode";
			this.checkLanguageInherit.UseVisualStyleBackColor = true;
			this.checkLanguageInherit.CheckedChanged += new System.EventHandler(this.lang_Changed);
			// 
			// comboLabelLanguage
			// 
			this.comboLabelLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLabelLanguage.FormattingEnabled = true;
			this.comboLabelLanguage.Location = new System.Drawing.Point(97, 57);
			this.comboLabelLanguage.Name = "comboLabelLanguage";
			this.comboLabelLanguage.Size = new System.Drawing.Size(165, 21);
			this.comboLabelLanguage.TabIndex = 32;
			// 
			// label_language
			// 
			this.label_language.AutoSize = true;
			this.label_language.Location = new System.Drawing.Point(3, 60);
			this.label_language.Name = "label_language";
			this.label_language.Size = new System.Drawing.Size(88, 13);
			this.label_language.TabIndex = 31;
			this.label_language.Text = "~LabelLanguage";
			// 
			// radioAccumulatedPartsList
			// 
			this.radioAccumulatedPartsList.AutoSize = true;
			this.radioAccumulatedPartsList.Checked = true;
			this.radioAccumulatedPartsList.Location = new System.Drawing.Point(22, 12);
			this.radioAccumulatedPartsList.Name = "radioAccumulatedPartsList";
			this.radioAccumulatedPartsList.Size = new System.Drawing.Size(165, 17);
			this.radioAccumulatedPartsList.TabIndex = 0;
			this.radioAccumulatedPartsList.TabStop = true;
			this.radioAccumulatedPartsList.Text = "~OptionAccumulatedPartsList";
			this.radioAccumulatedPartsList.UseVisualStyleBackColor = true;
			this.radioAccumulatedPartsList.CheckedChanged += new System.EventHandler(this.OnAccumulatedOrSinglePositionCheckedChanged);
			// 
			// radioSinglePositionPartsList
			// 
			this.radioSinglePositionPartsList.AutoSize = true;
			this.radioSinglePositionPartsList.Location = new System.Drawing.Point(22, 35);
			this.radioSinglePositionPartsList.Name = "radioSinglePositionPartsList";
			this.radioSinglePositionPartsList.Size = new System.Drawing.Size(169, 17);
			this.radioSinglePositionPartsList.TabIndex = 2;
			this.radioSinglePositionPartsList.TabStop = true;
			this.radioSinglePositionPartsList.Text = "~OptionSinglePositionPartsList";
			this.radioSinglePositionPartsList.UseVisualStyleBackColor = true;
			this.radioSinglePositionPartsList.CheckedChanged += new System.EventHandler(this.OnSinglePositionCheckedChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
			this.btnHelp.Location = new System.Drawing.Point(523, 429);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "~ButtonHelp";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.OnHelp);
			// 
			// checkSortAsNumber
			// 
			this.checkSortAsNumber.AutoSize = true;
			this.checkSortAsNumber.Location = new System.Drawing.Point(233, 13);
			this.checkSortAsNumber.Name = "checkSortAsNumber";
			this.checkSortAsNumber.Size = new System.Drawing.Size(132, 17);
			this.checkSortAsNumber.TabIndex = 1;
			this.checkSortAsNumber.Text = "~OptionSortAsNumber";
			this.checkSortAsNumber.UseVisualStyleBackColor = true;
			// 
			// comboLayer
			// 
			this.comboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLayer.FormattingEnabled = true;
			this.comboLayer.Location = new System.Drawing.Point(349, 36);
			this.comboLayer.Name = "comboLayer";
			this.comboLayer.Size = new System.Drawing.Size(249, 21);
			this.comboLayer.TabIndex = 17;
			// 
			// lblLayer
			// 
			this.lblLayer.AutoSize = true;
			this.lblLayer.Location = new System.Drawing.Point(263, 39);
			this.lblLayer.Name = "lblLayer";
			this.lblLayer.Size = new System.Drawing.Size(66, 13);
			this.lblLayer.TabIndex = 16;
			this.lblLayer.Text = "~LabelLayer";
			// 
			// PartslistForm
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(610, 464);
			this.Controls.Add(this.comboLayer);
			this.Controls.Add(this.lblLayer);
			this.Controls.Add(this.checkSortAsNumber);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.radioSinglePositionPartsList);
			this.Controls.Add(this.radioAccumulatedPartsList);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PartslistForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitlePartsListProperties";
			this.Load += new System.EventHandler(this.OnLoad);
			this.tabControl.ResumeLayout(false);
			this.tabIncludedCircuitFiles.ResumeLayout(false);
			this.tabIncludedCircuitFiles.PerformLayout();
			this.tabListedAttributes.ResumeLayout(false);
			this.tabListedAttributes.PerformLayout();
			this.tabOptions.ResumeLayout(false);
			this.tabOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numeric_maxlines_per_page)).EndInit();
			this.groupBox_column_header.ResumeLayout(false);
			this.groupBox_column_header.PerformLayout();
			this.groupBoxFooter.ResumeLayout(false);
			this.groupBoxFooter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
			this.groupBoxTableLattice.ResumeLayout(false);
			this.groupBoxTableLattice.PerformLayout();
			this.groupBoxLevelandCellSpacing.ResumeLayout(false);
			this.groupBoxLevelandCellSpacing.PerformLayout();
			this.tabDrawingProperties.ResumeLayout(false);
			this.tabDrawingProperties.PerformLayout();
			this.groupBoxAnchorAndCaption.ResumeLayout(false);
			this.groupBoxVAlign.ResumeLayout(false);
			this.groupBoxVAlign.PerformLayout();
			this.groupBoxHAlign.ResumeLayout(false);
			this.groupBoxHAlign.PerformLayout();
			this.groupBox_scale.ResumeLayout(false);
			this.groupBox_scale.PerformLayout();
			this.tabLanguage.ResumeLayout(false);
			this.tabLanguage.PerformLayout();
			this.groupBox_Note.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.CheckedListBox clbCircuits;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		public System.Windows.Forms.RadioButton radioDoIncludeThisCircuitsComponentsOnly;
		public System.Windows.Forms.RadioButton radioDoIncludeAllProjectFiles;
		public System.Windows.Forms.RadioButton radioDoIncludeSelectedFiles;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabIncludedCircuitFiles;
		private System.Windows.Forms.TabPage tabListedAttributes;
		private System.Windows.Forms.CheckedListBox clbAttributes;
		public System.Windows.Forms.RadioButton radioAccumulatedPartsList;
		public System.Windows.Forms.RadioButton radioSinglePositionPartsList;
		private System.Windows.Forms.TabPage tabOptions;
		private System.Windows.Forms.GroupBox groupBoxLevelandCellSpacing;
		private System.Windows.Forms.Label label_percentLines;
		private System.Windows.Forms.Label label_cellsSpacing;
		private System.Windows.Forms.Label label_Line;
		private System.Windows.Forms.Label label_percentCells;
		private System.Windows.Forms.TextBox textBoxcell;
		private System.Windows.Forms.TextBox textBoxlines;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.Button fontButton;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.PictureBox previewBox;
		private System.Windows.Forms.Button buttonColor;
		public System.Windows.Forms.Button btnHelp;
		public string font_name = "Arial";
		public double font_size = 10.0d;
		public double table_line_spacing = 1.0d;
		public double table_cell_spacing = 1.0d;
		public System.Drawing.Color box_color = System.Drawing.Color.Black;
		public System.Drawing.Color bg_color = System.Drawing.Color.LightGray;
		public System.Drawing.Color font_color = System.Drawing.Color.Black;
		public bool print_footer = true;
		public double scale_x = 1.0;
		public double scale_y = 1.0;
		public System.Drawing.FontStyle font_style;
		public int layer = 1;
		public string[] table_footer;
		public bool toRight;
		public bool toBottom;
		public int maxLinesPerPage;
		public double rotation;
		private string lang;
		public string tableFooterString;
		private bool error;
		private System.Windows.Forms.Label label_scaleX;
		private System.Windows.Forms.Label label_scaleY;
		private System.Windows.Forms.Label label_AngularDegrees;
		private System.Windows.Forms.Label label_rotation;
		private System.Windows.Forms.Label label_language;
		private System.Windows.Forms.Button buttonInvertSelection;
		private System.Windows.Forms.Button buttonSelectAll;
		public System.Windows.Forms.RadioButton radioDoListSelectedAttributes;
		public System.Windows.Forms.RadioButton radioDoListAllAttributes;
		public System.Windows.Forms.CheckBox checkSortAsNumber;
		private System.Windows.Forms.GroupBox groupBoxFooter;
		public System.Windows.Forms.TextBox textBoxTableFooter;
		public System.Windows.Forms.CheckBox chkAdoptDescription;
		private System.Windows.Forms.CheckBox checkBox_repeat_column_header_on_each_page;
		private LineCtrls.LineCtrl backgroundColorBox;
		private System.Windows.Forms.GroupBox groupBox_column_header;
		private System.Windows.Forms.Label labelBackgroundColor;
		private System.Windows.Forms.GroupBox groupBoxTableLattice;
		private LineCtrls.LineCtrl lattice_color_box;
		private System.Windows.Forms.Label label_latticeColor;
		private System.Windows.Forms.CheckBox check_draw_lattice;
		private System.Windows.Forms.TabPage tabDrawingProperties;
		private System.Windows.Forms.GroupBox groupBoxAnchorAndCaption;
		private System.Windows.Forms.GroupBox groupBoxVAlign;
		private System.Windows.Forms.RadioButton radioButtonVTop;
		private System.Windows.Forms.RadioButton radioButtonVBottom;
		private System.Windows.Forms.GroupBox groupBoxHAlign;
		private System.Windows.Forms.RadioButton radioButtonHRight;
		private System.Windows.Forms.RadioButton radioButtonHLeft;
		private System.Windows.Forms.GroupBox groupBox_scale;
		private System.Windows.Forms.TextBox textBoxScaleX;
		private System.Windows.Forms.TextBox textBoxScaleY;
		private System.Windows.Forms.TextBox textBoxRotation;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.TabPage tabLanguage;
		private System.Windows.Forms.ComboBox comboLabelLanguage;
		private System.Windows.Forms.CheckBox checkLanguageInherit;
		private System.Windows.Forms.CheckBox checkBox_lines_per_page;
		private System.Windows.Forms.NumericUpDown numeric_maxlines_per_page;
		private System.Windows.Forms.Label label_lang_info;
		private System.Windows.Forms.ComboBox comboLayer;
		private System.Windows.Forms.Label lblLayer;
		private System.Windows.Forms.GroupBox groupBox_Note;
	}
}
