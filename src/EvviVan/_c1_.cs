/*
 * Asks for the name and, optionally, the data type of a column to add, then leaves the result in
 * _f1b_ and _f1c_ for the caller. The languages argument switches between a free-text attribute
 * name and a fixed pick list of language idents. In language mode the type list is hidden. The OK
 * handler validates the trimmed name against the caller's list and keeps the dialog open on bad
 * input. On good input it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// New column of a product database or translation table (ManageDataBase): its name _f1b_ and
    /// data type _f1c_. For a translation table the name is one of the languages; a name already
    /// used by a column is refused.
    /// </summary>
    public class _c1_ : Form
    {
        /// <summary>
        /// Set only by a successful OK; after Cancel it stays null.
        /// </summary>
        public string _f1b_;
        /// <summary>
        /// Defaults to string, which is also what the untouched type list yields in language mode.
        /// </summary>
        public Type _f1c_ = typeof(string);
        private List<string> existingCaptions;
        private ComboBox comboName;
        private ComboBox comboType;
        private Label labelName;
        private Label labelType;
        public Button ButtonOK;
        public Button ButtonCancel;

        /// <summary>
        /// captions may be null, which turns the duplicate check off; with_type only matters when
        /// languages is null.
        /// </summary>
        public _c1_(List<string> captions, bool with_type, GalriVia._c5d_._sc_[] languages)
        {
            existingCaptions = captions;
            labelName = new Label();
            labelType = new Label();
            comboName = new ComboBox();
            comboType = new ComboBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            labelName.AutoSize = labelType.AutoSize = true;
            labelName.Location = new System.Drawing.Point(12, 15);
            labelName.Text = languages != null ? "~LabelLanguage" : "~LabelAttribute";
            labelType.Location = new System.Drawing.Point(12, 42);
            labelType.Text = "~LabelType";
            comboName.SetBounds(120, 12, 232, 21);
            comboName.Name = "comboName";
            if (languages != null)
            {
                // Here the name can only be picked from the list, so with nothing picked Text is
                // empty and OK refuses it.
                comboName.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (GalriVia._c5d_._sc_ lang in languages) comboName.Items.Add(lang.ident);
            }
            comboType.SetBounds(120, 39, 232, 21);
            comboType.Name = "comboType";
            comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            // The order of these entries is the order that ButtonOK_Click maps to types: 0 string,
            // 1 double, 2 int.
            comboType.Items.AddRange(new object[] { GalriVia._c81_._f14bb_("~DataTypeString"), GalriVia._c81_._f14bb_("~DataTypeNumber"), GalriVia._c81_._f14bb_("~DataTypeInteger") });
            comboType.SelectedIndex = 0;
            labelType.Visible = comboType.Visible = with_type && languages == null;
            ButtonOK.SetBounds(196, 74, 75, 23);
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            ButtonCancel.SetBounds(277, 74, 75, 23);
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(364, 109);
            Controls.AddRange(new Control[] { labelName, comboName, labelType, comboType, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "_c1_";
            Text = languages != null ? "~ButtonAddLanguage" : "~ButtonAddAttribute";
            GalriVia._c81_._fdd0_(this);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            string name = comboName.Text.Trim();
            // List.Contains compares case-sensitively after trimming: with captions {"Price"}, the
            // input " Price " is refused but "price" is accepted.
            if (name.Length < 1 || (existingCaptions != null && existingCaptions.Contains(name)))
            {
                MessageBox.Show(GalriVia._c81_._f14bb_("~ErrorInvalidInput"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // DialogResult None keeps the modal dialog open so the input can be corrected.
                DialogResult = DialogResult.None;
                return;
            }
            _f1b_ = name;
            // Any index other than 1 or 2, including the default 0, gives string.
            _f1c_ = comboType.SelectedIndex == 1 ? typeof(double) : comboType.SelectedIndex == 2 ? typeof(int) : typeof(string);
            DialogResult = DialogResult.OK;
        }
    }
}
