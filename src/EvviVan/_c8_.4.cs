/*
 * Finishes a mouse gesture on DrawPanel for the view form _c8_. _f288_ reads the current EditMode
 * in _fab_ and the step value _fb1_, then either waits for more clicks or builds what the gesture
 * completes: a line, shape, dimension, text, table, image, paste or connection. Points from
 * earlier steps come from fields set elsewhere (_faf_, _fa6_, draw_point2 to draw_point4, _fb0_,
 * _fb4_, _fb5_, _fb7_), and the drawing tools reset them to (0,0), which the next gesture treats
 * as unset. Each branch that changes the drawing passes an action key to _f9f_._f12e9_ and keeps
 * the result in undoIndex. When no branch did, a final pass checks whether only the selection
 * changed. Multi-click tools return early and keep their mode and step; the other paths end by
 * storing newMode in _fab_ and redrawing through _ffe_(true).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;


namespace EvviVan
{
    public partial class _c8_ : Form
    {
    /// <summary>
    /// Handles the release of a mouse button over DrawPanel; e.Location is in DrawPanel
    /// coordinates. Several exits come before the main try block. Those returns leave _fab_ and the
    /// step as they were and skip the final newMode update and the _ffe_(true) redraw, so a tool
    /// that returns early is still active for the next release.
    /// </summary>
    private void _f288_(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // _ff8_._f9bb_ gates the whole handler and is cleared right after the check. A
                // release only does work when something set the flag beforehand, and a second
                // release without a new set of the flag stops at this return.
                if (!_ff8_._f9bb_)
                    return;
                _ff8_._f9bb_ = false; 
                // In mode _e1_ a release only drops back to _e0_. Nothing is recorded and no
                // redraw is requested from this handler.
                if (_fab_ == EditMode._e1_) { _fab_ = EditMode._e0_; return; }
                // Mode _eb_ calls _f127e_, _f2d0_ and _f12eb_ and returns with _fab_ unchanged, so
                // the mode outlives the release.
                if (_fab_ == EditMode._eb_)
                {
                    _f9f_._f127e_();
                    _f2d0_();
                    _f9f_._f12eb_();
                    return;
                }
                // Mode _e1c_, like _e1_, only falls back to _e0_ without recording or redrawing.
                if (_fab_ == EditMode._e1c_) 
                { 
                    _fab_ = EditMode._e0_;
                    return;
                }                
                // _ff8_._fa80_(this) runs before the lookup. The release point is converted to
                // screen coordinates because _fa76_ picks a _c8_ by screen position, and the
                // result may be another view or null.
                _ff8_._fa80_(this);                
                Point screenPoint = DrawPanel.PointToScreen(e.Location);
                GalriVia._ca3_ dropConnector = null;
                _c8_ targetView = _ff8_._fa76_(screenPoint);
                // A release over anything other than this view, whether another view or none, ends
                // the gesture here unless the mode is _e7_. _f2d0_, _f12eb_ and
                // _ff8_._f4fa_._f4b9_ run and the view redraws, but _fab_ keeps its value.
                if (targetView != this && _fab_ != EditMode._e7_)
                {
                    _f2d0_();
                    _f9f_._f12eb_();
                    _ff8_._f4fa_._f4b9_();
                    _ffe_(true);
                    return;
                }
                // mouseX and mouseY are panel pixels shifted by _ff3_. Divided by _fa0_, they are
                // the values compared with or stored into _faf_, _fa6_ and draw_point2 to
                // draw_point4. The undivided pixel form is kept for _f287_ and for the snap call.
                Point scrollOffset = _ff3_;
                int mouseX = e.X - scrollOffset.X;
                int mouseY = e.Y - scrollOffset.Y;
                // The click tolerance is 10 divided by _fa0_, plus 1. With _fa0_ at 2 it is 6, and
                // with _fa0_ at 0.5 it is 21. A release that stays within it of _fa6_ on both axes
                // counts as a click rather than a drag.
                double tolerance = 10.0 / _fa0_ + 1.0;
                double deltaX = Math.Abs(_fa6_.X - mouseX / _fa0_);
                double deltaY = Math.Abs(_fa6_.Y - mouseY / _fa0_);
                // For these two-point tools a plain click returns and leaves the gesture open,
                // unless _fb1_ is already _e28_. Only a drag, or a click once that step is
                // reached, gets through to the code that builds the item.
                if (_fab_ == EditMode._ef_ || _fab_ == EditMode._e11_ || _fab_ == EditMode._e22_ || _fab_ == EditMode.DrawPolyLine || _fab_ == EditMode.DrawRectangle || _fab_ == EditMode.DrawCircle)
                    if (deltaX < tolerance && deltaY < tolerance && _fb1_ != _fad_._e28_)
                        return;
                // Ellipse, _e1d_, _e1e_, _e1f_ and _e21_ apply the same click test, but they let
                // the click through only once _fb1_ is _e29_.
                if (_fab_ == EditMode.DrawEllipse || _fab_ == EditMode._e1d_ || _fab_ == EditMode._e1e_ || _fab_ == EditMode._e1f_ || _fab_ == EditMode._e21_)
                    if (deltaX < tolerance && deltaY < tolerance && _fb1_ != _fad_._e29_)
                        return;
                // Mode _e20_, the angular dimension built below, needs one more point, so a click
                // gets through only at _e2a_.
                if (_fab_ == EditMode._e20_)
                    if (deltaX < tolerance && deltaY < tolerance && _fb1_ != _fad_._e2a_)
                        return;
                // Mode _e1b_ turns the dragged rectangle _fa6_ into a new zoom. The block does not
                // return, so the rest of the handler still runs for this release with _fab_ still
                // _e1b_.
                if (_fab_ == EditMode._e1b_)
                {
                    try
                    {
                        double viewLeft = 0;
                        double viewTop = 0;
                        // view is the panel's client size divided by _fa0_. Only its
                        // width-to-height ratio matters in the steps that follow.
                        GalriVia._s18_ view = new GalriVia._s18_(viewLeft,viewTop,DrawPanel.ClientRectangle.Width /_fa0_,DrawPanel.ClientRectangle.Height /_fa0_);
                        GalriVia._s18_ zoomRect = new GalriVia._s18_((RectangleF)_fa6_);                        
                        // A drag up or to the left gives a negative width or height. Moving X or Y
                        // by that amount and flipping the sign gives the same box with a positive
                        // size.
                        if (zoomRect.Width < 0)
                        {
                            zoomRect.X +=zoomRect.Width;
                            zoomRect.Width =-zoomRect.Width;
                        }
                        if (zoomRect.Height < 0)
                        {
                            zoomRect.Y +=zoomRect.Height;
                            zoomRect.Height =-zoomRect.Height;
                        }                        
                        // widthGrow and heightGrow are how much the box must widen or heighten to
                        // match the panel's aspect, and at most one of them can be positive.
                        // Example with _fa0_ at 1 and an 800 by 600 panel: a 100 by 100 box gives
                        // widthGrow 33.3 and heightGrow -25. The box becomes 133.3 by 100, widened
                        // equally on both sides.
                        double widthGrow = zoomRect.Height / view.Height * view.Width - zoomRect.Width;
                        double heightGrow = zoomRect.Width / view.Width * view.Height - zoomRect.Height;
                        if (widthGrow > 0.0)
                        {
                            zoomRect.X -=widthGrow / 2.0;
                            zoomRect.Width +=widthGrow;
                        }
                        if (heightGrow > 0.0)
                        {
                            zoomRect.Y -=heightGrow / 2.0;
                            zoomRect.Height +=heightGrow;
                        }
                        GalriVia._s18_ fitted = new GalriVia._s18_(zoomRect.X,zoomRect.Y,zoomRect.Width,zoomRect.Height);
                        // Each axis zoom is panel pixels divided by the box size. A box under 2
                        // units on an axis keeps the current _fa0_ for that axis, so a near-empty
                        // drag leaves the zoom alone. In the example both 800/133.3 and 600/100
                        // give 6.
                        double zoomX = (fitted.Width < 2.0 ? _fa0_ :DrawPanel.ClientRectangle.Width /fitted.Width);
                        double zoomY = (fitted.Height < 2.0 ? _fa0_ :DrawPanel.ClientRectangle.Height /fitted.Height);
                        double zoom = Math.Min(zoomX,zoomY);
                        // The smaller axis zoom keeps the whole box visible, and it is then
                        // clamped to _fa1_ and _fa2_. _f10e_ receives it together with the box's
                        // top-left corner multiplied by the same factor.
                        if (zoom < _fa1_) zoom =_fa1_;
                        if (zoom > _fa2_) zoom =_fa2_;
                        _f10e_(zoom,new PointD(zoomRect.X * zoom,zoomRect.Y * zoom));
                    }
                    catch { }
                    // Invalidate runs even when the zoom computation threw, since the empty catch
                    // above swallows any failure.
                    Invalidate();                        
                }
                // When the view lacks focus, focus goes to _ff8_ first and then to this view, in
                // that order.
                if (!Focused)
                {
                    _ff8_.Focus();
                    Focus();
                }
                // Everything from here on runs inside one try with an empty catch. An exception in
                // any branch silently skips the rest, including the mode update and the
                // _ffe_(true) redraw at the end.
                try
                {
                    // newMode is the mode the view takes after this release. Any branch that does
                    // not set it drops the tool back to _e0_.
                    _f14b_(false);
                    EditMode newMode = EditMode._e0_;
                    this._fa7_ = new Rectangle(0, 0, 0, 0);

                    _f9f_._f127e_();
                    _f372_.Hide(DrawPanel);
                    _fa5_ = false;

                    // When _f9f_._f1199_ is set, pending items in _fa4_ are cleared and the
                    // handler returns after _f2d0_ and _ffe_(false). _fab_ is not touched on this
                    // path.
                    if (_f9f_._f1199_)
                    {
                        if (_fa4_ != null)
                            _fa4_.Clear();
                        _f2d0_();
                        _ffe_(false);
                        return;
                    }
                    // undoIndex stays -1 until a branch passes an action key to _f9f_._f12e9_.
                    // While it is still -1, the move check in the connection block and the
                    // selection pass at the end are allowed to run.
                    int undoIndex = -1;
                    // startCenter and endCenter stay at (0,0) when nothing provides them. Later
                    // code reads a zero or below-one coordinate as not given.
                    PointD startCenter=new PointD(), endCenter=new PointD();
                    if (_fc1_ != null)
                    {
                        try
                        {
                            // startCenter comes from the connection of _fb4_ when there is one,
                            // and _fb4_._f1876_() is then called. Otherwise, when a line is held
                            // in _fb7_, it comes from _fc1_. Any failure leaves it at (0,0).
                            if (_fb4_ != null && _fb4_.connection != null)
                            {
                                startCenter = _fb4_.connection.Center;
                                _fb4_._f1876_();
                            }
                            else if (_fb7_ != null)
                                startCenter = _fc1_._f1539_.center;
                        }
                        catch { }
                        // _f1d0_ receives _fc1_ by reference only after its centre has been read;
                        // _fc2_ is handled the same way below.
                        _f1d0_(ref _fc1_);
                    }
                    if (_fc2_ != null)
                    {
                        // endCenter is taken only when a line is held in _fb7_.
                        if (_fb7_ != null) endCenter = _fc2_._f1539_.center;
                        _f1d0_(ref _fc2_);
                    }
                    // Mode _e1a_ hit-tests the release point. Only a component of kind _e6c_ with
                    // a non-negative _fbf_ from the hit test qualifies, and only if _f16f9_ on its
                    // first layer accepts that index. A missed hit calls nothing, while a refused
                    // index calls _f12eb_.
                    if (_fab_ == EditMode._e1a_)
                    {
                        try
                        {
                            FTComponent hitComponent = _f1bc_(mouseX/_fa0_,mouseY/_fa0_,_fa0_,out _fbe_,out _fbf_,out _fc0_,false,false,false);
                            if (hitComponent != null && hitComponent._f1579_ == GalriVia._c8a_._f1577_._e6c_ && _fbf_ >= 0)
                                if (hitComponent._f1539_.Layers[0]._f16f9_(_fbf_))
                                {
                                    hitComponent._f1539_._f15dd_();
                                    newMode = EditMode._e0_;
                                    _f9f_._f127f_();
                                    undoIndex = _f9f_._f12e9_("~ActionEditPolyLine", true);
                                }
                                else _f9f_._f12eb_();
                        }
                        catch { _f9f_._f12eb_(); }
                    }
                    else if (_fab_ == EditMode._ec_)
                    {
                        // Mode _ec_ uses the press point _faf_ for the connector and component
                        // hits and the release point for the line hit. It then takes one of three
                        // cases: a line with no connector at the press point, a component with no
                        // connector there, or neither.
                        try
                        {
                            double startX = _faf_.X;
                            double startY = _faf_.Y;
                            GalriVia._ca3_ hitConnector = _f1cb_(startX,startY,false,true,GalriVia._c8a_._f1578_.NA);
                            int hitIndex;
                            GalriVia._c86_ hitLine = _f1c6_(mouseX/_fa0_,mouseY/_fa0_,out hitIndex,false,null,_fae_);
                            FTComponent hitComponent = _f1bc_(startX,startY,_fa0_,out _fbe_,out _fbf_,out _fc0_,true,false,false);
                            // Line case: a junction is inserted into the line at the snapped
                            // release point, and a connector is looked up there using the line's
                            // _f102f_. If one is found, the junction is selected and _f283_
                            // decides whether a connection action is recorded as well.
                            if (hitConnector == null && hitLine != null)
                            {
                                _f9f_._f12c6_(true);
                                try
                                {
                                    double snapX = 0;
                                    double snapY = 0;
                                    GalriVia._s16_[] snapLinesX;
                                    GalriVia._s16_[] snapLinesY;
                                    // With Ctrl held the snap is skipped and snapX and snapY stay
                                    // 0. Otherwise _f12b1_ fills them as offsets, which are then
                                    // added to the release point in drawing units. Example: with
                                    // _fa0_ at 2, mouseX 100 and a snap offset of 0.5, snapX
                                    // becomes 50.5.
                                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                                        _f9f_._f12b1_((double)mouseX,(double)mouseY,_fa0_,ref snapX,ref snapY,out snapLinesX,out snapLinesY,_ff8_._fa5f_._f9e0_(_f9f_._f1190_),_ff8_._fa5f_._f9e2_(),out _fda_,_ff8_._fa5f_._f9e3_);
                                    snapX += mouseX / _fa0_;
                                    snapY += mouseY / _fa0_;                                    
                                    FTComponent junction = hitLine._f1561_(_f9f_,hitIndex,snapX,snapY,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_,_ff8_._fa5f_._f9ca_);
                                    undoIndex = _f9f_._f12e9_("~ActionDefineConnector", true);
                                    hitConnector = _f1cb_(snapX, snapY, true, true, hitLine.connector._f102f_);
                                    if (hitConnector != null)
                                    {
                                        if (junction != null)
                                        {
                                            _f9f_._f1cd_();
                                            junction._f1539_.state = FTComponent._c8e_.State.Selected;
                                        }
                                        _f9f_._f12c6_();
                                        if (_f283_())
                                            undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                        else _f9f_._f12eb_();
                                    }
                                    // _fac_ decides whether the tool stays active. When it is set,
                                    // newMode keeps the current tool; otherwise the view returns
                                    // to _e0_. The same test closes every drawing branch below.
                                    if (_fac_)
                                        newMode =EditMode._ec_;
                                    else newMode =EditMode._e0_;
                                    _f9f_._f127f_();
                                }
                                catch { _f9f_._f12eb_(); }
                            }
                            else if (hitConnector == null && hitLine == null && hitComponent != null && hitComponent._f1539_ != null && hitComponent._f1539_.Layers != null)
                            {
                                // Component case: a new connector of type Pneumatic, 10 by 10, is
                                // added to the component at the press point. A component without
                                // layers first gets a "default" layer so that Layers[0] exists.
                                _f9f_._f12c6_(true);
                                if (hitComponent._f1539_.Layers.Length < 1) hitComponent._f1539_._f15d0_("default");
                                try
                                {
                                    double centerX = hitComponent._f1539_.origin.X + hitComponent._f1539_.extent.Width / 2.0;
                                    double centerY = hitComponent._f1539_.origin.Y + hitComponent._f1539_.extent.Height / 2.0;
                                    // The press point is taken relative to the centre of the
                                    // component's box and turned by minus its rotation with
                                    // _f157e_, where argument 1 yields x and 0 yields y. Dividing
                                    // by _f17b_ and _f17c_ and subtracting the layer's reference
                                    // then gives the connector's _f1850_ position inside the
                                    // layer.
                                    double offsetX = startX - centerX;
                                    double offsetY = startY - centerY;
                                    double localX = GalriVia._c8a_._f157e_(1, -hitComponent._f1539_.rotation, offsetX, offsetY);
                                    double localY = GalriVia._c8a_._f157e_(0, -hitComponent._f1539_.rotation, offsetX, offsetY);
                                    GalriVia._ca3_ newConnector = new GalriVia._ca3_(GalriVia._c8a_._f1578_.Pneumatic);
                                    newConnector._f1539_.extent = new GalriVia._s17_(10.0, 10.0);

                                    FTComponent._c8e_._c90_ layer = hitComponent._f1539_.Layers[0];
                                    newConnector._f1539_._f1850_ = new PointD(localX / hitComponent._f1539_._f17b_ - layer.reference_x, localY / hitComponent._f1539_._f17c_ - layer.reference_y);
                                    hitComponent._f16fb_(layer, newConnector);
                                }
                                catch { _f9f_._f12eb_(); }
                                if (_fac_)
                                    newMode = EditMode._ec_;
                                else newMode = EditMode._e0_;
                                _f9f_._f127f_();
                                undoIndex = _f9f_._f12e9_("~ActionDefineConnector", true);
                            }
                            else
                            {
                                // Reached when a connector already sits at the press point, or
                                // when neither a line nor a component was hit. A localized message
                                // is shown, and newMode stays _ec_ so the tool remains ready.
                                MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNoObjectFound"),"FluidDraw Demo",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                                newMode = EditMode._ec_;
                            }
                        }
                        catch { }
                    }
                    else if (_fab_ == EditMode._ed_ || _fab_ == EditMode._ee_)
                        undoIndex = PlaceTerminal(mouseX, mouseY, ref newMode);
                    else if (_fab_ == EditMode._e10_)
                        undoIndex = PlacePotential(mouseX, mouseY, ref newMode);
                    // _ef_ starts a new if rather than joining the chain above. After this branch,
                    // the _e2_/_ef_ connection block further down also runs for the same release.
                    if (_fab_ == EditMode._ef_)
                    {
                        // At step _e27_ or _e28_ the release closes the line: the release point
                        // becomes draw_point2 and _fb1_ moves to _e26_.
                        if (_fb1_ == _fad_._e27_ || _fb1_ == _fad_._e28_)
                        {
                            draw_point2 = new PointD(mouseX/_fa0_, mouseY/_fa0_);
                            _fb1_ = _fad_._e26_;
                            int hitIndex;
                            GalriVia._ca3_ hitConnector = _f1cb_(mouseX/_fa0_,mouseY/_fa0_,false,true,GalriVia._c8a_._f1578_.NA);
                            GalriVia._c86_ hitLine = _f1c6_(mouseX/_fa0_,mouseY/_fa0_,out hitIndex,true,null,GalriVia._c8a_._f1578_.NA);
                            // When the release hits neither a connector nor a line, a free line
                            // end is created there so that the connection has something to end on.
                            if (hitConnector== null && hitLine == null)
                            {
                                // A known start centre replaces the release point, and each axis
                                // is pulled onto _faf_ when _f1b01_ reports the two values as
                                // equal.
                                if (startCenter.X > 0 && startCenter.Y > 0)
                                {
                                    draw_point2 = startCenter;
                                    if (GalriVia._cd2_._f1b01_(draw_point2.X,_faf_.X))
                                        draw_point2.X =_faf_.X;
                                    if (GalriVia._cd2_._f1b01_(draw_point2.Y,_faf_.Y))
                                        draw_point2.Y =_faf_.Y;
                                }                                

                                // _f1443_ builds the end component using _fae_ and _ff8_._fc95_.
                                // Unless _f11e6_ is set, the end goes to layer _f11e5_. _f127f_
                                // runs before its connector is taken.
                                FTComponent lineEnd = _f9f_._f1443_(_fae_,draw_point2,_ff8_._fc95_,true);
                                if (!_f9f_._f11e6_) lineEnd._f1539_.layer = _f9f_._f11e5_;                                
                                _f9f_._f127f_();
                                dropConnector = lineEnd._f1843_();

                                try
                                {
                                    if (dropConnector != null)
                                    {
                                        double distanceX = Math.Abs(_fb4_.Origin.X - dropConnector.Origin.X);
                                        double distanceY = Math.Abs(_fb4_.Origin.Y - dropConnector.Origin.Y);
                                        // When the connection runs more vertically than
                                        // horizontally, INTL becomes INTT and INTR becomes INTB,
                                        // both on the new end and on the start component; other
                                        // values are left alone. Example: start at (0,0) and end
                                        // at (10,40) give 40 against 10, so the values are
                                        // switched.
                                        if (distanceY > distanceX)
                                        {
                                            if (lineEnd._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.INTL)
                                                lineEnd._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.INTT;
                                            if (lineEnd._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.INTR)
                                                lineEnd._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.INTB;
                                            if (_fb4_.component._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.INTL)
                                                _fb4_.component._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.INTT;
                                            if (_fb4_.component._f1539_._f9ca_ == FTComponent._c8e_._f15bc_.INTR)
                                                _fb4_.component._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.INTB;
                                        }
                                    }
                                }
                                catch { }

                                // _fb4_ is linked to the new end through _f1878_. The colour,
                                // thickness and style come from _fa5f_ (_f9c5_, _f9c3_, _f9c4_),
                                // and the layer is 1 when _f11e6_ is set, otherwise _f11e5_.
                                // _f142d_ follows.
                                _fb4_._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), _f9f_, dropConnector, false, null, 0, null, 0, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));

                                dropConnector = null;
                                _f9f_._f142d_();
                            }
                            // The chained assignment sets draw_point3, draw_point2 and _faf_ to
                            // (0,0) in one statement. That is the unset state the tools check
                            // before they fill a point.
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(),new System.Double());
                            newMode = EditMode._ef_;
                            if (!_fac_) newMode = EditMode._e0_;
                            // When the start component is of kind _e67_, its connector returns to
                            // Normal and the component itself becomes selected.
                            if (_fb4_ != null && _fb4_.component._f1579_ == GalriVia._c8a_._f1577_._e67_)
                            {
                                _fb4_._f1539_.state = GalriVia._ca3_._ca5_.State.Normal;
                                _fb4_.component._f1539_.state = FTComponent._c8e_.State.Selected;
                            }
                            // The action is recorded even when the release landed on a connector
                            // or a line and no end was created here. For those cases the
                            // connection is made in the _e2_/_ef_ block below, which skips its own
                            // key while in _ef_.
                            undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                        }
                    }
                    else if (_fab_ == EditMode._e11_ || (_fab_ == EditMode.DrawPolyLine && _fb0_.Count < 3))
                    {
                        if (_fb1_ == _fad_._e27_ || _fb1_ == _fad_._e28_)
                        {
                            _f9f_._f12c6_();
                            // A draw_point2 still at (0,0) means no second point was set, so the
                            // release point is used in its place.
                            if (draw_point2.X==0 && draw_point2.Y==0) draw_point2 = new PointD(mouseX/_fa0_, mouseY/_fa0_);
                            _fb1_ = _fad_._e26_;
                            if (_fab_ == EditMode.DrawPolyLine)
                            {
                                _faf_=_fb0_[0];
                                if (_fb0_.Count > 1)
                                    draw_point2=_fb0_[1];
                                _fb0_.Clear();
                            }
                            // No component is created when the two ends match.
                            if (!GalriVia._cd2_._f1b01_(_faf_,draw_point2))
                            {
                                FTComponent._c8e_._c90_._s20_ segment = new FTComponent._c8e_._c90_._s20_();
                                // Both ends are shifted so that their midpoint becomes the origin.
                                // The segment is stored as a horizontal line of the same length
                                // centred on (0,0), and the component carries the angle.
                                PointD center = new PointD((_faf_.X + draw_point2.X) / 2.0, (_faf_.Y + draw_point2.Y) / 2.0);
                                _faf_.Offset(-center.X,-center.Y);
                                draw_point2.Offset(-center.X,-center.Y);
                                double length = GalriVia._cd2_._f1b0a_(_faf_,draw_point2);
                                // The y difference is taken end minus start because y grows
                                // downward, which gives counter-clockwise degrees. Ends (-5,5) and
                                // (5,-5) give atan2(10,10), which is 45 degrees. Equal x always
                                // gives 90.
                                double angle = (_faf_.X == draw_point2.X ? 90.0 : Math.Atan2(_faf_.Y - draw_point2.Y, draw_point2.X - _faf_.X) * 180.0 / Math.PI);
                                segment.AddLine(new PointD(-length / 2.0, 0.0),new PointD(length / 2.0, 0.0),_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c4_,_ff8_._fa5f_._f9c8_,_ff8_._fa5f_._f9c9_);

                                FTComponent line = new FTComponent(GalriVia._c8a_._f1577_._e6e_);
                                line._f37c_ = false;
                                line._f1539_._f15d0_("default");
                                line._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                line._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[] { segment }, 0);
                                line._f1539_.rotation = angle;
                                // The box is the line plus 1 unit at each end and 2 units above
                                // and below. Example: length 20 centred at (50,30) gives origin
                                // (39,28) and extent 22 by 4.
                                line._f1539_.origin = new PointD(center.X - length / 2 - 1.0, center.Y - 2.0);
                                line._f1539_.extent = new GalriVia._s17_(length + 2.0, 4.0);
                                if (!_f9f_._f11e6_) line._f1539_.layer = _f9f_._f11e5_;
                                _f9f_._f336_.Add(line);
                                undoIndex = _f9f_._f12e9_("~ActionDrawLine", true);
                            }
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = (_fab_ == EditMode.DrawPolyLine ? EditMode.DrawPolyLine : EditMode._e11_);
                            if (!_fac_) newMode = EditMode._e0_;
                        }
                    }
                    else if (_fab_ == EditMode.DrawRectangle)
                    {
                        // Rectangle tool: it finishes at step _e27_ or _e28_, and a draw_point2
                        // still at (0,0) takes the release point.
                        if (_fb1_ == _fad_._e27_ || _fb1_ == _fad_._e28_)
                        {
                            _f9f_._f12c6_();
                            if (draw_point2.X == 0 && draw_point2.Y == 0) draw_point2 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fad_._e26_;
                            // Both x and y must differ, so a drag along one axis creates nothing.
                            if (!GalriVia._cd2_._f1b01_(_faf_.X,draw_point2.X) && !GalriVia._cd2_._f1b01_(_faf_.Y,draw_point2.Y))
                            {
                                FTComponent._c8e_._c90_._s20_ shape = new FTComponent._c8e_._c90_._s20_();
                                PointD center =new PointD((_faf_.X + draw_point2.X) / 2.0, (_faf_.Y + draw_point2.Y) / 2.0);
                                _faf_.Offset(-center.X,-center.Y);
                                draw_point2.Offset(-center.X,-center.Y);
                                // The corners are normalised before use. Example: press (10,20)
                                // and release (40,5) give centre (25,12.5), width 30 and height
                                // 15. The origin is (10,5), and the shape spans -15 to 15 by -7.5
                                // to 7.5 around its centre.
                                double left = Math.Min(_faf_.X, draw_point2.X);
                                double right = Math.Max(_faf_.X, draw_point2.X);
                                double top = Math.Min(_faf_.Y, draw_point2.Y);
                                double bottom = Math.Max(_faf_.Y, draw_point2.Y);
                                double width = right - left;
                                double height = bottom - top;
                                shape._f1629_(new PointD(-width / 2, -height / 2), new GalriVia._s17_(width, height),_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c5_,Color.Transparent,_ff8_._fa5f_._f9c4_);
                                
                                FTComponent rectangle = new FTComponent(GalriVia._c8a_._f1577_._e6b_);
                                rectangle._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                rectangle._f37c_ = false;
                                rectangle._f1539_._f15d0_("default");
                                rectangle._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[] { shape }, 0);
                                rectangle._f1539_.origin = new PointD(center.X - width / 2, center.Y - height / 2);
                                rectangle._f1539_.extent = new GalriVia._s17_(width, height);
                                if (!_f9f_._f11e6_) rectangle._f1539_.layer = _f9f_._f11e5_;
                                _f9f_._f336_.Add(rectangle);
                                undoIndex = _f9f_._f12e9_("~ActionDrawRectangle", true);
                            }
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode.DrawRectangle;
                            if (!_fac_) newMode = EditMode._e0_;
                        }
                    }
                    else if (_fab_ == EditMode.DrawCircle)
                    {
                        if (_fb1_ == _fad_._e27_ || _fb1_ == _fad_._e28_)
                        {
                            _f9f_._f12c6_();
                            if (draw_point2.X == 0 && draw_point2.Y == 0) draw_point2 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fad_._e26_;
                            if (!GalriVia._cd2_._f1b01_(_faf_,draw_point2))
                            {
                                FTComponent._c8e_._c90_._s20_ shape = new FTComponent._c8e_._c90_._s20_();
                                // The press point is the centre and the radius is the distance to
                                // the release point. Example: (10,10) and (13,14) give radius 5,
                                // origin (5,5) and extent 10 by 10.
                                PointD center=_faf_;
                                _faf_.Offset(-center.X,-center.Y);
                                draw_point2.Offset(-center.X,-center.Y);
                                double radius = GalriVia._cd2_._f1b0a_(_faf_,draw_point2);
                                shape._f162b_(new PointD(0.0, 0.0),radius,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c5_,Color.Transparent,_ff8_._fa5f_._f9c4_);

                                // The circle uses component kind _e6d_, the same kind as the
                                // ellipse below.
                                FTComponent circle = new FTComponent(GalriVia._c8a_._f1577_._e6d_);
                                circle._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                circle._f37c_ = false;
                                circle._f1539_._f15d0_("default");
                                circle._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[] { shape }, 0);
                                circle._f1539_.origin = new PointD(center.X - radius, center.Y - radius);
                                circle._f1539_.extent = new GalriVia._s17_(2.0 * radius, 2.0 * radius);
                                if (!_f9f_._f11e6_) circle._f1539_.layer = _f9f_._f11e5_;
                                _f9f_._f336_.Add(circle);
                                undoIndex = _f9f_._f12e9_("~ActionDrawCircle", true);
                            }
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode.DrawCircle;
                            if (!_fac_) newMode = EditMode._e0_;
                        }
                    }
                    else if (_fab_ == EditMode.DrawEllipse)
                    {
                        // The ellipse takes three points. The first release after the press stores
                        // draw_point2, moves _fb1_ to _e28_ and returns with the mode kept. A
                        // later release at _e28_ or _e29_ stores draw_point3 and builds the
                        // ellipse.
                        if (_fb1_ == _fad_._e27_)
                        {
                            if (draw_point2.X == 0 && draw_point2.Y == 0) draw_point2 =new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fad_._e28_;
                            return;
                        }
                        else
                            if (_fb1_ == _fad_._e28_ || _fb1_ == _fad_._e29_)
                            {
                                _f9f_._f12c6_();
                                if (draw_point3.X == 0 && draw_point3.Y == 0) draw_point3 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                                _fb1_ = _fad_._e26_;
                                // radiusX is taken from point 2's x and radiusY from point 3's y,
                                // both measured from the centre _faf_, and both must be non-zero.
                                // Example: centre (0,0), point 2 (8,3) and point 3 (2,-5) give
                                // radii 8 and 5, and a box from (-8,-5) that is 16 by 10.
                                if (!GalriVia._cd2_._f1b01_(_faf_.X,draw_point2.X) && !GalriVia._cd2_._f1b01_(_faf_.Y,draw_point3.Y))
                                {
                                    FTComponent._c8e_._c90_._s20_ shape = new FTComponent._c8e_._c90_._s20_();
                                    PointD center = _faf_;
                                    _faf_.Offset(-center.X,-center.Y);
                                    draw_point2.Offset(-center.X,-center.Y);
                                    draw_point3.Offset(-center.X,-center.Y);
                                    double radiusX = Math.Abs(_faf_.X - draw_point2.X);
                                    double radiusY = Math.Abs(_faf_.Y - draw_point3.Y);
                                    shape._f162c_(new PointD(0.0, 0.0),radiusX,radiusY,0.0,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c5_,Color.Transparent,_ff8_._fa5f_._f9c4_);
                                    
                                    FTComponent ellipse = new FTComponent(GalriVia._c8a_._f1577_._e6d_);
                                    ellipse._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                    ellipse._f37c_ = false;
                                    ellipse._f1539_._f15d0_("default");                                    
                                    ellipse._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[] { shape }, 0);
                                    ellipse._f1539_.origin = new PointD(center.X - radiusX, center.Y - radiusY);
                                    ellipse._f1539_.extent = new GalriVia._s17_(2.0 * radiusX, 2.0 * radiusY);
                                    if (!_f9f_._f11e6_) ellipse._f1539_.layer = _f9f_._f11e5_;
                                    _f9f_._f336_.Add(ellipse);
                                    undoIndex = _f9f_._f12e9_("~ActionDrawEllipse", true);
                                }
                                this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                                newMode = EditMode.DrawEllipse;
                                if (!_fac_) newMode = EditMode._e0_;
                            }
                    }
                    else if (_fab_ == EditMode._e1d_ || _fab_ == EditMode._e1e_ || _fab_ == EditMode._e1f_)
                    {
                        // A dimension takes the two measured points and a third point for the
                        // place of its dimension line. Releasing a drag from point 1 gives point 2.
                        if (_fb1_ == _fad_._e27_)
                        {
                            // draw_point2 is filled from the release only when it is still unset,
                            // then the handler waits at _e28_ for the third point.
                            if (draw_point2.X == 0 && draw_point2.Y == 0) draw_point2 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fad_._e28_;
                            return;
                        }
                        else if (_fb1_ == _fad_._e28_ || _fb1_ == _fad_._e29_)
                        {
                            _f9f_._f12c6_();
                            if (draw_point3.X == 0 && draw_point3.Y == 0) draw_point3 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fad_._e26_;
                            // As in the preview, the points are turned into the frame of the
                            // dimension line (phi 0 horizontal, 90 vertical, aligned along point 1
                            // to 2), where point 1 is (0,0), point 2 is (dx,dy) and the line lies
                            // at the height fy of point 3.
                            double phi = 0;
                            // phi is 0 by default and 90 for _e1e_. For _e1f_ it is 360 minus the
                            // screen angle from point 1 to point 2, modulo 360. Example: point 2
                            // at (3,4) from point 1 has a screen angle of about 53.13 degrees, so
                            // phi is about 306.87.
                            if (_fab_ == EditMode._e1e_) phi = 90;
                            else if (_fab_ == EditMode._e1f_) phi = (360 - Math.Atan2(draw_point2.Y - _faf_.Y, draw_point2.X - _faf_.X) / Math.PI * 180) % 360;
                            double dx = GalriVia._c8a_._f157e_(1, -phi, draw_point2.X - _faf_.X, draw_point2.Y - _faf_.Y);
                            double dy = GalriVia._c8a_._f157e_(0, -phi, draw_point2.X - _faf_.X, draw_point2.Y - _faf_.Y);
                            double fy = GalriVia._c8a_._f157e_(0, -phi, draw_point3.X - _faf_.X, draw_point3.Y - _faf_.Y);
                            // Example with phi 0, point 1 at (0,0), point 2 at (30,10) and point 3
                            // at y -20: dx is 30, dy is 10 and fy is -20. The box then has left 0,
                            // top -20, width 30 and height 30, so cx is 15 and cy is -5. A zero dx
                            // creates nothing.
                            if (!GalriVia._cd2_._f1b02_(dx))
                            {
                                // Shapes 0 and 1 are the two reference lines, shape 2 the
                                // dimension line, all around the centre of their box.
                                double left = Math.Min(0, dx);
                                double top = Math.Min(Math.Min(0, dy), fy);
                                double width = Math.Abs(dx);
                                double height = Math.Max(Math.Max(0, dy), fy) - top;
                                double cx = left + width / 2.0;
                                double cy = top + height / 2.0;
                                FTComponent._c8e_._c90_._s20_[] shapes = new FTComponent._c8e_._c90_._s20_[3];
                                // Continuing the example, the lines run from (-15,5) to (-15,-15)
                                // and from (15,15) to (15,-15). The arrowed line runs from
                                // (-15,-15) to (15,-15).
                                shapes[0].AddLine(-cx, -cy, -cx, fy - cy, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                                shapes[1].AddLine(dx - cx, dy - cy, dx - cx, fy - cy, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                                shapes[2].AddLine(-cx, fy - cy, dx - cx, fy - cy, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_ARROW1, GalriVia._f1a25_.CAP_ARROW1);

                                FTComponent dimension = new FTComponent(GalriVia._c8a_._f1577_._e71_);
                                dimension._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                dimension._f37c_ = false;
                                dimension._f1539_._f15d0_("default");
                                dimension._f1539_._f16f6_(shapes, 0);
                                dimension._f1539_.rotation = phi;
                                // The origin maps the box centre (cx,cy) back through phi onto
                                // _faf_ and subtracts half the box. At phi 0 in the example it is
                                // (0,-20), with extent 30 by 30.
                                dimension._f1539_.origin = new PointD(_faf_.X + GalriVia._c8a_._f157e_(1, phi, cx, cy) - width / 2.0, _faf_.Y + GalriVia._c8a_._f157e_(0, phi, cx, cy) - height / 2.0);
                                dimension._f1539_.extent = new GalriVia._s17_(width, height);
                                if (!_f9f_._f11e6_) dimension._f1539_.layer = _f9f_._f11e5_;
                                // A positive _fa5f_._f9f5_ overrides the layer chosen on the line
                                // before.
                                if (_ff8_._fa5f_._f9f5_ > 0) dimension._f1539_.layer = _ff8_._fa5f_._f9f5_;
                                dimension._f1521_("~DimensionUnit", GalriVia._cd4_._f1b2b_(_ff8_._fa5f_._f9f0_), "");
                                dimension._f1521_("~DimensionDecimals", _ff8_._fa5f_._f9f2_.ToString(), "");
                                // The scale is written with the invariant culture, so its decimal
                                // separator does not depend on the user's locale.
                                dimension._f1521_("~DimensionScale", _ff8_._fa5f_._f9f3_.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                                if (_ff8_._fa5f_._f9f1_) dimension._f1521_("~ShowUnit", "true", "");
                                _f9f_._f336_.Add(dimension);
                                // The value text hangs on "~DimensionValueString" and shows the
                                // measured value.
                                _f9f_._f336_.Add(dimension._f183c_(_ff8_._fa5f_._fa2d_));
                                // _f1828_(true) runs only after both the dimension and its value
                                // text are in _f336_.
                                dimension._f1828_(true);
                                undoIndex = _f9f_._f12e9_("~ActionDrawDimension", true);
                            }
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = _fab_;
                            if (!_fac_) newMode = EditMode._e0_;
                        }
                    }
                    else if (_fab_ == EditMode._e20_)
                    {
                        // An angular dimension takes the vertex, a point on each leg and a fourth
                        // point for the radius and the side of its arc. A drag gives the next point
                        // at the release.
                        if (_fb1_ == _fad_._e27_ || _fb1_ == _fad_._e28_)
                        {
                            // Step _e27_ fills draw_point2 and step _e28_ fills draw_point3, each
                            // only while still unset. _fb1_ then advances _e27_ to _e28_ or _e28_
                            // to _e29_, and the handler returns with the mode kept.
                            if (_fb1_ == _fad_._e27_ && draw_point2.X == 0 && draw_point2.Y == 0) draw_point2 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            if (_fb1_ == _fad_._e28_ && draw_point3.X == 0 && draw_point3.Y == 0) draw_point3 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                            _fb1_ = _fb1_ == _fad_._e27_ ? _fad_._e28_ : _fad_._e29_;
                            return;
                        }
                        _f9f_._f12c6_();
                        // Any other step finishes the dimension. The fourth point comes from the
                        // release when unset, the radius is its distance from the vertex _faf_,
                        // and a zero radius creates nothing.
                        if (draw_point4.X == 0 && draw_point4.Y == 0) draw_point4 = new PointD(mouseX / _fa0_, mouseY / _fa0_);
                        _fb1_ = _fad_._e26_;
                        double radius = GalriVia._cd2_._f1b0a_(_faf_, draw_point4);
                        if (!GalriVia._cd2_._f1b02_(radius))
                        {
                            // Start and sweep as in the preview (screen degrees, clockwise): the
                            // arc runs from leg 1 to leg 2 on the side of the fourth point.
                            double start = Math.Atan2(draw_point2.Y - _faf_.Y, draw_point2.X - _faf_.X) / Math.PI * 180;
                            double f3 = Math.Atan2(draw_point3.Y - _faf_.Y, draw_point3.X - _faf_.X) / Math.PI * 180;
                            double cursor = Math.Atan2(draw_point4.Y - _faf_.Y, draw_point4.X - _faf_.X) / Math.PI * 180;
                            while (start < 0) start += 360;
                            while (f3 < 0) f3 += 360;
                            while (cursor < 0) cursor += 360;
                            // After normalising to 0 to 360, f3 is lifted above start so that f3
                            // minus start is the clockwise sweep from leg 1 to leg 2. When the
                            // fourth point lies outside that sweep, the angle becomes minus (360
                            // minus angle). Example: start 30 and f3 120 give 90; a cursor at 60
                            // keeps 90, while a cursor at 200 gives -270.
                            if (f3 < start) f3 += 360;
                            double angle = f3 - start;
                            // For a sweep over 180 degrees the test checks the range outside the
                            // sweep. Example: start 10 and f3 250 give 240, and a cursor at 300 or
                            // at 5 flips it to -120.
                            if (angle > 180) { if (cursor >= f3 - 360 && cursor <= start || f3 <= 360 && cursor >= f3 && cursor <= start + 360) angle = -(360 - angle); }
                            else if (!(cursor >= start && cursor <= f3) && !(f3 >= 360 && start <= cursor + 360 && cursor + 360 <= f3)) angle = -(360 - angle);
                            // The shapes use counter-clockwise degrees around the vertex, which is
                            // the centre of the component: shapes 0 and 1 run from the legs to the
                            // arc ends, shape 2 is the arc.
                            double arcStart = (720 - Math.Max(start, start + angle)) % 360;
                            double arcEnd = (720 - Math.Min(start, start + angle)) % 360;
                            PointD leg1 = new PointD(draw_point2.X - _faf_.X, draw_point2.Y - _faf_.Y);
                            PointD leg2 = new PointD(draw_point3.X - _faf_.X, draw_point3.Y - _faf_.Y);
                            FTComponent._c8e_._c90_._s20_[] shapes = new FTComponent._c8e_._c90_._s20_[3];
                            // Each leg line runs from its picked point to where that leg's
                            // direction crosses the radius.
                            shapes[0].AddLine(leg1.X, leg1.Y, Math.Cos(start * Math.PI / 180) * radius, Math.Sin(start * Math.PI / 180) * radius, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                            shapes[1].AddLine(leg2.X, leg2.Y, Math.Cos(f3 * Math.PI / 180) * radius, Math.Sin(f3 * Math.PI / 180) * radius, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_NONE, GalriVia._f1a25_.CAP_NONE);
                            shapes[2]._f162d_(new PointD(0, 0), radius, arcStart, arcEnd, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c5_, Color.Transparent, _ff8_._fa5f_._f9c4_, GalriVia._f1a25_.CAP_ARROW1, GalriVia._f1a25_.CAP_ARROW1);
                            // The box is centred on the vertex and is large enough for the arc and
                            // both leg points. Example: radius 20 with legs (30,5) and (-10,25)
                            // gives half sizes 30 and 25.
                            double halfWidth = Math.Max(radius, Math.Max(Math.Abs(leg1.X), Math.Abs(leg2.X)));
                            double halfHeight = Math.Max(radius, Math.Max(Math.Abs(leg1.Y), Math.Abs(leg2.Y)));

                            FTComponent dimension = new FTComponent(GalriVia._c8a_._f1577_._e71_);
                            dimension._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                            dimension._f37c_ = false;
                            dimension._f1539_._f15d0_("default");
                            dimension._f1539_._f16f6_(shapes, 0);
                            dimension._f1539_.origin = new PointD(_faf_.X - halfWidth, _faf_.Y - halfHeight);
                            dimension._f1539_.extent = new GalriVia._s17_(2 * halfWidth, 2 * halfHeight);
                            if (!_f9f_._f11e6_) dimension._f1539_.layer = _f9f_._f11e5_;
                            if (_ff8_._fa5f_._f9f5_ > 0) dimension._f1539_.layer = _ff8_._fa5f_._f9f5_;
                            // Unlike the linear dimension, the unit is the first entry of
                            // _cd4_._f1b1f_() and the scale is fixed at "1".
                            dimension._f1521_("~DimensionUnit", GalriVia._cd4_._f1b1f_()[0], "");
                            dimension._f1521_("~DimensionDecimals", _ff8_._fa5f_._f9f2_.ToString(), "");
                            dimension._f1521_("~DimensionScale", "1", "");
                            if (_ff8_._fa5f_._f9f1_) dimension._f1521_("~ShowUnit", "true", "");
                            _f9f_._f336_.Add(dimension);
                            _f9f_._f336_.Add(dimension._f183c_(_ff8_._fa5f_._fa2d_));
                            dimension._f1828_(true);
                            undoIndex = _f9f_._f12e9_("~ActionDrawDimension", true);
                        }
                        // This reset also clears draw_point4, which only this tool uses.
                        this.draw_point4 = this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                        newMode = _fab_;
                        if (!_fac_) newMode = EditMode._e0_;
                    }
                    else if (_fab_ == EditMode._e12_)
                    {
                        // Text is placed with a single click at _e27_. It gets a 20 by 20 box at
                        // _faf_, the colour _f9c5_, height _fa34_, font _f9c6_ and _f9c7_.
                        if (_fb1_ == _fad_._e27_)
                        {
                            _f9f_._f12c6_();
                            _fb1_ = _fad_._e26_;
                            FTComponent text = new FTComponent(GalriVia._c8a_._f1577_.Text);
                            text._f37c_ = false;
                            text._f1539_._f15d0_("default");
                            text._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            text._f1539_._f172f_.color = _ff8_._fa5f_._f9c5_;
                            text._f1539_._f172f_.height = _ff8_._fa5f_._fa34_;
                            text._f1539_._f172f_.font_name = _ff8_._fa5f_._f9c6_;
                            text._f1539_._f172f_._f6e4_ = _ff8_._fa5f_._f9c7_;
                            text._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                            text._f1539_.extent = new GalriVia._s17_(20, 20);
                            if (!_f9f_._f11e6_) text._f1539_.layer = _f9f_._f11e5_;
                            _f9f_._f336_.Add(text);
                            // _f281_ opens the text for editing, and the loop that follows finds
                            // the matching _c11_ windows. Since C# 5 each foreach pass has its own
                            // window variable, so each handler tests the DialogResult of its own
                            // window.
                            _f281_(text);
                            // Cancel in its properties window takes the still empty text away again.
                            foreach (Form window in _ff8_._f9bd_)
                                if (window is _c11_ && ((_c11_)window)._f48_ == text.ID)
                                    window.FormClosed += delegate { if (window.DialogResult == DialogResult.Cancel && text._f1539_._f172f_._f12fc_ == null) { _f9f_._f336_.Remove(text); _ffe_(true); } };

                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode._e12_;
                            if (!_fac_) newMode = EditMode._e0_;
                            undoIndex = _f9f_._f12e9_("~ActionInsertText", true);
                        }
                    }
                    else if (_fab_ == EditMode._e13_)
                    {
                        // The parts list is placed with a single click, like text. Its _f1244_
                        // style gets font _f9c6_, size _fa2f_, _f9c7_ and colour _f9c5_ for both
                        // colour fields. Unlike text and tables, it gets no _f281_ call, and
                        // _f1282_ runs after the action is recorded.
                        if (_fb1_ == _fad_._e27_)
                        {
                            _f9f_._f12c6_();
                            _fb1_ = _fad_._e26_;
                            FTComponent partsList = new FTComponent(GalriVia._c8a_._f1577_._e53_);
                            partsList._f37c_ = false;
                            partsList._f1539_._f15d0_("default");
                            partsList._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            partsList._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                            partsList._f1539_.extent = new GalriVia._s17_(20, 20);
                            partsList._f1539_._f172f_._f1601_ = true;
                            partsList._f1539_._f172f_._f1244_ = new GalriVia._c5f_._c6e_();
                            partsList._f1539_._f172f_._f1244_.font_name = _ff8_._fa5f_._f9c6_;
                            partsList._f1539_._f172f_._f1244_._f6e3_= _ff8_._fa5f_._fa2f_;
                            partsList._f1539_._f172f_._f1244_._f6e4_ = _ff8_._fa5f_._f9c7_;
                            partsList._f1539_._f172f_._f1244_._f6e5_ = _ff8_._fa5f_._f9c5_;
                            partsList._f1539_._f172f_._f1244_._fece_ = _ff8_._fa5f_._f9c5_;

                            if (!_f9f_._f11e6_) partsList._f1539_.layer = _f9f_._f11e5_;
                            _f9f_._f336_.Add(partsList);
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode._e13_;
                            if (!_fac_) newMode = EditMode._e0_;
                            undoIndex = _f9f_._f12e9_("~ActionInsertPartsList", true);

                            _f9f_._f1282_();
                        }
                    }
                    else if (_fab_ == EditMode._e14_)
                    {
                        // The three table modes differ only in the flag set (_f1602_, _f1603_ or
                        // _f1604_), the style type created, the size taken from _fa5f_ (_fa30_,
                        // _fa31_ or _fa32_) and the action key. Each starts with the single line
                        // "<...>" and is opened with _f281_.
                        if (_fb1_ == _fad_._e27_)
                        {
                            _f9f_._f12c6_();
                            _fb1_ = _fad_._e26_;
                            FTComponent table = new FTComponent(GalriVia._c8a_._f1577_.Table);
                            table._f37c_ = false;
                            table._f1539_._f15d0_("default");
                            table._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            table._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                            table._f1539_.extent = new GalriVia._s17_(20, 20);
                            table._f1539_._f172f_._f12fc_ = new System.String[] { "<...>" };
                            table._f1539_._f172f_._f1602_ = true;
                            table._f1539_._f172f_._f15f9_ = new GalriVia._c5f_._c66_();
                            table._f1539_._f172f_._f15f9_.font_name = _ff8_._fa5f_._f9c6_;
                            table._f1539_._f172f_._f15f9_._f6e3_= _ff8_._fa5f_._fa30_;
                            table._f1539_._f172f_._f15f9_._f6e4_ = _ff8_._fa5f_._f9c7_;
                            table._f1539_._f172f_._f15f9_._f6e5_ = _ff8_._fa5f_._f9c5_;
                            table._f1539_._f172f_._f15f9_._fece_ = _ff8_._fa5f_._f9c5_;

                            if (!_f9f_._f11e6_) table._f1539_.layer = _f9f_._f11e5_;
                            _f9f_._f336_.Add(table);
                            _f281_(table);
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode._e14_;
                            if (!_fac_) newMode = EditMode._e0_;
                            undoIndex = _f9f_._f12e9_("~ActionInsertTerminalAssignmentDiagram", true);

                            _f9f_._f1282_();
                        }
                    }
                    else if (_fab_ == EditMode._e15_)
                    {
                        // Same placement as the table above, with flag _f1603_, style _c67_ sized
                        // by _fa31_ and its own action key.
                        if (_fb1_ == _fad_._e27_)
                        {
                            _f9f_._f12c6_();
                            _fb1_ = _fad_._e26_;
                            FTComponent table = new FTComponent(GalriVia._c8a_._f1577_.Table);
                            table._f37c_ = false;
                            table._f1539_._f15d0_("default");
                            table._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            table._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                            table._f1539_.extent = new GalriVia._s17_(20, 20);

                            table._f1539_._f172f_._f12fc_ = new System.String[] { "<...>" };
                            table._f1539_._f172f_._f1603_ = true;
                            table._f1539_._f172f_._f15fa_ = new GalriVia._c5f_._c67_();
                            table._f1539_._f172f_._f15fa_.font_name = _ff8_._fa5f_._f9c6_;
                            table._f1539_._f172f_._f15fa_._f6e3_= _ff8_._fa5f_._fa31_;
                            table._f1539_._f172f_._f15fa_._f6e4_ = _ff8_._fa5f_._f9c7_;
                            table._f1539_._f172f_._f15fa_._f6e5_ = _ff8_._fa5f_._f9c5_;
                            table._f1539_._f172f_._f15fa_._fece_ = _ff8_._fa5f_._f9c5_;

                            if (!_f9f_._f11e6_) table._f1539_.layer = _f9f_._f11e5_;
                            _f9f_._f336_.Add(table);
                            _f281_(table);
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode._e15_;
                            if (!_fac_) newMode = EditMode._e0_;
                            undoIndex = _f9f_._f12e9_("~ActionInsertCableMap", true);

                            _f9f_._f1282_();

                        }
                    }
                    else if (_fab_ == EditMode._e16_)
                    {
                        // Same placement again, with flag _f1604_, style _c6c_ sized by _fa32_ and
                        // its own action key.
                        if (_fb1_ == _fad_._e27_)
                        {
                            _f9f_._f12c6_();
                            _fb1_ = _fad_._e26_;
                            FTComponent table = new FTComponent(GalriVia._c8a_._f1577_.Table);
                            table._f37c_ = false;
                            table._f1539_._f15d0_("default");
                            table._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            table._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                            table._f1539_.extent = new GalriVia._s17_(20, 20);
                            table._f1539_._f172f_._f12fc_ = new System.String[] { "<...>" };
                            table._f1539_._f172f_._f1604_ = true;
                            table._f1539_._f172f_._f15fb_ = new GalriVia._c5f_._c6c_();
                            table._f1539_._f172f_._f15fb_.font_name = _ff8_._fa5f_._f9c6_;
                            table._f1539_._f172f_._f15fb_._f6e3_ = _ff8_._fa5f_._fa32_;
                            table._f1539_._f172f_._f15fb_._f6e4_ = _ff8_._fa5f_._f9c7_;
                            table._f1539_._f172f_._f15fb_._f6e5_ = _ff8_._fa5f_._f9c5_;
                            table._f1539_._f172f_._f15fb_._fece_ = _ff8_._fa5f_._f9c5_;
                            if (!_f9f_._f11e6_) table._f1539_.layer = _f9f_._f11e5_;
                            _f9f_._f336_.Add(table);
                            _f281_(table);
                            this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                            newMode = EditMode._e16_;
                            if (!_fac_) newMode = EditMode._e0_;
                            undoIndex = _f9f_._f12e9_("~ActionInsertCableList", true);

                            _f9f_._f1282_();

                        }
                    }
                    else if (_fab_ == EditMode.DrawImage)
                    {
                        // The image tool shows a file dialog at the first step. The file name is
                        // read before Dispose. Nothing is created unless the result is OK and the
                        // file exists; otherwise newMode stays _e0_ and _fb1_ is not advanced.
                        if (_fb1_ == _fad_._e27_)
                        {
                            GalriVia._cf4_ bitmapLoader = new GalriVia._cf4_(_ff8_._f4fd_);
                            GalriVia._cb7_ fileDialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(bitmapLoader._f196f_), false, GalriVia._c81_._f14bb_("~TitleSelectFile"));
                            fileDialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
                            fileDialog._f1b76_.AddExtension = true;
                            // The filter lists the image extensions first, then all files. Both
                            // descriptions come from _c81_._f14bb_ by key.
                            fileDialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeImageFiles") + "|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
                            DialogResult dialogResult = fileDialog.ShowDialog(this);
                            string fileName = fileDialog._f1b76_.FileName;
                            fileDialog.Dispose();

                            if (dialogResult == DialogResult.OK && System.IO.File.Exists(fileName))
                            {
                                _f9f_._f12c6_();
                                _fb1_ = _fad_._e26_;
                                FTComponent._c8e_._c90_._s20_ shape = new FTComponent._c8e_._c90_._s20_();
                                FTComponent picture = new FTComponent(GalriVia._c8a_._f1577_.Bitmap);
                                picture._f1539_._f15bb_ = FTComponent._c8e_._f15ba_.Foreground;
                                picture._f37c_ = false;
                                picture._f1539_._f15d0_("default");
                                Size imageSize;
                                // The bitmap is opened only to read its pixel size and is disposed
                                // at once; the shape keeps the file name. A size with a zero side
                                // falls back to 20 by 20. The shape is centred on (0,0), and the
                                // box's top-left corner is the press point.
                                using (Bitmap bitmap = new Bitmap(fileName))
                                {
                                    imageSize = bitmap.Size;
                                }
                                if (imageSize.Width > 0 && imageSize.Height > 0)
                                    picture._f1539_.extent = new GalriVia._s17_((SizeF)imageSize);
                                else picture._f1539_.extent = new GalriVia._s17_(20.0, 20.0);
                                shape._f162a_(fileName,new PointD(-picture._f1539_.extent.Width / 2.0, -picture._f1539_.extent.Height / 2.0),picture._f1539_.extent,true);
                                picture._f1539_._f16f6_(new FTComponent._c8e_._c90_._s20_[] { shape }, 0);
                                picture._f1539_.origin = new PointD(_faf_.X, _faf_.Y);
                                if (!_f9f_._f11e6_) picture._f1539_.layer = _f9f_._f11e5_;
                                _f9f_._f336_.Add(picture);

                                this.draw_point3 = this.draw_point2 = this._faf_ = new PointD(new System.Double(), new System.Double());
                                newMode = EditMode.DrawImage;
                                if (!_fac_) newMode = EditMode._e0_;
                                undoIndex = _f9f_._f12e9_("~ActionInsertImage", true);
                            }
                        }
                    }
                    else if (_fab_ == EditMode._e4_ || (_fab_ == EditMode._e6_ && _fb5_ == null))
                    {
                        // A move is recorded when any component's origin differs from _f15a6_
                        // according to _f1b01_. The loop stops at the first such component, and
                        // _f11a3_ follows only in that case.
                        bool unchanged = true;
                        foreach (FTComponent component in _f9f_._f336_)
                            if (!GalriVia._cd2_._f1b01_(component._f1539_._f15a6_,component._f1539_.origin))
                            {
                                undoIndex = _f9f_._f12e9_("~ActionMoveObjects", true);
                                unchanged = false;
                                break;
                            }
                        if (!unchanged) _f9f_._f11a3_();
                        // A release that moved nothing, made without Ctrl, on exactly one selected
                        // component passes that component's _f17b5_ items of kind _e8a_ to _f27f_.
                        if (unchanged && (Control.ModifierKeys & Keys.Control) != Keys.Control)
                        {
                            ArrayList selection = _f9f_._f143a_();
                            if (selection.Count == 1 && ((FTComponent)selection[0])._f17b5_ != null)
                            {
                                FTComponent selected = (FTComponent)selection[0];
                                foreach (FTComponent._c95_ item in selected._f17b5_)
                                    if (item._f17b3_ == FTComponent._c95_._f17b1_._e8a_)
                                        _f27f_(item);
                            }
                        }
                        // If nothing moved, and auto_move_sel_line is set with _fb9_ above 0,
                        // _f1cd_ runs, the line is selected and its _f8dd_ is set to _fb9_. Both
                        // fields are reset afterwards, whichever path was taken.
                        if (unchanged && auto_move_sel_line != null && _fb9_ > 0)
                        {
                            _f1cd_();
                            auto_move_sel_line._f153a_(GalriVia._c86_._c88_.State.Selected);
                            auto_move_sel_line._f1539_._f8dd_ =_fb9_;
                        }
                        auto_move_sel_line = null;
                        _fb9_ =-1;
                    }
                    else if (_fab_ == EditMode._e5_)
                    {
                        // Paste: _fb1_ goes to _fad_._e0_, and the items in _fa4_ are inserted
                        // only when the list exists.
                        GalriVia._ce9_ pasted = null;
                        this._fb1_ = _fad_._e0_;
                        if (_fa4_ != null)
                        {
                            _f9f_._f127f_();
                            // When _ff8_._f9ba_ is null or belongs to another _f9f_, _f12c6_ runs
                            // on this one. _f12ec_ also runs on the other view's _f9f_ when there
                            // is one.
                            if (_ff8_._f9ba_ == null || _ff8_._f9ba_._f9f_ != _f9f_)
                            {
                                _f9f_._f12c6_();
                                if (_ff8_._f9ba_ != null)
                                    _ff8_._f9ba_._f9f_._f12ec_();
                            }
                            foreach (FTComponent component in _fa4_)
                                component._f11ef_();
                            // fromClipboard is true when _f9ba_ is null, and it is passed twice to
                            // _f12d0_. The items then join _f336_, _f284_ may set pasted, _f9ba_
                            // is cleared and the copy action is recorded.
                            bool fromClipboard = _ff8_._f9ba_ == null;
                            _f9f_._f12d0_(_fa4_,fromClipboard,_ff8_._fa5f_._f9cf_,_ff8_._fa5f_._f9d0_,true,true,_ff8_.Project,_ff8_._fa5f_._fa27_,_ff8_._fa5f_._fa29_,_ff8_._fa5f_._fa2c_,fromClipboard);
                            _f9f_._f336_.AddRange(_fa4_);
                            _f284_(_fa4_,ref pasted);
                            _ff8_._f9ba_ = null;
                            undoIndex = _f9f_._f12e9_("~ActionCopyObjects", true);
                        }
                        // _f43c_ is always called, since it is the left operand. Its result, or a
                        // non-null pasted, leads to _f12e7_ on pasted when present, and marks the
                        // project through _f1281_ and _fb83_.
                        if (_ff8_._f4fa_._f43c_(ref pasted) || pasted != null)
                        {
                            if (pasted != null)
                                _f9f_._f12e7_(pasted,true);
                            if (_ff8_.Project != null)
                            {
                                _ff8_.Project._f1281_ = true;
                                _ff8_._fb83_();
                            }
                        }
                        // _fa4_ is dropped. _fac3_ runs unless _fa5_ was set again after its reset
                        // near the start of the try block, and the view is brought to the front.
                        _fa4_ = null;
                        if (!_fa5_)
                        {
                            _ff8_._fac3_();
                        }
                        this.BringToFront();
                    }
                    else if (_fab_ == EditMode._e9_)
                    {
                        // Scaling: selected components of kind _e6a_ get _f17da_ and _f17d8_. A
                        // component counts as scaled when its _f17b_ or _f17c_ differs from
                        // _f15ae_ or _f15af_.
                        bool scaled = false;
                        foreach (FTComponent component in _f9f_._f336_)
                        {
                            if (component._f1539_.state == FTComponent._c8e_.State.Selected && component._f1579_ == GalriVia._c8a_._f1577_._e6a_)
                            {
                                component._f17da_(FTComponent._c8e_.State.Selected);
                                component._f17d8_();
                            }
                            if (component._f1539_._f15ae_ != component._f1539_._f17b_ || component._f1539_._f15af_ != component._f1539_._f17c_)
                            {
                                // Components of kind _e71_, the kind both dimension tools create,
                                // get the factor ratio written into the shapes of their first
                                // layer. After that, _f17b_ and _f17c_ are set back to _f15ae_ and
                                // _f15af_.
                                if (component._f1579_ == GalriVia._c8a_._f1577_._e71_)
                                {
                                    try
                                    {
                                        if (component._f1539_.Layers != null && component._f1539_.Layers.Length > 0)
                                        {
                                            double scaleX = component._f1539_._f17b_ / component._f1539_._f15ae_;
                                            double scaleY = component._f1539_._f17c_ / component._f1539_._f15af_;
                                            double absScaleX = Math.Abs(scaleX);
                                            double absScaleY = Math.Abs(scaleY);
                                            // The first layer is replaced by a clone before any
                                            // shape is edited, so the layer object it replaces is
                                            // left untouched.
                                            component._f1539_.Layers[0] = component._f1539_.Layers[0].Clone(true,false);
                                            FTComponent._c8e_._c90_._s20_[] shapes = component._f1539_.Layers[0]._f16f1_;
                                            if (shapes.Length > 2)
                                            {
                                                // Arc layout, as built by the angular tool: the legs
                                                // are scaled per axis and the arc angles pass
                                                // through _cd9_._f1b5c_ with the absolute factors. A
                                                // negative y factor mirrors them, so start 240 and
                                                // end 330 become 30 and 120.
                                                if (shapes[2]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Arc)
                                                {
                                                    double signY = Math.Sign(scaleY);

                                                    shapes[0].x1 = shapes[0].x1 * scaleX;
                                                    shapes[0].y1 = shapes[0].y1 * scaleY;
                                                    shapes[0].x2 = shapes[0].x2 * scaleX;
                                                    shapes[0].y2 = shapes[0].y2 * scaleY;

                                                    shapes[1].x1 = shapes[1].x1 * scaleX;
                                                    shapes[1].y1 = shapes[1].y1 * scaleY;
                                                    shapes[1].x2 = shapes[1].x2 * scaleX;
                                                    shapes[1].y2 = shapes[1].y2 * scaleY;

                                                    shapes[2]._f12b0_ = GalriVia._cd9_._f1b5c_(shapes[2]._f12b0_,absScaleX * 1.0,absScaleY * 1.0);
                                                    shapes[2].end = GalriVia._cd9_._f1b5c_(shapes[2].end,absScaleX * 1.0,absScaleY * 1.0);
                                                    if (signY < 0.0)
                                                    {
                                                        double startAngle = shapes[2]._f12b0_;
                                                        shapes[2]._f12b0_ = 360.0 - shapes[2].end;
                                                        shapes[2].end = 360.0 - startAngle;
                                                    }
                                                    // The arc centre is derived by _f1b59_ from the two
                                                    // scaled leg lines. The radius, stored in r1 and
                                                    // _f1621_, is the distance from that centre to the
                                                    // end of shape 0.
                                                    PointD arcCenter = GalriVia._cd9_._f1b59_(new GalriVia._s16_(shapes[0].x1,shapes[0].y1,shapes[0].x2,shapes[0].y2),new GalriVia._s16_(shapes[1].x1,shapes[1].y1,shapes[1].x2,shapes[1].y2));
                                                    shapes[2].r1 = shapes[2]._f1621_ = GalriVia._cd2_._f1b0a_(arcCenter,new PointD(shapes[0].x2,shapes[0].y2));
                                                    shapes[2].x1 = arcCenter.X;
                                                    shapes[2].y1 = arcCenter.Y;
                                                }
                                                else if (shapes[2]._f1620_ == FTComponent._c8e_._c90_._s20_._f1619_.Line)
                                                {
                                                    // Line layout, as built by the linear tool: all
                                                    // three lines are scaled per axis.
                                                    shapes[0].x1 *= scaleX;
                                                    shapes[0].x2 *= scaleX;
                                                    shapes[0].y1 *= scaleY;
                                                    shapes[0].y2 *= scaleY;
                                                    shapes[1].x1 *= scaleX;
                                                    shapes[1].x2 *= scaleX;
                                                    shapes[1].y1 *= scaleY;
                                                    shapes[1].y2 *= scaleY;
                                                    shapes[2].x1 *= scaleX;
                                                    shapes[2].x2 *= scaleX;
                                                    shapes[2].y1 *= scaleY;
                                                    shapes[2].y2 *= scaleY;
                                                }
                                                else
                                                {
                                                    // Any other third shape scales its x1 and y1 as a
                                                    // position and its w and h as a size.
                                                    shapes[0].x1 *= scaleX;
                                                    shapes[0].x2 *= scaleX;
                                                    shapes[0].y1 *= scaleY;
                                                    shapes[0].y2 *= scaleY;
                                                    shapes[1].x1 *= scaleX;
                                                    shapes[1].x2 *= scaleX;
                                                    shapes[1].y1 *= scaleY;
                                                    shapes[1].y2 *= scaleY;
                                                    shapes[2].x1 *= scaleX;
                                                    shapes[2].w *= scaleX;
                                                    shapes[2].y1 *= scaleY;
                                                    shapes[2].h *= scaleY;
                                                }
                                                // With the factors now held in the coordinates, the
                                                // factors are reset and _f15f1_ runs on the layer.
                                                component._f1539_._f17b_ = component._f1539_._f15ae_;
                                                component._f1539_._f17c_ = component._f1539_._f15af_;
                                                component._f1539_.Layers[0]._f15f1_();
                                                PointD oldOrigin = component._f1539_.origin;
                                                GalriVia._s17_ oldExtent = component._f1539_.extent;
                                                // The box is scaled about its centre by the absolute
                                                // factors. Example: origin X 10 and width 20 at
                                                // factor 1.5 give X 5 and width 30, and the centre
                                                // stays at 20.
                                                component._f1539_.origin.X = component._f1539_.origin.X + component._f1539_.extent.Width / 2.0 - component._f1539_.extent.Width / 2.0 * absScaleX;
                                                component._f1539_.origin.Y = component._f1539_.origin.Y + component._f1539_.extent.Height / 2.0 - component._f1539_.extent.Height / 2.0 * absScaleY;
                                                component._f1539_.extent.Width *= absScaleX;
                                                component._f1539_.extent.Height *= absScaleY;
                                                double savedRotation = component._f1539_.rotation;
                                                double savedFactorX = component._f1539_._f17b_;
                                                double savedFactorY = component._f1539_._f17c_;

                                                // _f1290_ is computed with rotation 0 and both
                                                // factors 1, and the three saved values are restored
                                                // right after.
                                                component._f1539_.rotation = 0.0;
                                                component._f1539_._f17b_ = 1.0;
                                                component._f1539_._f17c_ = 1.0;
                                                GalriVia._s18_ bounds = component._f1539_._f1290_();
                                                
                                                component._f1539_._f17b_ = savedFactorX;
                                                component._f1539_._f17c_ = savedFactorY;
                                                component._f1539_.rotation = savedRotation;

                                                double widthDiff = component._f1539_.extent.Width - bounds.Width;
                                                double heightDiff = component._f1539_.extent.Height - bounds.Height;

                                                // When the scaled box and those bounds differ, the
                                                // shapes are shifted by _f15d6_ by half the
                                                // difference plus the gap between origin and bounds.
                                                // The origin moves by half the difference, and the
                                                // extent becomes the bounds' _f1454_.
                                                if (!GalriVia._cd2_._f1b02_(widthDiff) || !GalriVia._cd2_._f1b02_(heightDiff))
                                                {
                                                    double offsetX = component._f1539_.origin.X - bounds.X;
                                                    double offsetY = component._f1539_.origin.Y - bounds.Y;
                                                    component._f1539_._f15d6_(widthDiff / 2 + offsetX,heightDiff / 2 + offsetY,false);
                                                    component._f1539_.origin.X += widthDiff / 2.0;
                                                    component._f1539_.origin.Y += heightDiff / 2.0;
                                                    component._f1539_.extent = bounds._f1454_;
                                                }
                                                // The value text hung on "~DimensionValueString" is
                                                // first turned back by minus the rotation around the
                                                // old box centre, so that it can be compared with
                                                // the old top and bottom edges in an upright frame.
                                                FTComponent dimensionText = component._f1526_("~DimensionValueString");
                                                if (dimensionText != null && component._f1539_.Layers != null && component._f1539_.Layers.Length > 0)
                                                {
                                                    dimensionText._f1795_(-component._f1539_.rotation,oldOrigin.X + oldExtent.Width / 2.0,oldOrigin.Y + oldExtent.Height / 2.0,true);

                                                    // The nearer edge decides where the text goes. In
                                                    // both cases it is turned back around the old
                                                    // centre, unrotated around the new centre and
                                                    // shifted in y by the gap between the scaled edge
                                                    // and the new box edge. The final call turns it by
                                                    // the rotation around the new centre.
                                                    if (Math.Abs(oldOrigin.Y - dimensionText._f1539_.origin.Y + dimensionText._f1539_.extent.Height / 2.0)
                                                        < Math.Abs(oldOrigin.Y + oldExtent.Height - dimensionText._f1539_.origin.Y + dimensionText._f1539_.extent.Height / 2.0))
                                                    {
                                                        // topY is where the old top edge lands when the old
                                                        // box is scaled about its centre by absScaleY.
                                                        double topY = oldOrigin.Y + oldExtent.Height / 2.0 - oldExtent.Height / 2.0 * absScaleY;
                                                        dimensionText._f1795_(component._f1539_.rotation,oldOrigin.X + oldExtent.Width / 2.0,oldOrigin.Y + oldExtent.Height / 2.0,true);
                                                        dimensionText._f1795_(-component._f1539_.rotation,component._f1539_.origin.X + component._f1539_.extent.Width / 2.0,component._f1539_.origin.Y + component._f1539_.extent.Height / 2.0,true);
                                                        dimensionText._f1539_.origin.Y -= topY - component._f1539_.origin.Y;
                                                    }
                                                    else
                                                    {
                                                        // bottomY is the matching position of the old bottom
                                                        // edge under the same scaling.
                                                        double bottomY = oldOrigin.Y + oldExtent.Height / 2.0 + oldExtent.Height / 2.0 * absScaleY;
                                                        dimensionText._f1795_(component._f1539_.rotation,oldOrigin.X + oldExtent.Width / 2.0,oldOrigin.Y + oldExtent.Height / 2.0,true);
                                                        dimensionText._f1795_(-component._f1539_.rotation,component._f1539_.origin.X + component._f1539_.extent.Width / 2.0,component._f1539_.origin.Y + component._f1539_.extent.Height / 2.0,true);
                                                        dimensionText._f1539_.origin.Y -= bottomY - component._f1539_.origin.Y - component._f1539_.extent.Height;
                                                    }
                                                    dimensionText._f1795_(component._f1539_.rotation,component._f1539_.origin.X + component._f1539_.extent.Width / 2.0,component._f1539_.origin.Y + component._f1539_.extent.Height / 2.0,true);
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }
                                // scaled is set for every component whose factors differed,
                                // dimension or not, and one "~ActionScaleObjects" covers them all.
                                scaled = true;
                            }
                        }
                        if (scaled)
                            undoIndex = _f9f_._f12e9_("~ActionScaleObjects", true);
                    }
                    else if (_fab_ == EditMode._e17_)
                        undoIndex = _f9f_._f12e9_("~ActionScaleObjects", true);
                    else if (_fab_ == EditMode._e18_)
                        undoIndex = _f9f_._f12e9_("~ActionEditPolyLine", true);
                    else if (_fab_ == EditMode._e19_)
                        undoIndex = _f9f_._f12e9_("~ActionEditPolyLine", true);
                    else if (_fab_ == EditMode._ea_)
                    {
                        // Rotation handles _e6a_ components as scaling does. One rotate action is
                        // recorded when any component's rotation differs from _f15b0_.
                        bool rotated = false;
                        foreach (FTComponent component in _f9f_._f336_)
                        {
                            if (component._f1539_.state == FTComponent._c8e_.State.Selected && component._f1579_ == GalriVia._c8a_._f1577_._e6a_)
                            {
                                component._f17da_(FTComponent._c8e_.State.Selected);
                                component._f17d8_();
                            }
                            if (component._f1539_._f15b0_ != component._f1539_.rotation)
                                rotated = true;
                        }
                        if (rotated)
                            undoIndex = _f9f_._f12e9_("~ActionRotateObjects", true);
                    }
                    else if (_fab_ == EditMode._e3_ && _fb7_ != null && _fb7_._f1539_.point != null)
                    {
                        // _e3_ with a line in _fb7_: a connector at the release with the line's
                        // _f102f_ that has _f185b_ is joined to the line. The action is recorded,
                        // _f1572_ runs, a junction is inserted at segment _fb8_ at _fa6_, and its
                        // connector is linked to the target through _f1878_.
                        GalriVia._ca3_ targetConnector = _f1cb_(mouseX / _fa0_,mouseY / _fa0_, false, true, _fb7_.connector._f102f_);
                        if (targetConnector != null)
                        {
                            if (targetConnector._f185b_)
                            {
                                undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                _fb7_._f1572_();
                                FTComponent junction = _fb7_._f1561_(_f9f_, _fb8_, _fa6_.X, _fa6_.Y, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _ff8_._fa5f_._f9ca_);
                                junction._f1843_()._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), _f9f_, targetConnector, false, null, 0, null, 0, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
                            }
                        }
                        else
                        {
                            // With no connector at the release, another line of the same _f102f_
                            // there gets a junction too, and the two junctions are joined by a new
                            // connection.
                            int otherIndex = 0;
                            GalriVia._c86_ otherLine=_f1c6_(mouseX / _fa0_,mouseY / _fa0_,out otherIndex,true,null,_fb7_.connector._f102f_);
                            if (otherLine != null && otherLine != _fb7_)
                            {
                                undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                _fb7_._f1572_();
                                double startX = startCenter.X;
                                double startY = startCenter.Y;
                                double endX = endCenter.X;
                                double endY = endCenter.Y;
                                // A coordinate below 1 counts as missing. Example: a startCenter
                                // of (0,0) takes _fa6_, and a missing endCenter takes the release
                                // point.
                                if (startX < 1 || startY < 1)
                                {
                                    startX = _fa6_.X;
                                    startY = _fa6_.Y;
                                }
                                if (endX < 1 || endY < 1)
                                {
                                    endX = mouseX / _fa0_;
                                    endY = mouseY / _fa0_;
                                }
                                FTComponent startJunction = _fb7_._f1561_(_f9f_, _fb8_, startX, startY, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _ff8_._fa5f_._f9ca_);
                                FTComponent endJunction = otherLine._f1561_(_f9f_, otherIndex, endX, endY, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _ff8_._fa5f_._f9ca_);
                                startJunction._f1843_()._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), _f9f_, endJunction._f1843_(), false, null, 0, null, 0, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
                            }
                            else if (_fb7_._f154d_())
                            {
                                // Otherwise, when _f154d_ is true a line move is recorded. If
                                // _f1553_ then returns true, _fb7_ and _fb8_ are taken again from
                                // the release point.
                                undoIndex = _f9f_._f12e9_("~ActionMoveConnectionLine", true);
                                if (_fb7_._f1553_())
                                    _fb7_ = _f1c6_(mouseX / _fa0_,mouseY / _fa0_,out _fb8_,true,null,GalriVia._c8a_._f1578_.NA);
                            }
                        }
                    }
                    // _e6_ with _fb5_: a connector that already has a connection gets _f142d_ and
                    // a recorded action. Otherwise it becomes the start connector _fb4_, and the
                    // mode switches to _e2_ so that the next block handles this release as the end
                    // of a new connection.
                    if (_fab_ == EditMode._e6_ && _fb5_ != null)
                    {
                        if (_fb5_.connection != null)
                        {
                            _f9f_._f142d_();
                            undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                        }
                        else
                        {
                            _fb4_ = _fb5_;
                            _fab_ = EditMode._e2_;
                        }
                    }
                    if (_fab_ == EditMode._e2_ || _fab_ == EditMode._ef_)
                    {
                        // When the start connector has _f185b_ and _fb7_ holds a line, the line
                        // under the release with a matching _f102f_ gets a junction. _fb8_ must
                        // lie from 1 up to the point count minus 1.
                        if (_fb4_ != null && _fb4_._f185b_ && _fb7_ != null && _fb7_._f1539_.point != null)
                        {
                            _fb7_ = _f1c6_(mouseX / _fa0_,mouseY / _fa0_,out _fb8_,true,null,_fb4_._f102f_);
                            if (_fb7_ != null && _fb8_ >= 1 && _fb8_ < _fb7_._f1539_.point.Count)
                            {
                                FTComponent component = _fb4_.component;
                                bool merged=false;
                                // In mode _e2_, a start component of kind _e67_ whose centre x
                                // matches startCenter.X is first offered to _f11f7_. A junction is
                                // inserted only when no merge happens, at startCenter if both
                                // coordinates are positive, otherwise at the release.
                                if (_fab_ == EditMode._e2_ && component._f1579_==GalriVia._c8a_._f1577_._e67_)
                                {
                                    if (GalriVia._cd2_._f1b01_(startCenter.X,component._f1539_.center.X))
                                        merged=_f9f_._f11f7_(component,startCenter,_fb7_,_fb8_);
                                }
                                if (!merged)
                                    if (startCenter.X > 0 && startCenter.Y > 0)
                                        _fb7_._f1561_(_f9f_,_fb8_,startCenter.X,startCenter.Y,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_,_ff8_._fa5f_._f9ca_);
                                    else
                                        _fb7_._f1561_(_f9f_,_fb8_,mouseX / _fa0_,mouseY / _fa0_,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_,_ff8_._fa5f_._f9ca_);
                                _f9f_._f142d_();
                                _f9f_._f127f_();
                            }
                        }
                        if (_fb4_ != null && _fb4_._f185b_)
                        {
                            bool ignoreTarget = false;
                            // A connector with the same _f102f_ is preferred. A connector of
                            // another type is found only by the second lookup, and when
                            // _fa5f_._f151_ is set it causes the release to be ignored.
                            GalriVia._ca3_ targetConnector = _f1cb_(mouseX / _fa0_,mouseY / _fa0_,false,true,_fb4_._f102f_);
                            if (targetConnector == null)
                            {
                                targetConnector = _f1cb_(mouseX / _fa0_,mouseY / _fa0_,false,true,GalriVia._c8a_._f1578_.NA);
                                if (targetConnector != null && _ff8_._fa5f_._f151_)
                                    ignoreTarget = true;
                            }
                            if (!ignoreTarget)
                            {
                                if (_fab_ == EditMode._ef_ && targetConnector == null)
                                    targetConnector = dropConnector;
                                if (targetConnector != null)
                                {
                                    // A connection is made only between two different connectors
                                    // where the target has _f185b_, and never between two
                                    // connectors of the same _e67_ component. In _ef_ the action
                                    // was already recorded at the line end, so no second key is
                                    // added.
                                    if (_fb4_ != targetConnector && targetConnector._f185b_ && (_fb4_.component != targetConnector.component || _fb4_.component._f1579_ != GalriVia._c8a_._f1577_._e67_))
                                    {
                                        if (_fab_ != EditMode._ef_)
                                        {
                                            undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                        }
                                        _fb4_._f1878_(new GalriVia.SetStatusTextDelegate(_ff8_._fb24_), _f9f_, targetConnector, false, null, 0, null, 0, _ff8_._fa5f_._f9c5_, _ff8_._fa5f_._f9c3_, _ff8_._fa5f_._f9c4_, _f9f_._f11e6_ ? 1 : _f9f_._f11e5_, _ff8_._fa5f_._f9e0_(_f9f_._f1190_));
                                        _f9f_._f142d_();
                                        _f9f_._f127f_();
                                    }
                                }
                                else if (_fb5_ == null)
                                {
                                    // With no target and no pending _fb5_, a new routed line
                                    // starts at _fb4_. It has three points relative to the
                                    // connector's Origin: (0,0), one bend and the end. The 5.0
                                    // offsets equal half of the 10 by 10 extent this handler gives
                                    // new connectors.
                                    GalriVia._c86_ newLine = new GalriVia._c86_();
                                    _fb4_.line = newLine;
                                    newLine.connector = _fb4_;
                                    newLine._f1539_.point = new List<PointD>(4);
                                    newLine._f1539_.point.Add(new PointD(0,0));
                                    newLine._f1539_.color = _ff8_._fa5f_._f9c5_;
                                    newLine._f1539_.thickness = _ff8_._fa5f_._f9c3_;
                                    newLine._f1539_.style = _ff8_._fa5f_._f9c4_;
                                    newLine._f1539_.layer = _f9f_._f11e6_ ? 1 : _f9f_._f11e5_;
                                    GalriVia._ca3_.Pos side = _fb4_._f186d_();
                                    // _f287_ keeps this release in pixels. A later release on the
                                    // same line within 3 pixels of it ends the line with a line
                                    // end.
                                    _f287_ = new PointD((double)mouseX,(double)mouseY);

                                    double endX = startCenter.X;
                                    double endY = startCenter.Y;                                    
                                    if (GalriVia._cd2_._f1b02_(startCenter))
                                    {
                                        endX = mouseX / _fa0_;
                                        endY = mouseY / _fa0_;
                                    }
                                    // Top and bottom connectors leave vertically, others
                                    // horizontally. Example: Origin (100,50), side Top and end
                                    // (130,20) give the points (0,0), (0,-35) and (25,-35).
                                    if (side == GalriVia._ca3_.Pos.Top || side == GalriVia._ca3_.Pos.Bottom)
                                        newLine._f1539_.point.Add(new PointD(0,endY - _fb4_.Origin.Y - 5.0));
                                    else newLine._f1539_.point.Add(new PointD(endX - _fb4_.Origin.X - 5.0,0));
                                    newLine._f1539_.point.Add(new PointD(endX - _fb4_.Origin.X - 5.0,endY - _fb4_.Origin.Y - 5.0));
                                    newLine._f1573_();
                                    // When _ff8_._fa75_ is this view, newMode _e8_ lets later
                                    // releases add bends. Otherwise _fab_ becomes _e8_ at once, so
                                    // the block below finishes the line in this same release, and
                                    // newMode _e0_ ends the tool afterwards.
                                    if (_ff8_._fa75_ == this)
                                        newMode = EditMode._e8_;
                                    else
                                    {
                                        newMode = EditMode._e0_;
                                        _fab_ = EditMode._e8_;
                                    }
                                }
                            }
                        }
                        // If nothing was recorded, the first moved component records a move.
                        // _f283_ may then add a connection action; otherwise _f12eb_ runs. The
                        // loop stops at the first moved component either way.
                        if (undoIndex < 0)
                        {
                            foreach (FTComponent component in _f9f_._f336_)
                                if (!GalriVia._cd2_._f1b01_(component._f1539_._f15a6_,component._f1539_.origin))
                                {
                                    undoIndex = _f9f_._f12e9_("~ActionMoveObjects", true);
                                    _f9f_._f12c6_();
                                    if (_f283_())
                                    {
                                        undoIndex =_f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                        break;
                                    }
                                    _f9f_._f12eb_();
                                    break;
                                }
                        }
                    }
                    // Routing mode: each release extends the line held by _fb4_. lastPoint is read
                    // before _f1572_, while previous and last are read after it, from the possibly
                    // changed point list.
                    if (_fab_ == EditMode._e8_ && _fb4_ != null)
                    {
                        GalriVia._c86_ line = _fb4_.line;
                        if (line != null && line._f1539_.point.Count > 1)
                        {
                            PointD lastPoint = line.Point(line._f1539_.point.Count - 1);
                            line._f1572_();
                            int count = line._f1539_.point.Count;
                            PointD previous = line.Point(count - 2);
                            PointD last = line.Point(count - 1);
                            GalriVia._ca3_ targetConnector = _f1cb_(mouseX / _fa0_,mouseY / _fa0_,false,true,_fb4_._f102f_);
                            if (targetConnector != null)
                            {
                                // A valid target (a different connector with _f185b_, and not the
                                // other connector of the own line end) is linked both ways. One or
                                // two bends are added before the final point at the target.
                                if (_fb4_ != targetConnector && targetConnector._f185b_)
                                {
                                    if (targetConnector.component != _fb4_.component || _fb4_.component._f1579_ != GalriVia._c8a_._f1577_.LineEnd)
                                    {
                                        undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                        GalriVia._ca3_.Pos side = targetConnector._f186d_();
                                        _fb4_.connection = targetConnector;
                                        targetConnector.connection = _fb4_;
                                        // The bend depends on whether the last segment is vertical
                                        // and on the target's side. Example: start at (100,100),
                                        // last segment vertical at x 50, target on the Bottom side
                                        // at (200,300). This adds (50,205) and (100,205) before
                                        // the end (100,200), so the line enters from 5 units
                                        // below.
                                        if (GalriVia._cd2_._f1b01_(previous.X,last.X))
                                            if (side == GalriVia._ca3_.Pos.Bottom)
                                            {
                                                double bendY = targetConnector.Origin.Y - _fb4_.Origin.Y + 5.0;
                                                line._f1539_.point.Add(new PointD(last.X,bendY));
                                                line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,bendY));
                                            }
                                            else if (side == GalriVia._ca3_.Pos.Top)
                                            {
                                                double bendY = targetConnector.Origin.Y - _fb4_.Origin.Y - 5.0;
                                                line._f1539_.point.Add(new PointD(last.X,bendY));
                                                line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,bendY));
                                            }
                                            else
                                                line._f1539_.point.Add(new PointD(last.X,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                        else if (side == GalriVia._ca3_.Pos.Left)
                                        {
                                            // Left and right targets mirror this with an x bend 5
                                            // units before or after the connector, entering
                                            // horizontally.
                                            double bendX = targetConnector.Origin.X - _fb4_.Origin.X - 5.0;
                                            line._f1539_.point.Add(new PointD(bendX,last.Y));
                                            line._f1539_.point.Add(new PointD(bendX,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                        }
                                        else if (side == GalriVia._ca3_.Pos.Right)
                                        {
                                            double bendX = targetConnector.Origin.X - _fb4_.Origin.X + 5.0;
                                            line._f1539_.point.Add(new PointD(bendX,last.Y));
                                            line._f1539_.point.Add(new PointD(bendX,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                        }
                                        else line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,last.Y));
                                    }
                                    line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                }
                                else newMode = EditMode._e8_;
                            }
                            else
                            {
                                // With no connector at the release, a line of the same _f102f_ is
                                // looked for. Failing that, a release near the line's own last
                                // point selects that point.
                                _fb7_ = _f1c6_(mouseX / _fa0_, mouseY / _fa0_, out _fb8_, true, null,_fb4_._f102f_);
                                if (_fb7_ == null)
                                {
                                    try
                                    {
                                        count = line._f1539_.point.Count;
                                        // The snap distance is 2 units, or half of _f9e0_ for the
                                        // current _f1190_ when _f9e4_ is set. The last point is
                                        // compared in absolute form: Origin plus 5 plus the stored
                                        // point.
                                        double snapDistance = 2.0;
                                        if (_ff8_._fa5f_._f9e4_)
                                            snapDistance = _ff8_._fa5f_._f9e0_(_f9f_._f1190_) / 2.0;
                                        if (GalriVia._cd2_._f1b03_(new PointD(_fb4_.Origin.X + 5.0 + line.Point(count - 1).X, _fb4_.Origin.Y + 5.0 + line.Point(count - 1).Y), new PointD(mouseX / _fa0_, mouseY / _fa0_), snapDistance))
                                        {
                                            _fb7_ = line;
                                            _fb8_ = _fb7_._f1539_.point.Count - 1;
                                        }
                                    }
                                    catch { _fb7_ = null; }
                                }
                                // A second release on the own line within 3 pixels of the previous
                                // one ends the line. Points after _fb8_ are dropped, and a last
                                // point equal to the one before is removed while more than two
                                // remain. A LineEnd component is then placed at the end.
                                if (_fb7_ != null && _fb7_ == _fb4_.line && GalriVia._cd2_._f1b03_(_f287_, new PointD((double)mouseX, (double)mouseY), 3.0))
                                {
                                    undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                    line._f1539_.point.RemoveRange(_fb8_ + 1, count - _fb8_ - 1);
                                    count = line._f1539_.point.Count;
                                    previous = line.Point(count - 2);
                                    last = line.Point(count - 1);
                                    if (GalriVia._cd2_._f1b01_(previous, last) && count > 2)
                                    {
                                        line._f1539_.point.RemoveAt(count - 1);
                                        count = line._f1539_.point.Count;
                                        previous = line.Point(count - 2);
                                        last = line.Point(count - 1);
                                    }
                                    FTComponent lineEnd = new FTComponent(GalriVia._c8a_._f1577_.LineEnd);
                                    _f9f_._f336_.Add(lineEnd);
                                    // Rotation follows the last segment: up is 180, down 0, left
                                    // 270 and right 90. The origin is the end point minus 1 on
                                    // each axis, and the point added to the line undoes that 1.
                                    if (GalriVia._cd2_._f1b01_(previous.X, last.X))
                                    {
                                        if (last.Y < previous.Y) lineEnd._f1539_.rotation = 180.0; else lineEnd._f1539_.rotation = 0.0;
                                        lineEnd._f1539_.origin = new PointD(_fb4_.Origin.X + previous.X - 1.0, _fb4_.Origin.Y + last.Y - 1.0);
                                    }
                                    else
                                    {
                                        lineEnd._f1539_.origin = new PointD(_fb4_.Origin.X + last.X - 1.0, _fb4_.Origin.Y + previous.Y - 1.0);
                                        if (last.X < previous.X) lineEnd._f1539_.rotation = 270.0; else lineEnd._f1539_.rotation = 90.0;
                                    }
                                    line._f1539_.point.Add(new PointD(lineEnd._f1539_.origin.X - _fb4_.Origin.X + 1.0, lineEnd._f1539_.origin.Y - _fb4_.Origin.Y + 1.0));
                                    lineEnd._f1539_.extent = new GalriVia._s17_(12.0, 12.0);
                                    // Two connectors with the start's _f102f_ sit at offset (0,0),
                                    // each 10 by 10, in a "connectors" layer when there is none
                                    // yet. When _f9f_._f4fd_ is set they get _f1859_ from _f1278_
                                    // with 0 and 1. Only the first is linked both ways with _fb4_.
                                    GalriVia._ca3_ firstConnector = new GalriVia._ca3_(_fb4_._f102f_);
                                    GalriVia._ca3_ secondConnector = new GalriVia._ca3_(_fb4_._f102f_);
                                    if (lineEnd._f1539_.Layers.Length < 1) lineEnd._f1539_._f15d0_("connectors");
                                    lineEnd._f16fb_(lineEnd._f1539_.Layers[0],firstConnector);
                                    lineEnd._f16fb_(lineEnd._f1539_.Layers[0],secondConnector);
                                    if (_f9f_._f4fd_ != null)
                                    {
                                        firstConnector._f1859_ = _f9f_._f1278_(_fb4_._f102f_,0);
                                        secondConnector._f1859_ = _f9f_._f1278_(_fb4_._f102f_,1);
                                    }
                                    firstConnector._f1539_._f1850_ = secondConnector._f1539_._f1850_ = new PointD(0,0);
                                    firstConnector._f1539_.extent = secondConnector._f1539_.extent = new GalriVia._s17_(10.0, 10.0);
                                    firstConnector.connection = _fb4_;
                                    _fb4_.connection = firstConnector;
                                }
                                else if (_fb7_ != null && _fb7_ != _fb4_.line)
                                {
                                    // Another line: a junction is inserted at the release, and the
                                    // first connector of its first layer becomes the target. One
                                    // bend and the end point are added.
                                    FTComponent junction = _fb7_._f1561_(_f9f_,_fb8_,mouseX / _fa0_,mouseY / _fa0_,_ff8_._fa5f_._f9c5_,_ff8_._fa5f_._f9c3_,_ff8_._fa5f_._f9c4_,_ff8_._fa5f_._f9ca_);
                                    if (junction != null)
                                    {
                                        undoIndex = _f9f_._f12e9_("~ActionDrawConnectionLine", true);
                                        targetConnector = junction._f1539_.Layers[0]._f16d5_[0];
                                        _fb4_.connection = targetConnector;
                                        targetConnector.connection = _fb4_;
                                        if (GalriVia._cd2_._f1b01_(previous.X,last.X))
                                            line._f1539_.point.Add(new PointD(last.X,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                        else line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,last.Y));
                                        line._f1539_.point.Add(new PointD(targetConnector.Origin.X - _fb4_.Origin.X,targetConnector.Origin.Y - _fb4_.Origin.Y));
                                    }
                                }
                                else
                                {
                                    // Empty space: the line gets a bend that keeps the last
                                    // segment's direction, then lastPoint, after which _f1573_
                                    // runs and routing stays in _e8_. Example: a vertical last
                                    // segment at x 50 and lastPoint (80,120) add (50,120) and
                                    // (80,120).
                                    if (GalriVia._cd2_._f1b01_(previous.X,last.X))
                                        line._f1539_.point.Add(new PointD(last.X,lastPoint.Y));
                                    else line._f1539_.point.Add(new PointD(lastPoint.X,last.Y));
                                    line._f1539_.point.Add(lastPoint);
                                    line._f1573_();
                                    newMode = EditMode._e8_;
                                }
                            }
                            // Every routing release updates _f287_, calls _f142d_ and the line's
                            // _f1553_, and sets _fba_ and _fb8_ to -1.
                            _f287_ = new PointD((double)mouseX,(double)mouseY);                            
                            _f9f_._f142d_();
                            line._f1553_();
                            this._fba_ = this._fb8_ = -1;
                        }
                    }
                    // The selection pass runs only when no action was recorded and routing is not
                    // continuing.
                    if (undoIndex < 0 && newMode != EditMode._e8_)
                    {
                        bool selectionChanged = false;
                        foreach (FTComponent component in _f9f_._f336_)
                        {
                            // Components in state _f3d5_ become Selected and those in _f3d6_
                            // become Normal, and _f153a_ is passed the new state each time.
                            if (component._f1539_.state == FTComponent._c8e_.State._f3d5_)
                            {
                                if (component._f1539_.state != FTComponent._c8e_.State.Selected)
                                {
                                    component._f1539_.state = FTComponent._c8e_.State.Selected;
                                    component._f153a_(component._f1539_.state);
                                    selectionChanged = true;
                                }
                            }
                            else if (component._f1539_.state == FTComponent._c8e_.State._f3d6_ && component._f1539_.state != FTComponent._c8e_.State.Normal)
                            {
                                component._f1539_.state = FTComponent._c8e_.State.Normal;
                                selectionChanged = true;
                                component._f153a_(component._f1539_.state);
                            }
                            // A change also counts when the state of a component, a connector or a
                            // connector's line differs from its _f1529_, or when a line's _f8dd_
                            // differs from _f1528_. Connectors are reached by enumerating the
                            // component.
                            if (component._f1539_.state != component._f1539_._f1529_)
                                selectionChanged = true;
                            foreach (GalriVia._ca3_ connector in (IEnumerable)component)
                            {
                                if (connector._f1539_.state != connector._f1539_._f1529_)
                                    selectionChanged = true;
                                if (connector.line != null && connector.line._f1539_.state != connector.line._f1539_._f1529_)
                                    selectionChanged = true;
                                if (connector.line != null && connector.line._f1539_._f8dd_ != connector.line._f1539_._f1528_)
                                    selectionChanged = true;
                            }
                        }
                        // With no change _f12eb_ runs; otherwise "~ActionSelectObjects" is
                        // recorded with false, and its result is not kept.
                        if (!selectionChanged)
                            _f9f_._f12eb_();
                        else
                            _f9f_._f12e9_("~ActionSelectObjects", false);
                    }
                    // The new mode is committed, and _fb4_ and _fb5_ are kept only while routing
                    // continues. _fa6_ is shrunk to zero size, then _fa81_ runs and the view
                    // redraws.
                    _fab_ = newMode;
                    if (_fab_ != EditMode._e8_) _fb4_ = _fb5_ = null;
                    _fa6_.Width = _fa6_.Height = 0;
                    _ff8_._fa81_();
                    _ffe_(true);
                }
                catch { }
            }

    }
}
