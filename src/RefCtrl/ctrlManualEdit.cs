/*
 * Lets a user build a format designation of up to four bracketed layers and previews it. Each
 * layer is a prefix, a %..% token picked from a combo box, and a postfix. Every text or selection
 * change calls UpdateControls, which rebuilds the designation from the controls and passes it,
 * with the stored ID, PG, PL, DN and SC values, to GalriVia._c5f_._f13a5_ for the read-only
 * preview box. A designation string can also be parsed back into the controls, and the preview
 * then refreshes through the same change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RefCtrl
{
    public class _c134_ : UserControl
    {
        /// <summary>
        /// Matches one bracketed layer; for "[P%PG%-]" it gives pre "P", id "%PG%" and post "-",
        /// and neither side may contain a bracket.
        /// </summary>
        internal const string MATCH_ONE = @"\[(?<pre>[^\[\]]*?)(?<id>%..%)(?<post>[^\[\]]*?)\]";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox prefix_1;
        private System.Windows.Forms.ComboBox cbLayer1;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.TextBox postfix_3;
        private System.Windows.Forms.TextBox postfix_1;
        private System.Windows.Forms.TextBox prefix_3;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.ComboBox cbLayer4;
        private System.Windows.Forms.ComboBox cbLayer2;
        private System.Windows.Forms.ComboBox cbLayer3;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.TextBox prefix_4;
        private System.Windows.Forms.TextBox prefix_2;
        private System.Windows.Forms.TextBox postfix_2;
        private System.Windows.Forms.TextBox postfix_4;

        /// <summary>
        /// These defaults feed the preview until InitializeControls replaces them; PL has no
        /// parameter there, so it always keeps "1".
        /// </summary>
        private string ID = "K2";
        private string PG = "P1";
        private string PL = "1";
        private string DN = "3";
        private string SC = "C";

        public _c134_()
        {
            InitializeComponent();
            // The blank first entry has an empty OBJ, so selecting index 0 leaves that layer out
            // of the designation, and an empty parsed id maps back to it.
            LabelEntry[] lbe_sublayers = new LabelEntry[] {
                new LabelEntry("",""),
                new LabelEntry("~TitleIdentification", "%ID%"),
                new LabelEntry("~TitlePage", "%PG%"),
                new LabelEntry("~PageNumber", "%PN%"),
                new LabelEntry("~TitlePageColumn", "%CL%"),
                new LabelEntry("~TitlePageRow", "%RW%"),
            };
            // All four combo boxes share the same LabelEntry instances, which lets
            // HelperGetLabelEntryWithThisOBJ compare entries by OBJ within any one box.
            cbLayer1.Items.AddRange(lbe_sublayers);
            cbLayer2.Items.AddRange(lbe_sublayers);
            cbLayer3.Items.AddRange(lbe_sublayers);
            cbLayer4.Items.AddRange(lbe_sublayers);
        }

        public void InitializeControls(string ID, string PG, string DN, string SC)
        {
            // A null argument keeps the current value, so callers can change only some of the
            // four.
            if (ID != null) this.ID = ID;
            if (PG != null) this.PG = PG;
            if (DN != null) this.DN = DN;
            if (SC != null) this.SC = SC;

            UpdateControls();
        }

        private LabelEntry HelperGetLabelEntryWithThisOBJ(ComboBox cb, string obj)
        {
            foreach (LabelEntry i in cb.Items)
                if (i.OBJ == obj) return i;

            // Reached when a parsed token such as "%XX%" is not among the entries; the caller then
            // assigns null as the selection.
            GalriVia._cd5_.Error("HelperGetLabelEntryWithThisOBJ");
            return null;
        }

        private void HelperSetPrefixPOSTfix(TextBox pre, ComboBox cb, TextBox post, Match m)
        {
            // If MATCH_ONE failed on the segment, every group value is "", so the prefix and
            // postfix are cleared and the blank entry is selected.
            pre.Text = m.Groups["pre"].Value;
            cb.SelectedItem = HelperGetLabelEntryWithThisOBJ(cb, m.Groups["id"].Value);
            post.Text = m.Groups["post"].Value;
        }

        private void SetControlsWithThisFormatDesignation(
                    string format_designation,
                    TextBox pre1, ComboBox cb1, TextBox post1,
                    TextBox pre2, ComboBox cb2, TextBox post2,
                    TextBox pre3, ComboBox cb3, TextBox post3,
                    TextBox pre4, ComboBox cb4, TextBox post4)
        {
            if (format_designation != null)
            {
                // Resetting first keeps layers from an earlier designation from surviving when the
                // new one has fewer bracket groups.
                pre1.Text = pre2.Text = pre3.Text = pre4.Text = "";
                post1.Text = post2.Text = post3.Text = post4.Text = "";
                cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;

                int lcnt = 0;
                // Finds each bracket group with no nested brackets; only the first four fill
                // controls, and any further groups are dropped.
                MatchCollection mc = Regex.Matches(format_designation, @"\[[^\[\]]*?\]");
                foreach (Match m in mc)
                {
                    Match m2 = Regex.Match(m.Value, MATCH_ONE);
                    lcnt++;
                    if (lcnt == 1) HelperSetPrefixPOSTfix(pre1, cb1, post1, m2);
                    else if (lcnt == 2) HelperSetPrefixPOSTfix(pre2, cb2, post2, m2);
                    else if (lcnt == 3) HelperSetPrefixPOSTfix(pre3, cb3, post3, m2);
                    else if (lcnt == 4) HelperSetPrefixPOSTfix(pre4, cb4, post4, m2);
                }
            }
        }

        public void UpdateControlsWithThisFormatDesignation(string format_designation)
        {
            if (format_designation != null)
                SetControlsWithThisFormatDesignation(format_designation,
                    prefix_1, cbLayer1, postfix_1,
                    prefix_2, cbLayer2, postfix_2,
                    prefix_3, cbLayer3, postfix_3,
                    prefix_4, cbLayer4, postfix_4);
        }

        public string GetFormatDesignationFromControls()
        {
            string res = "";
            // A layer is written only when its combo box shows text, so the blank first entry is
            // skipped as long as its translated text is empty.
            if (cbLayer1.Text.Length > 0)
            {
                // For prefix "(", token %PN% and postfix ")" this appends "[(%PN%)]"; the cast
                // holds because every combo item is a LabelEntry.
                res = res + "[" + prefix_1.Text
                            + ((LabelEntry)cbLayer1.SelectedItem).OBJ
                            + postfix_1.Text + "]";
            }
            if (cbLayer2.Text.Length > 0)
            {
                res = res + "[" + prefix_2.Text
                            + ((LabelEntry)cbLayer2.SelectedItem).OBJ
                            + postfix_2.Text + "]";
            }
            if (cbLayer3.Text.Length > 0)
            {
                res = res + "[" + prefix_3.Text
                            + ((LabelEntry)cbLayer3.SelectedItem).OBJ
                            + postfix_3.Text + "]";
            }
            if (cbLayer4.Text.Length > 0)
            {
                res = res + "[" + prefix_4.Text
                            + ((LabelEntry)cbLayer4.SelectedItem).OBJ
                            + postfix_4.Text + "]";
            }
            return res;
        }

        private void UpdateControls()
        {
            string format_designation = GetFormatDesignationFromControls();
            tbResult.Text = GalriVia._c5f_._f13a5_(format_designation, ID, PG, PL, DN, SC);
        }

        /// <summary>
        /// Loading the default designation changes the controls, and their change events refresh
        /// the preview.
        /// </summary>
        private void on_btnDefault(object sender, EventArgs e) { SetFormatDesignation(GalriVia._cd0_._f1adf_); }
        private void SetFormatDesignation(string format_designation) { UpdateControlsWithThisFormatDesignation(format_designation); }
        private void on_cbLayer_change(object sender, EventArgs e) { UpdateControls(); }
        private void on_Prefix_Or_Postfix_change(object sender, EventArgs e) { UpdateControls(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every prefix and postfix TextChanged and every layer SelectedIndexChanged to
        /// handlers that recompute the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.prefix_1 = new System.Windows.Forms.TextBox();
            this.cbLayer1 = new System.Windows.Forms.ComboBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.postfix_3 = new System.Windows.Forms.TextBox();
            this.postfix_1 = new System.Windows.Forms.TextBox();
            this.prefix_3 = new System.Windows.Forms.TextBox();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.cbLayer4 = new System.Windows.Forms.ComboBox();
            this.cbLayer2 = new System.Windows.Forms.ComboBox();
            this.cbLayer3 = new System.Windows.Forms.ComboBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.prefix_4 = new System.Windows.Forms.TextBox();
            this.prefix_2 = new System.Windows.Forms.TextBox();
            this.postfix_2 = new System.Windows.Forms.TextBox();
            this.postfix_4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // prefix_1
            // 
            this.prefix_1.Location = new System.Drawing.Point(6, 5);
            this.prefix_1.Name = "prefix_1";
            this.prefix_1.Size = new System.Drawing.Size(37, 20);
            this.prefix_1.TabIndex = 27;
            this.prefix_1.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // cbLayer1
            // 
            this.cbLayer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayer1.FormattingEnabled = true;
            this.cbLayer1.Location = new System.Drawing.Point(49, 5);
            this.cbLayer1.Name = "cbLayer1";
            this.cbLayer1.Size = new System.Drawing.Size(200, 21);
            this.cbLayer1.TabIndex = 28;
            this.cbLayer1.SelectedIndexChanged += new System.EventHandler(this.on_cbLayer_change);
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Location = new System.Drawing.Point(3, 129);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(80, 13);
            this.lblExample.TabIndex = 41;
            this.lblExample.Text = "~LabelExample";
            // 
            // postfix_3
            // 
            this.postfix_3.Location = new System.Drawing.Point(255, 59);
            this.postfix_3.Name = "postfix_3";
            this.postfix_3.Size = new System.Drawing.Size(37, 20);
            this.postfix_3.TabIndex = 35;
            this.postfix_3.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // postfix_1
            // 
            this.postfix_1.Location = new System.Drawing.Point(255, 5);
            this.postfix_1.Name = "postfix_1";
            this.postfix_1.Size = new System.Drawing.Size(37, 20);
            this.postfix_1.TabIndex = 29;
            this.postfix_1.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // prefix_3
            // 
            this.prefix_3.Location = new System.Drawing.Point(6, 59);
            this.prefix_3.Name = "prefix_3";
            this.prefix_3.Size = new System.Drawing.Size(37, 20);
            this.prefix_3.TabIndex = 33;
            this.prefix_3.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // tbResult
            // 
            this.tbResult.Location = new System.Drawing.Point(83, 126);
            this.tbResult.Name = "tbResult";
            this.tbResult.ReadOnly = true;
            this.tbResult.Size = new System.Drawing.Size(101, 20);
            this.tbResult.TabIndex = 39;
            // 
            // cbLayer4
            // 
            this.cbLayer4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayer4.FormattingEnabled = true;
            this.cbLayer4.Location = new System.Drawing.Point(49, 86);
            this.cbLayer4.Name = "cbLayer4";
            this.cbLayer4.Size = new System.Drawing.Size(200, 21);
            this.cbLayer4.TabIndex = 37;
            this.cbLayer4.SelectedIndexChanged += new System.EventHandler(this.on_cbLayer_change);
            // 
            // cbLayer2
            // 
            this.cbLayer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayer2.FormattingEnabled = true;
            this.cbLayer2.Location = new System.Drawing.Point(49, 32);
            this.cbLayer2.Name = "cbLayer2";
            this.cbLayer2.Size = new System.Drawing.Size(200, 21);
            this.cbLayer2.TabIndex = 31;
            this.cbLayer2.SelectedIndexChanged += new System.EventHandler(this.on_cbLayer_change);
            // 
            // cbLayer3
            // 
            this.cbLayer3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayer3.FormattingEnabled = true;
            this.cbLayer3.Location = new System.Drawing.Point(49, 59);
            this.cbLayer3.Name = "cbLayer3";
            this.cbLayer3.Size = new System.Drawing.Size(200, 21);
            this.cbLayer3.TabIndex = 34;
            this.cbLayer3.SelectedIndexChanged += new System.EventHandler(this.on_cbLayer_change);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(190, 124);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(111, 23);
            this.btnDefault.TabIndex = 40;
            this.btnDefault.Text = "~ButtonReset";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.on_btnDefault);
            // 
            // prefix_4
            // 
            this.prefix_4.Location = new System.Drawing.Point(6, 86);
            this.prefix_4.Name = "prefix_4";
            this.prefix_4.Size = new System.Drawing.Size(37, 20);
            this.prefix_4.TabIndex = 36;
            this.prefix_4.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // prefix_2
            // 
            this.prefix_2.Location = new System.Drawing.Point(6, 32);
            this.prefix_2.Name = "prefix_2";
            this.prefix_2.Size = new System.Drawing.Size(37, 20);
            this.prefix_2.TabIndex = 30;
            this.prefix_2.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // postfix_2
            // 
            this.postfix_2.Location = new System.Drawing.Point(255, 32);
            this.postfix_2.Name = "postfix_2";
            this.postfix_2.Size = new System.Drawing.Size(37, 20);
            this.postfix_2.TabIndex = 32;
            this.postfix_2.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // postfix_4
            // 
            this.postfix_4.Location = new System.Drawing.Point(255, 86);
            this.postfix_4.Name = "postfix_4";
            this.postfix_4.Size = new System.Drawing.Size(37, 20);
            this.postfix_4.TabIndex = 38;
            this.postfix_4.TextChanged += new System.EventHandler(this.on_Prefix_Or_Postfix_change);
            // 
            // ctrlManualEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.prefix_1);
            this.Controls.Add(this.cbLayer1);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.postfix_3);
            this.Controls.Add(this.postfix_1);
            this.Controls.Add(this.prefix_3);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.cbLayer4);
            this.Controls.Add(this.cbLayer2);
            this.Controls.Add(this.cbLayer3);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.prefix_4);
            this.Controls.Add(this.prefix_2);
            this.Controls.Add(this.postfix_2);
            this.Controls.Add(this.postfix_4);
            this.Name = "ctrlManualEdit";
            this.Size = new System.Drawing.Size(307, 153);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private class LabelEntry
        {
            /// <summary>
            /// Translated label shown in the drop-down through ToString.
            /// </summary>
            public string text;
            /// <summary>
            /// Token written into the designation and compared when parsing one back.
            /// </summary>
            public string OBJ;

            public LabelEntry(string t, string v)
            {
                text = GalriVia._c81_._f14bb_(t);
                OBJ = v;
            }

            public override string ToString() { return text; }
        }
    }
}
