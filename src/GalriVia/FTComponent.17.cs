using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Primitive = GalriVia.FTComponent._c8e_._c90_._s20_;

namespace GalriVia
{
	/// <summary>
	/// The data of a layer (_c90_) and of its primitives (_s20_): what the layer, hit test,
	/// snap, draw and file code of the other FTComponent files read and write.
	/// </summary>
	public partial class FTComponent : _c8a_, IEnumerable
	{
		/// <summary>
		/// Turns (x, y) by angle degrees about the origin and returns the new x (which 1) or y.
		/// </summary>
		public static double Rotation(int which, double angle, double x, double y)
		{
			return _f157e_(which, angle, x, y);
		}

		/// <summary>
		/// Point helpers the snap code of the primitives uses.
		/// </summary>
		internal static class Global
		{
			public static double Dist(PointD a, PointD b) { return _cd2_._f1b0a_(a, b); }
			public static bool PointsEqual(PointD a, PointD b) { return _cd2_._f1b01_(a, b); }
		}

		public partial class _c8e_
		{
			public partial class _c90_
			{
				public string name;
				/// <summary>The primitives and the connectors of the layer.</summary>
				public _s20_[] _f16d3_;
				public _ca3_[] _f16d5_;
				/// <summary>Turn (degrees), scale and offset of the layer, and its reference point.</summary>
				public double rotation = 0d;
				public double _f17b_ = 1d;
				public double _f17c_ = 1d;
				public double _f1b6_ = 0d;
				public double _f1b7_ = 0d;
				public double reference_x = 0d;
				public double reference_y = 0d;
				/// <summary>The reference point before a move started.</summary>
				public double _f16d7_ = 0d;
				public double reference_y_before_move = 0d;
				/// <summary>A layer drawn without the scale and turn of its component.</summary>
				public bool _f16da_ = false;
				/// <summary>True while the cached bounds are valid.</summary>
				public bool _f16db_ = false;
				_s18_ bounds_cache;

				/// <summary>The options used when a component is drawn at a given line scale.</summary>
				public static _c91_ _f16ee_ = new _c91_(true, true, true, true, true, true, false);

				public int _f16ef_ { get { return _f16d3_ == null ? 0 : _f16d3_.Length; } }
				public int _f16f0_ { get { return _f16d5_ == null ? 0 : _f16d5_.Length; } }
				public _s20_[] _f16f1_ { get { return _f16d3_; } }
				public double ScaleX { get { return _f17b_; } set { _f17b_ = value; } }
				public double ScaleY { get { return _f17c_; } set { _f17c_ = value; } }

				/// <summary>Removes all primitives.</summary>
				public void _f16f2_()
				{
					_f16d3_ = null;
					_f16db_ = false;
				}

				/// <summary>Appends primitives; false when there is nothing to add.</summary>
				public bool _f16f5_(_s20_[] prims)
				{
					return prims != null && _f16f5_(prims, prims.Length);
				}

				public bool _f16f5_(_s20_[] prims, int count)
				{
					if (prims == null || count <= 0)
						return false;
					int old = _f16ef_;
					_s20_[] all = new _s20_[old + count];
					if (old > 0)
						Array.Copy(_f16d3_, all, old);
					Array.Copy(prims, 0, all, old, count);
					_f16d3_ = all;
					_f16db_ = false;
					return true;
				}

				public bool _f16f5_(List<_s20_> prims)
				{
					return prims != null && _f16f5_(prims.ToArray());
				}

				public bool _f16f5_(ArrayList prims)
				{
					return prims != null && _f16f5_((_s20_[])prims.ToArray(typeof(_s20_)));
				}

				/// <summary>Adds a connector to the layer; false when it is already there.</summary>
				public bool _f16fb_(_ca3_ con)
				{
					if (con == null)
						return false;
					if (_f16d5_ != null)
						foreach (_ca3_ c in _f16d5_)
							if ((object)c == (object)con)
								return false;
					_ca3_[] all = new _ca3_[_f16f0_ + 1];
					if (_f16d5_ != null)
						_f16d5_.CopyTo(all, 0);
					all[all.Length - 1] = con;
					con.layer = this;
					_f16d5_ = all;
					return true;
				}

				/// <summary>Forgets the cached bounds, so the next query measures again.</summary>
				public void _f15f1_()
				{
					_f16db_ = false;
				}

				public bool _f16ff_(double scale, bool scale_line_segments) { return Scale(scale, scale_line_segments); }
				public bool _f16bd_(double scale, bool scale_line_segments) { return Scale(scale, scale_line_segments); }
				public bool _f16b9_(double angle) { return Rotate(angle); }
				public bool _f16be_(double dx, double dy) { return Translate(dx, dy); }

