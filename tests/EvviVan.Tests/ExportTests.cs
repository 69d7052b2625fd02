using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// File > Export of the active circuit: PDF and image.
    /// </summary>
    [Collection("MainWindow")]
    public class ExportTests
    {
        static string SmallCircuit => Path.Combine(Path.GetDirectoryName(typeof(ExportTests).Assembly.Location), "data", "small.circ");

        /// <summary>
        /// File > Export of the small circuit, the modal export dialog answered from the idle loop.
        /// </summary>
        static void Export(string format, string file)
        {
            File.Delete(file);
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();

                bool seen = false;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    ExportDialog dlg = Application.OpenForms.OfType<ExportDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null)
                        return;
                    Application.Idle -= idle;
                    seen = true;
                    dlg.format = format;
                    dlg.filename = file;
                    dlg.DialogResult = DialogResult.OK;
                };
                Application.Idle += idle;
                typeof(_c2d_).GetMethod("_fc8a_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                Application.Idle -= idle;
                Assert.True(seen);
            }
        }

        [Fact]
        public void PdfExportOfACircuitHoldsItsDrawnLines()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.pdf");
            Export("PDF", file);

            string content = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            Assert.StartsWith("%PDF", content);
            Assert.Matches(@" m\n[-0-9. ]+ l\n(?:[-0-9. ]+ l\n)*S", content);
        }

        [Fact]
        public void PngExportOfACircuitIsAPictureOfItsDrawing()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.png");
            Export("PNG", file);

            using (Bitmap picture = new Bitmap(file))
            {
                Assert.Equal(ImageFormat.Png.Guid, picture.RawFormat.Guid);
                // dark lines of the valves on the white page
                int dark = 0;
                for (int x = 0; x < picture.Width; x++)
                    for (int y = 0; y < picture.Height; y++)
                        if (picture.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
                Assert.InRange(dark, 20, picture.Width * picture.Height / 2);
            }
        }
    }
}
