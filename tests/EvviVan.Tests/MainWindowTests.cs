using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvviVan.Tests
{
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    /// <summary>
    /// The main window _c2d_ as the program starts it, shown under Xvfb.
    /// </summary>
    [Collection("MainWindow")]
    public class MainWindowTests
    {
        static string SmallCircuit => Path.Combine(Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location), "data", "small.circ");

        static T Field<T>(_c2d_ main, string name) =>
            (T)typeof(_c2d_).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);

        static void Call(_c2d_ main, string handler) =>
            typeof(_c2d_).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(main, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ShownMainWindowHasItsMenusAndTheDemoHidesPolylineDrawing()
        {
            using (_c2d_ main = new _c2d_(new string[0]))
            {
                main.Show();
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

                _c8_ wnd = main._f99f_.Cast<_c8_>().Single();
                Assert.Equal(Path.GetFullPath(SmallCircuit), Path.GetFullPath(wnd._f9f_.file_name), StringComparer.OrdinalIgnoreCase);
                Assert.True(wnd._f9f_._f336_.Count > 0);
                Assert.Same(main, wnd.MdiParent);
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

                zoom.Text = "150 %";
                Call(main, "_fb30_");
                Assert.Equal(1.5, wnd._fa0_, 3);

                zoom.Text = "0 %";
                Call(main, "_fb30_");
                Assert.Equal(1.5, wnd._fa0_, 3);
                Assert.Equal(System.Drawing.Color.Red, zoom.ForeColor);
            }
        }
    }
}
