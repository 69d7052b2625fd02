/*
 * Draws a list of components onto a `Graphics` surface and computes the geometry for flags and bit
 * arrows. It also breaks the links of selected pins, keeps an undo history of component lists,
 * resolves formula references and rebuilds table text from circuits. `_f12df_` walks the component
 * list once for each value of the `_f15ba_` enum. For each component it shifts the origin by the
 * view offset, draws the component, then puts the origin back. The history is an array `_f126b_`
 * with a cursor `_f290_` and an upper bound `_f126d_`. `_f12e9_` commits `pending_undo_data` at
 * the cursor, and the two `_fb44_`/`_fb45_` pairs save the current state into the cursor slot
 * before swapping in another slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;

namespace GalriVia
{
	public partial class _c5f_
	{
		///////////////////////////////////////////////
		// Interface
		///////////////////////////////////////////////

		#region Interface functions

		public bool _f12df_(Graphics g, _s17_ offset, double _f162_, bool show_selection, bool use_drawing_cache, BackgroundWorker _f165f_)
		{
			// One modifier object serves every component in the draw loop; its thickness and
			// colour fields are overwritten just before each layered `Draw` call, so values never
			// leak from one component to the next.
			FTComponent._c8e_._c90_._c91_ cmod = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
			cmod._f1190_ = _f1190_;
			cmod._f16ed_ = false;

			// The caching flag is saved here and restored on every exit: cancellation, normal
			// completion and an exception escaping the loop.
			bool old = _c81_._f1475_;
			// Holding the lock from `_c81_._f147e_()` for the whole pass keeps the temporary
			// change to `_c81_._f1475_` and the cache purge together with the drawing.
			lock (_c81_._f147e_())
			{
				// The cache is turned off only for this pass; the saved value comes back at the
				// end.
				if (!use_drawing_cache) _c81_._f1475_ = false;
				try
				{
					// Draw the elements part by part
					foreach (FTComponent._c8e_._f15ba_ part in Enum.GetValues(typeof(FTComponent._c8e_._f15ba_)))
						foreach (FTComponent comp in _f336_)
						{
							// The outer loop runs over every `_f15ba_` value and each pass scans
							// the whole list, so components are painted grouped by part in enum
							// order. The cost is parts times components.
							if (comp._f1539_._f15bb_ != part) continue;

							// Grouped components take their layer from the object returned by
							// `_f17ca_()`. A layer outside 0..255 cannot index `Layers`, so that
							// component is skipped.
							int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
							if (layer < 0 || layer > 255) continue;

							// A missing layer entry does not hide the component; it is drawn with
							// the default thickness and colour below.
							if (Layers[layer] != null && !Layers[layer].visible) continue; //Layer not visible

							// Cancellation is checked once per component, so a pass stops between
							// components, never in the middle of one.
							if (_f165f_ != null && _f165f_.CancellationPending) //Cancel draw
							{
								_c81_._f1475_ = old;
								_f11ef_(); //Purge unused cached images
								return false;
							}

							//Save original position
							PointD comp_origin = comp._f1539_.origin;

							// -1 and Transparent mean no layer override; the layered branch passes
							// -1 on whenever the thickness is not positive.
							double gthickness = -1;
							Color gcolor = Color.Transparent;
							if (Layers[layer] != null)
							{
								gthickness = Layers[layer]._f11dd_;
								gcolor = Layers[layer].color;
							}
							// The component is drawn in view coordinates by moving its origin
							// temporarily. For example, origin (100,50) with offset (20,10) is
							// drawn at (80,40). The empty catch below guarantees the restore
							// afterwards still runs.
							comp._f1539_.origin -= offset;  //Draw at correct offset!!


							// Any exception while drawing one component is swallowed, so the
							// remaining components are still drawn.
							try
							{
								// Draw the symbol
								if ((comp._f1539_.Layers.Length < 1 || comp._f1539_.Layers[0]._f16f1_ == null)
									&& comp._f1539_._f172f_ == null
									&& comp._f1579_ != _c8a_._f1577_._e6a_ && comp._f1579_ != _c8a_._f1577_._e53_ && comp._f1579_ != _c8a_._f1577_.Bitmap)
								{
									// This branch is reached only for a component with no layer
									// graphics, no `_f172f_`, and a type other than `_e6a_`,
									// `_e53_` or Bitmap. Of those, only type `_e67_` paints
									// anything: a filled dot.
									if (comp._f1579_ == _c8a_._f1577_._e67_)
									{
										// Standard size insets the ellipse 3 units on each side.
										// For example, a 10x10 extent at origin (0,0) with scale 2
										// gives an ellipse at (6,6) of size 8x8.
										if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.Standard)
										{
											// The layer colour is used unless it is Transparent,
											// in which case the dot falls back to black.
											SolidBrush jbrush = _c81_._f14de_(!_cd2_._f1b04_(gcolor, Color.Transparent) ? gcolor : Color.Black);
											FTComponent._c8e_._c90_._s20_.FillEllipse(g, jbrush,
												(float)((comp._f1539_.origin.X + 3) * _f162_),
												(float)((comp._f1539_.origin.Y + 3) * _f162_),
												(float)((comp._f1539_.extent.Width - 6) * _f162_),
												(float)((comp._f1539_.extent.Height - 6) * _f162_));
										}
										else if (comp._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.Small)
										{
											// Small size insets 4 units on each side. Any other
											// `_f9ca_` value draws nothing.
											SolidBrush jbrush = _c81_._f14de_(!_cd2_._f1b04_(gcolor, Color.Transparent) ? gcolor : Color.Black);
											FTComponent._c8e_._c90_._s20_.FillEllipse(g, jbrush,
												(float)((comp._f1539_.origin.X + 4) * _f162_),
												(float)((comp._f1539_.origin.Y + 4) * _f162_),
												(float)((comp._f1539_.extent.Width - 8) * _f162_),
												(float)((comp._f1539_.extent.Height - 8) * _f162_));
										}
									}
								}
								else
								{
									// Only a strictly positive layer thickness overrides; zero or
									// negative sends -1.
									if (gthickness > 0) cmod._f16ec_ = gthickness;
									else cmod._f16ec_ = -1.0;
									cmod._f9c5_ = gcolor;

									// The origin was already shifted by the offset, so no extra
									// translation is passed.
									comp._f1539_.Draw(g, _f162_, new PointF(0, 0), cmod);
								}

								// Draw selection marker
								if (show_selection && comp._f1539_.state == FTComponent._c8e_.State.Selected)
								{
									// The extent comes back already scaled by `_f162_`, so it is
									// in pixels.
									Rectangle extent = comp._f1539_._f15d8_(0.0, 0.0, _f162_);
									SolidBrush selbrush = _c81_._f15c_;
									Pen selpen = _c81_._f15d_;
									// At 0 or 180 degrees the unrotated rectangle is correct. At
									// 90 or 270 degrees the width and height are swapped around
									// the same centre.
									if (_cd2_._f1b01_(comp._f1539_.rotation, 0.0f) || _cd2_._f1b01_(comp._f1539_.rotation, 180.0f))
									{
										g.FillRectangle(selbrush, extent);
										g.DrawRectangle(selpen, extent);
									}
									else if (_cd2_._f1b01_(comp._f1539_.rotation, 90.0f) || _cd2_._f1b01_(comp._f1539_.rotation, 270.0f))
									{
										// With integer halves, extent X=10, Y=20, W=40, H=10 gives
										// X=10+20-5=25, Y=20+5-20=5, W=10, H=40; the centre stays
										// at (30,25).
										Rectangle extent2 = new Rectangle(extent.X + (extent.Width / 2) - (extent.Height / 2), extent.Y + (extent.Height / 2) - (extent.Width / 2), extent.Height, extent.Width);
										g.FillRectangle(selbrush, extent2);
										g.DrawRectangle(selpen, extent2);
									}
									else
									{
										// Any other angle outlines the rotated corner polygon
										// instead of a rectangle.
										Point[] rot = _c8a_._f1581_(extent, comp._f1539_.rotation);
										rot = _c8a_._f1581_(extent, comp._f1539_.rotation);
										g.FillPolygon(selbrush, rot);
										g.DrawPolygon(selpen, rot);
									}                                    
								}

								//Draw state/flag
								PointF[] flag_arrow;
								PointF[] h3d_p;
								// Flags are drawn only for `_e68_` components whose `_e68_` object
								// is set, and only when `_f12e1_` reports that the current
								// `_f1198_` mode shows this flag.
								if (comp._f1579_ == _c8a_._f1577_._e68_ && comp._e68_ != null && _f12e1_(comp, _f162_, 0, 0, out h3d_p, out flag_arrow))
								{
									Color flag_clr = Color.Black;
									// The pen width is `_c81_._f1487_` times the zoom, and the
									// colour falls back to black when the layer colour is
									// Transparent.
									Pen flag_arrow_pen = _c81_._f14db_(!_cd2_._f1b04_(gcolor, Color.Transparent) ? gcolor : flag_clr, _c81_._f1487_ * _f162_);
									// The stem is drawn as a line, then the closed four-point
									// triangle from `_f12e1_` is filled.
									FTComponent._c8e_._c90_._s20_.DrawLine(g, flag_arrow_pen, flag_arrow[0], flag_arrow[1]);
									FTComponent._c8e_._c90_._s20_.FillPolygon(g, _c81_._f14de_(!_cd2_._f1b04_(gcolor, Color.Transparent) ? gcolor : flag_clr), h3d_p);
								}

								//Draw component internal links (glue)
								foreach (_ca3_ cn in comp) if (cn._f1539_.visible)
									{
										// Enumerating a component yields its `_ca3_` pins; hidden
										// pins draw nothing, including their lines.
										cn.Draw(g, _f162_, new PointF(0, 0));

										_c86_ line = cn.line;
										// The line's own layer is checked with the same 0..255
										// rule. Unlike components, a null layer entry here counts
										// as visible.
										if (line != null && line._f1539_.point != null)
										{
											int llayer = line._f1539_.layer;
											if (llayer >= 0 && llayer <= 255)
											{
												if (Layers[llayer] == null || Layers[llayer].visible)
												{
													double lthickness = line._f1539_.thickness;
													Color lcolor = line._f1539_.color;
													if (Layers[llayer] != null)
													{
														// Thickness is overridden when the layer value is >=
														// 0, which is looser than the > 0 test used for
														// components. Colour is overridden only when it is
														// not Transparent.
														if (Layers[llayer]._f11dd_ >= 0) lthickness = Layers[llayer]._f11dd_;
														if (!_cd2_._f1b04_(Layers[llayer].color, Color.Transparent)) lcolor = Layers[llayer].color;
													}

													Pen p = _c81_._f14db_(_f162_, lcolor, _f162_ * lthickness, line._f1539_.style);
													// The line is anchored 5 units right and down from
													// the pin origin. The selection brush is passed only
													// when selection display is on and this line is
													// selected.
													line.Draw(g, p, new _s17_(cn.Origin.X + 5, cn.Origin.Y + 5), 1, 1, _f162_, new SizeF(0, 0), -1, show_selection && line._f1539_.state == _c86_._c88_.State.Selected ? _c81_._f15c_ : null);
												}
											}
										}
									}
							}
							catch
							{
							}

							//Restore original position
							comp._f1539_.origin = comp_origin;

						}

					// Normal completion returns true after the flag is restored and unused cached
					// images are purged.
					_c81_._f1475_ = old;
					_f11ef_(); //Purge unused cached images
					return true;
				}
				catch
				{                                       
				}

				// Reached only when an exception escapes the loop; the result is false, with the
				// same cleanup.
				_c81_._f1475_ = old;
				_f11ef_(); //Purge unused cached images
				return false;
			}
		}

		// Get flag information
		public bool _f12e1_(FTComponent comp, double _f162_, double _f1b6_, double _f1b7_, out PointF[] _f193_, out PointF[] draw_arrow_points)
		{
			// Any exception falls through to the null outputs and false.
			try
			{
				// Mode `_e45_` shows only flags whose `_f383_` is set; mode All shows every flag;
				// any other mode shows none.
				if ((comp._e68_._f383_ && (_f1198_ == _f1196_._e45_)) || (_f1198_ == _f1196_.All))
				{
					bool flipped = comp._e68_._f104c_;
					// A negative `_f17c_` mirrors the component vertically, so the flag direction
					// is inverted to match.
					if (comp._f1539_._f17c_ < 0) flipped = !flipped;

					// The sign of the flag length encodes direction; both sizes are then
					// multiplied by `_f1190_`.
					double flagrscale = flipped ? -8 : 8;
					double flagrwidth = 2;

					flagrscale *= _f1190_;
					flagrwidth *= _f1190_;

					// The extent is shrunk vertically by 5 scaled units on each side, width
					// unchanged. For example, height 40 at zoom 1 becomes 30.
					Rectangle extent = comp._f1539_._f15d8_(_f1b6_, _f1b7_, _f162_);
					_s18_ rect = new _s18_(extent);
					rect.Inflate(0 * _f162_, -5 * _f162_);
					// The rotated corners are taken from this rectangle. Corners 2 and 3 are used,
					// or 1 and 0 when `_f17b_` is negative, so a horizontal mirror moves the arrow
					// to the opposite edge.
					PointD[] rot = _c8a_._f1581_(rect, comp._f1539_.rotation);

					int ai = 2;
					int bi = 3;
					if (comp._f1539_._f17b_ < 0)
					{
						ai = 1;
						bi = 0;
					}

					// The stem runs between the two chosen corners of the shrunk rectangle.
					draw_arrow_points = new PointF[2];
					draw_arrow_points[0] = rot[ai]._f144b_();
					draw_arrow_points[1] = rot[bi]._f144b_();

					// Growing by 2 scaled units per side leaves the rectangle 3 units inside the
					// extent; the head is built on its corners.
					rect.Inflate(0, 2 * _f162_);
					rot = _c8a_._f1581_(rect, comp._f1539_.rotation);

					PointD[] h3dpnts = new PointD[3];

					// The head starts at one corner, chosen by `flipped`. The two base points are
					// moved ±width across and 0.8 × length along, after rotation. At `_f1190_`=1
					// and zoom 1, unflipped, the offsets are (-2, 6.4) and (2, 6.4).
					PointD temp = new PointD(flipped ? rot[ai] : rot[bi]);
					h3dpnts[0] = h3dpnts[1] = h3dpnts[2] = temp;
					h3dpnts[0].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(-flagrwidth * _f162_, flagrscale * _f162_ * 0.8)));
					h3dpnts[2].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(flagrwidth * _f162_, flagrscale * _f162_ * 0.8)));

					_f193_ = new PointF[4];
					// The fourth point repeats the first, so the polygon is closed.
					_f193_[0] = h3dpnts[0]._f144b_(); _f193_[1] = h3dpnts[1]._f144b_(); _f193_[2] = h3dpnts[2]._f144b_(); _f193_[3] = _f193_[0];
					return true;
				}
			}
			catch
			{
			}

			_f193_ = null;
			draw_arrow_points = null;
			return false;
		}

		/// <summary>
		/// Returns the four corners of an arrow rectangle for bit slot `bit`, placed around the
		/// centre of the component's extent and rotated with it. If an exception occurs, the array
		/// keeps its default (0,0) points.
		/// </summary>
		public PointF[] _f12e4_(FTComponent comp, int bit, double _f219_, double amplitude, double _f162_, double _f1b6_, double _f1b7_)
		{
			PointF[] arrow = new PointF[4];

			try
			{
				// `arw` and `arl` are the distances behind and ahead of the anchor, so the total
				// length is 12 × amplitude × `_f17b_`. `arh` is the half-height. The signs of
				// `_f17b_`/`_f17c_` mirror the arrow.
				double arw = 6 * comp._f1539_._f17b_;
				double arl = 12 * amplitude * comp._f1539_._f17b_ - arw;
				double arh = 6 * comp._f1539_._f17c_;

				arh *= _f1190_ * _f162_;
				arw *= _f1190_ * _f162_;
				arl *= _f1190_ * _f162_;

				Rectangle extent = comp._f1539_._f15d8_(_f1b6_, _f1b7_, _f162_);

				PointD child_center = new PointD(extent.Left + (extent.Width / 2), extent.Top + (extent.Height / 2));
				PointD[] arrow_points = new PointD[4];
				arrow_points[0] = child_center;
				arrow_points[1] = child_center;
				arrow_points[2] = child_center;
				arrow_points[3] = child_center;

				// `dx` = (18·bit − 63) units: bit 0 gives −63, bit 4 gives 9, bit 7 gives 63, so
				// slots 0..7 sit symmetrically about the centre. `dy` moves 15 units per step of
				// `_f219_`.
				double dx = ((18 * bit) - 72 + 9) * _f162_ * comp._f1539_._f17b_ * _f1190_;
				double dy = 15 * (double)_f219_ * _f162_ * comp._f1539_._f17c_ * _f1190_;

				// Corners are traced back-low, back-high, front-high, front-low. For example,
				// scale 1, amplitude 1, bit 4, `_f219_` 0 gives (3,6), (3,-6), (15,-6), (15,6)
				// before rotation.
				arrow_points[0].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(-arw + dx, arh + dy)));
				arrow_points[1].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(-arw + dx, -arh + dy)));
				arrow_points[2].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(arl + dx, -arh + dy)));
				arrow_points[3].Offset(_c8a_._f1580_(comp._f1539_.rotation, new PointD(arl + dx, arh + dy)));

				arrow[0] = arrow_points[0]._f144b_();
				arrow[1] = arrow_points[1]._f144b_();
				arrow[2] = arrow_points[2]._f144b_();
				arrow[3] = arrow_points[3]._f144b_();
			}
			catch
			{
			}


			return arrow;
		}

		/// <summary>
		/// With `only_check` set, returns true at the first selected pin, or pin whose line is
		/// selected, without changing anything. Otherwise it breaks those links and reports whether
		/// any link was cleared.
		/// </summary>
		public bool _f12e6_(bool only_check)
		{
			bool change = false;
			_c60_<FTComponent> remove_comp = new _c60_<FTComponent>(2, _f1190_);
			foreach (FTComponent comp in _f336_) foreach (_ca3_ pin in comp)
				{
					_ca3_ source_pin = pin;
					if (source_pin != null)
					{
						// A selected pin on a LineEnd component stands in for the LineEnd's own
						// pin pair. The connected pin of the first two in layer 0 is used, else
						// the second, and it becomes selected.
						if (source_pin.component._f1579_ == _c8a_._f1577_.LineEnd
							&& source_pin._f1539_.state == _ca3_._ca5_.State.Selected)
						{
							if (only_check) return true;

							_ca3_ p1 = source_pin.component._f1539_.Layers[0]._f16d5_[0];
							_ca3_ p2 = source_pin.component._f1539_.Layers[0]._f16d5_[1];
							source_pin = p1.connection != null ? p1 : p2;
							source_pin._f1539_.state = _ca3_._ca5_.State.Selected;
						}

						// `&&` binds tighter than `||`, so the test is: the pin is selected, or it
						// has a line that is selected.
						if (source_pin._f1539_.state == _ca3_._ca5_.State.Selected || source_pin.line != null && source_pin.line._f1539_.state == _c86_._c88_.State.Selected)
						{
							if (only_check) return true;

							_ca3_ source_pin1 = source_pin;
							// A connected pin without a line has its line stored on the partner
							// pin, so the partner is used.
							if (source_pin1.connection != null && source_pin1.line == null)
								source_pin1 = source_pin1.connection;

							if (source_pin1.line != null)
							{
								FTComponent comp1 = source_pin1.component;
								FTComponent comp2 = null;
								// Both ends drop their connection, so neither pin still points at
								// the other; the line reference is kept only on the source side
								// and is cleared too.
								if (source_pin1.connection != null)
								{
									comp2 = source_pin1.connection.component;
									source_pin1.connection.connection = null;
								}

								source_pin1.connection = null;
								source_pin1.line = null;
								change = true;

								// `_e67_` components left with an empty `_f1845_()` are queued.
								// They are removed from `_f336_` only after the scan over `_f336_`
								// has finished.
								if (comp1 != null && comp1._f1579_ == _c8a_._f1577_._e67_ && comp1._f1845_().Count < 1) remove_comp.Add(comp1);
								if (comp2 != null && comp2._f1579_ == _c8a_._f1577_._e67_ && comp2._f1845_().Count < 1) remove_comp.Add(comp2);

							}
						}
					}
				}
			// In check mode, reaching here means nothing selected was found.
			if (only_check) return false;
			foreach (FTComponent comp in remove_comp) _f336_.Remove(comp);

			return change;
		}

		public bool _f12e7_(_ce9_ prj, bool _faaa_)
		{
			// Attaches the project to the record just below the cursor, but only if that record
			// holds a component list; returns whether it did.
			int level = _f290_ - 1;

			if (_f126b_[level]._f336_ != null)
			{
				_f126b_[level]._f1269_ = prj;
				return true;
			}
			return false;
		}

		public int _f12e9_(string operation, bool _faaa_)
		{
			// The history array is allocated lazily with `_f1235_` slots.
			if (_f126b_ == null) _f126b_ = new _s15_[_f1235_];

			// Returns -1 and records nothing when the cursor is out of range or no pending data
			// was captured.
			if (_f290_ < 0 || _f290_ >= _f126b_.Length || pending_undo_data == null)
				return -1;

			// With 10 slots and the cursor at 9, slot 0's files are deleted, slots 1..9 move down
			// to 0..8 and the cursor becomes 8. The stale copy left in slot 9 is cleared by the
			// loop below.
			if (_f290_ == _f126b_.Length - 1) //Queue is full, shift all records down
			{
				if (_f126b_[0]._faa3_ != null && System.IO.File.Exists(_f126b_[0]._faa3_))
					System.IO.File.Delete(_f126b_[0]._faa3_);

				if (_f126b_[0]._faa4_ != null && System.IO.File.Exists(_f126b_[0]._faa4_))
					System.IO.File.Delete(_f126b_[0]._faa4_);

				for (int i = 1; i < _f126b_.Length; i++) _f126b_[i - 1] = _f126b_[i];
				_f290_--;
			}

			_f126b_[_f290_]._f336_ = pending_undo_data._f12c5_;
			_f126b_[_f290_]._f1190_ = pending_undo_data._f1190_;
			_f126b_[_f290_]._f126a_ = operation;
			// The modified flag from before this operation is stored, so stepping back to this
			// record can restore it.
			_f126b_[_f290_]._f1268_ = _f1281_;
			pending_undo_data = null;

			if (_faaa_) _f1281_ = true;

			// Files of the cursor slot and every later slot are deleted. Data and paths are
			// blanked only for slots after the cursor, which discards any redo records.
			for (int i = _f290_; i < _f1235_; i++)
			{
				if (_f126b_[i]._faa3_ != null && System.IO.File.Exists(_f126b_[i]._faa3_))
					System.IO.File.Delete(_f126b_[i]._faa3_);

				if (_f126b_[i]._faa4_ != null && System.IO.File.Exists(_f126b_[i]._faa4_))
					System.IO.File.Delete(_f126b_[i]._faa4_);

				if (i > _f290_)
				{
					_f126b_[i]._f336_ = null;
					_f126b_[i]._f126a_ = null;
					_f126b_[i]._faa3_ = null;
					_f126b_[i]._faa4_ = null;
					_f126b_[i]._f1268_ = false;
				}
			}

			// `_f126d_` becomes the new record count and the upper limit for redo. For example,
			// cursor 3 stores into slot 3 and returns 4.
			return _f126d_ = ++_f290_;
		}
		public string _f12ea_(int i)
		{
			// Only committed records below `_f126d_` have a name; anything else gives null.
			if (_f126b_ == null || i < 0 || i >= _f126b_.Length || i >= _f126d_)
				return null;

			return _f126b_[i]._f126a_;
		}

		public int _fb44_(int new_level, string _fb8c_, ref _ce9_ _f1273_)
		{
			// Needs at least one record behind the cursor; otherwise returns -1.
			if (_f126b_ == null || _f290_ < 1) return -1;

			lock (this)
			{
				_c60_<FTComponent> old_comps = _f336_;

				// The live state is saved into the cursor slot first, so moving back later returns
				// to exactly this state.
				_f126b_[_f290_]._f336_ = _f336_;
				_f126b_[_f290_]._f1190_ = _f1190_;
				_f126b_[_f290_]._f1268_ = _f1281_;
				_f126b_[_f290_]._f1269_ = _f1273_;

				_f336_ = _f126b_[_f290_ = new_level]._f336_;
				_f1273_ = _f126b_[_f290_]._f1269_;

				// The project is reloaded through `_f1277_` only when none is cached and the
				// record has a stored path. The component list is reloaded through `_f1276_` when
				// missing.
				if (_f1273_ == null && _f126b_[_f290_]._faa4_ != null)
					_f1273_ = _f1277_(_f290_, _fb8c_);

				if (_f336_ == null) _f336_ = _f1276_(_f290_);

				// If loading fails, the previous list stays active after logging. The cursor and
				// `_f1190_` still move to the requested level.
				if (_f336_ == null)
				{
					_cd5_.Error("_f336_ == null");
					_f336_ = old_comps;
				}

				_f1190_ = _f126b_[new_level]._f1190_;

				// The modified flag is cleared only when the new level equals `_f126c_`.
				_f1281_ = _f290_ == _f126c_ ? false : true;

				_f127f_();
			}
			return _f290_;
		}
		public int _fb44_(int new_level)
		{
			_ce9_ prj = null;
			return _fb44_(new_level, null, ref prj);
		}

		public _c60_<FTComponent> _f12eb_()
		{
			// Puts back the component list and `_f1190_` captured as pending, and consumes them.
			// Returns null when nothing is pending.
			if (pending_undo_data != null)
			{
				_f336_ = pending_undo_data._f12c5_;
				_f1190_ = pending_undo_data._f1190_;
				pending_undo_data = null;

				return _f336_;
			}
			return null;
		}
		public void _f12ec_() { pending_undo_data = null; } //Cancel last undo

		public int _fb45_(int new_level, string _fb8c_, ref _ce9_ _f1273_)
		{
			// The mirror of the previous `_fb44_`, but it needs the cursor below `_f126d_`,
			// meaning a later record exists to move to.
			if (_f126b_ == null || _f290_ >= _f126d_) return -1;

			lock (this)
			{
				_c60_<FTComponent> old_comps = _f336_;

				_f126b_[_f290_]._f336_ = _f336_;
				_f126b_[_f290_]._f1190_ = _f1190_;
				_f126b_[_f290_]._f1268_ = _f1281_;
				_f126b_[_f290_]._f1269_ = _f1273_;

				_f336_ = _f126b_[_f290_ = new_level]._f336_;
				_f1273_ = _f126b_[_f290_]._f1269_;

				if (_f1273_ == null && _f126b_[_f290_]._faa4_ != null)
					_f1273_ = _f1277_(_f290_, _fb8c_);

				if (_f336_ == null) _f336_ = _f1276_(_f290_);
				if (_f336_ == null)
				{
					_cd5_.Error("_f336_ == null");
					_f336_ = old_comps;
				}

				_f1190_ = _f126b_[new_level]._f1190_;

				_f1281_ = _f290_ == _f126c_ ? false : true;

				_f127f_();
			}
			return _f290_;
		}

		public int _fb45_(int new_level)
		{
			_ce9_ prj = null;
			return _fb45_(new_level, null, ref prj);
		}
		#endregion

		#region Formulas

		/// <summary>
		/// Resolves each formula reference name in `text` to a value string and an ID. It returns
		/// null unless at least one entry resolves; in that case `_f15f8_` is replaced by the new
		/// IDs, with -1 for each unresolved entry.
		/// </summary>
		static string[] _f12ed_(System.Collections.Hashtable references, FTComponent comp, string[] text, string[] values, DesignationFormat fmt, string _fe1a_, string _f32a_, string _f32b_, ref long[] _f15f8_)
		{
			if (references != null && references.Count > 0 && text != null && text.Length > 0)
			{
				bool changed = false;
				long[] ids = new long[text.Length];
				string[] nums = new string[text.Length];
				for (int i = 0; i < text.Length; i++)
				{
					// A value supplied by the caller wins when the component's `_f172f_._f15f8_`
					// covers this index. Its ID is taken from the incoming `_f15f8_` array.
					if (values != null && values.Length > i && values[i] != null && comp._f1539_._f172f_._f15f8_ != null && comp._f1539_._f172f_._f15f8_.Length > i)
					{
						ids[i] = _f15f8_[i];
						nums[i] = values[i];
						changed = true;
					}
					else
					{
						string match = text[i];
						bool matched = false;

						// The object in `_f17e3_` is searched first. A name ending in
						// `_cd0_._f1ac8_` yields its designation; a name ending in "." plus a
						// variable name yields that variable's value.
						if (comp._f17e3_ != null)
						{
							if (comp._f17e3_ is FTComponent)
							{
								FTComponent fcomp = (FTComponent)comp._f17e3_;
								if (match.EndsWith(_cd0_._f1ac8_))
								{
									// If `_f17f6_._f17ef_` is set, the designation is formatted
									// through `_f17fc_`; otherwise the plain designation is used.
									if (fcomp._f17f6_._f17ef_) nums[i] = fcomp._f17fc_(fmt, _fe1a_, _f32a_, _f32b_);
									else nums[i] = fcomp.designation;
									ids[i] = fcomp.ID;
									matched = true;
								}
								else
								{
									foreach (FTComponent._c97_ cvar in fcomp._f17e4_)
										if (match.EndsWith("." + cvar.name))
										{
											// An empty variable is skipped when `references` has
											// an entry for the name, so the references lookup
											// below supplies the value instead.
											if ((cvar.value == null || cvar.value.Length <= 0) &&
												(references[match] != null)) break;
											nums[i] = cvar.value; ids[i] = cvar.ID;
											matched = true;
											break;
										}
								}
							}
							else if (comp._f17e3_ is _ca3_)
							{
								_ca3_ cnn = (_ca3_)comp._f17e3_;
								if (cnn.component != null && match.EndsWith(_cd0_._f1ac8_))
								{
									nums[i] = cnn.designation; ids[i] = cnn.ID; matched = true;
								}
							}
							else if (comp._f17e3_ is _c86_)
							{
								_c86_ ln = (_c86_)comp._f17e3_;
								if (match.EndsWith(_cd0_._f1ac8_))
								{
									nums[i] = ln.designation; ids[i] = ln.ID; matched = true;
								}
								else
								{
									foreach (FTComponent._c97_ cvar in ln._f17e4_)
										if (match.EndsWith("." + cvar.name))
										{
											if ((cvar.value == null || cvar.value.Length <= 0) &&
												(references[match] != null)) break;
											nums[i] = cvar.value; ids[i] = cvar.ID;
											matched = true;
											break;
										}
								}
							}
						}

						if (!matched)
						{
							// Entries in `references` must be `List<_c8a_._c8b_>`; an entry of
							// another type makes this cast throw.
							System.Collections.Generic.List<_c8a_._c8b_> ar = (System.Collections.Generic.List<_c8a_._c8b_>)references[match];
							if (ar != null && ar.Count > 0)
							{
								// Prefers the entry whose `_f157b_` equals the ID stored last
								// time, otherwise the first. For example, stored ID 42 with list
								// IDs [7, 42] gives index 1.
								int idx = 0;
								if (_f15f8_ != null && _f15f8_.Length > i && _f15f8_[i] >= 0)
									for (int j = 0; j < ar.Count; j++)
										if (ar[j]._f157b_ == _f15f8_[i]) { idx = j; break; }

								_c8a_._c8b_ fref = ar[idx];
								if (fref != null && fref.text != null)
								{
									nums[i] = fref.text; ids[i] = fref._f157b_;
									matched = true;
								}
							}


							if (!matched)
							{
								// Last, the component's own variables are tried: by exact name, by
								// ID for a name starting with "~", or by ID after dropping the dot
								// from ".~".
								foreach (FTComponent._c97_ cvar in comp._f17e4_)
								{
									if (cvar.name == match || (match.StartsWith("~") && cvar.id == match || match.StartsWith(".~") && cvar.id == match.Substring(1)))
									{
										nums[i] = cvar.value; ids[i] = cvar.ID;
										matched = true;
										break;
									}
								}
							}

							if (!matched) ids[i] = -1;
						}

						// One match anywhere is enough for the method to return results.
						changed = changed ? true : matched;
					}
				}


				if (changed)
				{
					_f15f8_ = ids;
					return nums;
				}
			}
			return null;
		}

		public string _f12ef_(string name)
		{
			// Returns the value of the first variable in `_f1838_` with this name, or null if none
			// matches or the list is absent.
			if (_f1838_ != null)
				foreach (FTComponent._c97_ cvar in _f1838_)
					if (cvar.name == name)
						return cvar.value;

			return null;
		}

		public static _c60_<FTComponent> _f12fa_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj, string _fb40_, List<_cf4_._cf8_> _f831_, System.Collections.Generic.Dictionary<string, string> translations, out bool change, BackgroundWorker _f165f_)
		{
			// All work is done by `_f1261_`; the same list object is returned and `change` reports
			// its result.
			change = _f1261_(comps, _f831_, _fb40_, _f165f_);
			return comps;
		}

		/// <summary>
		/// For every table component, rebuilds `_f172f_._f12fc_` as tab-separated lines: a header
		/// row, then one row per circuit. It returns null when cancelled.
		/// </summary>
		public static _c60_<FTComponent> _f12fb_(_c60_<FTComponent> comps, _c5f_ _fa9e_, _ce9_ prj, List<_cf4_._cf8_> _f831_, System.Collections.Generic.Dictionary<string, string> translations, BackgroundWorker _f165f_)
		{
			foreach (FTComponent comp in comps)
			{
				// An exception in one table is swallowed, and the next component is still
				// processed.
				try
				{
					if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1601_ && comp._f1539_._f172f_._f1244_ != null)
					{
						if (_f165f_ != null && _f165f_.CancellationPending) return null;

						{
							// The two selection lists are kept in step. If the ID list exists, the
							// name list is rebuilt from it; otherwise the ID list is rebuilt from
							// names matched through `_f1be0_` or `_f1be1_`.
							if (comp._f1539_._f172f_._f1244_._f11ff_ != null) //Convert from _f11ff_ to _f11fe_
							{
								if (comp._f1539_._f172f_._f1244_._f11fe_ == null) comp._f1539_._f172f_._f1244_._f11fe_ = new List<string>();
								else comp._f1539_._f172f_._f1244_._f11fe_.Clear();

								if (prj != null && prj._f1bf4_ != null)
									foreach (_c5f_ c in prj._f1bf4_)
									{
										try
										{
											if (comp._f1539_._f172f_._f1244_._f11ff_.Contains(c.ID))
												comp._f1539_._f172f_._f1244_._f11fe_.Add(prj._f1bf4_._f1be0_(c));
										}
										catch
										{
										}
									}
								try
								{
									// `_fa9e_` is handled separately only when it is not part of
									// the project collection.
									if (prj == null || prj._f1bf4_ == null || !prj._f1bf4_._f1202_(_fa9e_))
										if (comp._f1539_._f172f_._f1244_._f11ff_.Contains(_fa9e_.ID)) comp._f1539_._f172f_._f1244_._f11fe_.Add(_fa9e_._f123d_);
								}
								catch
								{
								}
							}
							else if (comp._f1539_._f172f_._f1244_._f11fe_ != null)
							{
								comp._f1539_._f172f_._f1244_._f11ff_ = new List<long>();

								if (prj != null && prj._f1bf4_ != null)
									foreach (_c5f_ c in prj._f1bf4_)
									{
										try
										{
											if (comp._f1539_._f172f_._f1244_._f11fe_.Contains(prj._f1bf4_._f1be0_(c))) comp._f1539_._f172f_._f1244_._f11ff_.Add(c.ID);
											else if (comp._f1539_._f172f_._f1244_._f11fe_.Contains(prj._f1bf4_._f1be1_(c))) comp._f1539_._f172f_._f1244_._f11ff_.Add(c.ID);
										}
										catch
										{
										}
									}

								try
								{
									if (prj == null || prj._f1bf4_ == null || !prj._f1bf4_._f1202_(_fa9e_))
										if (comp._f1539_._f172f_._f1244_._f11fe_.Contains(_fa9e_._f123d_) || comp._f1539_._f172f_._f1244_._f11fe_.Contains(_fa9e_.description))
											comp._f1539_._f172f_._f1244_._f11ff_.Add(_fa9e_.ID);
								}
								catch
								{
								}
							}

							List<string> wlines = new List<string>();

							string wff = _fa9e_._f125b_(prj);
							List<_c5f_> wccirc;
							// Column names and the circuits to tabulate both come from `_f121e_`;
							// column `_cd0_._f1ac0_` is removed.
							List<string> whh = comp._f1539_._f172f_._f1244_._f121e_(_fa9e_, prj, _fa9e_._f125b_(prj), out wccirc);
							whh.Remove(_cd0_._f1ac0_);
							System.Text.StringBuilder wss = new StringBuilder();

							int wd = 0;

							// Each column index is stored under both its raw name and its
							// `_f14bd_`-converted name, so either form finds the column.
							System.Collections.Hashtable iorder = new System.Collections.Hashtable(whh.Count);
							foreach (string d in whh)
							{
								iorder[_c81_._f14bd_(d, wff)] = wd;
								iorder[d] = wd++;
								string s = d;

								wss.Append(_c81_._f14bd_(s, wff) + "\t");
							}
							wlines.Add(wss.ToString().TrimEnd(new char[] { '\t' }));

							Hashtable wttypecounter = new Hashtable();

							List<string[]> rows = new List<string[]>();
							// `_f12f1_` appends the rows for each circuit into `rows`.
							foreach (_c5f_ c in wccirc) _f12f1_(c, whh, iorder, wttypecounter, rows, _f831_, comp._f1539_._f172f_._f1244_._f1217_, translations);

							int isort = -1;
							// Rows are sorted only when the sort column names a known column,
							// using comparer `_c71_` with that column index and two flags from
							// `_f1244_`.
							if (isort < 0 && comp._f1539_._f172f_._f1244_._f1215_ != null && iorder.ContainsKey(comp._f1539_._f172f_._f1244_._f1215_))
							{
								try
								{
									isort = (int)iorder[comp._f1539_._f172f_._f1244_._f1215_];
									IComparer<string[]> rc = new _c71_(isort,
										comp._f1539_._f172f_._f1244_._f1216_, comp._f1539_._f172f_._f1244_._f1218_);
									rows.Sort(rc);
								}
								catch
								{
								}

								try
								{
									// The `_cd0_._f1ac2_` column is renumbered 1..n in the sorted
									// order; this happens only inside the sort branch.
									if (iorder.Contains(_cd0_._f1ac2_))
									{
										int ii = (int)iorder[_cd0_._f1ac2_];
										if (ii >= 0)
										{
											int j = 1;
											foreach (string[] row in rows)
											{
												row[ii] = j.ToString();
												j++;
											}
										}
									}
								}
								catch
								{
								}
							}

							foreach (string[] row in rows)
								wlines.Add(string.Join("\t", row).TrimEnd(new char[] { '\t' }));

							comp._f1539_._f172f_._f12fc_ = wlines.ToArray();

							comp._f1539_._f172f_.font_name = comp._f1539_._f172f_._f1244_.font_name;
							comp._f1539_._f172f_._f6e4_ = comp._f1539_._f172f_._f1244_._f6e4_;
							comp._f1539_._f172f_.height = comp._f1539_._f172f_._f1244_._f6e3_;
							comp._f1539_._f172f_.color = comp._f1539_._f172f_._f1244_._f6e5_;
							// The alignments from the table settings apply only while `_f15cb_()`
							// runs, then are set back to Left/Top.
							comp._f1539_._f172f_._f15fc_ = (FTComponent._c8e_._f15b8_)(comp._f1539_._f172f_._f1244_._f6e7_ ? 2 : 1);
							comp._f1539_._f172f_._f15fd_ = (FTComponent._c8e_._f15b9_)(comp._f1539_._f172f_._f1244_._f6e8_ ? 2 : 1);
							comp._f1539_._f15cb_();
							comp._f1539_._f172f_._f15fc_ = FTComponent._c8e_._f15b8_.Left;
							comp._f1539_._f172f_._f15fd_ = FTComponent._c8e_._f15b9_.Top;

						}

					}//If Table
				}
				catch
				{
				}
			}

			return comps;
		}
		#endregion

		public static void _f1303_(FTComponent[] comps, _c5f_ circ, _ce9_ prj, BackgroundWorker _f165f_)
		{
			// Locks the circuit, then points each `_e68_` component at the matching position in
			// its destination. The search tries this circuit first, then the project when the
			// circuit belongs to it.
			lock (circ)
			{
				foreach (FTComponent comp in comps)
				{
					if (_f165f_ != null && _f165f_.CancellationPending) return;
					if (comp._f1579_ == _c8a_._f1577_._e68_ && comp._e68_ != null)
					{
						_c5f_ circuit = circ;
						FTComponent dest_comp = circ._fcb2_(comp._e68_._f1808_, prj);
						if (dest_comp == null && prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
							dest_comp = prj._fcb2_(comp._e68_._f1808_, out circuit);

						if (dest_comp != null && circuit != null)
						{
							if (dest_comp._e69_ != null && dest_comp._e69_.terminals != null)
							{
								int test_id = dest_comp._e69_._f180d_(comp.ID);
								// A position of zero or less from `_f180d_`, or a missing
								// destination, leaves the position at 0.
								if (test_id > 0) comp._e68_.position = test_id;
								else comp._e68_.position = 0;
							}
						}
						else comp._e68_.position = 0;

					}
				}
			}
		}
	} //public class _c5f_
} //namespace GalriVia
