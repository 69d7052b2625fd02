using GalriVia;
using FormCableSymbolProps = EvviVan._c5_;

namespace EvviVan
{
	partial class _c5_
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCableSymbolProps));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.toolStrip4 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonWiresRowsUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWiresRowsDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonCableReverse = new System.Windows.Forms.Button();
			this.radioButtonCable = new System.Windows.Forms.RadioButton();
			this.dataGridViewCableWires = new System.Windows.Forms.DataGridView();
			this.ColumnPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnCableFrom = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnCableTo = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnDisplay = new GalriVia.DataGridViewCheckBoxCellEx.DataGridViewCheckBoxColumnEx();
			this.ColumnFind = new System.Windows.Forms.DataGridViewButtonColumn();
			this.radioButtonWiring = new System.Windows.Forms.RadioButton();
			this.buttonCableProperties = new System.Windows.Forms.Button();
			this.checkBoxDisplayObjectID = new System.Windows.Forms.CheckBox();
			this.buttonCableCreate = new System.Windows.Forms.Button();
			this.comboBoxCable = new System.Windows.Forms.ComboBox();
			this.comboBoxLayer = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxArticle = new System.Windows.Forms.TextBox();
			this.buttonCableRenumber = new System.Windows.Forms.Button();
			this.numericUpDownStartNum = new System.Windows.Forms.NumericUpDown();
			this.listBoxAttributes = new System.Windows.Forms.CheckedListBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.toolStrip4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCableWires)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.Location = new System.Drawing.Point(461, 409);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 15;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// ButtonApply
			// 
			this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonApply.Location = new System.Drawing.Point(365, 409);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 14;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(284, 409);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 13;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(203, 409);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 0;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// toolStrip4
			// 
			this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton10,
			this.toolStripButton11,
			this.toolStripButton12,
			this.toolStripSeparator1,
			this.toolStripButton13,
			this.toolStripSeparator2,
			this.toolStripButtonWiresRowsUp,
			this.toolStripButtonWiresRowsDown,
			this.toolStripSeparator3});
			this.toolStrip4.Location = new System.Drawing.Point(304, 75);
			this.toolStrip4.Name = "toolStrip4";
			this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip4.Size = new System.Drawing.Size(159, 25);
			this.toolStrip4.TabIndex = 9;
			this.toolStrip4.Text = "toolStrip4";
			// 
			// toolStripButton10
			// 
			this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton10.Enabled = false;
			this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
			this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton10.Name = "toolStripButton10";
			this.toolStripButton10.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton10.Text = "~MenuItemCut";
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton11.Enabled = false;
			this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
			this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton11.Text = "~MenuItemCopy";
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton12.Enabled = false;
			this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
			this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton12.Text = "~MenuItemPaste";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton13
			// 
			this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton13.Enabled = false;
			this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
			this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton13.Name = "toolStripButton13";
			this.toolStripButton13.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton13.Text = "~MenuItemDelete";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonWiresRowsUp
			// 
			this.toolStripButtonWiresRowsUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonWiresRowsUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWiresRowsUp.Image")));
			this.toolStripButtonWiresRowsUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWiresRowsUp.Name = "toolStripButtonWiresRowsUp";
			this.toolStripButtonWiresRowsUp.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonWiresRowsUp.Text = "~ButtonUp";
			this.toolStripButtonWiresRowsUp.Click += new System.EventHandler(this.toolStripButtonWiresRowsUp_Click);
			// 
			// toolStripButtonWiresRowsDown
			// 
			this.toolStripButtonWiresRowsDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonWiresRowsDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWiresRowsDown.Image")));
			this.toolStripButtonWiresRowsDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWiresRowsDown.Name = "toolStripButtonWiresRowsDown";
			this.toolStripButtonWiresRowsDown.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonWiresRowsDown.Text = "~ButtonDown";
			this.toolStripButtonWiresRowsDown.Click += new System.EventHandler(this.toolStripButtonWiresRowsDown_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// buttonCableReverse
			// 
			this.buttonCableReverse.Location = new System.Drawing.Point(6, 6);
			this.buttonCableReverse.Name = "buttonCableReverse";
			this.buttonCableReverse.Size = new System.Drawing.Size(188, 23);
			this.buttonCableReverse.TabIndex = 10;
			this.buttonCableReverse.Text = "~ButtonReverseCableDirection";
			this.buttonCableReverse.UseVisualStyleBackColor = true;
			this.buttonCableReverse.Click += new System.EventHandler(this.buttonCableReverse_Click);
			// 
			// radioButtonCable
			// 
			this.radioButtonCable.AutoSize = true;
			this.radioButtonCable.Location = new System.Drawing.Point(12, 48);
			this.radioButtonCable.Name = "radioButtonCable";
			this.radioButtonCable.Size = new System.Drawing.Size(152, 17);
			this.radioButtonCable.TabIndex = 2;
			this.radioButtonCable.TabStop = true;
			this.radioButtonCable.Text = "~OptionConnectionIsCable";
			this.radioButtonCable.UseVisualStyleBackColor = true;
			this.radioButtonCable.CheckedChanged += new System.EventHandler(this.radioButtonCable_CheckedChanged);
			// 
			// dataGridViewCableWires
			// 
			this.dataGridViewCableWires.AllowUserToAddRows = false;
			this.dataGridViewCableWires.AllowUserToDeleteRows = false;
			this.dataGridViewCableWires.AllowUserToResizeRows = false;
			this.dataGridViewCableWires.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewCableWires.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewCableWires.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridViewCableWires.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewCableWires.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewCableWires.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColumnPosition,
			this.ColumnObjectID,
			this.ColumnCableFrom,
			this.ColumnCableTo,
			this.ColumnDisplay,
			this.ColumnFind});
			this.dataGridViewCableWires.Location = new System.Drawing.Point(0, 35);
			this.dataGridViewCableWires.Name = "dataGridViewCableWires";
			this.dataGridViewCableWires.RowHeadersVisible = false;
			this.dataGridViewCableWires.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewCableWires.Size = new System.Drawing.Size(516, 224);
			this.dataGridViewCableWires.TabIndex = 11;
			this.dataGridViewCableWires.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewCableWires_SortCompare);
			this.dataGridViewCableWires.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCableWires_CellClick);
			this.dataGridViewCableWires.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewCableWires_DataError);
			// 
			// ColumnPosition
			// 
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ColumnPosition.DefaultCellStyle = dataGridViewCellStyle1;
			this.ColumnPosition.HeaderText = "~ColumnHeaderPosition";
			this.ColumnPosition.Name = "ColumnPosition";
			this.ColumnPosition.ReadOnly = true;
			this.ColumnPosition.Width = 146;
			// 
			// ColumnObjectID
			// 
			this.ColumnObjectID.HeaderText = "~ObjectID";
			this.ColumnObjectID.Name = "ColumnObjectID";
			this.ColumnObjectID.Width = 81;
			// 
			// ColumnCableFrom
			// 
			this.ColumnCableFrom.HeaderText = "~ColumnHeaderCableFrom";
			this.ColumnCableFrom.MinimumWidth = 70;
			this.ColumnCableFrom.Name = "ColumnCableFrom";
			this.ColumnCableFrom.Width = 140;
			// 
			// ColumnCableTo
			// 
			this.ColumnCableTo.HeaderText = "~ColumnHeaderCableTo";
			this.ColumnCableTo.MinimumWidth = 70;
			this.ColumnCableTo.Name = "ColumnCableTo";
			this.ColumnCableTo.Width = 130;
			// 
			// ColumnDisplay
			// 
			this.ColumnDisplay.HeaderText = "~DoDisplay";
			this.ColumnDisplay.Name = "ColumnDisplay";
			this.ColumnDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnDisplay.Width = 68;
			// 
			// ColumnFind
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			this.ColumnFind.DefaultCellStyle = dataGridViewCellStyle2;
			this.ColumnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ColumnFind.HeaderText = "~ColumnHeaderFindTarget";
			this.ColumnFind.Name = "ColumnFind";
			this.ColumnFind.ReadOnly = true;
			this.ColumnFind.Text = "~ButtonFindTarget";
			this.ColumnFind.Width = 141;
			// 
			// radioButtonWiring
			// 
			this.radioButtonWiring.AutoSize = true;
			this.radioButtonWiring.Location = new System.Drawing.Point(12, 75);
			this.radioButtonWiring.Name = "radioButtonWiring";
			this.radioButtonWiring.Size = new System.Drawing.Size(155, 17);
			this.radioButtonWiring.TabIndex = 6;
			this.radioButtonWiring.TabStop = true;
			this.radioButtonWiring.Text = "~OptionConnectionIsWiring";
			this.radioButtonWiring.UseVisualStyleBackColor = true;
			// 
			// buttonCableProperties
			// 
			this.buttonCableProperties.Location = new System.Drawing.Point(304, 45);
			this.buttonCableProperties.Name = "buttonCableProperties";
			this.buttonCableProperties.Size = new System.Drawing.Size(113, 23);
			this.buttonCableProperties.TabIndex = 4;
			this.buttonCableProperties.Text = "~ButtonProperties";
			this.buttonCableProperties.UseVisualStyleBackColor = true;
			this.buttonCableProperties.Click += new System.EventHandler(this.buttonProperties_Click);
			// 
			// checkBoxDisplayObjectID
			// 
			this.checkBoxDisplayObjectID.AutoSize = true;
			this.checkBoxDisplayObjectID.Location = new System.Drawing.Point(178, 103);
			this.checkBoxDisplayObjectID.Name = "checkBoxDisplayObjectID";
			this.checkBoxDisplayObjectID.Size = new System.Drawing.Size(140, 17);
			this.checkBoxDisplayObjectID.TabIndex = 8;
			this.checkBoxDisplayObjectID.Text = "~OptionDisplayObjectID";
			this.checkBoxDisplayObjectID.UseVisualStyleBackColor = true;
			// 
			// buttonCableCreate
			// 
			this.buttonCableCreate.Location = new System.Drawing.Point(423, 45);
			this.buttonCableCreate.Name = "buttonCableCreate";
			this.buttonCableCreate.Size = new System.Drawing.Size(113, 23);
			this.buttonCableCreate.TabIndex = 5;
			this.buttonCableCreate.Text = "~ButtonCreateNewCable";
			this.buttonCableCreate.UseVisualStyleBackColor = true;
			this.buttonCableCreate.Click += new System.EventHandler(this.buttonCableCreate_Click);
			// 
			// comboBoxCable
			// 
			this.comboBoxCable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCable.FormattingEnabled = true;
			this.comboBoxCable.Location = new System.Drawing.Point(178, 47);
			this.comboBoxCable.Name = "comboBoxCable";
			this.comboBoxCable.Size = new System.Drawing.Size(120, 21);
			this.comboBoxCable.TabIndex = 3;
			this.comboBoxCable.SelectedIndexChanged += new System.EventHandler(this.comboBoxCable_SelectedIndexChanged);
			// 
			// comboBoxLayer
			// 
			this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLayer.FormattingEnabled = true;
			this.comboBoxLayer.Location = new System.Drawing.Point(100, 12);
			this.comboBoxLayer.Name = "comboBoxLayer";
			this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
			this.comboBoxLayer.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "~LabelLayer";
			// 
			// textBoxArticle
			// 
			this.textBoxArticle.Location = new System.Drawing.Point(178, 74);
			this.textBoxArticle.Name = "textBoxArticle";
			this.textBoxArticle.Size = new System.Drawing.Size(120, 20);
			this.textBoxArticle.TabIndex = 7;
			// 
			// buttonCableRenumber
			// 
			this.buttonCableRenumber.Location = new System.Drawing.Point(249, 6);
			this.buttonCableRenumber.Name = "buttonCableRenumber";
			this.buttonCableRenumber.Size = new System.Drawing.Size(188, 23);
			this.buttonCableRenumber.TabIndex = 16;
			this.buttonCableRenumber.Text = "~ButtonRenumberWiresFrom";
			this.buttonCableRenumber.UseVisualStyleBackColor = true;
			this.buttonCableRenumber.Click += new System.EventHandler(this.buttonCableRenumber_Click);
			// 
			// numericUpDownStartNum
			// 
			this.numericUpDownStartNum.Location = new System.Drawing.Point(443, 9);
			this.numericUpDownStartNum.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownStartNum.Name = "numericUpDownStartNum";
			this.numericUpDownStartNum.Size = new System.Drawing.Size(67, 20);
			this.numericUpDownStartNum.TabIndex = 17;
			this.numericUpDownStartNum.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// listBoxAttributes
			// 
			this.listBoxAttributes.CheckOnClick = true;
			this.listBoxAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxAttributes.FormattingEnabled = true;
			this.listBoxAttributes.IntegralHeight = false;
			this.listBoxAttributes.Location = new System.Drawing.Point(0, 0);
			this.listBoxAttributes.Name = "listBoxAttributes";
			this.listBoxAttributes.Size = new System.Drawing.Size(516, 256);
			this.listBoxAttributes.TabIndex = 18;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(12, 121);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(524, 282);
			this.tabControl1.TabIndex = 19;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.dataGridViewCableWires);
			this.tabPage1.Controls.Add(this.numericUpDownStartNum);
			this.tabPage1.Controls.Add(this.buttonCableReverse);
			this.tabPage1.Controls.Add(this.buttonCableRenumber);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(516, 256);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "~ElectricWires";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.listBoxAttributes);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(516, 256);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "~TabDisplayAttributes";
			// 
			// FormCableSymbolProps
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(548, 444);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.checkBoxDisplayObjectID);
			this.Controls.Add(this.textBoxArticle);
			this.Controls.Add(this.buttonCableCreate);
			this.Controls.Add(this.buttonCableProperties);
			this.Controls.Add(this.comboBoxLayer);
			this.Controls.Add(this.comboBoxCable);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.radioButtonWiring);
			this.Controls.Add(this.toolStrip4);
			this.Controls.Add(this.radioButtonCable);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCableSymbolProps";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~ElectricCableSymbol";
			this.Load += new System.EventHandler(this.FormCableSymbolProps_Load);
			this.Activated += new System.EventHandler(this.FormCableSymbolProps_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCableSymbolProps_FormClosed);
			this.toolStrip4.ResumeLayout(false);
			this.toolStrip4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewCableWires)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartNum)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public System.Windows.Forms.Button buttonHelp;
		public System.Windows.Forms.Button ButtonApply;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.ToolStrip toolStrip4;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private System.Windows.Forms.ToolStripButton toolStripButton11;
		private System.Windows.Forms.ToolStripButton toolStripButton12;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButton13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonWiresRowsUp;
		private System.Windows.Forms.ToolStripButton toolStripButtonWiresRowsDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.Button buttonCableReverse;
		private System.Windows.Forms.RadioButton radioButtonCable;
		public System.Windows.Forms.DataGridView dataGridViewCableWires;
		private System.Windows.Forms.RadioButton radioButtonWiring;
		private System.Windows.Forms.Button buttonCableProperties;
		private System.Windows.Forms.CheckBox checkBoxDisplayObjectID;
		private System.Windows.Forms.Button buttonCableCreate;
		private System.Windows.Forms.ComboBox comboBoxCable;
		private System.Windows.Forms.ComboBox comboBoxLayer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxArticle;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPosition;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnObjectID;
		private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCableFrom;
		private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCableTo;
		private GalriVia.DataGridViewCheckBoxCellEx.DataGridViewCheckBoxColumnEx ColumnDisplay;
		private System.Windows.Forms.DataGridViewButtonColumn ColumnFind;
		private System.Windows.Forms.Button buttonCableRenumber;
		private System.Windows.Forms.NumericUpDown numericUpDownStartNum;
		private System.Windows.Forms.CheckedListBox listBoxAttributes;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
	}
}
