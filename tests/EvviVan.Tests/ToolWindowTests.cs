/*
 * Tests of the tool windows opened from a _c2d_ window: the component library, the project tree,
 * print preview, rename dialogs, terminal strip and cross-reference managers, drawing layers and
 * the navigation pane. xUnit builds a new instance for each test, so every test gets a fresh _c2d_
 * from the constructor and disposes it in Dispose. The tests act through private handlers and
 * fields reached by reflection, mostly through Call. Modal dialogs are answered by actions queued
 * with WhenShown before the blocking call. The results are checked on the model objects behind the
 * windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The main window's tool windows: component library _cf_, project window _c46_ with its tree
    /// _c45_, print dialog _c43_ and rename dialog _c47_.
    /// </summary>
    [Collection("DrawingWindow")]
    public class ToolWindowTests : IDisposable
    {
        readonly _c2d_ main;

        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(ToolWindowTests).Assembly.Location), "data", name);

        public ToolWindowTests()
        {
            // The window starts with no file arguments, and tests load what they need themselves.
            main = new _c2d_(new string[0]);
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Find searches all descendants. Single throws if the name is missing or occurs twice, so
        /// a renamed control fails the test at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        _c8_ OpenSmallCircuit()
        {
            // The view is added to _f99f_ as well as shown as an MDI child, because the tests look
            // views up there and through _f9f_.
            _c5f_ circuit = new _cf4_(null)._f1f13_(Data("small.circ"), null);
            _c8_ view = new _c8_(main, circuit);
            view.MdiParent = main;
            main._f99f_.Add(view);
            view.Show();
            view.Activate();
            Application.DoEvents();
            return view;
        }

        /// <summary>Runs the action on the modal dialog of type T as soon as it shows.</summary>
        static void WhenShown<T>(Action<T> action) where T : Form
        {
            // The timer must be started before the call that opens the dialog, since that call
            // blocks. It stops on the first visible match so the action runs once; if no such
            // dialog ever shows, it keeps polling.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }

        static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        [Fact]
        public void TheLibraryListsTheSymbolsOfTheShippedFile()
        {
            _ce9_ library = main._f4fa_._f42e_(Data("sym.lib"));

            Assert.NotNull(library);
            // The loaded library must also appear in the list that _f42c_ returns.
            Assert.Contains(library, main._f4fa_._f42c_());
            var names = new List<string>();
            foreach (_c5f_ symbol in library._f1bf4_) names.Add(symbol.description);
            // Both lists are sorted so that the order in the file does not matter.
            Assert.Equal(new[] { "3/2-way valve", "Check valve", "Double-acting cylinder", "Pressure gauge" }, names.OrderBy(n => n).ToArray());
            Assert.Equal(new[] { "Actuators", "Valves" }, library._f1bf4_._f1bba_.Select(t => t.text).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void ALibrarySymbolCopiedAndPastedJoinsTheDrawing()
        {
            // small.circ carries no program signature, so it opens read-only and refuses pastes
            // (_cf4_ trailer check); a new drawing (File > New) takes them.
            _c5f_ drawing = main._fb56_(null);
            Application.DoEvents();
            int before = drawing._f336_.Count;
            _ce9_ library = main._f4fa_._f42e_(Data("sym.lib"));
            // Single fails if the library has no symbol with this description or more than one.
            _c5f_ gauge = library._f1bf4_.Cast<_c5f_>().Single(c => c.description == "Pressure gauge");

            // Select the symbol as a click in the library does, then Copy from its context menu.
            gauge._f11e8_.state = FTComponent._c8e_.State.Selected;
            // The private selection list is cleared so that only the gauge is copied.
            var selected = (List<_c5f_>)typeof(_cf_).GetField("selectedCircuits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main._f4fa_);
            selected.Clear();
            selected.Add(gauge);
            typeof(_cf_).GetMethod("OnCopyClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main._f4fa_, new object[] { null, EventArgs.Empty });
            // Copy puts the symbol on the clipboard (_c2d_._fb5c_); Edit > Paste hangs it at the
            // mouse, and a click into the drawing places it.
            main._f4c4_(null, EventArgs.Empty);
            _c8_ view = main.MdiChildren.OfType<_c8_>().Single(v => v._f9f_ == drawing);
            // A move (0 clicks), then a press and a release (1 click each) are sent at (40, 40) by
            // calling Control's protected handlers directly on the DrawPanel.
            foreach (string handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(view.DrawPanel, new object[] { new MouseEventArgs(MouseButtons.Left, handler == "OnMouseMove" ? 0 : 1, 40, 40, 0) });

            // Exactly one component must have been added.
            Assert.Equal(before + 1, drawing._f336_.Count);
        }

        [Fact]
        public void TheProjectTreeListsTheProjectsCircuits()
        {
            _ce9_ project = new _cf4_(null)._f1f33_(Data("small.prj"), null);
            _c46_ window = new _c46_(main);
            window._fb83_(project);

            _c45_ tree = Find<_c45_>(window, "projectTree");
            // The enumerated nodes must come out in this order: the project, its group, then the
            // circuit, whose Tag holds the loaded _c5f_.
            var texts = tree.Cast<TreeNode>().Select(n => n.Text).ToList();
            Assert.Equal(new[] { "Small project", "Diagrams", "Small circuit" }, texts);
            Assert.IsType<_c5f_>(tree.Cast<TreeNode>().Last().Tag);
        }

        [Fact]
        public void ThePrintPreviewRendersThePage()
        {
            // As File > Print (_c2d_._fbeb_) opens it: the main window's project and print document
            // and the active drawing's circuit, which the main window's print handlers draw.
            _c8_ view = OpenSmallCircuit();
            _c43_ dialog = new _c43_(main, main.Project, view._f9f_);
            // The dialog is given the window's private PrintDocument from _fd4f_, the same one
            // File > Print uses.
            dialog.Document = (PrintDocument)typeof(_c2d_).GetField("_fd4f_", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            dialog.Show();
            Application.DoEvents();

            Bitmap page = (Bitmap)Find<PictureBox>(dialog, "pictureBox1").Image;
            Assert.NotNull(page);
            bool drawn = false;
            // Inside the black frame the preview draws around every page, blank or not.
            for (int x = 2; x < page.Width - 2 && !drawn; x++)
                for (int y = 2; y < page.Height - 2 && !drawn; y++)
                    drawn = page.GetPixel(x, y).GetBrightness() < 0.3f;
            Assert.True(drawn);
            dialog.Close();
        }

        [Fact]
        public void RenamingACircuitTakesTheNewDescriptionAndFileName()
        {
            string old_file = Path.Combine(Path.GetTempPath(), "rename_old.circ");
            // A GUID makes the new name unique. The old file is never created, because the dialog
            // only takes the name.
            string new_file = Path.Combine(Path.GetTempPath(), "rename_new_" + Guid.NewGuid().ToString("N") + ".circ");
            _c47_ dialog = new _c47_(null);
            dialog.description = "Small circuit";
            dialog.file_name = old_file;
            dialog.Show();
            Find<TextBox>(dialog, "textBoxDescription").Text = "Renamed circuit";
            Find<TextBox>(dialog, "textBoxFileName").Text = new_file;
            // After OK, the test reads the values back from the dialog's public fields.
            dialog.ButtonOK.PerformClick();

            Assert.Equal("Renamed circuit", dialog.description);
            Assert.Equal(new_file, dialog.file_name);
            File.Delete(new_file);
        }

        [Fact]
        public void RenamingALibrarySymbolTakesTheDescriptionTypedInTheDialog()
        {
            // A writable copy: a library file that is read-only opens locked and refuses renames.
            string copy = Path.Combine(Path.GetTempPath(), "rename_" + Guid.NewGuid().ToString("N") + ".lib");
            File.Copy(Data("sym.lib"), copy);
            _ce9_ library = main._f4fa_._f42e_(copy);
            _c5f_ valve = library._f1bf4_.Cast<_c5f_>().Single(c => c.description == "Check valve");
            valve._f11e8_.state = FTComponent._c8e_.State.Selected;
            var selected = (List<_c5f_>)typeof(_cf_).GetField("selectedCircuits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main._f4fa_);
            selected.Clear();
            selected.Add(valve);

            // the context menu's Rename opens the symbol description dialog _c2b_
            WhenShown<_c2b_>(dialog => { dialog._f94_.Text = "Non-return valve"; dialog.ButtonOK.PerformClick(); });
            Call(main._f4fa_, "OnRenameSymbolClick", null, EventArgs.Empty);

            Assert.Equal("Non-return valve", valve.description);
            // The library's _f1281_ flag must be set after the rename.
            Assert.True(library._f1281_);
            File.Delete(copy);
        }

        [Fact]
        public void OpenTargetPageShowsAndHighlightsTheObjectOfTheEntry()
        {
            Call(main, "_fb9d_", Data("small.prj"));
            _c5f_ page = main.Project._f1bf4_.Cast<_c5f_>().Single();
            _c8_ page_view = new _c8_(main, page) { MdiParent = main };
            main._f99f_.Add(page_view);
            page_view.Show();
            // A second drawing is made active; the NotSame check confirms that the page starts out
            // not active.
            main._fb56_(null);   // another drawing is active
            Application.DoEvents();
            Assert.NotSame(page, main._fa75_._f9f_);

            // An entry of the project's unplaced library that stands for a component of the page.
            FTComponent target = page._f336_[0];
            // Setting _f1191_ to the component's ID is what ties the entry to the target on the
            // page.
            _c5f_ entry = new _c5f_(main._f4fd_) { description = "K1", _f1191_ = target.ID };
            _ce6_ unplaced = new _ce6_(null) { text = "Unplaced" };
            unplaced._f1bed_(entry);
            // The unplaced library is registered under the project's file name, with the flag
            // true.
            main._f4fa_._f42e_(unplaced, main.Project.file_name, true);
            var selected = (List<_c5f_>)typeof(_cf_).GetField("selectedCircuits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main._f4fa_);
            selected.Add(entry);

            Call(main._f4fa_, "OnOpenTargetPageClick", null, EventArgs.Empty);
            Application.DoEvents();

            Assert.Same(page, main._fa75_._f9f_);
            // The target's _f1539_ must report the AnimatedHighlighted state.
            Assert.True(target._f1539_._f152d_(FTComponent._c8e_._f152a_.AnimatedHighlighted));
        }

        [Fact]
        public void OKInTheTerminalStripsManagerKeepsTheStripsOfThePage()
        {
            _c5f_ page = main._fb56_(null);
            Application.DoEvents();
            var strip = new FTComponent(_c8a_._f1577_._e69_) { designation = "XT", _e69_ = new FTComponent._c9c_() };
            page._f336_.Add(strip);

            // Page > Terminal Strips…, then OK with no edits
            Call(main, "_fd02_", null, EventArgs.Empty);
            // Single fails unless exactly one ManageTerminalStrips window is in _f9bd_.
            ManageTerminalStrips window = main._f9bd_.OfType<ManageTerminalStrips>().Single();
            // The first cell of the first row must show the strip's designation.
            Assert.Equal("XT", window.dataGridView.Rows[0].Cells[0].Value);
            window.ButtonOK.PerformClick();

            Assert.Contains(strip, page._f336_);
        }

        [Fact]
        public void ADuplicateDesignationDeclinedInTheTerminalStripsManagerIsNotApplied()
        {
            _c5f_ page = main._fb56_(null);
            Application.DoEvents();
            var strip = new FTComponent(_c8a_._f1577_._e69_) { designation = "XT2", _e69_ = new FTComponent._c9c_() };
            page._f336_.Add(new FTComponent(_c8a_._f1577_._e69_) { designation = "XT1", _e69_ = new FTComponent._c9c_() });
            page._f336_.Add(strip);
            Call(main, "_fd02_", null, EventArgs.Empty);
            ManageTerminalStrips window = main._f9bd_.OfType<ManageTerminalStrips>().Single();

            // XT1 typed into the row of XT2, No to keeping the duplicate, then Apply
            EventHandler answer = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box != null && box.DialogResult == DialogResult.None)
                    box.DialogResult = DialogResult.No;
            };
            Application.Idle += answer;
            window.dataGridView.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "XT2").Cells[0].Value = "XT1";
            Application.Idle -= answer;
            window.ButtonApply.PerformClick();

            // Because the duplicate was declined, Apply must leave the strip's designation
            // unchanged.
            Assert.Equal("XT2", strip.designation);
        }

        [Fact]
        public void ApplyInTheTerminalStripsManagerOfAPageWithoutStripsEndsItsEditSession()
        {
            _c5f_ page = main._fb56_(null);
            Application.DoEvents();
            Call(main, "_fd02_", null, EventArgs.Empty);
            ManageTerminalStrips window = main._f9bd_.OfType<ManageTerminalStrips>().Single();

            window.ButtonApply.PerformClick();

            // Even with no strips on the page, Apply must leave the page's _f127d_ false.
            Assert.False(page._f127d_);
        }

        [Fact]
        public void ApplyInTheCrossReferencesManagerWithoutAProjectDoesNotThrow()
        {
            // With a null project, the test passes as long as Apply and Close throw nothing.
            var window = new ManageCrossReferences(null, main);
            window.Show();

            window.ButtonApply.PerformClick();
            window.Close();
        }

        [Fact]
        public void TheDrawingLayersDialogHidesALayer()
        {
            _c8_ view = OpenSmallCircuit();
            // The precondition is that layer 1 starts out visible.
            Assert.True(view._f9f_.Layers[1].visible);

            // View > Drawing layers
            WhenShown<_c2a_>(dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "dataGrid1");
                grid.Rows[1].Cells["LayerDisplay"].Value = false;
                dialog.ButtonOK.PerformClick();
            });
            Call(main, "_fbbc_", null, EventArgs.Empty);

            Assert.False(view._f9f_.Layers[1].visible);
        }

        [Fact]
        public void TheDrawingLayersDialogHidesTheLayerOfTheRowAfterSorting()
        {
            _c8_ view = OpenSmallCircuit();
            // Only the non-null visible layers are counted, as a baseline for the check at the
            // end.
            int shown = view._f9f_.Layers.Count(l => l != null && l.visible);

            // View > Drawing layers, sorted by layer number from the highest, then layer 1 hidden
            WhenShown<_c2a_>(dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "dataGrid1");
                // After a descending sort the grid row index no longer equals the layer number, so
                // the row is chosen by its LayerNumber text. For example, row 1 is then a higher
                // layer.
                grid.Sort(grid.Columns["LayerNumber"], System.ComponentModel.ListSortDirection.Descending);
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["LayerNumber"].Value == "1").Cells["LayerDisplay"].Value = false;
                dialog.ButtonOK.PerformClick();
            });
            Call(main, "_fbbc_", null, EventArgs.Empty);

            Assert.False(view._f9f_.Layers[1].visible);
            // Exactly one layer must have been hidden, not a second one through a mismatched row.
            Assert.Equal(shown - 1, view._f9f_.Layers.Count(l => l.visible));
        }

        [Fact]
        public void AClickIntoTheNavigationPaneScrollsTheDrawing()
        {
            _c8_ view = OpenSmallCircuit();
            // The view is zoomed to 3 about the origin so that there is room to scroll, and the
            // scroll position is recorded before the click.
            view._f10e_(3.0, new PointD(0, 0));
            Application.DoEvents();
            Point before = view._ff3_;

            // View > Navigation pane, then a click at its right-hand side
            Call(main, "_fbc4_", null, EventArgs.Empty);
            Application.DoEvents();
            _c37_ pane = Application.OpenForms.OfType<_c37_>().Single();
            // A press and a release are sent 10 pixels from the pane's right edge at half its
            // height.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(pane, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pane.ClientSize.Width - 10, pane.ClientSize.Height / 2, 0) });

            // A click to the right must move the view's _ff3_ position to a smaller X.
            Assert.True(view._ff3_.X < before.X);
            pane.Close();
        }
    }
}
