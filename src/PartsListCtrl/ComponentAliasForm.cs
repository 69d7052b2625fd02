/*
 * Edits a component's detailed designation in a fixed dialog. On Load it draws a thumbnail of the
 * component and sets up a DetailedDesignationControl with the component, circuit, project and
 * _c118_ object. OK copies the control's results back to the component. The component must be
 * supplied through the four-argument constructor or Setup before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FTDomainTools;	// ドメインブック操作用ライブラリ
using GalriVia;
using DsgnCtrl;
using FTCircuit = GalriVia._c5f_;
using FTProject = GalriVia._ce9_;

namespace PartsListCtrl
{
    public class ComponentAliasForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label designationLabel;
        private DetailedDesignationControl designationBox;
        private System.Windows.Forms.PictureBox picBox;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        public System.Windows.Forms.Button ButtonHelp;
        private System.Windows.Forms.TextBox KeyBox;
        private System.Windows.Forms.TextBox ObjectBox;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ComponentAliasForm()
        {

            this.InitializeComponent();    //	Form Designerで実装したコントロールの配置を行う.
            GalriVia._c81_._fdd0_(this);
        }

        /// <summary>
        /// Setup leaves lkb unset, so a form built with the empty constructor plus Setup passes
        /// null for it.
        /// </summary>
        FTComponent c;
        FTCircuit circ;
        FTProject prj;
        FTDomainTools._c118_ lkb;
        public ComponentAliasForm(FTComponent comp, FTCircuit circuit, FTProject project, FTDomainTools._c118_ lkb)
        {

            this.InitializeComponent();    //	Form Designerで実装したコントロールの配置を行う.
            GalriVia._c81_._fdd0_(this);
            c = comp;
            circ = circuit;
            prj = project;
            this.lkb = lkb;

        }
        /// <summary>
        /// Only stores the references. OnLoad reads them, so calling this after loading changes
        /// nothing on screen.
        /// </summary>
        public void Setup(FTComponent comp, FTCircuit circuit, FTProject project)
        {
            c = comp;
            circ = circuit;
            prj = project;
        }
        private void displayPicture(FTComponent c)
        {
            Graphics g = picBox.CreateGraphics();
            try
            {
                // Working on a clone keeps the origin and extent changes below away from the
                // caller's component.
                FTComponent clone = (FTComponent)c.Clone(true, true, true);
                PointD origin = clone._f1539_.origin;
                if (clone._f1539_._f172f_ != null)
                {
                    // The origin moves down by the full height for Bottom and by half of it for
                    // Center: Y 10 with height 20 gives 30 or 20. The rectangle from _f1608_ then
                    // sets the clone's Y, height and width.
                    if (clone._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Bottom)
                        origin.Y += clone._f1539_.extent.Height;
                    else if (clone._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Center)
                        origin.Y += clone._f1539_.extent.Height / 2;
                    _s18_ rect = clone._f1539_._f172f_._f1608_(origin);
                    clone._f1539_.origin.Y = rect.Y;
                    clone._f1539_.extent.Height = rect.Height;
                    clone._f1539_.extent.Width = rect.Width;
                }
                // The thumbnail matches the picture box's client size; the bitmap stays with the
                // box while the Graphics is freed.
                Bitmap thumbnail = clone._f1116_(g, picBox.ClientSize.Width, picBox.ClientSize.Height, 0);
                picBox.Image = thumbnail;
            }
            finally
            {
                g.Dispose();
            }
        }

        private void OnLoad(object sender, System.EventArgs e)
        {

            // Stays -1 when the component returns no _ca3_ object.
            long objID = -1L;
            _ca3_ oDsg = c._f184a_();
            if (oDsg != null) objID = oDsg.ID;
            this.designationBox.Setup(
                c._f17f6_, c.designation, objID,
                circ, prj, null, KeyBox,
                ObjectBox, lkb, null, null);
            this.displayPicture(c);
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // The edited designation and the full identification built from it go back to the
            // component.
            FTComponent._c98_ d = this.designationBox.Designation;
            // A null result keeps the current value. The OK DialogResult then closes the form,
            // while Cancel or Escape closes it without this write-back.
            if (d != null) c._f17f6_ = d;
            if (this.designationBox.FullId != null) c.designation = this.designationBox.FullId;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            // form components
            this.designationBox = new DetailedDesignationControl();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.KeyBox = new System.Windows.Forms.TextBox();
            this.designationLabel = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.ObjectBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();

            // designationBox
            this.designationBox.Location = new System.Drawing.Point(8, 169);
            this.designationBox.Name = "designationBox";
            this.designationBox.Size = new System.Drawing.Size(534, 253);
            this.designationBox.TabIndex = 3;

            // ButtonHelp
            this.ButtonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonHelp.Location = new System.Drawing.Point(467, 443);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 6;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;

            // ButtonCancel
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(386, 443);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;

            // ButtonOK
            this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(305, 443);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);

            // KeyBox
            this.KeyBox.Location = new System.Drawing.Point(12, 143);
            this.KeyBox.Name = "KeyBox";
            this.KeyBox.ReadOnly = true;
            this.KeyBox.Size = new System.Drawing.Size(222, 20);
            this.KeyBox.TabIndex = 2;

            // designationLabel
            this.designationLabel.AutoSize = true;
            this.designationLabel.Location = new System.Drawing.Point(269, 120);
            this.designationLabel.Name = "designationLabel";
            this.designationLabel.Size = new System.Drawing.Size(56, 13);
            this.designationLabel.TabIndex = 0;
            this.designationLabel.Text = "~ObjectID";

            // picBox
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Location = new System.Drawing.Point(12, 12);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(222, 125);
            this.picBox.TabIndex = 17;
            this.picBox.TabStop = false;

            // ObjectBox
            this.ObjectBox.Location = new System.Drawing.Point(386, 117);
            this.ObjectBox.Name = "ObjectBox";
            this.ObjectBox.Size = new System.Drawing.Size(137, 20);
            this.ObjectBox.TabIndex = 1;

            // ComponentAliasForm
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(554, 478);
            this.Controls.Add(this.ObjectBox);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.KeyBox);
            this.Controls.Add(this.designationLabel);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.designationBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentAliasForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleDetailedDesignation";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// The detailed designation dialog under the name the terminal strip manager uses.
    /// </summary>
    public class DesignationDialog : ComponentAliasForm
    {
        public DesignationDialog(FTComponent comp, FTCircuit circuit, FTProject project, FTDomainTools._c118_ lkb)
            : base(comp, circuit, project, lkb)
        {
        }
    }
}
