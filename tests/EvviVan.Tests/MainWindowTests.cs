/*
 * Drives the main window _c2d_ through its constructor, Show, and private handlers and fields
 * reached by reflection. Application.DoEvents lets queued messages run before each check. When a
 * test opens a modal dialog or message box, an Application.Idle handler answers it, because the
 * modal loop keeps raising Idle while the handler call blocks. Each such handler is removed once
 * the call returns. Test files come from a data folder beside the test assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// Disabling parallelization keeps these tests from running alongside other collections.
    /// Application.OpenForms and Application.Idle are shared by the whole process, so the idle
    /// handlers could otherwise find another test's forms.
    /// </summary>
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    /// <summary>
    /// The main window _c2d_ as the program starts it, shown under Xvfb.
    /// </summary>
    [Collection("MainWindow")]
    public class MainWindowTests
    {
        /// <summary>
        /// The path is built from the test assembly's location, not the working directory, so the
        /// data folder must sit beside the built tests.
        /// </summary>
        static string SmallCircuit => Path.Combine(Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location), "data", "small.circ");

        /// <summary>
        /// A misspelt name makes GetField return null and the call throw NullReferenceException; a
        /// wrong T throws InvalidCastException.
        /// </summary>
        static T Field<T>(_c2d_ main, string name) =>
            (T)typeof(_c2d_).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);

        /// <summary>
        /// Calls the (object, EventArgs) overload as an event would, with a null sender and
        /// EventArgs.Empty.
        /// </summary>
        static void Call(_c2d_ main, string handler) =>
            typeof(_c2d_).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(main, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ShownMainWindowHasItsMenusAndTheDemoHidesPolylineDrawing()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                // Pumps the messages queued by Show, so load and layout work is done before the
                // assertions.
                Application.DoEvents();

                Assert.True(main.IsMdiContainer);
                string[] menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
                Assert.Contains("MenuItemFile", menus);
                Assert.Contains("MenuItemEdit", menus);
                Assert.Contains("MenuItemView", menus);
                Assert.Contains("MenuItemHelp", menus);
                ToolStripMenuItem file = (ToolStripMenuItem)main.MainMenuStrip.Items["MenuItemFile"];
                Assert.True(file.DropDownItems.Count > 10);
                // the demo edition takes polyline drawing out of the Draw menu
                Assert.True(Field<ToolStripMenuItem>(main, "MenuItemDrawLine").Available);
                // Available is checked rather than Visible, because Visible is false for items of
                // a menu that is not dropped down.
                Assert.False(Field<ToolStripMenuItem>(main, "MenuItemDrawPolyLine").Available);
            }
        }

        [Fact]
        public void FileNamedOnTheCommandLineIsOpenInADrawingWindow()
        {
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();

                // Single fails if the command line opened no drawing window, or more than one.
                _c8_ wnd = main._f99f_.Cast<_c8_>().Single();
                // Both paths go through GetFullPath and are compared ignoring case, so relative
                // paths or different casing do not fail the test.
                Assert.Equal(Path.GetFullPath(SmallCircuit), Path.GetFullPath(wnd._f9f_.file_name), StringComparer.OrdinalIgnoreCase);
                Assert.True(wnd._f9f_._f336_.Count > 0);
                Assert.Same(main, wnd.MdiParent);
            }
        }

        [Fact]
        public void OpenDialogStartsInTheFolderOfTheLastOpenedFile()
        {
            // CreateDirectory does nothing if the folder exists, and Copy overwrites, so leftovers
            // from earlier runs do not fail the test.
            string folder = Path.Combine(Path.GetTempPath(), "evvivan-open-test");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "small.circ");
            File.Copy(SmallCircuit, file, true);
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                var started_in = new System.Collections.Generic.List<string>();
                // Mono's file dialog is a form holding its dialog in "owner"; the file's path is
                // typed into the name box and Open clicked. The notice that a file without the
                // program's signature opens read-only is closed.
                EventHandler idle = (s, e) =>
                {
                    // Runs on every idle tick, so a read-only notice is closed as soon as it
                    // shows.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (form != null)
                        form.Close();
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (form == null)
                        return;
                    // owner, fileNameComboBox and openSaveButton are private members of Mono's
                    // dialog, so they are reached only by reflection and a missing name gives
                    // null.
                    FileDialog dialog = (FileDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Records the starting folder each time a dialog shows, before the file is
                    // chosen.
                    started_in.Add(dialog.InitialDirectory);
                    Func<string, object> control = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    ((ComboBox)control("fileNameComboBox")).Text = file;
                    ((Button)control("openSaveButton")).PerformClick();
                };
                Application.Idle += idle;
                // The first open uses the copied file and makes its folder the last one used; the
                // second must start there.
                Call(main, "_fb28_");
                Call(main, "_fb28_");
                // Removed so the handler cannot answer dialogs of later tests.
                Application.Idle -= idle;

                // Two entries means each dialog was seen once and closed by the click.
                Assert.Equal(2, started_in.Count);
                Assert.Equal(folder, started_in[1]);
            }
        }

        [Fact]
        public void ZoomComboAcceptsPercentagesAndRejectsOutOfRange()
        {
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                _c8_ wnd = main._f99f_.Cast<_c8_>().Single();
                wnd.Activate();
                Application.DoEvents();
                ToolStripComboBox zoom = Field<ToolStripComboBox>(main, "_fd9c_");

                // "150 %" is read as 150 percent, which _fa0_ holds as the factor 1.5; the 3 asks
                // for equality to three decimal places.
                zoom.Text = "150 %";
                Call(main, "_fb30_");
                Assert.Equal(1.5, wnd._fa0_, 3);

                // Zero is rejected: the factor stays 1.5 and the combo's text turns red.
                zoom.Text = "0 %";
                Call(main, "_fb30_");
                Assert.Equal(1.5, wnd._fa0_, 3);
                Assert.Equal(System.Drawing.Color.Red, zoom.ForeColor);
            }
        }

        [Fact]
        public void RestoreDefaultsWithADrawingWindowOpenRebuildsTheLibraryWindow()
        {
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                _cf_ old_library = Field<_cf_>(main, "_f4fa_");
                // Yes to restoring the defaults, No to any question of saving
                int asked = 0;
                EventHandler answer = (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    // The None check keeps one box from being answered twice. Setting DialogResult
                    // closes a modal form, so the first box gets Yes and every later one gets No.
                    if (box != null && box.DialogResult == DialogResult.None)
                        box.DialogResult = asked++ == 0 ? DialogResult.Yes : DialogResult.No;
                };
                Application.Idle += answer;
                Call(main, "_facb_");
                Application.Idle -= answer;
                Application.DoEvents();

                _cf_ library = Field<_cf_>(main, "_f4fa_");
                // A new instance in _f4fa_ shows the library window was rebuilt rather than
                // reused.
                Assert.NotSame(old_library, library);
                Assert.True(library.Visible && !library.IsDisposed);
                Assert.Single(main._f99f_);
            }
        }

        /// <summary>
        /// Its parameters and bool result must match the nested AddProjectDelegate, or
        /// CreateDelegate throws; it always fails with IOException.
        /// </summary>
        static bool FailsToAddFiles(string[] files, GalriVia._ce6_ node, int insert_before, bool select)
        {
            throw new IOException("unreadable");
        }

        [Fact]
        public void WorkThatFailsBehindTheWaitDialogReturnsNull()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                Type add_project = typeof(_c2d_).GetNestedType("AddProjectDelegate", BindingFlags.NonPublic);
                Delegate work = Delegate.CreateDelegate(add_project, typeof(MainWindowTests).GetMethod("FailsToAddFiles", BindingFlags.NonPublic | BindingFlags.Static));

                // The packed array holds the delegate followed by its own arguments: no files, a
                // null node, -1 and false. Then come false and the title string.
                object result = typeof(_c2d_).GetMethod("_fc55_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { new object[] { work, new string[0], null, -1, false }, false, "~TitleWaitWhileLoading" });

                // An escaping IOException would surface as TargetInvocationException from Invoke,
                // so a null result shows _fc55_ catches the work's failure.
                Assert.Null(result);
            }
        }
    }
}
