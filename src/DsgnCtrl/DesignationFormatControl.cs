/*
 * Edits designation format strings in three groups of four rows, one group per tab, where each row
 * holds a prefix box, a field list and a suffix box. A format is a run of bracketed blocks such as
 * "[-%CM%]". ShowFormat splits a format into the rows, and readFormat with readBlock joins the
 * rows back into one string. Every text edit, list selection and tab switch calls constraint,
 * which rebuilds the format of the visible tab and shows it filled with the example values.
 * _f2130_ loads a DesignationFormat into all groups and the four checkboxes, and reset reloads the
 * visible group and all checkboxes from _cd0_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalriVia;
using System.Text.RegularExpressions;

namespace DsgnCtrl
{
   /// <summary>
   /// Steuerelement zur Eingabe von Kennzeichnungs-Formatvorschriften.
   /// </summary>
   public partial class _c11a_ : UserControl
   {
      /// <summary>
      /// One entry of a field list: text is what the list displays, and var is the placeholder
      /// token written into the format.
      /// </summary>
      private class DesignationItem
      {
         public string text;
         public string var;

         public DesignationItem(string t, string v)
         {
            // The display text is the result of _c81_._f14bb_ on the given key t; var is kept as
            // given.
            text = GalriVia._c81_._f14bb_(t);
            var = v;
         }
         /// <summary>
         /// ComboBox shows each item through ToString, so this makes the list show text rather than
         /// the type name.
         /// </summary>
         public override string ToString()
         {
            return text;
         }
      }

      /// <summary>
      /// Example values that fill the preview in constraint; _f2128_ replaces them one at a time.
      /// </summary>
      private string exampleInstallation = "1";
      private string exampleLocation = "2";
      private string exampleComponent = "K3";
      private string exampleCircuit = "2";
      private string exampleConnector = "4";

      /// <summary>
      /// Initialisiert ein neues Steuerelement.
      /// </summary>
      public _c11a_()
      {
         InitializeComponent();

         // Index 0 is the blank entry with var "", which readBlock turns into no block and which
         // clearing selects. The same item instances go into all twelve lists, and findItem looks
         // them up in each list by var.
         DesignationItem[] table = new DesignationItem[] {
            new DesignationItem("",                 ""), 
            new DesignationItem("~TitleInstallation"  , "%IN%"), 
            new DesignationItem("~TitleLocation"  , "%LC%"), 
            new DesignationItem("~TitleComponent" , "%CM%"), 
            new DesignationItem("~TitleCircuit"   , "%CT%"), 
            new DesignationItem("~TitleConnector" , "%CN%")
         };
         comboBoxFluidic1.Items.AddRange(table);
         comboBoxFluidic2.Items.AddRange(table);
         comboBoxFluidic3.Items.AddRange(table);
         comboBoxFluidic4.Items.AddRange(table);
         comboBoxElectric1.Items.AddRange(table);
         comboBoxElectric2.Items.AddRange(table);
         comboBoxElectric3.Items.AddRange(table);
         comboBoxElectric4.Items.AddRange(table);
         comboBoxUser1.Items.AddRange(table);
         comboBoxUser2.Items.AddRange(table);
         comboBoxUser3.Items.AddRange(table);
         comboBoxUser4.Items.AddRange(table);
      }
      /// <summary>
      /// Matches one block: pre is the text before the earliest %..% token (a percent sign, any two
      /// characters, a percent sign), id is that token, and post is the rest up to the closing
      /// bracket; none of the three may contain a bracket. For "[-%CM%]" this gives pre "-", id
      /// "%CM%" and post "".
      /// </summary>
      internal const string BlockPattern = @"\[(?<pre>[^\[\]]*?)(?<id>%..%)(?<post>[^\[\]]*?)\]";

      /// <summary>
      /// Beispielkennzeichen festlegen.
      /// </summary>
      public void _f2128_(string installation, string circuit, string component, string location, string cn_id)
      {
         // A null argument keeps the current example value, so callers can change only some of
         // them. The parameter order is installation, circuit, component, location, connector.
         if (installation != null) exampleInstallation = installation;
         if (location != null) exampleLocation = location;
         if (component != null) exampleComponent = component;
         if (circuit != null) exampleCircuit = circuit;
         if (cn_id != null) exampleConnector = cn_id;
         // Refreshes the preview at once so it shows the new example values.
         constraint();
      }

      /// <summary>
      /// Returns the list entry whose var equals the token. An empty token finds the blank entry at
      /// index 0. An unknown token such as "%XY%" is reported through _cd5_.Error and gives null,
      /// which leaves the list with no selection, so the row yields no block when read back.
      /// </summary>
      private DesignationItem findItem(ComboBox comboBox, string var)
      {
         foreach (DesignationItem s in comboBox.Items)
            if (s.var == var)
               return s;
         GalriVia._cd5_.Error("_f2129_");
         return null;
      }
      private void fillBlock(TextBox pre, ComboBox comboBox, TextBox post, Match match)
      {
         pre.Text  = match.Groups["pre"].Value;
         // If the block did not match BlockPattern, all three groups are empty, so the row gets
         // empty texts and the blank field entry.
         comboBox.SelectedItem       = findItem(comboBox,match.Groups["id"].Value);
         post.Text = match.Groups["post"].Value;
      }
      /// <summary>
      /// Kennzeichnungs-Formatvorschrift in die Eingabefelder übertragen.
      /// </summary>
      public void ShowFormat(string format_designation,
                          TextBox pre1, ComboBox cb1, TextBox post1,
                          TextBox pre2, ComboBox cb2, TextBox post2,
                          TextBox pre3, ComboBox cb3, TextBox post3,
                          TextBox pre4, ComboBox cb4, TextBox post4)
      {
         // A null format leaves the rows as they are; otherwise all four rows are cleared first,
         // so rows without a matching block end up empty.
         if (format_designation != null)
         {
            // leeren Block anlegen
            pre1.Text = pre2.Text = pre3.Text = pre4.Text =
            post1.Text = post2.Text = post3.Text = post4.Text = "";
            cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;

            // füllen
            int n=0;
            // Each innermost bracketed span becomes one block. Text outside brackets is dropped,
            // and blocks after the fourth are counted but not shown. Example: "[%IN%][-%CM%]" puts
            // %IN% in row 1, puts prefix "-" with %CM% in row 2, and leaves rows 3 and 4 cleared.
            foreach (Match m in Regex.Matches(format_designation,@"\[[^\[\]]*?\]"))
            {
               // Each span is matched again with BlockPattern to split it into pre, id and post; a
               // span without a %..% token yields a failed match.
               Match a = Regex.Match(m.Value,BlockPattern);
               ++n;
               if      (n==1) fillBlock(pre1,cb1,post1,a);
               else if (n==2) fillBlock(pre2,cb2,post2,a);
               else if (n==3) fillBlock(pre3,cb3,post3,a);
               else if (n==4) fillBlock(pre4,cb4,post4,a);
            }
         }
      }
      /// <summary>
      /// Shows a format in the fluidic rows; inferior and user_defined do the same for the electric
      /// and user rows. A null format changes nothing.
      /// </summary>
      private void superior(string format)
      {
         if (format != null) ShowFormat(format,
                              textBoxFluidicPre1,comboBoxFluidic1,textBoxFluidicPost1,
                              textBoxFluidicPre2,comboBoxFluidic2,textBoxFluidicPost2,
                              textBoxFluidicPre3,comboBoxFluidic3,textBoxFluidicPost3,
                              textBoxFluidicPre4,comboBoxFluidic4,textBoxFluidicPost4);
      }
      private void inferior(string format)
      {
         if (format != null) ShowFormat(format,
                              textBoxElectricPre1,comboBoxElectric1,textBoxElectricPost1,
                              textBoxElectricPre2,comboBoxElectric2,textBoxElectricPost2,
                              textBoxElectricPre3,comboBoxElectric3,textBoxElectricPost3,
                              textBoxElectricPre4,comboBoxElectric4,textBoxElectricPost4);
      }
      private void user_defined(string format_designation_user_defined)
      {
         if (format_designation_user_defined != null) ShowFormat(format_designation_user_defined,
                              textBoxUserPre1,comboBoxUser1,textBoxUserPost1,
                              textBoxUserPre2,comboBoxUser2,textBoxUserPost2,
                              textBoxUserPre3,comboBoxUser3,textBoxUserPost3,
                              textBoxUserPre4,comboBoxUser4,textBoxUserPost4);
      }

      /// <summary>
      /// Kennzeichnungs-Formatvorschriften und Optionen zur automatischen Anzeige übernehmen.
      /// </summary>
      /// <param name="fmt">Kennzeichnungs-Formatvorschriften</param>
      public void _f2130_(DesignationFormat fmt)
      {
         // A null fmt changes nothing. Otherwise each group takes its format from fmt, a group
         // whose format is null keeps its rows, and every checkbox takes its flag.
         if (fmt != null)
         {
            // Kennzeichnungs-Formatvorschriften anzeigen
            superior        (fmt.fluidic);
            inferior     (fmt.electric);
            user_defined(fmt._f150b_);

            // automatisch sichtbar
            checkBoxFluidicAutomatic.Checked     = fmt._fa38_;
            checkBoxElectricAutomatic.Checked     = fmt._fa39_;
            checkBoxUserAutomatic.Checked = fmt._faa7_;
            checkBoxFreeAutomatic.Checked    = fmt._faa8_;
         }
      }
      /// <summary>
      /// Leeren Block anlegen.
      /// </summary>
      private void clearBlock(TextBox pre1, ComboBox cb1, TextBox post1,
                   TextBox pre2, ComboBox cb2, TextBox post2,
                   TextBox pre3, ComboBox cb3, TextBox post3,
                   TextBox pre4, ComboBox cb4, TextBox post4)
      {
            // leeren Block anlegen
            pre1.Text = pre2.Text = pre3.Text = pre4.Text =
            post1.Text = post2.Text = post3.Text = post4.Text = "";
            // SelectedIndex 0 selects the blank entry. Each text change also fires change, which
            // refreshes the preview.
            cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;
      }
      /// <summary>
      /// Alle Eingabefelder leeren.
      /// </summary>
      public void ClearAll()
      {
         // Empties the rows of all three groups but leaves the four checkboxes and the example
         // values as they are.
         clearBlock(textBoxFluidicPre1,comboBoxFluidic1,textBoxFluidicPost1,
                    textBoxFluidicPre2,comboBoxFluidic2,textBoxFluidicPost2,
                    textBoxFluidicPre3,comboBoxFluidic3,textBoxFluidicPost3,
                    textBoxFluidicPre4,comboBoxFluidic4,textBoxFluidicPost4);
         clearBlock(textBoxElectricPre1,comboBoxElectric1,textBoxElectricPost1,
                    textBoxElectricPre2,comboBoxElectric2,textBoxElectricPost2,
                    textBoxElectricPre3,comboBoxElectric3,textBoxElectricPost3,
                    textBoxElectricPre4,comboBoxElectric4,textBoxElectricPost4);
         clearBlock(textBoxUserPre1,comboBoxUser1,textBoxUserPost1,
                    textBoxUserPre2,comboBoxUser2,textBoxUserPost2,
                    textBoxUserPre3,comboBoxUser3,textBoxUserPost3,
                    textBoxUserPre4,comboBoxUser4,textBoxUserPost4);
      }

      /// <summary>
      /// fluidische Kennzeichnungs-Formatvorschriften automatisch anzeigen
      /// </summary>
      public bool _f2133_
      {
         // The checkbox is the only storage for this option, so the getter returns whatever was
         // last ticked or set; the same holds for the three properties below.
         get { return this.checkBoxFluidicAutomatic.Checked; }
         set { this.checkBoxFluidicAutomatic.Checked = value; }
      }
      /// <summary>
      /// elektrische Kennzeichnungs-Formatvorschriften automatisch anzeigen
      /// </summary>
      public bool _f2134_
      {
         get { return this.checkBoxElectricAutomatic.Checked; }
         set { this.checkBoxElectricAutomatic.Checked = value; }
      }
      /// <summary>
      /// benutzerdefinierte Kennzeichnungs-Formatvorschriften automatisch anzeigen
      /// </summary>
      public bool _f2135_
      {
         get { return this.checkBoxUserAutomatic.Checked; }
         set { this.checkBoxUserAutomatic.Checked = value; }
      }
      /// <summary>
      /// Kennzeichnung für freie Eingaben automatisch anzeigen
      /// </summary>
      public bool _f2136_
      {
         get { return this.checkBoxFreeAutomatic.Checked; }
         set { this.checkBoxFreeAutomatic.Checked = value; }
      }
      /// <summary>
      /// Reads one group of four rows back into a format; a row whose field is empty gives no
      /// block. For example prefix "-", field %CM% and no suffix give "[-%CM%]".
      /// </summary>
      private string readFormat(TextBox pre1, ComboBox cb1, TextBox post1,
                   TextBox pre2, ComboBox cb2, TextBox post2,
                   TextBox pre3, ComboBox cb3, TextBox post3,
                   TextBox pre4, ComboBox cb4, TextBox post4)
      {
         return readBlock(pre1,cb1,post1) + readBlock(pre2,cb2,post2) + readBlock(pre3,cb3,post3) + readBlock(pre4,cb4,post4);
      }
      private string readBlock(TextBox pre, ComboBox comboBox, TextBox post)
      {
         // SelectedItem is null when findItem found no match, so such a row adds no block, just
         // like the blank entry.
         DesignationItem item = comboBox.SelectedItem as DesignationItem;
         if (item == null || string.IsNullOrEmpty(item.var)) return "";
         // Prefix and suffix are copied verbatim around the token, so pre "=", %IN% and post "."
         // give "[=%IN%.]".
         return "[" + pre.Text + item.var + post.Text + "]";
      }
      /// <summary>
      /// Shows the format of the tab in view, filled with the example identifiers.
      /// </summary>
      private void constraint()
      {
         // Returns without effect while either control is still null.
         if (textBoxExample == null || tabControl == null) return;
         string format;
         // Any tab other than the fluidic and electric tabs reads the user-defined rows.
         if (tabControl.SelectedTab == tabPageFluidic) format = readFormat(
                              textBoxFluidicPre1,comboBoxFluidic1,textBoxFluidicPost1,
                              textBoxFluidicPre2,comboBoxFluidic2,textBoxFluidicPost2,
                              textBoxFluidicPre3,comboBoxFluidic3,textBoxFluidicPost3,
                              textBoxFluidicPre4,comboBoxFluidic4,textBoxFluidicPost4);
         else if (tabControl.SelectedTab == tabPageElectrical) format = readFormat(
                              textBoxElectricPre1,comboBoxElectric1,textBoxElectricPost1,
                              textBoxElectricPre2,comboBoxElectric2,textBoxElectricPost2,
                              textBoxElectricPre3,comboBoxElectric3,textBoxElectricPost3,
                              textBoxElectricPre4,comboBoxElectric4,textBoxElectricPost4);
         else format = readFormat(
                              textBoxUserPre1,comboBoxUser1,textBoxUserPost1,
                              textBoxUserPre2,comboBoxUser2,textBoxUserPost2,
                              textBoxUserPre3,comboBoxUser3,textBoxUserPost3,
                              textBoxUserPre4,comboBoxUser4,textBoxUserPost4);
         // The preview shows whatever _c98_._f17f0_ returns for the format and the example values;
         // the null and "\0" arguments are passed as they stand.
         textBoxExample.Text = GalriVia.FTComponent._c98_._f17f0_(format, exampleInstallation, exampleCircuit, null,
                              "\0", exampleComponent, "\0", exampleLocation, exampleConnector);
      }
      private void reset(object sender, EventArgs e)
      {
         // Only the group on the visible tab gets its default format back. The other groups keep
         // their rows, and a null default leaves the rows unchanged.
         if (tabControl.SelectedTab == tabPageFluidic) superior(GalriVia._cd0_._f1ad8_);
         else if (tabControl.SelectedTab == tabPageElectrical) inferior(GalriVia._cd0_._f1ad9_);
         else if (tabControl.SelectedTab == tabPageUser) user_defined(GalriVia._cd0_._f1ada_);
         // All four checkboxes are reset whichever tab is selected.
         checkBoxFluidicAutomatic.Checked = GalriVia._cd0_._f1adb_;
         checkBoxElectricAutomatic.Checked = GalriVia._cd0_._f1adc_;
         checkBoxUserAutomatic.Checked = GalriVia._cd0_._f1add_;
         checkBoxFreeAutomatic.Checked    = GalriVia._cd0_._f1ade_;
      }
      /// <summary>
      /// These three handlers are wired in InitializeComponent. A field choice, a text edit in any
      /// prefix or suffix box, or a tab switch each refresh the preview through constraint.
      /// </summary>
      private void comboBox_SelectedIndexChanged(object sender,EventArgs e)
      {
         constraint();
      }
      private void change(object sender,EventArgs e)
      {
         constraint();
      }
      private void tabControl_SelectedIndexChanged(object sender,EventArgs e)
      {
         constraint();
      }
   }
}
