/*
 * Loads and saves the program settings in the Windows registry. Nested classes move data between
 * registry keys and fields. _c2e_ first derives the language from the UI culture. Its constructor
 * then reads general options, window and dialog geometry, column layouts and file folders, and
 * _fa5e_ writes the same value names back. _c2f_ does the same for numbered libraries with their
 * expanded folder lists, and _c31_ for two lists of existing files. WindowLayout reads per-window
 * placement. Readers and writers share the name constants declared at the top, so a setting
 * round-trips only when both sides use the same constant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OS = GalriVia.OS;

using Microsoft.Win32;

using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        public const string _f8eb_ = "FluidDraw";
        public const string _f8ec_ = "FluidDraw Demo";
        public static int _f8ee_ = 2;

        // registry value names of the program settings
        internal const string _f8ef_ = "ToolStripFileEditX";
        internal const string _f8f0_ = "ToolStripFileEditY";
        internal const string _f8f1_ = "toolStripAlignTransformX";
        internal const string _f8f2_ = "toolStripAlignTransformY";
        internal const string _f8f3_ = "ToolStripViewX";
        internal const string _f8f4_ = "ToolStripViewY";
        internal const string _f8f5_ = "ToolStripHelpX";
        internal const string _f8f6_ = "ToolStripHelpY";
        internal const string _f8f7_ = "ToolStripDrawX";
        internal const string _f8f8_ = "ToolStripDrawY";
        internal const string _f8f9_ = "ToolStripPenBrushX";
        internal const string _f8fa_ = "ToolStripPenBrushY";
        internal const string _f8fb_ = "ToolStripSnapX";
        internal const string _f8fc_ = "ToolStripSnapY";
        internal const string _f8fd_ = "ToolStripDimensionX";
        internal const string _f8fe_ = "ToolStripDimensionY";
        internal const string _f90a_ = "FrameDesignationText";
        internal const string _f90b_ = "LanguageProgram";
        internal const string _f90d_ = "LanguageProductCatalogue";
        internal const string _f910_ = "RenderMode";
        internal const string _f913_ = "ShowConnectorSnap";
        internal const string _f914_ = "PasteStickToMouse";
        internal const string _f915_ = "ShowPageBorders";
        internal const string _f916_ = "SnapToGrid";
        internal const string _f917_ = "GridWidth";
        internal const string _f918_ = "ShowGrid";
        internal const string _f919_ = "GridStyle";
        internal const string _f91a_ = "GridUnit";
        internal const string _f920_ = "FolderLocationCircuits";
        internal const string _f921_ = "FolderLocationProjects";
        internal const string _f922_ = "FolderLocationLibraries";
        internal const string _f923_ = "FolderLocationDrawingFrames";
        internal const string _f926_ = "CompressFiles";
        internal const string _f927_ = "CreateBackupFiles";
        internal const string _f928_ = "SaveNewProjectAsSingleFile";
        internal const string _f929_ = "CreateFolderForNewProjects";
        internal const string _f92a_ = "WindowMaximized";
        internal const string _f92b_ = "WindowX";
        internal const string _f92c_ = "WindowY";
        internal const string _f92d_ = "WindowWidth";
        internal const string _f92e_ = "WindowHeight";
        internal const string _f92f_ = "FuzzySearch";
        internal const string _f930_ = "InsertBoxSearchColmn";
        internal const string _f931_ = "InsertBoxMaximized";
        internal const string _f932_ = "InsertBoxX";
        internal const string _f933_ = "InsertBoxY";
        internal const string _f934_ = "InsertBoxWidth";
        internal const string _f935_ = "InsertBoxHeight";
        internal const string _f936_ = "InsertBoxListColumnHeader";
        internal const string _f937_ = "InsertBoxListColumnWidth";
        internal const string _f938_ = "InsertBoxListColumnIndex";
        internal const string _f939_ = "InsertBoxSelectionColumnHeader";
        internal const string _f93a_ = "InsertBoxSelectionColumnWidth";
        internal const string _f93b_ = "InsertBoxSelectionColumnIndex";
        internal const string _f93c_ = "InsertBoxShoppingBasketMaximized";
        internal const string _f93d_ = "InsertBoxShoppingBasketX";
        internal const string _f93e_ = "InsertBoxShoppingBasketY";
        internal const string _f93f_ = "InsertBoxShoppingBasketWidth";
        internal const string _f940_ = "InsertBoxShoppingBasketHeight";
        internal const string _f941_ = "InsertBoxShoppingBasketColumnHeader";
        internal const string _f942_ = "InsertBoxShoppingBasketColumnWidth";
        internal const string _f943_ = "InsertBoxShoppingBasketColumnIndex";
        internal const string _f944_ = "SearchBoxMaximized";
        internal const string _f945_ = "SearchBoxX";
        internal const string _f946_ = "SearchBoxY";
        internal const string _f947_ = "SearchBoxWidth";
        internal const string _f948_ = "SearchBoxHeight";
        internal const string _f949_ = "ComponentLibraryX";
        internal const string _f94a_ = "ComponentLibraryY";
        internal const string _f94b_ = "ComponentLibraryWidth";
        internal const string _f94c_ = "ComponentLibraryHeight";
        internal const string _f94d_ = "ComponentLibraryDock";
        internal const string _f94e_ = "ComponentLibrarySymbolSize";
        internal const string _f94f_ = "ProjectTreeX";
        internal const string _f950_ = "ProjectTreeY";
        internal const string _f951_ = "ProjectTreeWidth";
        internal const string _f952_ = "ProjectTreeHeight";
        internal const string _f953_ = "ProjectTreeDock";
        internal const string _f954_ = "LeftDockWidth";
        internal const string _f955_ = "RightDockWidth";
        internal const string _f956_ = "LeftDockActiveTab";
        internal const string _f957_ = "RightDockActiveTab";
        internal const string _f958_ = "AutoInsertTypeString";
        internal const string _f959_ = "AutoInsertFontSize";
        internal const string _f95a_ = "AutoInsertMaxCount";
        internal const string _f95b_ = "AutoInsertAttribute";
        internal const string _f95c_ = "ProductSubSet";
        internal const string _f95d_ = "PrinterMarginLeft";
        internal const string _f95e_ = "PrinterMarginTop";
        internal const string _f95f_ = "PrinterMarginRight";
        internal const string _f960_ = "PrinterMarginBottom";
        internal const string _f961_ = "PartsListExportHeader";
        internal const string _f962_ = "PartsListExportQuotation";
        internal const string _f963_ = "PartsListExportDelimiter";
        /// <summary>
        /// Value names used inside numbered subkeys rather than in the main settings key. _c2f_
        /// uses FileName, SelectedTab, ShowAllSymbols and Folder plus a number, _c31_ uses
        /// FileName, and WindowLayout uses Project plus Window followed by a number and a suffix.
        /// </summary>
        internal const string _f97d_ = "FileName";
        internal const string _f97e_ = "Folder";
        internal const string _f97f_ = "SelectedTab";
        internal const string _f980_ = "ShowAllSymbols";
        internal const string _f981_ = "Project";
        internal const string _f982_ = "Window";
        internal const string _f984_ = "File";
        internal const string _f985_ = "ZoomKey";
        internal const string _f986_ = @"SOFTWARE\ValdeVan\FluidDraw";
        internal const string _f987_ = @"SOFTWARE\ValdeVan\FluidDraw\LRU";
        internal const string _f988_ = @"SOFTWARE\ValdeVan\FluidDraw\LRUPRJ";
        internal const string _f989_ = @"SOFTWARE\ValdeVan\FluidDraw\Open";
        internal const string _f98a_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\Default";
        internal const string _f98b_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\Professional";
        internal const string _f98c_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\ComponentLibrary";
        internal const string _f98d_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\DataBase";
        internal const string _f98f_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\Import";
        internal const string _f990_ = @"SOFTWARE\ValdeVan\FluidDraw\Recover";
        /// <summary>
        /// Prefixes of numbered subkeys appended to a reg_path with the directory separator. Tab
        /// plus 0 to 99 is read by _c2f_, and Db and Trans plus 0 to 99 by _c31_. Folders\Expanded
        /// sits under each Tab key and holds Folder1, Folder2 and so on.
        /// </summary>
        internal const string _f991_ = "Tab";
        internal const string _f992_ = "Db";
        internal const string _f993_ = "Trans";
        internal const string _f994_ = "Folders\\Expanded";
        internal const string _f995_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\WindowLayout";
        /// <summary>
        /// Format string with one placeholder, {0}, wrapped in quotes so that a path containing
        /// spaces stays a single argument. REINSTALL and REINSTALLMODE are Windows Installer
        /// properties.
        /// </summary>
        internal const string _f999_ = @"/i ""{0}"" /qb REINSTALL=ALL REINSTALLMODE=vamus LAUNCH=1";
        internal const int _f99c_ = 10;
        internal const int _f99d_ = 64;
        internal const string _f98e_ = @"SOFTWARE\ValdeVan\FluidDraw\Settings\Export";
        internal const int _f99e_ = 160;

        /// <summary>
        /// Static, so one dictionary is shared by every instance of the form and lives as long as
        /// the process.
        /// </summary>
        public static Dictionary<string, object> ReadDBLock = new Dictionary<string, object>();

        #region simulation timers

        /// <summary>
        /// The timer list and the four timers are static as well, created once with the class and
        /// shared by all form instances.
        /// </summary>
        private static List<System.Windows.Forms.Timer> sim_timer = new List<System.Windows.Forms.Timer>();
        private static System.Windows.Forms.Timer _f3ed_ = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer _fabc_ = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer _fabd_ = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer _fabe_ = new System.Windows.Forms.Timer();
        private static int _fac0_ = 0;
        private static int _fac1_ = 0;
        private static string _fd1b_ = "";

        #endregion

        // generic values of the application
        public class _c2e_
        {
            //  construction / destruction

            public _c2e_()
            {
            }

            // Allgemeine Applikationswerte aus Registry holen

            public _c2e_(string reg_path, string reg_path_prof)
            {
                // find language

                RegisterShellExtension("BB2E617C-0920-11d1-9A0B-00C04FC2D6C1");
                // Both shell extension registrations run before the reg_path check, so they also
                // run when the constructor gets a null path. A failure in either does not stop the
                // constructor, because RegisterShellExtension swallows its exceptions.
                RegisterShellExtension("E357FCCD-A995-4576-B01F-234630154E96");

                const string _f9be_DefaultLang = "ENUS";

                // The culture name is upper-cased and then matched. en-GB gives ENGB, and de-AT
                // gives DE because any DE- prefix counts; ES, FR and IT work the same way. Any
                // other culture, such as en-US or pt-BR, keeps ENUS. A neutral name like de has no
                // hyphen, so it also falls to ENUS.
                string thread_lang = Thread.CurrentThread.CurrentUICulture.Name.ToUpper();
                string main_lang = _f9be_DefaultLang;

                if (thread_lang == "EN-GB") main_lang = "ENGB";
                else if (thread_lang.StartsWith("DE-")) main_lang = "DE";
                else if (thread_lang.StartsWith("ES-")) main_lang = "ES";
                else if (thread_lang.StartsWith("FR-")) main_lang = "FR";
                else if (thread_lang.StartsWith("IT-")) main_lang = "IT";

                // for the whole program
                _c81_._f9d2_ = _f9d2_ = main_lang;
                // The culture choice goes into the instance fields and into the _c81_ fields
                // alike. With a null reg_path it is final. Otherwise the registry language values
                // read below replace it whenever they are present.
                _c81_._f14a5_ = _f9d4_ = main_lang;

                // read main program constants
                if (reg_path == null)
                    return;

                // The key is opened through _cd8_, whereas _fa5e_ writes through
                // Registry.CurrentUser.CreateSubKey. When no key is found, every read is skipped
                // and all fields keep their initial values.
                RegistryKey rkEnv = _cd8_.OpenSubKey(reg_path);
                if (rkEnv != null)
                {
                    // One try covers every read. An integer value stored with another registry
                    // type makes its (int) cast throw, and the catch then skips every read after
                    // it. Fields assigned before the failure keep their new values. Boolean and
                    // Double reads carry their own try, so a bad string affects only that one
                    // field.
                    try
                    {
                        // Toolbar positions come as X/Y DWORD pairs, each with the current field
                        // as its default. The Dimension names land in _fa4a_/_fa4b_ and the Snap
                        // names in _fa4c_/_fa4d_, which is the same pairing _fa5e_ writes back.
                        _fa40_ = (int)rkEnv.GetValue(_f8ef_, _fa40_);
                        _fa41_ = (int)rkEnv.GetValue(_f8f0_, _fa41_);
                        _fa42_ = (int)rkEnv.GetValue(_f8f1_, _fa42_);
                        _fa43_ = (int)rkEnv.GetValue(_f8f2_, _fa43_);
                        _fa44_ = (int)rkEnv.GetValue(_f8f3_, _fa44_);
                        _fa45_ = (int)rkEnv.GetValue(_f8f4_, _fa45_);
                        _fa46_ = (int)rkEnv.GetValue(_f8f5_, _fa46_);
                        _fa47_ = (int)rkEnv.GetValue(_f8f6_, _fa47_);
                        _fa48_ = (int)rkEnv.GetValue(_f8f7_, _fa48_);
                        _fa49_ = (int)rkEnv.GetValue(_f8f8_, _fa49_);
                        _fa4e_ = (int)rkEnv.GetValue(_f8f9_, _fa4e_);
                        _fa4f_ = (int)rkEnv.GetValue(_f8fa_, _fa4f_);
                        _fa4a_ = (int)rkEnv.GetValue(_f8fd_, _fa4a_);
                        _fa4b_ = (int)rkEnv.GetValue(_f8fe_, _fa4b_);
                        _fa4c_ = (int)rkEnv.GetValue(_f8fb_, _fa4c_);
                        _fa4d_ = (int)rkEnv.GetValue(_f8fc_, _fa4d_);

                        // Flags are stored as strings such as True. The default passed is the
                        // field's own ToString, so a missing value parses back to the unchanged
                        // field. A malformed string, or a DWORD whose string cast throws, is
                        // swallowed and also leaves the field as it was.
                        try { _c81_._fa3b_ = _fa3b_ = Boolean.Parse((string)rkEnv.GetValue(_f90a_, _fa3b_.ToString())); }
                        catch { }
                        // Stored language values overwrite the culture-based choice and are again
                        // mirrored into _c81_. When a value is missing, the culture result passes
                        // through unchanged.
                        _c81_._f9d2_ = _f9d2_ = (string)rkEnv.GetValue(_f90b_, _f9d2_);
                        _c81_._f14a5_ = _f9d4_ = (string)rkEnv.GetValue(_f90d_, _f9d4_);

                        // program specific ones
                        string str;
                        // The writer produces exactly these three strings, storing
                        // ManagerRenderMode as RenderManager. Any other text, or a missing value,
                        // leaves _f9d8_ at its current value, which is System unless changed
                        // earlier.
                        str = (string)rkEnv.GetValue(_f910_, "");
                        if (str == "Professional") _f9d8_ = ToolStripRenderMode.Professional;
                        else if (str == "System") _f9d8_ = ToolStripRenderMode.System;
                        else if (str == "RenderManager") _f9d8_ = ToolStripRenderMode.ManagerRenderMode;

                        try { _f9de_ = Boolean.Parse((string)rkEnv.GetValue(_f914_, _f9de_.ToString())); }
                        catch { }
                        try { _f16e_ = Boolean.Parse((string)rkEnv.GetValue(_f913_, _f16e_.ToString())); }
                        catch { }

                        try { _fdb_ = Boolean.Parse((string)rkEnv.GetValue(_f915_, _fdb_.ToString())); }
                        catch { }

                        try { _f9e4_ = Boolean.Parse((string)rkEnv.GetValue(_f916_, _f9e4_.ToString())); }
                        catch { }

                        // The grid width is parsed with the current culture, the same culture used
                        // by the ToString that supplies the default and by the writer. If parsing
                        // fails, _f168_ keeps its previous value, 3 by default.
                        try { _f168_ = Double.Parse((string)rkEnv.GetValue(_f917_, _f168_.ToString())); }
                        catch { }
                        try { _fdc_ = Boolean.Parse((string)rkEnv.GetValue(_f918_, _fdc_.ToString())); }
                        catch { }
                        // Any text other than Point or Cross, including a missing value, becomes
                        // Line, which matches the three strings the writer produces.
                        str = (string)rkEnv.GetValue(_f919_, "Line");
                        if (str == "Point") _f9db_ = _f9c0_.Point;
                        else if (str == "Cross") _f9db_ = _f9c0_.Cross;
                        else _f9db_ = _f9c0_.Line;

                        // The unit round-trips as text. _cd4_._f1b2b_ turns the current unit into
                        // the default string, and _cd4_._f1b2a_ turns the stored string back into
                        // a unit, the same pair _fa5e_ uses. A stored _e5b_ is replaced by _e56_,
                        // so that unit is never restored from the registry.
                        str = (string)rkEnv.GetValue(_f91a_, _cd4_._f1b2b_(_f9da_));
                        _f9da_ = _cd4_._f1b2a_(str);
                        if (_f9da_ == _f14f9_._e5b_) _f9da_ = _f14f9_._e56_;	// no more support for unnecessary stuff

                        try { _f9e4_ = Boolean.Parse((string)rkEnv.GetValue(_f916_, _f9e4_.ToString())); }
                        catch { }

                        // Folder paths fall back to the _c81_ values the fields start with. The
                        // writer skips null paths, so only non-null folders are ever stored.
                        _f9f6_ = (string)rkEnv.GetValue(_f920_, _f9f6_);
                        _f9f7_ = (string)rkEnv.GetValue(_f921_, _f9f7_);
                        _f9f8_ = (string)rkEnv.GetValue(_f922_, _f9f8_);
                        _f9f9_ = (string)rkEnv.GetValue(_f923_, _f9f9_);

                        try { _f9fc_ = Boolean.Parse((string)rkEnv.GetValue(_f926_, _f9fc_.ToString())); }
                        catch { }
                        try { _f9fd_ = Boolean.Parse((string)rkEnv.GetValue(_f927_, _f9fd_.ToString())); }
                        catch { }
                        try { _f9fe_ = Boolean.Parse((string)rkEnv.GetValue(_f928_, _f9fe_.ToString())); }
                        catch { }
                        try { _f9ff_ = Boolean.Parse((string)rkEnv.GetValue(_f929_, _f9ff_.ToString())); }
                        catch { }
                        try { _fa02_ = Boolean.Parse((string)rkEnv.GetValue(_f92a_, _fa02_.ToString())); }
                        catch { }
                        // Main window geometry is four DWORDs. A missing value keeps position 0,0
                        // or size 1000 x 700 for that component only.
                        _fa00_.X = (int)rkEnv.GetValue(_f92b_, _fa00_.X);
                        _fa00_.Y = (int)rkEnv.GetValue(_f92c_, _fa00_.Y);
                        _fa01_.Width = (int)rkEnv.GetValue(_f92d_, _fa01_.Width);
                        _fa01_.Height = (int)rkEnv.GetValue(_f92e_, _fa01_.Height);

                        try
                        {
                            List<string> RecOpen = new List<string>();
                            for (int i = 1; i < 100; i++)
                            {
                                // Numbering starts at 1, and reading stops at the first empty or
                                // missing entry, with at most 99 entries. If entries 1, 2 and 4
                                // exist, only 1 and 2 are read.
                                string f = (string)rkEnv.GetValue(_f930_ + i.ToString(), "");
                                if (string.IsNullOrEmpty(f))
                                {
                                    break;
                                }
                                // Entries are collected into a new list that replaces the defaults,
                                // and a path already present is not added twice.
                                if (!RecOpen.Contains(f)) RecOpen.Add(f);
                            }
                            // With nothing found, the three default entries stay in place, so the
                            // list is never left empty by the reader.
                            if (RecOpen.Count > 0) _fa0f_ = RecOpen;
                        }
                        catch { }

                        try { _fa06_ = Boolean.Parse((string)rkEnv.GetValue(_f92f_, _fa06_.ToString())); }
                        catch { }
                        try { _fa09_ = Boolean.Parse((string)rkEnv.GetValue(_f931_, _fa09_.ToString())); }
                        catch { }
                        _fa07_.X = (int)rkEnv.GetValue(_f932_, _fa07_.X);
                        _fa07_.Y = (int)rkEnv.GetValue(_f933_, _fa07_.Y);
                        _fa08_.Width = (int)rkEnv.GetValue(_f934_, _fa08_.Width);
                        _fa08_.Height = (int)rkEnv.GetValue(_f935_, _fa08_.Height);
                        // The maps are cleared before reading, so afterwards they hold only what
                        // the registry supplies. If the first name value is missing, they stay
                        // empty.
                        _fa0b_.Clear(); _fa0c_.Clear();
                        try
                        {
                            for (int i = 1; i < 100; i++)
                            {
                                string path = (string)rkEnv.GetValue(_f936_ + i.ToString(), "");
                                if (string.IsNullOrEmpty(path))
                                {
                                    break;
                                }
                                // -1 marks a missing width or index. A width counts only when it
                                // is above zero, and an index when it is zero or more. For
                                // example, a name with width 0 and index 2 enters only the index
                                // map. ContainsKey keeps the first entry for a name that is stored
                                // twice.
                                int n = (int)rkEnv.GetValue(_f937_ + i.ToString(), -1);
                                int p = (int)rkEnv.GetValue(_f938_ + i.ToString(), -1);
                                if (n > 0 && !_fa0b_.ContainsKey(path)) _fa0b_.Add(path, n);
                                if (p >= 0 && !_fa0c_.ContainsKey(path)) _fa0c_.Add(path, p);
                            }
                        }
                        catch { }
                        _fa0d_.Clear(); _fa0e_.Clear();
                        // Here Hashtable.Add is called without a ContainsKey check or an inner
                        // try. A name stored twice therefore throws into the outer catch, and
                        // every read after it is skipped. The shopping basket loop below behaves
                        // the same way.
                        for (int i = 1; i < 100; i++)
                        {
                            string path = (string)rkEnv.GetValue(_f939_ + i.ToString(), "");
                            if (path == null || path.Length <= 0)
                            {
                                break;
                            }
                            int n = (int)rkEnv.GetValue(_f93a_ + i.ToString(), -1);
                            int p = (int)rkEnv.GetValue(_f93b_ + i.ToString(), -1);
                            if (n > 0) _fa0d_.Add(path, n);
                            if (p >= 0) _fa0e_.Add(path, p);
                        }
                        try { _fa12_ = Boolean.Parse((string)rkEnv.GetValue(_f93c_, _fa12_.ToString())); }
                        catch { }
                        _fa10_.X = (int)rkEnv.GetValue(_f93d_, _fa10_.X);
                        _fa10_.Y = (int)rkEnv.GetValue(_f93e_, _fa10_.Y);
                        _fa11_.Width = (int)rkEnv.GetValue(_f93f_, _fa11_.Width);
                        _fa11_.Height = (int)rkEnv.GetValue(_f940_, _fa11_.Height);
                        _fa14_.Clear(); _fa15_.Clear();
                        for (int i = 1; i < 100; i++)
                        {
                            string path = (string)rkEnv.GetValue(_f941_ + i.ToString(), "");
                            if (path == null || path.Length <= 0)
                            {
                                break;
                            }
                            int n = (int)rkEnv.GetValue(_f942_ + i.ToString(), -1);
                            int p = (int)rkEnv.GetValue(_f943_ + i.ToString(), -1);
                            if (n > 0) _fa14_.Add(path, n);
                            if (p >= 0) _fa15_.Add(path, p);
                        }
                        try { _fa18_ = Boolean.Parse((string)rkEnv.GetValue(_f944_, _fa18_.ToString())); }
                        catch { }
                        _fa16_.X = (int)rkEnv.GetValue(_f945_, _fa16_.X);
                        _fa16_.Y = (int)rkEnv.GetValue(_f946_, _fa16_.Y);
                        _fa17_.Width = (int)rkEnv.GetValue(_f947_, _fa17_.Width);
                        _fa17_.Height = (int)rkEnv.GetValue(_f948_, _fa17_.Height);
                        _fa1c_.X = (int)rkEnv.GetValue(_f949_, _fa1c_.X);
                        _fa1c_.Y = (int)rkEnv.GetValue(_f94a_, _fa1c_.Y);
                        _fa1d_.Width = (int)rkEnv.GetValue(_f94b_, _fa1d_.Width);
                        _fa1d_.Height = (int)rkEnv.GetValue(_f94c_, _fa1d_.Height);
                        // Dock side is stored as text. Left sets _fa1a_, Right sets _fa1b_, and
                        // anything else clears both. A missing value means Left here, while the
                        // project tree read below defaults to Right.
                        string pos = (string)rkEnv.GetValue(_f94d_, "Left");
                        _fa1a_ = pos == "Left"; _fa1b_ = pos == "Right";
                        _fa1e_ = (int)rkEnv.GetValue(_f94e_, _fa1e_);
                        _fa21_.X = (int)rkEnv.GetValue(_f94f_, _fa21_.X);
                        _fa21_.Y = (int)rkEnv.GetValue(_f950_, _fa21_.Y);
                        _fa22_.Width = (int)rkEnv.GetValue(_f951_, _fa22_.Width);
                        _fa22_.Height = (int)rkEnv.GetValue(_f952_, _fa22_.Height);
                        pos = (string)rkEnv.GetValue(_f953_, "Right");
                        _fa1f_ = pos == "Left"; _fa20_ = pos == "Right";
                        _fa23_ = (int)rkEnv.GetValue(_f954_, _fa23_);
                        _fa24_ = (int)rkEnv.GetValue(_f955_, _fa24_);
                        _fa25_ = (int)rkEnv.GetValue(_f956_, _fa25_);
                        _fa26_ = (int)rkEnv.GetValue(_f957_, _fa26_);
                        // The zoom key string keeps its _cd0_ default when the value is absent.
                        // The writer stores it only when it is not null.
                        _f9ea_ = (string)rkEnv.GetValue(_f985_, _f9ea_);
                        try { _fa35_ = Boolean.Parse((string)rkEnv.GetValue(_f958_, _fa35_.ToString())); }
                        catch { }
                        try { _fa2b_ = Double.Parse((string)rkEnv.GetValue(_f959_, _fa2b_.ToString())); }
                        catch { }
                        _fa37_ = (int)rkEnv.GetValue(_f95a_, _fa37_);
                        _fa36_ = (string)rkEnv.GetValue(_f95b_, _fa36_);
                        _fa3f_ = (int)rkEnv.GetValue(_f95c_, _fa3f_);
                        _fa51_ = (int)rkEnv.GetValue(_f95d_, _fa51_);
                        _fa52_ = (int)rkEnv.GetValue(_f95e_, _fa52_);
                        _fa53_ = (int)rkEnv.GetValue(_f95f_, _fa53_);
                        _fa54_ = (int)rkEnv.GetValue(_f960_, _fa54_);

                        try { _fa3c_ = Boolean.Parse((string)rkEnv.GetValue(_f961_, _fa3c_.ToString())); }
                        catch { }
                        try { _fa3d_ = Boolean.Parse((string)rkEnv.GetValue(_f962_, _fa3d_.ToString())); }
                        catch { }
                        // Only a one-character string replaces the delimiter. An empty or longer
                        // value keeps the current char, which is ';' by default. A DWORD stored
                        // here makes the string cast throw into the outer catch.
                        string cval = (string)rkEnv.GetValue(_f963_, _fa3e_.ToString());
                        if (cval.Length == 1) _fa3e_ = cval[0];
                    }
                    catch { }
                    // The close comes after the catch, so the key is released whether or not a
                    // read threw.
                    rkEnv.Close();
                }
            }

            //  members

            /// GENERAL
            public bool _fa5e_(string reg_path, string reg_path_prof)
            {
                // Writes every value the registry constructor reads, in the same form: numbers as
                // DWORDs, flags and doubles as strings, lists numbered from 1.
                if (reg_path == null)
                    return false;
                // Any exception, for example missing write access, returns false. Values written
                // before the failure stay in the registry, so a failed save can leave a mix of new
                // and old values.
                try
                {
                    // CreateSubKey opens the key, or creates it if absent, and returns it
                    // writable. The using block disposes it even when a SetValue throws.
                    using (RegistryKey rkEnv = Registry.CurrentUser.CreateSubKey(reg_path))
                    {
                        rkEnv.SetValue(_f8ef_, _fa40_); rkEnv.SetValue(_f8f0_, _fa41_);
                        rkEnv.SetValue(_f8f1_, _fa42_); rkEnv.SetValue(_f8f2_, _fa43_);
                        rkEnv.SetValue(_f8f3_, _fa44_); rkEnv.SetValue(_f8f4_, _fa45_);
                        rkEnv.SetValue(_f8f5_, _fa46_); rkEnv.SetValue(_f8f6_, _fa47_);
                        rkEnv.SetValue(_f8f7_, _fa48_); rkEnv.SetValue(_f8f8_, _fa49_);
                        rkEnv.SetValue(_f8f9_, _fa4e_); rkEnv.SetValue(_f8fa_, _fa4f_);
                        rkEnv.SetValue(_f8fd_, _fa4a_); rkEnv.SetValue(_f8fe_, _fa4b_);
                        rkEnv.SetValue(_f8fb_, _fa4c_); rkEnv.SetValue(_f8fc_, _fa4d_);
                        rkEnv.SetValue(_f90a_, _fa3b_.ToString());
                        rkEnv.SetValue(_f90b_, _f9d2_);
                        rkEnv.SetValue(_f90d_, _f9d4_);
                        // Only Professional and ManagerRenderMode get their own names; any other
                        // mode is written as System and reads back as System.
                        rkEnv.SetValue(_f910_, _f9d8_ == ToolStripRenderMode.Professional ? "Professional" : _f9d8_ == ToolStripRenderMode.ManagerRenderMode ? "RenderManager" : "System");
                        rkEnv.SetValue(_f914_, _f9de_.ToString());
                        rkEnv.SetValue(_f913_, _f16e_.ToString());
                        rkEnv.SetValue(_f915_, _fdb_.ToString());
                        rkEnv.SetValue(_f916_, _f9e4_.ToString());
                        rkEnv.SetValue(_f917_, _f168_.ToString());
                        rkEnv.SetValue(_f918_, _fdc_.ToString());
                        rkEnv.SetValue(_f919_, _f9db_ == _f9c0_.Point ? "Point" : _f9db_ == _f9c0_.Cross ? "Cross" : "Line");
                        rkEnv.SetValue(_f91a_, _cd4_._f1b2b_(_f9da_));
                        // Null folder paths are skipped rather than deleted, so whatever value was
                        // stored before stays in place.
                        if (_f9f6_ != null) rkEnv.SetValue(_f920_, _f9f6_);
                        if (_f9f7_ != null) rkEnv.SetValue(_f921_, _f9f7_);
                        if (_f9f8_ != null) rkEnv.SetValue(_f922_, _f9f8_);
                        if (_f9f9_ != null) rkEnv.SetValue(_f923_, _f9f9_);
                        rkEnv.SetValue(_f926_, _f9fc_.ToString());
                        rkEnv.SetValue(_f927_, _f9fd_.ToString());
                        rkEnv.SetValue(_f928_, _f9fe_.ToString());
                        rkEnv.SetValue(_f929_, _f9ff_.ToString());
                        rkEnv.SetValue(_f92a_, _fa02_.ToString());
                        rkEnv.SetValue(_f92b_, _fa00_.X); rkEnv.SetValue(_f92c_, _fa00_.Y);
                        rkEnv.SetValue(_f92d_, _fa01_.Width); rkEnv.SetValue(_f92e_, _fa01_.Height);
                        // Slots past the list are deleted up to 99, so a shorter list leaves no
                        // old tail for the reader to pick up. With three entries, slots 1 to 3 are
                        // set and 4 to 99 removed. Entries past the 99th are not stored.
                        for (int i = 1; i < 100; i++)
                        {
                            if (i <= _fa0f_.Count) rkEnv.SetValue(_f930_ + i.ToString(), _fa0f_[i - 1]);
                            else rkEnv.DeleteValue(_f930_ + i.ToString(), false);
                        }
                        rkEnv.SetValue(_f92f_, _fa06_.ToString());
                        rkEnv.SetValue(_f931_, _fa09_.ToString());
                        rkEnv.SetValue(_f932_, _fa07_.X); rkEnv.SetValue(_f933_, _fa07_.Y);
                        rkEnv.SetValue(_f934_, _fa08_.Width); rkEnv.SetValue(_f935_, _fa08_.Height);
                        // Each column layout goes through the static helper below, which rebuilds
                        // one name list from both maps and writes the numbered values the reader
                        // expects.
                        _fa5e_(rkEnv, _f936_, _f937_, _f938_, _fa0b_, _fa0c_);
                        _fa5e_(rkEnv, _f939_, _f93a_, _f93b_, _fa0d_, _fa0e_);
                        rkEnv.SetValue(_f93c_, _fa12_.ToString());
                        rkEnv.SetValue(_f93d_, _fa10_.X); rkEnv.SetValue(_f93e_, _fa10_.Y);
                        rkEnv.SetValue(_f93f_, _fa11_.Width); rkEnv.SetValue(_f940_, _fa11_.Height);
                        _fa5e_(rkEnv, _f941_, _f942_, _f943_, _fa14_, _fa15_);
                        rkEnv.SetValue(_f944_, _fa18_.ToString());
                        rkEnv.SetValue(_f945_, _fa16_.X); rkEnv.SetValue(_f946_, _fa16_.Y);
                        rkEnv.SetValue(_f947_, _fa17_.Width); rkEnv.SetValue(_f948_, _fa17_.Height);
                        rkEnv.SetValue(_f949_, _fa1c_.X); rkEnv.SetValue(_f94a_, _fa1c_.Y);
                        rkEnv.SetValue(_f94b_, _fa1d_.Width); rkEnv.SetValue(_f94c_, _fa1d_.Height);
                        // A dock flag pair with neither flag set is written as an empty string,
                        // which the reader maps back to both false. When both are set, Left wins.
                        rkEnv.SetValue(_f94d_, _fa1a_ ? "Left" : _fa1b_ ? "Right" : "");
                        rkEnv.SetValue(_f94e_, _fa1e_);
                        rkEnv.SetValue(_f94f_, _fa21_.X); rkEnv.SetValue(_f950_, _fa21_.Y);
                        rkEnv.SetValue(_f951_, _fa22_.Width); rkEnv.SetValue(_f952_, _fa22_.Height);
                        rkEnv.SetValue(_f953_, _fa1f_ ? "Left" : _fa20_ ? "Right" : "");
                        rkEnv.SetValue(_f954_, _fa23_); rkEnv.SetValue(_f955_, _fa24_);
                        rkEnv.SetValue(_f956_, _fa25_); rkEnv.SetValue(_f957_, _fa26_);
                        // The zoom key and the auto-insert attribute are written only when not
                        // null, so a null field never replaces a stored value.
                        if (_f9ea_ != null) rkEnv.SetValue(_f985_, _f9ea_);
                        rkEnv.SetValue(_f958_, _fa35_.ToString());
                        rkEnv.SetValue(_f959_, _fa2b_.ToString());
                        rkEnv.SetValue(_f95a_, _fa37_);
                        if (_fa36_ != null) rkEnv.SetValue(_f95b_, _fa36_);
                        rkEnv.SetValue(_f95c_, _fa3f_);
                        rkEnv.SetValue(_f95d_, _fa51_); rkEnv.SetValue(_f95e_, _fa52_);
                        rkEnv.SetValue(_f95f_, _fa53_); rkEnv.SetValue(_f960_, _fa54_);
                        rkEnv.SetValue(_f961_, _fa3c_.ToString());
                        rkEnv.SetValue(_f962_, _fa3d_.ToString());
                        // The char's ToString gives a one-character string, the only form the
                        // reader accepts for the delimiter.
                        rkEnv.SetValue(_f963_, _fa3e_.ToString());
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            // One numbered list of column names with their width and index maps; a name missing
            // from a map gets no value there, as the reader expects.
            static void _fa5e_(RegistryKey rkEnv, string name_key, string width_key, string index_key, Hashtable widths, Hashtable indexes)
            {
                // Names come from the width map first, and index-only names are appended, so each
                // name occupies one slot. The order follows the Hashtable's enumeration. For
                // example, widths {A:120} and indexes {A:0, B:1} put A in slot 1 with width 120
                // and index 0. B goes in slot 2 with its width value deleted and index 1.
                List<object> names = new List<object>();
                foreach (object key in widths.Keys) names.Add(key);
                foreach (object key in indexes.Keys) if (!names.Contains(key)) names.Add(key);
                for (int i = 1; i < 100; i++)
                {
                    if (i <= names.Count)
                    {
                        object name = names[i - 1];
                        rkEnv.SetValue(name_key + i.ToString(), name);
                        // The (int) unboxing means a map value that is not an int throws. That
                        // exception reaches the catch of the instance _fa5e_, which returns false.
                        if (widths.ContainsKey(name)) rkEnv.SetValue(width_key + i.ToString(), (int)widths[name]);
                        else rkEnv.DeleteValue(width_key + i.ToString(), false);
                        if (indexes.ContainsKey(name)) rkEnv.SetValue(index_key + i.ToString(), (int)indexes[name]);
                        else rkEnv.DeleteValue(index_key + i.ToString(), false);
                    }
                    else rkEnv.DeleteValue(name_key + i.ToString(), false);
                }
            }

            public string _f9cc_
            {
                get { return formatText; }
                set
                {
                    formatText = value;
                    if (formatText.Contains("%%")) MessageBox.Show(formatText);
                }
            }

            /// <summary>
            /// Converts the grid length _f168_ to inches according to the unit _f9da_, dividing by
            /// 2.54 or 25.4, the centimetre and millimetre factors. _e5b_ also multiplies by the
            /// scale and 1.5. An unlisted unit is reported through _cd5_.Error, and the raw value
            /// is used as if it were already in inches.
            /// </summary>
            private double PrimaryLengthInInches(double scale)
            {
                if (_f9da_ == _f14f9_._e59_) return _f168_;
                if (_f9da_ == _f14f9_._e57_) return _f168_ / 2.54;
                if (_f9da_ == _f14f9_._e56_) return _f168_ / 25.4;
                if (_f9da_ == _f14f9_._e5b_) return _f168_ / 25.4 * scale * 1.5;
                _cd5_.Error("UnitLength");
                return _f168_;
            }

            /// <summary>
            /// Turns the inch length back through 25.4, multiplies by 4 and rounds to 4 decimals.
            /// With _f168_ = 3: unit _e56_ gives 3 / 25.4 * 25.4 * 4 = 12, _e57_ gives 3 / 2.54 *
            /// 101.6 = 120, _e59_ gives 304.8, and _e5b_ with scale 2 gives 3 * 2 * 1.5 * 4 = 36.
            /// </summary>
            public double _f9e0_(double scale)
            {
                return Math.Round(PrimaryLengthInInches(scale) * 25.4 * 4d, 4);
            }

            /// <summary>
            /// Same conversion for _f9dc_ in unit _f9dd_, without a scale and without an _e5b_
            /// case. That unit goes to the error branch and passes the raw value through.
            /// </summary>
            private double SecondaryLengthInInches
            {
                get
                {
                    if (_f9dd_ == _f14f9_._e59_) return _f9dc_;
                    if (_f9dd_ == _f14f9_._e57_) return _f9dc_ / 2.54;
                    if (_f9dd_ == _f14f9_._e56_) return _f9dc_ / 25.4;
                    _cd5_.Error("UnitLength");
                    return _f9dc_;
                }
            }

            /// <summary>
            /// Inches times 100, rounded to 4 decimals. With _f9dc_ = 2.5: _e56_ gives 2.5 / 25.4 *
            /// 100 = 9.8425, _e57_ gives 98.4252, and _e59_ gives 250.
            /// </summary>
            public double _f9e2_()
            {
                return Math.Round(SecondaryLengthInInches * 100d, 4);
            }

            /// <summary>
            /// Snap options are bits of _f9e3_. This property reads and sets only the Grid bit and
            /// leaves EndPoint, MidPoint and the other bits untouched. With the default Grid |
            /// Connector, _f9e4_ and _f9e9_ return true and the other getters false.
            /// </summary>
            public bool _f9e4_
            {
                get { return (_f9e3_ & _c5f_._f119b_.Grid) != 0; }
                set
                {
                    if (value)
                    {
                        _f9e3_ |= _c5f_._f119b_.Grid;
                        return;
                    }
                    _f9e3_ &= ~_c5f_._f119b_.Grid;
                }
            }

            public bool _f9e5_
            {
                get { return (_f9e3_ & _c5f_._f119b_.EndPoint) != 0; }
            }

            public bool _f9e6_
            {
                get { return (_f9e3_ & _c5f_._f119b_.MidPoint) != 0; }
            }

            public bool _f9e7_
            {
                get { return (_f9e3_ & _c5f_._f119b_.Center) != 0; }
            }

            public bool _f9e8_
            {
                get { return (_f9e3_ & _c5f_._f119b_.Intersection) != 0; }
            }

            public bool _f9e9_
            {
                get { return (_f9e3_ & _c5f_._f119b_.Connector) != 0; }
            }

            public int _fa04_
            {
                get { return 0; }
            }

            // register shellEx for special files like .dxf
            void RegisterShellExtension(string handlerId)
            {
                // Copies a shell handler from EvviVan.Document to the .dxf file type. If the
                // document class has a shellEx key for the handler id, its default value is taken.
                // The .dxf default value names the class key, and dxf_auto_file is set when that
                // value is missing. A shellEx key with the same value is created under that class
                // only if none exists, so an existing handler is never overwritten.
                try
                {
                    //Use the registry path for desired extension (Shellex --> {E357FCCD-A995-4576-B01F-234630154E96} is where the icon handlers are
                    Microsoft.Win32.RegistryKey chkval = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("EvviVan.Document\\shellEx\\{" + handlerId + "}");
                    // A missing handler key under EvviVan.Document resets _fa50_ to Default and
                    // writes nothing for .dxf.
                    if (chkval == null)
                        _fa50_ = OS._f1960_.Default;
                    else
                    {
                        // A handler key without a default value stops the copy here, but the key
                        // is still closed below.
                        string fname = (string)chkval.GetValue("");
                        if (fname != null)
                        {
                            RegistryKey regextension = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".dxf");
                            if (regextension == null) regextension = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(".dxf");
                            // OpenSubKey without the writable flag returns a read-only key. The
                            // key is therefore opened again with true before any SetValue, and the
                            // earlier lines only ensure it exists. The class key below is handled
                            // in the same way.
                            regextension = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".dxf", true);
                            if (regextension != null)
                            {
                                string newreg = (string)regextension.GetValue("");
                                // Only a missing default value is filled in. An existing value,
                                // even an empty one, is kept and used as the class key name.
                                if (newreg == null) regextension.SetValue("", newreg = "dxf_auto_file");
                                RegistryKey regfname = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(newreg);
                                if (regfname == null) regfname = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(newreg);
                                regfname = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(newreg, true);
                                if (regfname != null)
                                {
                                    RegistryKey regext = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(newreg + "\\shellEx\\{" + handlerId + "}");
                                    if (regext == null)
                                    {
                                        //create the key in the registry and enter in the value for the default switch
                                        regext = regfname.CreateSubKey("shellEx\\{" + handlerId + "}");
                                        regext.SetValue("", fname);
                                        regext.Close();
                                    }
                                    regfname.Close();
                                }
                                regextension.Close();
                            }
                        }
                        chkval.Close();
                    }
                }
                catch
                { 
                    // do nothing... file sharing can be changed
                }
            }

            //  public data members

            public bool _f9c2_ = true;
            public double _f9c3_ = _c81_._f1487_;
            public LineStyle _f9c4_ = LineStyle.STY_STDLINE;
            public System.Drawing.Color _f9c5_ = System.Drawing.Color.Black;
            public string _f9c6_ = "Arial";
            public System.Drawing.FontStyle _f9c7_;
            public _f1a25_ _f9c8_ = _f1a25_.CAP_NONE;
            public _f1a25_ _f9c9_ = _f1a25_.CAP_NONE;
            public FTComponent._c8e_._f15bc_ _f9ca_;
            private string formatText = _cd0_._f1ad8_;
            public string _f9cd_ = _cd0_._f1ad9_;
            public string _f9ce_ = _cd0_._f1ada_;
            public bool _f9cf_ = true;
            public bool _f9d0_ = true;
            public string _f9d1_ = _cd0_._f1adf_;
            public string _f9d2_ = "DE";
            public string _f9d3_ = "DE";
            public string _f9d4_ = "DE";
            public string _f9d5_ = "";
            public string _f9d6_ = "";
            public bool _f9d7_;
            public ToolStripRenderMode _f9d8_ = ToolStripRenderMode.System;
            public _c5f_._c7d_ _f779_ = new _c5f_._c7d_();
            public bool _f16e_ = true;
            public double _f168_ = 3d;
            public bool _f9d9_;
            public _f14f9_ _f9da_;
            public _f9c0_ _f9db_ = _f9c0_.Line;
            public double _f9dc_ = 2.5;
            public _f14f9_ _f9dd_;
            public bool _fdb_ = true;
            public bool _fdc_;
            public bool _fdd_;
            public bool _fde_;
            public bool _f151_;
            public bool _f9de_ = true;
            /// <summary>
            /// Default snap bits. The Grid flag read from the registry can change only the Grid
            /// bit, so Connector stays set unless other code clears it.
            /// </summary>
            public _c5f_._f119b_ _f9e3_ = _c5f_._f119b_.Grid | _c5f_._f119b_.Connector;
            public string _f9ea_ = _cd0_._f1aac_;
            public bool _f9eb_;
            public bool _f9ec_;
            public bool _f9ed_;
            public bool _f9ee_ = true;
            public bool _f9ef_ = true;
            public _f14f9_ _f9f0_;
            public bool _f9f1_ = true;
            public int _f9f2_ = 3;
            public double _f9f3_ = 1d;
            public bool _f9f4_ = true;
            public int _f9f5_ = -1;
            public string _f9f6_ = _c81_._f1491_;
            public string _f9f7_ = _c81_._f1493_;
            public string _f9f8_ = _c81_._f1492_;
            public string _f9f9_ = _c81_._f1494_;
            public string _f9fa_ = _c81_._f1495_;
            public string _f9fb_ = _c81_._f1496_;
            public bool _f9fc_ = true;
            public bool _f9fd_ = true;
            public bool _f9fe_;
            public bool _f9ff_ = true;
            public System.Drawing.Point _fa00_ = new System.Drawing.Point(0, 0);
            public System.Drawing.Size _fa01_ = new System.Drawing.Size(1000, 700);
            public bool _fa02_;
            public bool _fa03_;
            public bool _fa06_ = true;
            /// <summary>
            /// The -65535 point and size used by the dialogs and panes are the same values
            /// WindowLayout returns for a coordinate or size that is missing from the registry.
            /// </summary>
            public System.Drawing.Point _fa07_ = new System.Drawing.Point(-65535, -65535);
            public System.Drawing.Size _fa08_ = new System.Drawing.Size(-65535, -65535);
            public bool _fa09_;
            public bool _fa0a_;
            public Hashtable _fa0b_ = new Hashtable();
            public Hashtable _fa0c_ = new Hashtable();
            public Hashtable _fa0d_ = new Hashtable();
            public Hashtable _fa0e_ = new Hashtable();
            /// <summary>
            /// These defaults remain only when the registry holds no entry, because the reader
            /// replaces the list as a whole.
            /// </summary>
            public List<string> _fa0f_ = new List<string>() { _cd0_._f1ab3_, _cd0_._f1ab5_, _cd0_._f1aba_ };
            public System.Drawing.Point _fa10_ = new System.Drawing.Point(-65535, -65535);
            public System.Drawing.Size _fa11_ = new System.Drawing.Size(-65535, -65535);
            public bool _fa12_;
            public bool _fa13_;
            public Hashtable _fa14_ = new Hashtable();
            public Hashtable _fa15_ = new Hashtable();
            public System.Drawing.Point _fa16_ = new System.Drawing.Point(-65535, -65535);
            public System.Drawing.Size _fa17_ = new System.Drawing.Size(-65535, -65535);
            public bool _fa18_;
            public bool _fa19_;
            public bool _fa1a_ = true;
            public bool _fa1b_;
            public System.Drawing.Point _fa1c_ = new System.Drawing.Point(-65535, -65535);
            public System.Drawing.Size _fa1d_ = new System.Drawing.Size(-65535, -65535);
            public int _fa1e_ = 64;
            public bool _fa1f_;
            public bool _fa20_ = true;
            public System.Drawing.Point _fa21_ = new System.Drawing.Point(-65535, -65535);
            public System.Drawing.Size _fa22_ = new System.Drawing.Size(-65535, -65535);
            public int _fa23_ = 290;
            public int _fa24_ = 180;
            public int _fa25_;
            public int _fa26_;
            public double _fa27_ = 10d;
            public double _fa28_ = 8d;
            public double _fa29_ = 8d;
            public double _fa2a_ = 10d;
            public double _fa2b_ = 10d;
            public double _fa2c_ = 8d;
            public double _fa2d_ = 10d;
            public double _fa2e_ = 12d;
            public double _fa2f_ = 8d;
            public double _fa30_ = 8d;
            public double _fa31_ = 8d;
            public double _fa32_ = 8d;
            public double _fa33_ = 8d;
            public double _fa34_ = 12d;
            public bool _fa35_ = true;
            public string _fa36_ = _cd0_._f1abe_;
            public int _fa37_ = 10;
            public bool _fa38_ = _cd0_._f1adb_;
            public bool _fa39_ = _cd0_._f1adc_;
            public bool _fa3a_ = _cd0_._f1add_;
            public bool _fa3b_ = _cd0_._f1ade_;
            public bool _fa3c_ = true;
            public bool _fa3d_ = true;
            public char _fa3e_ = ';';
            public int _fa3f_;
            public int _fa40_ = 1;
            public int _fa41_ = 1;
            public int _fa42_ = 2;
            public int _fa43_ = 1;
            public int _fa44_ = 3;
            public int _fa45_ = 1;
            public int _fa46_ = 4;
            public int _fa47_ = 1;
            public int _fa48_ = 1;
            public int _fa49_ = 2;
            public int _fa4a_ = 2;
            public int _fa4b_ = 2;
            public int _fa4c_ = 3;
            public int _fa4d_ = 2;
            public int _fa4e_ = 4;
            public int _fa4f_ = 2;
            /// <summary>
            /// RegisterShellExtension sets this to Default when the document class has no handler
            /// key for an id. It keeps that value on the other paths.
            /// </summary>
            public OS._f1960_ _fa50_ = OS._f1960_.Default;
            public int _fa51_;
            public int _fa52_;
            public int _fa53_;
            public int _fa54_;
        }

        // current lib & prof pair
        public class _c2f_
        {
            //  construction / destruction

            public _c2f_(string reg_path)
            {
                // With a null path nothing is read: _fa61_ stays empty, _fa60_ null and _fa62_
                // true.
                if (reg_path == null)
                    return;

                int i, n = 0;
                // The selected index and the show-all flag come from the key itself through
                // Registry.CurrentUser. A missing index gives 0, and a missing flag keeps true. A
                // non-integer index falls back to 0, but an unparsable flag falls back to false,
                // not to true.
                RegistryKey rkEnv = Registry.CurrentUser.OpenSubKey(reg_path);
                if (rkEnv != null)
                {
                    try { n = (int)rkEnv.GetValue(_f97f_, n); }
                    catch { n = 0; }
                    try { _fa62_ = Boolean.Parse((string)rkEnv.GetValue(_f980_, _fa62_.ToString())); }
                    catch { _fa62_ = false; }
                    rkEnv.Close();
                }
                // Libraries are Tab0 to Tab99. A Tab without its Folders\Expanded subkey ends the
                // loop and is not added, so a gap stops the reading. _fa60_ is taken before that
                // check. For example, SelectedTab 2 still sets _fa60_ to Tab2's FileName even when
                // Tab2 is not added.
                for (i = 0; i < 100; i++)
                {
                    _c30_ lp = new _c30_();
                    rkEnv = _cd8_.OpenSubKey(reg_path + Path.DirectorySeparatorChar + _f991_ + i.ToString());
                    if (rkEnv != null)
                    {
                        try
                        {
                            lp.file_name = (string)rkEnv.GetValue(_f97d_, null);
                            if (i == n) _fa60_ = lp.file_name;
                        }
                        catch { }
                        rkEnv.Close();
                    }
                    rkEnv = _cd8_.OpenSubKey(reg_path + Path.DirectorySeparatorChar + _f991_ + i.ToString() +
                                Path.DirectorySeparatorChar + _f994_);
                    if (rkEnv == null)
                    {
                        break;
                    }
                    try
                    {
                        // Folder values are numbered from 1 and read until the first missing one,
                        // at most 999. They are stored in _f3f0_ from index 0.
                        for (int j = 1; j < 1000; j++)
                        {
                            string lr = (string)rkEnv.GetValue(_f97e_ + j.ToString(), null);
                            if (lr == null)
                            {
                                break;
                            }
                            lp._f3f0_.Add(lr);
                        }
                        // A library is added only after its folder list is read completely. An
                        // exception in that loop skips the library, but reading continues with the
                        // next Tab.
                        _fa61_.Add(lp);
                    }
                    catch { }
                    rkEnv.Close();
                }
            }

            //  members
            public bool _fa5e_(string reg_path, _ce9_ sel_lib, bool _fa62_)
            {
                // Writes the libraries of _fa61_ in the form the constructor reads: the index of the
                // selected library, the show-all flag and per library its file and its list. Each
                // library key is rewritten whole, so no list value of an earlier save stays behind.
                if (reg_path == null)
                    return false;
                try
                {
                    // n becomes the index of the last library whose file_name equals the selected
                    // one. With no selection or no match it stays 0, so the next read selects the
                    // first library.
                    int n = 0;
                    for (int i = 0; i < _fa61_.Count; i++)
                        if (sel_lib != null && ((_c30_)_fa61_[i]).file_name == sel_lib.file_name) n = i;
                    using (RegistryKey rkEnv = Registry.CurrentUser.CreateSubKey(reg_path))
                    {
                        rkEnv.SetValue(_f97f_, n);
                        // The flag written is the parameter _fa62_, which hides the field of the
                        // same name; the field's value is not written here.
                        rkEnv.SetValue(_f980_, _fa62_.ToString());
                        // Every Tab0 to Tab99 tree is removed first, so libraries beyond the
                        // current count disappear. The false argument keeps a missing tree from
                        // throwing.
                        for (int i = 0; i < 100; i++)
                            rkEnv.DeleteSubKeyTree(_f991_ + i.ToString(), false);
                        for (int i = 0; i < _fa61_.Count; i++)
                        {
                            _c30_ lp = (_c30_)_fa61_[i];
                            using (RegistryKey rkLib = rkEnv.CreateSubKey(_f991_ + i.ToString()))
                            {
                                if (lp.file_name != null) rkLib.SetValue(_f97d_, lp.file_name);
                                // The list key is created even for an empty folder list, because
                                // the reader stops at the first Tab that lacks it and would drop
                                // that library and all later ones.
                                using (RegistryKey rkList = rkLib.CreateSubKey(_f994_))
                                    for (int j = 0; j < lp._f3f0_.Count; j++)
                                        rkList.SetValue(_f97e_ + (j + 1).ToString(), lp._f3f0_[j]);
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return (true);
            }
            //  public data members
            public string _fa60_;
            public ArrayList _fa61_ = new ArrayList();
            public bool _fa62_ = true;


            //  types

            public class _c30_
            {
                //  construction / desctruction

                public _c30_()
                {
                }

                //  public data members
                public string file_name;
                /// <summary>
                /// Folder names in list order; the writer stores entry 0 as Folder1.
                /// </summary>
                public List<string> _f3f0_ = new List<string>();
            }
        }

        /// <summary>
        /// Two lists of file paths read from the numbered Db and Trans subkeys, keeping only paths
        /// of files that exist on disk when the constructor runs.
        /// </summary>
        public class _c31_
        {
            //  construction / destruction

            public _c31_(string reg_path)
            {
                if (reg_path == null)
                    return;

                // All 100 slots are tried, so a gap does not stop reading. A missing or null
                // FileName fails File.Exists and is dropped. Reading therefore compacts the list:
                // files in Db0 and Db3 become entries 0 and 1, and the next save stores them as
                // Db0 and Db1.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        RegistryKey rkEnv = _cd8_.OpenSubKey(reg_path + Path.DirectorySeparatorChar + _f992_ + i.ToString());
                        if (rkEnv != null)
                        {
                            string fn = (string)rkEnv.GetValue(_f97d_, null);
                            if (File.Exists(fn)) _fa65_.Add(fn);

                            rkEnv.Close();
                        }
                    }
                    catch { }
                }
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        RegistryKey rkEnv = _cd8_.OpenSubKey(reg_path + Path.DirectorySeparatorChar + _f993_ + i.ToString());
                        if (rkEnv != null)
                        {
                            string fn = (string)rkEnv.GetValue(_f97d_, null);
                            if (File.Exists(fn)) _fa66_.Add(fn);

                            rkEnv.Close();
                        }
                    }
                    catch { }
                }
            }

            //  members
            public void _fa5e_(string reg_path)
            {
                // Writes both file lists under the numbered keys the constructor reads; the keys
                // after the last file are removed.
                if (reg_path == null)
                    return;
                _fa5e_(reg_path + Path.DirectorySeparatorChar + _f992_, _fa65_);
                _fa5e_(reg_path + Path.DirectorySeparatorChar + _f993_, _fa66_);
            }

            static void _fa5e_(string key_prefix, List<string> files)
            {
                // Slot i gets files[i], and every slot from the list count up to 99 is deleted.
                // With two files, Db0 and Db1 are written and Db2 to Db99 removed. Files beyond
                // the hundredth are not stored. Each slot has its own try, so one failing key does
                // not stop the rest.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        if (i < files.Count)
                            using (RegistryKey rkEnv = Registry.CurrentUser.CreateSubKey(key_prefix + i.ToString()))
                                rkEnv.SetValue(_f97d_, files[i]);
                        else
                            Registry.CurrentUser.DeleteSubKey(key_prefix + i.ToString(), false);
                    }
                    catch { }
                }
            }

            // public data members
            public List<string> _fa65_ = new List<string>();
            public List<string> _fa66_ = new List<string>();

        }

        /// <summary>
        /// Per-window placement read from one key. It holds the Project value plus Window1, Window2
        /// and so on. Each window name has values with the same prefix and the suffixes X, Y,
        /// Width, Height, Maximized and Minimized.
        /// </summary>
        public class WindowLayout
        {
            //  construction / destruction

            public WindowLayout(string reg_path)
            {
                RegistryKey rkEnv = _cd8_.OpenSubKey(reg_path);
                if (rkEnv != null)
                {
                    _fa6b_ = (string)rkEnv.GetValue(_f981_, null);
                    // Windows are read from 1 until the first missing name, at most 999. An entry
                    // whose values fail is skipped, but later entries are still read.
                    for (int j = 1; j < 1000; j++)
                    {
                        string path = (string)rkEnv.GetValue(_f982_ + j.ToString(), null);
                        if (path == null)
                        {
                            break;
                        }
                        try
                        {
                            _s4_ ds = default(_s4_); ds.file = path;
                            // A missing coordinate or size becomes -65535. A value stored with
                            // another type than DWORD throws, and that window is skipped.
                            int x = (int)rkEnv.GetValue(_f982_ + j.ToString() + "X", (int)-65535);
                            int y = (int)rkEnv.GetValue(_f982_ + j.ToString() + "Y", (int)-65535);
                            int w = (int)rkEnv.GetValue(_f982_ + j.ToString() + "Width", (int)-65535);
                            int h = (int)rkEnv.GetValue(_f982_ + j.ToString() + "Height", (int)-65535);
                            // Maximized and Minimized must exist as strings such as True. When
                            // absent, the default is a boxed bool, the string cast throws, and the
                            // whole window entry is skipped.
                            bool mx = Boolean.Parse((string)rkEnv.GetValue(_f982_ + j.ToString() + "Maximized", (bool)false));
                            bool mn = Boolean.Parse((string)rkEnv.GetValue(_f982_ + j.ToString() + "Minimized", (bool)false));
                            ds.position = new System.Drawing.Point(x, y);
                            ds.size = new System.Drawing.Size(w, h);
                            ds._f7e2_ = mx;
                            ds._fa69_ = mn;

                            _fa6a_.Add(ds);
                        }
                        catch { }
                    }
                    rkEnv.Close();
                }
            }

            //  members
            public bool _fa6c_(string reg_path)
            {
                return (true);
            }

            //  public data members

            public string _fa6b_;

            public List<_s4_> _fa6a_ = new List<_s4_>();
            //  types

            public struct _s4_
            {
                public string file;
                public System.Drawing.Point position;
                public System.Drawing.Size size;
                /// <summary>
                /// _f7e2_ holds the Maximized value and _fa69_ the Minimized value, as parsed by
                /// the WindowLayout constructor.
                /// </summary>
                public bool _f7e2_;
                public bool _fa69_;
            }

        }
    }
}
