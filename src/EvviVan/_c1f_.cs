using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Result of the drawing check: one entry per warning kind with the number of hits found
    /// (_f13c4_). The checked kinds (_f13c3_) stay marked in the drawing after OK.
    /// </summary>
    public class _c1f_ : Form
    {
        private _c5f_._c7d_ warnings;
        private CheckedListBox listWarnings;
        private Button ButtonOK;
        private Button ButtonCancel;

        public _c1f_(_c5f_._c7d_ drawing_warnings)
        {
            warnings = drawing_warnings;
            listWarnings = new CheckedListBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            listWarnings.SetBounds(12, 12, 420, 200);
            listWarnings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listWarnings.CheckOnClick = true;
            // Entries keep the order of _f13d3_, so list index i is warning i.
            foreach (_c5f_._c7c_ option in warnings._f13d3_)
                listWarnings.Items.Add(option.ToString() + " (" + option._f13c4_.ToString() + ")", option._f13c3_);
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(276, 222, 75, 23);
            ButtonOK.Click += ButtonOK_Click;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(357, 222, 75, 23);
            ButtonOK.Anchor = ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(444, 257);
            Controls.AddRange(new Control[] { listWarnings, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~TabPageDrawingWarnings";
            _c81_._fdd0_(this);
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < warnings._f13d3_.Count; i++)
                warnings._f13d3_[i]._f13c3_ = listWarnings.GetItemChecked(i);
        }
    }
}
