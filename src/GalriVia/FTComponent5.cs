/*
 * Finds points on a drawing part's ellipse outline by angle, and snaps a test point onto the
 * nearest place on the part's outline. HitTest and NearestPoint share one setup: DisplayOptions
 * decides whether they use the parent rotation, scale and offset or neutral values. They then
 * rotate the test point back by the parent's rotation, and for some kinds by the part's own
 * Rotation, and work in that unrotated frame. HitTest accepts a snap only within maxbox and
 * reports which polygon segment matched, while NearestPoint snaps with no distance limit onto the
 * segment chosen by index. For Polygon both load a segment's endpoints into StartX..EndY and then
 * set those four fields to zero; HitTest calls PolarPoint for pie endpoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	//グラフィック部品
	public partial class FTComponent : ComponentType, IEnumerable
	{
		public partial class Drawing2
		{
			public partial class Layer
			{

				//図形形状パーツの２次元平面上の位置や大きさを表現
				public partial struct LayerPrimitive
				{
					///<summary>指定角度における楕円周上の点を、中心からの相対座標で求める</summary>
					public PointD PolarPoint(double angle, double xscale, double yscale) {
						// Forwards with consider_axis_rot set, so the result includes the part's
						// own Rotation.
						return PolarPoint(angle, xscale, yscale, true);
					}
					///<summary>指定角度における楕円周上の点を、中心からの相対座標で求める</summary>
					public PointD PolarPoint(double angle, double xscale, double yscale, bool consider_axis_rot) {
						double x = Radius * xscale;
						double y = RadiusY * yscale;
						// The general formula below works on magnitudes; the scale signs are put
						// back after it.
						double absx = Math.Abs(x);
						double absy = Math.Abs(y);
						double outx, outy;

						// Axis angles are handled apart because tan is infinite at 90 and 270. In
						// these branches the signed x and y already carry the scale signs, and 90
						// gives negative y because screen y grows downward.
						if (ColorComparer.AreEqual(angle, 0f)) {
							outx = x;
							outy = 0;
						}
						else if (ColorComparer.AreEqual(angle, 90f)) {
							outx = 0;
							outy = -y;
						}
						else if (ColorComparer.AreEqual(angle, 180f)) {
							outx = -x;
							outy = 0;
						}
						else if (ColorComparer.AreEqual(angle, 270f)) {
							outx = 0;
							outy = y;
						}
						else {
							//r1方向とr2方向の点を結ぶ線に対して垂直な線が(x,y)を通る
							double a = -Math.Tan(angle * Math.PI / 180);
							// a is the ray's slope, negated for downward y. Substituting y = a·x
							// into x²/X² + y²/Y² = 1 gives x = X·Y/√(Y² + a²X²), which equals this
							// expression; outy is a times it.
							outx = absx * absy / (absy * absy + absx * absx * a * a) * Math.Sqrt(absx * absx * a * a + absy * absy);
							outy = absx * absy * a / (absy * absy + absx * absx * a * a) * Math.Sqrt(absx * absx * a * a + absy * absy);
							// The formula always yields positive x, so directions in the left half
							// (angles strictly between 90 and 270) are mirrored through the
							// center.
							if (angle > 90 && angle < 270) {
								outx = -outx;
								outy = -outy;
							}
							// A negative scale mirrors the ellipse, so the matching component
							// flips.
							if (xscale < 0) outx = -outx;
							if (yscale < 0) outy = -outy;
						}

						//局所的な軸の回転を考慮する
						//Rotation==0ならば処理省略
						if (consider_axis_rot && !ColorComparer.AreEqual(Rotation, 0f)) {
							// Rotates the relative point by the part's Rotation. Both calls must
							// read the unrotated outx and outy, which is why the results go
							// through temporaries.
							double tmpx = ComponentType.RotateCoord(1, Rotation, outx, outy);
							double tmpy = ComponentType.RotateCoord(0, Rotation, outx, outy);
							outx = tmpx;
							outy = tmpy;
						}

						return new PointD(outx, outy);
					}

					///<summary>指定角度の点を、cos/sinを使って中心からの相対座標で求める</summary>
					public PointD PointAtAngle(double angle, double xscale, double yscale) {
						double x = Radius * xscale;
						double y = RadiusY * yscale;
						double outx, outy;

						// Axis angles return exact values instead of cos/sin results with tiny
						// residues such as cos 90° ≈ 6e-17.
						if (ColorComparer.AreEqual(angle, 0f)) {
							outx = x;
							outy = 0;
						}
						else if (ColorComparer.AreEqual(angle, 90f)) {
							outx = 0;
							outy = -y;
						}
						else if (ColorComparer.AreEqual(angle, 180f)) {
							outx = -x;
							outy = 0;
						}
						else if (ColorComparer.AreEqual(angle, 270f)) {
							outx = 0;
							outy = y;
						}
						else {
							outx = Math.Cos(angle * Math.PI / 180) * x;
							outy = -Math.Sin(angle * Math.PI / 180) * y;
						}

						return new PointD(outx, outy);
					}

					///<summary>ターゲット点から現在の部品までの最短距離を求め、その部品座標を求める。現在部品が最短距離(maxbox)よりも遠い場合はソート外として扱う</summary>
					public bool HitTest(PointD point, PointD pref, double rotation, double prefminx, double prefminy, double prefxscale, double prefyscale, bool check_outside, out PointD newPoint, out bool inpart, out int index, double maxbox, DisplayOptions options) {
						double ttx = point.X, tty = point.Y;
						double x = pref.X;
						double y = pref.Y;
						inpart = false;
						index = 0;
						// Disabled options substitute neutral values (rotation 0, scale 1, offset
						// 0), so the formulas below need no separate branches.
						double tmp_prefrotation = options.RotationEnabled ? rotation : 0;
						double tmp_prefxscale = options.ScaleEnabled ? prefxscale : 1;
						double tmp_prefyscale = options.ScaleEnabled ? prefyscale : 1;
						double tmp_prefx = options.OffsetEnabled ? prefminx : 0;
						double tmp_prefy = options.OffsetEnabled ? prefminy : 0;

						switch (type) {
							case ShapeKind.Marker:
								double tttt;
								double ttttt;
								// Rotations under 0.01 in magnitude count as none. Otherwise the
								// test point is turned by minus the parent rotation about the
								// parent origin (x plus offset, y plus offset), so the part can be
								// tested in its own unrotated coordinates.
								if (Math.Abs(tmp_prefrotation * 100) >= 1) {
									tttt = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + x + tmp_prefx;
									ttttt = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + y + tmp_prefy;
									ttx = tttt;
									tty = ttttt;
								}
								// A marker is hit only at its start point.
								double _x11111 = x + StartX * tmp_prefxscale + tmp_prefx;
								double _y11111 = y + StartY * tmp_prefyscale + tmp_prefy;

								//ユーザーが選択した点が、確認対象の点より近い場合はスタートポイント更新
								if (ColorComparer.Distance(new PointD(ttx, tty), new PointD(_x11111, _y11111)) < maxbox) {
									newPoint = new PointD(_x11111, _y11111);
									return true;
								}
								break;

							case ShapeKind.Line:
							case ShapeKind.Polygon:
								double ttxx;
								double ttyy;
								if (Math.Abs(tmp_prefrotation * 100) >= 1) {
									ttxx = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + x + tmp_prefx;
									ttyy = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + y + tmp_prefy;
									ttx = ttxx;
									tty = ttyy;
								}

								index = 1;	//ライン類は始点(x1,y1)からなので、初期インデックスは１からにする。点線にも対応する。
								// index2 and newPointD remember the closest segment found so far.
								// max_length2 starts at twice maxbox, but the best distance must
								// end below maxbox to count.
								int index2 = 0;
								PointD newPointD = new PointD();
								double max_length2 = 2 * maxbox;
								while (true) {
									inpart = false;

									//---Polygonの場合はXPointsとYPointsから数値を取得する
									if (type == ShapeKind.Polygon) {
										// Loads the segment from point index-1 to point index into
										// the start and end fields, so the code below treats it as
										// a line.
										this.StartX = XPoints[index - 1];
										this.StartY = YPoints[index - 1];
										this.EndX = XPoints[index];
										this.EndY = YPoints[index];
									}

									double x0 = x + this.StartX * tmp_prefxscale + tmp_prefx;
									double y0 = y + this.StartY * tmp_prefyscale + tmp_prefy;
									double x3 = x + this.EndX * tmp_prefxscale + tmp_prefx;
									double y3 = y + this.EndY * tmp_prefyscale + tmp_prefy;

									if (type == ShapeKind.Polygon) {
										double tmpdb;
										tmpdb = 0.0f;
										// The four fields are zeroed right after use, so for a
										// Polygon they hold 0 after every pass.
										this.EndY = tmpdb;
										tmpdb = 0.0f;
										this.EndX = tmpdb;
										tmpdb = 0.0f;
										this.StartY = tmpdb;
										tmpdb = 0.0f;
										this.StartX = tmpdb;
									}
									// Quick rejection: the point must lie in the segment's
									// bounding box grown by maxbox on each side.
									if (ttx >= Math.Min(x0, x3) - maxbox && ttx <= Math.Max(x0, x3) + maxbox && tty >= Math.Min(y0, y3) - maxbox && tty <= Math.Max(y0, y3) + maxbox) inpart = true;

									if (inpart || check_outside) {
										// Vertical and horizontal segments are handled apart
										// because the slope form below would divide by zero. They
										// return at once on the first segment that matches,
										// without comparing later segments.
										if (ColorComparer.AreEqual(x0, x3)) {
											//垂直のとき
											if (ColorComparer.AreNear(ttx, x0, maxbox)) {
												newPoint = new PointD(x0, tty);
												return true;
											}
										}
										else if (ColorComparer.AreEqual(y0, y3)) {
											//水平のとき
											if (ColorComparer.AreNear(tty, y0, maxbox)) {
												newPoint = new PointD(ttx, y0);
												return true;
											}
										}
										else if (ColorComparer.AreNear(tty, y0 + (ttx - x0) * (y3 - y0) / (x3 - x0), maxbox) || ColorComparer.AreNear(ttx, x0 + (tty - y0) * (x3 - x0) / (y3 - y0), maxbox)) {
											//y=ax+bの形にする
											//a=Δy/Δx
											//b=y0-a*x0
											double rate = (y3 - y0) / (x3 - x0);
											double b = y0 - rate * x0;

											//(ttx,tty)を通る垂直直線と先ほどの直線の交点を求める
											//垂直直線の式
											//y = -1/a * x + v
											//交点なので、
											//y = ax + b = -1/a * x + v　より直線の交点のxy座標を求める
											double rate2 = (1 / rate);
											// The perpendicular through the test point has slope
											// -1/rate and intercept v; equating it with the
											// segment's line gives ansx = (v - b)/(rate + 1/rate).
											// Example: segment (0,0)-(10,10) and point (6,4) give
											// rate 1, b 0, v 10, ansx 5, foot (5,5), l ≈ 1.41.
											double v = (double)tty + (rate2 * (double)ttx);
											double ansx = (v - b) / (rate + rate2);

											//内部判定
											if (!check_outside) {
												// Without check_outside the foot is clamped to the
												// segment's x range, so the result stays on the
												// segment itself.
												if (ansx < Math.Min(x0, x3)) ansx = Math.Min(x0, x3);
												if (ansx > Math.Max(x0, x3)) ansx = Math.Max(x0, x3);
											}

											//ansxを使ってy座標を求める
											double ansy = b + rate * ansx;

											//ttx-ttyに対して垂直方向の線を通る点を返す
											double l = ColorComparer.Distance(new PointD(ttx, tty), new PointD(ansx, ansy));
											// Only a closer foot replaces the stored one, so among
											// all segments the nearest wins.
											if (l < max_length2) {
												newPointD = new PointD(ansx, ansy);
												index2 = index;
												max_length2 = l;
											}
										}
									}

									if (type == ShapeKind.Line) break;
									// Segments run between consecutive points only; no segment
									// from the last point back to the first is tested.
									if (type == ShapeKind.Polygon) if (++index >= XPoints.Length) break;
								}
								//近いものが検出された
								if (max_length2 < maxbox) {
									index = index2;
									newPoint = newPointD;
									return true;
								}
								break;

							case ShapeKind.Rectangle:
							case ShapeKind.Box:
							case ShapeKind.Text:
								double x11;
								double y11;
								// Rectangles, boxes and text first undo their own Rotation about
								// the anchor (x + AnchorX + offset), then the parent's rotation,
								// in that order.
								if (Math.Abs(Rotation * 100) >= 1) {
									x11 = ComponentType.RotateCoord(1, -Rotation, ttx - x - AnchorX - tmp_prefx, tty - y - AnchorY - tmp_prefy) + x + AnchorX + tmp_prefx;
									y11 = ComponentType.RotateCoord(0, -Rotation, ttx - x - AnchorX - tmp_prefx, tty - y - AnchorY - tmp_prefy) + y + AnchorY + tmp_prefy;
									ttx = x11;
									tty = y11;
								}
								if (Math.Abs(tmp_prefrotation * 100) >= 1) {
									x11 = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + x + tmp_prefx;
									y11 = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + y + tmp_prefy;
									ttx = x11;
									tty = y11;
								}
								double x0_21 = x + StartX * tmp_prefxscale + tmp_prefx;
								double y0_21 = y + StartY * tmp_prefyscale + tmp_prefy;
								// (x0_21, y0_21) is the scaled start corner and (x3_21, y3_21)
								// adds the scaled Width and Height; (x2_21, y2_21) is the scaled
								// anchor used to rotate the result back.
								double x3_21 = x0_21 + Width * tmp_prefxscale;
								double y3_21 = y0_21 + Height * tmp_prefyscale;
								double x2_21 = x + AnchorX * tmp_prefxscale + tmp_prefx;
								double y2_21 = y + AnchorY * tmp_prefyscale + tmp_prefy;

								//調査対象点が、確認対象の点より近い場合はスタートポイント更新
								bool _flag = false;
								PointD newPointD1 = new PointD();
								//top
								if (ColorComparer.AreNear(tty, y0_21, maxbox) && ttx >= x0_21 - maxbox && ttx <= x3_21 + maxbox) {
									// Edges are tried top, bottom, left, right, and the first
									// match wins. A point exactly on a side line and within the
									// height is kept as is; otherwise it moves to the nearer of
									// the top and bottom lines and keeps its x.
									if ((ColorComparer.AreEqual(ttx, x0_21) || ColorComparer.AreEqual(ttx, x3_21)) && tty >= y0_21 && tty <= y3_21) {
										newPointD1 = new PointD(ttx, tty);
									}
									else {
										//それ以天は正方形の幅が小さなケースなので四角xの辺から最短距離に変換
										newPointD1 = new PointD(ttx, (Math.Abs(tty - y0_21) < Math.Abs(tty - y3_21)) ? y0_21 : y3_21);
									}
									_flag = true;
								}
								//bottom
								else if (ColorComparer.AreNear(tty, y3_21, maxbox) && ttx >= x0_21 - maxbox && ttx <= x3_21 + maxbox) {
									if ((ColorComparer.AreEqual(ttx, x0_21) || ColorComparer.AreEqual(ttx, x3_21)) && tty >= y0_21 && tty <= y3_21) {
										newPointD1 = new PointD(ttx, tty);
									}
									else {
										//それ以天は正方形の幅が小さなケースなので四角xの辺から最短距離に変換
										newPointD1 = new PointD(ttx, (Math.Abs(tty - y0_21) < Math.Abs(tty - y3_21)) ? y0_21 : y3_21);
									}
									_flag = true;
								}
								//left
								else if (ColorComparer.AreNear(ttx, x0_21, maxbox) && tty >= y0_21 - maxbox && tty <= y3_21 + maxbox) {
									// Left and right mirror the cases above, moving x to the
									// nearer side line instead.
									if ((ColorComparer.AreEqual(tty, y0_21) || ColorComparer.AreEqual(tty, y3_21)) && ttx >= x0_21 && ttx <= x3_21) {
										newPointD1 = new PointD(ttx, tty);
									}
									else {
										//それ以天は正方形の幅が小さなケースなので四角xの辺から最短距離に変換
										newPointD1 = new PointD((Math.Abs(ttx - x0_21) < Math.Abs(ttx - x3_21)) ? x0_21 : x3_21, tty);
									}
									_flag = true;
								}
								//right
								else if (ColorComparer.AreNear(ttx, x3_21, maxbox) && tty >= y0_21 - maxbox && tty <= y3_21 + maxbox) {
									if ((ColorComparer.AreEqual(tty, y0_21) || ColorComparer.AreEqual(tty, y3_21)) && ttx >= x0_21 && ttx <= x3_21) {
										newPointD1 = new PointD(ttx, tty);
									}
									else {
										//それ以天は正方形の幅が小さなケースなので四角xの辺から最短距離に変換
										newPointD1 = new PointD((Math.Abs(ttx - x0_21) < Math.Abs(ttx - x3_21)) ? x0_21 : x3_21, tty);
									}
									_flag = true;
								}
								else if (ColorComparer.AreNear(ttx, (x0_21 + x3_21) / 2, maxbox) && ColorComparer.AreNear(tty, (y0_21 + y3_21) / 2, maxbox)) {
									// A point near the center in both axes snaps to the exact
									// center.
									newPointD1 = new PointD((x0_21 + x3_21) / 2, (y0_21 + y3_21) / 2);
									_flag = true;
								}

								//調査対象点が、確認対象の点より近い場合はスタートポイント更新
								if (_flag) {
									//正規化
									double tmp_ncx = newPointD1.X - x2_21;
									double tmp_ncy = newPointD1.Y - y2_21;
									// The result re-applies the part's own Rotation about the
									// scaled anchor.
									if (Math.Abs(Rotation * 100) >= 1) {
										double x12 = ComponentType.RotateCoord(1, Rotation, tmp_ncx, tmp_ncy);
										double y12 = ComponentType.RotateCoord(0, Rotation, tmp_ncx, tmp_ncy);
										tmp_ncx = x12;
										tmp_ncy = y12;
									}

									newPoint = new PointD(tmp_ncx + x2_21, tmp_ncy + y2_21);
									return true;
								}

								break;

							case ShapeKind.Circle:
							case ShapeKind.Arc:
								double xxxx;
								double yyyy;
								if (Math.Abs(tmp_prefrotation * 100) >= 1) {
									xxxx = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + x + tmp_prefx;
									yyyy = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + y + tmp_prefy;
									ttx = xxxx;
									tty = yyyy;
								}
								// For round kinds StartX and StartY are the center, and the radius
								// scales with the x scale only.
								double _a = x + StartX * tmp_prefxscale + tmp_prefx;
								double _b = y + StartY * tmp_prefyscale + tmp_prefy;
								double r11 = Radius * tmp_prefxscale;
								//point.xを円の中に含むとき
								if (ColorComparer.AreNear(ColorComparer.Distance(new PointD(ttx, tty), new PointD(_a, _b)), r11, maxbox)) {
									//調査対象に最も近いポイントを探索
									double _s = StartAngle;
									double _e = EndAngle;
									// Direction of the test point in degrees, negated because
									// screen y grows downward so that it matches StartAngle and
									// EndAngle. atan2 gives values from -180 to 180.
									double axis_flag = -Math.Atan2((tty - _b), (ttx - _a)) * 180 / Math.PI;
									if (type == ShapeKind.Circle) //円
										inpart = true; else //円弧
									{
										// Angles are moved into positive range before comparing,
										// and maxbox also serves as the angular tolerance. When
										// the start exceeds the end the arc crosses 0, so either
										// side counts.
										if (_s < 0) _s += 360;
										if (_e <= 0) _e += 360;
										if (axis_flag < 0) axis_flag += 360;
										if (axis_flag >= _s - maxbox && axis_flag <= _e + maxbox || (_s > _e && (axis_flag >= _s - maxbox || axis_flag <= _e + maxbox))) inpart = true;
									}

									if (inpart || check_outside) {
										//垂直のとき
										double x0, y0;
										// Straight-up and sideways directions avoid an infinite
										// slope.
										if (ColorComparer.AreEqual(ttx, _a)) {
											x0 = 0;
											y0 = (tty < _b) ? -r11 : r11;
										}
										//水平のとき
										else if (ColorComparer.AreEqual(tty, _b)) {
											x0 = (ttx < _a) ? -r11 : r11;
											y0 = 0;
										}
										else {
											//y=ax+bの形にする
											//(tty-b)/(ttx-a)
											double rate = (tty - _b) / (ttx - _a);
											// This reduces to r/√(1+rate²), the radial projection
											// onto the circle. Example: center (0,0), r 5 and
											// point (6,8) give rate 4/3, x0 3, y0 4, snapped to
											// (3,4).
											x0 = (1 / ((1 + rate * rate))) * Math.Sqrt(r11 * r11 * (1 + rate * rate));
											y0 = (rate / ((1 + rate * rate))) * Math.Sqrt(r11 * r11 * (1 + rate * rate));
											// The formula gives positive x, so points left of the
											// center are mirrored.
											if (ttx < _a) {
												x0 = -x0;
												y0 = -y0;
											}
										}

										// Without check_outside, an arc direction outside its
										// angles moves the result to the nearer arc endpoint. For
										// a wrapped arc this applies only in the gap between end
										// and start.
										if (!check_outside && type != ShapeKind.Circle) if (!(axis_flag >= _s && axis_flag <= _e)) if (!(_s > _e) || (axis_flag < _s && axis_flag > _e)) {
														//円弧で、なおかつスタートからエンドのあいだの角度条件を満たしていない場合
														//スタートとエンド角度の近い方を採用する
														double sss = (Math.Cos(StartAngle * Math.PI / 180) * r11);
														double sse = (-Math.Sin(StartAngle * Math.PI / 180) * r11);
														double ese = (Math.Cos(EndAngle * Math.PI / 180) * r11);
														double ees = (-Math.Sin(EndAngle * Math.PI / 180) * r11);
														if (ColorComparer.Distance(new PointD(sss + _a, sse + _b), new PointD(ttx, tty)) < ColorComparer.Distance(new PointD(ese + _a, ees + _b), new PointD(ttx, tty))) {
															x0 = sss;
															y0 = sse;
														}
														else {
															x0 = ese;
															y0 = ees;
														}
													}

										newPoint = new PointD(x0 + _a, y0 + _b);
										return true;
									}
								}

								//外接矩形の四隅の点
								if (check_outside) {
									// With check_outside, the four corners of the bounding square
									// are also snap targets, tried in this order.
									if (ColorComparer.AreNear(ttx, _a + r11, maxbox) && ColorComparer.AreNear(tty, _b + r11, maxbox)) { newPoint = new PointD(_a + r11, _b + r11); return true; }
									if (ColorComparer.AreNear(ttx, _a - r11, maxbox) && ColorComparer.AreNear(tty, _b + r11, maxbox)) { newPoint = new PointD(_a - r11, _b + r11); return true; }
									if (ColorComparer.AreNear(ttx, _a + r11, maxbox) && ColorComparer.AreNear(tty, _b - r11, maxbox)) { newPoint = new PointD(_a + r11, _b - r11); return true; }
									if (ColorComparer.AreNear(ttx, _a - r11, maxbox) && ColorComparer.AreNear(tty, _b - r11, maxbox)) { newPoint = new PointD(_a - r11, _b - r11); return true; }
								}
								break;

							case ShapeKind.Ellipse:
							case ShapeKind.Pie:
								double a1111;
								double b1111;
								// Own Rotation is undone about the center using unscaled StartX
								// and StartY, then the parent rotation is undone.
								if (Math.Abs(Rotation * 100) >= 1) {
									a1111 = ComponentType.RotateCoord(1, -Rotation, ttx - x - StartX - tmp_prefx, tty - y - StartY - tmp_prefy) + x + StartX + tmp_prefx;
									b1111 = ComponentType.RotateCoord(0, -Rotation, ttx - x - StartX - tmp_prefx, tty - y - StartY - tmp_prefy) + y + StartY + tmp_prefy;
									ttx = a1111;
									tty = b1111;
								}
								double aaaa;
								double bbbb;
								if (Math.Abs(tmp_prefrotation * 100) >= 1) {
									aaaa = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + x + tmp_prefx;
									bbbb = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - x - tmp_prefx, tty - y - tmp_prefy) + y + tmp_prefy;
									ttx = aaaa;
									tty = bbbb;
								}
								double _a11111 = x + StartX * tmp_prefxscale + tmp_prefx;
								double _b11111 = y + StartY * tmp_prefyscale + tmp_prefy;
								double r111 = Radius * tmp_prefxscale;
								double r222 = RadiusY * tmp_prefyscale;
								// f is the focal distance √(a² - b²). The foci lie on the x axis
								// when the scaled Radius is the longer semi-axis, otherwise on the
								// y axis.
								double f = (r111 >= r222) ? Math.Sqrt(r111 * r111 - r222 * r222) : Math.Sqrt(r222 * r222 - r111 * r111);
								double f1_x = (r111 >= r222) ? _a11111 - f : _a11111;//焦点１
								double f2_x = (r111 >= r222) ? _a11111 + f : _a11111;//焦点２
								double f1_y = (r111 >= r222) ? _b11111 : _b11111 - f;//焦点１
								// The test below uses the focal property: a point lies on the
								// ellipse when its distances to both foci sum to twice the longer
								// semi-axis. Example: semi-axes 5 and 3 give f 4, and the relative
								// point (5,0) has distances 9 and 1, which sum to 10.
								double f2_y = (r111 >= r222) ? _b11111 : _b11111 + f;//焦点２
								//点ttx,ttyから等距離dの点を楕円が通っているかどうか
								//r111,r222：長さ
								if (ColorComparer.AreNear((2 * Math.Max(r111, r222)), ColorComparer.Distance(new PointD(ttx, tty), new PointD(f1_x, f1_y)) + ColorComparer.Distance(new PointD(ttx, tty), new PointD(f2_x, f2_y)), maxbox)) {
									//調査対象に最も近いポイントを探索
									double _s = StartAngle;
									double _e = EndAngle;
									double axis_flag = -Math.Atan2((tty - _b11111), (ttx - _a11111)) * 180 / Math.PI;
									if (type == ShapeKind.Ellipse) //楕円
										inpart = true; else //楕円弧
									{
										if (_s < 0) _s += 360;
										if (_e <= 0) _e += 360;
										if (axis_flag < 0) axis_flag += 360;
										if (axis_flag >= _s - maxbox && axis_flag <= _e + maxbox || (_s > _e && (axis_flag >= _s - maxbox || axis_flag <= _e + maxbox))) inpart = true;
									}

									if (inpart || check_outside) {
										//垂直のとき
										double x0, y0;
										if (ColorComparer.AreEqual(ttx, _a11111)) {
											x0 = 0;
											y0 = (tty < _b11111) ? -r222 : r222;
										}
										//水平のとき
										else if (ColorComparer.AreEqual(tty, _b11111)) {
											x0 = (ttx < _a11111) ? -r111 : r111;
											y0 = 0;
										}
										else {
											double rate = (tty - _b11111) / (ttx - _a11111);
											// The same ray intersection as PolarPoint, with rate
											// taken directly as the slope from the center to the
											// test point, so it is not negated.
											x0 = r111 * r222 / (r222 * r222 + r111 * r111 * rate * rate) * Math.Sqrt(r111 * r111 * rate * rate + r222 * r222);
											y0 = r111 * r222 * rate / (r222 * r222 + r111 * r111 * rate * rate) * Math.Sqrt(r111 * r111 * rate * rate + r222 * r222);
											if (ttx < _a11111) {
												x0 = -x0;
												y0 = -y0;
											}
										}

										if (!check_outside && type != ShapeKind.Ellipse) if (!(axis_flag >= _s && axis_flag <= _e)) if (!(_s > _e) || (axis_flag < _s && axis_flag > _e)) {
														//楕円弧で、なおかつスタートからエンドのあいだの角度条件を満たしていない場合
														//スタートとエンド角度の近い方を採用する
														PointD _hoge1 = PolarPoint(StartAngle, tmp_prefxscale, tmp_prefyscale, false);
														double sss = _hoge1.X;
														double sse = _hoge1.Y;
														PointD _hoge2 = PolarPoint(EndAngle, tmp_prefxscale, tmp_prefyscale, false);
														double ese = _hoge2.X;
														double ees = _hoge2.Y;
														if (ColorComparer.Distance(new PointD(sss + _a11111, sse + _b11111), new PointD(ttx, tty)) < ColorComparer.Distance(new PointD(ese + _a11111, ees + _b11111), new PointD(ttx, tty))) {
															x0 = sss;
															y0 = sse;
														}
														else {
															x0 = ese;
															y0 = ees;
														}
													}

										// The own Rotation removed at the start is put back on the
										// offset before the center is added.
										if (Math.Abs(Rotation * 100) >= 1) {
											double x122 = ComponentType.RotateCoord(1, Rotation, x0, y0);
											double y122 = ComponentType.RotateCoord(0, Rotation, x0, y0);
											x0 = x122;
											y0 = y122;
										}

										newPoint = new PointD(x0 + _a11111, y0 + _b11111);
										return true;
									}
								}

								//外接矩形の四隅の点
								if (check_outside) {
									// The same corner snapping as the circle, using both
									// semi-axes.
									if (ColorComparer.AreNear(ttx, _a11111 + r111, maxbox) && ColorComparer.AreNear(tty, _b11111 + r222, maxbox)) { newPoint = new PointD(_a11111 + r111, _b11111 + r222); return true; }
									if (ColorComparer.AreNear(ttx, _a11111 - r111, maxbox) && ColorComparer.AreNear(tty, _b11111 + r222, maxbox)) { newPoint = new PointD(_a11111 - r111, _b11111 + r222); return true; }
									if (ColorComparer.AreNear(ttx, _a11111 + r111, maxbox) && ColorComparer.AreNear(tty, _b11111 - r222, maxbox)) { newPoint = new PointD(_a11111 + r111, _b11111 - r222); return true; }
									if (ColorComparer.AreNear(ttx, _a11111 - r111, maxbox) && ColorComparer.AreNear(tty, _b11111 - r222, maxbox)) { newPoint = new PointD(_a11111 - r111, _b11111 - r222); return true; }
								}
								break;
						}
						// Reached when no case produced a hit, including kinds without a case;
						// reports false with a default point.
						newPoint = new PointD();
						return false;
					}

					///<summary>部品の座標情報と、引数座標から、一番近い部品上の座標を求める</summary>
					public bool NearestPoint(PointD point, PointD pref, double rotation, double prefminx, double prefminy, double prefxscale, double prefyscale, bool check_outside, out PointD newPointD, int index, DisplayOptions options) {
						// Any exception is swallowed and falls through to the false result.
						try {
							double ttx = point.X, tty = point.Y;
							double _x = pref.X;
							double _y = pref.Y;
							double tmp_prefrotation = options.RotationEnabled ? rotation : 0;
							double tmp_prefxscale = options.ScaleEnabled ? prefxscale : 1;
							double tmp_prefyscale = options.ScaleEnabled ? prefyscale : 1;
							double tmp_prefx = options.OffsetEnabled ? prefminx : 0;
							double tmp_prefy = options.OffsetEnabled ? prefminy : 0;

							switch (type) {
								case ShapeKind.Line:
								case ShapeKind.Polygon:
									double tttt;
									double ttttt;

									// index must select a segment between two stored points, so it
									// must run from 1 to XPoints.Length - 1.
									if (type == ShapeKind.Polygon) if (index < 1 || index >= XPoints.Length) {
											Log.Error("index of range");
											newPointD = new PointD();
											return false;
										}
									if (Math.Abs(tmp_prefrotation * 100) >= 1) {
										tttt = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _x + tmp_prefx;
										ttttt = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _y + tmp_prefy;
										ttx = tttt;
										tty = ttttt;
									}

									//---Polygonの場合はXPointsとYPointsから数値を取得する
									if (type == ShapeKind.Polygon) {
										this.StartX = XPoints[index - 1];
										this.StartY = YPoints[index - 1];
										this.EndX = XPoints[index];
										this.EndY = YPoints[index];
									}

									double _x11111 = _x + this.StartX * tmp_prefxscale + tmp_prefx;
									double _y11111 = _y + this.StartY * tmp_prefyscale + tmp_prefy;
									double _x3 = _x + this.EndX * tmp_prefxscale + tmp_prefx;
									double _y3 = _y + this.EndY * tmp_prefyscale + tmp_prefy;
									double tmpdb;

									if (type == ShapeKind.Polygon) {
										tmpdb = 0.0f;
										this.EndY = tmpdb;
										tmpdb = 0.0f;
										this.EndX = tmpdb;
										tmpdb = 0.0f;
										this.StartY = tmpdb;
										tmpdb = 0.0f;
										this.StartX = tmpdb;
									}
									// Endpoints are ordered by x, swapping the y values along with
									// them, so the clamping below can assume a left end and a
									// right end.
									if (_x11111 > _x3) {
										tmpdb = _x11111;
										_x11111 = _x3;
										_x3 = tmpdb;
										tmpdb = _y11111;
										_y11111 = _y3;
										_y3 = tmpdb;
									}
									//調査対象がこの線の左外部
									double hoge1;
									// The point is found by clamping x into the segment's x range
									// and reading y off the line there, not by perpendicular
									// projection. Example: segment (0,0)-(10,5) gives (4,2) for
									// point (4,9) and (10,5) for point (12,0).
									if (ttx <= _x11111) hoge1 = _x11111;
									else if (ttx >= _x3)
										//右外部
										hoge1 = _x3;
									else
										//内部
										hoge1 = ttx;

									//調査対象がこの線の外部
									double hoge2;
									// A vertical segment has no slope, so y is clamped into its y
									// range instead.
									if (ColorComparer.AreEqual(_x11111, _x3)) {
										//垂直のとき
										hoge1 = _x11111;
										if (tty <= Math.Min(_y11111, _y3))
											hoge2 = Math.Min(_y11111, _y3); else if (tty >= Math.Max(_y11111, _y3))
											hoge2 = Math.Max(_y11111, _y3); else
											hoge2 = tty;
									}
									else {
										//y=ax+bの形にする
										//a=Δy/Δx
										//b=y0-a*x0
										double rate = (_y3 - _y11111) / (_x3 - _x11111);
										double b = _y11111 - rate * _x11111;
										hoge2 = b + rate * hoge1;
									}
									// The result stays in the frame with the parent rotation
									// removed.
									newPointD = new PointD(hoge1, hoge2);
									return true;

								case ShapeKind.Rectangle:
								case ShapeKind.Box:
								case ShapeKind.Text:
									double _x11;
									double _y11;
									// Only the parent rotation is undone here; the part's own
									// Rotation is not used in this case.
									if (Math.Abs(tmp_prefrotation * 100) >= 1) {
										_x11 = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _x + tmp_prefx;
										_y11 = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _y + tmp_prefy;
										ttx = _x11;
										tty = _y11;
									}
									double _x0_21 = _x + StartX * tmp_prefxscale + tmp_prefx;
									double _y0_21 = _y + StartY * tmp_prefyscale + tmp_prefy;
									double _x3_21 = _x0_21 + Width * tmp_prefxscale;
									double _y3_21 = _y0_21 + Height * tmp_prefyscale;
									//X,Yでの調査内部のみ
									double hoge3;
									// x is clamped into the rectangle's x range. If that puts it
									// on a side, y is clamped into the side's range; otherwise the
									// point moves to the nearer of top and bottom at the same x,
									// which holds for inside points too. Example: x 0..10, y 0..4
									// and point (3,1) give (3,0).
									if (ttx <= _x0_21) hoge3 = _x0_21;
									else if (ttx >= _x3_21)
										//右外部
										hoge3 = _x3_21;
									else
										//内部
										hoge3 = ttx;
									double hoge4;
									if (ColorComparer.AreEqual(hoge3, _x0_21)) {
										hoge3 = _x0_21;
										if (tty <= _y0_21) hoge4 = _y0_21; else if (tty >= _y3_21)
											hoge4 = _y3_21; else
											hoge4 = tty;
									}
									else if (ColorComparer.AreEqual(hoge3, _x3_21)) {
										hoge3 = _x3_21;
										if (tty <= _y0_21) hoge4 = _y0_21; else if (tty >= _y3_21)
											hoge4 = _y3_21; else
											hoge4 = tty;
									}
									else {
										double _w3 = ColorComparer.Distance(new PointD(ttx, tty), new PointD(hoge3, _y0_21));
										double _h3 = ColorComparer.Distance(new PointD(ttx, tty), new PointD(hoge3, _y3_21));
										if (_w3 < _h3) hoge4 = _y0_21; else
											hoge4 = _y3_21;
									}
									newPointD = new PointD(hoge3, hoge4);
									return true;

								case ShapeKind.Circle:
								case ShapeKind.Arc:

									double tttt1;
									double ttttt1;
									if (Math.Abs(tmp_prefrotation * 100) >= 1) {
										tttt1 = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _x + tmp_prefx;
										ttttt1 = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _y + tmp_prefy;
										ttx = tttt1;
										tty = ttttt1;
									}
									double _x112 = _x + StartX * tmp_prefxscale + tmp_prefx;
									double _y112 = _y + StartY * tmp_prefyscale + tmp_prefy;
									double r1_21 = Radius * tmp_prefxscale;
									double w2;
									double h2;
									// The point is projected vertically and keeps its x. Directly
									// above or below gives the top or bottom, beyond either side
									// gives that side point, and otherwise it takes the outline
									// point in the same column. Example: center (0,0), r 5 and
									// point (3,1) give x 3 and h2 ±4.
									if (ColorComparer.AreEqual(ttx, _x112)) {
										w2 = 0;
										h2 = (tty < _y112) ? -r1_21 : r1_21;
									}
									else if (ttx <= _x112 - r1_21) {
										w2 = -r1_21;
										h2 = 0;
									}
									else if (ttx >= _x112 + r1_21) {
										w2 = r1_21;
										h2 = 0;
									}
									else {						//円の中にttxが入っているケース
										w2 = ttx - _x112;
										h2 = Math.Sqrt(r1_21 * r1_21 * (1 - w2 * w2 / (r1_21 * r1_21)));
										//---どちらかに接しているはずなので。
										double hogez1 = w2 - ttx + _x112;
										double hogez2 = h2 - tty + _y112;
										double hoge1111 = w2 - ttx + _x112;
										double hoge1112 = -h2 - tty + _y112;
										if (ColorComparer.Distance(new PointD(hoge1111 + _x112, hoge1112 + _y112), new PointD(ttx, tty)) < ColorComparer.Distance(new PointD(hogez1 + _x112, hogez2 + _y112), new PointD(ttx, tty))) {
											hogez1 = hoge1111;
											h2 = -h2;
										}
									}
									newPointD = new PointD(w2 + _x112, h2 + _y112);
									return true;

								case ShapeKind.Ellipse:
								case ShapeKind.Pie:
									double xx;
									double yy;
									// Own Rotation and then parent rotation are undone, as in
									// HitTest.
									if (Math.Abs(Rotation * 100) >= 1) {
										xx = ComponentType.RotateCoord(1, -Rotation, ttx - _x - StartX - tmp_prefx, tty - _y - StartY - tmp_prefy) + _x + StartX + tmp_prefx;
										yy = ComponentType.RotateCoord(0, -Rotation, ttx - _x - StartX - tmp_prefx, tty - _y - StartY - tmp_prefy) + _y + StartY + tmp_prefy;
										ttx = xx;
										tty = yy;
									}
									double _x11112;
									double _y11112;
									if (Math.Abs(tmp_prefrotation * 100) >= 1) {
										_x11112 = ComponentType.RotateCoord(1, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _x + tmp_prefx;
										_y11112 = ComponentType.RotateCoord(0, -tmp_prefrotation, ttx - _x - tmp_prefx, tty - _y - tmp_prefy) + _y + tmp_prefy;
										ttx = _x11112;
										tty = _y11112;
									}
									double _x112212 = _x + StartX * tmp_prefxscale + tmp_prefx;
									double _y112212 = _y + StartY * tmp_prefyscale + tmp_prefy;
									double r1_212 = Radius * tmp_prefxscale;
									double r2_212 = RadiusY * tmp_prefyscale;
									double w22;
									double h22 = 0;
									// The same column cases as the circle, with RadiusY used for
									// top and bottom.
									if (ColorComparer.AreEqual(ttx, _x112212)) {
										w22 = 0;
										h22 = (tty < _y112212) ? -r2_212 : r2_212;
									}
									else if (ttx <= _x112212 - r1_212) {
										w22 = -r1_212;
										h22 = 0;
									}
									else if (ttx >= _x112212 + r1_212) {
										w22 = r1_212;
										h22 = 0;
									}
									else {						//円の中にttxが入っているケース
										// For an x inside the ellipse, w22 is refined step by
										// step. Each pass computes h22 from the ellipse equation,
										// keeps the sign whose rotated point is nearer to point,
										// and takes hoge5, an x residual against the original
										// point rather than ttx. A second evaluation at w22 +
										// 0.001 gives the slope, and w22 moves by half a Newton
										// step. Example: hoge5 0.2 and ss1 0.2005 give slope 0.5,
										// so w22 drops by 0.2.
										double setudo = 0.001;
										w22 = ttx - _x112212;
										// At most 102 passes; a pass that ends the loop without
										// breaking logs an error.
										for (int i2 = 0; i2 <= 101; i2++) {
											h22 = Math.Sqrt(r2_212 * r2_212 * (1 - w22 * w22 / (r1_212 * r1_212)));

											double s1 = ComponentType.RotateCoord(1, Rotation, w22, h22) - point.X + _x112212;
											double s2 = ComponentType.RotateCoord(0, Rotation, w22, h22) - point.Y + _y112212;
											double s3 = ComponentType.RotateCoord(1, Rotation, w22, -h22) - point.X + _x112212;
											double s4 = ComponentType.RotateCoord(0, Rotation, w22, -h22) - point.Y + _y112212;

											double hoge5;
											if (ColorComparer.Distance(new PointD(s3 + _x112212, s4 + _y112212), point) < ColorComparer.Distance(new PointD(s1 + _x112212, s2 + _y112212), point)) {
												hoge5 = s3;
												h22 = -h22;
											}
											else {
												hoge5 = s1;
											}

											// Converged once the residual is below 1e-8.
											if (Math.Abs(hoge5) < 1e-08) {
												break;
											}

											//--- Δwに+を代入したとき
											double w2_1 = w22 + setudo;
											//--- 円周を超えてしまったとき、直線を伸ばしてこない判定を行っている場合はwは円周上の点となる(x= + or -)
											if (Math.Abs(w2_1) >= Math.Abs(r1_212)) {
												// Reaching the x extent ends the search at the side
												// point, where h22 is 0.
												w22 = (Math.Sign(w22)) * Math.Abs(r1_212);
												h22 = 0;
												break;
											}
											else {
												double h2_1 = Math.Sqrt(r2_212 * r2_212 * (1 - w2_1 * w2_1 / (r1_212 * r1_212)));
												double ss1 = ComponentType.RotateCoord(1, Rotation, w2_1, h2_1) - point.X + _x112212;
												double ss2 = ComponentType.RotateCoord(0, Rotation, w2_1, h2_1) - point.Y + _y112212;
												double ss3 = ComponentType.RotateCoord(1, Rotation, w2_1, -h2_1) - point.X + _x112212;
												double ss4 = ComponentType.RotateCoord(0, Rotation, w2_1, -h2_1) - point.Y + _y112212;

												if (ColorComparer.Distance(new PointD(ss3 + _x112212, ss4 + _y112212), point) < ColorComparer.Distance(new PointD(ss1 + _x112212, ss2 + _y112212), point)) {
													ss1 = ss3;
													h2_1 = -h2_1;
												}

												w22 = w22 - (hoge5 / ((ss1 - hoge5) / setudo) / 2);

												//--- 円周を超えてしまったとき、直線を伸ばしてこない判定を行っている場合はwは円周上の点となる(x= + or -)
												if (Math.Abs(w22) >= Math.Abs(r1_212)) {
													w22 = (Math.Sign(w22)) * Math.Abs(r1_212);
													h22 = 0;
													break;
												}
											}
											//--- 収束しないまま計算回数の上限に達した場合
											if (i2 == 101) Log.Error("NearestPoint");
										}

									}
									double tmp_ncx1 = w22;
									double tmp_ncy1 = h22;
									// The own Rotation removed at the start is re-applied before
									// the center is added.
									if (Math.Abs(Rotation * 100) >= 1) {
										double x122 = ComponentType.RotateCoord(1, Rotation, tmp_ncx1, tmp_ncy1);
										double y122 = ComponentType.RotateCoord(0, Rotation, tmp_ncx1, tmp_ncy1);
										tmp_ncx1 = x122;
										tmp_ncy1 = y122;
									}

									newPointD = new PointD(tmp_ncx1 + _x112212, tmp_ncy1 + _y112212);
									return true;
							}
						}
						catch {
						}
						// Reached for kinds without a case above and after a swallowed exception.
						newPointD = new PointD();
						return false;
					}
				}
			}
		}
	}
}
