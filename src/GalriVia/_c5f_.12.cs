/*
 * Defines nested helper types of the partial class _c5f_, plus two methods that write attribute
 * rows edited in a DataGridView back onto an FTComponent or _c86_ owner. Most nested types are
 * plain settings or data records. Their Clone methods copy any owned lists, so a copy can be
 * edited without touching the source. _c6e_ gathers attribute keys from one _c5f_ or from members
 * of a project's _f1bf4_, orders them by a chosen name list, and XORs their _f124d_ values
 * together. The grid methods match rows to existing attributes, then show, hide, create or remove
 * label components held in _f336_. A set of comparers orders items by rounded centre or edge
 * coordinates, by a string column, or by display text.
 */
namespace GalriVia
{
    // -------------------------------------------------------------------------
    public partial class _c5f_
    {
        // -----------------------------------------------------------------
        public class _c60_<T> : System.Collections.Generic.List<T>
        {
            /// <summary>
            /// Reserves room for capacity items and stores bs in _f1190_. The parameterless
            /// constructor leaves _f1190_ at 1.0.
            /// </summary>
            public _c60_(int capacity, double bs)
                : base(capacity) { _f1190_ = bs; }
            public _c60_()
                : base() { }
            /// <summary>
            /// Copies the items of collection in their enumeration order.
            /// </summary>
            public _c60_(System.Collections.Generic.IEnumerable<T> collection)
                : base(collection)
            {
                // _f1190_ is carried over only when the source is itself a _c60_<FTComponent>.
                // Copying from a plain list or array gives a new list whose _f1190_ stays 1.0.
                if (collection is _c60_<FTComponent>)
                    _f1190_ = (collection as _c60_<FTComponent>)._f1190_;
            }
            /// <summary>
            /// Defaults to 1.0. Only the two-argument constructor and copying from another
            /// _c60_&lt;FTComponent&gt; change it here.
            /// </summary>
            public double _f1190_ = 1.0;
            /// <summary>
            /// Hides List&lt;T&gt;.Remove with the same behaviour: it removes the first equal item
            /// and reports whether one was found. Code holding the object as a List&lt;T&gt;
            /// reaches the base method directly.
            /// </summary>
            new public bool Remove(T item) { return base.Remove(item); }
        }
        // -----------------------------------------------------------------
        public class _c61_
        {
            /// <summary>
            /// Plain record. A new instance has STY_STDLINE as its style, -1.0 in _f11dd_, a
            /// Transparent colour, and both visible and editable set to true.
            /// </summary>
            public string description;
            public LineStyle _f8c4_ = LineStyle.STY_STDLINE;
            public double _f11dd_ = -1.0;
            public System.Drawing.Color color = System.Drawing.Color.Transparent;
            public bool visible = true;
            public bool editable = true;
        }
        // -----------------------------------------------------------------
        public class _c62_ : System.Collections.Generic.IComparer<_c5f_>
        {
            /// <summary>
            /// Orders by the ToString text, ignoring case under the current culture, so "abc" and
            /// "ABC" compare equal. A null argument throws when ToString is called on it.
            /// </summary>
            public int Compare(_c5f_ a, _c5f_ b)
            {
                return string.Compare(a.ToString(), b.ToString(), true);
            }
        }
        // -----------------------------------------------------------------
        public class _c63_
        {
            /// <summary>
            /// Each _c64_ entry is deep-copied by Clone, so the array belongs to one instance only.
            /// </summary>
            public _c64_[] _f11e2_;
            public string description = "";
            public string _f11de_ = "";
            public class _c64_
            {
                public string _f11df_;
                public double _f17b_, _f17c_;
                public double rotation;
                public double _f1b6_, _f1b7_;
                /// <summary>
                /// Clone copies this into a new Hashtable, so a copy can add or remove keys on its
                /// own while the stored values stay shared. Every key must be a string, because
                /// Clone enumerates the keys as strings.
                /// </summary>
                public System.Collections.Hashtable _f11e0_;

