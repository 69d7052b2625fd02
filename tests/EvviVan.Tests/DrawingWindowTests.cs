/*
 * Exercises the drawing window on an editable page built from small.circ, feeding it mouse events
 * by calling the protected OnMouseDown, OnMouseMove and OnMouseUp of its DrawPanel through
 * reflection, and invoking the main window's menu handlers the same way. The constructor builds a
 * new main window and view for each test and Dispose disposes the main window, so each test starts
 * from the same page. Tests then check the components the page ends up holding and their state.
 * The collection definition turns parallel runs off for both classes in the DrawingWindow
 * collection, since they open real forms and pump the one application message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    /// <summary>
    /// Every class tagged with this collection name runs one at a time.
    /// </summary>
    [CollectionDefinition("DrawingWindow", DisableParallelization = true)]
    public class DrawingWindowCollection { }

    /// <summary>
    /// The drawing window _c8_ on the small test circuit (V1 at 10,10 size 20x10 and V2 at 60,10,
    /// both on layer 1), driven through the mouse events its designer wires to DrawPanel.
    /// </summary>
    [Collection("DrawingWindow")]
    public class DrawingWindowTests : IDisposable
    {
        readonly _c2d_ main;
        readonly _c8_ view;

        public DrawingWindowTests()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(DrawingWindowTests).Assembly.Location), "data", "small.circ");
            // The file is only a source of components; the page the tests draw on is built next.
            _c5f_ opened = new _cf4_(null)._f1f13_(file, null);
            // This edition opens a file read-only unless this session saved it (_cf4_ reader), so the
            // tests work on a new page, which is editable, holding the opened circuit's components.
            _c5f_ circuit = new _c5f_(null, opened._f336_);
            main = new _c2d_(new string[0]);
            main.Show();
            view = new _c8_(main, circuit);
            main._f99f_.Add(view);
            view.Show();
            // Maximized before DoEvents, so the resize and layout run before any test.
            view.WindowState = FormWindowState.Maximized;
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        void Mouse(string handler, int x, int y)
        {
            // Clicks is 0 for a move and 1 for a press or release; the button is always Left.
            var e = new MouseEventArgs(MouseButtons.Left, handler == "OnMouseMove" ? 0 : 1, x, y, 0);
            // The handler is found by name with the exact MouseEventArgs signature, since it is
            // protected on Control, and invoked on the panel, not on the form.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(view.DrawPanel, new object[] { e });
        }

        void Drag(int x1, int y1, int x2, int y2)
        {
            // Down, a move to the midpoint, a move to the end, then up; 100,100 to 160,100 passes
            // 130,100.
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", (x1 + x2) / 2, (y1 + y2) / 2);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseUp", x2, y2);
        }

        /// <summary>
        /// Searched anew on each use, so it sees V1 after a move or undo; Single throws if V1 is
        /// gone or doubled.
        /// </summary>
        FTComponent V1 => view._f9f_._f336_.Single(c => c.designation == "V1");

        // A Draw menu command of the main window, clicked on its menu item.
        void DrawMenu(string handler, string menuItem)
        {
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            // The menu item is read from its field and passed as sender, with empty EventArgs.
            typeof(_c2d_).GetMethod(handler, any).Invoke(main, new[] { typeof(_c2d_).GetField(menuItem, any).GetValue(main), EventArgs.Empty });
        }

        [Fact]
        public void DrawingALineWithTheMouseAddsItToTheCircuit()
        {
            int before = view._f9f_._f336_.Count;
            // Starts the line tool directly on the view rather than through the menu.
            view._f24a_();
            Drag(100, 100, 160, 100);

            Assert.Equal(before + 1, view._f9f_._f336_.Count);
            FTComponent line = view._f9f_._f336_.Last();
            Assert.Equal(_c8a_._f1577_._e6e_, line._f1579_);
            // The drag is 60 pixels long; the range allows a margin either way.
            Assert.InRange(line._f1539_.extent.Width, 55, 65);
        }

        [Fact]
        public void DrawRectangleFromTheMenuAddsTheDraggedBox()
        {
            int before = view._f9f_._f336_.Count;
            DrawMenu("_fc9f_", "MenuItemDrawRectangle");
            Drag(100, 100, 160, 140);

            Assert.Equal(before + 1, view._f9f_._f336_.Count);
            FTComponent rectangle = view._f9f_._f336_.Last();
            Assert.Equal(_c8a_._f1577_._e6b_, rectangle._f1579_);
            // Compared to 3 decimals: the left edge sits where the drag began.
            Assert.Equal(100, rectangle._f1539_.origin.X, 3);
            Assert.InRange(rectangle._f1539_.extent.Width, 50, 70);
            Assert.InRange(rectangle._f1539_.extent.Height, 30, 50);
            // the finished one-shot tool is unchecked again once the menus are updated
            main._fa81_();
            Assert.False(((ToolStripMenuItem)typeof(_c2d_).GetField("MenuItemDrawRectangle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Checked);
        }

        [Fact]
        public void AnEllipseTakesTheDragForOneRadiusAndAFurtherClickForTheOther()
        {
            int before = view._f9f_._f336_.Count;
            DrawMenu("_fca1_", "MenuItemDrawEllipse");
            // The drag only gives the first radius, so nothing is added yet.
            Drag(100, 100, 140, 100);
            Assert.Equal(before, view._f9f_._f336_.Count);

            // The click 20 below the start gives the second radius: a 40 drag and a 20 offset mean
            // a width about 80 and a height about 40.
            Mouse("OnMouseMove", 100, 120);
            Mouse("OnMouseDown", 100, 120);
            Mouse("OnMouseUp", 100, 120);
            FTComponent ellipse = view._f9f_._f336_.Last();
            Assert.Equal(_c8a_._f1577_._e6d_, ellipse._f1579_);
            Assert.InRange(ellipse._f1539_.extent.Width, 70, 100);
            Assert.InRange(ellipse._f1539_.extent.Height, 35, 45);
        }

        [Fact]
        public void AHorizontalDimensionTakesTwoClicksAndTheOffsetClickAndShowsTheMeasuredValue()
        {
            int before = view._f9f_._f336_.Count;
            DrawMenu("_fca5_", "MenuItemDimH");
            // The first two clicks are the measured points 80 apart in x; the third sets the
            // offset.
            foreach (var p in new[] { new[] { 100, 100 }, new[] { 180, 130 }, new[] { 150, 160 } })
            {
                Mouse("OnMouseMove", p[0], p[1]);
                Mouse("OnMouseDown", p[0], p[1]);
                Mouse("OnMouseUp", p[0], p[1]);
            }

            // The dimension and its value text are both added.
            Assert.Equal(before + 2, view._f9f_._f336_.Count);
            FTComponent dimension = view._f9f_._f336_.Single(c => c._f1579_ == _c8a_._f1577_._e71_);
            double width = dimension._f1539_.extent.Width;
            // Divided by _fa0_ because the width is in drawing units and the clicks were in
            // pixels.
            Assert.InRange(width, 70 / view._fa0_, 90 / view._fa0_);
            // The value text is the child named ~DimensionValueString, and it must be on the page
            // itself.
            FTComponent valueText = dimension._f1526_("~DimensionValueString");
            Assert.Contains(valueText, view._f9f_._f336_);
            // 4 drawing units are 1 mm; the default unit is mm with 3 decimals
            Assert.Equal((width / 4).ToString("F3"), valueText._f1539_._f172f_._f12fc_[0].Split(' ')[0]);
        }

        [Fact]
        public void TextIsPlacedAtTheClickAndOpensItsPropertyWindow()
        {
            DrawMenu("_fca2_", "MenuItemDrawText");
            Mouse("OnMouseDown", 100, 100);
            Mouse("OnMouseUp", 100, 100);

            FTComponent text = view._f9f_._f336_.Last();
            Assert.Equal(_c8a_._f1577_.Text, text._f1579_);
            // The text starts where the click was.
            Assert.Equal(100, text._f1539_.origin.X, 3);
            // A property window whose _f48_ is the new text's ID is open.
            Assert.Contains(main._f9bd_.OfType<_c11_>(), w => w._f48_ == text.ID);
        }

        [Fact]
        public void DraggingASelectedComponentMovesItAndUndoPutsItBack()
        {
            // Pressing inside V1 (10,10 size 20x10) at 20,12 and dragging by 60,40 moves it to
            // about 70,50.
            Drag(20, 12, 80, 52);
            Assert.InRange(V1._f1539_.origin.X, 60, 80);
            Assert.InRange(V1._f1539_.origin.Y, 40, 60);

            // Edit > Undo of the main window
            typeof(_c2d_).GetMethod("_f5ae_", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(main, new object[] { null, EventArgs.Empty });
            // Undo brings V1 back exactly to 10,10.
            Assert.Equal(10, V1._f1539_.origin.X, 3);
            Assert.Equal(10, V1._f1539_.origin.Y, 3);
        }

        [Fact]
        public void MultipleTerminalsPutOneOnTheStripAtEachClickOnTheWireWithTheNextNumber()
        {
            // strip X1 with four terminals, as the new-strip command makes it
            var strip = new FTComponent(_c8a_._f1577_._e69_) { designation = "X1", _e69_ = new FTComponent._c9c_() };
            // Terminals numbered "1" to "4"; the placed ones link to these slots.
            strip._e69_.terminals = Enumerable.Range(1, 4).Select(i => new FTComponent._c9c_._c9d_ { _f180b_ = i.ToString() }).ToArray();
            view._f9f_._f336_.Add(strip);
            // the wire V1-V2 made 100 longer, for two terminals
            V2._f1539_.origin.X += 100;
            V1.Cast<_ca3_>().First(c => c.line != null).line._f1539_.point[1] = new PointD(130, 0);
            // the dialog's answer: strip X1, numbered by hand from 3
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            var timer = new Timer { Interval = 50 };
            // The dialog opens during the first click, so a timer answers it; the fields are
            // private and read by reflection.
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<PantSetMultipleTerminals>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                ((ComboBox)typeof(PantSetMultipleTerminals).GetField("comboTerminalStrip", any).GetValue(dlg)).SelectedIndex = 0;
                ((CheckBox)typeof(PantSetMultipleTerminals).GetField("checkEnumerateManually", any).GetValue(dlg)).Checked = true;
                ((TextBox)typeof(PantSetMultipleTerminals).GetField("textBoxStartNumber", any).GetValue(dlg)).Text = "3";
                dlg.ButtonOK.PerformClick();
            };
            timer.Start();
            DrawMenu("_fcb8_", "MenuItemDrawTerms");
            // Two clicks on the lengthened wire, at x 60 and 120, y 15.
            foreach (int x in new[] { 60, 120 })
            {
                Mouse("OnMouseMove", x, 15);
                Mouse("OnMouseDown", x, 15);
                Mouse("OnMouseUp", x, 15);
            }

            FTComponent[] terminals = view._f9f_._f336_.Where(c => c._f1579_ == _c8a_._f1577_._e68_).ToArray();
            // Numbered by hand from 3, so the two terminals get 3 and 4, both on strip X1.
            Assert.Equal(new[] { "3", "4" }, terminals.Select(t => t._e68_.designation));
            Assert.All(terminals, t => Assert.Equal("X1", t._e68_._f1808_));
            // The second terminal, number 4, is linked into index 3 of the strip, the slot
            // numbered "4".
            Assert.Equal(terminals[1].ID, strip._e69_.terminals[3]._f65_);
        }

        /// <summary>
        /// Looked up anew on each use, like V1.
        /// </summary>
        FTComponent V2 => view._f9f_._f336_.Single(c => c.designation == "V2");

        [Fact]
        public void RotateTurnsTheSelectedComponentOnly()
        {
            // A click inside V1 selects it before the rotation.
            Mouse("OnMouseDown", 20, 12);
            Mouse("OnMouseUp", 20, 12);
            Assert.True(view._f2e6_(90));

            // Compared modulo 360, so 90 and 450 both pass; V2 must keep rotation 0.
            Assert.Equal(90, V1._f1539_.rotation % 360, 3);
            Assert.Equal(0, view._f9f_._f336_.Single(c => c.designation == "V2")._f1539_.rotation, 3);
        }

        void Click(int x, int y)
        {
            Mouse("OnMouseMove", x, y);
            Mouse("OnMouseDown", x, y);
            Mouse("OnMouseUp", x, y);
        }

        void EditMenu(string handler)
        {
            // Edit handlers are called with a null sender and empty EventArgs.
            typeof(_c2d_).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ClickingADrawnShapeAfterAnotherSelectsOnlyIt()
        {
            DrawMenu("_fc9f_", "MenuItemDrawRectangle");
            Drag(100, 100, 160, 140);
            FTComponent a = view._f9f_._f336_.Last();
            DrawMenu("_fc9f_", "MenuItemDrawRectangle");
            Drag(200, 100, 260, 140);
            FTComponent b = view._f9f_._f336_.Last();

            // a is clicked, then empty space at 400,400, then b; only b may stay selected.
            Click(100, 120);
            Click(400, 400);
            Click(200, 120);

            Assert.Equal(FTComponent._c8e_.State.Selected, b._f1539_.state);
            Assert.NotEqual(FTComponent._c8e_.State.Selected, a._f1539_.state);
        }

        [Fact]
        public void ClickingASmallShapeInsideALargerOneSelectsTheSmallOne()
        {
            DrawMenu("_fc9f_", "MenuItemDrawRectangle");
            Drag(100, 100, 300, 300);
            DrawMenu("_fc9f_", "MenuItemDrawRectangle");
            Drag(180, 180, 260, 260);

            // inside the small one, nearer the large one's centre than its own
            Click(400, 400);
            Click(190, 190);

            // Sorted by width, so index 0 is the small box and index 1 the large one.
            var boxes = view._f9f_._f336_.Where(c => c._f1579_ == _c8a_._f1577_._e6b_).OrderBy(c => c._f1539_.extent.Width).ToArray();
            Assert.Equal(FTComponent._c8e_.State.Selected, boxes[0]._f1539_.state);
            Assert.NotEqual(FTComponent._c8e_.State.Selected, boxes[1]._f1539_.state);
        }

        [Fact]
        public void PastedObjectsKeepTheirCopiedLayout()
        {
            var before = view._f9f_._f336_.ToList();
            EditMenu("_f5ad_");
            EditMenu("_f4c2_");
            EditMenu("_f4c4_");
            // The click at 300,300 places the pasted objects.
            Click(300, 300);

            // The objects that were not there before are the pasted ones; there must be as many as
            // before.
            var pasted = view._f9f_._f336_.Except(before).ToList();
            Assert.Equal(before.Count, pasted.Count);
            // Turns a list into each origin's offset from the list's smallest x and y, rounded and
            // sorted, so order and position do not count: origins 10,10 and 60,10 give 0,0;50,0.
            Func<IEnumerable<FTComponent>, string> layout = list => string.Join(";", list.Select(c => new PointD(c._f1539_.origin.X - list.Min(o => o._f1539_.origin.X), c._f1539_.origin.Y - list.Min(o => o._f1539_.origin.Y))).Select(o => o.X.ToString("F0") + "," + o.Y.ToString("F0")).OrderBy(t => t));
            Assert.Equal(layout(before), layout(pasted));
        }

        [Fact]
        public void TwoSymbolsFromTheLibraryGroup()
        {
            // A new drawing page, found below among the MDI children by its circuit.
            _c5f_ drawing = main._fb56_(null);
            Application.DoEvents();
            _c8_ page = main.MdiChildren.OfType<_c8_>().Single(v => v._f9f_ == drawing);
            _ce9_ library = main._f4fa_._f42e_(Path.Combine(Path.GetDirectoryName(typeof(DrawingWindowTests).Assembly.Location), "data", "sym.lib"));
            // The library window's private selection list is set to the Pressure gauge symbol
            // only.
            var selected = (List<_c5f_>)typeof(_cf_).GetField("selectedCircuits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main._f4fa_);
            selected.Clear();
            selected.Add(library._f1bf4_.Cast<_c5f_>().Single(c => c.description == "Pressure gauge"));
            // each symbol dragged in from the library, as the library's mouse move hands it over
            foreach (int x in new[] { 40, 140 })
            {
                // Hands the library's selection to the page before each drop.
                page._ffb_(main._f4fa_._f448_(), new System.Drawing.Point(0, 0), 1.0, false);
                foreach (string handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                        .Invoke(page.DrawPanel, new object[] { new MouseEventArgs(MouseButtons.Left, handler == "OnMouseMove" ? 0 : 1, x, 40, 0) });
            }
            EditMenu("_f5ad_");
            EditMenu("_fbcd_");

            // Exactly one component has two children, and each child points back to it.
            FTComponent group = drawing._f336_.Single(c => c._f17bd_ != null && c._f17bd_.Count == 2);
            Assert.All(group._f17bd_, part => Assert.Same(group, part._f17be_));
        }

        [Fact]
        public void ACrossReferenceOfAGroupOpensItsProperties()
        {
            EditMenu("_f5ad_");
            EditMenu("_fbcd_");
            EditMenu("_fbd0_");

            // Exactly one _c17_ window is open afterwards.
            Assert.Single(main._f9bd_.OfType<_c17_>());
        }

        [Fact]
        public void CancelInTheNewTextsPropertyWindowTakesTheTextAway()
        {
            int before = view._f9f_._f336_.Count;
            DrawMenu("_fca2_", "MenuItemDrawText");
            Mouse("OnMouseDown", 100, 100);
            Mouse("OnMouseUp", 100, 100);
            FTComponent text = view._f9f_._f336_.Last();

            // The property window of the new text is found by its ID and cancelled.
            main._f9bd_.OfType<_c11_>().Single(w => w._f48_ == text.ID).ButtonCancel.PerformClick();

            // The count is back to where it was before the text was placed.
            Assert.Equal(before, view._f9f_._f336_.Count);
        }

        [Fact]
        public void ClearingQueuedPinHighlightsAtOnceRepaintsTheWindow()
        {
            // The private queue is read by reflection and given one entry from V1 to V2.
            var queued = (System.Collections.ArrayList)typeof(_c8_).GetField("_fa9_", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            queued.Add(new _s16_(new PointD(10, 10), new PointD(60, 10)));
            bool invalidated = false;
            view.Invalidated += (s, e) => invalidated = true;

            // Called with false; afterwards the queue must be empty and the window invalidated.
            view._f14b_(false);

            Assert.Empty(queued);
            Assert.True(invalidated);
        }

        [Fact]
        public void TheContextMenuShowsACaptionOnEveryItem()
        {
            ContextMenuStrip menu = view.ContextMenuStrip;
            // OnOpening is protected; invoked directly so the opening handlers run without showing
            // the menu.
            typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });

            // The available items and the menu items one level below them.
            var items = menu.Items.OfType<ToolStripMenuItem>().Where(i => i.Available).SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()));
            // The item's Name is the failure message, so an empty caption shows which item it is.
            Assert.All(items, i => Assert.False(string.IsNullOrEmpty(i.Text), i.Name));
        }
    }
}
