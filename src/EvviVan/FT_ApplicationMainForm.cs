/*
 * Handles a pointer press on the drawing surface of form _c8_, plus a few small helpers. _f279_
 * routes each press by the edit mode in _fab_. In a drawing tool or Connect mode, the press
 * advances the stage in _fb1_ and records points in _faf_ and draw_point2 to draw_point4.
 * Otherwise it hit-tests a connector, then a line, then a component, then _f1cc_, and updates
 * selection and the next mode. The hit results and mode are left in fields such as _fb4_, _fb5_,
 * _fb6_, _fb7_, _fbb_, _fd7_ and _fd8_ for code outside this method. _f27f_ finds the project
 * process named by an event's obj string, and the remaining methods forward to _ff8_ or _f9f_ or
 * return an empty list.
 */
namespace EvviVan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Management;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class _c8_ : Form
    {
        /// <summary>
        ///  Mouse down, when selecting, drawing, moving, etc.
        /// </summary>
        private void _f279_(object sender, MouseEventArgs e)
        {
            // Before any button check, every component of _f9f_._f336_ gets _f1531_ called on its
            // _f1539_, and _ff8_._f9bb_ is set. Both steps run for right, middle and left presses
            // alike, even when the current mode later returns early.
            if ((_f9f_ != null) && (_f9f_._f336_ != null))
            {
                foreach (GalriVia.FTComponent shape in _f9f_._f336_)
                {
                    shape._f1539_._f1531_();
                }
            }
            _ff8_._f9bb_ = true;
            // A right press only switches _fab_ to EditMode._eb_. None of the hit testing below
            // runs, and _fa5_, _fe2_ and the drawing stage _fb1_ are left unchanged.
            if (e.Button == MouseButtons.Right)
            {
                _fab_ = EditMode._eb_;
            }
            else
            {
                // In Text and _e4_ modes a left or middle press returns before _fa5_ and _fe2_ are
                // touched and before _f9f_._f12c7_ runs. The PlaceTextBox, _ed_, _ee_ and DrawItem
                // checks below return only after those three steps.
                if (_fab_ == EditMode.Text) { return; }
                if (_fab_ == EditMode._e4_) { return; }

                // For every other mode _fa5_ is set and _fe2_ cleared up front; selection paths
                // that end with nothing selected clear _fa5_ again further down.
                _fa5_ = true;
                _fe2_ = false;
                _f9f_._f12c7_();

                if (_fab_ == EditMode.PlaceTextBox) { return; }
                if ((_fab_ == EditMode._ed_) || (_fab_ == EditMode._ee_)) { return; }
                if (_fab_ == EditMode.DrawItem) { return; }

                try
                {
                    // Converts the press from control pixels to drawing units by subtracting the
                    // origin _ff3_ and dividing by _fa0_. Example: e.X = 250, _ff3_.X = 50, _fa0_
                    // = 2 gives offsetX = 200 and _fa6_.X = 100. offsetX and offsetY stay in
                    // scaled pixels and are divided by _fa0_ again wherever a drawing position is
                    // needed.
                    Point origin = _ff3_;
                    int offsetX = e.X - origin.X;
                    int offsetY = e.Y - origin.Y;
                    _fa6_.X = (int)((offsetX * 1) / _fa0_);
                    _fa6_.Y = (int)((offsetY * 1) / _fa0_);
                    // _fa6_ becomes a zero-sized rectangle at the press; in _e1b_ mode this reset
                    // is the only effect of the press.
                    _fa6_.Width = (_fa6_.Height = 0);

                    if (_fab_ == EditMode._e1b_)
                    {
                        return;
                    }

                    // A middle press starts mode _e1c_. Unlike the other paths, _fa6_ here is e.X
                    // / _fa0_ without subtracting _ff3_, and _fd6_ stores _ff1_ divided by the
                    // same factor, so both are in the same unoffset units. Example: e.X = 300,
                    // _fa0_ = 2 gives _fa6_.X = 150.
                    if (e.Button == MouseButtons.Middle)
                    {
                        _fab_ = EditMode._e1c_;
                        _fd6_.X = _ff1_.X / _fa0_;
                        _fd6_.Y = _ff1_.Y / _fa0_;
                        _fa6_.X = (int)(e.X / _fa0_);
                        _fa6_.Y = (int)(e.Y / _fa0_);
                        return;
                    }

                    // Connect mode advances the stage _fb1_ one step per press: _e26_ to _e27_ on
                    // this press, _e27_ to _e28_ on the next, and no change after that. Only the
                    // _e26_ press resolves or creates the starting connector.
                    if (_fab_ == EditMode.Connect)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            // In this method (0,0) means "not yet set" for _faf_ and the
                            // draw_point fields, so a value already stored is kept. A point that
                            // really lies at (0,0) is treated as unset and overwritten.
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_);
                            }

                            _fb1_ = _fad_._e27_;
                            _f9f_._f12c8_();
                            _f9f_._f12c6_();
                            // Resolves the starting connector in up to three tries. First it looks
                            // for a connector of type _fae_ under the press. Failing that, it
                            // inserts a node into a line under the press and looks for a connector
                            // at that node. Failing that, it builds a new component with
                            // _f9f_._f1443_ from _fae_ and _faf_ and uses its _f1843_ result.
                            GalriVia._ca3_ connector = _f1cb_((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_,
                                                                  true,
                                                                  true, _fae_);
                            if (connector == null)
                            {
                                int nodeIndex;
                                GalriVia._c86_ line = _f1c6_((offsetX * 1) / _fa0_,
                                                           (offsetY * 1) / _fa0_,
                                                           out nodeIndex, false, null, _fae_);
                                if (line != null)
                                {
                                    double nodeX = 0;
                                    double nodeY = 0;
                                    // Without Ctrl, _f12b1_ fills nodeX and nodeY with an
                                    // adjustment derived from the _fa5f_ options and sets _fda_;
                                    // with Ctrl they stay 0, so the node lands exactly at the
                                    // scaled press. This bit test treats Ctrl+Shift as Ctrl,
                                    // unlike the exact ModifierKeys comparisons later in this
                                    // method.
                                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                                    {
                                        _f9f_._f12b1_((double)offsetX, (double)offsetY, _fa0_,
                                                      ref nodeX, ref nodeY, out _, out _,
                                                      _ff8_._fa5f_._f9e0_(_f9f_._f1190_),
                                                      _ff8_._fa5f_._f9e2_(),
                                                      out _fda_,
                                                      _ff8_._fa5f_._f9e3_);
                                    }

                                    // The adjustment from _f12b1_ is added to the scaled press.
                                    // Example: a press at 100 with an adjustment of 5 gives nodeX
                                    // = 105.
                                    nodeX += (offsetX * 1) / _fa0_;
                                    nodeY += (offsetY * 1) / _fa0_;

                                    line._f1561_(_f9f_, nodeIndex, nodeX, nodeY,
                                                 _ff8_._fa5f_._f9c5_,
                                                 _ff8_._fa5f_._f9c3_,
                                                 _ff8_._fa5f_._f9c4_,
                                                 _ff8_._fa5f_._f9ca_);
                                    // The second lookup uses the line connector's _f102f_ type
                                    // instead of _fae_, at the adjusted node position.
                                    connector = _f1cb_(nodeX, nodeY, true, true, line.connector._f102f_);
                                }

                                if (connector == null)
                                {
                                    GalriVia.FTComponent component = _f9f_._f1443_(_fae_, _faf_, _ff8_._fc94_, true);
                                    // When _f9f_._f11e6_ is false, the new component is moved onto
                                    // layer _f9f_._f11e5_ before its connector is taken.
                                    if (!_f9f_._f11e6_) component._f1539_.layer = _f9f_._f11e5_;
                                    connector = component._f1843_();
                                }
                            }

                            if (connector != null)
                            {
                                // The connector is kept in both _fb6_ and _fb4_. _f1cd_ runs
                                // before the connector is marked Selected, the same order used in
                                // the hit-test paths below.
                                _fb6_ = connector;
                                _fb4_ = connector;
                                _f1cd_();
                                connector._f1539_.state = GalriVia._ca3_._ca5_.State.Selected;
                                if (_fb4_.connection != null)
                                {
                                    // When the connector already has a connection, _fc1_ is set
                                    // through _f1cf_ to one unit up and left of the connector
                                    // origin, e.g. origin (40, 30) gives (39, 29).
                                    _f1cf_(ref _fc1_, connector.Origin.X - 1, connector.Origin.Y - 1);
                                }
                            }
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            _fb1_ = _fad_._e28_;
                        }

                        return;
                    }

                    // Any mode handled from here on starts with no connector, line or component
                    // remembered from an earlier press.
                    _fb5_ = _fb6_ = _fb4_ = null;
                    _fbb_ = null;
                    _fb7_ = null;

                    // _e11_, DrawRectangle and DrawCircle take two presses. The first stores the
                    // start point in _faf_ and moves to _e27_, the second moves to _e28_, and
                    // further presses in _e28_ change nothing.
                    if (_fab_ == EditMode._e11_)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }

                            _fb1_ = _fad_._e27_;
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            _fb1_ = _fad_._e28_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawRectangle)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            _fb1_ = _fad_._e28_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawCircle)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            _fb1_ = _fad_._e28_;
                        }

                        return;
                    }

                    // DrawEllipse takes three presses: the first stores _faf_, the second stores
                    // draw_point2, and the third moves _e28_ to _e29_ without storing a point.
                    if (_fab_ == EditMode.DrawEllipse)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            if ((draw_point2.X == 0) && (draw_point2.Y == 0))
                            {
                                draw_point2 = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e28_;
                        }
                        else if (_fb1_ == _fad_._e28_)
                        {
                            _fb1_ = _fad_._e29_;
                        }

                        return;
                    }

                    // DrawRoundRect, DrawLongRound, DrawBNRound, _e15_, DrawPipeJoint and
                    // DrawImage react only to the first press, which moves _e26_ to _e27_ and
                    // stores _faf_. Presses in any later stage return without changes.
                    if (_fab_ == EditMode.DrawRoundRect)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawLongRound)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawBNRound)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode._e15_)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawPipeJoint)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    if (_fab_ == EditMode.DrawImage)
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }

                        return;
                    }

                    // These tools store up to three points, one per press, moving _e26_ to _e27_
                    // to _e28_ to _e29_. Only DrawCurve takes a fourth press that stores
                    // draw_point4 and moves to _e2a_; the others stay at _e29_.
                    if ((_fab_ == EditMode.DrawPolygon) || (_fab_ == EditMode.DrawFreeCurve) || (_fab_ == EditMode.DrawArc) || (_fab_ == EditMode.DrawCurve) || (_fab_ == EditMode.DrawBezier))
                    {
                        if (_fb1_ == _fad_._e26_)
                        {
                            if ((_faf_.X == 0) && (_faf_.Y == 0))
                            {
                                _faf_ = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e27_;
                        }
                        else if (_fb1_ == _fad_._e27_)
                        {
                            if ((draw_point2.X == 0) && (draw_point2.Y == 0))
                            {
                                draw_point2 = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e28_;
                        }
                        else if (_fb1_ == _fad_._e28_)
                        {
                            if ((draw_point3.X == 0) && (draw_point3.Y == 0))
                            {
                                draw_point3 = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e29_;
                        }
                        else if ((_fab_ == EditMode.DrawCurve) && (_fb1_ == _fad_._e29_))
                        {
                            if ((draw_point4.X == 0) && (draw_point4.Y == 0))
                            {
                                draw_point4 = new GalriVia.PointD(offsetX / _fa0_, offsetY / _fa0_);
                            }
                            _fb1_ = _fad_._e2a_;
                        }

                        return;
                    }

                    // With no drawing tool active, the press is treated as selection. Hit testing
                    // tries, in order, a connector, then a line, then a component body, then
                    // _f1cc_. _f12c6_ and _f12c8_ are called here in the reverse order of the
                    // Connect path.
                    _f9f_._f12cd_();
                    _fab_ = EditMode.SelectComponent;
                    bool onMechanicConnector = false;
                    _f9f_._f12c6_();
                    _f9f_._f12c8_();
                    GalriVia._ca3_ hitConnector = _f1cb_((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_, true, true, GalriVia._c8a_._f1578_.NA);
                    // onMechanicConnector is true only for a connector on a component whose
                    // _f1579_ is _e67_ and whose _f17be_ is null. Such a hit skips the connector
                    // branch and falls to the component lookup, which uses it later to set mode
                    // _e6_.
                    if ((hitConnector != null) && (hitConnector.component != null) && (hitConnector.component._f1579_ == GalriVia._c8a_._f1577_._e67_) && (hitConnector.component._f17be_ == null))
                    {
                        onMechanicConnector = true;
                    }

                    if (!onMechanicConnector && (hitConnector != null))
                    {
                        // Pneumatic, Hydraulic, Electric and Digital connectors enter mode _e2_
                        // and are kept in _fb6_ and _fb4_ like a Connect start. Any other
                        // connector type is only selected, and _f43e_ receives its ID when _f1853_
                        // is set. In both cases the component in _f1854_, if any, is flagged.
                        if ((hitConnector._f102f_ == GalriVia._c8a_._f1578_.Pneumatic) || (hitConnector._f102f_ == GalriVia._c8a_._f1578_.Hydraulic) || (hitConnector._f102f_ == GalriVia._c8a_._f1578_.Electric) || (hitConnector._f102f_ == GalriVia._c8a_._f1578_.Digital))
                        {
                            _fab_ = EditMode._e2_;
                            _fb6_ = hitConnector;
                            _fb4_ = hitConnector;
                            _f1cd_();
                            hitConnector._f1539_.state = GalriVia._ca3_._ca5_.State.Selected;

                            if (hitConnector._f1854_ != null)
                            {
                                hitConnector._f1854_._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.Flagged);
                            }

                            if (_fb4_.connection != null)
                            {
                                _f1cf_(ref _fc1_, hitConnector.Origin.X - 1, hitConnector.Origin.Y - 1);
                            }
                        }
                        else
                        {
                            _f1cd_();
                            hitConnector._f1539_.state = GalriVia._ca3_._ca5_.State.Selected;
                            if (hitConnector._f1854_ != null)
                            {
                                hitConnector._f1854_._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.Flagged);
                            }
                            if (hitConnector._f1853_ != null)
                            {
                                _ff8_._f4fa_._f43e_(hitConnector.ID);
                            }
                        }
                    }
                    else
                    {
                        // The line hit test writes the node index into _fb8_, which is later
                        // copied into _fb9_ or into the line's _f8dd_.
                        GalriVia._c86_ hitLine = _f1c6_((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_, out _fb8_, false, null, GalriVia._c8a_._f1578_.NA);
                        try
                        {
                            if ((hitLine != null) && (hitLine._f1539_.state != GalriVia._c86_._c88_.State.Selected))
                            {
                                System.Collections.Generic.Dictionary<GalriVia.FTComponent, bool> lineComponents = new System.Collections.Generic.Dictionary<GalriVia.FTComponent, bool>();
                                GalriVia.FTComponent attached = null;
                                // Pressing a line that is not yet selected, without exactly Ctrl
                                // held, asks _f1532_ for a component attached at node _fb8_. If
                                // one comes back, the press is redirected to it: the flagged
                                // entries of lineComponents are selected, offsetX and offsetY are
                                // set to its center times _fa0_, and hitLine is cleared. The
                                // component lookup below then runs instead of the line branch.
                                if (((ModifierKeys != Keys.Control) && !onMechanicConnector))
                                {
                                    if ((attached = hitLine._f1532_(_fb8_, lineComponents)) != null)
                                    {
                                        _f1cd_();
                                        foreach (GalriVia.FTComponent comp in lineComponents.Keys)
                                        {
                                            if (lineComponents[comp])
                                            {
                                                comp._f153a_(GalriVia.FTComponent._c8e_.State.Selected);
                                            }
                                        }
                                        // Multiplying by _fa0_ undoes the later division, up to
                                        // the int truncation. Example: center X = 40.7 with _fa0_
                                        // = 2 gives offsetX = 81, which the lookup divides back to
                                        // 40.5.
                                        offsetX = (int)(attached._f1539_.center.X * _fa0_);
                                        offsetY = (int)(attached._f1539_.center.Y * _fa0_);
                                        // hitConnector becomes the first connector of layer 0, so
                                        // the _f1cf_ call in the onMechanicConnector branch below
                                        // uses that connector's origin.
                                        hitConnector = attached._f1539_.Layers[0]._f16d5_[0];
                                        auto_move_sel_line = hitLine;
                                        _fb9_ = _fb8_;
                                        hitLine = null;
                                    }
                                }

                            }
                        }
                        catch
                        {
                            // Any exception during the redirect clears onMechanicConnector, and
                            // handling continues with whatever hitLine holds at that moment.
                            onMechanicConnector = false;
                        }
                        if (!onMechanicConnector && (hitLine != null))
                        {
                            // With exactly Ctrl held, a line whose state is not the default is
                            // reset to the default; in every other case it becomes Selected.
                            // Without Ctrl, _f1cd_ runs first unless the line is already Selected.
                            _fab_ = EditMode._e3_;
                            _fb7_ = hitLine;
                            if ((hitLine._f1539_.state != GalriVia._c86_._c88_.State.Selected) && (ModifierKeys != Keys.Control))
                            {
                                _f1cd_();
                            }
                            GalriVia._c86_._c88_ lineState = hitLine._f1539_;
                            bool unselectLine = (hitLine._f1539_.state != default(GalriVia._c86_._c88_.State)) && (ModifierKeys == Keys.Control);
                            lineState.state = unselectLine ? default(GalriVia._c86_._c88_.State) : GalriVia._c86_._c88_.State.Selected;
                            hitLine._f153a_(hitLine._f1539_.state);
                            hitLine._f1539_._f8dd_ = _fb8_;
                            // For a line press both _fc1_ and _fc2_ are set to (0,0) through
                            // _f1cf_.
                            _f1cf_(ref _fc1_, 0, 0);
                            _f1cf_(ref _fc2_, 0, 0);
                        }

                        else
                        {
                            // _f1bc_ reports through _fbe_, _fbf_ and _fc0_ which part of the
                            // component was hit. A non-default _fbe_ or a non-negative index sends
                            // the press into the branch that picks an edit mode. A default _fbe_
                            // with both indexes negative is handled as a press on the body.
                            GalriVia.FTComponent component = _f1bc_((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_, _fa0_, out _fbe_, out _fbf_, out _fc0_, false, false, true);
                            if ((component == null) || (component._f1539_.state != GalriVia.FTComponent._c8e_.State.Selected))
                            {
                                if (ModifierKeys != Keys.Control)
                                {
                                    _f1cd_();
                                }
                            }
                            if (component != null)
                            {
                                // For components of kind _e71_, layer 0's _f16f1_ list is cut down
                                // to its first entry through _f16f5_, and _f11ef_ is called. If
                                // reading or replacing that entry throws, the component is left as
                                // it is and handling goes on.
                                if (component._f1579_ == GalriVia._c8a_._f1577_._e71_)
                                {
                                    try
                                    {
                                        GalriVia.FTComponent._c8e_._c90_._s20_ firstItem = component._f1539_.Layers[0]._f16f1_[0];
                                        component._f1539_.Layers[0]._f16f5_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { firstItem });
                                        component._f11ef_();
                                    }
                                    catch
                                    {
                                    }
                                }

                                if ((_fbe_ != default(_f1ba_)) || (_fbf_ >= 0) || (_fc0_ >= 0))
                                {
                                    _f1cd_();
                                    _fbb_ = component;
                                    component._f1539_.state = GalriVia.FTComponent._c8e_.State.Selected;
                                    // The press is compared with the center of the bounds from
                                    // _f15d7_. For a rotated component the point is first rotated
                                    // back by -rotation around that center with _f157e_, so the
                                    // side test works in the unrotated frame.
                                    GalriVia._s18_ bounds = component._f1539_._f15d7_();
                                    double rotation = component._f1539_.rotation;
                                    double localX = (offsetX * 1) / _fa0_;
                                    double localY = (offsetY * 1) / _fa0_;
                                    double centerX = bounds.X + (bounds.Width / 2d);
                                    double centerY = bounds.Y + (bounds.Height / 2d);
                                    if (!GalriVia._cd2_._f1b01_(rotation, 0f))
                                    {
                                        double rotatedX = GalriVia._c8a_._f157e_(1, -rotation, localX - centerX, localY - centerY) + centerX;
                                        double rotatedY = GalriVia._c8a_._f157e_(0, -rotation, localX - centerX, localY - centerY) + centerY;
                                        localX = rotatedX;
                                        localY = rotatedY;
                                    }
                                    // _fd7_ and _fd8_ record which side of the center was pressed,
                                    // as +1 or -1; a press exactly on the center gives -1, and a
                                    // negative _f17b_ or _f17c_ flips the sign. Example: bounds X
                                    // = 10 and Width = 20 give centerX = 20, so localX = 25 gives
                                    // _fd7_ = 1, or -1 when _f17b_ is negative.
                                    _fd7_ = (localX > centerX) ? 1 : -1;
                                    _fd8_ = (localY > centerY) ? 1 : -1;

                                    if (component._f1539_._f17b_ < 0)
                                    {
                                        _fd7_ *= -1;
                                    }
                                    if (component._f1539_._f17c_ < 0)
                                    {
                                        _fd8_ *= -1;
                                    }

                                    // When _ff8_._f9b9_ is on and the component kind is _e6c_, the
                                    // index hit picks the mode. A _fbf_ hit gives _e1a_ with
                                    // exactly Ctrl and _e18_ otherwise. A _fc0_ hit gives _e18_
                                    // and calls _f16f7_ with _fc0_ and the press relative to the
                                    // center.
                                    if (_ff8_._f9b9_ && (component._f1579_ == GalriVia._c8a_._f1577_._e6c_) && ((_fbf_ >= 0) || (_fc0_ >= 0)))
                                    {
                                        if (_fbf_ >= 0)
                                        {
                                            if (ModifierKeys == Keys.Control)
                                            {
                                                _fab_ = EditMode._e1a_;
                                            }
                                            else
                                            {
                                                _fab_ = EditMode._e18_;
                                            }
                                            _f9f_._f12ec_();
                                            _f9f_._f12c6_(true);
                                        }
                                        else if (_fc0_ >= 0)
                                        {
                                            _fab_ = EditMode._e18_;
                                            _f9f_._f12ec_();
                                            _f9f_._f12c6_(true);
                                            component._f1539_.Layers[0]._f16f7_(_fc0_, new GalriVia.PointD(localX - centerX, localY - centerY));
                                            // After _f16f7_, _fbf_ is set one past _fc0_, e.g.
                                            // _fc0_ = 2 gives _fbf_ = 3, so _fbf_ is non-negative
                                            // on this path too.
                                            _fbf_ = _fc0_ + 1;
                                        }
                                    }
                                    else if (_ff8_._f9b7_)
                                    {
                                        if (component._f157a_)
                                        {
                                            _fab_ = EditMode._e17_;
                                            _f9f_._f12ec_();
                                            _f9f_._f12c6_(true);
                                        }
                                        else
                                        {
                                            _fab_ = EditMode._e9_;
                                        }
                                    }
                                    else if (_ff8_._f9b8_)
                                    {
                                        _fab_ = EditMode._ea_;
                                    }
                                }
                                else
                                {
                                    // A press on the body toggles the component the same way as a
                                    // line: exactly Ctrl on a non-default state resets it, and
                                    // anything else selects it. _f17da_ then receives the
                                    // resulting state.
                                    GalriVia.FTComponent._c8e_ componentState = component._f1539_;
                                    bool unselectComponent = (component._f1539_.state != default(GalriVia.FTComponent._c8e_.State)) && (ModifierKeys == Keys.Control);
                                    componentState.state = unselectComponent ? default(GalriVia.FTComponent._c8e_.State) : GalriVia.FTComponent._c8e_.State.Selected;
                                    component._f17da_(component._f1539_.state);
                                    // When _f17e3_ holds a connector, that connector is flagged.
                                    // Its component is also flagged if the connector is hidden, or
                                    // if it is visible and its _f1853_ is set with _f184c_ true.
                                    if (component._f17e3_ != null)
                                    {
                                        object linked = component._f17e3_;
                                        if (linked is GalriVia._ca3_)
                                        {
                                            GalriVia._ca3_ linkedConnector = (GalriVia._ca3_)linked;
                                            linkedConnector._f1539_._f152e_(GalriVia._ca3_._ca5_._f152a_.Flagged);
                                            if (!linkedConnector._f1539_.visible)
                                            {
                                                linkedConnector.component._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.Flagged);
                                            }
                                            else
                                            {
                                                if ((linkedConnector._f1853_ != null) && linkedConnector._f1853_._f184c_)
                                                {
                                                    linkedConnector.component._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.Flagged);
                                                }
                                            }
                                        }
                                    }
                                    
                                    // A selected component enters mode _e4_. On a mechanic
                                    // connector hit, mode _e6_ with _fb5_ from _f1843_ applies
                                    // only when exactly one component is selected, while _fc1_ is
                                    // set from the connector origin in either case.
                                    if (component._f1539_.state == GalriVia.FTComponent._c8e_.State.Selected)
                                    {
                                        _fab_ = EditMode._e4_;
                                        _fbb_ = component;
                                        if (onMechanicConnector)
                                        {
                                            GalriVia._c5f_._c60_<GalriVia.FTComponent> selected = _f9f_._f1439_();
                                            if (selected.Count == 1)
                                            {
                                                _fab_ = EditMode._e6_;
                                                _fb5_ = selected[0]._f1843_();
                                            }
                                            _f1cf_(ref _fc1_, hitConnector.Origin.X - 1, hitConnector.Origin.Y - 1);
                                        }
                                    }
                                    else
                                    {
                                        // When the toggle left the component unselected, _fa5_ is
                                        // cleared and mode _e0_ is set.
                                        _fa5_ = false;
                                        _fab_ = EditMode._e0_;
                                    }
                                }
                            }

                            else
                            {
                                // With no component under the press, _f1cc_ is asked for a
                                // component at the point. Only a result whose _f172f_ is set is
                                // handled here; pressing empty space falls through to _ffe_(true).
                                GalriVia.FTComponent linkedComponent = _f1cc_((offsetX * 1) / _fa0_, (offsetY * 1) / _fa0_);
                                if ((linkedComponent != null) && (linkedComponent != null) && (linkedComponent._f1539_._f172f_ != null))
                                {
                                    _fa5_ = false;
                                    _fab_ = EditMode._e0_;
                                    try
                                    {
                                        if (linkedComponent._f1539_._f172f_ != null)
                                        {
                                            if ((linkedComponent._f1539_._f172f_._f15f6_ != null) && (linkedComponent._f1539_._f172f_._f15f6_.Length > 0))
                                            {
                                                // The first entry of _f15f6_ is the key. target
                                                // becomes _e43_ when the key equals one of the three
                                                // _cd0_ keys and stays _e40_ otherwise, and
                                                // _ff8_._fbb2_ then receives _f9f_, target, key and
                                                // this form. Exceptions from this block are ignored.
                                                _c58_._f109c_ target = _c58_._f109c_._e40_;
                                                string key = linkedComponent._f1539_._f172f_._f15f6_[0];
                                                if (!string.IsNullOrEmpty(key) && ((key == GalriVia._cd0_._f1ae5_) || (key == GalriVia._cd0_._f1ae7_) || (key == GalriVia._cd0_._f1ae6_)))
                                                {
                                                    target = _c58_._f109c_._e43_;
                                                }
                                                _ff8_._fbb2_(_f9f_, target, key, this);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // This path calls _f127e_ and returns, so _ffe_(true) does not
                                    // run for it.
                                    _f9f_._f127e_();
                                    return;
                                }
                            }
                        }
                    }
                    // Reached by every selection path except the _f1cc_ hit; the drawing and
                    // Connect modes returned earlier. An exception anywhere in the try block is
                    // swallowed, and fields set before the throw keep their new values.
                    _ffe_(true);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Matches ev.obj against the process names of the current project and returns true when
        /// one matched. It needs a project whose _f1bf4_ has at least one entry in _f1bbb_, and
        /// otherwise returns false. Kind _e8f_ expects "name.designation", kind _e90_ expects the
        /// bare name, and any other kind returns false.
        /// </summary>
        private bool _f27f_(GalriVia.FTComponent._c95_ ev)
        {
            GalriVia._ce9_ project = _ff8_.Project;
            if (((project != null) && (project._f1bf4_ != null)) && (project._f1bf4_._f1bbb_.Count >= 1))
            {
                GalriVia.FTComponent._c95_._f17b2_ kind = ev._f17b4_;
                if (kind != GalriVia.FTComponent._c95_._f17b2_._e8f_)
                {
                    if (kind == GalriVia.FTComponent._c95_._f17b2_._e90_)
                    {
                        // With kind _e90_ the whole ev.obj must equal the name; a match calls
                        // _f2db_ with that process and returns true.
                        foreach (GalriVia._c5f_ process in project._f1bf4_)
                        {
                            string processName = project._f1bf4_._f1be1_(process);
                            if (ev.obj == processName)
                            {
                                _f2db_(process);
                                return true;
                            }
                        }
                        return false;
                    }
                    return false;
                }
                // Processes are tried in enumeration order, and the first match wins. The last '.'
                // in ev.obj must sit right after the name. For example, with name "P.1", "P.1.V3"
                // matches with designation "V3", but "P10.V3" does not match name "P1" because its
                // dot is at index 3. A designation containing a dot never matches.
                foreach (GalriVia._c5f_ process in project._f1bf4_)
                {
                    string processName = project._f1bf4_._f1be1_(process);
                    if (ev.obj.StartsWith(processName) && (ev.obj.LastIndexOf('.') == processName.Length))
                    {
                        _f2db_(process);
                        string designation = ev.obj.Substring(processName.Length + 1);
                        // Only the first shape whose designation equals the suffix is flagged
                        // AnimatedHighlighted. True is returned once _f2db_ has run, even when no
                        // shape matches.
                        foreach (GalriVia.FTComponent shape in process._f336_)
                        {
                            if (shape.designation == designation)
                            {
                                shape._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);
                                break;
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Calls SetCapture(false) before handing the component and _f9f_ to _ff8_._f281_.
        /// </summary>
        private void _f281_(GalriVia.FTComponent c)
        {
            SetCapture(false);
            _ff8_._f281_(_f9f_, c);
        }
        /// <summary>
        /// Passes the connector to _ff8_._f282_ together with _f9f_.
        /// </summary>
        private void _f282_(GalriVia._ca3_ con) => _ff8_._f282_(_f9f_, con);
        /// <summary>
        /// Returns whatever _f9f_._f283_ gives for four option values read from _ff8_._fa5f_.
        /// </summary>
        private bool _f283_()
        {
            _c2d_._c2e_ libOptions = _ff8_._fa5f_;
            return _f9f_._f283_(libOptions._f9eb_, libOptions._f9ec_,
                                libOptions._f9ed_, libOptions._f9ee_);
        }
        /// <summary>
        /// Ignores both arguments, leaves _f1273_ unchanged and returns a new empty list on every
        /// call.
        /// </summary>
        public List<GalriVia._c5f_> _f284_(GalriVia._c5f_._c60_<GalriVia.FTComponent> inserted_comps, ref GalriVia._ce9_ _f1273_)
        {
            return new List<GalriVia._c5f_>();
        }
    }
}
