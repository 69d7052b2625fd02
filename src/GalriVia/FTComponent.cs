/*
 * Holds queries and geometry operations for a component in a tree: sub-components sit in _f17bd_,
 * the parent link is _f17be_, layers, connectors and an optional text record live in _f1539_, and
 * property data lives in _f150d_. Predicates classify a component by orientation, model name
 * prefix and text kind. Recursive helpers walk up through _f17be_ to find containers, or down
 * through _f17bd_ to find name-mapping components. _optimize_geometry flattens every non-empty
 * layer into one "default" layer, drops duplicates and merges axis-aligned lines. The
 * text-placement methods either push a box past overlapping objects or ask a domain knowledge
 * base, which is loaded once into _f179a_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
	public partial class FTComponent : _c8a_, IEnumerable
	{
		#region public_properties
		/// <summary>
		/// true if the component is a three way junction
		/// </summary>
		public bool _is_three_way_
		{ 
			get
			{ 
				FTComponent._c8e_._f15bc_ orientation = _f1539_._f9ca_;

				// Orientation counts only when the component kind is _e67_; any other kind answers
				// false whatever the orientation. Exactly the sixteen three-letter orientation
				// values listed below are accepted.
				if (_f1579_ == _c8a_._f1577_._e67_)
				{
					return (   orientation == FTComponent._c8e_._f15bc_.SNW
							|| orientation == FTComponent._c8e_._f15bc_.SNE
							|| orientation == FTComponent._c8e_._f15bc_.SWE
							|| orientation == FTComponent._c8e_._f15bc_.SEW
							|| orientation == FTComponent._c8e_._f15bc_.NSW
							|| orientation == FTComponent._c8e_._f15bc_.NSE
							|| orientation == FTComponent._c8e_._f15bc_.NWE
							|| orientation == FTComponent._c8e_._f15bc_.NEW
							|| orientation == FTComponent._c8e_._f15bc_.WES
							|| orientation == FTComponent._c8e_._f15bc_.WEN
							|| orientation == FTComponent._c8e_._f15bc_.WSN
							|| orientation == FTComponent._c8e_._f15bc_.WNS
							|| orientation == FTComponent._c8e_._f15bc_.EWS
							|| orientation == FTComponent._c8e_._f15bc_.EWN
							|| orientation == FTComponent._c8e_._f15bc_.ESN
							|| orientation == FTComponent._c8e_._f15bc_.ENS);
				}
				return false;
			}
		}

		public bool _is_bridge_
		{
			get
			{
				FTComponent._c8e_._f15bc_ orientation = _f1539_._f9ca_;

				// Same kind gate as _is_three_way_, with the four BR orientation values accepted
				// instead.
				if (_f1579_ == _c8a_._f1577_._e67_)
				{
					return (   orientation == FTComponent._c8e_._f15bc_.BRE
							|| orientation == FTComponent._c8e_._f15bc_.BRN
							|| orientation == FTComponent._c8e_._f15bc_.BRS
							|| orientation == FTComponent._c8e_._f15bc_.BRW);
				}
				return false;
			}
		}

		public bool _is_cylinder_
		{
			get
			{
				// A null model name yields false instead of a NullReferenceException from
				// StartsWith. Because this is a prefix match, any longer name that begins with the
				// literal also counts.
				if (this._f182f_.MoName != null)
					{
					   return this._f182f_.MoName.StartsWith(@"Pneu.Actuator.Cylinder");
					}
					else return false;
			}
		}
		public bool _is_valve_
		{
			get
			{
				if (this._f182f_.MoName != null)
				{
					return this._f182f_.MoName.StartsWith(@"Pneu.DirectionalValve");
				}
				else return false;
			}
		}
		/// <summary>
		/// true if this object has assigned components to which it has no owned relation
		/// </summary>
		public bool _assignment_
		{
			// This is true even when the sub-component list exists but is empty, as long as
			// _f17c2_ is false.
			get{ if(this._f17bd_!=null) return !_f17c2_;
				 else                   return false; }
		}
		public bool _port_
		{
			get
			{ 
				// A null text record gives false. _port_ matches only Normal, _border_ only _e86_,
				// and _text_links_ below accepts either of the two.
				if (this._f1539_._f172f_ != null)
					return this._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_.Normal;
				else
					return false;
			}
		}

		public bool _border_
		{
			get
			{ 
				if (this._f1539_._f172f_ != null)
					return this._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_._e86_;
				else
					return false;
			}
		}
		public bool _text_links_
		{
			get
			{ 
				if (this._f1539_._f172f_ != null)
				{
					if (this._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_.Normal)
						return true;
					else
						return this._f1539_._f172f_._f15ff_ == FTComponent._c8e_._c8f_._f15fe_._e86_;
				}
				else
					return false;
			}
		}
		/// <summary>
		/// returns the root container for any contained object
		/// </summary>
		public FTComponent root_container()
		{
			// Recurses up the parent chain and returns the first component whose parent is null.
			// The chain must end, because a cycle of parent links would recurse until the stack
			// overflows.
			if (_f17be_ == null)
			{
				return this;
			}
			else
			{
				return _f17be_.root_container();
			}
		}
		public FTComponent _not_owned_root_container()
		{
			return this._not_owned_root_container(this);
		}
		/// <summary>
		/// Walks upward while carrying the highest ancestor whose _f17c2_ flag is set. Example: for
		/// C inside unflagged B inside flagged A, C passes itself to B, B swaps in A, and A ends
		/// the walk and returns A. With no flagged ancestor, the starting component comes back.
		/// </summary>
		private FTComponent _not_owned_root_container(FTComponent comp)
		{
			if (this._f17be_ == null)
			{
				return comp;
			}
			else
			{
				if(this._f17be_._f17c2_)
					comp = this._f17be_;

				return _f17be_._not_owned_root_container(comp);
			}
		}

		/// <summary>
		/// Returns true at once when there are no sub-components or _f17c2_ is set. Otherwise the
		/// result is true if a direct leaf child lies on an editable or unset layer, or if a child
		/// with its own children answers true recursively. A child whose recursion fails is skipped
		/// without its own layer being checked.
		/// </summary>
		public bool _name_mapped_components_(_c5f_._c61_[] layers)
		{
			if (this._f17bd_ != null 
				&& this._f17bd_.Count > 0
				&& !this._f17c2_)
			{
				bool s = false;
				foreach(FTComponent o in this._f17bd_)
				{
					if (o._f17bd_ != null 
						&& o._f17bd_.Count > 0)
					{ 
						if (!o._name_mapped_components_(layers))
						{
							continue;
						}
						else
							return true;
					}

					int l = o._f1539_.layer;
					// Children on layers outside 0..255 never count. layers must be long enough to
					// index every layer number in that range that is actually used, or an
					// IndexOutOfRangeException follows.
					if (l >= 0 && l <= 255)
					{ 
						if (layers[l] == null || layers[l].editable)
						{ 
							s = true;
							break; 
						}
					}
				}
				return s;
			}

			return true;
		}
		#endregion // of public properties

		#region public methods
		/// <summary>
		/// to build the internal representation table used in name mapping
		/// </summary>
		/// <param name="containing_circ"></param>
		public void _register_hash_(Hashtable name_map_ids, _c5f_ containing_circ)
		{
			// Hashtable.Add throws on a duplicate key, so every registered ID must be unique and
			// nonzero. With ID 0, both keys are 0 and the second Add throws. The negative ID maps
			// to the containing circuit, so a lookup by -ID finds the owner. Connectors then
			// register against the circuit and text nodes against this component.
			name_map_ids.Add(this.ID, this);
			name_map_ids.Add(-this.ID, containing_circ);

			// any contained connectors may be parameterized
			foreach (_ca3_ c in this)
				c._f124f_(name_map_ids, containing_circ);

			// any contained text nodes are possible also
			foreach (FTComponent._c97_ p in this._f17e4_)
				p._f124f_(name_map_ids, this);
		}// of _register_hash_

		public bool _do_frame_(bool do_frame_fluidic, bool do_frame_electric, bool do_frame_user_defined, bool do_frame_free_input)
		{
			// When _f17ef_ is set, the domain kind picks which of the four flags answers. An
			// unrecognised kind logs an error and falls through to the free-input flag, which is
			// also the answer when _f17ef_ is clear. _f17f6_ must not be null.
			if (_f17f6_._f17ef_)
			{
				if (_f17f6_._f17ee_ == FTComponent._f17e5_._e94_)
					return do_frame_fluidic;
				if (_f17f6_._f17ee_ == FTComponent._f17e5_.Electric)
					return do_frame_electric;
				if (_f17f6_._f17ee_ == FTComponent._f17e5_._e95_)
					return do_frame_user_defined;
				if (_f17f6_._f17ee_ == FTComponent._f17e5_.FreeInput)
					return do_frame_free_input;

				_cd5_.Error(" unknown _f17ee_");
			}
			return do_frame_free_input;
		}

		public bool _do_frame_(DesignationFormat fmt)
		{
			// The fmt fields are passed in the order fluidic, electric, user-defined, free-input.
			return _do_frame_(fmt._fa38_, fmt._fa39_, fmt._faa7_, fmt._faa8_);
		}

		public void _select_()
		{
			_f1539_.state = FTComponent._c8e_.State.Selected;
		}

		public void _mirror_(double dx, double dy, double cx, double cy, bool mirror_owned_text)
		{
			_f17d2_(this, dx, dy, 0d, cx, cy, true, true);
		}

		/// <summary>
		/// brings a rotation into the range in which text stays readable
		/// </summary>
		public double _readable_rotation_(double angle)
		{
			// A text owner that is a component of any kind other than _e71_ forces rotation 0. An
			// _e71_ owner, or the component of an owning connector, supplies its own rotation
			// instead of the argument. The angle is then raised into the non-negative range, and
			// angles strictly between 90 and 270 are flipped by 180. Examples: 200 gives 20, and
			// -100 becomes 260 and stays 260. Values of 360 or more are returned unchanged, and
			// the caller wraps them.
			try
			{
				if (_f17e3_ != null && _f17e3_ is FTComponent)
				{
					if (_f17e3_._f1579_ != _c8a_._f1577_._e71_)
						return 0d;

					FTComponent owner = (FTComponent)_f17e3_;
					angle = owner._f1539_.rotation;
				}

				if (_f17e3_ != null && _f17e3_ is _ca3_)
				{
					FTComponent comp = ((_ca3_)_f17e3_).component;
					if (comp != null)
						angle = comp._f1539_.rotation;
				}

				while (angle < 0d)
					angle += 360d;

				if (angle <= 90d || angle >= 270d)
					return angle;

				return angle - 180d;
			}
			catch
			{
				// On any exception the angle is returned as last assigned, which may already be
				// the owner's rotation.
				return angle;
			}
		}

		public void _rotate_(double angle, double cx, double cy, bool rotate_owned_text)
		{
			// The box centre is taken relative to the pivot (cx,cy) and passed to _c8a_._f157e_,
			// with selector 1 for the new x and 0 for the new y. Adding the pivot back and
			// subtracting half the extent turns that centre into a new top-left origin.
			double x = _c8a_._f157e_(1, angle, _f1539_.origin.X + _f1539_.extent.Width / 2d - cx, _f1539_.origin.Y + _f1539_.extent.Height / 2d - cy) + cx - _f1539_.extent.Width / 2d;
			double y = _c8a_._f157e_(0, angle, _f1539_.origin.X + _f1539_.extent.Width / 2d - cx, _f1539_.origin.Y + _f1539_.extent.Height / 2d - cy) + cy - _f1539_.extent.Height / 2d;

			_f1539_.origin.X = x;
			_f1539_.origin.Y = y;
			// Rotation accumulates here and is wrapped only downward at the loop below, so
			// negative totals stay negative unless the readable-rotation fold runs.
			_f1539_.rotation += angle;

			// Text components that have an owner, or whose parent has _f17c4_ set, are folded into
			// a readable angle unless the caller asks to rotate owned text. Children always
			// receive false, so they fold whenever these conditions hold.
			if (_f1539_._f172f_ != null 
				&& !rotate_owned_text 
				&& (_f17e3_ != null || (_f17be_ != null && _f17be_._f17c4_)))
			{
				_f1539_.rotation = _readable_rotation_(_f1539_.rotation);
			}

			while (_f1539_.rotation >= 360d)
				_f1539_.rotation -= 360d;

			if (_f17bd_ != null)
			{
				// Every child turns by the same angle about the same pivot, so the whole tree
				// rotates as one rigid body.
				foreach (FTComponent d in _f17bd_)
					d._rotate_(angle, cx, cy, false);
			}
		}

		public void _optimize_geometry(bool ignore_double_prims, bool ignore_double_connectors, bool optimize_lines)
		{
			FTComponent component = this;

			// idx counts every primitive examined, duplicates included, and is stored as the
			// hashtable value; duplicate checks use only the keys.
			int idx = 0;
			// One table holds three kinds of key: connector positions, text bounding boxes and
			// primitive objects. Duplicate detection therefore relies on each key type's own
			// equality.
			Hashtable ids = new Hashtable();

			// extent normieren
			_s18_ main_area = component._f1539_._f1290_();
			// The extent is set to the current area size and the origin to (0,0). The area is then
			// re-read so that Left and Top reflect the normalised placement.
			component._f1539_.extent = main_area._f1454_;
			component._f1539_.origin = new PointD(0,0);
			main_area = component._f1539_._f1290_(); 

			// reposition layers
			List<FTComponent._c8e_._c90_._s20_> primitives = new List<FTComponent._c8e_._c90_._s20_>();
			List<_ca3_> connectors = new List<_ca3_>();
			
			foreach (FTComponent._c8e_._c90_ l in component._f1539_.Layers)
			{
				// Only layers that report primitives or connectors contribute. All other layers
				// vanish when Layers is reset near the end.
				if (l._f16ef_ > 0 || l._f16f0_ > 0)
				{
					// Layer content is shifted by its reference point minus the area's top-left,
					// and the reference is then zeroed. Example: reference (10,5) with area
					// left/top (2,1) shifts the content by (8,4).
					l._f16be_(l.reference_x - main_area.Left, l.reference_y - main_area.Top);
					l.reference_x = 0;
					l.reference_y = 0;

					if (l._f16d5_ != null)
					{
						foreach (_ca3_ c in l._f16d5_)
						{
							// Each connector is re-pointed at this component because the layers
							// that held it are about to be replaced. A duplicate position is only
							// reported; the connector itself is still kept by the AddRange below.
							c.component = component;
							if (ids.ContainsKey(c._f1539_._f1850_))
							{
								if (!ignore_double_connectors)
									_cd5_.Error("Doubly defined connector " + c._f102f_ + " at " + c._f1539_._f1850_.ToString());
							}
							else
								ids.Add(c._f1539_._f1850_, idx);
						}

						connectors.AddRange(l._f16d5_);
					}

					if (l._f16ef_ > 0)
					{
						foreach (FTComponent._c8e_._c90_._s20_ p in l._f16f1_)
						{
							// Markers are dropped entirely and do not advance idx.
							if (p._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Marker)
								continue;

							// Work continues on a clone so the source layer's primitive is left
							// untouched, and for text the two fields are copied over from the
							// source explicitly.
							FTComponent._c8e_._c90_._s20_ prim = p.Clone();

							if (prim._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Text)
							{
								prim._f82_ = p._f82_;
								prim._f160b_ = p._f160b_;

								// A text whose box was already seen is reported but still goes on
								// to the object-level duplicate check below.
								if (ids.ContainsKey(prim._f1290_(0, 1, 1)))
								{
									if (!ignore_double_prims)
										_cd5_.Error("Doubly defined text " + prim.text + " at " + new PointD(prim._f34a_, prim._f359_));
								}
								else
									ids.Add(prim._f1290_(0, 1, 1), idx);

								// An empty string is always reported as an error. A null text is
								// reported only when duplicates are not being ignored.
								if ((!ignore_double_prims && null == prim.text) || (null != prim.text && prim.text.Length < 1))
								{
									_cd5_.Error("Empty text at " + new PointD(prim._f34a_, prim._f359_));
								}
							}

							// A primitive equal to one already collected is dropped, whether or
							// not an error is reported.
							if (ids.ContainsKey(prim))
							{
								if (!ignore_double_prims)
									_cd5_.Error("Doubly defined element " + prim._f1620_.ToString() + " at " + new PointD(prim.x1,prim.x2));
							}
							else
							{
 								ids.Add(prim, idx);
								primitives.Add(prim);
							}

							idx ++;
						}
					}
				}
			}

			// When optimize_lines is false the loop never runs and the collected list is used as
			// it stands.
			List<FTComponent._c8e_._c90_._s20_> optimal = primitives;
			
			try
			{
				// Merging passes repeat until one pass leaves the primitive count unchanged.
				while (optimize_lines)
				{
					// Coordinates and thickness are scaled by 10000 and rounded to Int64 so that
					// nearly equal doubles compare exactly. Example: 12.34567 becomes 123457.
					double int64_decimal_factor = 10*1000;
					optimal = new List<FTComponent._c8e_._c90_._s20_>(primitives.Count);
					Hashtable x_lines = new Hashtable();
					Hashtable y_lines = new Hashtable();

					foreach (FTComponent._c8e_._c90_._s20_ p in primitives)
					{
						// Only lines without caps are candidates for merging; every other
						// primitive passes through unchanged.
						if (   p._f1620_ != FTComponent._c8e_._c90_._s20_._f1619_.Line 
							|| p._f161d_ != _f1a25_.CAP_NONE 
							|| p._f25a9_ != _f1a25_.CAP_NONE)
						{
							optimal.Add(p);
							continue;
						}
 
						Int64 x1 = (Int64)Math.Round(p.x1*int64_decimal_factor);
						Int64 y1 = (Int64)Math.Round(p.y1*int64_decimal_factor);

						Int64 x2 = (Int64)Math.Round(p.x2*int64_decimal_factor);
						Int64 y2 = (Int64)Math.Round(p.y2*int64_decimal_factor);
						
						Int64 x_min = Math.Min(x1,x2);
						Int64 x_max = Math.Max(x1,x2);
						Int64 y_min = Math.Min(y1,y2);
						Int64 y_max = Math.Max(y1,y2);

						// A vertical line is keyed by its x and stored as a y span. Horizontal
						// lines are keyed by y with an x span, and diagonal lines pass through
						// untouched.
						if (x_min == x_max)
						{
							List<FTComponent._c92_> linesAttach = (List<FTComponent._c92_>)x_lines[x_min];

							if (linesAttach == null)
							{
								linesAttach = new List<FTComponent._c92_>();
						
								x_lines.Add(x_min, linesAttach);
							}

							bool add_me = true;
							bool again = true;

							// Compatible segments share thickness, style and colour. A new span
							// inside an existing one is dropped. An overlapping existing span is
							// removed and the new span widened to cover it, and the scan restarts.
							// Inclusive comparisons mean 0–50 plus 30–80, or touching 0–50 plus
							// 50–80, both merge into 0–80.
							while (again)
							{
								add_me = true;
								again = false;

								foreach (FTComponent._c92_ htp in linesAttach)
								{
									// check compatibility
									if (   (Int64)Math.Round(p.thickness*int64_decimal_factor) == htp._f1784_
										&& p.style == htp.style
										&& _cd2_._f1b04_(p.color,htp.color))
									{ 
										// extend line
										if (y_min >= htp._f12b0_ && y_max <= htp.end)
										{
											// do nothing
											add_me = false;
											break;
										}
										else if (y_min >= htp._f12b0_ && y_min <= htp.end && y_max >= htp.end)
										{
											// extend in later loop
											linesAttach.Remove(htp);
											// Each removal from linesAttach must be followed by
											// break, because changing the list ends the foreach
											// enumeration. Setting again restarts the scan against
											// the remaining segments.
											y_min = htp._f12b0_;
											again = true;
											break;
										}
										else if (y_min <= htp._f12b0_ && y_max >= htp._f12b0_ && y_max <= htp.end)					
										{
											// extend in later loop
											linesAttach.Remove(htp);
											y_max = htp.end;
											again = true;
											break;
										}
										else if (y_min <= htp._f12b0_ && y_max >= htp.end)					
										{
											// contain
											linesAttach.Remove(htp);
											// The new span already covers the old one, so the old
											// one is removed and the new span is left as it is.
											again = true;
											break;
										}
									}
								}
							}

							// add_me stays true unless some compatible segment already covers the
							// span.
							if (add_me)
							{
								linesAttach.Add(new FTComponent._c92_(y_min, y_max, (Int64)Math.Round(p.thickness*int64_decimal_factor), p.color, p.style));
							}
						}
						else if (y_min == y_max)
						{
							// Horizontal lines go through the same containment and extension
							// steps, keyed by y with x spans.
							List<FTComponent._c92_> linesAttach = (List<FTComponent._c92_>)y_lines[y_min];

							if (linesAttach == null)
							{
								linesAttach = new List<FTComponent._c92_>();
						
								y_lines.Add(y_min, linesAttach);
							}

							bool add_me = true;
							bool again = true;

							while (again)
							{
								add_me = true;
								again = false;

								foreach (FTComponent._c92_ htp in linesAttach)
								{
									// check compatibility
									if (   (Int64)Math.Round(p.thickness*int64_decimal_factor) == htp._f1784_
										&& p.style == htp.style
										&& _cd2_._f1b04_(p.color,htp.color))
									{ 
										// extend line
										if (x_min >= htp._f12b0_ && x_max <= htp.end)
										{
											// do nothing
											add_me = false;
											break;
										}
										else if (x_min >= htp._f12b0_ && x_min <= htp.end && x_max >= htp.end)
										{
											// extend in later loop
											linesAttach.Remove(htp);
											x_min = htp._f12b0_;
											again = true;
											break;
										}
										else if (x_min <= htp._f12b0_ && x_max >= htp._f12b0_ && x_max <= htp.end)					
										{
											// extend in later loop
											linesAttach.Remove(htp);
											x_max = htp.end;
											again = true;
											break;
										}
										else if (x_min <= htp._f12b0_ && x_max >= htp.end)					
										{
											// contain
											linesAttach.Remove(htp);
											again = true;
											break;
										}
									}
								}
							}

							if (add_me)
							{
								linesAttach.Add(new FTComponent._c92_(x_min, x_max, (Int64)Math.Round(p.thickness*int64_decimal_factor), p.color, p.style));
							}
						}
						else
						{
							optimal.Add(p);
							continue;
						}
					}
					// recreate all collected lines
					foreach (Int64 p in x_lines.Keys)
					{
						// Each merged vertical span is rebuilt as a cap-less line at its key x,
						// with values divided back by the scale factor.
						List<FTComponent._c92_> linesAttach = (List<FTComponent._c92_>)x_lines[p];

						foreach (FTComponent._c92_ htp in linesAttach)
						{
							FTComponent._c8e_._c90_._s20_ obj = new FTComponent._c8e_._c90_._s20_();
								
							obj.AddLine(p/int64_decimal_factor, 
								        htp._f12b0_/int64_decimal_factor, 
								        p/int64_decimal_factor, 
								        htp.end/int64_decimal_factor, 
								        htp._f1784_/int64_decimal_factor,
								        htp.color,
								        htp.style,
								        _f1a25_.CAP_NONE,
								        _f1a25_.CAP_NONE
								);
							optimal.Add(obj);
						}
					}
					foreach (Int64 p in y_lines.Keys)
					{
						// Each merged horizontal span is rebuilt the same way at its key y.
						List<FTComponent._c92_> linesAttach = (List<FTComponent._c92_>)y_lines[p];

						foreach (FTComponent._c92_ htp in linesAttach)
						{
							FTComponent._c8e_._c90_._s20_ obj = new FTComponent._c8e_._c90_._s20_();
								
							obj.AddLine(htp._f12b0_/int64_decimal_factor, 
								p/int64_decimal_factor, 
								htp.end/int64_decimal_factor, 
								p/int64_decimal_factor, 
								htp._f1784_/int64_decimal_factor,
								htp.color,
								htp.style,
								_f1a25_.CAP_NONE,
								_f1a25_.CAP_NONE
								);
							optimal.Add(obj);
						}
					}

					// An unchanged count ends the passes, even though segments may have moved;
					// otherwise the merged list becomes the input for the next pass.
					if (optimal.Count == primitives.Count)
						break;
					else
						primitives = optimal;
				}
			}
			catch
			{
				// On any exception, the list from the last complete pass replaces the partial
				// result.
				optimal = primitives;
			}

			component._f1539_.extent = new _s17_(Math.Abs(main_area._f1454_.Width), Math.Abs(main_area._f1454_.Height));
			// Clearing Layers and then adding "default" is expected to leave exactly one layer at
			// index 0. That layer receives all surviving primitives and every collected connector.
			component._f1539_.Layers = null;
			component._f1539_._f15d0_("default");
			FTComponent._c8e_._c90_ lp = component._f1539_.Layers[0];
			lp._f16f5_(optimal);
			lp._f16d5_ = connectors.ToArray();
			main_area = component._f1539_._f1290_(); 
		} // of _optimize_geometry

		
		/// <summary>
		/// Fills the property set from a catalogue item. Each entry gets its key, a label localised
		/// for lang and the item value. Optional entries are added only when present: a one-element
		/// list, non-empty strings, the count when _fc26_ is false, and the price when with_price
		/// is set.
		/// </summary>
		public void _get_part_properties_(_cf4_._cf8_ for_item, string lang, bool with_price)
		{
			FTComponent o = this;

			o._f150d_._fb1c_ = for_item._f1819_;
			o._f150d_.part_nr = for_item._f1ed6_;
			o._f150d_._f1521_(_cd0_._f1ab3_, _c81_._f14bd_(_cd0_._f1ab3_, lang), for_item._f1ed6_, "");

			if (for_item._f75c_ != null && for_item._f75c_.Count == 1)
				o._f150d_._f1521_(_cd0_._f1ab4_, _c81_._f14bd_(_cd0_._f1ab4_, lang), for_item._f75c_[0].ToString(), "");

			if (for_item.sym != null && for_item.sym.Length > 0)
				o._f150d_._f1521_(_cd0_._f1ab2_, _c81_._f14bd_(_cd0_._f1ab2_, lang), for_item.sym, "");

			if (!for_item._fc26_)
				o._f150d_._f1521_("~QUATEREXAmountOfItems", _c81_._f14bd_("~QUATEREXAmountOfItems", lang), for_item.count.ToString(), "");

			if (for_item._fc24_ != null && for_item._fc24_.Length > 0)
				o._f150d_._f1521_(_cd0_._f1abd_, _c81_._f14bd_(_cd0_._f1abd_, lang), for_item._fc24_, "");

			if (with_price)
				o._f150d_._f1521_(_cd0_._f1ac3_, _c81_._f14bd_(_cd0_._f1ac3_, lang), _cd3_.Price(for_item._f1edf_, _c81_._f14bd_("~QUATEREXOnRequest", lang)), "");

			o._f150d_._f1521_(_cd0_._f1ab5_, _c81_._f14bd_(_cd0_._f1ab5_, lang), for_item.type, "");
			o._f150d_._f1521_(_cd0_._f1ab9_, _c81_._f14bd_(_cd0_._f1ab9_, lang), for_item._f1eed_, "");
			o._f150d_._f1521_(_cd0_._f1aba_, _c81_._f14bd_(_cd0_._f1aba_, lang), for_item._fc2c_, "");
			o._f150d_._f1521_(_cd0_._f1abb_, _c81_._f14bd_(_cd0_._f1abb_, lang), for_item._fc2d_, "");
			o._f150d_._f1521_(_cd0_._f1abc_, _c81_._f14bd_(_cd0_._f1abc_, lang), for_item._fc2e_, "");
			if (for_item._f878_ != null && for_item._f878_.Length > 0)
				o._f150d_._f1521_(_cd0_._f1abf_, _c81_._f14bd_(_cd0_._f1abf_, lang), for_item._f878_, "");

			// When the item supplied no value for _fb1c_, a fallback property is written on the
			// component itself rather than on _f150d_.
			if (o._f150d_._fb1c_ == null)
				o._f1521_(_cd0_._f1ab0_, "Zallevia", "");
		}  // of _get_part_properties_

	    public void _purge_geometry_()
		{
			// Layers must not be null; each layer and the text record, if any, are cleared through
			// _f15f1_.
			foreach (FTComponent._c8e_._c90_ l in this._f1539_.Layers)
				l._f15f1_();
				
			if (_f1539_._f172f_ != null)
				_f1539_._f172f_._f15f1_();
		} // of _purge_geometry_

		public PointD _text_position_()
		{
			// The default places the label centred under the component, 10 units below it, and
			// pushes it further down when it collides.
			return this._text_position_(0.5, 1, 0, 10, 0, 1);
		}

		/// <summary>
		/// Walks connectors with _f185b_ set, adding 1 for each with Y below m and subtracting 1
		/// for the rest, and adds the same sum from every sub-component.
		/// </summary>
		private int _xx_of_text_(double m)
		{
			int sum = 0;
			foreach( _ca3_ c in this)
			{
				if (c._f185b_)
				{
					if (c.Origin.Y < m)
						sum++;
					else
						sum--;
				}
			}
			if (this._f17bd_ != null)
			{
				foreach (FTComponent cc in this._f17bd_)
					sum += cc._xx_of_text_(m);
			}

			return sum;
		}

		public PointD _auto_text_position_()
		{ 
			try
			{
				// The midline is taken from the root container's _f15d7_ rectangle. A negative
				// balance selects the N placement; otherwise, or on any exception, the default
				// placement is used.
				FTComponent container = this.root_container();

				_s18_ rect = container._f1539_._f15d7_();
				double mm = (rect.Top + rect.Bottom) / 2;

				int sum = this._xx_of_text_(mm);

				if (sum < 0)
					return this._text_position_(_f1a0c_.N);
			}
			catch
			{
			}

			return this._text_position_();
		}

		public PointD _text_position_(_f1a0c_ pos)
		{
			// Each named position maps to a start fraction, an offset and a grow direction. _eb0_
			// and _eb2_ place the label left at top or bottom, _eaf_ and _eb1_ place it right, and
			// N places it above centre. Any other value places it left at mid-height.
			if (pos == _f1a0c_._eb0_)
				return this._text_position_(0, 0, -15, 0, -1, 0);
			else if (pos == _f1a0c_._eb2_)
				return this._text_position_(0, 1, -15, 0, -1, 0);
			else if (pos == _f1a0c_._eaf_)
				return this._text_position_(1, 0, 15, 0, 1, 0);
			else if (pos == _f1a0c_._eb1_)
				return this._text_position_(1, 1, 15, 0, 1, 0);
			else if (pos == _f1a0c_.N) 
				return this._text_position_(0.5, 0, 0, -10, 0, -1);
			else
				return this._text_position_(0, 0.5, -15, 0, -1, 0);
		}

		public PointD _text_position_(double x_start, double y_start, double x_offset, double y_offset, int x_grow, int y_grow)
		{
			_s18_ rect = this._f1539_._f1290_();

			// Example with default arguments and rect (0,0,40,30): the start point is (20,40), and
			// the first test box is (-30,40,100,20), centred on x.
			double x = rect.X + rect.Width * x_start + x_offset;
			double y = rect.Y + rect.Height * y_start + y_offset;
			bool ok = false;
			long counter = 0;

			while (!ok)
			{
				// maximum number of iterations
				if (counter ++ > 100)
					break;

				ok = true;

				// Shifting by 100*(1-x_start) makes the 100-wide box end at x for start 0, centre
				// on x for 0.5 and begin at x for 1. For upward growth the box is then moved up by
				// its width.
				_s18_ box = new _s18_(x - 100*(1- x_start), y, 100, 20);
		
				if (y_grow < 0) 
					box.Offset(0, -box.Width);

				if (this._f150e_ != null)
				{ 
					_s18_ container = this._f150e_._f1539_._f1290_();
			
					if (container.IntersectsWith(box))
					{
						// A grow value of 0 leaves that coordinate unchanged; otherwise the point
						// jumps past the obstacle's far or near edge plus the offset.
						if (x_grow > 0) x = container.X + container.Width + x_offset;
						else if (x_grow < 0) x = container.X + x_offset;

						if (y_grow > 0) y = container.Y + container.Height + y_offset;
						else if (y_grow < 0) y = container.Y + y_offset;
						ok = false;
					}
				}

				// Bounds of owned objects are tested as well, and each collision forces another
				// pass with the moved point.
				foreach(FTComponent._c97_ o in this._f17e4_)
				{
					if (o._f17b8_ != null)
					{ 
						_s18_ owned = o._f17b8_._f1539_._f1290_();

						if (owned.IntersectsWith(box))
						{
							if (x_grow > 0) x = owned.X + owned.Width + x_offset;
							else if (x_grow < 0) x = owned.X + x_offset;

							if (y_grow > 0) y = owned.Y + owned.Height + y_offset;
							else if (y_grow < 0) y = owned.Y + y_offset;
							ok = false;
						}
					}
				}
			}

			return new PointD(x, y);
		}

		
		public PointD _text_position_(_ca3_ con, out FTComponent._c8e_._f15b8_ align_x, out FTComponent._c8e_._f15b9_ align_y, ref double text_size, ref String _extra_, bool consider_exceptions, double max_text_size_factor)
		{
			FTComponent o = this;
			align_x = FTComponent._c8e_._f15b8_.Center;
			align_y = FTComponent._c8e_._f15b9_.Center;

			try
			{ 
				// The knowledge base is loaded only on first use and then reused through _f179a_
				// by later calls.
				if (_f179a_ == null) _f179a_ = new FTDomainTools._c110_(_c81_._f14a9_(System.IO.Path.Combine(_c81_._f14a2_, "domain-kb.xml")));
		    
				FTDomainTools._c110_.FTComponent com = new FTDomainTools._c110_.FTComponent();
				// The domain is E only when the component has _f17ef_ set with kind Electric;
				// everything else is treated as P.
				com.domain = ((o._f17f6_ != null && o._f17f6_._f17ef_ && o._f17f6_._f17ee_ == FTComponent._f17e5_.Electric) ? FTDomainTools._c110_._f20c9_.E : FTDomainTools._c110_._f20c9_.P);

				com.width = o._f1539_.extent.Width;
				com.height = o._f1539_.extent.Height;
			
				com.ID = o.ID;
				com._f20cc_ = o._f150d_.sym_name;

				// dose it have any connector ?
				if (null != con)
				{
					List<FTDomainTools._c110_._ca3_> con_list = new List<FTDomainTools._c110_._ca3_>();

					foreach (FTComponent._c8e_._c90_ l in o._f1539_.Layers)
					{
						if (l._f16d5_ != null)
						{ 
							foreach (_ca3_ c in l._f16d5_)
							{
								// Connector details are sent only when con is given. Connectors
								// whose _f1853_ has _f184c_ set are left out.
								if (null == c._f1853_ || !c._f1853_._f184c_)
								{ 
									FTDomainTools._c110_._ca3_ item = new FTDomainTools._c110_._ca3_();
									item.ID = c.ID;

									if (c._f102f_ == _c8a_._f1578_.Electric)
										item.domain = FTDomainTools._c110_._f20c9_.E;
									else if (c._f102f_ == _c8a_._f1578_._e75_)
										item.domain = FTDomainTools._c110_._f20c9_._ec2_;
									else if (c._f102f_ == _c8a_._f1578_._e78_)
										item.domain = FTDomainTools._c110_._f20c9_._ec2_;
									else if (c._f102f_ == _c8a_._f1578_.Hydraulic)
										item.domain = FTDomainTools._c110_._f20c9_.H;
									else 
										item.domain = FTDomainTools._c110_._f20c9_.P;

									// Positions are expressed from the component centre outward by
									// adding half the size plus the layer reference.
									item.x = c._f1539_._f1850_.X + com.width/2d + l.reference_x;
									item.y = c._f1539_._f1850_.Y + com.height/2d + l.reference_y;

									// An explicit mapping on the connector wins. Otherwise
									// P-domain connectors take a fixed code from their layer name,
									// compared case-insensitively, and other layers get none.
									if (!String.IsNullOrEmpty(c._f1859_))
										item.MoGateMapping = c._f1859_;

									else if (item.domain == FTDomainTools._c110_._f20c9_.P)
									{
										if (l.name.ToUpper() == "EXTSUPL")
											item.MoGateMapping = "SEL";
										else if (l.name.ToUpper() == "EXTSUPR")
											item.MoGateMapping = "SER";
										else if (l.name.ToUpper() == "APNEUL")
											item.MoGateMapping = "PL";
										else if (l.name.ToUpper() == "APNEUR")
											item.MoGateMapping = "PR";
										else if (l.name.ToUpper() == "APNEUEML")
											item.MoGateMapping = "PL";
										else if (l.name.ToUpper() == "APNEUEMR")
											item.MoGateMapping = "PR";
									}
									con_list.Add(item);
								}
							}
						}
					}

					com.connectors = con_list.ToArray();
				}

				// The first result is used unless a connector was given and several results came
				// back, in which case the one with the connector's ID is preferred.
				FTDomainTools._c110_._c111_[] collection = _f179a_._f20cd_(com, max_text_size_factor, consider_exceptions);
			
				if ( collection != null && collection.Length > 0)
				{
					FTDomainTools._c110_._c111_ p = collection[0];

					if (null != con && collection.Length > 1)
					{
						// look for specific constrain
						foreach (FTDomainTools._c110_._c111_ q in collection)
						{
							if (q.ID == con.ID)
							{
								p = q;
								break;
							}
						}
					}

					if (!Double.IsNaN(p.x) && !Double.IsNaN(p.y))
					{ 
						// Right alignment subtracts 10, centre alignment 5 and left alignment
						// nothing, and the same holds vertically. Left is tested before Right and
						// Top before Bottom. Example: origin (100,50), result offset (20,30) and
						// Right|Bottom give (110,70).
						double result_x = o._f1539_.origin.X;
						double result_y = o._f1539_.origin.Y;

						if ((p.alignment & FTDomainTools._c110_.Alignment.Left) == FTDomainTools._c110_.Alignment.Left)
							align_x = FTComponent._c8e_._f15b8_.Left;
						else if ((p.alignment & FTDomainTools._c110_.Alignment.Right) == FTDomainTools._c110_.Alignment.Right)
						{
							result_x -= 10;
							align_x = FTComponent._c8e_._f15b8_.Right;
						}
						else
						{ 
							result_x -= 5;
							align_x = FTComponent._c8e_._f15b8_.Center;
						}

						if ((p.alignment & FTDomainTools._c110_.Alignment.Top) == FTDomainTools._c110_.Alignment.Top)
							align_y = FTComponent._c8e_._f15b9_.Top;
						else if ((p.alignment & FTDomainTools._c110_.Alignment.Bottom) == FTDomainTools._c110_.Alignment.Bottom)
						{
							result_y -= 10;
							align_y = FTComponent._c8e_._f15b9_.Bottom;
						}
						else
						{ 
							result_y -= 5;
							align_y = FTComponent._c8e_._f15b9_.Center;
						}

						// _extra_ is overwritten only by a non-empty value, so otherwise the
						// caller's value stays.
						if (!String.IsNullOrEmpty(p._f20cb_))
							_extra_ = p._f20cb_;

						return new PointD(result_x + p.x, result_y + p.y);

					}
			
				}
			}
			catch
			{
			}

			// With no usable result, a NaN offset or any exception, the default placement is
			// returned and the alignments keep their Center values.
			return this._text_position_();
		}

#endregion // of public methods

#region private methods
		/// <summary>
		/// looks for the component with the next lower in hirarchy which is a target for name mapping
		/// or any usefull components
		/// </summary>
		/// <returns></returns>
		private FTComponent _find_mapping_component_(bool get_target)
		{
			// for building the name mapping path
			if (   this._f1539_._f172f_ != null 
				&& this._f1539_._f172f_._f1600_ 
				&& this._f1539_._f172f_._f15f6_ != null 
				&& this._f1539_._f172f_._f15f6_.Length > 0
				)
			{
				// Only a text record flagged _f1600_ with a non-empty _f15f6_ can match. Target
				// mode accepts "Target" or either suffix constant; reference mode accepts exactly
				// "Reference". The search is depth-first, checking the component itself before its
				// children, and the first match wins.
				if (get_target)
				{ 
					if (this._f1539_._f172f_._f15f6_[0] == "Target" 
						|| this._f1539_._f172f_._f15f6_[0].EndsWith(_cd0_._f1acb_)
						|| this._f1539_._f172f_._f15f6_[0].EndsWith(_cd0_._f1acd_)
						)
						return this;
				}
				else
				{
					if (this._f1539_._f172f_._f15f6_[0] == "Reference") 
						return this;
				}
			}

			if (this._f17bd_ != null && this._f17bd_.Count > 0)
			{
				// step down 
				foreach (FTComponent cand in this._f17bd_)
				{
					FTComponent s = cand._find_mapping_component_(get_target);
					if (s != null)
					{ 
						return s;
					}
				}
				// Used only when no descendant matched: for a _f17c4_ component with exactly three
				// children, the second child is the reference and the third the target, provided
				// both carry text records.
				if (this._f17c4_ && this._f17bd_.Count == 3)
				{
					FTComponent l_text = this._f17bd_[1];
					FTComponent r_dir = this._f17bd_[2];

					if (l_text._f1539_._f172f_ != null && r_dir._f1539_._f172f_ !=null)
					{
						if (!get_target)
							return l_text;
						else
							return r_dir;
					}
				}
			}

			return null;
		} // of _find_mapping_component_
#endregion
		
#region public
		/// <summary>
		/// looks for the component with the next lower in hirarchy which is a reference for name mapping
		/// </summary>
		public FTComponent _get_reference_component_()
		{
			return this._find_mapping_component_(false);
		}

		/// <summary>
		/// looks for the component with the next lower in hirarchy which is a target for name mapping
		/// </summary>
		public FTComponent _get_target_component_()
		{
			return this._find_mapping_component_(true);
		} // of _get_target_component_

		public FTComponent._s21_[] _collect_slots_()
		{
			ArrayList slots = new ArrayList();

			if (null != Slots)
			{
				int no = 0;
				while (true)
				{
					// Slot n is read from keys "pos", "label", "pos_l_" and "pos_r_" suffixed with
					// n, and becomes a slot only if its pos key exists and its label is non-empty.
					string label_key = "label" + no.ToString();
					string pos_left_key = "pos_l_" + no.ToString();
					string pos_right_key = "pos_r_" + no.ToString();
					string pos_key = "pos" + no.ToString();
					no ++;
					if (Slots.ContainsKey(pos_key)) 
					{
						string label;
						Slots.TryGetValue(label_key, out label);
						if (!String.IsNullOrEmpty(label))
						{ 
							double pos = -1;
							double pos_left = -1;
							double pos_right = -1;

							if (Slots.ContainsKey(pos_key))
								pos = Double.Parse(Slots[pos_key]);
							if (Slots.ContainsKey(pos_left_key))
								pos_left = Double.Parse(Slots[pos_left_key]);
							if (Slots.ContainsKey(pos_right_key))
								pos_right = Double.Parse(Slots[pos_right_key]);

							// A missing or negative side falls back to the centre position.
							if (pos_left < 0)
								pos_left = pos;

							if (pos_right < 0)
								pos_right = pos;

							if (_cd2_._f1b01_(pos_left,pos_right) && pos >= 0)
							{
								pos_left = pos_right = pos;
							}

							// Sides are swapped so that left is never greater than right; for
							// example, 8 and 2 become 2 and 8.
							if (pos_left >= 0 && pos_right >= 0 && pos_right < pos_left)
							{
								double h;

								h = pos_right;
								pos_right = pos_left;
								pos_left = h;
							}

							FTComponent._s21_ itm = new FTComponent._s21_();

							// no was already incremented, so the slot read from index 0 gets
							// number 1.
							itm.number = no;
							itm.label = label;
							itm.left = pos_left;
							itm.right = pos_right;

							slots.Add(itm);
						}
					}
					else
					{
						// Missing indexes 0 to 5 are skipped, and the first missing index from 6
						// onward ends the scan.
						if (no > 6)
							break;
					}
				}
			}

			// A null Slots dictionary yields an empty array.
			return (FTComponent._s21_[])slots.ToArray(typeof(FTComponent._s21_));

		} // of _collect_slots_



		/// <summary>
		/// Gives the bounding box of the connectors
		/// </summary>
		/// <returns>the formatted bounding box</returns>
		public _s18_ _get_bb_()
		{
			// Bounds start at ±1000. With no connectors the result is (1005,1005,-2000,-2000), and
			// if every connector lies beyond 1000 in X, min_x stays 1000.
			double min_x = 1000;
			double min_y = 1000;
			double max_x = -1000;
			double max_y = -1000;

			foreach (_ca3_ cc in this)
			{
				if (cc.Origin.X < min_x) min_x = cc.Origin.X;
				if (cc.Origin.X > max_x) max_x = cc.Origin.X;
				if (cc.Origin.Y < min_y) min_y = cc.Origin.Y;
				if (cc.Origin.Y > max_y) max_y = cc.Origin.Y;
			}

			// The origin is shifted by 5 on both axes, while width and height are the raw spans;
			// connectors at (0,0) and (20,10) give (5,5,20,10).
			return new _s18_(min_x+5,min_y+5,max_x-min_x,max_y-min_y);
		} // of _get_bb_
		
		
	#endregion // of public
	
	}
}
