/*
 * Holds the element and attribute names of an XML diagram and symbol file format. Loads such files
 * as plain XML, as gzip, or as gzip that follows a magic header and is decrypted with a key
 * derived from a password. Also writes typed values as XML attributes. For loading, _f1e65_ first
 * asks _f1e5f_ for the whole decompressed document as bytes and wraps it with _f1e64_; if that
 * fails, it opens a streaming XmlReader over the file itself. The result is kept in the shared
 * input field. The writing helpers all act on the shared output writer, which must already sit
 * inside an open start element.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Security.Cryptography;

namespace GalriVia
{
	public partial class _cf4_
	{
		#region Constants

		// XML identifiers and tags descriptions
		//
		// Do NOT use anything other than ASCII characters (0-127) since they are
		// stored as BYTE arrays in the diagram and local ids and not as STRINGS
		//
		// The XML names _MUST_ start with a letter (e.g. 'A' or 'b')
		//
		// name first letter may be followed by LETTERS, DIGITS, HYPHENS, and UNDERSCORES

		internal const string _f1ccb_        = "prog-strings";
		/// <summary>
		/// Names of the string collections. Like every constant below, they are ASCII-only, because
		/// they are stored as byte arrays.
		/// </summary>
		internal const string _f1ccc_        = "quaterex-lang-strings";
		internal const string _f1ccd_        = "sym-strings";
		internal const string _f1cce_        = "lang-ids";

		/// <summary>
		/// _f1e67_ writes exactly these two literals for boolean attributes, so a reader must
		/// compare against the same strings.
		/// </summary>
		internal const string _f1ccf_       = "true";
		internal const string _f1cd0_      = "false";


		// line style designations
		internal const string _f1cd1_     = "solid";
		/// <summary>
		/// _f1e6d_ maps the four LineStyle values, in the order STY_STDLINE, STY_DOT, STY_DASH,
		/// STY_DASHDOT, to the four strings starting with "solid" on the line above.
		/// </summary>
		internal const string _f1cd2_      = "dot";
		internal const string _f1cd3_      = "dash";
		internal const string _f1cd4_  = "dashdot";

		// text styles
		internal const string _f1cd5_    = "regular";
		internal const string _f1cd6_       = "bold";
		internal const string _f1cd7_     = "italic";
		internal const string _f1cd8_      = "strikeout";
		internal const string _f1cd9_  = "underline";

		// text alignment
		internal const string _f1cda_     = "anchor";
		internal const string _f1cdb_   = "position";
		internal const string _f1cdc_       = "left";
		internal const string _f1cdd_     = "center";
		internal const string _f1cde_      = "right";
		internal const string _f1cdf_        = "top";
		internal const string _f1ce0_   = "baseline";
		internal const string _f1ce1_     = "bottom";

		// properties - technologies
		internal const string _f1ce2_  = "pneumatic";
		internal const string _f1ce3_  = "hydraulic";
		internal const string _f1ce4_    = "fluidic";
		internal const string _f1ce5_   = "electric";
		internal const string _f1ce6_ = "electric-label";
		internal const string _f1ce7_ = "prop-electric-label";
		internal const string _f1ce8_    = "digital";
		internal const string _f1ce9_ = "mechanical";
		internal const string _f1cea_ = "mechanical-label";
		internal const string _f1ceb_  = "user-defined";

		// property - component designation format
		internal const string _f1cec_  = "designation-format-strings";
		internal const string _f1ced_ = "cross-reference";
		internal const string _f1cee_    = "format-string";

		/// <summary>
		/// _f1e6f_ writes these three values for a _c5f_._f1196_ flag. All becomes "all", zero
		/// becomes "none", and any other combination becomes "individual".
		/// </summary>
		internal const string _f1cef_                         = "none"; 
		internal const string _f1cf0_              = "individual"; 
		internal const string _f1cf1_              = "all";

		// connector styles
		internal const string _f1cf2_       = "arrow1";
		internal const string _f1cf3_       = "arrow2";
		internal const string _f1cf4_       = "arrow3";

		internal const string _f1cf5_      = "ortho0";
		internal const string _f1cf6_      = "ortho1";
		internal const string _f1cf7_      = "ortho2";

		internal const string _f1cf8_       = "line";
		internal const string _f1cf9_      = "small";

		// pen widths (single value is alsofirstvalue, used as default)
		internal const string _f1cfa_         = "x1";
		internal const string _f1cfb_         = "y1";
		internal const string _f1cfc_         = "x2";
		internal const string _f1cfd_         = "y2";

		// QUATEREX-XML shape tags
		internal const string _f1cfe_    = "pen-width";
		internal const string _f1cff_         = "color";
		internal const string _f1d00_    = "grid-color";
		internal const string _f1d01_         = "style";
		internal const string _f1d02_ = "start-cap";
		internal const string _f1d03_   = "end-cap";

		internal const string _f1d04_          = "rect";       // width, height, color, fill-color, width
		internal const string _f1d05_         = "width";
		internal const string _f1d06_        = "height";
		internal const string _f1d07_    = "fill-color";
		internal const string _f1d08_   = "color-depth";
		internal const string _f1d09_ = "header-fill-color";  // instead of "fill-color"

		internal const string _f1d0a_        = "circle";    // cx, cy, r

		internal const string _f1d0b_        = "marker";    // cx, cy, r

		internal const string _f1d0c_            = "cx";
		internal const string _f1d0d_            = "cy";
		internal const string _f1d0e_             = "r";

		internal const string _f1d0f_           = "arc";    // start, end values, all attributes of circle
		internal const string _f1d10_         = "start";
		internal const string _f1d11_           = "end";

		internal const string _f1d12_       = "ellipse";    // cx, cy, rx, ry, rot
		internal const string _f1d13_            = "rx";
		internal const string _f1d14_            = "ry";
		internal const string _f1d15_      = "rotation";

		internal const string _f1d16_    = "ellipse-arc";    // start, end values, all attributes of ellipse
		internal const string _f1d17_        = "polyline"; // points

		/// <summary>
		/// The numbers are separated by single spaces, which is the same layout _f1e69_ produces
		/// for a double array.
		/// </summary>
		internal const string _f1d18_        = "points"; // value = "x1 y1 x2 y2 x3 y3 ..."

		internal const string _f1d19_          = "text"; // font, color, halign, valign, stretch, string content
		internal const string _f1d1a_       = "text-id";
		internal const string _f1d1b_          = "font";
		internal const string _f1d1c_         = "Arial"; // default
		internal const string _f1d1d_        = "halign";
		internal const string _f1d1e_        = "valign";
		internal const string _f1d1f_       = "stretch";  // value: fit or aspect, multiplication factor (x and y default are 1)

		internal const string _f1d20_     = "connector"; // e1, e2, indices for external terminal and pipe

		internal const string _f1d21_     = "component"; // connector, ref1, ref2, ref2, x1, y1, x2, y2, x3, y3, config

		internal const string _f1d22_      = "quantity"; // quantity, procurement-number, displayname, richtext
		internal const string _f1d23_   = "dialog-column"; // label, value (supplied in parent element)

		internal const string _f1d24_        = "text-box"; //  value (supplied in parent element)

		internal const string _f1d25_           = "group"; // number (index), label, shapes, modifier, scale, refs
		internal const string _f1d26_           = "macro"; // number (optional, only when directly under config), shapes, scale, extref
		internal const string _f1d27_            = "type";
		internal const string _f1d28_            = "vars";

		internal const string _f1d29_ = "symbol-specification"; // contains unplaced-symbols, annotations

		internal const string _f1d2a_ = "unplaced-symbols-map"; // contains a list of img defaults to be mapped

		internal const string _f1d2b_   = "required-symbol"; // image default label. attributes: designation, number

		internal const string _f1d2c_   = "contact-image-map"; // contains a list of contacts symbols to be mapped
		internal const string _f1d2d_               = "contact"; // attribute: key = 0,1,..N (0 if only one contact symbol exists), childnode: contact-symbol
		internal const string _f1d2e_       = "contact-symbol"; // default ref value of symbol

		internal const string _f1d2f_                 = "pin1";
		internal const string _f1d30_                 = "pin2";
		internal const string _f1d31_                 = "pin3";

		internal const string _f1d32_       = "level";
		internal const string _f1d33_           = "process-id";
		internal const string _f1d34_      = "preview-images";

		internal const string _f1d35_              = "label"; // image default label...
		internal const string _f1d36_            = "default"; // ... can be the same as image number
		internal const string _f1d37_              = "ref-x";
		internal const string _f1d38_              = "ref-y";
		internal const string _f1d39_            = "scale-x";
		internal const string _f1d3a_            = "scale-y";
		internal const string _f1d3b_           = "offset-x";
		internal const string _f1d3c_           = "offset-y";
		internal const string _f1d3d_      = "symbol-layer"; // number, img default(label, default), ref-x, ref-y, scale-x, scale-y, offset-z, offset-y, ref to symbol-ref

		internal const string _f1d3e_   = "symbol-graphics";
		internal const string _f1d3f_         = "symbol-ref";
		internal const string _f1d40_           = "line-ref";

		internal const string _f1d41_          = "link-refs";

		internal const string _f1d42_  = "circuit-objects";
		internal const string _f1d43_   = "global-objects";
		internal const string _f1d44_         = "evvivan";

		internal const string _f1d45_        = "evvivan2";
		internal const string _f1d46_           = "creator";
		internal const string _f1d47_           = "version";
		internal const string _f1d48_        = "db-version";
		internal const string _f1d49_           = "file-id";
		internal const string _f1d4a_           = "section";
		internal const string _f1d4b_            = "symbol";
		internal const string _f1d4c_               = "img";
		internal const string _f1d4d_               = "src";
		internal const string _f1d4e_              = "dest";
		internal const string _f1d4f_      = "symbol-index";
		internal const string _f1d50_       = "layer-index";
		internal const string _f1d51_ = "single-symbol-index";
		internal const string _f1d52_     = "symbol-kit-index";
		internal const string _f1d53_ = "layer-configuration-index";
		internal const string _f1d54_ = "export-configuration-index";
		internal const string _f1d55_             = "layers";
		internal const string _f1d56_      = "single-symbols";
		internal const string _f1d57_        = "symbol-kits";

		internal const string _f1d58_           = "keywords";
		internal const string _f1d59_               = "link";
		internal const string _f1d5a_              = "cable";
		internal const string _f1d5b_             = "db-src";
		internal const string _f1d5c_      = "parent-object";
		internal const string _f1d5d_         = "parent-ref";
		internal const string _f1d5e_     = "primary-object";
		internal const string _f1d5f_        = "primary-ref";

		/// <summary>
		/// Private read-only alias that returns the "clipboard-data" name on the next line.
		/// </summary>
		private string _f1d60_ { get { return _f1d61_; } }
		internal const string _f1d61_   = "clipboard-data";
		internal const string _f1d62_           = "ident";
		internal const string _f1d63_     = "internal-ID";
		internal const string _f1d64_      = "user-ident";
		internal const string _f1d65_      = "object-ref";

		internal const string _f1d66_     = "display-ref";
		internal const string _f1d67_         = "con-ref";
		internal const string _f1d68_         = "connect";
		internal const string _f1d69_            = "con1";
		internal const string _f1d6a_            = "con2";

		internal const string _f1d6b_    = "library-classes";
		internal const string _f1d6c_           = "class";
		internal const string _f1d6d_         = "mo-name";
		internal const string _f1d6e_       = "parameter";
		internal const string _f1d6f_           = "const";
		internal const string _f1d70_       = "attribute";
		internal const string _f1d71_      = "attributes";
		internal const string _f1d72_           = "value";
		internal const string _f1d73_       = "value-ref";

		internal const string _f1d74_       = "direction";

		internal const string _f1d75_             = "min";
		internal const string _f1d76_             = "max";
		internal const string _f1d77_       = "max-lines";

		internal const string _f1d78_           = "state";
		internal const string _f1d79_          = "output";
		internal const string _f1d7a_        = "discrete";
		internal const string _f1d7b_           = "alias";

		internal const string _f1d7c_            = "name";
		internal const string _f1d7d_          = "domain";

		internal const string _f1d7e_     = "output-type";
		internal const string _f1d7f_  = "compat-outputs";

		internal const string _f1d80_        = "quaterex-data";
		internal const string _f1d81_       = "user-data";

		// components and links
		internal const string _f1d82_       = "part-number";
		internal const string _f1d83_     = "symbol-name";

		internal const string _f1d84_     = "designation";
		internal const string _f1d85_    = "diagram-index";
		internal const string _f1d86_  = "suppress-inherited";
		internal const string _f1d87_ = "detailed-designation";
		internal const string _f1d88_    = "installation-id";
		internal const string _f1d89_        = "circuit-id";
		internal const string _f1d8a_     = "component-id";
		internal const string _f1d8b_       = "location-id";
		internal const string _f1d8c_ = "designating-system";
		internal const string _f1d8d_           = "prefix";
		internal const string _f1d8e_          = "postfix";
		internal const string _f1d8f_ = "classification-data";
		internal const string _f1d90_  = "is-secondary-element";
		internal const string _f1d91_  = "is-contact-actuator";
		internal const string _f1d92_   = "designation-pos";

		internal const string _f1d93_         = "comp-type";
		internal const string _f1d94_       = "link-props";  // describes the type "index1+index2-index3" or "index1+index2--"

		internal const string _f1d95_  = "inherit-designation";

		internal const string _f1d96_       = "description";
		internal const string _f1d97_         = "circuits";
		internal const string _f1d98_             = "file";
		internal const string _f1d99_         = "file-ref";
		internal const string _f1d9a_            = "count";
		internal const string _f1d9b_      = "total-count";

		internal const string _f1d9c_     = "drawing-frame";
		internal const string _f1d9d_      = "page-division";
		internal const string _f1d9e_      = "col-tab-stops";
		internal const string _f1d9f_    = "col-descriptions";
		internal const string _f1da0_      = "row-tab-stops";
		internal const string _f1da1_    = "row-descriptions";
		internal const string _f1da2_         = "properties";
		internal const string _f1da3_            = "is-link";
		internal const string _f1da4_             = "is-pcs";  // is property
		internal const string _f1da5_        = "subset-id";

		// drawing page
		internal const string _f1da6_           = "frame";
		internal const string _f1da7_         = "comment";
		internal const string _f1da8_       = "read-only";

		internal const string _f1da9_         = "inherit";
		internal const string _f1daa_    = "frame-fluidic";
		internal const string _f1dab_   = "frame-electric";
		internal const string _f1dac_ = "frame-user-defined";
		internal const string _f1dad_   = "frame-free-input";

		internal const string _f1dae_   = "drawing-layers";
		internal const string _f1daf_     = "drawing-layer";
		internal const string _f1db0_      = "layer-ref";
		internal const string _f1db1_       = "editable";
		internal const string _f1db2_        = "visible";
		internal const string _f1db3_       = "selected";
		internal const string _f1db4_ = "selected-segment";
		internal const string _f1db5_  = "preserve-layer"; // import from symbol settings

		internal const string _f1db6_       = "property-set";
		internal const string _f1db7_      = "property-sets";
		internal const string _f1db8_ = "export-configuration";
		internal const string _f1db9_= "export-configurations";
		internal const string _f1dba_  = "layer-configurations";
		internal const string _f1dbb_       = "configuration";
		internal const string _f1dbc_          = "settings";

		// tables
		internal const string _f1dbd_ = "terminal-assignment-diagram";
		internal const string _f1dbe_ = "switching-elements-table";
		internal const string _f1dbf_        = "text-mapping";

		internal const string _f1dc0_        = "parts-list";
		internal const string _f1dc1_             = "table";
		internal const string _f1dc2_          = "is-table";
		internal const string _f1dc3_        = "list-hidden";

		internal const string _f1dc4_          = "func-diag";

		internal const string _f1dc5_         = "dimension";
		internal const string _f1dc6_          = "terminal";
		internal const string _f1dc7_           = "term-ref";
		internal const string _f1dc8_     = "term-strip-ref";

		internal const string _f1dc9_     = "terminal-data";
		internal const string _f1dca_     = "terminal-strip";
		internal const string _f1dcb_= "terminal-strip-data";
		internal const string _f1dcc_      = "cable-bundle";
		internal const string _f1dcd_ = "cable-bundle-data";
		internal const string _f1dce_        = "cable-ref";
		internal const string _f1dcf_         = "cable-data";

		internal const string _f1dd0_         = "cable-map";
		internal const string _f1dd1_        = "cable-list";

		internal const string _f1dd2_               = "wire";
		internal const string _f1dd3_              = "wires";
		internal const string _f1dd4_           = "wire-ref";
		internal const string _f1dd5_          = "wire-data";

		internal const string _f1dd6_               = "mode";
		internal const string _f1dd7_       = "list-all";
		internal const string _f1dd8_  = "list-selected";
		internal const string _f1dd9_ = "list-designation";

		internal const string _f1dda_        = "terminator";
		internal const string _f1ddb_        = "blind-plug";
		internal const string _f1ddc_            = "exhaust";
		internal const string _f1ddd_           = "silencer";

		internal const string _f1dde_    = "display-options";
		internal const string _f1ddf_      = "default-view";
		internal const string _f1de0_    = "event-handlers";
		internal const string _f1de1_              = "event";
		internal const string _f1de2_   = "left-mouse-click";
		internal const string _f1de3_ = "left-mouse-dbl-click";
		internal const string _f1de4_  = "right-mouse-click";
		internal const string _f1de5_ = "right-mouse-dbl-click";
		internal const string _f1de6_        = "mouse-over";
		internal const string _f1de7_        = "goto-object";
		internal const string _f1de8_          = "goto-page";
		internal const string _f1de9_  = "object-properties";
		internal const string _f1dea_    = "page-properties";
		internal const string _f1deb_  = "display-tool-tip";
		internal const string _f1dec_  = "display-switching-elements";
		internal const string _f1ded_ = "display-connector-descriptions";

		internal const string _f1dee_           = "page-ref";
		internal const string _f1def_        = "page-number";
		internal const string _f1df0_              = "action";

		internal const string _f1df1_      = "diagram-data";
		internal const string _f1df2_       = "binary-data";
		internal const string _f1df3_        = "binary-ref";
		internal const string _f1df4_            = "binary";
		internal const string _f1df5_               = "bin";
		internal const string _f1df6_              = "size";
		internal const string _f1df7_            = "base64";
		internal const string _f1df8_            = "binhex";

		// drawing page attributes
		internal const string _f1df9_           = "drawing-size";
		internal const string _f1dfa_              = "unit";
		internal const string _f1dfb_         = "landscape";
		internal const string _f1dfc_           = "auto-size";
		internal const string _f1dfd_          = "auto-wrap";

		internal const string _f1dfe_         = "list-price";
		internal const string _f1dff_              = "item";
		internal const string _f1e00_       = "packing-unit";

		internal const string _f1e01_              = "xdki";
		internal const string _f1e02_          = "language"; // user language selection for exports
		internal const string _f1e03_   = "custom-language"; // user defined language strings file
		internal const string _f1e04_   = "translation-table";
		internal const string _f1e05_             = "x-price";
		internal const string _f1e06_               = "x-min";
		internal const string _f1e07_               = "x-max";
		internal const string _f1e08_              = "x-step";
		internal const string _f1e09_              = "x-name";
		internal const string _f1e0a_              = "x-unit";

		internal const string _f1e0b_        = "z-location";
		/// <summary>
		/// _f1e70_ writes "foreground", "background" and "symbols" as the z-location value for the
		/// matching _f15ba_ members.
		/// </summary>
		internal const string _f1e0c_    = "foreground";
		internal const string _f1e0d_    = "background";
		internal const string _f1e0e_           = "symbols";
		internal const string _f1e0f_  = "accumulated-list";
		internal const string _f1e10_         = "sort-mode";
		internal const string _f1e11_              = "number";

		internal const string _f1e12_  = "reference-label";

		// locations
		internal const string _f1e13_ = "display-back-ref";
		internal const string _f1e14_ = "display-ref-location";
		internal const string _f1e15_ = "sorted-column";
		internal const string _f1e16_         = "sort-order";
		internal const string _f1e17_       = "descending";

		internal const string _f1e18_          = "pic-name";

		// page divider
		internal const string _f1e19_      = "page-header";

		internal const string _f1e1a_        = "line-space";
		internal const string _f1e1b_        = "cell-space";
		internal const string _f1e1c_      = "repeat-header";
		internal const string _f1e1d_       = "basic-length";

		internal const string _f1e1e_   = "basic-unit-scale";
		internal const string _f1e1f_                 = "M";  // tag of enumeration STSCMD::TBasicUnitScale = mm (M), in, pixel

		internal const string _f1e20_  = "maintain-aspect";
		internal const string _f1e21_        = "manual-aspect"; // determines the width
		internal const string _f1e22_  = "manual-aspect-w2h"; // determines the height

		// set in export settings
		internal const string _f1e23_     = "scale-percent"; 
		internal const string _f1e24_      = "scale-pixel";
		internal const string _f1e25_          = "scale-mm";

		internal const string _f1e26_     = "strain-line-caps";
		internal const string _f1e27_            = "strain-text";
		internal const string _f1e28_      = "round-line-ends";

		internal const string _f1e29_ = "override-text-settings";
		internal const string _f1e2a_ = "override-line-settings";
		internal const string _f1e2b_  = "short-connector-pins";

		// export settings
		internal const string _f1e2c_      = "transparent-bg";
		internal const string _f1e2d_            = "pixel-w";
		internal const string _f1e2e_            = "pixel-h";
		internal const string _f1e2f_               = "mm-w";
		internal const string _f1e30_               = "mm-h";
		internal const string _f1e31_        = "resolution";

		internal const string _f1e32_   = "export-formats";
		internal const string _f1e33_    = "export_con_d";
		internal const string _f1e34_    = "export_con_e";
		internal const string _f1e35_    = "export_con_p";
		internal const string _f1e36_    = "export_con_h";
		internal const string _f1e37_    = "export_con_m";
		internal const string _f1e38_    = "export_con_el";
		internal const string _f1e39_ = "smart-text-placement";

		// link
		internal const string _f1e3a_         = "int-target";
		internal const string _f1e3b_         = "ext-target";
		internal const string _f1e3c_              = "target";
		internal const string _f1e3d_            = "comp-ref";

		internal const string _f1e3e_ = "reverse-orientation";
		internal const string _f1e3f_ = "display-direction";
		internal const string _f1e40_           = "length";
		internal const string _f1e41_    = "cross-section";
		internal const string _f1e42_          = "is-wiring";

		internal const string _f1e43_      = "EvviVanXML";


		#endregion Constants

		#region External protperties

		/// <summary>
		/// Public option flags follow. Callers set them before a load or save, and the members
		/// shown here only store them.
		/// </summary>
		public bool _f1e45_;	// saves symbol layers from clipboard file
		public bool _f1e46_; // flag for inhibition of symbol content decryption, used to check encryption status by test loading in various ways

		public string _f1e47_ = null; // optional name of symbol preview image file for symbol available only wibinhex symbol as clipboard data
		public string _f1e48_ = null; // optional contacr preview image file (optionally defined in new library component header data

		public bool _f1e49_ = false; // true if component properties must be preserved (API used to import components for symbol editing)

		public bool encrypt;
		/// <summary>
		/// Password used by _f1e65_ when a file starts with the magic header. A null or empty value
		/// makes the file be read as unencrypted gzip even when the header is present.
		/// </summary>
		public string password;
		public bool _f1e4a_ = false; // true = load components locally into circuit context
		public bool _f1e4b_ = false;  // true = add terminators to connectors without connection


		public AskForPasswordDelegate _f1e4c_ = null; // optional function called on non-matching password to open file

		#endregion External protperties

		#region Internal variables
		/// <summary>
		/// Shared by every output primitive in the region below. Each of those primitives writes
		/// one attribute, so the writer must be positioned inside an element start tag when they
		/// are called.
		/// </summary>
		private XmlWriter output;       // saves XML file
		/// <summary>
		/// Set by _f1e64_ and _f1e65_. Callers find out whether a reader was created from the
		/// boolean those methods return.
		/// </summary>
		private XmlReader input;        // reads XML file
		private _cba_ _f4fd_;
		/// <summary>
		/// The getter always returns true and the setter discards the assigned value.
		/// </summary>
		bool _f1e44_ { get { return true; } set { } } // simulates constant true

		/// <summary>
		/// Initialized from the shared _c81_._f1487_ value when the instance is created.
		/// </summary>
		double _f1487_ = _c81_._f1487_; // stored as inches

		private List<FTComponent._c8e_._c90_._s20_> _f1e4d_ = new List<FTComponent._c8e_._c90_._s20_>();

		#endregion Internal variables

		#region Constructors
		/// <summary>
		/// A null argument is replaced by a new _cba_ instance, so _f4fd_ is never null after
		/// construction.
		/// </summary>
		public _cf4_(_cba_ kb)
		{
			_f4fd_ = kb;
			if (_f4fd_ == null) _f4fd_ = new _cba_();
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Compares the next bytes of the stream with the magic sequence _c81_._f1489_. On a match
		/// the stream is left just past the header, so a decryptor created next starts at the first
		/// encrypted byte. On a mismatch or a short read the position is restored to where it was.
		/// Any exception returns false.
		/// </summary>
		private static bool _f1e4e_(System.IO.FileStream inputFile)
		{
			try
			{
				long save_position = inputFile.Position;
				byte[] magic = _c81_._f1489_;
				byte[] buffer = new byte[magic.Length];

				// A short read, for example from a file smaller than the header, counts as no
				// match without comparing any bytes.
				bool match = inputFile.Read(buffer, 0, magic.Length) == magic.Length;
				if (match)
				{
					for (int n = 0; n < magic.Length; n++)
						if (magic[n] != buffer[n])
						{
							match = false;
							break;
						}
				}
				if (!match) inputFile.Position = save_position;

				return match;
			}
			catch { }
			return false;
		}
				
		/// <summary>
		/// Opens the file read-only, shared for reading, and reports whether it begins with the
		/// magic header. Open errors return false.
		/// </summary>
		public bool _f1e52_(string file_name)
		{
			try
			{
				using (FileStream inputFile = new System.IO.FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					return _f1e4e_(inputFile);
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Checks a password by decrypting the entire file. It returns false when the header is
		/// missing or when any exception occurs while opening, setting up the decryptor, or
		/// reading. It returns true once the decrypted stream has been read to its end.
		/// </summary>
		public bool _f1e53_(string file_name, string password)
		{
			try
			{
				using (FileStream inputFile = new System.IO.FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read, (int)1e6))
				{
					if (_f1e4e_(inputFile))
						using (_cf6_ cs = _f118c_(inputFile, password))
						{
							byte[] b = new byte[(int)1e6];
							// The content is read and thrown away in 1,000,000-byte chunks. Only
							// the end of the stream has to be reached, so that every block passes
							// through the decryptor.
							do { } while (cs._fedb_.Read(b, 0, b.Length) > 0);
							return true;
						}
				}
			}
			catch { }
			return false;
		}

		//Helper function to create a Rijndael key and IV derived from the password
		private static RijndaelManaged _f118a_(string password)
		{
			// Both the key and the IV are derived from the password. A given password therefore
			// gives the same key and IV on each call, and decryption depends on this to reproduce
			// the values used when the data was encrypted.
			RijndaelManaged key = new RijndaelManaged();

			byte[] salt = { 0, 0, 0, 0, 0, 0, 0, 0 };
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt);

			//Set the key and IV size based on the algorithm we're using
			key.Key = pdb.GetBytes(256 / 8); // Aes256
			// Successive GetBytes calls on the same PasswordDeriveBytes continue the derived byte
			// sequence. The 16 IV bytes therefore follow the 32 key bytes, and swapping these two
			// lines would change both values.
			key.IV = pdb.GetBytes(128 / 8);

			return key;
		}

		//_f118c_ takes in a stream, provides the CryptoStream management,
		//and provides a stream object for reading decrypted contents
		private static _cf6_ _f118c_(Stream inputStream, string password)
		{
			// Wraps the stream in a _cf6_ built from a decryptor. The stream should already be
			// positioned past the magic header, as _f1e4e_ leaves it. The caller owns the returned
			// object and reads the plaintext through its _fedb_ member.
			RijndaelManaged key = _f118a_(password);

			// https://msdn.microsoft.com/de-DE/library/system.security.cryptography.cryptostream.isasyncresult.aspx
			// http://www.codeproject.com/Articles/14868/Encryption-and-Decryption-of-Streams-in-C

			//Create a decryptor using the Key/IV
			ICryptoTransform decryptor = key.CreateDecryptor(key.Key, key.IV);

			//Create our CryptoStream
			_cf6_ crStream = new _cf6_(inputStream, decryptor, CryptoStreamMode.Read, key);

			//return the CrpytoStream to enable streaming/buff, etc
			return crStream;
		}


		/// <summary>
		/// Returns the whole decompressed, and if needed decrypted, file content as one byte array,
		/// or null on any failure. A file whose first line starts with "&lt;?xml" is returned as it
		/// is. Any other file is treated as gzip, optionally preceded by the magic header and
		/// encrypted. _f1e65_ calls this first and falls back to streaming when it gets null.
		/// </summary>
		public static byte[] _f1e5f_(string filename, string password)
		{
			FileStream file = null;
			try
			{
				// Returns null unless the value returned by _cd6_._f1b45_() is at least
				// 1000000000, or the file name ends with "img.db" in any letter case.
				if (_cd6_._f1b45_() < 1000000000 && !filename.ToLower().EndsWith("img.db")) return null; // allow cached graphics only

				if (filename != null && File.Exists(filename))
				{
					string line = string.Empty;

					// The first line only decides between plain XML and gzip. For a gzip file it
					// is binary noise that will not start with "<?xml". An empty file makes
					// ReadLine return null, and the exception from StartsWith ends in the outer
					// catch, so null is returned.
					using (StreamReader sr = new StreamReader(filename))
					{
						line = sr.ReadLine();
					}

					using (file = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, (int)1e6))
					{
						if (file != null && file.CanRead)
						{
							if (line.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
							{
								// handle XML file

								int nread = 0;
								// The XML branch reads the whole file with a single Read call. A
								// partial read makes the method return null instead of a truncated
								// document.
								byte[] buffer = new byte[file.Length];

								try { nread = file.Read(buffer, 0, buffer.Length); }
								catch { nread = 0; }

								if (nread == buffer.Length)
									return buffer;

							}
							else
							{
								// handle GZIP file
								//
								long total = 0;
								List<byte[]> buffers = new List<byte[]>();
								byte[] last_buffer = null;
								int last_bytes_read = 0;

								_cf6_ cs = null;
								GZipStream gz = null;
								MemoryStream mste = null;

								try
								{
									const int default_gz_buffer_size = 1000000;

									long bufsize = file.Length;

									// When a password is given and _f1e4e_ finds the header, the
									// file position is already past it and the gzip data is read
									// through the decryptor. Otherwise _f1e4e_ has restored the
									// position and the file is decompressed directly from its
									// start.
									if (password != null && password.Length > 0 && _f1e4e_(file))
									{
										cs = _f118c_(file, password);
										gz = new System.IO.Compression.GZipStream(cs._fedb_, CompressionMode.Decompress);
									}
									else
										gz = new System.IO.Compression.GZipStream(file, CompressionMode.Decompress);

									// Each chunk is at least 1,000,000 bytes, or the compressed
									// file length if that is larger. For example, a 300,000-byte
									// file still uses 1,000,000-byte chunks.
									if (bufsize < default_gz_buffer_size) bufsize = default_gz_buffer_size;

									byte[] buffer;
									int bytes_read;

									do
									{
										buffer = new byte[bufsize];

										bytes_read = 0;
										int chunk;
										// GZipStream may return fewer bytes than requested, so
										// this inner loop keeps reading until the chunk is full or
										// Read returns 0 at the end of the data.
										while (bytes_read < buffer.Length && (chunk = gz.Read(buffer, bytes_read, buffer.Length - bytes_read)) > 0)
											bytes_read += chunk;

										if (bytes_read > 0)
										{
											total += bytes_read;
											buffers.Add(buffer);

											last_bytes_read = bytes_read;
											last_buffer = buffer;
										}
									}
									while (bytes_read >= buffer.Length);
								}
								catch
								{
									// Any read or decompression error sets the total to zero, so
									// the method returns null and _f1e65_ can try the streaming
									// route.
									total = 0; // expand failed, maybe XML
								}

								if (mste != null)
								{
									mste.Close();
									mste.Dispose();
								}
								// The gzip stream is closed before the decrypting stream it reads
								// from. The file itself is closed by the enclosing using block.
								if (gz != null)
								{
									gz.Close();
									gz.Dispose();
								}
								if (cs != null)
								{
									cs.Close();
									cs.Dispose();
								}

								if (total > 0)
								{
									try
									{
										// combine buffers

										byte[] bytes = new byte[total];
										int offset = 0;

										// Full chunks are copied whole. Only the final chunk is
										// limited to last_bytes_read. With the 2,500,000-byte
										// example, chunks land at offsets 0 and 1,000,000, and the
										// last 500,000 bytes land at 2,000,000, filling the total
										// exactly.
										foreach (byte[] buffer in buffers)
											if (buffer != last_buffer)
											{
												System.Buffer.BlockCopy(buffer, 0, bytes, offset, buffer.Length);
												offset += buffer.Length;
											}
											else
												System.Buffer.BlockCopy(buffer, 0, bytes, offset, last_bytes_read);

										return bytes;
									}
									catch { }
								}
							}
						}
					}
				}
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Creates an XmlReader over the stream and stores it in input. Because of CloseInput,
		/// disposing that reader also closes the stream. The return value reports whether input is
		/// non-null.
		/// </summary>
		public bool _f1e64_(MemoryStream _f3fc_)
		{
			if (_f3fc_ != null)
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.CloseInput = true;
				try
				{
					if (_f3fc_ != null)
						input = XmlReader.Create(_f3fc_, settings);
				}
				catch { }

				return input != null;
			}
			return false;
		}

		public bool _f1e64_(byte[] all) // alternative load XML from octet stream
		{
			if (all != null)
			{
				// The array is wrapped in a read-only MemoryStream without being copied, and then
				// handed to the stream overload.
				MemoryStream ms = new MemoryStream(all, 0, all.Length, false); // false = non-writable stream
				return _f1e64_(ms);
			}

			return false;
		}

		/// <summary>
		/// Opens filename for reading into input. It first tries the fully buffered path through
		/// _f1e5f_ with the password field. If that returns null, it streams instead: plain XML
		/// goes through XmlReader.Create on the file name, and anything else goes through gzip,
		/// decrypted first when a password is set and the header matches. Exceptions are caught,
		/// and success is judged only by input being non-null.
		/// </summary>
		private bool _f1e65_(string filename)
		{
			// Resetting input first means a stale reader from an earlier load is never mistaken
			// for success.
			input = null;
			if (filename != null && File.Exists(filename))
			{
				try
				{
					byte[] buffer = _f1e5f_(filename, password);

					if (buffer != null && _f1e64_(buffer)) return true; // success

					string line = string.Empty;

					using (StreamReader sr = new StreamReader(filename))
					{
						line = sr.ReadLine();
					}

					// In the streaming fallback, the same first-line test as in _f1e5f_ decides
					// between reading XML directly and decompressing.
					if (line.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
						input = XmlReader.Create(filename);
					else
					{
						_cf6_ cs = null;
						GZipStream gz = null;
						FileStream inputFile = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);

						if (password != null && password.Length > 0 && _f1e4e_(inputFile))
						{
							cs = _f118c_(inputFile, password);
							gz = new System.IO.Compression.GZipStream(cs._fedb_, CompressionMode.Decompress);
						}
						else
							gz = new System.IO.Compression.GZipStream(inputFile, CompressionMode.Decompress);

						XmlReaderSettings settings = new XmlReaderSettings();
						// CloseInput makes disposing the reader also dispose the gzip stream chain
						// and, through it, the file that was opened here.
						settings.CloseInput = true;
						try
						{
							input = XmlReader.Create(gz, settings);
						}
						catch
						{
							// Only when the reader cannot be created is the file closed here. On
							// success the reader owns it.
							inputFile.Close();
						}
					}
				}
				catch { }
			}

			return input != null;
		}

		#region Output primitves

		/// <summary>
		/// Writes a double attribute through XmlWriter.WriteValue, which formats the number
		/// independently of the current culture. Like every primitive in this region, it returns
		/// false if the writer throws, which happens for example when no start element is open.
		/// </summary>
		private bool _f1e66_(string internal_name, double value)
		{
			try
			{
				output.WriteStartAttribute(internal_name);
				output.WriteValue(value);
				output.WriteEndAttribute();
			}
			catch
			{
				return false;
			}
			return true;

		}

		/// <summary>
		/// Booleans are written as the _f1ccf_ or _f1cd0_ literal, so the attribute reads "true" or
		/// "false".
		/// </summary>
		private bool _f1e67_(string internal_name, bool value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value ? _f1ccf_ : _f1cd0_);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The attribute name is the base name with the number appended. For example, "x" with num
		/// 2 writes attribute "x2". The value uses the general "G" format with the _f40_ format
		/// provider.
		/// </summary>
		private bool _f1e68_(string internal_name, int num, double value)
		{
			try
			{
				output.WriteAttributeString(internal_name + num.ToString(), string.Format(_f40_, "{0:G}", value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Joins the values with single spaces and trims the trailing space. For example, {10, 20,
		/// 30} gives "10 20 30". An empty array writes an empty attribute value. A null array
		/// throws before anything is written, and the method returns false.
		/// </summary>
		private bool _f1e69_(string internal_name, double[] values)
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				foreach (double x in values)
					sb.Append(string.Format(_f40_, "{0:G}", x) + " ");

				output.WriteAttributeString(internal_name, sb.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the integer in the default ToString format.
		/// </summary>
		private bool _f1e6a_(string internal_name, int value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value.ToString());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes a '#' followed by exactly eight uppercase hexadecimal digits, padded with zeros.
		/// For example, 255 gives "#000000FF", and a negative value gives its two's-complement
		/// pattern, so -65536 gives "#FFFF0000".
		/// </summary>
		private bool _f1e6b_(string internal_name, int value, int digits)
		{
			try
			{
				output.WriteAttributeString(internal_name, string.Format("#{0:X8}", value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The colour is stored as its 32-bit ARGB value, so alpha comes first. Opaque red, for
		/// example, is written as "#FFFF0000".
		/// </summary>
		private bool _f1e6c_(string internal_name, System.Drawing.Color col)
		{
			return _f1e6b_(internal_name, col.ToArgb(), 8);
		}

		/// <summary>
		/// For any LineStyle other than the four handled ones, _cd5_.Error is called and no
		/// attribute is written. The method still returns true unless an exception comes out of
		/// that call.
		/// </summary>
		private bool _f1e6d_(string internal_name, LineStyle value)
		{
			try
			{
				if (value == LineStyle.STY_STDLINE)
					output.WriteAttributeString(internal_name, _f1cd1_);
				else
					if (value == LineStyle.STY_DOT)
						output.WriteAttributeString(internal_name, _f1cd2_);
					else
						if (value == LineStyle.STY_DASH)
							output.WriteAttributeString(internal_name, _f1cd3_);
						else
							if (value == LineStyle.STY_DASHDOT)
								output.WriteAttributeString(internal_name, _f1cd4_);
							else
								_cd5_.Error("LineStyle");
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the enum member's ToString text converted to lower case.
		/// </summary>
		private bool _f1e6e_(string internal_name, FTComponent._c8e_._f15bc_ style)
		{
			try
			{
				output.WriteAttributeString(internal_name, style.ToString().ToLower());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The All test comes first, so a flag equal to All is always written as "all". Zero is
		/// written as "none", and any other value as "individual".
		/// </summary>
		private bool _f1e6f_(string internal_name, _c5f_._f1196_ flag)
		{
			try
			{
				if (flag == _c5f_._f1196_.All)
					output.WriteAttributeString(internal_name, _f1cf1_);
				else
					if (flag == 0)
						output.WriteAttributeString(internal_name, _f1cef_);
					else
						output.WriteAttributeString(internal_name, _f1cf0_);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the z-location name for the three handled _f15ba_ members. Any other value is
		/// reported through _cd5_.Error and nothing is written.
		/// </summary>
		private bool _f1e70_(string internal_name, FTComponent._c8e_._f15ba_ value)
		{
			try
			{
				if (value == FTComponent._c8e_._f15ba_.Foreground)
					output.WriteAttributeString(internal_name, _f1e0c_);
				else
					if (value == FTComponent._c8e_._f15ba_.Symbols)
						output.WriteAttributeString(internal_name, _f1e0e_);
					else
						if (value == FTComponent._c8e_._f15ba_.Background)
							output.WriteAttributeString(internal_name, _f1e0d_);
						else
							_cd5_.Error("_f15ba_");
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The text is produced by _cd4_._f1b2b_. An exception thrown there is caught the same way
		/// as a writer failure.
		/// </summary>
		private bool _f1e71_(string internal_name, _f14f9_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, _cd4_._f1b2b_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The text is produced by _cd4_._f1b2d_, with the same catch-and-return-false handling as
		/// the writer calls.
		/// </summary>
		private bool _f1e72_(string internal_name, _f14fb_ value)
		{
			try
			{
				output.WriteAttributeString(internal_name, _cd4_._f1b2d_(value));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the integers space-separated with no trailing space. For example, {1, 2, 3} gives
		/// "1 2 3".
		/// </summary>
		private bool _f1e73_(string internal_name, int[] values)
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				foreach (int item in values)
					sb.Append(item.ToString() + " ");

				output.WriteAttributeString(internal_name, sb.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes a 64-bit integer in its default ToString format.
		/// </summary>
		private bool _f1e74_(string internal_name, long value)
		{
			try
			{
				output.WriteAttributeString(internal_name, value.ToString());
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Long counterpart of _f1e73_. For example, {5, 6} gives "5 6".
		/// </summary>
		private bool _f1e75_(string internal_name, long[] values)
		{
			try
			{
				StringBuilder sb = new StringBuilder();

				foreach (long item in values)
					sb.Append(item.ToString() + " ");

				output.WriteAttributeString(internal_name, sb.ToString().TrimEnd(' '));
			}
			catch
			{
				return false;
			}
			return true;
		}
		#endregion Output primitves

		#endregion Methods
	}
}
