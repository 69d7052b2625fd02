/*
 * Tests of single controls built outside any window: the cross-reference format control, the
 * designation format control, the detailed designation control and the parts list. Each test
 * creates the control directly, feeds it values through its setup methods, and reads the result
 * from child controls found by name or from the lines the list returns. SmallCircuit and PartsList
 * build the same three-part circuit for the parts list tests.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    public class ControlLibraryTests
    {
        /// <summary>
        /// Searches every descendant and takes the first match; a missing name throws instead of
        /// returning null.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        [Fact]
        public void CrossReferenceFormatPreviewFillsPageAndColumn()
        {
            RefCtrl._c134_ ctrl = new RefCtrl._c134_();
            ctrl.InitializeControls("K7", "P2", "4", "B");
            ctrl.UpdateControlsWithThisFormatDesignation("[/%PN%][.%CL%]");
            // The page number sample is always "1"; the column comes from InitializeControls.
            Assert.Equal("/1.4", Find<TextBox>(ctrl, "tbResult").Text);
            // The format read back from the controls equals the one set, so the round trip loses
            // nothing.
            Assert.Equal("[/%PN%][.%CL%]", ctrl.GetFormatDesignationFromControls());
        }

        [Fact]
        public void CrossReferenceGroupWithoutValueIsDropped()
        {
            RefCtrl._c134_ ctrl = new RefCtrl._c134_();
            // Empty or null values for all four parts.
            ctrl.InitializeControls("", null, null, null);
            ctrl.UpdateControlsWithThisFormatDesignation("[%ID%-][%CL%]");
            // The [%ID%-] group, dash included, is gone because the ID is empty; only the column
            // group's "3" is left.
            Assert.Equal("3", Find<TextBox>(ctrl, "tbResult").Text);
        }

        [Fact]
        public void DesignationFormatExampleFollowsTheShownFormat()
        {
            DsgnCtrl._c11a_ ctrl = new DsgnCtrl._c11a_();
            // The first of the three format strings is the one the example follows.
            ctrl._f2130_(new DesignationFormat("[=%IN%][+%LC%][-%CM%]", "[-%CM%]", "[%CM%]", true, false, false, true));
            ctrl._f2128_("A1", null, "K9", "L2", null);
            // Traced from _f2128_'s arguments: the first ("A1") fills %IN%, the fourth ("L2")
            // fills %LC% and the third ("K9") fills %CM%, giving "=A1+L2-K9".
            Assert.Equal("=A1+L2-K9", Find<TextBox>(ctrl, "textBoxExample").Text);
            // After this format, _f2133_ reads true and _f2134_ false.
            Assert.True(ctrl._f2133_);
            Assert.False(ctrl._f2134_);
        }

        [Fact]
        public void FullIdPreviewJoinsThePartsByTheCircuitFormat()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            // Here the full id is built by the second format string, [=%IN%][+%LC%][-%CM%], not by
            // the first.
            circ._f119e_ = new DesignationFormat("[-%CM%]", "[=%IN%][+%LC%][-%CM%]", "[%CM%]", false, false, false, false);
            FTComponent._c98_ dsg = new FTComponent._c98_();
            dsg._f17ef_ = true;
            dsg._f17ee_ = FTComponent._f17e5_.Electric;
            dsg._f17e9_ = "K1";
            dsg._f11a0_ = "A1";
            dsg._f11a1_ = "L2";
            dsg._f17e8_ = dsg._f17ea_ = "\0";
            dsg._f17eb_ = dsg._f17ec_ = dsg._f17ed_ = false; // own parts, not inherited
            string reported = null;
            TextBox fullId = new TextBox(), designation = new TextBox();
            DsgnCtrl.DetailedDesignationControl ctrl = new DsgnCtrl.DetailedDesignationControl();
            // The callback receives the full id, and the two text boxes are tied to the control;
            // the later lines check both.
            ctrl.Setup(dsg, "K1", 0, circ, null, id => reported = id, fullId, designation, null, null, null);
            Assert.Equal("=A1+L2-K1", ctrl.FullId);
            Assert.Equal("=A1+L2-K1", reported);
            // Typing a new designation rebuilds the full id in the other box: "K2" takes the %CM%
            // place, giving "=A1+L2-K2".
            designation.Text = "K2";
            Assert.Equal("=A1+L2-K2", fullId.Text);
        }

        // Three parts: V1 and V2 share part number 123, V3 has 456.
        static _c5f_ SmallCircuit()
        {
            _c5f_ circ = new _c5f_((_cba_)null);
            string[][] parts = { new[] { "V1", "123" }, new[] { "V2", "123" }, new[] { "V3", "456" } };
            List<_c5f_._se_> lines = new List<_c5f_._se_>();
            foreach (string[] p in parts)
            {
                FTComponent comp = new FTComponent(_c8a_._f1577_._e53_);
                comp.designation = p[0];
                // Each raw value carries a one-character prefix that the list strips.
                lines.Add(new _c5f_._se_ { _f11e9_ = comp, columns = new[] { "+" + p[0], "+" + p[1] } });
            }
            // Two columns, part name and part number; GetLines later returns the indexes of the
            // part number and count columns in these lines.
            circ._f1242_._f11ec_ = new[] {
                new _c5f_._sf_ { text = _cd0_._f1ac7_, _f570_ = _cd0_._f1ac7_ },
                new _c5f_._sf_ { text = _cd0_._f1ab3_, _f570_ = _cd0_._f1ab3_ } };
            circ._f1242_.lines = lines.ToArray();
            return circ;
        }

        /// <summary>
        /// Builds SmallCircuit and returns its list lines, header first; grouped turns grouping by
        /// part number on or off through _f1217_.
        /// </summary>
        static ArrayList PartsList(bool grouped, out int partNr, out int count)
        {
            _c5f_ circ = SmallCircuit();
            _c5f_._c6e_ settings = new _c5f_._c6e_();
            settings._f1213_ = _c5f_._c6e_._f1212_._e50_;
            settings._f1217_ = grouped;
            PartsListCtrl._c10d_ list = new PartsListCtrl._c10d_(null, null, null, null, null, null, null, "test", -1, null);
            list.Setup(settings, circ, null, null, null);
            ArrayList lines;
            int extra;
            // Returns the part number column index; the two remaining out values are not needed
            // and share one variable.
            partNr = list.GetLines(out lines, out count, out extra, out extra, false);
            return lines;
        }

        [Fact]
        public void PartsListGroupsEqualPartNumbers()
        {
            int partNr, count;
            ArrayList lines = PartsList(true, out partNr, out count);
            Assert.Equal(3, lines.Count); // header and two rows
            string[] first = (string[])lines[1], second = (string[])lines[2];
            Assert.Equal("123", first[partNr]);
            // The count is a string: V1 and V2 share 123, giving "2".
            Assert.Equal("2", first[count]);
            // One cell of the row holds the grouped designations joined as "V1, V2".
            Assert.Contains("V1, V2", first);
            Assert.Equal("456", second[partNr]);
            Assert.Equal("1", second[count]);
        }

        [Fact]
        public void PartsListPrintingOnANarrowPageEnds()
        {
            _c5f_._c6e_ settings = new _c5f_._c6e_();
            settings._f1213_ = _c5f_._c6e_._f1212_._e50_;
            PartsListCtrl._c10d_ list = new PartsListCtrl._c10d_(null, null, null, null, null, null, null, "test", -1, null);
            list.Setup(settings, SmallCircuit(), null, null, null);
            // The page is narrower than the first column's texts; every page still draws a column.
            int column = 0, row = 0, pages = 1;
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 100))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                while (pages < 20 && list.DrawPartsList(settings, null, g, ref column, ref row, new System.Drawing.Rectangle(0, 0, 5, 500), 1, false))
                    pages++;
            Assert.True(pages < 20);
        }

        [Fact]
        public void PartsListWithoutGroupingKeepsOneRowPerPart()
        {
            int partNr, count;
            ArrayList lines = PartsList(false, out partNr, out count);
            // Header plus one row for each of the three parts.
            Assert.Equal(4, lines.Count);
            // Without grouping there is no count column, and -1 stands for that.
            Assert.Equal(-1, count);
            // Row 2 is V2, which keeps its own part number 123 instead of being merged with V1.
            Assert.Equal("123", ((string[])lines[2])[partNr]);
        }
    }
}
