/*
 * Keeps a tree of nodes, each with a list of child nodes, a list of _c5f_ items (Circuits) and a
 * list of _c97_ attributes. Many settings are resolved by walking up through Parent until a node
 * holds its own value, with a fixed default at the root. Enumerating a node yields its own
 * Circuits first and then those of every descendant, depth first; the collection, search and count
 * helpers all go through that enumeration. _f1bc4_ and _f1bc9_ walk the tree to build a _s2e_ tree
 * and fill a reference table keyed by dotted paths, and they also keep each node's and each
 * _c5f_'s inherited attribute copies in step with the parent's attributes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using FTDomainTools;

namespace GalriVia
{
	public class _ce6_ : IEnumerable
	{
        /// <summary>
        /// Taken from _c81_._f14c5_ in the constructor. It is the key used by _f124f_ and the value
        /// matched by _f1bc3_. Clone copies it through MemberwiseClone, and new_id is only passed
        /// on to the _c5f_ and child clone calls.
        /// </summary>
        public long ID;
        /// <summary>
        /// May be null until an attribute is added. Entries flagged inherited are copies of a
        /// parent attribute, made and pruned by _f1bc4_; the others are the node's own attributes.
        /// </summary>
        public List<FTComponent._c97_> _f1838_;
		/// <summary>
		/// May be null until the first child is added; children returns this same list, not a copy.
		/// </summary>
		public List<_ce6_> _f1bba_;
		public List<_ce6_> children { get { return _f1bba_; } }
		/// <summary>
		/// Null only at the root. _f1bc1_, the inheritance getters and the attribute lookups climb
		/// through it.
		/// </summary>
		public _ce6_ Parent;
		public List<_c5f_> Circuits;
		/// <summary>
		/// Created in the constructor around this node. Its Count walks this node's whole
		/// enumeration, and most collection methods check Count &gt; 0 first.
		/// </summary>
		public _ce8_ _f1bbb_;
		/// <summary>
		/// True when text equals _cd0_._f1ac9_, the text that _f1bf0_ gives the node it creates.
		/// _f1bc4_ skips such nodes, and _f1bed_ sets _f1194_ on each _c5f_ added to one.
		/// </summary>
		public bool _f1bbd_ { get { return text == _cd0_._f1ac9_; } }

		public string text;
		string caption;
		/// <summary>
		/// Returns text for a marker node or when no caption is set; otherwise it returns the
		/// caption with leading and trailing tabs removed, so "\tMain\t" becomes "Main".
		/// </summary>
		public string _f1bbf_
		{
			get
			{
				return (_f1bbd_ || string.IsNullOrEmpty(caption)) ? text : caption.Trim('\t');
			}
			set { caption = value; }
		}

        public string password;
        public string _f1bc0_;
        public string file_name;
        public System.Drawing.Rectangle draw_rect;

        /// <summary>
        /// These three are per-node overrides read by _f1bd7_, _f1bd5_ and _f1bd6_. Null means the
        /// value is taken from Parent.
        /// </summary>
        public string _f9d4_;
        public string _f9d6_;
        public string _f9d5_;
        public _f14f9_ _f124e_;

        /// <summary>
        /// Starts with a shallow copy and then rebuilds Circuits and children as new lists. Fields
        /// that are not reassigned here, such as _f1838_, _f119e_, _f1247_ and the lock object, end
        /// up referring to the same objects as the original. The top clone keeps the original's
        /// Parent.
        /// </summary>
        public _ce6_ Clone(bool new_id)
        {
            _ce6_ node = (_ce6_)MemberwiseClone();

            if (Circuits != null)
            {
                // The list is presized to the source count, and the copies are added in the same
                // order as the source.
                node.Circuits = new List<_c5f_>(Circuits.Count);
                foreach (_c5f_ circ in Circuits)
                {
                    // A new _c5f_ is built from the source's _f4fd_ and its clone, and the fields
                    // listed below are then copied across by hand. Any field that is not listed
                    // takes whatever the constructor and Clone give it.
                    _c5f_ new_circ = new _c5f_(circ._f4fd_, circ.Clone(true, new_id, true));
                    new_circ.description = circ.description;
                    new_circ.file_name = circ.file_name;
                    new_circ._f1281_ = circ._f1281_;
                    new_circ._f124e_ = circ._f124e_;
                    new_circ._f1190_ = circ._f1190_;
                    new_circ._f1193_ = circ._f1193_;
                    new_circ._f1192_ = circ._f1192_;
                    new_circ._f1191_ = circ._f1191_;
                    new_circ._f1194_ = circ._f1194_;
                    node.Circuits.Add(new_circ);
                }
            }

            if (_f1bba_ != null)
            {
                node._f1bba_ = new List<_ce6_>(_f1bba_.Count);
                foreach (_ce6_ child in _f1bba_)
                {
                    _ce6_ new_node = child.Clone(new_id);
                    // Each cloned child is pointed at the new node. Without this the copied
                    // subtree would still climb into the source tree in _f1bc1_ and in every
                    // Parent-based lookup.
                    new_node.Parent = node;
                    node._f1bba_.Add(new_node);
                }
            }

            return node;
        }


        /// <summary>
        /// Root of the tree, found by climbing Parent recursively; a node with no Parent returns
        /// itself.
        /// </summary>
        public _ce6_ _f1bc1_
		{
			get
			{
				return Parent != null ? Parent._f1bc1_ : this;
			}
		}

		/// <summary>
		/// Starts as true. _f1bdf_ sets it on a whole subtree at once.
		/// </summary>
		public bool _f1bbc_ = true;

		/// <summary>
		/// Per-node lock taken by the component-collection methods. Each _c5f_ is also locked on
		/// its own while it is read.
		/// </summary>
		object sync_root = new object();

		public double _f1190_ = 1;
        /// <summary>
        /// Starts as an empty string, not null, so _f1bda_ stops at this node unless the field is
        /// cleared to null.
        /// </summary>
        public string _f11a2_ = "";

        /// <summary>
        /// Its inherit flag decides whether _f1bd3_ and _f1bd8_ use this node or climb to Parent.
        /// </summary>
        public DesignationFormat _f119e_ = new DesignationFormat();
        /// <summary>
        /// Its _f14f8_ flag makes _f1bd4_ climb to Parent.
        /// </summary>
        public _c85_ _f1247_ = new _c85_();

		/// <summary>
		/// The constructor only records the parent; it does not add the node to the parent's child
		/// list. Callers do that themselves, as _f1bf0_ does.
		/// </summary>
		public _ce6_(_ce6_ parent)
		{
            ID = _c81_._f14c5_;
			Parent = parent;
			_f1bbb_ = new _ce8_(this);
		}
		public override string ToString() { return text; }

		/// <summary>
		/// Adds this node under its ID, then its attributes, its _c5f_ items and its children,
		/// recursively. Hashtable.Add throws when a key is already present, so two nodes with the
		/// same ID in one table, for example a clone and its source, stop the walk with an
		/// exception.
		/// </summary>
		public void _f124f_(Hashtable _fb9e_)
		{
			_fb9e_.Add(ID, this);

			if (_f1838_ != null)
			{
				foreach (FTComponent._c97_ attrib in _f1838_)
					attrib._f124f_(_fb9e_, this);
			}
			if (Circuits != null)
			{
				foreach (_c5f_ circ in Circuits) circ._f124f_(_fb9e_);
			}
			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_) child._f124f_(_fb9e_);
			}
		}

		/// <summary>
		/// Pre-order depth-first search over nodes only; it returns the first node whose ID
		/// matches, or null. _c5f_ items and attributes are not searched.
		/// </summary>
		public _ce6_ _f1bc3_(long id)
		{
			if (ID == id) return this;

			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
				{
					_ce6_ result = child._f1bc3_(id);
					if (result != null) return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Orders nodes by their text, ignoring case, through ToString. For example "alpha" sorts
		/// before "Beta". string.Compare places a null text before any other text.
		/// </summary>
		public class _ce7_ : IComparer<_ce6_>
		{
			public int Compare(_ce6_ a, _ce6_ b)
			{
				return string.Compare(a.ToString(), b.ToString(), true);
			}
		}

		/// <summary>
		/// Builds a _s2e_ node for this tree node, refreshes the inherited attribute copies,
		/// recurses into children that are not marker nodes and then appends one subtree per _c5f_
		/// through _f1bc9_. Entries go into references under name_path-based keys.
		/// includes_ref_circ comes back true when _fa9e_ belongs to this node or to any descendant.
		/// </summary>
		public _ce9_._s2e_ _f1bc4_(_c5f_ _fa9e_, _ce9_ prj, string name_path, _c8a_._c8c_ references, out bool includes_ref_circ,
			bool _f22f6_, bool _f22f7_, bool _f22f8_, bool _f22f9_, bool add_attrib_links)
		{
			// Locks _fa9e_ for the whole walk. The nested _f1bc9_ calls lock each _c5f_, and a
			// Monitor lock may be re-entered by the same thread, so it is fine for _fa9e_ to be
			// among them.
			lock (_fa9e_)
			{
				includes_ref_circ = false;

				_ce9_._s2e_ tree = new _ce9_._s2e_(this.text, 0, null);
				// The language comes from the nearest node up the chain with _f9d4_ set, or from
				// _c81_._f14a5_.
				tree.lang = _f1bd7_();

				// own_attribs and inherited_attribs are keyed by attribute name. used_inherited is
				// keyed by the attribute object and records which inherited copies were matched by
				// a parent attribute in this pass.
				Hashtable own_attribs = new Hashtable();
				Hashtable inherited_attribs = new Hashtable();
                Hashtable used_inherited = new Hashtable();

				if (_f22f9_ && this._f1838_ != null)
				{
					foreach (FTComponent._c97_ attrib in _f1838_)
						if (!attrib.inherited)
						{
							// A second own attribute with the same name is reported; the first one
							// stays in the table, but both still go into the tree and the
							// references.
							if (own_attribs.ContainsKey(attrib.name)) _cd5_.Error("_f1bc5_.ContainsKey(attrib.name)");
							else own_attribs.Add(attrib.name, attrib);
							tree._f1bf9_.Add(attrib);

							// The key is the node path plus the attribute name, so name_path
							// "Root.Sub" and attribute "V" give "Root.Sub.V".
							references.Add(name_path + "." + attrib.name, new _c8a_._c8b_(attrib.ID, attrib.value));
							if (includes_ref_circ) references.Add(attrib.name, new _c8a_._c8b_(attrib.ID, attrib.value));
						}
						else
							inherited_attribs.Add(attrib.name, attrib);
				}
				// Every parent attribute not overridden by an own attribute of the same name gets
				// a local inherited copy. The parent's list also holds its own inherited copies,
				// so values pass down several levels. This works because a parent is processed
				// before its children in this recursion.
				if (_f22f9_ && this.Parent != null && this.Parent._f1838_ != null)
				{
					foreach (FTComponent._c97_ attrib in Parent._f1838_)
						if (!own_attribs.ContainsKey(attrib.name))
						{
							FTComponent._c97_ inherited_attrib;

							if (!inherited_attribs.ContainsKey(attrib.name))
							{
								inherited_attrib = attrib.Clone(true);
                                inherited_attribs.Add(inherited_attrib.name, inherited_attrib);
								inherited_attrib.inherited = true;
								// The list is created lazily, presized to the parent's attribute
								// count.
								if (this._f1838_ == null) this._f1838_ = new List<FTComponent._c97_>(Parent._f1838_.Count);
								this._f1838_.Add(inherited_attrib);
							}
							else
							{
								inherited_attrib = (FTComponent._c97_)inherited_attribs[attrib.name];
								// The existing copy object is kept, with its ID, and only its
								// value and comment are refreshed from the parent.
								inherited_attrib.value = attrib.value;
								inherited_attrib.comment = attrib.comment;
							}

                            // A parent list with two attributes of the same name lands on the same
                            // copy twice, and that is reported here.
                            if (used_inherited.ContainsKey(inherited_attrib)) _cd5_.Error("_f1bc7_.ContainsKey(_f1b_)");
                            else used_inherited.Add(inherited_attrib, true);
                            tree._f1bf9_.Add(inherited_attrib);

							references.Add(name_path + "." + inherited_attrib.name, new _c8a_._c8b_(inherited_attrib.ID, inherited_attrib.value));
							if (includes_ref_circ) references.Add(inherited_attrib.name, new _c8a_._c8b_(inherited_attrib.ID, inherited_attrib.value));
						}

					// delete unreferenced
					if (_f1838_ != null && _f1838_.Count > 0)
					{
						// Inherited copies that no parent attribute matched in this pass are
						// removed, for example when the parent dropped the name or the node now
						// has its own attribute of that name. They are collected first because
						// removing from a list inside its foreach would throw.
						List<FTComponent._c97_> remove = new List<FTComponent._c97_>(_f1838_.Count);
						foreach (FTComponent._c97_ attrib in _f1838_)
							if (attrib.inherited && !used_inherited.ContainsKey(attrib)) remove.Add(attrib);
						foreach (FTComponent._c97_ attrib in remove) _f1838_.Remove(attrib);
					}
				}

				// Marker children are skipped entirely. The others extend the path with their own
				// text, and their includes_ref_circ result is ORed into this node's.
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
						if (!child._f1bbd_)
						{
							bool child_includes_ref_circ;
							tree._f1bfa_.Add(child._f1bc4_(_fa9e_, prj, name_path + "." + child.text, references, out child_includes_ref_circ,
								_f22f6_, _f22f7_, _f22f8_, _f22f9_, add_attrib_links));
							if (child_includes_ref_circ) includes_ref_circ = true;
						}
				}

				// The _c5f_ items come after the children, and this node's attribute list,
				// including the inherited copies just refreshed, is passed as their parent
				// attributes.
				if (Circuits != null)
				{
					foreach (_c5f_ circ in Circuits)
					{
						if (circ == _fa9e_) includes_ref_circ = true;
						tree = _f1bc9_(circ, prj, name_path, references, tree, circ == _fa9e_, _f22f6_, _f22f7_, _f22f8_, _f22f9_, add_attrib_links, _f1838_);
					}
				}

				return tree;
			}
		}

		/// <summary>
		/// Calls circ._f11aa_ first. It then adds one subtree for circ under tree and fills
		/// references with fixed keys, attributes and, depending on the flags, components, labels
		/// and lines. When includes_ref_circ is true, each entry is also added under its short key
		/// without the path prefix. The same tree object that was passed in is returned.
		/// </summary>
		internal static _ce9_._s2e_ _f1bc9_(_c5f_ circ, _ce9_ prj, string name_path, _c8a_._c8c_ references, _ce9_._s2e_ tree, bool includes_ref_circ,
			bool _f22f6_, bool _f22f7_, bool _f22f8_, bool _f22f9_, bool add_attrib_links, List<FTComponent._c97_> parent_attribs)
		{
			lock (circ)
			{
				circ._f11aa_();

				// The separator is added only to a non-empty path, so root-level keys do not start
				// with a dot: "Root" becomes "Root.", and a null path stays null, which
				// concatenates as an empty string.
				if (!(name_path == null || name_path.Length <= 0)) name_path = name_path + '.';

				// Falls back to file_name when description is null or empty; this text is used
				// both as the subtree label and as the path segment.
				string circ_desc = circ.description != null && circ.description.Length > 0 ? circ.description : circ.file_name;

				_ce9_._s2e_ circ_tree = new _ce9_._s2e_(circ_desc, circ.file_name);
				circ_tree._f123d_ = circ._f123d_;
				circ_tree.lang = circ._f125b_(prj);

				tree._f1bfa_.Add(circ_tree);

				Hashtable own_attribs = new Hashtable();
				Hashtable inherited_attribs = new Hashtable();
                Hashtable used_inherited = new Hashtable();
				// An exception while adding any of these four fixed entries skips the ones that
				// follow, and the method then carries on with the attributes.
				try
				{
					if (!string.IsNullOrEmpty(circ._f123f_))
					{
						string value = circ._f123f_;

						// For example name_path "Root." and circ_desc "Pump" give "Root.Pump."
						// followed by _cd0_._f1ae3_.
						string references_var = name_path + circ_desc + "." + _cd0_._f1ae3_;
						references.Add(references_var, new _c8a_._c8b_(circ.ID, value));
						if (includes_ref_circ) references.Add(_cd0_._f1ae3_, new _c8a_._c8b_(circ.ID, value));
					}
					if (!string.IsNullOrEmpty(circ.description))
					{
						string references_var = name_path + circ_desc + "." + _cd0_._f1ae4_;
						references.Add(references_var, new _c8a_._c8b_(circ.ID, circ.description));
						if (includes_ref_circ) references.Add(_cd0_._f1ae4_, new _c8a_._c8b_(circ.ID, circ.description));
					}
					if (!string.IsNullOrEmpty(circ.file_name))
					{
						string references_var = name_path + circ_desc + "." + _cd0_._f1ae9_;
						// Stores the file name without directory or last extension, so
						// "dir\pump.v1.dat" yields "pump.v1".
						references.Add(references_var, new _c8a_._c8b_(circ.ID, Path.GetFileNameWithoutExtension(circ.file_name)));
						if (includes_ref_circ) references.Add(_cd0_._f1ae9_, new _c8a_._c8b_(circ.ID, Path.GetFileNameWithoutExtension(circ.file_name)));
					}
					if (!string.IsNullOrEmpty(circ.file_name))
					{
						string references_var = name_path + circ_desc + "." + _cd0_._f1aea_;
						references.Add(references_var, new _c8a_._c8b_(circ.ID, circ.file_name));
						if (includes_ref_circ) references.Add(_cd0_._f1aea_, new _c8a_._c8b_(circ.ID, circ.file_name));
					}
				}
				catch { }

				// Same own and inherited merge as in _f1bc4_, but against circ's own attribute
				// list and parent_attribs, which is the owning node's list.
				if (_f22f9_ && circ._f1838_ != null)
				{
					foreach (FTComponent._c97_ attrib in circ._f1838_)
						if (!attrib.inherited)
						{
							if (own_attribs.ContainsKey(attrib.name)) _cd5_.Error("_f1bc5_.ContainsKey(attrib.name)");
							else own_attribs.Add(attrib.name, attrib);
							circ_tree._f1bf9_.Add(attrib);

							string references_var = name_path + circ_desc + "." + attrib.name;
							references.Add(references_var, new _c8a_._c8b_(attrib.ID, (string)attrib.value));
							if (includes_ref_circ) references.Add(attrib.name, new _c8a_._c8b_(attrib.ID, (string)attrib.value));
						}
						else
							inherited_attribs.Add(attrib.name, attrib);
				}
				if (_f22f9_ && parent_attribs != null)
				{
					foreach (FTComponent._c97_ attrib in parent_attribs)
						if (!own_attribs.ContainsKey(attrib.name))
						{
							FTComponent._c97_ inherited_attrib;

							if (!inherited_attribs.ContainsKey(attrib.name))
							{
								inherited_attrib = attrib.Clone(true);
                                inherited_attribs.Add(inherited_attrib.name, inherited_attrib);
								inherited_attrib.inherited = true;
								if (circ._f1838_ == null) circ._f1838_ = new List<FTComponent._c97_>(parent_attribs.Count);
								circ._f1838_.Add(inherited_attrib);
							}
							else
							{
								inherited_attrib = (FTComponent._c97_)inherited_attribs[attrib.name];
								inherited_attrib.value = attrib.value;
								inherited_attrib.comment = attrib.comment;
							}

                            if (used_inherited.ContainsKey(inherited_attrib)) _cd5_.Error("_f1bc7_.ContainsKey(_f1b_)");
                            else used_inherited.Add(inherited_attrib, true);
                            circ_tree._f1bf9_.Add(inherited_attrib);

							string references_var = name_path + circ_desc + "." + inherited_attrib.name;
							references.Add(references_var, new _c8a_._c8b_(inherited_attrib.ID, (string)inherited_attrib.value));
							if (includes_ref_circ) references.Add(inherited_attrib.name, new _c8a_._c8b_(inherited_attrib.ID, (string)inherited_attrib.value));
						}

					// delete unreferenced
					if (circ._f1838_ != null && circ._f1838_.Count > 0)
					{
						List<FTComponent._c97_> remove = new List<FTComponent._c97_>(circ._f1838_.Count);
						foreach (FTComponent._c97_ attrib in circ._f1838_)
							if (attrib.inherited && !used_inherited.ContainsKey(attrib)) remove.Add(attrib);
						foreach (FTComponent._c97_ attrib in remove) circ._f1838_.Remove(attrib);
					}
				}

				// A component is taken only when its _f17e3_ is null. Designations that start with
				// "?" are skipped unless add_attrib_links or _f1585_ is set, and _f17ce_
				// components are skipped unless add_attrib_links is set. For example "?1" with
				// both flags false is left out.
				if (_f22f6_)
				{
					// components
					foreach (FTComponent comp in circ._f336_)
						if (comp._f17e3_ == null)
							if (add_attrib_links || comp.designation == null || comp.designation.Length <= 0 || !comp.designation.StartsWith("?") || comp._f1585_)
								if (add_attrib_links || !comp._f17ce_)
								{
									_ce9_._s2e_ comp_tree;
                                    // The label is the designation. When _f1585_ is set, the label
                                    // is instead the value of attribute _cd0_._f1ad4_, falling
                                    // back to the designation with an error report when that value
                                    // is null or empty.
                                    if (!comp._f1585_) comp_tree = new _ce9_._s2e_(comp.designation, comp.ID, (string)comp._f150d_.description);
                                    else
                                    {
                                        string comp_name = comp._f12ef_(_cd0_._f1ad4_);
										if (string.IsNullOrEmpty(comp_name)) { _cd5_.Error("_f2c4_==null"); comp_name = comp.designation; }
                                        comp_tree = new _ce9_._s2e_(comp_name, comp.ID, (string)comp._f150d_.description);
                                    }

									// The component node is added only when it has a designation,
									// attributes or a positive _f150d_._f181b_. Otherwise it may
									// still be added further down, once one of its labels
									// qualifies.
									bool comp_added = false;
									if ((comp.designation != null && comp.designation.Length != 0) ||
										((comp._f1838_ != null && comp._f1838_.Count > 0) || (comp._f150d_ != null && comp._f150d_._f181b_ > 0)))
									{
										circ_tree._f1bfa_.Add(comp_tree);
										comp_added = true;

										if (_f22f9_)
										{
											// A synthetic attribute holding the designation is
											// added to the tree node only; the component's own
											// attribute list is not changed.
											comp_tree._f1bf9_.Add(new FTComponent._c97_(_cd0_._f1ac7_, _c81_._f14bb_(_cd0_._f1ac7_), comp.designation, ""));

											// The suffix is appended straight onto the designation
											// with no dot. The short key is also added when the
											// component's _f17f6_._f17ef_ flag is set.
											string designation_key = comp.designation + _cd0_._f1ac8_;
                                            string designation_path = name_path + circ_desc + "." + designation_key;
											references.Add(designation_path, new _c8a_._c8b_(comp.ID, comp.designation));
											if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(designation_key, new _c8a_._c8b_(comp.ID, comp.designation));

											// The _f1acb_ key needs a non-empty _f2f1_, while the
											// _f1acd_ key below is added whatever _f2f1_ holds.
											if (comp._f2f1_ != null && comp._f2f1_.Length > 0)
											{
												string info_key = comp.designation + _cd0_._f1acb_;
                                                string info_path = name_path + circ_desc + "." + info_key;
												references.Add(info_path, new _c8a_._c8b_(comp.ID, comp._f2f1_));
												if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(info_key, new _c8a_._c8b_(comp.ID, comp._f2f1_));
											}

											string info_key2 = comp.designation + _cd0_._f1acd_;
                                            string info_path2 = name_path + circ_desc + "." + info_key2;
											references.Add(info_path2, new _c8a_._c8b_(comp.ID, comp._f2f1_));
											if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(info_key2, new _c8a_._c8b_(comp.ID, comp._f2f1_));

                                            // Each key uses the attribute's id when it is
                                            // non-empty and its name otherwise. For example
                                            // designation "R1" with an empty id and the name
                                            // "Value" gives "R1.Value", or "Root.Pump.R1.Value"
                                            // with the path.
                                            foreach (FTComponent._c97_ attrib in comp._f17e4_)
                                            {
                                                comp_tree._f1bf9_.Add(attrib);

                                                string baseattr;
                                                if (attrib.id != null && attrib.id.Length > 0) baseattr = comp.designation + "." + attrib.id;
                                                else baseattr = comp.designation + "." + attrib.name;

                                                string attrib_path = name_path + circ_desc + "." + baseattr;
                                                references.Add(attrib_path, new _c8a_._c8b_(attrib.ID, attrib.value));
                                                if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(baseattr, new _c8a_._c8b_(attrib.ID, attrib.value));
                                            }
											// These _f181c_ attributes go into references only;
											// they are not attached to the tree node.
											if (comp._f150d_._f181c_ != null)
											{
												foreach (FTComponent._c97_ attrib in comp._f150d_._f181c_)
												{
													string attrib_name = attrib.name;
													string fixed_key = comp.designation + "." + attrib_name;
                                                    string fixed_path = name_path + circ_desc + "." + fixed_key;
													references.Add(fixed_path, new _c8a_._c8b_(attrib.ID, attrib.value));
													if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(fixed_key, new _c8a_._c8b_(attrib.ID, attrib.value));
												}
											}
										}
									}

									// Labels need a designation, and either no _f1853_ or one
									// whose _f184c_ is false. The component node is added on the
									// first qualifying label so that the label has a parent, and
									// comp_added stops it being added twice.
									if (_f22f7_)
										// check labels
										foreach (_ca3_ label in comp)
											if (label.designation != null && label.designation.Length > 0)
												if (label._f1853_ == null || !label._f1853_._f184c_)
												{
													_ce9_._s2e_ label_tree = new _ce9_._s2e_(label.designation, label.ID);

													if (!comp_added)
													{
														circ_tree._f1bfa_.Add(comp_tree);
														comp_added = true;
													}

													comp_tree._f1bfa_.Add(label_tree);

													if (_f22f9_)
													{
														label_tree._f1bf9_.Add(new FTComponent._c97_(_cd0_._f1ac7_, _c81_._f14bb_(_cd0_._f1ac7_), label.designation, ""));

														// The key is component designation, label
														// designation and _cd0_._f1ac7_, joined by dots.
														string label_key = comp.designation + "." + label.designation + "." + _cd0_._f1ac7_;
                                                        string label_path = name_path + circ_desc + "." + label_key;
														references.Add(label_path, new _c8a_._c8b_(label.ID, label.designation));
														if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(
															comp.designation + "." + label.designation + "." + _cd0_._f1ac7_, new _c8a_._c8b_(label.ID, label.designation));
													}
												}
								}
				}

				// Lines are reached through labels that have both a line and a connection, and
				// they are added as direct children of the _c5f_ subtree.
				if (_f22f8_)
					// connections
					foreach (FTComponent comp in circ._f336_)
						foreach (_ca3_ label in comp)
							if (label.line != null && label.connection != null)
							{
								_c86_ line = label.line;
								// Same "?" filter and presence test as for components, but without
								// the _f1585_ exception.
								if (add_attrib_links || line.designation == null || line.designation.Length <= 0 || !line.designation.StartsWith("?"))
									if ((line.designation != null && line.designation.Length != 0) ||
										((line._f1838_ != null && line._f1838_.Count > 0) || (line._f150d_ != null && line._f150d_._f181b_ > 0)))
									{
										_ce9_._s2e_ line_tree = new _ce9_._s2e_(line.designation, line.ID, (string)line._f150d_.description);
										circ_tree._f1bfa_.Add(line_tree);

										if (_f22f9_)
										{
											line_tree._f1bf9_.Add(new FTComponent._c97_(_cd0_._f1ac7_, _c81_._f14bb_(_cd0_._f1ac7_), line.designation, ""));

											string line_key = line.designation + "." + _cd0_._f1ac7_;
                                            string line_path = name_path + circ_desc + "." + line_key;
											references.Add(line_path, new _c8a_._c8b_(line.ID, line.designation));
											// The short-key condition uses the flag of the
											// component whose label led to this line.
											if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(line_key, new _c8a_._c8b_(line.ID, line.designation));

                                            if (line._f1838_ != null)
                                                foreach (FTComponent._c97_ attrib in line._f17e4_)
                                                {
                                                    // Keys are built as for component attributes, with
                                                    // the line's designation as the prefix.
                                                    line_tree._f1bf9_.Add(attrib);

                                                    string baseattr;
                                                    if (attrib.id != null && attrib.id.Length > 0) baseattr = line.designation + "." + attrib.id;
                                                    else baseattr = line.designation + "." + attrib.name;

                                                    string attrib_path = name_path + circ_desc + "." + baseattr;
                                                    references.Add(attrib_path, new _c8a_._c8b_(attrib.ID, attrib.value));
                                                    if (includes_ref_circ || comp._f17f6_._f17ef_) references.Add(baseattr, new _c8a_._c8b_(attrib.ID, attrib.value));
                                                }
										}
									}
							}
			}
			return tree;
		}

		/// <summary>
		/// True while _f9d1_ is null. Setting it to true clears _f9d1_, and setting it to false
		/// does nothing; only assigning a string to _f9d1_ makes it false.
		/// </summary>
		public bool _f119f_
		{
			get { return _f9d1_ == null; }
			set { if (value) _f9d1_ = null; }
		}

        public string _f9d1_;


		/// <summary>
		/// Returns the nearest _f9d1_ on this node or an ancestor, or _cd0_._f1adf_ when none is
		/// set.
		/// </summary>
		public string _f1bd2_
		{
			get
			{
				if (!_f119f_) return _f9d1_;
				return Parent != null ? Parent._f1bd2_ : _cd0_._f1adf_;
			}
		}

		/// <summary>
		/// Returns the first format up the chain whose inherit flag is false. When every node
		/// inherits, a new DesignationFormat(true) is made on each call, so changes made to that
		/// result are not kept anywhere.
		/// </summary>
		public DesignationFormat _f1bd3_
		{
			get
			{
				if (!_f119e_.inherit) return _f119e_;
				else if (Parent != null) return Parent._f1bd3_;
                else return new DesignationFormat(true);
			}
		}
		/// <summary>
		/// Same climb, driven by _f14f8_; it returns null when every node inherits, so callers must
		/// handle null.
		/// </summary>
		public _c85_ _f1bd4_
		{
			get
			{
				if (!_f1247_._f14f8_) return _f1247_;
				else if (Parent != null) return Parent._f1bd4_;
				else return null;
			}
		}
		/// <summary>
		/// The three getters below share one pattern: this node's field if it is not null, else the
		/// parent's result, else a _c81_ default at the root. An empty string counts as set.
		/// </summary>
		public string _f1bd5_()
		{
			return _f9d6_ != null ? _f9d6_ : (Parent != null ? Parent._f1bd5_() : _c81_._f14a7_);
		}
		public string _f1bd6_()
		{
			return _f9d5_ != null ? _f9d5_ : (Parent != null ? Parent._f1bd6_() : _c81_._f14a6_);
		}
		public string _f1bd7_()
		{
			return _f9d4_ != null ? _f9d4_ : (Parent != null ? Parent._f1bd7_() : _c81_._f14a5_);
		}
		/// <summary>
		/// Returns the node whose format _f1bd3_ would return, or null when every node inherits.
		/// </summary>
		public _ce6_ _f1bd8_()
		{
            if (!_f119e_.inherit) return this;
            else return Parent != null ? Parent._f1bd8_() : null;
		}
        /// <summary>
        /// Read by _f1bd9_ and _f1bdb_; null means the value is taken from Parent, and the result
        /// is null at the root.
        /// </summary>
        public string _f11a0_;
        public string _f11a1_;
		public string _f1bd9_()
		{
            return _f11a0_ != null ? _f11a0_ : (Parent != null ? Parent._f1bd9_() : null);
		}
		public string _f1bda_()
		{
			return _f11a2_ != null ? _f11a2_ : (Parent != null ? Parent._f1bda_() : null);
		}
		public string _f1bdb_()
		{
			return _f11a1_ != null ? _f11a1_ : (Parent != null ? Parent._f1bdb_() : null);
		}

		/// <summary>
		/// Looks only in this node's list and does not fall back to Parent when the name is absent.
		/// A matching inherited copy is resolved through the parent's _f1bdc_, so the live value is
		/// returned rather than the cached one.
		/// </summary>
		public string _f12ef_(string name)
		{
			if (_f1838_ != null)
				foreach (FTComponent._c97_ attrib in _f1838_)
					if (attrib.name == name)
					{
						return attrib.inherited && Parent != null ? Parent._f1bdc_(name) : attrib.value;
					}
			return null;
		}
		/// <summary>
		/// Like _f12ef_, but a name that is absent here is also looked up in Parent. For example,
		/// with "V"="5" on the root and no entry on the child, the child's call returns "5".
		/// </summary>
		public string _f1bdc_(string name)
		{
			if (_f1838_ != null)
				foreach (FTComponent._c97_ attrib in _f1838_)
					if (attrib.name == name)
					{
						return attrib.inherited && Parent != null ? Parent._f1bdc_(name) : attrib.value;
					}

			if (Parent != null) return Parent._f1bdc_(name);
			return null;
		}

		/// <summary>
		/// Same walk as _f1bdc_, returning the attribute's comment instead of its value.
		/// </summary>
		public string _f1bdd_(string name)
		{
			if (_f1838_ != null)
				foreach (FTComponent._c97_ attrib in _f1838_)
					if (attrib.name == name)
					{
						return attrib.inherited && Parent != null ? Parent._f1bdd_(name) : attrib.comment;
					}

			if (Parent != null) return Parent._f1bdd_(name);
			return null;
		}

		/// <summary>
		/// Returns the node that holds the non-inherited attribute of this name, or null when no
		/// node up the chain has one.
		/// </summary>
		public _ce6_ _f1bde_(string name)
		{
			if (_f1838_ != null)
				foreach (FTComponent._c97_ attrib in _f1838_)
					if (attrib.name == name)
					{
						return attrib.inherited && Parent != null ? Parent._f1bde_(name) : this;
					}

			if (Parent != null) return Parent._f1bde_(name);
			return null;
		}

		/// <summary>
		/// Own Circuits come first, then each child's full enumeration in list order. Root [A] with
		/// child1 [B], grandchild [C] and child2 [D] yields A, B, C, D. Changing any of these lists
		/// during enumeration makes List&lt;T&gt; throw.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			if (Circuits != null)
			{
				foreach (_c5f_ circ in Circuits)
					yield return circ;
			}
			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
					foreach (_c5f_ circ in child)
						yield return circ;
			}
		}
		/// <summary>
		/// Sets the flag on this node and on every descendant.
		/// </summary>
		public void _f1bdf_(bool collapsed)
		{
			_f1bbc_ = collapsed;
			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
					child._f1bdf_(collapsed);
			}
		}

		/// <summary>
		/// Builds the dotted path of c starting at this node's text. A _c5f_ owned directly here
		/// ends with its _f123d_, while deeper ones go through _f1be1_ and end with description or
		/// file_name. For example "P.X" when owned directly, or "P.S.Pump" one level down.
		/// </summary>
		public string _f1be0_(_c5f_ c)
		{
			if (Circuits != null)
				foreach (_c5f_ child in Circuits)
					if (c == child)
					{
                        string desc = child._f123d_;
						return text + "." + desc;
					}

			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
				{
					string result = child._f1be1_(c);
					if (result != null) return text + "." + result;
				}
			}
			return null;
		}

		/// <summary>
		/// Same search as _f1be0_, with description, or file_name when description is empty, as the
		/// last segment at every depth; null when c is not found.
		/// </summary>
		public string _f1be1_(_c5f_ c)
		{
			if (Circuits != null)
				foreach (_c5f_ child in Circuits)
					if (c == child)
					{
						string desc = child.description != null && child.description.Length > 0 ? child.description : child.file_name;
						return text + "." + desc;
					}

			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
				{
					string result = child._f1be1_(c);
					if (result != null) return text + "." + result;
				}
			}
			return null;
		}

		/// <summary>
		/// Dotted path from this node down to node, both included, such as "P.S"; it returns text
		/// alone when node is this node, and null when node is not below it.
		/// </summary>
		public string _f1be1_(_ce6_ node)
		{
			if (node == this) return text;

			if (_f1bba_ != null)
			{
				foreach (_ce6_ child in _f1bba_)
				{
					string result = child._f1be1_(node);
					if (result != null) return text + "." + result;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls _f127f_ on every _c5f_ in the subtree; the Count check walks the enumeration once
		/// before the loop.
		/// </summary>
		public void _f127f_()
		{
			if (_f1bbb_.Count > 0)
			{
				foreach (_c5f_ circ in this)
					circ._f127f_();
			}
		}

		/// <summary>
		/// Gathers each _c5f_'s _fa71_ array in enumeration order under sync_root and then that
		/// _c5f_'s own lock. It returns null when there are no _c5f_ items, when every array is
		/// null or empty, or on any exception, in which case partial results are dropped.
		/// </summary>
		public FTComponent[] _fa71_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								FTComponent[] rr = circ._fa71_();
								if (rr != null) comps.AddRange(rr);
							}
						}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}

		/// <summary>
		/// Maps each component whose _f1830_ is set with _f17af_ true to the _c5f_ holding it.
		/// Dictionary.Add throws if the same component turns up twice, and the catch then makes the
		/// result null.
		/// </summary>
		public Dictionary<FTComponent, _c5f_> GetSwitchComps()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						Dictionary<FTComponent, _c5f_> result = new Dictionary<FTComponent, _c5f_>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f336_)
									if (comp._f1830_ != null && comp._f1830_._f17af_)
										result.Add(comp, circ);
							}
						}

						if (result.Count > 0) return result;
					}
				}
				catch { }
				return null;
			}
		}
		/// <summary>
		/// Collects every component whose _f1579_ equals _e68_, with the same locking and
		/// null-on-empty rule as _fa71_.
		/// </summary>
		public FTComponent[] _f1be2_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f336_)
									if (comp._f1579_ == _c8a_._f1577_._e68_) comps.Add(comp);
							}
						}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}
		/// <summary>
		/// Same as _f1be2_, matching _e69_.
		/// </summary>
		public FTComponent[] _f1343_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f336_)
									if (comp._f1579_ == _c8a_._f1577_._e69_) comps.Add(comp);
							}
						}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}
		/// <summary>
		/// Same as _f1be2_, matching _e70_.
		/// </summary>
		public FTComponent[] _f1346_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f336_)
									if (comp._f1579_ == _c8a_._f1577_._e70_) comps.Add(comp);
							}
						}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}
		/// <summary>
		/// Same as _f1be2_, matching _e6f_.
		/// </summary>
		public FTComponent[] _f1347_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f336_)
									if (comp._f1579_ == _c8a_._f1577_._e6f_) comps.Add(comp);
							}
						}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}

		/// <summary>
		/// Collects all components from _c5f_ items whose _f1194_ is false. Items added to a marker
		/// node get that flag set by _f1bed_, so they are left out.
		/// </summary>
		public FTComponent[] _f1be3_()
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
					{
						_c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();

						foreach (_c5f_ circ in this)
							if (!circ._f1194_)
							{
								lock (circ)
								{
									foreach (FTComponent comp in circ._f336_) comps.Add(comp);
								}
							}

						if (comps.Count > 0)
							return comps.ToArray();
					}
				}
				catch { }
				return null;
			}
		}

		/// <summary>
		/// Passes the components from _f1be3_ and con.ID to the static _c5f_._f11c2_. sync_root is
		/// taken again inside _f1be3_, which is allowed because the lock is re-entrant. A null con
		/// throws inside the try, and the method then returns null.
		/// </summary>
		public _ca3_[] _f11c2_(_ca3_ con, FTDomainTools._c118_ kb)
		{
			lock (sync_root)
			{
				try
				{
					if (_f1bbb_.Count > 0)
						return _c5f_._f11c2_(_f1be3_(), con.ID, kb);
				}
				catch { }
				return null;
			}
		}

		/// <summary>
		/// Matches by reference across the whole subtree.
		/// </summary>
		public bool _f1202_(_c5f_ circ)
		{
			if (_f1bbb_.Count < 1) return false;

			foreach (_c5f_ c in this)
				if (c == circ) return true;

			return false;
		}

		/// <summary>
		/// Compares file names case-insensitively through ToLowerInvariant. A null argument, or a
		/// null file_name on any entry, throws NullReferenceException, and nothing here catches it.
		/// </summary>
		public bool _f1202_(string file_name)
		{
			if (_f1bbb_.Count < 1) return false;

			foreach (_c5f_ c in this)
				if (c.file_name.ToLowerInvariant() == file_name.ToLowerInvariant()) return true;

			return false;
		}

		/// <summary>
		/// Returns the first entry in enumeration order whose file name matches, ignoring case.
		/// </summary>
		public _c5f_ _f1be4_(string file_name)
		{
			if (_f1bbb_.Count < 1) return null;

			foreach (_c5f_ c in this)
				if (c.file_name.ToLowerInvariant() == file_name.ToLowerInvariant()) return c;

			return null;
		}

		/// <summary>
		/// Compares the children's text, not file names, ignoring case. Every direct child is
		/// checked before any subtree is searched, and an exception gives false.
		/// </summary>
		public bool _f1be5_(string file_name, bool recursive)
		{
			try
			{
				if (_f1bba_ == null) return false;
				foreach (_ce6_ child in _f1bba_)
					if (child.text.ToLowerInvariant() == file_name.ToLowerInvariant()) return true;

				if (recursive)
				{
					foreach (_ce6_ child in _f1bba_)
						if (child._f1be5_(file_name, true)) return true;
				}
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Matches by reference; direct children are checked before the recursive search.
		/// </summary>
		public bool _f1be5_(_ce6_ tnode, bool recursive)
		{
			try
			{
				if (_f1bba_ == null) return false;
				if (_f1bba_.Contains(tnode)) return true;

				if (recursive)
				{
					foreach (_ce6_ child in _f1bba_)
						if (child._f1be5_(tnode, true)) return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// True only for a strict ancestor; a node passed as itself gives false.
		/// </summary>
		public bool _f1be6_(_ce6_ node)
		{
			if (Parent == null) return false;
			if (Parent == node) return true;
			return Parent._f1be6_(node);
		}

		/// <summary>
		/// Removes, here and in every descendant, the _c5f_ items whose _f336_ is null or empty,
		/// and returns true if any were removed. The two try blocks are separate, so a failure in
		/// one does not stop the other.
		/// </summary>
		public bool _f1be7_()
		{
			bool changed = false;

			try
			{
				if (Circuits != null)
				{
					List<_c5f_> empty = new List<_c5f_>(Circuits.Count);
					foreach (_c5f_ circ in Circuits)
						if (circ._f336_ == null || circ._f336_.Count < 1) empty.Add(circ);

					if (empty.Count > 0) changed = true;

					foreach (_c5f_ circ in empty) Circuits.Remove(circ);
				}
			}
			catch { }

			try
			{
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
					{
						if (child._f1be7_()) changed = true;
					}
				}
			}
			catch { }
			return changed;
		}
		/// <summary>
		/// Removes circ from the first node in pre-order whose Circuits holds it. The call made
		/// before removal has its own catch, so a failure there does not block the removal.
		/// </summary>
		public bool _f1be9_(_c5f_ circ)
		{
			try
			{
				if (Circuits != null && Circuits.Contains(circ))
				{
					try { _ce6_ c = this; _ce6_ root = c._f1bc1_; string path = root._f1be1_(c); root._f1287_(path + "." + circ.description, circ.description); }
					catch { }
					Circuits.Remove(circ);
					return true;
				}
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
						if (child._f1be9_(circ)) return true;
				}
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Removes the first occurrence of tnode found in pre-order and stops there. Returning at
		/// once means no list is enumerated after it was changed.
		/// </summary>
		public bool _f1bea_(_ce6_ tnode)
		{
			try
			{
				if (_f1bba_ != null && _f1bba_.Contains(tnode))
				{
					_f1bba_.Remove(tnode);
					return true;
				}
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
						if (child._f1bea_(tnode)) return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Matches text exactly and case-sensitively. Each child is tested and then searched before
		/// its next sibling, and only the first match is removed.
		/// </summary>
		public bool _f1bea_(string _ffad_)
		{
			try
			{
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
					{
						if (child.text == _ffad_)
						{
							_f1bba_.Remove(child);
							return true;
						}
						if (child._f1bea_(_ffad_)) return true;
					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// The index applies after the removal. With [A, B, C], moving A before 2 gives [B, C] and
		/// then [B, C, A]. A null, unknown or negative argument returns false before the list is
		/// touched.
		/// </summary>
		public bool _f1beb_(_c5f_ circ, int insert_before)
		{
			try
			{
				if (circ == null || Circuits == null || !Circuits.Contains(circ) || insert_before < 0) return false;
				Circuits.Remove(circ);
				Circuits.Insert(insert_before, circ);
				return true;
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Same reordering as _f1beb_, applied to the child list.
		/// </summary>
		public bool _f1bec_(_ce6_ node, int insert_before)
		{
			try
			{
				if (node == null || _f1bba_ == null || !_f1bba_.Contains(node) || insert_before < 0) return false;
				_f1bba_.Remove(node);
				_f1bba_.Insert(insert_before, node);
				return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Adds circ unless it is already present, creating the list if needed. A marker node sets
		/// _f1194_ on it, and the path call after that is wrapped in a try so its failure does not
		/// undo the add.
		/// </summary>
		public bool _f1bed_(_c5f_ circ)
		{
			if (Circuits == null) Circuits = new List<_c5f_>(1);
			else if (Circuits.Contains(circ)) return false;
			Circuits.Add(circ);
			if (_f1bbd_) circ._f1194_ = true;
			try
			{
				_ce6_ c = this; _ce6_ root = c._f1bc1_; string path = root._f1be1_(c);
				if (path != null) root._f1287_(circ.description, path + "." + circ.description);
			}
			catch { }
			return true;
		}

		/// <summary>
		/// Returns null when a _c5f_ with the same file name, ignoring case, is already here. It
		/// first tries _cf4_ with the password callback, then the _c5f_ file constructor, which is
		/// only kept if it has components. Failing both, it creates an empty _c5f_ with file_name
		/// and _f123c_ set. Any exception also gives null.
		/// </summary>
		public _c5f_ _f1bed_(string file_name, _cba_ _f4fd_, _cf4_.AskForPasswordDelegate ask_for_password)
		{
			try
			{
				if (Circuits != null)
				{
					foreach (_c5f_ circ in Circuits)
						if (file_name.ToUpperInvariant() == circ.file_name.ToUpperInvariant()) return null;
				}

				_c5f_ new_circ = new _cf4_(_f4fd_) { _f1e4c_ = ask_for_password }._f1f13_(file_name, null);

				if (new_circ == null)
				{
					new_circ = new _c5f_(file_name, _f4fd_);
					if (new_circ._f336_.Count < 1) new_circ = null;
				}

				if (new_circ == null)
				{
					new_circ = new _c5f_(_f4fd_);
					new_circ.file_name = file_name;
					new_circ._f123c_ = true;
				}

				if (new_circ != null)
				{
					_f1bed_(new_circ);
					if (_f1bbd_)
						new_circ._f1194_ = true;
					return new_circ;
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Appends tnode unless it is already a child; tnode.Parent is not changed here, so the
		/// caller has to set it.
		/// </summary>
		public bool _f1bee_(_ce6_ tnode)
		{
			try
			{
				if (_f1bba_ == null) _f1bba_ = new List<_ce6_>(1);
				else if (_f1bba_.Contains(tnode)) return false;
				_f1bba_.Add(tnode);
				return true;
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Returns the first marker node among the descendants in pre-order; this node itself is
		/// not tested.
		/// </summary>
		public _ce6_ _f1bef_()
		{
			try
			{
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child in _f1bba_)
					{
						if (child._f1bbd_) return child;
						_ce6_ c = child._f1bef_();
						if (c != null) return c;
					}
				}
			}
			catch { }
			return null;
		}
		/// <summary>
		/// Gives the first marker descendant the passed list itself, not a copy, or else creates a
		/// marker child with Parent set to this node. _f1194_ is not set on the list's entries
		/// here.
		/// </summary>
		public bool _f1bf0_(List<_c5f_> new_unplaced_circuits)
		{
			try
			{
				_ce6_ node = _f1bef_();
				if (node != null) node.Circuits = new_unplaced_circuits;
				else
				{
					if (_f1bba_ == null) _f1bba_ = new List<_ce6_>(1);
					_ce6_ child = new _ce6_(this);
					child.text = _cd0_._f1ac9_;
					child.Circuits = new_unplaced_circuits;
					_f1bba_.Add(child);
				}
				return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Returns the node whose Circuits holds circ, with its position in index, searching in
		/// pre-order. It gives null and -1 when circ is absent or on an exception.
		/// </summary>
		public _ce6_ _f1bf1_(_c5f_ circ, out int index)
		{
			try
			{
				if (Circuits == null && _f1bba_ == null)
				{
					index = -1;
					return null;
				}

				if (Circuits != null)
				{
					index = Circuits.IndexOf(circ);
					if (index >= 0)
						return this;
				}
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child_node in _f1bba_)
					{
						_ce6_ node = child_node._f1bf1_(circ, out index);
						if (node != null) return node;
					}
				}
			}
			catch { }
			index = -1;
			return null;
		}
		public _ce6_ _f1bf1_(_c5f_ circ)
		{
			int index;
			return _f1bf1_(circ, out index);
		}
		/// <summary>
		/// start is this node's own path, and each child's path is Path.Combine(start, child.text).
		/// The match ignores case, so with start "Root" and path "Root\Sub" the child "Sub" is
		/// found on Windows. A null start or path throws inside the try and gives null.
		/// </summary>
		public _ce6_ _f1bf2_(string path, string start)
		{
			try
			{
				if (start.ToLowerInvariant() == path.ToLowerInvariant())
					return this;
				if (_f1bba_ != null)
				{
					foreach (_ce6_ child_node in _f1bba_)
						if (child_node.text != null)
						{
							_ce6_ node = child_node._f1bf2_(path, Path.Combine(start, child_node.text));
							if (node != null) return node;
						}
				}
			}
			catch { }
			return null;
		}
		/// <summary>
		/// Count is not stored; every read walks the node's full enumeration, so its cost grows
		/// with the size of the subtree.
		/// </summary>
		public class _ce8_
		{
			_ce6_ Node;
			public _ce8_(_ce6_ node)
			{
				Node = node;
			}
			public int Count
			{
				get
				{
					int count = 0;
					foreach (_c5f_ circ in Node)
						count++;

					return count;
				}
			}
		}


        public bool _f1287_(string old_attrib_name, string _f10b3_)
		{
			return false;
		}
	}
}
