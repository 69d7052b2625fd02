/*
 * Hit-testing, drawing and in-place transforms for one drawing primitive, all reading and writing
 * the struct's own fields (type, StartX/StartY, EndX/EndY, Width/Height, radii, Rotation, polygon
 * vertex arrays). HitTest places the primitive with the given offset, scale and rotation. It then
 * collects into np the feet of perpendiculars dropped from rotation_center onto the shape. It
 * reports the candidate nearest to point, if that candidate lies within 2*eps. For circles and
 * ellipses, each candidate is confirmed through the other HitTest overload before it counts. Draw
 * emits the primitive through the Add* calls after rotating its coordinates by an angle. Scale and
 * Translate change the stored geometry and return whether they changed anything; Scale can also
 * switch type between Circle and Ellipse, and between Arc and Pie.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
	public partial class FTComponent : ComponentType, IEnumerable
	{
		public partial class Drawing2
		{
			public partial class Layer
			{
				public partial struct LayerPrimitive
				{
					/// <summary>
					/// Returns true and sets r when a perpendicular foot from rotation_center onto
					/// this primitive qualifies. For lines and polygon edges the foot only has to
					/// lie inside the segment's bounding box; for the other kinds it must also lie
					/// within 2*eps of point. Every foot found is appended to np, even ones that
					/// are not returned. For polygons, index selects the edge from vertex index-1
					/// to index, so it must be in 1..XPoints.Length-1.
					/// </summary>
					public bool HitTest(PointD point, PointD rotation_center, PointD pref, double rotation, double move_x, double move_y, double scale_x, double scale_y, bool check_outside, out PointD r, List<PointD> np, int index, double eps, DisplayOptions options)
					{
						double x3 = point.X;
						double y3 = point.Y;
						double xp = pref.X;
						double yp = pref.Y;
						// Each disabled option swaps in the identity value (rotation 0, scale 1,
						// offset 0), so later formulas need no branches.
						double rot = options.RotationEnabled ? rotation : 0.0;
						double sx = options.ScaleEnabled ? scale_x : 1.0;
						double sy = options.ScaleEnabled ? scale_y : 1.0;
						double mx = options.OffsetEnabled ? move_x : 0.0;
						double my = options.OffsetEnabled ? move_y : 0.0;
						bool hit;
						int part;

						switch (type)
						{
							case ShapeKind.Line:
							case ShapeKind.Polygon:
								// Casting rot*100 to int truncates toward zero, so any rotation
								// with magnitude below 0.01 counts as none; for example 0.009
								// gives 0.9, which truncates to 0.
								if ((int)(rot * 100) != 0)
								{
									// RotateCoord is fed offsets from the pivot (xp+mx, yp+my) and
									// the pivot is added back, so the point is turned by -rot
									// about the placed origin into the shape's unrotated frame.
									double x = ComponentType.RotateCoord(1, -rot, x3 - xp - mx, y3 - yp - my) + xp + mx;
									double y = ComponentType.RotateCoord(0, -rot, x3 - xp - mx, y3 - yp - my) + yp + my;
									x3 = x;
									y3 = y;
								}
								if (type == ShapeKind.Polygon)
								{
									// The polygon's current edge is copied into the Start/End
									// fields so that the line code below serves both kinds.
									StartX = XPoints[index - 1];
									StartY = YPoints[index - 1];
									EndX = XPoints[index];
									EndY = YPoints[index];
								}

								// Despite their names, x_1/x_2 are the placed start x and y, and
								// y_1/y_2 are the placed end x and y, each scaled and then offset.
								double x_1 = xp + StartX * sx + mx;
								double x_2 = yp + StartY * sy + my;
								double y_1 = xp + EndX * sx + mx;
								double y_2 = yp + EndY * sy + my;
								PointD source = new PointD(rotation_center.X, rotation_center.Y);
								double rcx = source.X;
								double rcy = source.Y;

								// The fields are zeroed, not restored, so a polygon's Start/End
								// fields are 0 after every call.
								if (type == ShapeKind.Polygon) StartX = StartY = EndX = EndY = 0.0;

								double norm_x;
								double norm_y;
								// A vertical segment (equal x ends) has its foot at the segment's
								// x and the center's y. A horizontal segment (equal y ends,
								// checked next) has its foot at the center's x and the segment's
								// y. Both cases avoid the slope division below.
								if (ColorComparer.NearlyEqual(x_1, y_1))
								{
									norm_x = x_1;
									norm_y = rcy;
								}
								else
									if (ColorComparer.NearlyEqual(x_2, y_2))
									{
										norm_x = rcx;
										norm_y = x_2;
									}
									else
									{
										// The segment's line is y = kx + b and the perpendicular
										// through the center is y = -x/k + b1; equating them gives
										// x = (b1-b)/(k+1/k). Example: segment (0,0)-(2,2) with
										// center (2,0) gives k=1, b=0, b1=2, x=1 and y=1.
										double k = (y_2 - x_2) / (y_1 - x_1);
										double b = x_2 - k * x_1;
										double b1 = rcy + 1 / k * rcx;
										norm_x = (b1 - b) / (k + 1 / k);
										norm_y = b + k * norm_x;
									}
								// The foot is accepted only inside the segment's bounding box; for
								// a non-axis-aligned segment this means it lies between the
								// endpoints.
								if (norm_x >= Math.Min(x_1, y_1) && norm_x <= Math.Max(x_1, y_1) && norm_y >= Math.Min(x_2, y_2) && norm_y <= Math.Max(x_2, y_2))
								{
									r = new PointD(norm_x, norm_y);
									np.Add(r);
									return true;
								}
								break;
							case ShapeKind.Rectangle:
							case ShapeKind.Box:
							case ShapeKind.Text:
								source = new PointD(rotation_center.X, rotation_center.Y);
								rcx = source.X;
								rcy = source.Y;
								// A rotated rectangle or text box is handled by turning both the
								// point and the center by -Rotation about its anchor. After that,
								// its edges are axis-aligned.
								if ((int)(Rotation * 100) != 0)
								{
									double x = ComponentType.RotateCoord(1, -Rotation, x3 - xp - AnchorX - mx, y3 - yp - AnchorY - my) + xp + AnchorX + mx;
									double y = ComponentType.RotateCoord(0, -Rotation, x3 - xp - AnchorX - mx, y3 - yp - AnchorY - my) + yp + AnchorY + my;
									x3 = x;
									y3 = y;
									double rcx1 = ComponentType.RotateCoord(1, -Rotation, rcx - xp - AnchorX - mx, rcy - yp - AnchorY - my) + xp + AnchorX + mx;
									double rcy1 = ComponentType.RotateCoord(0, -Rotation, rcx - xp - AnchorX - mx, rcy - yp - AnchorY - my) + yp + AnchorY + my;
									rcx = rcx1;
									rcy = rcy1;
								}
								// After undoing the primitive's own rotation, the whole-drawing
								// rotation is undone about the placed origin.
								if ((int)(rot * 100) != 0)
								{
									double x = ComponentType.RotateCoord(1, -rot, x3 - xp - mx, y3 - yp - my) + xp + mx;
									double y = ComponentType.RotateCoord(0, -rot, x3 - xp - mx, y3 - yp - my) + yp + my;
									x3 = x;
									y3 = y;
								}

								// (x1r,y1r) and (x2r,y2r) are opposite placed corners; urefx/urefy
								// is the scaled, offset anchor used to rotate candidates back.
								double x1r = xp + StartX * sx + mx;
								double y1r = yp + StartY * sy + my;
								double x2r = x1r + Width * sx;
								double y2r = y1r + Height * sy;
								double urefx = xp + AnchorX * sx + mx;
								double urefy = yp + AnchorY * sy + my;
								r = default(PointD);
								double nx = 0, ny = 0;
								// Starting the best distance at 2*eps means only candidates closer
								// than 2*eps to the point can be chosen.
								double mind = 2 * eps;
								bool cr = false;
								// The four candidates are the feet on the edge lines x=x1r, x=x2r,
								// y=y1r and y=y2r. Each is kept only when it falls on the
								// rectangle. Example: box 0..10 by 0..5 with center (3,2) yields
								// (0,2), (10,2), (3,0) and (3,5).
								double nxx = x1r;
								double nyy = rcy;
								if (nxx >= Math.Min(x1r, x2r) &&
									nxx <= Math.Max(x1r, x2r) &&
									nyy >= Math.Min(y1r, y2r) &&
									nyy <= Math.Max(y1r, y2r))
								{
									// Candidates go into np in the drawn frame, rotated forward by
									// Rotation about the anchor.
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, nxx - urefx, nyy - urefy);
										double fy = ComponentType.RotateCoord(0, Rotation, nxx - urefx, nyy - urefy);
										np.Add(new PointD(fx + urefx, fy + urefy));
									}
									else
										np.Add(new PointD(nxx, nyy));
									// Distance is measured in the unrotated frame, against the
									// point after both inverse rotations.
									double dd = ColorComparer.Distance(new PointD(x3, y3), new PointD(nxx, nyy));
									if (dd < mind)
									{
										nx = nxx;
										ny = nyy;
										mind = dd;
										cr = true;
									}
								}
								// Right edge x=x2r at the center's height.
								nxx = x2r;
								nyy = rcy;
								if (nxx >= Math.Min(x1r, x2r) &&
									nxx <= Math.Max(x1r, x2r) &&
									nyy >= Math.Min(y1r, y2r) &&
									nyy <= Math.Max(y1r, y2r))
								{
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, nxx - urefx, nyy - urefy);
										double fy = ComponentType.RotateCoord(0, Rotation, nxx - urefx, nyy - urefy);
										np.Add(new PointD(fx + urefx, fy + urefy));
									}
									else
										np.Add(new PointD(nxx, nyy));
									double dd = ColorComparer.Distance(new PointD(x3, y3), new PointD(nxx, nyy));
									if (dd < mind)
									{
										nx = nxx;
										ny = nyy;
										mind = dd;
										cr = true;
									}
								}
								// Top edge y=y1r at the center's x.
								nxx = rcx;
								nyy = y1r;
								if (nxx >= Math.Min(x1r, x2r) &&
									nxx <= Math.Max(x1r, x2r) &&
									nyy >= Math.Min(y1r, y2r) &&
									nyy <= Math.Max(y1r, y2r))
								{
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, nxx - urefx, nyy - urefy);
										double fy = ComponentType.RotateCoord(0, Rotation, nxx - urefx, nyy - urefy);
										np.Add(new PointD(fx + urefx, fy + urefy));
									}
									else
										np.Add(new PointD(nxx, nyy));
									double dd = ColorComparer.Distance(new PointD(x3, y3), new PointD(nxx, nyy));
									if (dd < mind)
									{
										nx = nxx;
										ny = nyy;
										mind = dd;
										cr = true;
									}
								}
								// Bottom edge y=y2r at the center's x.
								nxx = rcx;
								nyy = y2r;
								if (nxx >= Math.Min(x1r, x2r) &&
									nxx <= Math.Max(x1r, x2r) &&
									nyy >= Math.Min(y1r, y2r) &&
									nyy <= Math.Max(y1r, y2r))
								{
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, nxx - urefx, nyy - urefy);
										double fy = ComponentType.RotateCoord(0, Rotation, nxx - urefx, nyy - urefy);
										np.Add(new PointD(fx + urefx, fy + urefy));
									}
									else
										np.Add(new PointD(nxx, nyy));
									double dd = ColorComparer.Distance(new PointD(x3, y3), new PointD(nxx, nyy));
									if (dd < mind)
									{
										nx = nxx;
										ny = nyy;
										mind = dd;
										cr = true;
									}
								}
								// The chosen foot was kept in the unrotated frame, so it is
								// rotated forward before being returned.
								if (cr)
								{
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, nx - urefx, ny - urefy);
										double fy = ComponentType.RotateCoord(0, Rotation, nx - urefx, ny - urefy);
										r = new PointD(fx + urefx, fy + urefy);
									}
									else r = new PointD(nx, ny);
									return true;
								}
								break;
							case ShapeKind.Circle:
							case ShapeKind.Arc:
								// Circles and arcs undo only the whole-drawing rotation; their own
								// Rotation is not applied here.
								if ((int)(rot * 100) != 0)
								{
									double x = ComponentType.RotateCoord(1, -rot, x3 - xp - mx, y3 - yp - my) + xp + mx;
									double y = ComponentType.RotateCoord(0, -rot, x3 - xp - mx, y3 - yp - my) + yp + my;
									x3 = x;
									y3 = y;
								}
								double ox = xp + StartX * sx + mx;
								double oy = yp + StartY * sy + my;
								double Rx = Radius * sx;
								double Ry = RadiusY * sy;
								// (dx,dy) is the center-of-rotation offset from the placed circle
								// center; the perpendicular feet lie on the line through both.
								PointD vet = new PointD(rotation_center.X - ox, rotation_center.Y - oy);
								double dx = vet.X;
								double dy = vet.Y;
								double mindd = 2 * eps;
								PointD minr;
								minr = default(PointD);
								bool mcr = false;
								// When the center sits straight above or below the shape's center,
								// the feet are the top and bottom points (ox, oy∓Ry). The side the
								// point is on is tried first.
								if (ColorComparer.NearlyEqual(dx, 0))
								{
									double px = 0;
									double py = (y3 < oy) ? -Ry : Ry;
									PointD sp = new PointD(px + ox, py + oy);
									// A candidate counts only when the other HitTest overload
									// returns a point nearly equal to it. That overload's r
									// replaces this method's r, and its hit and part results are
									// not read.
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										// These branches measure distance from the caller's point
										// as given, not from the rotated x3/y3.
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}
									sp = new PointD(px + ox, -py + oy);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}
								}
								// When the center is level with the shape's center, the feet are
								// the left and right points (ox±Rx, oy). If dx and dy are both
								// near zero, both branches run.
								if (ColorComparer.NearlyEqual(dy, 0))
								{
									double px = (x3 < ox) ? -Rx : Rx;
									double py = 0;
									PointD sp = new PointD(px + ox, py + oy);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}
									sp = new PointD(-px + ox, py + oy);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}
								}
								// An axis-aligned result ends the search; the general case below
								// runs only when neither offset is near zero.
								if (mcr)
								{
									r = minr;
									return true;
								}

								// (px,py) is the point at distance Rx along direction (1,m), that
								// is Rx/√(1+m²)·(1,m). Example: Rx=5, dx=3, dy=4 gives m=4/3 and
								// (px,py)=(3,4), of length 5. Only Rx is used, so this treats the
								// shape as a true circle.
								if (!ColorComparer.NearlyEqual(dx, 0) && !ColorComparer.NearlyEqual(dy, 0))
								{
									double m = dy / dx;
									double px = 1 / (1 + m * m) * Math.Sqrt(Rx * Rx * (1 + m * m));
									double py = m / (1 + m * m) * Math.Sqrt(Rx * Rx * (1 + m * m));
									// The sign is flipped so that the first candidate is on the
									// same side of the center as the point.
									if (x3 < ox)
									{
										px = -px;
										py = -py;
									}
									PointD sp = new PointD(px + ox, py + oy);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}

									// The diametrically opposite point is the second foot on the
									// same line.
									sp = new PointD(-px + ox, -py + oy);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindd)
										{
											mindd = d;
											minr = sp;
											mcr = true;
										}
									}
									if (mcr)
									{
										r = minr;
										return true;
									}
								}
								break;
							case ShapeKind.Ellipse:
							case ShapeKind.Pie:
								// Ellipses and pies first undo the whole-drawing rotation and then
								// their own Rotation, which is about their placed center. The
								// center of rotation is also moved into the ellipse's local axes.
								if ((int)(rot * 100) != 0)
								{
									double x = ComponentType.RotateCoord(1, -rot, x3 - xp - mx, y3 - yp - my) + xp + mx;
									double y = ComponentType.RotateCoord(0, -rot, x3 - xp - mx, y3 - yp - my) + yp + my;
									x3 = x;
									y3 = y;
								}
								if ((int)(Rotation * 100) != 0)
								{
									double x = ComponentType.RotateCoord(1, -Rotation, x3 - xp - StartX - mx, y3 - yp - StartY - my) + xp + StartX + mx;
									double y = ComponentType.RotateCoord(0, -Rotation, x3 - xp - StartX - mx, y3 - yp - StartY - my) + yp + StartY + my;
									x3 = x;
									y3 = y;
									double ex = ComponentType.RotateCoord(1, -Rotation, rotation_center.X - xp - StartX - mx, rotation_center.Y - yp - StartY - my) + xp + StartX + mx;
									double ey = ComponentType.RotateCoord(0, -Rotation, rotation_center.X - xp - StartX - mx, rotation_center.Y - yp - StartY - my) + yp + StartY + my;
									rotation_center.X = ex;
									rotation_center.Y = ey;
								}

								// From here, the ellipse is axis-aligned about (oxo,oyo) with
								// semi-axes Rxo and Ryo, and (dx,dy) is the center's offset in
								// that frame.
								double oxo = xp + StartX * sx + mx;
								double oyo = yp + StartY * sy + my;

								double Rxo = Radius * sx;
								double Ryo = RadiusY * sy;
								vet = new PointD(rotation_center.X - oxo, rotation_center.Y - oyo);
								dx = vet.X;
								dy = vet.Y;
								double mindo = 2 * eps;
								PointD minro;
								minro = default(PointD);
								bool mind3 = false;
								// A center on the local vertical axis has feet at the local top
								// and bottom vertices. A center on the local horizontal axis,
								// checked next, has feet at the left and right vertices.
								if (ColorComparer.NearlyEqual(dx, 0))
								{
									double na = 0;
									double na1 = -Ryo;
									double na2 = 0;
									double na3 = Ryo;
									// Vertices are computed in local axes and rotated forward by
									// Rotation before the center is added, so candidates are in
									// the drawn frame.
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, na, na1);
										double fy = ComponentType.RotateCoord(0, Rotation, na, na1);
										na = fx;
										na1 = fy;
									}
									PointD sp = new PointD(na + oxo, na1 + oyo);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindo)
										{
											mindo = d;
											minro = sp;
											mind3 = true;
										}
									}
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, na2, na3);
										double fy = ComponentType.RotateCoord(0, Rotation, na2, na3);
										na2 = fx;
										na3 = fy;
									}
									sp = new PointD(na2 + oxo, na3 + oyo);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindo)
										{
											mindo = d;
											minro = sp;
											mind3 = true;
										}
									}
								}
								if (ColorComparer.NearlyEqual(dy, 0))
								{
									double na = -Rxo;
									double na1 = 0;
									double na2 = Rxo;
									double na3 = 0;
									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, na, na1);
										double fy = ComponentType.RotateCoord(0, Rotation, na, na1);
										na = fx;
										na1 = fy;
									}
									PointD sp = new PointD(na + oxo, na1 + oyo);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindo)
										{
											mindo = d;
											minro = sp;
											mind3 = true;
										}
									}

									if ((int)(Rotation * 100) != 0)
									{
										double fx = ComponentType.RotateCoord(1, Rotation, na2, na3);
										double fy = ComponentType.RotateCoord(0, Rotation, na2, na3);
										na2 = fx;
										na3 = fy;
									}
									sp = new PointD(na2 + oxo, na3 + oyo);
									if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
									{
										np.Add(sp);
										double d = ColorComparer.Distance(point, sp);
										if (d < mindo)
										{
											mindo = d;
											minro = sp;
											mind3 = true;
										}
									}
								}
								if (mind3)
								{
									r = minro;
									return true;
								}
								// In the general case, the feet of the normals from (dx,dy) to the
								// ellipse come from a quartic whose coefficients are a[0] to a[4].
								// Each real root, multiplied by Rxo, gives a candidate local x.
								if (!ColorComparer.NearlyEqual(dx, 0) && !ColorComparer.NearlyEqual(dy, 0))
								{
									int n = 0;
									double[] xa = new double[4];
									double Rxx = -2.0 * Rxo;
									int degree = 4;
									double[] resultr = new double[4];
									double[] resulti = new double[4];
									try
									{
										double[] a = new double[5];
										a[4] = Ryo * Ryo * Ryo * Ryo - 2 * Ryo * Ryo * Rxo * Rxo + Rxo * Rxo * Rxo * Rxo;
										a[3] = -2.0 * dx * Rxo * Rxo * Rxo + 2 * Ryo * Ryo * dx * Rxo;
										a[2] = 2 * Ryo * Ryo * Rxo * Rxo - Rxo * Rxo * Rxo * Rxo + dy * dy * Ryo * Ryo + Rxo * Rxo * dx * dx - Ryo * Ryo * Ryo * Ryo;
										a[1] = 2.0 * dx * Rxo * Rxo * Rxo - 2 * Ryo * Ryo * dx * Rxo;
										a[0] = -Rxo * Rxo * dx * dx;
										// SolvePolynomial fills the real and imaginary parts of
										// the four roots into resultr and resulti.
										ArrowMath.SolvePolynomial(degree, a, ref resultr, ref resulti);
									}
									catch
									{
										// If the solver throws, the method gives up with a default
										// r and false. Candidates were not found before this
										// point, because any earlier success has already returned.
										r = default(PointD);
										return false;
									}

									// Only roots whose imaginary part is near zero are used.
									for (int i = 0; i < 4; i++)
									{
										if (ColorComparer.NearlyEqual(resulti[i], 0.0))
										{
											double yy = Rxo * resultr[i];
											// Rxx holds the last accepted x and starts at -2*Rxo,
											// a value outside the ellipse's x range, so the first
											// real root is not skipped. Along with the xa scan
											// below, it drops repeated roots.
											if (!ColorComparer.NearlyEqual(Rxx, yy))
											{
												bool seen = false;
												for (int j = 0; j < n; j++)
													if (ColorComparer.NearlyEqual(yy, xa[j]))
													{
														seen = true;
														break;
													}
												if (seen) continue;
												Rxx = yy;
												xa[n] = yy;
												n = n + 1;

												// A point (x,y) on the ellipse whose normal passes
												// through (dx,dy) satisfies dx = x(1+t/Rxo²) and dy
												// = y(1+t/Ryo²). Solving the first equation for t
												// and substituting it into the second gives this y.
												// A root with yy = 0 would divide by zero here.
												double xx = dy / (1 + Rxo * Rxo * (dx - yy) / (Ryo * Ryo * yy));
												double rx = yy;
												double ry = xx;

												if ((int)(Rotation * 100) != 0)
												{
													double fx = ComponentType.RotateCoord(1, Rotation, rx, ry);
													double fy = ComponentType.RotateCoord(0, Rotation, rx, ry);
													rx = fx;
													ry = fy;
												}

												PointD sp = new PointD(rx + oxo, ry + oyo);
												if (HitTest(sp, pref, rotation, move_x, move_y, scale_x, scale_y, check_outside, out r, out hit, out part, eps, options) && ColorComparer.NearlyEqual(r, sp))
												{
													np.Add(sp);
													double d = ColorComparer.Distance(point, sp);
													if (d < mindo)
													{
														mindo = d;
														minro = sp;
														mind3 = true;
													}
												}
												// At most four distinct roots exist, so the loop
												// stops once four are recorded.
												if (n >= 4) break;
											}
										}
									}
									if (mind3)
									{
										r = minro;
										return true;
									}
								}
								if (mind3)
								{
									r = minro;
									return true;
								}
								break;
							// Other kinds, such as Marker, never produce a hit.
							default:
								r = default(PointD);
								return false;
						}

						// Reached when a case breaks without a candidate; r is reset so it always
						// has a value on false.
						r = default(PointD);
						return false;
					}

					/// <summary>
					/// Emits the primitive through the Add* calls after rotating its stored
					/// coordinates by angle with RotateCoord; the fields themselves are not
					/// transformed. A single primitive can match at most one branch, and the result
					/// is always true; Box has no branch, so nothing is emitted for it.
					/// </summary>
					public bool Draw(double angle)
					{
						if (type == ShapeKind.Circle || type == ShapeKind.Arc || type == ShapeKind.Ellipse || type == ShapeKind.Pie)
						{
							double cx = ComponentType.RotateCoord(1, angle, StartX, StartY);
							double cy = ComponentType.RotateCoord(0, angle, StartX, StartY);
							// Equal radii are drawn as a circle; otherwise an ellipse whose tilt
							// is the primitive's Rotation plus angle.
							if (type == ShapeKind.Circle || type == ShapeKind.Ellipse)
							{
								if (ColorComparer.NearlyEqual(Radius, RadiusY))
									AddCircle(new PointD(cx, cy), Radius, thickness, LineColor, bg_color, style);
								else
								{
									// Only sums at or above 360 are reduced, so negative sums are
									// passed on unchanged; for example 350+20 becomes 10.
									double rot = Rotation + angle;
									while (rot >= 360) rot -= 360;
									AddEllipse(new PointD(cx, cy), Radius, RadiusY, rot, thickness, LineColor, bg_color, style);
								}
							}
							if (type == ShapeKind.Arc || type == ShapeKind.Pie)
							{
								if (ColorComparer.NearlyEqual(Radius, RadiusY))
								{
									// For circular arcs the sweep angles are shifted by angle. The
									// wrap loops that follow act on the stored StartAngle and
									// EndAngle fields, after start and stop have already been
									// computed.
									double start = StartAngle + angle;
									double stop = EndAngle + angle;
									while (StartAngle >= 360) StartAngle -= 360;
									while (EndAngle >= 360) EndAngle -= 360;
									AddArc(new PointD(cx, cy), Radius, start, stop, thickness, LineColor, bg_color, style, StartCap, EndCap);
								}
								else
								{
									double rot = Rotation + angle;
									while (rot >= 360) rot -= 360;
									// Elliptical arcs pass the stored angles unshifted and carry
									// the drawing angle through the tilt rot instead.
									AddEllipticalArc(new PointD(cx, cy), Radius, RadiusY, StartAngle, EndAngle, rot, thickness, LineColor, bg_color, style, StartCap, EndCap);
								}
							}
						}
						// Markers are drawn at their rotated start point.
						if (type == ShapeKind.Marker)
						{
							double mx = ComponentType.RotateCoord(1, angle, StartX, StartY);
							double my = ComponentType.RotateCoord(0, angle, StartX, StartY);
							AddMarker(new PointD(mx, my), color, comment);
						}
						// A line is drawn with both endpoints rotated and with its stored caps.
						if (type == ShapeKind.Line)
						{
							double sx = ComponentType.RotateCoord(1, angle, StartX, StartY);
							double sy = ComponentType.RotateCoord(0, angle, StartX, StartY);
							double ex = ComponentType.RotateCoord(1, angle, EndX, EndY);
							double ey = ComponentType.RotateCoord(0, angle, EndX, EndY);
							AddLine(new PointD(sx, sy), new PointD(ex, ey), thickness, LineColor, style, StartCap, EndCap);
						}
						// Every polygon vertex is rotated and passed as an open polyline with the
						// stored caps.
						if (type == ShapeKind.Polygon)
						{
							int n = XPoints.Length;
							PointD[] pts = new PointD[n];
							for (int i = 0; i < n; i++)
							{
								double px = XPoints[i];
								double py = YPoints[i];
								pts[i].X = ComponentType.RotateCoord(1, angle, px, py);
								pts[i].Y = ComponentType.RotateCoord(0, angle, px, py);
							}
							AddPolyline(pts, thickness, LineColor, bg_color, style, StartCap, EndCap);
						}
						// A rectangle is drawn as a closed five-point outline from the
						// StartX/StartY and EndX/EndY corners, not from Width/Height. The first
						// corner is repeated to close it, and caps are forced off.
						if (type == ShapeKind.Rectangle)
						{
							PointD[] pts = new PointD[5];
							pts[0].X = ComponentType.RotateCoord(1, angle, StartX, StartY);
							pts[0].Y = ComponentType.RotateCoord(0, angle, StartX, StartY);
							pts[1].X = ComponentType.RotateCoord(1, angle, StartX, EndY);
							pts[1].Y = ComponentType.RotateCoord(0, angle, StartX, EndY);
							pts[2].X = ComponentType.RotateCoord(1, angle, EndX, EndY);
							pts[2].Y = ComponentType.RotateCoord(0, angle, EndX, EndY);
							pts[3].X = ComponentType.RotateCoord(1, angle, EndX, StartY);
							pts[3].Y = ComponentType.RotateCoord(0, angle, EndX, StartY);
							pts[4].X = pts[0].X;
							pts[4].Y = pts[0].Y;
							AddPolyline(pts, thickness, LineColor, bg_color, style, CapStyle.CAP_NONE, CapStyle.CAP_NONE);
						}
						// Text is placed at its rotated anchor, with the drawing angle added to
						// its own rotation.
						if (type == ShapeKind.Text)
						{
							double ax = AnchorX;
							double ay = AnchorY;
							double tx = ComponentType.RotateCoord(1, angle, ax, ay);
							double ty = ComponentType.RotateCoord(0, angle, ax, ay);
							double rot = Rotation + angle;
							while (rot >= 360) rot -= 360;
							AddText(new PointD(tx, ty), font_name, FontAttributes, FontSize, HAlign, VAlign, rot, LineSpacing, LineColor, bg_color, Lines, TextFlags);
						}
						return true;
					}

					/// <summary>
					/// Uniform scaling uses the same factor on both axes.
					/// </summary>
					public bool Scale(double scale) => Scale(scale, scale);

					/// <summary>
					/// Scales the stored geometry in place about the origin; position fields and
					/// sizes are multiplied, but Rotation is untouched. Returns false without
					/// changes when both factors are nearly 1, and for kinds that have no case.
					/// </summary>
					public bool Scale(double scale_x, double scale_y)
					{
						if (ColorComparer.NearlyEqual(scale_x, 1) && ColorComparer.NearlyEqual(scale_y, 1)) return false;

						switch (type)
						{
							case ShapeKind.Marker:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								return true;
							case ShapeKind.Line:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								EndX = EndX * scale_x;
								EndY = EndY * scale_y;
								return true;
							case ShapeKind.Polygon:
								for (int i = 0; i < XPoints.Length; i++)
								{
									XPoints[i] = XPoints[i] * scale_x;
									YPoints[i] = YPoints[i] * scale_y;
								}
								return true;
							case ShapeKind.Rectangle:
							case ShapeKind.Box:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Width = Width * scale_x;
								Height = Height * scale_y;
								return true;
							// Unequal scaling turns a circle into an ellipse. For example, radius
							// 2 scaled by (2,1) gives Radius 4 and RadiusY 2, so the type becomes
							// Ellipse. Ellipse scaling switches back to Circle when the radii come
							// out equal.
							case ShapeKind.Circle:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Radius = Radius * scale_x;
								RadiusY = RadiusY * scale_y;
								if (!ColorComparer.AreEqual(Radius, RadiusY))
									type = ShapeKind.Ellipse;
								return true;
							case ShapeKind.Ellipse:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Radius = Radius * scale_x;
								RadiusY = RadiusY * scale_y;
								if (ColorComparer.AreEqual(Radius, RadiusY))
									type = ShapeKind.Circle;
								return true;
							// Arc becomes Pie when its radii differ and Pie becomes Arc when they
							// match, so in this code the two kinds track equal versus unequal
							// radii.
							case ShapeKind.Arc:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Radius = Radius * scale_x;
								RadiusY = RadiusY * scale_y;
								if (!ColorComparer.NearlyEqual(Radius, RadiusY))
									type = ShapeKind.Pie;
								return true;
							case ShapeKind.Pie:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Radius = Radius * scale_x;
								RadiusY = RadiusY * scale_y;
								if (ColorComparer.NearlyEqual(Radius, RadiusY))
									type = ShapeKind.Arc;
								return true;
							case ShapeKind.Text:
								StartX = StartX * scale_x;
								StartY = StartY * scale_y;
								Width = Width * scale_x;
								Height = Height * scale_y;
								// Font size follows only the vertical factor. The text bounds are
								// then recomputed around the unscaled anchor.
								FontSize = FontSize * scale_y;
								RecalculateTextBounds(new PointD(AnchorX, AnchorY));
								return true;
							default:
								return false;
						}
					}

					/// <summary>
					/// Moves the stored geometry by an offset. Returns false when both offsets are
					/// nearly zero, and for kinds that have no case.
					/// </summary>
					public bool Translate(double move_x, double move_y)
					{
						if (ColorComparer.NearlyEqual(move_x, 0) && ColorComparer.NearlyEqual(move_y, 0)) return false;
						switch (type)
						{
							case ShapeKind.Marker:
								StartX = StartX + move_x;
								StartY = StartY + move_y;
								return true;
							case ShapeKind.Line:
								StartX = StartX + move_x;
								StartY = StartY + move_y;
								EndX = EndX + move_x;
								EndY = EndY + move_y;
								return true;
							case ShapeKind.Polygon:
								for (int i = 0; i < XPoints.Length; i++)
								{
									XPoints[i] = XPoints[i] + move_x;
									YPoints[i] = YPoints[i] + move_y;
								}
								return true;
							// These kinds move only StartX/StartY, which is their origin or
							// center; EndX/EndY and the anchor are left as they are.
							case ShapeKind.Rectangle:
							case ShapeKind.Box:
							case ShapeKind.Circle:
							case ShapeKind.Arc:
							case ShapeKind.Ellipse:
							case ShapeKind.Pie:
								StartX = StartX + move_x;
								StartY = StartY + move_y;
								return true;
							// Text moves its StartX/StartY box origin; AnchorX/AnchorY are not
							// shifted.
							case ShapeKind.Text:
								StartX = StartX + move_x;
								StartY = StartY + move_y;
								return true;

							default:
								return false;
						}
					}
				}
			}
		}
	}
}
