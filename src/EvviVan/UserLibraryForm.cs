/*
 * Shows the given strings in a list and hands back the one the user picks in the public field str,
 * with DialogResult.OK. A double-click or the OK button (both run ListLibDblClick) copies the
 * selected item and closes the form. OK is disabled at load and enabled once a row is selected.
 * Cancel closes through its own DialogResult and leaves str as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;
namespace EvviVan
{
   public class UserLibraryForm : Form
   {
      /// <summary>
      /// Stays null until ListLibDblClick runs with a selected item.
      /// </summary>
      public string str;
      private Button ButOk;
      private Button ButCancel;
      private ListBox ListLib;
      public Button ButtonHelp;
      private IContainer components;

      public UserLibraryForm()
      {
         InitializeComponent();
         GalriVia._c81_._fdd0_(this);
         // Trim('.') removes dots at both ends of the title after _c81_._fdd0_ has run, so
         // "Pick..." becomes "Pick".
         var local_name = this.Text.Trim('.');
         this.Text = local_name;
      }
      /// <summary>
      /// Offers the given entries; after OK, str holds the chosen one.
      /// </summary>
      public UserLibraryForm(string[] entries) : this()
      {
         ListLib.Items.AddRange(entries);
      }
      // Event handlers
      void UserLibraryForm_Load(object sender, System.EventArgs e)
      {
         // OK is also the AcceptButton, so starting it disabled keeps Enter from closing the form
         // before a row is selected.
         ButOk.Enabled = false;
      }
      void ListLibDblClick(object sender, System.EventArgs e)
      {
         // A double-click on empty list space arrives with no selected item, and str is then left
         // untouched.
         if (ListLib.SelectedItem == null) return;
         str = ListLib.SelectedItem.ToString();
         DialogResult = DialogResult.OK;
         Close();
      }
      void ListLibSelectedIndexChanged(object sender, System.EventArgs e)
      {
         // SelectedIndex is -1 when nothing is selected, so OK follows the selection.
         ButOk.Enabled = ListLib.SelectedIndex >= 0;
      }
      void ButtonHelp_Click(object sender, EventArgs e)
      {
         _c81_._f14b6_(this, "dialog-comp-props-tab-text");
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null) components.Dispose();
         base.Dispose(disposing);
      }
   #region Windows Forms Designer generated code
      void InitializeComponent()
      {
         this.ListLib = new System.Windows.Forms.ListBox();
         this.ButtonHelp = new System.Windows.Forms.Button();
         this.ButCancel = new System.Windows.Forms.Button();
         this.ButOk = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // ListLib
         //
         this.ListLib.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.ListLib.FormattingEnabled = true;
         this.ListLib.Location = new System.Drawing.Point(0, 0);
         this.ListLib.Margin = new System.Windows.Forms.Padding(0);
         this.ListLib.Name = "ListLib";
         this.ListLib.Size = new System.Drawing.Size(292, 212);
         this.ListLib.TabIndex = 0;
         this.ListLib.SelectedIndexChanged += new System.EventHandler(this.ListLibSelectedIndexChanged);
         this.ListLib.DoubleClick += new System.EventHandler(this.ListLibDblClick);
         // 
         // ButtonHelp
         //
         this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonHelp.Location = new System.Drawing.Point(205, 231);
         this.ButtonHelp.Name = "ButtonHelp";
         this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
         this.ButtonHelp.TabIndex = 32;
         this.ButtonHelp.Text = "~ButtonHelp";
         this.ButtonHelp.UseVisualStyleBackColor = true;
         this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
         // 
         // ButCancel
         //
         this.ButCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.ButCancel.Location = new System.Drawing.Point(124, 231);
         this.ButCancel.Name = "ButCancel";
         this.ButCancel.Size = new System.Drawing.Size(75, 23);
         this.ButCancel.TabIndex = 31;
         this.ButCancel.Text = "~ButtonCancel";
         this.ButCancel.UseVisualStyleBackColor = true;
         // 
         // ButOk
         //
         this.ButOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ButOk.Location = new System.Drawing.Point(33, 231);
         this.ButOk.Name = "ButOk";
         this.ButOk.Size = new System.Drawing.Size(85, 23);
         this.ButOk.TabIndex = 30;
         this.ButOk.Text = "~ButtonSelect";
         this.ButOk.UseVisualStyleBackColor = true;
         this.ButOk.Click += new System.EventHandler(this.ListLibDblClick);
         // 
         // UserLibraryForm
         //
         this.AcceptButton = this.ButOk;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.ButCancel;
         this.ClientSize = new System.Drawing.Size(292, 266);
         this.Controls.Add(this.ButtonHelp);
         this.Controls.Add(this.ButCancel);
         this.Controls.Add(this.ButOk);
         this.Controls.Add(this.ListLib);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(300, 300);
         this.Name = "UserLibraryForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "~ButtonPredefinedVariable";
         this.Load += new System.EventHandler(this.UserLibraryForm_Load);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
