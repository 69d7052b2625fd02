using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Properties of a cross reference (a group or text with _f17c4_ set): its reference label
    /// _f1583_, whether it links to the other references with the same label (_f1584_) and
    /// whether the target shown is the partner's formatted number (_f17c5_). The window is keyed
    /// by the component ID _f48_ and is in the main window's _f9bd_ list while open.
    /// </summary>
    public class _c17_ : Form
    {
        private _c5f_ circ;
        private _c2d_ parentWindow;
        private long componentId;
        private Label labelReference;
        private TextBox textReference;
        private CheckBox checkLink;
        private CheckBox checkNumber;
        private Button ButtonOK;
        private Button ButtonApply;
        private Button ButtonCancel;

        public long _f48_
        {
            get { return componentId; }
        }

        public _c17_(_c5f_ circuit, long id, _c2d_ parent_wnd)
        {
            labelReference = new Label();
            textReference = new TextBox();
            checkLink = new CheckBox();
            checkNumber = new CheckBox();
            ButtonOK = new Button();
            ButtonApply = new Button();
            ButtonCancel = new Button();
            labelReference.Text = "~LabelReferenceLabel";
            labelReference.SetBounds(12, 15, 110, 20);
            textReference.SetBounds(126, 12, 200, 20);
            checkLink.Text = "~OptionIsLink";
            checkLink.SetBounds(12, 42, 314, 20);
            checkNumber.Text = "~LabelNumber";
            checkNumber.SetBounds(12, 66, 314, 20);
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.SetBounds(89, 100, 75, 23);
            ButtonOK.Click += ButtonOK_Click;
            ButtonApply.Text = "~ButtonApply";
            ButtonApply.SetBounds(170, 100, 75, 23);
            ButtonApply.Click += ButtonApply_Click;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.SetBounds(251, 100, 75, 23);
            ButtonCancel.Click += delegate { Close(); };
            ClientSize = new Size(338, 135);
            Controls.AddRange(new Control[] { labelReference, textReference, checkLink, checkNumber, ButtonOK, ButtonApply, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~TitleCrossReference";
            _c81_._fdd0_(this);

            circ = circuit;
            parentWindow = parent_wnd;
            componentId = id;
            parentWindow._f9bd_.Add(this);
            FormClosed += delegate { parentWindow._f9bd_.Remove(this); };
        }

        /// <summary>
        /// Loads the cross reference into the controls; the window closes when it no longer
        /// exists.
        /// </summary>
        public void _f5c_()
        {
            FTComponent component = circ._f1bc_(componentId);
            if (component == null)
            {
                Close();
                return;
            }
            circ._f127c_();
            textReference.Text = component._f1583_ ?? "";
            checkLink.Checked = component._f1584_;
            checkNumber.Checked = component._f17c5_;
            circ._f127e_();
        }

        private bool Apply()
        {
            FTComponent component = circ._f1bc_(componentId);
            if (component == null)
            {
                Close();
                return false;
            }
            // Same bracket as the other property windows, so the change is one undo step.
            circ._f127c_();
            circ._f127f_();
            circ._f12c6_();
            component._f1583_ = textReference.Text;
            component._f1584_ = checkLink.Checked;
            component._f17c5_ = checkNumber.Checked;
            component._f11ef_();
            circ._f12e9_("~ActionEditProperties", true);
            circ._f127e_();
            parentWindow._ffe_(circ, true);
            return true;
        }

        private void ButtonApply_Click(object sender, System.EventArgs e)
        {
            Apply();
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            if (Apply())
                Close();
        }
    }
}
