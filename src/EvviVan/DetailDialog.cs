/*
 * Builds in code a fixed-size dialog with labels for a catalogue item, a list of its variants
 * taken from item._f75c_, a length box and an amount box. The public boxes and labels are for the
 * caller to fill and to read. OK checks only the boxes that are visible and stores no parsed
 * values, so the caller parses the text itself.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Details of a catalogue item before it is inserted (_c26_): the variant (one of the item's
    /// customer part numbers) as users_item, the length within min_length..max_length and the
    /// amount. The caller fills the labels and reads the text boxes after OK.
    /// </summary>
    public class DetailDialog : Form
    {
        /// <summary>
        /// Set only when the list holds two or more variants. It is null after OK for one variant
        /// or none, and also when the selected entry is not a _cf9_.
        /// </summary>
        public _cf4_._cf8_._cf9_ users_item;
        /// <summary>
        /// Inclusive bounds for the length check on OK. Both default to 0, so unless the caller
        /// sets them, only a length of 0 passes.
        /// </summary>
        public double min_length;
        public double max_length;
        public TextBox textBoxCount;
        public Label labelCount;
        public TextBox textBoxLength;
        public Label labelLengthRange;
        public Label labelLengthDesc;
        public Label labelPart;
        public Label labelType;
        public Label labelRefNo;
        private ListBox listVariants;
        public Button ButtonOK;
        public Button ButtonCancel;

        public DetailDialog(_cf4_._cf8_ item)
        {
            labelPart = new Label();
            labelType = new Label();
            labelRefNo = new Label();
            listVariants = new ListBox();
            labelLengthDesc = new Label();
            textBoxLength = new TextBox();
            labelLengthRange = new Label();
            labelCount = new Label();
            textBoxCount = new TextBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            labelPart.SetBounds(12, 12, 360, 16);
            labelType.SetBounds(12, 32, 360, 16);
            labelRefNo.SetBounds(12, 52, 360, 16);
            labelRefNo.Text = "";
            listVariants.SetBounds(12, 74, 360, 82);
            listVariants.Name = "listVariants";
            if (item._f75c_ != null)
                foreach (object variant in item._f75c_) listVariants.Items.Add(variant);
            // A single variant needs no choice, so the list is shown only for two or more. The
            // first entry is selected even when the list is hidden.
            listVariants.Visible = listVariants.Items.Count > 1;
            if (listVariants.Items.Count > 0) listVariants.SelectedIndex = 0;
            labelLengthDesc.SetBounds(12, 166, 150, 16);
            textBoxLength.SetBounds(168, 163, 90, 20);
            textBoxLength.Name = "textBoxLength";
            labelLengthRange.SetBounds(264, 166, 108, 16);
            labelCount.SetBounds(12, 192, 150, 16);
            labelCount.Text = "~QUATEREXAmountOfItems";
            textBoxCount.SetBounds(168, 189, 90, 20);
            textBoxCount.Name = "textBoxCount";
            // The amount must parse as a uint, so negative numbers, decimals and values above
            // 4294967295 are refused, while 0 passes.
            textBoxCount.Text = "1";
            ButtonOK.SetBounds(216, 222, 75, 23);
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            ButtonCancel.SetBounds(297, 222, 75, 23);
            ButtonCancel.Text = "~ButtonCancel";
            // Cancel closes a modal dialog through its DialogResult alone, without checks, and
            // leaves users_item unchanged.
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(384, 257);
            Controls.AddRange(new Control[] { labelPart, labelType, labelRefNo, listVariants, labelLengthDesc, textBoxLength, labelLengthRange, labelCount, textBoxCount, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DetailDialog";
            Text = "~TitleDetails";
            _c81_._fdd0_(this);
        }

        /// <summary>
        /// A length outside the range or an amount that is no number keeps the dialog open. The
        /// chosen variant becomes users_item when the item has more than one.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            double length;
            uint count;
            // Commas become dots and parsing uses the invariant culture, so "12,5" and "12.5" both
            // read as 12.5. With min 10 and max 20 that passes, but "25", "abc" and "1,250.5"
            // (read as "1.250.5") fail.
            bool length_ok = !textBoxLength.Visible || (double.TryParse(textBoxLength.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out length) && length >= min_length && length <= max_length);
            bool count_ok = !textBoxCount.Visible || uint.TryParse(textBoxCount.Text, out count);
            if (!length_ok || !count_ok)
            {
                MessageBox.Show(_c81_._f14bb_("~ErrorInvalidInput"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Keeps a modal dialog open after the message, and the boxes keep their text so it
                // can be corrected.
                DialogResult = DialogResult.None;
                return;
            }
            users_item = listVariants.Items.Count > 1 ? listVariants.SelectedItem as _cf4_._cf8_._cf9_ : null;
            DialogResult = DialogResult.OK;
        }
    }
}