                public _c63_._c64_ Clone()
                {
                    // MemberwiseClone already copies the strings and doubles; only the Hashtable
                    // needs separate handling below.
                    _c63_._c64_ obj = (_c63_._c64_)this.MemberwiseClone();
                    if (this._f11e0_ != null)
                    {
                        System.Collections.Hashtable tmp = new System.Collections.Hashtable(this._f11e0_.Count);
                        foreach (string k in this._f11e0_.Keys)
                            tmp.Add(k, this._f11e0_[k]);
                        obj._f11e0_ = tmp;
                    }
                    return obj;
                }
            }
            public _c63_(string descr) { description = descr; }
            public override string ToString() { return description; }
            /// <summary>
            /// Strings are immutable, so sharing description and _f11de_ needs no extra work. The
            /// _c64_ array is replaced by a new array of cloned entries, so editing an entry in the
            /// copy leaves the source unchanged.
            /// </summary>
            public _c5f_._c63_ Clone()
            {
                _c5f_._c63_ obj = (_c5f_._c63_)this.MemberwiseClone();
                // A null array stays null in the copy; otherwise each slot is cloned in order.
                if (this._f11e2_ != null)
                {
                    _c64_[] arr = new _c64_[this._f11e2_.Length];
                    for (int i = 0; i < this._f11e2_.Length; i++)
                        arr[i] = this._f11e2_[i].Clone();
                    obj._f11e2_ = arr;
                }
                return obj;
            }
        }
        // -----------------------------------------------------------------
        public class _c65_
        {
            /// <summary>
            /// Drawing record holding two rectangles, a state, a bitmap, and a visibility flag that
            /// starts true.
            /// </summary>
            public System.Drawing.Rectangle draw_rect;
            public System.Drawing.Rectangle _f11e7_;
            public FTComponent._c8e_.State state;
            public System.Drawing.Bitmap bmp;
            public bool visible = true;
        }
        // -----------------------------------------------------------------
        public struct _sf_
        {
            public string text;
            public string _f570_;
            public bool _f11ea_;
            /// <summary>
            /// Returns _f570_ when it holds text and falls back to text otherwise. For example,
            /// text "A" with _f570_ "" yields "A", and with _f570_ "B" yields "B".
            /// </summary>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(_f570_))
                    return text;
                return _f570_;
            }
        }
        // -----------------------------------------------------------------
        public struct _s10_
        {
            public bool _f11eb_;
            public _c5f_._sf_[] _f11ec_;
            public _c5f_._se_[] lines;
            /// <summary>
            /// Static search over the passed list, not over the instance array that the parameter
            /// name shadows. Returns true when any entry's text or _f570_ equals text exactly
            /// (ordinal, case-sensitive), and false for a null or empty list.
            /// </summary>
            public static bool _f11ed_(System.Collections.Generic.List<_c5f_._sf_> _f11ec_, string text)
            {
                if (_f11ec_ != null)
                {
                    foreach (_c5f_._sf_ s in _f11ec_)
                    {
                        if (s.text == text)
                            return true;
                        if (s._f570_ == text)
                            return true;
                    }
                }
                return false;
            }
        }
        // -----------------------------------------------------------------
        public struct _s13_
        {
            public bool _f11eb_;
            public _c5f_._s12_[] _f11ec_;
            public _c5f_._s11_[] lines;
            /// <summary>
            /// Same search as _s10_._f11ed_, but over _s12_ entries. A null list gives false, and
            /// matching is exact and case-sensitive.
            /// </summary>
            public static bool _f11ed_(System.Collections.Generic.List<_c5f_._s12_> _f11ec_, string text)
            {
                if (_f11ec_ != null)
                {
                    foreach (_c5f_._s12_ s in _f11ec_)
                    {
                        if (s.text == text)
                            return true;
                        if (s._f570_ == text)
                            return true;
                    }
                }
                return false;
            }
        }
        // -----------------------------------------------------------------
        public struct _s14_
        {
            public _c86_ line;
            public int _fb8_;
            /// <summary>
            /// Sets both fields. The default struct value has a null line and an index of 0.
            /// </summary>
            public _s14_(_c86_ l, int index)
            {
                line = l;
                _fb8_ = index;
            }
        }
        // -----------------------------------------------------------------
        public void _f1444_(_c8a_ obj, System.Windows.Forms.DataGridView _f5fe_, int _f8dd_, double _fa2b_)
        {
            // Rebuilds the owner's _f1838_ list from the grid rows, then syncs label components. A
            // checked row gets a visible label, reused or new; an unchecked row hides its old
            // label; labels of attributes that lost their row are removed from _f336_. Returns at
            // once when obj or the grid is null. _f8dd_ goes to a line's _f153b_, and _fa2b_ goes
            // to the label's _c8f_ constructor right after the font name.
            if (obj == null || _f5fe_ == null || _f5fe_.Rows == null)
                return;

            _c5f_ me = this;
            FTComponent comp = null;
            _c86_ line = null;

            System.Collections.Generic.List<FTComponent._c97_> attribs = null;
            string original_text_content = null;
            int layer = 0;

            // Only FTComponent and _c86_ owners are handled. Each branch captures the owner's
            // attribute list, its designation (used as the label prefix) and its layer.
            if (obj is FTComponent)
            {
                comp = (obj as FTComponent);
                attribs = comp._f1838_;
                original_text_content = comp.designation;
                layer = comp._f1539_.layer;
            }
            else if (obj is _c86_)
            {
                line = (obj as _c86_);
                attribs = line._f1838_;
                original_text_content = line.designation;
                layer = line._f1539_.layer;
            }
            else
            {
                // Any other type is reported through _cd5_.Error and left unchanged.
                _cd5_.Error("Unsupported object type");
                return;
            }

            FTComponent._c97_[] old_attribs = null;
            // With no list yet, a new one is sized to the row count. old_attribs then stays null,
            // so no labels are removed at the end.
            if (attribs == null)
            {
                attribs = new System.Collections.Generic.List<FTComponent._c97_>(_f5fe_.Rows.Count);
            }
            else
            {
                // The snapshot must be taken before Clear. The same list object is refilled below,
                // and the old attributes are still needed for name lookup and for spotting deleted
                // rows.
                old_attribs = attribs.ToArray();
                attribs.Clear();
            }
            // IDs of every attribute written back. At the end, any old attribute whose ID is
            // missing here loses its label.
            System.Collections.Generic.List<long> kept_ids = new System.Collections.Generic.List<long>(_f5fe_.Rows.Count);

            foreach (System.Windows.Forms.DataGridViewRow row in _f5fe_.Rows)
            {
                // Each row runs in its own try. A row that throws, for example because row.Tag is
                // not a _c97_ or a column index is missing, is not added to the rebuilt list, and
                // the remaining rows still run.
                try
                {
                    // Rows whose first cell has no value, such as an unfilled new row, are
                    // ignored.
                    if (row.Cells[0].Value != null)
                    {
                        string name = row.Cells[0].Value.ToString();
                        // A string Tag on the name cell replaces the shown value, so the stored
                        // name can differ from the displayed text.
                        if (row.Cells[0].Tag != null && row.Cells[0].Tag is string)
                            name = (string)row.Cells[0].Tag;

                        FTComponent._c97_ old_attrib = (FTComponent._c97_)row.Tag;

                        // For a read-only name cell, the existing attribute's name overrides both
                        // the cell value and its Tag.
                        if (row.Cells[0].ReadOnly && old_attrib != null)
                            name = old_attrib.name;

                        // A null value cell becomes an empty string. A string Tag on the value
                        // cell again replaces the shown value.
                        string value = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();

                        if (row.Cells[1].Tag != null && row.Cells[1].Tag is string)
                            value = (string)row.Cells[1].Tag;

                        bool show_label = false;
                        string info = "";

                        // The grid has two layouts. With a check box in column 2, that box gives
                        // show_label (null counts as unchecked) and column 3 gives info. Otherwise
                        // column 2 gives info and show_label stays false, which hides any existing
                        // label for the row.
                        if (row.Cells[2] is System.Windows.Forms.DataGridViewCheckBoxCell)
                        {
                            show_label = (row.Cells[2].Value != null) ? (bool)row.Cells[2].Value : false;
                            info = (row.Cells[3].Value == null) ? "" : row.Cells[3].Value.ToString();
                        }
                        else
                            info = (row.Cells[2].Value == null) ? "" : row.Cells[2].Value.ToString();

                        FTComponent._c97_ attrib = new FTComponent._c97_(name, value, info);

                        // A row without a Tag is matched to an old attribute through _f560_, using
                        // its name and the snapshot.
                        if (old_attrib == null)
                            old_attrib = me._f560_(name, old_attribs);

                        // Reusing the old ID keeps links stable: labels store it in _f15f8_, and
                        // kept_ids compares IDs. A brand-new attribute keeps whatever ID its
                        // constructor gave it.
                        if (old_attrib != null)
                            attrib.ID = old_attrib.ID;
                        kept_ids.Add(attrib.ID);

                        // =============
                        bool create_label = false;
                        // The old attribute's _f17b9_ is carried over first. Then a checked row
                        // reuses the old label when _f1bc_ still finds it by ID, and otherwise
                        // asks for a new one. An unchecked row keeps the label linked but hidden.
                        if (old_attrib != null)
                        {
                            attrib._f17b9_ = old_attrib._f17b9_;
                            if (show_label)
                            {
                                if (old_attrib._f17b8_ != null)
                                {
                                    // The label is looked up again by ID rather than used
                                    // directly. A label that _f1bc_ no longer finds is replaced by
                                    // a new one instead of being revived.
                                    FTComponent existing = me._f1bc_(old_attrib._f17b8_.ID);
                                    if (existing != null)
                                    {
                                        existing._f1539_.visible = true;
                                        attrib._f17b8_ = existing;
                                        // Text and ID link are rewritten because the name or ID
                                        // may have changed. For example, designation "K1" and name
                                        // "Rating" give "K1.Rating".
                                        existing._f1539_._f172f_._f15f6_
                                            = new string[] { original_text_content + "." + name };
                                        existing._f1539_._f172f_._f15f8_ = new long[] { attrib.ID };
                                    }
                                    else
                                        create_label = true;
                                }
                                else
                                    create_label = true;
                            }
                            else
                            {
                                // The label stays attached to the attribute while hidden, so
                                // checking the row again on a later call can reuse it.
                                if (old_attrib._f17b8_ != null)
                                {
                                    FTComponent label = me._f1bc_(old_attrib._f17b8_.ID);
                                    if (label != null)
                                    {
                                        attrib._f17b8_ = label;
                                        label._f1539_.visible = false;
                                    }
                                }
                            }
                        }
                        else if (show_label)
                            create_label = true;

                        // A new label is a Text component placed at the owner's _f153b_ point,
                        // with a 10 by 10 extent.
                        if (create_label)
                        {
                            FTComponent text = new FTComponent(_c8a_._f1577_.Text);
                            if (line != null)
                            {
                                FTComponent._c8e_._f15b8_ alignment;
                                // For a line, _f8dd_ is passed to _f153b_ to choose the origin.
                                text._f1539_.origin = line._f153b_(out alignment, _f8dd_);
                            }
                            else if (comp != null)
                                text._f1539_.origin = comp._f153b_();
                            text._f1539_.extent.Width = 10.0;
                            text._f1539_.extent.Height = 10.0;
                            // When _f11e6_ is true, the label shares the owner's layer; otherwise
                            // it is placed on layer _f11e5_.
                            text._f1539_.layer = _f11e6_ ? layer : _f11e5_;
                            // Regular black Arial text, centred and top-aligned, showing the
                            // designation, a dot and the attribute name.
                            text._f1539_._f172f_ = new FTComponent._c8e_._c8f_(
                                new string[] { original_text_content + "." + name },
                                "Arial", _fa2b_, System.Drawing.FontStyle.Regular, 0.0, System.Drawing.Color.Black,
                                FTComponent._c8e_._f15b8_.Center, FTComponent._c8e_._f15b9_.Top,
                                FTComponent._c8e_._c8f_._f15fe_._e86_);
                            // The label records the attribute ID and, through _f17e3_, its owner.
                            // It is stored in attrib._f17b8_ so the next call can reach it from
                            // the old attribute.
                            text._f1539_._f172f_._f15f8_ = new long[] { attrib.ID };
                            me._f336_.Add(text);
                            attrib._f17b8_ = text;
                            text._f17e3_ = obj;
                        }

                        // =============
                        attribs.Add(attrib);
                    }
                }
                catch
                { }
            }
            // Assigning back matters when the owner had no list. Otherwise the cleared and
            // refilled list is already the owner's own object.
            if (comp != null)
                comp._f1838_ = attribs;
            else if (line != null)
                line._f1838_ = attribs;

            // Labels of old attributes whose IDs were not written back are removed from _f336_.
            // Exceptions in this step are ignored.
            try
            {
                // remove labels that have been deleted in grid
                if (old_attribs != null)
                    foreach (FTComponent._c97_ a in old_attribs)
                        if (!kept_ids.Contains(a.ID))
                            if (a._f17b8_ != null)
                                me._f336_.Remove(a._f17b8_);
            }
            catch { }
        }
        /// <summary>
        /// Variant for owners whose _f150d_ collection is keyed by a string id. Rows are matched to
        /// existing attributes instead of rebuilding the set, and only labels are updated from the
        /// grid. Attributes whose id has no usable row are removed together with their labels. Each
        /// usable row needs a value in its first cell and a _c97_ in row.Tag.
        /// </summary>
        public void _f1446_(_c8a_ obj, System.Windows.Forms.DataGridView _f5fc_, int _f8dd_, double _fa2b_)
        {
            if (obj == null || _f5fc_ == null || _f5fc_.Rows == null)
                return;

            _c5f_ me = this;
            FTComponent comp = null;
            _c86_ line = null;

            FTComponent._ca2_ attribs = null;
            string original_text_content = null;
            int layer = 0;

            if (obj is FTComponent)
            {
                comp = (obj as FTComponent);
                attribs = comp._f150d_;
                original_text_content = comp.designation;
                layer = comp._f1539_.layer;
            }
            else if (obj is _c86_)
            {
                line = (obj as _c86_);
                attribs = line._f150d_;
                original_text_content = line.designation;
                layer = line._f1539_.layer;
            }
            else
            {
                _cd5_.Error("Unsupported object type");
                return;
            }

            System.Collections.Generic.List<string> kept_ids = new System.Collections.Generic.List<string>(_f5fc_.Rows.Count);

            foreach (System.Windows.Forms.DataGridViewRow row in _f5fc_.Rows)
            {
                try
                {
                    // Rows lacking a name or a Tag contribute no id, so the removal step at the
                    // end deletes attributes that only such rows showed.
                    if (row.Cells[0].Value != null && row.Tag != null)
                    {
                        string name = row.Cells[0].Value.ToString();
                        // The id is recorded before the lookup, so the attribute is kept even if a
                        // later step for this row throws.
                        string id = ((FTComponent._c97_)row.Tag).id;

                        kept_ids.Add(id);

                        // Lookup by id is expected to succeed. On failure an error is logged and a
                        // lookup by name through _f1820_ is tried.
                        FTComponent._c97_ old_attrib = attribs._f1821_(id);
                        if (old_attrib == null)
                        {
                            _cd5_.Error("old_attrib == null");
                            old_attrib = attribs._f1820_(name);
                        }

                        // Column 2 gives show_label only when the row has more than two cells; a
                        // missing or null cell counts as unchecked.
                        bool show_label = row.Cells.Count > 2 && row.Cells[2].Value != null ? (bool)row.Cells[2].Value : false;

                        // =============
                        bool create_label = false;
                        if (old_attrib != null)
                        {
                            if (show_label)
                            {
                                if (old_attrib._f17b8_ != null)
                                {
                                    FTComponent @ref = me._f1bc_(old_attrib._f17b8_.ID);
                                    if (@ref != null)
                                    {
                                        @ref._f1539_.visible = true;
                                        // The label reads designation, dot, id, for example
                                        // "K1.Rating" for id "Rating". An empty id is logged, and
                                        // the row name is used instead.
                                        string label_text;
                                        if (!string.IsNullOrEmpty(id))
                                            label_text = original_text_content + "." + id;
                                        else
                                        {
                                            _cd5_.Error("_f577_");
                                            label_text = original_text_content + "." + name;
                                        }
                                        @ref._f1539_._f172f_._f15f6_
                                            = new string[] { label_text };
                                    }
                                    else
                                        create_label = true;
                                }
                                else
                                    create_label = true;
                            }
                            else
                            {
                                // Unchecked rows only hide an existing label; it stays linked for
                                // later reuse.
                                if (old_attrib._f17b8_ != null)
                                {
                                    FTComponent @ref = me._f1bc_(old_attrib._f17b8_.ID);
                                    if (@ref != null)
                                        @ref._f1539_.visible = false;
                                }
                            }
                        }
                        else if (show_label)
                            create_label = true;

                        // A new label gets the same placement, size, layer and font as in _f1444_.
                        if (create_label)
                        {
                            FTComponent text = new FTComponent(_c8a_._f1577_.Text);
                            if (line != null)
                            {
                                FTComponent._c8e_._f15b8_ alignment;
                                text._f1539_.origin = line._f153b_(out alignment, _f8dd_);
                            }
                            else if (comp != null)
                                text._f1539_.origin = comp._f153b_();
                            text._f1539_.extent.Width = 10.0;
                            text._f1539_.extent.Height = 10.0;
                            text._f1539_.layer = _f11e6_ ? layer : _f11e5_;
                            // The label text is chosen as in the reuse branch above: id first, row
                            // name as the logged fallback.
                            string label_text;
                            if (!string.IsNullOrEmpty(id))
                                label_text = original_text_content + "." + id;
                            else
                            {
                                _cd5_.Error("_f577_");
                                label_text = original_text_content + "." + name;
                            }
                            text._f1539_._f172f_ = new FTComponent._c8e_._c8f_(
                                new string[] { label_text },
                                "Arial", _fa2b_, System.Drawing.FontStyle.Regular, 0.0, System.Drawing.Color.Black,
                                FTComponent._c8e_._f15b8_.Center, FTComponent._c8e_._f15b9_.Top,
                                FTComponent._c8e_._c8f_._f15fe_._e86_);
                            // The new label is registered in _f336_ and linked both ways: from the
                            // attribute through _f17b8_, and to the owner through _f17e3_.
                            me._f336_.Add(text);
                            old_attrib._f17b8_ = text;
                            text._f17e3_ = obj;
                        }
                    }
                }
                catch { }
            }
            // Ids to delete are collected first and removed only after the loop, so attribs is not
            // changed while it is being enumerated. Each deleted attribute's label is also removed
            // from _f336_. Exceptions in this step are ignored.
            try
            {
                // remove attributes that have been deleted in grid
                System.Collections.Generic.List<string> removed = new System.Collections.Generic.List<string>(attribs._f181b_);
                foreach (FTComponent._c97_ a in attribs)
                    if (!kept_ids.Contains(a.id))
                    {
                        removed.Add(a.id);
                        if (a._f17b8_ != null)
                            me._f336_.Remove(a._f17b8_);
                    }
                foreach (string a in removed)
                    attribs._f181f_(a);
            }
            catch { }
        }
        // =====================================================================

