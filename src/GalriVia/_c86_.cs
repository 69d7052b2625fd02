/*
 * Models a connection line as a polyline whose points are stored as offsets from the origin of the
 * connector that owns it, with `connector.connection` as the far end. Geometry helpers turn those
 * offsets into absolute coordinates, segments and screen points for hit areas, label placement and
 * drawing. `_f1553_` squares the path up to right angles and routes it to the far connector, and
 * `_f1573_`/`_f1572_` keep and restore a backup copy of the points. The split methods cut the
 * point list at a segment, put a component in between and hand the rest of the points to a new
 * line on another connector. Attributes live in `_f150d_` and in `_f1838_`, and `_f17e4_` walks
 * both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
  public class _c86_ : _c8a_ , System.Collections.IEnumerable
  {
    #region fields
    public bool _f37c_;

    /// <summary>
    /// Backing store for `designation`. The constructor fills it with "?" plus the ID, so the name
    /// is only derived from the connectors after it has been set to null.
    /// </summary>
    private string designation_str;
    /// <summary>
    /// Extra attributes owned by this line, apart from those in `_f150d_`. It stays null until the
    /// first `_f1521_` call creates it, so every reader checks for null first.
    /// </summary>
    public System.Collections.Generic.List<FTComponent._c97_ > _f1838_;
    public FTComponent._ca2_ _f150d_;
    /// <summary>
    /// A component whose selection state follows the line in `_f153a_` and whose bounds `_f153b_`
    /// keeps labels clear of.
    /// </summary>
    public FTComponent _f150e_;
    /// <summary>
    /// Given a separate copy in each clone and in the new second half made by `_f1561_`.
    /// </summary>
    public _c86_._c89_ _f1538_;
    #endregion

    #region inherited members
    /// <summary>
    /// The starting connector. Every point in `_f1539_.point` is an offset from its Origin, and its
    /// `connection` is the far end. Most geometry and split methods use it without a null check.
    /// </summary>
    public _ca3_ connector;
    #endregion
    #region properties
    /// <summary>
    /// Derived name of the form "source_target", where each end is "component.connector". The
    /// connector part uses its designation when non-empty and otherwise `_f1859_`. Example:
    /// component "K1" with connector `_f1859_` "2", and component "X3" with connector designation
    /// "A", give "K1.2_X3.A".
    /// </summary>
    public string designation
    {
      get
      {
        if(designation_str != null) return designation_str;
        if(connector != null && connector.connection != null)
        {
          _ca3_ source = connector;
          _ca3_ target = source.connection;
          FTComponent source_comp = source.component;
          FTComponent target_comp = target.component;
          string source_des;
          if(source.designation != null && source.designation.Length > 0)
            source_des = source_comp.designation + "." + source.designation;
          else
            source_des = source_comp.designation + "." + source._f1859_;
          string target_des;
          if(target.designation != null && target.designation.Length > 0)
            target_des = target_comp.designation + "." + target.designation;
          else
            target_des = target_comp.designation + "." + target._f1859_;
          // The derived name is cached, so later changes to the connectors are not reflected until
          // the name is set to null again.
          return designation_str = source_des + "_" + target_des;
        }
        return null;
      }
      set { designation_str = value; }
    }
    #endregion

    #region public methods
    /// <summary>
    /// Registers this line under ID and the containing circuit under -ID, then lets every attribute
    /// register itself. Hashtable.Add throws on a key that is already present, so registering the
    /// same line twice fails.
    /// </summary>
    public void _f124f_(System.Collections.Hashtable _fb9e_, _c5f_ containing_circ)
    {
      _fb9e_.Add(ID, this);
      _fb9e_.Add(-ID, containing_circ);

      foreach(FTComponent._c97_ att in _f17e4_)
        att._f124f_(_fb9e_, this);
    }
    public _c87_ _f151b_ = new _c87_();
    /// <summary>
    /// Geometry and look: relative points, the backup copy, colour, thickness, style, state flags
    /// and the highlighted segment.
    /// </summary>
    public _c88_ _f1539_ = new _c88_();
    #endregion
    public _c86_():base()
    {
      // The leading "?" marks this as a placeholder. The split methods use it to avoid copying
      // placeholder names onto a new half.
      designation_str = "?" + ID.ToString();
      _f1579_ = _c8a_._f1577_.Line;
      _f150d_ = new FTComponent._ca2_();
    }

    /// <summary>
    /// This and the three properties below compare the connector's `_f102f_` with one kind each,
    /// and all return false when no connector is attached.
    /// </summary>
    public bool _f151c_
    {
      get
      {
        if(connector != null) return connector._f102f_ == _c8a_._f1578_.Electric;
        return false;
      }
    }
    public bool _f151d_
    {
      get
      {
        if(connector != null) return connector._f102f_ == _c8a_._f1578_.Pneumatic;
        return false;
      }
    }
    public bool _f151e_
    {
      get
      {
        if(connector != null) return connector._f102f_ == _c8a_._f1578_.Hydraulic;
        return false;
      }
    }
    public bool _f151f_
    {
      get
      {
        if(connector != null) return connector._f102f_ == _c8a_._f1578_.Digital;
        return false;
      }
    }
    /// <summary>
    /// Fills `_f150d_` from the fields of `_f75b_`. Each entry gets a name, its text localised
    /// through `_c81_._f14bd_` for `lang`, a value and an empty comment. The alias is written only
    /// when exactly one alias exists, the amount only when `_fc26_` is false, and the price only
    /// when `_f9d7_` is set.
    /// </summary>
    public void _f1520_(_cf4_._cf8_ _f75b_, string lang, bool _f9d7_)
    {   // transfer data to attributes
      _c86_ comp = this;

      comp._f150d_._fb1c_ = _f75b_._f1819_;
      comp._f150d_.part_nr = _f75b_._f1ed6_;
      comp._f150d_._f1521_(_cd0_._f1ab3_, _c81_._f14bd_(_cd0_._f1ab3_, lang), _f75b_._f1ed6_, "");
      if(_f75b_._f75c_ != null && _f75b_._f75c_.Count == 1)
        comp._f150d_._f1521_(_cd0_._f1ab4_, _c81_._f14bd_(_cd0_._f1ab4_, lang), _f75b_._f75c_[0].ToString(), "");//aliases
      if(!_f75b_._fc26_) comp._f150d_._f1521_("~QUATEREXAmountOfItems", _c81_._f14bd_("~QUATEREXAmountOfItems", lang), _f75b_.count.ToString(), "");
      if(_f75b_._fc24_ != null && _f75b_._fc24_.Length > 0)
        comp._f150d_._f1521_(_cd0_._f1abd_, _c81_._f14bd_(_cd0_._f1abd_, lang), _f75b_._fc24_, "");//ordid supplier order-id
      if(_f9d7_) comp._f150d_._f1521_(_cd0_._f1ac3_, _c81_._f14bd_(_cd0_._f1ac3_, lang), _cd3_.Price(_f75b_._f1edf_, _c81_._f14bd_("~QUATEREXOnRequest", lang)), "");//price
      comp._f150d_._f1521_(_cd0_._f1ab5_, _c81_._f14bd_(_cd0_._f1ab5_, lang), _f75b_.type, "");
      comp._f150d_._f1521_(_cd0_._f1ab9_, _c81_._f14bd_(_cd0_._f1ab9_, lang), _f75b_._f1eed_, "");
      comp._f150d_._f1521_(_cd0_._f1aba_, _c81_._f14bd_(_cd0_._f1aba_, lang), _f75b_._fc2c_, "");
      comp._f150d_._f1521_(_cd0_._f1abb_, _c81_._f14bd_(_cd0_._f1abb_, lang), _f75b_._fc2d_, "");
      comp._f150d_._f1521_(_cd0_._f1abc_, _c81_._f14bd_(_cd0_._f1abc_, lang), _f75b_._fc2e_, "");
      if(_f75b_._f878_ != null && _f75b_._f878_.Length > 0)
        comp._f150d_._f1521_(_cd0_._f1abf_, _c81_._f14bd_(_cd0_._f1abf_, lang), _f75b_._f878_, "");

      // This fallback entry goes into the line's own `_f1838_` list through the three-argument
      // `_f1521_`, not into `_f150d_`, and it only happens when `_fb1c_` was null in `_f75b_`.
      if(comp._f150d_._fb1c_ == null) comp._f1521_(_cd0_._f1ab0_, "Zallevia", "");
    }
    /// <summary>
    /// Insert-or-update by exact, case-sensitive name. The first match gets its value and comment
    /// overwritten and is returned. Otherwise a new attribute is appended, so names in `_f1838_`
    /// stay unique as long as only this method adds them.
    /// </summary>
    public FTComponent._c97_ _f1521_(string name_str, string _f1829_, string _f241f_)
    {
      if(_f1838_ == null)
        _f1838_ = new System.Collections.Generic.List<FTComponent._c97_ >(1);
      else
        foreach(FTComponent._c97_  att in _f1838_)
          if(att.name == name_str)
          {
            att.value = _f1829_;
            att.comment = _f241f_;
            return att;
          }

      FTComponent._c97_  c = new FTComponent._c97_ (name_str, _f1829_, _f241f_);
      _f1838_.Add(c);
      return c;
    }
    /// <summary>
    /// Same upsert, then sets `_f17b9_` on the attribute. The attribute is either the existing one
    /// or the new one, never null.
    /// </summary>
    public FTComponent._c97_  _f1521_(string name_str, string _f1829_, string _f241f_, bool _f17b9_)
    {
      FTComponent._c97_  att = _f1521_(name_str, _f1829_, _f241f_);
      if(att != null) att._f17b9_ = _f17b9_;
      return att;
    }
    /// <summary>
    /// Removes only the first attribute with that name. Returning right after Remove keeps the
    /// foreach enumerator from being used on a changed list.
    /// </summary>
    public bool _f1522_(string name_str)
    {
      if(_f1838_ != null)
      {
        foreach(FTComponent._c97_  att in _f1838_)
          if(att.name == name_str)
          {
            _f1838_.Remove(att);
            return true;
          }
      }
      return false;
    }
    /// <summary>
    /// Removes every attribute flagged `_f17b9_`. A List cannot be changed while foreach runs, so
    /// each pass removes one match, breaks out and starts a new scan. The loop ends when a whole
    /// pass finds none, and the result is true if anything was removed.
    /// </summary>
    public bool _f1523_()
    {
      bool rv = false;
      if(_f1838_ != null)
      {
        bool found = false;
        do
        {
          found = false;
          foreach(FTComponent._c97_  att in _f1838_)
          {
            if(att._f17b9_)
            {
              _f1838_.Remove(att);
              rv = found = true;
              break;
            }
          }
        } while(found);
      }
      return rv;
    }
    /// <summary>
    /// Looks only in `_f1838_`, not in `_f150d_`. It returns the value of the first attribute with
    /// that name, or null.
    /// </summary>
    public string _f12ef_(string name_str)
    {
      if(_f1838_ != null)
      {
        foreach(FTComponent._c97_  att in _f1838_)
          if(att.name == name_str)
            return att.value;
      }
      return null;
    }
    /// <summary>
    /// Same lookup as `_f12ef_`, but returns the comment.
    /// </summary>
    public string _f1525_(string name_str)
    {
      if(_f1838_ != null)
      {
        foreach(FTComponent._c97_  att in _f1838_)
          if(att.name == name_str)
            return att.comment;
      }
      return null;
    }
    /// <summary>
    /// Gibt den Component anhand der Variablen zurück
    /// </summary>
    /// <param name="name_str">Name der Variablen</param>
    /// <returns>Gibt null zurück falls die Variable nicht existiert</returns>
    public FTComponent _f1526_(string name_str)
    {
      if(_f1838_ != null)
      {
        foreach(FTComponent._c97_  att in _f1838_)
          if(att.name == name_str)
            return att._f17b8_;
      }
      return null;
    }
    /// <summary>
    /// Lazy sequence: all `_f150d_` entries first, then `_f1838_`. It is re-evaluated on each
    /// enumeration, so changing `_f1838_` while a caller iterates makes the enumerator throw.
    /// </summary>
    public IEnumerable<FTComponent._c97_ > _f17e4_
    {
      get
      {
        if(_f150d_ != null)
          foreach(FTComponent._c97_  att in _f150d_)
            yield return att;
        if(_f1838_ != null)
          foreach(FTComponent._c97_  att in _f1838_)
            yield return att;
      }
    }
    private void _f1532_() { }
    /// <summary>
    /// Starting from the first or the last segment, finds end components of kind `_e67_` that sit
    /// in line with that segment. The in-line test is that the component centre lies within 4 units
    /// of the segment's start point across the segment's `_f1447_` orientation. Each match is
    /// marked Selected and recorded true in `tri_done`. The walk then follows each of its
    /// connectors into the neighbouring lines and recurses when they run with the same orientation.
    /// </summary>
    public FTComponent _f1532_(int line_segment, System.Collections.Generic.Dictionary<FTComponent, bool> tri_done)
    {
      try
      {
        _s16_ furthest_segment = _f1544_(line_segment);
        bool horz = furthest_segment._f1447_;

        // At most two candidates: the source end and the target end.
        List<_ca3_ > targets = new List<_ca3_>(2);
        // Only segment 1 touches the source end, and only unvisited components qualify.
        if(connector.component._f1579_ == _c8a_._f1577_._e67_
          && line_segment == 1 && !tri_done.ContainsKey(connector.component))
        {
          if(horz)
          {
            if(Math.Abs(connector.component._f1539_.center.Y - _f1543_(line_segment - 1).Y) < 4.0)
              targets.Add(connector);
          }
          else if(!horz)
          {
            if(Math.Abs(connector.component._f1539_.center.X - _f1543_(line_segment - 1).X) < 4.0)
              targets.Add(connector);
          }
        }
        // Only the last segment (index Count-1) touches the far end. On a two-point line both
        // checks can apply to the same segment.
        if(connector.connection.component._f1579_ == _c8a_._f1577_._e67_
          && line_segment == _f1539_.point.Count - 1 && !tri_done.ContainsKey(connector.connection.component))
        {
          if(horz)
          {
            if(Math.Abs(connector.connection.component._f1539_.center.Y - _f1543_(line_segment - 1).Y) < 4.0)
              targets.Add(connector.connection);
          }
          else if(!horz)
          {
            if(Math.Abs(connector.connection.component._f1539_.center.X - _f1543_(line_segment - 1).X) < 4.0)
              targets.Add(connector.connection);
          }
        }

        if(targets.Count > 0)
        {
          foreach(_ca3_ target_con in targets)
          {
            FTComponent comp = target_con.component;
            comp._f1539_.state = FTComponent._c8e_.State.Selected;

            // True in `tri_done` means the component has been reached through an aligned line.
            if(tri_done.ContainsKey(comp))
              tri_done[comp] = true;
            else
              tri_done.Add(comp, true);

            foreach(_ca3_ subcon in comp)
              if(subcon.connection != null && subcon.connection.component._f1579_ == _c8a_._f1577_._e67_
                && !tri_done.ContainsKey(subcon.connection.component))
              {
                _s16_ tris_last;
                tris_last = new _s16_();
                int last_seg_index = 0;
                _c86_ s;
                // If the neighbour connector owns a line, that line starts here, so its segment 1
                // touches this component. Otherwise the line belongs to the peer, and its last
                // segment is the one touching this component.
                if((s = subcon.line) != null)
                  tris_last = s._f1544_(last_seg_index = 1);
                if(s == null)
                {
                  s = subcon.connection.line;
                  tris_last = s._f1544_(last_seg_index = s._f1539_.point.Count - 1);
                }

                // Skipping `this` keeps the walk from bouncing straight back into the line that
                // started it.
                if(s != null && s != this)
                {
                  bool line_horz = tris_last._f1447_;
                  // A neighbouring line with the other orientation ends the walk there, and its
                  // far component is recorded false so it is not tried again.
                  if(horz == line_horz)
                    s._f1532_(last_seg_index, tri_done);
                  else
                    tri_done.Add(subcon.connection.component, false);
                }
              }
          }
          // When both ends qualify, the source-end component is returned.
          return targets[0].component;
        }
      }
      catch { }
      // Any exception during the walk yields null, but components already marked Selected or added
      // to `tri_done` stay that way.
      return null;
    }
    /// <summary>
    /// Sets the line state, which through the `_c88_` setter also clears the highlighted segment.
    /// Selected is mirrored onto `_f150e_` and onto every attribute component, and every other
    /// state, including the two extra ones, maps to Normal there.
    /// </summary>
    public void _f153a_(_c86_._c88_.State new_state)
    {
      _f1539_.state = new_state;
      FTComponent._c8e_.State comp_state;
      if(new_state == _c86_._c88_.State.Selected)
        comp_state = FTComponent._c8e_.State.Selected;
      else comp_state = FTComponent._c8e_.State.Normal;

      if(_f150e_ != null)
        _f150e_._f1539_.state = comp_state;
      foreach(FTComponent._c97_  att in _f17e4_)
        if(att._f17b8_ != null)
          att._f17b8_._f1539_.state = comp_state;
    }
    /// <summary>
    /// Chooses a label position. It uses segment `_f8dd_` when that is a valid index from 1 to
    /// Count-1, otherwise the longest segment, with the first one winning ties. The result is that
    /// segment's midpoint in centred absolute coordinates, moved 10 units right when the segment
    /// has `_f1448_` set (with `adj` Left) and 10 units down otherwise.
    /// </summary>
    public PointD _f153b_(out FTComponent._c8e_._f15b8_ adj, int _f8dd_)
    {
      _s16_ longest_seg = new _s16_();
      double longest_length = -1;
      adj = FTComponent._c8e_._f15b8_.Center;
      if(_f8dd_ > 0 && _f8dd_ < _f1539_.point.Count)
      {
        longest_seg = _f1544_(_f8dd_);
        longest_length = longest_seg.Length;
      }
      else
        for(int i = 1; i < _f1539_.point.Count; i++)
        {
          _s16_ seg = _f1544_(i);
          if(longest_length < 0 || seg.Length > longest_length)
          {
            longest_length = seg.Length;
            longest_seg = seg;
          }
        }
      // Fallback when there is no segment of positive length: the raw connector origin with `adj`
      // Center. This point is not centred by half the extent.
      PointD origin = connector.Origin;
      double x = origin.X;
      PointD origin2 = connector.Origin;
      double y = origin2.Y;

      if(longest_length > 0)
      {
        x = (longest_seg._f189_.X + longest_seg.p2.X) / 2;
        y = (longest_seg._f189_.Y + longest_seg.p2.Y) / 2;

        if(longest_seg._f1448_)
        {
          adj = FTComponent._c8e_._f15b8_.Left;
          x += 10;
        }
        else
          y += 10;
        // The loop runs until a full pass moves nothing. The probe is a 100x30 box centred on x
        // with its top at y, and an overlap pushes y to the obstacle's bottom plus 10. Example:
        // probe at y 110 against a box spanning 105 to 125 moves y to 135. y only grows past an
        // obstacle, so each obstacle can push it once at most.
        bool rescan = false;
        while(!rescan)
        {
          rescan = true;
          if(_f150e_ != null)
          {
            _s18_ rect = _f150e_._f1539_._f1290_();
            if(rect.IntersectsWith(new _s18_(x - 50, y, 100, 30)))
            {
              y = rect.Y + rect.Height + 10;
              rescan = false;
            }
          }
          foreach(FTComponent._c97_  att in _f17e4_)
            if(att._f17b8_ != null)
            {
              _s18_ rect = att._f17b8_._f1539_._f1290_();
              if(rect.IntersectsWith(new _s18_(x - 50, y, 100, 30)))
              {
                y = rect.Y + rect.Height + 10;
                rescan = false;
              }
            }
        }
      }
      return new PointD(x, y);
    }
    /// <summary>
    /// Unlike `_f153a_`, this marks only the line itself. The state setter still clears `_f8dd_`.
    /// </summary>
    public void _f153d_() { _f1539_.state = _c86_._c88_.State.Selected; }
    /// <summary>
    /// Yields segments between consecutive stored points in relative coordinates, with no origin or
    /// centring applied. Nothing is yielded for fewer than two points.
    /// </summary>
    System.Collections.IEnumerator IEnumerable.GetEnumerator()
    {
      if(_f1539_.point != null && _f1539_.point.Count > 1)
        for(int i = 1; i < _f1539_.point.Count; i++)
        {
          PointD p1 = Point(i - 1);
          PointD p2 = Point(i);
          yield return new _s16_(p1, p2);
        }
    }
    /// <summary>
    /// Raw stored offset, not absolute.
    /// </summary>
    public PointD Point(int index) { return _f1539_.point[index]; }
    public PointD _f153e_(int index) { return _f1539_._f152b_[index]; }
    /// <summary>
    /// Returns the backup points in centred absolute coordinates via `_f1545_`, which offsets by
    /// the connector's `_f186c_` rather than Origin. It needs `_f152b_` to exist.
    /// </summary>
    public PointD[] _f153f_()
    {
      PointD[] rv = new PointD[_f1539_._f152b_.Length];
      for(int i = 0; i < rv.Length; i++)
        rv[i] = _f1545_(i);
      return rv;
    }
    /// <summary>
    /// Finds the polyline segment nearest to `obj_center`. When the centre lies within a `_f1448_`
    /// segment's Y span, or within a `_f1447_` segment's X span, the distance is measured to the
    /// segment. Otherwise it is the smaller distance to either endpoint. Ties keep the earlier
    /// segment. Null, empty or single-point input, and any exception, give a default segment.
    /// </summary>
    public static _s16_ _f1541_(PointD obj_center, PointD[] _f1540_)
    {
      try
      {
        if(_f1540_ != null && _f1540_.Length > 0)
        {
          _s16_ result = new _s16_();
          double result_length = -1;
          for(int i = 1; i < _f1540_.Length; i++)
          {
            PointD seg_p1 = _f1540_[i - 1];
            PointD seg_p2 = _f1540_[i];
            PointD param_obj_center = obj_center;
            _s16_ seg = new _s16_(seg_p1, seg_p2);
            double dist;
            if(seg._f1448_ && param_obj_center.Y >= Math.Min(seg_p1.Y, seg_p2.Y)
              && param_obj_center.Y <= Math.Max(seg_p1.Y, seg_p2.Y)
              )
              dist = _cd2_._f1b0a_(param_obj_center, seg);
            else if(seg._f1447_ && param_obj_center.X >= Math.Min(seg_p1.X, seg_p2.X)
              && param_obj_center.X <= Math.Max(seg_p1.X, seg_p2.X)
              )
              dist = _cd2_._f1b0a_(param_obj_center, seg);
            else
              dist = Math.Min(
                _cd2_._f1b0a_(seg_p1, param_obj_center),
                _cd2_._f1b0a_(seg_p2, param_obj_center));
            if(result_length < 0 || dist < result_length)
            {
              result_length = dist;
              result = seg;
            }
          }
          return result;
        }
      }
      catch { }
      return new _s16_();
    }
    /// <summary>
    /// Absolute point: stored offset plus the connector origin.
    /// </summary>
    public PointD _f1542_(int index)
    {
      PointD pt = _f1539_.point[index];
      pt.Offset(connector.Origin);
      return pt;
    }
    /// <summary>
    /// Also adds half the connector extent, so the line is measured from the connector's centre.
    /// Example: origin (100,50), extent 10x10, stored point (20,0) gives (125,55).
    /// </summary>
    public PointD _f1543_(int index)
    {
      PointD pt = _f1539_.point[index];
      pt.Offset(connector.Origin);
      pt.Offset(connector._f1539_.extent.Width / 2, connector._f1539_.extent.Height / 2);
      return pt;
    }
    /// <summary>
    /// Segment i runs from point i-1 to point i, so valid indexes are 1 to Count-1, and index 0
    /// throws.
    /// </summary>
    public _s16_ _f1544_(int index)
    {
      PointD p1 = _f1543_(index - 1);
      PointD p2 = _f1543_(index);
      return new _s16_(p1, p2);
    }
    /// <summary>
    /// The backup counterpart of `_f1543_`, but offset by the connector's `_f186c_` instead of its
    /// Origin.
    /// </summary>
    public PointD _f1545_(int index)
    {
      PointD pt = _f1539_._f152b_[index];
      pt.Offset(connector._f186c_);
      pt.Offset(connector._f1539_.extent.Width / 2, connector._f1539_.extent.Height / 2);
      return pt;
    }
    #region non-member methods

    /// <summary>
    /// True when some backup segment has both endpoints at x, as judged by the tolerance compare
    /// `_cd2_._f1b01_`. It is also true when no backup exists.
    /// </summary>
    public bool _f1546_(double x)
    {
      if(_f1539_._f152b_ == null) return true;
      for(int i = 1; i < _f1539_._f152b_.Length; i++)
      {
        PointD prev_pt = _f1545_(i - 1);
        PointD curr_pt = _f1545_(i);
        if(_cd2_._f1b01_(x, prev_pt.X) && _cd2_._f1b01_(x, curr_pt.X))
          return true;
      }
      return false;
    }
    /// <summary>
    /// Same test as `_f1546_` on the Y coordinate.
    /// </summary>
    public bool _f1547_(double y)
    {
      if(_f1539_._f152b_ == null) return true;
      for(int i = 1; i < _f1539_._f152b_.Length; i++)
      {
        PointD prev_pt = _f1545_(i - 1);
        PointD curr_pt = _f1545_(i);
        if(_cd2_._f1b01_(y, prev_pt.Y) && _cd2_._f1b01_(y, curr_pt.Y))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Points are offsets from the connector, so scaling leaves the connector end fixed. The list
    /// is replaced, not changed in place, so anyone holding the old list keeps the unscaled points.
    /// </summary>
    public void _f1548_(double _f17b_, double _f17c_)
    {	// scale
      List<PointD> pts = new List<PointD>(_f1539_.point.Count);
      foreach(PointD pt in _f1539_.point)
        pts.Add(new PointD(pt.X * _f17b_, pt.Y * _f17c_));
      _f1539_.point = pts;
    }
    public void _f1548_(double scale)
    {
      _f1548_(scale, scale);
    }
    /// <summary>
    /// Performs the same per-axis multiplication as `_f1548_`.
    /// </summary>
    public void _f154a_(double _f2a9_, double _f219_)
    {
      List<PointD> pts = new List<PointD>(_f1539_.point.Count);
      foreach(PointD pt in _f1539_.point)
        pts.Add(new PointD(pt.X * _f2a9_, pt.Y * _f219_));
      _f1539_.point = pts;
    }
    public void _f154b_(double _f19de_)
    {
      // rotate
      List<PointD> pts = new List<PointD>(_f1539_.point.Count);
      foreach(PointD pt in _f1539_.point)
      {
        // Both coordinates are computed from the original point, and `_c8a_._f157e_` is selected
        // with 1 for x and 0 for y.
        double x = _c8a_._f157e_(1, _f19de_, pt.X, pt.Y);
        double y = _c8a_._f157e_(0, _f19de_, pt.X, pt.Y);
        pts.Add(new PointD(x, y));
      }
      _f1539_.point = pts;
    }
    /// <summary>
    /// MemberwiseClone copies references, so the geometry, attribute containers, `_f1538_` and
    /// `_f151b_` are replaced with their own clones. The geometry clone has no backup. The copy is
    /// detached from any connector, and the original and the copy point at each other through
    /// `_f1574_`. `designation_str` is copied unchanged, so a placeholder keeps the old ID even
    /// when `new_id` assigns a fresh one.
    /// </summary>
    public _c86_ Clone(bool copy_primitives, bool new_id)
    {	// copy selection
      _c86_ copy = (_c86_)MemberwiseClone();
      if(new_id) copy.ID = _c81_._f14c5_;
      copy._f1539_ = _f1539_.Clone();
      copy._f150d_ = _f150d_.Clone(new_id);
      if(_f1838_ != null)
      {
        copy._f1838_ = new System.Collections.Generic.List<FTComponent._c97_ >(_f1838_.Count);
        foreach(var source in _f1838_)
          copy._f1838_.Add(source.Clone(new_id));
      }
      copy.connector = null;
      if(_f1538_ != null)
        copy._f1538_ = _f1538_.Clone();

      if(_f151b_ != null)
        copy._f151b_ = _f151b_.Clone();
      _f1574_ = copy;
      copy._f1574_ = this;
      return copy;
    }

    /// <summary>
    /// Appends one hit rectangle per segment: the segment's bounding box shifted by the connector
    /// origin plus 5 and padded by 2 on each side. Example: origin (100,50) and points (0,0),(40,0)
    /// give (103,53,44,4). A null list is ignored.
    /// </summary>
    public void _f154c_(System.Collections.ArrayList _f16b_)
    {
      if(_f16b_ == null) return;
      PointD origin = connector.Origin;
      double x = origin.X + (int)5;
      PointD origin2 = connector.Origin;
      double y = origin2.Y + (int)5;
      for(int i = 1; i < _f1539_.point.Count; i++)
      {
        PointD pt0 = Point(i - 1);
        PointD pt1 = Point(i);
        double line_x = Math.Min(pt0.X, pt1.X);
        double line_y = Math.Min(pt0.Y, pt1.Y);
        double line_wid = Math.Abs(pt0.X - pt1.X);
        double line_hei = Math.Abs(pt0.Y - pt1.Y);
        _f16b_.Add(new _s18_((x + line_x) - (int)2, (y + line_y) - (int)2, line_wid + (int)4, line_hei + (int)4));
      }
    }

    public bool _f154d_()
    {
      //mark the path as changed if it has a different number of segments or any point has changed
      if(_f1539_._f152b_ == null) return true;
      if(_f1539_.point.Count != _f1539_._f152b_.Length) return true;
      for(int j = 0; j < _f1539_._f152b_.Length; j++)
        if(!_cd2_._f1b01_(Point(j), _f1539_._f152b_[j]))
          return true;
      return false;
    }
    /// <summary>
    /// Handles only one orientation pair: p1-p2 with equal X against p3-p4 with equal Y. It returns
    /// true when, within 8 units, p1.X falls in the X range of p3-p4 and p3.Y falls in the Y range
    /// of p1-p2. Callers try both argument orders to cover the other pairing.
    /// </summary>
    private bool segments_intersect(PointD p1, PointD p2, PointD p3, PointD p4)
    {
      double err = 8;
      if(_cd2_._f1b01_(p1.X, p2.X) && _cd2_._f1b01_(p3.Y, p4.Y))
      {
        if((p3.X - err <= p1.X && p4.X >= p1.X - err)
          || (p3.X >= p1.X - err && p4.X - err <= p1.X)
          )
          if((p1.Y - err <= p3.Y && p2.Y >= p3.Y - err)
            || (p1.Y >= p3.Y - err && p2.Y - err <= p3.Y)
            )
            return true;

      }
      return false;
    }
    /// <summary>
    /// Each stored offset maps to the screen as (offset + point) * axis scale * `_fa0_` + `_fe9_`,
    /// truncated to int. Example: offset (10,0), point (20,5), scales 1, `_fa0_` 2, `_fe9_` (3,4)
    /// give (63,14). When `_c81_._f1478_` is set, all output goes there instead of to g. It always
    /// returns true.
    /// </summary>
    public bool Draw(
      System.Drawing.Graphics g
    , System.Drawing.Pen pen
    , _s17_ offset
    , double _f15cd_
    , double _f15ce_
    , double _fa0_
    , System.Drawing.SizeF _fe9_
    , int _fb8_
    , System.Drawing.SolidBrush _f17e_
    )
    {
      // Any segment index outside 1 to Count-1 is treated as none. A valid `_fb8_` draws the whole
      // line with `_c81_._f15d_` and then redraws that segment with `_c81_._f147b_`.
      if(_fb8_ <= 0 || _fb8_ >= _f1539_.point.Count)
        _fb8_ = -1;

      System.Drawing.Point[] pts;
      pts = new System.Drawing.Point[_f1539_.point.Count];
      int cnt = 0;
      foreach(PointD pt in _f1539_.point)
        pts[cnt++] = new System.Drawing.Point(
          (int)(((offset.Width + pt.X) * _f15cd_ * _fa0_) + _fe9_.Width), (int)(((offset.Height + pt.Y) * _f15ce_ * _fa0_) + _fe9_.Height));
      if(pts.Length > 1)
      {
        if(_c81_._f1478_ != null)
          _c81_._f1478_._f18c3_(_fb8_ > 0 ? _c81_._f15d_
            : pen, pts);
        else
          g.DrawLines(_fb8_ > 0 ? _c81_._f15d_
            : pen, pts);

        if(_f17e_ != null)
        {
          // The array has one slot per point but only Count-1 segments are filled, so the last
          // slot stays an empty rectangle.
          System.Drawing.Rectangle[] rect = new System.Drawing.Rectangle[_f1539_.point.Count];
          // Padding is half the scaled line thickness plus 2 pixels, added on every side of each
          // segment box.
          int expansion = (int)(_f1539_.thickness * _fa0_ / 2) + (int)2;
          cnt = 1;
          for(; cnt < _f1539_.point.Count; cnt++)
          {
            PointD pt0 = Point(cnt - 1);
            PointD pt1 = Point(cnt);
            double line_x = Math.Min(pt0.X, pt1.X);
            double line_y = Math.Min(pt0.Y, pt1.Y);
            double line_wid = Math.Abs(pt0.X - pt1.X);
            double line_hei = Math.Abs(pt0.Y - pt1.Y);
            rect[cnt - 1] = new System.Drawing.Rectangle(
              (int)(((offset.Width + line_x) * _f15cd_ * _fa0_) + _fe9_.Width) - expansion,
              (int)(((offset.Height + line_y) * _f15ce_ * _fa0_) + _fe9_.Height) - expansion,
              (int)(line_wid * _f15cd_ * _fa0_) + expansion * (int)2,
              (int)(line_hei * _f15ce_ * _fa0_) + expansion * (int)2);
          }
          if(_c81_._f1478_ != null)
            foreach(var r in rect)
              _c81_._f1478_._f18c9_(_f17e_, r);
          else
            g.FillRectangles(_f17e_, rect);
          // The highlighted segment `_f8dd_` gets an extra fill with a semi-transparent brush over
          // the normal segment fill.
          if(_f1539_._f8dd_ > 0 && _f1539_._f8dd_ < _f1539_.point.Count)
          {
            _f17e_ = _c81_._f14de_(System.Drawing.Color.FromArgb(120, 50, 105, 200));
            System.Drawing.Rectangle highlight_rect = new System.Drawing.Rectangle();
            PointD pt0 = Point(_f1539_._f8dd_ - 1);
            PointD pt1 = Point(_f1539_._f8dd_);
            double line_x = Math.Min(pt0.X, pt1.X);
            double line_y = Math.Min(pt0.Y, pt1.Y);
            double line_wid = Math.Abs(pt0.X - pt1.X);
            double line_hei = Math.Abs(pt0.Y - pt1.Y);
            highlight_rect = new System.Drawing.Rectangle(
              (int)(((offset.Width + line_x) * _f15cd_ * _fa0_) + _fe9_.Width) - expansion,
              (int)(((offset.Height + line_y) * _f15ce_ * _fa0_) + _fe9_.Height) - expansion,
              (int)(line_wid * _f15cd_ * _fa0_) + expansion * (int)2,
              (int)(line_hei * _f15ce_ * _fa0_) + expansion * (int)2);
            if(_c81_._f1478_ != null)
              _c81_._f1478_._f18c9_(_f17e_, highlight_rect);
            else
              g.FillRectangle(_f17e_, highlight_rect);
          }
        }
        if(_fb8_ > 0)
        {
          if(_c81_._f1478_ != null)
            _c81_._f1478_.AddLine(_c81_._f147b_, pts[_fb8_ - 1], pts[_fb8_]);
          else
          {
            try
            {
              g.DrawLine(_c81_._f147b_, pts[_fb8_ - 1], pts[_fb8_]);
            }
            catch { }
          }
        }
      }
      return true;
    }	// draw
    /// <summary>
    /// Repeats until a full pass changes nothing. Each pass squares up diagonal segments, extends
    /// the path to the far connector if it stops short, drops collinear middle points and cuts out
    /// loops where non-adjacent segments cross. The result is true if any pass changed the points,
    /// and false on an exception.
    /// </summary>
    public bool _f1553_()
    {	// create a 90 degree line
      bool rv = false;
      try
      {
        bool changed;
        bool found_unnecessary;
        bool routed_around;
        do
        {
          changed = false;
          List<PointD> new_pts = new List<PointD>(_f1539_.point.Count);
          new_pts.Add(_f1539_.point[0]);
          for(int i = 0; i < _f1539_.point.Count - 1; i++)
          {
            PointD p1 = Point(i);
            PointD p2 = Point(i + 1);
            // A diagonal segment's end is snapped to the axis with the smaller difference.
            // Example: (0,0) to (3,40) becomes (0,0) to (0,40). The next segment starts from the
            // stored, unsnapped point i+1.
            if(p1.X != p2.X && p1.Y != p2.Y)
            {
              if(Math.Abs(p1.X - p2.X) < Math.Abs(p1.Y - p2.Y))
                p2.X = p1.X;
              else
                p2.Y = p1.Y;
            }
            new_pts.Add(p2);
          }
          PointD last = new_pts[new_pts.Count - 1];
          // The end is reached when the connector centre plus the last offset matches the far
          // connector's centre. Otherwise two points are appended: first to the far centre's Y
          // offset, then across to its X offset.
          if(connector.connection != null && !_cd2_._f1b01_(connector.Center + new _s17_(last),
            connector.connection.Center))
          {
            //target not reached, insert segment
            PointD center = connector.connection.Center;
            PointD center2 = connector.Center;
            double y_off_adj = center.Y - center2.Y;
            //first route along perpendicular of connector
            new_pts.Add(new PointD(last.X, y_off_adj));
            PointD center3 = connector.connection.Center;
            PointD center4 = connector.Center;
            new_pts.Add(new PointD(center3.X - center4.X, y_off_adj));

            rv = changed = true;
          }

          _f1539_.point = new_pts;
          #region remove unnecessary points
          new_pts = new List<PointD>(_f1539_.point.Count);
          new_pts.Add(_f1539_.point[0]);
          PointD prev = Point(0);
          found_unnecessary = false;
          // `prev` is the last point kept. A middle point is dropped when it shares X with both
          // `prev` and `next`, or Y with both. Example: (0,0),(0,10),(0,30) loses (0,10). The
          // first and last points always stay.
          for(int i = 1; i < _f1539_.point.Count - 1; i++)
          {
            PointD curr = Point(i);
            PointD next = Point(i + 1);
            if(_cd2_._f1b01_(prev.X, curr.X) && _cd2_._f1b01_(curr.X, next.X))
              continue;
            if(_cd2_._f1b01_(prev.Y, curr.Y) && _cd2_._f1b01_(curr.Y, next.Y))
              continue;
            new_pts.Add(prev = curr);
          }
          new_pts.Add(_f1539_.point[_f1539_.point.Count - 1]);
          if(_f1539_.point.Count != new_pts.Count)
            rv = found_unnecessary = true;
          _f1539_.point = new_pts;
          #endregion

          routed_around = false;
          // When two non-adjacent segments cross, the points between them are replaced by a single
          // corner at the crossing. The path then runs straight from the first segment into the
          // second and skips the loop.
          for(int i = 1; i < _f1539_.point.Count; i++)
          {
            for(int j = i + 2; j < _f1539_.point.Count; j++)
            {
              PointD p1, p2, p3, p4;
              p1 = Point(i - 1);
              p2 = Point(i);
              p3 = Point(j - 1);
              p4 = Point(j);
              if(segments_intersect(p1, p2, p3, p4))
              {
                PointD mid = new PointD(p1.X, p3.Y);
                _f1539_.point.RemoveRange(i, j - i);
                _f1539_.point.Insert(i, mid);
                rv = routed_around = true;
              }
              else if(segments_intersect(p3, p4, p1, p2))
              {
                PointD mid = new PointD(p3.X, p1.Y);
                _f1539_.point.RemoveRange(i, j - i);
                _f1539_.point.Insert(i, mid);
                rv = routed_around = true;
              }
            }
          }

          // `_f186d_` is called on both ends after each pass. Its return value is not used here.
          if(connector.connection != null)
          {
            connector._f186d_();
            connector.connection._f186d_();
          }
        }while(found_unnecessary || routed_around || changed);
      }
      catch
      {
        rv = false;
      }
      return rv;
    }

    /// <summary>
    /// Splits the line at segment `_fb8_` with a new 12x12 component of kind `_e67_` that has four
    /// connectors. The line type comes from the source connector, or from the target connector when
    /// the source is `_e65_`. The segment's own coordinate fixes one axis of the placement and x or
    /// y fixes the other, minus 6 to centre it. This line keeps the points before the segment and
    /// ends at conn1, and a new line on conn3 carries the rest to the old target.
    /// </summary>
    public FTComponent _f1561_(_c5f_ _f9f_, int _fb8_, double x, double y, System.Drawing.Color color, double thickness, LineStyle _f8c4_, FTComponent._c8e_._f15bc_ _f1138_)
    {
      // The parameter is overwritten here, so the new component's `_f9ca_` always becomes Normal.
      _f1138_ = FTComponent._c8e_._f15bc_.Normal;
      try
      {
        PointD pt0 = Point(_fb8_ - 1);
        PointD pt1 = Point(_fb8_);
        bool break_horizontal = _cd2_._f1b01_(pt0.X, pt1.X);
        _ca3_ source = connector;
        _ca3_ target = source.connection;
        _c8a_._f1578_ type = source._f102f_;
        if(type == _c8a_._f1578_._e65_)
          type = target._f102f_;
        FTComponent relais = new FTComponent(_c8a_._f1577_._e67_);
        relais._f182f_.MoName = _c8a_._f157c_(relais._f1579_, type);
        relais._f37c_ = false;
        _f9f_._f336_.Add(relais);
        if(break_horizontal)
          relais._f1539_.origin = new PointD(source.Origin.X - 1 + pt0.X, y - 6);
        else
          relais._f1539_.origin = new PointD(x - 6, source.Origin.Y - 1 + pt0.Y);
        relais._f1539_.extent = new _s17_(12, 12);

        _ca3_ conn1 = new _ca3_(type);
        _ca3_ conn2 = new _ca3_(type);
        _ca3_ conn3 = new _ca3_(type);
        _ca3_ conn4 = new _ca3_(type);
        if(relais._f1539_.Layers.Length < 1) relais._f1539_._f15d0_("connectors");
        relais._f16fb_(relais._f1539_.Layers[0], conn1);
        relais._f16fb_(relais._f1539_.Layers[0], conn2);
        relais._f16fb_(relais._f1539_.Layers[0], conn3);
        relais._f16fb_(relais._f1539_.Layers[0], conn4);
        if(_f9f_._f4fd_ != null)
        {
          conn1._f1859_ = _f9f_._f1278_(type, 0);
          conn2._f1859_ = _f9f_._f1278_(type, 1);
          conn3._f1859_ = _f9f_._f1278_(type, 2);
          conn4._f1859_ = _f9f_._f1278_(type, 3);
        }

        conn1._f1539_._f1850_ = conn2._f1539_._f1850_ = conn3._f1539_._f1850_ = conn4._f1539_._f1850_ = new PointD(0, 0);
        conn1._f1539_.extent = conn2._f1539_.extent = conn3._f1539_.extent = conn4._f1539_.extent = new _s17_(10, 10);

        // Snapshot taken before truncation, because the second half is built from these points.
        PointD[] old_pts = new PointD[_f1539_.point.Count];
        _f1539_.point.CopyTo(old_pts);
        //copy first half
        _f1539_.point.RemoveRange(_fb8_, _f1539_.point.Count - _fb8_);
        // The new end point is conn1's origin expressed as an offset from the source origin,
        // keeping the list relative to the source.
        _f1539_.point.Add(new PointD(conn1.Origin.X - source.Origin.X, conn1.Origin.Y - source.Origin.Y));

        source.connection = conn2;
        conn2.connection = source;

        //second half
        conn3.line = new _c86_();
        conn3.line.connector = conn3;
        conn3.line._f1539_.point = new System.Collections.Generic.List<PointD>(old_pts.Length - _fb8_ + 1);
        conn3.line._f1539_.point.Add(new PointD(0, 0));
        conn3.line._f1539_.color = _f1539_.color;
        conn3.line._f1539_.thickness = _f1539_.thickness;
        conn3.line._f1539_.style = _f1539_.style;
        if(_f1538_ != null)
          conn3.line._f1538_ = _f1538_.Clone();
        // Re-bases the remaining offsets from the source origin onto conn3. Example: source origin
        // (100,50), conn3 origin (180,50) and old point (120,0) give (40,0).
        double dxoff = source.Origin.X - conn3.Origin.X;
        double dyoff = source.Origin.Y - conn3.Origin.Y;
        for(int j = _fb8_; j < old_pts.Length; j++)
          conn3.line._f1539_.point.Add(new PointD(old_pts[j].X + dxoff, old_pts[j].Y + dyoff));

        target.connection = conn3;
        conn3.connection = target;

        relais._f1539_._f9ca_ = _f1138_;
        // Only a real designation is carried over to the new half. Placeholders starting with "?"
        // are left behind.
        if(!string.IsNullOrEmpty(designation) && !designation.StartsWith("?"))
          conn3.line.designation = designation;
        return relais;
      }
      catch { }
      return null;
    }
    /// <summary>
    /// Splits the line at segment `_fb8_` with a component made by `_f9f_._f11c4_`. It is rotated
    /// 90 when the segment does not have equal X, and its first two connectors take the two halves.
    /// Both halves are then tidied at their new ends and squared up with `_f1553_`. The result is
    /// the new component, or null on an exception.
    /// </summary>
    public FTComponent _f1563_(_c5f_ _f9f_, int _fb8_, double x, double y, System.Drawing.Color color, double thickness, LineStyle style)
    {
      try
      {
        bool horizontal = false;
        PointD pt0;
        PointD pt1;
        bool adjust_horizontal;
        // Runs at most twice. If the chosen segment is under 6 units long, the split moves once to
        // the neighbouring segment (the previous one unless this is segment 1), and the second
        // round only re-reads that segment's points.
        while(true)
        {
          pt0 = Point(_fb8_ - 1);
          pt1 = Point(_fb8_);
          adjust_horizontal = _cd2_._f1b01_(pt0.X, pt1.X);
          if(horizontal == true)
            break;
          if(!adjust_horizontal && Math.Abs(pt0.X - pt1.X) < 6)
          { //we try to avoid overlapping splits
            if(_fb8_ > 1) _fb8_--;
            else _fb8_++;

            PointD last = _f1543_(_fb8_ - 1);
            double last_x = last.X;
            // Moves x 6 units towards the new segment's start when it is more than 6 away,
            // otherwise snaps to it. Example: start 100 and x 90 give x 96.
            if(last_x > x && last_x - x > 6)
              x += 6;
            else if(last_x < x && x - last_x > 6)
              x -= 6;
            else
              x = last_x;
            horizontal = true;
          }
          else if(adjust_horizontal && Math.Abs(pt0.Y - pt1.Y) < 6)
          {
            if(_fb8_ > 1) _fb8_--;
            else _fb8_++;

            PointD last = _f1543_(_fb8_ - 1);
            double last_y = last.Y;
            if(last_y > y && last_y - y > 6)
              y += 6;
            else if(last_y < y && y - last_y > 6)
              y -= 6;
            else
              y = last_y;
            horizontal = true;
          }
          else
            break;
        }
        _ca3_ conn1 = connector;
        _ca3_ conn2 = conn1.connection;
        _c8a_._f1578_ type = conn1._f102f_;

        if(type == _c8a_._f1578_._e65_)
          type = conn2._f102f_;

        double rotation = 0;
        double tX, tY;
        if(adjust_horizontal)
        {
          PointD origin2 = conn1.Origin;
          tX = origin2.X - 1 + pt0.X + 6;
          tY = y;
        }
        else
        {
          tX = x + 6;
          PointD origin3 = conn1.Origin;
          tY = origin3.Y - 1 + pt0.Y;
          rotation = 90;
        }
        FTComponent relais = _f9f_._f11c4_(type, tX, tY, rotation);
        _ca3_ conn3 = relais._f1539_.Layers[0]._f16d5_[0];
        _ca3_ conn4 = relais._f1539_.Layers[0]._f16d5_[1];

        //make sure conn_old is the older one meaning that the component has been created earlier
        _ca3_ conn_old = conn3;
        _ca3_ conn_young = conn4;
        // Swapped when the segment runs towards decreasing X or Y, so the half before the split
        // always attaches to `conn_old`.
        if(pt0.X > pt1.X || pt0.Y > pt1.Y) { conn_old = conn4; conn_young = conn3; }

        PointD[] old_pts = _f1539_.point.ToArray();
        _f1539_.point.RemoveRange(_fb8_, _f1539_.point.Count - _fb8_);

        PointD dist = new PointD(conn_old.Origin.X - conn1.Origin.X, conn_old.Origin.Y - conn1.Origin.Y);
        _f1539_.point.Add(dist);
        // With more than three points, the last corner is checked against the side `_f186d_`
        // reports for `conn_old`. If the final run leaves the connector on the wrong side, the
        // last three points are replaced by the two corner points shifted to the end's coordinate
        // plus the end itself. The point count stays the same.
        if(_f1539_.point.Count > 3)
        {
          _ca3_.Pos old_pos = conn_old._f186d_();
          double direct = (old_pos == _ca3_.Pos.Top || old_pos == _ca3_.Pos.Left) ? 1 : -1;
          int cnt = _f1539_.point.Count - 1;
          if(_cd2_._f1b01_(_f1539_.point[cnt].X, _f1539_.point[cnt - 1].X))
          {
            if(direct * _f1539_.point[cnt].Y < direct * _f1539_.point[cnt - 1].Y)
              if(_f1539_.point[cnt - 1].Y == _f1539_.point[cnt - 2].Y)
              {
                PointD p1 = _f1539_.point[cnt - 1];
                PointD p2 = _f1539_.point[cnt - 2];
                _f1539_.point.RemoveRange(cnt - 2, 3);
                p2.Y = p1.Y = dist.Y;
                _f1539_.point.Add(p2); _f1539_.point.Add(p1);
                _f1539_.point.Add(dist);
              }
          }
          if(_cd2_._f1b01_(_f1539_.point[cnt].Y, _f1539_.point[cnt - 1].Y))
          {
            if(direct * _f1539_.point[cnt].X < direct * _f1539_.point[cnt - 1].X)
              if(_f1539_.point[cnt - 1].X == _f1539_.point[cnt - 2].X)
              {
                PointD p1 = _f1539_.point[cnt - 1];
                PointD p2 = _f1539_.point[cnt - 2];
                _f1539_.point.RemoveRange(cnt - 2, 3);
                p2.X = p1.X = dist.X;
                _f1539_.point.Add(p2); _f1539_.point.Add(p1);
                _f1539_.point.Add(dist);
              }
          }
        }

        conn1.connection = conn_old; conn_old.connection = conn1;
        _f1553_();

        //second half
        conn_young.line = new _c86_();
        conn_young.line.connector = conn_young;
        conn_young.line._f1539_.point = new List<PointD>(old_pts.Length - _fb8_ + 1);
        conn_young.line._f1539_.point.Add(new PointD(0, 0));
        conn_young.line._f1539_.color = _f1539_.color;
        conn_young.line._f1539_.thickness = _f1539_.thickness;
        conn_young.line._f1539_.style = _f1539_.style;
        //adjust values to be relative
        PointD origin4 = conn1.Origin;
        double dxoff = origin4.X - conn_young.Origin.X;
        PointD origin5 = conn1.Origin;
        double dyoff = origin5.Y - conn_young.Origin.Y;
        for(int j = _fb8_; j < old_pts.Length; j++)
          conn_young.line._f1539_.point.Add(new PointD(old_pts[j].X + dxoff, old_pts[j].Y + dyoff));

        // The same corner tidy at the start of the new half: points 1 and 2 are moved onto the
        // connector's axis (0 offset) when the first run points the wrong way.
        if(conn_young.line._f1539_.point.Count > 3)
        {
          _ca3_.Pos young_pos = conn_young._f186d_();
          double direct = (young_pos == _ca3_.Pos.Top || young_pos == _ca3_.Pos.Left) ? 1 : -1;
          if(_cd2_._f1b01_(conn_young.line._f1539_.point[0].X, conn_young.line._f1539_.point[1].X))
          {
            if(direct * conn_young.line._f1539_.point[0].Y < direct * conn_young.line._f1539_.point[1].Y)
              if(conn_young.line._f1539_.point[1].Y == conn_young.line._f1539_.point[2].Y)
              {
                PointD p1 = conn_young.line._f1539_.point[1];
                PointD p2 = conn_young.line._f1539_.point[2];
                conn_young.line._f1539_.point.RemoveRange(1, 2);
                p2.Y = p1.Y = 0;
                conn_young.line._f1539_.point.Insert(1, p1);
                conn_young.line._f1539_.point.Insert(2, p2);
              }
          }
          if(_cd2_._f1b01_(conn_young.line._f1539_.point[0].Y, conn_young.line._f1539_.point[1].Y))
          {
            if(direct * conn_young.line._f1539_.point[0].X < direct * conn_young.line._f1539_.point[1].X)
              if(conn_young.line._f1539_.point[1].X == conn_young.line._f1539_.point[2].X)
              {
                PointD p1 = conn_young.line._f1539_.point[1];
                PointD p2 = conn_young.line._f1539_.point[2];
                conn_young.line._f1539_.point.RemoveRange(1, 2);
                p2.X = p1.X = 0;
                conn_young.line._f1539_.point.Insert(1, p1);
                conn_young.line._f1539_.point.Insert(2, p2);
              }
          }
        }
        conn2.connection = conn_young; conn_young.connection = conn2;
        conn_young.line._f1553_();

        if(!string.IsNullOrEmpty(designation) && !designation.StartsWith("?"))
          conn_young.line.designation = designation;
        return relais;
      }
      catch
      {
      }
      return null;
    }
    /// <summary>
    /// Routes the line through an existing component `comp` via two of its connectors. The part
    /// before `segment_index1` ends at con1, and the part from `_f1db_` on becomes a new line from
    /// con2 to the old far end. Points between the two segments are dropped, and each half is
    /// squared up and backed up. The result is false on an exception.
    /// </summary>
    public bool _f156c_(_c5f_ _f9f_, FTComponent comp, _ca3_ con1, _ca3_ con2, int segment_index1, int _f1db_, System.Drawing.Color color, double thickness, LineStyle style)
    {
      try
      {
        if(segment_index1 > _f1db_)
        { //swap
          int pom = segment_index1;
          segment_index1 = _f1db_;
          _f1db_ = pom;
          _ca3_ con_pom = con1;
          con1 = con2;
          con2 = con_pom;
        }
        PointD start_pt1 = Point(segment_index1 - 1);
        PointD end_pt1 = Point(segment_index1);
        bool horizontal1 = _cd2_._f1b01_(start_pt1.X, end_pt1.X);

        PointD start_pt2 = Point(_f1db_ - 1);
        PointD end_pt2 = Point(_f1db_);
        bool horizontal2 = _cd2_._f1b01_(start_pt2.X, end_pt2.X);

        // When both segments share an orientation, the connectors are swapped so that con1 is the
        // one met first along segment 1's direction. Example: a segment with decreasing Y while
        // con1 lies at smaller Y than con2 keeps the pair. A segment with increasing Y in that
        // same case swaps them.
        if(horizontal1 == true && horizontal2 == true)
        { //check direction of teh splits
          if(start_pt1.Y > end_pt1.Y && con1.Origin.Y < con2.Origin.Y
            || start_pt1.Y < end_pt1.Y && con1.Origin.Y > con2.Origin.Y)
          {
            _ca3_ pom = con1; con1 = con2; con2 = pom;
          }
        }
        else if(horizontal1 == false && horizontal2 == false)
          if(start_pt1.X > end_pt1.X && con1.Origin.X < con2.Origin.X
            || start_pt1.X < end_pt1.X && con1.Origin.X > con2.Origin.X)
          {
            _ca3_ pom = con1; con1 = con2; con2 = pom;
          }

        _ca3_ conn_old = connector;
        _ca3_ conn_young = conn_old.connection;

        PointD[] old_pts = new PointD[_f1539_.point.Count];
        _f1539_.point.CopyTo(old_pts);
        _f1539_.point.RemoveRange(segment_index1, _f1539_.point.Count - segment_index1);
        _f1539_.point.Add(new PointD(con1.Origin.X - conn_old.Origin.X, con1.Origin.Y - conn_old.Origin.Y));

        conn_old.connection = con1; con1.connection = conn_old;
        _f1553_();
        _f1573_();

        //second half
        con2.line = new _c86_();
        con2.line.connector = con2;
        con2.line._f1539_.point = new List<PointD>(old_pts.Length - _f1db_ + 1);
        con2.line._f1539_.point.Add(new PointD(0, 0));
        con2.line._f1539_.color = _f1539_.color;
        con2.line._f1539_.thickness = _f1539_.thickness;
        con2.line._f1539_.style = _f1539_.style;
        //adjust values to be relative
        double dxoff = conn_old.Origin.X - con2.Origin.X;
        double dyoff = conn_old.Origin.Y - con2.Origin.Y;
        for(int j = _f1db_; j < old_pts.Length; j++)
          con2.line._f1539_.point.Add(new PointD(old_pts[j].X + dxoff, old_pts[j].Y + dyoff));

        conn_young.connection = con2; con2.connection = conn_young;
        con2.line._f1553_();
        con2.line._f1573_();

        return true;
      }
      catch
      {
      }
      return false;
    }
    /// <summary>
    /// Restores the points from the backup in place (Clear then AddRange), so references to the
    /// list stay valid. It returns false when no backup exists.
    /// </summary>
    public bool _f1572_()
    {	// reset shape
      if(_f1539_._f152b_ != null)
      {
        _f1539_.point.Clear();
        _f1539_.point.AddRange(_f1539_._f152b_);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Reuses the backup array when its length still matches. It returns false when there are no
    /// points.
    /// </summary>
    public bool _f1573_()
    {	// make a backup of the shape
      if(_f1539_.point != null)
      {
        if(_f1539_._f152b_ == null || _f1539_._f152b_.Length != _f1539_.point.Count)
          _f1539_._f152b_ = new PointD[_f1539_.point.Count];
        _f1539_.point.CopyTo(_f1539_._f152b_);
        return true;
      }
      return false;
    }
    #endregion
    #region nested types
    /// <summary>
    /// Plain data holder. Clone gives the copy its own arrays, and strings are immutable, so the
    /// copy shares nothing mutable with the original.
    /// </summary>
    public class _c87_
    {
      public bool _f104c_;
      public string _f150f_; //term
      public long _f1510_; //lexfrom
      public string _f1511_; //fromfile
      public string _f1512_; //fromcol
      public string _f1513_; //fromrow
      public long[] _f1514_; //lexto
      public string _f1515_; //tofile
      public long _f1516_; //toline
      public string _f1517_; //fromcolumn
      public string _f1518_; //fromline
      public string _f1519_; //tocolumn
      public long[] _f151a_; //toterm
      public int position;
      public _c87_ Clone()
      {
        _c87_ rv = (_c87_)MemberwiseClone();
        if(_f1514_ != null)
          rv._f1514_ = (long[])_f1514_.Clone();
        if(_f151a_ != null)
          rv._f151a_ = (long[])_f151a_.Clone();
        return rv;
      }
    }
    /// <summary>
    /// Geometry and view state of a line: relative points, the backup, state, flag bits,
    /// highlighted segment and drawing style.
    /// </summary>
    public class _c88_
    {
      /// <summary>
      /// Bit values that are combined in `flags`.
      /// </summary>
      public enum _f152a_
      {
        None = 0,
        CompIntersect = 0x01,
        ConIntersect = 0x02,
        _f1b0d_ = 0x04,
        AnimatedHighlighted = 0x08,
      }
      public enum State
      {
        Normal,
        Selected,
        _f3d6_,
        _f3d5_
      }
      public State _f1527_;
      public State _f1529_;
      /// <summary>
      /// Setting the state also clears the highlighted segment `_f8dd_`.
      /// </summary>
      public State state
      {
        get { return _f1527_; }
        set
        {
          _f1527_ = value;
          _f8dd_ = -1;
        }
      }

      /// <summary>
      /// Offsets from the owning connector's origin. Lines built by the split methods start with
      /// (0,0).
      /// </summary>
      public System.Collections.Generic.List<PointD> point;
      public PointD[] _f152b_;
      /// <summary>
      /// The copy gets its own point list but no backup, so `_f154d_` on it reports a change until
      /// `_f1573_` runs.
      /// </summary>
      public _c88_ Clone()
      {
        _c88_ rv = (_c88_)MemberwiseClone();
        if(point != null)
          rv.point = new System.Collections.Generic.List<PointD>(point);
        rv._f152b_ = null;
        return rv;
      }
      int flags;
      /// <summary>
      /// True only when every bit of `state` is set. None (0) therefore always tests true.
      /// </summary>
      public bool _f152d_(_f152a_ state) { return (flags & (int)state) == (int)state; }
      /// <summary>
      /// True when any one of the given flags is fully set, and false for an empty array.
      /// </summary>
      public bool _f152d_(_f152a_[] states)
      {
        foreach(_f152a_ state in states)
          if(_f152d_(state)) return true;
        return false;
      }
      public void _f152e_(_f152a_ state) { flags |= (int)state; }
      public void _f152f_(_f152a_ state) { flags &= ~(int)state; }
      /// <summary>
      /// Keeps only the bits present in `mask`.
      /// </summary>
      public void _f1530_(int mask) { flags &= mask; }
      public void _f1531_() { flags = 0; }
      /// <summary>
      /// Highlighted segment index, meaningful from 1 to Count-1. -1 means none, and `Draw` and
      /// `_f153b_` ignore values outside that range.
      /// </summary>
      public int _f8dd_ = -1;
      public int _f1528_ = -1;
      public int layer = 1;
      public LineStyle style = LineStyle.STY_STDLINE;
      public System.Drawing.Color color = System.Drawing.Color.Black;
      public double thickness = _c81_._f1487_;
    }
    /// <summary>
    /// `type` depends only on `level`: 1 and above give `_e66_`, anything lower gives `_f151b_`.
    /// With the default level of 1, `type` is `_e66_`.
    /// </summary>
    public class _c89_
    {
      public enum _f1536_
      {
        _e66_,
        _f151b_,
      }
      public _f1536_ type
      {
        get
        {
          if(level >= 1)
            return _f1536_._e66_;
          return _f1536_._f151b_;
        }
      }
      public int level = 1;
      public bool _f1537_;
      /// <summary>
      /// Every field is a value type, so MemberwiseClone yields a fully independent copy.
      /// </summary>
      public _c89_ Clone()
      {
        return (_c89_)MemberwiseClone();
      }
    }
    #endregion
  }
}
