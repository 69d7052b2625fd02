/*
 * Keeps the Draw menu, its toolbar buttons and the active drawing window's tool mode in step, and
 * paints and handles the pen toolbar. Three arrays share one index per tool: menu items, toolbar
 * buttons and the window actions built in _fc9a_. Every tool handler clears _f9b8_, _f9b7_ and
 * _f9b9_ and passes its menu item to _fc9a_, which unchecks everything, makes the window leave its
 * mode and then checks and starts the chosen tool. Toolbar buttons forward their menu item so the
 * lookup by menu item still works. The pen toolbar owner-draws width, style, color and line-end
 * previews from _fa5f_. Its click handlers write the new value into _fa5f_ and invalidate the
 * button so it repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        #region drawing tools

        // The Draw menu's tools and their toolbar buttons, in the same order (null: no button).
        private ToolStripMenuItem[] DrawToolItems()
        {
            // 21 entries. Position i must match DrawToolButtons and the tools array in _fc9a_, so
            // a new tool goes in at the same index in all three.
            return new ToolStripMenuItem[] {
                    MenuItemDrawLine, MenuItemDrawPolyLine, MenuItemDrawRectangle, MenuItemDrawCircle,
                    MenuItemDrawEllipse, MenuItemDrawText, MenuItemDrawImage, MenuItemDrawPartsList,
                    MenuItemDrawConductionLine, MenuItemDrawTerm, MenuItemDrawTerms, MenuItemDrawCable,
                    MenuItemDrawTerminalAssignmentDiagram, MenuItemDrawCableMap, MenuItemDrawCableList,
                    MenuItemDimH, MenuItemDimV, MenuItemDimD, MenuItemDimA, MenuItemDimF, _fdb1_ };
        }

        private ToolStripButton[] DrawToolButtons()
        {
            // The nulls stand for the terminal assignment diagram, cable map, cable list and
            // _fdb1_ (indexes 12 to 14 and 20), which have no toolbar button; _fc9a_ skips them.
            return new ToolStripButton[] {
                    ToolStripButtonDrawLine, ToolStripButtonDrawPolyLine, ToolStripButtonDrawRectangle, ToolStripButtonDrawCircle,
                    ToolStripButtonDrawEllipse, ToolStripButtonDrawText, ToolStripButtonDrawImage, ToolStripButtonDrawPartsList,
                    _fd75_, ToolStripButtonDrawSingleTerminal, ToolStripButtonDrawMultipleTerminals, ToolStripButtonDrawCable,
                    null, null, null,
                    ToolStripButtonDimH, ToolStripButtonDimV, ToolStripButtonDimD, ToolStripButtonDimA, ToolStripButtonDimF, null };
        }

        /// <summary>
        /// Clicking an unchecked drawing tool checks it and its toolbar button; clicking a checked
        /// one, or passing null, leaves no tool checked. Nothing happens without an active window.
        /// </summary>
        private void _fc9a_(ToolStripMenuItem menu_item)
        {
            // Without an active window even the check marks stay as they are.
            if (_fa75_ == null)
                return;
            ToolStripMenuItem[] items = DrawToolItems();
            ToolStripButton[] buttons = DrawToolButtons();
            _c8_ wnd = _fa75_;
            // the drawing mode of the window that each tool sets
            Action[] tools = new Action[] {
                wnd._f24a_, wnd._f24c_, wnd._f24d_, wnd._f24e_,
                wnd._f24f_, wnd._f250_, wnd._f255_, wnd._f251_,
                () => wnd._f249_(wnd._fae_, false), wnd._f273_, wnd._f275_, wnd._f24b_,
                wnd._f252_, wnd._f253_, wnd._f254_,
                wnd._f256_, wnd._f257_, wnd._f258_, wnd._f259_, wnd._f25a_, wnd._f26f_ };
            // Read before the loop below clears Checked; reading it afterwards would always see
            // false, so a second click on a checked tool could never switch it off.
            bool select = menu_item != null && !menu_item.Checked;
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Checked = false;
                if (buttons[i] != null) buttons[i].Checked = false;
            }
            // The window leaves any drawing mode first.
            wnd._f2d0_();
            if (select)
            {
                // Example: clicking Circle while Line is active clears Line, calls _f2d0_, checks
                // MenuItemDrawCircle and ToolStripButtonDrawCircle (index 3) and runs _f24e_.
                // Clicking Circle again leaves no tool checked. An item missing from the list gets
                // its check mark but no button and no tool.
                int i = Array.IndexOf(items, menu_item);
                menu_item.Checked = true;
                if (i >= 0 && buttons[i] != null) buttons[i].Checked = true;
                if (i >= 0 && tools[i] != null) tools[i]();
            }
            // The edit-mode button is checked exactly when no drawing tool is selected.
            toolStripButtonEditMode.Checked = !select;
            _fa81_();
        }

        private void _fc9b_(object sender, EventArgs e)
        {
            // Passing null always ends up with no tool checked, whatever was active.
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_(null);
        }

        /// <summary>
        /// This handler and the identical ones below cast sender to ToolStripMenuItem, so they must
        /// be wired to menu items or called with one; the toolbar buttons go through the forwarders
        /// further down.
        /// </summary>
        private void _fc9c_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fc9d_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fc9e_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fc9f_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca0_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca1_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca2_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca3_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca4_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca5_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca6_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca8_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fca9_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fcac_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fcad_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        private void _fcb0_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            _fc9a_((ToolStripMenuItem)sender);
        }

        /// <summary>
        /// Multiple terminals: the dialog's settings go to the active window, whose tool then places
        /// a terminal on each click on a line until it is left; a checked tool is left at once.
        /// </summary>
        private void _fcb8_(object sender, EventArgs e)
        {
            // The flags are cleared even when there is no active window or circuit.
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                // Calling _fc9a_ with the checked item unchecks it, so a second click leaves the
                // tool without showing the dialog.
                if (MenuItemDrawTerms.Checked)
                    _fc9a_(MenuItemDrawTerms);
                else
                {
                    // The dialog gets the active window's circuit and this window.
                    PantSetMultipleTerminals dlg = new PantSetMultipleTerminals(_fa75_._f9f_, this);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The settings reach the window before _fc9a_ starts the tool (_f275_,
                        // index 10). On Cancel no tool changes, but _ffe_ and _fa81_ below still
                        // run.
                        _fa75_._f248_(dlg.comp_designation, dlg.StartNumber, dlg.DisplayDesignation, dlg.terminal_da_display, dlg.DirectionExtInt, dlg.terminal_layer, dlg.EnumerateManually, dlg.ShowDirectionArrow);
                        _fc9a_(MenuItemDrawTerms);
                    }
                }
                _ffe_(_fa75_._f9f_, false);
                _fa81_();
            }
        }

        /// <summary>
        /// Define connector is a drawing tool of the active window.
        /// </summary>
        private void _fc88_(object sender, EventArgs e)
        {
            _f9b8_ = _f9b7_ = _f9b9_ = false;
            // _fdb1_ sits at index 20 and starts _f26f_; it has no toolbar button.
            _fc9a_(_fdb1_);
        }

        private void _fc86_(object sender, EventArgs e)
        {
            _fc88_(sender, e);
        }

        /// <summary>
        /// Deletes the selected connectors of the active window.
        /// </summary>
        private void _fc87_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                // Works on the selection of the active window only, then refreshes with _ffe_ and
                // _fa81_ like the terminal dialog.
                _fa75_._f278_();
                _ffe_(_fa75_._f9f_, false);
                _fa81_();
            }
        }

        // The toolbar buttons pass their menu item, because _fc9a_ compares against the menu items.
        private void _fcaa_(object sender, EventArgs e) { _fc9e_(MenuItemDrawConductionLine, e); }
        /// <summary>
        /// Which handler is called makes no difference for the plain tools, since they all do the
        /// same thing; only the menu item passed decides the tool.
        /// </summary>
        private void _fcab_(object sender, EventArgs e) { _fc9c_(MenuItemDrawLine, e); }
        private void _fcae_(object sender, EventArgs e) { _fca4_(MenuItemDrawPartsList, e); }
        private void _fcaf_(object sender, EventArgs e) { _fc9d_(MenuItemDrawCable, e); }
        private void _fcb1_(object sender, EventArgs e) { _fcb0_(MenuItemDrawTerm, e); }
        /// <summary>
        /// Going through _fcb8_ makes the toolbar button open the terminal dialog too, just as the
        /// menu item does.
        /// </summary>
        private void _fcb9_(object sender, EventArgs e) { _fcb8_(MenuItemDrawTerms, e); }
        private void _fcba_(object sender, EventArgs e) { _fcac_(MenuItemDrawPolyLine, e); }
        private void _fcbb_(object sender, EventArgs e) { _fc9f_(MenuItemDrawRectangle, e); }
        private void _fcbc_(object sender, EventArgs e) { _fca0_(MenuItemDrawCircle, e); }
        private void _fcbd_(object sender, EventArgs e) { _fca1_(MenuItemDrawEllipse, e); }
        private void _fcbe_(object sender, EventArgs e) { _fca2_(MenuItemDrawText, e); }
        private void _fcbf_(object sender, EventArgs e) { _fca3_(MenuItemDrawImage, e); }
        /// <summary>
        /// Selects the parts list, as _fcae_ does.
        /// </summary>
        private void _fcc0_(object sender, EventArgs e) { _fca4_(MenuItemDrawPartsList, e); }
        private void _fcc1_(object sender, EventArgs e) { _fca5_(MenuItemDimH, e); }
        private void _fcc2_(object sender, EventArgs e) { _fca6_(MenuItemDimV, e); }
        private void _fcc3_(object sender, EventArgs e) { _fca6_(MenuItemDimD, e); }
        private void _fcc4_(object sender, EventArgs e) { _fca8_(MenuItemDimA, e); }
        private void _fcc5_(object sender, EventArgs e) { _fca9_(MenuItemDimF, e); }

        #endregion

        #region pen toolbar

        /// <summary>
        /// Pen width button: the width as text (a sixth of the stored value, two decimals) and a
        /// sample line drawn at twice the width.
        /// </summary>
        private void _fcc6_(object sender, PaintEventArgs e)
        {
            // The line starts at 32 to leave room for the number drawn at x 2 and ends 16 short of
            // the edge for the drop-down arrow. Example: a stored width of 1 shows "0.17" (1/6
            // rounded) with a 2-pixel sample line.
            int x1 = 32;
            int y = ((ToolStripDropDownButton)sender).Height / 2;
            int x2 = ((ToolStripDropDownButton)sender).Width - 16;
            double w = Math.Round(_fa5f_._f9c3_ / 6, 2);
            Color c = Color.FromKnownColor(KnownColor.MenuText);
            Pen p = _c81_._f14db_(c, _fa5f_._f9c3_ * 2);
            e.Graphics.DrawLine(p, x1, y, x2, y);
            SolidBrush b = _c81_._f14de_(c);
            // The text is centred on y by subtracting half the font height, using integer
            // division.
            e.Graphics.DrawString(w.ToString(), this.Font, b, 2, y - this.Font.Height / 2);
        }

        private void _fcc8_(object sender, PaintEventArgs e)
        {
            // Each width item must carry a boxed int index into this table in its Tag, or the cast
            // below throws.
            double[] widths = _c81_._f14d8_();
            // The Tag holds an index into the width table; a negative index is the first width.
            int i = (int)((ToolStripMenuItem)sender).Tag;
            if (i < 0) i = 0;
            double w0 = widths[i];
            double w = Math.Round(w0 / 6, 2);
            int y = ((ToolStripMenuItem)sender).Height / 2;
            Color c = Color.FromKnownColor(KnownColor.MenuText);
            Pen p = _c81_._f14db_(c, w0 * 2);
            e.Graphics.DrawLine(p, 32, y, ((ToolStripMenuItem)sender).Width - 4, y);
            SolidBrush b = _c81_._f14de_(c);
            e.Graphics.DrawString(w.ToString(), this.Font, b, 2, y - this.Font.Height / 2);
        }

        /// <summary>
        /// The same Tag clamp as in painting, so a clicked item sets the width that its preview
        /// showed.
        /// </summary>
        private void _fcc9_(object sender, ToolStripItemClickedEventArgs e)
        {
            double[] widths = _c81_._f14d8_();
            int i = (int)e.ClickedItem.Tag;
            if (i < 0) i = 0;
            _fa5f_._f9c3_ = widths[i];
            // Invalidate makes the button repaint through _fcc6_ with the new width.
            toolStripPenWidth.Invalidate();
            _fa81_();
        }

        private void _fcca_(object sender, PaintEventArgs e)
        {
            int y = ((ToolStripDropDownButton)sender).Height / 2;
            int x2 = ((ToolStripDropDownButton)sender).Width - 16;
            // The style preview uses the _f14db_ overload that takes the stored LineStyle.
            Pen p = _c81_._f14db_(Color.FromKnownColor(KnownColor.MenuText), _fa5f_._f9c4_);
            e.Graphics.DrawLine(p, 4, y, x2, y);
        }

        /// <summary>
        /// Shared by painting and clicking, so each item sets the style it shows. Any item other
        /// than these three, including the solid one, gives STY_STDLINE.
        /// </summary>
        private LineStyle LineStyleOfItem(object item)
        {
            if (item == _fd78_) return LineStyle.STY_DASH;
            if (item == _fd79_) return LineStyle.STY_DOT;
            if (item == _fd7a_) return LineStyle.STY_DASHDOT;
            return LineStyle.STY_STDLINE;
        }

        private void _fccb_(object sender, PaintEventArgs e)
        {
            Pen p = _c81_._f14db_(Color.FromKnownColor(KnownColor.MenuText), LineStyleOfItem(sender));
            int y = ((ToolStripMenuItem)sender).Height / 2;
            e.Graphics.DrawLine(p, 4, y, ((ToolStripMenuItem)sender).Width - 4, y);
        }

        private void _fccc_(object sender, ToolStripItemClickedEventArgs e)
        {
            _fa5f_._f9c4_ = LineStyleOfItem(e.ClickedItem);
            toolStripPenStyle.Invalidate();
            _fa81_();
        }

        private void _fccd_(object sender, PaintEventArgs e)
        {
            // The brush is disposed right after filling. The swatch spans from x 4 to 12 short of
            // the right edge, leaving room for the drop-down arrow.
            using (SolidBrush b = new SolidBrush(_fa5f_._f9c5_))
            {
                int w = ((ToolStripDropDownButton)sender).Width, h = ((ToolStripDropDownButton)sender).Height;
                e.Graphics.FillRectangle(b, new Rectangle(4, 2, w - 16, h - 4));
            }
        }

        private void _fcce_(object sender, PaintEventArgs e)
        {
            // Items without a Color in Tag draw no swatch.
            if (((ToolStripMenuItem)sender).Tag is Color)
            {
                using (SolidBrush b = new SolidBrush((Color)((ToolStripMenuItem)sender).Tag))
                {
                    e.Graphics.FillRectangle(b, new Rectangle(6, 4, ((ToolStripMenuItem)sender).Width - 12, ((ToolStripMenuItem)sender).Height - 8));
                }
            }
        }

        private void _fccf_(object sender, ToolStripItemClickedEventArgs e)
        {
            // A click on an item without a Color in its Tag leaves the pen color, the button and
            // the toolbar state unchanged.
            if (e.ClickedItem.Tag is Color)
            {
                _fa5f_._f9c5_ = (Color)e.ClickedItem.Tag;
                toolStripPenColor.Invalidate();
                _fa81_();
            }
        }

        /// <summary>
        /// Draws a line cap at point. The cap points to the left when reverse is set (line start)
        /// and to the right otherwise (line end). Arrows are filled in color, blind plugs are
        /// strokes across the line.
        /// </summary>
        private void _fcd0_(Graphics g, Pen pen, Color color, PointD point, _f1a25_ cap, bool reverse)
        {
            float x = (float)point.X, y = (float)point.Y;
            // d mirrors every x offset. Example: point (100, 10) with CAP_ARROW1 gives the tip
            // (108, 10) and base (100, 6)–(100, 14); with reverse set the tip is (92, 10). Cap
            // values without a case draw nothing.
            float d = reverse ? -1f : 1f;
            using (SolidBrush brush = new SolidBrush(color))
            {
                switch (cap)
                {
                    case _f1a25_.CAP_ARROW1:
                        g.FillPolygon(brush, new PointF[] { new PointF(x + d * 8, y), new PointF(x, y - 4), new PointF(x, y + 4) });
                        break;
                    case _f1a25_.CAP_ARROW2:
                        // Open arrow: the same outline as CAP_ARROW1, stroked with the pen instead
                        // of filled.
                        g.DrawLine(pen, x + d * 8, y, x, y - 4);
                        g.DrawLine(pen, x + d * 8, y, x, y + 4);
                        break;
                    case _f1a25_.CAP_ARROW3:
                        // A longer, narrower filled arrow: 12 long and 6 wide.
                        g.FillPolygon(brush, new PointF[] { new PointF(x + d * 12, y), new PointF(x, y - 3), new PointF(x, y + 3) });
                        break;
                    case _f1a25_.CAP_BLIND_PLUG0:
                        // The stroke sits on the point itself, so reverse has no effect here.
                        g.DrawLine(pen, x, y - 5, x, y + 5);
                        break;
                    case _f1a25_.CAP_BLIND_PLUG1:
                        // The stroke is offset 3 pixels along the direction, on the left for a
                        // line start.
                        g.DrawLine(pen, x + d * 3, y - 5, x + d * 3, y + 5);
                        break;
                    case _f1a25_.CAP_BLIND_PLUG2:
                        g.DrawLine(pen, x, y - 5, x, y + 5);
                        g.DrawLine(pen, x + d * 3, y - 5, x + d * 3, y + 5);
                        break;
                }
            }
        }

        private void _fcd1_(object sender, PaintEventArgs e)
        {
            int left = 48;
            int y = ((ToolStripDropDownButton)sender).Height / 2;
            int right = ((ToolStripDropDownButton)sender).Width - 16;
            Color colInk = Color.FromKnownColor(KnownColor.MenuText);
            // The label is drawn at x 2, so the sample line starts at 48; the cap is the stored
            // _f9c9_ at the right end.
            Pen pen = _c81_._f14db_(colInk);
            e.Graphics.DrawLine(pen, left, y, right, y);
            _fcd0_(e.Graphics, pen, colInk, new PointD(right, y), _fa5f_._f9c9_, false);
            SolidBrush brushText = _c81_._f14de_(colInk);
            e.Graphics.DrawString(_c81_._f14bb_("~LineEnd"), this.Font, brushText, 2, y - this.Font.Height / 2);
        }

        private void _fcd2_(object sender, PaintEventArgs e)
        {
            int left = 4;
            int y = ((ToolStripMenuItem)sender).Height / 2;
            int right = ((ToolStripMenuItem)sender).Width - 4;
            Color colInk = Color.FromKnownColor(KnownColor.MenuText);
            Pen pen = _c81_._f14db_(colInk);
            e.Graphics.DrawLine(pen, left, y, right, y);
            PointD end = new PointD(right, y);
            // Each of the six items is compared with sender; an item matching none draws the plain
            // line with no cap.
            if (sender == _fd87_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_ARROW1, false);
            if (sender == _fd88_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_ARROW2, false);
            if (sender == _fd89_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_ARROW3, false);
            if (sender == _fd8a_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_BLIND_PLUG0, false);
            if (sender == _fd8b_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_BLIND_PLUG1, false);
            if (sender == _fd8c_) _fcd0_(e.Graphics, pen, colInk, end, _f1a25_.CAP_BLIND_PLUG2, false);
        }

        #endregion
    }
}
