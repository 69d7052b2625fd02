using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Filling the dialog from the component, the preview, the unit conversion, OK/Cancel and the
    /// grid and button handlers of the object properties dialog.
    /// </summary>
    public partial class _c11_ : Form
    {
        /// <summary>True while a modal dialog or question runs; handlers then skip rebuilding.</summary>
        private bool _f45_;
        /// <summary>True while _f7b_ applies the fields to the component.</summary>
        private bool _f2e_;
        /// <summary>ID of the object the designation is inherited from (0: none).</summary>
        private long _f4f8_;
        /// <summary>Switching positions of a configurable valve (0: not a configurable valve).</summary>
        private int _f4fe_;
        /// <summary>Cylinder stroke (cylinder.xMax) and piston position (M.x) from the parameter grid.</summary>
        private double _f501_;
        private double _f502_;
        /// <summary>The unit combo box of the parameter grid while a cell is edited.</summary>
        private ComboBox _f5f2_;
        private double _f4fb_ => old_left_cx;
        private double _f4fc_ => old_width_rx;
        private bool _f4ff_ => noSymbolDisplay;

        // Wandelt einen double-Wert in einen mit der ausgewählten Masseinheit formatierten String um
        private string _f541_(double v, ComboBox dropd)
        {
            double value = _cd4_._f1b31_(v, _cd4_._f1b2a_(dropd.Text));

            // Values within 1E-12 of a three-decimal number are rounded to 10 places to drop
            // binary noise, so 0.30000000000000004 prints as 0.3. Other values, such as 1/3, are
            // printed unrounded.
            if (Math.Abs(value - Math.Round(value, 3)) < 1E-12)
                value = Math.Round(value, 10);
            return string.Format(_f40_, "{0:G29}", value);
        }

        // Wandelt einen mit einer Masseinheit formatierten String in double-Wert um
        private double _f541_(string str, ComboBox dropd)
        {
            try
            {
                // An empty or null string is converted as 0. Text that cannot be parsed returns 0
                // directly, without conversion. A comma is accepted as the decimal separator.
                double v = (string.IsNullOrEmpty(str)) ? 0 : double.Parse(str.Replace(',', '.'), _f40_);
                return _cd4_.FromGridUnits(v, _cd4_._f1b2a_(dropd.Text));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Fills every control from the component. The old geometry is kept in old_*, so _f7b_
        /// only rebuilds what the user changed.
        /// </summary>
        public void _f5c_()
        {
            FTComponent component = circ._f1bc_(_f46_);
            if (component == null) { Close(); return; }

            bool was_open = _f45_;
            _f45_ = true;
            circ._f127c_();
            SuspendLayout();
            try
            {
                Text = component.designation + "  " + _c81_._f14bb_("~TitleObjectProperties");

                _f612_.Text = component.designation;
                _f6a6_.Text = component._f17f6_._f17ef_ ? component._f17f6_._f17e9_ : component.designation;
                _f4f8_ = component._f17f6_._f4f8_;
                if (isFirst)
                {
                    // The designation panel keeps _f612_ (the full ID) in step with _f6a6_ and
                    // its parts.
                    _f67a_.Setup(component._f17f6_, component.designation, component._f17f6_._f4f8_, circ, _f36_.Project,
                        null, _f612_, _f6a6_, _f36_._f9a0_, null, null);
                    isFirst = false;
                }
                _f600_.Text = component._f150d_.part_nr;
                _f94_.Text = component._f150d_.description;
                _f3c2_.Checked = component._f37c_;
                _f613_.Checked = component._f150e_ != null && component._f150e_._f1539_.visible;

                // Layers 1..255; layer L sits at index L - 1.
                _f93_.Items.Clear();
                for (int l = 1; l < circ.Layers.Length && l < 256; l++)
                {
                    if (circ.Layers[l] == null)
                        circ.Layers[l] = new _c5f_._c61_();
                    _f93_.Items.Add(l.ToString() + " " + (circ.Layers[l].description ?? ""));
                }
                int layer = component._f1539_.layer;
                _f93_.SelectedIndex = (layer < 1 || layer > _f93_.Items.Count) ? 0 : layer - 1;

                foreach (ComboBox unit in new ComboBox[] { _f693_, _f692_, _f695_, _f694_ })
                {
                    unit.Items.Clear();
                    unit.Items.AddRange(_cd4_._f1b27_());
                    unit.Text = _cd4_._f1b2b_(_f36_._fa5f_._f9da_);
                }

                _f3bd_.Text = string.Format(_f40_, "{0:G}", component._f1539_._f17b_);
                _f3be_.Text = string.Format(_f40_, "{0:G}", component._f1539_._f17c_);
                _f3b9_.Text = string.Format(_f40_, "{0:G}", component._f1539_.rotation);

                old_left_cx = component._f1539_.origin.X;
                old_top_cy = component._f1539_.origin.Y;
                old_width_rx = component._f1539_.extent.Width;
                old_height_ry = component._f1539_.extent.Height;
                FTComponent._c8e_._c90_._s20_[] paths = null;
                if (component._f1539_.Layers != null && component._f1539_.Layers.Length > 0)
                    paths = component._f1539_.Layers[0]._f16f1_;
                if (component._f1579_ == _c8a_._f1577_._e6e_ && paths != null && paths.Length > 0)
                {
                    // A line shows its two end points: the centre of the extent plus half the
                    // length (x2, the line running from -x2 to x2) along the rotation.
                    double cx = old_left_cx + old_width_rx / 2, cy = old_top_cy + old_height_ry / 2;
                    double half = paths[0].x2, a = component._f1539_.rotation * Math.PI / 180.0;
                    old_left_cx = cx - half * Math.Cos(a);
                    old_top_cy = cy + half * Math.Sin(a);
                    old_width_rx = cx + half * Math.Cos(a);
                    old_height_ry = cy - half * Math.Sin(a);
                }
                else if (component._f1579_ == _c8a_._f1577_._e6d_ && paths != null && paths.Length == 1)
                {
                    old_width_rx = paths[0].r1;
                    old_height_ry = paths[0]._f1621_;
                    old_left_cx = component._f1539_.origin.X + component._f1539_.extent.Width / 2 + paths[0].x1;
                    old_top_cy = component._f1539_.origin.Y + component._f1539_.extent.Height / 2 + paths[0].y1;
                    _f3ac_.Text = string.Format(_f40_, "{0:G}", paths[0]._f12b0_);
                    _f3aa_.Text = string.Format(_f40_, "{0:G}", paths[0].end);
                }
                _f689_.Text = _f541_(old_left_cx, _f693_);
                _f68a_.Text = _f541_(old_top_cy, _f692_);
                _f67f_.Text = _f541_(old_width_rx, _f695_);
                _f680_.Text = _f541_(old_height_ry, _f694_);

                _f3bf_.Checked = component._f1539_.color != Color.Transparent && component._f1539_.color.A != 0;
                _f3a7_.color = _f3bf_.Checked ? component._f1539_.color : Color.Black;
                if (paths != null && paths.Length > 0 && (component._f1579_ == _c8a_._f1577_._e6e_ || component._f1579_ == _c8a_._f1577_._e6b_
                    || component._f1579_ == _c8a_._f1577_._e6d_ || component._f1579_ == _c8a_._f1577_._e6c_))
                {
                    _f3b0_.style = paths[0].style;
                    _f3a8_.thickness = paths[0].thickness;
                    _f3ab_.cap = paths[0]._f161d_;
                    _f3b1_.cap = paths[0]._f25a9_;
                    if (component._f1579_ != _c8a_._f1577_._e6e_)
                    {
                        _f3a7_.color = paths[0].color;
                        _f3b7_.Checked = paths[0].bg_color != Color.Transparent && paths[0].bg_color.A != 0;
                        _f6ad_.color = _f3b7_.Checked ? paths[0].bg_color : Color.White;
                        _f6ad_.Enabled = _f3b7_.Checked;
                    }
                }
                _f3b5_.Checked = component._f1539_._f15bb_ == FTComponent._c8e_._f15ba_.Foreground;
                _f3b6_.Checked = component._f1539_._f15bb_ == FTComponent._c8e_._f15ba_.Background;
                if (component._f1579_ == _c8a_._f1577_.Bitmap && paths != null && paths.Length > 0)
                    _f685_.Text = paths[0].file_name ?? "";

                FTComponent._c8e_._c8f_ label = component._f1539_._f172f_;
                if (label != null)
                {
                    _f610_.Checked = label._f1600_;
                    if (label._f1600_ && label._f15f6_ != null)
                        _f60c_.Lines = label._f15f6_;
                    else
                        _f60c_.Lines = label._f12fc_ ?? new string[0];
                    _f60d_.Color = label.color;
                    _f3c3_.Font = _c81_._f14d6_(null, label.font_name, label.height, label._f6e4_);
                    _f60b_.Checked = label._f15fc_ == FTComponent._c8e_._f15b8_.Left;
                    _f609_.Checked = label._f15fc_ == FTComponent._c8e_._f15b8_.Center;
                    _f60a_.Checked = label._f15fc_ == FTComponent._c8e_._f15b8_.Right;
                    _f605_.Checked = label._f15fd_ == FTComponent._c8e_._f15b9_.Top;
                    _f607_.Checked = label._f15fd_ == FTComponent._c8e_._f15b9_.Center;
                    _f606_.Checked = label._f15fd_ == FTComponent._c8e_._f15b9_.Bottom;
                    _f3c4_.Checked = label._f37e_;
                    _f6a7_.Checked = !label._f15ef_;

                    // Custom translation: the label's own language is chosen from the languages the
                    // dialog was given; without one it inherits the circuit's (_f5ed_ selects it).
                    _f6ca_.Items.Clear();
                    foreach (_c5d_._sc_ l in designationLanguages ?? new _c5d_._sc_[0])
                        _f6ca_.Items.Add(new _c5d_._sc_ { ident = l.ident, _f1153_ = l._f1153_, _f1154_ = _c81_._f14bb_(l._f1153_) });
                    _f6c9_.Checked = label._f9d5_ == null;
                    _f5ed_(null, EventArgs.Empty);
                }
                _f60f_.Enabled = _f6a5_.Enabled = _f610_.Checked;

                // Pre-defined connections: one text box and one kind combo per connection slot.
                TextBox[] conn_text = { _f619_, _f628_, _f626_, _f624_, _f622_ };
                ComboBox[] conn_kind = { _f62d_, _f62c_, _f62b_, _f62a_, _f629_ };
                FTComponent._c95_._f17b1_[] conn_slot = { FTComponent._c95_._f17b1_._e8a_, FTComponent._c95_._f17b1_._e8b_,
                    FTComponent._c95_._f17b1_._e8c_, FTComponent._c95_._f17b1_._e8d_, FTComponent._c95_._f17b1_._e8e_ };
                for (int i = 0; i < conn_text.Length; i++)
                {
                    _f594_(conn_kind[i]);
                    conn_text[i].Text = "";
                    if (component._f17b5_ != null)
                        foreach (FTComponent._c95_ item in component._f17b5_)
                            if (item._f17b3_ == conn_slot[i])
                            {
                                conn_text[i].Text = item.obj;
                                for (int k = 0; k < conn_kind[i].Items.Count; k++)
                                    if (((FTComponent._c95_)conn_kind[i].Items[k])._f17b4_ == item._f17b4_)
                                        conn_kind[i].SelectedIndex = k;
                            }
                }

                _f508_(component._f150d_);
                _f5a_(component._f1838_, false);
                FTComponent._c97_ desc = component._f1524_(_cd0_._f1ab8_);
                _f6b5_.Checked = desc != null && desc._f17b8_ != null && desc._f17b8_._f1539_.visible && circ._f1bc_(desc._f17b8_.ID) != null;
                if (component._e69_ != null)
                    FillTerminalsGrid(component._e69_);
                else
                    _f5f9_.TabPages.Remove(_f696_);
                if (component._e70_ != null)
                    FillCablesGrid(component._e70_);
                else
                    _f5f9_.TabPages.Remove(_f6b6_);

                // The configuration tabs only for configurable valves and cylinders: _f7b_ rebuilds
                // the component whenever such a tab is present.
                bool conf_valve = component._f1830_ != null && component._f1830_._f17ac_ == "directional-valve";
                bool conf_cylinder = component._f1830_ != null && component._f1830_._f17ac_ == "cylinder";
                _f4fe_ = conf_valve ? 2 : 0;
                if (!conf_valve) _f5f9_.TabPages.Remove(_f630_);
                if (!conf_cylinder) _f5f9_.TabPages.Remove(_f657_);

                // The drawing tab only for drawn objects and images.
                if (component._f1579_ != _c8a_._f1577_.Bitmap && component._f1579_ != _c8a_._f1577_._e6b_ &&
                    component._f1579_ != _c8a_._f1577_._e6d_ && component._f1579_ != _c8a_._f1577_._e6e_ &&
                    component._f1579_ != _c8a_._f1577_._e6c_)
                    _f5f9_.TabPages.Remove(_f611_);

                // The representation tab only for junctions; it offers the styles that fit the
                // sides their lines leave by (_f1861_: 8 north, 2 south, 6 east, 4 west).
                _f3c7_.style = component._f1539_._f9ca_;
                _f3c7_.north = _f3c7_.south = _f3c7_.east = _f3c7_.west = false;
                foreach (_ca3_ con in component)
                {
                    int side = con._f1861_();
                    _f3c7_.north |= side == 8; _f3c7_.south |= side == 2; _f3c7_.east |= side == 6; _f3c7_.west |= side == 4;
                }
                _f3c7_.Setup();
                if (component._f1579_ != _c8a_._f1577_._e67_)
                    _f5f9_.TabPages.Remove(_f6af_);
            }
            finally
            {
                ResumeLayout();
                circ._f127e_();
                _f45_ = was_open;
            }
            _f510_(component);
            _f5b8_();
        }

        /// <summary>
        /// Draws a preview of the component as the dialog would change it into the picture box.
        /// </summary>
        private void _f510_(FTComponent comp)
        {
            if (comp == null || _f601_ == null || _f601_.Width < 2 || _f601_.Height < 2) return;
            try
            {
                FTComponent preview = comp.Clone(true, true, true);
                FTComponent._c8e_._c8f_ label = preview._f1539_._f172f_;
                if (label != null)
                {
                    Font f = _f3c3_.Font;
                    label._f12fc_ = string.Join("\n", _f60c_.Lines).Replace("\t", " ").Split('\n');
                    label.color = _f60d_.Color;
                    label.font_name = f.Name;
                    label.height = f.Size;
                    label._f6e4_ = f.Style;
                    label._f37e_ = _f3c4_.Checked;
                    if (_f60b_.Checked) label._f15fc_ = FTComponent._c8e_._f15b8_.Left;
                    if (_f609_.Checked) label._f15fc_ = FTComponent._c8e_._f15b8_.Center;
                    if (_f60a_.Checked) label._f15fc_ = FTComponent._c8e_._f15b8_.Right;
                    if (_f605_.Checked) label._f15fd_ = FTComponent._c8e_._f15b9_.Top;
                    if (_f607_.Checked) label._f15fd_ = FTComponent._c8e_._f15b9_.Center;
                    if (_f606_.Checked) label._f15fd_ = FTComponent._c8e_._f15b9_.Bottom;
                }
                if (_f5f9_.TabPages.Contains(_f611_) && preview._f1539_.Layers != null && preview._f1539_.Layers.Length > 0)
                {
                    FTComponent._c8e_._c90_._s20_[] paths = preview._f1539_.Layers[0]._f16f1_;
                    if (paths != null && paths.Length > 0)
                    {
                        paths[0].style = _f3b0_.style;
                        paths[0].thickness = _f3a8_.thickness;
                        if (preview._f1579_ != _c8a_._f1577_._e6e_)
                        {
                            paths[0].color = _f3a7_.color;
                            paths[0].bg_color = _f3b7_.Checked ? _f6ad_.color : Color.Transparent;
                        }
                    }
                    if (_f3bf_.Checked) preview._f1539_.color = _f3a7_.color;
                }
                Image old = _f601_.Image;
                using (Graphics g = _f601_.CreateGraphics())
                    _f601_.Image = preview._f1116_(g, _f601_.ClientSize.Width, _f601_.ClientSize.Height, 0);
                if (old != null) old.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Timer tick: counts timerTicks down while the found object is highlighted in the drawing,
        /// then stops and redraws without the highlight.
        /// </summary>
        private void _f63_(object sender, EventArgs e)
        {
            if (--timerTicks > 0) return;
            timer.Stop();
            timerTicks = 10;
            selectedID = -1;
            _f36_._ffe_(circ, true);
        }

        /// <summary>Shows the object with the given ID in its drawing and highlights it.</summary>
        private void _f5c9_(long id)
        {
            _c5f_ c = circ;
            FTComponent target = circ._f1bc_(id);
            if (target == null && _f36_.Project != null)
                target = _f36_.Project._f1bc_(id, out c);
            if (target == null) return;
            selectedID = id;
            _f36_._fa72_(target);
            timerTicks = 10;
            timer.Start();
        }

        private void _f22_(object sender, EventArgs e)
        {
            _f7b_(sender, e);
            // _f7b_ clears _f2e_ when the user refused a question; the dialog then stays open.
            if (!_f2e_) return;
            _f36_.Activate();
            Close();
        }

        private void _f33_(object sender, EventArgs e)
        {
            _f36_.Activate();
            Close();
        }

        // QUATEREX attribute grid: copy, cut, delete (the same helper as the user grid).
        private void _f5c2_(object sender, EventArgs e)
        {
            FTComponent._c97_._f17bb_(_f5fc_, true, false);
            _f5b8_();
        }

        private void _f5c3_(object sender, EventArgs e)
        {
            FTComponent._c97_._f17bb_(_f5fc_, true, true);
            _f5b8_();
        }

        private void _f5c4_(object sender, EventArgs e)
        {
            FTComponent._c97_._f17bb_(_f5fc_, false, true);
            _f5b8_();
        }

        // User attribute grid: paste.
        private void _f5be_(object sender, EventArgs e)
        {
            if (_f5f9_.SelectedTab == _f5fd_)
                FTComponent._c97_.PasteRows(_f5fe_);
            _f5b8_();
        }

        private void _f5bf_(object sender, EventArgs e)
        {
            _f5b8_();
        }

        private void _f5c5_(object sender, EventArgs e)
        {
            _f5b8_();
        }

        /// <summary>
        /// Part number and description edited in the QUATEREX grid are mirrored into their text
        /// boxes.
        /// </summary>
        private void _f5c6_(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
            FTComponent._c97_ p = _f5fc_.Rows[e.RowIndex].Tag as FTComponent._c97_;
            object v = _f5fc_.Rows[e.RowIndex].Cells[1].Value;
            if (p == null || v == null) return;
            if (p.id == _cd0_._f1ab3_) _f600_.Text = v.ToString();
            else if (p.id == _cd0_._f1ab8_) _f94_.Text = v.ToString();
        }

        /// <summary>Find buttons: shows the target of the component's link.</summary>
        private void _f5ca_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            if (comp._f17e3_ != null)
                _f5c9_(comp._f17e3_.ID);
            else if (comp._f150e_ != null)
                _f5c9_(comp._f150e_.ID);
        }

        /// <summary>Shows the object the linked attribute text of the label refers to.</summary>
        private void _f5cb_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            string text = _f60c_.Text;
            int pos = text.IndexOf('.');
            string designation = pos > 0 ? text.Substring(0, pos) : text;
            foreach (FTComponent c in circ._f336_)
                if (c.designation == designation)
                {
                    _f5c9_(c.ID);
                    return;
                }
        }

        /// <summary>Find button of the cable grid.</summary>
        private void _f5db_(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = _f6b7_.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell is DataGridViewButtonCell && cell.Tag is long)
                _f5c9_((long)cell.Tag);
        }

        private void _f5dd_(object sender, EventArgs e)
        {
            _f6ad_.Enabled = _f3b7_.Checked;
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            _f510_(comp);
        }

        /// <summary>
        /// Offers the predefined variables of the component (its attributes) and inserts the chosen
        /// one as designation.variable at the caret of the label text.
        /// </summary>
        private void _f5e3_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            List<string> names = new List<string>();
            foreach (DataGridView grid in new DataGridView[] { _f5fc_, _f5fe_ })
                foreach (DataGridViewRow row in grid.Rows)
                {
                    FTComponent._c97_ p = row.Tag as FTComponent._c97_;
                    string name = (p != null) ? (p.id ?? p.name) : (row.Cells[0].Tag as string);
                    if (!string.IsNullOrEmpty(name) && !names.Contains(name))
                        names.Add(name);
                }
            _f45_ = true;
            UserLibraryForm dlg = new UserLibraryForm(names.ToArray());
            if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.str))
            {
                _f60c_.SelectedText = _f612_.Text + "." + dlg.str;
                _f510_(comp);
            }
            _f45_ = false;
        }

        /// <summary>
        /// Shows the "~Key" texts of the label and of the attribute grids with their translation.
        /// </summary>
        private void _f5e4_(object sender, EventArgs e)
        {
            List<string> keys = new List<string>();
            List<string> texts = new List<string>(_f60c_.Lines);
            foreach (DataGridView grid in new DataGridView[] { _f5fc_, _f5fe_ })
                foreach (DataGridViewRow row in grid.Rows)
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Tag is string) texts.Add((string)cell.Tag);
                        if (cell.Value is string) texts.Add((string)cell.Value);
                    }
            foreach (string t in texts)
                foreach (string word in t.Split(' ', '.', '\t', ',', ';', ':', '(', ')'))
                    if (word.Length > 1 && word.StartsWith("~") && !keys.Contains(word))
                        keys.Add(word);
            System.Text.StringBuilder table = new System.Text.StringBuilder();
            foreach (string key in keys)
                table.Append(key).Append('\t').Append(_c81_._f14bb_(key)).Append(Environment.NewLine);
            _f45_ = true;
            MessageBox.Show(this, table.ToString(), _c81_._f14bb_("~ButtonShowTranslationTable"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            _f45_ = false;
        }

        private void _f5e9_(object sender, EventArgs e)
        {
            _f5e4_(sender, e);
        }

        /// <summary>
        /// Browses for the object to inherit the designation from, then applies the choice.
        /// </summary>
        private void _f5e5_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            _f45_ = true;
            GalriVia._ce9_ project = _f36_.Project;
            BrowseObjectsCtrl._c131_ dlg = new BrowseObjectsCtrl._c131_(project, circ, _f36_._fa5f_._f9d4_, true, false, false, false,
                _f6b4_.Text, null, null);
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg._f57_ != null)
            {
                int pos = dlg._f57_.IndexOf('.');
                _f4f8_ = 0;
                _f6b4_.Text = pos > 0 ? dlg._f57_.Substring(0, pos) : dlg._f57_;
            }
            _f45_ = false;
            _f5cd_(comp);
        }

        /// <summary>A typed inheritance source is looked up again by name.</summary>
        private void _f5e7_(object sender, EventArgs e)
        {
            if (_f45_) return;
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            _f4f8_ = 0;
            _f6c6_.Enabled = false;
            _f5cd_(comp);
            _f6c6_.Enabled = _f4f8_ > 0;
        }

        /// <summary>
        /// The second "display" box mirrors into the display column of the description's row in
        /// the attribute grids. Ticked without such a row (a library symbol), it adds one to the
        /// user grid, from which _f7b_ (_f1444_) draws the description.
        /// </summary>
        private void _f5e8_(object sender, EventArgs e)
        {
            bool found = false;
            foreach (DataGridView grid in new DataGridView[] { _f5fe_, _f5fc_ })
                foreach (DataGridViewRow row in grid.Rows)
                {
                    FTComponent._c97_ p = row.Tag as FTComponent._c97_;
                    if (p != null && (p.name == _cd0_._f1ab8_ || p.id == _cd0_._f1ab8_) && row.Cells.Count > 2)
                    {
                        row.Cells[2].Value = _f6b5_.Checked;
                        found = true;
                    }
                }
            if (!found && _f6b5_.Checked)
            {
                DataGridViewRow row = _f5fe_.Rows[_f5fe_.Rows.Add(_c81_._f14bd_(_cd0_._f1ab8_, circ._f125b_(_f36_.Project)), _f94_.Text, true, "")];
                row.Cells[0].Tag = _cd0_._f1ab8_;
                row.Tag = new FTComponent._c97_(_cd0_._f1ab8_, _f94_.Text, "");
            }
            FTComponent comp = circ._f1bc_(_f46_); if (comp == null) { Close(); return; }
            _f510_(comp);
        }
    }
}
