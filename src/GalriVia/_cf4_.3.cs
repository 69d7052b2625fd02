/*
 * Builds FTComponent objects from an XML stream held in the shared reader input, one component per
 * element, along with its graphic, connectors, parameters, part data, tables, boundary entries and
 * code lines. _f1ec1_ is the entry point. It reads the current element's attributes, then walks
 * the element's children and hands each known child to a helper. Each helper advances the same
 * reader and returns at the first end element it meets, so the caller carries on from the position
 * the helper left. Results go into the collections passed in: components, componentsById keyed by
 * the id attribute, and designationLinks, which collects links for the caller to resolve. The
 * constants and one-line wrappers near the end give the reader's element and attribute names and
 * its typed attribute readers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace GalriVia
{
	public  partial class _cf4_
    {
        /// <summary>
        /// Adds one layer to graphics for a graphic element, fills in its reference point and
        /// scale, and lets _f1e9f_ read the layer's content. An empty element adds nothing, and
        /// every path returns true.
        /// </summary>
        private bool _f1eab_(FTComponent._c8e_ graphics, List<_s3a_> ForwardReferenced, Dictionary<string, string> idMap)
        {
            if (!input.IsEmptyElement)
            {
                // The layer's name comes from the id attribute; when that is missing,
                // ns4_graphic_default is used, so unnamed layers all share that one name.
                FTComponent._c8e_._c90_ gf = graphics._f15d0_(readAttributes(ns4_primitiveid, ns4_graphic_default));
                // Without any attributes the reference point and scales stay as _f15d0_ set them.
                // With attributes, missing coordinates fall back to 0 and missing scales to 1.
                if (input.HasAttributes)
                {
                    gf.reference_x = ReadDoubleAttr(ns4_graphicreference_x, 0);
                    gf.reference_y = ReadDoubleAttr(ns4_graphicreference_y, 0);
                    gf.ScaleX= ReadScaleAttr(ns4_graphicscale_x, 1);
                    gf.ScaleY = ReadScaleAttr(ns4_graphicscale_y, 1);
                }

                // The attributes have to be read before this call because _f1e9f_ moves the reader
                // into the children, after which the element's attributes are no longer current.
                _f1e9f_(graphics, gf, ForwardReferenced, idMap);

            }
            return true;

        }


        /// <summary>
        /// Builds a graphic definition from the current element: its size from the width and height
        /// attributes, then one layer per graphic child. An element with no attributes gives null
        /// and the reader is not advanced.
        /// </summary>
        private FTComponent._c8e_ _f1eac_(List<_s3a_> ForwardReferenced, Dictionary<string, string> idMap)
        {
            if (input.HasAttributes)
            {
                FTComponent._c8e_ g = new FTComponent._c8e_();
                //all primitives must have this
                g.extent.Width = ReadDoubleAttr(ns4_primitivewidth, 0);
                g.extent.Height = ReadDoubleAttr(ns4_primitiveheight, 0);

                // The loop ends at the first end element. Graphic children are fully consumed by
                // _f1eab_ and other children by XMLElementUnknown, so that end element belongs to
                // this element.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == ns4_graphic)
                        {
                            // An empty graphic child adds no layer.
                            if(!input.IsEmptyElement)
                                _f1eab_(g, ForwardReferenced, idMap);
                        }
                        else
                            XMLElementUnknown();
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                        break;

                };
                return g;
            }
            return null;
        }


        /// <summary>
        /// Reads the terminal definitions under the current element into an array. Each terminal
        /// gets a style reference from the value attribute, a number from the id attribute and a
        /// text from the description attribute. The array is empty when there are no terminal
        /// children.
        /// </summary>
        private FTComponent._c9c_._c9d_[] _f1eaf_()
        {
            List < FTComponent._c9c_._c9d_> list= new List<FTComponent._c9c_._c9d_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_terminalDef)
                    {
                        string ns4_terminal_styleref = readAttributes(ns4_primitivevalue);
                        string terminalId = readAttributes(ns4_terminalDef_id);
                        string _typestr = readAttributes(ns4_componentdescription);

                        FTComponent._c9c_._c9d_ td= new FTComponent._c9c_._c9d_();
                        td._f80_ = ns4_terminal_styleref;
                        // A missing or empty id leaves _f65_ as the constructor set it. Otherwise
                        // the first character is dropped before parsing, so "_42" gives 42.
                        if (terminalId != null && terminalId.Length > 0)
                        {
                            try
                            {
                                // long.Parse throws on an empty remainder (an id of just "x"), on
                                // non-digits and on overflow. Each of those ends in the catch and
                                // stores 0.
                                td._f65_ = long.Parse(terminalId.Substring(1));
                            }
                            catch
                            { 
                                td._f65_ = 0;
                            }
                        }
                        td._f180b_ = _typestr;
                        list.Add(td);
                    }
                    else
                        XMLElementUnknown();

                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    break;
            }

            // The order of the array follows document order.
            return list.ToArray();
 

        }

        /// <summary>
        /// Reads the cable definitions under the current element in the same way as terminal
        /// definitions: a style reference from the value attribute and a number from the id
        /// attribute with its first character dropped. There is no description, and the result is a
        /// list.
        /// </summary>
        private List<FTComponent._ca0_._ca1_> XMLReadCables()
        {
            List<FTComponent._ca0_._ca1_> list = new List<FTComponent._ca0_._ca1_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_cableDef)
                    {
                        string ns4_terminal_styleref = readAttributes(ns4_primitivevalue);
                        string cableId = readAttributes(ns4_cableDefcable_id);

                        FTComponent._ca0_._ca1_ td = new FTComponent._ca0_._ca1_();
                        td._f80_ = ns4_terminal_styleref;
                        if (cableId != null && cableId.Length > 0)
                        {
                            try
                            {
                                // For example, "_9" gives 9. Parse failures store 0, and an absent
                                // id keeps the constructor's value.
                                td._f65_ = long.Parse(cableId.Substring(1));
                            }
                            catch
                            {
                                td._f65_ = 0;
                            }
                        }
                        list.Add(td);
                    }
                    else
                        XMLElementUnknown();

                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    break;
            }

            return list;


        }


        /// <summary>
        /// Reads the wires and the conductor-definition value of CD from the current element's
        /// children. The wire list is built locally and replaces CD.wires at the end, even when it
        /// is empty.
        /// </summary>
        private void _f1eb2_(FTComponent._c9e_ CD)
        {

            List<FTComponent._c9e_._c9f_> wirelist = new List<FTComponent._c9e_._c9f_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_conducterDefwire)
                    {

                        // Each wire element adds one entry. Its number is the id attribute with
                        // the first character dropped, 0 when parsing fails, and left at the
                        // constructor's value when the id is missing.
                        string wireST = readAttributes(ns4_conducterDefwire_id);
                        FTComponent._c9e_._c9f_ cw = new FTComponent._c9e_._c9f_();
                        if (wireST != null && wireST.Length > 0)
                        {
                            try
                            {
                                cw._f8dc_ = long.Parse(wireST.Substring(1));
                            }
                            catch
                            {
                                cw._f8dc_ = 0;
                            }
                        }
                        wirelist.Add(cw);
                    }
                    else if (input.Name == ns4_conductordefinition)
                        CD._f1815_ = readAttributes(ns4_primitivevalue);
                    else
                        XMLElementUnknown();

                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    break;
            }

            // Assigned only after the loop, so CD.wires keeps its old list while the children are
            // still being read.
            CD.wires = wirelist;
        }

        /// <summary>
        /// Copies the part data under the current element into component. Part number, symbol name,
        /// info and description go to _f150d_, and the designation with its display settings goes
        /// to _f17f6_. Several entries only take effect for components of type _e68_ whose _e68_
        /// object exists. Designation and style elements that carry a link id add an entry to
        /// designationLinks.
        /// </summary>
        private void _f1eb4_(FTComponent component, List<_s3b_> designationLinks)
        {
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_componentpart_nr)
                        component._f150d_.part_nr = readAttributes(ns4_primitivevalue);
                    else if (input.Name == ns4_componentsym_name)
                        component._f150d_.sym_name = readAttributes(ns4_primitivevalue);
                    else if (input.Name == ns4_componentdesignation)
                    {
                        // The designation text is stored first. The link added next carries the
                        // component, no style, and the designation's link id.
                        component.designation = readAttributes(ns4_primitivevalue);
                        string designation_id = readAttributes(ns4_style_id);
                        if (designation_id != null && designation_id.Length > 0)
                        {
                            var designationlink = new _s3b_(component, null, designation_id);
                            designationLinks.Add(designationlink);
                        }
                        // Visibility defaults to false and editability to true when the attributes
                        // are missing.
                        component._f17f6_._f17ef_ = ReadBoolAttr(ns4_designationvisible, false);
                        component._f17f6_._f13b0_ = ReadBoolAttr(ns4_designationeditable, true);

                        // The flags set here record whether the x, y and boxed attributes were
                        // absent. An empty value still clears the flag but stores no text: x=""
                        // gives _f17eb_ false and leaves _f11a0_ unchanged.
                        string designationX = readAttributes(ns4_designationx, null);
                        component._f17f6_._f17eb_ = designationX == null;
                        if (designationX != null && designationX.Length>0)
                            component._f17f6_._f11a0_ = designationX;
                        string designationY = readAttributes(ns4_designationy, null);
                        component._f17f6_._f17ed_ = designationY == null;
                        if (designationY != null && designationY.Length > 0)
                            component._f17f6_._f11a2_ = designationY;
                        // The characteristic is kept only when it is non-empty. Prefix and postfix
                        // below are kept whenever they are present, even when empty, so an empty
                        // prefix overwrites any earlier one.
                        string characteristic = readAttributes(ns4_designationcharacteristic, "");
                        if (characteristic != null && characteristic.Length > 0)
                            component._f17f6_._f17e9_ = characteristic;
                        string prefix = readAttributes(ns4_designationprefix, null);
                        if(prefix!=null)
                            component._f17f6_._f17e8_ = prefix;
                        string postfix = readAttributes(ns4_designationpostfix, null);
                        if (postfix != null)
                            component._f17f6_._f17ea_ = postfix;
                        string boxed = readAttributes(ns4_designationboxed, null);
                        component._f17f6_._f17ec_ = boxed == null;
                        if (boxed != null && boxed.Length > 0)
                            component._f17f6_._f11a1_ = boxed;
                        // A missing rotate attribute gives _e94_.
                        FTComponent._f17e5_ rotate = ReadDesignationrotate(ns4_designationrotate, FTComponent._f17e5_._e94_);
                        component._f17f6_._f17ee_ = rotate;
                        string  reference = readAttributes(ns4_componentreference, "");
                        if (!String.IsNullOrEmpty(reference))
                            component._f17f6_._f17e6_ = reference;
                        // The designation's id reference is read only when _f1e45_ or _f1e46_ is
                        // set, with 0 as the default.
                        if (_f1e45_ || _f1e46_)
                            component._f17f6_._f4f8_ = ReadIDRef(ns4_designationID, 0);
                    }
                    else if (input.Name == ns4_componentdescription)
                    {
                        // For an _e68_ component that has an _e68_ object, the description is
                        // stored as that object's designation; every other component stores it as
                        // the part description.
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_.designation = readAttributes(ns4_primitivevalue);
                        else
                            component._f150d_.description = readAttributes(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_componentinfo)
                        component._f150d_._fb1c_ = readAttributes(ns4_primitivevalue, null);
                    else if (input.Name == ns4_component)
                    {
                        // In the branches that follow, every value is kept only for an _e68_
                        // component that has an _e68_ object; for other components the element is
                        // passed over without storing anything.
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_._f1808_ = readAttributes(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_componentmanufacturer)
                    {
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_._f1513_ = readAttributes(ns4_primitiveurl);
                    }
                    else if (input.Name == ns4_componentsupplier)
                    {
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_._f1519_ = readAttributes(ns4_primitiveurl);
                    }
                    else if (input.Name == ns4_componentstandard_product)
                    {
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_._f104c_ = ReadBoolAttr(ns4_primitivevalue, false);
                    }
                    else if (input.Name == ns4_componentelectric_connection)
                    {
                        if (component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null)
                            component._e68_._f383_ = ReadBoolAttr(ns4_primitivevalue, true);
                    }
                    else if (input.Name == ns4_stylestyle && input.HasAttributes)
                    {
                        // The four attributes are read up front because both ways of obtaining the
                        // style need them.
                        string styleIndex = readAttributes(ns4_primitiveid, "");
                        string moName = readAttributes(ns4_styleMO, "");
                        string styleName = readAttributes(ns4_primitivevalue, "");
                        string styleP0Id = readAttributes(ns4_styleP0_id, "");    //styleP0
                        FTComponent._c97_ elemStyle = null;
                        // With an id, the style is looked up or created by _f150d_._f1521_.
                        // Without one, a new style is appended to _f1838_, unless moName equals
                        // _cd0_._f1aca_, in which case elemStyle stays null.
                        if (!string.IsNullOrEmpty(styleIndex))
                        {
                            elemStyle = component._f150d_._f1521_(styleIndex, moName, styleName, styleP0Id);
                        }
                        else
                        {
                            if (moName != _cd0_._f1aca_)
                            {
                                if (component._f1838_ == null)
                                    component._f1838_ = new List<FTComponent._c97_>();
                                string cable_or_terminal_symname = readAttributes(ns4_styleuse_symname2, "");
                                //hack for cable styles S0~~~~
                                if (cable_or_terminal_symname.StartsWith("~"))
                                    moName = cable_or_terminal_symname;

                                elemStyle = new FTComponent._c97_(moName, styleName, styleP0Id);
                                elemStyle._f17b9_ = ReadBoolAttr(ns4_styleuse_global, false);
                                component._f1838_.Add(elemStyle);
                            }
                        }
                        // The style's ID is replaced only in _f1e45_ mode, and the style keeps its
                        // current ID when the attribute is missing.
                        if (_f1e45_ && elemStyle != null)
                            elemStyle.ID = ReadIDRef(ns4_styleIDref, elemStyle.ID);

                        // The link is recorded even when elemStyle is null, so designationLinks
                        // can hold entries with no style.
                        string styleLinkId = readAttributes(ns4_style_id);
                        if (styleLinkId != null && styleLinkId.Length > 0)
                        {
                            var designationlink = new _s3b_(component, elemStyle, styleLinkId);
                            designationLinks.Add(designationlink);
                        }
                    }
                    else
                        XMLElementUnknown();

                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;

            };

        }

        /// <summary>
        /// Reads the subtype and the two visibility switches under the current element into
        /// component._f1830_, which the caller creates beforehand. Elements without attributes
        /// change nothing, and a present element with a missing value attribute stores false.
        /// </summary>
        private void _f1eb9_(FTComponent component)
        {
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_subtype)
                    {
                        if (input.HasAttributes)
                            component._f1830_._f17ac_ = readAttributes(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_visible_textsVisible)
                    {
                        if (input.HasAttributes)
                            component._f1830_._f17ae_ = ReadBoolAttr(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_visible_partVisible)
                    {
                        if (input.HasAttributes)
                            component._f1830_._f17ad_ = ReadBoolAttr(ns4_primitivevalue);
                    }
                    else
                        XMLElementUnknown();

                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;

            };

        }

        /// <summary>
        /// Reads a connector's designation settings from the current element's children into
        /// con._f1853_, which the caller creates before the call. The reader stops at the first end
        /// element.
        /// </summary>
        private void _f1eba_(_ca3_ con)
        {
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {

                 
                    if (input.Name == ns4_subtype)
                    {
                        if (input.HasAttributes)
                            con._f1853_._f184b_ = readAttributes(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_source_terminal)
                    {
                        // _f184f_ is true unless the value equals ns4_primitivepin_start. A
                        // missing value attribute is read as ns4_primitivepin_default, which is
                        // then compared in the same way.
                        if (input.HasAttributes)
                            con._f1853_._f184f_ = readAttributes(ns4_primitivevalue, ns4_primitivepin_default) != ns4_primitivepin_start;
                    }
                    else if (input.Name == ns4_conex_des_editable)
                    {
                        if (input.HasAttributes)
                          con._f1853_.editable = ReadBoolAttr(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_designationeditable)
                    {
                        if (input.HasAttributes)
                            con._f1853_._f13b0_ = ReadBoolAttr(ns4_primitivevalue, true);
                    }
                    else if (input.Name == ns4_componentdescription)
                    {
                        if (input.HasAttributes)
                            con._f1853_.description = readAttributes(ns4_primitivevalue);
                    }
                    else if (input.Name == ns4_conex_use_symdes)
                    {
                        if (input.HasAttributes)
                        {
                            // When the flag is set, the connector takes the designation of its
                            // component. Any exception from that copy, for example when
                            // con.component is null, is swallowed and reading goes on.
                            con._f1853_._f184c_ = ReadBoolAttr(ns4_primitivevalue);
                            if (con._f1853_._f184c_)
                            {
                                try
                                {
                                    con.designation = con.component.designation;//set desigantion from symbol!
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
					else if (input.Name == ns4_conex_des_style)
                    {
                        // The style text is always stored. In _f1e45_ or _f1e46_ mode, the style's
                        // id reference is read from the ns4_componentmanufacturer attribute, with
                        // 0 as the default.
                        string idStr = readAttributes(ns4_primitivevalue);
                        con._f1853_._f6f_ = idStr;
                        if (_f1e45_ || _f1e46_)
                            con._f1853_._f6c_ = ReadIDRef(ns4_componentmanufacturer, 0);
                        string matchingChildren = readAttributes(ns4_syle_matching_children);
                        if (!string.IsNullOrEmpty(matchingChildren))
                        {
                            try
                            {
                                // Same id form as elsewhere: the first character is dropped, so
                                // "_3" gives 3. A parse failure stores 0, and a missing or empty
                                // attribute leaves _f184d_ untouched.
                                con._f1853_._f184d_ = long.Parse(matchingChildren.Substring(1));
                            }
                            catch
                            {
                                con._f1853_._f184d_ = 0;
                            }

                        }
                    }
                    else
                        XMLElementUnknown();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;

            };
        }

        /// <summary>
        /// Turns each boundary child of the current element into a _c95_ entry in
        /// component._f17b5_. An entry is added only when all three attributes are present and both
        /// strings match a known value; anything else is dropped without notice.
        /// </summary>
        private void _f1ebc_(FTComponent component)
        {
     
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == ns4_boundary)
                    {
                        if (input.HasAttributes)
                        {
                            string type_str = readAttributes(ns4_subtype, null);
                            string wl_type_str = readAttributes(ns4_primitivewl_type, null);
                            // The start/end text comes from the name attribute, with the
                            // boundary-type attribute as a fallback for older spellings of the
                            // same value.
                            string start_end_str =readAttributes(ns4_primitivename, null) ;
                            if (start_end_str == null)
                                start_end_str = readAttributes(ns4_boundarytype, null);

                            if (type_str != null && wl_type_str != null && start_end_str != null)
                            {
                                // An unmatched type string leaves None, and the check below then
                                // drops the entry. For example, an aligned type with a gate wl
                                // type gives _c95_(_e8c_, start_end_str, _e91_).
                                FTComponent._c95_._f17b1_ graphType = FTComponent._c95_._f17b1_.None;
                                if (type_str == ns4_graf_basic) graphType = FTComponent._c95_._f17b1_._e8a_;
                                else if (type_str == ns4_graf_reference) graphType = FTComponent._c95_._f17b1_._e8b_;
                                else if (type_str == ns4_graf_aligned) graphType = FTComponent._c95_._f17b1_._e8c_;
                                else if (type_str == ns4_graf_parallel) graphType = FTComponent._c95_._f17b1_._e8d_;
                                else if (type_str == ns4_graf_pin_parallel) graphType = FTComponent._c95_._f17b1_._e8e_;

                                FTComponent._c95_._f17b2_ wlType = FTComponent._c95_._f17b2_.None;
                                if (wl_type_str == ns4_conwl_type__none) wlType = FTComponent._c95_._f17b2_._e8f_;
                                else if (wl_type_str == ns4_conwl_type__arc) wlType = FTComponent._c95_._f17b2_._e90_;
                                else if (wl_type_str == ns4_conwl_type__gate) wlType = FTComponent._c95_._f17b2_._e91_;
                                else if (wl_type_str == ns4_conwl_type__spoke) wlType = FTComponent._c95_._f17b2_._e92_;
                                else if (wl_type_str == ns4_conwl_type__gate_reverse) wlType = FTComponent._c95_._f17b2_._e93_;

                                if (graphType != FTComponent._c95_._f17b1_.None && wlType != FTComponent._c95_._f17b2_.None && start_end_str != null)
                                {
                                    FTComponent._c95_ pdm = new FTComponent._c95_(graphType, start_end_str, wlType);
                                    // The ArrayList is created on the first valid entry, so a
                                    // component without valid boundaries keeps _f17b5_ null.
                                    if (component._f17b5_ == null)
                                        component._f17b5_ = new System.Collections.ArrayList();
                                    component._f17b5_.Add(pdm);

                                }


                            }

                        }


                    }
                    else
                        XMLElementUnknown();

                 }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;

            };

        }

        /// <summary>
        /// Stores the CDATA text under the current element as lines in the graphic's _f15ad_,
        /// splitting only on '\n'. Other node types are passed over. When there are several CDATA
        /// sections, the last one wins, and an empty section gives a list with one empty string.
        /// </summary>
        private void _f1ebf_(FTComponent component)
        {
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.CDATA)
                {
                    string code = input.Value;

                    string[] lines = code.Split(new char[] { '\n' });
                    List<string> linelist = new List<string>(lines);
                    component._f1539_._f15ad_ = linelist;
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;

            };

        }

        /// <summary>
        /// Reads one component element, with the reader on its start tag, and returns the new
        /// FTComponent, or null when the element has no attributes. The order is fixed: type from
        /// the element name, attributes, child elements, then _f1f2b_, then text components get
        /// their first layer turned into a text object. Last, the component is registered in
        /// componentsById and components. Nested component elements are read by recursion into the
        /// same collections.
        /// </summary>
        private FTComponent _f1ec1_(Dictionary<string, FTComponent._c8e_> graphicsById, System.Collections.Hashtable componentsById, _c5f_._c60_<FTComponent> components, List<_s3b_> designationLinks, string componentKey)
        {   if (input.HasAttributes) 
      {
                    bool isSymbolPart = false;
                    // The constructor's type _c117_ stays when the element name matches none of
                    // the names below, for example a symbol-instance element.
                    FTComponent component = new FTComponent(_c8a_._f1577_._c117_);

                    // These hold what the child elements yield. They are applied only after the
                    // loop, because the text object built at the end needs the style found in the
                    // first layer.
                    _c5f_._c6e_ letterTable = null;
                    _c5f_._c66_ orderedTable = null;
                    _c5f_._c67_ unorderedTable = null;
                    _c5f_._c6c_ topologyTable = null;
                    _c5f_._c6d_ switchingTable = null;
                    string[] pinGroupNames = null;
                    string signalType = null;

                    // Used as the key in componentsById, so all components without an id share the
                    // key "" and each one overwrites the one before it.
                    string styleId = readAttributes(ns4_primitiveid, "");


                    // Symbol parts skip every part-data child guarded by !isSymbolPart; those
                    // children then fall through to XMLElementUnknown.
                    if (input.Name == ns4_symbolPart)
                    {
                        component._f1579_ = _c8a_._f1577_._e6a_;
                        isSymbolPart = true;
                    }
                    else if (input.Name == ns4_conEx)
                    {
                        // A connector element gets the same type as a symbol part, but is marked
                        // by _f17c2_ and takes its direction flag from the out attribute, which
                        // defaults to false.
                        component._f1579_ = _c8a_._f1577_._e6a_;
                        component._f17c2_ = true;
                        component._f17c6_ = ReadBoolAttr(ns4_conExout, false);
                    }
                    else if (input.Name == ns4_conText)
                        component._f1579_ = _c8a_._f1577_.Text;
                    else if (input.Name == ns4_text)
                        component._f1579_ = _c8a_._f1577_._e53_;
                    else if (input.Name == ns4_table)
                        component._f1579_ = _c8a_._f1577_.Table;
                    else if (input.Name == ns4_terminalDef)
                        component._f1579_ = _c8a_._f1577_._e68_;
                    else if (input.Name == ns4_component)
                        component._f1579_ = _c8a_._f1577_._e69_;
                    else if (input.Name == ns4_conductordefinition)
                        component._f1579_ = _c8a_._f1577_._e70_;
                    else if (input.Name == ns4_cableDef)
                        component._f1579_ = _c8a_._f1577_._e6f_;
                    else if (input.Name == ns4_symbolgraphicdefinition)
                        component._f1579_ = _c8a_._f1577_._e71_;
                    else if (input.Name == ns4_symbolgraphic)
                        component._f1579_ = _c8a_._f1577_._e72_;
                    bool named = ReadBoolAttr(ns4_primitivenamed_color);
                    // The placeholder "<...>" is kept when the component is not named or has no
                    // value attribute. The text object built later may show it as the component's
                    // text.
                    string namedText = "<...>";
                    if (named)
                        namedText = readAttributes(ns4_primitivevalue, namedText);
                    bool italic = ReadBoolAttr(ns4_primitiveitalic);
                    bool italicWanted = ReadBoolAttr(ns4_primitiveitalic_wanted, true);
                    bool underline = ReadBoolAttr(ns4_textunderline, false);
                    long[] orderedLinkages = null;
                    // Ordered linkages exist only in ID modes. In _f1e46_ mode without _f1e45_, an
                    // entry equal to this element's own id replaces its value with component.ID.
                    // For example, with styleId "_7", the entry 7 becomes component.ID, which at
                    // this point is still the constructor's value.
                    if (_f1e45_ || _f1e46_)
                    {
                        orderedLinkages = ReadIDsRef(ns4_tableOrderedLinkages);
                        if (!_f1e45_ && orderedLinkages != null)
                        {
                            if (styleId != null && styleId.Length > 1)
                                for (int i = 0; i < orderedLinkages.Length; i++)
                                    if (orderedLinkages[i].ToString() == styleId.Substring(1))//skip "_"
                                        orderedLinkages[i] = component.ID;
                        }
                    }
                    // Sets the name definition. Note that the fs4-name read further down replaces
                    // this value when that attribute is present.
                    if (_f1e49_)
                    {
                        string c1 = readAttributes(ns4_namedefinition_ref, null);
                        if (!string.IsNullOrEmpty(c1))
                            component._f1576_ = c1;
                    }

                    // When the graphic id is known, its definition becomes the component's
                    // graphic. The connectors enumerated from the component then get component set
                    // back to this component. An unknown or missing id keeps the constructor's
                    // graphic.
                    string graphicId = readAttributes(ns4_primitivegraphic);
                    if (graphicId != null && graphicId.Length > 0 && graphicsById.ContainsKey(graphicId))
                    {
                        FTComponent._c8e_ graphicDef = graphicsById[graphicId];

                        component._f1539_ = graphicDef;

                        //correct aux FTComponents
                        foreach (_ca3_ cx in component)
                            cx.component = component;
                    }

                    if(_f1e45_)
                    {
                        // In _f1e45_ mode the id attribute with its first character dropped
                        // becomes the component's ID, so "_15" gives 15. A parse failure leaves
                        // the ID unchanged.
                        string myID = readAttributes(ns4_primitiveid ,"");
                        if (myID.Length > 0)
                        {
                            try
                            {
                                component.ID = long.Parse(myID.Substring(1));
                            }
                            catch
                            {
                            }
                        }
                    }
                    // _e68_ components always get false. Other types read the flag, with true as
                    // the default.
                    if (component._f1579_ == _c8a_._f1577_._e68_)
                        component._f37c_ = false;
                    else
                        component._f37c_ = ReadBoolAttr(ns4_text, true);
                    // The geometry is read after the graphic is chosen, so it is written into that
                    // graphic. Scales default to 1, layer to 1, visible to true, and the other
                    // values to 0.
                    component._f1539_.origin.X = ReadDoubleAttr(ns4_primitiveX, 0);
                    component._f1539_.origin.Y = ReadDoubleAttr(ns4_primitiveY, 0);
                    component._f1539_.extent.Width = ReadDoubleAttr(ns4_primitivewidth, 0);
                    component._f1539_.extent.Height = ReadDoubleAttr(ns4_primitiveheight, 0);
                    component._f1539_.ScaleX = ReadScaleAttr(ns4_graphicscale_x, 1.0);
                    component._f1539_.ScaleY = ReadScaleAttr(ns4_graphicscale_y, 1.0);
                    component._f1539_.rotation = ReadDoubleAttr(ns4_primitiverotation);
                    component._f1539_.layer = ReadIntAttr(ns4_primitivelayer, 1);
                    component._f1539_.visible = ReadBoolAttr(ns4_primitivevisible_att, true);


                    // Components of types _e69_ and _e70_ are always hidden, whatever the visible
                    // attribute says.
                    if (component._f1579_ == _c8a_._f1577_._e69_ || component._f1579_ == _c8a_._f1577_._e70_)
                        component._f1539_.visible = false;



                    // The state is only ever set to Selected here; a false or missing attribute
                    // leaves the state as it was.
                    if (ReadBoolAttr(ns4_primitivestate_selected))
                        component._f1539_.state = FTComponent._c8e_.State.Selected;
                    component._f1539_.color = ReadColorAttr(ns4_primitivecolor, Color.Transparent);
                    component._f1539_._f15bb_ = ReadScalable(ns4_primitiveScalable, FTComponent._c8e_._f15ba_.Symbols);
                    string reference = readAttributes(ns4_primitivereference, "");
                    if (!string.IsNullOrEmpty(reference))
                        component._f15a3_ = reference;
                    if (_f1e45_ || _f1e46_)
                        component._f15a2_ = ReadIDRef(ns4_primitivereferenceID, 0);
                    // Having an MO attribute marks the component through _f17c4_ and reads two
                    // more flags, both false when missing.
                    component._f1583_ = readAttributes(ns4_primitiveMO, null);
                    if (component._f1583_ != null)
                    {
                        component._f17c4_ = true;
                        component._f1584_ = ReadBoolAttr(ns4_conIn);
                        component._f17c5_ = ReadBoolAttr(ns4_implicit_uniq_name);
                    }
                    component._f1576_ = readAttributes("fs4-name", component._f1576_);

                    // A non-empty name attribute sets MoName and replaces the type taken from the
                    // element name with the one _c8a_._f157d_ derives. Only type _e67_ then reads
                    // a horizontal alignment, defaulting to Normal.
                    string moNameAttr = readAttributes(ns4_primitivename, "");
                    if (moNameAttr != null && moNameAttr.Length > 0)
                    {
                        component._f182f_.MoName = moNameAttr;
                        component._f1579_ = _c8a_._f157d_(moNameAttr);
                        if (component._f1579_ == _c8a_._f1577_._e67_) 
							component._f1539_._f9ca_ = ReadHorizontalAlign(ns4_primitivehalign, FTComponent._c8e_._f15bc_.Normal);
					}

                    // id numbers the replacement group ids, and ids maps each group id to its
                    // connector, so ids stay unique within this component.
                    if (!input.IsEmptyElement)
                    {
                        int id = 1;
                        Hashtable ids = new Hashtable(10);

                        while (input.Read())
                        {
                            if (input.NodeType == XmlNodeType.Element)
                            {
                                if (input.Name == ns4_primitivegroup)
                                {
                                    _ca3_ con = null;
                                    if (input.HasAttributes)
                                    {
                                        string groupName=  readAttributes(ns4_primitiveurl);
                                        string groupId = readAttributes(ns4_primitiveid);
                                        // An empty or already used id is replaced by "tmp1",
                                        // "tmp2" and so on, skipping names already taken. For
                                        // example, two groups both with id "a": the second becomes
                                        // "tmp1".
                                        while (string.IsNullOrEmpty(groupId) || ids.ContainsKey(groupId) )
                                        {
                                            groupId = "tmp" + (id++).ToString();
                                        }
                                        if (groupName != null && groupName.Length > 0 && groupId != null && groupId.Length > 0)
                                        {
                                            // The connector is looked up by the group name. When
                                            // none is found, con stays null and every designation
                                            // child of the group is reported and skipped.
                                            con = component._f1847_(groupName);
                                            if (con != null)
                                            {
                                                con._f1859_ = groupId;
                                                if (!ids.ContainsKey(groupId))
                                                    ids.Add(groupId, con);
                                                else
                                                    _cd5_.Error("_f1772_");
                                            }
                                        }
                                    }
                                    // Inside a group, only connector-designation children are
                                    // read; the designation object is created first because
                                    // _f1eba_ writes into it.
                                    if (!input.IsEmptyElement)
                                    {
                                        while (input.Read())
                                        {
                                            if (input.NodeType == XmlNodeType.Element)
                                            {
                                                if (input.Name == ns4_conEx_des)
                                                {
                                                    if (con != null)
                                                    {
                                                        if (con._f1853_ == null)
                                                            con._f1853_ = new _ca3_._ca4_();

                                                        _f1eba_(con);
                                                    }
                                                    else
                                                    {
                                                        _cd5_.Error("con==null");
                                                        XMLElementUnknown();
                                                    }
                                                }
                                                else
                                                    XMLElementUnknown();
                                            }
                                            else if (input.NodeType == XmlNodeType.EndElement)
                                              break;

                                        };
                                    }
                                 }
                                else if (input.Name == ns4_symbolletter && readAttributes(ns4_subtype, "") == ns4_subtype_letter)
                                {
                                    // Each table kind is only kept for a matching component type:
                                    // letter tables for texts, the other kinds for tables. For any
                                    // other type the element is skipped.
                                    if (!input.IsEmptyElement)
                                        if (component._f1579_ == _c8a_._f1577_._e53_)
                                            letterTable = _f1f07_();
                                        else
                                            XMLElementUnknown();

                                }
                                else if (input.Name == ns4_symbolletter && readAttributes(ns4_subtype, "") == ns4_subtype_switching)
                                {
                                    // Switching, ordered, unordered and topology tables are read
                                    // by their own readers, which are told whether ID mode
                                    // (_f1e45_ or _f1e46_) is on.
                                    if (!input.IsEmptyElement)
                                    if (component._f1579_ == _c8a_._f1577_.Table)
                                        switchingTable = _f1f10_(_f1e45_ || _f1e46_);
                                    else
                                        XMLElementUnknown();

                                }
                                else if (input.Name == ns4_symbolletter && readAttributes(ns4_subtype, "") == ns4_subtype_ordered)
                                {
                                    if (!input.IsEmptyElement)
                                        if (component._f1579_ == _c8a_._f1577_.Table)
                                            orderedTable = _f1f0c_(_f1e45_ || _f1e46_);
                                        else
                                            XMLElementUnknown();
                                }
                                else if (input.Name == ns4_symbolletter && readAttributes(ns4_subtype, "") == ns4_subtype_unordered)
                                {
                                    if (!input.IsEmptyElement)
                                        if (component._f1579_ == _c8a_._f1577_.Table)
                                            unorderedTable = _f1f0d_(_f1e45_ || _f1e46_);
                                        else
                                            XMLElementUnknown();
                                }
                                else if (input.Name == ns4_symbolletter && readAttributes(ns4_subtype, "") == ns4_subtype_topology)
                                {
                                    if (!input.IsEmptyElement)
                                        if (component._f1579_ == _c8a_._f1577_.Table)
                                            topologyTable = _f1f0e_(_f1e45_ || _f1e46_);
                                        else
                                            XMLElementUnknown();
                                }
                                else if (input.Name == ns4_terminal || input.Name == ns4_terminal_com_def || input.Name == ns4_conductordefinition_pin  || input.Name == ns4_cable_pin_definition)
                                    {
                                    // A parameter element names its parameter by the id attribute.
                                    // The element's name gives the value's type, but the value is
                                    // read to suit the parameter's class.
                                    string terminalName = readAttributes(ns4_primitiveid);

                                    // When the component has no parameters yet, they are created
                                    // from its definition. That definition is looked up first by
                                    // _f1576_ and, failing that, by MoName; if neither is found,
                                    // _f6cb_ stays as it was.
                                    if (component._f182f_._f6cb_ == null || component._f182f_._f6cb_.Length<1)
                                    {
                                        _cba_._cbb_ mydef = null;
                                        if (component._f1576_ != null)
                                            mydef = _f4fd_._f1a08_(component._f1576_);
                                        if (mydef == null)
                                            mydef = _f4fd_._f1a07_(component._f182f_.MoName);

                                        if (mydef != null )
                                            component._f182f_._f6cb_ = mydef._f19f7_();

                                    }

                                    {
                                        // A name that matches no parameter is ignored. Otherwise
                                        // the value is read as a double, an int, a bool or a
                                        // string, depending on the parameter's class, together
                                        // with the value-type attribute for all but the bool.
                                        _cba_._cbb_._cc3_ parameter = component._f182f_._f17a6_(terminalName);
                                        if (parameter != null)
                                        {
                                            string valueType = readAttributes(ns4_primitivevaluetype);
                                            if (parameter is _cba_._cbb_._cc5_)
                                                parameter.SetValue(ReadDoubleAttr(ns4_primitivevalue), valueType);
                                            if (parameter is _cba_._cbb_._cc6_)
                                                parameter.SetValue(ReadIntAttr(ns4_primitivevalue), valueType);
                                            if (parameter is _cba_._cbb_._cc8_)
                                                parameter.SetValue(ReadBoolAttr(ns4_primitivevalue));
                                            if (parameter is _cba_._cbb_._cc7_)
                                                parameter.SetValue(readAttributes(ns4_primitivevalue));
                                        }
                                    }

                                }
                                else if (input.Name == ns4_visible)
                                {
                                    // _f1830_ is created even for an empty visible element, so its
                                    // presence alone gives the component a classification object.
                                    if (component._f1830_ == null)
                                        component._f1830_ = new FTComponent._c94_();

                                    if (!input.IsEmptyElement )
                                        _f1eb9_(component);

                                }
                                else if (input.Name == ns4_cpt_def_part && !isSymbolPart)
                                {
                                    // Both part-data element names are read by _f1eb4_ into the
                                    // same fields, so a later element overwrites values from an
                                    // earlier one.
                                    if (!input.IsEmptyElement)
                                         _f1eb4_(component, designationLinks);

                                }
                                else if (input.Name == ns4_pingroup)
                                {
                                    // Pin group names are kept aside and attached to the text
                                    // object at the end.
                                    if (!input.IsEmptyElement)
                                        pinGroupNames = _f1e89_(ns4_pingroupnames, null);
                                }
                                else if (input.Name == ns4_signaldirection)
                                {
                                    // The signal direction comes from the id attribute and is
                                    // applied to the text object at the end, if that object is
                                    // built.
                                    signalType = readAttributes(ns4_primitiveid, null);
                                }
                                else if (input.Name == ns4_compnentdef_sym6 && !isSymbolPart)
                                {
                                    if (!input.IsEmptyElement)
                                        _f1eb4_(component, designationLinks);
                                }
                                else if (input.Name == ns4_symbolgraphicdefinition_sym7 && !isSymbolPart)
                                {
                                    // The _e68_ object is created before the children are read, so
                                    // the _e68_-only branches of _f1eb4_ have somewhere to store
                                    // their values.
                                    component._e68_ = new FTComponent._c9b_();
                                    
                                     if (!input.IsEmptyElement)
                                            _f1eb4_(component, designationLinks);
                                }
                                else if (input.Name == ns4_componentdefinition_sym1 && !isSymbolPart)
                                {
                                    if (!input.IsEmptyElement)
                                    {
                                        // Created only for a non-empty element, whose children
                                        // supply the terminal array.
                                        component._e69_ = new FTComponent._c9c_();
                                        component._e69_.terminals = _f1eaf_();
                                    }

                                }
                                else if (input.Name == ns4_conductordefinition_sym2 && !isSymbolPart)
                                {
                                  // Created when the element has attributes or children. The wire
                                  // count defaults to 1, and cables are read only from children.
                                  if (input.HasAttributes || !input.IsEmptyElement)
                                     { 
                                      component._e70_ = new FTComponent._ca0_();
                                      if (input.HasAttributes)
                                            component._e70_._f1816_ = ReadIntAttr(ns4_primitivewire_cnt, 1);

                                        if (!input.IsEmptyElement)
                                            component._e70_.cables = XMLReadCables();

                                     }

                                }
                                else if (input.Name == ns4_conductordefinition_str && !isSymbolPart)
                                {
                                    // Always created for this element, with moving allowed by
                                    // default even when the element is empty.
                                    component._e6f_ = new FTComponent._c9e_();
                                    component._e6f_._f1814_ = ReadBoolAttr(ns4_primitive_can_move, true);
                                    if (!input.IsEmptyElement)
                                        _f1eb2_(component._e6f_);
                                }
                                else if (input.Name == ns4_boundary_sym3)
                                {

                                    // Boundary entries are read for every component type, symbol
                                    // parts included.
                                    if (!input.IsEmptyElement)
                                        _f1ebc_(component);
                                }
                                else if (input.Name == ns4_comment)
                                {

                                    // Code lines are read for every component type.
                                    if (!input.IsEmptyElement)
                                        _f1ebf_(component);
                                }
                                else if (input.Name == ns4_symbolinstance || input.Name == ns4_conText || input.Name == ns4_symbolPart || input.Name == ns4_conEx || input.Name == ns4_text || input.Name == ns4_table || input.Name == ns4_symbolgraphicdefinition || input.Name == ns4_symbolgraphic || input.Name == ns4_terminalDef || input.Name == ns4_component || input.Name == ns4_cableDef || input.Name == ns4_conductordefinition)
                                {
                                    // A nested component element with a non-empty id is read
                                    // recursively with the same collections, so the child is
                                    // registered there as well as added to this component's
                                    // _f17bd_.
                                    if (input.HasAttributes)
                                    {
                                        string UseAlsoAsLinkageToText = readAttributes(ns4_primitiveid);
                                        if (UseAlsoAsLinkageToText != null && UseAlsoAsLinkageToText.Length > 0)
                                        {
                                            FTComponent c1 = _f1ec1_(graphicsById, componentsById, components, designationLinks, componentKey);

                                            if (component._f17bd_ == null)
                                                component._f17bd_ = new _c5f_._c60_<FTComponent>();
                                            component._f17bd_.Add(c1);
                                        }
                                    }
                                      
                                }
                                else
                                    XMLElementUnknown();
                            }
                            else if (input.NodeType == XmlNodeType.EndElement)
                               break;
                        };
                    }
                   
                    // Runs after all children are read and before the text conversion below.
                    _f1f2b_(component);

                    // input.Name still gives the element name here: after the loop the reader is
                    // on this element's end tag, and for an empty element it never moved.
                    if (component._f1539_.Layers != null && component._f1539_.Layers.Length > 0)
                        if (input.Name == ns4_conText)
                        {
							FTComponent._c8e_._c90_ pl = component._f1539_.Layers[0];
                            FTComponent._c8e_._c90_._s20_[] styles = pl._f16f1_;
                            // The conversion happens only when the first style of the first layer
                            // is a Text style; otherwise the layers stay as read.
                            if (styles != null && styles[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
                            {
                                FTComponent._c8e_._c90_._s20_ s = styles[0];
                                // A named component gets text kind _e53_, any other gets Normal.
                                // The italic, underline, ordered-linkage, pin-group and signal
                                // values collected earlier are then copied onto the new text
                                // object.
                                component._f1539_._f172f_ = new FTComponent._c8e_._c8f_(s.texts, s.font_name, s.font_size, s._f6e4_, s._f1622_, s._f1473_, s._f15fc_, s._f15fd_, named ? FTComponent._c8e_._c8f_._f15fe_._e53_ : FTComponent._c8e_._c8f_._f15fe_.Normal);
                                component._f1539_._f172f_._f37e_ = italic;
                                component._f1539_._f172f_._f15ef_ = italicWanted;
                                component._f1539_._f172f_._f15f0_ = underline;
                                // The placeholder or named text replaces the style's text only
                                // when the component is named and the style had some text.
                                if (named && s.text != null && s.text.Length > 0)
                                    component._f1539_._f172f_._f12fc_ = new string[] { namedText };
                                component._f1539_._f172f_._f15f8_ = orderedLinkages;
                                if (pinGroupNames != null)
                                    component._f1539_._f172f_._f15f3_ = pinGroupNames;
                                if (signalType != null)
                                    component._f1539_._f172f_._f9d5_ = signalType;
                                // _f16f2_ is called on the old layer before the layers are
                                // replaced by an empty array, which leaves the text object as the
                                // component's only content.
                                pl._f16f2_();
                                component._f1539_.Layers = new FTComponent._c8e_._c90_[0]; //delete layers
                            }

                        }
                        else if (input.Name == ns4_text)
                        {
                            FTComponent._c8e_._c90_ p = component._f1539_.Layers[0];
                            FTComponent._c8e_._c90_._s20_[] styles = p._f16f1_;
                            if (styles != null && styles[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
                            {
                                FTComponent._c8e_._c90_._s20_ s = styles[0];
                                // A plain text always gets kind _e53_. Its text becomes namedText
                                // whenever the style has text, so an unnamed component shows
                                // "<...>".
                                component._f1539_._f172f_ = new FTComponent._c8e_._c8f_(s.texts, s.font_name, s.font_size, s._f6e4_, s._f1622_, s._f1473_, s._f15fc_, s._f15fd_, FTComponent._c8e_._c8f_._f15fe_._e53_);
                                if (s.text != null && s.text.Length>0)
                                    component._f1539_._f172f_._f12fc_ = new string[] { namedText };
                                if (letterTable != null)
                                    component._f1539_._f172f_._f1244_ = letterTable;
                                p._f16f2_();
                                component._f1539_.Layers = new FTComponent._c8e_._c90_[0]; //delete layers

                            }
                        }
                        else if (input.Name == ns4_table)
                        {
                            FTComponent._c8e_._c90_ p = component._f1539_.Layers[0];
                            FTComponent._c8e_._c90_._s20_[] styles = p._f16f1_;
                            if (styles != null)
                            {
                                // The table kind follows a fixed order, ordered before switching
                                // before unordered before topology. Only the first table found in
                                // that order is attached, even if the element had several.
                                FTComponent._c8e_._c8f_._f15fe_ gral = FTComponent._c8e_._c8f_._f15fe_.Normal;
                                if (styles[0]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
                                {
                                    if (orderedTable != null) gral = FTComponent._c8e_._c8f_._f15fe_._f15f9_;
                                    else if (switchingTable != null) gral = FTComponent._c8e_._c8f_._f15fe_.SwitchingElementsTable;
                                    else if (unorderedTable != null) gral = FTComponent._c8e_._c8f_._f15fe_._f15fa_;
                                    else if (topologyTable != null) gral = FTComponent._c8e_._c8f_._f15fe_._f15fb_;
                                    FTComponent._c8e_._c90_._s20_ s = styles[0];
                                    component._f1539_._f172f_ = new FTComponent._c8e_._c8f_(s.texts, s.font_name, s.font_size, s._f6e4_, s._f1622_, s._f1473_, s._f15fc_, s._f15fd_, gral);
                                    if (s.text != null && s.text.Length > 0)
                                        component._f1539_._f172f_._f12fc_ = new string[] { namedText };
                                    if (orderedTable != null)
                                        component._f1539_._f172f_._f15f9_ = orderedTable;
                                    else if (switchingTable != null)
                                        component._f1539_._f172f_.SwitchingElementsTable = switchingTable;
                                    else if (unorderedTable != null)
                                        component._f1539_._f172f_._f15fa_ = unorderedTable;
                                    else if (topologyTable != null)
                                        component._f1539_._f172f_._f15fb_ = topologyTable;

                                    p._f16f2_();
                                    component._f1539_.Layers = new FTComponent._c8e_._c90_[0]; //delete layers
                                }
                            }

                        }


            // Registered under the id attribute, replacing any component already stored under the
            // same key.
            componentsById[styleId] = component;

            // Nested components were added by their own calls before this one, so children appear
            // in the list ahead of their parent.
            components.Add(component);


            return component;
        }
        // Nothing is read and nothing is registered when the element has no attributes.
        return null;
    }

        #region Names used by the component reader above

        // The component reader names its elements and attributes after their role; each name is
        // the constant the component writer (_f1f4f_ and the writers it calls) uses for it.
        private const string ns4_symbolinstance = _f1d21_;
        /// <summary>
        /// Several of the names below serve both as element names and as attribute names, depending
        /// on where they are read.
        /// </summary>
        private const string ns4_symbolPart = _f1d25_;
        private const string ns4_conEx = _f1d26_;
        private const string ns4_conExout = _f1dc2_;
        private const string ns4_conText = _f1d24_;
        private const string ns4_text = _f1dc0_;
        private const string ns4_table = _f1dc1_;
        private const string ns4_terminalDef = _f1dc6_;
        private const string ns4_terminalDef_id = _f1dc7_;
        private const string ns4_component = _f1dca_;
        private const string ns4_conductordefinition = _f1dcc_;
        private const string ns4_cableDef = _f1d5a_;
        private const string ns4_cableDefcable_id = _f1dce_;
        private const string ns4_symbolgraphicdefinition = _f1dc5_;
        private const string ns4_symbolgraphic = _f1dc4_;

        /// <summary>
        /// Used as the registry key, layer name, group id, parameter name and signal direction, all
        /// read from the same attribute name.
        /// </summary>
        private const string ns4_primitiveid = _f1d62_;
        private const string ns4_primitiveX = _f1cfa_;
        private const string ns4_primitiveY = _f1cfb_;
        private const string ns4_primitivewidth = _f1d05_;
        private const string ns4_primitiveheight = _f1d06_;
        private const string ns4_primitiverotation = _f1d15_;
        private const string ns4_primitivelayer = _f1db0_;
        private const string ns4_primitivevisible_att = _f1db2_;
        private const string ns4_primitivestate_selected = _f1db3_;
        private const string ns4_primitivecolor = _f1cff_;
        private const string ns4_primitiveScalable = _f1e0b_;
        private const string ns4_primitivereference = _f1d5e_;
        private const string ns4_primitivereferenceID = _f1d5f_;
        private const string ns4_primitiveMO = _f1e12_;
        private const string ns4_conIn = _f1e13_;
        private const string ns4_implicit_uniq_name = _f1e14_;
        private const string ns4_primitivename = _f1d65_;
        private const string ns4_primitivegraphic = _f1d3f_;
        private const string ns4_primitivenamed_color = _f1da3_;
        private const string ns4_tableOrderedLinkages = _f1d41_;
        /// <summary>
        /// The generic value attribute read by most of the helpers for the main text, flag or
        /// number of an element.
        /// </summary>
        private const string ns4_primitivevalue = _f1d72_;
        private const string ns4_primitiveitalic = _f1da6_;
        private const string ns4_primitiveitalic_wanted = _f1dfc_;
        private const string ns4_textunderline = _f1dfd_;
        private const string ns4_namedefinition_ref = _f1e18_;
        private const string ns4_primitivehalign = _f1d01_;
        private const string ns4_primitiveurl = _f1d67_;
        private const string ns4_primitivevaluetype = _f1dfa_;
        private const string ns4_primitivewire_cnt = _f1dd3_;
        private const string ns4_primitive_can_move = _f1e42_;

        // symbol graphics
        private const string ns4_graphic = _f1d3d_;
        /// <summary>
        /// Name given to a graphic layer whose element has no id attribute.
        /// </summary>
        private const string ns4_graphic_default = _f1d36_;
        private const string ns4_graphicreference_x = _f1d37_;
        private const string ns4_graphicreference_y = _f1d38_;
        private const string ns4_graphicscale_x = _f1d39_;
        private const string ns4_graphicscale_y = _f1d3a_;

        // connectors of a component
        private const string ns4_primitivegroup = _f1d20_;
        private const string ns4_conEx_des = _f1d94_;
        private const string ns4_source_terminal = _f1cdb_;
        /// <summary>
        /// A source-terminal value equal to this clears _f184f_; any other value sets it.
        /// </summary>
        private const string ns4_primitivepin_start = _f1cde_;
        /// <summary>
        /// Value assumed when a source-terminal element has other attributes but no value
        /// attribute.
        /// </summary>
        private const string ns4_primitivepin_default = _f1cdc_;
        private const string ns4_conex_des_editable = _f1db1_;
        private const string ns4_conex_use_symdes = _f1d95_;
        private const string ns4_conex_des_style = _f1e3c_;
        private const string ns4_syle_matching_children = _f1e3d_;

        // tables
        private const string ns4_symbolletter = _f1d4a_;
        /// <summary>
        /// Read as an element name by the visibility and connector readers, and as an attribute by
        /// the table and boundary checks.
        /// </summary>
        private const string ns4_subtype = _f1d27_;
        private const string ns4_subtype_letter = _f1dbc_;
        private const string ns4_subtype_switching = _f1dbe_;
        private const string ns4_subtype_ordered = _f1dbd_;
        private const string ns4_subtype_unordered = _f1dd0_;
        private const string ns4_subtype_topology = _f1dd1_;

        // parameters: the element is named after the parameter's data type
        private const string ns4_terminal = _f1d6e_;
        private const string ns4_terminal_com_def = _f1d6f_;
        private const string ns4_conductordefinition_pin = _f1d78_;
        /// <summary>
        /// The only name in this list given as a literal rather than a shared constant.
        /// </summary>
        private const string ns4_cable_pin_definition = "VAR";

        // classification
        private const string ns4_visible = _f1d8f_;
        private const string ns4_visible_textsVisible = _f1d90_;
        private const string ns4_visible_partVisible = _f1d91_;

        // part data
        private const string ns4_cpt_def_part = _f1d80_;
        private const string ns4_compnentdef_sym6 = _f1d81_;
        private const string ns4_symbolgraphicdefinition_sym7 = _f1dc9_;
        private const string ns4_componentdefinition_sym1 = _f1dcb_;
        private const string ns4_conductordefinition_sym2 = _f1dcd_;
        private const string ns4_conductordefinition_str = _f1dcf_;
        private const string ns4_conducterDefwire = _f1dd2_;
        private const string ns4_conducterDefwire_id = _f1dd4_;
        private const string ns4_componentpart_nr = _f1d82_;
        private const string ns4_componentsym_name = _f1d83_;
        private const string ns4_componentinfo = _f1d5b_;
        private const string ns4_componentdesignation = _f1d84_;
        /// <summary>
        /// Read as an attribute of terminal definitions and as an element name in the part-data and
        /// connector readers.
        /// </summary>
        private const string ns4_componentdescription = _f1d96_;
        /// <summary>
        /// Also used as the attribute holding a connector style's id reference in _f1eba_.
        /// </summary>
        private const string ns4_componentmanufacturer = _f1e3a_;
        private const string ns4_componentsupplier = _f1e3b_;
        private const string ns4_componentstandard_product = _f1e3e_;
        private const string ns4_componentelectric_connection = _f1e3f_;
        private const string ns4_componentreference = _f1d5c_;
        private const string ns4_style_id = _f1d66_;
        private const string ns4_designationvisible = _f1d87_;
        private const string ns4_designationeditable = _f1d86_;
        private const string ns4_designationx = _f1d88_;
        private const string ns4_designationy = _f1d89_;
        private const string ns4_designationcharacteristic = _f1d8a_;
        private const string ns4_designationprefix = _f1d8d_;
        private const string ns4_designationpostfix = _f1d8e_;
        private const string ns4_designationboxed = _f1d8b_;
        private const string ns4_designationrotate = _f1d8c_;
        private const string ns4_designationID = _f1d5d_;
        private const string ns4_stylestyle = _f1d70_;
        private const string ns4_styleMO = _f1d7c_;
        private const string ns4_styleP0_id = _f1da7_;
        private const string ns4_styleuse_symname2 = _f1d64_;
        private const string ns4_styleuse_global = _f1da8_;
        private const string ns4_styleIDref = _f1d63_;
        private const string ns4_pingroup = _f1d1a_;
        private const string ns4_pingroupnames = _f1d19_;
        private const string ns4_signaldirection = _f1e03_;

        // event handlers
        private const string ns4_boundary_sym3 = _f1de0_;
        private const string ns4_boundary = _f1de1_;
        private const string ns4_primitivewl_type = _f1df0_;
        private const string ns4_boundarytype = _f1dee_;
        private const string ns4_graf_basic = _f1de2_;
        private const string ns4_graf_reference = _f1de3_;
        private const string ns4_graf_aligned = _f1de4_;
        private const string ns4_graf_parallel = _f1de5_;
        private const string ns4_graf_pin_parallel = _f1de6_;
        private const string ns4_conwl_type__none = _f1de7_;
        private const string ns4_conwl_type__arc = _f1de8_;
        private const string ns4_conwl_type__gate = _f1de9_;
        private const string ns4_conwl_type__spoke = _f1dea_;
        private const string ns4_conwl_type__gate_reverse = _f1deb_;

        private const string ns4_comment = _f1df1_;

        // The attribute readers under the names the component reader uses.
        private string readAttributes(string name, string default_value = null) { return _f1e88_(name, default_value); }
        private double ReadDoubleAttr(string name, double default_value = 0) { return _f1e82_(name, default_value); }
        /// <summary>
        /// Unlike the wrappers around it, this one, the id reader and the color reader take no
        /// default, so callers always supply one.
        /// </summary>
        private double ReadScaleAttr(string name, double default_value) { return _f1e83_(name, default_value); }
        private bool ReadBoolAttr(string name, bool default_value = false) { return _f1e98_(name, default_value); }
        private int ReadIntAttr(string name, int default_value = 0) { return _f1e93_(name, default_value); }
        private long ReadIDRef(string name, long default_value) { return _f1e95_(name, default_value); }
        /// <summary>
        /// Calls the underlying reader with null as the default, so callers test the result for
        /// null.
        /// </summary>
        private long[] ReadIDsRef(string name) { return _f1e96_(name, null); }
        private Color ReadColorAttr(string name, Color default_value) { return _f1e99_(name, default_value); }
        private FTComponent._c8e_._f15ba_ ReadScalable(string name, FTComponent._c8e_._f15ba_ default_value) { return _f1e92_(name, default_value); }
        private FTComponent._c8e_._f15bc_ ReadHorizontalAlign(string name, FTComponent._c8e_._f15bc_ default_value) { return _f1e8e_(name, default_value); }
        private FTComponent._f17e5_ ReadDesignationrotate(string name, FTComponent._f17e5_ default_value) { return _f1e8b_(name, default_value); }
        /// <summary>
        /// Called for every child element that no branch handles, in all the loops above.
        /// </summary>
        private void XMLElementUnknown() { _f1f2c_(); }

        #endregion

     }

 }
