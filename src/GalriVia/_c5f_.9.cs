/*
 * Reworks pin offsets and connector graphics for a collection of diagram components. One routine
 * qualifies a reference string with a name taken from p when the owning group differs from g.
 * Another makes two passes over the collection: the first calls _f17d8_ on qualifying components,
 * and the second regenerates each component's graphics with an all-true option set. The largest
 * routine moves each connected pin of _e67_ components 6 units according to the component's mode
 * and drags the attached line to follow. It rebuilds the component's first layer of short leader
 * lines only when that layer changed. Both long routines check the BackgroundWorker between
 * components and return null when cancellation is requested.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using GalriVia;
using System.Xml.XPath;

namespace GalriVia
{
    public partial class _c5f_
    {
        //#############################################################################
        private static String _f13b2_(_c5f_ g, _ce9_ p, FTComponent c, _c5f_ gn, String pinref)  {
            // When gn is set and is a different object from g, the result is "<name>.<pinref>",
            // with the name taken from p._f1bf4_._f1be1_(gn). Otherwise pinref comes back
            // unchanged, including when gn is null.
            if (gn != null && !ReferenceEquals(gn, g)) pinref = p._f1bf4_._f1be1_(gn) + "." + pinref;
            return ( pinref );
        }

        public static _c60_<FTComponent> _f13b3_( _c60_<FTComponent> d, System.ComponentModel.BackgroundWorker w)  {
           foreach (FTComponent a in d) {
              if (a._f1579_ == _c8a_._f1577_._e6a_ && a._f17bd_ != null ) a._f17d8_();
              // Cancellation is tested after each component, so a cancelled run returns null
              // although earlier components were already changed. A null worker skips the test.
              if (w!=null && w.CancellationPending) return(null);
           }

           FTComponent._c8e_._c90_._c91_ e = new FTComponent._c8e_._c90_._c91_( true, true, true, true, true, true, true );
           // The first pass finishes over every component before this one starts, so regeneration
           // sees the results of _f17d8_.
           foreach (FTComponent f in d) {
              f._f1539_._f15dc_( f._f1539_._f1290_(e) );
              if (w!=null && w.CancellationPending) return(null);
           }

           return( d );
        }

        //-----------------------------------------------------
        private static bool _f13b5_(double ax1, double bx1, double ax2, double bx2 )
        {
           // Orders each value pair low to high: the first range comes from ax1 and bx1, the
           // second from ax2 and bx2.
           double amin = ax1<bx1 ? ax1 : bx1;
           double amax = ax1>bx1 ? ax1 : bx1;
           double bmin = ax2<bx2 ? ax2 : bx2;
           double bmax = ax2>bx2 ? ax2 : bx2;
           // The ranges count as overlapping only with more than 3 units in common. For [0,10] and
           // [8,20], amax 10 <= bmin+3 = 11 gives false, while [0,10] and [5,20] gives true.
           if (amax <= bmin+3d || amin >= bmax-3d) return( false );
           return( true );
        }

        //---------------------------------------------------
        public static _c60_<FTComponent> _f13d8_( _c60_<FTComponent> d, out bool r, System.ComponentModel.BackgroundWorker w)
        {
           // r becomes true once any pin offset or attached line is moved. It keeps that value
           // even when the method later returns null on cancellation or leaves through the catch.
           r = false;
           List<FTComponent._c8e_._c90_._s20_> iorders = new List<FTComponent._c8e_._c90_._s20_>(2);
           // 2 = max ports and connections in end items
           try
           {
           foreach (FTComponent c in d) { // item level
              if ( w!=null && w.CancellationPending ) return(null);
              // Only components whose _f1579_ equals _e67_ are reworked, and the others pass
              // through untouched. iorders is emptied so that each component's layer comparison
              // sees only its own lines.
              if ( c._f1579_ == _c8a_._f1577_._e67_ ) {
                 iorders.Clear();

                 foreach (_ca3_ l in c) { // Port and Connection level
                    int xo =  ( int )Math.Round( c._f1539_.center.X );
                    int yo =  ( int )Math.Round( c._f1539_.center.Y );
                    PointD ox = l._f1539_._f1850_;
                    // The saved offset is kept in ox and reset to zero, so the checks below start
                    // from the bare position.
                    l._f1539_._f1850_ = new PointD(0,0); // to have exact position generated here
                    if ( l.connection==null ) {
                       // A pin without a connection keeps the zero offset. r is flagged when
                       // _cd2_._f1b01_ reports false for the old and new offsets.
                       if ( _cd2_._f1b01_( ox, l._f1539_._f1850_ ) == false ) r = true; // End only: automatical repositioned (pin in component)

                    } else {
                       PointD np = l._f1860_();
                       int x = (int)Math.Round( np.X );
                       int y = (int)Math.Round( np.Y ); // convert to int
                       double ax1=0, ax2=0, bx1=0, bx2=0;
                       // Adding the old offset back tests where the pin sat before the reset. With
                       // xo = 100 and ox.X = 0, x = 94 gives a distance of 6 and is reworked,
                       // while x = 95 gives 5 and the pin stays at (0,0).
                       if ( Math.Abs( x+ox.X-xo )>= 6 || Math.Abs( y+ox.Y-yo )>=6  ) {
                          // Each direction mode moves the pin 6 units toward the side where the
                          // connection point lies and stores leader-line values in ax1, bx1, bx2
                          // and ax2. A point level with the centre on the tested axis matches none
                          // of these rules.
                          FTComponent._c8e_._f15bc_ mode = c._f1539_._f9ca_;

                          if ( mode== FTComponent._c8e_._f15bc_.SNW && x< xo ) { l._f1539_._f1850_.X=-6; bx1= 6; bx2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.SNE && x> xo ) { l._f1539_._f1850_.X= 6; bx1= 6; bx2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.SWE && x> xo ) { l._f1539_._f1850_.X= 6; bx1= 6; bx2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.SEW && x< xo ) { l._f1539_._f1850_.X=-6; bx1= 6; bx2=-6; }

                          if ( mode== FTComponent._c8e_._f15bc_.NSW && x< xo ) { l._f1539_._f1850_.X=-6; bx1=-6; bx2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.NSE && x> xo ) { l._f1539_._f1850_.X= 6; bx1=-6; bx2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.NWE && x> xo ) { l._f1539_._f1850_.X= 6; bx1=-6; bx2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.NEW && x< xo ) { l._f1539_._f1850_.X=-6; bx1=-6; bx2=-6; }

                          if ( mode== FTComponent._c8e_._f15bc_.WES && y> yo ) { l._f1539_._f1850_.Y= 6; ax1=-6; ax2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.WEN && y< yo ) { l._f1539_._f1850_.Y=-6; ax1=-6; ax2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.WSN && y< yo ) { l._f1539_._f1850_.Y=-6; ax1=-6; ax2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.WNS && y> yo ) { l._f1539_._f1850_.Y= 6; ax1=-6; ax2= 6; }

                          if ( mode== FTComponent._c8e_._f15bc_.EWS && y> yo ) { l._f1539_._f1850_.Y= 6; ax1= 6; ax2= 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.EWN && y< yo ) { l._f1539_._f1850_.Y=-6; ax1= 6; ax2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.ESN && y< yo ) { l._f1539_._f1850_.Y=-6; ax1= 6; ax2=-6; }
                          if ( mode== FTComponent._c8e_._f15bc_.ENS && y> yo ) { l._f1539_._f1850_.Y= 6; ax1= 6; ax2= 6; }

                          // The INT modes move the offset along one axis only and leave all four
                          // line values at 0.
                          if ( mode== FTComponent._c8e_._f15bc_.INTL || mode== FTComponent._c8e_._f15bc_.INTR ) if ( x< xo ) l._f1539_._f1850_.X=-6;
                          if ( mode== FTComponent._c8e_._f15bc_.INTL || mode== FTComponent._c8e_._f15bc_.INTR ) if ( x> xo ) l._f1539_._f1850_.X= 6;
                          if ( mode== FTComponent._c8e_._f15bc_.INTT || mode== FTComponent._c8e_._f15bc_.INTB ) if ( y< yo ) l._f1539_._f1850_.Y=-6;
                          if ( mode== FTComponent._c8e_._f15bc_.INTT || mode== FTComponent._c8e_._f15bc_.INTB ) if ( y> yo ) l._f1539_._f1850_.Y= 6;

                          // BRS and BRN move X by the side of x and set Y to +6 or -6 whenever y
                          // differs from yo. BRE and BRW do the same with the axes swapped.
                          if ( mode== FTComponent._c8e_._f15bc_.BRS ) { if ( x< xo ) { l._f1539_._f1850_.X=-6; ax1=-6; ax2= 6; } if ( x> xo ) { l._f1539_._f1850_.X= 6; ax1= 6; ax2= 6; } if ( y>yo || y<yo ) l._f1539_._f1850_.Y = 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.BRN ) { if ( x< xo ) { l._f1539_._f1850_.X=-6; ax1=-6; ax2=-6; } if ( x> xo ) { l._f1539_._f1850_.X= 6; ax1= 6; ax2=-6; } if ( y>yo || y<yo ) l._f1539_._f1850_.Y =-6; }

                          if ( mode== FTComponent._c8e_._f15bc_.BRE ) { if ( y< yo ) { l._f1539_._f1850_.Y=-6; bx1=-6; bx2= 6; } if ( y> yo ) { l._f1539_._f1850_.Y= 6; bx1= 6; bx2= 6; } if ( x>xo || x<xo ) l._f1539_._f1850_.X = 6; }
                          if ( mode== FTComponent._c8e_._f15bc_.BRW ) { if ( y< yo ) { l._f1539_._f1850_.Y=-6; bx1=-6; bx2=-6; } if ( y> yo ) { l._f1539_._f1850_.Y= 6; bx1= 6; bx2=-6; } if ( x>xo || x<xo ) l._f1539_._f1850_.X =-6; }

                          // When _cd2_._f1b02_ rejects any of the four values, a line without caps
                          // is added from them, passed in the order ax1, bx1, bx2, ax2.
                          if ( !_cd2_._f1b02_( bx1 ) || !_cd2_._f1b02_( bx2 ) || !_cd2_._f1b02_( ax1 ) || !_cd2_._f1b02_( ax2 ) ) {
                              FTComponent._c8e_._c90_._s20_ order = new FTComponent._c8e_._c90_._s20_();
                              order.AddLine( ax1, bx1, bx2, ax2, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
                              iorders.Add( order );
                          } else if ( mode== FTComponent._c8e_._f15bc_.INTL || mode== FTComponent._c8e_._f15bc_.INTR || mode== FTComponent._c8e_._f15bc_.INTT || mode== FTComponent._c8e_._f15bc_.INTB ) {
                             // For the INT modes, each mode sets two of the values here and adds a
                             // line ending in an arrow cap.
                             if ( mode== FTComponent._c8e_._f15bc_.INTL ) { ax1= 6; bx2=-6; }
                             if ( mode== FTComponent._c8e_._f15bc_.INTR ) { ax1=-6; bx2= 6; }
                             if ( mode== FTComponent._c8e_._f15bc_.INTT ) { bx1= 6; ax2=-6; }
                             if ( mode== FTComponent._c8e_._f15bc_.INTB ) { bx1=-6; ax2= 6; }
                             FTComponent._c8e_._c90_._s20_ order = new FTComponent._c8e_._c90_._s20_();
                             order.AddLine( ax1, bx1, bx2, ax2, _c81_._f1487_, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_ARROW3);
                             iorders.Add( order );
                          }
                       }
                       // When the offset moved, the attached geometry is shifted by the difference
                       // between the old and new offsets. For example, ox = (0,0) with a new
                       // offset of (6,0) gives mx = -6.
                       if ( _cd2_._f1b01_( ox, l._f1539_._f1850_ ) == false ) { // floating over line
                          double mx = ox.X - l._f1539_._f1850_.X;
                          double my = ox.Y - l._f1539_._f1850_.Y;
                          if (l.line != null) {
                              // Point 0 stays in place and every later point moves by (mx, my),
                              // after which _f1553_ is called on the line.
                              for( int u=1; u<l.line._f1539_.point.Count; u++ ) l.line._f1539_.point[u] = new PointD( l.line._f1539_.point[u].X + mx, l.line._f1539_.point[u].Y + my);
                              l.line._f1553_();
                          } else {
                              // Without l.line, only the last point of the connection's line
                              // moves, and in the opposite direction (-mx, -my). In the example
                              // above that is +6 in X.
                              int k = l.connection.line._f1539_.point.Count - 1;

                              l.connection.line._f1539_.point[k] = new PointD( l.connection.line._f1539_.point[k].X - mx, l.connection.line._f1539_.point[k].Y - my);
                              l.connection.line._f1553_();
                          }
                          r = true;
                       }
                    }
                 }
                 bool is_diff = false;
                 int count = c._f1539_.Layers[0]._f16ef_;
                 // The layer counts as changed when its line count differs, or when any pair
                 // compared by index fails _cd2_._f1af7_.
                 if ( iorders.Count != count ) is_diff = true; else
                          { for( int ui=0; ui<iorders.Count; ui++ )
                              if ( _cd2_._f1af7_( iorders[ui], c._f1539_.Layers[0]._f16f1_[ui] ) == false ) { is_diff = true; break; } }

                 if ( is_diff ) {
                    // An empty list clears the layer through _f16f2_ instead of setting it.
                    if ( iorders.Count > 0 ) c._f1539_.Layers[0]._f16f5_( iorders ); else c._f1539_.Layers[0]._f16f2_();
                    c._f11ef_(); // Force to reload data
                 }
              }
           }
           }
           catch {

           }
           // The catch swallows any exception from the loop, so d comes back with the changes made
           // before the failure and r as it stood.
           return( d);
        }

    }
}
