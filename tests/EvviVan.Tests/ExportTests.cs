/*
 * Tests of File > Export on the active circuit window and of the export dialog's size fields.
 * Export opens the main window on a circuit, hooks Application.Idle to answer the modal
 * ExportDialog with a format and a file name, and invokes the private handler _fc8a_ by
 * reflection; the written file is then read as PDF text, a bitmap or DXF text. The DXF test also
 * loads the exported file back into a main window and compares component bounds with the circuit's
 * own. The "MainWindow" collection keeps these tests from running in parallel with the other tests
 * of that collection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalriVia;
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
        static void Export(string format, string file, string circuit = null)
        {
            // Deleting first means a file left by an earlier run cannot pass the test.
            File.Delete(file);
            using (_c2d_ main = new _c2d_(new[] { circuit ?? SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                // Export acts on the active circuit window, so the single one is activated.
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();

                bool seen = false;
                EventHandler idle = null;
                // Idle events fire while the dialog's modal loop waits; the handler ignores them
                // until the dialog is visible.
                idle = (s, e) =>
                {
                    ExportDialog dlg = Application.OpenForms.OfType<ExportDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null)
                        return;
                    // Unsubscribed before answering, so the dialog is answered only once.
                    Application.Idle -= idle;
                    seen = true;
                    dlg.format = format;
                    dlg.filename = file;
                    // Setting DialogResult on a modal form closes it and returns OK to the
                    // handler.
                    dlg.DialogResult = DialogResult.OK;
                };
                Application.Idle += idle;
                typeof(_c2d_).GetMethod("_fc8a_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // Removes the handler even if no dialog appeared, so it cannot outlive the test.
                Application.Idle -= idle;
                Assert.True(seen);
            }
        }

        [Fact]
        public void PdfExportOfACircuitHoldsItsDrawnLines()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.pdf");
            Export("PDF", file);

            // ISO-8859-1 maps each byte to one character, so binary streams in the PDF do not
            // break reading it as text.
            string content = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            Assert.StartsWith("%PDF", content);
            // A path of PDF operators: a move (m), one or more line-to (l) commands and a stroke
            // (S).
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
                // At least 20 dark pixels, and no more than half the picture, which would mean a
                // dark page.
                Assert.InRange(dark, 20, picture.Width * picture.Height / 2);
            }
        }

        [Fact]
        public void PngExportShowsTheRightEdgeOfTheRightmostValveAndTheWholeText()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.png");
            Export("PNG", file);

            using (Bitmap picture = new Bitmap(file))
            {
                // -1 means no dark pixel was found in that direction.
                int right = -1, bottom = -1, edge = 0;
                for (int x = 0; x < picture.Width; x++)
                    for (int y = 0; y < picture.Height; y++)
                        if (picture.GetPixel(x, y).GetBrightness() < 0.5f) { right = Math.Max(right, x); bottom = Math.Max(bottom, y); }
                for (int y = 0; y < picture.Height; y++)
                    if (picture.GetPixel(right, y).GetBrightness() < 0.5f) edge++;
                // the valve's right edge is a vertical line, and white lies beyond it and below the text
                Assert.True(edge > 10, "right edge: " + edge);
                // The dark area stops before the last column and row, so the picture is not cut at
                // the right or bottom.
                Assert.True(right < picture.Width - 1 && bottom < picture.Height - 1, right + "," + bottom + " in " + picture.Size);
            }
        }

        /// <summary>
        /// DXF group codes 10 and 20 precede a point's X and Y values; the two groups capture them.
        /// </summary>
        const string Coordinates = @"\n 10\n([-0-9.]+)\n 20\n([-0-9.]+)";

        /// <summary>
        /// Invariant culture, because DXF writes numbers with a dot as the decimal separator.
        /// </summary>
        static PointF Point(Match m) =>
            new PointF(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));

        [Fact]
        public void DxfExportImportedBackKeepsItsSizeAndItsHeaderExtentsHoldTheDrawing()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-export-test.dxf");
            string circuit = Path.Combine(Path.GetTempPath(), "evvivan-export-test.circ");
            // A copy of the small circuit whose text is split over two lines.
            File.WriteAllText(circuit, File.ReadAllText(SmallCircuit).Replace("Pressure line", "Supply 6 bar\nLine two"));
            Export("DXF", file, circuit);

            // the boxes with height: the valves' (the imported texts' lie within their span and height)
            Func<_c5f_, _s18_[]> boxes = c => c._f336_.Cast<FTComponent>().Select(f => f._f1539_._f1290_()).Where(b => b.Height > 0).ToArray();
            // Boxes of the circuit as saved, read before the export is imported back.
            _s18_[] before = boxes(new _cf4_(null)._f1f13_(circuit, null)), after;
            // Opening the DXF file as the start argument imports it into a circuit window.
            using (_c2d_ main = new _c2d_(new[] { file }))
            {
                main.Show();
                Application.DoEvents();
                _c5f_ imported = main._f99f_.Cast<_c8_>().Single()._f9f_;
                after = boxes(imported);
                // the two lines of the text, one line apart as drawn
                _s18_[] lines = imported._f336_.Cast<FTComponent>().Where(f => f._f1539_._f172f_ != null).Select(f => f._f1539_._f1290_()).OrderBy(b => b.Y).ToArray();
                // The gap between the tops of the two lines equals one line's height, to one
                // decimal place.
                Assert.Equal(lines[0].Height, lines[1].Y - lines[0].Y, 1);
                // centred on the text's anchor as drawn: O3's centre, 33 below the valves' top
                Assert.Equal(33, (lines[0].Top + lines[1].Bottom) / 2 - after.Min(b => b.Top), 1);
            }
            // The overall width from leftmost to rightmost box survives the round trip.
            Assert.Equal(before.Max(b => b.Right) - before.Min(b => b.Left), after.Max(b => b.Right) - after.Min(b => b.Left), 1);
            Assert.Equal(before.Max(b => b.Height), after.Max(b => b.Height), 1);

            // Carriage returns are removed so the "\n" in Coordinates matches either line ending.
            string dxf = File.ReadAllText(file).Replace("\r", "");
            // The first coordinate pair after each header variable gives the drawing's extents.
            PointF min = Point(Regex.Match(dxf.Substring(dxf.IndexOf("$EXTMIN")), Coordinates));
            PointF max = Point(Regex.Match(dxf.Substring(dxf.IndexOf("$EXTMAX")), Coordinates));
            // Every coordinate pair in the entities section must lie within the extents, allowing
            // 0.01 for rounding.
            foreach (Match m in Regex.Matches(dxf.Substring(dxf.IndexOf("ENTITIES")), Coordinates))
            {
                PointF p = Point(m);
                Assert.True(p.X >= min.X - 0.01 && p.X <= max.X + 0.01 && p.Y >= min.Y - 0.01 && p.Y <= max.Y + 0.01, p + " outside " + min + " - " + max);
            }
        }

        [Fact]
        public void ExportDialogTakesAPixelWidthAfterAResolutionOfZero()
        {
            // A drawing of 1000 by 500, a ratio of 2 to 1.
            using (ExportDialog dlg = new ExportDialog(Path.Combine(Path.GetTempPath(), "evvivan-export-test.png"), "ExportTests", 1000, 500, false))
            {
                dlg.Show();
                Application.DoEvents();
                Func<string, Control> field = n => (Control)typeof(ExportDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                ((RadioButton)field("radioAbsPixel")).Checked = true;
                foreach (var box in new[] { Tuple.Create("textResolution", "0"), Tuple.Create("textPixelWidth", "500") })
                {
                    // Each box is focused before its text changes, and focusing the next box moves
                    // focus off the one before, as a user's typing would.
                    field(box.Item1).Focus();
                    field(box.Item1).Text = box.Item2;
                }
                // Traced: with the 2:1 ratio, a width of 500 gives a height of 250, even after the
                // resolution was set to 0.
                Assert.Equal("250", field("textPixelHeight").Text);
            }
        }
    }
}
