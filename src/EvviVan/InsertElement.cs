/*
 * Modal dialog that collects settings either for drawing conduction lines or for defining a
 * connector or potential. The constructor stores the caller's values in public fields. The Load
 * handler copies them into the controls, and the OK click handler copies the controls back into
 * the same fields, so the caller reads the fields after ShowDialog returns OK. In line mode the
 * dialog also covers line count, spacing and unit, end-point styles and identifier flags. In the
 * other modes those groups are hidden and the form is shrunk. The Help button picks its topic from
 * the same mode flags.
 */
#pragma warning disable 1591

namespace EvviVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using GalriVia;

    public class _c50_ : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.RadioButton m_OptionPneumaticConnector;
        private System.Windows.Forms.GroupBox m_Container2;
        private System.Windows.Forms.CheckBox m_OptionDefineMultipleConductionComponents;
        public System.Windows.Forms.Button m_ButtonHelp;
        /// <summary>
        /// Fixed en-US format with a period as decimal separator, used when parsing the distance
        /// after commas are replaced, so "2,5" and "2.5" both parse to 2.5.
        /// </summary>
        public static NumberFormatInfo m_FormatProvider = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Initial default only; the constructor always overwrites it.
        /// </summary>
        public GalriVia._c8a_._f1578_ type = GalriVia._c8a_._f1578_.Pneumatic;
        public int num_lines = 1;
        public GalriVia.FTComponent._c8e_._f15bc_ style1 = GalriVia.FTComponent._c8e_._f15bc_.Undefined;
        public GalriVia.FTComponent._c8e_._f15bc_ style2 = GalriVia.FTComponent._c8e_._f15bc_.Undefined;
        public bool multiple;
        /// <summary>
        /// Read-only views of the fields that the OK handler updates in every mode.
        /// </summary>
        public GalriVia._c8a_._f1578_ _f102f_ => type;
        public bool _f1030_ => multiple;
        public GalriVia._f14f9_ unit;
        public double distance;
        public bool displayIdentifier1;
        public bool crossReference1;
        public bool displayIdentifier2;
        public bool crossReference2;
        /// <summary>
        /// Selects line mode; m_Potential is consulted only when this is false.
        /// </summary>
        private bool m_InsertLine;
        private bool m_Potential;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton m_OptionElectricConnector;
        private System.Windows.Forms.Label LabelLines;
        private System.Windows.Forms.ComboBox m_DistanceUnit;
        private System.Windows.Forms.TextBox m_Distance;
        private System.Windows.Forms.Label LabelDistance;
        private System.Windows.Forms.NumericUpDown m_NumLines;
        private System.Windows.Forms.GroupBox m_LineAppearanceContainer;
        private System.Windows.Forms.Label label3;
        private _c5a_ m_LineStart;
        private System.Windows.Forms.GroupBox m_StartPointAppearanceContainer;
        private _c5a_ m_LineEnd;
        private System.Windows.Forms.CheckBox m_OptionCrossReference2;
        private System.Windows.Forms.RadioButton m_OptionElectricLabel;
        private System.Windows.Forms.CheckBox m_OptionCrossReference1;
        private System.Windows.Forms.CheckBox m_OptionDisplayIdentifier1;
        private System.Windows.Forms.GroupBox m_EndPointAppearanceContainer;
        private System.Windows.Forms.CheckBox m_OptionDisplayIdentifier2;

        /// <summary>
        /// Controls must exist before the mode-specific texts are assigned, hence
        /// _InitializeComponent runs first. The remaining arguments are only stored here; they
        /// reach the controls in the Load handler.
        /// </summary>
        public _c50_(GalriVia._c8a_._f1578_ type, bool set_multi, bool line, bool potential, int lines, GalriVia._f14f9_ u, double dist, GalriVia.FTComponent._c8e_._f15bc_ startStyle, GalriVia.FTComponent._c8e_._f15bc_ endStyle, bool displayId1, bool displayId2, bool crossRef1, bool crossRef2)
        {
            this._InitializeComponent();
            this.m_InsertLine = line;
            this.m_Potential = potential;

            // Line mode renames the title and options and hides the label option. Other modes hide
            // the line group, and potential mode also hides the label option and changes the
            // title.
            if (this.m_InsertLine)
            {
                this.Text = "~MenuItemDrawConductionLine";
                this.m_Container2.Text = "~LabelConnectionLineType";
                this.m_OptionElectricConnector.Text = "~OptionElectricLine";
                this.m_OptionPneumaticConnector.Text = "~OptionPneumaticLine";
                this.m_OptionElectricLabel.Visible = false;
                this.m_OptionDefineMultipleConductionComponents.Text = "~OptionDefineMultipleLines";
            }
            else
            {
                this.m_LineAppearanceContainer.Visible = false;

                if (potential)
                {
                    this.Text = "~MenuItemDefineElectricalPotential";
                    this.m_OptionElectricLabel.Visible = false;
                }
            }

            // The title is chosen before this call and its trailing periods are stripped after it,
            // e.g. "Define..." becomes "Define".
            _c81_._fdd0_(this);
            Text = Text.TrimEnd(".".ToCharArray());
            this.type = type;
            this.multiple = set_multi;
            this.num_lines = lines;
            this.unit = u;
            this.distance = dist;
            this.style1 = startStyle;
            this.style2 = endStyle;
            this.displayIdentifier1 = displayId1;
            this.crossReference1 = crossRef1;
            this.displayIdentifier2 = displayId2;
            this.crossReference2 = crossRef2;
        }

        private void Insert_Element_Load(object sender, System.EventArgs e)
        {
            if (this.type == GalriVia._c8a_._f1578_.Electric)
                this.m_OptionElectricConnector.Checked = true;
            else
            {
                // The label option is only selected while visible; in line or potential mode a
                // stored _e75_ type falls back to the pneumatic option.
                if (this.m_OptionElectricLabel.Visible && this.type == GalriVia._c8a_._f1578_._e75_)
                    this.m_OptionElectricLabel.Checked = true;
                else
                    this.m_OptionPneumaticConnector.Checked = true;
            }

            this.m_OptionDefineMultipleConductionComponents.Checked = this.multiple;
            this.label3.Visible = this.m_OptionDefineMultipleConductionComponents.Checked;

            if (this.m_InsertLine)
            {
                // The NumericUpDown only accepts 1 to 16. A num_lines outside that range throws
                // here, and the empty catch then skips all later assignments in this block.
                try
                {
                    this.m_NumLines.Value = this.num_lines;
                    // Rounds to two places before formatting, e.g. 12.3456 shows as 12.35.
                    // Formatting uses the current culture, which is why the OK handler accepts
                    // commas.
                    this.m_Distance.Text = string.Format("{0:G}", Math.Round(this.distance, 2));

                    // Indices follow the combo item order set in _InitializeComponent. A unit
                    // matching none of these branches leaves the selection at its initial -1, so
                    // nothing is shown.
                    if (this.unit == 0)
                        this.m_DistanceUnit.SelectedIndex = 0;
                    else
                    {
                        if (this.unit == GalriVia._f14f9_._e57_)
                            this.m_DistanceUnit.SelectedIndex = 1;
                        else
                        {
                            if (this.unit == GalriVia._f14f9_._e59_)
                                this.m_DistanceUnit.SelectedIndex = 2;
                            else
                            {
                                if (this.unit == GalriVia._f14f9_._e5b_)
                                    this.m_DistanceUnit.SelectedIndex = 3;
                            }
                        }
                    }

                    this.m_LineStart.style = this.style1;
                    this.m_LineEnd.style = this.style2;
                    this.m_OptionDisplayIdentifier1.Checked = this.displayIdentifier1;
                    this.m_OptionCrossReference1.Checked = this.crossReference1;
                    this.m_OptionDisplayIdentifier2.Checked = this.displayIdentifier2;
                    this.m_OptionCrossReference2.Checked = this.crossReference2;
                }
                catch
                {
                }
            }
            else
            {
                // New width is the group's width plus its left margin on both sides plus the frame
                // width (Width minus ClientRectangle.Width), e.g. 297 + 2 * 12 = 321 client
                // pixels.
                this.Width = this.m_Container2.Width + 2 * this.m_Container2.Left + this.Width - this.ClientRectangle.Width;
                // The start and end groups sit side by side, so removing the line group and one of
                // them drops both rows of height.
                this.Height -= this.m_LineAppearanceContainer.Height;
                this.Height -= this.m_StartPointAppearanceContainer.Height;
                this.m_StartPointAppearanceContainer.Visible = false;
                this.m_EndPointAppearanceContainer.Visible = false;
            }
        }

        /// <summary>
        /// Runs on the OK click before the form closes with DialogResult.OK. If no type option is
        /// checked, type keeps its previous value.
        /// </summary>
        private void Insert_Element_OK(object sender, System.EventArgs e)
        {
            if (this.m_OptionPneumaticConnector.Checked)
                this.type = GalriVia._c8a_._f1578_.Pneumatic;
            else
            {
                if (this.m_OptionElectricConnector.Checked)
                    this.type = GalriVia._c8a_._f1578_.Electric;
                else
                {
                    if (this.m_OptionElectricLabel.Checked)
                        this.type = GalriVia._c8a_._f1578_._e75_;
                }
            }

            this.multiple = this.m_OptionDefineMultipleConductionComponents.Checked;

            // Outside line mode only type and multiple are refreshed; the other fields keep their
            // constructor values.
            if (!this.m_InsertLine)
                return;

            this.num_lines = (int)this.m_NumLines.Value;

            // Unparsable text leaves distance at its previous value.
            try
            {
                this.distance = double.Parse(this.m_Distance.Text.Replace(',', '.'), _c50_.m_FormatProvider);
            }
            catch
            {
            }

            // Inverse of the Load mapping; index 0 is stored as _e56_, and a selection of -1
            // leaves unit unchanged.
            if (this.m_DistanceUnit.SelectedIndex == 0)
                this.unit = GalriVia._f14f9_._e56_;
            else
            {
                if (this.m_DistanceUnit.SelectedIndex == 1)
                    this.unit = GalriVia._f14f9_._e57_;
                else
                {
                    if (this.m_DistanceUnit.SelectedIndex == 2)
                        this.unit = GalriVia._f14f9_._e59_;
                    else
                    {
                        if (this.m_DistanceUnit.SelectedIndex == 3)
                            this.unit = GalriVia._f14f9_._e5b_;
                    }
                }
            }

            // End styles are read back from the two _c5a_ controls the Load handler filled.
            this.style1 = this.m_LineStart.style;
            this.style2 = this.m_LineEnd.style;
            this.displayIdentifier1 = this.m_OptionDisplayIdentifier1.Checked;
            this.crossReference1 = this.m_OptionCrossReference1.Checked;
            this.displayIdentifier2 = this.m_OptionDisplayIdentifier2.Checked;
            this.crossReference2 = this.m_OptionCrossReference2.Checked;
        }

        private void m_OptionDefineMultipleConnectors_CheckedChanged(object sender, System.EventArgs e)
        {
            this.label3.Visible = this.m_OptionDefineMultipleConductionComponents.Checked;
        }

        /// <summary>
        /// The potential topic is chosen only outside line mode, matching the constructor's title
        /// logic.
        /// </summary>
        private void m_ButtonHelp_Click(object sender, System.EventArgs e)
        {
            if (this.m_InsertLine)
            {
                _c81_._f14b6_(this, "dlg-draw-conduction-line");
            }
            else
            {
                if (this.m_Potential)
                    _c81_._f14b6_(this, "dlg-define-potential");
                else
                    _c81_._f14b6_(this, "dlg-define-connector");
            }
        }

        private void m_OptionElectricConnector_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls. The NumericUpDown range 1 to 16 and its start value 1
        /// are built from the low word of decimal bit arrays. Both cross-reference checkboxes are
        /// created hidden and nothing here shows them, yet their Checked states still round-trip
        /// through the crossReference fields.
        /// </summary>
        private void _InitializeComponent()
        {
            m_ButtonHelp = new System.Windows.Forms.Button();
            ButtonCancel = new System.Windows.Forms.Button();
            ButtonOK = new System.Windows.Forms.Button();
            m_OptionPneumaticConnector = new System.Windows.Forms.RadioButton();
            m_Container2 = new System.Windows.Forms.GroupBox();
            m_OptionElectricLabel = new System.Windows.Forms.RadioButton();
            m_OptionElectricConnector = new System.Windows.Forms.RadioButton();
            m_OptionDefineMultipleConductionComponents = new System.Windows.Forms.CheckBox();
            LabelDistance = new System.Windows.Forms.Label();
            m_DistanceUnit = new System.Windows.Forms.ComboBox();
            m_Distance = new System.Windows.Forms.TextBox();
            LabelLines = new System.Windows.Forms.Label();
            m_NumLines = new System.Windows.Forms.NumericUpDown();
            m_LineAppearanceContainer = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            m_StartPointAppearanceContainer = new System.Windows.Forms.GroupBox();
            m_OptionDisplayIdentifier1 = new System.Windows.Forms.CheckBox();
            m_LineStart = new _c5a_();
            m_OptionCrossReference1 = new System.Windows.Forms.CheckBox();
            m_OptionCrossReference2 = new System.Windows.Forms.CheckBox();
            m_OptionDisplayIdentifier2 = new System.Windows.Forms.CheckBox();
            m_EndPointAppearanceContainer = new System.Windows.Forms.GroupBox();
            m_LineEnd = new _c5a_();
            m_Container2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumLines)).BeginInit();
            m_LineAppearanceContainer.SuspendLayout();
            m_StartPointAppearanceContainer.SuspendLayout();
            m_EndPointAppearanceContainer.SuspendLayout();
            SuspendLayout();
            m_ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            m_ButtonHelp.Location = new System.Drawing.Point(390, 374);
            m_ButtonHelp.Name = "m_ButtonHelp";
            m_ButtonHelp.Size = new System.Drawing.Size(75, 23);
            m_ButtonHelp.TabIndex = 4;
            m_ButtonHelp.Text = "~ButtonHelp";
            m_ButtonHelp.UseVisualStyleBackColor = true;
            m_ButtonHelp.Click += new System.EventHandler(this.m_ButtonHelp_Click);
            ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(309, 374);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(75, 23);
            ButtonCancel.TabIndex = 3;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(228, 374);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(75, 23);
            ButtonOK.TabIndex = 2;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += new System.EventHandler(this.Insert_Element_OK);
            m_OptionPneumaticConnector.AutoSize = true;
            m_OptionPneumaticConnector.Location = new System.Drawing.Point(6, 19);
            m_OptionPneumaticConnector.Name = "m_OptionPneumaticConnector";
            m_OptionPneumaticConnector.Size = new System.Drawing.Size(162, 17);
            m_OptionPneumaticConnector.TabIndex = 0;
            m_OptionPneumaticConnector.TabStop = true;
            m_OptionPneumaticConnector.Text = "~OptionPneumaticConnector";
            m_OptionPneumaticConnector.UseVisualStyleBackColor = true;
            m_Container2.Controls.Add(m_OptionElectricLabel);
            m_Container2.Controls.Add(m_OptionElectricConnector);
            m_Container2.Controls.Add(m_OptionPneumaticConnector);
            m_Container2.Location = new System.Drawing.Point(12, 12);
            m_Container2.Name = "m_Container2";
            m_Container2.Size = new System.Drawing.Size(297, 93);
            m_Container2.TabIndex = 0;
            m_Container2.TabStop = false;
            m_Container2.Text = "~LabelConnectorType";
            m_OptionElectricLabel.AutoSize = true;
            m_OptionElectricLabel.Location = new System.Drawing.Point(6, 65);
            m_OptionElectricLabel.Name = "m_OptionElectricLabel";
            m_OptionElectricLabel.Size = new System.Drawing.Size(124, 17);
            m_OptionElectricLabel.TabIndex = 2;
            m_OptionElectricLabel.TabStop = true;
            m_OptionElectricLabel.Text = "~OptionElectricLabel";
            m_OptionElectricLabel.UseVisualStyleBackColor = true;
            m_OptionElectricConnector.AutoSize = true;
            m_OptionElectricConnector.Location = new System.Drawing.Point(6, 42);
            m_OptionElectricConnector.Name = "m_OptionElectricConnector";
            m_OptionElectricConnector.Size = new System.Drawing.Size(147, 17);
            m_OptionElectricConnector.TabIndex = 1;
            m_OptionElectricConnector.TabStop = true;
            m_OptionElectricConnector.Text = "~OptionElectricConnector";
            m_OptionElectricConnector.UseVisualStyleBackColor = true;
            m_OptionElectricConnector.CheckedChanged += new System.EventHandler(this.m_OptionElectricConnector_CheckedChanged);
            m_OptionDefineMultipleConductionComponents.AutoSize = true;
            m_OptionDefineMultipleConductionComponents.Location = new System.Drawing.Point(18, 111);
            m_OptionDefineMultipleConductionComponents.Name = "m_OptionDefineMultipleConductionComponents";
            m_OptionDefineMultipleConductionComponents.Size = new System.Drawing.Size(185, 17);
            m_OptionDefineMultipleConductionComponents.TabIndex = 0;
            m_OptionDefineMultipleConductionComponents.Text = "~OptionDefineMultipleConnectors";
            m_OptionDefineMultipleConductionComponents.UseVisualStyleBackColor = true;
            m_OptionDefineMultipleConductionComponents.CheckedChanged += new System.EventHandler(this.m_OptionDefineMultipleConnectors_CheckedChanged);
            LabelDistance.AutoSize = true;
            LabelDistance.Location = new System.Drawing.Point(6, 47);
            LabelDistance.Name = "LabelDistance";
            LabelDistance.Size = new System.Drawing.Size(102, 13);
            LabelDistance.TabIndex = 3;
            LabelDistance.Text = "~LabelLineDistance";
            m_DistanceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_DistanceUnit.FormattingEnabled = true;
            m_DistanceUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in",
            "M"});
            m_DistanceUnit.Location = new System.Drawing.Point(183, 44);
            m_DistanceUnit.Name = "m_DistanceUnit";
            m_DistanceUnit.Size = new System.Drawing.Size(108, 21);
            m_DistanceUnit.TabIndex = 5;
            m_Distance.Location = new System.Drawing.Point(119, 44);
            m_Distance.Name = "m_Distance";
            m_Distance.Size = new System.Drawing.Size(58, 20);
            m_Distance.TabIndex = 4;
            LabelLines.AutoSize = true;
            LabelLines.Location = new System.Drawing.Point(6, 20);
            LabelLines.Name = "LabelLines";
            LabelLines.Size = new System.Drawing.Size(113, 13);
            LabelLines.TabIndex = 1;
            LabelLines.Text = "~LabelNumberOfLines";
            m_NumLines.Location = new System.Drawing.Point(183, 18);
            System.Windows.Forms.NumericUpDown vm_NumLines = this.m_NumLines;
            int[] bits1 = new int[4];
            bits1[0] = 16;
            vm_NumLines.Maximum = new decimal(bits1);
            System.Windows.Forms.NumericUpDown num_Lines = this.m_NumLines;
            int[] bits2 = new int[4];
            bits2[0] = 1;
            num_Lines.Minimum = new decimal(bits2);
            m_NumLines.Name = "m_NumLines";
            m_NumLines.Size = new System.Drawing.Size(51, 20);
            m_NumLines.TabIndex = 2;
            System.Windows.Forms.NumericUpDown mNumLines = this.m_NumLines;
            int[] bits = new int[4];
            bits[0] = 1;
            mNumLines.Value = new decimal(bits);
            m_LineAppearanceContainer.Controls.Add(m_NumLines);
            m_LineAppearanceContainer.Controls.Add(LabelLines);
            m_LineAppearanceContainer.Controls.Add(m_DistanceUnit);
            m_LineAppearanceContainer.Controls.Add(m_Distance);
            m_LineAppearanceContainer.Controls.Add(LabelDistance);
            m_LineAppearanceContainer.Location = new System.Drawing.Point(12, 159);
            m_LineAppearanceContainer.Name = "m_LineAppearanceContainer";
            m_LineAppearanceContainer.Size = new System.Drawing.Size(297, 74);
            m_LineAppearanceContainer.TabIndex = 1;
            m_LineAppearanceContainer.TabStop = false;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(15, 131);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(450, 25);
            label3.TabIndex = 5;
            label3.Text = "~FinishOperationWithESCKey";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_StartPointAppearanceContainer.Controls.Add(m_OptionDisplayIdentifier1);
            m_StartPointAppearanceContainer.Controls.Add(m_LineStart);
            m_StartPointAppearanceContainer.Location = new System.Drawing.Point(12, 239);
            m_StartPointAppearanceContainer.Name = "m_StartPointAppearanceContainer";
            m_StartPointAppearanceContainer.Size = new System.Drawing.Size(224, 112);
            m_StartPointAppearanceContainer.TabIndex = 7;
            m_StartPointAppearanceContainer.TabStop = false;
            m_StartPointAppearanceContainer.Text = "~StartPointAppearance";
            m_OptionDisplayIdentifier1.AutoSize = true;
            m_OptionDisplayIdentifier1.Location = new System.Drawing.Point(6, 84);
            m_OptionDisplayIdentifier1.Name = "m_OptionDisplayIdentifier1";
            m_OptionDisplayIdentifier1.Size = new System.Drawing.Size(140, 17);
            m_OptionDisplayIdentifier1.TabIndex = 1;
            m_OptionDisplayIdentifier1.Text = "~OptionDisplayObjectID";
            m_OptionDisplayIdentifier1.UseVisualStyleBackColor = true;
            m_LineStart.Location = new System.Drawing.Point(6, 23);
            m_LineStart.Name = "m_LineStart";
            m_LineStart.Size = new System.Drawing.Size(72, 55);
            m_LineStart.style = GalriVia.FTComponent._c8e_._f15bc_.None;
            m_LineStart.TabIndex = 0;
            m_LineStart._f113a_ = false;
            m_OptionCrossReference1.AutoSize = true;
            m_OptionCrossReference1.Location = new System.Drawing.Point(18, 357);
            m_OptionCrossReference1.Name = "m_OptionCrossReference1";
            m_OptionCrossReference1.Size = new System.Drawing.Size(171, 17);
            m_OptionCrossReference1.TabIndex = 2;
            m_OptionCrossReference1.Text = "~OptionCreateCrossReference";
            m_OptionCrossReference1.UseVisualStyleBackColor = true;
            m_OptionCrossReference1.Visible = false;
            m_OptionCrossReference2.AutoSize = true;
            m_OptionCrossReference2.Location = new System.Drawing.Point(259, 357);
            m_OptionCrossReference2.Name = "m_OptionCrossReference2";
            m_OptionCrossReference2.Size = new System.Drawing.Size(171, 17);
            m_OptionCrossReference2.TabIndex = 5;
            m_OptionCrossReference2.Text = "~OptionCreateCrossReference";
            m_OptionCrossReference2.UseVisualStyleBackColor = true;
            m_OptionCrossReference2.Visible = false;
            m_OptionDisplayIdentifier2.AutoSize = true;
            m_OptionDisplayIdentifier2.Location = new System.Drawing.Point(17, 84);
            m_OptionDisplayIdentifier2.Name = "m_OptionDisplayIdentifier2";
            m_OptionDisplayIdentifier2.Size = new System.Drawing.Size(140, 17);
            m_OptionDisplayIdentifier2.TabIndex = 4;
            m_OptionDisplayIdentifier2.Text = "~OptionDisplayObjectID";
            m_OptionDisplayIdentifier2.UseVisualStyleBackColor = true;
            m_EndPointAppearanceContainer.Controls.Add(m_LineEnd);
            m_EndPointAppearanceContainer.Controls.Add(m_OptionDisplayIdentifier2);
            m_EndPointAppearanceContainer.Location = new System.Drawing.Point(242, 239);
            m_EndPointAppearanceContainer.Name = "m_EndPointAppearanceContainer";
            m_EndPointAppearanceContainer.Size = new System.Drawing.Size(224, 112);
            m_EndPointAppearanceContainer.TabIndex = 8;
            m_EndPointAppearanceContainer.TabStop = false;
            m_EndPointAppearanceContainer.Text = "~EndPointAppearance";
            m_LineEnd.Location = new System.Drawing.Point(17, 23);
            m_LineEnd.Name = "m_LineEnd";
            m_LineEnd.Size = new System.Drawing.Size(72, 55);
            m_LineEnd.style = GalriVia.FTComponent._c8e_._f15bc_.None;
            m_LineEnd.TabIndex = 3;
            m_LineEnd._f113a_ = false;
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(477, 409);
            Controls.Add(m_OptionCrossReference1);
            Controls.Add(m_OptionCrossReference2);
            Controls.Add(m_EndPointAppearanceContainer);
            Controls.Add(m_StartPointAppearanceContainer);
            Controls.Add(label3);
            Controls.Add(m_OptionDefineMultipleConductionComponents);
            Controls.Add(m_Container2);
            Controls.Add(m_ButtonHelp);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Controls.Add(m_LineAppearanceContainer);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InsertElement";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "~MenuItemDrawDefineConnector";
            Load += new System.EventHandler(this.Insert_Element_Load);
            m_Container2.ResumeLayout(false);
            m_Container2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumLines)).EndInit();
            m_LineAppearanceContainer.ResumeLayout(false);
            m_LineAppearanceContainer.PerformLayout();
            m_StartPointAppearanceContainer.ResumeLayout(false);
            m_StartPointAppearanceContainer.PerformLayout();
            m_EndPointAppearanceContainer.ResumeLayout(false);
            m_EndPointAppearanceContainer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
