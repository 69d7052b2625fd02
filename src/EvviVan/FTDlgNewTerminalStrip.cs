/*
 * Dialog that takes an identifier and a terminal or wire count for a new terminal strip or cable,
 * with the containing circuit shown read-only. The constructor only stores the caller's values.
 * Load copies them into the controls and swaps the captions for the cable case. The OK handler
 * validates the input before writing it back into the public designation and numberOfTerminals
 * fields, so the caller should read those fields only after an OK result; Cancel leaves them as
 * they were passed in.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace EvviVan
{
	public class _c39_ : Form
	{
		public string designation;
		public int numberOfTerminals;
		public int _f388_ { get { return numberOfTerminals; } }
		private Hashtable existingDesignations;
		private string circuitName;
		private bool isCable;
		private int maxTerminals;


		private IContainer components;
		public Button helpButton;
		public Button ButtonCancel;
		public Button ButtonOK;
		private TextBox textBoxDesignation;
		private Label labelDesignation;
		private Label labelNumberOfTerminals;
		private NumericUpDown numericNumberOfTerminals;
		private Label labelRange;
		private GroupBox groupBoxCircuit;
		private TextBox textBoxCircuit;

		public _c39_(string dsg, Hashtable existing_dsgs, int number_of_terms, string circ_name, int max, bool is_cbl)
		{
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			try
			{
				designation = dsg;
				existingDesignations = existing_dsgs;
				// A null table is replaced by an empty one so the duplicate check in
				// ButtonOK_Click can call ContainsKey without a null test.
				if (existingDesignations == null) existingDesignations = new Hashtable();
				numberOfTerminals = number_of_terms;
				circuitName = circ_name;
				isCable = is_cbl;
				maxTerminals = max;
			}
			catch
			{
			}
		}

		private void NewTerminalStripDlg_Load(object sender, EventArgs e)
		{
			if(circuitName!=null) textBoxCircuit.Text = circuitName;
			textBoxDesignation.Text = designation;
			// Maximum is set before Value. A preset count above the new maximum is
			// clamped instead of being rejected.
			numericNumberOfTerminals.Maximum = maxTerminals;
			numericNumberOfTerminals.Value = Math.Min((decimal)numberOfTerminals, numericNumberOfTerminals.Maximum);
			// Shows the live bounds, e.g. "(1..24)" when max is 24; the minimum stays 1 from
			// InitializeComponent.
			labelRange.Text = String.Format("({0}..{1})", numericNumberOfTerminals.Minimum, numericNumberOfTerminals.Maximum);
			if (isCable)
			{
				Text = GalriVia._c81_._f14bb_("~TitleNewCable");
				labelNumberOfTerminals.Text = GalriVia._c81_._f14bb_("~LabelNumberOfWires");
			}
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// An empty identifier is rejected; whitespace-only text passes this check.
			if (textBoxDesignation.Text.Length < 1)
			{
				MessageBox.Show(GalriVia._c81_._f14bb_("~ErrorInvalidInput"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// ButtonOK has no DialogResult of its own, so setting None keeps the form open for
				// correction; only the last line of this method closes it with OK.
				DialogResult = DialogResult.None;
				return;
			}
			// A duplicate is allowed once the user answers Yes; matching follows the table's own
			// key comparer.
			if (existingDesignations.ContainsKey(textBoxDesignation.Text))
			{
				if (MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionAcceptDuplicatedIdentificationLabel"), "FluidDraw Demo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					DialogResult = DialogResult.None;
					return;
				}
			}
			designation = textBoxDesignation.Text;
			// The control's range is 1 to maxTerminals, so the cast to int keeps the value within
			// that range.
			numberOfTerminals = (int)(numericNumberOfTerminals.Value);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Picks the help topic with the same cable flag that Load uses for the captions.
		/// </summary>
		private void HelpButton_Click(object sender, EventArgs e)
		{
			if (isCable)
			{
				GalriVia._c81_._f14b6_(this, "dialog-new-cable");
			}
			else
			{
				GalriVia._c81_._f14b6_(this, "dialog-new-term-strip");
			}
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			helpButton = new Button();
			ButtonCancel = new Button();
			ButtonOK = new Button();
			textBoxDesignation = new TextBox();
			labelDesignation = new Label();
			labelNumberOfTerminals = new Label();
			numericNumberOfTerminals = new NumericUpDown();
			labelRange = new Label();
			groupBoxCircuit = new GroupBox();
			textBoxCircuit = new TextBox();
			((System.ComponentModel.ISupportInitialize)(numericNumberOfTerminals)).BeginInit();
			groupBoxCircuit.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpButton
			// 
			helpButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			helpButton.Location = new System.Drawing.Point(219, 130);
			helpButton.Name = "_f24_";
			helpButton.Size = new System.Drawing.Size(75, 23);
			helpButton.TabIndex = 8;
			helpButton.Text = "~ButtonHelp";
			helpButton.UseVisualStyleBackColor = true;
			helpButton.Click += new EventHandler(HelpButton_Click);
			// 
			// ButtonCancel
			// 
			ButtonCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			ButtonCancel.DialogResult = DialogResult.Cancel;
			ButtonCancel.Location = new System.Drawing.Point(138, 130);
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.Size = new System.Drawing.Size(75, 23);
			ButtonCancel.TabIndex = 7;
			ButtonCancel.Text = "~ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			ButtonOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			ButtonOK.Location = new System.Drawing.Point(57, 130);
			ButtonOK.Name = "ButtonOK";
			ButtonOK.Size = new System.Drawing.Size(75, 23);
			ButtonOK.TabIndex = 6;
			ButtonOK.Text = "~ButtonOK";
			ButtonOK.UseVisualStyleBackColor = true;
			ButtonOK.Click += new EventHandler(ButtonOK_Click);
			// 
			// textBoxDesignation
			// 
			textBoxDesignation.Location = new System.Drawing.Point(151, 63);
			textBoxDesignation.Name = "_f612_";
			textBoxDesignation.Size = new System.Drawing.Size(137, 20);
			textBoxDesignation.TabIndex = 1;
			// 
			// labelDesignation
			// 
			labelDesignation.AutoSize = true;
			labelDesignation.Location = new System.Drawing.Point(17, 66);
			labelDesignation.Name = "_f6f7_";
			labelDesignation.Size = new System.Drawing.Size(56, 13);
			labelDesignation.TabIndex = 0;
			labelDesignation.Text = "~ObjectID";
			// 
			// labelNumberOfTerminals
			// 
			labelNumberOfTerminals.AutoSize = true;
			labelNumberOfTerminals.Location = new System.Drawing.Point(17, 91);
			labelNumberOfTerminals.Name = "_fe38_";
			labelNumberOfTerminals.Size = new System.Drawing.Size(133, 13);
			labelNumberOfTerminals.TabIndex = 2;
			labelNumberOfTerminals.Text = "~LabelNumberOfTerminals";
			// 
			// numericNumberOfTerminals
			// 
			numericNumberOfTerminals.Location = new System.Drawing.Point(151, 89);
			numericNumberOfTerminals.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			numericNumberOfTerminals.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numericNumberOfTerminals.Name = "_f698_";
			numericNumberOfTerminals.Size = new System.Drawing.Size(88, 20);
			numericNumberOfTerminals.TabIndex = 3;
			numericNumberOfTerminals.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// labelRange
			// 
			labelRange.AutoSize = true;
			labelRange.Location = new System.Drawing.Point(245, 91);
			labelRange.Name = "_fe39_";
			labelRange.Size = new System.Drawing.Size(49, 13);
			labelRange.TabIndex = 4;
			labelRange.Text = "(1..1000)";
			// 
			// groupBoxCircuit
			// 
			groupBoxCircuit.Controls.Add(textBoxCircuit);
			groupBoxCircuit.Location = new System.Drawing.Point(12, 12);
			groupBoxCircuit.Name = "_f3ce_";
			groupBoxCircuit.Size = new System.Drawing.Size(282, 45);
			groupBoxCircuit.TabIndex = 5;
			groupBoxCircuit.TabStop = false;
			groupBoxCircuit.Text = "~ColumnHeaderContainingCircuit";
			// 
			// textBoxCircuit
			// 
			textBoxCircuit.Location = new System.Drawing.Point(5, 19);
			textBoxCircuit.Name = "_fe3a_";
			textBoxCircuit.ReadOnly = true;
			textBoxCircuit.Size = new System.Drawing.Size(271, 20);
			textBoxCircuit.TabIndex = 0;
			// 
			// NewTerminalStripDlg
			// 
			AcceptButton = ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = ButtonCancel;
			ClientSize = new System.Drawing.Size(306, 165);
			this.Controls.Add(groupBoxCircuit);
			this.Controls.Add(labelRange);
			this.Controls.Add(numericNumberOfTerminals);
			this.Controls.Add(labelNumberOfTerminals);
			this.Controls.Add(textBoxDesignation);
			this.Controls.Add(labelDesignation);
			this.Controls.Add(helpButton);
			this.Controls.Add(ButtonCancel);
			this.Controls.Add(ButtonOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NewTerminalStripDlg";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "~TitleNewTerminalStrip";
			Load += new EventHandler(NewTerminalStripDlg_Load);
			((System.ComponentModel.ISupportInitialize)(numericNumberOfTerminals)).EndInit();
			groupBoxCircuit.ResumeLayout(false);
			groupBoxCircuit.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
