using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalriVia
{
	/// <summary>
	/// The designation parts of a component (_c98_), the group bounds, and the drawing helpers of
	/// the primitives and text blocks.
	/// </summary>
	public partial class FTComponent : _c8a_, IEnumerable
	{
		public partial class _c98_
		{
			/// <summary>Key of the reference this designation belongs to.</summary>
			public string _f17e6_;
			/// <summary>The prefix, the counter and the installation, location and circuit groups.</summary>
			public string _f17e7_;
			public string _f17e9_;
			public string _f11a0_;
			public string _f11a1_;
			public string _f11a2_;
			/// <summary>True while the circuit group is inherited from the circuit.</summary>
			public bool _f17ed_ = true;
			/// <summary>True when the designation is built from the parts above.</summary>
			public bool _f17ef_;
			/// <summary>The component whose designation is inherited.</summary>
			public long _f4f8_;

			public _c98_ Clone()
			{
				return (_c98_)MemberwiseClone();
			}
		}

		public PointD _f153b_() { return _text_position_(); }
		public PointD _f153b_(_f1a0c_ pos) { return _text_position_(pos); }
		public PointD _f153b_(double x_start, double y_start, double x_offset, double y_offset, int x_grow, int y_grow) { return _text_position_(x_start, y_start, x_offset, y_offset, x_grow, y_grow); }

		/// <summary>The installation group: the one of the circuit while it is inherited.</summary>
		public string _f17f9_(_c5f_ circ, _ce9_ prj) { return _f17f6_._f17eb_ ? circ._f125c_(prj) : _f17f6_._f11a0_; }
		/// <summary>The circuit group: the one of the circuit while it is inherited.</summary>
		public string _f17fa_(_c5f_ circ, _ce9_ prj) { return _f17f6_._f17ed_ ? circ._f125d_(prj) : _f17f6_._f11a2_; }
		/// <summary>The location group: the one of the circuit while it is inherited.</summary>
		public string _f17fb_(_c5f_ circ, _ce9_ prj) { return _f17f6_._f17ec_ ? circ._f125e_(prj) : _f17f6_._f11a1_; }

		/// <summary>True when the component whose designation is inherited is not in the circuit.</summary>
		public bool _f17f7_(_c5f_ circ, _ce9_ prj)
		{
			return _f17f6_._f4f8_ > 0 && circ._f1bc_(_f17f6_._f4f8_) == null;
		}

		/// <summary>True when a designation built from parts has no counter.</summary>
		public bool _f17f8_(_c5f_ circ, _ce9_ prj)
		{
			return _f17f6_._f17ef_ && string.IsNullOrEmpty(_f17f6_._f17e9_);
		}

		/// <summary>
		/// The designation from the format of the system of the component (fluidic, electric or
		/// connection) and the parts of _f17f6_. Empty group arguments take the own groups; with
		/// own_parts false the groups come only from the arguments.
		/// </summary>
		public string _f17fc_(DesignationFormat df, bool own_parts, string in_group, string ct_group, string lc_group, string cm_pre, string cm_post, string cn_id)
		{
			if (!_f17f6_._f17ef_ || df == null)
				return designation;
			string pattern = _f17f6_._f17ee_ == _f17e5_.Electric ? df.electric : df.fluidic;
			if (own_parts)
			{
				if (string.IsNullOrEmpty(in_group)) in_group = _f17f6_._f11a0_;
				if (string.IsNullOrEmpty(ct_group)) ct_group = _f17f6_._f11a2_;
				if (string.IsNullOrEmpty(lc_group)) lc_group = _f17f6_._f11a1_;
			}
			if (string.IsNullOrEmpty(cm_pre)) cm_pre = _f17f6_._f17e8_ == "\0" ? null : _f17f6_._f17e8_;
			if (string.IsNullOrEmpty(cm_post)) cm_post = _f17f6_._f17ea_ == "\0" ? null : _f17f6_._f17ea_;
			string result = _c98_._f17f0_(pattern, in_group, ct_group, _f17f6_._f17e7_, cm_pre, _f17f6_._f17e9_, cm_post, lc_group, cn_id);
			return result ?? designation;
		}

		public string _f17fc_(DesignationFormat df, string cm_pre, string cm_post, string cn_id)
		{
			return _f17fc_(df, true, "", "", "", cm_pre, cm_post, cn_id);
		}

		/// <summary>
		/// The designation in the circuit current_doc with the groups taken from switch_doc; with
		/// inherited set the groups the circuit passes on are used. changed tells a difference to
		/// the stored designation.
		/// </summary>
		public string _f17fc_(bool inherited, _c5f_ switch_doc, _c5f_ current_doc, _ce9_ prj, out bool changed)
		{
			_c5f_ groups = switch_doc ?? current_doc;
			string in_group = inherited ? _f17f9_(groups, prj) : _f17f6_._f11a0_;
			string ct_group = inherited ? _f17fa_(groups, prj) : _f17f6_._f11a2_;
			string lc_group = inherited ? _f17fb_(groups, prj) : _f17f6_._f11a1_;
			string result = _f17fc_(current_doc._f1258_(prj), false, in_group, ct_group, lc_group, "", "", "");
			changed = result != designation;
			return result;
		}

		/// <summary>
		/// True when other belongs to this component: its owner, a member of the same group, or
		/// joined to it by a connector.
		/// </summary>
		public bool _f17e0_(FTComponent other)
		{
			if (other == null) return false;
			if (other._f17e3_ == this || _f17e3_ == other) return true;
			if (_f17be_ != null && _f17be_ == other._f17be_) return true;
			if (_f17be_ == other || other._f17be_ == this) return true;
			foreach (_ca3_ con in this)
				if (con.connection != null && con.connection.component == other)
					return true;
			return false;
		}

		/// <summary>
		/// Sets the location text (_f2f1_) that cross references show: the grid cell of the
		/// centre of the component (column label and row label), after the circuit description
		/// when there is one. Tells whether the text changed.
		/// </summary>
		public bool _f182e_(_c84_ grid, string circuit_description)
		{
			if (grid == null)
				return false;
			PointD c = _f1539_.center;
			string cell = Cell(grid.ColumnPositions, grid.ColumnLabels, c.X) + Cell(grid.RowPositions, grid.RowLabels, c.Y);
			string location = string.IsNullOrEmpty(circuit_description) ? cell : circuit_description + "/" + cell;
			if (location == _f2f1_)
				return false;
			_f2f1_ = location;
			return true;
		}

		static string Cell(double[] positions, string[] labels, double v)
		{
			if (positions == null || labels == null || labels.Length == 0)
				return "";
			for (int i = 0; i + 1 < positions.Length && i < labels.Length; i++)
				if (v < positions[i + 1])
					return labels[i];
			return labels[labels.Length - 1];
		}

		public void _f1520_(_cf4_._cf8_ for_item, string lang, bool with_price) { _get_part_properties_(for_item, lang, with_price); }

		/// <summary>The side where the label of the component goes by default.</summary>
		public _f1a0c_ _f1836_ = _f1a0c_._eb0_;

		/// <summary>The value of a parameter by name, else of the model parameter, or null.</summary>
		public string _f1831_(string name)
		{
			return _f12ef_(name) ?? _f182f_._f17aa_(name);
		}

		/// <summary>
		/// The value a dimension shows, in unit: the stored ~DimensionValue unless automatic,
		/// otherwise the measured angle of the arc or length (the scaled width along the dimension
		/// line; 4 drawing units are 1 mm).
		/// </summary>
		public double _f1825_(bool automatic, string unit)
		{
			double value;
			string stored = _f12ef_("~DimensionValue");
			if (!automatic && stored != null && double.TryParse(stored, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
				return value;
			_c8e_._c90_._s20_[] prims = _f1539_.Layers != null && _f1539_.Layers.Length > 0 ? _f1539_.Layers[0]._f16f1_ : null;
			if (!string.IsNullOrEmpty(unit) && _cd4_.IsAngleUnit(unit) && prims != null && prims.Length > 2)
			{
				// An angle is the span of the arc in shape 2, wrapped into 0 to 360: a start of
				// 350 and an end of 10 give 20.
				double span = prims[2].end - prims[2]._f12b0_;
				if (span < 0)
					span += 360;
				return _cd4_._f1b25_(span, _f14fa_.Degree, unit);
			}
			double length = Math.Abs(_f1539_.extent.Width * _f1539_._f17b_);
			if (!string.IsNullOrEmpty(unit) && _cd4_.IsLengthUnit(unit))
				length = _cd4_._f1b31_(length, _cd4_.ParseLengthUnit(unit));
			return length;
		}

		/// <summary>Scales a table about its corner.</summary>
		public void _f17dd_(double ratio_x, double ratio_y)
		{
			_f1539_.extent = new _s17_(_f1539_.extent.Width * ratio_x, _f1539_.extent.Height * ratio_y);
			foreach (_c8e_._c90_ layer in _f1539_.Layers)
				if (layer != null)
					layer.Scale(ratio_x, ratio_y, true);
		}

		/// <summary>Turns a table about (cx, cy).</summary>
		public void _f17dc_(double rotation, double cx, double cy)
		{
			_rotate_(rotation, cx, cy, true);
		}

		/// <summary>
		/// A picture of the component, w by h pixels, drawn at zoom (0 fits the component into the
		/// picture).
		/// </summary>
		public Bitmap _f1116_(Graphics g, int w, int h, double zoom)
		{
			Bitmap bitmap = g != null ? new Bitmap(w, h, g) : new Bitmap(w, h);
			using (Graphics bg = Graphics.FromImage(bitmap))
			{
				bg.Clear(Color.White);
				_s18_ b = _f1539_._f15d7_();
				if (zoom <= 0d)
					zoom = Math.Min(b.Width > 0 ? w / b.Width : 1d, b.Height > 0 ? h / b.Height : 1d);
				PointF offset = new PointF((float)(w / 2d - (b.X + b.Width / 2d) * zoom), (float)(h / 2d - (b.Y + b.Height / 2d) * zoom));
				_f1539_.Draw(bg, zoom, offset, _c8e_._c90_._f16ee_);
			}
			return bitmap;
		}

		/// <summary>
		/// Sets the graphics of a group to the box around its members.
		/// </summary>
		public void _f13f7_()
		{
			if (_f17bd_ == null || _f17bd_.Count < 1)
				return;
			double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
			foreach (FTComponent c in _f17bd_)
			{
				_s18_ b = c._f1539_._f15d7_();
				left = Math.Min(left, b.X); top = Math.Min(top, b.Y);
				right = Math.Max(right, b.X + b.Width); bottom = Math.Max(bottom, b.Y + b.Height);
			}
			_f1539_.origin = new PointD(left, top);
			_f1539_.extent = new _s17_(right - left, bottom - top);
		}

		public partial class _c8e_
		{
			public partial class _c90_
			{
				public bool _f172c_(_s20_ primitive) { return RemovePrimitive(primitive); }
				public bool _f172d_(ArrayList primitives) { return RemovePrimitives(primitives); }
				public bool _f172e_(List<_s20_> primitives) { return RemovePrimitives(primitives); }
				public bool _f172e_(ArrayList primitives) { return RemovePrimitives(primitives); }

				/// <summary>Replaces nothing: appends the primitives like _f16f5_.</summary>
				public bool _f16f6_(_s20_[] prims)
				{
					return _f16f5_(prims);
				}

				/// <summary>The box of the layer; hidden layers count only when the options draw everything.</summary>
				public _s18_ _f1290_(_c91_ options)
				{
					return _f1290_();
				}

				public partial struct _s20_
				{
					static bool _f1474_ { get { return _c81_._f1474_; } }

					public void AddLine(double x1_, double y1_, double x2_, double y2_, double line_width, Color line_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						AddLine(new PointD(x1_, y1_), new PointD(x2_, y2_), line_width, line_color, line_style, cap_begin, cap_end);
					}

					/// <summary>The box after scaling by (scale_x, scale_y) and turning by rotation about the origin.</summary>
					public _s18_ _f1290_(double rotation, double scale_x, double scale_y)
					{
						_s18_ b = _f1290_();
						PointD[] c = { new PointD(b.X * scale_x, b.Y * scale_y), new PointD((b.X + b.Width) * scale_x, b.Y * scale_y),
							new PointD(b.X * scale_x, (b.Y + b.Height) * scale_y), new PointD((b.X + b.Width) * scale_x, (b.Y + b.Height) * scale_y) };
						for (int i = 0; i < 4; i++)
							c[i] = new PointD(_f157e_(1, rotation, c[i].X, c[i].Y), _f157e_(0, rotation, c[i].X, c[i].Y));
						return Enclose(c);
					}

					public static void DrawLine(Graphics e, Pen pen, PointF p1, PointF p2) { e.DrawLine(pen, p1, p2); }

					/// <summary>A rectangle with its corner at pos.</summary>
					public void _f1629_(PointD pos, _s17_ size, double line_width, Color line_color, Color fill_color, LineStyle line_style)
					{
						_f1620_ = _f1619_.Rectangle;
						f1 = pos.X; f2 = pos.Y; f3 = size.Width; f4 = size.Height;
						SetPen(line_width, line_color, fill_color, line_style);
					}

					/// <summary>
					/// Draws a text into the box (x, y, w, h) with the transform, aligned in the box.
					/// A negative width mirrors the text.
					/// </summary>
					public static void DrawString(Graphics e, Matrix matrix, Brush brush, double x, double y, double w, double h, string font_name, double height, _c8e_._f15b8_ hAlign, _c8e_._f15b9_ vAlign, FontStyle attribs, string text, bool stretch, bool ldots)
					{
						if (_f1474_ || string.IsNullOrEmpty(text) || _cd2_._f1b02_(height)) return;
						Font font = _c81_._f14d6_(e, font_name, Math.Abs(height), attribs);
						if (font == null) return;
						GraphicsState state = e.Save();
						try
						{
							if (matrix != null) e.Transform = matrix;
							using (StringFormat format = new StringFormat())
							{
								format.Alignment = hAlign == _c8e_._f15b8_.Right ? StringAlignment.Far : hAlign == _c8e_._f15b8_.Center ? StringAlignment.Center : StringAlignment.Near;
								format.LineAlignment = vAlign == _c8e_._f15b9_.Bottom ? StringAlignment.Far : vAlign == _c8e_._f15b9_.Center ? StringAlignment.Center : StringAlignment.Near;
								if (ldots) format.Trimming = StringTrimming.EllipsisCharacter;
								// The box is the line's size as measured on the screen; a device that sets it a little wider (a printer) neither wraps nor clips it.
								format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
								float left = (float)Math.Min(x, x + w), top = (float)Math.Min(y, y + h);
								// A drawing cache (e.g. of a PDF export) takes the text at the point of the box its alignment names.
								if (_c81_._f1478_ != null && brush is SolidBrush sb) _c81_._f1478_.AddText(text, font, sb, left + Math.Abs(w) * (int)format.Alignment / 2d, top + Math.Abs(h) * (int)format.LineAlignment / 2d, (StringFormat)format.Clone(), e.Transform);
								else e.DrawString(text, font, brush, new RectangleF(left, top, (float)Math.Abs(w), (float)Math.Abs(h)), format);
							}
						}
						finally { e.Restore(state); }
					}

					static PointD Place(double px, double py, PointD ori_point, PointD ref_point, PointD layer_ref, double layer_scale_x, double layer_scale_y, double c_rotation, double zoom, PointF offset, double obj_scale_x, double obj_scale_y, double obj_rotation)
					{
						px *= obj_scale_x; py *= obj_scale_y;
						if ((int)(obj_rotation * 100d) != 0) { double tx = px, ty = py; px = _f157e_(1, obj_rotation, tx, ty); py = _f157e_(0, obj_rotation, tx, ty); }
						px = (px + layer_ref.X) * layer_scale_x - layer_ref.X;
						py = (py + layer_ref.Y) * layer_scale_y - layer_ref.Y;
						if ((int)(c_rotation * 100d) != 0)
						{
							double tx = px, ty = py;
							px = _f157e_(1, c_rotation, tx + layer_ref.X, ty + layer_ref.Y) - layer_ref.X;
							py = _f157e_(0, c_rotation, tx + layer_ref.X, ty + layer_ref.Y) - layer_ref.Y;
						}
						return new PointD((px + ori_point.X + ref_point.X + layer_ref.X) * zoom + offset.X, (py + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom + offset.Y);
					}

					/// <summary>
					/// Draws a polyline through (px, py) placed like the other shapes: filled when the
					/// fill colour is not transparent, then outlined, with caps at both ends.
					/// </summary>
					static void DrawPolyLine(Graphics g, PointD ori_point, PointD ref_point, PointD layer_ref, double layer_scale_x, double layer_scale_y, double c_rotation, double zoom, PointF offset, _c91_ options, double obj_scale_x, double obj_scale_y, double obj_rotation, double[] px, double[] py, Color color, Color bg_color, double line_width, LineStyle style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						if (px == null || py == null || px.Length < 2) return;
						PointF[] pts = new PointF[px.Length];
						for (int i = 0; i < px.Length; i++)
						{
							PointD p = Place(px[i], py[i], ori_point, ref_point, layer_ref, layer_scale_x, layer_scale_y, c_rotation, zoom, offset, obj_scale_x, obj_scale_y, obj_rotation);
							pts[i] = new PointF((float)p.X, (float)p.Y);
						}
						if (!_cd2_._f1b04_(bg_color, Color.Transparent) && pts.Length > 2)
							FillPolygon(g, _c81_._f14de_(bg_color), pts);
						if (style == LineStyle.STY_NOLINE) return;
						Pen pen = _c81_._f14db_(zoom, color, line_width, options._f16e2_ ? style : LineStyle.STY_STDLINE);
						DrawLines(g, pen, pts);
						if (options._f16e3_)
						{
							int n = pts.Length;
							double a0 = -Math.Atan2(pts[1].Y - pts[0].Y, pts[1].X - pts[0].X) * 180d / Math.PI;
							double a1 = -Math.Atan2(pts[n - 1].Y - pts[n - 2].Y, pts[n - 1].X - pts[n - 2].X) * 180d / Math.PI;
							if (cap_begin != _f1a25_.CAP_NONE) _fcd0_(g, pen, color, new PointD(pts[0].X, pts[0].Y), cap_begin, 1d, 1d, 1d, 1d, line_width / Math.Max(zoom, 1e-9), zoom, a0, 0d, 0d, true, options._f16e8_, options._f1190_);
							if (cap_end != _f1a25_.CAP_NONE) _fcd0_(g, pen, color, new PointD(pts[n - 1].X, pts[n - 1].Y), cap_end, 1d, 1d, 1d, 1d, line_width / Math.Max(zoom, 1e-9), zoom, a1, 0d, 0d, false, options._f16e8_, options._f1190_);
						}
					}

					/// <summary>
					/// The dash pass of a dashed line: dashes of 4 and gaps of 2 model units from
					/// (sx, sy) to (ex, ey), placed with the view transform.
					/// </summary>
					static void _f1645_(Graphics g, ref PointD ori_point, ref PointD ref_point, ref PointD layer_ref, double zoom, ref PointF offset, Pen pen, double sx, double sy, double ex, double ey)
					{
						double len = Math.Sqrt((ex - sx) * (ex - sx) + (ey - sy) * (ey - sy));
						if (len <= 0d) return;
						double ux = (ex - sx) / len, uy = (ey - sy) / len;
						double bx = (ori_point.X + ref_point.X + layer_ref.X) * zoom + offset.X;
						double by = (ori_point.Y + ref_point.Y + layer_ref.Y) * zoom + offset.Y;
						for (double d = 0d; d < len; d += 6d)
						{
							double d2 = Math.Min(len, d + 4d);
							DrawLine(g, pen, bx + (sx + ux * d) * zoom, by + (sy + uy * d) * zoom, bx + (sx + ux * d2) * zoom, by + (sy + uy * d2) * zoom);
						}
					}

					/// <summary>
					/// Draws a line end cap at the screen point p, for a line running at angle degrees
					/// (counter-clockwise, screen y down). start tells the first end, whose cap points
					/// the other way. Arrows are 5, 6 and 8 line widths long; blind plugs are bars.
					/// </summary>
					public static void _fcd0_(Graphics g, Pen pen, Color color, PointD p, _f1a25_ cap, double layer_scale_x, double layer_scale_y, double obj_scale_x, double obj_scale_y, double cap_width, double zoom, double angle, double c_rotation, double obj_rotation, bool start, bool draw_markers, double line_scale)
					{
						if (cap == _f1a25_.CAP_NONE || cap == _f1a25_.CAP_NO_VALUE) return;
						double unit = Math.Max(cap_width, 0.5d) * 1.5d * zoom * (line_scale > 0 ? line_scale : 1d);
						double a = (angle + (start ? 180d : 0d)) * Math.PI / 180d;
						double dx = Math.Cos(a), dy = -Math.Sin(a);
						double nx = -dy, ny = dx;
						Brush brush = _c81_._f14de_(color);
						switch (cap)
						{
							case _f1a25_.CAP_ARROW1:
							case _f1a25_.CAP_ARROW2:
							case _f1a25_.CAP_ARROW3:
							{
								double len = unit * (cap == _f1a25_.CAP_ARROW1 ? 5d : cap == _f1a25_.CAP_ARROW2 ? 6d : 8d) / 2d;
								double wid = unit * (cap == _f1a25_.CAP_ARROW3 ? 4d : 2d) / 2d;
								PointF[] tri = { new PointF((float)p.X, (float)p.Y),
									new PointF((float)(p.X - dx * len + nx * wid), (float)(p.Y - dy * len + ny * wid)),
									new PointF((float)(p.X - dx * len - nx * wid), (float)(p.Y - dy * len - ny * wid)) };
								if (cap == _f1a25_.CAP_ARROW2) DrawLines(g, pen, new PointF[] { tri[1], tri[0], tri[2] });
								else FillPolygon(g, brush, tri);
								break;
							}
							default:
							{
								double wid = unit * (cap == _f1a25_.CAP_BLIND_PLUG0 ? 2d : cap == _f1a25_.CAP_BLIND_PLUG1 ? 3d : 4d);
								DrawLine(g, pen, p.X + nx * wid, p.Y + ny * wid, p.X - nx * wid, p.Y - ny * wid);
								break;
							}
						}
					}

					/// <summary>A cap preview at p for the line style dialogs: a short line ending in the cap.</summary>
					public static void _fcd0_(Graphics g, Pen pen, Color color, PointD p, _f1a25_ cap, bool reverse, bool with_line)
					{
						double len = 20d;
						PointD other = new PointD(p.X + (reverse ? len : -len), p.Y);
						if (with_line) DrawLine(g, pen, other, p);
						_fcd0_(g, pen, color, p, cap, 1d, 1d, 1d, 1d, pen.Width, 1d, reverse ? 180d : 0d, 0d, 0d, false, true, 1d);
					}

					/// <summary>
					/// Measures the characters of a table cell and returns the factor that fits the
					/// cell into col_w (negative when stretch is negative, i.e. mirrored).
					/// </summary>
					static double _f1647_(Graphics e, double col_w, _c8e_._f15b8_ hAlign, string text, Font font, StringFormat format, SizeF layout_size, int stretch, out double[] widths)
					{
						widths = new double[text.Length];
						double total = 0d;
						for (int i = 0; i < text.Length; i++)
						{
							widths[i] = e.MeasureString(text.Substring(i, 1), font, layout_size, format).Width;
							total += widths[i];
						}
						if (total <= 0d) return 1d;
						return Math.Abs(col_w) / total * (stretch < 0 ? -1 : 1);
					}

					/// <summary>
					/// Draws a table cell character by character, each character scaled by scale: the
					/// line of the given width starts at x, ends at x or is centred on x as hAlign says.
					/// Each character is drawn from the start of its own place of the line (Mono misplaces a
					/// centred or far-aligned character drawn in the shrinking scale).
					/// </summary>
					static void _f164b_(Graphics e, Brush brush, double x, double y, double width, _c8e_._f15b8_ hAlign, string text, Font font, StringFormat format, double[] widths, double scale)
					{
						// A drawing cache (e.g. of a PDF export) takes the whole line at x with its alignment.
						if (_c81_._f1478_ != null && brush is SolidBrush sb) { _c81_._f1478_.AddText(text, font, sb, x, y, format, e.Transform); return; }
						double px = hAlign == _c8e_._f15b8_.Right ? x - width : hAlign == _c8e_._f15b8_.Center ? x - width / 2d : x;
						StringFormat near = (StringFormat)format.Clone();
						near.Alignment = StringAlignment.Near;
						for (int i = 0; i < text.Length; i++)
						{
							GraphicsState state = e.Save();
							e.TranslateTransform((float)px, (float)y);
							e.ScaleTransform((float)Math.Abs(scale), 1f);
							e.DrawString(text.Substring(i, 1), font, brush, 0f, 0f, near);
							e.Restore(state);
							px += widths[i] * scale;
						}
					}
				}
			}

			public double ScaleX { get { return _f17b_; } set { _f17b_ = value; } }
			public double ScaleY { get { return _f17c_; } set { _f17c_ = value; } }

			public partial class _c8f_
			{
				/// <summary>The measured state of a drawn text block, kept until the block changes.</summary>
				public struct _s1f_
				{
					public bool _f11eb_;
					public double w, h, height;
					public SizeF _f1233_;
					public double[][] _f15ed_;
					public double[] scale;
					public IDisposable _f15ee_;
				}

				/// <summary>
				/// Draws the text block in the box (origin, extent) turned by rotation about its
				/// centre, at the given zoom and offset.
				/// </summary>
				public bool Draw(Graphics g, PointD origin, _s17_ extent, double scale_x, double scale_y, double rotation, double zoom, PointF offset, Color draw_color, bool use_cache)
				{
					string[] lines = _f12fc_;
					if (lines == null || lines.Length < 1) return false;
					double w = extent.Width * scale_x * zoom, h = extent.Height * scale_y * zoom;
					double x = origin.X * zoom + offset.X + (extent.Width * zoom - w) / 2d;
					double y = origin.Y * zoom + offset.Y + (extent.Height * zoom - h) / 2d;
					Matrix matrix = new Matrix();
					if ((int)(rotation * 100d) != 0)
						matrix.RotateAt(-(float)rotation, new PointF((float)(x + w / 2d), (float)(y + h / 2d)));
					// _f1652_ draws in the current transform and leaves the one it is given, so the
					// turn is set on g for the call and g's own transform is put back afterwards.
					matrix.Multiply(g.Transform, MatrixOrder.Append);
					GraphicsState state = g.Save();
					g.Transform = matrix;
					// A transparent colour (the component's default) means no override: the text's own colour.
					// The lines are placed at the point of the box their alignment names: left edge, centre or right edge.
					_c90_._s20_._f1652_(g, matrix, _c81_._f14de_(_cd2_._f1b04_(draw_color, Color.Transparent) ? color : draw_color), _f15fc_ == _c8e_._f15b8_.Right ? x + w : _f15fc_ == _c8e_._f15b8_.Center ? x + w / 2d : x, y, w, h, font_name, height * zoom, _f15fc_, _f15fd_, _f6e4_, lines, ref _f1606_, false, false, false, 0d, 0d, _f1601_ ? _f1244_._fece_ : Color.Transparent, Color.Transparent);
					g.Restore(state);
					// A frame is drawn when _f37e_ is set, or when an explicit frame
					// colour that is not transparent is present.
					if (_f37e_ || _f1601_ && !_cd2_._f1b04_(_f1244_._fece_, Color.Transparent))
					{
						Pen pen = _c81_._f14db_(zoom, !_cd2_._f1b04_(draw_color, Color.Transparent) ? draw_color : _f1601_ ? _f1244_._fece_ : color, _c81_.MediumLineWidth * zoom, LineStyle.STY_STDLINE);
						PointD[] frame_corners = _f1581_(new _s18_(x, y, w, h), rotation);
						_c90_._s20_.DrawLines(g, pen, new PointD[] { frame_corners[0], frame_corners[1], frame_corners[2], frame_corners[3], frame_corners[0] });
					}
					return true;
				}
			}
		}
	}
}
