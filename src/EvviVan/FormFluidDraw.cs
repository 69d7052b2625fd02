/*
 * Implements the main window's editing commands (cut, copy, paste, delete, select all), the save
 * prompts shown when a window closes, the reloading of circuit files changed on disk, and the
 * opening of circuit windows. Copying wraps the selection in a temporary FTCircuit and offers it
 * on the clipboard in several formats at once: the library's own format, a bitmap, an enhanced
 * metafile and, for a single text component, plain text. Cut, delete and paste make their edits
 * inside an undo group on the active CadForm's circuit. The group is ended with an action name
 * when the edit succeeds and cancelled when it fails, and the project's circuit tree is then
 * notified if it holds that circuit. ObjectCBID records which circuit a copy came from, so that
 * paste can decide where to place the objects. Most methods search arrCADwindows and
 * Project.arrCircuits to reach every open or project circuit, and most of them swallow exceptions
 * and fall back to a neutral result.
 */
using System;
using System.IO;
using System.Management;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using GalriVia;
using ucSearchCTRL;
using PointerCollection = GalriVia.FTCircuit.PointerCollection<GalriVia.FTComponent>;

namespace EvviVan
{
    public partial class FormFluidDraw : Form
    {
        /// <summary>
        /// Stores the new width of panel1 or panelProject after a splitter moves. While
        /// skip_splitter_moved is set, width changes are not recorded.
        /// </summary>
        private void SplitterMoved(object sender, EventArgs e)
        {
            // Any sender that is not a Panel makes this cast throw an InvalidCastException.
            Panel p = (Panel)sender;
            if (!skip_splitter_moved)
            {
                if (p == panel1) panel1Width = p.Width;
                if (p == panelProject) panelProjectWidth = p.Width;
            }
        }

