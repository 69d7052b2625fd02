/*
 * Implements the geometry operations of a group of primitives (_c90_) and the accessors of the
 * primitive struct. Scale, Rotate and Translate apply a transform to each of the first _f16ef_
 * primitives of _f16d3_ and to every connection point in _f16d5_, then clear _f16db_. The hit,
 * find and snap methods scan _f16d3_ and keep either the first hit or the one nearest the query
 * point. For each primitive they pass an origin of o plus the group's reference point, the group's
 * rotation, the scales _f17b_/_f17c_ and the offsets _f1b6_/_f1b7_. The connection searches
 * instead override those transform fields according to the options and restore them before
 * returning. Removal rebuilds the primitive array by calling _f16f2_ and then _f16f5_.
 */
using Primitive = GalriVia.FTComponent._c8e_._c90_._s20_;
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTComponent : _c8a_, IEnumerable
	{
		public partial class _c8e_
		{
			public partial class _c90_
			{
				/// <summary>
				/// Allocated only when _c81_._f1475_ is true at construction; otherwise it stays
				/// null, so any code using it must allow for null.
				/// </summary>
				private _cab_ cache = _c81_._f1475_ ? new _cab_() : null;
				/// <summary>
				/// When false, every hit, find, rectangle and snap method below reports no match
				/// (null, default or an empty list); the transform and removal methods ignore it.
				/// </summary>
				public bool visible = true;
				private double my_scale_x = 1d;
				private double my_scale_y = 1d;
				private double last_scale_x = 1d;
				private double last_scale_y = 1d;

				/// <summary>
				/// One shared instance built with six true flags and a final false one; as a public
				/// static field it is the same object for every caller.
				/// </summary>
				public static _c91_ DefaultOptions = new _c91_(true, true, true, true, true, true, false);

				public _c90_()
				{
				}

				/// <summary>
				/// Multiplies the reference point, each primitive (through _f16bd_) and each
				/// connection point by scale. A scale equal to 1 as judged by _cd2_._f1b01_ returns
				/// false at once. Connection line segments are scaled only when scale_line_segments
				/// is true. Example: scale 2 moves a reference point of (3, 4) to (6, 8).
				/// </summary>
				public bool Scale(double scale, bool scale_line_segments)
				{
					if (_cd2_._f1b01_(scale, 1f))
						return false;
					reference_x *= scale;
					reference_y *= scale;
					// Only the first _f16ef_ entries are visited, so _f16ef_ must not exceed the
					// length of _f16d3_.
					for (int i = 0; i < _f16ef_; i++)
						_f16d3_[i]._f16bd_(scale);
					if (_f16d5_ != null)
					{
						foreach (_ca3_ connection in _f16d5_)
						{
							connection._f1539_._f1850_.X *= scale;
							connection._f1539_._f1850_.Y *= scale;
							if (scale_line_segments && connection.line != null)
								connection.line._f1548_(scale);
						}
					}
					// Cleared after every geometry change, here and in the other three transforms.
					_f16db_ = false;
					// The result reports only whether there are primitives: a group holding
					// connections but no primitives returns false even though its connection
					// points moved.
					return _f16ef_ > 0;
				}

				/// <summary>
				/// Per-axis variant of Scale. It exits early only when both factors equal 1, so (1,
				/// 2) still runs, leaving every X unchanged and doubling every Y.
				/// </summary>
				public bool Scale(double scale_x, double scale_y, bool scale_line_segments)
				{
					if (_cd2_._f1b01_(scale_x, 1f) && _cd2_._f1b01_(scale_y, 1f))
						return false;
					reference_x *= scale_x;
					reference_y *= scale_y;
					for (int i = 0; i < _f16ef_; i++)
						_f16d3_[i]._f16bd_(scale_x, scale_y);
					if (_f16d5_ != null)
					{
						foreach (_ca3_ connection in _f16d5_)
						{
							connection._f1539_._f1850_.X *= scale_x;
							connection._f1539_._f1850_.Y *= scale_y;
							if (scale_line_segments && connection.line != null)
								connection.line._f1548_(scale_x, scale_y);
						}
					}
					_f16db_ = false;
					return _f16ef_ > 0;
				}

				/// <summary>
				/// There is no early exit, so an angle of 0 still visits every primitive and
				/// connection and clears _f16db_. The reference point is not rotated.
				/// </summary>
				public bool Rotate(double angle)
				{
					for (int i = 0; i < _f16ef_; i++)
						_f16d3_[i]._f16b9_(angle);
					if (_f16d5_ != null)
					{
						foreach (_ca3_ connection in _f16d5_)
						{
							// Both new coordinates are computed from the unchanged X and Y before
							// either is written back; writing X first would feed the rotated X
							// into the Y formula. The first argument of _c8a_._f157e_ selects the
							// coordinate: 1 here for X, 0 on the next line for Y.
							double x = _c8a_._f157e_(1, angle, connection._f1539_._f1850_.X, connection._f1539_._f1850_.Y);
							double y = _c8a_._f157e_(0, angle, connection._f1539_._f1850_.X, connection._f1539_._f1850_.Y);
							connection._f1539_._f1850_.X = x;
							connection._f1539_._f1850_.Y = y;
						}
					}
					_f16db_ = false;
					return _f16ef_ > 0;
				}

				/// <summary>
				/// Shifts every primitive and connection point by (dx, dy); unlike Scale, the
				/// reference point stays where it is.
				/// </summary>
				public bool Translate(double dx, double dy)
				{
					for (int i = 0; i < _f16ef_; i++)
						_f16d3_[i]._f16be_(dx, dy);
					if (_f16d5_ != null)
					{
						foreach (_ca3_ connection in _f16d5_)
							connection._f1539_._f1850_ += new _s17_(dx, dy);
					}
					_f16db_ = false;
					return _f16ef_ > 0;
				}

				/// <summary>
				/// Returns the first connection, in enumeration order, whose _f102f_ equals type.
				/// Null is returned when there are no connections, when none match, or when an
				/// exception is raised while enumerating, because the empty catch discards it.
				/// </summary>
				public _ca3_ GetConnection(_c8a_._f1578_ type)
				{
					try
					{
						if (_f16d5_ != null)
						{
							foreach (_ca3_ connection in _f16d5_)
								if (connection._f102f_ == type)
									return connection;
						}
					}
					catch
					{
					}
					return null;
				}

				/// <summary>
				/// Returns the first connection in list order whose box center lies within
				/// tolerance of point, as tested by _cd2_._f1b03_; this is not necessarily the
				/// nearest one. When nothing matches, snap_point keeps the last center tested, or
				/// default when the list is empty or the group is hidden.
				/// </summary>
				public _ca3_ HitConnection(PointD point, PointD o, out PointD snap_point, double tolerance, _c91_ options)
				{
					snap_point = default(PointD);
					_ca3_ found = null;
					if (_f16d5_ != null && visible)
					{
						// The rotation, scale and offset fields are saved so that the option
						// overrides below last only for the loop and are put back afterwards.
						double old_rotation = rotation;
						double old_scale_x = _f17b_;
						double old_scale_y = _f17c_;
						double old_offset_x = _f1b6_;
						double old_offset_y = _f1b7_;
						// A false _f16e6_ zeroes both offsets, a false _f16e5_ zeroes rotation,
						// and a false _f16e4_ resets both scales to 1; GetConnectionsInRect
						// applies the same rules.
						if (!options._f16e6_) _f1b6_ = _f1b7_ = 0d;
						if (!options._f16e5_) rotation = 0d;
						if (!options._f16e4_) _f17b_ = _f17c_ = 1d;
						foreach (_ca3_ connection in _f16d5_)
						{
							// The candidate is the center of the connection's box: origin plus
							// half the extent. Example: origin (10, 20) with extent 4 by 6 gives
							// (12, 23).
							snap_point = new PointD(connection.Origin.X + connection._f1539_.extent.Width / 2d, connection.Origin.Y + connection._f1539_.extent.Height / 2d);
							if (_cd2_._f1b03_(snap_point, point, tolerance))
							{
								found = connection;
								break;
							}
						}
						// The restore runs whether or not a connection was found, because break
						// only leaves the foreach.
						rotation = old_rotation;
						_f17b_ = old_scale_x;
						_f17c_ = old_scale_y;
						_f1b6_ = old_offset_x;
						_f1b7_ = old_offset_y;
					}
					return found;
				}

				/// <summary>
				/// Collects every connection whose box center, computed as in HitConnection, lies
				/// inside rect under the same temporary overrides. It always returns a list, which
				/// is empty when the group is hidden or has no connections.
				/// </summary>
				public ArrayList GetConnectionsInRect(_s18_ rect, PointD o, _c91_ options)
				{
					ArrayList result = new ArrayList();
					if (_f16d5_ != null && visible)
					{
						double old_rotation = rotation;
						double old_scale_x = _f17b_;
						double old_scale_y = _f17c_;
						double old_offset_x = _f1b6_;
						double old_offset_y = _f1b7_;
						if (!options._f16e6_) _f1b6_ = _f1b7_ = 0d;
						if (!options._f16e5_) rotation = 0d;
						if (!options._f16e4_) _f17b_ = _f17c_ = 1d;
						foreach (_ca3_ connection in _f16d5_)
						{
							PointD center = new PointD(connection.Origin.X + connection._f1539_.extent.Width / 2d, connection.Origin.Y + connection._f1539_.extent.Height / 2d);
							// The bounds are inclusive: a center lying exactly at rect.X +
							// rect.Width still counts.
							if (center.X >= rect.X && center.X <= rect.X + rect.Width && center.Y >= rect.Y && center.Y <= rect.Y + rect.Height)
								result.Add(connection);
						}
						rotation = old_rotation;
						_f17b_ = old_scale_x;
						_f17c_ = old_scale_y;
						_f1b6_ = old_offset_x;
						_f1b7_ = old_offset_y;
					}
					return result;
				}

				/// <summary>
				/// Tests only the given primitive, against this group's reference point and
				/// transform; nothing checks that the primitive belongs to _f16d3_. On a miss,
				/// snap_point is default and index is 0.
				/// </summary>
				public Primitive HitPrimitive(Primitive primitive, PointD point, PointD o, out PointD snap_point, out int index, double tolerance, _c91_ options)
				{
					bool on_box;
					if (_f16d3_ != null && visible && primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options))
						return primitive;
					snap_point = default(PointD);
					index = 0;
					return default(Primitive);
				}

				/// <summary>
				/// Returns the first primitive in array order that the hit test accepts, together
				/// with that test's snap point and index; it does not look for the closest one.
				/// </summary>
				public Primitive FindPrimitive(PointD point, PointD o, out PointD snap_point, out int index, double tolerance, _c91_ options)
				{
					if (_f16d3_ != null && visible)
					{
						foreach (Primitive primitive in _f16d3_)
						{
							bool on_box;
							if (primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options))
								return primitive;
						}
					}
					snap_point = default(PointD);
					index = 0;
					return default(Primitive);
				}

				/// <summary>
				/// Returns the hit primitive whose snap point is nearest to point, optionally
				/// letting the hit test use bounding boxes. Ties keep the earlier primitive because
				/// the comparison is strict. If nothing is hit, both the result and snap_point are
				/// default, since best_point starts at default.
				/// </summary>
				public Primitive FindPrimitive(PointD point, PointD o, bool consider_bounding_box, out PointD snap_point, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						// This starting value acts as a ceiling: a hit whose snap point is 1e7 or
						// more away is never chosen.
						double best_distance = 1e+07;
						Primitive best = default(Primitive);
						foreach (Primitive primitive in _f16d3_)
						{
							bool on_box;
							if (primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, consider_bounding_box, out snap_point, out on_box, out index, tolerance, options))
							{
								double distance = _cd2_._f1b0a_(point, snap_point);
								if (distance < best_distance)
								{
									best_distance = distance;
									best = primitive;
									best_point = snap_point;
								}
							}
						}
						snap_point = best_point;
						return best;
					}
					snap_point = default(PointD);
					return default(Primitive);
				}

				/// <summary>
				/// Adds each primitive whose bounds intersect rect. The bounds come from _f1290_
				/// using the group's rotation and scales, then are shifted by the offsets
				/// _f1b6_/_f1b7_.
				/// </summary>
				public ArrayList GetPrimitivesInRect(System.Drawing.Graphics g, _s18_ rect, PointD o, _c91_ options)
				{
					ArrayList result = new ArrayList();
					if (_f16d3_ != null && visible)
					{
						foreach (Primitive primitive in _f16d3_)
						{
							_s18_ bounds = primitive._f1290_(rotation, _f17b_, _f17c_);
							if (rect.IntersectsWith(new _s18_(bounds.X + _f1b6_, bounds.Y + _f1b7_, bounds.Width, bounds.Height)))
								result.Add(primitive);
						}
					}
					return result;
				}

				/// <summary>
				/// Finds where two primitives of the group cross near point. Every pair (i, j &gt;
				/// i) of non-Text primitives that are both hit is refined by an iterative solver to
				/// a common point. The crossing closest to point, within tolerance, wins, and its
				/// two primitives are returned as the list. Each improving crossing is also
				/// appended to snap_points, so one call can add several entries.
				/// </summary>
				public ArrayList FindIntersection(PointD point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int first_index = 0;
					int second_index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive first = _f16d3_[i];
							bool on_box;
							// The first primitive's snap point becomes the probe for the second,
							// so the second takes part only if it lies within tolerance of where
							// the first was hit.
							if (first.PrimitiveType != Primitive._f1619_.Text && first._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out first_index, tolerance, options))
							{
								PointD first_point = snap_point;
								for (int j = i + 1; j < _f16d3_.Length; j++)
								{
									snap_point = first_point;
									Primitive second = _f16d3_[j];
									if (second.PrimitiveType == Primitive._f1619_.Text)
										continue;
									PointD second_point = point;
									if (first.Equals(second) || !second._f1680_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out second_point, out on_box, out second_index, tolerance, options))
										continue;
									// Two lines with the same direction, compared through Atan2 of
									// (y1 - y2, x1 - x2), are skipped as parallel. Lines drawn in
									// opposite directions give angles that differ by pi, so they
									// are not skipped here.
									if (first.PrimitiveType == Primitive._f1619_.Line && first.PrimitiveType == second.PrimitiveType && _cd2_._f1b01_(Math.Atan2(first.y1 - first.y2, first.x1 - first.x2), Math.Atan2(second.y1 - second.y2, second.x1 - second.x2)))
										continue;

									// The solver works on X alone. At an estimate x it projects
									// onto second (giving snap_point), then onto first (giving
									// second_point), and treats diff, the difference of their Y
									// values, as the function to drive to zero.
									double last_gap = _cd2_._f1b0a_(snap_point, second_point);
									double x_estimate = snap_point.X;
									double y_second = snap_point.Y;
									double y_first = second_point.Y;
									double y_second_plus = snap_point.Y;
									double y_first_plus = second_point.Y;
									double y_second_minus = snap_point.Y;
									double y_first_minus = second_point.Y;
									PointD probe = snap_point;
									PointD probe_second = snap_point;
									PointD probe_first = snap_point;
									double step = 0.001;
									int worse_count = 0;
									int iterations = 0;
									while (true)
									{
										probe.X = x_estimate;
										probe.Y = y_second;
										second_point.X = probe.X;
										second._f1697_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, second_index, options);
										y_second = snap_point.Y;
										probe.Y = y_first;
										first._f1697_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out second_point, first_index, options);
										y_first = second_point.Y;
										probe.X = second_point.X;
										// If projecting onto first moved X away, the point is
										// projected back onto second once more; if X still
										// disagrees, the pair cannot be solved this way and the
										// loop stops.
										if (!_cd2_._f1b01_(snap_point.X, second_point.X))
										{
											probe.X = second_point.X;
											second._f1697_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, second_index, options);
											if (!_cd2_._f1b01_(snap_point.X, second_point.X))
												break;
											y_second = snap_point.Y;
											probe.X = second_point.X = snap_point.X;
										}
										double diff = snap_point.Y - second_point.Y;
										double gap = _cd2_._f1b0a_(snap_point, second_point);
										// Stops when the two points coincide. It also stops when
										// they are within tolerance of each other but farther from
										// point than the best crossing so far, since such a
										// crossing could not win.
										if (_cd2_._f1b01_(snap_point, second_point) || gap < tolerance && _cd2_._f1b0a_(point, snap_point) > best_distance)
											break;

										// A central difference follows: diff is evaluated at x +
										// step and at x - step (step 0.001) to estimate its slope,
										// and probe.X ends back at x after the -2 step and +step
										// moves.
										probe.X += step;
										probe.Y = y_second_plus;
										second_point.X = probe.X;
										second._f1697_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out probe_second, second_index, options);
										y_second_plus = probe_second.Y;
										probe.Y = y_first_plus;
										snap_point.X = probe.X;
										first._f1697_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out probe_first, first_index, options);
										y_first_plus = probe_first.Y;
										double diff_plus = probe_second.Y - probe_first.Y;

										probe.X -= 2d * step;
										probe.Y = y_second_minus;
										second_point.X = probe.X;
										second._f1697_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out probe_second, second_index, options);
										y_second_minus = probe_second.Y;
										probe.Y = y_first_minus;
										snap_point.X = probe.X;
										first._f1697_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out probe_first, first_index, options);
										y_first_minus = probe_first.Y;
										double diff_minus = probe_second.Y - probe_first.Y;

										// A flat slope would make the update divide by nearly
										// zero, so the search ends instead.
										if (Math.Abs(diff_plus - diff_minus) < 1e-08)
											break;
										probe.X += step;
										// This is a damped Newton step: x moves by half of diff
										// divided by the slope. Example: diff 0.4 with diff_plus -
										// diff_minus = 0.004 gives a slope of 0.004 / 0.002 = 2
										// and a move of 0.4 / 2 / 2 = 0.1 to the left.
										x_estimate = probe.X - diff / ((diff_plus - diff_minus) / (2d * step)) / 2d;
										// worse_count is never reset, so its limit counts all
										// non-improving passes, not only consecutive ones. The
										// iteration check compares before incrementing, so the
										// loop ends on the pass where iterations is already 101.
										if (gap >= last_gap)
											worse_count++;
										if (worse_count > 10)
											break;
										if (iterations++ > 100)
											break;
										last_gap = gap;
									}

									// One final alternating projection is made. Both points must
									// then pass the full hit test on their own primitive and
									// coincide under _cd2_._f1b01_ before the crossing is
									// considered.
									second._f1697_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out second_point, second_index, options);
									first._f1697_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, first_index, options);
									if (second._f1680_(second_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out second_point, out on_box, out first_index, tolerance, options)
										&& first._f1680_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out first_index, tolerance, options)
										&& _cd2_._f1b01_(snap_point, second_point))
									{
										// Shifts the crossing by 0.01 in X and projects it onto
										// both shapes. The crossing is kept if either projection
										// falls back onto it or if the two projections differ. It
										// is dropped when both land on the same other point,
										// meaning the shapes also share that nearby point, as
										// overlapping segments do.
										PointD check_first = new PointD(snap_point.X + 0.01, snap_point.Y);
										PointD check_second = new PointD(check_first);
										second._f1697_(check_first, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out check_second, second_index, options);
										first._f1697_(check_second, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out check_first, first_index, options);
										if (_cd2_._f1b01_(check_first, snap_point) || _cd2_._f1b01_(check_second, snap_point) || !_cd2_._f1b01_(check_first, check_second))
										{
											double distance = _cd2_._f1b0a_(point, snap_point);
											if (distance < best_distance)
											{
												best_distance = distance;
												result.Clear();
												result.Add(first);
												result.Add(second);
												best_point = second_point;
												// Appended on every improvement, not only for the
												// final winner.
												snap_points.Add(best_point);
											}
										}
									}
								}
							}
						}
						// A pair is returned only when some crossing passed every check; otherwise
						// the result is a new empty list and snap_point is default.
						if (result.Count > 1)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// For each hit primitive, _f169e_ moves the snap point to a key point and may add
				/// to snap_points. The key point closest to point and strictly within tolerance
				/// decides the single primitive returned.
				/// </summary>
				public ArrayList SnapToKeyPoint(PointD point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							bool on_box;
							if (primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options))
							{
								primitive._f169e_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, snap_points, index, tolerance, options);
								double distance = _cd2_._f1b0a_(point, snap_point);
								if (distance < best_distance)
								{
									best_distance = distance;
									result.Clear();
									result.Add(primitive);
									best_point = snap_point;
								}
							}
						}
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// A primitive of any type other than _e87_ is refined by _f169f_ even when its hit
				/// test misses, starting from point itself; an _e87_ primitive takes part only when
				/// hit. The closest refined point strictly under tolerance wins.
				/// </summary>
				public ArrayList SnapToNearestPoint(PointD point, PointD o, out PointD snap_point, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							bool on_box, hit;
							if ((hit = primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options)) || primitive.PrimitiveType != Primitive._f1619_._e87_)
							{
								if (!hit)
									snap_point = point;
								primitive._f169f_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, out snap_point, tolerance, options);
								double distance = _cd2_._f1b0a_(point, snap_point);
								if (distance < best_distance)
								{
									best_distance = distance;
									result.Clear();
									result.Add(primitive);
									best_point = snap_point;
								}
							}
						}
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// Follows the same flow as SnapToNearestPoint, but _f16a0_ also fills a
				/// per-primitive list of points, and those lists decide what is appended to
				/// snap_points.
				/// </summary>
				public ArrayList SnapToPoints(PointD point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						List<PointD> points = new List<PointD>();
						List<PointD> collected = new List<PointD>();
						bool found = false;
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							points.Clear();
							bool on_box, hit;
							if ((hit = primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options)) || primitive.PrimitiveType != Primitive._f1619_._e87_)
							{
								if (!hit)
									snap_point = point;
								primitive._f16a0_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, points, index, tolerance, options);
								// Until some candidate has come within tolerance, points from
								// every hit primitive accumulate. After that, only a primitive
								// that improves the best distance contributes, and its points
								// replace everything collected so far.
								if (hit && best_distance >= tolerance)
								{
									collected.AddRange(points);
									found = true;
								}
								double distance = _cd2_._f1b0a_(point, snap_point);
								if (distance < best_distance)
								{
									collected.Clear();
									collected.AddRange(points);
									found = true;
									best_distance = distance;
									result.Clear();
									result.Add(primitive);
									best_point = snap_point;
								}
							}
						}
						// snap_points can gain points even when the returned list is empty,
						// because found is also set by a hit whose refined point was not close
						// enough to win.
						if (found)
							snap_points.AddRange(collected);
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// Follows the same flow as SnapToPoints, except that the hit test is told to
				/// consider bounding boxes and _f16a4_ produces the points.
				/// </summary>
				public ArrayList SnapToBoundingPoints(PointD point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						List<PointD> points = new List<PointD>();
						List<PointD> collected = new List<PointD>();
						bool found = false;
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							points.Clear();
							bool on_box, hit;
							if ((hit = primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, true, out snap_point, out on_box, out index, tolerance, options)) || primitive.PrimitiveType != Primitive._f1619_._e87_)
							{
								if (!hit)
									snap_point = point;
								primitive._f16a4_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, out snap_point, points, index, tolerance, options);
								if (hit && best_distance >= tolerance)
								{
									collected.AddRange(points);
									found = true;
								}
								double distance = _cd2_._f1b0a_(point, snap_point);
								if (distance < best_distance)
								{
									collected.Clear();
									collected.AddRange(points);
									found = true;
									best_distance = distance;
									result.Clear();
									result.Add(primitive);
									best_point = snap_point;
								}
							}
						}
						if (found)
							snap_points.AddRange(collected);
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// Refines each hit with _f16a5_ relative to from_point. The refined point is kept
				/// only if it is itself a hit on the same primitive and the hit test returns that
				/// same point, so refinements that leave the primitive are dropped.
				/// </summary>
				public ArrayList SnapFromPoint(PointD point, PointD from_point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							bool on_box;
							if (primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options))
							{
								primitive._f16a5_(snap_point, from_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, snap_points, index, tolerance, options);
								PointD check_point;
								if (primitive._f1680_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out check_point, out on_box, out index, tolerance, options) && _cd2_._f1b01_(snap_point, check_point))
								{
									double distance = _cd2_._f1b0a_(point, snap_point);
									if (distance < best_distance)
									{
										best_distance = distance;
										result.Clear();
										result.Add(primitive);
										best_point = snap_point;
									}
								}
							}
						}
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// Has the same flow as SnapFromPoint; only the refinement call, _f16ae_, differs.
				/// </summary>
				public ArrayList SnapTowardPoint(PointD point, PointD from_point, PointD o, out PointD snap_point, List<PointD> snap_points, double tolerance, _c91_ options)
				{
					int index = 0;
					if (_f16d3_ != null && visible)
					{
						PointD best_point = default(PointD);
						double best_distance = tolerance;
						ArrayList result = new ArrayList(2);
						for (int i = 0; i < _f16d3_.Length; i++)
						{
							Primitive primitive = _f16d3_[i];
							bool on_box;
							if (primitive._f1680_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, out on_box, out index, tolerance, options))
							{
								primitive._f16ae_(snap_point, from_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out snap_point, snap_points, index, tolerance, options);
								PointD check_point;
								if (primitive._f1680_(snap_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1b6_, _f1b7_, _f17b_, _f17c_, false, out check_point, out on_box, out index, tolerance, options) && _cd2_._f1b01_(snap_point, check_point))
								{
									double distance = _cd2_._f1b0a_(point, snap_point);
									if (distance < best_distance)
									{
										best_distance = distance;
										result.Clear();
										result.Add(primitive);
										best_point = snap_point;
									}
								}
							}
						}
						if (result.Count > 0)
						{
							snap_point = best_point;
							return result;
						}
					}
					snap_point = default(PointD);
					return new ArrayList();
				}

				/// <summary>
				/// Rebuilds the primitive array without primitive. The whole array is copied into a
				/// list, the first element equal by Equals is removed, and the remainder is passed
				/// to _f16f5_ after _f16f2_ runs. Returns true in every case, including when
				/// nothing matched or the array is null.
				/// </summary>
				public bool RemovePrimitive(Primitive primitive)
				{
					if (_f16d3_ != null)
					{
						// _f16ef_ only sets the starting capacity; AddRange copies the whole array
						// regardless.
						ArrayList list = new ArrayList(_f16ef_);
						list.AddRange(_f16d3_);
						list.Remove(primitive);
						Primitive[] remaining = new Primitive[list.Count];
						list.CopyTo(remaining);
						_f16f2_();
						_f16f5_(remaining);
					}
					return true;
				}

				/// <summary>
				/// Removes one occurrence per entry in primitives, so an entry listed twice removes
				/// two equal elements. The foreach casts each entry to Primitive, so a
				/// non-Primitive element throws InvalidCastException. Always returns true.
				/// </summary>
				public bool RemovePrimitives(ArrayList primitives)
				{
					if (_f16d3_ != null)
					{
						ArrayList list = new ArrayList(_f16ef_);
						list.AddRange(_f16d3_);
						foreach (Primitive primitive in primitives)
							list.Remove(primitive);
						Primitive[] remaining = new Primitive[list.Count];
						list.CopyTo(remaining);
						_f16f2_();
						_f16f5_(remaining);
					}
					return true;
				}

				/// <summary>
				/// Typed-list version of RemovePrimitives, with the same one-occurrence-per-entry
				/// removal and the same unconditional true.
				/// </summary>
				public bool RemovePrimitives(List<Primitive> primitives)
				{
					if (_f16d3_ != null)
					{
						ArrayList list = new ArrayList(_f16ef_);
						list.AddRange(_f16d3_);
						foreach (Primitive primitive in primitives)
							list.Remove(primitive);
						Primitive[] remaining = new Primitive[list.Count];
						list.CopyTo(remaining);
						_f16f2_();
						_f16f5_(remaining);
					}
					return true;
				}

				public partial struct _s20_
				{
					/// <summary>
					/// The x1, y1 and x2 accessors at the end of the struct read and write f1, f2
					/// and f3; how the stored values are read depends on type, as x2 shows.
					/// </summary>
					private double f1;
					private double f2;
					private double f3;
					private double f4;
					private double f5;
					private double f6;
					private double f7;
					private double[] points_x;
					private double[] points_y;
					public System.Drawing.Color color;
					public System.Drawing.Color bg_color;
					_f1619_ type;
					public LineStyle style;
					public _f1a25_ pattern;
					public _f1a25_ bg_pattern;
					public FTComponent._c8e_._f15b8_ h_align;
					public FTComponent._c8e_._f15b9_ v_align;
					public string[] texts;
					public double[] values;
					public string font_name;
					public System.Drawing.FontStyle font_style;
					public long tag;

					_c81_._c83_ resource;
					public double thickness;

					/// <summary>
					/// Reads static state in _c81_, so every primitive reports the same value.
					/// </summary>
					public static bool SharedFlag { get { return _c81_._f1474_; } }
					/// <summary>
					/// Aliases the first element of texts, so it throws if texts is null or empty.
					/// </summary>
					public string text { get { return texts[0]; } set { texts[0] = value; } }
					/// <summary>
					/// Shares storage with font_name: setting comment overwrites font_name.
					/// </summary>
					public string comment { get { return font_name; } set { font_name = value; } }
					public string file_name
					{
						get {
							// When _f56a_ is true the name is the text itself; otherwise it comes
							// from resource, and it is null when no resource is attached.
							return !_f56a_ ? resource == null ? null : resource.file_name : text;

						}
						set {
							if (_f56a_)
							{
								// Replaces the whole texts array with a single entry, discarding
								// any further texts.
								texts = new string[] { value };
							} else
							{
								resource = _c81_._f14e1_(value, true);
							}
						}
					}
					public _f1619_ PrimitiveType { get { return type; } }
					public double x1 { get { return f1; } set { f1 = value; } }
					public double y1 { get { return f2; } set { f2 = value; } }
					/// <summary>
					/// For Rectangle, Text and _e88_, the getter returns x1 plus the stored value
					/// while the setter stores the value unchanged, so reading back gives a
					/// different number. Example: with x1 = 10 on a Rectangle, setting x2 to 5
					/// reads back as 15.
					/// </summary>
					public double x2 { get { return type == _f1619_.Rectangle || type == _f1619_.Text || type == _f1619_._e88_ ? f1 + f3 : f3; } set { f3 = value; } }
				}
			}
		}
	}
}
