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
    /// The library commands, Insert from the product catalogue (_c26_), the ident-code scan and the
    /// drawing check with the knowledge base, on the data the program ships (its root folder is the
    /// test output folder).
    /// </summary>
    [Collection("DrawingWindow")]
    public class LibraryCatalogueTests : IDisposable
    {
        static readonly string Root = Path.GetDirectoryName(typeof(LibraryCatalogueTests).Assembly.Location);
        readonly _c2d_ main;
        readonly _c5f_ circuit = new _c5f_(null, new _c5f_._c60_<FTComponent>());

        public LibraryCatalogueTests()
        {
            main = new _c2d_(new string[0]);
            // The window's start (Load) reads the knowledge base and the catalogue from here.
            _c81_._f148f_ = Root;
            main.Show();
            var view = new _c8_(main, circuit);
            main._f99f_.Add(view);
            view.Show();
            for (int i = 0; i < 3000 && !main._f9b5_.ContainsKey("ENUS"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });

        /// <summary>Insert > From QUATEREX: once the list is filled, runs the action on the dialog.</summary>
        void InsertFromCatalogue(Action<_c26_, DataGridView> action)
        {
            int ticks = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                _c26_ dlg = Application.OpenForms.OfType<_c26_>().FirstOrDefault(d => d.Visible);
                if (dlg == null || (Find<DataGridView>(dlg, "dataGridView1").Rows.Count == 0 && ticks++ < 100)) return;
                timer.Stop();
                action(dlg, Find<DataGridView>(dlg, "dataGridView1"));
            };
            timer.Start();
            Call(main, "_fc18_");
        }

        static _cf4_._cf8_ Select(DataGridView grid, string part_nr)
        {
            grid.ClearSelection();
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((_cf4_._cf8_)r.Tag)._f1ed6_ == part_nr);
            row.Selected = true;
            return (_cf4_._cf8_)row.Tag;
        }

        [Fact]
        public void TheLibraryCommandsFollowTheActiveLibrary()
        {
            // Library > Add Existing Library leaves the added library's tab active.
            main._f4fa_._f42e_(Path.Combine(Root, "data", "sym.lib"));
            main._fa81_();

            foreach (string item in new[] { "MenuItemRemoveActiveLibrary", "MenuItemRenameActiveLibrary", "_fd99_" })
                Assert.True(((ToolStripMenuItem)typeof(_c2d_).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Enabled, item);
        }

        [Fact]
        public void TwoProductsAddedToTheSelectionAreBothInserted()
        {
            InsertFromCatalogue((dlg, grid) =>
            {
                Select(grid, "100001");
                Find<Button>(dlg, "buttonOne").PerformClick();
                Select(grid, "100004");
                Find<Button>(dlg, "buttonOne").PerformClick();
                dlg.ButtonOK.PerformClick();
            });

            // Each product comes with its designation label, which has no part number.
            Assert.Equal(new[] { "100001", "100004" }, circuit._f336_.Select(c => c._f150d_.part_nr).Where(p => p != null).OrderBy(p => p).ToArray());
        }

        [Fact]
        public void AProductWhoseDetailsAreCancelledStaysOutOfTheSelection()
        {
            int selected = -1;
            InsertFromCatalogue((dlg, grid) =>
            {
                // A product sold by length asks for its length when it is added; that is cancelled.
                _cf4_._cf8_ item = Select(grid, "100004");
                item._f1ee3_ = 100;
                item._f1ee4_ = 1000;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    DetailDialog details = Application.OpenForms.OfType<DetailDialog>().FirstOrDefault(d => d.Visible);
                    if (details == null) return;
                    timer.Stop();
                    details.ButtonCancel.PerformClick();
                };
                timer.Start();
                Find<Button>(dlg, "buttonOne").PerformClick();
                selected = Find<DataGridView>(dlg, "dataGridView2").Rows.Count;
                Find<Button>(dlg, "ButtonCancel").PerformClick();
            });

            Assert.Equal(0, selected);
        }

        [Fact]
        public void AProductsIdentCodeGivesItsSymbolWhenInserted()
        {
            main._f4fa_._f42e_(Path.Combine(Root, "sym", "sym.lib"));
            InsertFromCatalogue((dlg, grid) =>
            {
                // Without a symbol name only the ident code (CVG14) can give the symbol.
                Select(grid, "100003").sym = "";
                Find<Button>(dlg, "buttonOne").PerformClick();
                dlg.ButtonOK.PerformClick();
            });

            FTComponent comp = Assert.Single(circuit._f336_, c => c._f150d_.part_nr == "100003");
            Assert.Equal(2, comp.Cast<_ca3_>().Count());
        }

        [Fact]
        public void TheDrawingCheckReportsADuplicateDesignationThroughTheKnowledgeBase()
        {
            _c5f_ small = new _cf4_(null)._f1f13_(Path.Combine(Root, "data", "small.circ"), null);
            // Both valves get the detailed designation V1 (designation tab of the object properties).
            foreach (FTComponent comp in small._f336_.Where(c => c.designation == "V1" || c.designation == "V2"))
            {
                comp._f17f6_._f17e9_ = comp.designation = "V1";
                comp._f17f6_._f17ef_ = true;
            }
            var view = new _c8_(main, small);
            main._f99f_.Add(view);
            view.MdiParent = main;
            view.Show();
            view.Activate();
            Application.DoEvents();
            // Page > Check Drawing shows its report; it is closed unchanged.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (report == null) return;
                timer.Stop();
                report.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            Call(main, "_fc56_");

            Assert.Equal(2, small._f336_.Count(c => c._f1539_._f152d_(FTComponent._c8e_._f152a_.DoubleIds)));
        }
    }
}