        /// <summary>
        /// The selection is wrapped in a temporary circuit that carries the given layers and
        /// mmval_cur, so it can be measured, serialized and drawn. _ObjectCBID is kept in
        /// ObjectCBID for OnPaste to read. OnCopy passes the source circuit's ID, OnCut passes 0,
        /// and the fallback copy in OnCopy passes -1.
        /// </summary>
        public void CopyToClipboard(PointerCollection selection, GalriVia.FTCircuit.CircuitLayer[] layers, double FTConsts_mmval_cur, long _ObjectCBID)
        {
            try 
            {
                // An empty or null selection returns before ObjectCBID is touched, so the current
                // clipboard contents and their recorded source stay as they were.
                if (selection == null || selection.Count < 1) return;
                ObjectCBID = _ObjectCBID;

                // This circuit only lends the selection the extent, serialization and drawing
                // methods of a circuit; it is not added to any window or project here.
                GalriVia.FTCircuit ftc = new GalriVia.FTCircuit(SaveFileDlg);
                ftc.Pointers = selection;
                ftc.mmval_cur = FTConsts_mmval_cur;
                if (layers != null) ftc.Layers = layers;

                GalriVia.FTComponent.FTComponentProps.Drawing.FTComponentDrawOptions dopt = new GalriVia.FTComponent.FTComponentProps.Drawing.FTComponentDrawOptions(
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true);
                // These options are used only for the GetExtent call below. Raster images are left
                // out of that extent, and cached drawing data may be used.
                dopt.use_cache = true;
                dopt.draw_raster_images = false;

                // The extent sets the bitmap size, and its top-left corner becomes the drawing
                // offset for the metafile.
                GalriVia.FTExtent extent = ftc.GetExtent(dopt);

                // All formats are gathered in one DataObject and handed to the clipboard together
                // near the end of the method.
                DataObject data = new DataObject();
                Metafile mf = null;
                // Each format is added in its own try block, so a failure in one format does not
                // stop the others from being offered.
                try
                {
                    ArrayList ftc_list = new ArrayList(1);
                    ftc_list.Add(ftc);
                    GalriVia.FTXml ftcp = new GalriVia.FTXml(null);
                    // The third argument is true while Shift is held. The same Shift test also
                    // suppresses the plain-text format for text components further down.
                    ftcp.PutToClipboard(data, ftc_list, (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
                }
                catch { }

                try
                {
                    // The bitmap size is the truncated extent plus 2. For example, an extent of
                    // 100.4 by 50.7 gives a 102 by 52 image.
                    Bitmap bmp_to_put2clipboard = ftc.GetAsImage(null, (int)extent.Width + 2,(int)extent.Height + 2, 1);
                    data.SetImage(bmp_to_put2clipboard);
                }
                catch { }

                try 
                {
                    // The metafile takes its reference device context from the active CadForm. The
                    // HDC is released inside the using block, before that Graphics object is
                    // disposed. A null ActiveCadForm throws here, and the catch below then leaves
                    // mf null.
                    using (Graphics g = this.ActiveCadForm.CreateGraphics())
                    {
                        // EmfOnly selects the enhanced format without an embedded WMF fallback.
                        // The circuit's description is stored as the metafile's description
                        // string.
                        mf = new Metafile(g.GetHdc(), EmfType.EmfOnly, ftc.description);
                        g.ReleaseHdc();
                    }

                    // The metafile is cleared to white before the circuit is drawn into it, with
                    // the extent's top-left corner passed as the offset argument of Draw.
                    using (Graphics g = Graphics.FromImage(mf))
                    {
                        g.Clear(Color.White);
                        double x0 = extent.Left;
                        double y0 = extent.Top;
                        ftc.Draw(g, new GalriVia.FTSize(x0, y0), 1, false, false, null);
                    }
                }
                catch 
                {
                    // Any failure while building the metafile leaves mf null, so no EMF is pushed
                    // after the data object is set.
                    mf = null;
                }

                try
                {
                    // Plain text is added only for a single Text component that has text, and only
                    // while Shift is not held. Its lines are joined with Environment.NewLine, so
                    // on Windows {"A","B"} becomes "A\r\nB".
                    if (selection.Count == 1 && selection[0].type == FTConsts.FTCType.Text && selection[0].props.text != null && (Control.ModifierKeys & Keys.Shift) != Keys.Shift) 
                        data.SetText(String.Join(Environment.NewLine, selection[0].props.text.text));
                }
                catch { }
                // A single HatchingLine also puts its text lines on the clipboard, and here the
                // Shift key is not checked. Since the two type tests differ, at most one of these
                // two blocks can set text.
                try
                {
                    if (selection.Count == 1 && selection[0].type == FTConsts.FTCType.HatchingLine && selection[0].props.text != null) 
                        data.SetText(String.Join(Environment.NewLine, selection[0].props.text.text));
                }
                catch { }

                // Passing true to SetDataObject keeps the data on the clipboard after the
                // application exits.
                Clipboard.Clear();
                Clipboard.SetDataObject(data, true);

                // The EMF is pushed separately through this window's handle, after the data object
                // is already on the clipboard.
                if (mf != null) GalriVia.OS.CLUtils.PushEnhMetafileToClipboard(this.Handle, mf);
                else return;
            }
            catch { }
        }

        /// <summary>
        /// Finishes any pending edit, opens an undo group, and copies the current selection with
        /// source ID 0. It then removes the selection, notifies every CAD window and closes the
        /// group as "~ActionCutObjects". A null selection or any exception cancels the group
        /// instead. The button and menu states are refreshed on every path.
        /// </summary>
        public void OnCut(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                this.ActiveCadForm.EndEditing();
                this.ActiveCadForm.fd.StartUndoGroup();
                try
                {
                    PointerCollection pc = new PointerCollection();
                    pc = this.ActiveCadForm.fd.GetSelection();
                    if (pc != null)
                    {
                        // With source ID 0, OnPaste's object_id_fits test holds only for a target
                        // circuit whose ID is 0.
                        CopyToClipboard(pc, this.ActiveCadForm.fd.Layers, this.ActiveCadForm.fd.mmval_cur, 0);
                        this.ActiveCadForm.fd.EliminateSelectedPoints_UndoBase(false);

                        // Every CAD window is notified, not only the windows that show the circuit
                        // being cut.
                        foreach (CadForm child in this.arrCADwindows)
                        {
                            child.circ_props_changing();
                        }

                        // The undo group is closed before FTCircuitChanged runs, so the change
                        // notification comes after the cut is recorded.
                        this.ActiveCadForm.fd.EndUndoGroup("~ActionCutObjects", true);
                        this.ActiveCadForm.fd.FTCircuitChanged();

                        // The project's circuit tree is told about the change only when it
                        // contains the edited circuit.
                        if (this.Project.arrCircuits != null)
                        {
                            if (this.Project.arrCircuits.Contains(this.ActiveCadForm.fd))
                            {
                                this.Project.arrCircuits.FTCircuitChanged();
                            }
                        }
                    }
                    else
                    {
                        // Nothing was selected, so the empty undo group is discarded.
                        this.ActiveCadForm.fd.CancelUndoGroup();
                    }
                }
                catch
                {
                    // Any exception during the cut discards the undo group. The clipboard may
                    // still hold the copy if the failure came after CopyToClipboard.
                    this.ActiveCadForm.fd.CancelUndoGroup();
                }

                // Runs after both success and failure.
                this.ActiveCadForm.set_buttons_state(false);
                set_menu_buttons();
            }
        }

        /// <summary>
        /// Removes the selected objects inside an undo group named "~ActionDeleteObjects". The
        /// group is cancelled when nothing is reported as changed or when an exception occurs. In
        /// every case the selection is cleared and the buttons are refreshed afterwards.
        /// </summary>
        public void OnDelete(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                this.ActiveCadForm.EndEditing();
                this.ActiveCadForm.fd.StartUndoGroup();
                try 
                {
                    int deletedComponentsCount = this.ActiveCadForm.fd.GetSelectedObjects(1, true).Count;
                    // The boolean result of the removal is taken as whether anything changed.
                    bool changed = this.ActiveCadForm.fd.EliminateSelectedPoints_UndoBase(false); 

                    // A selection that still exists after the removal also counts as a change, so
                    // the undo group is closed rather than cancelled.
                    if (this.ActiveCadForm.fd.GetSelection() != null) 
                        changed = true;

                    if (changed)
                    {
                        this.ActiveCadForm.fd.EndUndoGroup("~ActionDeleteObjects", true);
                        this.ActiveCadForm.fd.FTCircuitChanged();

                        if (this.Project.arrCircuits != null)
                        {
                            if (this.Project.arrCircuits.Contains(this.ActiveCadForm.fd))
                            {
                                this.Project.arrCircuits.FTCircuitChanged();
                            }
                        }

                        changed = true;
                    }
                    else
                    {
                        this.ActiveCadForm.fd.CancelUndoGroup();
                    }
                }
                catch 
                {
                    this.ActiveCadForm.fd.CancelUndoGroup();
                }

                // Clearing the selection happens on every path, including a cancelled undo group.
                this.ActiveCadForm.fd.ClearSelection();
                this.ActiveCadForm.set_buttons_state(false);
                set_menu_buttons();
            }
        }

