/*
 * Gives label tokens, format strings and option flags held in the other part of this partial class
 * a second, read-only name each, and adds a few plain default settings. Every alias is an
 * expression-bodied getter, so it reads its target member on each call and cannot be assigned
 * through. The format and flag aliases seed _c81_'s designation settings. The *Var names give
 * Globals page and title placeholders that resolve to the same tokens as the _f1ae*_ names.
 */
namespace GalriVia
{
    /// <summary>
    /// The label keys and defaults (LabelKeys.cs) under the names callers use, and the Defaults
    /// names Globals uses for its start values and placeholders.
    /// </summary>
    public static partial class _cd0_
    {
        /// <summary>
        /// Each getter forwards to its token member on every read, so if that member is changed,
        /// the next caller of the alias sees the new value.
        /// </summary>
        public static string _f1aab_ => KeyNoneToken;
        public static string _f1aac_ => KeyControlToken;
        public static string _f1aad_ => KeyShiftToken;
        public static string _f1aae_ => WordsToken;
        public static string _f1ab0_ => QuaterexSupplierToken;
        public static string _f1ab1_ => ProductsToken;
        public static string _f1ab2_ => QuaterexSymbolNameToken;
        public static string _f1ab3_ => QuaterexPartNumberToken;
        public static string _f1ab4_ => QuaterexCustomPartNumberToken;
        public static string _f1ab5_ => QuaterexTypeToken;
        public static string _f1ab8_ => QuaterexDescriptionToken;
        public static string _f1ab9_ => QuaterexPackagingUnitToken;
        public static string _f1aba_ => QuaterexArticleDesignationToken;
        public static string _f1abb_ => QuaterexOtherToken;
        public static string _f1abc_ => QuaterexUnitToken;
        public static string _f1abd_ => QuaterexIdentCode1Token;
        public static string _f1abe_ => QuaterexIdentCode2Token;
        public static string _f1abf_ => QuaterexStrokeToken;
        public static string _f1ac0_ => ColumnHeaderFindTargetToken;
        public static string _f1ac1_ => ColumnHeaderItemCountToken;
        public static string _f1ac2_ => ColumnHeaderItemPosToken;
        public static string _f1ac3_ => QuaterexListPriceUnitEurToken;
        public static string _f1ac4_ => QuaterexCableTypeToken;
        public static string _f1ac5_ => QuaterexCableCrossSectionToken;
        public static string _f1ac6_ => QuaterexCableLengthToken;
        public static string _f1ac7_ => ObjectIdToken;
        public static string _f1ac8_ => ObjectIdSuffixToken;
        public static string _f1ac9_ => ObjectsToBePlacedToken;
        public static string _f1aca_ => RefLocationToken;
        public static string _f1acb_ => RefLocationSuffixToken;
        public static string _f1acc_ => RefDescriptionToken;
        public static string _f1acd_ => RefDescriptionSuffixToken;
        public static string _f1ace_ => TerminalDesignationToken;
        public static string _f1acf_ => TerminalDesignationSuffixToken;
        public static string _f1ad0_ => TerminalStripDesignationToken;
        public static string _f1ad1_ => TerminalStripDesignationSuffixToken;
        public static string _f1ad2_ => CableBundleDesignationToken;
        public static string _f1ad4_ => PotentialDesignationToken;
        public static string _f1ad5_ => PotentialDesignationSuffixToken;
        public static string _f1ad6_ => PotentialTargetToken;
        public static string _f1ad7_ => PotentialTargetSuffixToken;
        /// <summary>
        /// These three formats and the four flags below are read once by _c81_'s static field
        /// initializers (_f9cc_, _f9cd_, _f9ce_ and _fa38_ to _fa3b_). From then on those fields
        /// hold their own reference or value, so reassigning the source later does not update them.
        /// </summary>
        public static string _f1ad8_ => PartLabelFormat;
        public static string _f1ad9_ => LocationLabelFormat;
        public static string _f1ada_ => CommentFormat;
        public static bool _f1adb_ => LegacyModeEnabled;
        public static bool _f1adc_ => ExtendedFormatEnabled;
        public static bool _f1add_ => AdditionalOptionEnabled;
        public static bool _f1ade_ => AutoBackupEnabled;
        /// <summary>
        /// Feeds _c81_._f9d1_, the page-reference format, and is read there the same single time as
        /// the formats above.
        /// </summary>
        public static string _f1adf_ => PageRefFormat;
        /// <summary>
        /// The page tokens below are also reached through the *Var names further down. Both names
        /// read the same member, so a placeholder matched under one name matches under the other.
        /// </summary>
        public static string _f1ae3_ => PageNumberToken;
        public static string _f1ae4_ => PageDescriptionToken;
        public static string _f1ae5_ => PageCircuitToken;
        public static string _f1ae6_ => PageLocationToken;
        public static string _f1ae7_ => PageInstallationToken;
        public static string _f1ae9_ => PageFileNameToken;
        public static string _f1aea_ => PageFullFilePathToken;

        /// <summary>
        /// Plain mutable fields, unlike the getters above: any code can assign them, and readers
        /// see the new value from then on. They start as Arial for both fonts, millimetres, A4
        /// paper and all four view toggles on.
        /// </summary>
        public static string StandardFont = "Arial";
        public static string SymbolFont = "Arial";
        public static string UnitName = "mm";
        public static string PaperFormat = "A4";
        public static bool ShowGrid = true;
        public static bool SnapToGrid = true;
        public static bool ShowRulers = true;
        public static bool ShowPageFrame = true;
        /// <summary>
        /// Each *Var name returns a page token, not a value of its own. PageNumberVar equals
        /// _f1ae3_, QuaterexDescriptionVar equals _f1ae4_ (the page description token),
        /// TitleInstallationVar equals _f1ae7_, and so on down to FullFilePathVar and _f1aea_.
        /// </summary>
        public static string PageNumberVar => PageNumberToken;
        public static string QuaterexDescriptionVar => PageDescriptionToken;
        public static string TitleInstallationVar => PageInstallationToken;
        public static string TitleCircuitVar => PageCircuitToken;
        public static string TitleLocationVar => PageLocationToken;
        public static string LabelFileNameVar => PageFileNameToken;
        public static string FullFilePathVar => PageFullFilePathToken;
        /// <summary>
        /// The three file date and time names forward to their own page tokens, which no
        /// underscore-named getter above forwards to.
        /// </summary>
        public static string FileDateAndTimeVar => PageFileDateTimeToken;
        public static string FileDateVar => PageFileDateToken;
        public static string FileTimeVar => PageFileTimeToken;
    }
}