        static FTComponent _f13f8_ = _f140f_(1, _ca3_._f1855_._e9c_, _c8a_._f1578_.NA);
        /// <summary>
        /// Built once during type initialization through _f140f_, like the field above it, and
        /// shared by every _c5f_ instance.
        /// </summary>
        static FTComponent _f13f9_ = _f140f_(1, _ca3_._f1855_._e9e_, _c8a_._f1578_.NA);
        static FTComponent _f13fa_ = _f140f_(1, _ca3_._f1855_.Silencer, _c8a_._f1578_.NA);

        // =====================================================================
        public class _c66_
        {
            /// <summary>
            /// MemberwiseClone gives a full copy here, because every field is a value type or an
            /// immutable string.
            /// </summary>
            public _c66_ Clone() { return (_c66_)this.MemberwiseClone(); }
            public string _f386_;

            public System.Drawing.FontStyle _f6e4_;
            public double _fecc_;
            public double _fecd_;
            public bool _f6e7_;
            public bool _f6e8_;
            public int _fed2_;
            public int _f11f9_;
            /// <summary>
            /// A new instance uses Arial at 10.0, black for _f6e5_ and _fece_, LightGray for
            /// _f1085_, and _fed0_ true.
            /// </summary>
            public string font_name = "Arial";
            public double _f6e3_ = 10.0;
            public System.Drawing.Color _f6e5_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _fece_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _f1085_
                = System.Drawing.Color.LightGray;
            public bool _fed0_ = true;
            public long _f11f8_;
        }
        // =====================================================================
        public class _c67_
        {
            /// <summary>
            /// Same record shape as _c66_, keyed by different fields. MemberwiseClone is again a
            /// full copy.
            /// </summary>
            public _c67_ Clone() { return (_c67_)this.MemberwiseClone(); }
            public string _f11fa_;

