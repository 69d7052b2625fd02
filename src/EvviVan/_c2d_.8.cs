/*
 * Holds the main form's shared state and several of its features: the docked side panels, the
 * recent-files menu, loading the catalogue symbol list, and turning a parts list file into
 * components on a drawing. The side-panel tab handlers keep one tool window visible per panel,
 * either the component library window _f4fa_ or the project window prj_wnd, and size the panel
 * through _fb4e_. Hover handlers reopen a panel while no other tab there is checked. The catalogue
 * loader chooses between a bundled database, a cached copy and a rebuild from XML, then overlays
 * the user's colours. _fc28_ parses a file into _s6_ entries, and _fc31_ lays them out row by row
 * on a drawing window, asking _fc33_ for a separate text item per placed part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        #region fields

        // settings, libraries and tool windows
        public _c2e_ _fa5f_;
        /// <summary>
        /// Passed to every _cf4_ reader or writer and to new _c5f_ circuits built from component
        /// sets, as the clipboard and reload code does.
        /// </summary>
        public _cba_ _f4fd_;
        public FTDomainTools._c118_ _f9a0_;
        /// <summary>
        /// Project window: docked like the library window and refreshed with _fb83_(Project) after
        /// project changes.
        /// </summary>
        public _c46_ prj_wnd;
        /// <summary>
        /// Component library window; the parts placement asks it for symbols by name (_f49e_) and
        /// for library circuits (_f45a_).
        /// </summary>
        public _cf_ _f4fa_;
        private _c37_ _f9ad_;
        private ToolStrip[] _f9c1_;
        private int _f9ae_;
        private _c2f_ _fa64_;
        public _c31_ _fa68_;
        private WindowLayout _fa6d_;
        // symbol specifications read from domain-kb.xml
        public Dictionary<string, _ccd_> FTSymbolSpecs;

        // languages: program languages and product catalogue languages
        private _c5d_._sc_[] _fad1_;
        private string _fad0_;
        public _c5d_._sc_[] _f500_;
        private bool _f9bc_;
        private int _fc19_;

        // command line
        private string[] _fa70_;

        // progress and wait dialogs
        private _ce5_ _f3ea_;
        private _ce5_ _f9a3_;
        private _cee_ _f9a9_;
        private _cee_ _f9aa_;
        /// <summary>
        /// Wait box of the background drawing check; the worker's completion handler sets its
        /// DialogResult and closes it.
        /// </summary>
        private _cee_ _f9ac_;
        private object _f9af_ = new object();

        // background workers
        private BackgroundWorker _fa9c_;
        private BackgroundWorker _fa99_;
        private BackgroundWorker _fa98_;
        private BackgroundWorker _fa9a_;
        private BackgroundWorker _fa9b_;
        private BackgroundWorker _fb9a_;
        // the catalogue database is loaded in the background at once on a machine with two or
        // more processors
        private int _fac2_ = Environment.ProcessorCount;
        private int _fa97_;
        private bool _f9b2_;

        private _ce9_ _f3e7_;
        private bool _f9b4_;
        private bool _f9b3_;
        public bool _f9be_;
        private bool _f9bf_;
        private FTUpdateDLL.FTUpdater _f9a2_;

        // side panels
        private bool _fb4d_;
        private bool _fa5_;

        // drawing modes of the active window: scale, rotate and a third edit mode
        public bool _f9b7_;
        public bool _f9b8_;
        public bool _f9b9_;

        // drag and drop between windows
        public _c8_ _f9ba_;
        public bool _f9bb_;

        // printing
        private _c43_ _fbea_;
        private ArrayList _fbe6_;
        private _c5f_ _fbef_;
        public int _fbf1_;
        private int _fbf2_;
        private double _f162_;
        private _s17_ _fbe3_;
        private int _fbe4_;
        private int _fbe5_;

        // a bitmap opened as a circuit is placed at this point
        private const double _fe4_ = 0.0;

        #endregion

        #region nested types

        /// <summary>
        /// Work item of a background calculation: the window and circuit it came from, a clone of
        /// the components and the flags the calculation reports back.
        /// </summary>
        public struct _s5_
        {
            public _c8_ _fa9d_;
            public _c5f_ _fa9e_;
            public _c5f_._c60_<FTComponent> _f10_;
            public _c5f_._c61_[] Layers;
            public bool _faa6_;
            public bool _fa9f_;
            public bool _faa9_;
            public bool _fa38_;
            public bool _fa39_;
            public bool _faa7_;
            public bool _faa8_;
            public _c5f_._c6f_ _faa2_;
            public int _faa1_;
            public _c5f_._s10_ _faa5_;
            public bool _faaa_;
            public bool _faab_;
            public bool _faa0_;
            public string _faa3_;
            public string _faa4_;
            public bool _f53_;

            public void Clear()
            {
                // Assigning a fresh default value to this resets every field at once: references
                // become null, flags false and numbers zero.
                this = new _s5_();
            }
        }

        /// <summary>
        /// A shopping basket session: key, description, date (yyyymmdd) and its article lines.
        /// </summary>
        public struct _s7_
        {
            public string _fc6b_;
            public string descr;
            /// <summary>
            /// Date text in yyyymmdd form, the sort key used by _c35_.
            /// </summary>
            public string _fc6c_;
            public ArrayList lines;

            public override string ToString()
            {
                // A list control that shows the session displays this description.
                return descr;
            }
        }

        /// <summary>
        /// Sorts basket sessions newest first by their date.
        /// </summary>
        public class _c35_ : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                // The arguments are swapped (y before x) to sort in descending order. Equal-length
                // yyyymmdd strings compare digit by digit, so a later date sorts first; a null
                // date compares lowest and goes last.
                return string.Compare(((_s7_)y)._fc6c_, ((_s7_)x)._fc6c_);
            }
        }

        #endregion

        #region side panels
        /// <summary>
        /// Handler of the library tab in the left panel _f4eb_. Checking it unchecks the other two
        /// tabs, hides every other tool window docked there and opens the panel at its stored width
        /// _fac0_. Unchecking it collapses the panel to width 0 through _fb4e_.
        /// </summary>
        private void _fc3d_(object sender, EventArgs e)
        {
            if(CompLibTab1.Checked)
            {
                ProjectFilesTab1.Checked = false;
                DrawingToolsTab1.Checked = false;
                foreach(Form w in _f4eb_.Controls)
                {
                    if(w != _f4fa_)
                        w.Hide();
                }
                // A stored width of 0 becomes 1, so the panel and the window always get a positive
                // width to open with.
                _fac0_ = Math.Max(1, _fac0_);
                _f4fa_.Show();
                _f4fa_.Width = _fac0_;
                _fb4e_(_fac0_, _f4eb_);
            }
            else
            {
                try
                {
                    // The hover handler is detached so that resting the mouse on the unchecked tab
                    // no longer reopens the library panel. Removing a handler that is not attached
                    // does nothing.
                    CompLibTab1.MouseHover -= _fc3e_;
                }
                catch
                {
                }
                _fb4e_(0, _f4eb_);
            }
            // _fa81_ ends every tab handler, as it ends the circuit-page commands.
            _fa81_();
        }

        /// <summary>
        /// Hover preview: while neither other left tab is checked, the library window is shown
        /// alone and the panel opened to _fac0_. No tab's checked state changes.
        /// </summary>
        private void _fc3e_(object sender, EventArgs e)
        {
            if(!ProjectFilesTab1.Checked && !DrawingToolsTab1.Checked)
            {
                foreach(Form w in _f4eb_.Controls)
                {
                    if(w != _f4fa_)
                        w.Hide();
                }
                _f4fa_.Show();
                _fb4e_(_fac0_, _f4eb_);
            }
        }

        /// <summary>
        /// Removing before adding keeps exactly one subscription of _fc3e_. Without the removal,
        /// each call would add another one, and a single hover would run the preview several times.
        /// </summary>
        private void _fc3f_(object sender, EventArgs e)
        {
            try
            {
                CompLibTab1.MouseHover -= _fc3e_;
            }
            catch
            {
            }
            CompLibTab1.MouseHover += _fc3e_;
        }

        /// <summary>
        /// Same pattern as the library tab, for the project window in the left panel: checking
        /// unchecks the library and drawing-tools tabs and shows prj_wnd.
        /// </summary>
        private void _fc40_(object sender, EventArgs e)
        {
            if(ProjectFilesTab1.Checked)
            {
                CompLibTab1.Checked = false;
                DrawingToolsTab1.Checked = false;
                foreach(Form w in _f4eb_.Controls)
                {
                    if(w != prj_wnd)
                        w.Hide();
                }
                // Shares the width _fac0_ with the library tab, so both tool windows open the left
                // panel to the same width.
                _fac0_ = Math.Max(1, _fac0_);
                prj_wnd.Show();
                prj_wnd.Width = _fac0_;
                _fb4e_(_fac0_, _f4eb_);
            }
            else
            {
                try
                {
                    ProjectFilesTab1.MouseHover -= _fc41_;
                }
                catch
                {
                }
                _fb4e_(0, _f4eb_);
            }
            _fa81_();
        }

        /// <summary>
        /// Hover preview for the project tab, shown only while the library and drawing-tools tabs
        /// are unchecked.
        /// </summary>
        private void _fc41_(object sender, EventArgs e)
        {
            if(!CompLibTab1.Checked && !DrawingToolsTab1.Checked)
            {
                foreach(Form w in _f4eb_.Controls)
                {
                    if(w != prj_wnd)
                        w.Hide();
                }
                prj_wnd.Show();
                _fb4e_(_fac0_, _f4eb_);
            }
        }

        /// <summary>
        /// Attaches _fc41_ once, with the same remove-then-add pattern as _fc3f_.
        /// </summary>
        private void _fc42_(object sender, EventArgs e)
        {
            try
            {
                ProjectFilesTab1.MouseHover -= _fc41_;
            }
            catch
            {
            }
            ProjectFilesTab1.MouseHover += _fc41_;
        }

        /// <summary>
        /// The right panel _fd68_ has only the library and project tabs and keeps its own width
        /// _fac1_. Checking the library tab there unchecks the project tab.
        /// </summary>
        private void _fc43_(object sender, EventArgs e)
        {
            if(CompLibTab2.Checked)
            {
                ProjectFilesTab2.Checked = false;
                foreach(Form w in _fd68_.Controls)
                {
                    if(w != _f4fa_)
                        w.Hide();
                }
                // The same library window _f4fa_ can be docked in either panel; its width is taken
                // from the width stored for the panel it opens in.
                _fac1_ = Math.Max(1, _fac1_);
                _f4fa_.Show();
                _f4fa_.Width = _fac1_;
                _fb4e_(_fac1_, _fd68_);
            }
            else
            {
                try
                {
                    CompLibTab2.MouseHover -= _fc44_;
                }
                catch
                {
                }
                _fb4e_(0, _fd68_);
            }
            _fa81_();
        }

        /// <summary>
        /// Hover preview in the right panel, shown while the project tab there is unchecked.
        /// </summary>
        private void _fc44_(object sender, EventArgs e)
        {
            if(ProjectFilesTab2.Checked == false)
            {
                //close all tool forms but the component library window is to keep
                foreach(Form w in _fd68_.Controls)
                {
                    if(w != _f4fa_)
                        w.Hide();
                }
                _f4fa_.Show();
                _fb4e_(_fac1_, _fd68_);
            }
        }

        /// <summary>
        /// Remove-then-add keeps a single _fc44_ subscription.
        /// </summary>
        private void _fc45_(object sender, EventArgs e)
        {
            try
            {
                CompLibTab2.MouseHover -= _fc44_;
            }
            catch
            {
            }
            CompLibTab2.MouseHover += _fc44_;
        }

        /// <summary>
        /// Project tab of the right panel; unchecking it detaches _fc47_ and collapses the panel.
        /// </summary>
        private void _fc46_(object sender, EventArgs e)
        {
            if(ProjectFilesTab2.Checked)
            {
                CompLibTab2.Checked = false;
                foreach(Form w in _fd68_.Controls)
                {
                    if(w != prj_wnd)
                        w.Hide();
                }
                _fac1_ = Math.Max(1, _fac1_);
                prj_wnd.Show();
                prj_wnd.Width = _fac1_;
                _fb4e_(_fac1_, _fd68_);
            }
            else
            {
                try
                {
                    ProjectFilesTab2.MouseHover -= _fc47_;
                }
                catch
                {
                }
                _fb4e_(0, _fd68_);
            }
            _fa81_();
        }

        /// <summary>
        /// Right-panel hover preview of the project window, shown while the library tab is
        /// unchecked.
        /// </summary>
        private void _fc47_(object sender, EventArgs e)
        {
            if(CompLibTab2.Checked != true)
            {
                foreach(Form w in _fd68_.Controls)
                {
                    if(w != prj_wnd)
                        w.Hide();
                }
                prj_wnd.Show();
                _fb4e_(_fac1_, _fd68_);
            }
        }

        /// <summary>
        /// Keeps a single _fc47_ subscription.
        /// </summary>
        private void _fc48_(object sender, EventArgs e)
        {
            try
            {
                ProjectFilesTab2.MouseHover -= _fc47_;
            }
            catch
            {
            }
            ProjectFilesTab2.MouseHover += _fc47_;
        }

        /// <summary>
        /// Decides where a moved tool window goes, based on its Location. A window in the left
        /// panel that moved more than 5 to the right goes to _fb21_ with its panel; otherwise it
        /// goes back to _fb20_ with the left panel. In the right panel the test is more than 5 to
        /// the left. Both cases return before the position is saved.
        /// </summary>
        public void _fc49_(Form wnd)
        {
            Point p = wnd.Location;
            if(wnd.Parent == _f4eb_)
            {
                if(p.X > 5)
                {
                    _fb21_(wnd, (Panel)wnd.Parent);
                    return;
                }
                _fb20_(wnd, _f4eb_);
                return;
            }
            if(wnd.Parent == _fd68_)
            {
                if(p.X < -5)
                {
                    _fb21_(wnd, (Panel)wnd.Parent);
                    return;
                }
                _fb20_(wnd, _fd68_);
                return;
            }

            // For a window outside both panels: a window left of -5 goes to the left panel. One
            // whose right edge passes the right panel's X minus the left panel's width goes to the
            // right panel. Example: _fd68_ at X 900 and _f4eb_ 200 wide give a limit of 700; a
            // window at X 600 and 200 wide reaches 795, so it docks right.
            if(p.X < -5)
                _fb20_(wnd, _f4eb_);
            else if(p.X + wnd.Width - 5 > _fd68_.Location.X - _f4eb_.Width)
                _fb20_(wnd, _fd68_);
            else if(wnd.Parent is Panel)
                _fb21_(wnd, (Panel)wnd.Parent);

            // The location and size of the library window and of the project window are written to
            // the settings _fa5f_.
            if(wnd is _cf_)
            {
                _fa5f_._fa1c_ = wnd.Location;
                _fa5f_._fa1d_ = wnd.Size;
            }
            if(wnd is _c46_)
            {
                _fa5f_._fa21_ = wnd.Location;
                _fa5f_._fa22_ = wnd.Size;
            }
            // Invalidate followed by Update repaints the window at once instead of waiting for the
            // next paint message.
            wnd.Invalidate();
            wnd.Update();
        }
        #endregion

        #region recent files
        /// <summary>
        /// Reads the recent-file list stored under key_path below _cd8_. Returns null when the key
        /// is missing or every slot is empty, never an empty array.
        /// </summary>
        private string[] _fb03_(string key_path)
        {
            Microsoft.Win32.RegistryKey key = _cd8_.OpenSubKey(key_path);
            if (key != null)
            {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                // Values are numbered from 1 to _f99c_; empty or missing slots are skipped, so
                // the list closes up gaps.
                for (int k = 1; k <= _f99c_; ++k)
                {
                    string s = (string)key.GetValue(_f984_ + k.ToString());
                    if (s != null && s.Length > 0) list.Add(s);
                }
                key.Close();
                if (list.Count > 0) return (string[])list.ToArray(typeof(string));
            }
            return null;
        }
        /// <summary>
        /// Rebuilds the recent-files submenu _fd32_ from the list at _f987_. Each item shows the
        /// file name, holds the full path in its tooltip and Tag, and opens through _fb05_. With no
        /// entries the submenu is left empty and disabled.
        /// </summary>
        private void _fb04_()
        {
            string[] recent_list = _fb03_(_f987_);
            _fd32_.DropDownItems.Clear();
            if (recent_list != null && recent_list.Length > 0)
            {
                System.Collections.Generic.List<ToolStripItem> arr = new System.Collections.Generic.List<ToolStripItem>(recent_list.Length);
                for (int i = 0; i < recent_list.Length; ++i)
                {
                    // Caps the menu at _f99c_ even if more entries are returned.
                    if (i >= _f99c_) break;
                    try
                    {
                        // An entry whose menu item cannot be built is left out; the others still
                        // appear.
                        ToolStripMenuItem m = new ToolStripMenuItem();
                        m.Text = Path.GetFileName(recent_list[i]);
                        m.ToolTipText = recent_list[i];
                        m.Tag = recent_list[i];
                        m.Click += new System.EventHandler(_fb05_);
                        arr.Add(m);
                    }
                    catch
                    {
                    }
                }
                // All items are added in one AddRange call after the loop.
                _fd32_.DropDownItems.AddRange(arr.ToArray());
                _fd32_.Enabled = true;
            }
            else _fd32_.Enabled = false;
        }
        #endregion

        #region catalogue database

        /// <summary>
        /// Returns the catalogue symbol list for a language. It picks a bundled database, a cached
        /// copy or a fresh build from the XML source, and falls back to the bundled file whenever
        /// nothing else yields a list. It then overlays the user's line colours. dest_path, when
        /// given, replaces the default cache folder.
        /// </summary>
        public System.Collections.Generic.List<GalriVia._cf4_._cf8_> ReadQuaterexDb(string lang, string dest_path)
        {
            System.Collections.Generic.List<GalriVia._cf4_._cf8_> dbSymbols = null;

            GalriVia._cf4_ DbTool = new GalriVia._cf4_(null);
            DbTool._f1e47_ = _f8ec_;
            DbTool._f1e48_ = _f8ed_;
            // Without this registry key the cache logic is skipped entirely, and only the bundled
            // file is read at the end.
            Microsoft.Win32.RegistryKey rk = GalriVia._cd8_.OpenSubKey("SOFTWARE\\Zallevia\\xQUATEREX\\App");
            if (rk != null)
            {
                string quaterex_install_path = (string)rk.GetValue("BinDirectory", "");
                rk.Close();
                string app_data_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string cache_folder = System.IO.Path.Combine(app_data_folder, "Zallevia" + System.IO.Path.DirectorySeparatorChar.ToString() + "FTCache");
                if (dest_path != null) cache_folder = dest_path;
                // Three candidates: db_path1 is bundled with the program, db_path2 is the cached
                // copy, and db_path3 is the installed database, used here only for its existence
                // and timestamp.
                string db_path1 = System.IO.Path.Combine(GalriVia._c81_._f1151_, "xdki_" + lang + ".db");
                string db_path2 = System.IO.Path.Combine(cache_folder, "xdki_" + lang + ".db");
                string db_path3 = System.IO.Path.Combine(quaterex_install_path, @"data\tables\ado\QUATEREX3RUN_2K.mdb");
                bool use_installed_db = false;
                // do { } while (false) runs once and lets each break skip the remaining checks; a
                // break with dbSymbols null leads to a rebuild.
                do
                {
                    // Reading the bundled version may throw; the exception is ignored and the
                    // cache is tried next.
                    try
                    {
                        if (System.IO.File.Exists(db_path1))
                        {
                            // A bundled database whose version is at least _f8ed_ wins
                            // outright; the flag stops the cache rebuild below and the fallback at
                            // the end then reads the bundled file.
                            if (string.Compare(_f8ed_, DbTool._f1eff_(db_path1)) <= 0) { dbSymbols = null; use_installed_db = true; break; }
                        }
                    }
                    catch
                    {
                    }
                    if (System.IO.File.Exists(db_path2))
                    {
                        // The cache is rebuilt when it is older than the installed database or, on
                        // the next line, older than the bundled file.
                        if (System.IO.File.Exists(db_path3)) if (System.IO.File.GetLastWriteTime(db_path2).CompareTo(System.IO.File.GetLastWriteTime(db_path3)) < 0) { dbSymbols = null; break; }
                        if (System.IO.File.Exists(db_path1)) if (System.IO.File.GetLastWriteTime(db_path2).CompareTo(System.IO.File.GetLastWriteTime(db_path1)) < 0) { dbSymbols = null; break; }
                        // When an installed database is present, a cache whose version string
                        // compares below _f8ed_ is also rebuilt. Without one, the cache is read
                        // whatever its version.
                        if (System.IO.File.Exists(db_path3) && string.Compare(DbTool._f1eff_(db_path2), _f8ed_) < 0) dbSymbols = null;
                        else
                        {
                            try
                            {
                                // A cache that cannot be read leaves the list null, which also
                                // leads to a rebuild.
                                dbSymbols = DbTool._f1fb1_(db_path2, true, true, null);
                            }
                            catch
                            {
                                dbSymbols = null;
                            }
                        }
                    }
                } while (false);
                // Rebuilds only when the bundled file was not chosen, no list was read and the
                // application-data folder exists; dest_path does not change this test.
                if (!use_installed_db && dbSymbols == null && System.IO.Directory.Exists(app_data_folder))
                {

                    // A failed folder creation is reported but not fatal. If writing the cache
                    // then throws, the outer catch clears the list and the bundled file is read
                    // instead.
                    if (!System.IO.Directory.Exists(cache_folder))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(cache_folder);
                        }
                        catch
                        {
                            MessageBox.Show(cache_folder + "\n" + GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    try
                    {
                        GalriVia._c5d_ XmlSource = new GalriVia._c5d_();
                        // Builds the list from the XML source for this language, using a setting
                        // from _fa5f_.
                        dbSymbols = XmlSource.MakeXmlDb(lang, _fa5f_._f9d7_);
                        if (dbSymbols != null)
                        {
                            // Only the first entry with a non-empty sym decides. If that sym is
                            // longer than 24 characters, syms are replaced wherever the bundled
                            // file has one for the same _f1ed6_ key.
                            bool need_update_0 = false;
                            foreach (GalriVia._cf4_._cf8_ s2 in dbSymbols)
                                if (s2.sym != null && s2.sym.Length > 0) { need_update_0 = s2.sym.Length > 24; break; }
                            if (need_update_0)
                            {
                                System.Collections.Generic.List<GalriVia._cf4_._cf8_> old_symbols = DbTool._f1fb1_(System.IO.Path.Combine(GalriVia._c81_._f1151_, "xdki_" + lang + ".db"), true, false, null);
                                // The map keeps the first non-empty sym per key; entries without a
                                // match keep the rebuilt sym. If reading the bundled file throws,
                                // the catch below drops the whole rebuilt list.
                                System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>(old_symbols.Count);
                                foreach (GalriVia._cf4_._cf8_ s2 in old_symbols)
                                    if (s2.sym != null && s2.sym.Length > 0 && !d.ContainsKey(s2._f1ed6_)) d.Add(s2._f1ed6_, s2.sym);
                                foreach (GalriVia._cf4_._cf8_ s2 in dbSymbols)
                                    if (s2.sym != null && d.ContainsKey(s2._f1ed6_)) s2.sym = d[s2._f1ed6_];
                            }

                            // Writes the rebuilt list as the cache at db_path2, passing _f8ed_,
                            // the version string the checks above compare against.
                            DbTool._f1f03_(dbSymbols, _f8ed_, db_path2);

                            try
                            {
                                // The cache gets the later of the installed and bundled
                                // timestamps, or the bundled one when no installed database
                                // exists. On the next start, neither date check above then forces
                                // another rebuild. Failures here are ignored.
                                if (System.IO.File.Exists(db_path3) && System.IO.File.GetLastWriteTime(db_path1).CompareTo(System.IO.File.GetLastWriteTime(db_path3)) < 0)
                                    System.IO.File.SetLastWriteTime(db_path2, System.IO.File.GetLastWriteTime(db_path3));
                                else
                                    System.IO.File.SetLastWriteTime(db_path2, System.IO.File.GetLastWriteTime(db_path1));
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                        dbSymbols = null;
                    }
                }
            }

            // Fallback for every path that produced no list: the bundled file of the language.
            if (dbSymbols == null)
                dbSymbols = DbTool._f1fb1_(System.IO.Path.Combine(GalriVia._c81_._f1151_, "xdki_" + lang + ".db"), true, false, null);


            // dict_syms stays null until user colours exist, so the key index is built only when
            // needed.
            System.Collections.Hashtable dict_syms = null;

            // Try to update user colors

            try
            {
                // An exception anywhere in the colour overlay is swallowed; the list is returned
                // with the colours copied up to that point.
                GalriVia._c5d_ XmlSource = new GalriVia._c5d_();
                System.Collections.Generic.List<GalriVia._cf4_._cf8_> user_colors = XmlSource.ReadUserLineColors(lang);
                if (user_colors != null && user_colors.Count > 0)
                {
                    if (dict_syms == null)
                    {
                        // Indexes the list by _f1ed6_. On a duplicate key the first entry is kept
                        // and an error is logged.
                        dict_syms = new System.Collections.Hashtable(dbSymbols.Count);
                        foreach (GalriVia._cf4_._cf8_ s in dbSymbols)
                            if (!dict_syms.ContainsKey(s._f1ed6_)) dict_syms.Add(s._f1ed6_, s);
                            else
                                GalriVia._cd5_.Error("_fafe_.ContainsKey(_f75b_._f1ed6_)");
                    }
                    // For each user entry whose key is in the list, the colour, background colour
                    // and related fields are copied onto the catalogue entry, changing the
                    // returned list in place. User entries without a match are ignored.
                    foreach (GalriVia._cf4_._cf8_ u in user_colors)
                        if (dict_syms.ContainsKey(u._f1ed6_))
                        {
                            GalriVia._cf4_._cf8_ l = (GalriVia._cf4_._cf8_)dict_syms[u._f1ed6_];
                            if (l != null)
                            {
                                l.color = u.color;
                                l.bg_color = u.bg_color;
                                l._f1efd_ = u._f1efd_;
                                l.color_s = u.color_s;
                                l.bg_color_s = u.bg_color_s;
                                l.info_id_s = u.info_id_s;
                            }
                            else
                                GalriVia._cd5_.Error("_f75b_ == null");
                        }
                }
            }
            catch
            {
            }
            return dbSymbols;
        }
        #endregion

        #region parts lists
        /// <summary>
        /// Reads a parts list file into _s6_ entries, repeating an entry once per counted piece.
        /// Two layouts are accepted: delimited rows, or key/value records that are first converted
        /// into such rows. Returns null when the file is missing or unreadable, when its first line
        /// holds a NUL character, or when more than 101 value errors occur.
        /// </summary>
        private List<_s6_> _fc28_(string file_name, out bool message_txt_attr_not_found)
        {
            message_txt_attr_not_found = false;
            try
            {
                if(File.Exists(file_name))
                {
                    string lang = _fa5f_._f9d4_;
                    int err_count = 0;
                    // The file is first read with the system ANSI code page. UTF-16 text read that
                    // way shows a zero as its second character (for "PA", the characters come out
                    // as 'P', 0, 'A', 0), so the file is then read again as Unicode.
                    string[] lines = File.ReadAllLines(file_name, System.Text.Encoding.Default);
                    if(lines.Length < 1 || lines[0].Length < 2 || lines[0][1] == 0)
                        lines = File.ReadAllLines(file_name, System.Text.Encoding.Unicode);
                    // A NUL still in the first line means neither encoding fit, and the method
                    // returns null.
                    if(lines.Length > 0 && !lines[0].Contains("\0"))
                    {
                        List<_s6_> parts_list = new List<_s6_>();
                        _s6_ props = new _s6_();
                        // Key/value layout: the first line names PARTNO and the second names
                        // SYMBOLID or KTN. A file of a single such line throws on lines[1], and
                        // the outer catch returns null.
                        if(lines[0].ToUpperInvariant().Contains("PARTNO") && (lines[1].ToUpperInvariant().Contains("SYMBOLID") || lines[1].ToUpperInvariant().Contains("KTN")))
                        {
                            List<string> lines2 = new List<string>();
                            string partno = "";
                            string ktn = "";
                            string typ = "";
                            string id1 = "";
                            string id2 = "";
                            string xhub = "";
                            int menge = 0;
                            int item_nr = 1;
                            foreach(string l in lines)
                            {
                                // Each line loses its outer quotes, and a quote followed by a
                                // comma becomes a quote plus semicolon, so quoted comma-separated
                                // values split like semicolon ones. Field 0 is the key and field 2
                                // the value.
                                string line = l.Trim(new char[] { '"', '\'' });
                                line = line.Replace("\",", "\";");
                                line = line.Replace("',", "';");
                                string[] S = line.Split(';');
                                if(S.Length >= 3)
                                {
                                    try
                                    {
                                        string key = S[0].ToUpperInvariant();
                                        // A key shorter than two characters closes a record; for
                                        // example, the line ";;" splits into three empty fields.
                                        // Lines with fewer than three fields, blank ones included,
                                        // are ignored. A record with no closing line after it is
                                        // not written.
                                        if(key.Length < 2)
                                        {
                                            // The row is laid out for the second pass: field 1 is
                                            // the part number, 2 the quantity, 3 KTN (read as the
                                            // text), 4 to 6 ID1, ID2 and XHUB (the spare columns),
                                            // and 7 TYP.
                                            string line2 = string.Format("{0};{1};{2};{3};{4};{5};{6};{7}",
                                                item_nr,
                                                partno,
                                                menge,
                                                ktn,
                                                id1,
                                                id2,
                                                xhub,
                                                typ);
                                            lines2.Add(line2);
                                            // The text fields are cleared for the next record;
                                            // menge and item_nr are not changed here.
                                            partno = ktn = typ = id1 = id2 = xhub = "";
                                        }
                                        else if(key == "PARTNO")
                                            partno = S[2].Trim(new char[] { '"' });
                                        else if(key == "SYMBOLID")
                                            S[2].Trim(new char[] { '"' });
                                        else if(key == "BENENNUNG")
                                            S[2].Trim(new char[] { '"' });
                                        else if(key == "PROD_TXT")
                                            S[2].Trim(new char[] { '"' });
                                        else if(key == "TYP")
                                            typ = S[2].Trim(new char[] { '"' });
                                        else if(key == "ME")
                                            S[2].Trim(new char[] { '"' });
                                        else if(key == "ID1")
                                            id1 = S[2].Trim(new char[] { '"' });
                                        else if(key == "ID2")
                                            id2 = S[2].Trim(new char[] { '"' });
                                        else if(key == "XHUB")
                                            xhub = S[2].Trim(new char[] { '"' });
                                        else if(key == "KTN")
                                            ktn = S[2].Trim(new char[] { '"' });
                                        else if(key == "MENGE")
                                            menge = int.Parse(S[2].Trim(new char[] { ' ', '\t', '"' }));
                                    }
                                    catch
                                    {
                                        // The error counter is shared with the row pass below.
                                        if(err_count++ > 100)
                                            return null;
                                    }
                                }
                            }
                            // The converted rows replace the file lines, so both layouts go
                            // through the same row parser.
                            lines = lines2.ToArray();
                        }
                        foreach(string l in lines)
                        {
                            //remove quotation characters
                            string line = l.Trim(new char[] { '"', '\'' });
                            line = line.Replace("\",", "\";");
                            line = line.Replace("',", "';");
                            // Rows split on tabs or semicolons and need at least seven fields: 0
                            // is not read, 1 is the part number, 2 the count, 3 the text, 4 to 6
                            // the spare columns, and an optional 7 the type.
                            string[] S = line.Split(new char[] { '\t', ';' });
                            if(S.Length >= 7)
                            {
                                char[] trim = new char[] { '"', '\'', ' ', '\t' };
                                try
                                {
                                    props = new _s6_();
                                    props._fc26_ = true;
                                    props.part_nr = S[1].Trim(trim);
                                    try
                                    {
                                        // An unreadable count becomes 0 and counts as an error; a
                                        // row with a count of 0 adds nothing.
                                        props.count = uint.Parse(S[2].Trim(trim));
                                    }
                                    catch
                                    {
                                        props.count = 0;
                                        if(err_count++ > 100)
                                            return null;
                                    }
                                    // Counts above 1000 are treated as 0, so such a row is
                                    // skipped.
                                    if(props.count > 1000)
                                        props.count = 0;
                                    if(props.count > 0)
                                    {
                                        string text = S[3].Trim(trim);
                                        string typ = S.Length >= 8 ? S[7].Trim(trim) : "";
                                        string c_fl_nom_nr = "";
                                        double c_price = -1;
                                        string c_rem = "";
                                        string attr_fluid_spare_1 = "";
                                        string attr_fluid_spare_2 = "";
                                        string attr_fluid_spare_3 = "";
                                        attr_fluid_spare_1 = S[4].Trim(trim);
                                        attr_fluid_spare_2 = S[5].Trim(trim);
                                        attr_fluid_spare_3 = S[6].Trim(trim);
                                        props.attribs = new List<FTComponent._c97_>();
                                        bool txt_attr_present = false;
                                        // A catalogue lookup by part number fills the symbol name,
                                        // nominal value, price and remark, and the type when the
                                        // row has none. The local defaults are empty or -1, so a
                                        // found entry's values are always taken.
                                        _cf4_._cf8_ sp = _fc09_(props.part_nr);
                                        if(sp != null)
                                        {
                                            if(props.sym_name == null || props.sym_name.Length < 1)
                                                props.sym_name = sp.sym;
                                            if(typ == null || typ.Length < 1)
                                                typ = sp.type;
                                            if(c_fl_nom_nr == null || c_fl_nom_nr.Length < 1)
                                                c_fl_nom_nr = sp._f1eed_;
                                            if(c_price < 0)
                                                c_price = sp._f1edf_;
                                            if(c_rem == null || c_rem.Length < 1)
                                                c_rem = sp._fc2d_;
                                            // A catalogue entry whose _fc26_ is false turns the
                                            // row into one entry that carries the count as an
                                            // amount attribute, instead of one entry per piece.
                                            if(!sp._fc26_)
                                            {
                                                props.attribs.Add(new FTComponent._c97_("~QUATEREXAmountOfItems",
                                                    _c81_._f14bd_("~QUATEREXAmountOfItems", lang), props.count.ToString(), ""));
                                                props._fc26_ = false;
                                            }
                                        }
                                        string v;
                                        if(text != null && text.Length > 0)
                                        {
                                            v = text;
                                            if(v != null && v.Length > 0)
                                                props.attribs.Add(new FTComponent._c97_(_cd0_._f1ab8_, _c81_._f14bd_(_cd0_._f1ab8_, lang), v, ""));
                                        }
                                        v = typ;
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1ab5_, _c81_._f14bd_(_cd0_._f1ab5_, lang), v, ""));
                                        // A price is added only when positive, so the -1 default
                                        // and a zero price leave no attribute.
                                        if(c_price > 0)
                                        {
                                            v = c_price.ToString();
                                            if(v != null && v.Length > 0)
                                                props.attribs.Add(new FTComponent._c97_(_cd0_._f1ac3_, _c81_._f14bd_(_cd0_._f1ac3_, lang), v, ""));
                                        }
                                        v = c_fl_nom_nr;
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1ab9_, _c81_._f14bd_(_cd0_._f1ab9_, lang), v, ""));
                                        v = c_rem;
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1abb_, _c81_._f14bd_(_cd0_._f1abb_, lang), v, ""));
                                        v = attr_fluid_spare_1;
                                        if(v != null && v.Length > 0)
                                        {
                                            // txt_attr_present is set by either of the first two
                                            // spare columns, but never by the third.
                                            txt_attr_present = true;
                                            // The first spare column is kept as anno_text and the
                                            // second as desig. PlaceParts tries both as symbol names
                                            // before falling back to sym_name.
                                            props.anno_text = v;
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1abd_, _c81_._f14bd_(_cd0_._f1abd_, lang), v, ""));
                                        }
                                        v = attr_fluid_spare_2;
                                        if(v != null && v.Length > 0)
                                        {
                                            txt_attr_present = true;
                                            props.anno_text2 = v;
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1abe_, _c81_._f14bd_(_cd0_._f1abe_, lang), v, ""));
                                        }
                                        v = attr_fluid_spare_3;
                                        if(v != null && v.Length > 0)
                                            props.attribs.Add(new FTComponent._c97_(_cd0_._f1abf_, _c81_._f14bd_(_cd0_._f1abf_, lang), v, ""));
                                        // Rows without a part number are dropped.
                                        if(props.part_nr != null && props.part_nr.Length > 0)
                                        {
                                            // While _fc26_ is still true, the entry is added once
                                            // per piece (a count of 3 gives three list entries);
                                            // otherwise it is added once.
                                            if(props._fc26_)
                                                for(int i = 0; i < Math.Max(1, props.count); i++)
                                                {
                                                    // Past _fa5f_._fa37_ copies, the loop stops
                                                    // early only when the row has neither spare text nor
                                                    // a symbol name. The out flag tells the caller that
                                                    // a text attribute was missing. With a symbol name,
                                                    // all copies are added.
                                                    if(i >= _fa5f_._fa37_ && !txt_attr_present) //limit the #components for each item
                                                        if(props.sym_name == null || props.sym_name.Length < 1)
                                                        {
                                                            message_txt_attr_not_found = true;
                                                            break;
                                                        }
                                                    parts_list.Add(props);
                                                }
                                            else
                                                parts_list.Add(props);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Rows that throw while being built are skipped silently, without counting
                        // as errors.
                        return parts_list;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Places the parsed parts on a drawing window, using the active one when cwnd is null.
        /// Each entry becomes symbol components, which are positioned left to right in rows and
        /// given their part attributes and, optionally, a text item. All are then added to the
        /// circuit in one step. With enter_mouse_move the placed set follows the mouse; otherwise
        /// _ffe_ is called.
        /// </summary>
        private void _fc31_(List<_s6_> parts_list, _c8_ cwnd, bool enter_mouse_move)
        {
            //place new components on the cad window
            if(cwnd == null)
                cwnd = _fa75_;

            cwnd._f9f_._f12c6_();
            cwnd._f1cd_();
            // Attribute display names are looked up in the circuit's language.
            string lang = cwnd._f9f_._f125b_(Project);

            //place symbols
            double x = 10, y = 10, dy_desig = 10;
            Point mouse_last_point = Cursor.Position;
            mouse_last_point = PointToScreen(mouse_last_point);
            mouse_last_point = cwnd.DrawPanel.PointToClient(mouse_last_point);
            // Without mouse following, the offset comes from the fixed point (_f99c_, _f99c_)
            // instead of the cursor.
            if(!enter_mouse_move)
                mouse_last_point = new Point(_f99c_, _f99c_);
            // Pixel offsets are divided by cwnd._fa3_() before they are added to the drawing
            // coordinates.
            double offs_x = ((double)mouse_last_point.X) / cwnd._fa3_();
            double offs_y = ((double)mouse_last_point.Y) / cwnd._fa3_();
            _c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();
            // Search count: with 2, the two spare texts are tried as plain symbol names. When
            // sym5.lib exists, 7 adds the "M" and "S" variants of both. The last pass falls back
            // to the symbol name.
            int symbol_libraries = 2;
            if(File.Exists(Path.Combine(_c81_._f148f_, "sym\\sym5.lib")))
                symbol_libraries = 7;
            foreach(_s6_ sp in parts_list)
            {
                bool symbol_read_ok = false;
                // Attribute that the text item prefers; a successful search by a spare text
                // switches it to that spare's attribute.
                string attr_name_desig = _fa5f_._fa36_;
                for(int search_type = 0; search_type < symbol_libraries; search_type++)
                {
                    _c5f_._c60_<FTComponent> new_comps = null;
                    // Searches 0 and 1 use the first and second spare text, 2 and 3 the same texts
                    // with "M", and 4 and 5 with "S".
                    if(search_type == 0 && sp.anno_text != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text, true, false, cwnd._f9f_._f1190_, null)) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abd_;
                        }
                    if(search_type == 1 && sp.anno_text2 != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text2, true, false, cwnd._f9f_._f1190_, null)) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abe_;
                        }
                    if(search_type == 2 && sp.anno_text != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text, true, false, cwnd._f9f_._f1190_, "M")) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abd_;
                        }
                    if(search_type == 3 && sp.anno_text2 != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text2, true, false, cwnd._f9f_._f1190_, "M")) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abe_;
                        }
                    if(search_type == 4 && sp.anno_text != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text, true, false, cwnd._f9f_._f1190_, "S")) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abd_;
                        }
                    if(search_type == 5 && sp.anno_text2 != null)
                        if((new_comps = _f4fa_._f49e_(sp.anno_text2, true, false, cwnd._f9f_._f1190_, "S")) != null)
                        {
                            symbol_read_ok = true;
                            attr_name_desig = _cd0_._f1abe_;
                        }
                    // The last search index falls back when no earlier search found a symbol: a
                    // library circuit named by sym_name is cloned, or else a 150 by 10 text
                    // component is made. With symbol_libraries at 2 that index is 1, so the
                    // fallback runs right after the anno_text2 search.
                    if(search_type + 1 == symbol_libraries && !symbol_read_ok)
                    {
                        _c5f_ symbol = _f4fa_._f45a_(sp.sym_name);
                        if(symbol != null && symbol._f336_.Count > 0)
                            new_comps = symbol.Clone(true, true, true);
                        else
                        {
                            FTComponent symb = new FTComponent(_c8a_._f1577_.Text);
                            FTComponent._c8e_._f15b8_ align = FTComponent._c8e_._f15b8_.Center;
                            FTComponent._c8e_._f15b9_ valign = FTComponent._c8e_._f15b9_.Top;
                            symb._f1539_.extent.Width = 150;
                            symb._f1539_.extent.Height = 10;
                            string[] tmp_tx = new string[1];
                            // The placeholder text shows the type attribute when the entry has
                            // attributes, otherwise the part number attribute; both are referenced
                            // as designation plus attribute id.
                            if(sp.attribs.Count > 0)
                                tmp_tx[0] = symb.designation + "." + _cd0_._f1ab5_;
                            else
                                tmp_tx[0] = symb.designation + "." + _cd0_._f1ab3_;
                            symb._f1539_._f172f_ = new FTComponent._c8e_._c8f_(
                                tmp_tx,
                                "Arial",
                                _fa5f_._fa2b_,
                                FontStyle.Regular,
                                0,
                                Color.Black,
                                align,
                                valign,
                                FTComponent._c8e_._c8f_._f15fe_._e86_);
                            new_comps = new _c5f_._c60_<FTComponent>(1, cwnd._f9f_._f1190_);
                            new_comps.Add(symb);
                        }
                    }
                    if(new_comps != null)
                    {
                        //displace symbol
                        double dy_desig_curr = 10;
                        // Only the first component without _f17e3_ that is not _f17ce_ receives
                        // the part attributes and the optional text item; the symbol's other
                        // components are only moved, selected and layered.
                        bool first_comp = false;
                        _c5f_._c60_<FTComponent> text_comps = new _c5f_._c60_<FTComponent>();
                        foreach(FTComponent comp in new_comps)
                        {
                            // Every component is shifted by the current slot (x, y) plus the
                            // cursor offset. dy_desig_curr collects the widest component as this
                            // slot's horizontal advance, and dy_desig the tallest in the current
                            // row.
                            comp._f1539_.origin.Offset(x + offs_x, y + offs_y);
                            if(comp._f1539_.extent.Width > dy_desig_curr)
                                dy_desig_curr = comp._f1539_.extent.Width;
                            if(comp._f1539_.extent.Height > dy_desig)
                                dy_desig = comp._f1539_.extent.Height;
                            comp._f1539_.state = FTComponent._c8e_.State.Selected;
                            // Components go on the circuit's current layer _f11e5_ unless _f11e6_
                            // is set, in which case they keep their own layer.
                            if(!cwnd._f9f_._f11e6_)
                                comp._f1539_.layer = cwnd._f9f_._f11e5_;
                            //add part designation and value
                            if(comp._f17e3_ == null && !comp._f17ce_ && !first_comp)
                            {
                                first_comp = true;
                                comp._f150d_.sym_name = sp.sym_name;
                                comp._f150d_.part_nr = sp.part_nr;
                                if(sp.part_nr != null && sp.part_nr.Length > 0)
                                    comp._f150d_._f1521_(_cd0_._f1ab3_, _c81_._f14bd_(_cd0_._f1ab3_, lang), sp.part_nr, "");
                                if(sp.sym_name != null && sp.sym_name.Length > 0)
                                    comp._f150d_._f1521_(_cd0_._f1ab2_, _c81_._f14bd_(_cd0_._f1ab2_, lang), sp.sym_name, "");
                                // Catalogue and row attributes follow the part number and symbol
                                // name, skipping null values; a fixed value is written last under
                                // _f1ab0_.
                                foreach(FTComponent._c97_ attr_tx in sp.attribs)
                                    if(attr_tx.value != null)
                                        comp._f150d_._f1521_(attr_tx.id, attr_tx.name, attr_tx.value, attr_tx.comment);
                                comp._f150d_._f1521_(_cd0_._f1ab0_, _c81_._f14bd_(_cd0_._f1ab0_, lang), "Zallevia", "");
                                // A text item is made only when the setting _fa35_ is on and the
                                // component has no text of its own; _fc33_ may widen dy_desig_curr
                                // and dy_desig.
                                if(_fa5f_._fa35_ && comp._f1539_._f172f_ == null)
                                    _fc33_(ref dy_desig_curr, ref dy_desig, text_comps, comp, _fa5f_._fa2b_, cwnd._f9f_._f11e6_ ? comp._f1539_.layer : cwnd._f9f_._f11e5_, attr_name_desig);
                            }
                        }
                        // Text items are appended after the symbols, so both go into the circuit
                        // together.
                        comps.AddRange(new_comps);
                        if(text_comps.Count > 0)
                            comps.AddRange(text_comps); //collect separate text-items to add them to the list

                        // Advances right by the slot width plus 20 and starts a new row past 500.
                        // Example: three slots of width 150 move x from 10 to 180, 350 and 520, so
                        // the fourth part goes to x 10, one row lower.
                        x += dy_desig_curr + 20;
                        if(x > 500)
                        {
                            x = 10;
                            // The next row starts below the tallest component of this row plus 20,
                            // and the row height restarts at 10.
                            y += dy_desig + 20;
                            dy_desig = 10;
                        }
                    }
                }
            }

            // The whole set goes through _f12d0_, with settings from _fa5f_ and the project,
            // before it is added to the circuit's components.
            cwnd._f9f_._f12d0_(comps, true,
                _fa5f_._f9cf_,
                _fa5f_._f9d0_,
                true, true, Project,
                _fa5f_._fa27_, _fa5f_._fa29_, _fa5f_._fa2c_, true);

            cwnd._f9f_._f336_.AddRange(comps);

            _c5f_._f44d_(cwnd._f9f_, Project, _f4fd_);

            // Records the insertion under the text key "~ActionInsertObjects", then calls _f127f_,
            // as after the symbol properties dialog.
            cwnd._f9f_._f12e9_("~ActionInsertObjects", true);
            cwnd._f9f_._f127f_();
            // When following the mouse, the set is handed to _f23d_ at the cursor point; otherwise
            // _ffe_ is called, as after the circuit-page commands.
            if(enter_mouse_move)
                cwnd._f23d_(mouse_last_point);
            else
                _ffe_(cwnd._f9f_, false);
            _fa81_();
        }

        /// <summary>
        /// Adds to text_comps one text item that shows an attribute of comp, linked to it both
        /// ways. The attribute is chosen in this order: the hint, the second spare, the first
        /// spare, the type, and then the part number when none was found or its value is empty.
        /// When none of these exists, no text item is made. Updates dx and dy for the caller's
        /// layout and returns dy.
        /// </summary>
        private double _fc33_(ref double dx, ref double dy, _c5f_._c60_<FTComponent> text_comps, FTComponent comp, double text_size, int layer, string attr_name_hint)
        {
            string attr_name = attr_name_hint;
            FTComponent._c97_ attr = comp._f150d_._f1821_(attr_name);
            if(attr == null)
            {
                attr_name = _cd0_._f1abe_;
                attr = comp._f150d_._f1821_(attr_name);
            }
            if(attr == null)
            {
                attr_name = _cd0_._f1abd_;
                attr = comp._f150d_._f1821_(attr_name);
            }
            if(attr == null)
            {
                attr_name = _cd0_._f1ab5_;
                attr = comp._f150d_._f1821_(attr_name);
            }
            // Only here is an empty value checked: an attribute that exists but is empty gives way
            // to the part number. If the part number is missing too, attr becomes null and nothing
            // is added.
            if(attr == null || attr.value == null || attr.value.Length < 1)
            {
                attr_name = _cd0_._f1ab3_;
                attr = comp._f150d_._f1821_(attr_name);
            }
            if(attr != null)
            {
                FTComponent text_comp = new FTComponent(_c8a_._f1577_.Text);
                // The text starts at comp._f153b_() in a 10 by 10 box on the caller's layer,
                // selected like the placed symbols.
                text_comp._f1539_.origin = comp._f153b_();
                text_comp._f1539_.extent.Width = 10;
                text_comp._f1539_.extent.Height = 10;
                text_comp._f1539_.layer = layer;
                text_comp._f1539_.state = FTComponent._c8e_.State.Selected;
                string[] tmp_tx = new string[1];
                // The text references the attribute as designation dot attribute name, as the
                // placeholder text does.
                tmp_tx[0] = comp.designation + "." + attr_name;
                double dx_text = 0;
                FTComponent._c8e_._f15b9_ valign = FTComponent._c8e_._f15b9_.Top;
                if(text_comp._f1539_.origin.Y < comp._f153b_().Y)
                {
                    valign = FTComponent._c8e_._f15b9_.Bottom;
                    text_comp._f1539_.origin.Y -= 10;
                }
                text_comp._f1539_._f172f_ = new FTComponent._c8e_._c8f_(
                    tmp_tx,
                    "Arial",
                    text_size,
                    FontStyle.Regular,
                    0,
                    Color.Black,
                    FTComponent._c8e_._f15b8_.Center,
                    valign,
                    FTComponent._c8e_._c8f_._f15fe_._e86_);
                // Links: the text shows the attribute's ID, the attribute points to its text, and
                // the text's _f17e3_ is set to comp.
                text_comp._f1539_._f172f_._f15f8_ = new long[] { attr.ID };
                text_comps.Add(text_comp);
                attr._f17b8_ = text_comp;
                text_comp._f17e3_ = comp;
                // The row height grows to the component height plus 40 when that is larger; a
                // component 30 high makes dy at least 70. The horizontal advance grows to 1.5
                // times the measured text width.
                if(comp._f1539_.extent.Height + 40 + dx_text > dy)
                    dy = comp._f1539_.extent.Height + 40 + dx_text;
                _s18_ text_dim = text_comp._f1539_._f172f_._f1608_(text_comp._f1539_.origin);
                if(text_dim.Width * 1.5 > dx)
                    dx = text_dim.Width * 1.5;
            }
            return dy;
        }
        #endregion
    }
}
