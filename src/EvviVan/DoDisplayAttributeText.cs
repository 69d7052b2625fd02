/*
 * Provides a tool window that edits how one circuit component's text is shown: its layer, x and y
 * values, rotation, color, font, horizontal and vertical alignment, and a frame flag. The form
 * keeps only the component's id and looks the component up again through circ._f1bc_ in each
 * handler, closing itself whenever that lookup returns null. The constructor adds the form to the
 * parent window's _f9bd_ list, and the FormClosed handler removes it again. Each activation
 * reloads the controls through _f5c_ unless the font or color picker is open. Apply parses the
 * three text boxes, then writes every control back to the component between a _f127c_ call and a
 * _f127e_ call on the circuit.
 */
namespace EvviVan
{
    /// <summary>
    /// Each instance is tied to one component id and one parent window for its whole life. The
    /// static en-US numberFormat at the bottom is shared by every instance, both for display and
    /// for parsing.
    /// </summary>
    public class _c1a_ : System.Windows.Forms.Form
    {
        private bool error;
        /// <summary>
        /// Set to true only while the font or color picker is being shown. Activated can fire as a
        /// picker closes, before ShowDialog has returned. Because the flag is still set, the
        /// refresh through _f5c_ is skipped, so the font or color just chosen stays in the dialog
        /// object for Apply to read. Otherwise it would be overwritten with the component's stored
        /// value.
        /// </summary>
        private bool dialogOpen;
        public long _f48_ {
            // IDcircuit
            get {return componentId;}
        }
        /// <summary>
        /// This is the only link to the edited component; no component reference is cached. Every
        /// handler passes this id to circ._f1bc_ and treats a null result as a reason to close the
        /// form.
        /// </summary>
        private long componentId;
        /// <summary>
        /// This is the owner window whose _f9bd_ list holds this form while it is open. It is also
        /// the window reactivated on OK and Cancel, and the one that receives the find-target and
        /// _ffe_ calls.
        /// </summary>
        private _c2d_ parentWindow;
        private GalriVia._c5f_ circ;

        /// <summary>
        /// Controls must exist before GalriVia._c81_._fdd0_ receives the form, so
        /// InitializeComponent runs first. The controls are not filled here: they are first loaded
        /// when the Activated event calls _f5c_. The form registers itself in the parent's _f9bd_
        /// list, and the FormClosed handler undoes that.
        /// </summary>
        public _c1a_ (GalriVia._c5f_ circuit, long id, _c2d_ parent_wnd) {
            InitializeComponent ();
            GalriVia._c81_._fdd0_ (this);
            this.parentWindow = parent_wnd;
            this.circ = circuit;
            this.parentWindow._f9bd_.Add (this);
            this.componentId = id;
        }

        /// <summary>
        /// This is the counterpart of the Add in the constructor. Every Close call in this class,
        /// including those made when the component has vanished, ends here, so the parent's list
        /// never keeps a closed form.
        /// </summary>
        private void DoDisplayAttributeText_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.parentWindow._f9bd_.Remove (this);
        }

