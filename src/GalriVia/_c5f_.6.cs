/*
 * Finds and joins free terminals that line up, and refreshes data derived from a circuit's
 * component list. _f283_ pairs neighbouring terminals of one kind (pneumatic or electric) that
 * share a rounded column or row, where exactly one of the two components is Selected and the
 * corridor between them misses every obstacle rectangle, and draws a line for each such pair. The
 * static methods walk a component list and update flags on lines, connection IDs and reference
 * texts of _e68_ components, swap and opposite references, and designations copied from _e69_
 * components. Most of them read a Hashtable in which an ID maps to its object and the negated ID
 * maps to that object's circuit. They report changes through _f53_, swallow exceptions and return
 * the list they were given, returning early when the BackgroundWorker asks to cancel.
 */
using System;
using System.Collections.Generic;
using GalriVia;
using System.Collections;
using Terminal = GalriVia.FTComponent._c9c_._c9d_;
using component = GalriVia.FTComponent;

namespace GalriVia
{
	/// <summary>
	/// Summary description for _c5f_.
	/// </summary>
	public partial class _c5f_
	{
		#region _f283_
		/// <summary>
		/// Returns true when at least one line was created; the four flags choose which terminal
		/// kinds take part in the vertical pass and in the horizontal pass.
		/// </summary>
		public bool _f283_(bool pneu_hor, bool pneu_ver, bool el_hor, bool el_ver)
		{
			// Stays false until a line is made; because of the empty catch, an exception part way
			// through returns whatever was reached so far.
			bool rv = false;

			try
			{
				// Obstacle rectangles come only from components whose _f17e2_ is true, each shrunk
				// by Inflate(-2, -2) so that a corridor merely touching a component outline is not
				// counted as a hit.
				List<_s18_> ls = new List<_s18_>();
				foreach (FTComponent comp in this._f336_)
				{
					if (comp._f17e2_ == false)
						continue;

					_s18_ rc = comp._f1539_._f15da_();
					rc.Inflate(-2, -2);
					ls.Add(rc);
				}
				// With no obstacles there would be nothing to sort and index below, so the method
				// gives up and returns false.
				if (ls.Count < 1)
					return(false);

				#region PNE, EL - ver
				// Terminals are bucketed by their rounded X, so terminals in one column share a
				// key; for example centres at X 99.6 and 100.4 both land under 100.
				if(pneu_ver || el_ver)
				{
					Dictionary<int, List<_ca3_>> terminalsByPos = new Dictionary<int, List<_ca3_>>(this._f336_.Count * 5);
					foreach (FTComponent comp in this._f336_)
					{
						foreach (_ca3_ st in comp._f1844_())
						{
							if (pneu_ver && st._f102f_ == _c8a_._f1578_.Pneumatic ||
								el_ver && st._f102f_ == _c8a_._f1578_.Electric)
							{
								PointD pt = st.Center;
								int lo = (int)Math.Round(pt.X);//only the integer part matters here...
								if (terminalsByPos.ContainsKey(lo) == false)
									terminalsByPos.Add(lo, new List<_ca3_>());
								terminalsByPos[lo].Add(st);
							}
						}//each terminal
					}//each comp

					// The scans below stop at the first rectangle whose Left lies beyond the
					// corridor (ls1) or whose Right lies before it (ls2), so they rely on the
					// orders these two comparers produce.
					List<_s18_> ls1 = new List<_s18_>(ls);
					List<_s18_> ls2 = new List<_s18_>(ls);
					ls1.Sort(new _c5f_._c77_());
					ls2.Sort(new _c5f_._c78_());
					// The midline is the average of the first Left in ls1 and the first Right in
					// ls2, truncated; for 10 and 491 it is 250. Columns left of it scan ls1, the
					// rest scan ls2.
					int _loc_r_x = (int)((ls1[0].Left + ls2[0].Right) / 2.0);

					foreach (int x in terminalsByPos.Keys)
					{
						List<_ca3_> lo = terminalsByPos[x];
						// Only neighbours in the sorted bucket are paired (i1-1 with i1), so a
						// terminal can be joined to the one before it and the one after it, never
						// to one further away.
						lo.Sort(new _c5f_._c76_());
						for (int i1 = 1; i1 < lo.Count; i1++)
						{
							_ca3_ st1 = lo[i1 - 1];
							_ca3_ st2 = lo[i1];

							// A pair qualifies only if both terminals are the same kind, exactly
							// one of their components is Selected, both terminals are free, they
							// belong to different components, and the two components are not both
							// of kind _e67_.
							if (st1._f102f_ == st2._f102f_) //stejny typ :
								if (st1.component._f1539_.state == FTComponent._c8e_.State.Selected || st2.component._f1539_.state == FTComponent._c8e_.State.Selected)
									if (!(st1.component._f1539_.state == FTComponent._c8e_.State.Selected && st2.component._f1539_.state == FTComponent._c8e_.State.Selected))//NE - oba zamek
										if (st1.connection == null && st2.connection == null)
											if (st1.component != st2.component)//ne stejny prvek
												if (!(st1.component._f1579_ == _c8a_._f1577_._e67_ && st2.component._f1579_ == _c8a_._f1577_._e67_))//NE forming
												{
													_ca3_.Pos pos1 = st1._f186d_();
													_ca3_.Pos pos2 = st2._f186d_();
													// The first terminal must face Bottom or Center and
													// the second Top or Center; any other orientation
													// skips the pair.
													if (pos1 == _ca3_.Pos.Bottom || pos1 == _ca3_.Pos.Center)
														if (pos2 == _ca3_.Pos.Top || pos2 == _ca3_.Pos.Center)
														{
															// The corridor is 2 wide around the column and
															// leaves a 6-unit gap at each end; with centres at Y
															// 100 and 160 it spans Y 106 with height 48.
															_s18_ rc = new _s18_(x - 1, st1.Center.Y + 6, 2, st2.Center.Y - st1.Center.Y - 12);
															bool _loc_yes = true;
															if (x < _loc_r_x)
															{
																foreach (_s18_ it in ls1)
																{
																	if (it.Left > rc.Right)
																		break;
																	if (it.IntersectsWith(rc))
																	{
																		_loc_yes = false;
																		break;
																	}
																}
															}
															else
															{
																foreach (_s18_ it in ls2)
																{
																	if (it.Right < rc.Left)
																		break;
																	if (it.IntersectsWith(rc))
																	{
																		_loc_yes = false;
																		break;
																	}
																}
															}
															if (_loc_yes)
															{
																PointD[] pts;
																// When _cd2_._f1b01_ is false for the two X values,
																// the route is a dog-leg relative to st1: down half
																// the Y gap, across the X gap, then down the rest;
																// for dx 1 and dy 60 the points are (0,0), (0,30),
																// (1,30), (1,60). Otherwise it is a straight
																// two-point line.
																if (!_cd2_._f1b01_(st1.Center.X, st2.Center.X))
																{
																	double dif_x = st2.Center.X - st1.Center.X;
																	double dif_y = st2.Center.Y - st1.Center.Y;
																	pts = new PointD[] { new PointD(0, 0), new PointD(0, dif_y / 2), new PointD(dif_x, dif_y / 2), new PointD(dif_x, dif_y) };
																}
																else
																	pts = new PointD[] { new PointD(0, 0), new PointD(0, st2.Center.Y - st1.Center.Y) };

																// st1._f1878_ builds the line to st2 from these
																// relative points, and _f1553_ is called on it
																// before success is recorded.
																_c86_ line = st1._f1878_(st2, pts);
																line._f1553_();

																rv = true;
															}
														}
												}
						}//each line(of these connections)
					}//each x
				}
				#endregion

				#region PNE, EL - hor
				// The horizontal pass mirrors the vertical one: buckets by rounded Y, sorts with
				// _c75_, needs Right/Center then Left/Center, and scans against a midline taken
				// from Top and Bottom.
				if (pneu_hor || el_hor)
				{
					Dictionary<int, List<_ca3_>> terminalsByPos = new Dictionary<int, List<_ca3_>>(this._f336_.Count * 5);

					foreach (FTComponent comp in this._f336_)
					{
						foreach (_ca3_ st in comp._f1844_())
						{
							if(pneu_hor && st._f102f_ == _c8a_._f1578_.Pneumatic ||
								el_hor && st._f102f_ == _c8a_._f1578_.Electric)
							{
								PointD pt = st.Center;
								int lo = (int)Math.Round(pt.Y);//only the integer part matters here...
								if (terminalsByPos.ContainsKey(lo) == false)
									terminalsByPos.Add(lo, new List<_ca3_>());
								terminalsByPos[lo].Add(st);
							}
						}//each terminal
					}//each comp

					List<_s18_> ls1 = new List<_s18_>(ls);
					List<_s18_> ls2 = new List<_s18_>(ls);
					ls1.Sort(new _c5f_._c79_());
					ls2.Sort(new _c5f_._c7a_());
					// Same midline rule on the vertical axis: the average of ls1[0].Top and
					// ls2[0].Bottom, truncated.
					int _loc_r_y = (int)((ls1[0].Top + ls2[0].Bottom) / 2.0);

					foreach (int ypos in terminalsByPos.Keys)
					{
						List<_ca3_> lo = terminalsByPos[ypos];
						lo.Sort(new _c5f_._c75_());
						for (int i1 = 1; i1 < lo.Count; i1++)
						{
							_ca3_ st1 = lo[i1 - 1];
							_ca3_ st2 = lo[i1];

							if (st1._f102f_ == st2._f102f_) //stejny typ :
								if (st1.component._f1539_.state == FTComponent._c8e_.State.Selected || st2.component._f1539_.state == FTComponent._c8e_.State.Selected)
									if (!(st1.component._f1539_.state == FTComponent._c8e_.State.Selected && st2.component._f1539_.state == FTComponent._c8e_.State.Selected))//NE - oba zamek
										if (st1.connection == null && st2.connection == null)
											if (st1.component != st2.component)//ne stejny prvek
												if (!(st1.component._f1579_ == _c8a_._f1577_._e67_ && st2.component._f1579_ == _c8a_._f1577_._e67_))//NE forming
												{
													_ca3_.Pos pos1 = st1._f186d_();
													_ca3_.Pos pos2 = st2._f186d_();
													if (pos1 == _ca3_.Pos.Right || pos1 == _ca3_.Pos.Center)
														if (pos2 == _ca3_.Pos.Left || pos2 == _ca3_.Pos.Center)
														{
															// The corridor is 2 high around the row with a
															// 6-unit gap at each end; centres at X 50 and 130
															// give X 56 and width 68.
															_s18_ rc = new _s18_(st1.Center.X + 6, ypos - 1, st2.Center.X - st1.Center.X - 12, 2);
															bool _loc_yes = true;
															if (ypos < _loc_r_y)
															{
																foreach (_s18_ it in ls1)
																{
																	if (it.Top > rc.Bottom)
																		break;
																	if (it.IntersectsWith(rc))
																	{
																		_loc_yes = false;
																		break;
																	}
																}
															}
															else
															{
																foreach (_s18_ it in ls2)
																{
																	if (it.Bottom < rc.Top)
																		break;
																	if (it.IntersectsWith(rc))
																	{
																		_loc_yes = false;
																		break;
																	}
																}
															}
															if (_loc_yes)
															{
																PointD[] pts;
																// The dog-leg here goes across half the X gap, then
																// by the Y gap, then across the rest; equal Y values
																// give a straight two-point line.
																if (!_cd2_._f1b01_(st1.Center.Y, st2.Center.Y))
																{
																	double dif_x = st2.Center.X - st1.Center.X;
																	double dif_y = st2.Center.Y - st1.Center.Y;
																	pts = new PointD[] { new PointD(0, 0), new PointD(dif_x / 2, 0), new PointD(dif_x / 2, dif_y), new PointD(dif_x, dif_y) };
																}
																else
																	pts = new PointD[] { new PointD(0, 0), new PointD(st2.Center.X - st1.Center.X, 0) };

																_c86_ line = st1._f1878_(st2, pts);
																line._f1553_();

																rv = true;
															}
														}
												}

						}//each terminal
					}//each ypos
				}
				#endregion
			}
			catch { }

			return(rv);
		}
		#endregion

