/*
 * Static passes that keep cross-references inside a circuit's component collection consistent:
 * links between cable-list components and the components they point at, table sources, the
 * connector references at both ends of wire lines, and report entries. Most passes take an objects
 * Hashtable in which a positive ID maps to an FTComponent or _ca3_ and the negated ID maps to the
 * owning _c5f_. When the circuit belongs to the project's collection (_f1202_), the passes gather
 * designation settings or reference tables from the whole project; otherwise they use the circuit
 * alone. Changes are reported through a ref changed flag or a bool result, and several passes stop
 * early when the BackgroundWorker asks to cancel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Win32;



namespace GalriVia
 {
public partial class _c5f_
{

        #region Methods

        /// <summary>
        /// Links each non-flagged _e6f_ component to the _e70_ component whose cable list holds its
        /// ID. It first zeroes cable entries that two claims point at, then copies the designation
        /// and attributes onto the linked component, and finally re-links table sources by ID or
        /// name. It sets changed to true when it alters anything and never resets it. Any exception
        /// outside the per-table try ends the pass silently. The same comps instance is returned,
        /// possibly only partly processed.
        /// </summary>
        public static _c5f_._c60_<FTComponent> _f1374_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, bool option, _ce9_ prj, System.Collections.Hashtable objects, ref bool changed, System.Collections.Generic.Dictionary<string, string> translations, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                // The objects lookup is used only by the table-source step further down. Callers
                // that already hold it can pass it in to avoid a rebuild.
                if (objects == null)
                    objects = prj != null ? prj._f124f_(circuit) : circuit._f124f_();

                // Maps each _e70_ component to a four-element array {DesignationFormat, prefix,
                // suffix, tag format} taken from its owning circuit. The cable step casts obj[0]
                // to obj[3] back in this order, so the array layout and those casts must change
                // together.
                System.Collections.Hashtable da = new System.Collections.Hashtable();
                // Inside a project, components of every circuit in the collection are gathered,
                // each with its own circuit's settings, so cables in other circuits can be
                // matched. Hashtable.Add throws on a duplicate key, and the outer catch would then
                // end the whole pass.
                if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circuit))
                {
                    foreach (_c5f_ circ_item in prj._f1bf4_)
                    {
                        if (circ_item._f336_ != null)
                        {
                            DesignationFormat df = circ_item._f1258_(prj);
                            string prefix = circ_item._f125c_(prj);
                            string suffix = circ_item._f125d_(prj);
                            string tag_format = circ_item._f125e_(prj);
                            object[] obj = { df, prefix, suffix, tag_format };

                            foreach (FTComponent comp in circ_item._f336_)
                                if (comp._f1579_ == _c8a_._f1577_._e70_)
                                    da.Add(comp, obj);
                        }
                    }
                }
                else
                {
                    // Outside a project, only the given collection is scanned, and all of its
                    // _e70_ components share one settings array built from this circuit.
                    DesignationFormat df = circuit._f1258_(prj);
                    string prefix = circuit._f125c_(prj);
                    string suffix = circuit._f125d_(prj);
                    string tag_format = circuit._f125e_(prj);
                    object[] obj = { df, prefix, suffix, tag_format };

                    foreach (FTComponent comp in comps)
                        if (comp._f1579_ == _c8a_._f1577_._e70_)
                            da.Add(comp, obj);
                }

                // Which component counts as first depends on the Hashtable's enumeration order of
                // da.Keys. Example: if A and B both list ID 42 and A comes first,
                // processed_cables[42] = A and multiple_refs[B.ID] = {42}.
                System.Collections.Hashtable processed_cables = new System.Collections.Hashtable(); //cable ID -> first component referencing it
                System.Collections.Hashtable multiple_refs = new System.Collections.Hashtable(); //component ID -> table of cable IDs already referenced by another component
                foreach (FTComponent comp in da.Keys)
                    if (comp._e70_ != null && comp._e70_.cables != null)
                        foreach (FTComponent._ca0_._ca1_ con in comp._e70_.cables)
                            if (con._f65_ > 0)
                                if (processed_cables.ContainsKey(con._f65_))
                                {
                                    if (!multiple_refs.ContainsKey(comp.ID))
                                        multiple_refs.Add(comp.ID, new System.Collections.Hashtable());
                                    System.Collections.Hashtable refs = (System.Collections.Hashtable) multiple_refs[comp.ID];
                                    // A component that lists the same ID twice also lands here on
                                    // its second entry, because its first entry already put the ID
                                    // into processed_cables. All of its entries with that ID are
                                    // then reset.
                                    if (!refs.ContainsKey(con._f65_))
                                        refs.Add(con._f65_, true);
                                }
                                else
                                    processed_cables[con._f65_] = comp;

                //reset cable references that are shared by several components:
                foreach (FTComponent comp in comps)
                    if (comp._f1579_ == _c8a_._f1577_._e70_ && comp._e70_ != null && comp._e70_.cables != null)
                        if (multiple_refs.ContainsKey(comp.ID))
                        {
                            // Only components in comps are reset. A component from another circuit
                            // recorded in multiple_refs keeps its entries.
                            System.Collections.Hashtable refs = (System.Collections.Hashtable) multiple_refs[comp.ID];
                            foreach (FTComponent._ca0_._ca1_ con in comp._e70_.cables)
                                if (refs.ContainsKey(con._f65_))
                                {
                                    // Both the ID and the object field are cleared, so the next
                                    // step no longer finds this entry when it matches by ID.
                                    con._f65_ = 0;
                                    con._f80_ = null;
                                    changed = true;
                                }
                        }

                // Only _e6f_ components whose _f1814_ flag is off are synchronised. Flagged ones
                // keep their designation and attributes untouched.
                foreach (FTComponent comp in comps)
                    if (comp._f1579_ == _c8a_._f1577_._e6f_ && comp._e6f_ != null && !comp._e6f_._f1814_)
                    {
                        bool found = false;
                        foreach (FTComponent comp2 in da.Keys)
                            if (comp2._e70_ != null && comp2._e70_.cables != null)
                                foreach (FTComponent._ca0_._ca1_ con in comp2._e70_.cables)
                                    if (con._f65_ == comp.ID)
                                    {
                                        if (comp._e6f_ == null) comp._e6f_ = new FTComponent._c9e_();
                                        // When the source's _f17f6_._f17ef_ flag is set, the
                                        // designation is composed with the settings array stored
                                        // for that source in da. Otherwise the source's plain
                                        // designation is copied.
                                        if (comp2._f17f6_._f17ef_)
                                        {
                                            object[] obj = (object[]) da[comp2];
                                            DesignationFormat df = (DesignationFormat) obj[0];
                                            string prefix = (string) obj[1];
                                            string suffix = (string) obj[2];
                                            string tag_format = (string) obj[3];
                                            comp._e6f_._f1815_ = comp2._f17fc_(df, prefix, suffix, tag_format);
                                        }
                                        else
                                            comp._e6f_._f1815_ = comp2.designation;
                                        // The attribute is rewritten only when it is missing or
                                        // differs, so changed stays false when the value already
                                        // matches.
                                        string current = comp._f12ef_(_cd0_._f1ad2_);
                                        if (current == null || current != comp._e6f_._f1815_)
                                        {
                                            comp._f1521_(_cd0_._f1ad2_, comp._e6f_._f1815_, "");
                                            changed = true;
                                        }

                                        // After the designation, the rest of the source's
                                        // attributes are mirrored by _f1383_.
                                        if (_f1383_(comp, comp2))
                                            changed = true;

                                        // found stops the fallback below from stripping attributes
                                        // from a component that has a source.
                                        found = true;
                                        break;
                                    }

                        if (!found)
                        {
                            // With no source, _f1383_ keeps only the _cd0_._f1ad2_ entry and
                            // removes every other attribute entry.
                            if (_f1383_(comp, null))
                                changed = true;
                        }
                    }

                foreach (FTComponent comp in comps)
                {
                    // Each table has its own try, so a failure on one table doesn't stop the
                    // others from being re-linked.
                    try
                    {
                        if (comp._f1579_ == _c8a_._f1577_.Table && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f15fa_ != null)
                        {
                            //uppdaterar eventuellt renamad komponent i FTTableSource
                            _c5f_._c67_ s = comp._f1539_._f172f_._f15fa_;
                            // A positive ID found in objects wins, and the stored name is
                            // refreshed from that component's current designation. Otherwise the
                            // name is matched against designations of da components, and the first
                            // match's ID is stored. Example: ID 0 with a name equal to one cable's
                            // designation gets that cable's ID.
                            if (s._f11fb_ > 0 && objects.ContainsKey(s._f11fb_))
                            {
                                if (objects[s._f11fb_] is FTComponent)
                                    s._f11fa_ = ((FTComponent) objects[s._f11fb_]).designation;
                            }
                            else
                                foreach (FTComponent comp2 in da.Keys)
                                    if (comp2.designation == s._f11fa_)
                                    {
                                        s._f11fb_ = comp2.ID;
                                        break;
                                    }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // Callers get back the same collection they passed in. The updates were made in place
            // on its elements.
            return comps;
        }

        /// <summary>
        /// Makes cable's attribute entries mirror source's: every source entry is written with its
        /// value, comment and _f17b7_. Entries of cable._f1838_ whose name is neither _cd0_._f1ad2_
        /// nor present in source are then removed. Returns true when any source value differed from
        /// the cable's current value or when anything was removed. A null source removes all
        /// entries except _cd0_._f1ad2_.
        /// </summary>
        public static bool _f1383_(FTComponent cable, FTComponent source)
        {
            bool ok = false;
            // Names to keep. _cd0_._f1ad2_ is always present, so the designation attribute written
            // by the caller survives the removal step.
            System.Collections.Generic.Dictionary<string, bool> cables = new System.Collections.Generic.Dictionary<string, bool>();
            cables.Add(_cd0_._f1ad2_, true);

            if (source != null)
            {
                foreach (FTComponent._c97_ chk in source._f17e4_)
                {
                    // ok depends only on the value. _f1521_ still runs for every entry, so comment
                    // and _f17b7_ are rewritten even when ok stays false. Example: source {A=1},
                    // cable {A=1, C=3}: A matches, then C is removed and ok becomes true.
                    if (cable._f12ef_(chk.name) != chk.value)
                        ok = true;

                    cable._f1521_(chk.name, chk.value, chk.comment, chk._f17b7_);

                    // Dictionary.Add throws on a duplicate key, so repeated names in source are
                    // guarded here.
                    if (!cables.ContainsKey(chk.name))
                        cables.Add(chk.name, true);
                }
            }

            // Entries are collected first and removed in a second loop, so the enumeration of
            // _f1838_ never runs over a collection it is changing.
            System.Collections.Generic.List<FTComponent._c97_> re_remove = new System.Collections.Generic.List<FTComponent._c97_>();
            foreach (FTComponent._c97_ chk in cable._f1838_)
                if (!cables.ContainsKey(chk.name))
                    re_remove.Add(chk);

            if (re_remove.Count > 0)
            {
                ok = true;
                foreach (FTComponent._c97_ chk in re_remove)
                {
                    // An entry linked through _f17b8_ has that object hidden before the entry is
                    // dropped from the list.
                    if (chk._f17b8_ != null)
                        chk._f17b8_._f1539_.visible = false;
                    cable._f1838_.Remove(chk);
                }
            }

            return ok;
        }

        /// <summary>
        /// Calls _f182e_ with the circuit's _f1248_ and description on each component that has
        /// neither _f17c6_ nor _f17ce_ set. changed is only ever set to true here, so it
        /// accumulates with the caller's value. On cancellation it returns null rather than comps,
        /// so callers must handle a null result.
        /// </summary>
        public static _c5f_._c60_<FTComponent> _f1384_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, ref bool changed, System.ComponentModel.BackgroundWorker worker)
        {
            foreach (FTComponent comp in comps)
            {
                if (worker != null && worker.CancellationPending)
                    return null;

                if (!comp._f17c6_ && !comp._f17ce_ && comp._f182e_(circuit._f1248_, circuit.description))
                    changed = true;
            }

            return comps;
        }

        public static _c5f_._c60_<FTComponent> _f1391_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, ref bool changed, double line_font_size, System.ComponentModel.BackgroundWorker worker)
        {
            // Passes null caches, so the full overload builds the reference table, attribute tree
            // and objects lookup itself.
            return _f1391_(comps, circuit, prj, null, null, default(_ce9_._s2e_), ref changed, line_font_size, worker);
        }

        /// <summary>same as the other _f1391_ overload, but when you already have the attribute references, the attribute tree and the hash with all components cached</summary>
        public static _c5f_._c60_<FTComponent> _f1391_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, System.Collections.Hashtable objects, _c8a_._c8c_ references, _ce9_._s2e_ ref_tree, ref bool changed, double line_font_size, System.ComponentModel.BackgroundWorker worker)
        {
            // changed is cleared on entry, so a value accumulated by earlier passes is discarded
            // here.
            changed = false;

            // Inside a project, the caches are rebuilt only when objects or references is missing.
            // _f1bfc_ then overwrites both ref_tree and references through its out parameters.
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circuit))
            {
                if (objects == null || references == null)
                {
                    prj._f1bfc_(circuit, out ref_tree, out references, true, true, true, true, true);
                    objects = prj._f124f_(circuit);
                }
            }
            else
            {
                // Outside a project, a fresh reference table and attribute tree are always built
                // from the circuit alone, and any passed-in caches are ignored.
                references = new _c8a_._c8c_();
                ref_tree = new _ce9_._s2e_(_c81_._f14bb_("~AttributeTree"), 0L, null);
                ref_tree = _ce6_._f1bc9_(circuit, null, "", references, ref_tree, true, true, true, true, true, true, null);

                objects = circuit._f124f_();
            }


            // Built the same way as in _f1374_: each _e70_ component is mapped to its owning
            // circuit's four designation settings.
            System.Collections.Hashtable da = new System.Collections.Hashtable();
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circuit))
            {
                foreach (_c5f_ circ_item in prj._f1bf4_)
                {
                    // Cancelling here returns comps before any table source has been touched.
                    if (worker != null && worker.CancellationPending)
                        return comps;

                    if (circ_item._f336_ != null)
                    {
                        DesignationFormat df = circ_item._f1258_(prj);
                        string prefix = circ_item._f125c_(prj);
                        string suffix = circ_item._f125d_(prj);
                        string tag_format = circ_item._f125e_(prj);
                        object[] obj = { df, prefix, suffix, tag_format };

                        foreach (FTComponent comp in circ_item._f336_)
                            if (comp._f1579_ == _c8a_._f1577_._e70_)
                                da.Add(comp, obj);
                    }
                }
            }
            else
            {
                DesignationFormat df = circuit._f1258_(prj);
                string prefix = circuit._f125c_(prj);
                string suffix = circuit._f125d_(prj);
                string tag_format = circuit._f125e_(prj);
                object[] obj = { df, prefix, suffix, tag_format };

                foreach (FTComponent comp in comps)
                    if (comp._f1579_ == _c8a_._f1577_._e70_)
                        da.Add(comp, obj);
            }

            foreach (FTComponent comp in comps)
            {
                // Cancelling inside the table loop leaves earlier tables updated and later ones as
                // they were.
                if (worker != null && worker.CancellationPending)
                    return comps;

                try
                {
                    if (comp._f1579_ == _c8a_._f1577_.Table && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f15fa_ != null)
                    {
                        //uppdaterar eventuellt renamad komponent i FTTableSource
                        _c5f_._c67_ s = comp._f1539_._f172f_._f15fa_;
                        // As in _f1374_, a valid ID refreshes the name. Here an empty name is
                        // never matched, so a table with no ID and no name stays unlinked.
                        if (s._f11fb_ > 0 && objects.ContainsKey(s._f11fb_))
                        {
                            if (objects[s._f11fb_] is FTComponent)
                                s._f11fa_ = ((FTComponent) objects[s._f11fb_]).designation;
                        }
                        else if (!string.IsNullOrEmpty(s._f11fa_))
                            foreach (FTComponent comp2 in da.Keys)
                                if (comp2.designation == s._f11fa_)
                                {
                                    s._f11fb_ = comp2.ID;
                                    break;
                                }
                    }
                }
                catch
                {}
            }

            return comps;
        }

        /// <summary>
        /// For each wire line, resolves both of its ends to lists of cable connectors and stores
        /// their IDs in per-end arrays (_f151a_ or _f1514_). It then picks one pointer connector
        /// per end and writes that connector's ID, designation, reference expression, and two
        /// values from the owning circuit. changed is set only when a stored connector ID differs.
        /// An exception ends the pass silently, and comps is returned in all cases.
        /// </summary>
        public static _c5f_._c60_<FTComponent> _f139e_(_c5f_._c60_<FTComponent> comps, _c5f_ circ, _ce9_ prj, System.Collections.Hashtable objects, System.Collections.Hashtable references, _c86_[] wire_lines, _c84_ divider, ref bool changed, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                // Shared with the walks done by _f1362_ and cleared for every line, so results
                // from one line never leak into the next.
                System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<_ca3_>> global_schematic_cables = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<_ca3_>>(comps.Count);

                foreach (_c86_ line in wire_lines)
                {
                    if (worker != null && worker.CancellationPending)
                        return comps;

                    global_schematic_cables.Clear();

                    //the line's both ends
                    System.Collections.Generic.List<_ca3_> conns = new System.Collections.Generic.List<_ca3_>(2);
                    // conns[0] is the line's connector and conns[1] is the connector it connects
                    // to. The two stored ends are filled from these in the loop below.
                    _ca3_ p1 = line.connector;
                    conns.Add(p1);
                    conns.Add(p1.connection);

                    /*---fix refs-----------------------------------------------------------------*/

                    int end_index = 0;
                    // When _f104c_ is set, end_index starts at -1, so conns[0] fills the "other"
                    // fields and conns[1] fills the "our" fields. The flag set further down
                    // changes end_index only on a later run.
                    if (line._f151b_._f104c_)
                        end_index = -1;

                    foreach (_ca3_ con in conns)
                    {
                        System.Collections.Generic.List<_ca3_> our_cables;
                        // Only connectors of _e67_ components are walked further. Any other
                        // connector is its own single cable entry.
                        if (con.component._f1579_ != _c8a_._f1577_._e67_)
                        { //nothing to walk through, use the connector itself
                            our_cables = new System.Collections.Generic.List<_ca3_>(1);
                            our_cables.Add(con);
                        }
                        else
                        {
                            // reached_comps is fresh for each walk, so a component reached from
                            // one end can still be reached from the other.
                            System.Collections.Generic.Dictionary<long, bool> reached_comps = new System.Collections.Generic.Dictionary<long, bool>(comps.Count);
                            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> matching_global_cables = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>>();
                            //collect all cables searched for
                            FTComponent[] cables = circ._ff29_(false, -1, prj);
                            if (cables != null)
                                foreach (FTComponent cable in cables)
                                {
                                    string global_designation = cable._f1525_(_cd0_._f1ad6_);
                                    if (!string.IsNullOrEmpty(global_designation))
                                    {
                                        System.Collections.Generic.List<FTComponent> cs = null;
                                        if (matching_global_cables.ContainsKey(global_designation))
                                            cs = matching_global_cables[global_designation];
                                        else
                                            matching_global_cables.Add(global_designation, cs = new System.Collections.Generic.List<FTComponent>(1));

                                        cs.Add(cable);
                                    }
                                }

                            our_cables = _f1362_(con.connection, global_schematic_cables, reached_comps, matching_global_cables);
                        }

                        if (our_cables.Count > 0)
                        {
                            // Orientation is chosen only while neither end has an expression. The
                            // larger of |dy| and |dx| decides. Example: connector (0,0),
                            // connection (0,10): dy 10 > dx 0, so vertical, and 0 < 10 sets the
                            // flag. The flag is set here but never cleared.
                            if (line._f151b_._f1513_ == null && line._f151b_._f1519_ == null)
                                if (Math.Abs(line.connector.Center.Y - line.connector.connection.Center.Y) > Math.Abs(line.connector.Center.X - line.connector.connection.Center.X))
                                { //conns are oriented vertically
                                    if (line.connector.Center.Y < line.connector.connection.Center.Y)
                                        line._f151b_._f104c_ = true;
                                }
                                else
                                { //conns are oriented horizontally
                                    if (line.connector.Center.X < line.connector.connection.Center.X)
                                        line._f151b_._f104c_ = true;
                                }

                            if (end_index == 0)
                            { //our
                                // The array is reallocated only when the length changes, and a new
                                // array starts at zeros. Example: two cables with IDs 5 and 9 on a
                                // new array both differ from 0, so changed is set.
                                if (line._f151b_._f151a_ == null || line._f151b_._f151a_.Length != our_cables.Count)
                                    line._f151b_._f151a_ = new long[our_cables.Count];

                                _ca3_ new_pointer_ref = null;
                                for (int idx = 0; idx < line._f151b_._f151a_.Length; idx++)
                                {
                                    if (line._f151b_._f151a_[idx] != our_cables[idx].ID)
                                    {
                                        changed = true;
                                        line._f151b_._f151a_[idx] = our_cables[idx].ID;
                                    }

                                    // Keeps the current pointer when it is still among the
                                    // resolved cables, so the user's choice survives a refresh.
                                    if (line._f151b_._f1516_ == our_cables[idx].ID)
                                        new_pointer_ref = our_cables[idx]; //already pointing at one of them, reuse that one then
                                }

                                //if only one cable connected then use it for sure (ignore expr)
                                if (our_cables.Count == 1)
                                    new_pointer_ref = our_cables[0];

                                // The stored expression is consulted only when there are several
                                // cables and none matches the current pointer.
                                if (new_pointer_ref == null && !string.IsNullOrEmpty(line._f151b_._f1519_))
                                    new_pointer_ref = _f13a1_(objects, references, line._f151b_._f1519_);

                                // The connector's designation is used, unless its component is of
                                // the _e68_ kind with a non-empty _e68_ designation, which then
                                // takes precedence.
                                if (new_pointer_ref != null)
                                {
                                    line._f151b_._f1516_ = new_pointer_ref.ID;
                                    line._f151b_._f1515_ = new_pointer_ref.designation;
                                    if (new_pointer_ref.component._f1579_ == _c8a_._f1577_._e68_ && new_pointer_ref.component._e68_ != null && !string.IsNullOrEmpty(new_pointer_ref.component._e68_.designation))
                                        line._f151b_._f1515_ = new_pointer_ref.component._e68_.designation;

                                    // The negated connector ID gives the owning circuit. Within
                                    // this circuit the expression is "O" + component ID + "." +
                                    // _f1859_ (component 15, _f1859_ 3 gives "O15.3"). Another
                                    // circuit gets the path form from _f13a0_.
                                    if (objects.ContainsKey(-new_pointer_ref.ID) && objects[-new_pointer_ref.ID] is _c5f_)
                                    {
                                        _c5f_ owner = (_c5f_) objects[-new_pointer_ref.ID];
                                        if (owner != circ)
                                            line._f151b_._f1519_ = _f13a0_(prj, new_pointer_ref, owner);
                                        else
                                            line._f151b_._f1519_ = "O" + new_pointer_ref.component.ID + "." + new_pointer_ref._f1859_;

                                        // These two values and the expression are written only
                                        // when an owner is found. Otherwise they keep their
                                        // previous values.
                                        line._f151b_._f1517_ = _f1329_(new_pointer_ref.component, owner._f1248_);
                                        line._f151b_._f1518_ = owner._f1240_;
                                    }
                                }
                            }
                            else
                            { //other
                                // Mirrors the "our" branch for the other end, using _f1514_,
                                // _f1510_, _f150f_, _f1513_, _f1511_ and _f1512_.
                                if (line._f151b_._f1514_ == null || line._f151b_._f1514_.Length != our_cables.Count)
                                    line._f151b_._f1514_ = new long[our_cables.Count];

                                _ca3_ new_pointer_ref = null;
                                for (int idx = 0; idx < line._f151b_._f1514_.Length; idx++)
                                {
                                    if (line._f151b_._f1514_[idx] != our_cables[idx].ID)
                                    {
                                        changed = true;
                                        line._f151b_._f1514_[idx] = our_cables[idx].ID;
                                    }

                                    if (line._f151b_._f1510_ == our_cables[idx].ID)
                                        new_pointer_ref = our_cables[idx]; //already pointing at one of them, reuse that one then
                                }

                                //if only one cable connected then use it for sure (ignore expr)
                                if (our_cables.Count == 1)
                                    new_pointer_ref = our_cables[0];

                                if (new_pointer_ref == null && !string.IsNullOrEmpty(line._f151b_._f1513_))
                                    new_pointer_ref = _f13a1_(objects, references, line._f151b_._f1513_);

                                if (new_pointer_ref != null)
                                {
                                    line._f151b_._f1510_ = new_pointer_ref.ID;
                                    line._f151b_._f150f_ = new_pointer_ref.designation;
                                    if (new_pointer_ref.component._f1579_ == _c8a_._f1577_._e68_ && new_pointer_ref.component._e68_ != null && !string.IsNullOrEmpty(new_pointer_ref.component._e68_.designation))
                                        line._f151b_._f150f_ = new_pointer_ref.component._e68_.designation;

                                    if (objects.ContainsKey(-new_pointer_ref.ID) && objects[-new_pointer_ref.ID] is _c5f_)
                                    {
                                        _c5f_ owner = (_c5f_) objects[-new_pointer_ref.ID];
                                        if (owner != circ)
                                            line._f151b_._f1513_ = _f13a0_(prj, new_pointer_ref, owner);
                                        else
                                            line._f151b_._f1513_ = "O" + new_pointer_ref.component.ID + "." + new_pointer_ref._f1859_;

                                        line._f151b_._f1511_ = _f1329_(new_pointer_ref.component, owner._f1248_);
                                        line._f151b_._f1512_ = owner._f1240_;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no cables, only the ID array and designation of that end are
                            // cleared. The pointer ID and expression stay as they were.
                            if (end_index == 0)
                            {
                                line._f151b_._f151a_ = null;
                                line._f151b_._f1515_ = null;
                            }
                            else
                            {
                                line._f151b_._f1514_ = null;
                                line._f151b_._f150f_ = null;
                            }
                        }

                        // With a start of 0 the two ends get indexes 0 then 1. With -1 they get -1
                        // then 0, which swaps the branches.
                        end_index++;
                    }
                    /*----------------------------------------------------------------------------*/
                }
            }
            catch
            {}

            return comps;
        }

        /// <summary>
        /// Builds the cross-circuit expression: the owner's path from _f1be1_, ".", the component
        /// designation, then the connector, named in one of two ways. A connector with a non-empty
        /// designation on a component without _e68_ is named by ".designation" placed before
        /// _cd0_._f1ac8_. Otherwise it is named by "." + _f1859_ placed after the separator.
        /// _f13a1_ splits expressions of the second kind at that separator. Any exception, such as
        /// a null prj or collection, yields null.
        /// </summary>
        public static string _f13a0_(_ce9_ prj, _ca3_ tcon, _c5f_ owner)
        {
            try
            {
                return prj._f1bf4_._f1be1_(owner) + "." + tcon.component.designation + (tcon.component._e68_ == null && !string.IsNullOrEmpty(tcon.designation) ? "." + tcon.designation : "") + _cd0_._f1ac8_ + (tcon.component._e68_ != null || string.IsNullOrEmpty(tcon.designation) ? "." + tcon._f1859_ : "");
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Finds a connector for an expression through references, where each hit's _f157b_ is a
        /// key into objects.
        /// </summary>
        private static _ca3_ _f13a1_(System.Collections.Hashtable objects, System.Collections.Hashtable references, string expression)
        {
            _ca3_ best = null;
            try
            {
                // An exact hit list is used as is, even when the expression contains the
                // separator.
                System.Collections.Generic.List<_c8a_._c8b_> hits = (System.Collections.Generic.List<_c8a_._c8b_>) references[expression];

                // With no exact hit, an expression that has the separator before its end is split
                // at the first separator. c1 runs up to and including the separator, and c2 starts
                // one character after it, skipping the "." that _f13a0_ writes. Example: "K1" +
                // separator + ".3" gives c1 = "K1" + separator and c2 = "3".
                if (hits == null && !expression.EndsWith(_cd0_._f1ac8_) && expression.Contains(_cd0_._f1ac8_))
                {
                    //match with selected connectors on the referenced component:

                    int pos = expression.IndexOf(_cd0_._f1ac8_);
                    // The split form returns here even when nothing matched, so it never falls
                    // through to the exact-hit loop below.
                    string c1 = expression.Substring(0, pos + _cd0_._f1ac8_.Length), c2 = expression.Substring(pos + _cd0_._f1ac8_.Length + 1);

                    hits = (System.Collections.Generic.List<_c8a_._c8b_>) references[c1];
                    if (hits != null && hits.Count > 0)
                        foreach (_c8a_._c8b_ item in hits)
                            if (objects.ContainsKey(item._f157b_) && objects[item._f157b_] is FTComponent)
                            {
                                FTComponent comp = (FTComponent) objects[item._f157b_];
                                // The first component hit whose _f1849_ finds a connector named c2
                                // wins.
                                best = comp._f1849_(c2);
                                if (best != null)
                                    break;
                            }
                    return best;
                }

                //pick the first connector present:
                if (hits != null && hits.Count > 0)
                    foreach (_c8a_._c8b_ item in hits)
                        if (objects.ContainsKey(item._f157b_) && objects[item._f157b_] is _ca3_)
                        {
                            // Only hits that map to a connector count. Component hits are skipped
                            // on this path.
                            best = (_ca3_) objects[item._f157b_];
                            break;
                        }
            }
            catch
            {
                // A failing cast or lookup gives null, just like no match.
                best = null;
            }
            return best;
        }

        public static bool _f13a2_(System.Collections.Generic.Dictionary<string, _ccd_> specs, _c5f_._c60_<FTComponent> comps, _c5f_ circuit, System.Collections.Generic.List<long> related_comps_to_be_added, _ce9_ prj, System.ComponentModel.BackgroundWorker worker)
        {
            // Passes null caches, so the full overload builds references and objects itself when
            // the circuit is in a project.
            return _f13a2_(specs, comps, circuit, related_comps_to_be_added, prj, null, default(_ce9_._s2e_), null, worker);
        }

        /// <summary>
        /// Works only inside a project. It refreshes report entries from the collection returned by
        /// _f1bef_, clears destination links that the target connector points back at, and lists
        /// connector IDs that spec entries require but that have no valid link. Returns true when
        /// anything changed or was listed. It returns false early when circuit._f1194_ is set, when
        /// there is no project collection, or on cancellation, even if changes were already made.
        /// </summary>
        public static bool _f13a2_(System.Collections.Generic.Dictionary<string, _ccd_> specs, _c5f_._c60_<FTComponent> comps, _c5f_ circuit, System.Collections.Generic.List<long> related_comps_to_be_added, _ce9_ prj, _c8a_._c8c_ references, _ce9_._s2e_ ref_tree, System.Collections.Hashtable objects, System.ComponentModel.BackgroundWorker worker)
        {
            bool result = false;

            if (circuit._f1194_) return false;

            if (prj != null && prj._f1bf4_ != null)
            {
                if (references == null || objects == null)
                {
                    prj._f1bfc_(circuit, out ref_tree, out references, true, true, true, true, true);
                    objects = prj._f124f_(circuit);
                }

                // Records each connector already claimed by a report. A second report can't claim
                // the same connector, and the third stage skips claimed connectors.
                System.Collections.Generic.Dictionary<long, _c5f_> cable_circ = new System.Collections.Generic.Dictionary<long, _c5f_>();
                _ce6_ trg_pjob = prj._f1bf4_._f1bef_();
                if (trg_pjob != null)
                    foreach (_c5f_ report in trg_pjob)
                    {
                        if (worker != null && worker.CancellationPending)
                            return false;

                        // Saved so the orphan check below can tell whether the reference text
                        // changed.
                        string old_ref = report._f1192_;
                        //reference not valid: look it up again by the stored reference text
                        if (report._f1191_ <= 0 || !objects.ContainsKey(report._f1191_) || !(objects[report._f1191_] is FTComponent || objects[report._f1191_] is _ca3_))
                            if (!string.IsNullOrEmpty(report._f1192_))
                            {
                                // Looks up the stored text with the separator appended. The first
                                // component hit decides: with _f1193_ set, a connector of that
                                // name gives the new ID. If no such connector exists, the loop
                                // stops and the ID is left as it was. With _f1193_ empty, the
                                // component's own ID is used.
                                System.Collections.Generic.List<_c8a_._c8b_> hits = (System.Collections.Generic.List<_c8a_._c8b_>) references[report._f1192_ + _cd0_._f1ac8_];
                                if (hits != null && hits.Count > 0)
                                    foreach (_c8a_._c8b_ s in hits)
                                        if (objects.ContainsKey(s._f157b_) && objects[s._f157b_] is FTComponent)
                                        {
                                            FTComponent comp = (FTComponent) objects[s._f157b_];
                                            if (comp != null)
                                            {
                                                if (!string.IsNullOrEmpty(report._f1193_))
                                                {
                                                    _ca3_ con = comp._f1849_(report._f1193_);
                                                    if (con != null)
                                                        report._f1191_ = con.ID;
                                                    else
                                                        break;
                                                }
                                                else
                                                    report._f1191_ = comp.ID;
                                                break;
                                            }
                                        }
                            }

                        // A component target updates the report when the description differs from
                        // the designation. The reference text is then rebuilt by _f13b2_ using the
                        // owner found at the negated ID, and _f1281_ is set under a lock on the
                        // report object.
                        if (report._f1191_ > 0 && objects.ContainsKey(report._f1191_))
                        {
                            string des = null;
                            if (objects[report._f1191_] is FTComponent)
                            {
                                FTComponent cable = (FTComponent) objects[report._f1191_];
                                des = cable.designation;

                                if (report.description != des)
                                {
                                    report.description = des;
                                    _c5f_ prim = (_c5f_) objects[-cable.ID];
                                    report._f1192_ = _f13b2_(circuit, prj, cable, prim, cable.designation);
                                    result = true;
                                    lock (report)
                                        report._f1281_ = true;
                                }
                            }
                            else if (objects[report._f1191_] is _ca3_ && !cable_circ.ContainsKey(report._f1191_))
                            {
                                cable_circ.Add(report._f1191_, report);
                                _ca3_ cable = (_ca3_) objects[report._f1191_];
                                if (cable._f1853_._f6c_ > 0 && objects.ContainsKey(cable._f1853_._f6c_))
                                    report._f1191_ = 0;
                                else
                                {
                                    FTComponent cab = cable.component;
                                    des = cable.designation;

                                    if (report.description != (cab.designation + "." + des))
                                    {
                                        report.description = cab.designation + "." + des;
                                        _c5f_ prim = (_c5f_) objects[-cab.ID];
                                        report._f1192_ = _f13b2_(circuit, prj, cab, prim, cab.designation);
                                        result = true;
                                        lock (report)
                                            report._f1281_ = true;
                                    }
                                }
                            }
                        }
                        else
                            report._f1191_ = 0;

                        if (report._f1191_ < 1 && old_ref != report._f1192_)
                        { //orphaned, but the reference text has changed
                            result = true;
                            lock (report)
                                report._f1281_ = true;
                        }
                    }

                //clear invalid cable destinations in connections:
                foreach (FTComponent comp in comps)
                {
                    if (worker != null && worker.CancellationPending)
                        return false;

                    foreach (_ca3_ item in comp)
                        if (item._f1853_ != null && item._f1853_._f184e_ > 0 && objects.ContainsKey(item._f1853_._f184e_) && objects[item._f1853_._f184e_] is _ca3_)
                        {
                            // Example: connector 10 has _f184e_ = 20, and connector 20 has _f6c_ =
                            // 10, so connector 10's _f184e_ becomes 0 and result is true.
                            _ca3_ other_ref = (_ca3_) objects[item._f1853_._f184e_];
                            if (other_ref._f1853_ != null)
                            {
                                try
                                {
                                    // The owner at the negated target ID gets _f127f_ for any
                                    // target with a non-null _f1853_, whether or not the link is
                                    // cleared. A failing cast is ignored.
                                    _c5f_ owner = (_c5f_) objects[-item._f1853_._f184e_];
                                    if (owner != circuit)
                                        owner._f127f_(); //so that this circuit is processed as well
                                }
                                catch
                                { }
                                if (other_ref._f1853_._f6c_ == item.ID)
                                {
                                    item._f1853_._f184e_ = 0;
                                    result = true;
                                }
                            }
                        }
                }

                //build list of components that must be included then:
                foreach (FTComponent comp in comps)
                {
                    if (worker != null && worker.CancellationPending)
                        return false;

                    if (comp._f150d_ != null && !string.IsNullOrEmpty(comp._f150d_.sym_name))
                    {
                        // Upper-cased before the lookup, so specs must be keyed in upper case.
                        // Example: "relay" is looked up as "RELAY".
                        string sym_name = comp._f150d_.sym_name.ToUpper();
                        if (specs.ContainsKey(sym_name))
                        {
                            _ccd_ spec = specs[sym_name];
                            if (spec._f1a0e_ != null && spec._f1a0e_.Count > 0)
                            {
                                foreach (_cca_ entry in spec._f1a0e_)
                                    if (!string.IsNullOrEmpty(entry.connector))
                                    {
                                        // A named connector is listed when it exists with a
                                        // _f1853_ whose _f6c_ is below 1 or missing from objects,
                                        // and when no report has claimed it.
                                        _ca3_ con = comp._f1849_(entry.connector);
                                        if (con != null && con._f1853_ != null)
                                            if (con._f1853_._f6c_ < 1 || !objects.ContainsKey(con._f1853_._f6c_))
                                                if (!cable_circ.ContainsKey(con.ID))
                                                {
                                                    related_comps_to_be_added.Add(con.ID);
                                                    result = true;
                                                }
                                    }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fills bracketed groups in format_str. For each of %ID%, %PG%, %PN%, %CL% and %RW% in
        /// that order, an empty value removes every bracket group that contains the token. A
        /// non-empty value replaces the group with its inner text, with the token swapped for the
        /// value and the brackets dropped. Example: "[%PN%]-W[%ID%]" with id "7" and empty pn gives
        /// "[%PN%]-W7" and then "-W7". The lazy [^\[\]] classes keep a match inside one bracket
        /// pair.
        /// </summary>
        public static string _f13a5_(string format_str, //e.g. [%PN%]-W[%CL%%ID%]
                                    string id,
                                    string pg,
                                    string pn,
                                    string cl,
                                    string rw
        )
        {
            try
            {
                if (format_str != null && format_str.Length > 0)
                {
                    if (id == null || id.Length < 1)
                        format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%ID%[^\[\]]*?\]", "");
                    else
                        format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%ID%(?<post>[^\[\]]*?)\]", "${pre}" + id + "${post}");

                    if (pg == null || pg.Length < 1)
                        format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%PG%[^\[\]]*?\]", "");
                    else
                        format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%PG%(?<post>[^\[\]]*?)\]", "${pre}" + pg + "${post}");

                    if (pn == null || pn.Length < 1)
                        format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%PN%[^\[\]]*?\]", "");
                    else
                        format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%PN%(?<post>[^\[\]]*?)\]", "${pre}" + pn + "${post}");

                    if (cl == null || cl.Length < 1)
                        format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%CL%[^\[\]]*?\]", "");
                    else
                        format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%CL%(?<post>[^\[\]]*?)\]", "${pre}" + cl + "${post}");

                    if (rw == null || rw.Length < 1)
                        format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%RW%[^\[\]]*?\]", "");
                    else
                        format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%RW%(?<post>[^\[\]]*?)\]", "${pre}" + rw + "${post}");

                    return format_str;
                }
            }
            catch
            {
            }

            // Reached on a null or empty format or on an exception. The plain id is returned when
            // present, otherwise "<?>".
            if (id != null && id.Length >= 1)
                return id;
            return "<?>";
        }

        /// <summary>
        /// Formats comp's display reference as seen from display_circ. It finds the owning circuit,
        /// then passes id, the owner's description and _f123f_, and the two tab-separated parts of
        /// _f2f1_ to the string overload. The result is "&lt;?&gt;" when no owner is found, when
        /// _f2f1_ is missing or doesn't split into exactly two parts, or when an exception occurs.
        /// </summary>
        public static string _f13a5_(_ce9_ prj, _c5f_ display_circ, FTComponent comp, bool only_path_if_own_circuit)
        {
            try
            {
                string format = display_circ._f1255_(prj);
                _c5f_ owner = null; //the circuit at which the component resides
                // A component held by the display circuit itself is owned by it. With
                // only_path_if_own_circuit, the format shrinks to the %CL% group alone, so "3\t12"
                // in _f2f1_ yields just "3".
                if (display_circ._f336_.Contains(comp) || display_circ._f1bc_(comp.ID) != null)
                {
                    owner = display_circ;
                    if (only_path_if_own_circuit)
                        format = "[%CL%]"; //same as own circuit, no path desired then
                }
                else if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(display_circ))
                    prj._f1bc_(comp.ID, out owner);

                if (owner != null)
                {
                    // A component with _f17ce_ set is replaced by _f17c9_()'s result before its
                    // _f2f1_ and designation are read.
                    if (comp._f17ce_) comp = comp._f17c9_();
                    if (comp._f2f1_ != null)
                    {
                        string[] parts = comp._f2f1_.Split("\t".ToCharArray());
                        if (parts.Length == 2)
                        {
                            string id = comp.designation;
                            // With _f1585_ set, the id comes from the _cd0_._f1ad4_ attribute
                            // instead of the designation.
                            if (comp._f1585_)
                                id = comp._f12ef_(_cd0_._f1ad4_);

                            return _f13a5_(format, id, owner.description, owner._f123f_, parts[0], parts[1]);
                        }
                    }
                }
            }
            catch
            {
            }

            return "<?>";
        }

        public static void _f44d_(_c5f_ circ, _ce9_ prj, _cba_ ftKB)
        {
            bool result1 = false, result2 = false, result3 = false, flag = true;
            // Runs the full _f44d_ over every component of the circuit with no cached references,
            // tree or objects and no worker. The three results are discarded.
            _f44d_(circ._f336_, circ, prj, null, default(_ce9_._s2e_), null, ftKB, out result1, out result2, out result3, ref flag, null);
        }

        public static void _f44d_(FTComponent comp, _c5f_ circ, _ce9_ prj, _cba_ ftKB)
        {
            // Wraps the single component in a new one-element collection built with circ._f1190_,
            // then runs the same full pass over it.
            _c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>(1, circ._f1190_);
            comps.Add(comp);
            bool result1 = false, result2 = false, result3 = false, flag = true;
            _f44d_(comps, circ, prj, null, default(_ce9_._s2e_), null, ftKB, out result1, out result2, out result3, ref flag, null);
        }
        #endregion
    }
}
