/*
 * Event handlers for the partial form _c11_, which edits one component that circ._f1bc_(_f46_)
 * looks up again on every event. If that lookup returns null, the form closes instead of acting.
 * The shared flag _f45_ is set to true while a modal dialog or browse is open and back to false
 * afterwards; _f5b8_ does nothing while it is set, so toolbar state is refreshed only once the
 * flag is cleared. Most handlers finish by passing the component, or a modified clone of it, to
 * _f510_. Field validation records failures in error, which disables Apply and OK, and several
 * checkbox handlers keep pairs and groups of options consistent before calling _f53e_ or _f5ab_.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using GalriVia;
using System.Diagnostics;

namespace EvviVan
{
    public partial class _c11_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs a product search and applies the chosen results to the component. It sets the lock,
        /// gets the project from circ._f125b_, and asks _f36_._fb18_ for candidates along with a
        /// status. Only a non-null result opens the _c26_ dialog, which gets sym_name or an empty
        /// string. On OK with at least one entry, it calls comp._f1523_ once and then _f1520_ for
        /// each entry before updating the form fields. On OK with no entries, it shows a warning.
        /// Cancel changes nothing.
        /// </summary>
        private void _f57f_(object sender, System.EventArgs e)
        {
            // Every handler starts this way: the component may have been removed from the circuit
            // since the form opened, so a null lookup closes the form before any member is used.
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            // Keeps _f5b8_ from running while the search dialog is up; it is cleared again after
            // the dialog closes.
            _f45_ = true;
            string project = circ._f125b_(_f36_.Project);
            int projectStatus;
            // A null result skips the dialog entirely, but the lock is still cleared and _f510_
            // and _f5b8_ still run below.
            _cf4_._cf7_[] result = _f36_._fb18_(null, project, out projectStatus);
            if (result != null)
            {
                // Pairs with circ._f127e_ after the dialog closes, and circ._f127f_ is called once
                // per applied entry in between.
                circ._f127c_();
                int media_type = comp._f1841_(_c8a_._f1578_.Pneumatic);
                _c26_ select = new _c26_(result, projectStatus, (comp._f150d_.sym_name != null) ? comp._f150d_.sym_name : "",
                        media_type, this._f600_.Text, comp._f182f_.MoName, _f36_._f4fa_, project, _f36_);

                if (select.ShowDialog() == DialogResult.OK)
                    if (select.res_list.Count > 0)
                    {
                        // Runs before the loop, so every selected entry is applied through _f1520_
                        // in turn after it.
                        comp._f1523_();
                        foreach (GalriVia._cf4_._cf8_ ext in select.res_list)
                        {
                            comp._f1520_(ext, project, _f36_._fa5f_._f9d7_);
                            circ._f127f_();
                        }
                        this._f600_.Text = comp._f150d_.part_nr;
                        // An empty description leaves the text already in _f94_ unchanged instead
                        // of clearing it.
                        if (string.IsNullOrEmpty(comp._f150d_.description) == false) this._f94_.Text = comp._f150d_.description;
                        this._f508_(comp._f150d_);
                        this._f5a_(comp._f1838_, false);

                        // After a successful apply, the view switches to the _f5fb_ tab.
                        this._f5f9_.SelectedTab = this._f5fb_;
                    }
                    else
                    {
                        MessageBox.Show(_c81_._f14bb_("~MessageProductNotFound"), "FluidDraw Demo",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                circ._f127e_();
            }
            // The lock must be cleared before _f5b8_ below, because _f5b8_ returns at once while
            // _f45_ is true.
            _f45_ = false;

            this._f510_(comp);
            this._f5b8_();
        }

        /// <summary>
        /// Shows the _f3c3_ dialog owned by this form and passes the component to _f510_ only when
        /// the result is OK. Any exception from the dialog is swallowed, so the lock is always
        /// reset afterwards.
        /// </summary>
        private void _f3a1_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f45_ = true;
            try
            {
                DialogResult res = this._f3c3_.ShowDialog(this);
                if (res == DialogResult.OK)
                    this._f510_(comp);
            }
            catch
            {
            }
            this._f45_ = false;
        }
        /// <summary>
        /// Same pattern as _f3a1_, using the _f60d_ dialog instead.
        /// </summary>
        private void _f583_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f45_ = true;
            try
            {
                DialogResult res = this._f60d_.ShowDialog(this);
                if (res == DialogResult.OK)
                    this._f510_(comp);
            }
            catch
            {
            }
            this._f45_ = false;
        }
        /// <summary>
        /// Opens an object browser to fill _f60c_. It browses the current project only when that
        /// project's _f1bf4_._f1202_ accepts circ; otherwise it uses a new _ce9_ built with an
        /// empty string. All four boolean options are passed as true, and the current text of
        /// _f60c_ is passed in. It needs no component lookup and does not call _f510_.
        /// </summary>
        private void _f584_(object sender, System.EventArgs e)
        {
            this._f45_ = true;

            GalriVia._ce9_ funLib;
            if (_f36_.Project != null && _f36_.Project._f1bf4_ != null && _f36_.Project._f1bf4_._f1202_(circ))
                funLib = _f36_.Project;
            else funLib = new GalriVia._ce9_("");

            BrowseObjectsCtrl._c131_ dlg = new BrowseObjectsCtrl._c131_(funLib, circ, _f36_._fa5f_._f9d4_, true, true, true, true,
                this._f60c_.Text, null, null);
            // Cancel, or OK with no selection (_f57_ null), leaves _f60c_ as it is.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                if (dlg._f57_ != null)
                {
                    // The selected reference is stripped of everything up to and including the
                    // first dot, then any leading dot left over. Example: "K1.~QUATEREXType" becomes
                    // "~QUATEREXType".
                    int pos = dlg._f57_.IndexOf('.');
                    if (pos > 0) dlg._f57_ = dlg._f57_.Remove(0, pos + 1);
                    if (dlg._f57_.StartsWith(".")) dlg._f57_ = dlg._f57_.Substring(1);
                    this._f60c_.Text = dlg._f57_;
                }
            this._f45_ = false;
        }
        /// <summary>
        /// _f585_, _f586_ and _f587_ do the same thing: they re-look up the component and pass it
        /// to _f510_, with no other side effects.
        /// </summary>
        private void _f585_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f510_(comp);
        }
        private void _f586_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f510_(comp);
        }
        private void _f587_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f510_(comp);
        }

        /// <summary>
        /// Enables _f60f_ and _f6a5_ to match the _f610_ checkbox, then calls _f55c_ before passing
        /// the component to _f510_.
        /// </summary>
        private void _f588_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            _f60f_.Enabled = this._f610_.Checked;
            this._f6a5_.Enabled = this._f610_.Checked;
            this._f55c_();

            this._f510_(comp);
        }

        /// <summary>
        /// Checks one drawing-tab text box and turns its text red on failure. An empty box counts
        /// as 0, and a comma is treated as a decimal point, so "2,5" is parsed as 2.5 with _f40_.
        /// This method only ever sets error to true; the caller _f3a0_ must reset it first. Boxes
        /// not named in the checks below are never marked invalid.
        /// </summary>
        private void _f39f_(object sender, bool isLine)
        {
            // Validation is done only while the _f611_ tab is part of the tab control. Otherwise
            // the box is left alone and error is not touched.
            if (this._f5f9_.TabPages.Contains(this._f611_))
            {
                TextBox tb = (TextBox)sender;

                try
                {
                    double x = (tb.Text.Length < 1) ? 0 : double.Parse(tb.Text.Replace(',', '.'), _f40_);
                    bool invalid = false;
                    // The checks run as a chain, and the first matching box decides the range.
                    if (tb == _f3bd_ || tb == this._f3be_)
                    {
                        // _f3bd_ and _f3be_ need an absolute value from 0.1 to 100. An empty box
                        // parses as 0 and so fails here, while "1" passes.
                        if (Math.Abs(x) >= 0.1 && Math.Abs(x) <= 100) invalid = false; else invalid = true;
                    }
                    else if (tb == this._f689_ || tb == this._f68a_)
                    {
                        if (Math.Abs(x) <= 100000) invalid = false;
                        else invalid = true;
                    }
                    else if (tb == this._f67f_ || tb == this._f680_)
                    {
                        // For a line, _f67f_ and _f680_ are coordinates checked like _f689_ and
                        // _f68a_. For other shapes they must be positive, from 0.01 to 100000, so
                        // 0 and negative values fail.
                        if (isLine)
                        {
                            if (Math.Abs(x) <= 100000) invalid = false;
                            else invalid = true;

                        }
                        else if (x >= 0.01 && x <= 100000) invalid = false;
                        else invalid = true;
                    }
                    else if (tb == this._f3b9_ || tb == this._f3ac_ || tb == this._f3aa_)
                        if (Math.Abs(x) <= 360) invalid = false; else invalid = true;
                    // A valid value puts back the default color, so a box that was red turns
                    // normal again once it is corrected.
                    if (!invalid) tb.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                    else
                    {
                        tb.ForeColor = Color.Red;
                        error = true;
                    }
                }
                catch
                {
                    // Text that cannot be parsed is handled the same as a value out of range.
                    tb.ForeColor = Color.Red;
                    error = true;
                }
            }
        }
        /// <summary>
        /// Checks all nine drawing boxes and, for a line, keeps the endpoint boxes and the angle
        /// box in step. It then enables or disables Apply and OK, and passes the component to
        /// _f510_ only when every box is valid.
        /// </summary>
        private void _f3a0_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            // Cleared before checking again, so that fixing the last bad box lets Apply and OK
            // turn back on.
            error = false;

            bool is_line = comp._f1579_ == _c8a_._f1577_._e6e_;

            this._f39f_(_f3bd_, is_line);
            this._f39f_(_f3be_, is_line);
            this._f39f_(_f3b9_, is_line);
            this._f39f_(_f3ac_, is_line);
            this._f39f_(_f3aa_, is_line);
            this._f39f_(_f689_, is_line);
            this._f39f_(_f68a_, is_line);
            this._f39f_(_f67f_, is_line);
            this._f39f_(_f680_, is_line);
            if (is_line)
            {
                try
                {
                    // Endpoint coordinates are read through _f541_ with a different second
                    // argument for each box. Any parse failure in this block is swallowed and
                    // leaves all the boxes as they are.
                    double x1 = _f541_(_f689_.Text, _f693_);
                    double y1 = _f541_(_f68a_.Text, _f692_);
                    double x2 = _f541_(_f67f_.Text, _f695_);
                    double y2 = _f541_(_f680_.Text, _f694_);
                    // Midpoint and length of the segment. Example: (0,0) to (6,8) gives center
                    // (3,4) and width 10.
                    double c_x = (x1 + x2) / 2.0;
                    double c_y = (y1 + y2) / 2.0;
                    double dx = x2 - x1;
                    double dy = y2 - y1;
                    double width = Math.Sqrt(dx * dx + dy * dy);

                    // When the angle box itself raised the event and has focus, the endpoints are
                    // rebuilt from the typed angle. _c8a_._f157e_ is called for half the length on
                    // each side of the center, with first argument 1 for x and 0 for y.
                    if (sender == this._f3b9_ && this._f3b9_.Focused)
                    {
                        double angle = double.Parse(this._f3b9_.Text.Replace(',', '.'), _f40_);
                        double x1_ = c_x + _c8a_._f157e_(1, angle, -width / 2.0, 0);
                        double y1_ = c_y + _c8a_._f157e_(0, angle, -width / 2.0, 0);
                        double x2_ = c_x + _c8a_._f157e_(1, angle, +width / 2.0, 0);
                        double y2_ = c_y + _c8a_._f157e_(0, angle, +width / 2.0, 0);
                        this._f689_.Text = _f541_(x1_, _f695_);
                        this._f68a_.Text = _f541_(y1_, _f695_);
                        this._f67f_.Text = _f541_(x2_, _f695_);
                        this._f680_.Text = _f541_(y2_, _f695_);
                    }
                    else
                        if (!this._f3b9_.Focused)
                        {
                            // Degrees from atan2 of negated dy and dx, moved into the range 0 to
                            // 360. Example: (0,0) to (10,10) gives atan2(-10,10) = -45, which
                            // becomes 315.
                            double theta = Math.Atan2((-dy), dx) / Math.PI * 180.0;
                            if (theta < 0) theta = theta + 360;
                            this._f3b9_.Text = string.Format(_f40_, "{0:G29}", theta);
                        }
                }
                catch
                {
                }
            }

            // Both buttons follow the result of validation, and the component is passed to _f510_
            // only when no box failed.
            this.ButtonApply.Enabled = this.ButtonOK.Enabled = !error;
            if (!error)
                this._f510_(comp);
        }

        /// <summary>
        /// Tab-change handler. _f630_ calls _f53e_ and nothing else. _f657_ sets the _f666_ slider
        /// and calls _f5ab_. _f5fa_ rewrites the "M.x" row and then calls _f510_, and any other tab
        /// just calls _f510_. _f5b8_ runs in every case.
        /// </summary>
        private void _f58a_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            if (((TabControl)sender).SelectedTab == this._f630_)
                this._f53e_();
            else
                if (((TabControl)sender).SelectedTab == this._f657_)
                {
                    // Setting the slider is skipped when _f501_ is not positive, which also avoids
                    // dividing by zero.
                    if (this._f501_ > 0)
                    {
                        double travel_percent = this._f502_ / this._f501_;
                        this._f666_.Value = (int)(this._f666_.Maximum * travel_percent);
                    }
                    this._f5ab_();
                }
                else
                    if (((TabControl)sender).SelectedTab == this._f5fa_)
                    {
                        try
                        {
                            // fill position again if exists
                            if (this._f5f8_.RowCount > 0)
                            {
                                // Only rows whose Tag is a _cc5_ are looked at, and the loop stops
                                // at the first "M.x" row. Column 1 gets _f502_ rounded to 4
                                // decimals and shown with 5 significant digits, so 12.34567
                                // becomes "12.346". Errors are swallowed.
                                foreach(DataGridViewRow row in this._f5f8_.Rows)
                                    if (row.Tag is GalriVia._cba_._cbb_._cc5_)
                                    {
                                        GalriVia._cba_._cbb_._cc5_ p = (GalriVia._cba_._cbb_._cc5_)row.Tag;
                                        if (p.name == "M.x")
                                        {
                                            row.Cells[1].Value = string.Format(_f40_, "{0:G5}", Math.Round(this._f502_, 4));
                                            break;
                                        }
                                    }
                            }
                        }
                        catch
                        {
                        }
                        this._f510_(comp);
                    }
                    else
                        this._f510_(comp);
            this._f5b8_();
        }

        /// <summary>
        /// Forwards the event to _f58c_.
        /// </summary>
        private void _f58b_(object sender, System.EventArgs e)
        {
            this._f58c_();
        }

        /// <summary>
        /// Toggles the _f60c_ text between a QUATEREX reference and the _cd0_._f1ac8_ form,
        /// depending on _f613_. This happens only when _f17e3_ is null and _f172f_ exists, has
        /// _f1600_ set, and has exactly one _f15f6_ entry. Otherwise it returns without calling
        /// _f510_.
        /// </summary>
        private void _f58c_()
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            if (comp._f17e3_ == null
                && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1600_
                && comp._f1539_._f172f_._f15f6_ != null && comp._f1539_._f172f_._f15f6_.Length == 1)
            {
                // Checked: only text that equals designation plus ".~QUATEREXType" or
                // ".~QUATEREXPartNumber" exactly is rewritten. For designation "K1",
                // "K1.~QUATEREXType" becomes "K1" plus _f1ac8_, and _f3c4_ takes the default from
                // _fa5f_._fa3b_.
                if (_f613_.Checked)
                {
                    bool checkDefault = _f36_._fa5f_._fa3b_;

                    if (this._f60c_.Text.Equals(comp.designation + ".~QUATEREXType"))
                    {
                        this._f60c_.Text = this._f60c_.Text.Replace(".~QUATEREXType", GalriVia._cd0_._f1ac8_);
                        this._f3c4_.Checked = checkDefault;
                    }
                    if (this._f60c_.Text.Equals(comp.designation + ".~QUATEREXPartNumber"))
                    {
                        this._f60c_.Text = this._f60c_.Text.Replace(".~QUATEREXPartNumber", GalriVia._cd0_._f1ac8_);
                        this._f3c4_.Checked = checkDefault;
                    }
                }
                else
                {
                    // Unchecked: text that equals designation plus _f1ac8_ goes back to the
                    // ".~QUATEREXType" suffix, and _f3c4_ is unchecked. Any other text is left as
                    // it is.
                    if (this._f60c_.Text.Equals(comp.designation + GalriVia._cd0_._f1ac8_))
                    {
                        this._f60c_.Text = this._f60c_.Text.Replace(GalriVia._cd0_._f1ac8_, ".~QUATEREXType");
                        this._f3c4_.Checked = false;
                    }
                }
            }
            else
                return;
            this._f510_(comp);
        }

        /// <summary>
        /// Reacts only to edits in column 2 of a data row. It reads the row Tag as a _c97_ and sets
        /// a checkbox to the opposite of the cell, so a cell that is null or false checks the box
        /// and true unchecks it.
        /// </summary>
        private void _f58e_(object sender, DataGridViewCellEventArgs e)
        {
            int col = 2;
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                DataGridViewCell cellVal = ((DataGridView)sender).Rows[e.RowIndex].Cells[col];
                GalriVia.FTComponent._c97_ _param = (GalriVia.FTComponent._c97_)((DataGridView)sender).Rows[e.RowIndex].Tag;
                try
                {
                    // The _f1ac7_ id controls _f613_ and the _f1ab8_ name controls _f6b5_. A cell
                    // value that is not a bool throws inside the try and leaves both checkboxes
                    // unchanged.
                    if (_param != null && _param.id == GalriVia._cd0_._f1ac7_)
                        _f613_.Checked = cellVal.Value == null || ((bool)cellVal.Value == false);

                    if (_param != null && _param.name == GalriVia._cd0_._f1ab8_)
                        _f6b5_.Checked = cellVal.Value == null || ((bool)cellVal.Value == false);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enables _f3a7_ and _f3b7_ to match _f3bf_, then goes through _f591_ with the current
        /// color so the component is passed to _f510_.
        /// </summary>
        private void _f39d_(object sender, System.EventArgs e)
        {
            _f3a7_.Enabled = _f3bf_.Checked;
            _f3b7_.Enabled = _f3bf_.Checked;
            this._f591_(_f3a7_.color);
        }

        /// <summary>
        /// Target of the activate callbacks wired in _f595_. It lets the line and label controls
        /// set or clear the shared lock flag.
        /// </summary>
        public void _f590_(bool do_lock)
        {
            this._f45_ = do_lock;
        }

        /// <summary>
        /// _f591_, _f592_ and _f593_ are the color, width and style callbacks wired in _f595_. Each
        /// re-looks up the component and passes it to _f510_.
        /// </summary>
        public void _f591_(Color col)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }
            this._f510_(comp);
        }

        public void _f592_(double thickness)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }
            this._f510_(comp);
        }

        public void _f593_(LineStyle style)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }
            this._f510_(comp);
        }

        /// <summary>
        /// Fills a combo box with six _c95_ entries that differ only in their _f17b2_ value, with
        /// None first, and selects the first. Clear runs first so that calling it again does not
        /// add duplicates.
        /// </summary>
        void _f594_(ComboBox list)
        {
            list.Items.Clear();
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_.None));
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_._e8f_));
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_._e90_));
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_._e91_));
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_._e92_));
            list.Items.Add(new FTComponent._c95_(FTComponent._c95_._f17b1_.None, null, FTComponent._c95_._f17b2_._e93_));
            list.SelectedIndex = 0;
        }

        /// <summary>
        /// Wires the callbacks. The two line controls _f3a7_ and _f6ad_ report activation to _f590_
        /// and color to _f591_. The width goes to _f592_ and the style to _f593_. Each _c10f_ label
        /// that is a direct child of _f6a2_ gets five delegates, covering _f590_, _f510_, two
        /// methods of _f36_, and _f7b_. Labels nested deeper are not wired.
        /// </summary>
        private void _f595_(object sender, EventArgs e)
        {
            this._f3a7_._f2067_ = new LineCtrls.ActivateCallBackDelegate(this._f590_);
            this._f3a7_._f2066_ = new LineCtrls.ColorCallBackDelegate(this._f591_);
            this._f6ad_._f2067_ = new LineCtrls.ActivateCallBackDelegate(this._f590_);
            this._f6ad_._f2066_ = new LineCtrls.ColorCallBackDelegate(this._f591_);

            this._f3a8_._f207a_ = new LineCtrls._c10b_.WidthCallBackDelegate(this._f592_);
            this._f3b0_._f2074_ = new LineCtrls._c10a_.StyleCallBackDelegate(this._f593_);

            foreach (System.Windows.Forms.Control ctrl in this._f6a2_.Controls)
                if (ctrl is LabelCtrl._c10f_)
                {
                    LabelCtrl._c10f_ label = (LabelCtrl._c10f_)ctrl;
                    label._f2067_ = new LabelCtrl.ActivateCallBackDelegate(this._f590_);
                    label._f20b2_ = new LabelCtrl.UpdatePreviewBoxCallbackDelegate(this._f510_);
                    label._f20b3_ = new LabelCtrl.OpenCompPropsDelegate(_f36_._f281_);
                    label._f20b4_ = new LabelCtrl.SetCircuitViewCallBackDelegate(_f36_._f2db_);
                    label._f7b_ = new LabelCtrl.ButtonApply_ClickDelegate(this._f7b_);
                }

            this._f3ab_.reverse = true;
            this._f6b0_.Visible = false;
        }

        /// <summary>
        /// Resets the drawing tab to defaults: scale 1 and 1, angle 0, both other angle boxes 0,
        /// thickness _c81_._f1487_, standard line style and no caps. The color is black when _f6ad_
        /// is visible. Otherwise it is transparent and _f3bf_ is unchecked. These values pass the
        /// checks in _f39f_.
        /// </summary>
        private void _f39e_(object sender, EventArgs e)
        {
            this._f3bd_.Text = "1";
            this._f3be_.Text = "1";
            this._f3b9_.Text = "0";
            if (this._f6ad_.Visible)
                this._f3a7_.color = System.Drawing.Color.Black;
            else
            {
                this._f3a7_.color = System.Drawing.Color.Transparent;
                this._f3bf_.Checked = false;
            }

            this._f3b7_.Checked = false;
            this._f3ac_.Text = "0";
            this._f3aa_.Text = "0";

            this._f3a8_.thickness = GalriVia._c81_._f1487_;
            this._f3b0_.style = LineStyle.STY_STDLINE;
            this._f3ab_.cap = _f1a25_.CAP_NONE;
            this._f3b1_.cap = _f1a25_.CAP_NONE;
        }

        /// <summary>
        /// Browses for an object name into a text box. All three browse flags are true only when
        /// the paired combo box has _e8f_ selected, and the fourth is always false. The
        /// SelectedIndex check keeps the cast from running when nothing is selected.
        /// </summary>
        void _f596_(TextBox textBoxClick, ComboBox comboBoxClick)
        {
            GalriVia._ce9_ project = _f36_.Project;
            bool browseAll = comboBoxClick.SelectedIndex >= 0
                && ((FTComponent._c95_)comboBoxClick.SelectedItem)._f17b4_ == FTComponent._c95_._f17b2_._e8f_;
            BrowseObjectsCtrl._c131_ dlg = new BrowseObjectsCtrl._c131_(project, circ, _f36_._fa5f_._f9d4_, browseAll, browseAll, browseAll, false,
                textBoxClick.Text, null, null);
            if (dlg.ShowDialog(this) == DialogResult.OK)
                if (dlg._f57_ != null)
                {
                    // Removes everything up to and including the first dot: "K1.x" becomes "x". A
                    // leading dot gives position 0 and so is kept, so ".x" stays ".x", unlike the
                    // extra step in _f584_.
                    int pos = dlg._f57_.IndexOf('.');
                    if (pos > 0) dlg._f57_ = dlg._f57_.Remove(0, pos + 1);
                    textBoxClick.Text = dlg._f57_;
                }
        }

        /// <summary>
        /// _f598_ to _f59c_ each browse for one pair of text box and combo box, with the lock held
        /// during the dialog.
        /// </summary>
        private void _f598_(object sender, System.EventArgs e)
        {
            this._f45_ = true;
            this._f596_(this._f619_, this._f62d_);
            this._f45_ = false;
        }
        private void _f599_(object sender, System.EventArgs e)
        {
            this._f45_ = true;
            this._f596_(this._f628_, this._f62c_);
            this._f45_ = false;
        }
        private void _f59a_(object sender, System.EventArgs e)
        {
            this._f45_ = true;
            this._f596_(this._f626_, this._f62b_);
            this._f45_ = false;
        }
        private void _f59b_(object sender, System.EventArgs e)
        {
            this._f45_ = true;
            this._f596_(this._f624_, this._f62a_);
            this._f45_ = false;
        }
        private void _f59c_(object sender, System.EventArgs e)
        {
            this._f45_ = true;
            this._f596_(this._f622_, this._f629_);
            this._f45_ = false;
        }

        private void _f59d_(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick an image file into _f685_. The file name is read before Dispose,
        /// because the dialog is no longer used after that. BringToFront brings this form back to
        /// the front once the picker closes. The text is changed only on OK.
        /// </summary>
        private void _f59e_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            this._f45_ = true;
            GalriVia._cb7_ dlg = new GalriVia._cb7_(new _cf4_.GetBitmapFromFileDelegate(this.xml._f196f_),
                false, GalriVia._c81_._f14bb_("~TitleSelectFile"));
            dlg._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            dlg._f1b76_.AddExtension = true;
            dlg._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeImageFiles") + "|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|"
                + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            DialogResult res = dlg.ShowDialog(this);
            this.BringToFront();
            string file_name = dlg._f1b76_.FileName;
            dlg.Dispose();
            if (res == DialogResult.OK)
                this._f685_.Text = file_name;
            this._f45_ = false;
        }

        /// <summary>
        /// Enables _f684_ and shows the path in default or red color, depending on whether the file
        /// exists. File.Exists returns false instead of throwing for empty or badly formed paths,
        /// and the catch covers anything else.
        /// </summary>
        private void _f59f_(object sender, EventArgs e)
        {
            try
            {
                bool file_exists = System.IO.File.Exists(_f685_.Text);
                this._f684_.Enabled = file_exists;
                if (file_exists)
                    _f685_.ForeColor = Control.DefaultForeColor;
                else
                    _f685_.ForeColor = Color.Red;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clearing AcceptButton stops Enter from clicking ButtonOK while _f60c_ is being used.
        /// _f5a1_ restores it.
        /// </summary>
        private void _f5a0_(object sender, EventArgs e)
        {
            this.AcceptButton = null;
            this._f60c_.Focus();
        }

        private void _f5a1_(object sender, EventArgs e)
        {
            this.AcceptButton = this.ButtonOK;
        }

        /// <summary>
        /// _f641_ and _f649_ cannot both be checked, and _f640_ and _f648_ work the same way in
        /// _f5a4_ and _f5a5_. _f64b_ is enabled when either of its pair is checked, _f64a_ likewise
        /// for the other pair, and _f64e_ when _f641_ or _f640_ is checked. Each handler then calls
        /// _f53e_.
        /// </summary>
        private void _f5a2_(object sender, EventArgs e)
        {
            if (this._f641_.Checked) this._f649_.Checked = false;
            this._f64b_.Enabled = (this._f641_.Checked || this._f649_.Checked);
            this._f64e_.Enabled = (this._f641_.Checked || this._f640_.Checked);
            this._f53e_();
        }

        private void _f5a3_(object sender, EventArgs e)
        {
            // _f649_ has no effect on _f64e_, so only _f64b_ is updated here.
            if (this._f649_.Checked) this._f641_.Checked = false;
            this._f64b_.Enabled = (this._f641_.Checked || this._f649_.Checked);
            this._f53e_();
        }

        private void _f5a4_(object sender, EventArgs e)
        {
            if (this._f640_.Checked) this._f648_.Checked = false;
            this._f64a_.Enabled = (this._f640_.Checked || this._f648_.Checked);
            this._f64e_.Enabled = (this._f641_.Checked || this._f640_.Checked);
            this._f53e_();
        }

        private void _f5a5_(object sender, EventArgs e)
        {
            if (this._f648_.Checked) this._f640_.Checked = false;
            this._f64a_.Enabled = (this._f640_.Checked || this._f648_.Checked);
            this._f53e_();
        }

        /// <summary>
        /// _f5a6_, _f5a7_ and _f5a9_ uncheck a box whenever it is disabled, so a disabled option
        /// never stays checked.
        /// </summary>
        private void _f5a6_(object sender, EventArgs e)
        {
            if (!this._f64b_.Enabled) this._f64b_.Checked = false;
        }

        private void _f5a7_(object sender, EventArgs e)
        {
            if (!this._f64a_.Enabled) this._f64a_.Checked = false;
        }

        /// <summary>
        /// Unchecking _f64e_ clears and disables both _f64d_ and _f64c_. Checking it while _f64c_
        /// is unchecked checks _f64d_ and enables both. If _f64c_ is already checked, nothing
        /// changes.
        /// </summary>
        private void _f5a8_(object sender, EventArgs e)
        {
            if (!this._f64e_.Checked)
            {
                this._f64d_.Checked = this._f64c_.Checked = false;
                this._f64d_.Enabled = this._f64c_.Enabled = false;
            }
            else
                if (!this._f64c_.Checked)
                {
                    this._f64d_.Checked = true;
                    this._f64d_.Enabled = this._f64c_.Enabled = true;
                }

            this._f53e_();
        }

        private void _f5a9_(object sender, EventArgs e)
        {
            if (!this._f64e_.Enabled) this._f64e_.Checked = false;
        }

        /// <summary>
        /// _f664_ can only be checked and enabled while _f665_ is checked. The preview is then
        /// rebuilt through _f5ab_.
        /// </summary>
        private void _f5aa_(object sender, EventArgs e)
        {
            if (!this._f665_.Checked) this._f664_.Checked = false;
            this._f664_.Enabled = this._f665_.Checked;
            this._f5ab_();
        }

        /// <summary>
        /// Does nothing while the form is hidden. It clones the component, clears _f17be_, and
        /// resets rotation to 0 and both _f17b_ and _f17c_ to 1.0. It then hands the clone to
        /// _f520_ and _f510_, so these resets are made on the clone and not on comp.
        /// </summary>
        private void _f5ab_()
        {
            if (this.Visible == false) return;

            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            FTComponent new_comp = comp.Clone(true, true, true);
            new_comp._f17be_ = null;
            new_comp._f1539_.rotation = 0;
            new_comp._f1539_._f17b_ = new_comp._f1539_._f17c_ = 1.0;

            this._f520_(new_comp, false);
            this._f510_(new_comp);
        }
        private void _f5ab_(object sender, EventArgs e)
        {
            this._f5ab_();
        }

        /// <summary>
        /// Opens the help topic for the selected tab through _c81_._f14b6_, and the first matching
        /// tab wins. On the drawing tab _f611_, the topic depends on the shape kind, with a general
        /// drawing topic for any other kind. If no tab matches, no help is opened.
        /// </summary>
        private void _f23_(object sender, System.EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { this.Close(); return; }

            if (this._f5f9_.SelectedTab == this._f5fa_) { _c81_._f14b6_(this, "dialog-comp-props-tab-params"); return; }
            if (this._f5f9_.SelectedTab == this._f603_) { _c81_._f14b6_(this, "dialog-comp-props-tab-text"); return; }
            if (this._f5f9_.SelectedTab == this._f5fb_) { _c81_._f14b6_(this, "dialog-comp-props-tab-quaterex-attribs"); return; }
            if (this._f5f9_.SelectedTab == this._f5fd_) { _c81_._f14b6_(this, "dialog-comp-props-tab-user-attribs"); return; }
            if (this._f5f9_.SelectedTab == this._f611_)
            {
                if (comp._f1579_ == _c8a_._f1577_._e6e_) { _c81_._f14b6_(this, "dlg-line"); return; }
                if (comp._f1579_ == _c8a_._f1577_._e6b_) { _c81_._f14b6_(this, "dlg-rect"); return; }
                if (comp._f1579_ == _c8a_._f1577_._e6d_) { _c81_._f14b6_(this, "dlg-ellipse"); return; }
                if (comp._f1579_ == _c8a_._f1577_.Bitmap) { _c81_._f14b6_(this, "dlg-img"); return; }
                if (comp._f1579_ == _c8a_._f1577_._e6c_) { _c81_._f14b6_(this, "dlg-polyline"); return; }
                _c81_._f14b6_(this, "dialog-comp-props-tab-drawing-props");
                return;
            }
            if (this._f5f9_.SelectedTab == this._f617_) { _c81_._f14b6_(this, "dialog-comp-props-tab-events"); return; }
            if (this._f5f9_.SelectedTab == this._f630_) { _c81_._f14b6_(this, "dialog-comp-props-tab-conf-valve"); return; }
            if (this._f5f9_.SelectedTab == this._f657_) { _c81_._f14b6_(this, "dialog-comp-props-tab-conf-cylinder"); return; }
            if (this._f5f9_.SelectedTab == this._f696_) { _c81_._f14b6_(this, "dialog-terminal-strip-props"); return; }
            if (this._f5f9_.SelectedTab == this._f6b6_) { _c81_._f14b6_(this, "dialog-cable-props"); return; }
            if (this._f5f9_.SelectedTab == this._f679_) { _c81_._f14b6_(this, "dialog-comp-props-tab-identification-details"); return; }
            if (this._f5f9_.SelectedTab == this._f6af_) _c81_._f14b6_(this, "dlg-tab-label-representation");
        }

        /// <summary>
        /// The handlers from here to _f5af_ apply the usual edit commands to _f60c_. Delete removes
        /// the selected range by rewriting Text instead of using the clipboard.
        /// </summary>
        private void _f5ac_(object sender, EventArgs e)
        {
            this._f60c_.Cut();
        }

        private void _f4c2_(object sender, System.EventArgs e)
        {
            this._f60c_.Copy();
        }

        private void _f4c4_(object sender, System.EventArgs e)
        {
            this._f60c_.Paste();
        }

        private void _f4c3_(object sender, System.EventArgs e)
        {
            this._f60c_.Text = this._f60c_.Text.Remove(this._f60c_.SelectionStart, this._f60c_.SelectionLength);
        }

        private void _f5ad_(object sender, System.EventArgs e)
        {
            this._f60c_.SelectAll();
        }

        private void _f5ae_(object sender, System.EventArgs e)
        {
            this._f60c_.Undo();
        }

        private void _f5af_(object sender, System.EventArgs e)
        {
            this._f60c_.Redo();
        }

        /// <summary>
        /// Enables each menu item before the menu opens. Cut, copy and delete need a selection,
        /// paste needs text on the clipboard in a pasteable format, select-all needs some text, and
        /// undo and redo follow CanUndo and CanRedo.
        /// </summary>
        private void _f4c8_(object sender, CancelEventArgs e)
        {
            MenuItemCut.Enabled = this._f60c_.SelectionLength > 0;
            MenuItemCopy.Enabled = this._f60c_.SelectionLength > 0;
            MenuItemDelete.Enabled = this._f60c_.SelectionLength > 0;
            MenuItemPaste.Enabled = this._f60c_.CanPaste(DataFormats.GetFormat(DataFormats.Text));
            MenuItemSelectAll.Enabled = this._f60c_.Text.Length > 0;
            MenuItemUndo.Enabled = this._f60c_.CanUndo;
            MenuItemRedo.Enabled = this._f60c_.CanRedo;
        }

        /// <summary>
        /// Brings a running Character Map window to the front, restoring it first if it is
        /// minimized, or starts charmap.exe if none is found. SW_RESTORE is the Win32 ShowWindow
        /// command for restoring a window. Any failure is ignored.
        /// </summary>
        private void _f5b0_(object sender, System.EventArgs e)
        {
            const int SW_RESTORE = 9;
            try
            {
                Process[] prc_list = Process.GetProcessesByName("charmap");
                if (prc_list != null && prc_list.Length > 0)
                {
                    foreach (Process prc in prc_list)
                    {
                        // Reading MainModule can throw for a process this program cannot access.
                        // The inner try skips only that process and the search goes on.
                        try
                        {
                            // A process is accepted only when its module file name is exactly
                            // charmap.exe, compared without regard to case.
                            if (prc.MainModule != null && prc.MainModule.FileName != null
                                && System.IO.Path.GetFileName(prc.MainModule.FileName).Equals("charmap.exe", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (GalriVia.OS._cf0_.IsIconic(prc.MainWindowHandle))
                                    GalriVia.OS._cf0_.ShowWindow(prc.MainWindowHandle, SW_RESTORE);
                                GalriVia.OS._cf0_.SetForegroundWindow(prc.MainWindowHandle);
                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                Process.Start("charmap.exe");
            }
            catch
            {
            }
        }
        /// <summary>
        /// This handler and the next six each append one fixed symbol to the end of _f60c_,
        /// whatever the caret position.
        /// </summary>
        private void _f5b1_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("Ø");
        }

        private void _f5b2_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("±");
        }

        private void _f5b3_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("¼");
        }

        private void _f5b4_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("½");
        }

        private void _f5b5_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("¾");
        }

        private void _f5b6_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("•");
        }

        private void _f5b7_(object sender, EventArgs e)
        {
            this._f60c_.AppendText("×");
        }

        /// <summary>
        /// Updates the user-attribute and QUATEREX grid toolbars. Nothing is done while the lock
        /// flag is set.
        /// </summary>
        private void _f5b8_()
        {
            if (_f45_) return;

            bool something_to_paste = false;

            // Paste is enabled only for non-empty clipboard text in which every non-empty line,
            // after leading tabs are removed, has at least one tab. "a\tb" plus NewLine plus
            // "c\td" passes. "a\tb" plus NewLine plus "c" fails, and so does "\t\tx", because
            // trimming leaves "x".
            if (Clipboard.ContainsText())
            {
                string s = Clipboard.GetText();
                if (s.Length > 0)
                {
                    something_to_paste = true;
                    // Lines are split on Environment.NewLine only, so text using another line
                    // ending is checked as a single line.
                    string[] l1 = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string r in l1)
                    {
                        string r2 = r.TrimStart(new char[] { '\t' });
                        string[] cl = r2.Split(new char[] { '\t' });
                        if (cl.Length < 2)
                        {
                            something_to_paste = false;
                            break;
                        }
                    }
                }
            }
            this.toolStripButtonUserPaste.Enabled = something_to_paste;
            // Copy, cut and delete need more than one selected row, or one selected row that is
            // not the new-row placeholder. The Count check comes first so that SelectedRows[0] is
            // never read on an empty selection.
            this.toolStripButtonUserCopy.Enabled = this.toolStripButtonUserCut.Enabled = this.toolStripButtonUserDelete.Enabled
                = (this._f5fe_.SelectedRows.Count > 0 && (this._f5fe_.SelectedRows.Count > 1 || this._f5fe_.SelectedRows[0].IsNewRow == false));

            this.toolStripButtonQUATEREXCopy.Enabled = this.toolStripButtonQUATEREXCut.Enabled = this.toolStripButtonQUATEREXDelete.Enabled
                 = (this._f5fc_.SelectedRows.Count > 0 && (this._f5fc_.SelectedRows.Count > 1 || this._f5fc_.SelectedRows[0].IsNewRow == false));
        }

        /// <summary>
        /// _f5bb_, _f5bc_ and _f5bd_ call _c97_._f17bb_ on the _f5fe_ grid with the flag pairs
        /// (true, false), (true, true) and (false, true). They do this only while the _f5fd_ tab is
        /// selected, then refresh the toolbar through _f5b8_.
        /// </summary>
        private void _f5bb_(object sender, EventArgs e)
        {
            if (this._f5f9_.SelectedTab == this._f5fd_)
                GalriVia.FTComponent._c97_._f17bb_(this._f5fe_, true, false);

            this._f5b8_();
        }

        private void _f5bc_(object sender, EventArgs e)
        {
            if (this._f5f9_.SelectedTab == this._f5fd_)
                GalriVia.FTComponent._c97_._f17bb_(this._f5fe_, true, true);
            this._f5b8_();
        }

        private void _f5bd_(object sender, EventArgs e)
        {
            if (this._f5f9_.SelectedTab == this._f5fd_)
                GalriVia.FTComponent._c97_._f17bb_(this._f5fe_, false, true);
            this._f5b8_();
        }
    }
}
