using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.ComponentModel;
using System.Management;

namespace GalriVia {
	/// <summary>
	/// Circuit drawing canvas.
	/// </summary>
	public partial class _c5f_ {
		const int _f11e4_ = 256;
		const int _f1235_ = 1000;

		public long _f1191_;

		public string _f1192_; // MOD ID

		public string _f1193_;	// Name of the drawing

		public bool _f1194_;
		public bool _f1195_;
		public bool _f1199_;
		public bool _f119a_;
		public _f119c_ _f119d_;
		public bool _f119f_ { get { return _f9d1_ == null; } set { if (value) _f9d1_ = null; } }
		public string _f9d1_;
		public string _f11a0_;  // Last modified user name
		public string _f11a1_;	// Last modified date and time

		private _s15_[] _f126b_;

		public List<_c63_> _f11e3_;

		/// <summary>
		/// Compute and update Mechanical Group names for compatability
		/// with versions less than 4.4.
		/// </summary>
		public void _f11a3_() {
		}

		/// <summary>
		/// Update Mechanical grouping components.
		/// </summary>
		public void _f11a8_() {
			foreach (FTComponent comp in _f336_) {
				List<_ca3_> connectors = new List<_ca3_>();
				foreach (_ca3_ con in comp) {
					if (con._f102f_ == _c8a_._f1578_.Mechanical) {
						connectors.Add(con);
					}
				}

				foreach (_ca3_ con in connectors) {
					con.component._f1842_(con);
				}
			}
		}

		/// <summary>
		/// Test if output reports need update.
		/// </summary>
		/// <returns>1 if need update else 0</returns>
		public int _f11aa_() {
			return 0;
		}

		/// <summary>
		/// Get all circuit components with net list data defined.
		/// </summary>
		/// <returns></returns>
		public FTComponent[] _fa71_() {
			try {
				_c60_<FTComponent> nets = new _c60_<FTComponent>();
				foreach (FTComponent com in _f336_) {
					if (com._f17c4_) {
						if (com._f17bd_ != null && 1 < com._f17bd_.Count) {
							nets.Add(com);
						} else if (com._f1539_._f172f_ != null) {
							nets.Add(com);
						} else {
							_cd5_.Error("_f17c4_");
						}
					}
				}

				if (0 < nets.Count) {
					return nets.ToArray();
				}
			}
			catch {
				// No output generated
			}

			return null;
		}

		/// <summary>
		/// Get all net list circuit components with given net identifying label.
		/// </summary>
		/// <param name="label">Net identifying label.</param>
		/// <returns>Array of components connected or null.</returns>
		public FTComponent[] _fa71_(string label) {
			try {
				_c60_<FTComponent> nets = new _c60_<FTComponent>();
				foreach (FTComponent com in _f336_) {
					if (com._f17c4_ && com._f1583_ == label) {
						if (com._f17bd_ != null && 1 < com._f17bd_.Count) {
							nets.Add(com);
						} else if (com._f1539_._f172f_ != null) {
							nets.Add(com);
						} else {
							_cd5_.Error("_f17c4_");
						}
					}
				}

				if (0 < nets.Count) {
					return nets.ToArray();
				}
			}
			catch {
				// No output generated in case of exceptions
			}

			return null;
		}

		/// <summary>
		/// Update pin numbers and desiranation text labels of seleceted terminal.
		/// </summary>
		/// <param name="reference">New reference identifiation.</param>
		/// <param name="term">Terminal component to update.</param>
		/// <param name="prj">Reference to current project.</param>
		/// <param name="pin_size">Pin number point size, points.</param>
		/// <param name="label_size">Reference label point size, points.</param>
		/// <param name="increment">Option to increment pin number.</param>
		/// <param name="last_pin">Last pin number.</param>
		/// <param name="show_pins">Option to display pin numbers.</param>
		/// <param name="show_labels">Option to display reference labels.</param>
		public void _f11ac_(string reference, FTComponent term, _ce9_ prj, double pin_size, double label_size, bool increment, ref string last_pin, bool show_pins, bool show_labels) {
			// Everything down to the pin counter runs only when the reference actually changes;
			// the visible labels below are refreshed on every call.
			if (term._e68_._f1808_ != reference)	{
				term._e68_._f1808_ = reference; // Reference designation

				_c5f_ owner_circ = this;
				// Look in this circuit first and in the project only when the owner is not found
				// here; owner_circ then points at the circuit that really holds the owner.
				FTComponent owner_com = _f12da_(term.ID); ;
				if (owner_com == null) {
					// if prj has defined circuit then search for owner of pin
					if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(this)) {
						owner_com = prj._f12da_(term.ID, out owner_circ);
					}
				}

				if (owner_com != null && owner_circ != null) {
					// Clear pin assignment from module.
					lock (owner_circ) {
						int position = 0;
						foreach (FTComponent._c9c_._c9d_ pin in owner_com._e69_.terminals) {
							position += 1;
							if (pin._f65_ == term.ID) {
								pin._f65_ = 0;
								pin._f180c_ = true;

								pin._f80_ = null;

								pin._f180b_ = position.ToString();
								break;
							}
						}
					}
				}

				_c5f_ connector_circ = this;
				FTComponent connector_com = _fcb2_(reference, prj);
				if (connector_com == null) {
					if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(connector_circ)) {
						connector_com = prj._fcb2_(reference, out connector_circ);
					}
				}

