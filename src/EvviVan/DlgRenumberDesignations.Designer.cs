#pragma warning disable 1591

namespace EvviVan
{
    partial class DlgRenumberDesignations
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PicturePreview = new System.Windows.Forms.PictureBox();
            this.TextInfo = new System.Windows.Forms.TextBox();
            this.LabelSuggestedObjectID = new System.Windows.Forms.Label();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.ButtonFinish = new System.Windows.Forms.Button();
            this.TextCurrentObjectID = new System.Windows.Forms.TextBox();
            this.LabelCurrentObjectID = new System.Windows.Forms.Label();
            this.TextSuggestedObjectID = new System.Windows.Forms.TextBox();
            this.ButtonSkip = new System.Windows.Forms.Button();
            this.SubProjectLabelControl = new LabelCtrl._c10f_();
            this.DesignationControl = new DsgnCtrl.DetailedDesignationControl();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // PicturePreview
            // 
            this.PicturePreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PicturePreview.Location = new System.Drawing.Point(12, 12);
            this.PicturePreview.Name = "PicturePreview";
            this.PicturePreview.Size = new System.Drawing.Size(222, 125);
            this.PicturePreview.TabIndex = 25;
            this.PicturePreview.TabStop = false;
            // 
            // TextInfo
            // 
            this.TextInfo.Location = new System.Drawing.Point(12, 143);
            this.TextInfo.Name = "TextInfo";
            this.TextInfo.ReadOnly = true;
            this.TextInfo.Size = new System.Drawing.Size(222, 20);
            this.TextInfo.TabIndex = 4;
            // 
            // LabelSuggestedObjectID
            // 
            this.LabelSuggestedObjectID.AutoSize = true;
            this.LabelSuggestedObjectID.Location = new System.Drawing.Point(246, 120);
            this.LabelSuggestedObjectID.Name = "LabelSuggestedObjectID";
            this.LabelSuggestedObjectID.Size = new System.Drawing.Size(107, 13);
            this.LabelSuggestedObjectID.TabIndex = 3;
            this.LabelSuggestedObjectID.Text = "~SuggestedObjectID";
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(462, 443);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(80, 23);
            this.ButtonHelp.TabIndex = 12;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(376, 443);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 23);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonNext
            // 
            this.ButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonNext.Location = new System.Drawing.Point(98, 443);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(80, 23);
            this.ButtonNext.TabIndex = 8;
            this.ButtonNext.Text = "~ButtonNext";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPrevious.Location = new System.Drawing.Point(12, 443);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(80, 23);
            this.ButtonPrevious.TabIndex = 7;
            this.ButtonPrevious.Text = "~ButtonPrevious";
            this.ButtonPrevious.UseVisualStyleBackColor = true;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonFinish
            // 
            this.ButtonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonFinish.Location = new System.Drawing.Point(290, 443);
            this.ButtonFinish.Name = "ButtonFinish";
            this.ButtonFinish.Size = new System.Drawing.Size(80, 23);
            this.ButtonFinish.TabIndex = 10;
            this.ButtonFinish.Text = "~ButtonFinish";
            this.ButtonFinish.UseVisualStyleBackColor = true;
            this.ButtonFinish.Click += new System.EventHandler(this.ButtonFinish_Click);
            // 
            // TextCurrentObjectID
            // 
            this.TextCurrentObjectID.Location = new System.Drawing.Point(386, 77);
            this.TextCurrentObjectID.Name = "TextCurrentObjectID";
            this.TextCurrentObjectID.ReadOnly = true;
            this.TextCurrentObjectID.Size = new System.Drawing.Size(137, 20);
            this.TextCurrentObjectID.TabIndex = 2;
            // 
            // LabelCurrentObjectID
            // 
            this.LabelCurrentObjectID.AutoSize = true;
            this.LabelCurrentObjectID.Location = new System.Drawing.Point(246, 80);
            this.LabelCurrentObjectID.Name = "LabelCurrentObjectID";
            this.LabelCurrentObjectID.Size = new System.Drawing.Size(90, 13);
            this.LabelCurrentObjectID.TabIndex = 1;
            this.LabelCurrentObjectID.Text = "~CurrentObjectID";
            // 
            // TextSuggestedObjectID
            // 
            this.TextSuggestedObjectID.Location = new System.Drawing.Point(386, 117);
            this.TextSuggestedObjectID.Name = "TextSuggestedObjectID";
            this.TextSuggestedObjectID.Size = new System.Drawing.Size(137, 20);
            this.TextSuggestedObjectID.TabIndex = 0;
            // 
            // ButtonSkip
            // 
            this.ButtonSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.ButtonSkip.Location = new System.Drawing.Point(184, 443);
            this.ButtonSkip.Name = "ButtonSkip";
            this.ButtonSkip.Size = new System.Drawing.Size(80, 23);
            this.ButtonSkip.TabIndex = 9;
            this.ButtonSkip.Text = "~ButtonSkip";
            this.ButtonSkip.UseVisualStyleBackColor = true;
            this.ButtonSkip.Click += new System.EventHandler(this.ButtonSkip_Click);
            // 
            // SubProjectLabelControl
            // 
            this.SubProjectLabelControl.Location = new System.Drawing.Point(386, 143);
            this.SubProjectLabelControl.Margin = new System.Windows.Forms.Padding(0);
            this.SubProjectLabelControl.Name = "SubProjectLabelControl";
            this.SubProjectLabelControl.Size = new System.Drawing.Size(272, 92);
            this.SubProjectLabelControl.TabIndex = 6;
            this.SubProjectLabelControl.Visible = false;
            // 
            // DesignationControl
            // 
            this.DesignationControl.Location = new System.Drawing.Point(10, 169);
            this.DesignationControl.Name = "DesignationControl";
            this.DesignationControl.Size = new System.Drawing.Size(534, 253);
            this.DesignationControl.TabIndex = 5;
            // 
            // DlgRenumberDesignations
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(554, 478);
            this.Controls.Add(this.ButtonSkip);
            this.Controls.Add(this.SubProjectLabelControl);
            this.Controls.Add(this.TextSuggestedObjectID);
            this.Controls.Add(this.TextCurrentObjectID);
            this.Controls.Add(this.LabelCurrentObjectID);
            this.Controls.Add(this.ButtonFinish);
            this.Controls.Add(this.ButtonPrevious);
            this.Controls.Add(this.PicturePreview);
            this.Controls.Add(this.TextInfo);
            this.Controls.Add(this.LabelSuggestedObjectID);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonNext);
            this.Controls.Add(this.DesignationControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRenumberDesignations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "~TitleRenumberDesignations";
            this.Load += new System.EventHandler(this.DlgRenumberDesignations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicturePreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PicturePreview;
        private System.Windows.Forms.TextBox TextInfo;
        private System.Windows.Forms.Label LabelSuggestedObjectID;
        public System.Windows.Forms.Button ButtonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonNext;
        private DsgnCtrl.DetailedDesignationControl DesignationControl;
        public System.Windows.Forms.Button ButtonPrevious;
        public System.Windows.Forms.Button ButtonFinish;
        private System.Windows.Forms.TextBox TextCurrentObjectID;
        private System.Windows.Forms.Label LabelCurrentObjectID;
        private System.Windows.Forms.TextBox TextSuggestedObjectID;
        private LabelCtrl._c10f_ SubProjectLabelControl;
        public System.Windows.Forms.Button ButtonSkip;
    }
}
#pragma warning restore 1591
