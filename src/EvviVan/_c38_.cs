/*
 * Builds a small fixed-size modal dialog with one label, one text box and OK and Cancel buttons.
 * The buttons' DialogResult values, together with AcceptButton and CancelButton, let Enter or
 * Escape end ShowDialog with OK or Cancel without any click handler.
 */
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Asks for the name of a project or library folder. Callers set Text (title) and _fe32_
    /// before ShowDialog and read _fe32_.Text after OK; they check the name themselves.
    /// </summary>
    public class _c38_ : Form
    {
        public TextBox _fe32_;
        private Label labelName;
        private Button ButtonOK;
        private Button ButtonCancel;

        public _c38_()
        {
            labelName = new Label();
            _fe32_ = new TextBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            labelName.Text = "~LabelName";
            labelName.SetBounds(12, 15, 80, 20);
            _fe32_.SetBounds(96, 12, 220, 20);
            // Left and right anchors stretch the text box when the form gets wider, while both
            // buttons keep their distance from the bottom right corner.
            _fe32_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(160, 48, 75, 23);
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(241, 48, 75, 23);
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(328, 83);
            Controls.AddRange(new Control[] { labelName, _fe32_, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~TitleNewFolder";
            _c81_._fdd0_(this);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // This runs on Shown rather than in the constructor because callers fill _fe32_ only
            // after construction. Selecting everything then lets typing replace the preset name,
            // and Focus makes keystrokes go to the text box.
            _fe32_.SelectAll();
            _fe32_.Focus();
        }
    }
}