            public System.Drawing.FontStyle _f6e4_;
            public double _fecc_;
            public double _fecd_;
            public bool _f6e7_;
            public bool _f6e8_;
            public int _fed2_;
            public int _f11f9_;
            public string font_name = "Arial";
            public double _f6e3_ = 10.0;
            public System.Drawing.Color _f6e5_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _fece_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _f1085_
                = System.Drawing.Color.LightGray;
            public bool _fed0_ = true;
            public long _f11fb_;
        }
        // =====================================================================
        public class _c68_
        {
            public enum _f11fc_ : int
            {
                _e4d_,
                _e4e_,
                _e4f_
            }
            public _f11fc_ _f11fd_;
            public System.Collections.Generic.List<string> _f11fe_;
            public System.Collections.Generic.List<long> _f11ff_;
            /// <summary>
            /// The copy gets its own _f11ff_ ID list. The _f11fe_ string list stays shared with the
            /// source, so changes to it show in both.
            /// </summary>
            public _c68_ Clone()
            {
                _c68_ obj = (_c68_)this.MemberwiseClone();
                if (_f11ff_ != null)
                    obj._f11ff_ = new System.Collections.Generic.List<long>(_f11ff_);
                return obj;
            }
            /// <summary>
            /// _f1200_ clears the ID list and _f1201_ counts it; both treat a null list as empty.
            /// </summary>
            public void _f1200_() { if (_f11ff_ != null) _f11ff_.Clear(); }
            public int _f1201_() { if (_f11ff_ != null) return _f11ff_.Count; return 0; }
            /// <summary>
            /// True only when circ's ID is in _f11ff_. A null list, null prj or null prj._f1bf4_
            /// all give false, even for a listed ID. A null circ throws once those checks pass.
            /// </summary>
            public bool _f1202_(_c5f_ circ, _ce9_ prj)
            {
                if (_f11ff_ == null || prj == null || prj._f1bf4_ == null)
                    return false;

                if (_f11ff_.Contains(circ.ID))
                    return true;
                return false;
            }
        }
        // =====================================================================
        public class _c69_
        {
            public class _c6a_
            {
                public long _f46_;
                public string designation;
                /// <summary>
                /// Four slots that all start null; each _c6b_ must be created before its fields are
                /// used.
                /// </summary>
                public _c6b_[] _f1207_ = new _c6b_[4];
                public class _c6b_
                {
                    public System.Drawing.Color color;
                    public bool active = false;
                    public _cba_._cbb_._cc3_._cc4_ _f1203_;
                    public string _f1204_;
                    public string _f1205_;
                    /// <summary>
                    /// Each _c6b_ starts inactive with an empty point list.
                    /// </summary>
                    public System.Collections.Generic.List<System.Drawing.Point> _f1206_ = new System.Collections.Generic.List<System.Drawing.Point>();
                }
            }
            /// <summary>
            /// Defaults: blue, thickness 0, range 0 to 100, _f1208_ 10, the first three flags false
            /// and the last two true.
            /// </summary>
            public System.Drawing.Color color = System.Drawing.Color.Blue;
            public double thickness = 0.0;
            public double start = 0.0;
            public double end = 100.0;
            public double _f1208_ = 10.0;
            public bool _f1209_ = false;
            public bool _f120a_ = false;
            public bool _f120b_ = false;
            public bool _f120c_ = true;
            public bool _f120d_ = true;
            public System.Collections.Generic.List<_c6a_> _f10_ = new System.Collections.Generic.List<_c6a_>();
        }
        // =====================================================================
        public class _c6c_
        {
            public _c5f_._c68_ _f120e_ = new _c5f_._c68_();
            public System.Drawing.FontStyle _f6e4_;
            public double _fecc_;
            public double _fecd_;
            public bool _f6e7_;
            public bool _f6e8_;
            public int _fed2_;
            public int _f11f9_;
            public string font_name = "Arial";
            public double _f6e3_ = 10.0;
            public System.Drawing.Color _f6e5_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _fece_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _f1085_
                = System.Drawing.Color.LightGray;
            public bool _fed0_ = true;
            /// <summary>
            /// The nested _f120e_ is cloned through _c68_.Clone, so the copy gets its own ID list.
            /// The other fields are values or strings.
            /// </summary>
            public _c6c_ Clone()
            {
                _c6c_ obj = (_c6c_)this.MemberwiseClone();
                if (_f120e_ != null)
                    obj._f120e_ = _f120e_.Clone();
                return obj;
            }
        }

