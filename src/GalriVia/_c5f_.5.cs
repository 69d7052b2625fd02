/*
 * Prepares a circuit's component list for designation and table updates, and traces wiring through
 * the connection graph. The entry point builds an id lookup table, strips buddy components from
 * the list under a lock on the circuit, and then runs a chain of list-to-list passes; a null from
 * any pass aborts the chain. The terminal and cable helpers bucket components under the ID of the
 * strip or cable symbol whose designation they reference. The recursive tracers (_f134a_, _f1362_,
 * TerminalTargets) walk connector to connection to component, using visited tables to avoid
 * revisiting components and caches keyed by connector to reuse results. The switch-table and relay
 * helpers fill per-breaker rows from symbol specifications and pick which sides of a three-way
 * relay a trace may continue through.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows;
namespace GalriVia
{
    public partial class _c5f_
    {
        #region hierarchical designation
        // returns the components list, maybe not longer sorted
        // sets changed true when the number of components has changed
        // only updates designations of non buddy components
        public static _c5f_._c60_<FTComponent> _f1312_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, out bool changed, Dictionary<string, string> translations, double contact_image_font_size, BackgroundWorker worker)
        {
            // Set before anything can fail, so callers get false on every early return.
            changed = false;
            // The id table comes from the project when one is given, otherwise from the circuit
            // alone, and it is built outside the lock.
            Hashtable idTable = prj != null ? prj._f124f_(circuit) : circuit._f124f_();
            lock (circuit)
            {
                // The count is taken before buddies are removed, so removing any buddy alone is
                // enough to report a change at the end.
                int cnt = comps.Count;
                // Check, if we have buddies. If yes, we need to remove all buddies as we can not take care of them. 
                // As we have to take care of parallel Buddies we will have to ensure that they are also removed
                try
                {
                    // Buddies are collected first and removed afterwards, because removing from
                    // comps while enumerating it would break the foreach.
                    _c5f_._c60_<FTComponent> comps_buddy = new _c5f_._c60_<FTComponent>();
                    foreach (FTComponent cmp in comps)
                        if (cmp._f17c6_)
                            comps_buddy.Add(cmp);

                    foreach (FTComponent cmp in comps_buddy)
                    {
                        // If it has a parallel buddy, we have to remove it
                        if (cmp._f17bd_ != null)
                            foreach (FTComponent cmpBuddy in cmp._f17bd_)
                                comps.Remove(cmpBuddy);
                        // Removal edits the caller's list in place, so the caller's own list also
                        // loses its buddies.
                        comps.Remove(cmp);
                        //If it has a main buddy, we have to update the parallel list of the main buddy
                        if (cmp._f17be_ != null)
                            cmp._f17be_._f17bd_.Remove(cmp);

                    }

                    // Reason and Stuff
                    comps = _f1307_(comps, circuit, prj, idTable, translations, worker);
                    // Each pass may hand back a different list, and a null from any pass ends the
                    // whole run with null.
                    if (comps == null)
                        return null;

                    // Refnets
                    comps = _f132c_(comps, circuit, prj, idTable, translations, worker);
                    if (comps == null)
                        return null;

                    // Cable Labels
                    comps = _f1334_(comps, circuit, prj, idTable, translations, worker);
                    if (comps == null)
                        return null;
                    
                    // DocRef stuff
                    comps = _f1315_(comps, circuit, prj, idTable, translations, contact_image_font_size, worker);
                    if (comps == null)
                        return null;
                    // Only a difference in count is reported, so passes that edit components
                    // without adding or removing any leave changed false.
                    if (comps.Count != cnt)
                        changed = true;
                }
                catch { }
            }
            // If an exception was swallowed above, this returns whatever list comps held at that
            // moment.
            return comps;
        }

        private static _c5f_._c60_<FTComponent> _f1315_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, Hashtable idTable
                                                                      , Dictionary<string, string> translations
                                                                      , double fontSize, BackgroundWorker worker)
        {
            return comps;
        }
        private static string _f131c_(FTComponent comp, Hashtable idTable, Dictionary<string, string> translations)
        {
            // Resolves a description by following the reference id in _f17f6_._f4f8_ through
            // idTable until a component with a non-empty description is found; ids of zero or less
            // stop the chain.
            try
            {
                if (!string.IsNullOrEmpty(comp._f150d_.description)) 
                    return comp._f150d_._f181a_(translations);
                if (comp._f17f6_._f4f8_ > 0)
                    if (idTable.ContainsKey(comp._f17f6_._f4f8_))
                        if (idTable[comp._f17f6_._f4f8_] is FTComponent)
                            return _f131c_((FTComponent)idTable[comp._f17f6_._f4f8_], idTable, translations);
            }
            catch { }
            // Reached when no component in the chain has a description, when an id is missing or
            // not a component, or when anything throws.
            return "";
        }
        private static string _f131d_(string str)
        {
            // Only tab characters are trimmed from both ends; spaces and other whitespace stay.
            if (string.IsNullOrEmpty(str))
                return "";
            return str.Trim(new char[] { '\t' });
        }
        private static _c5f_._c60_<FTComponent> _f1307_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, Hashtable idTable
                                                                      , Dictionary<string, string> translations
                                                                      , BackgroundWorker worker)
        {
            return comps;
        }

        // returns the label of the divider element containing comp, else an empty string
        public static string _f1329_(FTComponent comp, _c84_ divider)
        {
            // A null divider, or one with fewer than two boundaries, yields an empty string.
            if (divider != null)
                try
                {
                    // The component's horizontal centre is used. For example, origin 90 with width
                    // 40 gives x = 110; with boundaries {0, 100, 200} and labels {"A", "B"} the
                    // second interval matches and "B" is returned.
                    double x = comp._f1539_.origin.X + comp._f1539_.extent.Width / 2;
                    // Both interval ends are inclusive and the first match wins, so an x exactly
                    // on a shared boundary goes to the left interval.
                    for (int i = 1; i < divider._f14e6_.Length; i++)
                        if (x >= divider._f14e6_[i - 1] && x <= divider._f14e6_[i])
                            return divider._f14e7_[i - 1];
                }
                catch { }
            return "";
        }
        private static string _f132b_(string str)
        {
            // Pads an integer string to eight digits so numbers compare correctly as text: "7"
            // becomes "00000007"; non-integer text is returned unchanged.
            int number;
            if (int.TryParse(str, out number))
                str = string.Format("{0:D8}", number);
            return str;
        }
        private static _c5f_._c60_<FTComponent> _f132c_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, Hashtable idTable
                                                                  , Dictionary<string, string> translations
                                                                  , BackgroundWorker worker)
        {
            return comps;
        }

        #region TERMINALS
        private static long[] _f133b_(long[] ids, Hashtable idTable)
        {
            // Sorts the ids in place by natural designation order and returns the same array.
            try
            {
                // Ids that are missing from idTable, or that map to a non-component, keep a null
                // key.
                string[] strs = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                    if (idTable.ContainsKey(ids[i]))
                        if (idTable[ids[i]] is FTComponent)
                        {
                            FTComponent comp = (FTComponent)idTable[ids[i]];
                            string key = comp.designation;
                            try
                            {
                                // Only designations with a single run of digits match, such as
                                // "X12a". The digits are padded, giving "X00000012a", so "X2"
                                // sorts before "X10"; designations with several digit runs keep
                                // their raw text.
                                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(comp.designation, @"^(?<pre>[^\d]*)(?<d>\d+)(?<post>[^\d]*)$");
                                if (match.Success)
                                    key = match.Groups[1] + _f132b_(match.Groups[2].ToString()) + match.Groups[3];
                            }
                            catch { key = comp.designation; }
                            strs[i] = key;
                        }
                // Sorts the ids by the parallel key array; under the default comparer, null keys
                // sort first.
                Array.Sort(strs, ids);
            }
            catch { }
            // If anything throws, the ids come back in their incoming order or partly sorted.
            return ids;
        }
        // A terminal assignment diagram (_f15f9_) lists the terminals of its strip in the strip's
        // order under a row of column headings: what is wired to the terminal's first side, its
        // number (the slot's while no terminal is placed there), what is wired to its other side.
        // The strip is found by its id, else by name.
        private static _c5f_._c60_<FTComponent> _f1334_(_c5f_._c60_<FTComponent> comps, _c5f_ circuit, _ce9_ prj, Hashtable idTable
                                                                  , Dictionary<string, string> translations
                                                                  , BackgroundWorker worker)
        {
            // Only Table components carrying a _f15f9_ source are rebuilt; the list itself is
            // returned with the same members.
            foreach (FTComponent table in comps)
            {
                if (table._f1579_ != _c8a_._f1577_.Table || table._f1539_._f172f_ == null || table._f1539_._f172f_._f15f9_ == null)
                    continue;
                _c5f_._c66_ src = table._f1539_._f172f_._f15f9_;
                // Hashtable indexing gives null for a missing id, which sends control to the name
                // search below.
                FTComponent strip = idTable[src._f11f8_] as FTComponent;
                if (strip == null || strip._e69_ == null)
                    foreach (object o in idTable.Values)
                        if (o is FTComponent && ((FTComponent)o)._e69_ != null && ((FTComponent)o).designation == src._f386_)
                            strip = (FTComponent)o;
                if (strip == null || strip._e69_ == null)
                    continue;
                List<string> rows = new List<string>();
                // Column headings are looked up through _c81_._f14bb_ and joined with tabs, so
                // each row is one tab-separated line.
                rows.Add(_c81_._f14bb_("~ColumnHeaderExternalTarget") + "\t" + _c81_._f14bb_("~TerminalDesignation") + "\t" + _c81_._f14bb_("~ColumnHeaderInternalTarget"));
                foreach (FTComponent._c9c_._c9d_ slot in strip._e69_.terminals)
                {
                    string[] sides = new string[] { "", "" };
                    // A slot id of zero or less means no terminal is placed there.
                    FTComponent term = slot._f65_ > 0 ? idTable[slot._f65_] as FTComponent : null;
                    if (term != null)
                    {
                        int side = 0;
                        // Only the first two connectors of a terminal are traced; each gets a
                        // fresh visited table, so the two sides are traced independently.
                        foreach (_ca3_ con in term)
                            if (side < 2) sides[side++] = TerminalTargets(con, new Hashtable());
                    }
                    // The middle column uses the placed terminal's designation when it has _e68_
                    // data, otherwise the slot's own _f180b_ text.
                    rows.Add(sides[0] + "\t" + (term != null && term._e68_ != null ? term._e68_.designation : slot._f180b_) + "\t" + sides[1]);
                }
                // The whole row array replaces whatever rows the table held before, and _f15cb_ is
                // then called on the table.
                table._f1539_._f172f_._f12fc_ = rows.ToArray();
                table._f1539_._f15cb_();
            }
            return comps;
        }

        // What con is wired to, through junctions: "V1:A" for connector A of V1, "XT:7" for
        // terminal 7 of strip XT, a potential by its designation; several separated by ", ".
        private static string TerminalTargets(_ca3_ con, Hashtable visited)
        {
            // Returns nothing for an open connector or an already visited component, which stops
            // loops in the wiring.
            if (con.connection == null || con.connection.component == null || visited.ContainsKey(con.connection.component))
                return "";
            FTComponent comp = con.connection.component;
            // The component is marked before any branch, so a later path reaching it from
            // elsewhere returns empty.
            visited.Add(comp, true);
            if (comp._f1585_)
                return comp._f1525_(_cd0_._f1ad4_);
            if (comp._e68_ != null)
                return comp._e68_._f1808_ + ":" + comp._e68_.designation;
            // Any component type other than _e67_ ends the trace at itself, with the connector
            // designation appended when there is one.
            if (comp._f1579_ != _c8a_._f1577_._e67_)
                return string.IsNullOrEmpty(con.connection.designation) ? comp.designation : comp.designation + ":" + con.connection.designation;
            List<string> targets = new List<string>();
            // _e67_ components are passed through: every connector except the one arrived on is
            // traced, and empty results are dropped before joining.
            foreach (_ca3_ other in comp)
                if (other != con.connection)
                {
                    string target = TerminalTargets(other, visited);
                    if (target.Length > 0) targets.Add(target);
                }
            return string.Join(", ", targets.ToArray());
        }

        public FTComponent[] _f1343_()
        {
            _c5f_._c60_<FTComponent> terms = new _c5f_._c60_<FTComponent>();
            // Collects the circuit's components of kind _e69_ in _f336_ order.
            foreach (FTComponent cmp in this._f336_)
                if (cmp._f1579_ == _c8a_._f1577_._e69_)
                    terms.Add(cmp);
            return terms.ToArray();
        }
        private static void _f1344_(FTComponent[] terms, FTComponent[] stripSymbols, Hashtable idTable, Hashtable terminals, DesignationFormat fmt, string prjName, string circName, string sheetName, BackgroundWorker worker)
        {
            try
            {
                // Buckets each _e68_ terminal under the ID of the _e69_ symbol whose designation
                // equals the terminal's _f1808_; the result is terminals[stripId][terminalId] =
                // terminal.
                foreach (FTComponent cmp in terms)
                {
                    long stripId = -1;
                    if (cmp._f1579_ == _c8a_._f1577_._e68_)
                        if (cmp._e68_ != null)
                        {
                            // Cancellation returns early, leaving terminals partly filled.
                            if (worker != null && worker.CancellationPending)
                                return;
                            if (cmp._e68_._f1808_ != null)
                                foreach (FTComponent symbol in stripSymbols)
                                    if (symbol._f1579_ == _c8a_._f1577_._e69_)
                                    {
                                        // When _f17f6_._f17ef_ is set, the formatted designation
                                        // is compared first; if that fails, the else branch still
                                        // compares the raw designation.
                                        if (symbol._f17f6_._f17ef_ && symbol._f17fc_(fmt, true, prjName, circName, sheetName, prjName, circName, sheetName) == cmp._e68_._f1808_) 
                                        {
                                            stripId = symbol.ID;
                                            break;
                                        }
                                        else if (symbol.designation == cmp._e68_._f1808_)
                                        {
                                            stripId = symbol.ID;
                                            break;
                                        }
                                    }
                            // Symbol IDs of zero or less are treated as no match, so terminals
                            // pointing at them are skipped.
                            if (stripId > 0)
                            {
                                Hashtable terms_1 = (Hashtable)terminals[stripId];
                                if (terms_1 == null)
                                {
                                    terms_1 = new Hashtable();
                                    terminals.Add(stripId, terms_1);
                                }
                                // A terminal seen twice is stored once.
                                if (!terms_1.ContainsKey(cmp.ID))
                                    terms_1.Add(cmp.ID, cmp);
                            }
                        }
                }
            }
            catch { }
        }
        #endregion TERMINALS
        public FTComponent[] _f1346_()
        {
            _c5f_._c60_<FTComponent> cbls = new _c5f_._c60_<FTComponent>();
            // Collects the circuit's components of kind _e70_ in _f336_ order.
            foreach (FTComponent cmp in this._f336_)
                if (cmp._f1579_ == _c8a_._f1577_._e70_)
                    cbls.Add(cmp);
            return cbls.ToArray();
        }
        public FTComponent[] _f1347_()
        {
            _c5f_._c60_<FTComponent> devs = new _c5f_._c60_<FTComponent>();
            foreach (FTComponent cmp in this._f336_)
                if (cmp._f1579_ == _c8a_._f1577_._e6f_)
                    devs.Add(cmp);
            return devs.ToArray();
        }
        #region CABLE LABEL
        private static void _f1348_(FTComponent[] cbls, FTComponent[] cableSymbols, Hashtable idTable, Hashtable cables, DesignationFormat fmt, string prjName, string circName, string sheetName, BackgroundWorker worker)
        {
            try
            {
                // Same bucketing as the terminal version: each _e6f_ component whose _f1814_ flag
                // is false goes under the _e70_ symbol ID whose designation equals its _f1815_.
                foreach (FTComponent cmp in cbls)
                {
                    long cableId = -1;
                    if (cmp._f1579_ == _c8a_._f1577_._e6f_)
                        if (cmp._e6f_ != null && !cmp._e6f_._f1814_)
                        {
                            if (worker != null && worker.CancellationPending)
                                return;
                            if (cmp._e6f_._f1815_ != null)
                                foreach (FTComponent symbol in cableSymbols)
                                    if (symbol._f1579_ == _c8a_._f1577_._e70_)
                                    {
                                        // A failed formatted comparison falls through to the raw
                                        // designation comparison in the else branch.
                                        if (symbol._f17f6_._f17ef_ && symbol._f17fc_(fmt, true, prjName, circName, sheetName, prjName, circName, sheetName) == cmp._e6f_._f1815_)
                                        {

                                            cableId = symbol.ID;
                                            break;
                                        }
                                        else if (symbol.designation == cmp._e6f_._f1815_)
                                        {
                                            cableId = symbol.ID;
                                            break;
                                        }
                                    }
                            // Only positive symbol IDs are used as keys; duplicates per cable are
                            // ignored.
                            if (cableId > 0)
                            {
                                Hashtable cabs = (Hashtable)cables[cableId];
                                if (cabs == null)
                                {
                                    cabs = new Hashtable();
                                    cables.Add(cableId, cabs);
                                }
                                if (!cabs.ContainsKey(cmp.ID))
                                    cabs.Add(cmp.ID, cmp);
                            }
                        }
                }
            }
            catch { }
        }
        #endregion CABLE LABEL
        // returns an array of controlling devices
        public FTComponent[] _ff29_(bool only_free, long excludeId, _ce9_ prj)
        {
            // Candidates are components of kind _e67_ with _f1585_ set, excluding excludeId; pass
            // -1 to exclude nothing if no component has that ID.
            _c5f_ circuit = this;
            // loop components of circuit to search for controlling devices
            try
            {
                FTComponent[] allComps = null;
                // The project's component set is used only when it reports containing this
                // circuit; otherwise just this circuit's _f336_ list is searched.
                if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circuit))
                    allComps = prj._f1bf4_._f1be3_();
                else allComps = circuit._f336_.ToArray();
                if (allComps != null)
                {
                    // fill candidates
                    _c5f_._c60_<FTComponent> controllers = new _c5f_._c60_<FTComponent>(allComps.Length, 0);
                    // Counts candidates per _f1ad6_ value, so that with only_free any value held
                    // by two or more candidates can be dropped.
                    Dictionary<string, int> potentialCount = new Dictionary<string, int>(allComps.Length);
                    foreach (FTComponent cc in allComps)
                        if (cc.ID != excludeId)
                            if (cc._f1579_ == _c8a_._f1577_._e67_)
                                if (cc._f1585_ )
                                {
                                    controllers.Add(cc);
                                    if (only_free)
                                    {
                                        string potential = cc._f1525_(_cd0_._f1ad6_);
                                        if (!string.IsNullOrEmpty(potential))
                                            if (!potentialCount.ContainsKey(potential))
                                                potentialCount.Add(potential, 1);
                                            else
                                                potentialCount[potential]++;
                                    }
                                }
                    // Without only_free every candidate is returned, shared values included.
                    if (!only_free)
                        return controllers.ToArray();
                    // Iterates over a copy because controllers is edited inside the loop. For
                    // example, values "L1", "L1" and "N" leave only the "N" candidate; candidates
                    // with an empty value are kept.
                    foreach (FTComponent cc in controllers.ToArray())
                    {
                        string potential = cc._f1525_(_cd0_._f1ad6_);
                        if (!string.IsNullOrEmpty(potential) && potentialCount.ContainsKey(potential) && potentialCount[potential] > 1)
                            controllers.Remove(cc);
                    }
                    return controllers.ToArray();
                }
            }
            catch { }
            // Null is returned when nothing could be read or an exception occurred, so callers
            // must check for it.
            return null;
        }
        // follows the circuit to find terminal connections of matching level
        public static List<_ca3_> _f134a_(_ca3_ con, Hashtable cache, Hashtable visited, string term_stip, int level, int found_level, Dictionary<string, List<FTComponent>> potentials)
        {
            // The memo key combines connector ID, strip name and level, so the same connector is
            // traced separately per strip and level.
            string key = con.ID.ToString() + "\t" + term_stip + "\t" + level.ToString();
            if (cache.ContainsKey(key))
                return (List<_ca3_>)cache[key];
            List<_ca3_> result = new List<_ca3_>();
            try
            {
                if (con.connection != null)
                    if (con.connection.component != null && con.connection.component is FTComponent)
                    {
                        _c86_ line = con.line;
                        if (line == null)
                            line = con.connection.line;
                        // The level comes from the line's _f1538_ when present; otherwise the
                        // level inherited from the caller is kept, and -1 means not yet known.
                        found_level = line._f1538_ == null ? found_level : line._f1538_.level;
                        // Tracing continues only while the known level equals the requested one,
                        // or while no level has been seen yet.
                        if (level == found_level || found_level < 0)
                        {
                            if (con.connection.component._f1579_ == _c8a_._f1577_._e67_)
                            {
                                // Each _e67_ component is expanded once per visited table, which
                                // prevents endless cycles.
                                if (!visited.Contains(con.connection.component))
                                {
                                    visited.Add(con.connection.component, true);
                                    foreach (_ca3_ other in con.connection.component)
                                        if (other != con.connection)
                                            if (other.connection!=null)
                                            {
                                                _c86_ line1 = other.line;
                                                if (line1 == null)
                                                    line1 = other.connection.line;
                                                // && binds tighter than ||: the branch is followed
                                                // if the incoming line has _f1538_, or if the
                                                // outgoing line has one and the starting component
                                                // is not _e67_.
                                                if (line._f1538_ != null || line1._f1538_ != null && con.component._f1579_ != _c8a_._f1577_._e67_)
                                                    result.AddRange(_c5f_._f134a_(other, cache, visited, term_stip, level, found_level, potentials));
                                            }
                                    //--------------------------
                                    if (con.connection.component._f1585_ && potentials != null)
                                        try
                                        {
                                            string potential = con.connection.component._f1525_(_cd0_._f1ad6_);
                                            if (!string.IsNullOrEmpty(potential))
                                            {
                                                if (potentials.ContainsKey(potential))
                                                {
                                                    List<FTComponent> peers = (List<FTComponent>)potentials[potential];
                                                    foreach (FTComponent peer in peers)
                                                        if (peer.ID != con.connection.component.ID)
                                                        {
                                                            foreach (_ca3_ other in peer)
                                                                if (!other._f185b_)
                                                                    result.AddRange(_c5f_._f134a_(other, cache, visited, term_stip, level, found_level, potentials));
                                                        }
                                                }
                                            }
                                        }
                                        catch { }
                                }
                            }
                            else if (con.connection.component._f1579_ == _c8a_._f1577_._e68_ && con.connection.component._e68_ != null)
                                if (con.connection.component._e68_._f1808_ == term_stip && found_level >= 0)
                                    result.Add(con.connection);
                        }
                    }
                key = con.ID.ToString() + "\t" + term_stip + "\t" + level.ToString();
                // The result is stored only after the walk; since visited is shared, it reflects
                // what was still unvisited at this point.
                if(!cache.ContainsKey(key))cache.Add(key, result);
            }
            catch { }
            return result;
        }

        // following the circuit for resolving levels and terminal numbers
        public static _c5f_._c60_<FTComponent> _f134d_(_c5f_._c60_<FTComponent> comps, _c5f_ circ, _ce9_ prj, BackgroundWorker worker, out bool changed)
        {
            changed = false;
            // One cache is shared by all terminals and all five levels; the level in the key keeps
            // levels apart.
            Hashtable cache = new Hashtable(comps.Count * 5);
            foreach (FTComponent comp in comps)
                if (comp._f1579_ == _c8a_._f1577_._e68_)
                    if (comp._e68_ != null)
                    {
                        if (worker != null && worker.CancellationPending)
                            return comps;
                        string oldInfo = comp._e68_._f180a_;
                        // Cleared before rebuilding, so the comparison at the end detects any
                        // difference from the previous text.
                        comp._e68_._f180a_ = "";
                        // Levels 0 to 4 are each traced; higher levels are never examined.
                        for (int i = 0; i < 5; i++)
                        {
                            // component, designation
                            Dictionary<FTComponent, string> found = new Dictionary<FTComponent, string>();
                            // The terminal counts itself, so a level reports something only when
                            // at least one other terminal is found.
                            found.Add(comp, comp._e68_.designation);
                            foreach (_ca3_ src_con in comp)
                            {
                                if (src_con.connection != null)
                                {
                                    Hashtable visited = new Hashtable(comps.Count);
                                    Dictionary<string, List<FTComponent>> potentials = new Dictionary<string, List<FTComponent>>();
                                    // The controller list and value map are rebuilt for each
                                    // connector, from the whole project when the project holds
                                    // this circuit.
                                    FTComponent[] controllers = circ._ff29_(false, -1, prj);
                                    if (controllers != null)
                                        foreach (FTComponent controller in controllers)
                                        {
                                            string potential = controller._f1525_(_cd0_._f1ad6_);
                                            if (!string.IsNullOrEmpty(potential))
                                            {
                                                List<FTComponent> list = null;
                                                if (potentials.ContainsKey(potential))
                                                    list = potentials[potential];
                                                else
                                                    potentials.Add(potential, list = new List<FTComponent>(1));
                                                list.Add(controller);
                                            }
                                        }
                                    // Starting with found_level -1 lets the trace adopt the first
                                    // level it meets on a line.
                                    List<_ca3_> targets = _c5f_._f134a_(src_con, cache, visited, comp._e68_._f1808_, i, -1, potentials);
                                    if (targets.Count > 0)
                                        foreach (_ca3_ con in targets)
                                            if (con.component != null)
                                                if (con.component._e68_ != null)
                                                    if (!found.ContainsKey(con.component))
                                                        found.Add(con.component, con.component._e68_.designation);
                                }
                            }
                            // Determine position numbers
                            long[] positions = new long[found.Keys.Count];
                            long[] ids = new long[found.Keys.Count];
                            int j = 0;
                            foreach (FTComponent cmp in found.Keys)
                            {
                                positions[j] = cmp._e68_.position;
                                ids[j++] = cmp.ID;
                            }
                            // Positions are listed in ascending order, not in the order found. For
                            // example, positions 5 and 3 at level 2 append "(2)--> 3;5;".
                            Array.Sort(positions);
                            string text = "";
                            for (int k = 0; k < positions.Length; k++)
                                text += positions[k].ToString() + ";";

                            if (positions.Length > 1)
                                comp._e68_._f180a_ += "(" + i.ToString() + ")--> " + text;

                        }
                        // changed is set true when any terminal's text differs from before; it is
                        // not reset to false later.
                        if (comp._e68_._f180a_ != oldInfo)
                            changed = true;
                    }
            return comps;
        }
        #endregion hierarchical designation
        #region SWITCH TABLE
        public static void _f1357_(_ce9_ prj, _c5f_ circuit, _c5f_._c60_<FTComponent> comps, Dictionary<FTComponent, _c5f_> switch_comps, ref bool changed, BackgroundWorker worker)
        {
            Dictionary<string, _ccd_> symbolSpecifications = _c81_.SymbolSpecification;
            // Without symbol specifications nothing is touched.
            if (symbolSpecifications == null) return;
            try
            {
                Hashtable byDesignation = new Hashtable();
                // prepare switch comps
                if (switch_comps != null)
                {
                    // Groups switch components by designation so that each breaker can find its
                    // switches by name.
                    byDesignation = new Hashtable(switch_comps.Count);
                    foreach (FTComponent cmp in switch_comps.Keys)
                    {
                        _c5f_._c60_<FTComponent> list;
                        if (!byDesignation.Contains(cmp.designation))
                        {
                            list = new _c5f_._c60_<FTComponent>();
                            byDesignation.Add(cmp.designation, list);
                        }
                        _c5f_._c60_<FTComponent> group = (_c5f_._c60_<FTComponent>)byDesignation[cmp.designation];
                        group.Add(cmp);
                    }
                }
                // prepare devices
                foreach (FTComponent cmp in comps)
                    if (cmp._f1539_._f172f_ != null && cmp._f1539_._f172f_.SwitchingElementsTable != null)
                    {
                        // Only a breaker reference that is a connector is handled; its owning
                        // component receives the table.
                        _c8a_ breaker = cmp._f17e3_;
                        if (breaker != null)
                            if ((object)breaker is _ca3_)
                            {
                                FTComponent breakerComp = ((_ca3_)(object)breaker).component;
                                // The breaker's table is reset to empty rows before filling, so a
                                // breaker with no matching switches ends up with an empty table.
                                breakerComp._f1837_ = new FTComponent._c99_();
                                breakerComp._f1837_._f1807_ = new FTComponent._c99_._c9a_[0];
                                if (byDesignation.Contains(breakerComp.designation))
                                {
                                    _c5f_._c60_<FTComponent> list = (_c5f_._c60_<FTComponent>)byDesignation[breakerComp.designation];
                                    List<FTComponent._c99_._c9a_> elements = new List<FTComponent._c99_._c9a_>();
                                    // for this breaker fill in the pin numbers and configurations
                                    if (symbolSpecifications != null)
                                        foreach(FTComponent sw in list)
                                            if(symbolSpecifications.ContainsKey(sw._f1830_._f17ac_.ToUpper()))
                                            {
                                                _ccd_ spec = symbolSpecifications[sw._f1830_._f17ac_.ToUpper()];
                                                foreach (_ccb_ element in spec._f1a0f_)
                                                {
                                                    FTComponent._c99_._c9a_ row = new FTComponent._c99_._c9a_();
                                                    row._f1806_ = element.type;
                                                    // Pin numbers in the specification are 1-based
                                                    // indexes into this connector array. For example,
                                                    // pin1 "2" with four pins picks pins[1]; "0", "5" or
                                                    // non-numeric text leaves that pin empty.
                                                    _ca3_[] pins = sw._f1846_(false, true);
                                                    _ca3_ c1 = null, c2 = null, c3 = null;
                                                    try
                                                    {
                                                        int n = pins.Length, p1 = 0, p2 = 0, p3 = 0;
                                                        if (int.TryParse(element.pin1, out p1)) if (p1 > 0 && p1 <= n) c1 = pins[p1 - 1];
                                                        if (int.TryParse(element.pin2, out p2)) if (p2 > 0 && p2 <= n) c2 = pins[p2 - 1];
                                                        if (int.TryParse(element.pin3, out p3)) if (p3 > 0 && p3 <= n) c3 = pins[p3 - 1];
                                                    }
                                                    catch { }
                                                    row.pin1 = "";
                                                    row.pin2 = "";
                                                    row.pin3 = "";
                                                    if (c1 != null)
                                                        if (!string.IsNullOrEmpty(c1.designation))
                                                            row.pin1 = c1.designation;
                                                    if (c2 != null)
                                                        if (!string.IsNullOrEmpty(c2.designation))
                                                            row.pin2 = c2.designation;
                                                    if (c3 != null)
                                                        if (!string.IsNullOrEmpty(c3.designation))
                                                            row.pin3 = c3.designation;
                                                    string str = _c5f_._f13a5_(prj, circuit, sw, true);
                                                    // "?" marks a switch for which _f13a5_ gave null.
                                                    row._f1805_ = (str != null ? str : "?");
                                                    elements.Add(row);
                                                }
                                            }
                                    breakerComp._f1837_._f1807_ = elements.ToArray();
                                }
                            }

                    }
            }
            catch { }
        }


        #endregion SWITCH TABLE
        #region BYPASS Relay, PMD Relay
        private static List<_ca3_> _f135c_(FTComponent relay, _ca3_ src_con, List<_ca3_> cons)
        {
            // Only exactly three connectors are filtered; any other count passes through
            // unchanged.
            if (cons == null || cons.Count != 3) return cons;
            try
            {
                List<_ca3_> result = new List<_ca3_>(cons.Count);
                List<_ca3_> n = new List<_ca3_>(1), e = new List<_ca3_>(1), w = new List<_ca3_>(1), s = new List<_ca3_>(1);
                // Connectors are sorted into sides by their _f1861_ code: 4 into w, 6 into e, 8
                // into n, 2 into s; other codes and open connectors are left out.
                foreach (_ca3_ con in cons)
                    if (con.connection != null)
                    {
                        int b = con._f1861_();
                        if (b == 4) w.Add(con);
                        else if (b == 6) e.Add(con);
                        else if (b == 8) n.Add(con);
                        else if (b == 2) s.Add(con);
                    }
                // The first letter of the orientation is the common side. Entering from it yields
                // the other two sides in the order of the second and third letters; entering from
                // either other side yields only the common side. For example, SNW entered from s
                // gives n then w, and entered from w gives s.
                switch (relay._f1539_._f9ca_)
                {
                    case FTComponent._c8e_._f15bc_.SNW:
                        if (s.Contains(src_con))
                        {
                            result.AddRange(n); result.AddRange(w);
                        }
                        else result.AddRange(s);
                        break;
                    case FTComponent._c8e_._f15bc_.SNE:
                        if (s.Contains(src_con))
                        {
                            result.AddRange(n); result.AddRange(e);
                        }
                        else result.AddRange(s);
                        break;
                    case FTComponent._c8e_._f15bc_.SWE:
                        if (s.Contains(src_con))
                        {
                            result.AddRange(w); result.AddRange(e);
                        }
                        else result.AddRange(s);
                        break;
                    case FTComponent._c8e_._f15bc_.SEW:
                        if (s.Contains(src_con))
                        {
                            result.AddRange(e); result.AddRange(w);
                        }
                        else result.AddRange(s);
                        break;
                    case FTComponent._c8e_._f15bc_.NSW:
                        if (n.Contains(src_con))
                        {
                            result.AddRange(s); result.AddRange(w);
                        }
                        else result.AddRange(n);
                        break;
                    case FTComponent._c8e_._f15bc_.NSE:
                        if (n.Contains(src_con))
                        {
                            result.AddRange(s); result.AddRange(e);
                        }
                        else result.AddRange(n);
                        break;
                    case FTComponent._c8e_._f15bc_.NWE:
                        if (n.Contains(src_con))
                        {
                            result.AddRange(w); result.AddRange(e);
                        }
                        else result.AddRange(n);
                        break;
                    case FTComponent._c8e_._f15bc_.NEW:
                        if (n.Contains(src_con))
                        {
                            result.AddRange(e); result.AddRange(w);
                        }
                        else result.AddRange(n);
                        break;
                    case FTComponent._c8e_._f15bc_.WES:
                        if (w.Contains(src_con))
                        {
                            result.AddRange(e); result.AddRange(s);
                        }
                        else result.AddRange(w);
                        break;
                    case FTComponent._c8e_._f15bc_.WEN:
                        if (w.Contains(src_con))
                        {
                            result.AddRange(e); result.AddRange(n);
                        }
                        else result.AddRange(w);
                        break;
                    case FTComponent._c8e_._f15bc_.WSN:
                        if (w.Contains(src_con))
                        {
                            result.AddRange(s); result.AddRange(n);
                        }
                        else result.AddRange(w);
                        break;
                    case FTComponent._c8e_._f15bc_.WNS:
                        if (w.Contains(src_con))
                        {
                            result.AddRange(n); result.AddRange(s);
                        }
                        else result.AddRange(w);
                        break;
                    case FTComponent._c8e_._f15bc_.EWS:
                        if (e.Contains(src_con))
                        {
                            result.AddRange(w); result.AddRange(s);
                        }
                        else result.AddRange(e);
                        break;
                    case FTComponent._c8e_._f15bc_.EWN:
                        if (e.Contains(src_con))
                        {
                            result.AddRange(w); result.AddRange(n);
                        }
                        else result.AddRange(e);
                        break;
                    case FTComponent._c8e_._f15bc_.ESN:
                        if (e.Contains(src_con))
                        {
                            result.AddRange(s); result.AddRange(n);
                        }
                        else result.AddRange(e);
                        break;
                    case FTComponent._c8e_._f15bc_.ENS:
                        if (e.Contains(src_con))
                        {
                            result.AddRange(n); result.AddRange(s);
                        }
                        else result.AddRange(e);
                        break;
                    default:
                        // Orientations not listed leave the connectors unchanged.
                        return cons;
                }
                return result;
            }
            catch { }
            return cons;
        }
        public static List<_ca3_> _f1362_(_ca3_ con, Dictionary<long, List<_ca3_>> cache, Dictionary<long, bool> visited, Dictionary<string, List<FTComponent>> potentials)
        {
            // A connector already processed yields an empty list, not its cached result, so each
            // endpoint is reported only once per cache.
            if (cache.ContainsKey(con.ID))
                return new List<_ca3_>();
            List<_ca3_> result = new List<_ca3_>();
            if (con.connection != null && con.connection.component != null && con.connection.component is FTComponent)
                if (con.line != null && con.line._f1538_ == null || con.connection.line != null && con.connection.line._f1538_ == null)
                {
                    // _e67_ components are passed through unless they have _f1585_ set with an
                    // empty _f1ad6_ value; everything else is reported as an endpoint below.
                    if (con.connection.component._f1579_ == _c8a_._f1577_._e67_
                        && (con.connection.component._f1585_ == false || !string.IsNullOrEmpty(con.connection.component._f1525_(_cd0_._f1ad6_))))
                    {
                        FTComponent cmp = con.connection.component;
                        if (!visited.ContainsKey(cmp.ID))
                        {
                            visited.Add(cmp.ID, true);
                            List<_ca3_> cons = cmp._f1845_();
                            bool isBypass = false;
                            if (cmp._f1364_ == true)
                            {
                                isBypass = true;
                                // For a relay with _f1364_ set, the connectors are narrowed and
                                // ordered by orientation, and the walk stops after the first
                                // branch that yields endpoints.
                                cons = _c5f_._f135c_(cmp, con.connection, cons);
                            }
                            foreach (_ca3_ other in cons)
                                if (other != con.connection)
                                {
                                    List<_ca3_> sub = _c5f_._f1362_(other, cache, visited, potentials);
                                    if (sub.Count > 0)
                                    {
                                        result.AddRange(sub);
                                        if (isBypass)
                                            break;
                                    }
                                }

                            //--------------------------
                            if (con.connection.component._f1585_ && potentials != null)
                                try
                                {
                                    string potential = con.connection.component._f1525_(_cd0_._f1ad6_);
                                    if (!string.IsNullOrEmpty(potential))
                                    {
                                        if (potentials.ContainsKey(potential))
                                        {
                                            List<FTComponent> peers = (List<FTComponent>)potentials[potential];
                                            foreach (FTComponent peer in peers)
                                                if (peer.ID != con.connection.component.ID && peer.ID != con.component.ID)
                                                {
                                                    foreach (_ca3_ other in peer)
                                                        if (!other._f185b_)
                                                        {
                                                            List<_ca3_> peerResult = _c5f_._f1362_(other, cache, visited, potentials);
                                                            if(peerResult.Count>0)
                                                            {
                                                                // Endpoints already collected are removed from the
                                                                // peer's list so that results stay unique.
                                                                foreach (_ca3_ existing in result)
                                                                    if (peerResult.Contains(existing))
                                                                        peerResult.Remove(existing);
                                                                result.AddRange(peerResult);
                                                                if (isBypass && peerResult.Count>0)
                                                                    break;
                                                            }
                                                        }
                                                }
                                        }
                                    }
                                }
                                catch { }
                        }
                    }
                    else result.Add(con.connection);
                }
            // The result is stored under the starting connector, which makes later calls for the
            // same connector return empty.
            if (!cache.ContainsKey(con.ID))
                cache.Add(con.ID, result);
            return result;
        }
        #endregion
    }
}
