/*
 * Handles one mouse-move during a drag on the drawing form, choosing its work from the edit mode
 * in _fab_ and the sub-step in _fb1_. Drawing modes update one of four drag points. When _fa5_ is
 * set, the mode-specific handlers run: band selection, panning, wire segment and endpoint drags,
 * moving components (including handing them to another form under the pointer), reshaping lines
 * and polygons, resizing and rotating. Most handlers measure movement from _fa6_, feed it through
 * _f12b1_ to snap it, and store the returned pins in _fa9_ and _faa_. They then collect changed
 * rectangles (at most 200) and pass them to _ffe_ for repainting. Paths that do not return end
 * with a shared tail for modes _e8_ and _ef_, then _f231_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
	public partial class _c8_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Follows the mouse through whatever drag the current edit mode started. Every branch works in unzoomed
		/// drawing units, so sx and sy, which are panel pixels measured from the drag origin, are
		/// divided by _fa0_ before use. Any exception thrown anywhere in here is swallowed by the
		/// outer catch.
		/// </summary>
		void _f1d4_(object sender, MouseEventArgs e) {
			// pt0 is the pixel point the drag is measured from, so sx and sy are the pixel
			// distances the pointer has moved since then.
			Point pt0 = _ff3_;
			int sx = e.X - pt0.X;
			int sy = e.Y - pt0.Y;
			// These fields are reset on every move, so a branch that does not set them leaves them
			// cleared. _ff5_ is null unless a wire branch below picks one of _fc6_, _fc7_, _fcc_
			// or _fcd_. _fba_ restarts at the segment index _fb8_. _fd9_ and _fda_ start false
			// until a snap call sets them.
			_ff5_ = null;
			_fba_ = _fb8_;
			_fd9_ = _fda_ = false;

			try
			{
				_f222_();
				_f345_();

				// Modes in this list place a point of a shape being drawn. The point follows the
				// pointer and is adjusted by snapping, unless snapping is skipped.
				if(_fab_==EditMode._e11_ || _fab_==EditMode._e22_ || _fab_==EditMode.DrawPolyLine
					|| _fab_==EditMode.DrawRectangle || _fab_==EditMode.DrawCircle || _fab_==EditMode.DrawEllipse
					|| _fab_==EditMode._e12_ || _fab_==EditMode.DrawImage || _fab_==EditMode._e13_
					|| _fab_==EditMode._e14_ || _fab_==EditMode._e15_ || _fab_==EditMode._e16_
					|| _fab_==EditMode._ec_ || _fab_==EditMode._ed_ || _fab_==EditMode._ee_
					|| _fab_==EditMode._ef_ || _fab_==EditMode._e10_ || _fab_==EditMode._e1d_
					|| _fab_==EditMode._e1e_ || _fab_==EditMode._e1f_ || _fab_==EditMode._e20_
					|| _fab_==EditMode._e21_)
				{
					// dx and dy start at zero, so when snapping is skipped (mode _ec_ or Ctrl
					// held) the point is the raw pointer position in drawing units.
					double dx=0d,dy=0d;
					_f14b_(false);

					if(_fab_!=EditMode._ec_ && (Control.ModifierKeys & Keys.Control) != Keys.Control)
					{
						GalriVia._s16_[] snapPins, connectPins;
						// _f12b1_ receives the pixel offsets and _fa0_ and writes a correction
						// into dx and dy. When it returns true, new pin values built from each
						// returned pin are appended to _fa9_ and _faa_; null arrays are skipped.
						_fd9_=_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref dx,ref dy,out snapPins,out connectPins
							,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
						if(_fd9_) {
							if(snapPins!=null) {
								foreach(GalriVia._s16_ p in snapPins)
									_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
							}
							if(connectPins!=null) {
								foreach(GalriVia._s16_ p in connectPins)
									_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
							}
						}
					}

					// Modes _ec_, _ed_, _ee_ and _e10_ force the step to _e26_, so in them only
					// _faf_ follows the pointer, whatever step was stored before.
					if(_fab_==EditMode._ec_) _fb1_=_fad_._e26_;
					if(_fab_==EditMode._ed_ || _fab_==EditMode._ee_) _fb1_=_fad_._e26_;
					if(_fab_==EditMode._e10_) _fb1_=_fad_._e26_;

					// The current step picks which of _faf_, draw_point2, draw_point3 or
					// draw_point4 moves. For example, with _fa0_ 2, sx 40 and a snap correction dx
					// of 0.5, the chosen point's X becomes 20.5.
					if(_fb1_==_fad_._e26_)
						_faf_=new GalriVia.PointD(sx/_fa0_+dx,sy/_fa0_+dy);
					else if(_fb1_==_fad_._e27_)
						draw_point2=new GalriVia.PointD(sx/_fa0_+dx,sy/_fa0_+dy);
					else if(_fb1_==_fad_._e28_)
						draw_point3=new GalriVia.PointD(sx/_fa0_+dx,sy/_fa0_+dy);
					else if(_fb1_==_fad_._e29_)
						draw_point4=new GalriVia.PointD(sx/_fa0_+dx,sy/_fa0_+dy);

					// A partial repaint is requested only when one of the four points actually
					// moved; other steps leave the drawing untouched here.
					if(_fb1_==_fad_._e26_ || _fb1_==_fad_._e27_ || _fb1_==_fad_._e28_ || _fb1_==_fad_._e29_)
						_ffe_(false);
				}

				// In mode _e1b_ the whole form is invalidated on every move, even when _fa5_ is
				// false.
				if(_fab_==EditMode._e1b_)
					Invalidate();

				// The pointer's screen position is used to find which schematic form, if any, lies
				// under it. The component host lookup runs only when no schematic form was found,
				// so at most one of the two hosts is non-null.
				_c8_ schematicHost=_ff8_._fa76_(DrawPanel.PointToScreen(e.Location));

				_cf_ componentHost=null;
				if(schematicHost==null)
					componentHost=_ff8_._fa7c_(DrawPanel.PointToScreen(e.Location));

				// All handlers in this block need _fa5_. Without it, control goes straight to the
				// tail that handles modes _e8_ and _ef_.
				if(_fa5_)
				{
					if(_fab_==EditMode._e1b_)
					{
						// The rectangle in _fa6_ is resized only while the pointer is over this
						// same form. Its width and height become negative when the pointer is left
						// of or above the start.
						if(schematicHost==this)
						{
							_fa6_.Width=(int)(sx/_fa0_ - _fa6_.X);
							_fa6_.Height=(int)(sy/_fa0_ - _fa6_.Y);
							Invalidate();
						}
						// Mode _e1b_ always stops here, so the tail code and _f231_ are skipped
						// for it.
						return;
					}

					if(_fab_==EditMode._e1c_)
					{
						if(schematicHost==this)
						{
							// minX and minY are the pointer position in drawing units minus the
							// drag start, so they are the pan distance so far.
							double minX = e.X/_fa0_ - _fa6_.X;
							double minY = e.Y/_fa0_ - _fa6_.Y;
							// The new scroll position is (-_fd6_ - distance) * _fa0_. For example,
							// with _fa0_ 1, _fd6_.X -100, _fa6_.X 50 and e.X 70, the distance is
							// 20 and scroll.X is 80.
							GalriVia.PointD scroll =
								new GalriVia.PointD((-_fd6_.X-minX)*_fa0_,
								(-_fd6_.Y-minY)*_fa0_);
							// A negative scroll is clamped to zero. The drag start is then rebased
							// to the current pointer and _fd6_ is reloaded from _fd5_, so further
							// movement in that direction is measured from here instead of building
							// up past the edge.
							if(scroll.X < 0d) {
								scroll.X = 0d;
								_fa6_.X=(int)(e.X/_fa0_);
								_fd6_.X=_fd5_.X/_fa0_;
							}

							if(scroll.Y < 0d) {
								scroll.Y = 0d;
								_fa6_.Y=(int)(e.Y/_fa0_);
								_fd6_.Y=_fd5_.Y/_fa0_;
							}

							// _f10e_ applies the zoom and scroll. The panel is invalidated and
							// then Update forces the repaint at once, so panning does not lag
							// behind the pointer.
							_f10e_(_fa0_, scroll);
							DrawPanel.Invalidate();
							Update();
						}
						return;
					}

					// Mode _e7_ drags a selection band and marks each component it touches.
					if(_fab_==EditMode._e7_)
					{
						ArrayList redraw = new ArrayList();
						try
						{
							// sx and sy are clamped so the band never reaches under a visible
							// scroll bar or past the panel's top-left. For example, with panel
							// width 500, a 17-pixel vertical bar, pt0.X 400 and e.X 520, sx falls
							// from 120 to 83, and a negative sx becomes 0.
							int scrollWidth = DrawPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
							if(sx + pt0.X >= DrawPanel.Width - scrollWidth)
								sx = DrawPanel.Width - scrollWidth - pt0.X;
							if(sx < 0)
								sx = 0;
							int scrollHeight = DrawPanel.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0;
							if(sy + pt0.Y >= DrawPanel.Height - scrollHeight)
								sy = DrawPanel.Height - scrollHeight - pt0.Y;
							if(sy < 0)
								sy = 0;
						}
						catch {
						}

						// The clamped pixel offsets are stored back into _fa6_ in drawing units.
						// The band is then rebuilt in panel pixels by multiplying by _fa0_ and
						// offsetting by pt0, so it can be compared with bounds that _f15d7_
						// computes in the same pixel space.
						_fa6_.Width=(int)(sx/_fa0_ - _fa6_.X);
						_fa6_.Height=(int)(sy/_fa0_ - _fa6_.Y);
						GalriVia._s18_ band = new GalriVia._s18_(_fa6_.Left*_fa0_, _fa6_.Top*_fa0_, _fa6_.Width*_fa0_, _fa6_.Height*_fa0_);
						band.Offset(pt0);
						// A band dragged left or up has a negative size and is flipped to a
						// positive one. For example, X 100 and Width -30 becomes X 70 and Width
						// 30.
						if(band.Width < 0d) {
							band.X += band.Width;
							band.Width = -band.Width;
						}
						if(band.Height < 0d) {
							band.Y += band.Height;
							band.Height = -band.Height;
						}

						foreach(GalriVia.FTComponent y in _f9f_._f336_)
						{
							// Connectors and hidden components cannot be band-selected.
							if(y._f1579_==GalriVia._c8a_._f1577_.Connector || !y._f1539_.visible)
								continue;

							// A component with _f17ce_ set takes its layer from the object
							// returned by _f17ca_(). Layer 0 and values outside 1 to 255 are
							// skipped, as are layers marked not editable. A component with
							// children in _f17bd_ is also skipped when _f17cb_ rejects it against
							// the layer table.
							int layer = y._f17ce_ ? y._f17ca_()._f1539_.layer : y._f1539_.layer;
							if(layer == 0 || layer < 0 || layer > 255)
								continue;
							if(_f9f_.Layers[layer] != null && !_f9f_.Layers[layer].editable)
								continue;
							if(y._f17bd_ != null && y._f17bd_.Count > 0 && !y._f17cb_(_f9f_.Layers))
								continue;

							GalriVia._s18_ bounds = y._f1539_._f15d7_((double)pt0.X,(double)pt0.Y,_fa0_);
							bool changed = false;
							bool hit;
							// A rotated component is tested by its four turned corners through
							// _f1b15_. An unrotated one, as judged by _f1b01_ against 0, uses a
							// plain rectangle intersection.
							if(!GalriVia._cd2_._f1b01_(y._f1539_.rotation,0f)) {
								GalriVia.PointD[] corners = GalriVia._c8a_._f1581_(bounds,y._f1539_.rotation);
								hit = GalriVia._cd2_._f1b15_(corners,band);
							}
							else
								hit = band.IntersectsWith(bounds);

							// A hit moves Normal to _f3d5_ and Selected to _f3d6_, and its
							// children from _f183e_() get the same state. A component already in
							// one of those two states is not counted as changed, so it is not
							// added for repainting again.
							if(hit) {
								if(y._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal) {
									y._f1539_.state=GalriVia.FTComponent._c8e_.State._f3d5_;
									foreach(GalriVia.FTComponent child in y._f183e_())
										child._f1539_.state=GalriVia.FTComponent._c8e_.State._f3d5_;
									changed = true;
								}
								else if(y._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected) {
									y._f1539_.state=GalriVia.FTComponent._c8e_.State._f3d6_;
									foreach(GalriVia.FTComponent child in y._f183e_())
										child._f1539_.state=GalriVia.FTComponent._c8e_.State._f3d6_;
									changed = true;
								}
							}
							else if(y._f1539_.state==GalriVia.FTComponent._c8e_.State._f3d5_) {
								object owner = y._f17e3_;
								if(owner==null || !(owner is GalriVia.FTComponent) && !(owner is GalriVia._ca3_))
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Normal;
								else if(owner is GalriVia.FTComponent && ((GalriVia.FTComponent)owner)._f1539_.state!=GalriVia.FTComponent._c8e_.State._f3d5_)
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Normal;
								else if(owner is GalriVia._ca3_ && ((GalriVia._ca3_)owner).component._f1539_.state!=GalriVia.FTComponent._c8e_.State._f3d5_)
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Normal;
								changed = y._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal;
							}
							else if(y._f1539_.state==GalriVia.FTComponent._c8e_.State._f3d6_) {
								object owner = y._f17e3_;
								if(owner==null || !(owner is GalriVia.FTComponent) && !(owner is GalriVia._ca3_))
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Selected;
								else if(owner is GalriVia.FTComponent && ((GalriVia.FTComponent)owner)._f1539_.state!=GalriVia.FTComponent._c8e_.State._f3d6_)
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Selected;
								else if(owner is GalriVia._ca3_ && ((GalriVia._ca3_)owner).component._f1539_.state!=GalriVia.FTComponent._c8e_.State._f3d6_)
									y._f1539_.state=GalriVia.FTComponent._c8e_.State.Selected;
								changed = y._f1539_.state==GalriVia.FTComponent._c8e_.State.Selected;
							}

							// Components of type _e6a_ pass their new state on through _f17da_.
							if(y._f1579_==GalriVia._c8a_._f1577_._e6a_)
								y._f17da_(y._f1539_.state);
							// At most 200 rectangles are collected. Beyond that, further changed
							// components are not added, and the list only feeds the partial
							// repaint below.
							if(changed && redraw.Count < 200)
								redraw.Add(y._f1539_._f15da_());
						}

						// Only a thin ring along the old band (_fa7_) and the new band is
						// invalidated. Each is shrunk by 2 pixels to form their shared interior,
						// then grown to 2 pixels beyond its edge, and the interior is removed. For
						// example, a band at (10,10,100,50) repaints the 4-pixel strip between
						// (12,12,96,46) and (8,8,104,54).
						Rectangle oldBand = _fa7_;
						Rectangle newBand = band._f1456_();
						oldBand.Inflate(-2,-2);
						newBand.Inflate(-2,-2);
						Region inner = new Region(newBand);
						inner.Intersect(oldBand);
						oldBand.Inflate(4,4);
						newBand.Inflate(4,4);
						Region outline = new Region(newBand);
						outline.Union(oldBand);
						outline.Exclude(inner);
						Invalidate(outline);

						// Components whose state changed are repainted through _ffe_ as well as
						// the band outline; when none changed, only the outline is invalidated.
						if(redraw.Count > 0)
							_ffe_((GalriVia._s18_[])redraw.ToArray(typeof(GalriVia._s18_)),true);
						return;
					}

					// For every mode still unhandled, a pointer outside every host ends the move
					// here. If this form is the one registered in _ff8_._f9ba_, _f12c9_ is called
					// on its _f9f_, as happens when a drag-out starts.
					if(schematicHost==null && componentHost==null)
					{
						if(_ff8_._f9ba_==this)
							_f9f_._f12c9_();
						_ffe_(false);
						return;
					}

					// Mode _e3_ drags a segment of wire _fb7_. The segment index is _fb8_, and
					// _fc1_ and _fc2_ are the handle components whose first port is used.
					if(_fab_==EditMode._e3_)
					{
						if(_fb7_!=null)
						{
							// Over a different form that shares this _f9f_ and whose _ffa_() is
							// false, the whole drag state is handed to that form through _ffd_ and
							// mouse capture moves there. This form then clears its state and goes
							// back to _e0_.
							if(schematicHost!=null && schematicHost!=this && !schematicHost._ffa_() && schematicHost._f9f_==_f9f_)
							{
								SetCapture(false);
								schematicHost._ffd_(_fab_,_fb1_,_fb7_,_fb8_,_fc1_,_fc2_,new Point(_fa6_.X,_fa6_.Y));
								schematicHost.SetCapture(true);

								_fc1_=_fc2_=null;
								_fb4_=null;
								_fb5_=null;
								_fab_=EditMode._e0_;
								_fb1_=_fad_._e0_;
								_ffe_(true);
								return;
							}

							// side is read from _fc1_'s first port after _f1876_ has run on it,
							// and it is passed to the port search so the search can take that
							// value into account.
							GalriVia._c8a_._f1578_ side = GalriVia._c8a_._f1578_.NA;
							if(_fc1_!=null) {
								_fc1_._f1539_.Layers[0]._f16d5_[0]._f1876_();
								side = _fc1_._f1539_.Layers[0]._f16d5_[0]._f102f_;
							}
							if(_fc2_!=null)
								_fc2_._f1539_.Layers[0]._f16d5_[0]._f1876_();

							// The first choice is a port under the pointer. When _f1cb_ finds one,
							// the segment's handle is placed next to the dragged segment and
							// joined to that port; when it finds none, the code below tries a line
							// instead.
							GalriVia._ca3_ target = _f1cb_(sx/_fa0_,sy/_fa0_,true,true,side);
							if(target!=null)
							{
								_fb7_._f1572_();
								if(_fc1_!=null)
								{
									try
									{
										GalriVia._ca3_ startPort = _fc1_._f1539_.Layers[0]._f16d5_[0];
										double originX = _fa6_.X;
										double originY = _fa6_.Y;
										// When the segment is vertical (equal X at _fb8_ and
										// _fb8_-1), the handle keeps the segment's X and takes its
										// Y from the drag start. Otherwise it keeps the segment's
										// Y. Segment 0, or a start with no previous point, uses
										// the drag start on both axes.
										if(target._f185b_) {
											target._f1876_();
											if(_fb8_ > 0) {
												if(GalriVia._cd2_._f1b01_(_fb7_.Point(_fb8_).X,_fb7_.Point(_fb8_-1).X))
													_fc1_._f1539_.origin = new GalriVia.PointD(_fb7_.connector.Origin.X + _fb7_.Point(_fb8_).X - 1d, originY - 6d);
												else
													_fc1_._f1539_.origin = new GalriVia.PointD(originX - 6d, _fb7_.connector.Origin.Y + _fb7_.Point(_fb8_).Y - 1d);
											}
											else
												_fc1_._f1539_.origin = new GalriVia.PointD(originX - 6d, originY - 6d);

											// _f1878_ joins the target port to the handle's first
											// port. It also gets _fb7_ and _fb8_, the status-text
											// callback, the grid from _f9e0_, and either 1 or
											// _f11e5_ depending on _f11e6_. _ff5_ is then set to
											// _fc6_ for a joined port and to _fc7_ for one whose
											// _f185b_ is false.
											target._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),_f9f_,startPort,true,(GalriVia._c86_)null,0,_fb7_,_fb8_
												,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_
												,_f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
											target.line._f1573_();
											_ff5_ = _fc6_;
										}
										else
											_ff5_ = _fc7_;
									}
									finally
									{
										// Placing and joining run inside try and finally, so the
										// form is repainted even when _f1878_ throws.
										_ffe_(true);
									}
								}
								// A port target always ends the move here, even when there is no
								// handle in _fc1_ to join.
								return;
							}

							int hookIndex = 0;
							// The second choice is another line under the pointer. _f1c6_ returns
							// it and the segment index hit in hookIndex; a hit on the dragged wire
							// itself is ignored.
							GalriVia._c86_ hitLine = _f1c6_(sx/_fa0_,sy/_fa0_,out hookIndex,true,_fb7_,_fb7_.connector._f102f_);
							if(hitLine!=null && hitLine!=_fb7_)
							{
								_fb7_._f1572_();
								double handleX=0d,handleY=0d;
								_f14b_(false);
								if((Control.ModifierKeys & Keys.Control) != Keys.Control)
								{
									GalriVia._s16_[] snapPins, connectPins;
									if(_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref handleX,ref handleY,out snapPins,out connectPins
										,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_)) {
										if(snapPins!=null) {
											foreach(GalriVia._s16_ p in snapPins)
												_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
										}
										if(connectPins!=null) {
											foreach(GalriVia._s16_ p in connectPins)
												_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
										}
									}
								}
								// The handle's place is the snapped pointer in drawing units,
								// shifted by -6 on each axis, the same offset used for the ports
								// below.
								handleX += sx/_fa0_ - 6d;
								handleY += sy/_fa0_ - 6d;

								if(_fc1_!=null && _fc2_!=null)
								{
									try
									{
										GalriVia._ca3_ firstPort = _fc1_._f1539_.Layers[0]._f16d5_[0];
										GalriVia._ca3_ secondPort = _fc2_._f1539_.Layers[0]._f16d5_[0];
										double originX = _fa6_.X;
										double originY = _fa6_.Y;
										if(_fb8_ > 0) {
											if(GalriVia._cd2_._f1b01_(_fb7_.Point(_fb8_).X,_fb7_.Point(_fb8_-1).X))
												_fc1_._f1539_.origin = new GalriVia.PointD(_fb7_.connector.Origin.X + _fb7_.Point(_fb8_).X - 1d, originY - 6d);
											else
												_fc1_._f1539_.origin = new GalriVia.PointD(originX - 6d, _fb7_.connector.Origin.Y + _fb7_.Point(_fb8_).Y - 1d);
										}
										else
											_fc1_._f1539_.origin = new GalriVia.PointD(originX - 6d, originY - 6d);

										// The second handle is placed on the hit line's segment by
										// the same vertical-or-horizontal rule used for the first
										// handle, or at the snapped pointer when hookIndex is 0.
										if(hookIndex > 0) {
											if(GalriVia._cd2_._f1b01_(hitLine.Point(hookIndex).X,hitLine.Point(hookIndex-1).X))
												_fc2_._f1539_.origin = new GalriVia.PointD(hitLine.connector.Origin.X + hitLine.Point(hookIndex).X - 1d, handleY);
											else
												_fc2_._f1539_.origin = new GalriVia.PointD(handleX, hitLine.connector.Origin.Y + hitLine.Point(hookIndex).Y - 1d);
										}
										else
											_fc2_._f1539_.origin = new GalriVia.PointD(handleX, handleY);

										// When the two handles are within 5 units on an axis, the
										// first handle takes the second's coordinate. For example,
										// X values 100 and 103.5 both become 103.5, so the join
										// does not leave a tiny jog.
										if(Math.Abs(_fc1_._f1539_.origin.X - _fc2_._f1539_.origin.X) < 5d)
											_fc1_._f1539_.origin.X = _fc2_._f1539_.origin.X;
										if(Math.Abs(_fc1_._f1539_.origin.Y - _fc2_._f1539_.origin.Y) < 5d)
											_fc1_._f1539_.origin.Y = _fc2_._f1539_.origin.Y;

										// The second handle's port is joined to the first's, with
										// the hit line and its segment index passed in as well as
										// the dragged wire and its segment.
										secondPort._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),_f9f_,firstPort,true,hitLine,hookIndex,_fb7_,_fb8_
											,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_
											,_f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
										secondPort.line._f1573_();
										_ff5_ = _fc6_;
									}
									finally
									{
										_ffe_(true);
									}
								}
								return;
							}

							// With neither a port nor a line under the pointer, the segment itself
							// is moved sideways.
							if(_fc1_!=null)
								_fc1_._f1539_.Layers[0]._f16d5_[0]._f1876_();

							double moveX = sx/_fa0_ - _fa6_.X;
							double moveY = sy/_fa0_ - _fa6_.Y;
							_f14b_(false);
							if((Control.ModifierKeys & Keys.Control) != Keys.Control)
							{
								// For snapping, the segment's two end points are passed as one
								// _s16_, so the whole segment can snap rather than only the
								// pointer.
								GalriVia.PointD segStart = _fb7_._f1545_(_fb8_-1);
								GalriVia.PointD segEnd = _fb7_._f1545_(_fb8_);
								GalriVia._s16_[] snapPins, connectPins;
								if(_f9f_._f12b1_(new GalriVia._s16_(segStart,segEnd),ref moveX,ref moveY,out snapPins,out connectPins
									,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_)) {
									if(snapPins!=null) {
										foreach(GalriVia._s16_ p in snapPins)
											_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
									}
									if(connectPins!=null) {
										foreach(GalriVia._s16_ p in connectPins)
											_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
									}
								}
							}

							// The point array is cloned so it can be changed while _f152b_ still
							// holds the original positions, which are reused for the end points
							// below.
							if(_fb7_.connector!=null)
							{
								_fba_ = _fb8_;
								try
								{
									GalriVia.PointD[] points = (GalriVia.PointD[])_fb7_._f1539_._f152b_.Clone();
									double x0 = points[_fb8_-1].X;
									double y0 = points[_fb8_-1].Y;
									double x1 = points[_fb8_].X;
									double y1 = points[_fb8_].Y;
									// A segment is treated as vertical when it spans more in Y
									// than in X. A vertical segment moves only in X and a
									// horizontal one only in Y. For example, (0,0)-(0,50) with
									// moveX 10 becomes (10,0)-(10,50).
									bool vertical = Math.Abs(y0 - y1) > Math.Abs(x0 - x1);
									bool moved = false;
									if(vertical && moveX != 0d) {
										if(_fb8_ >= 1 && _fb8_ <= points.Length - 1) {
											points[_fb8_-1].X += moveX;
											points[_fb8_].X += moveX;
											moved = true;
										}
									}
									else if(!vertical && moveY != 0d && _fb8_ >= 1 && _fb8_ <= points.Length - 1) {
										points[_fb8_-1].Y += moveY;
										points[_fb8_].Y += moveY;
										moved = true;
									}

									// The line's points are replaced by the edited clone. When the
									// first segment was dragged, the original first point is put
									// back in front so the wire's end stays where it was, and
									// _fba_ is raised by one to keep pointing at the dragged
									// point. When the last segment was dragged, the original last
									// point is added. For example, 3 points with _fb8_ 2 become 4.
									if(moved || _fb7_._f1539_.point.Count != points.Length) {
										List<GalriVia.PointD> linePoints = _fb7_._f1539_.point;
										linePoints.Clear();
										linePoints.AddRange(points);
										if(_fb8_ == 1 && _fb8_ <= points.Length - 1) {
											_fba_++;
											linePoints.Insert(0, _fb7_._f1539_._f152b_[0]);
										}
										if(_fb8_ >= 1 && _fb8_ == points.Length - 1)
											linePoints.Add(_fb7_._f1539_._f152b_[_fb7_._f1539_._f152b_.Length - 1]);
									}
								}
								finally
								{
									// _ff5_ is set to _fcc_ when the segment at _fba_ is vertical
									// and to _fcd_ otherwise. This applies only when _fba_ is a
									// valid index.
									if(_fba_ > 0 && _fba_ < _fb7_._f1539_.point.Count) {
										if(GalriVia._cd2_._f1b01_(_fb7_.Point(_fba_).X,_fb7_.Point(_fba_-1).X))
											_ff5_ = _fcc_;
										else
											_ff5_ = _fcd_;
									}
									// _f1553_ can change the point list, so the dragged point is
									// saved first and looked up again afterwards. Its new index is
									// stored in _fba_ and _f8dd_. When no point equals it, _fba_
									// keeps its previous value.
									GalriVia.PointD dragged = _fb7_.Point(_fba_);
									_fb7_._f1553_();
									int index = 0;
									foreach(GalriVia.PointD pt in _fb7_._f1539_.point) {
										if(GalriVia._cd2_._f1b01_(pt,dragged)) {
											_fba_ = index;
											_fb7_._f1539_._f8dd_ = index;
											break;
										}
										index++;
									}
									// The component in _f150e_ and each attached component still
									// present in _f336_ are moved through _f224_ by the whole
									// moveX and moveY.
									if(_fba_ < _fb7_._f1539_.point.Count) {
										if(_fb7_._f150e_!=null)
											_f224_(moveX,moveY,_fb7_._f150e_);
										foreach(GalriVia.FTComponent._c97_ attached in _fb7_._f17e4_) {
											try {
												if(attached._f17b8_!=null && _f9f_._f336_.Contains(attached._f17b8_))
													_f224_(moveX,moveY,attached._f17b8_);
											}
											catch {
											}
										}
									}
									_ffe_(true);
								}
							}
						}
						// Mode _e3_ always stops here, including when _fb7_ is null.
						return;
					}

					if(_fab_==EditMode._e4_ || _fab_==EditMode._e6_ || _fab_==EditMode._e8_)
					{
						ArrayList redraw = new ArrayList();
						bool dragOut = false;
						// A drag-out starts only in mode _e4_ with nothing already held in _fa4_.
						// It starts when Shift is held, or when the pointer is over another
						// schematic form or a component host whose _ffa_() is false.
						if(_fab_==EditMode._e4_ && _fa4_==null) {
							if((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
								dragOut = true;
							else {
								if(schematicHost!=null && schematicHost!=this && !schematicHost._ffa_())
									dragOut = true;
								if(componentHost!=null && !componentHost._ffa_())
									dragOut = true;
							}
						}

						if(dragOut)
						{
							// The components returned by _f12d9_() become the drag-out set, and
							// this form is registered in _ff8_._f9ba_. Because _fab_ is now _e5_,
							// the _e5_ handler further down runs during this same event.
							_fa4_ = _f9f_._f12d9_();
							_ff8_._f9ba_ = this;
							_f9f_._f12c9_();
							_f14b_(false);
							_fab_ = EditMode._e5_;
						}
						else
						{
							using(CreateGraphics())
							{
								GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1439_();
								GalriVia._c5f_._c60_<GalriVia.FTComponent> snapList = _f9f_._f1440_(-1);
								// With exactly one selected component (from _f1439_), a port or
								// wire drag in progress and no auto_move_sel_line, the component
								// is not moved. It, its _f150e_ component and its attached
								// components are reset to _f15a6_, the base position the move code
								// adds offsets to, and its wires are rerouted.
								if(selected.Count == 1 && auto_move_sel_line == null && (_fb6_!=null || _fb7_!=null))
								{
									GalriVia.FTComponent comp = selected[0];
									_f22f_(comp,redraw);
									comp._f1539_.origin = comp._f1539_._f15a6_;
									try {
										if(comp._f150e_!=null)
											comp._f150e_._f1539_.origin = comp._f150e_._f1539_._f15a6_;
										foreach(GalriVia.FTComponent._c97_ attached in comp._f17e4_)
											if(attached._f17b8_!=null)
												attached._f17b8_._f1539_.origin = attached._f17b8_._f1539_._f15a6_;
									}
									catch {
									}
									foreach(GalriVia._ca3_ port in comp) {
										// A port with no routed line falls back to the port at the
										// other end of its connection, so wires owned by the far
										// end are rerouted too.
										GalriVia._ca3_ wire = port;
										if(wire.line==null || wire.line._f1539_.point==null)
											if(wire.connection!=null)
												wire = wire.connection;
										if(wire.line!=null && wire.line._f1539_.point!=null) {
											wire.line._f1572_();
											wire.line._f154c_(redraw);
										}
									}
								}
								else
								{
									selected = _f9f_._f1438_();
									double moveX = sx/_fa0_ - _fa6_.X;
									double moveY = sy/_fa0_ - _fa6_.Y;
									// Movement starts only after the pointer has gone more than 2
									// pixels on either axis. For example, with _fa0_ 2, moveX 0.8
									// is 1.6 pixels and the method returns, while moveX 1.2 is 2.4
									// pixels. _fe2_ is never cleared here, so after that first
									// large move every small move is applied too.
									if(Math.Abs(moveX*_fa0_) > 2d || Math.Abs(moveY*_fa0_) > 2d)
										_fe2_ = true;
									if(!_fe2_)
										return;

									// The current pin markers are added to the repaint list, with
									// 1 unit of padding, before snapping refills the pin lists, so
									// their old places are redrawn.
									foreach(GalriVia._s16_ p in _fa9_) {
										GalriVia._s18_ pRect = new GalriVia._s18_(p._f189_,p.p2);
										pRect.Inflate(1d,1d);
										redraw.Add(pRect);
									}
									foreach(GalriVia._s16_ p in _faa_) {
										GalriVia._s18_ pRect = new GalriVia._s18_(p._f189_,p.p2);
										pRect.Inflate(1d,1d);
										redraw.Add(pRect);
									}

									_f14b_(false);
									if(selected.Count > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control)
									{
										// Only components with _f17e2_ set are used to snap. When
										// none of them has it, the whole _f1440_(-1) list is used.
										GalriVia._c5f_._c60_<GalriVia.FTComponent> snappable = new GalriVia._c5f_._c60_<GalriVia.FTComponent>(snapList.Count, snapList._f1190_);
										foreach(GalriVia.FTComponent c1 in snapList)
											if(c1._f17e2_) snappable.Add(c1);
										if(snappable.Count > 0) snapList = snappable;

										GalriVia._s16_[] snapPins, connectPins;
										bool snapped = _f9f_._f12b1_(snapList,ref moveX,ref moveY,out snapPins,out connectPins
											,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
										// The pointer's position in drawing units is cut to 4
										// decimal places by taking away the rest from the move,
										// rounding toward zero. For example, sx 7 and _fa0_ 3 give
										// 2.333333…, and about 0.0000333 is taken away.
										moveX -= (sx/_fa0_*10000d - (int)(sx/_fa0_*10000d))/10000d;
										moveY -= (sy/_fa0_*10000d - (int)(sy/_fa0_*10000d))/10000d;
										if(snapped) {
											if(snapPins!=null) {
												foreach(GalriVia._s16_ p in snapPins) {
													GalriVia._s18_ pRect = new GalriVia._s18_(p._f189_,p.p2);
													pRect.Inflate(1d,1d);
													redraw.Add(pRect);
													_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
												}
											}
											if(connectPins!=null) {
												foreach(GalriVia._s16_ p in connectPins) {
													GalriVia._s18_ pRect = new GalriVia._s18_(p._f189_,p.p2);
													pRect.Inflate(1d,1d);
													redraw.Add(pRect);
													_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
												}
											}
										}
									}

									// The old bounds of each selected component go into the
									// repaint list before it moves, as long as the list has fewer
									// than 200 entries.
									foreach(GalriVia.FTComponent c in selected) {
										GalriVia._s18_ bounds = c._f1539_._f15da_();
										bounds.Inflate(1d,1d);
										if(redraw.Count < 200)
											redraw.Add(bounds);
										_f22f_(c,redraw);
									}

									ArrayList movedPorts = new ArrayList();
									double grid = _ff8_._fa5f_._f9e0_(_f9f_._f1190_);
									foreach(GalriVia.FTComponent c in selected)
									{
										GalriVia.PointD oldOrigin = c._f1539_.origin;
										// The new origin is the base position plus the move. It is
										// rounded to 2 decimals when it already matches that to 8
										// decimals, which removes floating-point noise: 10.1 plus
										// 0.2 gives 10.299999999999999, which becomes 10.3.
										double newX = c._f1539_._f15a6_.X + moveX;
										double newY = c._f1539_._f15a6_.Y + moveY;
										double roundedX = Math.Round(newX,2);
										double roundedY = Math.Round(newY,2);
										if(Math.Round(newX,8) == roundedX) newX = roundedX;
										if(Math.Round(newY,8) == roundedY) newY = roundedY;
										// When the grid flag is set in _f9e3_, a coordinate within
										// 0.0001 of a grid multiple is set to exactly that
										// multiple. For example, with a grid of 2.5, 7.50004
										// becomes 7.5.
										if((_ff8_._fa5f_._f9e3_ & GalriVia._c5f_._f119b_.Grid) == GalriVia._c5f_._f119b_.Grid)
										{
											if(Math.Abs(Math.Round(newX/grid)*grid-newX)<0.0001)
												newX = Math.Round(newX/grid)*grid;
											if(Math.Abs(Math.Round(newY/grid)*grid-newY)<0.0001)
												newY = Math.Round(newY/grid)*grid;
										}
										c._f1539_.origin = new GalriVia.PointD(newX,newY);

										double offsetX = c._f1539_.origin.X - oldOrigin.X;
										double offsetY = c._f1539_.origin.Y - oldOrigin.Y;
										GalriVia._s18_ newBounds = c._f1539_._f15da_();
										newBounds.Inflate(1d,1d);
										newBounds.Offset(offsetX,offsetY);
										if(redraw.Count < 200) {
											redraw.Add(newBounds);
											_f22f_(c,redraw);
										}

										// A wire end is dragged with the component only when the
										// component at the far end is Normal, or when the wire
										// belongs to the far port and that port's component is
										// Normal. A wire between two moving components is not
										// dragged twice. Ports whose wires move are collected for
										// _f22d_.
										foreach(GalriVia._ca3_ port in c)
										{
											GalriVia._ca3_ wire = port;
											if(wire.line==null || wire.line._f1539_.point==null)
												if(wire.connection!=null)
													wire = wire.connection;
											if(wire.line!=null && wire.line._f1539_.point!=null)
											{
												GalriVia._ca3_ other = wire.connection;
												if(other!=null)
													if(other.component._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal
														|| port!=wire && wire.component._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal) {
														wire._f1888_(port,moveX,moveY);
														movedPorts.Add(port);
													}
												if(redraw.Count < 200)
													wire.line._f154c_(redraw);
											}
										}

										// Wire labels listed in an _e6f_ component's wire list are
										// kept beside the component. A box wider than it is tall
										// is treated as horizontal.
										if(c._f1579_==GalriVia._c8a_._f1577_._e6f_)
										{
											GalriVia._s18_ box = c._f1539_._f15da_();
											double left = box.Left;
											double right = box.Right;
											double top = box.Top;
											double bottom = box.Bottom;

											if(c._e6f_!=null && c._e6f_.wires!=null) {
												foreach(GalriVia.FTComponent._c9e_._c9f_ wireInfo in c._e6f_.wires) {
													GalriVia._c86_ wireLine = _f9f_._f1c6_(wireInfo._f8dc_);
													if(wireLine!=null && wireLine._f150e_!=null) {
														double labelX = wireLine._f150e_._f1539_.origin.X;
														double labelY = wireLine._f150e_._f1539_.origin.Y;
														double labelWidth = wireLine._f150e_._f1539_.extent.Width;
														double labelHeight = wireLine._f150e_._f1539_.extent.Height;
														double newLabelX = wireLine._f150e_._f1539_._f15a6_.X + moveX;
														double newLabelY = wireLine._f150e_._f1539_._f15a6_.Y + moveY;

														bool horizontal = box.Width > box.Height;

														// overlaps becomes false when the label's new place
														// would fall completely outside the span between the
														// wire's two end centres, on the axis across the
														// box.
														bool overlaps = true;
														GalriVia._ca3_ start = wireLine.connector;
														GalriVia._ca3_ end = wireLine.connector.connection;
														if(start!=null && end!=null) {
															double minX = Math.Min(start.Center.X,end.Center.X);
															double maxX = Math.Max(start.Center.X,end.Center.X);
															double minY = Math.Min(start.Center.Y,end.Center.Y);
															double maxY = Math.Max(start.Center.Y,end.Center.Y);
															if(!horizontal && (newLabelX+labelWidth < minX || newLabelX > maxX))
																overlaps = false;
															if(horizontal && (newLabelY+labelHeight < minY || newLabelY > maxY))
																overlaps = false;
														}
														// A label whose range along the box's long side
														// reaches within 5 units of the box follows the move
														// on the cross axis only. Any other label goes back
														// to its base position _f15a6_.
														if(overlaps && horizontal && labelX + labelWidth + 5d > left && labelX - 5d < right)
															wireLine._f150e_._f1539_.origin.Y = newLabelY;
														else if(overlaps && !horizontal && labelY + labelHeight + 5d > top && labelY - 5d < bottom)
															wireLine._f150e_._f1539_.origin.X = newLabelX;
														else
															wireLine._f150e_._f1539_.origin = wireLine._f150e_._f1539_._f15a6_;
													}
												}
											}
										}
									}

									// _f22d_ receives the repaint list and the ports whose wires
									// moved.
									_f22d_(redraw,movedPorts);
								}
							}
						}
						// Every path through the move block ends here, so a drag-out that has just
						// started also repaints, with an empty list.
						_ffe_((GalriVia._s18_[])redraw.ToArray(typeof(GalriVia._s18_)),true);
					}

					if(_fab_==EditMode._e5_ && _fa4_!=null)
					{
						// Returning to this form without Shift, while the registered form shares
						// this _f9f_, cancels the drag-out and goes back to an ordinary move in
						// _e4_.
						if((Control.ModifierKeys & Keys.Shift) != Keys.Shift && schematicHost==this
							&& _ff8_._f9ba_!=null && _ff8_._f9ba_._f9f_==_f9f_)
						{
							_fa4_ = null;
							_ff8_._f9ba_ = null;
							_fab_ = EditMode._e4_;
							_ffe_(true);
							return;
						}

						if(schematicHost!=null && schematicHost!=this && !schematicHost._ffa_())
						{
							SetCapture(false);
							_fab_ = EditMode._e0_;
							// The drag-out set is handed to the other form. The start point is
							// divided by this drawing's _f1190_, so with _fa6_.X 50 and _f1190_ 2
							// the form receives 25. The flag says whether the step was _e2b_.
							// Capture moves there and this form goes idle.
							schematicHost._ffb_(_fa4_,new Point((int)(_fa6_.X/_f9f_._f1190_),(int)(_fa6_.Y/_f9f_._f1190_))
								,_f9f_._f1190_
								,_fb1_==_fad_._e2b_);
							schematicHost.SetCapture(true);
							_fa4_ = null;
							_ffe_(true);
							return;
						}

						// A component host gets the same hand-over without the step flag.
						if(componentHost!=null && !componentHost._ffa_())
						{
							SetCapture(false);
							componentHost._ffb_(_fa4_,new Point((int)(_fa6_.X/_f9f_._f1190_),(int)(_fa6_.Y/_f9f_._f1190_))
								,_f9f_._f1190_);
							componentHost.SetCapture(true);
							_fa4_ = null;
							_ffe_(true);
							return;
						}

						// While the pointer is still over this form, the drag-out set is shown
						// moving here, using the same snapping, 4-decimal cut and wire rule as the
						// ordinary move above.
						GalriVia._c5f_._c60_<GalriVia.FTComponent> moving = _fa4_;
						if(moving!=null && moving.Count>0)
						{
							double moveX = sx/_fa0_ - _fa6_.X;
							double moveY = sy/_fa0_ - _fa6_.Y;

							_f14b_(false);
							if(moving.Count > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control) {
								GalriVia._c5f_._c60_<GalriVia.FTComponent> flist = new GalriVia._c5f_._c60_<GalriVia.FTComponent>(moving);
								GalriVia._c5f_._c60_<GalriVia.FTComponent> snappable = new GalriVia._c5f_._c60_<GalriVia.FTComponent>(flist.Count, flist._f1190_);
								foreach(GalriVia.FTComponent c1 in flist)
									if(c1._f17e2_) snappable.Add(c1);
								if(snappable.Count > 0) flist = snappable;

								GalriVia._s16_[] snapPins, connectPins;
								bool snapped = _f9f_._f12b1_(flist,ref moveX,ref moveY,out snapPins,out connectPins
									,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
								moveX -= (sx/_fa0_*10000d - (int)(sx/_fa0_*10000d))/10000d;
								moveY -= (sy/_fa0_*10000d - (int)(sy/_fa0_*10000d))/10000d;
								if(snapped) {
									if(snapPins!=null) {
										foreach(GalriVia._s16_ p in snapPins)
											_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
									}
									if(connectPins!=null) {
										foreach(GalriVia._s16_ p in connectPins)
											_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
									}
								}
							}

							foreach(GalriVia.FTComponent c in moving)
							{
								c._f1539_.origin = c._f1539_._f15a6_ + new GalriVia._s17_(moveX,moveY);
								foreach(GalriVia._ca3_ port in c)
								{
									GalriVia._ca3_ wire = port;
									if(wire.line==null || wire.line._f1539_.point==null)
										if(wire.connection!=null)
											wire = wire.connection;
									if(wire.line!=null && wire.line._f1539_.point!=null)
									{
										GalriVia._ca3_ other = wire.connection;
										if(other!=null)
											if(other.component._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal
												|| port!=wire && wire.component._f1539_.state==GalriVia.FTComponent._c8e_.State.Normal)
												wire._f1888_(port,moveX,moveY);
									}
								}
							}
						}
						// There is no repaint list here, so the whole form is invalidated and
						// repainted at once.
						Invalidate();
						Update();
					}

					// Modes _e2_, _e6_ and _ef_ drag the free end of a wire. Over another form
					// that shares this _f9f_, the drag is handed off through _ffc_, the same way
					// as the segment drag.
					if(_fab_==EditMode._e2_ || _fab_==EditMode._e6_ || _fab_==EditMode._ef_)
					{
						if(schematicHost!=null && schematicHost!=this && !schematicHost._ffa_() && schematicHost._f9f_==_f9f_)
						{
							SetCapture(false);
							schematicHost._ffc_(_fab_,_fb1_,_fb4_,_fb5_,_fc1_,_fc2_,_faf_,new Point(_fa6_.X,_fa6_.Y));
							schematicHost.SetCapture(true);

							_fc1_=_fc2_=null;
							_fb4_=null;
							_fb5_=null;
							_fab_=EditMode._e0_;
							_fb1_=_fad_._e0_;
							_ffe_(true);
							return;
						}

						// The dragged port is _fb4_, or _fb5_ when one is set and a port or wire
						// target (_fb6_ or _fb7_) exists. When _fb5_ is set without either, _fb5_
						// gets _f1876_ and nothing is dragged or repainted.
						GalriVia._ca3_ dragPort = _fb4_;
						if(_fb5_!=null) {
							if(_fb6_!=null || _fb7_!=null)
								dragPort = _fb5_;
							else {
								_fb5_._f1876_();
								dragPort = null;
							}
						}

						if(_fc1_!=null && dragPort!=null)
						{
							GalriVia._ca3_ handlePort = _fc1_._f1539_.Layers[0]._f16d5_[0];
							dragPort._f1876_();
							// The end is moved only when there is no target port, or the target's
							// _f185b_ is set.
							if(_fb6_==null || _fb6_._f185b_)
							{
								double px=0d,py=0d;
								_f14b_(false);
								if((Control.ModifierKeys & Keys.Control) != Keys.Control)
								{
									// In mode _ef_, when Ctrl is not held, the end is held to the
									// axis of the larger move away from _faf_. For example, with
									// _faf_ (10,10), _fa0_ 1, sx 30 and sy 14, sy becomes 10.
									if(_fab_==EditMode._ef_) {
										if(Math.Abs(sx/_fa0_ - _faf_.X) > Math.Abs(sy/_fa0_ - _faf_.Y))
											sy = (int)(_faf_.Y*_fa0_);
										else
											sx = (int)(_faf_.X*_fa0_);
									}
									GalriVia._s16_[] snapPins, connectPins;
									if(_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref px,ref py,out snapPins,out connectPins
										,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_)) {
										if(snapPins!=null) {
											foreach(GalriVia._s16_ p in snapPins)
												_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
										}
										if(connectPins!=null) {
											foreach(GalriVia._s16_ p in connectPins)
												_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
										}
									}
								}
								px += sx/_fa0_ - 6d;
								py += sy/_fa0_ - 6d;
								_fc1_._f1539_.origin = new GalriVia.PointD(px,py);

								// The dragged port joins the target _fb6_ when that is a
								// different, usable port. When a wire segment is the target and
								// _fb4_ is not that wire's own connector, it joins the handle with
								// the segment info. In mode _e6_, an _e67_ owner whose origin X
								// equals px gets no call. Otherwise it joins the handle without
								// segment info.
								if(_fb6_!=null && _fb6_!=dragPort && _fb6_._f185b_)
									dragPort._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),_f9f_,_fb6_,true,(GalriVia._c86_)null,0,(GalriVia._c86_)null,0
										,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_
										,_f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
								else if(_fb7_!=null && _fb4_!=_fb7_.connector) {
									GalriVia.FTComponent owner = dragPort.component;
									if(_fab_!=EditMode._e6_ || owner._f1579_!=GalriVia._c8a_._f1577_._e67_ || !GalriVia._cd2_._f1b01_(px,owner._f1539_.origin.X))
										dragPort._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),_f9f_,handlePort,_fb7_!=null,(GalriVia._c86_)null,0,_fb7_,_fb8_
											,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_
											,_f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
								}
								else
									dragPort._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),_f9f_,handlePort,_fb7_!=null,(GalriVia._c86_)null,0,(GalriVia._c86_)null,0
										,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_
										,_f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));

								if(dragPort.line!=null)
									dragPort.line._f1573_();
							}
							_ffe_(true);
						}
					}

					// Mode _e17_ moves one end of a single straight component. The end nearer the
					// pointer goes to the snapped pointer and the other stays where it is.
					if(_fab_==EditMode._e17_)
					{
						try
						{
							GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1438_();
							if(selected.Count==1)
							{
								GalriVia.FTComponent comp = selected[0];
								GalriVia.FTComponent._c8e_._c90_._s20_[] shapes = comp._f1539_.Layers[0]._f16f1_;

								// Each end's world place is its shape coordinate times the
								// component's scales, turned by its rotation through _f157e_ (1
								// gives X and 0 gives Y), then added to the middle of the
								// component's extent.
								double startOffsetX = GalriVia._c8a_._f157e_(1,comp._f1539_.rotation,shapes[0].x1*comp._f1539_._f17b_,shapes[0].y1*comp._f1539_._f17c_);
								double startOffsetY = GalriVia._c8a_._f157e_(0,comp._f1539_.rotation,shapes[0].x1*comp._f1539_._f17b_,shapes[0].y1*comp._f1539_._f17c_);
								GalriVia.PointD start = new GalriVia.PointD(comp._f1539_.origin.X + comp._f1539_.extent.Width/2d + startOffsetX,
									comp._f1539_.origin.Y + comp._f1539_.extent.Height/2d + startOffsetY);

								double endOffsetX = GalriVia._c8a_._f157e_(1,comp._f1539_.rotation,shapes[0].x2*comp._f1539_._f17b_,shapes[0].y2*comp._f1539_._f17c_);
								double endOffsetY = GalriVia._c8a_._f157e_(0,comp._f1539_.rotation,shapes[0].x2*comp._f1539_._f17b_,shapes[0].y2*comp._f1539_._f17c_);
								GalriVia.PointD end = new GalriVia.PointD(comp._f1539_.origin.X + comp._f1539_.extent.Width/2d + endOffsetX,
									comp._f1539_.origin.Y + comp._f1539_.extent.Height/2d + endOffsetY);

								double snapX=0d,snapY=0d;
								if(selected.Count > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control) {
									_fb1_ = _fad_._e0_;
									_f14b_(false);
									GalriVia._s16_[] snapPins, connectPins;
									_fd9_=_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref snapX,ref snapY,out snapPins,out connectPins
										,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
								}

								GalriVia.PointD mouse = new GalriVia.PointD(sx/_fa0_ + snapX, sy/_fa0_ + snapY);
								if(GalriVia._cd2_._f1b0a_(start,mouse) < GalriVia._cd2_._f1b0a_(end,mouse)) {
									draw_point2 = end;
									_faf_ = mouse;
								}
								else {
									_faf_ = start;
									draw_point2 = mouse;
								}

								// Both ends are then taken relative to their midpoint, so the new
								// length and angle do not depend on where the component is.
								GalriVia.PointD middle = new GalriVia.PointD((_faf_.X + draw_point2.X)/2d, (_faf_.Y + draw_point2.Y)/2d);
								_faf_.Offset(-middle.X,-middle.Y);
								draw_point2.Offset(-middle.X,-middle.Y);

								double length = GalriVia._cd2_._f1b0a_(_faf_,draw_point2);
								// The angle is taken with Y reversed and kept in 0 to 360. Ends
								// with equal X always give 90. For example, (-5,0) to (5,0) gives
								// 0.
								double angle = _faf_.X == draw_point2.X ? 90d : Math.Atan2(_faf_.Y - draw_point2.Y, draw_point2.X - _faf_.X) * 180d / Math.PI;
								if(angle < 0d) angle += 360d;

								double oldLength = shapes[0].x2 - shapes[0].x1;
								// The shape is rebuilt flat and centred with scale 1, and the box
								// is set to length + 2 by 4. For example, length 100 at middle
								// (200,50) gives origin (149,48) and extent (102,4).
								shapes[0].x1 = -length/2d;
								shapes[0].x2 = length/2d;
								comp._f1539_.rotation = angle;
								comp._f1539_._f17b_ = comp._f1539_._f17c_ = 1d;
								comp._f1539_.origin = new GalriVia.PointD(middle.X - length/2d - 1d, middle.Y - 2d);
								comp._f1539_.extent = new GalriVia._s17_(length + 2d, 4d);
								comp._f11ef_();

								try {
									// Port X positions are stretched by new length over old
									// length, so a port at 20 on a 50-long shape moves to 40 when
									// the length becomes 100. A zero old length skips this. Wires
									// on stretched ports are rerouted.
									if(comp._f1539_.Layers!=null && comp._f1539_.Layers.Length > 0 && comp._f1539_.Layers[0]._f16d5_!=null && !GalriVia._cd2_._f1b02_(oldLength)) {
										foreach(GalriVia._ca3_ port in comp._f1539_.Layers[0]._f16d5_) {
											port._f1539_._f1850_.X *= length/oldLength;
											if(port.connection!=null && port.connection.line!=null)
												port.connection.line._f1553_();
										}
									}
								}
								catch {
								}

								_faf_ = draw_point2 = draw_point3 = new GalriVia.PointD(0d,0d);
								_f9f_._f1250_(new ArrayList(),new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),comp);
							}
						}
						catch {
						}
						_ffe_(true);
						return;
					}

					// Mode _e18_ moves vertex _fbf_ of a single selected component's first shape
					// to the snapped pointer.
					if(_fab_==EditMode._e18_)
					{
						try
						{
							GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1438_();
							if(selected.Count==1)
							{
								GalriVia.FTComponent comp = selected[0];
								double rotation = comp._f1539_.rotation;
								double scaleX = comp._f1539_._f17b_;
								double scaleY = comp._f1539_._f17c_;
								GalriVia.FTComponent._c8e_._c90_._s20_[] shapes = comp._f1539_.Layers[0]._f16f1_;

								double snapX=0d,snapY=0d;
								if(selected.Count > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control) {
									_fb1_ = _fad_._e0_;
									_f14b_(false);
									GalriVia._s16_[] snapPins, connectPins;
									_fd9_=_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref snapX,ref snapY,out snapPins,out connectPins
										,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
								}

								// The pointer is made relative to the component's centre, turned
								// back by -rotation when there is one, and divided by the scales.
								// For example, with no rotation, scale 2, centre (100,100) and
								// pointer (120,90), the vertex becomes (10,-5).
								draw_point2 = new GalriVia.PointD(sx/_fa0_ + snapX, sy/_fa0_ + snapY);
								GalriVia.PointD center = comp._f1539_.center;
								draw_point2.Offset(-center.X,-center.Y);

								if(GalriVia._cd2_._f1b02_(rotation)) {
									shapes[0]._f1623_[_fbf_] = draw_point2.X / scaleX;
									shapes[0]._f1624_[_fbf_] = draw_point2.Y / scaleY;
								}
								else {
									shapes[0]._f1623_[_fbf_] = GalriVia._c8a_._f157e_(1,-rotation,draw_point2.X,draw_point2.Y) / scaleX;
									shapes[0]._f1624_[_fbf_] = GalriVia._c8a_._f157e_(0,-rotation,draw_point2.X,draw_point2.Y) / scaleY;
								}
								comp._f1539_._f15dd_();

								_faf_ = draw_point2 = draw_point3 = new GalriVia.PointD(0d,0d);
							}
						}
						catch {
						}
						_ffe_(true);
						return;
					}

					// Mode _e9_ resizes one selected component by changing its scales _f17b_ and
					// _f17c_, working from the base values _f15ae_ and _f15af_.
					if(_fab_==EditMode._e9_)
					{
						try
						{
							double moveX = sx/_fa0_ - _fa6_.X;
							double moveY = sy/_fa0_ - _fa6_.Y;

							GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1438_();
							if(selected.Count==1)
							{
								GalriVia.FTComponent comp = selected[0];
								GalriVia.FTComponent._c8e_ geometry = comp._f1539_;
								bool growRight = true;
								bool growDown = true;
								// An axis grows evenly about the centre unless the component is of
								// type _e6b_ or _e71_, or its _f172f_ alignment on that axis is
								// not Center. In that case one edge stays fixed.
								bool centeredX = comp._f1579_!=GalriVia._c8a_._f1577_._e6b_ && comp._f1579_!=GalriVia._c8a_._f1577_._e71_
									&& (geometry._f172f_==null || geometry._f172f_._f15fc_==GalriVia.FTComponent._c8e_._f15b8_.Center);
								bool centeredY = comp._f1579_!=GalriVia._c8a_._f1577_._e6b_ && comp._f1579_!=GalriVia._c8a_._f1577_._e71_
									&& (geometry._f172f_==null || geometry._f172f_._f15fd_==GalriVia.FTComponent._c8e_._f15b9_.Center);

								// Without Shift the step becomes _e25_, which turns on
								// quarter-step rounding below. The four listed types instead snap
								// the move when Ctrl is not held, and that resets the step to
								// _e0_, so snapped moves are not rounded. Shift turns both off.
								if((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
								{
									_fb1_ = _fad_._e25_;
									if((comp._f1579_==GalriVia._c8a_._f1577_._e6b_ || comp._f1579_==GalriVia._c8a_._f1577_._e6e_
										|| comp._f1579_==GalriVia._c8a_._f1577_._e6d_ || comp._f1579_==GalriVia._c8a_._f1577_._e6f_)
										&& selected.Count > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control)
									{
										_fb1_ = _fad_._e0_;
										_f14b_(false);
										GalriVia._s16_[] snapPins, connectPins;
										_fd9_=_f9f_._f12b1_(selected,ref moveX,ref moveY,out snapPins,out connectPins
											,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
										moveX -= (sx/_fa0_*10000d - (int)(sx/_fa0_*10000d))/10000d;
										moveY -= (sy/_fa0_*10000d - (int)(sy/_fa0_*10000d))/10000d;
									}
								}
								else
									_fb1_ = _fad_._e0_;

								using(CreateGraphics())
								{
									ArrayList redraw = new ArrayList();
									geometry._f15d7_();
									double oldScaleX = geometry._f15ae_;
									double oldScaleY = geometry._f15af_;
									double rotation = geometry.rotation;
									double factorX = 1d;
									double factorY = 1d;

									// On a non-centred axis the factor is halved, so the pointer
									// moves one edge rather than both. The drag start is turned
									// into the component's frame about its bounds centre; when it
									// lies left of the centre (sign-adjusted for a mirrored
									// scale), the right edge is the one that stays put.
									if(!centeredX) {
										GalriVia._s18_ bounds = geometry._f15d9_(0d,0d,1d);
										factorX /= 2d;
										double anchorX = GalriVia._c8a_._f157e_(1,-rotation,_fa6_.X - bounds.Left - bounds.Width/2d,_fa6_.Y - bounds.Top - bounds.Height/2d) + bounds.Left + bounds.Width/2d;
										if(anchorX*Math.Sign(geometry._f15ae_) < (bounds.Left + bounds.Width/2d)*Math.Sign(geometry._f15ae_))
											growRight = false;
									}
									if(!centeredY) {
										GalriVia._s18_ bounds = geometry._f15d9_(0d,0d,1d);
										factorY /= 2d;
										double anchorY = GalriVia._c8a_._f157e_(0,-rotation,_fa6_.X - bounds.Left - bounds.Width/2d,_fa6_.Y - bounds.Top - bounds.Height/2d) + bounds.Top + bounds.Height/2d;
										if(anchorY*Math.Sign(geometry._f15af_) < (bounds.Top + bounds.Height/2d)*Math.Sign(geometry._f15af_))
											growDown = false;
									}

									redraw.Add(geometry._f15da_());
									_f22f_(comp,redraw);

									double width = geometry.extent.Width;
									double height = geometry.extent.Height;

									// Near 0, 90, 180 or 270 degrees (within 22.5), the _e31_ and
									// _e32_ handles scale both axes together; at diagonal angles
									// the _e2f_ and _e30_ handles do.
									bool uniform = false;
									if(rotation >= 0d && rotation < 22.5 || rotation >= 337.5 || rotation >= 67.5 && rotation < 112.5
										|| rotation >= 247.5 && rotation < 292.5 || rotation >= 157.5 && rotation < 202.5)
										uniform = _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e32_;
									else
										uniform = _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e30_;

									// Each 45-degree sector chooses which handles change X and
									// which change Y. Outside the first sector the move is first
									// turned into the component's frame. New scale = (_fd7_ × move
									// × factor + width × old/2) × 2 / width. For example, width
									// 100, old scale 1 and move 10 give 1.2 when centred and 1.1
									// when one edge is fixed.
									if(rotation >= 0d && rotation < 22.5 || rotation >= 337.5) {
										if(uniform || _fbe_==_f1ba_._e30_ || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e32_)
											geometry._f17b_ = (_fd7_*moveX*factorX + width*oldScaleX/2d)*2d/width;
										if(uniform || _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e32_)
											geometry._f17c_ = (_fd8_*moveY*factorY + height*oldScaleY/2d)*2d/height;
									}
									else if(rotation >= 22.5 && rotation < 67.5 || rotation >= 202.5 && rotation < 247.5) {
										double alongX = GalriVia._c8a_._f157e_(1,-rotation,moveX,moveY)*factorX;
										double alongY = GalriVia._c8a_._f157e_(0,-rotation,moveX,moveY)*factorY;
										if(uniform || _fbe_==_f1ba_._e32_ || _fbe_==_f1ba_._e30_ || _fbe_==_f1ba_._e2f_)
											geometry._f17b_ = (_fd7_*alongX + width*oldScaleX/2d)*2d/width;
										if(uniform || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e30_ || _fbe_==_f1ba_._e2f_)
											geometry._f17c_ = (_fd8_*alongY + height*oldScaleY/2d)*2d/height;
									}
									else if(rotation >= 67.5 && rotation < 112.5 || rotation >= 247.5 && rotation < 292.5) {
										double alongX = GalriVia._c8a_._f157e_(1,-rotation,moveX,moveY)*factorX;
										double alongY = GalriVia._c8a_._f157e_(0,-rotation,moveX,moveY)*factorY;
										if(uniform || _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e32_ || _fbe_==_f1ba_._e31_)
											geometry._f17b_ = (_fd7_*alongX + width*oldScaleX/2d)*2d/width;
										if(uniform || _fbe_==_f1ba_._e30_ || _fbe_==_f1ba_._e32_ || _fbe_==_f1ba_._e31_)
											geometry._f17c_ = (_fd8_*alongY + height*oldScaleY/2d)*2d/height;
									}
									else if(rotation >= 112.5 && rotation < 157.5 || rotation >= 292.5 && rotation < 337.5) {
										double alongX = GalriVia._c8a_._f157e_(1,-rotation,moveX,moveY)*factorX;
										double alongY = GalriVia._c8a_._f157e_(0,-rotation,moveX,moveY)*factorY;
										if(uniform || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e30_)
											geometry._f17b_ = (_fd7_*alongX + width*oldScaleX/2d)*2d/width;
										if(uniform || _fbe_==_f1ba_._e32_ || _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e30_)
											geometry._f17c_ = (_fd8_*alongY + height*oldScaleY/2d)*2d/height;
									}
									else if(rotation >= 157.5 && rotation < 202.5) {
										double alongX = GalriVia._c8a_._f157e_(1,-rotation,moveX,moveY)*factorX;
										double alongY = GalriVia._c8a_._f157e_(0,-rotation,moveX,moveY)*factorY;
										if(uniform || _fbe_==_f1ba_._e30_ || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e32_)
											geometry._f17b_ = (_fd7_*alongX + width*oldScaleX/2d)*2d/width;
										if(uniform || _fbe_==_f1ba_._e2f_ || _fbe_==_f1ba_._e31_ || _fbe_==_f1ba_._e32_)
											geometry._f17c_ = (_fd8_*alongY + height*oldScaleY/2d)*2d/height;
									}

									if(!GalriVia._cd2_._f1b01_(geometry._f17b_,geometry._f15ae_) || !GalriVia._cd2_._f1b01_(geometry._f17c_,geometry._f15af_))
									{
										// With step _e25_, a changed scale is rounded half away
										// from zero to the nearest 0.25: 1.37 becomes 1.25 and 1.4
										// becomes 1.5.
										if(_fb1_==_fad_._e25_) {
											if(!GalriVia._cd2_._f1b01_(geometry._f17b_,geometry._f15ae_))
												geometry._f17b_ = (int)(geometry._f17b_*4d + Math.Sign(geometry._f17b_)*0.5)/4d;
											if(!GalriVia._cd2_._f1b01_(geometry._f17c_,geometry._f15af_))
												geometry._f17c_ = (int)(geometry._f17c_*4d + Math.Sign(geometry._f17c_)*0.5)/4d;
										}
										// The scaled size is kept at 1 unit or more and each scale
										// magnitude at _fa1_ or more; either fallback is positive.
										// In uniform mode both scales take the larger magnitude
										// and keep their own signs.
										if(Math.Abs(geometry._f17b_*width) < 1d)
											geometry._f17b_ = 1d/width;
										if(Math.Abs(geometry._f17c_*height) < 1d)
											geometry._f17c_ = 1d/height;
										if(Math.Abs(geometry._f17b_) < _fa1_)
											geometry._f17b_ = _fa1_;
										if(Math.Abs(geometry._f17c_) < _fa1_)
											geometry._f17c_ = _fa1_;
										if(uniform) {
											double scale = Math.Max(Math.Abs(geometry._f17b_),Math.Abs(geometry._f17c_));
											geometry._f17b_ = Math.Sign(geometry._f17b_)*scale;
											geometry._f17c_ = Math.Sign(geometry._f17c_)*scale;
										}
									}

									// The ratios of new to base scale are passed on: to _f17cf_
									// for a component with children, and to _f17db_ about the base
									// centre for an evenly grown one.
									double ratioX = geometry._f17b_/geometry._f15ae_;
									double ratioY = geometry._f17c_/geometry._f15af_;
									if(comp._f17bd_!=null && comp._f17bd_.Count > 0)
										comp._f17cf_(ratioX,ratioY,0d,_f9f_._f336_);
									else
									{
										double pivotX = geometry._f15a6_.X + width/2d;
										double pivotY = geometry._f15a6_.Y + height/2d;
										// With a fixed edge, _f17db_ is not called. Instead the
										// origin is shifted by half the size change, toward growth
										// when growRight or growDown. For example, width 100 and a
										// scale change from 1 to 1.2 give a shiftX of 10, which is
										// turned by the rotation before it is added to the base
										// origin.
										if(!centeredX || !centeredY)
										{
											double shiftX = 0d;
											double shiftY = 0d;
											if(!centeredX) {
												if(growRight) {
													shiftX = width/2d*geometry._f17b_ - width/2d*geometry._f15ae_;
													pivotX = geometry._f15a6_.X;
												}
												else {
													shiftX = width/2d*geometry._f15ae_ - width/2d*geometry._f17b_;
													pivotX = geometry._f15a6_.X + width;
												}
											}
											if(!centeredY) {
												if(growDown) {
													shiftY = height/2d*geometry._f17c_ - height/2d*geometry._f15af_;
													pivotY = geometry._f15a6_.Y;
												}
												else {
													shiftY = height/2d*geometry._f15af_ - height/2d*geometry._f17c_;
													pivotY = geometry._f15a6_.Y + height;
												}
											}
											geometry.origin.X = geometry._f15a6_.X + GalriVia._c8a_._f157e_(1,rotation,shiftX,shiftY);
											geometry.origin.Y = geometry._f15a6_.Y + GalriVia._c8a_._f157e_(0,rotation,shiftX,shiftY);

											// For _e71_ components, the "~DimensionValueString"
											// child is moved by the origin change plus the change
											// in half-height × scale on the side where the third
											// shape lies. That side comes from an arc's midpoint
											// or from its y1. For example, with height 20, a scale
											// change from 1 to 1.5, side 1 and no origin change,
											// the text moves 5 in Y.
											if(comp._f1579_==GalriVia._c8a_._f1577_._e71_)
											{
												GalriVia.FTComponent valueText = comp._f1526_("~DimensionValueString");
												if(valueText!=null && geometry.Layers!=null && geometry.Layers.Length > 0)
												{
													GalriVia.FTComponent._c8e_._c90_._s20_[] dimShapes = geometry.Layers[0]._f16f1_;
													if(dimShapes.Length > 2)
													{
														double side;
														if(dimShapes[2]._f1620_==GalriVia.FTComponent._c8e_._c90_._s20_._f1619_.Arc) {
															GalriVia.PointD arcMiddle = dimShapes[2]._f167f_(dimShapes[2]._f12b0_ + GalriVia._cd9_._f1b5b_(dimShapes[2]._f12b0_,dimShapes[2].end)/2d,1d,1d);
															side = Math.Sign(arcMiddle.Y);
														}
														else
															side = Math.Sign(dimShapes[2].y1);

														double textShiftX = geometry.origin.X + width/2d - (geometry._f15a6_.X + width/2d);
														double textShiftY = geometry.origin.Y + height/2d + height/2d*geometry._f17c_*side
															- (geometry._f15a6_.Y + height/2d + height/2d*geometry._f15af_*side);
														// The text is reset to its base place, turned back
														// about the old centre, shifted, then turned forward
														// about the new centre, so the shift is applied in
														// the component's own frame.
														valueText._f1539_.origin.X = valueText._f1539_._f15a6_.X;
														valueText._f1539_.origin.Y = valueText._f1539_._f15a6_.Y;
														valueText._f1795_(-geometry.rotation,geometry._f15a6_.X + width/2d,geometry._f15a6_.Y + height/2d,true);
														valueText._f1539_.origin.X += textShiftX;
														valueText._f1539_.origin.Y += textShiftY;
														valueText._f1795_(geometry.rotation,geometry.origin.X + width/2d,geometry.origin.Y + height/2d,true);
													}
												}
											}
											else if(comp._f1579_==GalriVia._c8a_._f1577_.Table && comp._f17bf_!=null)
												comp._f17dd_(ratioX,ratioY);
										}
										else
											comp._f17db_(ratioX,ratioY,0d,pivotX,pivotY,_f9f_._f336_);
									}

									// The new bounds are added, and _f1250_ then runs on each
									// child and on the component, adding to the same repaint list.
									if(redraw.Count < 200)
										redraw.Add(geometry._f15da_());
									if(comp._f17bd_!=null && comp._f17bd_.Count > 0) {
										foreach(GalriVia.FTComponent child in comp._f17bd_)
											_f9f_._f1250_(redraw,new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),child);
									}
									_f9f_._f1250_(redraw,new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),comp);
									_ffe_((GalriVia._s18_[])redraw.ToArray(typeof(GalriVia._s18_)),true);
								}
								// This return is reached only with exactly one selected component
								// and no exception. Otherwise control falls through to the rotate
								// check and the tail.
								return;
							}
						}
						catch {
						}
					}

					// Mode _ea_ rotates one selected component about its bounds centre. Without
					// Shift it turns in 15-degree steps.
					if(_fab_==EditMode._ea_)
					{
						using(CreateGraphics())
						{
							ArrayList redraw = new ArrayList();
							GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1438_();
							if(selected.Count==1)
							{
								if((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
									_fb1_ = _fad_._e25_;
								else
									_fb1_ = _fad_._e0_;

								GalriVia.FTComponent comp = selected[0];
								GalriVia._s18_ bounds = comp._f1539_._f15d7_();
								redraw.Add(comp._f1539_._f15da_());
								_f22f_(comp,redraw);

								double centerX = bounds.Left + bounds.Width/2d;
								double centerY = bounds.Top + bounds.Height/2d;
								double oldX = _fa6_.X - centerX;
								double oldY = _fa6_.Y - centerY;
								double newX = sx/_fa0_ - centerX;
								double newY = sy/_fa0_ - centerY;

								// The new angle is the base rotation _f15b0_ plus the change in
								// the pointer's angle around the centre since the drag start. Y is
								// reversed for the angle, and the result is kept in 0 to 360.
								double angle = comp._f1539_._f15b0_ + (Math.Atan2(-newY,newX) - Math.Atan2(-oldY,oldX)) * 180d / Math.PI;
								while(angle < 0d) angle += 360d;
								while(angle > 360d) angle -= 360d;
								// Rounding to steps works this way: 52 gives (int)(59.5/15) × 15 =
								// 45, and 53 gives 60. The angle is then cut to whole degrees in
								// either case.
								if(_fb1_==_fad_._e25_) angle = ((int)((angle + 7.5) / 15d)) * 15;
								angle = (int)angle;
								comp._f1539_.rotation = angle;

								// Only the change from the base rotation is applied. Tables turn
								// through _f17dc_, components with children through _f17cf_, and
								// others through _f17db_, all about the centre of the base box.
								double rotationChange = comp._f1539_.rotation - comp._f1539_._f15b0_;

								if(comp._f1579_==GalriVia._c8a_._f1577_.Table && comp._f17bf_!=null) {
									double tableCenterX = comp._f1539_._f15a6_.X + comp._f1539_.extent.Width/2d;
									double tableCenterY = comp._f1539_._f15a6_.Y + comp._f1539_.extent.Height/2d;
									comp._f17dc_(rotationChange,tableCenterX,tableCenterY);
								}
								else if(comp._f17bd_!=null && comp._f17bd_.Count > 0)
									comp._f17cf_(1d,1d,rotationChange,_f9f_._f336_);
								else {
									double pivotX = comp._f1539_._f15a6_.X + comp._f1539_.extent.Width/2d;
									double pivotY = comp._f1539_._f15a6_.Y + comp._f1539_.extent.Height/2d;
									comp._f17db_(1d,1d,rotationChange,pivotX,pivotY,_f9f_._f336_);
								}

								_ff8_._fb24_(comp._f1539_.rotation.ToString() + " " + newX.ToString() + " " + newY.ToString());
								redraw.Add(comp._f1539_._f15da_());
								// A square with sides _fa2_/_fa0_, starting 50/_fa0_ up and to the
								// left of the centre, is added to the repaint list. Its size
								// scales with zoom in screen terms.
								redraw.Add(new GalriVia._s18_(centerX - 50d/_fa0_, centerY - 50d/_fa0_, _fa2_/_fa0_, _fa2_/_fa0_));

								// The rectangle from the centre to the pointer is made positive
								// and padded by 2 before it is stored in _fa8_. The previous _fa8_
								// is added first, so the old area and the new one are both
								// repainted.
								double lineWidth = sx/_fa0_ - centerX;
								double lineHeight = sy/_fa0_ - centerY;
								double lineLeft = centerX;
								double lineTop = centerY;
								if(lineWidth < 0d) {
									lineLeft += lineWidth;
									lineWidth = -lineWidth;
								}
								if(lineHeight < 0d) {
									lineTop += lineHeight;
									lineHeight = -lineHeight;
								}

								redraw.Add(_fa8_);
								_fa8_ = new GalriVia._s18_(lineLeft,lineTop,lineWidth,lineHeight);
								_fa8_.Inflate(2d,2d);
								redraw.Add(_fa8_);

								if(comp._f17bd_!=null && comp._f17bd_.Count > 0) {
									foreach(GalriVia.FTComponent child in comp._f17bd_)
										_f9f_._f1250_(redraw,new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),child);
								}
								_f9f_._f1250_(redraw,new GalriVia.SetStatusTextDelegate(_ff8_._fb24_),comp);
								_ffe_((GalriVia._s18_[])redraw.ToArray(typeof(GalriVia._s18_)),true);
							}
							return;
						}
					}
				}

				// The tail runs whatever _fa5_ is, for mode _e8_ or for _ef_ in step _e26_. The &&
				// binds tighter than ||, so the step check applies only to _ef_. _faf_ becomes the
				// snapped pointer.
				if(_fab_==EditMode._e8_ || _fab_==EditMode._ef_ && _fb1_==_fad_._e26_)
				{
					double snapX=0d,snapY=0d;
					_f14b_(false);
					if((Control.ModifierKeys & Keys.Control) != Keys.Control)
					{
						GalriVia._s16_[] snapPins, connectPins;
						if(_f9f_._f12b1_((double)sx,(double)sy,_fa0_,ref snapX,ref snapY,out snapPins,out connectPins
							,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_)) {
							if(snapPins!=null) {
								foreach(GalriVia._s16_ p in snapPins)
									_fa9_.Add(new GalriVia._s16_(p._f189_,p.p2));
							}
							if(connectPins!=null) {
								foreach(GalriVia._s16_ p in connectPins)
									_faa_.Add(new GalriVia._s16_(p._f189_,p.p2));
							}
						}
					}
					_faf_ = new GalriVia.PointD(sx/_fa0_ + snapX, sy/_fa0_ + snapY);

					// In mode _e8_, each move adds two points to _fb4_'s line: an elbow and then
					// the new end. The pair is kept at right angles to the last segment: after a
					// vertical last segment the elbow keeps the last X, otherwise it keeps the
					// last Y. Both segment indexes are then cleared to -1.
					if(_fab_==EditMode._e8_)
					{
						GalriVia._c86_ line = _fb4_.line;
						if(line!=null && line._f1539_.point.Count > 1)
						{
							line._f1572_();
							int count = line._f1539_.point.Count;
							// snapX and snapY now hold the snapped pointer relative to _fb4_'s
							// origin, less 5 on each axis.
							snapX += sx/_fa0_ - _fb4_.Origin.X - 5d;
							snapY += sy/_fa0_ - _fb4_.Origin.Y - 5d;
							GalriVia.PointD beforeLast = line.Point(count - 2);
							GalriVia.PointD last = line.Point(count - 1);
							if(GalriVia._cd2_._f1b01_(beforeLast.X,last.X))
								line._f1539_.point.Add(new GalriVia.PointD(last.X,snapY));
							else
								line._f1539_.point.Add(new GalriVia.PointD(snapX,last.Y));
							line._f1539_.point.Add(new GalriVia.PointD(snapX,snapY));
							_fb8_ = _fba_ = -1;
							line._f1553_();
						}
					}
					_ffe_(true);
				}

				// _f231_ gets the final pixel offsets, which the band-selection clamp may have
				// changed. Every path that did not return above reaches it.
				_f231_(sx,sy);
				// A forced repaint is skipped only in idle mode _e0_.
				if(_fab_!=EditMode._e0_)
					Update();
			}
			catch {}
		}
	}
}
