/*
 * Modal dialog with one description text box and OK and Cancel buttons; both buttons close it
 * through their preset DialogResult values, and the caller reads the entered text through the
 * public text box or _f94_.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvviVan
{
	public class _c2b_ : Form
	{
		private Label labelDescription;
		public Button ButtonCancel;
		public Button ButtonOK;
		public TextBox textBoxDescription;
		public TextBox _f94_ { get { return textBoxDescription; } }

		private IContainer components;

		public _c2b_()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so every control already exists when the form is
			// passed to _c81_._fdd0_.
			GalriVia._c81_._fdd0_(this);
		}

		private void FTDlgLibExportFile_Load(object sender, EventArgs e)
		{
		}

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			labelDescription = new Label();
			textBoxDescription = new TextBox();
			ButtonCancel = new Button();
			ButtonOK = new Button();
			this.SuspendLayout();
			// 
			// labelDescription
			// 
			labelDescription.AutoSize = true;
			labelDescription.Location = new System.Drawing.Point(12, 35);
			labelDescription.Name = "_f17_";
			labelDescription.Size = new System.Drawing.Size(93, 13);
			labelDescription.TabIndex = 0;
			labelDescription.Text = "~LabelDescription";
			// 
			// textBoxDescription
			// 
			textBoxDescription.Location = new System.Drawing.Point(111, 32);
			textBoxDescription.Name = "_f94_";
			textBoxDescription.Size = new System.Drawing.Size(283, 20);
			textBoxDescription.TabIndex = 1;
			// 
			// ButtonCancel
			// 
			ButtonCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			ButtonCancel.DialogResult = DialogResult.Cancel;
			ButtonCancel.Location = new System.Drawing.Point(319, 72);
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.Size = new System.Drawing.Size(75, 23);
			ButtonCancel.TabIndex = 8;
			ButtonCancel.Text = "~ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			ButtonOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			ButtonOK.DialogResult = DialogResult.OK;
			ButtonOK.Location = new System.Drawing.Point(238, 72);
			ButtonOK.Name = "ButtonOK";
			ButtonOK.Size = new System.Drawing.Size(75, 23);
			ButtonOK.TabIndex = 7;
			ButtonOK.Text = "~ButtonOK";
			ButtonOK.UseVisualStyleBackColor = true;
			// 
			// FTDlgLibExportFile
			// 
			AcceptButton = ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = ButtonCancel;
			ClientSize = new System.Drawing.Size(406, 107);
			this.Controls.Add(ButtonCancel);
			this.Controls.Add(ButtonOK);
			this.Controls.Add(textBoxDescription);
			this.Controls.Add(labelDescription);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "_c2b_";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "~TitleLibrarySymbol";
			Load += new EventHandler(FTDlgLibExportFile_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
