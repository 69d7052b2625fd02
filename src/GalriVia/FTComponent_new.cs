using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia {
	public partial class FTComponent : _c8a_, System.Collections.IEnumerable {
		public partial class _c8e_ 
			{
			/// <summary>
			/// Recalculates the extent, moves the layers so that their origins are at the center, 
			/// and alters the origin of this to maintain the position overall
			/// </summary>
			public void _f15dd_() {
				// Rotation and both scales are cleared first so the layers are re-centred and the
				// bounds measured in the unrotated, unscaled frame; they are restored straight
				// after, and any exception leaves the component unchanged past the point it was
				// thrown.
				try {
					double rot = rotation, oldsx = _f17b_, oldsy = _f17c_;
					rotation = 0;
					_f17b_ = 1;
					_f17c_ = 1;
					foreach (FTComponent._c8e_._c90_ layer in Layers) if (layer != null) layer._f15f1_();
					_s18_ bounds = _f1290_();
					_f17b_ = oldsx;
					_f17c_ = oldsy;
					rotation = rot;
					// Distances from the old origin to the near and far edges of the new bounds,
					// per axis; their mean is how far the layers must shift to be centred.
					double oldx_offy = origin.X - bounds.X, oldx_offh = oldx_offy + extent.Width - bounds.Width;
					double oldy_offy = origin.Y - bounds.Y, oldy_offh = oldy_offy + extent.Height - bounds.Height;
					// The side whose edge lies closer to the old origin is chosen as the anchor,
					// so that edge keeps its drawn position while the extent changes.
					double xside = Math.Abs(oldx_offy) < Math.Abs(oldx_offh) ? -1 : 1;
					double yside = Math.Abs(oldy_offy) < Math.Abs(oldy_offh) ? -1 : 1;
					PointD oldcenter = center;
					// Anchor on the old extent, taken from the old center and scaled by the
					// current scale factors, e.g. center.X 50, width 20, scale 2, xside -1 gives
					// 30.
					double anchor_x = oldcenter.X + xside * (extent.Width / 2) * _f17b_, anchor_y = oldcenter.Y + yside * (extent.Height / 2) * _f17c_;
					// The same anchor on the new bounds; the difference between the two anchors
					// becomes the shift applied to the new origin.
					double new_anchor_x = bounds.X + bounds.Width / 2 + xside * bounds.Width / 2 * _f17b_;
					double new_anchor_y = bounds.Y + bounds.Height / 2 + yside * bounds.Height / 2 * _f17c_;
					double offset_x = anchor_x - new_anchor_x, offset_y = anchor_y - new_anchor_y;
					// Center is read again after the extent is set, so the rotation correction
					// below compares it with the center before the change.
					oldcenter = center;
					extent = bounds._f1454_;
					// Every layer is moved by the same amount, so the layers keep their positions
					// relative to each other.
					foreach (FTComponent._c8e_._c90_ layer in Layers) if (layer != null) layer._f16be_((oldx_offy + oldx_offh) / 2, (oldy_offy + oldy_offh) / 2);
					origin = new PointD(bounds.X + offset_x, bounds.Y + offset_y);
					// With a rotation, changing the extent moves the pivot; the center offset is
					// rotated and the origin corrected so the drawing stays still on screen.
					if (!_cd2_._f1b02_(rotation) && !_cd2_._f1b01_(oldcenter, center)) {
						double off_x = center.X - oldcenter.X, off_y = center.Y - oldcenter.Y;
						double rx = FTComponent._f157e_(1, rotation, off_x, off_y), ry = FTComponent._f157e_(0, rotation, off_x, off_y);
						origin.Offset(-off_x + rx, -off_y + ry);
					}
				} catch {
				}
			}
			/// <summary>  Creates a new plain layer and gives it the supplied objects
			/// Use this when creating a component programmatically 
			/// </summary>
			/// <param name="prims"></param> The new contents of the layer
			/// <param name="layer_name"></param> The name of the layer.
			/// The layer is matched by name if it already exists, or created if not
			/// 'default0' or null will use the first layer, or an empty one.
			/// <param name="add_count"></param> if not prims.Length, will mask some of the new prims
			/// 
			public bool _f16f6_(_c90_._s20_[] _f170f_, string _f11df_, int add_count) {
				// A null layer array, a null name or the name "default0" always targets index 0.
				if (Layers == null || _f11df_ == null || _f11df_ == "default0") return _f16f6_(_f170f_, 0, add_count);
				for (int i = 0; i < Layers.Length; i++) if (Layers[i] != null && Layers[i].name == _f11df_) return _f16f6_(_f170f_, i, add_count);
				// An unmatched name appends a new layer, which is assumed to land at the last
				// index.
				this._f15d0_(_f11df_);
				return _f16f6_(_f170f_, Layers.Length - 1, add_count);
			}
			public bool _f16f6_(_c90_._s20_[] _f170f_, int num, int add_count) {
				// make sure the array is big enough for the layer
				if (Layers == null) Layers = new FTComponent._c8e_._c90_[num + 1];
				// Growing keeps the existing layers at their indexes; new slots stay null until
				// filled.
				if (Layers.Length < num + 1) {
					FTComponent._c8e_._c90_[] bigger = new FTComponent._c8e_._c90_[num + 1];
					Layers.CopyTo(bigger, 0);
					Layers = bigger;
				}
				// create the layer if it doesn't exist
				if (Layers[num] == null) Layers[num] = new _c90_();
				// A layer that already has contents is refused; callers that replace contents
				// clear the layer first.
				if (Layers[num]._f16ef_ > 0) {
					_cd5_.Error("layer[num].get_count > 0");
					return false;
				}
				// name the layer if it has no name
				if (Layers[num].name == null) {
					// Unnamed layers are called "default" at index 0 and "defaultN" otherwise,
					// e.g. "default3", to match the name lookup.
					Layers[num].name = "default";
					if (num > 0) Layers[num].name += num.ToString();
				}
				// When add_count equals the array length the whole array is given; otherwise only
				// add_count items are used.
				if (_f170f_.Length == add_count) return Layers[num]._f16f5_(_f170f_);
				return Layers[num]._f16f5_(_f170f_, add_count);
			}
			public bool _f16f6_(_c90_._s20_[] _f170f_, int num) { return _f16f6_(_f170f_, num, _f170f_.Length); }
			/// <summary>  Add objects to an existing layer, as returned by Layer(index).
			/// Could be used similarly with Components.Layer("layer_name")
			/// </summary>
			/// <param name="num"></param> Index of an existing layer
			/// 
			public bool _f16f5_(_c90_._s20_[] _f170f_, int num) {
				// Clearing first lets the add below pass its non-empty check, so this call
				// replaces the layer contents.
				if (Layers.Length > num && Layers[num] != null && Layers[num]._f16ef_ > 0) Layers[num]._f16f2_();
				return _f16f6_(_f170f_, num, _f170f_.Length);
			}
			public bool _f16f5_(_c90_._s20_[] _f170f_, int num, Color col, double thickness) {
				// Each shape is cloned before its colour and thickness are changed, so the
				// caller's array keeps its values.
				System.Collections.Generic.List<FTComponent._c8e_._c90_._s20_> recoloured = new System.Collections.Generic.List<FTComponent._c8e_._c90_._s20_>(_f170f_.Length);
				foreach (FTComponent._c8e_._c90_._s20_ p in _f170f_) {
					FTComponent._c8e_._c90_._s20_ copy = p.Clone();
					copy.color = col;
					copy.thickness = thickness;
					recoloured.Add(copy);
				}
				if (Layers.Length > num && Layers[num] != null && Layers[num]._f16ef_ > 0) Layers[num]._f16f2_();
				// The count is the input length, so every recoloured copy is added.
				return _f16f6_(recoloured.ToArray(), num, _f170f_.Length);
			}
			/// <summary>
			/// Shallow copy first; the two cleared references are never shared with the copy, and
			/// text or layers are then copied separately.
			/// </summary>
			public _c8e_ Clone(bool copy_primitives, bool new_id) {
				_c8e_ copy = (_c8e_)MemberwiseClone();
				copy._f15a4_ = null;
				copy._f15a5_ = null;
				// A text component copies only its text block; the layers keep the shallow-copied
				// reference.
				if (_f172f_ != null) copy._f172f_ = _f172f_.Clone(copy_primitives);
				else if (Layers != null) {
					copy.Layers = new FTComponent._c8e_._c90_[Layers.Length];
					for (int i = 0; i < Layers.Length; i++)
						if (Layers[i] != null) copy.Layers[i] = Layers[i].Clone(copy_primitives, new_id);
				}
				return copy;
			}
			/// <summary>
			/// Draws one shape in a given colour by changing its colour for the call and then
			/// putting the old colour back.
			/// </summary>
			public bool _f1730_(Graphics g, _c90_ layer, _c90_._s20_ prim, Color color, double _fa0_, PointF _fe9_, _c90_._c91_ options) {
				if (_f172f_ != null) _f172f_.Draw(g, origin, new _s17_(extent.Width, extent.Height), _f17b_, _f17c_, rotation, _fa0_, _fe9_, color, options._f16ed_);
				else {
					Color oldcol = prim._f1473_;
					prim._f1473_ = color;
					layer.Draw(g, prim, origin, new PointD(extent.Width / 2, extent.Height / 2), _f17b_, _f17c_, rotation, _fa0_, _fe9_, options);
					prim._f1473_ = oldcol;
				}
				return true;
			}
			public bool _f1731_(Graphics g, _c90_ layer, double _fa0_, PointF _fe9_, _c90_._c91_ options) {
				if (_f172f_ != null) _f172f_.Draw(g, origin, new _s17_(extent.Width, extent.Height), _f17b_, _f17c_, rotation, _fa0_, _fe9_, color, options._f16ed_);
				else layer.Draw(g, origin, new PointD(extent.Width / 2, extent.Height / 2), _f17b_, _f17c_, rotation, _fa0_, _fe9_, options, color);
				return true;
			}
			/// <summary>  Draw all this component's layers, with the specified options and highlight colour
			/// The highlight colour applies to _c8b_, but not to subflowsheets that are not marked as plain.
			/// Returns false to indicate an error.
			/// </summary>
			/// <param name="g"></param> Graphics to draw on
			/// <param name="_fa0_"></param> Zoom level
			/// <param name="_fe9_"></param> Scroll amount (in pixels)
			/// <param name="options"></param> Drawing options (especially the plotter bit)
			/// 
			public bool Draw(Graphics g, double _fa0_, PointF _fe9_, _c90_._c91_ options) {
				if (!visible) return false;
				Color drawColor = this.color;
				// A non-transparent colour on the linked item replaces this component's own
				// colour.
				if (_f15a5_ != null && !_cd2_._f1b04_(_f15a5_.color, Color.Transparent)) drawColor = _f15a8_().color;
				if (_f172f_ != null) {
					// A non-transparent colour in the options wins over everything; otherwise,
					// when that option flag is set, black text is drawn white.
					if (!_cd2_._f1b04_(options._f9c5_, Color.Transparent)) drawColor = options._f9c5_;
					else if (options._f150_ && _cd2_._f1b04_(_f172f_.color, Color.Black)) drawColor = Color.White;
					_f172f_.Draw(g, origin, new _s17_(extent.Width, extent.Height), _f17b_, _f17c_, rotation, _fa0_, _fe9_, drawColor, options._f16ed_);
				} else if (Layers != null) {
					for (int i = 0; i < Layers.Length; i++) if (Layers[i] != null && Layers[i].visible) {
							double sx = _f17b_, sy = _f17c_, r = rotation;
							if (options._f16eb_ != null) {
								// Per-layer option tables are picked by layer name and cleared for
								// layers with no entry, so a table never carries over from the
								// layer before.
								if (options._f16eb_.ContainsKey(Layers[i].name)) options._f11e0_ = (System.Collections.Hashtable)options._f16eb_[Layers[i].name];
								else options._f11e0_ = null;
							}
							// Layers with this flag are drawn without the component's scale and
							// rotation.
							if (Layers[i]._f16da_) { sx = sy = 1; r = 0; }
							Layers[i].Draw(g, origin, new PointD(extent.Width / 2, extent.Height / 2), sx, sy, r, _fa0_, _fe9_, options, drawColor);
						}
				}
				// A text-only component returns false here even though it has been drawn.
				return Layers != null;
			}
			/// <summary>
			/// The value lives on shared default options only for this call and is set back to 1
			/// afterwards.
			/// </summary>
			public bool Draw(Graphics g, double _fa0_, PointF _fe9_, double _f1190_) {
				_c90_._f16ee_._f1190_ = _f1190_;
				bool ok = this.Draw(g, _fa0_, _fe9_, _c90_._f16ee_);
				_c90_._f16ee_._f1190_ = 1;
				return ok;
			}
			/// <summary>  Returns the _c8b_ bounding box for this component.
			/// If layers contains switched subflowsheets, it may not be the same for all layers
			/// The bounding box is the minimum coordinates from x, y, x+w, and y+h for all primitives, where these
			/// coordinates are in effect relative to the origin of the component itself (rotated, scaled, etc.)
			/// The origin of the component may or may not be part of the bounding box.
			/// </summary>
			/// <param name="options"></param> Allows for text with special layouts which stops it being word-wrapped
			/// Only applies to colums of values. May also apply to other text layouts some day.
			public _s18_ _f1290_(_c90_._c91_ options) {
				_s18_ r;
				r = new _s18_();
				// Extreme starting values let the first layer set the box; if they are still
				// unchanged no visible layer gave bounds.
				double minx = 1e12, miny = 1e12, maxx = -1e12, maxy = -1e12;
				if (_f15a4_ != null) {
					foreach (FTComponent._c8e_ c in _f15a4_) {
						_s18_ bounds = c._f1290_(options);
						// The first child box with zero width is replaced by the next one rather
						// than combined.
						if (r.Width == 0) r = bounds;
						else r.Combine(bounds);
					}
					return r;
				}
				if (_f172f_ != null) {
					double w = extent.Width, h = extent.Height;
					minx = -w / 2; miny = -h / 2;
					maxx = minx + w; maxy = miny + h;
					// The box is narrowed only when the x scale is non-zero, because the measured
					// width is divided by it.
					if (options._f16e0_ && !_cd2_._f1b02_(_f17b_)) {
						// some layouts may need to be word-wrapped to extent.Width of the component to appear correctly
						// the adjusted bounds allow the drawing to know the square area it should wrap to
						// Only done for the drawn size, not for printing in scales etc.
						double oldHeight = _f172f_.height;
						// The text height is scaled for measuring and then restored, so the stored
						// height stays in component units.
						_f172f_.height *= Math.Abs(_f17c_);
						_s18_ textbounds = _f172f_._f1608_(new PointD(minx, miny));
						_f172f_.height = oldHeight;
						textbounds.Width /= Math.Abs(_f17b_);
						// A narrower text box is fitted to its alignment, e.g. width 100, text 60,
						// centred gives 20 off each side.
						if (textbounds.Width < w)
							if (_f172f_._f15fc_ == _c8e_._f15b8_.Left) maxx = minx + textbounds.Width;
							else if (_f172f_._f15fc_ == _c8e_._f15b8_.Right) minx = maxx - textbounds.Width;
							else if (_f172f_._f15fc_ == _c8e_._f15b8_.Center) {
								double dx = (w - textbounds.Width) / 2;
								minx += dx; maxx -= dx;
							}
					}
				} else {
					if (Layers != null) {
						for (int l = 0; l < Layers.Length; l++) if (Layers[l] != null && Layers[l].visible) {
								_s18_ lb = Layers[l]._f1290_(options);
								minx = Math.Min(minx, lb.X); miny = Math.Min(miny, lb.Y);
								maxx = Math.Max(maxx, lb.X + lb.Width); maxy = Math.Max(maxy, lb.Y + lb.Height);
							}
					}
					// With no visible layers the box collapses to a zero-size box at the component
					// center.
					if (minx >= 1e12 - 1) { minx = miny = maxx = maxy = 0; }
				}
				minx *= _f17b_;
				miny *= _f17c_;
				maxx *= _f17b_;
				maxy *= _f17c_;
				// Rotations under 0.01 are handled as none; otherwise all four corners are rotated
				// and the box is taken around them.
				if (Math.Abs(rotation * 100) >= 1) {
					double iso_x, iso_y;
					// scale and rotate the outside bounds
					iso_x = _f157e_(1, rotation, minx, miny);
					iso_y = _f157e_(0, rotation, minx, miny);
					double iso2_x = _f157e_(1, rotation, maxx, maxy), iso2_y = _f157e_(0, rotation, maxx, maxy);
					double iso3_x = _f157e_(1, rotation, maxx, miny), iso3_y = _f157e_(0, rotation, maxx, miny);
					double iso4_x = _f157e_(1, rotation, minx, maxy), iso4_y = _f157e_(0, rotation, minx, maxy);
					minx = Math.Min(Math.Min(iso_x, iso2_x), Math.Min(iso3_x, iso4_x));
					maxx = Math.Max(Math.Max(iso_x, iso2_x), Math.Max(iso3_x, iso4_x));
					miny = Math.Min(Math.Min(iso_y, iso2_y), Math.Min(iso3_y, iso4_y));
					maxy = Math.Max(Math.Max(iso_y, iso2_y), Math.Max(iso3_y, iso4_y));
				} else if (_f17b_ < 0 || _f17c_ < 0) {
					double old_minx = Math.Min(minx, maxx);
					maxx = Math.Max(minx, maxx); minx = old_minx;
					double old_miny = Math.Min(miny, maxy);
					maxy = Math.Max(miny, maxy); miny = old_miny;
				}
				// Coordinates were relative to the component center, so origin plus half the
				// extent turns them into absolute ones.
				return new _s18_(minx + origin.X + extent.Width / 2, miny + origin.Y + extent.Height / 2, maxx - minx, maxy - miny);
			}
			/// <summary>  Equivalent to calling bounds(new _c8e_._c90_._c91_(true, true, true, true, true, true, true))
			/// </summary>
			public _s18_ _f1290_() {
				FTComponent._c8e_._c90_._c91_ options = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
				return _f1290_(options);
			}
			/// <summary>  The _c8b_ to draw on top of a component.
			/// Contains format and grammar information, as well as the text strings to print.
			/// </summary>
			public partial class _c8f_ {
				/// <summary>  Name of the text font to use, calls 'Arial' or 'Verdana'
				/// Should be one from _c8e_._c8f_._faa5_ if possible, though: these have support for Japanese Kanji like "MS Gothic"
				/// If not, use one installed on the system, and the text will be drawn with MS Gothic lower on the line, but complete.
				/// </summary>
				public string font_name = "Arial";
				public string _f9d5_;
				/// <summary>  An array of accepted fontnames for SHRINKST to substitute into component graphics text.
				/// Complete kit on _c8e_._c8f_._faa5_
				/// </summary>
				public string[] _f15f3_;
				private string[] _f15f4_;
				/// <summary>  An array of fontnames corresponding to the text returned by pointpick
				/// </summary>
				public string[] _f15f5_;
				public long[] _f15f8_;
				/// <summary>  Array of currently installed fontfamily names.
				/// Computed if not preset by the client app on startup in uc_Fluidraw5.cs:rgscroll.Setup::_f1106_
				/// Repeated fonts are excluded.
				/// </summary>
				public string[] _faa5_;
				/// <summary>  When true, drawing functions will always treat this as normal text, ignoring all other layout flags.
				/// </summary>
				public bool _f15f0_ = false;
				public bool _f37e_;
				/// <summary>  Used to store individual sections of text for the kinds of layout other than _f915_
				/// </summary>
				public _c5f_._c6e_ _f1244_ = null;
				/// <summary>  Used to store individual sections of text and coordinates for _f915_
				/// </summary>
				public _c5f_._c66_ _f15f9_ = null;
				/// <summary>  Used to store individual sections of text and coordinates for _f929_
				/// </summary>
				public _c5f_._c67_ _f15fa_ = null;
				/// <summary>  Parameters for a table (left[1-4] or right[1-4] flowsheet of a switching flowsheet)
				/// </summary>
				public _c5f_._c6c_ _f15fb_ = null;
				/// <summary>  Stores detailed positions for each of several overlapping tables
				/// </summary>
				public _c5f_._c6d_ SwitchingElementsTable = null;
				/// <summary>  NOH set to false when the input needs to be changed, so that at least
				/// one new parse will be done, and the _c8b_ will normally
				/// remain up-to-date until the user changes something again
				/// </summary>
				private _cab_ _f131_ = _c81_._f1475_ ? new _cab_() : null;
				private _s1f_ _f1606_ = new _s1f_();
				/// <summary>  If this is true, the alignments _f15fc_ and _f15fd_ are ignored.
				/// The text will be centred on the component origin.
				/// </summary>
				public bool _f15ef_ = true;
				/// <summary>  height of the text in the component's external coordinates
				/// </summary>
				public double height = 12;
				public FontStyle _f6e4_ = FontStyle.Regular;
				public Color color = Color.Black;

				/// <summary>  Horizontal alignment of text flowing left and down, or right and up,
				/// Or centre for _c5f_._c66_ and _c5f_._c67_.
				/// </summary>
				public _c8e_._f15b8_ _f15fc_ = _c8e_._f15b8_.Left;
				/// <summary>  Vertical baseline of text flowing down and left, or to the right and up.
				/// </summary>
				public _c8e_._f15b9_ _f15fd_ = _c8e_._f15b9_.Top;
				public _f15fe_ _f15ff_;
				public void _f15f1_() { _f1606_._f11eb_ = false; }
				public bool _f15f2_(double _fa0_, double _f529_, double _f52a_, double _f528_, Color color) {
					// The cached layout is reused only when it is marked valid and zoom, the three
					// other values and the colour all match the last draw.
					return _f131_ != null && _f1606_._f11eb_ && _cd2_._f1b01_(_f131_._fa0_, _fa0_) && _cd2_._f1b01_(_f131_._f529_, _f529_)
						&& _cd2_._f1b01_(_f131_._f52a_, _f52a_) && _cd2_._f1b04_(_f131_.color, color) && _cd2_._f1b01_(_f131_._f528_, _f528_);
				}
				public string[] _f12fc_ {
					get { return _f15f4_; }
					set {
						// Changing the text disposes of the cached object and marks the layout
						// stale, so the next draw parses again.
						_f15f4_ = value;
						if (_f1606_._f15ee_ != null) {
							_f1606_._f15ee_.Dispose();
							_f1606_._f15ee_ = null;
						}
						_f1606_._f11eb_ = false;
					}
				}
				public string[] _f15f6_ {
					get { return _f15f5_; }
					set {
						// The old ids are mapped by their old strings, so ids follow their strings
						// when the array is reordered; only the first of any duplicates counts.
						System.Collections.Hashtable ids = null;
						try {
							if (_f15f8_ != null && _f15f5_ != null && _f15f8_.Length == _f15f5_.Length) {
								ids = new System.Collections.Hashtable(_f15f8_.Length);
								for (int i = 0; i < _f15f8_.Length; i++) if (!ids.ContainsKey(_f15f5_[i])) ids.Add(_f15f5_[i], _f15f8_[i]);
							}
						} catch {
						}
						_f15f5_ = value;
						try {
							if (_f15f5_ != null && _f15f5_.Length > 0 && ids != null) {
								_f15f8_ = new long[_f15f5_.Length];
								for (int i = 0; i < _f15f5_.Length; i++) {
									string key = _f15f5_[i];
									if (key != null && ids.ContainsKey(key)) _f15f8_[i] = (long)ids[key];
									else _f15f8_[i] = -1;
								}
							} else _f15f8_ = null;
						} catch {
							// On any failure the ids are dropped instead of being left out of step
							// with the strings.
							_f15f8_ = null;
						}
					}
				}
				public bool _f1600_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_._e86_; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_._e86_;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				public bool _f1601_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_._e53_; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_._e53_;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				public bool _f1602_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_._f15f9_; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_._f15f9_;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				public bool _f1603_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_._f15fa_; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_._f15fa_;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				public bool _f1604_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_._f15fb_; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_._f15fb_;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				public bool _f1605_ {
					get { return _f15ff_ == _c8e_._c8f_._f15fe_.SwitchingElementsTable; }
					set {
						if (value) _f15ff_ = _c8e_._c8f_._f15fe_.SwitchingElementsTable;
						else _f15ff_ = _c8e_._c8f_._f15fe_.Normal;
					}
				}
				/// <summary>  Sets the horizontal alignment from a general alignment value
				/// </summary>
				public void _f1607_(_f1a26_ adj) { _f15fc_ = FTComponent._c8e_._f15c0_(adj); }
				public _c8f_() {
				}
				public _c8f_(string[] lines, string _f416_, double h, FontStyle style, double _f1bf_,
					Color col, _c8e_._f15b8_ hadj, _c8e_._f15b9_ vadj, _f15fe_ type) {
					_f12fc_ = lines;
					// Only special layouts copy the lines into the second text array, which has
					// its own id mapping.
					if (type != _f15fe_.Normal) _f15f6_ = lines;
					font_name = _f416_;
					height = h;
					_f6e4_ = style;
					color = col;
					_f15fc_ = hadj;
					_f15fd_ = vadj;
					_f15ff_ = type;
					if (_c8e_._c8f_._f15fe_._e53_ == type) _f1244_ = new _c5f_._c6e_();
					else if (_c8e_._c8f_._f15fe_._f15f9_ == type) _f15f9_ = new _c5f_._c66_();
					else if (_c8e_._c8f_._f15fe_._f15fa_ == type) _f15fa_ = new _c5f_._c67_();
					else if (_c8e_._c8f_._f15fe_.SwitchingElementsTable == type) SwitchingElementsTable = new _c5f_._c6d_();
				}
				public _c8f_(string[] lines, string _f416_, double h, FontStyle style, double _f1bf_,
					Color col, _f1a26_ hadj, _f1a26_ vadj, _f15fe_ type) {
					_f12fc_ = lines;
					if (type != _f15fe_.Normal) _f15f6_ = lines;
					font_name = _f416_;
					height = h;
					_f6e4_ = style;
					color = col;
					_f15fc_ = FTComponent._c8e_._f15c0_(hadj);
					_f15fd_ = FTComponent._c8e_._f15c1_(vadj);
					_f15ff_ = type;
					// This constructor creates layout storage only for the column type; other
					// special layouts start with null storage.
					if (_c8e_._c8f_._f15fe_._e53_ == type) _f1244_ = new _c5f_._c6e_();
				}
				/// <summary>  Creates a new _c8f_ instance with similar properties to this one
				/// If copy_text_strings is true, it will deep copy the layout, and any sub-layouts in _c5f_ (see below)
				/// </summary>
				/// <param name="copy_text_strings"></param> Whether or not to duplicate all text, fonts and parsed layout of the object.
				/// 
				public _c8f_ Clone(bool copy_text_strings) {
					_c8f_ copy = (_c8f_)MemberwiseClone();
					if (copy_text_strings) {
						// New cache objects stop the copy from sharing parse state with the
						// source; they are set first, so assigning the text below cannot dispose
						// the source's cached object.
						copy._f131_ = _c81_._f1475_ ? new _cab_() : null;
						copy._f1606_ = new _s1f_();
						copy.font_name = font_name;
						if (_f12fc_ != null) {
							copy._f12fc_ = new string[_f12fc_.Length];
							for (int i = 0; i < _f12fc_.Length; i++) copy._f12fc_[i] = _f12fc_[i];
						}
						if (_f15f6_ != null) {
							copy._f15f6_ = new string[_f15f6_.Length];
							for (int i = 0; i < _f15f6_.Length; i++) copy._f15f6_[i] = _f15f6_[i];
							if (_f15f8_ != null) {
								copy._f15f8_ = new long[_f15f8_.Length];
								for (int i = 0; i < _f15f8_.Length; i++) copy._f15f8_[i] = _f15f8_[i];
							}
						}
						if (_f15f3_ != null) {
							copy._f15f3_ = new string[_f15f3_.Length];
							for (int i = 0; i < _f15f3_.Length; i++) copy._f15f3_[i] = _f15f3_[i];
						}
						if (_f1244_ != null) copy._f1244_ = _f1244_.Clone();
						if (_f15f9_ != null) copy._f15f9_ = _f15f9_.Clone();
						if (_f15fa_ != null) copy._f15fa_ = _f15fa_.Clone();
						if (SwitchingElementsTable != null) copy.SwitchingElementsTable = SwitchingElementsTable.Clone();
					}
					return copy;
				}
				/// <summary>  Gets bounds relative to a zero origin for the components
				/// </summary>
				/// <param name="point"></param> Offset for the text
				/// 
				public _s18_ _f1608_(PointD point) {
					if (_f12fc_ == null) return new _s18_();
					try {
						// A null graphics goes into the using block when no measuring surface is
						// set; the exception that follows is caught and an empty box is returned.
						using (Graphics graphics = _c81_._f1480_ == null ? null : _c81_._f1480_.CreateGraphics()) {
							double x = point.X, y = point.Y;
							Font font = _c81_._f14d6_(graphics, font_name, Math.Abs(height), _f6e4_);
							double txtwidth = 0, txtheight = 0;
							if (font != null) {
								int lineCount = _f12fc_.Length;
								if (_f1601_) {
									// Width and height of a sample string measure the spacing
									// added between columns and lines.
									SizeF charSize = graphics.MeasureString("Wg", font);
									// count the max number of columns
									int max_cols = 0;
									List<string[]> rows = new List<string[]>(lineCount);
									for (int i = 0; i < lineCount; i++) {
										// Columns are tab-separated; rows may have different
										// counts, and column widths are sized to the widest row.
										string[] o = _f12fc_[i].Split(new char[] { '\t' });
										rows.Add(o);
										if (o.Length > max_cols) max_cols = o.Length;
									}
									float[] colWidths = new float[max_cols];
									// find first widths and lines, but not positions
									for (int i = 0; i < lineCount; i++) {
										double lineheight = 0;
										string[] cols = rows[i];
										for (int col = 0; col < cols.Length; col++) {
											string cell = cols[col];
											// Empty cells are measured as a single space so they
											// still give a line height.
											if (cell.Length < 1) cell = " ";
											SizeF cellSize = graphics.MeasureString(cell, font);
											if (cellSize.Width > colWidths[col]) colWidths[col] = cellSize.Width;
											if (cellSize.Height > lineheight) lineheight = cellSize.Height;
										}
										txtheight += lineheight;
									}
									for (int col = 0; col < max_cols; col++) txtwidth += colWidths[col];
									// Spacing is added per line and per column, e.g. 3 lines,
									// spacing 0.5, character height 10 adds 15.
									txtheight += lineCount * _f1244_._fecc_ * charSize.Height;
									txtwidth += max_cols * _f1244_._fecd_ * charSize.Width;
								} else {
									for (int i = 0; i < lineCount; i++) {
										string str = _f12fc_[i];
										if (string.IsNullOrEmpty(str)) str = " ";
										SizeF size = graphics.MeasureString(str, font);
										double w = size.Width, h = size.Height;
										if (w > txtwidth) txtwidth = w;
										txtheight += h;
									}
								}
								// A negative height means flipped text, so left and right
								// alignment fall through to centring and top and bottom swap.
								if (height >= 0 && _f15fc_ == FTComponent._c8e_._f15b8_.Left) x = point.X;
								else if (height >= 0 && _f15fc_ == FTComponent._c8e_._f15b8_.Right) x = point.X - txtwidth;
								else x = point.X - txtwidth / 2;
								if ((height >= 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Top) || (height < 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Bottom)) y = point.Y;
								else if ((height >= 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Bottom) || (height < 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Top)) y = point.Y - txtheight;
								else if (height >= 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Baseline) y = point.Y - txtheight * 0.7;
								else if (height < 0 && _f15fd_ == FTComponent._c8e_._f15b9_.Baseline) y = point.Y - txtheight * 0.3;
								else y = point.Y - txtheight / 2;
							}
							return new _s18_(x, y, txtwidth, txtheight);
						}
					} catch { }
					return new _s18_();
				}
			}
		}
	}
}
