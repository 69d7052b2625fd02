/*
 * An MDI child form that shows one circuit either in a scrollable drawing panel or, when view_mode
 * is _fb2_._e2d_, in a docked parts list control. Zoom and scrolling work together: Zoom and
 * FitToPanel work out a target zoom and scroll offset, and SetZoom clamps the zoom, resizes the
 * panel's scroll area, moves ScrollPos and repaints. SaveLastScale keeps a snapshot of zoom and
 * scroll that RestoreLastScale and ScaleChanged read back, and SetView uses this pair to return to
 * the same view after leaving the parts list. StartPaste, StartConnectorEdit and StartLineEdit
 * fill in the shared edit fields and set mouse_action_pending, so the next mouse action on the
 * panel carries the edit on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Management;
using System.Security.Cryptography;

using FT= GalriVia;
using FC= PartsListCtrl;


namespace EvviVan
{
/// <summary>
/// Zusammenfassung für CircuitForm.
/// </summary>
public partial class _c8_: System.Windows.Forms.Form
{
  /// <summary>
  /// Bounds for every zoom change; Zoom rejects values outside them, while SetZoom and FitToPanel
  /// clamp to them.
  /// </summary>
  public const double MinZoom = 0.01;
  public const double MaxZoom = 100;

  //---------------------------------------------
  public FT._c5f_ circuit = null;
  //---------------------------------------------

  private double zoom_factor = 1.0;

  public double GetZoom()
  {
    return zoom_factor;
  }

  /// <summary>
  /// Set by the Start methods to a zero-size rectangle whose location carries the caller's offset;
  /// StartPaste scales that offset first.
  /// </summary>
  private Rectangle _fa6_ = new Rectangle(0,0,0,0);
  private Rectangle invalid_rect = new Rectangle(0,0,0,0);
  private FT._s18_ _fa8_ = new FT._s18_(0,0,0,0);
  private ArrayList _fa9_ = new ArrayList();
  private ArrayList _faa_ = new ArrayList();
  
  /// <summary>
  /// Set by StartPaste and converted there to the circuit's _f1190_.
  /// </summary>
  private FT._c5f_._c60_<FT.FTComponent> paste_list;

  //-------------------------------------
  private bool mouse_action_pending = false;
  /// <summary>
  /// IsIdle treats the default value and _ee_, _ed_ and _e10_ as idle modes; StartPaste sets _e5_.
  /// </summary>
  private EditMode edit_mode;
  private bool _fac_ = false;
  public FT._c8a_._f1578_ _fae_ = FT._c8a_._f1578_.Pneumatic;

  //-------------------------------------
  private FT.PointD _faf_ = new FT.PointD(0,0);
  private List<FT.PointD> _fb0_ = new List<FT.PointD>();
  private _fad_ edit_sub_mode;
  public _fb2_ view_mode;
  private FT.PointD draw_point2 = new FT.PointD(0,0);
  private FT.PointD draw_point3 = new FT.PointD(0,0);               
  private FT.PointD draw_point4 = new FT.PointD(0,0);
  /// <summary>
  /// Together with _fb5_, set by StartConnectorEdit from its con and end arguments.
  /// </summary>
  private FT._ca3_ _fb4_ = null;
  private FT._ca3_ _fb5_ = null;
  private FT._ca3_ _fb6_ = null;
  /// <summary>
  /// Together with _fb8_, set by StartLineEdit to the line being edited and its segment index; -1
  /// means no segment.
  /// </summary>
  private FT._c86_ _fb7_ = null;
  private int _fb8_ = -1;
  private int _fb9_ = -1;
  private int _fba_ = -1;
  private FT._c86_ auto_move_sel_line = null;
  private int _fbf_ = -1;
  private int _fc0_ = -1;
  private FT.FTComponent _fbb_ = null;
  private FT.FTComponent _fbc_ = null;
  private FT.FTComponent _fbd_ = null;
  private _f1ba_ _fbe_;
  /// <summary>
  /// Together with _fc2_, filled from the lp1 and lp2 arguments of StartConnectorEdit and
  /// StartLineEdit.
  /// </summary>
  private FT.FTComponent _fc1_ = null;
  private FT.FTComponent _fc2_ = null;

  //---------------------------------------------
  // Cursor object creation
  private System.Windows.Forms.Cursor cursor_con = null;
  private System.Windows.Forms.Cursor cursor_line = null;
  private System.Windows.Forms.Cursor cursor_drag_con = null;
  private System.Windows.Forms.Cursor cursor_drop_con = null;
  private System.Windows.Forms.Cursor cursor_stop = null;
  private System.Windows.Forms.Cursor cursor_move = null;
  private System.Windows.Forms.Cursor cursor_move_line_end = null;
  private System.Windows.Forms.Cursor cursor_move_add = null;
  private System.Windows.Forms.Cursor cursor_zoom_detail = null;
  private System.Windows.Forms.Cursor cursor_line_move_hor = null;
  private System.Windows.Forms.Cursor cursor_line_move_ver = null;
  private System.Windows.Forms.Cursor cursor_size_ns = null;
  private System.Windows.Forms.Cursor cursor_size_we = null;
  private System.Windows.Forms.Cursor cursor_size_nwse = null;
  private System.Windows.Forms.Cursor cursor_size_nesw = null;
  private System.Windows.Forms.Cursor cursor_rotate = null;
  private System.Windows.Forms.Cursor cursor_new_poly_point = null;
  private System.Windows.Forms.Cursor cursor_delete_poly_point = null;
  //---------------------------------------------

  //--------
  private double rel_zoom_x = 1.0;
  private double rel_zoom_y = 1.0;
  // relative zoom factors for rendering (not effectiv zoom because relative to basic_unit)
  //--------
  public bool show_grid = true;
  public bool snap_to_grid = false;
  public bool show_connectors = true;
  public bool show_labels = true;
  //-----------------
  private FT.PointD last_scroll_pos = new FT.PointD(0,0);
  /// <summary>
  /// Fields that track pressing, dragging and paging in the panel.
  /// </summary>
  private FT.PointD mouse_down_pos;
  private bool mouse_moved;
  private bool mouse_pressed;
  public int window_number = 1;
  private bool parts_view_active;
  public FC._c10d_ parts_list;
  private FT.PointD page_offset = new FT.PointD(0,0);
  private bool layout_pending;
  private System.Windows.Forms.Cursor saved_cursor;
  private FT.FTComponent[] saved_components = null;
  private int page_index;
  private double page_offset_x;
  private double page_offset_y;
  private FT._cab_ _f131_ = new FT._cab_();
  private string page_text;
  private string page_number_text = "1";
  private bool show_page_list = true;
  private bool page_list_changed;
  private bool page_changed;
  private int page_count = 1;
  private bool show_ruler_h = true;
  private bool show_ruler_v = true;
  private FT.PointD context_menu_pos = default(FT.PointD);

  //---------------------------------------------
  private System.ComponentModel.IContainer _f10_;
  private System.Windows.Forms.ToolTip _f372_;
  private System.Windows.Forms.ContextMenuStrip contextMenuComponent;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuCut;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuCopy;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuPaste;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuDelete;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuGroup;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuMacro;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuUngroup;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlign;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuRotate;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuProperties;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignT;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignVC;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignB;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignL;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignHC;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAlignR;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuRotate90;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuRotate180;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuRotate270;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuGotoPage;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuMirror;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuMirrorH;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuMirrorV;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuCrossReference;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuAddToUserDb;
  private System.Windows.Forms.Panel RulerH;
  public _cb_ DrawPanel;
  private System.Windows.Forms.Panel RulerV;
  private System.Windows.Forms.Panel SplitterPanelH;
  private FTControls._c105_ pageSplitterH;
  private System.Windows.Forms.Panel SplitterPanelV;
  private FTControls._c105_ pageSplitterV;
  private System.Windows.Forms.Panel panelCorner;
  private System.Windows.Forms.ToolStrip toolStripDividerCorner;
  private System.Windows.Forms.ToolStripButton toolStripButtonDividerProps;
  private System.Windows.Forms.Button buttonNext;
  private System.Windows.Forms.Button buttonPrev;
  private System.Windows.Forms.Panel panelPageList;
  private System.Windows.Forms.Label labelTablePages;
  private System.Windows.Forms.Button buttonLast;
  private System.Windows.Forms.Button buttonFirst;
  private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuDeleteConnector;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuItemGotoObject;
  private System.Windows.Forms.ToolStripMenuItem ContextMenuItemInsertCrossReference;
  //---------------------------------------------

  public _c8_(_c2d_ parent, FT._c5f_ Circuit)
  {
    // Builds the designer controls first, because the last line of the constructor assigns
    // contextMenuComponent, which only exists after this call.
    _f11_();
    this.MdiParent = parent;
    if(Circuit != null)
    {
      circuit = Circuit;
      // view_mode is set to the circuit view only when a circuit is passed; with null it keeps its
      // default and circuit stays null.
      view_mode = _fb2_._e2c_;
    }
    this.ContextMenuStrip = contextMenuComponent;
  }

  /// <summary>
  /// A direct cast of MdiParent, so it only works while the form is parented to a _c2d_ as the
  /// constructor sets it up.
  /// </summary>
  public _c2d_ MainForm
  {
    get
    {
      return (_c2d_)this.MdiParent;
    }
  }

  public void EnableContextMenu(bool enable_cut_copy, bool enable_delete, bool enable_paste, bool enable_group,
                                bool enable_ungroup, bool enable_cross_reference, bool enable_rotate, bool enable_align,
                                bool enable_mirror, bool enable_properties, bool enable_goto_page, bool enable_other,
                                bool enable_delete_connctor)
  {
    // Cut and Copy share one flag, and the group flag below also drives the Macro item; the
    // rotate, align and mirror submenus follow their parent item's flag.
    ContextMenuCut.Enabled = enable_cut_copy;
    ContextMenuCopy.Enabled = enable_cut_copy;
    ContextMenuDelete.Enabled = enable_delete;
    ContextMenuPaste.Enabled = enable_paste;
    ContextMenuGroup.Enabled = enable_group;
    ContextMenuMacro.Enabled = enable_group;
    ContextMenuCrossReference.Enabled = enable_cross_reference;
    ContextMenuUngroup.Enabled = enable_ungroup;
    ContextMenuRotate.Enabled = ContextMenuRotate90.Enabled = ContextMenuRotate180.Enabled = ContextMenuRotate270.Enabled = enable_rotate;
    ContextMenuAlign.Enabled = ContextMenuAlignB.Enabled = ContextMenuAlignVC.Enabled = ContextMenuAlignT.Enabled =
      ContextMenuAlignL.Enabled = ContextMenuAlignHC.Enabled = ContextMenuAlignR.Enabled = enable_align;
    ContextMenuMirror.Enabled = ContextMenuMirrorH.Enabled = ContextMenuMirrorV.Enabled = enable_mirror;
    ContextMenuProperties.Enabled = enable_properties;
    ContextMenuGotoPage.Enabled = enable_goto_page;
    ContextMenuDeleteConnector.Enabled = enable_delete_connctor;
  }

  public bool IsCaptured()
  {
    return DrawPanel.Capture;
  }

  public void SetCapture(bool capture)
  {
    DrawPanel.Capture = capture;
  }

  /// <summary>
  /// Keeps one screen point fixed while the zoom changes. Example: scroll (-200,-100), point
  /// (300,200), zoom 1 going to 2 gives world (500,300), then offsets (-700,-400), passed on as
  /// (700,400); world 500 at zoom 2 is 1000, minus 700 is screen 300 again.
  /// </summary>
  public double Zoom(double new_zoom, bool center_mouse_cursor)
  {
    if(new_zoom <= MaxZoom && new_zoom >= MinZoom)
    {
      double last_zoom = zoom_factor;

      FT.PointD new_pos = this.ScrollPos;

      System.Drawing.Point new_scroll = System.Windows.Forms.Cursor.Position;
      // Uses the panel centre when centring on the mouse is not asked for, or when the main form's
      // _fa76_ for the cursor position does not return this form; otherwise it turns the cursor
      // into panel client coordinates.
      if(center_mouse_cursor == false || MainForm._fa76_(new_scroll) != this)
          new_scroll = new System.Drawing.Point(DrawPanel.ClientRectangle.Width/2, DrawPanel.ClientRectangle.Height/2);
      else
          new_scroll = DrawPanel.PointToClient(new_scroll);

      // world coordinates where the mouse was or the center of panel was
      double old_world_x1 = (new_scroll.X - new_pos.X)/last_zoom;
      double old_world_y1 = (new_scroll.Y - new_pos.Y)/last_zoom;

      // scroll offset : the world coordinates of mouse/panel must stay at same screen coordinates
      double new_scroll_x = -(old_world_x1 * new_zoom) + new_scroll.X;
      double new_scroll_y = -(old_world_y1 * new_zoom) + new_scroll.Y;
    
      // Sign flipped because ScrollPos reads back the negative AutoScrollPosition, while SetZoom
      // expects the positive form the setter takes.
      FT.PointD new_scroll_pos = new FT.PointD(-new_scroll_x, -new_scroll_y);

      return SetZoom(new_zoom, new_scroll_pos);
    }

    // Out-of-range requests leave the zoom unchanged and return the current value.
    return zoom_factor;
  }

  public double ZoomIn(bool center_mouse_cursor)
  {
    // Steps by 1.25 and clamps to MaxZoom, because Zoom ignores values out of range. Without the
    // clamp, 90 × 1.25 = 112.5 would do nothing instead of reaching 100.
    double new_zoom = zoom_factor * 1.25;

    if(new_zoom > MaxZoom)
      new_zoom = MaxZoom;

    Zoom(new_zoom, center_mouse_cursor);
    return zoom_factor;
  }

  public double ZoomOut(bool center_mouse_cursor)
  {
    // Same as ZoomIn in the other direction, clamped so the smallest step still reaches MinZoom.
    double new_zoom = zoom_factor / 1.25;
    if(new_zoom < MinZoom)
      new_zoom = MinZoom;

    Zoom(new_zoom, center_mouse_cursor);
    return zoom_factor;
  }

  public void WheelZoom(MouseEventArgs e)
  {
    DrawPanel._f10d_(e);    
  }

  /// <summary>
  /// Wheel events go to the main form's _fb1f_ instead of the base handler; WheelZoom is the route
  /// back into the panel's _f10d_.
  /// </summary>
  protected override void OnMouseWheel(MouseEventArgs e)
  {
    MainForm._fb1f_(e);
  }

  /// <summary>
  /// Passes each invalidated area of the form on to DrawPanel, so this.Invalidate() repaints the
  /// drawing.
  /// </summary>
  protected override void OnInvalidated(InvalidateEventArgs e)
  {
    DrawPanel.Invalidate(e.InvalidRect);
    base.OnInvalidated (e);
  }

  public double SetZoom(double new_zoom, FT.PointD scroll_pos)
  {
    // In the parts list view the zoom is frozen and the current value comes back.
    if(view_mode == _fb2_._e2d_)
      return zoom_factor;
    
    double last_zoom = zoom_factor;
    FT.PointD last_scroll = ScrollPos;

    new_zoom = Math.Min(Math.Max(new_zoom, MinZoom), MaxZoom);

    if(new_zoom >= MinZoom && new_zoom <= MaxZoom)
    {
      // The previous zoom and scroll are saved before the change, so RestoreLastScale and
      // ScaleChanged compare against the state before this call.
      SaveLastScale();
      // When _f1b01_ finds the zoom equal to its value rounded to the nearest integer, the zoom
      // snaps to that integer.
      if(FT._cd2_._f1b01_(new_zoom, (float)(int)(new_zoom + 0.5)))
        new_zoom = (int)(new_zoom + 0.5);
      zoom_factor = new_zoom;
    }

    bool scroll_changed = false;
    // Compares the requested scroll with the old scroll rescaled to the new zoom; ScrollPos is
    // written only when they differ on either axis.
    if(!FT._cd2_._f1b01_(scroll_pos.X * zoom_factor, last_scroll.X * zoom_factor / last_zoom) ||
       !FT._cd2_._f1b01_(scroll_pos.Y * zoom_factor, last_scroll.Y * zoom_factor / last_zoom))
       scroll_changed = true;

    // The scroll area is at least 10000 units per axis, or the circuit's _ff4c_ extent plus 10,
    // times the zoom. For example, an extent of 3000 at zoom 2 gives 20000 pixels.
    double max_w = Math.Max(10000, circuit._ff4c_._f1505_ + 10);
    double max_h = Math.Max(10000, circuit._ff4c_._f1508_ + 10);
    DrawPanel.AutoScrollMinSize = new Size((int)(max_w * zoom_factor), (int)(max_h * zoom_factor));

    if(scroll_changed)
      ScrollPos = new FT.PointD(scroll_pos.X, scroll_pos.Y);
    // Invalidated after the scroll, which would otherwise copy the old pixels into the new view.
    this.Invalidate();

    // The main form's _fa81_ is called after every zoom change that gets past the view mode check.
    MainForm._fa81_();
    return zoom_factor;
  }
  /////////////////////////////////////
  public FT.PointD GetPageOffset()
  {
    return page_offset;
  }

  public void ResetPageOffset()
  {
    page_offset = new FT.PointD(0, 0);
  }

  /// <summary>
  /// The same value is added to both X and Y.
  /// </summary>
  public void AddPageOffset(double offset)
  {
    page_offset.Offset(offset, offset);
  }
  /// <summary>
  /// fit circuit size to panel size
  /// </summary>
  /// <param name="max_zoom">upper limit of the zoom factor</param>
  public void FitToPanel(double max_zoom)
  {
    //------------------------------------------
    //Schaltkreis etwas verschieben falls Koordinaten < 2D null sind
    circuit._f127c_();
    // The real component list is kept here, because the code below swaps circuit._f336_ out for a
    // while to measure each layer with _f1290_.
    FT._c5f_._c60_<FT.FTComponent> hlist = circuit._f336_;
    try
    {
      FT._c5f_._c60_<FT.FTComponent> layer0_comps = new FT._c5f_._c60_<FT.FTComponent>(circuit._f336_.Count, circuit._f1190_);
      FT._c5f_._c60_<FT.FTComponent> layer1_comps = new FT._c5f_._c60_<FT.FTComponent>(circuit._f336_.Count, circuit._f1190_);
      // Components with layer below 1 go into one group and all others into the second, so each
      // group's bounding rectangle can be measured on its own.
      foreach(FT.FTComponent fc in circuit._f336_)
        if(fc._f1539_.layer < 1)
          layer0_comps.Add(fc);
        else
          layer1_comps.Add(fc);

      circuit._f336_ = layer0_comps;
      FT._s18_ layer0_pos = circuit._f1290_();

      circuit._f336_ = layer1_comps;
      FT._s18_ layer1_pos = circuit._f1290_();
      // The original list goes back before any shifting; the catch block restores it too if
      // measuring throws.
      circuit._f336_ = hlist;

      // When either group reaches into negative coordinates, each group is moved separately by
      // just the negative part. For example, a layer 0 origin of (-20, 5) shifts that group by
      // (20, 0) only.
      if(layer0_pos.X < 0 || layer0_pos.Y < 0 || layer1_pos.X < 0 || layer1_pos.Y < 0)
      {
        circuit._f12c6_();

        if(layer0_pos.X < 0 && layer0_pos.Y < 0) FT._c5f_._f31d_(layer0_comps, new FT.PointD(-layer0_pos.X, -layer0_pos.Y));
        else if(layer0_pos.X < 0)                FT._c5f_._f31d_(layer0_comps, new FT.PointD(-layer0_pos.X, 0));
        else if(layer0_pos.Y < 0)                FT._c5f_._f31d_(layer0_comps, new FT.PointD(0, -layer0_pos.Y));

        if(layer1_pos.X < 0 && layer1_pos.Y < 0) FT._c5f_._f31d_(layer1_comps, new FT.PointD(-layer1_pos.X, -layer1_pos.Y));
        else if(layer1_pos.X < 0)                FT._c5f_._f31d_(layer1_comps, new FT.PointD(-layer1_pos.X, 0));
        else if(layer1_pos.Y < 0)                FT._c5f_._f31d_(layer1_comps, new FT.PointD(0, -layer1_pos.Y));

        // The shift is recorded under the "~ActionMoveObjects" name between the _f12c6_ call and
        // _f127f_.
        circuit._f12e9_("~ActionMoveObjects", true);
        circuit._f127f_();
      }
      //------------------------------------------
      FT._s18_ rect = circuit._f1290_();
      // A margin of 6 is added; a rectangle no wider or taller than 2 after that leaves the zoom
      // untouched.
      rect.Inflate(6,6);
      if(rect.Width > 2 && rect.Height > 2)
      {
        GetZoom();

        System.Drawing.Rectangle crect = this.DrawPanel.ClientRectangle;
        double z1 = (double)crect.Width/(double)rect.Width;
        System.Drawing.Rectangle crect2 = this.DrawPanel.ClientRectangle;
        double z2 = (double)crect2.Height/(double)rect.Height;
        // Takes the smaller of the width and height ratios, so the whole rectangle fits, then caps
        // it by the zoom limits and by max_zoom.
        double z = z1<z2 ? z1 : z2;

        if(z < (MinZoom))
          z = MinZoom;
        if(z > MaxZoom)
          z = MaxZoom;
        if(z > max_zoom)
          z = max_zoom;

        // Centres the rectangle. Example: panel 800×600, rectangle 400×200 at (100,50) gives z =
        // min(2, 3) = 2 and scroll ((100-0)*2, (50-50)*2) = (200, 0); 200 units tall become 400
        // pixels with 100 pixels above and below.
        SetZoom(z, new FT.PointD((rect.X - ((double)this.DrawPanel.ClientRectangle.Width/(double)z-rect.Width)/2) * z,
                             (rect.Y - ((double)this.DrawPanel.ClientRectangle.Height/(double)z-rect.Height)/2) * z));
      }
    }
    catch
    {
      // Any failure puts the original component list back; _f127e_ below still runs after the try
      // block in both cases.
      circuit._f336_ = hlist;
    }
    circuit._f127e_();
  }

  public void FitToPanel()
  {
    // Fits with no extra limit beyond MaxZoom.
    FitToPanel(MaxZoom);
  }

  public bool ScaleChanged
  {
    get
    {
      // Stays false until SaveLastScale has run once, because the default ScaleInfo has zoom 0. A
      // different zoom counts as a change; with an equal zoom, the scroll must have moved by a
      // distance above 0.
      if(last_scale.zoom != 0)
      {
        if(FT._cd2_._f1b01_(zoom_factor, last_scale.zoom))
          return FT._cd2_._f1b0a_(ScrollPos, last_scale.scroll_pos) > 0;
        return true;
      }
      else return false;
    }
  }

  public struct ScaleInfo
  {
    public double zoom;
    public FT.PointD scroll_pos;
  }

  /// <summary>
  /// Written only by SaveLastScale; SetZoom and SetView call it before they change the view.
  /// </summary>
  private ScaleInfo last_scale = new ScaleInfo();

  public void SaveLastScale()
  {
    last_scale.zoom = zoom_factor;
    last_scale.scroll_pos = ScrollPos;
  }

  public void RestoreLastScale()
  {
    ScaleInfo ls = last_scale;
    // The stored scroll comes from the ScrollPos getter and is negative, so it is flipped into the
    // positive form that SetZoom takes.
    SetZoom(ls.zoom, new FT.PointD(-ls.scroll_pos.X, -ls.scroll_pos.Y));
  }

  public bool UpdateTitle()
  {
    string title = "";
    try
    {    
      // Files ending in .CIRC, in any case, are titled with _f123d_; other files show their file
      // name.
      if(Path.GetExtension(circuit.file_name).ToUpperInvariant() == ".CIRC")
        title = circuit._f123d_;
      else
        title = circuit.file_name;
      // add project and circuit name
      if(MainForm.Project != null && MainForm.Project._f1bf4_ != null && MainForm.Project._f1bf4_._f1202_(circuit))
      {
        // The project's circuit name, when _f1202_ accepts the circuit and it is not empty, is
        // added in parentheses.
        string cn = MainForm.Project._f1bf4_._f1be1_(circuit);
        if(string.IsNullOrEmpty(cn) == false)
          title += " (" + cn + ")";
      }
      // Windows other than the first get a ":n" suffix.
      if(window_number != 1)
        title += ":" + window_number.ToString();
    }
    catch
    { }

    // Any exception leaves the title as far as it was built, for example "" when circuit is null.
    // The method reports true only when Text actually changes.
    if(this.Text != title)
    {
      this.Text = title; 
      return true;
    }
    return false;
  }
  private void _f123_(object sender, System.EventArgs e)
  {
    // Event handler that hides the rulers, splitters, corner and page list and lets DrawPanel fill
    // the whole client area, with the same 10000 scroll area SetZoom uses as its minimum.
    this.AutoScroll = false;
    this.RulerH.Visible = false;
    this.RulerV.Visible = false;
    this.SplitterPanelH.Visible = false;
    this.SplitterPanelV.Visible = false;
    this.panelCorner.Visible = false;
    this.panelPageList.Visible = false;
    
    int offset_x = 0;
    int offset_y = 0;
    this.DrawPanel.Location = new System.Drawing.Point(offset_x, offset_y);
    this.DrawPanel.Size = new System.Drawing.Size(this.ClientRectangle.Width - offset_x,
                                                  this.ClientRectangle.Height - offset_y);
    this.DrawPanel.AutoScrollMinSize = new Size(10000, 10000);

    // Three context menu items are hidden and disabled for this form.
    this.ContextMenuAddToUserDb.Enabled = false;
    this.ContextMenuAddToUserDb.Visible = false;
    this.ContextMenuItemGotoObject.Enabled = false;
    this.ContextMenuItemGotoObject.Visible = false;
    this.ContextMenuItemInsertCrossReference.Enabled = false;
    this.ContextMenuItemInsertCrossReference.Visible = false;
    
    mouse_action_pending = false;
    invalid_rect = new Rectangle(0,0,0,0);
    try
    {
      // Cursors are loaded from resources embedded under this type's namespace. If one fails, the
      // catch keeps those already loaded and leaves the rest null.
      cursor_con = new Cursor(this.GetType(), "Cursors.CursorCon.cur");
      cursor_drag_con = new Cursor(this.GetType(), "Cursors.CursorDragCon.cur");
      cursor_drop_con = new Cursor(this.GetType(), "Cursors.CursorDropCon.cur");
      cursor_line = new Cursor(this.GetType(), "Cursors.CursorLine.cur");
      cursor_stop = new Cursor(this.GetType(), "Cursors.CursorStop.cur");
      cursor_move = new Cursor(this.GetType(), "Cursors.CursorMove.cur");
      cursor_move_line_end = new Cursor(this.GetType(), "Cursors.CursorMoveLineEnd.cur");
      cursor_move_add = new Cursor(this.GetType(), "Cursors.CursorMoveAdd.cur");
      cursor_zoom_detail = new Cursor(this.GetType(), "Cursors.CursorZoomDetail.cur");
      cursor_line_move_hor = new Cursor(this.GetType(), "Cursors.CursorLineMoveHor.cur");
      cursor_line_move_ver = new Cursor(this.GetType(), "Cursors.CursorLineMoveVer.cur");
      cursor_size_ns = new Cursor(this.GetType(), "Cursors.CursorSizeNS.cur");
      cursor_size_we = new Cursor(this.GetType(), "Cursors.CursorSizeWE.cur");
      cursor_size_nwse = new Cursor(this.GetType(), "Cursors.CursorSizeNWSE.cur");
      cursor_size_nesw = new Cursor(this.GetType(), "Cursors.CursorSizeNESW.cur");
      cursor_rotate = new Cursor(this.GetType(), "Cursors.CursorRotateComponent.cur");
      cursor_new_poly_point = new Cursor(this.GetType(), "Cursors.CursorNewPolyPoint.cur");
      cursor_delete_poly_point = new Cursor(this.GetType(), "Cursors.CursorDeletePolyPoint.cur");
    }
    catch
    {
    }
    // Grid and snap settings are copied from the main form's _fa5f_ when the form loads.
    snap_to_grid = MainForm._fa5f_._fdc_;
    show_grid = MainForm._fa5f_._fdb_;
    MainForm._fb9f_();
    MainForm._fb16_();
  }

  private void _f126_(Cursor cur)
  {
    // Assigns the cursor only when it differs from the current one.
    if(this.Cursor != cur)
      this.Cursor = cur;
  }

  /// <summary>
  /// Picks a cursor from an edge type. With the main form's _f9b7_ set, the four edge values map to
  /// the standard resize cursors; otherwise, with _f9b8_ set, any non-default edge shows
  /// cursor_rotate. In every other case the default cursor is used.
  /// </summary>
  private void _f126_(_f1ba_ edge_type)
  {
    Cursor cur = Cursors.Default;

    if(this.MainForm._f9b7_)
    {
      switch(edge_type)
      {

        case _f1ba_._e2f_ : cur = Cursors.SizeNS; break;
        case _f1ba_._e30_ : cur = Cursors.SizeWE; break;
        case _f1ba_._e31_ : cur = Cursors.SizeNWSE; break;
        case _f1ba_._e32_ : cur = Cursors.SizeNESW; break;

        default : break;
      }
    }
    else if(this.MainForm._f9b8_ && edge_type != default(_f1ba_))
      cur = cursor_rotate; // rotate

    if(this.Cursor != cur)
      this.Cursor = cur;
  }

  /// <summary>
  /// Reads the panel scroll as a PointD. A reading closer than 2 to the cached position returns the
  /// cached value, so small changes from rounding to whole pixels do not move it.
  /// </summary>
  public FT.PointD ScrollPos
  {
    get
    {
      FT.PointD new_scroll_pos = new FT.PointD(DrawPanel.AutoScrollPosition);
      if(FT._cd2_._f1b0a_(last_scroll_pos, new_scroll_pos) < 2)
        new_scroll_pos = last_scroll_pos;
      else
        last_scroll_pos = new_scroll_pos;
      return new_scroll_pos;
    }
    set
    {
      // The cache keeps the negated value, matching what the getter reads back from
      // AutoScrollPosition, which is set with positive values here; the casts cut off fractions
      // before _f345_ is called.
      last_scroll_pos = new FT.PointD(-value.X, -value.Y);
      DrawPanel.AutoScrollPosition = new System.Drawing.Point((int)value.X, (int)value.Y);
      _f345_();
    }
  }

  public Point AutoScrollPos
  {
    get
    {
      return DrawPanel.AutoScrollPosition;
    }
  }

  public bool CheckCircuit()
  {
    // With no circuit, this returns false.
    if(circuit != null)
      return circuit._ff4_();
    return false;
  }

  public bool IsIdle()
  {
    try
    {
      // A missing circuit counts as idle. Otherwise the edit mode must be one of the idle modes,
      // _f127d_ must be false and _f119d_ must be None; any exception gives false.
      return circuit==null ||
          ((edit_mode == default(EditMode) || edit_mode == EditMode._ee_ ||
            edit_mode == EditMode._ed_ || edit_mode == EditMode._e10_)&&
        (!circuit._f127d_ && circuit._f119d_ == FT._c5f_._f119c_.None));
    }
    catch{}
    return false;
  }

  public bool Changed
  {
    get
    {
      if(this.circuit != null)
        return this.circuit.Changed;
      return false;
    }
  }

  public bool CircuitFlag
	{
	  get
	  {
      if(this.circuit != null)
        return this.circuit._ff7_;
      return false;
	  }
	}

    public void StartPaste(FT._c5f_._c60_<FT.FTComponent> list, Point offset, double ori_basic_unit,
                      bool copy_mode)
    {
      // The list is kept as given; if its _f1190_ differs from ori_basic_unit it is set first, so
      // _f125f_ can convert it to the circuit's unit.
      paste_list = list;

      if(ori_basic_unit != paste_list._f1190_)
        paste_list._f1190_ = ori_basic_unit;

      FT._c5f_._f125f_(paste_list, circuit._f1190_);

      edit_mode = EditMode._e5_;
      if(copy_mode)
        edit_sub_mode =_fad_._e2b_;
      else
        edit_sub_mode = _fad_._e0_;

      mouse_action_pending = true;
      // The offset is scaled by the circuit's _f1190_. For example, (3,4) with 5 gives a rectangle
      // at (15,20); the other Start methods keep their offsets unscaled.
      _fa6_ = new Rectangle((int)(offset.X * circuit._f1190_), (int)(offset.Y * circuit._f1190_), 0,0);
    }

    /// <summary>
    /// Primes a connector edit: the mode, sub mode, connector, end and the two components are
    /// stored, and mouse_action_pending is set.
    /// </summary>
    public void StartConnectorEdit(EditMode em, _fad_ emm, FT._ca3_ con, FT._ca3_ end, FT.FTComponent lp1, FT.FTComponent lp2, FT.PointD pos, Point offset)
    {
      edit_mode = em;
      edit_sub_mode = emm;
      _fb4_ = con;
      _fb5_ = end;
      _fc1_ = lp1;
      _fc2_ = lp2;
      _faf_ = pos;
      mouse_action_pending = true;
      _fa6_ = new Rectangle(offset.X, offset.Y, 0,0);
    }

    /// <summary>
    /// Primes a line edit the same way with the line and segment index.
    /// </summary>
    public void StartLineEdit(EditMode em, _fad_ emm, FT._c86_ hl, int segment, FT.FTComponent lp1, FT.FTComponent lp2, Point offset)
    {
      edit_mode = em;
      edit_sub_mode = emm;
      _fb7_ = hl;
      _fb8_ = segment;
      _fc1_ = lp1;
      _fc2_ = lp2;
      mouse_action_pending = true;
      _fa6_ = new Rectangle(offset.X, offset.Y, 0,0);
    }

    public void RefreshView(bool force_refresh)
    {
      // All refreshing goes through the main form's _ffe_ for this circuit.
      MainForm._ffe_(circuit, force_refresh);
    }

    public void RefreshView(FT._s18_ rect, bool force_refresh)
    {
      MainForm._ffe_(circuit, rect, force_refresh);
    }

    public void RefreshView(FT._s18_[] rects, bool force_refresh)
    {
        RefreshView(force_refresh);
    }

    public void ResetPartsLists(bool force_refresh)
    {
      MainForm._fff_(circuit, force_refresh);
    }

    /// <summary>
    /// Redraws the parts list in the parts list view; otherwise it invalidates the form, which
    /// OnInvalidated passes on to DrawPanel.
    /// </summary>
    public void Redraw()
    {
      if(view_mode == _fb2_._e2d_)
        this.UpdatePartsList(true);
      else
        this.Invalidate();
    }

    // force_update also when not active view
    public bool UpdatePartsList(bool force_update)
    {
      // Works only in the parts list view with an existing list. The circuit's _f125b_ runs with
      // the project before the list is set up again, and null is passed for the attributes.
      if(view_mode == _fb2_._e2d_ &&
        parts_list != null)
      {
        circuit._f125b_(MainForm.Project);
        System.Collections.Generic.Dictionary<string, string> attribs = null;
        this.parts_list.Setup(this.circuit._f1244_, this.circuit, this.MainForm.Project,
          this.MainForm.ProfessionalGetCircuitDKIDBList(this.circuit), attribs);

        return true;  
      }
      return false;
    }

    public void RefreshPartsList(bool force_setup)
    {
      // Calls _f2094_ only in the parts list view with an existing list.
      if(view_mode == _fb2_._e2d_ &&
        parts_list != null)
      {
        parts_list._f2094_();
      }
    }

    public void Localize()
    {
      // The parts list is localized only if it exists; panelPageList is always localized.
      if(parts_list != null)
        FT._c81_._fdd0_(parts_list);
      if(toolStripDividerCorner != null && toolStripButtonDividerProps != null)
        toolStripButtonDividerProps.ToolTipText = FT._c81_._f14bb_("~TabPageDividerProps");
      FT._c81_._fdd0_(panelPageList);
    }

    public void SetView(_fb2_ new_view,
                       bool change_control)
    {
      // Entering the parts list view saves the scale first, so leaving it can restore the same
      // zoom and scroll. _f1281_ is set only when change_control is true and _f1246_ actually
      // changes.
      if(new_view == _fb2_._e2d_)
      {
        SaveLastScale();
        view_mode = _fb2_._e2d_;
        if(circuit._f1246_ != FT._c5f_._f1245_._e53_)
        {
          if(change_control)
            circuit._f1281_ = true;
          circuit._f1246_ = FT._c5f_._f1245_._e53_;
        }
        this.AutoScrollMinSize = new Size(50, 50);
        // The list is built on first entry, wired to the main form and this form by callbacks, and
        // docked to fill the form; an existing list is only shown again.
        if(parts_list == null)
        {
          System.Collections.Generic.Dictionary<string, string> attribs = null;
          this.parts_list = new FC._c10d_(new FC.UpdateMenuCallBackDelegate(this.MainForm._fa81_), 
                                          new FC.RefreshCallBackDelegate(this.MainForm._ffe_),
                                          new FC.PartsListPropsCallBackDelegate(this.MainForm._c3e_),
                                          new FC.PartsListExportCallBackDelegate(this.MainForm._c3d_),
                                          new FC.SetCircuitViewCallBackDelegate(this._f2db_),
                                          new FC.ResetAllPartsListsDelegate(this.MainForm._fff_),
                                          new FC.AddRequiredShoppingBasketAttribsCallBackDelegate(this.MainForm._fbb9_),
                                          "FluidDraw Demo",
                                          -1, this.MainForm._f9a0_);
          this.parts_list.Parent = this;
          this.parts_list.Dock = DockStyle.Fill;
          this.parts_list.Setup(this.circuit._f1244_, this.circuit, this.MainForm.Project, 
            this.MainForm.ProfessionalGetCircuitDKIDBList(this.circuit), attribs);
        }
        else
          this.parts_list.Visible = true;
      
        // The drawing panel is hidden while the parts list covers the form.
        this.DrawPanel.Visible = false;
      }
      else
      {
        view_mode = _fb2_._e2c_;

        if(circuit._f1246_ != FT._c5f_._f1245_.Circuit)
        {
          if(change_control)
            circuit._f1281_ = true;
          circuit._f1246_ = FT._c5f_._f1245_.Circuit;
        }
      
        // Leaving the parts list view disposes the list, so each later entry builds a new one, and
        // then puts back the scale saved on entry.
        if(parts_list != null)
        {
          parts_list.Dispose();
          parts_list = null;
        }
        RestoreLastScale();
        this.DrawPanel.Visible = true;
      }
      // Both directions end with the circuit's _f142c_ and a refresh that is not forced.
      circuit._f142c_();
      RefreshView(false);
    }
}
}
