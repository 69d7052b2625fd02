/*
 * Runs checks and clean-up passes over a list of drawing components. The main check first records
 * every connector's origin and snapped grid point, and groups the visible, unconnected pneumatic
 * and hydraulic connectors by grid point. It then runs a series of sections, each gated by a flag
 * on the warnings object, that pass warning values to _f152e_ on components, connectors or lines.
 * These cover unconnected connectors, repeated designations, unresolved tags and missing files,
 * location errors, components outside the drawing, overlaps, and design gui file links. The
 * outside-drawing and overlap sections share a cache of areas keyed by component. The other static
 * methods each take the list and a worker, drop or null out entries, and hand the same list back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading;


namespace GalriVia
{
    public partial class _c5f_
   {
       /// <summary>
       /// Returns comps after the checks, or null if the worker has a pending cancel at any
       /// checkpoint. The whole body sits in one try with an empty catch. An exception in any
       /// section therefore ends all later sections, but comps is still returned with the warnings
       /// applied so far. Before anything is warned, the second loop calls _f1531_ on every
       /// component, connector and line, so the order of the two opening loops matters: the
       /// dictionaries must be filled before the reset loop reads them.
       /// </summary>
       public static _c5f_._c60_<FTComponent> _f13ba_(_c5f_._c60_<FTComponent> comps, _c5f_ drawing, FTDomainTools._c118_ kb, _s17_ drawing_size, _ce9_ prj, _c5f_._c7d_ warnings, BackgroundWorker worker)
       {
           

           try
           {

               #region Check for unconnected connectors
               //--------------------------------------
               // Check for unconnected connectors
               //--------------------------------------
               #region preconditioning
               Dictionary<Point, List<_ca3_>> @connections_by_grid = new Dictionary<Point, List<_ca3_>>(comps.Count);
               // conn_grids and conn_locs cover every connector of every component, connected or
               // not. Later sections index them directly, so looking up a connector that was never
               // added throws, and the outer catch then ends all later checks. connections_by_grid
               // holds only the subset chosen below.
               Dictionary<_ca3_, Point> conn_grids = new Dictionary<_ca3_, Point>(comps.Count);
               Dictionary<_ca3_, PointD> conn_locs = new Dictionary<_ca3_, PointD>(comps.Count);
               foreach (FTComponent comp in comps)
               {
                   if (worker != null && worker.CancellationPending) return null;
                   foreach (_ca3_ conn in comp)
                   {

                       PointD abs_pt_point = conn.Origin;

                       Point grid_pt = abs_pt_point._f144c_();
                       // Dictionary.Add throws on a repeated key. If one connector object were
                       // enumerated twice, the whole check would stop through the outer catch.
                       conn_locs.Add(conn, abs_pt_point);
                       conn_grids.Add(conn, grid_pt);

                       // Only visible, unconnected connectors on components whose kind is not
                       // _e67_ go into the grid index, and only if their medium is Pneumatic or
                       // Hydraulic. Two such connectors whose origins snap to the same grid point
                       // share one list.
                       if (conn._f1539_.visible && conn.connection == null && comp._f1579_ != _c8a_._f1577_._e67_)
                       {

                           if (conn._f102f_ == _c8a_._f1578_.Pneumatic || conn._f102f_ == _c8a_._f1578_.Hydraulic)
                           {
                               List<_ca3_> bs;
                               if (@connections_by_grid.ContainsKey(grid_pt))
                                   bs = @connections_by_grid[grid_pt];
                               else
                               {
                                   bs = new List<_ca3_>();
                                   @connections_by_grid.Add(grid_pt, bs);
                               }
                               bs.Add(conn);

                           }
                       }
                   }
               }
               #endregion

               foreach (FTComponent comp in comps)
               {
                   if (worker != null && worker.CancellationPending) return null;
                   // When AnimatedHighlighted is set, _f152e_ is called with that flag again right
                   // after _f1531_. Components without it get only the _f1531_ call.
                   if (comp._f1539_._f152d_(FTComponent._c8e_._f152a_.AnimatedHighlighted))
                   {
                       comp._f1539_._f1531_();
                       comp._f1539_._f152e_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                   }
                   else
                       comp._f1539_._f1531_();

                   foreach (_ca3_ conn in comp)
                   {
                       conn._f1539_._f1531_();

                       if (conn.line != null) 
                           conn.line._f1539_._f1531_();

                   #region 11.5.0.174 - ignore "hidden" connectors
                       // A qualifying connector counts as matched only when every other entry in
                       // its grid list has the same medium and no connection. Tracing the cases: a
                       // list holding only conn skips conn and leaves the match false, so the
                       // warning is applied. If the list also holds an unconnected connector of
                       // the same medium, the match becomes true and nothing is applied. If any
                       // other entry differs in medium, the loop breaks with false.
                       if (warnings._f13cf_._f13c3_)
                       {
                           if (conn._f1539_.visible &&
                               conn.connection == null &&
                               comp._f1579_ != _c8a_._f1577_._e67_ &&
                               (conn._f102f_ == _c8a_._f1578_.Pneumatic || conn._f102f_ == _c8a_._f1578_.Hydraulic))
                           {

                               Point grid_pt = conn_grids[conn];
                               bool there_is_an_actual_match = false;
                               if (@connections_by_grid.ContainsKey(grid_pt))
                               {
                                   List<_ca3_> bs = @connections_by_grid[grid_pt];
                                   foreach (_ca3_ other in bs)
                                   {
                                       if (other == conn) continue;

                                       if (other == null || conn._f102f_ != other._f102f_ || other.connection != null)
                                       {
                                           there_is_an_actual_match = false;
                                           break;
                                       }
                                       there_is_an_actual_match = true;
                                   }
                               }

                               if (!there_is_an_actual_match) conn._f1539_._f152e_(warnings._f13cf_._f13c7_);
                           }
                       }
                   #endregion 
                   #region 11.5.0.202 - added warning for unconnected electrical connectors
                       // 11.5.0.202 - added warning for unconnected electrical connectors
                       if (warnings._f13d0_._f13c3_)
                       {
                           // connections_by_grid only ever holds Pneumatic and Hydraulic
                           // connectors, and it never holds conn itself here. So for an Electric
                           // connector the lookup either finds no list, or its first entry differs
                           // in medium. Either way the match stays false and _f13d0_._f13c7_ is
                           // applied to every connector that passes this condition.
                           if (conn._f1539_.visible &&
                               conn.connection == null &&
                               comp._f1579_ != _c8a_._f1577_._e67_ &&
                               (conn._f102f_ == _c8a_._f1578_.Electric))
                           {

                               Point grid_pt = conn_grids[conn];
                               bool there_is_an_actual_match = false;
                               if (@connections_by_grid.ContainsKey(grid_pt))
                               {
                                   List<_ca3_> bs = @connections_by_grid[grid_pt];
                                   foreach (_ca3_ other in bs)
                                   {
                                       if (other == conn) continue;

                                       if (other == null || conn._f102f_ != other._f102f_ || other.connection != null)
                                       {
                                           there_is_an_actual_match = false;
                                           break;
                                       }
                                       there_is_an_actual_match = true;
                                   }
                               }

                               if (!there_is_an_actual_match) conn._f1539_._f152e_(warnings._f13d0_._f13c7_);
                           }
                       }
                   #endregion
                   }
               }
               #endregion 

               #region Check Designations ...
               // @dis maps a designation string to the list of components that use it, either as
               // their own designation or as a connector's terminal designation. xids maps
               // component ID to component. It is used later to skip project components that are
               // already in comps, and Hashtable.Add throws if two components share an ID.
               if (warnings._f13c9_._f13c3_)
               {
                   //--------------------------------------
                   // Overlapped designations and Lost Designations
                   // and Repeated terminal designations
                   //--------------------------------------
                   Hashtable @dis = new Hashtable(comps.Count);
                   Hashtable @xids = new Hashtable(comps.Count);

                   _c5f_._c60_<FTComponent> componentsInView = new _c5f_._c60_<FTComponent>();

                   Hashtable my_comps_hash = new Hashtable();

                   foreach (FTComponent comp in comps)
                   {
                       xids.Add(comp.ID, comp);
                       // Only components passing this filter enter componentsInView. They are the
                       // only ones later tested and flagged; the rest add nothing to the tables.
                       if (comp._f17e3_ == null &&
                           !comp._f17c4_ &&
                           !comp._f17c3_ &&
                           comp._f1579_ != _c8a_._f1577_._e71_ &&
                           !comp._f17ce_)
                       {
                           componentsInView.Add(comp);

                           #region store all terminal designations in a hash table of lists
                           if (comp._f1579_ == _c8a_._f1577_._e69_)
                           {
                               CollectTerminalDesignations(comp, my_comps_hash);
                           }
                           #endregion

                           // A designation is recorded only if it is non-empty and _f17f6_._f17ef_
                           // is set, and then only when _f37c_ is set or _f15a1_ is not.
                           if (!String.IsNullOrEmpty(comp.designation) && comp._f17f6_._f17ef_)
                           {
                               if (comp._f37c_ || !comp._f15a1_)
                               {

                                   #region store designation in a hash table
                                   if (!@dis.ContainsKey(comp.designation))
                                       @dis.Add(comp.designation, new _c5f_._c60_<FTComponent>());

                                   _c60_<FTComponent> compList = (_c60_<FTComponent>)@dis[comp.designation];

                                   // The Contains guard keeps one component from filling a list
                                   // twice. For example, component A designated "X" with a
                                   // connector also designated "X" leaves the "X" list at count 1,
                                   // so A is not reported against itself. A count above 1
                                   // therefore always means at least two distinct components.
                                   if (!compList.Contains(comp))
                                       compList.Add(comp);
                                   #endregion

                                   foreach (_ca3_ conn in comp)
                                   {
                                       if (conn._f1853_ != null && !String.IsNullOrEmpty(conn.designation))
                                       {
                                           #region store terminal designatio n in a hash table
                                           if (!@dis.ContainsKey(conn.designation))
                                               @dis.Add(conn.designation, new _c5f_._c60_<FTComponent>());

                                           compList = (_c60_<FTComponent>)@dis[conn.designation];

                                           if (!compList.Contains(comp))
                                               compList.Add(comp);
                                           #endregion
                                       }
                                   }
                               }
                           }
                       }
                   }

                   #region add project components' designations to a hash table

                   // Project components whose IDs are not in comps go through the same filter and
                   // feed the same tables. A designation reused elsewhere in the project therefore
                   // makes an in-view component a duplicate. The project components are never
                   // added to componentsInView, so they contribute to the tables but are not
                   // themselves iterated below.
                   if (prj != null && prj._f1bf4_ != null)
                   {
                       FTComponent[] project_comps = prj._f1bf4_._f1be3_();
                       if (project_comps != null)
                       {
                           foreach (FTComponent comp in project_comps)
                           {
                               if (worker != null && worker.CancellationPending) return null;
                               if (!xids.ContainsKey(comp.ID))
                               {
                                   if (comp._f17e3_ == null &&
                                       !comp._f17c4_ &&
                                       !comp._f17c3_ &&
                                       comp._f1579_ != _c8a_._f1577_._e71_ &&
                                       !comp._f17ce_)
                                   {
                                       #region store all terminal designations in a hash table of lists
                                       if (comp._f1579_ == _c8a_._f1577_._e69_)
                                       {
                                           CollectTerminalDesignations(comp, my_comps_hash);
                                       }
                                       #endregion

                                       if (!String.IsNullOrEmpty(comp.designation) && comp._f17f6_._f17ef_)
                                       {
                                           if (comp._f37c_ || !comp._f15a1_)
                                           {

                                               #region store designation in a hash table
                                               if (!@dis.ContainsKey(comp.designation))
                                                   @dis.Add(comp.designation, new _c5f_._c60_<FTComponent>());

                                               _c60_<FTComponent> compList = (_c60_<FTComponent>)@dis[comp.designation];

                                               if (!compList.Contains(comp))
                                                   compList.Add(comp);
                                               #endregion

                                               foreach (_ca3_ conn_ in comp)
                                               {
                                                   if (conn_._f1853_ != null && !String.IsNullOrEmpty(conn_.designation))
                                                   {
                                                       #region store terminal designatio n in a hash table
                                                       if (!@dis.ContainsKey(conn_.designation))
                                                           @dis.Add(conn_.designation, new _c5f_._c60_<FTComponent>());

                                                       compList = (_c60_<FTComponent>)@dis[conn_.designation];

                                                       if (!compList.Contains(comp))
                                                           compList.Add(comp);
                                                       #endregion
                                                   }
                                               }
                                           }
                                       }
                                   }
                               }
                           }
                       }
                   }
                   #endregion

                   {
                       //----------------------------------------------------------
                       // finally we are at the stage where we have a designation
                       // hash table that uses the designation as a key, and a 
                       // list of components with that designation as a value.
                       //----------------------------------------------------------
                       //--------------------------------------
                       // test for overlapped and lost, designations
                       // by looking at the hash tables
                       //--------------------------------------
                       _c60_<FTComponent> probs = new _c60_<FTComponent>(componentsInView.Count, comps._f1190_);
                       // For an in-view component with a designation, if its key lists more than
                       // one component, all of them go into probs. This can include project
                       // components outside comps. Its connectors' terminal designations are
                       // examined only when its own designation is unique. Components without a
                       // designation are skipped entirely, terminals included.
                       foreach (FTComponent comp in componentsInView)
                       {
                           if (worker != null && worker.CancellationPending) return null;
                           if (!String.IsNullOrEmpty(comp.designation))
                           {
                               if (@dis.ContainsKey(comp.designation) && ((_c60_<FTComponent>)(@dis[comp.designation])).Count > 1)
                               {
                                   _c60_<FTComponent> compList = (_c60_<FTComponent>)(@dis[comp.designation]);

                                   foreach (FTComponent comp1 in compList)
                                   {
                                       if (!probs.Contains(comp1))
                                           probs.Add(comp1);
                                   }
                               }
                               else
                               {
                                   #region test for repeated terminal designations associated with this component
                                   foreach (_ca3_ conn in comp)
                                   {
                                       if (conn._f1853_ != null && !String.IsNullOrEmpty(conn.designation))
                                       {
                                           if (@dis.ContainsKey(conn.designation) && ((_c60_<FTComponent>)@dis[conn.designation]).Count > 1)
                                           {
                                               _c60_<FTComponent> compList = (_c60_<FTComponent>)@dis[conn.designation];
                                               foreach (FTComponent comp1 in compList)
                                               {
                                                   if (!probs.Contains(comp1))
                                                       probs.Add(comp1);
                                               }
                                           }
                                       }
                                   }
                                   #endregion 

                               }
                           }

                       }

                       // probs is not flagged directly. It is written to a stream by
                       // _cf4_._f1f3e_, read back by _c119_._f210a_, and the returned ID arrays
                       // decide what gets flagged. This inner try swallows its own failures, so
                       // the checks after this block still run when it throws.
                       if (kb != null && probs.Count > 0)
                       {
                           try
                           {
                               _cf4_ lib = new _cf4_(null);
                               MemoryStream ms = lib._f1f3e_(probs.ToArray(), worker);
                               // The writer leaves the MemoryStream positioned at its end.
                               // Resetting to 0 makes _f210a_ read from the first byte instead of
                               // finding nothing.
                               ms.Position = 0;
                               FTDomainTools._c119_ labels = new FTDomainTools._c119_();
                               if (labels._f210a_(ms) == 0)
                               {
                                   long[] labels_in = labels._f2115_(kb);
                                   if (labels_in != null && labels_in.Length > 0)
                                   {
                                       // Hashtable's indexer returns null for an absent key. IDs
                                       // that do not belong to a connector of an in-view component
                                       // are therefore ignored below, rather than throwing. Adding
                                       // a connector ID twice would throw into the surrounding
                                       // catch.
                                       Hashtable xids2 = new Hashtable();
                                       foreach (FTComponent comp in componentsInView)
                                       {
                                           foreach (_ca3_ conn in comp)
                                               xids2.Add(conn.ID, conn);
                                       }

                                       foreach (long l in labels_in)
                                       {
                                           _ca3_ labelled = (_ca3_)xids2[l];
                                           if (labelled != null)
                                           {
                                               // A connector whose _f1853_ has _f184c_ set passes
                                               // _f13c6_ to its owning component. Any other
                                               // returned connector gets _f13c7_ itself.
                                               if (labelled._f1853_ != null && labelled._f1853_._f184c_)
                                                   labelled.component._f1539_._f152e_(warnings._f13c9_._f13c6_);
                                               else
                                                   labelled._f1539_._f152e_(warnings._f13c9_._f13c7_);

                                           }
                                       }
                                   }

                                   // The second array holds component IDs, not connector IDs. It
                                   // is mapped through a table of in-view components only, and
                                   // each match gets _f13c6_.
                                   long[] comp_trm_designations_in = labels._f211d_();
                                   if (comp_trm_designations_in != null && comp_trm_designations_in.Length > 0)
                                   {
                                       Hashtable comp_trm_designations_in2 = new Hashtable();
                                       foreach (FTComponent comp in componentsInView)
                                           comp_trm_designations_in2.Add(comp.ID, comp);

                                       foreach (long l in comp_trm_designations_in)
                                       {
                                           FTComponent labelledComp = (FTComponent)comp_trm_designations_in2[l];
                                           if (labelledComp != null)
                                           {
                                               labelledComp._f1539_._f152e_(warnings._f13c9_._f13c6_);
                                           }
                                       }
                                   }
                               }
                               else
                               {

                                   _cd5_.Error("labels._f210a_()<0");
                               }
                           }
                           catch
                           { }
                       }
                   }
               }
               #endregion
               #region Check for unallocated tag in tag
               // Each component has its own try, so a failure such as an empty Layers array
               // affects only that component. The else branch is taken whenever _f172f_ is null or
               // _f1600_ is false, and it does not test visibility.
               if (warnings._f13cb_._f13c3_)
               {
                   foreach (FTComponent comp in comps)
                   {
                       if (worker != null && worker.CancellationPending) return null;
                       try
                       {
                           if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1600_)
                           {
                               if (comp._f1539_.visible)
                               {
                                   if (comp._f1539_._f172f_._f12fc_ != null)
                                   {
                                       for (int i = 0; i < comp._f1539_._f172f_._f12fc_.Length; i++)
                                       {
                                           // A text line counts only when it both starts with "<"
                                           // and ends with ">". For example "<T1>" triggers the
                                           // warning, while "T1" or "<T1" does not. One matching
                                           // line is enough; later matches pass the same value
                                           // again.
                                           if (comp._f1539_._f172f_._f12fc_[i] != null &&
                                               comp._f1539_._f172f_._f12fc_[i].StartsWith("<") &&
                                               comp._f1539_._f172f_._f12fc_[i].EndsWith(">"))
                                               comp._f1539_._f152e_(warnings._f13cb_._f13c6_);
                                       }
                                   }
                               }
                           }
                           else if (comp._f1579_ == _c8a_._f1577_.Bitmap &&
                                   comp._f1539_.Layers[0]._f16ef_ > 0 &&
                                    comp._f1539_.Layers[0]._f16f1_[0]._f56a_ &&
                                    comp._f1539_.Layers[0]._f16f1_[0]._f161f_ != null &&
                                   !File.Exists(comp._f1539_.Layers[0]._f16f1_[0]._f161f_)
                                   )
                               comp._f1539_._f152e_(warnings._f13cb_._f13c6_);

                       }
                       catch
                       { }
                   }
               }
               #endregion
               #region Test for component location error
               // Either _f17f7_ or _f17f8_ returning true, given the drawing and the project,
               // applies the location warning. An exception from one component is caught without
               // stopping the loop.
               if (warnings._f13d2_._f13c3_)
               {
                   //--------------------------------------
                   // Test for Component Location Error i.e. the Tag
                   // references a non-existent component
                   // Also check for the existence of external files.
                   //--------------------------------------

                   foreach (FTComponent comp in comps)
                   {
                       if (worker != null && worker.CancellationPending) return null;
                       try
                       {
                           if (comp._f17f7_(drawing, prj) || comp._f17f8_(drawing, prj))
                               comp._f1539_._f152e_(warnings._f13d2_._f13c6_);
                       }
                       catch
                       { }
                   }
               }
               #endregion
               #region Check for Components Outside of Drawing
               //--------------------------------------
               // Check for Components Outside of Drawing
               //--------------------------------------
               #region Build Component Mapper by ID
               Hashtable comp_mapper = new Hashtable(comps.Count);

               // Ensure that all
               // components have boundary rectangles calculated
               if (warnings._f13d1_._f13c3_)
               {
                   // comp_mapper caches the area from _f15d7_ per component. The overlap section
                   // below reads and fills the same cache, so whichever section runs first
                   // computes each area.
                   foreach (FTComponent comp in comps)
                   {
                       if (worker != null && worker.CancellationPending) return null;
                       if (!comp._f1539_.visible)
                           continue;

                       // A component is tested when it has no _f172f_, or when its first text line
                       // is non-empty. Text-bearing components whose first line is empty or
                       // missing are skipped.
                       if ((comp._f1539_._f172f_ == null) || (comp._f1539_._f172f_._f12fc_ != null && comp._f1539_._f172f_._f12fc_.Length >= 1 && !String.IsNullOrEmpty(comp._f1539_._f172f_._f12fc_[0])))
                       {


                           _s18_ area;
                           if (comp_mapper.ContainsKey(comp))
                               area = (_s18_)comp_mapper[comp];
                           else
                               comp_mapper.Add(comp, area = comp._f1539_._f15d7_());

                           // The area is shrunk before testing, so a component that only touches
                           // the edge is not reported. Components on a layer above 0 shrink by 1.
                           // Others shrink by half their size, capped at 20. For a 30 by 100 area
                           // that is Math.Min(15, 20) and Math.Min(50, 20), giving Inflate(-15,
                           // -20).
                           if (comp._f1539_.layer > 0)
                               area.Inflate(-1, -1);
                           else
                               area.Inflate(-Math.Min(Math.Abs(area.Width / 2), 20), -Math.Min(Math.Abs(area.Height / 2), 20));
                           // comp_points stays null when _cd2_._f1b01_ says the rotation equals 0.
                           // Otherwise it holds the points that _c8a_._f1581_ returns for the area
                           // and rotation.
                           PointD[] comp_points = null;

                           // rotate polygon
                           if (!_cd2_._f1b01_(comp._f1539_.rotation, 0))
                               comp_points = _c8a_._f1581_(area, comp._f1539_.rotation);


                           bool error = false;

                           // Unrotated areas are checked against all four edges. For example, in a
                           // 1000-wide drawing, Left 980 with Width 30 reaches 1010 and is an
                           // error. For rotated points, only X beyond Width or Y beyond Height
                           // counts; negative coordinates are not tested in that branch.
                           if (comp_points == null)
                               error = area.Left < 0 || area.Top < 0 || area.Left + area.Width > drawing_size.Width || area.Top + area.Height > drawing_size.Height;
                           else
                           {
                               foreach (PointD pt in comp_points)
                                   if (pt.X > (drawing_size.Width) || pt.Y > (drawing_size.Height))
                                   {
                                       error = true;
                                       break;
                                   }
                           }

                           // The warning goes to the state of the component returned by
                           // comp._f17c9_(), not directly to comp.
                           if (error)
                               comp._f17c9_()._f1539_._f152e_(warnings._f13d1_._f13c6_);
                       }
                   }
               }
               #endregion
               #region Check for Overlapping components
               //--------------------------------------
               // Check for Overlapping components
               //--------------------------------------
               if (warnings._f13cc_._f13c3_)
               {
                   // Each unordered pair is tested once, because c2 starts at c1 + 1, so the work
                   // grows with the square of the component count. A component is skipped if it is
                   // invisible, of kind _e6a_ without _f17c2_, has _f17ce_ set, or lacks _f17e2_.
                   for (int c1 = 0; c1 < comps.Count; c1++)
                   {

                       FTComponent comp1 = comps[c1];

                       if (!comp1._f1539_.visible)
                           continue;

                       if (worker != null && worker.CancellationPending) return null;

                       if (comp1._f1579_ == _c8a_._f1577_._e6a_ && !comp1._f17c2_)
                           continue;
                       if (comp1._f17ce_)
                           continue;
                       if (!comp1._f17e2_)
                           continue;

                       _s18_ area1;
                       if (comp_mapper.ContainsKey(comp1))
                           area1 = (_s18_)comp_mapper[comp1];
                       else
                           comp_mapper.Add(comp1, area1 = comp1._f1539_._f15d7_());
                       
                       // _e67_ components shrink by 6 and all others by 1 before the test. Shapes
                       // that merely touch or nearly abut therefore do not count as intersecting.
                       if (comp1._f1579_ == _c8a_._f1577_._e67_)
                           area1.Inflate(-6, -6);
                       else
                           area1.Inflate(-1, -1);

                       // rotate polygon
                       PointD[] comp1_points = null;
                       if (!_cd2_._f1b01_(comp1._f1539_.rotation, 0))
                           comp1_points = _c8a_._f1581_(area1, comp1._f1539_.rotation);

                       for (int c2 = c1 + 1; c2 < comps.Count; c2++)
                       {
                           FTComponent comp2 = comps[c2];
                           if (!comp2._f1539_.visible)
                               continue;

                           if (worker != null && worker.CancellationPending) return null;

                           if (comp2._f1579_ == _c8a_._f1577_._e6a_ && !comp2._f17c2_)
                               continue;
                           if (comp2._f17ce_)
                               continue;

                           if (!comp2._f17e2_)
                               continue;


                           _s18_ area2;
                           if (comp_mapper.ContainsKey(comp2))
                               area2 = (_s18_)comp_mapper[comp2];
                           else
                               comp_mapper.Add(comp2, area2 = comp2._f1539_._f15d7_());

                           if (comp2._f1579_ == _c8a_._f1577_._e67_)
                               area2.Inflate(-6, -6);
                           else
                               area2.Inflate(-1, -1);

                           // rotate polygon
                           PointD[] comp2_points = null;
                           if (!_cd2_._f1b01_(comp2._f1539_.rotation, 0))
                               comp2_points = _c8a_._f1581_(area2, comp2._f1539_.rotation);
                            //Does comp2 unrotated polygon cross comp1's?
                           bool intersects=false;

                           // The test is chosen by which of the two shapes are rotated. Two
                           // unrotated areas use IntersectsWith, two rotated point sets use
                           // _f1b0f_, and a mixed pair passes the rotated points with the
                           // unrotated area to _f1b15_.
                           if (comp1_points == null && comp2_points == null)
                               intersects = area1.IntersectsWith(area2);
                           else if (comp1_points != null && comp2_points != null) //Two rotated
                               intersects = _cd2_._f1b0f_(comp1_points, comp2_points);
                           else if  (comp1_points != null && comp2_points == null) //comp1 rotated, 2 not
                               intersects = _cd2_._f1b15_(comp1_points, area2);
                           else  //comp2 rotated, 1 not
                               intersects = _cd2_._f1b15_(comp2_points, area1);


                           // When the shapes intersect, both components get the warning unless
                           // comp1._f17e0_(comp2) returns true.
                           if (intersects && !comp1._f17e0_(comp2))
                           {

                               comp1._f1539_._f152e_(warnings._f13cc_._f13c6_);
                               comp2._f1539_._f152e_(warnings._f13cc_._f13c6_);
                           }
                       }
                   }
               }
               #endregion
               #endregion

               #region Check for Overlapped Connections and/or Lines
               // This section has no flag of its own around the whole loop. Each inner test checks
               // its own flag, so the loops run even when all three are off.
               if (worker != null && worker.CancellationPending) return null;
               //--------------------------------------
               // Check for Overlapped Connections and/or connection lines
               //--------------------------------------
               foreach (FTComponent comp1 in comps)
               {
                   if (!comp1._f1539_.visible)
                       continue;
                   if (worker != null && worker.CancellationPending) return null;
                   // Only visible components of a kind other than _e6a_ with _f1840_ above 0 have
                   // their connected lines examined. Each segment of each line is then compared
                   // against every qualifying component, so the cost is segments times components
                   // times connectors.
                   if ((comp1._f1579_ != _c8a_._f1577_._e6a_) && comp1._f1840_ > 0)
                   {
                       foreach (_ca3_ conn in comp1)
                       {
                           if (worker != null && worker.CancellationPending) return null;

                           if (conn.connection != null && conn.line != null && conn.line._f1539_.point != null)
                           {
                               Point grid_pt1 = conn_grids[conn];

                               PointD abs_pt_pointa = conn_locs[conn];
                               // These are the unconnected fluid connectors that share conn's grid
                               // point. They are excluded from the connection-overlap test below,
                               // and the value is null when no list exists for that point.
                               List<_ca3_> candidatesForBeingAPart = connections_by_grid.ContainsKey(grid_pt1) ? connections_by_grid[grid_pt1] : null;
                               for (int cnt = 1; cnt < conn.line._f1539_.point.Count; cnt++)
                               {
                                   PointD pt1 = conn.line.Point(cnt - 1);
                                   PointD pt2 = conn.line.Point(cnt);
                                   // Segments whose two points _f1b01_ reports as equal are
                                   // skipped. This means a zero-length segment never produces a
                                   // test rectangle.
                                   if (!_cd2_._f1b01_(pt1, pt2))
                                   {
                                       // The segment becomes a rectangle offset by the connector's
                                       // origin plus 5, with width |dx| + 1 and height |dy| + 1.
                                       // For example, a connector at (100, 200) with segment (0,
                                       // 0) to (0, 40) gives (105, 205, 1, 41), a strip one unit
                                       // wide.
                                       _s18_ area1 = new _s18_(
                                           abs_pt_pointa.X + Math.Min(pt1.X, pt2.X) + 5,
                                           abs_pt_pointa.Y + Math.Min(pt1.Y, pt2.Y) + 5,
                                           Math.Abs(pt2.X - pt1.X) + 1,
                                           Math.Abs(pt2.Y - pt1.Y) + 1
                                           );



                                       // comp2 runs over every component, including comp1. The
                                       // component-intersection test excludes comp1 and the
                                       // component at the other end of the connection; the two
                                       // connector and line tests only exclude identical
                                       // connectors.
                                       foreach (FTComponent comp2 in comps)
                                       {
                                           if (worker != null && worker.CancellationPending) return null;
                                           if (!comp2._f1539_.visible)
                                               continue;
                                           if (comp2._f1579_ == _c8a_._f1577_._e6a_)
                                               continue;
                                           if (comp2._f1840_ <= 0)
                                               continue;
 
                                           if (warnings._f13cc_._f13c3_)
                                           {
                                               #region intersection of points with components
                                               if (comp1 != comp2 && conn.connection.component != comp2)
                                               {
                                                   _s18_ area2;
                                                   if (comp_mapper.ContainsKey(comp2))
                                                       area2 = (_s18_)comp_mapper[comp2];
                                                   else
                                                       comp_mapper.Add(comp2, area2 = comp2._f1539_._f15d7_());
                                                   // The area is shrunk by 2 before testing. A line
                                                   // only grazing a component's edge is therefore not
                                                   // reported. When it does intersect, the line gets
                                                   // _f13c8_ and comp2 gets _f13c6_.
                                                   area2.Inflate(-2, -2);

                                                   // rotate polygon
                                                   bool intersects = false;

                                                   if (!_cd2_._f1b01_(comp2._f1539_.rotation, 0))
                                                   {
                                                       PointD[] area2_points = _c8a_._f1581_(area2, comp2._f1539_.rotation);
                                                       intersects = _cd2_._f1b15_(area2_points, area1);
                                                   }
                                                   else
                                                       intersects = area2.IntersectsWith(area1);

                                                   if (intersects)
                                                   {
                                                       conn.line._f1539_._f152e_(warnings._f13cc_._f13c8_);
                                                       comp2._f1539_._f152e_(warnings._f13cc_._f13c6_);
                                                   }
                                               }
                                               #endregion
                                           }

                                           if (warnings._f13ce_._f13c3_)
                                           {
                                               foreach (_ca3_ conn2 in comp2)
                                               {

                                                   if (conn != conn2 && // do not want to match the tested conn
                                                       conn.connection != conn2 && // do not declare overlap for connections that are validly connected
                                                       comp2._f1579_ != _c8a_._f1577_._e67_ &&  // do not compare connections on WL shortcuts
                                                       comp2._f1579_ != _c8a_._f1577_.LineEnd &&  // do not compare connections on WL LineEnds
                                                       (candidatesForBeingAPart == null || !candidatesForBeingAPart.Contains(conn2))
                                                       )
                                                   // these tests avoid (a) the connection in the List component and its associated connection, which have the
                                                   // same coordinates by definition, (b) the special case identified as destined to be connected in the next
                                                   // stage.
                                                   {
                                                       // these tests avoid showing mulitple warnings, the first marks the brace where multiple links issue, and the second
                                                       // marks each connection macth.
                                                       bool this_is_a_connection_with_multiple_links = false;

                                                       // The grid point looked up belongs to the connector
                                                       // at the far end of conn's connection. If conn2 is
                                                       // among the unconnected fluid connectors gathered at
                                                       // that point, conn2 is treated as one of several
                                                       // links and is not warned.
                                                       Point grid_pt = conn_grids[conn.connection];
                                                       if (connections_by_grid.ContainsKey(grid_pt))
                                                       {
                                                           List<_ca3_> bs = connections_by_grid[grid_pt];
                                                           this_is_a_connection_with_multiple_links = bs.Contains(conn2);
                                                       }

                                                       if (!this_is_a_connection_with_multiple_links)
                                                       {
                                                           // if we get here it is possible that conn2 is a truly overlapped component - note that it could be valid that a target extended in one direction
                                                           // is connected with one of two collinear sources, so one of the abutted connections
                                                           // would look like it is overlapped.

                                                           // The solution here is to create a tiny rectangle around the center of conn2
                                                           // evaluate the rectangle poitn against the test line.

                                                           PointD abs_pt_po2 = conn_locs[conn2];
                                                           // The square starts at conn2's origin and extends 10
                                                           // units right and down. It is compared with the
                                                           // segment strip; on a hit, the line gets _f13c8_ and
                                                           // conn2 gets _f13c7_.
                                                           _s18_ area2 = new _s18_(abs_pt_po2.X, abs_pt_po2.Y, 10, 10);

                                                           if (area2.IntersectsWith(area1))
                                                           {
                                                               conn.line._f1539_._f152e_(warnings._f13ce_._f13c8_);
                                                               conn2._f1539_._f152e_(warnings._f13ce_._f13c7_);
                                                           }
                                                       }
                                                   }
                                               }
                                           }

                                           if (warnings._f13cd_._f13c3_)
                                           {
                                               #region test overlap of two lines
                                               // Two segments are reported only when both are
                                               // vertical (X values equal per _f1b01_) with X
                                               // positions within 1 of each other and their Y spans
                                               // accepted by _f13b5_. The same applies with X and Y
                                               // swapped for horizontal segments. The first segment
                                               // is placed using grid_pt1, while the second uses
                                               // conn2's recorded location.
                                               foreach (_ca3_ conn2 in comp2) // this is the line 2 intersection
                                               {
                                                   if (conn != conn2 && conn2.connection != null && conn2.line != null && conn2.line._f1539_.point != null)
                                                   {
                                                       PointD abs_pt_pointb = conn_locs[conn2];
                                                       for (int cnt2 = 1; cnt2 < conn2.line._f1539_.point.Count; cnt2++)
                                                       {
                                                           PointD pt12 = conn2.line.Point(cnt2 - 1);
                                                           PointD pt22 = conn2.line.Point(cnt2);
                                                           if (!_cd2_._f1b01_(pt12, pt22))
                                                               if ((_cd2_._f1b01_(pt1.X, pt2.X) && _cd2_._f1b01_(pt12.X, pt22.X) && Math.Abs((grid_pt1.X + pt1.X) - (abs_pt_pointb.X + pt12.X)) < 1 && _f13b5_(grid_pt1.Y + pt1.Y, grid_pt1.Y + pt2.Y, abs_pt_pointb.Y + pt12.Y, abs_pt_pointb.Y + pt22.Y))
                                                                   ||
                                                                   (_cd2_._f1b01_(pt1.Y, pt2.Y) && _cd2_._f1b01_(pt12.Y, pt22.Y) && Math.Abs((grid_pt1.Y + pt1.Y) - (abs_pt_pointb.Y + pt12.Y)) < 1 && _f13b5_(grid_pt1.X + pt1.X, grid_pt1.X + pt2.X, abs_pt_pointb.X + pt12.X, abs_pt_pointb.X + pt22.X))
                                                                   )
                                                               {
                                                                   conn.line._f1539_._f152e_(warnings._f13cd_._f13c8_);
                                                                   conn2.line._f1539_._f152e_(warnings._f13cd_._f13c8_);
                                                                   // The break leaves only conn2's segment loop after
                                                                   // the first hit. Testing continues with the next
                                                                   // conn2, and the same pair is met again from the
                                                                   // other side later.
                                                                   break;
                                                               }

                                                       }
                                                   }
                                               }
                                               #endregion
                                           }
                                       }
                                   }
                               }
                           }
                       }


                   }
               }
               #endregion

               #region test for lost design gui files
               // The design gui components come from the project when its _f1bf4_._f1202_(drawing)
               // is true, and otherwise from the drawing. lf groups their IDs by the non-empty
               // _f1583_ string each one carries.
               if (warnings._f13ca_._f13c3_)
               {
                   FTComponent[] dgs = null;
                   if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(drawing))
                       dgs = prj._f1bf4_._fa71_();
                   else
                       dgs = drawing._fa71_();

                   Dictionary<string, List<long>> lf = new Dictionary<string, List<long>>();

                   if (dgs != null && dgs.Length > 0)
                   {
                       foreach (FTComponent dg in dgs)
                       {
                           if (!String.IsNullOrEmpty(dg._f1583_))
                           {
                               if (!lf.ContainsKey(dg._f1583_))
                                   lf.Add(dg._f1583_, new List<long>(1));
                               List<long> llf = lf[dg._f1583_];
                               llf.Add(dg.ID);
                           }
                       }
                   }

                   // A fresh ID map over comps, separate from the designation section's map. A
                   // repeated ID makes Add throw into the outer catch.
                   Dictionary<long, FTComponent> xids = new Dictionary<long, FTComponent>(comps.Count);
                   foreach (FTComponent comp in comps) xids.Add(comp.ID, comp);
                   foreach (List<long> lfc in lf.Values)
                   {
                       // A group of three or more IDs gets _f13c6_ and a single ID gets LostLink.
                       // A group of exactly two gets nothing. For example, three components naming
                       // the same file are all warned. Only IDs present in comps are flagged.
                       if (lfc.Count > 2)
                       {
                           foreach (long l in lfc)
                           {
                               if (xids.ContainsKey(l))
                                   xids[l]._f1539_._f152e_(warnings._f13ca_._f13c6_);
                           }
                       }
                       else if (lfc.Count == 1)
                       {
                           foreach (long l in lfc)
                           {
                               if (xids.ContainsKey(l))
                                   xids[l]._f1539_._f152e_(FTComponent._c8e_._f152a_.LostLink);// 10.5.1.69
                           }

                       }
                   }
               }
               #endregion
           }
           catch { }

           // The list is returned even if a section threw partway through. Callers get whatever
           // warnings had been applied up to that point.
           return comps;
       }

       /// <summary>
       /// Adds comp once under each terminal's _f65_ key, but only for components of kind _e69_
       /// that have terminals. Keys of 0 or below are skipped. Exceptions are swallowed, so entries
       /// added before a failure stay in the table.
       /// </summary>
       static void CollectTerminalDesignations(FTComponent comp, Hashtable designations)
       {
           try
           {
               if (comp._f1579_ == _c8a_._f1577_._e69_ && comp._e69_ != null && comp._e69_.terminals != null)
               {
                   foreach (FTComponent._c9c_._c9d_ trm in comp._e69_.terminals)
                   {
                       if (trm._f65_ > 0)
                       {
                           if (!designations.ContainsKey(trm._f65_))
                               designations.Add(trm._f65_, new _c5f_._c60_<FTComponent>());
                           _c5f_._c60_<FTComponent> compList = (_c5f_._c60_<FTComponent>)(designations[trm._f65_]);
                           if (!compList.Contains(comp))
                               compList.Add(comp);
                       }
                   }
               }
           }
           catch
           {
           }
       }

       /// <summary>
       /// Removes unconnected connectors whose _f1850_ offset lies farther out than the component's
       /// extent. For an extent of 40 by 20, an offset of (45, 0) is removed, while (-30, 10) stays
       /// because 30 ≤ 40. Connectors that have a connection are never removed. A cancel returns
       /// the list with the components already processed changed.
       /// </summary>
       public static _c60_<FTComponent> _f13ec_(_c60_<FTComponent> comps, BackgroundWorker worker)
       {
           //---------------------------------------------------
           // test for connectors with origins that don't
           // lie on the component boundary
           //---------------------------------------------------

           foreach (FTComponent comp in comps)
           {
               try
               {
                   if (worker != null && worker.CancellationPending) return comps;

                   List<_ca3_> bad_conns = new List<_ca3_>(100);
                   foreach (_ca3_ conn in comp)
                   {
                       if (conn.connection == null)
                       {
                           if (Math.Abs(conn._f1539_._f1850_.X) > comp._f1539_.extent.Width ||
                               Math.Abs(conn._f1539_._f1850_.Y) > comp._f1539_.extent.Height)
                               bad_conns.Add(conn);
                       }
                   }
                   // Removal happens after the scan of the component's connectors has finished, so
                   // _f1842_ does not change the sequence while it is being enumerated. Each
                   // component has its own catch, so one failure does not stop the rest.
                   foreach (_ca3_ conn in bad_conns)
                       comp._f1842_(conn);
               }
               catch { }
           }

           return comps;
       }

       /// <summary>
       /// For each component, collects the id of every entry in _f150d_._f181c_. It then removes
       /// from _f1838_ every entry whose name matches one of those ids. A repeated id makes
       /// Dictionary.Add throw, and the single catch around the whole loop then leaves later
       /// components untouched.
       /// </summary>
       public static _c60_<FTComponent> _f13ef_(_c60_<FTComponent> comps, BackgroundWorker worker)
       {
           try
           {
               foreach (FTComponent comp in comps)
               {
                   Dictionary<string, bool> xids = new Dictionary<string, bool>();
                   if (comp._f150d_ != null && comp._f150d_._f181c_ != null)
                   {
                       foreach (FTComponent._c97_ st in comp._f150d_._f181c_)
                           xids.Add(st.id, true);
                   }

                   if (xids.Count > 0)
                   {
                       List<FTComponent._c97_> bad_ids = new List<FTComponent._c97_>();
                       if (comp._f1838_ != null)
                       {
                           foreach (FTComponent._c97_ st in comp._f1838_)
                               if (xids.ContainsKey(st.name))
                                   bad_ids.Add(st);

                           // Removals run only after the scan of _f1838_ has finished, so the
                           // collection is not changed mid-enumeration.
                           foreach (FTComponent._c97_ st in bad_ids)
                               comp._f1838_.Remove(st);
                       }
                   }
               }
           }
           catch
           { }
           return comps;
       }


       /// <summary>
       /// Looks at components of kind _c117_. For each connector that is not _e75_ or _e78_, is not
       /// labelled, and has a hidden textbox, the textbox is detached and dropped when its anchor
       /// matches where _f153b_ would place it. A textbox is treated as hidden when it is neither
       /// visible nor _f15b1_.
       /// </summary>
       public static _c60_<FTComponent> _f13f0_(_c60_<FTComponent> comps, BackgroundWorker worker)
       {
           try
           {
               _c5f_._c60_<FTComponent> rm = new _c5f_._c60_<FTComponent>();

               foreach (FTComponent comp in comps)
               {

                   try
                   {
                       if (comp._f1579_ == _c8a_._f1577_._c117_)
                       {
                           if (worker != null && worker.CancellationPending) return comps;
                           foreach (_ca3_ conn in comp)
                           {
                               if (conn._f102f_ == _c8a_._f1578_._e75_ || conn._f102f_ == _c8a_._f1578_._e78_)
                                   continue;

                               if (conn._f1853_ != null && conn._f1853_._f184c_)
                                   continue; // only the unlabelled terminal

                               if (conn._f1854_ == null)
                                   continue; // no textbox

                               if (conn._f1854_._f1539_.visible || conn._f1854_._f1539_._f15b1_)
                                   continue;  // visible textbox

                               FTComponent txtbox = conn._f1854_;

                               // left and top start as the textbox origin relative to the
                               // connector centre. They are then shifted by the text's
                               // justification, so the anchor point is compared rather than the
                               // origin. For example, origin (110, 50) right-justified with width
                               // 30 and centre (100, 50) gives left = 10 + 30 = 40.
                               double left = txtbox._f1539_.origin.X - conn.Center.X;
                               double top = txtbox._f1539_.origin.Y - conn.Center.Y;

                               if (txtbox._f1539_._f172f_._f15fc_ == FTComponent._c8e_._f15b8_.Right)
                                   left += txtbox._f1539_.extent.Width;
                               if (txtbox._f1539_._f172f_._f15fc_ == FTComponent._c8e_._f15b8_.Center)
                                   left += txtbox._f1539_.extent.Width / 2;


                               if (txtbox._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Bottom)
                                   top += txtbox._f1539_.extent.Height;
                               if (txtbox._f1539_._f172f_._f15fd_ == FTComponent._c8e_._f15b9_.Center)
                                   top += txtbox._f1539_.extent.Height / 2;


                               FTComponent._c8e_._f15b8_ just_x = FTComponent._c8e_._f15b8_.Right;
                               FTComponent._c8e_._f15b9_ just_y = FTComponent._c8e_._f15b9_.Center;
                               double marg = 10;
                               string tag = "?";
                               // _f153b_ fills just_x and just_y through out and may change marg
                               // and tag through ref. The preset values only serve as inputs.
                               PointD p = comp._f153b_(conn, out just_x, out just_y, ref marg, ref tag, false, comps._f1190_);
                               // The computed point is shifted 10 for Right or Bottom and 5 for
                               // Center. Continuing the example, a returned X of 130 with Right
                               // becomes 140, which matches left + centre X = 140 after rounding.
                               if (just_x == FTComponent._c8e_._f15b8_.Right)
                                   p.X += 10;
                               else if (just_x == FTComponent._c8e_._f15b8_.Center)
                                   p.X += 5;

                               if (just_y == FTComponent._c8e_._f15b9_.Bottom)
                                   p.Y += 10;
                               else if (just_y == FTComponent._c8e_._f15b9_.Center)
                                   p.Y += 5;

                               // Only an exact match after rounding to whole units counts. Both X
                               // and Y must agree before the textbox is detached from the
                               // connector and queued for removal.
                               if (Math.Round(p.X) == Math.Round(left + conn.Center.X))
                                   if (Math.Round(p.Y) == Math.Round(top + conn.Center.Y))
                                   {
                                       conn._f1854_ = null;
                                       rm.Add(txtbox);
                                   }
                           }
                       }
                   }
                   catch
                   { }
               }
               // Queued textboxes leave comps only after enumeration of comps has finished.
               // Removing them inside the loop would alter the list being iterated.
               if (rm.Count > 0)
               {
                   foreach (FTComponent c in rm)
                       comps.Remove(c);
               }
           }
           catch
           { }

           return comps;
       }

       public static _c5f_._c60_<FTComponent> _f13f1_(_c5f_._c60_<FTComponent> comps, BackgroundWorker worker)
       {
           try
           {
               //---------------------------------------------------------
               // Remove transient references from Components and connectors
               // to removed ones etc.
               //---------------------------------------------------------
               _c5f_._c60_<FTComponent> rm = new _c5f_._c60_<FTComponent>();

               // Both tables act as membership sets for the reference checks below. Adding a
               // duplicate component or a line shared by two connectors throws into the outer
               // catch before anything is changed.
               Hashtable hash_of_comps = new Hashtable(comps.Count);
               Hashtable hash_of_lines = new Hashtable(comps.Count * 4);
               foreach (FTComponent comp in comps)
               {
                   hash_of_comps.Add(comp, true);
                   foreach (_ca3_ conn in comp)
                       if (conn.line != null)
                           hash_of_lines.Add(conn.line, true);
               }


               foreach (FTComponent comp in comps)
               {

                   if (worker != null && worker.CancellationPending) return comps;

                   bool invis = false;

                   // _f17e3_ may point to a component, to a connector (checked through its
                   // component) or to a _c86_ line. Whichever it is, it is nulled when its target
                   // is no longer in the list. Nulling it marks the component as an orphan, to be
                   // removed even if it is visible.
                   if (comp._f17e3_ != null)
                   {
                       if (comp._f17e3_ is FTComponent && !hash_of_comps.ContainsKey((FTComponent)comp._f17e3_))
                           comp._f17e3_ = null;
                       else if (comp._f17e3_ is _ca3_ && !hash_of_comps.ContainsKey(((_ca3_)comp._f17e3_).component))
                           comp._f17e3_ = null;
                       else if (comp._f17e3_ is _c86_ && !hash_of_lines.ContainsKey((_c86_)comp._f17e3_))
                           comp._f17e3_ = null;

                       if (comp._f17e3_ == null)
                           invis = true;
                   }
                   // _f17bf_, LogoBox and _f150e_ are cleared when they refer to a component not
                   // in comps. The same applies to the _f17b8_ of entries in _f17e4_ on the
                   // component and on each connector's line.
                   if (comp._f17bf_ != null && comp._f17bf_ != null && !hash_of_comps.ContainsKey(comp._f17bf_))
                       comp._f17bf_ = null;

                   if (comp.LogoBox != null && comp.LogoBox != null && !hash_of_comps.ContainsKey(comp.LogoBox))
                       comp.LogoBox = null;

                   if (comp._f150e_ != null && !hash_of_comps.ContainsKey(comp._f150e_))
                       comp._f150e_ = null;

                   foreach (FTComponent._c97_ st in comp._f17e4_)
                   {
                       if (st._f17b8_ != null && !hash_of_comps.ContainsKey(st._f17b8_))
                           st._f17b8_ = null;
                   }

                   foreach (_ca3_ conn in comp)
                   {
                       if (conn._f1854_ != null && !hash_of_comps.ContainsKey(conn._f1854_))
                           conn._f1854_ = null;

                       if (conn.line != null)
                       {
                           foreach (FTComponent._c97_ st in conn.line._f17e4_)
                           {
                               if (st._f17b8_ != null && !hash_of_comps.ContainsKey(st._f17b8_))
                                   st._f17b8_ = null;
                           }
                       }
                   }

                   // An invisible component is removed when it has no _f17e3_ and no LogoBox and
                   // its kind is neither _e69_ nor _e70_. A component whose _f17e3_ was cleared
                   // above is removed regardless of visibility.
                   if (!comp._f1539_.visible && 
                       comp._f17e3_ == null && 
                       comp._f1579_ != _c8a_._f1577_._e69_ && 
                       comp._f1579_ != _c8a_._f1577_._e70_ && 
                       comp.LogoBox == null) 
                       rm.Add(comp);
                   else if (invis) // propositioning component has been removed leaving an orphan, so delete orphan
                       rm.Add(comp);
               }

               // Each removed component is also taken out of its _f17be_'s _f17bd_ collection.
               // Removal from comps runs after enumeration has finished, so the loop above was not
               // disturbed.
               foreach (FTComponent comp in rm)
               {
                   if (comp._f17be_ != null)
                       comp._f17be_._f17bd_.Remove(comp);

                   comps.Remove(comp);
               }
           }
           catch { }
           return comps;
       }
    }
}
