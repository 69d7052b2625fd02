// PantSetMultipleTerminals.Designer.cs
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EvviVan
{
	/// <summary>
	/// Description of PantSetMultipleTerminals.
	/// </summary>
	public partial class PantSetMultipleTerminals : System.Windows.Forms.Form
	{	
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support. Do not change
		/// the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantSetMultipleTerminals));
			this.ButtonHelp = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.checkDoDisplay = new System.Windows.Forms.CheckBox();
			this.groupBoxTerminalStrip = new System.Windows.Forms.GroupBox();
			this.Button_Properties = new System.Windows.Forms.Button();
			this.checkDisplayObjectID = new System.Windows.Forms.CheckBox();
			this.Button_Settings = new System.Windows.Forms.Button();
			this.comboTerminalStrip = new System.Windows.Forms.ComboBox();
			this.textBoxStartNumber = new System.Windows.Forms.TextBox();
			this.labelStartNumber = new System.Windows.Forms.Label();
			this.comboLayer = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioButtonIntExt = new System.Windows.Forms.RadioButton();
			this.radioButtonExtInt = new System.Windows.Forms.RadioButton();
			this.groupBoxDirection = new System.Windows.Forms.GroupBox();
			this.checkShowDirectionArrow = new System.Windows.Forms.CheckBox();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.checkEnumerateManually = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxTerminalStrip.SuspendLayout();
			this.groupBoxDirection.SuspendLayout();
			this.groupBoxDescription.SuspendLayout();
			this.SuspendLayout();
			//
			// ButtonHelp
			//
			this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonHelp.Location = new System.Drawing.Point(320, 264);
			this.ButtonHelp.Name = "ButtonHelp";
			this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
			this.ButtonHelp.TabIndex = 7;
			this.ButtonHelp.Text = "~ButtonHelp";
			this.ButtonHelp.UseVisualStyleBackColor = true;
			this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelpClick);
			//
			// ButtonCancel
			//
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(239, 264);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 6;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			//
			// ButtonOK
			//
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(158, 264);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 5;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOKClick);
			//
			// checkDoDisplay
			//
			this.checkDoDisplay.AutoSize = true;
			this.checkDoDisplay.Location = new System.Drawing.Point(6, 65);
			this.checkDoDisplay.Name = "checkDoDisplay";
			this.checkDoDisplay.Size = new System.Drawing.Size(81, 17);
			this.checkDoDisplay.TabIndex = 3;
			this.checkDoDisplay.Text = "~DoDisplay";
			this.checkDoDisplay.UseVisualStyleBackColor = true;
			//
			// groupBoxTerminalStrip
			//
			this.groupBoxTerminalStrip.Controls.Add(this.Button_Properties);
			this.groupBoxTerminalStrip.Controls.Add(this.checkDisplayObjectID);
			this.groupBoxTerminalStrip.Controls.Add(this.Button_Settings);
			this.groupBoxTerminalStrip.Controls.Add(this.comboTerminalStrip);
			this.groupBoxTerminalStrip.Location = new System.Drawing.Point(12, 147);
			this.groupBoxTerminalStrip.Name = "groupBoxTerminalStrip";
			this.groupBoxTerminalStrip.Size = new System.Drawing.Size(383, 69);
			this.groupBoxTerminalStrip.TabIndex = 4;
			this.groupBoxTerminalStrip.TabStop = false;
			this.groupBoxTerminalStrip.Text = "~TitleTerminalStrip";
			//
			// Button_Properties
			//
			this.Button_Properties.Location = new System.Drawing.Point(135, 19);
			this.Button_Properties.Name = "Button_Properties";
			this.Button_Properties.Size = new System.Drawing.Size(113, 23);
			this.Button_Properties.TabIndex = 1;
			this.Button_Properties.Text = "~ButtonProperties";
			this.Button_Properties.UseVisualStyleBackColor = true;
			this.Button_Properties.Click += new System.EventHandler(this.Button_PropertiesClick);
			//
			// checkDisplayObjectID
			//
			this.checkDisplayObjectID.AutoSize = true;
			this.checkDisplayObjectID.Location = new System.Drawing.Point(9, 46);
			this.checkDisplayObjectID.Name = "checkDisplayObjectID";
			this.checkDisplayObjectID.Size = new System.Drawing.Size(140, 17);
			this.checkDisplayObjectID.TabIndex = 3;
			this.checkDisplayObjectID.Text = "~OptionDisplayObjectID";
			this.checkDisplayObjectID.UseVisualStyleBackColor = true;
			//
			// Button_Settings
			//
			this.Button_Settings.Location = new System.Drawing.Point(254, 19);
			this.Button_Settings.Name = "Button_Settings";
			this.Button_Settings.Size = new System.Drawing.Size(113, 23);
			this.Button_Settings.TabIndex = 2;
			this.Button_Settings.Text = "~ButtonCreateNewTerminalStrip";
			this.Button_Settings.UseVisualStyleBackColor = true;
			this.Button_Settings.Click += new System.EventHandler(this.Button_SettingsClick);
			//
			// comboTerminalStrip
			//
			this.comboTerminalStrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTerminalStrip.FormattingEnabled = true;
			this.comboTerminalStrip.Location = new System.Drawing.Point(9, 19);
			this.comboTerminalStrip.Name = "comboTerminalStrip";
			this.comboTerminalStrip.Size = new System.Drawing.Size(120, 21);
			this.comboTerminalStrip.TabIndex = 0;
			this.comboTerminalStrip.SelectedIndexChanged += new System.EventHandler(this.comboTerminalStripSelectedIndexChanged);
			//
			// textBoxStartNumber
			//
			this.textBoxStartNumber.Location = new System.Drawing.Point(135, 42);
			this.textBoxStartNumber.Name = "textBoxStartNumber";
			this.textBoxStartNumber.Size = new System.Drawing.Size(62, 20);
			this.textBoxStartNumber.TabIndex = 2;
			//
			// labelStartNumber
			//
			this.labelStartNumber.AutoSize = true;
			this.labelStartNumber.Location = new System.Drawing.Point(19, 45);
			this.labelStartNumber.Name = "labelStartNumber";
			this.labelStartNumber.Size = new System.Drawing.Size(99, 13);
			this.labelStartNumber.TabIndex = 1;
			this.labelStartNumber.Text = "~LabelStartNumber";
			//
			// comboLayer
			//
			this.comboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLayer.FormattingEnabled = true;
			this.comboLayer.Location = new System.Drawing.Point(119, 120);
			this.comboLayer.Name = "comboLayer";
			this.comboLayer.Size = new System.Drawing.Size(249, 21);
			this.comboLayer.TabIndex = 3;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 123);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "~LabelLayer";
			//
			// radioButtonIntExt
			//
			this.radioButtonIntExt.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonIntExt.AutoSize = true;
			this.radioButtonIntExt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.radioButtonIntExt.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonIntExt.Image")));
			this.radioButtonIntExt.Location = new System.Drawing.Point(27, 19);
			this.radioButtonIntExt.Name = "radioButtonIntExt";
			this.radioButtonIntExt.Size = new System.Drawing.Size(54, 54);
			this.radioButtonIntExt.TabIndex = 0;
			this.radioButtonIntExt.TabStop = true;
			this.radioButtonIntExt.UseVisualStyleBackColor = true;
			//
			// radioButtonExtInt
			//
			this.radioButtonExtInt.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButtonExtInt.AutoSize = true;
			this.radioButtonExtInt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.radioButtonExtInt.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonExtInt.Image")));
			this.radioButtonExtInt.Location = new System.Drawing.Point(87, 19);
			this.radioButtonExtInt.Name = "radioButtonExtInt";
			this.radioButtonExtInt.Size = new System.Drawing.Size(54, 54);
			this.radioButtonExtInt.TabIndex = 1;
			this.radioButtonExtInt.TabStop = true;
			this.radioButtonExtInt.UseVisualStyleBackColor = true;
			//
			// groupBoxDirection
			//
			this.groupBoxDirection.Controls.Add(this.checkShowDirectionArrow);
			this.groupBoxDirection.Controls.Add(this.radioButtonIntExt);
			this.groupBoxDirection.Controls.Add(this.radioButtonExtInt);
			this.groupBoxDirection.Location = new System.Drawing.Point(227, 12);
			this.groupBoxDirection.Name = "groupBoxDirection";
			this.groupBoxDirection.Size = new System.Drawing.Size(168, 102);
			this.groupBoxDirection.TabIndex = 1;
			this.groupBoxDirection.TabStop = false;
			this.groupBoxDirection.Text = "~LabelDirection";
			//
			// checkShowDirectionArrow
			//
			this.checkShowDirectionArrow.AutoSize = true;
			this.checkShowDirectionArrow.Location = new System.Drawing.Point(12, 79);
			this.checkShowDirectionArrow.Name = "checkShowDirectionArrow";
			this.checkShowDirectionArrow.Size = new System.Drawing.Size(160, 17);
			this.checkShowDirectionArrow.TabIndex = 9;
			this.checkShowDirectionArrow.Text = "~OptionShowDirectionArrow";
			this.checkShowDirectionArrow.UseVisualStyleBackColor = true;
			//
			// groupBoxDescription
			//
			this.groupBoxDescription.Controls.Add(this.checkEnumerateManually);
			this.groupBoxDescription.Controls.Add(this.labelStartNumber);
			this.groupBoxDescription.Controls.Add(this.textBoxStartNumber);
			this.groupBoxDescription.Controls.Add(this.checkDoDisplay);
			this.groupBoxDescription.Location = new System.Drawing.Point(12, 12);
			this.groupBoxDescription.Name = "groupBoxDescription";
			this.groupBoxDescription.Size = new System.Drawing.Size(209, 102);
			this.groupBoxDescription.TabIndex = 0;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "~LabelDescription";
			//
			// checkEnumerateManually
			//
			this.checkEnumerateManually.AutoSize = true;
			this.checkEnumerateManually.Location = new System.Drawing.Point(6, 19);
			this.checkEnumerateManually.Name = "checkEnumerateManually";
			this.checkEnumerateManually.Size = new System.Drawing.Size(157, 17);
			this.checkEnumerateManually.TabIndex = 0;
			this.checkEnumerateManually.Text = "~OptionEnumerateManually";
			this.checkEnumerateManually.UseVisualStyleBackColor = true;
			this.checkEnumerateManually.CheckedChanged += new System.EventHandler(this.checkEnumerateManuallyCheckedChanged);
			//
			// label4
			//
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(17, 219);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(373, 33);
			this.label4.TabIndex = 8;
			this.label4.Text = "~FinishOperationWithESCKey";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// PantSetMultipleTerminals
			//
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(407, 299);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBoxDescription);
			this.Controls.Add(this.groupBoxDirection);
			this.Controls.Add(this.groupBoxTerminalStrip);
			this.Controls.Add(this.comboLayer);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ButtonHelp);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PantSetMultipleTerminals";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleSetMultipleTerminals";
			this.Load += new System.EventHandler(this.PantSetMultipleTerminalsLoad);
			this.groupBoxTerminalStrip.ResumeLayout(false);
			this.groupBoxTerminalStrip.PerformLayout();
			this.groupBoxDirection.ResumeLayout(false);
			this.groupBoxDirection.PerformLayout();
			this.groupBoxDescription.ResumeLayout(false);
			this.groupBoxDescription.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
