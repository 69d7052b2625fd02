using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace EvviVan
{
public partial class FluidDraw : Form
{
    //--------------- tools -----------------------
    #region tools

    struct S_CompProps
    {
        public string part_nr;
        public uint count;
        public List<GalriVia.FTComponent.Attrib> attribs;
        public bool symb_prod_props;
        public string sym_name;
        public string desig;
        public string spare_text;
    }

    List<S_CompProps> ReadPartsList(string file_name, out bool message_txt_attr_not_found)
    {
        message_txt_attr_not_found = false;
        try
        {
            if(File.Exists(file_name))
            {
                string lang = _fa5f_.language;
                int err_count = 0;
                string[] lines = File.ReadAllLines(file_name, System.Text.Encoding.Default);
                // If the file read with the default code page is empty, or the second character of
                // the first line is a NUL, the file is read again as UTF-16. A NUL in that
                // position is what an ASCII-range character looks like when UTF-16 bytes are
                // decoded as a single-byte code page.
                if(lines.Length < 1 || lines[0].Length < 2 || lines[0][1] == 0)
                    lines = File.ReadAllLines(file_name, System.Text.Encoding.Unicode);
                // A first line that still contains a NUL could not be decoded either way, so the
                // file is rejected and null is returned.
                if(lines.Length > 0 && !lines[0].Contains("\0"))
                {
                    List<S_CompProps> parts_list = new List<S_CompProps>();
                    S_CompProps props = new S_CompProps();
                    // This detects the key/value layout, where the first line holds a PARTNO key
                    // and the second holds SYMBOLID or KTN. Lines is indexed at 1 here, so a file
                    // with only one line throws, and the outer catch turns that into a null
                    // result.
                    if(lines[0].ToUpperInvariant().Contains("PARTNO") && (lines[1].ToUpperInvariant().Contains("SYMBOLID") || lines[1].ToUpperInvariant().Contains("KTN")))
                    {
                        List<string> lines2 = new List<string>();
                        string partno = "";
                        string ktn = "";
                        string typ = "";
                        string id1 = "";
                        string id2 = "";
                        string xhub = "";
                        int menge = 0;
                        int item_nr = 1;
                        foreach(string l in lines)
                        {
                            // In the key/value layout each line is "key;?;value". Commas that
                            // follow a closing quote are turned into semicolons, so quoted
                            // comma-separated exports split the same way.
                            string line = l.Trim(new char[] { '"', '\'' });
                            line = line.Replace("\",", "\";");
                            line = line.Replace("',", "';");
                            string[] S = line.Split(';');
                            if(S.Length >= 3)
                            {
                                try
                                {
                                    string key = S[0].ToUpperInvariant();
                                    // A key shorter than two characters marks the end of one
                                    // record. The fields gathered so far are written out in the
                                    // eight-column order read by the loop below: item, part,
                                    // count, text, spare 1, spare 2, spare 3, type.
                                    if(key.Length < 2)
                                    {
                                        string line2 = string.Format("{0};{1};{2};{3};{4};{5};{6};{7}",
                                            item_nr,
                                            partno,
                                            menge,
                                            ktn,
                                            id1,
                                            id2,
                                            xhub,
                                            typ);
                                        lines2.Add(line2);
                                        // Menge and item_nr are not reset here, so a record
                                        // without a MENGE key takes the previous record's
                                        // quantity. Every emitted line gets item number 1.
                                        partno = ktn = typ = id1 = id2 = xhub = "";
                                    }
                                    else if(key == "PARTNO")
                                        partno = S[2].Trim(new char[] { '"' });
                                    else if(key == "SYMBOLID")
                                        S[2].Trim(new char[] { '"' });
                                    else if(key == "BENENNUNG")
                                        S[2].Trim(new char[] { '"' });
                                    else if(key == "PROD_TXT")
                                        S[2].Trim(new char[] { '"' });
                                    else if(key == "TYP")
                                        typ = S[2].Trim(new char[] { '"' });
                                    else if(key == "ME")
                                        S[2].Trim(new char[] { '"' });
                                    else if(key == "ID1")
                                        id1 = S[2].Trim(new char[] { '"' });
                                    else if(key == "ID2")
                                        id2 = S[2].Trim(new char[] { '"' });
                                    else if(key == "XHUB")
                                        xhub = S[2].Trim(new char[] { '"' });
                                    else if(key == "KTN")
                                        ktn = S[2].Trim(new char[] { '"' });
                                    else if(key == "MENGE")
                                        menge = int.Parse(S[2].Trim(new char[] { ' ', '\t', '"' }));
                                }
                                catch
                                {
                                    // After more than 101 bad lines the whole file is treated as
                                    // unreadable and null is returned, not a partial list.
                                    if(err_count++ > 100)
                                        return null;
                                }
                            }
                        }
                        // The converted records replace the raw lines, so the column parser below
                        // handles both layouts.
                        lines = lines2.ToArray();
                    }
                    foreach(string l in lines)
                    {
                        //remove quotation characters
                        string line = l.Trim(new char[] { '"', '\'' });
                        line = line.Replace("\",", "\";");
                        line = line.Replace("',", "';");
                        // Columns may be separated by tabs or semicolons. Fewer than seven columns
                        // means the line is a header or is malformed, and it is skipped without
                        // counting as an error.
                        string[] S = line.Split(new char[] { '\t', ';' });
                        if(S.Length >= 7)
                        {
                            char[] trim = new char[] { '"', '\'', ' ', '\t' };
                            try
                            {
                                props = new S_CompProps();
                                props.symb_prod_props = true;
                                props.part_nr = S[1].Trim(trim);
                                try
                                {
                                    // A count that cannot be parsed becomes 0, so the line
                                    // produces no part. It still counts toward the limit of about
                                    // one hundred errors.
                                    props.count = uint.Parse(S[2].Trim(trim));
                                }
                                catch
                                {
                                    props.count = 0;
                                    if(err_count++ > 100)
                                        return null;
                                }
                                // Counts above 1000 are set to 0, so the row is dropped rather
                                // than flooding the drawing with copies.
                                if(props.count > 1000)
                                    props.count = 0;
                                if(props.count > 0)
                                {
                                    string text = S[3].Trim(trim);
                                    string typ = S.Length >= 8 ? S[7].Trim(trim) : "";
                                    string c_fl_nom_nr = "";
                                    string c_cyl_no_load = "";
                                    double c_price = -1;
                                    string c_rem = "";
                                    string attr_fluid_spare_1 = "";
                                    string attr_fluid_spare_2 = "";
                                    string attr_fluid_spare_3 = "";
                                    attr_fluid_spare_1 = S[4].Trim(trim);
                                    attr_fluid_spare_2 = S[5].Trim(trim);
                                    attr_fluid_spare_3 = S[6].Trim(trim);
                                    props.attribs = new List<GalriVia.FTComponent.Attrib>();
                                    bool txt_attr_present = false;
                                    // Library defaults for this part number fill only the values
                                    // the row left empty. Sym_name, c_fl_nom_nr, c_cyl_no_load and
                                    // c_rem always start empty and c_price starts at -1, so when
                                    // sp exists they always come from sp.
                                    GalriVia.ProjectStructure.SymPrefs sp = GetDefaultSymbolForPart(props.part_nr);
                                    if(sp != null)
                                    {
                                        if(props.sym_name == null || props.sym_name.Length < 1)
                                            props.sym_name = sp.sym;
                                        if(typ == null || typ.Length < 1)
                                            typ = sp.type;
                                        if(c_fl_nom_nr == null || c_fl_nom_nr.Length < 1)
                                            c_fl_nom_nr = sp._fix_len_text;
                                        if(c_cyl_no_load == null || c_cyl_no_load.Length < 1)
                                            c_cyl_no_load = sp._no_load_text;
                                        if(c_price < 0)
                                            c_price = sp._price;
                                        if(c_rem == null || c_rem.Length < 1)
                                            c_rem = sp._remarks;
                                        // When the library entry does not carry product properties
                                        // per symbol, the quantity is stored as one attribute. The
                                        // part is then added once, not once per piece.
                                        if(!sp._symb_prod_props)
                                        {
                                            props.attribs.Add(new GalriVia.FTComponent.Attrib("~QUATEREXAmountOfItems",
                                                GalriVia.CompLib.GetDefaultAttributeTranslation("~QUATEREXAmountOfItems", lang), props.count.ToString(), ""));
                                            props.symb_prod_props = false;
                                        }
                                    }
                                    string v;
                                    if(text != null && text.Length > 0)
                                    {
                                        v = text;
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_ktext2, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_ktext2, lang), v, ""));
                                    }
                                    v = typ;
                                    if(v != null && v.Length > 0)
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_typ, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_typ, lang), v, ""));
                                    if(c_price > 0)
                                    {
                                        v = c_price.ToString();
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_price, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_price, lang), v, ""));
                                    }
                                    v = c_fl_nom_nr;
                                    if(v != null && v.Length > 0)
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_fl_nom_nr, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_fl_nom_nr, lang), v, ""));
                                    v = c_cyl_no_load;
                                    if(v != null && v.Length > 0)
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_cyl_no_load, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_cyl_no_load, lang), v, ""));
                                    v = c_rem;
                                    if(v != null && v.Length > 0)
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_c_rem, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_c_rem, lang), v, ""));
                                    v = attr_fluid_spare_1;
                                    if(v != null && v.Length > 0)
                                    {
                                        txt_attr_present = true;
                                        // The first spare column is kept as spare_text and the
                                        // second as desig. PlaceParts tries both as symbol names
                                        // before falling back to sym_name.
                                        props.spare_text = v;
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_fluid_spare_1, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_fluid_spare_1, lang), v, ""));
                                    }
                                    v = attr_fluid_spare_2;
                                    if(v != null && v.Length > 0)
                                    {
                                        txt_attr_present = true;
                                        props.desig = v;
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_fluid_spare_2, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_fluid_spare_2, lang), v, ""));
                                    }
                                    v = attr_fluid_spare_3;
                                    if(v != null && v.Length > 0)
                                        props.attribs.Add(new GalriVia.FTComponent.Attrib(GalriVia.AttribNames.attr_fluid_spare_3, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_fluid_spare_3, lang), v, ""));
                                    if(props.part_nr != null && props.part_nr.Length > 0)
                                    {
                                        // With per-symbol properties the part is added count times
                                        // (the Max with 1 guards a count of 0). Each added copy
                                        // shares the same attribs list instance.
                                        if(props.symb_prod_props)
                                            for(int i = 0; i < Math.Max(1, props.count); i++)
                                            {
                                                // Past _fa5f_.max_comps_item copies, the loop stops
                                                // early only when the row has neither spare text nor
                                                // a symbol name. The out flag tells the caller that
                                                // a text attribute was missing. With a symbol name,
                                                // all copies are added.
                                                if(i >= _fa5f_.max_comps_item && !txt_attr_present) //limit the #components for each item
                                                    if(props.sym_name == null || props.sym_name.Length < 1)
                                                    {
                                                        message_txt_attr_not_found = true;
                                                        break;
                                                    }
                                                parts_list.Add(props);
                                            }
                                        else
                                            parts_list.Add(props);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The returned list can be empty when no row survives. Null means the file is
                    // missing or unreadable, or the error limit was passed.
                    return parts_list;
                }
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Builds every part into one component list and inserts it in a single step, closed by one
    /// undo branch. When enter_mouse_move is true, the new selection follows the mouse after
    /// insertion.
    /// </summary>
    void PlaceParts(List<S_CompProps> parts_list, CadWindow cwnd, bool enter_mouse_move)
    {
        //place new components on the cad window
        if(cwnd == null)
            cwnd = _fa75_;

        cwnd.cad.DeselectAll();
        cwnd.RefreshDrawing();
        string lang = cwnd.cad.GetLanguage(Project);

        //place symbols
        double x = 10, y = 10, dy_desig = 10;
        Point mouse_last_point = Cursor.Position;
        // Cursor.Position is already in screen coordinates. It is mapped through this form's
        // PointToScreen and then into the draw panel's client space, and the offsets below divide
        // it by the zoom to get drawing units.
        mouse_last_point = PointToScreen(mouse_last_point);
        mouse_last_point = cwnd.DrawPanel.PointToClient(mouse_last_point);
        if(!enter_mouse_move)
            mouse_last_point = new Point(_f99c_, _f99c_);
        double offs_x = ((double)mouse_last_point.X) / cwnd._ZoomFactor();
        double offs_y = ((double)mouse_last_point.Y) / cwnd._ZoomFactor();
        GalriVia.FTCad.CompList<GalriVia.FTComponent> comps = new GalriVia.FTCad.CompList<GalriVia.FTComponent>();
        int symbol_libraries = 2;
        // Only two lookup passes (spare text, then designation, with no variant) are done unless
        // sym5.lib exists. With it, the "M" and "S" variants are also tried, and index 6 is the
        // fallback pass.
        if(File.Exists(Path.Combine(GalriVia.CompLib.fluid_directory, "sym\\sym5.lib")))
            symbol_libraries = 7;
        foreach(S_CompProps sp in parts_list)
        {
            bool symbol_read_ok = false;
            string attr_name_desig = _fa5f_.attr_txt_system;
            // Each pass that finds a symbol places it, so a part can be placed more than once when
            // several lookups succeed. The sym_name symbol or text placeholder is used only on the
            // last pass, and only if no earlier pass matched.
            for(int search_type = 0; search_type < symbol_libraries; search_type++)
            {
                GalriVia.FTCad.CompList<GalriVia.FTComponent> new_comps = null;
                if(search_type == 0 && sp.spare_text != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.spare_text, true, false, cwnd.cad.cad_units, null)) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_1;
                    }
                if(search_type == 1 && sp.desig != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.desig, true, false, cwnd.cad.cad_units, null)) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_2;
                    }
                if(search_type == 2 && sp.spare_text != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.spare_text, true, false, cwnd.cad.cad_units, "M")) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_1;
                    }
                if(search_type == 3 && sp.desig != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.desig, true, false, cwnd.cad.cad_units, "M")) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_2;
                    }
                if(search_type == 4 && sp.spare_text != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.spare_text, true, false, cwnd.cad.cad_units, "S")) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_1;
                    }
                if(search_type == 5 && sp.desig != null)
                    if((new_comps = _f4fa_.ReadSymbol(sp.desig, true, false, cwnd.cad.cad_units, "S")) != null)
                    {
                        symbol_read_ok = true;
                        attr_name_desig = GalriVia.AttribNames.attr_fluid_spare_2;
                    }
                // Fallback: the symbol named sym_name is cloned if it has components. Otherwise a
                // 150 by 10 text placeholder is built that shows the type attribute, or the
                // designation when the part has no attributes.
                if(search_type + 1 == symbol_libraries && !symbol_read_ok)
                {
                    GalriVia.FTCad symbol = _f4fa_.GetSymbol(sp.sym_name);
                    if(symbol != null && symbol.components.Count > 0)
                        new_comps = symbol.Clone(true, true, true);
                    else
                    {
                        GalriVia.FTComponent symb = new GalriVia.FTComponent(GalriVia.FTComponents.fitag.Text);
                        GalriVia.FTComponent.Shape.Align align = GalriVia.FTComponent.Shape.Align.Center;
                        GalriVia.FTComponent.Shape.VAlign valign = GalriVia.FTComponent.Shape.VAlign.Top;
                        symb.text_comp.extent.Width = 150;
                        symb.text_comp.extent.Height = 10;
                        string[] tmp_tx = new string[1];
                        if(sp.attribs.Count > 0)
                            tmp_tx[0] = symb.designation + "." + GalriVia.AttribNames.attr_typ;
                        else
                            tmp_tx[0] = symb.designation + "." + GalriVia.AttribNames.attr_designation;
                        symb.text_comp._text = new GalriVia.FTComponent.Shape.Text(
                            tmp_tx,
                            "Arial",
                            _fa5f_.text_size,
                            FontStyle.Regular,
                            0,
                            Color.Black,
                            align,
                            valign,
                            GalriVia.FTComponent.Shape.Text.Anchor._nil);
                        new_comps = new GalriVia.FTCad.CompList<GalriVia.FTComponent>(1, cwnd.cad.cad_units);
                        new_comps.Add(symb);
                    }
                }
                if(new_comps != null)
                {
                    //displace symbol
                    double dy_desig_curr = 10;
                    // Part data and attributes go only on the first top-level component with
                    // visible attributes. Sub-components of the same symbol stay without them.
                    bool first_comp = false;
                    GalriVia.FTCad.CompList<GalriVia.FTComponent> text_comps = new GalriVia.FTCad.CompList<GalriVia.FTComponent>();
                    foreach(GalriVia.FTComponent comp in new_comps)
                    {
                        // Every component is shifted by the grid cursor plus the mouse offset. The
                        // widest component sets the horizontal step, and the tallest sets the row
                        // height.
                        comp.text_comp.origin.Offset(x + offs_x, y + offs_y);
                        if(comp.text_comp.extent.Width > dy_desig_curr)
                            dy_desig_curr = comp.text_comp.extent.Width;
                        if(comp.text_comp.extent.Height > dy_desig)
                            dy_desig = comp.text_comp.extent.Height;
                        comp.text_comp.state = GalriVia.FTComponent.Shape.State.Selected;
                        if(!cwnd.cad.attrib_layer_mode)
                            comp.text_comp.layer = cwnd.cad.index_layer_curr;
                        //add part designation and value
                        if(comp._parent == null && !comp.hide_attribs && !first_comp)
                        {
                            first_comp = true;
                            comp.comp_props.sym_name = sp.sym_name;
                            comp.comp_props.part_nr = sp.part_nr;
                            if(sp.part_nr != null && sp.part_nr.Length > 0)
                                comp.comp_props.AddAttribute(GalriVia.AttribNames.attr_designation, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_designation, lang), sp.part_nr, "");
                            if(sp.sym_name != null && sp.sym_name.Length > 0)
                                comp.comp_props.AddAttribute(GalriVia.AttribNames.attr_comp_type, GalriVia.CompLib.GetDefaultAttributeTranslation(GalriVia.AttribNames.attr_comp_type, lang), sp.sym_name, "");
                            foreach(GalriVia.FTComponent.Attrib attr_tx in sp.attribs)
                                if(attr_tx.value != null)
                                    comp.comp_props.AddAttribute(attr_tx.id, attr_tx.name, attr_tx.value, attr_tx.comment);
                            comp.AddAttribute(GalriVia.AttribNames.attr_company, "Zallevia", "");
                            if(_fa5f_.comp_text_as_sep_items && comp.text_comp._text == null)
                                AddTextAttributes(ref dy_desig_curr, ref dy_desig, text_comps, comp, _fa5f_.text_size, cwnd.cad.attrib_layer_mode ? comp.text_comp.layer : cwnd.cad.index_layer_curr, attr_name_desig);
                        }
                    }
                    comps.AddRange(new_comps);
                    if(text_comps.Count > 0)
                        comps.AddRange(text_comps); //collect separate text-items to add them to the list

                    // Symbols are laid out left to right with a gap of 20. Past x = 500 a new row
                    // starts at x = 10, moved down by the tallest height plus 20. For example,
                    // widths of 150 give x = 10, 180, 350, 520, and then the next row begins.
                    x += dy_desig_curr + 20;
                    if(x > 500)
                    {
                        x = 10;
                        y += dy_desig + 20;
                        dy_desig = 10;
                    }
                }
            }
        }

        cwnd.cad.InsertComponents(comps, true,
            _fa5f_.ext_symbol_cropped,
            _fa5f_.dont_show_pdf_region,
            true, true, Project,
            _fa5f_.olap_center, _fa5f_.fluid_plus, _fa5f_.fluid_x22, true);

        // After InsertComponents, the same list is also appended to cad.components, and
        // OptimizeParts then runs on the drawing.
        cwnd.cad.components.AddRange(comps);

        GalriVia.FTCad.OptimizeParts(cwnd.cad, Project, _f4fd_);

        // Closes the undo branch for this insertion, so a single undo removes all placed parts.
        cwnd.cad.EndBranch("~ActionInsertObjects", true);
        cwnd.cad.Regenerate();
        if(enter_mouse_move)
            cwnd.MoveObject(mouse_last_point);
        else
            cwnd.RefreshDrawing();
        UpdateCaptions(cwnd.cad, false);
    }

    /// <summary>
    /// Creates one text item bound to the component's attribute. The attribute is chosen by the
    /// hint first, then spare 2, spare 1, type, and finally the designation when the chosen value
    /// is empty. Nothing is added if none exists. Dx and dy are only ever increased.
    /// </summary>
    double AddTextAttributes(ref double dx, ref double dy, GalriVia.FTCad.CompList<GalriVia.FTComponent> text_comps, GalriVia.FTComponent comp, double text_size, int layer, string attr_name_hint)
    {
        string attr_name = attr_name_hint;
        GalriVia.FTComponent.Attrib attr = comp.comp_props.GetAttribute(attr_name);
        if(attr == null)
        {
            attr_name = GalriVia.AttribNames.attr_fluid_spare_2;
            attr = comp.comp_props.GetAttribute(attr_name);
        }
        if(attr == null)
        {
            attr_name = GalriVia.AttribNames.attr_fluid_spare_1;
            attr = comp.comp_props.GetAttribute(attr_name);
        }
        if(attr == null)
        {
            attr_name = GalriVia.AttribNames.attr_typ;
            attr = comp.comp_props.GetAttribute(attr_name);
        }
        if(attr == null || attr.value == null || attr.value.Length < 1)
        {
            attr_name = GalriVia.AttribNames.attr_designation;
            attr = comp.comp_props.GetAttribute(attr_name);
        }
        if(attr != null)
        {
            GalriVia.FTComponent text_comp = new GalriVia.FTComponent(GalriVia.FTComponents.fitag.Text);
            text_comp.text_comp.origin = comp.GetCenter();
            text_comp.text_comp.extent.Width = 10;
            text_comp.text_comp.extent.Height = 10;
            text_comp.text_comp.layer = layer;
            text_comp.text_comp.state = GalriVia.FTComponent.Shape.State.Selected;
            string[] tmp_tx = new string[1];
            tmp_tx[0] = comp.designation + "." + attr_name;
            double dx_text = 0;
            GalriVia.FTComponent.Shape.VAlign valign = GalriVia.FTComponent.Shape.VAlign.Top;
            // When the centre lies above the hull's Top value, the text is anchored at the bottom
            // and lifted by 10, so it does not overlap the symbol.
            if(text_comp.text_comp.origin.Y < comp.text_comp.HullRect().Top)
            {
                valign = GalriVia.FTComponent.Shape.VAlign.Bottom;
                text_comp.text_comp.origin.Y -= 10;
            }
            text_comp.text_comp._text = new GalriVia.FTComponent.Shape.Text(
                tmp_tx,
                "Arial",
                text_size,
                FontStyle.Regular,
                0,
                Color.Black,
                GalriVia.FTComponent.Shape.Align.Center,
                valign,
                GalriVia.FTComponent.Shape.Text.Anchor._nil);
            // Binds the text to the attribute by its ID in both directions, and sets the component
            // as the text's parent.
            text_comp.text_comp._text.component_props_ids = new long[] { attr.ID };
            text_comps.Add(text_comp);
            attr.text_comp = text_comp;
            text_comp._parent = comp;
            if(comp.text_comp.extent.Height + 40 + dx_text > dy)
                dy = comp.text_comp.extent.Height + 40 + dx_text;
            GalriVia.RectangleD text_dim = text_comp.text_comp._text._Dimensions(text_comp.text_comp.origin);
            // The horizontal step becomes 1.5 times the text width when that is larger than the
            // current step, leaving room between neighbouring labels.
            if(text_dim.Width * 1.5 > dx)
                dx = text_dim.Width * 1.5;
        }
        return dy;
    }

    public bool CreateRemain()
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
    }

    void RemoveBackup(string file_name)
    {
        // Only files inside the project's directory are touched. The trailing separator keeps a
        // sibling folder with the same name prefix from matching.
        if(File.Exists(file_name))
            if(file_name.ToUpperInvariant().StartsWith(Path.GetDirectoryName(Project.file_name).ToUpperInvariant().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
            {
                string bak = Path.ChangeExtension(file_name, "bak");
                try
                {
                    try
                    {
                        // An existing .bak may be hidden or read-only. Its attributes are cleared
                        // so the overwriting copy can succeed.
                        if(File.Exists(bak))
                            File.SetAttributes(bak, FileAttributes.Normal);
                    }
                    catch
                    {
                    }

                    // The file is deleted only after the copy succeeded. Any failure leaves the
                    // original in place.
                    File.Copy(file_name, bak, true);
                    try
                    {
                        File.SetAttributes(bak, FileAttributes.Hidden);
                    }
                    catch
                    {
                    }

                    File.Delete(file_name);
                }
                catch
                {
                }
            }
    }

    public bool DeleteBackups()
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
    }

    void deleteBackupsRemainsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    #endregion

    #region save project
    void SaveProject()
    {
        // Update paints the form before the progress window opens, because saving blocks the UI
        // thread.
        Update();
        _f3ea_ = new GalriVia.FTProgressForm(GalriVia.CompLib.GetTranslatedMessage("~TitleWaitWhileSaving"));
        _f3ea_.Show(this);
        _f3ea_.SetValue(0);
        try
        {
            if(_fa5f_.create_backup_files_if_saving)
                GalriVia.FTBackup.CreateBackup(Project.file_name);
            GalriVia.ProjectStructure saver = new GalriVia.ProjectStructure(_f4fd_);
            saver.product_name = _f8ec_;
            saver.version = _f8ed_;
            bool success = false;
            if(!saver.WriteProject(Project.file_name, Project, _fa6e_,
                new GalriVia.FTProgressForm.SetProgressBarValueDelegate(_f3ea_.SetValue)))
            {
                MessageBox.Show(Project.file_name + "\n" + GalriVia.CompLib.GetTranslatedMessage("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                success = true;
            // The project panel is refreshed even when writing failed. The modified flag is
            // cleared only on success, so a failed save can be retried.
            if(Project.project_directory != null)
                prj_wnd._AddProject(Project);
            if(success)
                Project.modified = false;
        }
        catch
        {
        }
        // The progress window is closed after any outcome, including exceptions, which are
        // swallowed.
        _f3ea_.SetValue(100);
        _f3ea_.Close();

        FinishProgramAction();
    }

    void tipCalcToolStripMenuItem_Click(object sender, EventArgs e)
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    #endregion

    #region menus window and components library window
    void showComponentsLibraryToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if(CompLibTab1.Checked)
        {
            ProjectFilesTab1.Checked = false;
            DrawingToolsTab1.Checked = false;
            foreach(Form w in _f4eb_.Controls)
            {
                if(w != _f4fa_)
                    w.Hide();
            }
            // A stored width of zero would make the panel invisible, so it is kept at least 1.
            _fac0_ = Math.Max(1, _fac0_);
            _f4fa_.Show();
            _f4fa_.Width = _fac0_;
            SetTabPanelWidth(_fac0_, _f4eb_);
        }
        else
        {
            // Removing the handler stops hover from reopening a panel the user has just closed.
            // The MouseEnter handler reattaches it.
            try
            {
                CompLibTab1.MouseHover -= showComponentsLibraryToolStripMenuItem2_MouseHover;
            }
            catch
            {
            }
            SetTabPanelWidth(0, _f4eb_);
        }
        FinishProgramAction();
    }

    /// <summary>
    /// Hovering shows the library only when no other tab on this side is pinned as checked.
    /// </summary>
    void showComponentsLibraryToolStripMenuItem2_MouseHover(object sender, EventArgs e)
    {
        if(!ProjectFilesTab1.Checked && !DrawingToolsTab1.Checked)
        {
            foreach(Form w in _f4eb_.Controls)
            {
                if(w != _f4fa_)
                    w.Hide();
            }
            _f4fa_.Show();
            SetTabPanelWidth(_fac0_, _f4eb_);
        }
    }

    /// <summary>
    /// The handler is removed before being added, so repeated MouseEnter events never attach it
    /// twice.
    /// </summary>
    void showComponentsLibraryToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
    {
        try
        {
            CompLibTab1.MouseHover -= showComponentsLibraryToolStripMenuItem2_MouseHover;
        }
        catch
        {
        }
        CompLibTab1.MouseHover += showComponentsLibraryToolStripMenuItem2_MouseHover;
    }

    void showProjectFilesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if(ProjectFilesTab1.Checked)
        {
            CompLibTab1.Checked = false;
            DrawingToolsTab1.Checked = false;
            foreach(Form w in _f4eb_.Controls)
            {
                if(w != prj_wnd)
                    w.Hide();
            }
            _fac0_ = Math.Max(1, _fac0_);
            prj_wnd.Show();
            prj_wnd.Width = _fac0_;
            SetTabPanelWidth(_fac0_, _f4eb_);
        }
        else
        {
            try
            {
                ProjectFilesTab1.MouseHover -= showProjectFilesToolStripMenuItem2_MouseHover;
            }
            catch
            {
            }
            SetTabPanelWidth(0, _f4eb_);
        }
        FinishProgramAction();
    }

    void showProjectFilesToolStripMenuItem2_MouseHover(object sender, EventArgs e)
    {
        if(!CompLibTab1.Checked && !DrawingToolsTab1.Checked)
        {
            foreach(Form w in _f4eb_.Controls)
            {
                if(w != prj_wnd)
                    w.Hide();
            }
            prj_wnd.Show();
            SetTabPanelWidth(_fac0_, _f4eb_);
        }
    }

    void showProjectFilesToolStripMenuItem2_MouseEnter(object sender, EventArgs e)
    {
        try
        {
            ProjectFilesTab1.MouseHover -= showProjectFilesToolStripMenuItem2_MouseHover;
        }
        catch
        {
        }
        ProjectFilesTab1.MouseHover += showProjectFilesToolStripMenuItem2_MouseHover;
    }

    void showComponentsLibraryToolStripMenuItem3_Click(object sender, EventArgs e)
    {
        if(CompLibTab2.Checked)
        {
            ProjectFilesTab2.Checked = false;
            foreach(Form w in _fd68_.Controls)
            {
                if(w != _f4fa_)
                    w.Hide();
            }
            _fac1_ = Math.Max(1, _fac1_);
            _f4fa_.Show();
            _f4fa_.Width = _fac1_;
            SetTabPanelWidth(_fac1_, _fd68_);
        }
        else
        {
            try
            {
                CompLibTab2.MouseHover -= showComponentsLibraryToolStripMenuItem3_MouseHover;
            }
            catch
            {
            }
            SetTabPanelWidth(0, _fd68_);
        }
        FinishProgramAction();
    }

    void showComponentsLibraryToolStripMenuItem3_MouseHover(object sender, EventArgs e)
    {
        if(ProjectFilesTab2.Checked == false)
        {
            //close all tool forms but the component library window is to keep
            foreach(Form w in _fd68_.Controls)
            {
                if(w != _f4fa_)
                    w.Hide();
            }
            _f4fa_.Show();
            SetTabPanelWidth(_fac1_, _fd68_);
        }
    }

    void showComponentsLibraryToolStripMenuItem3_MouseEnter(object sender, EventArgs e)
    {
        try
        {
            CompLibTab2.MouseHover -= showComponentsLibraryToolStripMenuItem3_MouseHover;
        }
        catch
        {
        }
        CompLibTab2.MouseHover += showComponentsLibraryToolStripMenuItem3_MouseHover;
    }

    void showProjectFilesToolStripMenuItem3_Click(object sender, EventArgs e)
    {
        if(ProjectFilesTab2.Checked)
        {
            CompLibTab2.Checked = false;
            foreach(Form w in _fd68_.Controls)
            {
                if(w != prj_wnd)
                    w.Hide();
            }
            _fac1_ = Math.Max(1, _fac1_);
            prj_wnd.Show();
            prj_wnd.Width = _fac1_;
            SetTabPanelWidth(_fac1_, _fd68_);
        }
        else
        {
            try
            {
                ProjectFilesTab2.MouseHover -= showProjectFilesToolStripMenuItem3_MouseHover;
            }
            catch
            {
            }
            SetTabPanelWidth(0, _fd68_);
        }
        FinishProgramAction();
    }

    void showProjectFilesToolStripMenuItem3_MouseHover(object sender, EventArgs e)
    {
        if(CompLibTab2.Checked != true)
        {
            foreach(Form w in _fd68_.Controls)
            {
                if(w != prj_wnd)
                    w.Hide();
            }
            prj_wnd.Show();
            SetTabPanelWidth(_fac1_, _fd68_);
        }
    }

    void showProjectFilesToolStripMenuItem3_MouseEnter(object sender, EventArgs e)
    {
        try
        {
            ProjectFilesTab2.MouseHover -= showProjectFilesToolStripMenuItem3_MouseHover;
        }
        catch
        {
        }
        ProjectFilesTab2.MouseHover += showProjectFilesToolStripMenuItem3_MouseHover;
    }

    public void SetProperWindowOrder(Form wnd)
    {
        Point p = wnd.Location;
        // For a form docked on the left, moving it right by more than 5 keeps it docked and only
        // re-aligns it. Otherwise it is re-docked. The right dock mirrors this rule with -5.
        if(wnd.Parent == _f4eb_)
        {
            if(p.X > 5)
            {
                AlignFormInPanel(wnd, (Panel)wnd.Parent);
                return;
            }
            MoveFormToDockPanel(wnd, _f4eb_);
            return;
        }
        if(wnd.Parent == _fd68_)
        {
            if(p.X < -5)
            {
                AlignFormInPanel(wnd, (Panel)wnd.Parent);
                return;
            }
            MoveFormToDockPanel(wnd, _fd68_);
            return;
        }

        // A floating form dragged past the left edge docks on the left. One whose right edge
        // reaches the right panel docks on the right.
        if(p.X < -5)
            MoveFormToDockPanel(wnd, _f4eb_);
        else if(p.X + wnd.Width - 5 > _fd68_.Location.X - _f4eb_.Width)
            MoveFormToDockPanel(wnd, _fd68_);
        else if(wnd.Parent is Panel)
            AlignFormInPanel(wnd, (Panel)wnd.Parent);

        // Positions of the library and browser windows are stored, so the layout can be restored.
        if(wnd is CompLibWnd)
        {
            _fa5f_.comp_lib_wnd_pos = wnd.Location;
            _fa5f_.comp_lib_wnd_size = wnd.Size;
        }
        if(wnd is ProjectBrowser)
        {
            _fa5f_.prj_browser_pos = wnd.Location;
            _fa5f_.prj_browser_size = wnd.Size;
        }
        wnd.Invalidate();
        wnd.Update();
    }

    void undoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if(_fa75_ != null)
        {
            try
            {
                GalriVia.FTCad cad = _fa75_.cad;
                if(cad != null)
                {
                    // Undo can change the drawing's mode. The menu set is then switched to match
                    // it, with the input mode mapped to cad and any other mode to protoSim.
                    GalriVia.FTCad.Mode oldMode = cad.mode;
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Undo);
                    if(cad.mode != oldMode)
                    {
                        _fa75_.SwitchAction(cad.mode == GalriVia.FTCad.Mode.Input ? CadWindow.MenuModes.cad : CadWindow.MenuModes.protoSim, false);
                    }
                }
            }
            catch
            {
            }
        }
        else if(ActiveMdiChild == prj_wnd)
        {
            try
            {
                GalriVia.FTCad cad = prj_wnd.LibCad;
                if(cad != null)
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Undo);
            }
            catch
            {
            }
        }
    }

    void redoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if(_fa75_ != null)
        {
            try
            {
                GalriVia.FTCad cad = _fa75_.cad;
                if(cad != null)
                {
                    GalriVia.FTCad.Mode oldMode = cad.mode;
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Redo);
                    if(cad.mode != oldMode)
                    {
                        _fa75_.SwitchAction(cad.mode == GalriVia.FTCad.Mode.Input ? CadWindow.MenuModes.cad : CadWindow.MenuModes.protoSim, true);
                    }
                }
            }
            catch
            {
            }
        }
        else if(ActiveMdiChild == prj_wnd)
        {
            try
            {
                GalriVia.FTCad cad = prj_wnd.LibCad;
                if(cad != null)
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Redo);
            }
            catch
            {
            }
        }
    }
    #endregion

    void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker work = sender as BackgroundWorker;
        try
        {
            // The argument must be an object array of components, drawing, offset and project, in
            // that order. A wrong argument is swallowed by the catch.
            object[] args = (object[])e.Argument;
            GalriVia.FTCad.CompList<GalriVia.FTComponent> cs = (GalriVia.FTCad.CompList<GalriVia.FTComponent>)args[0];
            GalriVia.FTCad cad = (GalriVia.FTCad)args[1];
            GalriVia.PointD offset = (GalriVia.PointD)args[2];
            GalriVia.Project prj = (GalriVia.Project)args[3];
            GalriVia.FTCad.ImportComponents(cs, cad, _f9a0_, offset, prj, new GalriVia.FTCad.ImportOptions(), work);
        }
        catch
        {
        }
    }

    void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // After cancellation the wait dialog stays open. Otherwise it is closed with OK.
        if(e.Cancelled == true)
            return;
        if(_f9ac_ != null)
        {
            _f9ac_.DialogResult = DialogResult.OK;
            _f9ac_.Close();
        }
    }
}
}
