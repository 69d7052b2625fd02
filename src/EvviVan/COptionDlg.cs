/*
 * Shows a modal options editor over a caller-supplied _c2d_._c2e_ object. The constructor only
 * stores that object, an update-check delegate and two language arrays. The Load handler
 * (OnOptionDlgLoaded) copies option values into the controls and removes several tab pages.
 * ButtonOK_Click checks the folder boxes through Check and CheckFolder, then writes the control
 * values back into the same object and sets DialogResult. Browse buttons and path edits re-run the
 * folder check so bad paths turn red as the user types. Callers must set _fe3b_ and _f9bc_ before
 * showing the form, because Load reads them.
 */
using COptionDlg = EvviVan._c3a_;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	/// <summary>
	/// Dialog for the global program options
	/// </summary>
	public class _c3a_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses the start tab on Load: 0 up to the page count minus one selects by index, -1
		/// asks for tabPageDesignation, -2 asks for tabPageConnections. ButtonOK_Click overwrites
		/// it with the selected index, so the caller can reopen the dialog on the same tab.
		/// </summary>
		public int _fe3b_=0;

		/// <summary>
		/// Edited in place, and only by ButtonOK_Click after the folder check, so closing with
		/// Cancel leaves it exactly as it was passed in.
		/// </summary>
		_c2d_._c2e_ options;

		/// <summary>
		/// Language entries from the constructor. When an array is null, its combo box stays empty
		/// and OK leaves the matching option ident unchanged.
		/// </summary>
		GalriVia._c5d_._sc_[] dbLangInfos=null;
		GalriVia._c5d_._sc_[] programLangInfos=null;
		string[] transFiles=null;

		/// <summary>
		/// When true at Load, the product subset combo starts disabled, and a double-click on its
		/// group box enables it again.
		/// </summary>
		public bool _f9bc_=false;

		/// <summary>
		/// Set by the first OK click that fails the folder check. The next click then skips the
		/// warning and saves even if the folders are still missing.
		/// </summary>
		bool btnOK_clicked=false;
		/// <summary>
		/// Called as (false,false) to ask whether an update exists, and as (true,true) once the
		/// user agrees to download it. A null delegate makes the update button do nothing.
		/// </summary>
		_c2d_.CheckForUpdateDelegate checkForUpdate;

		/// <summary>
		/// Invariant en-US number format, built with user overrides off. Input is parsed with it
		/// after commas become dots, so "2,5" and "2.5" both read as 2.5.
		/// </summary>
		public static System.Globalization.NumberFormatInfo _f40_=new System.Globalization.CultureInfo("en-US",false).NumberFormat;

		public _c3a_(_c2d_._c2e_ opts, _c2d_.CheckForUpdateDelegate ftupd, GalriVia._c5d_._sc_[] plangs, GalriVia._c5d_._sc_[] dlangs, string[] trans_files)
		{
			InitializeComponent();
			// Runs after InitializeComponent so that every designer control already exists when
			// the form is passed on.
			GalriVia._c81_._fdd0_(this);

			// Replaces the designer's placeholder zoom entries. Index 0, 1 and 2 stand for
			// _f1aab_, _f1aac_ and _f1aad_; the Load and OK handlers map the value by these same
			// indexes, so all three places must change together.
			cmbZoomKey.Items.Clear();
			cmbZoomKey.Items.Add(GalriVia._c81_._f14bb_(GalriVia._cd0_._f1aab_));
			cmbZoomKey.Items.Add(GalriVia._c81_._f14bb_(GalriVia._cd0_._f1aac_));
			cmbZoomKey.Items.Add(GalriVia._c81_._f14bb_(GalriVia._cd0_._f1aad_));

			lblMouseWheel.Text+="  +";

			// Only references are kept here; no control gets a value until the Load event.
			this.options=opts;
			this.checkForUpdate=ftupd;

			this.programLangInfos=plangs;
			this.dbLangInfos=dlangs;
			this.transFiles=trans_files;
		}

		#region Control

		#region fields
		private System.ComponentModel.IContainer components=null;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		/// <summary>
		/// Hidden by the designer, yet Load fills it and OK still writes its selection back to
		/// _f9d3_.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbPartsListLanguage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblCatalogLanguage;
		private System.Windows.Forms.ComboBox cmbProgramLanguage;
		private System.Windows.Forms.Label lblProgramLanguage;
		private System.Windows.Forms.CheckBox chkSnap;
		private System.Windows.Forms.CheckBox chkAutoTypeDisplay;
		private System.Windows.Forms.CheckBox chkSnapToGrid;
		private System.Windows.Forms.ComboBox cmbGridUnit;
		private System.Windows.Forms.TextBox edtGridWidth;
		private System.Windows.Forms.Label lblGridWidth;
		private System.Windows.Forms.GroupBox gbxView;
		private System.Windows.Forms.GroupBox gbxGrid;
		private System.Windows.Forms.GroupBox gbxQUATEREX;
		private System.Windows.Forms.Label lblGridStyle;
		private System.Windows.Forms.ComboBox cmbGridStyle;
		private System.Windows.Forms.GroupBox gbxCircuitFolder;
		private System.Windows.Forms.GroupBox gbxProjectFolder;
		private System.Windows.Forms.Button btnBrowseProject;
		private System.Windows.Forms.TextBox edtProjectPath;
		private System.Windows.Forms.GroupBox gbxLibraryFolder;
		private System.Windows.Forms.Button btnBrowseLibrary;
		private System.Windows.Forms.TextBox edtLibraryPath;
		private System.Windows.Forms.Button btnBrowseCircuit;
		private System.Windows.Forms.TextBox edtCircuitPath;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
		/// <summary>
		/// Hidden by the designer; its click handler still resets all five path boxes.
		/// </summary>
		private System.Windows.Forms.Button btnResetFolders;
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.TabPage tabOptionsGeneral;
		private System.Windows.Forms.TabPage tabOptionsFolder;
		private System.Windows.Forms.TabPage tabOptionsLanguage;
		private System.Windows.Forms.ComboBox cmbCatalogLanguage;
		public System.Windows.Forms.Button _f24_;
		private System.Windows.Forms.TextBox edtFontSize;
		private System.Windows.Forms.Label lblFontSize;
		private System.Windows.Forms.CheckBox chkFrameDesignation;
		private System.Windows.Forms.TabPage tabOptionsSave;
		private System.Windows.Forms.CheckBox chkSaveAsSingleFile;
		private System.Windows.Forms.CheckBox chkCreateBackup;
		private System.Windows.Forms.CheckBox chkCompressFiles;
		private System.Windows.Forms.Label lblMaxCount;
		private System.Windows.Forms.NumericUpDown edtMaxCount;
		private System.Windows.Forms.GroupBox gbxTextFields;
		private System.Windows.Forms.GroupBox gbxFramesFolder;
		private System.Windows.Forms.Button btnBrowseFrames;
		private System.Windows.Forms.TextBox edtFramesPath;
		private System.Windows.Forms.TabPage tabPageDimension;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.ComboBox cmbDimensionUnit;
		private System.Windows.Forms.CheckBox chkDisplayUnit;
		private System.Windows.Forms.TextBox edtScaleFactor;
		private System.Windows.Forms.Label lblScaleFactor;
		private System.Windows.Forms.Label lblDecimals;
		private System.Windows.Forms.NumericUpDown edtDecimals;
		private System.Windows.Forms.CheckBox chkAutoDimensioning;
		private System.Windows.Forms.GroupBox gbxDimension;
		private System.Windows.Forms.TextBox edtDimensionFontSize;
		private System.Windows.Forms.Label lblDimensionFontSize;
		private System.Windows.Forms.ComboBox cmbDimensionLayer;
		private System.Windows.Forms.Label lblDimensionLayer;
		private System.Windows.Forms.GroupBox gbxProductSubSet;
		private System.Windows.Forms.ComboBox cmbProductSubSet;
		private System.Windows.Forms.GroupBox gbxDatabaseFolder;
		private System.Windows.Forms.Button btnBrowseDatabase;
		private System.Windows.Forms.TextBox edtDatabasePath;
		private System.Windows.Forms.TabPage tabPageDesignation;
		private DsgnCtrl._c11a_ designationCtrl;
		private System.Windows.Forms.CheckBox chkEnumerateAuto;
		private System.Windows.Forms.GroupBox gbxDesignation;
		private System.Windows.Forms.CheckBox chkConsiderAllProjectFiles;
		private System.Windows.Forms.TabPage tabPageDrawingWarnings;
		private System.Windows.Forms.GroupBox gbxDrawingWarnings;
		private System.Windows.Forms.CheckBox chkBackgroundCheck;
		private System.Windows.Forms.ComboBox cmbCustomTranslations;
		private System.Windows.Forms.Label lblCustomTranslations;
		private System.Windows.Forms.ComboBox cmbTranslateTable;
		private System.Windows.Forms.TabPage tabPageAutomaticUpdates;
		private System.Windows.Forms.RadioButton rdUpdateInterval_CheckOnly;
		private System.Windows.Forms.RadioButton rdUpdateInterval_DownloadAndNotify;
		private System.Windows.Forms.RadioButton rdUpdateInterval_Off;
		private System.Windows.Forms.GroupBox grpCheckForUpdatesAtStartup;
		private System.Windows.Forms.Button btnCheckForUpdates;
		private System.Windows.Forms.GroupBox gbxTranslationTable;
		private System.Windows.Forms.TabPage tabPageReferences;
		private System.Windows.Forms.GroupBox gbxReferences;
		private RefCtrl._c134_ refMap;
		private System.Windows.Forms.TabPage tabPageConnections;
		private System.Windows.Forms.GroupBox gbxConnectAuto;
		private System.Windows.Forms.CheckBox chkConnCheckSameType;
		private System.Windows.Forms.CheckBox chkElectricValign;
		private System.Windows.Forms.CheckBox chkElectricHalign;
		private System.Windows.Forms.CheckBox chkPneumaticValign;
		private System.Windows.Forms.CheckBox chkPneumaticHalign;
		private System.Windows.Forms.GroupBox gbxElectricAlign;
		private System.Windows.Forms.GroupBox gbxPneumaticAlign;
		private System.Windows.Forms.CheckBox chkCreateProjectFolder;
		private System.Windows.Forms.TabPage tabTextSizes;
		private System.Windows.Forms.NumericUpDown edtSizeLineId;
		private System.Windows.Forms.Label lblConnectorDesc;
		private System.Windows.Forms.NumericUpDown edtSizeConnectorDesc;
		private System.Windows.Forms.Label lblAttributeValue;
		private System.Windows.Forms.NumericUpDown edtSizeComponentId;
		private System.Windows.Forms.Label lblComponentId;
		private System.Windows.Forms.NumericUpDown edtSizeTerminalStripId;
		private System.Windows.Forms.Label lblTextObject;
		private System.Windows.Forms.Label lblPartsList;
		private System.Windows.Forms.NumericUpDown edtSizeAttributeValue;
		private System.Windows.Forms.Label lblCableList;
		private System.Windows.Forms.Label lblCableMap;
		private System.Windows.Forms.Label lblTerminalDiagram;
		private System.Windows.Forms.NumericUpDown edtSizeContactImage;
		private System.Windows.Forms.NumericUpDown edtSizePartsList;
		private System.Windows.Forms.NumericUpDown edtSizeCableMap;
		private System.Windows.Forms.NumericUpDown edtSizeTerminalDiagram;
		private System.Windows.Forms.NumericUpDown edtSizeTextObject;
		private System.Windows.Forms.NumericUpDown edtSizeCrossReference;
		private System.Windows.Forms.Label lblCrossReference;
		private System.Windows.Forms.Label lblContactImage;
		private System.Windows.Forms.Label lblLineId;
		private System.Windows.Forms.Label lblTerminalStripId;
		private System.Windows.Forms.GroupBox grpSizeLists;
		private System.Windows.Forms.NumericUpDown edtSizeCableList;
		private System.Windows.Forms.GroupBox grpSizeLabels;
		private System.Windows.Forms.NumericUpDown edtSizeDimension;
		private System.Windows.Forms.Label lblDimension;
		private System.Windows.Forms.Button btnResetTextSizes;
		private System.Windows.Forms.GroupBox grpTextSizes;
		private System.Windows.Forms.CheckedListBox lwvDrawingCheck;
		private System.Windows.Forms.GroupBox gbxZoom;
		private System.Windows.Forms.Label lblMouseWheel;
		private System.Windows.Forms.ComboBox cmbZoomKey;

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.cmbPartsListLanguage = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCatalogLanguage = new System.Windows.Forms.Label();
            this.cmbProgramLanguage = new System.Windows.Forms.ComboBox();
            this.lblProgramLanguage = new System.Windows.Forms.Label();
            this.chkSnap = new System.Windows.Forms.CheckBox();
            this.chkAutoTypeDisplay = new System.Windows.Forms.CheckBox();
            this.cmbGridUnit = new System.Windows.Forms.ComboBox();
            this.edtGridWidth = new System.Windows.Forms.TextBox();
            this.lblGridWidth = new System.Windows.Forms.Label();
            this.chkSnapToGrid = new System.Windows.Forms.CheckBox();
            this.gbxView = new System.Windows.Forms.GroupBox();
            this.chkFrameDesignation = new System.Windows.Forms.CheckBox();
            this.gbxGrid = new System.Windows.Forms.GroupBox();
            this.lblGridStyle = new System.Windows.Forms.Label();
            this.cmbGridStyle = new System.Windows.Forms.ComboBox();
            this.gbxQUATEREX = new System.Windows.Forms.GroupBox();
            this.gbxProductSubSet = new System.Windows.Forms.GroupBox();
            this.cmbProductSubSet = new System.Windows.Forms.ComboBox();
            this.gbxTextFields = new System.Windows.Forms.GroupBox();
            this.lblMaxCount = new System.Windows.Forms.Label();
            this.edtMaxCount = new System.Windows.Forms.NumericUpDown();
            this.edtFontSize = new System.Windows.Forms.TextBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.btnResetFolders = new System.Windows.Forms.Button();
            this.gbxProjectFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseProject = new System.Windows.Forms.Button();
            this.edtProjectPath = new System.Windows.Forms.TextBox();
            this.gbxLibraryFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseLibrary = new System.Windows.Forms.Button();
            this.edtLibraryPath = new System.Windows.Forms.TextBox();
            this.gbxCircuitFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseCircuit = new System.Windows.Forms.Button();
            this.edtCircuitPath = new System.Windows.Forms.TextBox();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabOptionsGeneral = new System.Windows.Forms.TabPage();
            this.tabOptionsSave = new System.Windows.Forms.TabPage();
            this.chkCreateProjectFolder = new System.Windows.Forms.CheckBox();
            this.chkSaveAsSingleFile = new System.Windows.Forms.CheckBox();
            this.chkCreateBackup = new System.Windows.Forms.CheckBox();
            this.chkCompressFiles = new System.Windows.Forms.CheckBox();
            this.tabOptionsFolder = new System.Windows.Forms.TabPage();
            this.gbxDatabaseFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseDatabase = new System.Windows.Forms.Button();
            this.edtDatabasePath = new System.Windows.Forms.TextBox();
            this.gbxFramesFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseFrames = new System.Windows.Forms.Button();
            this.edtFramesPath = new System.Windows.Forms.TextBox();
            this.tabOptionsLanguage = new System.Windows.Forms.TabPage();
            this.gbxTranslationTable = new System.Windows.Forms.GroupBox();
            this.cmbTranslateTable = new System.Windows.Forms.ComboBox();
            this.lblCustomTranslations = new System.Windows.Forms.Label();
            this.cmbCustomTranslations = new System.Windows.Forms.ComboBox();
            this.cmbCatalogLanguage = new System.Windows.Forms.ComboBox();
            this.tabPageDesignation = new System.Windows.Forms.TabPage();
            this.chkConsiderAllProjectFiles = new System.Windows.Forms.CheckBox();
            this.gbxDesignation = new System.Windows.Forms.GroupBox();
            this.designationCtrl = new DsgnCtrl._c11a_();
            this.chkEnumerateAuto = new System.Windows.Forms.CheckBox();
            this.tabPageReferences = new System.Windows.Forms.TabPage();
            this.gbxReferences = new System.Windows.Forms.GroupBox();
            this.refMap = new RefCtrl._c134_();
            this.tabPageConnections = new System.Windows.Forms.TabPage();
            this.gbxConnectAuto = new System.Windows.Forms.GroupBox();
            this.gbxElectricAlign = new System.Windows.Forms.GroupBox();
            this.chkElectricHalign = new System.Windows.Forms.CheckBox();
            this.chkElectricValign = new System.Windows.Forms.CheckBox();
            this.gbxPneumaticAlign = new System.Windows.Forms.GroupBox();
            this.chkPneumaticHalign = new System.Windows.Forms.CheckBox();
            this.chkPneumaticValign = new System.Windows.Forms.CheckBox();
            this.chkConnCheckSameType = new System.Windows.Forms.CheckBox();
            this.tabTextSizes = new System.Windows.Forms.TabPage();
            this.grpTextSizes = new System.Windows.Forms.GroupBox();
            this.grpSizeLabels = new System.Windows.Forms.GroupBox();
            this.edtSizeDimension = new System.Windows.Forms.NumericUpDown();
            this.lblComponentId = new System.Windows.Forms.Label();
            this.lblConnectorDesc = new System.Windows.Forms.Label();
            this.edtSizeLineId = new System.Windows.Forms.NumericUpDown();
            this.edtSizeComponentId = new System.Windows.Forms.NumericUpDown();
            this.lblAttributeValue = new System.Windows.Forms.Label();
            this.edtSizeTextObject = new System.Windows.Forms.NumericUpDown();
            this.edtSizeConnectorDesc = new System.Windows.Forms.NumericUpDown();
            this.edtSizeCrossReference = new System.Windows.Forms.NumericUpDown();
            this.edtSizeTerminalStripId = new System.Windows.Forms.NumericUpDown();
            this.lblDimension = new System.Windows.Forms.Label();
            this.lblCrossReference = new System.Windows.Forms.Label();
            this.lblTextObject = new System.Windows.Forms.Label();
            this.edtSizeAttributeValue = new System.Windows.Forms.NumericUpDown();
            this.lblTerminalStripId = new System.Windows.Forms.Label();
            this.lblLineId = new System.Windows.Forms.Label();
            this.btnResetTextSizes = new System.Windows.Forms.Button();
            this.grpSizeLists = new System.Windows.Forms.GroupBox();
            this.edtSizeCableList = new System.Windows.Forms.NumericUpDown();
            this.lblTerminalDiagram = new System.Windows.Forms.Label();
            this.edtSizeContactImage = new System.Windows.Forms.NumericUpDown();
            this.lblPartsList = new System.Windows.Forms.Label();
            this.edtSizePartsList = new System.Windows.Forms.NumericUpDown();
            this.lblCableMap = new System.Windows.Forms.Label();
            this.edtSizeCableMap = new System.Windows.Forms.NumericUpDown();
            this.lblCableList = new System.Windows.Forms.Label();
            this.edtSizeTerminalDiagram = new System.Windows.Forms.NumericUpDown();
            this.lblContactImage = new System.Windows.Forms.Label();
            this.tabPageDimension = new System.Windows.Forms.TabPage();
            this.gbxDimension = new System.Windows.Forms.GroupBox();
            this.cmbDimensionLayer = new System.Windows.Forms.ComboBox();
            this.lblDimensionLayer = new System.Windows.Forms.Label();
            this.edtDimensionFontSize = new System.Windows.Forms.TextBox();
            this.lblDimensionFontSize = new System.Windows.Forms.Label();
            this.cmbDimensionUnit = new System.Windows.Forms.ComboBox();
            this.chkDisplayUnit = new System.Windows.Forms.CheckBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.edtScaleFactor = new System.Windows.Forms.TextBox();
            this.chkAutoDimensioning = new System.Windows.Forms.CheckBox();
            this.lblScaleFactor = new System.Windows.Forms.Label();
            this.edtDecimals = new System.Windows.Forms.NumericUpDown();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.tabPageDrawingWarnings = new System.Windows.Forms.TabPage();
            this.chkBackgroundCheck = new System.Windows.Forms.CheckBox();
            this.gbxDrawingWarnings = new System.Windows.Forms.GroupBox();
            this.lwvDrawingCheck = new System.Windows.Forms.CheckedListBox();
            this.tabPageAutomaticUpdates = new System.Windows.Forms.TabPage();
            this.btnCheckForUpdates = new System.Windows.Forms.Button();
            this.grpCheckForUpdatesAtStartup = new System.Windows.Forms.GroupBox();
            this.rdUpdateInterval_Off = new System.Windows.Forms.RadioButton();
            this.rdUpdateInterval_CheckOnly = new System.Windows.Forms.RadioButton();
            this.rdUpdateInterval_DownloadAndNotify = new System.Windows.Forms.RadioButton();
            this._f24_ = new System.Windows.Forms.Button();
            this.gbxZoom = new System.Windows.Forms.GroupBox();
            this.cmbZoomKey = new System.Windows.Forms.ComboBox();
            this.lblMouseWheel = new System.Windows.Forms.Label();
            this.gbxView.SuspendLayout();
            this.gbxGrid.SuspendLayout();
            this.gbxQUATEREX.SuspendLayout();
            this.gbxProductSubSet.SuspendLayout();
            this.gbxTextFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxCount)).BeginInit();
            this.gbxProjectFolder.SuspendLayout();
            this.gbxLibraryFolder.SuspendLayout();
            this.gbxCircuitFolder.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabOptionsGeneral.SuspendLayout();
            this.tabOptionsSave.SuspendLayout();
            this.tabOptionsFolder.SuspendLayout();
            this.gbxDatabaseFolder.SuspendLayout();
            this.gbxFramesFolder.SuspendLayout();
            this.tabOptionsLanguage.SuspendLayout();
            this.gbxTranslationTable.SuspendLayout();
            this.tabPageDesignation.SuspendLayout();
            this.gbxDesignation.SuspendLayout();
            this.tabPageReferences.SuspendLayout();
            this.gbxReferences.SuspendLayout();
            this.tabPageConnections.SuspendLayout();
            this.gbxConnectAuto.SuspendLayout();
            this.gbxElectricAlign.SuspendLayout();
            this.gbxPneumaticAlign.SuspendLayout();
            this.tabTextSizes.SuspendLayout();
            this.grpTextSizes.SuspendLayout();
            this.grpSizeLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeLineId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeComponentId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTextObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeConnectorDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCrossReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTerminalStripId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeAttributeValue)).BeginInit();
            this.grpSizeLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCableList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeContactImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizePartsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCableMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTerminalDiagram)).BeginInit();
            this.tabPageDimension.SuspendLayout();
            this.gbxDimension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDecimals)).BeginInit();
            this.tabPageDrawingWarnings.SuspendLayout();
            this.gbxDrawingWarnings.SuspendLayout();
            this.tabPageAutomaticUpdates.SuspendLayout();
            this.grpCheckForUpdatesAtStartup.SuspendLayout();
            this.gbxZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(402, 380);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(321, 380);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // cmbPartsListLanguage
            // 
            this.cmbPartsListLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartsListLanguage.FormattingEnabled = true;
            this.cmbPartsListLanguage.Location = new System.Drawing.Point(152, 236);
            this.cmbPartsListLanguage.Name = "cmbPartsListLanguage";
            this.cmbPartsListLanguage.Size = new System.Drawing.Size(300, 21);
            this.cmbPartsListLanguage.TabIndex = 6;
            this.cmbPartsListLanguage.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "~LabelPartsList";
            this.label3.Visible = false;
            // 
            // lblCatalogLanguage
            // 
            this.lblCatalogLanguage.AutoSize = true;
            this.lblCatalogLanguage.Location = new System.Drawing.Point(6, 50);
            this.lblCatalogLanguage.Name = "lblCatalogLanguage";
            this.lblCatalogLanguage.Size = new System.Drawing.Size(125, 13);
            this.lblCatalogLanguage.TabIndex = 2;
            this.lblCatalogLanguage.Text = "~LabelProductCatalogue";
            // 
            // cmbProgramLanguage
            // 
            this.cmbProgramLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgramLanguage.FormattingEnabled = true;
            this.cmbProgramLanguage.Location = new System.Drawing.Point(152, 20);
            this.cmbProgramLanguage.Name = "cmbProgramLanguage";
            this.cmbProgramLanguage.Size = new System.Drawing.Size(300, 21);
            this.cmbProgramLanguage.TabIndex = 1;
            // 
            // lblProgramLanguage
            // 
            this.lblProgramLanguage.AutoSize = true;
            this.lblProgramLanguage.Location = new System.Drawing.Point(6, 23);
            this.lblProgramLanguage.Name = "lblProgramLanguage";
            this.lblProgramLanguage.Size = new System.Drawing.Size(99, 13);
            this.lblProgramLanguage.TabIndex = 0;
            this.lblProgramLanguage.Text = "~LabelThisProgram";
            // 
            // chkSnap
            // 
            this.chkSnap.AutoSize = true;
            this.chkSnap.Location = new System.Drawing.Point(6, 19);
            this.chkSnap.Name = "chkSnap";
            this.chkSnap.Size = new System.Drawing.Size(228, 17);
            this.chkSnap.TabIndex = 0;
            this.chkSnap.Text = "~OptionViewDisplayConnectorSnapRadius";
            this.chkSnap.UseVisualStyleBackColor = true;
            // 
            // chkAutoTypeDisplay
            // 
            this.chkAutoTypeDisplay.AutoSize = true;
            this.chkAutoTypeDisplay.Location = new System.Drawing.Point(6, 19);
            this.chkAutoTypeDisplay.Name = "chkAutoTypeDisplay";
            this.chkAutoTypeDisplay.Size = new System.Drawing.Size(169, 17);
            this.chkAutoTypeDisplay.TabIndex = 0;
            this.chkAutoTypeDisplay.Text = "~OptionAutomaticTypeDisplay";
            this.chkAutoTypeDisplay.UseVisualStyleBackColor = true;
            this.chkAutoTypeDisplay.CheckedChanged += new System.EventHandler(this.chkAutoTypeDisplay_CheckedChanged);
            // 
            // cmbGridUnit
            // 
            this.cmbGridUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridUnit.FormattingEnabled = true;
            this.cmbGridUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in"});
            this.cmbGridUnit.Location = new System.Drawing.Point(206, 42);
            this.cmbGridUnit.Name = "cmbGridUnit";
            this.cmbGridUnit.Size = new System.Drawing.Size(108, 21);
            this.cmbGridUnit.TabIndex = 3;
            // 
            // edtGridWidth
            // 
            this.edtGridWidth.Location = new System.Drawing.Point(142, 42);
            this.edtGridWidth.Name = "edtGridWidth";
            this.edtGridWidth.Size = new System.Drawing.Size(58, 20);
            this.edtGridWidth.TabIndex = 2;
            // 
            // lblGridWidth
            // 
            this.lblGridWidth.AutoSize = true;
            this.lblGridWidth.Location = new System.Drawing.Point(8, 45);
            this.lblGridWidth.Name = "lblGridWidth";
            this.lblGridWidth.Size = new System.Drawing.Size(87, 13);
            this.lblGridWidth.TabIndex = 1;
            this.lblGridWidth.Text = "~LabelGridWidth";
            // 
            // chkSnapToGrid
            // 
            this.chkSnapToGrid.AutoSize = true;
            this.chkSnapToGrid.Location = new System.Drawing.Point(6, 19);
            this.chkSnapToGrid.Name = "chkSnapToGrid";
            this.chkSnapToGrid.Size = new System.Drawing.Size(121, 17);
            this.chkSnapToGrid.TabIndex = 0;
            this.chkSnapToGrid.Text = "~OptionSnapToGrid";
            this.chkSnapToGrid.UseVisualStyleBackColor = true;
            // 
            // gbxView
            // 
            this.gbxView.Controls.Add(this.chkFrameDesignation);
            this.gbxView.Controls.Add(this.chkSnap);
            this.gbxView.Location = new System.Drawing.Point(6, 6);
            this.gbxView.Name = "gbxView";
            this.gbxView.Size = new System.Drawing.Size(257, 66);
            this.gbxView.TabIndex = 0;
            this.gbxView.TabStop = false;
            this.gbxView.Text = "~TabOptionsView";
            // 
            // chkFrameDesignation
            // 
            this.chkFrameDesignation.AutoSize = true;
            this.chkFrameDesignation.Location = new System.Drawing.Point(6, 42);
            this.chkFrameDesignation.Name = "chkFrameDesignation";
            this.chkFrameDesignation.Size = new System.Drawing.Size(234, 17);
            this.chkFrameDesignation.TabIndex = 1;
            this.chkFrameDesignation.Text = "~OptionViewFrameDesignationAutomatically";
            this.chkFrameDesignation.UseVisualStyleBackColor = true;
            // 
            // gbxGrid
            // 
            this.gbxGrid.Controls.Add(this.lblGridStyle);
            this.gbxGrid.Controls.Add(this.cmbGridStyle);
            this.gbxGrid.Controls.Add(this.chkSnapToGrid);
            this.gbxGrid.Controls.Add(this.lblGridWidth);
            this.gbxGrid.Controls.Add(this.cmbGridUnit);
            this.gbxGrid.Controls.Add(this.edtGridWidth);
            this.gbxGrid.Location = new System.Drawing.Point(6, 182);
            this.gbxGrid.Name = "gbxGrid";
            this.gbxGrid.Size = new System.Drawing.Size(526, 100);
            this.gbxGrid.TabIndex = 2;
            this.gbxGrid.TabStop = false;
            this.gbxGrid.Text = "~TabOptionsGrid";
            // 
            // lblGridStyle
            // 
            this.lblGridStyle.AutoSize = true;
            this.lblGridStyle.Location = new System.Drawing.Point(8, 72);
            this.lblGridStyle.Name = "lblGridStyle";
            this.lblGridStyle.Size = new System.Drawing.Size(82, 13);
            this.lblGridStyle.TabIndex = 4;
            this.lblGridStyle.Text = "~LabelGridStyle";
            // 
            // cmbGridStyle
            // 
            this.cmbGridStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridStyle.FormattingEnabled = true;
            this.cmbGridStyle.Location = new System.Drawing.Point(142, 69);
            this.cmbGridStyle.Name = "cmbGridStyle";
            this.cmbGridStyle.Size = new System.Drawing.Size(172, 21);
            this.cmbGridStyle.TabIndex = 5;
            // 
            // gbxQUATEREX
            // 
            this.gbxQUATEREX.Controls.Add(this.gbxProductSubSet);
            this.gbxQUATEREX.Controls.Add(this.gbxTextFields);
            this.gbxQUATEREX.Controls.Add(this.edtFontSize);
            this.gbxQUATEREX.Controls.Add(this.lblFontSize);
            this.gbxQUATEREX.Controls.Add(this.chkAutoTypeDisplay);
            this.gbxQUATEREX.Location = new System.Drawing.Point(6, 78);
            this.gbxQUATEREX.Name = "gbxQUATEREX";
            this.gbxQUATEREX.Size = new System.Drawing.Size(526, 98);
            this.gbxQUATEREX.TabIndex = 1;
            this.gbxQUATEREX.TabStop = false;
            this.gbxQUATEREX.Text = "~TabOptionsQUATEREX";
            // 
            // gbxProductSubSet
            // 
            this.gbxProductSubSet.Controls.Add(this.cmbProductSubSet);
            this.gbxProductSubSet.Location = new System.Drawing.Point(306, 42);
            this.gbxProductSubSet.Name = "gbxProductSubSet";
            this.gbxProductSubSet.Size = new System.Drawing.Size(140, 46);
            this.gbxProductSubSet.TabIndex = 4;
            this.gbxProductSubSet.TabStop = false;
            this.gbxProductSubSet.Text = "~LabelProductSubSet";
            // 
            // cmbProductSubSet
            // 
            this.cmbProductSubSet.FormattingEnabled = true;
            this.cmbProductSubSet.Location = new System.Drawing.Point(6, 18);
            this.cmbProductSubSet.MaxLength = 8;
            this.cmbProductSubSet.Name = "cmbProductSubSet";
            this.cmbProductSubSet.Size = new System.Drawing.Size(128, 21);
            this.cmbProductSubSet.TabIndex = 0;
            // 
            // gbxTextFields
            // 
            this.gbxTextFields.Controls.Add(this.lblMaxCount);
            this.gbxTextFields.Controls.Add(this.edtMaxCount);
            this.gbxTextFields.Location = new System.Drawing.Point(6, 42);
            this.gbxTextFields.Name = "gbxTextFields";
            this.gbxTextFields.Size = new System.Drawing.Size(294, 46);
            this.gbxTextFields.TabIndex = 1;
            this.gbxTextFields.TabStop = false;
            this.gbxTextFields.Text = "~LabelTextFieldsForAccessories";
            // 
            // lblMaxCount
            // 
            this.lblMaxCount.AutoSize = true;
            this.lblMaxCount.Location = new System.Drawing.Point(6, 21);
            this.lblMaxCount.Name = "lblMaxCount";
            this.lblMaxCount.Size = new System.Drawing.Size(122, 13);
            this.lblMaxCount.TabIndex = 0;
            this.lblMaxCount.Text = "~LabelLimitMaxCountTo";
            // 
            // edtMaxCount
            // 
            this.edtMaxCount.Location = new System.Drawing.Point(234, 19);
            this.edtMaxCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtMaxCount.Name = "edtMaxCount";
            this.edtMaxCount.Size = new System.Drawing.Size(51, 20);
            this.edtMaxCount.TabIndex = 1;
            this.edtMaxCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edtFontSize
            // 
            this.edtFontSize.Location = new System.Drawing.Point(297, 17);
            this.edtFontSize.Name = "edtFontSize";
            this.edtFontSize.Size = new System.Drawing.Size(51, 20);
            this.edtFontSize.TabIndex = 3;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(210, 20);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(81, 13);
            this.lblFontSize.TabIndex = 2;
            this.lblFontSize.Text = "~LabelFontSize";
            // 
            // btnResetFolders
            // 
            this.btnResetFolders.Location = new System.Drawing.Point(362, 0);
            this.btnResetFolders.Name = "btnResetFolders";
            this.btnResetFolders.Size = new System.Drawing.Size(96, 23);
            this.btnResetFolders.TabIndex = 4;
            this.btnResetFolders.Text = "~ButtonReset";
            this.btnResetFolders.UseVisualStyleBackColor = true;
            this.btnResetFolders.Visible = false;
            this.btnResetFolders.Click += new System.EventHandler(this.btnResetFolders_Click);
            // 
            // gbxProjectFolder
            // 
            this.gbxProjectFolder.Controls.Add(this.btnBrowseProject);
            this.gbxProjectFolder.Controls.Add(this.edtProjectPath);
            this.gbxProjectFolder.Location = new System.Drawing.Point(6, 62);
            this.gbxProjectFolder.Name = "gbxProjectFolder";
            this.gbxProjectFolder.Size = new System.Drawing.Size(526, 50);
            this.gbxProjectFolder.TabIndex = 1;
            this.gbxProjectFolder.TabStop = false;
            this.gbxProjectFolder.Text = "~FileTypeProjectFiles";
            // 
            // btnBrowseProject
            // 
            this.btnBrowseProject.Location = new System.Drawing.Point(424, 17);
            this.btnBrowseProject.Name = "btnBrowseProject";
            this.btnBrowseProject.Size = new System.Drawing.Size(96, 23);
            this.btnBrowseProject.TabIndex = 1;
            this.btnBrowseProject.Text = "~ButtonBrowse";
            this.btnBrowseProject.UseVisualStyleBackColor = true;
            this.btnBrowseProject.Click += new System.EventHandler(this.OnBtnBrowseProjectClicked);
            // 
            // edtProjectPath
            // 
            this.edtProjectPath.Location = new System.Drawing.Point(6, 19);
            this.edtProjectPath.Name = "edtProjectPath";
            this.edtProjectPath.Size = new System.Drawing.Size(412, 20);
            this.edtProjectPath.TabIndex = 0;
            this.edtProjectPath.TextChanged += new System.EventHandler(this.OnEdtPathChanged);
            // 
            // gbxLibraryFolder
            // 
            this.gbxLibraryFolder.Controls.Add(this.btnBrowseLibrary);
            this.gbxLibraryFolder.Controls.Add(this.edtLibraryPath);
            this.gbxLibraryFolder.Location = new System.Drawing.Point(6, 118);
            this.gbxLibraryFolder.Name = "gbxLibraryFolder";
            this.gbxLibraryFolder.Size = new System.Drawing.Size(526, 50);
            this.gbxLibraryFolder.TabIndex = 2;
            this.gbxLibraryFolder.TabStop = false;
            this.gbxLibraryFolder.Text = "~FileTypeLibraryFiles";
            // 
            // btnBrowseLibrary
            // 
            this.btnBrowseLibrary.Location = new System.Drawing.Point(424, 17);
            this.btnBrowseLibrary.Name = "btnBrowseLibrary";
            this.btnBrowseLibrary.Size = new System.Drawing.Size(96, 23);
            this.btnBrowseLibrary.TabIndex = 1;
            this.btnBrowseLibrary.Text = "~ButtonBrowse";
            this.btnBrowseLibrary.UseVisualStyleBackColor = true;
            this.btnBrowseLibrary.Click += new System.EventHandler(this.OnBtnBrowseLibraryClicked);
            // 
            // edtLibraryPath
            // 
            this.edtLibraryPath.Location = new System.Drawing.Point(6, 19);
            this.edtLibraryPath.Name = "edtLibraryPath";
            this.edtLibraryPath.Size = new System.Drawing.Size(412, 20);
            this.edtLibraryPath.TabIndex = 0;
            this.edtLibraryPath.TextChanged += new System.EventHandler(this.OnEdtPathChanged);
            // 
            // gbxCircuitFolder
            // 
            this.gbxCircuitFolder.Controls.Add(this.btnBrowseCircuit);
            this.gbxCircuitFolder.Controls.Add(this.edtCircuitPath);
            this.gbxCircuitFolder.Location = new System.Drawing.Point(6, 6);
            this.gbxCircuitFolder.Name = "gbxCircuitFolder";
            this.gbxCircuitFolder.Size = new System.Drawing.Size(526, 50);
            this.gbxCircuitFolder.TabIndex = 0;
            this.gbxCircuitFolder.TabStop = false;
            this.gbxCircuitFolder.Text = "~FileTypeCircuitFiles";
            // 
            // btnBrowseCircuit
            // 
            this.btnBrowseCircuit.Location = new System.Drawing.Point(424, 19);
            this.btnBrowseCircuit.Name = "btnBrowseCircuit";
            this.btnBrowseCircuit.Size = new System.Drawing.Size(96, 23);
            this.btnBrowseCircuit.TabIndex = 1;
            this.btnBrowseCircuit.Text = "~ButtonBrowse";
            this.btnBrowseCircuit.UseVisualStyleBackColor = true;
            this.btnBrowseCircuit.Click += new System.EventHandler(this.OnBtnBrowseCircuitClicked);
            // 
            // edtCircuitPath
            // 
            this.edtCircuitPath.Location = new System.Drawing.Point(6, 21);
            this.edtCircuitPath.Name = "edtCircuitPath";
            this.edtCircuitPath.Size = new System.Drawing.Size(412, 20);
            this.edtCircuitPath.TabIndex = 0;
            this.edtCircuitPath.TextChanged += new System.EventHandler(this.OnEdtPathChanged);
            // 
            // tabOptions
            // 
            this.tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabOptions.Controls.Add(this.tabOptionsGeneral);
            this.tabOptions.Controls.Add(this.tabOptionsSave);
            this.tabOptions.Controls.Add(this.tabOptionsFolder);
            this.tabOptions.Controls.Add(this.tabOptionsLanguage);
            this.tabOptions.Controls.Add(this.tabPageDesignation);
            this.tabOptions.Controls.Add(this.tabPageReferences);
            this.tabOptions.Controls.Add(this.tabPageConnections);
            this.tabOptions.Controls.Add(this.tabTextSizes);
            this.tabOptions.Controls.Add(this.tabPageDimension);
            this.tabOptions.Controls.Add(this.tabPageDrawingWarnings);
            this.tabOptions.Controls.Add(this.tabPageAutomaticUpdates);
            this.tabOptions.Location = new System.Drawing.Point(12, 12);
            this.tabOptions.Multiline = true;
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(546, 354);
            this.tabOptions.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabOptions.TabIndex = 11;
            // 
            // tabOptionsGeneral
            // 
            this.tabOptionsGeneral.Controls.Add(this.gbxZoom);
            this.tabOptionsGeneral.Controls.Add(this.gbxView);
            this.tabOptionsGeneral.Controls.Add(this.gbxQUATEREX);
            this.tabOptionsGeneral.Controls.Add(this.gbxGrid);
            this.tabOptionsGeneral.Location = new System.Drawing.Point(4, 58);
            this.tabOptionsGeneral.Name = "tabOptionsGeneral";
            this.tabOptionsGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionsGeneral.Size = new System.Drawing.Size(538, 292);
            this.tabOptionsGeneral.TabIndex = 0;
            this.tabOptionsGeneral.Text = "~TabOptionsGeneral";
            this.tabOptionsGeneral.UseVisualStyleBackColor = true;
            // 
            // tabOptionsSave
            // 
            this.tabOptionsSave.Controls.Add(this.chkCreateProjectFolder);
            this.tabOptionsSave.Controls.Add(this.chkSaveAsSingleFile);
            this.tabOptionsSave.Controls.Add(this.chkCreateBackup);
            this.tabOptionsSave.Controls.Add(this.chkCompressFiles);
            this.tabOptionsSave.Location = new System.Drawing.Point(4, 58);
            this.tabOptionsSave.Name = "tabOptionsSave";
            this.tabOptionsSave.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionsSave.Size = new System.Drawing.Size(538, 292);
            this.tabOptionsSave.TabIndex = 3;
            this.tabOptionsSave.Text = "~TabOptionsSave";
            this.tabOptionsSave.UseVisualStyleBackColor = true;
            // 
            // chkCreateProjectFolder
            // 
            this.chkCreateProjectFolder.AutoSize = true;
            this.chkCreateProjectFolder.Location = new System.Drawing.Point(6, 92);
            this.chkCreateProjectFolder.Name = "chkCreateProjectFolder";
            this.chkCreateProjectFolder.Size = new System.Drawing.Size(241, 17);
            this.chkCreateProjectFolder.TabIndex = 6;
            this.chkCreateProjectFolder.Text = "~OptionAutomaticallyCreateNewProjectFolder";
            this.chkCreateProjectFolder.UseVisualStyleBackColor = true;
            // 
            // chkSaveAsSingleFile
            // 
            this.chkSaveAsSingleFile.AutoSize = true;
            this.chkSaveAsSingleFile.Location = new System.Drawing.Point(6, 69);
            this.chkSaveAsSingleFile.Name = "chkSaveAsSingleFile";
            this.chkSaveAsSingleFile.Size = new System.Drawing.Size(206, 17);
            this.chkSaveAsSingleFile.TabIndex = 5;
            this.chkSaveAsSingleFile.Text = "~OptionSaveNewProjectsAsSingleFile";
            this.chkSaveAsSingleFile.UseVisualStyleBackColor = true;
            // 
            // chkCreateBackup
            // 
            this.chkCreateBackup.AutoSize = true;
            this.chkCreateBackup.Location = new System.Drawing.Point(6, 46);
            this.chkCreateBackup.Name = "chkCreateBackup";
            this.chkCreateBackup.Size = new System.Drawing.Size(167, 17);
            this.chkCreateBackup.TabIndex = 4;
            this.chkCreateBackup.Text = "~OptionDoCreateBackupFiles";
            this.chkCreateBackup.UseVisualStyleBackColor = true;
            // 
            // chkCompressFiles
            // 
            this.chkCompressFiles.AutoSize = true;
            this.chkCompressFiles.Location = new System.Drawing.Point(6, 23);
            this.chkCompressFiles.Name = "chkCompressFiles";
            this.chkCompressFiles.Size = new System.Drawing.Size(145, 17);
            this.chkCompressFiles.TabIndex = 3;
            this.chkCompressFiles.Text = "~OptionDoCompressFiles";
            this.chkCompressFiles.UseVisualStyleBackColor = true;
            // 
            // tabOptionsFolder
            // 
            this.tabOptionsFolder.Controls.Add(this.gbxDatabaseFolder);
            this.tabOptionsFolder.Controls.Add(this.gbxFramesFolder);
            this.tabOptionsFolder.Controls.Add(this.btnResetFolders);
            this.tabOptionsFolder.Controls.Add(this.gbxCircuitFolder);
            this.tabOptionsFolder.Controls.Add(this.gbxProjectFolder);
            this.tabOptionsFolder.Controls.Add(this.gbxLibraryFolder);
            this.tabOptionsFolder.Location = new System.Drawing.Point(4, 58);
            this.tabOptionsFolder.Name = "tabOptionsFolder";
            this.tabOptionsFolder.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionsFolder.Size = new System.Drawing.Size(538, 292);
            this.tabOptionsFolder.TabIndex = 1;
            this.tabOptionsFolder.Text = "~TabFileFolderLocations";
            this.tabOptionsFolder.UseVisualStyleBackColor = true;
            // 
            // gbxDatabaseFolder
            // 
            this.gbxDatabaseFolder.Controls.Add(this.btnBrowseDatabase);
            this.gbxDatabaseFolder.Controls.Add(this.edtDatabasePath);
            this.gbxDatabaseFolder.Location = new System.Drawing.Point(6, 230);
            this.gbxDatabaseFolder.Name = "gbxDatabaseFolder";
            this.gbxDatabaseFolder.Size = new System.Drawing.Size(526, 50);
            this.gbxDatabaseFolder.TabIndex = 5;
            this.gbxDatabaseFolder.TabStop = false;
            this.gbxDatabaseFolder.Text = "~FileTypeDataBaseFiles";
            // 
            // btnBrowseDatabase
            // 
            this.btnBrowseDatabase.Location = new System.Drawing.Point(424, 17);
            this.btnBrowseDatabase.Name = "btnBrowseDatabase";
            this.btnBrowseDatabase.Size = new System.Drawing.Size(96, 23);
            this.btnBrowseDatabase.TabIndex = 1;
            this.btnBrowseDatabase.Text = "~ButtonBrowse";
            this.btnBrowseDatabase.UseVisualStyleBackColor = true;
            this.btnBrowseDatabase.Click += new System.EventHandler(this.OnBtnBrowseDatabaseClicked);
            // 
            // edtDatabasePath
            // 
            this.edtDatabasePath.Location = new System.Drawing.Point(6, 19);
            this.edtDatabasePath.Name = "edtDatabasePath";
            this.edtDatabasePath.Size = new System.Drawing.Size(412, 20);
            this.edtDatabasePath.TabIndex = 0;
            this.edtDatabasePath.TextChanged += new System.EventHandler(this.OnEdtPathChanged);
            // 
            // gbxFramesFolder
            // 
            this.gbxFramesFolder.Controls.Add(this.btnBrowseFrames);
            this.gbxFramesFolder.Controls.Add(this.edtFramesPath);
            this.gbxFramesFolder.Location = new System.Drawing.Point(6, 174);
            this.gbxFramesFolder.Name = "gbxFramesFolder";
            this.gbxFramesFolder.Size = new System.Drawing.Size(526, 50);
            this.gbxFramesFolder.TabIndex = 3;
            this.gbxFramesFolder.TabStop = false;
            this.gbxFramesFolder.Text = "~FileTypeDrawingFrames";
            // 
            // btnBrowseFrames
            // 
            this.btnBrowseFrames.Location = new System.Drawing.Point(424, 17);
            this.btnBrowseFrames.Name = "btnBrowseFrames";
            this.btnBrowseFrames.Size = new System.Drawing.Size(96, 23);
            this.btnBrowseFrames.TabIndex = 1;
            this.btnBrowseFrames.Text = "~ButtonBrowse";
            this.btnBrowseFrames.UseVisualStyleBackColor = true;
            this.btnBrowseFrames.Click += new System.EventHandler(this.OnBtnBrowseFramesClicked);
            // 
            // edtFramesPath
            // 
            this.edtFramesPath.Location = new System.Drawing.Point(6, 19);
            this.edtFramesPath.Name = "edtFramesPath";
            this.edtFramesPath.Size = new System.Drawing.Size(412, 20);
            this.edtFramesPath.TabIndex = 0;
            this.edtFramesPath.TextChanged += new System.EventHandler(this.OnEdtPathChanged);
            // 
            // tabOptionsLanguage
            // 
            this.tabOptionsLanguage.Controls.Add(this.gbxTranslationTable);
            this.tabOptionsLanguage.Controls.Add(this.cmbCatalogLanguage);
            this.tabOptionsLanguage.Controls.Add(this.cmbPartsListLanguage);
            this.tabOptionsLanguage.Controls.Add(this.lblProgramLanguage);
            this.tabOptionsLanguage.Controls.Add(this.label3);
            this.tabOptionsLanguage.Controls.Add(this.cmbProgramLanguage);
            this.tabOptionsLanguage.Controls.Add(this.lblCatalogLanguage);
            this.tabOptionsLanguage.Location = new System.Drawing.Point(4, 58);
            this.tabOptionsLanguage.Name = "tabOptionsLanguage";
            this.tabOptionsLanguage.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptionsLanguage.Size = new System.Drawing.Size(538, 292);
            this.tabOptionsLanguage.TabIndex = 2;
            this.tabOptionsLanguage.Text = "~TabOptionsLanguage";
            this.tabOptionsLanguage.UseVisualStyleBackColor = true;
            // 
            // gbxTranslationTable
            // 
            this.gbxTranslationTable.Controls.Add(this.cmbTranslateTable);
            this.gbxTranslationTable.Controls.Add(this.lblCustomTranslations);
            this.gbxTranslationTable.Controls.Add(this.cmbCustomTranslations);
            this.gbxTranslationTable.Location = new System.Drawing.Point(6, 74);
            this.gbxTranslationTable.Name = "gbxTranslationTable";
            this.gbxTranslationTable.Size = new System.Drawing.Size(526, 88);
            this.gbxTranslationTable.TabIndex = 4;
            this.gbxTranslationTable.TabStop = false;
            this.gbxTranslationTable.Text = "~LabelTranslationTable";
            // 
            // cmbTranslateTable
            // 
            this.cmbTranslateTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTranslateTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranslateTable.FormattingEnabled = true;
            this.cmbTranslateTable.Location = new System.Drawing.Point(6, 19);
            this.cmbTranslateTable.Name = "cmbTranslateTable";
            this.cmbTranslateTable.Size = new System.Drawing.Size(440, 21);
            this.cmbTranslateTable.TabIndex = 0;
            this.cmbTranslateTable.SelectedIndexChanged += new System.EventHandler(this.OncmbTranslateTableSelected);
            // 
            // lblCustomTranslations
            // 
            this.lblCustomTranslations.AutoSize = true;
            this.lblCustomTranslations.Location = new System.Drawing.Point(6, 55);
            this.lblCustomTranslations.Name = "lblCustomTranslations";
            this.lblCustomTranslations.Size = new System.Drawing.Size(132, 13);
            this.lblCustomTranslations.TabIndex = 1;
            this.lblCustomTranslations.Text = "~LabelCustomTranslations";
            // 
            // cmbCustomTranslations
            // 
            this.cmbCustomTranslations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomTranslations.FormattingEnabled = true;
            this.cmbCustomTranslations.Location = new System.Drawing.Point(146, 52);
            this.cmbCustomTranslations.Name = "cmbCustomTranslations";
            this.cmbCustomTranslations.Size = new System.Drawing.Size(300, 21);
            this.cmbCustomTranslations.TabIndex = 2;
            // 
            // cmbCatalogLanguage
            // 
            this.cmbCatalogLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCatalogLanguage.FormattingEnabled = true;
            this.cmbCatalogLanguage.Location = new System.Drawing.Point(152, 47);
            this.cmbCatalogLanguage.Name = "cmbCatalogLanguage";
            this.cmbCatalogLanguage.Size = new System.Drawing.Size(300, 21);
            this.cmbCatalogLanguage.TabIndex = 3;
            // 
            // tabPageDesignation
            // 
            this.tabPageDesignation.Controls.Add(this.chkConsiderAllProjectFiles);
            this.tabPageDesignation.Controls.Add(this.gbxDesignation);
            this.tabPageDesignation.Controls.Add(this.chkEnumerateAuto);
            this.tabPageDesignation.Location = new System.Drawing.Point(4, 58);
            this.tabPageDesignation.Name = "tabPageDesignation";
            this.tabPageDesignation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDesignation.Size = new System.Drawing.Size(538, 292);
            this.tabPageDesignation.TabIndex = 7;
            this.tabPageDesignation.Text = "~TabPageDesignation";
            this.tabPageDesignation.UseVisualStyleBackColor = true;
            // 
            // chkConsiderAllProjectFiles
            // 
            this.chkConsiderAllProjectFiles.AutoSize = true;
            this.chkConsiderAllProjectFiles.Location = new System.Drawing.Point(41, 269);
            this.chkConsiderAllProjectFiles.Name = "chkConsiderAllProjectFiles";
            this.chkConsiderAllProjectFiles.Size = new System.Drawing.Size(170, 17);
            this.chkConsiderAllProjectFiles.TabIndex = 10;
            this.chkConsiderAllProjectFiles.Text = "~OptionConsiderAllProjectFiles";
            this.chkConsiderAllProjectFiles.UseVisualStyleBackColor = true;
            // 
            // gbxDesignation
            // 
            this.gbxDesignation.Controls.Add(this.designationCtrl);
            this.gbxDesignation.Location = new System.Drawing.Point(6, 6);
            this.gbxDesignation.Name = "gbxDesignation";
            this.gbxDesignation.Size = new System.Drawing.Size(526, 233);
            this.gbxDesignation.TabIndex = 9;
            this.gbxDesignation.TabStop = false;
            this.gbxDesignation.Text = "~LabelDefaultSettings";
            // 
            // designationCtrl
            // 
            this.designationCtrl._f2134_ = false;
            this.designationCtrl._f2133_ = false;
            this.designationCtrl._f2136_ = false;
            this.designationCtrl._f2135_ = false;
            this.designationCtrl.Location = new System.Drawing.Point(6, 15);
            this.designationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.designationCtrl.Name = "designationCtrl";
            this.designationCtrl.Size = new System.Drawing.Size(327, 215);
            this.designationCtrl.TabIndex = 0;
            // 
            // chkEnumerateAuto
            // 
            this.chkEnumerateAuto.AutoSize = true;
            this.chkEnumerateAuto.Location = new System.Drawing.Point(25, 246);
            this.chkEnumerateAuto.Name = "chkEnumerateAuto";
            this.chkEnumerateAuto.Size = new System.Drawing.Size(177, 17);
            this.chkEnumerateAuto.TabIndex = 8;
            this.chkEnumerateAuto.Text = "~OptionEnumerateAutomatically";
            this.chkEnumerateAuto.UseVisualStyleBackColor = true;
            this.chkEnumerateAuto.CheckedChanged += new System.EventHandler(this.chkEnumerateAuto_CheckedChanged);
            // 
            // tabPageReferences
            // 
            this.tabPageReferences.Controls.Add(this.gbxReferences);
            this.tabPageReferences.Location = new System.Drawing.Point(4, 58);
            this.tabPageReferences.Name = "tabPageReferences";
            this.tabPageReferences.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReferences.Size = new System.Drawing.Size(538, 292);
            this.tabPageReferences.TabIndex = 10;
            this.tabPageReferences.Text = "~TabPageReferences";
            this.tabPageReferences.UseVisualStyleBackColor = true;
            // 
            // gbxReferences
            // 
            this.gbxReferences.Controls.Add(this.refMap);
            this.gbxReferences.Location = new System.Drawing.Point(6, 6);
            this.gbxReferences.Name = "gbxReferences";
            this.gbxReferences.Size = new System.Drawing.Size(526, 178);
            this.gbxReferences.TabIndex = 1;
            this.gbxReferences.TabStop = false;
            this.gbxReferences.Text = "~LabelDefaultSettings";
            // 
            // refMap
            // 
            this.refMap.Location = new System.Drawing.Point(6, 19);
            this.refMap.Name = "refMap";
            this.refMap.Size = new System.Drawing.Size(307, 153);
            this.refMap.TabIndex = 0;
            // 
            // tabPageConnections
            // 
            this.tabPageConnections.Controls.Add(this.gbxConnectAuto);
            this.tabPageConnections.Controls.Add(this.chkConnCheckSameType);
            this.tabPageConnections.Location = new System.Drawing.Point(4, 58);
            this.tabPageConnections.Name = "tabPageConnections";
            this.tabPageConnections.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnections.Size = new System.Drawing.Size(538, 292);
            this.tabPageConnections.TabIndex = 11;
            this.tabPageConnections.Text = "~TabPageConnections";
            this.tabPageConnections.UseVisualStyleBackColor = true;
            // 
            // gbxConnectAuto
            // 
            this.gbxConnectAuto.Controls.Add(this.gbxElectricAlign);
            this.gbxConnectAuto.Controls.Add(this.gbxPneumaticAlign);
            this.gbxConnectAuto.Location = new System.Drawing.Point(6, 43);
            this.gbxConnectAuto.Name = "gbxConnectAuto";
            this.gbxConnectAuto.Size = new System.Drawing.Size(526, 168);
            this.gbxConnectAuto.TabIndex = 1;
            this.gbxConnectAuto.TabStop = false;
            this.gbxConnectAuto.Text = "~LabelConnectAutomatically";
            // 
            // gbxElectricAlign
            // 
            this.gbxElectricAlign.Controls.Add(this.chkElectricHalign);
            this.gbxElectricAlign.Controls.Add(this.chkElectricValign);
            this.gbxElectricAlign.Location = new System.Drawing.Point(6, 91);
            this.gbxElectricAlign.Name = "gbxElectricAlign";
            this.gbxElectricAlign.Size = new System.Drawing.Size(268, 66);
            this.gbxElectricAlign.TabIndex = 1;
            this.gbxElectricAlign.TabStop = false;
            this.gbxElectricAlign.Text = "~OptionElectricConnector";
            // 
            // chkElectricHalign
            // 
            this.chkElectricHalign.AutoSize = true;
            this.chkElectricHalign.Location = new System.Drawing.Point(6, 19);
            this.chkElectricHalign.Name = "chkElectricHalign";
            this.chkElectricHalign.Size = new System.Drawing.Size(126, 17);
            this.chkElectricHalign.TabIndex = 0;
            this.chkElectricHalign.Text = "~HorizontalAlignment";
            this.chkElectricHalign.UseVisualStyleBackColor = true;
            // 
            // chkElectricValign
            // 
            this.chkElectricValign.AutoSize = true;
            this.chkElectricValign.Location = new System.Drawing.Point(6, 42);
            this.chkElectricValign.Name = "chkElectricValign";
            this.chkElectricValign.Size = new System.Drawing.Size(114, 17);
            this.chkElectricValign.TabIndex = 1;
            this.chkElectricValign.Text = "~VerticalAlignment";
            this.chkElectricValign.UseVisualStyleBackColor = true;
            // 
            // gbxPneumaticAlign
            // 
            this.gbxPneumaticAlign.Controls.Add(this.chkPneumaticHalign);
            this.gbxPneumaticAlign.Controls.Add(this.chkPneumaticValign);
            this.gbxPneumaticAlign.Location = new System.Drawing.Point(6, 19);
            this.gbxPneumaticAlign.Name = "gbxPneumaticAlign";
            this.gbxPneumaticAlign.Size = new System.Drawing.Size(268, 66);
            this.gbxPneumaticAlign.TabIndex = 0;
            this.gbxPneumaticAlign.TabStop = false;
            this.gbxPneumaticAlign.Text = "~OptionPneumaticConnector";
            // 
            // chkPneumaticHalign
            // 
            this.chkPneumaticHalign.AutoSize = true;
            this.chkPneumaticHalign.Location = new System.Drawing.Point(6, 19);
            this.chkPneumaticHalign.Name = "chkPneumaticHalign";
            this.chkPneumaticHalign.Size = new System.Drawing.Size(126, 17);
            this.chkPneumaticHalign.TabIndex = 0;
            this.chkPneumaticHalign.Text = "~HorizontalAlignment";
            this.chkPneumaticHalign.UseVisualStyleBackColor = true;
            // 
            // chkPneumaticValign
            // 
            this.chkPneumaticValign.AutoSize = true;
            this.chkPneumaticValign.Location = new System.Drawing.Point(6, 42);
            this.chkPneumaticValign.Name = "chkPneumaticValign";
            this.chkPneumaticValign.Size = new System.Drawing.Size(114, 17);
            this.chkPneumaticValign.TabIndex = 1;
            this.chkPneumaticValign.Text = "~VerticalAlignment";
            this.chkPneumaticValign.UseVisualStyleBackColor = true;
            // 
            // chkConnCheckSameType
            // 
            this.chkConnCheckSameType.AutoSize = true;
            this.chkConnCheckSameType.Location = new System.Drawing.Point(18, 16);
            this.chkConnCheckSameType.Name = "chkConnCheckSameType";
            this.chkConnCheckSameType.Size = new System.Drawing.Size(242, 17);
            this.chkConnCheckSameType.TabIndex = 0;
            this.chkConnCheckSameType.Text = "~OptionAllowConnectionsWithSameTypeOnly";
            this.chkConnCheckSameType.UseVisualStyleBackColor = true;
            // 
            // tabTextSizes
            // 
            this.tabTextSizes.Controls.Add(this.grpTextSizes);
            this.tabTextSizes.Location = new System.Drawing.Point(4, 58);
            this.tabTextSizes.Name = "tabTextSizes";
            this.tabTextSizes.Padding = new System.Windows.Forms.Padding(3);
            this.tabTextSizes.Size = new System.Drawing.Size(538, 292);
            this.tabTextSizes.TabIndex = 12;
            this.tabTextSizes.Text = "~TabTextSizes";
            this.tabTextSizes.UseVisualStyleBackColor = true;
            // 
            // grpTextSizes
            // 
            this.grpTextSizes.Controls.Add(this.grpSizeLabels);
            this.grpTextSizes.Controls.Add(this.btnResetTextSizes);
            this.grpTextSizes.Controls.Add(this.grpSizeLists);
            this.grpTextSizes.Location = new System.Drawing.Point(6, 6);
            this.grpTextSizes.Name = "grpTextSizes";
            this.grpTextSizes.Size = new System.Drawing.Size(526, 280);
            this.grpTextSizes.TabIndex = 0;
            this.grpTextSizes.TabStop = false;
            this.grpTextSizes.Text = "~LabelDefaultSettings";
            // 
            // grpSizeLabels
            // 
            this.grpSizeLabels.Controls.Add(this.edtSizeDimension);
            this.grpSizeLabels.Controls.Add(this.lblComponentId);
            this.grpSizeLabels.Controls.Add(this.lblConnectorDesc);
            this.grpSizeLabels.Controls.Add(this.edtSizeLineId);
            this.grpSizeLabels.Controls.Add(this.edtSizeComponentId);
            this.grpSizeLabels.Controls.Add(this.lblAttributeValue);
            this.grpSizeLabels.Controls.Add(this.edtSizeTextObject);
            this.grpSizeLabels.Controls.Add(this.edtSizeConnectorDesc);
            this.grpSizeLabels.Controls.Add(this.edtSizeCrossReference);
            this.grpSizeLabels.Controls.Add(this.edtSizeTerminalStripId);
            this.grpSizeLabels.Controls.Add(this.lblDimension);
            this.grpSizeLabels.Controls.Add(this.lblCrossReference);
            this.grpSizeLabels.Controls.Add(this.lblTextObject);
            this.grpSizeLabels.Controls.Add(this.edtSizeAttributeValue);
            this.grpSizeLabels.Controls.Add(this.lblTerminalStripId);
            this.grpSizeLabels.Controls.Add(this.lblLineId);
            this.grpSizeLabels.Location = new System.Drawing.Point(6, 19);
            this.grpSizeLabels.Name = "grpSizeLabels";
            this.grpSizeLabels.Padding = new System.Windows.Forms.Padding(6);
            this.grpSizeLabels.Size = new System.Drawing.Size(254, 231);
            this.grpSizeLabels.TabIndex = 0;
            this.grpSizeLabels.TabStop = false;
            this.grpSizeLabels.Text = "~TitleLabelAndAttribute";
            // 
            // edtSizeDimension
            // 
            this.edtSizeDimension.Location = new System.Drawing.Point(192, 199);
            this.edtSizeDimension.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeDimension.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeDimension.Name = "edtSizeDimension";
            this.edtSizeDimension.Size = new System.Drawing.Size(53, 20);
            this.edtSizeDimension.TabIndex = 15;
            this.edtSizeDimension.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // lblComponentId
            // 
            this.lblComponentId.AutoSize = true;
            this.lblComponentId.Location = new System.Drawing.Point(9, 19);
            this.lblComponentId.Name = "lblComponentId";
            this.lblComponentId.Size = new System.Drawing.Size(154, 13);
            this.lblComponentId.TabIndex = 0;
            this.lblComponentId.Text = "~LabelComponentIdentification";
            // 
            // lblConnectorDesc
            // 
            this.lblConnectorDesc.AutoSize = true;
            this.lblConnectorDesc.Location = new System.Drawing.Point(9, 71);
            this.lblConnectorDesc.Name = "lblConnectorDesc";
            this.lblConnectorDesc.Size = new System.Drawing.Size(142, 13);
            this.lblConnectorDesc.TabIndex = 4;
            this.lblConnectorDesc.Text = "~LabelConnectorDescription";
            // 
            // edtSizeLineId
            // 
            this.edtSizeLineId.Location = new System.Drawing.Point(192, 43);
            this.edtSizeLineId.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeLineId.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeLineId.Name = "edtSizeLineId";
            this.edtSizeLineId.Size = new System.Drawing.Size(53, 20);
            this.edtSizeLineId.TabIndex = 3;
            this.edtSizeLineId.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // edtSizeComponentId
            // 
            this.edtSizeComponentId.Location = new System.Drawing.Point(192, 17);
            this.edtSizeComponentId.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeComponentId.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeComponentId.Name = "edtSizeComponentId";
            this.edtSizeComponentId.Size = new System.Drawing.Size(53, 20);
            this.edtSizeComponentId.TabIndex = 1;
            this.edtSizeComponentId.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblAttributeValue
            // 
            this.lblAttributeValue.AutoSize = true;
            this.lblAttributeValue.Location = new System.Drawing.Point(9, 123);
            this.lblAttributeValue.Name = "lblAttributeValue";
            this.lblAttributeValue.Size = new System.Drawing.Size(106, 13);
            this.lblAttributeValue.TabIndex = 8;
            this.lblAttributeValue.Text = "~LabelAttributeValue";
            // 
            // edtSizeTextObject
            // 
            this.edtSizeTextObject.Location = new System.Drawing.Point(192, 147);
            this.edtSizeTextObject.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeTextObject.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeTextObject.Name = "edtSizeTextObject";
            this.edtSizeTextObject.Size = new System.Drawing.Size(53, 20);
            this.edtSizeTextObject.TabIndex = 11;
            this.edtSizeTextObject.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // edtSizeConnectorDesc
            // 
            this.edtSizeConnectorDesc.Location = new System.Drawing.Point(192, 69);
            this.edtSizeConnectorDesc.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeConnectorDesc.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeConnectorDesc.Name = "edtSizeConnectorDesc";
            this.edtSizeConnectorDesc.Size = new System.Drawing.Size(53, 20);
            this.edtSizeConnectorDesc.TabIndex = 5;
            this.edtSizeConnectorDesc.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // edtSizeCrossReference
            // 
            this.edtSizeCrossReference.Location = new System.Drawing.Point(192, 173);
            this.edtSizeCrossReference.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeCrossReference.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeCrossReference.Name = "edtSizeCrossReference";
            this.edtSizeCrossReference.Size = new System.Drawing.Size(53, 20);
            this.edtSizeCrossReference.TabIndex = 13;
            this.edtSizeCrossReference.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // edtSizeTerminalStripId
            // 
            this.edtSizeTerminalStripId.Location = new System.Drawing.Point(192, 95);
            this.edtSizeTerminalStripId.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeTerminalStripId.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeTerminalStripId.Name = "edtSizeTerminalStripId";
            this.edtSizeTerminalStripId.Size = new System.Drawing.Size(53, 20);
            this.edtSizeTerminalStripId.TabIndex = 7;
            this.edtSizeTerminalStripId.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblDimension
            // 
            this.lblDimension.AutoSize = true;
            this.lblDimension.Location = new System.Drawing.Point(9, 201);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(83, 13);
            this.lblDimension.TabIndex = 14;
            this.lblDimension.Text = "~TitleDimension";
            // 
            // lblCrossReference
            // 
            this.lblCrossReference.AutoSize = true;
            this.lblCrossReference.Location = new System.Drawing.Point(9, 175);
            this.lblCrossReference.Name = "lblCrossReference";
            this.lblCrossReference.Size = new System.Drawing.Size(110, 13);
            this.lblCrossReference.TabIndex = 12;
            this.lblCrossReference.Text = "~TitleCrossReference";
            // 
            // lblTextObject
            // 
            this.lblTextObject.AutoSize = true;
            this.lblTextObject.Location = new System.Drawing.Point(9, 149);
            this.lblTextObject.Name = "lblTextObject";
            this.lblTextObject.Size = new System.Drawing.Size(92, 13);
            this.lblTextObject.TabIndex = 10;
            this.lblTextObject.Text = "~LabelTextObject";
            // 
            // edtSizeAttributeValue
            // 
            this.edtSizeAttributeValue.Location = new System.Drawing.Point(192, 121);
            this.edtSizeAttributeValue.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeAttributeValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeAttributeValue.Name = "edtSizeAttributeValue";
            this.edtSizeAttributeValue.Size = new System.Drawing.Size(53, 20);
            this.edtSizeAttributeValue.TabIndex = 9;
            this.edtSizeAttributeValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblTerminalStripId
            // 
            this.lblTerminalStripId.AutoSize = true;
            this.lblTerminalStripId.Location = new System.Drawing.Point(9, 97);
            this.lblTerminalStripId.Name = "lblTerminalStripId";
            this.lblTerminalStripId.Size = new System.Drawing.Size(161, 13);
            this.lblTerminalStripId.TabIndex = 6;
            this.lblTerminalStripId.Text = "~LabelTerminalStripIdentification";
            // 
            // lblLineId
            // 
            this.lblLineId.AutoSize = true;
            this.lblLineId.Location = new System.Drawing.Point(9, 45);
            this.lblLineId.Name = "lblLineId";
            this.lblLineId.Size = new System.Drawing.Size(120, 13);
            this.lblLineId.TabIndex = 2;
            this.lblLineId.Text = "~LabelLineIdentification";
            // 
            // btnResetTextSizes
            // 
            this.btnResetTextSizes.Location = new System.Drawing.Point(424, 251);
            this.btnResetTextSizes.Name = "btnResetTextSizes";
            this.btnResetTextSizes.Size = new System.Drawing.Size(96, 23);
            this.btnResetTextSizes.TabIndex = 2;
            this.btnResetTextSizes.Text = "~ButtonReset";
            this.btnResetTextSizes.UseVisualStyleBackColor = true;
            this.btnResetTextSizes.Click += new System.EventHandler(this.btnResetToDefaultTextSizes_Click);
            // 
            // grpSizeLists
            // 
            this.grpSizeLists.Controls.Add(this.edtSizeCableList);
            this.grpSizeLists.Controls.Add(this.lblTerminalDiagram);
            this.grpSizeLists.Controls.Add(this.edtSizeContactImage);
            this.grpSizeLists.Controls.Add(this.lblPartsList);
            this.grpSizeLists.Controls.Add(this.edtSizePartsList);
            this.grpSizeLists.Controls.Add(this.lblCableMap);
            this.grpSizeLists.Controls.Add(this.edtSizeCableMap);
            this.grpSizeLists.Controls.Add(this.lblCableList);
            this.grpSizeLists.Controls.Add(this.edtSizeTerminalDiagram);
            this.grpSizeLists.Controls.Add(this.lblContactImage);
            this.grpSizeLists.Location = new System.Drawing.Point(266, 19);
            this.grpSizeLists.Name = "grpSizeLists";
            this.grpSizeLists.Padding = new System.Windows.Forms.Padding(6);
            this.grpSizeLists.Size = new System.Drawing.Size(254, 152);
            this.grpSizeLists.TabIndex = 1;
            this.grpSizeLists.TabStop = false;
            this.grpSizeLists.Text = "~TitleListAndTable";
            // 
            // edtSizeCableList
            // 
            this.edtSizeCableList.Location = new System.Drawing.Point(192, 95);
            this.edtSizeCableList.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeCableList.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeCableList.Name = "edtSizeCableList";
            this.edtSizeCableList.Size = new System.Drawing.Size(53, 20);
            this.edtSizeCableList.TabIndex = 7;
            this.edtSizeCableList.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblTerminalDiagram
            // 
            this.lblTerminalDiagram.AutoSize = true;
            this.lblTerminalDiagram.Location = new System.Drawing.Point(9, 45);
            this.lblTerminalDiagram.Name = "lblTerminalDiagram";
            this.lblTerminalDiagram.Size = new System.Drawing.Size(219, 13);
            this.lblTerminalDiagram.TabIndex = 2;
            this.lblTerminalDiagram.Text = "~MenuItemDrawTerminalAssignmentDiagram";
            // 
            // edtSizeContactImage
            // 
            this.edtSizeContactImage.Location = new System.Drawing.Point(192, 121);
            this.edtSizeContactImage.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeContactImage.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeContactImage.Name = "edtSizeContactImage";
            this.edtSizeContactImage.Size = new System.Drawing.Size(53, 20);
            this.edtSizeContactImage.TabIndex = 9;
            this.edtSizeContactImage.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblPartsList
            // 
            this.lblPartsList.AutoSize = true;
            this.lblPartsList.Location = new System.Drawing.Point(9, 19);
            this.lblPartsList.Name = "lblPartsList";
            this.lblPartsList.Size = new System.Drawing.Size(126, 13);
            this.lblPartsList.TabIndex = 0;
            this.lblPartsList.Text = "~MenuItemDrawPartsList";
            // 
            // edtSizePartsList
            // 
            this.edtSizePartsList.Location = new System.Drawing.Point(192, 17);
            this.edtSizePartsList.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizePartsList.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizePartsList.Name = "edtSizePartsList";
            this.edtSizePartsList.Size = new System.Drawing.Size(53, 20);
            this.edtSizePartsList.TabIndex = 1;
            this.edtSizePartsList.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblCableMap
            // 
            this.lblCableMap.AutoSize = true;
            this.lblCableMap.Location = new System.Drawing.Point(9, 71);
            this.lblCableMap.Name = "lblCableMap";
            this.lblCableMap.Size = new System.Drawing.Size(169, 13);
            this.lblCableMap.TabIndex = 4;
            this.lblCableMap.Text = "~MenuItemDrawElectricCableMap";
            // 
            // edtSizeCableMap
            // 
            this.edtSizeCableMap.Location = new System.Drawing.Point(192, 69);
            this.edtSizeCableMap.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeCableMap.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeCableMap.Name = "edtSizeCableMap";
            this.edtSizeCableMap.Size = new System.Drawing.Size(53, 20);
            this.edtSizeCableMap.TabIndex = 5;
            this.edtSizeCableMap.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblCableList
            // 
            this.lblCableList.AutoSize = true;
            this.lblCableList.Location = new System.Drawing.Point(9, 97);
            this.lblCableList.Name = "lblCableList";
            this.lblCableList.Size = new System.Drawing.Size(164, 13);
            this.lblCableList.TabIndex = 6;
            this.lblCableList.Text = "~MenuItemDrawElectricCableList";
            // 
            // edtSizeTerminalDiagram
            // 
            this.edtSizeTerminalDiagram.Location = new System.Drawing.Point(192, 43);
            this.edtSizeTerminalDiagram.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.edtSizeTerminalDiagram.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.edtSizeTerminalDiagram.Name = "edtSizeTerminalDiagram";
            this.edtSizeTerminalDiagram.Size = new System.Drawing.Size(53, 20);
            this.edtSizeTerminalDiagram.TabIndex = 3;
            this.edtSizeTerminalDiagram.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblContactImage
            // 
            this.lblContactImage.AutoSize = true;
            this.lblContactImage.Location = new System.Drawing.Point(9, 123);
            this.lblContactImage.Name = "lblContactImage";
            this.lblContactImage.Size = new System.Drawing.Size(106, 13);
            this.lblContactImage.TabIndex = 8;
            this.lblContactImage.Text = "~LabelContactImage";
            // 
            // tabPageDimension
            // 
            this.tabPageDimension.Controls.Add(this.gbxDimension);
            this.tabPageDimension.Location = new System.Drawing.Point(4, 58);
            this.tabPageDimension.Name = "tabPageDimension";
            this.tabPageDimension.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDimension.Size = new System.Drawing.Size(538, 292);
            this.tabPageDimension.TabIndex = 4;
            this.tabPageDimension.Text = "~TabPageDimension";
            this.tabPageDimension.UseVisualStyleBackColor = true;
            // 
            // gbxDimension
            // 
            this.gbxDimension.Controls.Add(this.cmbDimensionLayer);
            this.gbxDimension.Controls.Add(this.lblDimensionLayer);
            this.gbxDimension.Controls.Add(this.edtDimensionFontSize);
            this.gbxDimension.Controls.Add(this.lblDimensionFontSize);
            this.gbxDimension.Controls.Add(this.cmbDimensionUnit);
            this.gbxDimension.Controls.Add(this.chkDisplayUnit);
            this.gbxDimension.Controls.Add(this.lblUnit);
            this.gbxDimension.Controls.Add(this.edtScaleFactor);
            this.gbxDimension.Controls.Add(this.chkAutoDimensioning);
            this.gbxDimension.Controls.Add(this.lblScaleFactor);
            this.gbxDimension.Controls.Add(this.edtDecimals);
            this.gbxDimension.Controls.Add(this.lblDecimals);
            this.gbxDimension.Location = new System.Drawing.Point(6, 6);
            this.gbxDimension.Name = "gbxDimension";
            this.gbxDimension.Size = new System.Drawing.Size(526, 185);
            this.gbxDimension.TabIndex = 0;
            this.gbxDimension.TabStop = false;
            this.gbxDimension.Text = "~LabelDefaultSettings";
            // 
            // cmbDimensionLayer
            // 
            this.cmbDimensionLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimensionLayer.FormattingEnabled = true;
            this.cmbDimensionLayer.Location = new System.Drawing.Point(113, 19);
            this.cmbDimensionLayer.Name = "cmbDimensionLayer";
            this.cmbDimensionLayer.Size = new System.Drawing.Size(249, 21);
            this.cmbDimensionLayer.TabIndex = 1;
            // 
            // lblDimensionLayer
            // 
            this.lblDimensionLayer.AutoSize = true;
            this.lblDimensionLayer.Location = new System.Drawing.Point(6, 22);
            this.lblDimensionLayer.Name = "lblDimensionLayer";
            this.lblDimensionLayer.Size = new System.Drawing.Size(66, 13);
            this.lblDimensionLayer.TabIndex = 0;
            this.lblDimensionLayer.Text = "~LabelLayer";
            // 
            // edtDimensionFontSize
            // 
            this.edtDimensionFontSize.Location = new System.Drawing.Point(113, 148);
            this.edtDimensionFontSize.Name = "edtDimensionFontSize";
            this.edtDimensionFontSize.Size = new System.Drawing.Size(51, 20);
            this.edtDimensionFontSize.TabIndex = 11;
            this.edtDimensionFontSize.Visible = false;
            // 
            // lblDimensionFontSize
            // 
            this.lblDimensionFontSize.AutoSize = true;
            this.lblDimensionFontSize.Location = new System.Drawing.Point(6, 151);
            this.lblDimensionFontSize.Name = "lblDimensionFontSize";
            this.lblDimensionFontSize.Size = new System.Drawing.Size(81, 13);
            this.lblDimensionFontSize.TabIndex = 10;
            this.lblDimensionFontSize.Text = "~LabelFontSize";
            this.lblDimensionFontSize.Visible = false;
            // 
            // cmbDimensionUnit
            // 
            this.cmbDimensionUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimensionUnit.FormattingEnabled = true;
            this.cmbDimensionUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in"});
            this.cmbDimensionUnit.Location = new System.Drawing.Point(113, 69);
            this.cmbDimensionUnit.Name = "cmbDimensionUnit";
            this.cmbDimensionUnit.Size = new System.Drawing.Size(100, 21);
            this.cmbDimensionUnit.TabIndex = 4;
            // 
            // chkDisplayUnit
            // 
            this.chkDisplayUnit.AutoSize = true;
            this.chkDisplayUnit.Location = new System.Drawing.Point(240, 71);
            this.chkDisplayUnit.Name = "chkDisplayUnit";
            this.chkDisplayUnit.Size = new System.Drawing.Size(117, 17);
            this.chkDisplayUnit.TabIndex = 5;
            this.chkDisplayUnit.Text = "~OptionDisplayUnit";
            this.chkDisplayUnit.UseVisualStyleBackColor = true;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(6, 72);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(59, 13);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.Text = "~LabelUnit";
            // 
            // edtScaleFactor
            // 
            this.edtScaleFactor.Location = new System.Drawing.Point(113, 122);
            this.edtScaleFactor.Name = "edtScaleFactor";
            this.edtScaleFactor.Size = new System.Drawing.Size(132, 20);
            this.edtScaleFactor.TabIndex = 9;
            // 
            // chkAutoDimensioning
            // 
            this.chkAutoDimensioning.AutoSize = true;
            this.chkAutoDimensioning.Location = new System.Drawing.Point(9, 46);
            this.chkAutoDimensioning.Name = "chkAutoDimensioning";
            this.chkAutoDimensioning.Size = new System.Drawing.Size(149, 17);
            this.chkAutoDimensioning.TabIndex = 2;
            this.chkAutoDimensioning.Text = "~OptionAutoDimensioning";
            this.chkAutoDimensioning.UseVisualStyleBackColor = true;
            // 
            // lblScaleFactor
            // 
            this.lblScaleFactor.AutoSize = true;
            this.lblScaleFactor.Location = new System.Drawing.Point(6, 125);
            this.lblScaleFactor.Name = "lblScaleFactor";
            this.lblScaleFactor.Size = new System.Drawing.Size(97, 13);
            this.lblScaleFactor.TabIndex = 8;
            this.lblScaleFactor.Text = "~LabelScaleFactor";
            // 
            // edtDecimals
            // 
            this.edtDecimals.Location = new System.Drawing.Point(113, 96);
            this.edtDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edtDecimals.Name = "edtDecimals";
            this.edtDecimals.Size = new System.Drawing.Size(64, 20);
            this.edtDecimals.TabIndex = 7;
            // 
            // lblDecimals
            // 
            this.lblDecimals.AutoSize = true;
            this.lblDecimals.Location = new System.Drawing.Point(6, 98);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(131, 13);
            this.lblDecimals.TabIndex = 6;
            this.lblDecimals.Text = "~LabelNumberOfDecimals";
            // 
            // tabPageDrawingWarnings
            // 
            this.tabPageDrawingWarnings.Controls.Add(this.chkBackgroundCheck);
            this.tabPageDrawingWarnings.Controls.Add(this.gbxDrawingWarnings);
            this.tabPageDrawingWarnings.Location = new System.Drawing.Point(4, 58);
            this.tabPageDrawingWarnings.Name = "tabPageDrawingWarnings";
            this.tabPageDrawingWarnings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrawingWarnings.Size = new System.Drawing.Size(538, 292);
            this.tabPageDrawingWarnings.TabIndex = 8;
            this.tabPageDrawingWarnings.Text = "~TabPageDrawingWarnings";
            this.tabPageDrawingWarnings.UseVisualStyleBackColor = true;
            // 
            // chkBackgroundCheck
            // 
            this.chkBackgroundCheck.AutoSize = true;
            this.chkBackgroundCheck.Location = new System.Drawing.Point(18, 268);
            this.chkBackgroundCheck.Name = "chkBackgroundCheck";
            this.chkBackgroundCheck.Size = new System.Drawing.Size(186, 17);
            this.chkBackgroundCheck.TabIndex = 1;
            this.chkBackgroundCheck.Text = "~OptionEnableBackgroundCheck";
            this.chkBackgroundCheck.UseVisualStyleBackColor = true;
            // 
            // gbxDrawingWarnings
            // 
            this.gbxDrawingWarnings.Controls.Add(this.lwvDrawingCheck);
            this.gbxDrawingWarnings.Location = new System.Drawing.Point(6, 6);
            this.gbxDrawingWarnings.Name = "gbxDrawingWarnings";
            this.gbxDrawingWarnings.Size = new System.Drawing.Size(526, 256);
            this.gbxDrawingWarnings.TabIndex = 0;
            this.gbxDrawingWarnings.TabStop = false;
            this.gbxDrawingWarnings.Text = "~LabelShowDrawingWarnings";
            // 
            // lwvDrawingCheck
            // 
            this.lwvDrawingCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lwvDrawingCheck.CheckOnClick = true;
            this.lwvDrawingCheck.FormattingEnabled = true;
            this.lwvDrawingCheck.Location = new System.Drawing.Point(12, 19);
            this.lwvDrawingCheck.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.lwvDrawingCheck.Name = "lwvDrawingCheck";
            this.lwvDrawingCheck.Size = new System.Drawing.Size(502, 229);
            this.lwvDrawingCheck.TabIndex = 0;
            // 
            // tabPageAutomaticUpdates
            // 
            this.tabPageAutomaticUpdates.Controls.Add(this.btnCheckForUpdates);
            this.tabPageAutomaticUpdates.Controls.Add(this.grpCheckForUpdatesAtStartup);
            this.tabPageAutomaticUpdates.Location = new System.Drawing.Point(4, 58);
            this.tabPageAutomaticUpdates.Name = "tabPageAutomaticUpdates";
            this.tabPageAutomaticUpdates.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutomaticUpdates.Size = new System.Drawing.Size(538, 292);
            this.tabPageAutomaticUpdates.TabIndex = 9;
            this.tabPageAutomaticUpdates.Text = "~TabPageAutomaticUpdates";
            this.tabPageAutomaticUpdates.UseVisualStyleBackColor = true;
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.Location = new System.Drawing.Point(6, 120);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(323, 23);
            this.btnCheckForUpdates.TabIndex = 1;
            this.btnCheckForUpdates.Text = "~ButtonCheckForUpdatesNow";
            this.btnCheckForUpdates.UseVisualStyleBackColor = true;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // grpCheckForUpdatesAtStartup
            // 
            this.grpCheckForUpdatesAtStartup.Controls.Add(this.rdUpdateInterval_Off);
            this.grpCheckForUpdatesAtStartup.Controls.Add(this.rdUpdateInterval_CheckOnly);
            this.grpCheckForUpdatesAtStartup.Controls.Add(this.rdUpdateInterval_DownloadAndNotify);
            this.grpCheckForUpdatesAtStartup.Location = new System.Drawing.Point(6, 6);
            this.grpCheckForUpdatesAtStartup.Name = "grpCheckForUpdatesAtStartup";
            this.grpCheckForUpdatesAtStartup.Size = new System.Drawing.Size(526, 108);
            this.grpCheckForUpdatesAtStartup.TabIndex = 0;
            this.grpCheckForUpdatesAtStartup.TabStop = false;
            this.grpCheckForUpdatesAtStartup.Text = "~LabelCheckForUpdatesAtStartup";
            // 
            // rdUpdateInterval_Off
            // 
            this.rdUpdateInterval_Off.AutoSize = true;
            this.rdUpdateInterval_Off.Location = new System.Drawing.Point(6, 19);
            this.rdUpdateInterval_Off.Name = "rdUpdateInterval_Off";
            this.rdUpdateInterval_Off.Size = new System.Drawing.Size(180, 17);
            this.rdUpdateInterval_Off.TabIndex = 0;
            this.rdUpdateInterval_Off.TabStop = true;
            this.rdUpdateInterval_Off.Text = "~OptionDoNotCheckForUpdates";
            this.rdUpdateInterval_Off.UseVisualStyleBackColor = true;
            // 
            // rdUpdateInterval_CheckOnly
            // 
            this.rdUpdateInterval_CheckOnly.AutoSize = true;
            this.rdUpdateInterval_CheckOnly.Location = new System.Drawing.Point(6, 42);
            this.rdUpdateInterval_CheckOnly.Name = "rdUpdateInterval_CheckOnly";
            this.rdUpdateInterval_CheckOnly.Size = new System.Drawing.Size(194, 17);
            this.rdUpdateInterval_CheckOnly.TabIndex = 1;
            this.rdUpdateInterval_CheckOnly.TabStop = true;
            this.rdUpdateInterval_CheckOnly.Text = "~OptionOnlyNotifyAvailableUpdates";
            this.rdUpdateInterval_CheckOnly.UseVisualStyleBackColor = true;
            // 
            // rdUpdateInterval_DownloadAndNotify
            // 
            this.rdUpdateInterval_DownloadAndNotify.AutoSize = true;
            this.rdUpdateInterval_DownloadAndNotify.Location = new System.Drawing.Point(6, 65);
            this.rdUpdateInterval_DownloadAndNotify.Name = "rdUpdateInterval_DownloadAndNotify";
            this.rdUpdateInterval_DownloadAndNotify.Size = new System.Drawing.Size(201, 17);
            this.rdUpdateInterval_DownloadAndNotify.TabIndex = 2;
            this.rdUpdateInterval_DownloadAndNotify.TabStop = true;
            this.rdUpdateInterval_DownloadAndNotify.Text = "~OptionDownLoadAndNotifyUpdates";
            this.rdUpdateInterval_DownloadAndNotify.UseVisualStyleBackColor = true;
            // 
            // _f24_
            // 
            this._f24_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f24_.Location = new System.Drawing.Point(483, 380);
            this._f24_.Name = "_f24_";
            this._f24_.Size = new System.Drawing.Size(75, 23);
            this._f24_.TabIndex = 12;
            this._f24_.Text = "~ButtonHelp";
            this._f24_.UseVisualStyleBackColor = true;
            this._f24_.Click += new System.EventHandler(this.OnHelpClicked);
            // 
            // gbxZoom
            // 
            this.gbxZoom.Controls.Add(this.lblMouseWheel);
            this.gbxZoom.Controls.Add(this.cmbZoomKey);
            this.gbxZoom.Location = new System.Drawing.Point(269, 6);
            this.gbxZoom.Name = "gbxZoom";
            this.gbxZoom.Size = new System.Drawing.Size(263, 66);
            this.gbxZoom.TabIndex = 3;
            this.gbxZoom.TabStop = false;
            this.gbxZoom.Text = "~TabOptionsZoom";
            // 
            // cmbZoomKey
            // 
            this.cmbZoomKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomKey.FormattingEnabled = true;
            this.cmbZoomKey.Items.AddRange(new object[] {
            "~KeyNone",
            "~KeyControl",
            "~KeyShift"});
            this.cmbZoomKey.Location = new System.Drawing.Point(117, 17);
            this.cmbZoomKey.Name = "cmbZoomKey";
            this.cmbZoomKey.Size = new System.Drawing.Size(140, 21);
            this.cmbZoomKey.TabIndex = 0;
            // 
            // lblMouseWheel
            // 
            this.lblMouseWheel.AutoSize = true;
            this.lblMouseWheel.Location = new System.Drawing.Point(6, 20);
            this.lblMouseWheel.Name = "lblMouseWheel";
            this.lblMouseWheel.Size = new System.Drawing.Size(103, 13);
            this.lblMouseWheel.TabIndex = 1;
            this.lblMouseWheel.Text = "~LabelMouseWheel";
            // 
            // COptionDlg
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(570, 415);
            this.Controls.Add(this._f24_);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COptionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleOptions";
            this.Load += new System.EventHandler(this.OnOptionDlgLoaded);
            this.gbxView.ResumeLayout(false);
            this.gbxView.PerformLayout();
            this.gbxGrid.ResumeLayout(false);
            this.gbxGrid.PerformLayout();
            this.gbxQUATEREX.ResumeLayout(false);
            this.gbxQUATEREX.PerformLayout();
            this.gbxProductSubSet.ResumeLayout(false);
            this.gbxTextFields.ResumeLayout(false);
            this.gbxTextFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxCount)).EndInit();
            this.gbxProjectFolder.ResumeLayout(false);
            this.gbxProjectFolder.PerformLayout();
            this.gbxLibraryFolder.ResumeLayout(false);
            this.gbxLibraryFolder.PerformLayout();
            this.gbxCircuitFolder.ResumeLayout(false);
            this.gbxCircuitFolder.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabOptionsGeneral.ResumeLayout(false);
            this.tabOptionsSave.ResumeLayout(false);
            this.tabOptionsSave.PerformLayout();
            this.tabOptionsFolder.ResumeLayout(false);
            this.gbxDatabaseFolder.ResumeLayout(false);
            this.gbxDatabaseFolder.PerformLayout();
            this.gbxFramesFolder.ResumeLayout(false);
            this.gbxFramesFolder.PerformLayout();
            this.tabOptionsLanguage.ResumeLayout(false);
            this.tabOptionsLanguage.PerformLayout();
            this.gbxTranslationTable.ResumeLayout(false);
            this.gbxTranslationTable.PerformLayout();
            this.tabPageDesignation.ResumeLayout(false);
            this.tabPageDesignation.PerformLayout();
            this.gbxDesignation.ResumeLayout(false);
            this.tabPageReferences.ResumeLayout(false);
            this.gbxReferences.ResumeLayout(false);
            this.tabPageConnections.ResumeLayout(false);
            this.tabPageConnections.PerformLayout();
            this.gbxConnectAuto.ResumeLayout(false);
            this.gbxElectricAlign.ResumeLayout(false);
            this.gbxElectricAlign.PerformLayout();
            this.gbxPneumaticAlign.ResumeLayout(false);
            this.gbxPneumaticAlign.PerformLayout();
            this.tabTextSizes.ResumeLayout(false);
            this.grpTextSizes.ResumeLayout(false);
            this.grpSizeLabels.ResumeLayout(false);
            this.grpSizeLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeLineId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeComponentId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTextObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeConnectorDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCrossReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTerminalStripId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeAttributeValue)).EndInit();
            this.grpSizeLists.ResumeLayout(false);
            this.grpSizeLists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCableList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeContactImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizePartsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeCableMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSizeTerminalDiagram)).EndInit();
            this.tabPageDimension.ResumeLayout(false);
            this.gbxDimension.ResumeLayout(false);
            this.gbxDimension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDecimals)).EndInit();
            this.tabPageDrawingWarnings.ResumeLayout(false);
            this.tabPageDrawingWarnings.PerformLayout();
            this.gbxDrawingWarnings.ResumeLayout(false);
            this.tabPageAutomaticUpdates.ResumeLayout(false);
            this.grpCheckForUpdatesAtStartup.ResumeLayout(false);
            this.grpCheckForUpdatesAtStartup.PerformLayout();
            this.gbxZoom.ResumeLayout(false);
            this.gbxZoom.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

		/// <summary>
		/// Builds 256 entries: index 0 is the default-layer label, and indexes 1 to 255 hold their
		/// own number as text, so SelectedIndex equals the layer number. A negative _f9f5_ becomes
		/// 0 through Math.Max, and anything above 255 also selects 0. For example, 12 selects the
		/// item "12".
		/// </summary>
		void FillDimensionLayers(GalriVia._c5f_ circ)
		{
			cmbDimensionLayer.SuspendLayout();
			cmbDimensionLayer.Items.Clear();
			cmbDimensionLayer.Items.Add(GalriVia._c81_._f14bb_("~LabelDefaultLayer"));
			for (int i=1;i<256;i++) cmbDimensionLayer.Items.Add(i.ToString());
			int sel=Math.Max(0,options._f9f5_);
			if (sel<0 || sel>255) sel=0;
			cmbDimensionLayer.SelectedIndex=sel;
			cmbDimensionLayer.ResumeLayout();
		}

		void OnOptionDlgLoaded(object sender, System.EventArgs e)
		{
			// Any _f9ea_ value other than _f1aac_ or _f1aad_ shows as index 0.
			if (options._f9ea_==GalriVia._cd0_._f1aac_) cmbZoomKey.SelectedIndex=1;
			else if (options._f9ea_==GalriVia._cd0_._f1aad_) cmbZoomKey.SelectedIndex=2;
			else cmbZoomKey.SelectedIndex=0;

			// These pages are taken out of the tab control, and two groups are hidden. The
			// controls on them are still filled below, so their fields keep working, but the user
			// cannot see or change them.
			tabOptions.TabPages.Remove(tabPageDimension);
			gbxDatabaseFolder.Visible=false;
			tabOptions.TabPages.Remove(tabPageDesignation);
			tabOptions.TabPages.Remove(tabPageReferences);
			tabOptions.TabPages.Remove(tabPageDrawingWarnings);
			tabOptions.TabPages.Remove(tabPageAutomaticUpdates);
			gbxTranslationTable.Visible=false;
			tabOptions.TabPages.Remove(tabPageConnections);
			tabOptions.TabPages.Remove(tabTextSizes);

			// The database path is loaded as well, even though its group box has just been hidden.
			edtCircuitPath.Text=options._f9f6_; 
			edtProjectPath.Text=options._f9f7_;
			edtLibraryPath.Text=options._f9f8_;
			edtFramesPath.Text=options._f9f9_;
			edtDatabasePath.Text=options._f9fa_;

			// Compression is shown as always on and cannot be changed; OK never reads this box.
			chkCompressFiles.Checked=true;
			chkCompressFiles.Enabled=false;

			tabOptions.TabPages.Remove(tabPageAutomaticUpdates);

			chkCreateBackup.Checked=options._f9fd_;
			chkSaveAsSingleFile.Checked=options._f9fe_;
			chkCreateProjectFolder.Checked=options._f9ff_;

			chkSnap.Checked=options._f16e_;
			chkFrameDesignation.Visible=true;
			chkFrameDesignation.Checked=options._fa3b_;

			chkSnapToGrid.Checked=options._f9e4_;
			// Rounded to two decimals and formatted with the current culture. Under a culture that
			// uses a decimal comma, 2.5 shows as "2,5"; the OK handler swaps the comma for a dot
			// before parsing, so the value round-trips.
			edtGridWidth.Text=String.Format("{0:G}",System.Math.Round(options._f168_,2));
			// _e5b_ maps to -1, which leaves nothing selected. A value matching none of the four
			// branches keeps the designer default, which is also no selection.
			if (options._f9da_==GalriVia._f14f9_._e56_) 
                cmbGridUnit.SelectedIndex=0;
			else if (options._f9da_==GalriVia._f14f9_._e57_) 
                cmbGridUnit.SelectedIndex=1;
			else if (options._f9da_==GalriVia._f14f9_._e59_) 
                cmbGridUnit.SelectedIndex=2;
			else if (options._f9da_==GalriVia._f14f9_._e5b_) 
                cmbGridUnit.SelectedIndex=-1;

			// Added in the order Point, Cross, Line to match the index mapping below and in
			// ButtonOK_Click. Any style other than Point or Cross shows as Line.
			cmbGridStyle.Items.Add(GalriVia._c81_._f14bb_("~LabelGridStylePoint"));
			cmbGridStyle.Items.Add(GalriVia._c81_._f14bb_("~LabelGridStyleCross"));
			cmbGridStyle.Items.Add(GalriVia._c81_._f14bb_("~LabelGridStyleLine"));
			if (options._f9db_==_c2d_._f9c0_.Point) 
                cmbGridStyle.SelectedIndex=0;
			else if (options._f9db_==_c2d_._f9c0_.Cross) 
                cmbGridStyle.SelectedIndex=1;
			else 
                cmbGridStyle.SelectedIndex=2;
			
			chkAutoTypeDisplay.Checked=options._fa35_;
			
			// Rounded to one decimal and formatted with the current culture, for the same comma
			// handling as the grid width.
			edtFontSize.Text=Math.Round(options._fa2b_,1).ToString();

			// edtMaxCount accepts 1 to 100. A stored value outside that range throws, and the
			// catch keeps the designer value of 1.
			try { edtMaxCount.Value=(decimal)options._fa37_; } catch{}
			// CheckedChanged only fires when the box state changes, so an unchecked option would
			// never disable the field. That is why the state is copied here explicitly.
			edtFontSize.Enabled=chkAutoTypeDisplay.Checked;

			// Values 0 and 1 select a list entry; values of 2 and above are shown as text in the
			// editable combo, which accepts up to 8 characters. -1 clears the selection. Anything
			// below -1 makes SelectedIndex throw, and the catch falls back to index 0.
			try 
			{
				cmbProductSubSet.Items.Clear();
				cmbProductSubSet.Items.Add(GalriVia._c81_._f14bb_("~OptionDKIcatalogueRangeWorld"));
				cmbProductSubSet.Items.Add(GalriVia._c81_._f14bb_("~OptionDKIcatalogueRangeEurope"));
				if (options._fa3f_<2) 
                    cmbProductSubSet.SelectedIndex=options._fa3f_;
				else 
                    cmbProductSubSet.Text=options._fa3f_.ToString();
			} 
            catch 
            {
				cmbProductSubSet.SelectedIndex=0;
			}

			if (_f9bc_) 
			{
				cmbProductSubSet.Enabled=false;
				gbxProductSubSet.MouseDoubleClick+=new MouseEventHandler(OnResetProductSubSet);
			}

			// Each entry is copied into a new _sc_ with a display text. When _f14bb_ and _f14bd_
			// return equal strings, only one is shown; otherwise both are joined with " - ". The
			// entry whose ident equals _f9d2_ becomes the selection. If none matches, nothing is
			// selected and OK keeps _f9d2_.
			if (programLangInfos!=null)
			{
				foreach (GalriVia._c5d_._sc_ lang in programLangInfos)
				{
					GalriVia._c5d_._sc_ info=new GalriVia._c5d_._sc_();
					info.ident=lang.ident;info._f1153_=lang._f1153_;
					string s1=GalriVia._c81_._f14bb_(lang._f1153_);
					string s2=GalriVia._c81_._f14bd_(lang._f1153_,lang.ident);
					if (s1==s2) info._f1154_=s1;
					else info._f1154_=s1+" - "+s2;
					cmbProgramLanguage.Items.Add(info);
					if (options._f9d2_==info.ident) cmbProgramLanguage.SelectedItem=info;
				}
			}

			// "ENUS" selects English; any other code, including null, selects German. Because OK
			// writes back only "ENUS" or "DE", any other stored code becomes "DE" after OK.
			cmbPartsListLanguage.Items.Add(GalriVia._c81_._f14bb_("~LanguageEnglish"));
			cmbPartsListLanguage.Items.Add(GalriVia._c81_._f14bb_("~LanguageGerman"));
			if (options._f9d3_=="ENUS") cmbPartsListLanguage.SelectedIndex=0;
			else cmbPartsListLanguage.SelectedIndex=1;

			// Built the same way as the program languages, matched against _f9d4_.
			if (dbLangInfos!=null)
			{
				foreach (GalriVia._c5d_._sc_ lang in dbLangInfos)
				{
					GalriVia._c5d_._sc_ info=new GalriVia._c5d_._sc_();
					info.ident=lang.ident;
					info._f1153_=lang._f1153_;
					string s1=GalriVia._c81_._f14bb_(lang._f1153_);
					string s2=GalriVia._c81_._f14bd_(lang._f1153_,lang.ident);
                    if (s1==s2) info._f1154_=s1;
                    else info._f1154_=s1+" - "+s2;
					cmbCatalogLanguage.Items.Add(info);
					if (options._f9d4_==info.ident) cmbCatalogLanguage.SelectedItem=info;
				}
			}

			// The unit text is compared with "mm", "cm" and "in", ignoring case. With no match,
			// nothing is selected.
			string usr=GalriVia._cd4_._f1b2b_(options._f9f0_);
			foreach (string str in cmbDimensionUnit.Items) 
            {
				if (string.Compare(str,usr,true)==0) cmbDimensionUnit.SelectedItem=str;
			}

			chkDisplayUnit.Checked=options._f9f1_;
			chkAutoDimensioning.Checked=options._f9f4_;
			edtDimensionFontSize.Text=Math.Round(options._fa2d_,1).ToString();
			edtDecimals.Value=(decimal)options._f9f2_;
			edtScaleFactor.Text=options._f9f3_.ToString();

			try 
			{
				// An index outside the page range that is neither -1 nor -2 keeps the first tab.
				// Any exception while selecting also falls back to index 0.
				if (_fe3b_>=0 && _fe3b_<tabOptions.TabPages.Count) 
                    tabOptions.SelectedIndex=_fe3b_;
				else if (_fe3b_==-1) 
                    tabOptions.SelectedTab=tabPageDesignation;
				else if (_fe3b_==-2) 
                    tabOptions.SelectedTab=tabPageConnections;
			} 
            catch 
            {
				tabOptions.SelectedIndex=0;
			}
        }

        void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // Stored before validation, so even a rejected first click records the tab the user
            // was on.
            _fe3b_=tabOptions.SelectedIndex;
            // The warning is shown only on the first attempt. If the folders are bad, the method
            // returns and the form stays open, since ButtonOK has no DialogResult. A second click
            // passes false, skips the warning and falls through to saving. With valid folders it
            // saves at once.
            if (!Check(!btnOK_clicked))
            {
                if (!btnOK_clicked)
                {
                    btnOK_clicked=true;
                    return;
                }
            }

			// Reverse of the Load mapping; index 0 or no selection stores _f1aab_.
			if (cmbZoomKey.SelectedIndex==1) options._f9ea_=GalriVia._cd0_._f1aac_;
			else if (cmbZoomKey.SelectedIndex==2) options._f9ea_=GalriVia._cd0_._f1aad_;
			else options._f9ea_=GalriVia._cd0_._f1aab_;

			// An empty box stores the same _c81_ default that btnResetFolders_Click would put into
			// it. The database path box is not written back here.
			if (edtCircuitPath.Text.Length>0) options._f9f6_=edtCircuitPath.Text; 
			else options._f9f6_=GalriVia._c81_._f1491_;

			if (edtProjectPath.Text.Length>0) options._f9f7_=edtProjectPath.Text; 
			else options._f9f7_=GalriVia._c81_._f1493_;

			if (edtLibraryPath.Text.Length>0) options._f9f8_=edtLibraryPath.Text; 
			else options._f9f8_=GalriVia._c81_._f1492_;

			if (edtFramesPath.Text.Length>0) options._f9f9_=edtFramesPath.Text; 
			else options._f9f9_=GalriVia._c81_._f1494_;

			options._f9fd_=chkCreateBackup.Checked;
			options._f9fe_=chkSaveAsSingleFile.Checked;
			options._f9ff_=chkCreateProjectFolder.Checked;

			options._f16e_=chkSnap.Checked;
			options._fa3b_=chkFrameDesignation.Checked;

			options._f9e4_=chkSnapToGrid.Checked;

			// Index -1 (nothing selected) stores Line.
			if (cmbGridStyle.SelectedIndex==0) options._f9db_=_c2d_._f9c0_.Point;
			else if (cmbGridStyle.SelectedIndex==1) options._f9db_=_c2d_._f9c0_.Cross;
			else options._f9db_=_c2d_._f9c0_.Line;

			try
			{
				// With the comma replaced, "2,5" parses as 2.5. "1,234.5" becomes "1.234.5", fails
				// to parse, and the previous width stays.
				options._f168_=double.Parse(edtGridWidth.Text.Replace(',','.'),COptionDlg._f40_);
			}
			catch
			{
			}

			// With nothing selected, the stored unit is left unchanged.
			if (cmbGridUnit.SelectedIndex==0) options._f9da_=GalriVia._f14f9_._e56_; 
			else if (cmbGridUnit.SelectedIndex==1) options._f9da_=GalriVia._f14f9_._e57_; 
			else if (cmbGridUnit.SelectedIndex==2) options._f9da_=GalriVia._f14f9_._e59_; 
			else if (cmbGridUnit.SelectedIndex==3) options._f9da_=GalriVia._f14f9_._e5b_;

			options._fa35_=chkAutoTypeDisplay.Checked;
			
			try
			{
				// The value is rounded to one decimal and then clamped to the 4 to 48 range. For
				// example, "3,26" becomes 3.26, then 3.3, then 4, and "60" becomes 48. If parsing
				// fails, the size is set to 10 and the max-count line below is skipped, because it
				// sits in the same try.
				options._fa2b_=Math.Round(double.Parse(edtFontSize.Text.Replace(',','.'),COptionDlg._f40_),1);

				options._fa2b_=Math.Min(options._fa2b_,48d);
				options._fa2b_=Math.Max(options._fa2b_,4d);
				
				options._fa37_=(int)edtMaxCount.Value;
			}
			catch
			{
				options._fa2b_=10;
			}

			try 
			{
				// A typed number wins, so "7" stores 7. A non-numeric text such as a list entry's
				// caption falls back to its index. With neither, the value is left unchanged.
				int i;
				if (int.TryParse(cmbProductSubSet.Text,out i)) 
                    options._fa3f_=i;
				else if (cmbProductSubSet.SelectedIndex>=0) 
                    options._fa3f_=cmbProductSubSet.SelectedIndex;

			} catch {}

			if (cmbProgramLanguage.SelectedItem!=null && cmbProgramLanguage.SelectedItem is GalriVia._c5d_._sc_) 
			{
				GalriVia._c5d_._sc_ li=(GalriVia._c5d_._sc_)cmbProgramLanguage.SelectedItem;
				options._f9d2_=li.ident;
			}

			// Index -1 also maps to "DE".
			if (cmbPartsListLanguage.SelectedIndex==0) 
                options._f9d3_="ENUS"; 
			else 
                options._f9d3_="DE";

			if (cmbCatalogLanguage.SelectedItem!=null && cmbCatalogLanguage.SelectedItem is GalriVia._c5d_._sc_) 
			{
				GalriVia._c5d_._sc_ li=(GalriVia._c5d_._sc_)cmbCatalogLanguage.SelectedItem;
				options._f9d4_=li.ident;
			}
			// ButtonOK carries no DialogResult: setting it closes the dialog at once under Mono.
			DialogResult=DialogResult.OK;
		}
        
        bool Check(bool show_warning)
        {
            // Every box is checked even after one fails, so each bad path turns red, not just the
            // first.
            bool ok=true;
            if (!CheckFolder(edtCircuitPath)) ok=false;
            if (!CheckFolder(edtProjectPath)) ok=false;
            if (!CheckFolder(edtLibraryPath)) ok=false;
            if (!CheckFolder(edtFramesPath)) ok=false;
            if (!CheckFolder(edtDatabasePath)) ok=false;
            
            if (!ok) 
            { 
                if (show_warning) 
                {
					// Switches to the folders tab so the red boxes are visible.
					tabOptions.SelectedTab=tabOptionsFolder;
					string s=GalriVia._c81_._f14bb_("~MessageFolderNotFound");
					try 
					{
						int j=0;
						// Finds the second ". " in the message and replaces its space with a line
						// break. For "A. B. C": the first search from 1 finds 1, the next from 2
						// finds 4, and the result is "A. B." plus a newline plus "C". With fewer
						// than two matches, j ends at -1 and the text stays as it is.
						for (int k=0;k<2;k++) j=s.IndexOf(". ",j+1);
						if (j>0) s=s.Substring(0,j+1)+Environment.NewLine+s.Substring(j+2);
					} 
					catch 
					{
					}
					MessageBox.Show(s,"FluidDraw Demo",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                }
            }
            return ok;
        }

        bool CheckFolder(TextBox folder_edit)
        {
            bool ok=true;
            // An empty box counts as valid, because OK replaces it with a default.
            // Directory.Exists returns false, rather than throwing, for malformed paths.
            if (folder_edit.Text.Length>0 && !Directory.Exists(folder_edit.Text)) 
            {
                // Red marks the box; the else branch restores the default color once the path
                // exists or the box is emptied.
                folder_edit.ForeColor=Color.Red;ok=false;
            }
            else folder_edit.ForeColor=Control.DefaultForeColor;
            return ok;
        }

        /// <summary>
        /// Opens the folder browser on the current text and captions it with the group title.
        /// Setting Text on OK first triggers OnEdtPathChanged, which runs a silent check;
        /// Check(true) then warns if any of the five folders is invalid, not only this one.
        /// </summary>
        void OnBtnBrowseCircuitClicked(object sender, System.EventArgs e)
        {
            folderBrowserDlg.SelectedPath=edtCircuitPath.Text;
            folderBrowserDlg.Description=gbxCircuitFolder.Text;
            if (folderBrowserDlg.ShowDialog()==DialogResult.OK) 
            {
                edtCircuitPath.Text=folderBrowserDlg.SelectedPath;
                Check(true);
            }
        }
        
        /// <summary>
        /// Same flow as the circuit browser, for the project path box.
        /// </summary>
        void OnBtnBrowseProjectClicked(object sender, System.EventArgs e)
        {
            folderBrowserDlg.SelectedPath=edtProjectPath.Text;
            folderBrowserDlg.Description=gbxProjectFolder.Text;
            if (folderBrowserDlg.ShowDialog()==DialogResult.OK) 
            {
                edtProjectPath.Text=folderBrowserDlg.SelectedPath;
                Check(true);
            }
        }
        
        /// <summary>
        /// Same flow as the circuit browser, for the library path box.
        /// </summary>
        void OnBtnBrowseLibraryClicked(object sender, System.EventArgs e)
        {
            folderBrowserDlg.SelectedPath=edtLibraryPath.Text;
            folderBrowserDlg.Description=gbxLibraryFolder.Text;
            if (folderBrowserDlg.ShowDialog()==DialogResult.OK) 
            {
                edtLibraryPath.Text=folderBrowserDlg.SelectedPath;
                Check(true);
            }
        }

		/// <summary>
		/// Same flow as the circuit browser, for the frames path box.
		/// </summary>
		void OnBtnBrowseFramesClicked(object sender, System.EventArgs e)
		{
			folderBrowserDlg.SelectedPath=edtFramesPath.Text;
			folderBrowserDlg.Description=gbxFramesFolder.Text;
			if (folderBrowserDlg.ShowDialog()==DialogResult.OK) 
			{
				edtFramesPath.Text=folderBrowserDlg.SelectedPath;
				Check(true);
			}
		}

		/// <summary>
		/// Same flow as the circuit browser, for the database path box.
		/// </summary>
		void OnBtnBrowseDatabaseClicked(object sender, System.EventArgs e)
		{
			folderBrowserDlg.SelectedPath=edtDatabasePath.Text;
			folderBrowserDlg.Description=gbxDatabaseFolder.Text;
			if (folderBrowserDlg.ShowDialog()==DialogResult.OK) 
			{
				edtDatabasePath.Text=folderBrowserDlg.SelectedPath;
				Check(true);
			}
		}

		/// <summary>
		/// Shared by all five path boxes; it re-colors them on every keystroke without a message
		/// box.
		/// </summary>
		void OnEdtPathChanged(object sender, System.EventArgs e) => Check(false);

		/// <summary>
		/// Assigning each Text fires OnEdtPathChanged, so the colors refresh once for each box.
		/// </summary>
		void btnResetFolders_Click(object sender, System.EventArgs e)
		{
			edtCircuitPath.Text=GalriVia._c81_._f1491_; 
			edtProjectPath.Text=GalriVia._c81_._f1493_;
			edtLibraryPath.Text=GalriVia._c81_._f1492_;
			edtFramesPath.Text=GalriVia._c81_._f1494_;
			edtDatabasePath.Text=GalriVia._c81_._f1495_;
		}

		/// <summary>
		/// The font size box is editable only while automatic type display is checked.
		/// </summary>
		void chkAutoTypeDisplay_CheckedChanged(object sender, System.EventArgs e) => edtFontSize.Enabled=chkAutoTypeDisplay.Checked;

		private void OnResetProductSubSet(object sender, MouseEventArgs e) => cmbProductSubSet.Enabled=true;

		/// <summary>
		/// The "consider all project files" box is usable only while automatic enumeration is on.
		/// </summary>
		private void chkEnumerateAuto_CheckedChanged(object sender, EventArgs e) => chkConsiderAllProjectFiles.Enabled=chkEnumerateAuto.Checked;

		void OncmbTranslateTableSelected(object sender, System.EventArgs e)
		{
		}

		void btnCheckForUpdates_Click(object sender, System.EventArgs e)
		{
			if (checkForUpdate!=null)
			{
				// The first call only asks whether an update exists. The second call, made only
				// after the user answers Yes, performs the download.
				if (checkForUpdate(false,false))
				{
					DialogResult dr=MessageBox.Show(
						GalriVia._c81_._f14bb_("~MessageNewUpdateAvailable")+"\n"+
						GalriVia._c81_._f14bb_("~QuestionDownloadNewUpdateNow"),
						"FluidDraw Demo",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                    
					if (dr!=DialogResult.Yes) return;
					checkForUpdate(true,true);
				}
				else
				{
					MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNoUpdateAvailable"),
						"FluidDraw Demo",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
		}

		void OnHelpClicked(object sender, System.EventArgs e)
		{
			// Pages without a branch, such as the save tab's neighbors that were removed on Load,
			// open no help.
			if (tabOptions.SelectedTab==tabOptionsGeneral) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-general");
			else if (tabOptions.SelectedTab==tabOptionsSave) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-save");
			else if (tabOptions.SelectedTab==tabOptionsFolder) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-folders");
			else if (tabOptions.SelectedTab==tabOptionsLanguage) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-langs");
			else if (tabOptions.SelectedTab==tabPageAutomaticUpdates) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-page-automatic-updates");
			else if (tabOptions.SelectedTab==tabTextSizes) 
				GalriVia._c81_._f14b6_(this,"dialog-options-tab-fonts");
		}

		private void btnResetToDefaultTextSizes_Click(object sender, EventArgs e)
		{
			// A freshly built _c2e_ supplies the defaults, so the user's current options are not
			// touched.
			_c2d_._c2e_ defaults=new _c2d_._c2e_();

			// Each box is set in its own try, so a default outside the 4 to 48 range skips only
			// that box. Math.Round uses banker's rounding, so 10.5 becomes 10.
			try {edtSizeComponentId.Value=(int)Math.Round(defaults._fa27_);} catch {}
			try {edtSizeLineId.Value=(int)Math.Round(defaults._fa28_);} catch {}
			try {edtSizeConnectorDesc.Value=(int)Math.Round(defaults._fa29_);} catch {}
			try {edtSizeTerminalStripId.Value=(int)Math.Round(defaults._fa2a_);} catch {}
			try {edtSizeAttributeValue.Value=(int)Math.Round(defaults._fa2b_);} catch {}
			try {edtSizeTextObject.Value=(int)Math.Round(defaults._fa2e_);} catch {}
			try {edtSizeCrossReference.Value=(int)Math.Round(defaults._fa2c_);} catch {}
			try {edtSizeDimension.Value=(int)Math.Round(defaults._fa2d_);} catch {}
			try {edtSizePartsList.Value=(int)Math.Round(defaults._fa2f_);} catch {}
			try {edtSizeTerminalDiagram.Value=(int)Math.Round(defaults._fa30_);} catch {}
			try {edtSizeCableMap.Value=(int)Math.Round(defaults._fa31_);} catch {}
			try {edtSizeCableList.Value=(int)Math.Round(defaults._fa32_);} catch {}
			try {edtSizeContactImage.Value=(int)Math.Round(defaults._fa33_);} catch {}
		}
    }
}
