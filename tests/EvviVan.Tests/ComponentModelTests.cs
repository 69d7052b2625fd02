/*
 * Checks FTComponent behaviour directly, without a window: junction kinds, turning and mirroring a
 * symbol that holds a connector, hit testing and corner snapping of drawing primitives, recentring
 * and adding layers, attributes by name, cloning text, and label placement by the _c110_ rules
 * read from domain-kb.xml. Prim is the primitive type _s20_ and Kb is _c110_ with its nested
 * types. SymbolWithConnector and Line are shared builders, and LoadKb supplies the rule file.
 * Assert.Equal with a precision argument compares doubles rounded to that many decimals, which
 * absorbs the rounding of sines and cosines after a turn.
 */
using System;
using System.Drawing;
using System.IO;
using GalriVia;
using Xunit;
using Prim = GalriVia.FTComponent._c8e_._c90_._s20_;
using Kb = FTDomainTools._c110_;

namespace EvviVan.Tests
{
    public class ComponentModelTests
    {
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(ComponentModelTests).Assembly.Location), "data", name);

        /// <summary>A 20 by 10 symbol at (0, 0) with a box outline and one connector on its right edge.</summary>
        static FTComponent SymbolWithConnector(out _ca3_ con)
        {
            // The box is drawn from (-10, -5) with size 20 by 10, so the outline is centred on the
            // layer's origin.
            var comp = new FTComponent(_c8a_._f1577_._c117_);
            comp._f1539_.origin = new PointD(0, 0);
            comp._f1539_.extent = new _s17_(20, 10);
            var box = new Prim();
            box._f1629_(new PointD(-10, -5), new _s17_(20, 10), 1, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
            comp._f1539_._f16f6_(new[] { box }, 0);
            con = new _ca3_(_c8a_._f1578_.Pneumatic);
            con._f1539_._f1850_ = new PointD(10, 0);
            // _f16fb_ returns whether the connector was added to layer 0; the builder asserts it
            // so that later tests start from a connector that is really attached.
            Assert.True(comp._f16fb_(comp._f1539_.Layers[0], con));
            return comp;
        }

        [Fact]
        public void ThreeWayAndBridgeJunctionsAreToldByOrientation()
        {
            // Only a junction of kind _e67_ is tested for three-way and bridge, so the component
            // kind is set first.
            var junction = new FTComponent(_c8a_._f1577_._e67_);
            junction._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.SNW;
            Assert.True(junction._is_three_way_);
            Assert.False(junction._is_bridge_);

            junction._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.BRE;
            Assert.True(junction._is_bridge_);
            Assert.False(junction._is_three_way_);

            // a plain crossing is neither, and only multi-pin junctions count at all
            junction._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.INTL;
            Assert.False(junction._is_three_way_ || junction._is_bridge_);
            // The same SNW orientation on a _c117_ symbol gives false, so the kind is checked as
            // well as the orientation.
            var symbol = new FTComponent(_c8a_._f1577_._c117_);
            symbol._f1539_._f9ca_ = FTComponent._c8e_._f15bc_.SNW;
            Assert.False(symbol._is_three_way_);
        }

        [Fact]
        public void RotatingMovesTheConnectorToTheNextSide()
        {
            // Before the turn the connector sits at (15, 0) and _f186d_ reports the right side;
            // these values are the baseline for the turn below.
            var comp = SymbolWithConnector(out var con);
            Assert.Equal(new PointD(15, 0), con.Origin);
            Assert.Equal(_ca3_.Pos.Right, con._f186d_());

            // After the quarter turn the connector moves to (5, -10) and reports the top side, one
            // side on from right.
            comp._f1795_(90, 10, 5, true);

            Assert.Equal(90, comp._f1539_.rotation, 9);
            Assert.Equal(5, con.Origin.X, 9);
            Assert.Equal(-10, con.Origin.Y, 9);
            Assert.Equal(_ca3_.Pos.Top, con._f186d_());
        }

        [Fact]
        public void MirroringFlipsTheConnectorAndMovesTheCentre()
        {
            var comp = SymbolWithConnector(out var con);

            // Flipping in x only about x = 30 sends the centre (10, 5) to (50, 5); taking off half
            // of the unchanged 20 by 10 extent gives the origin (40, 0).
            comp._f1793_(-1, 1, 30, 5, true);

            // the centre (10, 5) is mirrored about x = 30, the extent stays
            Assert.Equal(new PointD(40, 0), comp._f1539_.origin);
            // _f17b_ becomes -1, recording the flip in x.
            Assert.Equal(-1, comp._f1539_._f17b_, 9);
            Assert.Equal(_ca3_.Pos.Left, con._f186d_());
            Assert.Equal(35, con.Origin.X, 9);
        }

        [Fact]
        public void HitTestingALineFollowsTheLayerTurn()
        {
            var line = new Prim();
            line.AddLine(new PointD(0, 0), new PointD(10, 0), 1, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
            var options = FTComponent._c8e_._c90_.DefaultOptions;

            // The point (5, 0.5) lies half a unit off the line, counts as a hit and snaps to (5,
            // 0) on the line itself; onBox stays false because a line has no inside.
            Assert.True(line._f1680_(new PointD(5, 0.5), new PointD(0, 0), 0, 0, 0, 1, 1, false, out var snap, out var onBox, out _, 1, options));
            Assert.Equal(new PointD(5, 0), snap);
            Assert.False(onBox);
            // With the same arguments, a point 3 units off the line is a miss.
            Assert.False(line._f1680_(new PointD(5, 3), new PointD(0, 0), 0, 0, 0, 1, 1, false, out _, out _, out _, 1, options));

            // turned by 90 degrees the line runs from (0, 0) up to (0, -10)
            Assert.True(line._f1680_(new PointD(0.5, -5), new PointD(0, 0), 90, 0, 0, 1, 1, false, out snap, out _, out _, 1, options));
            Assert.Equal(0, snap.X, 9);
            Assert.Equal(-5, snap.Y, 9);
        }

        [Fact]
        public void HitTestingInsideABoxCountsOnlyWhenAsked()
        {
            var box = new Prim();
            box._f1629_(new PointD(0, 0), new _s17_(20, 10), 1, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
            var options = FTComponent._c8e_._c90_.DefaultOptions;

            // The centre (10, 5) is on no edge of the 20 by 10 box, so it misses until the inside
            // flag is passed, and then onBox is set.
            Assert.False(box._f1680_(new PointD(10, 5), new PointD(0, 0), 0, 0, 0, 1, 1, false, out _, out _, out _, 1, options));
            Assert.True(box._f1680_(new PointD(10, 5), new PointD(0, 0), 0, 0, 0, 1, 1, true, out _, out var onBox, out _, 1, options));
            Assert.True(onBox);
            // a scaled box is hit on its scaled edge
            Assert.True(box._f1680_(new PointD(40, 5), new PointD(0, 0), 0, 0, 0, 2, 1, false, out _, out _, out _, 1, options));
        }

        [Fact]
        public void AttributesAreReadAndSetByName()
        {
            var comp = new FTComponent(_c8a_._f1577_._c117_);
            // An unknown name gives null from _f12ef_ but an empty string from _f1525_.
            Assert.Null(comp._f12ef_("~DimensionUnit"));
            Assert.Equal("", comp._f1525_("~DimensionUnit"));

            // A second _f1521_ with the same name returns the same entry and changes its value to
            // "cm" without adding one, so _f1838_ keeps a single item.
            var first = comp._f1521_("~DimensionUnit", "mm", "");
            var again = comp._f1521_("~DimensionUnit", "cm", "note");
            Assert.Same(first, again);
            Assert.Single(comp._f1838_);
            Assert.Equal("cm", comp._f12ef_("~DimensionUnit"));

            // the part attributes answer by id when no parameter has the name
            comp._f150d_._f1521_("~Order", "Order number", "4711", "");
            Assert.Equal("4711", comp._f12ef_("~Order"));
            // a reference text binds to the attribute's own id
            Assert.Equal(first.ID, comp._f183a_("~DimensionUnit"));
        }

        [Fact]
        public void AMechanicalMultiPinNameReadsBackAsMultiPin()
        {
            // A name built for MultiPin with the Kinematic medium must read back as MultiPin
            // through _f157d_.
            string name = _c8a_._f157c_(_c8a_._f1577_.MultiPin, _c8a_._f1578_.Kinematic);
            Assert.Equal(_c8a_._f1577_.MultiPin, _c8a_._f157d_(name));
        }

        [Fact]
        public void CornerSnapOfATurnedEllipseFindsTheVisibleCorner()
        {
            var ellipse = new Prim();
            ellipse._f162c_(new PointD(0, 0), 10, 5, 90, 1, Color.Black, Color.Transparent, LineStyle.STY_STDLINE);
            var corners = new System.Collections.Generic.List<PointD>();

            // turned by 90 degrees the corner (10, 5) of the box shows at (5, -10)
            Assert.True(ellipse._f16a4_(new PointD(5, -10), new PointD(0, 0), 0, 0, 0, 1, 1, out var snap, corners, 0, 1, FTComponent._c8e_._c90_.DefaultOptions));
            Assert.Equal(5, snap.X, 9);
            Assert.Equal(-10, snap.Y, 9);
        }

        [Fact]
        public void APictureTurnsWithItsLayerAboutTheLayerReference()
        {
            // _f162a_ takes a file path, so the red square is first written to a temporary PNG,
            // and the finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "evvivan-picture-test.png");
            using (var red = new Bitmap(10, 10))
            {
                using (var g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            var picture = new Prim();
            picture._f162a_(file, new PointD(0, 0), new _s17_(10, 10), false);
            try
            {
                using (var target = new Bitmap(40, 40))
                {
                    using (var g = Graphics.FromImage(target))
                    {
                        g.Clear(Color.White);
                        // a quarter turn about the layer reference (10, 0) puts the 10 by 10
                        // picture at x 0..10, y -20..-10, shown 30 pixels lower
                        picture.Draw(g, new PointD(0, 0), new PointD(0, 0), new PointD(10, 0), 1, 1, 1, 1, 90, 0, 1, new PointF(0, 30), FTComponent._c8e_._c90_.DefaultOptions);
                    }
                    // Shifted 30 pixels down, the picture covers columns 0..10 and rows 10..20, so
                    // (5, 15) is red; (15, 25) lies outside those columns and rows and stays
                    // white.
                    Assert.Equal(Color.Red.ToArgb(), target.GetPixel(5, 15).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), target.GetPixel(15, 25).ToArgb());
                }
            }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// Builds a horizontal line on y = 0 from x1 to x2.
        /// </summary>
        static Prim Line(double x1, double x2)
        {
            var line = new Prim();
            line.AddLine(new PointD(x1, 0), new PointD(x2, 0), 1, Color.Black, LineStyle.STY_STDLINE, _f1a25_.CAP_NONE, _f1a25_.CAP_NONE);
            return line;
        }

        [Fact]
        public void RecentringMovesEveryLayerAndKeepsTheTurn()
        {
            var comp = new FTComponent(_c8a_._f1577_._c117_);
            comp._f1539_.origin = new PointD(0, 0);
            comp._f1539_.extent = new _s17_(20, 10);
            comp._f1539_._f16f6_(new[] { Line(0, 20) }, 0);
            // layer 1 stays an empty slot
            comp._f1539_._f16f6_(new[] { Line(0, 10) }, 2);
            // A turn of 30 is set so the test can show that _f15dd_ leaves it unchanged.
            comp._f1539_.rotation = 30;

            comp._f1539_._f15dd_();

            Assert.Equal(30, comp._f1539_.rotation, 9);
            // the content spans x 0..20, so every layer moves 10 to the left
            Assert.Equal(-10, comp._f1539_.Layers[0]._f1290_().X, 6);
            // Layer 2 also moves by 10, though its own line spans only 0..10, so the shift comes
            // from the content of all layers together.
            Assert.Equal(-10, comp._f1539_.Layers[2]._f1290_().X, 6);
        }

        [Fact]
        public void AddingByNameFindsTheFirstLayerAndSkipsEmptySlots()
        {
            var comp = new FTComponent(_c8a_._f1577_._c117_);
            comp._f1539_._f15d0_("default");
            // a null name fills the first layer, as "default0" does
            Assert.True(comp._f1539_._f16f6_(new[] { Line(0, 10) }, null, 1));
            Assert.Single(comp._f1539_.Layers);
            // The value 1 given with the add is kept in the layer's _f16ef_.
            Assert.Equal(1, comp._f1539_.Layers[0]._f16ef_);

            // an add by index leaves slot 1 empty; a later add by name appends after it
            comp._f1539_._f16f6_(new[] { Line(0, 10) }, 2);
            Assert.True(comp._f1539_._f16f6_(new[] { Line(0, 10) }, "pins", 1));
            Assert.Equal("pins", comp._f1539_.Layers[3].name);
        }

        /// <summary>
        /// Records whether Dispose was called, so the clone test can tell whether copying disposed
        /// the source's cached object.
        /// </summary>
        sealed class Tracked : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        [Fact]
        public void CopyingTextKeepsTheCachedObjectOfTheSource()
        {
            var text = new FTComponent._c8e_._c8f_(new[] { "P1" }, "Arial", 12, FontStyle.Regular, 0, Color.Black,
                FTComponent._c8e_._f15b8_.Left, FTComponent._c8e_._f15b9_.Top, FTComponent._c8e_._c8f_._f15fe_.Normal);
            // The cache _f1606_ is private, so it is read, given the Tracked object in _f15ee_ and
            // written back with SetValue.
            var field = typeof(FTComponent._c8e_._c8f_).GetField("_f1606_", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var cache = (FTComponent._c8e_._c8f_._s1f_)field.GetValue(text);
            var cached = new Tracked();
            cache._f15ee_ = cached;
            field.SetValue(text, cache);

            // After Clone(true) the source keeps its cached object undisposed and the copy starts
            // with an empty cache.
            var copy = text.Clone(true);

            Assert.False(cached.Disposed);
            Assert.Same(cached, ((FTComponent._c8e_._c8f_._s1f_)field.GetValue(text))._f15ee_);
            Assert.Null(((FTComponent._c8e_._c8f_._s1f_)field.GetValue(copy))._f15ee_);
        }

        static Kb LoadKb()
        {
            // The using closes domain-kb.xml once _c110_ has been built from the stream.
            using (var stream = File.OpenRead(Data("domain-kb.xml")))
                return new Kb(stream);
        }

        [Fact]
        public void LabelGoesToTheFirstFreeSideOfTheDomainRule()
        {
            var kb = LoadKb();
            // A CYL symbol of domain P, 20 by 10, whose only connector at (20, 5) sits on the
            // right edge.
            var com = new Kb.FTComponent { ID = 1, domain = Kb._f20c9_.P, width = 20, height = 10, _f20cc_ = "CYL" };
            com.connectors = new[] { new Kb._ca3_ { ID = 2, domain = Kb._f20c9_.P, x = 20, y = 5 } };

            // The second argument is the text size factor and the third turns symbol exceptions
            // on.
            var places = kb._f20cd_(com, 1, true);

            // the right side holds a connector, so the label goes left, gap 2
            Assert.Single(places);
            // The gap of 2 left of x 0 gives x -2, and y 5 is the middle of the height 10.
            Assert.Equal(-2, places[0].x, 9);
            Assert.Equal(5, places[0].y, 9);
            Assert.Equal(Kb.Alignment.Right, places[0].alignment);

            // electric symbols only try top and bottom, and the gap grows with the text size factor
            com.domain = Kb._f20c9_.E;
            places = kb._f20cd_(com, 2, true);
            Assert.Equal(-6, places[0].y, 9);
            Assert.Equal(Kb.Alignment.Bottom, places[0].alignment);
        }

        [Fact]
        public void SymbolExceptionsAndGatesOverrideTheRules()
        {
            var kb = LoadKb();
            // A valve32 symbol whose connector 7 sits on the left edge at (0, 5) and carries the
            // gate mapping PL.
            var com = new Kb.FTComponent { ID = 1, domain = Kb._f20c9_.P, width = 20, height = 10, _f20cc_ = "valve32" };
            com.connectors = new[] { new Kb._ca3_ { ID = 7, domain = Kb._f20c9_.P, x = 0, y = 5, MoGateMapping = "PL" } };

            var places = kb._f20cd_(com, 1, true);
            // With exceptions on, two places come back: the symbol's label at x 12 tagged
            // "~Valve", and a place at x -6 tied to connector 7 by its ID.
            Assert.Equal(2, places.Length);
            Assert.Equal(12, places[0].x, 9);
            Assert.Equal("~Valve", places[0]._f20cb_);
            Assert.Equal(7, places[1].ID);
            Assert.Equal(-6, places[1].x, 9);

            // without exceptions the rule applies: right is free
            places = kb._f20cd_(com, 1, false);
            // The right edge at 20 plus the gap 2 gives x 22, and the rule sets no tag.
            Assert.Equal(22, places[0].x, 9);
            Assert.Null(places[0]._f20cb_);
        }
    }
}
