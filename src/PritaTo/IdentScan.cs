/*
 * Loads a table of variant rows, each tying a text fragment (ATT_VAL_) at a 1-based position
 * (ATT_POS_) to a symbol with X, Y and W placement values, from gzip or plain XML or from an
 * X_VARIANTS database table. It then uses the table to break an ident code into a grid of symbols.
 * decomposeIdentCode walks the string position by position through getVariants, handling number,
 * quoted-string, empty, repeat-count and LOOP entries; selectSymbols then filters candidates with
 * compiled ATT_RULE_ conditions, and arrangeSymbols places them while POSW_RULE_ rules rewrite
 * names or set markers. All scan state lives in instance fields, so a table must be loaded before
 * any scan and one instance serves one scan at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace PritaTo
{

    /// <summary>
    /// Holds the loaded variant table plus the per-scan working state, while the nested types model
    /// the rule language, the placement rules and the result grid. The decomposition methods share
    /// fields instead of passing values, so the order in which decomposeIdentCode calls them
    /// matters.
    /// </summary>
    public class IdentScan
    {
        /// <summary>
        /// Passed to Decomposition.forResourceExpression by scan; when true, cells print the bare
        /// symbol name without the 0099 prefix and the #width suffix.
        /// </summary>
        private bool m_debugMode = false;

        public Dictionary<String, Decomposition> m_referenceDecompositions;

        /// <summary>
        /// Used as a file path when a file of that name exists, and otherwise as an ODBC data
        /// source name.
        /// </summary>
        public string m_database = "ZalleviaSymbols";
        /// <summary>
        /// Maps each VARID_ to a list indexed by ATT_POS_ - 1. Each slot holds the variants for
        /// that position, sorted by sortCompare after loading, or null when no row used that
        /// position.
        /// </summary>
        private Dictionary<string, List<List<XVARIANT>>> m_xvariantsOfVarID = new Dictionary<string, List<List<XVARIANT>>>(1000);
        /// <summary>
        /// For each VARID_, the highest ATT_POS_ that has a variant with a non-empty SYM_LAYER_, or
        /// -1. decomposeIdentCode rejects a scan that stopped before that position.
        /// </summary>
        private Dictionary<string, int> m_maxPosWithLayer = new Dictionary<string,int>(1000);
        /// <summary>
        /// Every variant with ATT_POS_ 1, whatever its VARID_. The first position is matched before
        /// any VARID_ is known, because the VARID_ is taken from the variant matched there.
        /// </summary>
        private List<XVARIANT> m_initialXvariants = new List<XVARIANT>();

        /// <summary>
        /// Trace buffer, created anew by decomposeIdentCode when tracing is requested; helpers
        /// touch it only under their useDebugString flag.
        /// </summary>
        public StringBuilder m_debugString;
        /// <summary>
        /// Symbol type a variant must carry in SYM_TYPE_ to be considered by getVariants and
        /// findPos1Variants; it is set again on every decomposeIdentCode call.
        /// </summary>
        public string m_symbolType = "P";

        /// <summary>
        /// Largest SYM_POSW_ seen while loading. Multiplied by m_maxPosA it gives the grid's column
        /// count, enough for every position to occupy the widest symbol.
        /// </summary>
        private int m_maxPosW;
        /// <summary>
        /// Largest ATT_POS_ seen while loading. It sizes the per-position arrays and ends the main
        /// scan loop once m_ruleNo passes it.
        /// </summary>
        private int m_maxPosA;
        /// <summary>
        /// Smallest and largest SYM_POSY_ seen. The grid has m_maxY - m_minY + 1 rows, and Y value
        /// y lives in row y - m_minY; for example, Y from -1 to 2 gives 4 rows with Y 0 in row 1.
        /// Both start at the opposite extreme so the first value read sets them.
        /// </summary>
        private int m_minY = int.MaxValue;
        private int m_maxY = int.MinValue;
        /// <summary>
        /// Working copy of the ident code that m_index1 walks. expandNumextract replaces it with an
        /// expanded string, so after a scan it can differ from m_identString.
        /// </summary>
        private string m_fullidentcode;
        /// <summary>
        /// Load-order counter stored in XVARIANT.index, which sortCompare uses to keep rows with
        /// the same ATT_VAL_ in load order. Deleted rows give their number back.
        /// </summary>
        private int m_index;
        /// <summary>
        /// Read cursor into m_fullidentcode; each matching step advances it by the length of the
        /// text it consumed.
        /// </summary>
        private int m_index1;
        /// <summary>
        /// Highest run number handed out so far. Each selection run tags its SymbolExt entries with
        /// a run number so arrangeSymbols can group them, and this value sizes the runLn table
        /// there.
        /// </summary>
        private int m_runNo;
        /// <summary>
        /// Counts the LOOP blocks selectVariantsInLoop has entered in this scan. selectSymbols sets
        /// SYM_OWR_ variants aside while it is 2 and stamps LOOP symbols with it.
        /// </summary>
        private int m_loopNo;
        /// <summary>
        /// Counts the ATT_RULE_ rules parsed since the last load; both load paths reset it.
        /// </summary>
        private int m_lastruleNo;
        /// <summary>
        /// Cursors into m_selectedSymbols for sortInOwrXvariants1 (forward) and sortInOwrXvariants
        /// (backward). They persist across calls, so each set-aside variant replaces a different
        /// symbol.
        /// </summary>
        private int m_forwardDeltaIndex;
        private int m_backDeltaIndex;

        /// <summary>
        /// The ident code exactly as passed to init. It is copied into the result, while
        /// m_fullidentcode may be rewritten.
        /// </summary>
        private string m_identString;

        // additional data
        private int m_ruleNo;
        /// <summary>
        /// Entries use 1-based positions. decomposeIdentCode adds one for each position consumed
        /// outside a LOOP block and replays them through selectSymbols after scanning.
        /// </summary>
        private List<Inds> m_rulePosIndex;                    // start and end indexes of rule for each position
        /// <summary>
        /// Indexed by position - 1 and sized m_maxPosA in init; slots for positions never reached
        /// stay null.
        /// </summary>
        private List<XVARIANT>[] m_symbolCandidates;          // list of candidate symbols (in text order) for all positions
        /// <summary>
        /// VALUE[n] in conditions reads entry n - 1. Each entry holds the first candidate's
        /// ATT_VAL_, which for a placeholder is the placeholder name rather than the consumed text.
        /// </summary>
        public string[] m_s;                                  // list(fixed array) of recognized strings that correspond with m_symbolCandidates

        /// <summary>
        /// A LAYER symbol (SYM_USE_ 2) can only take slot 0, and only while the list is empty;
        /// addSelectedSymbol enforces that.
        /// </summary>
        private List<SymbolExt> m_selectedSymbols;            // selected symbols (inc. LAYERs), not arranged and not sorted
        /// <summary>
        /// Placement grid with rows by Y and columns by left-to-right slot. It is allocated after
        /// loading and cleared by init before each scan.
        /// </summary>
        private SymbolExt[,] m_arrangedSymbols;

        /// <summary>
        /// Symbols that arrangeSymbols could not place. The list is created on first use, so it is
        /// null when everything was placed, and it is handed to the result as owrSymbols.
        /// </summary>
        private List<SymbolExt> m_owrSymbols;
        /// <summary>
        /// Variants with SYM_OWR_ set that were met during the second LOOP block. Instead of
        /// becoming symbols, they overwrite the variant of symbols from the first LOOP block in
        /// arrangeSymbols.
        /// </summary>
        private List<XVARIANT> m_owrXvariants;
        /// <summary>
        /// Layer names collected by addLayers from SYM_LAYER_ text; they are sorted into the
        /// result.
        /// </summary>
        private List<string> m_layers;
        /// <summary>
        /// Set when addLayers meets a name already in m_layers; the name is still added a second
        /// time.
        /// </summary>
        private bool m_doubleLayers = false;

        /// <summary>
        /// Accumulates one line per failing step. read_X_VARIANTS and init reset it, so after a
        /// scan it holds only that scan's messages, and getRuleErrorString returns it.
        /// </summary>
        private string m_rulesErrorStringBuffer = "";
        /// <summary>
        /// Values written by position rules whose target is M[n], keyed by column and marker
        /// number. STRCR reads them back for symbols placed later in the same column.
        /// </summary>
        private Dictionary<ZAEHLER, string> m_marker = new Dictionary<ZAEHLER, string>();

        /// <summary>
        /// Loads the variant table at once; a null database keeps the default source name. The
        /// load's status code is not kept, so failures show only through getRuleErrorString.
        /// </summary>
        public IdentScan(string pathVariantXML, string database, bool debugMode)
        {
            m_debugMode = debugMode;
            if (database != null)
                m_database = database;
            read_X_VARIANTS(pathVariantXML);
        }

        /// <summary>
        /// Leaves the tables empty and the grid null. read_X_VARIANTS must succeed before a scan,
        /// because init reads the grid's dimensions.
        /// </summary>
        public IdentScan()
        {
        }

        public string scan(string Identcode)
        {
            return scan(Identcode, "P");
        }

        /// <summary>
        /// Decomposes the code and renders the result with forResourceExpression. Returns null when
        /// no decomposition is found; any exception thrown on the way is swallowed and also yields
        /// null.
        /// </summary>
        public string scan(string Identcode, string symType)
        {
            string s = null;
            try
            {
                Decomposition decomp = decomposeIdentCode(Identcode, symType, false);
                if (decomp != null)
                {
                    StringBuilder str = new StringBuilder();
                    decomp.forResourceExpression(str, m_debugMode);
                    s = str.ToString();
                }
            }
            catch {}
            return s;
        }

        private string m_inferrredFullIdentCode;

        /// <summary>
        /// Returns the working ident code from character index m_ruleNo onward, or null when the
        /// code is not longer than that. m_ruleNo is the position counter left by the last scan;
        /// for example, m_ruleNo 3 on working code ABCDE returns DE.
        /// </summary>
        public string InferrredFullIdentCode ()
        {
            m_inferrredFullIdentCode = null;
            if (m_fullidentcode != null && m_ruleNo < m_fullidentcode.Length) 
            m_inferrredFullIdentCode = m_fullidentcode.Substring(m_ruleNo);
            return m_inferrredFullIdentCode;
        }

        /// <summary>
        /// Lists the ident codes found in a decomposition file. Returns null when reading fails or
        /// the file holds no record, because the table is only created for the first record.
        /// </summary>
        public static string[] readDecompositions (string filename)
        {
            Dictionary<String, Decomposition> dict = Decomposition.readDecompositions(filename);
            if (dict == null)
                return null;
            string[] strs = new string[dict.Count];
            int i = 0;
            foreach (KeyValuePair<String, Decomposition> kv in dict)
                strs[i++] = kv.Key;
            return strs;
        }

        /// <summary>
        /// Messages from the last load or scan, one per line.
        /// </summary>
        public string getRuleErrorString ()
        {
            return m_rulesErrorStringBuffer;
        }

        /// <summary>
        /// An unknown VARID_ gives -1, so the final length check in decomposeIdentCode never
        /// rejects it.
        /// </summary>
        private int getMaxPosWithLayer(string varID)
        {
            int maxPos;
            if (!m_maxPosWithLayer.TryGetValue(varID, out maxPos))
                maxPos = -1;
            return maxPos;
        }

        /// <summary>
        /// Overwrites debug.txt beside the executable with the whole trace so far, so the file
        /// always shows the full trace up to the latest step. Does nothing when tracing is off.
        /// </summary>
        public void writeDebugInFile()
        {
            if (m_debugString == null)
                return;
            string path = Path.GetDirectoryName(Application.ExecutablePath) + "\\debug.txt";
            File.WriteAllText(path, m_debugString.ToString());
        }

        /// <summary>
        /// Orders the variants within a position: nulls last, equal ATT_VAL_ by load order, two
        /// placeholders (both starting with $) ascending, and anything else in descending ordinal
        /// order. Descending order puts a longer value before any shorter prefix of it (AB before
        /// A), which lets getVariants take the longest literal match first. It also puts $ entries
        /// after values starting with letters or digits, and an empty value last. Placeholders end
        /// up ordered $NULL$, $NUMBER$, $NUMEXTRACT$, $STRING$.
        /// </summary>
        private static int sortCompare (XVARIANT x, XVARIANT y)
        {
            if (x == null)
                return 1;
            if (y == null)
                return -1;
            int ret;
            ret = string.CompareOrdinal(x.ATT_VAL_, y.ATT_VAL_);
            if (ret == 0)
                return x.index - y.index;
            // special handling for placeholders
            if (x.ATT_VAL_ != "" && y.ATT_VAL_ != "" && x.ATT_VAL_[0] == '$' && y.ATT_VAL_[0] == '$')
                return ret;
            return -ret;
        }


        // DB only
        private int parseVARID_(XmlReader reader, XVARIANT xvariant)
        {
            // Each element helper works the same way. An empty element keeps the default and
            // returns 0. Otherwise the text is read and the reader moves on to the closing tag at
            // the element's own depth, so the caller resumes after the element. Running out of
            // input logs the function name and returns -1.
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.VARID_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseVARID_' failed." + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_BUILD_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.SYM_BUILD_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_BUILD_' failed." + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_POSX_(XmlReader reader, XVARIANT xvariant)
        {
            // Text that is not a number becomes int.MinValue through Tools.stringToInt; no error
            // is reported for it.
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            if (s != null)
                xvariant.SYM_POSX_ = Tools.stringToInt(s);
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSX_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSX_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_POSY_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            if (s != null)
            {
                // Tracks the Y range that sizes the grid rows. A value below -1 makes the check
                // below log a message and throw, and the catch in read_X_VARIANTS handles that
                // exception.
                xvariant.SYM_POSY_ = Tools.stringToInt(s);
                if (xvariant.SYM_POSY_ < m_minY)
                    m_minY = xvariant.SYM_POSY_;
                if (xvariant.SYM_POSY_ > m_maxY)
                    m_maxY = xvariant.SYM_POSY_;
                if (m_minY < -1)            // only -1 or >= 0 allowed
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSY_' failed (reader gets 'null'). " + Environment.NewLine;
                    throw new Exception();
                }
            }
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSY_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSY_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_POSW_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            if (s != null)
            {
                // Tracks the widest symbol, which sizes the grid columns.
                xvariant.SYM_POSW_ = Tools.stringToInt(s);
                if (xvariant.SYM_POSW_ > m_maxPosW)
                    m_maxPosW = xvariant.SYM_POSW_;
            }
            else {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSW_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_POSW_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parsePOSW_RULE_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.POSW_RULE_ = reader.ReadString();
            // A non-empty rule is compiled into poswRule at load time. A syntax error fails this
            // variant, and the error code travels up until read_X_VARIANTS reports failure.
            if ((xvariant.POSW_RULE_ != null) && (xvariant.POSW_RULE_ != ""))
            {
                int code = parsePoswRule(xvariant);
                if (code < 0)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parsePOSW_RULE_' failed. " + Environment.NewLine;
                    return -1;
                }
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parsePOSW_RULE_' failed. " + Environment.NewLine;
            return -1;
        }
 
        // DB only
        private int parseSYM_OWR_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            // The sign of SYM_OWR_ picks the direction in arrangeSymbols. Negative values
            // overwrite symbols starting from the end of the list; other values start from the
            // first symbol not on the Y 0 row.
            if (s != null) 
                xvariant.SYM_OWR_ = Tools.stringToInt(s);
            else {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_OWR_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_OWR_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseATT_POS_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            if (s != null)
            {
                // The largest position seen sizes the per-position arrays and the grid.
                xvariant.ATT_POS_ = Tools.stringToInt(s);
                if (xvariant.ATT_POS_ > m_maxPosA)
                    m_maxPosA = xvariant.ATT_POS_;
            }
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_POS_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_POS_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseATT_OP_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.ATT_OP_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_OP_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseATT_VAL_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.ATT_VAL_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_VAL_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseATT_RULE_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.ATT_RULE_ = reader.ReadString();
            // The condition is compiled once here into lhsFunc and evaluated during selectSymbols.
            // An invalid condition makes the load report failure.
            if ((xvariant.ATT_RULE_ != null) && (xvariant.ATT_RULE_ != ""))
            {
                int code = parseRule(xvariant);
                if (code < 0)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_RULE_' failed. " + Environment.NewLine;
                    return -1;
                }
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseATT_RULE_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_NAME_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.SYM_NAME_ = reader.ReadString();
            // A leading 0099 is removed from names longer than four characters.
            // forResourceExpression adds 0099 in front of names of four characters or fewer when
            // it renders them.
            if (xvariant.SYM_NAME_.Length > 4 && xvariant.SYM_NAME_.Substring(0, 4) == "0099")
                xvariant.SYM_NAME_ = xvariant.SYM_NAME_.Substring(4);
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_NAME_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_REF_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.SYM_REF_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_REF_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_LAYER_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.SYM_LAYER_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_LAYER_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_USE_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            string s = reader.ReadString();
            // SYM_USE_ 0 keeps a variant out of selection, and 2 marks a LAYER symbol (see
            // selectSymbols and addSelectedSymbol).
            if (s != null)
                xvariant.SYM_USE_ = Tools.stringToInt(s);
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_USE_' failed (reader gets 'null'). " + Environment.NewLine;
                return -1;
            }
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_USE_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseSYM_TYPE_(XmlReader reader, XVARIANT xvariant)
        {
            if (reader.IsEmptyElement) return 0;
            int depth = reader.Depth;
            xvariant.SYM_TYPE_ = reader.ReadString();
            do
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;
            } while (reader.Read());
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseSYM_TYPE_' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private static void addXvariant (XVARIANT xvariant, List<List<XVARIANT>> xvariantsAllpos)
        {
            // Grows the list with nulls until index pos - 1 exists; when pos is at least Count,
            // the loop adds pos - Count + 1 entries, so ATT_POS_ 3 into an empty list adds 4
            // nulls. ATT_POS_ must be at least 1, since 0 would index -1 and throw.
            int pos = xvariant.ATT_POS_;
            for (int i = pos - xvariantsAllpos.Count; i >= 0; i--)
                xvariantsAllpos.Add(null);
            List<XVARIANT> xvariantsFixedpos = xvariantsAllpos[pos - 1];
            if (xvariantsFixedpos == null)
            {
                xvariantsFixedpos = new List<XVARIANT>();
                xvariantsAllpos[pos - 1] = xvariantsFixedpos;
            }
            xvariantsFixedpos.Add(xvariant);
        }

        // DB only
        private int parseX_VARIANT(XmlReader reader)
        {
            // Builds one variant from the child elements of an X_VARIANTS element and files it
            // under its VARID_ and position when the closing tag is reached. A non-blank XDEL_
            // marks the row deleted, and it is then dropped with its load number given back. Child
            // elements with other names are passed over by the read loop. Any helper failure
            // returns its code at once, and the variant is not filed.
            int code = 0;
            int depth = reader.Depth;
            XVARIANT xvariant = new XVARIANT();
            xvariant.index = ++m_index;

            bool deleted = false;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                {
                    if (deleted)
                    {
                        m_index--;
                        return 0;
                    }
                    List<List<XVARIANT>> xvariantsAllpos;
                    // A row without VARID_ is filed under the empty key.
                    if (!m_xvariantsOfVarID.TryGetValue(xvariant.VARID_, out xvariantsAllpos))
                    {
                        xvariantsAllpos = new List<List<XVARIANT>>();
                        m_xvariantsOfVarID[xvariant.VARID_] = xvariantsAllpos;
                    }
                    addXvariant(xvariant, xvariantsAllpos);  // xvariant.ATT_POS_ == pos  [pos should  actually start with 1]
                    // Position-1 variants also go into the start list, which is used before any
                    // VARID_ is known.
                    if (1 == xvariant.ATT_POS_)
                        m_initialXvariants.Add(xvariant);
                    return 0;                 // Break
                }
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "XDEL_" && !reader.IsEmptyElement)
                    {
                        int depth1 = reader.Depth;
                        string str = reader.ReadString();
                        // Any non-blank content counts as deleted.
                        if (str.Trim() != "")
                            deleted = true;
                        do
                        {
                            if (reader.NodeType == XmlNodeType.EndElement && depth1 == reader.Depth)
                                break;
                        } while (reader.Read());

                    }
                    else if (reader.Name == "VARID_")
                    {
                        code = parseVARID_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_BUILD_")
                    {
                        code = parseSYM_BUILD_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "ATT_POS_")
                    {
                        code = parseATT_POS_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "ATT_OP_")
                    {
                        code = parseATT_OP_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "ATT_VAL_")
                    {
                        code = parseATT_VAL_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "ATT_RULE_")
                    {
                        code = parseATT_RULE_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_NAME_")
                    {
                        code = parseSYM_NAME_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_REF_")
                    {
                        code = parseSYM_REF_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_LAYER_")
                    {
                        code = parseSYM_LAYER_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_TYPE_")
                    {
                        code = parseSYM_TYPE_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_USE_")
                    {
                        code = parseSYM_USE_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_POSX_")
                    {
                        code = parseSYM_POSX_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_POSY_")
                    {
                        code = parseSYM_POSY_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_POSW_")
                    {
                        code = parseSYM_POSW_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "POSW_RULE_")
                    {
                        code = parsePOSW_RULE_(reader, xvariant);
                        if (code == 0)
                            continue;
                        return code;
                    }
                    else if (reader.Name == "SYM_OWR_")
                    {
                        code = parseSYM_OWR_(reader, xvariant);
                        if (code != 0)
                            return code;
                    }
                }
            }

            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseX_VARIANT' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseDataroot(XmlReader reader)
        {
            // Reads every X_VARIANTS child of dataroot. The first failing variant stops the read
            // and its code is returned, and reaching the end of input before the closing tag also
            // counts as failure.
            int code = 0;
            int depth = reader.Depth;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;    // Break
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "X_VARIANTS")
                {
                    code = parseX_VARIANT(reader);
                    if (code != 0)
                        return code;
                }
            }
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseDataroot' failed. " + Environment.NewLine;
            return -1;
        }

        // DB only
        private int parseVariants(XmlReader reader)
        {
            // Parses each dataroot element it meets below the starting node. Unlike parseDataroot,
            // running out of input here returns 0.
            int code = 0;
            int depth = reader.Depth;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && depth == reader.Depth)
                    return 0;    // Break
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "dataroot")
                {
                    code = parseDataroot(reader);
                    if (code != 0)
                        return code;
                }
            }
            return 0;
        }

        // DB only
        private void prepareXVARIANTs()
        {
            // Sorts the start list and each position list with sortCompare, an order getVariants
            // depends on. It also records, per VARID_, the highest position that carries a layer;
            // positions are walked in ascending order, so the last assignment wins.
            m_initialXvariants.Sort(new Comparison<XVARIANT>(sortCompare));
            foreach (KeyValuePair<string, List<List<XVARIANT>>> kv1 in m_xvariantsOfVarID)
            {
                int maxPos = -1;
                List<List<XVARIANT>> xvariantsAllpos = kv1.Value;
                if (xvariantsAllpos != null)
                    foreach (List<XVARIANT> xvariantsFixedpos in xvariantsAllpos)
                        if (xvariantsFixedpos != null)
                        {
                            xvariantsFixedpos.Sort(new Comparison<XVARIANT>(sortCompare));
                            foreach (XVARIANT xv in xvariantsFixedpos)
                                if (xv.SYM_LAYER_ != "")
                                    maxPos = xv.ATT_POS_;
                        }
                m_maxPosWithLayer[kv1.Key] = maxPos;
            }
        }

        // DB only
        private int read_X_VARIANTS_fromDB()
        {
            // Loads the whole X_VARIANTS table, maps each column by name onto a new variant and
            // files the variant exactly as parseX_VARIANT does. A non-blank XDEL_ drops the row,
            // and numeric columns left empty keep their defaults. Any exception, including the one
            // thrown for a Y below -1, returns -1. A rule syntax error returns -1 straight from
            // inside the loop, before sorting and grid allocation.
            m_xvariantsOfVarID = new Dictionary<string, List<List<XVARIANT>>>(1000);
            m_initialXvariants = new List<XVARIANT>();
            m_referenceDecompositions = null;

            m_debugString = null;
            m_index = 0;//Wird hier bei jedem Aufruf auf 0 gesetzt!
            m_maxPosW = 0;
            m_maxPosA = 0;
            m_minY = int.MaxValue;
            m_maxY = int.MinValue;
            m_lastruleNo = 0;
            // Stays -1 unless every step up to grid allocation succeeds.
            int state = -1;

            string commandStr = "SELECT * FROM X_VARIANTS";
            DataSet set = new DataSet();
            string connectionString;
            try
            {
                // An existing file is opened directly through OLE DB; any other value is used as
                // an ODBC data source name.
                if (m_database != null && File.Exists(m_database))
                {
                    // Access < 2007 (.mdb)
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password=;";
                    using (OleDbConnection con = new OleDbConnection(String.Format(connectionString, m_database)))
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(commandStr, con))
                    {
                        adapter.Fill(set, "X_VARIANTS");
                        con.Close();
                    }
                }
                else
                {
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;dsn=" +
                           m_database + ";" +
                           "User Id=admin;Password=;";
                    using (OdbcConnection con = new OdbcConnection(connectionString))
                    using (OdbcDataAdapter adapter = new OdbcDataAdapter(commandStr, con))
                    {
                        adapter.Fill(set, "X_VARIANTS");
                        con.Close();
                    }
                }

                foreach (DataTable dataTable in set.Tables)
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        XVARIANT xvariant = new XVARIANT();
                        xvariant.index = ++m_index;

                        string columnName;
                        string s;
                        int code;
                        bool deleted = false;
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            columnName = column.ColumnName;
                            // DataRow values are converted with ToString, so database nulls arrive
                            // as empty strings; that is why the numeric columns test for an empty
                            // string before parsing.
                            s = row[column].ToString();
                            if (columnName == "XDEL_")
                            {
                                if (s != null && s.Trim() != "")
                                {
                                    m_index--;
                                    deleted = true;
                                    break;  // -> ignore this variant
                                }
                                else
                                    continue;
                            }
                            else if (columnName == "VARID_")
                                xvariant.VARID_ = s;
                            else if (columnName == "SYM_BUILD_")
                                xvariant.SYM_BUILD_ = s;
                            else if (columnName == "ATT_POS_")
                            {
                                if (s != null && s != "")
                                {
                                    xvariant.ATT_POS_ = Tools.stringToInt(s);
                                    if (xvariant.ATT_POS_ > m_maxPosA)
                                        m_maxPosA = xvariant.ATT_POS_;
                                }
                            }
                            else if (columnName == "ATT_OP_")
                                xvariant.ATT_OP_ = s;
                            else if (columnName == "ATT_VAL_")
                                xvariant.ATT_VAL_ = s;
                            else if (columnName == "ATT_RULE_")
                            {
                                xvariant.ATT_RULE_ = s;
                                if ((xvariant.ATT_RULE_ != null) && (xvariant.ATT_RULE_ != ""))
                                {
                                    code = parseRule(xvariant);
                                    if (code < 0)
                                        return -1;
                                }
                            }
                            else if (columnName == "SYM_NAME_")
                            {
                                xvariant.SYM_NAME_ = s;
                                if (xvariant.SYM_NAME_.Length > 4 && xvariant.SYM_NAME_.Substring(0, 4) == "0099")
                                    xvariant.SYM_NAME_ = xvariant.SYM_NAME_.Substring(4);
                            }
                            else if (columnName == "SYM_REF_")
                                xvariant.SYM_REF_ = s;
                            else if (columnName == "SYM_LAYER_")
                                xvariant.SYM_LAYER_ = s;
                            else if (columnName == "SYM_TYPE_")
                                xvariant.SYM_TYPE_ = s;
                            else if (columnName == "SYM_USE_")
                            {
                                if (s != null && s != "")
                                    xvariant.SYM_USE_ = Tools.stringToInt(s);
                            }
                            else if (columnName == "SYM_POSX_")
                            {
                                if (s != null && s != "")
                                    xvariant.SYM_POSX_ = Tools.stringToInt(s);
                            }
                            else if (columnName == "SYM_POSY_")
                            {
                                if (s != null && s != "")
                                {
                                    xvariant.SYM_POSY_ = Tools.stringToInt(s);
                                    if (xvariant.SYM_POSY_ < m_minY)
                                        m_minY = xvariant.SYM_POSY_;
                                    if (xvariant.SYM_POSY_ > m_maxY)
                                        m_maxY = xvariant.SYM_POSY_;
                                    if (m_minY < -1)            // only -1 or >= 0 allowed
                                    {
                                        throw new Exception();
                                    }
                                }
                            }
                            else if (columnName == "SYM_POSW_")
                            {
                                if (s != null && s != "")
                                {
                                    xvariant.SYM_POSW_ = Tools.stringToInt(s);
                                    if (xvariant.SYM_POSW_ > m_maxPosW)
                                        m_maxPosW = xvariant.SYM_POSW_;
                                }
                            }
                            else if (columnName == "POSW_RULE_")
                            {
                                xvariant.POSW_RULE_ = s;
                                if ((xvariant.POSW_RULE_ != null) && (xvariant.POSW_RULE_ != ""))
                                {
                                    code = parsePoswRule(xvariant);
                                    if (code < 0)
                                        return -1;
                                }
                            }
                            else if (columnName == "SYM_OWR_")
                            {
                                if (s != null && s != "")
                                    xvariant.SYM_OWR_ = Tools.stringToInt(s);
                            }
                        }
                        if (deleted)
                            continue;

                        // Reihenfolge der xvariant in ATT_POS_ (1,2,...,21) 
                        // einsortieren wie bei parseX_VARIANT
                        List<List<XVARIANT>> xvariantsAllpos;
                        if (!m_xvariantsOfVarID.TryGetValue(xvariant.VARID_, out xvariantsAllpos))
                        {
                            xvariantsAllpos = new List<List<XVARIANT>>();
                            m_xvariantsOfVarID[xvariant.VARID_] = xvariantsAllpos;
                        }
                        addXvariant(xvariant, xvariantsAllpos);
                        if (1 == xvariant.ATT_POS_)
                            m_initialXvariants.Add(xvariant);
                    }
                }

                prepareXVARIANTs();
                // Rows cover the Y range, and columns let every position take the widest symbol;
                // for example, Y -1..1 with 20 positions and widths up to 3 gives a 3 x 60 grid.
                m_arrangedSymbols = new SymbolExt[m_maxY - m_minY + 1, m_maxPosA * m_maxPosW];
                state = 0;
            }
            catch 
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'read_X_VARIANTS_fromDB' failed. " + Environment.NewLine;
                set = null;
            }
            return state;
        }

        /// <summary>
        /// Loads the variant table, returning 0 on success and -1 on failure. A null or missing
        /// file name falls back to the database. Otherwise the file is first read as
        /// gzip-compressed XML. If that throws, the file is reopened and read as plain XML, and any
        /// error during that second attempt is swallowed.
        /// </summary>
        public int read_X_VARIANTS(string filename)
        {
            int state = -1;
            m_index = 0;
            m_lastruleNo = 0;
            m_rulesErrorStringBuffer = "";

            if ((filename == null) || (!File.Exists(filename)))
            {
                // from DB
                state = read_X_VARIANTS_fromDB();
                return state;    
            }

            // The XML path resets the tables here; the database path resets them itself.
            m_xvariantsOfVarID = new Dictionary<string, List<List<XVARIANT>>>(1000);
            m_initialXvariants = new List<XVARIANT>();
            m_maxPosW = 0;
            m_maxPosA = 0;
            m_minY = int.MaxValue;
            m_maxY = int.MinValue;

            XmlReader reader = null;

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                using (GZipStream gzip = new GZipStream(fs, CompressionMode.Decompress, false))
                {
                    reader = XmlReader.Create(gzip);
                    state = parseVariants(reader);
                    reader.Close();
                    reader = null;
                }
                // Sorting and grid allocation also run when parseVariants returned -1, so whatever
                // was filed stays in the tables.
                prepareXVARIANTs();
                m_arrangedSymbols = new SymbolExt[m_maxY - m_minY + 1, m_maxPosA * m_maxPosW];
            }
            catch
            {
                try
                {
                    // compatibility - try other format
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        reader = XmlReader.Create(fs);
                        state = parseVariants(reader);
                        reader.Close();
                        reader = null;
                    }
                    prepareXVARIANTs();
                    m_arrangedSymbols = new SymbolExt[m_maxY - m_minY + 1, m_maxPosA * m_maxPosW];
                }
                catch
                {
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            
            if (state < 0)
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'read_X_VARIANTS(string filename)' failed." + Environment.NewLine;
            return state;
        }

        /// <summary>
        /// Adds a symbol to the unarranged list, creating the list on first use.
        /// </summary>
        private void addPos1Variant(SymbolExt x)
        {
            if (m_owrSymbols == null)
                m_owrSymbols = new List<SymbolExt>();
            m_owrSymbols.Add(x);
        }

        /// <summary>
        /// Parses SYM_LAYER_ text of the form {'a', 'b'} into m_layers, allowing spaces around
        /// items and commas. Blank text adds nothing and returns 0, while a missing brace or quote
        /// returns -1. For {'AB','C'} it adds AB, then C. A name already present sets
        /// m_doubleLayers but is still added. Empty braces {} are rejected, because each item must
        /// start with a quote.
        /// </summary>
        private int addLayers(XVARIANT x)
        {
            string s = x.SYM_LAYER_;
            int i = 0;
            skipBlanksInString(s, ref i);
            if (i >= s.Length)
                return 0;
            if (s[i++] != '{')
                return -1;
            skipBlanksInString(s, ref i);
            while (i < s.Length)
            {
                if (s[i] != '\'')
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addLayers' failed at #1." + Environment.NewLine;
                    return -1;
                }
                // j marks the opening quote. After the scan, i sits one past the closing quote, so
                // the name is Substring(j + 1, i - j - 2); for {'AB'} that gives j 1, i 5 and the
                // name AB.
                int j = i++;
                while (i < s.Length)
                    if (s[i++] == '\'')
                        break;
                if (i >= s.Length)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addLayers' failed at #2." + Environment.NewLine;
                    return -1;
                }
                if (m_layers == null)
                    m_layers = new List<string>();
                string str = s.Substring(j + 1, i - j - 2);
                if (m_layers.Contains(str))
                    m_doubleLayers = true;                
                m_layers.Add(s.Substring(j + 1, i - j - 2));
                skipBlanksInString(s, ref i);
                if (i >= s.Length)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addLayers' failed at #3." + Environment.NewLine;
                    return -1;
                }
                if (s[i] != ',')
                    break;
                i++;
                skipBlanksInString(s, ref i);
            }
            if ((i >= s.Length) || (s[i] != '}'))
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addLayers' failed at #4." + Environment.NewLine;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Resets every per-scan field: counters, collections, candidate arrays sized by m_maxPosA,
        /// and all grid cells. m_ruleNo starts at 1 because positions are 1-based. The grid must
        /// already exist, so a table has to be loaded first.
        /// </summary>
        private void init(string identcode)
        {
            m_ruleNo = 1;
            m_identString = m_fullidentcode = identcode;
            m_index1 = 0;
            m_runNo = 0;
            m_loopNo = 0;
            m_owrSymbols = null;
            m_layers = null;
            m_doubleLayers = false;
            m_rulesErrorStringBuffer = "";
            m_owrXvariants = new List<XVARIANT>();
            m_rulePosIndex = new List<Inds>(100);
            m_symbolCandidates = new List<XVARIANT>[m_maxPosA];
            m_selectedSymbols = new List<SymbolExt>(100);
            m_s = new string[m_maxPosA];
            m_marker.Clear();
            int len0 = m_arrangedSymbols.GetLength(0);
            int len1 = m_arrangedSymbols.GetLength(1);
            for (int i = 0; i < len0; i++)
                for (int j = 0; j < len1; j++)
                    m_arrangedSymbols[i, j] = null;
        }

        /// <summary>
        /// Returns the start list for position 1 or for an empty VARID_. Otherwise it returns that
        /// VARID_'s list at the position, or null when there is none.
        /// </summary>
        private List<XVARIANT> getPos1Variants ( string varID, int pos )
        {
            List<XVARIANT> xvariants = null;
            if (varID == null || "" == varID || pos == 1)
                xvariants = m_initialXvariants;
            else
            {
                List<List<XVARIANT>> xvariantsAllpos;
                m_xvariantsOfVarID.TryGetValue (varID, out xvariantsAllpos);
                if (xvariantsAllpos != null && xvariantsAllpos.Count >= pos)
                    xvariants = xvariantsAllpos[pos - 1];
            }
            return xvariants;
        }

        /// <summary>
        /// Returns the candidates for position posIndex at character index of identcode, or null
        /// when the VARID_ has no list there; position 1 always uses the start list. Literal values
        /// matching the text at index are kept. Because lists are sorted longest-first, the first
        /// match fixes the length, and only matches of that same length join it. A placeholder is
        /// considered only while no literal has matched: $NUMEXTRACT$ and $NUMBER$ need a digit at
        /// index, $STRING$ needs a double quote, and $NULL$ always matches, even at the end. Each
        /// placeholder match sets its out flag.
        /// </summary>
        public List<XVARIANT> getVariants(string varid, string identcode, int index, int posIndex, 
                                          out bool emptyP, out bool numberP, out bool numExtractP, out bool stringP )
        {
            int len = identcode.Length - index;
            emptyP = numberP = numExtractP = stringP = false;
            List<XVARIANT> xvariants = null;

            if (posIndex == 1)
            {
                xvariants = m_initialXvariants;
            }
            else
            {
                List<List<XVARIANT>> xvariantsAllpos;
                m_xvariantsOfVarID.TryGetValue(varid, out xvariantsAllpos);
                if (xvariantsAllpos != null && xvariantsAllpos.Count >= posIndex)
                {
                    xvariants = xvariantsAllpos[posIndex - 1];
                }
            }

            if (xvariants == null)
            {
                return null;
            }

            List<XVARIANT> objPos = new List<XVARIANT>();
            int maxVALsize = 0;
            foreach (XVARIANT xv in xvariants)
            {
                // Variants of another symbol type are ignored entirely.
                if (xv.SYM_TYPE_ != m_symbolType)
                    continue;

                int val_size = xv.ATT_VAL_.Length;
                // len > 0 stops literals, including an empty ATT_VAL_, from matching past the end
                // of the text.
                if ((len > 0) && (len >= val_size) &&
                     (string.CompareOrdinal(identcode, index, xv.ATT_VAL_, 0, val_size) == 0))
                {
                    if (maxVALsize == 0 || maxVALsize == val_size)
                    {
                        maxVALsize = val_size;
                        objPos.Add(xv);
                    }
                }
                else if (maxVALsize == 0 && val_size > 0 && xv.ATT_VAL_[0] == '$')
                {
                    if (len > 0 && xv.ATT_VAL_ == "$NUMEXTRACT$" && (identcode[index] >= '0' && identcode[index] <= '9'))
                    {
                        numExtractP = true;
                        objPos.Add(xv);
                    }
                    else if (len > 0 && xv.ATT_VAL_ == "$NUMBER$" && (identcode[index] >= '0' && identcode[index] <= '9'))
                    {
                        numberP = true;
                        objPos.Add(xv);
                    }
                    else if (len > 0 && xv.ATT_VAL_ == "$STRING$" && identcode[index] == '"')
                    {
                        stringP = true;
                        objPos.Add(xv);
                    }
                    else if (xv.ATT_VAL_ == "$NULL$")
                    {
                        emptyP = true;
                        objPos.Add(xv);
                    }
                }
            }
            // $NULL$ is dropped, and emptyP cleared, when another placeholder also matched. For
            // example, digits at index with both $NUMBER$ and $NULL$ listed leave only $NUMBER$,
            // with numberP set.
            if (emptyP)
            {
                if (numExtractP || numberP || stringP)
                {
                    // ignore meaningless 'None'
                    List<XVARIANT> objPos1 = new List<XVARIANT>(objPos.Count);
                    foreach (XVARIANT xv in objPos)
                    {
                        if (xv.ATT_VAL_ != "$NULL$")
                        {
                            objPos1.Add(xv);
                        }
                    }
                    objPos = objPos1;
                    emptyP = false;
                }
            }

            return objPos;
        }

        /// <summary>
        /// Called with the cursor on an opening double quote; moves the cursor past the matching
        /// closing quote and returns 0, so "ab"x scanned from 0 ends at 4. Without a closing quote,
        /// the cursor ends at the end of the text and -1 is returned.
        /// </summary>
        private int skipString(bool useDebugString)
        {
            int code = -1;
            if (useDebugString)
            {
                m_debugString.Append("skipString (START): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
            m_index1++;
            while (m_index1 < m_fullidentcode.Length)
                if (m_fullidentcode[m_index1] != '"')
                    m_index1++;
                else
                {
                    m_index1++;
                    code = 0;
                    break;
                }

            if (useDebugString)
            {
                m_debugString.Append("skipString (END): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
            if (code < 0)
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'skipString' failed. " + Environment.NewLine;
            return code;
        }

        /// <summary>
        /// Called with the cursor on a digit. It consumes the following digits and the separator
        /// characters listed below, stopping at anything else; for 12.5 A from 0 the cursor stops
        /// on A at index 5. The value itself is not read.
        /// </summary>
        private void skipNumber(bool useDebugString)
        {
            if (useDebugString)
            {
                m_debugString.Append("skipNumber (START): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
            m_index1++;
            while (m_index1 < m_fullidentcode.Length)
            {
                char c = m_fullidentcode[m_index1];
                if ((c >= '0') && (c <= '9'))
                {
                    m_index1++;
                    continue;
                }
                if (c == '.' ||  // dot
                    c == '/' ||  // o.Q.
                    c == '"' ||
                    c == ' ' ||  // blank
                    c == '\'' )  // quote
                    m_index1++;
                else
                    break;
            }
            if (useDebugString)
            {
                m_debugString.Append("skipNumber (END): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
        }

        /// <summary>
        /// Reads the digits at the cursor, moves past them and returns their value. With no digit
        /// there, it returns -1 without moving. A lone 0 returns 0 with the cursor moved, and a
        /// digit run too long for an int gives int.MinValue from Tools.stringToInt.
        /// </summary>
        private int expandNumber()
        {
            int num = -1;
            StringBuilder buffer = new StringBuilder(100);
            for ( int i = m_index1; i < m_fullidentcode.Length; i++)
            {
                if (m_fullidentcode[i] < '0' || m_fullidentcode[i] > '9')
                    break;
                buffer.Append(m_fullidentcode[i]);
            }
            if (buffer.Length > 0)
            {
                m_index1 += buffer.Length;
                num = Tools.stringToInt(buffer.ToString());
            }
            return num;
        }

        /// <summary>
        /// Rewrites the working code for a repeat count. It reads count n at the cursor and takes
        /// as unit the longest literal matching right after it at the current position, or one
        /// character when none matches. Everything up to the end of the unit is replaced by the
        /// unit repeated n times, and the cursor resets to 0. Text before the count is dropped too,
        /// so XY3A-Z with the cursor on 3 becomes AAA-Z. A count of zero or less, or a count at the
        /// end of the text, restores the cursor and returns -1.
        /// </summary>
        private int expandNumextract(string varid, bool useDebugString)
        {
            int start = m_index1;
            int num = expandNumber();
            if (num <= 0)
            {
                m_index1 = start;
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'expandNumextract' failed at #1." + Environment.NewLine;
                return -1;
            }
            if (useDebugString)
            {
                m_debugString.Append("expandNumextract (num = ");
                m_debugString.Append(num);
                m_debugString.Append("): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
            if (m_index1 >= m_fullidentcode.Length)
            {
                m_index1 = start;
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'expandNumextract' failed at #2." + Environment.NewLine;
                return -1;
            }
            bool emptyP, numberP, numExtractP, stringP;
            List<XVARIANT> objPos = getVariants(varid, m_fullidentcode, m_index1, m_ruleNo, out emptyP, out numberP, out numExtractP, out stringP );
            string str;
            // When only placeholders or nothing match after the count, just the next character is
            // repeated, so 3*x becomes ***x.
            if ((objPos == null) || (objPos.Count <= 0) || emptyP || numberP || numExtractP || stringP)
                str = m_fullidentcode[m_index1].ToString();
            else
            {
                // take the first one
                str = objPos[0].ATT_VAL_;
            }
            StringBuilder identBuffer = new StringBuilder(100);
            for (int i = 0; i < num; i++)
                identBuffer.Append(str);
            m_index1 += str.Length;
            identBuffer.Append(m_fullidentcode, m_index1, m_fullidentcode.Length - m_index1);
            m_fullidentcode = identBuffer.ToString();
            m_index1 = 0;
            if (useDebugString)
            {
                m_debugString.Append("expandNumextract (END): ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }
            return 0;
        }

        /// <summary>
        /// Routes a chosen variant. Ordinary symbols go to tmpSyms, which selectSymbols adds later.
        /// A LAYER symbol (SYM_USE_ 2) goes straight into slot 0 of m_selectedSymbols when that
        /// list is empty. A LAYER met while a non-LAYER symbol holds slot 0 fails. Layer names are
        /// taken from SYM_LAYER_ only for variants with the same name as the slot-0 symbol.
        /// </summary>
        private int addSelectedSymbol(XVARIANT x, List<XVARIANT> tmpSyms)
        {
            int code = 0;
            if (x.SYM_USE_ == 2)  // LAYER
            {
                if (m_selectedSymbols.Count == 0)
                    m_selectedSymbols.Add(new SymbolExt(x, 0, 0));
                if (m_selectedSymbols[0].xvariant.SYM_USE_ != 2)  // no double LAYER
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addSelectedSymbol' failed at #1." + Environment.NewLine;
                    return -1;
                }
                // SYM_LAYER_ defaults to an empty string, which addLayers accepts without adding
                // anything.
                if (x.SYM_LAYER_ != null)
                {
                    if (x.SYM_NAME_ == m_selectedSymbols[0].xvariant.SYM_NAME_)
                    {
                        code = addLayers(x);
                        if (code < 0)
                        {
                            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'addSelectedSymbol' failed at #2." + Environment.NewLine;
                            return -1;
                        }
                    }
                }
            }
            else
                tmpSyms.Add(x);
            return code;
        }

        /// <summary>
        /// selectSymbols
        /// </summary>
        private int selectSymbols(int posStart, int posEnd, int runNo, int repetitions, bool useDebugString)
        {
            // Chooses symbols for positions posStart..posEnd (1-based) from m_symbolCandidates and
            // adds them to m_selectedSymbols under runNo, once per repetition. Placeholder
            // candidates other than $NULL$ and $NUMBER$ are skipped, as are variants with SYM_USE_
            // 0. A candidate without a condition is chosen when it has a name; one with a
            // condition is chosen when the condition holds. A condition that cannot be evaluated
            // fails the whole call.
            List<XVARIANT> tmpSyms = new List<XVARIANT>(100);
            for (int posIndex = posStart - 1; posIndex <= posEnd - 1; posIndex++)
            {
                // Once a literal (non-$) candidate has been chosen for this position, the first
                // placeholder candidate after it ends the scan of that position. Placeholder
                // symbols therefore apply only when no literal was chosen before them.
                bool blockRest = false;
                foreach (XVARIANT xv in m_symbolCandidates[posIndex])
                {
                    if (blockRest && (xv.ATT_VAL_.Length > 0 && xv.ATT_VAL_[0] == '$'))
                    {
                        break;
                    }
                    if (xv.ATT_VAL_.Length > 0 && xv.ATT_VAL_[0] == '$' && xv.ATT_VAL_ != "$NULL$" && xv.ATT_VAL_ != "$NUMBER$")
                        continue;
                    if (xv.SYM_USE_ != 0)
                    {
                        int code;
                        if (xv.lhsFunc == null)
                        {
                            if (xv.SYM_NAME_ != "")
                            {
                                code = addSelectedSymbol(xv, tmpSyms);
                                if (code < 0)
                                    return -1;
                                if (useDebugString)
                                {
                                    m_debugString.Append("selected symbol (runNo = ");
                                    m_debugString.Append(runNo);
                                    m_debugString.Append(")");
                                    m_debugString.Append(Environment.NewLine);
                                    xv.print(m_debugString);
                                    m_debugString.Append(Environment.NewLine);
                                    m_debugString.Append(XVARIANT.getLine());
                                    m_debugString.Append(Environment.NewLine);
                                    writeDebugInFile();
                                }
                                if (xv.ATT_VAL_.Length > 0 && xv.ATT_VAL_[0] != '$')
                                    blockRest = true;
                            }
                        }
                        else {
                            // test SYM_NAME_
                            if (xv.SYM_NAME_ != "")
                            {
                                bool failed;
                                bool ret = xv.lhsFunc.eval(this, ref m_rulesErrorStringBuffer, out failed);
                                if (failed)
                                    return -1;
                                if (ret == true)
                                {
                                    code = addSelectedSymbol(xv, tmpSyms);
                                    if (code < 0)
                                        return -1;
                                    if (useDebugString)
                                    {
                                        m_debugString.Append("selected symbol (runNo = ");
                                        m_debugString.Append(runNo);
                                        m_debugString.Append(")");
                                        m_debugString.Append(Environment.NewLine);
                                        xv.print(m_debugString);
                                        m_debugString.Append(Environment.NewLine);
                                        m_debugString.Append(XVARIANT.getLine());
                                        m_debugString.Append(Environment.NewLine);
                                        writeDebugInFile();
                                    }
                                    if (xv.ATT_VAL_.Length > 0 && xv.ATT_VAL_[0] != '$')
                                        blockRest = true;
                                }
                            }
                        }
                    }
                }
            }

            // Once slot 0 holds a LAYER symbol and more than one symbol is selected, the call
            // fails. With only the LAYER selected, this block is passed and the gathered symbols
            // are added below.
            if (m_selectedSymbols.Count > 1 && m_selectedSymbols[0].xvariant.SYM_USE_ == 2)
            { // ist layer
                if (repetitions > 1)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'selectSymbols' failed (too many repetitions). " + Environment.NewLine;
                    return -1;
                }
                if (m_selectedSymbols.Count > 1)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'selectSymbols' failed (m_selectedSymbols.Count > 1). " + Environment.NewLine;
                    return -1;
                }

                else
                    return 0;
            }

            // Each extra repetition gets a fresh run number when this run is the newest, so
            // repeated groups sort and place as separate runs. With m_runNo 5, runNo 5 and 3
            // repetitions, the copies get runs 5, 6 and 7.
            for (int j = 0; j < repetitions; j++)
            {
                if (runNo == m_runNo && j > 0)
                    runNo = ++m_runNo;
                foreach (XVARIANT xv in tmpSyms)
                {
                    // During the second LOOP block, SYM_OWR_ variants are set aside rather than
                    // added; arrangeSymbols later writes them over symbols of the first block.
                    if ((xv.SYM_OWR_ != 0) && (m_loopNo == 2))
                        m_owrXvariants.Add(xv);
                    else
                    {
                        var lc2 = new SymbolExt(xv, runNo, m_selectedSymbols.Count);
                        // LOOP symbols record which LOOP block produced them, which
                        // sortInOwrXvariants uses to find first-block symbols.
                        if (xv.SYM_BUILD_ == "LOOP")
                            lc2.runNoLoop = m_loopNo;
                        m_selectedSymbols.Add(lc2);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Consumes a LOOP block: the run of positions from the current one whose first candidate
        /// has SYM_BUILD_ LOOP. Each pass matches those positions in order, selects their symbols
        /// as one new run (repeated by any count read from the text), then restarts at the block's
        /// first position on the remaining text. A pass that consumes no text returns 0 with
        /// m_ruleNo just past the block. A failed step, or reaching the iteration cap, returns -1.
        /// </summary>
        private int selectVariantsInLoop(string varid, List<XVARIANT> objPos, bool emptyP, bool numberP, bool numExtractP, bool stringP, bool useDebugString)
        {
            int repetitions = 1;
            int firstRuleNo = m_ruleNo;
            int lastRuleNo = -1;
            int maxIter = 10000;
            bool used = false;
            // The first LOOP block of a scan gets number 1 and the second gets 2; selectSymbols
            // and sortInOwrXvariants act on those numbers.
            m_loopNo++;
            do
            {
                // marker test
                if (firstRuleNo == m_ruleNo && lastRuleNo == -1 &&
                    emptyP != false && // $NULL. -> no '?'
                    m_index1 < m_fullidentcode.Length &&
                    m_fullidentcode[m_index1] >= '0'  &&
                    m_fullidentcode[m_index1] <= '9' ||
                    (objPos == null || objPos.Count == 0))
                {
                    // The condition groups as (first pass at the block start, $NULL$ matched and a
                    // digit at the cursor) or (no candidates at all). The digits are then a
                    // repetition count, so a 3 before the block's text selects this pass's symbols
                    // three times. The position is re-matched after the digits and must give a
                    // LOOP candidate.
                    repetitions = expandNumber();
                    if (repetitions <= 0)  // forget it, the optional branch is not allowed
                    {
                        // After a completed pass, a missing count ends the block cleanly; before
                        // any pass, it returns -1.
                        if (lastRuleNo != -1)
                        {
                            m_ruleNo = lastRuleNo + 1;
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    if (useDebugString)
                    {
                        m_debugString.Append("Extracted repetitions:");
                        m_debugString.Append(repetitions);
                        m_debugString.Append(" -> ");
                        appendRest(m_debugString);
                        m_debugString.Append(Environment.NewLine);
                        writeDebugInFile();
                    }
                    objPos = getVariants(varid, m_fullidentcode, m_index1, m_ruleNo, out emptyP, out numberP, out numExtractP, out stringP);
                    if (objPos == null || objPos.Count == 0 || objPos[0].SYM_BUILD_ != "LOOP")
                        return -1;
                }
                // Records this position's candidates and text, for the later selectSymbols call
                // and for VALUE[n] conditions.
                m_symbolCandidates[m_ruleNo - 1] = objPos;
                m_s[m_ruleNo - 1] = objPos[0].ATT_VAL_;          // Text-Symbol
                    
                if (useDebugString)
                {
                    if (firstRuleNo == m_ruleNo)
                    {
                        m_debugString.Append("LOOP start (");
                        m_debugString.Append(firstRuleNo);
                        m_debugString.Append("): ");
                        appendRest(m_debugString);
                        m_debugString.Append(Environment.NewLine);
                        m_debugString.Append(XVARIANT.getLine());
                        m_debugString.Append(Environment.NewLine);
                    }
                    appendRest(m_debugString);
                    m_debugString.Append(Environment.NewLine);
                    m_debugString.Append("Candidates:");
                    m_debugString.Append(Environment.NewLine);
                    foreach (XVARIANT xv in objPos)
                    {
                        xv.print(m_debugString);
                        m_debugString.Append(Environment.NewLine);
                        m_debugString.Append(XVARIANT.getLine());
                        m_debugString.Append(Environment.NewLine); ;
                    }
                    writeDebugInFile();
                }
                int code;
                if (stringP)
                {
                    used = true;
                    code = skipString(useDebugString);
                    if (code < 0)
                        return -1;
                    m_ruleNo++;
                }
                else if (numExtractP)
                {
                    // m_ruleNo is not advanced here: the same position is matched again on the
                    // rewritten text.
                    used = true;
                    code = expandNumextract(varid, useDebugString);
                    if (code < 0)
                        return -1;
                }
                else if (numberP)
                {
                    used = true;
                    skipNumber(useDebugString);
                    m_ruleNo++;
                }
                else if (emptyP)
                    m_ruleNo++;
                else
                {
                    used = true;
                    m_index1 += objPos[0].ATT_VAL_.Length;
                    m_ruleNo++;
                }
                // Looks ahead at the next position; a missing or non-LOOP first candidate ends the
                // current pass.
                objPos = getVariants(varid, m_fullidentcode, m_index1, m_ruleNo, out emptyP, out numberP, out numExtractP, out stringP);
                if (objPos == null || objPos.Count == 0 || objPos[0].SYM_BUILD_ != "LOOP")
                {
                    // The first pass fixes the block's last position, and later passes reuse it.
                    if (lastRuleNo == -1)
                        lastRuleNo = m_ruleNo - 1;
                    if (useDebugString)
                    {
                        m_debugString.Append("LOOP end (");
                        m_debugString.Append(lastRuleNo);
                        m_debugString.Append("): ");
                        appendRest(m_debugString);
                        m_debugString.Append(Environment.NewLine);
                        m_debugString.Append(XVARIANT.getLine());
                        m_debugString.Append(Environment.NewLine);
                        writeDebugInFile();
                    }
                    if (!used)
                    {
                        if (useDebugString)
                        {
                            m_debugString.Append("LOOP EXIT");
                            m_debugString.Append(Environment.NewLine);
                            m_debugString.Append(XVARIANT.getLine());
                            m_debugString.Append(Environment.NewLine);
                            writeDebugInFile();
                        }
                        // treat the rest in the main loop (later) 
                        m_ruleNo = lastRuleNo + 1;
                        return 0;
                    }
                    // Each pass gets its own run number, so successive passes through the block
                    // become separate groups when arranged.
                    code = selectSymbols(firstRuleNo, lastRuleNo, ++m_runNo, repetitions, useDebugString);
                    if (code < 0)
                        return -1;
                    // Restarts at the block's first position on whatever text remains.
                    m_ruleNo = firstRuleNo;
                    repetitions = 1;
                    used = false;
                    objPos = getVariants(varid, m_fullidentcode, m_index1, m_ruleNo, out emptyP, out numberP, out numExtractP, out stringP);
                }
            } while (--maxIter >= 0);
            return -1;
        }

        /// <summary>
        /// Puts a symbol into column i of the row for Y 1. When that cell is taken, the symbol goes
        /// into the first free cell of that column in a higher row. W - 1 following cells of the
        /// same row are then filled with copies, running the position rule for each cell. i is left
        /// one past the last cell used, so W 3 at column 4 fills 4, 5 and 6 and leaves i at 7.
        /// maxIdx grows only for symbols that landed on the Y 1 row.
        /// </summary>
        private int placeSymbol(SymbolExt xExt, ref int i, ref int maxIdx)
        {
            int pos = 1 - m_minY;
            if (i >= m_arrangedSymbols.GetLength(1))  // out of range
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'placeSymbol' failed at #1." + Environment.NewLine;
                return -1;
            }
            while (pos < m_arrangedSymbols.GetLength(0))
            {
                if (m_arrangedSymbols[pos, i] == null)  // not occupied
                {
                    m_arrangedSymbols[pos, i] = xExt;
                    xExt.actPositionY = pos;
                    xExt.actPositionZ = i++;

                    // ---- if sym defines a position rule then do it -----
                    PosRule rule = xExt.xvariant.poswRule;
                    if (rule != null)
                    {
                        bool succeed = rule.eval(this, xExt);
                        if (!succeed)
                        {
                            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'placeSymbol' failed at #2." + Environment.NewLine;
                            return -1;
                        }
                    }

                        // W 0 and W 1 both take a single cell, since a copy is added only while
                        // --num1 stays above 0.
                        int num1 = xExt.xvariant.SYM_POSW_;
                        while (--num1 > 0)
                        {
                            if (i >= m_arrangedSymbols.GetLength(1))
                            {
                                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'placeSymbol' failed at #3." + Environment.NewLine;
                                return -1;
                            }
                            SymbolExt xExt_copy = new SymbolExt(xExt);
                            m_arrangedSymbols[pos, i] = xExt_copy;
                            m_arrangedSymbols[pos, i].actPositionY = pos;
                            m_arrangedSymbols[pos, i].actPositionZ = i++;
                            if (rule != null)
                            {
                                bool succeed = rule.eval(this, xExt_copy);
                                if (!succeed)
                                {
                                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'placeSymbol' failed at #4." + Environment.NewLine;
                                    return -1;
                                }
                            }
                        }
                        if ((pos == 1 - m_minY) && (i > maxIdx))
                            maxIdx = i;
                        return 0;
                }
                pos++;
            }

            // out of range
            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'placeSymbol' failed." + Environment.NewLine;
            return -1;
        }

        /// <summary>
        /// Places xExt and the following symbols of the same run, in sorted order, into the rows
        /// for Y 1 and above, starting at column maxIdx. j is the caller's index of the next
        /// unplaced symbol. It is advanced here and stops at the first symbol of another run.
        /// Columns whose Y 0 symbol has W 0 are skipped for symbols that have a width.
        /// </summary>
        private int arrangeSymbolsByRunNo(SymbolExt xExt, int max, ref int maxIdx, ref int j, bool useDebugString)
        {
            int act_run = xExt.runNo;
            // j merkt sich welche Symbole platziert wurden in m_arrangedSymbols
            int start = maxIdx;
            int maxIdx1 = maxIdx;
            SymbolExt xExt_before = null;
            while (true)
            {
                // Every column below max was filled on the Y 0 row by arrangeSymbols, so the Y 0
                // cell read below exists. Reaching max fails.
                if (maxIdx1 >= max)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbolsByRunNo' failed." + Environment.NewLine;
                    return -1;
                }

                // "$NULL$" Symbole sollen ohne W keine Position bekommen
                if (m_arrangedSymbols[-m_minY, maxIdx1].xvariant.SYM_POSW_ == 0 && xExt.xvariant.SYM_POSW_ != 0)
                {
                    maxIdx1++;
                    continue;
                }

                xExt_before = xExt;
                int code = placeSymbol(xExt, ref maxIdx1, ref maxIdx);
                if (code < 0)
                    return -1;

                if (j >= m_selectedSymbols.Count)
                    break;
                xExt = m_selectedSymbols[j];
                if (xExt.runNo != act_run)
                    break;
                j++;

                // right to left arrangement, e.g. arabic
                if (xExt.xvariant.SYM_POSY_ > xExt_before.xvariant.SYM_POSY_)
                {
                    // A symbol on a higher Y than the previous one restarts at the run's first
                    // column, or at the column of the latest earlier symbol of this run whose X is
                    // not greater than its own.
                    maxIdx1 = start;
                    for (int k = j - 2; k >= 0; k--)
                    {
                        SymbolExt x = m_selectedSymbols[k];
                        if (x.runNo != act_run)
                            break;
                        if (x.xvariant.SYM_POSX_ <= xExt.xvariant.SYM_POSX_)
                        {
                            maxIdx1 = x.actPositionZ;
                            break;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// arranges a symbol with Y = -1
        /// </summary>
        private int arrangeSymbolsYMinus1(SymbolExt xExt, int max, ref int maxIdx, bool useDebugString)
        {
            // Places a symbol on grid row 0, which is the row for Y -1 when the lowest Y is -1. It
            // first moves maxIdx to a column whose Y 0 symbol agrees with it on having zero or
            // non-zero width. It then jumps ahead to a later Y 0 symbol from the same run and
            // position, if one exists, writes the symbol there and fills W - 1 more cells. maxIdx
            // is left one past the last cell, so the next Y -1 symbol lands to its right.
            while (true)
            {
                if (maxIdx >= max)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbolsYMinus1' failed at #1." + Environment.NewLine;
                    return -1;
                }
                if ((m_arrangedSymbols[-m_minY, maxIdx].xvariant.SYM_POSW_ == 0 && xExt.xvariant.SYM_POSW_ != 0) ||
                    (m_arrangedSymbols[-m_minY, maxIdx].xvariant.SYM_POSW_ != 0 && xExt.xvariant.SYM_POSW_ == 0))
                {
                    maxIdx++;
                    continue;
                }
                break;
            }

            SymbolExt xyMinus1 = null;
            int j;
            for (j = maxIdx + 1; j < max; j++)
                if (m_arrangedSymbols[-m_minY, j].runNo == xExt.runNo &&
                    m_arrangedSymbols[-m_minY, j].xvariant.ATT_POS_ >= xExt.xvariant.ATT_POS_ &&
                    m_arrangedSymbols[-m_minY, j].xvariant.ATT_POS_ == xExt.xvariant.ATT_POS_)
                {
                    xyMinus1 = m_arrangedSymbols[-m_minY, j];
                    break;
                }
            if ((xyMinus1 != null) && (xyMinus1.actPositionZ > maxIdx))
                maxIdx = xyMinus1.actPositionZ;
            m_arrangedSymbols[0, maxIdx] = xExt;
            xExt.actPositionY = 0;
            xExt.actPositionZ = maxIdx++;

            // --------- do_RULE( xExt ) --------------
            PosRule rule = xExt.xvariant.poswRule;
            if (rule != null)
            {
                bool ret = rule.eval(this, xExt);
                if (!ret)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbolsYMinus1' failed at #2." + Environment.NewLine;
                    return -1;
                }
            }

            int num1 = xExt.xvariant.SYM_POSW_;
            while (--num1 > 0)
            {
                // arrange into matrix
                if (maxIdx >= max)
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbolsYMinus1' failed at #3." + Environment.NewLine;
                    return -1;
                }
                xyMinus1 = new SymbolExt(xExt);
                m_arrangedSymbols[0, maxIdx] = xyMinus1;
                m_arrangedSymbols[0, maxIdx].actPositionY = 0;
                m_arrangedSymbols[0, maxIdx].actPositionZ = maxIdx++;

                if (rule != null)
                {
                    bool succeed = rule.eval(this, xyMinus1);
                    if (succeed == false)
                    {
                        m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbolsYMinus1' failed at #4." + Environment.NewLine;
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks m_selectedSymbols backward from m_backDeltaIndex and gives xv to the first symbol
        /// from LOOP block 1. The cursor ends past that symbol, so the next call replaces an
        /// earlier one. When no such symbol is left, the variant is dropped.
        /// </summary>
        private void sortInOwrXvariants(XVARIANT xv)
        {
            while (m_backDeltaIndex >= 0)
            {
                SymbolExt sym = m_selectedSymbols[m_backDeltaIndex--];
                if (sym.runNoLoop == 1)
                {
                    sym.xvariant = xv;
                    break;
                }
            }
        }

        /// <summary>
        /// Forward counterpart of sortInOwrXvariants, walking from m_forwardDeltaIndex toward the
        /// end of the list.
        /// </summary>
        private void sortInOwrXvariants1(XVARIANT xv)
        {
            while (m_forwardDeltaIndex < m_selectedSymbols.Count)
            {
                SymbolExt sym = m_selectedSymbols[m_forwardDeltaIndex++];
                if (sym.runNoLoop == 1)
                {
                    sym.xvariant = xv;
                    break;
                }
            }
        }

        /// <summary>
        /// Sortiert die vorher in Listen gespeicherten Symbole.
        /// </summary>
        private int arrangeSymbols(bool useDebugString)
        {
            // Sorts the selected symbols with SymbolExt.compare, which puts every Y 0 symbol
            // first, and lays those out left to right on the Y 0 row with W cells each. Set-aside
            // SYM_OWR_ variants then replace the variants of first-block LOOP symbols. The
            // remaining symbols go to row 0 when their Y is -1, and to the rows for Y 1 and above
            // otherwise. When placement in those upper rows fails, the symbols from there on move
            // to the unarranged list.
            m_selectedSymbols.Sort(new Comparison<SymbolExt>(SymbolExt.compare));         

            if (useDebugString)
            {
                m_debugString.Append("Sorted symbols:");
                m_debugString.Append(Environment.NewLine);
                foreach (SymbolExt sym in m_selectedSymbols)
                {
                    m_debugString.Append("RunNo: ");
                    m_debugString.Append((sym.runNo.ToString() + "   ").Substring(0, 2));
                    m_debugString.Append(" | ");
                    m_debugString.Append("LN: ");
                    m_debugString.Append((sym.runNoLoop.ToString() + "   ").Substring(0, 1));
                    m_debugString.Append(" | ");
                    sym.xvariant.print(m_debugString);
                    m_debugString.Append(Environment.NewLine);
                }
                m_debugString.Append(XVARIANT.getLine());
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }

            // land is the grid row for Y 0. num counts the columns used on it and later bounds the
            // other rows.
            int i = 0, num = 0, land = -m_minY;
            // Y = 0, no OWR
            SymbolExt xExt = null;
            // runLn[r] is the first Y 0 column of run r taken by a symbol with a width that is not
            // $NULL$, or -1; symbols of that run on other rows start there. Run numbers are at
            // most m_runNo, which sizes the table.
            int[] runLn = new int[m_runNo + 1];
            for (int l = 0; l < m_runNo + 1; l++)
                runLn[l] = -1;            
            for (;i < m_selectedSymbols.Count; i++)
            {
                xExt = m_selectedSymbols[i];
                // The sort puts Y 0 symbols first, so the first symbol with another Y ends this
                // phase.
                if (xExt.xvariant.SYM_POSY_ != 0) // upper or lower position
                    break;

                if (num >= m_arrangedSymbols.GetLength(1))
                {
                    m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbols' failed at #1." + Environment.NewLine;
                    return -1;
                }

                int runLoop = runLn[xExt.runNo];
                // "$NULL$" Symbole sollen ohne W keine Position bekommen
                if (runLoop == -1 && xExt.xvariant.SYM_POSW_ != 0 && xExt.xvariant.ATT_VAL_ != "$NULL$")
                    runLn[xExt.runNo] = num;
                m_arrangedSymbols[land, num] = xExt;
                xExt.actPositionY = land;
                xExt.actPositionZ = num++;

                PosRule rule = xExt.xvariant.poswRule;
                if (rule != null)
                {
                    bool succeed = rule.eval(this, xExt);
                    if (succeed == false)
                    {
                        m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbols' failed at #2." + Environment.NewLine;
                        return -1;
                    }
                }
                // W 0 and W 1 take one cell. Each further cell gets a copy named ____, which
                // renders as an empty cell.
                int j = xExt.xvariant.SYM_POSW_;
                while (--j > 0)
                {
                    xExt = new SymbolExt(xExt);
                    if (num >= m_arrangedSymbols.GetLength(1))
                    {
                        m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbols' failed at #3." + Environment.NewLine;
                        return -1;
                    }
                    m_arrangedSymbols[land, num] = xExt;
                    xExt.actPositionY = land;
                    xExt.actPositionZ = num++;

                    if (rule != null)
                    {
                        bool succeed = rule.eval(this, xExt);
                        if (succeed == false)
                        {
                            m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'arrangeSymbols' failed at #2." + Environment.NewLine;
                            return -1;
                        }
                    }
                }
            }

            // all symbols arranged
            if (i == m_selectedSymbols.Count)
                return 0;

            // The forward cursor starts at the first symbol off the Y 0 row, and the backward
            // cursor at the last symbol.
            m_forwardDeltaIndex = i;          // symbol index 
            m_backDeltaIndex = m_selectedSymbols.Count - 1;    // symbol index
            foreach (XVARIANT xv in m_owrXvariants)
                if (xv.SYM_OWR_ < 0)
                {
                    sortInOwrXvariants(xv);
                }
                else
                {
                    sortInOwrXvariants1(xv);
                }

            // remaining symbols (Y = -1 and Y = 1)

            int maxIdxYminus1 = 0;
            int maxIdxYplus1 = 0;

            while (i < m_selectedSymbols.Count)
            {
                xExt = m_selectedSymbols[i++];

                int code;
                if (xExt.xvariant.SYM_POSY_ == -1)
                {
                    // A Y -1 symbol starts no further left than its run's first Y 0 column.
                    int runLoop = runLn[xExt.runNo];
                    if (runLoop > maxIdxYminus1)
                        maxIdxYminus1 = runLoop;
                    code = arrangeSymbolsYMinus1(xExt, num, ref maxIdxYminus1, useDebugString);
                    if (code < 0)
                        return -1;
                }
                else
                {  
                    // Any other symbol starts exactly at its run's first Y 0 column when the run
                    // has one, and otherwise where the previous symbols ended.
                    int runLoop = runLn[xExt.runNo];
                    if (runLoop > -1)
                        maxIdxYplus1 = runLoop;
                    code = arrangeSymbolsByRunNo(xExt, num, ref maxIdxYplus1, ref i, useDebugString);
                    if (code < 0)
                    {
                        // Steps back one entry so the symbol taken last is among those moved to
                        // the unarranged list; cells already written stay in the grid.
                        i--;
                        break;
                    }
                }
            }

            // remaining symbols that could not be arranged
            while (i < m_selectedSymbols.Count)
            {
                xExt = m_selectedSymbols[i++];
                addPos1Variant(xExt);
            }
            return 0;
        }

        /// <summary>
        /// Builds the result from the grid. Rows with no symbol are dropped, and the width is the
        /// number of occupied cells on the Y 0 row, which equals its used length because that row
        /// is filled from column 0 without gaps. Occupied counts of 0, 4 and 2 give a 2 x 4 result.
        /// Cells beyond that width on other rows are not copied. Layers are sorted before being
        /// attached.
        /// </summary>
        private Decomposition getArrangementInfo()
        {
            int n0 = m_arrangedSymbols.GetLength(0);
            int n1 = m_arrangedSymbols.GetLength(1);
            int[] actLine = new int[n0];
            int noFullLines = 0;
            int i = 0, j = 0;
            for (; i < n0; i++)
            {
                for (j = 0; j < n1; j++)
                    if (m_arrangedSymbols[i, j] != null)
                        actLine[i]++;
                if (actLine[i] > 0)
                    noFullLines++;
            }
            int maxPosNumOnInitialLine = actLine[-m_minY];
            Decomposition arrIn = new Decomposition();
            arrIn.identString = m_identString;
            arrIn.m_symbols = new SymbolExt[noFullLines, maxPosNumOnInitialLine];
            arrIn.doubleLayers = m_doubleLayers;
            int k = 0;
            for (i = 0; i < n0; i++)
                if (actLine[i] != 0)
                {
                    for (j = 0; j < maxPosNumOnInitialLine; j++)
                    {
                        SymbolExt str = m_arrangedSymbols[i, j];
                        arrIn.m_symbols[k, j] = str;
                        if (str != null)
                            arrIn.noSymbols++;
                    }
                    k++;
                }
            if (m_layers != null)
            {
                m_layers.Sort();
                arrIn.layers = m_layers;
            }
            return arrIn;
        }

        /// <summary>
        /// Appends the unread part of the working code, from the cursor to the end.
        /// </summary>
        private void appendRest(StringBuilder buffer)
        {
            buffer.Append(m_fullidentcode.Substring(m_index1));
        }

        /// <summary>
        /// Assumes identcode starts with xv's ATT_VAL_ and counts how many following positions,
        /// from 2 onward in xv's VARID_, match literal text one after another. It stops at the
        /// first position with no list, no match or only a placeholder match, or at the end of the
        /// text. For ABC, an xv of A whose VARID_ lists B at position 2 and C at 3 gives 2.
        /// </summary>
        private int test_xvariantOccursXTimes(XVARIANT xv, string identcode)
        {
            int times = 0;
            int index = xv.ATT_VAL_.Length;
            int pos = 2;
            string varid = xv.VARID_;

            do
            {
                bool emptyP, numberP, numExtractP, stringP;
                List<XVARIANT> objPos = getVariants(varid, identcode, index, pos++, out emptyP, out numberP, out numExtractP, out stringP);
                if ((objPos == null) || (objPos.Count == 0) || emptyP || numberP || numExtractP || stringP)
                    break;
                times++;
                index = index + objPos[0].ATT_VAL_.Length;
            }
            while (index < identcode.Length);
            return times;
        }

        /// <summary>
        /// Finds the position-1 candidates for the whole working code, failing when a placeholder
        /// matches there. With several candidates, each of the scan's symbol type with a non-empty
        /// value is scored by test_xvariantOccursXTimes on str, and only those with the top score
        /// are kept. A top score of 0 fails. Several equal winners are all returned, and the later
        /// selection resolves between them.
        /// </summary>
        private List<XVARIANT> findPos1Variants(string str)
        {
            bool emptyP, numberP, numExtractP, stringP;
            List<XVARIANT> objPos = getVariants("", this.m_fullidentcode, 0, 1, out emptyP, out numberP, out numExtractP, out stringP);
            if ((objPos == null) || emptyP || numberP || numExtractP || stringP)
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'findPos1Variants' failed (nothing found at pos 1)." + Environment.NewLine;
                return null;
            }
            if (objPos.Count == 1)
                return objPos;

            // count the repetitions 
            int maxCount = 0;
            List<XVARIANT> variants1 = new List<XVARIANT>();
            foreach (XVARIANT xv in objPos)
                if ((xv.ATT_VAL_ != null) && (xv.ATT_VAL_ != "") && (xv.SYM_TYPE_ == m_symbolType))
                {
                    int count = test_xvariantOccursXTimes(xv, str);
                    if (count == maxCount)
                    {
                        if (count!=0)
                            variants1.Add(xv);    
                    }
                    else if (count > maxCount)
                    {
                        maxCount = count;
                        variants1.Clear ();
                        variants1.Add (xv);
                    }                    
                }

            if (variants1.Count == 1)
                return variants1;
            else if (variants1.Count == 0)
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'findPos1Variants' failed (nothing found at pos 1)." + Environment.NewLine;
            else  // we do ambiguity checks on the symbol level
                return variants1;
            return null;
        }

        /// <summary>
        /// Runs one scan. It resets the state, matches position 1 to fix the VARID_, then walks the
        /// later positions up to m_maxPosA through getVariants, consuming text according to the
        /// match type. It then selects symbols for every recorded position, arranges them and
        /// builds the grid. Returns null for a null code, failed matching at position 1, an empty
        /// ATT_VAL_ as first candidate, failed string or count handling, failed selection or
        /// arrangement, or a scan that stopped before the VARID_'s last layer position.
        /// </summary>
        public Decomposition decomposeIdentCode(string identcode, string symType, bool useDebugString)
        {
            if (identcode == null)
                return null;
            m_symbolType = symType;
            init(identcode);
            if (useDebugString)
            {
                m_debugString = new StringBuilder();
                m_debugString.Append("decomposeIdentCode: ");
                appendRest(m_debugString);
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }

            List<XVARIANT> objPos1 = findPos1Variants(identcode);
            if (objPos1 == null)
                return null;

            // The first candidate's VARID_ decides which position lists are used from here on.
            XVARIANT xvariant = objPos1[0];
            if (xvariant.ATT_VAL_ == "")
                return null;
            
            m_symbolCandidates[0] = objPos1;
            // Position 1 is recorded for selection like every other position consumed outside a
            // LOOP block.
            m_rulePosIndex.Add(new Inds(1, 1, m_runNo));
            string varid = xvariant.VARID_;

            if (useDebugString)
            {
                xvariant.print(m_debugString);
                m_debugString.Append(Environment.NewLine);
                m_debugString.Append(XVARIANT.getLine());
                m_debugString.Append(Environment.NewLine);
                writeDebugInFile();
            }

            m_index1 += xvariant.ATT_VAL_.Length;
            m_ruleNo++;

            m_symbolCandidates[0] = objPos1;
            m_s[0] = xvariant.ATT_VAL_;          // Text-Symbol

            bool emptyP, numberP, numExtractP, stringP;
            List<XVARIANT> objPos;
            int code;

            while (true)   // the iteration over the identcode
            {
                // access to the list of variants ("Symbole")
                if (m_ruleNo > m_maxPosA)
                    break;

                objPos = getVariants(varid, m_fullidentcode, m_index1, m_ruleNo, out emptyP, out numberP, out numExtractP, out stringP);
                // When a position has no candidates, the scan can only go on through a repetition
                // count followed by a LOOP block, which selectVariantsInLoop tries. If that fails,
                // scanning stops here, but the positions matched so far are still selected and
                // arranged.
                if ((objPos == null) || (objPos.Count == 0))
                {
                    code = selectVariantsInLoop(varid, objPos, emptyP, numberP, numExtractP, stringP, useDebugString);
                    if (code == 0)
                        continue;
                    break;
                }

                xvariant = objPos[0];
                if (xvariant.ATT_VAL_ == "")
                    return null;

                m_symbolCandidates[m_ruleNo - 1] = objPos;
                m_s[m_ruleNo - 1] = xvariant.ATT_VAL_;          // Text-Symbol

                if (useDebugString)
                {
                    appendRest(m_debugString);
                    m_debugString.Append(Environment.NewLine);
                    m_debugString.Append("Candidates:");
                    m_debugString.Append(Environment.NewLine);
                    foreach (XVARIANT xv in objPos)
                    {
                        xv.print(m_debugString);
                        m_debugString.Append(Environment.NewLine);
                        m_debugString.Append(XVARIANT.getLine());
                        m_debugString.Append(Environment.NewLine); ;
                    }
                    writeDebugInFile();
                }

                // The branches are tested in this order, so a quoted string, a count or a number
                // placeholder wins over a LOOP marker on the first candidate.
                if (stringP)
                {
                    code = skipString(useDebugString);
                    if (code < 0)
                        return null;
                    m_ruleNo++;
                }
                else if (numExtractP)
                {
                    // The expanded text is matched again at the same position, hence the continue
                    // without advancing m_ruleNo.
                    code = expandNumextract(varid, useDebugString);
                    if (code >= 0)
                        continue;
                    return null;
                }
                else if (numberP)
                {
                    // The number's digits are skipped, and only the position is recorded.
                    m_rulePosIndex.Add(new Inds(m_ruleNo, m_ruleNo, m_runNo));
                    skipNumber(useDebugString);
                    m_ruleNo++;
                }
                else if (xvariant.SYM_BUILD_ == "LOOP")
                {
                    // LOOP blocks select their own symbols as they go, so no Inds entry is added;
                    // the run counter then moves on so that later positions form a new run.
                    code = selectVariantsInLoop(varid, objPos, emptyP, numberP, numExtractP, stringP, useDebugString);
                    if (code < 0)
                        return null;
                    m_runNo++;
                }
                else if (emptyP)
                {
                    // $NULL$ consumes no text but still records the position, so its symbol can be
                    // selected.
                    m_rulePosIndex.Add(new Inds(m_ruleNo, m_ruleNo, m_runNo));
                    m_ruleNo++;
                }        
                else
                {
                    m_index1 += xvariant.ATT_VAL_.Length;
                    m_rulePosIndex.Add(new Inds(m_ruleNo, m_ruleNo, m_runNo));
                    m_ruleNo++;
                }
            }

            foreach (Inds inds in m_rulePosIndex)
            {
                // fill m_selectedSymbols with symbols from m_symbolCandidates that correspond with the position indexes
                code = selectSymbols(inds.posStart, inds.posEnd, inds.runNo, 1, useDebugString);
                if (code < 0)
                    return null;
            }

            // sort out symbols by its attributes and set symbol positions
            code = arrangeSymbols(useDebugString);
            if (code < 0)
                return null;

            int maxPosNumOnInitialLine = getMaxPosWithLayer(varid);
            // Rejects a scan whose last position comes before the VARID_'s last layer position; a
            // layer at position 6 with the scan ending after position 4 (m_ruleNo 5) returns null.
            if (m_ruleNo - 1 < maxPosNumOnInitialLine)
                return null;

            Decomposition decomp = getArrangementInfo();
            decomp.owrSymbols = m_owrSymbols;
            return decomp;
        }

        /// <summary>
        /// Advances index past spaces only; tabs and other whitespace stop it. Used between the
        /// tokens of the rule grammar.
        /// </summary>
        public static void skipBlanksInString (string buffer, ref int index)
        {
            while (index < buffer.Length && buffer[index] == ' ')
                index++;
        }


        /// <summary>
        /// VALUE '[' NUMBER ']'
        /// </summary>
        private VALUE parseValRule(string buffer, ref int index)
        {
            // Parses VALUE[n] with a case-insensitive keyword and optional spaces, so value [ 2 ]
            // gives VALUE(2). On failure it returns null, but index may already have moved past
            // spaces or the keyword, and a caller trying another form continues from there.
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 5 || string.Compare(buffer, index, "VALUE", 0, 5, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 5;
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "[", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            skipBlanksInString(buffer, ref index);
            string str = "";
            while (index < buffer.Length)
            {
                if (buffer[index] < '0' || buffer[index] > '9')
                    break;
                str = str + buffer[index];
                index++;
            }
            int num = 0;
            if (str.Length > 0)
                num = Tools.stringToInt(str.ToString());
            else
                return null;
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "]", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            return new VALUE(num);
        }

        /// <summary>
        /// SMA ' \''
        /// </summary>
        private string parseSMARule(string buffer, ref int index)
        {
            // Reads a single-quoted text without escapes and returns its content; '' gives an
            // empty string. Returns null when the opening or closing quote is missing.
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "'", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            StringBuilder str = new StringBuilder(100);
            while (index < buffer.Length)
            {
                if (buffer[index] == '\'')
                    break;
                str.Append(buffer[index]);
                index++;
            }
            if ((index >= buffer.Length) || (buffer[index] != '\''))
                return null;
            index += 1;
            return str.ToString();
        }

        /// <summary>
        /// Parses = or &lt;&gt; followed by a quoted text. op reports which operator was found, and
        /// null is returned when neither is at index.
        /// </summary>
        private CompS parseComp1Rule(string buffer, ref int index, out string op)
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if ((len >= 1) && (string.Compare(buffer, index, "=", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) == 0))
            {
                op = "=";
                index++;
            }
            else if ((len >= 2) &&
                     (string.Compare(buffer, index, "<>", 0, 2, true, System.Globalization.CultureInfo.InvariantCulture) == 0))
            {
                op = "<>";
                index += 2;
            }
            else
            {
                op = null;
                return null;
            }

            string str = parseSMARule(buffer, ref index);
            if (str == null)
                return null;
            CompS comp = new CompS(str);
            return comp;
        }

        /// <summary>
        /// Parses IN or NOTIN followed by {'a', 'b', ...} with at least one item; the texts become
        /// a Comp2_t.
        /// </summary>
        private Comp2_t parseComp2Rule(string buffer, ref int index, out string op)
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if ((len >= 2) &&
                string.Compare(buffer, index, "IN", 0, 2, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                op = "IN";
                index += 2;
            }
            else if ((len >= 5) &&
                     (string.Compare(buffer, index, "NOTIN", 0, 5, true, System.Globalization.CultureInfo.InvariantCulture) == 0))
            {
                op = "NOTIN";
                index += 5;
            }
            else
            {
                op = null;
                return null;
            }
                
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "{", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            List<string> strs = new List<string>();
            string s = parseSMARule(buffer, ref index);
            if (s == null)
                return null;
            strs.Add(s);
            while (true)
            {
                skipBlanksInString(buffer, ref index);
                len = buffer.Length - index;
                if ((len < 1) || (string.Compare(buffer, index, ",", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0))
                    break;
                index += 1;
                s = parseSMARule(buffer, ref index);
                if (s == null)
                    return null;
                strs.Add(s);
            }
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if ((len < 1) || (string.Compare(buffer, index, "}", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0))
                return null;
            index += 1;
            Comp2_t comp = new Comp2_t(strs);
            return comp;
        }

        /// <summary>
        /// Parses one comparison: a VALUE[n] or M[n] operand, then either = or &lt;&gt; with one
        /// text, or IN or NOTIN with a set, as in VALUE[2] IN {'A','B'}. M[n] needs n of at least
        /// 1. Returns null on any syntax error.
        /// </summary>
        private EXPR parseExprRule(string buffer, ref int index)
        {
            MR markerRule = null;
            VALUE valueRule = parseValRule(buffer, ref index);
            if (valueRule == null)
            {
                int num = parseMarkerRule(buffer, ref index);
                if (num < 1)
                    return null;
                markerRule = new MR(num);
            }
            string op = null;
            CompS comp1 = parseComp1Rule(buffer, ref index, out op);
            Comp2_t comp2 = (comp1 == null) ? parseComp2Rule(buffer, ref index, out op) : null;
            if ((comp1 == null) && (comp2 == null))
                return null;
            return new EXPR(valueRule, markerRule, op, comp1, comp2);
        }

        /// <summary>
        /// Joins comparisons with AND; a malformed comparison after an AND fails the whole group.
        /// </summary>
        private Rule parseForkRule(string buffer, ref int index)
        {
            EXPR node = parseExprRule(buffer, ref index);
            if (node == null)
                return null;
            List<EXPR> nodes = new List<EXPR>();
            nodes.Add(node);
            while (true)
            {
                skipBlanksInString(buffer, ref index);
                int len = buffer.Length - index;
                if ((len < 3) || (string.Compare(buffer, index, "AND", 0, 3, true, System.Globalization.CultureInfo.InvariantCulture) != 0))
                    break;
                index += 3;
                node = parseExprRule(buffer, ref index);
                if (node == null)
                    return null;
                nodes.Add(node);
            }

            return new Rule(nodes);
        }

        // OR Operator
        private Rules parseLhsRule(string buffer, ref int index)
        {
            // Joins AND groups with OR, so AND binds tighter: A OR B AND C becomes the groups [A]
            // and [B, C]. Only trailing spaces may follow; any other leftover text fails.
            Rule rule = parseForkRule(buffer, ref index);
            if (rule == null)
                return null;
            List<Rule> rules = new List<Rule>();
            rules.Add(rule);
            while (true)
            {
                skipBlanksInString(buffer, ref index);
                int len = buffer.Length - index;
                if ((len < 2) || (string.Compare(buffer, index, "OR", 0, 2, true, System.Globalization.CultureInfo.InvariantCulture) != 0))
                    break;
                index += 2;
                rule = parseForkRule(buffer, ref index);
                if (rule == null)
                    return null;
                rules.Add(rule);
            }

            skipBlanksInString(buffer, ref index);
            int len1 = buffer.Length - index;
            if (len1 > 0)
                return null;

            return new Rules(rules, buffer);
        }

        /// <summary>
        /// Compiles ATT_RULE_ into lhsFunc; an invalid rule logs its text and returns -1.
        /// </summary>
        private int parseRule(XVARIANT xvariant)
        {
            m_lastruleNo++;
            int index = 0;
            Rules rules = parseLhsRule(xvariant.ATT_RULE_, ref index);
            if (rules != null)
                xvariant.lhsFunc = rules;
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parseRule' failed. Invalid rule: '" + xvariant.ATT_RULE_ + "'." + Environment.NewLine;
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Parses M[n], with M in either case, and returns n, taking everything up to the first ]
        /// as the number. Returns -1 when M, [ or ] is missing or the brackets are empty. Bracket
        /// text that is not a number gives int.MinValue, which every caller rejects by range.
        /// </summary>
        private int parseMarkerRule(string buffer, ref int index)
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "M", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return -1;
            index += 1;
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "[", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return -1;
            index += 1;
            skipBlanksInString(buffer, ref index);
            int st = index;
            int en = -1;
            for (int i = st; i < buffer.Length; i++ )
                if (buffer[i] == ']')
                {
                    en = i;
                    index = en + 1;
                    break;
                }
            if (en <= st)
                return -1;
            string strNum = buffer.Substring(st, en - st);
            return Tools.stringToInt(strNum);
        }

        /// <summary>
        /// Parses STRSUBST(a, b, c) with exactly three arguments, each in a form accepted by
        /// parseStrCRRule.
        /// </summary>
        private STRCR[] parseStrSubstRule(string buffer, ref int index)
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 8 || string.Compare(buffer, index, "STRSUBST", 0, 8, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 8;
            skipBlanksInString(buffer, ref index);
            if (len < 1 || string.Compare(buffer, index, "(", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            List<STRCR> strCRs = new List<STRCR>();
            STRCR strCR = parseStrCRRule(buffer, ref index);
            if (strCR == null)
                return null;
            strCRs.Add(strCR);
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, ",", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            strCR = parseStrCRRule(buffer, ref index);
            if (strCR == null)
                return null;
            strCRs.Add(strCR);
            skipBlanksInString(buffer, ref index);
            len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, ",", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            strCR = parseStrCRRule(buffer, ref index);
            if (strCR == null)
                return null;
            strCRs.Add(strCR);
            skipBlanksInString(buffer, ref index);
            if (len < 1 || string.Compare(buffer, index, ")", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            return strCRs.ToArray();
        }
        /// <summary>
        /// Parses STRCONCAT(a, b, ...) with one or more arguments.
        /// </summary>
        private STRCR[] parseStrConcatRule(string buffer, ref int index)
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 9 || string.Compare(buffer, index, "STRCONCAT", 0, 9, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 9;
            skipBlanksInString(buffer, ref index);
            if (len < 1 || string.Compare(buffer, index, "(", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            List<STRCR> strCRs = new List<STRCR>();
            STRCR strCR = parseStrCRRule(buffer, ref index);
            if (strCR == null)
                return null;
            strCRs.Add(strCR);
            while (true)
            {
                skipBlanksInString(buffer, ref index);
                len = buffer.Length - index;
                if (len < 1 || string.Compare(buffer, index, ",", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                    break;
                index += 1;
                strCR = parseStrCRRule(buffer, ref index);
                if (strCR == null)
                    return null;
                strCRs.Add(strCR);
            }
            skipBlanksInString(buffer, ref index);
            if (len < 1 || string.Compare(buffer, index, ")", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            return strCRs.ToArray();
        }

        /// <summary>
        /// Reads a quoted literal for derivations; unlike parseSMARule, an empty '' is rejected.
        /// </summary>
        private string parseStrRuleString(string buffer, ref int index) // ' Quote'
        {
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len < 1 || string.Compare(buffer, index, "'", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 1;
            int st = index;
            int en = -1;
            for (int i = st; i < buffer.Length; i++)
                if (buffer[i] == '\'')
                {
                    en = i;
                    index = en + 1;
                    break;
                }
            if (en <= st)
                return null;
            String str = buffer.Substring(st, en - st);
            return str;
        }

        /// <summary>
        /// Parses one derivation operand, trying SYM_NAME_, SYM_REF_, M[n], VALUE[n] and then a
        /// quoted literal in that order; the STRCR records which form matched.
        /// </summary>
        private STRCR parseStrCRRule(string buffer, ref int index)
        {
            string str = null;
            string coord = null;
            int markerNo = -1;
            VALUE val = null;
            skipBlanksInString(buffer, ref index);
            int len = buffer.Length - index;
            if (len >= 9 && string.Compare(buffer, index, "SYM_NAME_", 0, 9, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                str = "SYM_NAME_";
                index += 9;
            }
            else if (len >= 8 && string.Compare(buffer, index, "SYM_REF_", 0, 8, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
            {
                str = "SYM_REF_";
                index += 8;
            }
            else
            {
                markerNo = parseMarkerRule(buffer, ref index);
                if (markerNo < 0)
                {
                    val = parseValRule(buffer, ref index);// z.B. =VALUE[1]
                    if (val == null)
                    {
                        coord = parseStrRuleString(buffer, ref index);// z.B. 'y'
                        if (coord == null)
                            return null;
                    }
                }
            }
            return new STRCR(str, coord, markerNo, val);
        }

        /// <summary>
        /// Parses operands joined by &amp;, as in SYM_NAME_ &amp; 'x'; a single operand is allowed.
        /// </summary>
        private STRCR[] parseDrvSeq(string buffer, ref int index)
        {
            List<STRCR> strCRs = new List<STRCR>();
            STRCR strCR = parseStrCRRule(buffer, ref index);
            if (strCR == null)
                return null;
            strCRs.Add(strCR);
            while (true)
            {
                skipBlanksInString(buffer, ref index);
                int len = buffer.Length - index;
                if (len < 1 || string.Compare(buffer, index, "&", 0, 1, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                    break;
                index += 1;
                strCR = parseStrCRRule(buffer, ref index);
                if (strCR == null)
                    return null;
                strCRs.Add(strCR);
            }
            return strCRs.ToArray();
        }


        /// <summary>
        /// Tries STRSUBST first, then STRCONCAT, then a plain &amp; sequence; the last two both
        /// produce concatenation arguments.
        /// </summary>
        private DRV parseIsDerivedFrom(string buffer, ref int index)
        {
            STRCR[] SubstArgs = null;
            STRCR[] concatArgs = null;
            SubstArgs = parseStrSubstRule(buffer, ref index);
            if (SubstArgs == null)
            {
                concatArgs = parseStrConcatRule(buffer, ref index);
                if (concatArgs == null)
                    concatArgs = parseDrvSeq(buffer, ref index);
                if (concatArgs == null)
                    return null;
            }
            return new DRV(SubstArgs, concatArgs);
        }

        /// <summary>
        /// Parses a position rule of the form target := derivation, where the target is M[n],
        /// SYM_NAME_ or SYM_REF_, as in SYM_NAME_ := STRSUBST(SYM_NAME_, 'a', 'b'). A marker target
        /// leaves str null, and a field target leaves markerNo -1.
        /// </summary>
        private PosRule parsePoswRule(string buffer, ref int index)
        {
            string str = null;  // SYM_NAME_ or SYM_REF_
            int markerNo = parseMarkerRule(buffer, ref index);
            if (markerNo < 0)
            {
                int len = buffer.Length - index;
                if (len >= 9 && string.Compare(buffer, index, "SYM_NAME_", 0, 9, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    str = "SYM_NAME_";
                    index += 9;
                }
                else if (len >= 8 && string.Compare(buffer, index, "SYM_REF_", 0, 8, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    str = "SYM_REF_";
                    index += 8;
                }
                else
                    return null;
            }
            skipBlanksInString(buffer, ref index);
            int len1 = buffer.Length - index;
            if (len1 < 2 || string.Compare(buffer, index, ":=", 0, 2, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                return null;
            index += 2;
            DRV drv = parseIsDerivedFrom(buffer, ref index);
            if (drv == null)
                return null;
            return new PosRule(str, markerNo, drv);
        }

        /// <summary>
        /// Compiles POSW_RULE_ into poswRule; an invalid rule logs its text and returns -1.
        /// </summary>
        private int parsePoswRule(XVARIANT xvariant)
        {
            int index = 0;
            PosRule rule = parsePoswRule(xvariant.POSW_RULE_, ref index);
            if (rule != null)
                xvariant.poswRule = rule;
            else
            {
                m_rulesErrorStringBuffer = m_rulesErrorStringBuffer + "Function 'parsePoswRule' failed. Invalid rule: '" + xvariant.POSW_RULE_ + "'." + Environment.NewLine;
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Parsing helpers that signal failure with the type's minimum value instead of throwing.
        /// </summary>
        public class Tools
        {
            /// <summary>
            /// 12 gives 12 and 1x gives int.MinValue; callers that need positive values reject the
            /// failure value by range.
            /// </summary>
            public static int stringToInt(string str)
            {
                int num;
                if (!int.TryParse(str, out num))
                    num = int.MinValue;
                return num;
            }

            public static long stringToLong(string str)
            {
                long num;
                if (!long.TryParse(str, out num))
                    num = long.MinValue;
                return num;
            }

            public Tools()
            {
            }
        }


        /// <summary>
        /// One row of the variant table together with its compiled condition (lhsFunc) and compiled
        /// position rule (poswRule), filled by the loaders.
        /// </summary>
        public class XVARIANT
        {
            public string VARID_ { get; set; }
            public string ATT_VAL_ { get; set; }
            public string SYM_TYPE_ { get; set; }
            public string SYM_BUILD_ { get; set; }
            public int ATT_POS_ { get; set; }
            public string ATT_OP_;
            public string ATT_RULE_ { get; set; }
            /// <summary>
            /// Load-order number, used as the tie-breaker in sortCompare.
            /// </summary>
            public int index;
            public string POSW_RULE_ { get; set; }
            public string SYM_NAME_ { get; set; }
            public string SYM_REF_ { get; set; }
            public string SYM_LAYER_ { get; set; }
            public int SYM_USE_ { get; set; }
            public int SYM_OWR_ { get; set; }
            public int SYM_POSX_ { get; set;  }          // [-20: +20]
            public int SYM_POSY_ { get; set; }           // [-2: +2]
            public int SYM_POSW_ { get; set; }           // [1: + 20]
            public Rules lhsFunc;
            public PosRule poswRule;

            /// <summary>
            /// Strings start empty so comparisons with an empty string need no null checks. X, Y
            /// and W start at int.MinValue and keep it when no value is read.
            /// </summary>
            public XVARIANT()
            {
                VARID_ = "";
                SYM_BUILD_ = "";
                ATT_OP_ = "";
                ATT_VAL_ = "";
                ATT_RULE_ = "";
                SYM_NAME_ = "";
                SYM_REF_ = "";
                SYM_LAYER_ = "";
                SYM_TYPE_ = "";
                SYM_POSX_ = int.MinValue;
                SYM_POSY_ = int.MinValue;
                SYM_POSW_ = int.MinValue;
                POSW_RULE_ = "";
                SYM_OWR_ = 0;
                lhsFunc = null;
                poswRule = null;
            }

            public static string getHeadline()
            {
                return "POS | VARID_     | SYM_BUIL_ | ATT_VAL_   | SYM_NAME_ | TYPE | SYM_USE_| X  | Y  | W  | OWR | ATT_RULE_                   ";
            }

            public static string getLine()
            {
                return "-----------------------------------------------------------------------------------------------------------------------";
            }

            /// <summary>
            /// Writes one trace row. Each value is padded with spaces and cut to a fixed width, so
            /// long values are truncated; ATT_VAL_ shows at most 10 characters. SYM_REF_ is written
            /// in full.
            /// </summary>
            public void print (StringBuilder buffer)
            {
                string blanks = "                                                                                                                         ";
                buffer.Append((ATT_POS_.ToString() + blanks).Substring(0, 3) + " | ");
                buffer.Append((VARID_ + blanks).Substring(0, 10) + " | ");
                buffer.Append((SYM_BUILD_ + blanks).Substring(0, 9) + " | ");
                buffer.Append((ATT_VAL_ + blanks).Substring(0, 10) + " | ");
                buffer.Append((SYM_NAME_ + blanks).Substring(0, 9) + " | ");
                buffer.Append((SYM_TYPE_ + blanks).Substring(0, 4) + " | ");
                buffer.Append((SYM_USE_ + blanks).Substring(0, 7) + " | ");
                buffer.Append((SYM_POSX_ + blanks).Substring(0, 2) + " | ");
                buffer.Append((SYM_POSY_ + blanks).Substring(0, 2) + " | ");
                buffer.Append((SYM_POSW_ + blanks).Substring(0, 2) + " | ");
                buffer.Append((SYM_OWR_ + blanks).Substring(0, 3) + " | ");
                buffer.Append(SYM_REF_ + " | ");
                buffer.Append((ATT_RULE_ + blanks).Substring(0, 80));
            }
        }

        // internal class for symbol (resource) positioning
        public class SymbolExt
        {
            /// <summary>
            /// A selected variant as placed in the grid: the run it belongs to, the LOOP block that
            /// produced it, its selection order and its final row and column.
            /// </summary>
            public XVARIANT xvariant;
            public int runNo;
            /// <summary>
            /// Number of the LOOP block that selected the symbol, or 0 outside LOOP blocks; symbols
            /// from block 1 can receive set-aside SYM_OWR_ variants.
            /// </summary>
            public int runNoLoop;
            /// <summary>
            /// Position in selection order within m_selectedSymbols, the final tie-breaker in
            /// compare.
            /// </summary>
            public int index;
            public string str;   // umgeschriebenes Text-Symbol

            /// <summary>
            /// Grid row and column, -1 until the symbol is placed; the column also keys markers in
            /// m_marker.
            /// </summary>
            public int actPositionY = -1;                         // y position of instance
            public int actPositionZ = -1;                         // z position  after creation

            public SymbolExt(XVARIANT v, int runNo, int index)
            {
                this.xvariant = v;
                this.runNo = runNo;
                this.index = index;
            }

            /// <summary>
            /// Makes a filler cell for a symbol wider than one cell: a fresh variant named ____
            /// that keeps only X, Y and W, the same run, and index int.MaxValue, so it sorts after
            /// real symbols that tie with it.
            /// </summary>
            public SymbolExt(SymbolExt symExt)
            {
                this.xvariant = new XVARIANT();
                this.xvariant.SYM_NAME_ = "____";
                this.xvariant.SYM_POSX_ = symExt.xvariant.SYM_POSX_;
                this.xvariant.SYM_POSY_ = symExt.xvariant.SYM_POSY_;
                this.xvariant.SYM_POSW_ = symExt.xvariant.SYM_POSW_;                
                this.runNo = symExt.runNo;
                this.index = int.MaxValue;
            }

            /// <summary>
            /// The name a position rule wrote, or else the variant's SYM_NAME_.
            /// </summary>
            public string Symbol {
                get {
                    if (this.str != null)
                        return this.str;
                    return xvariant.SYM_NAME_;
                }
            }

            /// <summary>
            /// Sort order for selection results: Y 0 before any other Y, then SYM_BUILD_ ENDL first
            /// and ENDR last, then run number, X, Y and finally selection order. Within one run, X
            /// -1 sorts before X 2, and two Y 0 symbols from runs 1 and 2 sort by run before X.
            /// </summary>
            public static int compare(SymbolExt x, SymbolExt y)
            {
                int x1 = x.xvariant.SYM_POSY_;
                int y1 = y.xvariant.SYM_POSY_;
                if (x1 == 0 && y1 != 0)
                    return -1;
                else if (x1 != 0 && y1 == 0)
                    return 1;
               
                if (x.xvariant.SYM_BUILD_ == "ENDL" && y.xvariant.SYM_BUILD_ != "ENDL")
                    return -1;
                if (x.xvariant.SYM_BUILD_ != "ENDL" && y.xvariant.SYM_BUILD_ == "ENDL")
                    return 1;
                if (x.xvariant.SYM_BUILD_ != "ENDR" && y.xvariant.SYM_BUILD_ == "ENDR")
                    return -1;
                if (x.xvariant.SYM_BUILD_ == "ENDR" && y.xvariant.SYM_BUILD_ != "ENDR")
                    return 1;

                int di;
                di = x.runNo - y.runNo;
                if (di != 0)
                    return di;
               
                di = x.xvariant.SYM_POSX_ - y.xvariant.SYM_POSX_;
                if (di != 0)
                    return di;

                di = x1 - y1;
                if (di != 0)
                    return di;

                return x.index - y.index;
            }
        }

        // Decomposition result value
        public class Decomposition
        {
            /// <summary>
            /// A scan result or a record read back from file: a grid of symbols with empty cells
            /// null, the symbols that found no place, a count of real cells, and sorted layer
            /// names.
            /// </summary>
            public string identString;
            public SymbolExt[,] m_symbols;
            public List<SymbolExt> owrSymbols;
            public int noSymbols;
            public List<string> layers;
            public bool doubleLayers;

            /// <summary>
            /// Writes the ident code, then one SYMBOLS[n]= line per row, then one LAYER[n]= line
            /// per layer. Each symbol name is followed by two spaces, and an empty cell prints as
            /// ____. A row stops at its first LAYER symbol. parseDecompositions reads this format
            /// back.
            /// </summary>
            public void print(StringBuilder buffer)
            {
                buffer.Append(identString);
                if (m_symbols == null)
                    return;
                int n0 = m_symbols.GetLength(0);
                int n1 = m_symbols.GetLength(1);
                for (int i = 0; i < n0; i++)
                {
                    buffer.Append(Environment.NewLine);
                    buffer.Append("SYMBOLS[");
                    buffer.Append(i + 1);
                    buffer.Append("]=");
                    for (int j = 0; j < n1; j++)
                    {
                        SymbolExt sym = m_symbols[i, j];
                        if (sym == null)
                            buffer.Append("____  ");
                        else
                        {
                            buffer.Append(sym.Symbol);
                            buffer.Append("  ");
                            if (sym.xvariant.SYM_USE_ == 2)
                                break;
                        }
                    }
                }

                if (layers != null)
                {
                    int j = 0;
                    foreach (string str in layers)
                    {
                        buffer.Append(Environment.NewLine);
                        buffer.Append("LAYER[");
                        buffer.Append(++j);
                        buffer.Append("]=");
                        buffer.Append(str);
                    }
                    if (doubleLayers)
                    {
                        buffer.Append(Environment.NewLine);
                        buffer.Append("Double layers found.");
                    }
                }
            }

            /// <summary>
            /// Writes one line per grid row, labelled k: where k counts up by one per row. k starts
            /// at -1 when the first real symbol of row 0 has a negative Y or row 0 has none, and at
            /// 0 otherwise. Outside debug mode each real cell is name#W, with 0099 before names of
            /// up to four characters; any layer set follows each cell. Empty and filler cells print
            /// as ____. A sample line is 0:0099AB#1  CDEFG#2.
            /// </summary>
            public void forResourceExpression(StringBuilder buffer, bool debugMode)
            {
                if (m_symbols == null)
                    return;
                int n0 = m_symbols.GetLength(0);
                int n1 = m_symbols.GetLength(1);
                if ((n0 == 0) || (n1 == 0))
                    return;
                int k = -1;
                int j = 0;
                for (; j < n1; j++)
                {
                    SymbolExt sym = m_symbols[0, j];
                    if (sym != null && sym.xvariant.SYM_NAME_ != "____")
                    {
                        if (sym.xvariant.SYM_POSY_ < 0)
                            break;
                        k = 0;
                        break;
                    }
                }
                for (int i = 0; i < n0; i++)
                {
                    if (i > 0)
                        buffer.Append(Environment.NewLine);                    
                    buffer.Append(k++);
                    buffer.Append(":");
                    for ( j = 0; j < n1; j++)
                    {
                        SymbolExt sym = m_symbols[i, j];
                        if (sym == null || sym.xvariant.SYM_NAME_ == "____")
                        {
                            buffer.Append("____  ");
                        }
                        else
                        {
                            if (debugMode)
                                buffer.Append(sym.Symbol);
                            else
                            {
                                if (sym.Symbol.Length <= 4)
                                    buffer.Append("0099");
                                buffer.Append(sym.Symbol);
                                buffer.Append("#");
                                buffer.Append(sym.xvariant.SYM_POSW_);
                            }
                            if (layers != null)
                            {
                                buffer.Append("{");
                                foreach (string str in layers)
                                {
                                    buffer.Append("'");
                                    buffer.Append(str);
                                    buffer.Append("',");
                                }
                                buffer.Length -= 1;  // cut off last comma
                                buffer.Append("}");
                            }
                            buffer.Append("  ");
                        }
                    }
                }
                buffer.Length -= 2;  // cut off trailing blanks
            }

            public override string ToString()
            {
                StringBuilder buffer = new StringBuilder(1000);
                print(buffer);
                return buffer.ToString();
            }

            public override int GetHashCode ()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Two decompositions are equal when the ident code, the layer lists in order, the grid
            /// size and every cell's displayed name all match; a null cell and a ____ filler count
            /// as equal. obj must be a Decomposition, since the cast throws otherwise. owrSymbols
            /// and noSymbols are not compared.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                Decomposition pf = (Decomposition)obj;
                if (pf.identString != this.identString)
                    return false;

                int n = pf.layers == null ? 0 : pf.layers.Count;
                int m = this.layers == null ? 0 : this.layers.Count;
                if (n != m)
                    return false;
                int i;
                for (i = 0; i < n; i++)
                    if (pf.layers[i] != this.layers[i])
                        return false;

                int n0 = 0;
                int n1 = 0;
                if (this.m_symbols != null)
                {
                    n0 = this.m_symbols.GetLength(0);
                    n1 = this.m_symbols.GetLength(1);
                }

                int m0 = 0;
                int m1 = 0;
                if (pf.m_symbols != null)
                {
                    m0 = pf.m_symbols.GetLength(0);
                    m1 = pf.m_symbols.GetLength(1);
                }

                if ( n0 != m0 || n1 != m1 )
                    return false;
                for (i = 0; i < n0; i++)
                    for ( int j = 0; j < n1; j++)
                    {
                        SymbolExt x = this.m_symbols[i, j];
                        SymbolExt y = pf.m_symbols[i, j];
                        if (x == null)
                        {
                            if (y == null || y.xvariant.SYM_NAME_ == "____")
                                continue;
                            else
                                return false;
                        }
                        if (y == null)
                        {
                            if (x.xvariant.SYM_NAME_ == "____")
                                continue;
                            else
                                return false;
                        }
                        if (x.Symbol != y.Symbol)
                            return false;
                    }
                return true;
            }

            /// <summary>
            /// Reads one record in print's format. Blank lines are skipped, the next line is the
            /// ident code, and lines are then skipped until a SYMBOLS[ or SYMBOL= header. A blank
            /// line or end of input before any header gives a record without a grid, while end of
            /// input before the ident code gives null. The record ends at the first line that is
            /// neither a symbol line nor a layer line, and that line is consumed.
            /// </summary>
            private static Decomposition parseDecompositions(StreamReader reader)
            {
                Decomposition pf = null;
                List<List<string>> syms = null;
                List<string> layers = null;
                bool doubleLayer = false;
                string aLine;
                int readFormat = 0;
                do
                {
                    aLine = reader.ReadLine();
                    if (aLine == null)
                        return null;
                } while (aLine == "");
                string identcode = aLine;
                do
                {
                    aLine = reader.ReadLine();
                    if (aLine == null || aLine == "")
                    {
                        pf = new Decomposition();
                        pf.identString = identcode;
                        return pf;
                    }
                    else if (aLine.StartsWith("SYMBOLS["))
                    {
                        readFormat = 6; // short format
                        break; 
                    }
                    else if (aLine.StartsWith("SYMBOL="))   // obsolete
                    {
                        readFormat = 4; // long format
                        break;
                    }
                } while (true);

                syms = new List<List<string>>();
                List<string> resSyms = null;
                while (true)
                {
                    resSyms = new List<string>();
                    syms.Add(resSyms);
                    // Names are read as 4-character fields starting at column 11, just after a
                    // SYMBOLS[1]= prefix. Each step covers a name plus, in the 6-step format, the
                    // two spaces print writes after it. The line must end exactly on a step, so a
                    // 23-character line holds two names; otherwise an exception rejects the file.
                    int cnt = 11;
                    while (cnt < aLine.Length)
                    {
                        resSyms.Add(aLine.Substring(cnt, 4));
                        cnt = cnt + readFormat;
                    }
                    if (aLine.Length != cnt)
                        throw new Exception();
                    aLine = reader.ReadLine();
                    if (aLine == null)
                        break;
                    if (!aLine.StartsWith("LAYER["))
                    {
                        if (aLine.StartsWith("SYMBOLS["))
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    layers = new List<string>();
                    do
                    {
                        // A layer line gives the text after the first = found from column 6
                        // onward, so LAYER[1]=X gives X; a line with nothing after = throws.
                        cnt = 6;
                        while (cnt < aLine.Length)
                            if (aLine[cnt++] == '=')
                                break;
                        if (cnt >= aLine.Length)
                            throw new Exception();
                        string str = aLine.Substring(cnt);
                        if (layers.Contains(str))
                            doubleLayer = true;
                        layers.Add(str);
                        aLine = reader.ReadLine();
                    } while (aLine != null && aLine.StartsWith("LAYER["));
                    break;
                }
                if (syms == null)
                    return null;
                pf = new Decomposition();
                pf.doubleLayers = doubleLayer;
                pf.identString = identcode;
                if (layers != null)
                    layers.Sort();
                pf.layers = layers;
                int n0 = syms.Count;
                // The grid width comes from the last symbol line read.
                int n1 = resSyms.Count;
                SymbolExt[,] symbols = new SymbolExt[n0, n1];
                for (int i = 0; i < n0; i++)
                    for ( int j = 0; j < n1; j++)
                    {
                        string str = syms[i][j];
                        SymbolExt sym;
                        if (str == "____")
                            sym = null;
                        else
                        {
                            // Read-back symbols carry only a name, with run and index set to -1.
                            sym = new SymbolExt(new XVARIANT() { SYM_NAME_ = str }, -1, -1);
                            pf.noSymbols++;
                        }
                        symbols[i, j] = sym;
                    }
                pf.m_symbols = symbols;
                return pf;
            }

            /// <summary>
            /// Reads all records of a file into a table keyed by ident code. A repeated code with
            /// an equal record is skipped. A repeated code with a different record stops reading,
            /// and the table read so far is returned. Any exception, including one from a malformed
            /// symbol or layer line, returns null. An empty file also gives null, because the table
            /// is created with the first record.
            /// </summary>
            public static Dictionary<string, Decomposition> readDecompositions(string filename)
            {
                Dictionary<string, Decomposition> table = null;
                StreamReader reader = null;
                try
                {
                    reader = File.OpenText(filename);
                    int no = 0;
                    int samecnt = 0;
                    while (true)
                    {
                        Decomposition pf = parseDecompositions(reader);
                        if (pf == null)
                            break;
                        ++no;
                        if (table == null)
                            table = new Dictionary<string, Decomposition>(60000);
                        Decomposition pf1;
                        if (table.TryGetValue(pf.identString, out pf1))
                        {
                            samecnt++;
                            if (pf1.Equals(pf))
                                continue;
                            else
                                break;
                        }
                        table[pf.identString] = pf;
                    }
                    reader.Close();
                    reader = null;
                }
                catch
                {
                    table = null;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
                return table;
            }
        }

        /// <summary>
        /// A compiled POSW_RULE_: a derivation whose result is stored either as marker M[n] or as
        /// the symbol's rewritten name.
        /// </summary>
        public class PosRule
        {
            private string str;
            private DRV m_rhs;
            private int markerNo = -1;
            public PosRule(string str, int no, DRV rhs_)
            {
                this.str = str;
                this.markerNo = no;
                this.m_rhs = rhs_;
            }
            public override string ToString()
            {
                string str;
                if (this.str == null)
                    str = "M[" + markerNo + "]";
                else
                    str = this.str;
                str = str + " := " + m_rhs.ToString();
                return str;
            }
            /// <summary>
            /// Evaluates the derivation for a symbol just placed. With a marker target, the text is
            /// stored under the symbol's column and marker number, so a symbol placed later in the
            /// same column can read it through M[n]. With SYM_NAME_ as target, the text becomes the
            /// symbol's displayed name, and a SYM_REF_ target throws. Returns false when the
            /// derivation fails or the marker number is below 1.
            /// </summary>
            public bool eval(IdentScan identscan, SymbolExt symbol)
            {
                if (m_rhs == null)
                    return false;
                string str;
                if (!m_rhs.eval(identscan, symbol, out str))
                    return false;
                if (this.str == null)
                {
                    if (markerNo < 1)
                        return false;
                    ZAEHLER z = new ZAEHLER(symbol.actPositionZ, markerNo);  // speichert welche Zahl in welcher Zeile mit welcher marker_no
                    identscan.m_marker[z] = str;
                }
                else
                {
                    if (this.str == "SYM_NAME_")
                    {
                        symbol.str = str;
                        return true;
                    }
                    else if (this.str == "SYM_REF_")
                        throw new Exception();
                }
                return true;
            }
        }

        /// <summary>
        /// Right-hand side of a position rule: either three STRSUBST arguments or a list of
        /// arguments to concatenate.
        /// </summary>
        public class DRV
        {
            private STRCR[] m_substArgs;
            private STRCR[] m_concatArgs;
            public DRV(STRCR[] substArgs, STRCR[] concatArgs)
            {
                this.m_substArgs = substArgs;
                this.m_concatArgs = concatArgs;
            }
            public override string ToString()
            {
                string s = "";
                if (m_substArgs != null)
                {
                    s = "STRSUBST(" + m_substArgs[0].ToString();
                    for (int i = 1; i < m_substArgs.Length; i++)
                        s = s + ", " + m_substArgs[i].ToString();
                    s = s + ")";
                }
                else if (m_concatArgs != null)
                {
                    s = m_concatArgs[0].ToString();
                    for (int i = 1; i < m_concatArgs.Length; i++)
                        s = s + " & " + m_concatArgs[i].ToString();
                }
                return s; ;
            }
            /// <summary>
            /// STRSUBST replaces every occurrence of the second argument's text in the first with
            /// the third, so STRSUBST(SYM_NAME_, 'B', 'X') on ABAB gives AXAX. Concatenation joins
            /// all arguments in order, so SYM_NAME_ &amp; 'x' on AB gives ABx. Any argument that
            /// fails makes the whole derivation fail.
            /// </summary>
            public bool eval(IdentScan identscan, SymbolExt symbol, out string str)
            {
                str = "";
                if (m_substArgs != null)
                {
                    string str0;
                    if (!m_substArgs[0].eval(identscan, symbol, out str0))
                        return false;
                    string str1;
                    if (!m_substArgs[1].eval(identscan, symbol, out str1))
                        return false;
                    string str2;
                    if (!m_substArgs[2].eval(identscan, symbol, out str2))
                        return false;
                    str = str0.Replace(str1, str2);
                    return true;
                }
                else if (m_concatArgs != null)
                {
                    foreach (STRCR x in m_concatArgs)
                    {
                        string strx;
                        if (!x.eval(identscan, symbol, out strx))
                            return false;
                        str = str + strx;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// One derivation operand: a variant field, a literal, a VALUE[n] reference or a marker
        /// M[n], of which parseStrCRRule sets only one.
        /// </summary>
        public class STRCR
        {
            private string str_Name;
            private string coordStr;
            private VALUE val;
            private int markerNumber = -1;
            public STRCR(string name, string str, int markerNo, VALUE value)
            {
                this.str_Name = name;
                this.coordStr = str;
                this.markerNumber = markerNo;
                this.val = value;
            }
            public override string ToString()
            {
                if (str_Name != null)
                    return str_Name;
                if (coordStr != null)
                    return "'" + coordStr + "'";
                if (val != null)
                    return val.ToString();
                return "M[" + markerNumber + "]";
            }
            /// <summary>
            /// Resolves the operand for a symbol: SYM_NAME_ or SYM_REF_ from its variant, the
            /// literal itself, the text recorded for position n (m_s[n - 1]), or the marker stored
            /// for the symbol's column. A missing marker fails. A position that was never matched
            /// yields null.
            /// </summary>
            public bool eval(IdentScan identscan, SymbolExt symbol, out string str)
            {
                str = null;
                if (str_Name != null)
                {
                    if (str_Name == "SYM_NAME_")
                        str = symbol.xvariant.SYM_NAME_;
                    else if (str_Name == "SYM_REF_")
                        str = symbol.xvariant.SYM_REF_;
                    else
                        return false;
                }
                else if (coordStr != null)
                    str = coordStr;
                else if (val != null)
                    str = identscan.m_s[val.no - 1];
                else
                {
                    ZAEHLER r = new ZAEHLER(symbol.actPositionZ, markerNumber);
                    if (!identscan.m_marker.TryGetValue(r, out str) || str == null)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Compiled ATT_RULE_: a list of AND groups joined by OR, with the source text kept.
        /// </summary>
        public class Rules
        {
            private string str;
            private Rule[] m_rules;

            public Rules(List<Rule> cons, string str)
            {
                m_rules = cons.ToArray();
                this.str = str;
            }

            /// <summary>
            /// Returns true as soon as one AND group holds, and false when none does. failed
            /// reports an evaluation error, such as a VALUE[n] beyond the recorded positions, and
            /// stops evaluation at once with false.
            /// </summary>
            public bool eval(IdentScan identscan, ref string errorString, out bool failed)
            {
                failed = false;
                if (identscan.m_s == null)
                {
                    failed = true;
                    errorString = errorString +
                        "Function 'eval' failed (value == null)." + Environment.NewLine;
                }

                if (m_rules != null)
                {
                    bool ret;
                    foreach (Rule rule in m_rules)
                    {
                        ret = rule.eval(identscan, ref errorString, out failed);
                        if (failed)
                            return false;
                        if (ret == true)
                            return true;
                    }
                    return false;
                }
                return false;
            }

            public override string ToString()
            {
                string str = "";
                if (m_rules != null && m_rules.Length > 0)
                {
                    str = m_rules[0].ToString();
                    for (int i = 1; i < m_rules.Length; i++)
                        str = str + " OR " + m_rules[i];
                }
                return str;
            }
        }

        /// <summary>
        /// One AND group of comparisons.
        /// </summary>
        public class Rule
        {
            private EXPR[] m_exprNodes;
            public Rule(List<EXPR> exprs_)
            {
                m_exprNodes = exprs_.ToArray();
            }

            /// <summary>
            /// True only when every comparison holds; stops at the first false result or failure.
            /// </summary>
            public bool eval(IdentScan identscan, ref string errorString, out bool failed)
            {
                failed = false;
                if (m_exprNodes != null)
                {
                    bool ret;
                    foreach (EXPR z in m_exprNodes)
                    {
                        ret = z.eval(identscan, ref errorString, out failed);
                        if (failed)
                            return false;
                        if (ret == false)
                            return false;
                    }
                    return true;
                }
                return false;
            }

            public override string ToString()
            {
                string str = "";
                if (m_exprNodes != null && m_exprNodes.Length > 0)
                {
                    str = m_exprNodes[0].ToString();
                    for (int i = 1; i < m_exprNodes.Length; i++)
                        str = str + " AND " + m_exprNodes[i];
                }
                return str;
            }
        }

        /// <summary>
        /// Single text operand of = or &lt;&gt;.
        /// </summary>
        public class CompS
        {
            private string str;
            public string sRVar
            {
                get
                {
                    return str;
                }
            }
            public CompS(string str_)
            {
                str = str_;
            }
            public override string ToString()
            {
                return "'" + str + "'";
            }
        }

        /// <summary>
        /// Text set of IN or NOTIN; membership uses exact, case-sensitive string equality.
        /// </summary>
        public class Comp2_t
        {
            private string[] strings;
            public bool Contains(string str)
            {
                foreach (string s in strings)
                    if (s == str)
                        return true;
                return false;
            }
            public Comp2_t(List<string> stringList)
            {
                strings = stringList.ToArray();
            }
            public override string ToString()
            {
                string str = "{";
                if (strings != null && strings.Length > 0)
                {
                    str = str + "'" + strings[0] + "'";
                    for (int i = 1; i < strings.Length; i++)
                        str = str + ", '" + strings[i] + "'";
                }
                str = str + "}";
                return str;
            }
        }

        /// <summary>
        /// One comparison from a condition: a VALUE[n] or M[n] operand, an operator, and either a
        /// text or a set.
        /// </summary>
        public class EXPR
        {
            private VALUE value;
            private MR marker;
            private string op;
            private CompS comp1;
            private Comp2_t comp2;
            public EXPR(VALUE value, MR marker, string op, CompS comp1, Comp2_t comp2)
            {
                this.value = value;
                this.marker = marker;
                this.op = op;
                this.comp1 = comp1;
                this.comp2 = comp2;
            }
            public bool eval(IdentScan identscan, ref string errorString, out bool failed)
            {
                // Compares the text recorded for position n with the rule's text: = and <> test
                // equality, IN and NOTIN test membership, all case-sensitive. An n beyond the
                // array, or a position with no recorded text, sets failed. With m_s[1] holding AB,
                // VALUE[2] IN {'AB','C'} is true.
                string[] valueStrings = identscan.m_s;
                failed = false;
                if (value != null && value.no > valueStrings.Length)
                {
                    failed = true;
                    errorString = errorString +
                        "Function 'EXPR.eval' failed at #1." + Environment.NewLine;
                    return false;
                }
                // VALUE[n] refers to the text that matched at position n, counted from 1. M[n] has
                // no text here: markers are set only when symbols are placed, after selection.
                string valueStr = (value == null) ? null : valueStrings[value.no - 1];
                if (valueStr == null)
                {
                    failed = true;
                    errorString = errorString +
                        "Function 'EXPR.eval' failed at #2." + Environment.NewLine;
                    return false;
                }
                if (comp1 != null)
                {
                    if (op == "=")
                        return comp1.sRVar == valueStr;
                    else
                        return comp1.sRVar != valueStr;
                }
                else if (comp2 != null)
                {
                    if (op == "IN")
                        return comp2.Contains(valueStr);
                    else
                        return !comp2.Contains(valueStr);
                }
                failed = true;
                errorString = errorString +
                    "Function 'EXPR.eval' failed at #3." + Environment.NewLine;
                return false;
            }
            public override string ToString()
            {
                string str = (value == null ? marker.ToString() : value.ToString()) + " " + op + " ";
                if (comp1 != null)
                    str = str + comp1.ToString();
                else
                    str = str + comp2.ToString();
                return str;
            }
        }

        /// <summary>
        /// Reference VALUE[n] to the text recorded for 1-based position n.
        /// </summary>
        public class VALUE
        {
            private int num;
            public int no
            {
                get
                {
                    return num;
                }
            }
            public VALUE(int n)
            {
                num = n;
            }
            public override string ToString()
            {
                return "VALUE[" + num + "]";
            }
        }

        /// <summary>
        /// Reference M[n] to a marker set by a position rule.
        /// </summary>
        public class MR
        {
            private int num;
            public int no
            {
                get
                {
                    return num;
                }
            }
            public MR(int num)
            {
                this.num = num;
            }
            public override string ToString()
            {
                return "M[" + num + "]";
            }
        }

        // structure for rule positions
        public struct Inds
        {
            /// <summary>
            /// One consumed position range together with the run number in force when it was
            /// matched; decomposeIdentCode records single positions, with start equal to end.
            /// </summary>
            public int posStart;   // start position
            public int posEnd;     // end position
            public int runNo;

            public Inds(int posStart, int posEnd, int runNo)
            {
               this.posStart = posStart;
               this.posEnd = posEnd;
               this.runNo = runNo;
            }
        }

        // struct for symbol positioning, works together with position rules
        public struct ZAEHLER
        {
            /// <summary>
            /// Dictionary key for m_marker; as a struct it compares by its two fields. line
            /// receives a column (actPositionZ) and index the marker number.
            /// </summary>
            public int line;
            public int index;
            public ZAEHLER(int pos, int index)
            {
                this.line = pos;
                this.index = index;
            }
        }
    }
}
