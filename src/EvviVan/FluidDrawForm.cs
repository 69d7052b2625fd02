/*
 * Part of form _c8_ that turns mouse activity over DrawPanel into status-bar text, highlight
 * rectangles and drawing edits. _f231_ hit-tests connectors, then lines, then parts, then a
 * table-like object under the pointer. It keeps what it found in _fb6_, _fb7_, _fbb_ and _fbd_,
 * and passes the old and new areas to _ffe_ for redrawing. The mode setters write the shared
 * fields _fab_, _fac_, _fb1_ and _fae_, which _f231_, _f222_, PlaceTerminal and PlacePotential
 * read back. Each edit is opened with _f9f_._f12c6_ and closed with _f9f_._f12e9_, and pointer
 * coordinates are divided by _fa0_ before any hit test.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EvviVan
{
	public partial class _c8_ : Form
	{

		#region form functions

		/// <summary>
		/// Writes the pointer position to the status bar. It does nothing while _f9f_._f119d_ is
		/// nonzero, and any exception inside is swallowed so the status bar keeps its old text.
		/// </summary>
		private void _f222_()
		{
			try
			{
				if (_f9f_._f119d_ != 0)
					return;
				// The coordinates start from _faf_, and _fb1_ picks draw_point2, 3 or 4 instead.
				// Every mode setter from _f249_ through _f25a_ sets _fb1_ to _e26_, which matches
				// none of the three branches, so those tools show _faf_.
				double x = _faf_.X;
				double y = _faf_.Y;
				if(_fb1_==_fad_._e27_)
				{
					x = draw_point2.X;
					y = draw_point2.Y;
				}
				else if(_fb1_==_fad_._e28_)
				{
					x = draw_point3.X;
					y = draw_point3.Y;
				}
				else if(_fb1_==_fad_._e29_)
				{
					x = draw_point4.X;
					y = draw_point4.Y;
				}
				// When GalriVia._cd2_._f1b02_ accepts the chosen point, the coordinates come
				// instead from the live cursor. The cursor is mapped into DrawPanel client space,
				// offset from _ff3_ and divided by _fa0_.
				if(GalriVia._cd2_._f1b02_(new GalriVia.PointD(x,y)))
				{
					Point p_origin = _ff3_;
					Point p_mouse = DrawPanel.PointToClient(Cursor.Position);
					x = (p_mouse.X-p_origin.X)/_fa0_;
					y = (p_mouse.Y-p_origin.Y)/_fa0_;
				}
				// The unit _e5b_ is shown as _e56_. The format string asks for three decimals and
				// puts the unit name from _f1b2b_ after both X and Y.
				GalriVia._f14f9_ u = _ff8_._fa5f_._f9da_;
				if (u == GalriVia._f14f9_._e5b_)
					u = GalriVia._f14f9_._e56_;
				string s = string.Format(_f40_,"X={0:F3} {2}  Y={1:F3} {2}",
				                         GalriVia._cd4_._f1b31_(x, u),
				                         GalriVia._cd4_._f1b31_(y, u),
				                         GalriVia._cd4_._f1b2b_(u));
				_ff8_._fb25_(s);
			}
			catch {}
		}

		/// <summary>
		/// Adjusts the origin of attrib_obj against the line _fb7_ at segment index _fba_. A
		/// segment is built from the object's centre, which is origin plus half the size, to the
		/// point returned by _fb7_._f153f_(). Nothing changes when _f1b01_ holds for that segment's
		/// two end points.
		/// </summary>
		private void _f224_(double dx, double dy, GalriVia.FTComponent attrib_obj)
		{
			try
			{
				GalriVia.PointD center = new GalriVia.PointD(attrib_obj._f1539_._f15a6_);
				center.Offset(attrib_obj._f1539_._f15a7_.Width / 2.0, attrib_obj._f1539_._f15a7_.Height / 2.0);
				GalriVia._s16_ segment = GalriVia._c86_._f1541_(center, _fb7_._f153f_());
				if (!GalriVia._cd2_._f1b01_(segment._f189_, segment.p2))
				{
					// If the current segment is of the _f1447_ kind and its X ends match, only Y
					// moves by dy. If it is of the _f1448_ kind and its Y ends match, only X moves
					// by dx. Both cases return early, so the neighbour checks below run only when
					// neither applies.
					GalriVia._s16_ current = _fb7_._f1544_(_fba_);
					if (current._f1447_ && GalriVia._cd2_._f1b01_(segment._f189_.X, current._f189_.X) && GalriVia._cd2_._f1b01_(segment.p2.X, current.p2.X))
					{
						attrib_obj._f1539_.origin.Y = attrib_obj._f1539_._f15a6_.Y + dy;
						return;
					}
					if (current._f1448_ && GalriVia._cd2_._f1b01_(segment._f189_.Y, current._f189_.Y) && GalriVia._cd2_._f1b01_(segment.p2.Y, current.p2.Y))
					{
						attrib_obj._f1539_.origin.X = attrib_obj._f1539_._f15a6_.X + dx;
						return;
					}
					// Checks the segments at _fba_-1 and _fba_+1. An index of 0 or below, or at or
					// above the point count, is skipped. For example, with _fba_ = 1 only index 2
					// is tried, and with 5 points and _fba_ = 4 only index 3.
					for (int step = -1; step <= 1; step += 2)
					{
						if (_fba_ + step <= 0 || _fba_ + step >= _fb7_._f1539_.point.Count)
							continue;
						GalriVia._s16_ neighbour = _fb7_._f1544_(_fba_ + step);
						if (neighbour._f1447_ && GalriVia._cd2_._f1b01_(segment.p2.Y, neighbour.p2.Y))
						{
							double seg_min = Math.Min(segment._f189_.X, segment.p2.X);
							double seg_max = Math.Max(segment._f189_.X, segment.p2.X);
							double nb_min = Math.Min(neighbour._f189_.X, neighbour.p2.X);
							double nb_max = Math.Max(neighbour._f189_.X, neighbour.p2.X);
							// When the low ends match and the centre lies past the neighbour's far
							// end, the object is pulled back so its centre sits on that end. For
							// example, with nb_max 50 and width 20, origin.X becomes 40. The else
							// branch mirrors this for matching high ends, using nb_min.
							if (GalriVia._cd2_._f1b01_(seg_min, nb_min))
							{
								if (seg_max > center.X && nb_max < center.X)
									attrib_obj._f1539_.origin.X = nb_max - attrib_obj._f1539_._f15a7_.Width / 2.0;
							}
							else if (GalriVia._cd2_._f1b01_(seg_max, nb_max) && seg_min < center.X && nb_min > center.X)
								attrib_obj._f1539_.origin.X = nb_min - attrib_obj._f1539_._f15a7_.Width / 2.0;
							// The continue skips the vertical test for a neighbour that already
							// matched as _f1447_.
							continue;
						}
						// Same clamping as above, on Y, for a neighbour of the _f1448_ kind whose
						// X ends match.
						if (neighbour._f1448_ && GalriVia._cd2_._f1b01_(segment.p2.X, neighbour.p2.X))
						{
							double seg_min = Math.Min(segment._f189_.Y, segment.p2.Y);
							double seg_max = Math.Max(segment._f189_.Y, segment.p2.Y);
							double nb_min = Math.Min(neighbour._f189_.Y, neighbour.p2.Y);
							double nb_max = Math.Max(neighbour._f189_.Y, neighbour.p2.Y);
							if (GalriVia._cd2_._f1b01_(seg_min, nb_min))
							{
								if (seg_max > center.Y && nb_max < center.Y)
									attrib_obj._f1539_.origin.Y = nb_max - attrib_obj._f1539_._f15a7_.Height / 2.0;
							}
							else if (GalriVia._cd2_._f1b01_(seg_max, nb_max) && seg_min < center.Y && nb_min > center.Y)
								attrib_obj._f1539_.origin.Y = nb_min - attrib_obj._f1539_._f15a7_.Height / 2.0;
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Processes each connector through whichever side owns the line. If the connector's own
		/// line or its points are null, its connection is used instead. The line gets _f1553_
		/// before and after _f18a9_, which receives regions from _f9f_._f141d_ and a status-text
		/// delegate.
		/// </summary>
		private void _f22d_(System.Collections.ArrayList rects, System.Collections.ArrayList connectors)
		{
			foreach (GalriVia._ca3_ connector in connectors)
			{
				GalriVia._ca3_ c = connector;
				if ((c.line == null || c.line._f1539_.point == null) && c.connection != null)
					c = connector.connection;
				// _f154c_ is handed rects only while the list holds fewer than 200 entries. It
				// runs both before and after the rework, so the line's old and new extents are
				// both covered.
				if (rects != null && rects.Count < 200 && c.line != null && c.line._f1539_.point != null)
					c.line._f154c_(rects);
				if (c != null && c.line != null && c.line._f1539_.point != null)
				{
					c.line._f1553_();
					List<GalriVia._s18_> regions = _f9f_._f141d_(c, false);
					c._f18a9_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), regions);
					c.line._f1553_();
					if (rects != null && rects.Count < 200)
						c.line._f154c_(rects);
				}
			}
		}

		/// <summary>
		/// For each connector of component, an 18x18 rectangle starting 4 units up and left of its
		/// origin is added, covering origin-4 to origin+14. The rectangle is added only while rects
		/// holds fewer than 200 entries. The line on the owning side, chosen as in _f22d_, then
		/// adds its own rectangles.
		/// </summary>
		private void _f22f_(GalriVia.FTComponent component, System.Collections.ArrayList rects)
		{
			foreach (GalriVia._ca3_ connector in component)
			{
				GalriVia.PointD origin = connector.Origin;
				GalriVia._s18_ rect = new GalriVia._s18_(origin.X - 4, origin.Y - 4, 18, 18);
				if (rects.Count < 200)
					rects.Add(rect);
				GalriVia._ca3_ c = connector;
				if ((c.line == null || c.line._f1539_.point == null) && c.connection != null)
					c = c.connection;
				if (c.line != null && c.line._f1539_.point != null)
					c.line._f154c_(rects);
			}
		}

		#endregion

		#region mouse handling

		/// <summary>
		/// Starts a selection rectangle at the given point. The point is divided by _fa0_ and cast
		/// to int, and the size is zero. The method also sets _fa5_, switches _fab_ to _e4_ and
		/// calls _f9f_._f12c8_.
		/// </summary>
		public void _f23d_(Point _f102_)
		{
			_fa6_.X = (int)(_f102_.X/_fa0_);
			_fa6_.Y = (int)(_f102_.Y/_fa0_);
			_fa6_.Width = _fa6_.Height = 0;
			_fa5_ = true;
			_fab_ = EditMode._e4_;
			_f9f_._f12c8_();
		}

		/// <summary>
		/// Reports _fac_, which the tool setters use as the stay-on flag. PlacePotential keeps its
		/// tool when _fac_ is true.
		/// </summary>
		public bool _f23e_()
		{
			return _fac_;
		}

		/// <summary>
		/// Sets _fac_ without changing the mode. A later call to any setter from _f24a_ through
		/// _f25a_ resets it to false.
		/// </summary>
		public void _f23f_()
		{
			_fac_ = true;
		}

		#endregion

		/// <summary>
		/// Stores eight settings for the multiple-terminal tool (_ee_). PlaceTerminal reads every
		/// one of them on each click, so this must run before that tool is used.
		/// </summary>
		public void _f248_(string _f386_, string next_terminal_designation, bool _f104a_, bool _f104b_, bool _f104c_, int terminal_layer, bool _f104d_, bool _f383_)
		{
			_f240_ = _f386_;
			_f241_ = next_terminal_designation;
			_f242_ = _f104a_;
			_f243_ = _f104b_;
			_f244_ = _f104c_;
			_f245_ = terminal_layer;
			_f246_ = _f104d_;
			_f247_ = _f383_;
		}

		/// <summary>
		/// A click of the terminal tools (_ed_ one terminal, _ee_ several) on a line splits the line
		/// with a terminal (_f1563_) at the point the mouse move took (_faf_). The multiple tool puts
		/// it on the strip with the settings of _f248_ (_f11ac_) and stays on;
		/// a single terminal opens in its properties dialog. Returns the undo index, or -1.
		/// </summary>
		private int PlaceTerminal(int mouseX, int mouseY, ref EditMode newMode)
		{
			// Hit-tests only Electric lines. hitIndex receives the segment index that _f1563_
			// splits.
			int hitIndex;
			GalriVia._c86_ hitLine = _f1c6_(mouseX / _fa0_, mouseY / _fa0_, out hitIndex, false, null, GalriVia._c8a_._f1578_.Electric);
			// The mode stays as it is when nothing was hit or the multiple tool is active.
			// Otherwise it falls back to _e0_.
			newMode = (hitLine == null || _fab_ == EditMode._ee_) ? _fab_ : EditMode._e0_;
			if (hitLine == null)
				return -1;
			_f9f_._f12c6_();
			GalriVia.FTComponent terminal = hitLine._f1563_(_f9f_, hitIndex, _faf_.X, _faf_.Y, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_);
			if (_fab_ == EditMode._ed_)
			{
				// A single terminal takes the layer _f11e5_ only when _f11e6_ is false. It then
				// goes to _f281_.
				if (!_f9f_._f11e6_) terminal._f1539_.layer = _f9f_._f11e5_;
				_f281_(terminal);
			}
			else
			{
				// The multiple tool applies the stored layer, flags and next designation before
				// _f11ac_ adds the terminal to the strip named by _f240_.
				terminal._f1539_.layer = _f245_;
				terminal._e68_._f104c_ = _f244_;
				terminal._e68_._f383_ = _f247_;
				terminal._e68_.designation = _f241_;
				// with manual numbering the strip hands back the next number for the next click
				_f9f_._f11ac_(_f240_, terminal, _ff8_.Project, _ff8_._fa5f_._fa29_, _ff8_._fa5f_._fa2a_, _f246_, ref _f241_, _f242_, _f243_);
			}
			// _f127f_ runs after the edit and before _f12e9_ closes the action opened by _f12c6_.
			_f9f_._f127f_();
			return _f9f_._f12e9_("~ActionInsertObjects", true);
		}

		/// <summary>
		/// A click of the potential tool (_e10_) on a line of its type splits the line with a
		/// junction (_f1561_) at the point the mouse move took (_faf_) and makes that a potential
		/// (_f1585_) with its designation and target labels (AddTriConLabels). The tool stays on
		/// when no line was hit or when it was chosen for several (_fac_). Returns the undo index,
		/// or -1.
		/// </summary>
		private int PlacePotential(int mouseX, int mouseY, ref EditMode newMode)
		{
			int hitIndex;
			// Unlike PlaceTerminal, the hit test here is limited to the line type _fae_ stored by
			// _f271_.
			GalriVia._c86_ hitLine = _f1c6_(mouseX / _fa0_, mouseY / _fa0_, out hitIndex, false, null, _fae_);
			// Here the stay-on choice depends on _fac_, not on the mode.
			newMode = (hitLine == null || _fac_) ? _fab_ : EditMode._e0_;
			if (hitLine == null)
				return -1;
			_f9f_._f12c6_();
			GalriVia.FTComponent potential = hitLine._f1561_(_f9f_, hitIndex, _faf_.X, _faf_.Y, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, GalriVia.FTComponent._c8e_._f15bc_.Normal);
			// Setting _f1585_ marks the junction as a potential. _f231_ then describes it on hover
			// through _f12ef_ instead of as a plain connector.
			potential._f1585_ = true;
			if (!_f9f_._f11e6_) potential._f1539_.layer = _f9f_._f11e5_;
			AddTriConLabels(new GalriVia._c5f_._c60_<GalriVia.FTComponent>(new[] { potential }), true, true);
			_f9f_._f127f_();
			return _f9f_._f12e9_("~ActionInsertObjects", true);
		}

		/// <summary>
		/// Selects the _ef_ tool for the line type given and keeps permanent_mode in _fac_. The
		/// setters that follow each select one tool, force _fac_ to false and reset _fb1_ to _e26_.
		/// </summary>
		public void _f249_(GalriVia._c8a_._f1578_ type, bool permanent_mode)
		{
			_fac_ = permanent_mode;
			_fab_ = EditMode._ef_;
			_fb1_ = _fad_._e26_;
			_fae_ = type;
		}

		public void _f24a_()
		{
			_fac_ = false;
			_fab_ = EditMode._e11_;
			_fb1_ = _fad_._e26_;
		}

		public void _f24b_()
		{
			_fac_ = false;
			_fab_ = EditMode._e22_;
			_fb1_ = _fad_._e26_;
		}

		public void _f24c_()
		{
			_fac_ = false;
			_fab_ = EditMode.DrawPolyLine;
			_fb1_ = _fad_._e26_;
		}

		public void _f24d_()
		{
			_fac_ = false;
			_fab_ = EditMode.DrawRectangle;
			_fb1_ = _fad_._e26_;
		}

		public void _f24e_()
		{
			_fac_ = false;
			_fab_ = EditMode.DrawCircle;
			_fb1_ = _fad_._e26_;
		}

		public void _f24f_()
		{
			_fac_ = false;
			_fab_ = EditMode.DrawEllipse;
			_fb1_ = _fad_._e26_;
		}

		public void _f250_()
		{
			_fac_ = false;
			_fab_ = EditMode._e12_;
			_fb1_ = _fad_._e26_;
		}

		public void _f251_()
		{
			_fac_ = false;
			_fab_ = EditMode._e13_;
			_fb1_ = _fad_._e26_;
		}

		public void _f252_()
		{
			_fac_ = false;
			_fab_ = EditMode._e14_;
			_fb1_ = _fad_._e26_;
		}

		public void _f253_()
		{
			_fac_ = false;
			_fab_ = EditMode._e15_;
			_fb1_ = _fad_._e26_;
		}

		public void _f254_()
		{
			_fac_ = false;
			_fab_ = EditMode._e16_;
			_fb1_ = _fad_._e26_;
		}

		public void _f255_()
		{
			_fac_ = false;
			_fab_ = EditMode.DrawImage;
			_fb1_ = _fad_._e26_;
		}

		public void _f256_()
		{
			_fac_ = false;
			_fab_ = EditMode._e1d_;
			_fb1_ = _fad_._e26_;
		}

		public void _f257_()
		{
			_fac_ = false;
			_fab_ = EditMode._e1e_;
			_fb1_ = _fad_._e26_;
		}

		public void _f258_()
		{
			_fac_ = false;
			_fab_ = EditMode._e1f_;
			_fb1_ = _fad_._e26_;
		}

		public void _f259_()
		{
			_fac_ = false;
			_fab_ = EditMode._e20_;
			_fb1_ = _fad_._e26_;
		}

		public void _f25a_()
		{
			_fac_ = false;
			_fab_ = EditMode._e21_;
			_fb1_ = _fad_._e26_;
		}

		/// <summary>
		/// Each of these predicates tests _fab_ for one mode, matching the setter of the same
		/// order.
		/// </summary>
		public bool _f25b_() { return _fab_ == EditMode._ef_; }
		public bool _f25c_() { return _fab_ == EditMode._e11_; }
		public bool _f25d_() { return _fab_ == EditMode._e22_; }
		public bool _f25e_() { return _fab_ == EditMode.DrawPolyLine; }
		public bool _f25f_() { return _fab_ == EditMode.DrawRectangle; }
		public bool _f260_() { return _fab_ == EditMode.DrawCircle; }
		public bool _f261_() { return _fab_ == EditMode.DrawEllipse; }
		public bool _f262_() { return _fab_ == EditMode._e12_; }
		public bool _f263_() { return _fab_ == EditMode._e13_; }
		public bool _f264_() { return _fab_ == EditMode._e14_; }
		public bool _f265_() { return _fab_ == EditMode._e15_; }
		public bool _f266_() { return _fab_ == EditMode._e16_; }
		public bool _f267_() { return _fab_ == EditMode.DrawImage; }
		public bool _f268_() { return _fab_ == EditMode._e1d_; }
		public bool _f269_() { return _fab_ == EditMode._e1e_; }
		public bool _f26a_() { return _fab_ == EditMode._e1f_; }
		public bool _f26b_() { return _fab_ == EditMode._e20_; }
		public bool _f26c_() { return _fab_ == EditMode._e21_; }
		public bool _f26d_() { return _fab_ == EditMode._e0_; }

		/// <summary>
		/// Unlike the setters above, this one and the next ones leave _fb1_ as it is. _f273_ and
		/// _f275_ also leave _fac_ unchanged.
		/// </summary>
		public void _f26e_()
		{
			_fab_ = EditMode._e1b_;
		}

		/// <summary>
		/// The parameterless form selects the Pneumatic type, not permanent.
		/// </summary>
		public void _f26f_()
		{
			_f26f_(GalriVia._c8a_._f1578_.Pneumatic, false);
		}

		/// <summary>
		/// Selects _ec_, one of the four modes for which _f231_ passes false as the last argument
		/// to _f1bc_.
		/// </summary>
		public void _f26f_(GalriVia._c8a_._f1578_ type, bool permanent_mode)
		{
			_fab_ = EditMode._ec_;
			_fae_ = type;
			_fac_ = permanent_mode;
		}

		public bool _f270_() { return _fab_ == EditMode._ec_; }

		/// <summary>
		/// Selects _e10_, the mode handled by PlacePotential, with the line type and stay-on flag.
		/// </summary>
		public void _f271_(GalriVia._c8a_._f1578_ type, bool permanent_mode)
		{
			_fab_ = EditMode._e10_;
			_fae_ = type;
			_fac_ = permanent_mode;
		}

		public bool _f272_() { return _fab_ == EditMode._e10_; }

		public void _f273_()
		{
			_fab_ = EditMode._ed_;
		}

		public bool _f274_() { return _fab_ == EditMode._ed_; }

		public void _f275_()
		{
			_fab_ = EditMode._ee_;
		}

		public bool _f276_() { return _fab_ == EditMode._ee_; }
		public bool _f277_() { return _fab_ == EditMode._e1b_; }

		/// <summary>
		/// Deletes the connectors returned by _f9f_._f1437_ as one action. A null or empty list
		/// does nothing and opens no action. If any exception is thrown, _f12eb_ runs instead of
		/// _f12e9_.
		/// </summary>
		public void _f278_()
		{
			List<GalriVia._ca3_> connectors = _f9f_._f1437_();
			if (connectors != null && connectors.Count > 0)
			{
				_f9f_._f12c6_(true);
				try
				{
					foreach (GalriVia._ca3_ connector in connectors)
					{
						if (connector.component == null)
							continue;
						if (connector.connection != null)
						{
							// The link is cleared from the side that holds the line. Clearing
							// c.connection.connection first drops the partner's back reference, so
							// neither end keeps pointing at the other.
							GalriVia._ca3_ c = connector;
							if (c.connection != null && c.line == null)
								c = c.connection;
							if (c.line != null)
							{
								if (c.connection != null)
									c.connection.connection = null;
								c.connection = null;
								c.line = null;
							}
						}
						// Connectors without a component are skipped earlier. Every other
						// connector is removed from its component, whether or not it was linked.
						connector.component._f1842_(connector);
					}
					_f9f_._f12e9_("~ActionDeleteConnector", true);
				}
				catch
				{
					_f9f_._f12eb_();
				}
			}
		}

		/// <summary>
		/// Updates the hover state for pointer position (x, y). The search order is connector, then
		/// line, then part, then an object from _f1cc_, and a match at one level skips the levels
		/// after it. Rectangles for both the new and the previous highlight are gathered in list
		/// and redrawn in one _ffe_ call.
		/// </summary>
		public void _f231_(int x, int y)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			string s = GalriVia._c81_._f14bb_("~StatusEditMode");
			bool changed = false;
			
			// The previous matches are saved so their areas can be redrawn at the end of the
			// method.
			GalriVia._ca3_ previous_connector = _fb6_;
			GalriVia._c86_ previous_line = _fb7_;
			GalriVia.FTComponent previous_part = _fbb_;

			//clear previous match
			_fbc_ = null;
 			// The object from _f1cc_ highlighted last time is always redrawn and cleared, so it
 			// never stays highlighted after the pointer moves on.
 			if(_fbd_!=null)
			{
 				list.Add(_fbd_._f1539_._f15da_());
				changed = true;
				_fbd_ = null;
			}

			GalriVia._ca3_ line_connector = _f1cb_(x/_fa0_, y/_fa0_, true, true, GalriVia._c8a_._f1578_.NA);
			// The text and highlight change only when the connector under the pointer differs from
			// the stored one. If it is the same non-null connector, _fb6_ stays set and the
			// searches below are skipped.
			if(line_connector!=_fb6_)
			{
				_fb6_ = line_connector;
 				if(line_connector!=null)
				{
					_fbb_ = null;
					_fb7_ = null;
					try
					{
						if(line_connector.component._f1585_)
							s = line_connector.component._f12ef_(GalriVia._cd0_._f1ad4_);
						else
						{
							s = GalriVia._c81_._f14bb_("~ObjectTypeConnector");
							if(_fb6_._f102f_==GalriVia._c8a_._f1578_.Pneumatic)
								s = GalriVia._c81_._f14bb_("~PneumaticConnector");
							else if(_fb6_._f102f_==GalriVia._c8a_._f1578_.Electric)
								s = GalriVia._c81_._f14bb_("~ElectricConnector");
							// The text reads as the component designation, a dot and the connector
							// designation. When linked, it adds " - " and the partner's
							// designation in the same form, for example "A.1 - B.2".
							s = s + ": " + line_connector.component.designation + "." + line_connector.designation;
							if(line_connector.connection!=null)
								s = s + " - " + line_connector.connection.component.designation + "." + line_connector.connection.designation;
						}
					}
					catch
					{
						s = "";
					}
					GalriVia.PointD pt;
					pt = _fb6_.Origin;
					// Same 18x18 box around the connector origin as in _f22f_.
					list.Add (new GalriVia._s18_(pt.X-4, pt.Y-4, 18,18));
				}
				changed = true;
			}
			if(_fb6_==null)
			{
				// The segment index of the matched line is kept in _fb8_.
				GalriVia._c86_ match_line = _f1c6_(x/_fa0_, y/_fa0_, out _fb8_, true, null, GalriVia._c8a_._f1578_.NA);
				if (match_line!=_fb7_)
				{
					_fb7_ = match_line;
					if(match_line!=null)
					{
						_fb6_ = null;
						_fbb_ = null;
						try
						{
							s = GalriVia._c81_._f14bb_("~ObjectTypeLine");
							if (_fb7_._f151d_)
								s = GalriVia._c81_._f14bb_("~PneumaticConnectionLine");
							else if (_fb7_._f151c_)
								s = GalriVia._c81_._f14bb_("~ElectricConnectionLine");
							s = s + ": " + match_line.connector.component.designation + "." + match_line.connector.designation;
							if (match_line.connector.connection!=null)
								s = s + " - " + match_line.connector.connection.component.designation + "." + match_line.connector.connection.designation;
							if(match_line._f150d_.description!=null)
								s = s + ": " + match_line._f150d_.description;
						}
						catch
						{
							s = "";
						}
						// The line adds its own highlight rectangles through _f154c_.
						match_line._f154c_(list);
					}
					changed = true;
				}
				if(_fb7_==null)
				{
					_f1ba_ previous_control = _fbe_;
					int previous_p1 = _fbf_;
					int previous_p2 = _fc0_;
					bool force = false;
					// The last argument is false only while the _ec_, _ed_, _ee_ or _e10_ tool is
					// active, and true otherwise.
					GalriVia.FTComponent match_part = _f1bc_(x/_fa0_, y/_fa0_, _fa0_, out _fbe_, out _fbf_, out _fc0_, force, false, 
					                                    (_fab_!=EditMode._ec_ && _fab_!=EditMode._ed_ && _fab_!=EditMode._ee_ && _fab_!=EditMode._e10_));
 					// A change of _fbe_, _fbf_ or _fc0_ also counts as new, so moving within the
 					// same part still refreshes the text and highlight.
 					if(match_part!=_fbb_ || previous_control!=_fbe_ || _fbf_!=previous_p1 || _fc0_!=previous_p2)
                 	{
						_fbb_ = match_part;
						if(match_part!=null)
						{
							_fb6_ = null;
							_fb7_ = null;
							try
							{
								// A part that refers through _f17e3_ to a component, or to a
								// connector's component, shows that component's designation and
								// description.
								if (match_part._f17e3_!=null)
								{
									if(match_part._f17e3_ is GalriVia.FTComponent)
									{
										GalriVia.FTComponent c = (GalriVia.FTComponent)match_part._f17e3_;
										s = c.designation;
										if(c._f150d_.description!=null)
											s = s + ": " + c._f150d_.description;
									}
									else if(match_part._f17e3_ is GalriVia._ca3_)
									{
										GalriVia.FTComponent c = ((GalriVia._ca3_)match_part._f17e3_).component;
										s = c.designation;
										if(c._f150d_.description!=null)
											s = s + ": " + c._f150d_.description;
									}
								}
								else if(match_part._f17c4_)
									s = match_part._f1583_;
								else if(match_part._f1579_==GalriVia._c8a_._f1577_._e6f_ && match_part._e6f_!=null && match_part._e6f_._f1815_!=null)
									s = match_part._e6f_._f1815_;
								else if(match_part._f1579_==GalriVia._c8a_._f1577_._e53_)
									s = GalriVia._c81_._f14bb_("~TitlePartsList");
								else if(match_part._f1579_==GalriVia._c8a_._f1577_.Table && match_part._f1539_._f172f_!=null)
								{
									if(match_part._f1539_._f172f_._f15fb_!=null)
										s = GalriVia._c81_._f14bb_("~MenuItemDrawElectricCableList");
									else if(match_part._f1539_._f172f_._f15fa_!=null)
										s = GalriVia._c81_._f14bb_("~ElectricCableMap") + ": "+ match_part._f1539_._f172f_._f15fa_._f11fa_;
									else if(match_part._f1539_._f172f_._f15f9_!=null)
										s = GalriVia._c81_._f14bb_("~MenuItemDrawTerminalAssignmentDiagram") + ": "+ match_part._f1539_._f172f_._f15f9_._f386_;
								}
								else
								{
									s = match_part.designation;
									if(match_part._f150d_.description!=null)
										s = s + ": " + match_part._f150d_.description;
									try
									{
										// For a Bitmap part, the first _f161f_ of the first layer
										// is appended in brackets. The inner catch keeps the
										// designation when those entries are absent.
										if(match_part._f1579_==GalriVia._c8a_._f1577_.Bitmap && !String.IsNullOrEmpty(match_part._f1539_.Layers[0]._f16f1_[0]._f161f_))
											s = s + " (" +match_part._f1539_.Layers[0]._f16f1_[0]._f161f_+")";
									}
									catch{}
								}
							}
							catch
							{
								s = "";
							}
							list.Add(match_part._f1539_._f15da_());
						}
						changed = true;
					}
					if(match_part==null)
					{
						// This runs only when no part was found. It needs _f15f6_ to be non-empty,
						// shows its first entry and keeps the object in _fbd_ so the next call
						// clears its highlight.
						_fbc_ = _f1cc_(x/_fa0_, y/_fa0_);
						if(_fbc_!=null && _fbc_._f1539_._f172f_._f15f6_!=null && _fbc_._f1539_._f172f_._f15f6_.Length>0)
						{
							s = _fbc_._f1539_._f172f_._f15f6_[0];
							list.Add(_fbc_._f1539_._f15da_());
							_fbd_ = _fbc_;
							changed = true;
						}
					}
				}

				// This block sits inside the no-connector branch. While any listed drawing tool is
				// active, the hover text is replaced by the tool name, and changed is set on every
				// move.
				try
				{
					if (_fab_ == EditMode._ef_ || _fab_ == EditMode._e11_ 
						|| _fab_ == EditMode._e22_ ||  _fab_ == EditMode.DrawPolyLine 
					    || _fab_ == EditMode.DrawRectangle || _fab_ == EditMode.DrawCircle 
					    || _fab_ == EditMode.DrawEllipse || _fab_ == EditMode._e12_ 
					    || _fab_ == EditMode.DrawImage || _fab_ == EditMode._e13_  || _fab_ == EditMode._e14_ 
					    || _fab_ == EditMode._e15_ || _fab_ == EditMode._e16_ 
					    || _fab_ == EditMode._e1d_
					    || _fab_ == EditMode._e1e_  || _fab_ == EditMode._e1f_  
					    || _fab_ == EditMode._e20_  || _fab_ == EditMode._e21_)
					{
						if(_fab_==EditMode._e11_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawLine");
							
							changed = true;
						}
						else if(_fab_==EditMode._e22_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawElectricCable");
							
							changed = true;
						}
						else if(_fab_==EditMode.DrawPolyLine)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawPolyLine");
							
							changed = true;
						}
						else if(_fab_==EditMode.DrawRectangle)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawRectangle");
							
							changed = true;
						}
						else if(_fab_==EditMode.DrawCircle)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawCircle");
							
							changed = true;
						}
						else if(_fab_==EditMode.DrawEllipse)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawEllipse");
							
							changed = true;
						}
						else if(_fab_==EditMode._e12_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawText");
							
							changed = true;
						}
						else if(_fab_==EditMode._e13_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawPartsList");
							changed = true;
						}
						else if(_fab_==EditMode._e14_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawTerminalAssignmentDiagram");
							changed = true;
						}
						else if(_fab_==EditMode._e15_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawElectricCableMap");
							changed = true;
						}
						else if(_fab_==EditMode._e16_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawElectricCableList");
							changed = true;
						}
						else if(_fab_==EditMode.DrawImage)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawImage");
							
							changed = true;
						}
						else if(_fab_==EditMode._ef_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDrawConductionLine");
							
							changed = true;
						}
						else if(_fab_==EditMode._e1d_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDimension") + ": "+ GalriVia._c81_._f14bb_("~MenuItemDimensionHorizontal");
							changed = true;
						}
						else if(_fab_==EditMode._e1e_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDimension") + ": "+ GalriVia._c81_._f14bb_("~MenuItemDimensionVertical");
							changed = true;
						}
						else if(_fab_==EditMode._e1f_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDimension") + ": "+ GalriVia._c81_._f14bb_("~MenuItemDimensionAlign");
							changed = true;
						}
						else if(_fab_==EditMode._e20_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDimension") + ": "+ GalriVia._c81_._f14bb_("~MenuItemDimensionAngular");
							changed = true;
						}
						else if(_fab_==EditMode._e21_)
						{
							s = GalriVia._c81_._f14bb_("~MenuItemDraw") + ": " + GalriVia._c81_._f14bb_("~MenuItemDimension") + ": "+ GalriVia._c81_._f14bb_("~MenuItemDimensionFlag");
							changed = true;
						}
					}
				}
				catch {}
			}
			// The status text is written only when something changed and _f9f_._f119d_ is zero,
			// the same gate used in _f222_.
			if(changed && _f9f_._f119d_ == 0)
				_ff8_._fb24_(s);
			if (previous_connector!=_fb6_)
            {
            	if (previous_connector!=null)
				{
            		 GalriVia.PointD p = previous_connector.Origin;
                    // The old connector is redrawn with a 10x10 box at its origin.
                    list.Add(new GalriVia._s18_(p.X, p.Y, 10, 10));
				}
            }
            if (previous_line!=_fb7_)
            {
            	if (previous_line != null)
                {
					// Each segment of the old line is redrawn as its bounding box, grown 2 units
					// on every side and shifted by the connector origin plus 5. For example,
					// points (0,0) and (10,0) with origin (100,50) give (103,53,14,4). A line with
					// fewer than two points adds nothing.
					GalriVia.PointD p = previous_line.connector.Origin;
					double ofs_x = p.X+5;
					double ofs_y = p.Y+5;
					for (int i = 1; i < previous_line._f1539_.point.Count; i++)
					{
						GalriVia.PointD p1 = previous_line.Point(i - 1);
						GalriVia.PointD p2 = previous_line.Point(i);
						double x1 = Math.Min (p1.X, p2.X);
						double y1 = Math.Min (p1.Y, p2.Y);
						double width  = Math.Abs(p1.X - p2.X);
						double height = Math.Abs(p1.Y - p2.Y);
						list.Add(new GalriVia._s18_(ofs_x+x1-2, ofs_y+y1-2, width+4, height+4));
					}
                }
            }
            if (previous_part!=_fbb_)
            {
            	if(previous_part != null)
					list.Add(previous_part._f1539_._f15da_());
            }
            // _ffe_ is called only when at least one rectangle was collected.
            if(list.Count>0)
            	_ffe_((GalriVia._s18_[])list.ToArray(typeof(GalriVia._s18_)), true);
		}

		public void _f231_(Point p)
		{
			_f231_(p.X, p.Y);
		}

	}
}
