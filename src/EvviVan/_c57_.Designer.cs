using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace EvviVan
{
    partial class _c57_
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c57_));
            this._f24_ = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ComboBoxLayer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.LabelPosition = new System.Windows.Forms.Label();
            this.GroupBoxTerminalStrip = new System.Windows.Forms.GroupBox();
            this.ButtonTerminalStripProperties = new System.Windows.Forms.Button();
            this.CheckBoxDisplayObjectID = new System.Windows.Forms.CheckBox();
            this.ButtonCreateNewTerminalStrip = new System.Windows.Forms.Button();
            this.ComboBoxTerminalStrip = new System.Windows.Forms.ComboBox();
            this.CheckBoxDisplayDescription = new System.Windows.Forms.CheckBox();
            this.ButtonReverseInternalExternal = new System.Windows.Forms.Button();
            this.ComboBoxPosition = new System.Windows.Forms.ComboBox();
            this.CheckBoxShowDirectionArrow = new System.Windows.Forms.CheckBox();
            this.LabelNote = new System.Windows.Forms.Label();
            this.GroupBoxTerminalStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _f24_
            // 
            this._f24_.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._f24_.Location = new System.Drawing.Point(307, 260);
            this._f24_.Name = "_f24_";
            this._f24_.Size = new System.Drawing.Size(75, 23);
            this._f24_.TabIndex = 13;
            this._f24_.Text = "~ButtonHelp";
            this._f24_.UseVisualStyleBackColor = true;
            this._f24_.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(211, 260);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 12;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new EventHandler(this.ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(130, 260);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(49, 260);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 10;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // ComboBoxLayer
            // 
            this.ComboBoxLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxLayer.FormattingEnabled = true;
            this.ComboBoxLayer.Location = new System.Drawing.Point(94, 38);
            this.ComboBoxLayer.Name = "_f93_";
            this.ComboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.ComboBoxLayer.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "~LabelLayer";
            // 
            // TextBoxDescription
            // 
            this.TextBoxDescription.Location = new System.Drawing.Point(94, 12);
            this.TextBoxDescription.Name = "_f94_";
            this.TextBoxDescription.Size = new System.Drawing.Size(162, 20);
            this.TextBoxDescription.TabIndex = 1;
            this.TextBoxDescription.TextChanged += new EventHandler(this.TextBoxDescription_TextChanged);
            // 
            // LabelDescription
            // 
            this.LabelDescription.AutoSize = true;
            this.LabelDescription.Location = new Point(9, 15);
            this.LabelDescription.Name = "_f62f_";
            this.LabelDescription.Size = new System.Drawing.Size(93, 13);
            this.LabelDescription.TabIndex = 0;
            this.LabelDescription.Text = "~LabelDescription";
            // 
            // LabelPosition
            // 
            this.LabelPosition.AutoSize = true;
            this.LabelPosition.Location = new Point(9, 68);
            this.LabelPosition.Name = "_f17_";
            this.LabelPosition.Size = new System.Drawing.Size(121, 13);
            this.LabelPosition.TabIndex = 5;
            this.LabelPosition.Text = "~ColumnHeaderPosition";
            // 
            // GroupBoxTerminalStrip
            // 
            this.GroupBoxTerminalStrip.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.GroupBoxTerminalStrip.Controls.Add(this.ButtonTerminalStripProperties);
            this.GroupBoxTerminalStrip.Controls.Add(this.CheckBoxDisplayObjectID);
            this.GroupBoxTerminalStrip.Controls.Add(this.ButtonCreateNewTerminalStrip);
            this.GroupBoxTerminalStrip.Controls.Add(this.ComboBoxTerminalStrip);
            this.GroupBoxTerminalStrip.Location = new System.Drawing.Point(12, 166);
            this.GroupBoxTerminalStrip.Name = "_f3ce_";
            this.GroupBoxTerminalStrip.Size = new System.Drawing.Size(370, 77);
            this.GroupBoxTerminalStrip.TabIndex = 9;
            this.GroupBoxTerminalStrip.TabStop = false;
            this.GroupBoxTerminalStrip.Text = "~TitleTerminalStrip";
            // 
            // ButtonTerminalStripProperties
            // 
            this.ButtonTerminalStripProperties.Location = new System.Drawing.Point(132, 17);
            this.ButtonTerminalStripProperties.Name = "_f3d2_";
            this.ButtonTerminalStripProperties.Size = new System.Drawing.Size(113, 23);
            this.ButtonTerminalStripProperties.TabIndex = 1;
            this.ButtonTerminalStripProperties.Text = "~ButtonProperties";
            this.ButtonTerminalStripProperties.UseVisualStyleBackColor = true;
            this.ButtonTerminalStripProperties.Click += new System.EventHandler(this.ButtonTerminalStripProperties_Click);
            // 
            // CheckBoxDisplayObjectID
            // 
            this.CheckBoxDisplayObjectID.AutoSize = true;
            this.CheckBoxDisplayObjectID.Location = new System.Drawing.Point(6, 46);
            this.CheckBoxDisplayObjectID.Name = "_f3cf_";
            this.CheckBoxDisplayObjectID.Size = new System.Drawing.Size(140, 17);
            this.CheckBoxDisplayObjectID.TabIndex = 3;
            this.CheckBoxDisplayObjectID.Text = "~OptionDisplayObjectID";
            this.CheckBoxDisplayObjectID.UseVisualStyleBackColor = true;
            // 
            // ButtonCreateNewTerminalStrip
            // 
            this.ButtonCreateNewTerminalStrip.Location = new System.Drawing.Point(251, 17);
            this.ButtonCreateNewTerminalStrip.Name = "_f3d3_";
            this.ButtonCreateNewTerminalStrip.Size = new System.Drawing.Size(113, 23);
            this.ButtonCreateNewTerminalStrip.TabIndex = 2;
            this.ButtonCreateNewTerminalStrip.Text = "~ButtonCreateNewTerminalStrip";
            this.ButtonCreateNewTerminalStrip.UseVisualStyleBackColor = true;
            this.ButtonCreateNewTerminalStrip.Click += new EventHandler(this.ButtonCreateNewTerminalStrip_Click);
            // 
            // ComboBoxTerminalStrip
            // 
            this.ComboBoxTerminalStrip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxTerminalStrip.FormattingEnabled = true;
            this.ComboBoxTerminalStrip.Location = new System.Drawing.Point(6, 19);
            this.ComboBoxTerminalStrip.Name = "_f3d0_";
            this.ComboBoxTerminalStrip.Size = new System.Drawing.Size(120, 21);
            this.ComboBoxTerminalStrip.TabIndex = 0;
            this.ComboBoxTerminalStrip.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTerminalStrip_SelectedIndexChanged);
            // 
            // CheckBoxDisplayDescription
            // 
            this.CheckBoxDisplayDescription.AutoSize = true;
            this.CheckBoxDisplayDescription.Location = new Point(262, 14);
            this.CheckBoxDisplayDescription.Name = "_f613_";
            this.CheckBoxDisplayDescription.Size = new System.Drawing.Size(81, 17);
            this.CheckBoxDisplayDescription.TabIndex = 2;
            this.CheckBoxDisplayDescription.Text = "~DoDisplay";
            this.CheckBoxDisplayDescription.UseVisualStyleBackColor = true;
            // 
            // ButtonReverseInternalExternal
            // 
            this.ButtonReverseInternalExternal.Location = new Point(12, 95);
            this.ButtonReverseInternalExternal.Name = "_f1099_";
            this.ButtonReverseInternalExternal.Size = new System.Drawing.Size(209, 23);
            this.ButtonReverseInternalExternal.TabIndex = 7;
            this.ButtonReverseInternalExternal.Text = "~ButtonReverseInternalExternal";
            this.ButtonReverseInternalExternal.UseVisualStyleBackColor = true;
            this.ButtonReverseInternalExternal.Click += new System.EventHandler(this.ButtonReverseInternalExternal_Click);
            // 
            // ComboBoxPosition
            // 
            this.ComboBoxPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxPosition.FormattingEnabled = true;
            this.ComboBoxPosition.Location = new System.Drawing.Point(94, 65);
            this.ComboBoxPosition.Name = "_f109a_";
            this.ComboBoxPosition.Size = new System.Drawing.Size(162, 21);
            this.ComboBoxPosition.TabIndex = 6;
            this.ComboBoxPosition.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPosition_SelectedIndexChanged);
            // 
            // CheckBoxShowDirectionArrow
            // 
            this.CheckBoxShowDirectionArrow.AutoSize = true;
            this.CheckBoxShowDirectionArrow.Location = new System.Drawing.Point(227, 99);
            this.CheckBoxShowDirectionArrow.Name = "_f1054_";
            this.CheckBoxShowDirectionArrow.Size = new System.Drawing.Size(160, 17);
            this.CheckBoxShowDirectionArrow.TabIndex = 8;
            this.CheckBoxShowDirectionArrow.Text = "~OptionShowDirectionArrow";
            this.CheckBoxShowDirectionArrow.UseVisualStyleBackColor = true;
            // 
            // LabelNote
            // 
            this.LabelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNote.Location = new System.Drawing.Point(12, 121);
            this.LabelNote.Name = "_f6e0_";
            this.LabelNote.Size = new System.Drawing.Size(370, 44);
            this.LabelNote.TabIndex = 14;
            this.LabelNote.Text = "~NoteConnectorDescriptionsVisibility";
            this.LabelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _c57_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(394, 295);
            this.Controls.Add(this.LabelNote);
            this.Controls.Add(this.CheckBoxShowDirectionArrow);
            this.Controls.Add(this.ComboBoxPosition);
            this.Controls.Add(this.ButtonReverseInternalExternal);
            this.Controls.Add(this.CheckBoxDisplayDescription);
            this.Controls.Add(this.GroupBoxTerminalStrip);
            this.Controls.Add(this.LabelPosition);
            this.Controls.Add(this.TextBoxDescription);
            this.Controls.Add(this.LabelDescription);
            this.Controls.Add(this.ComboBoxLayer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._f24_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_c57_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleElectricalTerminal";
            this.Activated += new System.EventHandler(this.OnFormActivated);
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.GroupBoxTerminalStrip.ResumeLayout(false);
            this.GroupBoxTerminalStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
