/*
 * Lets the user open, import, edit and save one data-set file at a time, kept as XML with its
 * schema, in one of two modes chosen at construction: a translation table with a single words
 * grid, or a product database with product and supplier grids. Opening a file reads the DataSet,
 * binds it to the grids through SetDataSet and records its path both in the file combo and in one
 * of the main window's two path lists. Choosing another file in the combo or pressing OK first
 * writes the current set back through SaveFile. Each tab page holds its table name in its Tag, so
 * handlers working on the selected tab find their DataTable through that tag. The textsExtracted
 * flag stops button updates and data-error message boxes while text extraction fills the words
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalriVia;
using GalriVia.Controls;

namespace EvviVan
{
    public class ManageDataBase : Form 
    {
        #region Private fields
        /// <summary>
        /// reference to owner
        /// </summary>
        private _c2d_ mainWindow;
        /// <summary>
        /// name of open file
        /// </summary>
        private string fileName;
        /// <summary>
        /// true, wenn Übersetzungstabelle. false wenn Produktdatastelle
        /// </summary>
        private bool isTranslationTable;
        /// <summary>
        /// Liste aller Sprachen
        /// </summary>
        private GalriVia._c5d_._sc_[] languages;
        /// <summary>
        /// Set only for the duration of ButtonExtractTexts_Click; while it is true, UpdateButtons
        /// does nothing and Grid_DataError shows no message.
        /// </summary>
        private bool textsExtracted = false;
        private IContainer components;
        public Button ButtonHelp;
        public Button ButtonCancel;
        public Button ButtonOK;
        private DataGridView gridProducts;
        private Button buttonAddAttribute;
        private Button buttonDelete;
        private ComboBox comboFiles;
        private Label labelFile;
        private Button buttonNew;
        private Button buttonImport;
        private Button buttonRemoveFile;
        private Button buttonEditAttribute;
        private Button buttonOpen;
        private TabControl tabControl;
        private TabPage tabProducts;
        private TabPage tabSuppliers;
        private DataGridView gridSuppliers;
        private Button buttonExport;
        private Button buttonAssignSymbol;
        private TabPage tabWords;
        private DataGridView gridWords;
        private Button buttonExtractTexts;
        #endregion
        #region constuctors ---------------------------
        /// <param name="is_trans_table"> true, wenn Übersetzungstabelle. false wenn Produktdatastelle </param>
        /// <param name="quaterex_lngs"> list of all langueages</param>
        public ManageDataBase(_c2d_ mwnd, bool is_trans_table, GalriVia._c5d_._sc_[] quaterex_lngs)
             	{
                    // Has to run first, because every following line sets properties of controls
                    // that it creates.
                    InitializeComponent();
                    if (is_trans_table)
                    {
                        this.Text = "~TitleManageTranslationTables";
                        labelFile.Text = "~LabelTranslationTable";
                        buttonAssignSymbol.Visible = false;
                        buttonAddAttribute.Text = "~ButtonAddLanguage";
                        buttonEditAttribute.Text = "~ButtonEditLanguageProperties";
                    }
                    else
                        buttonExtractTexts.Visible = false;
                    GalriVia._c81_._fdd0_(this);
                    mainWindow = mwnd;
                    isTranslationTable = is_trans_table;
                    languages = quaterex_lngs;


                    // Each tab carries the name of the table its grid shows;
                    // ButtonAddAttribute_Click, ButtonEditAttribute_Click and
                    // ButtonAssignSymbol_Click read the name back from SelectedTab.Tag to look up
                    // the DataTable.
                    tabProducts.Tag = _cd0_._f1ab1_;
                    tabSuppliers.Tag = _cd0_._f1ab0_;
                    tabWords.Tag = _cd0_._f1aae_;

                    // Only the pages of the active mode stay in the tab control, so the selected
                    // tab always belongs to this mode.
                    if (is_trans_table)
                    {
                        tabControl.TabPages.Remove(tabProducts);
                        tabControl.TabPages.Remove(tabSuppliers);
                    }
                    else
                        tabControl.TabPages.Remove(tabWords);
                }
        #endregion

        #region private methods -------------------------

        /// <summary>
        /// Adds an empty table by name for each table the mode needs and the file lacks, so that
        /// setting DataMember finds it. In product mode both grids are bound to the same DataSet,
        /// which is why SaveFile only reads gridProducts.DataSource.
        /// </summary>
        private void SetDataSet(DataSet dataSet)
        {
            if (isTranslationTable)
            {
                if (!dataSet.Tables.Contains(_cd0_._f1aae_)) dataSet.Tables.Add(_cd0_._f1aae_);
                gridWords.DataSource = dataSet;
                gridWords.DataMember = _cd0_._f1aae_;
                GalriVia._c81_._fdd0_(gridWords.Columns);
            }
            else
            {
                if (!dataSet.Tables.Contains(_cd0_._f1ab1_)) dataSet.Tables.Add(_cd0_._f1ab1_);
                if (!dataSet.Tables.Contains(_cd0_._f1ab0_)) dataSet.Tables.Add(_cd0_._f1ab0_);
                gridProducts.DataSource = dataSet;
                gridProducts.DataMember = _cd0_._f1ab1_;
                gridSuppliers.DataSource = dataSet;
                gridSuppliers.DataMember = _cd0_._f1ab0_;
                GalriVia._c81_._fdd0_(gridProducts.Columns);
                GalriVia._c81_._fdd0_(gridSuppliers.Columns);
            }
        }

        /// <summary>
        /// Reads a database file (a DataSet in XML) into the grids, lists it in the file combo and
        /// in the main window's list of product databases or translation tables.
        /// </summary>
        private bool OpenFile(string file_name)
        {
            // A null or missing path returns false and changes nothing. A ReadXml failure
            // propagates, and every caller wraps the call in a try/catch.
            if (file_name == null || !File.Exists(file_name)) return false;
            DataSet dataSet = new DataSet();
            // ReadSchema takes column names and types from the inline schema that SaveFile and
            // ImportTable write with WriteSchema.
            dataSet.ReadXml(file_name, XmlReadMode.ReadSchema);
            // Assigned only after a successful read, so a file that fails to parse leaves the
            // previous file and binding in place.
            fileName = file_name;
            SetDataSet(dataSet);
            // The list belongs to the main window, so the path outlives this dialog; a path that
            // is already listed is not added again.
            List<string> files = isTranslationTable ? mainWindow._fa68_._fa66_ : mainWindow._fa68_._fa65_;
            if (!files.Contains(file_name)) files.Add(file_name);
            if (!comboFiles.Items.Contains(file_name)) comboFiles.Items.Add(file_name);
            // Selecting the item fires ComboFiles_SelectedIndexChanged, but fileName already
            // equals this path, so that handler neither saves nor reopens.
            comboFiles.SelectedItem = file_name;
            return true;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // ButtonOK has DialogResult.OK, so this save runs just before the dialog closes.
            SaveFile();
        }

        /// <summary>
        /// Writes the open database back to its file, with its schema.
        /// </summary>
        private void SaveFile()
        {
            // The words grid's set in translation mode, otherwise the products grid's set, which
            // also contains the suppliers table.
            DataSet dataSet = (DataSet)(isTranslationTable ? gridWords.DataSource : gridProducts.DataSource);
            if (fileName != null && dataSet != null)
            {
                // EndEdit pushes a cell that is still being edited into the data before it is
                // written; without it the last typed value would be missing from the file.
                if (isTranslationTable) gridWords.EndEdit(); else { gridProducts.EndEdit(); gridSuppliers.EndEdit(); }
                dataSet.WriteXml(fileName, XmlWriteMode.WriteSchema);
            }
        }


        private void ButtonAddAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                // Defaults to the products grid's set and switches to the words grid's set on the
                // words tab; the suppliers grid shares the products set.
                DataSet dataSet = (DataSet)gridProducts.DataSource;
                if (tabControl.SelectedTab == tabWords)
                    dataSet = (DataSet)gridWords.DataSource;
                string tableName = (string)tabControl.SelectedTab.Tag;
                // The captions of the existing columns go to dialog _c1_. Its second argument is
                // true for the products and words tables and false for suppliers, and the language
                // list is passed only in translation mode.
                List<string> captions = new List<string>(dataSet.Tables[tableName].Columns.Count);
                foreach (DataColumn column in dataSet.Tables[tableName].Columns)
                    captions.Add(column.Caption);
                _c1_ dialog = new _c1_(captions, tableName == _cd0_._f1ab1_ || tableName == _cd0_._f1aae_, isTranslationTable ? languages : null);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DataTable table = dataSet.Tables[tableName];
                    try
                    {
                        // Adds a column with the name and type from the dialog. A duplicate name
                        // makes Columns.Add throw; the inner catch swallows that and the table
                        // stays unchanged.
                        table.Columns.Add(dialog._f1b_, dialog._f1c_);
                        if (isTranslationTable)
                            GalriVia._c81_._f14bb_(gridWords.Columns);
                        else
                        {
                            GalriVia._c81_._f14bb_(gridProducts.Columns);
                            GalriVia._c81_._f14bb_(gridSuppliers.Columns);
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
        }


        private void ButtonEditAttribute_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet dataSet = (DataSet)gridProducts.DataSource;
                if (tabControl.SelectedTab == tabWords)
                    dataSet = (DataSet)gridWords.DataSource;
                string tableName = (string)tabControl.SelectedTab.Tag;
                // The dialog receives the bound DataTable itself together with the mode flag; a
                // missing data set lands in the catch below.
                _c4_ dialog = new _c4_(mainWindow, dataSet.Tables[tableName], isTranslationTable);
                dialog.ShowDialog();
            }
            catch
            {
            }
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Only the grid of the visible tab is affected. The placeholder new row is skipped
            // because DataGridView refuses to remove it. The change reaches the file at the next
            // SaveFile.
            if (tabControl.SelectedTab == tabProducts)
            {
                foreach (DataGridViewRow row in  gridProducts.SelectedRows)
                    if (!row.IsNewRow)
                        gridProducts.Rows.Remove(row);
            }
            else if (tabControl.SelectedTab == tabSuppliers)
            {
                foreach (DataGridViewRow row in gridSuppliers.SelectedRows)
                    if (!row.IsNewRow)
                        gridSuppliers.Rows.Remove(row);
            }
            else if (tabControl.SelectedTab == tabWords)
            {
                foreach (DataGridViewRow row in gridWords.SelectedRows)
                    if (!row.IsNewRow)
                        gridWords.Rows.Remove(row);
            }
        }


        private void UpdateButtons()
        {
                // While the flag is set, all buttons keep their current state. File-level buttons
                // need a combo selection; delete needs selected rows in the visible grid, and
                // assign-symbol is enabled only on the products tab. For example, the suppliers
                // tab with two rows selected enables delete and disables assign-symbol.
                if (!textsExtracted)
                {
                    buttonRemoveFile.Enabled = comboFiles.SelectedIndex >= 0;
                    buttonAddAttribute.Enabled = comboFiles.SelectedIndex >= 0;
                    buttonEditAttribute.Enabled = comboFiles.SelectedIndex >= 0;
                    buttonExport.Enabled = comboFiles.SelectedIndex >= 0;
                    if (tabControl.SelectedTab == tabProducts)
                    {
                        buttonDelete.Enabled = gridProducts.SelectedRows.Count > 0;
                        buttonAssignSymbol.Enabled = gridProducts.SelectedRows.Count > 0;
                    }
                    else if (tabControl.SelectedTab == tabSuppliers)
                    {
                        buttonDelete.Enabled = gridSuppliers.SelectedRows.Count > 0;
                        buttonAssignSymbol.Enabled = false;
                    }
                    else if (tabControl.SelectedTab == tabWords)
                    {
                        buttonDelete.Enabled = gridWords.SelectedRows.Count > 0;
                        buttonAssignSymbol.Enabled = false;
                    }
                }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reuses the selection handler so the button states follow the grid that has just
            // become visible.
            Grid_SelectionChanged(sender, e);
        }

        private void ButtonNew_Click(object sender, EventArgs e)
        {
            // Only shows a notice; no file is created.
            MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Makes a new database file from an imported table, beside the text file, and opens it.
        /// </summary>
        private void ImportTable(DataTable table, string def_file_name)
        {
            // Saves the open file first, because OpenFile below rebinds the grids to the new set.
            SaveFile();
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(table);
            // A product database also gets an empty suppliers table, added by name, so the written
            // file holds both tables SetDataSet expects.
            if (!isTranslationTable) dataSet.Tables.Add(_cd0_._f1ab0_);
            // WriteXml overwrites any existing file at that path.
            dataSet.WriteXml(def_file_name, XmlWriteMode.WriteSchema);
            OpenFile(def_file_name);
        }

        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            GalriVia._cf4_ preview = new GalriVia._cf4_(mainWindow._f4fd_);
            GalriVia._cb7_ dialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(preview._f196f_), false, GalriVia._c81_._f14bb_(isTranslationTable ? "~LabelTranslationTable" : "~LabelProductDataBase"));
            dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            dialog._f1b76_.AddExtension = true;
            if (isTranslationTable)
            {
                // Initial folder and filter depend on the mode: *.xmltt for translation tables,
                // *.xmldb for product databases, each followed by all files.
                dialog._f1b76_.InitialDirectory = mainWindow._faea_(".xmltt");
                dialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeDataTranslationTables") + " (*.xmltt)|*.xmltt|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            }
            else
            {
                dialog._f1b76_.InitialDirectory = mainWindow._faea_(".xmldb");
                dialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeDataBaseFiles") + " (*.xmldb)|*.xmldb|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            }
            DialogResult result = dialog.ShowDialog(this);
            // The chosen path is read before the dialog is disposed.
            string selectedFile = dialog._f1b76_.FileName;
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                mainWindow._faeb_(selectedFile);
                try
                {
                    // A read failure, such as malformed XML, is swallowed; the previously open
                    // file stays bound.
                    OpenFile(selectedFile);
                }
                catch { }

            }
        }

        private void ManageDataBase_Load(object sender, EventArgs e)
        {

            try
            {
                // Lists only the paths in the mode's list that still exist on disk, without
                // removing the others from the main window's list. No item is selected here, so no
                // file is opened until the user picks one.
                if (isTranslationTable)
                {
                    foreach (string file in mainWindow._fa68_._fa66_)
                        if (File.Exists(file))
                            comboFiles.Items.Add(file);
                }
                else
                    foreach (string file in mainWindow._fa68_._fa65_)
                        if (File.Exists(file))
                            comboFiles.Items.Add(file);
            }
            catch
            {

            }
            UpdateButtons();
        }

        private void ComboFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With DropDownList style, Text is the selected path.
            string selectedFile = comboFiles.Text;
            try
            {
                // Reselecting the open file does nothing. Otherwise the current file is saved
                // before the binding is replaced; a missing file makes OpenFile return false and
                // leaves the old binding.
                if (selectedFile != fileName)
                {
                    SaveFile();
                    OpenFile(selectedFile);
                }
            }
            catch
            {
            }
            UpdateButtons();
        }

        private void ButtonRemoveFile_Click(object sender, EventArgs e)
        {
            string selectedFile = comboFiles.Text;
            try
            {
                // Removes the path from the combo and from the main window's list only; the file
                // on disk is not touched.
                comboFiles.Items.Remove(selectedFile);
            }
            catch
            {
            }
            try
            {
                if (isTranslationTable)
                    mainWindow._fa68_._fa66_.Remove(selectedFile);
                else
                    mainWindow._fa68_._fa65_.Remove(selectedFile);
            }
            catch
            {
            }
            // Clears the columns of all three grids.
            gridProducts.Columns.Clear();
            gridSuppliers.Columns.Clear();
            gridWords.Columns.Clear();
            buttonRemoveFile.Enabled = comboFiles.SelectedIndex >= 0;
        }

        private void ButtonImport_Click(object sender, EventArgs e)
        {
            GalriVia._cf4_ preview = new GalriVia._cf4_(mainWindow._f4fd_);
            GalriVia._cb7_ dialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(preview._f196f_), false, GalriVia._c81_._f14bb_(isTranslationTable ? "~LabelTranslationTable" : "~LabelProductDataBase"));
            dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            dialog._f1b76_.AddExtension = true;
            // Import starts from text files (*.txt, *.csv) and passes the chosen file to
            // ImportDataBase together with the mode and languages.
            dialog._f1b76_.InitialDirectory = mainWindow._faea_(".txt");
            dialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            DialogResult result = dialog.ShowDialog(mainWindow);
            string selectedFile = dialog._f1b76_.FileName;
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                mainWindow._faeb_(selectedFile);
                try
                {
                    ImportDataBase importDialog = new ImportDataBase(selectedFile, mainWindow, isTranslationTable, languages);
                    if (importDialog.ShowDialog() == DialogResult.OK)
                    {
                        DataTable table = importDialog._f803_;
                        // Without a table nothing happens. Otherwise the new file goes beside the
                        // text file with the mode's extension; for example, parts.csv becomes
                        // parts.xmldb in product mode or parts.xmltt in translation mode.
                        if (table != null)
                            ImportTable(table, Path.ChangeExtension(selectedFile, isTranslationTable ? "xmltt" : "xmldb"));
                    }
                }
                catch { }
            }
        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion"), "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        private void ButtonAssignSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl.SelectedTab == tabProducts)
                {

                    // Finds the symbol shared by every selected row that has a string in the
                    // _f1ab2_ column, skipping rows without one. Rows holding "A" and "A" give
                    // "A"; rows holding "A" and "B" give null, so the dialog opens without a
                    // preselection.
                    string symbol = null;
                    string id;
                    foreach (DataGridViewRow row in gridProducts.SelectedRows)
                        if (row.Cells[_cd0_._f1ab2_].Value is string)
                        {
                            id = (string)row.Cells[_cd0_._f1ab2_].Value;
                            if (symbol == null)
                                symbol = id;
                            else if (id != symbol)
                            {
                                symbol = null;
                                break;
                            }
                        }
                    // The main window's library comes first. A .lib file with the open file's
                    // name, if _f438_ returns one with contents, is added after it.
                    List<_ce6_> libraries = new List<_ce6_>();
                    libraries.Add(mainWindow._f4fa_._f3da_._f1bf4_);
                    _ce9_ library = null;
                    string libraryFile;
                    try
                    {
                        // For a null fileName, ChangeExtension returns null, so no extra library
                        // is tried.
                        libraryFile = Path.ChangeExtension(fileName, ".lib");
                        if (libraryFile != null)
                        {
                            library = mainWindow._f4fa_._f438_(libraryFile);
                            if (library != null && library._f1bf4_ != null)
                                libraries.Add(library._f1bf4_);
                        }
                    }
                    catch
                    { }

                    _c23_ dialog = new _c23_(libraries, mainWindow._fa5f_, symbol);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (dialog.result != null)
                        {
                            DataSet dataSet = (DataSet)gridProducts.DataSource;
                            string tableName = (string)tabControl.SelectedTab.Tag;
                            DataTable table = dataSet.Tables[tableName];
                            // The symbol column is created on demand as a string column.
                            if (!table.Columns.Contains(_cd0_._f1ab2_))
                            {
                                table.Columns.Add(_cd0_._f1ab2_, typeof(string));
                                GalriVia._c81_._f14bb_(gridProducts.Columns);
                            }
                            // Each selected row gets the chosen file's name without folder or
                            // extension; for example, a result file named valve.sym is stored as
                            // "valve".
                            foreach (DataGridViewRow row in gridProducts.SelectedRows)
                                row.Cells[_cd0_._f1ab2_].Value = Path.GetFileNameWithoutExtension(dialog.result.file_name);

                        }
                    }
                }
            }
            catch { }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Silent while text extraction is filling the table.
            if (!textsExtracted)
            {
                string message = e.Exception.Message;
                try
                {
                    // Each "~" token made of letters and digits is replaced by what _c81_._f14bb_
                    // returns for it; for example, in "Wrong ~ValueX here" only "~ValueX" is
                    // replaced.
                    MatchCollection matches = Regex.Matches(e.Exception.Message, "~[a-zA-Z0-9]+");
                    foreach (Match match in matches)
                        message = message.Replace(match.Value, GalriVia._c81_._f14bb_(match.Value));
                }
                catch
                {
                    // If any replacement fails, the raw message is shown whole.
                    message = e.Exception.Message;
                }
                MessageBox.Show(message, "FluidDraw Demo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = false;
            }
        }

        #endregion
        #region events ==================================
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            // The help topic key depends on the mode.
            if (isTranslationTable)
                GalriVia._c81_._f14b6_(this, "dlg-manage-translation-tables");
            else
                GalriVia._c81_._f14b6_(this, "dlg-manage-product-db");
        }


        #region text extraction ==================================

        /// <summary>
        /// text_dic maps each text to the languages of the circuits it occurs in, each language
        /// once. all_trans keeps, for each text and language, the first translation found in that
        /// language's dictionary. For example, one text met in circuits of languages A and B gives
        /// text_dic[text] = [A, B].
        /// </summary>
        private void AddText(string text, string lang, Dictionary<string, List<string>> text_dic, Dictionary<string, Dictionary<string, string>> all_trans, Dictionary<string, string> translations)
        {
            if (!text_dic.ContainsKey(text))
                text_dic.Add(text, new List<string>());
            if (!text_dic[text].Contains(lang))
                text_dic[text].Add(lang);
            try
            {
                // With no dictionary for the language, or no entry for the text, only text_dic is
                // updated.
                if (translations != null && translations.ContainsKey(text))
                {
                    if (!all_trans.ContainsKey(text))
                        all_trans.Add(text, new Dictionary<string, string>());
                    if (!all_trans[text].ContainsKey(lang))
                        all_trans[text].Add(lang, translations[text]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns null when no translation was recorded; the caller then falls back to the text
        /// itself.
        /// </summary>
        private string GetTranslation(string text, string lang, Dictionary<string, Dictionary<string, string>> all_trans)
        {
            if (all_trans.ContainsKey(text) && all_trans[text].ContainsKey(lang))
                return all_trans[text][lang];
            return null;
        }

        /// <summary>
        /// Adds the texts of the project's circuits (of the open circuits without a project) to the
        /// open translation table: a row for each text not listed yet, keyed by the text, with the
        /// text itself (a "~" key: its translation) under the language of each circuit holding it.
        /// </summary>
        private void ButtonExtractTexts_Click(object sender, EventArgs e)
        {
            DataSet dataSet = (DataSet)gridWords.DataSource;
            // Does nothing unless a translation table with the words table is open.
            if (dataSet == null || !dataSet.Tables.Contains(_cd0_._f1aae_)) return;
            DataTable table = dataSet.Tables[_cd0_._f1aae_];

            // Uses the project's circuits when there is a project; otherwise the distinct circuits
            // of the main window's views.
            _ce9_ prj = mainWindow.Project;
            List<_c5f_> circuits = new List<_c5f_>();
            if (prj != null && prj._f1bf4_ != null)
                foreach (_c5f_ circ in prj._f1bf4_) circuits.Add(circ);
            else
                foreach (_c8_ view in mainWindow._f99f_)
                    if (view._f9f_ != null && !circuits.Contains(view._f9f_)) circuits.Add(view._f9f_);

            Dictionary<string, List<string>> text_dic = new Dictionary<string, List<string>>();
            Dictionary<string, Dictionary<string, string>> all_trans = new Dictionary<string, Dictionary<string, string>>();
            List<string> langs = new List<string>();
            foreach (_c5f_ circ in circuits)
            {
                // The value returned here serves both as the key into language_list and as the
                // name of the table column.
                string lang = circ._f125b_(prj);
                if (!langs.Contains(lang)) langs.Add(lang);
                // Without a language list, or without an entry for this language, translations is
                // null and texts are stored as they are.
                Dictionary<string, string> translations = GalriVia._c81_.language_list != null && GalriVia._c81_.language_list.ContainsKey(lang) ? GalriVia._c81_.language_list[lang] : null;
                foreach (FTComponent comp in circ._f336_)
                {
                    // the lines of the text objects and the descriptions of the components
                    if (comp._f1579_ == _c8a_._f1577_.Text && comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f12fc_ != null)
                        foreach (string line in comp._f1539_._f172f_._f12fc_)
                            if (!string.IsNullOrEmpty(line) && line.Trim().Length > 0)
                                AddText(line.Trim(), lang, text_dic, all_trans, translations);
                    // Component descriptions are trimmed and added like text lines; blank ones are
                    // skipped.
                    if (comp._f150d_ != null && !string.IsNullOrEmpty(comp._f150d_.description) && comp._f150d_.description.Trim().Length > 0)
                        AddText(comp._f150d_.description.Trim(), lang, text_dic, all_trans, translations);
                }
            }

            // The grid's selection and data-error handlers stay quiet while the table is filled.
            textsExtracted = true;
            try
            {
                // The key column and one string column per language found are created if they are
                // missing.
                if (!table.Columns.Contains(_cd0_.TextIdToken)) table.Columns.Add(_cd0_.TextIdToken, typeof(string));
                foreach (string lang in langs)
                    if (!table.Columns.Contains(lang)) table.Columns.Add(lang, typeof(string));

                // Collects the keys already in the table. Deleted rows are skipped, because
                // reading a field of a deleted DataRow throws.
                List<string> listed = new List<string>(table.Rows.Count);
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted && row[_cd0_.TextIdToken] is string)
                        listed.Add((string)row[_cd0_.TextIdToken]);

                foreach (string text in text_dic.Keys)
                {
                    // Existing rows are never changed, so running extraction again only adds texts
                    // that are new.
                    if (listed.Contains(text)) continue;
                    DataRow row = table.NewRow();
                    row[_cd0_.TextIdToken] = text;
                    foreach (string lang in text_dic[text])
                    {
                        string translation = GetTranslation(text, lang, all_trans);
                        // Each language the text occurs in gets its recorded translation, or the
                        // text itself when there is none. Cells for the other languages stay
                        // empty.
                        row[lang] = translation != null ? translation : text;
                    }
                    table.Rows.Add(row);
                }
                GalriVia._c81_._fdd0_(gridWords.Columns);
            }
            catch
            {
            }
            // Reset after the try block, so it is cleared even when filling the table failed; the
            // buttons are then brought up to date once.
            textsExtracted = false;
            UpdateButtons();
        }


        #endregion
        #endregion

        #region designer ==================================

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls of both modes. The three grids share one DataError and one
        /// SelectionChanged handler. OK and Cancel carry dialog results that close the form, and OK
        /// also saves through its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonHelp = new Button();
            this.ButtonCancel = new Button();
            this.ButtonOK = new Button();
            this.gridProducts = new DataGridView();
            this.buttonAddAttribute = new Button();
            this.buttonDelete = new Button();
            this.comboFiles = new ComboBox();
            this.labelFile = new Label();
            this.buttonNew = new Button();
            this.buttonImport = new Button();
            this.buttonRemoveFile = new Button();
            this.buttonEditAttribute = new Button();
            this.buttonOpen = new Button();
            this.tabControl = new TabControl();
            this.tabProducts = new TabPage();
            this.tabSuppliers = new TabPage();
            this.gridSuppliers = new DataGridView();
            this.tabWords = new TabPage();
            this.gridWords = new DataGridView();
            this.buttonExport = new Button();
            this.buttonAssignSymbol = new Button();
            this.buttonExtractTexts = new Button();
            ((ISupportInitialize)this.gridProducts).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabProducts.SuspendLayout();
            this.tabSuppliers.SuspendLayout();
            ((ISupportInitialize)this.gridSuppliers).BeginInit();
            this.tabWords.SuspendLayout();
            ((ISupportInitialize)this.gridWords).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonHelp.Location = new Point(508, 445);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new Size(75, 23);
            this.ButtonHelp.TabIndex = 13;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(427, 445);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 12;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonOK.Location = new Point(346, 445);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(75, 23);
            this.ButtonOK.TabIndex = 11;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // gridProducts
            // 
            this.gridProducts.AllowUserToOrderColumns = true;
            this.gridProducts.BackgroundColor = SystemColors.Control;
            this.gridProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProducts.Dock = DockStyle.Fill;
            this.gridProducts.Location = new Point(3, 3);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new Size(557, 266);
            this.gridProducts.TabIndex = 6;
            this.gridProducts.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
            this.gridProducts.SelectionChanged += new EventHandler(this.Grid_SelectionChanged);
            // 
            // buttonAddAttribute
            // 
            this.buttonAddAttribute.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAddAttribute.Location = new Point(195, 401);
            this.buttonAddAttribute.Name = "buttonAddAttribute";
            this.buttonAddAttribute.Size = new Size(123, 23);
            this.buttonAddAttribute.TabIndex = 8;
            this.buttonAddAttribute.Text = "~ButtonAddAttribute";
            this.buttonAddAttribute.UseVisualStyleBackColor = true;
            this.buttonAddAttribute.Click += new EventHandler(this.ButtonAddAttribute_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonDelete.Location = new Point(12, 401);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(129, 23);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "~ButtonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            // 
            // comboFiles
            // 
            this.comboFiles.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboFiles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFiles.FormattingEnabled = true;
            this.comboFiles.Location = new Point(156, 12);
            this.comboFiles.Name = "comboFiles";
            this.comboFiles.Size = new Size(427, 21);
            this.comboFiles.TabIndex = 1;
            this.comboFiles.SelectedIndexChanged += new EventHandler(this.ComboFiles_SelectedIndexChanged);
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new Point(12, 15);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new Size(124, 13);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "~LabelProductDataBase";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new Point(12, 39);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(138, 23);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "~ButtonNew";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.ButtonNew_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new Point(300, 39);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(138, 23);
            this.buttonImport.TabIndex = 4;
            this.buttonImport.Text = "~ButtonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.ButtonImport_Click);
            // 
            // buttonRemoveFile
            // 
            this.buttonRemoveFile.Location = new Point(444, 39);
            this.buttonRemoveFile.Name = "buttonRemoveFile";
            this.buttonRemoveFile.Size = new Size(138, 23);
            this.buttonRemoveFile.TabIndex = 5;
            this.buttonRemoveFile.Text = "~ButtonRemoveFileFromList";
            this.buttonRemoveFile.UseVisualStyleBackColor = true;
            this.buttonRemoveFile.Click += new EventHandler(this.ButtonRemoveFile_Click);
            // 
            // buttonEditAttribute
            // 
            this.buttonEditAttribute.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonEditAttribute.Location = new Point(324, 401);
            this.buttonEditAttribute.Name = "buttonEditAttribute";
            this.buttonEditAttribute.Size = new Size(129, 23);
            this.buttonEditAttribute.TabIndex = 9;
            this.buttonEditAttribute.Text = "~ButtonEditAttributeProperties";
            this.buttonEditAttribute.UseVisualStyleBackColor = true;
            this.buttonEditAttribute.Click += new EventHandler(this.ButtonEditAttribute_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new Point(156, 39);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new Size(138, 23);
            this.buttonOpen.TabIndex = 3;
            this.buttonOpen.Text = "~ButtonOpen";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new EventHandler(this.ButtonOpen_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tabProducts);
            this.tabControl.Controls.Add(this.tabSuppliers);
            this.tabControl.Controls.Add(this.tabWords);
            this.tabControl.Location = new Point(12, 97);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(571, 298);
            this.tabControl.TabIndex = 14;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.gridProducts);
            this.tabProducts.Location = new Point(4, 22);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Padding = new Padding(3);
            this.tabProducts.Size = new Size(563, 272);
            this.tabProducts.TabIndex = 0;
            this.tabProducts.Text = "~TabProducts";
            this.tabProducts.UseVisualStyleBackColor = true;
            // 
            // tabSuppliers
            // 
            this.tabSuppliers.Controls.Add(this.gridSuppliers);
            this.tabSuppliers.Location = new Point(4, 22);
            this.tabSuppliers.Name = "tabSuppliers";
            this.tabSuppliers.Padding = new Padding(3);
            this.tabSuppliers.Size = new Size(563, 272);
            this.tabSuppliers.TabIndex = 1;
            this.tabSuppliers.Text = "~TabSupplier";
            this.tabSuppliers.UseVisualStyleBackColor = true;
            // 
            // gridSuppliers
            // 
            this.gridSuppliers.AllowUserToOrderColumns = true;
            this.gridSuppliers.BackgroundColor = SystemColors.Control;
            this.gridSuppliers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSuppliers.Dock = DockStyle.Fill;
            this.gridSuppliers.Location = new Point(3, 3);
            this.gridSuppliers.Name = "gridSuppliers";
            this.gridSuppliers.Size = new Size(557, 266);
            this.gridSuppliers.TabIndex = 0;
            this.gridSuppliers.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
            this.gridSuppliers.SelectionChanged += new EventHandler(this.Grid_SelectionChanged);
            // 
            // tabWords
            // 
            this.tabWords.Controls.Add(this.gridWords);
            this.tabWords.Location = new Point(4, 22);
            this.tabWords.Name = "tabWords";
            this.tabWords.Padding = new Padding(3);
            this.tabWords.Size = new Size(563, 272);
            this.tabWords.TabIndex = 2;
            this.tabWords.Text = "~TabWords";
            this.tabWords.UseVisualStyleBackColor = true;
            // 
            // gridWords
            // 
            this.gridWords.AllowUserToOrderColumns = true;
            this.gridWords.BackgroundColor = SystemColors.Control;
            this.gridWords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWords.Dock = DockStyle.Fill;
            this.gridWords.Location = new Point(3, 3);
            this.gridWords.Name = "gridWords";
            this.gridWords.Size = new Size(557, 266);
            this.gridWords.TabIndex = 7;
            this.gridWords.DataError += new DataGridViewDataErrorEventHandler(this.Grid_DataError);
            this.gridWords.SelectionChanged += new EventHandler(this.Grid_SelectionChanged);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new Point(444, 68);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new Size(138, 23);
            this.buttonExport.TabIndex = 15;
            this.buttonExport.Text = "~ButtonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.ButtonExport_Click);
            // 
            // buttonAssignSymbol
            // 
            this.buttonAssignSymbol.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAssignSymbol.Location = new Point(459, 401);
            this.buttonAssignSymbol.Name = "buttonAssignSymbol";
            this.buttonAssignSymbol.Size = new Size(123, 23);
            this.buttonAssignSymbol.TabIndex = 19;
            this.buttonAssignSymbol.Text = "~ButtonAssignSymbol";
            this.buttonAssignSymbol.UseVisualStyleBackColor = true;
            this.buttonAssignSymbol.Click += new EventHandler(this.ButtonAssignSymbol_Click);
            // 
            // buttonExtractTexts
            // 
            this.buttonExtractTexts.Location = new Point(12, 68);
            this.buttonExtractTexts.Name = "buttonExtractTexts";
            this.buttonExtractTexts.Size = new Size(282, 23);
            this.buttonExtractTexts.TabIndex = 20;
            this.buttonExtractTexts.Text = "~ButtonExtractTextsFromProject";
            this.buttonExtractTexts.UseVisualStyleBackColor = true;
            this.buttonExtractTexts.Click += new EventHandler(this.ButtonExtractTexts_Click);
            // 
            // ManageDataBase
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new Size(595, 480);
            this.Controls.Add(this.buttonExtractTexts);
            this.Controls.Add(this.buttonAssignSymbol);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonEditAttribute);
            this.Controls.Add(this.buttonRemoveFile);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.comboFiles);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAddAttribute);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 500);
            this.Name = "ManageDataBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "~TitleManageProductDataBase";
            this.Load += new EventHandler(this.ManageDataBase_Load);
            ((ISupportInitialize)this.gridProducts).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabProducts.ResumeLayout(false);
            this.tabSuppliers.ResumeLayout(false);
            ((ISupportInitialize)this.gridSuppliers).EndInit();
            this.tabWords.ResumeLayout(false);
            ((ISupportInitialize)this.gridWords).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
