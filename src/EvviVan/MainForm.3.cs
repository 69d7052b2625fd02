using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace EvviVan
{
    public partial class MainForm : Form
    {
        // ------------------------------------------------------------
        // xQUATEREX symbol database
        // ------------------------------------------------------------

        public System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> ReadQuaterexDb(string lang, string dest_path)
        {
            System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> dbSymbols = null;

            GalriVia.SymbolDatabase DbTool = new GalriVia.SymbolDatabase(null);
            DbTool.Caption = AppTitle;
            DbTool.Icon = AppIcon;
            Microsoft.Win32.RegistryKey rk = GalriVia.RegistryHelper.OpenSubKey("SOFTWARE\\Zallevia\\xQUATEREX\\App");
            if (rk != null)
            {
                string quaterex_install_path = (string)rk.GetValue("BinDirectory", "");
                rk.Close();
                string app_data_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string cache_folder = System.IO.Path.Combine(app_data_folder, "Zallevia" + System.IO.Path.DirectorySeparatorChar.ToString() + "FTCache");
                if (dest_path != null) cache_folder = dest_path;
                string db_path1 = System.IO.Path.Combine(GalriVia.AppResources.DATA_PATH, "xdki_" + lang + ".db");
                            // A bundled database whose version is at least ModelVersion wins
                            // outright; the flag stops the cache rebuild below and the fallback at
                            // the end then reads the bundled file.
                            if (string.Compare(ModelVersion, DbTool.ReadVersion(db_path1)) <= 0) { dbSymbols = null; use_installed_db = true; break; }
                        if (System.IO.File.Exists(db_path3) && string.Compare(DbTool.ReadVersion(db_path2), ModelVersion) < 0) dbSymbols = null;
                        else
                        {
                            try
                            {
                                dbSymbols = DbTool.Read(db_path2, true, true, null);
                            MessageBox.Show(cache_folder + "\n" + GalriVia.AppResources.UI("~MessageFailedToSaveFile"), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    try
                    {
                        GalriVia.XmlSymbolSource XmlSource = new GalriVia.XmlSymbolSource();
                        dbSymbols = XmlSource.MakeXmlDb(lang, Config.DataVersion);
                        if (dbSymbols != null)
                        {
                            bool need_update_0 = false;
                            foreach (GalriVia.SymbolDatabase.SymbolEntry s2 in dbSymbols)
                                if (s2.sym != null && s2.sym.Length > 0) { need_update_0 = s2.sym.Length > 24; break; }
                            if (need_update_0)
                            {
                                System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> old_symbols = DbTool.Read(System.IO.Path.Combine(GalriVia.AppResources.DATA_PATH, "xdki_" + lang + ".db"), true, false, null);
                                System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>(old_symbols.Count);
                                // The first entry per guid wins; later duplicates are ignored.
                                foreach (GalriVia.SymbolDatabase.SymbolEntry s2 in old_symbols)
                                    if (s2.sym != null && s2.sym.Length > 0 && !d.ContainsKey(s2.guid)) d.Add(s2.guid, s2.sym);
                                foreach (GalriVia.SymbolDatabase.SymbolEntry s2 in dbSymbols)
                                    if (s2.sym != null && d.ContainsKey(s2.guid)) s2.sym = d[s2.guid];
                            }

                            DbTool.Save(dbSymbols, ModelVersion, db_path2);
                dbSymbols = DbTool.Read(System.IO.Path.Combine(GalriVia.AppResources.DATA_PATH, "xdki_" + lang + ".db"), true, false, null);


            // Try to update line colors

            System.Collections.Hashtable dict_syms = null;

            try
            {
                GalriVia.XmlSymbolSource XmlSource = new GalriVia.XmlSymbolSource();
                System.Collections.ArrayList user_line_colors = XmlSource.ReadLineColors();
                if (user_line_colors != null && user_line_colors.Count > 0)
                {
                    // The lookup is built lazily and shared with the user colour step below, so it
                    // is built at most once.
                    if (dict_syms == null)
                    {
                        dict_syms = new System.Collections.Hashtable(dbSymbols.Count);
                        // Duplicate guids are logged and only the first entry receives colours.
                        foreach (GalriVia.SymbolDatabase.SymbolEntry s in dbSymbols)
                            if (!dict_syms.ContainsKey(s.guid)) dict_syms.Add(s.guid, s);
                            else
                                GalriVia.Log.Error("_fafe_.ContainsKey(_f75b_._f1ed6_)");
                    }
                    foreach (GalriVia.SymbolDatabase.SymbolEntry.LineColor a in user_line_colors)
                        if (dict_syms.ContainsKey(a.guid))
                        {
                            GalriVia.SymbolDatabase.SymbolEntry l = (GalriVia.SymbolDatabase.SymbolEntry)dict_syms[a.guid];
                            if (l != null)
                            {
                                if (l.lcs == null) l.lcs = new System.Collections.ArrayList();
                                // Line colours are appended, so an entry may collect several.
                                l.lcs.Add(a);
                            }
                            else
                                GalriVia.Log.Error("_f75b_ == null");
                        }
                }
            }
            catch
            {
            }

            // Try to update user colors

            try
            {
                GalriVia.XmlSymbolSource XmlSource = new GalriVia.XmlSymbolSource();
                System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> user_colors = XmlSource.ReadUserLineColors(lang);
                if (user_colors != null && user_colors.Count > 0)
                {
                    if (dict_syms == null)
                    {
                        dict_syms = new System.Collections.Hashtable(dbSymbols.Count);
                        foreach (GalriVia.SymbolDatabase.SymbolEntry s in dbSymbols)
                            if (!dict_syms.ContainsKey(s.guid)) dict_syms.Add(s.guid, s);
                            else
                                GalriVia.Log.Error("_fafe_.ContainsKey(_f75b_._f1ed6_)");
                    }
                    foreach (GalriVia.SymbolDatabase.SymbolEntry u in user_colors)
                        if (dict_syms.ContainsKey(u.guid))
                        {
                            GalriVia.SymbolDatabase.SymbolEntry l = (GalriVia.SymbolDatabase.SymbolEntry)dict_syms[u.guid];
                            if (l != null)
                            {
                                // User colours replace the database values field by field rather
                                // than being merged.
                                l.color = u.color;
                                l.bg_color = u.bg_color;
                                l.color_mode = u.color_mode;
                                l.color_s = u.color_s;
                                l.bg_color_s = u.bg_color_s;
                                l.info_id_s = u.info_id_s;
                            }
                            else
                                GalriVia.Log.Error("_f75b_ == null");
                        }
                }
            }
            catch
            {
            }
            return dbSymbols;
        }

        // ------------------------------------------------------------
        // Recent files menu popup
        // ------------------------------------------------------------

        private void RecentFileMenuItem_MouseEnter(object sender, System.EventArgs e)
        {
            string s = (string)((ToolStripMenuItem)sender).Tag;
            thumbnailToolTip.Tag = s;
            Rectangle r = ((ToolStripMenuItem)sender).Owner.DisplayRectangle;
            // Places the tooltip one tooltip width to the left of the dropdown, at the cursor
            // height, in menuStrip1 coordinates.
            Point pt = new Point(-ToolTipWidth, r.Y);
            pt = ((ToolStripMenuItem)sender).Owner.PointToScreen(pt);
            pt.Y = Cursor.Position.Y;
            pt = menuStrip1.PointToClient(pt);
            // The location is stored so the tooltip can be shown again at the same place once the
            // thumbnail is ready.
            thumbnailToolTip.Show(AppTitle, menuStrip1, thumbnailToolTipLocation = pt);
        }

        // ------------------------------------------------------------
        // Recent files
        // ------------------------------------------------------------

        private string[] ReadRecentFiles()
        {
            Microsoft.Win32.RegistryKey key = GalriVia.RegistryHelper.OpenSubKey(SettingsKeyPath);
            if (key != null)
            {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                // Values are numbered from 1 to RecentMax; empty or missing slots are skipped, so
                // the list closes up gaps.
                for (int k = 1; k <= RecentMax; ++k)
                {
                    string s = (string)key.GetValue(RecentFileValueName + k.ToString());
                    if (s != null && s.Length > 0) list.Add(s);
                }
                key.Close();
                // An empty list returns null rather than an empty array.
                if (list.Count > 0) return (string[])list.ToArray(typeof(string));
            }
            return null;
        }
        private void UpdateRecentFilesMenu()
        {
            string[] recent_list = ReadRecentFiles();
            MenuItemRecentlyUsed.DropDownItems.Clear();
            if (recent_list != null && recent_list.Length > 0)
            {
                System.Collections.Generic.List<ToolStripItem> arr = new System.Collections.Generic.List<ToolStripItem>(recent_list.Length);
                for (int i = 0; i < recent_list.Length; ++i)
                {
                    // Caps the menu at RecentMax even if more entries are returned.
                    if (i >= RecentMax) break;
                    try
                    {
                        ToolStripMenuItem m = new ToolStripMenuItem();
                        m.Text = Path.GetFileName(recent_list[i]);
                        m.ToolTipText = recent_list[i];
                        m.Tag = recent_list[i];
                        m.Click += new System.EventHandler(RecentFileMenuItem_Click);
                        m.MouseLeave += new System.EventHandler(MenuItem_MouseLeave);
                        m.MouseEnter += new System.EventHandler(RecentFileMenuItem_MouseEnter);
                        arr.Add(m);
                    }
                    catch
                    {
                    }
                }
                // Adding all items at once after the loop avoids re-laying out the dropdown per
                // item.
                MenuItemRecentlyUsed.DropDownItems.AddRange(arr.ToArray());
                MenuItemRecentlyUsed.Enabled = true;
            }
            else MenuItemRecentlyUsed.Enabled = false;
        }

        // ------------------------------------------------------------
        // Opens recent files
        // ------------------------------------------------------------

        private bool AddRecentFile(string filename) { return true; } 
        private void RecentFileMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string s = (string)((ToolStripMenuItem)sender).Tag;
                bool r;
                OpenFile(s, out r, true, true);
                AddRecentFile(s);
            }
            catch
            {
            }
        }

        private string[] GetExtraFiles() { return null; } 
        private bool OpenExtraFile(string filename) { return true; } 

        // ------------------------------------------------------------
        // Thumbnails in Windows menu
        // ------------------------------------------------------------

        private void ThumbnailWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            thumbnailBitmap = null;
            System.ComponentModel.BackgroundWorker w = sender as System.ComponentModel.BackgroundWorker;
            try
            {
                // thumbnailSource is a file path for recent files and a Sketch copy for open
                // windows.
                if (thumbnailSource is string)
                {
                    string filename = (string)thumbnailSource;
                    GalriVia.SymbolDatabase frw = new GalriVia.SymbolDatabase(Library);
                    // 157 pixels fits inside the tooltip drawn with a 1 pixel border.
                    e.Result = frw.MakeThumbnail(filename, null, 157, 157, false, w);
                }
                else if (thumbnailSource is GalriVia.Sketch)
                {
                    GalriVia.Sketch sk = (GalriVia.Sketch)thumbnailSource;
                    if (sk != null)
                        e.Result = sk.Make(null, 157, 157, 0, false, 0, w);
                }
            }
            catch
            {
            }
            // Reporting cancellation lets the completion handler restart for a newer source.
            if (w.CancellationPending) e.Cancel = true;
        }

        private void ThumbnailWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled run restarts for the current source unless the menu has closed, which
            // sets thumbnailSource to null.
            if (e.Cancelled) { if (thumbnailSource == null) return; thumbnailWorker.RunWorkerAsync(); return; }
            if (e.Error != null) { thumbnailBitmap = null; thumbnailSource = null; return; }
            // Bring back the tooltip
            try
            {
                if (e.Result != null)
                {
                    thumbnailBitmap = (Bitmap)e.Result;
                    // Showing the tooltip again triggers Draw, which now finds the bitmap ready.
                    thumbnailToolTip.Show(AppTitle, menuStrip1, thumbnailToolTipLocation);
                }
            }
            catch
            {
            }
        }

        private void ThumbnailToolTip_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            try
            {
                e.ToolTipSize = new Size(ToolTipWidth, ToolTipWidth);
            }
            catch
            {
            }
        }
        private void ThumbnailToolTip_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            Graphics gr = e.Graphics;
            try
            {
                // Reference comparison: a new Tag object from hovering another item starts a new
                // thumbnail.
                if (thumbnailBitmap == null || thumbnailToolTip.Tag != thumbnailSource)
                {
                    thumbnailSource = thumbnailToolTip.Tag;
                    thumbnailBitmap = null;
                    // While a run is busy it is only cancelled; its completion handler starts the
                    // run for the new source.
                    if (thumbnailWorker.IsBusy || thumbnailWorker.CancellationPending) { thumbnailWorker.CancelAsync(); gr.Clear(Color.FromKnownColor(KnownColor.Control)); e.DrawBorder(); return; }
                    gr.Clear(Color.FromKnownColor(KnownColor.Control));
                    thumbnailWorker.RunWorkerAsync();
                }
                else
                {
                    // White becomes transparent so the thumbnail blends with the control
                    // background.
                    thumbnailBitmap.MakeTransparent(Color.White);
                    gr.DrawImage(thumbnailBitmap, 1, 1);
                }
            }
            catch { gr.Clear(Color.FromKnownColor(KnownColor.Control)); }
            e.DrawBorder();
        }

        private void MenuItem_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                thumbnailToolTip.Hide(menuStrip1);
            }
            catch
            {
            }
        }
        private void Menu_DropDownClosed(object sender, System.EventArgs e)
        {
            // Clearing the source first stops a cancelled run from restarting after the menu has
            // closed.
            thumbnailSource = null;
            thumbnailBitmap = null;
            try
            {
                if (thumbnailWorker.IsBusy || thumbnailWorker.CancellationPending) thumbnailWorker.CancelAsync();
                thumbnailToolTip.Hide(menuStrip1);
            }
            catch
            {
            }
        }

        private void WindowMenuItem_MouseEnter(object sender, System.EventArgs e)
        {
            try
            {
                DrawingWindow kid = (DrawingWindow)((ToolStripMenuItem)sender).Tag;
                // The document is cloned between BeginPreview and EndPreview so the worker draws a
                // copy, not the live document.
                kid.Document.BeginPreview();
                GalriVia.Sketch sketch = new GalriVia.Sketch(Library);
                sketch.Objects = kid.Document.Clone(true, true, true);
                sketch.Layers = (GalriVia.Sketch.Layer[])(kid.Document.Layers.Clone());
                thumbnailToolTip.Tag = sketch;
                kid.Document.EndPreview();
                Rectangle r = ((ToolStripMenuItem)sender).Owner.DisplayRectangle;
                Point pt = new Point(-ToolTipWidth, r.Y);
                pt = ((ToolStripMenuItem)sender).Owner.PointToScreen(pt);
                pt.Y = Cursor.Position.Y;
                pt = menuStrip1.PointToClient(pt);
                thumbnailToolTip.Show(AppTitle, menuStrip1, thumbnailToolTipLocation = pt);
            }
            catch
            {
            }
        }

        // ------------------------------------------------------------
        // Window menu - list of open drawings
        // ------------------------------------------------------------

        public void UpdateWindowMenu()
        {
            try
            {
                System.Collections.ArrayList l = new System.Collections.ArrayList();
                // Drawing items are collected first because items cannot be removed while the
                // collection is enumerated.
                foreach (ToolStripItem m in MenuItemWindow.DropDownItems)
                    if (m.Tag != null && m.Tag is DrawingWindow) l.Add(m);
                foreach (ToolStripItem m in l)
                    MenuItemWindow.DropDownItems.Remove(m);
                if (DrawingWindows != null && DrawingWindows.Count > 0)
                {
                    MenuItemInternal.Visible = true;
                    ToolStripItem[] arr = new ToolStripItem[DrawingWindows.Count];
                    for (int i = 0; i < DrawingWindows.Count; ++i)
                    {
                        // Slots past WindowMenuMax stay null in arr.
                        if (i >= WindowMenuMax) break;
                        ToolStripMenuItem menuitem = new ToolStripMenuItem();
                        DrawingWindow kid = (DrawingWindow)DrawingWindows[i];
                        menuitem.Text = kid.Text;
                        menuitem.ToolTipText = kid.Document.file_name;
                        menuitem.Tag = kid;
                        menuitem.Click += new System.EventHandler(WindowMenuItem_Click);
                        menuitem.MouseLeave += new System.EventHandler(MenuItem_MouseLeave);
                        menuitem.MouseEnter += new System.EventHandler(WindowMenuItem_MouseEnter);
                        arr[i] = menuitem;
                        if (kid == ActiveDrawing) menuitem.Checked = true;
                    }
                    MenuItemWindow.DropDownItems.AddRange(arr);
                }
                else MenuItemInternal.Visible = false;
            }
            catch
            {
            }
        }
        private void WindowMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                thumbnailToolTip.Hide(menuStrip1);
                DrawingWindow kid = (DrawingWindow)((ToolStripMenuItem)sender).Tag;
                // The window may have closed since the menu was built.
                if (kid != null && DrawingWindows.Contains(kid)) kid.BringToFront();
            }
            catch
            {
            }
        }

        // ------------------------------------------------------------
        // Comments
        // ------------------------------------------------------------

        public GalriVia.SymbolDatabase.CommentSource[] GetComments(string comment_file, string lang, out int index)
        {
            // Index 0 is the language database itself; index is left at 0 when no comment file
            // matches.
            index = 0;
            System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> symbols;
            GalriVia.SymbolDatabase.CommentSource[] comments;
            try
            {
                // Lower case
                if (comment_file != null) comment_file = comment_file.ToLowerInvariant();
                symbols = null;
                if (!LoadLanguageDb(lang)) return null;
                System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> symbols_0 = (System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry>)SymbolDbs[lang];
                System.Collections.Generic.List<GalriVia.SymbolDatabase.CommentSource> comments_arr = new System.Collections.Generic.List<GalriVia.SymbolDatabase.CommentSource>(Options.comment_files.Count + 1);
                comments_arr.Add(new GalriVia.SymbolDatabase.CommentSource(null, symbols_0));
                int i = 1;
                foreach (string file_name in Options.comment_files)
                {
                    try
                    {
                        // Lower case
                        if (comment_file == file_name.ToLowerInvariant() || (!File.Exists(comment_file) && comment_file == Path.GetFileNameWithoutExtension(file_name).ToLowerInvariant()))
                        {
                            index = i;
                            // Only the matching file is loaded; the others are listed with null
                            // symbols.
                            symbols = LoadCustomDb(file_name, null);
                            comments_arr.Add(new GalriVia.SymbolDatabase.CommentSource(file_name, symbols));
                        }
                        else
                            comments_arr.Add(new GalriVia.SymbolDatabase.CommentSource(file_name, null));
                        // Not reached when an entry throws, so a failed entry shifts the index of
                        // later ones.
                        i++;
                    }
                    catch
                    {
                    }
                }

                comments = comments_arr.ToArray();
            }
            catch
            {
                return null;
            }
            return comments;
        }
        private void MenuItemComments_Click(object sender, System.EventArgs e)
        {
        }

        public System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> LoadCustomDb(string file_name, System.ComponentModel.BackgroundWorker w)
        {
            System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry> symbols = null;

            try
            {
                if (file_name != null)
                {
                    if (File.Exists(file_name))
                    {
                        string xml_db_file = Path.ChangeExtension(file_name, ".db");
                        // The .db cache is used only if it is newer than the XML file.
                        if (File.Exists(xml_db_file))
                            if (File.GetLastWriteTime(file_name).CompareTo(File.GetLastWriteTime(xml_db_file)) < 0)
                            {
                                try
                                {
                                    GalriVia.SymbolDatabase DbTool = new GalriVia.SymbolDatabase(null);
                                    symbols = DbTool.Read(xml_db_file, false, false, w);
                                }
                                catch
                                {
                                }
                            }
                        if (symbols == null)
                        {
                            try
                            {
                                DataSet dset = new DataSet();
                                XmlReaderSettings xml_settings = new XmlReaderSettings();
                                // DTDs are ignored and no resolver is set, so the XML cannot pull
                                // in external content.
                                xml_settings.DtdProcessing = DtdProcessing.Ignore;
                                xml_settings.XmlResolver = null;
                                using (FileStream xml_stream = File.OpenRead(file_name))
                                using (XmlReader xml_reader = XmlReader.Create(xml_stream, xml_settings))
                                    dset.ReadXml(xml_reader, System.Data.XmlReadMode.Auto);
                                DataTable dt = dset.Tables["~Products"];
                                symbols = new System.Collections.Generic.List<GalriVia.SymbolDatabase.SymbolEntry>(dt.Rows.Count);
                                foreach (DataRow row in dt.Rows)
                                {
                                    GalriVia.SymbolDatabase.SymbolEntry dbi = new GalriVia.SymbolDatabase.SymbolEntry();
                                    dbi.Init();
                                    System.Collections.Generic.List<string[]> attribs = new System.Collections.Generic.List<string[]>(dt.Columns.Count);
                                    foreach (DataColumn col in dt.Columns) 
                                    {
                                        try
                                        {
                                            int i = col.Ordinal;
                                            if (col.ColumnName == GalriVia.ColumnNames.UserAttributeName)
                                                dbi.guid = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.PartName)
                                                dbi.sym = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.InfoId)
                                                dbi.info_id = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.Section)
                                            {
                                                // A Section column gives a single line colour entry
                                                // holding the raw value.
                                                dbi.lcs = new System.Collections.ArrayList(1);
                                                var lc = new GalriVia.SymbolDatabase.SymbolEntry.LineColor();
                                                lc.value = row.ItemArray[i].ToString();
                                                dbi.lcs.Add(lc);
                                            }
                                            else if (col.ColumnName == GalriVia.ColumnNames.Description)
                                                dbi.type = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.ShortId)
                                                dbi.short_id = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.Dwg)
                                                dbi.dwg = row.ItemArray[i].ToString();
                                            else if (col.ColumnName == GalriVia.ColumnNames.Edition)
                                            {
                                                string svalue = row.ItemArray[i].ToString();
                                                double dvalue;
                                                // An Edition that does not parse as a number is kept
                                                // as a plain attribute instead.
                                                if (double.TryParse(svalue, out dvalue)) dbi.edition = dvalue;
                                                else attribs.Add(new string[] { col.ColumnName, row.ItemArray[i].ToString() } );
                                            }
                                            else attribs.Add(new string[] { col.ColumnName, row.ItemArray[i].ToString() });
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // Rows without a guid are dropped.
                                    if (dbi.guid != null && dbi.guid.Length > 0) 
                                    {
                                        symbols.Add(dbi);
                                        dbi.user_attribs = attribs;
                                    }
                                }
                                try
                                {
                                    GalriVia.SymbolDatabase DbTool = new GalriVia.SymbolDatabase(null);
                                    DbTool.Caption = AppTitle;
                                    DbTool.Icon = AppIcon;
                                    // The cache is saved without a version; a save failure is
                                    // ignored and the XML is parsed again next time.
                                    DbTool.Save(symbols, null, xml_db_file);
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                                MessageBox.Show(file_name);
                                symbols = null;
                            }
                        }
                        if (symbols != null)
                        {
                            string comment_file_name = Path.GetFileNameWithoutExtension(file_name);
                            // Each entry is tagged with the file's base name, both on a fresh
                            // parse and on a cache read.
                            foreach (GalriVia.SymbolDatabase.SymbolEntry s in symbols) s.tag = comment_file_name;
                        }

                    }
                }
            }
            catch
            {
                symbols = null;
            }

            return symbols;
        }

        private void SaveBitmapWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker w = sender as System.ComponentModel.BackgroundWorker;
            object[] args = (object[])e.Argument;
            string filename = (string)args[0];
            string sformat = (string)args[1];
            Bitmap bmp = (Bitmap)args[2];
            int bitsppixel = (int)(args[3]);
            try
            {
                if (bmp != null)
                {
                    // Below 16 bits per pixel the image is reduced to a palette format first; on
                    // failure the original is saved.
                    if (bitsppixel < 16)
                    {
                        try
                        {
                            Bitmap actual = GalriVia.ImageTools.ConvertTo8bppFormat(bmp, bitsppixel);
                            if (actual != null && actual != bmp)
                            {
                                actual.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                                // The source bitmap is disposed once replaced, so the result
                                // passed on is the only one left to dispose.
                                bmp.Dispose();
                                bmp = actual;
                            }
                        }
                        catch
                        {
                            GalriVia.Log.Error("ConvertTo8bppFormat");
                        }
                    }
                    // A save failure disposes the bitmap and returns null, so an error is shown.
                    if (!w.CancellationPending)
                        if (sformat == "BMP") bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Bmp); else
                            if (sformat == "GIF") bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Gif); else
                                if (sformat == "PNG") bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png); else
                                    if (sformat == "TIF") bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Tiff); else
                                        if (sformat == "JPG") bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch
            {
                if (bmp != null) bmp.Dispose();
                bmp = null;
            }
            e.Result = bmp;
        }
        private void SaveBitmapWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Bitmap bmp = (Bitmap)e.Result;
            // A null result means no bitmap was given or saving failed; the dialog then stays open.
            if (bmp != null) bmp.Dispose(); else { MessageBox.Show(GalriVia.AppResources.UI("~MessageFailedToSaveFile"), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // A cancelled save leaves the dialog open.
            if (e.Cancelled) return;
            // Close window
            if (saveBitmapDialog != null) { saveBitmapDialog.DialogResult = System.Windows.Forms.DialogResult.OK; saveBitmapDialog.Close(); }
        }

        // -------------------------------------------------
        // Mouse wheel - pass event to relevant drawing
        // -------------------------------------------------

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ForwardMouseWheel(e);
        }
        public void ForwardMouseWheel(MouseEventArgs e)
        {
            // Tool windows under the cursor take the wheel before any drawing.
            ComponentLibraryWindow dialog_under_cursor = FindToolWindowAt(Cursor.Position);
            if (dialog_under_cursor != null)
            {
                dialog_under_cursor.HandleMouseWheel(e);
                return;
            }

            DrawingWindow ch = FindDrawingAt(Cursor.Position);
            if (ch != null) ch.HandleMouseWheel(e);
        }

        // -------------------------------------------------
        // Docked windows
        // -------------------------------------------------

        public void DockWindow(Form wnd, Panel panel)
        {
            wnd.Parent = panel;
            wnd.Dock = System.Windows.Forms.DockStyle.Fill;
            // Setting Parent normally adds the control already; the check avoids a second add.
            if (!panel.Controls.Contains(wnd)) panel.Controls.Add(wnd);
            wnd.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            if (panel == LeftDockPanel) panel.Width = LeftDockWidth;
            if (panel == RightDockPanel) panel.Width = RightDockWidth;
            wnd.Width = panel.Width;
            panel.Visible = true;
            if (panel == LeftDockPanel) CompLibTab1.Checked = wnd is ComponentLibraryWindow;
            if (panel == RightDockPanel) CompLibTab2.Checked = wnd is ComponentLibraryWindow;
            if (wnd is ComponentLibraryWindow)
            {
                if (panel == LeftDockPanel)
                {
                    CompLibTab1.Enabled = CompLibTab1.Visible = CompLibTabPanel1.Visible = true;
                    wnd.Tag = CompLibTab1;
                    Config.CompLibDockedLeft = true;
                }
                if (panel == RightDockPanel)
                {
                    CompLibTab2.Enabled = CompLibTab2.Visible = CompLibTabPanel2.Visible = true;
                    wnd.Tag = CompLibTab2;
                    Config.CompLibDockedRight = true;
                }
            }
            if (panel == LeftDockPanel) ProjectFilesTab1.Checked = wnd is ProjectFilesWindow;
            if (panel == RightDockPanel) ProjectFilesTab2.Checked = wnd is ProjectFilesWindow;
            if (wnd is ProjectFilesWindow)
            {
                if (panel == LeftDockPanel)
                {
                    ProjectFilesTab1.Enabled = ProjectFilesTab1.Visible = ProjectFilesTabPanel1.Visible = true;
                    wnd.Tag = ProjectFilesTab1;
                    Config.ProjectFilesDockedLeft = true;
                }
                if (panel == RightDockPanel)
                {
                    ProjectFilesTab2.Enabled = ProjectFilesTab2.Visible = ProjectFilesTabPanel2.Visible = true;
                    wnd.Tag = ProjectFilesTab2;
                    Config.ProjectFilesDockedRight = true;
                }
            }
            // A panel shows one window at a time.
            foreach (Form c in panel.Controls)
                if (c != wnd) c.Hide();
            wnd.Show();
            if (panel == LeftDockPanel) { LeftDockHost.Show(); LeftDockSplitter.Show(); }
            if (panel == RightDockPanel) { RightDockHost.Show(); RightDockSplitter.Show(); }

            UpdateLayout();
        }
        public void UndockWindow(Form wnd, Panel panel)
        {
            if (wnd.Parent == panel)
            {
                wnd.Parent = null;
                wnd.Tag = null;
                wnd.MdiParent = this;
                if (panel.Controls.Contains(wnd)) panel.Controls.Remove(wnd);
                if (panel == LeftDockPanel)
                {
                    if (wnd is ComponentLibraryWindow)
                    {
                        CompLibTab1.Enabled = false;
                        CompLibTab1.Checked = false;
                        // Undocking clears both sides, since the window can only be docked on one.
                        Config.CompLibDockedLeft = Config.CompLibDockedRight = false;
                    }
                    if (wnd is ProjectFilesWindow)
                    {
                        ProjectFilesTab1.Enabled = false;
                        ProjectFilesTab1.Checked = false;
                        Config.ProjectFilesDockedLeft = Config.ProjectFilesDockedRight = false;
                    }
                    // Another window still docked in the panel is shown; otherwise the dock host
                    // is hidden.
                    if (CompLibTab1.Enabled) DockWindow(CompLibWindow, panel);
                    else if (ProjectFilesTab1.Enabled) DockWindow(prj_wnd, panel);
                    else LeftDockHost.Hide();

                    if (wnd.WindowState != FormWindowState.Normal) wnd.WindowState = FormWindowState.Normal;

                    // The undocked window is placed just right of the panel it left.
                    wnd.Location = new Point(panel.Location.X + 1, wnd.Location.Y);
                }
                if (panel == RightDockPanel)
                {
                    if (wnd is ComponentLibraryWindow)
                    {
                        CompLibTab2.Enabled = false;
                        CompLibTab2.Checked = false;
                        Config.CompLibDockedLeft = Config.CompLibDockedRight = false;
                    }
                    if (wnd is ProjectFilesWindow)
                    {
                        ProjectFilesTab2.Enabled = false;
                        ProjectFilesTab2.Checked = false;
                        Config.ProjectFilesDockedLeft = Config.ProjectFilesDockedRight = false;
                    }
                    if (CompLibTab2.Enabled) DockWindow(CompLibWindow, panel);
                    else if (ProjectFilesTab2.Enabled) DockWindow(prj_wnd, panel);
                    else RightDockHost.Hide();

                    if (wnd.WindowState != FormWindowState.Normal) wnd.WindowState = FormWindowState.Normal;

                    // On the right, the window is moved left by the panel and the left dock
                    // widths.
                    wnd.Location = new Point(panel.Location.X - panel.Width - 1 - LeftDockPanel.Width, wnd.Location.Y);
                }
                UpdateDockPanels();
                wnd.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                if (wnd is ComponentLibraryWindow)
                {
                    // The new floating position and size are kept for the next start.
                    Config.CompLibLocation = wnd.Location;
                    Config.CompLibSize = wnd.Size;
                }
                if (wnd is ProjectFilesWindow)
                {
                    Config.ProjectFilesLocation = wnd.Location;
                    Config.ProjectFilesSize = wnd.Size;
                }
                wnd.Activate();
                wnd.BringToFront();
            }

            UpdateLayout();
        }

        // -------------------------------------------------
        // Multiple opened drawings -- multiple pages
        // -------------------------------------------------

        private void DrawingTabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Programmatic tab changes are ignored so rebuilding tabs does not activate a drawing.
            if (!updatingTabs)
            {
                try
                {
                    if (DrawingTabs.SelectedTab != null)
                    {
                        // Each tab's tooltip holds the drawing's file name, used as the lookup
                        // key.
                        string s = DrawingTabs.SelectedTab.ToolTipText;
                        DrawingWindow ch = FindDrawing(s);
                        if (ch != null && ch != ActiveDrawing) ch.Activate();
                    }
                }
                catch
                {
                }
            }
        }

        // -------------------------------------------------
        // Status bar, context names = pane names
        // -------------------------------------------------

        public string SetStatusText(string text)
        {
            return (StatusLabelMain.Text = text);
        }
        public string SetStatusContext(string text)
        {
            StatusLabelContext.Text = text;
            // Forces an immediate repaint so the context shows during long work.
            statusStrip1.Update();
            return text;
        }

        // -------------------------------------------------
        // Drag/drop onto main window
        // -------------------------------------------------


    }
}
