/*
 * Tests that the dialogs show texts from the language table and not raw keys, and that the print
 * preview draws its close button's caption. Each test opens the main window _c2d_, then loads
 * db/lang.db with LoadLanguageTable, which overwrites the static _c81_.language_list and
 * _c81_._f9d2_. The fields capture both values when the test instance is built, and Dispose puts
 * them back so later tests see the former table. The "DrawingWindow" collection keeps these tests
 * from running in parallel with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// Captions of the dialogs, shown through the program's language table db/lang.db.
    /// </summary>
    [Collection("DrawingWindow")]
    public class CaptionTests : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly; the language table and the test circuit are both resolved
        /// under it.
        /// </summary>
        static string Output => Path.GetDirectoryName(typeof(CaptionTests).Assembly.Location);

        /// <summary>
        /// Read once per test instance, before any test body replaces the table.
        /// </summary>
        readonly Dictionary<string, _c81_._c82_> savedTable = _c81_.language_list;
        readonly string savedLanguage = _c81_._f9d2_;

        public void Dispose()
        {
            _c81_.language_list = savedTable;
            _c81_._f9d2_ = savedLanguage;
        }

        // Under the runner the start finds no language table: after it, the one the program ships
        // is read as the start reads it, in the program's language ENUS.
        static void LoadLanguageTable()
        {
            // Required as an out argument of _f1fb0_; the test does not use it.
            _c5d_._sc_[] languages;
            _c81_.language_list = new _cf4_(null)._f1fb0_(Path.Combine(Output, "db", "lang.db"), out languages);
            _c81_._f9d2_ = "ENUS";
        }

        // The texts of the control and all it holds: controls, tool strip and context menu items,
        // grid column headers and list entries.
        static IEnumerable<string> Captions(Control c)
        {
            // The control's own text comes first, then its item texts, then the texts of every
            // child, depth first.
            IEnumerable<string> own = new[] { c.Text };
            if (c is ToolStrip strip) own = own.Concat(Items(strip.Items));
            if (c.ContextMenuStrip != null) own = own.Concat(Items(c.ContextMenuStrip.Items));
            if (c is DataGridView grid) own = own.Concat(grid.Columns.Cast<DataGridViewColumn>().Select(col => col.HeaderText));
            // Entries go through ToString, so an item of any type gives the text a list would
            // show.
            if (c is ComboBox combo) own = own.Concat(combo.Items.Cast<object>().Select(i => i.ToString()));
            // SelectMany(Captions) recurses into each child, so controls nested at any depth are
            // covered.
            return own.Concat(c.Controls.Cast<Control>().SelectMany(Captions));
        }

        /// <summary>
        /// Drop-down items recurse into their own drop-down lists, so submenus at any depth are
        /// read; other items add only their own text.
        /// </summary>
        static IEnumerable<string> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i.Text }.Concat(i is ToolStripDropDownItem dd ? Items(dd.DropDownItems) : new string[0]));

        [Fact]
        public void ObjectPropertiesShowNoRawKeys()
        {
            // No file argument, so the window starts without a circuit and the test loads one
            // itself.
            using (var main = new _c2d_(new string[0]))
            {
                main.Show();
                // Loaded after Show, since the start leaves no table under the runner.
                LoadLanguageTable();
                _c5f_ circuit = new _cf4_(null)._f1f13_(Path.Combine(Output, "data", "small.circ"), null);

                // _f281_ gets the circuit and its component V1; the dialog it opens is then looked
                // up as the single _c11_ in _f9bd_, and Single fails the test if there are none or
                // several.
                main._f281_(circuit, circuit._f336_.Single(c => c.designation == "V1"));
                _c11_ dialog = main._f9bd_.OfType<_c11_>().Single();

                // A text beginning with "~" counts as a key left untranslated; null texts are
                // skipped.
                Assert.Empty(Captions(dialog).Where(t => t != null && t.StartsWith("~")));
                dialog.Close();
            }
        }

        [Fact]
        public void PrintPreviewDrawsTheCaptionOfItsCloseButton()
        {
            using (var main = new _c2d_(new[] { Path.Combine(Output, "data", "small.circ") }))
            {
                main.Show();
                LoadLanguageTable();
                Application.DoEvents();
                // The preview acts on the active window, so the one circuit window is activated
                // first.
                main._f99f_.Cast<_c8_>().Single().Activate();
                Application.DoEvents();
                string caption = null;
                int dark = 0;
                // A Windows Forms timer ticks on the UI thread, so it keeps firing while the
                // preview's modal loop runs inside the Invoke below.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(f => f.Visible);
                    // Ticks before the preview is visible do nothing; the first one that finds it
                    // stops the timer, so the body runs once.
                    if (preview == null) return;
                    timer.Stop();
                    Button close = preview.Controls[0].Controls.OfType<Button>().Single();
                    caption = close.Text;
                    using (var bmp = new Bitmap(close.Width, close.Height))
                    {
                        close.DrawToBitmap(bmp, new Rectangle(Point.Empty, close.Size));
                        // A 3-pixel margin leaves the border out, so only pixels of the caption
                        // can count as dark.
                        for (int x = 3; x < close.Width - 3; x++)
                            for (int y = 3; y < close.Height - 3; y++)
                                if (bmp.GetPixel(x, y).GetBrightness() < 0.4) dark++;
                    }
                    // Closing the preview ends its modal loop and lets the Invoke return.
                    preview.Close();
                };
                timer.Start();
                typeof(_c2d_).GetMethod("_fbe1_", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // Stops the timer even if no preview appeared, so it cannot tick after the test.
                timer.Stop();

                Assert.Equal("Close", caption);
                Assert.True(dark > 0); // the caption's pixels inside the button's border
            }
        }
    }
}
