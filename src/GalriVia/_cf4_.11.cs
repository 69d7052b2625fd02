/*
 * Reads and writes the program's XML settings files and some related exports through the instance
 * fields output (an XmlWriter) and input (an XmlReader). It handles an HTML order form built from
 * table rows, line styles, export configurations, the list of common parameter files, and a class
 * tree with enumerations. Writers open elements with _f1e81_ and add attributes with _f1e7f_,
 * close elements in reverse order, then flush and close the writer. The file readers walk from the
 * root element into a section whose type attribute matches, read attributes through typed helpers,
 * and close input in a finally block. Two static helpers gzip-compress and decompress whole files
 * in memory.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class _cf4_
    {
        #region Export configurations
        //========================================================================================================================================
        // Export a table as HTML order form
        public bool _f1f5e_(
            string filename,
            System.Collections.ArrayList lines,
            int materialIndex,
            int ident_code_1_index,
            int ident_code_2_index,
            int quantityIndex)
        //----------------------------------------------------------------------------------------------------------------------------------------
        {
            // Writes lines as an HTML page holding one form with a table. The first row is a
            // header; in the other rows, cells at the given column indices become input fields
            // named by a prefix plus the row counter, so the submitted form carries codes,
            // materials and quantities per row. Returns true once the file is written and closed,
            // and false for a null filename or when any step throws.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            try
            {
                if (filename != null)
                {
                    // output is an instance field shared with the other writers here, so these
                    // methods must not run at the same time on one instance; every element opened
                    // below must be closed before WriteEndDocument.
                    output = XmlWriter.Create(filename, xmlSettings);
                    output.WriteStartDocument();
                    _f1e81_("html"); //html
                    _f1e81_("head"); //head
                    _f1e81_("title"); //title
                    // WriteRaw inserts text without escaping, as it does for the style rule and
                    // the plain cell text further down.
                    output.WriteRaw(_cd0_.Zallevia);
                    output.WriteEndElement(); //title
                    _f1e81_(_f1d01_); //style
                    output.WriteRaw("td {font-family: Arial; font-size: 8pt}");
                    output.WriteEndElement(); //style
                    output.WriteEndElement(); //head
                    _f1e81_("body");
                    _f1e81_("form");
                    // The form's name "Export" is the same string the button's onclick script uses
                    // to find the form, so the two must stay in step.
                    _f1e7f_(_f1d7c_, "Export");
                    _f1e7f_("method", "post");
                    _f1e7f_(_f1df0_, "https://shop.example/addtobasket/wrap");
                    _f1e81_(_f1dc1_); //table
                    _f1e7f_("border", "0");

                    // i tells the header (0) from data rows and picks stripe colors; lineCounter
                    // grows in step with it and gives the input name suffix, so the first data row
                    // gets suffix 1, not 0. i_xm_no stays -1 unless a header cell marks a column,
                    // and -1 never equals a column index j.
                    int lineCounter = 0;
                    int i = 0;
                    int i_xm_no = -1;
                    foreach (string[] line in lines)
                    {
                        int j = 0;
                        _f1e81_("tr");
                        // The header row is grey; data rows at odd i (1, 3, 5...) get light blue
                        // and even ones no color, giving alternating stripes.
                        if (i == 0) _f1e7f_("bgcolor", "#CCCCCC");
                        else if (i % 2 == 1) _f1e7f_("bgcolor", "#DCEBF6");
                        foreach (string elem in line)
                        {
                            // A null or empty cell becomes a non-breaking space entity; since that
                            // text starts with '&', none of the branches below turn such a cell
                            // into an input, and it is written raw.
                            string xmlStrg = (elem == null) || (elem.Length < 1) ? "&nbsp;" : elem;
                            _f1e81_("td");
                            //---------------------------
                            // BOF: first line detection
                            if (i == 0)
                            {
                                // A header cell containing "x-" or "X-" marks its column as the
                                // one exported with the xm_ prefix; if several header cells match,
                                // the last one wins.
                                if (elem.Contains("x-") || elem.Contains("X-"))
                                {
                                    i_xm_no = j;
                                }
                            }
                            // EOF: first line detection
                            //---------------------------
                            // BOF: others
                            if (i > 0 &&
                                j == ident_code_1_index &&
                                !xmlStrg.StartsWith("&"))
                            {
                                // The branches are tried in the order ic1, ic2, xm, material,
                                // quantity, so when two index parameters name the same column only
                                // the first match makes an input. Example: with ident_code_1_index
                                // 0, data row i=2 gets an input named ic1_2 whose value is the
                                // cell text.
                                _f1e81_("input");
                                _f1e7f_(_f1d27_, _f1d19_);
                                _f1e7f_(_f1d7c_, "ic1_" + lineCounter.ToString());
                                _f1e7f_(_f1d72_, xmlStrg);
                                output.WriteEndElement(); //input
                            }
                            else if (i > 0 &&
                                     j == ident_code_2_index &&
                                     !xmlStrg.StartsWith("&"))
                            {
                                _f1e81_("input");
                                _f1e7f_(_f1d27_, _f1d19_);
                                _f1e7f_(_f1d7c_, "ic2_" + lineCounter.ToString());
                                _f1e7f_(_f1d72_, xmlStrg);
                                output.WriteEndElement();
                            }
                            else if (i > 0 &&
                                     j == i_xm_no &&
                                     !xmlStrg.StartsWith("&"))
                            {
                                _f1e81_("input");
                                _f1e7f_(_f1d27_, _f1d19_);
                                _f1e7f_(_f1d7c_, "xm_" + lineCounter.ToString());
                                _f1e7f_(_f1d72_, xmlStrg);
                                output.WriteEndElement();
                            }
                            else if (i > 0 &&
                                     j == materialIndex &&
                                     !xmlStrg.StartsWith("&"))
                            {
                                _f1e81_("input");
                                _f1e7f_(_f1d27_, _f1d19_);
                                _f1e7f_(_f1d7c_, "m_" + lineCounter.ToString());
                                _f1e7f_(_f1d72_, xmlStrg);
                                output.WriteEndElement();
                                // A negative quantityIndex means no quantity column, so each
                                // material input is followed by a hidden q_ input fixed at 1 with
                                // the same row suffix, e.g. m_3 paired with q_3.
                                if (quantityIndex < 0) // no Q anywhere
                                {
                                    // write virtual Q=1 column
                                    _f1e81_("input");
                                    _f1e7f_(_f1d27_, "hidden");
                                    _f1e7f_(_f1d7c_, "q_" + lineCounter.ToString());
                                    _f1e7f_(_f1d72_, "1");
                                    output.WriteEndElement();
                                }
                            }
                            else if (i > 0 &&
                                     j == quantityIndex &&
                                     !xmlStrg.StartsWith("&"))
                            {
                                _f1e81_("input");
                                _f1e7f_(_f1d27_, _f1d19_);
                                _f1e7f_(_f1d7c_, "q_" + lineCounter.ToString());
                                _f1e7f_(_f1d72_, xmlStrg);
                                output.WriteEndElement();
                            }
                            else
                            {
                                // Every other cell, including all header cells, is copied as raw
                                // markup, so '<' or '&' in cell text is not escaped.
                                output.WriteRaw(xmlStrg);
                            }
                            // EOF: others
                            //---------------------------
                            output.WriteEndElement(); //td
                            // prepare for next element
                            j++;
                        }
                        // Closes the tr element opened at the start of this row.
                        output.WriteEndElement();
                        i++;
                        lineCounter++;
                    }
                    output.WriteEndElement(); //table
                    // After the table, the form also gets a hidden callerid field with a fixed
                    // value and a button whose caption comes from _c81_._f14bb_ with the key
                    // ~UploadButton.
                    _f1e81_("input");
                    _f1e7f_(_f1d27_, "hidden");
                    _f1e7f_(_f1d7c_, "callerid");
                    _f1e7f_(_f1d72_, "fluiddraw");
                    output.WriteEndElement(); //input
                    _f1e81_("input");
                    _f1e7f_(_f1d27_, "button");
                    _f1e7f_(_f1d72_, _c81_._f14bb_("~UploadButton"));
                    _f1e7f_("onclick", "javascript: document.forms['Export'].submit();");
                    output.WriteEndElement(); //input
                    output.WriteEndElement(); //form
                    output.WriteEndElement(); //body
                    output.WriteEndElement(); //html
                    output.WriteEndDocument();
                    // Flush pushes the buffered markup into the file before Close releases it.
                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            // Reached when filename is null or when the empty catch has swallowed an exception.
            return (false);
        }
        public ArrayList _f1f60_(string filename)
        //----------------------------------------------------------------------------------------------------------------------------------------
        {
            // Loads line styles from filename and returns an empty list when the file does not
            // exist. The nested loops descend from the root element _f1d44_ into a section whose
            // _f1d27_ attribute equals _f1db7_, then collect each _f1db6_ element. The inner loops
            // never stop at an end element, so once a matching section is found they read to the
            // end of the file.
            ArrayList line_styles = new ArrayList();
            if (File.Exists(filename))
            {
                try
                {
                    // input is an instance field; helpers such as _f1e88_ are called without a
                    // reader argument while it sits on the current element.
                    input = XmlReader.Create(filename);
                    while (input.Read())
                        if ((input.NodeType == XmlNodeType.Element) && (input.Name == _f1d44_))
                            while (input.Read())
                                if ((input.NodeType == XmlNodeType.Element) &&
                                    (input.Name == _f1d4a_) &&
                                    (_f1e88_(_f1d27_, "") == _f1db7_))
                                    while (input.Read())
                                        if ((input.NodeType == XmlNodeType.Element) &&
                                            (input.Name == _f1db6_))
                                        {
                                            string description = _f1e88_(_f1d62_, "");
                                            // Elements without a description are skipped, since
                                            // the description is the only value the _c80_
                                            // constructor receives.
                                            if (description.Length > 0)
                                            {
                                                _c80_ line_conf = new _c80_(description);
                                                // Each typed helper gets a fallback as its second
                                                // argument: standard line, thickness _f1487_, no
                                                // caps at either end, black foreground and
                                                // transparent background.
                                                line_conf.style = _f1e8c_(_f1d01_, LineStyle.STY_STDLINE);
                                                line_conf.thickness = _f1e82_(_f1d05_, _f1487_);
                                                line_conf._f9c8_ = _f1e91_(_f1d02_, _f1a25_.CAP_NONE);
                                                line_conf._f9c9_ = _f1e91_(_f1d03_, _f1a25_.CAP_NONE);
                                                line_conf._f1473_ = _f1e99_(_f1cff_, Color.Black);
                                                line_conf.bg_color = _f1e99_(_f1d07_, Color.Transparent);
                                                line_styles.Add(line_conf);
                                            }
                                        }
                }
                catch
                {
                }
                finally
                {
                    // Closing in finally releases the file even after a parse error, and the field
                    // is set to null so no closed reader is left in it.
                    if (input != null) input.Close();
                    input = null;
                }
            }
            // If the empty catch swallowed a parse error, the styles added before it are still
            // returned.
            return (line_styles);
        }
        public bool _f1f62_(string filename, ArrayList line_styles)
        //----------------------------------------------------------------------------------------------------------------------------------------
        {
            // Saves line styles in the layout _f1f60_ reads: root _f1d44_, one section typed
            // _f1db7_, and one _f1db6_ element per style carrying its description. Returns true
            // once written, false for a null filename or any exception.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            try
            {
                if (filename != null)
                {
                    output = XmlWriter.Create(filename, xmlSettings);
                    output.WriteStartDocument();
                    _f1e81_(_f1d44_);
                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1db7_);
                    foreach (_c80_ line_conf in line_styles)
                    {
                        _f1e81_(_f1db6_);
                        _f1e7f_(_f1d62_, line_conf.description);

                        // Attributes are written only when they differ from a default value, which
                        // keeps the file short; a style with all defaults is stored as its
                        // description alone.
                        if (line_conf.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, line_conf.style);
                        if (line_conf.thickness != 0.0) _f1e66_(_f1d05_, line_conf.thickness);
                        if (line_conf._f9c8_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d02_, line_conf._f9c8_);
                        if (line_conf._f9c9_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d03_, line_conf._f9c9_);
                        // Colors are compared with ToArgb because Color equality also compares the
                        // color's name, so a named Black and an ARGB-built black would otherwise
                        // count as different.
                        if (line_conf._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, line_conf._f1473_);
                        if (line_conf.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, line_conf.bg_color);

                        output.WriteEndElement(); //line_style
                    }
                    // --- section
                    output.WriteEndElement();
                    // ----
                    output.WriteEndElement();
                    output.WriteEndDocument();
                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return (false);
        }

        public List<ExportConfiguration> _f1f63_(string filename)
        {
            // Loads export configurations from a section typed _f1db9_, making one
            // ExportConfiguration per _f1db8_ element with a non-empty description. Each typed
            // helper is passed the field's current value, set by the constructor, as its second
            // argument. As in _f1f60_, the inner loops continue to the end of the file. A missing
            // file gives an empty list, and an exception ends reading with the entries read so
            // far.
            List<ExportConfiguration> export_conf_list = new List<ExportConfiguration>();
            if (File.Exists(filename))
            {
                try
                {
                    input = XmlReader.Create(filename);
                    while (input.Read())
                        if ((input.NodeType == XmlNodeType.Element) && (input.Name == _f1d44_))
                            while (input.Read())
                                if ((input.NodeType == XmlNodeType.Element) &&
                                    (input.Name == _f1d4a_) &&
                                    (_f1e88_(_f1d27_, "") == _f1db9_))
                                    while (input.Read())
                                        if ((input.NodeType == XmlNodeType.Element) &&
                                            (input.Name == _f1db8_))
                                        {
                                            string description = _f1e88_(_f1d62_, "");
                                            if (description.Length > 0)
                                            {
                                                ExportConfiguration exp_conf = new ExportConfiguration(description);

                                                exp_conf.aspect = _f1e98_(_f1e20_, exp_conf.aspect);
                                                exp_conf._f1471_ = _f1e98_(_f1e21_, exp_conf._f1471_);
                                                exp_conf._f780_ = _f1e98_(_f1e23_, exp_conf._f780_);
                                                exp_conf._f781_ = _f1e98_(_f1e24_, exp_conf._f781_);
                                                exp_conf._f782_ = _f1e98_(_f1e25_, exp_conf._f782_);
                                                exp_conf._f1469_ = _f1e98_(_f1e26_, exp_conf._f1469_);
                                                exp_conf._f146a_ = _f1e98_(_f1e27_, exp_conf._f146a_);
                                                exp_conf._f146b_ = _f1e98_(_f1e28_, exp_conf._f146b_);
                                                exp_conf._f146c_ = _f1e98_(_f1e29_, exp_conf._f146c_);
                                                exp_conf._f146d_ = _f1e98_(_f1e2a_, exp_conf._f146d_);
                                                exp_conf._f146e_ = _f1e98_(_f1e2b_, exp_conf._f146e_);
                                                exp_conf.transparent = _f1e98_(_f1e2c_, exp_conf.transparent);
                                                exp_conf._f11dd_ = _f1e82_(_f1cfe_, exp_conf._f11dd_);
                                                exp_conf._f1472_ = _f1e93_(_f1e22_, exp_conf._f1472_);
                                                exp_conf._f17b_ = _f1e93_(_f1d39_, exp_conf._f17b_);
                                                exp_conf._f17c_ = _f1e93_(_f1d3a_, exp_conf._f17c_);
                                                exp_conf._f77c_ = _f1e93_(_f1e2d_, exp_conf._f77c_);
                                                exp_conf._f77d_ = _f1e93_(_f1e2e_, exp_conf._f77d_);
                                                exp_conf._f77e_ = _f1e93_(_f1e2f_, exp_conf._f77e_);
                                                exp_conf._f77f_ = _f1e93_(_f1e30_, exp_conf._f77f_);
                                                exp_conf.res = _f1e93_(_f1e31_, exp_conf.res);
                                                exp_conf._f784_ = _f1e93_(_f1d08_, exp_conf._f784_);
                                                exp_conf.color = _f1e99_(_f1cff_, exp_conf.color);
                                                exp_conf.export_con_d = _f1e98_(_f1e33_, exp_conf.export_con_d);
                                                exp_conf.export_con_e = _f1e98_(_f1e34_, exp_conf.export_con_e);
                                                exp_conf.export_con_p = _f1e98_(_f1e35_, exp_conf.export_con_p);
                                                exp_conf.export_con_h = _f1e98_(_f1e36_, exp_conf.export_con_h);
                                                exp_conf.export_con_m = _f1e98_(_f1e37_, exp_conf.export_con_m);
                                                exp_conf.export_con_el = _f1e98_(_f1e38_, exp_conf.export_con_el);
                                                exp_conf._f1470_ = _f1e98_(_f1e39_, exp_conf._f1470_);

                                                // A font is built only when a font name attribute
                                                // exists; style defaults to Regular and size to 10,
                                                // read as a double and narrowed to float for the
                                                // Font constructor, which measures in points.
                                                string fontName = _f1e88_(_f1d1b_, null);
                                                if (fontName != null)
                                                {
                                                    FontStyle FS = _f1e9c_(_f1d01_, FontStyle.Regular);
                                                    double Height = _f1e82_(_f1d06_, 10.0);
                                                    Font F = new Font(fontName, (float)Height, FS);
                                                    if (F != null) exp_conf.font = (Font)F.Clone();
                                                }

                                                // Formats are kept as one semicolon-separated
                                                // string, with PNG when the attribute is absent;
                                                // "PNG;JPG" gives the list PNG, JPG, and an empty
                                                // attribute gives a list holding one empty string.
                                                string formats = _f1e88_(_f1e32_, "PNG");
                                                exp_conf.formats = new List<string>(formats.Split(';'));

                                                export_conf_list.Add(exp_conf);
                                            }
                                        }
                }
                catch
                {
                }
                finally
                {
                    if (input != null) input.Close();
                    input = null;
                }
            }
            return (export_conf_list);
        }
        public bool _f1f66_(string filename, List<ExportConfiguration> export_conf_list)
        {
            // Saves export configurations in the layout _f1f63_ reads. A field is written only
            // when it differs from a freshly constructed ExportConfiguration. The reader starts
            // from the same constructor values, so a field that was left out comes back with the
            // same value.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            try
            {
                if (filename != null)
                {
                    output = XmlWriter.Create(filename, xmlSettings);
                    output.WriteStartDocument();
                    _f1e81_(_f1d44_);
                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1db9_);
                    // def_exp_conf is used only to supply the constructor's values for the
                    // comparisons below.
                    ExportConfiguration def_exp_conf = new ExportConfiguration("");
                    foreach (ExportConfiguration exp_conf in export_conf_list)
                    {
                        _f1e81_(_f1db8_);
                        _f1e7f_(_f1d62_, exp_conf.description);

                        if (exp_conf.aspect != def_exp_conf.aspect) _f1e67_(_f1e20_, exp_conf.aspect);
                        if (exp_conf._f1471_ != def_exp_conf._f1471_) _f1e67_(_f1e21_, exp_conf._f1471_);
                        if (exp_conf._f780_ != def_exp_conf._f780_) _f1e67_(_f1e23_, exp_conf._f780_);
                        if (exp_conf._f781_ != def_exp_conf._f781_) _f1e67_(_f1e24_, exp_conf._f781_);
                        if (exp_conf._f782_ != def_exp_conf._f782_) _f1e67_(_f1e25_, exp_conf._f782_);
                        if (exp_conf._f1469_ != def_exp_conf._f1469_) _f1e67_(_f1e26_, exp_conf._f1469_);
                        if (exp_conf._f146a_ != def_exp_conf._f146a_) _f1e67_(_f1e27_, exp_conf._f146a_);
                        if (exp_conf._f146b_ != def_exp_conf._f146b_) _f1e67_(_f1e28_, exp_conf._f146b_);
                        if (exp_conf._f146c_ != def_exp_conf._f146c_) _f1e67_(_f1e29_, exp_conf._f146c_);
                        if (exp_conf._f146d_ != def_exp_conf._f146d_) _f1e67_(_f1e2a_, exp_conf._f146d_);
                        if (exp_conf._f146e_ != def_exp_conf._f146e_) _f1e67_(_f1e2b_, exp_conf._f146e_);
                        if (exp_conf.transparent != def_exp_conf.transparent) _f1e67_(_f1e2c_, exp_conf.transparent);
                        // This value and the color are compared through _cd2_ helpers rather than
                        // !=; their result alone decides whether the attribute is written.
                        if (!_cd2_._f1b01_(exp_conf._f11dd_, def_exp_conf._f11dd_)) _f1e66_(_f1cfe_, exp_conf._f11dd_);
                        if (exp_conf._f1472_ != def_exp_conf._f1472_) _f1e6a_(_f1e22_, exp_conf._f1472_);
                        if (exp_conf._f17b_ != def_exp_conf._f17b_) _f1e6a_(_f1d39_, exp_conf._f17b_);
                        if (exp_conf._f17c_ != def_exp_conf._f17c_) _f1e6a_(_f1d3a_, exp_conf._f17c_);
                        if (exp_conf._f77c_ != def_exp_conf._f77c_) _f1e6a_(_f1e2d_, exp_conf._f77c_);
                        if (exp_conf._f77d_ != def_exp_conf._f77d_) _f1e6a_(_f1e2e_, exp_conf._f77d_);
                        if (exp_conf._f77e_ != def_exp_conf._f77e_) _f1e6a_(_f1e2f_, exp_conf._f77e_);
                        if (exp_conf._f77f_ != def_exp_conf._f77f_) _f1e6a_(_f1e30_, exp_conf._f77f_);
                        if (exp_conf.res != def_exp_conf.res) _f1e6a_(_f1e31_, exp_conf.res);
                        if (exp_conf._f784_ != def_exp_conf._f784_) _f1e6a_(_f1d08_, exp_conf._f784_);

                        if (exp_conf.export_con_d != def_exp_conf.export_con_d) _f1e67_(_f1e33_, exp_conf.export_con_d);
                        if (exp_conf.export_con_e != def_exp_conf.export_con_e) _f1e67_(_f1e34_, exp_conf.export_con_e);
                        if (exp_conf.export_con_p != def_exp_conf.export_con_p) _f1e67_(_f1e35_, exp_conf.export_con_p);
                        if (exp_conf.export_con_h != def_exp_conf.export_con_h) _f1e67_(_f1e36_, exp_conf.export_con_h);
                        if (exp_conf.export_con_m != def_exp_conf.export_con_m) _f1e67_(_f1e37_, exp_conf.export_con_m);
                        if (exp_conf.export_con_el != def_exp_conf.export_con_el) _f1e67_(_f1e38_, exp_conf.export_con_el);
                        if (exp_conf._f1470_ != def_exp_conf._f1470_) _f1e67_(_f1e39_, exp_conf._f1470_);


                        if (!_cd2_._f1b04_(exp_conf.color, def_exp_conf.color)) _f1e6c_(_f1cff_, exp_conf.color);

                        // Font name, style and size are written together whenever a font is set,
                        // even if they match defaults, because the reader rebuilds a font only
                        // when the name attribute is present.
                        if (exp_conf.font != null)
                        {
                            _f1e7f_(_f1d1b_, exp_conf.font.Name);
                            _f1e77_(_f1d01_, exp_conf.font.Style);
                            _f1e66_(_f1d06_, exp_conf.font.Size);
                        }

                        // Formats are always written, joined with ';' so the reader's Split
                        // restores the same list; a null formats list throws, and the catch turns
                        // that into false.
                        _f1e7f_(_f1e32_, string.Join(";", exp_conf.formats.ToArray()));
                        output.WriteEndElement(); //export_configuration
                    }
                    // --- section
                    output.WriteEndElement();
                    // ----
                    output.WriteEndElement();
                    output.WriteEndDocument();
                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return (false);
        }
        #endregion
        #region Parameter Files
        //========================================================================================================================================
        /*-----------                    Common parameter files                 --------------*/
        public bool _f1f67_(
            string filename,
            Hashtable symbolKeywords,
            Hashtable layers,
            Hashtable singleSymbols,
            Hashtable symbolKits,
            Hashtable layerConfigurations,
            Hashtable exportConfigurations)
        //----------------------------------------------------------------------------------------------------------------------------------------
        {
            // Writes the common parameter file: under the root element, six sections in a fixed
            // order, each marked by its own _f1d27_ type value. The first section stores
            // symbolKeywords as one element per entry, holding its key and its keyword string. The
            // other five store only the key names of their tables, written as one string array by
            // _f1e80_, so values in those tables are not saved. Hashtable key order is not
            // defined, so names may appear in a different order from run to run.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            try
            {
                if (filename != null)
                {
                    output = XmlWriter.Create(filename, xmlSettings);
                    output.WriteStartDocument();
                    _f1e81_(_f1d44_);

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d4f_);
                    // -----
                    foreach (string key in symbolKeywords.Keys)
                    {
                        _f1e81_(_f1d4b_);
                        _f1e7f_(_f1d98_, key);
                        // Each keyword value is cast to string, so a value of any other type
                        // throws and the method returns false.
                        _f1e7f_(_f1d58_, (string)symbolKeywords[key]);
                        output.WriteEndElement(); //symbol
                    }
                    // ----
                    output.WriteEndElement();

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d50_);
                    // -----
                    string[] layerNames = new string[layers.Keys.Count];
                    // CopyTo into a string array needs every key to be a string, otherwise it
                    // throws and the method returns false.
                    layers.Keys.CopyTo(layerNames, 0);
                    _f1e80_(_f1d55_, layerNames);
                    // ----
                    output.WriteEndElement();

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d51_);
                    // -----
                    string[] singleSymbolNames = new string[singleSymbols.Keys.Count];
                    singleSymbols.Keys.CopyTo(singleSymbolNames, 0);
                    _f1e80_(_f1d56_, singleSymbolNames);
                    // ----
                    output.WriteEndElement();

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d52_);
                    // -----
                    string[] symbolKitNames = new string[symbolKits.Keys.Count];
                    symbolKits.Keys.CopyTo(symbolKitNames, 0);
                    _f1e80_(_f1d57_, symbolKitNames);
                    // ----
                    output.WriteEndElement();

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d53_);
                    // -----
                    string[] layerConfigurationNames = new string[layerConfigurations.Keys.Count];
                    layerConfigurations.Keys.CopyTo(layerConfigurationNames, 0);
                    _f1e80_(_f1dba_, layerConfigurationNames);
                    // ----
                    output.WriteEndElement();

                    // --- section
                    _f1e81_(_f1d4a_);
                    _f1e7f_(_f1d27_, _f1d54_);
                    // -----
                    string[] exportConfigurationNames = new string[exportConfigurations.Keys.Count];
                    exportConfigurations.Keys.CopyTo(exportConfigurationNames, 0);
                    _f1e80_(_f1db9_, exportConfigurationNames);
                    // ----
                    output.WriteEndElement();

                    // ----
                    output.WriteEndElement();
                    output.WriteEndDocument();
                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return (false);
        }
        public Hashtable[] _f1f6a_(string filename)
        {
            // Reads the file written by _f1f67_ and returns six tables in a fixed order: symbol
            // keywords, layers, single symbols, symbol kits, layer configurations and export
            // configurations. Names from the five list sections become keys with the value true,
            // matching _f1f67_, which saves only keys. A missing file gives six empty tables. An
            // exception, such as Hashtable.Add meeting a duplicate key, stops reading and returns
            // what was collected.
            Hashtable symbolKeywords = new Hashtable();
            Hashtable layers = new Hashtable();
            Hashtable singleSymbols = new Hashtable();
            Hashtable symbolKits = new Hashtable();
            Hashtable layerConfigurations = new Hashtable();
            Hashtable exportConfigurations = new Hashtable();
            if (File.Exists(filename))
            {
                try
                {
                    input = XmlReader.Create(filename);
                    while (input.Read())
                        if ((input.NodeType == XmlNodeType.Element) && (input.Name == _f1d44_))
                            while (input.Read())
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    // The section's type attribute chooses which table it fills; a
                                    // section with an unknown type is skipped and scanning goes on
                                    // with the next node.
                                    if (input.Name == _f1d4a_)
                                        if (_f1e88_(_f1d27_, "") == _f1d4f_)
                                        {
                                            while (input.Read())
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (input.Name == _f1d4b_)
                                                    {
                                                        // A keyword entry is kept only when both its key
                                                        // attribute and its keywords are non-empty.
                                                        string filename2 = _f1e88_(_f1d98_, "");
                                                        if (filename2.Length > 0)
                                                        {
                                                            string keywords = _f1e88_(_f1d58_, "");
                                                            if (keywords.Length > 0)
                                                                symbolKeywords.Add(filename2, keywords);
                                                        }
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    // _f1f67_ writes the keyword elements as
                                                    // self-closing, so the first end element met here is
                                                    // the section's own close; it returns control to
                                                    // scanning for further sections.
                                                    break;
                                                }
                                        }
                                        else if (_f1e88_(_f1d27_, "") == _f1d50_)
                                            while (input.Read())
                                            {
                                                // The break after the foreach ends this loop after
                                                // its first pass, so each list section advances one
                                                // node past the section start and takes its names
                                                // from _f1e89_ there; a null result ends the loop
                                                // with nothing added.
                                                string[] dummy_array;
                                                if ((dummy_array = _f1e89_(_f1d55_, null)) == null) break;
                                                foreach (string name in dummy_array)
                                                    layers.Add(name, true); break;
                                            }
                                        else if (_f1e88_(_f1d27_, "") == _f1d51_)
                                            while (input.Read())
                                            {
                                                string[] dummy_array;
                                                if ((dummy_array = _f1e89_(_f1d56_, null)) == null) break;
                                                foreach (string name in dummy_array)
                                                    singleSymbols.Add(name, true); break;
                                            }
                                        else if (_f1e88_(_f1d27_, "") == _f1d52_)
                                            while (input.Read())
                                            {
                                                string[] dummy_array;
                                                if ((dummy_array = _f1e89_(_f1d57_, null)) == null) break;
                                                foreach (string name in dummy_array)
                                                    symbolKits.Add(name, true); break;
                                            }
                                        else if (_f1e88_(_f1d27_, "") == _f1d53_)
                                            while (input.Read())
                                            {
                                                string[] dummy_array;
                                                if ((dummy_array = _f1e89_(_f1dba_, null)) == null) break;
                                                foreach (string name in dummy_array)
                                                    layerConfigurations.Add(name, true); break;
                                            }
                                        else if (_f1e88_(_f1d27_, "") == _f1d54_)
                                            while (input.Read())
                                            {
                                                string[] dummy_array;
                                                if ((dummy_array = _f1e89_(_f1db9_, null)) == null) break;
                                                foreach (string name in dummy_array)
                                                    exportConfigurations.Add(name, true); break;
                                            }
                                }
                                else if (input.NodeType == XmlNodeType.EndElement)
                                {
                                    // The first end element at this level, the root's close, ends
                                    // the scan.
                                    break;
                                }
                }
                catch
                {
                }
                finally
                {
                    if (input != null) input.Close();
                    input = null;
                }
            }
            // The array order matches the parameter order of _f1f67_, so its entries can be passed
            // back to it one by one.
            return (new Hashtable[6] { symbolKeywords, layers, singleSymbols, symbolKits, layerConfigurations, exportConfigurations });
        }
        //----------------------------------------------------------------------------------------------------------------------------------------
        public static bool _f1f71_(string src, string dest)
        {
            // Gzip-compresses the file src into dest, reading the whole source into memory first;
            // returns false if any step throws, for example when src is missing.
            try
            {
                FileStream fs = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] inFile = new byte[fs.Length];
                fs.Read(inFile, 0, inFile.Length);
                fs.Close();
                MemoryStream ms = new MemoryStream();

                // leaveOpen set to true keeps ms usable after the gzip stream is closed.
                System.IO.Compression.GZipStream compressionStream = new System.IO.Compression.GZipStream(
                    ms, System.IO.Compression.CompressionMode.Compress, true);

                compressionStream.Write(inFile, 0, inFile.Length);
                // Closing the gzip stream writes its remaining data and trailer into ms, so
                // ms.Length is final only after this call.
                compressionStream.Close();
                FileStream of = File.Create(dest, (int)ms.Length, FileOptions.WriteThrough);
                // GetBuffer can return a buffer longer than the data written, so the write is
                // limited to ms.Length bytes.
                of.Write(ms.GetBuffer(), 0, (int)ms.Length);
                of.Flush();
                of.Close();
                return (true);
            }
            catch
            {
            }
            return (false);
        }
        public static bool _f1f72_(string src, string dest)
        {
            // Decompresses the gzip file src into dest entirely in memory; returns false if src is
            // missing, is not valid gzip data, or a write fails.
            try
            {
                FileStream fs = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.Read);

                System.IO.Compression.GZipStream infl
                   = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Decompress);

                // The output buffer starts at ten times the compressed length and is doubled
                // whenever it fills up, so data that inflates beyond that ratio is kept in full.
                byte[] enbuf = new byte[fs.Length * 10];

                int n = 0;
                int read;
                // GZipStream.Read may return fewer bytes than requested, so the loop keeps reading
                // until it returns zero; n ends as the total decompressed byte count.
                while ((read = infl.Read(enbuf, n, enbuf.Length - n)) > 0)
                {
                    n += read;
                    // The buffer grows exactly when it is full, so the next Read always has room
                    // and a zero return means end of data. Example: 100 compressed bytes give a
                    // 1000-byte buffer, which grows to 2000 once 1000 bytes have been read.
                    if (n == enbuf.Length) Array.Resize(ref enbuf, enbuf.Length * 2);
                }

                fs.Close();
                infl.Close();

                // Only the first n bytes are written; the rest of the buffer is spare space.
                FileStream of = File.Create(dest, n, FileOptions.WriteThrough);
                of.Write(enbuf, 0, n);
                of.Flush();
                of.Close();

                return (true);
            }
            catch
            {
            }
            return (false);
        }
        //////////////////////////////////////////////////////////////////////
        public bool _f1f73_(string filename, _cda_ old_fs_root)
        {
            // Writes a definition file from old_fs_root. It starts with a fixed enumerations
            // section: MousePos (Any 0, Center 1, N 2, E 3, S 4, W 5) and Mode (Inactive 0, Active
            // 1). A section of type _f1d6b_ follows, holding a tree of groups built from each
            // class's dotted MoName. Returns false when anything throws, including for a null
            // filename.
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            try
            {
                // root_node is an in-memory tree; it is filled first and written to output only
                // after every class has been placed.
                GalriVia._cf4_._cfa_ root_node = new _cfa_();
                root_node.name = "root";
                output = XmlWriter.Create(filename, xmlSettings);
                output.WriteStartDocument();
                _f1e81_(_f1d44_);
                // --- section
                _f1e81_(_f1d4a_);
                _f1e7f_(_f1d27_, "enumerations");
                // -----
                _f1e81_("enumeration");
                // Each value element carries a name and an integer value, the same layout
                // LoadEnumeration reads back into a dictionary.
                _f1e7f_(_f1d7c_, "MousePos");
                //-----
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "Any");
                _f1e7f_(_f1d72_, "0");
                output.WriteEndElement();
                //---
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "Center");
                _f1e7f_(_f1d72_, "1");
                output.WriteEndElement();
                //---                
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "N");
                _f1e7f_(_f1d72_, "2");
                output.WriteEndElement();
                //---                
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "E");
                _f1e7f_(_f1d72_, "3");
                output.WriteEndElement();
                //---                
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "S");
                _f1e7f_(_f1d72_, "4");
                output.WriteEndElement();
                //---                
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "W");
                _f1e7f_(_f1d72_, "5");
                output.WriteEndElement();
                //---
                output.WriteEndElement();
                //-----
                _f1e81_("enumeration");
                _f1e7f_(_f1d7c_, "Mode");
                //-----
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "Inactive");
                _f1e7f_(_f1d72_, "0");
                output.WriteEndElement();
                //---                
                _f1e81_(_f1d4b_);
                _f1e7f_(_f1d7c_, "Active");
                _f1e7f_(_f1d72_, "1");
                output.WriteEndElement();
                //---
                output.WriteEndElement();
                // -----
                output.WriteEndElement();

                // --- section
                _f1e81_(_f1d4a_);
                _f1e7f_(_f1d27_, _f1d6b_);
                // -----
                foreach (_cda_._cdb_ sClass in old_fs_root._f1b72_)
                {
                    // Classes without a MoName value are left out of the tree.
                    string className = sClass._f1a00_("MoName");
                    if ((className != null) && (className.Length > 0))
                    {
                        // Each dotted part is one group level, and missing groups are created
                        // along the way: "A.B" walks or builds root, A, B, and a later "A.C"
                        // reuses A.
                        string[] levels = className.Split('.');
                        _cfa_ curGrp = root_node;
                        foreach (string curLvl in levels)
                        {
                            _cfa_ subGrp = curGrp._f1f7a_(curLvl);
                            if (subGrp == null)
                            {
                                 _cfa_ dummyGrp = new _cfa_();
                                dummyGrp.name = curLvl;
                                curGrp._f1f75_.Add(dummyGrp);
                                // A new group is linked both ways: added to its parent's children
                                // and given the parent in _f19b3_.
                                dummyGrp._f19b3_ = curGrp;
                                curGrp = dummyGrp;
                            }
                            else curGrp = subGrp;
                        }
                        _cfa_ subSubGrp2 = curGrp;
                        // The last group records the full dotted name, and _fb64_ gathers the
                        // names of all classes ending there, separated by spaces; two classes P
                        // and Q under "A.B" give "P Q".
                        subSubGrp2._fc71_ = className;
                        subSubGrp2._fb64_ = subSubGrp2._fb64_ == null ? sClass.name : subSubGrp2._fb64_ + " " + sClass.name;
                        _cfa_ newClass = new _cfa_();
                        newClass._fb64_ = sClass.name;
                        newClass._fc71_ = className;
                        // The new leaf receives its flattened attribute list before it is attached
                        // under its group, with a back link in _f19b3_.
                        _f1f8a_(sClass, newClass);
                        subSubGrp2._f1f75_.Add(newClass);
                        newClass._f19b3_ = subSubGrp2;
                    }
                }
                // _f1f89_ and then _f1f88_ are applied to the finished tree before _f1f7b_ writes
                // it into the open section.
                root_node._f1f89_();
                root_node._f1f88_();
                root_node._f1f7b_(output);
                // ----
                output.WriteEndElement();
                // Closes the root element; the line before closes the class section.
                output.WriteEndElement();
                output.WriteEndDocument();
                output.Flush();
                output.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Recurses into the parents in _f19b3_ before handling obj's own attributes, so inherited
        /// attributes are already in cur_obj._f1fb9_ when the own ones are merged over them. With
        /// several parents, a later parent's attributes merge over those of earlier ones.
        /// </summary>
        private static void _f1f8a_(_cda_._cdb_ obj, _cfa_ cur_obj)
        // erzeuge eine flache Liste mit dem aktuellen Attributsstand mit propagierten 
        // eingabefeldern aus der Erbschaft. 

        {
            if (obj._f19b3_ != null) // evaluate inheritance
            {
                foreach (_cda_._cdb_ pObj in obj._f19b3_)
                    _f1f8a_(pObj, cur_obj);
            }
            foreach (_cda_._cdb_._cdc_ attribute in obj._f1b63_) // append new attributes from this obj
            {
                // addField turns false only for a same-named attribute with a conflicting type;
                // then the earlier entry stays and this one is dropped.
                bool addField = true;
                foreach (_cda_._cdb_._cdc_ cur_att in cur_obj._f1fb9_)
                    if (attribute.name == cur_att.name) // match in the object structures
                    {
                        // Types conflict only when they differ and neither is _f1ba5_; a _f1ba5_
                        // attribute merges with any type. Example: an inherited attribute with a
                        // concrete type and an own one of type _f1ba5_ merge, and the own one
                        // takes the inherited type and _f19f9_ list.
                        if (attribute.type != cur_att.type && // allow types by subsequent initial values
                            attribute.type != _cda_._cdb_._cdc_._cdd_._f1ba5_ &&
                            cur_att.type != _cda_._cdb_._cdc_._cdd_._f1ba5_)
                        {
                            addField = false;
                            break; // dont add another field
                        }
                        // The old entry is removed and the incoming attribute is added at the end
                        // in its place; the loop over _f1fb9_ must end after this removal, which
                        // the break at the end of this block does.
                        cur_obj._f1fb9_.Remove(cur_att);
                        if (attribute.type == _cda_._cdb_._cdc_._cdd_._f1ba5_)
                        {
                            // The incoming attribute object itself is changed, so obj also sees
                            // the adopted type and the _f19f9_ list now shared with the old entry.
                            attribute.type = cur_att.type;
                            attribute._f19f9_ = cur_att._f19f9_;
                        }
                        // Options of the old entry are appended only when the incoming attribute
                        // has no option of that name, so its own options win over inherited ones
                        // with the same name.
                        foreach (_cda_._cdb_._cdc_._cdd_ option2 in cur_att._f1b60_)
                        {
                            bool isNew = true;
                            foreach (_cda_._cdb_._cdc_._cdd_ option in attribute._f1b60_)
                                if (option.name == option2.name)
                                {
                                    isNew = false;
                                    break;
                                }
                            if (isNew) attribute._f1b60_.Add(option2);
                        }
                        // Values of the old entry are added unless already present; when the list
                        // was adopted just above, both refer to the same list and nothing is
                        // added.
                        foreach (object option in cur_att._f19f9_ )
                            if (!attribute._f19f9_.Contains(option))  attribute._f19f9_.Add(option);
                        break; // merged field replaces the existing one
                    }
                if (addField) cur_obj._f1fb9_.Add(attribute); // add field to instance
            }
        }

        //////////////////////////////////////////////////////////////////////

        private Dictionary<string,int> LoadEnumeration(XmlReader input, out string enumName)
        {
            // Reads one enumeration element at the reader's current position: its name goes to
            // enumName, and each _f1d4b_ child adds its name with its integer value, 0 when the
            // value is absent.
            enumName = null;
            try
            {
                enumName = _f1e88_(_f1d7c_, "");
                // A self-closing enumeration has no children and yields null rather than an empty
                // dictionary.
                if (!input.IsEmptyElement)
                {
                    Dictionary<string,int> values = new Dictionary<string, int>();
                    // Child elements other than _f1d4b_ are passed to _f1f2c_; the first end
                    // element, normally the enumeration's own close, ends the loop.
                    while (input.Read())
                        if (input.NodeType == XmlNodeType.Element)
                            if (input.Name == _f1d4b_)
                            {
                                string valueName = _f1e88_(_f1d7c_, "");
                                int iValue = _f1e93_(_f1d72_, 0);
                                // Dictionary.Add throws on a repeated value name; the catch then
                                // returns null, discarding the values already read, while enumName
                                // keeps the name read earlier.
                                values.Add(valueName, iValue);
                            }
                            else
                                _f1f2c_();
                        else if (input.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }

                    return values;
                }
            }
            catch
            {
            }
            return null;
        }
        #endregion
    }
}
