using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        #region menus

        /// <summary>
        /// Sets the Enabled and Checked state of the menus and toolbars from the active window,
        /// its circuit, selection and undo history, the clipboard and the project. The undo and
        /// redo drop-down lists are rebuilt on every call.
        /// </summary>
        public void _fa81_()
        {
            try
            {
                _c8_ wnd = _fa75_;
                _c5f_ circ = (wnd != null) ? wnd._f9f_ : null;
                bool has_circuit = circ != null;
                bool has_comps = has_circuit && circ._f336_ != null && circ._f336_.Count > 0;
                bool has_project = Project != null && Project._f1bf4_ != null;
                bool has_printer = false;
                try
                {
                    has_printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0;
                }
                catch
                {
                }

                // file
                MenuItemSaveFile.Enabled = ToolStripButtonSave.Enabled = has_circuit;
                MenuItemSaveFileAs.Enabled = has_circuit;
                MenuItemCloseFile.Enabled = has_circuit;
                MenuItemExportCircuit.Enabled = has_comps;
                MenuItemPrintFile.Enabled = ToolStripButtonPrint.Enabled = has_printer && (has_comps || has_project);
                MenuItemPagePreview.Enabled = has_printer && has_comps;
                MenuItemPageSetup.Enabled = has_printer;
                MenuItemProjectSave.Enabled = has_project;
                _fdc6_.Enabled = has_project;
                _fdbd_.Enabled = has_project;
                MenuItemSaveProjectAsComponentLibrary.Enabled = has_project;
                MenuItemAddActiveWindowToProject.Enabled = has_project && has_circuit && !Project._f1bf4_._f1202_(circ);
                MenuItemRemoveActiveWindowFromProject.Enabled = has_project && has_circuit && Project._f1bf4_._f1202_(circ);
                // side tabs: a window's tab shows only on the side it is docked in, the project's
                // only while a project is open
                ProjectFilesTab1.Enabled = ProjectFilesTab1.Visible = has_project && prj_wnd != null && prj_wnd.Tag == ProjectFilesTab1;
                ProjectFilesTab2.Enabled = ProjectFilesTab2.Visible = has_project && prj_wnd != null && prj_wnd.Tag == ProjectFilesTab2;
                CompLibTab1.Visible = _f4fa_ != null && _f4fa_.Tag == CompLibTab1;
                CompLibTab2.Visible = _f4fa_ != null && _f4fa_.Tag == CompLibTab2;

                // undo/redo: each drop-down item carries its history level in Name
                ToolStripSplitButtonUndo.DropDownItems.Clear();
                ToolStripSplitButtonRedo.DropDownItems.Clear();
                bool can_undo = false, can_redo = false;
                if (has_circuit)
                {
                    for (int i = circ._f126e_ - 1, n = 0; i >= 0 && n < 25; i--, n++)
                    {
                        string action = circ._f12ea_(i);
                        if (string.IsNullOrEmpty(action)) break;
                        ToolStripMenuItem item = new ToolStripMenuItem(_c81_._f14bb_(action));
                        item.Name = i.ToString();
                        item.Click += new EventHandler(_fb49_);
                        ToolStripSplitButtonUndo.DropDownItems.Add(item);
                        if (n == 0)
                        {
                            can_undo = true;
                            MenuItemUndo.Text = _c81_._f14bb_("~MenuItemUndo") + ": " + _c81_._f14bb_(action);
                        }
                    }
                    for (int i = circ._f126e_, n = 0; i < circ._f126f_ && n < 25; i++, n++)
                    {
                        string action = circ._f12ea_(i);
                        if (string.IsNullOrEmpty(action)) break;
                        ToolStripMenuItem item = new ToolStripMenuItem(_c81_._f14bb_(action));
                        item.Name = i.ToString();
                        item.Click += new EventHandler(_fb4a_);
                        ToolStripSplitButtonRedo.DropDownItems.Add(item);
                        if (n == 0)
                        {
                            can_redo = true;
                            MenuItemRedo.Text = _c81_._f14bb_("~MenuItemRedo") + ": " + _c81_._f14bb_(action);
                        }
                    }
                }
                if (!can_undo) MenuItemUndo.Text = _c81_._f14bb_("~MenuItemUndo");
                if (!can_redo) MenuItemRedo.Text = _c81_._f14bb_("~MenuItemRedo");
                MenuItemUndo.Enabled = ToolStripSplitButtonUndo.Enabled = can_undo;
                MenuItemRedo.Enabled = ToolStripSplitButtonRedo.Enabled = can_redo;

                // clipboard
                bool has_selection = has_circuit && circ._f143c_().Count > 0;
                bool writable = has_circuit && !circ._f1199_;
                MenuItemCut.Enabled = ToolStripButtonCut.Enabled = has_selection && writable;
                MenuItemCopy.Enabled = ToolStripButtonCopy.Enabled = has_selection;
                MenuItemDelete.Enabled = has_selection && writable;
                bool has_clipboard_data = false;
                try
                {
                    has_clipboard_data = new _cf4_(_f4fd_)._f1f38_() || ClipboardContainsImage() || ClipboardContainsText();
                }
                catch
                {
                }
                MenuItemPaste.Enabled = ToolStripButtonPaste.Enabled = writable && has_clipboard_data;
                MenuItemSelectAll.Enabled = has_comps;

                // editing of the selection
                _fd48_.Enabled = _fd5a_.Enabled = has_selection && writable;
                _fd9f_.Enabled = has_selection && writable;
                MenuItemUngroup.Enabled = has_selection && writable;
                _fd4a_.Enabled = has_selection && writable;
                ToolStripButtonAlignLeft.Enabled = ToolStripButtonAlignHCenter.Enabled = ToolStripButtonAlignRight.Enabled =
                    ToolStripButtonAlignTop.Enabled = ToolStripButtonAlignVCenter.Enabled = ToolStripButtonAlignBottom.Enabled = has_selection && writable;
                MenuItemRotate.Enabled = ToolStripButtonRotate.Enabled = has_selection && writable;
                MenuItemMirror.Enabled = ToolStripButtonHMirror.Enabled = ToolStripButtonVMirror.Enabled = has_selection && writable;
                MenuItemProperties.Enabled = has_circuit;
                MenuItemEnableScale.Checked = ToolStripButtonEnableScale.Checked = _f9b7_;
                MenuItemEnableRotate.Checked = ToolStripButtonEnableRotate.Checked = _f9b8_;

                // drawing
                MenuItemInsertObjects.Enabled = writable;
                MenuItemDraw.Enabled = writable;
                _fd74_.Enabled = writable;
                _fd44_.Enabled = has_circuit;
                // A tool is checked while the window is in its mode, so one that has finished its
                // shape and gone back to editing is unchecked; define connector keeps its mark.
                if (wnd != null)
                {
                    Func<bool>[] modes = new Func<bool>[] {
                        wnd._f25c_, wnd._f25e_, wnd._f25f_, wnd._f260_,
                        wnd._f261_, wnd._f262_, wnd._f267_, wnd._f263_,
                        wnd._f25b_, wnd._f274_, wnd._f276_, wnd._f25d_,
                        wnd._f264_, wnd._f265_, wnd._f266_,
                        wnd._f268_, wnd._f269_, wnd._f26a_, wnd._f26b_, wnd._f26c_, null };
                    ToolStripMenuItem[] items = DrawToolItems();
                    ToolStripButton[] buttons = DrawToolButtons();
                    for (int i = 0; i < items.Length; i++)
                        if (modes[i] != null)
                        {
                            items[i].Checked = modes[i]();
                            if (buttons[i] != null) buttons[i].Checked = items[i].Checked;
                        }
                    _fdca_.Checked = wnd._f272_();
                    toolStripButtonEditMode.Checked = wnd._f26d_();
                }

                // view
                bool has_window = wnd != null;
                MenuItemViewNoZoom.Enabled = ToolStripButtonNoZoom.Enabled = has_window;
                MenuItemViewPreviousView.Enabled = ToolStripButtonLastView.Enabled = has_window;
                _fd52_.Enabled = ToolStripButtonFitToWindow.Enabled = has_window;
                MenuItemViewZoomRect.Enabled = ToolStripButtonZoomRect.Enabled = has_window;
                MenuItemViewZoomIn.Enabled = ToolStripButtonZoomIn.Enabled = has_window;
                MenuItemViewZoomOut.Enabled = ToolStripButtonZoomOut.Enabled = has_window;
                _fd9c_.Enabled = has_window;
                MenuItemShowPageBorders.Checked = ToolStripButtonViewPageBorders.Checked = has_window ? wnd._fdb_ : _fa5f_._fdb_;
                MenuItemShowGrid.Checked = ToolStripButtonViewGrid.Checked = has_window ? wnd._fdc_ : _fa5f_._fdc_;
                toolStripButtonSnapGrid.Checked = _fa5f_._f9e4_;

                // window
                MenuItemCascadeWindows.Enabled = _fd63_.Enabled = _fd64_.Enabled = _f99f_.Count > 0;
                MenuItemNewWindow.Enabled = has_window;
                _fd9d_.Enabled = _f99f_.Count > 0;

                // library
                MenuItemRemoveActiveLibrary.Enabled = _f4fa_ != null && _f4fa_._f42f_(true);
                MenuItemRenameActiveLibrary.Enabled = _f4fa_ != null && _f4fa_._f439_(true);
                _fd99_.Enabled = _f4fa_ != null && _f4fa_._f43a_(true);

                // pen toolbar previews
                toolStripPenWidth.Invalidate();
                toolStripPenStyle.Invalidate();
                toolStripPenColor.Invalidate();
                toolStripLineStart.Invalidate();
                toolStripLineEnd.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called whenever the set of drawing windows or their views changes: selects the tab of the
        /// active window and updates the menus.
        /// </summary>
        public void _fb16_()
        {
            _fa7d_();
            _fa81_();
        }

        private void _fb70_(object sender, EventArgs e)
        {
            _fa81_();
        }

        /// <summary>
        /// Checks whether a file shown in a window was changed on disk since it was loaded. With
        /// reload set, such windows are closed and the file is opened again. Returns true when any
        /// file had changed.
        /// </summary>
        private bool _fb71_(bool reload)
        {
            bool changed = false;
            foreach (_c8_ wnd in (ArrayList)_f99f_.Clone())
            {
                try
                {
                    _c5f_ circ = wnd._f9f_;
                    if (circ == null || circ.file_name == null || !File.Exists(circ.file_name) || circ._f1236_ == 0)
                        continue;
                    long time = File.GetLastWriteTimeUtc(circ.file_name).ToFileTime();
                    if (time == circ._f1236_)
                        continue;
                    circ._f1236_ = time;
                    changed = true;
                    if (reload)
                    {
                        string file_name = circ.file_name;
                        foreach (_c8_ w in (ArrayList)_f99f_.Clone())
                            if (w._f9f_ == circ)
                            {
                                circ._f1281_ = false;
                                w.Close();
                            }
                        bool loaded;
                        _fb80_(file_name, out loaded, false, false);
                    }
                }
                catch
                {
                }
            }
            return changed;
        }

        /// <summary>
        /// Asks before a drawing window is closed by the user. A modified circuit that no other
        /// window shows goes through the unsaved-files question; false keeps the window open.
        /// </summary>
        public bool _fb62_(_c8_ wnd)
        {
            ArrayList unsaved = new ArrayList();
            if (wnd._f9f_ != null && wnd._f9f_._f1281_)
            {
                int views = 0;
                foreach (_c8_ w in _f99f_)
                    if (w._f9f_ == wnd._f9f_) views++;
                if (views < 2 && (Project == null || Project._f1bf4_ == null || !Project._fc3c_ || !Project._f1bf4_._f1202_(wnd._f9f_)))
                    unsaved.Add(wnd._f9f_);
            }
            return _fba4_(unsaved);
        }

        #endregion

        #region file

        /// <summary>
        /// Demo edition: saving is not available; the notice is shown and false returned.
        /// </summary>
        private bool _fb63_(_c5f_ circ)
        {
            MessageBox.Show(_c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private void _fb6e_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                // A circuit of a project that saves its circuits with it saves the project.
                if (Project != null && Project._f1bf4_ != null && Project._fc3c_ && Project._f1bf4_._f1202_(_fa75_._f9f_))
                    _fc39_(sender, e);
                else
                    _fb63_(_fa75_._f9f_);
            }
        }

        private void _fb6f_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
                _fb63_(_fa75_._f9f_);
        }

        private void _fc39_(object sender, EventArgs e)
        {
            MessageBox.Show(_c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void _fc3b_(object sender, EventArgs e)
        {
            MessageBox.Show(_c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens a DXF file in a new drawing window.
        /// </summary>
        private void _fc89_(object sender, EventArgs e)
        {
            _cf4_ fileLib = new _cf4_(_f4fd_);
            _cb7_ dlg = new _cb7_(new _cf4_.GetBitmapFromFileDelegate(fileLib._f196f_), false);
            dlg._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            dlg._fa50_ = _fa5f_._fa50_;
            dlg._f1b76_.InitialDirectory = _faea_(".DXF");
            dlg._f1b76_.AddExtension = true;
            dlg._f1b76_.Filter = _c81_._f14bb_("~FileTypeDXFFiles") + " (*.dxf)|*.dxf|" + _c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            DialogResult rc = dlg.ShowDialog(this);
            string file_name = dlg._f1b76_.FileName;
            _fa5f_._fa50_ = dlg._fa50_;
            dlg.Dispose();
            if (rc != DialogResult.OK)
                return;
            _faeb_(file_name);
            bool already_loaded;
            if (_fb80_(file_name, out already_loaded, true, true) != null && !already_loaded)
                _fb06_(file_name);
        }

        /// <summary>
        /// Exports the active circuit as an image file of the size and format chosen in the export
        /// dialog.
        /// </summary>
        private void _fc8a_(object sender, EventArgs e)
        {
            if (_fa75_ == null || _fa75_._f9f_ == null || _fa75_._f9f_._f336_.Count < 1)
                return;
            _c5f_ circ = _fa75_._f9f_;
            _s18_ bounds = _c5f_._f1290_(circ._f336_);
            // A margin of 2 mm (8 drawing units) keeps the edge lines and texts that reach past
            // the bounds on the picture.
            bounds = new _s18_(bounds.Left - 8, bounds.Top - 8, bounds.Width + 16, bounds.Height + 16);
            int ref_w = Math.Max(1, (int)Math.Ceiling(bounds.Width));
            int ref_h = Math.Max(1, (int)Math.Ceiling(bounds.Height));
            // PDF export is offered in the partner edition only.
            ExportDialog dlg = new ExportDialog(Path.ChangeExtension(circ.file_name, null), _f98e_, ref_w, ref_h, _c81_._f1476_);
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            dlg.CalculateSizes();
            if (dlg.format.ToUpperInvariant() == "DXF")
            {
                // The DXF writer takes a quarter of the zoom as its scale, so 100 % writes mm
                // (four drawing units per mm).
                FTComponent._c8e_._c90_._c91_ options = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
                options._f1190_ = circ._f1190_;
                if (!new _cb3_(_f98e_, null)._f1912_(dlg.filename, circ, dlg.scale / 100.0, options))
                    MessageBox.Show(dlg.filename + "\n" + _c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (dlg.format.ToUpperInvariant() == "PDF")
            {
                // The page has the chosen size in points; the drawing is recorded in a drawing
                // cache (_c81_._f1478_) and played from it into the page while _c81_.PDF holds
                // the document.
                double page_w = Math.Max(1, dlg.absMillimeterWidth) * 72.0 / 25.4;
                double page_h = Math.Max(1, dlg.absMillimeterHeight) * 72.0 / 25.4;
                double pdf_scale = Math.Min(page_w / ref_w, page_h / ref_h);
                bool written = false;
                try
                {
                    IntPtr pdf = PdfCanvas.FTPDFcreate(dlg.filename, page_w, page_h);
                    if (pdf != IntPtr.Zero)
                    {
                        _c81_.PDF = pdf;
                        _cab_ cache = new _cab_(), old_renderer = _c81_._f1478_;
                        _c81_._f1478_ = cache;
                        try
                        {
                            using (Bitmap bmp = new Bitmap(Math.Max(1, (int)page_w), Math.Max(1, (int)page_h)))
                            using (Graphics g = Graphics.FromImage(bmp))
                            {
                                circ._f12df_(g, new _s17_(bounds.Left, bounds.Top), pdf_scale, false, true, null);
                                cache.Draw(g, 0, 0);
                            }
                        }
                        finally
                        {
                            _c81_._f1478_ = old_renderer;
                            cache.Dispose();
                            _c81_.PDF = IntPtr.Zero;
                            written = PdfCanvas.FTPDFclose(pdf) != 0;
                        }
                    }
                }
                catch
                {
                }
                if (!written)
                    MessageBox.Show(dlg.filename + "\n" + _c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Mono's GDI+ (libgdiplus) records nothing into a Metafile, so no WMF can be written.
            if (dlg.format.ToUpperInvariant() == "WMF")
            {
                MessageBox.Show(dlg.filename + "\n" + _c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int w = Math.Max(1, dlg.absPixelWidth);
            int h = Math.Max(1, dlg.absPixelHeight);
            double scale = Math.Min((double)w / ref_w, (double)h / ref_h);
            try
            {
                using (Bitmap bmp = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        circ._f12df_(g, new _s17_(bounds.Left, bounds.Top), scale, false, true, null);
                    }
                    bmp.SetResolution(dlg.res, dlg.res);
                    System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Tiff;
                    switch (dlg.format.ToUpperInvariant())
                    {
                        case "BMP": format = System.Drawing.Imaging.ImageFormat.Bmp; break;
                        case "PNG": format = System.Drawing.Imaging.ImageFormat.Png; break;
                        case "JPG":
                        case "JPEG": format = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                        case "GIF": format = System.Drawing.Imaging.ImageFormat.Gif; break;
                    }
                    bmp.Save(dlg.filename, format);
                }
            }
            catch
            {
                MessageBox.Show(dlg.filename + "\n" + _c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void _fb05_(object sender, EventArgs e)
        {
            string file_name = (string)((ToolStripMenuItem)sender).Tag;
            bool already_loaded;
            if (_fb80_(file_name, out already_loaded, true, true) != null && !already_loaded)
                _fb06_(file_name);
        }

        /// <summary>
        /// Puts the file at the top of the recently used files, at most _f99c_ of them.
        /// </summary>
        private void _fb06_(string file_name)
        {
            _fb07_(_f987_, file_name);
            _fb04_();
        }

        /// <summary>
        /// Puts the project file at the top of the recently used projects.
        /// </summary>
        private void _fb09_(string file_name)
        {
            _fb07_(_f988_, file_name);
        }

        private void _fb07_(string key_path, string file_name)
        {
            try
            {
                List<string> list = new List<string>();
                list.Add(Path.GetFullPath(file_name));
                string[] old_list = _fb03_(key_path);
                if (old_list != null)
                    foreach (string f in old_list)
                        if (list.Count < _f99c_ && !string.Equals(f, list[0], StringComparison.OrdinalIgnoreCase))
                            list.Add(f);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(key_path))
                {
                    for (int k = 1; k <= _f99c_; k++)
                    {
                        if (k <= list.Count) key.SetValue(_f984_ + k.ToString(), list[k - 1]);
                        else key.DeleteValue(_f984_ + k.ToString(), false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Status bar: main text and context text.
        /// </summary>
        public void _fb24_(string text)
        {
            _fd2f_.Text = text;
        }

        public string _fb25_(string text)
        {
            _fd30_.Text = text;
            statusStrip1.Update();
            return text;
        }

        #endregion

        #region edit

        /// <summary>
        /// Copies the selection of the active window to the clipboard.
        /// </summary>
        public void _f4c2_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                try
                {
                    _c5f_._c60_<FTComponent> sel = _fa75_._f9f_._f143c_();
                    if (sel != null && sel.Count > 0)
                        _fb5c_(sel, null, _fa75_._f9f_._f1190_, -1);
                }
                catch
                {
                }
            }
            _fa81_();
        }

        /// <summary>
        /// Pastes the components on the clipboard into the circuit of the active window.
        /// </summary>
        public void _f4c4_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null && !_fa75_._f9f_._f1199_)
            {
                try
                {
                    _c5f_ circ = _fa75_._f9f_;
                    _cf4_ reader = new _cf4_(_f4fd_);
                    if (reader._f1f38_())
                    {
                        _c5f_._c60_<FTComponent> comps = reader._f1f39_(circ._f1190_);
                        if (comps != null && comps.Count > 0)
                        {
                            // The pasted objects hang at the mouse, held at their top left corner;
                            // the click into the window names them, adds them and records the undo
                            // step (the window's release handler, with no source window = clipboard).
                            _s18_ bounds = _c5f_._f1290_(comps);
                            _f9ba_ = null;
                            _fa75_._ffb_(comps, new Point((int)(bounds.Left / circ._f1190_), (int)(bounds.Top / circ._f1190_)), circ._f1190_, true);
                            _fa75_.Focus();
                        }
                    }
                }
                catch
                {
                }
            }
            _fa81_();
        }

        /// <summary>
        /// Deletes the selection of the active window as the Delete key does.
        /// </summary>
        public void _f4c3_(object sender, EventArgs e)
        {
            if (_fa75_ != null)
                _fa75_._f2d2_(sender, new KeyEventArgs(Keys.Delete));
            _fa81_();
        }

        public void _f5ac_(object sender, EventArgs e)
        {
            _f4c2_(sender, e);
            _f4c3_(sender, e);
        }

        private void _f5ad_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                _fa75_.SelectAll();
                _ffe_(_fa75_._f9f_, false);
            }
            _fa81_();
        }

        #endregion

        #region windows

        private void _fb22_(object sender, EventArgs e)
        {
            // Tabs rebuilt by the program do not activate a window.
            if (_f9b4_)
                return;
            try
            {
                if (_fd41_.SelectedTab != null)
                {
                    _c8_ wnd = _fa78_(_fd41_.SelectedTab.ToolTipText);
                    if (wnd != null && wnd != _fa75_)
                        wnd.Activate();
                }
            }
            catch
            {
            }
        }

        private void _fb14_(object sender, EventArgs e)
        {
            try
            {
                _f372_.Hide(menuStrip1);
            }
            catch
            {
            }
        }

        private void _fb11_(object sender, PopupEventArgs e)
        {
            e.ToolTipSize = new Size(_f99e_, _f99e_);
        }

        private void _fb12_(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawText();
            e.DrawBorder();
        }

        /// <summary>
        /// A side panel that changed its size by the user keeps the new width.
        /// </summary>
        private void _fb5b_(object sender, EventArgs e)
        {
            // A collapsed panel is hidden; the 1 px its window reports then is no width to keep.
            if (_fb4d_ || _fa5f_ == null || !((Control)sender).Visible)
                return;
            if (sender == _f4eb_ && _f4eb_.Width > 0)
                _fa5f_._fa23_ = _fac0_ = _f4eb_.Width;
            if (sender == _fd68_ && _fd68_.Width > 0)
                _fa5f_._fa24_ = _fac1_ = _fd68_.Width;
        }

        /// <summary>
        /// Docks a tool window into a side panel. Its tab button on that side is kept in Tag; the
        /// window stays hidden until its tab opens it.
        /// </summary>
        public void _fb20_(Form wnd, Panel panel)
        {
            ToolStripButton tab = null;
            if (panel == _f4eb_) tab = (wnd is _c46_) ? ProjectFilesTab1 : CompLibTab1;
            if (panel == _fd68_) tab = (wnd is _c46_) ? ProjectFilesTab2 : CompLibTab2;
            wnd.Hide();
            // Mono's MDI window manager of a child (the project window gets one, the library window
            // made its handle first) leaves handlers on the form that need the MDI parent; they
            // go before the form leaves it, or each later move or resize throws.
            object wm = typeof(Form).GetField("window_manager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(wnd);
            if (wm != null && wm.GetType().Name == "MdiWindowManager")
                foreach (string ev in new[] { "SizeChanged", "LocationChanged", "VisibleChanged", "TextChanged" })
                    typeof(Control).GetEvent(ev).RemoveEventHandler(wnd, Delegate.CreateDelegate(typeof(EventHandler), wm, "Form" + ev + "Handler"));
            wnd.MdiParent = null;
            wnd.FormBorderStyle = FormBorderStyle.None;
            wnd.TopLevel = false;
            wnd.Dock = DockStyle.Fill;
            wnd.Tag = tab;
            // _fa81_ keeps the tabs of the side panels after this
            tab.Visible = true;
            if (wnd.Parent != panel)
                panel.Controls.Add(wnd);
            if (panel == _f4eb_) _fd3d_.Show();
            if (panel == _fd68_) _fd6a_.Show();
            _fb21_(wnd, panel);
        }

        /// <summary>
        /// Aligns a docked tool window with its panel.
        /// </summary>
        public void _fb21_(Form wnd, Panel panel)
        {
            wnd.Location = new Point(0, 0);
            wnd.Size = panel.ClientSize;
            wnd.BringToFront();
        }

        /// <summary>
        /// Mouse wheel input goes to the drawing window or the library window under the mouse, or
        /// else to the active drawing window.
        /// </summary>
        public void _fb1f_(MouseEventArgs e)
        {
            try
            {
                Point p = Cursor.Position;
                _c8_ wnd = _fa76_(p);
                if (wnd != null)
                {
                    wnd.DrawPanel._f10d_(e);
                    return;
                }
                _cf_ lib = _fa7c_(p);
                if (lib != null)
                {
                    lib._f10d_(e);
                    return;
                }
                if (_fa75_ != null)
                    _fa75_.DrawPanel._f10d_(e);
            }
            catch
            {
            }
        }

        private void _fc70_(object sender, EventArgs e)
        {
            _c81_._f14b6_(this, 0);
        }

        private void _fc84_(object sender, EventArgs e)
        {
            MessageBox.Show(_f8ec_ + "\n" + _f8ed_, _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