        public class _c6d_
        {
            /// <summary>
            /// Full copy through MemberwiseClone, since all fields are values or strings. Note the
            /// smaller default size of 8.0.
            /// </summary>
            public _c6d_ Clone() { return (_c6d_)this.MemberwiseClone(); }
            public string _f120f_;

            public string font_name = "Arial";
            public double _f6e3_ = 8.0;
            public System.Drawing.Color _f6e5_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _f6e6_
                = System.Drawing.Color.Black;
            public bool _f6e7_;
            public bool _f6e8_;
            public System.Drawing.FontStyle _f6e4_;
            public long _f1210_;
        }

        // =====================================================================
        public class _c6e_
        {
            public string _f1215_;
            public bool _f1216_;
            /// <summary>
            /// _f11fd_ sets the scope used by _f121e_ and _f1227_. _e4d_ (also Default) uses only
            /// the given _c5f_; _e4e_ uses every member of the project's _f1bf4_; _e4f_ uses only
            /// the members whose IDs are in _f11ff_.
            /// </summary>
            public enum _f11fc_ : int
            {
                _e4d_,
                _e4e_,
                _e4f_,
                Default = _e4d_
            }
            public _f11fc_ _f11fd_;
            /// <summary>
            /// _f1213_ decides whether _f121e_ lists every key (_e50_, also named None) or only
            /// keys named in _f1214_ (ListSelectedAttribs).
            /// </summary>
            public enum _f1212_ : int
            {
                _e50_, // list all attributes present in current project
                ListSelectedAttribs,
                None = _e50_
            }
            public _f1212_ _f1213_;
            public System.Collections.Generic.List<string> _f11fe_;
            /// <summary>
            /// _f1214_ both selects names and fixes their order in _f1224_.
            /// </summary>
            public System.Collections.Generic.List<string> _f1214_;
            public System.Collections.Generic.List<long> _f11ff_;
            public System.Collections.Generic.Dictionary<string, int> parts_list_column_width;
            public string font_name = "Arial";
            public double _f6e3_ = 10.0;
            public System.Drawing.Color _f6e5_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _fece_
                = System.Drawing.Color.Black;
            public System.Drawing.Color _f1085_
                = System.Drawing.Color.LightGray;
            public bool _fed0_ = true;
            public System.Drawing.FontStyle _f6e4_;
            public double _fecc_;
            public double _fecd_;
            public string[] _fed1_;
            public bool _f6e7_;
            public bool _f6e8_;
            public bool _f1217_;
            public bool _f1218_;
            public int _fed2_;
            public int _f11f9_;
            public long _f1219_ = -1;

