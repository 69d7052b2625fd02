#pragma warning disable 1591

namespace EvviVan
{
    partial class DlgRenumberDesignationsProperties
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
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.GroupObjectTypes = new System.Windows.Forms.GroupBox();
            this.CheckUserDefined = new System.Windows.Forms.CheckBox();
            this.CheckElectric = new System.Windows.Forms.CheckBox();
            this.CheckFluidics = new System.Windows.Forms.CheckBox();
            this.CheckFree = new System.Windows.Forms.CheckBox();
            this.GroupSortDirection = new System.Windows.Forms.GroupBox();
            this.RadioBottomTopRightLeft = new System.Windows.Forms.RadioButton();
            this.RadioTopBottomRightLeft = new System.Windows.Forms.RadioButton();
            this.RadioRightLeftBottomTop = new System.Windows.Forms.RadioButton();
            this.RadioLeftRightBottomTop = new System.Windows.Forms.RadioButton();
            this.RadioRightLeftTopBottom = new System.Windows.Forms.RadioButton();
            this.RadioBottomTopLeftRight = new System.Windows.Forms.RadioButton();
            this.RadioTopBottomLeftRight = new System.Windows.Forms.RadioButton();
            this.RadioLeftRightTopBottom = new System.Windows.Forms.RadioButton();
            this.ButtonFinish = new System.Windows.Forms.Button();
            this.CheckOnlyUndesignated = new System.Windows.Forms.CheckBox();
            this.CheckFirstPrimary = new System.Windows.Forms.CheckBox();
            this.GroupObjectTypes.SuspendLayout();
            this.GroupSortDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(467, 443);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 9;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(386, 443);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonNext
            // 
            this.ButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonNext.Location = new System.Drawing.Point(103, 443);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(85, 23);
            this.ButtonNext.TabIndex = 6;
            this.ButtonNext.Text = "~ButtonNext";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPrevious.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonPrevious.Enabled = false;
            this.ButtonPrevious.Location = new System.Drawing.Point(12, 443);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(85, 23);
            this.ButtonPrevious.TabIndex = 5;
            this.ButtonPrevious.Text = "~ButtonPrevious";
            this.ButtonPrevious.UseVisualStyleBackColor = true;
            // 
            // GroupObjectTypes
            // 
            this.GroupObjectTypes.Controls.Add(this.CheckUserDefined);
            this.GroupObjectTypes.Controls.Add(this.CheckElectric);
            this.GroupObjectTypes.Controls.Add(this.CheckFluidics);
            this.GroupObjectTypes.Controls.Add(this.CheckFree);
            this.GroupObjectTypes.Location = new System.Drawing.Point(32, 12);
            this.GroupObjectTypes.Name = "GroupObjectTypes";
            this.GroupObjectTypes.Size = new System.Drawing.Size(288, 113);
            this.GroupObjectTypes.TabIndex = 0;
            this.GroupObjectTypes.TabStop = false;
            this.GroupObjectTypes.Text = "~LabelObjectTypes";
            // 
            // CheckUserDefined
            // 
            this.CheckUserDefined.AutoSize = true;
            this.CheckUserDefined.Location = new System.Drawing.Point(6, 88);
            this.CheckUserDefined.Name = "CheckUserDefined";
            this.CheckUserDefined.Size = new System.Drawing.Size(123, 17);
            this.CheckUserDefined.TabIndex = 3;
            this.CheckUserDefined.Text = "~OptionUserDefined";
            this.CheckUserDefined.UseVisualStyleBackColor = true;
            // 
            // CheckElectric
            // 
            this.CheckElectric.AutoSize = true;
            this.CheckElectric.Location = new System.Drawing.Point(6, 65);
            this.CheckElectric.Name = "CheckElectric";
            this.CheckElectric.Size = new System.Drawing.Size(99, 17);
            this.CheckElectric.TabIndex = 2;
            this.CheckElectric.Text = "~OptionElectric";
            this.CheckElectric.UseVisualStyleBackColor = true;
            // 
            // CheckFluidics
            // 
            this.CheckFluidics.AutoSize = true;
            this.CheckFluidics.Location = new System.Drawing.Point(6, 42);
            this.CheckFluidics.Name = "CheckFluidics";
            this.CheckFluidics.Size = new System.Drawing.Size(99, 17);
            this.CheckFluidics.TabIndex = 1;
            this.CheckFluidics.Text = "~OptionFluidics";
            this.CheckFluidics.UseVisualStyleBackColor = true;
            // 
            // CheckFree
            // 
            this.CheckFree.AutoSize = true;
            this.CheckFree.Location = new System.Drawing.Point(6, 19);
            this.CheckFree.Name = "CheckFree";
            this.CheckFree.Size = new System.Drawing.Size(85, 17);
            this.CheckFree.TabIndex = 0;
            this.CheckFree.Text = "~OptionFree";
            this.CheckFree.UseVisualStyleBackColor = true;
            // 
            // GroupSortDirection
            // 
            this.GroupSortDirection.Controls.Add(this.RadioBottomTopRightLeft);
            this.GroupSortDirection.Controls.Add(this.RadioTopBottomRightLeft);
            this.GroupSortDirection.Controls.Add(this.RadioRightLeftBottomTop);
            this.GroupSortDirection.Controls.Add(this.RadioLeftRightBottomTop);
            this.GroupSortDirection.Controls.Add(this.RadioRightLeftTopBottom);
            this.GroupSortDirection.Controls.Add(this.RadioBottomTopLeftRight);
            this.GroupSortDirection.Controls.Add(this.RadioTopBottomLeftRight);
            this.GroupSortDirection.Controls.Add(this.RadioLeftRightTopBottom);
            this.GroupSortDirection.Location = new System.Drawing.Point(32, 177);
            this.GroupSortDirection.Name = "GroupSortDirection";
            this.GroupSortDirection.Size = new System.Drawing.Size(288, 165);
            this.GroupSortDirection.TabIndex = 4;
            this.GroupSortDirection.TabStop = false;
            this.GroupSortDirection.Text = "~LabelSortDirection";
            // 
            // RadioBottomTopRightLeft
            // 
            this.RadioBottomTopRightLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioBottomTopRightLeft.AutoSize = true;
            this.RadioBottomTopRightLeft.Image = global::EvviVan.Properties.Resources.sort_order_btrl;
            this.RadioBottomTopRightLeft.Location = new System.Drawing.Point(206, 87);
            this.RadioBottomTopRightLeft.Name = "RadioBottomTopRightLeft";
            this.RadioBottomTopRightLeft.Size = new System.Drawing.Size(54, 54);
            this.RadioBottomTopRightLeft.TabIndex = 7;
            this.RadioBottomTopRightLeft.TabStop = true;
            this.RadioBottomTopRightLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioBottomTopRightLeft.UseVisualStyleBackColor = true;
            // 
            // RadioTopBottomRightLeft
            // 
            this.RadioTopBottomRightLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioTopBottomRightLeft.AutoSize = true;
            this.RadioTopBottomRightLeft.Image = global::EvviVan.Properties.Resources.sort_order_tbrl;
            this.RadioTopBottomRightLeft.Location = new System.Drawing.Point(87, 87);
            this.RadioTopBottomRightLeft.Name = "RadioTopBottomRightLeft";
            this.RadioTopBottomRightLeft.Size = new System.Drawing.Size(54, 54);
            this.RadioTopBottomRightLeft.TabIndex = 5;
            this.RadioTopBottomRightLeft.TabStop = true;
            this.RadioTopBottomRightLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioTopBottomRightLeft.UseVisualStyleBackColor = true;
            // 
            // RadioRightLeftBottomTop
            // 
            this.RadioRightLeftBottomTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioRightLeftBottomTop.AutoSize = true;
            this.RadioRightLeftBottomTop.Image = global::EvviVan.Properties.Resources.sort_order_rlbt;
            this.RadioRightLeftBottomTop.Location = new System.Drawing.Point(146, 87);
            this.RadioRightLeftBottomTop.Name = "RadioRightLeftBottomTop";
            this.RadioRightLeftBottomTop.Size = new System.Drawing.Size(54, 54);
            this.RadioRightLeftBottomTop.TabIndex = 6;
            this.RadioRightLeftBottomTop.TabStop = true;
            this.RadioRightLeftBottomTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioRightLeftBottomTop.UseVisualStyleBackColor = true;
            // 
            // RadioLeftRightBottomTop
            // 
            this.RadioLeftRightBottomTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioLeftRightBottomTop.AutoSize = true;
            this.RadioLeftRightBottomTop.Image = global::EvviVan.Properties.Resources.sort_order_lrbt;
            this.RadioLeftRightBottomTop.Location = new System.Drawing.Point(147, 27);
            this.RadioLeftRightBottomTop.Name = "RadioLeftRightBottomTop";
            this.RadioLeftRightBottomTop.Size = new System.Drawing.Size(54, 54);
            this.RadioLeftRightBottomTop.TabIndex = 2;
            this.RadioLeftRightBottomTop.TabStop = true;
            this.RadioLeftRightBottomTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioLeftRightBottomTop.UseVisualStyleBackColor = true;
            // 
            // RadioRightLeftTopBottom
            // 
            this.RadioRightLeftTopBottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioRightLeftTopBottom.AutoSize = true;
            this.RadioRightLeftTopBottom.Image = global::EvviVan.Properties.Resources.sort_order_rltb;
            this.RadioRightLeftTopBottom.Location = new System.Drawing.Point(27, 87);
            this.RadioRightLeftTopBottom.Name = "RadioRightLeftTopBottom";
            this.RadioRightLeftTopBottom.Size = new System.Drawing.Size(54, 54);
            this.RadioRightLeftTopBottom.TabIndex = 4;
            this.RadioRightLeftTopBottom.TabStop = true;
            this.RadioRightLeftTopBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioRightLeftTopBottom.UseVisualStyleBackColor = true;
            // 
            // RadioBottomTopLeftRight
            // 
            this.RadioBottomTopLeftRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioBottomTopLeftRight.AutoSize = true;
            this.RadioBottomTopLeftRight.Image = global::EvviVan.Properties.Resources.sort_order_btlr;
            this.RadioBottomTopLeftRight.Location = new System.Drawing.Point(207, 27);
            this.RadioBottomTopLeftRight.Name = "RadioBottomTopLeftRight";
            this.RadioBottomTopLeftRight.Size = new System.Drawing.Size(54, 54);
            this.RadioBottomTopLeftRight.TabIndex = 3;
            this.RadioBottomTopLeftRight.TabStop = true;
            this.RadioBottomTopLeftRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioBottomTopLeftRight.UseVisualStyleBackColor = true;
            // 
            // RadioTopBottomLeftRight
            // 
            this.RadioTopBottomLeftRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioTopBottomLeftRight.AutoSize = true;
            this.RadioTopBottomLeftRight.Image = global::EvviVan.Properties.Resources.sort_order_tblr;
            this.RadioTopBottomLeftRight.Location = new System.Drawing.Point(87, 27);
            this.RadioTopBottomLeftRight.Name = "RadioTopBottomLeftRight";
            this.RadioTopBottomLeftRight.Size = new System.Drawing.Size(54, 54);
            this.RadioTopBottomLeftRight.TabIndex = 1;
            this.RadioTopBottomLeftRight.TabStop = true;
            this.RadioTopBottomLeftRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioTopBottomLeftRight.UseVisualStyleBackColor = true;
            // 
            // RadioLeftRightTopBottom
            // 
            this.RadioLeftRightTopBottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.RadioLeftRightTopBottom.AutoSize = true;
            this.RadioLeftRightTopBottom.Image = global::EvviVan.Properties.Resources.sort_order_lrtb;
            this.RadioLeftRightTopBottom.Location = new System.Drawing.Point(27, 27);
            this.RadioLeftRightTopBottom.Name = "RadioLeftRightTopBottom";
            this.RadioLeftRightTopBottom.Size = new System.Drawing.Size(54, 54);
            this.RadioLeftRightTopBottom.TabIndex = 0;
            this.RadioLeftRightTopBottom.TabStop = true;
            this.RadioLeftRightTopBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RadioLeftRightTopBottom.UseVisualStyleBackColor = true;
            // 
            // ButtonFinish
            // 
            this.ButtonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonFinish.Enabled = false;
            this.ButtonFinish.Location = new System.Drawing.Point(249, 443);
            this.ButtonFinish.Name = "ButtonFinish";
            this.ButtonFinish.Size = new System.Drawing.Size(131, 23);
            this.ButtonFinish.TabIndex = 7;
            this.ButtonFinish.Text = "~ButtonFinish";
            this.ButtonFinish.UseVisualStyleBackColor = true;
            this.ButtonFinish.Click += new System.EventHandler(this.ButtonFinish_Click);
            // 
            // CheckOnlyUndesignated
            // 
            this.CheckOnlyUndesignated.AutoSize = true;
            this.CheckOnlyUndesignated.Location = new System.Drawing.Point(38, 131);
            this.CheckOnlyUndesignated.Name = "CheckOnlyUndesignated";
            this.CheckOnlyUndesignated.Size = new System.Drawing.Size(200, 17);
            this.CheckOnlyUndesignated.TabIndex = 2;
            this.CheckOnlyUndesignated.Text = "~OptionRenumberOnlyUndesignated";
            this.CheckOnlyUndesignated.UseVisualStyleBackColor = true;
            // 
            // CheckFirstPrimary
            // 
            this.CheckFirstPrimary.AutoSize = true;
            this.CheckFirstPrimary.Location = new System.Drawing.Point(38, 154);
            this.CheckFirstPrimary.Name = "CheckFirstPrimary";
            this.CheckFirstPrimary.Size = new System.Drawing.Size(242, 17);
            this.CheckFirstPrimary.TabIndex = 3;
            this.CheckFirstPrimary.Text = "~OptionRenumberFirstPrimaryThenSecondary";
            this.CheckFirstPrimary.UseVisualStyleBackColor = true;
            // 
            // DlgRenumberDesignationsProperties
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(554, 478);
            this.Controls.Add(this.CheckFirstPrimary);
            this.Controls.Add(this.CheckOnlyUndesignated);
            this.Controls.Add(this.ButtonFinish);
            this.Controls.Add(this.GroupSortDirection);
            this.Controls.Add(this.GroupObjectTypes);
            this.Controls.Add(this.ButtonPrevious);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRenumberDesignationsProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleRenumberDesignations";
            this.Load += new System.EventHandler(this.DlgRenumberDesignationsProperties_Load);
            this.GroupObjectTypes.ResumeLayout(false);
            this.GroupObjectTypes.PerformLayout();
            this.GroupSortDirection.ResumeLayout(false);
            this.GroupSortDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public System.Windows.Forms.Button ButtonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonNext;
        public System.Windows.Forms.Button ButtonPrevious;
        private System.Windows.Forms.GroupBox GroupObjectTypes;
        private System.Windows.Forms.GroupBox GroupSortDirection;
        private System.Windows.Forms.RadioButton RadioTopBottomLeftRight;
        private System.Windows.Forms.RadioButton RadioLeftRightTopBottom;
        private System.Windows.Forms.RadioButton RadioRightLeftTopBottom;
        private System.Windows.Forms.RadioButton RadioBottomTopLeftRight;
        private System.Windows.Forms.RadioButton RadioLeftRightBottomTop;
        private System.Windows.Forms.RadioButton RadioRightLeftBottomTop;
        private System.Windows.Forms.RadioButton RadioBottomTopRightLeft;
        private System.Windows.Forms.RadioButton RadioTopBottomRightLeft;
        public System.Windows.Forms.Button ButtonFinish;
        private System.Windows.Forms.CheckBox CheckFree;
        private System.Windows.Forms.CheckBox CheckUserDefined;
        private System.Windows.Forms.CheckBox CheckElectric;
        private System.Windows.Forms.CheckBox CheckFluidics;
        private System.Windows.Forms.CheckBox CheckOnlyUndesignated;
        private System.Windows.Forms.CheckBox CheckFirstPrimary;
    }
}
#pragma warning restore 1591
