namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        private void _fba1_(object sender, System.EventArgs e)
    {
        if (_fba4_())
        {
            _f4fa_._f431_();
            _fba9_();
            _fba2_(); // close those circuit windows

            Project._f127f_();
            Project._f1bf4_ = null;
            Project.file_name = null;
            Project._f1281_ = false;
            _fb9f_();

            prj_wnd._fb83_(Project);
            _fa81_();
        }
    }
    private void _fba2_()
    {
        try
        {
            if (Project != null)
            {
                if (Project._f1bf4_ != null)
                {
                    System.Collections.ArrayList cw_copy = (System.Collections.ArrayList)_f99f_.Clone();

                    foreach (_c8_ cw in cw_copy)
                    {
                        if (Project._f1bf4_._f1202_(cw._f9f_)) cw.Close();
                    }
                }
            }
        }
        catch { }
    }
    private bool _fba4_(System.Collections.ArrayList additionalUnsaved)
    {
        bool returnvalue = false;

        try
        {
            System.Collections.Generic.List<GalriVia._c5f_> opencircs = new System.Collections.Generic.List<GalriVia._c5f_>(_f99f_.Count);
            foreach (_c8_ cw in _f99f_)
            {
                if (!opencircs.Contains(cw._f9f_)) opencircs.Add(cw._f9f_);
            }
            foreach (GalriVia._c5f_ circ in opencircs)
            {
                bool sort = true;
                bool staticdesig_renamed, staticdispurpose_renamed, changed;
                circ._f336_ = GalriVia._c5f_._f44d_(circ._f336_, circ, Project, _f4fd_, out staticdesig_renamed, out staticdispurpose_renamed, out changed, ref sort, null);
                if (staticdispurpose_renamed) circ._f1281_ = true;
            }
        }
        catch { }

        try
        {
            System.Collections.ArrayList unsavedfiles = new System.Collections.ArrayList();
            if (additionalUnsaved != null)
            {
                if (additionalUnsaved.Count > 0) unsavedfiles.AddRange(additionalUnsaved);
            }

            System.Collections.Generic.List<GalriVia._c5f_> circ_remaining = new System.Collections.Generic.List<GalriVia._c5f_>();
            if (Project != null)
            {
                System.Collections.Hashtable focs = null;
                GalriVia._ce9_._s2e_ cpddt;
                GalriVia._c8a_._c8c_ cpsr;
                Project._f1bfc_(new GalriVia._c5f_(_f4fd_), out cpddt, out cpsr, true, true, true, true, true);
                focs = Project._f124f_(new GalriVia._c5f_(_f4fd_));
                if (Project._f1281_) unsavedfiles.Add(Project);
                if (!Project._fc3c_ && Project._f1bf4_ != null)
                {
                    GalriVia._ce6_ proj_rootnode = Project._f1bf4_._f1bef_();
                    if (proj_rootnode != null)
                    {
                        if (proj_rootnode.Circuits != null)
                        {
                            foreach (GalriVia._c5f_ circ in proj_rootnode.Circuits)
                            {
                                circ_remaining.Add(circ);
                            }
                        }
                    }
                }
                if (Project._f1bf4_ != null)
                {
                    if (Project._f1bf4_._f1bbb_.Count > 0)
                    {
                        foreach (GalriVia._c5f_ circ in Project._f1bf4_)
                        {
                            bool redraw_circ = false;
                            foreach (GalriVia.FTComponent fla in circ._f336_)
                            {
                                if (fla._f1539_._f172f_ != null)
                                {
                                    if (fla._f1539_._f172f_._f15ff_ != GalriVia.FTComponent._c8e_._c8f_._f15fe_.ListState_DontCare)
                                    {
                                        if (fla._f1539_._f172f_._f15ff_ != GalriVia.FTComponent._c8e_._c8f_._f15fe_._e86_)
                                        {
                                            redraw_circ = true;
                                            break;
                                        }
                                        else if (fla._f17e3_ == null)
                                        {
                                            redraw_circ = true;
                                            break;
                                        }
                                        else if (fla._f17e3_ is GalriVia.FTComponent)
                                        {
                                            if (!circ._f336_.Contains((GalriVia.FTComponent)(fla._f17e3_)))
                                            {
                                                redraw_circ = true;
                                                break;
                                            }
                                        }
                                        else if (fla._f17e3_ is GalriVia._ca3_)
                                        {
                                            if (!circ._f336_.Contains(((GalriVia._ca3_)(fla._f17e3_)).component))
                                            {
                                                redraw_circ = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (redraw_circ)
                            {
                                bool sort = true;
                                bool staticdesig_renamed, staticdispurpose_renamed, changed;
                                circ._f336_ = GalriVia._c5f_._f44d_(circ._f336_, circ, Project, cpsr, cpddt, focs, _f4fd_, out staticdesig_renamed, out staticdispurpose_renamed, out changed, ref sort, null);
                                if (staticdispurpose_renamed) circ._f1281_ = true;
                            }
                            if (Project._fc3c_ || circ_remaining.Contains(circ))
                            {
                                if (circ._f1281_)
                                {
                                    if (!unsavedfiles.Contains(Project))
                                    {
                                        unsavedfiles.Add(Project);
                                    }
                                }
                            }
                            else
                            {
                                if (circ._f1281_)
                                {
                                    if (!unsavedfiles.Contains(circ))
                                    {
                                        unsavedfiles.Add(circ);
                                    }
                                }
                            }
                        }
                    }
                } 
            }

            if (unsavedfiles.Count < 1)
            {
                returnvalue = true;
            }
            else
            {
                _c3_ dlg = new _c3_(unsavedfiles);
                System.Windows.Forms.DialogResult dr = dlg.ShowDialog(this);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    if (unsavedfiles.Count > 0)
                    {
                        string msg = GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion");
                        System.Windows.Forms.MessageBox.Show(msg, _f8ec_, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                    else
                        return true; // either no unsaved files or file to be saved of no consequence
                }
            }
        }
        catch { returnvalue = false; }

        if (!returnvalue) _f9bf_ = false; // don't quit

        return returnvalue;
    }
    private bool _fba4_() { return _fba4_(null); }
    private void _fba8_(object sender, System.EventArgs e)
    {
        _fba9_();
    }
    public void _fba9_()
    {
        if (prj_wnd.Parent is System.Windows.Forms.Panel)
        {
            System.Windows.Forms.Panel parent = (System.Windows.Forms.Panel)(prj_wnd.Parent);
            System.Windows.Forms.ToolStripButton tb = (System.Windows.Forms.ToolStripButton)(prj_wnd.Tag);
            if (parent != null && tb != null && tb.Enabled)
            {
                if (prj_wnd.Visible)
                {
                    _fb4e_(0, parent);
                    tb.Checked = false;
                }
                else
                {
                    foreach (System.Windows.Forms.Form f in parent.Controls) if (f != prj_wnd) f.Hide();
                    prj_wnd.Show();
                    if (parent == _f4eb_)
                    {
                        _fb4e_(_fac0_, parent);
                        DrawingToolsTab1.Checked = (tb == DrawingToolsTab1);
                        CompLibTab1.Checked = (tb == CompLibTab1);
                        ProjectFilesTab1.Checked = (tb == ProjectFilesTab1);
                    }
                    else if (parent == _fd68_)
                    {
                        _fb4e_(_fac1_, parent);
                        CompLibTab2.Checked = (tb == CompLibTab2);
                        ProjectFilesTab2.Checked = (tb == ProjectFilesTab2);
                    }
                }
            }
        }
        else
        {
            if (MenuItemViewProject.Checked) prj_wnd.Hide(); else prj_wnd.Show();
        }

        _fa81_();
    }
    public void _fbaa_(GalriVia._ce6_ node)
    {
        if (node != null)
        {
            _c38_ dlg = new _c38_();
            while (true)
            {
                System.Windows.Forms.DialogResult dr = dlg.ShowDialog(this);
                if (dr != System.Windows.Forms.DialogResult.OK) return;
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    string name = dlg._fe32_.Text;
                    if (_fbab_(node, name) != null)
                    {
                        break;
                    }
                }
            }
            Project._f1281_ = true;
            prj_wnd._fb83_(Project);

            _fa81_();
        }
    }
    static public GalriVia._ce6_ _fbab_(GalriVia._ce6_ node, string folderName)
    {
        if (!node._f1be5_(folderName, false))
        {
            GalriVia._ce6_ child = new GalriVia._ce6_(node);
            child._f1247_._f14f8_ = true;
            GalriVia._c85_ node_data = node._f1bd4_;
            if (node_data != null) child._f1247_.file_name = node_data.file_name;
            string child_name = folderName;
            child.text = child_name;
            if (node._f1bba_ == null) node._f1bba_ = new System.Collections.Generic.List<GalriVia._ce6_>(1);
            node._f1bba_.Add(child);
            child._f124e_ = node._f124e_;
            child._f1190_ = node._f1190_;
            return child;
        }
        else
        {
            return null;
        }
    }
    public GalriVia._c5f_ _fbad_(GalriVia._ce6_ node)
    {
        try
        {
            if (node != null)
            {
                GalriVia._c5f_ x = _fb56_(node);
                if (x != null)
                {
                    if (Project != null) x._f123f_ = (Project._f1c04_() + 1).ToString();
                    _fb87_(node, x.file_name);
                    x._f124e_ = node._f124e_;
                    x._f1190_ = node._f1190_;
                    return x;
                }
            }
        }
        catch { }

        return null;
    }
    public void _fbae_(GalriVia._ce6_ node)
    {
        if (node != null)
        {
            if ((node._f1bba_ != null && node._f1bba_.Count > 0) || (node.Circuits != null && node.Circuits.Count > 0))
            {
                // if folder is not empty: ask the user to confirm deletion
                if (System.Windows.Forms.MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionRemoveFolderAndContents"), _f8ec_, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
            }

            if (node.Parent != null)
            {
                node.Parent._f1bba_.Remove(node);
                Project._f1281_ = true;
                prj_wnd._fb83_(Project);
            }
        }
    }

    public void _fbaf_(GalriVia._ce6_ node, string selected_row, _c58_._f109c_ selected_tab, System.Windows.Forms.Form ParentDlg)
    {
        if (node != null)
        {
            _c58_ dlg = new _c58_(null, node, Project, _f4fd_, this, selected_tab, selected_row, _f500_, _fa68_._fa66_.ToArray());

            if (dlg.ShowDialog(ParentDlg) == System.Windows.Forms.DialogResult.OK)
            {
                prj_wnd._fb83_(Project);
                _fb9f_();

                new GalriVia._cf4_(_f4fd_); // reload symbol cache

                Project._f1281_ = true;
                Project._f1c07_(node, _f4fd_);

                string current_lang = null;
                if (dlg._fed3_ != node._f9d4_)
                {
                    node._f9d4_ = dlg._fed3_;

                    current_lang = node._f9d4_;
                    if (current_lang == null) current_lang = _fa5f_._f9d4_;
                    if (_fbb1_(current_lang)) Project._f1c0a_(node, (System.Collections.Generic.List<GalriVia._cf4_._cf8_>)(_f9b5_[current_lang]), current_lang);
                }

                string current_dispunit = null, current_dispscale = null;
                if (dlg._f109d_ != node._f9d5_ || dlg._f109e_ != node._f9d6_)
                {
                    node._f9d5_ = dlg._f109d_;
                    node._f9d6_ = dlg._f109e_;
                    current_dispunit = node._f9d5_;
                    current_dispscale = node._f9d6_;
                    if (current_dispunit == null) current_dispunit = _fa5f_._f9d5_;
                    if (current_dispscale == null) current_dispscale = _fa5f_._f9d6_;
                }

                Project._f11dc_(node);

                _fbed_();

                string fname = node._f1247_.file_name;
                if (dlg._f10a0_ && fname != null)
                {
                    bool create_if_not_existant = false;
                    _c8_ cw = _fb80_(fname, out create_if_not_existant, true, true);
                    if (cw != null)
                    {
                        GalriVia._c5f_ circ = cw._f9f_;
                        if (circ != null) circ._f1293_();
                    }
                }

                _fa81_();
            }
        }
    }
    public void _fbaf_(GalriVia._ce6_ node)
    {
        _fbaf_(node, null, _c58_._f109c_._e40_, this);
    }
    public void _fbaf_(GalriVia._ce6_ node, string selected_row)
    {
        _fbaf_(node, selected_row, _c58_._f109c_._e40_, this);
    }
    public bool _fbb1_(string lang)
    {
        if (!_f9b5_.ContainsKey(lang) && _fa99_.IsBusy)
        {
            if (!_fc08_(ref _f9a9_))
            {
                return false;
            }
        }
        if (!_f9b5_.ContainsKey(lang) && !_fa99_.IsBusy)
        {
            _fa99_.RunWorkerAsync(lang);
            if (!_fc08_(ref _f9a9_))
            {
                return false;
            }
        }
        if (!_f9b5_.ContainsKey(lang))
        {
            return false;
        }

        return true;
    }

    public void _fbb2_(GalriVia._c5f_ circ, _c58_._f109c_ activated_tab, string selected_attrib, System.Windows.Forms.Form ParentDlg)
    {
        if (circ != null)
        {
            if (circ._f123c_)
            {
                if ((circ = _fb77_(circ)) == null) return;
            }

            circ._f12c6_(true); // end text input

            string circ_fn_fatal = circ.file_name;
            string circ_mainfunc = circ._f11a0_;
            string circ_blocktitle1 = circ._f11a2_;
            string circ_blocktitle2 = circ._f11a1_;
            GalriVia.DesignationFormat circ_desigformat = circ._f119e_.Clone();
            double old_scale_factor = circ._f1190_;
            _c58_ dlg = new _c58_(circ, Project._f1bf4_ == null ? null : Project._f1bf4_._f1bf1_(circ), Project, _f4fd_, this, activated_tab, selected_attrib, _f500_, _fa68_._fa66_.ToArray());

            if (dlg.ShowDialog(ParentDlg) == System.Windows.Forms.DialogResult.OK)
            {
                bool circ_labelscaling_changed = (circ._f11a0_ != circ_mainfunc || circ._f11a2_ != circ_blocktitle1 || circ._f11a1_ != circ_blocktitle2);
                circ_labelscaling_changed |= (!(circ._f119e_.Equals(circ_desigformat)));

                if ((!GalriVia._cd2_._f1b01_(old_scale_factor, circ._f1190_)) || circ_labelscaling_changed)
                {
                    circ._f12e9_("~ActionEditProperties", true);

                    // rescale labels:
                    if (circ_labelscaling_changed)
                    {
                        if (circ._f11dc_(Project))
                        {
                        }
                    }
                }
                else
                    circ._f12eb_(); // discard this undo step

                circ._f1281_ = true;
                GalriVia._cf4_ cf = new GalriVia._cf4_(_f4fd_);
                GalriVia._c5f_ oldcirc = null;
                string curr_file_name = circ._f1247_.file_name;
                if (curr_file_name != null && curr_file_name.Length > 0 && System.IO.File.Exists(curr_file_name))
                {
                    oldcirc = cf._f1f13_(curr_file_name, Project.file_name);
                    if (oldcirc == null) oldcirc = new GalriVia._c5f_(curr_file_name, _f4fd_);
                }

                if ((oldcirc != null && oldcirc._f336_ != null && oldcirc._f336_.Count > 0))
                {
                    GalriVia._s18_ v = circ._f1295_(oldcirc._f336_);
                    if (oldcirc._f1248_ != null && !GalriVia._cd2_._f1af9_(oldcirc._f1248_, new GalriVia._c84_()))
                    {
                        if (circ._f1248_._f14e8_) circ._f1298_(oldcirc._f1248_, -v.Left, -v.Top);
                    }
                }
                else if (curr_file_name == null || curr_file_name.Length < 1)
                {
                    circ._f1285_(0); // draw empty circuit with paper size 0
                }
                else if (circ._ff4c_._f1502_)
                {
                    circ._f1294_();
                }

                // apply display language change
                string lang;
                if (dlg._fed3_ != circ._f9d4_)
                {
                    circ._f9d4_ = dlg._fed3_;
                    lang = circ._f125b_(Project);

                    if (!_fbb1_(lang)) return;

                    circ._f3f4_((System.Collections.Generic.List<GalriVia._cf4_._cf8_>)(_f9b5_[lang]), lang);
                }

                // apply designation display unit change and scale change
                if (dlg._f109d_ != circ._f9d5_ || dlg._f109e_ != circ._f9d6_)
                {
                    circ._f9d5_ = dlg._f109d_;
                    circ._f9d6_ = dlg._f109e_;
                }

                string filename_old;
                if (circ_fn_fatal != circ.file_name)
                {
                    filename_old = circ.file_name;
                    circ.file_name = circ_fn_fatal;
                    _fc06_(circ, filename_old);
                }

                prj_wnd._fb83_(Project);
                _fb9f_(); // refresh the MDI menu contents
                _ffe_(circ, false);
                _fa81_();

                if (dlg._f10a0_)
                {
                    string fname = curr_file_name;
                    if (fname != null)
                    {
                        bool create_if_not_existant = false;

                        _c8_ cw = _fb80_(fname, out create_if_not_existant, true, true);
                        if (cw != null)
                        {
                            if (cw._f9f_ != null) cw._f9f_._f1293_();
                        }
                    }
                }
            }
            else
            {
                circ._f12eb_(); // discard this undo step
            }
        }
    }
    public void _fbb2_(GalriVia._c5f_ circ, _c58_._f109c_ activated_tab)
    {
        _fbb2_(circ, activated_tab, null, this);
    }
    public System.Collections.Generic.List<GalriVia._cf4_._cf8_> ProfessionalGetCircuitDKIDBList(GalriVia._c5f_ circuit)
    {
        return null;
    }
    public void _fbb9_(PartsListCtrl._c10d_ partsList, GalriVia.FTComponent pl_obj, GalriVia._c5f_ circuit)
    {
        if (pl_obj != null)
        {
            if (pl_obj._f1539_._f172f_._f1244_._f1213_ == GalriVia._c5f_._c6e_._f1212_._e50_)
                return;
        }
        else
        {
            if (circuit._f1244_._f1213_ == GalriVia._c5f_._c6e_._f1212_._e50_)
                return;
        }

        System.Collections.Generic.List<string> select_attribs = null;
        if (pl_obj != null)
        {
            select_attribs = pl_obj._f1539_._f172f_._f1244_._f1214_;
            if (select_attribs == null) select_attribs = pl_obj._f1539_._f172f_._f1244_._f1214_ = new System.Collections.Generic.List<string>();
        }
        else
        {
            select_attribs = circuit._f1244_._f1214_;
            if (select_attribs == null) select_attribs = circuit._f1244_._f1214_ = new System.Collections.Generic.List<string>();
        }

        if (!select_attribs.Contains(GalriVia._cd0_._f1ab3_)) select_attribs.Add(GalriVia._cd0_._f1ab3_);
        if (!select_attribs.Contains(GalriVia._cd0_._f1abd_)) select_attribs.Add(GalriVia._cd0_._f1abd_);
        if (!select_attribs.Contains(GalriVia._cd0_._f1abe_)) select_attribs.Add(GalriVia._cd0_._f1abe_);
        if (!select_attribs.Contains(GalriVia._cd0_._f1ac1_)) select_attribs.Add(GalriVia._cd0_._f1ac1_);
        if (!select_attribs.Contains(GalriVia._cd0_._f1abf_)) select_attribs.Add(GalriVia._cd0_._f1abf_);

        circuit._f125b_(Project);
        System.Collections.Generic.Dictionary<string, string> alloba = null;
        partsList.Setup(circuit._f1244_, circuit, Project, ProfessionalGetCircuitDKIDBList(circuit), alloba);
        _fff_(circuit, true);
    }
    public void _c3e_(GalriVia._c5f_._c6e_ settings, PartsListCtrl._c10d_ partsList, GalriVia._c5f_ circuit, GalriVia.FTComponent component)
    {
		if (settings != null && circuit != null)
		{
            _c3e_ dlg = new _c3e_(settings, circuit, component, Project, partsList, _f500_);
            dlg.font_name = settings.font_name;
            dlg._f6e3_ = settings._f6e3_;
            dlg._f6e4_ = settings._f6e4_;
            dlg._f6e5_ = settings._f6e5_;
            dlg._fecc_ = settings._fecc_;
            dlg._fecd_ = settings._fecd_;
            dlg._fece_ = settings._fece_;
            dlg._fecf_ = settings._f1085_;
            dlg._fed0_ = settings._fed0_;
            dlg._fed1_ = settings._fed1_;
            dlg._ff01_.Checked = settings._f1217_;
            dlg._ff02_.Checked = !(settings._f1217_);
            dlg._ff03_.Checked = settings._f1218_;
            dlg._fed2_ = settings._fed2_;
            if (settings._fed1_ != null) dlg._ff05_.Lines = settings._fed1_;
            dlg._ff06_.Checked = (settings._fed1_ == null);

            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                circuit._f1281_ = true;

                if (component != null)
                {
                    circuit._f12c6_(true);
                    circuit._f12e9_("~ActionEditPartsList", true);
                }
                else
                {
                    // apply display language change
                    if (dlg._fed3_ != circuit._f9d4_)
                    {
                        circuit._f9d4_ = dlg._fed3_;
                        string lang = circuit._f125b_(Project);

                        if (!_fbb1_(lang)) return;

                        circuit._f3f4_((System.Collections.Generic.List<GalriVia._cf4_._cf8_>)(_f9b5_[lang]), lang);
                    }
                }

                settings._f1200_();

                if (dlg._fef5_.Checked) settings._f11fd_ = GalriVia._c5f_._c6e_._f11fc_._e4e_;
                else if (dlg._fef4_.Checked) settings._f11fd_ = GalriVia._c5f_._c6e_._f11fc_._e4d_;
                else settings._f11fd_ = GalriVia._c5f_._c6e_._f11fc_._e4f_;
                if (dlg._fefa_.Checked) settings._f1213_ = GalriVia._c5f_._c6e_._f1212_._e50_; else settings._f1213_ = GalriVia._c5f_._c6e_._f1212_.ListSelectedAttribs;
                settings._f11ff_ = dlg._fec9_;
                settings._f11fe_ = dlg._feca_;
                settings._f1214_ = dlg._fecb_;
                settings.font_name = dlg.font_name;
                settings._f6e3_ = dlg._f6e3_;
                settings._f6e4_ = dlg._f6e4_;
                settings._f6e5_ = dlg._f6e5_;
                settings._fecc_ = dlg._fecc_;
                settings._fecd_ = dlg._fecd_;
                settings._fece_ = dlg._fece_;
                settings._f1085_ = dlg._fecf_;
                settings._fed0_ = dlg._fed0_;
                settings._fed1_ = dlg._fed1_;
                settings._f1217_ = dlg._ff01_.Checked;
                settings._f1218_ = dlg._ff03_.Checked;
                settings._fed2_ = dlg._fed2_;

                settings._f6e7_ = dlg._f6e7_;
                settings._f6e8_ = dlg._f6e8_;

                if (component != null)
                {
                    component._f1539_.layer = dlg.layer;
                    double rotation_diff = dlg.rotation - component._f1539_.rotation;
                    double sfw = dlg._f17b_ / component._f1539_._f17b_;
                    double sfh = dlg._f17c_ / component._f1539_._f17c_;

                    GalriVia.FTComponent comp_copy = component._f17c9_();

                    if (!GalriVia._cd2_._f1b01_(rotation_diff, 0) ||
                        !GalriVia._cd2_._f1b01_(sfw, 1) ||
                        !GalriVia._cd2_._f1b01_(sfh, 1))
                    {
                        circuit._f12c8_();
                        comp_copy._f1539_.rotation += rotation_diff;
                        comp_copy._f1539_._f17b_ *= sfw;
                        comp_copy._f1539_._f17c_ *= sfh;

                        if (comp_copy._f17bd_ != null && comp_copy._f17bd_.Count > 0)
                            comp_copy._f17cf_(sfw, sfh, rotation_diff, circuit._f336_);
                        else
                        {
                            double cx = comp_copy._f1539_.origin.X + comp_copy._f1539_.extent.Width /2.0;
                            double cy = comp_copy._f1539_.origin.Y + comp_copy._f1539_.extent.Height /2.0;
                            comp_copy._f17db_(sfw, sfh, rotation_diff, cx, cy, circuit._f336_);
                        }
                        circuit._f1250_(null, new GalriVia.SetStatusTextDelegate(_fb24_), component);
                    }
                }

                _fff_(circuit, true);

                _fa81_();
            }
        }
    }
    public void _c3d_(PartsListCtrl._c10d_ partsList, GalriVia._c5f_ circuit)
    {
        if (partsList != null && circuit != null)
        {
            GalriVia._cf4_ cf = new GalriVia._cf4_(_f4fd_);
            GalriVia._cb7_ browser = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(cf._f196f_), true);
            
            browser._f1b87_.FileName = System.IO.Path.GetFileNameWithoutExtension(circuit.file_name) + ".txt";
            browser._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            browser._f1b87_.AddExtension = true;
            browser._f1b87_.Filter = GalriVia._c81_._f14bb_("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            System.Windows.Forms.DialogResult dr = browser.ShowDialog(this);
            string filename = browser._f1b87_.FileName;
            browser.Dispose();

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                _c3d_ dlg = new _c3d_(_fa5f_);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    partsList._f20a3_(filename, _fa5f_._fa3c_, _fa5f_._fa3d_, _fa5f_._fa3e_, false);
            }
        }
    }
    public void _fbba_(object sender, System.EventArgs e)
    {
        try
        {
            if (Project != null)
            {
                GalriVia._ce6_ rootnode = Project._f1bf4_;
                if (rootnode != null)
                {
                    GalriVia._c5f_ circ = _fbad_(rootnode);
                    if (circ != null) _fbb2_(circ, _c58_._f109c_._e40_);
                }
            }
        }
        catch { }
    }
    public void _fbbb_(object sender, System.EventArgs e)
    {
        try
        {
            if (Project != null)
            {
                GalriVia._ce6_ rootnode = Project._f1bf4_;
                if (rootnode != null)
                {
                    GalriVia._c5f_ circ = _fbad_(rootnode);
                    if (circ != null)
                    {
                        circ._f1246_ = GalriVia._c5f_._f1245_._e53_;
                        circ._f1244_._f11fd_ = GalriVia._c5f_._c6e_._f11fc_._e4e_;
                        circ._f124e_ = rootnode._f124e_;
                        circ._f1190_ = rootnode._f1190_;
                        _fa75_._f118_(_c8_._fb2_._e2d_, true);
                        _fbb2_(circ, _c58_._f109c_._e40_);
                    }
                }
            }
        }
        catch { }
    }
    private void _fbbc_(object sender, System.EventArgs e)
    {
        _c8_ wnd = _fa75_;
        if (wnd != null)
        {

            GalriVia._c5f_ pc = wnd._f9f_;
            if (pc != null)
            {
                try
                {
                    _c2a_ dlg = new _c2a_(pc, _fb6a_());

                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // drawing settings changed
                        pc._f11ef_();
                        pc._f1281_ = true;
                        pc._f127f_();

                        _ffe_(pc, false);
                    }
                }
                catch
                {
                }
            }
        }
    }
    private void _fbbd_(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        System.Collections.ArrayList unsavedfiles = new System.Collections.ArrayList();
        foreach (_c8_ w in _f99f_)
        {
            if (w._f9f_._f1281_)
            {
                if (!unsavedfiles.Contains(w._f9f_))
                {
                    if (Project == null || Project._f1bf4_ == null || !(Project._fc3c_) || !(Project._f1bf4_._f1202_(w._f9f_)))
                    {
                        unsavedfiles.Add(w._f9f_);
                    }
                }
            }
        }
        if (!_fba4_(unsavedfiles))
        {
            e.Cancel = true;
            return;
        }

        _f9be_ = true;

        // clean up
        if (_f4fa_ != null)
        {
            _f4fa_._f4c0_();
            _f4fa_._f4d2_();
        }

        if (_fa6d_ != null)
        {
            if (Project.file_name != null && Project.file_name.Length > 0 && Project._f1bf4_ != null) _fa6d_._fa6b_ = Project.file_name; else _fa6d_._fa6b_ = null;
            _fa6d_._fa6a_ = new System.Collections.Generic.List<WindowLayout._s4_>(_f99f_.Count);
            WindowLayout._s4_ actw = new WindowLayout._s4_();
            foreach (_c8_ w in _f99f_)
            {
                WindowLayout._s4_ ws = new WindowLayout._s4_();
                ws.file = w._f9f_.file_name;
                ws.position = w.Location;
                ws.size = w.Size;
                ws._f7e2_ = (w.WindowState == System.Windows.Forms.FormWindowState.Maximized);
                ws._fa69_ = (w.WindowState == System.Windows.Forms.FormWindowState.Minimized);
                if (w == ActiveMdiChild) actw = ws; else _fa6d_._fa6a_.Add(ws);
            }
            if (actw.file != null && actw.file.Length > 0) _fa6d_._fa6a_.Add(actw);

            _fa6d_._fa6c_(_f995_);
        }

        // sort toolbars from left to right
        System.Collections.IComparer comparer = new _c33_();
        System.Array.Sort(_f9c1_, comparer);

        int px = 1;
        int py = 1;
        System.Drawing.Point p0 = _f9c1_[0].Location;
        int oldpy = p0.Y;
        foreach (System.Windows.Forms.ToolStrip ts in _f9c1_)
        {
            if (ts.Location.Y > oldpy + _f99c_)
            {
                px = 1;
                py++;
            }
            else
                px++;

            oldpy = ts.Location.Y;
            if (ts == _fd35_)
            {
                _fa5f_._fa40_ = px;
                _fa5f_._fa41_ = py;
            }
            else if (ts == _fd5f_)
            {
                _fa5f_._fa42_ = px;
                _fa5f_._fa43_ = py;
            }
            else if (ts == _fd60_)
            {
                _fa5f_._fa44_ = px;
                _fa5f_._fa45_ = py;
            }
            else if (ts == _fd61_)
            {
                _fa5f_._fa46_ = px;
                _fa5f_._fa47_ = py;
            }
            else if (ts == _fd74_)
            {
                _fa5f_._fa48_ = px;
                _fa5f_._fa49_ = py;
            }
            else if (ts == _fd76_)
            {
                _fa5f_._fa4e_ = px;
                _fa5f_._fa4f_ = py;
            }
            else if (ts == _fda4_)
            {
                _fa5f_._fa4c_ = px;
                _fa5f_._fa4d_ = py;
            }
            else if (ts == _fda1_)
            {
                _fa5f_._fa4a_ = px;
                _fa5f_._fa4b_ = py;
            }
        }
    }
    private void _fbc0_(object sender, System.EventArgs e)
    {
        // Edit parts list of the active circuit
        if (_fa75_ != null)
        {
            try
            {
                GalriVia._c5f_ circ = _fa75_._f9f_;
                if (circ != null)
                {
                    if (_fa75_._fe3_ != null)
                    {
                        this._c3e_(circ._f1244_, _fa75_._fe3_, circ, null);
                    }
                }
            }
            catch { }
        }
    }
    private void _fbc1_(object sender, System.EventArgs e)
    {
        // Display editproperties dialog of the active circuit
        if (_fa75_ != null)
        {
            try
            {
                GalriVia._c5f_ circ = _fa75_._f9f_;
                if (circ != null)
                {
                    GalriVia._c5f_._f1245_ old_view = circ._f1246_;
                    _fbb2_(circ, _c58_._f109c_._e40_);
                    if (circ._f1246_ != old_view) _fa75_._f118_(circ._f1246_ == GalriVia._c5f_._f1245_._e51_ ? (_c8_._fb2_._e2d_) : (_c8_._fb2_._e2c_), true);
                }
            }
            catch { }
        }
        else
        {
            if (ActiveMdiChild == prj_wnd)
            {
                try
                {
                    GalriVia._c5f_ circ = prj_wnd._ffa8_;
                    if (circ != null)
                    {
                        _fbb2_(circ, _c58_._f109c_._e40_);
                    }
                }
                catch { }
            }
        }

    }
    private void _fbc2_(object sender, System.EventArgs e)
    {
        // Display editproperties dialog of the current project
        if (Project._f1bf4_ != null) _fbaf_(Project._f1bf4_);
    }
    public void _fbc3_(bool force_repaint)
    {
        try
        {
            if (_f9ad_ != null)
            {
                if (force_repaint) _f9ad_._fe22_ = true;

                _f9ad_.Invalidate();
            }
        }
        catch { }
    }
    public void _fbc3_() { _fbc3_(false); }
    private void _fbc4_(object sender, System.EventArgs e)
    {
        // Clipboard viewer
        try
        {
            if (_f9ad_ == null)
            {
                _f9ad_ = new _c37_(this);
                _f9ad_.Show(this);
            }
            else
                _f9ad_.Close();
        }
        catch
        {
        }
        _fa81_();
    }
    public void _fbc5_() { _f9ad_ = null; }

    private void _fbc6_(object sender, System.EventArgs e)
    {
        // Close the currently active circuit
        if (_fa75_ != null)
        {
            try
            {
                GalriVia._c5f_ circ = _fa75_._f9f_;
                if (circ != null)
                {
                    System.Collections.ArrayList cw_copy = (System.Collections.ArrayList)_f99f_.Clone();

                    foreach (_c8_ cw in cw_copy)
                    {
                        if (cw._f9f_ == circ) cw.Close();
                    }
                }
            }
            catch { }
        }
    }
    private void _f2df_(_c8_._f2de_ type)
    {
        if (_fa75_ != null)
        {
            // End text input
            _fa75_._f2d0_();
            _fa75_._f9f_._f12c6_();

            try
            {
                if (!(_fa75_._f2df_(type)))
                    _fa75_._f9f_._f12eb_(); // discard the undo step
                _fa81_();
            }
            catch
            {
                _fa75_._f9f_._f12eb_(); // discard the undo step
            }
        }
    }
    public void _fbc7_(object sender, System.EventArgs e)
    {
        // Left
        _f2df_(_c8_._f2de_.Left);
    }
    public void _fbc8_(object sender, System.EventArgs e)
    {
        // Center
        _f2df_(_c8_._f2de_._e35_);
    }
    public void _fbc9_(object sender, System.EventArgs e)
    {
        // Right
        _f2df_(_c8_._f2de_.Right);
    }
    public void _fbca_(object sender, System.EventArgs e)
    {
        // Top
        _f2df_(_c8_._f2de_.Top);
    }
    public void _fbcb_(object sender, System.EventArgs e)
    {
        // Middle
        _f2df_(_c8_._f2de_._e34_);
    }
    public void _fbcc_(object sender, System.EventArgs e)
    {
        // Bottom
        _f2df_(_c8_._f2de_.Bottom);
    }
}
}