            /// <summary>
            /// The copy gets its own _f1214_ and _f11ff_ lists. _f11fe_, _fed1_ and
            /// parts_list_column_width stay shared with the source.
            /// </summary>
            public _c6e_ Clone()
            {
                _c6e_ obj = (_c6e_)this.MemberwiseClone();
                if (_f1214_ != null)
                    obj._f1214_ = new System.Collections.Generic.List<string>(_f1214_);
                if (_f11ff_ != null)
                    obj._f11ff_ = new System.Collections.Generic.List<long>(_f11ff_);
                return obj;
            }
            /// <summary>
            /// These count helpers treat a null collection as empty.
            /// </summary>
            public int _f1201_() { if (_f11ff_ != null) return _f11ff_.Count; return 0; }
            public int _f121a_() { if (_f1214_ != null) return _f1214_.Count; return 0; }
            public int _f121b_() { if (parts_list_column_width != null) return parts_list_column_width.Count; return 0; }
            /// <summary>
            /// Same membership test as _c68_._f1202_: false for a null ID list, project or
            /// project._f1bf4_.
            /// </summary>
            public bool _f1202_(_c5f_ circ, _ce9_ prj)
            {
                if (_f11ff_ == null || prj == null || prj._f1bf4_ == null)
                    return false;

                if (_f11ff_.Contains(circ.ID))
                    return true;
                return false;
            }
            public void _f1200_() { if (_f11ff_ != null) _f11ff_.Clear(); }
            /// <summary>
            /// Exact, case-sensitive membership in _f1214_; false when the list is null.
            /// </summary>
            public bool _f121c_(string name)
            {
                if (_f1214_ == null)
                    return false;
                if (_f1214_.Contains(name))
                    return true;
                return false;
            }
            public void _f121d_() { if (_f1214_ != null) _f1214_.Clear(); }
            /// <summary>
            /// Builds the list of attribute keys to show, and returns through _f6f1_ the _c5f_
            /// objects that supplied entries. An entry's key is its _f570_ when not null, else its
            /// text, and keys are added in first-seen order without duplicates. Afterwards _cd0_
            /// marker strings may be placed around the keys, the list may be reordered by _f1214_,
            /// and resolved duplicates of "~" keys are dropped.
            /// </summary>
            public System.Collections.Generic.List<string> _f121e_(_c5f_ _fa9e_, _ce9_ project, string lang, out System.Collections.Generic.List<_c5f_> _f6f1_)
            {
                System.Collections.Generic.List<string> rrr = new System.Collections.Generic.List<string>();

                // Sets capacity only: the project's _f1bbb_ count when one is available, otherwise
                // 1.
                _f6f1_ = new System.Collections.Generic.List<_c5f_>(project != null && project._f1bf4_ != null ? project._f1bf4_._f1bbb_.Count : 1);

                // Project-wide scope needs both a project and its _f1bf4_. When either is missing,
                // _e4e_ and _e4f_ fall back to the single _fa9e_ below.
                bool sorted_members = (this._f11fd_ == _c6e_._f11fc_._e4e_ || this._f11fd_ == _c6e_._f11fc_._e4f_) 
                    && project != null && project._f1bf4_ != null;

                // seen records both the _f570_ and the text of every added entry, so a later entry
                // is skipped when its key matches either form of an earlier one.
                System.Collections.Hashtable seen = new System.Collections.Hashtable();

                if (sorted_members)
                {
                    foreach (_c5f_ cc in project._f1bf4_)
                        if (_f11fd_ == _c6e_._f11fc_._e4e_ || this._f1202_(cc, project))
                            if (cc._f1242_._f11ec_ != null)
                            {
                                _f6f1_.Add(cc);
                                foreach (_c5f_._sf_ s in cc._f1242_._f11ec_)
                                    if (this._f1213_ == _c6e_._f1212_._e50_ || this._f121c_(s.text) || this._f121c_(s._f570_))
                                    {
                                        // Example: entry one has text "A" and _f570_ "B"; entry
                                        // two has text "B" and no _f570_. The first adds key "B"
                                        // and marks "A" and "B" as seen. The second's key "B" is
                                        // already seen, so the list stays ["B"].
                                        string key = s._f570_ != null ? s._f570_ : s.text;
                                        if (!rrr.Contains(key) && !seen.ContainsKey(key))
                                        {
                                            rrr.Add(key);
                                            if (s._f570_ != null)
                                                seen[s._f570_] = true;
                                            seen[s.text] = true;
                                        }
                                    }
                            }
                }
                else
                {
                    // Single scope reads _fa9e_._f1242_ directly, so _fa9e_ must not be null here.
                    if (_fa9e_._f1242_._f11ec_ != null)
                    {
                        _f6f1_.Add(_fa9e_);
                        foreach (_c5f_._sf_ s in _fa9e_._f1242_._f11ec_)
                            if (this._f1213_ == _c6e_._f1212_._e50_ || this._f121c_(s.text) || this._f121c_(s._f570_))
                            {
                                string key = s._f570_ != null ? s._f570_ : s.text;
                                if (!rrr.Contains(key) && !seen.ContainsKey(key))
                                {
                                    rrr.Add(key);
                                    if (s._f570_ != null)
                                        seen[s._f570_] = true;
                                    seen[s.text] = true;
                                }
                            }
                    }
                }

                // When names are selected or all keys are listed, _cd0_._f1ac2_ goes first and
                // _cd0_._f1ac0_ last. With _f1217_ set, _cd0_._f1ac1_ is inserted ahead of both;
                // otherwise one occurrence already among the keys is removed.
                if (this._f121a_() > 0 || this._f1213_ == _c6e_._f1212_._e50_)
                {
                    rrr.Insert(0, _cd0_._f1ac2_);
                    rrr.Add(_cd0_._f1ac0_);
                    if (this._f1217_)
                        rrr.Insert(0, _cd0_._f1ac1_);
                    else if (rrr.Contains(_cd0_._f1ac1_))
                        rrr.Remove(_cd0_._f1ac1_);
                }

                // Reordering happens only with a non-empty _f1214_, which is also the only case in
                // which _f1224_ returns a list rather than null.
                if (_f121a_() > 0)
                    rrr = _f1224_(rrr, lang, _f1213_ == _c6e_._f1212_._e50_);

                // For each key starting with "~", _c81_._f14bd_ gives its form for lang. If that
                // form differs and was seen as an entry's text or _f570_, it is removed and the
                // "~" key stays. Removals are collected first because rrr is being enumerated.
                System.Collections.Generic.List<string> to_remove = new System.Collections.Generic.List<string>(rrr.Count);
                foreach (string s in rrr)
                    if (s.StartsWith("~"))
                    {
                        string ss = _c81_._f14bd_(s, lang);
                        if (ss != s && seen.ContainsKey(ss))
                            to_remove.Add(ss);
                    }
                foreach (string s in to_remove)
                    rrr.Remove(s);

                return rrr;
            }
            /// <summary>
            /// Reorders _fed6_ to follow _f1214_. Each selected name is taken as it is when
            /// present, else its _c81_._f14bd_ form for lang. Taken items are removed from _fed6_,
            /// so the caller's list changes, and a name listed twice is taken once. With list_all,
            /// leftovers follow in their original order; otherwise they are dropped. Example: [x,
            /// a, b, y] with [b, a] and list_all gives [b, a, x, y].
            /// </summary>
            public System.Collections.Generic.List<string> _f1224_(System.Collections.Generic.List<string> _fed6_, string lang, bool list_all)
            {
                if (this._f1214_ != null && this._f1214_.Count > 0)
                {
                    System.Collections.Generic.List<string> rrr = new System.Collections.Generic.List<string>(_fed6_.Count);
                    foreach (string s in this._f1214_)
                    {
                        if (_fed6_.Contains(s))
                        {
                            _fed6_.Remove(s);
                            rrr.Add(s);
                        }
                        else
                        {
                            string ss = _c81_._f14bd_(s, lang);
                            if (_fed6_.Contains(ss))
                            {
                                rrr.Add(ss);
                                _fed6_.Remove(ss);
                            }
                        }
                    }
                    if (list_all)
                        rrr.AddRange(_fed6_);
                    return rrr;
                }
                // A null or empty selection returns null, not the input list.
                return null;
            }
            /// <summary>
            /// Combines _f124d_ values into one long by XOR over the scope set by _f11fd_. XOR
            /// ignores order, so 5 ^ 3 = 6 whichever comes first, and two equal values cancel to 0.
            /// The result is 0 without a project or _f1bf4_, and under _e4f_ with a null _f11ff_.
            /// </summary>
            public long _f1227_(_c5f_ _fa9e_, _ce9_ prj)
            {
                if (this._f11fd_ == _c6e_._f11fc_._e4d_)
                    return _fa9e_._f124d_;

                if (prj != null && prj._f1bf4_ != null)
                {
                    long rrr = 0;

                    foreach (_c5f_ cc in prj._f1bf4_)
                        if (this._f11fd_ == _c6e_._f11fc_._e4e_ || this._f11ff_ != null && this._f11ff_.Contains(cc.ID))
                            rrr = rrr ^ cc._f124d_;
                    return rrr;
                }
                return 0;
            }
        }
        // =====================================================================
        public class _c6f_
        {
            public _c5f_._c60_<FTComponent> _f1271_;
            public string _f1272_;

