using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// The project window _c46_ docked into a side panel of the main window.
    /// </summary>
    [Collection("MainWindow")]
    public class ProjectWindowTests
    {
        static string SmallProject => Path.Combine(Path.GetDirectoryName(typeof(ProjectWindowTests).Assembly.Location), "data", "small.prj");

        [Fact]
        public void OpenedProjectIsDockedAndFilePrintOpensThePrintDialog()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
                Application.DoEvents();
                // the project loader that File > Open Project and a .prj on the command line use
                Assert.True((bool)typeof(_c2d_).GetMethod("_fb9d_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { SmallProject }));
                Application.DoEvents();

                Assert.IsAssignableFrom<Panel>(main.prj_wnd.Parent);
                Assert.False(main.prj_wnd.IsMdiChild);
                Assert.True(((ToolStripButton)main.prj_wnd.Tag).Visible);

                // File > Print: the dialog shows (and is closed by the timer) with the docked window
                bool shown = false;
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<_c43_>().FirstOrDefault();
                    if (dialog == null) return;
                    shown = true;
                    timer.Stop();
                    dialog.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                typeof(_c2d_).GetMethod("_fbeb_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { null, EventArgs.Empty });
                timer.Stop();
                Assert.True(shown);
            }
        }
    }
}
