/*
 * Serializes drawing components into XML through the shared writer output. Each component becomes
 * one element, with its geometry, state and metadata as attributes and its tables, properties,
 * terminal or cable data, user data, shapes and child components as nested elements. _f1f4f_ is
 * the entry point: it picks the element name from the component kind, writes the attributes, and,
 * unless the instance flag _f1e49_ is set, writes the child elements. Table components go to one
 * of four table writers, among them _f1f4d_ and _f1f4e_. Each element opened with _f1e81_ or
 * output.WriteStartElement is closed by a matching output.WriteEndElement in the same method, so
 * the nesting of calls is the nesting of the XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using GalriVia;

namespace GalriVia {
  public partial class _cf4_ {
    /// <summary>
    /// Writes a wrapper element named by element_name, holding an optional list element and then a
    /// style element. Each style value is compared with a freshly built _c6c_ (fd) and written only
    /// when it differs. Floats are compared through _cd2_._f1b01_ and colors through _cd2_._f1b04_,
    /// not with ==.
    /// </summary>
    private void _f1f4d_(GalriVia._c5f_._c6c_ cable_list_data, string element_name) {
      GalriVia._c5f_._c6c_ fd = new GalriVia._c5f_._c6c_();

      _f1e81_(_f1d4a_);
      _f1e7f_(_f1d27_, element_name);

      // The list part is skipped when the mode equals the enum default. Mode _e4e_ writes one list
      // element carrying the fixed _f1dd7_ value. Any other mode writes one child per string in
      // _f11fe_, but only when _f1201_() is above zero, so an empty list leaves no element.
      if(cable_list_data._f120e_._f11fd_ != default(_c5f_._c68_._f11fc_)) {
        if(cable_list_data._f120e_._f11fd_ == _c5f_._c68_._f11fc_._e4e_) {
          _f1e81_(_f1d97_);
          _f1e7f_(_f1dd6_, _f1dd7_);
          output.WriteEndElement();
        }
        else {
          if(cable_list_data._f120e_._f1201_() > 0) {
            _f1e81_(_f1d97_);
            foreach(string c in cable_list_data._f120e_._f11fe_) {
              _f1e81_(_f1d99_);
              _f1e7f_(_f1d4d_, c);
              output.WriteEndElement();
            }
            output.WriteEndElement();
          }
        }
      }

      // This style element stays open through all the attribute writes below. The first of the two
      // closing calls at the end closes it, and the second closes the wrapper.
      _f1e81_(_f1da2_);

      if(cable_list_data.font_name != fd.font_name)
        _f1e7f_(_f1d1b_, cable_list_data.font_name);

      if(!_cd2_._f1b01_(cable_list_data._f6e3_, fd._f6e3_))
        _f1e66_(_f1d06_, cable_list_data._f6e3_);

      if(cable_list_data._f6e4_ != fd._f6e4_)
        _f1e77_(_f1d01_, cable_list_data._f6e4_);

      if(!_cd2_._f1b04_(cable_list_data._f6e5_, fd._f6e5_))
        _f1e6c_(_f1cff_, cable_list_data._f6e5_);

      // These two values have no fd counterpart and are written whenever the one-argument check
      // _cd2_._f1b02_ returns false.
      if(!_cd2_._f1b02_(cable_list_data._fecc_))
        _f1e66_(_f1e1a_, cable_list_data._fecc_);

      if(!_cd2_._f1b02_(cable_list_data._fecd_))
        _f1e66_(_f1e1b_, cable_list_data._fecd_);

      if(!_cd2_._f1b04_(cable_list_data._fece_, fd._fece_))
        _f1e6c_(_f1d00_, cable_list_data._fece_);

      if(!_cd2_._f1b04_(cable_list_data._f1085_, fd._f1085_))
        _f1e6c_(_f1d09_, cable_list_data._f1085_);

      // This flag is written only when false, so true is never written.
      if(!cable_list_data._fed0_)
        _f1e67_(_f1e1c_, cable_list_data._fed0_);

      if(cable_list_data._fed2_ != fd._fed2_)
        _f1e6a_(_f1d77_, cable_list_data._fed2_);

      // Both flags together write the literal "right, bottom", and one flag alone writes its own
      // constant. With neither flag set, nothing is written. For example, _f6e7_ true and _f6e8_
      // false gives _f1cde_.
      if(cable_list_data._f6e7_ && cable_list_data._f6e8_)
        _f1e7f_(_f1cda_, "right, bottom");
      else if(cable_list_data._f6e7_)
        _f1e7f_(_f1cda_, _f1cde_);
      else if(cable_list_data._f6e8_)
        _f1e7f_(_f1cda_, _f1ce1_);

      output.WriteEndElement();
      output.WriteEndElement();
    }

    /// <summary>
    /// Same layout as _f1f4d_ without the list part: a wrapper element, then a style element whose
    /// attributes are written only when they differ from a fresh _c6d_.
    /// </summary>
    private void _f1f4e_(GalriVia._c5f_._c6d_ switching_table_data, string element_name) {
      GalriVia._c5f_._c6d_ fd = new GalriVia._c5f_._c6d_();

      _f1e81_(_f1d4a_);
      _f1e7f_(_f1d27_, element_name);

      _f1e81_(_f1da2_);

      if(switching_table_data.font_name != fd.font_name)
        _f1e7f_(_f1d1b_, switching_table_data.font_name);

      if(!_cd2_._f1b01_(switching_table_data._f6e3_, fd._f6e3_))
        _f1e66_(_f1d06_, switching_table_data._f6e3_);

      if(switching_table_data._f6e4_ != fd._f6e4_)
        _f1e77_(_f1d01_, switching_table_data._f6e4_);

      if(!_cd2_._f1b04_(switching_table_data._f6e5_, fd._f6e5_))
        _f1e6c_(_f1cff_, switching_table_data._f6e5_);

      // Unlike the other values, this color is compared with Color.Black, not with fd, so it is
      // left out exactly when it is black.
      if(!_cd2_._f1b04_(switching_table_data._f6e6_, System.Drawing.Color.Black))
        _f1e6c_(_f1d00_, switching_table_data._f6e6_);

      if(switching_table_data._f6e7_ && switching_table_data._f6e8_)
        _f1e7f_(_f1cda_, "right, bottom");
      else if(switching_table_data._f6e7_)
        _f1e7f_(_f1cda_, _f1cde_);
      else if(switching_table_data._f6e8_)
        _f1e7f_(_f1cda_, _f1ce1_);

      output.WriteEndElement();
      output.WriteEndElement();
    }

    /// <summary>
    /// Writes one component element and, unless _f1e49_ is set, everything nested under it. It then
    /// recurses through _f17bd_ with the same symbol_refs, shape_ids and flag, so a component tree
    /// becomes an element tree. shape_ids supplies the integer ids passed to _f1f40_, and
    /// symbol_refs supplies optional symbol references.
    /// </summary>
    private void _f1f4f_(FTComponent component, Dictionary<FTComponent,string> symbol_refs , System.Collections.Hashtable shape_ids, bool save_selection_flag) {
      // The order of the tests matters. The six kinds tested first keep their own element even
      // when _f172f_ is set, while any later kind with _f172f_ set becomes _f1d24_. For example,
      // an _e71_ component with _f172f_ set is written as _f1d24_, not _f1dc5_.
      if(component._f1579_ == _c8a_._f1577_._e53_)
        _f1e81_(_f1dc0_);
      else if(component._f1579_ == _c8a_._f1577_.Table)
        _f1e81_(_f1dc1_);
      else if(component._f1579_ == _c8a_._f1577_._e68_)
        _f1e81_(_f1dc6_); //terminal
      else if(component._f1579_ == _c8a_._f1577_._e69_)
        _f1e81_(_f1dca_); //terminal strip
      else if(component._f1579_ == _c8a_._f1577_._e70_)
        _f1e81_(_f1dcc_); //cable bundle
      else if(component._f1579_ == _c8a_._f1577_._e6f_)
        _f1e81_(_f1d5a_); //cable
      else if(component._f1539_._f172f_ != null)
        _f1e81_(_f1d24_);
      else if(component._f1579_ == _c8a_._f1577_._e6a_) {
        // For kind _e6a_, _f17c2_ picks the element name, and the same flag later decides whether
        // the symbol block is written.
        _f1e81_(component._f17c2_ ? _f1d26_ : _f1d25_);
        if(component._f17c6_)
          _f1e67_(_f1dc2_, true);
      }
      else if(component._f1579_ == _c8a_._f1577_._e71_)
        _f1e81_(_f1dc5_);
      else if(component._f1579_ == _c8a_._f1577_._e72_)
        _f1e81_(_f1dc4_);
      else
        _f1e81_(_f1d21_);
      
      // Ids are written as "O" plus the numeric ID, so ID 42 gives "O42". The references below use
      // the same prefix, so they match these ids.
      _f1e7f_(_f1d62_, "O" + component.ID.ToString());
      _f1e66_(_f1cfa_, component._f1539_.origin.X);
      _f1e66_(_f1cfb_, component._f1539_.origin.Y);
      _f1e66_(_f1d05_, component._f1539_.extent.Width);
      _f1e66_(_f1d06_, component._f1539_.extent.Height);
      // Visibility comes from _f15b1_ when _f17e3_ is a _ca3_, and from visible otherwise. The is
      // test is also false for null. In both cases only a hidden state is written.
      if(component._f17e3_ != null && component._f17e3_ is _ca3_) {
        if(!component._f1539_._f15b1_)
          _f1e67_(_f1db2_, false);
      }
      else {
        if(!component._f1539_.visible)
          _f1e67_(_f1db2_, false);
      }
      // Selection is saved only when save_selection_flag asks for it, and only as true.
      if(save_selection_flag)
        if(component._f1539_.state == FTComponent._c8e_.State.Selected)
          _f1e67_(_f1db3_, true);

      if(component._f1539_._f15bb_ != FTComponent._c8e_._f15ba_.Symbols)
        _f1e70_(_f1e0b_, component._f1539_._f15bb_);

      if(component._f15a2_ > 0)
        _f1e74_(_f1d5f_, component._f15a2_);
      if(!String.IsNullOrEmpty(component._f15a3_))
        _f1e7f_(_f1d5e_, component._f15a3_);

      // When _f17c4_ is set, _f1e12_ is always written, with an empty value if _f1583_ is null or
      // empty. The two booleans follow only when true.
      if(component._f17c4_) {
        if(!String.IsNullOrEmpty(component._f1583_))
          _f1e7f_(_f1e12_, component._f1583_);
        else
          _f1e7f_(_f1e12_, "");
        if(component._f1584_)
          _f1e67_(_f1e13_, true);
        if(component._f17c5_)
          _f1e67_(_f1e14_, true);
      }

      if(!String.IsNullOrEmpty(component._f1576_))
        _f1e7f_("fs4-name", component._f1576_);

      // Written for every component, with no null or default check.
      _f1e7f_(_f1d65_, component._f182f_.MoName);
      
      // The defaults are 1 for _f17b_ and _f17c_ and 0 for rotation. Only values that
      // _cd2_._f1b01_ reports as different are written.
      if(!_cd2_._f1b01_(component._f1539_._f17b_, 1))
        _f1e66_(_f1d39_, component._f1539_._f17b_);
      if(!_cd2_._f1b01_(component._f1539_._f17c_, 1))
        _f1e66_(_f1d3a_, component._f1539_._f17c_);
      if(!_cd2_._f1b01_(component._f1539_.rotation, 0))
        _f1e66_(_f1d15_, component._f1539_.rotation);

      // The color is written unless it equals Color.Transparent.
      if(!_cd2_._f1b04_(component._f1539_.color, Color.Transparent))
        _f1e6c_(_f1cff_, component._f1539_.color);

      // This block runs for every kind except _e6a_, and for _e6a_ only when _f17c2_ is true.
      if(component._f1579_ != _c8a_._f1577_._e6a_ || component._f17c2_) {
        // ContainsKey guards the indexer, which would throw for a component with no entry. An
        // entry that is null or empty writes nothing.
        if(symbol_refs.ContainsKey(component)) {
          string sym_ref = symbol_refs[component];
          if(!String.IsNullOrEmpty(sym_ref))
            _f1e7f_(_f1d3f_, sym_ref);
        }

        if(component._f1539_._f172f_ != null) {
          if(component._f1539_._f172f_._f1600_) {
            _f1e67_(_f1da3_, component._f1539_._f172f_._f1600_);
            if(component._f1539_._f172f_._f15f8_ != null && component._f1539_._f172f_._f15f8_.Length > 0)
              _f1e75_(_f1d41_, component._f1539_._f172f_._f15f8_);
            // Only the first element of _f12fc_ is written.
            if(component._f1539_._f172f_._f12fc_ != null && component._f1539_._f172f_._f12fc_.Length > 0)
              _f1e7f_(_f1d72_, component._f1539_._f172f_._f12fc_[0]);
          }

          if(component._f1539_._f172f_._f37e_)
            _f1e67_(_f1da6_, component._f1539_._f172f_._f37e_);
          // _f15ef_ is written only when false, and the other two flags only when true.
          if(!component._f1539_._f172f_._f15ef_)
            _f1e67_(_f1dfc_, component._f1539_._f172f_._f15ef_);
          if(component._f1539_._f172f_._f15f0_)
            _f1e67_(_f1dfd_, component._f1539_._f172f_._f15f0_);
        }

        // With _f1e49_ set, _f1576_ is written a second time under _f1e18_, in addition to the
        // "fs4-name" attribute above.
        if(_f1e49_ && component._f1576_ != null && component._f1576_.Length > 0)
          _f1e7f_(_f1e18_, component._f1576_);
      }
      // The layer is written for every component.
      _f1e6a_(_f1db0_, component._f1539_.layer);

      // From here on everything is child content, so it must come after all of the component
      // element's attribute writes. With _f1e49_ set, the element keeps only its attributes,
      // without even nested components.
      if(!_f1e49_) {
        if(!component._f37c_)
          _f1e67_(_f1dc0_, component._f37c_);

        // Only kind _e67_ writes this mode, and only when it is not Normal.
        if(component._f1579_ == _c8a_._f1577_._e67_ && component._f1539_._f9ca_ != FTComponent._c8e_._f15bc_.Normal)
          _f1e6e_(_f1d01_, component._f1539_._f9ca_);

        if(component._f1579_ == _c8a_._f1577_._e53_) {
          if(component._f1539_._f172f_ != null)
            if(component._f1539_._f172f_._f1244_ != null) {
              _f1f4a_(component._f1539_._f172f_._f1244_, _f1dbc_);
            }
        }

        // At most one table writer runs, chosen by _f15ff_, and each one needs its own data object
        // to be non-null.
        if(component._f1579_ == _c8a_._f1577_.Table) {
          if(component._f1539_._f172f_ != null)
            if(component._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_._f15f9_)
              if(component._f1539_._f172f_._f15f9_ != null)
                _f1f4b_(component._f1539_._f172f_._f15f9_, _f1dbd_);

          if(component._f1539_._f172f_ != null)
            if(component._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_._f15fa_)
              if(component._f1539_._f172f_._f15fa_ != null)
                _f1f4c_(component._f1539_._f172f_._f15fa_, _f1dd0_);

          if(component._f1539_._f172f_ != null)
            if(component._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_._f15fb_)
              if(component._f1539_._f172f_._f15fb_ != null)
                _f1f4d_(component._f1539_._f172f_._f15fb_, _f1dd1_);

          if(component._f1539_._f172f_ != null)
            if(component._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_.SwitchingElementsTable)
              if(component._f1539_._f172f_.SwitchingElementsTable != null)
                _f1f4e_(component._f1539_._f172f_.SwitchingElementsTable, _f1dbe_);
        }

        // Every entry of _f6cb_ goes to _f1f44_ except those whose direction is Output.
        if(component._f182f_._f6cb_ != null) {
          foreach(_cba_._cbb_._cc3_ ct in component._f182f_._f6cb_) {
            if(ct._f19d1_ != _cba_._cbb_._cc3_._f19d0_.Output)
              _f1f44_(ct);
          }
        }

        // _f15f3_ is written as a child element only when _cd2_._f1afa_ returns false for it and
        // _f12fc_.
        if(component._f1539_._f172f_ != null && component._f1539_._f172f_._f15f3_ != null && !_cd2_._f1afa_(component._f1539_._f172f_._f12fc_, component._f1539_._f172f_._f15f3_)) {
          _f1e81_(_f1d1a_);
          _f1e80_(_f1d19_, component._f1539_._f172f_._f15f3_);
          output.WriteEndElement();
        }

        if(component._f1539_._f172f_ != null && component._f1539_._f172f_._f9d5_ != null) {
          _f1e81_(_f1e03_);
          _f1e7f_(_f1d62_, component._f1539_._f172f_._f9d5_);
          output.WriteEndElement();
        }

        // The element opens when any listed field is set or the kind is _e71_, _e68_, _e69_, _e6f_
        // or _e70_. Those five kinds get it even when every field is empty.
        if(component.designation != null || component._f150d_.sym_name != null || component._f150d_.part_nr != null ||
            component._f150d_.description != null || component._f150d_._f181b_ > 0 || component._f1579_ == _c8a_._f1577_._e71_ ||
             component._f1579_ == _c8a_._f1577_._e68_ || component._f1579_ == _c8a_._f1577_._e69_ ||
                 component._f1579_ == _c8a_._f1577_._e6f_ || component._f1579_ == _c8a_._f1577_._e70_) {

          _f1e81_(_f1d80_);

          if(!String.IsNullOrEmpty(component._f150d_.sym_name)) {
            output.WriteStartElement(_f1d83_);
            output.WriteAttributeString(_f1d72_, component._f150d_.sym_name);
            output.WriteEndElement();
          }

          if(!String.IsNullOrEmpty(component._f150d_.part_nr)) {
            output.WriteStartElement(_f1d82_);
            output.WriteAttributeString(_f1d72_, component._f150d_.part_nr);
            output.WriteEndElement();
          }

          // Unlike sym_name and part_nr, _fb1c_ is written even when empty, because only null is
          // checked.
          if(component._f150d_._fb1c_ != null) {
            output.WriteStartElement(_f1d5b_);
            output.WriteAttributeString(_f1d72_, component._f150d_._fb1c_);
            output.WriteEndElement();
          }

          // The attributes go right after this start tag and before any content. _f150e_ becomes
          // an "O"-prefixed reference.
          if(component.designation != null)
          {
            output.WriteStartElement(_f1d84_);
            output.WriteAttributeString(_f1d72_, component.designation);
            if(component._f150e_ != null)
              output.WriteAttributeString(_f1d66_, "O" + component._f150e_.ID.ToString());
            // For _f11a0_, _f11a2_ and _f11a1_, a false guard flag writes the attribute even when
            // the text is missing, with an empty value. A true flag leaves it out.
            if(component._f17f6_._f17e9_ != null) {
              if(component._f17f6_._f17ef_)
                _f1e67_(_f1d87_, true);

              if(!component._f17f6_._f13b0_)
                _f1e67_(_f1d86_, false);

              if(!component._f17f6_._f17eb_)
                if(!String.IsNullOrEmpty(component._f17f6_._f11a0_))
                  output.WriteAttributeString(_f1d88_, component._f17f6_._f11a0_);
                else
                  output.WriteAttributeString(_f1d88_, "");

              if(!component._f17f6_._f17ed_)
                if(!String.IsNullOrEmpty(component._f17f6_._f11a2_))
                  output.WriteAttributeString(_f1d89_, component._f17f6_._f11a2_);
                else
                  output.WriteAttributeString(_f1d89_, "");

              if(component._f17f6_._f17e9_ != null)
                output.WriteAttributeString(_f1d8a_, component._f17f6_._f17e9_);

              // The one-character string "\0" marks these two values as unset, so only that exact
              // string is skipped.
              if(component._f17f6_._f17e8_ != "\0")
                output.WriteAttributeString(_f1d8d_, component._f17f6_._f17e8_);
              if(component._f17f6_._f17ea_ != "\0")
                output.WriteAttributeString(_f1d8e_, component._f17f6_._f17ea_);

              if(!component._f17f6_._f17ec_)
                if(!String.IsNullOrEmpty(component._f17f6_._f11a1_))
                  output.WriteAttributeString(_f1d8b_, component._f17f6_._f11a1_);
                else
                  output.WriteAttributeString(_f1d8b_, "");

              if(component._f17f6_._f17ee_ != FTComponent._f17e5_._e94_)
                _f1e7e_(_f1d8c_, component._f17f6_._f17ee_);

              if(component._f17f6_._f4f8_ > 0)
                _f1e74_(_f1d5d_, component._f17f6_._f4f8_);

              if(!String.IsNullOrEmpty(component._f17f6_._f17e6_))
                _f1e7f_(_f1d5c_, component._f17f6_._f17e6_);
            }
            output.WriteEndElement();
          }

          if(!String.IsNullOrEmpty(component._f150d_.description)) {
            output.WriteStartElement(_f1d96_);
            output.WriteAttributeString(_f1d72_, component._f150d_.description);
            output.WriteEndElement();
          }

          // Each attribute from enumerating _f150d_ is written by _f1f46_ with the same selection
          // flag.
          foreach(FTComponent._c97_ attr in component._f150d_)
            _f1f46_(attr, save_selection_flag);

          output.WriteEndElement();
        }

        // Each option that is present becomes its own child element, with the value in _f1d72_.
        // The booleans are written only when true.
        if(component._f1830_ != null) {
          _f1e81_(_f1d8f_);
          if(component._f1830_._f17ac_ != null) {
            output.WriteStartElement(_f1d27_);
            _f1e7f_(_f1d72_, component._f1830_._f17ac_);
            output.WriteEndElement();
          }
          if(component._f1830_._f17ae_) {
            output.WriteStartElement(_f1d90_);
            _f1e67_(_f1d72_, component._f1830_._f17ae_);
            output.WriteEndElement();
          }
          if(component._f1830_._f17ad_) {
            output.WriteStartElement(_f1d91_);
            _f1e67_(_f1d72_, component._f1830_._f17ad_);
            output.WriteEndElement();
          }
          output.WriteEndElement();
        }

        // _f104c_ is written only when true and _f383_ only when false. A positive _f1510_ writes
        // _f1513_, and a positive _f1516_ writes _f1519_.
        if(component._f1579_ == _c8a_._f1577_._e68_ && component._e68_ != null) { //terminal
    
          _f1e81_(_f1dc9_);
          if(component._e68_._f104c_) {
            output.WriteStartElement(_f1e3e_);
            _f1e67_(_f1d72_, component._e68_._f104c_);
            output.WriteEndElement();
          }
          if(!component._e68_._f383_) {
            output.WriteStartElement(_f1e3f_);
            _f1e67_(_f1d72_, component._e68_._f383_);
            output.WriteEndElement();
          }
          if(!String.IsNullOrEmpty(component._e68_.designation)) {
            output.WriteStartElement(_f1d96_);
            output.WriteAttributeString(_f1d72_, component._e68_.designation);
            output.WriteEndElement();
          }
          if(component._e68_._f1510_ > 0) {
            output.WriteStartElement(_f1e3a_);
            output.WriteAttributeString(_f1d67_, component._e68_._f1513_);
            output.WriteEndElement();
          }
          if(component._e68_._f1516_ > 0) {
            output.WriteStartElement(_f1e3b_);
            output.WriteAttributeString(_f1d67_, component._e68_._f1519_);
            output.WriteEndElement();
          }
          if(!String.IsNullOrEmpty(component._e68_._f1808_)) {
            output.WriteStartElement(_f1dca_);
            output.WriteAttributeString(_f1d72_, component._e68_._f1808_);
            output.WriteEndElement();
          }
          output.WriteEndElement();
        }

        if(component._f1579_ == _c8a_._f1577_._e69_ && component._e69_ != null) { //terminal strip
  
          _f1e81_(_f1dcb_);
          if(component._e69_.terminals != null) {
            foreach(FTComponent._c9c_._c9d_ term in component._e69_.terminals) {
              output.WriteStartElement(_f1dc6_);
              if(!String.IsNullOrEmpty(term._f80_))
                _f1e7f_(_f1d72_, term._f80_);
              // The reference is written with the "O" prefix only when _f65_ is positive. Zero or
              // less writes none.
              if(term._f65_ > 0)
                _f1e7f_(_f1dc7_, "O" + term._f65_.ToString());
              if(!String.IsNullOrEmpty(term._f180b_))
                _f1e7f_(_f1d96_, term._f180b_);
              output.WriteEndElement();
            }
          }
          output.WriteEndElement();
        }

        if(component._f1579_ == _c8a_._f1577_._e70_ && component._e70_ != null) { //cable bundle
    
          _f1e81_(_f1dcd_);
          // The count is written only when above 1, so 0 and 1 both leave it out.
          if(component._e70_._f1816_ > 1)
            _f1e6a_(_f1dd3_, component._e70_._f1816_);
          if(component._e70_.cables != null) {
            foreach(FTComponent._ca0_._ca1_ cab in component._e70_.cables) {
              output.WriteStartElement(_f1d5a_);
              if(!String.IsNullOrEmpty(cab._f80_))
                _f1e7f_(_f1d72_, cab._f80_);
              if(cab._f65_ > 0)
                _f1e7f_(_f1dce_, "O" + cab._f65_.ToString());
              output.WriteEndElement();
            }
          }
          output.WriteEndElement();
        }

        if(component._f1579_ == _c8a_._f1577_._e6f_ && component._e6f_ != null) { //cable
  
          _f1e81_(_f1dcf_);
          // _f1814_ is written only when false.
          if(!component._e6f_._f1814_)
            _f1e67_(_f1e42_, component._e6f_._f1814_);
          if(!String.IsNullOrEmpty(component._e6f_._f1815_)) {
            output.WriteStartElement(_f1dcc_);
            output.WriteAttributeString(_f1d72_, component._e6f_._f1815_);
            output.WriteEndElement();
          }
          if(component._e6f_.wires != null) {
            foreach(FTComponent._c9e_._c9f_ wi in component._e6f_.wires) {
              output.WriteStartElement(_f1dd2_);
              // A wire reference is written only for a positive _f8dc_, as "O" plus the number.
              if(wi._f8dc_ > 0)
                _f1e7f_(_f1dd4_, "O" + wi._f8dc_.ToString());
              output.WriteEndElement();
            }
          }
          output.WriteEndElement();
        }

        //user data
        if(component._f1838_ != null) {
          // The same attribute writer as the properties list, applied to each entry of _f1838_.
          _f1e81_(_f1d81_);
          foreach(FTComponent._c97_ attr in component._f1838_)
            _f1f46_(attr, save_selection_flag);
          output.WriteEndElement();
        }

        // A null or empty _f17b5_ writes no element.
        if(component._f17b5_ != null && component._f17b5_.Count > 0) {
          _f1e81_(_f1de0_);
          foreach(FTComponent._c95_ eh in component._f17b5_)
            _f1f45_(eh);
          output.WriteEndElement();
        }

        if(component._f1539_._f15ad_ != null && component._f1539_._f15ad_.Count > 0) {
          _f1e81_(_f1df1_);
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          // AppendLine ends every line, the last one included, with a newline, and the whole text
          // goes out as a single CDATA section.
          foreach(string s in component._f1539_._f15ad_)
            sb.AppendLine(s);
          output.WriteCData(sb.ToString());
          output.WriteEndElement();
        }

        // One shape_map built from _f1840_ is shared by all the shape writes of this component.
        System.Collections.Hashtable shape_map = new System.Collections.Hashtable(component._f1840_);
        // Shapes missing from shape_ids are skipped, and present ones are written with their
        // integer id.
        foreach(GalriVia._ca3_ s in component) {
          if(shape_ids.ContainsKey(s))
            _f1f40_(s, (int)shape_ids[s], shape_map, save_selection_flag);
        }

        if(component._f17bd_ != null && component._f17bd_.Count > 0) {
          // Child components are written before the end tag below, so they nest inside this
          // element. The recursion goes as deep as the component tree.
          foreach(FTComponent c in component._f17bd_) {
            _f1f4f_(c, symbol_refs, shape_ids, save_selection_flag);
          }
        }
      }
      // Closes the element opened by the kind test at the top, on both the _f1e49_ path and the
      // full path.
      output.WriteEndElement();
    }
  }
}
