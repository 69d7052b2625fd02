using System.IO;	// for FileStream

namespace GalriVia
{
	public static partial class _cd0_
	{
		/// <summary>
		/// These are public, non-readonly statics, so any code can reassign them at run time; the
		/// values here are only starting values.
		/// </summary>
		public static string Zallevia = "Zallevia";
		/// <summary>
		/// Separator between tokens.
		/// </summary>
		public static string SeparatorToken = "^#";
		public static string ParamToken = "~FTParam";
		public static string UnitToken = "~FTPUnit";
		public static string NameToken = "~FTPName";
		public static string KeyNoneToken = "~KeyNone";
		public static string KeyControlToken = "~KeyControl";
		public static string KeyShiftToken = "~KeyShift";
		public static string WordsToken = "~Words";
		public static string TextIdToken = "~TextID";
		public static string QuaterexSupplierToken = "~QUATEREXSupplier";
		public static string ProductsToken = "~Products";
		public static string QuaterexSymbolNameToken = "~QUATEREXSymbolName";
		public static string QuaterexPartNumberToken = "~QUATEREXPartNumber";
		public static string QuaterexCustomPartNumberToken = "~QUATEREXCustomPartNumber";
		public static string QuaterexTypeToken = "~QUATEREXType";
		public static string QuaterexProductNameToken = "~QUATEREXProductName";
		public static string QuaterexRemarkToken = "~QUATEREXRemark";
		public static string QuaterexDescriptionToken = "~QUATEREXDescription";
		public static string QuaterexPackagingUnitToken = "~QUATEREXPackagingUnit";
		public static string QuaterexArticleDesignationToken = "~QUATEREXArticleDesignation";
		public static string QuaterexOtherToken = "~QUATEREXOther";
		public static string QuaterexUnitToken = "~QUATEREXUnit";
		public static string QuaterexIdentCode1Token = "~QUATEREXIdentCode1";
		public static string QuaterexIdentCode2Token = "~QUATEREXIdentCode2";
		/// <summary>
		/// This value does not start with ~QUATEREX, so a match on that prefix will not find it.
		/// </summary>
		public static string QuaterexStrokeToken = "~DKIxStroke";
		public static string ColumnHeaderFindTargetToken = "~ColumnHeaderFindTarget";
		/// <summary>
		/// The value reads NumberOfItems, not ItemCount; it is the value that gets matched.
		/// </summary>
		public static string ColumnHeaderItemCountToken = "~ColumnHeaderNumberOfItems";
		public static string ColumnHeaderItemPosToken = "~ColumnHeaderItemPos";
		public static string QuaterexListPriceUnitEurToken = "~QUATEREXListPriceUnitEUR";
		public static string QuaterexCableTypeToken = "~QUATEREXCableType";
		public static string QuaterexCableCrossSectionToken = "~QUATEREXCableCrossSection";
		public static string QuaterexCableLengthToken = "~QUATEREXCableLength";
		public static string ObjectIdToken = "~ObjectID";
		/// <summary>
		/// Each suffix form is its base token with a leading dot, so the two must be changed
		/// together.
		/// </summary>
		public static string ObjectIdSuffixToken = ".~ObjectID";
		public static string ObjectsToBePlacedToken = "~ObjectsToBePlaced";
		public static string RefLocationToken = "~RefLocation";
		public static string RefLocationSuffixToken = ".~RefLocation";
		public static string RefDescriptionToken = "~RefDescription";
		public static string RefDescriptionSuffixToken = ".~RefDescription";
		public static string TerminalDesignationToken = "~TerminalDesignation";
		public static string TerminalDesignationSuffixToken = ".~TerminalDesignation";
		public static string TerminalStripDesignationToken = "~TerminalStripDesignation";
		public static string TerminalStripDesignationSuffixToken = ".~TerminalStripDesignation";
		public static string CableBundleDesignationToken = "~CableBundleDesignation";
		public static string CableBundleDesignationSuffixToken = ".~CableBundleDesignation";
		public static string PotentialDesignationToken = "~PotentialDesignation";
		public static string PotentialDesignationSuffixToken = ".~PotentialDesignation";
		public static string PotentialTargetToken = "~PotentialTarget";
		public static string PotentialTargetSuffixToken = ".~PotentialTarget";
		public static string SupplierName = "SupplierName";
		/// <summary>
		/// Each bracketed group pairs literal separator text with a two-letter %..% macro.
		/// </summary>
		public static string PartLabelFormat = "[%IN%-][%CT%][%CM%][:%CN%]";
		public static string LocationLabelFormat = "[=%IN%][+%LC%][-%CM%][:%CN%]"; 
		public static string CommentFormat = "[%CM%]";
		/// <summary>
		/// All feature flags start off until something sets them.
		/// </summary>
		public static bool LegacyModeEnabled = false;
		public static bool ExtendedFormatEnabled = false;
		public static bool AdditionalOptionEnabled = false;
		public static bool AutoBackupEnabled = false;
		public static string PageRefFormat = "[/%PN%][.%CL%]";
		/// <summary>
		/// State names are compared as plain strings, so spelling and case must match where they
		/// are read.
		/// </summary>
		public static string StateChangeover = "changeover";
		public static string StateReady = "ready";
		public static string StateBusy = "busy";
		/// <summary>
		/// %PageFileDate is a prefix of %PageFileDateTime, and %PageFile of several others, so a
		/// plain substring replace must substitute the longer macros first or stray text is left
		/// behind.
		/// </summary>
		public static string PageNumberToken = "%PageNumber";	// macro for page number
		public static string PageDescriptionToken = "%PageDescription";
			// macro for page description
		public static string PageCircuitToken = "%PageCircuit";
			// macro for page circuit
		public static string PageLocationToken = "%PageLocation";
			// macro for page location
		public static string PageInstallationToken = "%PageInstallation";
			// macro for page installation
		public static string PageFileDateTimeToken = "%PageFileDateTime";
			// macro for page file date-time stamp
		public static string PageFileNameToken = "%PageFileName";
			// macro for page file name
		public static string PageFullFilePathToken = "%PageFullFilePath";
			// macro for page full file path
		public static string PageFileDateToken = "%PageFileDate";
			// macro for page file date
		public static string PageFileTimeToken = "%PageFileTime";
			// macro for page file time
	}
}
