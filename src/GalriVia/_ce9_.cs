using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
	/// <summary>
	/// The project: a tree of folders (_ce6_) holding circuits. Built from the scheme-B copy
	/// Project.cs.
	/// </summary>
	public class _ce9_
	{
		public string file_name;

		/// <summary>
		/// Set when the project was changed and not yet saved.
		/// </summary>
		public bool _f1281_ = false;

		/// <summary>
		/// Set when the tree holds only unplaced drawings (a library tab built in memory).
		/// </summary>
		public bool _f1bf3_ = false;

		public _ce6_ _f1bf4_ = null;

		/// <summary>
		/// Set when the project file cannot be written.
		/// </summary>
		public bool _f1199_ = false;

		/// <summary>
		/// Set when the circuits are held inside the project file.
		/// </summary>
		public bool _fc3c_ = false;

		/// <summary>
		/// Circuits picked for printing.
		/// </summary>
		public ArrayList _f1bf7_;

		public _ce6_ c_processes { get { return _f1bf4_; } }

		public _ce9_(_ce6_ tree)
		{
			this._f1bf4_ = tree;
		}

		public _ce9_(string file)
		{
			this.file_name = file;
		}

		/// <summary>
		/// A project cannot be archived while one of its drawings is only a stand-in for a file that
		/// could not be read.
		/// </summary>
		public bool _f1bfb_()
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ circ in this._f1bf4_)
					if (circ._f123c_) return true;
			}
			return false;
		}

		private object syncRoot = new object();
		/// <summary>
		/// syncRoot is shared with _f1bfc_, so the two builders never run at once on one
		/// project. If registration throws, the entries added so far are still returned.
		/// </summary>
		public Hashtable _f124f_(_c5f_ owner)
		{
			lock (this.syncRoot)
			{
				Hashtable ht = new Hashtable(10000);
				try
				{
					if (this._f1bf4_ != null)
						this._f1bf4_._f124f_(ht);
					// A circuit outside the project tree still gets its objects registered.
					if (!ht.Contains(owner.ID))
						owner._f124f_(ht);
				}
				catch { }
				return ht;
			}
		}

		public void _f1bfc_(_c5f_ circ, out _s2e_ ref_tree, out _c8a_._c8c_ references, bool firstOption, bool secondOption, bool thirdOption, bool fourthOption, bool add_attrib_links)
		{
			lock (this.syncRoot)
			{
				try
				{
					references = new _c8a_._c8c_();
					ref_tree = new _s2e_(_c81_._f14bb_("~AttributeTree"), 0, null);

					if (this._f1bf4_ != null)
					{
						bool ignore_it;
						ref_tree._f1bfa_.Add(this._f1bf4_._f1bc4_(circ, this, this._f1bf4_.text, references, out ignore_it, firstOption, secondOption, thirdOption, fourthOption, add_attrib_links));
					}

					// A circuit outside the tree is walked on its own.
					if (this._f1bf4_ == null || !this._f1bf4_._f1202_(circ))
					{
						ref_tree = _ce6_._f1bc9_(circ,
							this, "", references, ref_tree, true, firstOption, secondOption, thirdOption, fourthOption,
							add_attrib_links, null);
					}

					return;
				}
				catch { }
				// Reached only when an exception was thrown. A default _s2e_ has null lists.
				references = null;
				ref_tree = new _s2e_();
			}
		}

		public void _f127f_()
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ circ in this._f1bf4_)
					circ._f127f_();
			}
		}

		/// <summary>
		/// Gives every circuit of the tree a unique file name. The first page with a name keeps it,
		/// later duplicates get _1, _2 … (compared in lower case); a suffix already used by a
		/// loaded page is skipped.
		/// </summary>
		public void _f1bfd_()
		{
			try
			{
				if (this._f1bf4_ != null)
				{
					Hashtable hs_old_circ_names = new Hashtable();
					foreach (_c5f_ circ in this._f1bf4_)
					{
						string circ_old_file_name = circ.file_name.ToLowerInvariant();
						if (!hs_old_circ_names.ContainsKey(circ_old_file_name))
							hs_old_circ_names.Add(circ_old_file_name, circ);
					}

					Hashtable hs_new_circ_names = new Hashtable();
					foreach (_c5f_ circ in this._f1bf4_)
					{
						string circ_new_file_name = circ.file_name.ToLowerInvariant();
						if (!hs_new_circ_names.ContainsKey(circ_new_file_name))
							hs_new_circ_names.Add(circ_new_file_name, circ);
						else
						{
							this._f1281_ = true;
							int num = 1;
							string newFile, newFileU;
							do
							{
								newFile =
									Path.GetFileNameWithoutExtension(circ.file_name) + "_" +
									(num++).ToString() + Path.GetExtension(circ.file_name);
								newFileU = newFile.ToLowerInvariant();
							}
							while (hs_old_circ_names.ContainsKey(newFileU));
							circ.file_name = newFile;
							hs_new_circ_names.Add(newFileU, circ);
							hs_old_circ_names.Add(newFileU, circ);
						}
					}
				}
			}
			catch { }
		}

		// Removes the first circuit with this file name (case-insensitive) from the tree.
		public bool _f1c02_(string file_name)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ cir in this._f1bf4_)
					if (file_name.ToUpperInvariant() == cir.file_name.ToUpperInvariant())
					{
						this._f1bf4_._f1be9_(cir);
						return true;
					}
			}
			return false;
		}

		public bool _f1be9_(_c5f_ circ)
		{
			if (this._f1bf4_ != null && this._f1bf4_._f1202_(circ))
				return this._f1bf4_._f1be9_(circ);
			return false;
		}

		public bool _f1bed_(_c5f_ circ)
		{
			if (this._f1bf4_ != null && !this._f1bf4_._f1202_(circ))
				return this._f1bf4_._f1bed_(circ);
			return false;
		}

		public bool _f1bea_(_ce6_ node)
		{
			if (this._f1bf4_ != null && this._f1bf4_._f1be5_(node, true))
				return this._f1bf4_._f1bea_(node);
			return false;
		}

		public FTComponent _f1bc_(long id, out _c5f_ owner)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ circuit in this._f1bf4_)
				{
					FTComponent ft_component = circuit._f1bc_(id);
					if (ft_component != null)
					{
						owner = circuit;
						return ft_component;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent _f12da_(long key, out _c5f_ owner)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ cir in this._f1bf4_)
				{
					FTComponent comp = cir._f12da_(key);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent _fcb2_(string designation, out _c5f_ owner)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ cir in this._f1bf4_)
				{
					FTComponent comp = cir._fcb2_(designation, this);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}

		public _c8a_ _f12de_(long id, out _c5f_ owner)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ cir in this._f1bf4_)
				{
					_c8a_ comp = cir._f12de_(id);
					if (comp != null)
					{
						owner = cir;
						return comp;
					}
				}
			}
			owner = null;
			return null;
		}

		/// <summary>
		/// Owner ends up as the last page with a match. The result is null rather than an empty
		/// array when nothing matches.
		/// </summary>
		public _ca3_[] _f12dc_(long id, out _c5f_ owner)
		{
			owner = null;
			try
			{
				if (this._f1bf4_ != null)
				{
					List<_ca3_> images = new List<_ca3_>();
					foreach (_c5f_ cir in this._f1bf4_)
					{
						_ca3_[] images_in_curc = cir._f12dc_(id);
						if (images_in_curc != null)
						{
							images.AddRange(images_in_curc);
							owner = cir;
						}
					}
					return images.Count > 0 ? images.ToArray() : null;
				}
			}
			catch { }
			return null;
		}

		public _ca3_ _f1cb_(long id)
		{
			_c5f_ owner;
			return _f1cb_(id, out owner);
		}

		public _ca3_ _f1cb_(long id, out _c5f_ owner)
		{
			if (this._f1bf4_ != null)
			{
				foreach (_c5f_ cir in this._f1bf4_)
				{
					_ca3_ info = cir._f1cb_(id);
					if (info != null)
					{
						owner = cir;
						return info;
					}
				}
			}
			owner = null;
			return null;
		}

		/// <summary>
		/// Highest numeric page number among the circuits; pages whose number is not an integer are
		/// skipped, so "3", "12" and "A" give 12 and no numeric page gives 0.
		/// </summary>
		public int _f1c04_()
		{
			int num = 0;
			try
			{
				if (this._f1bf4_ != null)
				{
					foreach (_c5f_ cir in this._f1bf4_)
					{
						int n;
						if (!string.IsNullOrEmpty(cir._f123f_) &&
							int.TryParse(cir._f123f_, out n))
						{
							if (num < n)
								num = n;
						}
					}
				}
			}
			catch { }
			return num;
		}

		// Frames a folder's circuits with the given frame components and lines up their grid.
		private void ApplyFrame(_ce6_ node, _c5f_._c60_<FTComponent> components, _c84_ grid)
		{
			if (node.Circuits != null)
			{
				foreach (_c5f_ cir in node.Circuits)
				{
					if (cir._f1247_._f14f8_)
					{
						_s18_ areaRect = cir._f1295_(components);

						if (grid != null &&
							!_cd2_._f1af9_(grid, new _c84_()) &&
							cir._f1248_._f14e8_)
						{
							// The grid is shifted by minus the frame's top-left corner, so it
							// lines up with the frame.
							cir._f1298_(grid, -areaRect.Left, -areaRect.Top);
						}
					}
				}
			}

			if (node._f1bba_ != null)
			{
				foreach (_ce6_ subNode in node._f1bba_)
					if (subNode._f1247_._f14f8_)
						ApplyFrame(subNode, components, grid);
			}
		}

		private void ResetFrame(_ce6_ node)
		{
			if (node.Circuits != null)
			{
				foreach (_c5f_ cir in node.Circuits)
				{
					if (cir._f1247_._f14f8_)
						cir._f1285_(0);
				}
			}

			if (node._f1bba_ != null)
			{
				foreach (_ce6_ subNode in node._f1bba_)
					if (subNode._f1247_._f14f8_)
						ResetFrame(subNode);
			}
		}

		/// <summary>
		/// Loads the folder's frame file and puts it on every inheriting circuit below the folder.
		/// A missing file or a frame file with no components changes nothing. Only an empty path
		/// clears the inherited frames.
		/// </summary>
		public void _f1c07_(_ce6_ node, _cba_ host)
		{
			try
			{
				_c5f_ colorComp = null;
				string filePath = node._f1247_.file_name;
				if (filePath != null && filePath.Length > 0 && File.Exists(filePath))
				{
					colorComp = new _cf4_(host)._f1f13_(filePath, null);
					if (colorComp == null)
						colorComp = new _c5f_(filePath, host);
				}
				if (colorComp != null && colorComp._f336_ != null && colorComp._f336_.Count > 0)
				{
					_c84_ grid = null;
					if (colorComp._f1248_ != null)
						grid = colorComp._f1248_;
					ApplyFrame(node, colorComp._f336_, grid);
				}
				else if (filePath == null || filePath.Length < 1)
					ResetFrame(node);
			}
			catch { }
		}

		private void _f1c09_(_ce6_ node, _cba_ host)
		{
			try
			{
				if (node != null)
				{
					_f1c07_(node, host);
					if (node._f1bba_ != null)
					{
						// Inheriting children already got the parent's frame through ApplyFrame.
						foreach (_ce6_ n in node._f1bba_)
							if (!n._f1247_._f14f8_)
								_f1c07_(n, host);
					}
				}
			}
			catch { }
		}

		public void _f1c09_(_cba_ host) { _f1c09_(this._f1bf4_, host); }

		/// <summary>
		/// Translates the circuits below node that take their language from the project.
		/// </summary>
		public void _f1c0a_(_ce6_ node, List<_cf4_._cf8_> parts, string lang)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (_c5f_ circ in node.Circuits)
							if (circ._f9d4_ == null)
								circ._f3f4_(parts, lang);
					}
					if (node._f1bba_ != null)
					{
						foreach (_ce6_ n in node._f1bba_)
							if (n._f9d4_ == null)
								_f1c0a_(n, parts, lang);
					}
				}
			}
			catch { }
		}

		public void _f11dc_(_ce6_ node)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (_c5f_ circ in node.Circuits)
							circ._f11dc_(this);
					}
					if (node._f1bba_ != null)
					{
						foreach (_ce6_ n in node._f1bba_)
							_f11dc_(n);
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// One node of the reference tree: a folder, circuit or object with its attributes
		/// (_f1bf9_) and children (_f1bfa_).
		/// </summary>
		public struct _s2e_
		{
			public string text;
			public string Tooltip;
			public string location;
			public string lang;
			public string _f123d_;
			public long ID;

			public ArrayList _f1bf9_;
			public List<_s2e_> _f1bfa_;

			public _s2e_(string name, long id, string descr)
			{
				text = name;
				// An empty description is stored as null, so Tooltip is either null or non-empty.
				if (!string.IsNullOrEmpty(descr))
					Tooltip = descr;
				else
					Tooltip = null;
				lang = null;
				_f123d_ = null;
				location = null;
				ID = id;
				_f1bf9_ = new ArrayList();
				_f1bfa_ = new List<_s2e_>();
			}

			public _s2e_(string name, long id) : this(name, id, null) { }

			public _s2e_(string name, string tooltip)
			{
				text = name;
				Tooltip = tooltip;
				lang = null;
				location = null;
				_f123d_ = null;
				ID = 0;
				_f1bf9_ = new ArrayList();
				_f1bfa_ = new List<_s2e_>();
			}
		}
	}
}