        /// <summary>
        /// Tries three clipboard sources in order: the library's own format, then an image, then
        /// text. An image becomes a new Bitmap component. Text is handed to ftcp_olelist_got as a
        /// single OLE item and is not inserted here. Any resulting components are shifted into
        /// place, inserted inside an "~ActionInsertObjects" undo group, and the change is
        /// propagated.
        /// </summary>
        public void OnPaste(object sender, System.EventArgs e)
        {        
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                // A circuit protected against modification returns at once, without even
                // refreshing the buttons.
                if (this.ActiveCadForm.fd.is_protected_against_modification) return;
                GalriVia.FTXml ftcp = new GalriVia.FTXml(SaveFileDlg);
                PointerCollection pc = new PointerCollection();
                // The clipboard data is converted with the target circuit's mmval_cur. A null
                // result leads to the image and text fallbacks below.
                pc = ftcp.GetFromClipboard(this.ActiveCadForm.fd.mmval_cur);

                if (pc == null && Clipboard.ContainsImage())
                {
                    Image img = Clipboard.GetImage();
                    // If Clipboard.GetImage yields nothing, the raw Bitmap format is read with
                    // autoConvert set to true. A failed cast there leaves img null, and nothing is
                    // pasted.
                    if (img == null) 
                    {
                        IDataObject clip = Clipboard.GetDataObject();
                        if (clip != null)
                        {
                            try
                            {
                                img = (Bitmap)Clipboard.GetDataObject().GetData(DataFormats.Bitmap, true);
                            }
                            catch
                            {
                                img = null;
                            }
                        }
                    }
                    if (img != null)
                    {
                        GalriVia.FTComponent.FTComponentProps.Drawing.FTRasterImage image;
                        image = new GalriVia.FTComponent.FTComponentProps.Drawing.FTRasterImage();
                        GalriVia.FTComponent ftcomp = new GalriVia.FTComponent(FTConsts.FTCType.Bitmap);
                        ftcomp.props.fill_mode = GalriVia.FTComponent.FTComponentProps.FillMode.Foreground;
                        ftcomp.filled = false;
                        ftcomp.props.SetStyle("default");
                        Size sz = img.Size;
                        // The component's extent equals the pixel size of the image. An image with
                        // a zero dimension falls back to a 20 by 20 extent.
                        if (sz.Width > 0 && sz.Height > 0) ftcomp.props.extent = new GalriVia.FTSize(sz);
                        else ftcomp.props.extent = new GalriVia.FTSize(20,20);

                        // The image is written to a temporary file so that InitImage can load it
                        // by path.
                        String tempName = System.IO.Path.GetTempFileName();
                        img.Save(tempName);
                        // The image's top-left corner is placed at minus half the extent, which
                        // centres it on the component origin. For example, a 200 by 100 image
                        // starts at (-100, -50).
                        image.InitImage(tempName, new GalriVia.PointD(-ftcomp.props.extent.Width / 2, -ftcomp.props.extent.Height / 2), ftcomp.props.extent, false);

                        ftcomp.props.SetImages(new GalriVia.FTComponent.FTComponentProps.Drawing.FTRasterImage[] { image }, 0);

                        // The origin starts one grid step from the drawing's corner, and the
                        // placement code further down shifts it again.
                        ftcomp.props.origin = new GalriVia.PointD(grid_step, grid_step);

                        // The selected layer is assigned only when management_prjfile_not_active
                        // is false.
                        if (!this.ActiveCadForm.fd.management_prjfile_not_active) ftcomp.props.layer = this.ActiveCadForm.fd.selected_layer;


                        // The single new component is wrapped in a collection that uses the target
                        // circuit's mmval_cur, so it goes through the same placement path as
                        // pasted objects.
                        pc = new PointerCollection(1, this.ActiveCadForm.fd.mmval_cur);
                        pc.Add(ftcomp);
                    }
                }
                else if (pc == null && Clipboard.ContainsText())
                {
                    // The text becomes one OLE item with version 1.0 and count 1, tagged with the
                    // circuit's OLE ID. pc stays null, so the placement block below is skipped.
                    String text = Clipboard.GetText();
                    if (text != null)
                    {
                        String OLE_ID = this.ActiveCadForm.fd.GetOleID(Project);
                        List<GalriVia.FTXml.OLEitem> olel = new List< GalriVia.FTXml.OLEitem>(1);
                        GalriVia.FTXml.OLEitem oi = new GalriVia.FTXml.OLEitem();
                        olel.Add(oi);
                        oi.ver_cur = 1.0;
                        oi.count = 1;
                        oi.vals = text;
                        ftcp_olelist_got(OLE_ID, olel);
                    }                   
                }
                 
                if (pc != null) 
                {
                    // The Zoom2windowCenter setting decides whether the objects are placed at the
                    // mouse cursor or by the other two rules below.
                    bool show_in_center = this.settings.Zoom2windowCenter;
                    this.ActiveCadForm.EndEditing();
                    //undo mechanism need this!!...
                    this.ActiveCadForm.fd.StartUndoGroup();

                    // The cursor is converted to DrawPanel client coordinates and then to drawing
                    // units by dividing by the dots-per-unit factor. With a factor of 4, a cursor
                    // at (200, 120) gives (50, 30).
                    Point p = Cursor.Position;
                    p = this.ActiveCadForm.DrawPanel.PointToClient(p);
                    double xx = (double)p.X / this.ActiveCadForm.FTConsts_mm2dots();
                    double yy = (double)p.Y / this.ActiveCadForm.FTConsts_mm2dots();

                    try
                    {
                        double k = this.ActiveCadForm.FTConsts_mm2dots();
                        // The extent of the pasted objects is measured before any shift. It is
                        // used both to centre them and for the visibility test after insertion.
                        GalriVia.FTExtent fte_pc = GalriVia.FTCircuit.GetExtent(pc);

                        // A circuit without a Pointers collection cannot take the objects, so the
                        // undo group is cancelled.
                        if(this.ActiveCadForm.fd.Pointers != null)
                        {
                            // The copy counts as matching when it came from outside a CAD window
                            // (-1) or from this same circuit.
                            bool object_id_fits = this.ObjectCBID == -1 || this.ObjectCBID == this.ActiveCadForm.fd.ID;
                            // The smallest origin X and the smallest origin Y are moved onto the
                            // cursor, and they may belong to different components. For example,
                            // minimum origins of (10, 5) with the cursor at (50, 30) give a shift
                            // of (40, 25).
                            if (show_in_center)
                            {
                                double x_min = 10000000.0;
                                double y_min = 10000000.0;
                                foreach(FTComponent c in pc) 
                                {
                                    if(c.props.origin.X < x_min) x_min = c.props.origin.X;
                                    if(c.props.origin.Y < y_min) y_min = c.props.origin.Y;
                                }
                                GalriVia.FTCircuit.ShiftPointers(pc, new GalriVia.PointD(xx - x_min, yy - y_min));
                            }
                            else if (object_id_fits)
                            {
                                //center the shifted points within the visible display area
                                GalriVia.PointD s = new GalriVia.PointD(-this.ActiveCadForm.DrawPanel_AutoScrollPosition.X / k, -this.ActiveCadForm.DrawPanel_AutoScrollPosition.Y / k);
                                // ActiveCadForm.Width / 2 is integer division, and the result is
                                // then converted to drawing units by dividing by k.
                                s.Offset(new GalriVia.PointD(this.ActiveCadForm.Width / 2 / k, this.ActiveCadForm.Height / 2 / k));
                                s.Offset(this.ActiveCadForm.DrawPanel_ScrollOffset());
                                // Subtracting the centre of the pasted extent places the middle of
                                // the objects at the centre of the visible area.
                                s.Offset(new GalriVia.PointD(-fte_pc.X - fte_pc.Width / 2, -fte_pc.Y - fte_pc.Height / 2));

                                //...snap to grid
                                double xx_snap = Math.Round(s.X / grid_step);
                                // The shift is rounded to whole grid steps. With a grid_step of 5,
                                // a shift of (12.4, 7.6) becomes (10, 10).
                                double yy_snap = Math.Round(s.Y / grid_step);
                                GalriVia.FTCircuit.ShiftPointers(pc, new GalriVia.PointD(xx_snap * grid_step, yy_snap * grid_step));
                            }        
                            else 
                            {
                                // A copy from a different circuit, when not centring on the
                                // cursor, is shifted only by the draw panel's scroll offset.
                                GalriVia.FTCircuit.ShiftPointers(pc, this.ActiveCadForm.DrawPanel_ScrollOffset());
                            }

                            // The collection is passed to InsertPointers with the RoundPoints and
                            // CloseBorder settings, and is then also appended to Pointers.
                            this.ActiveCadForm.fd.InsertPointers(pc, false, this.settings.RoundPoints, this.settings.CloseBorder, true, true, this.Project);
                            this.ActiveCadForm.fd.Pointers.AddRange(pc);

                            // For a copy from a different circuit, if the visible rectangle does
                            // not intersect the pasted extent, the view zooms to show everything.
                            // This test uses fte_pc, which was measured before the shift.
                            if(!show_in_center && !object_id_fits)
                            {
                                GalriVia.PointD s = new GalriVia.PointD(-this.ActiveCadForm.DrawPanel_AutoScrollPosition.X / k, -this.ActiveCadForm.DrawPanel_AutoScrollPosition.Y / k);
                                GalriVia.FTExtent pc_extent = new GalriVia.FTExtent(s, new GalriVia.FTSize(this.ActiveCadForm.ClientRectangle.Width / k, this.ActiveCadForm.ClientRectangle.Height / k));
                                if (!pc_extent.IntersectsWith(fte_pc))
                                    this.ActiveCadForm.ZoomAll(1);
                            }

                            // The undo group is closed before FTCircuitChanged and before the
                            // project notification.
                            this.ActiveCadForm.fd.EndUndoGroup("~ActionInsertObjects", true); 
                            this.ActiveCadForm.fd.FTCircuitChanged();

                            // Only the active window receives circ_props_changed here.
                            this.ActiveCadForm.circ_props_changed(grid_step);

                            if (this.Project.arrCircuits != null)
                            {
                                if (this.Project.arrCircuits.Contains(this.ActiveCadForm.fd))
                                {
                                    this.Project.arrCircuits.FTCircuitChanged();
                                }
                            }

                            // Scrolls to the cursor's client point after insertion, so the objects
                            // placed there stay in view.
                            if(show_in_center) this.ActiveCadForm.Scroll2Point(p);
                        }
                        else 
                        {
                            this.ActiveCadForm.fd.CancelUndoGroup();
                        }
                    }
                    catch
                    {
                        // Any exception during placement or insertion discards the undo group.
                        this.ActiveCadForm.fd.CancelUndoGroup();
                    }
                }

                // Reached whenever an active CadForm exists and the circuit is not protected,
                // including when nothing was pasted.
                this.ActiveCadForm.set_buttons_state(false);
                set_menu_buttons();
            }
        }

