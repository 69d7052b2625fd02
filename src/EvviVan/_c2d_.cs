/*
 * Main MDI window of the application, built over shared static settings on _c81_. The constructor
 * makes file arguments into full paths and hides several drawing and view commands. It also works
 * out the install folder and the user's documents folder and stores them in those settings. Update
 * handlers ask the user to download or install an update; a yes to install sets _f9bf_ and closes
 * the form. Lookup helpers search the _f99f_ list of child windows by title, file, circuit or
 * screen point, and only windows in that list are ever returned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Management;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        #region public properties & fields

        public string _f8ed_ => _c0_._f1_;

        /// <summary>
        /// Sets the progress bar value, switching to the UI thread if needed
        /// </summary>
        private void _f3eb_(int value)
        {
            if (_f9a3_.InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread, where InvokeRequired is
                // false, so SetValue is always reached on the thread that owns the control.
                SetProgressBarValueDelegate setValueDelegate = new SetProgressBarValueDelegate(_f3eb_);
                _f9a3_.Invoke(setValueDelegate, new object[] { value });
            }
            else _f9a3_.SetValue(value);
        }

        /// <summary>
        /// Both parameters are ignored: the method only shows the demo-version notice and returns
        /// false, so no update check starts from here.
        /// </summary>
        public bool _f9a4_(bool auto_download, bool async)
        {
            MessageBox.Show(_c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
        /// <summary>
        /// Acts only when an updater exists and the worker's result is an FTUpdateDLL.cUpdate. The
        /// updater's lock is held for the whole dialog, and any exception is swallowed so a failed
        /// check never reaches the user.
        /// </summary>
        public void _f9a6_(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((_f9a2_ != null) && (e.Result is FTUpdateDLL.cUpdate))
            {
                lock (_f9a2_.Locker)
                {
                    try
                    {
                        FTUpdateDLL.cUpdate update = (FTUpdateDLL.cUpdate)e.Result;
                        if (update.Downloaded)
                        {
                            DialogResult installResult = MessageBox.Show(
                                _c81_._f14bb_("~MessageNewUpdateAvailable") + "\n" +
                                _c81_._f14bb_("~QuestionInstallNewUpdateNow"), _f8ec_,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (installResult == DialogResult.Yes)
                            {
                                // A yes with the downloaded file missing leaves the form open and
                                // _f9bf_ unchanged; only a yes with the file present sets the flag
                                // and closes.
                                if (File.Exists(update.LocalFullPath))
                                {
                                    _f9bf_ = true;
                                    Close();
                                }
                            }
                            else
                            {
                                _f9bf_ = false;
                            }
                        }
                        else
                        {
                            // Offers a download only when none is running and _fa5f_._fa04_ is
                            // below 2. For example, a value of 2 or more suppresses the prompt
                            // entirely.
                            if (!_f9a2_.DownloadIsBusy && _fa5f_._fa04_ < 2)
                            {
                                DialogResult downloadResult = MessageBox.Show(
                                     _c81_._f14bb_("~MessageNewUpdateAvailable") + "\n" +
                                     _c81_._f14bb_("~QuestionDownloadNewUpdateNow"), _f8ec_,
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (downloadResult == DialogResult.Yes) _f9a2_.DownloadUpdate();
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Hides both progress controls first, so they disappear even if the install prompt is
        /// declined or throws.
        /// </summary>
        private void OnUpdateDownloadCompleted(object sender, FTUpdateDLL.FTUpdater.FTUpdateDownloadCompletedEventArgs e)
        {
            try
            {
                _fdb3_.Visible = _fdb4_.Visible = false;
                if (_f9a2_ != null)
                {
                    lock (e.ftUpdate.Locker)
                    {
                        try
                        {
                            DialogResult installResult = MessageBox.Show(
                                                   _c81_._f14bb_("~MessageNewUpdateAvailable") + "\n" +
                                                   _c81_._f14bb_("~QuestionInstallNewUpdateNow"), _f8ec_,
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Both a yes and an existing local file are needed before _f9bf_ is
                            // set and the form closes; otherwise nothing else changes.
                            if (installResult == DialogResult.Yes && System.IO.File.Exists(e.ftUpdate.Update.LocalFullPath))
                            {
                                _f9bf_ = true;
                                Close();
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The label is rewritten on every event, including 0%, but the bar is shown only once
        /// progress exceeds zero. For example, 0% gives a label ending "(0%)" with the bar hidden,
        /// and 37% shows both and sets the bar to 37.
        /// </summary>
        private void OnUpdateDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_f9a2_ != null)
            {
                try
                {
                    _fdb4_.Text = _c81_._f14bb_("~MessageDownloadingUpdate") + ": " + _f9a2_.Update.ProductString +
                        " (" + e.ProgressPercentage.ToString() + "%)";
                    if (e.ProgressPercentage > 0)
                    {
                        if (!_fdb3_.Visible) _fdb3_.Visible = _fdb4_.Visible = true;
                        _fdb3_.Value = e.ProgressPercentage;
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Registry of open child windows; _fa75_, _fa76_, _fa78_, _fa79_ and _fa7b_ consult it, so
        /// a window not added here is never returned by them.
        /// </summary>
        public System.Collections.ArrayList _f99f_ = new System.Collections.ArrayList();
        public Dictionary<string, FTComponent> _fdcd_ = new Dictionary<string, FTComponent>();
        public _ce9_ Project = new _ce9_("Project");

        private object updateLock = new object();

        private bool isInitialState = true;

        public Hashtable _f9b5_ = new Hashtable();
        public Hashtable _f9b6_ = new Hashtable();

        public List<Form> _f9bd_ = new List<Form>();

        /// <summary>
        /// Returns the _f3f0_ list of the first entry whose file name matches, exactly or ignoring
        /// case. A null name matches only an entry whose name is also null; no match or an
        /// exception gives null.
        /// </summary>
        public List<string>_f4be_(string file_name)
        {
            try
            {
                foreach (_c2f_._c30_ f in _fa64_._fa61_)
                {
                    if (file_name == f.file_name)
                        return f._f3f0_;
                    else if ((file_name != null) && (f.file_name != null) &&
                        (file_name.ToUpperInvariant() == f.file_name.ToUpperInvariant()))
                        return f._f3f0_;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// The constructor calls _f11_ only when _c81_._fa73_ equals this value.
        /// </summary>
        private int editionCode = 6528;

        private _s5_ bw1 = new _s5_();

        private _s5_ bw2 = new _s5_();

        private long lastTicks1 = DateTime.Now.Ticks;

        private long lastTicks2 = DateTime.Now.Ticks;

        private long lastTicks3 = DateTime.Now.Ticks;

        /// <summary>
        /// Field initializers run before the constructor body, so this call happens before any of
        /// the constructor's setup.
        /// </summary>
        private int startupValue = GalriVia._cd6_._f1b42_();

        private string textState = "0";

        private Random rnd = new Random();

        private bool _fa6e_
        {
            get { return _fa5f_._f9fc_; }
        }
        private bool SettingsFlag2
        {
            get { return _fa5f_._f9fd_; }
        }

        private _s17_ origin = new _s17_(0.0, 0.0);

        private double factor = 1.0;

        public double _fbe7_ = 1.0;
        public bool _fbe8_ = true;

        public int _fc91_ = 1;
        public double _fc92_ = -1;

        public FTComponent._c8e_._f15bc_ _fc94_ = FTComponent._c8e_._f15bc_.None;
        public FTComponent._c8e_._f15bc_ _fc95_ = FTComponent._c8e_._f15bc_.None;

        /// <summary>
        /// When the project's _f1bf4_ accepts the circuit through _f1202_, the project's component
        /// set is returned instead of the circuit's own. Any exception gives null.
        /// </summary>
        public FTComponent[] _fa71_(_c5f_ circ)
        {
            try
            {
                if ((Project != null) && (Project._f1bf4_ != null) &&
                    (Project._f1bf4_._f1202_(circ)))
                    return Project._f1bf4_._fa71_();
                else return circ._fa71_();
            }
            catch { }
            return null;
        }

        /// <summary>
        /// With a project, only the first circuit containing comp is handled. It calls _fb80_ on
        /// its file, then _f2db_ and _f1280_, then runs _f1531_ on every component under the
        /// circuit's lock, then _f127f_. The highlight is applied again after these calls so it is
        /// the last state set. Without a project, only the active window's circuit is checked.
        /// </summary>
        public void _fa72_(GalriVia.FTComponent comp)
        {
            try
            {
                if (comp != null)
                    if (comp._f1539_.visible) comp._f1539_._f152e_(
                        FTComponent._c8e_._f152a_.AnimatedHighlighted);

                if ((Project != null) && (Project._f1bf4_ != null))
                {
                    foreach (_c5f_ cir in Project._f1bf4_)
                    {
                        if (cir._f336_.Contains(comp))
                        {
                            bool outResult;
                            _fb80_(cir.file_name, out outResult, true, false);

                            _f2db_(cir);
                            cir._f1280_();
                            lock (cir)
                            {
                                if (cir._f336_ != null)
                                {
                                    foreach (GalriVia.FTComponent c in cir._f336_)
                                        c._f1539_._f1531_();
                                }
                                cir._f127f_();
                            }
                            if (comp._f1539_.visible)
                                comp._f1539_._f152e_(
                                    FTComponent._c8e_._f152a_.AnimatedHighlighted);
                            break;
                        }
                    }
                }
                else if (_fa75_ != null)
                    if ((_fa75_._f9f_ != null) && (_fa75_._f9f_._f336_.Contains(comp)))
                        _fa75_._f112_();
            }
            catch { }
        }



        /// <summary>
        /// Base processing always runs first. The flag is set only for message 6 carrying exactly
        /// these two parameter values, and nothing here clears it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x6)
            {
                if (m.WParam == new IntPtr(11067) && m.LParam == new IntPtr(2265))
                {
                    _f9b3_ = true;
                }
            }
        }
        #endregion

        public _c2d_(string[] args)
        {
            // The start changes the current directory, so files named relative to it are made full first.
            _fa70_ = Array.ConvertAll(args, a => System.IO.File.Exists(a) ? System.IO.Path.GetFullPath(a) : a);

            _c81_._f1474_ = false;
            _c81_._f1475_ = true;

            // See editionCode: _f11_ runs only for that matching value.
            if (_c81_._fa73_ == editionCode)
            {
                _f11_();
            }
            // Groups the six tool strips into one array.
            _f9c1_ = new ToolStrip[] { _fd35_, _fd5f_, _fd60_, _fd61_, _fd74_, _fd76_ };

            // The polyline, ruler and page-divider commands are removed from both the menus and
            // the tool strips, so neither path can reach them.
            _fd74_.Items.Remove(ToolStripButtonDrawPolyLine);
            MenuItemDrawPolyLine.Visible = false;
            _fda8_.Visible = false;
            MenuItemCircuitLanguage.Visible = false;
            MenuItemShowRulers.Visible = false;
            MenuItemShowPageDividers.Visible = false;
            _fdca_.Visible = false;
            _fda9_.Visible = false;
            _fd60_.Items.Remove(ToolStripButtonViewRulers);
            _fd60_.Items.Remove(ToolStripButtonViewPageDividers);

            _c81_._f6fe_ = _c16_._f6fd_();

            #region drag/drop of files on main form

            DragDrop += new DragEventHandler(_fb26_);
            DragEnter += new DragEventHandler(_fb27_);

            #endregion

            // The install folder is the current directory, unless ad_kb.dll is not found there by
            // this relative check; then the executable's folder is used.
            _c81_._f148f_ = Directory.GetCurrentDirectory();

            if (!File.Exists("ad_kb.dll")) _c81_._f148f_ =
                Path.GetDirectoryName(Application.ExecutablePath);

            // A trailing \bin is cut off, matching case-insensitively: C:\App\bin becomes C:\App.
            if (_c81_._f148f_.EndsWith(@"\bin", StringComparison.InvariantCultureIgnoreCase))
                _c81_._f148f_ = _c81_._f148f_.Remove(_c81_._f148f_.LastIndexOf(@"\bin",
                    StringComparison.InvariantCultureIgnoreCase));

            // A bare drive such as "C:" becomes "C:\". Without the separator, combining it with
            // "bin" would give the drive-relative "C:bin".
            if (_c81_._f148f_.Length == 2 && _c81_._f148f_[1] == Path.VolumeSeparatorChar)
                _c81_._f148f_ += Path.DirectorySeparatorChar;

            // The value of _c81_._f1476_ is switched on only when the registry user matches
            // _cd0_.Zallevia, case-insensitively, and bin\pdf.dll exists under the install folder.
            // A missing key or an unreadable value leaves it off.
            bool isPartnerUser = false;
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_f986_);
            if (key != null)
            {
                try
                {
                    string user = (string)key.GetValue("User", "");
                    isPartnerUser = (user.ToLower() == _cd0_.Zallevia.ToLower());
                }
                catch
                {
                    isPartnerUser = false;
                }
                key.Close();
            }

            if (isPartnerUser && System.IO.File.Exists(Path.Combine(Path.Combine(_c81_._f148f_, "bin"), "pdf.dll")))
                _c81_._f1476_ = true;

            // The documents folder defaults to the install folder and keeps that value if the
            // shell-folder lookup fails at any step.
            _c81_._f1490_ = _c81_._f148f_;

            try
            {
                Microsoft.Win32.RegistryKey shellFoldersKey = _cd8_.OpenSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
                if (shellFoldersKey != null)
                {
                    string personalFolder = (string)shellFoldersKey.GetValue("Personal", null);
                    if (personalFolder != null)
                    {
                        if (Directory.Exists(personalFolder))
                        {
                            // A subfolder named by _f8eb_ is used under Personal. If it cannot be
                            // created, the Personal folder itself is used instead.
                            _c81_._f1490_ = personalFolder + Path.DirectorySeparatorChar + _f8eb_;
                            if (!Directory.Exists(_c81_._f1490_))
                            {
                                try { Directory.CreateDirectory(_c81_._f1490_); }
                                catch { _c81_._f1490_ = personalFolder; }
                            }
                        }
                    }
                }
            }
            catch { }

            // All six folder settings start from the same resolved documents folder.
            _c81_._f1491_ = _c81_._f1490_;
            _c81_._f1492_ = _c81_._f1490_;
            _c81_._f1493_ = _c81_._f1490_;
            _c81_._f1494_ = _c81_._f1490_;
            _c81_._f1495_ = _c81_._f1490_;
            _c81_._f1496_ = _c81_._f1490_;
        }

        #region regular Methods

        /// <summary>
        /// Null when there is no active child or when the active child is not in _f99f_.
        /// </summary>
        public _c8_ _fa75_
        {
            get
            {
                if (_f99f_.Contains(this.ActiveMdiChild))
                    return (_c8_)ActiveMdiChild;
                else return null;
            }
        }

        /// <summary>
        /// Hit-tests a screen point at most two control levels deep. A listed window directly under
        /// the form is returned at once. At the second level, a listed window is returned only if
        /// the point over it lands on a _c8_._cb_ control; otherwise the result is null.
        /// </summary>
        public _c8_ _fa76_(System.Drawing.Point p)
        {
            Point cpt = PointToClient(p);
            try
            {
                Control cc = GetChildAtPoint(cpt, GetChildAtPointSkip.Invisible);
                Control cc2 = null;
                if (cc != null)
                {
                    if (_f99f_.Contains(cc))
                        return (_c8_)cc;
                    cpt = cc.PointToClient(p);
                    cc2 = cc.GetChildAtPoint(cpt, GetChildAtPointSkip.Invisible);
                }
                if (cc2 != null)
                {
                    cpt = cc2.PointToClient(p);
                    Control cc3 = cc2.GetChildAtPoint(cpt, GetChildAtPointSkip.Invisible);
                    if (!(cc3 is _c8_._cb_))
                        return null;

                    if (_f99f_.Contains(cc2))
                        return (_c8_)cc2;
                }

                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Title comparison ignores case; a null title throws inside the try and gives null.
        /// </summary>
        public _c8_ _fa78_(string window_title)
        {
            try
            {
                foreach (_c8_ f in _f99f_)
                    if (f.Text.ToUpperInvariant() == window_title.ToUpperInvariant()) return f;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Collects every listed window whose circuit has this file name, ignoring case. It returns
        /// null rather than an empty array when there are none.
        /// </summary>
        public _c8_[] _fa79_(string file_name)
        {
            try
            {
                System.Collections.Generic.List<_c8_> ret = new System.Collections.Generic.List<_c8_>();
                foreach (_c8_ f in _f99f_)
                    if ((f._f9f_ != null) && (f._f9f_.file_name != null) &&
                        (f._f9f_.file_name.ToUpperInvariant() == file_name.ToUpperInvariant()))
                        ret.Add(f);
                if (ret.Count > 0) return ret.ToArray();
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Matches by reference to the same circuit object; as with _fa79_, no match gives null.
        /// </summary>
        public _c8_[] _fa7b_(_c5f_ circ)
        {
            try
            {
                System.Collections.Generic.List<_c8_> ret = new System.Collections.Generic.List<_c8_>();
                foreach (_c8_ f in _f99f_)
                    if ((f._f9f_ != null) && (f._f9f_ == circ))
                        ret.Add(f);
                if (ret.Count > 0) return ret.ToArray();
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Same two-level hit test as _fa76_, but it succeeds only when the control found at the
        /// first or second level is _f4fa_.
        /// </summary>
        public _cf_ _fa7c_(System.Drawing.Point p)
        {
            Point cpt = PointToClient(p);
            try
            {
                Control cc = GetChildAtPoint(cpt, GetChildAtPointSkip.Invisible);
                if (cc != null)
                {
                    if (cc == _f4fa_)
                        return (_cf_)cc;
                    cpt = cc.PointToClient(p);
                    cc = cc.GetChildAtPoint(cpt, GetChildAtPointSkip.Invisible);
                }
                if ((cc != null) && (cc == _f4fa_))
                    return (_cf_)cc;

                return null;
            }
            catch { return null; }
        }
        #endregion

        #region Events
        /// <summary>
        /// _f9b4_ is raised while SelectedIndex changes and lowered on every exit path. The tab
        /// whose tooltip matches the active window's title, ignoring case, is selected; with no
        /// match, index -1 clears the selection.
        /// </summary>
        public void _fa7d_()
        {
            _f9b4_ = true;
            try
            {
                _c8_ f = _fa75_;
                if (f != null)
                {
                    for (int i = 0; i < _fd41_.TabCount; i++)
                        if (_fd41_.TabPages[i].ToolTipText.ToUpperInvariant() ==
                            f.Text.ToUpperInvariant())
                        {
                            _fd41_.SelectedIndex = i;
                            _f9b4_ = false;
                            return;
                        }
                }
            }
            catch { }
            _fd41_.SelectedIndex = -1;
            _f9b4_ = false;
        }
        #endregion

        private bool ClipboardContainsImage()
        {
            return (Clipboard.ContainsImage());
        }
        private bool ClipboardContainsText()
        {
            return (Clipboard.ContainsText());
        }

        /// <summary>
        /// Moves focus into the window by parenting a zero-size button to it and focusing that
        /// button; the using block then disposes it. Layout is suspended so adding and removing the
        /// button triggers no layout pass, and nothing happens if the window already has focus.
        /// </summary>
        public void _fa80_(_c8_ wnd)
        {
            if (!wnd.Focused)
            {
                wnd.SuspendLayout();
                using (Button b = new Button())
                {
                    b.Width = b.Height = 0;
                    b.Parent = wnd;
                    b.Focus();
                }
                wnd.ResumeLayout();
            }
        }
    }
}
