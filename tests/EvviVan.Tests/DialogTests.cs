/*
 * Drives the main window's dialogs from xUnit without a user: each test builds a dialog or the
 * main window, sets named controls, presses buttons and checks what the dialog returns, changes or
 * writes under the test key paths. Modal dialogs are answered from Application.Idle handlers or
 * WinForms timers, which run inside the modal message loop and unhook or stop themselves after one
 * answer. Input files come from the data folder beside the test assembly. The class joins the
 * DrawingWindow collection, which turns parallel runs off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The main window's dialogs: options _c3a_, find symbol _c23_, new terminal strip _c39_,
    /// database import and export, renumbering of designations, parts-list properties _c3e_,
    /// cross references.
    /// </summary>
    [Collection("DrawingWindow")]
    public class DialogTests
    {
        /// <summary>
        /// Builds the path from the test assembly's folder, so the data files are found whatever
        /// the runner's working directory is.
        /// </summary>
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(DialogTests).Assembly.Location), "data", name);

        /// <summary>
        /// Controls.Find with searchAll true looks through nested containers; Single throws if the
        /// name is missing or used twice, so a renamed designer control fails here with a clear
        /// exception.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Opens small.circ through a new reader on each call, so each test works on the circuit it
        /// gets back.
        /// </summary>
        static _c5f_ SmallCircuit() => new _cf4_(null)._f1f13_(Data("small.circ"), null);

        [Fact]
        public void OptionsChangedInTheDialogAreKeptAndSaved()
        {
            // Default and professional key paths; the save below and the reload after it take the
            // same pair.
            const string key = @"SOFTWARE\EvviVanTests\Settings\Default", key_prof = @"SOFTWARE\EvviVanTests\Settings\Professional";
            var options = new _c2d_._c2e_();
            // Shown without ShowDialog so the test can set controls and press OK without a modal
            // loop.
            var dialog = new _c3a_(options, null, null, null, null);
            dialog.Show();
            // Every folder box gets the temp folder, which exists, so the missing-folder warning
            // tested in the next test does not stop OK.
            foreach (string folder in new[] { "edtCircuitPath", "edtProjectPath", "edtLibraryPath", "edtFramesPath", "edtDatabasePath" })
                Find<TextBox>(dialog, folder).Text = Path.GetTempPath();
            // Typed with a comma and expected back as 7.5 below.
            Find<TextBox>(dialog, "edtGridWidth").Text = "7,5";
            dialog.ButtonOK.PerformClick();

            // OK writes the parsed width into the options object the dialog was given.
            Assert.Equal(7.5, options._f168_);
            // Saving must report success, and a new object read from the same two keys must see
            // the width.
            Assert.True(options._fa5e_(key, key_prof));
            Assert.Equal(7.5, new _c2d_._c2e_(key, key_prof)._f168_);
        }

        [Fact]
        public void OptionsWithAMissingFolderStayOpenAfterTheWarning()
        {
            var dialog = new _c3a_(new _c2d_._c2e_(), null, null, null, null);
            bool warned = false, open_after_warning = false;
            // the second timer answers the warning that the first one's click shows (a timer does
            // not tick again while its own handler runs)
            var click = new Timer { Interval = 100 };
            var answer = new Timer { Interval = 100 };
            click.Tick += (s, e) =>
            {
                // Stopped first so this runs once; the answer timer starts before PerformClick
                // because the warning blocks inside that call.
                click.Stop();
                answer.Start();
                // A folder under the temp path that does not exist is what makes OK warn.
                Find<TextBox>(dialog, "edtProjectPath").Text = Path.Combine(Path.GetTempPath(), "no-such-folder");
                dialog.ButtonOK.PerformClick();
            };
            answer.Tick += (s, e) =>
            {
                // Looks for an open form whose type is declared inside MessageBox.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox));
                if (box != null)
                {
                    // The first tick that sees the box records the warning and closes it; later
                    // ticks reach the branch below.
                    warned = true;
                    box.Close();
                }
                else if (warned)
                {
                    // Only once the box is gone does the dialog's visibility show that OK left it
                    // open; closing it ends ShowDialog.
                    answer.Stop();
                    open_after_warning = dialog.Visible;
                    dialog.Close();
                }
            };
            click.Start();
            // The timers tick inside this modal loop; it returns when the answer timer closes the
            // dialog.
            dialog.ShowDialog();
            // Stops the answer timer as well if the dialog closed without the warning being seen.
            answer.Stop();

            Assert.True(warned);
            Assert.True(open_after_warning);
        }

        [Fact]
        public void DatabaseAndTranslationFileListsAreSavedForTheNextStart()
        {
            const string key = @"SOFTWARE\EvviVanTests\Settings\DataBase";
            string db = Data("products.csv"), trans = Data("netlist.xml");
            // Built with null, unlike the key passed at the reload below.
            var lists = new _c2d_._c31_(null);
            lists._fa65_.AddRange(new[] { db, trans });
            lists._fa66_.Add(trans);
            lists._fa5e_(key);
            // The second save, with the translation file removed from the first list, must replace
            // what the first save wrote: the reload finds db only, not db and trans.
            lists._fa65_.RemoveAt(1);
            lists._fa5e_(key);

            // A new object built from the key reads both lists back.
            var read = new _c2d_._c31_(key);
            Assert.Equal(new[] { db }, read._fa65_);
            Assert.Equal(new[] { trans }, read._fa66_);
        }

        [Fact]
        public void OpenLibrariesWithTheirExpandedFoldersAreSavedForTheNextStart()
        {
            const string key = @"SOFTWARE\EvviVanTests\Settings\Libraries";
            var libs = new _c2d_._c2f_(null);
            foreach (string file in new[] { "a.lib", "b.lib" })
                libs._fa61_.Add(new _c2d_._c2f_._c30_ { file_name = file, _f3f0_ = { "Valves", "Actuators" } });
            // Saved with b.lib passed as _ce9_ and true; the reload checks both come back as
            // _fa60_ and _fa62_.
            Assert.True(libs._fa5e_(key, new _ce9_("b.lib"), true));
            ((_c2d_._c2f_._c30_)libs._fa61_[1])._f3f0_.RemoveAt(1);
            // The folder list of b.lib shortened to Valves and saved again; the reload must show
            // the shorter list, so the second save replaces the first.
            Assert.True(libs._fa5e_(key, new _ce9_("b.lib"), true));

            var read = new _c2d_._c2f_(key);
            Assert.Equal("b.lib", read._fa60_);
            Assert.True(read._fa62_);
            // The libraries come back in the order they were added.
            Assert.Equal(new[] { "a.lib", "b.lib" }, read._fa61_.Cast<_c2d_._c2f_._c30_>().Select(l => l.file_name));
            Assert.Equal(new[] { "Valves" }, ((_c2d_._c2f_._c30_)read._fa61_[1])._f3f0_);
        }

        [Fact]
        public void FindSymbolFindsASymbolByAMisspeltName()
        {
            _ce9_ library = new _cf4_(null)._f1f33_(Data("sym.lib"), null);
            // The dialog searches the symbols of the one library opened from sym.lib.
            var dialog = new _c23_(new List<_ce6_> { library._f1bf4_ }, new _c2d_._c2e_(), null);
            dialog.Show();
            // With fuzzy search on, the swapped letters of CYLIDNER must still match exactly one
            // symbol.
            Find<CheckBox>(dialog, "CheckBoxFuzzySearch").Checked = true;
            Find<TextBox>(dialog, "TextBoxSearchItem").Text = "CYLIDNER";

            // Read right after the text is set, with no message pumping in between.
            var found = Find<ListBox>(dialog, "ListBoxCircuits").Items.Cast<object>().Select(o => o.ToString()).ToList();
            Assert.Single(found);
            Assert.StartsWith("Double-acting cylinder", found[0]);
            dialog.Close();
        }

        [Fact]
        public void ANewTerminalStripIsCreatedInTheCircuit()
        {
            var main = new _c2d_(new string[0]);
            main.Show();
            _c5f_ circuit = SmallCircuit();
            // Declared before it is assigned so the handler can remove itself from
            // Application.Idle.
            EventHandler answer = null;
            answer = (s, e) =>
            {
                _c39_ dlg = Application.OpenForms.OfType<_c39_>().FirstOrDefault();
                // Idle fires while the modal dialog's loop runs; the handler waits until the
                // dialog is open and visible, then answers once.
                if (dlg == null || !dlg.Visible) return;
                Application.Idle -= answer;
                Find<TextBox>(dlg, "_f612_").Text = "X7";
                Find<NumericUpDown>(dlg, "_f698_").Value = 3;
                dlg.ButtonOK.PerformClick();
            };
            Application.Idle += answer;

            // Blocks in the dialog until the Idle answer presses OK with designation X7 and 3
            // terminals, then returns the new strip.
            FTComponent strip = main._fcff_(main, circuit);

            Assert.NotNull(strip);
            Assert.Contains(strip, circuit._f336_);
            Assert.Equal("X7", strip.designation);
            Assert.Equal(3, strip._e69_.terminals.Length);
            // Disposed by hand here; the later tests use using blocks instead.
            main.Dispose();
        }

        [Fact]
        public void ACsvTableIsImportedAndExportedAgain()
        {
            var import = new ImportDataBase(Data("products.csv"), null, false, null);
            import.Show();
            import.ButtonOK.PerformClick();
            // After OK the dialog holds the imported table in _f803_.
            DataTable table = import._f803_;

            // The header row names the columns and the three data rows follow; row 1 is the second
            // product.
            Assert.Equal(new[] { "Part number", "Type", "Price" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("Cylinder", table.Rows[1]["Type"]);

            var export = new ExportDataBase(table, false);
            export.Show();
            // Semicolon, double quotes and a header row are the options under which the export
            // text must equal products.csv exactly.
            Find<RadioButton>(export, "OptionDelimiterSemicolon").Checked = true;
            Find<RadioButton>(export, "OptionDoubleQuote").Checked = true;
            Find<CheckBox>(export, "CheckExportColumnHeader").Checked = true;
            Assert.Equal(File.ReadAllText(Data("products.csv")), export.GetExportText(-1));
        }

        [Fact]
        public void DesignationsAreRenumberedInTheChosenOrder()
        {
            _c5f_ circuit = SmallCircuit();
            // Built with LeftRightTopBottom; the radio button below switches the order.
            var props = new DlgRenumberDesignationsProperties(false, false, true, true, true, true,
                DlgRenumberDesignationsProperties.SortDirection.LeftRightTopBottom);
            props.Show();
            // Top to bottom first, then left to right.
            Find<RadioButton>(props, "RadioTopBottomLeftRight").Checked = true;
            props.ButtonNext.PerformClick();

            // V1 and V2 share y 10 and come first, V1 at x 10 before V2 at x 60; the third
            // component is lower, at y 40.
            List<FTComponent> order = props.SelectComponents(circuit);
            Assert.Equal(new[] { "V1", "V2" }, order.Take(2).Select(c => c.designation));
            Assert.Equal(40, order[2]._f1539_.origin.Y);

            // Each component in turn gets the designation typed into the renumbering dialog.
            int n = 1;
            foreach (FTComponent comp in order.Take(2))
            {
                var dialog = new DlgRenumberDesignations();
                dialog.Setup(comp.designation, comp, circuit, null, null);
                dialog.Show();
                // n runs 1 and 2, so V1 is given K1 and V2 is given K2.
                Find<TextBox>(dialog, "TextSuggestedObjectID").Text = "K" + (n++).ToString();
                dialog.ButtonNext.PerformClick();
                dialog.Close();
            }
            // Found by position rather than designation, since the designations have changed: V1
            // at 10,10, V2 at x 60.
            Assert.Equal("K1", circuit._f336_.Single(c => c._f1539_.origin.X == 10 && c._f1539_.origin.Y == 10).designation);
            Assert.Equal("K2", circuit._f336_.Single(c => c._f1539_.origin.X == 60).designation);
        }

        [Fact]
        public void AnAttributeRenamedInThePagePropertiesKeepsItsIdAndItsReferences()
        {
            // The page "Main" has the attribute OLD, and a component's attribute refers to it.
            _c5f_ circuit = SmallCircuit();
            circuit.description = "Main";
            // Attribute OLD with value 24V on the page itself.
            var attrib = new FTComponent._c97_("OLD", "24V", "");
            circuit._f1838_ = new List<FTComponent._c97_> { attrib };
            FTComponent comp = circuit._f336_[0];
            // The value is the page description and the attribute name joined by a dot; the rename
            // must rewrite it to Main.NEW.
            comp._f1838_ = new List<FTComponent._c97_> { new FTComponent._c97_("Supply", "Main.OLD", "") };
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                EventHandler answer = null;
                answer = (s, e) =>
                {
                    // Waits for a visible _c58_; Idle can fire before the dialog is shown.
                    _c58_ dlg = Application.OpenForms.OfType<_c58_>().FirstOrDefault(d => d.Visible);
                    if (dlg == null) return;
                    Application.Idle -= answer;
                    // The user types the new name into the attribute's name cell.
                    DataGridView grid = Find<DataGridView>(dlg, "dataGridViewAttributes");
                    // Selects the first cell of the row named OLD; BeginEdit, EditingControl and
                    // EndEdit make the grid take the text as if typed.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "OLD").Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "NEW";
                    grid.EndEdit();
                    dlg.ButtonOK.PerformClick();
                };
                Application.Idle += answer;
                // Opens the dialog modally on the circuit; the Idle handler answers it and the
                // call returns after OK.
                main._fbb2_(circuit, _c58_._f109c_._e40_, "OLD", null);
            }

            // One attribute still, renamed, with the ID of the one created above, and the
            // reference follows the new name.
            FTComponent._c97_ renamed = Assert.Single(circuit._f1838_);
            Assert.Equal("NEW", renamed.name);
            Assert.Equal(attrib.ID, renamed.ID);
            Assert.Equal("Main.NEW", comp._f1838_[0].value);
        }

        [Fact]
        public void ThePartsListPropertiesChangeTheList()
        {
            // A new page (editable) holding the small circuit's components; Draw > Parts list and
            // a click on the page place the list.
            _c5f_ circuit = new _c5f_(null, SmallCircuit()._f336_);
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                var view = new _c8_(main, circuit);
                main._f99f_.Add(view);
                view.Show();
                // Lets the view finish showing before the tool is started.
                Application.DoEvents();
                view._f251_();
                // OnMouseDown and OnMouseUp are protected on Control, so they are found by
                // reflection with the MouseEventArgs signature and invoked on DrawPanel at
                // 200,200.
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                        .Invoke(view.DrawPanel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0) });
                // The placed list is the one component of kind _e53_; Single fails if none or two
                // were placed.
                FTComponent list = circuit._f336_.Single(c => c._f1579_ == _c8a_._f1577_._e53_);

                // A double click on the list opens its window; one row a part.
                main._f2d9_(circuit, list);
                // The window opened by _f2d9_ is found among the main window's list; Single means
                // exactly one.
                _c3c_ window = main._f9bd_.OfType<_c3c_>().Single();
                DataGridView grid = Find<DataGridView>(window, "dataGridView1");
                // Three rows, one for each component of the small circuit.
                Assert.Equal(3, grid.Rows.Count);

                // The main window's timer takes the calculated page in, as it does between a user's clicks.
                for (int i = 0; i < 300 && circuit._f1244_._f1219_ == -1; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                // Its properties: the accumulated list merges equal parts into one row and counts them.
                EventHandler answer = null;
                answer = (s, e) =>
                {
                    _c3e_ dlg = Application.OpenForms.OfType<_c3e_>().FirstOrDefault(d => d.Visible);
                    if (dlg == null) return;
                    Application.Idle -= answer;
                    // _ff01_ is the accumulate checkbox; OK applies it to the open list.
                    dlg._ff01_.Checked = true;
                    dlg.ButtonOK.PerformClick();
                };
                Application.Idle += answer;
                // Opens the properties dialog modally; the Idle answer closes it with OK.
                Find<Button>(window, "buttonProperties").PerformClick();

                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                // The count column is found by its Tag, _cd0_._f1ac1_, not by position; the merged
                // row counts the three parts.
                Assert.Equal("3", row.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => (string)c.Tag == _cd0_._f1ac1_).Index].Value);
                window.Close();
            }
        }

        [Fact]
        public void APreviewThatFailsToDrawLeavesThePartsListSettingsAlone()
        {
            _c5f_ circuit = SmallCircuit();
            _c5f_._c6e_ settings = circuit._f1244_;
            // The spacing before the dialog, to compare after the failed preview.
            double spacing = settings._fecd_;
            // Without a parts-list control to draw with, every preview throws.
            var dlg = new _c3e_(settings, circuit, null, null, null, null);
            dlg.Show();
            // Typing 37 into the cell box gives 0.37 in the dialog, a factor of 100.
            Find<TextBox>(dlg, "textBoxcell").Text = "37";

            Assert.Equal(0.37, dlg._fecd_);
            // The settings object given to the dialog keeps its old spacing.
            Assert.Equal(spacing, settings._fecd_);
            dlg.Close();
        }

        [Fact]
        public void CrossReferencesOfTheProjectAreListed()
        {
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                // Lets the main window finish showing before the project is loaded.
                Application.DoEvents();
                // the project loader of File > Open Project, then Project > Manage cross references
                typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { Data("xref.prj") });
                typeof(_c2d_).GetMethod("_fd07_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // The command opens the window without blocking; Single means exactly one opened.
                ManageCrossReferences dialog = main._f9bd_.OfType<ManageCrossReferences>().Single();

                // One row a label, with the pages that hold it.
                DataGridView grid = dialog.dataGridView1;
                // One row per label, K1 then K2, in the first cell.
                Assert.Equal(new[] { "K1", "K2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // The combo cell of K1's row lists both pages holding it.
                Assert.Equal(new[] { "Page 1", "Page 2" }, ((DataGridViewComboBoxCell)grid.Rows[0].Cells[1]).Items.Cast<string>());
                dialog.Close();
            }
        }

        [Fact]
        public void AProductChosenFromTheCatalogueIsInsertedWithItsPartNumber()
        {
            // Insert > Find product on a new page; the list comes from the shipped db\xdki_ENUS.db.
            _c5f_ circuit = new _c5f_(null, new _c5f_._c60_<FTComponent>());
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                var view = new _c8_(main, circuit);
                main._f99f_.Add(view);
                view.Show();
                // Under the test runner the program's folder is the test output folder: the catalogue
                // the start read from the runner's folder is dropped, and the command reads it again.
                for (int i = 0; i < 3000 && !main._f9b5_.ContainsKey("ENUS"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // Points _c81_._f148f_ at the test output folder.
                _c81_._f148f_ = Path.GetDirectoryName(typeof(DialogTests).Assembly.Location);
                // With the entry gone the insert command has to read the catalogue again from that
                // folder.
                main._f9b5_.Remove("ENUS");
                // The dialog fills its list when it loads; then the product is chosen and OK pressed.
                int ticks = 0;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    _c26_ dlg = Application.OpenForms.OfType<_c26_>().FirstOrDefault(d => d.Visible);
                    // Polls every 50 ms; while the grid is still empty it waits up to 100 ticks
                    // (about 5 s), then goes on.
                    if (dlg == null || (Find<DataGridView>(dlg, "dataGridView1").Rows.Count == 0 && ticks++ < 100)) return;
                    timer.Stop();
                    DataGridView grid = Find<DataGridView>(dlg, "dataGridView1");
                    grid.ClearSelection();
                    // Only the row whose tag carries part number 100003 is selected; Single fails
                    // if that number is missing or repeated.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => ((_cf4_._cf8_)r.Tag)._f1ed6_ == "100003").Selected = true;
                    dlg.ButtonOK.PerformClick();
                };
                timer.Start();
                // The private handler is invoked with a null sender; it blocks in the dialog until
                // the timer presses OK.
                typeof(_c2d_).GetMethod("_fc17_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

                // The runner's start loaded no symbol library, so the product stands on the page as
                // the placeholder the insert falls back to; it carries the chosen part number.
                FTComponent comp = Assert.Single(circuit._f336_);
                // The part number and symbol name are read from _f150d_ of the placed component.
                Assert.Equal("100003", comp._f150d_.part_nr);
                Assert.Equal("checkvalve", comp._f150d_.sym_name);
            }
        }
    }
}