				if (connector_com != null && connector_circ != null) {
					// A negative result means the connector has no slot for this terminal; pin ID
					// and designation are then left as they were.
					int position = connector_com._e69_._f180e_(term._e68_);
					if (position >= 0) {
						// Positions are stored 1-based while the slot index is 0-based, so slot 0
						// becomes position 1.
						term._e68_.position = position + 1;

						if (!increment) {
							// Without incrementing, an empty slot label is filled with the 1-based
							// position, and the terminal then always takes the slot's label.
							if (String.IsNullOrEmpty(connector_com._e69_.terminals[position]._f180b_)) {
								connector_com._e69_.terminals[position]._f180b_ = term._e68_.position.ToString();
							}
							term._e68_.designation = connector_com._e69_.terminals[position]._f180b_;
						}

						connector_com._e69_.terminals[position]._f180c_ = false;
						connector_com._e69_.terminals[position]._f65_ = term.ID;
					}

					if (increment) {
						// PCB assigns terminal label based on last entered.
						Match m = Regex.Match(last_pin, @"(.*?)(\d+)(\D*)$");
						if (m.Success && m.Groups.Count > 2) {
							int num;
							if (int.TryParse(m.Groups[2].ToString(), out num)) {
								last_pin = m.Groups[1].ToString() + (num + 1) + m.Groups[3].ToString();
							}
						}
					}

					// Called on the circuit that holds the connector, which may not be this one.
					connector_circ._f127f_();
				}
			}

			// Setup visible labels for connector pins and terminals.
			bool rotated = (term._f1539_.rotation <= 45.0 || 270.0 <= term._f1539_.rotation);
			rotated = rotated || (135.0 <= term._f1539_.rotation && term._f1539_.rotation <= 225.0);

