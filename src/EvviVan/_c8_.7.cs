using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The state of the drawing window under the short names its drawing, mouse and key code use,
    /// and the members the main window calls on it. Where the window already keeps a value under a
    /// readable name, the short name is that same value.
    /// </summary>
    public partial class _c8_ : Form
    {
        #region state

        public _c5f_ _f9f_ { get { return circuit; } set { circuit = value; } }
        internal _c2d_ _ff8_ { get { return MainForm; } }
        public double _fa0_ { get { return zoom_factor; } set { zoom_factor = value; } }
        public const double _fa1_ = MinZoom;
        public const double _fa2_ = MaxZoom;
        private _c5f_._c60_<FTComponent> _fa4_ { get { return paste_list; } set { paste_list = value; } }
        private bool _fa5_ { get { return mouse_action_pending; } set { mouse_action_pending = value; } }
        private Rectangle _fa7_ { get { return invalid_rect; } set { invalid_rect = value; } }
        public EditMode _fab_ { get { return edit_mode; } set { edit_mode = value; } }
        private _fad_ _fb1_ { get { return edit_sub_mode; } set { edit_sub_mode = value; } }
        public _fb2_ _fb3_ { get { return view_mode; } set { view_mode = value; } }

        private Cursor _fc3_ { get { return cursor_con; } }
        private Cursor _fc4_ { get { return cursor_line; } }
        private Cursor _fc5_ { get { return cursor_drag_con; } }
        private Cursor _fc6_ { get { return cursor_drop_con; } }
        private Cursor _fc7_ { get { return cursor_stop; } }
        private Cursor _fc8_ { get { return cursor_move; } }
        private Cursor _fc9_ { get { return cursor_move_line_end; } }
        private Cursor _fca_ { get { return cursor_move_add; } }
        private Cursor _fcb_ { get { return cursor_zoom_detail; } }
        private Cursor _fcc_ { get { return cursor_line_move_hor; } }
        private Cursor _fcd_ { get { return cursor_line_move_ver; } }
        private Cursor _fd3_ { get { return cursor_new_poly_point; } }
        private Cursor _fd4_ { get { return cursor_delete_poly_point; } }

        /// <summary>Scroll position cached by ScrollPos; the pan drag restarts from it.</summary>
        private PointD _fd5_ { get { return last_scroll_pos; } }
        /// <summary>Scroll position, in drawing units, when the pan drag started.</summary>
        private PointD _fd6_;
        /// <summary>Resize direction (+1 or -1) along x and y while a component is resized.</summary>
        private int _fd7_, _fd8_;
        /// <summary>Set when the last snap found guide lines, and when it snapped to a grid point.</summary>
        private bool _fd9_, _fda_;
        /// <summary>Page borders shown (View menu, initialised from the options on Load).</summary>
        public bool _fdb_ { get { return show_grid; } set { show_grid = value; } }
        /// <summary>Grid shown (View menu, initialised from the options on Load).</summary>
        public bool _fdc_ { get { return snap_to_grid; } set { snap_to_grid = value; } }
        /// <summary>Rulers shown.</summary>
        public bool _fdd_;
        /// <summary>Page divider bars shown.</summary>
        public bool _fde_;
        private bool _fe2_;
        public PartsListCtrl._c10d_ _fe3_ { get { return parts_list; } }
        /// <summary>Set while a key-repeat move runs; the key release records one undo step.</summary>
        private bool _fe5_;
        public PointD _ff1_ { get { return ScrollPos; } set { ScrollPos = value; } }
        public Point _ff3_ { get { return AutoScrollPos; } }
        /// <summary>Cursor chosen by the mouse-move code for the line being dragged.</summary>
        private Cursor _ff5_;
        /// <summary>Count of delayed invalidations while snap guide lines are shown.</summary>
        private int _f14a_;
        /// <summary>Start and sweep angle of the arc dimension being previewed.</summary>
        private double _f14c_, _f14d_;
        /// <summary>Mouse point of the last press on a line end, in panel units.</summary>
        private PointD _f287_;
        /// <summary>Components listed in the parts list, in list order.</summary>
        private _c5f_._c60_<FTComponent> _f11b_;

        // terminal placement settings given by the main window (_f248_)
        private string _f240_, _f241_;
        private bool _f242_, _f243_, _f244_;
        private int _f245_;
        private bool _f246_, _f247_;

        #endregion

        #region members the main window calls

        public double _fa3_() { return GetZoom(); }
        public void _ffe_(bool force_refresh) { RefreshView(force_refresh); }
        public void _ffe_(_s18_[] rects, bool force_refresh) { RefreshView(rects, force_refresh); }
        public bool _ffa_() { return IsCaptured(); }
        public void _ffb_(_c5f_._c60_<FTComponent> list, Point offset, double ori_basic_unit, bool copy_mode) { StartPaste(list, offset, ori_basic_unit, copy_mode); }
        public void _ffc_(EditMode em, _fad_ emm, _ca3_ con, _ca3_ end, FTComponent lp1, FTComponent lp2, PointD pos, Point offset) { StartConnectorEdit(em, emm, con, end, lp1, lp2, pos, offset); }
        public void _ffd_(EditMode em, _fad_ emm, _c86_ hl, int segment, FTComponent lp1, FTComponent lp2, Point offset) { StartLineEdit(em, emm, hl, segment, lp1, lp2, offset); }
        public void _f100_() { Redraw(); }
        public double _f10a_(bool center_mouse_cursor) { return ZoomIn(center_mouse_cursor); }
        public double _f10c_(bool center_mouse_cursor) { return ZoomOut(center_mouse_cursor); }
        public double _f10e_(double new_zoom, PointD scroll_pos) { return SetZoom(new_zoom, scroll_pos); }
        public void _f112_() { FitToPanel(); }
        public void _f117_() { Localize(); }
        public void _f118_(_fb2_ new_view, bool change_control) { SetView(new_view, change_control); }
        public void _f122_(bool force_setup) { RefreshPartsList(force_setup); }
        public bool _fee_() { return UpdateTitle(); }
        /// <summary>Back to the default page offset when the program settings are reset.</summary>
        public void _fe7_() { ResetPageOffset(); }
        public bool _f2e6_(double angle) { return RotateObjects(angle); }
        /// <summary>No edit is in progress and the circuit has no pending state (see IsIdle).</summary>
        public bool _ff6_() { return IsIdle(); }
        /// <summary>Returns and clears the circuit's redraw request.</summary>
        public bool _ff4_() { return CheckCircuit(); }
        /// <summary>Back to the zoom and scroll position saved before the last zoom.</summary>
        public void _feb_() { RestoreLastScale(); }
        /// <summary>Number of this window among the windows on the same circuit (title suffix).</summary>
        public int _fe1_ { get { return window_number; } set { window_number = value; } }
        public bool _ff7_ { get { return CircuitFlag; } }

        #endregion

        #region layout and page helpers

        /// <summary>
        /// The page-layout code's names for the translation and localisation helpers and its
        /// drawing-engine switch (off: the form paints normally and DrawPanel paints itself).
        /// </summary>
        private static class Fluid
        {
            public static readonly bool utf_drawengine_mono = false;
            public static string _TranslateString(string key) { return _c81_._f14bb_(key); }
            public static void _SetFont(Control control) { _c81_._fdd0_(control); }
        }

        private void DrawPanel_Paint(object sender, PaintEventArgs e) { _f14f_(sender, e); }

        private void DividerStopsChanged(object sender, double[] tab_stops) { _f369_(sender, tab_stops); }

        /// <summary>Resize: lay the panels out again and refresh the main window.</summary>
        private void _f2dd_(object sender, EventArgs e)
        {
            // SetViewMode reads the page dividers of the circuit; a circuit without them only gets
            // the drawing panel fitted to the window.
            if (_f9f_ != null && _f9f_._f1248_ != null)
                SetViewMode();
            else if (DrawPanel != null)
                DrawPanel.Size = ClientSize;
            RefreshMainWindow(sender, e);
        }

        /// <summary>
        /// Draws a ruler along the top (horizontal) or the left side of the drawing: a tick at every
        /// grid step, longer every 5 and 10 steps, with the distance from the sheet origin in the
        /// display unit at every 10th step.
        /// </summary>
        private void PaintRuler(Panel ruler, bool horizontal)
        {
            if (_f9f_ == null || !ruler.Visible)
                return;
            using (Graphics g = ruler.CreateGraphics())
            {
                g.Clear(SystemColors.Control);
                double step = _ff8_._fa5f_._f9e0_(_f9f_._f1190_);
                if (step <= 0)
                    return;
                // Steps closer than 4 pixels are widened tenfold.
                while (step * _fa0_ < 4)
                    step *= 10;
                int size = horizontal ? ruler.Height : ruler.Width;
                int length = horizontal ? ruler.Width : ruler.Height;
                // Screen position of the sheet origin in ruler coordinates.
                double origin = horizontal ? DrawPanel.Left - ruler.Left + _ff3_.X : DrawPanel.Top - ruler.Top + _ff3_.Y;
                _f14f9_ unit = _ff8_._fa5f_._f9da_;
                int first = (int)Math.Ceiling(-origin / (step * _fa0_));
                for (int i = Math.Max(first, 0); origin + i * step * _fa0_ < length; i++)
                {
                    float pos = (float)(origin + i * step * _fa0_);
                    int tick = i % 10 == 0 ? size : i % 5 == 0 ? size / 2 : size / 4;
                    if (horizontal)
                        g.DrawLine(Pens.Black, pos, size - tick, pos, size);
                    else
                        g.DrawLine(Pens.Black, size - tick, pos, size, pos);
                    if (i % 10 == 0)
                    {
                        string label = _cd4_._f1b31_(i * step, unit).ToString("0.##");
                        if (horizontal)
                            g.DrawString(label, ruler.Font, Brushes.Black, pos + 2, 0);
                        else
                            g.DrawString(label, ruler.Font, Brushes.Black, 0, pos + 2);
                    }
                }
            }
        }

        #endregion
    }
}
