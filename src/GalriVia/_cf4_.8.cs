/*
 * Writes model objects as nested elements to the shared `output` writer: component connections
 * with their optional wire and line data, drawing primitives, parameters, events, attributes and
 * three kinds of display-settings blocks. _f1f42_ calls _f1f46_ for each attribute it finds on a
 * connection's line. Most writers leave out an attribute whose value equals a default, such as
 * black colour, standard line style, thickness _f1487_, layer 1 or the value in a newly
 * constructed settings object, so a reader has to assume that default when the attribute is
 * missing. Each _f1e81_ or WriteStartElement call is paired with a WriteEndElement in the same
 * method, so the calls must stay balanced and in order. References to other objects are written as
 * "O" followed by the object's ID.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;



namespace GalriVia
{
    public partial class _cf4_
    {
        /// <summary>
        /// Writes one connection. If the connection carries a line, a line element holding its data
        /// comes first, then a connection element with both endpoint references and, when present,
        /// the wire geometry and style. When save_selection_flag is set, selection IDs and state
        /// are also written so the selection can be restored later.
        /// </summary>
        private void _f1f42_(_ca3_ con, bool save_selection_flag)
        {
            FTComponent component = con.component;
            _ca3_ partner = con.connection;
            FTComponent partner_component = partner != null ? partner.component : null;
            // A connection with no partner, or whose partner has no component, cannot form two
            // endpoint references, so nothing is written for it.
            if (component != null && partner != null && partner_component != null)
            {
                FTComponent._c8e_._c90_ layer = con.layer;
                // The layer value itself is never written. It only gates output, so a connection
                // without a layer produces no elements at all.
                if (layer != null)
                {
                    if (con.line != null)
                    {
                        _c86_ line = con.line;
                        // This line element stays open until the WriteEndElement after the _f151b_
                        // block, so every nested block below lands inside it.
                        _f1e81_(_f1cf8_);
                        _f1e7f_(_f1d62_, "O" + line.ID.ToString());
                        // The part-data block is written only when _f150d_ exists. Its part number
                        // and description are skipped when empty, but _fb1c_ and designation are
                        // written whenever they are non-null, even if empty.
                        if (line._f150d_ != null)
                        {
                            _f1e81_(_f1d80_);
                            if (!string.IsNullOrEmpty(line._f150d_.part_nr))
                            {
                                output.WriteStartElement(_f1d82_);
                                output.WriteAttributeString(_f1d72_, line._f150d_.part_nr);
                                output.WriteEndElement();
                            }
                            if (line._f150d_._fb1c_ != null)
                            {
                                output.WriteStartElement(_f1d5b_);
                                output.WriteAttributeString(_f1d72_, line._f150d_._fb1c_);
                                output.WriteEndElement();
                            }
                            if (line.designation != null)
                            {
                                output.WriteStartElement(_f1d84_);
                                output.WriteAttributeString(_f1d72_, line.designation);
                                // The designation can carry a reference to another object, written
                                // in the same "O"+ID form used for every cross-reference in this
                                // output.
                                if (line._f150e_ != null) output.WriteAttributeString(_f1d66_, "O" + line._f150e_.ID.ToString());
                                output.WriteEndElement();
                            }
                            if (!string.IsNullOrEmpty(line._f150d_.description))
                            {
                                output.WriteStartElement(_f1d96_);
                                output.WriteAttributeString(_f1d72_, line._f150d_.description);
                                output.WriteEndElement();
                            }
                            // _f150d_ is enumerable and yields the part's attributes. Each one
                            // goes through _f1f46_, which skips any attribute that has neither an
                            // id nor a name.
                            foreach (FTComponent._c97_ attrib in line._f150d_) _f1f46_(attrib, save_selection_flag);
                            // Closes the part-data block. It must come before the next sibling
                            // block starts.
                            output.WriteEndElement();
                        }
                        // A null or empty _f1838_ collection writes no element at all rather than
                        // an empty one.
                        if (line._f1838_ != null && line._f1838_.Count > 0)
                        {
                            _f1e81_(_f1d81_);
                            foreach (FTComponent._c97_ attrib in line._f1838_) _f1f46_(attrib, save_selection_flag);
                            output.WriteEndElement();
                        }
                        if (line._f1538_ != null)
                        {
                            _f1e81_(_f1d59_);
                            // A _f151b_-type entry is marked by a fixed type value. Any other type
                            // writes only a level that differs from 1, so a default entry becomes
                            // an empty element.
                            if (line._f1538_.type == _c86_._c89_._f1536_._f151b_) _f1e7f_(_f1d27_, _f1d5a_);
                            else if (line._f1538_.level != 1) _f1e6a_(_f1d32_, line._f1538_.level);
                            output.WriteEndElement();
                        }
                        // The block appears only when at least one of the two counters is
                        // positive. Each counter then decides independently whether its matching
                        // value (_f1513_ or _f1519_) is written. For example, _f1510_=3 and
                        // _f1516_=0 write only the first value.
                        if (line._f151b_ != null && (line._f151b_._f1510_ > 0L || line._f151b_._f1516_ > 0L))
                        {
                            _f1e81_(_f1dd5_);
                            // The flag is written only when it is true, so a missing flag element
                            // means false.
                            if (line._f151b_._f104c_)
                            {
                                output.WriteStartElement(_f1e3e_);
                                _f1e67_(_f1d72_, line._f151b_._f104c_);
                                output.WriteEndElement();
                            }
                            if (line._f151b_._f1510_ > 0L)
                            {
                                output.WriteStartElement(_f1e3a_);
                                output.WriteAttributeString(_f1d67_, line._f151b_._f1513_);
                                output.WriteEndElement();
                            }
                            if (line._f151b_._f1516_ > 0L)
                            {
                                output.WriteStartElement(_f1e3b_);
                                output.WriteAttributeString(_f1d67_, line._f151b_._f1519_);
                                output.WriteEndElement();
                            }
                            output.WriteEndElement();
                        }
                        // Closes the line element opened at the start of this branch.
                        output.WriteEndElement();
                    }
                    // The connection element is written whenever the component, the partner and
                    // the layer exist, whether or not a line is present.
                    _f1e81_(_f1d68_);
                    // An endpoint reference is the component's "O"+ID, a dot, then the
                    // connection's own _f1859_. For example, component 12 with _f1859_ "A1" gives
                    // "O12.A1". With a partner "O30.B", the element's id becomes "O12.A1_O30.B".
                    string from_ref = "O" + component.ID + "." + con._f1859_;
                    _f1e7f_(_f1d69_, from_ref);
                    string to_ref = "O" + partner_component.ID + "." + partner._f1859_;
                    _f1e7f_(_f1d6a_, to_ref);
                    _f1e7f_(_f1d62_, from_ref + "_" + to_ref);
                    // Geometry is written only for a line that has at least one point. A line with
                    // no points leaves just the endpoint references.
                    if (con.line != null && con.line._f1539_.point.Count > 0)
                    {
                        _c86_ wire = con.line;
                        // Links the connection to the line element written above through the same
                        // "O"+ID value.
                        _f1e7f_(_f1d40_, "O" + wire.ID.ToString());
                        if (save_selection_flag) _f1e74_(_f1d63_, wire.ID);
                        // The initial capacity of about 20 characters per point only reduces
                        // buffer growth. It does not limit the output length.
                        StringBuilder points = new StringBuilder(wire._f1539_.point.Count * 20);
                        for (int i = 0; i < wire._f1539_.point.Count; i++)
                        {
                            PointD pt = wire._f1539_.point[i];
                            if (i > 0) points.Append(" ");
                            // Points become "x,y" pairs separated by single spaces, formatted with
                            // the _f40_ provider. If that provider uses a period as the decimal
                            // separator, (1.5,2) and (3,4) produce "1.5,2 3,4".
                            points.AppendFormat(_f40_, "{0:G},{1:G}", pt.X, pt.Y);
                        }
                        _f1e7f_(_f1d18_, points.ToString());
                        if (wire._f37c_) _f1e67_(_f1dc0_, wire._f37c_);
                        // Comparing ToArgb values treats any opaque black as the default.
                        // Comparing Color structs directly would also compare names, so a named
                        // black and an ARGB black would count as different.
                        if (wire._f1539_.color.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, wire._f1539_.color);
                        if (wire._f1539_.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, wire._f1539_.style);
                        if (!_cd2_._f1b01_(wire._f1539_.thickness, _f1487_)) _f1e66_(_f1d05_, wire._f1539_.thickness);
                        if (wire._f1539_.layer != 1) _f1e6a_(_f1db0_, wire._f1539_.layer);
                        // Selection state is saved only when the caller asks for it and the wire
                        // is actually selected.
                        if (save_selection_flag && wire._f1539_.state == _c86_._c88_.State.Selected)
                        {
                            _f1e67_(_f1db3_, true);
                            // The selected-point index is written only when it falls within
                            // 0..Count-1. A negative or stale index is dropped while the selected
                            // flag is still kept.
                            if (wire._f1539_._f8dd_ >= 0 && wire._f1539_._f8dd_ < wire._f1539_.point.Count) _f1e6a_(_f1db4_, wire._f1539_._f8dd_);
                        }
                    }
                    output.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes one drawing primitive as an element chosen by its kind. Optional attributes are
        /// skipped when they equal their defaults. image_index maps image keys to numbers for image
        /// references, and text_refs maps text IDs to strings for text primitives. Either map may
        /// be null.
        /// </summary>
        private void _f1f43_(FTComponent._c8e_._c90_._s20_ prim, Dictionary<string, int> image_index, Hashtable text_refs)
        {
            switch (prim._f1620_)
            {
                // A kind with no case here writes nothing and returns without opening an element.
                default:
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Line:
                    _f1e81_(_f1cf8_);
                    // When _f1e44_ is set, coordinates are not written as attributes but as binary
                    // data after the attributes (see below). The two modes must stay mirror images
                    // of each other.
                    if (!_f1e44_)
                    {
                        _f1e66_(_f1cfa_, prim.x1);
                        _f1e66_(_f1cfb_, prim.y1);
                        // The second point's coordinates are written only when they differ from
                        // the first, so a reader must default x2 to x1 and y2 to y1.
                        if (!_cd2_._f1b01_(prim.x1, prim.x2)) _f1e66_(_f1cfc_, prim.x2);
                        if (!_cd2_._f1b01_(prim.y1, prim.y2)) _f1e66_(_f1cfd_, prim.y2);
                    }
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    if (prim._f161d_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d02_, prim._f161d_);
                    if (prim._f25a9_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d03_, prim._f25a9_);
                    if (_f1e44_)
                    {
                        double[] coords = new double[] { prim.x1, prim.x2, prim.y1, prim.y2 };
                        // The 32 bytes are the four doubles at 8 bytes each. The order is x1, x2,
                        // y1, y2, which differs from the attribute order.
                        int byte_count = 32;
                        // In XML, binary content has to follow the attributes, which is why it is
                        // written after all attribute calls and just before the element closes.
                        output.WriteBinHex(_f1f3c_(coords, byte_count), 0, byte_count);
                    }
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Marker:
                    _f1e81_(_f1d0b_);
                    _f1e66_(_f1cfa_, prim.x1);
                    _f1e66_(_f1cfb_, prim.y1);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    // A null or empty comment writes no attribute.
                    if (prim.comment != null && prim.comment.Length > 0) _f1e7f_(_f1da7_, prim.comment);
                    output.WriteEndElement();
                    return;
                // A rectangle always writes its position and size. Only stroke and fill style fall
                // back to defaults, with a transparent fill as the default background.
                case FTComponent._c8e_._c90_._s20_._f1619_.Rectangle:
                    _f1e81_(_f1d04_);
                    _f1e66_(_f1cfa_, prim.x1);
                    _f1e66_(_f1cfb_, prim.y1);
                    _f1e66_(_f1d05_, prim.w);
                    _f1e66_(_f1d06_, prim.h);
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_._e88_:
                    _f1e81_(_f1d4c_);
                    _f1e66_(_f1cfa_, prim.x1);
                    _f1e66_(_f1cfb_, prim.y1);
                    _f1e66_(_f1d05_, prim.w);
                    _f1e66_(_f1d06_, prim.h);
                    // An embedded image writes its own data string. Otherwise the image is written
                    // as a reference built from _f1df5_ and its number in image_index. If neither
                    // applies, an error is reported and the element is closed with no image
                    // source.
                    if (prim._f56a_) _f1e7f_(_f1d4d_, prim._f161f_);
                    else if (image_index != null && prim._f161f_ != null && image_index.ContainsKey(prim._f161f_)) _f1e7f_(_f1df3_, _f1df5_ + image_index[prim._f161f_].ToString());
                    else _cd5_.Error("!_f1fb7_.ContainsKey(prim._f161f_)");
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_._e87_:
                    _f1e81_(_f1d17_);
                    // The polyline holds its x values in _f1623_ and its y values in _f1624_.
                    // _f1624_ must be at least as long as _f1623_, because it is indexed with the
                    // same counter.
                    if (!_f1e44_)
                    {
                        StringBuilder points = new StringBuilder(prim._f1623_.Length * 20);
                        for (int i = 0; i < prim._f1623_.Length; i++)
                        {
                            if (i > 0) points.Append(" ");
                            points.AppendFormat(_f40_, "{0:G},{1:G}", prim._f1623_[i], prim._f1624_[i]);
                        }
                        _f1e7f_(_f1d18_, points.ToString());
                    }
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    if (prim._f161d_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d02_, prim._f161d_);
                    if (prim._f25a9_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d03_, prim._f25a9_);
                    if (_f1e44_)
                    {
                        // Each array is written as its own BinHex run of Length*8 bytes, x values
                        // first, then y values. The point count is written as an attribute
                        // beforehand so a reader can split the data. For example, 5 points give 40
                        // bytes per array.
                        int byte_count = prim._f1623_.Length * 8;
                        _f1e6a_(_f1d9a_, prim._f1623_.Length);
                        output.WriteBinHex(_f1f3c_(prim._f1623_, byte_count), 0, byte_count);
                        output.WriteBinHex(_f1f3c_(prim._f1624_, byte_count), 0, byte_count);
                    }
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Circle:
                    _f1e81_(_f1d0a_);
                    _f1e66_(_f1d0c_, prim.x1);
                    _f1e66_(_f1d0d_, prim.y1);
                    // Circles and arcs write their radius under the literal attribute name "r"
                    // instead of a shared name constant.
                    _f1e66_("r", prim.r1);
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Arc:
                    _f1e81_(_f1d0f_);
                    _f1e66_(_f1d0c_, prim.x1);
                    _f1e66_(_f1d0d_, prim.y1);
                    _f1e66_("r", prim.r1);
                    // An arc always writes its start and end values, even when they are zero.
                    _f1e66_(_f1d10_, prim._f12b0_);
                    _f1e66_(_f1d11_, prim.end);
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    if (prim._f161d_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d02_, prim._f161d_);
                    if (prim._f25a9_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d03_, prim._f25a9_);
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Ellipse:
                    _f1e81_(_f1d12_);
                    _f1e66_(_f1d0c_, prim.x1);
                    _f1e66_(_f1d0d_, prim.y1);
                    _f1e66_(_f1d13_, prim.r1);
                    _f1e66_(_f1d14_, prim._f1621_);
                    // An ellipse has two radii. The rotation-like value _f1622_ is written only
                    // when it is not 0.
                    if (!_cd2_._f1b01_(prim._f1622_, 0f)) _f1e66_(_f1d15_, prim._f1622_);
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_._e89_:
                    _f1e81_(_f1d16_);
                    _f1e66_(_f1d0c_, prim.x1);
                    _f1e66_(_f1d0d_, prim.y1);
                    _f1e66_(_f1d13_, prim.r1);
                    _f1e66_(_f1d14_, prim._f1621_);
                    _f1e66_(_f1d10_, prim._f12b0_);
                    _f1e66_(_f1d11_, prim.end);
                    if (!_cd2_._f1b01_(prim._f1622_, 0f)) _f1e66_(_f1d15_, prim._f1622_);
                    if (!_cd2_._f1b01_(prim.thickness, _f1487_)) _f1e66_(_f1cfe_, prim.thickness);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    if (prim.style != LineStyle.STY_STDLINE) _f1e6d_(_f1d01_, prim.style);
                    if (prim._f161d_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d02_, prim._f161d_);
                    if (prim._f25a9_ != _f1a25_.CAP_NONE) _f1e7b_(_f1d03_, prim._f25a9_);
                    output.WriteEndElement();
                    return;
                case FTComponent._c8e_._c90_._s20_._f1619_.Text:
                    _f1e81_(_f1d19_);
                    // Text takes its position and height from its own fields (_f34a_, _f359_,
                    // _f82_), not from x1, y1 and h.
                    _f1e66_(_f1cfa_, prim._f34a_);
                    _f1e66_(_f1cfb_, prim._f359_);
                    _f1e66_(_f1d06_, prim._f82_);
                    _f1e7f_(_f1d1b_, prim.font_name);
                    if (prim._f6e4_ != FontStyle.Regular) _f1e77_(_f1d01_, prim._f6e4_);
                    // The default alignments are Left horizontally and Center vertically. Only
                    // other values are written.
                    if (prim._f15fc_ != FTComponent._c8e_._f15b8_.Left) _f1e78_(_f1d1d_, prim._f15fc_);
                    if (prim._f15fd_ != FTComponent._c8e_._f15b9_.Center) _f1e79_(_f1d1e_, prim._f15fd_);
                    if (!_cd2_._f1b01_(prim._f1622_, 0f)) _f1e66_(_f1d15_, prim._f1622_);
                    if (!_cd2_._f1b01_(prim._f160b_, 1f)) _f1e66_(_f1d1f_, prim._f160b_);
                    if (prim._f1473_.ToArgb() != Color.Black.ToArgb()) _f1e6c_(_f1cff_, prim._f1473_);
                    if (prim.bg_color.ToArgb() != Color.Transparent.ToArgb()) _f1e6c_(_f1d07_, prim.bg_color);
                    // The Hashtable lookup boxes _f6d0_ as a long, so a matching key must have
                    // been stored as a long too, because a boxed int never equals a boxed long.
                    // IDs of 0 or below are never looked up.
                    if (text_refs != null && prim._f6d0_ > 0L && text_refs.ContainsKey(prim._f6d0_)) _f1e7f_(_f1d67_, (string)text_refs[prim._f6d0_]);
                    // The text content is written last, by _f1e80_, after every attribute of the
                    // element.
                    if (prim._f12fc_ != null) _f1e80_(_f1d19_, prim._f12fc_);
                    output.WriteEndElement();
                    return;
            }
        }

        /// <summary>
        /// Writes one parameter. The element name comes from the parameter itself, and its value is
        /// text from GetValueString(-1). The unit is added only when its string is non-empty.
        /// </summary>
        private void _f1f44_(_cba_._cbb_._cc3_ parameter)
        {
            output.WriteStartElement(parameter._f19e6_());
            output.WriteAttributeString(_f1d62_, parameter.name);
            output.WriteAttributeString(_f1d72_, parameter.GetValueString(-1));
            string unit_string = parameter.unit.GetUnitString();
            if (!string.IsNullOrEmpty(unit_string)) output.WriteAttributeString(_f1dfa_, unit_string);
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes one event element with two groups of data: a type chosen from _f17b3_, then a
        /// target kind chosen from _f17b4_ along with the event's obj string.
        /// </summary>
        private void _f1f45_(FTComponent._c95_ ev)
        {
            output.WriteStartElement(_f1de1_);
            // Each of the five recognised _f17b3_ values maps to a fixed type string. Any other
            // value writes no type attribute.
            switch (ev._f17b3_)
            {
                case FTComponent._c95_._f17b1_._e8a_:
                    output.WriteAttributeString(_f1d27_, _f1de2_);
                    break;
                case FTComponent._c95_._f17b1_._e8b_:
                    output.WriteAttributeString(_f1d27_, _f1de3_);
                    break;
                case FTComponent._c95_._f17b1_._e8c_:
                    output.WriteAttributeString(_f1d27_, _f1de4_);
                    break;
                case FTComponent._c95_._f17b1_._e8d_:
                    output.WriteAttributeString(_f1d27_, _f1de5_);
                    break;
                case FTComponent._c95_._f17b1_._e8e_:
                    output.WriteAttributeString(_f1d27_, _f1de6_);
                    break;
            }
            switch (ev._f17b4_)
            {
                // The target cases split two ways: _e8f_, _e91_ and _e93_ store obj under _f1d65_,
                // while _e90_ and _e92_ store it under _f1dee_. Any other value writes neither the
                // kind nor obj.
                case FTComponent._c95_._f17b2_._e8f_:
                    output.WriteAttributeString(_f1df0_, _f1de7_);
                    output.WriteAttributeString(_f1d65_, ev.obj);
                    break;
                case FTComponent._c95_._f17b2_._e90_:
                    output.WriteAttributeString(_f1df0_, _f1de8_);
                    output.WriteAttributeString(_f1dee_, ev.obj);
                    break;
                case FTComponent._c95_._f17b2_._e91_:
                    output.WriteAttributeString(_f1df0_, _f1de9_);
                    output.WriteAttributeString(_f1d65_, ev.obj);
                    break;
                case FTComponent._c95_._f17b2_._e92_:
                    output.WriteAttributeString(_f1df0_, _f1dea_);
                    output.WriteAttributeString(_f1dee_, ev.obj);
                    break;
                case FTComponent._c95_._f17b2_._e93_:
                    output.WriteAttributeString(_f1df0_, _f1deb_);
                    output.WriteAttributeString(_f1d65_, ev.obj);
                    break;
            }
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes one attribute element. It is called per attribute from _f1f42_ and writes nothing
        /// when the attribute has neither an id nor a name.
        /// </summary>
        private void _f1f46_(FTComponent._c97_ attrib, bool save_selection_flag)
        {
            bool has_id = !string.IsNullOrEmpty(attrib.id);
            bool has_name = !string.IsNullOrEmpty(attrib.name);
            // A display name counts only when a name is also present. A display name without a
            // name is dropped.
            bool has_display_name = has_name && !string.IsNullOrEmpty(attrib._f17b7_);
            if (has_id || has_name)
            {
                output.WriteStartElement(_f1d70_);
                if (has_id) output.WriteAttributeString(_f1d62_, attrib.id);
                if (has_name)
                {
                    // The _f1d7c_ attribute holds whatever should be shown: the display name when
                    // one exists, otherwise the name. The raw name moves to _f1d64_ only in the
                    // first case.
                    if (has_display_name)
                    {
                        output.WriteAttributeString(_f1d64_, attrib.name);
                        output.WriteAttributeString(_f1d7c_, attrib._f17b7_);
                    }
                    else output.WriteAttributeString(_f1d7c_, attrib.name);
                }
                if (!string.IsNullOrEmpty(attrib.value)) output.WriteAttributeString(_f1d72_, attrib.value);
                // This flag is written only when true, so a missing attribute means false.
                if (attrib._f17b9_) _f1e67_(_f1da8_, attrib._f17b9_);
                if (!string.IsNullOrEmpty(attrib.comment)) output.WriteAttributeString(_f1da7_, attrib.comment);
                // A linked object is written as an "O"+ID reference, matching the format of the
                // line and designation references.
                if (attrib._f17b8_ != null) output.WriteAttributeString(_f1d66_, "O" + attrib._f17b8_.ID.ToString());
                if (save_selection_flag) _f1e74_(_f1d63_, attrib.ID);
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one display-settings block whose type attribute is element_name. It writes
        /// nothing when the settings match a freshly constructed instance, so a default block
        /// leaves no trace in the output.
        /// </summary>
        private void _f1f4a_(_c5f_._c6e_ display_data, string element_name)
        {
            _c5f_._c6e_ df = new _c5f_._c6e_();
            // _f1b07_ compares the whole settings object with the default. Only a difference lets
            // the block be written.
            if (!_cd2_._f1b07_(df, display_data))
            {
                _f1e81_(_f1d4a_);
                _f1e7f_(_f1d27_, element_name);
                if (display_data._f1217_) _f1e67_(_f1e0f_, display_data._f1217_);
                if (display_data._f1218_) _f1e7f_(_f1e10_, _f1e11_);
                if (display_data._f1215_ != null)
                {
                    _f1e7f_(_f1e15_, display_data._f1215_);
                    if (display_data._f1216_) _f1e7f_(_f1e16_, _f1e17_);
                }
                // For a non-default filter mode, _e4e_ writes a fixed mode marker. Any other mode
                // lists its entries, but only when _f1201_() reports at least one and the list
                // exists. Otherwise nothing is written for the filter.
                if (display_data._f11fd_ != _c5f_._c6e_._f11fc_.Default)
                {
                    if (display_data._f11fd_ == _c5f_._c6e_._f11fc_._e4e_)
                    {
                        _f1e81_(_f1d97_);
                        _f1e7f_(_f1dd6_, _f1dd7_);
                        output.WriteEndElement();
                    }
                    else if (display_data._f1201_() > 0 && display_data._f11fe_ != null)
                    {
                        _f1e81_(_f1d97_);
                        foreach (string entry in display_data._f11fe_)
                        {
                            _f1e81_(_f1d99_);
                            _f1e7f_(_f1d4d_, entry);
                            output.WriteEndElement();
                        }
                        output.WriteEndElement();
                    }
                }
                // Unlike _f1f4b_ and _f1f4c_, this font block compares against fixed defaults
                // (_f1d1c_, size 10, Regular, Black, LightGray) rather than the default instance's
                // fields, apart from _fed2_.
                _f1e81_(_f1da2_);
                if (display_data.font_name != _f1d1c_) _f1e7f_(_f1d1b_, display_data.font_name);
                if (!_cd2_._f1b01_(display_data._f6e3_, 10f)) _f1e66_(_f1d06_, display_data._f6e3_);
                if (display_data._f6e4_ != FontStyle.Regular) _f1e77_(_f1d01_, display_data._f6e4_);
                if (!_cd2_._f1b04_(display_data._f6e5_, Color.Black)) _f1e6c_(_f1cff_, display_data._f6e5_);
                // _fecc_ and _fecd_ are written only when _f1b02_ rejects them, so whatever
                // _f1b02_ accepts is treated as the default.
                if (!_cd2_._f1b02_(display_data._fecc_)) _f1e66_(_f1e1a_, display_data._fecc_);
                if (!_cd2_._f1b02_(display_data._fecd_)) _f1e66_(_f1e1b_, display_data._fecd_);
                if (!_cd2_._f1b04_(display_data._fece_, Color.Black)) _f1e6c_(_f1d00_, display_data._fece_);
                if (!_cd2_._f1b04_(display_data._f1085_, Color.LightGray)) _f1e6c_(_f1d09_, display_data._f1085_);
                // This flag is written only when false, so a missing attribute means true.
                if (!display_data._fed0_) _f1e67_(_f1e1c_, display_data._fed0_);
                if (display_data._fed2_ != df._fed2_) _f1e6a_(_f1d77_, display_data._fed2_);
                // The two alignment flags combine into one attribute. Both set writes the literal
                // "right, bottom", and each flag alone writes its own constant.
                if (display_data._f6e7_ && display_data._f6e8_) _f1e7f_(_f1cda_, "right, bottom");
                else if (display_data._f6e7_) _f1e7f_(_f1cda_, _f1cde_);
                else if (display_data._f6e8_) _f1e7f_(_f1cda_, _f1ce1_);
                output.WriteEndElement();
                // The column block is written when a list mode is set or named columns exist. With
                // mode None but columns present, the _f1dd7_ mode value is written so the columns
                // still have a mode.
                if (display_data._f1213_ != _c5f_._c6e_._f1212_.None || display_data._f121a_() > 0)
                {
                    _f1e81_(_f1d71_);
                    if (display_data._f1213_ == _c5f_._c6e_._f1212_.None) _f1e7f_(_f1dd6_, _f1dd7_);
                    else if (display_data._f1213_ == _c5f_._c6e_._f1212_.ListSelectedAttribs) _f1e7f_(_f1dd6_, _f1dd8_);
                    else _f1e7f_(_f1dd6_, _f1dd9_);
                    if (display_data._f121a_() > 0 || display_data._f121b_() > 0)
                    {
                        if (display_data._f121a_() > 0)
                        {
                            // Named columns are written in the order of _f1214_. Each one gets a
                            // width only when a positive width is stored for it.
                            foreach (string column in display_data._f1214_)
                            {
                                _f1e81_(_f1d70_);
                                _f1e7f_(_f1d7c_, column);
                                if (display_data.parts_list_column_width != null && display_data.parts_list_column_width.ContainsKey(column))
                                {
                                    int width = display_data.parts_list_column_width[column];
                                    if (width > 0) _f1e6a_(_f1d05_, width);
                                }
                                output.WriteEndElement();
                            }
                        }
                        // Widths for columns that are not in _f1214_ are written as extra column
                        // entries marked _f1db2_=false, but only for positive widths. This loop
                        // reads parts_list_column_width without a null check, so _f121b_() > 0 has
                        // to mean the map exists.
                        if (display_data._f121b_() > 0)
                        {
                            foreach (string column in display_data.parts_list_column_width.Keys)
                            {
                                if (display_data._f1214_ == null || !display_data._f1214_.Contains(column))
                                {
                                    int width = display_data.parts_list_column_width[column];
                                    if (width > 0)
                                    {
                                        _f1e81_(_f1d70_);
                                        _f1e7f_(_f1d7c_, column);
                                        _f1e6a_(_f1d05_, width);
                                        _f1e67_(_f1db2_, false);
                                        output.WriteEndElement();
                                    }
                                }
                            }
                        }
                    }
                    output.WriteEndElement();
                }
                // Any _fed1_ text is written in its own child element, after the font and column
                // blocks.
                if (display_data._fed1_ != null)
                {
                    _f1e81_(_f1e19_);
                    _f1e80_(_f1d19_, display_data._fed1_);
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes a display-settings block for the _c66_ settings whose type attribute is
        /// element_name. Unlike _f1f4a_, the outer element and font block are always written, with
        /// each font field compared to a freshly constructed default.
        /// </summary>
        private void _f1f4b_(_c5f_._c66_ term_assign_data, string element_name)
        {
            _c5f_._c66_ df = new _c5f_._c66_();
            _f1e81_(_f1d4a_);
            _f1e7f_(_f1d27_, element_name);
            // The _f1dca_ child appears only for a non-empty _f386_. Inside it, _f11f8_ is written
            // even when it is zero.
            if (!string.IsNullOrEmpty(term_assign_data._f386_))
            {
                _f1e81_(_f1dca_);
                _f1e7f_(_f1d72_, term_assign_data._f386_);
                _f1e74_(_f1d41_, term_assign_data._f11f8_);
                output.WriteEndElement();
            }
            _f1e81_(_f1da2_);
            if (term_assign_data.font_name != df.font_name) _f1e7f_(_f1d1b_, term_assign_data.font_name);
            if (!_cd2_._f1b01_(term_assign_data._f6e3_, df._f6e3_)) _f1e66_(_f1d06_, term_assign_data._f6e3_);
            if (term_assign_data._f6e4_ != df._f6e4_) _f1e77_(_f1d01_, term_assign_data._f6e4_);
            if (!_cd2_._f1b04_(term_assign_data._f6e5_, df._f6e5_)) _f1e6c_(_f1cff_, term_assign_data._f6e5_);
            if (!_cd2_._f1b02_(term_assign_data._fecc_)) _f1e66_(_f1e1a_, term_assign_data._fecc_);
            if (!_cd2_._f1b02_(term_assign_data._fecd_)) _f1e66_(_f1e1b_, term_assign_data._fecd_);
            if (!_cd2_._f1b04_(term_assign_data._fece_, df._fece_)) _f1e6c_(_f1d00_, term_assign_data._fece_);
            if (!_cd2_._f1b04_(term_assign_data._f1085_, df._f1085_)) _f1e6c_(_f1d09_, term_assign_data._f1085_);
            // This flag is written only when false, so a missing attribute means true.
            if (!term_assign_data._fed0_) _f1e67_(_f1e1c_, term_assign_data._fed0_);
            if (term_assign_data._fed2_ != df._fed2_) _f1e6a_(_f1d77_, term_assign_data._fed2_);
            if (term_assign_data._f6e7_ && term_assign_data._f6e8_) _f1e7f_(_f1cda_, "right, bottom");
            else if (term_assign_data._f6e7_) _f1e7f_(_f1cda_, _f1cde_);
            else if (term_assign_data._f6e8_) _f1e7f_(_f1cda_, _f1ce1_);
            // The first WriteEndElement closes the font block and the second closes the outer
            // settings element.
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes the _c67_ settings block in the same layout as _f1f4b_. Its optional child uses
        /// _f1d5a_ and writes _f11fb_ only when it is positive.
        /// </summary>
        private void _f1f4c_(_c5f_._c67_ cable_map_data, string element_name)
        {
            _c5f_._c67_ df = new _c5f_._c67_();
            _f1e81_(_f1d4a_);
            _f1e7f_(_f1d27_, element_name);
            // An empty or null _f11fa_ means no child element at all, so _f11fb_ is dropped with
            // it.
            if (!string.IsNullOrEmpty(cable_map_data._f11fa_))
            {
                _f1e81_(_f1d5a_);
                _f1e7f_(_f1d72_, cable_map_data._f11fa_);
                if (cable_map_data._f11fb_ > 0L) _f1e74_(_f1d41_, cable_map_data._f11fb_);
                output.WriteEndElement();
            }
            _f1e81_(_f1da2_);
            if (cable_map_data.font_name != df.font_name) _f1e7f_(_f1d1b_, cable_map_data.font_name);
            if (!_cd2_._f1b01_(cable_map_data._f6e3_, df._f6e3_)) _f1e66_(_f1d06_, cable_map_data._f6e3_);
            if (cable_map_data._f6e4_ != df._f6e4_) _f1e77_(_f1d01_, cable_map_data._f6e4_);
            if (!_cd2_._f1b04_(cable_map_data._f6e5_, df._f6e5_)) _f1e6c_(_f1cff_, cable_map_data._f6e5_);
            if (!_cd2_._f1b02_(cable_map_data._fecc_)) _f1e66_(_f1e1a_, cable_map_data._fecc_);
            if (!_cd2_._f1b02_(cable_map_data._fecd_)) _f1e66_(_f1e1b_, cable_map_data._fecd_);
            if (!_cd2_._f1b04_(cable_map_data._fece_, df._fece_)) _f1e6c_(_f1d00_, cable_map_data._fece_);
            if (!_cd2_._f1b04_(cable_map_data._f1085_, df._f1085_)) _f1e6c_(_f1d09_, cable_map_data._f1085_);
            if (!cable_map_data._fed0_) _f1e67_(_f1e1c_, cable_map_data._fed0_);
            if (cable_map_data._fed2_ != df._fed2_) _f1e6a_(_f1d77_, cable_map_data._fed2_);
            if (cable_map_data._f6e7_ && cable_map_data._f6e8_) _f1e7f_(_f1cda_, "right, bottom");
            else if (cable_map_data._f6e7_) _f1e7f_(_f1cda_, _f1cde_);
            else if (cable_map_data._f6e8_) _f1e7f_(_f1cda_, _f1ce1_);
            // Closes the font block and then the outer element, in the same order as _f1f4b_.
            output.WriteEndElement();
            output.WriteEndElement();
        }
    }
}
