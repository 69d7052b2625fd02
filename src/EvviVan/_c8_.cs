/*
 * Paints the drawing surface through a double buffer: the handler allocates a BufferedGraphics
 * sized to DrawPanel and clears it. Then, while holding the lock read from GalriVia._c81_._f147e_,
 * it picks the mouse cursor from the edit mode and the hovered items, and draws the grid, each
 * visible component of _f9f_ with its overlays, nodes and connection lines, the preview of the
 * active drawing tool, the selection rectangle and any components being placed. Highlight and
 * marker shapes collect in _f131_ and are flushed in batches, at the Foreground level and again
 * near the end, so their stacking follows those flush points. GalriVia._c81_._f1479_ holds the
 * clip origin during the pass and is reset afterwards, and the buffer reaches the screen only when
 * GalriVia._c81_._f1474_ is false.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace EvviVan
{
    public partial class _c8_ : System.Windows.Forms.Form
    {

        #region drawing routine

		/// <summary>
		/// Every exception inside the body is swallowed by the outer catch, so a failing frame
		/// simply leaves the panel as it was; the outer finally disposes the buffer whenever
		/// Allocate succeeded.
		/// </summary>
		private void _f14f_(object sender,System.Windows.Forms.PaintEventArgs e) {
			// paint routine
			BufferedGraphics dbg=null;
			try {
				// prepare 
				bool backcolor_is_black=GalriVia._cd2_._f1b04_(DrawPanel.BackColor, System.Drawing.Color.Black);
				// Snapshot of _ff8_._fa5f_._f151_; when true, the connection cursor rules below
				// also demand matching _f102f_ values.
				bool use_snapping=_ff8_._fa5f_._f151_;  // shorthand
				System.Drawing.Graphics graphics=e.Graphics;
				BufferedGraphicsContext bgc=BufferedGraphicsManager.Current;
				// MaximumBuffer is set to the panel size plus one pixel each way, so Allocate for
				// the client rectangle fits the context's reusable buffer; Windows Forms would
				// otherwise use a temporary buffer for a larger request.
				bgc.MaximumBuffer=new System.Drawing.Size(this.DrawPanel.Size.Width+1,this.DrawPanel.Size.Height+1);
				dbg=bgc.Allocate(graphics,this.DrawPanel.ClientRectangle);
				// Drawing is clipped to the invalidated area and cleared to the system Window
				// colour, so stale content outside the clip is never touched.
				dbg.Graphics.SetClip(e.ClipRectangle);
				dbg.Graphics.Clear(System.Drawing.Color.FromKnownColor(KnownColor.Window));
				System.Drawing.Graphics graphics1=dbg.Graphics;

				// style access
				object style_lock=GalriVia._c81_._f147e_;
				// Monitor.Enter sits before the try, so if acquiring fails, the finally that calls
				// Monitor.Exit is never run for a lock that was not taken. All pens and brushes
				// below are read while the lock is held and used until it is released.
				Monitor.Enter(style_lock);
				try {
					// These pens and brushes are only references read from _c81_; they are not
					// created or disposed here.
					Pen p_outline=GalriVia._c81_._f152_;
					Pen p_area_outline=GalriVia._c81_._f155_;
					Pen p_outline_anim=GalriVia._c81_._f156_;
					SolidBrush b_outline=GalriVia._c81_._f157_;
					SolidBrush b_select_istouch=GalriVia._c81_._f158_;
					SolidBrush b_select_connmade=GalriVia._c81_._f159_;
					SolidBrush b_block=GalriVia._c81_._f15b_;
					SolidBrush b_highlight=GalriVia._c81_._f15c_;
					Pen p_highlight=GalriVia._c81_._f15d_;
					SolidBrush b_bad=GalriVia._c81_._f15e_;
					Pen p_bad=GalriVia._c81_._f15f_;
					SolidBrush b_ani=GalriVia._c81_._f160_;
					Pen p_ani=GalriVia._c81_._f161_;
					// orig is a Point copy, so reassigning it later (the _f1b9_ step) changes the
					// origin for the remaining drawing in this pass only, not the field _ff3_.
					System.Drawing.Point orig=_ff3_;
					double zoom=_fa0_;

					// zoom refs
					if (_ff8_.ActiveMdiChild==this) _ff8_._fb2e_(_fa0_);

					// gear
					GalriVia._ca3_ gear_f=_fab_==default(EditMode) ? null : _fb4_;

					// editmode-specific cursor
					if (_fab_==EditMode._e1b_) _f126_(_fcb_);
					else if (_fa5_ && _ff8_._f9ba_!=null) 
					{
						// When _fa5_ is set and _ff8_._f9ba_ exists, the cursor depends on what
						// lies under the screen pointer: _fc7_ when no _c8_ is found there and
						// either _fa7c_ finds nothing or its _f447_ returns true, _fca_ otherwise.
						// _fa7c_ is consulted only when no _c8_ is found.
						_c8_ hover_form=_ff8_._fa76_(System.Windows.Forms.Cursor.Position);
						_cf_ gear_fc=null;
						if (hover_form==null) gear_fc=_ff8_._fa7c_(System.Windows.Forms.Cursor.Position);
						if (hover_form==null && (gear_fc==null || gear_fc._f447_())) _f126_(_fc7_);
						else _f126_(_fca_);
					} 
					else 
					{
						// In mode _e6_ gear_f is replaced by _fb5_; if that is null while _fb6_ or
						// _fb7_ is set, _fc7_ is applied and the flag stops the long chain below
						// from overriding it.
						bool cursor_set=false;
						if (_fab_==EditMode._e6_) {
							gear_f=_fb5_;
							if (gear_f==null && (_fb6_!=null || _fb7_!=null)) {
								_f126_(_fc7_);
								cursor_set=true;
							}
						}
						if (!cursor_set) 
						{
							// The chain is first-match, so its order is the priority:
							// mode-specific checks come before the gear_f rules, which come before
							// the plain _fb6_ and _fb7_ cases and the final default cursor.
							if (_fab_==EditMode._e3_ && _ff5_!=null) _f126_(_ff5_);
							else if (_fab_==EditMode._ec_ && (_fbb_!=null || _fb7_!=null)) _f126_(_fc3_);
							else if ((_fab_==EditMode._ed_ || _fab_==EditMode._ee_) && _fb7_!=null) _f126_(_fc3_);
							else if (_fab_==EditMode._e10_ && _fb7_!=null) _f126_(_fc3_);
							else if (_fab_==EditMode._ef_ && _fb1_==_fad_._e26_) 
							{
								if (_fb7_!=null || _fb6_!=null) _f126_(_fc6_);
								else _f126_(_fc3_);
							}
							else if (gear_f!=null) 
							{
								// conn
								bool connected_before=gear_f._f1856_
									!=GalriVia._ca3_._f1855_.None;
								// By operator precedence this is true when gear_f has no
								// connection, when its connection's component has the default
								// _f1579_, or when that kind is _e67_; the right operand is
								// evaluated only when the left one is false, so connection is
								// never null there.
								bool gear_f_connects=!(gear_f.connection!=null 
									&& gear_f.connection.component._f1579_!=default(GalriVia._c8a_._f1577_)) || gear_f.connection.component._f1579_==GalriVia._c8a_._f1577_._e67_;
								// Any _f1856_ value other than None wins before all other
								// connection checks and shows _fc7_.
								if (connected_before) _f126_(_fc7_);
								else if (_fb6_!=null && _fb6_!=gear_f && (gear_f.connection==_fb6_ || gear_f_connects && _fb6_.connection==null)) 
								{
									// For a different pressed node _fb6_, _fc6_ needs three
									// things: _fb6_._f1856_ still default, snapping off or equal
									// _f102f_ on both, and _fb6_ unconnected or already connected
									// to gear_f; anything else gives _fc7_.
									if (_fb6_._f1856_==default(GalriVia._ca3_._f1855_) && (!use_snapping || gear_f._f102f_==_fb6_._f102f_) && (_fb6_.connection==null || _fb6_.connection==gear_f)) _f126_(_fc6_);
									else _f126_(_fc7_);
								}
								else if (_fb7_!=null && gear_f_connects) 
								{
									// Hovering over _fb7_: gear_f already attached to that line
									// gives _fc5_; otherwise the snapping rule compares
									// gear_f._f102f_ with the line's connector before allowing
									// _fc6_.
									if (gear_f.line==_fb7_) _f126_(_fc5_);
									else if (!use_snapping || gear_f._f102f_==_fb7_.connector._f102f_) _f126_(_fc6_);
									else _f126_(_fc7_);
								}
								else if (gear_f.connection!=null && gear_f.connection.component._f1579_!=default(GalriVia._c8a_._f1577_)) 
								{
									// Reached only when gear_f connects to a component of
									// non-default kind: _fc3_ if gear_f is the pressed node
									// itself, _fc7_ otherwise.
									if (_fb6_!=gear_f) _f126_(_fc7_);
									else _f126_(_fc3_);
								}
								else if (_fb6_!=null && _fb6_!=gear_f) _f126_(_fc7_);
								else _f126_(_fc5_);
							} 
							else if (_fab_==EditMode._e5_ && _fa4_!=null) 
							{
								// During placement (_e5_ with _fa4_ set), stage _e2b_ of _fb1_
								// shows _fc8_ and every other stage _fca_.
								if (_fb1_==_fad_._e2b_) _f126_(_fc8_);
								else _f126_(_fca_);
							}
							else if (_fb6_!=null) _f126_(_fc3_);
							else if (_fb7_!=null) _f126_(_fc4_);
							else if (_fab_==EditMode._e4_ || _fab_==EditMode._e6_) _f126_(_fc8_);
							else if (_fbb_!=null || _fab_==EditMode._e9_ || _fab_==EditMode._ea_ || _fab_==EditMode._e17_ || _fab_==EditMode._e18_ || _fab_==EditMode._e19_) 
							{
								// _fc9_ is chosen when _fbb_ is flagged _f157a_, _ff8_._f9b7_
								// holds and the fallback cursor _fbe_ equals _f1ba_._e33_;
								// otherwise the indices _fbf_ and _fc0_, when non-negative and
								// _ff8_._f9b9_ holds, pick other cursors before falling back to
								// _fbe_.
								if (_fbb_!=null && _fbb_._f157a_ && _ff8_._f9b7_ && _fbe_==_f1ba_._e33_) _f126_(_fc9_);
								else if (_fbf_>=0 && _ff8_._f9b9_) 
								{
									// The comparison is exact, so Ctrl held together with Shift or
									// Alt does not select _fd4_.
									if (System.Windows.Forms.Control.ModifierKeys==System.Windows.Forms.Keys.Control) _f126_(_fd4_);
									else _f126_(_fc9_);
								}
								else if (_fc0_>=0 && _ff8_._f9b9_) _f126_(_fd3_);
								else _f126_(_fbe_);
							}
							else _f126_(System.Windows.Forms.Cursors.Default);
						}
					}
					// Cursor position in panel client coordinates, used below as the free endpoint
					// of drawing previews and as the tooltip anchor.
					System.Drawing.Point plc=DrawPanel.PointToClient(System.Windows.Forms.Cursor.Position);

					// _f222_ runs only when _ff8_._fa76_ reports this form under the pointer;
					// _f345_ runs on every paint.
					if (_ff8_._fa76_(System.Windows.Forms.Cursor.Position)==this) _f222_();
					_f345_();
					// Without _f9f_ the method returns here; the finally blocks still release the
					// lock and dispose the buffer, but nothing is rendered and the final reset of
					// _f1479_ is not reached, which needs no undo because _f1479_ is assigned only
					// after this check.
					if (_f9f_==null) return;
					// Published in _c81_ for the rest of the pass and set back to the default
					// point at the very end of the method.
					GalriVia._c81_._f1479_=e.ClipRectangle.Location;

					// When _fb3_ is non-zero the grid, components, tool previews and track outline
					// are all skipped; the selection rectangle, placed components and the final
					// flush still run.
					if (_fb3_==0) {
						// draw grid
						double dx=_f9f_._ff4c_._f1505_*zoom;
						double dy=_f9f_._ff4c_._f1508_*zoom;
						double width=_f9f_._ff4c_._f1501_ ? dy : dx;
						double height=_f9f_._ff4c_._f1501_ ? dx : dy;
						// Grid spacing in model units from _ff8_._fa5f_._f9e0_, keyed by
						// _f9f_._f1190_.
						double spacing=_ff8_._fa5f_._f9e0_(_f9f_._f1190_);
						if (_fdc_) 
						{
							// Below two pixels per grid step the grid would be too dense, so the
							// sheet is filled light gray instead. Example: spacing 5 at zoom 0.3
							// gives 1.5 pixels, so the fill is used.
							if (spacing*zoom>=2d) 
							{
								// Default grid style draws dots once into a bitmap one eighth of
								// the sheet size (plus two pixels) and tiles it eight by eight. nx
								// and ny are one eighth of the grid step count; rows and cols end
								// as the number of loop passes, so with nx exactly 10 rows is 11
								// and tiles start every spacing*rows*zoom = 110 pixels at spacing
								// 10 and zoom 1.
								if (_ff8_._fa5f_._f9db_==default(_c2d_._f9c0_)) {
									double nx=width/zoom/spacing/8;
									double ny=height/zoom/spacing/8;
									using (System.Drawing.Bitmap bmp=new System.Drawing.Bitmap((int)(width/8+2),(int)(height/8+2))) 
									{using (System.Drawing.Graphics bmp_graphics=System.Drawing.Graphics.FromImage(bmp)) 
										{bmp_graphics.Clear(Color.Transparent);
											// All dots are collected first and drawn with one
											// DrawRectangles call. Each dot is a 0.2 square at the
											// pixel position rounded after subtracting 0.1; for px
											// 10 that is Round(9.9) = 10.
											ArrayList array=new ArrayList((int)((nx+1)*(ny+1)));
											int rows=0;int cols=0;
											int i=0;
											while (i<=nx) 
											{
												double px=spacing*i*zoom;
												cols=0;
												int j=0;
												while (j<=ny) 
												{
													double py=spacing*j*zoom;
													array.Add(new RectangleF((float)(int)(Math.Round(px-.1)),(float)(int)(Math.Round(py-.1)),.2f,.2f));
													j++;cols++;
												}
												i++;rows++;
											}
											bmp_graphics.DrawRectangles(System.Drawing.Pens.Black,(System.Drawing.RectangleF[])array.ToArray(typeof(System.Drawing.RectangleF)));

											// Restricts the tiles to the sheet area starting at
											// orig, so tiles overrunning width or height are cut;
											// this replaces the earlier clip to the invalidated
											// area.
											graphics1.SetClip(new System.Drawing.RectangleF((float)orig.X,(float)orig.Y,(float)(width),(float)(height)));

											for (int i1=0;i1<8;i1++) 
												for (int j=0;j<8;j++) graphics1.DrawImage((System.Drawing.Image)bmp,(int)Math.Round(i1*spacing*rows*zoom+orig.X),(int)Math.Round(j*spacing*cols*zoom+orig.Y));
										}
									}
									// Clip is restored to the whole client rectangle, not to the
									// original clip rectangle.
									graphics1.SetClip(DrawPanel.ClientRectangle);
								} else if (_ff8_._fa5f_._f9db_==_c2d_._f9c0_.Cross) {double nx=width/zoom/spacing/8;
									double ny=height/zoom/spacing/8;
									using (System.Drawing.Bitmap bmp=new System.Drawing.Bitmap((int)(width/8+2),(int)(height/8+2))) 
									{using (System.Drawing.Graphics bmp_graphics=System.Drawing.Graphics.FromImage(bmp)) 
										{bmp_graphics.Clear(Color.Transparent);
											int rows=0;int cols=0;
											int i=0;
											while (i<=nx) 
											{
												double px=spacing*i*zoom;
												cols=0;
												int j=0;
												while (j<=ny)
												{
													double py=spacing*j*zoom;

													bmp_graphics.DrawLine(System.Drawing.Pens.DarkGray,1+(int)Math.Round(px)-1,1+(int)Math.Round(py),1+(int)Math.Round(px)+1,1+(int)Math.Round(py));
													bmp_graphics.DrawLine(System.Drawing.Pens.DarkGray,1+(int)Math.Round(px),1+(int)Math.Round(py)-1,1+(int)Math.Round(px),1+(int)Math.Round(py)+1);
													j++;cols++;
												}
												i++;rows++;
											}

											graphics1.SetClip(new System.Drawing.RectangleF((float)orig.X,(float)orig.Y,(float)(width),(float)(height)));

											for (int i1=0;i1<8;i1++) 
												for (int j=0;j<8;j++) graphics1.DrawImage((System.Drawing.Image)bmp,(int)Math.Round(i1*spacing*rows*zoom+orig.X)-1,(int)Math.Round(j*spacing*cols*zoom+orig.Y)-1);
										}
									}
									graphics1.SetClip(DrawPanel.ClientRectangle);
								} else {
									// Line style draws full grid lines across the sheet.
									// width/zoom/spacing is the number of steps, so width 400 at
									// zoom 2 with spacing 10 gives 20 steps and 21 lines at orig.X
									// plus 0, 20, …, 400. Lines left of or above the panel origin
									// are skipped.
									double bounding_x=height+orig.Y;
									for (int i=0;i<=width/zoom/spacing;i++) 
									{double x=spacing*i*zoom+orig.X;
										if (x>=0)
											graphics1.DrawLine(System.Drawing.Pens.LightGray,(float)x,(float)(orig.Y),(float)x,(float)(bounding_x));
									}
									double bounding_y=width+orig.X;
									for (int i=0;i<=height/zoom/spacing;i++) 
									{double y=spacing*i*zoom+orig.Y;
										if (y>=0)
											graphics1.DrawLine(System.Drawing.Pens.LightGray,(float)orig.X,(float)(y),(float)(bounding_y),(float)(y));
									}
								}
							}
							else 
								graphics1.FillRectangle(System.Drawing.Brushes.LightGray,(float)orig.X,(float)orig.Y,(float)width,(float)height);
						}
						// _fdb_ adds a red frame around the sheet area, drawn whether or not the
						// grid was drawn.
						if (_fdb_) graphics1.DrawRectangle(System.Drawing.Pens.Red,(float)orig.X,(float)orig.Y,(float)width,(float)height);

						// time var for animations
						bool sc_computing=_f9f_._f119d_==default(GalriVia._c5f_._f119c_) && _ff8_._fa5f_._f16e_;
						DateTime dt=DateTime.Now;
						// Milliseconds 0–999 drive the pulsing rings: (1000-dt_ms)/10 is integer
						// division, so the inflation shrinks from 100 to 1 pixels during each
						// second, e.g. 75 at dt_ms 250.
						int dt_ms=dt.Millisecond;
						// geo_sys drawing
						System.Drawing.Rectangle rect=e.ClipRectangle;
						// The clip is moved into sheet-relative coordinates so it can be compared
						// with bounds computed at origin zero by _f15db_(0,0,zoom).
						rect.Offset(-orig.X,-orig.Y);
						// Enum.GetValues returns the levels in ascending underlying value order,
						// and each component is drawn only on the pass matching its own level. On
						// reaching Foreground, overlays collected in _f131_ so far are flushed and
						// cleared, so they lie beneath foreground components.
						foreach (GalriVia.FTComponent._c8e_._f15ba_ off_level in System.Enum.GetValues(typeof(GalriVia.FTComponent._c8e_._f15ba_))) 
						{if (off_level==GalriVia.FTComponent._c8e_._f15ba_.Foreground) 
							{if (_f131_!=null) _f131_.Draw(graphics1,0,0);
								_f131_.Clear(true);}
							foreach (GalriVia.FTComponent ftc_geo_sys in _f9f_._f336_) if (ftc_geo_sys._f1539_._f15bb_==off_level) 
								{
									// Per-component guard: an exception skips the rest of that
									// component, including its nodes and lines, and the loop
									// carries on with the next one.
									try {
										if (!ftc_geo_sys._f1539_.visible) continue;
										// A component with _f17ce_ set uses the layer of the
										// component returned by _f17ca_(). Layers outside 0–255
										// are skipped, and a null entry in _f9f_.Layers counts as
										// visible.
										int komp_layer=ftc_geo_sys._f17ce_ ? ftc_geo_sys._f17ca_()._f1539_.layer : ftc_geo_sys._f1539_.layer;
										if (komp_layer<0 || komp_layer>255 || _f9f_.Layers[komp_layer]!=null && !_f9f_.Layers[komp_layer].visible) continue;
							
										// A component of default kind is drawn only when its first
										// layer has an _f16d5_ array whose first element has a
										// connection.
										if (ftc_geo_sys._f1579_==default(GalriVia._c8a_._f1577_)) 
											if (ftc_geo_sys._f1539_.Layers[0]._f16d5_==null || ftc_geo_sys._f1539_.Layers[0]._f16d5_[0].connection==null) continue;
										// line_grid is computed at most once per component and
										// shared by the highlight, error and animation overlays
										// when the rotation is not a multiple of 90.
										System.Drawing.Point[] line_grid=null;
										// -1 and Transparent mean the layer overrides nothing;
										// with both unchanged and a non-black background the
										// simple Draw overload is used later.
										double show_ir_spacing= -1;
										System.Drawing.Color match_color=System.Drawing.Color.Transparent;
										if (_f9f_.Layers[komp_layer]!=null) 
										{
											show_ir_spacing=_f9f_.Layers[komp_layer]._f11dd_;
											match_color=_f9f_.Layers[komp_layer].color;
										}


										System.Drawing.Rectangle comp_bounds=ftc_geo_sys._f1539_._f15db_(0,0,zoom);


										// True when the component's bounds meet the repainted
										// area; only then are overlays and the body drawn, while
										// its nodes and lines below are still visited.
										bool invis=rect.IntersectsWith(comp_bounds);
										if (invis) 
										{
											System.Drawing.Rectangle hollow=ftc_geo_sys._f1539_._f15d8_((double)orig.X,(double)orig.Y,zoom);
										
											// rotation element
											if (_fab_==EditMode._ea_ && ftc_geo_sys._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected) 
											{
												// Rotation overlay: a 100-pixel pie around the
												// centre starts at 360-rotation and sweeps
												// 360-sigma, with sigma wrapped into (0,360].
												// Example: _f15b0_ 30 and rotation 90 give
												// hollow_angle 330, f 270, sigma -60 → 300, so the
												// sweep is 60; equal angles give sigma 360 and no
												// sweep.
												double hollow_dx=hollow.X+hollow.Width/2;
												double hollow_dy=hollow.Y+hollow.Height/2;
												System.Drawing.Point pd=new System.Drawing.Point((int)(_fa6_.Left*zoom+orig.X),(int)(_fa6_.Top*zoom+orig.Y));
												double hollow_angle=360-ftc_geo_sys._f1539_._f15b0_;
												double f=360-ftc_geo_sys._f1539_.rotation;
												double sigma=f-hollow_angle;
												if (sigma<0) sigma=360+sigma;
												if (GalriVia._cd2_._f1b01_(sigma,0f)) sigma=360;
												graphics1.FillPie(GalriVia._c81_._f14de_(Color.FromArgb(128,246,245,236)),(float)hollow_dx-50,(float)hollow_dy-50,100,100,(float)f,(float)(360-sigma));
												graphics1.DrawPie(System.Drawing.Pens.DarkRed,(float)hollow_dx-50,(float)hollow_dy-50,100,100,(float)f,(float)(360-sigma));
												// Two guide lines run from the centre: one to the
												// cursor and one to the scaled top-left of _fa6_.
												graphics1.DrawLine(System.Drawing.Pens.DarkRed,new System.Drawing.Point((int)hollow_dx,(int)hollow_dy),plc);
												graphics1.DrawLine(System.Drawing.Pens.DarkRed,new System.Drawing.Point((int)hollow_dx,(int)hollow_dy),pd);
												// Tooltip text uses the _f40_ format provider and
												// two decimals.
												_f372_.Show(string.Format(_f40_,"{0:F2} °",new object[]{ftc_geo_sys._f1539_.rotation}),DrawPanel,plc);
											}
										
											// translate element
											if (_fab_==EditMode._e9_ && ftc_geo_sys._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected) 
											{
												// Components of kind _e71_ and, when _f17bd_ is
												// non-null, each child in _f17cd_ of that kind get
												// _f1828_(true) before the tooltip is built.
												if (ftc_geo_sys._f1579_==GalriVia._c8a_._f1577_._e71_) ftc_geo_sys._f1828_(true);
												if (ftc_geo_sys._f17bd_!=null) 
												{
													foreach (GalriVia.FTComponent ftc_popupmenu in ftc_geo_sys._f17cd_)
														if (ftc_popupmenu._f1579_==GalriVia._c8a_._f1577_._e71_) ftc_popupmenu._f1828_(true);
												}
												// Base text shows _f17b_ and _f17c_. For kinds _e6b_
												// and _e6d_ a second row converts first-shape sizes
												// times those factors into the display unit, with
												// _e5b_ replaced by _e56_; e.g. w 20 and _f17b_ 1.5
												// pass 30 to _f1b31_.
												string translate_info=string.Format(_f40_,"{0:F2}:{1:F2}",new object[]{ftc_geo_sys._f1539_._f17b_,ftc_geo_sys._f1539_._f17c_});
												if (ftc_geo_sys._f1579_==GalriVia._c8a_._f1577_._e6b_) 
												{
													GalriVia.FTComponent._c8e_._c90_._s20_[] numbers=ftc_geo_sys._f1539_.Layers[0]._f16f1_;
													GalriVia._f14f9_ unit=_ff8_._fa5f_._f9da_;
													if (unit==GalriVia._f14f9_._e5b_) unit=GalriVia._f14f9_._e56_;
													translate_info+=Environment.NewLine+string.Format(_f40_,"{0:F2} {2}:{1:F2} {2}",new object[] {GalriVia._cd4_._f1b31_(numbers[0].w*ftc_geo_sys._f1539_._f17b_,unit),GalriVia._cd4_._f1b31_(numbers[0].h*ftc_geo_sys._f1539_._f17c_,unit),GalriVia._cd4_._f1b2b_(unit)});
												} 
												else if (ftc_geo_sys._f1579_==GalriVia._c8a_._f1577_._e6d_) 
												{
													GalriVia.FTComponent._c8e_._c90_._s20_[] numbers=ftc_geo_sys._f1539_.Layers[0]._f16f1_;
													GalriVia._f14f9_ unit=_ff8_._fa5f_._f9da_;
													if (unit==GalriVia._f14f9_._e5b_) unit=GalriVia._f14f9_._e56_;
													translate_info+=Environment.NewLine+string.Format(_f40_,"{0:F2} {2}:{1:F2} {2}",new object[] {GalriVia._cd4_._f1b31_(numbers[0].r1*ftc_geo_sys._f1539_._f17b_,unit),GalriVia._cd4_._f1b31_(numbers[0]._f1621_*ftc_geo_sys._f1539_._f17c_,unit),GalriVia._cd4_._f1b2b_(unit)});
												}
												_f372_.Show(translate_info,DrawPanel,plc);
											}
										
											// resize element
											if (_fab_==EditMode._e17_ && ftc_geo_sys._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected) 
											{
												// The resize tooltip shows the distance between the
												// first shape's two endpoints; missing layers or
												// shapes throw inside the try and just suppress the
												// tooltip.
												try {
													if (ftc_geo_sys._f157a_) 
													{
														GalriVia.FTComponent._c8e_._c90_._s20_[] numbers=ftc_geo_sys._f1539_.Layers[0]._f16f1_;
														double d=GalriVia._cd2_._f1b0a_(new GalriVia.PointD(numbers[0].x1,numbers[0].y1),new GalriVia.PointD(numbers[0].x2,numbers[0].y2));
														GalriVia._f14f9_ unit=_ff8_._fa5f_._f9da_;
														if (unit==GalriVia._f14f9_._e5b_) unit=GalriVia._f14f9_._e56_;
														_f372_.Show(string.Format(_f40_,"{0:F2} {1}",new object[] {GalriVia._cd4_._f1b31_(d,unit),GalriVia._cd4_._f1b2b_(unit)}),DrawPanel,plc);
													}
												} catch {}
											}
										
											// geometry
											if (ftc_geo_sys._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected || ftc_geo_sys._f1539_.state==GalriVia.FTComponent._c8e_.State._f3d5_ || ftc_geo_sys._f1539_._f152d_(GalriVia.FTComponent._c8e_._f152a_.Flagged)) if (!ftc_geo_sys._f17c6_) if (ftc_geo_sys._f17be_==null || !ftc_geo_sys._f17ce_) 
																	{
																		// Highlighting applies to selected, _f3d5_ or
																		// Flagged components that are not _f17c6_ and either
																		// have no _f17be_ or are not _f17ce_. Rotations near
																		// 0, 180 or 360 use the rectangle as is, 90 or 270
																		// use it turned about its centre, and any other
																		// angle uses the polygon from _f1581_.
																		if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,0f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,180f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,360f)) 
																		{
																			_f131_._f18c9_(b_highlight,hollow);
																			_f131_._f1629_(p_highlight,hollow);
																		} 
																		else if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,90f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,270f)) 
																		{
																			// Swapping width and height around the same centre:
																			// a 100×40 rectangle at (0,0) has centre (50,20) and
																			// becomes 40×100 at (30,-30).
																			System.Drawing.Rectangle hollow_2=new System.Drawing.Rectangle(hollow.X+hollow.Width/2-hollow.Height/2,hollow.Y+hollow.Height/2-hollow.Width/2,hollow.Height,hollow.Width);
																			_f131_._f18c9_(b_highlight,hollow_2);
																			_f131_._f1629_(p_highlight,hollow_2);
																		} 
																		else 
																		{
																			line_grid=GalriVia._c8a_._f1581_(hollow,ftc_geo_sys._f1539_.rotation);
																			_f131_._f18cb_(b_highlight,line_grid);
																			_f131_._f18c5_(p_highlight,line_grid);
																		}
																	}
									
											// The component body is drawn here only when it has no
											// first-layer shape list or _f15b6_ is _e7a_, has no
											// _f172f_ and is not of the excluded kinds; other
											// components are drawn by the Draw call further down.
											if (ftc_geo_sys._f1539_.Layers.Length<1 || ftc_geo_sys._f1539_.Layers[0]._f16f1_==null || ftc_geo_sys._f1539_._f15b6_==GalriVia.FTComponent._c8e_._f15b4_._e7a_) if (ftc_geo_sys._f1539_._f172f_==null && ftc_geo_sys._f1579_!=GalriVia._c8a_._f1577_._e6a_ && ftc_geo_sys._f1579_!=GalriVia._c8a_._f1577_._e53_ && ftc_geo_sys._f1579_!=GalriVia._c8a_._f1577_.Bitmap && ftc_geo_sys._f1579_!=default(GalriVia._c8a_._f1577_)) 
												{
													// Kind _e67_ becomes a filled inset rectangle in the
													// layer colour, or black (white on a black
													// background). Default size insets 3 units per side,
													// Small 4; origin (10,10), extent 20×20, zoom 2 and
													// orig (0,0) give (26,26,28,28) for the default.
													if (ftc_geo_sys._f1579_==GalriVia._c8a_._f1577_._e67_) 
													{
														Color sc_black=Color.Black;
														if (backcolor_is_black) sc_black=Color.White;
														if (ftc_geo_sys._f1539_._f9ca_==default(GalriVia.FTComponent._c8e_._f15bc_)) 
														{
															SolidBrush sc_bg=GalriVia._c81_._f14de_(!GalriVia._cd2_._f1b04_(match_color,System.Drawing.Color.Transparent) ? match_color : sc_black);
															_f131_._f18ce_(sc_bg,(int)((ftc_geo_sys._f1539_.origin.X+3)*zoom+orig.X),(int)((ftc_geo_sys._f1539_.origin.Y+3)*zoom+orig.Y),(int)((ftc_geo_sys._f1539_.extent.Width-6)*zoom),(int)((ftc_geo_sys._f1539_.extent.Height-6)*zoom));
														} 
														else if (ftc_geo_sys._f1539_._f9ca_==GalriVia.FTComponent._c8e_._f15bc_.Small) 
														{
															SolidBrush sc_bg_small=GalriVia._c81_._f14de_(!GalriVia._cd2_._f1b04_(match_color,System.Drawing.Color.Transparent) ? match_color : sc_black);
															_f131_._f18ce_(sc_bg_small,(int)((ftc_geo_sys._f1539_.origin.X+4)*zoom+orig.X),(int)((ftc_geo_sys._f1539_.origin.Y+4)*zoom+orig.Y),(int)((ftc_geo_sys._f1539_.extent.Width-8)*zoom),(int)((ftc_geo_sys._f1539_.extent.Height-8)*zoom));
														}
													} 
													else if (ftc_geo_sys._f1539_._f15b6_!=GalriVia.FTComponent._c8e_._f15b4_._e79_) ftc_geo_sys._f1765_(_ff8_._f4fd_,_f9f_._f119d_!=GalriVia._c5f_._f119c_.None); 
													else GalriVia._cd5_.Error("old_fs_obj == null");
												}

											// Any of the listed problem flags paints the
											// b_bad/p_bad overlay using the same three rotation
											// cases as the selection highlight, reusing line_grid
											// when already built.
											if (ftc_geo_sys._f1539_._f152d_(new GalriVia.FTComponent._c8e_._f152a_[]{GalriVia.FTComponent._c8e_._f152a_.Intersect,GalriVia.FTComponent._c8e_._f152a_.DoubleIds,GalriVia.FTComponent._c8e_._f152a_.DoubleReferenceLabels,GalriVia.FTComponent._c8e_._f152a_.LostLink,GalriVia.FTComponent._c8e_._f152a_.Outside,GalriVia.FTComponent._c8e_._f152a_.UnassignedTerminal,GalriVia.FTComponent._c8e_._f152a_.UnassignedCable,GalriVia.FTComponent._c8e_._f152a_.DoubleTerminalReferences,GalriVia.FTComponent._c8e_._f152a_.CyclicObjectReferences,GalriVia.FTComponent._c8e_._f152a_.MissingTranslation})) 
																	{
																		if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,0f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,180f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,360f)) 
																		{
																			_f131_._f18c9_(b_bad,hollow);
																			_f131_._f1629_(p_bad,hollow);
																		} 
																		else if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,90f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,270f)) 
																		{
																			System.Drawing.Rectangle hollow_2=new System.Drawing.Rectangle(hollow.X+hollow.Width/2-hollow.Height/2,hollow.Y+hollow.Height/2-hollow.Width/2,hollow.Height,hollow.Width);
																			_f131_._f18c9_(b_bad,hollow_2);
																			_f131_._f1629_(p_bad,hollow_2);
																		} 
																		else 
																		{
																			if (line_grid==null) line_grid=GalriVia._c8a_._f1581_(hollow,ftc_geo_sys._f1539_.rotation);
																			_f131_._f18cb_(b_bad,line_grid);
																			_f131_._f18c5_(p_bad,line_grid);
																		}
																	}
									
											// Animated components get the b_ani/p_ani overlay plus
											// three pulsing rings around the scaled bounding box
											// from _f1290_.
											if (ftc_geo_sys._f1539_._f152d_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted)) 
											{
												if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,0f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,180f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,360f)) 
												{
													_f131_._f18c9_(b_ani,hollow);
													_f131_._f1629_(p_ani,hollow);
												} 
												else if (GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,90f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,270f)) 
												{
													System.Drawing.Rectangle hollow_2=new System.Drawing.Rectangle(hollow.X+hollow.Width/2-hollow.Height/2,hollow.Y+hollow.Height/2-hollow.Width/2,hollow.Height,hollow.Width);
													_f131_._f18c9_(b_ani,hollow_2);
													_f131_._f1629_(p_ani,hollow_2);
												} 
												else 
												{
													if (line_grid==null) line_grid=GalriVia._c8a_._f1581_(hollow,ftc_geo_sys._f1539_.rotation);
													_f131_._f18cb_(b_ani,line_grid);
													_f131_._f18c5_(p_ani,line_grid);
												}
												// Bounding box is scaled and offset by orig, then
												// inflated by the time-based amount and twice more
												// by 10; at dt_ms 600 the rings sit 40, 50 and 60
												// pixels out.
												GalriVia._s18_ bounding=ftc_geo_sys._f1539_._f1290_();
												bounding.X*=zoom;
												bounding.Y*=zoom;
												bounding.Width*=zoom;
												bounding.Height*=zoom;
												bounding.Offset((double)orig.X,(double)orig.Y);
												bounding.Inflate((double)((1000-dt_ms)/10),(double)((1000-dt_ms)/10));
												_f131_._f1629_(p_ani,bounding);
												bounding.Inflate(10d,10d);
												_f131_._f1629_(p_ani,bounding);
												bounding.Inflate(10d,10d);
												_f131_._f1629_(p_ani,bounding);
											}
											// For this model prefix, and only while _f119d_ is at
											// its default, the top strip (a quarter of the height
											// when _f1589_ is set) is outlined and cells 0, 2, 4
											// and 6 of seven are filled. Width 70 gives cells at
											// 0, 20, 40 and 60, each 10 wide.
											if (_f9f_._f119d_==default(GalriVia._c5f_._f119c_) && ftc_geo_sys._f182f_.MoName!=null && ftc_geo_sys._f182f_.MoName.StartsWith("Mech.FS3.DistanceRule")) 
											{
												int steps=7;
												int lanes=ftc_geo_sys._f1589_!=null ? 4 : 1;
												bool simple=GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,0f) || GalriVia._cd2_._f1b01_(ftc_geo_sys._f1539_.rotation,360f);
												GalriVia._s18_ moving=new GalriVia._s18_((double)hollow.Left,(double)hollow.Top,(double)hollow.Width,(double)(hollow.Height/lanes));
												if (simple) _f131_._f1629_(p_outline,moving);
												else _f131_._f18c5_(p_outline,GalriVia._c8a_._f1581_(moving._f1456_(),hollow,ftc_geo_sys._f1539_.rotation));
												for (int i=0;i<steps;i+=2) 
												{
													GalriVia._s18_ small=new GalriVia._s18_(moving.Left+i*moving.Width/steps,moving.Top,moving.Width/steps,moving.Height);
													System.Drawing.Rectangle r=small._f1456_();
													// Widens a cell by one pixel when integer conversion
													// left its right edge short of the rounded double
													// edge, so neighbouring cells do not leave gaps.
													if (r.Right<Math.Round(small.Right)) r.Width+=1;
													if (simple) _f131_._f18c9_(b_outline,r);
													else _f131_._f18cb_(b_outline,GalriVia._c8a_._f1581_(r,hollow,ftc_geo_sys._f1539_.rotation));
												}
											}
											// These marker overlays appear only while _f119d_ is
											// not at its default. A BITMASK value of 5 sets bits 0
											// and 2, so _f12e4_ polygons 0 and 2 are filled, with
											// -1 for DDEOut and 1 for DDEIn as the third argument.
											if (_f9f_._f119d_!=default(GalriVia._c5f_._f119c_)) 
											{
												double w;
												if (ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("DDEOut") && ftc_geo_sys._f182f_._f17a8_("BITMASK",out w)) 
												{
													int function=(int)(Math.Round(w));
													SolidBrush b=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,System.Drawing.Color.Red));
													for (int i=0;i<8;i++) if ((function & (1<<i))!=0) 
															{
																PointF[] p=_f9f_._f12e4_(ftc_geo_sys,i,-1d,1d,_fa0_,orig.X,orig.Y);
																_f131_._f18cb_(b,p);
															}
												}
												if (ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("DDEIn") && ftc_geo_sys._f182f_._f17a8_("BITMASK",out w)) 
												{
													int function=(int)(Math.Round(w));
													SolidBrush b=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,System.Drawing.Color.Red));
													for (int i=0;i<8;i++) if ((function & (1<<i))!=0) 
															{
																PointF[] p=_f9f_._f12e4_(ftc_geo_sys,i,1d,1d,_fa0_,orig.X,orig.Y);
																_f131_._f18cb_(b,p);
															}
												}
												// Positive v1 and v2 values fill polygons 1 and 5,
												// passing a quarter of the value to _f12e4_.
												if (ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("AnaOutput")) 
												{
													if (ftc_geo_sys._f182f_._f17a8_("v1",out w) && w>0) 
													{
														SolidBrush b=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,System.Drawing.Color.Red));
														PointF[] p=_f9f_._f12e4_(ftc_geo_sys,1,-1d,w/4,_fa0_,orig.X,orig.Y);
														_f131_._f18cb_(b,p);
													}
													if (ftc_geo_sys._f182f_._f17a8_("v2",out w) && w>0) 
													{
														SolidBrush b=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,System.Drawing.Color.Red));
														PointF[] p=_f9f_._f12e4_(ftc_geo_sys,5,-1d,w/4,_fa0_,orig.X,orig.Y);
														_f131_._f18cb_(b,p);
													}
												}
												if (ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("AnaInput") && ftc_geo_sys._f182f_._f17a8_("BITMASK",out w)) 
												{
													// BITMASK is read as four bytes; each non-zero byte
													// i fills polygon 2*i with the byte divided by 49.
													// Example: 0x0300 has byte 1 equal to 3, so polygon
													// 2 gets 3/49.
													long function=(long)(Math.Round(w));
													for (int i=0;i<4;i++) 
													{
														long v=(function>>(i*8))&0xff;
														if (v>0) 
														{
															SolidBrush b=new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100,System.Drawing.Color.Red));
															PointF[] p=_f9f_._f12e4_(ftc_geo_sys,2*i,1d,v/49.0,_fa0_,orig.X,orig.Y);
															_f131_._f18cb_(b,p);
														}
													}
												}
											}
											double trip;
											// The rounded counter is drawn beside the component's
											// right edge, one tenth of its height down, in a
											// zoom-scaled font; origin (10,20), extent 30×50 and
											// zoom 2 with orig zero place it at (80,50).
											if (ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("ForAndBackCounter") && ftc_geo_sys._f182f_._f17a8_("counter",out trip)) 
											{
												int sum=(int)(Math.Round(trip));
												using (System.Drawing.Font font=new System.Drawing.Font(this.Font.FontFamily,(float)(this.Font.Size*_fa0_))) 
												{
													GalriVia.PointD p=new GalriVia.PointD(ftc_geo_sys._f1539_.origin.X*_fa0_+orig.X,ftc_geo_sys._f1539_.origin.Y*_fa0_+orig.Y);
													p.Offset(ftc_geo_sys._f1539_.extent.Width*_fa0_,ftc_geo_sys._f1539_.extent.Height/10*_fa0_);
													graphics1.DrawString(sum.ToString(),font,b_outline,p._f144b_());
												}
											}
											int level_format;
											if (ftc_geo_sys._f182f_.MoName!=null && ftc_geo_sys._f182f_.MoName.StartsWith("ET.Sensor.Indicator") && ftc_geo_sys._f1576_=="lampe" && ftc_geo_sys._f182f_._f17a9_("mode",out level_format)) 
											{
												this._f1b3_(ftc_geo_sys,level_format,1,0,0);
												ftc_geo_sys._f11ef_();
											}
											// The CAM layer blinks: shown in the first half of
											// each second while mode is positive, hidden
											// otherwise; _f11ef_ is called only when visibility
											// actually changes.
											if (ftc_geo_sys._f182f_.MoName!=null && ftc_geo_sys._f182f_.MoName.StartsWith("ET.Sensor.Indicator") && ftc_geo_sys._f1576_=="hupe" && ftc_geo_sys._f182f_._f17a9_("mode",out level_format)) 
											{
												GalriVia.FTComponent._c8e_._c90_ plane=ftc_geo_sys._f1539_._f15d3_("CAM");
												if (plane!=null) 
												{
													if ((level_format<1 || dt_ms>=500) && plane.visible) {plane.visible=false;ftc_geo_sys._f11ef_();}
													else if (level_format>0 && dt_ms<500 && !plane.visible) {plane.visible=true;ftc_geo_sys._f11ef_();}
												}
											}
											// fnType 0–4 makes exactly one of the five named
											// layers visible; layers with other names are left
											// untouched, and _f11ef_ runs for each layer whose
											// visibility changed.
											if (ftc_geo_sys._f182f_.MoName!=null && ftc_geo_sys._f182f_.MoName.StartsWith("ET.Source.GeneratorV") && ftc_geo_sys._f182f_._f17a9_("fnType",out level_format)) 
											{
												foreach (GalriVia.FTComponent._c8e_._c90_ plane in ftc_geo_sys._f1539_.Layers) 
												{
													bool visible=plane.visible;
													if (plane.name=="default") plane.visible=(level_format==0); 
													else if (plane.name=="default1") plane.visible=(level_format==1); 
													else if (plane.name=="default2") plane.visible=(level_format==2); 
													else if (plane.name=="default3") plane.visible=(level_format==3); 
													else if (plane.name=="default4") plane.visible=(level_format==4);
													if (visible!=plane.visible) ftc_geo_sys._f11ef_();
												}
											}
											// Eight _f1b5_ calls are made on either branch,
											// numbering pins 1 to 8, so ipin is 9 when _f1b3_
											// runs. Picture names depend on x_out starting with
											// "B" and y_out starting with "2"; frame2.posNoInit,
											// when present, replaces y_out. Offset y is -38 for
											// names ending in TAA and -39 otherwise, and all
											// timing values stay zero.
											if (ftc_geo_sys._f182f_.MoName!=null && ftc_geo_sys._f182f_.MoName.StartsWith("Pneu.ValveGroup.StepperModuleTA")) 
											{
												int ipin=1;
												string x_out=ftc_geo_sys._f182f_._f17aa_("frame1.posNo");
												string y_out=ftc_geo_sys._f182f_._f17a6_("frame2.posNo").GetValueString(0);
												double t1=0;double t2=0;double t3=0;double t4=0;double gl=0;double gsm=0;double glm=0;double g3s=0;double g3m=0;
												if (ftc_geo_sys._f182f_._f17a9_("frame2.posNoInit",out level_format)) y_out=level_format.ToString();
												_f1b5_(ftc_geo_sys,ipin++,"pg1_l12.pic",g3m);
												_f1b5_(ftc_geo_sys,ipin++,x_out.StartsWith("B") ? "pg1_g10.pic" : "pg1_g10r.pic",gsm);
												double graphic_x=66;
												double graphic_y= -38;
												if (ftc_geo_sys._f182f_.MoName.EndsWith("TAA")) 
												{
													_f1b5_(ftc_geo_sys,ipin++,"pg1_l13.pic",g3s);
													_f1b5_(ftc_geo_sys,ipin++,"pg1_g3.pic",t1);
													_f1b5_(ftc_geo_sys,ipin++,"pg1_l14.pic",glm);
													_f1b5_(ftc_geo_sys,ipin++,y_out.StartsWith("2") ? "pg1_l15.pic" : "pg1_l15r.pic",gl);
													_f1b5_(ftc_geo_sys,ipin++,"pg1_g7.pic",t2);
													_f1b5_(ftc_geo_sys,ipin++,y_out.StartsWith("2") ? "pg1_g2.pic" : "pg1_g2r.pic",t3);
												} 
												else 
												{
													graphic_y= -39;
													_f1b5_(ftc_geo_sys,ipin++,"pg2_l13.pic",g3s);
													_f1b5_(ftc_geo_sys,ipin++,"pg2_g3.pic",t1);
													_f1b5_(ftc_geo_sys,ipin++,"pg2_l14.pic",glm);
													_f1b5_(ftc_geo_sys,ipin++,y_out.StartsWith("2") ? "pg2_l15r.pic" : "pg2_l15.pic",gl);
													_f1b5_(ftc_geo_sys,ipin++,y_out.StartsWith("2") ? "pg2_g7r.pic" : "pg2_g7.pic",t2);
													_f1b5_(ftc_geo_sys,ipin++,"pg2_g2.pic",t3);
												}
												_f1b3_(ftc_geo_sys,t4,ipin,graphic_x,graphic_y);
												ftc_geo_sys._f11ef_();
											}
											double temp;
											if (_f9f_._f119d_!=default(GalriVia._c5f_._f119c_) && ftc_geo_sys._f1576_!=null && ftc_geo_sys._f1576_.StartsWith("Pneu.Actuator.SemiRotaryMotor2")) ftc_geo_sys._f182f_._f17a8_("motor.xOut",out temp);

											// Without a layer thickness, layer colour or black
											// background the simple Draw overload is used;
											// otherwise a flags object with all seven switches on
											// carries the overrides and the background state.
											if (show_ir_spacing<0 && GalriVia._cd2_._f1b04_(match_color,System.Drawing.Color.Transparent) && !backcolor_is_black) ftc_geo_sys._f1539_.Draw(graphics1,zoom,orig,_f9f_._f1190_); 
								else 
								{
									GalriVia.FTComponent._c8e_._c90_._c91_ flags=new GalriVia.FTComponent._c8e_._c90_._c91_(true,true,true,true,true,true,true);
									flags._f16ec_=show_ir_spacing;
									flags._f9c5_=match_color;
									flags._f1190_=_f9f_._f1190_;
									flags._f150_=backcolor_is_black;
									ftc_geo_sys._f1539_.Draw(graphics1,zoom,orig,flags);
								}
											System.Drawing.PointF[] P1;
											System.Drawing.PointF[] P2;
											// For kind _e68_ with its _e68_ member set, _f12e1_
											// supplies two point arrays: P2 becomes a line with
											// width _c81_._f1487_ times zoom and P1 a filled
											// polygon, both in the layer colour or black/white.
											if (ftc_geo_sys._f1579_==GalriVia._c8a_._f1577_._e68_ && ftc_geo_sys._e68_!=null && _f9f_._f12e1_(ftc_geo_sys,_fa0_,orig.X,orig.Y,out P1,out P2)) 
											{
												System.Drawing.Color sc_black=Color.Black;
												if (backcolor_is_black) sc_black=Color.White;
												System.Drawing.Pen pen=GalriVia._c81_._f14db_(!GalriVia._cd2_._f1b04_(match_color,System.Drawing.Color.Transparent) ? match_color : sc_black,GalriVia._c81_._f1487_*_fa0_);

												_f131_.AddLine(pen,P2[0],P2[1]);
												_f131_._f18cb_(GalriVia._c81_._f14de_(!GalriVia._cd2_._f1b04_(match_color,System.Drawing.Color.Transparent) ? match_color : sc_black),P1);
											}
										}
										// Nodes are visited even when the component was outside
										// the clip. Their hit box starts 2 units before the origin
										// and is 14 units square, scaled by zoom and compared with
										// the sheet-relative clip.
										foreach (GalriVia._ca3_ node in ftc_geo_sys) 
										{
											System.Drawing.Rectangle node_rect=new System.Drawing.Rectangle((int)((node.Origin.X-2)*zoom),(int)((node.Origin.Y-2)*zoom),(int)(14*zoom),(int)(14*zoom));
											if (node._f1539_.visible && rect.IntersectsWith(node_rect)) 
											{
												if (_fb6_==node) 
												{
													// The pressed node is filled 2 units inside its
													// extent; the brush switches to b_select_connmade
													// when the node is _f185b_ or already connected to
													// _fb4_ or _fb5_.
													if (node._f185b_ || node.component._f1579_!=GalriVia._c8a_._f1577_._e67_ || GalriVia._cd2_._f1b01_(node._f1539_._f1850_,new GalriVia.PointD(0,0))) 
													{
														SolidBrush b=b_select_istouch;
														if (node._f185b_ || (_fb4_!=null && node.connection==_fb4_ || _fb5_!=null && node.connection==_fb5_)) b=b_select_connmade;
														_f131_._f18ce_(b,(int)((node.Origin.X+2)*zoom+orig.X),(int)((node.Origin.Y+2)*zoom+orig.Y),(int)((node._f1539_.extent.Width-4)*zoom),(int)((node._f1539_.extent.Height-4)*zoom));
													}
												} 
												else if (node._f1539_.state==GalriVia._ca3_._ca5_.State.Selected) _f131_._f18ce_(b_highlight,(int)(node.Origin.X*zoom+orig.X),(int)(node.Origin.Y*zoom+orig.Y),(int)(node._f1539_.extent.Width*zoom),(int)(node._f1539_.extent.Height*zoom));
												if (node._f1539_._f152d_(GalriVia._ca3_._ca5_._f152a_.Flagged)) _f131_._f18ce_(b_highlight,(int)((node.Origin.X+2)*zoom+orig.X),(int)((node.Origin.Y+2)*zoom+orig.Y),(int)((node._f1539_.extent.Width-4)*zoom),(int)((node._f1539_.extent.Height-4)*zoom));
												// Extra outlines: unconnected or non-_e67_ nodes
												// while sc_computing, open pneumatic or electric
												// ends and duplicate ids; Intersect gets a filled
												// inset box.
												if (sc_computing) if (node.connection==null || node.component._f1579_!=GalriVia._c8a_._f1577_._e67_) _f131_._f162c_(p_area_outline,(int)((node.Origin.X+2)*zoom+orig.X),(int)((node.Origin.Y+2)*zoom+orig.Y),(int)((node._f1539_.extent.Width-4)*zoom),(int)((node._f1539_.extent.Height-4)*zoom));
												if (node._f1539_._f152d_(new GalriVia._ca3_._ca5_._f152a_[]{GalriVia._ca3_._ca5_._f152a_.OpenPneumatic,GalriVia._ca3_._ca5_._f152a_.OpenElectric})) _f131_._f162c_(p_outline_anim,(int)((node.Origin.X+0)*zoom+orig.X),(int)((node.Origin.Y+0)*zoom+orig.Y),(int)((node._f1539_.extent.Width-0)*zoom),(int)((node._f1539_.extent.Height-0)*zoom));
												if (node._f1539_._f152d_(GalriVia._ca3_._ca5_._f152a_.DoubleIds)) _f131_._f162c_(p_outline_anim,(int)((node.Origin.X+0)*zoom+orig.X),(int)((node.Origin.Y+0)*zoom+orig.Y),(int)((node._f1539_.extent.Width-0)*zoom),(int)((node._f1539_.extent.Height-0)*zoom));
												if (node._f1539_._f152d_(GalriVia._ca3_._ca5_._f152a_.Intersect)) _f131_._f18ce_(b_block,(int)((node.Origin.X+1)*zoom+orig.X),(int)((node.Origin.Y+1)*zoom+orig.Y),(int)((node._f1539_.extent.Width-2)*zoom),(int)((node._f1539_.extent.Height-2)*zoom));
												node.Draw(graphics1,zoom,orig);
											}
					
											// connections
											GalriVia._c81_._f1478_=GalriVia._c81_._f1475_ ? _f131_ : null;
											GalriVia._c86_ line=node.line;
											// Line points are relative to the node origin plus 5.
											// Each segment's bounding box, inflated by 3 pixels,
											// is tested against the clip, and the whole line is
											// drawn once on the first hit. Example: origin
											// (10,10), points (0,0) and (20,0), zoom 1 give
											// (15,15,20,0), inflated to (12,12,26,6).
											if (line!=null && line._f1539_.point!=null) 
											{
												int layer=line._f1539_.layer;
												if (layer>=0 && layer<256) if (_f9f_.Layers[layer]==null || _f9f_.Layers[layer].visible) {
															for (int i=1;i<line._f1539_.point.Count;i++) 
															{
																GalriVia.PointD minus=line.Point(i-1);
																GalriVia.PointD f=line.Point(i);
																System.Drawing.Rectangle rect2=new System.Drawing.Rectangle((int)((node.Origin.X+5+Math.Min(minus.X,f.X))*zoom),(int)((node.Origin.Y+5+Math.Min(minus.Y,f.Y))*zoom),(int)(Math.Abs(f.X-minus.X)*zoom),(int)(Math.Abs(f.Y-minus.Y)*zoom));
																rect2.Inflate(3,3);
																if (rect.IntersectsWith(rect2)) 
																{
																	SolidBrush b=null;
																	if (line._f1539_.state==GalriVia._c86_._c88_.State.Selected) b=b_highlight;
																	else if (line._f1539_._f152d_(new GalriVia._c86_._c88_._f152a_[]{GalriVia._c86_._c88_._f152a_.CompIntersect,GalriVia._c86_._c88_._f152a_.ConIntersect,GalriVia._c86_._c88_._f152a_._f1b0d_})) b=b_bad;
																	else if (line._f1538_!=null) b=GalriVia._c81_._f14de_(Color.DarkGreen);
																	// Line thickness and colour come from the line,
																	// overridden by a non-negative layer thickness or a
																	// non-transparent layer colour; black turns white on
																	// a black background.
																	double global_zoom=line._f1539_.thickness;
																	System.Drawing.Color global_color=line._f1539_.color;
																	if (_f9f_.Layers[layer]!=null) 
																	{
																		if (_f9f_.Layers[layer]._f11dd_>=0) global_zoom=_f9f_.Layers[layer]._f11dd_;
																		if (!GalriVia._cd2_._f1b04_(_f9f_.Layers[layer].color,System.Drawing.Color.Transparent)) global_color=_f9f_.Layers[layer].color;
																	}
																	if (backcolor_is_black && GalriVia._cd2_._f1b04_(global_color,System.Drawing.Color.Black)) global_color=System.Drawing.Color.White;
																
																	System.Drawing.Pen line_pen=GalriVia._c81_._f14db_(zoom,global_color,zoom*global_zoom,line._f1539_.style);
																	// The line equal to _fb7_ gets _fba_ when positive,
																	// else _fb8_, as its marked index; every other line
																	// gets -1.
																	line.Draw(graphics1,line_pen,new GalriVia._s17_(node.Origin.X+5,node.Origin.Y+5),1,1,zoom,new System.Drawing.SizeF((System.Drawing.PointF)orig),line==_fb7_ ? _fba_>0 ? _fba_ : _fb8_ : -1,b);
																	break;
																}
															}
															// Animated lines get a filled box and pulsing rings
															// around each intersecting segment; no break here,
															// so several segments can each get their own rings.
															if (line._f1539_._f152d_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted)) 
															{
																for (int i=1;i<line._f1539_.point.Count;i++) 
																{
																	GalriVia.PointD minus=line.Point(i-1);
																	GalriVia.PointD f=line.Point(i);
																	System.Drawing.Rectangle rect2=new System.Drawing.Rectangle((int)((node.Origin.X+5+Math.Min(minus.X,f.X))*zoom),(int)((node.Origin.Y+5+Math.Min(minus.Y,f.Y))*zoom),(int)(Math.Abs(f.X-minus.X)*zoom),(int)(Math.Abs(f.Y-minus.Y)*zoom));
																	rect2.Inflate(3,3);
																	if (rect.IntersectsWith(rect2)) 
																	{
																		GalriVia._s18_ rect_adjust=new GalriVia._s18_((int)(node.Origin.X+5+Math.Min(minus.X,f.X)),(double)(int)(node.Origin.Y+5+Math.Min(minus.Y,f.Y)),(double)(int)Math.Abs(f.X-minus.X),(double)(int)Math.Abs(f.Y-minus.Y));
																		rect_adjust.Inflate(2d,2d);
																		rect_adjust.X*=zoom;
																		rect_adjust.Y*=zoom;
																		rect_adjust.Width*=zoom;
																		rect_adjust.Height*=zoom;
																		rect_adjust.Offset((double)orig.X,(double)orig.Y);
																	
																		_f131_._f18c9_(b_ani,rect_adjust._f1456_());
																		_f131_._f1629_(p_ani,rect_adjust);
																		rect_adjust.Inflate((double)((1000-dt_ms)/10),(double)((1000-dt_ms)/10));
																		_f131_._f1629_(p_ani,rect_adjust);
																		rect_adjust.Inflate(10d,10d);
																		_f131_._f1629_(p_ani,rect_adjust);
																		rect_adjust.Inflate(10d,10d);
																		_f131_._f1629_(p_ani,rect_adjust);
																	}
																}
															}
														}
											}
											GalriVia._c81_._f1478_=null;
										}
									} 
									catch {}
								}
						}

						// _fd9_ lets _f1b9_ replace orig based on the current stage _fb1_; a
						// stored point of (0,0) counts as unset and skips the call.
						if (_fd9_) 
						{
							if (_fb1_==_fad_._e26_ && (_faf_.X!=0 || _faf_.Y!=0)) orig=_f1b9_(graphics1,orig,_faf_);
							else if (_fb1_==_fad_._e27_ && (draw_point2.X!=0 || draw_point2.Y!=0)) orig=_f1b9_(graphics1,orig,draw_point2);
							else if (_fb1_==_fad_._e28_ && (draw_point3.X!=0 || draw_point3.Y!=0)) orig=_f1b9_(graphics1,orig,draw_point3);
						}

						// draw template
						if (_fab_==EditMode._e11_) 
						{
							// Tool previews treat a stored point of exactly (0,0) as unset and use
							// the cursor instead; at stage _e27_ this draws a line from _faf_ to
							// draw_point2 or the cursor.
							if (_fb1_==_fad_._e27_) 
							{
								System.Drawing.PointF p1=new System.Drawing.PointF((float)(_faf_.X*zoom+orig.X),(float)(_faf_.Y*zoom+orig.Y));
								System.Drawing.PointF f=plc;
								if (draw_point2.X!=0 || draw_point2.Y!=0) f=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
								graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),p1,f);
							}
						}
						else if (_fab_==EditMode.DrawRectangle) 
						{
							if (_fb1_==_fad_._e27_) 
							{
								System.Drawing.PointF p1=new System.Drawing.PointF((float)(_faf_.X*zoom+orig.X),(float)(_faf_.Y*zoom+orig.Y));
								System.Drawing.PointF f=plc;
								if (draw_point2.X!=0 || draw_point2.Y!=0) f=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
								// Min and absolute difference normalise the corners, so dragging
								// up or left still gives a positive width and height.
								float x=Math.Min(f.X,p1.X);
								float y=Math.Min(f.Y,p1.Y);
								float w=Math.Abs(f.X-p1.X);
								float h=Math.Abs(f.Y-p1.Y);
								graphics1.DrawRectangle(GalriVia._c81_._f14db_(System.Drawing.Color.Black),x,y,w,h);
							}
						}
						else if (_fab_==EditMode.DrawCircle) 
						{
							if (_fb1_==_fad_._e27_) 
							{
								System.Drawing.PointF p1=new System.Drawing.PointF((float)(_faf_.X*zoom+orig.X),(float)(_faf_.Y*zoom+orig.Y));
								System.Drawing.PointF f=plc;
								if (draw_point2.X!=0 || draw_point2.Y!=0) f=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
								// Circle radius is the distance from the first point to the second
								// point or cursor, centred on the first point.
								float rad=(float)GalriVia._cd2_._f1b0a_(p1,new System.Drawing.PointF(f.X,f.Y));
								graphics1.DrawEllipse(GalriVia._c81_._f14db_(System.Drawing.Color.Black),p1.X-rad,p1.Y-rad,2*rad,2*rad);
							}
						}
						else if (_fab_==EditMode.DrawEllipse) 
						{
							if (_fb1_==_fad_._e27_) 
							{
								System.Drawing.PointF p1=new System.Drawing.PointF((float)(_faf_.X*zoom+orig.X),(float)(_faf_.Y*zoom+orig.Y));
								System.Drawing.PointF f=plc;
								if (draw_point2.X!=0 || draw_point2.Y!=0) f=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
								// At stage _e27_ only the horizontal distance is known and is used
								// for both radii; later stages take the horizontal radius from
								// draw_point2 and the vertical one from draw_point3 or the cursor.
								float w=(float)Math.Abs(p1.X-f.X);
								graphics1.DrawEllipse(GalriVia._c81_._f14db_(System.Drawing.Color.Black),p1.X-w,p1.Y-w,2*w,2*w);
							}
							if (_fb1_==_fad_._e28_ || _fb1_==_fad_._e29_) 
							{
								System.Drawing.PointF p1=new System.Drawing.PointF((float)(_faf_.X*zoom+orig.X),(float)(_faf_.Y*zoom+orig.Y));
								System.Drawing.PointF f=plc;
								if (draw_point3.X!=0 || draw_point3.Y!=0) f=new System.Drawing.PointF((float)(draw_point3.X*zoom+orig.X),(float)(draw_point3.Y*zoom+orig.Y));
								float w=(float)Math.Abs(p1.X-(draw_point2.X*zoom+orig.X));
								float h=(float)Math.Abs(p1.Y-f.Y);
								graphics1.DrawEllipse(GalriVia._c81_._f14db_(System.Drawing.Color.Black),p1.X-w,p1.Y-h,2*w,2*h);
							}
						} 
						else if (_fab_==EditMode._e1d_ || _fab_==EditMode._e1e_ || _fab_==EditMode._e1f_) 
						{
							// phi is 0 for _e1d_, 90 for _e1e_, and for _e1f_ 360 minus the angle
							// of org seen from o; org straight below o gives atan2 90 and phi 270.
							// org and f1 pass through _c8a_._f157e_ with -phi first, the three
							// corners with phi; at stage _e27_ f1 equals org.
							if (_fb1_==_fad_._e27_ || _fb1_==_fad_._e28_) 
							{
								System.Drawing.PointF p2=plc;
								System.Drawing.PointF f=plc;
								if (draw_point2.X!=0 || draw_point2.Y!=0) p2=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
								if (draw_point3.X!=0 || draw_point3.Y!=0) f=new System.Drawing.PointF((float)(draw_point3.X*zoom+orig.X),(float)(draw_point3.Y*zoom+orig.Y));
								GalriVia.PointD o=new GalriVia.PointD(_faf_.X*zoom+orig.X,_faf_.Y*zoom+orig.Y);
								GalriVia.PointD org=new GalriVia.PointD(p2);
								GalriVia.PointD f1=new GalriVia.PointD(f);
								double phi=0;
								if (_fb1_==_fad_._e27_) f1=org;
								if (_fab_==EditMode._e1e_ || _fab_==EditMode._e1f_) 
								{
									if (_fab_==EditMode._e1e_) phi=90;
									else phi=360-Math.Atan2(org.Y-o.Y,org.X-o.X)/Math.PI*180;
									double x=GalriVia._c8a_._f157e_(1,-phi,org.X-o.X,org.Y-o.Y)+o.X;
									double y=GalriVia._c8a_._f157e_(0,-phi,org.X-o.X,org.Y-o.Y)+o.Y;
									org=new GalriVia.PointD(x,y);
									double px=GalriVia._c8a_._f157e_(1,-phi,f1.X-o.X,f1.Y-o.Y)+o.X;
									double py=GalriVia._c8a_._f157e_(0,-phi,f1.X-o.X,f1.Y-o.Y)+o.Y;
									f1=new GalriVia.PointD(px,py);
								}
								double x2=GalriVia._c8a_._f157e_(1,phi,org.X-o.X,f1.Y-o.Y)+o.X;
								double y2=GalriVia._c8a_._f157e_(0,phi,org.X-o.X,f1.Y-o.Y)+o.Y;
								double x1=GalriVia._c8a_._f157e_(1,phi,org.X-o.X,org.Y-o.Y)+o.X;
								double y1=GalriVia._c8a_._f157e_(0,phi,org.X-o.X,org.Y-o.Y)+o.Y;
								double x0=GalriVia._c8a_._f157e_(1,phi,0,f1.Y-o.Y)+o.X;
								double y0=GalriVia._c8a_._f157e_(0,phi,0,f1.Y-o.Y)+o.Y;
								graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(o.X),(float)(o.Y),(float)(x0),(float)(y0));
								graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(x1),(float)(y1),(float)(x2),(float)(y2));
								graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(x0),(float)(y0),(float)(x2),(float)(y2));
							}
						} 
						else if (_fab_==EditMode._e21_) 
						{
							// Draws o to the second point, then a horizontal segment at that
							// point's height to the X of the third point or cursor.
							System.Drawing.PointF p2=plc;
							System.Drawing.PointF f=plc;
							if (draw_point2.X!=0 || draw_point2.Y!=0) p2=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
							if (draw_point3.X!=0 || draw_point3.Y!=0) f=new System.Drawing.PointF((float)(draw_point3.X*zoom+orig.X),(float)(draw_point3.Y*zoom+orig.Y));
							GalriVia.PointD o=new GalriVia.PointD(_faf_.X*zoom+orig.X,_faf_.Y*zoom+orig.Y);
							GalriVia.PointD org=new GalriVia.PointD(p2);
							GalriVia.PointD f1=new GalriVia.PointD(f);
							graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(o.X),(float)(o.Y),(float)(org.X),(float)(org.Y));
							graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(org.X),(float)(org.Y),(float)(f1.X),(float)(org.Y));
						} 
						else if (_fab_==EditMode._e20_) if (_fb1_==_fad_._e27_ || _fb1_==_fad_._e28_ || _fb1_==_fad_._e29_) 
									{
										// Stages _e27_ and _e28_ draw two rays from o; stage _e29_
										// draws an arc whose radius is the distance from o to
										// draw_point4 or the cursor.
										System.Drawing.PointF p2=plc;
										System.Drawing.PointF f=plc;
										if (draw_point2.X!=0 || draw_point2.Y!=0) p2=new System.Drawing.PointF((float)(draw_point2.X*zoom+orig.X),(float)(draw_point2.Y*zoom+orig.Y));
										if (draw_point3.X!=0 || draw_point3.Y!=0) f=new System.Drawing.PointF((float)(draw_point3.X*zoom+orig.X),(float)(draw_point3.Y*zoom+orig.Y));
										GalriVia.PointD o=new GalriVia.PointD(_faf_.X*zoom+orig.X,_faf_.Y*zoom+orig.Y);
										GalriVia.PointD org=new GalriVia.PointD(p2);
										GalriVia.PointD f1=new GalriVia.PointD(f);
										if (_fb1_==_fad_._e27_) f1=org;
										if (_fb1_!=_fad_._e29_) 
										{
											graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(o.X),(float)(o.Y),(float)(org.X),(float)(org.Y));
											graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)(o.X),(float)(o.Y),(float)(f1.X),(float)(f1.Y));
										} 
										else 
										{
											try {
												System.Drawing.PointF p5=plc;
												if (draw_point4.X!=0 || draw_point4.Y!=0) p5=new System.Drawing.PointF((float)(draw_point4.X*zoom+orig.X),(float)(draw_point4.Y*zoom+orig.Y));
												GalriVia.PointD mouse=new GalriVia.PointD(p5);
												double rad=GalriVia._cd2_._f1b0a_(o,mouse);
												GalriVia._s18_ _s18_=new GalriVia._s18_(new GalriVia.PointD(o.X-rad,o.Y-rad),new GalriVia._s17_(2*rad,2*rad));
												if (_s18_.Height>0 && _s18_.Width>0) 
												{
													// Angles are brought into [0,360) and the end is
													// lifted above the start. Start 350 and end 10 give
													// f3 370 and sweep 20; a cursor at 0 still counts as
													// inside, while a cursor at 180 flips the sweep to
													// -340. _f14c_ and _f14d_ keep the start and sweep.
													double start=Math.Atan2(org.Y-o.Y,org.X-o.X)/Math.PI*180;
													double f3=Math.Atan2(f1.Y-o.Y,f1.X-o.X)/Math.PI*180;
													double cursor=Math.Atan2(mouse.Y-o.Y,mouse.X-o.X)/Math.PI*180;
													while (start<0) start+=360;
													while (f3<0) f3+=360;
													while (cursor<0) cursor+=360;
													if (f3<start) f3+=360;
													double l1=o.X+Math.Cos(start*Math.PI/180)*rad;
													double l2=o.Y+Math.Sin(start*Math.PI/180)*rad;
													graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)org.X,(float)org.Y,(float)l1,(float)l2);
													double l3=o.X+Math.Cos(f3*Math.PI/180)*rad;
													double l4=o.Y+Math.Sin(f3*Math.PI/180)*rad;
													graphics1.DrawLine(GalriVia._c81_._f14db_(System.Drawing.Color.Black),(float)f1.X,(float)f1.Y,(float)l3,(float)l4);
													double angle=f3-start;
													if (angle>180) {if (cursor>=f3-360 && cursor<=start || f3<=360 && cursor>=f3 && cursor<=start+360) angle= -(360-angle);} 
													else if (!(cursor>=start && cursor<=f3) && !(f3>=360 && start<=cursor+360 && cursor+360<=f3)) angle= -(360-angle);
													_f14c_=start;
													_f14d_=angle;
													graphics1.DrawArc(GalriVia._c81_._f14db_(System.Drawing.Color.Black),_s18_._f1456_(),(float)start,(float)angle);
												}
											} 
											catch {}
										}
									}
							
						// draw ptrack
						if (_fbc_!=null) 
						{
							// The outline of _fbc_ comes from _f15da_ at the current origin and
							// zoom and goes into _f131_, so it appears at the final flush.
							GalriVia._s18_ track_rect=_fbc_._f1539_._f15da_((double)orig.X,(double)orig.Y,zoom);
							_f131_._f1629_(p_highlight,track_rect);
						}
					}
					// draw selection rectangle
					if (_fa6_.Height!=0) 
					{
						// The selection rectangle is drawn whenever its height is non-zero. A
						// negative width or height is normalised; left 50 and width -20 at zoom 1
						// give X 30 and width 20. The normalised screen rectangle is stored in
						// _fa7_.
						GalriVia._s18_ sanlet=new GalriVia._s18_(_fa6_.Left*zoom,_fa6_.Top*zoom,_fa6_.Width*zoom,_fa6_.Height*zoom);
						System.Drawing.Rectangle bounds=sanlet._f1456_();
						bounds.Offset(orig);
						if (bounds.Width<0) 
						{
							bounds.X+=bounds.Width;
							bounds.Width= -bounds.Width;
						}
						if (bounds.Height<0) {
							bounds.Y+=bounds.Height;
							bounds.Height= -bounds.Height;
						}
						if (_fab_==EditMode._e7_) _f131_._f18c9_(b_highlight,bounds);
						_f131_._f1629_(p_highlight,bounds);
						_fa7_=bounds;
					}
					// draw components being placed
					if (_fab_==EditMode._e5_ && _fa4_!=null) {
						// Placed components are tested against the unshifted clip rectangle with
						// bounds already offset by orig and inflated by 4; their lines use their
						// own colour and thickness without layer overrides.
						System.Drawing.Rectangle clipRect=e.ClipRectangle;
						foreach (GalriVia.FTComponent ftc in _fa4_) 
						{
							try {
								System.Drawing.Rectangle r=ftc._f1539_._f15d8_((double)orig.X,(double)orig.Y,zoom);
								r.Inflate(4,4);
								if (clipRect.IntersectsWith(r)) 
								{
									if (backcolor_is_black) 
									{
										GalriVia.FTComponent._c8e_._c90_._c91_ flags=new GalriVia.FTComponent._c8e_._c90_._c91_(true,true,true,true,true,true,true);
										flags._f1190_=_f9f_._f1190_;
										flags._f150_=backcolor_is_black;
										ftc._f1539_.Draw(graphics1,zoom,orig,flags);
									} 
									else ftc._f1539_.Draw(graphics1,zoom,orig,_f9f_._f1190_);
								}
								foreach (GalriVia._ca3_ fiate_crome in ftc) 
								{
									GalriVia._c86_ lorry=fiate_crome.line;
									if (lorry!=null && lorry._f1539_.point!=null) 
									{
										for (int i=1;i<lorry._f1539_.point.Count;i++) 
										{
											GalriVia.PointD bmw=lorry.Point(i-1);
											GalriVia.PointD honda=lorry.Point(i);
											System.Drawing.Rectangle ferrari=new System.Drawing.Rectangle((int)((fiate_crome.Origin.X+5+Math.Min(bmw.X,honda.X))*zoom),(int)((fiate_crome.Origin.Y+5+Math.Min(bmw.Y,honda.Y))*zoom),(int)(Math.Abs(honda.X-bmw.X)*zoom),(int)(Math.Abs(honda.Y-bmw.Y)*zoom));
											ferrari.Inflate(3,3);
											if (clipRect.IntersectsWith(ferrari)) 
											{
												System.Drawing.Pen opel;
												if (backcolor_is_black && GalriVia._cd2_._f1b04_(lorry._f1539_.color,System.Drawing.Color.Black)) opel=GalriVia._c81_._f14db_(zoom,System.Drawing.Color.White,zoom*lorry._f1539_.thickness,lorry._f1539_.style);
												else opel=GalriVia._c81_._f14db_(zoom,lorry._f1539_.color,zoom*lorry._f1539_.thickness,lorry._f1539_.style);
												lorry.Draw(graphics1,opel,new GalriVia._s17_(fiate_crome.Origin.X+5,fiate_crome.Origin.Y+5),1,1,zoom,new System.Drawing.SizeF((System.Drawing.PointF)orig),-1,null);
												break;
											}
										}
									}
								}
							} 
							catch {}
						}
					}
					// flush buffer
					if (_f131_!=null) _f131_.Draw(graphics1,0,0);
					// Clearing after the flush keeps shapes from being painted again in the next
					// frame. The red dashed lines from _fa9_ and _faa_ are collected and flushed
					// as a separate batch, so they land above everything else.
					_f131_.Clear(true);
					if (_fa9_.Count>0 || _faa_.Count>0) 
					{
						foreach (GalriVia._s16_ imp in _fa9_) _f131_.AddLine(GalriVia._c81_._f14db_(System.Drawing.Color.Red,GalriVia.LineStyle.STY_DASH),(int)(imp._f189_.X*zoom+orig.X),(int)(imp._f189_.Y*zoom+orig.Y),(int)(imp.p2.X*zoom+orig.X),(double)(int)(imp.p2.Y*zoom+orig.Y));
						foreach (GalriVia._s16_ imp2 in _faa_) _f131_.AddLine(GalriVia._c81_._f14db_(System.Drawing.Color.Red,GalriVia.LineStyle.STY_DASH),(int)(imp2._f189_.X*zoom+orig.X),(int)(imp2._f189_.Y*zoom+orig.Y),(int)(imp2.p2.X*zoom+orig.X),(double)(int)(imp2.p2.Y*zoom+orig.Y));
						if (_f131_!=null) _f131_.Draw(graphics1,0,0);
						_f131_.Clear(true);
					}
					// Runs at the end of each pass that gets this far, still inside the style
					// lock.
					_ff8_._fbc3_();
				} catch {}
				finally { Monitor.Exit(style_lock); }
				// When _c81_._f1474_ is set the frame is drawn but not copied to the screen.
				// Render() targets the Graphics given to Allocate, which is the same e.Graphics
				// passed to Render(graphics).
				if (!GalriVia._c81_._f1474_) {
					dbg.Render();
					dbg.Render(graphics);
				}
			}
			catch {}
			finally { if (dbg!=null) dbg.Dispose(); }
			// Restores the default after the pass so no stale clip origin stays in _c81_; an early
			// return before _f1479_ was set skips this step.
			GalriVia._c81_._f1479_ = default(System.Drawing.Point);
		}

        #endregion
    }

}