        /// <summary>
        /// Refills the layer drop-down with exactly 255 entries, for layers 1 to 255, each shown as
        /// its number followed by its description. For example, layer 3 with description "Wires"
        /// shows as "3 Wires", and a null description gives "3 " with a trailing space. Any empty
        /// slot in circ.Layers is filled with a new _c61_ as a side effect, so the circuit's layer
        /// table changes even if the user cancels.
        /// </summary>
        private void InitializeLayers ()
        {
#region initialization
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null) {
                this.Close ();
                return;
            }
            // Layout is suspended so that the 255 Add calls don't trigger a relayout each.
            this.ComboBoxLayer.SuspendLayout ();
            this.ComboBoxLayer.Items.Clear ();
            int layerIndex;
            string description;
            for (layerIndex = 1; layerIndex < 256; layerIndex++) {
                if (this.circ.Layers [layerIndex] == null)
                    this.circ.Layers [layerIndex] = new GalriVia._c5f_._c61_ ();
                description = (this.circ.Layers [layerIndex].description != null ? this.circ.Layers [layerIndex].description : "");
                this.ComboBoxLayer.Items.Add (layerIndex.ToString () + " " + description);
            }
            // The list index is the layer minus one, so layer 1 maps to index 0 and layer 255 to
            // index 254. A layer below 0 or above 255 falls back to layer 1. Layer 0 passes the
            // range check and gives index -1, which leaves no item selected.
            int i = component._f1539_.layer;
            if (i < 0 || i > 255)
                i = 1;
            this.ComboBoxLayer.SelectedIndex = i - 1;
            this.ComboBoxLayer.ResumeLayout ();
#endregion
        }

        /// <summary>
        /// Copies the component's stored attributes into the controls and the two dialog objects;
        /// Apply later reads them all back. It is called from the Activated handler only when no
        /// picker is open. The work is wrapped between _f127c_ and _f127e_ on the circuit, the same
        /// pair that surrounds the writes in Apply.
        /// </summary>
        public void _f5c_ ()
        {
#region void update()
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null) {
                this.Close ();
                return;
            }
            this.circ._f127c_ ();
            this.SuspendLayout ();
            // InitializeLayers can close the form itself. It also rebuilds the whole layer list on
            // every refresh, so layer descriptions changed elsewhere appear when the window is
            // next activated.
            this.InitializeLayers ();
            // The numbers are formatted with "G" under the en-US rules, which ButtonApply_Click
            // also uses for parsing, so values survive a round trip. For example, 1.5 is shown as
            // "1.5" and 0.1 as "0.1", whatever the user's regional settings are.
            this.TextBoxWidth.Text = System.String.Format (numberFormat, "{0:G}", component._f1539_._f17b_);
            this.TextBoxHeight.Text = System.String.Format (numberFormat, "{0:G}", component._f1539_._f17c_);
            this.EditBoxRotation.Text = System.String.Format (numberFormat, "{0:G}", component._f1539_.rotation);
            // The color dialog object holds the pending color between refresh and Apply.
            // ButtonColor_Click only lets the user change it; it is written to the component in
            // Apply.
            this.colorDialog.Color = component._f1539_._f172f_.color;
            GalriVia.FTComponent._c8e_._f15b8_ horA = component._f1539_._f172f_._f15fc_;
            GalriVia.FTComponent._c8e_._f15b9_ verA = component._f1539_._f172f_._f15fd_;
            // Each radio button is checked only when the stored value matches it. If the stored
            // value is none of the three, all three stay unchecked, and Apply then leaves that
            // alignment field unchanged.
            this.RadioButtonHorizontalLeft.Checked = (horA == GalriVia.FTComponent._c8e_._f15b8_.Left);
            this.RadioButtonHorizontalCenter.Checked = (horA == GalriVia.FTComponent._c8e_._f15b8_.Center);
            this.RadioButtonHorizontalRight.Checked = (horA == GalriVia.FTComponent._c8e_._f15b8_.Right);
            this.RadioButtonVerticalTop.Checked = (verA == GalriVia.FTComponent._c8e_._f15b9_.Top);
            this.RadioButtonVerticalCenter.Checked = (verA == GalriVia.FTComponent._c8e_._f15b9_.Center);
            this.RadioButtonVerticalBottom.Checked = (verA == GalriVia.FTComponent._c8e_._f15b9_.Bottom);
            this.CheckBoxFrame.Checked = component._f1539_._f172f_._f37e_;
            // The font dialog object holds the pending font, built by GalriVia._c81_._f14d6_ from
            // the stored name, height and _f6e4_. Apply writes Font.Style into _f6e4_ and
            // Font.Size into height, which keeps the two directions consistent.
            this.fontDialog.Font = GalriVia._c81_._f14d6_ (null, component._f1539_._f172f_.font_name, component._f1539_._f172f_.height, component._f1539_._f172f_._f6e4_);
            // Child layout is resumed without an immediate pass, then one explicit PerformLayout
            // does the layout once.
            this.ResumeLayout (false);
            this.PerformLayout ();
            this.circ._f127e_ ();
