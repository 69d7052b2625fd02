namespace EvviVan {
	public partial class _c19_ : System.Windows.Forms.Form {
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button _f24_;
		public System.Windows.Forms.Button ButtonApply;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode fuer die Designerunterstuetzung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geaendert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvviVan._c19_));
			this._f24_ = new System.Windows.Forms.Button();
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.labelValue = new System.Windows.Forms.Label();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.checkBoxAuto = new System.Windows.Forms.CheckBox();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.numericDecimals = new System.Windows.Forms.NumericUpDown();
			this.labelDecimals = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxFactor = new System.Windows.Forms.TextBox();
			this.checkBoxShowUnit = new System.Windows.Forms.CheckBox();
			this.comboBoxLayer = new System.Windows.Forms.ComboBox();
			this.labelLayer = new System.Windows.Forms.Label();
			this.labelLineStyle = new System.Windows.Forms.Label();
			this.labelLineWidth = new System.Windows.Forms.Label();
			this.colorCombo = new LineCtrls._c108_();
			this.lineStyleCombo = new LineCtrls._c10a_();
			this.lineWidthCombo = new LineCtrls._c10b_();
			this.groupBoxDrawing = new System.Windows.Forms.GroupBox();
			this.checkBoxOverrideColor = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericDecimals)).BeginInit();
			this.groupBoxDrawing.SuspendLayout();
			this.SuspendLayout();
			// 
			// _f24_
			// 
			this._f24_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._f24_.Location = new System.Drawing.Point(297, 277);
			this._f24_.Name = "_f24_";
			this._f24_.Size = new System.Drawing.Size(75, 23);
			this._f24_.TabIndex = 15;
			this._f24_.Text = "~ButtonHelp";
			this._f24_.UseVisualStyleBackColor = true;
			this._f24_.Click += new System.EventHandler(this.ButtonHelp_Click);
			// 
			// ButtonApply
			// 
			this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ButtonApply.Location = new System.Drawing.Point(201, 277);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 14;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(120, 277);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 13;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(39, 277);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 12;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// labelValue
			// 
			this.labelValue.AutoSize = true;
			this.labelValue.Location = new System.Drawing.Point(8, 67);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new System.Drawing.Size(133, 13);
			this.labelValue.TabIndex = 3;
			this.labelValue.Text = "~LabelLength~LabelAngle";
			// 
			// textBoxValue
			// 
			this.textBoxValue.Location = new System.Drawing.Point(119, 64);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new System.Drawing.Size(143, 20);
			this.textBoxValue.TabIndex = 4;
			this.textBoxValue.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// checkBoxAuto
			// 
			this.checkBoxAuto.AutoSize = true;
			this.checkBoxAuto.Location = new System.Drawing.Point(120, 41);
			this.checkBoxAuto.Name = "checkBoxAuto";
			this.checkBoxAuto.Size = new System.Drawing.Size(149, 17);
			this.checkBoxAuto.TabIndex = 2;
			this.checkBoxAuto.Text = "~OptionAutoDimensioning";
			this.checkBoxAuto.UseVisualStyleBackColor = true;
			this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.FormattingEnabled = true;
			this.comboBoxUnit.Location = new System.Drawing.Point(269, 64);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.Size = new System.Drawing.Size(100, 21);
			this.comboBoxUnit.TabIndex = 5;
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
			// 
			// numericDecimals
			// 
			this.numericDecimals.Location = new System.Drawing.Point(119, 90);
			this.numericDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericDecimals.Name = "numericDecimals";
			this.numericDecimals.Size = new System.Drawing.Size(64, 20);
			this.numericDecimals.TabIndex = 7;
			// 
			// labelDecimals
			// 
			this.labelDecimals.AutoSize = true;
			this.labelDecimals.Location = new System.Drawing.Point(8, 92);
			this.labelDecimals.Name = "labelDecimals";
			this.labelDecimals.Size = new System.Drawing.Size(131, 13);
			this.labelDecimals.TabIndex = 6;
			this.labelDecimals.Text = "~LabelNumberOfDecimals";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 119);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(119, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "~LabelDimensionFactor";
			// 
			// textBoxFactor
			// 
			this.textBoxFactor.Location = new System.Drawing.Point(119, 116);
			this.textBoxFactor.Name = "textBoxFactor";
			this.textBoxFactor.Size = new System.Drawing.Size(144, 20);
			this.textBoxFactor.TabIndex = 10;
			this.textBoxFactor.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// checkBoxShowUnit
			// 
			this.checkBoxShowUnit.AutoSize = true;
			this.checkBoxShowUnit.Location = new System.Drawing.Point(258, 91);
			this.checkBoxShowUnit.Name = "checkBoxShowUnit";
			this.checkBoxShowUnit.Size = new System.Drawing.Size(117, 17);
			this.checkBoxShowUnit.TabIndex = 8;
			this.checkBoxShowUnit.Text = "~OptionDisplayUnit";
			this.checkBoxShowUnit.UseVisualStyleBackColor = true;
			// 
			// comboBoxLayer
			// 
			this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLayer.FormattingEnabled = true;
			this.comboBoxLayer.Location = new System.Drawing.Point(120, 12);
			this.comboBoxLayer.Name = "comboBoxLayer";
			this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
			this.comboBoxLayer.TabIndex = 1;
			// 
			// labelLayer
			// 
			this.labelLayer.AutoSize = true;
			this.labelLayer.Location = new System.Drawing.Point(40, 15);
			this.labelLayer.Name = "labelLayer";
			this.labelLayer.Size = new System.Drawing.Size(66, 13);
			this.labelLayer.TabIndex = 0;
			this.labelLayer.Text = "~LabelLayer";
			// 
			// labelLineStyle
			// 
			this.labelLineStyle.AutoSize = true;
			this.labelLineStyle.Location = new System.Drawing.Point(46, 48);
			this.labelLineStyle.Name = "labelLineStyle";
			this.labelLineStyle.Size = new System.Drawing.Size(83, 13);
			this.labelLineStyle.TabIndex = 2;
			this.labelLineStyle.Text = "~LabelLineStyle";
			// 
			// labelLineWidth
			// 
			this.labelLineWidth.AutoSize = true;
			this.labelLineWidth.Location = new System.Drawing.Point(46, 75);
			this.labelLineWidth.Name = "labelLineWidth";
			this.labelLineWidth.Size = new System.Drawing.Size(88, 13);
			this.labelLineWidth.TabIndex = 4;
			this.labelLineWidth.Text = "~LabelLineWidth";
			// 
			// colorCombo
			// 
			this.colorCombo.color = System.Drawing.Color.Black;
			this.colorCombo.Location = new System.Drawing.Point(162, 19);
			this.colorCombo.Name = "colorCombo";
			this.colorCombo.Size = new System.Drawing.Size(128, 21);
			this.colorCombo.TabIndex = 1;
			// 
			// lineStyleCombo
			// 
			this.lineStyleCombo.Location = new System.Drawing.Point(162, 46);
			this.lineStyleCombo.Name = "lineStyleCombo";
			this.lineStyleCombo.Size = new System.Drawing.Size(128, 21);
            this.lineStyleCombo.style = GalriVia.LineStyle.STY_STDLINE;
			this.lineStyleCombo.TabIndex = 3;
			// 
			// lineWidthCombo
			// 
			this.lineWidthCombo.Location = new System.Drawing.Point(162, 73);
			this.lineWidthCombo.Name = "lineWidthCombo";
			this.lineWidthCombo.Size = new System.Drawing.Size(128, 21);
			this.lineWidthCombo.TabIndex = 5;
			this.lineWidthCombo.thickness = 0;
			// 
			// groupBoxDrawing
			// 
			this.groupBoxDrawing.Controls.Add(this.checkBoxOverrideColor);
			this.groupBoxDrawing.Controls.Add(this.lineWidthCombo);
			this.groupBoxDrawing.Controls.Add(this.labelLineStyle);
			this.groupBoxDrawing.Controls.Add(this.lineStyleCombo);
			this.groupBoxDrawing.Controls.Add(this.labelLineWidth);
			this.groupBoxDrawing.Controls.Add(this.colorCombo);
			this.groupBoxDrawing.Location = new System.Drawing.Point(12, 142);
			this.groupBoxDrawing.Name = "groupBoxDrawing";
			this.groupBoxDrawing.Size = new System.Drawing.Size(360, 114);
			this.groupBoxDrawing.TabIndex = 11;
			this.groupBoxDrawing.TabStop = false;
			this.groupBoxDrawing.Text = "~TabDrawingProperties";
			// 
			// checkBoxOverrideColor
			// 
			this.checkBoxOverrideColor.AutoSize = true;
			this.checkBoxOverrideColor.Location = new System.Drawing.Point(31, 21);
			this.checkBoxOverrideColor.Name = "checkBoxOverrideColor";
			this.checkBoxOverrideColor.Size = new System.Drawing.Size(111, 17);
			this.checkBoxOverrideColor.TabIndex = 0;
			this.checkBoxOverrideColor.Text = "~DoOverrideColor";
			this.checkBoxOverrideColor.UseVisualStyleBackColor = true;
			this.checkBoxOverrideColor.CheckedChanged += new System.EventHandler(this.checkBoxOverrideColor_CheckedChanged);
			// 
			// _c19_
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(384, 312);
			this.Controls.Add(this.groupBoxDrawing);
			this.Controls.Add(this.comboBoxLayer);
			this.Controls.Add(this.labelLayer);
			this.Controls.Add(this.checkBoxShowUnit);
			this.Controls.Add(this.textBoxFactor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericDecimals);
			this.Controls.Add(this.comboBoxUnit);
			this.Controls.Add(this.checkBoxAuto);
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.labelValue);
			this.Controls.Add(this._f24_);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.labelDecimals);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "_c19_";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleDimension";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.numericDecimals)).EndInit();
			this.groupBoxDrawing.ResumeLayout(false);
			this.groupBoxDrawing.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.Label labelValue;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.CheckBox checkBoxAuto;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.NumericUpDown numericDecimals;
		private System.Windows.Forms.Label labelDecimals;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFactor;
		private System.Windows.Forms.CheckBox checkBoxShowUnit;
		private System.Windows.Forms.ComboBox comboBoxLayer;
		private System.Windows.Forms.Label labelLayer;
		private System.Windows.Forms.Label labelLineStyle;
		private System.Windows.Forms.Label labelLineWidth;
		private LineCtrls._c108_ colorCombo;
		private LineCtrls._c10a_ lineStyleCombo;
		private LineCtrls._c10b_ lineWidthCombo;
		private System.Windows.Forms.GroupBox groupBoxDrawing;
		private System.Windows.Forms.CheckBox checkBoxOverrideColor;
	}
}
