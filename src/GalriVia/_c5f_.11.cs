/*
 * Builds an export table from drawing components and prepares components for export. The long
 * _f13f4_ overload makes four passes over comps to collect column headers: a code column, then
 * attribute and connector columns from components, then the same from lines reached through their
 * pins. It then fills one string row per exported component, followed by one row per line. _f13fb_
 * records an end type on pins of wire-kind components, _f13fc_ reads that type to attach symbols
 * built by _f140f_, and the MoName that _f140f_ stamps is one of the values _f13fb_ checks for.
 * _f450_ and _f1405_ share FindTextSpot and use per-layer done flags so each text spot is claimed
 * at most once per component; both hand the claimed spots back to each layer through _f172e_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using System.Diagnostics.CodeAnalysis;
using System.Management;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq;

namespace GalriVia
{
    /// <summary>
    /// Summary of export file for user document purposes.
    /// </summary>
    public partial class _c5f_
    {
        /// <summary>
        /// Convenience overload that passes null references and a default ref_tree, so the full
        /// overload computes both from prj itself.
        /// </summary>
        public static _s10_ _f13f4_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj,
            _c61_[] Layers, bool _fd27_, BackgroundWorker _f165f_)
        {
            return _f13f4_(comps, _fa9e_, prj, null, default(_ce9_._s2e_), Layers, _fd27_, _f165f_);
        }

        /// <summary>
        /// Returns a _s10_ whose _f11ec_ holds the column headers and whose lines holds rows:
        /// components from cexp first, then lines from exp_lines. _f11eb_ becomes true only when
        /// every row has been filled. A cancellation request returns early with _f11eb_ false, and
        /// by then _f11ec_ and part of lines may already be set.
        /// </summary>
        public static _s10_ _f13f4_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj,
            _c8a_._c8c_ references, _ce9_._s2e_ ref_tree, _c61_[] Layers, bool _fd27_, BackgroundWorker _f165f_)
        {
            var response = default(_s10_);
            // When _fa9e_._f1194_ is set, nothing is built and the default response comes back
            // with _f11eb_ false and null columns and lines.
            if (_fa9e_._f1194_)
                return response;

            #region Prepare data

            // Reached with null references through the short overload; prj._f1bfc_ then supplies
            // both references and ref_tree, overwriting the ref_tree parameter.
            if (references == null)
                prj._f1bfc_(_fa9e_, out ref_tree, out references, true, true, true, true, true);

            // Set to false before any work starts, so every cancellation return below reports the
            // export as incomplete.
            response._f11eb_ = false;

            // Columns are appended in pass order: the code column, component attributes, component
            // connectors, line attributes, line connectors; within each group, the order in which
            // each value is first seen.
            var column_list = new List<_sf_>(100); // Set start capacity to avoid slow allocations
            // Initialize list of components to be exported from reference list
            var cexp = new _c60_<FTComponent>(comps.Count, comps._f1190_);
            // Lines are gathered separately because they are reached through component pins, not
            // through comps directly.
            var exp_lines = new List<_c86_>(comps.Count);

            // Start the list of connector type columns (identical with text columns for components)
            {
                // Both text and _f570_ hold _cd0_._f1ac7_; the row-building loops locate this
                // column by comparing _f570_ against _cd0_._f1ac7_ to place each designation.
                var code = new _sf_
                {
                    text = _cd0_._f1ac7_,
                    _f570_ = _cd0_._f1ac7_,
                };
                // _f11ea_ is set on the code column and on attribute columns, but not on the
                // connector columns created later, which carry only text.
                code._f11ea_ = true;
                column_list.Add(code);
            }

            // Collect columns for components
            foreach (FTComponent comp in comps)
                if (comp._f37c_ && !comp._f17ce_ && !comp._f17c3_ && !comp._f1585_)
                {
                    int layer = comp._f1539_.layer;
                    // Layer filter shared by all four passes: with Layers null every component
                    // passes; otherwise the layer must lie between 1 and 255 and either _fd27_ is
                    // set, the Layers entry is null, or that entry is visible. For example, layer
                    // 0 is excluded whenever Layers is given.
                    if (Layers == null || (layer > 0 && layer <= 255 && layer >= 1 && (_fd27_ || Layers[layer] == null || Layers[layer].visible)))
                    {
                        // Components flagged _f17c4_ and those of kind _e72_ or LineEnd are
                        // skipped; the rest must be visible unless their kind is _e69_ or _e70_.
                        if (!comp._f17c4_ &&
                            comp._f1579_ != _c8a_._f1577_._e72_ &&
                            comp._f1579_ != _c8a_._f1577_.LineEnd)
                            if (comp._f1539_.visible || comp._f1579_ == _c8a_._f1577_._e69_ ||
                                comp._f1579_ == _c8a_._f1577_._e70_)
                            {
                                // Cancellation is checked per qualifying component, so a long list
                                // stops promptly while _f11eb_ is still false.
                                if (_f165f_ != null && _f165f_.CancellationPending)
                                    return response;
                                // A component gets a row when it has a designation and no _f17e3_
                                // link, even if it has no attributes. Text labels created by
                                // _f450_ carry _f17e3_, so they never qualify here.
                                if (comp._f17e3_ == null && comp.designation != null && !comp._f17c3_)
                                    cexp.Add(comp);
                                // Components with attributes also get a row, even without a
                                // designation; the Contains check keeps a component that qualified
                                // on both counts from getting two rows.
                                if (comp._f150d_._f181b_ > 0)
                                {
                                    if (!cexp.Contains(comp))
                                        cexp.Add(comp);
                                    foreach (FTComponent._c97_ attr in comp._f150d_)
                                    {
                                        // Only non-empty values create a column, so an attribute
                                        // id produces a column only if at least one exported item
                                        // has a value for it. Ids already reported present by
                                        // _s10_._f11ed_ are skipped.
                                        if (!string.IsNullOrEmpty(attr.value) &&
                                            !_s10_._f11ed_(column_list, attr.id))
                                        {
                                            var column = new _sf_
                                            {
                                                text = attr.name,
                                                _f570_ = attr.id
                                            };
                                            column._f11ea_ = true;
                                            column_list.Add(column); // Add if not a duplicate
                                        }
                                    }
                                }
                            }
                    }
                }

            // Collect columns for connectors of components; have to be careful about adding duplicates
            foreach (FTComponent comp in comps)
                if (comp._f37c_ && !comp._f17ce_ && !comp._f17c3_ && !comp._f1585_)
                {
                    // Second pass over the same filters; here a component qualifies for a row by
                    // having connector entries in _f1838_, whether or not it has a designation or
                    // attributes.
                    int layer = comp._f1539_.layer;
                    if (Layers == null || (layer > 0 && layer <= 255 && layer >= 1 && (_fd27_ || Layers[layer] == null || Layers[layer].visible)))
                        if (!comp._f17c4_ &&
                            comp._f1579_ != _c8a_._f1577_._e72_ &&
                            comp._f1579_ != _c8a_._f1577_.LineEnd)
                            if (comp._f1539_.visible || comp._f1579_ == _c8a_._f1577_._e69_ ||
                                comp._f1579_ == _c8a_._f1577_._e70_)
                            {
                                if (_f165f_ != null && _f165f_.CancellationPending)
                                    return response;
                                // A null or empty _f1838_ adds neither a row nor columns in this
                                // pass.
                                if (comp._f1838_ != null && comp._f1838_.Count > 0)
                                {
                                    if (!cexp.Contains(comp))
                                        cexp.Add(comp);
                                    foreach (FTComponent._c97_ con in comp._f1838_)
                                    {
                                        // Connectors with empty values create no column, just like
                                        // attributes.
                                        if (string.IsNullOrEmpty(con.value))
                                            continue;
                                        var name = con.name;
                                        if (_s10_._f11ed_(column_list, name))
                                            continue;
                                        // Connector columns are keyed by name in text and leave
                                        // _f570_ null, so row filling finds them by text rather
                                        // than by id.
                                        var column = new _sf_
                                        {
                                            text = name
                                        };
                                        column_list.Add(column); // Add if not a duplicate
                                    }
                                }
                            }
                }

            // Collect columns for lines
            foreach (FTComponent comp in comps)
            {
                // Lines are reached through the pins of every component in comps, with none of the
                // component filters above applied; only the line's own _f37c_ flag and layer
                // decide.
                if (_f165f_ != null && _f165f_.CancellationPending)
                    return response;
                // Enumerating a component yields its pins (_ca3_); each pin may reference a line.
                foreach (_ca3_ pin_conn in comp)
                {
                    if (pin_conn.line != null && (pin_conn.line._f37c_))
                    {
                        var line = pin_conn.line;
                        var layer = line._f1539_.layer;
                        if (Layers == null || (layer > 0 && layer <= 255 && layer >= 1 && (_fd27_ || Layers[layer] == null || Layers[layer].visible)))
                        {
                            // A line reachable from several pins, for example both ends of one
                            // line, is listed only once.
                            if (!exp_lines.Contains(line))
                                exp_lines.Add(line);
                            foreach (FTComponent._c97_ attr in pin_conn.line._f150d_)
                            {
                                if (!string.IsNullOrEmpty(attr.value) &&
                                    !_s10_._f11ed_(column_list, attr.id))
                                {
                                    var column = new _sf_
                                    {
                                        text = attr.name,
                                        _f570_ = attr.id
                                    };
                                    column._f11ea_ = true;
                                    column_list.Add(column); // Add if not a duplicate
                                }
                            }
                        }
                    }
                }
            }

            // Collect columns for connectors of lines
            foreach (FTComponent comp in comps)
            {
                if (_f165f_ != null && _f165f_.CancellationPending)
                    return response;
                foreach (_ca3_ pin_conn in comp)
                {
                    // Only lines with at least one connector entry are examined here; a line may
                    // already be in exp_lines from the attribute pass, hence the Contains check.
                    if (pin_conn.line != null && (pin_conn.line._f37c_) && pin_conn.line._f1838_ != null && pin_conn.line._f1838_.Count > 0)
                    {
                        var line = pin_conn.line;
                        var layer = line._f1539_.layer;
                        if (Layers == null || (layer > 0 && layer <= 255 && layer >= 1 && (_fd27_ || Layers[layer] == null || Layers[layer].visible)))
                        {
                            if (!exp_lines.Contains(line))
                                exp_lines.Add(line);
                            foreach (FTComponent._c97_ attr in line._f1838_)
                            {
                                if (string.IsNullOrEmpty(attr.value))
                                    continue;

                                var name = attr.name;
                                if (_s10_._f11ed_(column_list, name))
                                    continue;
                                var column = new _sf_
                                {
                                    text = name
                                };
                                column_list.Add(column); // Add if not a duplicate
                            }
                        }
                    }
                }
            }

            // The header array is fixed here; every row's columns array is allocated with this
            // length, so any later column would have no cell.
            response._f11ec_ = new _sf_[column_list.Count];
            column_list.CopyTo(response._f11ec_); // Avoid costly interface to get elements in list order
            column_list = null;

            // Create rows for each component and line
            response.lines = new _se_[cexp.Count + exp_lines.Count];
            // A single running index fills lines across both row loops, which places line rows
            // directly after component rows.
            int index = 0;

            #endregion

            #region Process each component for row data
            foreach (FTComponent comp in cexp)
            {
                if (_f165f_ != null && _f165f_.CancellationPending)
                    return response;
                // Each row keeps a reference to its source component in _f11e9_; cells that
                // nothing fills stay null.
                var row = new _se_
                {
                    columns = new string[response._f11ec_.Length],
                    _f11e9_ = comp
                };
                // Get designation in the code column
                {
                    for (int i = 0; i < response._f11ec_.Length; i++)
                        if (response._f11ec_[i]._f570_ == _cd0_._f1ac7_)
                        {
                            // Designations are prefixed "+", for example "K1" becomes "+K1". A
                            // component exported only for its attributes or connectors may have a
                            // null designation, and the cell is then just "+".
                            row.columns[i] = "+" + comp.designation;
                            break;
                        }
                }

                // Get rest of attributes for components
                foreach (FTComponent._c97_ attr in comp._f150d_)
                {
                    // Attribute values are prefixed "-", for example "24V" becomes "-24V". The
                    // first column whose _f570_ equals attr.id receives the value, and empty
                    // values leave the cell null.
                    if (!string.IsNullOrEmpty(attr.value))
                    {
                        for (int i = 0; i < response._f11ec_.Length; i++)
                            if (response._f11ec_[i]._f570_ == attr.id)
                            {
                                row.columns[i] = "-" + attr.value;
                                break;
                            }
                    }
                }

                // Get connector attributes for components
                if (comp._f1838_ != null)
                {
                    foreach (FTComponent._c97_ con in comp._f1838_)
                    {
                        if (string.IsNullOrEmpty(con.value))
                            continue;
                        var name = con.name;
                        // A connector fills the first column whose text equals its name; names
                        // starting with "~" may also match a column whose _f570_ equals the name.
                        // Connector columns have null _f570_, so that second test can only hit
                        // code or attribute columns.
                        for (int i = 0; i < response._f11ec_.Length; i++)
                            if (response._f11ec_[i].text == name || (name.StartsWith("~") && response._f11ec_[i]._f570_ != null && response._f11ec_[i]._f570_ == name))
                            {
                                // The prefix depends on con._f17b9_: "-" when set, "+" otherwise.
                                // For example, value "X2" gives "-X2" or "+X2".
                                row.columns[i] = (con._f17b9_ ? "-" : "+") + con.value;
                                break;
                            }
                    }
                }

                // Rows are stored in cexp order, starting at index 0.
                response.lines[index++] = row;
            }
            #endregion

            #region Process each line for row data
            // Same filling rules as for components, applied to lines in the order they were first
            // reached through pins.
            foreach (var line in exp_lines)
            {
                if (_f165f_ != null && _f165f_.CancellationPending)
                    return response;
                var row = new _se_
                {
                    columns = new string[response._f11ec_.Length],
                    _f11e9_ = line
                };
                // Get designation in the code column
                {
                    for (int i = 0; i < response._f11ec_.Length; i++)
                        if (response._f11ec_[i]._f570_ == _cd0_._f1ac7_)
                        {
                            // Line designations use the same "+" prefix as component designations;
                            // a null designation also yields just "+".
                            row.columns[i] = "+" + line.designation;
                            break;
                        }
                }

                // Get rest of attributes for lines
                foreach (FTComponent._c97_ attr in line._f150d_)
                {
                    if (!string.IsNullOrEmpty(attr.value))
                    {
                        for (int i = 0; i < response._f11ec_.Length; i++)
                            if (response._f11ec_[i]._f570_ == attr.id)
                            {
                                row.columns[i] = "-" + attr.value;
                                break;
                            }
                    }
                }

                // Get connector attributes for lines
                if (line._f1838_ != null)
                {
                    foreach (FTComponent._c97_ con in line._f1838_)
                    {
                        if (string.IsNullOrEmpty(con.value))
                            continue;
                        var name = con.name;
                        for (int i = 0; i < response._f11ec_.Length; i++)
                            if (response._f11ec_[i].text == name || (name.StartsWith("~") && response._f11ec_[i]._f570_ != null && response._f11ec_[i]._f570_ == name))
                            {
                                row.columns[i] = (con._f17b9_ ? "-" : "+") + con.value;
                                break;
                            }
                    }
                }

                // Continues the shared index, so when the loop finishes, index equals cexp.Count
                // plus exp_lines.Count.
                response.lines[index++] = row;
            }
            #endregion

            // Only a run that finished both row loops without cancellation reaches this point.
            response._f11eb_ = true;
            return response;
        }

        /// <summary>
        /// Calls _f13f7_ on every component of kind _e6a_, then makes each component's _f17bd_
        /// parts point back to it as their owner.
        /// </summary>
        public static void _f13f7_(_c60_<FTComponent> component_list)
        {
            // A null list is ignored without error.
            if (component_list != null)
            {
                foreach (FTComponent comp in component_list)
                    // symbols
                    if (comp._f1579_ == _c8a_._f1577_._e6a_)
                        comp._f13f7_();
                var expanded = new _c60_<FTComponent>();
                // Now expand symbols
                foreach (FTComponent comp in expanded)
                    if (comp._f1579_ == _c8a_._f1577_._e6a_)
                        comp._f13f7_();
                // Update multi-sheet component refs
                foreach (FTComponent comp in component_list)
                    if (comp._f17bd_ != null)
                    {
                        // Parts with no owner yet (a new group) or that point to another owner
                        // are moved to this component. Each move is also reported through _cd5_.Error.
                        foreach (FTComponent part in comp._f17bd_)
                            if (part._f17be_ != comp)
                            {
                                // A part owned elsewhere is first removed from the old owner's
                                // _f17bd_ and, if the old owner's _f1539_._f15a4_ is non-null, its
                                // _f1539_ is removed there too; only then is it attached to comp.
                                if (part._f17be_ != null)
                                {
                                    part._f17be_._f17bd_.Remove(part);
                                    part._f17be_._f1539_._f15a4_?.Remove(part._f1539_);
                                }
                                // Both the _f1539_ link and the _f17be_ owner link are updated, so
                                // the part stays consistent at both levels.
                                part._f1539_._f15a5_ = comp._f1539_;
                                part._f17be_ = comp;
                                _cd5_.Error("_f17be_");
                            }
                    }
            }
        }

        /// <summary>
        /// Classifies the pins of wire-kind components (_c117_ or LineEnd) by the target component
        /// found for each pin. Returns the same list instance, or null if cancellation was
        /// requested. Pins already classified by an earlier run are partly kept and partly reset.
        /// </summary>
        public static _c60_<FTComponent> _f13fb_(_c60_<FTComponent> component_list, BackgroundWorker _f165f_)
        {
            // Determine wire end types
            foreach (FTComponent comp in component_list)
            {
                // Cancellation is checked once per component; pins classified before the check
                // keep their new values even though null is returned.
                if (_f165f_ != null && _f165f_.CancellationPending)
                    return null;
                if (comp._f1579_ == _c8a_._f1577_._c117_ || comp._f1579_ == _c8a_._f1577_.LineEnd) // wire
                    foreach (_ca3_ pin in comp)
                    {
                        // _f1862_ finds the pin's target within component_list; a pin without one
                        // has its end type reset to None below.
                        var target = pin._f1862_(component_list);
                        // Only pins still at None are classified. The tests run in order: a
                        // _f13f9_ match gives _e9e_, a _f13fa_ match gives Silencer, a MoName
                        // containing "Silencer" gives Silencer, and an empty MoName gives _e9c_.
                        // Any other MoName leaves None. A target built by _f140f_ as
                        // "Pneu.Supply.Silencer" therefore ends as Silencer unless an earlier test
                        // matches.
                        if (target != null)
                        {
                            // Have to double-check for silencer symbol for now
                            if (pin._f1856_ == _ca3_._f1855_.None)
                                if (_cd2_._f1b09_(target, _f13f9_))
                                    pin._f1856_ = _ca3_._f1855_._e9e_;
                                else if (_cd2_._f1b09_(target, _f13fa_))
                                    pin._f1856_ = _ca3_._f1855_.Silencer;
                                else if (target._f182f_.MoName != null && target._f182f_.MoName.Contains("Silencer"))
                                    pin._f1856_ = _ca3_._f1855_.Silencer;
                                else if (string.IsNullOrEmpty(target._f182f_.MoName))
                                    pin._f1856_ = _ca3_._f1855_._e9c_;
                        }
                        else
                            pin._f1856_ = _ca3_._f1855_.None;
                    }

            }
            // The list itself is returned, not a copy.
            return component_list;
        }

        /// <summary>
        /// Add exhaust and silencer symbols.
        /// </summary>
        /// <param name="component_list">Components to complete.</param>
        public static void _f13fc_(_c60_<FTComponent> component_list)
        {
            // Created symbols are gathered in added and appended only after the loop, so they are
            // not visited while component_list is enumerated.
            var added = new _c60_<FTComponent>();
            foreach (var comp in component_list)
                if (comp._f1579_ == _c8a_._f1577_._c117_)
                {
                    // Only pins of _c117_ components that have no connection are candidates for an
                    // end symbol.
                    foreach (_ca3_ pin in comp)
                        if (pin.connection == null)
                        {
                            // A pin that _f185e_ links to any component also gets no symbol.
                            var conn = pin._f185e_(component_list);
                            if (conn == null || conn.Count <= 0)
                            {
                                // An exception while building or attaching a symbol is swallowed;
                                // that pin is left without a symbol and the loop moves on.
                                try
                                {
                                    // _f1856_ must already hold an end type, normally set by
                                    // running _f13fb_ first; pins at None are left untouched.
                                    if (pin._f1856_ != _ca3_._f1855_.None)
                                    {
                                        // Create appropriate symbol as FTComp
                                        var symbol = _f140f_(comp._f1539_.layer, pin._f1856_, pin._f102f_);
                                        if (symbol != null)
                                        {
                                            // When _cd2_._f1b01_ rejects the pair of
                                            // component_list._f1190_ and 1.0F, the new symbol's
                                            // _f1539_ is passed through _f15d1_ with that _f1190_
                                            // value before being attached.
                                            if (!_cd2_._f1b01_(component_list._f1190_, 1.0F))
                                                symbol._f1539_._f15d1_(component_list._f1190_, false, true);
                                            // _f1863_ receives the added list, the symbol and the
                                            // pin's position from _f1875_(true).
                                            pin._f1863_(added, symbol, pin._f1875_(true));
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    // Runs once per _c117_ component after all its pins are handled, whether or
                    // not a symbol was added.
                    if (comp._f17be_ != null)
                        comp._f17be_._f17d8_();
                }
            if (added.Count > 0)
                component_list.AddRange(added);
        }

        /// <summary>
        /// For each component whose _f1576_ starts with "WV_", draws a short stub line at every
        /// visible pneumatic or hydraulic pin and stores the stubs on the component's "pins" layer.
        /// </summary>
        public static void _f13fe_(_c60_<FTComponent> component_list)
        {
            foreach (var comp in component_list)
                if (comp._f1576_ != null && comp._f1576_.StartsWith("WV_"))
                {
                    // One record is built per qualifying pin. The "pins" layer is still requested
                    // and set when the list is empty.
                    var pin_lines = new List<FTComponent._c8e_._c90_._s20_>();
                    foreach (_ca3_ conn in comp)
                        if (conn._f1539_.visible &&
                            ((conn._f102f_ == _c8a_._f1578_.Pneumatic) || (conn._f102f_ == _c8a_._f1578_.Hydraulic)))
                        {
                            var rec = new FTComponent._c8e_._c90_._s20_();
                            // Draw pin
                            double dx = 0, dy = 0;
                            // The stub is 6 units long and its direction follows the pin position:
                            // Top gives +6 in y, Left +6 in x, Right -6 in x, and any other
                            // position -6 in y. For example, a Top pin at (10,20) draws (10,20) to
                            // (10,26).
                            var pos = conn._f1875_(false);
                            if (pos == GalriVia._ca3_.Pos.Top)
                                dy = 6;
                            else if (pos == GalriVia._ca3_.Pos.Left)
                                dx = 6;
                            else if (pos == GalriVia._ca3_.Pos.Right)
                                dx = -6;
                            else
                                dy = -6;
                            // Stubs use the component's color, but black replaces a color that
                            // _cd2_._f1b04_ matches to Color.Transparent.
                            var color = comp._f1539_.color;
                            if (_cd2_._f1b04_(color, Color.Transparent))
                                color = Color.Black;

                            // Coordinates are the pin's _f1850_ point plus the offset; line width
                            // comes from _c81_._f1487_ and neither end has a cap.
                            rec.AddLine(conn._f1539_._f1850_.X, conn._f1539_._f1850_.Y,
                                conn._f1539_._f1850_.X + dx, conn._f1539_._f1850_.Y + dy,
                                _c81_._f1487_, color, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                            pin_lines.Add(rec);
                        }
                    // _f15d0_ returns the layer named "pins", and _f16f6_ replaces its shapes with
                    // the stubs just built.
                    var pin_layer = comp._f1539_._f15d0_("pins");
                    pin_layer._f16f6_(pin_lines.ToArray());
                }
        }

        /// <summary>
        /// Searches every layer's shapes for the text spot best matching con and returns its index
        /// within that layer's _f16f1_ array, with the layer in best_layer, or -1 when nothing
        /// qualifies. best_x and best_y are the anchor point in layer-local coordinates, without
        /// the layer reference offset.
        /// </summary>
        private static int FindTextSpot(FTComponent comp, int layer_count, bool[][] done, _ca3_ con,
            out int best_layer, out double best_distance, out double best_x, out double best_y,
            Hashtable filter, bool explicit_link)
        {
            int best = -1;
            best_layer = -1;
            // The starting distance of 25 is the search radius: a spot must be strictly closer
            // than 25 to win, and a later spot at an equal distance does not replace an earlier
            // one.
            best_distance = 25;
            best_x = 0;
            best_y = 0;
            for (int layer_index = 0; layer_index < layer_count; layer_index++)
            {
                var lyr = comp._f1539_.Layers[layer_index];
                var spots = lyr._f16f1_;
                // spot_index counts every shape, text or not, so it stays a direct index into
                // _f16f1_ and into the matching done flags.
                int spot_index = 0;
                if (spots != null && spots.Length > 0)
                {
                    foreach (var spot in spots)
                    {
                        // Only text shapes are considered. Beyond the filter, a spot must be
                        // unclaimed in done and hold between 1 and 7 characters: "A12" qualifies,
                        // "SUPPLY01" (8 characters) does not.
                        if (spot._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
                        {
                            // Filter
                            if (filter != null)
                            {
                                bool listed = false;
                                // The filter is keyed by spot index alone, so the same key applies
                                // on every layer. A spot with no key, or a null pin array, is
                                // excluded, and so is a spot whose array does not contain con.
                                if (filter.ContainsKey(spot_index))
                                {
                                    var pins = (_ca3_[])filter[spot_index];
                                    if (pins != null)
                                        foreach (var pin in pins)
                                            if (pin == con)
                                            {
                                                listed = true;
                                                break;
                                            }
                                }
                                if (!listed)
                                {
                                    // spot_index must still advance before skipping, or later
                                    // spots would be checked against the wrong flags and filter
                                    // keys.
                                    spot_index++;
                                    continue;
                                }
                            }
                            // predicate
                            if (!done[layer_index][spot_index] && spot.text != null && spot.text.Length > 0 && spot.text.Length < 8)
                            {
                                // Check distance
                                    double x = spot.x1;
                                    // The anchor follows the text alignment: Right uses x2, Center
                                    // the midpoint, anything else x1; Bottom uses y2, Center the
                                    // midpoint, anything else y1. For example, x1=0 and x2=10
                                    // centered give x=5.
                                    double y = spot.y1;
                                    var halign = spot._f15fc_;
                                    var valign = spot._f15fd_;
                                    if (halign == FTComponent._c8e_._f15b8_.Right)
                                        x = spot.x2;
                                    else if (halign == FTComponent._c8e_._f15b8_.Center)
                                        x = (spot.x1 + spot.x2) / 2;
                                    else
                                        x = spot.x1;
                                    if (valign == FTComponent._c8e_._f15b9_.Bottom)
                                        y = spot.y2;
                                    else if (valign == FTComponent._c8e_._f15b9_.Center)
                                        y = (spot.y1 + spot.y2) / 2;
                                    else
                                        y = spot.y1;
                                    // The default of 10000 exceeds the radius of 25, so in
                                    // explicit mode only a spot linked to the pin can win.
                                    double distance = 10000;
                                    if (explicit_link)
                                    {
                                        // In explicit mode a spot whose _f6d0_ equals con.ID
                                        // scores 0 and geometry is ignored; the first such spot
                                        // wins because a later 0 is not less than 0.
                                        if (spot._f6d0_ == con.ID)
                                            distance = 0;
                                    }
                                    else
                                        distance = _cd2_._f1b0a_(con._f1539_._f1850_, new PointD(lyr.reference_x + x, lyr.reference_y + y));
                                    // Distance mode measures from the pin's _f1850_ point to the
                                    // anchor shifted by the layer's reference_x and reference_y,
                                    // using _cd2_._f1b0a_.
                                    if (distance < best_distance)
                                    {
                                        best = spot_index;
                                        best_layer = layer_index;
                                        best_distance = distance;
                                        best_x = x;
                                        best_y = y;
                                    }
                            }
                        }
                        spot_index++;
                    }
                }
            }
            // The result is an index within best_layer only; callers must pair it with best_layer
            // to find the spot.
            return best;
        }

        /// <summary>
        /// For every layer with shapes, replaces its shapes with clones in which a text of exactly
        /// "1" that is left aligned becomes right aligned; other shapes are copied unchanged.
        /// </summary>
        public static void _f1402_(_c60_<FTComponent> comps)
        {
            foreach (var comp in comps)
            {
                for (int layer_index = 0; layer_index < comp._f1539_.Layers.Length; layer_index++)
                {
                    var lyr = comp._f1539_.Layers[layer_index];
                    var spots = lyr._f16f1_;
                    if (spots != null && spots.Length > 0)
                    {
                        // The layer is rewritten through _f16f5_ with the clones even when no spot
                        // changed.
                        var new_spots = new List<FTComponent._c8e_._c90_._s20_>();
                        foreach (var spot in spots)
                        {
                            var copy = spot.Clone();
                            if (copy._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text && copy.text == "1" && copy._f15fc_ == FTComponent._c8e_._f15b8_.Left)
                                copy._f15fc_ = FTComponent._c8e_._f15b8_.Right;
                            new_spots.Add(copy);
                        }
                        lyr._f16f5_(new_spots);
                    }
                }
            }

        }

        /// <summary>
        /// Replaces every layer's shapes with clones, recoloring each text shape LightGreen and
        /// leaving all other shapes as they were.
        /// </summary>
        private static void HighlightTexts(FTComponent comp)
        {
            {
                for (int layer_index = 0; layer_index < comp._f1539_.Layers.Length; layer_index++)
                {
                    var lyr = comp._f1539_.Layers[layer_index];
                    var spots = lyr._f16f1_;
                    if (spots != null && spots.Length > 0)
                    {
                        var new_spots = new List<FTComponent._c8e_._c90_._s20_>();
                        foreach (var spot in spots)
                        {
                            var copy = spot.Clone();
                            if (copy._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
                                copy.color = Color.LightGreen;
                            new_spots.Add(copy);
                        }
                        lyr._f16f5_(new_spots);
                    }
                }
            }
        }

        /// <summary>
        /// For a _c117_ component with layers, claims the nearest free text spot for each pin whose
        /// type is not in export_types, then passes each layer its claimed spots through _f172e_.
        /// It creates no labels and does not change pin designations.
        /// </summary>
        public static void _f1405_(FTComponent comp, List<_c8a_._f1578_> export_types, bool explicit_link)
        {
            if (comp._f1579_ == _c8a_._f1577_._c117_)
                if (comp._f1539_.Layers != null && comp._f1539_.Layers.Length > 0)
                {
                    int layer_count = comp._f1539_.Layers.Length;
                    // The done flags persist across pins, so a spot claimed by one pin is
                    // unavailable to later ones. Pins claim in enumeration order, with no
                    // closest-first sorting as in _f450_.
                    var done = new bool[layer_count][];
                    var matched = new List<FTComponent._c8e_._c90_._s20_>[layer_count];
                    for (int layer_index = 0; layer_index < layer_count; layer_index++)
                    {
                        var spot_count = comp._f1539_.Layers[layer_index]._f16ef_;
                        done[layer_index] = new bool[spot_count];
                        matched[layer_index] = new List<FTComponent._c8e_._c90_._s20_>(spot_count);
                    }

                    foreach (_ca3_ con in comp)
                        if (!export_types.Contains(con._f102f_))
                        {
                            int found_layer;
                            double x, y, distance;
                            // No filter is passed, so every text spot within range is eligible.
                            int spot = FindTextSpot(comp, layer_count, done, con, out found_layer, out x, out y, out distance, null,
                                explicit_link);
                            if (spot >= 0)
                            {
                                done[found_layer][spot] = true;
                                var lyr = comp._f1539_.Layers[found_layer];
                                var spots = lyr._f16f1_;
                                matched[found_layer].Add(spots[spot]);
                            }
                        }
                    // Every layer receives its list through _f172e_, including layers where
                    // nothing matched.
                    for (int layer_index = 0; layer_index < layer_count; layer_index++)
                        comp._f1539_.Layers[layer_index]._f172e_(matched[layer_index]);
                }
        }

        /// <summary>
        /// Orders candidates by _f1b1_ scaled by 1000 and truncated to int, so values closer than
        /// 0.001 compare equal. For example, 3.2004 against 3.2 gives (int)0.4 = 0.
        /// </summary>
        public static int _f140c_(_c7e_ a, _c7e_ b)
        {
            return (int)(a._f1b1_ * 1000 - b._f1b1_ * 1000);
        }

        /// <summary>
        /// <para>Determine pin labels from nearby texts, closest pins first.
        /// Use explicit_link to match texts by their linked pin ID instead of proximity.
        /// </para>
        /// </summary>
        /// <param name="component_list"></param>
        /// <param name="_f24df_">Optional filter of pins allowed per text.</param>
        /// <param name="explicit_link"></param>
        public static void _f450_(_c60_<FTComponent> component_list, Hashtable _f24df_, bool explicit_link)
        {
            // New label components are collected here and appended after the loop, so they are not
            // themselves processed.
            var added = new _c60_<FTComponent>();
            // Only _c117_ components with layers are processed, and those whose _f1576_ starts
            // with "DDE" are excluded; an empty or null _f1576_ is allowed.
            foreach (var comp in component_list)
                if (comp._f1579_ == _c8a_._f1577_._c117_)
                    if (string.IsNullOrEmpty(comp._f1576_) || !comp._f1576_.StartsWith("DDE"))
                    if (comp._f1539_.Layers != null && comp._f1539_.Layers.Length > 0)
                    {
                        // done and matched are rebuilt for each component, so spot claims never
                        // carry over between components.
                        int layer_count = comp._f1539_.Layers.Length;
                        var done = new bool[layer_count][];
                        var matched = new ArrayList[layer_count];
                        for (int layer_index = 0; layer_index < layer_count; layer_index++)
                        {
                            var spot_count = comp._f1539_.Layers[layer_index]._f16ef_;
                            done[layer_index] = new bool[spot_count];
                            matched[layer_index] = new ArrayList(spot_count);
                        }

                        // Collect unlabelled pins that have a text nearby
                        var candidates = new List<_c7e_>();
                        // First pass: pins with no label yet (_f1854_ null) and of any type other
                        // than _e75_ or _e78_ record the distance to their best spot. Nothing is
                        // claimed yet, so several pins may report the same spot.
                        foreach (_ca3_ pin in comp)
                            if (pin._f1854_ == null && pin._f102f_ != _c8a_._f1578_._e75_ && pin._f102f_ != _c8a_._f1578_._e78_)
                            {
                                int found_layer;
                                double distance, x, y;
                                int spot = FindTextSpot(comp, layer_count, done, pin, out found_layer, out distance, out x, out y, _f24df_,
                                    explicit_link);
                                if (spot >= 0)
                                    candidates.Add(new _c7e_(pin, distance));
                            }

                        // Closest pins first
                        candidates.Sort(_f140c_);
                        // Second pass in closest-first order. The search is repeated because spots
                        // claimed by closer pins are now excluded, so a pin may settle on a
                        // farther spot or on none at all.
                        foreach (var element in candidates)
                        {
                            var con = element.con;
                            if (con._f1854_ == null)
                            {
                                int found_layer;
                                double distance, x, y;
                                int spot = FindTextSpot(comp, layer_count, done, con, out found_layer, out distance, out x, out y,
                                    _f24df_,
                                    explicit_link);
                                if (spot >= 0)
                                {
                                    done[found_layer][spot] = true;
                                    var lyr = comp._f1539_.Layers[found_layer];
                                    var spots = lyr._f16f1_;
                                    matched[found_layer].Add(spots[spot]);
                                    // The pin's designation becomes the matched text, which is
                                    // used in the label text below.
                                    con.designation = spots[spot].text;

                                    // Create a text component for the pin label
                                    var label = new FTComponent(_c8a_._f1577_.Text);
                                    var halign = spots[spot]._f15fc_;
                                    var valign = spots[spot]._f15fd_;
                                    // The anchor plus the layer reference gives a layer-local
                                    // offset, which is rotated by the component's rotation about
                                    // default(PointD). For example, with rotation 0, reference
                                    // (2,0) and anchor (3,1) give offset (5,1); a center of
                                    // (100,50) then places the label at (105,51).
                                    var offset = new PointD(lyr.reference_x + x, lyr.reference_y + y);
                                    offset.RotateAt(default(PointD), comp._f1539_.rotation);
                                    label._f1539_.origin = comp._f1539_.center;
                                    label._f1539_.origin.Offset(offset);
                                    // The label has zero extent and sits on the component's own
                                    // layer.
                                    label._f1539_.extent.Width = 0;
                                    label._f1539_.extent.Height = 0;
                                    label._f1539_.layer = comp._f1539_.layer;
                                    // The label text joins the component designation, the pin
                                    // designation and _cd0_._f1ac7_ with dots, for example "K1"
                                    // and "A" give "K1.A." followed by that value.
                                    var text_lines = new string[] { comp.designation + "." + con.designation + "." + _cd0_._f1ac7_ };
                                    string font_name = spots[spot].font_name;
                                    FontStyle font_style = spots[spot]._f6e4_;
                                    Color color = spots[spot].color;
                                    label._f1539_._f172f_ = new FTComponent._c8e_._c8f_(text_lines, font_name, spots[spot]._f82_, font_style, 0, color,
                                        halign, valign, FTComponent._c8e_._c8f_._f15fe_._e86_);
                                    // The label keeps the original spot text in _f12fc_ and the
                                    // pin ID in _f15f8_, alongside the composed display line.
                                    label._f1539_._f172f_._f12fc_ = new string[] { spots[spot].text };
                                    label._f1539_._f172f_._f15f8_ = new long[] { con.ID };
                                    added.Add(label);
                                    // Links pin and label both ways. Because the pin's _f1854_ is
                                    // now set, later runs skip it, and the label's _f17e3_ keeps
                                    // it out of the designation-based rows in _f13f4_.
                                    con._f1854_ = label;
                                    label._f17e3_ = con;
                                }
                            }

                        }
                        // Claimed spots go back to each layer through _f172e_, as in _f1405_;
                        // layers with no match receive an empty list.
                        for (int layer_index = 0; layer_index < layer_count; layer_index++)
                            comp._f1539_.Layers[layer_index]._f172e_(matched[layer_index]);
                    }

            // Labels join component_list only after every component has been processed.
            if (added.Count > 0)
                component_list.AddRange(added);
        }

        /// <summary>
        /// Builds an unflagged (_f37c_ false) _c117_ component that draws the end symbol for type
        /// at the origin, sized so its shapes span from -height/2 to +height/2 vertically. Any type
        /// other than the four handled here returns a bare component with no shapes, layer or pin.
        /// </summary>
        public static FTComponent _f140f_(int layer, _ca3_._f1855_ type, _c8a_._f1578_ _f102f_)
        {
            FTComponent._c8e_._c90_._s20_[] shapes = null;
            var symbol = new FTComponent(_c8a_._f1577_._c117_);
            symbol._f37c_ = false;
            if (type == _ca3_._f1855_._e9c_)
            {
                // exhaust
                shapes = new FTComponent._c8e_._c90_._s20_[2];
                // Exhaust: an 8 by 5 extent, a vertical stroke from (0,-2.5) to (0,2.5) and a
                // crossbar from (-4,2.5) to (4,2.5).
                symbol._f1539_.extent = new _s17_(8, 5);
                double cx = 0;
                double cy = -2.5;
                PointD p1 = new PointD(cx, cy);
                PointD p2 = new PointD(cx, cy + 5);
                PointD p3 = new PointD(cx - 4, cy + 5);
                PointD p4 = new PointD(cx + 4, cy + 5);
                shapes[0].AddLine(p1, p2, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[1].AddLine(p3, p4, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
            }
            else if (type == _ca3_._f1855_._e9d_)
            {
                // silencer
                shapes = new FTComponent._c8e_._c90_._s20_[3];
                // A 10 by 8 triangle: a top edge from (-5,-4) to (5,-4) and an apex at (0,4).
                // _e9e_ below draws the same shape.
                symbol._f1539_.extent = new _s17_(10, 8);
                double cx = 0;
                double cy = -4;
                PointD left = new PointD(cx - 5, cy);
                PointD right = new PointD(cx + 5, cy);
                PointD bottom = new PointD(cx, cy + 8);
                shapes[0].AddLine(left, right, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[1].AddLine(right, bottom, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[2].AddLine(bottom, left, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
            }
            else if (type == _ca3_._f1855_._e9e_)
            {
                shapes = new FTComponent._c8e_._c90_._s20_[3];
                symbol._f1539_.extent = new _s17_(10, 8);
                double cx = 0;
                double cy = -4;
                PointD left = new PointD(cx - 5, cy);
                PointD right = new PointD(cx + 5, cy);
                PointD bottom = new PointD(cx, cy + 8);
                shapes[0].AddLine(left, right, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[1].AddLine(right, bottom, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[2].AddLine(bottom, left, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
            }
            else if (type == _ca3_._f1855_.Silencer)
            {
                // silencer
                shapes = new FTComponent._c8e_._c90_._s20_[9];
                // A 6 by 14.5 extent: a box 6 wide from y=-7.25 to y=4.75 (cy+12), three
                // half-width bars at cy+3, cy+6 and cy+9 alternating right, left and right, and a
                // point below the box reaching y=7.25.
                symbol._f1539_.extent = new _s17_(6, 14.5);
                double cx = 0;
                double cy = -7.25;
                PointD top_left = new PointD(cx - 3, cy);
                PointD top_right = new PointD(cx + 3, cy);
                PointD bottom_left = new PointD(cx - 3, cy + 12);
                PointD bottom_right = new PointD(cx + 3, cy + 12);
                PointD bar1_start = new PointD(cx, cy + 3);
                PointD bar1_end = new PointD(cx + 3, cy + 3);
                PointD bar2_start = new PointD(cx - 3, cy + 6);
                PointD bar2_end = new PointD(cx, cy + 6);
                PointD bar3_start = new PointD(cx, cy + 9);
                PointD bar3_end = new PointD(cx + 3, cy + 9);
                PointD out_left = new PointD(cx - 1.5, cy + 12);
                PointD out_right = new PointD(cx + 1.5, cy + 12);
                PointD out_tip = new PointD(cx, cy + 14.5);
                shapes[0].AddLine(top_left, top_right, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[1].AddLine(top_left, bottom_left, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[2].AddLine(top_right, bottom_right, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[3].AddLine(bottom_left, bottom_right, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[4].AddLine(bar1_start, bar1_end, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[5].AddLine(bar2_start, bar2_end, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[6].AddLine(bar3_start, bar3_end, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[7].AddLine(out_left, out_tip, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                shapes[8].AddLine(out_right, out_tip, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
            }

            // Applies only when a known type drew shapes. The symbol gets a "default" layer
            // holding the shapes, the caller's layer, and a pin at the top center when a medium is
            // given. For any type but _e9c_ with a pneumatic or hydraulic medium, MoName is set to
            // a value containing "Silencer", which _f13fb_ recognises.
            if (shapes != null)
            {
                symbol._f1539_._f15d0_("default");
                symbol._f1539_._f16f6_(shapes, 0);
                symbol._f1539_.layer = layer;
                // With an Unspecified medium the symbol gets no pin, so nothing can connect to it.
                if (_f102f_ != _c8a_._f1578_.Unspecified)
                {
                    // Create conn
                    var pin = new _ca3_(_f102f_);
                    // The pin sits at (0,-height/2), the top edge where each drawing starts; for
                    // the exhaust this is (0,-2.5), the start of the vertical stroke.
                    pin._f1539_._f1850_ = new PointD(0, -symbol._f1539_.extent.Height / 2);
                    symbol._f16fb_(symbol._f1539_.Layers[0], pin);
                    // The new pin is named "A".
                    pin._f1859_ = "A";
                }
                // Set component/symbol attr for export
                if (type != _ca3_._f1855_._e9c_)
                    if (_f102f_ == _c8a_._f1578_.Pneumatic)
                        symbol._f182f_.MoName = "Pneu.Supply.Silencer";
                    else if (_f102f_ == _c8a_._f1578_.Hydraulic)
                        symbol._f182f_.MoName = "Hyd.Supply.Silencer";

            }
            return symbol;
        }
    }
}
