/*
 * Recomputes pair numbers, link targets, attribute designations and label texts for a set of
 * components, and reports through out flags whether anything changed. One method runs a fixed
 * sequence of passes over the same comps collection. The passes share idMap, references and the
 * format values read from currentDoc at the start, and later passes read what earlier ones wrote,
 * such as the designations that the label pass turns into paths and values. When prj and its
 * _f1bf4_ exist and _f1202_(currentDoc) is true, the maps, switch list and partner pools come from
 * the project; otherwise they are built from currentDoc alone. A pending cancellation on worker
 * ends the run with a null result, and a small helper supplies a partner's first label to the
 * target pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace GalriVia
{
    public partial class _c5f_
    {
        /// <summary>
        /// Updates comps in place and returns the same collection, or returns null as soon as
        /// worker reports a pending cancellation; after a null return the out flags hold whatever
        /// the earlier passes set. The passes must run in this order, because each one reads values
        /// the previous ones wrote. The project branch needs prj, its _f1bf4_ and
        /// _f1202_(currentDoc) all to hold. ref_tree is only reassigned locally and is never handed
        /// back to the caller.
        /// </summary>
        public static _c60_<FTComponent> _f44d_(
            _c60_<FTComponent> comps,
            _c5f_ currentDoc, _ce9_ prj,
            _c8a_._c8c_ references,
            _ce9_._s2e_ ref_tree, Hashtable idMap, _cba_ ftKB,
            out bool changed, out bool labelsChanged, out bool renumChanged,
            ref bool refresh, BackgroundWorker worker)
        {
            // All three flags start false, so the caller sees only changes found in this call.
            // Most places raise changed together with labelsChanged, but a few raise changed
            // alone, and the helpers raise it through their ref parameter.
            changed = false;
            labelsChanged = false;
            renumChanged = false;

            // Components whose _f1579_ equals _c8a_._f1577_._e71_ get _f1828_(true) before any
            // format, map or switch list is read. Cancellation is checked per item, and a cancel
            // returns null without touching the remaining components.
            foreach (FTComponent item in comps)
            {
                if (worker != null && worker.CancellationPending)
                    return null;

                if (item._f1579_ == _c8a_._f1577_._e71_)
                    item._f1828_(true);
            }

            // These five values are read once for the whole call. The first four are passed to
            // _f12ed_ in the last pass, and crossReferenceFormat is passed to _f13a5_ when a
            // source property equals _cd0_._f1aca_.
            DesignationFormat designationFormat = currentDoc._f1258_(prj);
            string numberingPrefix = currentDoc._f125c_(prj);
            string numberingSeparator = currentDoc._f125d_(prj);
            string numberingSuffix = currentDoc._f125e_(prj);
            string crossReferenceFormat = currentDoc._f1255_(prj);

            // In project context the caller's idMap and references are kept when both are present;
            // if either is missing, both are rebuilt together from the project and ref_tree is
            // only an out target of that call. Outside project context all three are always
            // rebuilt from currentDoc, so anything the caller passed for them is not used.
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(currentDoc))
            {
                if (idMap == null || references == null)
                {
                    prj._f1bfc_(currentDoc, out ref_tree, out references,
                        true, true, true,
                        true, true);

                    idMap = prj._f124f_(currentDoc);
                }
            }
            else
            {
                // A fresh reference table and a root node with ID 0 are passed to _ce6_._f1bc9_,
                // and the tree it returns replaces the local root.
                references = new _c8a_._c8c_();
                ref_tree = new _ce9_._s2e_(
                    _c81_._f14bb_("~AttributeTree"), 0L, null);
                ref_tree = _ce6_._f1bc9_(
                    currentDoc, null, "",
                    references, ref_tree, true, true, true, true, true, true, null);

                idMap = currentDoc._f124f_();
            }

            // namespaces stays null for the whole call and is passed as null to _f181a_ in the
            // label pass.
            Dictionary<string, string> namespaces = null;

            // switchComps maps each listed component to a _c5f_. In project context the project
            // supplies the whole map and comps is not scanned. Otherwise only components whose
            // _f1830_ is set with _f17af_ true are listed, each mapped to currentDoc, and
            // Dictionary.Add throws if the same component occurs twice in comps.
            Dictionary<FTComponent, _c5f_> switchComps = null;
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(currentDoc))
            {
                switchComps = prj._f1bf4_.GetSwitchComps();
            }
            else
            {
                switchComps = new Dictionary<FTComponent, _c5f_>();
                foreach (FTComponent ftComponent in comps)
                {
                    if (ftComponent._f1830_ != null &&
                        ftComponent._f1830_._f17af_)
                        switchComps.Add(ftComponent, currentDoc);
                }
            }

            // _f1357_ gets the switch map and may raise changed through its ref parameter before
            // numbering starts.
            _f1357_(prj, currentDoc, comps, switchComps, ref changed, worker);

            // Pair partners are searched in visChildComps, not in comps. A component of comps
            // whose source ID no pool member carries ends up with an empty number.
            FTComponent[] visChildComps = null;
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(currentDoc))
            {
                visChildComps = prj._f1bf4_._f1be3_();
            }
            else
            {
                visChildComps =
                    currentDoc._f336_.ToArray();
            }

            // An empty or null pool skips the numbering pass entirely, so existing numbers stay as
            // they are, even on components flagged with _f1585_.
            if (visChildComps != null && visChildComps.Length > 0)
            {
                Dictionary<string, _c60_<FTComponent>> coords =
                    new Dictionary<string, _c60_<FTComponent>>();

                // A positive _f183a_(_cd0_._f1ad4_) sets _f1585_, and nothing in this method
                // clears it again. Flagged components are grouped by their _cd0_._f1ad6_ source
                // ID, and an empty ID keeps a component out of every group.
                foreach (FTComponent comp in visChildComps)
                {
                    if (comp._f183a_(_cd0_._f1ad4_) > 0L)
                        comp._f1585_ = true;

                    if (comp._f1585_)
                    {
                        string sourceID =
                            comp._f1525_(_cd0_._f1ad6_);
                        if (!string.IsNullOrEmpty(sourceID))
                        {
                            // A group list is created the first time its source ID is seen, so
                            // each list holds the pool members that share that ID, in pool order.
                            if (!coords.ContainsKey(sourceID))
                                coords.Add(sourceID,
                                    new _c60_<FTComponent>(1, comps._f1190_));
                            _c60_<FTComponent> fromToComps = coords[sourceID];
                            fromToComps.Add(comp);
                        }
                    }
                }

                // Each flagged component calls _f1526_(_cd0_._f1ad6_) before its source ID is read
                // again, so the lookup uses the value after that call. The new number depends on
                // the group size: no group gives "", a group of exactly two gives _f13a5_ of the
                // partner, and any other size gives "<?>". Example: if A and B share source ID S,
                // A gets _f13a5_ of B and B gets _f13a5_ of A; adding a third member C turns all
                // three into "<?>".
                foreach (FTComponent comp in comps)
                {
                    if (worker != null && worker.CancellationPending)
                        return null;

                    if (comp._f1585_)
                    {
                        comp._f1526_(_cd0_._f1ad6_);
                        string sourceID = comp._f1525_(_cd0_._f1ad6_);
                        string newNumber = "";
                        if (!string.IsNullOrEmpty(sourceID) &&
                            coords.ContainsKey(sourceID))
                        {
                            newNumber = "<?>";
                            // The partner is whichever of the two entries has a different ID; when
                            // the first entry is the component itself, the second entry is taken.
                            if (coords[sourceID].Count == 2)
                            {
                                FTComponent theOtherComp =
                                    coords[sourceID][0];
                                if (theOtherComp.ID == comp.ID)
                                    theOtherComp =
                                        coords[sourceID][1];
                                newNumber =
                                    _f13a5_(prj, currentDoc,
                                    theOtherComp, false);
                            }
                        }

                        // The number and source ID are rewritten only when the text differs, so a
                        // repeat run over unchanged data leaves both flags false.
                        string existingNumber =
                            comp._f12ef_(_cd0_._f1ad6_);
                        if (existingNumber != newNumber)
                        {
                            labelsChanged = changed = true;
                            comp._f1521_(_cd0_._f1ad6_,
                                newNumber, sourceID);
                        }
                    }
                }
            }

            // Target partners are looked up among visDescendents, grouped by _f1583_. Descendants
            // with an empty _f1583_ are not grouped, so they can never serve as partners.
            FTComponent[] visDescendents = null;

            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(currentDoc))
                visDescendents = prj._f1bf4_._fa71_();
            else
                visDescendents = currentDoc._fa71_();

            if (visDescendents != null && visDescendents.Length > 0)
            {
                // Any exception inside this try ends the whole target pass, including components
                // not yet visited; the passes after it still run.
                try
                {
                    // build crossreference of comp ids
                    Dictionary<string, _c60_<FTComponent>> compsByLink =
                        new Dictionary<string, _c60_<FTComponent>>();

                    foreach (FTComponent comp in visDescendents)
                    {
                        if (string.IsNullOrEmpty(comp._f1583_))
                            continue;

                        if (!compsByLink.ContainsKey(comp._f1583_))
                            compsByLink.Add(comp._f1583_,
                                new _c60_<FTComponent>(1, comps._f1190_));

                        _c60_<FTComponent> w2P =
                            compsByLink[comp._f1583_];
                        w2P.Add(comp);
                    }

                    // Only components with _f17c4_ are processed, and the work is done on their
                    // _f179d_() result. That lhs is reset first. With _f1600_, its "Target" is
                    // saved in priorTarget and then cleared. Without _f1600_, its labels become
                    // one empty string and _f15f3_ is dropped. refFromTos keeps the label array
                    // from before the reset. A new target is written only when comp._f1584_ is set
                    // and its _f1583_ has a group; in every other case the lhs stays reset.
                    foreach (FTComponent comp in comps)
                    {
                        if (worker != null && worker.CancellationPending)
                            return null;

                        if (!comp._f17c4_)
                            continue;

                        FTComponent lhs = comp._f179d_();

                        string priorTarget = null;
                        string[] refFromTos = null;

                        // A component whose _f179d_() is null is skipped completely: no reset is
                        // done and no target is written.
                        if (lhs != null)
                        {
                            refFromTos = lhs._f1539_._f172f_._f12fc_;

                            if (lhs._f1539_._f172f_._f1600_)
                            {
                                priorTarget = lhs._f12ef_("Target");
                                lhs._f1521_("Target", "", "");
                            }
                            else
                            {
                                lhs._f1539_._f172f_._f12fc_ =
                                    new string[] { "" };
                                lhs._f1539_._f172f_._f15f3_ = null;
                            }

                            if (!string.IsNullOrEmpty(comp._f1583_) &&
                                comp._f1584_ &&
                                compsByLink.ContainsKey(comp._f1583_))
                            {
                                _c60_<FTComponent> pair =
                                    compsByLink[comp._f1583_];

                                // With no partner in the group, the reset counts as a change only
                                // if the lhs had a non-empty first label and its first source path
                                // is missing or does not end with _cd0_._f1acb_. For a path ending
                                // in _cd0_._f1acb_, the cleared value is not reported.
                                if (pair == null || pair.Count < 2)
                                {
                                    if (refFromTos != null &&
                                        refFromTos.Length > 0 &&
                                        !string.IsNullOrEmpty(refFromTos[0]) &&
                                        (lhs._f1539_._f172f_ == null ||
                                        lhs._f1539_._f172f_._f15f6_ == null ||
                                        lhs._f1539_._f172f_._f15f6_.
                                        Length < 1 ||
                                        !lhs._f1539_._f172f_._f15f6_[0].
                                        EndsWith(_cd0_._f1acb_)))
                                    {
                                        labelsChanged = changed = true;
                                    }
                                }
                                else
                                {
                                    // The first group member with a different ID whose counterpart
                                    // is found decides the result, and both breaks leave the loop
                                    // after it. A member with its own _f172f_ stands in as its own
                                    // counterpart when _f179c_() is null. Members that have
                                    // neither are passed over.
                                    foreach (FTComponent element in pair)
                                    {
                                        if (element.ID != comp.ID)
                                        {
                                            FTComponent elementLHS =
                                                element._f179c_();
                                            if (elementLHS == null &&
                                                element._f1539_._f172f_ != null)
                                                elementLHS = element;
                                            if (elementLHS != null)
                                            {
                                                // For an lhs with _f1600_, the target is chosen in
                                                // this order. If comp._f17c5_ is set, it is _f13a5_
                                                // of the partner. A partner that is its own
                                                // counterpart and lacks _f17c4_ gives its first
                                                // label. A partner with _f1600_ gives its
                                                // "Reference". Anything else gives the partner's
                                                // first label.
                                                if (lhs._f1539_._f172f_._f1600_)
                                                {
                                                    string newTarget;
                                                    if (comp._f17c5_)
                                                    {
                                                        newTarget =
                                                            _f13a5_(prj, currentDoc, elementLHS, false);
                                                        lhs._f1521_("Target", newTarget, "");
                                                    }
                                                    else if (elementLHS == element &&
                                                        !element._f17c4_)
                                                    {
                                                        // An empty or missing label array gives an empty
                                                        // target.
                                                        newTarget =
                                                            FirstPartnerLabel(elementLHS);
                                                        lhs._f1521_("Target", newTarget, "");
                                                    }
                                                    else if (elementLHS._f1539_._f172f_ != null &&
                                                        elementLHS._f1539_._f172f_._f1600_)
                                                    {
                                                        newTarget =
                                                            elementLHS.
                                                            _f12ef_("Reference");
                                                        lhs._f1521_("Target", newTarget, "");

                                                        // The fallback to "Label" runs only when "Reference"
                                                        // is null or empty. In that case Target is written
                                                        // twice, and the second value is the one compared
                                                        // below.
                                                        if (string.IsNullOrEmpty(newTarget))
                                                        {
                                                            newTarget =
                                                                elementLHS.
                                                                _f12ef_("Label");
                                                            lhs._f1521_("Target", newTarget, "");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        newTarget =
                                                            FirstPartnerLabel(elementLHS);
                                                        lhs._f1521_("Target", newTarget, "");
                                                    }

                                                    // priorTarget holds the value from before the reset,
                                                    // so writing back the same target leaves the flags
                                                    // alone; a different text raises both flags.
                                                    if (newTarget != priorTarget)
                                                    {
                                                        labelsChanged = changed = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Without _f1600_, the lhs gets a one-element label
                                                    // array chosen like the target above, but without
                                                    // the own-counterpart case and without the "Label"
                                                    // fallback. This branch does not touch the change
                                                    // flags.
                                                    if (comp._f17c5_)
                                                        lhs._f1539_._f172f_._f12fc_ =
                                                            new string[] {
                                                            _f13a5_(prj, currentDoc, elementLHS, false)
                                                            };
                                                    else if (elementLHS._f1539_._f172f_ != null &&
                                                        elementLHS._f1539_._f172f_._f1600_)
                                                        lhs._f1539_._f172f_._f12fc_ =
                                                            new string[] {
                                 elementLHS._f12ef_("Reference")
                                                            };
                                                    else
                                                        lhs._f1539_._f172f_._f12fc_ =
                                                            new string[] {
                            FirstPartnerLabel(elementLHS) };
                                                    break;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Each attribute is stored in idMap under its own ID before its link is examined, so
            // later attributes and later passes can resolve it even when its link is missing. An
            // exception stops the rest of that component's attributes, but the loop continues with
            // the next component.
            foreach (FTComponent comp in comps)
            {
                if (worker != null && worker.CancellationPending)
                    return null;

                try
                {
                    foreach (_ca3_ dtAttr in comp)
                    {
                        idMap[dtAttr.ID] = dtAttr;
                        if (dtAttr._f1853_ == null)
                            continue;

                        // A link is repaired when its ID is not positive, is missing from idMap,
                        // or points at something other than a _ca3_. The repair looks up the
                        // stored text _f6f_ plus _cd0_._f1ac8_ in references and walks those
                        // listed entries whose _f157b_ maps to an FTComponent.
                        if (dtAttr._f1853_._f6c_ <= 0L ||
                            !idMap.ContainsKey(dtAttr._f1853_._f6c_) ||
                            !(idMap[dtAttr._f1853_._f6c_] as _ca3_ != null))
                        {
                            if (!string.IsNullOrEmpty(dtAttr._f1853_._f6f_))
                            {

                                List<_c8a_._c8b_> compRefs =
                                    (List<_c8a_._c8b_>)references[dtAttr._f1853_._f6f_ + _cd0_._f1ac8_];
                                // A null or empty reference list leaves the link as it is.
                                if (compRefs != null && compRefs.Count > 0)
                                {
                                    foreach (_c8a_._c8b_ r in compRefs)
                                    {
                                        if (idMap.ContainsKey(r._f157b_) &&
                                            idMap[r._f157b_] as FTComponent != null)
                                        {
                                            FTComponent refComp =
                                                (FTComponent)idMap[r._f157b_];

                                            _ca3_ potentialMatch =
                                                refComp._f184a_();

                                            // The first candidate whose _f184a_() returns a
                                            // different attribute ends the search. If its _f102f_
                                            // matches, the link takes that attribute's ID and its
                                            // component's ID. If _f102f_ differs, the search stops
                                            // and the link stays unrepaired. Candidates whose
                                            // _f184a_() is null or is the attribute itself are
                                            // passed over.
                                            if (potentialMatch != null &&
                                                potentialMatch.ID != dtAttr.ID)
                                            {
                                                if (potentialMatch._f102f_ != dtAttr._f102f_)
                                                    break;

                                                dtAttr._f1853_._f6c_ = potentialMatch.ID;
                                                dtAttr._f1853_._f184d_ = refComp.ID;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The prior values are kept to detect a change at the end. _f1858_ is
                        // cleared first, so an attribute whose link still cannot be resolved ends
                        // with a null _f1858_ and an unchanged designation, and a formerly
                        // non-null _f1858_ then counts as a change.
                        string priorDesignation = dtAttr.designation;
                        string priorRenumDesignation = dtAttr._f1858_;

                        dtAttr._f1858_ = null;

                        // The link record is non-null here, because attributes without one were
                        // skipped above.
                        if (idMap.ContainsKey(dtAttr._f1853_._f6c_))
                        {
                            if ((idMap[dtAttr._f1853_._f6c_] as _ca3_) != null)
                            {
                                _ca3_ masterAttr =
                                    (_ca3_)idMap[dtAttr._f1853_._f6c_];

                                // An exception while copying from the master is dropped, so the
                                // attribute may keep only part of the update. The change check
                                // below still compares whatever values it ended with.
                                try
                                {
                                    _c5f_ switchDoc = currentDoc;

                                    // The master text is the component designation alone when the
                                    // master's link has _f184c_; otherwise the component and
                                    // attribute designations are joined by a dot, e.g. "K1" and
                                    // "13" give "K1.13". In project context this text passes
                                    // through _f13b2_ with the document that prj._f12de_ reports
                                    // for the master; otherwise the raw text is stored.
                                    string masterDesignation =
                                        masterAttr.component.designation;
                                    if (masterAttr._f1853_ == null || !masterAttr._f1853_._f184c_)
                                        masterDesignation = masterAttr.component.designation + "." + masterAttr.designation;

                                    if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(currentDoc))
                                    {
                                        prj._f12de_(dtAttr._f1853_._f6c_,
                                            out switchDoc);
                                        dtAttr._f1853_._f6f_ = _f13b2_(currentDoc, prj,
                                            masterAttr.component,
                                            switchDoc, masterDesignation);
                                    }
                                    else
                                        dtAttr._f1853_._f6f_ = masterDesignation;

                                    // A master with _f184c_ and an active _f17f6_ (_f17ef_ set)
                                    // supplies computed designations from _f17fc_. The call with
                                    // false fills designation, and the call with the link's
                                    // _f13b0_ fills _f1858_; when _f13b0_ is false, _f1858_ is
                                    // just a copy. Any other master passes on its attribute
                                    // designation, and _f1858_ stays null.
                                    if (masterAttr._f1853_ != null && masterAttr._f1853_._f184c_ &&
                                        masterAttr.component._f17f6_ != null &&
                                        masterAttr.component._f17f6_._f17ef_)
                                    {
                                        bool compChanged;
                                        dtAttr.designation =
                                            masterAttr.component._f17fc_(false, switchDoc,
                                            currentDoc, prj, out compChanged);
                                        if (dtAttr._f1853_._f13b0_)
                                            dtAttr._f1858_ =
                                                masterAttr.component._f17fc_(dtAttr._f1853_._f13b0_,
                                                    switchDoc, currentDoc, prj, out compChanged);
                                        else
                                            dtAttr._f1858_ = dtAttr.designation;
                                    }
                                    else
                                        dtAttr.designation =
                                            masterAttr.designation;

                                    // When the owning component has _f17ae_, it takes over the
                                    // designation and a clone of the master's _f17f6_. It keeps
                                    // its own _f13b0_ and _f17e6_, which are saved before the
                                    // clone and restored after it.
                                    if (dtAttr.component._f17ae_)
                                    {
                                        dtAttr.component.designation =
                                            dtAttr.designation;

                                        bool renum = dtAttr.component._f17f6_._f13b0_;
                                        string masterID =
                                            dtAttr.component._f17f6_._f17e6_;

                                        dtAttr.component._f17f6_ =
                                            masterAttr.component._f17f6_.Clone();
                                        dtAttr.component._f17f6_._f17e6_ =
                                            masterID;

                                        // Each of these three flags that is set in the cloned
                                        // settings is cleared, and its value is filled from
                                        // switchDoc through the same methods that gave
                                        // numberingSeparator, numberingSuffix and numberingPrefix
                                        // at the top: _f17ed_ takes the separator, _f17ec_ the
                                        // suffix and _f17eb_ the prefix. Clear flags keep the
                                        // master's values.
                                        if (dtAttr.component._f17f6_._f17ed_)
                                        {
                                            dtAttr.component._f17f6_._f17ed_ = false;
                                            dtAttr.component._f17f6_._f11a2_ =
                                                switchDoc._f125d_(prj);
                                        }
                                        if (dtAttr.component._f17f6_._f17ec_)
                                        {
                                            dtAttr.component._f17f6_._f17ec_ = false;
                                            dtAttr.component._f17f6_._f11a1_ =
                                                switchDoc._f125e_(prj);
                                        }
                                        if (dtAttr.component._f17f6_._f17eb_)
                                        {
                                            dtAttr.component._f17f6_._f17eb_ = false;
                                            dtAttr.component._f17f6_._f11a0_ =
                                                switchDoc._f125c_(prj);
                                        }
                                        dtAttr.component._f17f6_._f13b0_ = renum;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // Both designation and _f1858_ are compared by value, so recomputing the
                        // same text raises no flag.
                        if (priorDesignation != dtAttr.designation ||
                            priorRenumDesignation != dtAttr._f1858_)
                        {
                            labelsChanged = changed = true;
                        }
                    }
                }
                catch
                {
                }
            }

            // This back-link pass needs only prj and _f1bf4_, without the _f1202_(currentDoc)
            // check used above. compAttrs indexes every attribute of comps by ID. Dictionary.Add
            // throws on a repeated ID, and no catch surrounds this pass, so such an exception
            // leaves the method.
            if (prj != null && prj._f1bf4_ != null)
            {
                Dictionary<long, _ca3_> compAttrs =
                    new Dictionary<long, _ca3_>();

                foreach (FTComponent comp in comps)
                {
                    foreach (_ca3_ compAttr in comp)
                        compAttrs.Add(compAttr.ID, compAttr);
                }

                // An attribute anywhere in the project whose _f184e_ names an attribute of comps,
                // held in idMap as a _ca3_, gives that attribute of comps a link back to it. This
                // happens only when the attribute's own link is below 1 or absent from idMap; a
                // link that idMap resolves is left as it is. Only a change of the link ID raises
                // the flags.
                foreach (_c5f_ doc in prj._f1bf4_)
                {
                    foreach (FTComponent comp in doc._f336_)
                    {
                        if (worker != null && worker.CancellationPending)
                            return null;

                        foreach (_ca3_ compAttr in comp)
                        {
                            if (compAttr._f1853_ != null &&
                                compAttr._f1853_._f184e_ > 0L &&
                                idMap.ContainsKey(compAttr._f1853_._f184e_) &&
                                idMap[compAttr._f1853_._f184e_] as
                                _ca3_ != null &&
                                compAttrs.ContainsKey(
                                    compAttr._f1853_._f184e_))
                            {
                                _ca3_ switchImage =
                                    compAttrs[compAttr._f1853_._f184e_];

                                // A missing link record is created first so the reciprocal IDs
                                // have a place to go. Because oldCompID is read after the
                                // creation, creating the record alone does not count as a change.
                                if (switchImage._f1853_ == null)
                                    switchImage._f1853_ =
                                        new _ca3_._ca4_();

                                long oldCompID =
                                    switchImage._f1853_._f6c_;

                                if (switchImage._f1853_._f6c_ < 1L ||
                                    !idMap.ContainsKey(switchImage._f1853_._f6c_))
                                {
                                    switchImage._f1853_._f6c_ = compAttr.ID;
                                    switchImage._f1853_._f184d_ = compAttr.component.ID;
                                }
                                if (switchImage._f1853_._f6c_ != oldCompID)
                                {
                                    labelsChanged = changed = true;
                                }
                            }
                        }
                    }
                }
            }

            // Both helpers run after all designations and links are updated, get the idMap and
            // references prepared above, and can raise changed through their ref parameter.
            _f1375_(comps, currentDoc, prj, idMap, references, ref changed, worker);
            _f1377_(comps, currentDoc, prj, idMap, references, ref changed, worker);

            // Only components with a _f172f_ that has _f1600_ and a source path array are
            // relabeled here. If the component's _f17e3_ has _f1579_ equal to _c8a_._f1577_._e71_
            // and its first path ends with ".~DimensionValueString", relabeling is skipped, but
            // the component still reaches the _f15cb_ call at the end.
            foreach (FTComponent comp in comps)
            {
                // An exception anywhere in a component's relabeling is dropped, and the loop moves
                // on to the next component.
                try
                {
                    if (comp._f1539_._f172f_ != null &&
                        comp._f1539_._f172f_._f1600_ &&
                        comp._f1539_._f172f_._f15f6_ != null)
                    {
                        string[] sourceValues = null;

                        if (worker != null && worker.CancellationPending)
                            return null;

                        if (comp._f17e3_ == null ||
                            comp._f17e3_._f1579_ != _c8a_._f1577_._e71_ ||
                            comp._f1539_._f172f_._f15f6_.Length <= 0 ||
                            !comp._f1539_._f172f_._f15f6_[0].
                            EndsWith(".~DimensionValueString"))
                        {
                            bool compChangedBetweenRenum = false;

                            // With _f17e3_ set, a missing ID array, or one whose length differs
                            // from the path array, is rebuilt at the path array's length. Example:
                            // for three paths where only the second ends with _cd0_._f1ac8_, the
                            // array becomes {0, id of _f17e3_, 0}.
                            if (comp._f17e3_ != null)
                            {
                                // initialize comp ID of horizontal row label source
                                if (comp._f1539_._f172f_._f15f8_ == null ||
                                    comp._f1539_._f172f_._f15f8_.Length !=
                                    comp._f1539_._f172f_._f15f6_.Length)
                                {
                                    comp._f1539_._f172f_._f15f8_ =
                                        new long[comp._f1539_._f172f_._f15f6_.Length];

                                    for (int i = 0; i <
                                        comp._f1539_._f172f_._f15f8_.Length; ++i)
                                    {
                                        if (comp._f1539_._f172f_._f15f6_[i].EndsWith(_cd0_._f1ac8_))
                                            comp._f1539_._f172f_._f15f8_[i] =
                                                comp._f17e3_.ID;
                                    }
                                }
                            }

                            // Source values are computed only when IDs and paths line up one to
                            // one; otherwise sourceValues stays null when passed to _f12ed_. Each
                            // entry runs in its own try, so a failure leaves that entry's value as
                            // far as it got and its path unchanged, and the next entry continues.
                            if (comp._f1539_._f172f_._f15f8_ != null &&
                                comp._f1539_._f172f_._f15f8_.Length ==
                                comp._f1539_._f172f_._f15f6_.Length)
                            {
                                sourceValues =
                                    new string[comp._f1539_._f172f_._f15f8_.
                                    Length];

                                for (int i = 0;
                                    i < comp._f1539_._f172f_._f15f8_.Length; ++i)
                                {
                                    try
                                    {
                                        // idMap holds an object under its ID, and under the
                                        // negated ID the owner this code reads as a _c5f_,
                                        // FTComponent, _c86_ or _ce6_. The Hashtable indexer
                                        // returns null for a missing key, so an unknown ID leaves
                                        // the entry untouched. The property name is the last
                                        // dot-separated part of the path; "A.B.C" gives "C".
                                        long ID = comp._f1539_._f172f_._f15f8_[i];
                                        object source = idMap[ID];
                                        if (source != null)
                                        {
                                            string sourcePath = comp._f1539_._f172f_._f15f6_[i];
                                            string newSourcePath = sourcePath;
                                            string[] pathParts = newSourcePath.Split(new char[] { '.' });
                                            int partCount = pathParts.Length;

                                            // For a component source, the path is rebuilt through
                                            // _f13b2_ from the component's current designation and
                                            // the property name, e.g. designation "K1" with path
                                            // "X.C" gives the text "K1.C". The value then depends
                                            // on the property: _cd0_._f1aca_, _cd0_._f1acc_, an
                                            // active _f17f6_, or else the plain designation.
                                            if (source is FTComponent)
                                            {

                                                _c5f_ sourceDoc =
                                                    (_c5f_)idMap[-ID];
                                                FTComponent sourceComp =
                                                    (FTComponent)source;
                                                string propertyName =
                                                    pathParts[partCount - 1];
                                                string text = sourceComp.designation +
                                                    "." + propertyName;
                                                newSourcePath = _f13b2_(currentDoc, prj, sourceComp,
                                                    sourceDoc, text);

                                                // A value is formatted only when _f2f1_ splits on
                                                // tabs into exactly two parts, and either
                                                // comp._f17be_ is null or comp's _f17c9_() lacks
                                                // _f17c4_ or has _f1584_. "a\tb" qualifies, while
                                                // "a" and "a\tb\tc" leave "". A source with _f1585_
                                                // contributes its _cd0_._f1ad4_ text instead of its
                                                // designation.
                                                if (propertyName == _cd0_._f1aca_)
                                                {
                                                    FTComponent labelLHS =
                                                        comp._f17c9_();
                                                    sourceValues[i] = "";
                                                    if (sourceComp._f2f1_ != null)
                                                    {
                                                        string[] columnLabels =
                                                            sourceComp._f2f1_.Split(
                                                            "\t".ToCharArray());
                                                        if (columnLabels.Length == 2 &&
                                                            (comp._f17be_ == null ||
                                                            (!labelLHS._f17c4_ ||
                                                            labelLHS._f1584_)))
                                                        {
                                                            string fromToDesignation = sourceComp.designation;
                                                            if (sourceComp._f1585_)
                                                                fromToDesignation = sourceComp._f12ef_(_cd0_._f1ad4_);
                                                            sourceValues[i] = _f13a5_(crossReferenceFormat, fromToDesignation,
                                                                sourceDoc.description,
                                                                sourceDoc._f123f_,
                                                                columnLabels[0],
                                                                columnLabels[1]);
                                                        }
                                                    }
                                                }
                                                else if (propertyName == _cd0_._f1acc_)
                                                {
                                                    // Uses the same guard as the branch above. The value
                                                    // comes from _f150d_._f181a_ with the null
                                                    // namespaces map and requires a non-null
                                                    // _f150d_.description.
                                                    FTComponent labelLHS =
                                                        comp._f17c9_();

                                                    sourceValues[i] = "";

                                                    if (sourceComp._f150d_.description != null &&
                                                        (comp._f17be_ == null ||
                                                        (!labelLHS._f17c4_ ||
                                                        labelLHS._f1584_)))
                                                    {
                                                        sourceValues[i] =
                                                            sourceComp._f150d_._f181a_(namespaces);
                                                    }
                                                }
                                                else if (sourceComp._f17f6_._f17ef_)
                                                {
                                                    // The flag passed to _f17fc_ is comp's own _f13b0_,
                                                    // or false when comp has no _f17f6_. When comp's
                                                    // _f17e3_ is this very source, the source's own
                                                    // _f13b0_ is used instead.
                                                    bool
                                                        boolPropVal =
                                                            comp._f17f6_ != null &&
                                                            comp._f17f6_._f13b0_;

                                                    if (comp._f17e3_ != null &&
                                                        comp._f17e3_.ID == sourceComp.ID)
                                                        boolPropVal =
                                                        sourceComp._f17f6_._f13b0_;

                                                    sourceValues[i] =
                                                    sourceComp._f17fc_(boolPropVal,
                                                    sourceDoc, currentDoc, prj, out compChangedBetweenRenum);
                                                }
                                                else
                                                {
                                                    // The result of sourceDoc._f1258_(prj) is discarded,
                                                    // and the value is the component's designation as it
                                                    // stands.
                                                    sourceDoc._f1258_(prj);
                                                    sourceValues[i] =
                                                        sourceComp.designation;
                                                }
                                            }
                                            else if (source is FTComponent._c97_)
                                            {
                                                // For a _c97_ tuple, the value is the tuple's value
                                                // text, and the key is its id, or its name when id
                                                // is null. The owner found under the negated ID
                                                // decides how the path is rebuilt from that key.
                                                object pageChild =
                                                idMap[-ID];

                                                FTComponent._c97_ hdrAttrTuple =
                                                    (FTComponent._c97_)source;

                                                string keyName =
                                                (hdrAttrTuple.id == null) ?
                                                    hdrAttrTuple.name :
                                                    hdrAttrTuple.id;

                                                sourceValues[i] =
                                                    hdrAttrTuple.value;

                                                if (pageChild as FTComponent != null)
                                                {
                                                    FTComponent pageChildComp =
                                                        (FTComponent)pageChild;

                                                    try
                                                    {
                                                        // A path starting with "." names a tuple of comp
                                                        // itself. When comp is not the page child and one of
                                                        // comp's _f17e4_ tuples matches the text after the
                                                        // dot by id or name, comp takes the page child's
                                                        // place. That tuple's ID is written into this entry
                                                        // unless the first entry of the ID array already
                                                        // holds it.
                                                        if (comp.ID != pageChildComp.ID &&
                                                            sourcePath.StartsWith("."))
                                                        {
                                                            string altCompID =
                                                            sourcePath.Substring(1);
                                                            foreach (FTComponent._c97_
                                                                hdrAttrXft in
                                                                comp._f17e4_)
                                                            {
                                                                if ((hdrAttrXft.id != null &&
                                                                    hdrAttrXft.id ==
                                                                    altCompID) ||
                                                                    hdrAttrXft.name ==
                                                                    altCompID)
                                                                {
                                                                    if (comp._f1539_._f172f_._f15f8_ ==
                                                                        null ||
                                                                        comp._f1539_._f172f_._f15f8_.Length < 1 ||
                                                                        comp._f1539_._f172f_._f15f8_[0] !=
                                                                        hdrAttrXft.ID)
                                                                    {
                                                                        comp._f1539_._f172f_._f15f8_[i] =
                                                                        hdrAttrXft.ID;
                                                                    }
                                                                    pageChildComp = comp;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    // The path becomes the designation plus the key
                                                    // through _f13b2_ only when neither the page child
                                                    // nor its _f17c9_() has _f17c4_. Otherwise a key
                                                    // ending in "Reference" or "Target" is used bare,
                                                    // and any other key leaves the path as it was.
                                                    if (!pageChildComp._f17c4_ &&
                                                        !pageChildComp._f17c9_()._f17c4_)
                                                    {
                                                        _c5f_ pageDoc =
                                                        (_c5f_)idMap[-pageChildComp.ID];
                                                        string text = pageChildComp.designation +
                                                        "." + keyName;

                                                        newSourcePath = _f13b2_(currentDoc, prj,
                                                        pageChildComp,
                                                        pageDoc, text);
                                                    }
                                                    else if (keyName.EndsWith("Reference") ||
                                                        keyName.EndsWith("Target"))
                                                    {
                                                        newSourcePath = keyName;
                                                    }
                                                }
                                                else if (pageChild as _c86_ != null)
                                                {
                                                    // For a connector, the document and the _f13b2_
                                                    // context come from the component that owns the
                                                    // connector's _ca3_. The text uses the connector's
                                                    // own designation, e.g. "X1" with key "k" gives
                                                    // "X1.k".
                                                    _c86_ pageConnector =
                                                    (_c86_)pageChild;

                                                    FTComponent connectorComp =
                                                        pageConnector.connector.component;

                                                    _c5f_ doc =
                                                        (_c5f_)idMap[-connectorComp.ID];
                                                    string text = pageConnector.designation +
                                                        "." + keyName;

                                                    newSourcePath = _f13b2_(currentDoc, prj, connectorComp,
                                                        doc, text);
                                                }
                                                else if (pageChild as _c5f_ != null)
                                                {
                                                    // A key owned by currentDoc stays bare; for any
                                                    // other document it is prefixed with the name from
                                                    // the project's _f1be1_ and a dot.
                                                    _c5f_ doc = (_c5f_)pageChild;
                                                    if (doc == currentDoc)
                                                    {
                                                        newSourcePath = keyName;
                                                    }
                                                    else
                                                    {
                                                        newSourcePath =
                                                            prj._f1bf4_._f1be1_(doc) +
                                                            "." + keyName;
                                                    }
                                                }
                                                else if (pageChild as _ce6_ != null)
                                                {
                                                    // A _ce6_ owner likewise prefixes the key with its
                                                    // _f1be1_ name and a dot.
                                                    _ce6_ ftRoot =
                                                        (_ce6_)pageChild;

                                                    newSourcePath =
                                                        prj._f1bf4_._f1be1_(ftRoot) +
                                                        "." + keyName;
                                                }
                                            }

                                            else if (source as _ca3_ != null)
                                            {
                                                // For an attribute source, the path text joins the
                                                // component designation, attribute designation and
                                                // property, e.g. "K1", "13" and "C" give "K1.13.C".
                                                // When comp has no _f17e3_, the value is first
                                                // sought through the attribute's link: a linked
                                                // _ca3_ with _f184c_ whose component has an active
                                                // _f17f6_ gives _f17fc_ with comp's own flag. Any
                                                // other outcome falls back to the attribute's
                                                // _f1858_, including an exception such as an idMap
                                                // entry that is not a _c8a_.
                                                _c5f_ sourceDoc =
                                                    (_c5f_)idMap[-ID];
                                                _ca3_ sourceAttr =
                                                    (_ca3_)source;
                                                FTComponent attrComp = sourceAttr.component;
                                                if (attrComp != null)
                                                {
                                                    string attrProperty =
                                                        pathParts[partCount - 1];
                                                    string text =
                                                        attrComp.designation +
                                                        "." +
                                                        sourceAttr.designation + "." +
                                                        attrProperty;

                                                    newSourcePath = _f13b2_(currentDoc, prj, attrComp,
                                                        sourceDoc, text);

                                                    bool resolved = false;
                                                    try
                                                    {
                                                        if (comp._f17e3_ == null &&
                                                            sourceAttr._f1853_ != null &&
                                                            sourceAttr._f1853_._f6c_ > 0L &&
                                                            idMap.ContainsKey(sourceAttr._f1853_._f6c_))
                                                        {
                                                            _c8a_ match =
                                                                (_c8a_)idMap[sourceAttr._f1853_._f6c_];

                                                            if (match as _ca3_ != null)
                                                            {
                                                                _ca3_ compAttr =
                                                                    (_ca3_)match;
                                                                if (compAttr._f1853_ != null &&
                                                                    compAttr._f1853_._f184c_)
                                                                {
                                                                    FTComponent parentComp = compAttr.component;
                                                                    _c5f_ parentComponentDoc = (_c5f_)idMap[-compAttr.ID];

                                                                    if (parentComp._f17f6_._f17ef_)
                                                                    {
                                                                        bool boolPropVal =
                                                                        comp._f17f6_ != null && comp._f17f6_._f13b0_;
                                                                        sourceValues[i] =
                                                                        parentComp._f17fc_(boolPropVal,
                                                                        parentComponentDoc, currentDoc, prj, out compChangedBetweenRenum);
                                                                        resolved = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        // The result of parentComponentDoc._f1258_(prj) is
                                                                        // discarded, and resolved stays false, so the value
                                                                        // falls back to _f1858_.
                                                                        parentComponentDoc._f1258_(prj);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        resolved = false;
                                                    }

                                                    if (!resolved)
                                                        sourceValues[i] = sourceAttr._f1858_;
                                                }
                                            }
                                            else if (source as _c86_ != null)
                                            {
                                                // A connector source only gets its path rebuilt,
                                                // from its designation and the property, under its
                                                // owning component. Its value stays null in
                                                // sourceValues.
                                                _c5f_ doc =
                                                    (_c5f_)idMap[-ID];
                                                _c86_ conn =
                                                    (_c86_)source;
                                                _ca3_ partner =
                                                    conn.connector;
                                                if (partner != null)
                                                {
                                                    FTComponent owningComp =
                                                        partner.component;
                                                    if (owningComp != null)
                                                    {
                                                        string connProperty =
                                                            pathParts[partCount - 1];
                                                        string text =
                                                            conn.designation +
                                                            "." + connProperty;

                                                        newSourcePath = _f13b2_(currentDoc, prj, owningComp,
                                                            doc, text);
                                                    }
                                                }
                                            }
                                            else if (source as _c5f_ != null)
                                            {
                                                // A document source logs an error through
                                                // _cd5_.Error unless the path contains "%Page", and
                                                // rewriting continues regardless. The RightToLeft
                                                // regex captures the text after the last dot. For
                                                // currentDoc, "A.B.C" becomes "C"; for another
                                                // document it becomes the _f1be1_ name plus ".C". A
                                                // path without a dot stays unchanged for currentDoc
                                                // and gets the name and a dot in front for another
                                                // document.
                                                if (sourcePath != null &&
                                                    !sourcePath.Contains("%Page"))
                                                {
                                                    _cd5_.Error("circuits do not have ~ObjectID");
                                                }
                                                _c5f_ doc = (_c5f_)source;
                                                if (doc == currentDoc)
                                                {
                                                    newSourcePath = Regex.Replace(
                                                        sourcePath, "^(.*?)\\.(?<a>.*?)$",
                                                        "${a}", RegexOptions.RightToLeft);
                                                }
                                                else if (sourcePath.Contains("."))
                                                {
                                                    newSourcePath = Regex.Replace(sourcePath,
                                                        "^(.*?)\\.(?<a>.*?)$",
                                                        prj._f1bf4_._f1be1_(doc) +
                                                        ".${a}",
                                                        RegexOptions.RightToLeft);
                                                }
                                                else
                                                {
                                                    newSourcePath =
                                                        prj._f1bf4_._f1be1_(
                                                        doc) + "." + sourcePath;
                                                }
                                            }
                                            else if (source as _ce6_ != null)
                                            {
                                                // For a tree root an error is always logged. The
                                                // last dot and the text after it are then kept
                                                // behind the root's _f1be1_ name, so "A.B.C" becomes
                                                // that name plus ".C". A path without a dot does not
                                                // match and stays unchanged.
                                                _cd5_.Error("tree _f19ba_ do not have ~ObjectID");
                                                _ce6_ root =
                                                    (_ce6_)source;
                                                if (root != null)
                                                {
                                                    newSourcePath = Regex.Replace(sourcePath,
                                                    "^(.*?)(?<a>\\..*?)$",
                                                    prj._f1bf4_._f1be1_(root) +
                                                    "${a}",
                                                    RegexOptions.RightToLeft);
                                                }
                                            }

                                            // Only a changed path is written back, and writing it
                                            // raises both flags.
                                            if (sourcePath != newSourcePath)
                                            {
                                                comp._f1539_._f172f_
                                                    ._f15f6_[i] = newSourcePath;
                                                labelsChanged = changed = true;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // _f12ed_ builds the label texts from the paths and source values
                            // using the format values read at the top, and it may replace the ID
                            // array through the ref parameter. A null result is handled below
                            // according to the layer.
                            string[] labels = _f12ed_(references, comp,
                                comp._f1539_._f172f_._f15f6_, sourceValues,
                                designationFormat, numberingPrefix, numberingSeparator, numberingSuffix,
                                ref comp._f1539_._f172f_._f15f8_);

                            if (labels != null)
                            {
                                // When old and new arrays have the same length, a new label
                                // containing a tab gives way to the existing label wherever that
                                // label is non-null and the path contains _cd0_._f1acb_; this
                                // raises changed but not labelsChanged.
                                if (comp._f1539_._f172f_._f12fc_ != null &&
                                    labels.Length == comp._f1539_._f172f_._f12fc_.Length)
                                {
                                    for (int i = 0; i < labels.Length; ++i)
                                    {
                                        if (labels[i] != null &&
                                            labels[i].Contains("\t") &&
                                            comp._f1539_._f172f_._f12fc_[i] != null &&
                                            comp._f1539_._f172f_._f15f6_[i].Contains(_cd0_._f1acb_))
                                        {
                                            labels[i] =
                                            comp._f1539_._f172f_._f12fc_[i];
                                            changed = true;
                                        }
                                    }
                                }
                                // changed is shared by all passes and components, so once anything
                                // earlier has set it, this comparison is skipped and labelsChanged
                                // is not raised here. Otherwise a missing old array or a length
                                // change counts as changed, and also as a label change unless the
                                // old array was null and the new one is a single empty string.
                                // Arrays of equal length are compared entry by entry.
                                if (!changed)
                                {
                                    if (comp._f1539_._f172f_._f12fc_ == null ||
                                        labels.Length !=
                                        comp._f1539_._f172f_._f12fc_.Length)
                                    {
                                        changed = true;

                                        if (comp._f1539_._f172f_._f12fc_ != null ||
                                        labels.Length > 1 ||
                                        !string.IsNullOrEmpty(labels[0]))
                                            labelsChanged = true;
                                    }
                                    else
                                    {
                                        for (int i = 0; i < labels.Length; ++i)
                                        {
                                            if (labels[i] !=
                                                comp._f1539_._f172f_._f12fc_[i])
                                            {
                                                labelsChanged = changed = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Whenever _f12ed_ returns labels, they replace the old array,
                                // whether or not a flag was raised.
                                comp._f1539_._f172f_._f12fc_ = labels;
                            }
                            else if (comp._f1539_.layer == 0)
                            {
                                // On layer 0, a component without labels loses its label array and
                                // gets _f37e_ cleared, and the flags are not touched.
                                comp._f1539_._f172f_._f12fc_ = null;
                                comp._f1539_._f172f_._f37e_ = false;
                            }
                            else
                            {
                                // On any other layer, each path is shown in angle brackets, so
                                // "K1.C" gives "<K1.C>". A component with _f17c4_ replaces them
                                // all with a single "/?.?" when its first path contains
                                // _cd0_._f1acb_, or with "<?>" otherwise. These placeholder writes
                                // do not raise any flag.
                                int count = comp._f1539_._f172f_._f15f6_.Length;
                                labels = new string[count];
                                for (int i = 0; i < count; ++i)
                                    labels[i] = "<" +
                                comp._f1539_._f172f_._f15f6_[i] + ">";

                                comp._f1539_._f172f_._f12fc_ = labels;

                                if (comp._f17c4_)
                                {
                                    if (comp._f1539_._f172f_._f15f6_[0].Contains(_cd0_._f1acb_))
                                        comp._f1539_._f172f_._f12fc_ =
                                        new string[] { "/?.?" };
                                    else
                                        comp._f1539_._f172f_._f12fc_ =
                                        new string[] { "<?>" };
                                }
                            }
                        }
                        // _f15cb_ also runs for components that skipped relabeling above. It is
                        // left out only when _f17be_ is set with _f17c4_, and it requires _f15ef_.
                        if (comp._f17be_ == null ||
                            !comp._f17be_._f17c4_)
                        {
                            if (comp._f1539_._f172f_._f15ef_)
                                comp._f1539_._f15cb_();
                        }
                    }
                }
                catch
                {
                }
            }

            // labelsChanged carries whatever the passes above set. renumChanged is never set in
            // this body.
            return comps;
        }

        /// <summary>
        /// Returns "" when the partner, its _f1539_ or its _f172f_ is null, so the target pass
        /// reads no member of a missing object. A first entry that is itself null is returned as
        /// null.
        /// </summary>
        private static string FirstPartnerLabel(FTComponent partner)
        {
            if (partner == null || partner._f1539_ == null || partner._f1539_._f172f_ == null)
                return "";
            string[] partnerLabels = partner._f1539_._f172f_._f12fc_;
            if (partnerLabels == null || partnerLabels.Length < 1)
                return "";
            return partnerLabels[0];
        }
    }
}
