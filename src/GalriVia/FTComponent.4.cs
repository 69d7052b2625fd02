/*
 * Renders a text box and a layer of primitives with GDI+, and keeps a layer's primitive list,
 * connector list, transform and bounding box in step. FTTextBox.Draw scales the box about its
 * centre and then either draws the text straight onto the target Graphics or renders it into a
 * bitmap held by the shared render cache _f131_, which later calls redraw while its key matches.
 * FTLayer.Draw temporarily overrides each primitive's colour and thickness, draws it with the
 * layer's reference point, scale and rotation, and publishes _f131_ through
 * FTParameters.active_render_cache while it does so. Every mutator resets extent_valid so that the
 * next GetExtent rebuilds the cached layer-local bounds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	/// <summary>
	/// 部品とレイヤーの表現クラス
	/// </summary>
	public partial class FTComponent : System.Collections.IEnumerable
	{
		public partial class FTElements
		{
			public partial class FTTextBox
			{
				/// <summary>
				/// テキストボックスを描画します
				/// </summary>
				public void Draw(Graphics g, PointD ori_point, SizeD box_size, double scale_x, double scale_y, double rotation, double zoom, PointF offset, Color draw_color, bool use_cache)
				{
					// Unscaled box edges in model units; they are scaled, swapped or rotated below
					// before any conversion to pixels by zoom and offset.
					double left = ori_point.X;
					double top = ori_point.Y;
					double right = ori_point.X + box_size.Width;
					double bottom = ori_point.Y + box_size.Height;
					double font_height = height;
					// Text goes straight to g when caching is off, or on high-resolution targets
					// where both DPI values are at least 200 (typically printing), so no bitmap is
					// rasterised at screen resolution.
					bool direct = !use_cache || g.DpiX >= 200f && g.DpiY >= 200f;
					// Large boxes skip the bitmap: for example, 400 x 300 at zoom 1 gives 120000,
					// which exceeds the 100000 limit.
					if (!direct && box_size.Width * box_size.Height * zoom > 100000d) direct = true;
					// A valid cache skips this whole block, and the drawing is done only by the
					// _f131_.Draw call at the end.
					if (direct || !IsCacheValid(zoom, scale_x, scale_y, rotation, color))
					{
						if (_f131_ != null) _f131_.Clear(true);
						// Scaling is about the box centre and is skipped when the truncated
						// percentage is 100; 1.004 gives 100 and is ignored. For left 10, right 50
						// and scale 0.5: centre 30, left 30 - 20 * 0.5 = 20, right 40.
						if ((int)(scale_x * 100d) != 100)
						{
							double center_x = (left + right) / 2d;
							left = center_x - (center_x - left) * scale_x;
							right = center_x - (center_x - right) * scale_x;
						}
						if ((int)(scale_y * 100d) != 100)
						{
							double center_y = (top + bottom) / 2d;
							top = center_y - (center_y - top) * scale_y;
							bottom = center_y - (center_y - bottom) * scale_y;
							font_height *= scale_y;
						}
						// A transparent draw_color means "no override", so the box's own colour is
						// used.
						SolidBrush brush = FTParameters.GetBrush(!UtilityHelper.ColorEquals(draw_color, Color.Transparent) ? draw_color : color);
						double box_width = right - left;
						double box_height = bottom - top;
						double outer_width = Math.Abs(box_width);
						double outer_height = Math.Abs(box_height);
						bool flip_x = false;
						bool flip_y = false;
						GraphicsState state = null;
						Matrix matrix = null;
						// Rotation or a negative size needs a transform; the outer size becomes
						// the axis-aligned bounds of the four rotated corners, and it is used for
						// bitmap size and placement.
						if (!UtilityHelper.AreEquals(rotation, 0f) || box_width < 0d || box_height < 0d)
						{
							matrix = new Matrix();
							PointD[] corners = GetRotatedCorners(new RectangleD(left, top, box_width, box_height), rotation);
							double min_x = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
							double max_x = Math.Max(Math.Max(corners[0].X, corners[1].X), Math.Max(corners[2].X, corners[3].X));
							outer_width = Math.Abs(max_x - min_x);
							double min_y = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
							double max_y = Math.Max(Math.Max(corners[0].Y, corners[1].Y), Math.Max(corners[2].Y, corners[3].Y));
							outer_height = Math.Abs(max_y - min_y);
						}
						else
						{
							if (box_width < 0d)
							{
								box_width = -box_width;
								left = right;
								flip_x = true;
							}
							if (box_height < 0d)
							{
								box_height = -box_height;
								top = bottom;
								font_height = -font_height;
								flip_y = true;
							}
						}
						double margin_x = 0d;
						double margin_y = 0d;
						// Margins, and the frame and back colours passed to DrawText, come from
						// _f1244_ only when _f1601_ is set; otherwise zero margins and transparent
						// colours are used.
						if (_f1601_)
						{
							margin_x = _f1244_.margin_x;
							margin_y = _f1244_.margin_y;
						}
						// The table kinds draw no text at all, only red placeholder lines, and
						// only when _f12fc_ has content.
						if (_f15ff_ == TextKind.TableA || _f15ff_ == TextKind.TableB || _f15ff_ == TextKind.TableC || _f15ff_ == TextKind.SwitchingElementsTable)
						{
							if (_f12fc_ != null && _f12fc_.Length > 0)
							{
								Pen pen = Pens.Red;
								// Screen rectangle: the lower corner and absolute sizes make it
								// valid even for a box whose width or height is negative.
								double draw_x = Math.Min(left, right) * zoom + offset.X;
								double draw_y = Math.Min(top, bottom) * zoom + offset.Y;
								double draw_w = Math.Abs(box_width) * zoom;
								double draw_h = Math.Abs(box_height) * zoom;
								if (UtilityHelper.IsZero(rotation))
								{
									FTLayer.FTPrimitive.DrawRectangle(g, pen, draw_x, draw_y, draw_w, draw_h);
									FTLayer.FTPrimitive.DrawLine(g, pen, draw_x, draw_y, draw_x + draw_w, draw_y + draw_h);
									FTLayer.FTPrimitive.DrawLine(g, pen, draw_x, draw_y + draw_h, draw_x + draw_w, draw_y);
								}
								else
								{
									// The corners are rotated about the screen rectangle's centre;
									// index 1 of RotateValue gives x and index 0 gives y.
									double center_x = draw_x + draw_w / 2d;
									double center_y = draw_y + draw_h / 2d;
									double x1 = RotateValue(1, rotation, draw_x - center_x, draw_y - center_y) + center_x;
									double y1 = RotateValue(0, rotation, draw_x - center_x, draw_y - center_y) + center_y;
									double x2 = RotateValue(1, rotation, draw_x + draw_w - center_x, draw_y - center_y) + center_x;
									double y2 = RotateValue(0, rotation, draw_x + draw_w - center_x, draw_y - center_y) + center_y;
									double x3 = RotateValue(1, rotation, draw_x - center_x, draw_y + draw_h - center_y) + center_x;
									double y3 = RotateValue(0, rotation, draw_x - center_x, draw_y + draw_h - center_y) + center_y;
									double x4 = RotateValue(1, rotation, draw_x + draw_w - center_x, draw_y + draw_h - center_y) + center_x;
									double y4 = RotateValue(0, rotation, draw_x + draw_w - center_x, draw_y + draw_h - center_y) + center_y;
									PointD[] points = new PointD[] { new PointD(x1, y1), new PointD(x2, y2), new PointD(x3, y3), new PointD(x4, y4), new PointD(x1, y1) };
									FTLayer.FTPrimitive.DrawLines(g, pen, points);
									FTLayer.FTPrimitive.DrawLine(g, pen, points[0], points[2]);
									FTLayer.FTPrimitive.DrawLine(g, pen, points[1], points[3]);
								}
							}
						}
						else
						{
							// Direct path: the rotation is applied as a Graphics transform about
							// the box centre in screen pixels, then shifted by -draw_origin, and
							// g's previous state is restored after drawing.
							if (direct)
							{
								if (matrix != null)
								{
									if (!UtilityHelper.IsZero(rotation)) matrix.RotateAt((float)(-rotation), new PointF((float)((left + box_width / 2d) * zoom + offset.X), (float)((top + box_height / 2d) * zoom + offset.Y)), MatrixOrder.Append);
									matrix.Translate((float)(-FTParameters.draw_origin.X), (float)(-FTParameters.draw_origin.Y), MatrixOrder.Append);
									state = g.Save();
									g.Transform = matrix;
								}
								// The text anchor stays in unrotated box coordinates. With left
								// 10, width 40 and no rotation: centre gives text_x 20, so x = 10
								// + 20 - 20 + 20 = 30; Left gives x 10; Right gives x 50. The y
								// position always works out to top.
								double text_x = outer_width / 2d;
								double text_y = outer_height / 2d - box_height / 2d;
								if (_f15fc_ == TextAlignH.Left) text_x = outer_width / 2d - box_width / 2d;
								else if (_f15fc_ == TextAlignH.Right) text_x = box_width + (outer_width / 2d - box_width / 2d);
								FTLayer.FTPrimitive.DrawText(g, matrix, brush, (left + box_width / 2d - outer_width / 2d + text_x) * zoom + offset.X, (top + box_height / 2d - outer_height / 2d + text_y) * zoom + offset.Y, box_width * zoom, box_height * zoom, font_name, font_height * zoom, _f15fc_, _f15fd_, _f6e4_, _f12fc_, ref _f1606_, false, false, _f15f0_, margin_x, margin_y, _f1601_ ? _f1244_.frame_color : Color.Transparent, _f1601_ ? _f1244_.back_color : Color.Transparent);
								if (state != null) g.Restore(state);
							}
							else
							{
								// Bitmap path: the text is rasterised into a transparent bitmap of
								// the outer size, so a rotated box fits. Clearing
								// active_render_cache keeps another cache from being drawn by the
								// block at the end of this method.
								FTParameters.active_render_cache = null;
								// Adding 1 pixel covers the truncation of the fractional size.
								Bitmap bitmap = new Bitmap((int)(outer_width * zoom) + 1, (int)(outer_height * zoom) + 1);
								using (Graphics bitmap_graphics = Graphics.FromImage(bitmap))
								{
									bitmap_graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
									bitmap_graphics.Clear(Color.Transparent);
									if (matrix != null)
									{
										// The bitmap has its own origin, so the rotation pivot is
										// the bitmap centre rather than a screen position.
										matrix.RotateAt((float)(-rotation), new PointF((float)(outer_width / 2d * zoom), (float)(outer_height / 2d * zoom)), MatrixOrder.Append);
										state = bitmap_graphics.Save();
										bitmap_graphics.Transform = matrix;
									}
									double text_x = outer_width / 2d;
									double text_y = outer_height / 2d - box_height / 2d;
									if (_f15fc_ == TextAlignH.Left) text_x = outer_width / 2d - box_width / 2d;
									else if (_f15fc_ == TextAlignH.Right) text_x = box_width + (outer_width / 2d - box_width / 2d);
									// The coordinates are bitmap-relative: only text_x and text_y,
									// with no box position or offset.
									FTLayer.FTPrimitive.DrawText(bitmap_graphics, matrix, brush, text_x * zoom, text_y * zoom, box_width * zoom, box_height * zoom, font_name, font_height * zoom, _f15fc_, _f15fd_, _f6e4_, _f12fc_, ref _f1606_, false, false, _f15f0_, margin_x, margin_y, _f1601_ ? _f1244_.frame_color : Color.Transparent, _f1601_ ? _f1244_.back_color : Color.Transparent);
									if (state != null) bitmap_graphics.Restore(state);
									if (flip_x) bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
									if (flip_y) bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
									// The cache takes ownership of the bitmap and stores it at the
									// integer screen position of the outer box. It is keyed by
									// zoom, colour, rotation and scales so that IsCacheValid can
									// accept it on the next call.
									if (_f131_ != null)
									{
										_f131_.SetBitmap(bitmap, (double)(int)((left + box_width / 2d - outer_width / 2d) * zoom + offset.X), (double)(int)((top + box_height / 2d - outer_height / 2d) * zoom + offset.Y));
										_f131_.zoom = zoom;
										_f131_.color = color;
										_f131_.c_rot = rotation;
										_f131_.c_scale_x = scale_x;
										_f131_.c_scale_y = scale_y;
										_f131_.reference_x = (int)(ori_point.X * zoom + offset.X);
										_f131_.reference_y = (int)(ori_point.Y * zoom + offset.Y);
									}
									else
									{
										// Without a cache, the bitmap is drawn once with g's DPI,
										// so GDI+ does not rescale it for a resolution mismatch.
										bitmap.SetResolution(g.DpiX, g.DpiY);
										g.DrawImage(bitmap, (int)((left + box_width / 2d - outer_width / 2d) * zoom + offset.X), (int)((top + box_height / 2d - outer_height / 2d) * zoom + offset.Y));
									}
								}
								// Without a cache to own it, the bitmap is disposed after its
								// Graphics.
								if (_f131_ == null) bitmap.Dispose();
							}
						}
					}
					// Both fresh and still-valid caches are drawn here, with ori_point in pixels
					// as the reference.
					if (!direct && _f131_ != null)
					{
						_f131_.Draw(g, (int)(ori_point.X * zoom + offset.X), (int)(ori_point.Y * zoom + offset.Y));
						return;
					}
					// A render cache left active in FTParameters is painted at the origin and then
					// cleared with Clear(false).
					if (FTParameters.active_render_cache != null)
					{
						FTParameters.active_render_cache.Draw(g, 0, 0);
						FTParameters.active_render_cache.Clear(false);
					}
				}

				public enum TextKind : int
				{
					Normal = 0,
					Label = 1,
					Caption = 2,
					TableA = 3,
					TableB = 4,
					TableC = 5,
					SwitchingElementsTable = 6,
				}

				/// <summary>
				/// Cached measurement of laid-out text: per-line positions and scales, overall
				/// size, and an optional pre-rendered bitmap; valid tells whether the rest may be
				/// used.
				/// </summary>
				public struct TextLayout
				{
					public bool valid;
					public SizeF size;
					public double[][] line_positions;
					public double[] scale;
					public double w;
					public double h;
					public double height;
					public Bitmap bitmap;
				}
			}

			/// <summary>
			/// レイヤー
			/// </summary>
			public partial class FTLayer
			{
				public string name;
				private FTPrimitive[] primitives = null;
				public FTConnect[] connect_array;
				public double reference_x = 0d, reference_y = 0d, reference_x_before_move, reference_y_before_move;
				double layer_rotation = 0d;
				public double offset_x = 0, offset_y = 0;
				public bool enabled = true;
				/// <summary>
				/// Bounds in layer-local coordinates. They are valid only while extent_valid is
				/// true and the rotation and scales match the values they were computed with;
				/// GetExtent adds reference and offset on each call.
				/// </summary>
				RectangleD extent;
				bool extent_valid = false;
				double extent_rotation = 4;

				public override string ToString()
				{
					return (name == null) ? "?" : name;
				}
				/// <summary>
				/// コネクタ配列を返します
				/// </summary>
				public FTConnect[] connects
				{
					// The setter keeps each connector's back-reference to its owning layer; null
					// entries are skipped.
					get { return connect_array; }
					set
					{
						connect_array = value;
						if (connect_array != null)
						{
							foreach (FTConnect connect in connect_array)
								if (connect != null) connect.layer = this;
						}
					}
				}
				/// <summary>
				/// 指定したコネクタが，このレイヤーに含まれているかを返す
				/// </summary>
				public bool ContainsConnect(FTConnect con)
				{
					if (connect_array != null)
					{
						// Identity comparison: an equal but distinct connector does not count.
						foreach (FTConnect connect in connects)
							if ((object)connect == (object)con) return true;
					}
					return false;
				}
				public bool IsCacheValid(double zoom, double c_scale_x, double c_scale_y, double c_rotation)
				{
					// The cache is reusable only in bitmap paste mode and when zoom, the layer and
					// component scales and both rotations all match the values recorded at the
					// last rebuild. Colour is checked separately by Draw.
					if (_f131_ != null && FTParameters.draw_bitmap_paste_mode == true && UtilityHelper.AreEquals(_f131_.zoom, zoom) && UtilityHelper.AreEquals(_f131_.l_scale_x, scale_x) && UtilityHelper.AreEquals(_f131_.l_scale_y, scale_y) && UtilityHelper.AreEquals(_f131_.c_scale_x, c_scale_x) && UtilityHelper.AreEquals(_f131_.c_scale_y, c_scale_y) && UtilityHelper.AreEquals(_f131_.l_rot, rotation) && UtilityHelper.AreEquals(_f131_.c_rot, c_rotation)) return true;
					return false;
				}
				public void ClearCache()
				{
					if (_f131_ != null) _f131_.Clear(true);
					extent_valid = false;
				}
				/// <summary>
				/// プリミティブ（線など）の個数を返します
				/// </summary>
				public int primitive_count
				{
					get
					{
						return primitives != null ? primitives.Length : 0;
					}
				}
				/// <summary>
				/// コネクタの個数を返します
				/// </summary>
				public int connect_count
				{
					get
					{
						return connects != null ? connects.Length : 0;
					}
				}
				/// <summary>
				/// 部品の回転角度をセット／取得します
				/// </summary>
				public double rotation
				{
					get { return layer_rotation; }
					set
					{
						// The angle is normalised into 0..360 inclusive: -90 becomes 270, 450
						// becomes 90, and 360 stays 360 because the test is strict.
						layer_rotation = value;
						// 回転角度は正値にする
						while (layer_rotation < 0) layer_rotation = 360 + layer_rotation;
						while (layer_rotation > 360) layer_rotation -= 360;

						extent_valid = false;
					}
				}
				/// <summary>
				/// 部品のＸ方向のスケールをセット／取得します
				/// </summary>
				public double scale_x
				{
					get { return _f16d8_; }
					set
					{
						_f16d8_ = value;
						extent_valid = false;
					}
				}
				/// <summary>
				/// 部品のＹ方向のスケールをセット／取得します
				/// </summary>
				public double scale_y
				{
					get { return my_scale_y; }
					set
					{
						my_scale_y = value;
						extent_valid = false;
					}
				}
				/// <summary>
				/// プリミティブを配列で返します
				/// </summary>
				public FTPrimitive[] primitive_array
				{
					get { return primitives; }
				}
				/// <summary>
				/// プリミティブを全て消去します
				/// </summary>
				public void ClearPrimitives()
				{
					primitives = null;
					extent_valid = false;
				}
				/// <summary>
				/// レイヤーを複製します
				/// </summary>
				public FTLayer Clone(bool copy_primitives, bool new_id)
				{
					// MemberwiseClone is shallow, so without copy_primitives the clone shares the
					// primitive array and the render cache with this layer.
					FTLayer new_layer = (FTLayer)MemberwiseClone();
					Hashtable table = null;
					if (copy_primitives)
					{
						// A copied layer gets its own empty cache, so the two layers do not
						// overwrite each other's bitmap.
						new_layer._f131_ = FTParameters.draw_bitmap_paste_mode ? new FTPrimitiveRenderCache() : null;
						if (primitives != null)
						{
							// The table maps each primitive's connector_id above zero to its
							// index; Hashtable.Add throws if two primitives share an id.
							if (new_id) table = new Hashtable(primitives.Length);
							new_layer.primitives = new FTPrimitive[primitives.Length];
							for (int i = 0; i < primitives.Length; i++)
							{
								new_layer.primitives[i] = primitives[i].Clone();
								if (table != null && new_layer.primitives[i].connector_id > 0) table.Add(new_layer.primitives[i].connector_id, i);
							}
						}
					}
					if (connects != null && connects.Length > 0)
					{
						FTConnect[] cons = new FTConnect[connects.Length];
						// Assigning the still-empty array runs the setter over nulls only, so each
						// clone's layer is set explicitly in the loop below.
						new_layer.connects = cons;
						int i = 0;
						foreach (FTConnect connect in connects)
						{
							FTConnect conn = connect.Clone(new_id);
							cons[i++] = conn;
							conn.layer = new_layer;
							// When the connectors get new IDs, a primitive that pointed at the old
							// connector ID is re-pointed to its clone's ID. This only happens when
							// primitives were copied with new_id.
							if (table != null && table.ContainsKey(connect.ID))
							{
								int index = (int)table[connect.ID];
								new_layer.primitives[index].connector_id = conn.ID;
							}
						}
					}
					return new_layer;
				}
				/// <summary>
				/// プリミティブをレイヤーへ設定します
				/// </summary>
				public bool SetPrimitives(FTPrimitive[] prims, int add_count)
				{
					// The array is reused when its length equals add_count, so no earlier
					// primitives remain past add_count.
					if (primitives == null || primitives.Length != add_count) primitives = new FTPrimitive[add_count];
					// prims must hold at least add_count entries; the references are shared, not
					// cloned.
					for (int i = 0; i < add_count; i++) primitives[i] = prims[i];
					extent_valid = false;
					return true;
				}
				/// <summary>
				/// プリミティブをレイヤーへ設定します
				/// </summary>
				public bool SetPrimitives(FTPrimitive[] prims)
				{
					if (prims != null && prims.Length >= 0)
					{
						// Only the array is copied; the primitive objects are shared with the
						// caller.
						primitives = (FTPrimitive[])prims.Clone();
						extent_valid = false;
						return true;
					}
					return false;
				}

				public bool SetPrimitives(List<FTPrimitive> prim_list)
				{
					if (prim_list != null && prim_list.Count >= 0)
					{
						primitives = prim_list.ToArray();
						extent_valid = false;
						return true;
					}
					return false;
				}
				/// <summary>
				/// プリミティブをレイヤーへ追加します
				/// </summary>
				public bool AddPrimitives(FTPrimitive[] prims)
				{
					// An empty layer takes a copy of prims, where null yields false. Otherwise
					// prims is appended after the existing primitives.
					if (primitives == null || primitives.Length < 1) return SetPrimitives(prims);
					FTPrimitive[] prim = new FTPrimitive[primitives.Length + prims.Length];
					primitives.CopyTo(prim, 0);
					prims.CopyTo(prim, primitives.Length);
					primitives = prim;
					extent_valid = false;
					return true;
				}
				/// <summary>
				/// 折れ線に点を挿入します
				/// </summary>
				public void InsertPoint(int index, PointD new_point)
				{
					try
					{
						// Point editing applies only to a layer holding exactly one polyline. Any
						// exception is swallowed, leaving the method a no-op.
						if (primitives != null && primitives.Length == 1 && primitives[0].kind == FTPrimitive.PrimitiveKind.Polyline)
						{
							double[] x = primitives[0].xs;
							double[] y = primitives[0].ys;
							if (x != null && y != null && index >= 0 && index < x.Length)
							{
								primitives[0].xs = new double[x.Length + 1];
								primitives[0].ys = new double[y.Length + 1];
								// The new point goes after index: xs [a, b, c] with index 1
								// becomes [a, b, new, c], and index 2 appends it.
								for (int i = 0; i <= index; i++)
								{
									primitives[0].xs[i] = x[i];
									primitives[0].ys[i] = y[i];
								}
								primitives[0].xs[index + 1] = new_point.X;
								primitives[0].ys[index + 1] = new_point.Y;
								for (int i = (index + 1); i < x.Length; i++)
								{
									primitives[0].xs[i + 1] = x[i];
									primitives[0].ys[i + 1] = y[i];
								}
							}
						}
					}
					catch { }
				}
				/// <summary>
				/// 折れ線から点を削除します
				/// </summary>
				public bool RemovePoint(int index)
				{
					try
					{
						if (primitives != null && primitives.Length == 1 && primitives[0].kind == FTPrimitive.PrimitiveKind.Polyline)
						{
							double[] x = primitives[0].xs;
							double[] y = primitives[0].ys;
							// At least two points must remain: removing index 0 from [a, b, c]
							// gives [b, c], while a two-point line is left unchanged and false is
							// returned.
							if (x != null && y != null && index >= 0 && index < x.Length && x.Length > 2)
							{
								primitives[0].xs = new double[x.Length - 1];
								primitives[0].ys = new double[y.Length - 1];
								for (int i = 0; i < index; i++)
								{
									primitives[0].xs[i] = x[i];
									primitives[0].ys[i] = y[i];
								}
								for (int i = index + 1; i < x.Length; i++)
								{
									primitives[0].xs[i - 1] = x[i];
									primitives[0].ys[i - 1] = y[i];
								}
								return true;
							}
						}
					}
					catch { }
					return false;
				}
				/// <summary>
				/// コネクタをレイヤーから削除します
				/// </summary>
				public bool RemoveConnect(FTConnect con)
				{
					try
					{
						if (connects != null)
						{
							// foreach keeps the array it started with, so replacing connects
							// inside the loop is harmless because the method returns at once.
							foreach (FTConnect connect in connects)
								if ((object)con == (object)connect)
								{
									con.layer = null;
									List<FTConnect> new_list = new List<FTConnect>(connects.Length);
									new_list.AddRange(connects);
									new_list.Remove(con);
									// An emptied list becomes null rather than a zero-length
									// array, matching what connect_count and GetExtent test for.
									if (new_list.Count == 0) connects = null;
									else
									{
										connects = new FTConnect[new_list.Count];
										new_list.CopyTo(connects);
									}
									new_list = null;
									return true;
								}
						}
					}
					catch
					{
						return false;
					}
					extent_valid = false;
					return true;
				}
				/// <summary>
				/// コネクタをレイヤーへ追加します
				/// </summary>
				public bool AddConnect(FTConnect con)
				{
					try
					{
						// A null con throws here and the method returns false.
						con.layer = this;
						if (connects == null) connects = new FTConnect[1];
						else
						{
							FTConnect[] temp = new FTConnect[connects.Length + 1];
							connects.CopyTo(temp, 0);
							connects = temp;
							temp = null;
						}
						connects[connects.Length - 1] = con;
					}
					catch
					{
						return false;
					}
					extent_valid = false;
					return true;
				}
				/// <summary>
				/// コネクタをレイヤーへ追加します
				/// </summary>
				public bool AddConnects(FTConnect[] cons, FTComponent comp)
				{
					try
					{
						// A null array or null entry makes the method return false, and entries
						// before it already have their layer and component set.
						foreach (FTConnect connect in cons)
						{
							connect.layer = this;
							connect.component = comp;
						}
						if (connects == null) connects = (FTConnect[])cons.Clone();
						else
						{
							FTConnect[] temp = new FTConnect[connects.Length + cons.Length];
							connects.CopyTo(temp, 0);
							connects = temp;
							// connects already refers to temp, so its length minus cons.Length is
							// the old count: 3 existing plus 2 new copies at index 3.
							cons.CopyTo(temp, connects.Length - cons.Length);
							temp = null;
						}
					}
					catch
					{
						return false;
					}
					extent_valid = false;
					return true;
				}
				/// <summary>
				/// コネクタをレイヤーへ設定します
				/// </summary>
				public bool SetConnects(FTConnect[] cons, FTComponent comp)
				{
					try
					{
						// The setter sets each connector's layer; the component is set in the loop
						// below.
						connects = cons;
						if (connects != null)
						{
							foreach (FTConnect connect in connects)
								if (connect != null) connect.component = comp;
						}
					}
					catch
					{
						return false;
					}
					extent_valid = false;
					return true;
				}

				public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double c_scale_x, double c_scale_y, double c_rotation, double zoom, PointF offset, DrawOptions options, Color draw_color)
				{
					if (primitives != null)
					{
						// The cache is rebuilt when its key is stale or it was rendered in another
						// colour. The rebuild first records the new key, including draw_color
						// before any options.color override.
						if (!IsCacheValid(zoom, c_scale_x, c_scale_y, c_rotation) || _f131_ != null && !UtilityHelper.ColorEquals(_f131_.color, draw_color))
						{
							if (_f131_ != null)
							{
								_f131_.Clear(true);
								_f131_.reference_x = (int)(ori_point.X * zoom + offset.X);
								_f131_.reference_y = (int)(ori_point.Y * zoom + offset.Y);
								_f131_.l_scale_x = scale_x;
								_f131_.l_scale_y = scale_y;
								_f131_.c_scale_x = c_scale_x;
								_f131_.c_scale_y = c_scale_y;
								_f131_.l_rot = rotation;
								_f131_.c_rot = c_rotation;
								_f131_.color = draw_color;
								_f131_.zoom = zoom;
							}
							// With no PDF handle, bitmap paste mode lets _f131_ be active for the
							// primitives drawn below.
							if (FTParameters.PDF == IntPtr.Zero)
								FTParameters.active_render_cache = FTParameters.draw_bitmap_paste_mode ? _f131_ : null;

							bool all_possible = true;
							double thickness = options.thickness;
							// A non-transparent options.color overrides the colour passed in for
							// every primitive.
							if (!UtilityHelper.ColorEquals(options.color, Color.Transparent)) draw_color = options.color;

							for (int i = 0; i < primitives.Length; i++)
							{
								bool flag = false;
								// A marker skipped because draw_markers is off leaves flag false,
								// which marks the cache as incomplete.
								if (options.draw_markers || primitives[i].kind != FTPrimitive.PrimitiveKind.Marker)
								{
									// The override branch temporarily rewrites colour, background
									// and thickness, draws, and restores them, so the primitives
									// keep their own values. A negative thickness means "keep".
									if (!UtilityHelper.ColorEquals(draw_color, Color.Transparent) || thickness >= 0 || options.reverse_black)
									{
										Color old_color = primitives[i].color;
										Color old_bg_color = primitives[i].bg_color;
										Color new_color = old_color;
										Color new_bg_color = old_bg_color;
										if (options.reverse_black)
										{
											// reverse_black turns black strokes and fills white;
											// other colours are unchanged.
											if (UtilityHelper.ColorEquals(old_color, Color.Black)) new_color = Color.White;
											if (UtilityHelper.ColorEquals(old_bg_color, Color.Black)) new_bg_color = Color.White;
										}

										// draw_color  無色であるかどうか
										primitives[i].color = !UtilityHelper.ColorEquals(draw_color, Color.Transparent) ? draw_color : new_color;
										// A transparent background stays transparent; a
										// non-transparent one takes draw_color only when
										// draw_color itself is non-transparent.
										primitives[i].bg_color = !(UtilityHelper.ColorEquals(new_bg_color, Color.Transparent) || UtilityHelper.ColorEquals(draw_color, Color.Transparent)) ? draw_color : new_bg_color;

										double old_thickness = primitives[i].thickness;
										primitives[i].thickness = thickness >= 0 ? thickness : old_thickness;

										// With use_layer_offset, the layer's reference point is
										// shifted by offset_x and offset_y.
										if (options.use_layer_offset)
											flag = primitives[i].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
														new PointD(reference_x + offset_x, reference_y + offset_y),
														c_scale_x, scale_x, c_scale_y, scale_y, c_rotation, rotation, zoom, offset, options);
										else
											flag = primitives[i].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
														new PointD(reference_x, reference_y),
														c_scale_x, scale_x, c_scale_y, scale_y, c_rotation, rotation, zoom, offset, options);

										primitives[i].color = old_color;
										primitives[i].bg_color = old_bg_color;
										primitives[i].thickness = old_thickness;
									}
									else
									{
										if (options.use_layer_offset)
											flag = primitives[i].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
														new PointD(reference_x + offset_x, reference_y + offset_y),
														c_scale_x, scale_x, c_scale_y, scale_y, c_rotation, rotation, zoom, offset, options);
										else
											flag = primitives[i].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
														new PointD(reference_x, reference_y),
														c_scale_x, scale_x, c_scale_y, scale_y, c_rotation, rotation, zoom, offset, options);
									}
								}

								if (!flag) all_possible = false;
							}
							if (FTParameters.PDF == IntPtr.Zero)
							{
								// Setting zoom to 0 makes IsCacheValid fail on the next call for
								// any non-zero zoom, so an incomplete cache is rebuilt.
								if (!all_possible && _f131_ != null) _f131_.zoom = 0;
								FTParameters.active_render_cache = null;
							}
							else if (FTParameters.active_render_cache != null)
							{
								// For PDF output, a render cache made active elsewhere is painted
								// at the origin and cleared instead.
								FTParameters.active_render_cache.Draw(g, 0, 0);
								FTParameters.active_render_cache.Clear(false);
							}
						}
						// The cached bitmap is painted at ori_point in pixels, whether it is fresh
						// or reused.
						if (_f131_ != null && FTParameters.PDF == IntPtr.Zero)
							_f131_.Draw(g, (int)(ori_point.X * zoom + offset.X), (int)(ori_point.Y * zoom + offset.Y));
					}
					return primitives != null;
				}
				public bool Draw(Graphics g, FTPrimitive prim, PointD ori_point, PointD ref_point, double c_scale_x, double c_scale_y, double c_rotation, double zoom, PointF offset, DrawOptions options)
				{
					// For a single primitive, the scales are multiplied and the rotations added,
					// and the layer reference is added to ref_point; use_layer_offset moves
					// ori_point by the offsets.
					if (options.use_layer_offset)
						prim.Draw(g, new PointD(ori_point.X + offset_x, ori_point.Y + offset_y), new PointD(ref_point.X + reference_x, ref_point.Y + reference_y), c_scale_x * scale_x, c_scale_y * scale_y, c_rotation + rotation, zoom, offset, options);
					else
						prim.Draw(g, new PointD(ori_point.X, ori_point.Y), new PointD(ref_point.X + reference_x, ref_point.Y + reference_y), c_scale_x * scale_x, c_scale_y * scale_y, c_rotation + rotation, zoom, offset, options);
					return true;
				}
				/// <summary>
				/// レイヤーの外側の位置を返します
				/// </summary>
				public RectangleD GetExtent(DrawOptions options)
				{
					double rot = options.use_rotation ? rotation : 0;
					double sx = options.use_scale ? scale_x : 1;
					double sy = options.use_scale ? scale_y : 1;
					// The cache key is the effective rotation and scales, so toggling use_rotation
					// or use_scale forces a recompute.
					if (rot != extent_rotation || sx != _f16dd_ || sy != _f16de_) extent_valid = false;
					if (!extent_valid)
					{
						// The sentinels mean any real bounds replace them through Min and Max.
						double left = 1e12, top = 1e12, right = -1e12, bottom = -1e12;

						if (primitives != null)
							for (int i = 0; i < primitive_count; i++)
							{
								RectangleD rect = primitives[i].GetExtent(rot, sx, sy);
								left = Math.Min(left, rect.X);
								top = Math.Min(top, rect.Y);
								right = Math.Max(right, rect.X + rect.Width);
								bottom = Math.Max(bottom, rect.Y + rect.Height);
							}

						// Connectors count as 10 x 10 squares around their positions, but only
						// when connectable areas are shown or the layer has no primitives.
						if (FTParameters.display_connectable_area || primitives == null)
							if (connects != null)
							{
								foreach (FTConnect connect in connects)
								{
									left = Math.Min(left, connect.position.point.X - 5);
									top = Math.Min(top, connect.position.point.Y - 5);
									right = Math.Max(right, connect.position.point.X + 5);
									bottom = Math.Max(bottom, connect.position.point.Y + 5);
								}
							}
						// A layer with neither primitives nor connectors yields an empty rectangle
						// at the origin.
						if (primitives == null && connects == null) left = top = right = bottom = 0;

						extent_valid = true;
						extent_rotation = rot;
						_f16dd_ = sx;
						_f16de_ = sy;
						extent = new RectangleD(left, top, right - left, bottom - top);
					}
					// Reference and offset are added on each call, so moving the layer does not
					// invalidate the cached extent.
					return new RectangleD(extent.X + reference_x + offset_x, extent.Y + reference_y + offset_y, extent.Width, extent.Height);
				}
				/// <summary>
				/// レイヤーの外側の位置を返します
				/// </summary>
				public RectangleD GetExtent()
				{
					// Delegates with a DrawOptions whose seven constructor flags are all true.
					DrawOptions options = new DrawOptions(true, true, true, true, true, true, true);
					return GetExtent(options);
				}
			}
		}
	}
}