			try {
				// The pin-number note is created or updated even when pins are hidden, so its ID
				// stays valid for when they are shown again.
				FTComponent._c97_ pin_number = term._f1521_(_cd0_._f1ace_, term._e68_.designation, "");
				if (show_pins) {
					// Setup pin number.
					FTComponent pin = term._f1526_(_cd0_._f1ace_);
					if (pin == null) {
						pin = new FTComponent(_c8a_._f1577_.Text);

						// Use small text to lable reference pin number.
						FTComponent._c8e_._f15b8_ pin_halign = FTComponent._c8e_._f15b8_.Left;
						FTComponent._c8e_._f15b9_ pin_valign = FTComponent._c8e_._f15b9_.Bottom;

						if (rotated == true) {
							pin._f1539_.origin = term._f153b_(1.0, 0.0, 0.0, 0.0, 0, 1);
							pin._f1539_.origin.Offset(-02, -06);
						}
						else {
							// Balanced horizontal pins at mid point positioned upwards.
							pin._f1539_.origin = term._f153b_(0.5, 0.0, 0.0, 0.0, 0, -1);

							pin_halign = FTComponent._c8e_._f15b8_.Center;
							pin_valign = FTComponent._c8e_._f15b9_.Bottom;

							pin._f1539_.origin.Offset(-15, -10);
						}

						pin._f1539_.extent.Width = 10;
						pin._f1539_.extent.Height = 10;

						pin._f1539_.layer = term._f1539_.layer;

						pin._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[] { term.designation + _cd0_._f1acf_ },
							"Arial", pin_size, FontStyle.Regular, 0, Color.Black, pin_halign, pin_valign, FTComponent._c8e_._c8f_._f15fe_._e86_);

					}
					else {
						// A label that already exists keeps its place and style and is only made
						// visible again; placement and font apply only to new labels.
						pin._f1539_.visible = true;
					}

					pin._f1539_._f172f_._f15f8_ = new long[] { pin_number.ID };
					pin._f1539_._f172f_._f12fc_ = new string[] { term._e68_.designation };


					// The Contains check stops the same label being added to the drawing twice on
					// repeated calls.
					if (!_f336_.Contains(pin)) _f336_.Add(pin);
					term._f183b_(_cd0_._f1ace_, pin);
					pin._f1539_._f15cb_();
				}
				else {
					// Hiding leaves the label in the drawing so it can be shown again later
					// without being rebuilt.
					FTComponent pin = term._f1526_(_cd0_._f1ace_);
					if (pin != null) pin._f1539_.visible = false;
				}
			}
			catch {
			}

			try {
				// As with the pin number, the reference note is kept up to date whether or not the
				// label is shown.
				FTComponent._c97_ term_label = term._f1521_(_cd0_._f1ad0_, term._e68_._f1808_, "");
				if (show_labels) {
					// Setup terminal label.
					FTComponent label = term._f1526_(_cd0_._f1ad0_);
					if (label == null) {
						label = new FTComponent(_c8a_._f1577_.Text);

						// Use normal size text to label connector.
						FTComponent._c8e_._f15b8_ label_halign = FTComponent._c8e_._f15b8_.Right;
						FTComponent._c8e_._f15b9_ label_valign = FTComponent._c8e_._f15b9_.Top;

						if (rotated == true) {
							label._f1539_.origin = term._f153b_(0.0, 0.0, -10.0, 0.0, 0, 1);
							label._f1539_.origin.Offset(-5.0, 0.0);
						}
						else {
							label._f1539_.origin = term._f153b_(0.5, 1.0, 0.0, 10.0, 0, 1);

							label_halign = FTComponent._c8e_._f15b8_.Center;
							label_valign = FTComponent._c8e_._f15b9_.Top;

							label._f1539_.origin.Offset(-05, -05);
						}

						label._f1539_.extent.Width = 10;
						label._f1539_.extent.Height = 10;

						label._f1539_.layer = term._f1539_.layer;

						label._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[] { term.designation + _cd0_._f1ad1_ },
							"Arial", label_size, FontStyle.Regular, 0, Color.Black, label_halign, label_valign, FTComponent._c8e_._c8f_._f15fe_._e86_);
					}
					else {
						label._f1539_.visible = true;
					}

					label._f1539_._f172f_._f15f8_ = new long[] { term_label.ID };
					label._f1539_._f172f_._f12fc_ = new string[] { term._e68_._f1808_ };

					if (!_f336_.Contains(label)) _f336_.Add(label);
					term._f183b_(_cd0_._f1ad0_, label);
					label._f1539_._f15cb_();
				}
				else {
					FTComponent label = term._f1526_(_cd0_._f1ad0_);
					if (label != null) label._f1539_.visible = false;
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Locate componenets on given link from various projects.
		/// </summary>
		/// <param name="links">ID links to search for.</param>
		/// <param name="circ">Circuit containing components.</param>
		/// <param name="prj">Project to search for other componenets.</param>
		/// <returns>Array of components.</returns>
		public static FTComponent[] _f714_(long[] links, _c5f_ circ, _ce9_ prj) {
			if (links == null) return null;
			List<FTComponent> found = new List<FTComponent>();
			foreach (long id in links) {
				if (id <= 0) continue;
				FTComponent comp = circ != null ? circ._f1bc_(id) : null;
				if (comp == null && prj != null) {
					_c5f_ owner;
					comp = prj._f1bc_(id, out owner);
				}
				if (comp != null && !found.Contains(comp)) found.Add(comp);
			}
			return found.Count > 0 ? found.ToArray() : null;
		}

		/// <summary>
		/// Locate componenets on given link from various projects.
		/// </summary>
		/// <param name="link">ID link to search for,</param>
		/// <param name="circ">Circuit containing components.</param>
		/// <param name="prj">Project to search for other componenets.</param>
		/// <returns></returns>
		public static FTComponent[] _f714_(string link, _c5f_ circ, _ce9_ prj) {
			if (string.IsNullOrEmpty(link)) return null;
			List<FTComponent> found = new List<FTComponent>();
			if (circ != null) {
				FTComponent[] comps = circ._fcb4_(link);
				if (comps != null) found.AddRange(comps);
			}
			// Circuits of the project other than circ are searched too.
			if (prj != null && prj._f1bf4_ != null) {
				foreach (_c5f_ c in prj._f1bf4_) {
					if (c == circ) continue;
					FTComponent[] comps = c._fcb4_(link);
					if (comps != null) found.AddRange(comps);
				}
			}
			return found.Count > 0 ? found.ToArray() : null;
		}

		/// <summary>
		/// Get connectors attached to circuit componenet.
		/// </summary>
		/// <remarks>Only works with terminals of single component so far.</remarks>
		/// <param name="comp">Circuit componenet.</param>
		/// <param name="con">Selected connector that may not be located on given component.</param>
		/// <param name="kb">On-line domain knowledge to utilize.</param>
		/// <returns>All connectors directly attached to given component and are pins.  This list does not include
		/// connectors attached to opposite terminals.</returns>
		public static _ca3_[] _f11c2_(FTComponent comp, _ca3_ con, FTDomainTools._c118_ kb) {
			// The connector's own component is added, so its connectors can be resolved even when
			// it is not on comp.
			FTComponent[] comps = con.component == comp ? new FTComponent[] { comp } : new FTComponent[] { comp, con.component };
			return _c5f_._f11c2_(comps, con.ID, kb);
		}

		/// <summary>
		/// Get connectors attached to terminals of a circuit componenets.
		/// </summary>
		/// <remarks>Only works with terminals of single component.</remarks>
		/// <param name="comps">Set of circuit componenets.</param>
		/// <param name="connector_id">Connector that may not be located on given set of components.</param>
		/// <param name="kb">On-line domain knowledge to utilize.</param>
		/// <returns>All connectors directly attached to given set of components and are pins.  This list does not include
		/// connectors attached to opposite terminals.</returns>
		public static _ca3_[] _f11c2_(FTComponent[] comps, long connector_id, FTDomainTools._c118_ kb) {
			try {
				if (comps != null) {
					if (kb != null) {
						_cf4_ reader = new _cf4_(null);
						// The components are serialised into a stream and loaded into a new domain
						// object, which finds the connected IDs against kb.
						MemoryStream circ_data = reader._f1f3e_(comps, null);
						circ_data.Position = 0;

						FTDomainTools._c119_ default_domain = new FTDomainTools._c119_();
						// A nonzero load result, a null kb or null comps all give null, not an
						// empty array.
						if (default_domain._f210a_(circ_data) == 0) {
							long[] connector_ids = default_domain._f2120_(connector_id, kb);
							if (connector_ids != null && 0 < connector_ids.Length) {
								Dictionary<long, _ca3_> _connector_list = new Dictionary<long, _ca3_>();
								foreach (FTComponent comp in comps) {
									foreach (_ca3_ con in comp) {
										// Add throws if a connector ID shows up twice; the outer
										// catch then makes the whole call return null.
										_connector_list.Add(con.ID, con);
									}
								}

								List<_ca3_> connectors = new List<_ca3_>();
								// IDs the knowledge base returns but not found on these components
								// are skipped.
								foreach (long id in connector_ids) {
									if (_connector_list.ContainsKey(id)) {
										connectors.Add(_connector_list[id]);
									}
								}

								if (0 < connectors.Count) {
									return connectors.ToArray();
								}
							}
						}
					}
				}
			} catch {}

			return null;
		}

		/// <summary>
		/// Get connectors attached to circuit componenet.
		/// </summary>
		/// <remarks>Only works with terminals of single component so far.</remarks>
		/// <param name="con">Selected connector that may not be located on given component.</param>
		/// <param name="kb">On-line domain knowledge to utilize.</param>
		/// <returns>All connectors directly attached to given component and are pins.  This list does not include
		/// connectors attached to opposite terminals.</returns>
		public _ca3_[] _f11c2_(_ca3_ con, FTDomainTools._c118_ kb) {
			try {
				if (con != null)
					return _c5f_._f11c2_(_f336_.ToArray(), con.ID, kb);
			}
			catch {
			}

			return null;
		}

		/// <summary>
		/// Add a fluidic electric or mechinical connector to circuit.
		/// </summary>
		/// <param name="con_type"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="rotation"></param>
		/// <returns></returns>
		public FTComponent _f11c4_(_c8a_._f1578_ con_type, double x, double y, double rotation) {
			try {
				FTComponent connector = new FTComponent(_c8a_._f1577_._e68_);
				connector._e68_ = new FTComponent.
					_c9b_();
				connector._f182f_.MoName = _c8a_._f157c_(connector._f1579_, con_type);
				connector._f37c_ = false;

				// Create conncetor oval with pin line.
				FTComponent._c8e_._c90_._s20_[] lines = new FTComponent._c8e_._c90_._s20_[3];
				double thickness = _c81_._f1487_;
				lines[0]._f162b_(new PointD(0, 0), 4.0, thickness, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
				lines[1].AddLine(0, 4, 0, 12, thickness, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
				lines[2].AddLine(0, -4, 0, -12, thickness, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);

				connector._f1539_._f16f6_(lines, 0);
				// The 12x24 extent matches the leads' reach of ±12; the origin below centres that
				// box on (x, y).
				connector._f1539_.extent = new _s17_(12, 24);
				// Only an exact zero counts as horizontal; any other rotation uses the swapped
				// offset.
				if (rotation == 0d) {
					// Seta as horizontal.
					connector._f1539_.origin = new PointD(x - 6d, y - 12);
				}
				else {
					// Seta as vertical.
					connector._f1539_.origin = new PointD(x - 12d, y - 6d);
				}

				connector._f1539_.rotation = rotation;

				// Create connector connections.
				_ca3_ term = new _ca3_(con_type);
				_ca3_ pin = new _ca3_(con_type);

				// A connector with no layer gets a "connectors" layer, since both terminals are
				// attached to Layers[0].
				if (connector._f1539_.Layers.Length < 1) connector._f1539_._f15d0_("connectors");
				connector._f16fb_(connector._f1539_.Layers[0], term);
				connector._f16fb_(connector._f1539_.Layers[0], pin);

				// The connector is added to the drawing before the terminal IDs are set; those IDs
				// are set only when _f4fd_ is not null.
				_f336_.Add(connector);

				if (this._f4fd_ != null) {
					term._f1859_ = _f1278_(con_type, 0);
					pin._f1859_ = _f1278_(con_type, 1);
				}

				// The two terminals sit at the lead ends, 12 above and 12 below the centre.
				term._f1539_._f1850_ = new PointD(0d, -12d);
				pin._f1539_._f1850_ = new PointD(0d, 12d);

				term._f1539_.extent = pin._f1539_.extent = new _s17_(10d, 10d);

				return connector;

			} catch {
			}

			return null;
		}

		/// <summary>
		/// Select a good position for adding a point.
		/// </summary>
		/// <param name="comps"></param>
		/// <param name="c"></param>
		/// <param name="x_start"></param>
		/// <param name="y_start"></param>
		/// <param name="x_offset"></param>
		/// <param name="y_gap"></param>
		/// <param name="x_min_distance"></param>
		/// <param name="y_min_distance"></param>
		/// <returns></returns>
		public static PointD _f11c6_(_c60_<FTComponent> comps, FTComponent c, double x_start, double y_start, double x_offset,
				double y_gap, int x_min_distance, int y_min_distance) {
			_s18_ bds = c._f1539_._f1290_();
			// The candidate spot is centred under c and starts y_gap below its bottom edge.
			double x = bds.X + bds.Width / 2d;
			double y = bds.Bottom + y_gap;

			// The search window is 100 wide and 30 tall; max_drop sets how far it may be pushed
			// down.
			double box_width = 100d;
			double box_height = 030d;
			double max_drop = 200d;

			_s18_ bound_box = new _s18_(x - box_width / 2.0, y, box_width, box_height);
			foreach (FTComponent comp in comps) {
				// Tables are ignored, so a large table cannot push the spot down.
				if (comp._f1579_ != _c8a_._f1577_.Table) {
					_s18_ r = comp._f1539_._f1290_();
					
					// Always usable rectangle
					if (bound_box.IntersectsWith(r) && bound_box.Top < r.Bottom + y_gap) {
						bound_box.Top = r.Bottom + y_gap;
					}

					// Complicated line entanglement avoiding method.
					foreach (_ca3_ con in comp) {
						if (con.line != null) {
							PointD con_origin = con.Origin;
							for (int i = 1; i < con.line._f1539_.point.Count; ++i) {
								PointD p1 = con.line.Point(i - 1);
								PointD p2 = con.line.Point(i);
								// Each line segment becomes a thin box at least 1 wide, shifted by
								// the connector origin plus 5, so both horizontal and vertical
								// segments can intersect.
								_s18_ line_r = new _s18_(
									con_origin.X + Math.Min(p1.X, p2.X) + 5, con_origin.Y + Math.Min(p1.Y, p2.Y) + 5,
									Math.Abs(p2.X - p1.X) + 1, Math.Abs(p2.Y - p1.Y) + 1);
								if (bound_box.IntersectsWith(line_r)) {
									if (bound_box.Top < line_r.Bottom + y_gap) {
										bound_box.Top = line_r.Bottom + y_gap; ;
									}
								}
							}
						}
					}
				}
			}

			// The drop is capped at 200 below the start point; for example, y=100 gives at most
			// 300, even if this still overlaps.
			if (bound_box.Top > y + max_drop) {
				// Overlapping in most cases on crossover, and no begin origins used.
				// So move to just below the rectangle.
				bound_box.Top = y + max_drop;
			}

			return new PointD(x, bound_box.Top);
		}

		/// <summary>
		/// Find current prioject component with given designation.
		/// </summary>
		/// <param name="prj">Project to search.</param>
		/// <param name="circ">Circuit to lookup and to search project with.</param>
		/// <param name="selected">Selected name.</param>
		/// <param name="names">List of all components.</param>
		/// <returns>The chosen one position in list.</returns>
		public static int _f11ca_(_ce9_ prj, _c5f_ circ, string selected, List<string> names) {
			int index = -1;
			try {
				_c60_<FTComponent> connectors = new _c60_<FTComponent>();
				if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ)) {
					FTComponent[] components = prj._f1bf4_._f1343_();
					if (components != null) connectors.AddRange(components);
				} else {
					foreach (FTComponent comp in circ._f336_) {
						if (comp._f1579_ == _c8a_._f1577_._e69_) {
							connectors.Add(comp);
						}
					}
				}

				// index counts only components that have a designation, so it lines up with names
				// and not with connectors.
				int n = 0;
				foreach (FTComponent comp in connectors) {
					string name = comp.designation;
					if (name != null) {
						names.Add(name);
						bool modified;
						// Matched against the computed name, while names gets the raw designation;
						// the two can differ.
						name = comp._f17fc_(true, circ, circ, prj, out modified);
						if (selected == name) index = n;
						n += 1;
					}
				}
			} catch {
				// prj.pcb not initialized.
			}
			return index;
		}

		/// <summary>
		/// Find current prioject component with given designation.
		/// </summary>
		/// <param name="prj">Project to search.</param>
		/// <param name="circ">Circuit to lookup and to search project with.</param>
		/// <param name="selected">Selected name.</param>
		/// <param name="names">List of all components.</param>
		/// <returns>The chosen one position in list.</returns>
		public static int _f11cd_(_ce9_ prj, _c5f_ circ, string selected, List<string> names) {
			int index = -1;
			_c60_<FTComponent> connectors = new _c60_<FTComponent>();
			if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ)) {
				FTComponent[] components = prj._f1bf4_._f1346_();
				if (components != null) connectors.AddRange(components);
			} else {
				foreach (FTComponent comp in circ._f336_) {
					if (comp._f1579_ == _c8a_._f1577_._e70_) {
						connectors.Add(comp);
					}
				}
			}

			int n = 0;
			// Duplicate designations are listed once, and the index points to the first one.
			Dictionary<string, bool> visited = new Dictionary<string, bool>(connectors.Count);
			foreach (FTComponent comp in connectors) {
				string name = comp.designation;
				if (name != null && !visited.ContainsKey(name)) {
					names.Add(name);
					if (selected == name) index = n;
					n += 1;
					visited.Add(name, true);
				}
			}
			return index;
		}

		/// <summary>
		/// Indentify in-line connectors that change during net synching with augmenting components.
		/// </summary>
		/// <param name="comps">Selected circuit components.</param>
		/// <param name="circ">Circuit selected components belong to.</param>
		/// <param name="prj">Project that selected circuit belongs to.</param>
		/// <param name="changed">Flag indicating components were changed.</param>
		/// <param name="worker">Line draw worker thread to cancel.</param>
		/// <returns>Selected components or null if operation canceled or quit.</returns>
		public static _c60_<FTComponent> _f11ce_(_c60_<FTComponent> comps, _c5f_ circ, _ce9_ prj,
				out bool changed, BackgroundWorker worker) {
			changed = false;

			try {
				// Get nomenclature from selected circuit device/net list.
				DesignationFormat format = circ._f1258_(prj);
				string device = circ._f125c_(prj);
				string net = circ._f125d_(prj);
				string signal = circ._f125e_(prj);

				// XConnectors not visited.  In-line connectors visited by augmenting circuit are marked to avoid revisting.
				// Update changed XConnector augmentation of components first.
				foreach (FTComponent xconnector in comps) {
					if (xconnector._f15a1_) {
						// Test for selected cancel.
						if (worker != null && worker.CancellationPending) {
							return null;
						}

						_c5f_ link_circ = circ;
						FTComponent link_comp = circ._f1bc_(xconnector._f15a2_);
						if (link_comp == null) {
							// Not found in this circuit, so look in the project; link_circ then
							// names the circuit that holds the link.
							link_comp = prj._f1bc_(xconnector._f15a2_, out link_circ);
						}

						if (link_comp != null) {
							if (link_comp._f17f6_._f17ef_) {
								// XConnector net references an in-line connector.
								if (xconnector._f17f6_._f17e9_ != link_comp._f17f6_._f17e9_ ||
										xconnector._f17f6_._f11a0_ != link_comp._f17f6_._f11a0_ ||
										xconnector._f17f6_._f11a1_ != link_comp._f17f6_._f11a1_ ||
										xconnector._f17f6_._f11a2_ != link_comp._f17f6_._f11a2_ ||
										xconnector._f17f6_._f17eb_ != link_comp._f17f6_._f17eb_ ||
										xconnector._f17f6_._f17ec_ != link_comp._f17f6_._f17ec_ ||
										xconnector._f17f6_._f17ed_ != link_comp._f17f6_._f17ed_ ||
										xconnector._f17f6_._f4f8_ != link_comp._f17f6_._f4f8_ ||
										xconnector._f17f6_._f17e6_ != link_comp._f17f6_._f17e6_ ||
										xconnector._f17f6_._f17e7_ != link_comp._f17f6_._f17e7_) {
									xconnector._f17f6_._f17e9_ = link_comp._f17f6_._f17e9_;
									xconnector._f17f6_._f11a0_ = link_comp._f17f6_._f11a0_;
									xconnector._f17f6_._f11a1_ = link_comp._f17f6_._f11a1_;
									xconnector._f17f6_._f11a2_ = link_comp._f17f6_._f11a2_;
									xconnector._f17f6_._f17eb_ = link_comp._f17f6_._f17eb_;
									xconnector._f17f6_._f17ec_ = link_comp._f17f6_._f17ec_;
									xconnector._f17f6_._f17ed_ = link_comp._f17f6_._f17ed_;
									xconnector._f17f6_._f4f8_ = link_comp._f17f6_._f4f8_;
									xconnector._f17f6_._f17e6_ = link_comp._f17f6_._f17e6_;
									xconnector._f17f6_._f17e7_ = link_comp._f17f6_._f17e7_;

									changed = true;
								}
							} else {
								// XConnector references other type of connector.
								if (xconnector.designation != link_comp.designation) {
									xconnector.designation = link_comp.designation;
									changed = true;
								}
							}
						}
					}
				}

				// Any source attachments configured first.
				foreach (FTComponent source in comps) {
					// Only net sources that are not skipped by _f17ae_ get a recomputed
					// designation; the terminal copy at the end of the loop runs for every
					// component.
					if (source._f17f6_._f17ef_ && !source._f17ae_) {
						// Test for selected cancel.
						if (worker != null && worker.CancellationPending) {
							return null;
						}

						// Check for new upstream net and signal designations.
						// Net components are processed first if visited thus propagation upstream
						// and then downstream. Update source net and signal designations
						// prior to selected net and signal designations.
						string locked_device = device;
						string locked_net = net;
						string locked_signal = signal;

						// Locked designations.
						string locked_subnet = null;
						// A positive link ID not already handled by _f17f7_ locks the source into
						// the linked part's subnet; otherwise the stored subnet is cleared.
						if (source._f17f6_._f4f8_ > 0 && !source._f17f7_(circ, prj)) {
							_c5f_ link_circ = circ;
							FTComponent link_comp = circ._f1bc_(source._f17f6_._f4f8_);
							if (link_comp == null) {
								link_comp = prj._f1bc_(source._f17f6_._f4f8_, out link_circ);
							}

							if (link_comp != null && link_comp._f17f6_._f17ef_) {
								if (link_comp._f17f6_._f17e7_ != null) {
									// Tab separates the subnet head from the prefix, number and
									// suffix that follow.
									locked_subnet = link_comp._f17f6_._f17e7_ + "\t";

									if (link_comp._f17f6_._f17e9_ != null) {
										locked_subnet += link_comp._f17f6_._f17e8_ + link_comp._f17f6_._f17e9_ + link_comp._f17f6_._f17ea_;
									}

								} else {
									locked_subnet = link_comp.designation + "\t";
								}

								// Locked into subnet.
								if (source._f17f6_._f17eb_) locked_device = link_comp._f17f9_(link_circ, prj);
								if (source._f17f6_._f17ed_) locked_net = link_comp._f17fa_(link_circ, prj);
								if (source._f17f6_._f17ec_) locked_signal = link_comp._f17fb_(link_circ, prj);
							}

							source._f17f6_._f17e7_ = locked_subnet;
						} else {
							// No links
							source._f17f6_._f17e7_ = null;
						}

						// If not linked then check for updated data from in-line connector/net list.
						if (source._f15a1_) {
							_c5f_ link_circ = circ;
							FTComponent link_comp = circ._f1bc_(source._f15a2_);
							if (link_comp == null) {
								link_comp = prj._f1bc_(source._f15a2_, out link_circ);
							}

							if (link_comp != null) {
								if (source._f17f6_._f17eb_) locked_device = link_comp._f17f9_(link_circ, prj);
								if (source._f17f6_._f17ed_) locked_net = link_comp._f17fa_(link_circ, prj);
								if (source._f17f6_._f17ec_) locked_signal = link_comp._f17fb_(link_circ, prj);
							}
						}

						// Design format selection for NS3.
						string design_format = format.fluidic;
						if (source._f17f6_._f17ee_ == FTComponent._f17e5_.Electric)
							design_format = format.electric;
						else if (source._f17f6_._f17ee_ == FTComponent._f17e5_._e95_)
							design_format = format._f150b_;

						// Selected design if locked or unlocked.
						string sel_device = source._f17f6_._f17eb_ ? locked_device : source._f17f6_._f11a0_;
						string sel_net = source._f17f6_._f17ed_ ? locked_net : source._f17f6_._f11a2_;
						string subnet = source._f17f6_._f17e7_;

						string sel_number = source._f17f6_._f17e9_;
						string sel_signal = source._f17f6_._f17ec_ ? locked_signal : source._f17f6_._f11a1_;

						// A subnet replaces device, net and signal, so only the subnet and number
						// parts go into the designation.
						if (subnet != null) {
							// Override all with subnet if defined.
							sel_signal = null;
							sel_net = null;
							sel_device = null;
						}

						string net_designation = FTComponent._c98_._f17f0_(design_format,
							sel_device, sel_net, subnet,
							source._f17f6_._f17e8_, sel_number, source._f17f6_._f17ea_,
							sel_signal, null);

						// Set computed value.
						if (net_designation != source.designation) {
							source.designation = net_designation;
							changed = true;
						}
					}

					// Duplicate source net and signal identification across all terminals of connector.
					// Only applies to connectors with multiple terminals, libary components should have
					// all terminals properly set.
					foreach (_ca3_ connector in source) {
						// Only terminals flagged by _f184c_ are overwritten with the source
						// designation.
						if (connector._f1853_ != null && connector._f1853_._f184c_) {
							if (connector.designation != source.designation) {
								connector.designation = source.designation;
								changed = true;
							}
						}
					}
				}
			} catch {
				// in case cancelled
			}

			return comps;
		}

		/// <summary>
		/// Move and attach downstream componenets to grid.
		/// </summary>
		/// <returns>True if circuit was modified.</returns>
		public bool _f11dc_(_ce9_ prj) {
			bool changed = false;

			// Lock circuit.
			_f127c_();

			try {
				// Make selected nomenclature reflect current device/net list.
				// Returns true if any net designations were altered.
				_c5f_._f11ce_(this._f336_, this, prj, out changed, null);
			} catch {
			}

			// Unlock circuit.
			_f127e_();

			return changed;
		}

		public override string ToString() {
			return _f123d_;
		}

		/// <summary>
		/// Reset the draw level field in all circuit componenets.
		/// </summary>
		public void _f11ef_() {
			foreach (FTComponent comp in _f336_) {
				comp._f11ef_();
			}
		}

		bool _f11f0_(double x, double y) {
			// Coordinates within 0.1 count as equal, to allow for rounding in line points.
			return (Math.Abs(x - y) < 0.1);
		}

		/// <summary>
		/// Updte color and thickness of centered lines in selected device.
		/// </summary>
		/// <param name="color">The new color.</param>
		/// <param name="thickness">The new thickness.</param>
		/// <param name="style">The nes style.</param>
		/// <returns>True if circuit was modified.</returns>
		public bool _f11f1_(System.Drawing.Color color, double thickness, LineStyle style) {
			bool changed = false;

			try {
				// Save all lines in a lookup table.
				System.Collections.Hashtable full_lines = new Hashtable(this._f336_.Count);
				foreach (FTComponent com in this._f336_) {
					foreach (_ca3_ con in com) {
						if (con.connection != null && con.line != null && con.line._f1539_.point != null) {
							for (int i = 1; i < con.line._f1539_.point.Count; ++i) {
								full_lines[con.line._f1544_(i)] = new _s14_(con.line, i);
							}
						}
					}
				}

				// Look for devices attached by a power line.
				foreach (FTComponent com in this._f336_) {
					if (com._f1539_.state == FTComponent._c8e_.State.Selected) {
						// Look for power lines.
						for (int i = 0; i < 2; ++i) {
							List<_ca3_> connectors = com._f1844_();
							Dictionary<int, List<_ca3_>> cons = new Dictionary<int, List<_ca3_>>();
							foreach (_ca3_ con in connectors) {
								int key = (int)Math.Round(i == 0 ? con.Center.X : con.Center.Y); ;
								if (!cons.ContainsKey(key)) {
									cons[key] = new List<_ca3_>(2);
								}
								cons[key].Add(con);
							}

							foreach (List<_ca3_> cons_b in cons.Values) {
								// Only exact pairs count; three or more connectors on one line are
								// skipped.
								if (cons_b.Count == 2) {
									_ca3_ con_1 = cons_b[0];
									_ca3_ con_2 = cons_b[1];
									if (con_1._f102f_ == con_2._f102f_) {
										PointD con_1_c = con_1.Center;
										PointD con_2_c = con_2.Center;

										_s14_ lead = new _s14_();
										_s14_ lead_2 = new _s14_();
										foreach (_s16_ line in full_lines.Keys) {
											// For a horizontal segment, match on Y and check that
											// X lies within its span; otherwise match on X and
											// check Y.
											if (line._f1447_) {
												// Test if lead has right Y coordinate.
												if (this._f11f0_(line._f189_.Y, con_1_c.Y)) {
													if (con_1_c.X >= Math.Min(line._f189_.X, line.p2.X)) {
														if (con_1_c.X <= Math.Max(line._f189_.X, line.p2.X)) {
															lead = (_s14_)full_lines[line];
														}
													}
												}

												// Test if lead_2 has right Y coordinate.
												if (this._f11f0_(line._f189_.Y, con_2_c.Y)) {
													if (con_2_c.X >= Math.Min(line._f189_.X, line.p2.X)) {
														if (con_2_c.X <= Math.Max(line._f189_.X, line.p2.X)) {
															lead_2 = (_s14_)full_lines[line];
														}
													}
												}

											} else {
												// Test if lead has right X coordinate.
												if (this._f11f0_(line._f189_.X, con_1_c.X)) {
													if (con_1_c.Y >= Math.Min(line._f189_.Y, line.p2.Y)) {
														if (con_1_c.Y <= Math.Max(line._f189_.Y, line.p2.Y)) {
															lead = (_s14_)full_lines[line];
														}
													}
												}

												// Test if lead_2 has right X coordinate.
												if (this._f11f0_(line._f189_.X, con_2_c.X)) {
													if (con_2_c.Y >= Math.Min(line._f189_.Y, line.p2.Y)) {
														if (con_2_c.Y <= Math.Max(line._f189_.Y, line.p2.Y)) {
															lead_2 = (_s14_)full_lines[line];
														}
													}
												}

											}

											// Both ends must meet the same line, owned by another
											// device and of the same kind as con_1, before it is
											// rerouted; the break stops at the first match for
											// each pair.
											if (lead.line != null && lead_2.line != null && lead.line == lead_2.line
													&& lead.line.connector.component != com
													&& con_1._f102f_ == lead.line.connector._f102f_) {
												// Modify power lead wire.
												lead.line._f156c_(this, com, con_1, con_2, lead._fb8_, lead_2._fb8_, color, thickness, style);
												changed = true;
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch { }
			return changed;
		}

		/// <summary>
		/// Remove the terminal and all attached lines.
		/// </summary>
		/// <param name="term">Selected terminal to remove.</param>
		public bool _f11f6_(FTComponent term) {
			try {
				// Lock circuit access.
				lock (this) {
					// Find terminals in circuit.
					if (this._f336_.Contains(term)) {
						// Clear lines attached.
						List<_ca3_> connectors = term._f1845_();
						// Removal happens only when exactly two connectors are attached and
						// _f1430_ accepts them; otherwise nothing changes and the result is false.
						if (2 == connectors.Count) {
							// Clear lines in case line goes straight through.
							_ca3_ term_1 = connectors[0];
							_ca3_ term_2 = connectors[1];

							// Test for corner case that these are two connectors.
							if (this._f1430_(term, term_1, term_2)) {
								_c60_<FTComponent> dims = term._f183f_();
								// Labels attached to the terminal are removed before the terminal
								// itself.
								foreach (FTComponent dim in dims) {
									this._f336_.Remove(dim);
								}

								// Clear the terminal.
								this._f336_.Remove(term);
								return true;
							}
						}
					}
				}
			}
			catch {
			}

			return false;
		}

		/// <summary>
		/// Modify terminal and line.
		/// </summary>
		/// <param name="terminal">Terminal to modfiy.</param>
		/// <param name="new_center"></param>
		/// <param name="line">Component line to use as new horizontal or vertical connectors.</param>
		/// <param name="point_index">Point form where new horizontal or vertical connecions are to be extended.</param>
		/// <returns></returns>
		public bool _f11f7_(FTComponent terminal, PointD new_center, _c86_ line, int point_index) {
			try {
				// Lock circuit access.
				lock (this) {
					// The selected start point must be at terminal.
					if (!line._f1544_(point_index)._f1447_) return false;

					// Find the terminal in this circuit.
					if (this._f336_.Contains(terminal)) {
						// Find all the lines attached.
						List<_ca3_> connectors = terminal._f1845_();
						if (1 < connectors.Count) {
							//
							// Locate the line connectors based on the op_type of terminal.
							//
							_ca3_ term_1 = null;
							_ca3_ term_2 = null;

							// Get horizontal lines 4, 6.
							foreach (_ca3_ con in connectors) {
								// Only connectors whose _f1861_ gives 4 or 6 are used; both must
								// be present.
								switch (con._f1861_()) {
									case 4: term_1 = con; break;
									case 6: term_2 = con; break;
								}
							}

							if (term_1 != null && term_2 != null) {
								// Test for corner case that there are two connectors.
								if (this._f1430_(terminal, term_1, term_2)) {
									// Move the origin of the terminal.
									terminal._f1539_.origin = new PointD(new_center.X - terminal._f1539_.extent.Width / 2d,
										new_center.Y - terminal._f1539_.extent.Height / 2d);

									// Modify lines before moving connectors.
									foreach (_ca3_ con in connectors) {
										if (con.line != null)
											con.line._f1553_();
										else if (con.connection != null && con.connection.line != null)
											con.connection.line._f1553_();
									}

									// The same point index is used for both ends, and the line
									// keeps its own color, thickness and style.
									return line._f156c_(this, terminal, term_1, term_2, point_index, point_index,
										line._f1539_.color, line._f1539_.thickness, line._f1539_.style);
								}
							}
						}
					}
				}
			}
			catch {
			}

			return false;
		}

		/// <summary>
		/// A brief description of circuit.
		/// </summary>
		public string description {
			get {
				// With no description set, the file name without its extension is shown.
				if (_f1238_ == null || _f1238_.Length <= 0) return Path.GetFileNameWithoutExtension(file_name);
				else return _f1238_;
			}
			set {
				// Both fields are set, so the title text keeps the value exactly as set, and tabs
				// are trimmed only when it is shown.
				_f1238_ = value;
				_f1239_ = value;
			}
		}
		string _f1238_;
		string _f1239_;

		/// <summary>
		/// distinctive deectiive decription for the Window Title.
		/// </summary>
		public string _f123d_ {
			get {
				string desc = !string.IsNullOrEmpty(_f1239_) ? _f1239_.Trim(new char[] { '\t' }) : description;
				// A non-empty prefix is put before the description, with two spaces between them.
				if (!string.IsNullOrEmpty(_f123f_)) desc = _f123f_ + "  " + desc;
				return desc;
			}
		}

		/// <summary>
		/// Handy device designation used for error messages.
		/// </summary>
		public string _f1240_ {
			get {
				if (!string.IsNullOrEmpty(_f123f_)) return _f123f_;
				if (!string.IsNullOrEmpty(description)) return description;
				return "";
			}
		}

		/// <summary>
		/// File path.
		/// </summary>
		public string file_name;

		/// <summary>
		/// Unset if ensured this file is locked for editing by exclusive access.
		/// </summary>
		public bool _faa6_;

		/// <summary>
		/// Zoom ratio for quick time scaling.
		/// </summary>
		public double _f1190_ {
			get {
				if (_f336_ == null) return 1.0;
				return _f336_._f1190_;
			}
			set {
				if (_f336_ != null) _f336_._f1190_ = value;
			}
		}

		/// <summary>
		/// Rendering lock.
		/// </summary>
		public int _f1211_;
		/// <summary>
		/// Last file modification time.
		/// </summary>
		public long _f1236_;

		public string _f1241_;

		/// <summary>
		/// Original file modifed time on load.
		/// </summary>
		public long _f1237_;

		/// <summary>
		/// Flag to save with zlib.
		/// </summary>
		public bool _f123c_;

		/// <summary>
		/// The password to open the XML file with.
		/// </summary>
		public string password;

		/// <summary>
		/// The drawing component views.  Content layers and group components.
		/// </summary>
		public _c60_<FTComponent> _f336_;

		public _s10_ _f1242_;
		public _s13_ _f1243_;
		public _f1245_ _f1246_;

		public List<FTComponent._c97_> _f1838_;

		bool _f1249_;
		bool _f124a_;
		bool _f124b_;
		public bool _f124c_;
		public long _f124d_;
		public string _f9d4_;
		public string _f9d6_;
		public string _f9d5_;
		public _f14f9_ _f124e_;
		int _f290_;
		public _cba_ _f4fd_;
		public bool _fa9f_;
		_c70_ pending_undo_data;

		/// <summary>
		/// Collect all circuit objects by identification.
		/// </summary>
		/// <param name="pins"></param>
		public void _f124f_(Hashtable pins) {
			// Add throws if an ID is already in the table, so this call fails on a table that
			// already holds this circuit.
			pins.Add(this.ID, this);

			if (_f1838_ != null) {
				foreach (FTComponent._c97_ note in _f1838_) {
					note._f124f_(pins, this);
				}
			}

			if (_f336_ != null) {
				foreach (FTComponent comp in _f336_) {
					comp._f124f_(pins, this);
				}
			}
		}

		/// <summary>
		/// Collect all circuit objects by identification.
		/// </summary>
		/// <returns>Hash table of ID to circuit objects.</returns>
		public Hashtable _f124f_() {
			// Starts with room for _f1235_ entries, so typical drawings do not make the table
			// grow.
			Hashtable pins = new Hashtable(_f1235_);
			this._f124f_(pins);
			return pins;
		}
	}
}
