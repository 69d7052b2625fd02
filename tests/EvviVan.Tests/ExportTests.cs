using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// File > Export of the active circuit.
    /// </summary>
    [Collection("MainWindow")]
    public class ExportTests
    {
        static string SmallCircuit => Path.Combine(Path.GetDirectoryName(typeof(ExportTests).Assembly.Location), "data", "small.circ");

        [Fact]
        public void PdfExportOfACircuitHoldsItsDrawnLines()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.pdf");
            File.Delete(file);
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();

                // The modal export dialog is answered from the idle loop: PDF into the temp file.
                bool seen = false;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    ExportDialog dlg = Application.OpenForms.OfType<ExportDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null)
                        return;
                    Application.Idle -= idle;
                    seen = true;
                    dlg.format = "PDF";
                    dlg.filename = file;
                    dlg.DialogResult = DialogResult.OK;
                };
                Application.Idle += idle;
                typeof(_c2d_).GetMethod("_fc8a_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                Application.Idle -= idle;
                Assert.True(seen);
            }

            string content = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            Assert.StartsWith("%PDF", content);
            Assert.Matches(@" m\n[-0-9. ]+ l\n(?:[-0-9. ]+ l\n)*S", content);
        }
    }
}
