/*
 * Removes a set of components from the project, adds components to it, looks objects up and
 * renders the drawing to a bitmap. All of this works on the component list _f336_ and the Layers
 * array. _f12ca_ takes the set returned by _f1438_ and, if asked, pairs up its connections through
 * _f1430_. It then clears every reference that points outside that set. _f12cf_ uses that result
 * to remove the set from _f336_, and _f12d9_ uses it on a cloned project. _f12d0_ brings new
 * components in and renames them against the designations already taken, and the ID lookups are
 * plain first-match scans of _f336_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GalriVia
{
  public partial class _c5f_
  {
    /// <summary>
    /// Returns null when _f1438_ gives an empty set. Otherwise the returned list is the same set,
    /// and its components, connections and lines are changed in place.
    /// </summary>
    public _c60_<FTComponent> _f12ca_(bool combine_tri_lines)
    {
      _c60_<FTComponent> rc = _f1438_();
      if (rc.Count < 1) return null;

      // Only the keys matter here: a membership set of every component, connection and line in the
      // set. Each test below asks whether a referenced object belongs to the set.
      Dictionary<_c8a_, long> used_ids = new Dictionary<_c8a_, long>();
      { // used_ids sammeln
        foreach ( FTComponent current_comp in rc )
        {
          used_ids[ current_comp ] = current_comp.ID;
          foreach ( _ca3_ current_connection in current_comp )
          {
            used_ids[ current_connection ] = current_connection.ID;
            if ( current_connection.line != null ) used_ids[ current_connection.line ] = current_connection.line.ID;
          }
        }
      }

      // Runs before the reference cleanup below, so pairs joined by _f1430_ are still checked by
      // it.
      if ( combine_tri_lines )
      {
        foreach ( FTComponent current_comp in rc )
        {
          try
          {
            // Pass 0 groups connections by X, pass 1 by Y. The connection list is fetched again on
            // each pass, so changes made by _f1430_ in pass 0 are seen in pass 1.
            for ( int xy_mode = 0; xy_mode < 2; xy_mode++ )//dreifach sind nur x und y aber nicht beides
            {
              List<_ca3_> cons = current_comp._f1845_();
              Dictionary<int, List<_ca3_>> c_x = new Dictionary<int, List<_ca3_>>();
              foreach ( _ca3_ current_connection in cons )
              {
                // Centers are rounded to whole units. For example, X values 12.6 and 13.4 both
                // give 13 and land in the same group.
                int val = (int)Math.Round( xy_mode == 0 ? current_connection.Center.X : current_connection.Center.Y );
                if ( !c_x.ContainsKey( val ) ) c_x[ val ] = new List<_ca3_>( 2 );
                c_x[ val ].Add( current_connection );
              }

              foreach ( List<_ca3_> c_c in c_x.Values )
              {
                // Only a coordinate shared by exactly two connections is a candidate. A single
                // connection or three or more on one value are left alone.
                if ( c_c.Count == 2 && c_c != null && c_c.Count == 2 )
                {
                  _ca3_ c1 = c_c[ 0 ];
                  _ca3_ c2 = c_c[ 1 ];

                  try
                  {
                    // Pairs only when this component is of kind _e67_ or a partner component is
                    // not, and neither partner component is in the set. An exception for one pair,
                    // or for one component, is caught, and that pair or component is skipped.
                    if ( current_comp._f1579_ == _c8a_._f1577_._e67_ || c1.connection.component._f1579_ != _c8a_._f1577_._e67_ || c2.connection.component._f1579_ != _c8a_._f1577_._e67_ )
                      if ( !used_ids.ContainsKey( c1.connection.component ) && !used_ids.ContainsKey( c2.connection.component ) )
                        _f1430_( current_comp, c1, c2 );
                  }
                  catch { }
                }
              }
            }
          }
          catch { }
        }
      }

      { // Не давать осиротевшим указывать на себя - обнулить такие указатели.
        // Clears the links, labels and connection pointers that still point at objects outside the
        // set, so the set holds no references into the rest of the project.
        foreach ( FTComponent current_comp in rc )
        {
          if ( current_comp._f150e_ != null && !used_ids.ContainsKey( current_comp._f150e_ ) ) current_comp._f150e_ = null;
          if ( current_comp._f17e3_ != null && !used_ids.ContainsKey( current_comp._f17e3_ ) ) current_comp._f17e3_ = null;
          foreach ( _ca3_ current_connection in current_comp ) // Связи
          {
            if ( current_connection._f1854_ != null && !used_ids.ContainsKey( current_connection._f1854_ ) ) current_connection._f1854_ = null;
            if ( current_connection.connection != null )
            {
              // A connection stays joined only if the component on the other end is also in the
              // set.
              bool is_ok = used_ids.ContainsKey( current_connection.connection.component );
              if ( is_ok )
              {
                // The line may hang on either end of the link, so this side is tried first and
                // then the partner's.
                _c86_ line = current_connection.line;//сначала проверим загоняется ли линия в слои
                if ( line == null ) line = current_connection.connection.line;
                if ( line != null )
                {
                  int layer = line._f1539_.layer;
                  // A layer index outside 0..255, or a Layers entry that exists but is hidden,
                  // also cuts the link. A null Layers entry does not cut it.
                  if ( layer < 0 || layer > 255 || ( Layers[ layer ] != null && !Layers[ layer ].visible ) ) is_ok = false;
                  if ( line._f150e_ != null && !used_ids.ContainsKey( line._f150e_ ) ) line._f150e_ = null;
                  foreach ( FTComponent._c97_ current_label in line._f17e4_ )
                  {
                    if ( current_label._f17b8_ != null && !used_ids.ContainsKey( current_label._f17b8_ ) ) current_label._f17b8_ = null;
                  }
                }
              }
              if ( !is_ok )
              {
                // Only one line reference is dropped, this side's if set, otherwise the partner's.
                // The partner's back pointer is cleared before this side's pointer, because the
                // partner is reached through this side's pointer.
                if ( current_connection.line != null ) current_connection.line = null;
                else if ( current_connection.connection.line != null ) current_connection.connection.line = null;
                current_connection.connection.connection = null;
                current_connection.connection = null;
              }
            }
            else if ( current_connection.line != null ) current_connection.line = null;
          }
          foreach ( FTComponent._c97_ current_label in current_comp._f17e4_ ) // Подписи и метки
            if ( current_label._f17b8_ != null && !used_ids.ContainsKey( current_label._f17b8_ ) ) current_label._f17b8_ = null;
        }
      }

      return rc;
    }

    /// <summary>
    /// Resets every component, connection and line in the project to State.Normal, and sets each
    /// line's _f8dd_ to -1. _f12d0_ calls this to drop the old selection before selecting the added
    /// components.
    /// </summary>
    public void _f1cd_()
    {
      foreach ( FTComponent current_comp in _f336_ )
      {
        current_comp._f1539_.state = FTComponent._c8e_.State.Normal;
        foreach ( _ca3_ current_connection in current_comp )
        {
          current_connection._f1539_.state = _ca3_._ca5_.State.Normal;
          if ( current_connection.line != null )
          {
            current_connection.line._f1539_.state = _c86_._c88_.State.Normal;
            current_connection.line._f1539_._f8dd_ = -1;
          }
        }
      }
    }

    /// <summary>
    /// Resets state to Normal only for components that may not stay selected, together with their
    /// connections and lines. Unlike _f1cd_, the line's _f8dd_ is left as it is.
    /// </summary>
    public void _f12cd_()
    {
      foreach ( FTComponent current_comp in _f336_ )
      {
        bool uncheck = false;

        // When _f17ce_ is set, the layer is read from the object returned by _f17ca_() and not
        // from the component's own attributes.
        int comp_layer = current_comp._f17ce_ ? current_comp._f17ca_()._f1539_.layer : current_comp._f1539_.layer;
        if ( comp_layer < 0 || comp_layer > 255 || ( Layers[ comp_layer ] != null && !Layers[ comp_layer ].editable ) )
          uncheck = true;

        // A component with a non-empty _f17bd_ list is also unselected when _f17cb_ rejects it for
        // the current Layers.
        if ( current_comp._f17bd_ != null && current_comp._f17bd_.Count > 0 && !current_comp._f17cb_( Layers ) )
          uncheck = true;

        if ( uncheck )
        {
          current_comp._f1539_.state = FTComponent._c8e_.State.Normal;

          foreach ( _ca3_ current_connection in current_comp )
          {
            current_connection._f1539_.state = _ca3_._ca5_.State.Normal;
            if ( current_connection.line != null )
              current_connection.line._f1539_.state = _c86_._c88_.State.Normal;

          }

        }

      }
    }

    /// <summary>
    /// Returns the removed set, or null when it is empty or an exception escapes.
    /// </summary>
    public _c60_<FTComponent> _f12cf_() // components
    {
      try
      {
        // Cuts the set off from the rest of the project first, pairing connections as it goes.
        _c60_<FTComponent> removed = _f12ca_( true );
        if ( removed != null )
        {
          // Collects the _f150e_ objects of lines found through the components' wires, so they are
          // removed along with the set.
          _c60_<FTComponent> attached = new _c60_<FTComponent>();
          // Looked up by the wire's _f8dc_ value, and only hits that are lines (_c86_) count. A
          // wire value of 0 or below is ignored.
          Hashtable objects = _f124f_();
          foreach ( FTComponent current_comp in removed )
          {
            try
            {
              if ( current_comp._e6f_ != null )
              {
                foreach ( FTComponent._c9e_._c9f_ wire in current_comp._e6f_.wires )
                  if ( wire._f8dc_ > 0 && objects.ContainsKey( wire._f8dc_ ) && objects[ wire._f8dc_ ] is _c86_ )
                  {
                    _c86_ line = (_c86_)objects[ wire._f8dc_ ];
                    if ( line._f150e_ != null ) attached.Add( line._f150e_ );
                  }
              }
            }
            catch { }
            // Outside the inner try, so a component is removed even when reading its wires throws.
            _f336_.Remove( current_comp );
          }
          foreach ( FTComponent comp in attached ) _f336_.Remove( comp );
        }
        return removed;
      }
      catch { }
      return null;
    }

    /// <summary>
    /// Добавление компонентов в проект с заменой имен. Значения new_comps будут изменены
    /// </summary>
    public void _f12d0_( _c60_<FTComponent> new_comps, bool add_quotation_mark, bool do_auto_designation, bool consider_project, bool set_layer, bool change_selection, _ce9_ prj ) { _f12d0_( new_comps, add_quotation_mark, do_auto_designation, consider_project, set_layer, change_selection, prj, 10, 10, 10, false ); }
    /// <summary>
    /// Runs in one loop over new_comps. Each component gets its layer, font sizes and selection,
    /// and its connection numbering is reset. Then it gets a designation that is not yet in
    /// des_hash. That designation is added to des_hash straight away, so later members of the same
    /// batch cannot take it.
    /// </summary>
    public void _f12d0_( _c60_<FTComponent> new_comps, bool add_quotation_mark, bool do_auto_designation, bool consider_project, bool set_layer, bool change_selection, _ce9_ prj, double comp_font_size, double con_font_size, double cross_reference_font_size, bool set_font_sizes )
    {
      bool terminal_auto = false;
      _f11ce_( new_comps, this, prj, out terminal_auto, null );
      // Таблица имен (проект и новые)
      Dictionary<string, FTComponent> des_hash = new Dictionary<string, FTComponent>( _f336_.Count );
      Dictionary<Int64, FTComponent> id_hash = new Dictionary<Int64, FTComponent>( _f336_.Count );
      foreach ( FTComponent c in _f336_ ) if ( !c._f17ae_ && !c._f15a1_ && !des_hash.ContainsKey( c.designation ) ) des_hash.Add( c.designation, c );
      // IDs of the incoming batch. The check near the end uses it to see whether _f4f8_ points
      // inside the batch.
      foreach ( FTComponent c in new_comps ) if ( !id_hash.ContainsKey( c.ID ) ) id_hash.Add( c.ID, c );
      // When asked, structured designations (_f17ef_) from elsewhere in prj are reserved too. This
      // happens only if _f1202_ accepts this object.
      if ( consider_project && prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_( this ) )
      {
        FTComponent[] pol = prj._f1bf4_._f1be3_();
        if ( pol != null )
          foreach ( FTComponent c in pol )
            if ( !c._f17ae_ && !c._f15a1_ && !c._f17ce_ && c._f17f6_._f17ef_ && !des_hash.ContainsKey( c.designation ) ) des_hash.Add( c.designation, c );
      }
      //остальных делаем невыделенными
      if ( change_selection ) _f1cd_();
      // Maps each old designation to its first new designation. Later renames of the same old
      // value are not recorded.
      Hashtable des_table = new Hashtable( new_comps.Count );
      //Формируем шаблоны имен
      string kenn = _f125c_( prj );
      string min = _f125d_( prj );
      string col = _f125e_( prj );
      // Called for its effect before any name is built, so the patterns below use the current
      // format.
      _f1258_( prj );//format обновился

      //hash for кросс-ссылки идет ниже
      Dictionary<Int64, FTComponent> id_hash_cr = new Dictionary<Int64, FTComponent>( des_hash.Values.Count );
      foreach ( FTComponent c in des_hash.Values )
      {
        foreach ( _ca3_ t in c )
          if ( t._f1853_ != null && t._f1853_._f6c_ > 0 && !id_hash_cr.ContainsKey( t._f1853_._f6c_ ) )
            id_hash_cr.Add( t._f1853_._f6c_, c );
      }

      foreach ( FTComponent comp in new_comps ) //Задаем слой и переименовываем, если надо
      {
        // Every component and its lines are moved to layer _f11e5_ unless _f11e6_ is set.
        if ( set_layer && !_f11e6_ )
        {
          comp._f1539_.layer = _f11e5_;
          foreach ( _ca3_ conn in comp ) if ( conn.line != null ) conn.line._f1539_.layer = _f11e5_;
        }
        if ( set_font_sizes )
        {
          // Each font change has its own try, so one missing text object does not stop the others.
          try
          {
            if ( comp._f17c4_ && comp._f1539_._f172f_ != null )
            {
              comp._f1539_._f172f_.height = cross_reference_font_size;
              comp._f17c5_ = false;
              comp._f1539_._f172f_._f15f6_ = new string[] { _cd0_._f1acd_ };
            }
          }
          catch { }
          try
          {
            // The linked _f150e_ object is resized only when it also belongs to the incoming
            // batch.
            if ( comp._f150e_ != null && new_comps.Contains( comp._f150e_ ) && comp._f150e_ != null )//the last term was already check at some places and not sure why it is necessary considering that it is equals to the first term
              comp._f150e_._f1539_._f172f_.height = comp_font_size;
          }
          catch { }
          foreach ( _ca3_ conn in comp )
            try
            {
              if ( conn._f1854_ != null && new_comps.Contains( conn._f1854_ ) && conn._f1854_._f1539_._f172f_ != null )
                conn._f1854_._f1539_._f172f_.height = con_font_size;
            }
            catch { }
        }
        if ( change_selection ) comp._f1539_.state = FTComponent._c8e_.State.Selected;
        // The counter restarts for each component. Three qualifying connections become K1, K2 and
        // K3, in enumeration order.
        int k_cnt = 0;
        foreach ( _ca3_ conn in comp )
        {
          if ( conn._f1853_ != null && conn._f1853_._f6c_ > 0 && id_hash_cr.ContainsKey( conn._f1853_._f6c_ ) )
          {
            // A reference that collides with one held by a reserved component is reset, so the new
            // copy does not point at the same counterpart.
            conn._f1853_._f6c_ = 0;
            conn._f1853_._f184d_ = 0;
            conn._f1853_._f6f_ = null;
          }
          if ( conn._f102f_ == _c8a_._f1578_._e75_ && conn._f1853_ != null && !conn._f1853_._f184c_ ) conn.designation = "K" + ( ++k_cnt ).ToString();
          if ( conn._f102f_ == _c8a_._f1578_._e78_ && conn._f1853_ != null && !conn._f1853_._f184c_ ) conn.designation = "K" + ( ++k_cnt ).ToString();
        }
        // Components with _f17ce_ keep their designation. Those with _f17ae_ only get the "?"
        // mark, which is copied to their linked (_f184c_) connections.
        if ( !comp._f17ce_ )
        {
          if ( comp._f17ae_ )
          {
            if ( add_quotation_mark && !comp.designation.StartsWith( "?" ) ) comp.designation = "?" + comp.designation;

            foreach ( _ca3_ c_a in comp )
              if ( c_a._f1853_ != null && c_a._f1853_._f184c_ ) c_a.designation = comp.designation;
          }
          else if ( !comp._f15a1_ )
          {
            string des_old = comp.designation;
            string des_new;
            // Structured designations are built from a pattern. _f119e_ supplies it by _f17ee_
            // kind, with _c81_ defaults when _f119e_ has none for that kind.
            if ( comp._f17f6_._f17ef_ )
            {
              bool autonum = do_auto_designation;
              if ( comp._f17f6_._f17eb_ ) comp._f17f6_._f11a0_ = kenn;
              if ( comp._f17f6_._f17ed_ ) comp._f17f6_._f11a2_ = min;
              if ( comp._f17f6_._f17ec_ ) comp._f17f6_._f11a1_ = col;

              if ( add_quotation_mark && !do_auto_designation && !comp._f17f6_._f17e9_.StartsWith( "?" ) )
                comp._f17f6_._f17e9_ = "?" + comp._f17f6_._f17e9_;

              string des_part = comp._f17f6_._f17e9_;
              string pat = _f119e_.fluidic;
              if ( comp._f17f6_._f17ee_ == FTComponent._f17e5_.Electric ) pat = _f119e_.electric;
              else if ( comp._f17f6_._f17ee_ == FTComponent._f17e5_._e95_ ) pat = _f119e_._f150b_;
              if ( pat == null )
              {
                pat = _c81_._f9cc_;
                if ( comp._f17f6_._f17ee_ == FTComponent._f17e5_.Electric ) pat = _c81_._f9cd_;
                else if ( comp._f17f6_._f17ee_ == FTComponent._f17e5_._e95_ ) pat = _c81_._f9ce_;
              }
              des_new = FTComponent._c98_._f17f0_( pat, kenn, min, comp._f17f6_._f17e7_, comp._f17f6_._f17e8_, des_part, comp._f17f6_._f17ea_, col, null );
              int loop_a = 2;
              // Without %CM% the suffix search works on the raw part. For example, if "M1" is
              // taken, des_part and des_new become "M1_2", then "M1_3". The search stops with an
              // error after 100000 tries.
              if ( pat == null || !pat.Contains( "%CM%" ) )
              {
                while ( des_hash.ContainsKey( des_new ) )
                {
                  des_new = des_part = comp._f17f6_._f17e9_ + "_" + loop_a.ToString();
                  if ( loop_a++ > 100000 ) { _cd5_.Error( "i>100000" ); break; }
                }
              }
              else
              {
                //рассчитываем следующее авто макс пустоту в des_hash
                string prefix = null;
                // With auto designation the prefix is the part with its trailing digits and
                // underscores removed ("M12" gives "M"). loop_a stays 2, so the first candidate is
                // prefix + "1".
                if ( autonum )
                {
                  try { prefix = Regex.Replace( comp._f17f6_._f17e9_, @"^(?<pre>.*?)[\d_]*$", @"${pre}", RegexOptions.RightToLeft ); }
                  catch { autonum = false; }
                }
                if ( !autonum )
                {
                  try
                  {
                    // Without it, a trailing "_digits" becomes "_", and numbering continues from
                    // the old number. "Q_3" gives prefix "Q_" and loop_a 4, so "Q_3" is tried
                    // first, then "Q_4". If there is no trailing number, TryParse fails and loop_a
                    // stays 2.
                    prefix = Regex.Replace( comp._f17f6_._f17e9_, @"_\d*$", "", RegexOptions.RightToLeft ) + "_";
                    Match match = Regex.Match( comp._f17f6_._f17e9_, @"\d+$", RegexOptions.RightToLeft );
                    int num;
                    if ( match.Groups.Count > 0 && int.TryParse( match.Groups[ 0 ].ToString(), out num ) ) loop_a = num + 1;
                  }
                  catch { }
                }
                if ( prefix == null ) prefix = "";
                bool skip_designation_search = true;
                try
                {
                  // If the component's connection from _f184a_ is linked (_f184c_) to a connection
                  // found by _f184e_, in this drawing or in prj, the partner's designation is
                  // reused and no free number is searched for.
                  _ca3_ conn = comp._f184a_();
                  if ( conn != null && conn._f1853_ != null && conn._f1853_._f184c_ )
                  {
                    Int64 fff_id = conn._f1853_._f184e_;
                    _ca3_ pcc = _f1cb_( fff_id );
                    if ( pcc == null ) pcc = prj._f1cb_( fff_id );
                    if ( pcc != null && !String.IsNullOrEmpty( pcc.designation ) )
                    {
                      des_part = pcc.designation;
                      // When the pattern has the partner's first character right before %CM%, that
                      // character is dropped so the formatted result does not repeat it. For
                      // example, pattern "-%CM%" and partner "-K1" give part "K1".
                      if ( des_part != null && des_part.Length > 1 && pat.Contains( des_part[ 0 ] + "%CM%" ) ) des_part = des_part.Substring( 1 );//Так как подходим с другой стороны - знака предупреждения быть не должно
                      des_new = FTComponent._c98_._f17f0_( pat, comp._f17f6_._f11a0_, comp._f17f6_._f11a2_, comp._f17f6_._f17e7_, comp._f17f6_._f17e8_, des_part, comp._f17f6_._f17ea_, comp._f17f6_._f11a1_, null );
                      skip_designation_search = false;
                    }
                  }
                }
                catch { }
                // A component whose _f4f8_ points at a member of the same batch also keeps its
                // designation.
                try { if ( comp._f17f6_._f4f8_ > 0 && id_hash.ContainsKey( comp._f17f6_._f4f8_ ) ) skip_designation_search = false; }
                catch { }
                // Builds prefix + (loop_a - 1) through the pattern and moves up until the result
                // is free. The do form always builds at least one candidate.
                if ( skip_designation_search )
                  do
                  {
                    des_new = FTComponent._c98_._f17f0_( pat, comp._f17f6_._f11a0_, comp._f17f6_._f11a2_, comp._f17f6_._f17e7_, comp._f17f6_._f17e8_, des_part = prefix + ( loop_a - 1 ).ToString(), comp._f17f6_._f17ea_, comp._f17f6_._f11a1_, null );
                    if ( loop_a++ > 100000 ) { _cd5_.Error( "i>100000" ); break; }
                  }
                  while ( des_hash.ContainsKey( des_new ) );
              }
              comp._f17f6_._f17e9_ = des_part;
            }
            else
            {
              if ( add_quotation_mark && !comp.designation.StartsWith( "?" ) ) comp.designation = "?" + comp.designation;
              des_new = comp.designation;
              // Unstructured names follow the same suffix rule, starting at 2. If "R_1" is taken,
              // "R_2" is tried, then "R_3", with a limit of 1000000.
              string gen_des_prefix = Regex.Replace( comp.designation, @"_\d*$", "", RegexOptions.RightToLeft ) + '_';
              int loop_a = 2;
              while ( des_hash.ContainsKey( des_new ) )
              {
                des_new = gen_des_prefix + loop_a.ToString();
                if ( loop_a++ > 1000000 ) { _cd5_.Error( "i>1000000" ); break; }
              }
            }
            // A rename also rewrites description lines that start with the old designation and a
            // dot, when _f183a_ accepts the rest. For example, "M1.3" becomes "M2.3". The linked
            // connections then take the new name.
            if ( des_old != des_new )
            {
              if ( comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1600_ && comp._f1539_._f172f_._f15f6_ != null )
              {
                for ( int ii = 0; ii < comp._f1539_._f172f_._f15f6_.Length; ii++ ) //нашлось в описании
                {
                  string ss = comp._f1539_._f172f_._f15f6_[ ii ];
                  if ( ss.StartsWith( des_old + "." ) && comp._f183a_( ss.Substring( des_old.Length + 1 ) ) > 0 )
                    comp._f1539_._f172f_._f15f6_[ ii ] = ss.Replace( des_old + ".", des_new + "." );
                }
              }
              if ( !des_table.ContainsKey( des_old ) ) des_table.Add( des_old, des_new );
              comp.designation = des_new;
              foreach ( _ca3_ c_a in comp )
                if ( c_a._f1853_ != null && c_a._f1853_._f184c_ ) c_a.designation = comp.designation;
            }
            if ( !comp._f17ae_ && !comp._f15a1_ && !des_hash.ContainsKey( comp.designation ) ) des_hash.Add( comp.designation, comp );
          }
        }
        // A linked _f150e_ object narrower than 11 units shows the designation as its text and is
        // refreshed through _f15cb_.
        if ( comp._f150e_ != null && comp._f150e_._f1539_.extent.Width<11 )
        {
          comp._f150e_._f1539_._f172f_._f12fc_ = new string[] { comp.designation };
          comp._f150e_._f1539_._f15cb_();
        }
      }
    }
    // Перемещение набора компонентов в указанном направлении
    public static void _f31d_( _c60_<FTComponent> new_comps, PointD offset )
    {
      foreach ( FTComponent comp in new_comps )
        comp._f1539_.origin.Offset( offset );
    }


    /// <summary>
    /// Makes a detached copy without touching this project. It works in a temporary _c5f_ with a
    /// copied Layers array and cloned components. _f12ca_(false) cuts the external links there,
    /// without pairing connections, and the result is cloned again.
    /// </summary>
    public _c60_<FTComponent> _f12d9_()
    {
      _c5f_ prj = new _c5f_( null );
      prj.Layers = (_c61_ [])Layers.Clone();
      prj._f336_ = Clone( true, false, true );
      prj._f336_ = prj._f12ca_( false );
      _c60_<FTComponent> comps = prj.Clone( true, true, true );
      return comps;
    }

    /// <summary>
    /// The ID lookups below scan _f336_ in order, return the first match and return null when none
    /// is found.
    /// </summary>
    public FTComponent _f1bc_( Int64 id )
    {
      foreach ( FTComponent comp in _f336_ )
        if ( comp.ID == id ) return comp;
      return null;
    }

    public _ca3_ _f1cb_( Int64 id )
    {
      foreach ( FTComponent comp in _f336_ )
        foreach ( _ca3_ conn in comp )
          if ( conn.ID == id ) return conn;
      return null;
    }
    public _c86_ _f1c6_( Int64 id )
    {
      foreach ( FTComponent comp in _f336_ )
        foreach ( _ca3_ conn in comp )
          if ( conn.line != null && conn.line.ID == id ) return conn.line;
      return null;
    }

    /// <summary>
    /// Finds the _e69_ component that owns a terminal whose _f65_ matches.
    /// </summary>
    public FTComponent _f12da_(Int64 _f65_)
    {
			foreach ( FTComponent comp in _f336_ )
				if ( comp._f1579_ == _c8a_._f1577_._e69_ && comp._e69_ != null && comp._e69_.terminals != null )
					foreach ( FTComponent._c9c_._c9d_ current_terminal in comp._e69_.terminals )
						if ( current_terminal._f65_ == _f65_ ) return comp;
			return null;
    }

    /// <summary>
    /// Besides an exact match, a structured designation also matches when _f17fc_ formats it with
    /// format df and empty parts into the searched string. Only _e69_ components are searched.
    /// </summary>
    public FTComponent _fcb2_( string designation, _ce9_ prj ) {
			DesignationFormat df = _f1258_( prj );
			foreach ( FTComponent comp in _f336_ )
				if ( comp._f1579_ == _c8a_._f1577_._e69_ )
				{
					if ( comp._f17f6_._f17ef_ )
					{
						if ( comp.designation == designation ) return comp;
						else if ( comp._f17fc_( df, true, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty ) == designation )
							return comp;
						else continue;
					}
					if ( comp.designation == designation ) return comp;
				}
			return null;
		}

		/// <summary>
		/// Returns every _e70_ component with exactly this designation, null instead of an empty
		/// array, and null on any exception.
		/// </summary>
		public FTComponent[] _fcb4_( string designation )
		{
			try
			{
				List<FTComponent> rc = new List<FTComponent>();
				foreach ( FTComponent current_comp in _f336_ )
					if ( current_comp._f1579_ == _c8a_._f1577_._e70_ && current_comp.designation == designation )
						rc.Add( current_comp );
				return rc.Count > 0 ? rc.ToArray() : null;
			}
			catch { }
			return null;
		}

    /// <summary>
    /// Finds the _e70_ component that owns a cable whose _f65_ matches.
    /// </summary>
    public FTComponent _f12db_( Int64 _f65_ )
    {
			foreach ( FTComponent comp in _f336_ )
				if ( comp._f1579_ == _c8a_._f1577_._e70_ && comp._e70_ != null && comp._e70_.cables != null )
					foreach ( FTComponent._ca0_._ca1_ current_cable in comp._e70_.cables )
						if ( current_cable._f65_ == _f65_ ) return comp;
			return null;
    }

    /// <summary>
    /// Same matching as _fcb2_, but for _e70_ components.
    /// </summary>
    public FTComponent _fcb3_(string designation, _ce9_ prj) {
			DesignationFormat df = _f1258_( prj );
			foreach ( FTComponent comp in _f336_ )
				if ( comp._f1579_ == _c8a_._f1577_._e70_ )
				{
					if ( comp._f17f6_._f17ef_ )
					{
						if ( comp.designation == designation ) return comp;
						else if ( comp._f17fc_( df, true, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty ) == designation ) return comp;
						else continue;
					}
					if ( comp.designation == designation ) return comp;
				}
			return null;
		}

    /// <summary>
    /// Collects connections whose _f1853_._f6c_ equals id, and returns null instead of an empty
    /// array.
    /// </summary>
    public _ca3_[] _f12dc_( Int64 id )
    {
      List<_ca3_> conns = new List<_ca3_>();
      foreach ( FTComponent comp in _f336_ )
        foreach ( _ca3_ conn in comp )
          if ( conn._f1853_ != null && conn._f1853_._f6c_ == id )
            conns.Add( conn );
      if ( conns.Count <= 0 ) return null;
      return conns.ToArray();
    }

    /// <summary>
    /// Searches any object kind. For each component it tests the component first, then each
    /// connection and that connection's line.
    /// </summary>
    public _c8a_ _f12de_( Int64 id )
    {
      foreach ( FTComponent comp in _f336_ )
      {
        if ( comp.ID == id ) return comp;
        foreach ( _ca3_ conn in comp )
        {
          if ( conn.ID == id ) return conn;
          if ( conn.line != null && conn.line.ID == id ) return conn.line;
        }
      }
      return null;
    }

    /// <summary>
    /// Labels on components are searched before labels on lines. ref_obj receives the owner of the
    /// label found, and both results are null when there is no match.
    /// </summary>
    public FTComponent._c97_ _f560_( Int64 id, out _c8a_ ref_obj )
    {
      foreach ( FTComponent comp in _f336_ )
      {
        foreach ( FTComponent._c97_ cap in comp._f17e4_ )
					if ( cap.ID == id ) {
            ref_obj = comp;
            return cap;
          }
        foreach ( _ca3_ conn in comp )
          if ( conn.line != null )
            foreach ( FTComponent._c97_ cap in conn.line._f17e4_ )
              if ( cap.ID == id ) {
                ref_obj = conn.line;
                return cap;
              }
      }
      ref_obj = null;
      return null;
    }

    /// <summary>
    /// A g-based overload draws at scale _fa0_. The size-only overload fits the drawing to the
    /// bitmap and passes _f784_ on for the pixel format.
    /// </summary>
    public Bitmap _f1116_( Graphics g, int w, int h, double _fa0_ ) { return _f1116_( g, w, h, _fa0_, false, 0, null ); }
    public Bitmap _f1116_( int w, int h, int _f784_ ) { return _f1116_( null, w, h, 0, false, _f784_, null ); }
    /// <summary>
    /// Render
    /// </summary>
    /// <param name="g"></param>
    /// <param name="w">in px</param>
    /// <param name="h">in px</param>
    /// <param name="_fa0_">Масштаб, определяет размер шрифтов в graphics в соответствии с физическим размером компонентов. 1-нормальное изображение. Если 0, изображение вытягивается на все доступное место</param>
    public Bitmap _f1116_( Graphics g, int w, int h, double _fa0_, bool force_width, int _f784_, System.ComponentModel.BackgroundWorker _f165f_ )
    {
      if ( _f336_.Count > 0 )
      {
        try
        {
          int w_use = w > 0 ? w : (int)g.VisibleClipBounds.Width;
          int h_use = h > 0 ? h : (int)g.VisibleClipBounds.Height;
          FTComponent._c8e_._c90_._c91_ mode_for_extent = new FTComponent._c8e_._c90_._c91_( true, true, true, true, true, true, true );
          mode_for_extent._f16e0_ = true;
          _s18_ ext = this._f1290_( mode_for_extent );
          // force_width keeps the drawing's aspect ratio. An extent twice as wide as tall gives a
          // height of half the width.
          if ( force_width ) h_use = (int)( w_use * ext.Height / ext.Width );
          double scale = 1;
          double size_wll = 0;
          Rectangle dest = new Rectangle( 0, 0, w_use, h_use );
          // A positive _fa0_ is used as the scale as it is. Otherwise the target is inset by 1 px
          // on each side, and the smaller of the height and width ratios fits the whole extent. A
          // scale of 1 is used when either extent side is below 1.
          if ( _fa0_ > 0 )
            scale = _fa0_;
          else
          {
            size_wll = 1;
            dest.Inflate( (int)-size_wll, (int)-size_wll );
            if ( ext.Height < 1 || ext.Width < 1 ) scale = 1;
            else scale = Math.Min( dest.Height / ext.Height,
                                dest.Width / ext.Width );
          }
          Bitmap bmp=null;
          if ( _f784_ < 1 ) bmp = new Bitmap( w_use, h_use );
          else bmp = new Bitmap( w_use, h_use, _c81_._f14b9_(_f784_) );
          using ( Graphics mem_g = Graphics.FromImage( bmp ) )
          {
            mem_g.Clear( Color.White );
            // Shifts the extent's corner to the inset and centers the leftover space on each axis.
            // The offsets are divided by scale because the origin is in drawing units.
            _s17_ new_origin = new _s17_(
                  -( size_wll / scale - ext.X + ( dest.Width - ext.Width * scale ) / scale / 2 ),
                  -( size_wll / scale - ext.Y + ( dest.Height - ext.Height * scale ) / scale / 2 ) );
            // Drawn at 0.99 of the scale, which leaves a small margin. On failure the bitmap is
            // disposed before null is returned.
            if ( !this._f12df_( mem_g, new_origin, 0.99 * scale, false, false, _f165f_ ) ) { bmp.Dispose(); return null; }
          }
          return bmp;
        }
        catch { }
      }
      return null;
    }
  }
}
