/*
 * Runs the main window with a small project and checks the docked project pane and the commands
 * around it: printing, page properties, picking a drawing frame, showing and hiding the pane,
 * closing the project, removing a drawing while archiving, and refusing a file that is not a
 * project. Private commands are called through reflection. Each modal dialog is answered by a
 * WinForms timer, armed before the call, whose ticks are handled by the dialog's own message loop.
 * Tests that write files work on copies in a new temporary folder.
 */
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
    /// The project window _c46_ docked into a side panel of the main window.
    /// </summary>
    [Collection("MainWindow")]
    public class ProjectWindowTests
    {
        /// <summary>
        /// small.prj lives in the data folder beside the test assembly, next to small.circ, which
        /// the archiving test also copies.
        /// </summary>
        static string SmallProject => Path.Combine(Path.GetDirectoryName(typeof(ProjectWindowTests).Assembly.Location), "data", "small.prj");

        [Fact]
        public void OpenedProjectIsDockedAndFilePrintOpensThePrintDialog()
        {
            // a .prj on the command line: the main window's Load opens it through the project
            // loader _fb9d_, whose worker reports progress while the window is being created
            using (_c2d_ main = new _c2d_(new[] { SmallProject }))
            {
                main.Show();
                Application.DoEvents();
                // Load has opened the project named on the command line before this point.
                Assert.Equal(SmallProject, main.Project.file_name);

                // The pane sits in a Panel rather than being an MDI child, and its Tag holds the
                // tab button, which is visible.
                Assert.IsAssignableFrom<Panel>(main.prj_wnd.Parent);
                Assert.False(main.prj_wnd.IsMdiChild);
                Assert.True(((ToolStripButton)main.prj_wnd.Tag).Visible);

                // File > Print: the dialog shows (and is closed by the timer) with the docked window
                bool shown = false;
                // The print command blocks in a modal dialog until it is closed, so the dialog can
                // only be found and closed from a timer tick.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<_c43_>().FirstOrDefault();
                    if (dialog == null) return;
                    shown = true;
                    timer.Stop();
                    // Setting DialogResult closes the modal dialog, and the blocked call then
                    // returns.
                    dialog.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                typeof(_c2d_).GetMethod("_fbeb_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { null, EventArgs.Empty });
                // The timer is stopped again in case the dialog never appeared, so it cannot keep
                // ticking after the test.
                timer.Stop();
                Assert.True(shown);
            }
        }

        /// <summary>Runs the action on the modal dialog of type T as soon as it shows.</summary>
        static void WhenShown<T>(Action<T> action) where T : Form
        {
            // The caller must arm this before the call that opens the modal dialog, because that
            // call does not return until the dialog closes.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible instance is taken, so a form that is open but hidden is skipped.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopping the timer before the action runs keeps a dialog opened by the action
                // from starting this tick again.
                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// The field is read by reflection, so private controls of a dialog can be reached by name.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>The project's page, opened in a drawing window that is active.</summary>
        static _c5f_ OpenProjectPage(_c2d_ main)
        {
            main.Show();
            Application.DoEvents();
            // Single below fails unless the project holds exactly one page.
            typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { SmallProject });
            _c5f_ page = main.Project._f1bf4_.Cast<_c5f_>().Single();
            _c8_ view = new _c8_(main, page) { MdiParent = main };
            main._f99f_.Add(view);
            view.Show();
            // The view is activated so that the page commands act on this page.
            view.Activate();
            Application.DoEvents();
            return page;
        }

        [Fact]
        public void PagePropertiesTakeTheDescriptionAndTheOwnInstallation()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                _c5f_ page = OpenProjectPage(main);

                // Circuit page > Properties
                WhenShown<_c58_>(dialog =>
                {
                    Field<TextBox>(dialog, "textBoxDescription").Text = "Main circuit";
                    // The inherit box is cleared so that the typed installation is kept.
                    Field<CheckBox>(dialog, "checkBoxInheritInstallation").Checked = false;
                    Field<TextBox>(dialog, "textBoxInstallation").Text = "PLANT1";
                    dialog.ButtonOK.PerformClick();
                });
                // Opens the page properties; the handler armed above fills the dialog in and
                // confirms it.
                typeof(_c2d_).GetMethod("_fbc1_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

                Assert.Equal("Main circuit", page.description);
                Assert.Equal("PLANT1", page._f11a0_);
            }
        }

        [Fact]
        public void ADrawingFramePickedInThePagePropertiesIsPlacedOnThePage()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                _c5f_ page = OpenProjectPage(main);
                // The count is taken first so that the single object added by the frame can be
                // checked.
                int before = page._f336_.Count;
                // The frame catalogue frm/frames.prj ships beside the program; under the test
                // runner the program's folder is the test output folder.
                _c81_._f148f_ = Path.GetDirectoryName(typeof(ProjectWindowTests).Assembly.Location);

                // Page properties, then its frame button opens the frame selection _c4d_
                WhenShown<_c58_>(dialog =>
                {
                    // Armed inside the first handler because the frame button opens a second modal
                    // dialog on top of the properties.
                    WhenShown<_c4d_>(frames =>
                    {
                        TreeView tree = Field<TreeView>(frames, "treeViewFrames");
                        // Only the second level of the tree is searched, for the node titled "DIN
                        // A4".
                        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "DIN A4");
                        frames.ButtonOK.PerformClick();
                    });
                    typeof(_c58_).GetMethod("OnPickFrameClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    dialog.ButtonOK.PerformClick();
                });
                typeof(_c2d_).GetMethod("_fbc1_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

                // The page now refers to the file A4.circ, and it holds exactly one more object.
                Assert.Equal("A4.circ", Path.GetFileName(page._f1247_.file_name));
                Assert.Equal(before + 1, page._f336_.Count);
            }
        }

        [Fact]
        public void ViewProjectOpensThePaneAtItsWidthAfterHidingIt()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { SmallProject });
                // The parent panel is kept so that its width can be checked once the pane has been
                // toggled.
                Panel panel = (Panel)main.prj_wnd.Parent;

                // View > Project: show, hide, (the side panels are tidied when windows open) show
                for (int i = 0; i < 3; i++)
                {
                    // Each pass calls the two View commands and pumps messages after each one, so
                    // the layout is redone before the next call.
                    main._fba9_();
                    Application.DoEvents();
                    main._fac3_();
                    Application.DoEvents();
                }

                Assert.True(main.prj_wnd.Visible);
                Assert.True(panel.Width > 100);
                // The pane fills the panel's client width, and the panel is wider than 100 after
                // the toggling.
                Assert.Equal(panel.ClientSize.Width, main.prj_wnd.Width);
            }
        }

        [Fact]
        public void ClosingTheProjectHidesItsPaneAndItsTab()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { SmallProject });
                // The pane's Tag holds its tab button, which is available while the project is
                // open.
                ToolStripButton tab = (ToolStripButton)main.prj_wnd.Tag;
                Assert.True(tab.Available);
                main._fba9_();
                Application.DoEvents();

                // File > Close > Project
                typeof(_c2d_).GetMethod("_fba1_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // Messages are pumped so that closing the project has updated the pane and the tab
                // before they are checked.
                Application.DoEvents();

                Assert.False(main.prj_wnd.Visible);
                // After the project is closed, the tab is no longer available and the pane is
                // hidden.
                Assert.False(tab.Available);
            }
        }

        [Fact]
        public void RemovingADrawingFromAnArchivingProjectKeepsItsExportedCopy()
        {
            // A new temporary folder keeps the shipped data unchanged, and a copy of small.circ is
            // placed there so that name is already taken.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string prj = Path.Combine(dir, "small.prj");
            File.Copy(SmallProject, prj);
            File.Copy(Path.Combine(Path.GetDirectoryName(SmallProject), "small.circ"), Path.Combine(dir, "small.circ"));
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { prj });
                // archiving on, then Remove from project: the drawing is exported beside the
                // project (small.circ is taken, so small_1.circ) and leaves the project
                main._fc35_();
                // The only page is removed by its file name.
                main._fb8b_(main.Project._f1bf4_.Cast<_c5f_>().Single().file_name);

                // The project is left with no pages, and the exported copy has the first free
                // name, small_1.circ.
                Assert.Empty(main.Project._f1bf4_.Cast<_c5f_>());
                Assert.True(File.Exists(Path.Combine(dir, "small_1.circ")));
            }
            // The folder is deleted only after the window has been disposed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AProjectFileThatIsNoProjectIsRefused()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "broken.prj");
            // The file has the .prj extension but contains plain text.
            File.WriteAllText(file, "not a project\n");
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                // The loader returns false for this file.
                Assert.False((bool)typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { file }));
                // The rejected path is not taken on as the project's file name.
                Assert.NotEqual(file, main.Project.file_name);
            }
            // The temporary folder is removed once the window has been disposed.
            Directory.Delete(dir, true);
        }
    }
}
