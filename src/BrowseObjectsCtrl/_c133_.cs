/*
 * Lets the user choose one circuit of a project from a list and hands it back once OK closes the
 * dialog with DialogResult.OK. The constructor fills the list from prj._f1bf4_ and preselects the
 * first entry. OK, Enter (the AcceptButton) and a double-click on the list all end in
 * buttonOK_Click, while Cancel leaves _f2306_ untouched.
 */
using System;
using System.Windows.Forms;
using GalriVia;

namespace BrowseObjectsCtrl
{
    /// <summary>
    /// Asks which circuit of the project a new terminal strip or cable belongs to. The chosen
    /// circuit is in _f2306_ after OK.
    /// </summary>
    public class _c133_ : Form
    {
        /// <summary>
        /// The chosen circuit; null until OK.
        /// </summary>
        public _c5f_ _f2306_;

        private Label labelMessage;
        private ListBox listCircuits;
        private Button buttonOK;
        private Button buttonCancel;

        private class CircuitItem
        {
            public _c5f_ circ;
            public string text;
            /// <summary>
            /// ListBox shows each entry through ToString, so text is what the user reads.
            /// </summary>
            public override string ToString() { return text; }
        }

        /// <summary>
        /// message is the "~" key of the question shown above the list; cable chooses the title
        /// (new cable or new terminal strip).
        /// </summary>
        public _c133_(_ce9_ prj, string message, bool cable)
        {
            InitializeComponent();
            this.Text = cable ? "~TitleNewCable" : "~TitleNewTerminalStrip";
            this.labelMessage.Text = message;
            GalriVia._c81_._fdd0_(this);

            if (prj != null && prj._f1bf4_ != null)
                foreach (_c5f_ c in prj._f1bf4_)
                {
                    CircuitItem item = new CircuitItem();
                    item.circ = c;
                    // Circuits are listed by their path in the project tree.
                    item.text = prj._f1bf4_._f1be1_(c);
                    // A null or empty path falls back to file_name, so an entry is blank only when
                    // both are empty.
                    if (string.IsNullOrEmpty(item.text)) item.text = c.file_name;
                    listCircuits.Items.Add(item);
                }
            // When prj or its _f1bf4_ is null, or the project has no circuits, nothing is selected
            // and OK stays disabled, which leaves only Cancel.
            if (listCircuits.Items.Count > 0) listCircuits.SelectedIndex = 0;
            buttonOK.Enabled = listCircuits.SelectedIndex >= 0;
        }

        private void listCircuits_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listCircuits.SelectedIndex >= 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            CircuitItem item = listCircuits.SelectedItem as CircuitItem;
            // Enter pressed on an empty list returns here without closing the dialog.
            if (item == null) return;
            _f2306_ = item.circ;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listCircuits_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the OK path, including its guard against having no selection.
            buttonOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.listCircuits = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelMessage.Location = new System.Drawing.Point(8, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(336, 32);
            this.listCircuits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listCircuits.Location = new System.Drawing.Point(8, 44);
            this.listCircuits.Name = "listCircuits";
            this.listCircuits.Size = new System.Drawing.Size(336, 212);
            this.listCircuits.TabIndex = 0;
            this.listCircuits.SelectedIndexChanged += new EventHandler(this.listCircuits_SelectedIndexChanged);
            this.listCircuits.DoubleClick += new EventHandler(this.listCircuits_DoubleClick);
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(188, 264);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(269, 264);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "~ButtonCancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 295);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.listCircuits);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "_c133_";
            this.ResumeLayout(false);
        }
    }
}