		/// <summary>
		/// Resets, then sets, the _f1537_ flag on line data _c89_. Lines at connected terminals of
		/// _e67_ components are cleared first, so on those lines only the second pass decides the
		/// flag. Returns comps unchanged in membership.
		/// </summary>
		public static _c60_<FTComponent> _f136c_(_c60_<FTComponent> comps, out Boolean _f53_, System.ComponentModel.BackgroundWorker _f165f_)
		{
			_f53_ = false;

			try
			{
				// forming lines
				foreach (FTComponent comp in comps)
				{
					if (comp._f1579_ != _c8a_._f1577_._e67_)
						continue;

					foreach (_ca3_ st in comp)
					{
						if (st.connection == null)
							continue;
						// A connection's line may be held by either end, so the connected
						// terminal's line is the fallback.
						_c86_ line = st.line;
						if (line == null)
							line = st.connection.line;
						if ((line != null) && (line._f1538_ != null))
							line._f1538_._f1537_ = false;
					} // each terminal
				} // each comp

				// each FTComponent :
				foreach (FTComponent comp in comps)
				{
					// Only components with _f1783_ set the flag; cancellation is checked once per
					// such component, before its terminals.
					if (comp._f1783_ == false)
						continue;

					if (_f165f_ != null && _f165f_.CancellationPending)
						return comps;

					foreach (_ca3_ st in comp)
					{
						if (st.connection == null)
							continue;

						// get terminal direction ID:
						Int32 direction = st._f1861_();

						// check clip zone conditions:
						Boolean _loc_yes = (direction != 5);
						if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.BRW && direction == 6)
							_loc_yes = false;
						else if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.BRE && direction == 4)
							_loc_yes = false;
						else if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.BRN && direction == 2)
							_loc_yes = false;
						else if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.BRS && direction == 8)
							_loc_yes = false;