            public _ce6_ _f1273_;
            public int _f290_ = -1;
            public double _fb3c_ = 1.0;
            /// <summary>
            /// Keeps the component list and description, plus the project's _f1bf4_ (null when prj
            /// is null), with level in _f290_ and scale in _fb3c_.
            /// </summary>
            public _c6f_(
                _c5f_._c60_<FTComponent> comps,
                string description,
                _ce9_ prj,
                int level,
                double scale)
            {
                _f1271_ = comps;
                _f1272_ = description;
                _f1273_ = prj != null ? prj._f1bf4_ : null;
                _f290_ = level;
                _fb3c_ = scale;
            }
        }
        // =====================================================================
        private class _c70_
        {
            public _c5f_._c60_<FTComponent> _f12c5_;
            public double _f1190_ = 1.0;
            /// <summary>
            /// Pairs a component list with the value passed as scale, stored in _f1190_.
            /// </summary>
            public _c70_(_c5f_._c60_<FTComponent> comps, double scale)
            {
                _f12c5_ = comps;
                _f1190_ = scale;
            }
        }
        // =====================================================================
        public class _c71_ : System.Collections.Generic.IComparer<string[]>
        {
            private int idx;
            private bool descending;
            private bool convert;
            public _c71_(int index, bool descending, bool _f1218_)
            {
                this.idx = index;
                this.descending = descending;
                this.convert = _f1218_;
            }

