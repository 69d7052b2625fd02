/*
 * Editing commands for the circuit drawing held in _f9f_, run from key presses, the Parts List,
 * mouse events and menu calls on this form. Most commands take the current selection from _f9f_
 * and change it: labelling connection points, aligning, grouping, ungrouping, rotating or
 * mirroring. Each command then either records the result under a "~Action..." name with
 * _f9f_._f12e9_ or calls _f9f_._f12eb_ when nothing was done or an exception occurred, and then
 * usually calls _ffe_(false). Several commands take a check flag that makes them only report
 * whether they would apply, without changing anything.
 */
namespace EvviVan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GalriVia;
    using Form1 = _c8_;

	public partial class _c8_ : System.Windows.Forms.Form
  {
    /// <summary>
    /// Adds hidden reference labels and identifier labels to the connection points in the list.
    /// </summary>
    private void AddTriConLabels(_c5f_._c60_<FTComponent> tricon_list, bool add_ident, bool add_ref)
    {
      // The whole loop sits in an empty catch, so an exception on one component stops labelling of
      // all later ones silently, while the labels already added stay in the circuit.
      try {
        // The font size is read once and used for both labels of every point.
        double font_size = _ff8_._fa5f_._fa2c_;
        int count = 0;
        foreach (FTComponent tricon in tricon_list) {
          // count grows only for components that pass this test, and skips the numbers that the
          // circuit's potentials already carry in their names.
          if (tricon._f1579_ == _c8a_._f1577_._e67_ && tricon._f1585_) {
            count++;
            // These defaults stay as they are unless the point has exactly one connector with a
            // connection; the zero offsets then select the fallback placements further down.
            bool horizontal = true;
            double dx = 0d;
            double dy = 0d;
            FTComponent._c8e_._f15b8_ ref_align = FTComponent._c8e_._f15b8_.Center;
            FTComponent._c8e_._f15b9_ ref_valign = FTComponent._c8e_._f15b9_.Center;
            FTComponent._c8e_._f15b8_ ident_align = FTComponent._c8e_._f15b8_.Center;
            FTComponent._c8e_._f15b9_ ident_valign = FTComponent._c8e_._f15b9_.Center;
            List<_ca3_> connectors = tricon._f1845_();
            if (connectors.Count == 1 && connectors[0].connection != null) {
              double distance = 16d;
              PointD connected_origin = connectors[0].connection.Origin;
              // Rounding keeps tiny coordinate noise from choosing the direction. Example:
              // connected origin (100,50) and point origin (60,52) give diff_x=40 and diff_y=-2,
              // so the labels go horizontally with dx=-16, putting the reference text on the side
              // away from the connection.
              double diff_x = Math.Round(connected_origin.X - tricon._f1539_.origin.X);
              double diff_y = Math.Round(connected_origin.Y - tricon._f1539_.origin.Y);
              // Equal absolute differences, including both zero, take the vertical branch; there
              // diff_y=0 is not greater than zero, so dy becomes +16.
              if (Math.Abs(diff_x) > Math.Abs(diff_y)) {
                if (diff_x > 0d) {
                  dx = -distance;
                  ref_align = FTComponent._c8e_._f15b8_.Right;
                  ident_align = FTComponent._c8e_._f15b8_.Left;
                }
                else {
                  dx = distance;
                  ref_align = FTComponent._c8e_._f15b8_.Left;
                  ident_align = FTComponent._c8e_._f15b8_.Right;
                }
              }
              else {
                horizontal = false;
                if (diff_y > 0d) {
                  dy = -distance;
                  ref_align = FTComponent._c8e_._f15b8_.Left;
                  ident_align = FTComponent._c8e_._f15b8_.Right;
                }
                else {
                  dy = distance;
                  ref_align = FTComponent._c8e_._f15b8_.Right;
                  ident_align = FTComponent._c8e_._f15b8_.Left;
                }
              }
            }
            // The reference property is first set with empty text, so that _f183a_ can return an
            // id for it; that id is stored in the text's _f15f8_ array to tie the label to the
            // property.
            tricon._f1521_(_cd0_._f1ad6_, "", "");
            long ref_id = tricon._f183a_(_cd0_._f1ad6_);
            var ref_text = new FTComponent(_c8a_._f1577_.Text);
            // Both label texts get a 10 by 10 extent and start at the point's origin before being
            // shifted.
            ref_text._f1539_.extent.Width = 10d;
            ref_text._f1539_.extent.Height = 10d;
            ref_text._f1539_.origin = tricon._f1539_.origin;
            double offset_x = dx;
            double offset_y = dy;
            // When no direction was found, the reference text is moved 16 along Y and not rotated;
            // a vertical placement rotates it by 90 degrees.
            if (Math.Abs(dx) < 1d && Math.Abs(dy) < 1d) offset_y = 16d;
            else if (!horizontal) ref_text._f1539_.rotation = 90d;
            ref_text._f1539_.origin.Offset(offset_x, offset_y);
            ref_text._f1539_.layer = tricon._f1539_.layer;
            ref_text._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[] { tricon.designation + _cd0_._f1ad7_ }, "Arial", font_size, FontStyle.Regular, 0d, Color.Black, ref_align, ref_valign, FTComponent._c8e_._c8f_._f15fe_._e86_);
            ref_text._f1539_._f172f_._f15f8_ = new long[] { ref_id };
            // The text is added to the circuit's component list, then linked to the point with
            // _f183b_, then hidden.
            _f9f_._f336_.Add(ref_text);
            tricon._f183b_(_cd0_._f1ad6_, ref_text);
            ref_text._f1539_.visible = false;

            // The connector list is fetched again here, and the null check below guards this
            // second result.
            List<_ca3_> ident_connectors = tricon._f1845_();
            // The default identifier is "L" for electric points and "P" otherwise, followed by the
            // first count that no potential of the circuit is named with, e.g. "P3". Indexing [0]
            // assumes at least one entry is returned.
            string prefix = tricon._f1846_(false, false)[0]._f102f_ == _c8a_._f1578_.Electric ? "L" : "P";
            while (_f9f_._f336_.Exists(c => c._f1585_ && c._f1525_(_cd0_._f1ad4_) == prefix + count)) count++;
            string ident = prefix + count.ToString();
            // A non-empty identifier on the connected component replaces the generated one,
            // although count has already advanced.
            if (ident_connectors != null && ident_connectors.Count == 1 && ident_connectors[0].connection != null) {
              string connected_ident = ident_connectors[0].connection.component._f12ef_(_cd0_._f1ad4_);
              if (!string.IsNullOrEmpty(connected_ident)) ident = connected_ident;
            }
            tricon._f1521_(_cd0_._f1ad4_, ident, "");
            long ident_id = tricon._f183a_(_cd0_._f1ad4_);
            var ident_text = new FTComponent(_c8a_._f1577_.Text);
            ident_text._f1539_.extent.Width = 10d;
            ident_text._f1539_.extent.Height = 10d;
            ident_text._f1539_.origin = tricon._f1539_.origin;
            // These offsets are negated below, so the identifier ends on the opposite side of the
            // point from the reference text. Example: horizontal with dx=-16 puts the reference
            // text at origin+(-16,0) and the identifier at origin+(16,-4); with no direction the
            // identifier lands at origin+(12,-8).
            if (Math.Abs(dx) < 1d && Math.Abs(dy) < 1d) {
              dx = -12d;
              dy = 8d;
            }
            else if (horizontal) dy += 4d;
            else {
              dx += 4d;
              ident_text._f1539_.rotation = 90d;
            }
            ident_text._f1539_.origin.Offset(-dx, -dy);
            ident_text._f1539_.layer = tricon._f1539_.layer;
            ident_text._f1539_._f172f_ = new FTComponent._c8e_._c8f_(new string[] { tricon.designation + _cd0_._f1ad5_ }, "Arial", font_size, FontStyle.Regular, 0d, Color.Black, ident_align, ident_valign, FTComponent._c8e_._c8f_._f15fe_._e86_);
            ident_text._f1539_._f172f_._f15f8_ = new long[] { ident_id };
            _f9f_._f336_.Add(ident_text);
            tricon._f183b_(_cd0_._f1ad4_, ident_text);
            // Only the identifier's visibility depends on a parameter, add_ident.
            ident_text._f1539_.visible = add_ident;
          }
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Handles typed characters. The character is upper-cased so that letter shortcuts match either
    /// case.
    /// </summary>
    public void _f2c8_(object sender, KeyPressEventArgs e)
    {
      var c = char.ToUpper(e.KeyChar);
      // Character 27 is Escape. It calls _f1531_ on every component, clears _fb0_ and the editing
      // flags, and runs the three _f9f_ calls only when the edit mode is not the default one.
      if(c==27) {
        if(_f9f_!=null&&_f9f_._f336_!=null) {
          foreach(FTComponent d in _f9f_._f336_) {
            d._f1539_._f1531_();
          }
        }
        this. _fb0_.Clear();
        this. _ff8_._f9b7_ = false;
        this. _ff8_._f9b8_ = false;
        this. _ff8_._f9b9_ = false;
        this. _fe5_ = false;
        this. _f14b_(false);
        if(_fab_!=default(EditMode)) {
          _f9f_._f127f_();
          _f9f_._f127e_();
          _f9f_._f12eb_();
        }
        this. _ff8_._fa93_();
        _f9f_._f1cd_();
        this._f126_(System.Windows.Forms.Cursors.Default);
        _ffe_ (true);
      }
      else 
      {
        // The other recognised characters each forward the event to one _ff8_ handler; any other
        // character does nothing here.
        if(c=='>') 
        {
          _ff8_._fb29_(sender,e);
        }
        else if(c=='<') 
        {
          _ff8_._fb2a_(sender,e);
        }
        else if(c=='G') 
        {
          _ff8_._fcde_(sender,e);
        }
        else if(c=='C') 
        {
          _ff8_._fd11_(sender,e);
        }
        else if(c=='S') 
        {
          _ff8_._fbd6_(sender,e);
        }
        else if(c=='R')
        {
          _ff8_._fbd7_(sender,e);
        }
      }
      // This runs after every key press, including Escape and unrecognised characters.
      _ff8_._fa81_ ();
    }

    /// <summary>
    /// Handles the selection events in the Parts List window.
    /// </summary>
    private void PartsList_SelectedIndexChanged(object sender,System.EventArgs e) {
      // The loop assumes that list item i shows _f11b_[i]. Each component's state is copied from
      // its item's selection, and the finally block calls _ffe_(false) even when an exception
      // propagates.
      var list_view=(ListView)sender;
      try {
        for(int index=0; index<list_view.Items.Count; index++) {
          var component=_f11b_[index];
          if(list_view.Items[index].Selected) {
            component._f1539_.state=FTComponent._c8e_.State.Selected;
          }
          else {
            component._f1539_.state=FTComponent._c8e_.State.Normal;
          }
        }
      } finally {
        _ffe_ (false);
      }
    }

    /// <summary>
    /// Highlights the component of the focused item in the Parts List window.
    /// </summary>
    private void PartsList_HighlightFocused(object sender,System.EventArgs e) {
      var list_view=(ListView)sender;
      try {
        // FocusedItem is null when no item has focus; the empty catch absorbs that exception as
        // well as any index mismatch with _f11b_.
        int focused_index=list_view.FocusedItem.Index;
        var component=_f11b_[focused_index];
        component._f1539_._f152e_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
      }
      catch {
      }
    }

    /// <summary>
    /// Runs the _f9f_ and _ff8_ refresh calls in a fixed order. When _fb3_ is _fb2_._e2d_ and _fe3_
    /// exists, _fe3_ is set up with the circuit data and null options, and _f1246_ becomes _e53_;
    /// otherwise _f1246_ becomes Circuit. An exception skips the remaining steps silently.
    /// </summary>
    private void UpdateCircuitDisplay(object sender,System.EventArgs e) {
      try {
        _f9f_._f142c_();
        _ff8_._fa7d_();
        _ff8_._fac3_();
        _ff8_._fa81_();
        _ff8_._fbc3_(true);
        if (_fb3_ == _fb2_._e2d_ && _fe3_ != null) {
          _f9f_._f125b_(_ff8_.Project);
          Dictionary<string, string> options = null;
          _fe3_.Setup(_f9f_._f1244_, _f9f_, _ff8_.Project, _ff8_.ProfessionalGetCircuitDKIDBList(_f9f_), options);
          _f9f_._f1246_ = _c5f_._f1245_._e53_;
        }
        else _f9f_._f1246_ = _c5f_._f1245_.Circuit;
        _ff8_._fb16_();
        _ffe_(false);
      }
      catch {
      }
    }

    /// <summary>
    /// Only forwards to UpdateCircuitDisplay with the same arguments.
    /// </summary>
    private void _f2cc_(object sender, System.EventArgs e) {
      UpdateCircuitDisplay(sender, e);
    }

    /// <summary>
    /// Resets the form's editing state to edit mode _e0_. The empty catch means a failure partway
    /// through leaves the later fields unreset.
    /// </summary>
    public void _f2d0_() {
      try {
        this. _fac_=false;
        this. _fe2_=false;
        if(_fab_==EditMode._e8_) {
          // In mode _e8_ the connector in _fb4_ loses its line and connection before the field is
          // set to null below.
          if(this. _fb4_!=null) {
            this. _fb4_.line=null;
            this. _fb4_.connection=null;
          }
        }
        if(_fb5_!=null)_fb5_._f1876_();
        // _f1d0_ takes these fields by ref, and it runs only when they are set.
        if(_fc1_!=null)_f1d0_(ref this._fc1_);
        if(_fc2_!=null)_f1d0_(ref this._fc2_);
        if(_f9f_!=null)_f9f_._f142d_();
        this. _fa5_=false;
        this. _fa7_=new System.Drawing.Rectangle (0, 0, 0, 0);
        _fb4_ =
                _fb5_ = null;
        this._fa6_.Width=this._fa6_.Height=0;
        _fbb_= null;
        _fb5_ = null;
        _fb6_ = _fb4_ = null;
        _fb7_= null;
        this.Cursor=null;
        _fa4_= null;
        _fab_=EditMode._e0_;
        _fb1_=_fad_._e0_;
        _ff8_._f9ba_ = null;
        _ff8_._f9bb_ = false;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Calls _fac3_ only while _fa5_ is false; _f2d0_ sets _fa5_ back to false.
    /// </summary>
    private void _f2d1_(object sender,System.EventArgs e) {
      if(!_fa5_) _ff8_._fac3_();
    }

    /// <summary>
    /// Deletes the selected objects when the Delete key is pressed.
    /// </summary>
    public void _f2d2_(object sender, KeyEventArgs e)
    {
      // Acts only on the Delete key with a non-empty selection; other keys pass through untouched.
      if (e.KeyCode == Keys.Delete && _f9f_ != null && _f9f_._f143c_().Count > 0) {
        _f9f_._f143d_();
        _f9f_._f12c6_();
        try {
          // The deletion is recorded under "~ActionDeleteObjects" only when _f12cf_ returns
          // non-null; otherwise, or when an exception occurs, _f12eb_ is called instead.
          if (_f9f_._f12cf_() != null) _f9f_._f12e9_("~ActionDeleteObjects", true);
          else _f9f_._f12eb_();
        }
        catch {
          _f9f_._f12eb_();
        }
        _ffe_(false);
        _ff8_._fa81_();
      }
    }

    /// <summary>
    /// Opens the property dialog of the object under the mouse.
    /// </summary>
    private void _f2d3_(object sender,MouseEventArgs e)
    {
      // Calls _f1531_ on every component first, as Escape does, before anything else is checked.
      if(_f9f_!=null&&_f9f_._f336_!=null) {
        foreach(FTComponent component in _f9f_._f336_) 
        {
          component._f1539_._f1531_();
        }
      }
      // Nothing opens in edit mode _e8_ or when _fb1_ is _e27_, _e28_ or _e29_; the _f1531_ calls
      // above have still run.
      if(_fab_ == EditMode._e8_) return;
      if(_fb1_ == _fad_._e27_ || _fb1_==_fad_._e28_ || _fb1_ == _fad_._e29_) return;
      _fc1_= _fc2_= null;
      _fb4_= null;
      _fb5_=null;
      // Mouse coordinates are shifted by _ff3_, and each hit test below receives them divided by
      // _fa0_.
      var offset =_ff3_;
      int x=e.X-offset.X;
      int y=e.Y-offset.Y;
      FTComponent hit_component;
      // First check if the control key is down. If so, try first to rotate the component
      if((ModifierKeys&System.Windows.Forms.Keys.Control)!=0) {
        hit_component=_f1bc_(x/_fa0_, y/_fa0_, _fa0_, out _fbe_,
        out _fbf_, out _fc0_, false, false, true);
        // When the Ctrl test hits a component, that component alone is selected and turned by 90
        // degrees, and the method returns whatever the outcome. When nothing is hit, the normal
        // path below runs.
        if(hit_component!=null) {
          _f1cd_();
          hit_component._f1539_.state=FTComponent._c8e_.State.Selected;
          _fab_=EditMode._e1_;
          try {
            // RotateObjects records nothing itself, so the "~ActionRotateObjects" record is made
            // here.
            if(RotateObjects(90d)) {
              _f9f_._f12e9_("~ActionRotateObjects",true);
              _f9f_._f127f_();
              _ffe_ (false);
            }
            else _f9f_._f12eb_();
            _ff8_._fa81_ ();
          }
          catch {
            _f9f_._f12eb_();
          }
          return;
        }
      }
      // Otherwise try a connection point, then a line, then a component
      _f9f_._f12eb_();
      _fab_=EditMode._e1_;
      // A connector that belongs to a component of kind _e67_, the kind AddTriConLabels labels,
      // opens that component's dialog through _f281_; any other connector goes to _f282_.
      var connector=_f1cb_(x/_fa0_,y/_fa0_,false,true,_c8a_._f1578_.NA);
      if(connector!=null) {
        if(connector.component != null && connector.component._f1579_ == _c8a_._f1577_._e67_) {
          _f281_(connector.component);
          return;
        }
        _f282_(connector);
        return;
      }
      var line=_f1c6_(x/_fa0_,y/_fa0_, out _fb8_, false, null, _c8a_._f1578_.NA);
      if(line!=null) {
        DisplayPropertyDialog(line);
        return;
      }
      // Components are tried last. The Shift state is passed as one of the flags.
      var component_at_point=_f1bc_(x/_fa0_, y/_fa0_, _fa0_, out _fbe_, out _fbf_, out _fc0_, true, (ModifierKeys&System.Windows.Forms.Keys.Shift)==System.Windows.Forms.Keys.Shift, true);
      if(component_at_point!=null) _f281_(component_at_point);
    }

    /// <summary>
    /// Opens the property dialog for the selected objects, or only checks whether there are any.
    /// </summary>
    public bool _f2d4_(bool just_check)
    {
      try {
        int count = 0;
        // The fetch argument is 2 when only checking and -1 otherwise; connectors are always
        // fetched with 2.
        _c5f_._c60_<FTComponent> components = _f9f_._f1438_(just_check ? 2 : -1);
        count += components.Count;
        List<_c86_> lines = _f9f_._f1436_(just_check ? 2 : -1);
        count += lines.Count;
        List<_ca3_> connectors = _f9f_._f1437_(2);
        count += connectors.Count;
        if (count > 0) {
          if (just_check) return true;
          _c5f_._c60_<FTComponent> groups = _f9f_._f1442_();
          // A single group from _f1442_ that is either not of kind _e6a_ or has _f17c2_ set
          // replaces the component list, and count is forced to 1 so that only its own dialog
          // opens.
          if (groups.Count == 1 && (groups[0]._f1579_ != _c8a_._f1577_._e6a_ || groups[0]._f17c2_)) {
            components = groups;
            count = 1;
          }
          // With exactly one object in total, only the list holding that object opens a dialog.
          if (count == 1) {
            if (components.Count == 1) _f281_(components[0]);
            if (lines.Count == 1) DisplayPropertyDialog(lines[0]);
            if (connectors.Count == 1) _f282_(connectors[0]);
          }
          else {
            // For several objects, components of kind _e6a_ without _f17c2_ are dropped,
            // connectors are left out, and lines are added; the shared dialog opens only if
            // something remains.
            var objects = new List<_c8a_>(components.Count);
            foreach (FTComponent component in components) {
              if (component._f1579_ != _c8a_._f1577_._e6a_ || component._f17c2_) objects.Add(component);
            }
            foreach (_c86_ line in lines) objects.Add(line);
            if (objects.Count > 0) EditObjectProperties(objects.ToArray());
          }
        }
        // Returns true whenever anything was found, even if no dialog opened; an exception gives
        // false.
        return count > 0;
      }
      catch {
        return false;
      }
    }

    public void DisplayPropertyDialog(_c86_ line) 
    {
      _ff8_._f2d8_(_f9f_, line);
    }

    private void DisplayComponentDialog(FTComponent component)
    {
      _ff8_._f2d9_(_f9f_, component);
    }

    /// <summary>
    /// SetCapture(false) runs first, even for a null or empty array.
    /// </summary>
    public void EditObjectProperties(_c8a_[] objects)
    {
      SetCapture(false);
      if (objects != null && objects.Length > 0) {
        // _f127c_ and _f12c6_(true) are paired with the _f127e_ call at the end, which also runs
        // after an exception because the catch only calls _f12eb_.
        _f9f_._f127c_();
        _f9f_._f12c6_(true);
        try {
          var dialog = new _ce_(_ff8_, _f9f_, objects);
          // OK records "~ActionEditComponentProperties"; any other result calls _f12eb_.
          if (dialog.ShowDialog() == DialogResult.OK) _f9f_._f12e9_("~ActionEditComponentProperties", true);
          else _f9f_._f12eb_();
          _ffe_(false);
          _ff8_._fa81_();
        }
        catch {
          _f9f_._f12eb_();
        }
        _f9f_._f127e_();
      }
    }

    /// <summary>
    /// Brings the window that shows the given circuit to the front, opening it if needed.
    /// </summary>
    public void _f2db_(_c5f_ circ)
    {
      // First looks for an open form that holds this same circuit object and has the default
      // _fb3_, and brings it forward.
      foreach (Form1 form in _ff8_._f99f_) {
        if (form != null && ReferenceEquals(form._f9f_, circ) && form._fb3_ == default(_fb2_)) {
          form._f112_();
          form.Activate();
          return;
        }
      }
      Form1 target = this;
      // Otherwise this form is used if it already holds the circuit; if not, _ff8_._fb80_ opens it
      // by file name.
      if (!ReferenceEquals(circ, _f9f_)) {
        bool opened;
        target = _ff8_._fb80_(circ.file_name, out opened, true, false);
      }
      // The switch to _fb2_._e2c_ happens only when the form holds the very same circuit object,
      // so nothing happens if _fb80_ returns null or a different instance.
      if (target != null && ReferenceEquals(target._f9f_, circ)) {
        target._f118_(_fb2_._e2c_, true);
        target._f112_();
      }
    }

    private void RefreshMainWindow(object sender, System.EventArgs e)
    {
      // Calls _fbc3_ without the argument that UpdateCircuitDisplay passes.
      if (_ff8_ != null) _ff8_._fbc3_();
    }

    /// <summary>
    /// Aligns the selected objects, or only checks whether more than one visible object is selected.
    /// </summary>
    public bool _f2df_(_f2de_ type)
    {
      if (_f9f_ != null) {
        _f9f_._f143d_();
        _c5f_._c60_<FTComponent> selection = _f9f_._f143c_();
        var attached = new _c5f_._c60_<FTComponent>();
        // A component is dropped from the alignment when its owner is a selected component, or a
        // connector whose component is selected; an exception while testing one component skips
        // just that component.
        foreach (FTComponent component in selection) {
          if (component._f17e3_ != null) {
            try {
              object owner = component._f17e3_;
              var owner_component = owner as FTComponent;
              var owner_connector = owner as _ca3_;
              if (owner_component != null && owner_component._f1539_.state == FTComponent._c8e_.State.Selected) attached.Add(component);
              else if (owner_connector != null && owner_connector.component._f1539_.state == FTComponent._c8e_.State.Selected) attached.Add(component);
            }
            catch {
            }
          }
        }
        foreach (FTComponent component in attached) selection.Remove(component);
        if (selection.Count > 1) {
          // The default type only checks: it returns true as soon as a second visible component is
          // found. Example: three selected components with one visible give false.
          if (type == default(_f2de_)) {
            int visible_count = 0;
            foreach (FTComponent component in selection) {
              if (component._f1539_.visible && ++visible_count > 1) return true;
            }
            return false;
          }
          var options = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
          // The box starts from the first component even if it is hidden, and then grows around
          // each visible one. Example: visible rects spanning x 10..30 and 50..60 give left 10 and
          // right 60.
          _s18_ bounds = selection[0]._f1539_._f1290_(options);
          double left = bounds.Left;
          double right = left + bounds.Width;
          double top = bounds.Top;
          double bottom = top + bounds.Height;
          foreach (FTComponent component in selection) {
            if (component._f1539_.visible) {
              _s18_ rect = component._f1539_._f1290_(options);
              double rect_left = rect.Left;
              double rect_right = rect_left + rect.Width;
              double rect_top = rect.Top;
              double rect_bottom = rect_top + rect.Height;
              if (rect_left < left) left = rect_left;
              if (rect_right > right) right = rect_right;
              if (rect_top < top) top = rect_top;
              if (rect_bottom > bottom) bottom = rect_bottom;
            }
          }
          _f9f_._f12c8_();
          foreach (FTComponent component in selection) {
            _s18_ rect = component._f1539_._f1290_(options);
            double rect_left = rect.Left;
            double rect_right = rect_left + rect.Width;
            double rect_top = rect.Top;
            double rect_bottom = rect_top + rect.Height;
            double dx = 0d;
            double dy = 0d;
            // Centre alignment moves each rect to the middle of the box. Example: rect 50..60 in
            // box 10..60 gets dx=(60-60+10-50)/2=-20, so it becomes 30..40 with centre 35.
            if (type == _f2de_.Left) dx = left - rect_left;
            else if (type == _f2de_._e35_) dx = (right - rect_right + left - rect_left) / 2d;
            else if (type == _f2de_.Right) dx = right - rect_right;
            else if (type == _f2de_.Top) dy = top - rect_top;
            else if (type == _f2de_._e34_) dy = (bottom - rect_bottom + top - rect_top) / 2d;
            else if (type == _f2de_.Bottom) dy = bottom - rect_bottom;
            // Hidden components are moved as well. A component moves only when dx or dy is not
            // equal to zero by _cd2_._f1b01_, and the children from _f183e_ move by the same
            // amount.
            if (!_cd2_._f1b01_(dx, 0f) || !_cd2_._f1b01_(dy, 0f)) {
              component._f1539_._f15d2_(dx, dy);
              _c5f_._c60_<FTComponent> children = component._f183e_();
              foreach (FTComponent child in children) child._f1539_._f15d2_(dx, dy);
            }
          }
          // The selection is read again and each component is passed to _f1250_ along with a
          // status-text callback.
          selection = _f9f_._f1438_();
          foreach (FTComponent component in selection) _f9f_._f1250_(null, new SetStatusTextDelegate(_ff8_._fb24_), component);
          _f9f_._f12e9_("~ActionAlignObjects", true);
          _f9f_._f127f_();
          _ffe_(false);
        }
      }
      // The method also returns false after a completed alignment; true comes only from the check.
      return false;
    }

    /// <summary>
    /// Groups the selected objects, optionally as a macro or a cross reference.
    /// </summary>
    public bool _f2e1_(bool only_check, bool create_macro, bool cross_reference)
    {
      if (_f9f_ != null) {
        _c5f_._c60_<FTComponent> selection = _f9f_._f143c_();
        // For a cross reference one selected object is enough, unless it is a single object that
        // already has _f17c4_; plain grouping needs at least two.
        if (cross_reference && selection.Count > 0) {
          if (only_check) {
            if (selection.Count == 1 && selection[0]._f17c4_) return false;
            return true;
          }
        }
        if (selection.Count > 1 || (cross_reference && selection.Count > 0 && !(selection.Count == 1 && selection[0]._f17c4_))) {
          if (only_check) return true;
          // The new _e6a_ component takes the selection list itself as its member list _f17bd_.
          var group = new FTComponent(_c8a_._f1577_._e6a_);
          group._f17bd_ = selection;
          group._f1539_.state = FTComponent._c8e_.State.Selected;
          if (create_macro || cross_reference) {
            // Macros and cross references take layer _f9f_._f11e5_ unless _f11e6_ is set.
            if (!_f9f_._f11e6_) group._f1539_.layer = _f9f_._f11e5_;
            if (create_macro) group._f17c2_ = true;
            if (cross_reference) group._f17c4_ = true;
          }
          _f9f_._f336_.Add(group);
          // _f13f7_ is called on the list after the group is added, and before the group's own
          // _f17d8_ call.
          _c5f_._f13f7_(_f9f_._f336_);
          group._f17d8_();
          // The undo action is named after the group is built.
          if (create_macro) _f9f_._f12e9_("~ActionCreateMacroObject", true);
          else _f9f_._f12e9_("~ActionGroupObjects", true);
          _f9f_._f127f_();
          _ffe_(false);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Dissolves the selected groups.
    /// </summary>
    public bool _f2e2_(bool only_check)
    {
      if (_f9f_ != null) {
        // Groups with no members or with _f17c6_ set are skipped, but they still count toward the
        // check and the return value.
        List<FTComponent> selection = _f9f_._f143e_();
        if (selection.Count > 0) {
          if (only_check) return true;
          foreach (FTComponent group in selection) {
            if (group._f17bd_ != null && group._f17bd_.Count > 0 && !group._f17c6_) {
              if (group._f17c4_) {
                // For cross references, any reference or target text that lacks _f1600_ gets a
                // "Reference" or "Target" property holding its first text line, that name becomes
                // its _f15f6_, and _f1600_ is set. A missing "Label" property is filled from the
                // group's _f1583_.
                FTComponent reference = group._f179c_();
                FTComponent target = group._f179d_();
                if (reference != null) {
                  if (reference._f1539_._f172f_ != null && !reference._f1539_._f172f_._f1600_) {
                    string text = reference._f1539_._f172f_ != null && reference._f1539_._f172f_._f12fc_ != null && reference._f1539_._f172f_._f12fc_.Length > 0 ? reference._f1539_._f172f_._f12fc_[0] : "";
                    reference._f1521_("Reference", text, "");
                    reference._f1539_._f172f_._f15f6_ = new string[] { "Reference" };
                    reference._f1539_._f172f_._f1600_ = true;
                  }
                  if (reference._f12ef_("Label") == null) reference._f1521_("Label", group._f1583_, "");
                }
                if (target != null) {
                  if (target._f1539_._f172f_ != null && !target._f1539_._f172f_._f1600_) {
                    string text = target._f1539_._f172f_ != null && target._f1539_._f172f_._f12fc_ != null && target._f1539_._f172f_._f12fc_.Length > 0 ? target._f1539_._f172f_._f12fc_[0] : "";
                    target._f1521_("Target", text, "");
                    target._f1539_._f172f_._f15f6_ = new string[] { "Target" };
                    target._f1539_._f172f_._f1600_ = true;
                  }
                  if (target._f12ef_("Label") == null) target._f1521_("Label", group._f1583_, "");
                }
              }
              foreach (FTComponent member in group._f17bd_) {
                member._f17be_ = null;
                member._f1539_._f15a5_ = null;
                if (group._f17c4_ && member._f1539_._f172f_ != null && member._f1539_._f172f_._f1600_) {
                  string reference_text = member._f12ef_("Reference");
                  string target_text = member._f12ef_("Target");
                  // Only a property that exists with empty text gets the default text; a missing
                  // property (null) is left alone.
                  if (reference_text != null && reference_text.Length < 1) member._f1521_("Reference", _c81_._f14bb_("~LabelText"), "Text");
                  if (target_text != null && target_text.Length < 1) member._f1521_("Target", _c81_._f14bb_("~LabelTargetText"), "Target Text");
                }
              }
              // The first entry whose _f17b8_ has text data takes over the group's _f150d_,
              // _f1838_, _f37c_ and designation, and clears _f37c_ on every member of _f17cd_; the
              // loop then stops. Any exception here is ignored.
              if (group._f150d_ != null) {
                try {
                  foreach (FTComponent._c97_ entry in group._f150d_) {
                    if (entry != null && entry._f17b8_ != null) {
                      FTComponent owner = entry._f17b8_;
                      if (owner._f1539_._f172f_ != null) {
                        entry._f17b8_ = null;
                        owner._f150d_ = group._f150d_;
                        owner._f1838_ = group._f1838_;
                        owner._f37c_ = group._f37c_;
                        owner.designation = group.designation;
                        if (owner._f1539_._f172f_._f15f6_.Length == 1) owner._f1539_._f172f_._f15f6_[0] = owner.designation + _cd0_._f1ac8_;
                        owner._f17e3_ = null;
                        try {
                          foreach (FTComponent member in group._f17cd_) member._f37c_ = false;
                        }
                        catch {
                        }
                        break;
                      }
                    }
                  }
                }
                catch {
                }
              }
              // The group is deleted whether or not an owner took over its data.
              _f9f_.Delete(group);
            }
          }
          // One record covers all the groups. The method returns true for any non-empty selection,
          // even if every group was skipped.
          _f9f_._f12e9_("~ActionUnGroupObjects", true);
          _f9f_._f127f_();
          _f9f_._f11ef_();
          _ffe_(false);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Rotates the selected objects about their centres by the given angle.
    /// </summary>
    public bool RotateObjects(double angle)
    {
      if (_f9f_ != null) {
        _f9f_._f143d_();
        _c5f_._c60_<FTComponent> selection = _f9f_._f143c_();
        if (selection.Count > 0) {
          // An angle equal to zero by _cd2_._f1b01_ returns true without changing anything or
          // calling _f12c8_.
          if (_cd2_._f1b01_(angle, 0f)) return true;
          _f9f_._f12c8_();
          foreach (FTComponent component in selection) {
            object owner = component._f17e3_;
            var owner_component = owner as FTComponent;
            var owner_connector = owner as _ca3_;
            // A component is turned unless its owner is a component, or a connector's component,
            // whose _f17c9_ is in the selection; a component owned by a _c86_ is always turned.
            if (owner == null || (owner_component != null && !selection.Contains(owner_component._f17c9_())) || (owner_connector != null && !selection.Contains(owner_connector.component._f17c9_())) || owner is _c86_) {
              // The pivot is the centre of the extent. Example: origin (10,20) with extent 40 by
              // 10 gives the pivot (30,25).
              double center_x = component._f1539_.origin.X + component._f1539_.extent.Width / 2d;
              double center_y = component._f1539_.origin.Y + component._f1539_.extent.Height / 2d;
              component._f1795_(angle, center_x, center_y, true);
              // Components with members are handled by _f17cf_ without a pivot; the rest use
              // _f17db_ with the pivot.
              if (component._f17bd_ != null && component._f17bd_.Count > 0) component._f17cf_(1d, 1d, angle, _f9f_._f336_);
              else component._f17db_(1d, 1d, angle, center_x, center_y, _f9f_._f336_);
            }
          }
          selection = _f9f_._f1438_();
          foreach (FTComponent component in selection) {
            foreach (_ca3_ connector in component) {
              // _f154b_ runs only for lines whose two ends belong to components that share the
              // same non-null _f17be_.
              if (connector.connection != null && connector.line != null && component._f17be_ != null && ReferenceEquals(connector.connection.component._f17be_, component._f17be_)) connector.line._f154b_(angle);
            }
          }
          using (this.CreateGraphics()) {
            foreach (FTComponent component in selection) _f9f_._f1250_(null, new SetStatusTextDelegate(_ff8_._fb24_), component);
          }
          // Returns true without recording an action; callers such as the Ctrl-click path make the
          // record.
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Mirrors the selected objects about their centres.
    /// </summary>
    public bool _f2e9_(double scale_x, double scale_y)
    {
      if (_f9f_ != null) {
        _f9f_._f143d_();
        _c5f_._c60_<FTComponent> selection = _f9f_._f143c_();
        if (selection.Count > 0) {
          // Both scales equal to 1 by _cd2_._f1b01_ returns true without any change.
          if (_cd2_._f1b01_(scale_x, 1f) && _cd2_._f1b01_(scale_y, 1f)) return true;
          _f9f_._f12c8_();
          foreach (FTComponent component in selection) {
            object owner = component._f17e3_;
            var owner_component = owner as FTComponent;
            var owner_connector = owner as _ca3_;
            // An owner of any other type leaves the component out of the mirror.
            if (owner == null || (owner_component != null && !selection.Contains(owner_component._f17c9_())) || (owner_connector != null && !selection.Contains(owner_connector.component._f17c9_()))) {
              double center_x = component._f1539_.origin.X + component._f1539_.extent.Width / 2d;
              double center_y = component._f1539_.origin.Y + component._f1539_.extent.Height / 2d;
              component._f1793_(scale_x, scale_y, center_x, center_y, true);
              // The scales are passed on with a rotation angle of 0.
              if (component._f17bd_ != null && component._f17bd_.Count > 0) component._f17cf_(scale_x, scale_y, 0d, _f9f_._f336_);
              else component._f17db_(scale_x, scale_y, 0d, center_x, center_y, _f9f_._f336_);
            }
          }
          selection = _f9f_._f1438_();
          foreach (FTComponent component in selection) {
            foreach (_ca3_ connector in component) {
              // Lines between two components that share the same non-null _f17be_ get _f154a_ with
              // the same scales.
              if (connector.connection != null && connector.line != null && component._f17be_ != null && ReferenceEquals(connector.connection.component._f17be_, component._f17be_)) connector.line._f154a_(scale_x, scale_y);
            }
          }
          using (this.CreateGraphics()) {
            foreach (FTComponent component in selection) _f9f_._f1250_(null, new SetStatusTextDelegate(_ff8_._fb24_), component);
          }
          // Unlike RotateObjects, this method records its own action.
          _f9f_._f12e9_("~ActionMirrorObjects", true);
          _f9f_._f127f_();
          _ffe_(false);
          return true;
        }
      }
      return false;
    }

    private void _f2ea_(object sender, System.EventArgs e)
    {
      // Only calls _f2f0_ with false.
      _f2f0_(false);
    }

    private void EmptyHandler2(object sender, System.EventArgs e) {
    }

    private void EmptyHandler3(object sender, System.EventArgs e) {
    }
  }
}
