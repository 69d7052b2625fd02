/*
 * Implements part of this form's behaviour: moving from the selected element to a related object
 * in the circuit or project, nudging the selection with the arrow keys while snapping to nearby
 * lines, resetting context-menu items, and handlers that forward events to _ff8_ or to other
 * methods of this form. _f2f0_ serves as both a test and an action: with only_check set it returns
 * true once a target exists and changes nothing. The arrow-key path runs from _f340_ into _f31d_.
 * _f31d_ calls _f12c6_ once per run of moves and sets _fe5_; the key-up handler _f342_ closes the
 * run with _f12e9_ and clears the flag. The circuit being edited is _f9f_ throughout.
 */
using System;
using System.Collections.Generic;

namespace EvviVan
{
    public partial class _c8_ : System.Windows.Forms.Form {

        /// <summary>
        /// Finds the object the selected element refers to and brings it into focus. The path
        /// depends on what the selection holds: a cable document's child reference, a shared
        /// _f1583_ block id, a scene symbol's reference key, a matching component type, or a usage
        /// reference or ID lookup. When no single component is selected, a line-link lookup is used
        /// instead. With only_check true it returns true at the first target found. With only_check
        /// false every path ends in false, even after focusing, and any exception also yields
        /// false.
        /// </summary>
        public bool _f2f0_(bool only_check) {
            try {
                GalriVia._c5f_._c60_<GalriVia.FTComponent> cmplist = null;
                // _f143e_(2) only seeds the cable-document case; cmplist stays null unless that
                // case picks a child.
                GalriVia._c5f_._c60_<GalriVia.FTComponent> sel_list = _f9f_._f143e_(2);
                //process refs for cable documents
                if(sel_list != null && sel_list.Count == 1 && sel_list[0]._f17bd_ != null) {
                    // ref_num holds the first positive _f6c_ seen, and only the child that
                    // supplied it goes into cmplist. Later children with the same value are
                    // skipped, while a child with a different value makes the method return false.
                    // Example: refs 5, 5 give cmplist = [first child]; refs 5, 7 return false.
                    long ref_num = 0;
                    foreach(GalriVia.FTComponent cmp in sel_list[0]._f17bd_) {
                        if(cmp._f17ae_) {
                            GalriVia._ca3_ usg = cmp._f184a_();
                            if(usg != null && usg._f1853_ != null && usg._f1853_._f6c_ > 0) {
                                if(ref_num < 1) {
                                    ref_num = usg._f1853_._f6c_;
                                    cmplist = new GalriVia._c5f_._c60_<GalriVia.FTComponent>();
                                    cmplist.Add(cmp);
                                } else {
                                    if(ref_num != usg._f1853_._f6c_) {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                // Without a cable-document pick, the selection from _f1441_(3) is used instead.
                if(cmplist == null) {
                    cmplist = _f9f_._f1441_(3);
                }
                // Exactly one component is required; null, empty or several fall through to the
                // line-link lookup at the end.
                if(cmplist != null && cmplist.Count == 1) {
                    GalriVia.FTComponent cmp = cmplist[0];
                    // In check mode a non-empty _f1583_ counts as a target without testing whether
                    // any other component shares it.
                    if(!string.IsNullOrEmpty(cmp._f1583_)) {
                        if(only_check) {
                            return true;
                        }
                        // _f2d0_ runs before the scan, and exceptions during the scan are
                        // swallowed, so any focusing already done stays in place.
                        _f2d0_();
                        try {
                            // With one entry or fewer nothing is done. Otherwise every other entry
                            // with an equal _f1583_ is highlighted if visible and focused in turn,
                            // so the last match in array order ends up with focus.
                            GalriVia.FTComponent[] cmplist_sclones = _ff8_._fa71_(_f9f_);
                            if(cmplist_sclones != null && cmplist_sclones.Length > 1) {
                                string block_id = cmp._f1583_;
                                foreach(GalriVia.FTComponent cmp_sclone in cmplist_sclones) {
                                    // Reference comparison skips the selected component itself.
                                    if((object)cmp == (object)cmp_sclone) {
                                        continue;
                                    }
                                    if(cmp_sclone._f1583_ == block_id) {
                                        if(cmp_sclone._f1539_.visible) {
                                            cmp_sclone._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                        }
                                        _ff8_._fa72_(cmp_sclone); // change focus
                                    }
                                }
                            }
                        } catch {
                        }
                    } else {
                        // A component with at least two children is split into a base (_f179c_)
                        // and a symbol (_f179d_). One with fewer children but its own _f172f_ acts
                        // as its own symbol with no base. Otherwise neither is set, and the
                        // component-type and usage paths below are tried.
                        GalriVia.FTComponent cmp_base = null;
                        GalriVia.FTComponent cmp_symbol = null;
                        if(cmp._f17bd_ != null && cmp._f17bd_.Count >= 2) {
                            cmp_base = cmp._f179c_();
                            cmp_symbol = cmp._f179d_();
                        } else if(cmp._f1539_._f172f_ != null) {
                            cmp_symbol = cmp;
                        }

                        if(cmp_symbol != null) { // scene element
                            string key_value_ref = "";
                            if(cmp_base != null) {
                                // The base's "Reference" attribute is kept only when its _f172f_
                                // exists with _f1600_ set. Otherwise the first entry of _f12fc_ is
                                // used, or "" when there is none.
                                key_value_ref = cmp_base._f12ef_("Reference");
                                if(cmp_base._f1539_._f172f_ == null || !cmp_base._f1539_._f172f_._f1600_) {
                                    key_value_ref = (cmp_base._f1539_._f172f_ != null
                                            && cmp_base._f1539_._f172f_._f12fc_ != null
                                            && cmp_base._f1539_._f172f_._f12fc_.Length > 0) ?
                                        cmp_base._f1539_._f172f_._f12fc_[0] : "";
                                }
                            }
                            try {
                                // If the symbol's first _f15f6_ name ends with one of three _cd0_
                                // suffixes, the key is replaced by the name minus that suffix. The
                                // suffixes are tested in a fixed order and the first match wins; a
                                // name with none leaves the key unchanged. Failures here are
                                // ignored, so the earlier key survives.
                                if(cmp_symbol != null && cmp_symbol._f1539_._f172f_ != null &&
                                   cmp_symbol._f1539_._f172f_._f15f6_ != null &&
                                   cmp_symbol._f1539_._f172f_._f15f6_.Length > 0 &&
                                   !string.IsNullOrEmpty(cmp_symbol._f1539_._f172f_._f15f6_[0])) {
                                    string symbol_name = cmp_symbol._f1539_._f172f_._f15f6_[0];
                                    if(symbol_name.EndsWith(GalriVia._cd0_._f1acd_)) {
                                        key_value_ref = symbol_name.Substring(0,
                                                                              symbol_name.Length -
                                                                              GalriVia._cd0_._f1acd_.Length);
                                    } else if(symbol_name.EndsWith(GalriVia._cd0_._f1acb_)) {
                                        key_value_ref = symbol_name.Substring(0,
                                                                              symbol_name.Length -
                                                                              GalriVia._cd0_._f1acb_.Length);
                                    } else if(symbol_name.EndsWith(GalriVia._cd0_._f1ad7_)) {
                                        key_value_ref = symbol_name.Substring(0,
                                                                              symbol_name.Length -
                                                                              GalriVia._cd0_._f1ad7_.Length);
                                    }
                                }
                            } catch(Exception) { }
                            // The component's own _f15f8_ takes precedence over the derived key
                            // when _f714_ searches the circuit and project.
                            GalriVia.FTComponent[] investigated_components = null;
                            if(cmp._f1539_._f172f_ != null && cmp._f1539_._f172f_._f15f8_ != null) {
                                investigated_components = GalriVia._c5f_._f714_(cmp._f1539_._f172f_._f15f8_, _f9f_, _ff8_.Project);
                            } else {
                                investigated_components = GalriVia._c5f_._f714_(key_value_ref, _f9f_, _ff8_.Project);
                            }
                            if(investigated_components != null) {
                                foreach(GalriVia.FTComponent inv_cmp in investigated_components) {
                                    // Each match other than cmp is acted on, so with several
                                    // matches _f44d_ and _f1280_ run again before each one, and
                                    // the last one focused keeps focus.
                                    if(inv_cmp != null && (object)cmp != (object)inv_cmp) {
                                        if(only_check) {
                                            return true;
                                        }
                                        GalriVia._c5f_._f44d_(_f9f_, _ff8_.Project, _ff8_._f4fd_);
                                        _f9f_._f1280_();
                                        if(inv_cmp._f1539_.visible) {
                                            inv_cmp._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                        }
                                        _ff8_._fa72_(inv_cmp); // change focus
                                    }
                                }
                            }
                        } else {
                            // This branch applies only when _f1579_ is _e67_ and _f1585_ is set;
                            // the components _ff29_ returns for cmp.ID are matched by their type
                            // attribute. It always returns: false after acting, and false on any
                            // exception. For such a component the usage lookup below is therefore
                            // never reached.
                            if(cmp._f1579_ == GalriVia._c8a_._f1577_._e67_ && cmp._f1585_) {
                                try {
                                    string component_type =
                                        cmp._f1525_(GalriVia._cd0_.
                                                    _f1ad6_); // FTComponent.CommonAttributeComponentType;
                                    // Without a type attribute nothing can be matched.
                                    if(string.IsNullOrEmpty(component_type)) {
                                        return false;
                                    }
                                    GalriVia.FTComponent[] components =
                                        _f9f_._ff29_(false, cmp.ID,
                                                     _ff8_
                                                         .Project);
                                    if(components != null) {
                                        foreach(GalriVia.FTComponent to_select_cmp in components) {
                                            string id_component_type =
                                                to_select_cmp._f1525_(GalriVia._cd0_
                                                                              ._f1ad6_); // FTComponent.CommonAttributeComponentType;
                                            // Every returned component with an equal, non-empty
                                            // type is highlighted if visible and focused in turn.
                                            if(!string.IsNullOrEmpty(id_component_type) &&
                                               component_type == id_component_type) {
                                                if(only_check) {
                                                    return true;
                                                }
                                                GalriVia._c5f_._f44d_(_f9f_, _ff8_.Project, _ff8_._f4fd_);
                                                _f9f_._f1280_();
                                                if(to_select_cmp._f1539_.visible) {
                                                    to_select_cmp._f1539_._f152e_(
                                                        GalriVia.FTComponent._c8e_._f152a_.
                                                              AnimatedHighlighted);
                                                }
                                                _ff8_._fa72_(to_select_cmp); // change focus
                                            }
                                        }
                                    }
                                    return false;
                                } catch {
                                    return false;
                                }
                            }
                            // Usage lookup resolves the usage from _f184a_ to a key component. It
                            // searches across the project when the project's _f1bf4_ includes this
                            // circuit, and within _f9f_ alone otherwise.
                            GalriVia._ca3_ u = cmp._f184a_();
                            if(u != null) {
                                GalriVia._c5f_ t = _f9f_;
                                GalriVia._ca3_ key_get_comp = null;
                                GalriVia._ce9_ p_cp = _ff8_.Project;
                                // t starts as this circuit and is replaced through the out
                                // argument by the circuit where the project lookup found its
                                // result; the several-results case then searches t.
                                if(p_cp != null && p_cp._f1bf4_ != null && p_cp._f1bf4_._f1202_(_f9f_)) {
                                    GalriVia._c8a_ wcmp = null;
                                    // A component with _f17ae_ set is resolved by its usage's
                                    // _f1853_._f6c_; any other is resolved by the usage ID, which
                                    // must give exactly one result.
                                    if(cmp._f17ae_) {
                                        if(u._f1853_ != null) {
                                            wcmp = p_cp._f12de_(u._f1853_._f6c_, out t);
                                        }
                                    } else {
                                        GalriVia._ca3_[] du_clist = p_cp._f12dc_(u.ID, out t);
                                        if(du_clist != null && du_clist.Length == 1) {
                                            wcmp = du_clist[0];
                                        } else {
                                            // When the ID gives several results and _f1837_ is
                                            // set, _f143b_(1, false) on t is checked instead. If
                                            // it returns one item whose _f17e3_ is this very
                                            // usage, _fc78_ is called with it. wcmp stays null
                                            // here, so nothing further is focused.
                                            if(du_clist != null && du_clist.Length > 1) {

                                                if(cmp._f1837_ != null) {
                                                    //find depend devices by level 1
                                                    GalriVia._c5f_._c60_<GalriVia.FTComponent> dvlist =
                                                        t._f143b_(1, false);
                                                    if(dvlist != null && dvlist.Count == 1) {
                                                        // Reference comparison: the item must point at this
                                                        // exact usage object, not an equal one.
                                                        if((object)dvlist[0]._f17e3_ == (object)u) {
                                                            if(only_check) {
                                                                return true;
                                                            }
                                                            _ff8_._fc78_(t, dvlist
                                                                        [0]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Only a result of type _ca3_ is used; any other _c8a_ leaves
                                    // key_get_comp null.
                                    if(wcmp != null && (object)wcmp is GalriVia._ca3_) {
                                        key_get_comp = (GalriVia._ca3_)((object)wcmp);
                                    }
                                } else if(cmp._f17ae_) {
                                    // Outside the project, the same _f6c_ lookup runs on _f9f_
                                    // alone through _f1cb_.
                                    if(u._f1853_ != null) {
                                        key_get_comp = _f9f_._f1cb_(u._f1853_._f6c_);
                                    }
                                } else {
                                    // Same ID rule as the project branch: one result is taken,
                                    // several fall back to the _f143b_ check on _f9f_, and none
                                    // leaves nothing to focus.
                                    GalriVia._ca3_[] du_clist = _f9f_._f12dc_(u.ID);
                                    if(du_clist != null && du_clist.Length == 1) {
                                        key_get_comp = du_clist[0];
                                    } else {
                                        if(du_clist != null && du_clist.Length > 1) {
                                            if(cmp._f1837_ != null) {
                                                //find depend devices by level 1
                                                GalriVia._c5f_._c60_<GalriVia.FTComponent> dvlist = _f9f_._f143b_(1, false);
                                                if(dvlist != null && dvlist.Count == 1) {
                                                    if((object)dvlist[0]._f17e3_ == (object)u) {
                                                        if(only_check) {
                                                            return true;
                                                        }
                                                        _ff8_._fc78_(_f9f_, dvlist[0]);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                // A key component without a component leaves nothing to focus.
                                if(key_get_comp != null && key_get_comp.component != null) {
                                    if(only_check) {
                                        return true;
                                    }
                                    _ff8_._fa72_(key_get_comp.component);
                                }
                            }
                        }
                    }
                } else {
                    // No single component is selected. A single link from _f1437_(2) that has a
                    // _f1853_ is followed by its _f6c_: through the project when it includes this
                    // circuit, otherwise within _f9f_.
                    System.Collections.Generic.List<GalriVia._ca3_> link =
                        _f9f_._f1437_(2);

                    if(link != null && link.Count == 1) {
                        GalriVia._ca3_ cable_link = link[0];
                        if(cable_link._f1853_ != null) {
                            GalriVia._ca3_ o = null;
                            GalriVia._ce9_ ref_doc = _ff8_.Project;
                            if(ref_doc != null && ref_doc._f1bf4_ != null && ref_doc._f1bf4_._f1202_(_f9f_)) {
                                GalriVia._c5f_ ref_tft = _f9f_;
                                GalriVia._c8a_ x = ref_doc._f12de_(cable_link._f1853_._f6c_, out ref_tft);
                                if(x != null && (object)x is GalriVia._ca3_) {
                                    o = (GalriVia._ca3_)((object)x);
                                }
                            } else {
                                o = _f9f_._f1cb_(cable_link._f1853_._f6c_);
                            }
                            if(o != null && o.component != null) {
                                if(only_check) {
                                    return true;
                                }
                                _ff8_._fa72_(o.component);
                            }
                        }
                    }
                }
            } catch(Exception) {
            }

            // Reached after any action, after failed lookups and after swallowed exceptions, so a
            // false result alone does not tell whether focus moved.
            return false;
        }

        /// <summary>
        /// _f2f4_ to _f307_ pass sender and arguments unchanged to matching methods of _ff8_, where
        /// the behaviour for those events is implemented.
        /// </summary>
        private void _f2f4_(object sender, System.EventArgs e) {
            _ff8_._fbcd_(sender, e);
        }

        private void _f2f5_(object sender, System.EventArgs e) {
            _ff8_._fbcf_(sender, e);
        }

        private void _f2f6_(object sender, System.EventArgs e) {
            _ff8_._fbd0_(sender, e);
        }
        private void _f2f7_(object sender, System.EventArgs e) {
            _ff8_._fbce_(sender, e);
        }
        private void _f2f8_(object sender, System.EventArgs e) => _ff8_._f5ac_(sender, e);
        private void _f2f9_(object sender, System.EventArgs e) => _ff8_._f4c2_(sender, e);

        private void _f2fa_(object sender, System.EventArgs e) => _ff8_._f4c4_(sender, e);

        private void _f2fb_(object sender, System.EventArgs e) => _ff8_._f4c3_(sender, e);

        private void _f2fc_(object sender, System.EventArgs e) => _ff8_._fbca_(sender, e);

        private void _f2fd_(object sender, System.EventArgs e) => _ff8_._fbcb_(sender, e);

        private void _f2fe_(object sender, System.EventArgs e) => _ff8_._fbcc_(sender, e);

        private void _f2ff_(object sender, System.EventArgs e) => _ff8_._fbc7_(sender, e);

        private void _f300_(object sender, System.EventArgs e) => _ff8_._fbc8_(sender, e);

        private void _f301_(object sender, System.EventArgs e) => _ff8_._fbc9_(sender, e);

        private void _f302_(object sender, System.EventArgs e) => _ff8_._fc00_(sender, e);

        private void _f303_(object sender, System.EventArgs e) => _ff8_._fc01_(sender, e);

        private void _f304_(object sender, System.EventArgs e) => _ff8_._fc02_(sender, e);

        private void _f305_(object sender, System.EventArgs e) => _ff8_._fbff_(sender, e);

        private void _f306_(object sender, System.EventArgs e) => _ff8_._fbd2_(sender, e);

        private void _f307_(object sender, System.EventArgs e) => _ff8_._fbd3_(sender, e);

        #region _f308_

        /// <summary>
        /// Each time this runs, the goto and cross-reference items return to their default text
        /// from _c81_._f14bb_, disabled and with no Tag. The add-to-user-database dropdown is also
        /// emptied, so entries from an earlier use do not remain. _c81_._fdd0_ then receives every
        /// item of contextMenuComponent.
        /// </summary>
        private void _f308_(object sender, System.ComponentModel.CancelEventArgs e) {
            ContextMenuAddToUserDb.DropDownItems.Clear();
            ContextMenuItemGotoObject.DropDownItems.Clear();
            ContextMenuItemGotoObject.Text = GalriVia._c81_._f14bb_("~MenuItemGotoObject");
            ContextMenuItemGotoObject.Enabled = false;
            ContextMenuItemGotoObject.Tag = null;

            ContextMenuItemInsertCrossReference.DropDownItems.Clear();
            ContextMenuItemInsertCrossReference.Text = GalriVia._c81_._f14bb_("~MenuItemInsertCrossReference");
            ContextMenuItemInsertCrossReference.Enabled = false;
            ContextMenuItemInsertCrossReference.Tag = null;

            GalriVia._c81_._fdd0_(contextMenuComponent.Items);
        }

        /// <summary>
        /// Moves the selection by (_f1b6_, _f1b7_), X first and Y second as the arrow keys pass
        /// them, after letting _f12b1_ adjust the delta to nearby lines. Components and the stored
        /// segments of selected lines are handled separately, and each snapping pass may change the
        /// delta. Nothing happens without a circuit or a selection.
        /// </summary>
        private void _f31d_(double _f1b6_, double _f1b7_) {
            if(_f9f_ != null) {
                // _f143d_ runs before the lists are read. cmplist (_f143c_) holds the components
                // that are moved; lnlist_full (_f1436_(-1)) holds the lines whose stored segment
                // moves.
                _f9f_._f143d_();
                GalriVia._c5f_._c60_<GalriVia.FTComponent> cmplist = _f9f_._f143c_();
                System.Collections.Generic.List<GalriVia._c86_> lnlist_full = _f9f_._f1436_(-1);
                if(cmplist.Count > 0 || lnlist_full.Count > 0) {
                    using(CreateGraphics()) {
                        GalriVia.FTComponent._c8e_._c90_._c91_ dsm =
                            new GalriVia.FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
                        // _fe5_ marks a run of moves already in progress, so _f12c6_ runs only on
                        // the first move; _f342_ ends the run on key release.
                        if(!this._fe5_) {
                            _f9f_._f12c6_();
                            this._fe5_ = true;
                        }
                        // cmplist_full only decides whether component snapping is tried;
                        // cmplist_selected is what _f12b1_ measures against.
                        _f9f_._f12c8_();
                        GalriVia._c5f_._c60_<GalriVia.FTComponent> cmplist_full =
                            _f9f_._f1438_();
                        GalriVia._c5f_._c60_<GalriVia.FTComponent> cmplist_selected =
                            _f9f_._f1440_(-1);
                        if(cmplist_full.Count > 0) {
                            // Working copies keep the requested delta intact, so the suggestion
                            // can be compared with it and a grid retry can start again from it.
                            double _f1b6_2 = _f1b6_;
                            double _f1b7_2 = _f1b7_;
                            _f14b_(false);
                            GalriVia._s16_[] _f12c3_;
                            GalriVia._s16_[] _f12c4_;
                            // The first search runs with the Grid flag removed from the _f9e3_
                            // mode. Only if it finds nothing and Grid is set does a second search
                            // run with Grid alone, from the original delta.
                            bool find_lines =
                                _f9f_._f12b1_(cmplist_selected, ref _f1b6_2, ref _f1b7_2, out _f12c3_, out _f12c4_,
                                   _ff8_._fa5f_._f9e0_(_f9f_._f1190_),
                                   _ff8_._fa5f_._f9e2_(), out _fda_,
                                   _ff8_._fa5f_._f9e3_
                                 & ~GalriVia._c5f_._f119b_.Grid);
                            if(!find_lines &&
                                (_ff8_._fa5f_._f9e3_
                                 & GalriVia._c5f_._f119b_.Grid) !=
                                0) //если линии prjd не найдены, но искали по линиям сетки
                            {
                                _f1b6_2 = _f1b6_;
                                _f1b7_2 = _f1b7_;
                                find_lines = _f9f_._f12b1_
                                                 (cmplist_selected, ref _f1b6_2, ref _f1b7_2, out _f12c3_, out _f12c4_,
                                                  _ff8_._fa5f_._f9e0_(_f9f_._f1190_),
                                                  _ff8_._fa5f_._f9e2_(), out _fda_,
                                                  GalriVia._c5f_._f119b_.Grid);
                            }
                            if(find_lines) {


                                // A suggested delta that _f1b02_ flags becomes 0, and 0 is never
                                // adopted below, since the checks need a strictly signed value.
                                if(GalriVia._cd2_._f1b02_(_f1b6_2)) {
                                    _f1b6_2 = 0;
                                }//если дельта оказалась NaN
                                if(GalriVia._cd2_._f1b02_(_f1b7_2)) {
                                    _f1b7_2 = 0;
                                }

                                // A suggestion is adopted per axis only if it has the same sign as
                                // the request and is less than twice its size. Example: a request
                                // of 6 takes 4 or 10 but not 12 or -2; a request of -6 takes -10
                                // but not -12.
                                if(_f1b6_ > 0 && _f1b6_2 > 0 && _f1b6_2 < 2 * _f1b6_) {
                                    _f1b6_ = _f1b6_2;
                                } else if(_f1b6_ < 0 && _f1b6_2 < 0 && _f1b6_2 > 2 * _f1b6_) {
                                    _f1b6_ = _f1b6_2;
                                }

                                if(_f1b7_ > 0 && _f1b7_2 > 0 && _f1b7_2 < 2 * _f1b7_) {
                                    _f1b7_ = _f1b7_2;
                                } else if(_f1b7_ < 0 && _f1b7_2 < 0 && _f1b7_2 > 2 * _f1b7_) {
                                    _f1b7_ = _f1b7_2;
                                }

                                // Guide lines are kept only for an axis where _f1b01_ holds
                                // between the final and the suggested delta. _f12c3_ goes with the
                                // Y delta into _fa9_, and _f12c4_ with the X delta into _faa_.
                                if(_f12c3_ != null && //это линии, вдоль которых осуществляется перемещение
                                    GalriVia._cd2_._f1b01_(_f1b7_, _f1b7_2))
                                {
                                    foreach(GalriVia._s16_ lne in _f12c3_) {
                                        GalriVia._s18_ r = new GalriVia._s18_(lne._f189_, lne.p2);
                                        r.Inflate(1, 1);
                                        _fa9_.Add(new GalriVia._s16_(lne._f189_, lne.p2));
                                    }
                                }
                                if(_f12c4_ != null && //это линии, вдоль которых осуществляется перемещение
                                    GalriVia._cd2_._f1b01_(_f1b6_, _f1b6_2)) {
                                    foreach(GalriVia._s16_ lne in _f12c4_) {
                                        GalriVia._s18_ r = new GalriVia._s18_(lne._f189_, lne.p2);
                                        r.Inflate(1, 1);
                                        _faa_.Add(new GalriVia._s16_(lne._f189_, lne.p2));
                                    }
                                }
                            }
                        }

                        #region lines article

                        // Only the first selected line is snapped, through its stored segment
                        // _f8dd_, and snapping starts from the delta the component pass may
                        // already have changed.
                        if(lnlist_full.Count > 0) {
                            //find lines by selected full_line
                            double _f1b6_2 = _f1b6_;
                            double _f1b7_2 = _f1b7_;
                            GalriVia._c86_ full_line = lnlist_full[0];
                            // A stored index must lie between 1 and the point count minus 1; any
                            // other value is written back as -1, and the line is neither snapped
                            // nor moved. Example: with 4 points, 3 is kept, while 4 or 0 become
                            // -1.
                            int snap_index = full_line._f1539_._f8dd_;
                            if(snap_index <= 0 || snap_index >= full_line._f1539_.point.Count) {
                                snap_index = full_line._f1539_._f8dd_ = -1;
                            }
                            if(snap_index > 0) {
                                // The segment ending at snap_index is passed to _f12b1_ in place
                                // of the selected components, with the same two-pass grid search
                                // and adoption rule as above.
                                GalriVia.PointD snap_pt0 = full_line._f1545_(snap_index - 1);
                                GalriVia.PointD snap_pt1 = full_line._f1545_(snap_index);
                                _f14b_(false);
                                GalriVia._s16_[] _f12c3_;
                                GalriVia._s16_[] _f12c4_;
                                bool find_lines = _f9f_._f12b1_
                                                      (new GalriVia._s16_(snap_pt0, snap_pt1), ref _f1b6_2, ref _f1b7_2,
                                                       out _f12c3_, out _f12c4_,
                                                       _ff8_._fa5f_._f9e0_(_f9f_._f1190_),
                                                       _ff8_._fa5f_._f9e2_(), out _fda_,
                                                       _ff8_._fa5f_._f9e3_
                                                     & ~GalriVia._c5f_._f119b_.Grid);
                                if(!find_lines &&
                                    (_ff8_._fa5f_._f9e3_ &
                                     GalriVia._c5f_._f119b_.Grid) != 0) {
                                    _f1b6_2 = _f1b6_;
                                    _f1b7_2 = _f1b7_;
                                    find_lines = _f9f_._f12b1_
                                                     (new GalriVia._s16_(snap_pt0, snap_pt1), ref _f1b6_2, ref _f1b7_2,
                                                      out _f12c3_, out _f12c4_,
                                                      _ff8_._fa5f_._f9e0_(_f9f_._f1190_),
                                                      _ff8_._fa5f_._f9e2_(), out _fda_,
                                                      GalriVia._c5f_._f119b_.Grid);
                                }
                                if(find_lines) {


                                    if(GalriVia._cd2_._f1b02_(_f1b6_2)) {
                                        _f1b6_2 = 0;
                                    }//если дельта оказалась NaN
                                    if(GalriVia._cd2_._f1b02_(_f1b7_2)) {
                                        _f1b7_2 = 0;
                                    }

                                    if(_f1b6_ > 0 && _f1b6_2 > 0 && _f1b6_2 < 2 * _f1b6_) {
                                        _f1b6_ = _f1b6_2;
                                    } else if(_f1b6_ < 0 && _f1b6_2 < 0 && _f1b6_2 > 2 * _f1b6_) {
                                        _f1b6_ = _f1b6_2;
                                    }

                                    if(_f1b7_ > 0 && _f1b7_2 > 0 && _f1b7_2 < 2 * _f1b7_) {
                                        _f1b7_ = _f1b7_2;
                                    } else if(_f1b7_ < 0 && _f1b7_2 < 0 && _f1b7_2 > 2 * _f1b7_) {
                                        _f1b7_ = _f1b7_2;
                                    }

                                    if(_f12c3_ != null && //это линии, вдоль которых осуществляется перемещение
                                        GalriVia._cd2_._f1b01_(_f1b7_, _f1b7_2)) {
                                        foreach(GalriVia._s16_ lne in _f12c3_) {
                                            GalriVia._s18_ r = new GalriVia._s18_(lne._f189_, lne.p2);
                                            r.Inflate(1, 1);
                                            _fa9_.Add(new GalriVia._s16_(lne._f189_, lne.p2));
                                        }
                                    }
                                    if(_f12c4_ != null && //это линии, вдоль которых осуществляется перемещение
                                        GalriVia._cd2_._f1b01_(_f1b6_, _f1b6_2)) {
                                        foreach(GalriVia._s16_ lne in _f12c4_) {
                                            GalriVia._s18_ r = new GalriVia._s18_(lne._f189_, lne.p2);
                                            r.Inflate(1, 1);
                                            _faa_.Add(new GalriVia._s16_(lne._f189_, lne.p2));
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        // The final delta, possibly adjusted by both passes, is applied to each
                        // component in cmplist through _f15d2_.
                        foreach(GalriVia.FTComponent _cmp in cmplist) {
                            _cmp._f1539_._f15d2_(_f1b6_, _f1b7_);
                        }

                        foreach(GalriVia._c86_ l_cmp in lnlist_full) {
                            // Same index check as above; only the two points of the stored segment
                            // move.
                            int pt_indx = l_cmp._f1539_._f8dd_;
                            if(pt_indx <= 0 || pt_indx >= l_cmp._f1539_.point.Count) {
                                pt_indx = l_cmp._f1539_._f8dd_ = -1;
                            }
                            if(pt_indx > 0) {
                                GalriVia.PointD p10d_current = l_cmp._f1539_.point[pt_indx - 1];
                                GalriVia.PointD p11d_current = l_cmp._f1539_.point[pt_indx];
                                // If _f1b01_ holds for the endpoints' Y values the X shift is
                                // dropped, and if it holds for their X values the Y shift is
                                // dropped, so a horizontal or vertical segment slides only across
                                // itself. Example: (10,20)-(50,20) moved by (6,6) becomes
                                // (10,26)-(50,26).
                                bool lockedY = GalriVia._cd2_._f1b01_(p10d_current.Y, p11d_current.Y);
                                bool lockedX = GalriVia._cd2_._f1b01_(p10d_current.X, p11d_current.X);
                                double _f1b6__2 = lockedY ? 0 : _f1b6_;
                                double _f1b7__2 = lockedX ? 0 : _f1b7_;

                                l_cmp._f1539_.point[pt_indx - 1] =
                                    new GalriVia.PointD(p10d_current.X + _f1b6__2, p10d_current.Y + _f1b7__2);
                                l_cmp._f1539_.point[pt_indx] =
                                    new GalriVia.PointD(p11d_current.X + _f1b6__2, p11d_current.Y + _f1b7__2);

                                // When the segment ends at the last point, the last entry of
                                // _f152b_ is appended, so the moved segment is no longer the
                                // line's end. With two points and index 1, both this and the start
                                // case apply: one point is appended, (0,0) is inserted, and the
                                // stored index becomes 2.
                                if((pt_indx == (l_cmp._f1539_.point.Count - 1))) {
                                    l_cmp._f1539_.point.Add(l_cmp._f1539_._f152b_[l_cmp._f1539_._f152b_.Length - 1]);
                                }
                                // The same applies at the start. The point 0,0, where a line's
                                // points start at its connector, is inserted at index 0, and the
                                // stored index is incremented first so that it still addresses the
                                // same segment after the shift.
                                if(pt_indx == 1) {
                                    l_cmp._f1539_._f8dd_++;
                                    l_cmp._f1539_.point.Insert(0, new GalriVia.PointD(0, 0));
                                }
                            }
                        }

                        // _f1250_ then runs for each component from _f1438_, with _ff8_._fb24_
                        // passed as the status-text delegate.
                        cmplist = _f9f_._f1438_();
                        foreach(GalriVia.FTComponent cmp in cmplist) {
                            _f9f_._f1250_(null, new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), cmp);
                        }
                    }
                    // _ffe_(false) runs once for the whole move, after the graphics scope has
                    // closed.
                    _ffe_(false);
                }
            }
        }

        /// <summary>
        /// The arrow keys (Keys values 37 to 40) move the selection 6 units through _f31d_, with
        /// Left and Up passing negative values. Home (36), End (35) and Backspace (8) go to _ff8_.
        /// Setting IsInputKey lets these keys reach the key handlers instead of being taken for
        /// focus navigation. Shift (16) and Control (17) only trigger a repaint.
        /// </summary>
        private void _f340_(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e) {
            bool update_need = false;
            if(e.KeyValue == 37) {
                e.IsInputKey = true;
                _f31d_(-6, 0);
                update_need = true;
            } else if(e.KeyValue == 38) {
                e.IsInputKey = true;
                _f31d_(0, -6);
                update_need = true;
            } else if(e.KeyValue == 39) {
                e.IsInputKey = true;
                _f31d_(6, 0);
                update_need = true;
            } else if(e.KeyValue == 40) {
                e.IsInputKey = true;
                _f31d_(0, 6);
                update_need = true;
            } else if(e.KeyValue == 36) {
                e.IsInputKey = true;
                _ff8_._fbfe_(sender, e);
            } else if(e.KeyValue == 35) {
                e.IsInputKey = true;
                _ff8_._fb2b_(sender, e);
            } else if(e.KeyValue == 8) {
                e.IsInputKey = true;
                _ff8_._fb2c_(sender, e);
            } else if(e.KeyValue == 16 || e.KeyValue == 17) {
                Invalidate();
            }
            // _f11a3_ runs only after an arrow move, not for the other keys.
            if(update_need) {
                _f9f_._f11a3_();
            }
        }

        /// <summary>
        /// On key release, a pending run of arrow moves is closed with _f12e9_ under the
        /// "~ActionMoveObjects" text, and then _f127f_ and _ff8_._fa81_ run. Without a pending run,
        /// only those two calls happen.
        /// </summary>
        public void _f342_(object sender, System.Windows.Forms.KeyEventArgs e) {
            if(_fe5_) {
                _f9f_._f12e9_("~ActionMoveObjects", true);
                _fe5_ = false;
            }
            _f9f_._f127f_();
            _ff8_._fa81_();
        }

        private void _f343_(object sender, System.EventArgs e) => _f2d0_();

        /// <summary>
        /// The page count of the circuit changed: the panels are laid out again and redrawn.
        /// </summary>
        public void _f344_() {
            _f2dd_(this, EventArgs.Empty);
            Invalidate();
        }

        /// <summary>
        /// The view moved or was repainted: the rulers follow it.
        /// </summary>
        public void _f345_() {
            if(RulerH.Visible) RulerH.Invalidate();
            if(RulerV.Visible) RulerV.Invalidate();
        }
        /// <summary>
        /// _f346_ and _f347_ paint the horizontal and vertical rulers through PaintRuler; a scroll
        /// (_f364_) invalidates whichever ruler is visible.
        /// </summary>
        private void _f346_(object sender, System.Windows.Forms.PaintEventArgs e) => _f348_();

        private void _f347_(object sender, System.Windows.Forms.PaintEventArgs e) => _f358_();

        private void _f348_() => PaintRuler(RulerH, true);

        private void _f358_() => PaintRuler(RulerV, false);
        private void _f364_(object sender, System.Windows.Forms.ScrollEventArgs e) => _f345_();
        /// <summary>
        /// _f365_ to _f368_ forward key events unchanged to this form's own key handlers.
        /// </summary>
        private void _f365_(object sender, System.Windows.Forms.KeyPressEventArgs e) => _f2c8_(sender, e);

        private void _f366_(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e) => _f340_(sender, e);

        private void _f367_(object sender, System.Windows.Forms.KeyEventArgs e) => _f342_(sender, e);

        private void _f368_(object sender, System.Windows.Forms.KeyEventArgs e) => _f2d2_(sender, e);

        /// <summary>
        /// A divider bar's stops were moved: they are stored as the circuit's page dividers
        /// (horizontal bar: columns, vertical bar: rows) and the drawing is redrawn.
        /// </summary>
        private void _f369_(object sender, double[] tab_stops) {
            // Stops from a sender other than the two bars are not stored, but they still cause the
            // redraw.
            if(_f9f_ == null) return;
            if(sender == pageSplitterH) _f9f_._f1248_._f14e6_ = tab_stops;
            else if(sender == pageSplitterV) _f9f_._f1248_._f14e4_ = tab_stops;
            _ffe_(false);
        }
        private void _f36f_(object sender, System.EventArgs e) => _f370_();

        /// <summary>
        /// Opens the circuit properties on the page divider tab, then lays out the divider bars
        /// again.
        /// </summary>
        private void _f370_() {
            _ff8_._fbb2_(_f9f_, _c58_._f109c_._e44_);
            _f2dd_(this, EventArgs.Empty);
            _ffe_(false);
        }
        /// <summary>
        /// _f278_ runs first, then _ffe_(false) and _ff8_._fa81_, in that order.
        /// </summary>
        private void _f371_(object sender, System.EventArgs e) {
            _f278_();
            _ffe_(false);
            _ff8_._fa81_();
        }
        /// <summary>
        /// _f10_ is disposed only on explicit disposal, not from a finalizer, and before the base
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && _f10_ != null) {
                _f10_.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
