using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class _c5f_
    {
        #region FT_libDB_2008.cpp    FT_libDB_2008_MOVE_COMPS.IC:  _f12b1_ suite
        /// <summary>
        /// Checks a point against the grid and records the closest x and y distances (in 1/10000 units).
        /// Sets bothSnapped when the point snaps in both directions.
        /// </summary>
        private void SnapToGrid(PointD point, double gridSize, ref double deltaX, ref double deltaY, ref double minDistX, ref double minDistY, ref bool bothSnapped)
        {
            // num_of_hits counts only the axes improved in this call, and bothSnapped is set when
            // both improve here but is never cleared, so a true from an earlier call persists.
            int num_of_hits	= 0;

            // A zero or negative grid size leaves every ref argument unchanged.
            if (gridSize > 0)
            {
                // x
                int inx	= (int)(point.X * 10000);
                // The grid index is point.X/gridSize rounded with Math.Round, whose default sends
                // exact halves to the even neighbour, then scaled back to 1/10000 units; for X =
                // 12.34 and gridSize 5 the index is round(2.468) = 2, giving 100000 against inx =
                // 123400.
                int realgr_x	= (int)(Math.Round(point.X / gridSize) * ((double)gridSize) *10000 ); // '((double)gridSize)' is snap grid size
                // delta is point minus grid line, 23400 in that example; callers subtract
                // delta/10000 from the offset, which moves the point 2.34 back onto 10.
                double delta_x	= (double)(inx-realgr_x);
                // The comparison is strict, so a grid line exactly as far as the best candidate
                // found so far does not replace it and earlier candidates win ties.
                if (Math.Abs(delta_x) < minDistX)
                {
                    deltaX = delta_x;
                    minDistX = Math.Abs(deltaX);
                    num_of_hits++;
                }
                // y
                int iny	= (int)(point.Y * 10000);
                // The y axis is rounded the same way, independent of the x result.
                int realgr_y	= (int)(Math.Round(point.Y / gridSize) * ((double)gridSize) *10000 );
                double delta_y	= (double)(iny-realgr_y);
                if (Math.Abs(delta_y) < minDistY)
                {
                    deltaY = delta_y;
                    minDistY = Math.Abs(deltaY);
                    num_of_hits++;
                }
            }

            if (num_of_hits >1)  {bothSnapped = true;}


        }

        /// <summary>
        /// Folds one point of a moved component into the running grid snap. The point is given
        /// relative to the component center, is scaled, turned and shifted by the current move
        /// offset, and is then tested by SnapToGrid against the same minDist and delta variables
        /// used for connector snapping. The both-directions flag of SnapToGrid stays local here, so
        /// points tested through this method never set the caller's bothSnapped.
        /// </summary>
        private void SnapComponentPoint(FTComponent comp, double x, double y, double offsetX, double offsetY, double gridSize,ArrayList xPositions,ArrayList yPositions, ref double minDistX, ref double minDistY, ref double deltaX, ref double deltaY )
        {
            // calculates the position of a component point, including the current move offset,
            // and checks it against the grid

            double offs_x	= x*comp._f1539_._f15ae_;
            // The scale factors _f15ae_ and _f15af_ apply per axis before turning, so with factors
            // 2 and 3 the point (1, 1) becomes (2, 3).
            double offs_y	= y*comp._f1539_._f15af_;
            // rotate the offset point around the pivot of the moved component
            double offs_xp	= _c8a_._f157e_(1,comp._f1539_.rotation,offs_x,offs_y);
            // The call with 1 supplies the x part and the call with 0 the y part, and both read
            // the unturned offs_x and offs_y, so neither depends on the other's result.
            double offs_yp	= _c8a_._f157e_(0,comp._f1539_.rotation,offs_x,offs_y);
            
            // Half of _f15a7_ added to _f15a6_ gives the component center. offsetX and offsetY
            // place the point where the ongoing move currently puts it.
            PointD point = comp._f1539_._f15a6_ + new _s17_(comp._f1539_._f15a7_.Width/2 + offsetX + offs_xp, comp._f1539_._f15a7_.Height/2 + offsetY + offs_yp);
        
            bool    bothSnapped   = false;
            SnapToGrid(point,gridSize,ref deltaX, ref deltaY,ref minDistX,ref minDistY, ref bothSnapped);
        }



        /// <summary>
        /// _f12a8_
        /// 
        /// Calculates the position of a component point (relative to the component center, scaled and rotated),
        /// shifted by xy_offset in both directions.
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="xy_offset"></param>
        /// <returns></returns>
        public static PointD _f12a8_(FTComponent comp, double x, double y, double xy_offset)
        {
            // Computes the unmoved position of a component point with the same scale, turn and
            // center steps as SnapComponentPoint, but it reads _f17b_, _f17c_, origin and extent
            // and adds no move offset.
            double offs_x	= x*comp._f1539_._f17b_;
            double offs_y	= y*comp._f1539_._f17c_;

            double offs_xp	= _c8a_._f157e_(1,comp._f1539_.rotation,offs_x,offs_y);
            double offs_yp	= _c8a_._f157e_(0,comp._f1539_.rotation,offs_x,offs_y);

            PointD point;
            // xy_offset is added to both axes alike; with xy_offset -5, a point computed at (20,
            // 30) is returned as (15, 25).
            point = comp._f1539_.origin + new _s17_(comp._f1539_.extent.Width/2 + offs_xp + xy_offset, comp._f1539_.extent.Height/2 + offs_yp + xy_offset);

            return point;
        }
        /// <summary>
        /// AddComponentPoint
        /// 
        /// Adds a component point to the static points and its x and y coordinates to the coordinate lists.
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="xList"></param>
        /// <param name="yList"></param>
        /// <param name="static_comp_points"></param>
        private void AddComponentPoint(FTComponent comp, double x, double y, Dictionary<int,bool> xList, Dictionary<int,bool> yList, Dictionary<PointD,bool> static_comp_points)
        {
            // The -5 shift is the same one AddComponentLine uses, so points and line ends built by
            // these helpers share one frame.
            PointD point = _f12a8_(comp, x, y, -5);
            
            // The PointD key decides duplicates, and only a new point adds its coordinates. The
            // int maps deduplicate again because distinct points can share an x or a y.
            if (!static_comp_points.ContainsKey(point))
            {
                static_comp_points.Add(point,true);

                // Coordinates are truncated toward zero to 1/10000 units, the scaling FindClosest
                // compares against; 12.34567 becomes 123456.
                int iax	= (int)(point.X * 10000);
                int iay	= (int)(point.Y * 10000);

                if (!xList.ContainsKey(iax))	xList.Add(iax, true);
                if (!yList.ContainsKey(iay))	yList.Add(iay, true);
            }
        }

        /// Helper function for _f12b1_ 
        /// 
        private void AddComponentLine(FTComponent c, double x1, double y1, double x2, double y2, List<FTComponent._c8e_._c90_._s20_> lines)
        {
            // Builds one line record from two component points converted by _f12a8_ at -5, drawn
            // with width 1, black, standard style and no end caps, and appends it to lines.
            FTComponent._c8e_._c90_._s20_	l	= default(FTComponent._c8e_._c90_._s20_);
            PointD point1	= _f12a8_(c,x1,y1, -5);
            PointD point2	= _f12a8_(c,x2,y2, -5);
        
            l.AddLine(point1, point2, 1, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
            lines.Add(l);
        }
        /// <summary>
        /// Snaps the moved components to the connection points of the other components and to the grid
        /// </summary>
        /// <param name="moved_comps"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="hor_lines"></param>
        /// <param name="ver_lines"></param>
        /// <returns> a boolean indicating whether hor_lines or ver_lines have been set.</returns>
        public bool _f12b1_(_c60_<FTComponent> moved_comps,ref double offsetX,ref double offsetY,out _s16_[] hor_lines,out _s16_[] ver_lines,double gridSize,double snapDistance,out bool bothSnapped, _f119b_ snapMode  )
        {
            // The outputs are reset first, so the early return and any exception swallowed below
            // leave no stale guide lines and leave bothSnapped false.
            ver_lines = hor_lines = null;
            bothSnapped = false;
            // When more components are moved than _f1235_, snapping is skipped and the offsets
            // stay unchanged.
            if (moved_comps.Count > _f1235_)
                return false;
            try
            {
                // In grid mode the grid size also serves as the snap radius for connector
                // candidates; otherwise snapDistance does.
                double grid_used = snapDistance;	// incoming snap distance
                if ((snapMode & _f119b_.Grid) == _f119b_.Grid) grid_used = gridSize;


                // Distances in this method are kept in 1/10000 units, so a radius of 0.5 starts
                // both minima at 5000, and a candidate counts only when it is strictly closer than
                // that.
                double	minDistX = grid_used*10000, // init minimum distance to jump to
                                minDistY = grid_used*10000; // init minimum distance to jump to
                double	deltaX = 0, deltaY = 0, snapX = 0 , snapY=0;

                // The keys of these four maps are rounded tenths (value*10), unlike the 1/10000
                // keys of comp_x_list and comp_y_list.
                Dictionary<int, double> comp_x_list3	= new Dictionary<int, double>(_f336_.Count);	// vertical guide lines: minimal y per x coordinate
                Dictionary<int, double> comp_x_max		= new Dictionary<int, double>(_f336_.Count);	// vertical guide lines: maximal y per x coordinate
                Dictionary<int, double> comp_y_list3	= new Dictionary<int, double>(_f336_.Count);	// horizontal guide lines: minimal x per y coordinate
                Dictionary<int, double> comp_y_max		= new Dictionary<int, double>(_f336_.Count);	// horizontal guide lines: maximal x per y coordinate

                // comp_x_list and comp_y_list hold the distinct static candidate coordinates in
                // 1/10000 units. static_comp_points keeps the exact points for extending guide
                // lines and for the corner test.
                Dictionary<int, bool>	comp_x_list	= new Dictionary<int, bool>(_f336_.Count);
                Dictionary<int, bool>	comp_y_list	= new Dictionary<int, bool>(_f336_.Count);
                Dictionary<PointD, bool> static_comp_points	= new Dictionary<PointD, bool>(_f336_.Count);
                // moved_comp_points stores connector positions without the offset, which is added
                // only after the snap has changed it.
                Dictionary<PointD, bool> moved_comp_points	= new Dictionary<PointD, bool>(moved_comps.Count);

                
                // corner_x and corner_y stay zero unless exactly one component is moved, its
                // _f1840_ equals 1 and _f1843_ returns a connector.
                int corner_x = 0, corner_y = 0;
                if (moved_comps.Count == 1)
                {
                    FTComponent singleComp;
                    singleComp = moved_comps[0];
                    if (singleComp._f1840_ == 1)
                    {
                        _ca3_ connector = singleComp._f1843_();
                        if (connector != null)
                        {
                            // The corner position already includes the incoming offset and is
                            // stored in 1/10000 units.
                            PointD cornerPos = connector._f186c_ + new _s17_(offsetX, offsetY);
                            int px = (int)(cornerPos.X * 10000), py = (int)(cornerPos.Y * 10000);

                            corner_x = px;
                            corner_y = py;
                        }
                    }
                }



                // Static candidates come from each component whose resolved layer lies in 0..255,
                // whose Layers entry is null or visible, and whose _f1579_ is nonzero.
                foreach (FTComponent comp in _f336_)
                {

                    // When _f17ce_ is set, the layer is read from the component returned by
                    // _f17ca_ instead of from the component itself.
                    int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                    if (layer >= 0 && layer <=255)
                    if (Layers[layer] == null || this.Layers[layer].visible) if (comp._f1579_ != 0)
                    {

                    // adds the connection points of the components that are not moved
                        if (!moved_comps.Contains(comp) && (snapMode &  _f119b_.Connector) != 0)
                        {
                            // Only components outside moved_comps contribute, and only in
                            // Connector mode; each visible connector adds its origin point and
                            // both of its coordinates.
                            foreach(_ca3_ ac in comp)
                            if (ac._f1539_.visible)
                            {
                                // Truncation to 1/10000 units here matches the scaling of the
                                // moved positions compared in FindClosest.
                                int ax = (int)(ac.Origin.X * 10000), ay = (int)(ac.Origin.Y * 10000);
                                if (!static_comp_points.ContainsKey(ac.Origin)) static_comp_points.Add(ac.Origin, true);
                                if (!comp_x_list.ContainsKey(ax))	comp_x_list.Add(ax, true);
                                if (!comp_y_list.ContainsKey(ay))	comp_y_list.Add(ay, true);

                                // connection line segments
                                if (ac.line != null	&&  ac.connection != null && ac.connection.component != null && !moved_comps.Contains(ac.connection.component))
                                {
                                    // Segments are read only when the connector's connection leads
                                    // to a component outside moved_comps.
                                    foreach(_s16_ seg in ac.line)
                                    {
                                        // Each segment is offset by the connector origin before
                                        // its end points are recorded, so it lies in the same
                                        // frame as the origins.
                                        seg.Offset(ac.Origin);

                                        if (!static_comp_points.ContainsKey(seg._f189_)) static_comp_points.Add(seg._f189_, true);
                                        if (!static_comp_points.ContainsKey(seg.p2)) static_comp_points.Add(seg.p2, true);

                                        // A segment with equal x, as judged by _cd2_._f1b01_,
                                        // contributes its x only when _f1546_ accepts x+5. Any
                                        // other segment contributes its y when _f1547_ accepts
                                        // y+5. In both cases only the first end point's coordinate
                                        // is used.
                                        if(_cd2_._f1b01_(seg._f189_.X,seg.p2.X))  // segment with equal x coordinates
                                        {
                                            if (ac.line._f1546_(seg._f189_.X + 5))
                                            {
                                                int io = (int)(seg._f189_.X*10000);
                                                if (!comp_x_list.ContainsKey(io)) comp_x_list.Add(io, true);
                                            }
                                        }
                                        else
                                        {
                                            if (ac.line._f1547_(seg._f189_.Y + 5))
                                            {
                                                int io = (int)(seg._f189_.Y*10000);
                                                if (!comp_y_list.ContainsKey(io)) comp_y_list.Add(io, true);
                                            }
                                        }

                                    }
                                }
                            } 

                            // Components of kind _e68_ also contribute their center, shifted by -5
                            // in both axes like the points from _f12a8_.
                            if (comp._f1579_ == _c8a_._f1577_._e68_)
                            {
                                double centerX = comp._f1539_.center.X-5, centerY = comp._f1539_.center.Y-5;
                                PointD centerPt = new PointD(centerX, centerY);

                                int icx = (int)(centerX*10000), icy = (int)(centerY*10000);
                                if (!static_comp_points.ContainsKey(centerPt))	static_comp_points.Add(centerPt, true);
                                if (!comp_x_list.ContainsKey(icx))	comp_x_list.Add(icx, true);
                                if (!comp_y_list.ContainsKey(icy))	comp_y_list.Add(icy, true);						
                            }
                        }
                    }
                }

                // The default ArrayList sort orders the boxed ints ascending, which the binary
                // search in FindClosest requires.
                ArrayList xPositions = new ArrayList(comp_x_list.Keys);
                ArrayList yPositions = new ArrayList(comp_y_list.Keys);
                xPositions.Sort();	// for search based on locality, we need x and y coordinate values (ints) sorted
                yPositions.Sort();

                // Each visible connector of a moved component is compared with the nearest static
                // x and the nearest static y separately, so x and y may snap to different
                // candidates.
                foreach (FTComponent mc in moved_comps)
                {
                    foreach (_ca3_ atp in mc)
                    if (atp._f1539_.visible)
                    {
                        PointD movedPos = atp._f186c_ + new _s17_(offsetX, offsetY);
                        PointD basePos	= atp._f186c_;

                        if (!moved_comp_points.ContainsKey(basePos)) moved_comp_points.Add(basePos, true);
                        int ix	= (int)(movedPos.X * 10000), iy = (int)(movedPos.Y * 10000);
                        FindClosest(ref minDistX, ref deltaX, xPositions, ix);
                        FindClosest(ref minDistY, ref deltaY, yPositions, iy);

                        // In grid mode the connector is also tested against the grid at its
                        // position plus half its own extent. Per axis, whichever of grid line and
                        // static candidate is strictly closer wins.
                        if ((snapMode &  _f119b_.Grid) == _f119b_.Grid)
                        SnapToGrid(new PointD(movedPos.X + atp._f1539_.extent.Width/2,movedPos.Y + atp._f1539_.extent.Height/2), gridSize,ref deltaX,ref deltaY,ref minDistX,ref minDistY, ref bothSnapped);
                    }


                    // Extra shape points are tested against the grid only in grid mode and only
                    // when _f17be_ is null.
                    if ((snapMode &  _f119b_.Grid ) == _f119b_.Grid && mc._f17be_ == null)
                    {
                        // For _e6a_ the four corners are plus or minus half of _f15a7_, and
                        // SnapComponentPoint then scales them by _f15ae_ and _f15af_.
                        if (mc._f1579_ == _c8a_._f1577_._e6a_)	// corners for the rect
                        {
                            double halfW	= mc._f1539_._f15a7_.Width/2;
                            double halfH	= mc._f1539_._f15a7_.Height/2;

                            SnapComponentPoint(mc, -halfW, -halfH, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                            SnapComponentPoint(mc,  halfW, -halfH, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                            SnapComponentPoint(mc, -halfW,  halfH, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                            SnapComponentPoint(mc,  halfW,  halfH, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                        }
                        else	// list the specialized comp points:
                        {
                            // An exception in this block, for example an index beyond the entries
                            // of _f16f1_, abandons the remaining points of this component only;
                            // the loop over moved components continues.
                            try
                            {
                                // When _f157a_ is set, both end points of the first entry of
                                // _f16f1_ are tested.
                                if (mc._f157a_)
                                {
                                    FTComponent._c8e_._c90_._s20_ ip;
                                    ip = mc._f1539_.Layers[0]._f16f1_[0];

                                    SnapComponentPoint(mc, ip.x1,	ip.y1,				offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x2,	ip.y2,				offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                }
                                // For _e71_ with more than one entry, the first end point of each
                                // of the first two entries is tested.
                                if (mc._f1579_ == _c8a_._f1577_._e71_ && mc._f1539_.Layers[0]._f16ef_ > 1 )	// line segments, both in a simple array
                                {
                                    FTComponent._c8e_._c90_._s20_ ip;
                                    ip = mc._f1539_.Layers[0]._f16f1_[0];
                                    SnapComponentPoint(mc, ip.x1,	ip.y1,				offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    ip = mc._f1539_.Layers[0]._f16f1_[1];
                                    SnapComponentPoint(mc, ip.x1,	ip.y1,				offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                }
                                // _e6b_ and Bitmap use all four combinations of the first entry's
                                // x1/x2 and y1/y2 as corners.
                                if (mc._f1579_ == _c8a_._f1577_._e6b_ || mc._f1579_ == _c8a_._f1577_.Bitmap)		// classical rectangle 
                                {
                                    FTComponent._c8e_._c90_._s20_ ip;
                                    ip = mc._f1539_.Layers[0]._f16f1_[0];

                                    SnapComponentPoint(mc, ip.x1, ip.y1, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x2, ip.y2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x1, ip.y2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x2, ip.y1, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                }
                                // Text components, and any component with _f172f_ set, test the
                                // four corners at plus or minus half the extent. A component can
                                // match several of these blocks and is then tested for each.
                                if (mc._f1579_ == _c8a_._f1577_.Text || mc._f1539_._f172f_ != null)	
                                {
                                    SnapComponentPoint(mc, -mc._f1539_.extent.Width/2, -mc._f1539_.extent.Height/2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, mc._f1539_.extent.Width/2, mc._f1539_.extent.Height/2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, -mc._f1539_.extent.Width/2, mc._f1539_.extent.Height/2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, mc._f1539_.extent.Width/2, -mc._f1539_.extent.Height/2, offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                }
                                // For _e6d_ five points are tested: the center (x1, y1), the
                                // points _f1621_ above and below it, and the points r1 to its
                                // right and left.
                                if (mc._f1579_ == _c8a_._f1577_._e6d_)
                                {
                                    FTComponent._c8e_._c90_._s20_ ip;
                                    ip = mc._f1539_.Layers[0]._f16f1_[0];

                                    SnapComponentPoint(mc, ip.x1,		ip.y1,			   offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x1,		ip.y1+ip._f1621_,  offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x1,		ip.y1-ip._f1621_,  offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );

                                    SnapComponentPoint(mc, ip.x1+ip.r1,		ip.y1,			  offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );
                                    SnapComponentPoint(mc, ip.x1-ip.r1,		ip.y1,			  offsetX, offsetY, gridSize, xPositions, yPositions, ref minDistX, ref minDistY,ref deltaX,ref deltaY );

                                }

                            }
                            catch{}

                        }
                    }
                }

                // When neither axis found a candidate strictly inside the radius, the offsets stay
                // as passed and no guide lines are built.
                if (minDistX < grid_used*10000 || minDistY < grid_used*10000 )
                {
                    bool upd_x = minDistX < grid_used*10000;
                    bool upd_y = minDistY < grid_used*10000;	// for coords that needs to be updated
                    if (upd_x)
                    {
                        // delta is moved position minus target, so its negative moves the point
                        // onto the target; with a moved x of 260 and a candidate at 300 (1/10000
                        // units), deltaX is -40 and offsetX grows by 0.004.
                        snapX = -deltaX/10000;
                        offsetX += (snapX);
                    }
                    if (upd_y)
                    {
                        snapY = -deltaY/10000;
                        offsetY += (snapY);
                    }
                    // collect the guide lines for the moved points at the snapped offset
                    foreach(PointD comp_pos in moved_comp_points.Keys)
                    {
                        // Guide lines are seeded from each moved connector at the snapped offset.
                        // Only axes that actually snapped get entries, and each starts as a
                        // zero-length line at the point.
                        PointD movedPos = comp_pos + new _s17_(offsetX, offsetY);
                        // Keys here are rounded to tenths, so 12.34 becomes 123, and a static
                        // point joins a line only if it rounds to the same tenth.
                        int ix	= (int)Math.Round(movedPos.X*10),	iy	= (int)Math.Round(movedPos.Y*10);

                        if (upd_y && !comp_y_list3.ContainsKey(iy))			{	comp_y_list3.Add(iy, movedPos.X);		comp_y_max.Add(iy, movedPos.X);	}
                        if (upd_x && !comp_x_list3.ContainsKey(ix))			{	comp_x_list3.Add(ix,movedPos.Y);		comp_x_max.Add(ix,movedPos.Y);	}
                    }



                    // corner_x is in 1/10000 units; adding the current offset in the same units
                    // and dividing by 1000 gives tenths, for example (123400 + 6600)/1000 = 130,
                    // which is the key scale of the static points.
                    double cornerScaledX	= (corner_x + offsetX*10000)/1000.0;
                    double cornerScaledY	= (corner_y + offsetY*10000)/1000.0;
                    // The 1e-10 nudge away from zero makes an exact half such as 130.5 round to
                    // 131 instead of to the even neighbour 130 that Math.Round picks by default.
                    corner_x = (int)(Math.Round(cornerScaledX + Math.Sign(cornerScaledX)*1e-10));
                    corner_y = (int)(Math.Round(cornerScaledY + Math.Sign(cornerScaledY)*1e-10));

                    foreach(PointD comp_pos in static_comp_points.Keys)
                    {
                        int ix	= (int)Math.Round(comp_pos.X*10);
                        int iy	= (int)Math.Round(comp_pos.Y*10);

                        // When no corner connector was found, corner_x and corner_y began at zero,
                        // so this compares against the scaled offset alone.
                        if(	ix == corner_x  &&  iy == corner_y)
                            bothSnapped			=	true;

                        // extend the guide lines to the static points on them
                        if(upd_y && comp_y_list3.ContainsKey(iy))
                        {
                            // Both ends start at the moved point's own value, so a point that
                            // lowers the minimum does not need to be tested against the maximum.
                            if(comp_pos.X < comp_y_list3[iy]) comp_y_list3[iy] = comp_pos.X; else if(comp_pos.X > comp_y_max[iy]) comp_y_max[iy] = comp_pos.X;
                        }
                        if(upd_x && comp_x_list3.ContainsKey(ix))
                        {
                            if(comp_pos.Y < comp_x_list3[ix]) comp_x_list3[ix] = comp_pos.Y; else if(comp_pos.Y > comp_x_max[ix]) comp_x_max[ix] = comp_pos.Y;
                        }
                    }

                    // Each horizontal line spans from its minimal to its maximal x at the key's y;
                    // k/10 turns the tenths back into units, and both ends are shifted by +5.
                    if (comp_y_list3.Count > 0)	// create a hor align lines array
                    {
                        hor_lines = new _s16_[comp_y_list3.Count];
                        int ih = 0;
                        foreach(int k in comp_y_list3.Keys)
                        {
                            double dy = k/10f;
                            hor_lines[ih++] = new _s16_(new PointD(comp_y_list3[k]+5, dy+5), new PointD(comp_y_max[k]+5, dy+5));
                        }
                    }
                    // Each vertical line spans from its minimal to its maximal y at the key's x,
                    // with the same +5 shift.
                    if (comp_x_list3.Count > 0)	// create a ver align lines array
                    {
                        ver_lines = new _s16_[comp_x_list3.Count];
                        int iv = 0;
                        foreach(int k in comp_x_list3.Keys)
                        {
                            double dx = k/10f;
                            ver_lines[iv++] = new _s16_(new PointD(dx+5, comp_x_list3[k]+5), new PointD(dx+5, comp_x_max[k]+5));
                        }
                    }
                }
            }
            catch {}

            // The result is true only when a guide-line array was built; a snap without guide
            // lines, or an exception after the offsets changed, gives false.
            if (hor_lines != null || ver_lines !=null) return true; else return false;
        }

/// <summary>
/// Finds the distance from v to the closest value in the sorted list pos
/// </summary>
/// <param name="min_abs"></param>
/// <param name="min_d"></param>
/// <param name="pos"></param>
/// <param name="v"></param>
        private static void FindClosest(ref double min_abs, ref double min_d, ArrayList pos, int v)
        {
            // With more than two sorted values, a binary search narrows the range to two
            // neighbours. With two or fewer, each value is checked directly, and an empty list
            // leaves both refs unchanged.
            if (pos.Count > 2)
            {
                int low = 0, high=pos.Count-1;
                // The loop keeps low and high at least one apart and ends when they are adjacent,
                // with pos[low] < v <= pos[high] when v lies inside the range, or at the end pair
                // nearest v otherwise.
                while(low<(high-1))
                {
                    int mid = (low+high)/2;
                    if (v> (int)pos[mid])
                        low = mid;
                    else
                        high = mid;
                }
                // Now we are left by maximum with two adjacent numbers in pos array
                double diff_lower	= v - (int)pos[low];
                // Example: for pos = 100, 200, 300, 400 and v = 260, the search ends at low = 1
                // and high = 2, so diff_lower = 60 and diff_upper = -40, and -40 is chosen.
                double diff_upper	= v - (int)pos[high];
                double result_diff;
                // On a tie the upper neighbour is chosen, which gives a negative difference.
                if (Math.Abs(diff_lower) < Math.Abs(diff_upper))
                    result_diff	= diff_lower;
                else
                    result_diff	= diff_upper;

                // Only a strictly smaller distance replaces the current best, so an equal
                // candidate found earlier keeps precedence.
                if (Math.Abs(result_diff) < min_abs)
                {
                    min_d		= result_diff;
                    min_abs		= Math.Abs(min_d);
                }
            }
            else
                foreach (int cc in pos)
                {
                    // In this branch a tie also keeps the earlier value.
                    double dist = Math.Abs(v-cc);
                    if (dist < min_abs)	// linear search for the closest
                    {
                        min_abs		= dist;
                        min_d		= (v-cc);
                    }
                }
        }


        #endregion

        #region FT_libDB_2008.cpp    FT_libDB_2008_MOVE_LINE_PTS.IC:  _f12b1_ suite  (lines)

        /// <summary>
        /// Snaps a moved line to the connection points and line segments of the components and to the grid
        /// </summary>
        /// <param name="line"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="hor_lines"></param>
        /// <param name="ver_lines"></param>
        /// <returns></returns>
        public bool _f12b1_(_s16_ line,ref double offsetX,ref double offsetY, out _s16_[] hor_lines, out _s16_[] ver_lines, double gridSize, double snapDistance, out bool bothSnapped, _f119b_ snapMode )
        {
            // Unlike the component overload, distances here are plain drawing units with no
            // 1/10000 scaling. A line is moved only across its direction: a line with equal x gets
            // an x shift, and a line with equal y gets a y shift.
            hor_lines = null;
            ver_lines = null;

            // gridHits counts the axes snapped to the grid; both axes can be tested only when the
            // segment has equal x and equal y, as for a single point.
            int gridHits = 0;
            try
            {
                double grid_used = snapDistance;	// incoming snap distance
                if ((snapMode &  _f119b_.Grid) == _f119b_.Grid) grid_used = gridSize;


                double minDistX		= grid_used,		// init minimum distance to jump to
                                minDistY		= grid_used;		// init minimum distance to jump to
                double deltaX		= 0, deltaY = 0;

                // dx, min_y and max_y are taken in the frame shifted by -5.
                if (_cd2_._f1b01_(line._f189_.X , line.p2.X))	// calculate the x offset
                {
                    Dictionary<double, double>	lineMinY		= new Dictionary<double, double>();
                    Dictionary<double, double>  lineMaxY		= new Dictionary<double, double>();

                    double	dx		= line._f189_.X + offsetX-5,
                            min_y	= Math.Min(line._f189_.Y, line.p2.Y)-5,
                            max_y	= Math.Max(line._f189_.Y, line.p2.Y)-5;

                    // The first pass only lowers minDistX to the closest connector origin or
                    // vertical segment x. The <= keeps equal candidates, and deltaX is not set
                    // yet.
                    foreach (FTComponent comp in _f336_)
                    {

                        int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                        if (layer >= 0 && layer <=255)
                        if (Layers[layer] == null || Layers[layer].visible)
                            if (comp._f1579_ != 0)
                        {
                        double min_d_tmp;
                        // Connectors of all components on visible layers are used here, with no
                        // check of the connector's own visibility.
                        foreach (_ca3_ ac in comp)
                            if ((min_d_tmp	= Math.Abs(ac.Origin.X - dx)) <= minDistX)
                                minDistX	= min_d_tmp;

                        foreach (_ca3_ ac in comp)
                        if (ac.line != null)
                        foreach (_s16_ l in ac.line)
                        {
                            // The segment is moved by origin plus (5,5) for the _f1546_ test, then
                            // back by (-5,-5) before its x is compared with dx.
                            l.Offset(ac.Origin + new _s17_(5,5));	// offset the segment into the wire based reference frame


                            if ( _cd2_._f1b01_(l._f189_.X , l.p2.X ))
                            if (ac.line._f1546_(l._f189_.X))
                            {
                                l.Offset(-5,-5);
                                double wpx	= l._f189_.X;
                                if ((min_d_tmp	= Math.Abs(wpx - dx)) <= minDistX) minDistX	= min_d_tmp;
                            }


                        }

                        }
                    }

                   // The grid is measured in the unshifted frame: for line x 12.34, offset 0 and
                   // grid 5, rounded is 12.34, the index is 2 and raw_dist is 2.34, so deltaX
                   // becomes -2.34 and the line lands on 10.
                   if ((snapMode &  _f119b_.Grid)== _f119b_.Grid && grid_used >0)
                   {
                        double rounded	= dx + 5;
                        int gridIndex		= (int)(Math.Round(rounded / grid_used));
                        double raw_dist	= rounded - gridIndex*grid_used;
                        double abs_dist;
                        // The comparison is strict, so a connector or segment at exactly the same
                        // distance keeps minDistX, and in the second pass that candidate then
                        // replaces the grid delta.
                        if ((abs_dist = Math.Abs(raw_dist)) < minDistX)
                        {
                            gridHits++;
                            minDistX = abs_dist;
                            deltaX = -raw_dist;	// offset to the grid
                        }
                    }


                    // A shift is applied only for a candidate strictly inside the radius;
                    // otherwise offsetX stays as passed and no vertical guide lines are made.
                    if (minDistX < grid_used)
                    {
                        // The small tolerance lets the second pass, which recomputes distances
                        // from rounded values, still match the candidate that set minDistX.
                        minDistX+=0.000001;

                        // In the second pass, each connector origin or vertical segment within the
                        // minimum distance sets deltaX to its offset from dx, so when several
                        // qualify the last one visited wins. Each also records the y range of a
                        // guide line at its x.
                        foreach (FTComponent comp in _f336_)
                        {

                            int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                            if (layer >= 0 && layer <=255)
                            if (Layers[layer] == null || Layers[layer].visible)
                                if (comp._f1579_ != 0)
                            {

                            foreach (_ca3_ ac in comp)
                            {
                                // Rounding to 15 decimals makes nearly equal x values share one
                                // dictionary key.
                                double cpx = Math.Round(ac.Origin.X,15);
                                if (Math.Abs(cpx-dx) <= minDistX)	// connection point x coord is equal, or close to the line
                                {
                                    deltaX = cpx - dx;
                                    // Each guide line also spans the moved line's own y range,
                                    // because min_y and max_y take part in Math.Min and Math.Max.
                                    if (!lineMinY.ContainsKey(cpx) || ac.Origin.Y < (double)lineMinY[cpx])	// remember the minimal min_y for a x coordinate line
                                        lineMinY[cpx]		= Math.Min(min_y, ac.Origin.Y);
                                    if (!lineMaxY.ContainsKey(cpx) || ac.Origin.Y > (double)lineMaxY[cpx])	// remember the maximal max_y
                                        lineMaxY[cpx]		= Math.Max(max_y, ac.Origin.Y);
                                }
                            }



                            foreach (_ca3_ ac in comp)
                            if (ac.line != null)
                            foreach (_s16_ l in ac.line)
                            {
                                l.Offset(ac.Origin + new _s17_(5,5));	// offset the segment into the wire based reference frame

                                if ( _cd2_._f1b01_(l._f189_.X , l.p2.X ))
                                if (ac.line._f1546_(l._f189_.X))
                                {
                                    l.Offset(-5,-5);
                                    double local_px		= Math.Round(l._f189_.X,15);
                                    if (Math.Abs(local_px-dx) <= minDistX)
                                    {
                                        double miy = Math.Min(l._f189_.Y, l.p2.Y);
                                        double may = Math.Max(l._f189_.Y, l.p2.Y);

                                        deltaX = local_px - dx;

                                        if (!lineMinY.ContainsKey(local_px) || miy < (double)lineMinY[local_px])
                                            lineMinY[local_px]		= Math.Min(min_y, miy);
                                        if (!lineMaxY.ContainsKey(local_px) || may > (double)lineMaxY[local_px])
                                            lineMaxY[local_px]		= Math.Max(max_y, may);
                                    }
                                }
                            }

                            }
                        }


                        // The keys are x values in the -5 frame, and +5 on both ends brings the
                        // lines back to the unshifted frame.
                        if (lineMinY.Count > 0)
                        {
                            ver_lines = new _s16_[lineMinY.Count];
                            int ii = 0;
                            foreach(double k in lineMinY.Keys)
                            {
                                double	px		= (double)(k);
                                ver_lines[ii++]	= new _s16_(new PointD(px+5, (double)lineMinY[px]+5),new PointD(px+5, (double)lineMaxY[px]+5));
                            }
                        }

                        // deltaX keeps the grid correction unless a connector or segment within
                        // the tolerance replaced it.
                        offsetX			+=			deltaX;
                    }
                }



                // The y block mirrors the x block with x and y swapped. It reads only offsetY, so
                // the x result does not affect it.
                if (_cd2_._f1b01_(line._f189_.Y,line.p2.Y))	// calculate the y offset
                {
                    Dictionary<double, double>	lineMinX		= new Dictionary<double, double>();
                    Dictionary<double, double>  lineMaxX		= new Dictionary<double, double>();

                    double	dy		= line._f189_.Y + offsetY-5,
	                        min_x	= Math.Min(line._f189_.X, line.p2.X)-5,
	                        max_x	= Math.Max(line._f189_.X, line.p2.X)-5;

                    foreach (FTComponent comp in _f336_)
                    {

                        int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                        if (layer >= 0 && layer <=255)
                        if (Layers[layer] == null || Layers[layer].visible)
                        if (comp._f1579_ != 0)
                    {
                        double min_d_tmp;
                        foreach (_ca3_ ac in comp)
                        if ((min_d_tmp	= Math.Abs(ac.Origin.Y - dy)) <= minDistY)
                            minDistY	= min_d_tmp;


                    foreach (_ca3_ ac in comp)
                    if (ac.line != null)
                    foreach (_s16_ l in ac.line)
                    {
                        l.Offset(ac.Origin + new _s17_(5,5));		// offset the segment into the wire based reference frame

                        if ( _cd2_._f1b01_(l._f189_.Y , l.p2.Y ))
                        if (ac.line._f1547_(l._f189_.Y))
                        {
                            l.Offset(-5,-5);
                            double wpy	= l._f189_.Y;

                            if ((min_d_tmp	= Math.Abs(wpy - dy)) <= minDistY)
                                minDistY	= Math.Abs(wpy - dy);
                        }
                    }
                    }
                    }

                    if ((snapMode &  _f119b_.Grid)== _f119b_.Grid && grid_used >0)
                    {
                        double rounded			= dy + 5;
                        int gridIndex				= (int)(Math.Round(rounded / grid_used));
                        double raw_dist			= rounded - gridIndex*grid_used;
                        double abs_dist;
                        if ((abs_dist = Math.Abs(raw_dist)) < minDistY)
                        {
                            gridHits++;
                            minDistY = abs_dist;
                            deltaY = -raw_dist;	// offset to the grid
                        }
                    }

                    if (minDistY < grid_used)
                    {
                        // The same tolerance as on the x axis lets the second pass re-find the
                        // closest candidate.
                        minDistY+=0.000001;
                        foreach (FTComponent comp in _f336_)
                        {

                            int layer = comp._f17ce_ ? comp._f17ca_()._f1539_.layer : comp._f1539_.layer;
                            if (layer >= 0 && layer <=255)
                            if (Layers[layer] == null || Layers[layer].visible)
                                if (comp._f1579_ != 0)
                            {

                            foreach (_ca3_ ac in comp )
                            {
                                double cpy = Math.Round(ac.Origin.Y,15);
                                if (Math.Abs(cpy-dy) <= minDistY)
                                {
                                    deltaY = cpy - dy;
                                    if (!lineMinX.ContainsKey(cpy) || ac.Origin.X < (double)lineMinX[cpy])	// remember the minimal min_x for the line index
                                        lineMinX[cpy]		= Math.Min(min_x, ac.Origin.X);
                                    if (!lineMaxX.ContainsKey(cpy) || ac.Origin.X > (double)lineMaxX[cpy])	// remember the maximal max_x
                                        lineMaxX[cpy]		= Math.Max(max_x, ac.Origin.X);
                                }
                            }


                            foreach (_ca3_ ac in comp)
                            if (ac.line != null)
                            foreach (_s16_ l in ac.line)
                            {
                                l.Offset(ac.Origin + new _s17_(5,5));

                                if ( _cd2_._f1b01_(l._f189_.Y , l.p2.Y ))
                                if (ac.line._f1547_(l._f189_.Y))
                                {
                                    l.Offset(-5,-5);
                                    double local_py	= Math.Round(l._f189_.Y,15);

                                    if (Math.Abs(local_py-dy) <= minDistY)
                                    {
                                        deltaY = local_py - dy;
                                        double	segMinX		= Math.Min(l._f189_.X, l.p2.X),
                                                segMaxX		= Math.Max(l._f189_.X, l.p2.X);
                                        if (!lineMinX.ContainsKey(local_py) || segMinX < (double)lineMinX[local_py])	// remember the minimal min_x for the line index
                                            lineMinX[local_py]		= Math.Min(min_x, segMinX);
                                        if (!lineMaxX.ContainsKey(local_py) || segMaxX > (double)lineMaxX[local_py])	// remember the maximal max_x
                                            lineMaxX[local_py]		= Math.Max(max_x, segMaxX);
                                    }
                                }
                            }

                            }
                        }


                        // Each horizontal guide line spans the smallest to the largest x found at
                        // its y, including the moved line's own range, shifted by +5 on both ends.
                        if (lineMinX.Count > 0)
                        {
                            hor_lines = new _s16_[lineMinX.Count];
                            int ii	= 0;
                            foreach(double k in lineMinX.Keys)
                            {
                                double	py		= k;
                                hor_lines[ii++] = new _s16_(new PointD((double)lineMinX[py]+5, py+5), new PointD((double)lineMaxX[py]+5, py+5));
                            }
                        }
                        offsetY			+=			deltaY;
                    }
                }
            }
            catch {}

            // bothSnapped is true only when the grid won on both axes, which needs a degenerate
            // segment such as the one built by the point overload.
            bothSnapped	= (gridHits	> 1);

            // A grid snap alone also returns true, even when no guide lines were built.
            if (hor_lines != null || ver_lines !=null) return true; else return gridHits	> 0;
        }

        #endregion
        #region FT_libDB_2008.ic: MOVE_LINE_PTS.ic  _f12b1_    (double x, double y, double scale...)

        /// Snaps a single point given in view coordinates; scale converts them to drawing coordinates
        
        public bool _f12b1_(double x, double y, double scale,ref double offsetX,ref double offsetY, out _s16_[] hor_lines, out _s16_[] ver_lines, double gridSize, double snapDistance, out bool bothSnapped, _f119b_ snapMode)
        {
            // The view coordinates are divided by scale and snapped as a zero-length segment, so
            // both the equal-x and the equal-y branches run.
            PointD	pt = new PointD(x/scale,y/scale);
            bothSnapped = false;
            bool ret	= _f12b1_(new _s16_(pt,pt),ref offsetX,ref offsetY, out hor_lines, out ver_lines, gridSize, snapDistance, out bothSnapped, snapMode);

            // remove the fraction below the 1/10000 precision
            offsetX	-=	(x/scale*10000 - (int)(x/scale*10000))/10000;
            // (int) truncates toward zero, so for x/scale = 12.345678 the removed fraction is
            // 0.78/10000 = 0.000078; for a negative coordinate the fraction is negative and the
            // offset grows instead.
            offsetY	-=	(y/scale*10000 - (int)(y/scale*10000))/10000; 

            return ret;
        }

    #endregion

    #region FT_libDB_2008_MOVE_COMPS.ic: MOVE_COMPS.ic      more functions

        /// <summary>
        /// Stores a clone of the current state (deep or not, as requested) together with _f1190_ as
        /// pending_undo_data. If cloning or construction throws, pending_undo_data keeps its
        /// previous value.
        /// </summary>
        public void _f12c6_(bool deep_copy) {
            try {
                this.pending_undo_data = new _c70_(Clone(deep_copy, false, true), this._f1190_);
            } catch { }
        }

        /// <summary>
        /// Same as calling the overload with false.
        /// </summary>
        public void _f12c6_() {
            this._f12c6_(false);
        }


        /// <summary>
        /// For each component, calls _f1531_ on its _f1539_, then on each connector's line, if it
        /// has one, and on the connector itself. When _f152d_ reports AnimatedHighlighted before
        /// that call, _f152e_ is called with that same value right after _f1531_.
        /// </summary>
        public static void _f12c7_(_c60_<FTComponent> comps) {
            foreach (FTComponent comp in comps) {
                if (comp._f1539_._f152d_( FTComponent._c8e_._f152a_.AnimatedHighlighted))
                {
                    comp._f1539_._f1531_();
                    comp._f1539_._f152e_(FTComponent._c8e_._f152a_.AnimatedHighlighted);
                }
                else
                comp._f1539_._f1531_();
                foreach(_ca3_ ac in comp) {
                    if (ac.line != null)
                     ac.line._f1539_._f1531_();
                    ac._f1539_._f1531_();
                }
            }
        }

        /// <summary>
        /// Applies the static overload to every component in _f336_.
        /// </summary>
        public void _f12c7_() {
            _f12c7_( _f336_);
        }

        /// <summary>
        /// Calls _f15aa_ on the _f1539_ of every component in _f336_.
        /// </summary>
        public void _f12c8_() {
            foreach (FTComponent comp in _f336_)
                comp._f1539_._f15aa_();
        }

        /// <summary>
        /// Calls _f15ab_ on the _f1539_ of every component in _f336_.
        /// </summary>
        public void _f12c9_() {
            foreach (FTComponent comp in _f336_)
                comp._f1539_._f15ab_();
        }

        #endregion
    }
}
