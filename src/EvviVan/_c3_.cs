using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Lists the modified circuits and projects before they are closed. OK keeps in the caller's
    /// list only the checked entries, which the caller then saves; "No" empties the list, so
    /// nothing is saved; Cancel leaves the list as it was and the caller stops.
    /// </summary>
    public class _c3_ : Form
    {
        private ArrayList files;
        private Label labelQuestion;
        private CheckedListBox listFiles;
        private Button ButtonYes;
        private Button ButtonNo;
        private Button ButtonCancel;

        public _c3_(ArrayList unsaved)
        {
            files = unsaved;
            labelQuestion = new Label();
            listFiles = new CheckedListBox();
            ButtonYes = new Button();
            ButtonNo = new Button();
            ButtonCancel = new Button();
            labelQuestion.Text = _c81_._f14bb_("~QuestionSaveChanges");
            labelQuestion.SetBounds(12, 9, 376, 20);
            listFiles.SetBounds(12, 32, 376, 160);
            listFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listFiles.CheckOnClick = true;
            foreach (object item in files)
                listFiles.Items.Add(FileName(item), true);
            ButtonYes.Text = _c81_._f14bb_("~ButtonOK");
            ButtonYes.DialogResult = DialogResult.OK;
            ButtonYes.SetBounds(151, 202, 75, 23);
            ButtonYes.Click += ButtonYes_Click;
            ButtonNo.Text = DialogResult.No.ToString();
            ButtonNo.DialogResult = DialogResult.OK;
            ButtonNo.SetBounds(232, 202, 75, 23);
            ButtonNo.Click += ButtonNo_Click;
            ButtonCancel.Text = _c81_._f14bb_("~ButtonCancel");
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(313, 202, 75, 23);
            foreach (Button b in new Button[] { ButtonYes, ButtonNo, ButtonCancel })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(400, 237);
            Controls.AddRange(new Control[] { labelQuestion, listFiles, ButtonYes, ButtonNo, ButtonCancel });
            AcceptButton = ButtonYes;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = _c81_._f14bb_("~MenuItemSaveFile");
        }

        /// <summary>
        /// A circuit or project is shown by its file name, or by its description while it has none.
        /// </summary>
        private static string FileName(object item)
        {
            string name = null;
            if (item is _c5f_)
                name = string.IsNullOrEmpty(((_c5f_)item).file_name) ? ((_c5f_)item).description : ((_c5f_)item).file_name;
            else if (item is _ce9_)
                name = ((_ce9_)item).file_name;
            return string.IsNullOrEmpty(name) ? item.ToString() : Path.GetFileName(name);
        }

        private void ButtonYes_Click(object sender, System.EventArgs e)
        {
            // Unchecked entries are dropped from the end, so the indexes of the others stay valid.
            for (int i = files.Count - 1; i >= 0; i--)
                if (!listFiles.GetItemChecked(i))
                    files.RemoveAt(i);
        }

        private void ButtonNo_Click(object sender, System.EventArgs e)
        {
            files.Clear();
        }
    }
}