#endregion
        }

        /// <summary>
        /// The component lookup serves only to close the form when the component is gone; the
        /// component is not changed here. The dialog result is ignored. Whatever font the dialog
        /// holds afterwards reaches the component only through Apply or OK.
        /// </summary>
        private void ButtonFont_Click(System.Object sender, System.EventArgs e)
        {
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null) {
                this.Close ();
                return;
            }
            // The flag is raised before ShowDialog so that an Activated event during the picker's
            // lifetime skips the reload. Any exception is swallowed, so the following line always
            // lowers the flag again.
            this.dialogOpen = true;
            try {
                System.Windows.Forms.DialogResult result = this.fontDialog.ShowDialog (this);
            } catch {
            }
            this.dialogOpen = false;
        }

        /// <summary>
        /// Works like ButtonFont_Click, for the color dialog. The chosen color waits in
        /// colorDialog.Color until Apply copies it to the component.
        /// </summary>
        private void ButtonColor_Click(System.Object sender, System.EventArgs e)
        {
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null) {
                this.Close ();
                return;
            }
            this.dialogOpen = true;
            try {
                this.colorDialog.ShowDialog (this);
            } catch {
            }
            this.dialogOpen = false;
        }

        /// <summary>
        /// Applies first, then returns focus to the parent, then closes. If Apply throws on bad
        /// number text, the parent is not activated and the form stays open with the user's input
        /// intact.
        /// </summary>
        private void ButtonOK_Click(System.Object sender, System.EventArgs e)
        {
            this.ButtonApply_Click (sender, e);
            this.parentWindow.Activate ();
            this.Close ();
        }

        /// <summary>
        /// Nothing is written to the component. Pending edits in the text boxes and in the font and
        /// color dialogs are discarded with the form. Layer slots filled in by InitializeLayers
        /// stay in the circuit.
        /// </summary>
        private void ButtonCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.parentWindow.Activate ();
            this.Close ();
        }

        /// <summary>
        /// Parses all three numbers before touching the circuit, so a parse failure leaves the
        /// component unchanged. It then brackets the writes with _f127c_ and _f127e_, calling
        /// _f127f_ and _f12c6_ on the circuit first. Every attribute is copied from the controls,
        /// component._f11ef_ runs, and _f12e9_ is called with the "~ActionEditProperties" key
        /// before the bracket closes.
        /// </summary>
        private void ButtonApply_Click(System.Object sender, System.EventArgs e)
        {
#region void ButtonApply_Click(System.Object sender, System.EventArgs e)
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null) {
                this.Close ();
                return;
            }
            // Commas are turned into points and parsed with en-US rules, so "1,5" and "1.5" both
            // give 1.5. A thousands separator such as "1,000.5" ends up with two points and throws
            // a FormatException that is not caught here, before the bracket below is opened and
            // before anything is written.
            double x = System.Double.Parse (this.TextBoxWidth.Text.Replace (',', '.'), numberFormat);
            double y = System.Double.Parse (this.TextBoxHeight.Text.Replace (',', '.'), numberFormat);
            double n = System.Double.Parse (this.EditBoxRotation.Text.Replace (',', '.'), numberFormat);
            this.circ._f127c_ ();
            this.circ._f127f_ ();
            this.circ._f12c6_ ();

            // This reverses the mapping in InitializeLayers: index 0 becomes layer 1 and index 254
            // becomes layer 255. With no item selected, the index is -1, so 0 is stored.
            int i = this.ComboBoxLayer.SelectedIndex + 1;
            component._f1539_.layer = i;

            component._f1539_._f17b_ = x;
            component._f1539_._f17c_ = y;
            component._f1539_.rotation = n;
            // This is the font built in _f5c_ at the last refresh, or the one picked in the font
            // dialog since then.
            System.Drawing.Font font = this.fontDialog.Font;
            component._f1539_._f172f_.color = this.colorDialog.Color;
            component._f1539_._f172f_._f6e4_ = font.Style;
            component._f1539_._f172f_.font_name = font.Name;
            component._f1539_._f172f_.height = font.Size;
            // These are independent checks rather than an else chain. Radio buttons placed in the
            // same group box exclude each other, so at most one check fires per axis. When none is
            // checked, the stored alignment is kept.
            if (this.RadioButtonHorizontalLeft.Checked)
                component._f1539_._f172f_._f15fc_ = GalriVia.FTComponent._c8e_._f15b8_.Left;
            if (this.RadioButtonHorizontalCenter.Checked)
                component._f1539_._f172f_._f15fc_ = GalriVia.FTComponent._c8e_._f15b8_.Center;
            if (this.RadioButtonHorizontalRight.Checked)
                component._f1539_._f172f_._f15fc_ = GalriVia.FTComponent._c8e_._f15b8_.Right;
            if (this.RadioButtonVerticalTop.Checked)
                component._f1539_._f172f_._f15fd_ = GalriVia.FTComponent._c8e_._f15b9_.Top;
            if (this.RadioButtonVerticalCenter.Checked)
                component._f1539_._f172f_._f15fd_ = GalriVia.FTComponent._c8e_._f15b9_.Center;
            if (this.RadioButtonVerticalBottom.Checked)
                component._f1539_._f172f_._f15fd_ = GalriVia.FTComponent._c8e_._f15b9_.Bottom;
            component._f1539_._f172f_._f37e_ = this.CheckBoxFrame.Checked;
            // Runs only after every attribute field has been assigned, so it sees the complete new
            // state.
            component._f11ef_ ();
            this.circ._f12e9_ ("~ActionEditProperties", true);
            this.circ._f127e_ ();

