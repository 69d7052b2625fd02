/*
 * A dialog for editing a description and a file name: the caller sets description, file_name and
 * optionally the read-only flag, shows the form, and reads both fields back after OK. Load copies
 * the fields into the text boxes. OK validates a changed file name against the disk before storing
 * both values. Browse opens a chooser whose picked path only updates the text box, so file_name
 * changes only when OK runs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GalriVia;
using GalriVia.Controls;

namespace EvviVan
{
    public class _c47_ : Form
    {
        public string description;
        public string file_name;
        private GalriVia._cba_ knowledgeBase;
        public bool fileNameReadOnly;
        /// <summary>
        /// Must be set before the form loads, because Load is the only place the flag is read.
        /// </summary>
        public bool _ffd9_ { get { return fileNameReadOnly; } set { fileNameReadOnly = value; } }

        /// <summary>
        /// The knowledge base is kept only to build the chooser in ButtonBrowse_Click.
        /// </summary>
        public _c47_(GalriVia._cba_ kb)
        {
            knowledgeBase = kb;
            InitializeComponent();
            // Runs after InitializeComponent so the controls it receives already exist.
            GalriVia._c81_._fdd0_(this);
        }

        /// <summary>
        /// With no file name given, the name box is read-only and Browse is disabled, leaving only
        /// the description editable. In read-only mode Browse is hidden and the name box widens
        /// from 215 to the description box's 332.
        /// </summary>
        private void FormRename_Load(object sender, EventArgs e)
        {
            if (description != null) textBoxDescription.Text = description;
            if (file_name != null)
            {
                if (fileNameReadOnly)
                {
                    ButtonBrowse.Visible = false;
                    textBoxFileName.Width = textBoxDescription.Width;
                    textBoxFileName.ReadOnly = true;
                }
                textBoxFileName.Text = file_name;
            }
            else
            {
                ButtonBrowse.Enabled = false;
                textBoxFileName.ReadOnly = true;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                description = textBoxDescription.Text;
                if (file_name != null && textBoxFileName.Text != null && file_name.ToLowerInvariant() != textBoxFileName.Text.ToLowerInvariant())
                {
                    try
                    {
                        // A refused name keeps the user in the dialog to choose another name.
                        if (File.Exists(textBoxFileName.Text))
                        {
                            DialogResult dr = MessageBox.Show(_c81_._f14bb_("~QuestionConfirmReplace"), "FluidDraw Demo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (dr != DialogResult.Yes)
                            {
                                this.DialogResult = DialogResult.None;
                                return;
                            }
                        }
                        else
                        {
                            try
                            {
                                // A name that does not exist yet is tested by creating it, so a
                                // confirmed rename leaves an empty file at the new path. Any
                                // exception from the path counts as an invalid path.
                                FileStream fs = File.Create(textBoxFileName.Text);
                                if (!fs.CanWrite)
                                {
                                    MessageBox.Show(_c81_._f14bb_("~MessageFailedToSaveFile"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    this.DialogResult = DialogResult.None;
                                    return;
                                }
                                else fs.Close();
                            }
                            catch
                            {
                                MessageBox.Show(_c81_._f14bb_("~MessageInvalidFilePath"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.DialogResult = DialogResult.None;
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                file_name = textBoxFileName.Text;
            }
            catch
            {
            }
            // ButtonOK has no DialogResult of its own, so OK is set here; any exception swallowed
            // by the outer catches also ends here with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The chooser starts at the current file_name rather than the edited text, and filters for
        /// .circ files with an "all files" fallback.
        /// </summary>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            _cf4_ fab = new _cf4_(knowledgeBase);
            _cb7_ cc = new _cb7_(new _cf4_.GetBitmapFromFileDelegate(fab._f196f_), true);
            cc._f1b87_.FileName = file_name;
            cc._f1b77_ = _f1b83_.Bottom;
            cc._f1b87_.AddExtension = true;
            cc._f1b87_.DefaultExt = "circ";
            cc._f1b87_.Filter = _c81_._f14bb_("~FileTypeCircuitFiles") + " (.circ)|*.circ|" + _c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            DialogResult dr = cc.ShowDialog(this);
            // FileName is read before Dispose on the next line.
            string nfile = cc._f1b87_.FileName;
            cc.Dispose();
            if (dr == DialogResult.OK) textBoxFileName.Text = nfile;
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base form dispose its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions beginning with "~" are keys; Cancel closes through its DialogResult and the
        /// Cancel/Accept buttons bind Esc and Enter.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(349, 99);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 6;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(268, 99);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 5;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(11, 59);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(93, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "~LabelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(92, 56);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(332, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(11, 22);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(84, 13);
            this.labelFileName.TabIndex = 2;
            this.labelFileName.Text = "~LabelFileName";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(92, 22);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(215, 20);
            this.textBoxFileName.TabIndex = 3;
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Location = new System.Drawing.Point(313, 20);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new System.Drawing.Size(111, 23);
            this.ButtonBrowse.TabIndex = 4;
            this.ButtonBrowse.Text = "~ButtonBrowse";
            this.ButtonBrowse.UseVisualStyleBackColor = true;
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "circ";
            this.saveFileDialog.FileName = ".circ";
            this.saveFileDialog.Filter = "Symbol Files (.circ)|*.circ|All Files|*.*";
            // 
            // FormRename
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(436, 134);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRename";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleRenameCircuit";
            this.Load += new System.EventHandler(this.FormRename_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        public Button ButtonCancel;
        public Button ButtonOK;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private Label labelFileName;
        private TextBox textBoxFileName;
        private Button ButtonBrowse;
        private SaveFileDialog saveFileDialog;
    }
}
