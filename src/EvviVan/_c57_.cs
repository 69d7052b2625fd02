using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace EvviVan
{
    public partial class _c57_ : Form
    {
        private bool error;
        private bool m_form_is_updating;
        private long m_comp_id;
        private bool m_apply_pending;
        private GalriVia._c5f_ circ;
        private _c2d_ th;

        public static NumberFormatInfo _f40_ = new CultureInfo("en-US", false).NumberFormat;
        private bool m_apply_succeeded = true;

        public long _f48_
        {
            get { return this.m_comp_id; }
        }

        public _c57_(GalriVia._c5f_ circuit, long id, _c2d_ parent_wnd)
        {
            InitializeComponent();
            GalriVia._c81_._fdd0_(this);
            LabelNote.Text = LabelNote.Text.Replace("~MenuItemDisplayConnectorDescriptions", GalriVia._c81_._f14bb_("~MenuItemDisplayTerminalDirections"));
            LabelNote.Text = LabelNote.Text.Replace("~DoDisplay", GalriVia._c81_._f14bb_("~OptionShowDirectionArrow"));

            this.circ = circuit;
            this.th = parent_wnd;
            this.th._f9bd_.Add(this);

            this.m_comp_id = id;
        }

        private void FormInitializationData()
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            int i;
            string s;

            if (c == null)
            {
                this.Close();
                return;
            }

            this.ComboBoxLayer.SuspendLayout();
            this.ComboBoxLayer.Items.Clear();
            for (i = 1; i < 256; i++)
            {
                if (null == this.circ.Layers[i]) this.circ.Layers[i] = new GalriVia._c5f_._c61_();
                s = this.circ.Layers[i].description != null ? this.circ.Layers[i].description : "";
                this.ComboBoxLayer.Items.Add(i.ToString() + " " + s);
            }

            int x = c._f1539_.layer;
            if (x < 0 || x > 255) x = 1;
            this.ComboBoxLayer.SelectedIndex =  x - 1;

            this.ComboBoxLayer.ResumeLayout();
        }

        private void FillTerminalStripComboBox()
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            GalriVia._ce9_ proj = th.Project;
            string terminalstrip_txt;
            List<string> list;
            int i;

            if (c == null)
            {
                this.Close();
                return;
            }

            ComboBoxTerminalStrip.SuspendLayout();
            ComboBoxTerminalStrip.Items.Clear();

            terminalstrip_txt = "";
            if (c._e68_ != null && c._e68_._f1808_ != null) terminalstrip_txt = c._e68_._f1808_;

            list = new List<string>();

            i = GalriVia._c5f_._f11ca_(proj, circ, terminalstrip_txt, list);
            foreach (string s in list) ComboBoxTerminalStrip.Items.Add(s);
            if (i >= 0) ComboBoxTerminalStrip.SelectedIndex = i;
            else ComboBoxTerminalStrip.Text = terminalstrip_txt;

            ComboBoxTerminalStrip.ResumeLayout();
        }

        private void UpdatePositionComboBox(GalriVia.FTComponent c)
        {
            GalriVia._c5f_ circ = this.circ;
            GalriVia.FTComponent t = this.th._fcb2_(this.ComboBoxTerminalStrip.Text, ref circ);

            if (t != null && circ!=null)
            {
                this.ButtonTerminalStripProperties.Enabled = this.ComboBoxPosition.Enabled = true;
                if (t._e69_ == null || t._e69_.terminals == null) return;

                int idx = t._e69_._f180d_(m_comp_id);
                if (idx < 1) idx = t._e69_._f180e_(c._e68_)+1;
                if (idx > 0)
                {
                    this.ComboBoxPosition.Enabled = true;
                    this.ComboBoxPosition.Items.Clear();
                    string text;
                    string[] havinglist = t._e69_._f1810_(idx, out text);
                    if (havinglist != null) foreach (string s in havinglist)this.ComboBoxPosition.Items.Add(s);
                    this.ComboBoxPosition.Text = text;
                }
                else
                {
                    this.ComboBoxPosition.Enabled = false;
                    this.ComboBoxPosition.Text = "?";
                }
            }
            else
            {
                this.ButtonTerminalStripProperties.Enabled = this.ComboBoxPosition.Enabled = false;
            }
        }

        public void _f5c_()
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            GalriVia.FTComponent t;
            if (c == null)
            {
                this.Close();
                return;
            }

            circ._f127c_();
            GalriVia._c5f_._f44d_(circ, this.th.Project, this.th._f4fd_);
            this.SuspendLayout();

            LabelNote.Visible = (this.circ._f1198_ == GalriVia._c5f_._f1196_._e45_) ? false : true;

            this.FormInitializationData();

            t = c._f1526_(GalriVia._cd0_._f1ace_);
            bool tmp = t != null && t._f1539_.visible && this.circ._f1bc_(t.ID) != null;
            this.CheckBoxDisplayDescription.Checked = tmp;

            t = c._f1526_(GalriVia._cd0_._f1ad0_);
            tmp = t != null && t._f1539_.visible && this.circ._f1bc_(t.ID) != null;
            this.CheckBoxDisplayObjectID.Checked = tmp;

            if (c._e68_ != null)
            {
                if (null != c._e68_.designation) this.TextBoxDescription.Text = c._e68_.designation;

                this.FillTerminalStripComboBox();
                this.UpdatePositionComboBox(c);
                this.CheckBoxShowDirectionArrow.Checked = c._e68_._f383_;

            }

            this.ResumeLayout(false);
            this.PerformLayout();
            circ._f127e_();
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            try
            {
                GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
                if (c == null)
                {
                    this.Close();
                    return;
                }

                ButtonReverseInternalExternal.Text = ButtonReverseInternalExternal.Text.Replace("#", "<-->");

                if (!m_form_is_updating) _f5c_();

                circ._f1cd_();
                c._f153d_();
                th._ffe_(circ, true);
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.th._f9bd_.Remove(this);
            circ._f127b_();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {

            this.th.Activate();
            this.Close();

        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.ButtonApply_Click(sender, e);
            if (this.m_apply_succeeded)
            {
                this.th.Activate();
                this.Close();
            }
        }

        private void AddTerminalCircuit(List<GalriVia._c5f_> updated_circuits, List<GalriVia._c5f_> undo_circuits, Hashtable undo_strings, GalriVia._c5f_ term_circ, string undo_str)
        {
            if (term_circ != this.circ)
            {
                if (!updated_circuits.Contains(term_circ))
                {
                    term_circ._f127c_();
                    term_circ._f127f_();
                    updated_circuits.Add(term_circ);
                }
                if (null != undo_str && !undo_circuits.Contains(term_circ))
                {
                    undo_circuits.Add(term_circ);
                    if (!undo_strings.ContainsKey(term_circ)) undo_strings[term_circ] = undo_str;
                    term_circ._f12c6_();
                }
            }
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            this.m_apply_succeeded = true;
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            if (c == null)
            {
                this.Close();
                return;
            }

            // Other circuits of the project touched by the terminal strip assignment get their
            // own undo step, recorded once per circuit by AddTerminalCircuit.
            List<GalriVia._c5f_> updated_circuits = new List<GalriVia._c5f_>();
            List<GalriVia._c5f_> undo_circuits = new List<GalriVia._c5f_>();
            Hashtable undo_strings = new Hashtable();

            this.m_form_is_updating = true;
            this.circ._f127c_();
            this.circ._f12c6_();
            try
            {
                if (c._e68_ == null) c._e68_ = new GalriVia.FTComponent._c9b_();

                if (this.ComboBoxLayer.SelectedIndex >= 0) c._f1539_.layer = this.ComboBoxLayer.SelectedIndex + 1;
                c._e68_.designation = this.TextBoxDescription.Text;
                c._e68_._f383_ = this.CheckBoxShowDirectionArrow.Checked;

                this.ShowTerminalLabel(c, GalriVia._cd0_._f1ace_, this.CheckBoxDisplayDescription.Checked);
                this.ShowTerminalLabel(c, GalriVia._cd0_._f1ad0_, this.CheckBoxDisplayObjectID.Checked);

                // The terminal leaves the slot it held in its old strip and takes the chosen
                // position in the strip named in the combo box.
                string old_strip = c._e68_._f1808_;
                string new_strip = this.ComboBoxTerminalStrip.Text;
                int position = this.GetHavingNumberFromTerminalStrip();
                if (!string.IsNullOrEmpty(old_strip) && old_strip != new_strip)
                {
                    GalriVia._c5f_ old_circ = this.circ;
                    GalriVia.FTComponent old_t = this.th._fcb2_(old_strip, ref old_circ);
                    if (old_t != null && old_t._e69_ != null && old_t._e69_.terminals != null)
                    {
                        this.AddTerminalCircuit(updated_circuits, undo_circuits, undo_strings, old_circ, "~ActionEditComponentProperties");
                        foreach (GalriVia.FTComponent._c9c_._c9d_ slot in old_t._e69_.terminals)
                            if (slot._f65_ == c.ID) slot._f65_ = 0;
                    }
                }
                c._e68_._f1808_ = new_strip;
                if (!string.IsNullOrEmpty(new_strip) && position > 0)
                {
                    GalriVia._c5f_ t_circ = this.circ;
                    GalriVia.FTComponent t = this.th._fcb2_(new_strip, ref t_circ);
                    if (t != null && t._e69_ != null && t._e69_.terminals != null && position <= t._e69_.terminals.Length)
                    {
                        this.AddTerminalCircuit(updated_circuits, undo_circuits, undo_strings, t_circ, "~ActionEditComponentProperties");
                        foreach (GalriVia.FTComponent._c9c_._c9d_ slot in t._e69_.terminals)
                            if (slot._f65_ == c.ID) slot._f65_ = 0;
                        t._e69_.terminals[position - 1]._f65_ = c.ID;
                        c._e68_.position = position;
                        if (string.IsNullOrEmpty(c._e68_.designation))
                            c._e68_.designation = this.GetHavingDescriptionFromTerminalStrip();
                    }
                    else
                        this.m_apply_succeeded = false;
                }
                // The labels show these attributes, as the multiple-terminal tool sets them (_f11ac_).
                c._f1521_(GalriVia._cd0_._f1ace_, c._e68_.designation, "");
                c._f1521_(GalriVia._cd0_._f1ad0_, c._e68_._f1808_, "");

                this.circ._f127f_();
                this.circ._f12e9_("~ActionEditComponentProperties", true);
            }
            catch
            {
                this.m_apply_succeeded = false;
            }
            this.circ._f127e_();

            foreach (GalriVia._c5f_ uc in updated_circuits)
            {
                if (undo_strings.ContainsKey(uc)) uc._f12e9_((string)undo_strings[uc], true);
                uc._f127e_();
            }
            this.m_form_is_updating = false;
            this.th._ffe_(this.circ, true);
        }

        /// <summary>
        /// Shows or hides the label that displays the terminal attribute id_str. A missing label
        /// is created below the terminal, as attribute labels are, and linked through the
        /// attribute.
        /// </summary>
        private void ShowTerminalLabel(GalriVia.FTComponent c, string id_str, bool show)
        {
            GalriVia.FTComponent._c97_ attr = c._f1521_(id_str, id_str == GalriVia._cd0_._f1ace_ ? c._e68_.designation : c._e68_._f1808_, "");
            GalriVia.FTComponent label = c._f1526_(id_str);
            if (label != null && this.circ._f1bc_(label.ID) != null)
            {
                label._f1539_.visible = show;
                return;
            }
            if (!show) return;
            GalriVia.FTComponent text = new GalriVia.FTComponent(GalriVia._c8a_._f1577_.Text);
            text._f1539_.origin = c._f153b_();
            text._f1539_.extent.Width = 10.0;
            text._f1539_.extent.Height = 10.0;
            text._f1539_.layer = c._f1539_.layer;
            text._f1539_._f172f_ = new GalriVia.FTComponent._c8e_._c8f_(
                new string[] { c.designation + "." + id_str },
                "Arial", this.th._fa5f_._fa2b_, System.Drawing.FontStyle.Regular, 0.0, System.Drawing.Color.Black,
                GalriVia.FTComponent._c8e_._f15b8_.Center, GalriVia.FTComponent._c8e_._f15b9_.Top,
                GalriVia.FTComponent._c8e_._c8f_._f15fe_._e86_);
            text._f1539_._f172f_._f15f8_ = new long[] { attr.ID };
            text._f1539_._f172f_._f12fc_ = new string[] { attr.value };
            this.circ._f336_.Add(text);
            c._f183b_(id_str, text);
        }

        private int GetHavingNumberFromTerminalStrip()
        {
            int num;
            try
            {
                if (string.IsNullOrEmpty(this.ComboBoxPosition.Text)) return 0;
                string havingnumber = Regex.Replace(this.ComboBoxPosition.Text, @"^(?<a>\d*).*?$", "${a}");

                GalriVia._cd5_._f1b3f_(int.TryParse(havingnumber, out num));
            }
            catch
            {
                return 0;
            }
            return num;
        }

        private string GetHavingDescriptionFromTerminalStrip()
        {
            try
            {
                if (string.IsNullOrEmpty(this.ComboBoxPosition.Text)) return "";
                string havingdescription = Regex.Replace(this.ComboBoxPosition.Text, @"^\d*: (?<b>.*?$)", "${b}");
                return havingdescription;
            }
            catch
            {
                return "";
            }
        }


        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            GalriVia._c81_._f14b6_(this, "dialog-terminal-props");
        }

        private void ButtonTerminalStripProperties_Click(object sender, EventArgs e)
        {            
            this.ButtonApply_Click(sender, e);

            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            if (c == null)
            {
                this.Close();
                return;
            }

            this.circ._f127c_();
            try
            {
            GalriVia._c5f_ circ = this.circ;
            GalriVia.FTComponent comp = th._fcb2_(this.ComboBoxTerminalStrip.Text, ref circ);
            if (comp != null && circ != null) th._f281_(circ, comp);
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
            this.circ._f127e_();
        }

        private void ButtonCreateNewTerminalStrip_Click(object sender, EventArgs e)
        {
            this.ButtonApply_Click(sender, e);

            GalriVia.FTComponent selectedcomponent = th._fcff_(this, circ);

            if (!this.m_form_is_updating && selectedcomponent != null)
            {
                this._f5c_();
                this.ComboBoxTerminalStrip.Text = selectedcomponent.designation;
            }
        }

        private void ButtonReverseInternalExternal_Click(object sender, EventArgs e)
        {
            long tmp;
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            
            if (c == null)
            {
                this.Close();
                return;
            }
            
            this.circ._f127c_();

            if (c._e68_ == null) c._e68_ = new GalriVia.FTComponent._c9b_();
            c._e68_._f104c_ = !c._e68_._f104c_;

            tmp = c._e68_._f1510_;
            c._e68_._f1510_ = c._e68_._f1516_;
            c._e68_._f1516_ = tmp;
            string tmp2 = c._e68_._f150f_;
            c._e68_._f150f_ = c._e68_._f1515_;
            c._e68_._f1515_ = tmp2;


            this.circ._f127e_();

            this.ButtonApply_Click(sender, e);
        }

        private void ComboBoxTerminalStrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            if (c == null)
            {
                this.Close();
                return;
            }


           UpdatePositionComboBox(c);
        }

        private void ComboBoxPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);
            if (c == null)
            {
                this.Close();
                return;
            }

            if (c._e68_ == null || string.IsNullOrEmpty(c._e68_.designation)) this.TextBoxDescription.Text = this.GetHavingDescriptionFromTerminalStrip();
        }

        private void TextBoxDescription_TextChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = this.circ._f1bc_(this.m_comp_id);

            if (c == null)
            {
                this.Close();
                return;
            }

            if (!string.IsNullOrEmpty(this.TextBoxDescription.Text) && (c._e68_ == null || string.IsNullOrEmpty(c._e68_.designation)))
                this.CheckBoxDisplayDescription.Checked = true;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public System.Windows.Forms.Button _f24_;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;

        private ComboBox ComboBoxLayer;
        private Label label3;

        private TextBox TextBoxDescription;
        private Label LabelDescription;
        private Label LabelPosition;

        private GroupBox GroupBoxTerminalStrip;
        private Button ButtonCreateNewTerminalStrip;
        private ComboBox ComboBoxTerminalStrip;
        private CheckBox CheckBoxDisplayObjectID;
        private Button ButtonTerminalStripProperties;
        private CheckBox CheckBoxDisplayDescription;
        private Button ButtonReverseInternalExternal;
        private ComboBox ComboBoxPosition;
        private CheckBox CheckBoxShowDirectionArrow;
        private Label LabelNote;
    }
}