				/// <summary>
				/// Removes vertex index of the first polyline of the layer; false when the polyline
				/// would keep fewer than two vertices or there is none.
				/// </summary>
				public bool _f16f9_(int index)
				{
					for (int i = 0; i < _f16ef_; i++)
						if (_f16d3_[i]._f1620_ == _s20_._f1619_._e87_)
						{
							double[] xs = _f16d3_[i]._f1623_, ys = _f16d3_[i]._f1624_;
							if (xs == null || xs.Length <= 2 || index < 0 || index >= xs.Length)
								return false;
							List<double> nx = new List<double>(xs), ny = new List<double>(ys);
							nx.RemoveAt(index);
							ny.RemoveAt(index);
							_f16d3_[i]._f1623_ = nx.ToArray();
							_f16d3_[i]._f1624_ = ny.ToArray();
							_f16db_ = false;
							return true;
						}
					return false;
				}

				/// <summary>
				/// Moves vertex index of the first polyline of the layer to p.
				/// </summary>
				public bool _f16f7_(int index, PointD p)
				{
					for (int i = 0; i < _f16ef_; i++)
						if (_f16d3_[i]._f1620_ == _s20_._f1619_._e87_)
						{
							if (_f16d3_[i]._f1623_ == null || index < 0 || index >= _f16d3_[i]._f1623_.Length)
								return false;
							_f16d3_[i]._f1623_[index] = p.X;
							_f16d3_[i]._f1624_[index] = p.Y;
							_f16db_ = false;
							return true;
						}
					return false;
				}

				/// <summary>
				/// A copy with its own connector array. Connectors are cloned and moved to the copy;
				/// with copy_primitives false the copy shares the primitive array of this layer.
				/// </summary>
				public _c90_ Clone(bool copy_primitives, bool new_id)
				{
					_c90_ copy = (_c90_)MemberwiseClone();
					if (copy_primitives && _f16d3_ != null)
					{
						copy._f16d3_ = new _s20_[_f16d3_.Length];
						for (int i = 0; i < _f16d3_.Length; i++)
							copy._f16d3_[i] = _f16d3_[i].Clone();
					}
					if (_f16d5_ != null)
					{
						copy._f16d5_ = new _ca3_[_f16d5_.Length];
						for (int i = 0; i < _f16d5_.Length; i++)
						{
							copy._f16d5_[i] = _f16d5_[i].Clone(new_id);
							copy._f16d5_[i].layer = copy;
						}
					}
					return copy;
				}

				/// <summary>
				/// The box of the primitives in component coordinates: scaled, turned and shifted
				/// like the layer, about the reference point.
				/// </summary>
				public _s18_ _f1290_()
				{
					if (_f16db_)
						return bounds_cache;
					double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
					for (int i = 0; i < _f16ef_; i++)
					{
						_s18_ b = _f16d3_[i]._f1290_();
						PointD[] corners = new PointD[] { new PointD(b.X, b.Y), new PointD(b.X + b.Width, b.Y), new PointD(b.X, b.Y + b.Height), new PointD(b.X + b.Width, b.Y + b.Height) };
						foreach (PointD c in corners)
						{
							double px = c.X * _f17b_ + _f1b6_, py = c.Y * _f17c_ + _f1b7_;
							double rx = _f157e_(1, rotation, px, py) + reference_x;
							double ry = _f157e_(0, rotation, px, py) + reference_y;
							left = Math.Min(left, rx); right = Math.Max(right, rx);
							top = Math.Min(top, ry); bottom = Math.Max(bottom, ry);
						}
					}
					bounds_cache = left > right ? new _s18_(reference_x, reference_y, 0d, 0d) : new _s18_(left, top, right - left, bottom - top);
					_f16db_ = true;
					return bounds_cache;
				}

				/// <summary>
				/// Draws the primitives (and the connectors when the options ask for it) of this
				/// layer for a component at origin, centre offset half.
				/// </summary>
				public bool Draw(Graphics g, PointD origin, PointD half, double scale_x, double scale_y, double c_rotation, double zoom, PointF offset, _c91_ options, Color color)
				{
					bool drawn = false;
					for (int i = 0; i < _f16ef_; i++)
					{
						_s20_ prim = _f16d3_[i];
						if (color != Color.Empty && color != Color.Transparent)
							prim.color = color;
						drawn |= DrawPrimitive(g, prim, origin, half, scale_x, scale_y, c_rotation, zoom, offset, options);
					}
					return drawn;
				}

				public bool Draw(Graphics g, _s20_ prim, PointD origin, PointD half, double scale_x, double scale_y, double c_rotation, double zoom, PointF offset, _c91_ options)
				{
					return DrawPrimitive(g, prim, origin, half, scale_x, scale_y, c_rotation, zoom, offset, options);
				}

				bool DrawPrimitive(Graphics g, _s20_ prim, PointD origin, PointD half, double scale_x, double scale_y, double c_rotation, double zoom, PointF offset, _c91_ options)
				{
					if (!visible)
						return false;
					return prim.Draw(g, origin, half, new PointD(reference_x, reference_y), _f17b_, scale_x, _f17c_, scale_y, rotation, c_rotation, zoom, offset, options);
				}
			}

			public partial class _c8f_
			{
				/// <summary>What the text block shows: plain text, a border or one of the tables.</summary>
				public enum _f15fe_ { Normal = 0, _e53_, _e86_, _f15f9_, _f15fa_, _f15fb_, SwitchingElementsTable, ListState_DontCare }
			}
		}
	}
}
