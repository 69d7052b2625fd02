/*
 * Gives each primitive typed views of its seven number slots, builders that fill those slots, and
 * the geometry run on them: bounds, in-place move, scale and turn, and outline snapping. Hit
 * testing and snapping share one path. ToLocal takes a world point back through the layer
 * placement, offset, turn and scale. NearestLocal finds the nearest outline point in the
 * primitive's own frame, and ToWorld maps that point forward again, so every tolerance check
 * compares distances in world units. A _c91_ options object can switch the turn, scale or offset
 * part of that mapping off, and null options keep all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
	/// <summary>
	/// The fields, builders and geometry of one primitive (_s20_). The seven numbers f1..f7 hold,
	/// by type: a line x1, y1, x2, y2; a rectangle, picture or text x1, y1, w, h; a circle, arc or
	/// ellipse centre x1, y1, radii r1, _f1621_, start and end angle; f7 is the own turn of the
	/// shape (_f1622_). Text keeps its font size in f5 and its width factor in f6.
	/// </summary>
	public partial class FTComponent : _c8a_, IEnumerable
	{
		public partial class _c8e_
		{
			public partial class _c90_
			{
				public partial struct _s20_
				{
					/// <summary>
					/// The enum counts up from None = 0, so _e87_ is 2, _e88_ is 4 and _e89_ is 8,
					/// OrbitCircle is 11. Each alias on the last line shares its target's value. A
					/// switch over this type therefore cannot name both an alias and its target,
					/// because that would be a duplicate case label.
					/// </summary>
					public enum _f1619_
					{
						None = 0, Line, _e87_, Rectangle, _e88_, Circle, Arc, Ellipse, _e89_, Text, Marker, OrbitCircle,
						PolyLine = _e87_, Polyline = _e87_, PolyRect = _e88_, ArcEllipse = _e89_,
					}
					/// <summary>The shape names the snap code uses.</summary>
					public static class CmdType
					{
						/// <summary>
						/// These constants hold the same enum values, so comparing a type with
						/// CmdType.PolyLine is the same test as comparing it with _e87_.
						/// </summary>
						public const _f1619_ Line = _f1619_.Line, PolyLine = _f1619_._e87_, Rectangle = _f1619_.Rectangle, PolyRect = _f1619_._e88_,
							Circle = _f1619_.Circle, Arc = _f1619_.Arc, Ellipse = _f1619_.Ellipse, Text = _f1619_.Text, Marker = _f1619_.Marker,
							OrbitCircle = _f1619_.OrbitCircle;
					}

					/// <summary>
					/// Only text reads the anchor, through _f34a_ and _f359_. The move, scale and
					/// turn methods below still shift the anchor for every type, so it stays in
					/// step with f1, f2. AddText sets both pairs to the same position.
					/// </summary>
					double anchor_x;
					double anchor_y;
					/// <summary>True when the file name of a picture is held in the text.</summary>
					public bool _f56a_;

					public _f1619_ _f1620_ { get { return type; } set { type = value; } }
					/// <summary>
					/// Rectangle, text and _e88_ keep a height in f4, so the bottom edge is derived
					/// as f2 + f4. For example, f2 = 10 and f4 = 5 give y2 = 15. For a line, f4 is
					/// already the second y.
					/// </summary>
					public double y2 { get { return type == _f1619_.Rectangle || type == _f1619_.Text || type == _f1619_._e88_ ? f2 + f4 : f4; } set { f4 = value; } }
					/// <summary>
					/// Several names alias one slot, so writing one changes the others. w and r1
					/// are f3. h, _f1621_ and the y2 setter are f4. _f12b0_, _f82_ and font_size
					/// are f5. end and _f160b_ are f6.
					/// </summary>
					public double w { get { return f3; } set { f3 = value; } }
					public double h { get { return f4; } set { f4 = value; } }
					public double r1 { get { return f3; } set { f3 = value; } }
					public double _f1621_ { get { return f4; } set { f4 = value; } }
					public double _f12b0_ { get { return f5; } set { f5 = value; } }
					public double end { get { return f6; } set { f6 = value; } }
					public double _f82_ { get { return f5; } set { f5 = value; } }
					public double font_size { get { return f5; } set { f5 = value; } }
					public double _f160b_ { get { return f6; } set { f6 = value; } }
					public double _f1622_ { get { return f7; } set { f7 = value; } }
					/// <summary>
					/// The vertex arrays are handed out by reference. Writing an element through
					/// this property changes the primitive itself, which is how the layer edits a
					/// polyline vertex in place.
					/// </summary>
					public double[] _f1623_ { get { return points_x; } set { points_x = value; } }
					public double[] _f1624_ { get { return points_y; } set { points_y = value; } }
					/// <summary>The anchor of a text; other shapes anchor at x1, y1.</summary>
					public double _f34a_ { get { return type == _f1619_.Text ? anchor_x : f1; } set { if (type == _f1619_.Text) anchor_x = value; else f1 = value; } }
					public double _f359_ { get { return type == _f1619_.Text ? anchor_y : f2; } set { if (type == _f1619_.Text) anchor_y = value; else f2 = value; } }
					/// <summary>
					/// The text and value arrays are also returned by reference, not copied.
					/// </summary>
					public string[] _f12fc_ { get { return texts; } set { texts = value; } }
					public double[] _f8c5_ { get { return values; } set { values = value; } }
					public FTComponent._c8e_._f15b8_ _f15fc_ { get { return h_align; } set { h_align = value; } }
					public FTComponent._c8e_._f15b9_ _f15fd_ { get { return v_align; } set { v_align = value; } }
					public FontStyle _f6e4_ { get { return font_style; } set { font_style = value; } }
					public Color _f1473_ { get { return color; } set { color = value; } }
					public _f1a25_ _f161d_ { get { return pattern; } set { pattern = value; } }
					public _f1a25_ _f25a9_ { get { return bg_pattern; } set { bg_pattern = value; } }
					public string _f161f_ { get { return file_name; } set { file_name = value; } }
					public long _f6d0_ { get { return tag; } set { tag = value; } }

					/// <summary>A copy with its own point and text arrays.</summary>
					public _s20_ Clone()
					{
						// Assigning the struct copies every value field, but the arrays would
						// still be shared. The lines below replace each non-null array with an
						// Array.Clone copy, so editing vertices or lines on the copy does not
						// reach this primitive. Null arrays stay null.
						_s20_ copy = this;
						if (points_x != null) copy.points_x = (double[])points_x.Clone();
						if (points_y != null) copy.points_y = (double[])points_y.Clone();
						if (texts != null) copy.texts = (string[])texts.Clone();
						if (values != null) copy.values = (double[])values.Clone();
						return copy;
					}

					/// <summary>
					/// Only the line, polyline, circle, ellipse, arc and elliptic-arc builders call
					/// this. The picture, marker and text builders leave the pen fields as they
					/// were.
					/// </summary>
					void SetPen(double line_width, Color line_color, Color fill_color, LineStyle line_style)
					{
						thickness = line_width;
						color = line_color;
						bg_color = fill_color;
						style = line_style;
					}

					/// <summary>
					/// On a line, pattern and bg_pattern hold the begin and end caps, not fill
					/// patterns. The builders assign only the fields they name, so f5 to f7, the
					/// points and the texts of a reused struct keep their old values.
					/// </summary>
					public void AddLine(PointD p1, PointD p2, double line_width, Color line_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						type = _f1619_.Line;
						f1 = p1.X; f2 = p1.Y; f3 = p2.X; f4 = p2.Y;
						SetPen(line_width, line_color, Color.Transparent, line_style);
						pattern = cap_begin;
						bg_pattern = cap_end;
					}

					/// <summary>A polyline through the points.</summary>
					public void _f1628_(PointD[] points, double line_width, Color line_color, Color fill_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						// Splits the points into two parallel arrays of equal length. An empty
						// input gives a polyline with no vertices; its bounds are then a zero box
						// at the origin, and the hit test returns false for it.
						double[] px = new double[points.Length], py = new double[points.Length];
						for (int i = 0; i < points.Length; i++) { px[i] = points[i].X; py[i] = points[i].Y; }
						_f1628_(px, py, line_width, line_color, fill_color, line_style, cap_begin, cap_end);
					}

					/// <summary>
					/// The arrays are stored by reference, so the caller's arrays become the
					/// vertices. Any later change to them moves the polyline.
					/// </summary>
					public void _f1628_(double[] px, double[] py, double line_width, Color line_color, Color fill_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						type = _f1619_._e87_;
						points_x = px;
						points_y = py;
						SetPen(line_width, line_color, fill_color, line_style);
						pattern = cap_begin;
						bg_pattern = cap_end;
					}

					/// <summary>A picture from a file (or a resource) in the box at pos.</summary>
					public void _f162a_(string file, PointD pos, _s17_ size, bool name_in_text)
					{
						// A picture uses _e88_ with width and height in f3 and f4, so y2 gives its
						// bottom. A one-entry text array is created only when none exists; an
						// existing text array is kept.
						type = _f1619_._e88_;
						f1 = pos.X; f2 = pos.Y; f3 = size.Width; f4 = size.Height;
						_f56a_ = name_in_text;
						if (texts == null) texts = new string[] { null };
						file_name = file;
					}

					/// <summary>A circle.</summary>
					public void _f162b_(PointD center, double radius, double line_width, Color line_color, Color fill_color, LineStyle line_style)
					{
						type = _f1619_.Circle;
						// The radius is written to both f3 and f4, so the bounds and nearest-point
						// code treat a circle as an ellipse with equal radii. f7 is not reset
						// here.
						f1 = center.X; f2 = center.Y; f3 = radius; f4 = radius;
						SetPen(line_width, line_color, fill_color, line_style);
					}

					/// <summary>An ellipse turned by rotation degrees.</summary>
					public void _f162c_(PointD center, double rx, double ry, double rotation, double line_width, Color line_color, Color fill_color, LineStyle line_style)
					{
						type = _f1619_.Ellipse;
						f1 = center.X; f2 = center.Y; f3 = rx; f4 = ry; f7 = rotation;
						SetPen(line_width, line_color, fill_color, line_style);
					}

					/// <summary>A circular arc from start to end degrees.</summary>
					public void _f162d_(PointD center, double radius, double start, double end_angle, double line_width, Color line_color, Color fill_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						type = _f1619_.Arc;
						// f5 and f6 hold the start and end angles in degrees. The bounds code
						// ignores them and boxes the whole circle.
						f1 = center.X; f2 = center.Y; f3 = radius; f4 = radius; f5 = start; f6 = end_angle;
						SetPen(line_width, line_color, fill_color, line_style);
						pattern = cap_begin;
						bg_pattern = cap_end;
					}

					/// <summary>An elliptic arc from start to end degrees, turned by rotation.</summary>
					public void _f162e_(PointD center, double rx, double ry, double start, double end_angle, double rotation, double line_width, Color line_color, Color fill_color, LineStyle line_style, _f1a25_ cap_begin, _f1a25_ cap_end)
					{
						// This is the elliptic arc: both radii, both angles and the shape's own
						// turn in f7.
						type = _f1619_._e89_;
						f1 = center.X; f2 = center.Y; f3 = rx; f4 = ry; f5 = start; f6 = end_angle; f7 = rotation;
						SetPen(line_width, line_color, fill_color, line_style);
						pattern = cap_begin;
						bg_pattern = cap_end;
					}

					/// <summary>A marker (a small cross) at pos, with an optional name.</summary>
					public void _f162f_(PointD pos, Color marker_color, string marker_name)
					{
						// A marker sets only its position, colour and a one-entry text array,
						// which holds null when no name is given.
						type = _f1619_.Marker;
						f1 = pos.X; f2 = pos.Y;
						color = marker_color;
						texts = new string[] { marker_name };
					}

					public void AddText(PointD pos, string font, FontStyle font_style_, double size, FTComponent._c8e_._f15b8_ h_adj, FTComponent._c8e_._f15b9_ v_adj, double rotation, double width_factor, Color text_color, Color back_color, string[] lines, long text_tag)
					{
						// The anchor and f1, f2 start at the same position. values gets one zeroed
						// entry per line, or none when lines is null. _f165a_ runs last, with
						// every field already set.
						type = _f1619_.Text;
						anchor_x = f1 = pos.X;
						anchor_y = f2 = pos.Y;
						font_name = font;
						font_style = font_style_;
						f5 = size;
						f6 = width_factor;
						f7 = rotation;
						h_align = h_adj;
						v_align = v_adj;
						color = text_color;
						bg_color = back_color;
						texts = lines;
						values = new double[lines == null ? 0 : lines.Length];
						tag = text_tag;
						_f165a_(pos);
					}

					public void AddText(PointD pos, string font, FontStyle font_style_, double size, _f1a26_ h_adj, _f1a26_ v_adj, double rotation, Color text_color, Color back_color, string[] lines)
					{
						// Converts the _f1a26_ adjustments through _f15c0_ and _f15c1_, and fixes
						// the width factor at 1 and the tag at 0.
						AddText(pos, font, font_style_, size, FTComponent._c8e_._f15c0_(h_adj), FTComponent._c8e_._f15c1_(v_adj), rotation, 1d, text_color, back_color, lines, 0);
					}

					/// <summary>
					/// The point at angle degrees on the arc or ellipse, scaled by (sx, sy), relative to
					/// the centre and turned with the shape.
					/// </summary>
					public PointD _f167f_(double angle, double sx, double sy)
					{
						double a = angle * Math.PI / 180d;
						// Negating y means angle 90 gives py = -f4·sy, which lies above the centre
						// in y-down Graphics coordinates.
						double px = f3 * Math.Cos(a) * sx, py = -f4 * Math.Sin(a) * sy;
						// The centre is scaled, and the scaled radius offset is turned by f7
						// before it is added. For example, f1 = 10, f2 = 20, f3 = 5, f4 = 3, f7 =
						// 0 with unit scale gives (15, 20) at 0° and (10, 17) at 90°.
						return new PointD(f1 * sx + _f157e_(1, f7, px, py), f2 * sy + _f157e_(0, f7, px, py));
					}

					/// <summary>
					/// The extent of the arc from start to end degrees on an ellipse of radii (rx, ry):
					/// the half-width and half-height the arc reaches from the centre.
					/// </summary>
					public static PointD _f1625_(double rx, double ry, double start, double end_angle)
					{
						// A negative sweep wraps by one turn, so start 350 with end 10 gives a
						// sweep of 20. A sweep of 360 or more is not reduced.
						double sweep = end_angle - start;
						while (sweep < 0) sweep += 360d;
						double mx = 0d, my = 0d;
						// The step is 1° at most. A sweep under 1° steps by the sweep itself, so
						// both ends are sampled. For example, rx = 10, ry = 5 from 0 to 90 gives
						// (10, 5), while 350 to 10 gives about (10, 0.87).
						for (double a = 0d; a <= sweep; a += Math.Min(1d, sweep > 0 ? sweep : 1d))
						{
							double r = (start + a) * Math.PI / 180d;
							mx = Math.Max(mx, Math.Abs(rx * Math.Cos(r)));
							my = Math.Max(my, Math.Abs(ry * Math.Sin(r)));
							// A zero sweep samples only the start angle; without this break the
							// step of 1 would run one more sample past the end.
							if (sweep <= 0d) break;
						}
						return new PointD(mx, my);
					}

					/// <summary>The box of the primitive in layer coordinates (unturned by the layer).</summary>
					public _s18_ _f1290_()
					{
						switch (type)
						{
							case _f1619_.Line:
								// Min and Abs keep the box valid when the end point lies left of
								// or above the start point.
								return new _s18_(Math.Min(f1, f3), Math.Min(f2, f4), Math.Abs(f3 - f1), Math.Abs(f4 - f2));
							case _f1619_._e87_:
							{
								// An empty polyline gives a zero box at the origin. The loop reads
								// points_y with the same indexes, so both arrays must be equally
								// long.
								if (points_x == null || points_x.Length < 1) return new _s18_(0, 0, 0, 0);
								double l = double.MaxValue, t = double.MaxValue, r = double.MinValue, b = double.MinValue;
								for (int i = 0; i < points_x.Length; i++)
								{
									l = Math.Min(l, points_x[i]); r = Math.Max(r, points_x[i]);
									t = Math.Min(t, points_y[i]); b = Math.Max(b, points_y[i]);
								}
								return new _s18_(l, t, r - l, b - t);
							}
							case _f1619_.Circle:
							case _f1619_.Arc:
							case _f1619_.Ellipse:
							case _f1619_._e89_:
							case _f1619_.OrbitCircle:
							{
								double rx = Math.Abs(f3), ry = Math.Abs(f4);
								// The turn counts only from 0.01° upward, because f7·100 is
								// truncated to an int. Below that, the unturned box is used. Above
								// it, the corners that _c8a_._f1581_ returns are enclosed.
								if ((int)(f7 * 100d) != 0)
								{
									PointD[] c = _c8a_._f1581_(new _s18_(f1 - rx, f2 - ry, 2 * rx, 2 * ry), f7);
									return Enclose(c);
								}
								return new _s18_(f1 - rx, f2 - ry, 2 * rx, 2 * ry);
							}
							case _f1619_.Marker:
								// A marker is a zero-size box at its position.
								return new _s18_(f1, f2, 0, 0);
							default:
							{
								// Rectangles, pictures, text and None use f3, f4 as a size. Min
								// and Abs allow negative sizes: f1 = 10 with f3 = -4 gives x 6 and
								// width 4.
								_s18_ box = new _s18_(Math.Min(f1, f1 + f3), Math.Min(f2, f2 + f4), Math.Abs(f3), Math.Abs(f4));
								if ((int)(f7 * 100d) != 0)
									return Enclose(_c8a_._f1581_(box, f7));
								return box;
							}
						}
					}

					/// <summary>
					/// Takes the min and max over the given corners, giving the axis-aligned box
					/// around a turned shape.
					/// </summary>
					static _s18_ Enclose(PointD[] c)
					{
						double l = double.MaxValue, t = double.MaxValue, r = double.MinValue, b = double.MinValue;
						foreach (PointD p in c)
						{
							l = Math.Min(l, p.X); r = Math.Max(r, p.X);
							t = Math.Min(t, p.Y); b = Math.Max(b, p.Y);
						}
						return new _s18_(l, t, r - l, b - t);
					}

					public void _f16be_(double dx, double dy)
					{
						f1 += dx; f2 += dy;
						anchor_x += dx; anchor_y += dy;
						// f3, f4 are a second point only for a line. For every other type they are
						// sizes or radii, which a move must not change.
						if (type == _f1619_.Line) { f3 += dx; f4 += dy; }
						if (points_x != null)
							for (int i = 0; i < points_x.Length; i++) { points_x[i] += dx; points_y[i] += dy; }
					}

					public void _f16bd_(double scale) { _f16bd_(scale, scale); }

					public void _f16bd_(double scale_x, double scale_y)
					{
						f1 *= scale_x; f2 *= scale_y;
						anchor_x *= scale_x; anchor_y *= scale_y;
						if (type == _f1619_.Line) { f3 *= scale_x; f4 *= scale_y; }
						else if (type != _f1619_.Marker) { f3 *= scale_x; f4 *= scale_y; }
						// Abs keeps a mirrored text's font size positive: font 10 with scale_y -2
						// becomes 20. Arc angles in f5 and f6 are left unchanged.
						if (type == _f1619_.Text) f5 *= Math.Abs(scale_y);
						if (points_x != null)
							for (int i = 0; i < points_x.Length; i++) { points_x[i] *= scale_x; points_y[i] *= scale_y; }
					}

					/// <summary>Turns the primitive by angle degrees about the layer origin.</summary>
					public void _f16b9_(double angle)
					{
						// f1, f2 and the anchor turn about the origin for every type. For boxes,
						// that point is the corner the bounds and nearest-point code turn about.
						double x = f1, y = f2;
						f1 = _f157e_(1, angle, x, y); f2 = _f157e_(0, angle, x, y);
						double ax = anchor_x, ay = anchor_y;
						anchor_x = _f157e_(1, angle, ax, ay); anchor_y = _f157e_(0, angle, ax, ay);
						// A line turns its second point. Every other non-marker shape adds the
						// angle to its own turn f7, and a marker keeps f7 unchanged.
						if (type == _f1619_.Line)
						{
							double x2_ = f3, y2_ = f4;
							f3 = _f157e_(1, angle, x2_, y2_); f4 = _f157e_(0, angle, x2_, y2_);
						}
						else if (type != _f1619_.Marker)
						{
							if (type == _f1619_.Rectangle || type == _f1619_._e88_)
							{
								// The box keeps its corner: the turn of the shape itself goes into f7.
								f7 += angle;
							}
							else
								f7 += angle;
						}
						if (points_x != null)
							for (int i = 0; i < points_x.Length; i++)
							{
								double px = points_x[i], py = points_y[i];
								points_x[i] = _f157e_(1, angle, px, py);
								points_y[i] = _f157e_(0, angle, px, py);
							}
					}

					/// <summary>
					/// Maps point into the frame of the primitive: undoes the layer placement (pref),
					/// the offset, the turn and the scale.
					/// </summary>
					static PointD ToLocal(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, _c91_ options)
					{
						// Null options enable all three parts, and each false flag drops its part.
						// The steps run in this order: subtract the placement and offset, unturn,
						// then divide by the scale. ToWorld applies them in reverse.
						double r = options == null || options.RotationEnabled ? rotation : 0d;
						double sx = options == null || options.ScaleEnabled ? ratio_x : 1d;
						double sy = options == null || options.ScaleEnabled ? ratio_y : 1d;
						double ox = options == null || options.OffsetEnabled ? offset_x : 0d;
						double oy = options == null || options.OffsetEnabled ? offset_y : 0d;
						double x = point.X - pref.X - ox, y = point.Y - pref.Y - oy;
						// The turn is skipped below 0.01°, the same truncation the bounds code
						// uses.
						if ((int)(r * 100d) != 0)
						{
							double tx = x, ty = y;
							x = _f157e_(1, -r, tx, ty);
							y = _f157e_(0, -r, tx, ty);
						}
						// An axis for which _cd2_._f1b02_ holds is left undivided. For example,
						// point (30, 20), pref (10, 10), no offset or turn, and scales 2 and 1
						// give (10, 10). ToWorld maps that back to (30, 20).
						return new PointD(_cd2_._f1b02_(sx) ? x : x / sx, _cd2_._f1b02_(sy) ? y : y / sy);
					}

					static PointD ToWorld(PointD local, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, _c91_ options)
					{
						double r = options == null || options.RotationEnabled ? rotation : 0d;
						double sx = options == null || options.ScaleEnabled ? ratio_x : 1d;
						double sy = options == null || options.ScaleEnabled ? ratio_y : 1d;
						double ox = options == null || options.OffsetEnabled ? offset_x : 0d;
						double oy = options == null || options.OffsetEnabled ? offset_y : 0d;
						double x = local.X * sx, y = local.Y * sy;
						return new PointD(_f157e_(1, r, x, y) + pref.X + ox, _f157e_(0, r, x, y) + pref.Y + oy);
					}

					static PointD Nearest(PointD p, PointD a, PointD b)
					{
						// Projects p onto segment a–b with t clamped to 0..1. For a = (0, 0) and b
						// = (10, 0), p = (4, 3) gives (4, 0), and p = (15, 5) clamps to (10, 0).
						double dx = b.X - a.X, dy = b.Y - a.Y;
						double len2 = dx * dx + dy * dy;
						// A segment of zero length has no direction, so its start point is
						// returned.
						if (len2 <= 0d) return a;
						double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2;
						t = Math.Max(0d, Math.Min(1d, t));
						return new PointD(a.X + t * dx, a.Y + t * dy);
					}

					/// <summary>
					/// The nearest point of the outline of the primitive to p (in its own frame), and
					/// for a polyline the index of the segment end it lies on.
					/// </summary>
					PointD NearestLocal(PointD p, out int index, out bool inside)
					{
						index = 0;
						inside = false;
						switch (type)
						{
							case _f1619_.Line:
								return Nearest(p, new PointD(f1, f2), new PointD(f3, f4));
							case _f1619_._e87_:
							{
								// Reads vertex 0 before any check, so callers need a non-empty
								// polyline. With a single vertex, the loop does not run and that
								// vertex comes back with index 0.
								PointD best = new PointD(points_x[0], points_y[0]);
								double best_d = double.MaxValue;
								for (int i = 1; i < points_x.Length; i++)
								{
									PointD q = Nearest(p, new PointD(points_x[i - 1], points_y[i - 1]), new PointD(points_x[i], points_y[i]));
									double d = _cd2_._f1b0a_(p, q);
									// index is the end vertex of the best segment, which runs from
									// i-1 to i. The strict < keeps the earlier segment on a tie.
									if (d < best_d) { best_d = d; best = q; index = i; }
								}
								return best;
							}
							case _f1619_.Circle:
							case _f1619_.Arc:
							case _f1619_.Ellipse:
							case _f1619_._e89_:
							case _f1619_.OrbitCircle:
							{
								double x = p.X - f1, y = p.Y - f2;
								if ((int)(f7 * 100d) != 0) { double tx = x, ty = y; x = _f157e_(1, -f7, tx, ty); y = _f157e_(0, -f7, tx, ty); }
								double rx = Math.Abs(f3), ry = Math.Abs(f4);
								// inside uses the ellipse equation in the unturned frame. A zero
								// radius never counts as inside. Arcs are tested as whole
								// ellipses, because start and end are ignored.
								inside = rx > 0 && ry > 0 && (x * x) / (rx * rx) + (y * y) / (ry * ry) <= 1d;
								// This angle puts the returned point on the ray from the centre
								// through p. For a circle, that is the nearest point: with radius
								// 5 at the origin, p = (6, 8) gives (3, 4).
								double a = Math.Atan2(-y * rx, x * ry);
								double nx = rx * Math.Cos(a), ny = -ry * Math.Sin(a);
								return new PointD(_f157e_(1, f7, nx, ny) + f1, _f157e_(0, f7, nx, ny) + f2);
							}
							case _f1619_.Marker:
								return new PointD(f1, f2);
							default:
							{
								double x = p.X - f1, y = p.Y - f2;
								if ((int)(f7 * 100d) != 0) { double tx = x, ty = y; x = _f157e_(1, -f7, tx, ty); y = _f157e_(0, -f7, tx, ty); }
								// Min and max with 0 order the edges, so negative widths or
								// heights work. The nearest of the four edge projections wins.
								double l = Math.Min(0, f3), r = Math.Max(0, f3), t = Math.Min(0, f4), b = Math.Max(0, f4);
								inside = x >= l && x <= r && y >= t && y <= b;
								PointD[] c = { new PointD(l, t), new PointD(r, t), new PointD(r, b), new PointD(l, b) };
								PointD best = c[0];
								double best_d = double.MaxValue;
								for (int i = 0; i < 4; i++)
								{
									PointD q = Nearest(new PointD(x, y), c[i], c[(i + 1) % 4]);
									double d = _cd2_._f1b0a_(new PointD(x, y), q);
									if (d < best_d) { best_d = d; best = q; }
								}
								return new PointD(_f157e_(1, f7, best.X, best.Y) + f1, _f157e_(0, f7, best.X, best.Y) + f2);
							}
						}
					}

					/// <summary>
					/// Hit test: true when point lies within tolerance of the outline of the primitive
					/// (or, with consider_box, inside a closed shape). snap_point is the nearest outline
					/// point in world coordinates, on_box tells a hit inside the shape, and index is the
					/// polyline segment.
					/// </summary>
					public bool _f1680_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool consider_box, out PointD snap_point, out bool on_box, out int index, double tolerance, _c91_ options)
					{
						on_box = false;
						index = 0;
						snap_point = point;
						// A polyline without vertices cannot be hit. It returns false with
						// snap_point left at the query point.
						if (type == _f1619_._e87_ && (points_x == null || points_x.Length < 1))
							return false;
						PointD local = ToLocal(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						bool inside;
						PointD nearest = NearestLocal(local, out index, out inside);
						snap_point = ToWorld(nearest, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						// The tolerance is compared in world units, between the query point and
						// the mapped-back outline point.
						if (_cd2_._f1b0a_(point, snap_point) <= tolerance)
							return true;
						// A hit inside counts only for closed shapes. Lines and polylines are
						// excluded, and a marker never reports inside. on_box tells this case
						// apart from an outline hit.
						if (consider_box && inside && type != _f1619_.Line && type != _f1619_._e87_)
						{
							on_box = true;
							return true;
						}
						return false;
					}

					public bool IsOnOutline(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, out bool on_box, out int index, double tolerance, _c91_ options)
					{
						return _f1680_(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, check_outside, out snap_point, out on_box, out index, tolerance, options);
					}

					/// <summary>The nearest point of the outline to point, in world coordinates.</summary>
					public bool _f1697_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, int index, _c91_ options)
					{
						PointD local = ToLocal(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						int seg;
						bool inside;
						PointD nearest;
						// With index naming a valid segment end (1 to Length-1), only that segment
						// is searched. Otherwise the nearest point of the whole outline is used.
						// The method returns true in both cases.
						if (type == _f1619_._e87_ && points_x != null && index >= 1 && index < points_x.Length)
							nearest = Nearest(local, new PointD(points_x[index - 1], points_y[index - 1]), new PointD(points_x[index], points_y[index]));
						else
							nearest = NearestLocal(local, out seg, out inside);
						snap_point = ToWorld(nearest, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						return true;
					}

					/// <summary>The point at angle degrees on the circle of radius r1 about (cx, cy).</summary>
					public PointD GetValPointOnCircle(double angle, double cx, double cy)
					{
						double a = angle * Math.PI / 180d;
						// Uses the centre passed in and only r1, ignoring f4 and f7. For example,
						// r1 = 10 at (0, 0) and 90° gives about (0, -10).
						return new PointD(cx + f3 * Math.Cos(a), cy - f3 * Math.Sin(a));
					}

					/// <summary>The point at angle degrees on the ellipse of radii (r1, _f1621_) about (cx, cy), turned with the shape unless told not to.</summary>
					public PointD GetValPointOnEllipse(double angle, double cx, double cy, bool turned)
					{
						double a = angle * Math.PI / 180d;
						double px = f3 * Math.Cos(a), py = -f4 * Math.Sin(a);
						// The turn is applied only when asked for and when f7 is at least 0.01°.
						if (turned && (int)(f7 * 100d) != 0) { double tx = px, ty = py; px = _f157e_(1, f7, tx, ty); py = _f157e_(0, f7, tx, ty); }
						return new PointD(cx + px, cy + py);
					}

					/// <summary>
					/// This and the next three methods pass their arguments unchanged to the named
					/// snap method.
					/// </summary>
					public bool _f169e_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, List<PointD> snap_points, int index, double tolerance, _c91_ options)
					{
						return SnapEndPoint(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, check_outside, out snap_point, snap_points, index, tolerance, options);
					}

					public bool _f169f_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, out PointD snap_point, double tolerance, _c91_ options)
					{
						return SnapNode(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, out snap_point, tolerance, options);
					}

					public bool _f16a0_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, List<PointD> snap_points, int index, double tolerance, _c91_ options)
					{
						return SnapMidPoint(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, check_outside, out snap_point, snap_points, index, tolerance, options);
					}

					public bool _f16a4_(PointD point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, out PointD snap_point, List<PointD> snap_points, int index, double tolerance, _c91_ options)
					{
						return SnapCorner(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, out snap_point, snap_points, index, tolerance, options);
					}

					/// <summary>
					/// Snaps to the foot of the perpendicular from from_point onto the outline near
					/// point (a line, a polyline segment or a box edge); the foot is listed in
					/// snap_points.
					/// </summary>
					public bool _f16a5_(PointD point, PointD from_point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, List<PointD> snap_points, int index, double tolerance, _c91_ options)
					{
						PointD local_from = ToLocal(from_point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						int seg;
						bool inside;
						// The foot is found from from_point, not point: for a line or polyline
						// segment, this is the perpendicular foot, clamped to the segment ends.
						PointD foot = NearestLocal(local_from, out seg, out inside);
						snap_point = ToWorld(foot, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						// The foot is listed even when it lies outside the tolerance. The
						// tolerance is measured from point.
						if (snap_points != null) snap_points.Add(snap_point);
						return _cd2_._f1b0a_(point, snap_point) <= tolerance;
					}

					/// <summary>
					/// Snaps to the point of the outline that lies on the way from from_point toward
					/// point: the nearest outline point to point.
					/// </summary>
					public bool _f16ae_(PointD point, PointD from_point, PointD pref, double rotation, double offset_x, double offset_y, double ratio_x, double ratio_y, bool check_outside, out PointD snap_point, List<PointD> snap_points, int index, double tolerance, _c91_ options)
					{
						PointD local = ToLocal(point, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						int seg;
						bool inside;
						PointD nearest = NearestLocal(local, out seg, out inside);
						snap_point = ToWorld(nearest, pref, rotation, offset_x, offset_y, ratio_x, ratio_y, options);
						// As with the foot snap, the candidate is listed whether or not it falls
						// within the tolerance.
						if (snap_points != null) snap_points.Add(snap_point);
						return _cd2_._f1b0a_(point, snap_point) <= tolerance;
					}

					// Drawing helpers: each draws on the Graphics.
					// While a drawing cache is set (_c81_._f1478_, e.g. for a PDF export), the primitives
					// are recorded into it, as the lines (_c86_) are, instead of drawn.
					public static void DrawLine(Graphics e, Pen pen, PointD p1, PointD p2) { DrawLine(e, pen, p1.X, p1.Y, p2.X, p2.Y); }
					/// <summary>
					/// Without a cache, the coordinates are cast to float and drawn on the
					/// Graphics.
					/// </summary>
					public static void DrawLine(Graphics e, Pen pen, double x1, double y1, double x2, double y2) { if (_c81_._f1478_ != null) _c81_._f1478_.AddLine(pen, x1, y1, x2, y2); else e.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2); }
					/// <summary>
					/// Fewer than two points draw nothing, since Graphics.DrawLines needs at least
					/// two.
					/// </summary>
					public static void DrawLines(Graphics e, Pen pen, PointF[] points) { if (points.Length > 1) { if (_c81_._f1478_ != null) _c81_._f1478_.AddPolyline(pen, points); else e.DrawLines(pen, points); } }
					public static void DrawLines(Graphics e, Pen pen, PointD[] points)
					{
						PointF[] pf = new PointF[points.Length];
						for (int i = 0; i < points.Length; i++) pf[i] = new PointF((float)points[i].X, (float)points[i].Y);
						DrawLines(e, pen, pf);
					}
					/// <summary>
					/// The cached rectangle is truncated to int coordinates, while direct drawing
					/// keeps float precision.
					/// </summary>
					public static void DrawRectangle(Graphics e, Pen pen, double x, double y, double width, double height) { if (_c81_._f1478_ != null) _c81_._f1478_.AddRectangle(pen, new Rectangle((int)x, (int)y, (int)width, (int)height)); else e.DrawRectangle(pen, (float)x, (float)y, (float)width, (float)height); }
					/// <summary>
					/// Only a SolidBrush is recorded. Any other brush is drawn on the Graphics even
					/// while the cache is set, and the same holds for the polygon and ellipse
					/// fills.
					/// </summary>
					public static void FillRectangle(Graphics e, Brush brush, double x, double y, double width, double height) { if (_c81_._f1478_ != null && brush is SolidBrush sb) _c81_._f1478_.AddFilledRectangle(sb, new Rectangle((int)x, (int)y, (int)width, (int)height)); else e.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height); }
					/// <summary>
					/// A polygon needs at least three points, so two points or fewer draw nothing.
					/// </summary>
					public static void FillPolygon(Graphics e, Brush brush, PointF[] points) { if (points.Length > 2) { if (_c81_._f1478_ != null && brush is SolidBrush sb) _c81_._f1478_.AddFilledPolygon(sb, points); else e.FillPolygon(brush, points); } }
					public static void FillEllipse(Graphics e, Brush brush, double x, double y, double width, double height) { if (_c81_._f1478_ != null && brush is SolidBrush sb) _c81_._f1478_.AddFilledEllipse(sb, (int)x, (int)y, (int)width, (int)height); else e.FillEllipse(brush, (float)x, (float)y, (float)width, (float)height); }
				}
			}
		}
	}
}
