/*
 * Edits one component's designation in a user control. Setup takes a clone of the given
 * designation, fills the system combo box, the prefix, suffix, installation, circuit and location
 * fields and the inherit check boxes, and hooks the host's designation text box. Every edit goes
 * through UpdatePreview, which builds the identification with GalriVia.FTComponent._c98_._f17f0_
 * from the fields, or from the referenced device when one is found. It writes the result to FullId
 * and the host's text box and passes it to the update delegate. UpdateControlStates enables, fills
 * and shows the part fields according to the chosen system and the placeholders in its format
 * string. The Designation property returns a fresh clone with the field values written in.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.Win32;

using FTDomainTools;
using GalriVia;

namespace DsgnCtrl
{
    /// <summary>
    /// Receives the full identification each time the preview is rebuilt.
    /// </summary>
    public delegate void UpdateFullComponentIDPreviewDelegate(string full_id);
    /// <summary>
    /// Opens the designation options from the form that holds the control.
    /// </summary>
    public delegate void OpenDesgOptsCallBackDelegate(Form owner);
    /// <summary>
    /// Told the designation system chosen in the combo box.
    /// </summary>
    public delegate void DesignationSystemChangedCallbackDelegate(GalriVia.FTComponent._f17e5_ system);

    public class DetailedDesignationControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Project passed to Setup; used with circ for default parts, formats and device lookup by
        /// id.
        /// </summary>
        private GalriVia._ce9_ prj;
        /// <summary>
        /// Circuit passed to Setup; searched first for the device and asked for default
        /// installation, circuit and location parts.
        /// </summary>
        private GalriVia._c5f_ circ;
        /// <summary>
        /// Working copy cloned in Setup; the system handler may replace it with the result of
        /// _f17f1_. It is null until Setup runs, which DeviceId and Designation check.
        /// </summary>
        private GalriVia.FTComponent._c98_ componentDesignation;
        /// <summary>
        /// When set, UpdatePreview uses only the device's _f17f6_._f17e7_ as the middle part,
        /// without the tab and the appended parts.
        /// </summary>
        private bool useBaseDesignationOnly;
        /// <summary>
        /// Updated by the preview update to hold the current full ID.
        /// </summary>
        public string FullId;
        /// <summary>
        /// Host-owned box that receives the displayed identification; Setup must supply it before
        /// any preview is built.
        /// </summary>
        private TextBox textBoxFullId;
        /// <summary>
        /// Host-owned box holding the designation text; Setup subscribes to its TextChanged, so
        /// typing there rebuilds the preview.
        /// </summary>
        public TextBox DesignationTextBox;
        /// <summary>
        /// Non-null while the inherit options are forced on; UpdateControlStates keeps the three
        /// inherit boxes disabled while it is set.
        /// </summary>
        private string forcedInheritText;

        /// <summary>
        /// Write-only. A non-null value becomes the caption of all three inherit boxes through
        /// GalriVia._c81_._f14bb_ and locks them checked and disabled. Checking them raises their
        /// CheckedChanged handler, which rebuilds states and preview, so set this after Setup. Null
        /// restores the usual caption and enables the boxes, but leaves their checked state as it
        /// is.
        /// </summary>
        public string _f2172_
        {
            set
            {
                forcedInheritText = value;
                if (forcedInheritText != null)
                {
                    this.checkBoxInheritCircuit.Text = GalriVia._c81_._f14bb_(forcedInheritText);
                    this.checkBoxInheritLocation.Text = GalriVia._c81_._f14bb_(forcedInheritText);
                    this.checkBoxInheritInstallation.Text = GalriVia._c81_._f14bb_(forcedInheritText);
                    this.checkBoxInheritCircuit.Enabled = this.checkBoxInheritLocation.Enabled = this.checkBoxInheritInstallation.Enabled = false;
                    this.checkBoxInheritCircuit.Checked = this.checkBoxInheritLocation.Checked = this.checkBoxInheritInstallation.Checked = true;
                }
                else
                {
                    this.checkBoxInheritCircuit.Text = this.checkBoxInheritLocation.Text = this.checkBoxInheritInstallation.Text = GalriVia._c81_._f14bb_("~OptionInheritFromCircuit");
                    this.checkBoxInheritCircuit.Enabled = this.checkBoxInheritLocation.Enabled = this.checkBoxInheritInstallation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Ignored before Setup. Otherwise it stores the id in the working copy, so later lookups
        /// in circ and prj use it, then rebuilds the preview. Zero or negative ids skip the device
        /// lookup.
        /// </summary>
        public long DeviceId { set { if (componentDesignation == null) return; componentDesignation._f4f8_ = value; this.UpdatePreview(); } }
        /// <summary>
        /// Rebuilds the preview at once, so, like the other refreshing setters, it needs Setup to
        /// have run.
        /// </summary>
        public bool UseBaseDesignationOnly { set { useBaseDesignationOnly = value; this.UpdatePreview(); } }

        /// <summary>
        /// Same index mapping as Setup and the combo handler: _e94_ gives 1, Electric 2, _e95_ 3,
        /// anything else 0. Changing the index after Setup runs
        /// comboBoxDesignationSystem_SelectedIndexChanged, which stores the system and notifies the
        /// host.
        /// </summary>
        public GalriVia.FTComponent._f17e5_ DesignationSystem
        {
            set
            {
                if (value == GalriVia.FTComponent._f17e5_._e94_) this.comboBoxDesignationSystem.SelectedIndex = 1;
                else if (value == GalriVia.FTComponent._f17e5_.Electric) this.comboBoxDesignationSystem.SelectedIndex = 2;
                else if (value == GalriVia.FTComponent._f17e5_._e95_) this.comboBoxDesignationSystem.SelectedIndex = 3;
                else this.comboBoxDesignationSystem.SelectedIndex = 0;
            }
        }

        private OpenDesgOptsCallBackDelegate openDesgOptsCallBack;
        private UpdateFullComponentIDPreviewDelegate updatePreview;
        private DesignationSystemChangedCallbackDelegate designationSystemChanged;

        /// <summary>
        /// Index seen by the last handled system change; -1 until then. The handler is skipped
        /// during Setup, so the first user choice of index 1 to 3 always takes the branch that
        /// recomputes parts and re-parses the designation text.
        /// </summary>
        private int previousSystemIndex = -1;
        /// <summary>
        /// True only inside Setup, so that setting the combo index there does not run the
        /// system-change handler.
        /// </summary>
        private bool initializing;

        public DetailedDesignationControl()
        {
            this.InitializeComponent();
        }

        private IContainer components;
        public CheckBox checkBoxSuppressInherited;
        public CheckBox checkBoxInheritCircuit;
        public CheckBox checkBoxInheritLocation;
        public CheckBox checkBoxInheritInstallation;
        public TextBox textBoxCircuit;
        public TextBox textBoxLocation;
        public TextBox textBoxInstallation;
        public Label labelCircuit;
        public Label labelLocation;
        public Label labelInstallation;
        private Button buttonDesignationOptions;
        private Label labelDesignationConvention;
        public ComboBox comboBoxDesignationSystem;
        private Label labelEntireIdentification;
        private TextBox textBoxEntireIdentification;
        private Label labelDisplayedIdentification;
        private TextBox textBoxDisplayedIdentification;
        public TextBox textBoxPrefix;
        public TextBox textBoxSuffix;
        public CheckBox checkBoxInheritPrefixPostfix;
        private TextBox textBoxDesignationPreview;

        /// <summary>
        /// Must run before the control is used: every refresh reads circ, prj, componentDesignation
        /// and the host's text boxes set here. Text assignments below still raise TextChanged and
        /// rebuild the preview as the fields fill. The explicit calls at the end build the final
        /// state.
        /// </summary>
        public void Setup(GalriVia.FTComponent._c98_ c_dsg, string c_designation, long deviceId, GalriVia._c5f_ circuit, GalriVia._ce9_ project, UpdateFullComponentIDPreviewDelegate updatePreview, TextBox textBoxFullId, TextBox designationTextBox, FTDomainTools._c118_ lkb, OpenDesgOptsCallBackDelegate OpenDesgOptsCallBack, DesignationSystemChangedCallbackDelegate DesignationSystemChanged)
        {
            initializing = true;

            this.circ = circuit;
            this.prj = project;
            this.updatePreview = updatePreview;
            this.textBoxFullId = textBoxFullId;
            this.DesignationTextBox = designationTextBox;
            // The box belongs to the host, so it is wired here rather than in InitializeComponent;
            // each call of Setup adds one more subscription.
            this.DesignationTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.openDesgOptsCallBack = OpenDesgOptsCallBack;
            this.designationSystemChanged = DesignationSystemChanged;
            // The loop in UpdateControlStates later sets this button's Enabled to follow the
            // chosen system.
            this.buttonDesignationOptions.Enabled = true;

            this.previousSystemIndex = -1;

            this.componentDesignation = c_dsg.Clone();

            // Item order fixes the index mapping used throughout: 0 free, 1 fluidics, 2 electric,
            // 3 user defined.
            this.comboBoxDesignationSystem.Items.Clear();
            this.comboBoxDesignationSystem.Items.Add(GalriVia._c81_._f14bb_("~OptionFree"));
            this.comboBoxDesignationSystem.Items.Add(GalriVia._c81_._f14bb_("~OptionFluidics"));
            this.comboBoxDesignationSystem.Items.Add(GalriVia._c81_._f14bb_("~OptionElectric"));
            this.comboBoxDesignationSystem.Items.Add(GalriVia._c81_._f14bb_("~OptionUserDefined"));

            // _f17ef_ is what the Designation getter sets from index > 0. When it is false, the
            // combo starts at free and prefix and suffix start as inherited.
            if (componentDesignation._f17ef_)
            {
                if (componentDesignation._f17ee_ == GalriVia.FTComponent._f17e5_._e94_) this.comboBoxDesignationSystem.SelectedIndex = 1;
                else if (componentDesignation._f17ee_ == GalriVia.FTComponent._f17e5_.Electric) this.comboBoxDesignationSystem.SelectedIndex = 2;
                else if (componentDesignation._f17ee_ == GalriVia.FTComponent._f17e5_._e95_) this.comboBoxDesignationSystem.SelectedIndex = 3;
                else this.comboBoxDesignationSystem.SelectedIndex = 0;
                // "\0" in both prefix and suffix means inherited; a real value fills its box.
                // Example: prefix "\0" and suffix "-A" leave the inherit box unchecked and show
                // "-A" as the suffix.
                checkBoxInheritPrefixPostfix.Checked = ((componentDesignation._f17e8_ == "\0") && (componentDesignation._f17ea_ == "\0"));
                if (componentDesignation._f17e8_ != "\0") textBoxPrefix.Text = componentDesignation._f17e8_;
                if (componentDesignation._f17ea_ != "\0") textBoxSuffix.Text = componentDesignation._f17ea_;
            }
            else
            {
                this.comboBoxDesignationSystem.SelectedIndex = 0;
                this.checkBoxInheritPrefixPostfix.Checked = true;
            }

            textBoxInstallation.Text = componentDesignation._f11a0_;
            textBoxCircuit.Text = componentDesignation._f11a2_;

            // With a system, the stored _f17e9_ text is edited; in free mode the plain
            // c_designation is shown instead.
            if (componentDesignation._f17ef_)
                this.DesignationTextBox.Text = componentDesignation._f17e9_;
            else
                this.DesignationTextBox.Text = c_designation;

            textBoxLocation.Text = componentDesignation._f11a1_;

            checkBoxInheritInstallation.Checked = componentDesignation._f17eb_;
            checkBoxInheritCircuit.Checked = componentDesignation._f17ed_;
            checkBoxInheritLocation.Checked = componentDesignation._f17ec_;
            checkBoxSuppressInherited.Checked = componentDesignation._f13b0_;

            // Without a callback the button is hidden; UpdateControlStates may still toggle its
            // Enabled.
            if (this.openDesgOptsCallBack == null) this.buttonDesignationOptions.Visible = false;
            initializing = false;

            // States come first: in a system mode this copies inherited defaults into the part
            // boxes, which UpdatePreview then reads.
            this.UpdateControlStates();

            this.UpdatePreview();
        }

        /// <summary>
        /// The edited designation as the fields show it: the edited copy taken in Setup with the
        /// system, parts, inherit options, prefix and suffix written back. Inherited prefix and
        /// suffix are stored as "\0", as Setup reads them.
        /// </summary>
        public GalriVia.FTComponent._c98_ Designation
        {
            get
            {
                // Null before Setup.
                if (componentDesignation == null) return null;
                GalriVia.FTComponent._c98_ d = componentDesignation.Clone();
                // Free (index 0) clears _f17ef_, so a later Setup starts in free mode. The system
                // value itself is the one the combo handler stored in the working copy.
                d._f17ef_ = this.comboBoxDesignationSystem.SelectedIndex > 0;
                d._f17e9_ = this.DesignationTextBox.Text;
                d._f11a0_ = this.textBoxInstallation.Text;
                d._f11a2_ = this.textBoxCircuit.Text;
                d._f11a1_ = this.textBoxLocation.Text;
                d._f17eb_ = this.checkBoxInheritInstallation.Checked;
                d._f17ed_ = this.checkBoxInheritCircuit.Checked;
                d._f17ec_ = this.checkBoxInheritLocation.Checked;
                d._f13b0_ = this.checkBoxSuppressInherited.Checked;
                if (this.checkBoxInheritPrefixPostfix.Checked) d._f17e8_ = d._f17ea_ = "\0";
                else
                {
                    d._f17e8_ = this.textBoxPrefix.Text;
                    d._f17ea_ = this.textBoxSuffix.Text;
                }
                return d;
            }
        }

        /// <summary>
        /// After the callback returns, states and preview are rebuilt from circ and prj, so any
        /// change made through the options shows at once.
        /// </summary>
        private void buttonDesignationOptions_Click(object sender, EventArgs e)
        {
            if (this.openDesgOptsCallBack != null) this.openDesgOptsCallBack(this.FindForm());
            this.UpdateControlStates();
            this.UpdatePreview();
        }

        /// <summary>
        /// Always returns true. Every child except the combo, the designation box and the suppress
        /// box is enabled only in a system mode, and forced inherit boxes stay disabled. In a
        /// system mode, part boxes whose inherit option is checked are overwritten with defaults
        /// and disabled, and the format string decides which part rows are visible.
        /// </summary>
        private bool UpdateControlStates()
        {
            bool _MarkMode = comboBoxDesignationSystem.SelectedIndex > 0;
            foreach (Control C in this.Controls)
                if (C != comboBoxDesignationSystem && C != DesignationTextBox && C != checkBoxSuppressInherited)
                    if (C == checkBoxInheritCircuit && this.forcedInheritText != null)
                        C.Enabled = false;
                    else if (C == checkBoxInheritLocation && this.forcedInheritText != null)
                        C.Enabled = false;
                    else if (C == checkBoxInheritInstallation && this.forcedInheritText != null)
                        C.Enabled = false;
                    else
                        C.Enabled = _MarkMode;
            // Stays empty in free mode, so all three part rows are hidden there.
            string _dsgfmt = "";
            if (_MarkMode)
            {
                // Circuit-level defaults, replaced by the device's own values when the id resolves
                // to a device.
                string p_defIn = circ._f125c_(prj);
                string p_defCombo = circ._f125d_(prj);
                string p_defOut = circ._f125e_(prj);

                GalriVia._c5f_ _ci1;

                GalriVia.FTComponent _dev;
                // Lookup tries circ first, then the whole project, whose out parameter names the
                // circuit holding the device; that circuit is passed when asking the device for
                // its parts.
                if (componentDesignation._f4f8_ > 0)
                {
                    _ci1 = circ;
                    _dev = circ._f1bc_(componentDesignation._f4f8_);
                    if (_dev == null)
                        _dev = prj._f1bc_(componentDesignation._f4f8_, out _ci1);
                    if (_dev != null)
                    {
                        p_defIn = _dev._f17f9_(_ci1, prj);
                        p_defCombo = _dev._f17fa_(_ci1, prj);
                        p_defOut = _dev._f17fb_(_ci1, prj);
                    }
                }

                // If _f127c_ returns false here, _f127e_ is called on circ once the format has
                // been read.
                bool pdefIsTemporary = circ._f127c_();
                if (checkBoxInheritInstallation.Checked) textBoxInstallation.Text = p_defIn;
                if (checkBoxInheritCircuit.Checked) textBoxCircuit.Text = p_defCombo;
                if (checkBoxInheritLocation.Checked) textBoxLocation.Text = p_defOut;

                GalriVia.DesignationFormat _dfc = circ._f1258_(prj);
                // Index 1 takes fluidic, 2 electric, 3 _f150b_; only one of these tests can match.
                if (comboBoxDesignationSystem.SelectedIndex == 1) _dsgfmt = _dfc.fluidic;
                if (comboBoxDesignationSystem.SelectedIndex == 2) _dsgfmt = _dfc.electric;
                else if (comboBoxDesignationSystem.SelectedIndex == 3) _dsgfmt = _dfc._f150b_;
                if (!pdefIsTemporary) circ._f127e_();
                // Runs after the enabling loop, so an inherited part box stays disabled even in a
                // system mode.
                textBoxInstallation.Enabled = !checkBoxInheritInstallation.Checked;
                textBoxCircuit.Enabled = !checkBoxInheritCircuit.Checked;
                textBoxLocation.Enabled = !checkBoxInheritLocation.Checked;
                textBoxPrefix.Enabled = textBoxSuffix.Enabled = !checkBoxInheritPrefixPostfix.Checked;

                // A null format throws here and falls back to an empty string, which hides all
                // part rows. Upper-casing lets the placeholder tests match any letter case, so
                // "%lc%" counts as "%LC%".
                try
                {
                    _dsgfmt = _dsgfmt.ToUpper();
                }
                catch
                {
                    _dsgfmt = "";
                }
            }
            // Each placeholder shows or hides one row: %LC% location, %CT% circuit, %IN%
            // installation.
            if (_dsgfmt.Contains("%LC%"))
            {
                checkBoxInheritLocation.Visible = true;
                labelLocation.Visible = true;
                textBoxLocation.Visible = true;
            }
            else
            {
                checkBoxInheritLocation.Visible = false;
                labelLocation.Visible = false;
                textBoxLocation.Visible = false;
            }
            if (_dsgfmt.Contains("%CT%"))
            {
                checkBoxInheritCircuit.Visible = true;
                labelCircuit.Visible = true;
                textBoxCircuit.Visible = true;
            }
            else
            {
                checkBoxInheritCircuit.Visible = false;
                labelCircuit.Visible = false;
                textBoxCircuit.Visible = false;
            }
            if (_dsgfmt.Contains("%IN%"))
            {
                checkBoxInheritInstallation.Visible = true;
                labelInstallation.Visible = true;
                textBoxInstallation.Visible = true;
            }
            else
            {
                checkBoxInheritInstallation.Visible = false;
                labelInstallation.Visible = false;
                textBoxInstallation.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// Shared by the prefix, suffix and part boxes and the host's designation box.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// Builds two strings with _f17f0_: the full id stored in FullId, and the displayed id,
        /// which drops parts when the suppress box is checked. In free mode (index 0 or -1) both
        /// are the designation text unchanged. Always returns true.
        /// </summary>
        private bool UpdatePreview()
        {
            if (this.comboBoxDesignationSystem.SelectedIndex > 0)
            {
                // Format choice mirrors UpdateControlStates, but here a null format is passed
                // straight to _f17f0_.
                GalriVia.DesignationFormat _dfc = circ._f1258_(prj);

                string dsgFmt = null;

                if (this.comboBoxDesignationSystem.SelectedIndex == 1) dsgFmt = _dfc.fluidic;
                if (this.comboBoxDesignationSystem.SelectedIndex == 2) dsgFmt = _dfc.electric;
                else if (this.comboBoxDesignationSystem.SelectedIndex == 3) dsgFmt = _dfc._f150b_;

                string dIn = this.textBoxInstallation.Text;
                string dCm = this.textBoxCircuit.Text;
                string dAa;
                // The designation text fills the small box between prefix and suffix and is passed
                // twice to _f17f0_.
                this.textBoxDesignationPreview.Text = dAa = this.DesignationTextBox.Text;
                string dHw = dAa;
                string dOut = this.textBoxLocation.Text;

                string dPre = this.textBoxPrefix.Text;
                string dSff = this.textBoxSuffix.Text;
                // Same "\0" marker the Designation getter stores for an inherited prefix and
                // suffix.
                if (this.checkBoxInheritPrefixPostfix.Checked) dPre = dSff = "\0";


                string dH7 = "";

                // With no device id (zero or less) or no device found, dH7 stays empty and the
                // typed parts are kept.
                if (this.componentDesignation._f4f8_ > 0)
                {
                    GalriVia._c5f_ _ci1 = circ;

                    GalriVia.FTComponent device = circ._f1bc_(this.componentDesignation._f4f8_);
                    if (device == null)
                        device = prj._f1bc_(this.componentDesignation._f4f8_, out _ci1);

                    if (device != null)
                    {
                        try
                        {
                            // Example: _f17e7_ "A", _f17e8_ "P", _f17e9_ "1" and _f17ea_ "S" give
                            // "A\tP1S"; with _f17e9_ null the result is only "A\t". A null _f17e7_
                            // uses the device's designation plus a tab.
                            if (device._f17f6_._f17e7_ != null)
                            {
                                dH7 = device._f17f6_._f17e7_ + "\t";
                                if (device._f17f6_._f17e9_ != null)
                                    dH7 += device._f17f6_._f17e8_ + device._f17f6_._f17e9_ + device._f17f6_._f17ea_;
                            }
                            else
                                dH7 = device.designation + "\t";
                        }
                        catch
                        { dH7 = this.componentDesignation._f17e7_; }

                        // Overrides the try result, without a tab.
                        if (this.useBaseDesignationOnly) dH7 = device._f17f6_._f17e7_;
                        // Inherited parts come from the device in the circuit where it was found,
                        // not from the text boxes.
                        if (this.checkBoxInheritInstallation.Checked) dIn = device._f17f9_(_ci1, this.prj);
                        if (this.checkBoxInheritCircuit.Checked) dCm = device._f17fa_(_ci1, this.prj);
                        if (this.checkBoxInheritLocation.Checked) dOut = device._f17fb_(_ci1, this.prj);

                        // A non-empty dH7 drops installation, circuit and location from both
                        // strings.
                        if (!string.IsNullOrEmpty(dH7))
                        {
                            dOut = null;
                            dCm = null;
                            dIn = null;
                        }
                    }
                }
                
                // Built before suppression, so FullId keeps every inherited part.
                this.FullId = GalriVia.FTComponent._c98_._f17f0_(dsgFmt, dIn, dCm, dH7, dPre, dHw, dSff, dOut, null);

                // Suppression nulls each part that is inherited or equals the circuit default, and
                // always drops dH7. Example: with a circuit installation default of "X", a typed
                // "X" is still dropped even though its inherit box is unchecked.
                if (this.checkBoxSuppressInherited.Checked)
                {
                    if (this.checkBoxInheritInstallation.Checked || this.circ._f125c_(this.prj) == dIn) dIn = null;
                    if (this.checkBoxInheritCircuit.Checked || this.circ._f125d_(this.prj) == dCm) dCm = null;
                    if (this.checkBoxInheritLocation.Checked || this.circ._f125e_(this.prj) == dOut) dOut = null;
                    dH7 = null;
                }
                // The same displayed string goes to the host's box and to the read-only box here.
                this.textBoxFullId.Text = this.textBoxDisplayedIdentification.Text = GalriVia.FTComponent._c98_._f17f0_(dsgFmt, dIn, dCm, dH7, dPre, dHw, dSff, dOut, null);
            }
            else
                this.FullId = this.textBoxFullId.Text = this.textBoxDisplayedIdentification.Text = this.DesignationTextBox.Text;

            // The host delegate is optional and is skipped when FullId is null.
            if (this.updatePreview != null && this.FullId != null)
                this.updatePreview(this.FullId);

            if (this.FullId != null) this.textBoxEntireIdentification.Text = this.FullId;

            return true;
        }

        private void control_ValueChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// Unchecking an inherit box restores that part from the working copy, showing null as
        /// empty. The suppress box shares this handler; none of the three tests match it, so it
        /// only refreshes.
        /// </summary>
        private void checkBoxInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.checkBoxInheritInstallation && !this.checkBoxInheritInstallation.Checked) textBoxInstallation.Text = (this.componentDesignation._f11a0_ == null ? "" : this.componentDesignation._f11a0_);
            if (sender == this.checkBoxInheritCircuit && !this.checkBoxInheritCircuit.Checked) textBoxCircuit.Text = (this.componentDesignation._f11a2_ == null ? "" : this.componentDesignation._f11a2_);
            if (sender == this.checkBoxInheritLocation && !this.checkBoxInheritLocation.Checked) textBoxLocation.Text = (this.componentDesignation._f11a1_ == null ? "" : this.componentDesignation._f11a1_);
            // States come before the preview, so inherited defaults are in the boxes when the
            // preview reads them.
            this.UpdateControlStates();
            this.UpdatePreview();
        }

        /// <summary>
        /// Skipped during Setup. Stores the chosen system in the working copy and reports it to the
        /// host.
        /// </summary>
        private void comboBoxDesignationSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            if (this.comboBoxDesignationSystem.SelectedIndex == 1) this.componentDesignation._f17ee_ = GalriVia.FTComponent._f17e5_._e94_;
            else if (this.comboBoxDesignationSystem.SelectedIndex == 2) this.componentDesignation._f17ee_ = GalriVia.FTComponent._f17e5_.Electric;
            else if (this.comboBoxDesignationSystem.SelectedIndex == 3) this.componentDesignation._f17ee_ = GalriVia.FTComponent._f17e5_._e95_;
            else
            {
                this.componentDesignation._f17ee_ = GalriVia.FTComponent._f17e5_.None;
                // Back to free: the last full id becomes the plain designation. This raises
                // TextChanged, and the preview then takes the text as it is.
                this.DesignationTextBox.Text = this.FullId;
            }

            if (this.designationSystemChanged != null)
                this.designationSystemChanged(this.componentDesignation._f17ee_);

            // Only a move from free, or from no choice, into a system recomputes parts and
            // re-parses the text. A move between systems, or to free, just checks all three
            // inherit boxes.
            if (this.previousSystemIndex < 1 && this.comboBoxDesignationSystem.SelectedIndex > 0)
            {
                string dIn = circ._f125c_(prj);
                string dCm = circ._f125d_(prj);
                string dOut = circ._f125e_(prj);

                GalriVia._c5f_ _ci1;

                if (this.componentDesignation._f4f8_ > 0)
                {
                    _ci1 = circ;

                    GalriVia.FTComponent device = circ._f1bc_(this.componentDesignation._f4f8_);
                    if (device == null)
                        device = prj._f1bc_(this.componentDesignation._f4f8_, out _ci1);

                    if (device != null)
                    {
                        dIn = device._f17f9_(_ci1, this.prj);
                        dCm = device._f17fa_(_ci1, this.prj);
                        dOut = device._f17fb_(_ci1, this.prj);
                    }
                }

                // Inherited parts are written both to the box and to the working copy.
                if (this.checkBoxInheritInstallation.Checked) this.textBoxInstallation.Text = this.componentDesignation._f11a0_ = dIn;
                if (this.checkBoxInheritCircuit.Checked) this.textBoxCircuit.Text = this.componentDesignation._f11a2_ = dCm;
                if (this.checkBoxInheritLocation.Checked) this.textBoxLocation.Text = this.componentDesignation._f11a1_ = dOut;

                // _f17f1_ gets the designation text, project, circuit, working copy and false; a
                // null result leaves everything as set above.
                GalriVia.FTComponent._c98_ newDesignation = GalriVia.FTComponent._c98_._f17f1_(this.DesignationTextBox.Text, this.prj, this.circ, this.componentDesignation, false);
                if (newDesignation != null)
                {
                    // Assigned before the check boxes change, so any CheckedChanged that unchecks
                    // a box restores the part from this new copy.
                    this.componentDesignation = newDesignation;

                    // A box ends unchecked only if it was checked and its text differs from the
                    // parsed value. Example: an inherited installation of "X" parsed as "Y" is
                    // unchecked, while equal values or an unchecked box end checked.
                    if (this.textBoxInstallation.Text != newDesignation._f11a0_ && this.checkBoxInheritInstallation.Checked) this.checkBoxInheritInstallation.Checked = false;
                    else this.checkBoxInheritInstallation.Checked = true;

                    if (this.textBoxCircuit.Text != newDesignation._f11a2_ && this.checkBoxInheritCircuit.Checked) this.checkBoxInheritCircuit.Checked = false;
                    else this.checkBoxInheritCircuit.Checked = true;

                    if (this.textBoxLocation.Text != newDesignation._f11a1_ && this.checkBoxInheritLocation.Checked) this.checkBoxInheritLocation.Checked = false;
                    else this.checkBoxInheritLocation.Checked = true;

                    // The parsed parts then overwrite the boxes whatever the inherit state.
                    this.textBoxInstallation.Text = newDesignation._f11a0_;
                    this.textBoxCircuit.Text = newDesignation._f11a2_;
                    if (this.comboBoxDesignationSystem.SelectedIndex > 0) this.DesignationTextBox.Text = newDesignation._f17e9_;
                    this.textBoxLocation.Text = newDesignation._f11a1_;
                }
            }
            else
            {
                this.checkBoxInheritInstallation.Checked = true;
                this.checkBoxInheritCircuit.Checked = true;
                this.checkBoxInheritLocation.Checked = true;
            }

            this.previousSystemIndex = this.comboBoxDesignationSystem.SelectedIndex;

            // Here the preview runs before the states, unlike the other handlers.
            // UpdateControlStates may then change part boxes, whose TextChanged rebuilds the
            // preview again.
            this.UpdatePreview();
            this.UpdateControlStates();
        }

        /// <summary>
        /// Refreshes states so the prefix and suffix boxes follow the inherit option, then rebuilds
        /// the preview with "\0" or the typed values.
        /// </summary>
        private void checkBoxInheritPrefixPostfix_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControlStates();
            this.UpdatePreview();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls and wires their events. The three inherit boxes
        /// and the suppress box go to checkBoxInherit_CheckedChanged, and the prefix, suffix and
        /// part boxes go to textBox_TextChanged. The host's designation and full-id boxes are not
        /// built here; Setup supplies them.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonDesignationOptions = new System.Windows.Forms.Button();
            this.checkBoxSuppressInherited = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritCircuit = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritLocation = new System.Windows.Forms.CheckBox();
            this.checkBoxInheritInstallation = new System.Windows.Forms.CheckBox();
            this.textBoxCircuit = new System.Windows.Forms.TextBox();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.textBoxInstallation = new System.Windows.Forms.TextBox();
            this.labelCircuit = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelInstallation = new System.Windows.Forms.Label();
            this.comboBoxDesignationSystem = new System.Windows.Forms.ComboBox();
            this.labelDesignationConvention = new System.Windows.Forms.Label();
            this.labelEntireIdentification = new System.Windows.Forms.Label();
            this.textBoxEntireIdentification = new System.Windows.Forms.TextBox();
            this.labelDisplayedIdentification = new System.Windows.Forms.Label();
            this.textBoxDisplayedIdentification = new System.Windows.Forms.TextBox();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.textBoxSuffix = new System.Windows.Forms.TextBox();
            this.checkBoxInheritPrefixPostfix = new System.Windows.Forms.CheckBox();
            this.textBoxDesignationPreview = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonDesignationOptions
            // 
            this.buttonDesignationOptions.Location = new System.Drawing.Point(370, 102);
            this.buttonDesignationOptions.Name = "buttonDesignationOptions";
            this.buttonDesignationOptions.Size = new System.Drawing.Size(161, 23);
            this.buttonDesignationOptions.TabIndex = 11;
            this.buttonDesignationOptions.Text = "~ButtonDesignationOptions";
            this.buttonDesignationOptions.UseVisualStyleBackColor = true;
            this.buttonDesignationOptions.Click += new System.EventHandler(this.buttonDesignationOptions_Click);
            // 
            // checkBoxSuppressInherited
            // 
            this.checkBoxSuppressInherited.AutoSize = true;
            this.checkBoxSuppressInherited.Location = new System.Drawing.Point(6, 55);
            this.checkBoxSuppressInherited.Name = "checkBoxSuppressInherited";
            this.checkBoxSuppressInherited.Size = new System.Drawing.Size(172, 17);
            this.checkBoxSuppressInherited.TabIndex = 6;
            this.checkBoxSuppressInherited.Text = "~OptionSuppressInheritedData";
            this.checkBoxSuppressInherited.UseVisualStyleBackColor = true;
            this.checkBoxSuppressInherited.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritCircuit
            // 
            this.checkBoxInheritCircuit.AutoSize = true;
            this.checkBoxInheritCircuit.Location = new System.Drawing.Point(279, 189);
            this.checkBoxInheritCircuit.Name = "checkBoxInheritCircuit";
            this.checkBoxInheritCircuit.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritCircuit.TabIndex = 20;
            this.checkBoxInheritCircuit.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritCircuit.UseVisualStyleBackColor = true;
            this.checkBoxInheritCircuit.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritLocation
            // 
            this.checkBoxInheritLocation.AutoSize = true;
            this.checkBoxInheritLocation.Location = new System.Drawing.Point(279, 163);
            this.checkBoxInheritLocation.Name = "checkBoxInheritLocation";
            this.checkBoxInheritLocation.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritLocation.TabIndex = 17;
            this.checkBoxInheritLocation.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritLocation.UseVisualStyleBackColor = true;
            this.checkBoxInheritLocation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // checkBoxInheritInstallation
            // 
            this.checkBoxInheritInstallation.AutoSize = true;
            this.checkBoxInheritInstallation.Location = new System.Drawing.Point(279, 137);
            this.checkBoxInheritInstallation.Name = "checkBoxInheritInstallation";
            this.checkBoxInheritInstallation.Size = new System.Drawing.Size(145, 17);
            this.checkBoxInheritInstallation.TabIndex = 14;
            this.checkBoxInheritInstallation.Text = "~OptionInheritFromCircuit";
            this.checkBoxInheritInstallation.UseVisualStyleBackColor = true;
            this.checkBoxInheritInstallation.CheckedChanged += new System.EventHandler(this.checkBoxInherit_CheckedChanged);
            // 
            // textBoxCircuit
            // 
            this.textBoxCircuit.Location = new System.Drawing.Point(165, 187);
            this.textBoxCircuit.Name = "textBoxCircuit";
            this.textBoxCircuit.Size = new System.Drawing.Size(100, 20);
            this.textBoxCircuit.TabIndex = 19;
            this.textBoxCircuit.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(165, 161);
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(100, 20);
            this.textBoxLocation.TabIndex = 16;
            this.textBoxLocation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxInstallation
            // 
            this.textBoxInstallation.Location = new System.Drawing.Point(165, 135);
            this.textBoxInstallation.Name = "textBoxInstallation";
            this.textBoxInstallation.Size = new System.Drawing.Size(100, 20);
            this.textBoxInstallation.TabIndex = 13;
            this.textBoxInstallation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelCircuit
            // 
            this.labelCircuit.AutoSize = true;
            this.labelCircuit.Location = new System.Drawing.Point(3, 190);
            this.labelCircuit.Name = "labelCircuit";
            this.labelCircuit.Size = new System.Drawing.Size(63, 13);
            this.labelCircuit.TabIndex = 18;
            this.labelCircuit.Text = "~TitleCircuit";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(3, 164);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(75, 13);
            this.labelLocation.TabIndex = 15;
            this.labelLocation.Text = "~TitleLocation";
            // 
            // labelInstallation
            // 
            this.labelInstallation.AutoSize = true;
            this.labelInstallation.Location = new System.Drawing.Point(3, 138);
            this.labelInstallation.Name = "labelInstallation";
            this.labelInstallation.Size = new System.Drawing.Size(84, 13);
            this.labelInstallation.TabIndex = 12;
            this.labelInstallation.Text = "~TitleInstallation";
            // 
            // comboBoxDesignationSystem
            // 
            this.comboBoxDesignationSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDesignationSystem.FormattingEnabled = true;
            this.comboBoxDesignationSystem.Location = new System.Drawing.Point(165, 104);
            this.comboBoxDesignationSystem.Name = "comboBoxDesignationSystem";
            this.comboBoxDesignationSystem.Size = new System.Drawing.Size(176, 21);
            this.comboBoxDesignationSystem.TabIndex = 10;
            this.comboBoxDesignationSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxDesignationSystem_SelectedIndexChanged);
            // 
            // labelDesignationConvention
            // 
            this.labelDesignationConvention.AutoSize = true;
            this.labelDesignationConvention.Location = new System.Drawing.Point(3, 107);
            this.labelDesignationConvention.Name = "labelDesignationConvention";
            this.labelDesignationConvention.Size = new System.Drawing.Size(150, 13);
            this.labelDesignationConvention.TabIndex = 9;
            this.labelDesignationConvention.Text = "~LabelDesignationConvention";
            // 
            // labelEntireIdentification
            // 
            this.labelEntireIdentification.AutoSize = true;
            this.labelEntireIdentification.Location = new System.Drawing.Point(3, 6);
            this.labelEntireIdentification.Name = "labelEntireIdentification";
            this.labelEntireIdentification.Size = new System.Drawing.Size(127, 13);
            this.labelEntireIdentification.TabIndex = 0;
            this.labelEntireIdentification.Text = "~LabelEntireIdentification";
            // 
            // textBoxEntireIdentification
            // 
            this.textBoxEntireIdentification.Location = new System.Drawing.Point(165, 3);
            this.textBoxEntireIdentification.Name = "textBoxEntireIdentification";
            this.textBoxEntireIdentification.ReadOnly = true;
            this.textBoxEntireIdentification.Size = new System.Drawing.Size(176, 20);
            this.textBoxEntireIdentification.TabIndex = 1;
            // 
            // labelDisplayedIdentification
            // 
            this.labelDisplayedIdentification.AutoSize = true;
            this.labelDisplayedIdentification.Location = new System.Drawing.Point(3, 81);
            this.labelDisplayedIdentification.Name = "labelDisplayedIdentification";
            this.labelDisplayedIdentification.Size = new System.Drawing.Size(146, 13);
            this.labelDisplayedIdentification.TabIndex = 7;
            this.labelDisplayedIdentification.Text = "~LabelDisplayedIdentification";
            // 
            // textBoxDisplayedIdentification
            // 
            this.textBoxDisplayedIdentification.Location = new System.Drawing.Point(165, 78);
            this.textBoxDisplayedIdentification.Name = "textBoxDisplayedIdentification";
            this.textBoxDisplayedIdentification.ReadOnly = true;
            this.textBoxDisplayedIdentification.Size = new System.Drawing.Size(176, 20);
            this.textBoxDisplayedIdentification.TabIndex = 8;
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(165, 29);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(50, 20);
            this.textBoxPrefix.TabIndex = 2;
            this.textBoxPrefix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxSuffix
            // 
            this.textBoxSuffix.Location = new System.Drawing.Point(291, 29);
            this.textBoxSuffix.Name = "textBoxSuffix";
            this.textBoxSuffix.Size = new System.Drawing.Size(50, 20);
            this.textBoxSuffix.TabIndex = 4;
            this.textBoxSuffix.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // checkBoxInheritPrefixPostfix
            // 
            this.checkBoxInheritPrefixPostfix.AutoSize = true;
            this.checkBoxInheritPrefixPostfix.Location = new System.Drawing.Point(347, 31);
            this.checkBoxInheritPrefixPostfix.Name = "checkBoxInheritPrefixPostfix";
            this.checkBoxInheritPrefixPostfix.Size = new System.Drawing.Size(150, 17);
            this.checkBoxInheritPrefixPostfix.TabIndex = 5;
            this.checkBoxInheritPrefixPostfix.Text = "~OptionInheritPrefixPostfix";
            this.checkBoxInheritPrefixPostfix.UseVisualStyleBackColor = true;
            this.checkBoxInheritPrefixPostfix.CheckedChanged += new System.EventHandler(this.checkBoxInheritPrefixPostfix_CheckedChanged);
            // 
            // textBoxDesignationPreview
            // 
            this.textBoxDesignationPreview.Location = new System.Drawing.Point(221, 29);
            this.textBoxDesignationPreview.Name = "textBoxDesignationPreview";
            this.textBoxDesignationPreview.ReadOnly = true;
            this.textBoxDesignationPreview.Size = new System.Drawing.Size(64, 20);
            this.textBoxDesignationPreview.TabIndex = 3;
            // 
            // DetailedDesignationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxDesignationPreview);
            this.Controls.Add(this.checkBoxInheritPrefixPostfix);
            this.Controls.Add(this.textBoxSuffix);
            this.Controls.Add(this.textBoxPrefix);
            this.Controls.Add(this.textBoxDisplayedIdentification);
            this.Controls.Add(this.labelDisplayedIdentification);
            this.Controls.Add(this.textBoxEntireIdentification);
            this.Controls.Add(this.labelEntireIdentification);
            this.Controls.Add(this.labelDesignationConvention);
            this.Controls.Add(this.buttonDesignationOptions);
            this.Controls.Add(this.comboBoxDesignationSystem);
            this.Controls.Add(this.checkBoxSuppressInherited);
            this.Controls.Add(this.checkBoxInheritCircuit);
            this.Controls.Add(this.checkBoxInheritLocation);
            this.Controls.Add(this.checkBoxInheritInstallation);
            this.Controls.Add(this.textBoxCircuit);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.textBoxInstallation);
            this.Controls.Add(this.labelCircuit);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelInstallation);
            this.Name = "DetailedDesignationControl";
            this.Size = new System.Drawing.Size(534, 213);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