        /// <summary>
        /// In EditCommands mode, copies the selection with the circuit's ID as source and notifies
        /// the windows. In EditTags mode, it calls the widget's tag handler instead. With no active
        /// CadForm, it falls back to this.fd when that form is the active MDI child and has a
        /// selection.
        /// </summary>
        public void OnCopy(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                // A protected circuit returns before anything reaches the clipboard.
                if (this.ActiveCadForm.fd.is_protected_against_modification) return;
                if (this.ActiveCadForm.m_open_type == CadForm.open_type.EditCommands)
                {
                    PointerCollection selection = this.ActiveCadForm.fd.CopySelectedPointers();
                    CopyToClipboard(selection, this.ActiveCadForm.fd.Layers, this.ActiveCadForm.fd.mmval_cur, this.ActiveCadForm.fd.ID);

                    foreach (CadForm child in arrCADwindows)
                    {
                        child.circ_props_changing();
                        // Every window gets circ_props_changing, but only the windows showing the
                        // copied circuit also get circ_props_changed.
                        if (child.fd == this.ActiveCadForm.fd) child.circ_props_changed(grid_step);
                    }
                }
                else if (this.ActiveCadForm.m_open_type == CadForm.open_type.EditTags)
                {
                    this.ActiveCadForm.widget.OnChangeTags(null, false, false, (char)9, true);
                }
                set_menu_buttons();
                // Returning here keeps the fallback below from running while a CadForm is active.
                return;
            }

