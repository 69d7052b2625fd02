/*
 * Event handlers for a form that edits one component of a circuit, which each handler looks up
 * again through circ._f1bc_(_f46_). A three-way selector sets a label's inheritance option and
 * which controls are enabled. A checkbox and combo box choose the label's language. A grid checks
 * numeric parameter values against ranges that depend on the unit, and its unit combo box
 * refreshes the min/max column. Some handlers return early while _f45_ is set, and the form closes
 * once the component can no longer be found.
 */
#region

using System;
using System.Windows.Forms;
using GalriVia;
using CADPoint = GalriVia.PointD;
using FTPoint = GalriVia.PointD;
using FTXml = System.Xml.XmlDocument;

#endregion

namespace EvviVan
{
    public partial class _c11_ : Form
    {
        private void _f5ea_(object sender, EventArgs e)
        {
            if (_f45_) return;

            // Index 0 hides the label, clears _f2172_ and disables _f6b3_ and _f6b4_; indices 1
            // and 2 set the label text and option key from their own strings.
            if (_f6c4_.SelectedIndex == 0)
            {
                _f6c5_.Visible = false;
                _f67a_._f2172_ = null;
                _f6b3_.Enabled = false;
                _f6b4_.Enabled = false;
            }
            else if (_f6c4_.SelectedIndex == 1)
            {
                _f6c5_.Text = GalriVia._c81_._f14bb_("~PrimarySymbol");
                _f6c5_.Visible = true;
                _f67a_._f2172_ = "~OptionInheritFromPrimarySymbol";
                _f6b3_.Enabled = true;
                _f6b4_.Enabled = true;
            }
            else if (_f6c4_.SelectedIndex == 2)
            {
                _f6c5_.Text = GalriVia._c81_._f14bb_("~ParentObject");
                _f6c5_.Visible = true;
                _f67a_._f2172_ = "~OptionInheritFromParentObject";
                _f6b3_.Enabled = true;
                _f6b4_.Enabled = true;
            }
            
            // Only index 1 unchecks and disables _f3c2_ and disables _f6a6_; any other index
            // enables both again.
            if (_f6c4_.SelectedIndex == 1)
            {
                _f3c2_.Checked = false;
                _f3c2_.Enabled = false;
                _f6a6_.Enabled = false;
            }
            else
            {
                _f3c2_.Enabled = true;
                _f6a6_.Enabled = true;
            }
            // If the component no longer exists the form closes, because nothing is left to edit;
            // otherwise the component goes to _f5cd_.
            var component = circ._f1bc_(_f46_);
            if (component == null)
            {
                Close();
                return;
            }
            _f5cd_(component);
        }
        private void _f5eb_(object sender, EventArgs e)
        {
            // _f7b_ runs before the lookup, and any exception after it is swallowed.
            _f7b_(sender, e);

            try
            {
                var com = circ._f1bc_(_f46_);
                if (com == null)
                {
                    Close();
                    return;
                }
                if (_f4f8_ > 0)
                {
                    GalriVia._c5f_ c2 = circ;
                    var target = circ._f1bc_(_f4f8_);
                    // The project-wide search is tried only when the circuit has no element with
                    // id _f4f8_ and both the project and _f1bf4_ are non-null; c2 receives the
                    // circuit where the element was found.
                    if (target == null && _f36_.Project != null && _f36_.Project._f1bf4_ != null)
                        target = _f36_.Project._f1bc_(_f4f8_, out c2);
                    if (target != null)
               	        _f36_._fa72_(target);
                }
            }
            catch
            { }
        }
        private void _f5ec_(object sender, EventArgs e)
        {
            _f45_ = true;
            _f45_ = false;
        }
        private void _f5ed_(object sender, EventArgs e)
        {
            // Inheriting shows the circuit's custom language; without it the label's own one (at
            // first the inherited one) is chosen in the combo box.
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null || comp._f1539_._f172f_ == null) return;
            // When checked, the null falls through ?? to the circuit's language; when unchecked,
            // the label's own language is used, falling back to the circuit's if the label has
            // none.
            string lang = (_f6c9_.Checked ? null : comp._f1539_._f172f_._f9d5_) ?? circ._f125a_(_f36_.Project);
            int index = -1;
            // The scan keeps the last match; with no match the index stays -1 and the combo box
            // shows no selection.
            for (int i = 0; i < _f6ca_.Items.Count; i++) if (((_c5d_._sc_)_f6ca_.Items[i]).ident == lang) index = i;
            _f6ca_.SelectedIndex = index;
            _f6ca_.Enabled = !_f6c9_.Checked;
            // Writes the choice back to the component through _f5ef_.
            _f5ef_(sender, e);
        }
        private void _f5ef_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_);
            if (_f45_ || comp == null || comp._f1539_._f172f_ == null) return;
            // The label keeps a language of its own only while it does not inherit the circuit's.
            comp._f1539_._f172f_._f9d5_ = (!_f6c9_.Checked && _f6ca_.SelectedIndex >= 0) ? ((_c5d_._sc_)_f6ca_.SelectedItem).ident : null;
            circ._f127f_();
        }
        private void _f5f0_(object sender, DataGridViewCellEventArgs e)
        {
            // The error flag is reset on every end of edit, so it only reflects the cell just
            // validated.
            error = false;

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridViewRow r = ((DataGridView)sender).Rows[e.RowIndex];
                // Only column 1 of rows tagged with a _cc3_ descriptor is checked, and only _cc5_
                // descriptors get a numeric check.
                if (r.Tag is _cba_._cbb_._cc3_ && e.ColumnIndex == 1)
                {
                    _cba_._cbb_._cc3_ d = (_cba_._cbb_._cc3_)r.Tag;
                    DataGridViewCell c = r.Cells[e.ColumnIndex];
                    try
                    {
                        if ((object)d is _cba_._cbb_._cc5_)
                        {
                            _cba_._cbb_._cc5_ f = (_cba_._cbb_._cc5_)d as _cba_._cbb_._cc5_;
                            // An empty cell or "-" means no value and clears the error.
                            if (c.Value != null && c.Value.ToString() != "-")
                            {
                                string h = f.unit.GetUnitString();
                                // The range is taken in the unit shown in column 3 if that cell
                                // has a value, otherwise in the descriptor's own unit.
                                if (r.Cells[3].Value != null) h = r.Cells[3].Value.ToString();
                                // The comma becomes a dot, so "1,5" parses as 1.5 with the _f40_
                                // format provider; if parsing throws, the catch marks the cell.
                                double g = double.Parse(c.Value.ToString().Replace(',', '.'), _f40_);
                                // For example, with a range of 0 to 10 in unit h, 12 is marked
                                // "Error", while 5 is accepted.
                                if (g < f.GetMinValue(h) || g > f.GetMaxValue(h))
                                {
                                    c.ErrorText = "Error";
                                    error = true;
                                }
                                else
                                {
                                    // Accepted values of "M.x" and "cylinder.xMax" are also kept
                                    // in _f502_ and _f501_.
                                    if (d.name == "M.x") _f502_ = g;
                                    if (d.name == "cylinder.xMax") _f501_ = g;
                                    c.ErrorText = null;
                                }
                            }
                            else c.ErrorText = null;
                        }
                    }
                    catch
                    {
                        c.ErrorText = "Error";
                        error = true;
                    }
                }
            }
        }

        private void _f5f1_(object sender, EventArgs e)
        {
            try
            {
                ComboBox cb = (ComboBox)sender;
                // The combo box's Tag holds the grid cell, stored by _f5f3_ when editing began.
                DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)cb.Tag;
                _cba_._cbb_._cc3_ d = (_cba_._cbb_._cc3_)_f5f8_.Rows[c.RowIndex].Tag;
                string unit = (string)((ComboBox)sender).SelectedItem;
                // Column 2 is rewritten with the min/max text for the newly chosen unit.
                _f5f8_.Rows[c.RowIndex].Cells[2].Value = d.GetMinMaxString(unit);
            }
            catch
            { }
        }
        private void _f5f3_(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The grid can hand back the same editing control, so the old subscription is
                // removed first to keep the handler from firing twice.
                if (_f5f2_ != null) _f5f2_.SelectedIndexChanged -= _f5f1_;
                if ((object)e.Control is ComboBox)
                {
                    _f5f2_ = (object)e.Control as ComboBox;
                    if (_f5f2_ != null)
                    {
                        _f5f2_.SelectedIndexChanged += _f5f1_;
                        _f5f2_.Tag = ((DataGridView)sender).CurrentCell;
                    }
                }
            }
            catch
            { }
        }

        private void _f5f4_(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When editing ends the unit handler is detached, so later selection changes no
                // longer rewrite column 2.
                if (_f5f2_ != null)
                    _f5f2_.SelectedIndexChanged -= _f5f1_;
            }
            catch
            { }
            _f5f2_ = null;
        }

        protected override void Dispose(bool disposing)
        {
            // _f10_ is disposed only on an explicit dispose, before the base form releases its own
            // resources.
            if (disposing && (_f10_ != null))
                _f10_.Dispose();
            base.Dispose(disposing);
        }
    }
}
