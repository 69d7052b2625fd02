using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The electrical tools of the Insert menu and the dimension value, in a drawing window on
    /// the small test circuit (its wire runs from V1 at 30,15 to V2 at 60,15). The menu items are
    /// hidden in this edition; the tests call their handlers.
    /// </summary>
    [Collection("DrawingWindow")]
    public class ElectricalToolTests : IDisposable
    {
        const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly _c2d_ main;
        readonly _c8_ view;

        public ElectricalToolTests()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(ElectricalToolTests).Assembly.Location), "data", "small.circ");
            main = new _c2d_(new string[0]);
            main.Show();
            view = new _c8_(main, new _c5f_(null, new _cf4_(null)._f1f13_(file, null)._f336_));
            main._f99f_.Add(view);
            view.Show();
            view.WindowState = FormWindowState.Maximized;
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, any).GetValue(owner);

        void Click(int x, int y)
        {
            foreach (string handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(view.DrawPanel, new object[] { new MouseEventArgs(MouseButtons.Left, handler == "OnMouseMove" ? 0 : 1, x, y, 0) });
        }

        // A menu command of the main window, clicked on its (hidden) item; fill answers the
        // modal dialog T it opens.
        void Menu<T>(string handler, string item, Action<T> fill) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                Application.Idle -= idle;
                fill(dialog);
            };
            if (fill != null) Application.Idle += idle;
            typeof(_c2d_).GetMethod(handler, any).Invoke(main, new[] { typeof(_c2d_).GetField(item, any).GetValue(main), EventArgs.Empty });
            Application.Idle -= idle;
        }

        FTComponent[] Components(_c8a_._f1577_ kind) => view._f9f_._f336_.Where(c => c._f1579_ == kind).ToArray();

        // What the window shows, once it has brought its texts up to date.
        static string Shown(FTComponent text) => text._f1539_._f172f_._f12fc_[0];

        // The main window's timer takes the recalculated page in (a new component list), as it
        // does between a user's clicks.
        void Recalculated()
        {
            var before = view._f9f_._f336_;
            view._ffe_(true);
            for (int i = 0; i < 300 && view._f9f_._f336_ == before; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void ThePotentialToolPlacesAPotentialOnTheClickedWire()
        {
            Menu<_c50_>("_fd13_", "_fdca_", dialog =>
            {
                Field<RadioButton>(dialog, "m_OptionElectricConnector").Checked = true;
                dialog.ButtonOK.PerformClick();
            });
            Assert.True(Field<ToolStripMenuItem>(main, "_fdca_").Checked);
            Click(45, 15);

            FTComponent potential = view._f9f_._f336_.Single(c => c._f1585_);
            Assert.Equal(_c8a_._f1577_._e67_, potential._f1579_);
            Assert.Equal(2, potential._f1845_().Count); // both halves of the wire end on it
            Assert.Contains(potential._f1526_(_cd0_._f1ad4_), view._f9f_._f336_);
        }

        // Insert > Electrical Potential, OK (pneumatic, as the test circuit's wire), and a click
        // on the wire at x, y.
        void PlacePotential(int x, int y)
        {
            Menu<_c50_>("_fd13_", "_fdca_", dialog => dialog.ButtonOK.PerformClick());
            Click(x, y);
        }

        [Fact]
        public void PotentialsOnTwoWiresGetDifferentNames()
        {
            Menu<Form>("_fc9e_", "MenuItemDrawConductionLine", null); // a second wire, below the first
            Click(30, 60);
            Click(90, 60);
            PlacePotential(45, 15);
            PlacePotential(45, 60);
            Recalculated();

            Assert.Equal(new[] { "P1", "P2" }, view._f9f_._f336_.Where(c => c._f1585_).Select(c => Shown(c._f1526_(_cd0_._f1ad4_))));
        }

        [Fact]
        public void APotentialRenamedInItsDialogIsDrawnWithTheNewName()
        {
            PlacePotential(45, 15);
            FTComponent potential = view._f9f_._f336_.Single(c => c._f1585_);
            main._f281_(view._f9f_, potential);
            _c40_ dialog = main._f9bd_.OfType<_c40_>().Single();
            Assert.Equal("P1", Field<TextBox>(dialog, "textObjectId").Text);
            Field<TextBox>(dialog, "textObjectId").Text = "P7";
            dialog.ButtonOK.PerformClick();
            Recalculated();

            Assert.Equal("P7", Shown(potential._f1526_(_cd0_._f1ad4_)));
        }

        // Strip XT of ten terminals, and terminals 7, 8 and 9 of it placed on the wire (made 100
        // longer) with Insert > Multiple Electric Terminals.
        void PlaceThreeTerminals()
        {
            var strip = new FTComponent(_c8a_._f1577_._e69_) { designation = "XT", _e69_ = new FTComponent._c9c_() };
            strip._e69_.terminals = Enumerable.Range(1, 10).Select(i => new FTComponent._c9c_._c9d_ { _f180b_ = i.ToString() }).ToArray();
            view._f9f_._f336_.Add(strip);
            view._f9f_._f336_.Single(c => c.designation == "V2")._f1539_.origin.X += 100;
            view._f9f_._f336_.Single(c => c.designation == "V1").Cast<_ca3_>().First(c => c.line != null).line._f1539_.point[1] = new PointD(130, 0);
            Menu<PantSetMultipleTerminals>("_fcb8_", "MenuItemDrawTerms", dialog =>
            {
                Field<ComboBox>(dialog, "comboTerminalStrip").SelectedIndex = 0;
                Field<CheckBox>(dialog, "checkEnumerateManually").Checked = true;
                Field<TextBox>(dialog, "textBoxStartNumber").Text = "7";
                Field<CheckBox>(dialog, "checkDoDisplay").Checked = true;
                dialog.ButtonOK.PerformClick();
            });
            foreach (int x in new[] { 60, 90, 120 })
                Click(x, 15);
            Menu<Form>("_fcb8_", "MenuItemDrawTerms", null); // the tool is left
            Recalculated();
        }

        [Fact]
        public void MultipleTerminalsShowTheirNumbers()
        {
            PlaceThreeTerminals();

            Assert.Equal(new[] { "7", "8", "9" }, Components(_c8a_._f1577_.Text).Where(c => c._f17e3_ is FTComponent && c._f1539_._f172f_._f15f6_[0].EndsWith(_cd0_._f1acf_)).Select(Shown));
        }

        [Fact]
        public void TheTerminalAssignmentDiagramListsTheStripsTerminals()
        {
            PlaceThreeTerminals();
            Menu<Form>("_fcad_", "MenuItemDrawTerminalAssignmentDiagram", null);
            Click(100, 150);
            _c56_ dialog = main._f9bd_.OfType<_c56_>().Single();
            Assert.True(Field<TabPage>(dialog, "tabPage1").Visible); // the appearance tab shows its controls
            Field<ComboBox>(dialog, "comboBoxProp_prop_name").SelectedItem = "XT";
            Field<Button>(dialog, "ButtonOK").PerformClick();
            Recalculated();

            string[] rows = Components(_c8a_._f1577_.Table).Single()._f1539_._f172f_._f12fc_;
            Assert.Equal(11, rows.Length); // the column headings and the strip's ten terminals
            Assert.Equal(new[] { "6", "7", "8", "9", "10" }, rows.Skip(6).Select(r => r.Split('\t')[1]));
            Assert.Contains("V1", rows[7]);
        }

        [Fact]
        public void ADimensionShowsTheTypedValue()
        {
            Menu<Form>("_fca5_", "MenuItemDimH", null);
            foreach (var p in new[] { new[] { 100, 100 }, new[] { 180, 130 }, new[] { 150, 160 } })
                Click(p[0], p[1]);
            FTComponent dimension = Components(_c8a_._f1577_._e71_).Single();
            main._f281_(view._f9f_, dimension);
            _c19_ dialog = main._f9bd_.OfType<_c19_>().Single();
            Field<CheckBox>(dialog, "checkBoxAuto").Checked = false;
            Field<TextBox>(dialog, "textBoxValue").Text = "75";
            Field<NumericUpDown>(dialog, "numericDecimals").Value = 1;
            Field<Button>(dialog, "ButtonOK").PerformClick();
            Recalculated();

            Assert.StartsWith("75.0 ", Shown(dimension._f1526_("~DimensionValueString")));
        }
    }
}