#endregion
        }

        /// <summary>
        /// Follows the component's _f17e3_ link. The linked object may be a GalriVia.FTComponent, a
        /// _ca3_ or a _c86_. In each case it is looked up again by ID in the circuit (_f1bc_,
        /// _f1cb_ or _f1c6_), and the current object is passed to the matching parent method. A
        /// null link or a failed lookup closes the form. A link of any other type does nothing.
        /// </summary>
        private void ButtonFindTarget_Click(System.Object sender, System.EventArgs e)
        {
            GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
            if (component == null || component._f17e3_ == null) {
                this.Close ();
                return;
            }
            if (component._f17e3_ is GalriVia.FTComponent) {
                // The stored link object is not used directly. Only its ID is used to fetch the
                // object the circuit currently holds, and a null result means the target no longer
                // exists there.
                GalriVia.FTComponent targetComponent = this.circ._f1bc_ (((GalriVia.FTComponent)(component._f17e3_)).ID);
                if (targetComponent == null) {
                    this.Close ();
                    return;
                }
                this.parentWindow._f281_ (this.circ, targetComponent);
            } else if (component._f17e3_ is GalriVia._ca3_) {
                GalriVia._ca3_ linkedItem = ((GalriVia._ca3_)(component._f17e3_));
                GalriVia._ca3_ targetItem = this.circ._f1cb_ (linkedItem.ID);
                if (targetItem == null) {
                    this.Close ();
                    return;
                }
                this.parentWindow._f282_ (this.circ, targetItem);
            } else if (component._f17e3_ is GalriVia._c86_) {
                GalriVia._c86_ linkedGroup = (GalriVia._c86_)(component._f17e3_);
                GalriVia._c86_ targetGroup = this.circ._f1c6_ (linkedGroup.ID);
                if (targetGroup == null) {
                    this.Close ();
                    return;
                }
                this.parentWindow._f2d8_ (this.circ, targetGroup);
            }
        }

        /// <summary>
        /// Runs on every activation of the window and keeps the form in step with the circuit. The
        /// form closes when the component is gone or its _f1539_.visible flag is false. Otherwise
        /// it reloads the controls, unless a picker is open, and then calls _f1cd_, _f153d_ and the
        /// parent's _ffe_ in that order. Any exception is swallowed, so a failure never escapes the
        /// event.
        /// </summary>
        private void DoDisplayAttributeText_Activated(System.Object sender, System.EventArgs e)
        {
            try {
                GalriVia.FTComponent component = this.circ._f1bc_ (this.componentId);
                if (component == null || (component._f1539_.visible) == false) {
                    this.Close ();
                    return;
                }
                // Without this check, reactivation as a picker closes would reset fontDialog.Font
                // and colorDialog.Color to the component's stored values before Apply could read
                // the new choice.
                if (!this.dialogOpen)
                {
                    this._f5c_ ();
                }
                this.circ._f1cd_ ();
                component._f153d_ ();
                this.parentWindow._ffe_ (this.circ, true);
            } catch {
            }
        }


        private void ButtonHelp_Click(System.Object sender, System.EventArgs e)
        {
            // The only thing passed, besides the form, is the fixed key "dlg-text-ref".
            GalriVia._c81_._f14b6_ (this, "dlg-text-ref");
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null here and only the base
        /// Form disposal runs.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose ();
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds and positions every control. Texts starting with "~" are set here as keys; right
        /// after this method returns, the constructor passes the finished form to
        /// GalriVia._c81_._fdd0_. Each group box is laid out with layout suspended, and all of them
        /// are resumed at the end in the same nesting.
        /// </summary>
        private void InitializeComponent ()
        {
            var resources = new System.ComponentModel.ComponentResourceManager (typeof(_c1a_));
            this.GroupBoxText = new System.Windows.Forms.GroupBox ();
            this.CheckBoxFrame = new System.Windows.Forms.CheckBox ();
            this.ButtonColor = new System.Windows.Forms.Button ();
            this.ButtonFont = new System.Windows.Forms.Button ();
            this.GroupBoxAlignment = new System.Windows.Forms.GroupBox ();
            this.GroupBoxVerticalAlignment = new System.Windows.Forms.GroupBox ();
            this.RadioButtonVerticalTop = new System.Windows.Forms.RadioButton ();
            this.RadioButtonVerticalBottom = new System.Windows.Forms.RadioButton ();
            this.RadioButtonVerticalCenter = new System.Windows.Forms.RadioButton ();
            this.GroupBoxHorizontalAlignment = new System.Windows.Forms.GroupBox ();
            this.RadioButtonHorizontalCenter = new System.Windows.Forms.RadioButton ();
            this.RadioButtonHorizontalRight = new System.Windows.Forms.RadioButton ();
            this.RadioButtonHorizontalLeft = new System.Windows.Forms.RadioButton ();
            this.GroupBoxScale1 = new System.Windows.Forms.GroupBox ();
            this.LabelScaleY = new System.Windows.Forms.Label ();
            this.LabelScaleX = new System.Windows.Forms.Label ();
            this.TextBoxWidth = new System.Windows.Forms.TextBox ();
            this.TextBoxHeight = new System.Windows.Forms.TextBox ();
            this.LabelRotationUnit = new System.Windows.Forms.Label ();
            this.LabelRotation = new System.Windows.Forms.Label ();
            this.EditBoxRotation = new System.Windows.Forms.TextBox ();
            this.ButtonApply = new System.Windows.Forms.Button ();
            this.ButtonCancel = new System.Windows.Forms.Button ();
            this.ButtonOK = new System.Windows.Forms.Button ();
            this.ButtonFindTarget = new System.Windows.Forms.Button ();
            this.colorDialog = new System.Windows.Forms.ColorDialog ();
            this.fontDialog = new System.Windows.Forms.FontDialog ();
            this.ButtonHelp = new System.Windows.Forms.Button ();
            this.ComboBoxLayer = new System.Windows.Forms.ComboBox ();
            this.label3 = new System.Windows.Forms.Label ();
            this.GroupBoxText.SuspendLayout ();
            this.GroupBoxAlignment.SuspendLayout ();
            this.GroupBoxVerticalAlignment.SuspendLayout ();
            this.GroupBoxHorizontalAlignment.SuspendLayout ();
            this.GroupBoxScale1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // GroupBoxText
            // 
            this.GroupBoxText.Controls.Add (this.CheckBoxFrame);
            this.GroupBoxText.Controls.Add (this.ButtonColor);
            this.GroupBoxText.Controls.Add (this.ButtonFont);
            this.GroupBoxText.Location = new System.Drawing.Point (12, 154);
            this.GroupBoxText.Name = "GroupBoxText";
            this.GroupBoxText.Size = new System.Drawing.Size (198, 72);
            this.GroupBoxText.TabIndex = 1;
            this.GroupBoxText.TabStop = false;
            this.GroupBoxText.Text = "~TextAttributes";
            // 
            // CheckBoxFraxe
            // 
            this.CheckBoxFrame.AutoSize = true;
            this.CheckBoxFrame.Location = new System.Drawing.Point (12, 49);
            this.CheckBoxFrame.Name = "CheckBoxFraxe";
            this.CheckBoxFrame.Size = new System.Drawing.Size (114, 17);
            this.CheckBoxFrame.TabIndex = 2;
            this.CheckBoxFrame.Text = "~OptionFrameText";
            this.CheckBoxFrame.UseVisualStyleBackColor = true;
            // 
            // ButtonColor
            // 
            this.ButtonColor.Location = new System.Drawing.Point (108, 19);
            this.ButtonColor.Name = "ButtonColor";
            this.ButtonColor.Size = new System.Drawing.Size (84, 23);
            this.ButtonColor.TabIndex = 1;
            this.ButtonColor.Text = "~ButtonColor";
            this.ButtonColor.UseVisualStyleBackColor = true;
            // Only the buttons, the form's Activated event and the FormClosed event get handlers.
            // The check box, radio buttons, text boxes and combo box are read only when Apply
            // runs.
            this.ButtonColor.Click += new System.EventHandler (this.ButtonColor_Click);
            // 
            // ButtonFont
            // 
            this.ButtonFont.Location = new System.Drawing.Point (6, 19);
            this.ButtonFont.Name = "ButtonFont";
            this.ButtonFont.Size = new System.Drawing.Size (96, 23);
            this.ButtonFont.TabIndex = 0;
            this.ButtonFont.Text = "~ButtonFont";
            this.ButtonFont.UseVisualStyleBackColor = true;
            this.ButtonFont.Click += new System.EventHandler (this.ButtonFont_Click);
            // 
            // GroupBoxAlignment
            // 
            this.GroupBoxAlignment.Controls.Add (this.GroupBoxVerticalAlignment);
            this.GroupBoxAlignment.Controls.Add (this.GroupBoxHorizontalAlignment);
            this.GroupBoxAlignment.Location = new System.Drawing.Point (12, 43);
            this.GroupBoxAlignment.Name = "GroupBoxAlignment";
            this.GroupBoxAlignment.Size = new System.Drawing.Size (198, 112);
            this.GroupBoxAlignment.TabIndex = 0;
            this.GroupBoxAlignment.TabStop = false;
            this.GroupBoxAlignment.Text = "~TextAlignment";
            // 
            // GroupBoxVerticalAlignment
            // 
            this.GroupBoxVerticalAlignment.Controls.Add (this.RadioButtonVerticalTop);
            this.GroupBoxVerticalAlignment.Controls.Add (this.RadioButtonVerticalBottom);
            this.GroupBoxVerticalAlignment.Controls.Add (this.RadioButtonVerticalCenter);
            this.GroupBoxVerticalAlignment.Location = new System.Drawing.Point (102, 19);
            this.GroupBoxVerticalAlignment.Name = "GroupBoxVerticalAlignment";
            this.GroupBoxVerticalAlignment.Size = new System.Drawing.Size (90, 86);
            this.GroupBoxVerticalAlignment.TabIndex = 1;
            this.GroupBoxVerticalAlignment.TabStop = false;
            this.GroupBoxVerticalAlignment.Text = "~VerticalAlignment";
            // 
            // RadioButtonVerticalTop
            // 
            this.RadioButtonVerticalTop.AutoSize = true;
            this.RadioButtonVerticalTop.Location = new System.Drawing.Point (6, 19);
            this.RadioButtonVerticalTop.Name = "RadioButtonVerticalTop";
            this.RadioButtonVerticalTop.Size = new System.Drawing.Size (97, 17);
            this.RadioButtonVerticalTop.TabIndex = 0;
            this.RadioButtonVerticalTop.TabStop = true;
            this.RadioButtonVerticalTop.Text = "~TopAlignment";
            this.RadioButtonVerticalTop.UseVisualStyleBackColor = true;
            // 
            // RadioButtonVerticalBottom
            // 
            this.RadioButtonVerticalBottom.AutoSize = true;
            this.RadioButtonVerticalBottom.Location = new System.Drawing.Point (6, 61);
            this.RadioButtonVerticalBottom.Name = "RadioButtonVerticalBottom";
            this.RadioButtonVerticalBottom.Size = new System.Drawing.Size (111, 17);
            this.RadioButtonVerticalBottom.TabIndex = 2;
            this.RadioButtonVerticalBottom.TabStop = true;
            this.RadioButtonVerticalBottom.Text = "~BottomAlignment";
            this.RadioButtonVerticalBottom.UseVisualStyleBackColor = true;
            // 
            // RadioButtonVerticalCenter
            // 
            this.RadioButtonVerticalCenter.AutoSize = true;
            this.RadioButtonVerticalCenter.Location = new System.Drawing.Point (6, 40);
            this.RadioButtonVerticalCenter.Name = "RadioButtonVerticalCenter";
            this.RadioButtonVerticalCenter.Size = new System.Drawing.Size (144, 17);
            this.RadioButtonVerticalCenter.TabIndex = 1;
            this.RadioButtonVerticalCenter.TabStop = true;
            this.RadioButtonVerticalCenter.Text = "~CenterAlignmentVertical";
            this.RadioButtonVerticalCenter.UseVisualStyleBackColor = true;
            // 
            // GroupBoxHorizontalAlignment
            // 
            this.GroupBoxHorizontalAlignment.Controls.Add (this.RadioButtonHorizontalCenter);
            this.GroupBoxHorizontalAlignment.Controls.Add (this.RadioButtonHorizontalRight);
            this.GroupBoxHorizontalAlignment.Controls.Add (this.RadioButtonHorizontalLeft);
            this.GroupBoxHorizontalAlignment.Location = new System.Drawing.Point (6, 19);
            this.GroupBoxHorizontalAlignment.Name = "GroupBoxHorizontalAlignment";
            this.GroupBoxHorizontalAlignment.Size = new System.Drawing.Size (90, 86);
            this.GroupBoxHorizontalAlignment.TabIndex = 0;
            this.GroupBoxHorizontalAlignment.TabStop = false;
            this.GroupBoxHorizontalAlignment.Text = "~HorizontalAlignment";
            // 
            // RadioButtonHorizontalCenter
            // 
            this.RadioButtonHorizontalCenter.AutoSize = true;
            this.RadioButtonHorizontalCenter.Location = new System.Drawing.Point (6, 40);
            this.RadioButtonHorizontalCenter.Name = "RadioButtonHorizontalCenter";
            this.RadioButtonHorizontalCenter.Size = new System.Drawing.Size (156, 17);
            this.RadioButtonHorizontalCenter.TabIndex = 1;
            this.RadioButtonHorizontalCenter.TabStop = true;
            this.RadioButtonHorizontalCenter.Text = "~CenterAlignmentHorizontal";
            this.RadioButtonHorizontalCenter.UseVisualStyleBackColor = true;
            // 
            // RadioButtonHorizontalRight
            // 
            this.RadioButtonHorizontalRight.AutoSize = true;
            this.RadioButtonHorizontalRight.Location = new System.Drawing.Point (6, 61);
            this.RadioButtonHorizontalRight.Name = "RadioButtonHorizontalRight";
            this.RadioButtonHorizontalRight.Size = new System.Drawing.Size (103, 17);
            this.RadioButtonHorizontalRight.TabIndex = 2;
            this.RadioButtonHorizontalRight.TabStop = true;
            this.RadioButtonHorizontalRight.Text = "~RightAlignment";
            this.RadioButtonHorizontalRight.UseVisualStyleBackColor = true;
            // 
            // RadioButtonHorizontalLeft
            // 
            this.RadioButtonHorizontalLeft.AutoSize = true;
            this.RadioButtonHorizontalLeft.Location = new System.Drawing.Point (6, 19);
            this.RadioButtonHorizontalLeft.Name = "RadioButtonHorizontalLeft";
            this.RadioButtonHorizontalLeft.Size = new System.Drawing.Size (96, 17);
            this.RadioButtonHorizontalLeft.TabIndex = 0;
            this.RadioButtonHorizontalLeft.TabStop = true;
            this.RadioButtonHorizontalLeft.Text = "~LeftAlignment";
            this.RadioButtonHorizontalLeft.UseVisualStyleBackColor = true;
            // 
            // GroupBoxScale1
            // 
            this.GroupBoxScale1.Controls.Add (this.LabelScaleY);
            this.GroupBoxScale1.Controls.Add (this.LabelScaleX);
            // TextBoxWidth and TextBoxHeight hold the x and y values shown by _f5c_ and parsed by
            // Apply.
            this.GroupBoxScale1.Controls.Add (this.TextBoxWidth);
            this.GroupBoxScale1.Controls.Add (this.TextBoxHeight);
            this.GroupBoxScale1.Location = new System.Drawing.Point (223, 43);
            this.GroupBoxScale1.Name = "GroupBoxScale1";
            this.GroupBoxScale1.Size = new System.Drawing.Size (198, 81);
            this.GroupBoxScale1.TabIndex = 2;
            this.GroupBoxScale1.TabStop = false;
            this.GroupBoxScale1.Text = "~LabelScale";
            // 
            // TextBoxScaleY
            // 
            this.LabelScaleY.AutoSize = true;
            this.LabelScaleY.Location = new System.Drawing.Point (34, 48);
            this.LabelScaleY.Name = "TextBoxScaleY";
            this.LabelScaleY.Size = new System.Drawing.Size (12, 13);
            this.LabelScaleY.TabIndex = 2;
            this.LabelScaleY.Text = "y";
            // 
            // TextBoxScaleX
            // 
            this.LabelScaleX.AutoSize = true;
            this.LabelScaleX.Location = new System.Drawing.Point (34, 22);
            this.LabelScaleX.Name = "TextBoxScaleX";
            this.LabelScaleX.Size = new System.Drawing.Size (12, 13);
            this.LabelScaleX.TabIndex = 0;
            this.LabelScaleX.Text = "x";
            // 
            // TextBoxWidth
            // 
            this.TextBoxWidth.Location = new System.Drawing.Point (52, 19);
            this.TextBoxWidth.Name = "TextBoxWidth";
            this.TextBoxWidth.Size = new System.Drawing.Size (87, 20);
            this.TextBoxWidth.TabIndex = 1;
            // 
            // TextBoxHeight
            // 
            this.TextBoxHeight.Location = new System.Drawing.Point (52, 45);
            this.TextBoxHeight.Name = "TextBoxHeight";
            this.TextBoxHeight.Size = new System.Drawing.Size (87, 20);
            this.TextBoxHeight.TabIndex = 3;
            // 
            // LabelRotationUnit
            // 
            this.LabelRotationUnit.AutoSize = true;
            this.LabelRotationUnit.Location = new System.Drawing.Point (368, 133);
            this.LabelRotationUnit.Name = "LabelRotationUnit";
            this.LabelRotationUnit.Size = new System.Drawing.Size (90, 13);
            this.LabelRotationUnit.TabIndex = 5;
            this.LabelRotationUnit.Text = "~AngularDegrees";
            // 
            // LabelRotation
            // 
            this.LabelRotation.AutoSize = true;
            this.LabelRotation.Location = new System.Drawing.Point (222, 133);
            this.LabelRotation.Name = "LabelRotation";
            this.LabelRotation.Size = new System.Drawing.Size (80, 13);
            this.LabelRotation.TabIndex = 3;
            this.LabelRotation.Text = "~LabelRotation";
            // 
            // EditBoxRotation
            // 
            this.EditBoxRotation.Location = new System.Drawing.Point (275, 130);
            this.EditBoxRotation.Name = "EditBoxRotation";
            this.EditBoxRotation.Size = new System.Drawing.Size (87, 20);
            this.EditBoxRotation.TabIndex = 4;
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point (250, 243);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size (90, 23);
            this.ButtonApply.TabIndex = 9;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler (this.ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point (169, 243);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size (75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler (this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point (88, 243);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size (75, 23);
            this.ButtonOK.TabIndex = 7;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler (this.ButtonOK_Click);
            // 
            // ButtonFindTarget
            // 
            this.ButtonFindTarget.Location = new System.Drawing.Point (245, 173);
            this.ButtonFindTarget.Name = "ButtonFindTarget";
            this.ButtonFindTarget.Size = new System.Drawing.Size (156, 23);
            this.ButtonFindTarget.TabIndex = 6;
            this.ButtonFindTarget.Text = "~ButtonFindTarget";
            this.ButtonFindTarget.UseVisualStyleBackColor = true;
            this.ButtonFindTarget.Click += new System.EventHandler (this.ButtonFindTarget_Click);
            // 
            // fontDialog
            // 
            this.fontDialog.Font = new System.Drawing.Font ("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonHelp.Location = new System.Drawing.Point (346, 243);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size (75, 23);
            this.ButtonHelp.TabIndex = 29;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler (this.ButtonHelp_Click);
            // 
            // ComboBoxLayer
            // 
            this.ComboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLayer.FormattingEnabled = true;
            this.ComboBoxLayer.Location = new System.Drawing.Point (172, 12);
            this.ComboBoxLayer.Name = "ComboBoxLayer";
            this.ComboBoxLayer.Size = new System.Drawing.Size (249, 21);
            this.ComboBoxLayer.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point (86, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size (66, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "~LabelLayer";
            // 
            // DoDisplayAttributeText
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF (6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size (433, 278);
            this.Controls.Add (this.ComboBoxLayer);
            this.Controls.Add (this.label3);
            this.Controls.Add (this.ButtonHelp);
            this.Controls.Add (this.ButtonFindTarget);
            this.Controls.Add (this.ButtonApply);
            this.Controls.Add (this.ButtonCancel);
            this.Controls.Add (this.ButtonOK);
            this.Controls.Add (this.GroupBoxScale1);
            this.Controls.Add (this.LabelRotationUnit);
            this.Controls.Add (this.LabelRotation);
            this.Controls.Add (this.EditBoxRotation);
            this.Controls.Add (this.GroupBoxText);
            this.Controls.Add (this.GroupBoxAlignment);
            // The border is fixed, so the window cannot be resized.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
            this.Name = "DoDisplayAttributeText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleDoDisplayAttributeText";
            // These two subscriptions drive the form's lifecycle: activation refreshes the
            // controls and syncs with the circuit, and closing removes the form from the parent's
            // _f9bd_ list.
            this.Activated += new System.EventHandler (this.DoDisplayAttributeText_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler (this.DoDisplayAttributeText_FormClosed);
            this.GroupBoxText.ResumeLayout (false);
            this.GroupBoxText.PerformLayout ();
            this.GroupBoxAlignment.ResumeLayout (false);
            this.GroupBoxVerticalAlignment.ResumeLayout (false);
            this.GroupBoxVerticalAlignment.PerformLayout ();
            this.GroupBoxHorizontalAlignment.ResumeLayout (false);
            this.GroupBoxHorizontalAlignment.PerformLayout ();
            this.GroupBoxScale1.ResumeLayout (false);
            this.GroupBoxScale1.PerformLayout ();
            this.ResumeLayout (false);
            this.PerformLayout ();
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupBoxText;
        private System.Windows.Forms.Button ButtonColor;
        private System.Windows.Forms.Button ButtonFont;
        private System.Windows.Forms.GroupBox GroupBoxAlignment;
        private System.Windows.Forms.GroupBox GroupBoxVerticalAlignment;
        private System.Windows.Forms.RadioButton RadioButtonVerticalTop;
        private System.Windows.Forms.RadioButton RadioButtonVerticalBottom;
        private System.Windows.Forms.RadioButton RadioButtonVerticalCenter;
        private System.Windows.Forms.GroupBox GroupBoxHorizontalAlignment;
        private System.Windows.Forms.RadioButton RadioButtonHorizontalCenter;
        private System.Windows.Forms.RadioButton RadioButtonHorizontalRight;
        private System.Windows.Forms.RadioButton RadioButtonHorizontalLeft;
        private System.Windows.Forms.GroupBox GroupBoxScale1;
        private System.Windows.Forms.Label LabelScaleY;
        private System.Windows.Forms.Label LabelScaleX;
        private System.Windows.Forms.TextBox TextBoxWidth;
        private System.Windows.Forms.TextBox TextBoxHeight;
        private System.Windows.Forms.Label LabelRotationUnit;
        private System.Windows.Forms.Label LabelRotation;
        private System.Windows.Forms.TextBox EditBoxRotation;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonFindTarget;
        private System.Windows.Forms.ColorDialog colorDialog;
        public System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.CheckBox CheckBoxFrame;
        public System.Windows.Forms.Button ButtonHelp;
        private System.Windows.Forms.ComboBox ComboBoxLayer;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Fixed en-US rules, with user overrides turned off by the false argument, make "." the
        /// decimal separator for both formatting and parsing, independent of the user's regional
        /// settings. The field is static, so one instance serves every form.
        /// </summary>
        public static System.Globalization.NumberFormatInfo numberFormat = (new System.Globalization.CultureInfo ("en-US", false)).NumberFormat;
    }
}
