/*
 * Presents a panel of image buttons, spread over four group boxes, for picking one value of
 * FTComponent._c8e_._f15bc_, and reports each pick through callBack. A caller sets style, the four
 * side flags and showInterruption, then calls Setup. Setup checks the matching button, enables
 * only the buttons whose sides are available and grays out the images of disabled ones. Checking a
 * button runs radioButton_CheckedChanged, which clears every other button through UncheckOthers,
 * maps the checked button back to a style value and invokes callBack. Buttons do not toggle on
 * their own; a click handler that flips Checked is attached to them on the first timer tick after
 * Load.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using EvviVan.Properties;
using EvviVan;

namespace EvviVan
{
    /// <summary>
    /// The four group boxes sit directly in Controls, and every selectable button sits directly in
    /// one of them; GetRadioButtons depends on exactly that two-level nesting.
    /// </summary>
    public class _c59_ : System.Windows.Forms.UserControl
    {
        #region Component Designer Generated Code
        /// <summary>
        /// Set by the first timer tick so that the Click handlers are attached once after a Load;
        /// ucElectricStyle_Load clears it again.
        /// </summary>
        private bool done;
        /// <summary>
        /// Holds timerClick, which was created with this container, so Dispose releases the timer
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButtonSNW;
        private System.Windows.Forms.RadioButton radioButtonNSW;
        private System.Windows.Forms.RadioButton radioButtonWNS;
        private System.Windows.Forms.RadioButton radioButtonWSN;
        private System.Windows.Forms.RadioButton radioButtonSNE;
        private System.Windows.Forms.RadioButton radioButtonNSE;
        private System.Windows.Forms.RadioButton radioButtonENS;
        private System.Windows.Forms.RadioButton radioButtonESN;
        private System.Windows.Forms.RadioButton radioButtonNWE;
        private System.Windows.Forms.RadioButton radioButtonNEW;
        private System.Windows.Forms.RadioButton radioButtonEWN;
        private System.Windows.Forms.RadioButton radioButtonWEN;
        private System.Windows.Forms.RadioButton radioButtonSWE;
        private System.Windows.Forms.RadioButton radioButtonSEW;
        private System.Windows.Forms.RadioButton radioButtonEWS;
        private System.Windows.Forms.RadioButton radioButtonWES;
        private System.Windows.Forms.RadioButton radioButtonNormal;
        private System.Windows.Forms.RadioButton radioButtonSmall;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.RadioButton radioButtonRxL;
        private System.Windows.Forms.RadioButton radioButtonRxR;
        private System.Windows.Forms.RadioButton radioButtonRxN;
        private System.Windows.Forms.RadioButton radioButtonRxS;
        private System.Windows.Forms.RadioButton radioButtonBRS;
        private System.Windows.Forms.RadioButton radioButtonBRN;
        private System.Windows.Forms.RadioButton radioButtonBRW;
        private System.Windows.Forms.RadioButton radioButtonBRE;
        private System.Windows.Forms.GroupBox groupBoxJunction;
        private System.Windows.Forms.GroupBox groupBoxBridge;
        private System.Windows.Forms.GroupBox groupBoxInterruption;
        private System.Windows.Forms.GroupBox groupBoxDistributor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelBridgeNote;
        private System.Windows.Forms.Timer timerClick;
        #endregion

        /// <summary>
        /// Current selection. Setup reads it to choose which button to check, and
        /// radioButton_CheckedChanged overwrites it after a pick; UncheckOthers sets it to
        /// Undefined in between. Undefined matches no button, so Setup then checks none.
        /// </summary>
        public GalriVia.FTComponent._c8e_._f15bc_ style;

        public delegate void CallBackDelegate(FTComponent._c8e_._f15bc_ style);
        /// <summary>
        /// Invoked with the new style each time a button becomes checked, including checks made by
        /// Setup; if left null, selections are only stored in style.
        /// </summary>
        public CallBackDelegate callBack;

        /// <summary>
        /// Which sides are available. Only Setup reads these four flags, so change them before
        /// calling it. Junction buttons need all three sides in their name; bridge and interruption
        /// buttons need just one of two opposite sides.
        /// </summary>
        public bool north = true;
        public bool south = true;
        public bool east = true;
        public bool west = true;
        /// <summary>
        /// When false, Setup hides the interruption group, unless one of its four buttons is
        /// checked.
        /// </summary>
        public bool showInterruption = true;

        public _c59_()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Collects buttons only one level down: the RadioButton children of top-level GroupBoxes.
        /// A RadioButton placed directly on the control, or nested deeper, would be skipped by
        /// UpdateImages, UncheckOthers, GetSelectedBitmap and the Click wiring. Builds a new list
        /// on each call, in Controls order, and returns an empty list if there are no group boxes.
        /// </summary>
        private List<RadioButton> GetRadioButtons()
        {
            List<RadioButton> list = new List<RadioButton>();

            foreach (Control ctrl in Controls)
            {
                if (ctrl is GroupBox)
                {
                    foreach (Control control in ctrl.Controls)
                        if (control is RadioButton)
                        {
                            RadioButton rb = (RadioButton)control;
                            list.Add(rb);
                        }
                }
            }

            return list;
        }

        /// <summary>
        /// Replaces each disabled button's image with a grayscale version and restores it once the
        /// button is enabled again. The first time a button is seen disabled, its original image is
        /// saved in Tag. The gray copy is always built from Tag, so repeated calls never gray an
        /// already gray image.
        /// </summary>
        private void UpdateImages()
        {
            // Any exception ends the whole pass silently, so buttons after the failing one keep
            // their previous images.
            try
            {
                foreach (RadioButton rb in GetRadioButtons())
                {
                    if (!rb.Enabled && rb.Image != null)
                    {
                        if (rb.Tag == null)
                            rb.Tag = rb.Image;

                        // A temporary copy of the saved original is handed to GrayScale and
                        // disposed when the block ends; continue skips the restore step below for
                        // this button.
                        using (Bitmap _bitmap = new Bitmap((Image)rb.Tag))
                        {
                            rb.Image = FormTools.GrayScale(_bitmap, Color.Black, Color.LightGray);
                            continue;
                        }
                    }

                    // Enabled buttons get back the saved original, and so do disabled ones that
                    // have no image. A button that was never disabled has a null Tag and keeps its
                    // designer image.
                    if (rb.Tag != null && rb.Tag is Image)
                        rb.Image = (Image)rb.Tag;
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps a style value to its button. The INT values map to the Rx buttons: INTL to RxL,
        /// INTR to RxR, INTT to RxN and INTB to RxS. Any value without a case, such as Undefined,
        /// yields null.
        /// </summary>
        private RadioButton GetRadioButton(FTComponent._c8e_._f15bc_ style)
        {
            try
            {
                switch (style)
                {
                    case FTComponent._c8e_._f15bc_.Normal:
                        return radioButtonNormal;
                    case FTComponent._c8e_._f15bc_.Small:
                        return radioButtonSmall;
                    case FTComponent._c8e_._f15bc_.None:
                        return radioButtonNone;

                    case FTComponent._c8e_._f15bc_.INTL:
                        return radioButtonRxL;
                    case FTComponent._c8e_._f15bc_.INTR:
                        return radioButtonRxR;
                    case FTComponent._c8e_._f15bc_.INTT:
                        return radioButtonRxN;
                    case FTComponent._c8e_._f15bc_.INTB:
                        return radioButtonRxS;

                    case FTComponent._c8e_._f15bc_.BRS:
                        return radioButtonBRS;
                    case FTComponent._c8e_._f15bc_.BRN:
                        return radioButtonBRN;
                    case FTComponent._c8e_._f15bc_.BRE:
                        return radioButtonBRE;
                    case FTComponent._c8e_._f15bc_.BRW:
                        return radioButtonBRW;

                    case FTComponent._c8e_._f15bc_.SNW:
                        return radioButtonSNW;
                    case FTComponent._c8e_._f15bc_.SNE:
                        return radioButtonSNE;
                    case FTComponent._c8e_._f15bc_.SWE:
                        return radioButtonSWE;
                    case FTComponent._c8e_._f15bc_.SEW:
                        return radioButtonSEW;

                    case FTComponent._c8e_._f15bc_.NSW:
                        return radioButtonNSW;
                    case FTComponent._c8e_._f15bc_.NSE:
                        return radioButtonNSE;
                    case FTComponent._c8e_._f15bc_.NWE:
                        return radioButtonNWE;
                    case FTComponent._c8e_._f15bc_.NEW:
                        return radioButtonNEW;

                    case FTComponent._c8e_._f15bc_.WES:
                        return radioButtonWES;
                    case FTComponent._c8e_._f15bc_.WEN:
                        return radioButtonWEN;
                    case FTComponent._c8e_._f15bc_.WSN:
                        return radioButtonWSN;
                    case FTComponent._c8e_._f15bc_.WNS:
                        return radioButtonWNS;

                    case FTComponent._c8e_._f15bc_.EWS:
                        return radioButtonEWS;
                    case FTComponent._c8e_._f15bc_.EWN:
                        return radioButtonEWN;
                    case FTComponent._c8e_._f15bc_.ESN:
                        return radioButtonESN;
                    case FTComponent._c8e_._f15bc_.ENS:
                        return radioButtonENS;
                }
            }
            catch { }

            return null;
        }
        /// <summary>
        /// Returns a new Bitmap copied from the button's current Image, which the caller owns. A
        /// button that UpdateImages has grayed gives the gray version, not the original. Returns
        /// null when the style has no button or the button has no image.
        /// </summary>
        public Bitmap GetStyleBitmap(FTComponent._c8e_._f15bc_ style)
        {
            try
            {
                RadioButton radioButton = GetRadioButton(style);
                if (radioButton != null && radioButton.Image != null)
                    return new Bitmap(radioButton.Image);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Copies the image of the first checked button in GetRadioButtons order, or returns null
        /// when none is checked. After a pick only one button stays checked, so that order does not
        /// affect the result.
        /// </summary>
        public Bitmap GetSelectedBitmap()
        {
            try
            {
                foreach (RadioButton radioButton in GetRadioButtons())
                    if (radioButton.Checked && radioButton.Image != null)
                        return new Bitmap(radioButton.Image);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Keeps a single selection across all four group boxes, because AutoCheck is off and the
        /// buttons sit in separate containers. Each uncheck raises CheckedChanged, but the handler
        /// ignores unchecked senders, so no nested callBack runs. Passing null unchecks every
        /// button. style is reset to Undefined here, and radioButton_CheckedChanged sets it again
        /// right after.
        /// </summary>
        public void UncheckOthers(RadioButton new_check)
        {
            try
            {
                foreach (RadioButton rb in GetRadioButtons())
                    if (rb != new_check)
                        rb.Checked = false;

                style = FTComponent._c8e_._f15bc_.Undefined;
            }
            catch { }
        }

        /// <summary>
        /// Checking a button here fires radioButton_CheckedChanged, so Setup itself clears the
        /// other buttons, rewrites style and invokes callBack once. If style matches none of these
        /// values, nothing is checked or reported, and buttons already checked stay checked.
        /// </summary>
        public void Setup()
        {
            if (style == FTComponent._c8e_._f15bc_.Normal)
                radioButtonNormal.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.Small)
                radioButtonSmall.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.None)
                radioButtonNone.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.INTL)
                radioButtonRxL.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.INTR)
                radioButtonRxR.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.INTT)
                radioButtonRxN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.INTB)
                radioButtonRxS.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.BRS)
                radioButtonBRS.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.BRN)
                radioButtonBRN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.BRE)
                radioButtonBRE.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.BRW)
                radioButtonBRW.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.SNW)
                radioButtonSNW.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.SNE)
                radioButtonSNE.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.SWE)
                radioButtonSWE.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.SEW)
                radioButtonSEW.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.NSW)
                radioButtonNSW.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.NSE)
                radioButtonNSE.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.NWE)
                radioButtonNWE.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.NEW)
                radioButtonNEW.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.WES)
                radioButtonWES.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.WEN)
                radioButtonWEN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.WSN)
                radioButtonWSN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.WNS)
                radioButtonWNS.Checked = true;

            else if (style == FTComponent._c8e_._f15bc_.EWS)
                radioButtonEWS.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.EWN)
                radioButtonEWN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.ESN)
                radioButtonESN.Checked = true;
            else if (style == FTComponent._c8e_._f15bc_.ENS)
                radioButtonENS.Checked = true;

            // Each junction button needs every side its letters name. For example, with west
            // false, SNW, NSW, WES and every other name containing W are disabled, while SNE, NSE,
            // ESN and ENS stay enabled.
            radioButtonSNW.Enabled = south && north && west;
            radioButtonSNE.Enabled = south && north && east;
            radioButtonSWE.Enabled = south && west && east;
            radioButtonSEW.Enabled = south && east && west;
            radioButtonNSW.Enabled = north && south && west;
            radioButtonNSE.Enabled = north && south && east;
            radioButtonNWE.Enabled = north && west && east;
            radioButtonNEW.Enabled = north && east && west;
            radioButtonWES.Enabled = west && east && south;
            radioButtonWEN.Enabled = west && east && north;
            radioButtonWSN.Enabled = west && south && north;
            radioButtonWNS.Enabled = west && north && south;
            radioButtonEWS.Enabled = east && west && south;
            radioButtonEWN.Enabled = east && west && north;
            radioButtonESN.Enabled = east && south && north;
            radioButtonENS.Enabled = east && north && south;
            // BRE and BRW depend on the north and south sides, and BRN and BRS on the east and
            // west sides; one available side of the pair is enough. For example, with only north
            // true, BRE and BRW are enabled and BRN and BRS are disabled.
            radioButtonBRE.Enabled = north || south;
            radioButtonBRW.Enabled = north || south;

            radioButtonBRN.Enabled = east || west;
            radioButtonBRS.Enabled = east || west;

            // Interruption buttons follow the same split: RxL and RxR need east or west, and RxN
            // and RxS need north or south.
            radioButtonRxL.Enabled = east || west;
            radioButtonRxR.Enabled = east || west;

            radioButtonRxN.Enabled = north || south;
            radioButtonRxS.Enabled = north || south;

            // Runs after every Enabled value is final, so the gray images match them.
            UpdateImages();

            // The group is hidden only when showInterruption is false and none of its buttons is
            // checked, so a stored interruption style stays visible. The bridge group then moves
            // up into the freed space, from top 158 to 79 in the designer layout. Setup never
            // shows the group or moves it back.
            if (!showInterruption && !radioButtonRxS.Checked && !radioButtonRxN.Checked && !radioButtonRxL.Checked && !radioButtonRxR.Checked)
            {
                groupBoxInterruption.Visible = false;
                groupBoxBridge.Top = groupBoxInterruption.Top;
            }
        }

        /// <summary>
        /// done belongs to this instance of the panel. Loading the panel resets it.
        /// </summary>
        private void ucElectricStyle_Load(object sender, System.EventArgs e)
        {
            // Clearing done lets the next tick wire the Click handlers.
            done = false;
            timerClick.Start();
        }

        /// <summary>
        /// With AutoCheck off, a click does not change Checked, so this handler toggles it.
        /// Clicking an unchecked button checks it and starts the selection logic. Clicking the
        /// checked button unchecks it; the CheckedChanged handler ignores that, so style and
        /// callBack are left unchanged.
        /// </summary>
        private void radioButton_Click(object sender, System.EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            rb.Checked = !rb.Checked;
        }

        /// <summary>
        /// Acts only when the sender has just become checked. After UncheckOthers, only that button
        /// remains checked, so the else-if chain finds it regardless of order. For example,
        /// clicking radioButtonRxN gives style INTT and calls callBack(INTT).
        /// </summary>
        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is RadioButton && ((RadioButton)sender).Checked)
            {
                UncheckOthers((RadioButton)sender);

                if (radioButtonNormal.Checked)
                    style = FTComponent._c8e_._f15bc_.Normal;
                else if (radioButtonSmall.Checked)
                    style = FTComponent._c8e_._f15bc_.Small;
                else if (radioButtonNone.Checked)
                    style = FTComponent._c8e_._f15bc_.None;

                else if (radioButtonRxL.Checked)
                    style = FTComponent._c8e_._f15bc_.INTL;
                else if (radioButtonRxR.Checked)
                    style = FTComponent._c8e_._f15bc_.INTR;
                else if (radioButtonRxN.Checked)
                    style = FTComponent._c8e_._f15bc_.INTT;
                else if (radioButtonRxS.Checked)
                    style = FTComponent._c8e_._f15bc_.INTB;

                else if (radioButtonBRS.Checked)
                    style = FTComponent._c8e_._f15bc_.BRS;
                else if (radioButtonBRN.Checked)
                    style = FTComponent._c8e_._f15bc_.BRN;
                else if (radioButtonBRE.Checked)
                    style = FTComponent._c8e_._f15bc_.BRE;
                else if (radioButtonBRW.Checked)
                    style = FTComponent._c8e_._f15bc_.BRW;

                else if (radioButtonSNW.Checked)
                    style = FTComponent._c8e_._f15bc_.SNW;
                else if (radioButtonSNE.Checked)
                    style = FTComponent._c8e_._f15bc_.SNE;
                else if (radioButtonSWE.Checked)
                    style = FTComponent._c8e_._f15bc_.SWE;
                else if (radioButtonSEW.Checked)
                    style = FTComponent._c8e_._f15bc_.SEW;

                else if (radioButtonNSW.Checked)
                    style = FTComponent._c8e_._f15bc_.NSW;
                else if (radioButtonNSE.Checked)
                    style = FTComponent._c8e_._f15bc_.NSE;
                else if (radioButtonNWE.Checked)
                    style = FTComponent._c8e_._f15bc_.NWE;
                else if (radioButtonNEW.Checked)
                    style = FTComponent._c8e_._f15bc_.NEW;

                else if (radioButtonWES.Checked)
                    style = FTComponent._c8e_._f15bc_.WES;
                else if (radioButtonWEN.Checked)
                    style = FTComponent._c8e_._f15bc_.WEN;
                else if (radioButtonWSN.Checked)
                    style = FTComponent._c8e_._f15bc_.WSN;
                else if (radioButtonWNS.Checked)
                    style = FTComponent._c8e_._f15bc_.WNS;

                else if (radioButtonEWS.Checked)
                    style = FTComponent._c8e_._f15bc_.EWS;
                else if (radioButtonEWN.Checked)
                    style = FTComponent._c8e_._f15bc_.EWN;
                else if (radioButtonESN.Checked)
                    style = FTComponent._c8e_._f15bc_.ESN;
                else if (radioButtonENS.Checked)
                    style = FTComponent._c8e_._f15bc_.ENS;


                if (callBack != null)
                    callBack(style);
            }
        }

        /// <summary>
        /// The first tick after Load stops the timer and attaches radioButton_Click to every
        /// button; only from then on do clicks toggle buttons. done stops any later tick from
        /// wiring them a second time. The designer sets no Interval, so the Windows Forms default
        /// applies.
        /// </summary>
        private void timerClick_Tick(object sender, System.EventArgs e)
        {
            if (!done)
            {
                done = true;
                timerClick.Stop();

                foreach (RadioButton rb in GetRadioButtons())
                    rb.Click += new EventHandler(radioButton_Click);
            }
        }

        /// <summary>
        /// components holds timerClick, so disposing it releases the timer; the child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Every button is created with Appearance.Button and AutoCheck false, and here it is wired
        /// only to radioButton_CheckedChanged; timerClick_Tick attaches Click later. The
        /// distributor, interruption and bridge groups form a left column, with the junction group
        /// to the right. Setup relies on the bridge group sitting below the interruption group when
        /// it moves the bridge group up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButtonBRE = new System.Windows.Forms.RadioButton();
            this.radioButtonBRW = new System.Windows.Forms.RadioButton();
            this.radioButtonBRN = new System.Windows.Forms.RadioButton();
            this.radioButtonBRS = new System.Windows.Forms.RadioButton();
            this.radioButtonRxS = new System.Windows.Forms.RadioButton();
            this.radioButtonRxN = new System.Windows.Forms.RadioButton();
            this.radioButtonRxR = new System.Windows.Forms.RadioButton();
            this.radioButtonRxL = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.radioButtonSmall = new System.Windows.Forms.RadioButton();
            this.radioButtonNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonSNW = new System.Windows.Forms.RadioButton();
            this.radioButtonNSW = new System.Windows.Forms.RadioButton();
            this.radioButtonWNS = new System.Windows.Forms.RadioButton();
            this.radioButtonWSN = new System.Windows.Forms.RadioButton();
            this.radioButtonSNE = new System.Windows.Forms.RadioButton();
            this.radioButtonNSE = new System.Windows.Forms.RadioButton();
            this.radioButtonENS = new System.Windows.Forms.RadioButton();
            this.radioButtonESN = new System.Windows.Forms.RadioButton();
            this.radioButtonNWE = new System.Windows.Forms.RadioButton();
            this.radioButtonNEW = new System.Windows.Forms.RadioButton();
            this.radioButtonEWN = new System.Windows.Forms.RadioButton();
            this.radioButtonWEN = new System.Windows.Forms.RadioButton();
            this.radioButtonSWE = new System.Windows.Forms.RadioButton();
            this.radioButtonSEW = new System.Windows.Forms.RadioButton();
            this.radioButtonEWS = new System.Windows.Forms.RadioButton();
            this.radioButtonWES = new System.Windows.Forms.RadioButton();
            this.groupBoxJunction = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxBridge = new System.Windows.Forms.GroupBox();
            this.labelBridgeNote = new System.Windows.Forms.Label();
            this.groupBoxInterruption = new System.Windows.Forms.GroupBox();
            this.groupBoxDistributor = new System.Windows.Forms.GroupBox();
            this.timerClick = new System.Windows.Forms.Timer(this.components);
            this.groupBoxJunction.SuspendLayout();
            this.groupBoxBridge.SuspendLayout();
            this.groupBoxInterruption.SuspendLayout();
            this.groupBoxDistributor.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonBRE
            // 
            this.radioButtonBRE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonBRE.AutoCheck = false;
            this.radioButtonBRE.Image = global::EvviVan.Properties.Resources.tricon_be;
            this.radioButtonBRE.Location = new System.Drawing.Point(168, 19);
            this.radioButtonBRE.Name = "radioButtonBRE";
            this.radioButtonBRE.Size = new System.Drawing.Size(48, 48);
            this.radioButtonBRE.TabIndex = 3;
            this.radioButtonBRE.TabStop = true;
            this.radioButtonBRE.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonBRW
            // 
            this.radioButtonBRW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonBRW.AutoCheck = false;
            this.radioButtonBRW.Image = global::EvviVan.Properties.Resources.tricon_bw;
            this.radioButtonBRW.Location = new System.Drawing.Point(114, 19);
            this.radioButtonBRW.Name = "radioButtonBRW";
            this.radioButtonBRW.Size = new System.Drawing.Size(48, 48);
            this.radioButtonBRW.TabIndex = 2;
            this.radioButtonBRW.TabStop = true;
            this.radioButtonBRW.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonBRN
            // 
            this.radioButtonBRN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonBRN.AutoCheck = false;
            this.radioButtonBRN.Image = global::EvviVan.Properties.Resources.tricon_bn;
            this.radioButtonBRN.Location = new System.Drawing.Point(60, 19);
            this.radioButtonBRN.Name = "radioButtonBRN";
            this.radioButtonBRN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonBRN.TabIndex = 1;
            this.radioButtonBRN.TabStop = true;
            this.radioButtonBRN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonBRS
            // 
            this.radioButtonBRS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonBRS.AutoCheck = false;
            this.radioButtonBRS.Image = global::EvviVan.Properties.Resources.tricon_bs;
            this.radioButtonBRS.Location = new System.Drawing.Point(6, 19);
            this.radioButtonBRS.Name = "radioButtonBRS";
            this.radioButtonBRS.Size = new System.Drawing.Size(48, 48);
            this.radioButtonBRS.TabIndex = 0;
            this.radioButtonBRS.TabStop = true;
            this.radioButtonBRS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRxS
            // 
            this.radioButtonRxS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRxS.AutoCheck = false;
            this.radioButtonRxS.Image = global::EvviVan.Properties.Resources.tricon_breakB;
            this.radioButtonRxS.Location = new System.Drawing.Point(168, 19);
            this.radioButtonRxS.Name = "radioButtonRxS";
            this.radioButtonRxS.Size = new System.Drawing.Size(48, 48);
            this.radioButtonRxS.TabIndex = 3;
            this.radioButtonRxS.TabStop = true;
            this.radioButtonRxS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRxN
            // 
            this.radioButtonRxN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRxN.AutoCheck = false;
            this.radioButtonRxN.Image = global::EvviVan.Properties.Resources.tricon_breakT;
            this.radioButtonRxN.Location = new System.Drawing.Point(114, 19);
            this.radioButtonRxN.Name = "radioButtonRxN";
            this.radioButtonRxN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonRxN.TabIndex = 2;
            this.radioButtonRxN.TabStop = true;
            this.radioButtonRxN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRxR
            // 
            this.radioButtonRxR.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRxR.AutoCheck = false;
            this.radioButtonRxR.Image = global::EvviVan.Properties.Resources.tricon_breakR;
            this.radioButtonRxR.Location = new System.Drawing.Point(60, 19);
            this.radioButtonRxR.Name = "radioButtonRxR";
            this.radioButtonRxR.Size = new System.Drawing.Size(48, 48);
            this.radioButtonRxR.TabIndex = 1;
            this.radioButtonRxR.TabStop = true;
            this.radioButtonRxR.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRxL
            // 
            this.radioButtonRxL.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRxL.AutoCheck = false;
            this.radioButtonRxL.Image = global::EvviVan.Properties.Resources.tricon_breakL;
            this.radioButtonRxL.Location = new System.Drawing.Point(6, 19);
            this.radioButtonRxL.Name = "radioButtonRxL";
            this.radioButtonRxL.Size = new System.Drawing.Size(48, 48);
            this.radioButtonRxL.TabIndex = 0;
            this.radioButtonRxL.TabStop = true;
            this.radioButtonRxL.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNone.AutoCheck = false;
            this.radioButtonNone.Image = global::EvviVan.Properties.Resources.tricon_none;
            this.radioButtonNone.Location = new System.Drawing.Point(114, 19);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNone.TabIndex = 2;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSmall
            // 
            this.radioButtonSmall.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSmall.AutoCheck = false;
            this.radioButtonSmall.Image = global::EvviVan.Properties.Resources.tricon_small;
            this.radioButtonSmall.Location = new System.Drawing.Point(60, 19);
            this.radioButtonSmall.Name = "radioButtonSmall";
            this.radioButtonSmall.Size = new System.Drawing.Size(48, 48);
            this.radioButtonSmall.TabIndex = 1;
            this.radioButtonSmall.TabStop = true;
            this.radioButtonSmall.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNormal
            // 
            this.radioButtonNormal.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNormal.AutoCheck = false;
            this.radioButtonNormal.Image = global::EvviVan.Properties.Resources.tricon_norm;
            this.radioButtonNormal.Location = new System.Drawing.Point(6, 19);
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNormal.TabIndex = 0;
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSNW
            // 
            this.radioButtonSNW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSNW.AutoCheck = false;
            this.radioButtonSNW.Image = global::EvviVan.Properties.Resources.tricon_snw;
            this.radioButtonSNW.Location = new System.Drawing.Point(6, 19);
            this.radioButtonSNW.Name = "radioButtonSNW";
            this.radioButtonSNW.Size = new System.Drawing.Size(48, 48);
            this.radioButtonSNW.TabIndex = 0;
            this.radioButtonSNW.TabStop = true;
            this.radioButtonSNW.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNSW
            // 
            this.radioButtonNSW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNSW.AutoCheck = false;
            this.radioButtonNSW.Image = global::EvviVan.Properties.Resources.tricon_nsw;
            this.radioButtonNSW.Location = new System.Drawing.Point(6, 73);
            this.radioButtonNSW.Name = "radioButtonNSW";
            this.radioButtonNSW.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNSW.TabIndex = 4;
            this.radioButtonNSW.TabStop = true;
            this.radioButtonNSW.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonWNS
            // 
            this.radioButtonWNS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonWNS.AutoCheck = false;
            this.radioButtonWNS.Image = global::EvviVan.Properties.Resources.tricon_wns;
            this.radioButtonWNS.Location = new System.Drawing.Point(168, 127);
            this.radioButtonWNS.Name = "radioButtonWNS";
            this.radioButtonWNS.Size = new System.Drawing.Size(48, 48);
            this.radioButtonWNS.TabIndex = 11;
            this.radioButtonWNS.TabStop = true;
            this.radioButtonWNS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonWSN
            // 
            this.radioButtonWSN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonWSN.AutoCheck = false;
            this.radioButtonWSN.Image = global::EvviVan.Properties.Resources.tricon_wsn;
            this.radioButtonWSN.Location = new System.Drawing.Point(114, 127);
            this.radioButtonWSN.Name = "radioButtonWSN";
            this.radioButtonWSN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonWSN.TabIndex = 10;
            this.radioButtonWSN.TabStop = true;
            this.radioButtonWSN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSNE
            // 
            this.radioButtonSNE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSNE.AutoCheck = false;
            this.radioButtonSNE.Image = global::EvviVan.Properties.Resources.tricon_sne;
            this.radioButtonSNE.Location = new System.Drawing.Point(60, 19);
            this.radioButtonSNE.Name = "radioButtonSNE";
            this.radioButtonSNE.Size = new System.Drawing.Size(48, 48);
            this.radioButtonSNE.TabIndex = 1;
            this.radioButtonSNE.TabStop = true;
            this.radioButtonSNE.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNSE
            // 
            this.radioButtonNSE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNSE.AutoCheck = false;
            this.radioButtonNSE.Image = global::EvviVan.Properties.Resources.tricon_nse;
            this.radioButtonNSE.Location = new System.Drawing.Point(60, 73);
            this.radioButtonNSE.Name = "radioButtonNSE";
            this.radioButtonNSE.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNSE.TabIndex = 5;
            this.radioButtonNSE.TabStop = true;
            this.radioButtonNSE.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonENS
            // 
            this.radioButtonENS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonENS.AutoCheck = false;
            this.radioButtonENS.Image = global::EvviVan.Properties.Resources.tricon_ens;
            this.radioButtonENS.Location = new System.Drawing.Point(168, 181);
            this.radioButtonENS.Name = "radioButtonENS";
            this.radioButtonENS.Size = new System.Drawing.Size(48, 48);
            this.radioButtonENS.TabIndex = 15;
            this.radioButtonENS.TabStop = true;
            this.radioButtonENS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonESN
            // 
            this.radioButtonESN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonESN.AutoCheck = false;
            this.radioButtonESN.Image = global::EvviVan.Properties.Resources.tricon_esn;
            this.radioButtonESN.Location = new System.Drawing.Point(114, 181);
            this.radioButtonESN.Name = "radioButtonESN";
            this.radioButtonESN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonESN.TabIndex = 14;
            this.radioButtonESN.TabStop = true;
            this.radioButtonESN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNWE
            // 
            this.radioButtonNWE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNWE.AutoCheck = false;
            this.radioButtonNWE.Image = global::EvviVan.Properties.Resources.tricon_nwe;
            this.radioButtonNWE.Location = new System.Drawing.Point(114, 73);
            this.radioButtonNWE.Name = "radioButtonNWE";
            this.radioButtonNWE.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNWE.TabIndex = 6;
            this.radioButtonNWE.TabStop = true;
            this.radioButtonNWE.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonNEW
            // 
            this.radioButtonNEW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNEW.AutoCheck = false;
            this.radioButtonNEW.Image = global::EvviVan.Properties.Resources.tricon_new;
            this.radioButtonNEW.Location = new System.Drawing.Point(168, 73);
            this.radioButtonNEW.Name = "radioButtonNEW";
            this.radioButtonNEW.Size = new System.Drawing.Size(48, 48);
            this.radioButtonNEW.TabIndex = 7;
            this.radioButtonNEW.TabStop = true;
            this.radioButtonNEW.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonEWN
            // 
            this.radioButtonEWN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonEWN.AutoCheck = false;
            this.radioButtonEWN.Image = global::EvviVan.Properties.Resources.tricon_ewn;
            this.radioButtonEWN.Location = new System.Drawing.Point(60, 181);
            this.radioButtonEWN.Name = "radioButtonEWN";
            this.radioButtonEWN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonEWN.TabIndex = 13;
            this.radioButtonEWN.TabStop = true;
            this.radioButtonEWN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonWEN
            // 
            this.radioButtonWEN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonWEN.AutoCheck = false;
            this.radioButtonWEN.Image = global::EvviVan.Properties.Resources.tricon_wen;
            this.radioButtonWEN.Location = new System.Drawing.Point(60, 127);
            this.radioButtonWEN.Name = "radioButtonWEN";
            this.radioButtonWEN.Size = new System.Drawing.Size(48, 48);
            this.radioButtonWEN.TabIndex = 9;
            this.radioButtonWEN.TabStop = true;
            this.radioButtonWEN.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSWE
            // 
            this.radioButtonSWE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSWE.AutoCheck = false;
            this.radioButtonSWE.Image = global::EvviVan.Properties.Resources.tricon_swe;
            this.radioButtonSWE.Location = new System.Drawing.Point(114, 19);
            this.radioButtonSWE.Name = "radioButtonSWE";
            this.radioButtonSWE.Size = new System.Drawing.Size(48, 48);
            this.radioButtonSWE.TabIndex = 2;
            this.radioButtonSWE.TabStop = true;
            this.radioButtonSWE.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonSEW
            // 
            this.radioButtonSEW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSEW.AutoCheck = false;
            this.radioButtonSEW.Image = global::EvviVan.Properties.Resources.tricon_sew;
            this.radioButtonSEW.Location = new System.Drawing.Point(168, 19);
            this.radioButtonSEW.Name = "radioButtonSEW";
            this.radioButtonSEW.Size = new System.Drawing.Size(48, 48);
            this.radioButtonSEW.TabIndex = 3;
            this.radioButtonSEW.TabStop = true;
            this.radioButtonSEW.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonEWS
            // 
            this.radioButtonEWS.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonEWS.AutoCheck = false;
            this.radioButtonEWS.Image = global::EvviVan.Properties.Resources.tricon_ews;
            this.radioButtonEWS.Location = new System.Drawing.Point(6, 181);
            this.radioButtonEWS.Name = "radioButtonEWS";
            this.radioButtonEWS.Size = new System.Drawing.Size(48, 48);
            this.radioButtonEWS.TabIndex = 12;
            this.radioButtonEWS.TabStop = true;
            this.radioButtonEWS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonWES
            // 
            this.radioButtonWES.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonWES.AutoCheck = false;
            this.radioButtonWES.Image = global::EvviVan.Properties.Resources.tricon_wes;
            this.radioButtonWES.Location = new System.Drawing.Point(6, 127);
            this.radioButtonWES.Name = "radioButtonWES";
            this.radioButtonWES.Size = new System.Drawing.Size(48, 48);
            this.radioButtonWES.TabIndex = 8;
            this.radioButtonWES.TabStop = true;
            this.radioButtonWES.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBoxJunction
            // 
            this.groupBoxJunction.Controls.Add(this.label3);
            this.groupBoxJunction.Controls.Add(this.radioButtonSNW);
            this.groupBoxJunction.Controls.Add(this.radioButtonWES);
            this.groupBoxJunction.Controls.Add(this.radioButtonEWS);
            this.groupBoxJunction.Controls.Add(this.radioButtonSEW);
            this.groupBoxJunction.Controls.Add(this.radioButtonSWE);
            this.groupBoxJunction.Controls.Add(this.radioButtonWEN);
            this.groupBoxJunction.Controls.Add(this.radioButtonEWN);
            this.groupBoxJunction.Controls.Add(this.radioButtonNEW);
            this.groupBoxJunction.Controls.Add(this.radioButtonNWE);
            this.groupBoxJunction.Controls.Add(this.radioButtonESN);
            this.groupBoxJunction.Controls.Add(this.radioButtonENS);
            this.groupBoxJunction.Controls.Add(this.radioButtonNSE);
            this.groupBoxJunction.Controls.Add(this.radioButtonSNE);
            this.groupBoxJunction.Controls.Add(this.radioButtonNSW);
            this.groupBoxJunction.Controls.Add(this.radioButtonWSN);
            this.groupBoxJunction.Controls.Add(this.radioButtonWNS);
            this.groupBoxJunction.Location = new System.Drawing.Point(241, 3);
            this.groupBoxJunction.Name = "groupBoxJunction";
            this.groupBoxJunction.Size = new System.Drawing.Size(225, 276);
            this.groupBoxJunction.TabIndex = 3;
            this.groupBoxJunction.TabStop = false;
            this.groupBoxJunction.Text = "~LabelElectricJunction";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 234);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(213, 39);
            this.label3.TabIndex = 33;
            this.label3.Text = "~NoteTerminalTargets";
            // 
            // groupBoxBridge
            // 
            this.groupBoxBridge.Controls.Add(this.labelBridgeNote);
            this.groupBoxBridge.Controls.Add(this.radioButtonBRS);
            this.groupBoxBridge.Controls.Add(this.radioButtonBRN);
            this.groupBoxBridge.Controls.Add(this.radioButtonBRE);
            this.groupBoxBridge.Controls.Add(this.radioButtonBRW);
            this.groupBoxBridge.Location = new System.Drawing.Point(0, 158);
            this.groupBoxBridge.Name = "groupBoxBridge";
            this.groupBoxBridge.Size = new System.Drawing.Size(225, 121);
            this.groupBoxBridge.TabIndex = 2;
            this.groupBoxBridge.TabStop = false;
            this.groupBoxBridge.Text = "~LabelElectricBridge";
            // 
            // labelBridgeNote
            // 
            this.labelBridgeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBridgeNote.Location = new System.Drawing.Point(3, 72);
            this.labelBridgeNote.Name = "labelBridgeNote";
            this.labelBridgeNote.Size = new System.Drawing.Size(213, 46);
            this.labelBridgeNote.TabIndex = 33;
            this.labelBridgeNote.Text = "~NoteAutoBridging";
            // 
            // groupBoxInterruption
            // 
            this.groupBoxInterruption.Controls.Add(this.radioButtonRxL);
            this.groupBoxInterruption.Controls.Add(this.radioButtonRxR);
            this.groupBoxInterruption.Controls.Add(this.radioButtonRxN);
            this.groupBoxInterruption.Controls.Add(this.radioButtonRxS);
            this.groupBoxInterruption.Location = new System.Drawing.Point(3, 79);
            this.groupBoxInterruption.Name = "groupBoxInterruption";
            this.groupBoxInterruption.Size = new System.Drawing.Size(222, 73);
            this.groupBoxInterruption.TabIndex = 1;
            this.groupBoxInterruption.TabStop = false;
            this.groupBoxInterruption.Text = "~LabelElectricInterruption";
            // 
            // groupBoxDistributor
            // 
            this.groupBoxDistributor.Controls.Add(this.radioButtonNormal);
            this.groupBoxDistributor.Controls.Add(this.radioButtonSmall);
            this.groupBoxDistributor.Controls.Add(this.radioButtonNone);
            this.groupBoxDistributor.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDistributor.Name = "groupBoxDistributor";
            this.groupBoxDistributor.Size = new System.Drawing.Size(225, 73);
            this.groupBoxDistributor.TabIndex = 0;
            this.groupBoxDistributor.TabStop = false;
            this.groupBoxDistributor.Text = "~T-Distributor";
            // 
            // timerClick
            // 
            this.timerClick.Tick += new System.EventHandler(this.timerClick_Tick);
            // 
            // ucElectricStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDistributor);
            this.Controls.Add(this.groupBoxInterruption);
            this.Controls.Add(this.groupBoxBridge);
            this.Controls.Add(this.groupBoxJunction);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucElectricStyle";
            this.Size = new System.Drawing.Size(471, 282);
            this.Load += new System.EventHandler(this.ucElectricStyle_Load);
            this.groupBoxJunction.ResumeLayout(false);
            this.groupBoxBridge.ResumeLayout(false);
            this.groupBoxInterruption.ResumeLayout(false);
            this.groupBoxDistributor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
