/*
 * Tests of how text is drawn on screen, exported to PDF and printed to a PostScript file. The
 * drawing tests render a text block into a white bitmap through Draw and read pixels back with
 * Dark. The export and print tests open small.circ in a _c2d_ window and call its private menu
 * handlers by reflection. Those handlers block in modal dialogs, so an Application.Idle handler or
 * a polling Timer answers the dialogs. The written file is then searched with regular expressions.
 * The "MainWindow" collection keeps xUnit from running these tests in parallel with the others in
 * that collection.
 */
using System;
using System.Drawing;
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
    /// Texts as drawn on screen, exported to PDF and printed.
    /// </summary>
    [Collection("MainWindow")]
    public class TextTests
    {
        /// <summary>
        /// The data folder is resolved beside the test assembly, so small.circ must be copied to
        /// the build output.
        /// </summary>
        static string SmallCircuit => Path.Combine(Path.GetDirectoryName(typeof(TextTests).Assembly.Location), "data", "small.circ");

        /// <summary>Draws the text block into the box (x, y, w, h) of a white picture at zoom 1.</summary>
        static Bitmap Draw(FTComponent._c8e_._c8f_ text, double x, double y, double w, double h)
        {
            // The picture is 400 by 100 pixels, so every box and probed pixel in the tests must
            // lie inside it; for example, the frame test probes x = 220.
            Bitmap picture = new Bitmap(400, 100);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                text.Draw(g, new PointD(x, y), new _s17_(w, h), 1, 1, 0, 1, PointF.Empty, Color.Transparent, false);
            }
            return picture;
        }

        /// <summary>
        /// A white pixel has brightness 1 and a black one 0, so this counts as ink anything darker
        /// than mid grey, including darker anti-aliased edge pixels.
        /// </summary>
        static bool Dark(Bitmap picture, int x, int y) => picture.GetPixel(x, y).GetBrightness() < 0.5f;

        [Fact]
        public void TheCharactersOfACentredLineArePlacedInOrderWithoutOverlap()
        {
            var text = new FTComponent._c8e_._c8f_(new[] { "iWiW" }, "Arial", 40.0, FontStyle.Regular, 0.0, Color.Black,
                FTComponent._c8e_._f15b8_.Center, FTComponent._c8e_._f15b9_.Top, FTComponent._c8e_._c8f_._f15fe_.Normal);
            using (Bitmap picture = Draw(text, 100, 0, 60, 100))
            {
                // the line, shrunk to the box, keeps one run of inked columns per character,
                // the narrow and the wide ones apart, and sits in the middle of the box
                var runs = new System.Collections.Generic.List<int[]>();
                // Columns are scanned left to right, and a column counts as inked if any pixel in
                // it is dark. An inked column extends the last run when that run ended at x - 1,
                // and otherwise opens a new one. For example, inked columns 10, 11, 12 and 15 give
                // the runs [10,12] and [15,15].
                for (int x = 0; x < picture.Width; x++)
                    if (Enumerable.Range(0, picture.Height).Any(y => Dark(picture, x, y)))
                    {
                        if (runs.Count > 0 && runs[runs.Count - 1][1] == x - 1) runs[runs.Count - 1][1] = x;
                        else runs.Add(new[] { x, x });
                    }
                // Four runs mean that none of the glyphs touched its neighbour, not even a narrow
                // i beside a wide W.
                Assert.Equal(4, runs.Count);
                // The box spans x = 100 to 160, so its centre is 130, and the middle of the ink
                // from the first run's start to the last run's end must lie within 5 of it.
                Assert.InRange((runs[0][0] + runs[3][1]) / 2, 125, 135);
            }
        }

        [Fact]
        public void AFramedTextIsDrawnWithItsFrame()
        {
            var text = new FTComponent._c8e_._c8f_(new[] { "x" }, "Arial", 10.0, FontStyle.Regular, 0.0, Color.Black,
                FTComponent._c8e_._f15b8_.Left, FTComponent._c8e_._f15b9_.Top, FTComponent._c8e_._c8f_._f15fe_.Normal);
            // The test expects a frame around the box once _f37e_ is set.
            text._f37e_ = true;
            // The box runs from x = 20 to 220 and from y = 20 to 80, so its right side is at x =
            // 220 and its bottom at y = 80.
            using (Bitmap picture = Draw(text, 20, 20, 200, 60))
            {
                // the right and the bottom side of the box, away from the text
                Assert.True(Dark(picture, 220, 50));
                Assert.True(Dark(picture, 120, 80));
            }
        }

        [Fact]
        public void PdfExportHoldsTheTextOfTheCircuit()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-text-test.pdf");
            // Deleting the file first keeps a file left by an earlier run from passing the
            // assertions.
            File.Delete(file);
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                // Single throws unless exactly one view is in _f99f_, and that view is activated
                // before the export is called.
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();
                // File > Export, its dialog answered as the export tests do
                EventHandler idle = null;
                // The handler returns on each idle tick until a visible ExportDialog exists. It
                // then unsubscribes first, so it answers only once, and setting DialogResult
                // closes the modal dialog.
                idle = (s, e) =>
                {
                    ExportDialog dlg = Application.OpenForms.OfType<ExportDialog>().FirstOrDefault(d => d.Visible);
                    if (dlg == null)
                        return;
                    Application.Idle -= idle;
                    dlg.format = "PDF";
                    dlg.filename = file;
                    dlg.DialogResult = DialogResult.OK;
                };
                Application.Idle += idle;
                // The handler is called as a menu click would call it, with a null sender. It
                // returns only after the dialog has been answered.
                typeof(_c2d_).GetMethod("_fc8a_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // The handler is removed again in case the dialog never appeared and it stayed
                // subscribed.
                Application.Idle -= idle;
            }

            // ISO-8859-1 maps every byte to one character, so the binary parts of the file do not
            // disturb the text search.
            string content = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            // The regex matches one PDF text object: BT, a font selection whose size is captured,
            // a text matrix, the string "Pressure line" shown with Tj, and ET.
            Match text = Regex.Match(content, @"BT\n/F\d+ ([0-9.]+) Tf\n[-0-9. ]+Tm\n\(Pressure line\) Tj\nET");
            Assert.True(text.Success);
            // The page resources must name a font object that the Tf operator can refer to.
            Assert.Matches(@"/Font << /F\d+ \d+ 0 R", content);
            // its size follows the drawing: 4 units high on a page that shows the circuit's 36 units in 25.5 points
            Assert.InRange(double.Parse(text.Groups[1].Value, CultureInfo.InvariantCulture), 2.5, 5.5);
        }

        [Fact]
        public void PrintToFileHoldsTheTextOfTheCircuit()
        {
            string file = Path.Combine(Path.GetTempPath(), "evvivan-text-test.ps");
            // The file is deleted first for the same reason as in the PDF test.
            File.Delete(file);
            using (_c2d_ main = new _c2d_(new[] { SmallCircuit }))
            {
                main.Show();
                Application.DoEvents();
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();
                // File > Print with "Print to file" ticked, then the file named in the save dialog
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    _c43_ print = Application.OpenForms.OfType<_c43_>().FirstOrDefault(f => f.Visible);
                    Form save = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    // The print dialog's private checkbox is reached by reflection and ticked, and
                    // then the dialog is closed with OK.
                    if (print != null)
                    {
                        ((CheckBox)typeof(_c43_).GetField("checkBoxPrintToFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print)).Checked = true;
                        print.DialogResult = DialogResult.OK;
                    }
                    else if (save != null && Controls(save).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".bin")) is ComboBox name)
                    {
                        timer.Stop();
                        name.Text = file;
                        Controls(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                };
                timer.Start();
                // This call returns once the print dialog and save dialog have been answered.
                typeof(_c2d_).GetMethod("_fbeb_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                timer.Stop();
            }

            // the PostScript shows the text in pieces of a kerned array, [(P)-95(r)...]TJ, starting
            // where the first valve starts (both lie at x = 10 in the circuit)
            string ps = File.ReadAllText(file, Encoding.GetEncoding("ISO-8859-1"));
            // Of the six Tm operands, the fifth (the horizontal position) is captured. The body of
            // the following TJ array is captured as well.
            Match text = Regex.Match(ps, @"[-0-9.]+ [-0-9.]+ [-0-9.]+ [-0-9.]+ ([-0-9.]+) [-0-9.]+ Tm\n[^\n]+ Tf\n\[((?:\([^)]*\)[-0-9.\s]*)+)\]TJ");
            // Only the parenthesised pieces are joined and the kerning numbers are dropped, so
            // (P)-95(r) gives "Pr".
            Assert.StartsWith("Pressure", string.Concat(Regex.Matches(text.Groups[2].Value, @"\(([^)]*)\)").Cast<Match>().Select(m => m.Groups[1].Value)));
            // The x operand of the first stroked rectangle ("x y w h re S") is taken as the
            // valve's left edge.
            double valve = double.Parse(Regex.Match(ps, @"([0-9.]+) [0-9.]+ [0-9.]+ [0-9.]+ re S").Groups[1].Value, CultureInfo.InvariantCulture);
            Assert.InRange(double.Parse(text.Groups[1].Value, CultureInfo.InvariantCulture), valve - 1, valve + 1);
        }

        /// <summary>
        /// Yields the descendants depth-first, each parent before its children, so controls nested
        /// inside panels of the save dialog are found too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }
    }
}
