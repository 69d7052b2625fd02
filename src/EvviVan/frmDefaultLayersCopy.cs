/*
 * Lets the user pick one circuit from a list and hands it back in newCirc. The controls are built
 * in code, and the form is then passed to _c81_._fdd0_. The caller shows the form as a dialog and
 * reads newCirc once it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Picks the circuit whose drawing layers the layer dialog (_c2a_) copies; newCirc is the
    /// chosen circuit after OK.
    /// </summary>
    public class frmDefaultLayersCopy : Form
    {
        public _c5f_ newCirc;
        private ListBox listCircuits;
        private Button ButtonOK;
        private Button ButtonCancel;

        public frmDefaultLayersCopy(List<_c5f_> circuits)
        {
            listCircuits = new ListBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            listCircuits.SetBounds(12, 12, 300, 200);
            listCircuits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (_c5f_ c in circuits) listCircuits.Items.Add(c);
            // A double-click on an entry works like OK: the choice goes into newCirc and the
            // dialog closes. A double-click with nothing selected does nothing.
            listCircuits.DoubleClick += (s, e) => { if (listCircuits.SelectedItem != null) ButtonOK.PerformClick(); };
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(156, 222, 75, 23);
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // This handler runs before the form closes with the button's DialogResult, so newCirc
            // is already set when the dialog returns. With an empty list, SelectedItem is null, so
            // newCirc stays null.
            ButtonOK.Click += (s, e) => newCirc = (_c5f_)listCircuits.SelectedItem;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(237, 222, 75, 23);
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new System.Drawing.Size(324, 257);
            Controls.AddRange(new Control[] { listCircuits, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~TitleDrawingLayers";
            _c81_._fdd0_(this);
            // The first circuit starts selected, so OK alone picks it without a click.
            if (listCircuits.Items.Count > 0) listCircuits.SelectedIndex = 0;
        }
    }
}