						if (_loc_yes)
						{
							_c86_ line = st.line;
							if (line == null)
								line = st.connection.line;

							// Lines leading to an _e68_ component are left untouched.
							if ((line != null) && (st.connection.component._f1579_ != _c8a_._f1577_._e68_))
							{
								if (line._f1538_ == null)
								{
									line._f1538_ = new _c86_._c89_();
									// _f53_ is raised only when the _c89_ object has to be
									// created, not when an existing flag changes value.
									_f53_ = true;
								}
								line._f1538_._f1537_ = true;
							}
						}
					} // each terminal
				} // each FTComponent

			}
			catch
			{ }

			return comps;
		}

		/// <summary>
		/// For each _e68_ component holding _e68_ data, refreshes its designation and, per
		/// connected terminal, the matched connection IDs and reference data. Terminals are
		/// numbered from 0, or from -1 when _f104c_ is set, and only the terminal numbered 0 writes
		/// the first field set (_f1514_, _f1510_, _f150f_, _f1513_, _f1511_, _f1512_); every other
		/// terminal writes the second set. With three terminals and _f104c_ true, the numbers are
		/// -1, 0, 1, so the second terminal writes the first set.
		/// </summary>
		public static _c60_<FTComponent> _f1371_(_c60_<FTComponent> comps, _c5f_ circ, _ce9_ prj, Hashtable _fb9e_, Hashtable references, _c84_ divider, ref bool _f53_, System.ComponentModel.BackgroundWorker _f165f_)
		{
			try
			{
				// connTable is handed to _f1362_ and cleared at the start of each component, so
				// its contents never carry over between components.
				Dictionary<long, List<_ca3_>> connTable = new Dictionary<long, List<_ca3_>>(comps.Count * 5);
				foreach (FTComponent comp in comps)
				{
					if ((comp._f1579_ != _c8a_._f1577_._e68_) || (comp._e68_ == null))
						continue;

					if (_f165f_ != null && _f165f_.CancellationPending)
						return comps;

					connTable.Clear();
					Int32 _loc_j = 0;
					if (comp._e68_._f104c_)
						_loc_j = -1;
					// The designation is formed as _f1808_ + ":" + the _e68_ designation, and it
					// is written only when it differs.
					string designation = comp._e68_._f1808_ + ":" + comp._e68_.designation;
					if (comp.designation != designation)
						comp.designation = designation;

					foreach (_ca3_ st in comp)
					{
						bool _loc_remove = true;

						if (st.connection != null)
						{
							// Both dictionaries are rebuilt for every connected terminal:
							// components returned by circ._ff29_ are grouped under their
							// _f1525_(_cd0_._f1ad6_) value, and components with an empty value are
							// skipped.
							Dictionary<long, bool> _loc_categories = new Dictionary<long, bool>(comps.Count);

							Dictionary<string, List<component>> _loc_componentsDictionary = new Dictionary<string, List<component>>();
							component[] comps2 = (circ._ff29_(false, -1, prj));
							if (comps2 != null)
							{
								string key;
								List<component> componentsList;
								foreach (component comp2 in comps2)
								{
									key = comp2._f1525_(_cd0_._f1ad6_);
									if (string.IsNullOrEmpty(key))
										continue;
									componentsList = null;
									if (_loc_componentsDictionary.ContainsKey(key))
										componentsList = _loc_componentsDictionary[key];
									else
										_loc_componentsDictionary.Add(key, componentsList = new List<component>(1));
									componentsList.Add(comp2);
								} // each comp
							}

							// _f1362_ returns the matching terminals; an empty result leaves
							// _loc_remove true, and the slot is then cleared below.
							List<_ca3_> _loc_conns = _f1362_(st, connTable, _loc_categories, _loc_componentsDictionary);

							if (_loc_conns.Count > 0)
							{
								_loc_remove = false;

								if (_loc_j == 0)
								{
									// The ID array is reallocated only when its length differs
									// from the match count; every ID that differs from the stored
									// one is overwritten and raises _f53_.
									if ((comp._e68_._f1514_ == null) || (comp._e68_._f1514_.Length != _loc_conns.Count))
										comp._e68_._f1514_ = new long[_loc_conns.Count];

									_ca3_ _loc_match = null;
									for (Int32 i = 0; i < comp._e68_._f1514_.Length; i++)
									{
										if (comp._e68_._f1514_[i] != _loc_conns[i].ID)
										{
											_f53_ = true;
											comp._e68_._f1514_[i] = _loc_conns[i].ID;
										}

										// The previously chosen ID is kept if it is still among
										// the matches, a single match is always taken, and
										// otherwise the stored reference text is resolved through
										// _f13a1_.
										if (comp._e68_._f1510_ == _loc_conns[i].ID)
											_loc_match = _loc_conns[i];
									}

									if (_loc_conns.Count == 1)
										_loc_match = _loc_conns[0];

									if ((_loc_match == null) && (string.IsNullOrEmpty(comp._e68_._f1513_) == false))
										_loc_match = _f13a1_(_fb9e_, references, comp._e68_._f1513_);

									if (_loc_match != null)
									{
										comp._e68_._f1510_ = _loc_match.ID;
										comp._e68_._f150f_ = _loc_match.designation;

										// The reference text comes from _f13a0_ when the match
										// lies in another circuit; in this circuit it becomes "O"
										// + component ID + "." + _f1859_, for example "O42.3".
										if (_fb9e_.ContainsKey(-_loc_match.ID) && _fb9e_[-_loc_match.ID] is _c5f_)
										{
											_c5f_ _loc_circ = ((_c5f_)_fb9e_[-_loc_match.ID]);

											if (_loc_circ != circ)
												comp._e68_._f1513_ = _f13a0_(prj, _loc_match, _loc_circ);
											else
												comp._e68_._f1513_ = "O" + _loc_match.component.ID + "." + _loc_match._f1859_;

											comp._e68_._f1511_ = _f1329_(_loc_match.component, _loc_circ._f1248_);
											comp._e68_._f1512_ = _loc_circ._f1240_;
										}
									}
								}
								else
								{
									// Same steps as above, applied to the second field set.
									if ((comp._e68_._f151a_ == null) || (comp._e68_._f151a_.Length != _loc_conns.Count))
										comp._e68_._f151a_ = new long[_loc_conns.Count];

									_ca3_ _loc_match = null;
									for (Int32 i = 0; i < comp._e68_._f151a_.Length; i++)
									{
										if (comp._e68_._f151a_[i] != _loc_conns[i].ID)
										{
											_f53_ = true;
											comp._e68_._f151a_[i] = _loc_conns[i].ID;
										}

										if (comp._e68_._f1516_ == _loc_conns[i].ID)
											_loc_match = _loc_conns[i];
									}

									if (_loc_conns.Count == 1)
										_loc_match = _loc_conns[0];

									if ((_loc_match == null) && (string.IsNullOrEmpty(comp._e68_._f1519_) == false))
										_loc_match = _f13a1_(_fb9e_, references, comp._e68_._f1519_);

									if (_loc_match != null)
									{
										comp._e68_._f1516_ = _loc_match.ID;
										comp._e68_._f1515_ = _loc_match.designation;

										if (_fb9e_.ContainsKey(-_loc_match.ID) && _fb9e_[-_loc_match.ID] is _c5f_)
										{
											_c5f_ _loc_circ = ((_c5f_)_fb9e_[-_loc_match.ID]);

											if (_loc_circ != circ)
												comp._e68_._f1519_ = _f13a0_(prj, _loc_match, _loc_circ);
											else
												comp._e68_._f1519_ = "O" + _loc_match.component.ID + "." + _loc_match._f1859_;

											comp._e68_._f1517_ = _f1329_(_loc_match.component, _loc_circ._f1248_);
											comp._e68_._f1518_ = _loc_circ._f1240_;
										}
									}

								}
							} // if any matching conns were found
						} // if st.conn != null

						// When a terminal is unconnected or has no matches, only the ID array and
						// the designation of its slot are cleared; the chosen ID and the reference
						// text stay.
						if (_loc_remove)
						{
							if (_loc_j == 0)
							{
								comp._e68_._f1514_ = null;
								comp._e68_._f150f_ = null;
							}
							else
							{
								comp._e68_._f151a_ = null;
								comp._e68_._f1515_ = null;
							}
						}

						// The counter advances for every terminal, connected or not, so positions
						// follow the terminal order.
						_loc_j++;
					} // to all pins of CN
				} // to all components of circ

			} // try
			catch
			{ }

			return comps;
		}

		/// <summary>
		/// Resets _f53_ and passes null for the table, so the eight-parameter overload builds the
		/// table itself.
		/// </summary>
		public static _c60_<FTComponent> _f1373_(_c60_<FTComponent> comps, _c5f_ _fa9e_, bool _f396_, _ce9_ prj, ref bool _f53_, Dictionary<string, string> translations, System.ComponentModel.BackgroundWorker _f165f_)
		{
			_f53_ = false;
			return _f1373_(comps, _fa9e_, _f396_, prj, null, ref _f53_, translations, _f165f_);
		}
		/// <summary>
		/// Resets _f53_ and forwards to the eight-parameter _f1374_ with a null table.
		/// </summary>
		public static _c60_<FTComponent> _f1374_(_c60_<FTComponent> comps, _c5f_ _fa9e_, bool _f396_, _ce9_ prj, ref bool _f53_, Dictionary<string, string> translations, System.ComponentModel.BackgroundWorker _f165f_)
		{
			_f53_ = false;
			return _f1374_(comps, _fa9e_, _f396_, prj, null, ref _f53_, translations, _f165f_);
		}
		/// <summary>
		/// Refreshes the reference text of each swap component (_f17ef_) from its companion's ID.
		/// When the ID is not usable, it tries to recover the ID from the stored text. Recovering
		/// an ID does not raise _f53_; the text is refreshed on a later run.
		/// </summary>
		public static _c60_<FTComponent> _f1375_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj, Hashtable _fb9e_, Hashtable references, ref bool _f53_, System.ComponentModel.BackgroundWorker _f165f_)
		{
			try
			{
				#region update swap companions
				foreach (FTComponent comp in comps)
				{
					if (comp._f17f6_._f17ef_ == false)
						continue; //skip, if the component is not a 'swap'

					if (_f165f_ != null && _f165f_.CancellationPending)
						return comps;

					long id = comp._f17f6_._f4f8_;
					if (id > 0 && _fb9e_.ContainsKey(id))
					{
						object obj = _fb9e_[id];
						if (obj is FTComponent)
						{
							FTComponent comp2 = (FTComponent)obj;//swap comp
							// A Hashtable returns null for a missing key, so a companion without a
							// circuit entry is skipped.
							_c5f_ circ = (_c5f_)_fb9e_[-id];//...with it's circuit

							if (circ != null) // null < removed circuit
							{
								string d1 = comp2.designation;
								string reference = _f13b2_(_fa9e_, prj, comp2, circ, d1);
								if (reference != comp._f17f6_._f17e6_)
								{
									comp._f17f6_._f17e6_ = reference;
									_f53_ = true;
								}
							}
						}
					}
					else
					if (string.IsNullOrEmpty(comp._f17f6_._f17e6_) == false)//if not yet set, set it using the '_f17e6_'
					{
						// Candidates are listed under the reference text plus _cd0_._f1ac8_, and
						// the first candidate whose _f157b_ maps to a component supplies the ID.
						List<_c8a_._c8b_> idents = (List<_c8a_._c8b_>)references[comp._f17f6_._f17e6_ + _cd0_._f1ac8_];
						if(idents != null && idents.Count > 0)
						{
							foreach(_c8a_._c8b_ item in idents)
								if (_fb9e_.ContainsKey(item._f157b_) && _fb9e_[item._f157b_] is FTComponent)
								{
									FTComponent comp2 = (FTComponent)_fb9e_[item._f157b_];//swap comp
									comp._f17f6_._f4f8_ = comp2.ID;
									break;
								}
						}
					}
				}//each comp
				#endregion
			}
			catch
			{ }

			return comps;
		}
		/// <summary>
		/// Same pattern as _f1375_ for the opposite component (_f15a2_ ID, _f15a3_ text), applied
		/// to every component. Recovery takes only a candidate whose own _f15a3_ is null.
		/// </summary>
		public static _c60_<FTComponent> _f1377_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj, Hashtable _fb9e_, Hashtable references, ref bool _f53_, System.ComponentModel.BackgroundWorker _f165f_)
		{
			try
			{
				#region update opposite number
				foreach (FTComponent comp in comps)
				{
					if (_f165f_ != null && _f165f_.CancellationPending)
						return comps;
					long id = comp._f15a2_;
					if (id > 0 && _fb9e_.ContainsKey(id))
					{
						object obj = _fb9e_[id];
						if (obj is FTComponent)
						{
							FTComponent comp2 = (FTComponent)obj;//opposite relais comp
							_c5f_ circ = (_c5f_)_fb9e_[-id];//...with it's circuit

							if (circ != null) // null < removed circuit
							{
								string d1 = comp2.designation;
								string reference = _f13b2_(_fa9e_, prj, comp2, circ, d1);
								if (reference != comp._f15a3_)
								{
									comp._f15a3_ = reference;
									_f53_ = true;
								}
							}
						}
					}
					else
					if (string.IsNullOrEmpty(comp._f15a3_) == false)//if not yet set, set it using the '_f15a3_'
					{
						List<_c8a_._c8b_> idents = (List<_c8a_._c8b_>)references[comp._f15a3_ + _cd0_._f1ac8_];
						if (idents != null && idents.Count > 0)
						{
							foreach (_c8a_._c8b_ item in idents)
								if (_fb9e_.ContainsKey(item._f157b_) && _fb9e_[item._f157b_] is FTComponent)
								{
									FTComponent comp2 = (FTComponent)_fb9e_[item._f157b_];//opposite relais comp
									if (comp2._f15a3_ == null)//check, that the other comp doesn't have a reference also
									{
										comp._f15a2_ = comp2.ID;
										break;
									}
								}
						}
					}
				}//each comp
				#endregion
			}
			catch
			{ }

			return comps;
		}
		/// <summary>
		/// Propagates data from _e69_ components: it clears duplicated terminal values, copies
		/// designations into the _e68_ components they reference, and links Table sources to their
		/// components.
		/// </summary>
		public static _c60_<FTComponent> _f1373_(_c60_<FTComponent> comps, _c5f_ _fa9e_, bool _f396_, _ce9_ prj, Hashtable _fb9e_, ref bool _f53_, Dictionary<string, string> translations, System.ComponentModel.BackgroundWorker _f165f_)
		{
			try
			{
				// A missing table is built from the project when there is one, otherwise from the
				// circuit alone.
				if (_fb9e_ == null)
					_fb9e_ = prj != null ? prj._f124f_(_fa9e_) : _fa9e_._f124f_();

				Hashtable circular_table = new Hashtable();

				#region NECH_new kabelove_svazky
				// When the project's _f1bf4_ accepts this circuit, _e69_ components are gathered
				// from every circuit in it, each with its own circuit's format; otherwise they
				// come only from comps, using this circuit's format.
				if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(_fa9e_))
				{
					foreach (var circ in (IEnumerable)prj._f1bf4_)
						if (((_c5f_)circ)._f336_ != null)
						{
							DesignationFormat format = ((_c5f_)circ)._f1258_(prj);
							string cust = ((_c5f_)circ)._f125c_(prj);
							string high = ((_c5f_)circ)._f125d_(prj);
							string low = ((_c5f_)circ)._f125e_(prj);

							// The order format, cust, high, low is relied on when the array is
							// read back by index further down.
							object[] formatInfo = { format, cust, high, low };

							foreach (FTComponent comp in ((_c5f_)circ)._f336_)
								if (comp._f1579_ == _c8a_._f1577_._e69_)
									circular_table.Add(comp, formatInfo);
						}
				}
				else
				{
					DesignationFormat format = _fa9e_._f1258_(prj);
					string cust = _fa9e_._f125c_(prj);
					string high = _fa9e_._f125d_(prj);
					string low = _fa9e_._f125e_(prj);
					object[] formatInfo = {format, cust, high, low};
					foreach(FTComponent comp in comps)
						if (comp._f1579_ == _c8a_._f1577_._e69_)
							circular_table.Add(comp, formatInfo);
				}
				#endregion

				// The first component met with a given _f65_ owns it in circular_conns2; each
				// later component holding the same value records it under its own ID for clearing.
				// Hashtable key order is unspecified, so which component keeps the value is not
				// fixed, and a component listing one value twice marks itself.
				Hashtable circular_conns = new Hashtable();
				Hashtable circular_conns2 = new Hashtable();

				foreach (FTComponent comp in circular_table.Keys)
					if (comp._e69_ != null && comp._e69_.terminals != null)
						foreach (Terminal _loc_terminal in comp._e69_.terminals)
							if (_loc_terminal._f65_ > 0)
							{
								if (circular_conns2.ContainsKey(_loc_terminal._f65_))
								{
									if (circular_conns.ContainsKey(comp.ID) == false)
										circular_conns.Add(comp.ID, new Hashtable());
									Hashtable ht = (Hashtable)circular_conns[comp.ID];
									if (ht.ContainsKey(_loc_terminal._f65_) == false)
										ht.Add(_loc_terminal._f65_, true);
								}
								else
									circular_conns2[_loc_terminal._f65_] = comp;
							}

				foreach (FTComponent comp in comps)
				{
					if (comp._f1579_ != _c8a_._f1577_._e69_)
						continue;

					if (comp._e69_ != null && comp._e69_.terminals != null)
					{
						if (circular_conns.ContainsKey(comp.ID))
						{
							Hashtable ht = ((Hashtable)circular_conns[comp.ID]);
							Int32 _loc_j = 0;
							// _loc_j is a 1-based terminal position. A duplicated terminal loses
							// its _f65_ and _f80_, gets _f180c_ set and its position as text, so
							// the third terminal gets "3". Only components in comps are cleared.
							foreach (Terminal _loc_terminal in comp._e69_.terminals)
							{
								_loc_j++;
								if (ht.ContainsKey(_loc_terminal._f65_))
								{
									_loc_terminal._f65_ = 0;
									_loc_terminal._f180c_ = true;
									_loc_terminal._f80_ = null;
									_loc_terminal._f180b_ = _loc_j.ToString();
									_f53_ = true;
								}
							}
						}
					}
				}

				// For each _e68_ component, each _e69_ component with a terminal pointing at its
				// ID writes _f1808_ and _f1809_. The break leaves only the terminal loop, so the
				// last such component in table order wins.
				foreach (FTComponent comp in comps)
					if (comp._f1579_ == _c8a_._f1577_._e68_)
					{
						foreach (FTComponent comp2 in circular_table.Keys)
							if (comp2._e69_ != null && comp2._e69_.terminals != null)
								foreach (Terminal _loc_terminal in comp2._e69_.terminals)
									if (_loc_terminal._f65_ == comp.ID)
									{
										if (comp._e68_ == null)
											comp._e68_ = new component._c9b_();

										// Swap components format their designation with the stored
										// circuit format; the others use their plain designation.
										if (comp2._f17f6_._f17ef_)
										{
											object[] formatInfo = ((object[])(circular_table[comp2]));
											DesignationFormat format = (DesignationFormat)formatInfo[0];
											string cust = (string)formatInfo[1];
											string high = (string)formatInfo[2];
											string low = (string)formatInfo[3];

											comp._e68_._f1808_ = comp2._f17fc_(format, cust, high, low);
										}
										else
											comp._e68_._f1808_ = comp2.designation;

										comp._e68_._f1809_ = comp2._f150d_._f181a_(translations);
										// _f1808_ and _f1809_ are already assigned here, so they
										// change even when the stored property already matches and
										// _f53_ stays unset.
										string current = comp._f12ef_(_cd0_._f1ad0_);
										if (current != null)
											if (current == comp._e68_._f1808_)
												break;

										comp._f1521_(_cd0_._f1ad0_, comp._e68_._f1808_, "");
										_f53_ = true;
										break;
									}
					}

                // Each component has its own try, so a failure on one Table component does not
                // stop the others.
                foreach (FTComponent comp in comps)
                {
	                try
	                {
		                if (comp._f1579_ == _c8a_._f1577_.Table)
			                if (comp._f1539_._f172f_ != null)
				                if (comp._f1539_._f172f_._f15f9_ != null)
				                {
					                _c5f_._c66_ src = comp._f1539_._f172f_._f15f9_;
					                // A known source ID refreshes the stored name from that
					                // component's designation; otherwise a stored name is matched
					                // against _e69_ designations to recover the ID.
					                if (src._f11f8_ > 0 && _fb9e_.ContainsKey(src._f11f8_))
					                {
						                if (_fb9e_[src._f11f8_] is FTComponent)
							                src._f386_ = ((FTComponent)(_fb9e_[src._f11f8_])).designation;
					                }
					                else
					                if(string.IsNullOrEmpty(src._f386_) == false)
						                foreach (FTComponent comp2 in circular_table.Keys)
							                if (comp2.designation == src._f386_)
							                {
								                src._f11f8_ = comp2.ID;
								                break;
							                }
				                }
	                }
	                catch
	                { }
                }
            }
			catch
			{ }

			return comps;
		}
    }
}