            if (this.ActiveMdiChild != null && this.ActiveMdiChild == this.fd && this.fd.HasSelectedComponents())
            {
                PointerCollection pc = new PointerCollection();
                pc = this.fd.CopyToNewPointerCollection();
                // The source ID -1 makes OnPaste treat this copy as matching any target circuit,
                // and mmval_cur is passed as 1.0 with no layers.
                CopyToClipboard(pc, null, 1.0, -1);

                set_menu_buttons();
            }
        }

        /// <summary>
        /// Returns true without asking when the circuit is not dirty, is shown in more than one
        /// window, or belongs to the project. Otherwise the user is asked: Cancel gives false, No
        /// gives true, and Yes returns the result of Save. Because Save here shows a message and
        /// returns false, Yes keeps the window open. An exception also gives false.
        /// </summary>
        public bool can_close_window (CadForm wnd)
        {
            try 
            {
	            if (!wnd.fd.IsDirty) return true;
	            // When more than one window shows this circuit, closing one of them leaves the
	            // changes open in another.
	            CadForm[] circs = get_all_open_circs_by_id(wnd.fd);
	            if (circs != null && circs.Length > 1) return true;
	            if (this.Project.arrCircuits != null)
	            {
		            if (this.Project.arrCircuits.Contains(wnd.fd)) return true;
	            }
	            DialogResult res;
                res = MessageBox.Show(
                    GalriVia.Translator.Translate("~QuestionSaveChanges") + "\n\n"
                    + wnd.fd.description + " (" + wnd.fd.file_name + ")",
                    app_name, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (res == DialogResult.Cancel) return false;
                else if (res == DialogResult.No) return true;

                return Save(wnd.fd);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Shows the translated "~MessageNotAvailableInDemoVersion" message and returns false, so
        /// callers always treat Save As as not done.
        /// </summary>
        private bool SaveAs(FTCircuit circ)
        {
            MessageBox.Show(
                    GalriVia.Translator.Translate("~MessageNotAvailableInDemoVersion"),
                    FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Shows the same message as SaveAs and returns false. This makes can_close_window keep the
        /// window open when the user answers Yes.
        /// </summary>
        private bool Save(FTCircuit circ)
        {
            MessageBox.Show(
                    GalriVia.Translator.Translate("~MessageNotAvailableInDemoVersion"),
                    FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// Exports a circuit as a TIFF next to its file, using settings from an "AutoSaveTiff"
        /// registry subkey. Nothing happens when that subkey is missing. Any exception abandons the
        /// export silently.
        /// </summary>
        private void AutoSaveTiff(FTCircuit circ)
        {
            RegistryKey reg = GalriVia.RegEdit.OpenSubKey(Path.Combine(soft_settings_file, "AutoSaveTiff"));
            if (reg != null)
            {
                try 
                {
                    int res = 300;
                    // The resolution defaults to 300 and is clamped to the range 50 to 600, so a
                    // stored value of 1200 becomes 600. A value that is not a DWORD fails the
                    // unboxing cast and skips the export.
                    res = (int)reg.GetValue("Resolution", res);
                    if (res < 50) res = 50;
                    if (res > 600) res = 600;
                    bool mono = false;
                    // Monochrome is read as a string, and Boolean.Parse accepts only "True" or
                    // "False" in any letter case. Any other text throws and skips the export.
                    mono = Boolean.Parse((string)reg.GetValue("Monochrome", mono.ToString()));

                    // The TIFF path is the circuit's file name with its extension replaced by
                    // ".tif".
                    string auto_save_name = Path.ChangeExtension(circ.file_name, ".tif");
                    GalriVia.FTComponent.FTComponentProps.Drawing.FTComponentDrawOptions dopt = new GalriVia.FTComponent.FTComponentProps.Drawing.FTComponentDrawOptions(
                        true,
                        true,
                        true,
                        true,
                        true,
                        true,
                        true);
                    dopt.ignore_outoflayer_comps = true;
                    dopt.use_cache = true;

                    GalriVia.FTExtent extent = circ.GetExtent(dopt);
                    // Components outside their layers are ignored when measuring, and the extent
                    // is enlarged with Inflate(4.0, 4.0) before its size goes to the options
                    // object.
                    extent.Inflate(4.0, 4.0);

                    // SaveOptionsDlg only carries the settings to SaveToTiff; no ShowDialog call
                    // is made on it.
                    SaveOptionsDlg save_opt = new SaveOptionsDlg(circ.file_name, null, (int)extent.Width, (int)extent.Height, false);
                    save_opt.res = res;
                    // 1 bit per pixel for monochrome output, otherwise 24.
                    save_opt.pix = mono ? 1 : 24;
                    save_opt.format = "TIF";
                    save_opt.auto_save = true;
                    save_opt.CorrectSaveOptions();

                    SaveToTiff(circ, auto_save_name, save_opt);
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns each distinct circuit once: window circuits first, then project circuits not
        /// marked prj_deleted. If an exception occurs, the circuits gathered so far are returned.
        /// </summary>
        public List<FTCircuit> get_opened_circults()
        {
            List<FTCircuit> ret = new List<FTCircuit>();
            try
            {
                foreach (CadForm cf in arrCADwindows) if (cf.fd != null && !ret.Contains(cf.fd)) ret.Add(cf.fd);
                if (Project != null && Project.arrCircuits != null)
                {
                    foreach (FTCircuit fc in Project.arrCircuits) if (fc != null && !fc.prj_deleted && !ret.Contains(fc)) ret.Add(fc);
                }
            }
            catch
            {}
            return ret;
        }

        /// <summary>
        /// Climbs the tree while the node's link is a vault link and a parent exists. For a chain
        /// where A is not a vault link and B and C are, starting at C passes through B and returns
        /// A, where the climb stops.
        /// </summary>
        private GalriVia.FTCircuitsTree.FTCircuitNode GetTopParent(GalriVia.FTCircuitsTree.FTCircuitNode node)
        {
            if (node == null) return null;
            if (node.Parent == null || !node.link.is_vault_link) return node;
            if (node.Parent != null) return GetTopParent(node.Parent);
            return null;
        }

        /// <summary>
        /// Collects every open or project circuit whose link file name matches f_circ's file name,
        /// ignoring letter case. For vault links, the link of the top parent is compared instead.
        /// If the user confirms in UpdateDependedDataDlg, f_circ's pointers are removed from each
        /// of those circuits and drawing styles may be copied over. Returns true if at least one
        /// circuit was updated.
        /// </summary>
        private bool ProcessDependedPointerCollections(FTCircuit f_circ)
        {
            bool is_replaced = false;
            try 
            {
                ArrayList arr = new ArrayList(arrCADwindows.Count);

                // Contains keeps a circuit that is shown in several windows from being added more
                // than once.
                foreach (CadForm cf in arrCADwindows)
                    if (cf.fd != null && !arr.Contains(cf.fd) && cf.fd.link != null && cf.fd.link.file_name != null
                        && String.Compare(f_circ.file_name, cf.fd.link.file_name, true) == 0)
                        arr.Add(cf.fd);

                if (Project != null && Project.arrCircuits != null)
                {
                    foreach (FTCircuit fc in Project.arrCircuits)
                        if (fc != null && !arr.Contains(fc) && fc.link != null)
                        {
                            String link_file_name = fc.link.file_name;

                            if (fc.link.is_vault_link)
                            {
                                GalriVia.FTCircuitsTree.FTCircuitNode node = Project.arrCircuits.GetCircuitNode(fc);
                                if (node != null)
                                {
                                    // A circuit reached through a vault link is matched by the
                                    // file of the top vault ancestor, not by its own link.
                                    node = GetTopParent(node);
                                    link_file_name = node.link.file_name;
                                }
                            }

                            if (link_file_name != null && String.Compare(f_circ.file_name, link_file_name, true) == 0)
                                arr.Add(fc);
                        }
                }

                if (arr.Count > 0)
                {
                    UpdateDependedDataDlg dlg = new UpdateDependedDataDlg(arr, "~TitleUpdateDrawingFrame", "~MessageDrawingFrameAffectsCircuits", "~ButtonUpdateSelected", "~ButtonUpdateNone");
                    DialogResult dr = dlg.ShowDialog(this);
                    if (dr == DialogResult.OK)
                    {
                        foreach (FTCircuit cf in arr)
                        {
                            // The old bounding rectangle is taken before the removal, and its
                            // negated top-left corner becomes the offset for the saved styles.
                            GalriVia.FTExtent fte_old_frame_offset = cf.GetBoundRect(f_circ.Pointers);
                            cf.RemovePointers(f_circ.Pointers);
                            // Styles are copied only when f_circ has styles that differ from a
                            // default DrawingStyles and the target's is_no_pack_props is set.
                            if (f_circ.props != null && !GalriVia.FTStyleUtils.IsDrawingStylesEqual(f_circ.props, new GalriVia.DrawingStyles()) && cf.props.is_no_pack_props) cf.SaveDrawingStyles(f_circ.props, -fte_old_frame_offset.Left, -fte_old_frame_offset.Top);

                            cf.FTCircuitChanged();
                            // The target is marked dirty so that the update counts as an unsaved
                            // change.
                            cf.IsDirty = true;
                            set_buttons_state(cf, false);
                            is_replaced = true;
                        }                       
                    }
                }
            }
            catch
            {}
            return is_replaced;
        }

        /// <summary>
        /// When the project saves dependent circuits and contains the active circuit, the whole
        /// project is saved. Otherwise only the active circuit is saved. Exceptions are swallowed.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                try
                {
                    if (this.Project != null && this.Project.arrCircuits != null && this.Project.save_depended_circuits && this.Project.arrCircuits.Contains(this.ActiveCadForm.fd)) 
                        OnSaveProject(sender, e);
                    else
                        Save(ActiveCadForm.fd);                 
                }
                catch { }
            }                           
        }

        private void OnSaveAs(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                try { SaveAs(ActiveCadForm.fd); }
                catch { }
            }
        }

        private void OnSelectAll(object sender, System.EventArgs e)
        {
            if (this.ActiveCadForm != null && this.ActiveCadForm.fd != null)
            {
                try { this.ActiveCadForm.SelectAll(); }
                catch { }
                this.ActiveCadForm.set_buttons_state(false);
                set_menu_buttons();
            }
        }

        /// <summary>
        /// Only refreshes the menu buttons.
        /// </summary>
        private void OnCloseAll(object sender, System.EventArgs e)
        {
            set_menu_buttons();
        }

        /// <summary>
        /// Returns false immediately when check_all is true. Otherwise it checks the active
        /// window's circuit against its file on disk and asks whether to reload.
        /// refreshing_all_opened_circs stops the method from running again while a check is in
        /// progress. Returns true if a circuit was replaced.
        /// </summary>
        private bool restore_circuits(bool check_all)
        {
            if (check_all) return false; //do nothing
            bool isChanged = false;

            if (!refreshing_all_opened_circs)
            {
                refreshing_all_opened_circs = true;

                try
                {
                    Hashtable htc = new Hashtable(arrCADwindows.Count);
                    // Groups the windows that show the active circuit, leaving it out when the
                    // project saves dependent circuits and contains it.
                    foreach (CadForm cf in arrCADwindows)
                        if (check_all || cf.fd == this.ActiveCadForm.fd)
                        if (cf.fd != null)
                        if (this.Project == null || this.Project.arrCircuits == null || !this.Project.save_depended_circuits || !this.Project.arrCircuits.Contains(cf.fd))
                        if (htc.ContainsKey(cf.fd)) ((List<CadForm>)htc[cf.fd]).Add(cf);
                        else htc.Add(cf.fd, new List<CadForm>(new CadForm[] { cf }));

                    // Project circuits are added with a null placeholder in place of a window.
                    // Because windows are added first, any window showing the circuit sits ahead
                    // of the placeholders in the list.
                    if (this.Project != null && this.Project.arrCircuits != null && !this.Project.save_depended_circuits)
                    {
                        foreach (FTCircuit fc in this.Project.arrCircuits)
                            if (check_all || fc == this.ActiveCadForm.fd)
                            if (htc.ContainsKey(fc)) ((List<CadForm>)htc[fc]).Add(null);
                            else htc.Add(fc, new List<CadForm>(new CadForm[] { null }));
                    }

                    bool check_all_msg_shown = false;
                    foreach (FTCircuit ftc in htc.Keys)
                    {
                        try
                        {
                            bool can_restore = false;
                            //fc.file_name would be null if the circuit was created and waits for "save as..."
                            if (ftc.file_name != null && ftc._file_id > 0
                                && File.Exists(ftc.file_name)) can_restore = true;

                            if (can_restore)
                            {
                                DateTime dt = System.IO.File.GetLastWriteTimeUtc(ftc.file_name);
                                // The last write time is compared as a FILETIME value with
                                // _file_id and _saved_file_id.
                                long ft = dt.ToFileTime();
                                // && binds tighter than ||, so the prompt appears when (not
                                // check_all and dirty) or when the disk time differs from both
                                // stored ids.
                                if (!check_all && ftc.IsDirty || ft != ftc._file_id && ft != ftc._saved_file_id)
                                {
                                    DialogResult dr = DialogResult.No;
                                    // After a Cancel, dr stays No, so each later circuit that
                                    // qualifies silently takes the No branch without a prompt.
                                    if (!check_all_msg_shown) dr = MessageBox.Show(this,
                                        GalriVia.Translator.Translate(!check_all ? "~QuestionRecoverLastFileVersion" : "~QuestionReloadChangedFile") + "\n\n"
                                        + ftc.description + " (" + ftc.file_name + ")",
                                        app_name, MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Question);

                                    if (dr == DialogResult.Yes)
                                    {
                                        List<DrawingStyle> drws = null;
                                        bool show_drawing_styles_msg;
                                        GalriVia.FTCircuit fc = OpenCircuitFile(ref ftc.file_name, out drws, out show_drawing_styles_msg);
                                        if (fc != null)
                                        {
                                            //undo mechanism need this!!...
                                            ftc.StartUndoGroup();
                                            ftc.EndUndoGroup("~ActionReloadFile", false);
                                            // The freshly loaded circuit takes over the old
                                            // circuit's identity. Each window in the group then
                                            // switches to it, and null placeholders are skipped by
                                            // the type test.
                                            fc.AssignToIdentificator(ftc);
                                            isChanged = true;
                                            fc.IsDirty = false;
                                            foreach (object o in (List<CadForm>)htc[ftc])
                                                if (o is CadForm)
                                                {
                                                    CadForm cf = (CadForm)o;
                                                    cf.fd = fc;
                                                }

                                            //update prj if opened
                                            if (this.Project != null && this.Project.arrCircuits != null && this.Project.arrCircuits.Contains(ftc))
                                                this.Project.ReloadCircuit(ftc, fc, SaveFileDlg);

                                            //try "reset" DrawingStyles just after replace circs
                                            if (drws != null && drws.Count > 0 && ((List<CadForm>)htc[ftc]).Count > 0)
                                            {
                                                // Because windows are listed before placeholders,
                                                // entry 0 is a window whenever one shows the
                                                // circuit. When only a placeholder exists, entry 0
                                                // is null and the styles are not applied.
                                                CadForm fc_dest = ((List<CadForm>)htc[ftc])[0];
                                                if(fc_dest != null)
                                                {
                                                    win_prop_changed_handler(drws, fc_dest, false);                                 
                                                    if (show_drawing_styles_msg) win_drw_styles_changed_handler();
                                                }
                                            }
                                            set_buttons_state(fc, false);
                                        }
                                    }
                                    else if (dr == DialogResult.No)
                                    {
                                        // Declining records the current disk time and marks the
                                        // circuit dirty.
                                        ftc._saved_file_id = ft;
                                        ftc.IsDirty = true;
                                    }
                                    else if (dr == DialogResult.Cancel)
                                    {
                                        check_all_msg_shown = true;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch {	}
                // Both levels of try block swallow exceptions, so this reset is reached once the
                // flag has been set.
                refreshing_all_opened_circs = false;
            }
            return isChanged;
        }

        /// <summary>
        /// Closes every window whose circuit file name matches, ignoring letter case. Returns true
        /// only if GetOpenedCadForms then returns null; any exception is swallowed before that
        /// check.
        /// </summary>
        public bool CloseWindowsWithFileName(String file_name)
        {
            try
            {
                CadForm[] cfa = GetOpenedCadForms(file_name);
                if (cfa != null && cfa.Length > 0)
                {
                    foreach (CadForm cf in cfa) if (cf.fd.file_name.ToUpperInvariant() == file_name.ToUpperInvariant()) cf.Close();
                }
            }
            catch { }

            return GetOpenedCadForms(file_name) == null;
        }

        /// <summary>
        /// Same as the overload above, except that windows showing the circuit passed as except are
        /// left open.
        /// </summary>
        public bool CloseWindowsWithFileName(String file_name, FTCircuit except)
        {
            try
            {
                CadForm[] cfa = GetOpenedCadForms(file_name);
                if (cfa != null && cfa.Length > 0)
                {
                    foreach (CadForm cf in cfa) 
                        if (cf.fd != except && cf.fd.file_name.ToUpperInvariant() == file_name.ToUpperInvariant()) cf.Close();
                }
            }
            catch { }

            return GetOpenedCadForms(file_name) == null;
        }

        /// <summary>
        /// A non-vault circuit is returned unchanged. A vault circuit must be in the project, is
        /// reopened from its file and has to be reloaded into the project successfully. Otherwise
        /// the result is null.
        /// </summary>
        private FTCircuit get_latest_version_file(FTCircuit o_circ)
        {
            if (o_circ.is_Vault)
            {
                if (this.Project == null || this.Project.arrCircuits == null || !this.Project.arrCircuits.Contains(o_circ)) return null;

                List<DrawingStyle> drws = null;
                bool show_dowing_styles_msg;
                GalriVia.FTCircuit nc = OpenCircuitFile(ref o_circ.file_name, out drws, out show_dowing_styles_msg);
                if (nc == null || !this.Project.ReloadCircuit(o_circ, nc, SaveFileDlg)) return null;

                o_circ = nc;
                this.prj_wnd.NotifyTranslation(this.Project);
            }
            return o_circ;
        }

        /// <summary>
        /// Returns an existing window for the circuit or opens a new one for a project circuit,
        /// first replacing a vault circuit with its latest version. Returns null when the circuit
        /// cannot be found or opened.
        /// </summary>
        public CadForm win_open(FTCircuit o_circ, bool show_warning)
        {
            try 
            {
                String o_name = o_circ.file_name;
                if (o_circ.is_Vault)
                {
                    o_circ = get_latest_version_file(o_circ);
                    if (o_circ == null)
                    {
                        if (show_warning)
                        {
                            String msg = GalriVia.Translator.Translate("~MessageFileNotFound");
                            // The "newer version" message replaces "file not found" when the
                            // file's version number is higher than FluidDrawVersion.
                            if (GalriVia.FTXml.GetFileVersion(o_name) > FluidDrawVersion) msg = GalriVia.Translator.Translate("~MessageFileIsFromNewerVersion"); 

                            try
                            {
                                int pos = 0;
                                // Finds the second ". " in the message and starts a new line after
                                // it. For "A. B. C", pos ends at 4 and the result is "A. B." then
                                // a newline, then "C". With only one ". ", pos becomes -1 and the
                                // message is left as it is.
                                for (int i = 0; i < 2; i++) pos = msg.IndexOf(". ", pos + 1);
                                if (pos > 0) msg = msg.Substring(0, pos + 1) + Environment.NewLine + msg.Substring(pos + 2);
                            }
                            catch { }

                            MessageBox.Show(o_name + "\n" + msg,
                                FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return null;
                    }
                }

                bool bWindowFound = false;
                CadForm cad_form = null;
                
                try 
                {
                    // Every matching window is brought to the front, and the last match is the one
                    // returned.
                    foreach (CadForm f in arrCADwindows)
                    {
                        if (f.fd == o_circ)
                        {
                            cad_form = f;
                            f.BringToFront();
                            bWindowFound = true;
                        }
                    }

                    if (bWindowFound) return cad_form;

                    // Only circuits found in Project.arrCircuits get a new window. A null Project
                    // throws here, and the caller receives null.
                    if(this.Project.arrCircuits != null)
                    {
                        foreach(FTCircuit f in this.Project.arrCircuits)
                        {
                            if (f == o_circ)
                            {
                                CadForm newCADform = new CadForm(this, f);
                                if (newCADform.fd != null)
                                {
                                    arrCADwindows.Add(newCADform);
                                    newCADform.create_caption();
                                    newCADform.Zoom(1.0, false);

                                    GalriVia.FTCircuit.FrameType fr_to_open = newCADform.fd.frw_type;

                                    // A maximized active window is restored to normal size first,
                                    // and the new window is maximized only after Show.
                                    if (this.ActiveCadForm != null && this.ActiveCadForm.WindowState == FormWindowState.Maximized)
                                    {
                                        this.ActiveCadForm.WindowState = FormWindowState.Normal;
                                        newCADform.Show();
                                        newCADform.WindowState = FormWindowState.Maximized;
                                    }                        
                                    else
                                    {
                                        newCADform.Show();
                                    }
                                    set_menu_buttons();

                                    // A circuit with no frame type opens in tag-editing mode.
                                    if (fr_to_open == GalriVia.FTCircuit.FrameType.None)
                                    {
                                        newCADform.set_open_type(CadForm.open_type.EditTags, false);
                                    }

                                    // The read-only notice and the professional-version notice
                                    // both appear only when show_warning is true. The is_demo_file
                                    // flag is also cleared only in that case.
                                    if (newCADform.fd.is_protected_against_modification && show_warning != false)
                                        MessageBox.Show(o_circ.file_name + "\n" + GalriVia.Translator.Translate("~MessageFileIsReadOnly"),
                                        FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else if (newCADform.fd.is_demo_file)
                                    {
                                        if (show_warning)
                                        {
                                            newCADform.fd.is_demo_file = false;
                                            MessageBox.Show(o_name + "\n" + GalriVia.Translator.Translate("~MessageFileIsFromProfessionalVersion"),
                                                FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }

                                    return newCADform;
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// When called from a thread other than the UI thread, the call is forwarded to the UI
        /// thread through Invoke. For an encrypted file, the password dialog repeats until
        /// PassEncrypt accepts a password or the user leaves with anything other than OK. Returns
        /// the accepted password, or null.
        /// </summary>
        private String RetypePasswordDlg(GalriVia.FTXml xml, String file_name)
        {
            if (this.InvokeRequired)
            {
                RetypePasswordDlgCallback dlg = new RetypePasswordDlgCallback(RetypePasswordDlg);
                return (String)this.Invoke(dlg, new object[] { xml, file_name });
            }
            else
            {
                if (xml.IsFileEncrypted(file_name))
                {
                    PasswordDlg pass = new PasswordDlg("~TitleEnterPassword", file_name, null);
                    while (pass.ShowDialog(this) == DialogResult.OK)
                        if (xml.PassEncrypt(file_name, pass.password))
                        {
                            // After a successful password, warns that the file will be saved
                            // without encryption.
                            MessageBox.Show(GalriVia.Translator.Translate("~MessageWarningFileWillNotBeSavedEncrypted"),
                                FormFluidDraw.app_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return pass.password;
                        }
                }
                return null;
            }
        }
    }
}
