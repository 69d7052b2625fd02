/*
 * Tests of the circuit model without any window: joining connectors with lines and tracing the net
 * through them, copying a circuit, renumbering placed components whose designation is taken,
 * marking unconnected connectors, and the project tree of folders and circuits. Components are
 * made in memory with _f11c4_, _f1443_ or Part, and their connectors are read by position through
 * Connectors. Page builds a circuit with a file name, description and page number for the project
 * tests.
 */
using System.Collections.Generic;
using System.Linq;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// A component enumerates its connectors; the list makes them indexable, with 0 and 1 as
        /// the two ends of the pneumatic components used here.
        /// </summary>
        static List<_ca3_> Connectors(FTComponent comp) => comp.Cast<_ca3_>().ToList();

        static FTComponent Part(string designation)
        {
            FTComponent comp = new FTComponent(_c8a_._f1577_.Symbol);
            comp.designation = designation;
            return comp;
        }

        [Fact]
        public void NetOfAConnectorRunsThroughALineEndToTheOtherComponent()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            // _f11c4_ and _f1443_ both add the new component to _f336_, so three are counted
            // below.
            FTComponent a = circ._f11c4_(_c8a_._f1578_.Pneumatic, 0, 0, 0);
            FTComponent end = circ._f1443_(_c8a_._f1578_.Pneumatic, new PointD(50, 50), FTComponent._c8e_._f15bc_.None, true);
            FTComponent b = circ._f11c4_(_c8a_._f1578_.Pneumatic, 100, 0, 0);
            Assert.Equal(3, circ._f336_.Count);

            _ca3_ a_pin = Connectors(a)[1];
            _ca3_ b_term = Connectors(b)[0];
            List<_ca3_> end_cons = Connectors(end);
            // _f1878_ joins two connectors with a line through the given points and returns
            // something non-null when it succeeds.
            Assert.NotNull(a_pin._f1878_(end_cons[0], new[] { new PointD(0, 0), new PointD(50, 0) }));
            Assert.NotNull(end_cons[1]._f1878_(b_term, new[] { new PointD(0, 0), new PointD(50, 0) }));

            // Fresh dictionaries for each call; the net is the connectors reached from a_pin.
            List<_ca3_> net = _c5f_._f1362_(a_pin, new Dictionary<long, List<_ca3_>>(), new Dictionary<long, bool>(), null);

            // Only b_term is in the result: the line end's two connectors are passed through, and
            // a_pin itself is left out.
            Assert.Equal(new[] { b_term }, net);
        }

        [Fact]
        public void CopyOfACircuitKeepsTheLineBetweenTheCopiedComponents()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            FTComponent a = circ._f11c4_(_c8a_._f1578_.Pneumatic, 0, 0, 0);
            FTComponent b = circ._f11c4_(_c8a_._f1578_.Pneumatic, 100, 0, 0);
            Connectors(a)[1]._f1878_(Connectors(b)[0], new[] { new PointD(0, 0), new PointD(100, 0) });

            // The copies come back in the original order, so copy[0] is a's copy and copy[1] is
            // b's.
            _c5f_._c60_<FTComponent> copy = circ.Clone(true, true, true);

            _ca3_ pin = Connectors(copy[0])[1];
            Assert.NotSame(Connectors(a)[1], pin);
            // The copied pin connects to the copy of b, not to the original b.
            Assert.Same(copy[1], pin.connection.component);
            Assert.Same(pin, pin.line.connector);
            Assert.NotSame(Connectors(a)[1].line, pin.line);
            // The end that had no connection in the original stays unconnected in the copy.
            Assert.Null(Connectors(copy[0])[0].connection);
        }

        [Fact]
        public void PlacedComponentsWithATakenDesignationAreRenumbered()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            circ._f336_.Add(Part("V1"));
            _c5f_._c60_<FTComponent> placed = new _c5f_._c60_<FTComponent> { Part("V1"), Part("V1"), Part("V7") };

            // Traced: "V1" is taken, so the first placed V1 becomes V1_2, the second, with V1 and
            // V1_2 now taken, becomes V1_3, and V7 is free and kept.
            circ._f12d0_(placed, false, false, false, false, false, null);

            Assert.Equal(new[] { "V1_2", "V1_3", "V7" }, placed.Select(c => c.designation));
        }

        [Fact]
        public void DrawingCheckMarksOnlyTheUnconnectedConnectors()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            FTComponent a = circ._f11c4_(_c8a_._f1578_.Pneumatic, 0, 0, 0);
            FTComponent b = circ._f11c4_(_c8a_._f1578_.Pneumatic, 200, 0, 0);
            Connectors(a)[1]._f1878_(Connectors(b)[0], new[] { new PointD(0, 0), new PointD(200, 0) });

            // The check runs over all components of the circuit; afterwards each connector's flags
            // are read.
            _c5f_._f13ba_(circ._f336_, circ, null, circ._ff4c_._f1509_(), null, new _c5f_._c7d_(), null);

            _ca3_._ca5_._f152a_ open = _ca3_._ca5_._f152a_.OpenPneumatic;
            // Only the two outer ends carry OpenPneumatic; the two ends joined by the line do not.
            Assert.True(Connectors(a)[0]._f1539_._f152d_(open));
            Assert.False(Connectors(a)[1]._f1539_._f152d_(open));
            Assert.False(Connectors(b)[0]._f1539_._f152d_(open));
            Assert.True(Connectors(b)[1]._f1539_._f152d_(open));
        }

        static _c5f_ Page(string file, string number, params FTComponent[] comps)
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            circ.file_name = file;
            // The description, here the file name without its extension, is the last part of the
            // tree path checked below.
            circ.description = System.IO.Path.GetFileNameWithoutExtension(file);
            circ._f123f_ = number;
            circ._f336_.AddRange(comps);
            return circ;
        }

        [Fact]
        public void ProjectWithTwoCircuitsGivesItsTreeAndFindsTheirComponents()
        {
            _ce6_ root = new _ce6_(null) { text = "Plant" };
            _ce9_ prj = new _ce9_(root);
            _ce6_ folder = new _ce6_(root) { text = "Press" };
            Assert.True(root._f1bee_(folder));
            FTComponent valve = Part("V1");
            _c5f_ first = Page("main.circ", "3");
            _c5f_ second = Page("press.circ", "12", valve);
            Assert.True(prj._f1bed_(first));
            Assert.True(folder._f1bed_(second));
            // The circuit is already in the tree, so a second add returns false.
            Assert.False(prj._f1bed_(second));

            // The count covers circuits in the folder as well as those directly under the root.
            Assert.Equal(2, root._f1bbb_.Count);
            Assert.Same(folder, root._f1bf1_(second));
            // The path joins the root's text, the folder's text and the circuit's description with
            // dots.
            Assert.Equal("Plant.Press.press", root._f1be1_(second));
            // 12 is the page number string of the second circuit.
            Assert.Equal(12, prj._f1c04_());

            _c5f_ owner;
            // The lookup by ID also gives the circuit that holds the component.
            Assert.Same(valve, prj._f1bc_(valve.ID, out owner));
            Assert.Same(second, owner);

            // Removal by file name ignores case: "PRESS.circ" matches "press.circ".
            Assert.True(prj._f1c02_("PRESS.circ"));
            Assert.Equal(1, root._f1bbb_.Count);
            // With its circuit removed, the component is no longer found.
            Assert.Null(prj._f1bc_(valve.ID, out owner));
        }

        [Fact]
        public void CircuitsOfAProjectWithTheSameFileNameAreRenamed()
        {
            _ce6_ root = new _ce6_(null) { text = "Plant" };
            _ce9_ prj = new _ce9_(root);
            root._f1bed_(Page("a.circ", "1"));
            root._f1bed_(Page("A.circ", "2"));
            root._f1bed_(Page("a_1.circ", "3"));

            // Traced: "A.circ" clashes with "a.circ" when case is ignored; "_1" is held by
            // "a_1.circ", so it becomes "A_2.circ".
            prj._f1bfd_();

            Assert.Equal(new[] { "a.circ", "A_2.circ", "a_1.circ" }, root.Circuits.Select(c => c.file_name));
            // _f1281_ reads true once a circuit has been renamed.
            Assert.True(prj._f1281_);
        }
    }
}
