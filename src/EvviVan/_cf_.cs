/*
 * Runs the symbol-library window. The constructor loads the standard library and an optional
 * second library, each read on background workers while a modal wait box pumps messages, and
 * OnFormLoad shows the standard one as the first tab; further files or folders open as more tabs
 * through _f42e_. The selected tab sets activeProject, and OnPanelPaint walks its node tree
 * through DrawTree, which lays out folder headers and thumbnail tiles and stores their client
 * rectangles for the mouse handlers' hit tests. Mouse down, move and up share editMode,
 * selectionRect, selectedCircuits and draggedCircuits to do rubber-band selection, tile and folder
 * moves, and drags that hand circuits to another widget or take them in through _ffb_. Update
 * packages and specifications are applied to a library as it loads, and _f460_ and _f49e_ turn a
 * text list of symbols, or an ident code looked up through _c11c_, into a placed component layout.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using GalriVia;
using PritaTo;

namespace EvviVan
{
    public partial class _cf_ : Form
    {
        #region Symbol Browser form code.
        private static object syncRoot = new object();
        private _c2d_ MainWindow
        { get { return mainWindow; } }
        /// <summary>
        /// Short aliases for the four tile states. While the rubber band covers them, Normal tiles
        /// become PendingSelect and Selected tiles PendingDeselect, and they go back when it
        /// leaves; ApplyPendingSelection settles the pending states on mouse up. DrawTree
        /// highlights Selected and PendingSelect tiles alike.
        /// </summary>
        FTComponent._c8e_.State Selected => GalriVia.FTComponent._c8e_.State.Selected;
        FTComponent._c8e_.State PendingSelect => GalriVia.FTComponent._c8e_.State._f3d5_;
        FTComponent._c8e_.State Normal => GalriVia.FTComponent._c8e_.State.Normal;
        FTComponent._c8e_.State PendingDeselect => GalriVia.FTComponent._c8e_.State._f3d6_;

        /// <summary>
        /// Progress callback handed to the library and folder readers, which run on worker threads.
        /// When the wait box belongs to another thread, the call re-enters itself through Invoke
        /// with the same value, so SetValue only runs on the wait box's own thread. Any exception
        /// is dropped, so reporting progress cannot abort a load.
        /// </summary>
        public delegate void SetProgressBarValueDelegate(int value);
        void SetProgressValue(int value)
        {
            try
            {
                if (waitBox.InvokeRequired)
                {
                    SetProgressBarValueDelegate del = new SetProgressBarValueDelegate(SetProgressValue);
                    waitBox.Invoke(del, new object[] { value });
                }
                else
                    waitBox.SetValue(value);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Changes the tile edge length (128, 64 or 48 from the View menu). Each library tab's
        /// cached tile bitmaps are disposed and set to null; DrawTree only builds a bitmap when the
        /// cached one is null, so the next paint renders every visible tile at the new size. The
        /// menu check marks and the panel are refreshed even if something in the loop throws.
        /// </summary>
        public void _f3f2_(int r_size)
        {
            try
            {
                symbolSize = r_size;
                foreach (TabPage tab in tabControl.TabPages)
                {
                    if (tab != null && tab.Tag is _ce9_)
                    {
                        _ce9_ prj = (_ce9_)tab.Tag;
                        if (prj != null && prj._f1bf4_ != null)
                        {
                            foreach (_c5f_ circ in prj._f1bf4_)
                                if (circ._f11e8_.bmp != null)
                                {
                                    circ._f11e8_.bmp.Dispose();
                                    circ._f11e8_.bmp = null;
                                }
                        }
                    }
                }
                // The constructor sets symbolSize from this same setting once the libraries are
                // loaded.
                mainWindow._fa5f_._fa1e_ = symbolSize;
            }
            catch (Exception e)
            {
            }
            UpdateMenuItems();
            symbolPanel.Invalidate();
        }

        public bool _ffa_() => symbolPanel.Capture;

        public void SetCapture(bool capture) => symbolPanel.Capture = capture;

        #region Load overloads
        /// <summary>
        /// Translates the descriptions of a node's own circuits and components, then the node's
        /// text, into lang, and recurses into sub-nodes. Each text's value at the first call is
        /// saved once (circuit and component _f1241_, node _f1bc0_), and every later call starts
        /// again from that saved value rather than from an earlier translation. The two try blocks
        /// are separate, so a failure among the circuits still lets the node text and its sub-nodes
        /// be translated.
        /// </summary>
        void TranslateTree(_ce6_ tree, string lang)
        {
            try
            {
                if (tree != null && tree.Circuits != null)
                {
                    foreach (_c5f_ circ in tree.Circuits)
                    {
                        string old_descr = circ.description;
                        if (circ._f1241_ != null)
                            old_descr = circ._f1241_;
                        else
                            circ._f1241_ = old_descr;

                        circ.description = null;

                        // A circuit with a file name is first looked up under "~" plus at most the
                        // first eight characters of its file name without extension:
                        // "VALVE52XYZ.ct" gives the key "~VALVE52X".
                        if (circ.file_name != null)
                        {
                            string circ_name = Path.GetFileNameWithoutExtension(circ.file_name);
                            if (circ_name.Length > 8)
                                circ_name = circ_name.Substring(0, 8);
                            circ.description = _c81_._f14bd_("~" + circ_name, lang);
                        }

                        // When the file-name key gave nothing, or a result that still starts with
                        // "~", the saved original description, trimmed, is translated instead.
                        if (circ.description == null || circ.description.StartsWith("~"))
                            circ.description = _c81_._f14bd_(old_descr.Trim(), lang);
                        foreach (FTComponent comp in circ._f336_)
                        {
                            // Components are only touched when they have a description; their key
                            // is built from sym_name cut to eight characters in the same way, with
                            // the trimmed saved description as fallback.
                            if (comp._f150d_.description != null)
                            {
                                string old_comp_descr = comp._f150d_.description;
                                if (comp._f150d_._f1241_ != null)
                                    old_comp_descr = comp._f150d_._f1241_;
                                else
                                    comp._f150d_._f1241_ = old_comp_descr;

                                comp._f150d_.description = null;

                                if (comp._f150d_.sym_name != null)
                                {
                                    string comp_name = comp._f150d_.sym_name;
                                    if (comp_name.Length > 8)
                                        comp_name = comp_name.Substring(0, 8);
                                    comp._f150d_.description = _c81_._f14bd_("~" + comp_name, lang);
                                }

                                if (comp._f150d_.sym_name == null || comp._f150d_.description.StartsWith("~"))
                                    comp._f150d_.description = _c81_._f14bd_(old_comp_descr.Trim(), lang);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            try
            {
                // The node text goes through the same save-once step in _f1bc0_. A tag not already
                // starting with "~" is first tried as "~" plus the tag, and that result replaces
                // the tag only if it no longer starts with "~"; the node text is then the
                // translation of the resulting tag.
                string old_comp_descr = tree.text;
                if (tree._f1bc0_ != null) 
                    old_comp_descr = tree._f1bc0_; 
                else 
                    tree._f1bc0_ = old_comp_descr;

                string tag = old_comp_descr.Trim();
                if (!tag.StartsWith("~"))
                {
                    string tagtag = _c81_._f14bd_("~" + tag, lang);
                    if (!tagtag.StartsWith("~"))
                        tag = tagtag;
                }

                tree.text = _c81_._f14bd_(tag, lang);

                // Sub-nodes are handled recursively; the circuit loop above only covers this
                // node's own Circuits list.
                if (tree._f1bba_ != null) 
                {
                    foreach (_ce6_ sub_tree in tree._f1bba_) 
                    {
                        TranslateTree(sub_tree, lang);
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Re-translates both loaded libraries, the standard one (_f3da_) and the second one
        /// (_f3db_), into lang; either may be null and is then skipped.
        /// </summary>
        public void _f3f4_(string lang)
        {
            if (_f3da_ != null)
                _f3f4_(lang, _f3da_);
            if (_f3db_ != null)
                _f3f4_(lang, _f3db_);
        }

        /// <summary>
        /// The tree is re-sorted right after translating, since descriptions and node texts have
        /// just changed. The tab loop then renames every library tab, not only prj's: the standard
        /// library's tab gets the "~TabStandardSymbols" text, tabs of projects with _f1bf3_ set get
        /// the text for _cd0_._f1ac9_, and other tabs keep their titles.
        /// </summary>
        public void _f3f4_(string lang, _ce9_ prj)
        {
            if (prj != null)
            {
                TranslateTree(prj._f1bf4_, lang);
                SortTree(prj._f1bf4_);
                foreach (TabPage tab in tabControl.TabPages)
                    if (tab.Tag is _ce9_)
                    {
                        if (tab.Tag == _f3da_)
                            tab.Text = _c81_._f14bb_("~TabStandardSymbols");
                        else
                        if (((_ce9_)tab.Tag)._f1bf3_) tab.Text = _c81_._f14bb_(_cd0_._f1ac9_);
                    }
            }
        }
        #endregion

        #region File read methods
        /// <summary>
        /// Reads filename, and for an extended load also filename3, into libraries on up to three
        /// background workers while this thread shows a modal wait box. The main worker fills
        /// loadedLibrary, the extra worker re-reads the bytes of filename into loadedExtraLibrary,
        /// and the second worker reads filename3 into loadedSecondLibrary; a slot whose worker is
        /// not started gets an empty _ce9_ so the completion handlers' three-way test can pass.
        /// Returns null when the box ends with anything but OK or the main read failed; the
        /// constructor reads loadedSecondLibrary afterwards.
        /// </summary>
        private _ce9_ LoadLibrary(string filename, string filename3, bool loadExtra)
        {
            try
            {
                // All three result fields and the main load flag are cleared first, because each
                // completion handler closes the wait box only once the other two loads have
                // finished. Stale values from an earlier load would close it too early.
                loadedLibrary = null; loadedExtraLibrary = null; loadedSecondLibrary = null;
                libraryLoadDone = false;
                // The wait box must exist before any worker starts: ReadLibrary on a worker only
                // creates a box of its own when waitBox is null, and the completion handlers close
                // this one.
                waitBox = new _ce5_(_c81_._f14bb_("~TitleWaitWhileLoading"));

                byte[] r2m_data;
                // _cf4_._f1e5f_ returns the bytes for the file. When it yields null the extended
                // load is dropped and the main worker gets a null array, so ReadLibrary hands only
                // the file name to the reader.
                r2m_data = _cf4_._f1e5f_(filename, null);
                if (r2m_data == null)
                    loadExtra = false;
                // The argument array is positional: OnLibraryDoWork casts element 0 to the file
                // name, 1 to the byte data and 2 to the extended flag.
                libraryWorker.RunWorkerAsync(new object[] { filename, r2m_data, loadExtra });

                if (loadExtra && r2m_data != null)
                {
                    // The extra worker gets the same file name and bytes, but OnExtraLibraryDoWork
                    // reads them with extended set and without progress reporting, so only the
                    // main worker drives the bar.
                    BackgroundWorker extraWorker = new BackgroundWorker();
                    extraWorker.DoWork += OnExtraLibraryDoWork;
                    extraWorker.RunWorkerCompleted += OnExtraLibraryCompleted;
                    extraWorker.RunWorkerAsync(new object[] { filename, r2m_data });

                    byte[] eds_data;
                    eds_data = _cf4_._f1e5f_(filename3, null);
                    // filename3 is read on the second worker only when bytes were returned for it;
                    // otherwise its slot gets an empty library at once, so the box can close when
                    // the other two finish.
                    if (eds_data != null)
                    {
                        BackgroundWorker secondWorker = new BackgroundWorker();
                        secondWorker.DoWork += OnSecondLibraryDoWork;
                        secondWorker.RunWorkerCompleted += OnSecondLibraryCompleted;
                        secondWorker.RunWorkerAsync(new object[] { filename3, eds_data });
                    }
                    else
                        loadedSecondLibrary = new _ce9_("");
                }
                else
                {
                    loadedExtraLibrary = new _ce9_("");
                    loadedSecondLibrary = new _ce9_("");
                }
                DialogResult rsl;
                // The completion handlers set waitBox.DialogResult before closing the box. If one
                // has already done so, the box is not shown and that stored result is used.
                if (waitBox.DialogResult == DialogResult.None)
                    rsl = waitBox.ShowDialog(this);
                else
                    rsl = waitBox.DialogResult;
                // waitBox is cleared right after the dialog, so later completions find it null and
                // skip the close, and a ReadLibrary call made afterwards on this thread creates
                // its own box.
                waitBox = null;
                if (rsl != DialogResult.OK)
                    return null;
            }
            catch (Exception e)
            {
                loadedLibrary = null;
            }

            // For an extended load the extra read's top-level sub-nodes are appended to the main
            // library's root, or become its sub-node list if it had none; circuits directly under
            // the extra root are not merged. _f1bfd_ runs on the main library even if the merge
            // threw.
            if (loadExtra && loadedLibrary != null)
            {
                try
                {
                    if (loadedExtraLibrary._f1bf4_ != null && loadedExtraLibrary._f1bf4_._f1bba_ != null && loadedExtraLibrary._f1bf4_._f1bba_.Count > 0)
                        if (loadedLibrary._f1bf4_._f1bba_ != null)
                            loadedLibrary._f1bf4_._f1bba_.AddRange(loadedExtraLibrary._f1bf4_._f1bba_);
                        else
                            loadedLibrary._f1bf4_._f1bba_ = loadedExtraLibrary._f1bf4_._f1bba_;
                }
                catch (Exception e)
                {
                }
                loadedLibrary._f1bfd_();
            }

            return loadedLibrary;
        }

        /// <summary>
        /// Second-library read: not extended and without progress reporting.
        /// </summary>
        private void OnSecondLibraryDoWork(object sender, DoWorkEventArgs e)
        {
            string filename = (string)((object[])e.Argument)[0];
            byte[] data = (byte[])((object[])e.Argument)[1];
            e.Result = ReadLibrary(filename, data, false, false);
        }

        /// <summary>
        /// A cancelled run leaves loadedSecondLibrary as it was. Otherwise a null result is
        /// replaced by an empty library so the slot counts as finished. The box is closed with OK
        /// only once the main load has set libraryLoadDone and the extra slot is filled, so when no
        /// run is cancelled, whichever of the three handlers runs last does the close.
        /// </summary>
        private void OnSecondLibraryCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;

            loadedSecondLibrary = (_ce9_)e.Result ?? new _ce9_("");
            if (waitBox != null && libraryLoadDone && loadedExtraLibrary != null)
            {
                waitBox.DialogResult = DialogResult.OK;
                waitBox.Close();
            }
        }

        /// <summary>
        /// Extra-library read of the main file's bytes, with extended set and without progress
        /// reporting.
        /// </summary>
        private void OnExtraLibraryDoWork(object sender, DoWorkEventArgs e)
        {
            string filename = (string)((object[])e.Argument)[0];
            byte[] data = (byte[])((object[])e.Argument)[1];
            e.Result = ReadLibrary(filename, data, true, false);
        }

        /// <summary>
        /// Same completion rule as OnSecondLibraryCompleted, with the extra and second slots
        /// swapped.
        /// </summary>
        private void OnExtraLibraryCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;

            loadedExtraLibrary = (_ce9_)e.Result ?? new _ce9_("");
            if (waitBox != null && libraryLoadDone && loadedSecondLibrary != null)
            {
                waitBox.DialogResult = DialogResult.OK;
                waitBox.Close();
            }
        }

        /// <summary>
        /// Main-library read, the only one that moves the progress bar. An exception becomes a null
        /// result, which OnLibraryCompleted stores as loadedLibrary, so LoadLibrary returns null
        /// for an unreadable file.
        /// </summary>
        private void OnLibraryDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string filename = (string)((object[])e.Argument)[0];
                byte[] data = (byte[])((object[])e.Argument)[1];
                bool extended = (bool)((object[])e.Argument)[2];

                e.Result = ReadLibrary(filename, data, extended, true);
            }
            catch (Exception ec)
            {
                e.Result = null;
            }

        }

        /// <summary>
        /// Cancellation closes the box with Cancel, which makes LoadLibrary return null. Otherwise
        /// the result is stored and libraryLoadDone set before the check, so if both other slots
        /// are already filled this handler closes the box itself.
        /// </summary>
        private void OnLibraryCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (waitBox != null)
                {
                    waitBox.DialogResult = DialogResult.Cancel;
                    waitBox.Close();
                }
                return;
            }

            loadedLibrary = (_ce9_)e.Result;
            libraryLoadDone = true;
            if (waitBox != null && loadedExtraLibrary != null && loadedSecondLibrary != null)
            {
                waitBox.DialogResult = DialogResult.OK;
                waitBox.Close();
            }
        }

        /// <summary>
        /// Parses one library file and prepares it for display. It runs on a worker while
        /// LoadLibrary's wait box is set, or on the calling thread with waitBox null, in which case
        /// it shows and later closes a box of its own; wait_box records which case applies.
        /// Supplied bytes are handed to the reader with _f1e64_ before _f1f33_ reads the file name,
        /// and the progress callback is passed only when advance_progress_box is set. Any exception
        /// yields null.
        /// </summary>
        private _ce9_ ReadLibrary(string filename, byte[] data, bool extended, bool advance_progress_box)
        {
            try
            {
                _cf4_ circ_file = new _cf4_(mainWindow._f4fd_);

                bool wait_box = waitBox == null;
                _ce9_ tree = null;

                if (wait_box)
                {
                    waitBox = new _ce5_(_c81_._f14bb_("~TitleWaitWhileLoading"));
                    waitBox.Show(this);
                    wait_box = true;
                }

                if (tree == null)
                {
                    if (data != null)
                        circ_file._f1e64_(data);
                    if (advance_progress_box)
                        tree = circ_file._f1f33_(filename, null, SetProgressValue, extended);
                    else
                        tree = circ_file._f1f33_(filename, null, null, extended);
                }

                // After a successful read: update packages are applied with specs null, so their
                // REMOVE, REPLACE and ADD entries change the tree; the root's _f1bbc_ is cleared
                // so DrawTree draws the root's content; each circuit the root enumerates gets
                // _f125f_(1.0); the root's _f9d5_ and _f9d6_ are emptied; debug flags are reset;
                // and PrepareCircuits runs over the whole tree.
                if (tree != null && tree._f1bf4_ != null)
                {
                    ApplySymbolUpdates(tree, null);
                    tree._f1bf4_._f1bbc_ = false;
                    foreach (_c5f_ circuit in tree._f1bf4_) circuit._f125f_(1.0);
                    tree._f1bf4_._f9d5_ = "";
                    tree._f1bf4_._f9d6_ = "";
                    ResetDebugFlags(tree._f1bf4_);
                    PrepareCircuits(tree._f1bf4_);
                }

                // The bar ends at 100 whatever the reader reported.
                if (advance_progress_box)
                    SetProgressValue(100);

                if (wait_box)
                {
                    waitBox.Close();
                    waitBox = null;
                }
                return tree;
            }
            catch (Exception e)
            {
            }
            return null;
        }
        #endregion

        #region Variable definitions
        /// <summary>
        /// Upper bound on the files of a folder that is opened or dropped. CountFiles stops once
        /// its count exceeds this, and ReadFolder and AddFiles refuse a folder whose count is at
        /// least this value, so a folder tree with exactly 10000 files is refused too.
        /// </summary>
        const int MaxFileCount = 10000;

        int scrollHeight = 1000;

        /// <summary>
        /// Owner window; it supplies settings, status text, drag hand-over and the _f4fd_ object
        /// passed to the _cf4_ readers created here.
        /// </summary>
        _c2d_ mainWindow;
        /// <summary>
        /// _f3da_ is the standard library shown in the first tab; _f42f_ refuses to close it and it
        /// has no file name. _f3db_ is the second library loaded in the constructor, searched first
        /// by _f45a_. Show-all merges _f3db_'s top-level nodes into _f3da_ and parks it in
        /// mergedLibrary.
        /// </summary>
        public _ce9_ _f3da_, _f3db_;
        /// <summary>
        /// mergedLibrary holds the second library while its top-level nodes are merged into the
        /// standard tree and is null otherwise. activeProject is the project of the selected tab,
        /// set by OnSelectedTabChanged, and is what the panel handlers work on.
        /// </summary>
        _ce9_ mergedLibrary, activeProject;
        /// <summary>
        /// Node whose area is under the pointer, as found by FindOwnerNode; DrawTree fills its
        /// header with the highlight brush.
        /// </summary>
        _ce6_ hoverNode;

        /// <summary>
        /// Circuits moved by the current drag. Mouse down copies selectedCircuits into it; a drag
        /// arriving from another widget replaces it with the single circuit _ffb_ builds. Mouse
        /// move shifts their draw rectangles, and paint draws them as images while the panel has
        /// capture.
        /// </summary>
        List<_c5f_> draggedCircuits = new List<_c5f_>();
        List<_c5f_> selectedCircuits = new List<_c5f_>();
        /// <summary>
        /// Last scroll position per project, keyed by the _ce9_ object. OnSelectedTabChanged
        /// unboxes the selected tab's entry as a Point, so an entry must exist before a tab is
        /// selected; a missing key yields null and the unboxing throws.
        /// </summary>
        Hashtable scrollPositions = new Hashtable();

        /// <summary>
        /// Set on mouse down and cleared when mouse up has done its work or the context menu
        /// closes. While it is set, leaving the panel keeps the hover state, and mouse up carries
        /// out the drag or selection.
        /// </summary>
        bool mouseActive;

        /// <summary>
        /// Factor between panel pixels and stored offsets: offsets are multiplied by it when put
        /// into selectionRect and divided by it when handed to a widget. At its initial 1.0 both
        /// steps leave values unchanged.
        /// </summary>
        double zoom = 1.0;
        /// <summary>
        /// X and Y hold the mouse-down anchor in scroll-free panel coordinates (pointer minus
        /// AutoScrollPosition); Width and Height follow the pointer and may be negative until the
        /// rectangle is normalised for marking or painting. During a node drag only Height is used,
        /// as the vertical distance moved.
        /// </summary>
        Rectangle selectionRect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Client point of the last right-button press; the context-menu items hit-test nodes here.
        /// (-1, -1) is set when the pointer leaves the panel.
        /// </summary>
        Point contextPoint = new Point(-1, -1);

        /// <summary>
        /// Recomputed on every paint as the vertical DPI over 96: at 144 DPI it is 1.5, and a
        /// 64-pixel tile is drawn 96 pixels wide.
        /// </summary>
        double dpiScale = 1.0;
        /// <summary>
        /// Tile edge length in pixels before DPI scaling. The View menu sets 128, 64 or 48, and
        /// UpdateMenuItems checks the matching item, so other values show no check mark. The
        /// constructor replaces the initial 64 from the main window settings.
        /// </summary>
        int symbolSize = 64;

        EditMode editMode = EditMode.Idle;
        Cursor cursorMove, cursorStop, cursorMoveAdd;

        /// <summary>
        /// libraryWorker reads the main library file for LoadLibrary and folderWorker reads folders
        /// for LoadFolder; both are created once in the constructor, while the extra and second
        /// workers are created per load.
        /// </summary>
        BackgroundWorker libraryWorker, folderWorker;
        /// <summary>
        /// Results passed from the worker completion handlers to LoadLibrary and LoadFolder; the
        /// constructor also reads loadedSecondLibrary after LoadLibrary returns.
        /// </summary>
        _ce9_ loadedLibrary, loadedExtraLibrary, loadedSecondLibrary;
        /// <summary>
        /// Modal wait box of the load in progress, or null. Completion handlers close it, and
        /// ReadLibrary creates its own only when it is null.
        /// </summary>
        _ce5_ waitBox;
        /// <summary>
        /// Set by OnLibraryCompleted; the extra and second completion handlers only close the wait
        /// box once it is true.
        /// </summary>
        bool libraryLoadDone;
        FileSystemWatcher fileWatcher;

        /// <summary>
        /// hoverCircuit and hoverTreeNode remember what the tooltip was last shown for, so mouse
        /// move only calls Show again when the pointer reaches a different tile or header. dragNode
        /// is the header grabbed on mouse down for a node drag.
        /// </summary>
        _c5f_ hoverCircuit;
        _ce6_ hoverTreeNode;
        _ce6_ dragNode;

        #endregion

        #region Constructor/ Destructor
        /// <summary>
        /// Loads three single-component template symbols (wv, cyl and sim from the sym folder under
        /// _c81_._f148f_) into static _c81_ fields, then the standard and second libraries,
        /// applying update packages, specifications and translation to each. Each template's .xml
        /// file, when present, is first passed with its .sym path to _cf4_._f1f71_; a template is
        /// only taken when its .sym file yields exactly one component.
        /// </summary>
        public _cf_(_c2d_ wnd, Dictionary<string, _ccd_> specs)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The form is passed to _c81_._fdd0_ right after the designer setup; the designer
            // texts starting with "~" are keys of the kind _c81_._f14bb_ resolves elsewhere in
            // this form.
            _c81_._fdd0_(this);
            // The handlers are attached here because LoadLibrary, called later in this
            // constructor, starts libraryWorker at once.
            libraryWorker = new BackgroundWorker();
            libraryWorker.DoWork += OnLibraryDoWork;
            libraryWorker.RunWorkerCompleted += OnLibraryCompleted;

            folderWorker = new BackgroundWorker();
            folderWorker.DoWork += OnFolderDoWork;
            folderWorker.RunWorkerCompleted += OnFolderCompleted;

            mainWindow = wnd;

            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\wv.xml")))
                _cf4_._f1f71_(Path.Combine(_c81_._f148f_, "sym\\wv.xml"), Path.Combine(_c81_._f148f_, "sym\\wv.sym"));
            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\wv.sym")))
            {
                _cf4_ file = new _cf4_(mainWindow._f4fd_);
                _c5f_ circuit = file._f1f13_(Path.Combine(_c81_._f148f_, "sym\\wv.sym"), null);

                if (circuit != null && circuit._f336_ != null && circuit._f336_.Count == 1)
                {
                    FTComponent comp1 = circuit._f336_[0];
                    // Naming the component "CONFDV" makes ApplySymbolSpecifications look such
                    // symbols up by their circuit's file name instead of by this name. Each _ca3_
                    // the component enumerates then gets _f185c_ called.
                    comp1._f150d_.sym_name = "CONFDV";
                    comp1._f1830_ = new FTComponent._c94_();
                    comp1._f1830_._f17ac_ = "directional-valve";

                    _c81_._f148b_ = comp1;
                    foreach (_ca3_ comp in comp1)
                        comp._f185c_();
                }
            }

            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\cyl.xml")))
                _cf4_._f1f71_(Path.Combine(_c81_._f148f_, "sym\\cyl.xml"), Path.Combine(_c81_._f148f_, "sym\\cyl.sym"));
            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\cyl.sym")))
            {
                _cf4_ file = new _cf4_(mainWindow._f4fd_);
                _c5f_ circuit = file._f1f13_(Path.Combine(_c81_._f148f_, "sym\\cyl.sym"), null);

                if (circuit != null && circuit._f336_ != null && circuit._f336_.Count == 1)
                {
                    FTComponent comp1 = circuit._f336_[0];
                    // Same as the wv template, keyed "CONFCYL" with the cylinder type text; its
                    // _ca3_ entries are not passed to _f185c_.
                    comp1._f150d_.sym_name = "CONFCYL";
                    comp1._f1830_ = new FTComponent._c94_();
                    comp1._f1830_._f17ac_ = "cylinder";

                    _c81_._f148a_ = comp1;
                }
            }

            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\sim.xml")))
                _cf4_._f1f71_(Path.Combine(_c81_._f148f_, "sym\\sim.xml"), Path.Combine(_c81_._f148f_, "sym\\sim.sym"));
            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\sim.sym")))
            {
                _cf4_ file = new _cf4_(mainWindow._f4fd_);
                _c5f_ circuit = file._f1f13_(Path.Combine(_c81_._f148f_, "sym\\sim.sym"), null);

                if (circuit != null && circuit._f336_ != null && circuit._f336_.Count == 1)
                {
                    FTComponent comp1 = circuit._f336_[0];
                    // The sim template is stored as read, with its name and type left untouched.
                    _c81_._f148c_ = comp1;
                }
            }

            // The alternate-library mode holds when _cd6_._f1b42_() returns more than 2; only then
            // is the main library loaded with the extended extra and second reads.
            bool useAlternateLibrary = _cd6_._f1b42_() > 2;

            string magnet_file = Path.Combine(_c81_._f148f_, "sym\\sym.lib");
            string zallevia_file = Path.Combine(_c81_._f148f_, "sym\\zallevia.lib");
            string tree_name3 = magnet_file;
            string tree_name4 = zallevia_file;
            bool swapped = false;
            // With the alternate library active and present, the two file names are swapped:
            // zallevia.lib is loaded as the main library and sym.lib as the second.
            if (useAlternateLibrary && File.Exists(zallevia_file))
            {
                tree_name3 = zallevia_file;
                tree_name4 = magnet_file;
                swapped = true;
            }
            // After a swap, LoadLibrary reads the alternate file as its main file and sym.lib on
            // the second worker. Without one, sym.lib is the main file and the alternate name goes
            // to the second slot.
            _f3da_ = LoadLibrary(tree_name3, tree_name4, useAlternateLibrary);
            if (_f3da_ != null)
            {
                // After a swap, the library read from sym.lib (loadedSecondLibrary) is made the
                // standard library, and the zallevia result moves to the second slot. The standard
                // tab therefore always shows sym.lib.
                if (swapped)
                {
                    _f3da_ = loadedSecondLibrary;
                    loadedSecondLibrary = loadedLibrary;
                }
                // With no file name, SaveProject never writes this library and _f42e_ cannot match
                // it when a file is opened; _f1199_ puts the lock image on its tab and makes the
                // edit handlers refuse changes.
                _f3da_.file_name = null;
                _f3da_._f1199_ = true;
                // When _f1bea_ accepts both "10_EN" and "20_EF" on the root, the library is
                // written to symS.lib with _f1f5b_, the call SaveProject uses to save a project.
                if (_f3da_._f1bf4_ != null && _f3da_._f1bf4_._f1bea_("10_EN") && _f3da_._f1bf4_._f1bea_("20_EF"))
                {
                    _cf4_ file = new _cf4_(null);
                    file._f1f5b_(Path.Combine(_c81_._f148f_, "sym\\symS.lib"), _f3da_, false, null);
                }

                // Here specs is not null, so ApplySymbolUpdates only merges the packages'
                // specifications into specs and leaves the tree alone (ReadLibrary has already
                // applied the tree changes); ApplySymbolSpecifications then copies those
                // specifications onto matching components.
                ApplySymbolUpdates(_f3da_, specs);
                ApplySymbolSpecifications(_f3da_, specs);
                // Uses the language from the main window settings. This call translates both
                // libraries, so it runs again once the second library is set below.
                _f3f4_(mainWindow._fa5f_._f9d2_);
                SortTree(_f3da_._f1bf4_);
            }

            // Without a swap, zallevia.lib is loaded on its own as the second library if it exists.
            if (!swapped && File.Exists(zallevia_file))
                loadedSecondLibrary = LoadLibrary(zallevia_file, null, false);

            // The second library is only adopted when it has a root node.
            if (loadedSecondLibrary != null && loadedSecondLibrary._f1bf4_ != null)
            {
                loadedSecondLibrary.file_name = null;
                loadedSecondLibrary._f1199_ = true;
                _f3db_ = loadedSecondLibrary;

                ApplySymbolUpdates(_f3db_, specs);
                ApplySymbolSpecifications(_f3db_, specs);
                _f3f4_(mainWindow._fa5f_._f9d2_);
                SortTree(loadedSecondLibrary._f1bf4_);
            }

            // The setting read here is the one _f3f2_ writes.
            symbolSize = mainWindow._fa5f_._fa1e_;

            GC.Collect();
        }
        #endregion

        /// <summary>
        /// Applies the update packages of two "fdupd" folders, first under _c81_._f148f_, then
        /// under _c81_._f1490_; when merging into specs, an entry from the second folder replaces
        /// one with the same name from the first. Errors are dropped, so a library still loads with
        /// faulty packages.
        /// </summary>
        static void ApplySymbolUpdates(_ce9_ sym_tree, Dictionary<string, _ccd_> specs)
        {
            try
            {
                ApplySymbolUpdates(Path.Combine(_c81_._f148f_, "fdupd"), sym_tree, specs, null);
                ApplySymbolUpdates(Path.Combine(_c81_._f1490_, "fdupd"), sym_tree, specs, null);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Collects only the packages' string updates, with no tree or specification target. The
        /// folders are read in the opposite order to ApplySymbolUpdates(tree, specs): _c81_._f1490_
        /// first, then _c81_._f148f_. An empty dictionary comes back when nothing is found or
        /// reading fails.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> LoadSymStringUpdates()
        {
            var sym_string_updates = new Dictionary<string, Dictionary<string, string>>();

            try
            {
                ApplySymbolUpdates(Path.Combine(_c81_._f1490_, "fdupd"), null, null, sym_string_updates);
                ApplySymbolUpdates(Path.Combine(_c81_._f148f_, "fdupd"), null, null, sym_string_updates);
            }
            catch (Exception ex)
            {

            }
            return sym_string_updates;
        }

        /// <summary>
        /// Applies each *.fdupd package in upd_path in case-insensitive name order. A package is
        /// extracted by _f1f05_ into a folder under a temporary directory named after the tree
        /// root's ID (or "fdupd" without a tree), its XML files are read in name order, and the
        /// extraction folder is deleted before the next package. Each XML file either adds its
        /// specifications to specs, when specs is given, or else edits sym_tree; string updates
        /// reach sym_string_updates through the same reader. A failing package or entry is skipped.
        /// </summary>
        static void ApplySymbolUpdates(string upd_path, _ce9_ sym_tree, Dictionary<string, _ccd_> specs, Dictionary<string, Dictionary<string, string>> sym_string_updates)
        {
            try
            {
                if (!Directory.Exists(upd_path))
                    return;

                string[] fdupd_files = Directory.GetFiles(upd_path, "*.fdupd");
                if (fdupd_files != null && fdupd_files.Length > 0)
                {
                    Array.Sort(fdupd_files, StringComparer.OrdinalIgnoreCase);
                    _cf4_ symrw = new _cf4_(null);

                    string tempdir = Path.Combine(Path.GetTempPath(), sym_tree == null ? "fdupd" : sym_tree._f1bf4_.ID.ToString());
                    foreach (string fdupd in fdupd_files)
                    {
                        try
                        {
                            string unzipped_path = symrw._f1f05_(fdupd, tempdir);
                            if (unzipped_path != null)
                            {
                                string[] xml_sym_files = Directory.GetFiles(unzipped_path, "*.xml");  //xml to support metric and imperial trees with same symbols
                                if (xml_sym_files != null && xml_sym_files.Length > 0)
                                {
                                    Array.Sort(xml_sym_files, StringComparer.OrdinalIgnoreCase);

                                    foreach (string xmlfile in xml_sym_files)
                                    {
                                        _cf4_ xmlrw = new _cf4_(null);
                                        Dictionary<string, string> updates = new Dictionary<string, string>();
                                        // spec maps names to specifications; updates receives the
                                        // file's edit entries, keyed "REMOVE:name", "REPLACE:name"
                                        // or "ADD:name", with a node path as value.
                                        Dictionary<string, _ccd_> spec = xmlrw.XMLReadSymUpdates(xmlfile, updates, sym_string_updates);
                                        if (specs != null)
                                        {
                                            foreach (_ccd_ sym in spec.Values)
                                            {
                                                // The later specification wins: an existing entry of
                                                // the same name is removed first, so Add cannot
                                                // throw on a duplicate key.
                                                if (specs.ContainsKey(sym.name)) specs.Remove(sym.name);
                                                specs.Add(sym.name, sym);
                                            }
                                        }
                                        else
                                        if (sym_tree != null)
                                        {
                                            //prevent new symbols overwrite replaced symbols
                                            for (int i = 0; i < 3; i++) //so first remove symbols
                                            {
                                                // Each pass walks all keys and handles a single
                                                // verb: pass 0 REMOVE, pass 1 REPLACE, pass 2 ADD. A
                                                // file holding both "ADD:V1" and "REMOVE:V1"
                                                // therefore removes V1 first and then adds it,
                                                // whatever order the keys come in.
                                                foreach (string update_key in updates.Keys)
                                                {
                                                    try
                                                    {
                                                        if (i == 0)
                                                        {
                                                            if (update_key.StartsWith("REMOVE:") == false)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        if (i == 1)
                                                        {
                                                            if (update_key.StartsWith("REPLACE:") == false)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (update_key.StartsWith("ADD:") == false)
                                                            {
                                                                continue;
                                                            }
                                                        }

                                                        if(update_key.StartsWith("REMOVE:"))
                                                        {
                                                            // With an empty value, the first circuit of that
                                                            // name is removed from each node of the tree,
                                                            // because RemoveSymbol falls back to ReplaceSymbol
                                                            // with no replacement. Otherwise the value is joined
                                                            // to the root's text to form the path RemoveSymbol
                                                            // walks: root text "Symbols" and value "Valves" give
                                                            // "Symbols" and "Valves" joined by the directory
                                                            // separator.
                                                            if (string.IsNullOrEmpty(updates[update_key]))
                                                                RemoveSymbol(update_key.Substring("REMOVE:".Length), sym_tree._f1bf4_, null);
                                                            else
                                                                RemoveSymbol(update_key.Substring("REMOVE:".Length), sym_tree._f1bf4_, Path.Combine(sym_tree._f1bf4_.text, updates[update_key]));
                                                        }
                                                        else
                                                        if (update_key.StartsWith("ADD:") || update_key.StartsWith("REPLACE:"))
                                                        {
                                                            // The key must split into exactly two parts at ':',
                                                            // so a name containing a colon is ignored.
                                                            string[] spl = update_key.Split(':');
                                                            if (spl.Length == 2)
                                                            {
                                                                string new_sym = spl[1];

                                                                // The symbol's circuit is read from "<name>.circ" in
                                                                // the package's extraction folder and given
                                                                // _f125f_(1.0) before use.
                                                                string update_sym_file = Path.ChangeExtension(Path.Combine(unzipped_path, new_sym), ".circ");
                                                                _cf4_ rw = new _cf4_(null);
                                                                _c5f_ sym_circ = symrw._f1f13_(update_sym_file, null);
                                                                sym_circ._f125f_(1.0);

                                                                FTComponent sym_comp = null;
                                                                // Looks for the single top-level component of kind
                                                                // _c117_ with no _f17be_ and no _f17e3_. Finding a
                                                                // second one ends the search with none, so sym_name
                                                                // is only set for a symbol made of exactly one such
                                                                // component; that name is what
                                                                // ApplySymbolSpecifications keys on.
                                                                foreach (FTComponent comp in sym_circ._f336_)
                                                                    if (comp._f17be_ == null && comp._f1579_ == _c8a_._f1577_._c117_ && comp._f17e3_ == null)
                                                                    {
                                                                        if (sym_comp != null)
                                                                        {
                                                                            sym_comp = null;
                                                                            break;  //count symbol
                                                                        }
                                                                        sym_comp = comp;
                                                                    }

                                                                if (sym_comp != null)
                                                                    sym_comp._f150d_.sym_name = new_sym;

                                                                // ADD puts the circuit into the node at the value's
                                                                // path; REPLACE swaps it in for the first circuit of
                                                                // that name in each node of the tree.
                                                                if (update_key.StartsWith("ADD:"))
                                                                    AddSymbol(sym_circ, sym_tree._f1bf4_, Path.Combine(sym_tree._f1bf4_.text, updates[update_key]));
                                                                else
                                                                    ReplaceSymbol(new_sym, sym_tree._f1bf4_, sym_circ);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                Directory.Delete(unzipped_path, true);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // The temporary root is removed once all packages are done.
                    Directory.Delete(tempdir, true);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Copies specifications onto the components of a library. For each circuit the root
        /// enumerates and each component with a sym_name, the upper-cased name selects a spec; a
        /// match gets type, flags, designation and debug settings from it, valves get coil targets
        /// on their _ca3_ entries, and three-way groups are dissolved. Errors are caught per
        /// component, so one faulty symbol does not stop the rest.
        /// </summary>
        void ApplySymbolSpecifications(_ce9_ prj, Dictionary<string, _ccd_> specs)
        {
            try
            {
                foreach (_c5f_ circ in prj._f1bf4_)
                {
                    List<FTComponent> three_way_circs = new List<FTComponent>();
                    foreach (FTComponent comp in circ._f336_)
                    {
                        try //protect against adjusting symbols not in a new standard
                        {
                            if (!string.IsNullOrEmpty(comp._f150d_.sym_name))
                            {
                                string key = comp._f150d_.sym_name.ToUpper();
                                try
                                {
                                    //use the circuit name as key for configurable valves and cylinders
                                    if ((key == "CONFDV" || key == "CONFCYL"))
                                    {
                                        // The circuit's file name, upper-cased and cut at its
                                        // first '_', replaces the key when specs has it:
                                        // "dv52_x.circ" gives "DV52". Without a file name this
                                        // line throws and is caught, and the symbol's own name
                                        // stays the key.
                                        string item_key = Path.GetFileNameWithoutExtension(circ.file_name).ToUpperInvariant();
                                        if (item_key.Contains("_"))
                                        {
                                            item_key = item_key.Remove(item_key.IndexOf('_'));
                                        }
                                        if (specs.ContainsKey(item_key)) key = item_key;
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                                if (specs.ContainsKey(key))
                                {
                                    _ccd_ ccd = specs[key];

                                    try
                                    {
                                        if (comp._f150e_ != null && comp._f150e_._f1539_.extent.Width > 0) //3-way sym comp_group.
                                        {
                                            //collect three way comps for later deletion.
                                            three_way_circs.Add(comp._f150e_);

                                            //comp_group also needs to be processed, because the symbol label is for the group
                                            comp._f150e_._f17e3_ = null;
                                            comp._f150e_ = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // The type text is only replaced when the spec has one, and
                                    // the designation only when the spec's is not empty; the debug
                                    // designation then copies whichever designation results.
                                    if (!string.IsNullOrEmpty(ccd._f17ac_))
                                    {
                                        comp._f1830_ = new FTComponent._c94_();
                                        comp._f1830_._f17ac_ = ccd._f17ac_;
                                    }
                                    comp._f1836_ = ccd._f1836_;
                                    comp._f17ae_ = ccd._f1a0d_;
                                    if (!string.IsNullOrEmpty(ccd.designation))
                                        comp.designation = ccd.designation;
                                    comp._f17f6_._f17e9_ = comp.designation;
                                    comp._f17f6_._f17ee_ = ccd._f17ee_;
                                    comp._f17f6_._f17ef_ = true;
                                    // When the spec's _f1a0d_, now in _f17ae_, is set, _f37c_ is
                                    // cleared.
                                    if (comp._f17ae_)
                                        comp._f37c_ = false;

                                    // For valves (type ending in "-valve", or designation "Q")
                                    // each _ca3_ entry of type _e75_ gets a coil target, and
                                    // entries of type Pneumatic are counted by side.
                                    if (ccd._f17ac_.EndsWith("-valve") || ccd.designation == "Q")
                                    {
                                        int pneumatic_left = 0, pneumatic_right = 0;
                                        foreach (_ca3_ conn in comp)
                                        {
                                            try
                                            {
                                                if (conn._f102f_ == _c8a_._f1578_._e75_)
                                                {
                                                    conn._f1853_ = new _ca3_._ca4_();
                                                    conn._f1853_._f184b_ = "solenoid-valve-coil-target";

                                                    // Side of an _e75_ entry from its _f1850_ vector:
                                                    // when |X| > |Y| it counts as left for X < 0,
                                                    // otherwise as left for Y > 0. (-5, 2) and (3, 8)
                                                    // are left, (3, -8) is right. Left entries get the
                                                    // label "LE" and flag true, right ones "RE" and
                                                    // false, but a label already set and not containing
                                                    // "default." is kept.
                                                    bool handle_conn_is_on_left_or_right = Math.Abs(conn._f1539_._f1850_.X) > Math.Abs(conn._f1539_._f1850_.Y);
                                                    if (handle_conn_is_on_left_or_right && conn._f1539_._f1850_.X < 0
                                                        || !handle_conn_is_on_left_or_right && conn._f1539_._f1850_.Y > 0
                                                        )
                                                    {
                                                        if (string.IsNullOrEmpty(conn._f1859_) || conn._f1859_.Contains("default.")) conn._f1859_ = "LE";
                                                        conn._f1853_.description = "~ElectricValveActuation";
                                                        conn._f1853_._f184f_ = true;
                                                    }
                                                    else
                                                    {
                                                        if (string.IsNullOrEmpty(conn._f1859_) || conn._f1859_.Contains("default.")) conn._f1859_ = "RE";
                                                        conn._f1853_.description = "~ElectricValveActuation";
                                                        conn._f1853_._f184f_ = false;
                                                    }
                                                }
                                                else
                                                if (conn._f102f_ == _c8a_._f1578_.Pneumatic)
                                                {
                                                    _ca3_.Pos posn = conn._f186d_();
                                                    // Pneumatic entries whose _f186d_ position is the
                                                    // enum's default or Right count as right, all others
                                                    // as left.
                                                    if (posn == default(_ca3_.Pos) || posn == _ca3_.Pos.Right)
                                                        pneumatic_right++;
                                                    else
                                                        pneumatic_left++;
                                                }
                                            }
                                            catch (Exception ex1)
                                            {
                                            }
                                        }

                                        // The counts are stored on the spec, which is shared by
                                        // every component with that key, so the last component
                                        // processed leaves its counts there.
                                        ccd._f1a10_ = pneumatic_left;
                                        ccd._f1a11_ = pneumatic_right;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    //delete all comp_groups contained by 'three_way_circs'.
                    try
                    {
                        foreach (FTComponent comp in three_way_circs)
                            circ._f336_.Remove(comp);
                    }
                    catch (Exception ex)
                    {
                    }

                    foreach (FTComponent comp in circ._f336_)
                    {
                        if (comp._f150d_.sym_name != null)
                        {
                            string key = comp._f150d_.sym_name.ToUpper();
                            if (specs.ContainsKey(key))
                            {
                                _ccd_ ccd = specs[key];
                                if (ccd.con_descr_pos != null)
                                {
                                    StringBuilder con_descr_pos = new StringBuilder();
                                    foreach (_ca3_ conn in comp._f1846_(true, true))
                                    {
                                        if (ccd.con_descr_pos.ContainsKey(conn._f1859_.ToUpper()))
                                        {
                                            _ccc_ con = ccd.con_descr_pos[conn._f1859_.ToUpper()];

                                            con_descr_pos.Append(";" + Math.Round(con._f1a0b_.X, 1).ToString().Replace(',', '.') + "," + Math.Round(con._f1a0b_.Y, 1).ToString().Replace(',', '.') + ";");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a node tree from a folder on the calling thread. Files matching "*.c*" become
        /// circuits (".CT" files through the _c5f_ constructor, the rest read with _f1f13_), each
        /// sub-folder becomes a sub-node, and a file that yields no circuit is skipped. A file
        /// named dirinfo.ct is not listed; its non-empty description becomes the node's text in
        /// place of the folder path.
        /// </summary>
        _ce6_ ReadFolderTree(string path)
        {
            if (!Directory.Exists(path)) return null;

            _cf4_ file = new _cf4_(MainWindow._f4fd_);
            _ce6_ tree = new _ce6_(null);
            tree.text = path;
            string[] filenames = Directory.GetFiles(path, "*.c*");
            tree.Circuits = new List<_c5f_>(filenames.Length);
            foreach (string filename in filenames)
            {
                _c5f_ circuit;
                if (Path.GetExtension(filename).ToUpperInvariant() == ".CT")
                    circuit = new _c5f_(filename, MainWindow._f4fd_);
                else
                    circuit = file._f1f13_(filename, null);
                if (circuit != null)
                    if (string.Compare(Path.GetFileName(filename), "dirinfo.ct", true) != 0)
                    {
                        tree._f1bed_(circuit);
                    }
                    else
                    if (circuit.description != null && circuit.description.Length > 0)
                        tree.text = circuit.description;
            }

            string[] paths = Directory.GetDirectories(path);
            tree._f1bba_ = new List<_ce6_>(paths.Length);
            foreach (string p in paths)
            {
                _ce6_ sub_tree = ReadFolderTree(p);
                if (sub_tree != null)
                {
                    tree._f1bba_.Add(sub_tree);
                    sub_tree.Parent = tree;
                }
            }

            return tree;
        }

        /// <summary>
        /// Adds the number of files of every type in path and its sub-folders to fileCount,
        /// returning as soon as the total exceeds max_files. A folder that cannot be listed adds
        /// nothing and the count goes on elsewhere. With max 10000, a first folder of 10001 files
        /// returns at once without listing sub-folders.
        /// </summary>
        void CountFiles(string path, ref int fileCount, int max_files)
        {
            try
            {
                string[] circuits = Directory.GetFiles(path);
                fileCount += circuits.Length;
                if (fileCount > max_files)
                    return;
            }
            catch (Exception e) { }

            try
            {
                string[] paths = Directory.GetDirectories(path);

                foreach (string p in paths)
                {
                    CountFiles(p, ref fileCount, max_files);
                    if (fileCount > max_files)
                        return;
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Reads a folder into a library on folderWorker behind the modal wait box, in the same way
        /// LoadLibrary uses its workers. Returns null when the box ends without OK or the read
        /// failed.
        /// </summary>
        _ce9_ LoadFolder(string filename)
        {
            try
            {
                loadedLibrary = null;
                waitBox = new _ce5_(_c81_._f14bb_("~TitleWaitWhileLoading"));
                folderWorker.RunWorkerAsync(filename);
                DialogResult rsl;
                if (waitBox.DialogResult == DialogResult.None)
                    rsl = waitBox.ShowDialog(this);
                else
                    rsl = waitBox.DialogResult;
                waitBox = null;
                if (rsl != DialogResult.OK)
                    return null;
            }
            catch (Exception e)
            {
                loadedLibrary = null;
            }
            return loadedLibrary;
        }

        /// <summary>
        /// ReadFolder gets the worker, which it passes on to _f1f36_; an exception becomes a null
        /// result.
        /// </summary>
        private void OnFolderDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {
                string path = (string)e.Argument;
                e.Result = ReadFolder(path, true, worker);
            }
            catch (Exception e1)
            {
                e.Result = null;
            }
        }

        /// <summary>
        /// Cancellation closes the box with Cancel; otherwise the result, possibly null, is stored
        /// and the box closed with OK.
        /// </summary>
        private void OnFolderCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (waitBox != null)
                {
                    waitBox.DialogResult = DialogResult.Cancel;
                    waitBox.Close();
                }
                return;
            }

            loadedLibrary = (_ce9_)e.Result;
            if (waitBox != null)
            {
                waitBox.DialogResult = DialogResult.OK;
                waitBox.Close();
            }
        }

        /// <summary>
        /// Builds a library from a folder: the files are counted first and, at MaxFileCount or
        /// more, a warning is shown and null returned. Otherwise _f1f36_ reads the tree, reporting
        /// progress against the file count when a wait box exists. The result keeps the folder path
        /// as file_name, gets _fc3c_ set and is sorted.
        /// </summary>
        private _ce9_ ReadFolder(string path, bool show_progress_bar, BackgroundWorker worker)
        {
            _ce9_ ret = null;
            if (waitBox == null)
                show_progress_bar = false;
            int file_cnt = 0;
            CountFiles(path, ref file_cnt, MaxFileCount);
            if (file_cnt >= MaxFileCount)
                MessageBox.Show(_c81_._f14bb_("~MessageTooManyFiles") + " " + _c81_._f14bb_("~MessageOperationAborted"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                int dir_cnt = 0;
                _cf4_ file = new _cf4_(mainWindow._f4fd_);
                _ce6_ tree = null;
                if (waitBox != null)
                    tree = file._f1f36_(path, SetProgressValue, file_cnt, ref dir_cnt, worker);
                else
                    tree = file._f1f36_(path, null, file_cnt, ref dir_cnt, worker);
                ret = new _ce9_(tree);
                ret.file_name = path;
                ret._fc3c_ = true;
                SortTree(ret._f1bf4_);
            }
            if (waitBox != null)
                SetProgressValue(100);
            return ret;
        }


        /// <summary>
        /// Writes each circuit of the tree as XML into a parallel folder structure: "\sym\" in its
        /// path becomes "\xml_sym\" and ".ct" becomes ".xml", so "lib\sym\V\a.ct" is written to
        /// "lib\xml_sym\V\a.xml". Both replacements apply to every occurrence in the path, and a
        /// missing target folder is created.
        /// </summary>
        private void ExportSymbolsToXml(_ce6_ tree)
        {
            foreach (_c5f_ circuit in tree)
            {
                _cf4_ file = new _cf4_(null);

                string full_path_file_name = circuit.file_name.Replace("\\sym\\", "\\xml_sym\\");  //multiple libraries same symbols
                full_path_file_name = full_path_file_name.Replace(".ct", ".xml");
                string path = Path.GetDirectoryName(full_path_file_name);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                file._f1f50_(full_path_file_name, circuit, null, false, false);
            }
        }

        #region Arrow UI interface routines.
        /// <summary>
        /// Assigns the cursor only when it differs; OnPanelPaint calls this on every paint.
        /// </summary>
        void SetCursor(Cursor cur)
        {
            if (this.Cursor != cur)
                this.Cursor = cur;
        }

        /// <summary>
        /// Creates the first tab for the standard library, restores which of its nodes were open
        /// from the list the main window keeps for it (_f4be_ with null), loads the three drag
        /// cursors from the assembly's resources and selects the tab, which runs
        /// OnSelectedTabChanged. A cursor that fails to load stays null.
        /// </summary>
        void OnFormLoad(object sender, EventArgs e)	// called when window is created
        {
            TabPage tab = new TabPage(_c81_._f14bb_("~TabStandardSymbols"));
            tab.Tag = activeProject = _f3da_;
            tab.ToolTipText = Path.Combine(_c81_._f148f_, "sym\\sym.lib");
            // Image 0 of the tab image list is "lock.gif"; tabs of projects with _f1199_ set show
            // it.
            if (activeProject != null && activeProject._f1199_)
                tab.ImageIndex = 0;
            tabControl.TabPages.Clear();
            if (_f3da_ != null)
            {
                scrollPositions.Add(_f3da_, new Point(0, 0));
                symbolPanel.AutoScrollMinSize = new Size(symbolPanel.AutoScrollMinSize.Width, 1000);
                try
                {
                    // RestoreExpandedNodes builds paths from activeProject's root, so
                    // activeProject must already be this library, as assigned above.
                    List<string> selection = mainWindow._f4be_(null);
                    RestoreExpandedNodes(selection, _f3da_._f1bf4_);
                }
                catch (Exception e1) { }
            }
            // The tab comes in once its scroll position is stored: Mono selects it on the spot.
            tabControl.TabPages.Add(tab);

            try
            {
                cursorStop = new Cursor(this.GetType(), "Cursors.CursorStop.cur");
                cursorMove = new Cursor(this.GetType(), "Cursors.CursorMove.cur");
                cursorMoveAdd = new Cursor(this.GetType(), "Cursors.CursorMoveAdd.cur");
            }
            catch (Exception ex)
            {
            }
            tabControl.SelectedTab = tab;
            UpdateMenuItems();
        }
        #endregion

        #region Project Access Methods
        /// <summary>
        /// Projects of all library tabs in tab order, or null if the walk throws.
        /// </summary>
        public _ce9_[] _f42c_()
        {
            ArrayList list;
            try
            {
                list = new ArrayList(tabControl.TabPages.Count);
                foreach (TabPage tab in tabControl.TabPages)
                    if (tab != null && tab.Tag is _ce9_)
                        list.Add(tab.Tag);
                return (_ce9_[])(list.ToArray(typeof(_ce9_)));
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Opens an existing node as a new project tab, with _f1bf3_ taken from unplaced. The
        /// scroll entry is added before the tab is selected, because OnSelectedTabChanged reads it,
        /// and all nodes are opened with _f1bdf_(false) as OnExpandAllClick does. Returns null on
        /// failure.
        /// </summary>
        public _ce9_ _f42e_(_ce6_ sym_node, string tooltip_text, bool unplaced)
        {
            try
            {
                _ce9_ prj = new _ce9_(sym_node);
                prj._f1bf3_ = unplaced;
                TabPage tab = new TabPage(_c81_._f14bb_(sym_node.text));
                tab.Tag = prj;
                tab.ToolTipText = tooltip_text;
                tabControl.TabPages.Add(tab);
                scrollPositions.Add(prj, new Point(0, 0));
                tabControl.SelectedTab = tab;
                symbolPanel.AutoScrollMinSize = new Size(symbolPanel.AutoScrollMinSize.Width, 1000);
                prj._f1bf4_._f1bbc_ = false;
                prj._f1bf4_._f1bdf_(false);
                return prj;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Loads the library file or folder and opens it in a new tab, replacing a tab with the same file.
        /// If the library cannot be opened, return null.
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        public _ce9_ _f42e_(string file_name)
        {
            try
            {
                _ce9_ prj = null;
                // A directory is read as a folder library, anything else as a library file without
                // extended reads.
                if (Directory.Exists(file_name))
                    prj = LoadFolder(file_name);
                else
                    prj = LoadLibrary(file_name, null, false);

                if (prj != null)
                {
                    // A tab already showing the same file, compared ignoring case, is closed and
                    // its scroll entry dropped before the new project gets its tab.
                    foreach (TabPage tab in tabControl.TabPages)
                        if (tab != null && tab.Tag is _ce9_)
                            if (((_ce9_)tab.Tag).file_name != null && ((_ce9_)tab.Tag).file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
                            {
                                //already open, unload old project.
                                tabControl.TabPages.Remove(tab);
                                if (scrollPositions.ContainsKey(tab.Tag)) scrollPositions.Remove(tab.Tag);
                            }

                    try
                    {
                        // A missing path, a read-only attribute or a failing OpenWrite marks the
                        // project with _f1199_. A folder library keeps the folder path as
                        // file_name, for which File.Exists is false, so it is always marked.
                        // File.OpenWrite does not truncate, so the probe leaves an existing file's
                        // content as it was.
                        if (!File.Exists(prj.file_name) || (File.GetAttributes(prj.file_name) & FileAttributes.ReadOnly) != 0)
                            prj._f1199_ = true;
                        else
                        {
                            FileStream fs = File.OpenWrite(prj.file_name);
                            if (!fs.CanWrite)
                                prj._f1199_ = true;
                            fs.Close();
                        }
                    }
                    catch
                    {
                        prj._f1199_ = true;
                    }

                    TabPage new_tab = new TabPage(prj._f1bf4_.text);
                    new_tab.Tag = prj;
                    new_tab.ToolTipText = file_name;
                    if (prj._f1199_)
                        new_tab.ImageIndex = 0;
                    tabControl.TabPages.Add(new_tab);
                    scrollPositions.Add(prj, new Point(0, 0));
                    tabControl.SelectedTab = new_tab;
                    symbolPanel.AutoScrollMinSize = new Size(symbolPanel.AutoScrollMinSize.Width, 1000);
                    // The expanded-node paths the main window remembers for this file name are
                    // applied after the tab is selected, so activeProject is already the new
                    // project when RestoreExpandedNodes resolves them.
                    List<string> selection = mainWindow._f4be_(file_name);
                    prj._f1bf4_._f1bbc_ = false;
                    RestoreExpandedNodes(selection, prj._f1bf4_);
                }
                UpdateMenuItems();
                return prj;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Saves and closes the selected tab; with just_check it only reports whether closing is
        /// allowed, which UpdateMenuItems uses to enable the menu item. The standard library's tab
        /// and a tab without a project tag are refused.
        /// </summary>
        public bool _f42f_(bool just_check)
        {
            if (activeProject == _f3da_) return false;
            try
            {
                TabPage tab = tabControl.SelectedTab;
                if (tab != null)
                {
                    if (!(tab.Tag is _ce9_))
                        return false;

                    if (!just_check)
                    {
                        _ce9_ prj = (_ce9_)tab.Tag;
                        SaveProject(prj);
                    }

                    if (!just_check)
                    {
                        scrollPositions.Remove(activeProject);
                        activeProject = null;
                        tabControl.TabPages.Remove(tab);
                        symbolPanel.Invalidate();
                    }
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Project of the selected tab, or null.
        /// </summary>
        public _ce9_ _f430_()
        {
            TabPage tab = tabControl.SelectedTab;
            if (tab != null && tab.Tag is _ce9_)
                return tab.Tag as _ce9_;
            return null;
        }

        /// <summary>
        /// Removes the tabs of the projects flagged _f1bf3_.
        /// </summary>
        public void _f431_()
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                {
                    _ce9_ prj = (_ce9_)tab.Tag;
                    if (prj._f1bf4_ != null && prj._f1bf3_)
                        tabControl.TabPages.Remove(tab);
                }
        }

        /// <summary>
        /// Selects and returns the project whose file name equals file_name ignoring case, or null.
        /// </summary>
        public _ce9_ _f432_(string file_name)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                    if (((_ce9_)tab.Tag).file_name != null && ((_ce9_)tab.Tag).file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
                    {
                        tabControl.SelectedTab = tab;
                        return (_ce9_)tab.Tag;
                    }

            return null;
        }

        /// <summary>
        /// Selects and returns the first project whose root text equals text exactly, or null.
        /// </summary>
        public _ce9_ _f433_(string text)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                {
                    _ce9_ prj = (_ce9_)tab.Tag;
                    if (prj._f1bf4_ != null && prj._f1bf4_.text != null && prj._f1bf4_.text == text)
                    {
                        tabControl.SelectedTab = tab;
                        return (_ce9_)tab.Tag;
                    }
                }
            return null;
        }

        /// <summary>
        /// As _f433_, but leaves the selection alone.
        /// </summary>
        public _ce9_ _f434_(string text)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                {
                    _ce9_ prj = (_ce9_)tab.Tag;
                    if (prj._f1bf4_ != null && prj._f1bf4_.text != null && prj._f1bf4_.text == text)
                    {
                        return (_ce9_)tab.Tag;
                    }
                }
            return null;
        }

        /// <summary>
        /// First project flagged _f1bf3_, without changing the selection.
        /// </summary>
        public _ce9_ _f435_()
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                {
                    _ce9_ prj = (_ce9_)tab.Tag;
                    if (prj._f1bf4_ != null && prj._f1bf3_)
                    {
                        return (_ce9_)tab.Tag;
                    }
                }
            return null;
        }
        #endregion

        /// <summary>
        /// Selects prj's tab; false when no tab holds it.
        /// </summary>
        public bool _f436_(_ce9_ prj)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_ && (_ce9_)tab.Tag == prj)
                {
                    tabControl.SelectedTab = tab;
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Selects and returns the project whose root is node.
        /// </summary>
        public _ce9_ _f436_(_ce6_ node)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_ && ((_ce9_)tab.Tag)._f1bf4_ == node)
                {
                    tabControl.SelectedTab = tab;
                    return (_ce9_)tab.Tag;
                }
            return null;
        }

        /// <summary>
        /// Project whose root is node, without selecting it.
        /// </summary>
        public _ce9_ _f437_(_ce6_ node)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_ && ((_ce9_)tab.Tag)._f1bf4_ == node)
                    return (_ce9_)tab.Tag;
            return null;
        }
        /// <summary>
        /// As _f432_, without selecting.
        /// </summary>
        public _ce9_ _f438_(string file_name)
        {
            foreach (TabPage tab in tabControl.TabPages)
                if (tab != null && tab.Tag is _ce9_)
                    if (((_ce9_)tab.Tag).file_name != null && ((_ce9_)tab.Tag).file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
                        return (_ce9_)tab.Tag;
            return null;
        }

        /// <summary>
        /// Renames the active project's root through RenameNode; refused with no project or for an
        /// _f1199_ or _f1bf3_ project. just_check only reports whether it would be allowed.
        /// </summary>
        public bool _f439_(bool just_check)
        {
            if (activeProject == null || activeProject._f1199_ || activeProject._f1bf3_)
                return false;

            try
            {
                TabPage tab = tabControl.SelectedTab;
                if (tab != null)
                {
                    if (!(tab.Tag is _ce9_))
                        return false;
                    if (!just_check)
                    {
                        RenameNode(activeProject._f1bf4_);
                        symbolPanel.Invalidate();
                    }
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Re-sorts the active project's tree; refused with no project or for an _f1199_ one.
        /// </summary>
        public bool _f43a_(bool just_check)
        {
            if (activeProject == null || activeProject._f1199_)
                return false;

            try
            {
                TabPage tab = tabControl.SelectedTab;
                if (tab != null)
                {
                    if (!(tab.Tag is _ce9_))
                        return false;
                    if (!just_check)
                    {
                        SortTree(activeProject._f1bf4_);
                        symbolPanel.Invalidate();
                    }
                }
                return true;
            }
            catch { }
            return false;
        }
        #region Editing Methods Renamed

        /// <summary>
        /// Copies each tile's current draw rectangle into _f11e7_ at mouse down. Drag moves are
        /// computed from these stored positions, and FindCircuitAtStoredPos and _f448_ read them
        /// too.
        /// </summary>
        void StoreDrawPositions(_ce6_ tree)
        {
            if (tree != null)
            {
                foreach (_c5f_ circ in tree)
                    circ._f11e8_._f11e7_ = circ._f11e8_.draw_rect;
            }
        }

        /// <summary>
        /// Returns each circuit of the tree and all its components to Normal and empties
        /// selectedCircuits.
        /// </summary>
        void ClearSelection(_ce6_ tree)
        {
            foreach (_c5f_ circ in tree)
            {
                circ._f11e8_.state = Normal;
                foreach (FTComponent comp in circ._f336_)
                    comp._f1539_.state = Normal;
            }
            selectedCircuits.Clear();
        }

        /// <summary>
        /// For an _f1bf3_ project only: tiles hidden while handed to a widget (mouse move hides
        /// them) are taken out of the tree and their files deleted. A clone of the whole tree,
        /// marked _fc3c_, goes into backup first when there are any. The drag state is reset either
        /// way; the result says whether something was removed.
        /// </summary>
        public bool _f43c_(ref _ce9_ backup)
        {
            bool changed = false;
            this.editMode = _cf_.EditMode.Idle;
            this.mouseActive = false;
            if (activeProject != null && activeProject._f1bf4_ != null && activeProject._f1bf3_)
            {
                List<_c5f_> hidden = new List<_c5f_>();
                foreach (_c5f_ circ in activeProject._f1bf4_)
                    if (circ._f11e8_.visible == false) hidden.Add(circ);

                if (hidden.Count > 0)
                {
                    backup = new _ce9_(activeProject._f1bf4_.Clone(false));
                    backup._fc3c_ = true;
                }

                foreach (_c5f_ circ in hidden)
                {
                    activeProject._f1bf4_._f1be9_(circ);
                    changed = true;
                    if (File.Exists(circ.file_name))
                        File.Delete(circ.file_name);
                }
                activeProject._f1281_ = true;
                ClearSelection(activeProject._f1bf4_);
                this.UpdateMenuItems();
            }
            symbolPanel.Invalidate();
            return changed;
        }

        /// <summary>
        /// Clears the selection of the _f1bf3_ project and selects its first circuit whose _f1191_
        /// equals id; nothing is selected when none matches.
        /// </summary>
        public void _f43e_(long id)
        {
            try
            {
                _ce9_ prj = this._f435_();
                if (prj != null && prj._f1bf4_ != null)
                {
                    this.ClearSelection(prj._f1bf4_);
                    foreach (_c5f_ circ in prj._f1bf4_)
                        if (circ._f1191_ == id)
                        {
                            circ._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                            this.UpdateMenuItems();
                            symbolPanel.Invalidate();
                            break;
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts a mouse gesture. The right button only records contextPoint and enters
        /// ContextMenu mode, which mouse up ends. The left button anchors selectionRect and picks
        /// the gesture: a tile under the pointer starts a drag or a Ctrl toggle, a header starts a
        /// node drag, and empty space a rubber band. Tile rectangles are stored first so drags move
        /// relative to them.
        /// </summary>
        void OnPanelMouseDown(object sender, MouseEventArgs e)	// Left mouse down on CircTreeWidget
        {
            MainWindow._f9bb_ = true;
            mouseActive = true;
            if (e.Button == MouseButtons.Right)
            {
                contextPoint = e.Location;
                UpdateMenuItems();
                editMode = EditMode.ContextMenu;
                return;
            }
            this.editMode = EditMode.RubberBand;
            // AutoScrollPosition is negative once scrolled, so subtracting it gives content
            // coordinates: scrolled 200 pixels down, a click at Y 50 anchors at 250.
            Point scroll = symbolPanel.AutoScrollPosition;
            int panelX = e.X - scroll.X;
            int panelY = e.Y - scroll.Y;
            selectionRect.X = panelX;
            selectionRect.Y = panelY;
            selectionRect.Width = selectionRect.Height = 0;
            if (activeProject == null)
                return;

            StoreDrawPositions(activeProject._f1bf4_);
            _c5f_ circ = null;
            if (!activeProject._f1bf4_._f1bbc_)  //First hit on group does close or open
                circ = FindCircuitAt(new Point(e.X, e.Y), activeProject._f1bf4_);

            // A click on an already selected tile keeps the whole selection so it can be dragged
            // together; any other click clears it unless Ctrl alone is held.
            if (circ == null || circ._f11e8_.state != Selected)
                if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Control)
                    ClearSelection(activeProject._f1bf4_);

            if (circ != null)
            {
                // With Ctrl, a tile that is not Normal goes back to Normal; otherwise it becomes
                // Selected and the gesture becomes a tile drag.
                circ._f11e8_.state = (circ._f11e8_.state != Normal && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control) ? Normal : Selected;
                if (circ._f11e8_.state == Selected)
                {
                    editMode = EditMode.DragDrop;
                    if (!selectedCircuits.Contains(circ))
                        selectedCircuits.Add(circ);
                }
                else
                if (selectedCircuits.Contains(circ))
                    selectedCircuits.Remove(circ);

                mouseActive = true;
            }
            else
            if ((dragNode = FindHitNode(e.Location, activeProject._f1bf4_)) != null)
                if (!activeProject._f1199_ && dragNode != activeProject._f1bf4_)
                {
                    // Only a header other than the root, in an editable project, starts a node
                    // drag; otherwise the gesture is dropped and mouseActive cleared.
                    mouseActive = true;
                    editMode = EditMode.NodeDrag;
                }
                else
                {
                    mouseActive = false;
                    editMode = EditMode.Idle;
                }

            // The drag set is taken from the selection as it stands after this click.
            draggedCircuits.Clear();
            draggedCircuits.AddRange(selectedCircuits);
            symbolPanel.Invalidate();
            UpdateMenuItems();
        }

        /// <summary>
        /// Entry point for a drag that continues here from another widget: DragDrop mode with the
        /// anchor at offset scaled by zoom.
        /// </summary>
        public void _f440_(Point offset) //sent from SYMWidget
        {
            editMode = EditMode.DragDrop;
            mouseActive = true;
            selectionRect = new Rectangle((int)(offset.X * zoom), (int)(offset.Y * zoom), 0, 0);
        }

        /// <summary>
        /// Marks tiles touched by the rubber band: a Normal tile inside becomes PendingSelect and a
        /// Selected one PendingDeselect, while a tile outside returns from its pending state. A
        /// node with _f1bbc_ set is skipped together with its sub-nodes. draw_rect must be in
        /// client coordinates, like the tiles' draw rectangles.
        /// </summary>
        void MarkCircuitsInRect(_ce6_ tree, Point offset, Rectangle draw_rect)
        {
            try
            {
                if (tree._f1bbc_)
                    return;
                if (tree.Circuits != null)
                    foreach (_c5f_ circ in tree.Circuits)
                    {
                        Rectangle R = new Rectangle((int)(circ._f11e8_.draw_rect.X * zoom + offset.X),
                            (int)(circ._f11e8_.draw_rect.Y * zoom + offset.Y),
                            (int)(circ._f11e8_.draw_rect.Width * zoom),
                            (int)(circ._f11e8_.draw_rect.Height * zoom));
                        if (draw_rect.IntersectsWith(circ._f11e8_.draw_rect))
                        {
                            if (circ._f11e8_.state == Normal)
                                circ._f11e8_.state = PendingSelect;
                            if (circ._f11e8_.state == Selected)
                                circ._f11e8_.state = PendingDeselect;
                        }
                        else
                        {
                            if (circ._f11e8_.state == PendingSelect)
                                circ._f11e8_.state = Normal;
                            if (circ._f11e8_.state == PendingDeselect)
                                circ._f11e8_.state = Selected;
                        }
                    }
                if (tree._f1bba_ != null)
                {
                    foreach (_ce6_ sub_tree in tree._f1bba_)
                        MarkCircuitsInRect(sub_tree, offset, draw_rect);
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Gives hover feedback and carries on the gesture: a node drag tracks the vertical
        /// distance, a rubber band re-marks tiles, and a tile drag either moves the tiles or hands
        /// them to the widget under the pointer.
        /// </summary>
        void OnPanelMouseMove(object sender, MouseEventArgs e)	// Mouse moved or dragged in CircTreeWidget
        {
            Point scroll = symbolPanel.AutoScrollPosition;
            int panelX = e.X - scroll.X;
            int panelY = e.Y - scroll.Y;
            if (activeProject == null)
                return;

            // Only the vertical distance matters for a node drag; paint draws the header shifted
            // by it.
            if (editMode == EditMode.NodeDrag)
            {
                selectionRect.Height = panelY - selectionRect.Y;
                symbolPanel.Invalidate();
                symbolPanel.Update();
                return;
            }

            if (!activeProject._f1bf4_._f1bbc_)
            {
                _c5f_ pointed_circ =
                    FindCircuitAt(new Point(e.X, e.Y), activeProject._f1bf4_);
                if (pointed_circ != null)
                {
                    try
                    {
                        // The status bar shows the hovered tile's file name without extension.
                        if (pointed_circ.file_name != null)
                            this.mainWindow._fb24_(Path.GetFileNameWithoutExtension(pointed_circ.file_name));
                        else
                            this.mainWindow._fb24_(pointed_circ.file_name.ToString());
                    }
                    catch (Exception ex) { }

                    hoverTreeNode = null;
                    if (hoverCircuit != pointed_circ)
                    {
                        try
                        {
                            // Commas in the description, with any white space after them, become
                            // line breaks in the tooltip: "Valve, 5/2,spring" shows three lines. A
                            // null description throws here and no tooltip is shown.
                            string desc = System.Text.RegularExpressions.Regex.Replace(pointed_circ.description, @",\s*", Environment.NewLine);
                            toolTip.Show(desc, symbolPanel);
                        }
                        catch (Exception ex)
                        {
                        }
                        hoverCircuit = pointed_circ;
                    }
                }
                else //tree_node
                {
                    mainWindow._fb24_("");
                    hoverCircuit = null;
                    _ce6_ tree_node = FindHitNode(new Point(e.X, e.Y), activeProject._f1bf4_);
                    if (tree_node != null)
                    {
                        if (hoverTreeNode != tree_node)
                        {
                            toolTip.Show((string)tree_node.text, symbolPanel);
                            hoverTreeNode = tree_node;
                        }
                    }
                    else hoverTreeNode = null;
                }
            }

            // The tooltip is hidden once the pointer is over neither a tile nor a header.
            if (hoverCircuit == null && hoverTreeNode == null)
                toolTip.Hide(symbolPanel);

            if (editMode == EditMode.RubberBand)
            {
                // Width and height follow the pointer and may be negative. The rectangle is
                // shifted into client coordinates and normalised before marking: anchor (100,
                // 300), pointer (40, 250) and scroll (0, -200) give (100, 100, -60, -50),
                // normalised to (40, 50, 60, 50).
                selectionRect.Width = panelX - selectionRect.X;
                selectionRect.Height = panelY - selectionRect.Y;
                Rectangle draw_rect = selectionRect;
                draw_rect.Offset(scroll);
                if (draw_rect.Width < 0)
                {
                    draw_rect.X += draw_rect.Width;
                    draw_rect.Width = -draw_rect.Width;
                }
                if (draw_rect.Height < 0)
                {
                    draw_rect.Y += draw_rect.Height;
                    draw_rect.Height = -draw_rect.Height;
                }
                MarkCircuitsInRect(activeProject._f1bf4_, scroll, draw_rect);
                symbolPanel.Invalidate();
                symbolPanel.Update();
                return;
            }

            if (editMode == EditMode.DragDrop && draggedCircuits.Count > 0)
            {
                // Hand-over: over a widget that is not capturing, this panel releases capture, the
                // selected circuits become positioned components through _f448_, and the widget
                // receives them with the anchor as offset and takes capture. In an _f1bf3_ project
                // the tiles whose state differs from the enum default are hidden; _f43c_ later
                // removes hidden tiles and _ffb_ shows them again.
                _c8_ widget = MainWindow._fa76_(symbolPanel.PointToScreen(e.Location));
                if (widget != null && !widget._ffa_())
                {
                    this.SetCapture(false);
                    _c5f_._c60_<FTComponent> list = _f448_();
                    MainWindow._fc12_(list);
                    Point offset = new Point((int)(selectionRect.X / zoom), (int)(selectionRect.Y / zoom));
                    widget._ffb_(list, offset, 1.0, (activeProject != null && activeProject._f1bf3_));
                    widget.SetCapture(true);
                    if (activeProject != null && activeProject._f1bf3_ && activeProject._f1bf4_ != null && draggedCircuits.Count > 0)
                        foreach (_c5f_ circ in activeProject._f1bf4_)
                            if (circ._f11e8_.state != default(FTComponent._c8e_.State))
                                circ._f11e8_.visible = false;

                    symbolPanel.Invalidate();
                    symbolPanel.Update();
                    return;
                }
                else
                if (draggedCircuits.Count > 0) //drag from symbol library tab
                {
                    // No widget under the pointer: each dragged tile moves from its stored
                    // position by the pointer's distance from the anchor, divided by zoom.
                    double dx = (panelX - selectionRect.X) / zoom;
                    double dy = (panelY - selectionRect.Y) / zoom;
                    foreach (_c5f_ circ in draggedCircuits)
                    {
                        circ._f11e8_.draw_rect.X = circ._f11e8_._f11e7_.X + (int)dx;
                        circ._f11e8_.draw_rect.Y = circ._f11e8_._f11e7_.Y + (int)dy;
                    }
                }

                symbolPanel.Invalidate();
                symbolPanel.Update();
            }

            // The hover node is checked on every move, and the panel repainted only when it
            // changes.
            _ce6_ hit_node = FindOwnerNode(new Point(e.X, e.Y), activeProject._f1bf4_);
            if (hit_node != hoverNode)
            {
                hoverNode = hit_node;
                symbolPanel.Invalidate();
            }
        }

        /// <summary>
        /// True when nothing may be dropped here: no active project, or an _f1199_ project. Paint
        /// skips the drag images in that case.
        /// </summary>
        public bool _f447_()
        {
            if (activeProject != null)
                return activeProject._f1199_;
            return true;
        }

        /// <summary>
        /// Takes a drag coming from another widget. The components are wrapped in one new circuit,
        /// given the old basic unit and _f125f_(1.0), and placed as a tile of symbolSize times
        /// dpiScale at the anchor in client coordinates. In an _f1bf3_ project the first component
        /// whose _f184a_ result has a _f1853_ gives the circuit its _f1191_ id and its description,
        /// and all hidden tiles are shown again.
        /// </summary>
        public void _ffb_(_c5f_._c60_<FTComponent> list, Point offset, double old_basic_unit)	//Drag and Drop			
        {
            draggedCircuits = new List<_c5f_>(1);
            _c5f_ circ = new _c5f_(MainWindow._f4fd_, list);
            circ._f1190_ = old_basic_unit;
            circ._f125f_(1.0);
            draggedCircuits.Add(circ);
            editMode = EditMode.DragDrop;
            mouseActive = true;
            selectionRect = new Rectangle((int)(offset.X * zoom), (int)(offset.Y * zoom), 0, 0);

            Point auto_scroll_pos = symbolPanel.AutoScrollPosition;
            int panel_x = auto_scroll_pos.X;
            int panel_y = auto_scroll_pos.Y;
            Rectangle draw_rect = new Rectangle(selectionRect.X + panel_x, selectionRect.Y + panel_y, (int)(symbolSize * dpiScale), (int)(symbolSize * dpiScale));
            circ._f11e8_._f11e7_ = circ._f11e8_.draw_rect = draw_rect;

            if (activeProject != null && activeProject._f1bf4_ != null && activeProject._f1bf3_)
            {
                foreach (FTComponent comp in circ._f336_)
                {
                    _ca3_ conn = null;
                    _ca3_ test_conn = comp._f184a_();
                    conn = test_conn;
                    if (test_conn != null && conn._f1853_ != null)
                    {
                        circ._f1191_ = conn._f1853_._f184e_;
                        circ.description = conn.designation;
                        break;
                    }
                }
                foreach (_c5f_ c in activeProject._f1bf4_)
                    c._f11e8_.visible = true;
            }
        }

        /// <summary>
        /// Turns the selected circuits into cloned components placed where their tiles stand. Each
        /// clone moves so the circuit's bounding box is centred on its tile's stored position in
        /// content coordinates: box X 10 and width 40, tile X 100 and width 64, no scroll, move an
        /// origin X of 30 to 30 - 10 + 100 + 32 - 20 = 132. Clones are marked Selected and their
        /// layers keep the current reference point as the position before the move.
        /// </summary>
        public _c5f_._c60_<FTComponent> _f448_()	// Create new circuit form Editted items on CircTreeWidget
        {
            _c5f_._c60_<FTComponent> result = new _c5f_._c60_<FTComponent>();

            FTComponent._c8e_._c90_._c91_ flags
                = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);

            Point scroll = symbolPanel.AutoScrollPosition;

            int scrollX = scroll.X;
            int scrollY = scroll.Y;

            try
            {
                foreach (_c5f_ circ in selectedCircuits)
                {
                    _s18_ rect = circ._f1290_(flags);
                    if (circ._f336_ != null)
                    {
                        _c5f_._c60_<FTComponent> clone = circ.Clone(true, true, true);
                        foreach (FTComponent comp in clone)
                        {
                            comp._f1539_.origin = comp._f1539_._f15a6_ = new PointD(
                                comp._f1539_.origin.X - rect.X
                                + circ._f11e8_._f11e7_.X + circ._f11e8_.draw_rect.Width / 2 - rect.Width / 2.0 - scrollX,
                                comp._f1539_.origin.Y - rect.Y
                                + circ._f11e8_._f11e7_.Y + circ._f11e8_.draw_rect.Height / 2 - rect.Height / 2.0 - scrollY);
                            comp._f1539_._f15a7_ = comp._f1539_.extent;

                            comp._f1539_.state = Selected;

                            foreach (FTComponent._c8e_._c90_ layer in comp._f1539_.Layers)
                            {
                                layer._f16d7_ = layer.reference_x;
                                layer.reference_y_before_move = layer.reference_y;
                            }
                        }
                        result.AddRange(clone);
                    }
                }
            }
            catch (Exception e) { }
            return result;
        }

        /// <summary>
        /// Settles rubber-band states: PendingSelect becomes Selected and joins selectedCircuits,
        /// PendingDeselect becomes Normal and leaves it; the menu is refreshed only when something
        /// changed.
        /// </summary>
        private void ApplyPendingSelection(_ce6_ tree)
        {
            if (tree == null) return;

            bool dirty = false;
            foreach (_c5f_ file in tree)
            {
                if (file._f11e8_.state == PendingSelect)
                {
                    if (file._f11e8_.state != Selected)
                    {
                        file._f11e8_.state = Selected;
                        if (!selectedCircuits.Contains(file))
                            selectedCircuits.Add(file);
                        dirty = true;
                    }
                }
                else
                if (file._f11e8_.state == PendingDeselect)
                {
                    if (file._f11e8_.state != Normal)
                    {
                        file._f11e8_.state = Normal;
                        if (selectedCircuits.Contains(file))
                            selectedCircuits.Remove(file);
                        dirty = true;
                    }
                }
            }

            if (dirty)
                UpdateMenuItems();
        }

        /// <summary>
        /// Finishes the gesture begun on mouse down: a node drag re-parents the node, a tile drag
        /// inserts, moves or takes in circuits, and otherwise the rubber band's pending states
        /// become real. The selection rectangle, mode and menu are reset at the end whatever
        /// happened.
        /// </summary>
        void OnPanelMouseUp(object sender, MouseEventArgs e)  // Left mouse click on CircTreeWidget
        {
            if (!MainWindow._f9bb_) //check if focus was dropped over this window.
                return;
            MainWindow._f9bb_ = false;

            // The right-button gesture ends here without clearing mouseActive;
            // OnContextMenuClosing does that.
            if (editMode == EditMode.ContextMenu)
            {
                editMode = EditMode.Idle;
                return;
            }

            if (mouseActive)
            {
                try
                {
                    if (editMode == EditMode.NodeDrag) // Drag/Drop tree action
                    {
                        if (dragNode != null)  //starting tree_node
                        {
                            _ce6_ new_parent = FindHitNode(new Point(e.X, e.Y), activeProject._f1bf4_);
                            if (new_parent != null && new_parent != dragNode)
                            {
                                // Dropping a folder on another folder's header moves it in front
                                // of that folder, under the same parent. Dropping on the root
                                // header, or on a header inside the dragged folder, does nothing.
                                if (new_parent != activeProject._f1bf4_ && !new_parent._f1be6_(dragNode))
                                {
                                    dragNode.Parent._f1bba_.Remove(dragNode);
                                    _ce6_ parent = new_parent.Parent;
                                    parent._f1bba_.Insert(parent._f1bba_.IndexOf(new_parent), dragNode);
                                    dragNode.Parent = parent;
                                    activeProject._f1281_ = true;
                                }
                            }
                            else
                            {
                                // Dropped below a header rather than on one: dragNode becomes the
                                // last child of the node whose area holds the pointer, unless that
                                // is its current parent. If that node lies inside dragNode the two
                                // trade places: with A holding B, dropping A into B's area puts B
                                // under A's old parent and A under B.
                                new_parent = FindOwnerNode(new Point(e.X, e.Y), activeProject._f1bf4_);
                                if (new_parent != null && new_parent != dragNode && new_parent != dragNode.Parent)
                                {
                                    dragNode.Parent._f1bba_.Remove(dragNode);
                                    if (new_parent._f1bba_ == null)
                                        new_parent._f1bba_ = new List<_ce6_>(1);
                                    new_parent._f1bba_.Add(dragNode);
                                    if (new_parent._f1be6_(dragNode))
                                    {
                                        dragNode.Parent._f1bba_.Add(new_parent);
                                        new_parent.Parent._f1bba_.Remove(new_parent);
                                        new_parent.Parent = dragNode.Parent;
                                    }

                                    dragNode.Parent = new_parent;
                                    new_parent._f1bbc_ = false;
                                    activeProject._f1281_ = true;
                                }
                            }
                        }
                        dragNode = null;
                        editMode = EditMode.Idle;
                    }

                    if (draggedCircuits != null && draggedCircuits.Count > 0) //Drag and Drop circuit action
                    {
                        if (activeProject != null && !activeProject._f1199_)
                        {
                            // A drag from another widget is pending: its single circuit is taken
                            // from draggedCircuits and the source is notified through _f12ec_.
                            if (MainWindow._f9ba_ != null && MainWindow._f9ba_._f9f_ != null)
                            {
                                _c5f_ circuit = draggedCircuits[0];
                                draggedCircuits.Clear();
                                selectedCircuits.Clear();
                                MainWindow._f9ba_._f9f_._f12ec_();

                                //childs of childs not considered here
                                _c5f_ selected_circ = FindCircuitAt(e.Location, activeProject._f1bf4_);
                                // Dropped on a tile, the new circuit is inserted just before it by
                                // rebuilding that node's list. Dropped elsewhere, it goes to the
                                // end of the node whose header, or else whose area, holds the
                                // pointer, or of the root.
                                if (selected_circ != null)
                                {
                                    _ce6_ owner = activeProject._f1bf4_._f1bf1_(selected_circ);
                                    if (owner != null)
                                    {
                                        owner._f1bbc_ = false;
                                        List<_c5f_> list = owner.Circuits;

                                        if (list != null)
                                        {
                                            activeProject._f1281_ = true;
                                            owner.Circuits = new List<_c5f_>();
                                            foreach (_c5f_ circ in list)
                                            {
                                                if (circ == selected_circ)
                                                    owner._f1bed_(circuit);
                                                owner._f1bed_(circ);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    activeProject._f1281_ = true;
                                    _ce6_ hit_node = FindHitNode(e.Location, activeProject._f1bf4_);
                                    if (hit_node == null) hit_node = FindOwnerNode(e.Location, activeProject._f1bf4_);
                                    if (hit_node == null) hit_node = activeProject._f1bf4_;
                                    hit_node._f1bed_(circuit);
                                    hit_node._f1bbc_ = false;
                                }

                                // The new circuit ends as the only selection; the source's _f2d0_
                                // completes the hand-over and _f9ba_ is cleared.
                                ClearSelection(activeProject._f1bf4_);
                                circuit._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                                selectedCircuits.Add(circuit);
                                MainWindow._f9ba_._f2d0_();
                                MainWindow._f9ba_ = null;

                                selectionRect.Width = selectionRect.Height = 0;
                                symbolPanel.Invalidate();
                                this.Update();

                                // In an _f1bf3_ project the description is the circuit's own when
                                // it has an _f1191_ id; otherwise it is the designation of its
                                // only top-level component, and two or more such components leave
                                // it empty.
                                string descr = "";
                                if (activeProject._f1bf3_)
                                {
                                    if (circuit._f1191_ > 0)
                                        descr = circuit.description;
                                    else
                                    {
                                        foreach (FTComponent comp in circuit._f336_)
                                            if (comp._f17e3_ == null && comp._f17be_ == null)
                                            {
                                                if (descr.Length > 0)
                                                {
                                                    descr = circuit.description = "";
                                                    break;
                                                }
                                                descr = circuit.description = comp.designation;
                                            }
                                    }
                                }

                                // Still empty: the description of the only _c117_ component larger
                                // than 20 by 20 is proposed, none if there are several, and the
                                // user may edit it; an empty or cancelled dialog leaves the
                                // circuit's description as it was.
                                if (descr.Length < 1)
                                {
                                    foreach (FTComponent comp in circuit._f336_)
                                        if (comp._f17e3_ == null && comp._f1579_ == _c8a_._f1577_._c117_
                                            && comp._f1539_.extent.Width > 20.0 && comp._f1539_.extent.Height > 20.0
                                            && comp._f150d_.description != null && comp._f150d_.description.Length > 0)
                                        {
                                            if (descr.Length > 0)
                                            {
                                                descr = "";
                                                break;
                                            }
                                            descr = comp._f150d_.description;
                                        }
                                    _c2b_ dlg = new _c2b_();
                                    dlg._f94_.Text = descr;
                                    if (dlg.ShowDialog() == DialogResult.OK &&
                                        dlg._f94_.Text != null && dlg._f94_.Text.Length > 0)
                                        circuit.description = dlg._f94_.Text;
                                }

                                // In an _f1bf3_ project, circuits without a file name get one from
                                // _fb50_ in the main project file's folder, and the main project
                                // is marked modified.
                                if (activeProject._f1bf3_ && MainWindow.Project != null)
                                {
                                    MainWindow.Project._f1281_ = true;
                                    foreach (_c5f_ circ in activeProject._f1bf4_)
                                        if (circ.file_name == null || circ.file_name.Length < 1)  //move new circuit to argument lib
                                        {
                                            circ.file_name = MainWindow._fb50_("unplaced", Path.GetDirectoryName(MainWindow.Project.file_name));
                                            circ._f1281_ = true;
                                        }
                                    MainWindow._fb83_();
                                    MainWindow._fa75_._f1d3_();
                                }
                            }
                            else //move existing circuit
                            {
                                // Moving tiles within the project: dropped on a tile that is not
                                // itself being dragged, the selected circuits are taken out and
                                // re-inserted in front of it in its node.
                                _c5f_ circuit = FindOtherCircuitAt(e.Location, activeProject._f1bf4_);
                                if (circuit != null)
                                {
                                    foreach (_c5f_ circ in selectedCircuits)
                                        activeProject._f1be9_(circ);
                                    _ce6_ owner = activeProject._f1bf4_._f1bf1_(circuit);
                                    if (owner != null)
                                    {
                                        activeProject._f1281_ = true;
                                        owner._f1bbc_ = false;
                                        List<_c5f_> list = owner.Circuits;

                                        if (list != null)
                                        {
                                            owner.Circuits = new List<_c5f_>();
                                            foreach (_c5f_ circ in list)
                                            {
                                                if (circ == circuit)
                                                {
                                                    if (owner.Circuits == null)
                                                        owner.Circuits = new List<_c5f_>(selectedCircuits.Count);
                                                    owner.Circuits.AddRange(selectedCircuits);
                                                }
                                                owner._f1bed_(circ);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Not on another tile: if the pointer is not over any tile's
                                    // stored position either, the selection moves to the end of
                                    // the node whose area holds the pointer, or the root; a drop
                                    // onto a dragged tile's own former place changes nothing.
                                    circuit = FindCircuitAtStoredPos(e.Location, activeProject._f1bf4_);
                                    if (circuit == null)
                                    {
                                        activeProject._f1281_ = true;
                                        foreach (_c5f_ circ in selectedCircuits)
                                            activeProject._f1be9_(circ);
                                        _ce6_ hit_node = FindOwnerNode(e.Location, activeProject._f1bf4_);
                                        if (hit_node == null)
                                        {
                                            _cd5_.Error("hit_node == null");
                                            hit_node = activeProject._f1bf4_;
                                        }

                                        if (hit_node != null)
                                        {
                                            hit_node._f1bbc_ = false;
                                            if (hit_node.Circuits == null)
                                                hit_node.Circuits = new List<_c5f_>(selectedCircuits.Count);
                                            hit_node.Circuits.AddRange(selectedCircuits);
                                        }
                                    }
                                }
                            }
                        }
                        else //No drag and drop .... only tree edition
                        {
                            // Read-only project: the drag is discarded, and a pending hand-over
                            // from another widget is ended through its _f12ec_ and _f2d0_.
                            draggedCircuits.Clear();
                            if (MainWindow._f9ba_ != null)
                            {
                                MainWindow._f9ba_._f9f_._f12ec_();
                                MainWindow._f9ba_._f2d0_();
                                MainWindow._f9ba_ = null;
                            }
                        }
                    }
                    else
                        ApplyPendingSelection(activeProject._f1bf4_);
                }
                catch (Exception exec)
                {
                }
                mouseActive = false;
            }

            selectionRect.Width = selectionRect.Height = 0;
            editMode = EditMode.Idle;
            symbolPanel.Invalidate();
            MainWindow._fa81_();
            UpdateMenuItems();
        }

        /// <summary>
        /// Recursively empties each circuit's _f9d5_ and _f9d6_ and runs _c5f_._f44d_ on it with a
        /// fresh empty project.
        /// </summary>
        private void PrepareCircuits(_ce6_ tree)
        {
            if (tree != null && tree.Circuits != null)
            {
                foreach (_c5f_ circ in tree.Circuits)
                {
                    _ce9_ prj = new _ce9_("");
                    circ._f9d5_ = "";
                    circ._f9d6_ = "";
                    _c5f_._f44d_(circ, prj, MainWindow._f4fd_);
                }
                if (tree._f1bba_ != null)
                {
                    foreach (_ce6_ sub_tree in tree._f1bba_)
                        PrepareCircuits(sub_tree);
                }
            }
        }

        /// <summary>
        /// Clears _f17ed_ on every component's _f17f6_ across the circuits the tree enumerates.
        /// </summary>
        private void ResetDebugFlags(_ce6_ tree)
        {
            if (tree == null) return;
            foreach (_c5f_ circ in tree)
            {
                foreach (FTComponent comp in circ._f336_)
                    if (comp._f17f6_ != null)
                    {
                        comp._f17f6_._f17ed_ = false;
                    }
            }
        }

        /// <summary>
        /// Sets the text height of _f172f_ on the components whose _f17e3_ is a _ca3_.
        /// </summary>
        private void SetConnectionTextHeight(_ce6_ tree, double height)
        {
            if (tree == null) return;
            foreach (_c5f_ circ in tree)
            {
                foreach (FTComponent comp in circ._f336_)
                    if (comp._f17e3_ != null && comp._f17e3_ is _ca3_ && comp._f1539_._f172f_ != null)
                        comp._f1539_._f172f_.height = height;
            }
        }

        /// <summary>
        /// Works on the "01_SY" node that _f1bf2_ finds under the tree's own text and does nothing
        /// when there is none. Circuits whose "~" description translates to text containing "5/"
        /// get _f1402_ before _f450_ and _f13f7_.
        /// </summary>
        private void ProcessSymbolFolder(_ce6_ tree)
        {
            tree = tree._f1bf2_(Path.Combine(tree.text, "01_SY"), tree.text);
            if (tree == null) return;
            foreach (_c5f_ circ in tree)
            {
                circ._f11a8_();

                if (circ.description.Contains("~") && _c81_._f14bb_(circ.description).Contains("5/"))
                    _c5f_._f1402_(circ._f336_);

                _c5f_._f450_(circ._f336_, null, false);
                GalriVia._c5f_._f13f7_(circ._f336_);
            }
        }

        /// <summary>
        /// Given a node and a point within that node, return the circuit found at that point.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        _c5f_ FindCircuitAt(Point point, _ce6_ tree)
        {
            // A node's own tiles are tested first, then its sub-nodes in order. Sub-nodes with
            // _f1bbc_ set are skipped, since DrawTree does not draw them and their rectangles are
            // from an earlier layout. The point is in client coordinates.
            if (tree.Circuits != null)
                foreach (_c5f_ circ in tree.Circuits)
                    if (circ._f11e8_.draw_rect.Contains(point))
                        return circ;

            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (_ce6_ sub_tree in tree._f1bba_)
                    if (!sub_tree._f1bbc_)
                    {
                        _c5f_ circ = FindCircuitAt(point, sub_tree);
                        if (circ != null)
                            return circ;
                    }

            return null;
        }

        /// <summary>
        /// As FindCircuitAt, but ignores the tiles being dragged, which sit under the pointer
        /// during a move.
        /// </summary>
        _c5f_ FindOtherCircuitAt(Point point, _ce6_ tree)
        {
            if (tree.Circuits != null)
                foreach (_c5f_ circ in tree.Circuits)
                    if (circ._f11e8_.draw_rect.Contains(point) && !draggedCircuits.Contains(circ))
                        return circ;

            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (_ce6_ sub_tree in tree._f1bba_)
                    if (!sub_tree._f1bbc_)
                    {
                        _c5f_ circ = FindOtherCircuitAt(point, sub_tree);
                        if (circ != null)
                            return circ;
                    }

            return null;
        }

        /// <summary>
        /// As FindCircuitAt, but tests the positions stored on mouse down instead of the moved
        /// rectangles.
        /// </summary>
        _c5f_ FindCircuitAtStoredPos(Point point, _ce6_ tree)
        {
            if (tree.Circuits != null)
                foreach (_c5f_ circ in tree.Circuits)
                    if (circ._f11e8_._f11e7_.Contains(point))
                        return circ;

            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (_ce6_ sub_tree in tree._f1bba_)
                    if (!sub_tree._f1bbc_)
                    {
                        _c5f_ circ = FindCircuitAtStoredPos(point, sub_tree);
                        if (circ != null)
                            return circ;
                    }

            return null;
        }

        /// <summary>
        /// Selected tiles of all open nodes; a selected tile inside a node with _f1bbc_ set is not
        /// returned, so delete and tab switching leave it out.
        /// </summary>
        List<_c5f_> GetSelectedCircuits(_ce6_ tree)
        {
            List<_c5f_> ret = new List<_c5f_>();
            if (tree.Circuits != null)
                foreach (_c5f_ circ in tree.Circuits)
                    if (circ._f11e8_.state == GalriVia.FTComponent._c8e_.State.Selected)
                        ret.Add(circ);
            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (_ce6_ sub_tree in tree._f1bba_)
                    if (!sub_tree._f1bbc_)
                        ret.AddRange(GetSelectedCircuits(sub_tree));

            return ret;
        }

        /// <summary>
        /// Removes the circuit whose file name without extension is symbolName, ignoring case. An
        /// empty path hands over to ReplaceSymbol with no replacement. Otherwise the path's first
        /// segment must equal the node's text ignoring case; the first matching circuit there is
        /// removed, or the rest of the path goes to each sub-node. "Symbols\Valves" on root
        /// "Symbols" looks in the root and then in its "Valves" child.
        /// </summary>
        private static bool RemoveSymbol(string symbolName, _ce6_ tree, string sym_path)
        {
            if (string.IsNullOrEmpty(sym_path))
                return ReplaceSymbol(symbolName, tree, null);
            else
            if (sym_path == null || sym_path.Length < 1) return false;

            try
            {
                string[] node_str = sym_path.Split(Path.DirectorySeparatorChar);

                if (node_str[0].ToUpper() == tree.text.ToUpper())
                {
                    if (tree.Circuits != null)
                        foreach (_c5f_ circ in tree.Circuits)
                            if (Path.GetFileNameWithoutExtension(circ.file_name).ToLower() == symbolName.ToLower())
                                return tree.Circuits.Remove(circ);

                    if (tree._f1bba_ != null)
                        foreach (_ce6_ sub_tree in tree._f1bba_)
                            if (RemoveSymbol(symbolName, sub_tree, sym_path.Substring(node_str[0].Length + 1)))
                                return true;
                }
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Adds sym_circ to the node named by the last path segment, each earlier segment matching
        /// a node's text ignoring case: "Symbols\Valves" adds it to the "Valves" child of root
        /// "Symbols". Returns false when the path finds no node.
        /// </summary>
        private static bool AddSymbol(_c5f_ sym_circ, _ce6_ tree, string sym_path)
        {
            if (sym_path == null || sym_path.Length < 1) return false;

            try
            {
                if (sym_circ == null || sym_circ._f336_ == null) return false;
                string[] node_str = sym_path.Split(Path.DirectorySeparatorChar);

                if (node_str[0].ToUpper() == tree.text.ToUpper())
                {
                    if (node_str.Length == 1 && tree._f1bed_(sym_circ))
                        return true;

                    if (tree._f1bba_ != null)
                        foreach (_ce6_ sub_tree in tree._f1bba_)
                            if (AddSymbol(sym_circ, sub_tree, sym_path.Substring(node_str[0].Length + 1)))
                                return true;
                }
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Removes the first circuit named symbolName (ignoring case and extension) from each node
        /// and, when sym_circ is given, adds sym_circ there. Sub-nodes are always visited, so a
        /// symbol present in several nodes is replaced in each; the result tells whether any node
        /// changed.
        /// </summary>
        private static bool ReplaceSymbol(string symbolName, _ce6_ tree, _c5f_ sym_circ)
        {
            if (symbolName == null || symbolName.Length < 1) return false;

            bool affected = false;
            try
            {
                if (tree.Circuits != null)
                    foreach (_c5f_ circ in tree.Circuits)
                        if (Path.GetFileNameWithoutExtension(circ.file_name).ToLower() == symbolName.ToLower())
                            if (tree.Circuits.Remove(circ))
                                if (sym_circ == null || tree._f1bed_(sym_circ))
                                {
                                    affected = true;
                                    break;
                                }

                if (tree._f1bba_ != null)
                    foreach (_ce6_ sub_tree in tree._f1bba_)
                        if (ReplaceSymbol(symbolName, sub_tree, sym_circ))
                            affected = true;
            }
            catch (Exception e) { }
            return affected;
        }

        /// <summary>
        /// Depth-first search for a circuit whose file name without extension equals symbolName
        /// ignoring case, checking a node's own circuits before its sub-nodes.
        /// </summary>
        private _c5f_ FindSymbolInTree(string symbolName, _ce6_ tree)
        {
            if (symbolName == null || symbolName.Length < 1) return null;

            try
            {
                if (tree.Circuits != null)
                    foreach (_c5f_ circ in tree.Circuits)
                    {
                        if (Path.GetFileNameWithoutExtension(circ.file_name) == symbolName)
                            return circ;
                        if (Path.GetFileNameWithoutExtension(circ.file_name).ToLower() == symbolName.ToLower())
                            return circ;
                    }

                if (tree._f1bba_ != null)
                    foreach (_ce6_ sub_tree in tree._f1bba_)
                    {
                        _c5f_ ret = FindSymbolInTree(symbolName, sub_tree);
                        if (ret != null)
                            return ret;
                    }
            }
            catch (Exception e) { }
            return null;
        }

        /// <summary>
        /// Looks a symbol up in the second library, then the standard one, then each other tab; the
        /// first hit wins, so a name present in both libraries resolves to the second library's
        /// circuit.
        /// </summary>
        public _c5f_ _f45a_(string symbolName)
        {
            if (symbolName == null || symbolName.Length < 1) return null;

            if (_f3db_ != null)
            {
                _c5f_ ret = FindSymbolInTree(symbolName, _f3db_._f1bf4_);
                if (ret != null)
                    return ret;
            }

            if (_f3da_ != null)
            {
                _c5f_ ret = FindSymbolInTree(symbolName, _f3da_._f1bf4_);
                if (ret != null)
                    return ret;
            }

            foreach (TabPage tab in tabControl.TabPages)
                if (tab.Tag != null && tab.Tag is _ce9_ && tab.Tag != _f3da_)
                {
                    _ce9_ prj = (_ce9_)tab.Tag;
                    if (prj._f1bf4_ != null)
                    {
                        _c5f_ ret = FindSymbolInTree(symbolName, prj._f1bf4_);
                        if (ret != null)
                            return ret;
                    }
                }

            return null;
        }

        /// <summary>
        /// Sorts a node's circuits with _c5f_._c62_ and its sub-nodes with _ce6_._ce7_,
        /// recursively.
        /// </summary>
        void SortTree(_ce6_ tree)
        {
            try
            {
                if (tree.Circuits != null)
                    tree.Circuits.Sort(new _c5f_._c62_());

                if (tree._f1bba_ != null)
                {
                    tree._f1bba_.Sort(new _ce6_._ce7_());
                    foreach (_ce6_ sub_tree in tree._f1bba_)
                        SortTree(sub_tree);
                }
            }
            catch (Exception e) { }
        }

        #endregion
        #region Legacy HWND_Chart C to C# code

        /// <summary>
        /// Reads the NUL-terminated text at p and returns a pointer to the first occurrence of s2
        /// in it, or null.
        /// </summary>
        private unsafe char* strstr(char* p, string s2)
        {
            string str = new string(p);
            if (str.Contains(s2))
                return p + str.IndexOf(s2);
            return null;
        }

        /// <summary>
        /// Length of the NUL-terminated text at p.
        /// </summary>
        private unsafe int strlen(char* p)
        {
            string str = new string(p);
            return str.Length;
        }

        /// <summary>
        /// Returns 0 when the first n characters of the text at p and of s2 agree, and n otherwise,
        /// also when either is shorter than n.
        /// </summary>
        private unsafe int strncmp(char* p, string s2, int n)
        {
            if (s2.Length < n) return n;
            string str = new string(p);
            if (str.Length < n) return n;
            if (str.Substring(0, n) == s2.Substring(0, n))
                return 0;

            return n;
        }

        /// <summary>
        /// 0 for equal strings and 1 otherwise, with no ordering.
        /// </summary>
        private int strcmp(string s1, string s2)
        {
            if (s1 == s2) return 0;
            return 1;
        }
        #endregion

        /// <summary>
        /// Builds a component layout from a text list. Each line reads "row:tokens", tokens
        /// separated by spaces or tabs and written "name#span" or "name#span{layer;...}". Row 0
        /// places symbols left to right and sets, per column, where other rows attach: positive
        /// rows stack downward under the row-0 symbol of their column, negative rows upward above
        /// it. Returns the placed components moved so the layout's origin is (0, 0), or null when
        /// nothing was placed.
        /// </summary>
        public _c5f_._c60_<GalriVia.FTComponent> _f460_(string symbol_list, bool set_used_layer_debug)
        {
            if (!string.IsNullOrEmpty(symbol_list))
            {
                const int max_nodes = 1000;
                _c5f_._c60_<FTComponent> layout_new = new _c5f_._c60_<FTComponent>();
                System.Text.StringBuilder layers_used = new System.Text.StringBuilder();
                // Lines are split on both '\n' and '\r' with empty entries dropped, so CRLF and LF
                // text read alike.
                string[] assoc_list = symbol_list.Split(("\n\r".ToCharArray()), StringSplitOptions.RemoveEmptyEntries);

                // Per-column layout state, filled while row 0 is placed, for at most 1000 columns.
                // All values start at 0, so the first row-0 symbol's reference point lands at (0,
                // 0).
                double[] x_pos = new double[max_nodes];
                double[] y = new double[max_nodes];
                double[] desc_y = new double[max_nodes];
                double[] desc_y_low = new double[max_nodes];
                double[] x_right = new double[max_nodes];
                double[] x_left = new double[max_nodes];
                Dictionary<string,double>[] text_layer_x_left = new Dictionary<string, double>[max_nodes];
                Dictionary<string, double>[] text_layer_y_low = new Dictionary<string, double>[max_nodes];

                // Lines starting with "-" (negative rows) wait for the second pass, so every row-0
                // symbol has set its columns first. Positive rows run in the first pass in line
                // order and read values from row-0 lines placed before them.
                for (int pass = 0; pass < 2; pass++)
                {
                    foreach (string line in assoc_list)
                    {
                        if (pass == 0 && line.StartsWith("-")) continue;
                        if (pass == 1 && !line.StartsWith("-")) continue;

                        //main parsing loop
                        string[] toks = line.Split((":".ToCharArray()));
                        int row = 0;

                        // A line without exactly one ':' or with a non-numeric row is ignored.
                        if (toks.Length == 2 && int.TryParse(toks[0], out row))
                        {
                            string[] syms = toks[1].Split(("\t ".ToCharArray()), StringSplitOptions.RemoveEmptyEntries);

                            int col = 0;
                            int hidden_numbers = 0;

                            for (int j = 0; j < syms.Length; j++)
                            {
                                // In rows other than 0, a "__" token is a filler: it counts
                                // hidden_numbers down (it starts each line at 0) and moves one
                                // column once the count is below 1. In "1: __ B#1" the filler puts
                                // B in column 1.
                                if (row != 0 && syms[j].StartsWith("__"))
                                {
                                    if (--hidden_numbers < 1)
                                        col++;
                                    continue;
                                }
                                string[] sp = syms[j].Split(new char[] { '#' });
                                if (sp.Length == 2)
                                {
                                    Dictionary<string, bool> hidden_ltxt = new Dictionary<string, bool>();
                                    // Text after '{' lists layer names, separated by ';', ',',
                                    // space or tab, trimmed of quotes and compared in lower case;
                                    // they are only used when the symbol has to be read from its
                                    // .sym file.
                                    if (sp[1].Contains("{"))
                                    {
                                        string[] spa2 = sp[1].Split(new char[] { '{' });
                                        sp[1] = spa2[0];
                                        if (sp.Length > 1)
                                        {
                                            string[] spb = spa2[1].TrimEnd(new char[] { '}' }).Split(";, \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                            if (spb.Length > 0)
                                            {
                                                foreach (string ltxt in spb)
                                                {
                                                    string lower_trimmed_ltxt = ltxt.Trim("'\" \t".ToCharArray()).ToLower();
                                                    if (!hidden_ltxt.ContainsKey(lower_trimmed_ltxt))
                                                        hidden_ltxt.Add(lower_trimmed_ltxt, true);
                                                }
                                            }
                                        }
                                    }

                                    // The span after '#' must be an integer and counts as 1 when
                                    // below 1. The symbol covers that many columns, and col
                                    // advances by the span even when the symbol is not found.
                                    if (int.TryParse(sp[1], out hidden_numbers))
                                    {
                                        if (hidden_numbers < 1)
                                            hidden_numbers = 1;
                                        string file_name = sp[0];
                                        if (!string.IsNullOrEmpty(file_name))
                                        {
                                            _c5f_ sym_circ = _f45a_(file_name);
                                            // A symbol missing from the libraries but given a
                                            // layer list is read from sym\<name>.sym. When it has
                                            // exactly one component, it gets its name and debug
                                            // settings from _c81_.SymbolSpecification if listed
                                            // there, and is replaced by a clone keeping only the
                                            // listed layers, whose names go to layers_used.
                                            if (sym_circ == null && hidden_ltxt.Count > 0)
                                            {
                                                string symbol_file = Path.Combine(_c81_._f148f_, "sym\\" + file_name + ".sym");
                                                if (File.Exists(symbol_file))
                                                {
                                                    _cf4_ circuit_readwriter = new _cf4_(mainWindow._f4fd_);
                                                    sym_circ = circuit_readwriter._f1f13_(symbol_file, null);
                                                    if (sym_circ != null)
                                                        sym_circ._f125f_(1.0);

                                                    if (sym_circ != null && sym_circ._f336_ != null && sym_circ._f336_.Count == 1)
                                                    {
                                                        FTComponent comp = sym_circ._f336_[0];
                                                        try
                                                        {
                                                            if (_c81_.SymbolSpecification != null && _c81_.SymbolSpecification.ContainsKey(file_name))
                                                            {
                                                                _ccd_ item = _c81_.SymbolSpecification[file_name];
                                                                FTComponent._f17e5_ debug = item._f17ee_;

                                                                comp._f150d_.sym_name = file_name;
                                                                if (debug != 0)
                                                                {
                                                                    comp._f17f6_._f17ee_ = debug;
                                                                    comp._f17f6_._f17ef_ = true;
                                                                    comp._f17f6_._f17e9_ = item.designation;
                                                                }
                                                            }
                                                        }
                                                        catch (Exception e)
                                                        {
                                                        }

                                                        List<FTComponent._c8e_._c90_> layers = new List<FTComponent._c8e_._c90_>();
                                                        foreach (FTComponent._c8e_._c90_ layer in comp._f1539_.Layers)
                                                            if (hidden_ltxt.ContainsKey(layer.name.ToLower()))
                                                            {
                                                                layers.Add(layer);
                                                                if (set_used_layer_debug) layers_used.Append(layer.name + ", ");
                                                            }

                                                        FTComponent tmp_ = comp.Clone(false, false, false);
                                                        tmp_._f1539_.Layers = layers.ToArray();
                                                        sym_circ._f336_.Clear();
                                                        tmp_._f1785_(true, false, true);
                                                        sym_circ._f336_.Add(tmp_);
                                                    }
                                                }
                                            }
                                            if (sym_circ != null)
                                            {
                                                // The symbol's circuit is cloned into the layout.
                                                // With fewer than two top-level _c117_ components
                                                // the first clone is the one positioned; otherwise a
                                                // new _e6a_ group holding each top-level component
                                                // with its _f183e_ list is created and positioned
                                                // instead.
                                                _c5f_._c60_<FTComponent> clone = sym_circ.Clone(true, true, true);
                                                layout_new.AddRange(clone);

                                                int first_count = 0;
                                                foreach (FTComponent comp in clone)
                                                    if (comp._f1579_ == _c8a_._f1577_._c117_ && comp._f17e3_ == null)
                                                        first_count++;

                                                FTComponent first;
                                                if (first_count < 2) first = clone[0];
                                                else
                                                {
                                                    first = new FTComponent(_c8a_._f1577_._e6a_);
                                                    first._f17bd_ = new _c5f_._c60_<FTComponent>(clone.Count, clone._f1190_);
                                                    foreach (FTComponent comp in clone)
                                                        if (comp._f17e3_ == null && comp._f17be_ == null)
                                                        {
                                                            _c5f_._c60_<FTComponent> list = comp._f183e_();
                                                            list.Add(comp);
                                                            first._f17bd_.AddRange(list);
                                                        }
                                                    layout_new.Add(first);
                                                    _c5f_._f13f7_(layout_new);
                                                    first._f17d8_();
                                                }
                                                first._f150d_.sym_name = file_name;

                                                // Scans the connectors of all clones: left_edge,
                                                // right_edge, top_edge and bottom_edge end as the
                                                // smallest and largest connector X and Y.
                                                // scroll_width becomes the smallest Y among
                                                // connectors at the default position, scroll_height
                                                // the smallest among Right ones, new_x the leftmost
                                                // Top connector on the smallest-Y line and abs_x the
                                                // leftmost Bottom connector on the largest-Y line;
                                                // Center counts as Bottom, and zero-width components
                                                // count for both Y levels.
                                                double left_edge = first._f1539_.origin.X + first._f1539_.extent.Width + 100.0;
                                                double right_edge = first._f1539_.origin.X - 100.0;
                                                double top_edge = first._f1539_.origin.Y + first._f1539_.extent.Height + 100.0;
                                                double bottom_edge = first._f1539_.origin.Y - 100.0;
                                                double new_x = left_edge, abs_x = left_edge, scroll_width = top_edge, scroll_height = top_edge;
                                                double lowest_y = 10000.0, highest_y = -10000.0;
                                                foreach (FTComponent comp in clone)
                                                    foreach (_ca3_ conn in comp)
                                                    {
                                                        if (conn.Center.Y < lowest_y) lowest_y = conn.Center.Y;
                                                        if (conn.Center.Y > highest_y) highest_y = conn.Center.Y;
                                                    }
                                                foreach (FTComponent comp in clone)
                                                {
                                                    _s17_ comp_extent = comp._f1539_.extent;
                                                    foreach (_ca3_ conn in comp)
                                                    {
                                                        _ca3_.Pos pos = conn._f186d_(true, true);
                                                        if (pos == _ca3_.Pos.Center) pos = _ca3_.Pos.Bottom;
                                                        if (conn.Center.X < left_edge) left_edge = conn.Center.X;
                                                        if (conn.Center.X > right_edge) right_edge = conn.Center.X;
                                                        if (pos == default(_ca3_.Pos) || comp_extent.Width < 1.0)
                                                            if (conn.Center.Y < scroll_width) scroll_width = conn.Center.Y;
                                                        if (pos == _ca3_.Pos.Right || comp_extent.Width < 1.0)
                                                            if (conn.Center.Y < scroll_height) scroll_height = conn.Center.Y;
                                                        if (conn.Center.Y < top_edge) top_edge = conn.Center.Y;
                                                        if (conn.Center.Y > bottom_edge) bottom_edge = conn.Center.Y;
                                                        if (pos == _ca3_.Pos.Top)
                                                            if (conn.Center.X < new_x) if (Math.Abs(conn.Center.Y - lowest_y) < 1.0) new_x = conn.Center.X;
                                                        if (pos == _ca3_.Pos.Bottom)
                                                            if (conn.Center.X < abs_x) if (Math.Abs(conn.Center.Y - highest_y) < 1.0) abs_x = conn.Center.X;
                                                    }
                                                }
                                                double symbol_width = right_edge - left_edge;
                                                double symbol_height = bottom_edge - top_edge;
                                                string hidden_ident = null;
                                                Dictionary<string, PointD>[] hidden_texts = null;
                                                // In row 0, each Mechanical connector with a
                                                // designation is filed under the column its X falls
                                                // in: X 70 with width 120 over span 2 gives 70 / 60
                                                // = column 1. In other rows the first such connector
                                                // sets hidden_ident and new_x, for alignment with
                                                // the like-named connector recorded for the column.
                                                // An error, for example a column width below one
                                                // unit, discards the recorded texts.
                                                if (hidden_numbers > 0)    //hidden text capability
                                                {
                                                    try
                                                    {
                                                        hidden_texts = new Dictionary<string, PointD>[hidden_numbers];
                                                        foreach (FTComponent comp in clone)
                                                        {
                                                            foreach (_ca3_ conn in comp)
                                                                if (hidden_numbers > 0 && conn._f102f_ == _c8a_._f1578_.Mechanical && !string.IsNullOrEmpty(conn.designation))
                                                                    if (row == 0)
                                                                    {
                                                                        int index = (int)conn.Center.X / (int)(symbol_width / hidden_numbers);
                                                                        if (hidden_texts[index] == null)
                                                                            hidden_texts[index] = new Dictionary<string, PointD>();
                                                                        if (!hidden_texts[index].ContainsKey(conn.designation))
                                                                            hidden_texts[index].Add(conn.designation, conn.Center);
                                                                    }
                                                                    else
                                                                    {
                                                                        hidden_ident = conn.designation;
                                                                        new_x = conn.Center.X;
                                                                        break;
                                                                    }
                                                        }
                                                    }
                                                    catch (Exception e) { hidden_texts = null; }
                                                }
                                                double offx, offy;
                                                // Row 0: the leftmost connector goes to the column's
                                                // x_pos and the scroll_width level to its y.
                                                if (row == 0)
                                                {
                                                    offx = x_pos[col] - left_edge;
                                                    offy = y[col] - scroll_width;
                                                }
                                                else if (row > 0)
                                                {
                                                    // Positive row: when the column recorded a connector
                                                    // named hidden_ident, that connector's X is matched
                                                    // and the symbol's top connector line goes to its Y;
                                                    // otherwise new_x meets the column's x_left and the
                                                    // top line meets desc_y, the bottom of what is
                                                    // already stacked there.
                                                    if (hidden_ident != null && text_layer_x_left[col] != null && text_layer_x_left[col].ContainsKey(hidden_ident))
                                                    {
                                                        offx = text_layer_x_left[col][hidden_ident] - new_x;
                                                        offy = text_layer_y_low[col][hidden_ident] - top_edge;
                                                    }
                                                    else
                                                    {
                                                        offx = x_left[col] - new_x;
                                                        offy = desc_y[col] - top_edge;
                                                    }
                                                }
                                                else //aligns bottom
                                                {
                                                    // Negative row: abs_x meets the column's x_right and
                                                    // the bottom line meets desc_y_low, the top of what
                                                    // is already stacked above.
                                                    offx = x_right[col] - abs_x;
                                                    offy = desc_y_low[col] - bottom_edge;
                                                }
                                                first._f1539_._f15d2_(offx, offy);
                                                first._f17de_(offx, offy);
                                                // Row 0 prepares its columns. The next column's y is
                                                // shifted so the next symbol's default level meets
                                                // this one's Right level (y 0, scroll_width 10,
                                                // scroll_height 30 give 20), and the span splits the
                                                // width evenly (width 120 over 2 puts x_pos[col+1]
                                                // 60 further right). x_left holds this symbol's
                                                // placed abs_x, x_right its placed new_x, desc_y its
                                                // bottom edge and desc_y_low its top edge, and
                                                // recorded connector positions are stored per
                                                // column.
                                                if (row == 0)
                                                {
                                                    y[col + hidden_numbers] = y[col] - scroll_width + scroll_height;
                                                    for (int numbers = 0; numbers < hidden_numbers; numbers++)
                                                    {
                                                        x_pos[col + numbers + 1] = x_pos[col + numbers] + symbol_width / hidden_numbers;
                                                        x_left[col + numbers] = x_pos[col + numbers] - left_edge + abs_x;
                                                        x_right[col + numbers] = x_pos[col + numbers] - left_edge + new_x;
                                                        desc_y[col + numbers] = y[col] - scroll_width + bottom_edge;
                                                        desc_y_low[col + numbers] = y[col] - scroll_width + top_edge;
                                                        try
                                                        {
                                                            if (hidden_texts != null && hidden_texts[numbers] != null && hidden_texts[numbers].Keys.Count > 0)
                                                            {
                                                                text_layer_x_left[col + numbers] = new Dictionary<string, double>(hidden_texts[numbers].Keys.Count);
                                                                text_layer_y_low[col + numbers] = new Dictionary<string, double>(hidden_texts[numbers].Keys.Count);
                                                                foreach (string key in hidden_texts[numbers].Keys)
                                                                {
                                                                    text_layer_x_left[col + numbers].Add(key, x_pos[col] - left_edge + hidden_texts[numbers][key].X);
                                                                    text_layer_y_low[col + numbers].Add(key, y[col] - scroll_width + hidden_texts[numbers][key].Y);
                                                                }
                                                            }
                                                        }
                                                        catch (Exception e) { }
                                                    }
                                                }
                                                else if (row > 0)
                                                {
                                                    // A positive-row symbol moves its columns' next
                                                    // attachment point down by its height; the branch
                                                    // below moves it up for negative rows.
                                                    for (int numbers = 0; numbers < hidden_numbers; numbers++)
                                                        desc_y[col + numbers] += symbol_height;
                                                }
                                                else
                                                {
                                                    for (int numbers = 0; numbers < hidden_numbers; numbers++)
                                                        desc_y_low[col + numbers] -= symbol_height;
                                                }
                                            }
                                        }
                                        col += hidden_numbers;
                                    }
                                }
                            }
                        }
                    }
                }

                if (layout_new.Count > 0)
                {
                    // A single component is selected and moved to the origin. Several are gathered
                    // under a new _e6a_ group with _f17c2_ set, holding each component without
                    // _f17be_; the group is selected, added and moved so its origin is (0, 0).
                    // With set_used_layer_debug the kept layer names are attached as a "Layers"
                    // property.
                    if (layout_new.Count == 1)
                    {
                        FTComponent first = layout_new[0];
                        first._f17da_(GalriVia.FTComponent._c8e_.State.Selected);
                        first._f1539_._f15d2_(-first._f1539_.origin.X, -first._f1539_.origin.Y);
                        if (set_used_layer_debug && layers_used.Length > 0)
                            first._f1521_("Layers", layers_used.ToString(), "");
                    }
                    else
                    {
                        FTComponent first = new FTComponent(_c8a_._f1577_._e6a_);
                        first._f17c2_ = true;
                        _c5f_._c60_<FTComponent> list = new _c5f_._c60_<FTComponent>();
                        foreach (FTComponent comp in layout_new)
                            if (comp._f17be_ == null)
                                list.Add(comp);
                        first._f17bd_ = list;

                        first._f17da_(GalriVia.FTComponent._c8e_.State.Selected);
                        layout_new.Add(first);
                        _c5f_._f13f7_(layout_new);
                        first._f17d8_();
                        first._f1539_._f15d2_(-first._f1539_.origin.X, -first._f1539_.origin.Y);
                        if (set_used_layer_debug && layers_used.Length > 0)
                            first._f1521_("Layers", layers_used.ToString(), "");
                    }
                    return layout_new;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns comp_g when its _f1840_ is positive, else the first direct member with a
        /// positive _f1840_, else the first hit of a depth-first search through the members, or
        /// null.
        /// </summary>
        static FTComponent FindLayoutComponent(FTComponent comp_g)//Recursively find logic component containing usable layout in a symbol or in a group of groups
        {
            if (comp_g._f1840_ > 0) return comp_g;
            FTComponent ret = null;
            if (comp_g._f17bd_ != null)
            {
                foreach (FTComponent comp in comp_g._f17bd_)
                    if (comp._f1840_ > 0)
                    {
                        ret = comp; break;
                    }
                if (ret == null)
                {
                    foreach (FTComponent comp in comp_g._f17bd_)
                    {
                        ret = FindLayoutComponent(comp);
                        if (ret != null)
                        {
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Lookup objects for the two ident databases, created on first use and reused while their
        /// file exists.
        /// </summary>
        _c11c_ identSearch = null, identSearch2D = null;

        /// <summary>
        /// Turns an ident code into a layout. The trimmed code must be 2 to 1000 characters with no
        /// white space inside. The database lookup runs only when no "Info" symbol is found or
        /// sym5.lib exists; a domain other than empty or "P" uses the 2D database, anything else
        /// the plain one. The returned symbol list goes through _f460_ and is scaled by scale;
        /// failing that, try_old_expansion expands known prefixes the older way.
        /// </summary>
        public _c5f_._c60_<FTComponent> _f49e_(string ident_code, bool try_old_expansion, bool set_used_layer_debug, double scale, string domain)
        {
            if (string.IsNullOrEmpty(ident_code)) return null;
            ident_code = ident_code.Trim("\n\r\t ".ToCharArray());
            if (ident_code.Length < 2 || ident_code.Length > 1000 || ident_code.Contains("\n") || ident_code.Contains("\r") || ident_code.Contains("\t") || ident_code.Contains(" "))
                return null;

            if (_f45a_("Info") == null || File.Exists(Path.Combine(_c81_._f148f_, "sym\\sym5.lib")))
            {

                try
                {
                    if (!string.IsNullOrEmpty(domain) && domain != "P")
                    {
                        string filename = Path.Combine(_c81_._f1151_, "X_VARIANTS2D.db");
                        // The lookup object is rebuilt when it is missing or its file does not
                        // exist.
                        if (identSearch2D == null || !File.Exists(filename)) identSearch2D = new _c11c_(filename, "ZalleviaSymbols2D", false);
                        string toks = identSearch2D._f218f_(ident_code, domain);
                        if (toks != null && toks.Length > 0)
                        {
                            string lang = identSearch2D._f2190_();

                            _c5f_._c60_<FTComponent> layout = _f460_(toks, set_used_layer_debug);
                            if (layout != null)
                            {
                                _c5f_._f125f_(layout, scale);
                                return layout;
                            }
                            // In the 2D branch, tokens that yield no layout end the call with null
                            // and skip the older expansion; the plain branch falls through to it.
                            return null;
                        }
                    }
                    else
                    {
                        string filename = Path.Combine(_c81_._f1151_, "X_VARIANTS.db");
                        if (identSearch == null || !File.Exists(filename)) identSearch = new _c11c_(filename, "ZalleviaSymbols", false);
                        string toks = identSearch._f218f_(ident_code);

                        if (toks != null && toks.Length > 0)
                        {
                            string lang = identSearch._f2190_();
                            _c5f_._c60_<FTComponent> layout = _f460_(toks, set_used_layer_debug);
                            if (layout != null)
                            {
                                _c5f_._f125f_(layout, scale);
                                return layout;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            // Codes starting "44P" or "45P" keep their own three-character prefix; see
            // ExpandTypeCode.
            if (try_old_expansion)
            {
                if (ident_code.StartsWith("10P-")) return _f484_(ident_code);
                if (ident_code.StartsWith("32P-")) return _f47e_(ident_code);
                if (ident_code.StartsWith("MSB")) return _f485_(ident_code);
                if (ident_code.StartsWith("44P") || ident_code.StartsWith("45P"))
                    return _f487_(ident_code);
            }

            return null;
        }

        #region Event handlers
        /// <summary>
        /// Undocks the form as soon as the user starts resizing it.
        /// </summary>
        private void OnResizeBegin(object sender, System.EventArgs e) => Dock = DockStyle.None;

        /// <summary>
        /// Older expansions of a type code: the symbol named by the prefix, followed in the same
        /// row by the library symbols named prefix-part for each '-'-separated part of the code.
        /// </summary>
        private _c5f_._c60_<FTComponent> ExpandTypeCode(string prefix, string ident_code)
        {
            // For "10P-A-B" the list starts "0:10P#1", and the parts "A" and "B" add "10P-A#1" and
            // "10P-B#1" when such symbols exist, giving one row-0 line for _f460_; parts without a
            // symbol are left out.
            StringBuilder list = new StringBuilder("0:" + prefix + "#1");
            foreach (string part in ident_code.Substring(prefix.Length).Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
                if (_f45a_(prefix + "-" + part) != null) list.Append(" " + prefix + "-" + part + "#1");
            return _f460_(list.ToString(), false);
        }
        private _c5f_._c60_<FTComponent> _f484_(string ident_code) => ExpandTypeCode("10P", ident_code);
        private _c5f_._c60_<FTComponent> _f47e_(string ident_code) => ExpandTypeCode("32P", ident_code);
        private _c5f_._c60_<FTComponent> _f485_(string ident_code) => ExpandTypeCode("MSB", ident_code);
        private _c5f_._c60_<FTComponent> _f487_(string ident_code) => ExpandTypeCode(ident_code.Substring(0, 3), ident_code);

        /// <summary>
        /// True while any tile is selected.
        /// </summary>
        public bool _f4a3_() => selectedCircuits.Count > 0;

        /// <summary>
        /// Hands the form to the main window once the user finishes resizing.
        /// </summary>
        private void OnResizeEnd(object sender, System.EventArgs e) => mainWindow._fc49_(this);

        private void OnPanelResize(object sender, System.EventArgs e)
        {
            symbolPanel.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Repaints the panel and processes the paint at once.
        /// </summary>
        public void Refresh()
        {
            symbolPanel.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Paints one node and, recursively, its open sub-nodes, growing posY by each header and
        /// tile row. Non-root nodes with text get a header unless _f1bbd_ is set, and open nodes
        /// get their tiles in rows that wrap at the client width. Each header's and tile's client
        /// rectangle is stored for the hit tests, tile rectangles only in Idle mode so a drag keeps
        /// the moved ones.
        /// </summary>
        void DrawTree(_ce6_ tree, Graphics g, Rectangle R, Point offset, ref int posY, ref int depth)
        {
            lock (this)
                try
                {
                    bool light_bg = GalriVia._cd2_._f1b04_(symbolPanel.BackColor, Color.Black);
                    Pen pen = GalriVia._c81_._f152_;
                    Pen picHighPen = GalriVia._c81_._f152_;
                    Pen picLowPen = GalriVia._c81_._f153_;
                    Pen picGrayPen = GalriVia._c81_._f154_;
                    Pen framePen = GalriVia._c81_._f155_;
                    Pen framePen2 = GalriVia._c81_._f156_;
                    SolidBrush disabledBrush = GalriVia._c81_._f4a7_;
                    SolidBrush whiteBrush = GalriVia._c81_._f4a8_;
                    SolidBrush paintBrush = GalriVia._c81_._f157_;
                    SolidBrush bkgBrush = GalriVia._c81_._f158_;
                    SolidBrush paintBrushLocked = GalriVia._c81_._f159_;
                    SolidBrush hiBrush = GalriVia._c81_._f15c_;
                    Pen hiDarkPen = GalriVia._c81_._f15d_;
                    SolidBrush loBrush = GalriVia._c81_._f4a9_;
                    SolidBrush loGrayBrush = GalriVia._c81_._f15e_;
                    Pen highlightBrush = GalriVia._c81_._f15f_;
                    SolidBrush loBgroundBrush = GalriVia._c81_._f4aa_;

                    int line_width = 0;
                    // num_pixels is the tile edge minus the two reserved pixels; a circuit's
                    // bounding box is compared with it to choose the rendering argument.
                    int reserved = 2;
                    //Pixels reserved at left and right
                    int num_pixels = (int)(symbolSize * dpiScale) - reserved;
                    int tab_width = 16;//indent_width
                    int indent = depth * tab_width;

                    if (tree == null)
                    {
                        return;
                    }

                    // The header spans the client width, 21 pixels tall at 96 DPI, and the next
                    // row starts 26 pixels lower. While this node is being dragged its fill is
                    // skipped and only the frame is drawn.
                    if (tree.text != null && tree.Parent != null && !tree._f1bbd_)
                    {
                        tree.draw_rect = new Rectangle(offset.X, posY + offset.Y, symbolPanel.ClientSize.Width - 1, (int)(21 * dpiScale));
                        if (editMode != _cf_.EditMode.NodeDrag || dragNode != tree)
                        {
                            if (tree._f1bbc_)
                                g.FillRectangle(disabledBrush, tree.draw_rect);
                            else
                                g.FillRectangle(whiteBrush, tree.draw_rect);
                            if (hoverNode == tree)
                                g.FillRectangle(hiBrush, tree.draw_rect);
                        }
                        g.DrawRectangle(framePen, tree.draw_rect);
                        // One vertical guide per depth level, 16 pixels apart, plus a short
                        // horizontal tick into the header.
                        if (depth > 0)
                        {
                            for (int i = 0; i < depth; i++)
                                g.DrawLine(framePen, new Point(4 + i * tab_width + 5 + offset.X, posY + 2 + offset.Y), new Point(4 + i * tab_width + 5 + offset.X, posY + 2 + 17 + offset.Y));
                            g.DrawLine(framePen, new Point(4 + indent - tab_width + 6 + offset.X, posY + 5 + 5 + offset.Y), new Point(4 + indent - tab_width + 6 + 9 + offset.X, posY + 5 + 5 + offset.Y));
                        }
                        // Font size follows the header height: 21 pixels give about 8.1.
                        double font_size = tree.draw_rect.Height / 2.6;
                        string tag = tree.text;
                        if (tag.StartsWith("~"))
                            tag = _c81_._f14bb_(tag);
                        FTComponent._c8e_._c90_._s20_.DrawString(g, null, paintBrush, 18 + indent + offset.X, posY + offset.Y, tree.draw_rect.Width - indent - 16, tree.draw_rect.Height, "Arial", font_size, FTComponent._c8e_._f15b8_.Left, FTComponent._c8e_._f15b9_.Center, (tree._f1bbc_ ? FontStyle.Regular : FontStyle.Bold), tag, true, true);
                        // The expander box gets a minus sign, with a vertical stroke added for
                        // nodes with _f1bbc_ set to form a plus.
                        g.FillRectangle(loBrush, new Rectangle(4 + indent + offset.X, posY + 5 + offset.Y, 10, 10));
                        g.DrawRectangle(framePen, new Rectangle(4 + indent + offset.X, posY + 5 + offset.Y, 10, 10));
                        g.DrawLine(pen, new Point(4 + indent + 2 + offset.X, posY + 5 + 5 + offset.Y), new Point(4 + indent + 2 + 6 + offset.X, posY + 5 + 5 + offset.Y));
                        if (tree._f1bbc_) g.DrawLine(pen, new Point(4 + indent + 5 + offset.X, posY + 5 + 2 + offset.Y), new Point(4 + indent + 5 + offset.X, posY + 5 + 2 + 6 + offset.Y));
                        posY = posY + (int)(26 * dpiScale);
                    }

                    if (!tree._f1bbc_)  //Circuit Symbols
                    {
                        //list all components of this catalogue entry. Called many times each screen refresh!!
                        if (tree.Circuits != null)
                        {
                            int picLeft = reserved;
                            foreach (_c5f_ circuit in tree.Circuits)
                            {
                                if (circuit._f336_ != null)
                                {
                                    // A tile wraps to a new row when it would not fit with its
                                    // reserved margin: at 64 pixels, scale 1 and width 200, tiles
                                    // start at 2, 68 and 134, and the fourth wraps since 200 + 64
                                    // + 2 exceeds 200.
                                    if (picLeft + symbolSize * dpiScale + reserved > symbolPanel.ClientSize.Width)
                                    {
                                        posY = posY + ((int)(symbolSize * dpiScale) + reserved);
                                        picLeft = reserved;
                                    }
                                    Rectangle rect = new Rectangle(picLeft + offset.X, posY + offset.Y, (int)(symbolSize * dpiScale), (int)(symbolSize * dpiScale));

                                    try
                                    {
                                        line_width++;
                                        if (editMode == EditMode.Idle) circuit._f11e8_.draw_rect = rect;
                                        FTComponent._c8e_._c90_._c91_ flags = new FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
                                        _s18_ bb = circuit._f1290_(flags);
                                        // A bounding box larger than the usable tile pixels gives
                                        // a scale below 1, which selects the 0.0 rendering
                                        // argument.
                                        double comp_scale = num_pixels / Math.Max(bb.Width, bb.Height);
                                        if (R.IntersectsWith(rect) && circuit._f11e8_.visible)
                                        {
                                            // Tile bitmaps are cached on the circuit and only
                                            // rendered when missing and the tile is in the clip
                                            // and visible; _f3f2_ clears the cache on a size
                                            // change. White becomes transparent, and when _f1b04_
                                            // reports true for the panel's back colour against
                                            // black the bitmap is passed through _f1999_ with
                                            // black and white.
                                            if (circuit._f11e8_.bmp == null)
                                            {
                                                circuit._f11e8_.bmp = circuit._f1116_(g, (int)(symbolSize * dpiScale), (int)(symbolSize * dpiScale), (comp_scale < 1.0 ? 0.0 : 1.0));
                                                if (circuit._f11e8_.bmp != null)
                                                {
                                                    circuit._f11e8_.bmp.MakeTransparent(Color.White);
                                                    if (light_bg)
                                                    {
                                                        try
                                                        {
                                                            Bitmap bmp2 = GalriVia._cb8_._f1999_(circuit._f11e8_.bmp, Color.Black, Color.White);
                                                            if (bmp2 != null)
                                                            {
                                                                circuit._f11e8_.bmp.Dispose();
                                                                circuit._f11e8_.bmp = bmp2;
                                                            }
                                                        }
                                                        catch (Exception e)
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            if (circuit._f11e8_.bmp != null)
                                                g.DrawImage(circuit._f11e8_.bmp, rect);
                                            //bottom caption
                                            g.FillRectangle(loBgroundBrush, new Rectangle(rect.X, rect.Y + rect.Height - 12, rect.Width, 12));


                                            // Selected and pending-select tiles are overlaid with
                                            // the highlight.
                                            if (circuit._f11e8_.state == Selected || circuit._f11e8_.state == PendingSelect)
                                            {
                                                g.FillRectangle(hiBrush, rect);
                                                g.DrawRectangle(hiDarkPen, rect);
                                            }

                                            // Caption: the description, else the file name,
                                            // translated when it starts with "~".
                                            string close_tag = circuit.description;
                                            if (close_tag == null || close_tag.Length < 1) close_tag = System.IO.Path.GetFileName(circuit.file_name);
                                            if (close_tag.StartsWith("~"))
                                                close_tag = _c81_._f14bb_(close_tag);
                                            FTComponent._c8e_._c90_._s20_.DrawString(g, null, paintBrush, (double)(picLeft - reserved + offset.X + 2), posY + num_pixels - 15 + offset.Y,
                                                symbolSize * dpiScale, 20, "Arial", 6.7 * dpiScale, FTComponent._c8e_._f15b8_.Center, FTComponent._c8e_._f15b9_.Center, FontStyle.Regular, close_tag, true, true);
                                        }
                                    }
                                    catch (Exception e) { }

                                    // The frame is drawn for each tile in the clip, hidden ones
                                    // included.
                                    if (R.IntersectsWith(rect))
                                        g.DrawRectangle(framePen, rect); //boundary
                                    picLeft += (int)(symbolSize * dpiScale) + reserved;
                                }
                            }
                            // After the last row posY moves below it; a node without tiles adds
                            // nothing here.
                            if (line_width > 0)
                                posY = posY + ((int)(symbolSize * dpiScale) + reserved + 2);
                        }
                        //list all sub-nodes
                        if (tree._f1bba_ != null)
                        {
                            foreach (_ce6_ sub_tree in tree._f1bba_)
                            {
                                // depth is raised around each recursive call so sub-node headers
                                // indent 16 more pixels.
                                depth++;
                                DrawTree(sub_tree, g, R, offset, ref posY, ref depth);
                                depth--;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
        }

        #region Catalog Manager code.
        /// <summary>
        /// Paints the active project: sets the cursor for the gesture, draws the tree, the
        /// normalised rubber band and, while the panel has capture, the dragged tile images and the
        /// node-drag ghost. The height DrawTree reached becomes the scroll height, and the scroll
        /// position is saved for the tab.
        /// </summary>
        void OnPanelPaint(object sender, PaintEventArgs e)
        {
            if (activeProject == null)
                return;

            lock (this)
            {
                // In a tile drag with a pending hand-over from another widget, the stop cursor
                // shows on a read-only project and the add cursor otherwise; a drag within the
                // panel shows the move cursor.
                if (editMode == EditMode.Hint)
                    SetCursor(cursorMove);
                else
                if (editMode == EditMode.DragDrop) //drag and drop mode
                    if (MainWindow._f9ba_ != null)
                        if (activeProject._f1199_)
                            SetCursor(cursorStop);
                        else
                            SetCursor(cursorMoveAdd);
                    else SetCursor(cursorMove);
                else SetCursor(Cursors.Default);

                try
                {
                    SolidBrush hiBrush = GalriVia._c81_._f15c_;
                    Pen hiDarkPen = GalriVia._c81_._f15d_;

                    Point offset = symbolPanel.AutoScrollPosition;
                    int posY = 0, depth = 0;
                    Rectangle R = e.ClipRectangle;
                    // dpiScale is refreshed from the paint's Graphics before DrawTree uses it.
                    dpiScale = e.Graphics.DpiY / 96f;

                    if (R.Width > 0 && R.Height > 0)
                    {
                        DrawTree(activeProject._f1bf4_, e.Graphics, R, offset, ref posY, ref depth);

                        if (selectionRect.Height != 0)
                        {
                            Rectangle rect = selectionRect;
                            rect.Offset(offset);
                            if (rect.Width < 0)
                            {
                                rect.X += rect.Width;
                                rect.Width = -rect.Width;
                            }
                            if (rect.Height < 0)
                            {
                                rect.Y += rect.Height;
                                rect.Height = -rect.Height;
                            }
                            if (rect.Width < 0)
                            {
                                rect.X += rect.Width;
                                rect.Width = -rect.Width;
                            }
                            if (rect.Height < 0)
                            {
                                rect.Y += rect.Height;
                                rect.Height = -rect.Height;
                            }
                            e.Graphics.FillRectangle(hiBrush, rect);
                            e.Graphics.DrawRectangle(hiDarkPen, rect);
                        }

                        if (symbolPanel.Capture)
                        {
                            if (editMode == EditMode.DragDrop &&
                                draggedCircuits.Count > 0 && !_f447_())
                            {
                                // A dragged tile without a cached bitmap is rendered at its
                                // rectangle's size and made transparent for this paint only.
                                foreach (_c5f_ c in draggedCircuits) //create GDI+ image of dropped symbol
                                {
                                    try
                                    {
                                        Bitmap bmp = c._f11e8_.bmp;
                                        if (bmp == null)
                                        {
                                            bmp = c._f1116_(e.Graphics, c._f11e8_.draw_rect.Width, c._f11e8_.draw_rect.Height, 0.0);
                                            bmp.MakeTransparent();
                                        }
                                        e.Graphics.DrawImage(bmp, c._f11e8_.draw_rect);
                                    }
                                    catch (Exception excp) { }
                                }
                            }

                            // The node-drag ghost is the dragged header shifted by the vertical
                            // distance, drawn only while _fa7c_ reports this form under the
                            // cursor.
                            if (!activeProject._f1199_ &&
                                editMode == EditMode.NodeDrag && dragNode != null && MainWindow._fa7c_(Cursor.Position) == this)
                            {
                                Rectangle rect = new Rectangle(dragNode.draw_rect.X, dragNode.draw_rect.Y + selectionRect.Height, dragNode.draw_rect.Width, dragNode.draw_rect.Height);
                                e.Graphics.FillRectangle(hiBrush, rect);
                            }
                        }

                        if (symbolPanel.AutoScrollMinSize.Height != posY) //cause of panel update
                            symbolPanel.AutoScrollMinSize = new Size(symbolPanel.AutoScrollMinSize.Width, posY);
                        scrollHeight = posY;
                        // The saved position is what OnSelectedTabChanged restores when the tab is
                        // selected again.
                        scrollPositions[activeProject] = symbolPanel.AutoScrollPosition;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Returns the node whose header contains the point, searching open nodes only.
        /// </summary>
        GalriVia._ce6_ FindHitNode(Point point, GalriVia._ce6_ tree)
        {
            if (tree.draw_rect.Contains(point))
                return tree;
            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (GalriVia._ce6_ sub_tree in tree._f1bba_)
                {
                    GalriVia._ce6_ ret = FindHitNode(point, sub_tree);
                    if (ret != null)
                        return ret;
                }
            return null;
        }

        /// <summary>
        /// Finds the node whose area holds the point: a node qualifies when its header lies above
        /// and to the left of the point, and a later or deeper qualifying node replaces an earlier
        /// one, so the last header above the point in drawing order wins. With headers A at Y 0,
        /// its child B at Y 100 and A's sibling C at Y 300, a point at Y 150 gives B.
        /// </summary>
        GalriVia._ce6_ FindOwnerNode(Point point, GalriVia._ce6_ tree)
        {
            GalriVia._ce6_ ret = null;
            if (tree.draw_rect.Contains(point)) return tree;
            if (!tree._f1bbc_ && point.Y > tree.draw_rect.Y && tree.draw_rect.X < point.X) ret = tree;
            if (!tree._f1bbc_ && tree._f1bba_ != null)
                foreach (GalriVia._ce6_ sub_tree in tree._f1bba_)
                {
                    GalriVia._ce6_ fit_node = FindOwnerNode(point, sub_tree);
                    if (fit_node != null)
                        ret = fit_node;
                }
            return ret;
        }

        /// <summary>
        /// A click on a header opens or closes it; with Shift the new state goes to all its
        /// sub-nodes as well. Clicking the header being dragged ends the node drag first.
        /// </summary>
        void OnPanelMouseClick(object sender, MouseEventArgs e)
        {
            if (activeProject != null)
            {
                if (dragNode != null && dragNode == FindHitNode(e.Location, activeProject._f1bf4_))
                    editMode = _cf_.EditMode.Idle;  //Terminate node drag and drop

                if (editMode == EditMode.Idle)
                {
                    GalriVia._ce6_ hit_node = FindHitNode(e.Location, activeProject._f1bf4_);
                    if (hit_node != null)
                    {
                        hit_node._f1bbc_ = !hit_node._f1bbc_;
                        if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                            hit_node._f1bdf_(hit_node._f1bbc_);
                    }

                    symbolPanel.Invalidate();
                    MainWindow._fa81_();
                }
            }
        }

        /// <summary>
        /// A double-click on a header applies its state to its sub-nodes. In DragDrop mode a
        /// double-click on a tile with an empty _f1192_ opens the description editor.
        /// </summary>
        void OnPanelMouseDoubleClick(object sender, MouseEventArgs e)		// Left Double Click on Tree Panel Component Browser
        {
            if (activeProject != null)
            {
                if (dragNode != null && dragNode == FindHitNode(e.Location, activeProject._f1bf4_))
                    editMode = _cf_.EditMode.Idle;  //Terminate node drag and drop

                if (editMode == EditMode.Idle)
                {
                    GalriVia._ce6_ hit_node = FindHitNode(e.Location, activeProject._f1bf4_);
                    if (hit_node != null)
                        hit_node._f1bdf_(hit_node._f1bbc_);
                }

                if (editMode == EditMode.DragDrop)
                {
                    GalriVia._c5f_ p = FindCircuitAt(e.Location, activeProject._f1bf4_);
                    if (p != null && string.IsNullOrEmpty(p._f1192_))
                        EditCircuitDescription(p);
                }

                symbolPanel.Invalidate();
                MainWindow._fa81_();
            }
        }

        /// <summary>
        /// Makes circ the only selection and edits its description in the _c2b_ dialog; OK stores
        /// the text, even an empty one, and marks the project modified. A read-only project or a
        /// null circuit only gets a repaint.
        /// </summary>
        void EditCircuitDescription(GalriVia._c5f_ circ)
        {
            if (!activeProject._f1199_ && circ != null)
            {
                ClearSelection(activeProject._f1bf4_);
                circ._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                selectedCircuits.Add(circ);
                symbolPanel.Invalidate();

                _c2b_ dlg = new _c2b_();
                dlg._f94_.Text = circ.description;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    circ.description = dlg._f94_.Text;
                    activeProject._f1281_ = true;
                }
            }
            symbolPanel.Invalidate();
            MainWindow._fa81_();
        }

        private void OnRenameSymbolClick(object sender, EventArgs e)
        {
            if (selectedCircuits.Count == 1)
                EditCircuitDescription(selectedCircuits[0]);
        }

        /// <summary>
        /// An entry of the project's unplaced library keeps in _f1191_ the id of the object it
        /// stands for on a page of the project (a component, or a linked connector: see _ffb_ and
        /// _f43e_). The page that holds it is opened and the component highlighted.
        /// </summary>
        private void OnOpenTargetPageClick(object sender, EventArgs e)
        {
            if (MainWindow.Project == null)
                return;
            // The first selected circuit whose id finds a component, directly or through the _ca3_
            // that _f1cb_ returns, opens it with _fa72_; circuits without an id are skipped.
            foreach (_c5f_ circ in selectedCircuits)
                if (circ._f1191_ > 0)
                {
                    _c5f_ owner;
                    FTComponent target = MainWindow.Project._f1bc_(circ._f1191_, out owner);
                    if (target == null)
                    {
                        _ca3_ conn = MainWindow.Project._f1cb_(circ._f1191_, out owner);
                        if (conn != null)
                            target = conn.component;
                    }
                    if (target != null)
                    {
                        MainWindow._fa72_(target);
                        return;
                    }
                }
        }

        /// <summary>
        /// Escape (character 27) is passed to the main window.
        /// </summary>
        void OnKeyPressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 27) //escape key
                MainWindow._fa93_();
        }

        /// <summary>
        /// Cancels what the panel is doing: shows each tile of the active project again and, if a
        /// gesture is running, drops the selection, the drag and the rubber band and resets the
        /// cursor.
        /// </summary>
        public void _f4b9_()
        {
            if (activeProject != null && activeProject._f1bf4_ != null)
            {
                foreach (_c5f_ circ in activeProject._f1bf4_)
                    circ._f11e8_.visible = true;
            }
            if (editMode != EditMode.Idle)
            {
                mouseActive = false;
                selectionRect.Width = selectionRect.Height = 0;
                this.Cursor = null;
                selectedCircuits.Clear();
                draggedCircuits.Clear();
                UpdateMenuItems();

                editMode = EditMode.Idle;
                symbolPanel.Invalidate();
                MainWindow._fa81_();
            }
        }

        private void OnTabKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                OnKeyPressed(sender, e);
            }
            catch (Exception exc) { }
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            try
            {
                MainWindow._fa81_();
            }
            catch (Exception exc) { }
        }

        private void OnPanelMouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the status text. Hover state and the context point are only reset when no gesture
        /// is running, so a drag that leaves the panel keeps them.
        /// </summary>
        private void OnPanelMouseLeave(object sender, EventArgs e)
        {
            mainWindow._fb24_("");
            if (!mouseActive)
            {
                hoverCircuit = null;
                hoverTreeNode = null;
                toolTip.Hide(symbolPanel);
                contextPoint = new Point(-1, -1);
                hoverNode = null;
                symbolPanel.Invalidate();
            }
        }

        /// <summary>
        /// Lets the main window scroll this panel by passing the event to the panel's own base
        /// wheel handling.
        /// </summary>
        public void _f10d_(MouseEventArgs e)
        {
            symbolPanel.ForwardMouseWheel(e);
        }

        /// <summary>
        /// Wheel events reaching the form go to the main window instead of scrolling here.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            MainWindow._fb1f_(e);
        }
        #endregion

        /// <summary>
        /// Adds the path (_f1be1_ of the root) of each node without _f1bbc_ set, visiting every
        /// node, those below closed ones included.
        /// </summary>
        private void CollectExpandedNodes(List<string> list, GalriVia._ce9_ root, GalriVia._ce6_ tree)
        {
            try
            {
                if (!tree._f1bbc_)
                    list.Add(root._f1bf4_._f1be1_(tree));
                if (tree._f1bba_ != null)
                {
                    foreach (GalriVia._ce6_ sub_tree in tree._f1bba_)
                        CollectExpandedNodes(list, root, sub_tree);
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Open-node paths of prj, or null when prj has no tab; the list stays empty when there is
        /// no active project.
        /// </summary>
        public List<string> _f4be_(GalriVia._ce9_ prj)
        {
            try
            {
                foreach (TabPage tab in tabControl.TabPages)
                    if (tab.Tag != null && tab.Tag == prj)
                    {
                        List<string> list = new List<string>();
                        if (activeProject != null)
                            CollectExpandedNodes(list, prj, prj._f1bf4_);
                        return list;
                    }
            }
            catch (Exception e) { }
            return null;
        }

        /// <summary>
        /// Opens each node whose path, computed from activeProject's root, is in the list; unlisted
        /// nodes keep their state. activeProject must therefore be the project this tree belongs
        /// to.
        /// </summary>
        void RestoreExpandedNodes(List<string> list, GalriVia._ce6_ tree)
        {
            if (list != null && activeProject != null)
            {
                if (list.Contains(activeProject._f1bf4_._f1be1_(tree)))
                    tree._f1bbc_ = false;
                if (tree._f1bba_ != null)
                {
                    foreach (GalriVia._ce6_ sub_tree in tree._f1bba_)
                        RestoreExpandedNodes(list, sub_tree);
                }
            }
        }

        public void _f4c0_()
        {
        }
        #endregion 
        #region Closing and cleanup code
        /// <summary>
        /// A user close is cancelled and passed to the main window's _fc04_; other close reasons
        /// close the form.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)		// window closed
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                mainWindow._fc04_();
                return;
            }
        }
        #endregion

        /// <summary>
        /// Copies the selection to the main window: the components are positioned by _f448_, passed
        /// to _fc12_, moved so their bounding box starts at (12, 12), and handed to _fb5c_.
        /// </summary>
        private void OnCopyClick(object sender, EventArgs e)
        {
            if (_f4a3_())
            {
                _c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();
                comps = _f448_();
                MainWindow._fc12_(comps);
                _s18_ rect = _c5f_._f1290_(comps);
                _c5f_._f31d_(comps, new PointD(-rect.Left + 12, -rect.Top + 12));
                mainWindow._fb5c_(comps, null, 1.0, -1);
                mainWindow._fa81_();
            }
        }

        /// <summary>
        /// Removes the selected tiles of open nodes from an editable project.
        /// </summary>
        void OnDeleteClick(object sender, System.EventArgs e)		// Delete Selected
        {
            if (activeProject != null && !activeProject._f1199_)
            {
                List<_c5f_> list = GetSelectedCircuits(activeProject._f1bf4_);
                foreach (_c5f_ circ in list)
                    activeProject._f1be9_(circ);

                activeProject._f1281_ = true;
                ClearSelection(activeProject._f1bf4_);
                UpdateMenuItems();
                symbolPanel.Invalidate();
                mainWindow._fa81_();
            }
        }

        /// <summary>
        /// Pastes: the components from _f1f39_ are moved so their box starts at (16, 16), wrapped
        /// in a new circuit added to the project with _f1bed_ and selected. PrepareCircuits then
        /// runs over the tree, also when nothing was pasted.
        /// </summary>
        private void OnPasteClick(object sender, System.EventArgs e)
        {
            if (activeProject != null && !activeProject._f1199_)
            {
                _cf4_ circ_file = new _cf4_(MainWindow._f4fd_);
                _c5f_._c60_<FTComponent> comps = new _c5f_._c60_<FTComponent>();
                comps = circ_file._f1f39_(1.0);
                if (comps != null)
                {
                    try
                    {
                        FTComponent comp = comps[0];
                        _c5f_._c60_<FTComponent> all_graphics = comps;
                        _s18_ rect = _c5f_._f1290_(all_graphics);
                        PointD pos = new PointD(16 - rect.X, 16 - rect.Y);
                        _c5f_._f31d_(all_graphics, pos);

                        _c5f_ circuit = new _c5f_(MainWindow._f4fd_);
                        circuit._f336_ = all_graphics;
                        circuit._f127f_();

                        ClearSelection(activeProject._f1bf4_);
                        circuit._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                        activeProject._f1bed_(circuit);
                        selectedCircuits.Add(circuit);
                        activeProject._f1281_ = true;
                        symbolPanel.Invalidate();
                        MainWindow._fa81_();
                    }
                    catch (Exception exc) { }
                }
                PrepareCircuits(activeProject._f1bf4_);
            }
        }

        /// <summary>
        /// Opens the root and every node below it.
        /// </summary>
        private void OnExpandAllClick(object sender, System.EventArgs e)
        {
            if (activeProject != null)
            {
                activeProject._f1bf4_._f1bbc_ = false;
                activeProject._f1bf4_._f1bdf_(false);
            }
            symbolPanel.Invalidate();
            MainWindow._fa81_();
        }

        /// <summary>
        /// In a normal project the root stays open and each top-level node closes with everything
        /// below it; an _f1bf3_ project closes its root instead.
        /// </summary>
        private void OnCollapseAllClick(object sender, System.EventArgs e)
        {
            if (activeProject != null)
                if (!activeProject._f1bf3_)
                {
                    if (activeProject._f1bf4_._f1bba_ != null)
                        foreach (_ce6_ sub_tree in activeProject._f1bf4_._f1bba_)
                        {
                            sub_tree._f1bbc_ = true;
                            sub_tree._f1bdf_(true);
                        }
                }
                else
                {
                    activeProject._f1bf4_._f1bbc_ = true;
                    activeProject._f1bf4_._f1bdf_(true);
                }
            symbolPanel.Invalidate();
            MainWindow._fa81_();
        }

        /// <summary>
        /// The menu's items are passed to _c81_._fdd0_ each time it opens.
        /// </summary>
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            _c81_._fdd0_(symbolContextMenu.Items);
        }

        /// <summary>
        /// Copies the selected circuits into the project held in the clicked item's Tag when that
        /// project is editable: each copy gets cloned components and the description, is selected
        /// and marks the target modified. The target's tab is then selected, and
        /// OnSelectedTabChanged rebuilds selectedCircuits from the target tree, leaving the copies
        /// as the selection.
        /// </summary>
        private void OnCopyToLibraryClick(object sender, EventArgs e)//Copy to other library
        {
            try
            {
                if (((ToolStripItem)sender).Tag is GalriVia._ce9_)
                {
                    _ce9_ prj = (_ce9_)((ToolStripItem)sender).Tag;
                    if (!prj._f1199_)
                    {
                        ArrayList items = new ArrayList();
                        items.AddRange(selectedCircuits);
                        ClearSelection(prj._f1bf4_);
                        foreach (_c5f_ circ in items)
                        {
                            _c5f_._c60_<FTComponent> all_graphics = circ.Clone(true, true, true);
                            _c5f_ new_circ = new _c5f_(MainWindow._f4fd_);
                            new_circ._f336_ = all_graphics;
                            new_circ.description = circ.description;
                            new_circ._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                            prj._f1bed_(new_circ);
                            selectedCircuits.Add(new_circ);
                            prj._f1281_ = true;
                        }
                    }
                    PrepareCircuits(prj._f1bf4_);
                    foreach (TabPage tab in tabControl.TabPages)
                        if (tab.Tag == prj)
                        {
                            tabControl.SelectedTab = tab;
                            break;
                        }
                    symbolPanel.Invalidate();
                }
            }
            catch (Exception ex) { }
        }

        #region function to be cleaned up
        /// <summary>
        /// Rebuilds the context menu state: the copy-to submenu lists the other editable library
        /// tabs, check marks follow symbolSize, selection items need a selection, and editing items
        /// an editable active project. Close and rename ask _f42f_ and _f439_ in check-only mode.
        /// An error leaves the remaining items as they were.
        /// </summary>
        void UpdateMenuItems()
        {
            menuItemCopyToOtherLibrary.DropDownItems.Clear();
            menuItemSizeLarge.Checked = (symbolSize == 128);
            menuItemSizeMedium.Checked = (symbolSize == 64);
            menuItemSizeSmall.Checked = (symbolSize == 48);

            try
            {
                if (_f4a3_())
                {
                    foreach (TabPage tab in tabControl.TabPages)
                        if (tab.Tag is GalriVia._ce9_ && !((GalriVia._ce9_)tab.Tag)._f1199_ && tab.Tag != activeProject)
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            item.Text = tab.Text;
                            item.Tag = tab.Tag;
                            item.Click += OnCopyToLibraryClick;
                            menuItemCopyToOtherLibrary.DropDownItems.Add(item);
                        }

                    MenuItemCopy.Enabled = true;

                    if (!activeProject._f1199_)
                        MenuItemDelete.Enabled = true;
                    else
                        MenuItemDelete.Enabled = false;

                    // Renaming needs exactly one selected tile, an editable project and an empty
                    // _f1192_ on that tile.
                    menuItemRenameSymbol.Enabled = selectedCircuits.Count == 1 && !activeProject._f1199_ && string.IsNullOrEmpty(selectedCircuits[0]._f1192_); //Can only label one symbol
                }
                else
                {
                    MenuItemCopy.Enabled = false;
                    MenuItemDelete.Enabled = false;
                    menuItemRenameSymbol.Enabled = false;
                    menuItemOpenTargetPage.Enabled = false;
                }

                if (activeProject != null && !activeProject._f1199_)
                {
                    GalriVia._cf4_ symrw = new GalriVia._cf4_(null);
                    MenuItemPaste.Enabled = symrw._f1f38_();
                    MenuItemAddExistingSymbolFiles.Enabled = true;

                    _ce6_ hit_node = FindHitNode(contextPoint, activeProject._f1bf4_);
                    _ce6_ owner_node = FindOwnerNode(contextPoint, activeProject._f1bf4_);
                    // New folder needs a node owning the right-click point and is not offered in
                    // _f1bf3_ projects; removing needs a header other than the root; renaming a
                    // header is not offered in _f1bf3_ projects.
                    menuItemNewSubFolder.Enabled = owner_node != null && !activeProject._f1bf3_;
                    menuItemRemoveSubFolder.Enabled = hit_node != null && hit_node != activeProject._f1bf4_;
                    menuItemRenameSubFolder.Enabled = hit_node != null && !activeProject._f1bf3_;
                }
                else
                {
                    MenuItemPaste.Enabled = false;
                    MenuItemAddExistingSymbolFiles.Enabled = false;
                    menuItemNewSubFolder.Enabled = false;
                    menuItemRemoveSubFolder.Enabled = false;
                    menuItemRenameSubFolder.Enabled = false;
                }

                menuItemCopyToOtherLibrary.Enabled = menuItemCopyToOtherLibrary.DropDownItems.Count > 0;
                menuItemCloseFile.Enabled = _f42f_(true);
                menuItemRenameFile.Enabled = _f439_(true);

                // Show-all is checked while the second library is merged and only available on the
                // standard library's tab.
                MenuItemShowAllSymbols.Checked = !(mergedLibrary == null);
                MenuItemShowAllSymbols.Enabled = activeProject == _f3da_;
            }
            catch { }
        }

        /// <summary>
        /// Switches the panel to the selected tab's project. The synchronous paint before the
        /// scroll is set lets DrawTree set the new tree's scroll height first, so the restored
        /// position is not limited by the previous tab's height. AutoScrollPosition reads negative
        /// but is set with positive values, hence the sign change; the position actually reached is
        /// saved back.
        /// </summary>
        void OnSelectedTabChanged(object sender, EventArgs e)	// Changing Selected tab changes the active project which changes what is displayed in this widget
        {
            TabPage tab = tabControl.SelectedTab;
            if (tab != null && tab.Tag is GalriVia._ce9_)
            {
                Point offset = (Point)scrollPositions[(_ce9_)tab.Tag];
                activeProject = (GalriVia._ce9_)tab.Tag;
                // The selection is rebuilt from the new tree's tile states.
                selectedCircuits = GetSelectedCircuits(activeProject._f1bf4_);
                symbolPanel.Invalidate();
                symbolPanel.Update();
                symbolPanel.AutoScrollPosition = new Point(-offset.X, -offset.Y);
                scrollPositions[activeProject] = symbolPanel.AutoScrollPosition;
                MainWindow._fa81_();
                UpdateMenuItems();
            }
        }

        /// <summary>
        /// Adds a sub-node to the node whose area holds the right-click point, or to the root. The
        /// dialog repeats until the name is non-empty and _f1be5_ finds no such name under that
        /// node; cancelling leaves the tree unchanged. The new node and its parent are both opened.
        /// </summary>
        private void OnNewSubFolderClick(object sender, EventArgs e)
        {
            if (!activeProject._f1199_)
            {
                _ce6_ prev_node = FindOwnerNode(contextPoint, activeProject._f1bf4_);
                if (prev_node == null) prev_node = activeProject._f1bf4_;
                if (prev_node != null)
                {
                    _c38_ dialog = new _c38_();
                    dialog.Text = GalriVia._c81_._f14bb_("~TitleNewFolder");
                    _ce6_ new_node;
                    string new_node_name;
                    while (true)
                    {
                        DialogResult ret = dialog.ShowDialog(this);
                        if (ret != DialogResult.OK)
                            return;
                        if (ret == DialogResult.OK)
                        {
                            new_node = new _ce6_(prev_node);
                            new_node_name = dialog._fe32_.Text;
                            if (new_node_name.Length > 0 && !prev_node._f1be5_(new_node_name, false))
                                break;
                        }
                    }
                    new_node.text = new_node_name;
                    if (prev_node._f1bba_ == null) prev_node._f1bba_ = new List<_ce6_>(1);
                    prev_node._f1bba_.Add(new_node);
                    new_node._f1bbc_ = false;
                    new_node.Parent._f1bbc_ = false;
                    symbolPanel.Invalidate();
                    activeProject._f1281_ = true;
                }
            }
        }

        /// <summary>
        /// Removes the header's node and its contents from its parent, asking first only when it
        /// holds sub-nodes or circuits; a root, having no parent, stays.
        /// </summary>
        private void OnRemoveSubFolderClick(object sender, EventArgs e)
        {
            //Remove sub folder, as well as all contained files
            if (!activeProject._f1199_)
            {
                _ce6_ hit_node = FindHitNode(contextPoint, activeProject._f1bf4_);
                if (hit_node != null)
                {
                    if ((hit_node._f1bba_ != null && hit_node._f1bba_.Count > 0) || (hit_node.Circuits != null && hit_node.Circuits.Count > 0))
                        if (MessageBox.Show(GalriVia._c81_._f14bb_("~QuestionRemoveFolderAndContents"), "FluidDraw Demo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;

                    if (hit_node.Parent != null)
                    {
                        hit_node.Parent._f1bba_.Remove(hit_node);
                        activeProject._f1281_ = true;
                    }
                    symbolPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Asks for a new node text until it is non-empty and not taken among the siblings
        /// (_f1be5_); an unchanged name or cancel ends without change. For a root node the tab
        /// title follows and the project is marked modified.
        /// </summary>
        void RenameNode(GalriVia._ce6_ node)
        {
            if (node != null)
            {
                _c38_ dialog = new _c38_();
                dialog.Text = GalriVia._c81_._f14bb_("~TitleFolder");
                dialog._fe32_.Text = node.text;

                string new_name;
                while (true)
                {
                    DialogResult ret = dialog.ShowDialog(this);
                    if (ret != DialogResult.OK)
                        return;
                    if (ret == DialogResult.OK)
                    {
                        new_name = dialog._fe32_.Text;
                        if (new_name == node.text) return;
                        if (new_name.Length > 0 && (node.Parent == null || !node.Parent._f1be5_(new_name, false)))
                            break;
                    }
                }
                node.text = new_name;
                if (node.Parent == null)
                {
                    foreach (TabPage tab in tabControl.TabPages)
                        if (tab.Tag != null && tab.Tag is _ce9_ && ((_ce9_)tab.Tag)._f1bf4_ == node)
                        {
                            tab.Text = new_name;
                            activeProject._f1281_ = true;
                            break;
                        }
                }
                symbolPanel.Invalidate();
            }
        }

        /// <summary>
        /// Writes a project back only when it is editable, modified and has a file name, with the
        /// wait box showing _f1f5b_'s progress. _fc3c_ is set before writing, and _f1281_ is
        /// cleared only when the write did not throw.
        /// </summary>
        void SaveProject(GalriVia._ce9_ prj)
        {
            if (prj != null && !prj._f1199_ && prj._f1281_ && prj.file_name != null)
            {
                GalriVia._cf4_ sym_rw = new GalriVia._cf4_(mainWindow._f4fd_);
                GalriVia._ce5_ wait_box = new GalriVia._ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileSaving"));

                wait_box.Show(this);
                try
                {
                    prj._fc3c_ = true;
                    sym_rw._f1f5b_(prj.file_name, prj, mainWindow._fa5f_._f9fc_, wait_box.SetValue);
                    prj._f1281_ = false;
                }
                catch (Exception ex4) { }

                wait_box.SetValue(100);
                wait_box.Close();
            }
        }

        /// <summary>
        /// Saves each tab's project under SaveProject's conditions.
        /// </summary>
        public void _f4d2_()
        {
            try
            {
                foreach (TabPage tab in tabControl.TabPages)
                {
                    if (tab.Tag != null && tab.Tag is _ce9_)
                    {
                        _ce9_ prj = (_ce9_)tab.Tag;
                        SaveProject(prj);
                    }
                }

            }
            catch (Exception e) { }
        }


        private void OnRenameSubFolderClick(object sender, EventArgs e)
        {
            if (!activeProject._f1199_)
            {
                GalriVia._ce6_ hit_node = FindHitNode(contextPoint, activeProject._f1bf4_);
                if (hit_node != null)
                    RenameNode(hit_node);
            }
        }

        /// <summary>
        /// File drops are offered as copies on an editable project; otherwise no effect is set.
        /// </summary>
        private void OnPanelDragEnter(object sender, DragEventArgs e)
        {
            if (activeProject != null && !activeProject._f1199_)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds dropped or chosen paths to node. A file the node already holds (_f1202_) is removed
        /// first, so the fresh read replaces it, and the new circuit is selected. A folder is
        /// counted, refused at MaxFileCount or more, and otherwise read by _f1f36_ into a new
        /// sub-node of node, which is opened. The project is marked modified afterwards whatever
        /// was added.
        /// </summary>
        private void AddFiles(string[] files, GalriVia._ce6_ node)
        {
            try
            {
                if (activeProject != null && !activeProject._f1199_ && files != null && files.Length > 0)
                {
                    ClearSelection(activeProject._f1bf4_);

                    foreach (string file in files)
                        if (System.IO.File.Exists(file))
                        {
                            if (node._f1202_(file))
                            {
                                GalriVia._c5f_ c = node._f1be4_(file);
                                if (c != null)
                                    node.Circuits.Remove(c);
                                else GalriVia._cd5_.Error("c==null");
                            }
                            GalriVia._c5f_ circuit = node._f1bed_(file, mainWindow._f4fd_, (_cf4_.AskForPasswordDelegate)null);

                            if (circuit != null)
                            {
                                circuit._f11e8_.state = GalriVia.FTComponent._c8e_.State.Selected;
                                selectedCircuits.Add(circuit);
                            }
                        }
                        else if (System.IO.Directory.Exists(file))
                        {
                            GalriVia._ce5_ wait_box = new GalriVia._ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileLoading"));
                            wait_box.Show(this);
                            wait_box.SetValue(0);
                            int fileCount = 0;
                            CountFiles(file, ref fileCount, MaxFileCount);
                            if (fileCount >= MaxFileCount)
                                MessageBox.Show(GalriVia._c81_._f14bb_("~MessageTooManyFiles") + " " + GalriVia._c81_._f14bb_("~MessageOperationAborted"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                            {
                                int dir_cnt = 0;
                                _cf4_ file_io = new _cf4_(mainWindow._f4fd_);
                                _ce6_ new_tree = file_io._f1f36_(file, wait_box.SetValue, fileCount, ref dir_cnt, null);
                                if (new_tree != null)
                                {
                                    if (node._f1bba_ == null)
                                        node._f1bba_ = new List<_ce6_>(1);
                                    node._f1bba_.Add(new_tree);
                                    new_tree.Parent = node;
                                    node._f1bbc_ = false; // expand/only folder
                                }
                            }
                            wait_box.SetValue(100);
                            wait_box.Close();
                        }
                    symbolPanel.Invalidate();
                    MainWindow._fa81_();
                    activeProject._f1281_ = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Appends circuits to node, flagging each with _f1194_ when node has _f1bbd_ set. If node
        /// had no list, the caller's list itself becomes the node's list, so later changes to
        /// either one show in both.
        /// </summary>
        public void _f4d6_(List<GalriVia._c5f_> circuits, GalriVia._ce6_ node)
        {
            try
            {
                if (activeProject != null && !activeProject._f1199_ && circuits != null && circuits.Count > 0 && node != null)
                {
                    if (node._f1bbd_)
                        foreach (GalriVia._c5f_ c in circuits)
                            c._f1194_ = true;

                    ClearSelection(activeProject._f1bf4_);
                    if (node.Circuits == null) node.Circuits = circuits;
                    else node.Circuits.AddRange(circuits);
                    symbolPanel.Invalidate();
                    MainWindow._fa81_();
                    activeProject._f1281_ = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The drop point arrives in screen coordinates and is converted to client coordinates
        /// before FindOwnerNode picks the node.
        /// </summary>
        private void OnPanelDragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (activeProject != null && !activeProject._f1199_ && e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    Point pt = symbolPanel.PointToClient(new Point(e.X, e.Y));
                    GalriVia._ce6_ node = FindOwnerNode(pt, activeProject._f1bf4_);
                    if (node != null)
                    {
                        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                        AddFiles(files, node);
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void OnPanelDragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (activeProject != null && !activeProject._f1199_)
                {
                    Point pt = symbolPanel.PointToClient(new Point(e.X, e.Y));
                    GalriVia._ce6_ node = FindOwnerNode(pt, activeProject._f1bf4_);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Adds circuit files chosen in the open dialog to the node under the right-click point;
        /// the first file is handed to _faeb_ afterwards.
        /// </summary>
        private void OnAddExistingSymbolFilesClick(object sender, EventArgs e)
        {
            try
            {
                if (activeProject != null && !activeProject._f1199_)
                {
                    GalriVia._ce6_ node = FindOwnerNode(contextPoint, activeProject._f1bf4_);
                    if (node != null)
                    {
                        _cf4_ symrw = new _cf4_(MainWindow._f4fd_);
                        _cb7_ open_dialog = new _cb7_(new _cf4_.GetBitmapFromFileDelegate(symrw._f196f_), false);
                        open_dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
                        open_dialog._f1b76_.InitialDirectory = mainWindow._faea_(".CIRC");
                        open_dialog._f1b76_.AddExtension = true;
                        open_dialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";

                        open_dialog._f1b76_.Multiselect = true;
                        DialogResult rsl = open_dialog.ShowDialog(this);
                        string[] files = open_dialog._f1b76_.FileNames;
                        open_dialog.Dispose();

                        if (rsl == DialogResult.OK && files != null && files.Length > 0)
                        {
                            mainWindow._faeb_(files[0]);
                            AddFiles(files, node);
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        #endregion
        #region View Configuration

        /// <summary>
        /// View menu sizes; _f3f2_ drops the cached bitmaps so tiles redraw at the new size.
        /// </summary>
        private void OnSizeLargeClick(object sender, EventArgs e) => _f3f2_(128);

        private void OnSizeMediumClick(object sender, EventArgs e) => _f3f2_(64);

        private void OnSizeSmallClick(object sender, EventArgs e) => _f3f2_(48);

        #endregion

        /// <summary>
        /// Ends the right-button gesture that mouse up left active.
        /// </summary>
        private void OnContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e) => mouseActive = false;

        //handle file context menu item
        private void OnCloseFileClick(object sender, EventArgs e)
        {
            _f42f_(false);
            MainWindow._fa81_();
            UpdateMenuItems();
        }

        private void OnRenameFileClick(object sender, EventArgs e)
        {
            _f439_(false);
            MainWindow._fa81_();
            UpdateMenuItems();
        }

        /// <summary>
        /// Tab whose header rectangle holds pt, or null.
        /// </summary>
        TabPage FindTabAt(Point pt)
        {
            TabPage ret = null;
            for (int i = 0; i < tabControl.TabPages.Count; i++)
                if (tabControl.GetTabRect(i).Contains(pt))
                {
                    ret = tabControl.TabPages[i];
                    break;
                }
            return ret;
        }

        /// <summary>
        /// Any mouse button selects the tab under the pointer, so the tab menu's close and rename
        /// act on the tab that was right-clicked.
        /// </summary>
        private void OnTabMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TabPage tab = FindTabAt(e.Location);
            if (tab != null)
                tabControl.SelectedTab = tab;
        }

        private void OnTabContextMenuOpening(object sender, CancelEventArgs e) => _c81_._fdd0_(tabContextMenu.Items);

        /// <summary>
        /// Merges the second library's top-level nodes into the standard tree without the menu;
        /// same as the merge branch of OnShowAllSymbolsClick.
        /// </summary>
        public void ShowAllSymbols()
        {
            try
            {
                if (_f3db_ != null)
                {
                    mergedLibrary = _f3db_;
                    _f3db_ = null;
                    _f3da_._f1bf4_._f1bba_.AddRange(mergedLibrary._f1bf4_._f1bba_);
                }
            }
            catch (Exception ex3) { }
        }

        /// <summary>
        /// Toggles the merge on the standard tab: merging appends _f3db_'s top-level nodes to the
        /// standard root and parks _f3db_ in mergedLibrary; un-merging removes those same node
        /// objects and restores _f3db_.
        /// </summary>
        private void OnShowAllSymbolsClick(object sender, EventArgs e)
        {
            try
            {
                if (activeProject == _f3da_)
                {
                    if (_f3db_ != null)
                    {
                        mergedLibrary = _f3db_;
                        _f3db_ = null;
                        _f3da_._f1bf4_._f1bba_.AddRange(mergedLibrary._f1bf4_._f1bba_);
                    }
                    else
                    if (mergedLibrary != null)
                    {
                        _f3db_ = mergedLibrary;
                        mergedLibrary = null;
                        foreach (_ce6_ circ in _f3db_._f1bf4_._f1bba_)
                            _f3da_._f1bf4_._f1bba_.Remove(circ);
                    }
                }
            }
            catch (Exception ex4) { }

            UpdateMenuItems();
            symbolPanel.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gesture the panel is in; set by the mouse handlers and reset to Idle on mouse up.
        /// DrawTree only recomputes tile rectangles in Idle.
        /// </summary>
        private enum EditMode
        {
            Idle = 0,	//normal
            Hint = 1,	//hinting
            DragDrop = 2,	//drag and drop
            RubberBand = 3,	//selection rectangle
            ContextMenu = 4,	//context menu pending
            NodeDrag = 5	//tree node drag
        }

        /// <summary>
        /// Panel that paints itself double-buffered and exposes its base wheel handling to _f10d_.
        /// For window message 0x20e it reports a result of 1 after the default processing.
        /// </summary>
        private class SymbolPanel : Panel
        {
            public SymbolPanel()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                UpdateStyles();
            }

            public void ForwardMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == 0x20e)
                    m.Result = (IntPtr)1;
            }
        }
        #endregion
		#region Generated Windows Forms Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel tabPanel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip symbolContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemExpandAll;
        private System.Windows.Forms.ToolStripMenuItem menuItemCollapseAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyToOtherLibrary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Drawing surface for the tree; the mouse, paint and drop handlers are attached to it in
        /// InitializeComponent.
        /// </summary>
        private SymbolPanel symbolPanel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Holds the lock image at index 0, shown on tabs of _f1199_ projects.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem menuItemRenameSymbol;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewSubFolder;
        private System.Windows.Forms.ToolStripMenuItem menuItemRemoveSubFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuItemRenameSubFolder;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddExistingSymbolFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemView;
        private System.Windows.Forms.ToolStripMenuItem menuItemSizeLarge;
        private System.Windows.Forms.ToolStripMenuItem menuItemSizeMedium;
        private System.Windows.Forms.ToolStripMenuItem menuItemSizeSmall;
        private System.Windows.Forms.ContextMenuStrip tabContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemCloseFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemRenameFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemShowAllSymbols;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpenTargetPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// Designer layout: a tab strip at the top, the symbol panel filling the rest, and two
        /// context menus. Texts starting with "~" are keys; the menus pass their items to
        /// _c81_._fdd0_ when opening.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_cf_));
            this.tabPanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRenameFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.symbolContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRenameSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemOpenTargetPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSizeLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSizeMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSizeSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowAllSymbols = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddExistingSymbolFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyToOtherLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemNewSubFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRemoveSubFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRenameSubFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.symbolPanel = new SymbolPanel();
            this.tabPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabContextMenu.SuspendLayout();
            this.symbolContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.Add(this.tabControl);
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPanel.Location = new System.Drawing.Point(0, 0);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(492, 25);
            this.tabPanel.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.ContextMenuStrip = this.tabContextMenu;
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Location = new System.Drawing.Point(0, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(492, 24);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabStop = false;
            this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTabMouseDown);
            this.tabControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTabChanged);
            // 
            // tabContextMenu
            // 
            this.tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCloseFile,
            this.menuItemRenameFile});
            this.tabContextMenu.Name = "tabContextMenu";
            this.tabContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tabContextMenu.Size = new System.Drawing.Size(186, 48);
            this.tabContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTabContextMenuOpening);
            // 
            // menuItemCloseFile
            // 
            this.menuItemCloseFile.Image = global::EvviVan.Properties.Resources.close;
            this.menuItemCloseFile.Name = "menuItemCloseFile";
            this.menuItemCloseFile.Size = new System.Drawing.Size(185, 22);
            this.menuItemCloseFile.Text = "~MenuItemCloseFile";
            this.menuItemCloseFile.Click += new System.EventHandler(this.OnCloseFileClick);
            // 
            // menuItemRenameFile
            // 
            this.menuItemRenameFile.Name = "menuItemRenameFile";
            this.menuItemRenameFile.Size = new System.Drawing.Size(185, 22);
            this.menuItemRenameFile.Text = "~MenuItemRenameFile";
            this.menuItemRenameFile.Click += new System.EventHandler(this.OnRenameFileClick);
            // 
            // tabPage1
            // 
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(484, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            global::EvviVan.Properties.Resources.BlankImages(this.imageList1, 1);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lock.gif");
            // 
            // symbolContextMenu
            // 
            this.symbolContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemDelete,
            this.menuItemRenameSymbol,
            this.toolStripSeparator4,
            this.menuItemOpenTargetPage,
            this.toolStripSeparator5,
            this.MenuItemView,
            this.MenuItemShowAllSymbols,
            this.toolStripSeparator2,
            this.MenuItemAddExistingSymbolFiles,
            this.menuItemCopyToOtherLibrary,
            this.toolStripSeparator3,
            this.menuItemNewSubFolder,
            this.menuItemRemoveSubFolder,
            this.menuItemRenameSubFolder,
            this.toolStripSeparator1,
            this.menuItemExpandAll,
            this.menuItemCollapseAll});
            this.symbolContextMenu.Name = "symbolContextMenu";
            this.symbolContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.symbolContextMenu.Size = new System.Drawing.Size(256, 364);
            this.symbolContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            this.symbolContextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.OnContextMenuClosing);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCopy.Image")));
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(255, 22);
            this.MenuItemCopy.Text = "~MenuItemCopy";
            this.MenuItemCopy.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemPaste.Image")));
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.Size = new System.Drawing.Size(255, 22);
            this.MenuItemPaste.Text = "~MenuItemPaste";
            this.MenuItemPaste.Click += new System.EventHandler(this.OnPasteClick);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(255, 22);
            this.MenuItemDelete.Text = "~MenuItemDelete";
            this.MenuItemDelete.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // menuItemRenameSymbol
            // 
            this.menuItemRenameSymbol.Name = "menuItemRenameSymbol";
            this.menuItemRenameSymbol.Size = new System.Drawing.Size(255, 22);
            this.menuItemRenameSymbol.Text = "~MenuItemRenameFile";
            this.menuItemRenameSymbol.Click += new System.EventHandler(this.OnRenameSymbolClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(252, 6);
            // 
            // menuItemOpenTargetPage
            // 
            this.menuItemOpenTargetPage.Name = "menuItemOpenTargetPage";
            this.menuItemOpenTargetPage.Size = new System.Drawing.Size(255, 22);
            this.menuItemOpenTargetPage.Text = "~ButtonOpenTargetPage";
            this.menuItemOpenTargetPage.Click += new System.EventHandler(this.OnOpenTargetPageClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(252, 6);
            // 
            // MenuItemView
            // 
            this.MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSizeLarge,
            this.menuItemSizeMedium,
            this.menuItemSizeSmall});
            this.MenuItemView.Name = "MenuItemView";
            this.MenuItemView.Size = new System.Drawing.Size(255, 22);
            this.MenuItemView.Text = "~MenuItemView";
            // 
            // menuItemSizeLarge
            // 
            this.menuItemSizeLarge.Name = "menuItemSizeLarge";
            this.menuItemSizeLarge.Size = new System.Drawing.Size(219, 22);
            this.menuItemSizeLarge.Text = "~MenuItemSymbolSizeLarge";
            this.menuItemSizeLarge.Click += new System.EventHandler(this.OnSizeLargeClick);
            // 
            // menuItemSizeMedium
            // 
            this.menuItemSizeMedium.Name = "menuItemSizeMedium";
            this.menuItemSizeMedium.Size = new System.Drawing.Size(219, 22);
            this.menuItemSizeMedium.Text = "~MenuItemSymbolSizeMedium";
            this.menuItemSizeMedium.Click += new System.EventHandler(this.OnSizeMediumClick);
            // 
            // menuItemSizeSmall
            // 
            this.menuItemSizeSmall.Name = "menuItemSizeSmall";
            this.menuItemSizeSmall.Size = new System.Drawing.Size(219, 22);
            this.menuItemSizeSmall.Text = "~MenuItemSymbolSizeSmall";
            this.menuItemSizeSmall.Click += new System.EventHandler(this.OnSizeSmallClick);
            // 
            // MenuItemShowAllSymbols
            // 
            this.MenuItemShowAllSymbols.Name = "MenuItemShowAllSymbols";
            this.MenuItemShowAllSymbols.Size = new System.Drawing.Size(255, 22);
            this.MenuItemShowAllSymbols.Text = "~MenuItemShowAllSymbols";
            this.MenuItemShowAllSymbols.Click += new System.EventHandler(this.OnShowAllSymbolsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(252, 6);
            // 
            // MenuItemAddExistingSymbolFiles
            // 
            this.MenuItemAddExistingSymbolFiles.Name = "MenuItemAddExistingSymbolFiles";
            this.MenuItemAddExistingSymbolFiles.Size = new System.Drawing.Size(255, 22);
            this.MenuItemAddExistingSymbolFiles.Text = "~MenuItemAddExistingSymbolFiles";
            this.MenuItemAddExistingSymbolFiles.Click += new System.EventHandler(this.OnAddExistingSymbolFilesClick);
            // 
            // menuItemCopyToOtherLibrary
            // 
            this.menuItemCopyToOtherLibrary.Name = "menuItemCopyToOtherLibrary";
            this.menuItemCopyToOtherLibrary.Size = new System.Drawing.Size(255, 22);
            this.menuItemCopyToOtherLibrary.Text = "~MenuItemCopyToOtherLibrary";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(252, 6);
            // 
            // menuItemNewSubFolder
            // 
            this.menuItemNewSubFolder.Name = "menuItemNewSubFolder";
            this.menuItemNewSubFolder.Size = new System.Drawing.Size(255, 22);
            this.menuItemNewSubFolder.Text = "~MenuItemCreateNewSubFolder";
            this.menuItemNewSubFolder.Click += new System.EventHandler(this.OnNewSubFolderClick);
            // 
            // menuItemRemoveSubFolder
            // 
            this.menuItemRemoveSubFolder.Name = "menuItemRemoveSubFolder";
            this.menuItemRemoveSubFolder.Size = new System.Drawing.Size(255, 22);
            this.menuItemRemoveSubFolder.Text = "~MenuItemRemoveSubFolder";
            this.menuItemRemoveSubFolder.Click += new System.EventHandler(this.OnRemoveSubFolderClick);
            // 
            // menuItemRenameSubFolder
            // 
            this.menuItemRenameSubFolder.Name = "menuItemRenameSubFolder";
            this.menuItemRenameSubFolder.Size = new System.Drawing.Size(255, 22);
            this.menuItemRenameSubFolder.Text = "~MenuItemRenameSubFolder";
            this.menuItemRenameSubFolder.Click += new System.EventHandler(this.OnRenameSubFolderClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(252, 6);
            // 
            // menuItemExpandAll
            // 
            this.menuItemExpandAll.Name = "menuItemExpandAll";
            this.menuItemExpandAll.Size = new System.Drawing.Size(255, 22);
            this.menuItemExpandAll.Text = "~MenuItemExpandAllTreeViewNodes";
            this.menuItemExpandAll.Click += new System.EventHandler(this.OnExpandAllClick);
            // 
            // menuItemCollapseAll
            // 
            this.menuItemCollapseAll.Name = "menuItemCollapseAll";
            this.menuItemCollapseAll.Size = new System.Drawing.Size(255, 22);
            this.menuItemCollapseAll.Text = "~MenuItemCollapseAllTreeViewNodes";
            this.menuItemCollapseAll.Click += new System.EventHandler(this.OnCollapseAllClick);
            // 
            // symbolPanel
            // 
            this.symbolPanel.AllowDrop = true;
            this.symbolPanel.AutoScroll = true;
            this.symbolPanel.AutoScrollMinSize = new System.Drawing.Size(50, 50);
            this.symbolPanel.BackColor = System.Drawing.SystemColors.Window;
            this.symbolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolPanel.Location = new System.Drawing.Point(0, 25);
            this.symbolPanel.Name = "symbolPanel";
            this.symbolPanel.Size = new System.Drawing.Size(492, 441);
            this.symbolPanel.TabIndex = 2;
            this.symbolPanel.MouseLeave += new System.EventHandler(this.OnPanelMouseLeave);
            this.symbolPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
            this.symbolPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.OnPanelDragOver);
            this.symbolPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseMove);
            this.symbolPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseDoubleClick);
            this.symbolPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnPanelDragDrop);
            this.symbolPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseClick);
            this.symbolPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseDown);
            this.symbolPanel.Resize += new System.EventHandler(this.OnPanelResize);
            this.symbolPanel.MouseHover += new System.EventHandler(this.OnPanelMouseHover);
            this.symbolPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPanelMouseUp);
            this.symbolPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnPanelDragEnter);
            // 
            // _cf_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(492, 466);
            this.ContextMenuStrip = this.symbolContextMenu;
            this.Controls.Add(this.symbolPanel);
            this.Controls.Add(this.tabPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_cf_";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "~TitleComponentLibrary";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResizeBegin += new System.EventHandler(this.OnResizeBegin);
            this.Activated += new System.EventHandler(this.OnFormActivated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Resize += new System.EventHandler(this.OnPanelResize);
            this.ResizeEnd += new System.EventHandler(this.OnResizeEnd);
            this.tabPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabContextMenu.ResumeLayout(false);
            this.symbolContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		
    }
}
