/*
 * Draws one shape of the struct onto a System.Drawing Graphics, with the geometry chosen by type:
 * marker crosses, lines with optional end caps, polylines, rectangles, bitmap images, circles and
 * ellipses, arcs, and multi-line text. Point-based shapes go through one chain: object scale,
 * object rotation, then layer scale and layer rotation about layer_ref, then a shift by ori_point,
 * ref_point and layer_ref, multiplication by zoom and addition of the pixel offset. The options
 * object decides which object transforms, widths, styles and caps take effect. Curves become point
 * arrays handed to DrawPolyLine along with the same transform arguments. True means the shape was
 * handled; false comes from unknown types, unusable text data, arcs whose start equals their end,
 * the direct image path, or a swallowed exception.
 */
using System;
using System.Collections;
using System.IO;

namespace GalriVia
{
	public partial class FTComponent:_c8a_,IEnumerable
	{
		public partial class _c8e_
		{
			public partial class _c90_
			{
				public partial struct _s20_
				{
					/// <summary>
					/// ori_point, ref_point and layer_ref are model units added before zoom, while
					/// offset is in pixels and added after it; scale_x, scale_y and rotation are
					/// object transforms gated by options, whereas layer_scale_x/y and c_rotation
					/// apply regardless of options.
					/// </summary>
					public bool Draw(System.Drawing.Graphics g,PointD ori_point,PointD ref_point,PointD layer_ref,double layer_scale_x,double scale_x,double layer_scale_y,double scale_y,double c_rotation,double rotation,double zoom,System.Drawing.PointF offset,GalriVia.FTComponent._c8e_._c90_._c91_ options)
					{
						try
						{
							_=_c81_._f157_;
							// With options._f16e4_ or _f16e5_ off, the object scale or rotation
							// falls back to identity, leaving only the layer transforms.
							double obj_scale_x=options._f16e4_?scale_x:1d;
							double obj_scale_y=options._f16e4_?scale_y:1d;
							double obj_rotation=options._f16e5_?rotation:0d;
							double pen_width=thickness;
							// With options._f16ea_ set, strokes thinner than _c81_.min_pen_width
							// are raised to it before zooming.
							if(options._f16ea_ && pen_width<_c81_.min_pen_width)	pen_width=_c81_.min_pen_width;
							// Stroke width in pixels, e.g. thickness 0.5 at zoom 4 gives 2;
							// options._f16e1_ off gives 0, and Math.Max keeps negative thickness
							// at 0.
							double line_width=Math.Max(0d,options._f16e1_?pen_width*zoom:0d);
							LineStyle pen_style=options._f16e2_?style:LineStyle.STY_STDLINE;

							switch(type)
							{
								case _f1619_.Marker:
								{
									double px=x1,py=y1;
									// Scales are compared at hundredths after truncation, so 1.009
									// gives 100 and is skipped while 0.999 gives 99 and is
									// applied; rotations with magnitude under 0.01 are skipped the
									// same way.
									if((int)(obj_scale_x*100d)!=100)	px*=obj_scale_x;
									if((int)(obj_scale_y*100d)!=100)	py*=obj_scale_y;
									if((int)(obj_rotation*100d)!=0)
									{
										double tx=px,ty=py;
										// Selector 1 yields the new x and 0 the new y; both calls
										// read the saved tx, ty so the second call doesn't see the
										// already updated px.
										px=_c8a_._f157e_(1,obj_rotation,tx,ty);
										py=_c8a_._f157e_(0,obj_rotation,tx,ty);
									}
									// Layer scaling pivots where p+layer_ref is zero: with
									// layer_ref.X 10, px 5 and scale 2, (5+10)*2-10 gives 20.
									if((int)(layer_scale_x*100d)!=100)	px=(px+layer_ref.X)*layer_scale_x-layer_ref.X;
									if((int)(layer_scale_y*100d)!=100)	py=(py+layer_ref.Y)*layer_scale_y-layer_ref.Y;
									if((int)(c_rotation*100d)!=0)
									{
										double tx=px,ty=py;
										// The point is shifted by layer_ref before rotating and
										// back after, the same pivot as the layer scale.
										px=_c8a_._f157e_(1,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.X;
										py=_c8a_._f157e_(0,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.Y;
									}
									// The cross uses a zero-width solid pen whatever the shape's
									// own thickness and style.
									System.Drawing.Pen pen=_c81_._f14db_(zoom,color,0d,LineStyle.STY_STDLINE);
									// Arms reach 4/zoom model units each way, so the cross spans 8
									// pixels at any zoom: at zoom 2 that is ±2 units, or ±4
									// pixels.
									double ex=px+4d/zoom,	ey=py+4d/zoom;
									px-=4d/zoom;
									py-=4d/zoom;
									double left=(px+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
									double top=(py+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									double right=(ex+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
									double bottom=(ey+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									// The two diagonals of the box form the X.
									DrawLine(g,pen,left,top,right,bottom);
									DrawLine(g,pen,left,bottom,right,top);
									return true;
								}
								case _f1619_.Line:
								{
									// Both endpoints go through the same transform chain as the
									// marker.
									double sx=x1,sy=y1,ex=x2,ey=y2;
									if((int)(obj_scale_x*100d)!=100)
									{
										sx*=obj_scale_x;
										ex*=obj_scale_x;
									}
									if((int)(obj_scale_y*100d)!=100)
									{
										sy*=obj_scale_y;
										ey*=obj_scale_y;
									}
									if((int)(obj_rotation*100d)!=0)
									{
										double tsx=sx,tsy=sy,tex=ex,tey=ey;
										sx=_c8a_._f157e_(1,obj_rotation,tsx,tsy);
										sy=_c8a_._f157e_(0,obj_rotation,tsx,tsy);
										ex=_c8a_._f157e_(1,obj_rotation,tex,tey);
										ey=_c8a_._f157e_(0,obj_rotation,tex,tey);
									}
									if((int)(layer_scale_x*100d)!=100)
									{
										sx=(sx+layer_ref.X)*layer_scale_x-layer_ref.X;
										ex=(ex+layer_ref.X)*layer_scale_x-layer_ref.X;
									}
									if((int)(layer_scale_y*100d)!=100)
									{
										sy=(sy+layer_ref.Y)*layer_scale_y-layer_ref.Y;
										ey=(ey+layer_ref.Y)*layer_scale_y-layer_ref.Y;
									}
									if((int)(c_rotation*100d)!=0)
									{
										double tsx=sx,tsy=sy,tex=ex,tey=ey;
										sx=_c8a_._f157e_(1,c_rotation,tsx+layer_ref.X,tsy+layer_ref.Y)-layer_ref.X;
										sy=_c8a_._f157e_(0,c_rotation,tsx+layer_ref.X,tsy+layer_ref.Y)-layer_ref.Y;
										ex=_c8a_._f157e_(1,c_rotation,tex+layer_ref.X,tey+layer_ref.Y)-layer_ref.X;
										ey=_c8a_._f157e_(0,c_rotation,tex+layer_ref.X,tey+layer_ref.Y)-layer_ref.Y;
									}
									System.Drawing.Pen pen=_c81_._f14db_(zoom,color,line_width,pen_style);
									double start_x=(sx+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
									double start_y=(sy+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									double end_x=(ex+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
									double end_y=(ey+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									DrawLine(g,pen,start_x,start_y,end_x,end_y);
									// The dash pass gets the transformed model-space endpoints,
									// not the pixel ones, plus the same placement values by ref.
									if(style==LineStyle.STY_DASH)	_f1645_(g,ref ori_point,ref ref_point,ref layer_ref,zoom,ref offset,pen,sx,sy,ex,ey);
									// Caps need options._f16e3_ and at least one cap type; _f161d_
									// is drawn at the start point and _f25a9_ at the end point.
									if(options._f16e3_ && (_f161d_!=_f1a25_.CAP_NONE || _f25a9_!=_f1a25_.CAP_NONE))
									{
										double angle;
										// The angle comes from the untransformed x1..y2 in degrees
										// with its sign flipped, so (0,0) to (1,1) gives -45; when
										// _cd2_._f1b01_(x1,x2) holds it is set directly to -90 for
										// y1<y2, else 90.
										if(_cd2_._f1b01_(x1,x2))	angle=y1<y2?-90:90;
										else						angle=-Math.Atan2(y2-y1,x2-x1)*180d/Math.PI;
										// Cap width uses raw thickness, without the minimum pen
										// width or zoom, and is 0 when options._f16e1_ is off.
										double cap_width=options._f16e1_?Math.Max(0d,thickness):0d;
										if(_f161d_!=_f1a25_.CAP_NONE)	_fcd0_(g,pen,color,new PointD(start_x,start_y),_f161d_,layer_scale_x,layer_scale_y,obj_scale_x,obj_scale_y,cap_width,zoom,angle,c_rotation,obj_rotation,true,options._f16e8_,options._f1190_);
										if(_f25a9_!=_f1a25_.CAP_NONE)	_fcd0_(g,pen,color,new PointD(end_x,end_y),_f25a9_,layer_scale_x,layer_scale_y,obj_scale_x,obj_scale_y,cap_width,zoom,angle,c_rotation,obj_rotation,false,options._f16e8_,options._f1190_);
									}
									return true;
								}
								case _f1619_._e87_:
									DrawPolyLine(g,ori_point,ref_point,layer_ref,layer_scale_x,layer_scale_y,c_rotation,zoom,offset,options,obj_scale_x,obj_scale_y,obj_rotation,_f1623_,_f1624_,color,bg_color,line_width,style,_f161d_,_f25a9_);
									return true;
								case _f1619_.Rectangle:
								{
									// Corner 0 and corner 2 are opposite, which the axis-aligned
									// drawing below relies on for width and height.
									double[] cx=new double[]{x1,x1,x1+w,x1+w};
									double[] cy=new double[]{y1,y1+h,y1+h,y1};
									for(int n=0;n<4;n++)
									{
										if((int)(obj_scale_x*100d)!=100)	cx[n]*=obj_scale_x;
										if((int)(obj_scale_y*100d)!=100)	cy[n]*=obj_scale_y;
										if((int)(obj_rotation*100d)!=0)
										{
											double tx=cx[n],ty=cy[n];
											cx[n]=_c8a_._f157e_(1,obj_rotation,tx,ty);
											cy[n]=_c8a_._f157e_(0,obj_rotation,tx,ty);
										}
										if((int)(layer_scale_x*100d)!=100)	cx[n]=(cx[n]+layer_ref.X)*layer_scale_x-layer_ref.X;
										if((int)(layer_scale_y*100d)!=100)	cy[n]=(cy[n]+layer_ref.Y)*layer_scale_y-layer_ref.Y;
										if((int)(c_rotation*100d)!=0)
										{
											double tx=cx[n],ty=cy[n];
											cx[n]=_c8a_._f157e_(1,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.X;
											cy[n]=_c8a_._f157e_(0,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.Y;
										}
									}
									// With both rotations at 0 per _cd2_._f1b01_ the corners stay
									// axis-aligned, so one rectangle from corner 0 to corner 2 is
									// enough.
									if(_cd2_._f1b01_(obj_rotation,0f) && _cd2_._f1b01_(c_rotation,0f))
									{
										double left=(cx[0]+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
										double top=(cy[0]+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
										double width=(cx[2]-cx[0])*zoom;
										double height=(cy[2]-cy[0])*zoom;
										// Fill only when bg_color is not Transparent; the outline
										// below is skipped when bg_color matches the outline color
										// _f1473_.
										if(!_cd2_._f1b04_(bg_color,System.Drawing.Color.Transparent))
										{
											System.Drawing.SolidBrush brush=_c81_._f14de_(bg_color);
											FillRectangle(g,brush,left,top,width,height);
										}
										if(!_cd2_._f1b04_(bg_color,_f1473_))
										{
											System.Drawing.Pen pen=_c81_._f14db_(zoom,_f1473_,line_width,pen_style);
											DrawRectangle(g,pen,left,top,width,height);
										}
									}
									else
									{
										// Five points, the first repeated at the end, close the
										// rotated outline for DrawLines.
										System.Drawing.PointF[] points=new System.Drawing.PointF[5];
										for(int n=0;n<4;n++)
											points[n]=new System.Drawing.PointF((float)((cx[n]+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X),(float)((cy[n]+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y));
										points[4]=points[0];
										if(!_cd2_._f1b04_(bg_color,System.Drawing.Color.Transparent))
										{
											System.Drawing.SolidBrush brush=_c81_._f14de_(bg_color);
											FillPolygon(g,brush,points);
										}
										if(!_cd2_._f1b04_(bg_color,_f1473_))
										{
											System.Drawing.Pen pen=_c81_._f14db_(zoom,_f1473_,line_width,pen_style);
											DrawLines(g,pen,points);
										}
									}
									// Each edge runs from corner n to corner (n+1)%4, so corner 3
									// wraps back to corner 0; the condition mirrors the outline's.
									if(style==LineStyle.STY_DASH && !_cd2_._f1b04_(bg_color,_f1473_))
									{
										System.Drawing.Pen pen=_c81_._f14db_(zoom,_f1473_,line_width,pen_style);
										for(int n=0;n<4;n++)
											_f1645_(g,ref ori_point,ref ref_point,ref layer_ref,zoom,ref offset,pen,cx[n],cy[n],cx[(n+1)%4],cy[(n+1)%4]);
									}
									return true;
								}
								case _f1619_._e88_:
								{
									// The image's corners get the same transform chain as the
									// rectangle's.
									double[] cx=new double[]{x1,x1,x1+w,x1+w};
									double[] cy=new double[]{y1,y1+h,y1+h,y1};
									for(int n=0;n<4;n++)
									{
										if((int)(obj_scale_x*100d)!=100)	cx[n]*=obj_scale_x;
										if((int)(obj_scale_y*100d)!=100)	cy[n]*=obj_scale_y;
										if((int)(obj_rotation*100d)!=0)
										{
											double tx=cx[n],ty=cy[n];
											cx[n]=_c8a_._f157e_(1,obj_rotation,tx,ty);
											cy[n]=_c8a_._f157e_(0,obj_rotation,tx,ty);
										}
										if((int)(layer_scale_x*100d)!=100)	cx[n]=(cx[n]+layer_ref.X)*layer_scale_x-layer_ref.X;
										if((int)(layer_scale_y*100d)!=100)	cy[n]=(cy[n]+layer_ref.Y)*layer_scale_y-layer_ref.Y;
										if((int)(c_rotation*100d)!=0)
										{
											double tx=cx[n],ty=cy[n];
											// As in the other branches, this layer rotation
											// pivots on layer_ref.
											cx[n]=_c8a_._f157e_(1,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.X;
											cy[n]=_c8a_._f157e_(0,c_rotation,tx+layer_ref.X,ty+layer_ref.Y)-layer_ref.Y;
										}
									}
									System.Drawing.PointF[] corners=new System.Drawing.PointF[5];
									for(int n=0;n<4;n++)
										corners[n]=new System.Drawing.PointF((float)((cx[n]+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X),(float)((cy[n]+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y));
									corners[4]=corners[0];
									// The pixel bounding box of the transformed corners sizes the
									// offscreen canvas and gives its position on g.
									double left=Math.Min(Math.Min(corners[0].X,corners[1].X),Math.Min(corners[2].X,corners[3].X));
									double right=Math.Max(Math.Max(corners[0].X,corners[1].X),Math.Max(corners[2].X,corners[3].X));
									double box_width=Math.Abs(right-left);
									double top=Math.Min(Math.Min(corners[0].Y,corners[1].Y),Math.Min(corners[2].Y,corners[3].Y));
									double bottom=Math.Max(Math.Max(corners[0].Y,corners[1].Y),Math.Max(corners[2].Y,corners[3].Y));
									double box_height=Math.Abs(bottom-top);
									System.Drawing.Drawing2D.GraphicsState state=null;
									System.Drawing.Drawing2D.Matrix matrix=null;
									// The canvas path runs when _c81_.PDF is set or the box is
									// under 1e6 square pixels (1000 by 999 qualifies); larger
									// boxes without PDF use direct drawing further down.
									if(_c81_.PDF!=IntPtr.Zero || box_width*box_height<1e+06)
									{
										// The +1 covers the fraction lost when the cast truncates
										// the box size.
										System.Drawing.Bitmap canvas=new System.Drawing.Bitmap((int)box_width+1,(int)box_height+1);
										System.Drawing.Graphics canvas_g=System.Drawing.Graphics.FromImage(canvas);
										// With PDF set the canvas is cleared to the near-white
										// 254,254,254 instead of transparent.
										if(_c81_.PDF==IntPtr.Zero)	canvas_g.Clear(System.Drawing.Color.Transparent);
										else						canvas_g.Clear(System.Drawing.Color.FromArgb(254,254,254));
										if(!_cd2_._f1b01_(obj_rotation+c_rotation,0f))
										{
											matrix=new System.Drawing.Drawing2D.Matrix();
											// The combined rotation turns about the canvas center,
											// negated like the other Matrix rotations in this
											// method.
											matrix.RotateAt((float)(-(obj_rotation+c_rotation)),new System.Drawing.PointF((float)(box_width/2d),(float)(box_height/2d)),System.Drawing.Drawing2D.MatrixOrder.Append);
											state=canvas_g.Save();
											canvas_g.Transform=matrix;
										}
										try
										{
											// A missing file becomes an exception so the catch
											// below draws the red placeholder.
											if(!File.Exists(_f161f_))	throw new FileLoadException();
											using(System.Drawing.Bitmap image=new System.Drawing.Bitmap(_f161f_))
											{
												double fx=obj_scale_x*layer_scale_x;
												double fy=obj_scale_y*layer_scale_y;
												bool flip_x=false,flip_y=false;
												// A negative combined scale means mirroring; fx and
												// fy keep the magnitude and the flags remember the
												// mirror.
												if(fx<0d)
												{
													fx=-fx;
													flip_x=true;
												}
												if(fy<0d)
												{
													fy=-fy;
													flip_y=true;
												}
												// When the source has fewer pixels than the box or a
												// rotation matrix is active, the source is mirrored
												// and the flags cleared; otherwise the finished
												// canvas is mirrored afterwards. Rotate180FlipX
												// mirrors vertically.
												if(image.Width*image.Height<box_width*box_height || matrix!=null)
												{
													if(flip_x)	image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
													if(flip_y)	image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
													flip_x=flip_y=false;
												}
												// The factors now map source pixels to model size: w
												// 200 over a 100-pixel-wide image gives fx 2, so at
												// zoom 1 it is drawn 200 pixels wide, centered on
												// the canvas.
												fx*=w/image.Width;
												fy*=h/image.Height;
												double image_x=box_width/2d-image.Width/2f*zoom*fx;
												double image_y=box_height/2d-image.Height/2f*zoom*fy;
												canvas_g.DrawImage(image,(float)image_x,(float)image_y,(float)(image.Width*zoom*fx),(float)(image.Height*zoom*fy));
												// The saved state is restored before the canvas
												// Graphics is disposed.
												if(state!=null)	canvas_g.Restore(state);
												canvas_g.Dispose();
												if(flip_x)	canvas.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
												if(flip_y)	canvas.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
												// An alternate output target receives the canvas
												// when one is set. Otherwise the canvas DPI is
												// matched to g so DrawImage does not rescale it.
												// The cache takes the canvas over and disposes it
												// on Clear.
												if(_c81_._f1478_!=null)
												{
													_c81_._f1478_._f18d1_(canvas,left,top);
													canvas=null;
												}
												else
												{
													canvas.SetResolution(g.DpiX,g.DpiY);
													g.DrawImage(canvas,(int)left,(int)top);
												}
												// A border over the image is drawn only when
												// bg_color is not Transparent.
												if(!_cd2_._f1b04_(bg_color,System.Drawing.Color.Transparent))
												{
													System.Drawing.Pen pen=_c81_._f14db_(zoom,_f1473_,line_width,pen_style);
													if(_cd2_._f1b02_(obj_rotation) && _cd2_._f1b02_(c_rotation))	DrawRectangle(g,pen,left,top,Math.Abs(cx[2]-cx[0])*zoom,Math.Abs(cy[2]-cy[0])*zoom);
													else	DrawLines(g,pen,corners);
												}
											}
										}
										catch
										{
											// Any load or draw failure shows a red box crossed
											// corner to corner, axis-aligned or along the
											// transformed corners.
											System.Drawing.Pen pen=System.Drawing.Pens.Red;
											if(_cd2_._f1b02_(obj_rotation) && _cd2_._f1b02_(c_rotation))
											{
												double width=Math.Abs(cx[2]-cx[0])*zoom;
												double height=Math.Abs(cy[2]-cy[0])*zoom;
												DrawRectangle(g,pen,left,top,width,height);
												DrawLine(g,pen,left,top,left+width,top+height);
												DrawLine(g,pen,left,top+height,left+width,top);
											}
											else
											{
												DrawLines(g,pen,corners);
												DrawLine(g,pen,corners[0],corners[2]);
												DrawLine(g,pen,corners[1],corners[3]);
											}
										}
										// Disposing here also covers the exception path, which
										// skips the dispose inside the try.
										canvas_g.Dispose();
										// A canvas handed to _c81_._f1478_ was set to null, so
										// only one still held here is disposed.
										if(canvas!=null)	canvas.Dispose();
										return true;
									}
									// Direct path: draws straight onto g and sizes the box from
									// x2-x1 and y2-y1 rather than from the corners.
									double factor_x=obj_scale_x*layer_scale_x;
									double factor_y=obj_scale_y*layer_scale_y;
									box_width=Math.Abs(x2-x1)*zoom;
									box_height=Math.Abs(y2-y1)*zoom;
									// left and top use x1, y1 scaled by the absolute layer scale,
									// while origin_x/origin_y use them unscaled as the base of the
									// rotation pivot.
									left=(float)((x1*Math.Abs(layer_scale_x)+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X);
									top=(float)((y1*Math.Abs(layer_scale_y)+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y);
									double origin_x=(float)((x1+ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X);
									double origin_y=(float)((y1+ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y);
									double turn=obj_rotation+c_rotation;
									// Only turns other than 0, 90, 180 and 270 use a matrix;
									// quarter turns are done below with RotateFlip on the bitmap.
									if(!_cd2_._f1b02_(turn) && !_cd2_._f1b01_(turn,90f) && !_cd2_._f1b01_(turn,180f) && !_cd2_._f1b01_(turn,270f))
									{
										matrix=new System.Drawing.Drawing2D.Matrix();
										matrix.RotateAt((float)(-turn),new System.Drawing.PointF((float)(origin_x+box_width/2d),(float)(origin_y+box_height/2d)),System.Drawing.Drawing2D.MatrixOrder.Append);
										state=g.Save();
										g.Transform=matrix;
									}
									try
									{
										if(!File.Exists(_f161f_))	throw new FileLoadException();
										using(System.Drawing.Bitmap image=new System.Drawing.Bitmap(_f161f_))
										{
											// The sizes before any quarter turn are kept to
											// recenter the rotated bitmap.
											float old_width=image.Width;
											float old_height=image.Height;
											factor_x*=w/image.Width;
											factor_y*=h/image.Height;
											if(_cd2_._f1b01_(turn,90f))			image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
											else if(_cd2_._f1b01_(turn,180f))	image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
											else if(_cd2_._f1b01_(turn,270f))	image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
											if(factor_x<0d)
											{
												image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
												factor_x=-factor_x;
											}
											if(factor_y<0d)
											{
												image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
												factor_y=-factor_y;
											}
											// After a 90-degree turn a 200 by 100 image becomes
											// 100 by 200, so x moves by (200-100)/2*zoom*factor_x
											// to keep its center; positions are truncated to whole
											// pixels.
											g.DrawImage(image,(float)(int)(left+(old_width-image.Width)/2f*zoom*factor_x),(float)(int)(top+(old_height-image.Height)/2f*zoom*factor_y),(float)Math.Abs(image.Width*zoom*factor_x),(float)Math.Abs(image.Height*zoom*factor_y));
										}
									}
									catch
									{
									}
									// g is restored even after a swallowed exception, and this
									// path reports false where the canvas path returns true.
									if(state!=null)	g.Restore(state);
									return false;
								}
								case _f1619_.Circle:
								case _f1619_.Ellipse:
								{
									// The segment count grows with zoom, the larger radius and the
									// largest scales, divided by 5 and multiplied by
									// _c81_._f1481_; a product of 10 is raised to 16.
									int segments=(int)(_c81_._f1481_*zoom*Math.Max(r1,_f1621_)/5d*Math.Max(scale_x,scale_y)*Math.Max(obj_scale_x,obj_scale_y));
									if(segments<16)	segments=16;
									double step=2d*Math.PI/segments;
									// One slot beyond segments holds the closing point.
									double[] px=new double[segments+1];
									double[] py=new double[segments+1];
									double angle=0d;
									for(int n=0;n<segments;n++)
									{
										// Radii r1 and _f1621_ around (x1,y1); y is subtracted, so
										// a growing angle moves upward on screen.
										px[n]=x1+r1*Math.Cos(angle);
										py[n]=y1-_f1621_*Math.Sin(angle);
										angle+=step;
									}
									// The ellipse rotation _f1622_ pivots on the center by
									// shifting to it before _f157e_ and back after.
									if(!_cd2_._f1b01_(_f1622_,0f))
									{
										for(int n=0;n<segments;n++)
										{
											double tx=px[n],ty=py[n];
											px[n]=_c8a_._f157e_(1,_f1622_,tx-x1,ty-y1)+x1;
											py[n]=_c8a_._f157e_(0,_f1622_,tx-x1,ty-y1)+y1;
										}
									}
									px[segments]=px[0];
									py[segments]=py[0];
									DrawPolyLine(g,ori_point,ref_point,layer_ref,layer_scale_x,layer_scale_y,c_rotation,zoom,offset,options,obj_scale_x,obj_scale_y,obj_rotation,px,py,color,bg_color,line_width,style,_f161d_,_f25a9_);
									return true;
								}
								case _f1619_.Arc:
								case _f1619_._e89_:
								{
									// Equal start and end per _cd2_._f1b01_ draws nothing and
									// returns false.
									if(_cd2_._f1b01_(_f12b0_,end))	return false;
									double old_start=_f12b0_;
									double old_end=end;
									// A negative r1 mirrors left-right: the radius turns positive
									// and the struct's angles become 180-end..180-start, so 30..60
									// turns into 120..150.
									if(r1<0d)
									{
										r1=-r1;
										_f12b0_=180d-old_end;
										end=180d-old_start;
									}
									// A negative _f1621_ mirrors top-bottom from the possibly
									// updated angles: 30..60 becomes 300..330.
									if(_f1621_<0d)
									{
										old_start=_f12b0_;
										old_end=end;
										_f1621_=-_f1621_;
										_f12b0_=360d-old_end;
										end=360d-old_start;
									}
									// Sweep wraps past 360: start 300 and end 30 give
									// 360+(30-300)=90.
									double sweep=_f12b0_<end?end-_f12b0_:360d+(end-_f12b0_);
									// For a full turn, sweep/360*2/10 equals the circle's /5, but
									// absolute scales are used here; the minimum is again 16.
									int segments=(int)(_c81_._f1481_*sweep/360d*2d*zoom*Math.Max(r1,_f1621_)/10d*Math.Max(Math.Abs(scale_x),Math.Abs(scale_y))*Math.Max(Math.Abs(obj_scale_x),Math.Abs(obj_scale_y)));
									if(segments<16)	segments=16;
									// Filled arcs get two extra points, the center and then the
									// first arc point, closing a pie shape for DrawPolyLine.
									int extra=!_cd2_._f1b04_(bg_color,System.Drawing.Color.Transparent)?2:0;
									double[] px=new double[segments+extra];
									double[] py=new double[segments+extra];
									double angle,step;
									if(_cd2_._f1b01_(r1,_f1621_))
									{
										angle=_f12b0_*Math.PI/180d;
										// Dividing by segments-1 puts the last point exactly on
										// end: 90 degrees over 16 points steps 6 degrees.
										step=sweep*Math.PI/180d/(segments-1);
									}
									else
									{
										// For unequal radii _f1625_ supplies start and end angles
										// as X and Y, used as radians; a negative span is wrapped
										// by adding 2π.
										PointD range=_f1625_(r1,_f1621_,_f12b0_,end);
										angle=range.X;
										step=(range.Y-range.X)/(segments-1);
										if(step<0d)	step=(2d*Math.PI+(range.Y-range.X))/(segments-1);
									}
									for(int n=0;n<segments;n++)
									{
										px[n]=x1+r1*Math.Cos(angle);
										py[n]=y1-_f1621_*Math.Sin(angle);
										angle+=step;
									}
									if(!_cd2_._f1b02_(_f1622_))
									{
										for(int n=0;n<segments;n++)
										{
											double tx=px[n],ty=py[n];
											px[n]=_c8a_._f157e_(1,_f1622_,tx-x1,ty-y1)+x1;
											py[n]=_c8a_._f157e_(0,_f1622_,tx-x1,ty-y1)+y1;
										}
									}
									if(extra>0)
									{
										px[segments]=x1;
										py[segments]=y1;
										px[segments+1]=px[0];
										py[segments+1]=py[0];
									}
									DrawPolyLine(g,ori_point,ref_point,layer_ref,layer_scale_x,layer_scale_y,c_rotation,zoom,offset,options,obj_scale_x,obj_scale_y,obj_rotation,px,py,color,bg_color,line_width,style,_f161d_,_f25a9_);
									return true;
								}
								case _f1619_.Text:
								{
									// Needs at least one line in _f12fc_ and exactly one width per
									// line in _f8c5_; otherwise nothing is drawn and false is
									// returned.
									if(_f12fc_==null || _f8c5_==null || _f12fc_.Length<1 || _f8c5_.Length!=_f12fc_.Length)	return false;
									double text_x=_f34a_;
									double text_y=_f359_;
									double font_size=_f82_;
									float shift_x=offset.X;
									float shift_y=offset.Y;
									System.Drawing.Drawing2D.GraphicsState state=null;
									System.Drawing.Drawing2D.Matrix matrix=null;
									// base is the pixel position of the shape's origin, anchor
									// that of the text point _f34a_, _f359_.
									double base_x=(ori_point.X+ref_point.X+layer_ref.X)*zoom+offset.X;
									double base_y=(ori_point.Y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									double anchor_x=(ori_point.X+text_x+ref_point.X+layer_ref.X)*zoom+offset.X;
									double anchor_y=(ori_point.Y+text_y+ref_point.Y+layer_ref.Y)*zoom+offset.Y;
									// Unlike the point branches, exact comparisons decide here
									// whether any transform applies.
									if(obj_scale_x!=1d || obj_scale_y!=1d || obj_rotation!=0d || layer_scale_x!=1d || layer_scale_y!=1d || c_rotation!=0d || _f1622_!=0d)
									{
										// Appended in order: text rotation _f1622_ about the
										// anchor, move base to the origin, object scale and
										// rotation about base, then layer scale and rotation about
										// base minus layer_ref*zoom, the same screen pivot the
										// point branches use, then move back plus offset.
										matrix=new System.Drawing.Drawing2D.Matrix();
										matrix.RotateAt(-(float)_f1622_,new System.Drawing.PointF((float)anchor_x,(float)anchor_y),System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Translate(-(float)base_x,-(float)base_y,System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Scale((float)obj_scale_x,(float)obj_scale_y,System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Rotate(-(float)obj_rotation,System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Translate((float)(layer_ref.X*zoom),(float)(layer_ref.Y*zoom),System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Scale((float)layer_scale_x,(float)layer_scale_y,System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Rotate(-(float)c_rotation,System.Drawing.Drawing2D.MatrixOrder.Append);
										matrix.Translate((float)(base_x-layer_ref.X*zoom+offset.X),(float)(base_y-layer_ref.Y*zoom+offset.Y),System.Drawing.Drawing2D.MatrixOrder.Append);
										state=g.Save();
										g.Transform=matrix;
										// Offset is mapped back through the inverse's linear part
										// and subtracted, so the final Translate's +offset cancels
										// against it and the text is shifted by offset only via
										// base_x/base_y.
										System.Drawing.PointF[] shift=new System.Drawing.PointF[]{offset};
										System.Drawing.Drawing2D.Matrix inverse=matrix.Clone();
										inverse.Invert();
										inverse.TransformVectors(shift);
										shift_x-=shift[0].X;
										shift_y-=shift[0].Y;
									}
									else
									{
										// Without transforms g's transform is reset to identity,
										// saved first so it is restored at the end.
										matrix=new System.Drawing.Drawing2D.Matrix();
										state=g.Save();
										g.Transform=matrix;
									}
									System.Drawing.SolidBrush brush=_c81_._f14de_(_f1473_);
									int lines=_f12fc_.Length;
									double line_offset=0d;
									// Example with h 30 and 3 lines: Top starts at 0, Center at
									// -10 and Bottom at -20, each line then adding 10.
									if(_f15fd_==FTComponent._c8e_._f15b9_.Top)			line_offset=0d;
									else if(_f15fd_==FTComponent._c8e_._f15b9_.Center)	line_offset=(-h+h/lines)/2d;
									else if(_f15fd_==FTComponent._c8e_._f15b9_.Bottom)	line_offset=-h+h/lines;
									// A negative or NaN _f82_ draws the lines last to first,
									// moving Top down and Bottom up by one line height.
									bool reversed=!(_f82_>=0d);
									if(reversed)
									{
										if(_f15fd_==FTComponent._c8e_._f15b9_.Top)		line_offset+=h/lines;
										if(_f15fd_==FTComponent._c8e_._f15b9_.Bottom)	line_offset-=h/lines;
									}
									// The anchor is the point of the text's box that its alignment names, so
									// each line's box is drawn that far up and left of it.
									double box_x=_f15fc_==FTComponent._c8e_._f15b8_.Right?1d:_f15fc_==FTComponent._c8e_._f15b8_.Center?0.5d:0d;
									// box_y scales the whole height h, not one line, and is
									// subtracted after line_offset below.
									double box_y=_f15fd_==FTComponent._c8e_._f15b9_.Bottom?1d:_f15fd_==FTComponent._c8e_._f15b9_.Center?0.5d:0d;
									for(int n=0;n<lines;n++)
									{
										int index=reversed?lines-1-n:n;
										string text=_f12fc_[index];
										if(text!=null && text.Length>0)
										{
											double text_width=_f8c5_[index];
											// options._f11e0_ maps a line to replacement text; the
											// stored _f8c5_ width belongs to the original, so the
											// replacement is measured with a font of size |_f82_|.
											if(options._f11e0_!=null && options._f11e0_.ContainsKey(text))
											{
												System.Drawing.Font font=_c81_._f14d6_(g,font_name,Math.Abs(_f82_),_f6e4_);
												text=(string)options._f11e0_[text];
												text_width=g.MeasureString(text,font).Width;
											}
											// The sign of _f160b_ sets the sign of the width and
											// of the alignment shift, so a negative value moves x
											// right instead of left.
											DrawString(g,matrix,brush,(text_x+ori_point.X+ref_point.X+layer_ref.X)*zoom+shift_x-box_x*text_width*zoom*Math.Sign(_f160b_),(text_y+ori_point.Y+ref_point.Y+layer_ref.Y+line_offset-box_y*h)*zoom+shift_y,text_width*zoom*Math.Sign(_f160b_),h*zoom,font_name,font_size*zoom,_f15fc_,_f15fd_,_f6e4_,text,false,false);
										}
										line_offset+=h/lines;
									}
									if(state!=null)	g.Restore(state);
									return true;
								}
								default:
									break;
							}
						}
						catch{}
						// Reached by the default case and by any exception swallowed by the catch
						// above.
						return false;
					}
				}
			}
		}
	}
}
