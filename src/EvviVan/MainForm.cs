/*
 * Declares part of the main window form: the string constants used as names of stored settings,
 * registry subkey paths, update-query templates and two output switches, followed by the form's
 * state fields and its designer-created controls. Each Key constant is a plain string whose value
 * matches the constant's name without the Key prefix, so code that reads or writes a setting must
 * use the same constant to find it again. Public fields such as Engine, DrawingArea, Context and
 * the dock panels let other code holding the form instance reach its parts. The private flags and
 * counters track loading, closing, dragging, progress and pending work.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Resources;
using EvviVan;
using GalriVia;

namespace EvviVan
{
  public partial class MainForm : System.Windows.Forms.Form
  {

    #region Constants









    /// <summary>
    /// Each Key value repeats its constant's name minus the Key prefix; keep that match when adding
    /// one. Code using a constant only ever sees the string, so changing a value means anything
    /// saved under the old string can no longer be reached through the constant.
    /// </summary>
    internal const string KeyAutomaticUpdates = "AutomaticUpdates";
    internal const string KeyEnableAddOns = "EnableAddOns";

    /// <summary>
    /// One format-string key per designation kind: fluidic, electric and user-defined. The frame
    /// text keys below repeat the same three kinds, so a new kind needs an entry in both groups to
    /// stay in step.
    /// </summary>
    internal const string KeyDesignationFormatStringFluidic = "DesignationFormatStringFluidic";
    internal const string KeyDesignationFormatStringElectric = "DesignationFormatStringElectric";
    internal const string KeyDesignationFormatStringUserDefined = "DesignationFormatStringUserDefined";

    /// <summary>
    /// Two separate switches, so enumeration and project consideration can be set independently of
    /// each other.
    /// </summary>
    internal const string KeyAutoDesignationEnumeration = "AutoDesignationEnumeration";
    internal const string KeyAutoDesignationConsiderProject = "AutoDesignationConsiderProject";

    internal const string KeyReferenceFormatString = "ReferenceFormatString";

    internal const string KeyFrameFluidicDesignationText = "FrameFluidicDesignationText";
    internal const string KeyFrameElectricDesignationText = "FrameElectricDesignationText";
    internal const string KeyFrameUserDefinedDesignationText = "FrameUserDefinedDesignationText";


    /// <summary>
    /// Two language keys, one for the parts list and one custom; they are looked up independently,
    /// so setting one leaves the other unchanged.
    /// </summary>
    internal const string KeyLanguagePartsList = "LanguagePartsList";
    internal const string KeyLanguageCustom = "LanguageCustom";

    internal const string KeyTranslationTable = "TranslationTable";

    internal const string KeyShowRulers = "ShowRulers";
    internal const string KeyShowPageSplitters = "ShowPageSplitters";

    /// <summary>
    /// Five independent snap switches, one name per snap target; any combination of them can be
    /// stored.
    /// </summary>
    internal const string KeySnapToEndPoint = "SnapToEndPoint";
    internal const string KeySnapToMidPoint = "SnapToMidPoint";
    internal const string KeySnapToCenter = "SnapToCenter";
    internal const string KeySnapToIntersection = "SnapToIntersection";
    internal const string KeySnapToConnector = "SnapToConnector";

    internal const string KeyFolderLocationCustomDataBases = "FolderLocationCustomDataBases";
    internal const string KeyFolderLocationCustomTranslationTables = "FolderLocationCustomTranslationTables";

















    /// <summary>
    /// Dimension settings are split into separate keys for unit, decimals, default layer, font size
    /// and scale, so each can be stored and changed alone.
    /// </summary>
    internal const string KeyShowDimensionUnit = "ShowDimensionUnit";
    internal const string KeyAutoDimensioning = "AutoDimensioning";
    internal const string KeyDimensionUnit = "DimensionUnit";
    internal const string KeyDimensionDecimals = "DimensionDecimals";
    internal const string KeyDimensionDefaultLayer = "DimensionDefaultLayer";
    internal const string KeyDimensionFontSize = "DimensionFontSize";
    internal const string KeyDimensionScale = "DimensionScale";

    /// <summary>
    /// The four auto-connect keys cover each pairing of pneumatic or electric with horizontal or
    /// vertical; a new direction or medium needs keys for every new pairing.
    /// </summary>
    internal const string KeyStrictConnections = "StrictConnections";
    internal const string KeyEnableAutoConnect = "EnableAutoConnect";
    internal const string KeyAutoConnectPneumaticHorizontal = "AutoConnectPneumaticHorizontal";
    internal const string KeyAutoConnectPneumaticVertical = "AutoConnectPneumaticVertical";
    internal const string KeyAutoConnectElectricHorizontal = "AutoConnectElectricHorizontal";
    internal const string KeyAutoConnectElectricVertical = "AutoConnectElectricVertical";

    /// <summary>
    /// Eleven font-size keys, one per kind of text or generated document, so each size is stored
    /// separately rather than derived from a single value.
    /// </summary>
    internal const string KeyComponentIDFontSize = "ComponentIDFontSize";
    internal const string KeyLineIDFontSize = "LineIDFontSize";
    internal const string KeyConnectorIDFontSize = "ConnectorIDFontSize";
    internal const string KeyTerminalIDFontSize = "TerminalIDFontSize";
    internal const string KeyDefaultTextFontSize = "DefaultTextFontSize";
    internal const string KeyCrossReferenceFontSize = "CrossReferenceFontSize";
    internal const string KeyPartsListFontSize = "PartsListFontSize";
    internal const string KeyTerminalAssignmentDiagFontSize = "TerminalAssignmentDiagFontSize";
    internal const string KeyCableMapFontSize = "CableMapFontSize";
    internal const string KeyCableListFontSize = "CableListFontSize";
    internal const string KeyContactImageFontSize = "ContactImageFontSize";

    /// <summary>
    /// Its value matches the name of the public EnableBackgroundCheck field below, but the two are
    /// separate members; nothing here links them.
    /// </summary>
    internal const string KeyEnableBackgroundCheck = "EnableBackgroundCheck";


    internal const string KeyServerPath = "ServerPath";


    /// <summary>
    /// Root key for every stored setting. All other registry paths below repeat this prefix
    /// literally, so moving the root means changing each of them as well, or older values will no
    /// longer be found.
    /// </summary>
    /// <summary>
    /// Settings are split into subkeys by area, so an area can be reset by deleting its subkey
    /// alone.
    /// </summary>


    internal const string RegistrySettingsCustom = @"SOFTWARE\ValdeVan\FluidDraw\Settings\Custom";

    /// <summary>
    /// A verbatim string, so each backslash is a literal path separator. It shares its prefix with
    /// the custom settings path above and, like it, names no hive, so where it resolves depends on
    /// the root key it is opened under.
    /// </summary>
    internal const string RegistryCodeMeter = @"SOFTWARE\ValdeVan\FluidDraw\WibuCodeMeter";

    /// <summary>
    /// The base address of the update query below, without a query string.
    /// </summary>
    internal const string UpdateInfoUrl = @"http://updates.example/f_draw/update5/get_fluiddraw5_update_info.pl";
    internal const string UpdateInfoQueryUrl = @"http://updates.example/f_draw/update5/get_fluiddraw5_update_info.pl?lang=%LANG%&prod=S&version={0}.{1}.{2}.{3}";

    /// <summary>
    /// Seven slots, 0 to 6, separated by an opening bracket, a CR LF pair and a closing bracket.
    /// Formatting "A" through "G" yields A, bracket, line break, bracket, B, and so on. Passing
    /// fewer than seven arguments makes String.Format throw FormatException.
    /// </summary>
    internal const string UpdateInfoFormat = "{0}[\r\n]{1}[\r\n]{2}[\r\n]{3}[\r\n]{4}[\r\n]{5}[\r\n]{6}";


    internal const double DefaultFontSize = 12.0;

    /// <summary>
    /// Both switches are const false, so code conditioned on them never runs; turning either one on
    /// means changing the constant and rebuilding, not a runtime setting.
    /// </summary>
    private const bool DebugOutput = false;
    private const bool TraceOutput = false;

    #endregion Constants

    #region Member Variables

    /// <summary>
    /// Public, so other classes holding the form reach this instance directly. Any of them can also
    /// replace it.
    /// </summary>
    public GalriVia._cba_ CoreLibrary;

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for an absent key, so a name that may be
    /// missing should be looked up with TryGetValue or ContainsKey.
    /// </summary>
    public Dictionary<string, _ccd_> FTSymbolSpecs;

    // -----------------------------------------------

    public FTDomainTools._c118_ DomainTools;

    // -----------------------------------------------

    string pendingFileName;

    // -----------------------------------------------

    FTUpdateDLL.FTUpdater updater;

    // -----------------------------------------------

    _ce5_ primaryCatalog;
    /// <summary>
    /// A pair of fields of the same type, held side by side; each may be null until it is assigned.
    /// </summary>
    _ce5_ secondaryCatalog;

    _cee_ fluidicFormat;
    _cee_ electricFormat;
    _cee_ userDefinedFormat;
    _cee_ referenceFormat;

    _c37_ searchBox;

    /// <summary>
    /// Stored as a long, so it can hold a 64-bit tick value without truncation.
    /// </summary>
    long lastTickCount;

    /// <summary>
    /// Separate flags for loading and closing; both are false until set, and nothing here stops
    /// both from being true at once.
    /// </summary>
    bool isLoading;
    bool isClosing;

    public _cf_ Engine;

    _c46_ prj_wnd;

    /// <summary>
    /// Three independent licensing flags; nothing in these declarations keeps them consistent with
    /// one another or with LicenseInfo.
    /// </summary>
    public bool IsDemo;
    public bool IsProfessional;
    public bool IsLicensed;

    public _c8_ LicenseInfo;

    /// <summary>
    /// Public, unlike suppressUpdates below, so code outside the form can see or change it.
    /// </summary>
    public bool IsStarting;
    private bool suppressUpdates;

    /// <summary>
    /// Public, so code outside the form can mark the project as changed or clear the mark.
    /// </summary>
    public bool IsModified;
    bool layoutRestored;

    /// <summary>
    /// A single array alongside the numbered toolStrip fields below; it stays null until assigned,
    /// and the numbered fields keep their own references regardless of its contents.
    /// </summary>
    ToolStrip[] toolStrips;

    public _c2e_ DrawingArea;
    public _c2f_ Context;
    public _c31_ StatusData;

    /// <summary>
    /// Public, so other code can read or replace the stored layout and the command-line arguments.
    /// </summary>
    public WindowLayout SavedLayout;
    public string[] CommandLineArgs;
    
    int pendingOperations;

    /// <summary>
    /// Five separate BackgroundWorker references declared in one statement. BackgroundWorker raises
    /// ProgressChanged and RunWorkerCompleted through the synchronization context captured when
    /// RunWorkerAsync is called, so UI controls can be touched from those handlers when the worker
    /// is started from the UI thread, but not from DoWork.
    /// </summary>
    BackgroundWorker loadWorker, saveWorker, checkWorker, printWorker, exportWorker;

    /// <summary>
    /// The value, maximum and visibility are kept apart from the progressBar control, so progress
    /// state lives in these fields.
    /// </summary>
    int progressValue;
    int progressMaximum;
    bool progressVisible;
    /// <summary>
    /// Start and end are longs, matching lastTickCount, so time values of that width fit without
    /// narrowing.
    /// </summary>
    long progressStart;
    long progressEnd;

    /// <summary>
    /// Arrays have a fixed length, so a new clipboard or selection content means assigning a new
    /// array rather than resizing this one.
    /// </summary>
    GalriVia._c5d_._sc_[] clipboardItems;
    
    GalriVia._c5d_._sc_[] selectedItems;

    /// <summary>
    /// The drag state is spread over four fields (image, offset, data and the isDragging flag
    /// below); resetting a drag means clearing all of them together.
    /// </summary>
    Bitmap dragImage;
    Point dragOffset;
    object dragData;

    bool isDragging;

    bool waitCursorShown;

    /// <summary>
    /// Kept apart from the five workers above, so an update check has its own flag and worker and
    /// does not share their state.
    /// </summary>
    bool isUpdating;

    BackgroundWorker updateWorker;

    _ce9_ activeTranslation;

    int lastMouseX;
    int lastMouseY;

    /// <summary>
    /// An untyped ArrayList: its elements come back as object and must be cast, and nothing here
    /// restricts what type is added.
    /// </summary>
    ArrayList recentFiles;
    
    _c43_ componentLibrary;
    _c5f_ projectData;

    /// <summary>
    /// Public ints for the two dock widths; no range is enforced here, so a caller can store zero
    /// or a negative width.
    /// </summary>
    public int LeftDockWidth;
    public int RightDockWidth;
    
    int activeTabIndex;

    public _f14f9_ CodeMeterInfo;

    /// <summary>
    /// Public display and behaviour toggles, all false until set, which any code holding the form
    /// can flip.
    /// </summary>
    public bool ShowRulers;
    public bool ShowPageSplitters;
    public bool ShowConnectorSnap;
    public bool PasteStickToMouse;
    public bool EnableBackgroundCheck;

    #endregion Member Variables

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The open and save dialogs are separate components, so filters and initial folders set on one
    /// do not carry over to the other.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.ToolStripSeparator separator1;
    private System.Windows.Forms.ToolStripMenuItem menuItem1;
    private System.Windows.Forms.ToolStripMenuItem menuItem2;
    private System.Windows.Forms.ToolStripMenuItem menuItem3;
    private System.Windows.Forms.ToolStripSeparator separator2;
    private System.Windows.Forms.ToolStripMenuItem menuItem4;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel2;
    private System.Windows.Forms.ToolStripMenuItem menuItem5;
    private System.Windows.Forms.ToolStripMenuItem menuItem6;
    private System.Windows.Forms.ToolStripMenuItem menuItem7;
    private System.Windows.Forms.ToolStripMenuItem menuItem8;
    private System.Windows.Forms.ToolStripSeparator separator3;
    private System.Windows.Forms.ToolStripSeparator separator4;
    private System.Windows.Forms.ToolStrip toolStrip1;
    /// <summary>
    /// Designer-created workers, distinct from the five worker fields declared above.
    /// </summary>
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private System.ComponentModel.BackgroundWorker backgroundWorker2;
    private System.Windows.Forms.ToolStripSeparator separator5;
    private System.Windows.Forms.ToolStripMenuItem menuItem9;
    private System.Windows.Forms.ToolStripMenuItem menuItem10;
    private System.Windows.Forms.ToolStripSeparator separator6;
    private System.Windows.Forms.ToolStripSeparator separator7;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripSeparator separator8;
    private System.Windows.Forms.ToolStripSeparator separator9;
    private System.Windows.Forms.ToolStripSeparator separator10;
    private System.Windows.Forms.TabControl tabControl1;
    /// <summary>
    /// Public, like DockPanel2, so other code can add controls to the dock areas or resize them.
    /// </summary>
    public System.Windows.Forms.Panel DockPanel1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.ToolStripSeparator separator11;
    private System.Windows.Forms.ToolStripMenuItem menuItem11;
    private System.Windows.Forms.ToolStripMenuItem menuItem12;
    private System.Windows.Forms.ToolStripMenuItem menuItem13;
    private System.Windows.Forms.ToolStripSeparator separator12;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.ToolStripSeparator separator13;
    private System.Windows.Forms.ToolStripMenuItem menuItem14;

    #region Menu Member Variables

    private System.Windows.Forms.ToolStripSeparator separator14;
    private System.Windows.Forms.ToolStripMenuItem menuItem15;
    private System.Windows.Forms.ToolStripSeparator separator15;
    private System.Windows.Forms.ToolStripSeparator separator16;
    private System.Windows.Forms.ToolStripSeparator separator17;
    private System.Windows.Forms.ToolStripSeparator separator18;
    /// <summary>
    /// PrintDialog and PageSetupDialog act on a PrintDocument only through their Document property,
    /// so each dialog must have this document assigned before its choices apply to it.
    /// </summary>
    private System.Drawing.Printing.PrintDocument printDocument;
    private System.Windows.Forms.PrintDialog printDialog;
    private System.Windows.Forms.PageSetupDialog pageSetupDialog;
    private System.Windows.Forms.ToolStripMenuItem menuItem16;
    private System.Windows.Forms.ToolStripSeparator separator19;
    private System.Windows.Forms.ToolStripMenuItem menuItem17;
    private System.Windows.Forms.ToolStripMenuItem menuItem18;
    private System.Windows.Forms.ToolStripMenuItem menuItem19;
    private System.Windows.Forms.ToolStripMenuItem menuItem20;
    private System.Windows.Forms.ToolStripMenuItem menuItem21;
    private System.Windows.Forms.ToolStripSeparator separator20;
    private System.Windows.Forms.ToolStripMenuItem menuItem22;
    private System.Windows.Forms.ToolStripMenuItem menuItem23;
    private System.Windows.Forms.ToolStripMenuItem menuItem24;
    private System.Windows.Forms.ToolStripMenuItem menuItem25;
    private System.Windows.Forms.ToolStrip toolStrip3;
    private System.Windows.Forms.ToolStrip toolStrip4;
    private System.Windows.Forms.ToolStrip toolStrip5;
    private System.Windows.Forms.ToolStrip toolStrip6;
    private System.Windows.Forms.ToolStripSeparator separator21;
    private System.Windows.Forms.ToolStripMenuItem menuItem26;
    private System.Windows.Forms.ToolStripMenuItem menuItem27;
    private System.Windows.Forms.ToolStripSeparator separator22;
    private System.Windows.Forms.ToolStripMenuItem menuItem28;
    private System.Windows.Forms.ToolStripMenuItem menuItem29;
    private System.Windows.Forms.ToolStripMenuItem menuItem30;
    public System.Windows.Forms.Panel DockPanel2;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.ToolStrip toolStrip7;
    private System.Windows.Forms.ToolStripSeparator separator23;
    private System.Windows.Forms.ToolStripSeparator separator24;
    private System.Windows.Forms.ToolStripSeparator separator25;
    private System.Windows.Forms.ToolStripSeparator separator26;
    private System.Windows.Forms.ToolStripSeparator separator27;
    private System.Windows.Forms.ToolStripMenuItem menuItem31;
    private System.Windows.Forms.ToolStripMenuItem menuItem32;
    private System.Windows.Forms.ToolStripSeparator separator28;
    private System.Windows.Forms.ToolStripSeparator separator29;
    private System.Windows.Forms.ToolStrip toolStrip8;
    private System.Windows.Forms.ToolStripButton toolStripButton1;
    private System.Windows.Forms.ToolStrip toolStrip9;
    private System.Windows.Forms.ToolStripMenuItem menuItem33;
    private System.Windows.Forms.ToolStripMenuItem menuItem34;
    private System.Windows.Forms.ToolStripMenuItem menuItem35;
    private System.Windows.Forms.ToolStripMenuItem menuItem36;
    private System.Windows.Forms.ToolStripMenuItem menuItem37;
    private System.Windows.Forms.ToolStripSeparator separator30;
    private System.Windows.Forms.ToolStripMenuItem menuItem38;
    private System.Windows.Forms.ToolStripSeparator separator31;
    private System.Windows.Forms.ToolStripMenuItem menuItem39;
    private System.Windows.Forms.ToolStripMenuItem menuItem40;
    private System.Windows.Forms.ToolStripMenuItem menuItem41;
    private System.Windows.Forms.ToolStripMenuItem menuItem42;
    private System.Windows.Forms.ToolStripMenuItem menuItem43;
    private System.Windows.Forms.ToolStripMenuItem menuItem44;
    private System.Windows.Forms.ToolStripMenuItem menuItem45;
    private System.Windows.Forms.ToolStripMenuItem menuItem46;
    private System.Windows.Forms.ToolStripMenuItem menuItem47;
    private System.Windows.Forms.ToolStripMenuItem menuItem48;
    private System.Windows.Forms.ToolStripMenuItem menuItem49;
    private System.Windows.Forms.ToolStripMenuItem menuItem50;
    private System.Windows.Forms.ToolStripMenuItem menuItem51;
    private System.Windows.Forms.ToolStripMenuItem menuItem52;
    private System.Windows.Forms.ToolStripSeparator separator32;
    private System.Windows.Forms.ToolStripSeparator separator33;
    private System.Windows.Forms.ToolStripSeparator separator34;
    private System.Windows.Forms.ToolStripSeparator separator35;
    private System.Windows.Forms.ToolStripMenuItem menuItem53;
    private System.Windows.Forms.ToolStripSeparator separator36;
    private System.Windows.Forms.ToolStripSeparator separator37;
    private System.Windows.Forms.ToolStripSeparator separator38;
    private System.Windows.Forms.ToolStripSeparator separator39;
    private System.Windows.Forms.ToolStripMenuItem menuItem54;
    private System.Windows.Forms.ToolStripMenuItem menuItem55;
    private System.Windows.Forms.ToolStripSeparator separator40;
    /// <summary>
    /// Separate from the file dialogs, and used for choosing a folder rather than a file.
    /// </summary>
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private System.Windows.Forms.ToolStripMenuItem menuItem56;
    private System.Windows.Forms.ToolStripSeparator separator41;
    private System.Windows.Forms.ToolStripSeparator separator42;
    /// <summary>
    /// The one public combo box, so code outside the form can read or change its items and
    /// selection.
    /// </summary>
    public System.Windows.Forms.ToolStripComboBox ToolStripComboBox1;
    private System.Windows.Forms.ToolStripMenuItem menuItem57;
    private System.Windows.Forms.ToolStripSeparator separator43;
    private System.Windows.Forms.ToolStripMenuItem menuItem58;
    private System.Windows.Forms.ToolStripSeparator separator44;
    private System.Windows.Forms.ToolStrip toolStrip10;
    private System.Windows.Forms.ToolStripSeparator separator45;
    private System.Windows.Forms.ToolStripMenuItem menuItem59;
    private System.Windows.Forms.ToolStrip toolStrip11;

    #endregion Menu Member Variables

    private System.Windows.Forms.ToolStripSeparator separator46;
    private System.Windows.Forms.ToolStripMenuItem menuItem60;
    private System.Windows.Forms.ToolStripMenuItem menuItem61;
    private System.Windows.Forms.ToolStripMenuItem menuItem62;
    private System.Windows.Forms.ToolStripSeparator separator47;
    private System.Windows.Forms.ToolStripSeparator separator48;
    private System.Windows.Forms.ToolStripSeparator separator49;
    private System.Windows.Forms.ToolStripMenuItem menuItem63;
    private System.Windows.Forms.ToolStripMenuItem menuItem64;
    private System.Windows.Forms.ToolStripSeparator separator50;
    private System.Windows.Forms.ToolStripMenuItem menuItem65;
    private System.Windows.Forms.ToolStripMenuItem menuItem66;
    /// <summary>
    /// Public tab buttons, declared with 2 before 1; the order of declaration sets no order on
    /// screen.
    /// </summary>
    public System.Windows.Forms.ToolStripButton ProjectFilesTab2;
    public System.Windows.Forms.ToolStripButton ProjectFilesTab1;
    private System.Windows.Forms.ToolStripMenuItem menuItem67;
    private System.Windows.Forms.ToolStripSeparator separator51;
    /// <summary>
    /// The progress bar and a status label sit alongside the progress fields above, which hold the
    /// values this bar may show.
    /// </summary>
    private System.Windows.Forms.ToolStripProgressBar progressBar;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel3;
    private System.Windows.Forms.ToolStripSeparator separator52;
    private System.Windows.Forms.ToolStripSeparator separator53;
    private System.Windows.Forms.ToolStripSeparator separator54;
    /// <summary>
    /// A drop-down button, whose menu items hang under its DropDownItems collection rather than a
    /// menu strip.
    /// </summary>
    private System.Windows.Forms.ToolStripDropDownButton dropDownButton1;
    private System.Windows.Forms.ToolStripSeparator separator55;
    private System.Windows.Forms.ToolStripMenuItem menuItem68;
    private System.Windows.Forms.ToolStripMenuItem menuItem69;
    private System.Windows.Forms.ToolStripMenuItem menuItem70;
    private System.Windows.Forms.ToolStripMenuItem menuItem71;
    private System.Windows.Forms.ToolStripSeparator separator56;
    private System.Windows.Forms.ToolStripMenuItem menuItem72;
    private System.Windows.Forms.ToolStripSeparator separator57;
    private System.Windows.Forms.ToolStripMenuItem menuItem73;
    private System.Windows.Forms.ToolStripMenuItem menuItem74;
    private System.Windows.Forms.ToolStripMenuItem menuItem75;
    private System.Windows.Forms.ToolStripMenuItem menuItem76;
    private System.Windows.Forms.ToolStripSeparator separator58;

    private System.Windows.Forms.ToolStripMenuItem menuItem77;
    private System.Windows.Forms.ToolStripMenuItem menuItem78;
    private System.Windows.Forms.ToolStripMenuItem menuItem79;
    private System.Windows.Forms.ToolStripMenuItem menuItem80;
    private System.Windows.Forms.ToolStripMenuItem menuItem81;
    private System.Windows.Forms.ToolStripMenuItem menuItem82;
    private System.Windows.Forms.ToolStripSeparator separator59;
    /// <summary>
    /// The suffix numbers on the menuItem, separator and toolStrip fields only tell the fields
    /// apart; nothing in these declarations ties a number to a menu's text or position.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem menuItem83;
  }
}
