namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        private void _f11_()
        {
            this._f10_ = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c2d_));
            this._fd28_ = new System.Windows.Forms.OpenFileDialog();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this._fdbb_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemProjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this._fdba_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc1_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc2_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc3_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc4_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd29_ = new System.Windows.Forms.ToolStripSeparator();
            this._fdbc_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this._fdbd_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd46_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc5_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemProjectSave = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc6_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveProjectAsComponentLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this._fdbe_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemImportDXF = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExportCircuit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPagePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPrintFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._fd32_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdbf_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc0_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._fd47_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd48_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd5a_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd9f_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUngroup = new System.Windows.Forms.ToolStripMenuItem();
            this._fd49_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemEnableScale = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEnableRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEditPolyline = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConnectAutomatically = new System.Windows.Forms.ToolStripMenuItem();
            this._fd9a_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd4a_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAlignHCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this._fd4b_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAlignTop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAlignVCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRotate = new System.Windows.Forms.ToolStripMenuItem();
            this._fd5b_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd5c_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd5d_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMirrorHorizontally = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMirrorVertically = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTransform = new System.Windows.Forms.ToolStripMenuItem();
            this._fd72_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd70_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd71_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd4c_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCustomize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this._fda6_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTranslationTable = new System.Windows.Forms.ToolStripMenuItem();
            this._fd90_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemRestoreDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this._fd2a_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd2b_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd2c_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd2d_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this._f89_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd2e_ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemInsertObjects = new System.Windows.Forms.ToolStripMenuItem();
            this._fd91_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFindProduct = new System.Windows.Forms.ToolStripMenuItem();
            this._fd92_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd65_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd66_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd67_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertFromCustomDB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb5_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDrawConductionLine = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb1_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdca_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb6_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDrawPartsList = new System.Windows.Forms.ToolStripMenuItem();
            this._fdab_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDrawTerm = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawTerms = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawTerminalAssignmentDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this._fd73_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDrawCable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawCableMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawCableList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDraw = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawLine = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawPolyLine = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawCircle = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawText = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDrawImage = new System.Windows.Forms.ToolStripMenuItem();
            this._fda2_ = new System.Windows.Forms.ToolStripSeparator();
            this._fda3_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDimH = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDimV = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDimD = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDimA = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDimF = new System.Windows.Forms.ToolStripMenuItem();
            this._fd44_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCheckDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaperSize = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCircuitLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPartsListProps = new System.Windows.Forms.ToolStripMenuItem();
            this._fda9_ = new System.Windows.Forms.ToolStripSeparator();
            this._fda8_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd59_ = new System.Windows.Forms.ToolStripSeparator();
            this._fdad_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdcb_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdae_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCircuitProps = new System.Windows.Forms.ToolStripMenuItem();
            this._fd33_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd34_ = new System.Windows.Forms.ToolStripMenuItem();
            this._f8a_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this._fd54_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd55_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd56_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd57_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd58_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemProject = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddActiveWindowToProject = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRemoveActiveWindowFromProject = new System.Windows.Forms.ToolStripMenuItem();
            this._f88_ = new System.Windows.Forms.ToolStripSeparator();
            this._fdac_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemManageCables = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemManageCrossReferences = new System.Windows.Forms.ToolStripMenuItem();
            this._fd9b_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemProjectProps = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewCircuitDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewPartsList = new System.Windows.Forms.ToolStripMenuItem();
            this._fda0_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemViewCompLib = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewProject = new System.Windows.Forms.ToolStripMenuItem();
            this._fd53_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemViewNoZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewPreviousView = new System.Windows.Forms.ToolStripMenuItem();
            this._fd52_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewZoomRect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemViewZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this._fd4e_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemShowPageBorders = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowRulers = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowPageDividers = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb2_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDisplayConnectorDescriptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplayConnectorDescriptionsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplayConnectorDescriptionsIndividual = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplayConnectorDescriptionsNone = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplayTerminalDirections = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc7_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc8_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdc9_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplaySwitchingElementsTable = new System.Windows.Forms.ToolStripMenuItem();
            this._fd94_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd43_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this._fd97_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd96_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddExistingSymbolFolder = new System.Windows.Forms.ToolStripMenuItem();
            this._fd98_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemRemoveActiveLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRenameActiveLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this._fd99_ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this._fd45_ = new System.Windows.Forms.ToolStripMenuItem();
            this._f6a8_ = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCascadeWindows = new System.Windows.Forms.ToolStripMenuItem();
            this._fd63_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd64_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd9e_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd9d_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd62_ = new System.Windows.Forms.ToolStripSeparator();
            this._fdaf_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb0_ = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this._fd2f_ = new System.Windows.Forms.ToolStripStatusLabel();
            this._fd30_ = new System.Windows.Forms.ToolStripStatusLabel();
            this._fdb4_ = new System.Windows.Forms.ToolStripStatusLabel();
            this._fdb3_ = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSplitButtonCodeMeter = new System.Windows.Forms.ToolStripSplitButton();
            this._fda7_ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this._fd9c_ = new System.Windows.Forms.ToolStripComboBox();
            this.ToolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonExecute = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this._f6a9_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this._fd35_ = new System.Windows.Forms.ToolStrip();
            this._fd38_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSplitButtonUndo = new System.Windows.Forms.ToolStripSplitButton();
            this._fd39_ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSplitButtonRedo = new System.Windows.Forms.ToolStripSplitButton();
            this._fd3a_ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButtonCut = new System.Windows.Forms.ToolStripButton();
            this._fd3c_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonEnableScale = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonEnableRotate = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonEditPolyLine = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonConnectAutomatically = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonLastView = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonFitToWindow = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignHCenter = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignRight = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignTop = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignVCenter = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAlignBottom = new System.Windows.Forms.ToolStripButton();
            this._fd4d_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonRotate = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonHMirror = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonVMirror = new System.Windows.Forms.ToolStripButton();
            this._fd3b_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonRewind = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonStep = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonStateChange = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this._fd36_ = new System.ComponentModel.BackgroundWorker();
            this._fd37_ = new System.ComponentModel.BackgroundWorker();
            this._fd3d_ = new System.Windows.Forms.ToolStrip();
            this._fd3f_ = new System.Windows.Forms.ToolStripSeparator();
            this.CompLibTab1 = new System.Windows.Forms.ToolStripButton();
            this._fd3e_ = new System.Windows.Forms.ToolStripSeparator();
            this.ProjectFilesTab1 = new System.Windows.Forms.ToolStripButton();
            this._fd40_ = new System.Windows.Forms.ToolStripSeparator();
            this.DrawingToolsTab1 = new System.Windows.Forms.ToolStripButton();
            this._fd6d_ = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._fd41_ = new System.Windows.Forms.TabControl();
            this._f4eb_ = new System.Windows.Forms.Panel();
            this._fd42_ = new System.Windows.Forms.Button();
            this._f7a2_ = new System.Windows.Forms.SaveFileDialog();
            this._f372_ = new System.Windows.Forms.ToolTip(this._f10_);
            this.printPreview = new System.Windows.Forms.PrintPreviewDialog();
            this._fd4f_ = new System.Drawing.Printing.PrintDocument();
            this._fd50_ = new System.Windows.Forms.PrintDialog();
            this._fd51_ = new System.Windows.Forms.PageSetupDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this._fd61_ = new System.Windows.Forms.ToolStrip();
            this._fd74_ = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonEditMode = new System.Windows.Forms.ToolStripButton();
            this._fd8f_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDrawLine = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawPolyLine = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawRectangle = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawCircle = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawEllipse = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawText = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawImage = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawPartsList = new System.Windows.Forms.ToolStripButton();
            this._fda5_ = new System.Windows.Forms.ToolStripSeparator();
            this._fd75_ = new System.Windows.Forms.ToolStripButton();
            this._fdaa_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDrawSingleTerminal = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawMultipleTerminals = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDrawCable = new System.Windows.Forms.ToolStripButton();
            this._fdb7_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDrawListOrTable = new System.Windows.Forms.ToolStripButton();
            this._fd5e_ = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this._fd76_ = new System.Windows.Forms.ToolStrip();
            this.toolStripPenColor = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd7d_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd7e_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPenStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd77_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd78_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd79_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd7a_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd7c_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPenWidth = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd7b_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd8d_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLineStart = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd80_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd81_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd82_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd83_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd84_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd85_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd86_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd8e_ = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLineEnd = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd7f_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd87_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd88_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd89_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd8a_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd8b_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fd8c_ = new System.Windows.Forms.ToolStripMenuItem();
            this._fdb9_ = new System.Windows.Forms.ToolStripSeparator();
            this._fdb8_ = new System.Windows.Forms.ToolStripDropDownButton();
            this._fd5f_ = new System.Windows.Forms.ToolStrip();
            this._fd60_ = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonNoZoom = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonZoomRect = new System.Windows.Forms.ToolStripButton();
            this._fd95_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonViewRulers = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonViewPageDividers = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonViewPageBorders = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonViewGrid = new System.Windows.Forms.ToolStripButton();
            this._fd93_ = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonCheck = new System.Windows.Forms.ToolStripButton();
            this._fda4_ = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSnapGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapConnector = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapEndPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapMidPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapIntersection = new System.Windows.Forms.ToolStripButton();
            this._fda1_ = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonDimH = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDimV = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDimD = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDimA = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDimF = new System.Windows.Forms.ToolStripButton();
            this._fd68_ = new System.Windows.Forms.Panel();
            this._fd69_ = new System.Windows.Forms.Button();
            this._fd6a_ = new System.Windows.Forms.ToolStrip();
            this._fd6b_ = new System.Windows.Forms.ToolStripSeparator();
            this.CompLibTab2 = new System.Windows.Forms.ToolStripButton();
            this._fd6c_ = new System.Windows.Forms.ToolStripSeparator();
            this.ProjectFilesTab2 = new System.Windows.Forms.ToolStripButton();
            this._fd6e_ = new System.Windows.Forms.ToolStripSeparator();
            this.DrawingToolsTab2 = new System.Windows.Forms.ToolStripButton();
            this._fd6f_ = new System.Windows.Forms.ToolStripSeparator();
            this._f79f_ = new System.Windows.Forms.FolderBrowserDialog();
            this._fdcc_ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this._fd35_.SuspendLayout();
            this._fd3d_.SuspendLayout();
            this._fd41_.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this._fd61_.SuspendLayout();
            this._fd74_.SuspendLayout();
            this._fd5e_.SuspendLayout();
            this._fd76_.SuspendLayout();
            this._fd5f_.SuspendLayout();
            this._fd60_.SuspendLayout();
            this._fda4_.SuspendLayout();
            this._fda1_.SuspendLayout();
            this._fd6a_.SuspendLayout();
            this.SuspendLayout();
            // 
            // _fd28_
            // 
            this._fd28_.FileName = "*.ct";
            this._fd28_.Filter = "Schaltkreisdateien (*.ct)|*.ct|Alle Dateien|*.*";
            this._fd28_.Multiselect = true;
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fdbb_,
            this._fdba_,
            this._fdc1_,
            this._fd29_,
            this._fdbc_,
            this._fd46_,
            this.MenuItemSaveFile,
            this.MenuItemSaveFileAs,
            this._fdc5_,
            this.MenuItemProjectSave,
            this._fdc6_,
            this.MenuItemSaveProjectAsComponentLibrary,
            this._fdbe_,
            this.MenuItemImportDXF,
            this.MenuItemExportCircuit,
            this.toolStripSeparator1,
            this.MenuItemPageSetup,
            this.MenuItemPagePreview,
            this.MenuItemPrintFile,
            this.toolStripSeparator2,
            this._fd32_,
            this._fdbf_,
            this._fdc0_,
            this.MenuItemQuit});
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(91, 20);
            this.MenuItemFile.Text = "~MenuItemFile";
            // 
            // _fdbb_
            // 
            this._fdbb_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemProjectNew});
            this._fdbb_.Name = "_fdbb_";
            this._fdbb_.Size = new System.Drawing.Size(288, 22);
            this._fdbb_.Text = "~MenuItemNew";
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenuItemNew.Size = new System.Drawing.Size(209, 22);
            this.MenuItemNew.Text = "~MenuItemPageFile";
            this.MenuItemNew.Click += new System.EventHandler(this._fb55_);
            // 
            // MenuItemProjectNew
            // 
            this.MenuItemProjectNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemProjectNew.Image")));
            this.MenuItemProjectNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemProjectNew.Name = "MenuItemProjectNew";
            this.MenuItemProjectNew.Size = new System.Drawing.Size(209, 22);
            this.MenuItemProjectNew.Text = "~MenuItemProjectFile";
            this.MenuItemProjectNew.Click += new System.EventHandler(this._fb97_);
            // 
            // _fdba_
            // 
            this._fdba_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpenFile,
            this.MenuItemOpenProject});
            this._fdba_.Name = "_fdba_";
            this._fdba_.Size = new System.Drawing.Size(288, 22);
            this._fdba_.Text = "~MenuItemOpen";
            // 
            // MenuItemOpenFile
            // 
            this.MenuItemOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpenFile.Image")));
            this.MenuItemOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemOpenFile.Name = "MenuItemOpenFile";
            this.MenuItemOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuItemOpenFile.Size = new System.Drawing.Size(210, 22);
            this.MenuItemOpenFile.Text = "~MenuItemPageFile";
            this.MenuItemOpenFile.Click += new System.EventHandler(this._fb28_);
            // 
            // MenuItemOpenProject
            // 
            this.MenuItemOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpenProject.Image")));
            this.MenuItemOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemOpenProject.Name = "MenuItemOpenProject";
            this.MenuItemOpenProject.Size = new System.Drawing.Size(210, 22);
            this.MenuItemOpenProject.Text = "~MenuItemProjectFile";
            this.MenuItemOpenProject.Click += new System.EventHandler(this._fb99_);
            // 
            // _fdc1_
            // 
            this._fdc1_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fdc2_,
            this._fdc3_,
            this._fdc4_});
            this._fdc1_.Name = "_fdc1_";
            this._fdc1_.Size = new System.Drawing.Size(288, 22);
            this._fdc1_.Text = "~MenuItemAddFile";
            // 
            // _fdc2_
            // 
            this._fdc2_.Name = "_fdc2_";
            this._fdc2_.Size = new System.Drawing.Size(242, 22);
            this._fdc2_.Text = "~MenuItemNewProjectCircuitFile";
            this._fdc2_.Click += new System.EventHandler(this._fbba_);
            // 
            // _fdc3_
            // 
            this._fdc3_.Name = "_fdc3_";
            this._fdc3_.Size = new System.Drawing.Size(242, 22);
            this._fdc3_.Text = "~MenuItemNewProjectPartsListFile";
            this._fdc3_.Click += new System.EventHandler(this._fbbb_);
            // 
            // _fdc4_
            // 
            this._fdc4_.Name = "_fdc4_";
            this._fdc4_.Size = new System.Drawing.Size(242, 22);
            this._fdc4_.Text = "~MenuItemExistingProjectFiles";
            this._fdc4_.Click += new System.EventHandler(this._fb81_);
            // 
            // _fd29_
            // 
            this._fd29_.Name = "_fd29_";
            this._fd29_.Size = new System.Drawing.Size(285, 6);
            // 
            // _fdbc_
            // 
            this._fdbc_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCloseFile,
            this._fdbd_});
            this._fdbc_.Name = "_fdbc_";
            this._fdbc_.Size = new System.Drawing.Size(288, 22);
            this._fdbc_.Text = "~MenuItemClose";
            // 
            // MenuItemCloseFile
            // 
            this.MenuItemCloseFile.Image = global::EvviVan.Properties.Resources.close;
            this.MenuItemCloseFile.Name = "MenuItemCloseFile";
            this.MenuItemCloseFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemCloseFile.Size = new System.Drawing.Size(212, 22);
            this.MenuItemCloseFile.Text = "~MenuItemPageFile";
            this.MenuItemCloseFile.Click += new System.EventHandler(this._fbc6_);
            // 
            // _fdbd_
            // 
            this._fdbd_.Image = global::EvviVan.Properties.Resources.close;
            this._fdbd_.Name = "_fdbd_";
            this._fdbd_.Size = new System.Drawing.Size(212, 22);
            this._fdbd_.Text = "~MenuItemProjectFile";
            this._fdbd_.Click += new System.EventHandler(this._fba1_);
            // 
            // _fd46_
            // 
            this._fd46_.Name = "_fd46_";
            this._fd46_.Size = new System.Drawing.Size(285, 6);
            // 
            // MenuItemSaveFile
            // 
            this.MenuItemSaveFile.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveFile.Image")));
            this.MenuItemSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemSaveFile.Name = "MenuItemSaveFile";
            this.MenuItemSaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuItemSaveFile.Size = new System.Drawing.Size(288, 22);
            this.MenuItemSaveFile.Text = "~MenuItemSaveFile";
            this.MenuItemSaveFile.Click += new System.EventHandler(this._fb6e_);
            // 
            // MenuItemSaveFileAs
            // 
            this.MenuItemSaveFileAs.Name = "MenuItemSaveFileAs";
            this.MenuItemSaveFileAs.Size = new System.Drawing.Size(288, 22);
            this.MenuItemSaveFileAs.Text = "~MenuItemSaveFileAs";
            this.MenuItemSaveFileAs.Click += new System.EventHandler(this._fb6f_);
            // 
            // _fdc5_
            // 
            this._fdc5_.Name = "_fdc5_";
            this._fdc5_.Size = new System.Drawing.Size(285, 6);
            // 
            // MenuItemProjectSave
            // 
            this.MenuItemProjectSave.Image = global::EvviVan.Properties.Resources.MenuItemSaveAllFiles_Image;
            this.MenuItemProjectSave.Name = "MenuItemProjectSave";
            this.MenuItemProjectSave.Size = new System.Drawing.Size(288, 22);
            this.MenuItemProjectSave.Text = "~MenuItemProjectSave";
            this.MenuItemProjectSave.Click += new System.EventHandler(this._fc39_);
            // 
            // _fdc6_
            // 
            this._fdc6_.Name = "_fdc6_";
            this._fdc6_.Size = new System.Drawing.Size(288, 22);
            this._fdc6_.Text = "~MenuItemProjectAs";
            this._fdc6_.Click += new System.EventHandler(this._fd12_);
            // 
            // MenuItemSaveProjectAsComponentLibrary
            // 
            this.MenuItemSaveProjectAsComponentLibrary.Name = "MenuItemSaveProjectAsComponentLibrary";
            this.MenuItemSaveProjectAsComponentLibrary.Size = new System.Drawing.Size(288, 22);
            this.MenuItemSaveProjectAsComponentLibrary.Text = "~MenuItemSaveProjectAsComponentLibrary";
            this.MenuItemSaveProjectAsComponentLibrary.Click += new System.EventHandler(this._fc3b_);
            // 
            // _fdbe_
            // 
            this._fdbe_.Name = "_fdbe_";
            this._fdbe_.Size = new System.Drawing.Size(285, 6);
            // 
            // MenuItemImportDXF
            // 
            this.MenuItemImportDXF.Name = "MenuItemImportDXF";
            this.MenuItemImportDXF.Size = new System.Drawing.Size(288, 22);
            this.MenuItemImportDXF.Text = "~MenuItemImportDXF";
            this.MenuItemImportDXF.Click += new System.EventHandler(this._fc89_);
            // 
            // MenuItemExportCircuit
            // 
            this.MenuItemExportCircuit.Name = "MenuItemExportCircuit";
            this.MenuItemExportCircuit.Size = new System.Drawing.Size(288, 22);
            this.MenuItemExportCircuit.Text = "~MenuItemExportCircuit";
            this.MenuItemExportCircuit.Click += new System.EventHandler(this._fc8a_);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(285, 6);
            // 
            // MenuItemPageSetup
            // 
            this.MenuItemPageSetup.Name = "MenuItemPageSetup";
            this.MenuItemPageSetup.Size = new System.Drawing.Size(288, 22);
            this.MenuItemPageSetup.Text = "~MenuItemPageSetup";
            this.MenuItemPageSetup.Click += new System.EventHandler(this._fbfd_);
            // 
            // MenuItemPagePreview
            // 
            this.MenuItemPagePreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemPagePreview.Image")));
            this.MenuItemPagePreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemPagePreview.Name = "MenuItemPagePreview";
            this.MenuItemPagePreview.Size = new System.Drawing.Size(288, 22);
            this.MenuItemPagePreview.Text = "~MenuItemPrintPreview";
            this.MenuItemPagePreview.Click += new System.EventHandler(this._fbe1_);
            // 
            // MenuItemPrintFile
            // 
            this.MenuItemPrintFile.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemPrintFile.Image")));
            this.MenuItemPrintFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemPrintFile.Name = "MenuItemPrintFile";
            this.MenuItemPrintFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItemPrintFile.Size = new System.Drawing.Size(288, 22);
            this.MenuItemPrintFile.Text = "~MenuItemPrintFile";
            this.MenuItemPrintFile.Click += new System.EventHandler(this._fbeb_);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(285, 6);
            // 
            // _fd32_
            // 
            this._fd32_.Name = "_fd32_";
            this._fd32_.Size = new System.Drawing.Size(288, 22);
            this._fd32_.Text = "~MenuItemRecentFiles";
            this._fd32_.DropDownClosed += new System.EventHandler(this._fb14_);
            // 
            // _fdbf_
            // 
            this._fdbf_.Name = "_fdbf_";
            this._fdbf_.Size = new System.Drawing.Size(288, 22);
            this._fdbf_.Text = "~MenuItemRecentProjects";
            // 
            // _fdc0_
            // 
            this._fdc0_.Name = "_fdc0_";
            this._fdc0_.Size = new System.Drawing.Size(285, 6);
            // 
            // MenuItemQuit
            // 
            this.MenuItemQuit.Name = "MenuItemQuit";
            this.MenuItemQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.MenuItemQuit.Size = new System.Drawing.Size(288, 22);
            this.MenuItemQuit.Text = "~MenuItemQuit";
            this.MenuItemQuit.Click += new System.EventHandler(this._fc05_);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUndo,
            this.MenuItemRedo,
            this.toolStripSeparator3,
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemDelete,
            this.toolStripSeparator4,
            this.MenuItemSelectAll,
            this._fd47_,
            this._fd48_,
            this._fd5a_,
            this._fd9f_,
            this.MenuItemUngroup,
            this._fd49_,
            this.MenuItemEnableScale,
            this.MenuItemEnableRotate,
            this.MenuItemEditPolyline,
            this.MenuItemConnectAutomatically,
            this._fd9a_,
            this._fd4a_,
            this.MenuItemRotate,
            this.MenuItemMirror,
            this.MenuItemTransform,
            this._fd72_,
            this._fd70_,
            this._fd71_,
            this._fd4c_,
            this.MenuItemProperties});
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(93, 20);
            this.MenuItemEdit.Text = "~MenuItemEdit";
            // 
            // MenuItemUndo
            // 
            this.MenuItemUndo.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemUndo.Image")));
            this.MenuItemUndo.Name = "MenuItemUndo";
            this.MenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.MenuItemUndo.Size = new System.Drawing.Size(260, 22);
            this.MenuItemUndo.Text = "~MenuItemUndo";
            this.MenuItemUndo.Click += new System.EventHandler(this._f5ae_);
            // 
            // MenuItemRedo
            // 
            this.MenuItemRedo.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemRedo.Image")));
            this.MenuItemRedo.Name = "MenuItemRedo";
            this.MenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.MenuItemRedo.Size = new System.Drawing.Size(260, 22);
            this.MenuItemRedo.Text = "~MenuItemRedo";
            this.MenuItemRedo.Click += new System.EventHandler(this._f5af_);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemCut
            // 
            this.MenuItemCut.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCut.Image")));
            this.MenuItemCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemCut.Name = "MenuItemCut";
            this.MenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MenuItemCut.Size = new System.Drawing.Size(260, 22);
            this.MenuItemCut.Text = "~MenuItemCut";
            this.MenuItemCut.Click += new System.EventHandler(this._f5ac_);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCopy.Image")));
            this.MenuItemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemCopy.Size = new System.Drawing.Size(260, 22);
            this.MenuItemCopy.Text = "~MenuItemCopy";
            this.MenuItemCopy.Click += new System.EventHandler(this._f4c2_);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemPaste.Image")));
            this.MenuItemPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItemPaste.Size = new System.Drawing.Size(260, 22);
            this.MenuItemPaste.Text = "~MenuItemPaste";
            this.MenuItemPaste.Click += new System.EventHandler(this._f4c4_);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDelete.Image")));
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.MenuItemDelete.Size = new System.Drawing.Size(260, 22);
            this.MenuItemDelete.Text = "~MenuItemDelete";
            this.MenuItemDelete.Click += new System.EventHandler(this._f4c3_);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemSelectAll
            // 
            this.MenuItemSelectAll.Name = "MenuItemSelectAll";
            this.MenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenuItemSelectAll.Size = new System.Drawing.Size(260, 22);
            this.MenuItemSelectAll.Text = "~MenuItemSelectAll";
            this.MenuItemSelectAll.Click += new System.EventHandler(this._f5ad_);
            // 
            // _fd47_
            // 
            this._fd47_.Name = "_fd47_";
            this._fd47_.Size = new System.Drawing.Size(257, 6);
            // 
            // _fd48_
            // 
            this._fd48_.Name = "_fd48_";
            this._fd48_.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this._fd48_.Size = new System.Drawing.Size(260, 22);
            this._fd48_.Text = "~MenuItemMakeGroup";
            this._fd48_.Click += new System.EventHandler(this._fbcd_);
            // 
            // _fd5a_
            // 
            this._fd5a_.Name = "_fd5a_";
            this._fd5a_.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this._fd5a_.Size = new System.Drawing.Size(260, 22);
            this._fd5a_.Text = "~MenuItemMakeMacroObject";
            this._fd5a_.Click += new System.EventHandler(this._fbcf_);
            // 
            // _fd9f_
            // 
            this._fd9f_.Name = "_fd9f_";
            this._fd9f_.Size = new System.Drawing.Size(260, 22);
            this._fd9f_.Text = "~MenuItemMakeCrossReference";
            this._fd9f_.Click += new System.EventHandler(this._fbd0_);
            // 
            // MenuItemUngroup
            // 
            this.MenuItemUngroup.Name = "MenuItemUngroup";
            this.MenuItemUngroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.MenuItemUngroup.Size = new System.Drawing.Size(260, 22);
            this.MenuItemUngroup.Text = "~MenuItemUngroup";
            this.MenuItemUngroup.Click += new System.EventHandler(this._fbce_);
            // 
            // _fd49_
            // 
            this._fd49_.Name = "_fd49_";
            this._fd49_.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemEnableScale
            // 
            this.MenuItemEnableScale.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemEnableScale.Image")));
            this.MenuItemEnableScale.Name = "MenuItemEnableScale";
            this.MenuItemEnableScale.ShortcutKeyDisplayString = "S";
            this.MenuItemEnableScale.Size = new System.Drawing.Size(260, 22);
            this.MenuItemEnableScale.Text = "~MenuItemEnableScale";
            this.MenuItemEnableScale.Click += new System.EventHandler(this._fbd6_);
            // 
            // MenuItemEnableRotate
            // 
            this.MenuItemEnableRotate.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemEnableRotate.Image")));
            this.MenuItemEnableRotate.Name = "MenuItemEnableRotate";
            this.MenuItemEnableRotate.ShortcutKeyDisplayString = "R";
            this.MenuItemEnableRotate.Size = new System.Drawing.Size(260, 22);
            this.MenuItemEnableRotate.Text = "~MenuItemEnableRotate";
            this.MenuItemEnableRotate.Click += new System.EventHandler(this._fbd7_);
            // 
            // MenuItemEditPolyline
            // 
            this.MenuItemEditPolyline.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemEditPolyline.Image")));
            this.MenuItemEditPolyline.Name = "MenuItemEditPolyline";
            this.MenuItemEditPolyline.ShortcutKeyDisplayString = "P";
            this.MenuItemEditPolyline.Size = new System.Drawing.Size(260, 22);
            this.MenuItemEditPolyline.Text = "~MenuItemEditPolyline";
            this.MenuItemEditPolyline.Click += new System.EventHandler(this._fbdd_);
            // 
            // MenuItemConnectAutomatically
            // 
            this.MenuItemConnectAutomatically.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemConnectAutomatically.Image")));
            this.MenuItemConnectAutomatically.Name = "MenuItemConnectAutomatically";
            this.MenuItemConnectAutomatically.ShortcutKeyDisplayString = "A";
            this.MenuItemConnectAutomatically.Size = new System.Drawing.Size(260, 22);
            this.MenuItemConnectAutomatically.Text = "~LabelConnectAutomatically";
            this.MenuItemConnectAutomatically.Click += new System.EventHandler(this._fbdb_);
            // 
            // _fd9a_
            // 
            this._fd9a_.Name = "_fd9a_";
            this._fd9a_.Size = new System.Drawing.Size(257, 6);
            // 
            // _fd4a_
            // 
            this._fd4a_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAlignLeft,
            this.MenuItemAlignHCenter,
            this.MenuItemAlignRight,
            this._fd4b_,
            this.MenuItemAlignTop,
            this.MenuItemAlignVCenter,
            this.MenuItemAlignBottom});
            this._fd4a_.Name = "_fd4a_";
            this._fd4a_.Size = new System.Drawing.Size(260, 22);
            this._fd4a_.Text = "~MenuItemAlignObjects";
            // 
            // MenuItemAlignLeft
            // 
            this.MenuItemAlignLeft.Image = global::EvviVan.Properties.Resources.halignl;
            this.MenuItemAlignLeft.Name = "MenuItemAlignLeft";
            this.MenuItemAlignLeft.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignLeft.Text = "~MenuItemAlignLeft";
            this.MenuItemAlignLeft.Click += new System.EventHandler(this._fbc7_);
            // 
            // MenuItemAlignHCenter
            // 
            this.MenuItemAlignHCenter.Image = global::EvviVan.Properties.Resources.halignc;
            this.MenuItemAlignHCenter.Name = "MenuItemAlignHCenter";
            this.MenuItemAlignHCenter.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignHCenter.Text = "~MenuItemAlignHCenter";
            this.MenuItemAlignHCenter.Click += new System.EventHandler(this._fbc8_);
            // 
            // MenuItemAlignRight
            // 
            this.MenuItemAlignRight.Image = global::EvviVan.Properties.Resources.halignr;
            this.MenuItemAlignRight.Name = "MenuItemAlignRight";
            this.MenuItemAlignRight.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignRight.Text = "~MenuItemAlignRight";
            this.MenuItemAlignRight.Click += new System.EventHandler(this._fbc9_);
            // 
            // _fd4b_
            // 
            this._fd4b_.Name = "_fd4b_";
            this._fd4b_.Size = new System.Drawing.Size(190, 6);
            // 
            // MenuItemAlignTop
            // 
            this.MenuItemAlignTop.Image = global::EvviVan.Properties.Resources.valignt;
            this.MenuItemAlignTop.Name = "MenuItemAlignTop";
            this.MenuItemAlignTop.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignTop.Text = "~MenuItemAlignTop";
            this.MenuItemAlignTop.Click += new System.EventHandler(this._fbca_);
            // 
            // MenuItemAlignVCenter
            // 
            this.MenuItemAlignVCenter.Image = global::EvviVan.Properties.Resources.valignc;
            this.MenuItemAlignVCenter.Name = "MenuItemAlignVCenter";
            this.MenuItemAlignVCenter.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignVCenter.Text = "~MenuItemAlignVCenter";
            this.MenuItemAlignVCenter.Click += new System.EventHandler(this._fbcb_);
            // 
            // MenuItemAlignBottom
            // 
            this.MenuItemAlignBottom.Image = global::EvviVan.Properties.Resources.valignb;
            this.MenuItemAlignBottom.Name = "MenuItemAlignBottom";
            this.MenuItemAlignBottom.Size = new System.Drawing.Size(193, 22);
            this.MenuItemAlignBottom.Text = "~MenuItemAlignBottom";
            this.MenuItemAlignBottom.Click += new System.EventHandler(this._fbcc_);
            // 
            // MenuItemRotate
            // 
            this.MenuItemRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd5b_,
            this._fd5c_,
            this._fd5d_});
            this.MenuItemRotate.Name = "MenuItemRotate";
            this.MenuItemRotate.Size = new System.Drawing.Size(260, 22);
            this.MenuItemRotate.Text = "~MenuItemRotate";
            // 
            // _fd5b_
            // 
            this._fd5b_.Name = "_fd5b_";
            this._fd5b_.Size = new System.Drawing.Size(97, 22);
            this._fd5b_.Text = "90°";
            this._fd5b_.Click += new System.EventHandler(this._fc00_);
            // 
            // _fd5c_
            // 
            this._fd5c_.Name = "_fd5c_";
            this._fd5c_.Size = new System.Drawing.Size(97, 22);
            this._fd5c_.Text = "180°";
            this._fd5c_.Click += new System.EventHandler(this._fc01_);
            // 
            // _fd5d_
            // 
            this._fd5d_.Name = "_fd5d_";
            this._fd5d_.Size = new System.Drawing.Size(97, 22);
            this._fd5d_.Text = "270°";
            this._fd5d_.Click += new System.EventHandler(this._fc02_);
            // 
            // MenuItemMirror
            // 
            this.MenuItemMirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMirrorHorizontally,
            this.MenuItemMirrorVertically});
            this.MenuItemMirror.Name = "MenuItemMirror";
            this.MenuItemMirror.Size = new System.Drawing.Size(260, 22);
            this.MenuItemMirror.Text = "~MenuItemMirror";
            // 
            // MenuItemMirrorHorizontally
            // 
            this.MenuItemMirrorHorizontally.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemMirrorHorizontally.Image")));
            this.MenuItemMirrorHorizontally.Name = "MenuItemMirrorHorizontally";
            this.MenuItemMirrorHorizontally.Size = new System.Drawing.Size(214, 22);
            this.MenuItemMirrorHorizontally.Text = "~MenuItemMirrorHorizontally";
            this.MenuItemMirrorHorizontally.Click += new System.EventHandler(this._fbd2_);
            // 
            // MenuItemMirrorVertically
            // 
            this.MenuItemMirrorVertically.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemMirrorVertically.Image")));
            this.MenuItemMirrorVertically.Name = "MenuItemMirrorVertically";
            this.MenuItemMirrorVertically.Size = new System.Drawing.Size(214, 22);
            this.MenuItemMirrorVertically.Text = "~MenuItemMirrorVertically";
            this.MenuItemMirrorVertically.Click += new System.EventHandler(this._fbd3_);
            // 
            // MenuItemTransform
            // 
            this.MenuItemTransform.Name = "MenuItemTransform";
            this.MenuItemTransform.Size = new System.Drawing.Size(260, 22);
            this.MenuItemTransform.Text = "~MenuItemTransform";
            this.MenuItemTransform.Visible = false;
            // 
            // _fd72_
            // 
            this._fd72_.Name = "_fd72_";
            this._fd72_.Size = new System.Drawing.Size(257, 6);
            // 
            // _fd70_
            // 
            this._fd70_.Name = "_fd70_";
            this._fd70_.Size = new System.Drawing.Size(260, 22);
            this._fd70_.Text = "~MenuItemDefineConnector";
            this._fd70_.Click += new System.EventHandler(this._fc86_);
            // 
            // _fd71_
            // 
            this._fd71_.Name = "_fd71_";
            this._fd71_.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F2)));
            this._fd71_.Size = new System.Drawing.Size(260, 22);
            this._fd71_.Text = "~MenuItemDeleteConnector";
            this._fd71_.Click += new System.EventHandler(this._fc87_);
            // 
            // _fd4c_
            // 
            this._fd4c_.Name = "_fd4c_";
            this._fd4c_.Size = new System.Drawing.Size(257, 6);
            // 
            // MenuItemProperties
            // 
            this.MenuItemProperties.Name = "MenuItemProperties";
            this.MenuItemProperties.Size = new System.Drawing.Size(260, 22);
            this.MenuItemProperties.Text = "~MenuItemProperties";
            this.MenuItemProperties.Click += new System.EventHandler(this._fbff_);
            // 
            // MenuItemTools
            // 
            this.MenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCustomize,
            this.MenuItemOptions,
            this._fda6_,
            this.MenuItemTranslationTable,
            this._fd90_,
            this.MenuItemRestoreDefaults,
            this._fdcc_});
            this.MenuItemTools.Name = "MenuItemTools";
            this.MenuItemTools.Size = new System.Drawing.Size(100, 20);
            this.MenuItemTools.Text = "~MenuItemTools";
            // 
            // MenuItemCustomize
            // 
            this.MenuItemCustomize.Name = "MenuItemCustomize";
            this.MenuItemCustomize.Size = new System.Drawing.Size(254, 22);
            this.MenuItemCustomize.Text = "~MenuItemCustomize";
            this.MenuItemCustomize.Visible = false;
            this.MenuItemCustomize.Click += new System.EventHandler(this._fc1d_);
            // 
            // MenuItemOptions
            // 
            this.MenuItemOptions.Name = "MenuItemOptions";
            this.MenuItemOptions.Size = new System.Drawing.Size(254, 22);
            this.MenuItemOptions.Text = "~MenuItemOptions";
            this.MenuItemOptions.Click += new System.EventHandler(this._fc1a_);
            // 
            // _fda6_
            // 
            this._fda6_.Name = "_fda6_";
            this._fda6_.Size = new System.Drawing.Size(254, 22);
            this._fda6_.Text = "~MenuItemCustomProductDataBases";
            this._fda6_.Click += new System.EventHandler(this._fcf4_);
            // 
            // MenuItemTranslationTable
            // 
            this.MenuItemTranslationTable.Name = "MenuItemTranslationTable";
            this.MenuItemTranslationTable.Size = new System.Drawing.Size(254, 22);
            this.MenuItemTranslationTable.Text = "~MenuItemTranslationTable";
            this.MenuItemTranslationTable.Click += new System.EventHandler(this._fcf5_);
            // 
            // _fd90_
            // 
            this._fd90_.Name = "_fd90_";
            this._fd90_.Size = new System.Drawing.Size(251, 6);
            // 
            // MenuItemRestoreDefaults
            // 
            this.MenuItemRestoreDefaults.Name = "MenuItemRestoreDefaults";
            this.MenuItemRestoreDefaults.Size = new System.Drawing.Size(254, 22);
            this.MenuItemRestoreDefaults.Text = "~MenuItemRestoreDefaults";
            this.MenuItemRestoreDefaults.Click += new System.EventHandler(this._facb_);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd2a_,
            this._fd2b_,
            this._fd2c_,
            this._fd2d_,
            this.MenuItemCheckForUpdates,
            this._f89_,
            this._fd2e_});
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(96, 20);
            this.MenuItemHelp.Text = "~MenuItemHelp";
            // 
            // _fd2a_
            // 
            this._fd2a_.Name = "_fd2a_";
            this._fd2a_.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this._fd2a_.Size = new System.Drawing.Size(233, 22);
            this._fd2a_.Text = "~MenuItemHelpContents";
            this._fd2a_.Click += new System.EventHandler(this._fce9_);
            // 
            // _fd2b_
            // 
            this._fd2b_.Name = "_fd2b_";
            this._fd2b_.Size = new System.Drawing.Size(233, 22);
            this._fd2b_.Text = "~MenuItemHelpIndex";
            this._fd2b_.Click += new System.EventHandler(this._fcea_);
            // 
            // _fd2c_
            // 
            this._fd2c_.Name = "_fd2c_";
            this._fd2c_.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1)));
            this._fd2c_.Size = new System.Drawing.Size(233, 22);
            this._fd2c_.Text = "~MenuItemHelpSearch";
            this._fd2c_.Click += new System.EventHandler(this._fceb_);
            // 
            // _fd2d_
            // 
            this._fd2d_.Name = "_fd2d_";
            this._fd2d_.Size = new System.Drawing.Size(230, 6);
            // 
            // MenuItemCheckForUpdates
            // 
            this.MenuItemCheckForUpdates.Name = "MenuItemCheckForUpdates";
            this.MenuItemCheckForUpdates.Size = new System.Drawing.Size(233, 22);
            this.MenuItemCheckForUpdates.Text = "~MenuItemCheckForUpdates";
            this.MenuItemCheckForUpdates.Click += new System.EventHandler(this._fd18_);
            // 
            // _f89_
            // 
            this._f89_.Name = "_f89_";
            this._f89_.Size = new System.Drawing.Size(230, 6);
            // 
            // _fd2e_
            // 
            this._fd2e_.Name = "_fd2e_";
            this._fd2e_.Size = new System.Drawing.Size(233, 22);
            this._fd2e_.Text = "~MenuItemHelpAbout";
            this._fd2e_.Click += new System.EventHandler(this._fc84_);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemInsertObjects,
            this.MenuItemDraw,
            this._fd44_,
            this._fd33_,
            this.MenuItemProject,
            this.MenuItemView,
            this.MenuItemLibrary,
            this.MenuItemTools,
            this.MenuItemWindow,
            this.MenuItemHelp,
            this._fdaf_});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(1230, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItemInsertObjects
            // 
            this.MenuItemInsertObjects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd91_,
            this.MenuItemFindProduct,
            this._fd92_,
            this._fd65_,
            this._fd66_,
            this._fd67_,
            this.MenuItemInsertFromCustomDB,
            this._fdb5_,
            this.MenuItemDrawConductionLine,
            this._fdb1_,
            this._fdca_,
            this._fdb6_,
            this.MenuItemDrawPartsList,
            this._fdab_,
            this.MenuItemDrawTerm,
            this.MenuItemDrawTerms,
            this.MenuItemDrawTerminalAssignmentDiagram,
            this._fd73_,
            this.MenuItemDrawCable,
            this.MenuItemDrawCableMap,
            this.MenuItemDrawCableList});
            this.MenuItemInsertObjects.Name = "MenuItemInsertObjects";
            this.MenuItemInsertObjects.Size = new System.Drawing.Size(141, 20);
            this.MenuItemInsertObjects.Text = "~MenuItemInsertObjects";
            // 
            // _fd91_
            // 
            this._fd91_.Name = "_fd91_";
            this._fd91_.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this._fd91_.Size = new System.Drawing.Size(289, 22);
            this._fd91_.Text = "~MenuItemFindSymbolDescription";
            this._fd91_.Click += new System.EventHandler(this._fc13_);
            // 
            // MenuItemFindProduct
            // 
            this.MenuItemFindProduct.Name = "MenuItemFindProduct";
            this.MenuItemFindProduct.Size = new System.Drawing.Size(289, 22);
            this.MenuItemFindProduct.Text = "~MenuItemFindProduct";
            this.MenuItemFindProduct.Visible = false;
            this.MenuItemFindProduct.Click += new System.EventHandler(this._fc17_);
            // 
            // _fd92_
            // 
            this._fd92_.Name = "_fd92_";
            this._fd92_.Size = new System.Drawing.Size(286, 6);
            // 
            // _fd65_
            // 
            this._fd65_.Name = "_fd65_";
            this._fd65_.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this._fd65_.Size = new System.Drawing.Size(289, 22);
            this._fd65_.Text = "~MenuItemInsertFromQUATEREX";
            this._fd65_.Click += new System.EventHandler(this._fc18_);
            // 
            // _fd66_
            // 
            this._fd66_.Name = "_fd66_";
            this._fd66_.Size = new System.Drawing.Size(289, 22);
            this._fd66_.Text = "~MenuItemInsertFromShoppingBasket";
            this._fd66_.Click += new System.EventHandler(this._fc6d_);
            // 
            // _fd67_
            // 
            this._fd67_.Name = "_fd67_";
            this._fd67_.Size = new System.Drawing.Size(289, 22);
            this._fd67_.Text = "~MenuItemInsertFromCVSFile";
            this._fd67_.Click += new System.EventHandler(this._fc27_);
            // 
            // MenuItemInsertFromCustomDB
            // 
            this.MenuItemInsertFromCustomDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.MenuItemInsertFromCustomDB.Name = "MenuItemInsertFromCustomDB";
            this.MenuItemInsertFromCustomDB.Size = new System.Drawing.Size(289, 22);
            this.MenuItemInsertFromCustomDB.Text = "~MenuItemInsertFromCustomDB";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem4.Text = "toolStripMenuItem4";
            // 
            // _fdb5_
            // 
            this._fdb5_.Name = "_fdb5_";
            this._fdb5_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemDrawConductionLine
            // 
            this.MenuItemDrawConductionLine.Image = global::EvviVan.Properties.Resources.draw_pline;
            this.MenuItemDrawConductionLine.Name = "MenuItemDrawConductionLine";
            this.MenuItemDrawConductionLine.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawConductionLine.Text = "~MenuItemDrawConductionLine";
            this.MenuItemDrawConductionLine.Click += new System.EventHandler(this._fc9e_);
            // 
            // _fdb1_
            // 
            this._fdb1_.Name = "_fdb1_";
            this._fdb1_.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this._fdb1_.Size = new System.Drawing.Size(289, 22);
            this._fdb1_.Text = "~MenuItemDrawDefineConnector";
            this._fdb1_.Click += new System.EventHandler(this._fc88_);
            // 
            // _fdca_
            // 
            this._fdca_.Name = "_fdca_";
            this._fdca_.Size = new System.Drawing.Size(289, 22);
            this._fdca_.Text = "~MenuItemDefineElectricalPotential";
            this._fdca_.Click += new System.EventHandler(this._fd13_);
            // 
            // _fdb6_
            // 
            this._fdb6_.Name = "_fdb6_";
            this._fdb6_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemDrawPartsList
            // 
            this.MenuItemDrawPartsList.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawPartsList.Image")));
            this.MenuItemDrawPartsList.Name = "MenuItemDrawPartsList";
            this.MenuItemDrawPartsList.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawPartsList.Text = "~MenuItemDrawPartsList";
            this.MenuItemDrawPartsList.Click += new System.EventHandler(this._fca4_);
            // 
            // _fdab_
            // 
            this._fdab_.Name = "_fdab_";
            this._fdab_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemDrawTerm
            // 
            this.MenuItemDrawTerm.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawTerm.Image")));
            this.MenuItemDrawTerm.Name = "MenuItemDrawTerm";
            this.MenuItemDrawTerm.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawTerm.Text = "~MenuItemDrawElectricTerminal";
            this.MenuItemDrawTerm.Click += new System.EventHandler(this._fcb0_);
            // 
            // MenuItemDrawTerms
            // 
            this.MenuItemDrawTerms.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawTerms.Image")));
            this.MenuItemDrawTerms.Name = "MenuItemDrawTerms";
            this.MenuItemDrawTerms.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawTerms.Text = "~MenuItemDrawMultipleElectricTerminals";
            this.MenuItemDrawTerms.Click += new System.EventHandler(this._fcb8_);
            // 
            // MenuItemDrawTerminalAssignmentDiagram
            // 
            this.MenuItemDrawTerminalAssignmentDiagram.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawTerminalAssignmentDiagram.Image")));
            this.MenuItemDrawTerminalAssignmentDiagram.Name = "MenuItemDrawTerminalAssignmentDiagram";
            this.MenuItemDrawTerminalAssignmentDiagram.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawTerminalAssignmentDiagram.Text = "~MenuItemDrawTerminalAssignmentDiagram";
            this.MenuItemDrawTerminalAssignmentDiagram.Click += new System.EventHandler(this._fcad_);
            // 
            // _fd73_
            // 
            this._fd73_.Name = "_fd73_";
            this._fd73_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemDrawCable
            // 
            this.MenuItemDrawCable.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawCable.Image")));
            this.MenuItemDrawCable.Name = "MenuItemDrawCable";
            this.MenuItemDrawCable.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawCable.Text = "~MenuItemDrawElectricCable";
            this.MenuItemDrawCable.Click += new System.EventHandler(this._fc9d_);
            // 
            // MenuItemDrawCableMap
            // 
            this.MenuItemDrawCableMap.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawCableMap.Image")));
            this.MenuItemDrawCableMap.Name = "MenuItemDrawCableMap";
            this.MenuItemDrawCableMap.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawCableMap.Text = "~MenuItemDrawElectricCableMap";
            this.MenuItemDrawCableMap.Click += new System.EventHandler(this._fd0e_);
            // 
            // MenuItemDrawCableList
            // 
            this.MenuItemDrawCableList.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawCableList.Image")));
            this.MenuItemDrawCableList.Name = "MenuItemDrawCableList";
            this.MenuItemDrawCableList.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDrawCableList.Text = "~MenuItemDrawElectricCableList";
            this.MenuItemDrawCableList.Click += new System.EventHandler(this._fd0f_);
            // 
            // MenuItemDraw
            // 
            this.MenuItemDraw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDrawLine,
            this.MenuItemDrawPolyLine,
            this.MenuItemDrawRectangle,
            this.MenuItemDrawCircle,
            this.MenuItemDrawEllipse,
            this.MenuItemDrawText,
            this.MenuItemDrawImage,
            this._fda2_,
            this._fda3_});
            this.MenuItemDraw.Name = "MenuItemDraw";
            this.MenuItemDraw.Size = new System.Drawing.Size(100, 20);
            this.MenuItemDraw.Text = "~MenuItemDraw";
            // 
            // MenuItemDrawLine
            // 
            this.MenuItemDrawLine.Image = global::EvviVan.Properties.Resources.draw_line;
            this.MenuItemDrawLine.Name = "MenuItemDrawLine";
            this.MenuItemDrawLine.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawLine.Text = "~MenuItemDrawLine";
            this.MenuItemDrawLine.Click += new System.EventHandler(this._fc9c_);
            // 
            // MenuItemDrawPolyLine
            // 
            this.MenuItemDrawPolyLine.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawPolyLine.Image")));
            this.MenuItemDrawPolyLine.Name = "MenuItemDrawPolyLine";
            this.MenuItemDrawPolyLine.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawPolyLine.Text = "~MenuItemDrawPolyLine";
            this.MenuItemDrawPolyLine.Click += new System.EventHandler(this._fcac_);
            // 
            // MenuItemDrawRectangle
            // 
            this.MenuItemDrawRectangle.Image = global::EvviVan.Properties.Resources.draw_rect;
            this.MenuItemDrawRectangle.Name = "MenuItemDrawRectangle";
            this.MenuItemDrawRectangle.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawRectangle.Text = "~MenuItemDrawRectangle";
            this.MenuItemDrawRectangle.Click += new System.EventHandler(this._fc9f_);
            // 
            // MenuItemDrawCircle
            // 
            this.MenuItemDrawCircle.Image = global::EvviVan.Properties.Resources.draw_circ;
            this.MenuItemDrawCircle.Name = "MenuItemDrawCircle";
            this.MenuItemDrawCircle.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawCircle.Text = "~MenuItemDrawCircle";
            this.MenuItemDrawCircle.Click += new System.EventHandler(this._fca0_);
            // 
            // MenuItemDrawEllipse
            // 
            this.MenuItemDrawEllipse.Image = global::EvviVan.Properties.Resources.draw_ell;
            this.MenuItemDrawEllipse.Name = "MenuItemDrawEllipse";
            this.MenuItemDrawEllipse.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawEllipse.Text = "~MenuItemDrawEllipse";
            this.MenuItemDrawEllipse.Click += new System.EventHandler(this._fca1_);
            // 
            // MenuItemDrawText
            // 
            this.MenuItemDrawText.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawText.Image")));
            this.MenuItemDrawText.Name = "MenuItemDrawText";
            this.MenuItemDrawText.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawText.Text = "~MenuItemDrawText";
            this.MenuItemDrawText.Click += new System.EventHandler(this._fca2_);
            // 
            // MenuItemDrawImage
            // 
            this.MenuItemDrawImage.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDrawImage.Image")));
            this.MenuItemDrawImage.Name = "MenuItemDrawImage";
            this.MenuItemDrawImage.Size = new System.Drawing.Size(203, 22);
            this.MenuItemDrawImage.Text = "~MenuItemDrawImage";
            this.MenuItemDrawImage.Click += new System.EventHandler(this._fca3_);
            // 
            // _fda2_
            // 
            this._fda2_.Name = "_fda2_";
            this._fda2_.Size = new System.Drawing.Size(200, 6);
            // 
            // _fda3_
            // 
            this._fda3_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDimH,
            this.MenuItemDimV,
            this.MenuItemDimD,
            this.MenuItemDimA,
            this.MenuItemDimF});
            this._fda3_.Name = "_fda3_";
            this._fda3_.Size = new System.Drawing.Size(203, 22);
            this._fda3_.Text = "~MenuItemDimension";
            // 
            // MenuItemDimH
            // 
            this.MenuItemDimH.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDimH.Image")));
            this.MenuItemDimH.Name = "MenuItemDimH";
            this.MenuItemDimH.Size = new System.Drawing.Size(226, 22);
            this.MenuItemDimH.Text = "~MenuItemDimensionHorizontal";
            this.MenuItemDimH.Click += new System.EventHandler(this._fca5_);
            // 
            // MenuItemDimV
            // 
            this.MenuItemDimV.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDimV.Image")));
            this.MenuItemDimV.Name = "MenuItemDimV";
            this.MenuItemDimV.Size = new System.Drawing.Size(226, 22);
            this.MenuItemDimV.Text = "~MenuItemDimensionVertical";
            this.MenuItemDimV.Click += new System.EventHandler(this._fca6_);
            // 
            // MenuItemDimD
            // 
            this.MenuItemDimD.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDimD.Image")));
            this.MenuItemDimD.Name = "MenuItemDimD";
            this.MenuItemDimD.Size = new System.Drawing.Size(226, 22);
            this.MenuItemDimD.Text = "~MenuItemDimensionAlign";
            this.MenuItemDimD.Click += new System.EventHandler(this._fca6_);
            // 
            // MenuItemDimA
            // 
            this.MenuItemDimA.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDimA.Image")));
            this.MenuItemDimA.Name = "MenuItemDimA";
            this.MenuItemDimA.Size = new System.Drawing.Size(226, 22);
            this.MenuItemDimA.Text = "~MenuItemDimensionAngular";
            this.MenuItemDimA.Click += new System.EventHandler(this._fca8_);
            // 
            // MenuItemDimF
            // 
            this.MenuItemDimF.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemDimF.Image")));
            this.MenuItemDimF.Name = "MenuItemDimF";
            this.MenuItemDimF.Size = new System.Drawing.Size(226, 22);
            this.MenuItemDimF.Text = "~MenuItemDimensionFlag";
            this.MenuItemDimF.Click += new System.EventHandler(this._fca9_);
            // 
            // _fd44_
            // 
            this._fd44_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCheckDrawing,
            this.MenuItemPaperSize,
            this.MenuItemCircuitLanguage,
            this.MenuItemPartsListProps,
            this._fda9_,
            this._fda8_,
            this._fd59_,
            this._fdad_,
            this._fdcb_,
            this._fdae_,
            this.MenuItemCircuitProps});
            this._fd44_.Name = "_fd44_";
            this._fd44_.Size = new System.Drawing.Size(129, 20);
            this._fd44_.Text = "~MenuItemCircuitPage";
            // 
            // MenuItemCheckDrawing
            // 
            this.MenuItemCheckDrawing.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemCheckDrawing.Image")));
            this.MenuItemCheckDrawing.Name = "MenuItemCheckDrawing";
            this.MenuItemCheckDrawing.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.MenuItemCheckDrawing.Size = new System.Drawing.Size(240, 22);
            this.MenuItemCheckDrawing.Text = "~MenuItemCheckDrawing";
            this.MenuItemCheckDrawing.Click += new System.EventHandler(this._fc56_);
            // 
            // MenuItemPaperSize
            // 
            this.MenuItemPaperSize.Name = "MenuItemPaperSize";
            this.MenuItemPaperSize.Size = new System.Drawing.Size(240, 22);
            this.MenuItemPaperSize.Text = "~MenuItemPaperSize";
            this.MenuItemPaperSize.Click += new System.EventHandler(this._fc4a_);
            // 
            // MenuItemCircuitLanguage
            // 
            this.MenuItemCircuitLanguage.Name = "MenuItemCircuitLanguage";
            this.MenuItemCircuitLanguage.Size = new System.Drawing.Size(240, 22);
            this.MenuItemCircuitLanguage.Text = "~MenuItemCircuitLanguage";
            this.MenuItemCircuitLanguage.Click += new System.EventHandler(this._fc4b_);
            // 
            // MenuItemPartsListProps
            // 
            this.MenuItemPartsListProps.Name = "MenuItemPartsListProps";
            this.MenuItemPartsListProps.Size = new System.Drawing.Size(240, 22);
            this.MenuItemPartsListProps.Text = "~MenuItemPartsListProps";
            this.MenuItemPartsListProps.Visible = false;
            this.MenuItemPartsListProps.Click += new System.EventHandler(this._fbc0_);
            // 
            // _fda9_
            // 
            this._fda9_.Name = "_fda9_";
            this._fda9_.Size = new System.Drawing.Size(237, 6);
            // 
            // _fda8_
            // 
            this._fda8_.Name = "_fda8_";
            this._fda8_.Size = new System.Drawing.Size(240, 22);
            this._fda8_.Text = "~MenuItemRenumberDesignations";
            this._fda8_.Click += new System.EventHandler(this._fcfe_);
            // 
            // _fd59_
            // 
            this._fd59_.Name = "_fd59_";
            this._fd59_.Size = new System.Drawing.Size(237, 6);
            // 
            // _fdad_
            // 
            this._fdad_.Name = "_fdad_";
            this._fdad_.Size = new System.Drawing.Size(240, 22);
            this._fdad_.Text = "~MenuItemManageTerminalStrips";
            this._fdad_.Click += new System.EventHandler(this._fd02_);
            // 
            // _fdcb_
            // 
            this._fdcb_.Name = "_fdcb_";
            this._fdcb_.Size = new System.Drawing.Size(240, 22);
            this._fdcb_.Text = "~MenuItemManageCables";
            this._fdcb_.Click += new System.EventHandler(this._fd06_);
            // 
            // _fdae_
            // 
            this._fdae_.Name = "_fdae_";
            this._fdae_.Size = new System.Drawing.Size(237, 6);
            // 
            // MenuItemCircuitProps
            // 
            this.MenuItemCircuitProps.Name = "MenuItemCircuitProps";
            this.MenuItemCircuitProps.Size = new System.Drawing.Size(240, 22);
            this.MenuItemCircuitProps.Text = "~MenuItemCircuitProps";
            this.MenuItemCircuitProps.Click += new System.EventHandler(this._fbc1_);
            // 
            // _fd33_
            // 
            this._fd33_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd34_,
            this._f8a_,
            this.MenuItemStop,
            this._fd54_,
            this._fd55_,
            this._fd56_,
            this._fd57_,
            this._fd58_});
            this._fd33_.Name = "_fd33_";
            this._fd33_.Size = new System.Drawing.Size(162, 20);
            this._fd33_.Text = "~MenuItemSimulationExecute";
            // 
            // _fd34_
            // 
            this._fd34_.Name = "_fd34_";
            this._fd34_.Size = new System.Drawing.Size(223, 22);
            this._fd34_.Text = "Check Drawing";
            // 
            // _f8a_
            // 
            this._f8a_.Name = "_f8a_";
            this._f8a_.Size = new System.Drawing.Size(220, 6);
            // 
            // MenuItemStop
            // 
            this.MenuItemStop.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemStop.Image")));
            this.MenuItemStop.Name = "MenuItemStop";
            this.MenuItemStop.Size = new System.Drawing.Size(223, 22);
            this.MenuItemStop.Text = "Stopp";
            // 
            // _fd54_
            // 
            this._fd54_.Image = global::EvviVan.Properties.Resources.play;
            this._fd54_.Name = "_fd54_";
            this._fd54_.Size = new System.Drawing.Size(223, 22);
            this._fd54_.Text = "Start";
            // 
            // _fd55_
            // 
            this._fd55_.Image = global::EvviVan.Properties.Resources.pause;
            this._fd55_.Name = "_fd55_";
            this._fd55_.Size = new System.Drawing.Size(223, 22);
            this._fd55_.Text = "Pause";
            // 
            // _fd56_
            // 
            this._fd56_.Image = global::EvviVan.Properties.Resources.rewind;
            this._fd56_.Name = "_fd56_";
            this._fd56_.Size = new System.Drawing.Size(223, 22);
            this._fd56_.Text = "Reset";
            // 
            // _fd57_
            // 
            this._fd57_.Image = global::EvviVan.Properties.Resources.step;
            this._fd57_.Name = "_fd57_";
            this._fd57_.Size = new System.Drawing.Size(223, 22);
            this._fd57_.Text = "Einzelschritt";
            // 
            // _fd58_
            // 
            this._fd58_.Image = global::EvviVan.Properties.Resources.statechange;
            this._fd58_.Name = "_fd58_";
            this._fd58_.Size = new System.Drawing.Size(223, 22);
            this._fd58_.Text = "Simulation bis Zustandswechsel";
            // 
            // MenuItemProject
            // 
            this.MenuItemProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAddActiveWindowToProject,
            this.MenuItemRemoveActiveWindowFromProject,
            this._f88_,
            this._fdac_,
            this.MenuItemManageCables,
            this.MenuItemManageCrossReferences,
            this._fd9b_,
            this.MenuItemProjectProps});
            this.MenuItemProject.Name = "MenuItemProject";
            this.MenuItemProject.Size = new System.Drawing.Size(109, 20);
            this.MenuItemProject.Text = "~MenuItemProject";
            // 
            // MenuItemAddActiveWindowToProject
            // 
            this.MenuItemAddActiveWindowToProject.Name = "MenuItemAddActiveWindowToProject";
            this.MenuItemAddActiveWindowToProject.Size = new System.Drawing.Size(295, 22);
            this.MenuItemAddActiveWindowToProject.Text = "~MenuItemAddActiveWindowToProject";
            this.MenuItemAddActiveWindowToProject.Click += new System.EventHandler(this._fb8a_);
            // 
            // MenuItemRemoveActiveWindowFromProject
            // 
            this.MenuItemRemoveActiveWindowFromProject.Name = "MenuItemRemoveActiveWindowFromProject";
            this.MenuItemRemoveActiveWindowFromProject.Size = new System.Drawing.Size(295, 22);
            this.MenuItemRemoveActiveWindowFromProject.Text = "~MenuItemRemoveActiveWindowFromProject";
            this.MenuItemRemoveActiveWindowFromProject.Click += new System.EventHandler(this._fb8f_);
            // 
            // _f88_
            // 
            this._f88_.Name = "_f88_";
            this._f88_.Size = new System.Drawing.Size(292, 6);
            // 
            // _fdac_
            // 
            this._fdac_.Name = "_fdac_";
            this._fdac_.Size = new System.Drawing.Size(295, 22);
            this._fdac_.Text = "~MenuItemManageTerminalStrips";
            this._fdac_.Click += new System.EventHandler(this._fd01_);
            // 
            // MenuItemManageCables
            // 
            this.MenuItemManageCables.Name = "MenuItemManageCables";
            this.MenuItemManageCables.Size = new System.Drawing.Size(295, 22);
            this.MenuItemManageCables.Text = "~MenuItemManageCables";
            this.MenuItemManageCables.Click += new System.EventHandler(this._fd05_);
            // 
            // MenuItemManageCrossReferences
            // 
            this.MenuItemManageCrossReferences.Name = "MenuItemManageCrossReferences";
            this.MenuItemManageCrossReferences.Size = new System.Drawing.Size(295, 22);
            this.MenuItemManageCrossReferences.Text = "~MenuItemManageCrossReferences";
            this.MenuItemManageCrossReferences.Click += new System.EventHandler(this._fd07_);
            // 
            // _fd9b_
            // 
            this._fd9b_.Name = "_fd9b_";
            this._fd9b_.Size = new System.Drawing.Size(292, 6);
            // 
            // MenuItemProjectProps
            // 
            this.MenuItemProjectProps.Name = "MenuItemProjectProps";
            this.MenuItemProjectProps.Size = new System.Drawing.Size(295, 22);
            this.MenuItemProjectProps.Text = "~MenuItemProjectProps";
            this.MenuItemProjectProps.Click += new System.EventHandler(this._fbc2_);
            // 
            // MenuItemView
            // 
            this.MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemViewCircuitDiagram,
            this.MenuItemViewPartsList,
            this._fda0_,
            this.MenuItemViewCompLib,
            this.MenuItemViewProject,
            this._fd53_,
            this.MenuItemViewNoZoom,
            this.MenuItemViewPreviousView,
            this._fd52_,
            this.MenuItemViewZoomRect,
            this.MenuItemViewZoomIn,
            this.MenuItemViewZoomOut,
            this._fd4e_,
            this.MenuItemShowPageBorders,
            this.MenuItemShowGrid,
            this.MenuItemShowRulers,
            this.MenuItemShowPageDividers,
            this._fdb2_,
            this.MenuItemDisplayConnectorDescriptions,
            this.MenuItemDisplayTerminalDirections,
            this.MenuItemDisplaySwitchingElementsTable,
            this._fd94_,
            this._fd43_});
            this.MenuItemView.Name = "MenuItemView";
            this.MenuItemView.Size = new System.Drawing.Size(97, 20);
            this.MenuItemView.Text = "~MenuItemView";
            // 
            // MenuItemViewCircuitDiagram
            // 
            this.MenuItemViewCircuitDiagram.Name = "MenuItemViewCircuitDiagram";
            this.MenuItemViewCircuitDiagram.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.MenuItemViewCircuitDiagram.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewCircuitDiagram.Text = "~MenuItemViewCircuitDiagram";
            this.MenuItemViewCircuitDiagram.Click += new System.EventHandler(this._fbe0_);
            // 
            // MenuItemViewPartsList
            // 
            this.MenuItemViewPartsList.Name = "MenuItemViewPartsList";
            this.MenuItemViewPartsList.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewPartsList.Text = "~MenuItemViewPartsList";
            this.MenuItemViewPartsList.Click += new System.EventHandler(this._fbdf_);
            // 
            // _fda0_
            // 
            this._fda0_.Name = "_fda0_";
            this._fda0_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemViewCompLib
            // 
            this.MenuItemViewCompLib.Name = "MenuItemViewCompLib";
            this.MenuItemViewCompLib.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewCompLib.Text = "~MenuItemViewCompLib";
            this.MenuItemViewCompLib.Click += new System.EventHandler(this._fc03_);
            // 
            // MenuItemViewProject
            // 
            this.MenuItemViewProject.Name = "MenuItemViewProject";
            this.MenuItemViewProject.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewProject.Text = "~MenuItemViewProject";
            this.MenuItemViewProject.Click += new System.EventHandler(this._fba8_);
            // 
            // _fd53_
            // 
            this._fd53_.Name = "_fd53_";
            this._fd53_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemViewNoZoom
            // 
            this.MenuItemViewNoZoom.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemViewNoZoom.Image")));
            this.MenuItemViewNoZoom.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItemViewNoZoom.Name = "MenuItemViewNoZoom";
            this.MenuItemViewNoZoom.ShortcutKeyDisplayString = "Pos 1";
            this.MenuItemViewNoZoom.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewNoZoom.Text = "~MenuItemViewNoZoom";
            this.MenuItemViewNoZoom.Click += new System.EventHandler(this._fbfe_);
            // 
            // MenuItemViewPreviousView
            // 
            this.MenuItemViewPreviousView.Image = global::EvviVan.Properties.Resources.zoom_last_view3;
            this.MenuItemViewPreviousView.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItemViewPreviousView.Name = "MenuItemViewPreviousView";
            this.MenuItemViewPreviousView.ShortcutKeyDisplayString = "<--";
            this.MenuItemViewPreviousView.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewPreviousView.Text = "~MenuItemViewPreviousView";
            this.MenuItemViewPreviousView.Click += new System.EventHandler(this._fb2c_);
            // 
            // _fd52_
            // 
            this._fd52_.Image = global::EvviVan.Properties.Resources.zoom_fit3;
            this._fd52_.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this._fd52_.Name = "_fd52_";
            this._fd52_.ShortcutKeyDisplayString = "End";
            this._fd52_.Size = new System.Drawing.Size(289, 22);
            this._fd52_.Text = "~MenuItemViewFitToWindow";
            this._fd52_.Click += new System.EventHandler(this._fb2b_);
            // 
            // MenuItemViewZoomRect
            // 
            this.MenuItemViewZoomRect.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemViewZoomRect.Image")));
            this.MenuItemViewZoomRect.Name = "MenuItemViewZoomRect";
            this.MenuItemViewZoomRect.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewZoomRect.Text = "~MenuItemViewZoomViewDetail";
            this.MenuItemViewZoomRect.Click += new System.EventHandler(this._fce7_);
            // 
            // MenuItemViewZoomIn
            // 
            this.MenuItemViewZoomIn.Image = global::EvviVan.Properties.Resources.zoom_in4;
            this.MenuItemViewZoomIn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItemViewZoomIn.Name = "MenuItemViewZoomIn";
            this.MenuItemViewZoomIn.ShortcutKeyDisplayString = ">";
            this.MenuItemViewZoomIn.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewZoomIn.Text = "~MenuItemViewZoomIn";
            this.MenuItemViewZoomIn.Click += new System.EventHandler(this._fb29_);
            // 
            // MenuItemViewZoomOut
            // 
            this.MenuItemViewZoomOut.Image = global::EvviVan.Properties.Resources.zoom_out3;
            this.MenuItemViewZoomOut.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItemViewZoomOut.Name = "MenuItemViewZoomOut";
            this.MenuItemViewZoomOut.ShortcutKeyDisplayString = "<";
            this.MenuItemViewZoomOut.Size = new System.Drawing.Size(289, 22);
            this.MenuItemViewZoomOut.Text = "~MenuItemViewZoomOut";
            this.MenuItemViewZoomOut.Click += new System.EventHandler(this._fb2a_);
            // 
            // _fd4e_
            // 
            this._fd4e_.Name = "_fd4e_";
            this._fd4e_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemShowPageBorders
            // 
            this.MenuItemShowPageBorders.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemShowPageBorders.Image")));
            this.MenuItemShowPageBorders.Name = "MenuItemShowPageBorders";
            this.MenuItemShowPageBorders.Size = new System.Drawing.Size(289, 22);
            this.MenuItemShowPageBorders.Text = "~MenuItemShowPageBorders";
            this.MenuItemShowPageBorders.Click += new System.EventHandler(this._fcdd_);
            // 
            // MenuItemShowGrid
            // 
            this.MenuItemShowGrid.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemShowGrid.Image")));
            this.MenuItemShowGrid.Name = "MenuItemShowGrid";
            this.MenuItemShowGrid.ShortcutKeyDisplayString = "G";
            this.MenuItemShowGrid.Size = new System.Drawing.Size(289, 22);
            this.MenuItemShowGrid.Text = "~MenuItemShowGrid";
            this.MenuItemShowGrid.Click += new System.EventHandler(this._fcde_);
            // 
            // MenuItemShowRulers
            // 
            this.MenuItemShowRulers.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemShowRulers.Image")));
            this.MenuItemShowRulers.Name = "MenuItemShowRulers";
            this.MenuItemShowRulers.ShortcutKeyDisplayString = "U";
            this.MenuItemShowRulers.Size = new System.Drawing.Size(289, 22);
            this.MenuItemShowRulers.Text = "~MenuItemShowPageRulers";
            this.MenuItemShowRulers.Click += new System.EventHandler(this._fce0_);
            // 
            // MenuItemShowPageDividers
            // 
            this.MenuItemShowPageDividers.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemShowPageDividers.Image")));
            this.MenuItemShowPageDividers.Name = "MenuItemShowPageDividers";
            this.MenuItemShowPageDividers.ShortcutKeyDisplayString = "D";
            this.MenuItemShowPageDividers.Size = new System.Drawing.Size(289, 22);
            this.MenuItemShowPageDividers.Text = "~MenuItemShowPageDividers";
            this.MenuItemShowPageDividers.Click += new System.EventHandler(this._fce1_);
            // 
            // _fdb2_
            // 
            this._fdb2_.Name = "_fdb2_";
            this._fdb2_.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuItemDisplayConnectorDescriptions
            // 
            this.MenuItemDisplayConnectorDescriptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDisplayConnectorDescriptionsAll,
            this.MenuItemDisplayConnectorDescriptionsIndividual,
            this.MenuItemDisplayConnectorDescriptionsNone});
            this.MenuItemDisplayConnectorDescriptions.Name = "MenuItemDisplayConnectorDescriptions";
            this.MenuItemDisplayConnectorDescriptions.ShortcutKeyDisplayString = "";
            this.MenuItemDisplayConnectorDescriptions.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDisplayConnectorDescriptions.Text = "~MenuItemDisplayConnectorDescriptions";
            // 
            // MenuItemDisplayConnectorDescriptionsAll
            // 
            this.MenuItemDisplayConnectorDescriptionsAll.Name = "MenuItemDisplayConnectorDescriptionsAll";
            this.MenuItemDisplayConnectorDescriptionsAll.ShortcutKeyDisplayString = "C";
            this.MenuItemDisplayConnectorDescriptionsAll.Size = new System.Drawing.Size(332, 22);
            this.MenuItemDisplayConnectorDescriptionsAll.Text = "~MenuItemDisplayConnectorDescriptionsAll";
            this.MenuItemDisplayConnectorDescriptionsAll.Click += new System.EventHandler(this._fd11_);
            // 
            // MenuItemDisplayConnectorDescriptionsIndividual
            // 
            this.MenuItemDisplayConnectorDescriptionsIndividual.Name = "MenuItemDisplayConnectorDescriptionsIndividual";
            this.MenuItemDisplayConnectorDescriptionsIndividual.ShortcutKeyDisplayString = "C";
            this.MenuItemDisplayConnectorDescriptionsIndividual.Size = new System.Drawing.Size(332, 22);
            this.MenuItemDisplayConnectorDescriptionsIndividual.Text = "~MenuItemDisplayConnectorDescriptionsIndividual";
            this.MenuItemDisplayConnectorDescriptionsIndividual.Click += new System.EventHandler(this._fd11_);
            // 
            // MenuItemDisplayConnectorDescriptionsNone
            // 
            this.MenuItemDisplayConnectorDescriptionsNone.Name = "MenuItemDisplayConnectorDescriptionsNone";
            this.MenuItemDisplayConnectorDescriptionsNone.ShortcutKeyDisplayString = "C";
            this.MenuItemDisplayConnectorDescriptionsNone.Size = new System.Drawing.Size(332, 22);
            this.MenuItemDisplayConnectorDescriptionsNone.Text = "~MenuItemDisplayConnectorDescriptionsNone";
            this.MenuItemDisplayConnectorDescriptionsNone.Click += new System.EventHandler(this._fd11_);
            // 
            // MenuItemDisplayTerminalDirections
            // 
            this.MenuItemDisplayTerminalDirections.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fdc7_,
            this._fdc8_,
            this._fdc9_});
            this.MenuItemDisplayTerminalDirections.Name = "MenuItemDisplayTerminalDirections";
            this.MenuItemDisplayTerminalDirections.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDisplayTerminalDirections.Text = "~MenuItemDisplayTerminalDirections";
            // 
            // _fdc7_
            // 
            this._fdc7_.Name = "_fdc7_";
            this._fdc7_.ShortcutKeyDisplayString = "T";
            this._fdc7_.Size = new System.Drawing.Size(331, 22);
            this._fdc7_.Text = "~MenuItemDisplayConnectorDescriptionsAll";
            this._fdc7_.Click += new System.EventHandler(this._fd10_);
            // 
            // _fdc8_
            // 
            this._fdc8_.Name = "_fdc8_";
            this._fdc8_.ShortcutKeyDisplayString = "T";
            this._fdc8_.Size = new System.Drawing.Size(331, 22);
            this._fdc8_.Text = "~MenuItemDisplayConnectorDescriptionsIndividual";
            this._fdc8_.Click += new System.EventHandler(this._fd10_);
            // 
            // _fdc9_
            // 
            this._fdc9_.Name = "_fdc9_";
            this._fdc9_.ShortcutKeyDisplayString = "T";
            this._fdc9_.Size = new System.Drawing.Size(331, 22);
            this._fdc9_.Text = "~MenuItemDisplayConnectorDescriptionsNone";
            this._fdc9_.Click += new System.EventHandler(this._fd10_);
            // 
            // MenuItemDisplaySwitchingElementsTable
            // 
            this.MenuItemDisplaySwitchingElementsTable.Name = "MenuItemDisplaySwitchingElementsTable";
            this.MenuItemDisplaySwitchingElementsTable.ShortcutKeyDisplayString = "I";
            this.MenuItemDisplaySwitchingElementsTable.Size = new System.Drawing.Size(289, 22);
            this.MenuItemDisplaySwitchingElementsTable.Text = "~MenuItemDisplaySwitchingElementsTable";
            this.MenuItemDisplaySwitchingElementsTable.Click += new System.EventHandler(this._fcdf_);
            // 
            // _fd94_
            // 
            this._fd94_.Name = "_fd94_";
            this._fd94_.Size = new System.Drawing.Size(286, 6);
            // 
            // _fd43_
            // 
            this._fd43_.Name = "_fd43_";
            this._fd43_.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this._fd43_.Size = new System.Drawing.Size(289, 22);
            this._fd43_.Text = "~MenuItemViewDrawingLayers";
            this._fd43_.Click += new System.EventHandler(this._fbbc_);
            // 
            // MenuItemLibrary
            // 
            this.MenuItemLibrary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd97_,
            this._fd96_,
            this.MenuItemAddExistingSymbolFolder,
            this._fd98_,
            this.MenuItemRemoveActiveLibrary,
            this.MenuItemRenameActiveLibrary,
            this._fd99_});
            this.MenuItemLibrary.Name = "MenuItemLibrary";
            this.MenuItemLibrary.Size = new System.Drawing.Size(108, 20);
            this.MenuItemLibrary.Text = "~MenuItemLibrary";
            // 
            // _fd97_
            // 
            this._fd97_.Name = "_fd97_";
            this._fd97_.Size = new System.Drawing.Size(279, 22);
            this._fd97_.Text = "~MenuItemAddNewLibrary";
            this._fd97_.Click += new System.EventHandler(this._faf2_);
            // 
            // _fd96_
            // 
            this._fd96_.Name = "_fd96_";
            this._fd96_.Size = new System.Drawing.Size(279, 22);
            this._fd96_.Text = "~MenuItemAddExistingLibrary";
            this._fd96_.Click += new System.EventHandler(this._faec_);
            // 
            // MenuItemAddExistingSymbolFolder
            // 
            this.MenuItemAddExistingSymbolFolder.Name = "MenuItemAddExistingSymbolFolder";
            this.MenuItemAddExistingSymbolFolder.Size = new System.Drawing.Size(279, 22);
            this.MenuItemAddExistingSymbolFolder.Text = "~MenuItemAddExistingSymbolFolder";
            this.MenuItemAddExistingSymbolFolder.Click += new System.EventHandler(this._faed_);
            // 
            // _fd98_
            // 
            this._fd98_.Name = "_fd98_";
            this._fd98_.Size = new System.Drawing.Size(276, 6);
            // 
            // MenuItemRemoveActiveLibrary
            // 
            this.MenuItemRemoveActiveLibrary.Name = "MenuItemRemoveActiveLibrary";
            this.MenuItemRemoveActiveLibrary.Size = new System.Drawing.Size(279, 22);
            this.MenuItemRemoveActiveLibrary.Text = "~MenuItemRemoveActiveLibrary";
            this.MenuItemRemoveActiveLibrary.Click += new System.EventHandler(this._faf0_);
            // 
            // MenuItemRenameActiveLibrary
            // 
            this.MenuItemRenameActiveLibrary.Name = "MenuItemRenameActiveLibrary";
            this.MenuItemRenameActiveLibrary.Size = new System.Drawing.Size(279, 22);
            this.MenuItemRenameActiveLibrary.Text = "~MenuItemRenameActiveLibrary";
            this.MenuItemRenameActiveLibrary.Click += new System.EventHandler(this._faef_);
            // 
            // _fd99_
            // 
            this._fd99_.Name = "_fd99_";
            this._fd99_.Size = new System.Drawing.Size(279, 22);
            this._fd99_.Text = "~MenuItemSortActiveLibraryAlphabetically";
            this._fd99_.Click += new System.EventHandler(this._faf1_);
            // 
            // MenuItemWindow
            // 
            this.MenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewWindow,
            this._fd45_,
            this._f6a8_,
            this.MenuItemCascadeWindows,
            this._fd63_,
            this._fd64_,
            this._fd9e_,
            this._fd9d_,
            this._fd62_});
            this.MenuItemWindow.Name = "MenuItemWindow";
            this.MenuItemWindow.Size = new System.Drawing.Size(113, 20);
            this.MenuItemWindow.Text = "~MenuItemWindow";
            this.MenuItemWindow.DropDownClosed += new System.EventHandler(this._fb14_);
            // 
            // MenuItemNewWindow
            // 
            this.MenuItemNewWindow.Name = "MenuItemNewWindow";
            this.MenuItemNewWindow.Size = new System.Drawing.Size(245, 22);
            this.MenuItemNewWindow.Text = "~MenuItemNewWindow";
            this.MenuItemNewWindow.Click += new System.EventHandler(this._fb33_);
            // 
            // _fd45_
            // 
            this._fd45_.Name = "_fd45_";
            this._fd45_.Size = new System.Drawing.Size(245, 22);
            this._fd45_.Text = "~MenuItemNavigationPane";
            this._fd45_.Click += new System.EventHandler(this._fbc4_);
            // 
            // _f6a8_
            // 
            this._f6a8_.Name = "_f6a8_";
            this._f6a8_.Size = new System.Drawing.Size(242, 6);
            // 
            // MenuItemCascadeWindows
            // 
            this.MenuItemCascadeWindows.Name = "MenuItemCascadeWindows";
            this.MenuItemCascadeWindows.Size = new System.Drawing.Size(245, 22);
            this.MenuItemCascadeWindows.Text = "~MenuItemCascadeWindows";
            this.MenuItemCascadeWindows.Click += new System.EventHandler(this._fb54_);
            // 
            // _fd63_
            // 
            this._fd63_.Name = "_fd63_";
            this._fd63_.Size = new System.Drawing.Size(245, 22);
            this._fd63_.Text = "~MenuItemTileWindowsHorizontally";
            this._fd63_.Click += new System.EventHandler(this._fb52_);
            // 
            // _fd64_
            // 
            this._fd64_.Name = "_fd64_";
            this._fd64_.Size = new System.Drawing.Size(245, 22);
            this._fd64_.Text = "~MenuItemTileWindowsVertically";
            this._fd64_.Click += new System.EventHandler(this._fb53_);
            // 
            // _fd9e_
            // 
            this._fd9e_.Name = "_fd9e_";
            this._fd9e_.Size = new System.Drawing.Size(242, 6);
            // 
            // _fd9d_
            // 
            this._fd9d_.Name = "_fd9d_";
            this._fd9d_.Size = new System.Drawing.Size(245, 22);
            this._fd9d_.Text = "~MenuItemCloseAllWindows";
            this._fd9d_.Click += new System.EventHandler(this._fcec_);
            // 
            // _fd62_
            // 
            this._fd62_.Name = "_fd62_";
            this._fd62_.Size = new System.Drawing.Size(242, 6);
            // 
            // _fdaf_
            // 
            this._fdaf_.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fdb0_});
            this._fdaf_.Name = "_fdaf_";
            this._fdaf_.Size = new System.Drawing.Size(50, 20);
            this._fdaf_.Text = "Debug";
            this._fdaf_.Visible = false;
            // 
            // _fdb0_
            // 
            this._fdb0_.Name = "_fdb0_";
            this._fdb0_.Size = new System.Drawing.Size(199, 22);
            this._fdb0_.Text = "Create IdentCode Circuits";
            this._fdb0_.Click += new System.EventHandler(this._fd0c_);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd2f_,
            this._fd30_,
            this._fdb4_,
            this._fdb3_,
            this.toolStripSplitButtonCodeMeter});
            this.statusStrip1.Location = new System.Drawing.Point(0, 659);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1230, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // _fd2f_
            // 
            this._fd2f_.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._fd2f_.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._fd2f_.Name = "_fd2f_";
            this._fd2f_.Size = new System.Drawing.Size(1215, 17);
            this._fd2f_.Spring = true;
            this._fd2f_.Text = "Northwind Drafting Ltd";
            this._fd2f_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _fd30_
            // 
            this._fd30_.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._fd30_.Name = "_fd30_";
            this._fd30_.Size = new System.Drawing.Size(0, 17);
            // 
            // _fdb4_
            // 
            this._fdb4_.Name = "_fdb4_";
            this._fdb4_.Size = new System.Drawing.Size(42, 17);
            this._fdb4_.Text = "Update";
            this._fdb4_.Visible = false;
            // 
            // _fdb3_
            // 
            this._fdb3_.Name = "_fdb3_";
            this._fdb3_.Size = new System.Drawing.Size(100, 16);
            this._fdb3_.Visible = false;
            // 
            // toolStripSplitButtonCodeMeter
            // 
            this.toolStripSplitButtonCodeMeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonCodeMeter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fda7_});
            this.toolStripSplitButtonCodeMeter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonCodeMeter.Image")));
            this.toolStripSplitButtonCodeMeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButtonCodeMeter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonCodeMeter.Name = "toolStripSplitButtonCodeMeter";
            this.toolStripSplitButtonCodeMeter.Size = new System.Drawing.Size(60, 20);
            this.toolStripSplitButtonCodeMeter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripSplitButtonCodeMeter.ToolTipText = "CodeMeter";
            this.toolStripSplitButtonCodeMeter.Visible = false;
            this.toolStripSplitButtonCodeMeter.ButtonClick += new System.EventHandler(this._fcfd_);
            // 
            // _fda7_
            // 
            this._fda7_.Name = "_fda7_";
            this._fda7_.Size = new System.Drawing.Size(221, 22);
            this._fda7_.Text = "~MenuItemLicenseInformation";
            this._fda7_.Click += new System.EventHandler(this._fcf7_);
            // 
            // ToolStripButtonNew
            // 
            this.ToolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonNew.Image")));
            this.ToolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonNew.Name = "ToolStripButtonNew";
            this.ToolStripButtonNew.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonNew.Text = "~MenuItemFileNew";
            this.ToolStripButtonNew.Click += new System.EventHandler(this._fb55_);
            // 
            // ToolStripButtonOpen
            // 
            this.ToolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonOpen.Image")));
            this.ToolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonOpen.Name = "ToolStripButtonOpen";
            this.ToolStripButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonOpen.Text = "~MenuItemOpenFile";
            this.ToolStripButtonOpen.Click += new System.EventHandler(this._fb28_);
            // 
            // ToolStripButtonSave
            // 
            this.ToolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonSave.Image")));
            this.ToolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSave.Name = "ToolStripButtonSave";
            this.ToolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonSave.Text = "~MenuItemSaveFile";
            this.ToolStripButtonSave.Click += new System.EventHandler(this._fb6e_);
            // 
            // ToolStripButtonPrint
            // 
            this.ToolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonPrint.Image")));
            this.ToolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPrint.Name = "ToolStripButtonPrint";
            this.ToolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonPrint.Text = "~MenuItemPrintFile";
            this.ToolStripButtonPrint.Click += new System.EventHandler(this._fbee_);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonCopy
            // 
            this.ToolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonCopy.Image")));
            this.ToolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCopy.Name = "ToolStripButtonCopy";
            this.ToolStripButtonCopy.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonCopy.Text = "~MenuItemCopy";
            this.ToolStripButtonCopy.Click += new System.EventHandler(this._f4c2_);
            // 
            // ToolStripButtonPaste
            // 
            this.ToolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonPaste.Image")));
            this.ToolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPaste.Name = "ToolStripButtonPaste";
            this.ToolStripButtonPaste.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonPaste.Text = "~MenuItemPaste";
            this.ToolStripButtonPaste.Click += new System.EventHandler(this._f4c4_);
            // 
            // _fd9c_
            // 
            this._fd9c_.DropDownHeight = 250;
            this._fd9c_.IntegralHeight = false;
            this._fd9c_.Name = "_fd9c_";
            this._fd9c_.Size = new System.Drawing.Size(121, 25);
            this._fd9c_.SelectedIndexChanged += new System.EventHandler(this._fb30_);
            this._fd9c_.DropDown += new System.EventHandler(this._fb32_);
            this._fd9c_.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._fb31_);
            // 
            // ToolStripButtonZoomIn
            // 
            this.ToolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonZoomIn.Image")));
            this.ToolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonZoomIn.Name = "ToolStripButtonZoomIn";
            this.ToolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonZoomIn.Text = "~MenuItemViewZoomIn";
            this.ToolStripButtonZoomIn.Click += new System.EventHandler(this._fb29_);
            // 
            // ToolStripButtonZoomOut
            // 
            this.ToolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonZoomOut.Image")));
            this.ToolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonZoomOut.Name = "ToolStripButtonZoomOut";
            this.ToolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonZoomOut.Text = "~MenuItemViewZoomOut";
            this.ToolStripButtonZoomOut.Click += new System.EventHandler(this._fb2a_);
            // 
            // ToolStripButtonStop
            // 
            this.ToolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonStop.Image")));
            this.ToolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStop.Name = "ToolStripButtonStop";
            this.ToolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonStop.Text = "~MenuItemSimulationStop";
            this.ToolStripButtonStop.Click += new System.EventHandler(this._fd1a_);
            // 
            // ToolStripButtonExecute
            // 
            this.ToolStripButtonExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonExecute.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonExecute.Image")));
            this.ToolStripButtonExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonExecute.Name = "ToolStripButtonExecute";
            this.ToolStripButtonExecute.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonExecute.Text = "~MenuItemSimulationStart";
            this.ToolStripButtonExecute.Click += new System.EventHandler(this._fd19_);
            // 
            // ToolStripButtonPause
            // 
            this.ToolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonPause.Image")));
            this.ToolStripButtonPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPause.Name = "ToolStripButtonPause";
            this.ToolStripButtonPause.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonPause.Text = "&Pause";
            // 
            // _f6a9_
            // 
            this._f6a9_.Name = "_f6a9_";
            this._f6a9_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonHelp
            // 
            this.ToolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonHelp.Image")));
            this.ToolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonHelp.Name = "ToolStripButtonHelp";
            this.ToolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonHelp.Text = "~MenuItemHelp";
            this.ToolStripButtonHelp.Click += new System.EventHandler(this._fc70_);
            // 
            // _fd35_
            // 
            this._fd35_.AllowItemReorder = true;
            this._fd35_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd35_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonNew,
            this.ToolStripButtonOpen,
            this.ToolStripButtonSave,
            this.ToolStripButtonPrint,
            this._fd38_,
            this.ToolStripSplitButtonUndo,
            this.ToolStripSplitButtonRedo,
            this.toolStripSeparator6,
            this.ToolStripButtonCut,
            this.ToolStripButtonCopy,
            this.ToolStripButtonPaste,
            this._fd3c_,
            this.ToolStripButtonEnableScale,
            this.ToolStripButtonEnableRotate,
            this.ToolStripButtonEditPolyLine,
            this.ToolStripButtonConnectAutomatically});
            this._fd35_.Location = new System.Drawing.Point(3, 75);
            this._fd35_.Name = "_fd35_";
            this._fd35_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd35_.Size = new System.Drawing.Size(347, 25);
            this._fd35_.TabIndex = 0;
            this._fd35_.Text = "toolStrip1";
            this._fd35_.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._fb4c_);
            // 
            // _fd38_
            // 
            this._fd38_.Name = "_fd38_";
            this._fd38_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripSplitButtonUndo
            // 
            this.ToolStripSplitButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripSplitButtonUndo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd39_});
            this.ToolStripSplitButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSplitButtonUndo.Image")));
            this.ToolStripSplitButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSplitButtonUndo.Name = "ToolStripSplitButtonUndo";
            this.ToolStripSplitButtonUndo.Size = new System.Drawing.Size(32, 22);
            this.ToolStripSplitButtonUndo.Text = "~MenuItemUndo";
            this.ToolStripSplitButtonUndo.ButtonClick += new System.EventHandler(this._f5ae_);
            // 
            // _fd39_
            // 
            this._fd39_.Name = "_fd39_";
            this._fd39_.Size = new System.Drawing.Size(96, 22);
            this._fd39_.Text = "Item";
            this._fd39_.Click += new System.EventHandler(this._fb49_);
            // 
            // ToolStripSplitButtonRedo
            // 
            this.ToolStripSplitButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripSplitButtonRedo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd3a_});
            this.ToolStripSplitButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSplitButtonRedo.Image")));
            this.ToolStripSplitButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSplitButtonRedo.Name = "ToolStripSplitButtonRedo";
            this.ToolStripSplitButtonRedo.Size = new System.Drawing.Size(32, 22);
            this.ToolStripSplitButtonRedo.Text = "~MenuItemRedo";
            this.ToolStripSplitButtonRedo.ButtonClick += new System.EventHandler(this._f5af_);
            // 
            // _fd3a_
            // 
            this._fd3a_.Name = "_fd3a_";
            this._fd3a_.Size = new System.Drawing.Size(96, 22);
            this._fd3a_.Text = "Item";
            this._fd3a_.Click += new System.EventHandler(this._fb4a_);
            // 
            // ToolStripButtonCut
            // 
            this.ToolStripButtonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonCut.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonCut.Image")));
            this.ToolStripButtonCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCut.Name = "ToolStripButtonCut";
            this.ToolStripButtonCut.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonCut.Text = "~MenuItemCut";
            this.ToolStripButtonCut.Click += new System.EventHandler(this._f5ac_);
            // 
            // _fd3c_
            // 
            this._fd3c_.Name = "_fd3c_";
            this._fd3c_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonEnableScale
            // 
            this.ToolStripButtonEnableScale.CheckOnClick = true;
            this.ToolStripButtonEnableScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonEnableScale.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonEnableScale.Image")));
            this.ToolStripButtonEnableScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonEnableScale.Name = "ToolStripButtonEnableScale";
            this.ToolStripButtonEnableScale.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonEnableScale.Text = "~MenuItemEnableScale";
            this.ToolStripButtonEnableScale.Click += new System.EventHandler(this._fbd8_);
            // 
            // ToolStripButtonEnableRotate
            // 
            this.ToolStripButtonEnableRotate.CheckOnClick = true;
            this.ToolStripButtonEnableRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonEnableRotate.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonEnableRotate.Image")));
            this.ToolStripButtonEnableRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonEnableRotate.Name = "ToolStripButtonEnableRotate";
            this.ToolStripButtonEnableRotate.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonEnableRotate.Text = "~MenuItemEnableRotate";
            this.ToolStripButtonEnableRotate.Click += new System.EventHandler(this._fbd9_);
            // 
            // ToolStripButtonEditPolyLine
            // 
            this.ToolStripButtonEditPolyLine.CheckOnClick = true;
            this.ToolStripButtonEditPolyLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonEditPolyLine.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonEditPolyLine.Image")));
            this.ToolStripButtonEditPolyLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonEditPolyLine.Name = "ToolStripButtonEditPolyLine";
            this.ToolStripButtonEditPolyLine.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonEditPolyLine.Text = "~MenuItemEditPolyline";
            this.ToolStripButtonEditPolyLine.Click += new System.EventHandler(this._fbde_);
            // 
            // ToolStripButtonConnectAutomatically
            // 
            this.ToolStripButtonConnectAutomatically.CheckOnClick = true;
            this.ToolStripButtonConnectAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonConnectAutomatically.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonConnectAutomatically.Image")));
            this.ToolStripButtonConnectAutomatically.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonConnectAutomatically.Name = "ToolStripButtonConnectAutomatically";
            this.ToolStripButtonConnectAutomatically.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonConnectAutomatically.Text = "~LabelConnectAutomatically";
            this.ToolStripButtonConnectAutomatically.Click += new System.EventHandler(this._fbdc_);
            // 
            // ToolStripButtonLastView
            // 
            this.ToolStripButtonLastView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonLastView.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonLastView.Image")));
            this.ToolStripButtonLastView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonLastView.Name = "ToolStripButtonLastView";
            this.ToolStripButtonLastView.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonLastView.Text = "~MenuItemViewPreviousView";
            this.ToolStripButtonLastView.Click += new System.EventHandler(this._fb2c_);
            // 
            // ToolStripButtonFitToWindow
            // 
            this.ToolStripButtonFitToWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonFitToWindow.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonFitToWindow.Image")));
            this.ToolStripButtonFitToWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonFitToWindow.Name = "ToolStripButtonFitToWindow";
            this.ToolStripButtonFitToWindow.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonFitToWindow.Text = "~MenuItemViewFitToWindow";
            this.ToolStripButtonFitToWindow.Click += new System.EventHandler(this._fb2b_);
            // 
            // ToolStripButtonAlignLeft
            // 
            this.ToolStripButtonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignLeft.Image")));
            this.ToolStripButtonAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignLeft.Name = "ToolStripButtonAlignLeft";
            this.ToolStripButtonAlignLeft.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignLeft.Text = "Ausrichten: Links";
            this.ToolStripButtonAlignLeft.Click += new System.EventHandler(this._fbc7_);
            // 
            // ToolStripButtonAlignHCenter
            // 
            this.ToolStripButtonAlignHCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignHCenter.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignHCenter.Image")));
            this.ToolStripButtonAlignHCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignHCenter.Name = "ToolStripButtonAlignHCenter";
            this.ToolStripButtonAlignHCenter.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignHCenter.Text = "Ausrichten: Horizontal zertriert";
            this.ToolStripButtonAlignHCenter.Click += new System.EventHandler(this._fbc8_);
            // 
            // ToolStripButtonAlignRight
            // 
            this.ToolStripButtonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignRight.Image")));
            this.ToolStripButtonAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignRight.Name = "ToolStripButtonAlignRight";
            this.ToolStripButtonAlignRight.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignRight.Text = "Ausrichten: Rechts";
            this.ToolStripButtonAlignRight.Click += new System.EventHandler(this._fbc9_);
            // 
            // ToolStripButtonAlignTop
            // 
            this.ToolStripButtonAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignTop.Image")));
            this.ToolStripButtonAlignTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignTop.Name = "ToolStripButtonAlignTop";
            this.ToolStripButtonAlignTop.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignTop.Text = "Ausrichten: Oben";
            this.ToolStripButtonAlignTop.Click += new System.EventHandler(this._fbca_);
            // 
            // ToolStripButtonAlignVCenter
            // 
            this.ToolStripButtonAlignVCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignVCenter.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignVCenter.Image")));
            this.ToolStripButtonAlignVCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignVCenter.Name = "ToolStripButtonAlignVCenter";
            this.ToolStripButtonAlignVCenter.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignVCenter.Text = "Ausrichten: Vertikal zertriert";
            this.ToolStripButtonAlignVCenter.Click += new System.EventHandler(this._fbcb_);
            // 
            // ToolStripButtonAlignBottom
            // 
            this.ToolStripButtonAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonAlignBottom.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonAlignBottom.Image")));
            this.ToolStripButtonAlignBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAlignBottom.Name = "ToolStripButtonAlignBottom";
            this.ToolStripButtonAlignBottom.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonAlignBottom.Text = "Ausrichten: Unten";
            this.ToolStripButtonAlignBottom.Click += new System.EventHandler(this._fbcc_);
            // 
            // _fd4d_
            // 
            this._fd4d_.Name = "_fd4d_";
            this._fd4d_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonRotate
            // 
            this.ToolStripButtonRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonRotate.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonRotate.Image")));
            this.ToolStripButtonRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonRotate.Name = "ToolStripButtonRotate";
            this.ToolStripButtonRotate.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonRotate.Text = "Rotieren: 90°";
            this.ToolStripButtonRotate.Click += new System.EventHandler(this._fbd1_);
            // 
            // ToolStripButtonHMirror
            // 
            this.ToolStripButtonHMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonHMirror.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonHMirror.Image")));
            this.ToolStripButtonHMirror.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonHMirror.Name = "ToolStripButtonHMirror";
            this.ToolStripButtonHMirror.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonHMirror.Text = "Spiegeln: Horizontal";
            this.ToolStripButtonHMirror.Click += new System.EventHandler(this._fbd4_);
            // 
            // ToolStripButtonVMirror
            // 
            this.ToolStripButtonVMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonVMirror.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonVMirror.Image")));
            this.ToolStripButtonVMirror.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonVMirror.Name = "ToolStripButtonVMirror";
            this.ToolStripButtonVMirror.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonVMirror.Text = "Spiegeln: Vertikal";
            this.ToolStripButtonVMirror.Click += new System.EventHandler(this._fbd5_);
            // 
            // _fd3b_
            // 
            this._fd3b_.Name = "_fd3b_";
            this._fd3b_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonRewind
            // 
            this.ToolStripButtonRewind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonRewind.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonRewind.Image")));
            this.ToolStripButtonRewind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonRewind.Name = "ToolStripButtonRewind";
            this.ToolStripButtonRewind.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonRewind.Text = "&Pause";
            // 
            // ToolStripButtonStep
            // 
            this.ToolStripButtonStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonStep.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonStep.Image")));
            this.ToolStripButtonStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStep.Name = "ToolStripButtonStep";
            this.ToolStripButtonStep.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonStep.Text = "&Pause";
            // 
            // ToolStripButtonStateChange
            // 
            this.ToolStripButtonStateChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonStateChange.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonStateChange.Image")));
            this.ToolStripButtonStateChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonStateChange.Name = "ToolStripButtonStateChange";
            this.ToolStripButtonStateChange.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonStateChange.Text = "&Pause";
            // 
            // ToolStripButtonForward
            // 
            this.ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonForward.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonForward.Image")));
            this.ToolStripButtonForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonForward.Name = "ToolStripButtonForward";
            this.ToolStripButtonForward.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonForward.Text = "&Pause";
            // 
            // _fd36_
            // 
            this._fd36_.WorkerSupportsCancellation = true;
            this._fd36_.DoWork += new System.ComponentModel.DoWorkEventHandler(this._fb3f_);
            this._fd36_.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._fb41_);
            // 
            // _fd37_
            // 
            this._fd37_.WorkerSupportsCancellation = true;
            this._fd37_.DoWork += new System.ComponentModel.DoWorkEventHandler(this._fb3f_);
            this._fd37_.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._fb41_);
            // 
            // _fd3d_
            // 
            this._fd3d_.AutoSize = false;
            this._fd3d_.Dock = System.Windows.Forms.DockStyle.Left;
            this._fd3d_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._fd3d_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd3f_,
            this.CompLibTab1,
            this._fd3e_,
            this.ProjectFilesTab1,
            this._fd40_,
            this.DrawingToolsTab1,
            this._fd6d_});
            this._fd3d_.Location = new System.Drawing.Point(0, 293);
            this._fd3d_.Name = "_fd3d_";
            this._fd3d_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd3d_.Size = new System.Drawing.Size(32, 346);
            this._fd3d_.TabIndex = _f99c_;
            this._fd3d_.Text = "toolStrip2";
            this._fd3d_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // _fd3f_
            // 
            this._fd3f_.Name = "_fd3f_";
            this._fd3f_.Size = new System.Drawing.Size(30, 6);
            this._fd3f_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // CompLibTab1
            // 
            this.CompLibTab1.AutoToolTip = false;
            this.CompLibTab1.CheckOnClick = true;
            this.CompLibTab1.Image = ((System.Drawing.Image)(resources.GetObject("CompLibTab1.Image")));
            this.CompLibTab1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CompLibTab1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompLibTab1.Name = "CompLibTab1";
            this.CompLibTab1.Size = new System.Drawing.Size(30, 158);
            this.CompLibTab1.Text = "~MenuItemViewCompLib";
            this.CompLibTab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CompLibTab1.MouseHover += new System.EventHandler(this._fc3e_);
            this.CompLibTab1.MouseLeave += new System.EventHandler(this._fc3f_);
            this.CompLibTab1.Click += new System.EventHandler(this._fc3d_);
            // 
            // _fd3e_
            // 
            this._fd3e_.Name = "_fd3e_";
            this._fd3e_.Size = new System.Drawing.Size(30, 6);
            this._fd3e_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // ProjectFilesTab1
            // 
            this.ProjectFilesTab1.AutoToolTip = false;
            this.ProjectFilesTab1.CheckOnClick = true;
            this.ProjectFilesTab1.Image = ((System.Drawing.Image)(resources.GetObject("ProjectFilesTab1.Image")));
            this.ProjectFilesTab1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ProjectFilesTab1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ProjectFilesTab1.Name = "ProjectFilesTab1";
            this.ProjectFilesTab1.Size = new System.Drawing.Size(123, 54);
            this.ProjectFilesTab1.Text = "~MenuItemViewProject";
            this.ProjectFilesTab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ProjectFilesTab1.MouseHover += new System.EventHandler(this._fc41_);
            this.ProjectFilesTab1.MouseLeave += new System.EventHandler(this._fc42_);
            this.ProjectFilesTab1.Click += new System.EventHandler(this._fc40_);
            // 
            // _fd40_
            // 
            this._fd40_.Name = "_fd40_";
            this._fd40_.Size = new System.Drawing.Size(30, 6);
            this._fd40_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // DrawingToolsTab1
            // 
            this.DrawingToolsTab1.AutoToolTip = false;
            this.DrawingToolsTab1.Image = ((System.Drawing.Image)(resources.GetObject("DrawingToolsTab1.Image")));
            this.DrawingToolsTab1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawingToolsTab1.Name = "DrawingToolsTab1";
            this.DrawingToolsTab1.Size = new System.Drawing.Size(92, 33);
            this.DrawingToolsTab1.Text = "Zeichenelemente";
            this.DrawingToolsTab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // _fd6d_
            // 
            this._fd6d_.Name = "_fd6d_";
            this._fd6d_.Size = new System.Drawing.Size(41, 6);
            this._fd6d_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1222, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1222, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _fd41_
            // 
            this._fd41_.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this._fd41_.Controls.Add(this.tabPage1);
            this._fd41_.Controls.Add(this.tabPage2);
            this._fd41_.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._fd41_.Location = new System.Drawing.Point(0, 639);
            this._fd41_.Name = "_fd41_";
            this._fd41_.SelectedIndex = 0;
            this._fd41_.ShowToolTips = true;
            this._fd41_.Size = new System.Drawing.Size(1230, 20);
            this._fd41_.TabIndex = 6;
            this._fd41_.TabStop = false;
            this._fd41_.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fd0b_);
            this._fd41_.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f4ba_);
            this._fd41_.SelectedIndexChanged += new System.EventHandler(this._fb22_);
            this._fd41_.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fd0a_);
            // 
            // _f4eb_
            // 
            this._f4eb_.Dock = System.Windows.Forms.DockStyle.Left;
            this._f4eb_.Location = new System.Drawing.Point(32, 293);
            this._f4eb_.Name = "_f4eb_";
            this._f4eb_.Size = new System.Drawing.Size(250, 346);
            this._f4eb_.TabIndex = 19;
            this._f4eb_.SizeChanged += new System.EventHandler(this._fb5b_);
            // 
            // _fd42_
            // 
            this._fd42_.Cursor = System.Windows.Forms.Cursors.VSplit;
            this._fd42_.Dock = System.Windows.Forms.DockStyle.Left;
            this._fd42_.Location = new System.Drawing.Point(282, 293);
            this._fd42_.Name = "_fd42_";
            this._fd42_.Size = new System.Drawing.Size(6, 346);
            this._fd42_.TabIndex = 20;
            this._fd42_.UseMnemonic = false;
            this._fd42_.UseVisualStyleBackColor = true;
            this._fd42_.MouseMove += new System.Windows.Forms.MouseEventHandler(this._fb58_);
            this._fd42_.MouseDown += new System.Windows.Forms.MouseEventHandler(this._fb59_);
            this._fd42_.MouseUp += new System.Windows.Forms.MouseEventHandler(this._fb5a_);
            // 
            // _f7a2_
            // 
            this._f7a2_.DefaultExt = "circ";
            this._f7a2_.FileName = ".circ";
            this._f7a2_.Filter = "Symbol Files (.circ)|*.circ|All Files|*.*";
            // 
            // _f372_
            // 
            this._f372_.OwnerDraw = true;
            this._f372_.Popup += new System.Windows.Forms.PopupEventHandler(this._fb11_);
            this._f372_.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this._fb12_);
            // 
            // printPreview
            // 
            this.printPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreview.Enabled = true;
            this.printPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreview.Icon")));
            this.printPreview.Name = "printPreview";
            this.printPreview.ShowIcon = false;
            this.printPreview.UseAntiAlias = true;
            this.printPreview.Visible = false;
            // 
            // _fd4f_
            // 
            this._fd4f_.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._fbf3_);
            this._fd4f_.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this._fbfc_);
            // 
            // _fd50_
            // 
            this._fd50_.AllowSomePages = true;
            this._fd50_.UseEXDialog = true;
            // 
            // _fd51_
            // 
            this._fd51_.EnableMetric = true;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1230, 44);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(1230, 269);
            this.toolStripContainer1.TabIndex = 22;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd61_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd74_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd5e_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd35_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd76_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd5f_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fd60_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fda4_);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this._fda1_);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // _fd61_
            // 
            this._fd61_.AllowItemReorder = true;
            this._fd61_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd61_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonHelp});
            this._fd61_.Location = new System.Drawing.Point(9, 0);
            this._fd61_.Name = "_fd61_";
            this._fd61_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd61_.Size = new System.Drawing.Size(35, 25);
            this._fd61_.TabIndex = 5;
            this._fd61_.Text = "toolStrip6";
            // 
            // _fd74_
            // 
            this._fd74_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd74_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonEditMode,
            this._fd8f_,
            this.ToolStripButtonDrawLine,
            this.ToolStripButtonDrawPolyLine,
            this.ToolStripButtonDrawRectangle,
            this.ToolStripButtonDrawCircle,
            this.ToolStripButtonDrawEllipse,
            this.ToolStripButtonDrawText,
            this.ToolStripButtonDrawImage,
            this.ToolStripButtonDrawPartsList,
            this._fda5_,
            this._fd75_,
            this._fdaa_,
            this.ToolStripButtonDrawSingleTerminal,
            this.ToolStripButtonDrawMultipleTerminals,
            this.ToolStripButtonDrawCable,
            this._fdb7_,
            this.ToolStripButtonDrawListOrTable});
            this._fd74_.Location = new System.Drawing.Point(3, 25);
            this._fd74_.Name = "_fd74_";
            this._fd74_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd74_.Size = new System.Drawing.Size(358, 25);
            this._fd74_.TabIndex = 3;
            // 
            // toolStripButtonEditMode
            // 
            this.toolStripButtonEditMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditMode.Image")));
            this.toolStripButtonEditMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditMode.Name = "toolStripButtonEditMode";
            this.toolStripButtonEditMode.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEditMode.Text = "~MenuItemDrawEditMode";
            this.toolStripButtonEditMode.Click += new System.EventHandler(this._fc9b_);
            // 
            // _fd8f_
            // 
            this._fd8f_.Name = "_fd8f_";
            this._fd8f_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonDrawLine
            // 
            this.ToolStripButtonDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawLine.Image")));
            this.ToolStripButtonDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawLine.Name = "ToolStripButtonDrawLine";
            this.ToolStripButtonDrawLine.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawLine.Text = "~MenuItemDrawLine";
            this.ToolStripButtonDrawLine.Click += new System.EventHandler(this._fcab_);
            // 
            // ToolStripButtonDrawPolyLine
            // 
            this.ToolStripButtonDrawPolyLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawPolyLine.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawPolyLine.Image")));
            this.ToolStripButtonDrawPolyLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawPolyLine.Name = "ToolStripButtonDrawPolyLine";
            this.ToolStripButtonDrawPolyLine.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawPolyLine.Text = "~MenuItemDrawPolyLine";
            this.ToolStripButtonDrawPolyLine.Click += new System.EventHandler(this._fcba_);
            // 
            // ToolStripButtonDrawRectangle
            // 
            this.ToolStripButtonDrawRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawRectangle.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawRectangle.Image")));
            this.ToolStripButtonDrawRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawRectangle.Name = "ToolStripButtonDrawRectangle";
            this.ToolStripButtonDrawRectangle.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawRectangle.Text = "~MenuItemDrawRectangle";
            this.ToolStripButtonDrawRectangle.Click += new System.EventHandler(this._fcbb_);
            // 
            // ToolStripButtonDrawCircle
            // 
            this.ToolStripButtonDrawCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawCircle.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawCircle.Image")));
            this.ToolStripButtonDrawCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawCircle.Name = "ToolStripButtonDrawCircle";
            this.ToolStripButtonDrawCircle.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawCircle.Text = "~MenuItemDrawCircle";
            this.ToolStripButtonDrawCircle.Click += new System.EventHandler(this._fcbc_);
            // 
            // ToolStripButtonDrawEllipse
            // 
            this.ToolStripButtonDrawEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawEllipse.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawEllipse.Image")));
            this.ToolStripButtonDrawEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawEllipse.Name = "ToolStripButtonDrawEllipse";
            this.ToolStripButtonDrawEllipse.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawEllipse.Text = "~MenuItemDrawEllipse";
            this.ToolStripButtonDrawEllipse.Click += new System.EventHandler(this._fcbd_);
            // 
            // ToolStripButtonDrawText
            // 
            this.ToolStripButtonDrawText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawText.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawText.Image")));
            this.ToolStripButtonDrawText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawText.Name = "ToolStripButtonDrawText";
            this.ToolStripButtonDrawText.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawText.Text = "~MenuItemDrawText";
            this.ToolStripButtonDrawText.Click += new System.EventHandler(this._fcbe_);
            // 
            // ToolStripButtonDrawImage
            // 
            this.ToolStripButtonDrawImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawImage.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawImage.Image")));
            this.ToolStripButtonDrawImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawImage.Name = "ToolStripButtonDrawImage";
            this.ToolStripButtonDrawImage.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawImage.Text = "~MenuItemDrawImage";
            this.ToolStripButtonDrawImage.Click += new System.EventHandler(this._fcbf_);
            // 
            // ToolStripButtonDrawPartsList
            // 
            this.ToolStripButtonDrawPartsList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawPartsList.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawPartsList.Image")));
            this.ToolStripButtonDrawPartsList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawPartsList.Name = "ToolStripButtonDrawPartsList";
            this.ToolStripButtonDrawPartsList.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawPartsList.Text = "~MenuItemDrawPartsList";
            this.ToolStripButtonDrawPartsList.Click += new System.EventHandler(this._fcc0_);
            // 
            // _fda5_
            // 
            this._fda5_.Name = "_fda5_";
            this._fda5_.Size = new System.Drawing.Size(6, 25);
            // 
            // _fd75_
            // 
            this._fd75_.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._fd75_.Image = global::EvviVan.Properties.Resources.draw_pline;
            this._fd75_.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._fd75_.Name = "_fd75_";
            this._fd75_.Size = new System.Drawing.Size(23, 22);
            this._fd75_.Text = "~MenuItemDrawConductionLine";
            this._fd75_.Click += new System.EventHandler(this._fcaa_);
            // 
            // _fdaa_
            // 
            this._fdaa_.Name = "_fdaa_";
            this._fdaa_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonDrawSingleTerminal
            // 
            this.ToolStripButtonDrawSingleTerminal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawSingleTerminal.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawSingleTerminal.Image")));
            this.ToolStripButtonDrawSingleTerminal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawSingleTerminal.Name = "ToolStripButtonDrawSingleTerminal";
            this.ToolStripButtonDrawSingleTerminal.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawSingleTerminal.Text = "~MenuItemDrawElectricTerminal";
            this.ToolStripButtonDrawSingleTerminal.Click += new System.EventHandler(this._fcb1_);
            // 
            // ToolStripButtonDrawMultipleTerminals
            // 
            this.ToolStripButtonDrawMultipleTerminals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawMultipleTerminals.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawMultipleTerminals.Image")));
            this.ToolStripButtonDrawMultipleTerminals.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawMultipleTerminals.Name = "ToolStripButtonDrawMultipleTerminals";
            this.ToolStripButtonDrawMultipleTerminals.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawMultipleTerminals.Text = "~MenuItemDrawMultipleElectricTerminals";
            this.ToolStripButtonDrawMultipleTerminals.Click += new System.EventHandler(this._fcb9_);
            // 
            // ToolStripButtonDrawCable
            // 
            this.ToolStripButtonDrawCable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawCable.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawCable.Image")));
            this.ToolStripButtonDrawCable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawCable.Name = "ToolStripButtonDrawCable";
            this.ToolStripButtonDrawCable.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawCable.Text = "~MenuItemDrawElectricCable";
            this.ToolStripButtonDrawCable.Click += new System.EventHandler(this._fcaf_);
            // 
            // _fdb7_
            // 
            this._fdb7_.Name = "_fdb7_";
            this._fdb7_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonDrawListOrTable
            // 
            this.ToolStripButtonDrawListOrTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDrawListOrTable.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDrawListOrTable.Image")));
            this.ToolStripButtonDrawListOrTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDrawListOrTable.Name = "ToolStripButtonDrawListOrTable";
            this.ToolStripButtonDrawListOrTable.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDrawListOrTable.Text = "~MenuItemDrawListOrTable";
            this.ToolStripButtonDrawListOrTable.Click += new System.EventHandler(this._fcae_);
            // 
            // _fd5e_
            // 
            this._fd5e_.AllowItemReorder = true;
            this._fd5e_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd5e_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonStop,
            this.ToolStripButtonExecute,
            this.ToolStripButtonPause,
            this._fd3b_,
            this.ToolStripButtonRewind,
            this.ToolStripButtonStep,
            this.ToolStripButtonStateChange,
            this.ToolStripButtonForward,
            this._f6a9_,
            this.toolStripButton4});
            this._fd5e_.Location = new System.Drawing.Point(3, 50);
            this._fd5e_.Name = "_fd5e_";
            this._fd5e_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd5e_.Size = new System.Drawing.Size(208, 25);
            this._fd5e_.TabIndex = 4;
            this._fd5e_.Text = "toolStrip3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::EvviVan.Properties.Resources.statechange;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // _fd76_
            // 
            this._fd76_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd76_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPenColor,
            this._fd7e_,
            this.toolStripPenStyle,
            this._fd7c_,
            this.toolStripPenWidth,
            this._fd8d_,
            this.toolStripLineStart,
            this._fd8e_,
            this.toolStripLineEnd,
            this._fdb9_,
            this._fdb8_});
            this._fd76_.Location = new System.Drawing.Point(3, 100);
            this._fd76_.Name = "_fd76_";
            this._fd76_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd76_.Size = new System.Drawing.Size(522, 25);
            this._fd76_.TabIndex = 0;
            // 
            // toolStripPenColor
            // 
            this.toolStripPenColor.AutoSize = false;
            this.toolStripPenColor.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripPenColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPenColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd7d_});
            this.toolStripPenColor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPenColor.Image")));
            this.toolStripPenColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPenColor.Name = "toolStripPenColor";
            this.toolStripPenColor.Size = new System.Drawing.Size(80, 22);
            this.toolStripPenColor.Text = "~LabelColor";
            this.toolStripPenColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripPenColor.Paint += new System.Windows.Forms.PaintEventHandler(this._fccd_);
            this.toolStripPenColor.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fccf_);
            // 
            // _fd7d_
            // 
            this._fd7d_.AutoSize = false;
            this._fd7d_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd7d_.Name = "_fd7d_";
            this._fd7d_.Size = new System.Drawing.Size(152, 22);
            // 
            // _fd7e_
            // 
            this._fd7e_.Name = "_fd7e_";
            this._fd7e_.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripPenStyle
            // 
            this.toolStripPenStyle.AutoSize = false;
            this.toolStripPenStyle.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripPenStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPenStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd77_,
            this._fd78_,
            this._fd79_,
            this._fd7a_});
            this.toolStripPenStyle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPenStyle.Image")));
            this.toolStripPenStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPenStyle.Name = "toolStripPenStyle";
            this.toolStripPenStyle.Size = new System.Drawing.Size(80, 22);
            this.toolStripPenStyle.Text = "~LabelLineStyle";
            this.toolStripPenStyle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripPenStyle.Paint += new System.Windows.Forms.PaintEventHandler(this._fcca_);
            this.toolStripPenStyle.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fccc_);
            // 
            // _fd77_
            // 
            this._fd77_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd77_.Name = "_fd77_";
            this._fd77_.Size = new System.Drawing.Size(67, 22);
            this._fd77_.Paint += new System.Windows.Forms.PaintEventHandler(this._fccb_);
            // 
            // _fd78_
            // 
            this._fd78_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd78_.Name = "_fd78_";
            this._fd78_.Size = new System.Drawing.Size(67, 22);
            this._fd78_.Paint += new System.Windows.Forms.PaintEventHandler(this._fccb_);
            // 
            // _fd79_
            // 
            this._fd79_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd79_.Name = "_fd79_";
            this._fd79_.Size = new System.Drawing.Size(67, 22);
            this._fd79_.Paint += new System.Windows.Forms.PaintEventHandler(this._fccb_);
            // 
            // _fd7a_
            // 
            this._fd7a_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd7a_.Name = "_fd7a_";
            this._fd7a_.Size = new System.Drawing.Size(67, 22);
            this._fd7a_.Paint += new System.Windows.Forms.PaintEventHandler(this._fccb_);
            // 
            // _fd7c_
            // 
            this._fd7c_.Name = "_fd7c_";
            this._fd7c_.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripPenWidth
            // 
            this.toolStripPenWidth.AutoSize = false;
            this.toolStripPenWidth.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripPenWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPenWidth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd7b_});
            this.toolStripPenWidth.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPenWidth.Image")));
            this.toolStripPenWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPenWidth.Name = "toolStripPenWidth";
            this.toolStripPenWidth.Size = new System.Drawing.Size(80, 22);
            this.toolStripPenWidth.Text = "~LabelLineWidth";
            this.toolStripPenWidth.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripPenWidth.Paint += new System.Windows.Forms.PaintEventHandler(this._fcc6_);
            this.toolStripPenWidth.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fcc9_);
            // 
            // _fd7b_
            // 
            this._fd7b_.AutoSize = false;
            this._fd7b_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd7b_.Name = "_fd7b_";
            this._fd7b_.Size = new System.Drawing.Size(152, 22);
            // 
            // _fd8d_
            // 
            this._fd8d_.Name = "_fd8d_";
            this._fd8d_.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLineStart
            // 
            this.toolStripLineStart.AutoSize = false;
            this.toolStripLineStart.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLineStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLineStart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd80_,
            this._fd81_,
            this._fd82_,
            this._fd83_,
            this._fd84_,
            this._fd85_,
            this._fd86_});
            this.toolStripLineStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLineStart.Name = "toolStripLineStart";
            this.toolStripLineStart.Size = new System.Drawing.Size(80, 22);
            this.toolStripLineStart.Text = "~LabelLineStartCap";
            this.toolStripLineStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripLineStart.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd4_);
            this.toolStripLineStart.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fcd6_);
            // 
            // _fd80_
            // 
            this._fd80_.AutoSize = false;
            this._fd80_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd80_.Name = "_fd80_";
            this._fd80_.Size = new System.Drawing.Size(152, 22);
            this._fd80_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd81_
            // 
            this._fd81_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd81_.Name = "_fd81_";
            this._fd81_.Size = new System.Drawing.Size(67, 22);
            this._fd81_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd82_
            // 
            this._fd82_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd82_.Name = "_fd82_";
            this._fd82_.Size = new System.Drawing.Size(67, 22);
            this._fd82_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd83_
            // 
            this._fd83_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd83_.Name = "_fd83_";
            this._fd83_.Size = new System.Drawing.Size(67, 22);
            this._fd83_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd84_
            // 
            this._fd84_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd84_.Name = "_fd84_";
            this._fd84_.Size = new System.Drawing.Size(67, 22);
            this._fd84_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd85_
            // 
            this._fd85_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd85_.Name = "_fd85_";
            this._fd85_.Size = new System.Drawing.Size(67, 22);
            this._fd85_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd86_
            // 
            this._fd86_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd86_.Name = "_fd86_";
            this._fd86_.Size = new System.Drawing.Size(67, 22);
            this._fd86_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd5_);
            // 
            // _fd8e_
            // 
            this._fd8e_.Name = "_fd8e_";
            this._fd8e_.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLineEnd
            // 
            this.toolStripLineEnd.AutoSize = false;
            this.toolStripLineEnd.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLineEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLineEnd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd7f_,
            this._fd87_,
            this._fd88_,
            this._fd89_,
            this._fd8a_,
            this._fd8b_,
            this._fd8c_});
            this.toolStripLineEnd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLineEnd.Image")));
            this.toolStripLineEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLineEnd.Name = "toolStripLineEnd";
            this.toolStripLineEnd.Size = new System.Drawing.Size(80, 22);
            this.toolStripLineEnd.Text = "~LabelLineEndCap";
            this.toolStripLineEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripLineEnd.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd1_);
            this.toolStripLineEnd.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fcd3_);
            // 
            // _fd7f_
            // 
            this._fd7f_.AutoSize = false;
            this._fd7f_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd7f_.Name = "_fd7f_";
            this._fd7f_.Size = new System.Drawing.Size(152, 22);
            this._fd7f_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd87_
            // 
            this._fd87_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd87_.Name = "_fd87_";
            this._fd87_.Size = new System.Drawing.Size(67, 22);
            this._fd87_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd88_
            // 
            this._fd88_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd88_.Name = "_fd88_";
            this._fd88_.Size = new System.Drawing.Size(67, 22);
            this._fd88_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd89_
            // 
            this._fd89_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd89_.Name = "_fd89_";
            this._fd89_.Size = new System.Drawing.Size(67, 22);
            this._fd89_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd8a_
            // 
            this._fd8a_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd8a_.Name = "_fd8a_";
            this._fd8a_.Size = new System.Drawing.Size(67, 22);
            this._fd8a_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd8b_
            // 
            this._fd8b_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd8b_.Name = "_fd8b_";
            this._fd8b_.Size = new System.Drawing.Size(67, 22);
            this._fd8b_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fd8c_
            // 
            this._fd8c_.BackColor = System.Drawing.SystemColors.Menu;
            this._fd8c_.Name = "_fd8c_";
            this._fd8c_.Size = new System.Drawing.Size(67, 22);
            this._fd8c_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcd2_);
            // 
            // _fdb9_
            // 
            this._fdb9_.Name = "_fdb9_";
            this._fdb9_.Size = new System.Drawing.Size(6, 25);
            // 
            // _fdb8_
            // 
            this._fdb8_.AutoSize = false;
            this._fdb8_.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._fdb8_.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._fdb8_.Name = "_fdb8_";
            this._fdb8_.Size = new System.Drawing.Size(80, 22);
            this._fdb8_.Text = "~T-Distributor";
            this._fdb8_.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._fdb8_.Paint += new System.Windows.Forms.PaintEventHandler(this._fcda_);
            this._fdb8_.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._fcdb_);
            // 
            // _fd5f_
            // 
            this._fd5f_.AllowItemReorder = true;
            this._fd5f_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd5f_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonAlignLeft,
            this.ToolStripButtonAlignHCenter,
            this.ToolStripButtonAlignRight,
            this.ToolStripButtonAlignTop,
            this.ToolStripButtonAlignVCenter,
            this.ToolStripButtonAlignBottom,
            this._fd4d_,
            this.ToolStripButtonRotate,
            this.ToolStripButtonHMirror,
            this.ToolStripButtonVMirror});
            this._fd5f_.Location = new System.Drawing.Point(3, 125);
            this._fd5f_.Name = "_fd5f_";
            this._fd5f_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd5f_.Size = new System.Drawing.Size(225, 25);
            this._fd5f_.TabIndex = 2;
            this._fd5f_.Text = "toolStrip4";
            // 
            // _fd60_
            // 
            this._fd60_.AllowItemReorder = true;
            this._fd60_.Dock = System.Windows.Forms.DockStyle.None;
            this._fd60_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonNoZoom,
            this.ToolStripButtonLastView,
            this.ToolStripButtonFitToWindow,
            this.ToolStripButtonZoomRect,
            this.ToolStripButtonZoomIn,
            this.ToolStripButtonZoomOut,
            this._fd9c_,
            this._fd95_,
            this.ToolStripButtonViewRulers,
            this.ToolStripButtonViewPageDividers,
            this.ToolStripButtonViewPageBorders,
            this.ToolStripButtonViewGrid,
            this._fd93_,
            this.ToolStripButtonCheck});
            this._fd60_.Location = new System.Drawing.Point(3, 150);
            this._fd60_.Name = "_fd60_";
            this._fd60_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd60_.Size = new System.Drawing.Size(400, 25);
            this._fd60_.TabIndex = 1;
            this._fd60_.Text = "toolStrip5";
            // 
            // ToolStripButtonNoZoom
            // 
            this.ToolStripButtonNoZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonNoZoom.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonNoZoom.Image")));
            this.ToolStripButtonNoZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonNoZoom.Name = "ToolStripButtonNoZoom";
            this.ToolStripButtonNoZoom.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonNoZoom.Text = "~MenuItemViewNoZoom";
            this.ToolStripButtonNoZoom.Click += new System.EventHandler(this._fcdc_);
            // 
            // ToolStripButtonZoomRect
            // 
            this.ToolStripButtonZoomRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonZoomRect.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonZoomRect.Image")));
            this.ToolStripButtonZoomRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonZoomRect.Name = "ToolStripButtonZoomRect";
            this.ToolStripButtonZoomRect.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonZoomRect.Text = "~MenuItemViewZoomViewDetail";
            this.ToolStripButtonZoomRect.Click += new System.EventHandler(this._fce6_);
            // 
            // _fd95_
            // 
            this._fd95_.Name = "_fd95_";
            this._fd95_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonViewRulers
            // 
            this.ToolStripButtonViewRulers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonViewRulers.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonViewRulers.Image")));
            this.ToolStripButtonViewRulers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonViewRulers.Name = "ToolStripButtonViewRulers";
            this.ToolStripButtonViewRulers.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonViewRulers.Text = "~MenuItemShowPageRulers";
            this.ToolStripButtonViewRulers.Click += new System.EventHandler(this._fce4_);
            // 
            // ToolStripButtonViewPageDividers
            // 
            this.ToolStripButtonViewPageDividers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonViewPageDividers.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonViewPageDividers.Image")));
            this.ToolStripButtonViewPageDividers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonViewPageDividers.Name = "ToolStripButtonViewPageDividers";
            this.ToolStripButtonViewPageDividers.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonViewPageDividers.Text = "~MenuItemShowPageDividers";
            this.ToolStripButtonViewPageDividers.Click += new System.EventHandler(this._fce5_);
            // 
            // ToolStripButtonViewPageBorders
            // 
            this.ToolStripButtonViewPageBorders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonViewPageBorders.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonViewPageBorders.Image")));
            this.ToolStripButtonViewPageBorders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonViewPageBorders.Name = "ToolStripButtonViewPageBorders";
            this.ToolStripButtonViewPageBorders.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonViewPageBorders.Text = "~MenuItemShowPageBorders";
            this.ToolStripButtonViewPageBorders.Click += new System.EventHandler(this._fce3_);
            // 
            // ToolStripButtonViewGrid
            // 
            this.ToolStripButtonViewGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonViewGrid.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonViewGrid.Image")));
            this.ToolStripButtonViewGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonViewGrid.Name = "ToolStripButtonViewGrid";
            this.ToolStripButtonViewGrid.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonViewGrid.Text = "~MenuItemShowGrid";
            this.ToolStripButtonViewGrid.Click += new System.EventHandler(this._fce2_);
            // 
            // _fd93_
            // 
            this._fd93_.Name = "_fd93_";
            this._fd93_.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonCheck
            // 
            this.ToolStripButtonCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonCheck.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonCheck.Image")));
            this.ToolStripButtonCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCheck.Name = "ToolStripButtonCheck";
            this.ToolStripButtonCheck.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonCheck.Text = "~MenuItemCheckDrawing";
            this.ToolStripButtonCheck.Click += new System.EventHandler(this._fc6a_);
            // 
            // _fda4_
            // 
            this._fda4_.Dock = System.Windows.Forms.DockStyle.None;
            this._fda4_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSnapGrid,
            this.toolStripButtonSnapConnector,
            this.toolStripButtonSnapEndPoint,
            this.toolStripButtonSnapMidPoint,
            this.toolStripButtonSnapCenter,
            this.toolStripButtonSnapIntersection});
            this._fda4_.Location = new System.Drawing.Point(3, 175);
            this._fda4_.Name = "_fda4_";
            this._fda4_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fda4_.Size = new System.Drawing.Size(150, 25);
            this._fda4_.TabIndex = 7;
            // 
            // toolStripButtonSnapGrid
            // 
            this.toolStripButtonSnapGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapGrid.Image")));
            this.toolStripButtonSnapGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapGrid.Name = "toolStripButtonSnapGrid";
            this.toolStripButtonSnapGrid.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapGrid.Text = "~MenuItemSnapToGrid";
            this.toolStripButtonSnapGrid.Click += new System.EventHandler(this._fcee_);
            // 
            // toolStripButtonSnapConnector
            // 
            this.toolStripButtonSnapConnector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapConnector.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapConnector.Image")));
            this.toolStripButtonSnapConnector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapConnector.Name = "toolStripButtonSnapConnector";
            this.toolStripButtonSnapConnector.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapConnector.Text = "~MenuItemSnapToConnector";
            this.toolStripButtonSnapConnector.Click += new System.EventHandler(this._fcf3_);
            // 
            // toolStripButtonSnapEndPoint
            // 
            this.toolStripButtonSnapEndPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapEndPoint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapEndPoint.Image")));
            this.toolStripButtonSnapEndPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapEndPoint.Name = "toolStripButtonSnapEndPoint";
            this.toolStripButtonSnapEndPoint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapEndPoint.Text = "~MenuItemSnapToEndPoint";
            this.toolStripButtonSnapEndPoint.Click += new System.EventHandler(this._fcef_);
            // 
            // toolStripButtonSnapMidPoint
            // 
            this.toolStripButtonSnapMidPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapMidPoint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapMidPoint.Image")));
            this.toolStripButtonSnapMidPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapMidPoint.Name = "toolStripButtonSnapMidPoint";
            this.toolStripButtonSnapMidPoint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapMidPoint.Text = "~MenuItemSnapToMidPoint";
            this.toolStripButtonSnapMidPoint.Click += new System.EventHandler(this._fcf0_);
            // 
            // toolStripButtonSnapCenter
            // 
            this.toolStripButtonSnapCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapCenter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapCenter.Image")));
            this.toolStripButtonSnapCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapCenter.Name = "toolStripButtonSnapCenter";
            this.toolStripButtonSnapCenter.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapCenter.Text = "~MenuItemSnapToCenter";
            this.toolStripButtonSnapCenter.Click += new System.EventHandler(this._fcf1_);
            // 
            // toolStripButtonSnapIntersection
            // 
            this.toolStripButtonSnapIntersection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapIntersection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSnapIntersection.Image")));
            this.toolStripButtonSnapIntersection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapIntersection.Name = "toolStripButtonSnapIntersection";
            this.toolStripButtonSnapIntersection.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSnapIntersection.Text = "~MenuItemSnapToIntersection";
            this.toolStripButtonSnapIntersection.Click += new System.EventHandler(this._fcf2_);
            // 
            // _fda1_
            // 
            this._fda1_.Dock = System.Windows.Forms.DockStyle.None;
            this._fda1_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonDimH,
            this.ToolStripButtonDimV,
            this.ToolStripButtonDimD,
            this.ToolStripButtonDimA,
            this.ToolStripButtonDimF});
            this._fda1_.Location = new System.Drawing.Point(9, 200);
            this._fda1_.Name = "_fda1_";
            this._fda1_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fda1_.Size = new System.Drawing.Size(127, 25);
            this._fda1_.TabIndex = 6;
            // 
            // ToolStripButtonDimH
            // 
            this.ToolStripButtonDimH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDimH.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDimH.Image")));
            this.ToolStripButtonDimH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDimH.Name = "ToolStripButtonDimH";
            this.ToolStripButtonDimH.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDimH.Text = "~MenuItemDimensionHorizontal";
            this.ToolStripButtonDimH.Click += new System.EventHandler(this._fcc1_);
            // 
            // ToolStripButtonDimV
            // 
            this.ToolStripButtonDimV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDimV.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDimV.Image")));
            this.ToolStripButtonDimV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDimV.Name = "ToolStripButtonDimV";
            this.ToolStripButtonDimV.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDimV.Text = "~MenuItemDimensionVertical";
            this.ToolStripButtonDimV.Click += new System.EventHandler(this._fcc2_);
            // 
            // ToolStripButtonDimD
            // 
            this.ToolStripButtonDimD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDimD.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDimD.Image")));
            this.ToolStripButtonDimD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDimD.Name = "ToolStripButtonDimD";
            this.ToolStripButtonDimD.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDimD.Text = "~MenuItemDimensionAlign";
            this.ToolStripButtonDimD.Click += new System.EventHandler(this._fcc3_);
            // 
            // ToolStripButtonDimA
            // 
            this.ToolStripButtonDimA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDimA.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDimA.Image")));
            this.ToolStripButtonDimA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDimA.Name = "ToolStripButtonDimA";
            this.ToolStripButtonDimA.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDimA.Text = "~MenuItemDimensionAngular";
            this.ToolStripButtonDimA.Click += new System.EventHandler(this._fcc4_);
            // 
            // ToolStripButtonDimF
            // 
            this.ToolStripButtonDimF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonDimF.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButtonDimF.Image")));
            this.ToolStripButtonDimF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDimF.Name = "ToolStripButtonDimF";
            this.ToolStripButtonDimF.Size = new System.Drawing.Size(23, 22);
            this.ToolStripButtonDimF.Text = "~MenuItemDimensionFlag";
            this.ToolStripButtonDimF.Click += new System.EventHandler(this._fcc5_);
            // 
            // _fd68_
            // 
            this._fd68_.Dock = System.Windows.Forms.DockStyle.Right;
            this._fd68_.Location = new System.Drawing.Point(1048, 293);
            this._fd68_.Name = "_fd68_";
            this._fd68_.Size = new System.Drawing.Size(150, 346);
            this._fd68_.TabIndex = 20;
            this._fd68_.SizeChanged += new System.EventHandler(this._fb5b_);
            // 
            // _fd69_
            // 
            this._fd69_.Cursor = System.Windows.Forms.Cursors.VSplit;
            this._fd69_.Dock = System.Windows.Forms.DockStyle.Right;
            this._fd69_.Location = new System.Drawing.Point(1042, 293);
            this._fd69_.Name = "_fd69_";
            this._fd69_.Size = new System.Drawing.Size(6, 346);
            this._fd69_.TabIndex = 24;
            this._fd69_.UseMnemonic = false;
            this._fd69_.UseVisualStyleBackColor = true;
            this._fd69_.MouseMove += new System.Windows.Forms.MouseEventHandler(this._fb58_);
            this._fd69_.MouseDown += new System.Windows.Forms.MouseEventHandler(this._fb59_);
            this._fd69_.MouseUp += new System.Windows.Forms.MouseEventHandler(this._fb5a_);
            // 
            // _fd6a_
            // 
            this._fd6a_.AutoSize = false;
            this._fd6a_.Dock = System.Windows.Forms.DockStyle.Right;
            this._fd6a_.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._fd6a_.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fd6b_,
            this.CompLibTab2,
            this._fd6c_,
            this.ProjectFilesTab2,
            this._fd6e_,
            this.DrawingToolsTab2,
            this._fd6f_});
            this._fd6a_.Location = new System.Drawing.Point(1198, 293);
            this._fd6a_.Name = "_fd6a_";
            this._fd6a_.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._fd6a_.Size = new System.Drawing.Size(32, 346);
            this._fd6a_.TabIndex = 25;
            this._fd6a_.Text = "toolStrip1";
            this._fd6a_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // _fd6b_
            // 
            this._fd6b_.Name = "_fd6b_";
            this._fd6b_.Size = new System.Drawing.Size(30, 6);
            this._fd6b_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // CompLibTab2
            // 
            this.CompLibTab2.AutoToolTip = false;
            this.CompLibTab2.CheckOnClick = true;
            this.CompLibTab2.Image = ((System.Drawing.Image)(resources.GetObject("CompLibTab2.Image")));
            this.CompLibTab2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CompLibTab2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompLibTab2.Name = "CompLibTab2";
            this.CompLibTab2.Size = new System.Drawing.Size(30, 158);
            this.CompLibTab2.Text = "~MenuItemViewCompLib";
            this.CompLibTab2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CompLibTab2.MouseHover += new System.EventHandler(this._fc44_);
            this.CompLibTab2.MouseLeave += new System.EventHandler(this._fc45_);
            this.CompLibTab2.Click += new System.EventHandler(this._fc43_);
            // 
            // _fd6c_
            // 
            this._fd6c_.Name = "_fd6c_";
            this._fd6c_.Size = new System.Drawing.Size(30, 6);
            this._fd6c_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // ProjectFilesTab2
            // 
            this.ProjectFilesTab2.AutoToolTip = false;
            this.ProjectFilesTab2.CheckOnClick = true;
            this.ProjectFilesTab2.Image = ((System.Drawing.Image)(resources.GetObject("ProjectFilesTab2.Image")));
            this.ProjectFilesTab2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ProjectFilesTab2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ProjectFilesTab2.Name = "ProjectFilesTab2";
            this.ProjectFilesTab2.Size = new System.Drawing.Size(123, 54);
            this.ProjectFilesTab2.Text = "~MenuItemViewProject";
            this.ProjectFilesTab2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ProjectFilesTab2.MouseHover += new System.EventHandler(this._fc47_);
            this.ProjectFilesTab2.MouseLeave += new System.EventHandler(this._fc48_);
            this.ProjectFilesTab2.Click += new System.EventHandler(this._fc46_);
            // 
            // _fd6e_
            // 
            this._fd6e_.Name = "_fd6e_";
            this._fd6e_.Size = new System.Drawing.Size(30, 6);
            this._fd6e_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // DrawingToolsTab2
            // 
            this.DrawingToolsTab2.AutoToolTip = false;
            this.DrawingToolsTab2.Image = ((System.Drawing.Image)(resources.GetObject("DrawingToolsTab2.Image")));
            this.DrawingToolsTab2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DrawingToolsTab2.Name = "DrawingToolsTab2";
            this.DrawingToolsTab2.Size = new System.Drawing.Size(92, 33);
            this.DrawingToolsTab2.Text = "Zeichenelemente";
            this.DrawingToolsTab2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // _fd6f_
            // 
            this._fd6f_.Name = "_fd6f_";
            this._fd6f_.Size = new System.Drawing.Size(41, 6);
            this._fd6f_.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // _f79f_
            // 
            this._f79f_.ShowNewFolderButton = false;
            // 
            // _fdcc_
            // 
            this._fdcc_.Checked = true;
            this._fdcc_.CheckState = System.Windows.Forms.CheckState.Checked;
            this._fdcc_.Name = "_fdcc_";
            this._fdcc_.Size = new System.Drawing.Size(254, 22);
            this._fdcc_.Text = "Show Translations";
            this._fdcc_.Visible = false;
            this._fdcc_.Click += new System.EventHandler(this._fd1c_);
            // 
            // _c2d_
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Not AutoSize: under Mono an auto-sized MDI main window keeps its docked bars laid out
            // for the preferred size and leaves the MDI area at 1 x 1 pixel.
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(1230, 681);
            this.Controls.Add(this._fd69_);
            this.Controls.Add(this._fd68_);
            this.Controls.Add(this._fd6a_);
            this.Controls.Add(this._fd42_);
            this.Controls.Add(this._f4eb_);
            this.Controls.Add(this._fd3d_);
            this.Controls.Add(this._fd41_);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "_c2d_";
            this.Text = "EvviVan";
            this.Load += new System.EventHandler(this._fad2_);
            this.Activated += new System.EventHandler(this._fb70_);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._fc1f_);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._fb4b_);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fd09_);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._fbbd_);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fd08_);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this._fd35_.ResumeLayout(false);
            this._fd35_.PerformLayout();
            this._fd3d_.ResumeLayout(false);
            this._fd3d_.PerformLayout();
            this._fd41_.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this._fd61_.ResumeLayout(false);
            this._fd61_.PerformLayout();
            this._fd74_.ResumeLayout(false);
            this._fd74_.PerformLayout();
            this._fd5e_.ResumeLayout(false);
            this._fd5e_.PerformLayout();
            this._fd76_.ResumeLayout(false);
            this._fd76_.PerformLayout();
            this._fd5f_.ResumeLayout(false);
            this._fd5f_.PerformLayout();
            this._fd60_.ResumeLayout(false);
            this._fd60_.PerformLayout();
            this._fda4_.ResumeLayout(false);
            this._fda4_.PerformLayout();
            this._fda1_.ResumeLayout(false);
            this._fda1_.PerformLayout();
            this._fd6a_.ResumeLayout(false);
            this._fd6a_.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer _f10_ = null;
        private System.Windows.Forms.OpenFileDialog _fd28_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem _fdbb_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
    private System.Windows.Forms.ToolStripMenuItem MenuItemProjectNew;
        private System.Windows.Forms.ToolStripMenuItem _fdba_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemOpenFile;
    private System.Windows.Forms.ToolStripMenuItem MenuItemOpenProject;
        private System.Windows.Forms.ToolStripMenuItem _fdc1_;
        private System.Windows.Forms.ToolStripMenuItem _fdc2_;
        private System.Windows.Forms.ToolStripMenuItem _fdc3_;
        private System.Windows.Forms.ToolStripMenuItem _fdc4_;
        private System.Windows.Forms.ToolStripSeparator _fd29_;
        private System.Windows.Forms.ToolStripMenuItem _fdbc_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCloseFile;
        private System.Windows.Forms.ToolStripMenuItem _fdbd_;
        private System.Windows.Forms.ToolStripSeparator _fd46_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemSaveFile;
    private System.Windows.Forms.ToolStripMenuItem MenuItemSaveFileAs;
        private System.Windows.Forms.ToolStripSeparator _fdc5_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemProjectSave;
        private System.Windows.Forms.ToolStripMenuItem _fdc6_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemSaveProjectAsComponentLibrary;
        private System.Windows.Forms.ToolStripSeparator _fdbe_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemImportDXF;
    private System.Windows.Forms.ToolStripMenuItem MenuItemExportCircuit;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPageSetup;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPagePreview;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPrintFile;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _fd32_;
        private System.Windows.Forms.ToolStripMenuItem _fdbf_;
        private System.Windows.Forms.ToolStripSeparator _fdc0_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemQuit;
    private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
    private System.Windows.Forms.ToolStripMenuItem MenuItemUndo;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRedo;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCut;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem MenuItemSelectAll;
        private System.Windows.Forms.ToolStripSeparator _fd47_;
        private System.Windows.Forms.ToolStripMenuItem _fd48_;
        private System.Windows.Forms.ToolStripMenuItem _fd5a_;
        private System.Windows.Forms.ToolStripMenuItem _fd9f_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemUngroup;
        private System.Windows.Forms.ToolStripSeparator _fd49_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemEnableScale;
    private System.Windows.Forms.ToolStripMenuItem MenuItemEnableRotate;
    private System.Windows.Forms.ToolStripMenuItem MenuItemEditPolyline;
    private System.Windows.Forms.ToolStripMenuItem MenuItemConnectAutomatically;
        private System.Windows.Forms.ToolStripSeparator _fd9a_;
        private System.Windows.Forms.ToolStripMenuItem _fd4a_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignLeft;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignHCenter;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignRight;
        private System.Windows.Forms.ToolStripSeparator _fd4b_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignTop;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignVCenter;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAlignBottom;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRotate;
        private System.Windows.Forms.ToolStripMenuItem _fd5b_;
        private System.Windows.Forms.ToolStripMenuItem _fd5c_;
        private System.Windows.Forms.ToolStripMenuItem _fd5d_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemMirror;
    private System.Windows.Forms.ToolStripMenuItem MenuItemMirrorHorizontally;
    private System.Windows.Forms.ToolStripMenuItem MenuItemMirrorVertically;
    private System.Windows.Forms.ToolStripMenuItem MenuItemTransform;
        private System.Windows.Forms.ToolStripSeparator _fd72_;
        private System.Windows.Forms.ToolStripMenuItem _fd70_;
        private System.Windows.Forms.ToolStripMenuItem _fd71_;
        private System.Windows.Forms.ToolStripSeparator _fd4c_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemProperties;
    private System.Windows.Forms.ToolStripMenuItem MenuItemTools;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCustomize;
    private System.Windows.Forms.ToolStripMenuItem MenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem _fda6_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemTranslationTable;
        private System.Windows.Forms.ToolStripSeparator _fd90_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRestoreDefaults;
    private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem _fd2a_;
        private System.Windows.Forms.ToolStripMenuItem _fd2b_;
        private System.Windows.Forms.ToolStripMenuItem _fd2c_;
        private System.Windows.Forms.ToolStripSeparator _fd2d_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCheckForUpdates;
        private System.Windows.Forms.ToolStripSeparator _f89_;
        private System.Windows.Forms.ToolStripMenuItem _fd2e_;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem MenuItemInsertObjects;
        private System.Windows.Forms.ToolStripMenuItem _fd91_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemFindProduct;
        private System.Windows.Forms.ToolStripSeparator _fd92_;
        private System.Windows.Forms.ToolStripMenuItem _fd65_;
        private System.Windows.Forms.ToolStripMenuItem _fd66_;
        private System.Windows.Forms.ToolStripMenuItem _fd67_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemInsertFromCustomDB;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator _fdb5_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawConductionLine;
        private System.Windows.Forms.ToolStripMenuItem _fdb1_;
        private System.Windows.Forms.ToolStripMenuItem _fdca_;
        private System.Windows.Forms.ToolStripSeparator _fdb6_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawPartsList;
        private System.Windows.Forms.ToolStripSeparator _fdab_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawTerm;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawTerms;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawTerminalAssignmentDiagram;
        private System.Windows.Forms.ToolStripSeparator _fd73_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawCable;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawCableMap;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawCableList;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDraw;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawLine;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawPolyLine;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawRectangle;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawCircle;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawEllipse;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawText;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDrawImage;
        private System.Windows.Forms.ToolStripSeparator _fda2_;
        private System.Windows.Forms.ToolStripMenuItem _fda3_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDimH;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDimV;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDimD;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDimA;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDimF;
        private System.Windows.Forms.ToolStripMenuItem _fd44_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCheckDrawing;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPaperSize;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCircuitLanguage;
    private System.Windows.Forms.ToolStripMenuItem MenuItemPartsListProps;
        private System.Windows.Forms.ToolStripSeparator _fda9_;
        private System.Windows.Forms.ToolStripMenuItem _fda8_;
        private System.Windows.Forms.ToolStripSeparator _fd59_;
        private System.Windows.Forms.ToolStripMenuItem _fdad_;
        private System.Windows.Forms.ToolStripMenuItem _fdcb_;
        private System.Windows.Forms.ToolStripSeparator _fdae_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCircuitProps;
        private System.Windows.Forms.ToolStripMenuItem _fd33_;
        private System.Windows.Forms.ToolStripMenuItem _fd34_;
        private System.Windows.Forms.ToolStripSeparator _f8a_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemStop;
        private System.Windows.Forms.ToolStripMenuItem _fd54_;
        private System.Windows.Forms.ToolStripMenuItem _fd55_;
        private System.Windows.Forms.ToolStripMenuItem _fd56_;
        private System.Windows.Forms.ToolStripMenuItem _fd57_;
        private System.Windows.Forms.ToolStripMenuItem _fd58_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemProject;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAddActiveWindowToProject;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRemoveActiveWindowFromProject;
        private System.Windows.Forms.ToolStripSeparator _f88_;
        private System.Windows.Forms.ToolStripMenuItem _fdac_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemManageCables;
    private System.Windows.Forms.ToolStripMenuItem MenuItemManageCrossReferences;
        private System.Windows.Forms.ToolStripSeparator _fd9b_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemProjectProps;
    private System.Windows.Forms.ToolStripMenuItem MenuItemView;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewCircuitDiagram;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewPartsList;
        private System.Windows.Forms.ToolStripSeparator _fda0_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewCompLib;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewProject;
        private System.Windows.Forms.ToolStripSeparator _fd53_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewNoZoom;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewPreviousView;
        private System.Windows.Forms.ToolStripMenuItem _fd52_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewZoomRect;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewZoomIn;
    private System.Windows.Forms.ToolStripMenuItem MenuItemViewZoomOut;
        private System.Windows.Forms.ToolStripSeparator _fd4e_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemShowPageBorders;
    private System.Windows.Forms.ToolStripMenuItem MenuItemShowGrid;
    private System.Windows.Forms.ToolStripMenuItem MenuItemShowRulers;
    private System.Windows.Forms.ToolStripMenuItem MenuItemShowPageDividers;
        private System.Windows.Forms.ToolStripSeparator _fdb2_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayConnectorDescriptions;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayConnectorDescriptionsAll;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayConnectorDescriptionsIndividual;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayConnectorDescriptionsNone;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplayTerminalDirections;
        private System.Windows.Forms.ToolStripMenuItem _fdc7_;
        private System.Windows.Forms.ToolStripMenuItem _fdc8_;
        private System.Windows.Forms.ToolStripMenuItem _fdc9_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemDisplaySwitchingElementsTable;
        private System.Windows.Forms.ToolStripSeparator _fd94_;
        private System.Windows.Forms.ToolStripMenuItem _fd43_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemLibrary;
        private System.Windows.Forms.ToolStripMenuItem _fd97_;
        private System.Windows.Forms.ToolStripMenuItem _fd96_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemAddExistingSymbolFolder;
        private System.Windows.Forms.ToolStripSeparator _fd98_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRemoveActiveLibrary;
    private System.Windows.Forms.ToolStripMenuItem MenuItemRenameActiveLibrary;
        private System.Windows.Forms.ToolStripMenuItem _fd99_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemWindow;
    private System.Windows.Forms.ToolStripMenuItem MenuItemNewWindow;
        private System.Windows.Forms.ToolStripMenuItem _fd45_;
        private System.Windows.Forms.ToolStripSeparator _f6a8_;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCascadeWindows;
        private System.Windows.Forms.ToolStripMenuItem _fd63_;
        private System.Windows.Forms.ToolStripMenuItem _fd64_;
        private System.Windows.Forms.ToolStripSeparator _fd9e_;
        private System.Windows.Forms.ToolStripMenuItem _fd9d_;
        private System.Windows.Forms.ToolStripSeparator _fd62_;
        private System.Windows.Forms.ToolStripMenuItem _fdaf_;
        private System.Windows.Forms.ToolStripMenuItem _fdb0_;
    private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel _fd2f_;
        private System.Windows.Forms.ToolStripStatusLabel _fd30_;
        private System.Windows.Forms.ToolStripStatusLabel _fdb4_;
        private System.Windows.Forms.ToolStripProgressBar _fdb3_;
    private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonCodeMeter;
        private System.Windows.Forms.ToolStripMenuItem _fda7_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonNew;
    private System.Windows.Forms.ToolStripButton ToolStripButtonOpen;
    private System.Windows.Forms.ToolStripButton ToolStripButtonSave;
    private System.Windows.Forms.ToolStripButton ToolStripButtonPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripButton ToolStripButtonCopy;
    private System.Windows.Forms.ToolStripButton ToolStripButtonPaste;
        private System.Windows.Forms.ToolStripComboBox _fd9c_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonZoomIn;
    private System.Windows.Forms.ToolStripButton ToolStripButtonZoomOut;
    private System.Windows.Forms.ToolStripButton ToolStripButtonStop;
    private System.Windows.Forms.ToolStripButton ToolStripButtonExecute;
    private System.Windows.Forms.ToolStripButton ToolStripButtonPause;
        private System.Windows.Forms.ToolStripSeparator _f6a9_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonHelp;
        private System.Windows.Forms.ToolStrip _fd35_;
        private System.Windows.Forms.ToolStripSeparator _fd38_;
    private System.Windows.Forms.ToolStripSplitButton ToolStripSplitButtonUndo;
        private System.Windows.Forms.ToolStripMenuItem _fd39_;
    private System.Windows.Forms.ToolStripSplitButton ToolStripSplitButtonRedo;
        private System.Windows.Forms.ToolStripMenuItem _fd3a_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonCut;
        private System.Windows.Forms.ToolStripSeparator _fd3c_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonEnableScale;
    private System.Windows.Forms.ToolStripButton ToolStripButtonEnableRotate;
    private System.Windows.Forms.ToolStripButton ToolStripButtonEditPolyLine;
    private System.Windows.Forms.ToolStripButton ToolStripButtonConnectAutomatically;
    private System.Windows.Forms.ToolStripButton ToolStripButtonLastView;
    private System.Windows.Forms.ToolStripButton ToolStripButtonFitToWindow;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignLeft;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignHCenter;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignRight;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignTop;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignVCenter;
    private System.Windows.Forms.ToolStripButton ToolStripButtonAlignBottom;
        private System.Windows.Forms.ToolStripSeparator _fd4d_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonRotate;
    private System.Windows.Forms.ToolStripButton ToolStripButtonHMirror;
    private System.Windows.Forms.ToolStripButton ToolStripButtonVMirror;
        private System.Windows.Forms.ToolStripSeparator _fd3b_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonRewind;
    private System.Windows.Forms.ToolStripButton ToolStripButtonStep;
    private System.Windows.Forms.ToolStripButton ToolStripButtonStateChange;
    private System.Windows.Forms.ToolStripButton ToolStripButtonForward;
        private System.ComponentModel.BackgroundWorker _fd36_;
        private System.ComponentModel.BackgroundWorker _fd37_;
        private System.Windows.Forms.ToolStrip _fd3d_;
        private System.Windows.Forms.ToolStripSeparator _fd3f_;
    private System.Windows.Forms.ToolStripButton CompLibTab1;
        private System.Windows.Forms.ToolStripSeparator _fd3e_;
        internal System.Windows.Forms.ToolStripButton ProjectFilesTab1;
        private System.Windows.Forms.ToolStripSeparator _fd40_;
    private System.Windows.Forms.ToolStripButton DrawingToolsTab1;
        private System.Windows.Forms.ToolStripSeparator _fd6d_;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl _fd41_;
        internal System.Windows.Forms.Panel _f4eb_;
        private System.Windows.Forms.Button _fd42_;
        private System.Windows.Forms.SaveFileDialog _f7a2_;
        private System.Windows.Forms.ToolTip _f372_;
    private System.Windows.Forms.PrintPreviewDialog printPreview;
        private System.Drawing.Printing.PrintDocument _fd4f_;
        private System.Windows.Forms.PrintDialog _fd50_;
        private System.Windows.Forms.PageSetupDialog _fd51_;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip _fd61_;
        private System.Windows.Forms.ToolStrip _fd74_;
    private System.Windows.Forms.ToolStripButton toolStripButtonEditMode;
        private System.Windows.Forms.ToolStripSeparator _fd8f_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawLine;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawPolyLine;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawRectangle;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawCircle;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawEllipse;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawText;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawImage;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawPartsList;
        private System.Windows.Forms.ToolStripSeparator _fda5_;
        private System.Windows.Forms.ToolStripButton _fd75_;
        private System.Windows.Forms.ToolStripSeparator _fdaa_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawSingleTerminal;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawMultipleTerminals;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawCable;
        private System.Windows.Forms.ToolStripSeparator _fdb7_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDrawListOrTable;
        private System.Windows.Forms.ToolStrip _fd5e_;
    private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStrip _fd76_;
    private System.Windows.Forms.ToolStripDropDownButton toolStripPenColor;
        private System.Windows.Forms.ToolStripMenuItem _fd7d_;
        private System.Windows.Forms.ToolStripSeparator _fd7e_;
    private System.Windows.Forms.ToolStripDropDownButton toolStripPenStyle;
        private System.Windows.Forms.ToolStripMenuItem _fd77_;
        private System.Windows.Forms.ToolStripMenuItem _fd78_;
        private System.Windows.Forms.ToolStripMenuItem _fd79_;
        private System.Windows.Forms.ToolStripMenuItem _fd7a_;
        private System.Windows.Forms.ToolStripSeparator _fd7c_;
    private System.Windows.Forms.ToolStripDropDownButton toolStripPenWidth;
        private System.Windows.Forms.ToolStripMenuItem _fd7b_;
        private System.Windows.Forms.ToolStripSeparator _fd8d_;
    private System.Windows.Forms.ToolStripDropDownButton toolStripLineStart;
        private System.Windows.Forms.ToolStripMenuItem _fd80_;
        private System.Windows.Forms.ToolStripMenuItem _fd81_;
        private System.Windows.Forms.ToolStripMenuItem _fd82_;
        private System.Windows.Forms.ToolStripMenuItem _fd83_;
        private System.Windows.Forms.ToolStripMenuItem _fd84_;
        private System.Windows.Forms.ToolStripMenuItem _fd85_;
        private System.Windows.Forms.ToolStripMenuItem _fd86_;
        private System.Windows.Forms.ToolStripSeparator _fd8e_;
    private System.Windows.Forms.ToolStripDropDownButton toolStripLineEnd;
        private System.Windows.Forms.ToolStripMenuItem _fd7f_;
        private System.Windows.Forms.ToolStripMenuItem _fd87_;
        private System.Windows.Forms.ToolStripMenuItem _fd88_;
        private System.Windows.Forms.ToolStripMenuItem _fd89_;
        private System.Windows.Forms.ToolStripMenuItem _fd8a_;
        private System.Windows.Forms.ToolStripMenuItem _fd8b_;
        private System.Windows.Forms.ToolStripMenuItem _fd8c_;
        private System.Windows.Forms.ToolStripSeparator _fdb9_;
        private System.Windows.Forms.ToolStripDropDownButton _fdb8_;
        private System.Windows.Forms.ToolStrip _fd5f_;
        private System.Windows.Forms.ToolStrip _fd60_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonNoZoom;
    private System.Windows.Forms.ToolStripButton ToolStripButtonZoomRect;
        private System.Windows.Forms.ToolStripSeparator _fd95_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonViewRulers;
    private System.Windows.Forms.ToolStripButton ToolStripButtonViewPageDividers;
    private System.Windows.Forms.ToolStripButton ToolStripButtonViewPageBorders;
    private System.Windows.Forms.ToolStripButton ToolStripButtonViewGrid;
        private System.Windows.Forms.ToolStripSeparator _fd93_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonCheck;
        private System.Windows.Forms.ToolStrip _fda4_;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapGrid;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapConnector;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapEndPoint;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapMidPoint;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapCenter;
    private System.Windows.Forms.ToolStripButton toolStripButtonSnapIntersection;
        private System.Windows.Forms.ToolStrip _fda1_;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDimH;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDimV;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDimD;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDimA;
    private System.Windows.Forms.ToolStripButton ToolStripButtonDimF;
        internal System.Windows.Forms.Panel _fd68_;
        private System.Windows.Forms.Button _fd69_;
        private System.Windows.Forms.ToolStrip _fd6a_;
        private System.Windows.Forms.ToolStripSeparator _fd6b_;
    private System.Windows.Forms.ToolStripButton CompLibTab2;
        private System.Windows.Forms.ToolStripSeparator _fd6c_;
        internal System.Windows.Forms.ToolStripButton ProjectFilesTab2;
        private System.Windows.Forms.ToolStripSeparator _fd6e_;
    private System.Windows.Forms.ToolStripButton DrawingToolsTab2;
        private System.Windows.Forms.ToolStripSeparator _fd6f_;
        private System.Windows.Forms.FolderBrowserDialog _f79f_;
        private System.Windows.Forms.ToolStripMenuItem _fdcc_;
    }
}