            /// <summary>
            /// Compares rows by column idx, which must exist in both arrays. With convert set, both
            /// cells first pass through _cd4_._f1b3e_. Descending order swaps the operands instead
            /// of negating the result. string.Compare here is culture-sensitive and case-sensitive,
            /// and a null value sorts before any string.
            /// </summary>
            public int Compare(string[] x, string[] y)
            {
                string a = x[idx];
                string b = y[idx];
                if (convert)
                {
                    a = _cd4_._f1b3e_(a);
                    b = _cd4_._f1b3e_(b);
                }
                if (descending)
                    return string.Compare(b, a);
                return string.Compare(a, b);
            }
        }

        // =====================================================================
        public class _c72_
        {
            public int level;
            public System.Collections.Hashtable _f1304_ = new System.Collections.Hashtable();
            /// <summary>
            /// Smallest key in _f1304_, or 100000 when the table is empty or every key is at least
            /// 100000. Keys must be boxed ints, or the loop throws.
            /// </summary>
            public int _f1305_
            {
                get
                {
                    int min = 100000;
                    foreach (int i in _f1304_.Keys)
                        if (i < min)
                            min = i;
                    return min;
                }
            }
            /// <summary>
            /// Largest key, or 0 when the table is empty or every key is negative.
            /// </summary>
            public int _f11bc_
            {
                get
                {
                    int max = 0;
                    foreach (int i in _f1304_.Keys)
                        if (i > max)
                            max = i;
                    return max;
                }
            }
        }
        // =====================================================================
        #region Comparers
        public class _c73_ : System.Collections.Generic.IComparer<_ca3_>
        {
            /// <summary>
            /// Orders by centre Y, then by centre X, each difference rounded to an int. Math.Round
            /// rounds halves to even, so a Y gap of 0.5 rounds to 0 and X decides, while a gap of
            /// 1.5 rounds to 2.
            /// </summary>
            public int Compare(_ca3_ _f1929_, _ca3_ _f194f_)
            {
                int du = (int)System.Math.Round(_f1929_.Center.Y - _f194f_.Center.Y);
                if (du != 0)
                    return du;

                return (int)System.Math.Round(_f1929_.Center.X - _f194f_.Center.X);
            }
        }
        public class _c74_ : System.Collections.Generic.IComparer<_ca3_>
        {
            /// <summary>
            /// Same ordering as _c73_: Y first, then X, with the same rounding.
            /// </summary>
            public int Compare(_ca3_ _f1929_, _ca3_ _f194f_)
            {
                int du = (int)System.Math.Round(_f1929_.Center.Y - _f194f_.Center.Y);
                if (du != 0)
                    return du;

                return (int)System.Math.Round(_f1929_.Center.X - _f194f_.Center.X);
            }
        }
        public class _c75_ : System.Collections.Generic.IComparer<_ca3_>
        {
            /// <summary>
            /// Orders by centre X only; centres less than half a unit apart compare equal.
            /// </summary>
            public int Compare(_ca3_ _f1929_, _ca3_ _f194f_)
            {
                return (int)System.Math.Round(_f1929_.Center.X - _f194f_.Center.X);
            }
        }
        public class _c76_ : System.Collections.Generic.IComparer<_ca3_>
        {
            /// <summary>
            /// Orders by centre Y only, with the same rounding.
            /// </summary>
            public int Compare(_ca3_ _f1929_, _ca3_ _f194f_)
            {
                return (int)System.Math.Round(_f1929_.Center.Y - _f194f_.Center.Y); ;
            }
        }
        // =====================================================================
        public class _c77_ : System.Collections.Generic.IComparer<_s18_>
        {
            /// <summary>
            /// Ascending by Left, with the rounded difference as the result.
            /// </summary>
            public int Compare(_s18_ r1, _s18_ _f1621_)
            {
                return (int)System.Math.Round(r1.Left - _f1621_.Left);
            }
        }
        public class _c78_ : System.Collections.Generic.IComparer<_s18_>
        {
            /// <summary>
            /// Descending by Right, because the operands are swapped.
            /// </summary>
            public int Compare(_s18_ r1, _s18_ _f1621_)
            {
                return (int)System.Math.Round(_f1621_.Right - r1.Right);
            }
        }
        public class _c79_ : System.Collections.Generic.IComparer<_s18_>
        {
            /// <summary>
            /// Ascending by Top, with the rounded difference as the result.
            /// </summary>
            public int Compare(_s18_ r1, _s18_ _f1621_)
            {
                return (int)System.Math.Round(r1.Top - _f1621_.Top);
            }
        }
        public class _c7a_ : System.Collections.Generic.IComparer<_s18_>
        {
            /// <summary>
            /// Descending by Bottom, because the operands are swapped.
            /// </summary>
            public int Compare(_s18_ r1, _s18_ _f1621_)
            {
                return (int)System.Math.Round(_f1621_.Bottom - r1.Bottom);
            }
        }
        #endregion
        // =====================================================================
        public partial class _c7b_ : System.Collections.Generic.IComparer<_c86_>
        {
            private bool _f1ca_;
            /// <summary>
            /// Keeps hor in _f1ca_; the instance holds no other state.
            /// </summary>
            public _c7b_(bool hor)
            {
                _f1ca_ = hor;
            }
        }
    }
}
