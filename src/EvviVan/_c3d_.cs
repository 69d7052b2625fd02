/*
 * Shows the current export options in a fixed dialog and copies the edited values back into the
 * shared _c2e_ object only when OK is clicked, so Cancel leaves that object untouched. The
 * delimiter is a single char spread over three radio buttons: semicolon, comma, or any other char
 * typed into a one-character box.
 */
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Options of the parts list export to a text file (_c2d_._c3d_): column header line,
    /// quotation marks around the values and the column delimiter. OK writes them to the program
    /// settings (_fa3c_, _fa3d_, _fa3e_), which the export then uses.
    /// </summary>
    public class _c3d_ : Form
    {
        /// <summary>
        /// Shared with the caller; the form reads it in the constructor and writes to it only in
        /// ButtonOK_Click.
        /// </summary>
        private _c2d_._c2e_ options;
        private CheckBox CheckExportColumnHeader;
        private CheckBox CheckQuotation;
        private GroupBox GroupColumnDelimiter;
        private RadioButton OptionDelimiterSemicolon;
        private RadioButton OptionDelimiterComma;
        private RadioButton OptionDelimiterOther;
        private TextBox TextDelimiterOther;
        private Button ButtonOK;
        private Button ButtonCancel;

        public _c3d_(_c2d_._c2e_ opts)
        {
            options = opts;
            CheckExportColumnHeader = new CheckBox();
            CheckQuotation = new CheckBox();
            GroupColumnDelimiter = new GroupBox();
            OptionDelimiterSemicolon = new RadioButton();
            OptionDelimiterComma = new RadioButton();
            OptionDelimiterOther = new RadioButton();
            TextDelimiterOther = new TextBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();

            CheckExportColumnHeader.Text = "~OptionExportColumnHeader";
            CheckExportColumnHeader.SetBounds(12, 12, 260, 20);
            CheckQuotation.Text = "~OptionDoubleQuote";
            CheckQuotation.SetBounds(12, 36, 260, 20);
            GroupColumnDelimiter.Text = "~LabelColumnDelimiter";
            GroupColumnDelimiter.SetBounds(12, 62, 260, 96);
            OptionDelimiterSemicolon.Text = "~OptionDelimiterSemicolon";
            OptionDelimiterSemicolon.SetBounds(10, 18, 240, 20);
            OptionDelimiterComma.Text = "~OptionDelimiterComma";
            OptionDelimiterComma.SetBounds(10, 42, 240, 20);
            OptionDelimiterOther.Text = "~OptionDelimiterOther";
            OptionDelimiterOther.SetBounds(10, 66, 150, 20);
            TextDelimiterOther.SetBounds(166, 65, 30, 20);
            // One character matches the single char stored in _fa3e_, but the box can still be
            // empty, so the OK handler checks the length again.
            TextDelimiterOther.MaxLength = 1;
            OptionDelimiterOther.CheckedChanged += delegate { TextDelimiterOther.Enabled = OptionDelimiterOther.Checked; };
            // The three radio buttons share one group box, so they form a single exclusive group
            // and checking one clears the others.
            GroupColumnDelimiter.Controls.AddRange(new Control[] { OptionDelimiterSemicolon, OptionDelimiterComma, OptionDelimiterOther, TextDelimiterOther });
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(116, 170, 75, 23);
            // Click runs before the modal loop ends with DialogResult OK, so the options are
            // already written when ShowDialog returns.
            ButtonOK.Click += ButtonOK_Click;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(197, 170, 75, 23);
            ClientSize = new Size(284, 205);
            Controls.AddRange(new Control[] { CheckExportColumnHeader, CheckQuotation, GroupColumnDelimiter, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~MenuItemDrawPartsList";
            _c81_._fdd0_(this);

            // The values are loaded after the CheckedChanged handler is attached, so checking the
            // other option here also enables its text box.
            CheckExportColumnHeader.Checked = options._fa3c_;
            CheckQuotation.Checked = options._fa3d_;
            // For example, a stored tab character matches neither case, so "other" is checked and
            // the box shows that tab.
            if (options._fa3e_ == ';')
                OptionDelimiterSemicolon.Checked = true;
            else if (options._fa3e_ == ',')
                OptionDelimiterComma.Checked = true;
            else
            {
                OptionDelimiterOther.Checked = true;
                TextDelimiterOther.Text = options._fa3e_.ToString();
            }
            // This is needed for the semicolon and comma cases: the other option stays unchecked,
            // CheckedChanged never fires, and without this line the text box would stay enabled.
            TextDelimiterOther.Enabled = OptionDelimiterOther.Checked;
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // An empty "other" delimiter keeps the one set before.
            if (OptionDelimiterSemicolon.Checked)
                options._fa3e_ = ';';
            else if (OptionDelimiterComma.Checked)
                options._fa3e_ = ',';
            else if (TextDelimiterOther.Text.Length == 1)
                options._fa3e_ = TextDelimiterOther.Text[0];
            // Both check boxes are copied unconditionally, so they change even when the delimiter
            // keeps its old value.
            options._fa3c_ = CheckExportColumnHeader.Checked;
            options._fa3d_ = CheckQuotation.Checked;
        }
    }
}
