/*
 * Runs a modal dialog that lists the parts of one loaded catalog database, filters them by typed
 * text, by the ticked attribute columns and by symbol, and returns the chosen parts in res_list.
 * With a symbol name it works as a single pick; without one the user gathers a cart in
 * dataGridView2 through buttonOne, and OK copies the cart into res_list with its amounts. GetRows
 * is the shared filter and row builder: the load event calls it directly, bgWorker calls it off
 * the UI thread while the user types, and buttonOne calls it to rebuild the cart grid. Side
 * workers build a spelling word file for fuzzy search, load the photo blob and load any database
 * whose list is still null. The in_setup flag stops grid and checklist events from saving layout
 * or rebuilding the cart while the code itself fills controls.
 */
using Form1 = EvviVan._c2d_;
using IGetSelectictedItemsEx = EvviVan._cf_;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c26_ : Form
    {
        /// <summary>
        /// Score for "no match" in MatchText and ContainsText; any smaller score is a hit, and
        /// lower means closer.
        /// </summary>
        private const int worse_match = 10000;
        /// <summary>
        /// Items of the database picked in the constructor; every search, the spelling word file
        /// and the count resets work on this list.
        /// </summary>
        private List<_cf4_._cf8_> list = null;
        /// <summary>
        /// All databases handed in, indexed by database number; an entry whose list is null is
        /// loaded later by bgWorkerLoadDb.
        /// </summary>
        private _cf4_._cf7_[] dkis;
        /// <summary>
        /// Index into sem_name and sem_to_del and the combo box selection; the constructor sets it
        /// to 0.
        /// </summary>
        private int current_quaterex;
        /// <summary>
        /// A non-null value puts the dialog in single-pick mode (cart hidden) and drives the symbol
        /// filter in GetRows.
        /// </summary>
        private string sym_name;
        private string part_nr;
        /// <summary>
        /// Pin count parsed from the directional valve name passed to the constructor, 2 to 10, or
        /// 0 when the name is null or not one of those.
        /// </summary>
        private int pneumatic_connector;
        /// <summary>
        /// Compared with a symbol's two pin counts added together in
        /// IsSProductDispExtraSymCatCatValid; a negative value accepts any size.
        /// </summary>
        private int connector_size;
        /// <summary>
        /// Form size minus grid size, taken at load; Resize keeps these margins as the form grows
        /// or shrinks.
        /// </summary>
        private Size minSizeGridView;
        private Size minSizeSearchDataGridView;
        /// <summary>
        /// Supplies symbol drawings for the picture box; while it is null SetButtonUpdate does
        /// nothing.
        /// </summary>
        private IGetSelectictedItemsEx sender;
        /// <summary>
        /// Runs text searches; UpdateList cancels it when busy and the completed handler restarts
        /// it with the newest text.
        /// </summary>
        private BackgroundWorker bgWorker;
        private BackgroundWorker bgWorkerSearchSpell;
        private BackgroundWorker bgWorkerLoadDb;
        private BackgroundWorker bgWorkerImageDb;
        /// <summary>
        /// Set when an amount cell in the cart cannot be parsed, cleared on the next amount edit.
        /// </summary>
        private bool error = false;
        /// <summary>
        /// False until the load event has filled the lists, so change events fired during setup do
        /// not start a search.
        /// </summary>
        private bool form_visible = false;
        /// <summary>
        /// While true, checklist, column layout and row-removed handlers skip their work because
        /// the code itself is changing the controls.
        /// </summary>
        private bool in_setup = false;
        private string lang;
        /// <summary>
        /// Spelling word file path per database number, null until SearchSpell has run or after a
        /// cancelled spell search.
        /// </summary>
        private string[] sem_name;
        /// <summary>
        /// Whole photo database read into memory by bgWorkerImageDb; GetPhoto returns null until it
        /// arrives.
        /// </summary>
        private byte[] image_db;
        /// <summary>
        /// Marks spelling files that SearchSpell created as temp files, so the closing handler
        /// deletes only those.
        /// </summary>
        private bool[] sem_to_del;
        private _c2d_._c2e_ options;
        private Form1 mainform;
        private _ce5_ wait_dialog;
        /// <summary>
        /// en-US format so amounts and prices parse with a dot; callers first replace commas with
        /// dots.
        /// </summary>
        private static NumberFormatInfo _nfi = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Word separators used by AddWords when building the spelling word file.
        /// </summary>
        private static char[] _delimitersPrice = new char[6]
        {
      ' ',
      ',',
      '.',
      ')',
      '(',
      ':'
        };
        /// <summary>
        /// Second split applied to each word so the pieces between '-' and '/' also enter the
        /// spelling word file.
        /// </summary>
        private static char[] _splitter2 = new char[2] { '-', '/' }; 
        /// <summary>
        /// Mirrors the photo check box; when true SetButtonUpdate tries a photo first and falls
        /// back to the symbol.
        /// </summary>
        private bool showSymbolPhoto;

        // didn't found the format, check main-list for similar alternative
        private string CheckAlternativeArtNr(string s_name, List<_cf4_._cf8_> list)
        {
            // A null or empty name, or no list to check, returns the input unchanged.
            if (string.IsNullOrEmpty(s_name) || list == null)
                return s_name;

            // The lookup compares the upper-cased name, but when the part exists the original
            // spelling is returned.
            string l_n = s_name.ToUpper();

            // check main-list
            foreach (_cf4_._cf8_ ci in list) {
                // Found as is in the database, so no substitute is needed.
                if (ci._fc15_ == l_n)
                    return s_name;
            }

            // One table step only, and the substitute is not checked against the list: "00991596"
            // gives "00991765" even though "00991765" itself maps on to "00991760" in this table.
            switch (l_n) {
                case "00991583":
                    return "00991587";
                case "00991007":
                    return "00992145";
                case "00991405":
                    return "00991401";
                case "00991684":
                    return "00991683";
                case "00991546":
                    return "00991774";
                case "00991948":
                    return "00992841";
                case "00991571":
                    return "00991759";
                case "00991557":
                    return "00991758";
                case "00991596":
                    return "00991765";
                case "00991572":
                    return "00991767";
                case "00991586":
                    return "00991590";
                case "00991553":
                    return "00991777";
                case "00991585":
                    return "00991589";
                case "00991755":
                    return "00991760";
                case "00991682":
                    return "00991027";
                case "00991265":
                    return "00991266";
                case "00991564":
                    return "00991764";
                case "00991540":
                    return "00991559";
                case "00991522":
                    return "00991771";
                case "00991765":
                    return "00991760";
                case "00991760":
                    return "00991764";
                case "00991598":
                    return "00991766";
                case "00991523":
                    return "00991755";
                case "00991552":
                    return "00991776";
                case "00991526":
                    return "00991757";
                case "00991595":
                    return "00991766";
                case "00991555":
                    return "00991778";
                case "00991757":
                    return "00991764";
                case "00991545":
                    return "00991773";
                case "00991383":
                    return "00992823";
                case "00991509":
                    return "00991599";
                case "00991565":
                    return "00991765";
                case "00991584":
                    return "00991588";
                case "00991763":
                    return "00991766";
                case "00991597":
                    return "00991766";
                case "00991009":
                    return "00991024";
                case "00991825":
                    return "00992840";
                case "00991696":
                    return "00992801";
                case "00991538":
                    return "00991558";
                case "00991649":
                    return "00991848";
                case "00991570":
                    return "00991766";
                case "00991790":
                    return "00994026";
                case "00991759":
                    return "00991765";
                case "00991061":
                    return "00991057";
                case "00991521":
                    return "00991770";
                case "00991505":
                    return "00991597";
                case "00991826":
                    return "00992836";
                case "00991224":
                    return "00992255";
                case "00991527":
                    return "00991760";
                case "00991503":
                    return "00991768";
                case "00991562":
                    return "00991762";
                case "00991550":
                    return "00991775";
                case "00991824":
                    return "00992837";
                case "00991650":
                    return "00991847";
                case "00991563":
                    return "00991763";
                case "00991756":
                    return "00991760";
                case "00991549":
                    return "00991775";
                case "00991758":
                    return "00991765";
                case "00991548":
                    return "00991598";
                case "00991525":
                    return "00991772";
                case "00991554":
                    return "00991756";

                // ------- CONVERSE -------

                case "00991587":
                    return "00991583";
                case "00992145":
                    return "00991007";
                case "00991401":
                    return "00991405";
                case "00991683":
                    return "00991684";
                case "00991774":
                    return "00991546";
                case "00992841":
                    return "00991948";
                case "00991767":
                    return "00991572";
                case "00991590":
                    return "00991586";
                case "00991777":
                    return "00991553";
                case "00991589":
                    return "00991585";
                case "00991027":
                    return "00991682";
                case "00991266":
                    return "00991265";
                case "00991764":
                    return "00991564";
                case "00991559":
                    return "00991540";
                case "00991771":
                    return "00991522";
                case "00991766":
                    return "00991598";
                case "00991776":
                    return "00991552";
                case "00991778":
                    return "00991555";
                case "00991773":
                    return "00991545";
                case "00992823":
                    return "00991383";
                case "00991599":
                    return "00991509";
                case "00991588":
                    return "00991584";
                case "00991024":
                    return "00991009";
                case "00992840":
                    return "00991825";
                case "00992801":
                    return "00991696";
                case "00991558":
                    return "00991538";
                case "00991848":
                    return "00991649";
                case "00994026":
                    return "00991790";
                case "00991057":
                    return "00991061";
                case "00991770":
                    return "00991521";
                case "00992836":
                    return "00991826";
                case "00992255":
                    return "00991224";
                case "00991768":
                    return "00991503";
                case "00991762":
                    return "00991562";
                case "00991775":
                    return "00991550";
                case "00992837":
                    return "00991824";
                case "00991847":
                    return "00991650";
                case "00991772":
                    return "00991525";
            }

            // found no similar
            return s_name;
        }

        /// <summary>
        /// Result read by the caller after the dialog closes; filled by buttonOK_Click or
        /// ShowPhoto.
        /// </summary>
        public List<_cf4_._cf8_> res_list = new List<_cf4_._cf8_>();
        /// <summary>
        /// Items in the cart; each item's count field holds its amount and the same objects are
        /// shown in dataGridView2.
        /// </summary>
        public List<_cf4_._cf8_> cart_list = new List<_cf4_._cf8_>();
        /// <summary>
        /// Cap on rows per search; GetRows stops after max_items + 1 accepted items.
        /// </summary>
        private int max_search_items = 100000;
        /// <summary>
        /// Spelling matcher queried with the word file in sem_name during fuzzy searches; disposed
        /// when the form closes.
        /// </summary>
        private SmartSpellDict smart_spell = new SmartSpellDict();

        /// <summary>
        /// Searches the list of database _quaterex_nr, keeps the search context, and wires the four
        /// background workers. Any exception in the setup is swallowed, but mainform and options
        /// are still assigned after the try block.
        /// </summary>
        public _c26_(_cf4_._cf7_[] dkis, int _quaterex_nr, string sym_name, int _connector_size,
                        string part_nr, string _pneumatic_connector, IGetSelectictedItemsEx sender,
                        string _lang, Form1 _mainform)
        {
            this.InitializeComponent();
            GalriVia._c81_._fdd0_(this);
            GalriVia._c81_._fdd0_(contextMenuStrip1.Items);
            GalriVia._c81_._fdd0_(contextMenuStripBack.Items);

            this.dkis = dkis;
            // The dialog searches the list of database _quaterex_nr, while current_quaterex stays 0. It is
            // current_quaterex that keys the spell-file slot and the combo entry.
            this.list = dkis[_quaterex_nr].list;
            this.current_quaterex = 0;
            try
            {
                // The symbol name may be swapped for its paired number when the name is missing
                // from the list's _fc15_ values.
                this.sym_name = CheckAlternativeArtNr(sym_name, this.list);
                this.part_nr = part_nr;
                this.pneumatic_connector = 0;
                this.connector_size = _connector_size;
                try
                {
                    // Only the exact names below set a pin count; anything else leaves 0, which
                    // only the two configured-symbol checks use.
                    if (_pneumatic_connector != null)
                    {
                        if (_pneumatic_connector == "Pneu.DirectionalValve.TwoPins")
                            this.pneumatic_connector = 2;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.ThreePins")
                            this.pneumatic_connector = 3;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.FourPins")
                            this.pneumatic_connector = 4;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.FivePins")
                            this.pneumatic_connector = 5;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.SixPins")
                            this.pneumatic_connector = 6;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.SevenPins")
                            this.pneumatic_connector = 7;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.EightPins")
                            this.pneumatic_connector = 8;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.NinePins")
                            this.pneumatic_connector = 9;
                        else if (_pneumatic_connector == "Pneu.DirectionalValve.TenPins")
                            this.pneumatic_connector = 10;
                    }
                }
                catch
                {
                    this.pneumatic_connector = 0;
                }
                this.sender = sender;
                this.lang = _lang;
                // Both arrays are sized by database count so they can be indexed by database
                // number.
                this.sem_name = new string[dkis.Length];
                this.sem_to_del = new bool[dkis.Length];
                // Search worker: supports cancel, reports progress to the progress bar, and hands
                // its rows to bgw_RunWorkerCompleted.
                bgWorker = new BackgroundWorker();
                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.DoWork += new DoWorkEventHandler(bgw_DoWork);
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
                bgWorker.WorkerReportsProgress = true;
                bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
                // use another BackgroundWorker to search spell-path.
                bgWorkerSearchSpell = new BackgroundWorker();
                bgWorkerSearchSpell.WorkerSupportsCancellation = true;
                bgWorkerSearchSpell.DoWork += new DoWorkEventHandler(bgWorkerSearchSpell_DoWork);
                bgWorkerSearchSpell.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSearchSpell_RunWorkerCompleted);
                // use another to load the databases that are not loaded yet.
                bgWorkerLoadDb = new BackgroundWorker();
                bgWorkerLoadDb.WorkerSupportsCancellation = true;
                bgWorkerLoadDb.DoWork += new DoWorkEventHandler(bgWorkerLoadDb_DoWork);
                bgWorkerLoadDb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerLoadDb_RunWorkerCompleted);
                // use another to load the image database.
                bgWorkerImageDb = new BackgroundWorker();
                // The photo load cannot be cancelled; its result is simply ignored if the form has
                // gone.
                bgWorkerImageDb.WorkerSupportsCancellation = false;
                bgWorkerImageDb.DoWork += new DoWorkEventHandler(bgWorkerImageDb_DoWork);
                bgWorkerImageDb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerImageDb_RunWorkerCompleted);
            }
            catch
            {
            }

            mainform = _mainform;
            // Taken outside the try so the saved layout and search settings are available even if
            // worker setup failed.
            options = mainform._fa5f_;

            GC.Collect();
        }

        /// <summary>
        /// Forwards search progress from bgWorker to the progress bar on the UI thread.
        /// </summary>
        private void bgw_ProgressChanged(object user_state, ProgressChangedEventArgs e)
        {
            SetLoadProgressBarValue(e.ProgressPercentage);
        }

        /// <summary>
        /// Clamps to the bar's range, shows the bar at 0 and hides it at 100, so one call at each
        /// end frames a search.
        /// </summary>
        private void SetLoadProgressBarValue(int percent)
        {
            try
            {
                // Out-of-range values would throw on Value, so they are clamped first.
                if (percent < progressBarWorking.Minimum)
                    percent = progressBarWorking.Minimum;
                if (percent > progressBarWorking.Maximum)
                    percent = progressBarWorking.Maximum;
                progressBarWorking.Value = percent;
                if (percent == 0)
                    progressBarWorking.Show();

                progressBarWorking.Refresh();
                progressBarWorking.Update();
                // Reaching 100 hides the bar again; values between only move it.
                if (percent == 100)
                    progressBarWorking.Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the dialog: chooses the mode, restores layout, creates columns and checklist,
        /// runs the first search synchronously with a wait box, then starts the photo load. The
        /// order matters because GetRows reads the checklist, so FillChecklist must run before it.
        /// </summary>
        private void Form31_3_Load(object sender, EventArgs e)
        {
            // With no list there is nothing to show; the form stays empty.
            if (list == null)
                return;
            try
            {
                // Single-pick mode: the cart grid and its button are hidden and the result grid
                // takes over their height; the count label moves down by the same amount.
                if (sym_name != null)
                {
                    dataGridView2.Hide();
                    buttonOne.Hide();
                    dataGridView1.Size += new Size(0, dataGridView2.Height);
                    labelCount.Location = new Point(labelCount.Location.X, labelCount.Location.Y + dataGridView2.Height);
                    buttonRemove.Visible = false;
                    dataGridView1.MultiSelect = false;
                }
                else
                {
                    // Cart mode: OK and Remove stay off until the cart grid has rows (see
                    // dataGridView2_RowsAdded and SelectionChanged).
                    ButtonOK.Enabled = false;
                    buttonRemove.Enabled = false;
                }

                // The combo only shows the first database and cannot be changed by the user.
                comboBoxQUATEREX.Enabled = false;
                comboBoxQUATEREX.Items.Add(dkis[0]);
                comboBoxQUATEREX.SelectedIndex = current_quaterex;

                // Margins are measured before the saved size is applied, so Resize works from the
                // designer layout.
                minSizeGridView = Size - dataGridView1.Size;
                minSizeSearchDataGridView = Size - dataGridView2.Size;

                Point pp = this.Location;
                int px = pp.X;
                int py = pp.Y;
                Size s = this.Size;
                int sx = s.Width;
                int sy = s.Height;
                // Each saved coordinate is used only when it is above -65535; at -65535 or below
                // the current value is kept, for example a saved X of -65535 keeps the designer
                // position.
                bool is_maximized = options._fa09_;

                if (options._fa07_.X > -65535)
                    px = options._fa07_.X;
                if (options._fa07_.Y > -65535)
                    py = options._fa07_.Y;
                if (options._fa08_.Width > -65535)
                    sx = options._fa08_.Width;
                if (options._fa08_.Height > -65535)
                    sy = options._fa08_.Height;

                Size = new Size(sx, sy);
                Location = new Point(px, py);

                if (is_maximized)
                    WindowState = FormWindowState.Maximized;

                if (part_nr != null)
                    textBoxName.Text = part_nr;

                // The wait box receives GetRows progress below and is closed by buttonWorking_Off
                // at the end of this method.
                wait_dialog = new _ce5_(_c81_._f14bb_("~TitleWaitWhileLoading"));
                if (wait_dialog != null)
                {
                    wait_dialog.Show(this);
                    wait_dialog.SetValue(0);
                }

                // Both grids get columns from the full list; the cart grid also gets the amount
                // column first.
                FillColumns(dataGridView1, list);
                FillColumns(dataGridView2, list);
                progressBarWorking.Hide();

                // Cart amounts live on the items, so every item starts at zero for this dialog.
                foreach (_cf4_._cf8_ item in list)
                    item.count = 0;

                checkBoxFuzzySearch.Checked = options._fa06_;

                // Without a symbol name the symbol-only option is meaningless, so it is hidden and
                // the checklist grows into its space. Ticking it otherwise fires UpdateList, which
                // returns at once because form_visible is still false.
                if (sym_name == null || sym_name.Length < 1)
                {
                    checkBoxSearchSymOnly.Visible = false;
                    checkedListBoxAttribs.Height += checkBoxSearchSymOnly.Height;
                }
                else
                    checkBoxSearchSymOnly.Checked = true;

                // On a multi-core machine the spelling file is built in the background; on one
                // core it is built here before the first search.
                if (Environment.ProcessorCount > 1)
                    bgWorkerSearchSpell.RunWorkerAsync();
                else
                    sem_name[current_quaterex] = SearchSpell(current_quaterex);

                FillChecklist();

                dataGridView1.SuspendLayout();
                DataGridViewRow selected_row;
                // Runs on the UI thread with the wait box as progress sink; an empty text box
                // yields an empty word list, so no text filter applies and all items that pass the
                // symbol filters are shown.
                DataGridViewRow[] r = GetRows(null, textBoxName.Text, list, false, max_search_items, new SetProgressBarValueDelegate(wait_dialog.SetValue), out selected_row);
                labelCount.Text = r.Length.ToString();
                // Blocks the column layout handlers while rows are replaced.
                in_setup = true;
                dataGridView1.Rows.Clear();
                if (r.Length > 0)
                    dataGridView1.Rows.AddRange(r);

                // A row whose part number equals part_nr becomes the only selection.
                if (selected_row != null)
                {
                    dataGridView1.ClearSelection();
                    selected_row.Selected = true;
                }
                dataGridView1.ResumeLayout();
                in_setup = false;

                SetButtonUpdate();

                if (wait_dialog != null)
                    wait_dialog.SetValue(100);

                // From here on text and option changes start background searches.
                form_visible = true;
                labelWait.Visible = false;

                // Photo data loads after the lists are shown so the dialog appears first.
                bgWorkerImageDb.RunWorkerAsync(Path.Combine(_c81_._f1151_, "img.db"));
            }
            catch
            {
            }
            // The wait box goes once the lists are filled (under Mono, Activated does not come).
            buttonWorking_Off(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lists one checkbox per result-grid column except the info column, ticked when its id is
        /// in the saved set options._fa0f_. in_setup keeps checklist_ItemCheck from writing these
        /// initial states back to options.
        /// </summary>
        private void FillChecklist()
        {
            in_setup = true;

            checkedListBoxAttribs.Items.Clear();

            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                string id = (string)col.Tag;
                if (id != "~InfoCol")
                {
                    string text = _c81_._f14bd_(id, lang);
                    // MyItem shows the localized text but keeps the column id that GetRows uses to
                    // choose search fields.
                    checkedListBoxAttribs.Items.Add(new MyItem(id, text), options._fa0f_.Contains(id));
                }
            }

            in_setup = false;
        }

        /// <summary>
        /// Reads the photo file named in the argument; on failure the result is null and GetPhoto
        /// keeps returning null.
        /// </summary>
        private void bgWorkerImageDb_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string file_name = (string)e.Argument;
                e.Result = _cf4_._f1e5f_(file_name, null);
            }
            catch
            {
                e.Result = null;
            }
        }

        /// <summary>
        /// Stores the bytes and redraws the picture if photos are switched on, so a photo replaces
        /// the symbol once the data exists.
        /// </summary>
        private void bgWorkerImageDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled && e.Result != null)
                    image_db = (byte[])e.Result;
                if (checkBoxFillSymPhotos.Checked)
                    SetButtonUpdate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads only the first database whose list is still null and returns its index with the
        /// loaded list; when none is missing the result stays null.
        /// </summary>
        private void bgWorkerLoadDb_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = null;
            for (int idx = 0; idx < dkis.Length; idx++)
            {
                if (dkis[idx].list == null)
                {
                    // The worker is passed to the loader so it can see cancellation.
                    e.Result = new object[] { idx, new _cf4_(null)._f1fb1_(dkis[idx].file_name, false, false, bgWorkerLoadDb) };
                    if (e.Cancel)
                        e.Result = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the loaded list and restarts the worker, which then looks for the next missing
        /// database; the chain ends when a run returns null or is cancelled.
        /// </summary>
        private void bgWorkerLoadDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Result != null)
            {
                try
                {
                    object[] result = (object[])e.Result;
                    int idx = (int)result[0];
                    // Skipped if the list was filled meanwhile, so an existing list is never
                    // replaced.
                    if (dkis[idx].list == null)
                        dkis[idx].list = (List<_cf4_._cf8_>)result[1];
                }
                catch
                {
                }
                bgWorkerLoadDb.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds or finds the spelling file on the worker thread; if cancelled, the file path in
        /// the result is deleted.
        /// </summary>
        private void bgWorkerSearchSpell_DoWork(object sender, DoWorkEventArgs e)
        {
            // The returned path becomes sem_name[current_quaterex] in the completion handler.
            e.Result = SearchSpell(current_quaterex);
            if (e.Cancel)
            {
                try
                {
                    File.Delete((string)e.Result);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the path of the spelling word file for the given database number and language
        /// setting options._f9d4_. An existing file in the _c81_._f1151_ folder is used as is;
        /// otherwise a temp file is written from the list and flagged for deletion.
        /// </summary>
        private string SearchSpell(int quaterex_nr)
        {
            string file_name = Path.Combine(_c81_._f1151_, "pspell_" + quaterex_nr.ToString() + "_" + options._f9d4_ + ".txt");
            // Only when no prepared file exists is a word list built from the items.
            if (!File.Exists(file_name))
            {
                // Marks the temp file for deletion when the form closes.
                sem_to_del[current_quaterex] = true;
                // Capacity guesses about ten words per item; keys are the distinct upper-cased
                // words and the values are unused.
                Hashtable words = new Hashtable(list.Count * 10);
                foreach (_cf4_._cf8_ item in list)
                {
                    AddWords(words, item.type);
                    AddWords(words, item._fc2c_);
                    AddWords(words, item._fc2d_);
                }
                string[] word_array = new string[words.Keys.Count];
                words.Keys.CopyTo(word_array, 0);
                // A fresh temp file, one word per line, in the system default encoding.
                file_name = Path.GetTempFileName();
                File.WriteAllLines(file_name, word_array, Encoding.Default);
            }
            return file_name;
        }

        /// <summary>
        /// Maps column ids to column positions, in a fixed order, keeping only attributes that at
        /// least one item fills. Example: for an empty cart only the amount column at position 0 is
        /// returned, since Exists on an empty list is false for all others.
        /// </summary>
        private Dictionary<string, int> GetUsedAttributes(List<_cf4_._cf8_> list, bool is_cart)
        {
            Dictionary<string, int> attribs = new Dictionary<string, int>();
            int idx = 0;
            // The cart grid always starts with the editable amount column at position 0.
            if (is_cart)
                attribs["~QUATEREXAmountOfItems"] = idx++;

            AddUsedAttribute(attribs, ref idx, _cd0_._f1ab3_, list, item => !string.IsNullOrEmpty(item._f1ed6_));
            AddUsedAttribute(attribs, ref idx, _cd0_._f1ab4_, list, item => item._f75c_ != null);
            AddUsedAttribute(attribs, ref idx, _cd0_._f1ab2_, list, item => !string.IsNullOrEmpty(item.sym));
            // The price column also requires the price option to be on and at least one price
            // above zero.
            AddUsedAttribute(attribs, ref idx, _cd0_._f1ac3_, list, item => options._f9d7_ && item._f1edf_ > 0.0);
            AddUsedAttribute(attribs, ref idx, _cd0_._f1ab5_, list, item => !string.IsNullOrEmpty(item.type));
            AddUsedAttribute(attribs, ref idx, _cd0_._f1abd_, list, item => !string.IsNullOrEmpty(item._fc24_));
            AddUsedAttribute(attribs, ref idx, _cd0_._f1aba_, list, item => !string.IsNullOrEmpty(item._fc2c_));
            AddUsedAttribute(attribs, ref idx, _cd0_._f1abb_, list, item => !string.IsNullOrEmpty(item._fc2d_));
            AddUsedAttribute(attribs, ref idx, _cd0_._f1abc_, list, item => !string.IsNullOrEmpty(item._fc2e_));
            AddUsedAttribute(attribs, ref idx, "~InfoCol", list, item => !string.IsNullOrEmpty(item.info_id_s));

            // User attributes follow in order of first appearance, and only when some item gives
            // them a non-empty value.
            foreach (_cf4_._cf8_ item in list)
            {
                if (item.user_attribs != null)
                {
                    foreach (string[] attrib_value in item.user_attribs)
                    {
                        if (!string.IsNullOrEmpty(attrib_value[1]))
                        {
                            string key = attrib_value[0];
                            // A key already used by a fixed column or an earlier item is not added
                            // twice.
                            if (!string.IsNullOrEmpty(key) && !attribs.ContainsKey(key))
                                attribs.Add(key, idx++);
                        }
                    }
                }
            }
            return attribs;
        }

        /// <summary>
        /// Gives key the next position only if it is new and at least one item satisfies is_used.
        /// </summary>
        private static void AddUsedAttribute(Dictionary<string, int> attribs, ref int idx, string key, List<_cf4_._cf8_> list, Predicate<_cf4_._cf8_> is_used)
        {
            if (!attribs.ContainsKey(key) && list.Exists(is_used))
                attribs[key] = idx++;
        }

        /// <summary>
        /// Rebuilds all columns of a grid from the attributes used in list, then applies the saved
        /// widths and display order for that grid.
        /// </summary>
        private void FillColumns(DataGridView grid_view, List<_cf4_._cf8_> list)
        {
            // Setting Width and DisplayIndex fires the layout handlers; in_setup stops them from
            // overwriting the saved layout while it is being applied.
            in_setup = true;
            try
            {
                grid_view.Columns.Clear();
                // The cart grid is detected by reference and gets the amount column.
                Dictionary<string, int> attribs = GetUsedAttributes(list, grid_view == dataGridView2);
                DataGridViewColumn[] columns = new DataGridViewColumn[attribs.Count];
                foreach (string key in attribs.Keys)
                {
                    DataGridViewColumn col = new DataGridViewTextBoxColumn();
                    col.Tag = key;
                    if (key == "~InfoCol")
                        col.HeaderText = " ";
                    else
                        col.HeaderText = _c81_._f14bd_(key, lang);
                    // Columns are placed by their position from GetUsedAttributes, not by
                    // dictionary order.
                    columns[attribs[key]] = col;
                }
                grid_view.Columns.AddRange(columns);

                // Result grid and cart grid each keep their own saved widths and column order.
                Hashtable widths = options._fa0b_;
                Hashtable permut = options._fa0c_;
                if (grid_view == dataGridView2)
                {
                    widths = options._fa0d_;
                    permut = options._fa0e_;
                }
                for (int idx = 0; idx < grid_view.Columns.Count; idx++)
                {
                    // Every column is read-only and shaded except column 0 of the cart grid, the
                    // amount the user edits.
                    if (idx > 0 || grid_view == dataGridView1)
                    {
                        grid_view.Columns[idx].DefaultCellStyle.BackColor = SystemColors.ControlLight;
                        grid_view.Columns[idx].ReadOnly = true;
                    }
                    try
                    {
                        string tag = (string)grid_view.Columns[idx].Tag;
                        if (widths.ContainsKey(tag))
                            grid_view.Columns[idx].Width = (int)widths[tag];
                        if (permut.ContainsKey(tag))
                        {
                            int display_index = (int)permut[tag];
                            // A saved position beyond the current column count is ignored; each
                            // column has its own try so one bad entry affects only that column.
                            if (display_index < grid_view.Columns.Count)
                                grid_view.Columns[idx].DisplayIndex = display_index;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            in_setup = false;
        }

        /// <summary>
        /// Adds each word of text longer than two characters, upper-cased, and also its '-' and '/'
        /// pieces longer than two. Example: "AB-1234/XY" adds "AB-1234/XY" and "1234"; "AB" and
        /// "XY" are too short.
        /// </summary>
        private static void AddWords(Hashtable words, string text)
        {
            if (text == null)
                return;
            foreach (string word in text.Split(_delimitersPrice))
            {
                string upper = word.ToUpperInvariant();
                // Pieces are split only from words not seen before, since a known word has already
                // contributed its pieces.
                if (upper.Length > 2 && !words.ContainsKey(upper))
                {
                    words.Add(upper, 0);
                    foreach (string part in upper.Split(_splitter2))
                    {
                        if (part.Length > 2 && !words.ContainsKey(part))
                            words.Add(part, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Scores how well b fits a (or the alternative a_alt): the length difference when a
        /// contains b (fuzzy) or starts with b, else worse_match. Example: a "VALVE-12" and b
        /// "VALVE" starts with it, giving 3.
        /// </summary>
        private int MatchText(string a, string a_alt, string b, bool contains)
        {
            try
            {
                if (a == null || a.Length < 1)
                    return worse_match;
                // A match on the main value wins; the alternative is tried only when the main one
                // fails.
                if (contains ? a.Contains(b) : a.StartsWith(b))
                    return Math.Abs(a.Length - b.Length);
                // Any exception, such as a null b, falls through to worse_match.
                if (a_alt != null && (contains ? a_alt.Contains(b) : a_alt.StartsWith(b)))
                    return Math.Abs(a_alt.Length - b.Length);
            }
            catch
            {
            }
            return worse_match;
        }

        /// <summary>
        /// Scores one word group against an item as the best (lowest) MatchText result over the
        /// ticked attributes. Most fields are compared only with words[0], the typed word; the two
        /// text fields below also try every spelling alternative with contains.
        /// </summary>
        private int ContainsText(string[] words, _cf4_._cf8_ item, Dictionary<string, bool> search_attribs, bool fuzzy_search)
        {
            int best = worse_match;
            try
            {
                // search_attribs holds the ids ticked in the checklist; unticked attributes are
                // never compared.
                if (search_attribs.ContainsKey(_cd0_._f1ab3_))
                    best = Math.Min(best, MatchText(item._f1ed8_, item._f1eda_, words[0], fuzzy_search));
                if (search_attribs.ContainsKey(_cd0_._f1ab4_) && item._f75c_ != null)
                {
                    foreach (_cf4_._cf8_._cf9_ grp in item._f75c_)
                        best = Math.Min(best, MatchText(grp._f1ed4_, null, words[0], fuzzy_search));
                }
                if (search_attribs.ContainsKey(_cd0_._f1ab2_))
                    best = Math.Min(best, MatchText(item._fc15_, item._f1ede_, words[0], fuzzy_search));
                // Prices are compared as the same formatted text shown in the price column.
                if (options._f9d7_ && search_attribs.ContainsKey(_cd0_._f1ac3_))
                    best = Math.Min(best, MatchText(_cd3_.Price(item._f1edf_, _c81_._f14bd_("~QUATEREXOnRequest", options._f9d4_)), null, words[0], fuzzy_search));
                if (search_attribs.ContainsKey(_cd0_._f1ab5_))
                    best = Math.Min(best, MatchText(item._f1ee8_, item._f1eea_, words[0], fuzzy_search));
                if (search_attribs.ContainsKey(_cd0_._f1abd_))
                    best = Math.Min(best, MatchText(item._fc24_ == null ? null : item._fc24_.ToUpperInvariant(), null, words[0], fuzzy_search));
                if (search_attribs.ContainsKey(_cd0_._f1abc_))
                    best = Math.Min(best, MatchText(item._fc2e_, null, words[0], fuzzy_search));
                // For these two fields every alternative is tried and matched anywhere, regardless
                // of the fuzzy setting.
                foreach (string word in words)
                {
                    if (search_attribs.ContainsKey(_cd0_._f1aba_))
                        best = Math.Min(best, MatchText(item._f1ef0_, item._f1ef2_, word, true));
                    if (search_attribs.ContainsKey(_cd0_._f1abb_))
                        best = Math.Min(best, MatchText(item._f1ef5_, item._f1ef7_, word, true));
                }
            }
            catch
            {
            }
            return best;
        }

        /// <summary>
        /// All groups must match; the score is the sum of each group's score capped at 10. Example:
        /// groups scoring 3 and 25 give 3 + 10 = 13, and an empty list or any failing or empty
        /// group gives worse_match.
        /// </summary>
        private int ContainsText(List<string[]> search_word_list, _cf4_._cf8_ item, Dictionary<string, bool> search_attribs, bool fuzzy_search)
        {
            try
            {
                if (search_word_list.Count > 0)
                {
                    int sum = 0;
                    foreach (string[] words in search_word_list)
                    {
                        if (words.Length > 0)
                        {
                            int match = ContainsText(words, item, search_attribs, fuzzy_search);
                            // Returning at the first miss saves checking the remaining groups.
                            if (match >= worse_match)
                                return worse_match;
                            // The cap keeps one loose match from outweighing the others in the
                            // ranking.
                            sum += Math.Min(10, match);
                        }
                        else
                            return worse_match;
                    }
                    return sum;
                }
            }
            catch
            {
            }
            return worse_match;
        }

        /// <summary>
        /// Worker body for a text search; it returns the rows, or marks the run cancelled so
        /// bgw_RunWorkerCompleted restarts it.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = null;

            BackgroundWorker worker = sender as BackgroundWorker;
            SearchArgs search_args = (SearchArgs)e.Argument;
            string text = search_args.text;
            int max_items = max_search_items;

            DataGridViewRow selected_row;
            // Progress goes through ReportProgress so the bar is updated on the UI thread.
            DataGridViewRow[] r = GetRows(worker, text, list, false, max_items, new SetProgressBarValueDelegate(worker.ReportProgress), out selected_row);
            // Rows of a cancelled run are dropped.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            else
                e.Result = r;
        }

        /// <summary>
        /// Fills res_list with the first items that pass the symbol filters, no text filter. With
        /// max_items 2 the counter check stops at the fourth accepted item, so at most three items
        /// are returned.
        /// </summary>
        public void ShowPhoto(string s_name, string lang_id)
        {
            try
            {
                res_list.Clear();

                DataGridViewRow selected_row;
                // No progress sink and no worker; a failure clears res_list.
                DataGridViewRow[] r = GetRows(null, null, list, false, 2, null, out selected_row);
                if (r.Length > 0)
                {
                    foreach (DataGridViewRow r2 in r)
                        res_list.Add((_cf4_._cf8_)r2.Tag);
                }
            }
            catch
            {
                res_list.Clear();
            }
        }

        /// <summary>
        /// True when sym_name is "CONFCYL" in any case and the item's symbol has a specification
        /// whose _f17ac_ starts with "cylinder" and whose _f1a10_ equals the pin count.
        /// </summary>
        private bool IsSProductDispExtraSymValidForCurrPart(string sym_name, string sym, int pneu_cons)
        {
            try
            {
                if (sym_name != null && sym_name.ToUpper() == "CONFCYL" && !string.IsNullOrEmpty(sym) && _c81_.SymbolSpecification != null && _c81_.SymbolSpecification.ContainsKey(sym))
                {
                    _ccd_ symspec = _c81_.SymbolSpecification[sym];
                    // The symbol must be present in _c81_.SymbolSpecification; otherwise the item
                    // is not accepted by this rule.
                    if (symspec._f17ac_ != null && symspec._f17ac_.StartsWith("cylinder") && symspec._f1a10_ == pneu_cons)
                        return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// True when sym_name is "CONFDV" in any case and the item's symbol specification names a
        /// valve, has the pin count, and fits the connector size.
        /// </summary>
        private bool IsSProductDispExtraSymCatCatValid(string sym_name, string sym, int pneu_cons, int connector_size)
        {
            try
            {
                if (sym_name != null && sym_name.ToUpper() == "CONFDV" && !string.IsNullOrEmpty(sym) && _c81_.SymbolSpecification != null && _c81_.SymbolSpecification.ContainsKey(sym))
                {
                    _ccd_ symspec = _c81_.SymbolSpecification[sym];
                    // && binds tighter than ||: either _f17ac_ ends with "-valve" or the
                    // designation is "Q". The size test then needs connector_size negative or
                    // equal to _f1a10_ plus _f1a11_; for example 5 and 2 accept a size of 7.
                    if (symspec._f17ac_ != null && symspec._f17ac_.EndsWith("-valve") || symspec.designation != null && symspec.designation == "Q")
                        if (symspec._f1a10_ == pneu_cons)
                            if (connector_size < 0 || (connector_size == (symspec._f1a10_ + symspec._f1a11_)))
                                return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Filters list and builds one grid row per accepted item. The steps are: collect ticked
        /// attributes, split the text into word groups with optional spelling alternatives, apply
        /// the symbol and _f1efc_ filters, score the text, build the cells, then sort by score when
        /// there is text. It returns null on cancellation or error; bgw may be null for synchronous
        /// calls.
        /// </summary>
        private DataGridViewRow[] GetRows(BackgroundWorker bgw, string text, List<_cf4_._cf8_> list, bool is_cart, int max_items, SetProgressBarValueDelegate value, out DataGridViewRow selected_row)
        {
            selected_row = null;

            try
            {
                Dictionary<string, int> used_attribs = GetUsedAttributes(list, is_cart);
                int count2pp = 0;
                // One row per item is preallocated; only the first count2pp are used.
                DataGridViewRow[] rows = new DataGridViewRow[list.Count];

                int i;
                for (i = 0; i < rows.Length; i++)
                    rows[i] = new DataGridViewRow();

                List<DataGridViewRow> row_list = new List<DataGridViewRow>(rows.Length);
                int count1 = checkedListBoxAttribs.Items.Count;
                Dictionary<string, bool> search_attribs = new Dictionary<string, bool>(count1);

                // The ticked checklist entries decide which attributes the text is matched
                // against.
                for (i = 0; i < count1; i++)
                {
                    if (checkedListBoxAttribs.GetItemChecked(i))
                    {
                        MyItem item = (MyItem)checkedListBoxAttribs.Items[i];
                        if (!search_attribs.ContainsKey(item.id))
                            search_attribs.Add(item.id, true);
                    }
                }
                List<string[]> search_word_list = new List<string[]>();
                List<string[]> search_word_list_2 = new List<string[]>();
                // Fuzzy search needs more than two characters; shorter text uses exact prefix
                // matching.
                bool fuzzy_search = checkBoxFuzzySearch.Checked && text != null && text.Length > 2;
                // With no text a single group {null} is added, but scoring is skipped below anyway
                // since text is null.
                if (text == null)
                    search_word_list.Add(new string[1]);
                else
                {
                    List<string> word_list = new List<string>();
                    text = text.Trim().ToUpperInvariant();
                    // Fuzzy mode splits the text into distinct words, each one a group that must
                    // match.
                    if (fuzzy_search)
                    {
                        string[] split_words = text.Split(new char[] { ' ', ';', ',', '\t', '-', '.', '/' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string s in split_words)
                        {
                            if (s.Length > 0 && !word_list.Contains(s))
                                word_list.Add(s);
                        }
                        // The whole text also forms its own group, tried first in the loop below
                        // before the per-word groups.
                        search_word_list_2.Add(new string[1] { text });
                    }
                    else
                        word_list.Add(text);

                    string[][] ss_res_list = null;
                    // Spelling alternatives need the word file built by SearchSpell; without it
                    // each group has only its own word.
                    if (sem_name[current_quaterex] != null)
                    {
                        if (fuzzy_search)
                            ss_res_list = smart_spell.SearchGet(sem_name[current_quaterex], word_list.ToArray(), 100, bgw);
                    }
                    int s_idx = 0;
                    foreach (string s in word_list)
                    {
                        if (s.Length > 0)
                        {
                            List<string> the_word_list = new List<string>();
                            the_word_list.Add(s);
                            // Each result array is aligned with word_list by s_idx; alternatives
                            // equal to the word are skipped.
                            if (ss_res_list != null && ss_res_list[s_idx] != null && ss_res_list[s_idx].Length > 0)
                            {
                                foreach (string p in ss_res_list[s_idx])
                                {
                                    // The first four characters of each spelling result are
                                    // stripped before use.
                                    string t = p.Substring(4);
                                    if (t != s)
                                        the_word_list.Add(t);
                                }
                            }
                            search_word_list.Add(the_word_list.ToArray());
                        }
                        // The index advances for every word so it stays aligned with the spelling
                        // results.
                        s_idx++;
                    }
                }

                try
                {
                    // Groups with fewer alternatives come first, so ContainsText tests them first.
                    search_word_list.Sort(new SWLComparer2());
                }
                catch
                {
                }
                int a = 0;
                // With the symbol-only option off, both symbol conditions below pass for every
                // item.
                bool symbol_match = !checkBoxSearchSymOnly.Checked;

                // The dictionary is copied to arrays once so the per-item cell loop does not
                // enumerate it.
                string[] key_list = new string[used_attribs.Count];
                int[] val_list = new int[used_attribs.Count];
                int ivv = 0;
                foreach (string key in used_attribs.Keys)
                {
                    key_list[ivv] = key;
                    val_list[ivv] = used_attribs[key];
                    ivv++;
                }

                // Reused for every row; each entry gets a new cell before AddRange, indexed by
                // column position.
                DataGridViewTextBoxCell[] cells = new DataGridViewTextBoxCell[used_attribs.Count];

                foreach (_cf4_._cf8_ ci in list)
                {
                    // Progress is reported every 100 items as a percentage. For 250 items the
                    // calls send 0, 40 and 80, and 100 at the end.
                    if (a++ % 100 == 0 && value != null)
                        value((a * 100) / (list.Count));

                    // An item passes when no symbol filter is set, its symbol equals sym_name,
                    // sym_name is "*" and it has a symbol, or one of the two configured-symbol
                    // rules accepts it. The next test also requires a symbol when both part_nr and
                    // sym_name are set, and the third requires _f1efc_ to be null or to contain
                    // options._fa3f_.
                    if
                    (
                       symbol_match || sym_name == null || sym_name.Length < 1 || sym_name == ci.sym ||
                       (
                          ci.sym != null && sym_name == "*" && ci.sym.Length > 0 ||
                          IsSProductDispExtraSymCatCatValid(sym_name, ci.sym, pneumatic_connector, connector_size) ||
                          IsSProductDispExtraSymValidForCurrPart(sym_name, ci.sym, pneumatic_connector)
                       )
                      )
                        if (symbol_match || part_nr == null || sym_name == null || sym_name.Length <= 0 || ci.sym != null && ci.sym.Length >= 1)
                            if (ci._f1efc_ == null || ci._f1efc_.Contains(options._fa3f_))
                            {
                                // Cancellation is checked only for items that passed the filters.
                                if (bgw != null && bgw.CancellationPending)
                                    break;

                                int count3 = 0;
                                if (text != null && text.Length >= 1)
                                {
                                    // The whole-text group is tried first; only if it fails are
                                    // the per-word groups scored; if both fail the item is
                                    // skipped.
                                    if ((count3 = ContainsText(search_word_list_2, ci, search_attribs, fuzzy_search)) >= worse_match)
                                        if ((count3 = ContainsText(search_word_list, ci, search_attribs, fuzzy_search)) >= worse_match)
                                            continue;
                                }

                                // Post-decrement: with max_items 100000 up to 100001 rows are
                                // taken.
                                if (max_items-- < 0)
                                    break;

                                // The score is stored on the item so ORComparer2 can sort; with no
                                // text it is 0.
                                ci._f1efb_ = count3;

                                DataGridViewRow row1 = rows[count2pp++];
                                row1.Tag = ci;

                                for (int idx = 0; idx < ivv; idx++)
                                {
                                    string key = key_list[idx];
                                    int ival = val_list[idx];
                                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                    // The cell lands at its column position, so cells[] matches
                                    // the grid's column order.
                                    cells[ival] = cell;
                                    if (key == "~QUATEREXAmountOfItems")
                                    {
                                        // if we are filling the cart, ref the cartridge otherwise the quaterex
                                        cell.Value = is_cart ? ci.count.ToString() : ci._f1ef8_.ToString();
                                    }
                                    else if (key == _cd0_._f1ab3_)
                                    {
                                        cell.Value = ci._f1ed6_;
                                    }
                                    else if (key == _cd0_._f1ab4_)
                                    {
                                        if (ci._f75c_ != null)
                                        {
                                            StringBuilder sb = new StringBuilder();
                                            foreach (_cf4_._cf8_._cf9_ grp in ci._f75c_)
                                            {
                                                if (sb.Length > 0) sb.Append("/");
                                                sb.Append(grp._f1ed4_);
                                            }
                                            cell.Value = sb.ToString();
                                        }
                                        else
                                        {
                                            cell.Value = "";
                                        }
                                    }
                                    else if (key == _cd0_._f1ab2_)
                                    {
                                        cell.Value = ci.sym;
                                    }
                                    else if (key == _cd0_._f1ac3_)
                                    {
                                        cell.Value = _cd3_.Price(ci._f1edf_, _c81_._f14bd_("~QUATEREXOnRequest", options._f9d4_));
                                    }
                                    else if (key == _cd0_._f1ab5_)
                                    {
                                        cell.Value = ci.type;
                                    }
                                    else if (key == _cd0_._f1abd_)
                                    {
                                        cell.Value = ci._fc24_;
                                    }
                                    else if (key == _cd0_._f1aba_)
                                    {
                                        cell.Value = ci._fc2c_;
                                    }
                                    else if (key == _cd0_._f1abb_)
                                    {
                                        cell.Value = ci._fc2d_;
                                    }
                                    else if (key == _cd0_._f1abc_)
                                    {
                                        cell.Value = ci._fc2e_;
                                    }
                                    else if (key == "~InfoCol")
                                    {
                                        cell.Value = ci.info_id_s;
                                        // Info cells take the item's own colors; the _cd2_._f1b04_
                                        // test against Color.Transparent decides whether a color
                                        // is applied.
                                        if (!_cd2_._f1b04_(ci.color_s, Color.Transparent))
                                            cell.Style.ForeColor = ci.color_s;
                                        if (!_cd2_._f1b04_(ci.bg_color_s, Color.Transparent))
                                            cell.Style.BackColor = ci.bg_color_s;
                                    }
                                    else if (ci.user_attribs != null)
                                    {
                                        // The first user attribute with this key supplies the
                                        // value; otherwise the cell stays empty.
                                        foreach (string[] attrib_value in ci.user_attribs)
                                        {
                                            if (attrib_value[0] == key)
                                            {
                                                cell.Value = attrib_value[1];
                                                break;
                                            }
                                        }
                                    }
                                }
                                row1.Cells.AddRange(cells);
                                if (!_cd2_._f1b04_(ci.color, Color.Transparent))
                                    row1.DefaultCellStyle.ForeColor = ci.color;
                                if (!_cd2_._f1b04_(ci.bg_color, Color.Transparent))
                                    row1.DefaultCellStyle.BackColor = ci.bg_color;

                                // The row of the part named in the constructor is reported back
                                // for selection.
                                if (part_nr != null && part_nr == ci._f1ed6_)
                                    selected_row = row1;

                                row_list.Add(row1);
                            }
                }
                // A cancelled search returns null, so partial rows never reach the grid.
                if (bgw == null || !bgw.CancellationPending)
                {
                    try
                    {
                        // Only text searches are sorted by score; otherwise list order is kept.
                        if (!string.IsNullOrEmpty(text))
                            row_list.Sort(new ORComparer2());
                    }
                    catch
                    {
                    }
                    DataGridViewRow[] ret_rows = row_list.ToArray();
                    if (value != null)
                        value(100);
                    return ret_rows;
                }
            }
            catch
            {
            }
            // Reached on error or cancellation; the progress sink is still closed at 100.
            if (value != null)
                value(100);
            return null;
        }

        /// <summary>
        /// Publishes the spelling file for later fuzzy searches; a cancelled run leaves null, so
        /// fuzzy search runs without alternatives.
        /// </summary>
        private void bgWorkerSearchSpell_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
                sem_name[current_quaterex] = (string)e.Result;
            else
                sem_name[current_quaterex] = null;
        }

        /// <summary>
        /// Handles the three outcomes of a search: restart, clear, or show the rows.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // UpdateList cancels a busy search instead of waiting, so a cancelled run is restarted
            // here with the text box's current text.
            if (e.Cancelled)
            {
                string text = textBoxName.Text.Length > 0 ? textBoxName.Text : null;
                SetLoadProgressBarValue(0);
                SearchArgs args = new SearchArgs();
                args.text = text;
                bgWorker.RunWorkerAsync(args);
            }
            else if (e.Error != null)
            {
                // A worker exception leaves the result grid empty.
                dataGridView1.Rows.Clear();
            }
            else
            {
                try
                {
                    if (e.Result != null)
                    {
                        DataGridViewRow[] r = (DataGridViewRow[])e.Result;
                        labelCount.Text = r.Length.ToString();
                        dataGridView1.SuspendLayout();
                        dataGridView1.Rows.Clear();
                        dataGridView1.Rows.AddRange(r);
                        // select first row if none is selected
                        if (r.Length > 0 && dataGridView1.SelectedRows.Count < 1)
                            r[0].Selected = true;
                        // The add button follows the selection; SetButtonUpdate redraws the
                        // picture for the current row.
                        buttonOne.Enabled = dataGridView1.SelectedRows.Count > 0;
                        dataGridView1.ResumeLayout();
                        SetButtonUpdate();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts a background search for the current text, or cancels the running one so its
        /// completed handler starts the new one.
        /// </summary>
        private void UpdateList()
        {
            if (!form_visible || in_setup)
                return;

            // Only one search runs at a time; the restart happens in bgw_RunWorkerCompleted.
            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
                return;
            }
            // The grid is emptied at once so stale rows are not shown while the search runs.
            dataGridView1.Rows.Clear();
            string text = textBoxName.Text.Length > 0 ? textBoxName.Text : null;
            SetLoadProgressBarValue(0);
            SearchArgs search_args;
            search_args.text = text;
            bgWorker.RunWorkerAsync(search_args);
        }

        /// <summary>
        /// Fills res_list for the caller and saves the search option and window placement to
        /// options. Errors leave res_list empty.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            res_list.Clear();

            try
            {
                // Single-pick mode: only the first selected row is used.
                if (sym_name != null)
                {
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        _cf4_._cf8_ ic = (_cf4_._cf8_)row.Tag;
                        // Items with a length range or more than one entry in _f75c_ first go
                        // through the detail dialog, which may return a modified clone.
                        if (ic._f1ee4_ > 0 || ic._f75c_ != null && ic._f75c_.Count > 1)
                        {
                            uint count_item = 1;
                            ic = AddDetailUserNeeds(ic, false, ref count_item, null);
                        }
                        res_list.Add(ic);
                        break;
                    }
                }
                else
                {
                    // Cart mode: every cart row is returned with its amount read again from column
                    // 0.
                    foreach (DataGridViewRow row in dataGridView2.Rows)
                    {
                        _cf4_._cf8_ ic = (_cf4_._cf8_)row.Tag;
                        try
                        {
                            // An empty or non-numeric amount gives 0.
                            ic.count = uint.Parse((string)row.Cells[0].Value);
                        }
                        catch
                        {
                            ic.count = 0;
                        }
                        // For items with _fc26_ set, the item is added once per unit, capped at
                        // 100 copies; other items are added once and carry their amount in count.
                        if (ic._fc26_)
                        {
                            if (ic.count > 100)
                                ic.count = 100;
                            for (int cnt = 0; cnt < ic.count; cnt++)
                                res_list.Add(ic);
                        }
                        else
                            res_list.Add(ic);
                    }
                }
            }
            catch
            {
                res_list.Clear();
            }

            // save dialog size
            if (options != null)
            {
                // Saved only through OK, so Cancel leaves the stored placement untouched.
                options._fa06_ = checkBoxFuzzySearch.Checked;
                options._fa09_ = WindowState == FormWindowState.Maximized;
                options._fa0a_ = WindowState == FormWindowState.Minimized;
                options._fa07_ = Location;
                options._fa08_ = Size;
            }
        }

        /// <summary>
        /// Shows DetailDialog for an item with a length range or detail choices and returns either
        /// the item or a clone carrying the user's length, detail and price. hdc_count passes the
        /// amount in and out; when list is given, the clone is added to it, or the item is removed
        /// from it when the amount ends as 0. On Cancel the original item and hdc_count come back
        /// unchanged.
        /// </summary>
        private _cf4_._cf8_ AddDetailUserNeeds(_cf4_._cf8_ item, bool show_amount, ref uint hdc_count, List<_cf4_._cf8_> list)
        {
            try
            {
                DetailDialog s_setup = new DetailDialog(item);
                // In single-pick mode the amount field is hidden; in cart mode it starts with the
                // proposed amount.
                if (!show_amount)
                {
                    s_setup.textBoxCount.Visible = s_setup.labelCount.Visible = false;
                }
                else
                    s_setup.textBoxCount.Text = hdc_count.ToString();
                // A positive maximum length means the part is cut to length; the dialog starts at
                // the minimum and shows the range with its unit.
                if (item._f1ee4_ > 0.0)
                {
                    s_setup.min_length = item._f1ee3_;
                    s_setup.max_length = item._f1ee4_;
                    s_setup.textBoxLength.Text = item._f1ee3_.ToString();
                    s_setup.labelLengthRange.Text = string.Format("{0}..{1} {2}", item._f1ee3_, item._f1ee4_, item._f1ee6_);
                    s_setup.labelLengthDesc.Text = _c81_._f14bd_(item._f1ee2_, lang);
                }
                else
                {
                    s_setup.textBoxLength.Visible = false;
                    s_setup.labelLengthRange.Visible = false;
                    s_setup.labelLengthDesc.Visible = false;
                }

                s_setup.labelPart.Text = item._f1ed6_;
                s_setup.labelType.Text = item.type;
                if (item._f1819_ != null)
                    s_setup.labelRefNo.Text = item._f1819_;

                if (s_setup.ShowDialog() == DialogResult.OK)
                {
                    // A length or a chosen detail changes the part, so a clone is edited and the
                    // catalog item stays as it was.
                    if (item._f1ee4_ > 0.0 || s_setup.users_item != null)
                    {
                        _cf4_._cf8_ item_clone = item.Clone();
                        item = item_clone;
                        // detail
                        if (s_setup.users_item != null)
                        {
                            // A chosen detail becomes the only entry of _f75c_ and supplies
                            // _f1819_.
                            item._f1819_ = s_setup.users_item._f1ed3_;
                            item._f75c_ = new ArrayList(1);
                            item._f75c_.Add(s_setup.users_item.Clone());
                        }
                        else
                        {
                            item._f75c_ = null;
                            // set type with the length
                            if (item._f1ee4_ > 0.0)
                            {
                                // The entered length is put into the type text after "- ", and up
                                // to four " -" pairs are closed up. Example: "DSN-25 - PPV" with
                                // length 100 becomes "DSN-25-100PPV".
                                string s = item.type.Replace("- ", "-" + s_setup.textBoxLength.Text);
                                s = s.Replace(" -", "-");
                                s = s.Replace(" -", "-");
                                s = s.Replace(" -", "-");
                                s = s.Replace(" -", "-");
                                item._f1819_ = s;
                            }
                        }
                        // price on detail
                        if (item._f1ee4_ > 0.0)
                        {
                            double Length = item._f1ee3_;
                            try
                            {
                                // Comma or dot both work as decimal mark; an unreadable length
                                // falls back to the minimum.
                                Length = double.Parse(s_setup.textBoxLength.Text.Replace(',', '.'), _nfi);
                            }
                            catch
                            {
                                Length = item._f1ee3_;
                            }
                            item._f1ee1_ = Length.ToString();
                            // Only parts with a price get the length surcharge: price +=
                            // round(_f1ee0_ / 1000 * length). Example: _f1ee0_ 250 and length 120
                            // add 30.
                            if (item._f1edf_ > 0.0)
                                item._f1edf_ += Math.Round(item._f1ee0_ / 1000.0 * Length);
                        }
                        // The clone starts at the step amount _f1ef8_; it is overwritten just
                        // below by the dialog amount.
                        item.count = item._f1ef8_;
                        if (list != null)
                            list.Add(item);
                    }
                    else if (item._f75c_ != null)
                    {
                        // Detail choices but none picked: the clone drops _f75c_ so it goes on as
                        // a plain part.
                        _cf4_._cf8_ item_clone = item.Clone();
                        item = item_clone;
                        item.count = item._f1ef8_;
                        item._f75c_ = null;
                    }

                    try
                    {
                        // An empty or invalid amount gives 0.
                        hdc_count = uint.Parse(s_setup.textBoxCount.Text);
                    }
                    catch
                    {
                        hdc_count = 0;
                    }
                    item.count = hdc_count;
                    // A zero amount takes the item back out of the given list.
                    if (hdc_count < 1 && list != null)
                        list.Remove(item);
                }
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// The add button accepts between 1 and 99 selected rows; the picture follows the current
        /// row.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            buttonOne.Enabled = dataGridView1.SelectedRows.Count > 0 && (dataGridView1.SelectedRows.Count < 100);
            SetButtonUpdate();
        }

        /// <summary>
        /// Finds a part's image in image_db and decodes it; null when the data is missing, the part
        /// is absent or reading fails. The blob begins with 2 skipped bytes and an Int32 giving
        /// where the index ends. Each index entry is a length-prefixed name, an Int32 offset and an
        /// Int32 length.
        /// </summary>
        private Bitmap GetPhoto(string part_no)
        {
            try
            {
                if (image_db == null)
                    return null;

                byte[] bytes = null;
                if (image_db != null)
                {
                    using (MemoryStream ms_in = new MemoryStream(image_db))
                    {
                        using (BinaryReader br_in = new BinaryReader(ms_in))
                        {
                            br_in.ReadBytes(2);
                            int length = br_in.ReadInt32();
                            while (ms_in.Position < length)
                            {
                                string s = br_in.ReadString();
                                int offset = br_in.ReadInt32();
                                int Length = br_in.ReadInt32();

                                // Entries match on the file name without extension, compared
                                // exactly with the part number.
                                if (Path.GetFileNameWithoutExtension(s) == part_no)
                                {
                                    // A matched entry with no data ends the search with no image.
                                    if (offset <= 0 || Length <= 0)
                                        break;

                                    ms_in.Position = offset;
                                    bytes = new byte[Length];
                                    // A short read means a truncated blob, so no image is
                                    // returned.
                                    if (ms_in.Read(bytes, 0, Length) != Length)
                                        return null;
                                    else
                                        break;
                                }
                            }
                        }
                        if (bytes != null)
                        {
                            using (MemoryStream ms = new MemoryStream(bytes))
                            {
                                Bitmap bmp = new Bitmap(ms);
                                return bmp;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Redraws the picture box for the current row of the result grid: the photo, scaled to
        /// fit, when photos are on and one exists, otherwise the symbol drawing from sender. No
        /// current row clears the picture.
        /// </summary>
        private void SetButtonUpdate()
        {
            if (sender != null)
            {
                // This Graphics is only passed to the symbol renderer and is disposed at the end.
                Graphics g = pictureBoxPhoto.CreateGraphics();
                try
                {
                    if (dataGridView1.CurrentRow != null)
                    {
                        _cf4_._cf8_ item = (_cf4_._cf8_)dataGridView1.CurrentRow.Tag;
                        bool photo_shown = false;
                        if (showSymbolPhoto)
                        {
                            try
                            {
                                Bitmap bmp_scaled = null;
                                using (Bitmap bmp = GetPhoto(item._f1ed6_))
                                {
                                    if (bmp != null)
                                    {
                                        int width = pictureBoxPhoto.ClientSize.Width;
                                        int height = pictureBoxPhoto.ClientSize.Height;
                                        float w = width;
                                        float h = height;
                                        // Scales to fit while keeping the aspect ratio. Example: a
                                        // 400x400 image in a 200x100 box gives 100x100, drawn 50
                                        // pixels from the left on a white background.
                                        if (bmp.Width / w > bmp.Height / h)
                                            h = bmp.Height * w / bmp.Width;
                                        else
                                            w = bmp.Width * h / bmp.Height;
                                        bmp_scaled = new Bitmap(width, height);
                                        using (Graphics gs = Graphics.FromImage(bmp_scaled))
                                        {
                                            gs.Clear(Color.White);
                                            gs.DrawImage(bmp, (width - w) / 2f, (height - h) / 2f, w, h);
                                        }
                                        pictureBoxPhoto.Image = bmp_scaled;
                                        photo_shown = true;
                                    }
                                }
                                // Without a scaled photo the symbol drawing is used instead.
                                if (bmp_scaled == null)
                                    photo_shown = false;
                            }
                            catch
                            {
                                photo_shown = false;
                            }
                        }
                        if (!photo_shown)
                        {
                            // The item's symbol name is handed to sender; when no symbol comes
                            // back the picture is cleared.
                            _c5f_ symbol = sender._f45a_(item.sym);
                            if (symbol != null)
                                pictureBoxPhoto.Image = symbol._f1116_(g, pictureBoxPhoto.ClientSize.Width, pictureBoxPhoto.ClientSize.Height, 0.0);
                            else
                                pictureBoxPhoto.Image = null;
                        }
                    }
                    else
                        pictureBoxPhoto.Image = null;
                }
                catch
                {
                }
                g.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking a data row adds it to the cart in cart mode, or accepts it and closes in
        /// single-pick mode; header clicks (row -1) are ignored.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (sym_name == null)
                buttonOne_Click(sender, e);
            else
            {
                // The result is set and res_list is filled before the form closes.
                this.DialogResult = DialogResult.OK;
                buttonOK_Click(sender, e);
                this.Close();
            }
        }

        /// <summary>
        /// The result grid keeps its load-time margins in both directions; the cart grid only
        /// follows the width. Nothing happens before the load event has measured the margins.
        /// </summary>
        private void Form31_3_Resize(object sender, EventArgs e)
        {
            if (this.minSizeGridView.Height > 0 && minSizeSearchDataGridView.Height > 0)
            {
                dataGridView1.Size = this.Size - this.minSizeGridView;
                dataGridView2.Size = new Size(this.Size.Width - this.minSizeSearchDataGridView.Width, dataGridView2.Size.Height);
            }
        }

        /// <summary>
        /// Cancels running workers and deletes the temp spelling files this dialog created.
        /// </summary>
        private void Form31_3_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bgWorker.IsBusy)
                bgWorker.CancelAsync();
            if (bgWorkerLoadDb.IsBusy)
                bgWorkerLoadDb.CancelAsync();
            // While the spell search still runs, its file is not yet known here, so deletion is
            // skipped; a cancelled spell worker deletes its own file.
            if (bgWorkerSearchSpell.IsBusy)
            {
                bgWorkerSearchSpell.CancelAsync();
                return;
            }
            // Only files flagged by SearchSpell are deleted; prepared spelling files stay.
            for (int idx = 0; idx < dkis.Length; idx++)
            {
                if (sem_to_del[idx] && sem_name[idx] != null)
                {
                    try
                    {
                        File.Delete(sem_name[idx]);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds the selected rows to the cart, then rebuilds the cart grid's columns and rows from
        /// cart_list.
        /// </summary>
        private void buttonOne_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    _cf4_._cf8_ list_item = (_cf4_._cf8_)row.Tag;
                    // A plain item not yet in the cart is added with its step amount _f1ef8_.
                    if (!cart_list.Contains(list_item) && list_item._f1ee4_ <= 0 && list_item._f75c_ == null)
                    {
                        list_item.count = list_item._f1ef8_;
                        cart_list.Add(list_item);
                    }
                    else
                    {
                        // Otherwise the detail dialog proposes the current amount plus one step.
                        // Example: a plain item already in the cart with count 2 and step 2
                        // proposes 4, and the dialog writes the new amount onto the same item.
                        uint count_item = list_item.count + list_item._f1ef8_;
                        _cf4_._cf8_ detail_item = AddDetailUserNeeds(list_item, true, ref count_item, cart_list);
                        // A clone from the dialog is added when it is new to the cart and has an
                        // amount above zero.
                        if (detail_item != list_item && !cart_list.Contains(detail_item) && count_item > 0)
                            cart_list.Add(detail_item);
                    }
                }
            }
            catch
            {
            }

            try
            {
                dataGridView2.SuspendLayout();

                // Columns are rebuilt because the cart's items may use other attributes than
                // before.
                FillColumns(dataGridView2, cart_list);
                // Blocks RowsRemoved from rebuilding the selection from the grid while the grid is
                // cleared and refilled (FillColumns has just lowered it).
                in_setup = true;

                DataGridViewRow selected_row;
                DataGridViewRow[] r = GetRows(null, null, cart_list, true, max_search_items, null, out selected_row);
                dataGridView2.Rows.Clear();
                dataGridView2.Rows.AddRange(r);

                dataGridView2.ResumeLayout();
            }
            catch
            {
            }

            in_setup = false;
        }

        /// <summary>
        /// When the user deletes cart rows, cart_list is rebuilt from the remaining rows with their
        /// amounts. Catalog items no longer in the cart get count 0.
        /// </summary>
        private void dataGridView2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                if (!in_setup)
                {
                    // The grid is the source of truth here; amounts are read again from column 0.
                    cart_list.Clear();
                    foreach (DataGridViewRow row in dataGridView2.Rows)
                    {
                        _cf4_._cf8_ ci_old = (_cf4_._cf8_)row.Tag;
                        try
                        {
                            ci_old.count = uint.Parse((string)row.Cells[0].Value);
                        }
                        catch
                        {
                            ci_old.count = 0;
                        }
                        cart_list.Add(ci_old);
                    }

                    foreach (_cf4_._cf8_ ci_in_list in list)
                        if (!cart_list.Contains(ci_in_list))
                            ci_in_list.count = 0;

                    // OK needs at least one cart row.
                    ButtonOK.Enabled = dataGridView2.Rows.Count > 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validates an edited cart amount: zero removes the row and the item, a positive number
        /// becomes the item's count, and text that does not parse as unsigned shows an error.
        /// </summary>
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            error = false;
            // negative count is very bad...
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                DataGridViewCell c = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
                try
                {
                    // An empty cell counts as 0; "-3" fails to parse and goes to the error branch.
                    uint u = c.Value == null ? 0 : uint.Parse(c.Value.ToString());
                    // Removing the row fires RowsRemoved, which rebuilds cart_list from the grid.
                    if (u < 1)
                    {
                        ((_cf4_._cf8_)((DataGridView)sender).Rows[e.RowIndex].Tag).count = 0;
                        cart_list.Remove((_cf4_._cf8_)((DataGridView)sender).Rows[e.RowIndex].Tag);
                        dataGridView2.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                        ((_cf4_._cf8_)((DataGridView)sender).Rows[e.RowIndex].Tag).count = u;
                    c.ErrorText = null;
                }
                catch
                {
                    // The cell keeps its text and shows the error mark; the item's count is left
                    // as it was.
                    c.ErrorText = "Error";
                    error = true;
                }
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Saves the ticked attributes to options._fa0f_ and searches again when there is text.
        /// Without text the ticked attributes do not change the results.
        /// </summary>
        private void checkedListBoxAttribs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (in_setup == false)
            {
                try
                {
                    MyItem item = (MyItem)checkedListBoxAttribs.Items[e.Index];
                    string id = item.id;
                    // The new state is in NewValue, since the list box has not changed the item
                    // yet.
                    if (e.NewValue == CheckState.Checked)
                    {
                        if (!options._fa0f_.Contains(id))
                            options._fa0f_.Add(id);
                    }
                    else if (options._fa0f_.Contains(id))
                        options._fa0f_.Remove(id);
                }
                catch
                {
                }

                if (textBoxName.Text != null && textBoxName.Text.Length > 0)
                    UpdateList();
            }
        }

        /// <summary>
        /// Fuzzy mode only changes text matching, so an empty search needs no refresh.
        /// </summary>
        private void checkBoxFuzzySearch_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxName.Text != null && textBoxName.Text.Length > 0)
                UpdateList();
        }

        /// <summary>
        /// Closes the wait box once; it is also the Activated handler, and later activations find
        /// it null and do nothing.
        /// </summary>
        private void buttonWorking_Off(object sender, EventArgs e)
        {
            try
            {
                if (wait_dialog != null)
                {
                    wait_dialog.Hide();
                    wait_dialog.Dispose();
                    wait_dialog = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sorts amount and part-number columns numerically, prices as numbers, and everything else
        /// as text. When parsing fails, Handled stays false and the grid's own comparison is used.
        /// </summary>
        private void MyOwnSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            string tag = (string)e.Column.Tag;
            // Both values must parse as integers; otherwise the default comparison applies.
            if (tag == "~QUATEREXAmountOfItems" || tag == _cd0_._f1ab3_)
            {
                try
                {
                    int v1, v2;
                    if (int.TryParse((string)e.CellValue1, out v1) && int.TryParse((string)e.CellValue2, out v2))
                    {
                        e.SortResult = v1 - v2;
                        e.Handled = true;
                    }
                }
                catch
                {
                }
            }
            else if (tag == _cd0_._f1ac3_)
            {
                try
                {
                    // A price containing letters, '/' or '*' counts as -1, so it sorts before
                    // every number.
                    char[] letters = "~abcdfghijklmnopqrstuvwxyzABCDFGHIJKLMNOPQRSTUVWXYZ/*".ToCharArray();
                    double p1 = -1.0;
                    double p2 = -1.0;
                    if (((string)e.CellValue1).IndexOfAny(letters) < 0)
                        p1 = double.Parse(((string)e.CellValue1).Replace(',', '.'), _nfi);
                    if (((string)e.CellValue2).IndexOfAny(letters) < 0)
                        p2 = double.Parse(((string)e.CellValue2).Replace(',', '.'), _nfi);
                    // The difference is taken in hundredths. Example: "12.50" against "12,40"
                    // gives 10, so the first sorts after the second.
                    e.SortResult = (int)Math.Round((p1 - p2) * 100.0);
                    e.Handled = true;
                }
                catch
                {
                }
            }
            else if (tag == _cd0_._f1abd_)
            {
                try
                {
                    // Works only when both cells hold boxed doubles; otherwise the cast throws and
                    // the default comparison is used.
                    e.SortResult = (int)((double)e.CellValue1 * 100.0 - (double)e.CellValue2 * 100.0);
                    e.Handled = true;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    string s1 = e.CellValue1 == null ? "" : e.CellValue1.ToString();
                    string s2 = e.CellValue2 == null ? "" : e.CellValue2.ToString();
                    // Null cells compare as empty strings.
                    e.SortResult = string.Compare(s1, s2);
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Also wired to ColumnWidthChanged: stores every column's width and display position of
        /// the result grid in options, replacing the previous set.
        /// </summary>
        private void dataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (in_setup == false)
            {
                try
                {
                    // A grid with a single column has no layout worth saving.
                    if (dataGridView1.ColumnCount > 1)
                    {
                        options._fa0b_.Clear();
                        options._fa0c_.Clear();
                        foreach (DataGridViewColumn col in dataGridView1.Columns)
                        {
                            options._fa0b_.Add((string)col.Tag, col.Width);
                            options._fa0c_.Add((string)col.Tag, col.DisplayIndex);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as the result-grid handler, but writes the cart grid's separate layout maps.
        /// </summary>
        private void dataGridView2_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (in_setup == false)
            {
                try
                {
                    if (dataGridView2.ColumnCount > 1)
                    {
                        options._fa0d_.Clear();
                        options._fa0e_.Clear();
                        foreach (DataGridViewColumn col in dataGridView2.Columns)
                        {
                            options._fa0d_.Add((string)col.Tag, col.Width);
                            options._fa0e_.Add((string)col.Tag, col.DisplayIndex);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes the selected cart rows, then rebuilds cart_list and resets the counts of items
        /// no longer in the cart.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Each removal also fires RowsRemoved, which does the same rebuild; the loop below
                // repeats it once at the end.
                foreach (DataGridViewRow row in dataGridView2.SelectedRows)
                    dataGridView2.Rows.Remove(row);
                if (in_setup == false)
                {
                    cart_list.Clear();
                    foreach (DataGridViewRow row in dataGridView2.Rows)
                    {
                        _cf4_._cf8_ ci_old = (_cf4_._cf8_)row.Tag;
                        try
                        {
                            ci_old.count = uint.Parse((string)row.Cells[0].Value);
                        }
                        catch
                        {
                            ci_old.count = 0;
                        }
                        cart_list.Add(ci_old);
                    }

                    foreach (_cf4_._cf8_ ci_in_list in list)
                        if (!cart_list.Contains(ci_in_list))
                            ci_in_list.count = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remove works only with a selected cart row.
        /// </summary>
        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            buttonRemove.Enabled = dataGridView2.SelectedRows.Count > 0;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            _c81_._f14b6_(this, "dialog-insert-quaterex-sym");
        }

        /// <summary>
        /// The first row added to the cart enables OK in cart mode.
        /// </summary>
        private void dataGridView2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ButtonOK.Enabled = dataGridView2.Rows.Count > 0;
        }

        /// <summary>
        /// The symbol filter changes which items qualify even without text, so the list is always
        /// searched again.
        /// </summary>
        private void checkBoxSearchSymOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Only cancels a running search; bgw_RunWorkerCompleted then restarts it. Nothing happens
        /// before load or while the spelling file is still being built.
        /// </summary>
        private void comboBoxQUATEREX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!form_visible || bgWorkerSearchSpell.IsBusy)
                return;
            if (bgWorker.IsBusy)
                bgWorker.CancelAsync();
        }

        /// <summary>
        /// Releases the spelling matcher used by fuzzy searches.
        /// </summary>
        private void Form31_3_FormClosed(object sender, FormClosedEventArgs e)
        {
            smart_spell.Dispose();
        }

        /// <summary>
        /// Returns the part number of the current row in the grid that opened the context menu, or
        /// null.
        /// </summary>
        private string ContextMenu1SourceControlTag(object sender)
        {
            try
            {
                DataGridView dgv;
                // Opening passes the strip itself; a menu click passes the item, whose owner is
                // the strip.
                if (sender is ContextMenuStrip)
                {
                    dgv = (DataGridView)((ContextMenuStrip)sender).SourceControl;
                }
                else
                {
                    dgv = (DataGridView)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                }
                DataGridViewRow row = dgv.CurrentRow;
                if (row != null && row.Tag != null && row.Tag is _cf4_._cf8_)
                {
                    _cf4_._cf8_ item = (_cf4_._cf8_)row.Tag;
                    if (!string.IsNullOrEmpty(item._f1ed6_))
                        return item._f1ed6_;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Opens a web page for the current row's part with the platform's default handler. In url,
        /// {0} takes the escaped language (empty when null) and {1} the escaped part number, in
        /// either order.
        /// </summary>
        private void ShowWebsite(object sender, string url)
        {
            try
            {
                string s = ContextMenu1SourceControlTag(sender);
                // Without a part number nothing is opened.
                if (!string.IsNullOrEmpty(s))
                    System.Diagnostics.Process.Start(string.Format(url, Uri.EscapeDataString(lang ?? ""), Uri.EscapeDataString(s)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the documents page for the part under the context menu.
        /// </summary>
        private void documentationIsoToolStripM1_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3WebDocuments.asp?lang={0}&part={1}");
        }

        private void documentationIsoToolStripM1Docs_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3WebDataSheet.asp?lang={0}&part={1}");
        }

        private void documentationIsoToolStripM1DocsLd_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3WebAccessories.asp?lang={0}&part={1}");
        }

        /// <summary>
        /// Same pattern for the CAD page, which takes the language in a differently named
        /// parameter.
        /// </summary>
        private void documentationIsoToolStripM1CAD_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3WebCAD.asp?xL={0}&part={1}&xU=USER_PLACEHOLDER&xP=PASSWORD_PLACEHOLDER");
        }

        private void documentationIsoToolStripM1Photo_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3PartImage.asp?lang={0}&part={1}&type=photo");
        }

        private void toolStripMenuItemSymbol_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3PartImage.asp?lang={0}&part={1}&type=symbol");
        }

        private void toolStripMenuItemLinedraw_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://catalog.example/xdki/QUATEREX3PartImage.asp?lang={0}&part={1}&type=linedraw");
        }

        /// <summary>
        /// Spare-parts page: the template lists the part before the language, which string.Format
        /// handles by index.
        /// </summary>
        private void toolStripMenuItemSpareParts_Click(object sender, EventArgs e)
        {
            ShowWebsite(sender, "http://spareparts.example/xQUATEREX/xQUATEREX.asp?xU=USER_PLACEHOLDER&xP=PASSWORD_PLACEHOLDER&xR=SPCMasterV1&SearchAdvanced=1&TypePlate_PartNo={1}&xL={0}");
        }

        /// <summary>
        /// The whole menu is disabled when the clicked grid has no current part number.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            contextMenuStrip1.Enabled = !string.IsNullOrEmpty(ContextMenu1SourceControlTag(sender));
        }

        private void Form31_3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns the photo preference on or off and redraws the current row at once.
        /// </summary>
        private void checkBoxFillSymPhotos_CheckedChanged(object sender, EventArgs e)
        {
            showSymbolPhoto = checkBoxFillSymPhotos.Checked;
            SetButtonUpdate();
        }

        /// <summary>
        /// Copy is offered only when the picture box shows an image.
        /// </summary>
        private void contextMenuStripBack_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                contextMenuStripBack.Enabled = pictureBoxPhoto.Image != null;
            }
            catch
            {
                contextMenuStripBack.Enabled = false;
            }
        }

        /// <summary>
        /// Puts the shown photo or symbol on the clipboard as an image.
        /// </summary>
        private void toolStripMenuItemCopyPhotoToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                if (pictureBoxPhoto.Image != null)
                {
                    DataObject data = new DataObject();
                    data.SetImage(pictureBoxPhoto.Image);
                    Clipboard.Clear();
                    // The second argument keeps the data on the clipboard after the application
                    // exits.
                    Clipboard.SetDataObject(data, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checklist entry: id is the column id used for search and for saving; text is what the
        /// list box shows.
        /// </summary>
        public class MyItem
        {
            public string id;
            public string text;

            public MyItem(string str, string _text)
            {
                id = str;
                text = _text;
            }

            /// <summary>
            /// CheckedListBox shows items through ToString, so the localized text is returned.
            /// </summary>
            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// Orders rows by the match score stored in _f1efb_, best (lowest) first.
        /// </summary>
        private class ORComparer2 : IComparer<DataGridViewRow>
        {
            public int Compare(DataGridViewRow a, DataGridViewRow b)
            {
                _cf4_._cf8_ item_a = (_cf4_._cf8_)a.Tag;
                _cf4_._cf8_ item_b = (_cf4_._cf8_)b.Tag;
                return item_a._f1efb_ - item_b._f1efb_;
            }
        }

        /// <summary>
        /// Orders word groups by their number of alternatives, fewest first.
        /// </summary>
        public class SWLComparer2 : IComparer<string[]>
        {
            public int Compare(string[] x, string[] y)
            {
                return x.Length - y.Length;
            }
        }

        /// <summary>
        /// Progress sink for GetRows: the wait box's SetValue or the worker's ReportProgress.
        /// </summary>
        private delegate void SetProgressBarValueDelegate(int percent);

        /// <summary>
        /// Argument passed to bgWorker; a null text means no text filter.
        /// </summary>
        private struct SearchArgs
        {
            public string text;
        }
    }
}
