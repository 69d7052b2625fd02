/*
 * Edits one label of a circuit component in a small Windows Forms panel. _f20b9_ loads a label: it
 * fills the combo box with candidate labels sorted by _c42_ and records the edited label id and
 * any linked label id. Typing or picking in the combo box, the browse dialog and the link checkbox
 * each update the linked id _f20af_. _f20bd_ later writes the designation, link, display flag and
 * value back to the label. Lookups go through prj when the project's _f1bf4_ accepts circ via
 * _f1202_, and otherwise through circ alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using System.Collections;

namespace LabelCtrl {
    public class _c10f_ : System.Windows.Forms.UserControl {
        #region vars
        /// <summary>
        /// Id of the label being edited, set by _f20b9_; while it is 0 or less, _f20bd_ and _f20be_
        /// do nothing.
        /// </summary>
        public long _f20ae_=0;
        public long _f20af_=0;//linked label id
        public _ce9_ prj = null;
        public GalriVia._c5f_ circ = null;
        /// <summary>
        /// Passed to _f11c2_ when collecting the candidate labels for the combo box and the browse
        /// dialog.
        /// </summary>
        public FTDomainTools._c118_ _ffde_ = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_label;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ComboBox cb_label;
        private System.Windows.Forms.CheckBox cb_display;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.CheckBox cb_lnk;
        /// <summary>
        /// Component id that cb_label_Enter resolves through circ before calling _f20be_ and the
        /// preview callback.
        /// </summary>
        public long _f46_;
        /// <summary>
        /// When set, _f20be_ copies the combo box text into this box.
        /// </summary>
        public System.Windows.Forms.TextBox _f612_;
        public ActivateCallBackDelegate _f2067_;
        public UpdatePreviewBoxCallbackDelegate _f20b2_;
        public OpenCompPropsDelegate _f20b3_;
        public SetCircuitViewCallBackDelegate _f20b4_;
        public ButtonApply_ClickDelegate _f7b_;
        #endregion

        #region constructor/dispose + public methods
        public _c10f_() {
            InitializeComponent();
        }
        /// <summary>
        /// Shows or hides the find button and the display checkbox together; _f20b1_ touches only
        /// the checkbox.
        /// </summary>
        public bool _f20b0_ {
            set {
                btnFind.Visible = cb_display.Visible = value;
            }
        }
        public bool _f20b1_ {
            set {
                cb_display.Visible = value;
            }
        }
        /// <summary>
        /// True only while the control is visible and one of its inner input controls has focus.
        /// </summary>
        public bool _f20b5_ {
            get {
                if (this.Visible) {
                    return cb_label.Focused || cb_display.Focused || cb_lnk.Focused || btnSelect.Focused || btnFind.Focused;
                }
                else return false;
            }
        }
        /// <summary>
        /// Combo box entry; ToString returns descr so the combo box shows the label designation
        /// while id keeps the label to resolve.
        /// </summary>
        private class LabelItem {
            public string descr;
            public string componentDesignation;
            public long id;
            public LabelItem(string de, string compDesignation, long labelId) {
                descr = de;
                componentDesignation = compDesignation;
                id = labelId;
            }
            public override string ToString() {
                return descr;
            }
        }
        /// <summary>
        /// Orders LabelItems by descr after both strings pass through _cd2_._f1af1_, using
        /// string.Compare on the results.
        /// </summary>
        public class _c42_ : System.Collections.IComparer {
            int System.Collections.IComparer.Compare(object x, object y) {
                string s1 = ((LabelItem)x).descr;
                string s2 = ((LabelItem)y).descr;
                s1 = _cd2_._f1af1_(s1);
                s2 = _cd2_._f1af1_(s2);
                int res = string.Compare(s1, s2);
                return res;
            }
        }
        /// <summary>
        /// Exact, case-sensitive match on descr; the first matching entry wins, and null means the
        /// text matches no listed label.
        /// </summary>
        private LabelItem FindItem(string label) {
            try {
                foreach (LabelItem x in cb_label.Items) {
                    if (x.descr == label) {
                        return x;
                    }
                }
            }
            catch {
            }
            return null;
        }
        #endregion



        #region private methods
        /// <summary>
        /// circuit starts as circ and is replaced only by the project lookup; a label without a
        /// component is returned as null.
        /// </summary>
        private GalriVia._ca3_ FindLabel(long labelId, out _c5f_ circuit) {
            circuit = circ;
            GalriVia._ca3_ ret = null;
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ)) {
                _c8a_ obj = prj._f12de_(labelId, out circuit);
                if (obj is GalriVia._ca3_) ret = (GalriVia._ca3_)obj;
            }
            else ret = circ._f1cb_(labelId);
            if (ret != null && ret.component != null) return ret;
            return null;
        }


        /// <summary>
        /// Resolves only text that matches a listed entry, so freely typed text gives null.
        /// </summary>
        private GalriVia._ca3_ GetSelectedLabel(out GalriVia._c5f_ circuit) {
            circuit = circ;
            string selLabel = cb_label.Text;
            try {
                LabelItem item = FindItem(selLabel);
                if (item != null) {
                    long labelId = item.id;
                    return FindLabel(labelId, out circuit);
                }
            }
            catch {
            }
            return null;
        }

        /// <summary>
        /// Loads a label into the panel; the link checkbox is enabled only if the current
        /// designation is among the listed labels, and it is checked, with the find button enabled,
        /// only if the stored link id still resolves to a label.
        /// </summary>
        public void _f20b9_(GalriVia._ca3_ con) {
            try {
                GalriVia._ca3_[] labels = null;
                if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
                    labels = prj._f1bf4_._f11c2_(con, _ffde_);
                else 
                    labels = circ._f11c2_(con, _ffde_);
                FillLabels(labels);
                _f20ae_ = con.ID;
                this.Visible = true;
                this.gb_label.Text = GalriVia._c81_._f14bb_(con._f1853_.description);
                cb_label.Text = con.designation;
                _f20af_ = con._f1853_._f6c_;
                bool linked = false;
                if (_f20af_ > 0) {
                    GalriVia._c5f_ ckt;
                    linked = FindLabel(_f20af_, out ckt) != null;
                }
                this.cb_lnk.Enabled = FindItem(cb_label.Text) != null;
                this.cb_lnk.Checked = btnFind.Enabled = linked;
                // When _f184c_ is set, the display state comes from the component's _f150e_;
                // otherwise it comes from the label's own _f1854_.
                if (con._f1853_._f184c_) {
                    this.cb_display.Checked = (con.component._f150e_ != null && con.component._f150e_._f1539_.visible);
                }
                else this.cb_display.Checked = (con._f1854_ != null && con._f1854_._f1539_.visible);
            }
            catch {
            }
        }
        /// <summary>
        /// Labels with a null or empty designation are skipped, and cn.component must be non-null
        /// for every entry.
        /// </summary>
        private void FillLabels(GalriVia._ca3_[] cons) {
            try {
                cb_label.SuspendLayout();
                cb_label.Items.Clear();

                if (cons != null) {
                    List<LabelItem> list = new List<LabelItem>(cons.Length);
                    foreach (GalriVia._ca3_ cn in cons) {
                        if (cn.component._f17ae_ || cn.component._f15a1_) continue;//don't set inherited or pcb components
                        string de = cn.designation;
                        if (!string.IsNullOrEmpty(de))
                            list.Add(new LabelItem(de, cn.component.designation, cn.ID));
                    }
                    LabelItem[] items = list.ToArray();
                    // If the comparer throws, the items are still added, in whatever order
                    // Array.Sort left them.
                    try {
                        Array.Sort(items, new _c42_());
                    }
                    catch {
                    }
                    cb_label.Items.AddRange(items);
                }
                cb_label.ResumeLayout();
                gb_label.Visible = true;
            }
            catch {
            }

        }

        /// <summary>
        /// Maps a component id to the id of its label from _f184a_; otherwise logs through
        /// _cd5_.Error and returns the input unchanged. For example, a browse result naming a
        /// component becomes that component's label id.
        /// </summary>
        private long GetLabelId(long label_id) {
            _c5f_ ckt;
            GalriVia.FTComponent comp = circ._f1bc_(label_id);
            if (comp == null && prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
                comp = prj._f1bc_(label_id, out ckt);
            if (comp != null) {
                GalriVia._ca3_ label = comp._f184a_();
                if (label != null) return label.ID;
            }

            GalriVia._cd5_.Error("label_id is component");
            return label_id;
        }

        /// <summary>
        /// Reverse of GetLabelId: maps a label id to its component's id, or returns the input when
        /// no label is found.
        /// </summary>
        private long GetComponentId(long label_id) {
            _c5f_ ckt;
            GalriVia._ca3_ label = circ._f1cb_(label_id);
            if (label == null && prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
                label = prj._f1cb_(label_id, out ckt);
            if (label != null) return label.component.ID;
            return label_id;
        }
        #endregion

        #region public interface

        /// <summary>
        /// Writes the panel state back to the edited label, but only if that label belongs to c.
        /// </summary>
        public void _f20bd_(GalriVia.FTComponent c, double value,bool suppress_inherited) {
            try {
                if (_f20ae_ > 0) {
                    long labelId = _f20ae_;
                    GalriVia._ca3_ con = circ._f1cb_(labelId);
                    if (con != null && con.component == c) {
                        if (_f20af_ > 0 && cb_lnk.Checked) {
                            GalriVia._ca3_ target;
                            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
                                target = prj._f1cb_(con._f1853_._f6c_);
                            else target = circ._f1cb_(con._f1853_._f6c_);

                            // Relinks only when there is no stored link, the designation text
                            // changed, or the stored target no longer resolves. For example, a
                            // stored link 12 that still resolves and unchanged text keep the link
                            // as it is.
                            if (con._f1853_._f6c_ <= 0 || con.designation != cb_label.Text || target == null) {
                                //link
                                con._f1853_._f6c_ = GetLabelId(_f20af_);
                                // _f184d_ stores the component of the linked label, derived from
                                // the label id just computed.
                                con._f1853_._f184d_ = GetComponentId(con._f1853_._f6c_);
                            }
                        }
                        else {//unlink
                            // An unchecked link box, or no linked id, clears the stored link even
                            // if the label had one.
                            con._f1853_._f6c_ = -1;
                            con._f1853_._f6f_ = null;
                        }
                        con._f1853_._f13b0_ = suppress_inherited;

                        bool disp = cb_display.Checked;
                        // With the display checkbox hidden, its state is ignored and display
                        // follows the visibility of the component's _f150e_.
                        if (!cb_display.Visible) if (c._f150e_ == null || !c._f150e_._f1539_.visible) disp = false; else disp = true;

                        GalriVia.FTComponent._f177e_(circ, con, cb_label.Text, disp,value);
                    }
                }
            }
            catch {
            }
        }
            
        //only when typing!
        public void _f20be_(GalriVia.FTComponent c) {
            // Runs on every combo box edit through cb_label_Enter; an empty text forces display
            // off, and a label that had no designation gets display switched on by default.
            try {
                if (_f20ae_ > 0) {
                    long labelId = _f20ae_;
                    GalriVia._ca3_ con = circ._f1cb_(labelId);
                    if (con != null && con.component == c) {
                        if (cb_label.Text.Length > 0) {
                            cb_display.Enabled = true;
                            if (con.designation == null || con.designation.Length < 1) cb_display.Checked = true;
                        }
                        else {
                            cb_display.Checked = false;
                            cb_display.Enabled = false;
                        }
                    }
                    if (_f612_ != null) _f612_.Text = cb_label.Text;
                }
            }
            catch {
            }
        }

        #endregion
        #region event handlers
        /// <summary>
        /// Shared Enter handler for all five inner controls; _f20be_ runs only when the sender is
        /// the combo box, which includes calls made from its text and selection handlers.
        /// </summary>
        private void cb_label_Enter(object sender, System.EventArgs e) {
            try {
                GalriVia.FTComponent cmp = circ._f1bc_(_f46_);
                if (cmp == null) return;
                if (sender is ComboBox) _f20be_(cmp);
                if (_f20b2_ != null) _f20b2_(cmp);
            }
            catch {
            }
        }
        /// <summary>
        /// Picking a listed label links to it; checking cb_lnk here raises cb_lnk_CheckedChanged,
        /// which sets _f20af_ again from the combo box text.
        /// </summary>
        private void cb_label_SelectedIndexChanged(object sender, System.EventArgs e) {
            try {
                if (cb_label.SelectedItem != null && cb_label.SelectedItem is LabelItem) {
                    LabelItem it = (LabelItem)cb_label.SelectedItem;
                    _f20af_ = it.id;
                    cb_lnk.Enabled = true;
                    cb_lnk.Checked = true;
                }
            }
            catch {
            }
            cb_label_Enter(sender, e);
        }
        /// <summary>
        /// Acts only when the text differs from the selected entry, meaning it was typed, because
        /// picking an entry is handled by the selection handler. Unknown text disables and unchecks
        /// the link.
        /// </summary>
        private void cb_label_TextChanged(object sender, System.EventArgs e) {
            try {
                if (cb_label.SelectedItem == null || !(cb_label.SelectedItem is LabelItem) || cb_label.Text != ((LabelItem)cb_label.SelectedItem).ToString()) {
                    _c5f_ ckt;
                    GalriVia._ca3_ ad = GetSelectedLabel(out ckt);
                    if (ad != null) {
                        _f20af_ = ad.ID;
                        cb_lnk.Enabled = true;
                    }
                    else {
                        cb_lnk.Enabled = false;
                        cb_lnk.Checked = false;
                    }
                }
            }
            catch {
            }
            cb_label_Enter(sender, e);
        }

        /// <summary>
        /// _f2067_ is called with true before and with false after the dialog, and the false call
        /// also runs when the body throws, since the catch swallows it.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e) {
            if (_f2067_ != null) _f2067_(true);
            try {
                long labelId = _f20ae_;
                GalriVia._ca3_ con = circ._f1cb_(labelId);
                if (con != null && con.component != null) {
                    GalriVia._ce9_ sel;
                    GalriVia._ca3_[] labels;
                    if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ)) {
                        sel = prj;
                        labels = prj._f1bf4_._f11c2_(con, _ffde_);
                    }
                    else {
                        sel = new GalriVia._ce9_("");
                        labels = circ._f11c2_(con, _ffde_);
                    }
                    List<long> list = new List<long>();
                    if (labels != null)
                        foreach (GalriVia._ca3_ cn in labels) {
                            // Labels without _f1853_ and inherited or pcb components are excluded;
                            // when _f184c_ is set, the owning component's id is offered as well.
                            if (cn._f1853_ == null) continue;
                            if (cn.component._f17ae_ || cn.component._f15a1_) continue;//don't set inherited or pcb components
                            list.Add(cn.ID);
                            if (cn._f1853_._f184c_) {
                                list.Add(cn.component.ID);
                            }
                        }
                    string label = cb_label.Text;
                    try {
                        LabelItem item = FindItem(cb_label.Text);
                        if (item != null && prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ)) {
                            _c5f_ ckt;
                            GalriVia._c8a_ obj = prj._f12de_(item.id, out ckt);
                            if (obj != null) {
                                // In project mode, a listed label is shown to the dialog with the
                                // _f1be1_ prefix of its circuit and a dot.
                                if (obj is GalriVia._ca3_) label = prj._f1bf4_._f1be1_(ckt) + "." + label;
                            }
                        }
                    }
                    catch {
                        label = cb_label.Text;
                    }
                    BrowseObjectsCtrl._c131_ bo = new BrowseObjectsCtrl._c131_(sel, circ, null, true, false, false, false, label, list.ToArray(), null);
                    if (bo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        if (bo._f57_ != null) {
                            // Strips everything up to the first dot, then a leading dot. For
                            // example, "A.B" becomes "B", and ".B" (dot at index 0) also becomes
                            // "B".
                            int idx = bo._f57_.IndexOf('.');
                            if (idx > 0) bo._f57_ = bo._f57_.Remove(0, idx+1);
                            if (bo._f57_.StartsWith(".")) bo._f57_ = bo._f57_.Substring(1);
                            // Setting the text raises cb_label_TextChanged first, so the
                            // assignment to _f20af_ below overrides whatever that handler set.
                            cb_label.Text = bo._f55f_;
                            _f20af_ = GetLabelId(bo._f570_);
                            cb_lnk.Checked = true;
                            cb_lnk.Enabled = true;
                        }
                    }
                }
            }
            catch {
            }
            if (_f2067_ != null) _f2067_(false);
        }


        private void btnFind_Click(object sender, System.EventArgs e) {
            // Runs the apply callback before navigating, so pending edits are written before the
            // target component's properties open.
            if (_f7b_ != null) _f7b_(sender, e);
            try {
                if (_f20b3_ != null) {
                    _c5f_ sel = circ;
                    GalriVia._ca3_ target = GetSelectedLabel(out sel);
                    if (target != null && target.component != null) {
                        // A target in another circuit makes the host switch the circuit view
                        // before the component properties are opened.
                        if (sel != circ) {
                            _f20b4_(sel);
                        }
                        this._f20b3_(sel, target.component);
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Checking re-resolves the linked id from the combo box text; unchecking keeps _f20af_,
        /// but _f20bd_ will then unlink. The find button follows the box.
        /// </summary>
        private void cb_lnk_CheckedChanged(object sender, System.EventArgs e) {
            if (cb_lnk.Checked) {
                _c5f_ ckt;
                GalriVia._ca3_ target = GetSelectedLabel(out ckt);
                if (target != null) _f20af_ = target.ID;
            }
            btnFind.Enabled = cb_lnk.Checked;
        }


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
        #region generated code
        /// <summary>
        /// Designer layout; all five inner controls share cb_label_Enter as their Enter handler.
        /// </summary>
        private void InitializeComponent() {
            this.gb_label = new System.Windows.Forms.GroupBox();
            this.cb_lnk = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.cb_label = new System.Windows.Forms.ComboBox();
            this.cb_display = new System.Windows.Forms.CheckBox();
            this.gb_label.SuspendLayout();
            this.SuspendLayout();
            this.gb_label.Controls.Add(this.cb_lnk);
            this.gb_label.Controls.Add(this.btnFind);
            this.gb_label.Controls.Add(this.btnSelect);
            this.gb_label.Controls.Add(this.cb_label);
            this.gb_label.Controls.Add(this.cb_display);
            this.gb_label.Location = new System.Drawing.Point(0, 0);
            this.gb_label.Name = "gb_label";
            this.gb_label.Size = new System.Drawing.Size(270, 88);
            this.gb_label.TabIndex = 0;
            this.gb_label.TabStop = false;
            this.gb_label.Text = "Label";
            this.cb_lnk.AutoSize = true;
            this.cb_lnk.Location = new System.Drawing.Point(6, 45);
            this.cb_lnk.Name = "cb_lnk";
            this.cb_lnk.Size = new System.Drawing.Size(92, 17);
            this.cb_lnk.TabIndex = 2;
            this.cb_lnk.Text = "~OptionIsLink";
            this.cb_lnk.UseVisualStyleBackColor = true;
            this.cb_lnk.Enter += new System.EventHandler(this.cb_label_Enter);
            this.cb_lnk.CheckedChanged += new System.EventHandler(this.cb_lnk_CheckedChanged);
            this.btnFind.Location = new System.Drawing.Point(142, 45);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(122, 23);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "~ButtonFindTarget";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.btnFind.Enter += new System.EventHandler(this.cb_label_Enter);
            this.btnSelect.Location = new System.Drawing.Point(142, 14);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(122, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "~ButtonBrowse";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnSelect.Enter += new System.EventHandler(this.cb_label_Enter);
            this.cb_label.FormattingEnabled = true;
            this.cb_label.Location = new System.Drawing.Point(6, 16);
            this.cb_label.Name = "cb_label";
            this.cb_label.Size = new System.Drawing.Size(130, 21);
            this.cb_label.TabIndex = 0;
            this.cb_label.SelectedIndexChanged += new System.EventHandler(this.cb_label_SelectedIndexChanged);
            this.cb_label.Enter += new System.EventHandler(this.cb_label_Enter);
            this.cb_label.TextChanged += new System.EventHandler(this.cb_label_TextChanged);
            this.cb_display.AutoSize = true;
            this.cb_display.Location = new System.Drawing.Point(6, 68);
            this.cb_display.Name = "cb_display";
            this.cb_display.Size = new System.Drawing.Size(81, 17);
            this.cb_display.TabIndex = 4;
            this.cb_display.Text = "~DoDisplay";
            this.cb_display.UseVisualStyleBackColor = true;
            this.cb_display.Enter += new System.EventHandler(this.cb_label_Enter);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_label);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_c10f_";
            this.Size = new System.Drawing.Size(272, 92);
            this.gb_label.ResumeLayout(false);
            this.gb_label.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }//control
}
