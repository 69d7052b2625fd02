using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
	/// <summary>
	/// The data of a placed component: its graphics (_f1539_), kind, designation, attributes,
	/// the parts of the special kinds and the links to its owner and its group.
	/// </summary>
	public partial class FTComponent : _c8a_, IEnumerable
	{
		public _c8e_ _f1539_ = new _c8e_();
		public _c98_ _f17f6_ = new _c98_();
		public string designation;
		public _ca2_ _f150d_ = new _ca2_();
		public _c93_ _f182f_ = new _c93_();
		public _c94_ _f1830_;
		public _c8d_ _f1589_;
		public _c9b_ _e68_;
		public _c9c_ _e69_;
		public _c9e_ _e6f_;
		public _ca0_ _e70_;
		public _c99_ _f1837_;
		/// <summary>Attributes beside the ones of _f150d_ (labels, captions).</summary>
		public List<_c97_> _f1838_;
		/// <summary>The owner of this component: a component, a connector or a line.</summary>
		public _c8a_ _f17e3_;
		/// <summary>The label component attached to this one.</summary>
		public FTComponent _f150e_;
		/// <summary>Members of this group, and the group this component is a member of.</summary>
		public _c5f_._c60_<FTComponent> _f17bd_;
		public FTComponent _f17be_;
		public object _f17bf_;
		public ArrayList _f17b5_;
		public string _f1576_;
		public string _f1583_;
		public string _f15a3_;
		public string _f2f1_;
		public long _f15a2_;
		public bool _f37c_ = true;
		public bool _f157a_;
		public bool _f15a1_;
		public bool _f1584_;
		public bool _f1585_;
		public bool _f17ae_;
		public bool _f17c2_;
		public bool _f17c3_;
		public bool _f17c4_;
		public bool _f17c5_;
		public bool _f17c6_;
		public bool _f17ce_;
		public bool _f17e2_ = true;
		public System.Collections.Generic.Dictionary<string, string> Slots;
		public FTComponent LogoBox;
		public bool _f1364_;
		public bool _f1783_ = true;
		public bool _f17c0_;
		public bool _f17c8_;
		static FTDomainTools._c110_ _f179a_;

		public FTComponent(_c8a_._f1577_ kind)
		{
			_f1579_ = kind;
			designation = "?" + ID.ToString();
		}

		public override string ToString()
		{
			return designation + " (" + ID.ToString() + ")";
		}

		/// <summary>
		/// Yields the connectors of all layers.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			if (_f1539_.Layers != null)
				foreach (FTComponent._c8e_._c90_ layer in _f1539_.Layers)
					if (layer._f16d5_ != null)
						foreach (_ca3_ obj in layer._f16d5_)
							yield return obj;
		}

		public FTComponent _f17c9_() { return root_container(); }
		public FTComponent _f17ca_() { return _not_owned_root_container(); }
		public bool _f17cb_(_c5f_._c61_[] layers) { return _name_mapped_components_(layers); }
		public FTComponent _f179c_() { return _get_reference_component_(); }
		public FTComponent _f179d_() { return _get_target_component_(); }
		public void _f124f_(Hashtable name_map_ids, _c5f_ containing_circ) { _register_hash_(name_map_ids, containing_circ); }
		public void _f153d_() { _select_(); }
		public void _f1793_(double scale_x, double scale_y, double cx, double cy, bool mirror_owned_text) { _mirror_(scale_x, scale_y, cx, cy, mirror_owned_text); }
		public void _f1795_(double angle, double cx, double cy, bool rotate_owned_text) { _rotate_(angle, cx, cy, rotate_owned_text); }
		public PointD _f153b_(_ca3_ con, out FTComponent._c8e_._f15b8_ align_x, out FTComponent._c8e_._f15b9_ align_y, ref double text_size, ref String _extra_, bool consider_exceptions, double max_text_size_factor)
		{
			return _text_position_(con, out align_x, out align_y, ref text_size, ref _extra_, consider_exceptions, max_text_size_factor);
		}

		/// <summary>
		/// The members of a group (a copy of the list, so callers may change the group while
		/// going through it), or none.
		/// </summary>
		public List<FTComponent> _f17cd_
		{
			get
			{
				return _f17bd_ == null ? new List<FTComponent>() : new List<FTComponent>(_f17bd_);
			}
		}

		/// <summary>
		/// The attributes of _f150d_ first, then those of _f1838_ (a copy, so callers may remove
		/// attributes while going through it).
		/// </summary>
		public List<_c97_> _f17e4_
		{
			get
			{
				List<_c97_> all = new List<_c97_>();
				if (_f150d_ != null && _f150d_._f181c_ != null)
					all.AddRange(_f150d_._f181c_);
				if (_f1838_ != null)
					all.AddRange(_f1838_);
				return all;
			}
		}

		/// <summary>
		/// The parameter of _f1838_ with this name, else the attribute of _f150d_ with this id, or
		/// null.
		/// </summary>
		public _c97_ _f1524_(string name_str)
		{
			if (_f1838_ != null)
				foreach (_c97_ param in _f1838_)
					if (param.name == name_str)
						return param;
			return _f150d_ == null ? null : _f150d_.GetAttribute(name_str);
		}

		/// <summary>
		/// The value of the parameter or attribute with this name, or null.
		/// </summary>
		public string _f12ef_(string name_str)
		{
			_c97_ a = _f1524_(name_str);
			return a == null ? null : a.value;
		}

		/// <summary>
		/// The value of the parameter or attribute with this name, or an empty string.
		/// </summary>
		public string _f1525_(string name_str)
		{
			string value = _f12ef_(name_str);
			return value ?? string.Empty;
		}

		/// <summary>
		/// Sets value and comment of the parameter with this name, adding it to _f1838_ when
		/// missing.
		/// </summary>
		public _c97_ _f1521_(string name_str, string value_str, string comment_str)
		{
			if (_f1838_ == null)
				_f1838_ = new List<_c97_>(1);
			else
				foreach (_c97_ param in _f1838_)
					if (param.name == name_str)
					{
						param.value = value_str;
						param.comment = comment_str;
						return param;
					}
			_c97_ c = new _c97_(name_str, value_str, comment_str);
			_f1838_.Add(c);
			return c;
		}

		/// <summary>
		/// Like the three-argument form, and stores kind_str as the kind of the parameter.
		/// </summary>
		public _c97_ _f1521_(string name_str, string value_str, string comment_str, string kind_str)
		{
			_c97_ c = _f1521_(name_str, value_str, comment_str);
			c._f17b7_ = kind_str;
			return c;
		}

		/// <summary>
		/// The id of the attribute with this name (what a reference text binds to), or 0 when
		/// there is none.
		/// </summary>
		public long _f183a_(string id_str)
		{
			_c97_ a = _f1524_(id_str);
			return a == null ? 0 : a.ID;
		}

		/// <summary>
		/// Hangs the component (or null) on the attribute with this name, adding the attribute
		/// when missing; its value stays.
		/// </summary>
		public void _f183b_(string id_str, FTComponent comp)
		{
			(_f1524_(id_str) ?? _f1521_(id_str, "", ""))._f17b8_ = comp;
			if (comp != null)
				comp._f17e3_ = this;
		}

		/// <summary>
		/// The label hung on the attribute with this name, or null.
		/// </summary>
		public FTComponent _f1526_(string id_str)
		{
			// A label linked through the attribute (_f183b_, or read from file) hangs on it.
			foreach (_c97_ param in _f17e4_)
				if (param.name == id_str && param._f17b8_ != null)
					return param._f17b8_;
			return null;
		}

		/// <summary>
		/// Sets the state of the graphics and of the drawings of the parameters.
		/// </summary>
		public void _f17da_(FTComponent._c8e_.State new_state)
		{
			_f1539_.state = new_state;
			foreach (_c97_ param in _f17e4_)
				if (param._f17b8_ != null && param._f17b8_ != this)
					param._f17b8_._f1539_.state = new_state;
		}

		/// <summary>
		/// Marks the members of a group with the state of the group.
		/// </summary>
		public void _f17d8_()
		{
			foreach (FTComponent c in _f17cd_)
				c._f17da_(_f1539_.state);
		}

		/// <summary>
		/// Moves the component and what it owns by (dx, dy).
		/// </summary>
		public void _f17de_(double dx, double dy)
		{
			_f1539_.origin.X += dx;
			_f1539_.origin.Y += dy;
			if (_f150e_ != null && _f150e_ != this)
				_f150e_._f17de_(dx, dy);
			foreach (FTComponent c in _f17cd_)
				c._f17de_(dx, dy);
		}

		/// <summary>
		/// Scales (a negative factor mirrors) the component about (cx, cy) and turns it by
		/// rotation degrees. The centre moves with the factors; the graphics keep their extent
		/// and take the factors as their own scale, so the connectors follow. A mirror on one axis
		/// turns the rotation the other way.
		/// </summary>
		public void _f17d2_(FTComponent comp, double scale_x, double scale_y, double rotation, double cx, double cy, bool scale_graphics, bool with_members)
		{
			_c8e_ g = comp._f1539_;
			double mx = cx + (g.origin.X + g.extent.Width / 2d - cx) * scale_x;
			double my = cy + (g.origin.Y + g.extent.Height / 2d - cy) * scale_y;
			if (scale_graphics)
			{
				g._f17b_ *= scale_x;
				g._f17c_ *= scale_y;
				if (scale_x * scale_y < 0d)
					g.rotation = (360d - g.rotation) % 360d;
			}
			g.origin.X = mx - g.extent.Width / 2d;
			g.origin.Y = my - g.extent.Height / 2d;
			if (!_cd2_._f1b01_(rotation, 0f))
				comp._rotate_(rotation, cx, cy, false);
			if (with_members)
				foreach (FTComponent c in comp._f17cd_)
					_f17d2_(c, scale_x, scale_y, 0d, cx, cy, scale_graphics, true);
		}

		/// <summary>
		/// Scales and turns the members of a group about the group centre.
		/// </summary>
		public void _f17cf_(double scale_x, double scale_y, double rotation, _c5f_._c60_<FTComponent> comps)
		{
			double cx = _f1539_.origin.X + _f1539_.extent.Width / 2d;
			double cy = _f1539_.origin.Y + _f1539_.extent.Height / 2d;
			foreach (FTComponent c in _f17cd_)
				c._f17db_(scale_x, scale_y, rotation, cx, cy, comps);
		}

		/// <summary>
		/// Moves the labels owned by this component (the components of comps whose owner is this
		/// component or one of its connectors) with a scale and turn about (cx, cy).
		/// </summary>
		public void _f17db_(double scale_x, double scale_y, double rotation, double cx, double cy, _c5f_._c60_<FTComponent> comps)
		{
			if (comps == null)
				return;
			foreach (FTComponent c in comps)
			{
				if (c == this || c._f17e3_ == null)
					continue;
				_ca3_ owner_con = c._f17e3_ as _ca3_;
				if (c._f17e3_ == this || (owner_con != null && owner_con.component == this))
					_f17d2_(c, scale_x, scale_y, rotation, cx, cy, false, false);
			}
		}

		/// <summary>
		/// Refreshes the cached drawing data of the component.
		/// </summary>
		public void _f11ef_()
		{
			if (_f1539_.Layers != null)
				foreach (FTComponent._c8e_._c90_ layer in _f1539_.Layers)
					layer._f15f1_();
			if (_f1539_._f172f_ != null)
				_f1539_._f172f_._f15f1_();
		}

		/// <summary>
		/// The model data of a component: its model name and its parameters.
		/// </summary>
		public class _c93_
		{
			public string MoName;
			public _cba_._cbb_._cc3_[] _f6cb_;

			public _c93_ Clone()
			{
				_c93_ copy = (_c93_)MemberwiseClone();
				if (_f6cb_ != null)
				{
					copy._f6cb_ = new _cba_._cbb_._cc3_[_f6cb_.Length];
					for (int i = 0; i < _f6cb_.Length; i++)
						copy._f6cb_[i] = _f6cb_[i] == null ? null : _f6cb_[i].Clone();
				}
				return copy;
			}

			/// <summary>
			/// The parameter by name or alias, or null.
			/// </summary>
			public _cba_._cbb_._cc3_ _f17a6_(string name)
			{
				if (_f6cb_ != null)
					foreach (_cba_._cbb_._cc3_ p in _f6cb_)
						if (p != null && (p.name == name || p.alias == name))
							return p;
				return null;
			}

			public bool _f17a8_(string name, out double value)
			{
				_cba_._cbb_._cc3_ p = _f17a6_(name);
				value = 0d;
				return p != null && double.TryParse(p.GetValueString(0), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
			}

			public bool _f17a9_(string name, out int value)
			{
				_cba_._cbb_._cc3_ p = _f17a6_(name);
				value = 0;
				if (p == null)
					return false;
				string s = p.GetValueString(0);
				if (int.TryParse(s, out value))
					return true;
				if (s != null && p.mo_value_mapping != null && p.mo_value_mapping.TryGetValue(s, out value))
					return true;
				return false;
			}

			public string _f17aa_(string name)
			{
				_cba_._cbb_._cc3_ p = _f17a6_(name);
				return p == null ? null : p.GetValueString(0);
			}
		}

		/// <summary>
		/// Symbol settings of a component: its symbol kind and visibility switches.
		/// </summary>
		public class _c94_
		{
			public string _f17ac_;
			public bool _f17ad_;
			public bool _f17ae_;
			public bool _f17af_;
			public _c94_ Clone() { return (_c94_)MemberwiseClone(); }
		}

		/// <summary>
		/// A predefined connection boundary of a component: how it is drawn, the object it names
		/// and how a wire line joins it.
		/// </summary>
		public class _c95_
		{
			public enum _f17b1_ { None = 0, _e8a_, _e8b_, _e8c_, _e8d_, _e8e_ }
			public enum _f17b2_ { None = 0, _e8f_, _e90_, _e91_, _e92_, _e93_ }
			public _f17b1_ _f17b3_;
			public _f17b2_ _f17b4_;
			public string obj;
			public _c95_(_f17b1_ graph_type, string obj_str, _f17b2_ wl_type)
			{
				_f17b3_ = graph_type;
				obj = obj_str;
				_f17b4_ = wl_type;
			}
			public override string ToString()
			{
				return obj ?? string.Empty;
			}
		}
	}
}
