/*
 * Gives a component its dimension value text and keeps that text's content and box in step. It
 * also manages the component's parameter list, its connection points and its related components,
 * and defines the nested primitive class that holds geometry, layers and text. _f183c_ builds the
 * value text only when nothing is found under "~DimensionValueString" and registers it there.
 * _f1828_ later formats the value into that same key and refits the text box through the
 * primitive's _f15cb_. Connection points are reached by enumerating the component itself, and most
 * lookups, counts and state changes walk that enumeration. The primitive keeps a before-move
 * snapshot: _f15aa_ copies the live geometry aside, _f15ab_ writes it back, and _f15d9_ reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using static GalriVia._c8a_;

namespace GalriVia
{
    public partial class FTComponent : _c8a_, IEnumerable
    {
        /// <summary>
        /// Holder of two numeric fields that start at zero; Clone with new_id gives the copy a
        /// fresh instance instead of sharing this one.
        /// </summary>
        public class _c8d_
        {
            public long _f1587_ = 0;
            public double _f1588_ = 0;
        }

        /// <summary>
        /// Returns the value text for this dimension, building it only when the lookup under
        /// "~DimensionValueString" finds nothing. The new text has font height _f1b8_ and is placed
        /// beside the dimension's center, on the side that its drawing and vertical scale point to.
        /// </summary>
        public FTComponent _f183c_( double _f1b8_ )
        {
            // The new text is registered under this same key further down, so a second call
            // returns the text from the first call instead of adding another.
            FTComponent dim_text = _f1526_( "~DimensionValueString" );

            if( dim_text != null )
                return dim_text;

            double center_x = _f1539_.origin.X + _f1539_.extent.Width / 2.0;
            double center_y = _f1539_.origin.Y + _f1539_.extent.Height / 2.0;
            // Sign of the vertical scale: 1, -1, or 0 for a zero scale, which cancels every
            // direction-dependent offset below.
            double direction = Math.Sign( _f1539_._f17c_ );
            double offset_x = 0.0;
            double offset_y = 0.0;

            if( _f1539_.Layers != null && _f1539_.Layers.Length > 0 )
            {
                // The third primitive of the first layer decides the placement: a line gives a
                // vertical offset, and anything else is read as an arc.
                _c8e_._c90_._s20_[] prims = _f1539_.Layers[0]._f16f1_;

                if( prims[2]._f1620_ == _c8e_._c90_._s20_._f1619_.Line )
                {
                    // For a line the text sits at its y1 height, and a negative y1 also flips
                    // direction, which moves the extra two-thirds-height offset to the other side.
                    offset_y = prims[2].y1 * direction;

                    if( prims.Length > 2 && prims[2].y1 < 0.0 )
                        direction *= -1.0;
                }
                else
                {
                    // Midpoint angle from start (_f12b0_) and end; when the start is not below the
                    // end the span wraps past 360. For example, start 350 and end 10 give
                    // (350+10+360)/2 = 360, while 30 and 90 give 60.
                    double mid_angle = ( prims[2]._f12b0_ < prims[2].end ? prims[2]._f12b0_ + prims[2].end : prims[2]._f12b0_ + prims[2].end + 360.0 ) / 2.0;
                    PointD mid = prims[2]._f167f_( mid_angle, 1.0, 1.0 );
                    offset_y = ( mid.Y + prims[2].y1 ) * direction;
                    // offset_y * direction equals (mid.Y + y1) times direction squared, so for a
                    // nonzero direction this flips it exactly when mid.Y + y1 is negative.
                    direction *= Math.Sign( offset_y * direction );
                    offset_x = mid.X + prims[2].x1;
                }
            }

            dim_text = new FTComponent( _c8a_._f1577_.Text );
            _c8e_._f15b8_ horizontal = _c8e_._f15b8_.Center;
            _c8e_._f15b9_ vertical = _c8e_._f15b9_.Center;
            // Vertical placement adds two thirds of the text height in the chosen direction and
            // subtracts height/2.6. Height 3.9 with direction 1 adds 2.6 - 1.5 = 1.1 to the
            // center's y plus offset.
            dim_text._f1539_.origin = new PointD( center_x + offset_x, center_y + offset_y + _f1b8_ * 2.0 / 3.0 * direction - _f1b8_ / 2.6 );
            // _f1828_ with update_dim_text later resizes this box to the formatted value through
            // _f15cb_.
            dim_text._f1539_.extent.Width = 10.0;
            dim_text._f1539_.extent.Height = 10.0;
            dim_text._f1539_.layer = _f1539_.layer;

            // The single text line is this designation joined to the parameter key.
            string[] lines = new string[] { designation + ".~DimensionValueString" };
            dim_text._f1539_._f172f_ = new _c8e_._c8f_( lines, "Arial", _f1b8_, FontStyle.Regular, 0.0, Color.Black, horizontal, vertical, _c8e_._c8f_._f15fe_._e86_ );

            // Registered under the same key that the lookup above and _f1828_ use.
            _f183b_( "~DimensionValueString", dim_text );
            // _f1795_ receives this component's rotation and the center computed above, after the
            // origin has been set.
            dim_text._f1795_( _f1539_.rotation, center_x, center_y, false );

            return dim_text;
        }

        /// <summary>
        /// Writes the dimension's value (scaled, with its decimals and, when shown, its unit) into
        /// "~DimensionValueString" and, if asked, into the value text linked there.
        /// </summary>
        public void _f1828_(bool update_dim_text)
        {
            string dim_str = "?";
            double scale = 1.0;
            try
            {
                // Commas become dots and parsing is culture-invariant, so "1,5" and "1.5" both
                // give 1.5; a null or unparsable scale throws and lands in the catch.
                scale = Double.Parse(_f12ef_("~DimensionScale").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                string dec = _f12ef_("~DimensionDecimals");
                string unit = _f12ef_("~DimensionUnit");
                // dec is spliced into the format as the fixed-point precision: with dec "2" the
                // format is {0:F2}, and a raw value 12.3456 at scale 1 gives "12.35".
                dim_str = String.Format("{0:F" + dec + "}", _f1825_(false, unit) * scale, 0);
                // Only presence matters: any non-null ~ShowUnit value appends a space and the
                // unit.
                if (_f12ef_("~ShowUnit") != null)
                    dim_str += " " + unit;
                _f1521_("~DimensionValueString", dim_str, "");
            }
            catch (Exception e)
            {
                // dim_str is reset here because the failure may come after it was already
                // formatted, so both the parameter and the text below show "?".
                _f1521_("~DimensionValueString", (dim_str = "?"), "");
            }
            if (update_dim_text)
            {
                // Only the text found under this key is updated; without it, only the parameter
                // changes.
                FTComponent txt_comp = _f1526_("~DimensionValueString");
                if (txt_comp != null && txt_comp._f1539_._f172f_ != null)
                {
                    txt_comp._f1539_._f172f_._f12fc_ = new string[] { dim_str }; 
                    // The box is fitted to the new text about its anchor.
                    txt_comp._f1539_._f15cb_();
                }
            }
        }

        /// <summary>
        /// Removes the first parameter whose name matches exactly and returns true. Returning right
        /// after Remove keeps the foreach from advancing over the changed list, which would throw.
        /// </summary>
        public bool _f1522_( string name_str )
        {
            if( _f1838_ != null )
            {
                foreach( _c97_ param in _f1838_ )
                    if( param.name == name_str )
                    {
                        _f1838_.Remove( param );
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// Removes every parameter whose _f17b9_ flag is set and reports whether any were removed.
        /// </summary>
        public bool _f1523_()
        {
            bool removed_any = false;

            if( _f1838_ != null )
            {
                bool removed = false;

                // A List cannot change under a running foreach, so each removal breaks out and the
                // scan starts over. The loop ends when a full pass finds nothing, so n flagged
                // items cost n + 1 passes.
                do
                {
                    removed = false;

                    foreach( _c97_ param in _f1838_ )
                        if( param._f17b9_ )
                        {
                            _f1838_.Remove( param );
                            removed_any = removed = true;
                            break;
                        }
                }
                while( removed );
            }

            return removed_any;
        }

        /// <summary>
        /// Sets the state on this primitive and passes it to the same related components that
        /// _f183e_ collects: _f150e_, each parameter's _f17b8_ and each connection's _f1854_.
        /// </summary>
        public void _f153a_( _c8e_.State new_state )
        {
            _f1539_.state = new_state;

            if( _f150e_ != null )
                _f150e_._f17da_( new_state );

            foreach( _c97_ param in _f17e4_ )
                if( param._f17b8_ != null )
                    param._f17b8_._f1539_.state = new_state;

            // Enumerating this component yields its connection points, as in the other loops of
            // this class.
            foreach( _ca3_ con in this )
                if( con._f1854_ != null )
                    con._f1854_._f17da_( new_state );
        }

        /// <summary>
        /// Collects the directly related components in a fixed order: _f150e_ first, then the
        /// parameter-linked ones, then those behind connection points.
        /// </summary>
        public _c5f_._c60_<FTComponent> _f183e_()
        {
            _c5f_._c60_<FTComponent> related = new _c5f_._c60_<FTComponent>();

            if( _f150e_ != null )
                related.Add( _f150e_ );

            foreach( _c97_ param in _f17e4_ )
                if( param._f17b8_ != null )
                    related.Add( param._f17b8_ );

            foreach( _ca3_ con in this )
                if( con._f1854_ != null )
                    related.Add( con._f1854_ );

            return related;
        }

        /// <summary>
        /// Builds the same collection as _f183e_, then appends the full result of each child in
        /// _f17bd_. This flattens a tree of children depth-first, after the parent's own links.
        /// </summary>
        public _c5f_._c60_<FTComponent> _f183f_()
        {
            _c5f_._c60_<FTComponent> related = new _c5f_._c60_<FTComponent>();

            if( _f150e_ != null )
                related.Add( _f150e_ );

            foreach( _c97_ param in _f17e4_ )
                if( param._f17b8_ != null )
                    related.Add( param._f17b8_ );

            foreach( _ca3_ con in this )
                if( con._f1854_ != null )
                    related.Add( con._f1854_ );

            if( _f17bd_ != null )
            {
                foreach( FTComponent child in _f17bd_ )
                    related.AddRange( child._f183f_() );
            }

            return related;
        }

        /// <summary>
        /// A shallow copy comes first, then deep copies of selected members; whatever is not
        /// explicitly cloned stays shared with the original.
        /// </summary>
        public FTComponent Clone( bool copy_primitives, bool new_id, bool copy_params )
        {
            FTComponent copy = (FTComponent) MemberwiseClone();

            // With new_id the copy gets an ID from _c81_._f14c5_. If the original has a _c8d_, the
            // copy also gets a fresh one with both fields at zero.
            if( new_id )
            {
                copy.ID = _c81_._f14c5_;

                if( _f1589_ != null )
                    copy._f1589_ = new _c8d_();
            }

            // _f17f6_ and the primitive are always replaced by their Clone results, and
            // copy_primitives and new_id are passed on to the primitive's Clone.
            copy._f17f6_ = _f17f6_.Clone();
            copy._f1539_ = _f1539_.Clone( copy_primitives, new_id );

            // Without copy_params, the parameter containers and _f1838_ keep pointing at the
            // original's objects after MemberwiseClone.
            if( copy_params )
            {
                copy._f150d_ = _f150d_.Clone( new_id );
                copy._f182f_ = _f182f_.Clone();

                if( _e68_ != null )
                    copy._e68_ = _e68_.Clone();

                if( _e69_ != null )
                    copy._e69_ = _e69_.Clone();

                if( _e70_ != null )
                    copy._e70_ = _e70_.Clone();

                if( _e6f_ != null )
                    copy._e6f_ = _e6f_.Clone();

                if( _f1838_ != null )
                {
                    // A new list is filled with per-item clones, so adding or removing parameters
                    // on the copy does not touch the original's list.
                    copy._f1838_ = new List<_c97_>( _f1838_.Count );

                    foreach( _c97_ param in _f1838_ )
                        copy._f1838_.Add( param.Clone( new_id ) );
                }

                if( _f1830_ != null )
                    copy._f1830_ = _f1830_.Clone();
            }

            // Links the pair both ways through _f1574_, which also overwrites the original's own
            // _f1574_.
            _f1574_ = copy;
            copy._f1574_ = this;

            // Connection points reached through the copy are set to name the copy as their
            // component.
            foreach( _ca3_ con in copy )
                con.component = copy;

            return copy;
        }

        /// <summary>
        /// Number of connection points, found by a full enumeration on each read.
        /// </summary>
        public int _f1840_
        {
            get
            {
                int count = 0;

                foreach( _ca3_ con in this )
                    count++;

                return count;
            }
        }

        /// <summary>
        /// Counts connection points whose _f102f_ equals con_type.
        /// </summary>
        public int _f1841_( _c8a_._f1578_ con_type )
        {
            int count = 0;

            foreach( _ca3_ con in this )
                if( con._f102f_ == con_type )
                    count++;

            return count;
        }

        /// <summary>
        /// Adds con to layer only when layer is one of this primitive's own layers and that layer's
        /// _f16fb_ accepts it, and then binds con to this component. Any exception, such as a null
        /// Layers array, is swallowed and reported as false.
        /// </summary>
        public bool _f16fb_( _c8e_._c90_ layer, _ca3_ con )
        {
            try
            {
                // The object casts force a reference comparison, so an equal but distinct layer
                // does not match.
                foreach( _c8e_._c90_ own_layer in _f1539_.Layers )
                    if( (object) own_layer == (object) layer && layer._f16fb_( con ) )
                    {
                        con.component = this;
                        return true;
                    }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Detaches con from its layer's connection array. It returns false only if an exception
        /// occurs, and true even when con was not in the array.
        /// </summary>
        public bool _f1842_( _ca3_ con )
        {
            try
            {
                _c8e_._c90_ layer = con.layer;

                // The partner's back-link is cleared before the layer is touched, so it is already
                // gone even if the array update then fails.
                if( con.connection != null )
                    con.connection.connection = null;

                if( layer._f16d5_ != null )
                {
                    // The array is rebuilt without the first occurrence of con. An empty result is
                    // stored as null, the form that other code checks with _f16d5_ != null.
                    List<_ca3_> remaining = new List<_ca3_>( layer._f16d5_.Length );
                    remaining.AddRange( layer._f16d5_ );
                    remaining.Remove( con );

                    if( remaining.Count == 0 )
                        layer._f16d5_ = null;
                    else
                    {
                        layer._f16d5_ = new _ca3_[remaining.Count];
                        remaining.CopyTo( layer._f16d5_ );
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// First connection point with _f185b_ set, or null.
        /// </summary>
        public _ca3_ _f1843_()
        {
            foreach( _ca3_ con in this )
                if( con._f185b_ )
                    return con;

            return null;
        }

        public List<_ca3_> _f1844_()
        {
            List<_ca3_> cons = new List<_ca3_>();

            foreach( _ca3_ con in this )
                if( con._f185b_ )
                    cons.Add( con );

            return cons;
        }

        /// <summary>
        /// All connection points that currently have a partner connection.
        /// </summary>
        public List<_ca3_> _f1845_()
        {
            List<_ca3_> cons = new List<_ca3_>();

            foreach( _ca3_ con in this )
                if( con.connection != null )
                    cons.Add( con );

            return cons;
        }

        /// <summary>
        /// Lists connection points sorted by _c5f_._c73_, leaving out those whose _f1853_ has
        /// _f184c_ set unless list_also_virtual_inherited_cons is true.
        /// </summary>
        public _ca3_[] _f1846_( bool list_also_virtual_inherited_cons, bool normal_position )
        {
            double saved_rotation = _f1539_.rotation;
            double saved_scale_x = _f1539_._f17b_;
            double saved_scale_y = _f1539_._f17c_;

            // With normal_position, rotation is zeroed and both scales are set to 1 while listing
            // and sorting, so any geometry the comparer reads is unturned and unscaled. The saved
            // values are written back afterwards.
            if( normal_position )
            {
                _f1539_.rotation = 0.0;
                _f1539_._f17b_ = _f1539_._f17c_ = 1.0;
            }

            List<_ca3_> cons = new List<_ca3_>();

            // An exception is swallowed; the restore below still runs, and whatever was collected,
            // possibly unsorted, is returned.
            try
            {
                foreach( _ca3_ con in this )
                    if( list_also_virtual_inherited_cons || con._f1853_ == null || !con._f1853_._f184c_ )
                        cons.Add( con );

                cons.Sort( (IComparer<_ca3_>) new _c5f_._c73_() );
            }
            catch
            {
            }

            if( normal_position )
            {
                _f1539_.rotation = saved_rotation;
                _f1539_._f17b_ = saved_scale_x;
                _f1539_._f17c_ = saved_scale_y;
            }

            return cons.ToArray();
        }

        /// <summary>
        /// Finds a connection by a "layer.connection" name. It needs exactly one dot, so "A.B.C" or
        /// "AB" return null, and both parts are compared case-sensitively.
        /// </summary>
        public _ca3_ _f1847_( string name )
        {
            string[] parts = name.Split( '.' );

            if( parts.Length == 2 )
            {
                string layer_name = parts[0];
                string con_name = parts[1];

                foreach( _c8e_._c90_ layer in _f1539_.Layers )
                    if( layer._f16d5_ != null && layer.name == layer_name )
                    {
                        foreach( _ca3_ con in layer._f16d5_ )
                            if( con.name == con_name )
                                return con;
                    }
            }

            return null;
        }

        /// <summary>
        /// First connection point whose _f1859_ equals the argument, by ordinal string equality.
        /// </summary>
        public _ca3_ _f1849_( string _f1772_ )
        {
            foreach( _ca3_ con in this )
                if( con._f1859_ == _f1772_ )
                    return con;

            return null;
        }

        /// <summary>
        /// First connection point whose _f1853_ has _f184c_ set, the kind that _f1846_ can leave
        /// out.
        /// </summary>
        public _ca3_ _f184a_()
        {
            foreach( _ca3_ con in this )
                if( con._f1853_ != null && con._f1853_._f184c_ )
                    return con;

            return null;
        }

#region class _c8e_ - single primitive
        public partial class _c8e_  // one primitive
        {
            public const int _f15b3_ = 18;

            /// <summary>
            /// Horizontal and vertical scale factors; _f15cb_ and _f15d7_ size the box with them,
            /// and _f15d7_ uses only their magnitude.
            /// </summary>
            public double _f17b_ = 1;
            public double _f17c_ = 1;
            /// <summary>
            /// Snapshot of the two scale factors, taken by _f15aa_ and restored by _f15ab_.
            /// </summary>
            public double _f15ae_ = 1;
            public double _f15af_ = 1;

            public ArrayList _f15a4_;  // segment drawings for pipe - other components (attached to parent)
            /// <summary>
            /// Parent primitive; _f15a8_ follows these links to the top.
            /// </summary>
            public _c8e_ _f15a5_;

            public PointD origin;  // upper-left
            /// <summary>
            /// Snapshot of origin and extent, kept for _f15ab_ and _f15d9_; _f15d1_ scales it along
            /// with the live values.
            /// </summary>
            public PointD _f15a6_;
            public _s17_ extent;
            public _s17_ _f15a7_;

            /// <summary>
            /// Last bounds computed by _f15da_ or stored by _f15dc_.
            /// </summary>
            _s18_ _f15ac_;

            public _c5f_._c69_ _e73_;

            public List<string> _f15ad_;

            public double rotation = 0; // in radians
            /// <summary>
            /// Rotation snapshot for _f15ab_.
            /// </summary>
            public double _f15b0_ = 0;
            public Color color = Color.Transparent;

            public bool _f15b2_ = false; // TRUE only when moving/reposition done with mouse

            public FTComponent._c8e_.State state;
            /// <summary>
            /// State snapshot written by _f15aa_.
            /// </summary>
            public FTComponent._c8e_.State _f1529_;

            FTComponent._c8e_._f15b4_ _f15b5_;

            public int _f15b7_ = 0;

            public FTComponent._c8e_._f15bc_ _f9ca_;

            /// <summary>
            /// Bit set that _f152d_ through _f1531_ test and change.
            /// </summary>
            private int _f152c_;

            /// <summary>
            /// The constructor starts this as an empty array, but the layer methods also accept
            /// null.
            /// </summary>
            public FTComponent._c8e_._c90_[] Layers;

            /// <summary>
            /// Text object; when it is set, _f15cb_ refits the box to it and _f15d6_ leaves the
            /// primitive unchanged.
            /// </summary>
            public FTComponent._c8e_._c8f_ _f172f_;

            public bool visible = true;
            public bool _f15b1_ = true; // related drawings (caused by connection elements)
            public int layer = 1; // for display
            public _f15ba_ _f15bb_ = _f15ba_.Symbols;

            public _c8e_()
            {
                Layers = new FTComponent._c8e_._c90_[0];
            }

            /// <summary>
            /// Returns the topmost primitive by following _f15a5_ recursively, or this one when it
            /// has no parent.
            /// </summary>
            public _c8e_ _f15a8_()
            {
                if( _f15a5_ == null )
                    return this;

                return _f15a5_._f15a8_();
            }

            /// <summary>
            /// Center of the live box, ignoring scale and rotation.
            /// </summary>
            public PointD center
            {
                get
                {
                    return new PointD( origin.X + extent.Width / 2.0, origin.Y + extent.Height / 2.0 );
                }
            }

            /// <summary>
            /// Center of the snapshot box.
            /// </summary>
            public PointD _f15a9_
            {
                get
                {
                    return new PointD( _f15a6_.X + _f15a7_.Width / 2.0, _f15a6_.Y + _f15a7_.Height / 2.0 );
                }
            }

            /// <summary>
            /// Appends a new named layer by copying into an array one longer, so each call copies
            /// all existing layers; a null Layers becomes a one-element array.
            /// </summary>
            public FTComponent._c8e_._c90_ _f15d0_(string name)
            {
                _c8e_._c90_ new_layer = new _c8e_._c90_();
                new_layer.name = name;

                if (Layers == null)
                {
                    Layers = new _c8e_._c90_[1];
                    Layers[0] = new_layer;
                }
                else
                {
                    _c8e_._c90_[] extended = new _c8e_._c90_[Layers.Length + 1];
                    Layers.CopyTo(extended, 0);
                    Layers = extended;
                    Layers[Layers.Length - 1] = new_layer;
                }

                return new_layer;
            }

            /// <summary>
            /// Snapshot taken before a move. It copies the live geometry and state into their
            /// paired fields, and saves each layer's reference point and each connection's state.
            /// It also saves each attached line's points and state and then calls _f1573_ on that
            /// line.
            /// </summary>
            public void _f15aa_()
            {
                _f15a6_ = origin;
                _f15a7_ = extent;
                _f15ae_ = _f17b_;
                _f15af_ = _f17c_;
                _f1529_ = state;
                _f15b0_ = rotation;

                foreach( _c8e_._c90_ layer in Layers )
                {
                    layer._f16d7_ = layer.reference_x;
                    layer.reference_y_before_move = layer.reference_y;

                    if( layer._f16d5_ != null )
                    {
                        foreach( _ca3_ con in layer._f16d5_ )
                        {
                            con._f1539_._f1529_ = con._f1539_.state;

                            if( con.line != null && con.line._f1539_.point != null )  // in 150520 line is not bound into connections
                            {
                                con.line._f1539_._f1528_ = con.line._f1539_._f8dd_;
                                con.line._f1539_._f1529_ = con.line._f1539_.state;
                                con.line._f1573_();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Restores origin, extent, scales, rotation and each layer's reference point from the
            /// snapshot, and calls _f1572_ on each attached line. The states saved by _f15aa_ are
            /// not written back here.
            /// </summary>
            public void _f15ab_()
            {
                extent = _f15a7_;
                origin = _f15a6_;
                _f17b_ = _f15ae_;
                _f17c_ = _f15af_;
                rotation = _f15b0_;

                foreach( _c8e_._c90_ layer in Layers )
                {
                    layer.reference_x = layer._f16d7_;
                    layer.reference_y = layer.reference_y_before_move;

                    if( layer._f16d5_ != null )
                    {
                        foreach( _ca3_ con in layer._f16d5_ )
                            if( con.line != null && con.line._f1539_.point != null ) // in 150520 line is not bound into connections
                                con.line._f1572_();
                    }
                }
            }

            public FTComponent._c8e_._f15b4_ _f15b6_ // state for controlling highlighting, interaction, etc.
            {
                get
                {
                    return _f15b5_;
                }
                set
                {
                    // The setter acts only on a change, so assigning the same value again does not
                    // call _f15f1_ on the layers.
                    if( _f15b5_ != value )
                    {
                        _f15b5_ = value;

                        if( _f15b5_ == _c8e_._f15b4_._e7a_ ) // if this symbol/draw is clicked or highlighted, show also those points in its lines/conns
                            if( Layers != null && Layers.Length > 0 )
                            {
                                foreach( _c8e_._c90_ sub_layer in Layers )
                                    sub_layer._f15f1_();
                            }
                    }
                }
            }

            /// <summary>
            /// Parses a FontStyle by its exact, case-sensitive name. Unknown text, "bold", or a
            /// combination such as "Bold, Italic" all give Regular, because only single defined
            /// names are compared.
            /// </summary>
            public static System.Drawing.FontStyle _f15bd_( string font_str )
            {
                foreach( FontStyle fs in Enum.GetValues( typeof( FontStyle ) ) )
                    if( fs.ToString() == font_str )
                        return fs;

                return System.Drawing.FontStyle.Regular;
            }

            /// <summary>
            /// Same exact-name lookup for horizontal alignment, falling back to None.
            /// </summary>
            public static _f15b8_ _f15be_( string adj_str )
            {
                foreach( _f15b8_ adj in Enum.GetValues( typeof( _f15b8_ ) ) )
                    if( adj.ToString() == adj_str )
                        return adj;

                return _f15b8_.None;
            }

            /// <summary>
            /// Same exact-name lookup for vertical alignment, falling back to None.
            /// </summary>
            public static _f15b9_ _f15bf_( string adj_str )
            {
                foreach( _f15b9_ adj in Enum.GetValues( typeof( _f15b9_ ) ) )
                    if( adj.ToString() == adj_str )
                        return adj;

                return _f15b9_.None;
            }

            static _f15b8_ _f15c0_( _f1a26_ adj )  // for conversion
            {
                // Anything other than ADJ_LEFT or ADJ_RIGHT gives Center, including the vertical
                // values.
                _f15b8_ horizontal = _f15b8_.Center;

                if( adj == _f1a26_.ADJ_LEFT )
                    horizontal = _f15b8_.Left;

                if( adj == _f1a26_.ADJ_RIGHT )
                    horizontal = _f15b8_.Right;

                if( adj == _f1a26_.ADJ_CENTER )
                    horizontal = _f15b8_.Center;

                return horizontal;
            }

            static _f15b9_ _f15c1_( _f1a26_ adj )  // for conversion
            {
                // Only ADJ_TOP, ADJ_BASELINE and ADJ_BOTTOM change the result; every other value,
                // ADJ_CENTER included, gives Center.
                _f15b9_ vertical = _f15b9_.Center;

                if( adj == _f1a26_.ADJ_TOP )
                    vertical = _f15b9_.Top;

                if( adj == _f1a26_.ADJ_BASELINE )
                    vertical = _f15b9_.Baseline;

                if( adj == _f1a26_.ADJ_BOTTOM )
                    vertical = _f15b9_.Bottom;

                return vertical;
            }

            /// <summary>
            /// Resizes the box to the current text while keeping its alignment anchor fixed, and
            /// returns the new box. Without a text object the box is returned unchanged.
            /// </summary>
            public _s18_ _f15cb_()
            {
                if( _f172f_ == null )
                    return new _s18_( origin, extent );

                try
                {
                    PointD start = origin;
                    double scale_x = _f17b_;
                    double scale_y = _f17c_;
                    double left = origin.X;
                    double top = origin.Y;
                    double old_cx = left + extent.Width / 2.0;
                    double old_cy = top + extent.Height / 2.0;
                    // _f1608_ measures the text from the current origin, and its size becomes the
                    // new extent.
                    _s18_ text_bounds = _f172f_._f1608_( start );
                    double new_cx = left + text_bounds.Width / 2.0;
                    double new_cy = top + text_bounds.Height / 2.0;

                    double old_anchor_y = 0.0;
                    double new_anchor_y = 0.0;

                    // The vertical anchor is the center or the top or bottom edge, following the
                    // alignment; any other alignment leaves both anchors at 0, so there is no
                    // vertical shift. With scale 1 and Top, shrinking height 10 to 4 makes both
                    // anchors equal, so the top edge stays put.
                    if( _f172f_._f15fd_ == _f15b9_.Center )
                    {
                        old_anchor_y = old_cy;
                        new_anchor_y = new_cy;
                    }
                    else if( _f172f_._f15fd_ == _f15b9_.Top )
                    {
                        old_anchor_y = top + old_cy - extent.Height / 2.0 * scale_y;
                        new_anchor_y = top + new_cy - text_bounds.Height / 2.0 * scale_y;
                    }
                    else if( _f172f_._f15fd_ == _f15b9_.Bottom )
                    {
                        old_anchor_y = top + old_cy + extent.Height / 2.0 * scale_y;
                        new_anchor_y = top + new_cy + text_bounds.Height / 2.0 * scale_y;
                    }

                    double old_anchor_x = 0.0;
                    double new_anchor_x = 0.0;

                    // The horizontal anchor follows the same rule: the center, the right edge or
                    // the left edge.
                    if( _f172f_._f15fc_ == _f15b8_.Center )
                    {
                        old_anchor_x = old_cx;
                        new_anchor_x = new_cx;
                    }
                    else if( _f172f_._f15fc_ == _f15b8_.Right )
                    {
                        old_anchor_x = left + old_cx + extent.Width / 2.0 * scale_x;
                        new_anchor_x = left + new_cx + text_bounds.Width / 2.0 * scale_x;
                    }
                    else if( _f172f_._f15fc_ == _f15b8_.Left )
                    {
                        old_anchor_x = left + old_cx - extent.Width / 2.0 * scale_x;
                        new_anchor_x = left + new_cx - text_bounds.Width / 2.0 * scale_x;
                    }

                    // Without rotation, as judged by _cd2_._f1b02_, the origin moves back by the
                    // anchor's shift. With Center, origin (0,0), extent 10 x 10 and text 20 x 4
                    // move the center from (5,5) to (10,2), so the origin becomes (-5,3) and the
                    // center stays at (5,5).
                    if( _cd2_._f1b02_( rotation ) )
                    {
                        origin.X -= new_anchor_x - old_anchor_x;
                        origin.Y -= new_anchor_y - old_anchor_y;
                    }
                    else
                    {
                        // With rotation, each anchor's offset from its own center is rotated by
                        // _c8a_._f157e_ (1 for x, 0 for y), and the origin moves by the difference
                        // between the rotated anchors.
                        double old_x = _c8a_._f157e_( 1, rotation, old_anchor_x - old_cx, old_anchor_y - old_cy ) + old_cx;
                        double old_y = _c8a_._f157e_( 0, rotation, old_anchor_x - old_cx, old_anchor_y - old_cy ) + old_cy;
                        double new_x = _c8a_._f157e_( 1, rotation, new_anchor_x - new_cx, new_anchor_y - new_cy ) + new_cx;
                        double new_y = _c8a_._f157e_( 0, rotation, new_anchor_x - new_cx, new_anchor_y - new_cy ) + new_cy;
                        origin.X -= new_x - old_x;
                        origin.Y -= new_y - old_y;
                    }

                    // Extent changes last, because the anchors above were computed from the old
                    // size.
                    extent.Height = text_bounds.Height;
                    extent.Width = text_bounds.Width;
                }
                catch
                {
                }

                return new _s18_( origin, extent );
            }

            /// <summary>
            /// Works like _f15cb_, but takes the new size from _f39c_ and ignores its position. The
            /// fixed side comes from flags rather than the text alignment, and by default the top
            /// and left edges stay fixed.
            /// </summary>
            public _s18_ _f15cf_( _s18_ _f39c_ )
            {
                double scale_x = _f17b_;
                double scale_y = _f17c_;
                double left = origin.X;
                double top = origin.Y;
                double old_cx = left + extent.Width / 2.0;
                double old_cy = top + extent.Height / 2.0;
                double new_cx = left + _f39c_.Width / 2.0;
                double new_cy = top + _f39c_.Height / 2.0;

                double old_anchor_y = 0.0;
                double new_anchor_y = 0.0;
                bool from_bottom = false;

                try
                {
                    // The bottom edge is held if any of the four tables is non-null with _f6e8_
                    // set, checked in order; a missing text object throws and falls back to the
                    // top edge.
                    if( _f172f_._f15f9_ != null && _f172f_._f15f9_._f6e8_ )
                        from_bottom = true;
                    else if( _f172f_._f15fb_ != null && _f172f_._f15fb_._f6e8_ )
                        from_bottom = true;
                    else if( _f172f_._f15fa_ != null && _f172f_._f15fa_._f6e8_ )
                        from_bottom = true;
                    else if( _f172f_.SwitchingElementsTable != null && _f172f_.SwitchingElementsTable._f6e8_ )
                        from_bottom = true;
                }
                catch
                {
                    from_bottom = false;
                }

                if( from_bottom )
                {
                    old_anchor_y = top + old_cy + extent.Height / 2.0 * scale_y;
                    new_anchor_y = top + new_cy + _f39c_.Height / 2.0 * scale_y;
                }
                else
                {
                    old_anchor_y = top + old_cy - extent.Height / 2.0 * scale_y;
                    new_anchor_y = top + new_cy - _f39c_.Height / 2.0 * scale_y;
                }

                double old_anchor_x = 0.0;
                double new_anchor_x = 0.0;
                bool from_right = false;

                try
                {
                    // _f6e7_ on any of the same four tables likewise keeps the right edge fixed
                    // instead of the left.
                    if( _f172f_._f15f9_ != null && _f172f_._f15f9_._f6e7_ )
                        from_right = true;
                    else if( _f172f_._f15fb_ != null && _f172f_._f15fb_._f6e7_ )
                        from_right = true;
                    else if( _f172f_._f15fa_ != null && _f172f_._f15fa_._f6e7_ )
                        from_right = true;
                    else if( _f172f_.SwitchingElementsTable != null && _f172f_.SwitchingElementsTable._f6e7_ )
                        from_right = true;
                }
                catch
                {
                    from_right = false;
                }

                if( from_right )
                {
                    old_anchor_x = left + old_cx + extent.Width / 2.0 * scale_x;
                    new_anchor_x = left + new_cx + _f39c_.Width / 2.0 * scale_x;
                }
                else
                {
                    old_anchor_x = left + old_cx - extent.Width / 2.0 * scale_x;
                    new_anchor_x = left + new_cx - _f39c_.Width / 2.0 * scale_x;
                }

                // Origin correction as in _f15cb_: a direct shift without rotation, through
                // _f157e_ otherwise.
                if( _cd2_._f1b02_( rotation ) )
                {
                    origin.X -= new_anchor_x - old_anchor_x;
                    origin.Y -= new_anchor_y - old_anchor_y;
                }
                else
                {
                    double old_x = _c8a_._f157e_( 1, rotation, old_anchor_x - old_cx, old_anchor_y - old_cy ) + old_cx;
                    double old_y = _c8a_._f157e_( 0, rotation, old_anchor_x - old_cx, old_anchor_y - old_cy ) + old_cy;
                    double new_x = _c8a_._f157e_( 1, rotation, new_anchor_x - new_cx, new_anchor_y - new_cy ) + new_cx;
                    double new_y = _c8a_._f157e_( 0, rotation, new_anchor_x - new_cx, new_anchor_y - new_cy ) + new_cy;
                    origin.X -= new_x - old_x;
                    origin.Y -= new_y - old_y;
                }

                extent.Width = _f39c_.Width;
                extent.Height = _f39c_.Height;

                return new _s18_( origin, extent );
            }

            /// <summary>
            /// Computes the rotated bounds through _f1290_ with all seven _c91_ options true, and
            /// caches them in _f15ac_.
            /// </summary>
            public _s18_ _f15da_()
            {
                _c8e_._c90_._c91_ settings_for_run_etc = new _c8e_._c90_._c91_( true, true, true, true, true, true, true );
                _f15ac_ = _f1290_( settings_for_run_etc );  // rotated bounds
                return _f15ac_;
            }

            /// <summary>
            /// Same bounds for rotation r; the primitive's own rotation is put back after the call,
            /// but the cache keeps the result for r.
            /// </summary>
            public _s18_ _f15da_( double r )
            {
                _c8e_._c90_._c91_ settings_for_run_etc = new _c8e_._c90_._c91_( true, true, true, true, true, true, true );
                double original_rotation = this.rotation;
                this.rotation = r;
                _f15ac_ = _f1290_( settings_for_run_etc );  // rotated bounds
                this.rotation = original_rotation;
                return _f15ac_;
            }

            /// <summary>
            /// Maps the rotated bounds to display space: every value is multiplied by _fa0_, and
            /// _f1b6_ and _f1b7_ are added to the position, so left 10 with _fa0_ 2 and _f1b6_ 5
            /// gives 25.
            /// </summary>
            public _s18_ _f15da_( double _f1b6_, double _f1b7_, double _fa0_ )
            {
                _s18_ rotated_bounds = _f15da_();
                return new _s18_( rotated_bounds.Left * _fa0_ + _f1b6_, rotated_bounds.Top * _fa0_ + _f1b7_, rotated_bounds.Width * _fa0_, rotated_bounds.Height * _fa0_ );
            }

            /// <summary>
            /// Stores bounds directly into the cache that _f15da_ otherwise fills.
            /// </summary>
            public void _f15dc_( _s18_ rect ) { _f15ac_ = rect; }

            /// <summary>
            /// Integer rectangle of freshly computed rotated bounds, converted by _f1456_.
            /// </summary>
            public System.Drawing.Rectangle _f15db_( System.Drawing.Graphics g )
            {
                return _f15da_()._f1456_();
            }

            public System.Drawing.Rectangle _f15db_( double _f1b6_, double _f1b7_, double _fa0_ )
            {
                return _f15da_( _f1b6_, _f1b7_, _fa0_ )._f1456_();
            }

            /// <summary>
            /// Unrotated box with scaling about its center. When both scales count as 1 for
            /// _cd2_._f1b01_, the box is only mapped; otherwise the size uses the absolute scales.
            /// X 0, width 10 and scale -2 give left (0 + (10 - 20) / 2) = -5 and width 20.
            /// </summary>
            public _s18_ _f15d7_( double _f1b6_, double _f1b7_, double _fa0_ )
            {
                if( _cd2_._f1b01_( _f17b_, 1f ) && _cd2_._f1b01_( _f17c_, 1f ) )
                    return new _s18_( origin.X * _fa0_ + _f1b6_, origin.Y * _fa0_ + _f1b7_, (double) extent.Width * _fa0_, (double) extent.Height * _fa0_ );
                else
                {
                    double w = Math.Abs( _f17b_ );
                    double h = Math.Abs( _f17c_ );

                    return new _s18_(
                        ( origin.X + ( extent.Width - extent.Width * w ) / 2.0 ) * _fa0_ + _f1b6_,
                        ( origin.Y + ( extent.Height - extent.Height * h ) / 2.0 ) * _fa0_ + _f1b7_,
                        extent.Width * w * _fa0_,
                        extent.Height * h * _fa0_
                        );
                }
            }

            /// <summary>
            /// Overload with no offset and a factor of 1.
            /// </summary>
            public _s18_ _f15d7_() { return _f15d7_( 0.0, 0.0, 1.0 ); }

            public System.Drawing.Rectangle _f15d8_( double _f1b6_, double _f1b7_, double _fa0_ )
            {
                _s18_ r = _f15d7_( _f1b6_, _f1b7_, _fa0_ );
                // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes
                // 4.
                return new System.Drawing.Rectangle( (int) Math.Round( r.Left ), (int) Math.Round( r.Top ),
                    (int) Math.Round( r.Width ), (int) Math.Round( r.Height ) );
            }

            public System.Drawing.Rectangle _f15d8_() { return _f15d8_( 0.0, 0.0, 1.0 ); }

            /// <summary>
            /// Same computation as _f15d7_, on the snapshot origin, extent and scales.
            /// </summary>
            public _s18_ _f15d9_( double _f1b6_, double _f1b7_, double _fa0_ )
            {
                if( _cd2_._f1b01_( _f15ae_, 1f ) && _cd2_._f1b01_( _f15af_, 1f ) )
                    return new _s18_( _f15a6_.X * _fa0_ + _f1b6_, _f15a6_.Y * _fa0_ + _f1b7_, (double) _f15a7_.Width * _fa0_, (double) _f15a7_.Height * _fa0_ );
                else
                {
                    double w = Math.Abs( _f15ae_ );
                    double h = Math.Abs( _f15af_ );

                    return new _s18_(
                        ( _f15a6_.X + ( _f15a7_.Width - _f15a7_.Width * w ) / 2.0 ) * _fa0_ + _f1b6_,
                        ( _f15a6_.Y + ( _f15a7_.Height - _f15a7_.Height * h ) / 2.0 ) * _fa0_ + _f1b7_,
                        _f15a7_.Width * w * _fa0_,
                        _f15a7_.Height * h * _fa0_
                        );
                }
            }

            /// <summary>
            /// Scales about the coordinate origin: the layers, the font height if asked, then the
            /// origin and size, so origin (10,20) with scale 2 becomes (20,40).
            /// </summary>
            public void _f15d1_( double scale, bool scale_font_size, bool scale_line_segments )
            {
                if( Layers != null )
                {
                    foreach( _c8e_._c90_ layer in Layers )
                        layer._f16ff_( scale, scale_line_segments );
                }

                if( _f172f_ != null )
                {
                    if( scale_font_size )
                        _f172f_.height = _f172f_.height *= scale;

                    _f172f_._f15f1_(); // this applies the change
                }

                origin.X *= scale;
                origin.Y *= scale;
                extent.Width *= scale;
                extent.Height *= scale;

                // The snapshot extent is replaced by the new extent rather than scaled, while the
                // snapshot origin is scaled below.
                _f15a7_ = extent;

                _f15a6_.X *= scale;
                _f15a6_.Y *= scale;
            }

            /// <summary>
            /// Moves the origin and, recursively, every segment primitive in _f15a4_; each item
            /// there must be a _c8e_, since foreach casts it.
            /// </summary>
            public void _f15d2_( double _f1b6_, double _f1b7_ )
            {
                origin.X += _f1b6_;
                origin.Y += _f1b7_;

                if( _f15a4_ != null )
                    foreach( _c8e_ seg in _f15a4_ )
                        seg._f15d2_( _f1b6_, _f1b7_ );
            }

            /// <summary>
            /// Finds a layer by name, ignoring case, unlike the case-sensitive match in _f1847_;
            /// returns null when there is none.
            /// </summary>
            public FTComponent._c8e_._c90_ _f15d3_( string name )
            {
                if( Layers != null )
                    foreach( _c8e_._c90_ layer in Layers )
                        if( layer.name.Equals( name, StringComparison.OrdinalIgnoreCase ) )
                            return layer;

                return null;
            }

            /// <summary>
            /// Layer that owns the connection point with conID, or null.
            /// </summary>
            public FTComponent._c8e_._c90_ _f15d3_( long conID )
            {
                if( Layers != null )
                    foreach( FTComponent._c8e_._c90_ layer in Layers )
                        if( layer._f16d5_ != null )
                            foreach( _ca3_ con in layer._f16d5_ )
                                if( con.ID == conID )
                                    return layer;

                return null;
            }

            /// <summary>
            /// Removes the first layer equal to del_layer and shrinks the array by one; returns
            /// false for null, a null Layers or no match.
            /// </summary>
            public bool _f15d4_( FTComponent._c8e_._c90_ del_layer )
            {
                if( del_layer == null )
                    return false;

                if( Layers != null )
                {
                    int index = -1;

                    for( int i = 0; i < Layers.Length; i++ )
                        if( Layers[i].Equals( del_layer ) )
                        {
                            index = i;
                            break;
                        }

                    if( index >= 0 )
                    {
                        FTComponent._c8e_._c90_[] reduced = new FTComponent._c8e_._c90_[Layers.Length - 1];
                        int j = 0;

                        for( int i = 0; i < Layers.Length; i++ )
                            if( i != index )
                                reduced[j++] = Layers[i];

                        Layers = reduced;

                        return true;
                    }
                }

                return false;
            }

            public void _f15d6_( double _f1b6_, double _f1b7_, bool flip_y ) // x1,y1 = shift to right and down in the destination drawing, if FALSE - in mm leftdown, TRUE - in px lefttop
            {
                // Text primitives are left unchanged.
                if( _f172f_ != null )
                    return;

                foreach( _c8e_._c90_ layer in Layers )
                {
                    // The copy array is sized by _f16ef_, which must be at least the number of
                    // primitives in _f16f1_.
                    _c8e_._c90_._s20_[] shifted = new _c8e_._c90_._s20_[layer._f16ef_];
                    int index = 0;

                    foreach( _c8e_._c90_._s20_ prim in layer._f16f1_ )
                    {
                        shifted[index] = prim.Clone();

                        switch( prim._f1620_ )
                        {
                            case _c8e_._c90_._s20_._f1619_.Line:
                            {
                                shifted[index].x1 += _f1b6_;

                                // Flipping mirrors y around 0 and then subtracts the shift, so y 5
                                // with shift 10 becomes -15.
                                if( flip_y )
                                    shifted[index].y1 = -shifted[index].y1 - _f1b7_;
                                else
                                    shifted[index].y1 += _f1b7_;

                                shifted[index].x2 += _f1b6_;

                                if( flip_y )
                                    shifted[index].y2 = -shifted[index].y2 - _f1b7_;
                                else
                                    shifted[index].y2 += _f1b7_;

                                break;
                            }

                            case _c8e_._c90_._s20_._f1619_.Text:
                            {
                                shifted[index].x1 += _f1b6_;

                                if( flip_y )
                                {
                                    // Text also subtracts its height, so the mirrored box spans
                                    // the mirror of the original range, and the Top and Bottom
                                    // anchors swap; y 5, height 2 and shift 10 give -17.
                                    shifted[index].y1 = -shifted[index].y1 - shifted[index].h - _f1b7_;

                                    if( shifted[index]._f15fd_ == _f15b9_.Top )
                                        shifted[index]._f15fd_ = _f15b9_.Bottom;
                                    else
                                        if( shifted[index]._f15fd_ == _f15b9_.Bottom )
                                        shifted[index]._f15fd_ = _f15b9_.Top;
                                }
                                else
                                    shifted[index].y1 += _f1b7_;

                                break;
                            }

                            case _c8e_._c90_._s20_._f1619_.Circle:
                            case _c8e_._c90_._s20_._f1619_.Ellipse:
                            case _c8e_._c90_._s20_._f1619_.Rectangle:
                            case _c8e_._c90_._s20_._f1619_._e88_:
                            case _c8e_._c90_._s20_._f1619_.Arc:
                            case _c8e_._c90_._s20_._f1619_._e89_:
                            case _c8e_._c90_._s20_._f1619_.Marker:
                            {
                                // These shapes move or mirror only their first point; their other
                                // values are copied as they are.
                                shifted[index].x1 += _f1b6_;

                                if( flip_y )
                                    shifted[index].y1 = -shifted[index].y1 - _f1b7_;
                                else
                                    shifted[index].y1 += _f1b7_;

                                break;
                            }

                            case _c8e_._c90_._s20_._f1619_._e87_:
                            {
                                // Point lists move each x in _f1623_ and each y in _f1624_ by the
                                // same rule.
                                for( int i = 0; i < shifted[index]._f1623_.Length; i++ )
                                {
                                    shifted[index]._f1623_[i] += _f1b6_;

                                    if( flip_y )
                                        shifted[index]._f1624_[i] = -shifted[index]._f1624_[i] - _f1b7_;
                                    else
                                        shifted[index]._f1624_[i] += _f1b7_;
                                }

                                break;
                            }

                            default:
                            {
                                // An unknown kind is reported, and its copy stays unshifted in the
                                // array.
                                _cd5_.Error( "prim_type" );
                                break;
                            }
                        }

                        index++;
                    }

                    // _f16f2_ runs before the shifted copies are handed to _f16f6_ for this layer.
                    layer._f16f2_();
                    layer._f16f6_( shifted );
                }
            }

            /// <summary>
            /// True only when all bits of state are set: with flags 0b0110, state 0b0100 gives true
            /// but 0b0011 gives false.
            /// </summary>
            public bool _f152d_( FTComponent._c8e_._f152a_ state ) { return ( this._f152c_ & (int) state ) == (int) state; }

            /// <summary>
            /// True if any of the given states is fully set; an empty array gives false.
            /// </summary>
            public bool _f152d_( FTComponent._c8e_._f152a_[] states )
            {
                foreach( FTComponent._c8e_._f152a_ state in states )
                    if( _f152d_( state ) )
                        return true;

                return false;
            }

            /// <summary>
            /// _f152e_ sets the state's bits, _f152f_ clears them, _f1530_ keeps only the bits also
            /// in mask, and _f1531_ clears all.
            /// </summary>
            public void _f152e_( FTComponent._c8e_._f152a_ state ) { _f152c_ |= (int) state; }

            public void _f152f_( FTComponent._c8e_._f152a_ state ) { _f152c_ &= ~(int) state; }

            public void _f1530_( int mask ) { _f152c_ &= mask; }

            public void _f1531_() { _f152c_ = 0; }
        }
#endregion
    }
}
