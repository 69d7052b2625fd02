/*
 * Reads and writes this class's XML data through the shared input reader and output writer fields,
 * so only one read or write can run at a time, and the readers close and clear input after a
 * normal parse. One pair handles localized string tables: _f1ecd_ writes three language-keyed
 * sections, and the core _f1fb0_ reads them back, plain or gzip-compressed, into one dictionary
 * per language code. Another pair handles item lists: _f1f03_ writes gzip-compressed .db files
 * that leave out attributes holding default values, and _f1fb1_ reads them and restores those
 * defaults. The rest extracts zip archives into a folder and parses symbol definitions,
 * requirements, contact images, file updates and symbol strings into caller-supplied maps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.IO.Compression;

namespace GalriVia
{
    public partial class _cf4_
    {
        /// <summary>
        /// Writes the quaterex, sym and prog strings as three sections inside one root element,
        /// then reads the file back as text and reshapes its layout. Returns true only when every
        /// step finishes without an exception, including the regex pass and the UTF-8 rewrite. The
        /// sym section goes through WriteSymStringSection so that its identifiers and its DE column
        /// follow the rules the sym branch of _f1fb0_ expects when reading.
        /// </summary>
        public bool _f1ecd_(string filename, List<string> quaterex_strings, string[] quaterex_langs, List<string> sym_strings, string[] sym_langs, List<string> prog_strings, string[] prog_langs)
        {
            try
            {
                // Indent with empty IndentChars and NewLineOnAttributes puts every attribute on
                // its own line with no leading spaces. The regex pass below relies on that exact
                // shape when it pulls some attributes back onto the tag line.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "";
                settings.NewLineOnAttributes = true;

                // output is the shared writer field that the section helpers write through, so it
                // must be set before they run.
                output = XmlWriter.Create(filename, settings);
                output.WriteStartDocument();
                // This is the root element. Each section helper opens and closes its own element
                // inside it, and the WriteEndElement after the three sections closes this root.
                _f1e81_(_f1d44_);

                // Sections are written in the order quaterex, sym, prog. The reader dispatches on
                // element name, so reading does not depend on this order.
                WriteStringSection(_f1ccc_, quaterex_langs, quaterex_strings);
                WriteSymStringSection(_f1ccd_, sym_langs, sym_strings);
                WriteStringSection(_f1ccb_, prog_langs, prog_strings);

                output.WriteEndElement();
                output.WriteEndDocument();
                output.Flush();
                // The writer is flushed and closed before the file is read back, so the text read
                // below includes everything the writer had buffered.
                output.Close();

                // Post-processing works on the whole file as one string. A tag written as '<text'
                // followed by a line break gets its next attribute joined onto the same line, and
                // any line break before a lang-ids= attribute becomes a single space.
                string xmlStr = System.IO.File.ReadAllText(filename);
                // texts
                xmlStr = System.Text.RegularExpressions.Regex.Replace(xmlStr, "<text[\r\n]+", "<text ");
                xmlStr = System.Text.RegularExpressions.Regex.Replace(xmlStr, "[\r\n]+lang-ids=", " lang-ids=");
                // Every self-closing ' />' is moved onto a line of its own. For example,
                // 'ENUS="Start" />' becomes 'ENUS="Start"' followed by a line holding '/>'.
                xmlStr = System.Text.RegularExpressions.Regex.Replace(xmlStr, " />", "\r\n/>");

                // Encoding.UTF8 writes a byte order mark. The StreamReader in _f1fb0_ strips that
                // mark, so its first-line '<?xml' test still recognizes this file as plain XML.
                System.IO.File.WriteAllText(filename, xmlStr, System.Text.Encoding.UTF8);

                return true;
            }
            catch { /* failure */ }

            // Any exception from writing, reading back or rewriting ends up here, so the caller
            // sees false with no detail.
            return false;
        }

        /// <summary>
        /// Writes one section element that holds the language list, plus one child element per
        /// identifier. Each child carries one attribute per language with that language's text from
        /// _c81_._f14bd_. Language codes become attribute names, so they have to be valid XML
        /// names.
        /// </summary>
        private void WriteStringSection(string section, string[] string_langs, List<string> strings)
        {
            _f1e81_(section);
            string lang_ids = "";
            // Joins the codes with commas. For example, {ENUS, DE} builds 'ENUS,DE,', and TrimEnd
            // removes the trailing comma to give 'ENUS,DE'. An empty array gives an empty value.
            foreach (var l in string_langs) lang_ids = lang_ids + l + ",";
            _f1e7f_(_f1cce_, lang_ids.TrimEnd(','));

            // Every _f1e81_ call here is paired with a later output.WriteEndElement: one inside
            // the loop for each string, and one after the loop for the section.
            foreach (var str in strings)
            {
                _f1e81_(_f1d19_);
                // The identifier attribute is written before the language attributes, and the
                // reader keys every text of the element by it.
                _f1e7f_(_f1d62_, str);
                foreach (var lang in string_langs)
                {
                    string lang_str = _c81_._f14bd_(str, lang);

                    // A text starting with '~' is written as empty. When read back with override
                    // on, empty and '~' texts never replace a stored text, so such entries keep
                    // whatever another file supplied.
                    if (lang_str.StartsWith("~")) lang_str = "";

                    _f1e7f_(lang, lang_str);
                }
                output.WriteEndElement();
            }

            output.WriteEndElement();
        }

        /// <summary>
        /// Same layout as WriteStringSection, with two differences: an identifier starting with '~'
        /// goes under attribute _f1d62_ and any other goes under _f1d4d_, and identifiers without
        /// '~' get no DE attribute. The sym branch of _f1fb0_ applies the same DE rule and uses
        /// whichever of the two attributes is present to tell the cases apart.
        /// </summary>
        private void WriteSymStringSection(string section, string[] sym_langs, List<string> sym_strings)
        {
            _f1e81_(section);
            string lang_ids = "";
            foreach (var l in sym_langs) lang_ids = lang_ids + l + ",";
            _f1e7f_(_f1cce_, lang_ids.TrimEnd(','));

            foreach (var str in sym_strings)
            {
                _f1e81_(_f1d19_);

                // For example, '~SYM_X' is written under _f1d62_ with every language, while
                // 'RELAY' is written under _f1d4d_ and skips DE.
                if (str.StartsWith("~")) _f1e7f_(_f1d62_, str);
                else _f1e7f_(_f1d4d_, str);

                foreach (var lang in sym_langs)
                    if ((str.StartsWith("~")) || (lang != "DE"))
                    {
                        string lang_str = _c81_._f14bd_(str, lang);

                        // As in the other sections, a '~'-prefixed text is written as an empty
                        // value.
                        if (lang_str.StartsWith("~")) lang_str = "";

                        _f1e7f_(lang, lang_str);
                    }

                output.WriteEndElement();
            }

            output.WriteEndElement();
        }

        /// <summary>
        /// Reads only the per-language dictionaries and the sorted prog language list into a fresh
        /// dictionary. With no string lists and no override, the core returns null for any non-null
        /// filename that does not end in .db. A duplicate identifier within a language is reported
        /// through _cd5_.Error and does not replace the first text.
        /// </summary>
        public Dictionary<string, _c81_._c82_> _f1fb0_(string filename, out _c5d_._sc_[] languages)
        {
            List<string> quaterex_strings;
            string[] quaterex_langs;
            List<string> sym_strings;
            string[] sym_langs;
            List<string> prog_strings;
            string[] prog_langs;

            // The capacity of 1000 only presizes the dictionary; it does not limit how many
            // languages can be read.
            return _f1fb0_(filename, new Dictionary<string, _c81_._c82_>(1000), out languages, out quaterex_strings, out quaterex_langs, out sym_strings, out sym_langs, out prog_strings, out prog_langs, false, false, null);
        }

        /// <summary>
        /// Merges a file into an existing dictionary with override on, so a later non-empty text
        /// without '~' replaces the stored one. It then adds each '~'-prefixed sym identifier that
        /// is not yet in current_sym_strings. Because string lists are requested, the .db extension
        /// test in the core does not apply.
        /// </summary>
        public Dictionary<string, _c81_._c82_> _f1fb0_(string filename, Dictionary<string, _c81_._c82_> strings, List<string> current_sym_strings)
        {
            _c5d_._sc_[] languages;
            List<string> quaterex_strings;
            string[] quaterex_langs;
            List<string> sym_strings;
            string[] sym_langs;
            List<string> prog_strings;
            string[] prog_langs;

            var l = _f1fb0_(filename, strings, out languages, out quaterex_strings, out quaterex_langs, out sym_strings, out sym_langs, out prog_strings, out prog_langs, true, true, null);

            // sym_strings is never null here, because the core creates the lists before any early
            // return. For example, if current_sym_strings holds '~A' and the file lists '~A', '~B'
            // and 'RELAY', only '~B' is added.
            foreach (string str in sym_strings) if (str.StartsWith("~") && (!current_sym_strings.Contains(str))) current_sym_strings.Add(str);

            return l;
        }

        /// <summary>
        /// Same as the previous overload, but also returns the sorted prog language list. That list
        /// stays null when the file has no non-empty prog section.
        /// </summary>
        public Dictionary<string, _c81_._c82_> _f1fb0_(string filename, Dictionary<string, _c81_._c82_> strings, List<string> current_sym_strings, out _c5d_._sc_[] languages)
        {
            List<string> quaterex_strings;
            string[] quaterex_langs;
            List<string> sym_strings;
            string[] sym_langs;
            List<string> prog_strings;
            string[] prog_langs;

            var l = _f1fb0_(filename, strings, out languages, out quaterex_strings, out quaterex_langs, out sym_strings, out sym_langs, out prog_strings, out prog_langs, true, true, null);

            foreach (string str in sym_strings) if (str.StartsWith("~") && (!current_sym_strings.Contains(str))) current_sym_strings.Add(str);

            return l;
        }

        /// <summary>
        /// Collects identifier lists and language codes per section into fresh collections without
        /// override, so duplicate texts are reported rather than replaced. A non-empty
        /// prog_langs_override replaces the prog section's own language list, which changes both
        /// the codes read and prog_langs.
        /// </summary>
        public Dictionary<string, _c81_._c82_> _f1fb0_(string filename, out List<string> quaterex_strings, out string[] quaterex_langs, out List<string> sym_strings, out string[] sym_langs, out List<string> prog_strings, out string[] prog_langs, string prog_langs_override)
        {
            _c5d_._sc_[] languages;
            return _f1fb0_(filename, new Dictionary<string, _c81_._c82_>(1000), out languages, out quaterex_strings, out quaterex_langs, out sym_strings, out sym_langs, out prog_strings, out prog_langs, true, false, prog_langs_override);
        }

        /// <summary>
        /// Parses a string-table file into lang_list, one identifier-to-text dictionary per
        /// language code, and can also record identifiers and codes per section. A null filename
        /// skips the file checks and the opening step and parses whatever the shared input reader
        /// already holds, so the caller must set it first. Returns null for a missing or rejected
        /// file, and sets lang_list to null on any parse exception; the out lists may then be
        /// partly filled.
        /// </summary>
        Dictionary<string, _c81_._c82_> _f1fb0_(string filename, Dictionary<string, _c81_._c82_> lang_list, out _c5d_._sc_[] languages, out List<string> quaterex_strings, out string[] quaterex_langs, out List<string> sym_strings, out string[] sym_langs, out List<string> prog_strings, out string[] prog_langs, bool create_string_list, bool override_strings, string prog_langs_override)
        {
            // All out values get their defaults first, because the early returns below leave
            // before any parsing. The three identifier lists exist only when create_string_list is
            // set and are null otherwise.
            languages = null;

            if (create_string_list)
            {
                quaterex_strings = new List<string>(1000);
                sym_strings = new List<string>(1000);
                prog_strings = new List<string>(1000);
            }
            else
            {
                quaterex_strings = null;
                sym_strings = null;
                prog_strings = null;
            }
            quaterex_langs = null;
            sym_langs = null;
            prog_langs = null;

            // Holds the codes of the section currently being parsed. The text lookups inside a
            // section always use these codes.
            string[] string_langs = new string[0];

            // Without list creation or override, only .db files are read. For example,
            // 'strings.xml' returns null, while 'STRINGS.DB' passes because the comparison ignores
            // case.
            if (!create_string_list && !override_strings && (filename != null) && !filename.EndsWith(".db", StringComparison.OrdinalIgnoreCase)) return null;

            if (filename != null && !System.IO.File.Exists(filename)) return null;

            try
            {
                // When _f1e65_ returns false, the file is opened here instead: a first line
                // starting with '<?xml' means plain XML, and anything else is read as a gzip
                // stream. When it returns true, nothing is opened here and parsing reads from
                // input.
                if ((filename != null) && !_f1e65_(filename))
                {
                    string line1 = string.Empty;
                    using (StreamReader f = new StreamReader(filename))
                    {
                        // Only the first line is read, and that reader is disposed before the file
                        // is reopened below. An empty file yields null here, which makes
                        // StartsWith throw and sends control to the outer catch.
                        line1 = f.ReadLine();
                    }
                    if (line1.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase)) input = XmlReader.Create(filename);
                    else
                    {
                        GZipStream decompressor = null;
                        // FileShare.Read lets other readers keep the file open. CloseInput makes
                        // closing input also close the gzip stream, and disposing the gzip stream
                        // closes fileIn.
                        FileStream fileIn = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                        decompressor = new GZipStream(fileIn, CompressionMode.Decompress);
                        XmlReaderSettings binaryReaderSettings = new XmlReaderSettings();
                        binaryReaderSettings.CloseInput = true;
                        // If the reader cannot be created, the file handle is closed directly and
                        // null is returned before input is assigned.
                        try { input = XmlReader.Create(decompressor, binaryReaderSettings); }
                        catch { fileIn.Close(); return null; }
                    }                    
                }
                try
                {
                    // The outer loop looks for the root element _f1d44_ that _f1ecd_ writes. An
                    // end element at this level stops the scan.
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            if ((input.Name == _f1d44_))
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        // Prog and quaterex sections share one parser. isfp marks
                                        // a prog section, and only a prog section may take
                                        // prog_langs_override or build the languages array.
                                        if ((input.Name == _f1ccb_) || (input.Name == _f1ccc_))
                                        {
                                            Boolean isfp = (input.Name == _f1ccb_);
                                            if (!input.IsEmptyElement)
                                            {
                                                // Without a language attribute, prog and quaterex
                                                // sections default to ENUS and DE. The split accepts
                                                // comma, semicolon, space and tab and keeps empty
                                                // pieces, so 'ENUS, DE' yields three codes: 'ENUS',
                                                // '' and 'DE'.
                                                string str_langs = "ENUS,DE";
                                                if (input.HasAttributes) str_langs = _f1e88_(_f1cce_, str_langs);
                                                if (isfp && (!string.IsNullOrEmpty(prog_langs_override))) str_langs = prog_langs_override;

                                                string_langs = str_langs.Split(new char[] { ',', ';', ' ', '\t' });
                                                // If a file holds several sections of one kind, the
                                                // last one decides prog_langs or quaterex_langs.
                                                if (create_string_list)
                                                {
                                                    if (isfp) prog_langs = string_langs; else quaterex_langs = string_langs;
                                                }
                                                
                                                // Adds an empty dictionary for each new code. Codes
                                                // already present from an earlier section or file
                                                // keep their texts, which is how several files merge
                                                // into one lang_list.
                                                foreach (string lang in string_langs)
                                                    if (!lang_list.ContainsKey(lang)) lang_list.Add(lang, new _c81_._c82_());

                                                if (isfp)
                                                {
                                                    // Builds one entry per prog language. For example,
                                                    // code 'DE' gets ident 'DE' and _f1153_
                                                    // '~P_LANGUAGE_ISO_DE'. After parsing, the array is
                                                    // sorted with _c5d_._sc_.Compare when it has more
                                                    // than one entry.
                                                    languages = new _c5d_._sc_[string_langs.Length];

                                                    int i = 0;
                                                    foreach (var lang in string_langs)
                                                    {                                                        
                                                        _c5d_._sc_ lang_info = new _c5d_._sc_();
                                                        lang_info.ident = lang;
                                                        lang_info._f1153_ = "~P_LANGUAGE_ISO_" + lang;
                                                        languages[i++] = lang_info;

                                                    }
                                                }


                                                // Reads the section's children until an end element
                                                // that is not a string element closes the section.
                                                // Other child elements are passed to _f1f2c_.
                                                while (input.Read())
                                                {
                                                    if (input.NodeType == XmlNodeType.Element)
                                                    {
                                                        if (input.Name == _f1d19_)
                                                        {
                                                            if (input.HasAttributes)
                                                            {
                                                                // A string element without the _f1d62_ identifier is
                                                                // ignored entirely, and an identifier that repeats
                                                                // appears only once in the identifier list.
                                                                string str_ident = _f1e88_(_f1d62_, null);

                                                                if (str_ident != null)
                                                                {
                                                                    if (create_string_list)
                                                                    {
                                                                        if (isfp)
                                                                        {
                                                                            if (!prog_strings.Contains(str_ident)) prog_strings.Add(str_ident);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (!quaterex_strings.Contains(str_ident)) quaterex_strings.Add(str_ident);
                                                                        }
                                                                    }

                                                                    foreach (string lang in string_langs)
                                                                    {
                                                                        _c81_._c82_ lang_strings = lang_list[lang];

                                                                        // The text comes from the attribute named after the
                                                                        // language code. A null result leaves the dictionary
                                                                        // untouched, while an empty text is stored if the
                                                                        // identifier is new.
                                                                        string str_text = _f1e88_(lang, null);
                                                                        if (str_text != null)
                                                                        {
                                                                            // The first occurrence wins unless override_strings
                                                                            // is set. With override, a later text replaces it
                                                                            // only when non-empty and not '~'-prefixed: stored
                                                                            // 'Start' plus a later 'Begin' gives 'Begin', but a
                                                                            // later '' or '~X' keeps 'Start'. Without override,
                                                                            // a duplicate goes to _cd5_.Error unless the
                                                                            // identifier is '~'.
                                                                            if (!lang_strings.ContainsKey(str_ident))
                                                                                lang_strings.Add(str_ident, str_text);
                                                                            else if (override_strings)
                                                                            {
                                                                                if (str_text.Length > 0 && !str_text.StartsWith("~")) lang_strings[str_ident] = str_text;
                                                                            }
                                                                            else if (str_ident != "~") _cd5_.Error(str_ident);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else _f1f2c_();
                                                    }
                                                    else if (input.NodeType == XmlNodeType.EndElement && input.Name != _f1d19_) break;
                                                }
                                            }
                                        }
                                        else if (input.Name == _f1ccd_)
                                        {
                                            // Sym sections default to ENUS only and record their
                                            // codes in sym_langs. They add dictionaries for new
                                            // codes but never touch the languages array.
                                            if (!input.IsEmptyElement)
                                            {
                                                string str_langs = "ENUS";
                                                if (input.HasAttributes) str_langs = _f1e88_(_f1cce_, str_langs);

                                                string_langs = str_langs.Split(new char[] { ',', ';', ' ', '\t' });
                                                if (create_string_list) sym_langs = string_langs;

                                                foreach (string lang in string_langs)
                                                    if (!lang_list.ContainsKey(lang)) lang_list.Add(lang, new _c81_._c82_());

                                                // Same loop shape as the other sections: an end
                                                // element that is not a string element closes the
                                                // section.
                                                while (input.Read())
                                                {
                                                    if (input.NodeType == XmlNodeType.Element)
                                                    {
                                                        if (input.Name == _f1d19_)
                                                        {
                                                            if (input.HasAttributes)
                                                            {
                                                                // Mirrors WriteSymStringSection. An identifier in
                                                                // _f1d62_ marks a '~' string that reads every
                                                                // language, while one in _f1d4d_ reads every
                                                                // language except DE. When both attributes exist,
                                                                // _f1d62_ is used.
                                                                bool is_sym_str = false;

                                                                string list_ident = _f1e88_(_f1d62_, null);
                                                                if (list_ident != null) is_sym_str = true;
                                                                else list_ident = _f1e88_(_f1d4d_, null);

                                                                if (list_ident != null)
                                                                {
                                                                    // Both kinds of identifier go into sym_strings, and
                                                                    // the merging overloads later keep only the '~'
                                                                    // ones.
                                                                    if (create_string_list && (!sym_strings.Contains(list_ident))) sym_strings.Add(list_ident);

                                                                    foreach (string lang in string_langs)
                                                                        if (is_sym_str || (lang != "DE"))
                                                                        {
                                                                            _c81_._c82_ lang_list_sym = lang_list[lang];

                                                                            string line = _f1e88_(lang, null);
                                                                            if (line != null)
                                                                            {
                                                                                // Uses the same first-wins and override rules as
                                                                                // prog and quaterex texts, but a duplicate reports
                                                                                // the fixed text 'list.ident' instead of the
                                                                                // identifier.
                                                                                if (!lang_list_sym.ContainsKey(list_ident))
                                                                                    lang_list_sym.Add(list_ident, line);
                                                                                else if (override_strings)
                                                                                {
                                                                                    if (line.Length > 0 && !line.StartsWith("~")) lang_list_sym[list_ident] = line;
                                                                                }
                                                                                else if (list_ident != "~") _cd5_.Error("list.ident");
                                                                            }
                                                                        }
                                                                }
                                                            }
                                                        }
                                                        else _f1f2c_();
                                                    }
                                                    else if (input.NodeType == XmlNodeType.EndElement && input.Name != _f1d19_) break;
                                                }
                                            }
                                        }
                                        else _f1f2c_();
                                    }
                                    else if (input.NodeType == XmlNodeType.EndElement) break;
                                }
                            }                            
                        }
                        else if (input.NodeType == XmlNodeType.EndElement) break;
                    }
                }
                catch { lang_list = null; }
            }
            catch { lang_list = null; }

            // Closes the shared reader and clears the field so the next parse starts fresh. For
            // the gzip case, CloseInput makes this also close the decompressor and the file.
            input.Close();
            input = null;

            // Sorting happens only after the whole file is read, so the order in the file does not
            // matter.
            if ((languages != null) && (languages.Length > 1))
                Array.Sort<_c5d_._sc_>(languages, _c5d_._sc_.Compare);

            return lang_list;
        }

        /// <summary>
        /// Reads every item of a .db file. force_same_version rejects files whose version attribute
        /// differs from _f1e48_, and set_default_sub_id gives items without a subset attribute the
        /// list [0].
        /// </summary>
        public List<_cf8_> _f1fb1_(string filename, bool set_default_sub_id, bool force_same_version, BackgroundWorker worker)
        {
            string db_version;
            return _f1fb1_(filename, set_default_sub_id, force_same_version, out db_version, false, worker);
        }

        /// <summary>
        /// Returns only the db version attribute, or '0' when the file is missing, rejected or
        /// lacks the attribute. The item list is not returned.
        /// </summary>
        public string _f1eff_(string filename)
        {
            string db_version;
            _f1fb1_(filename, false, false, out db_version, true, null);
            return db_version;
        }

        /// <summary>
        /// Parses the root _f1e01_ element and its item children into _cf8_ objects, restoring for
        /// each attribute the same default that _f1f03_ leaves out, so values survive a
        /// write-and-read round trip. Returns null for a non-.db or missing file, a false result
        /// from _f1e65_, a version mismatch, a version-only request, cancellation or any parse
        /// exception. A null filename skips the checks and reads the already set input.
        /// </summary>
        List<_cf8_> _f1fb1_(string filename, bool set_default_sub_id, bool force_same_version, out string db_version, bool get_only_quaterex_version, BackgroundWorker worker)
        {
            db_version = "0";
            // A default subset text of '0' later becomes the list [0], which is also the value
            // _f1f03_ leaves out when writing.
            string default_sub_id = set_default_sub_id ? "0" : null;

            List<_cf8_> items = new List<_cf8_>(30000);

            if ((filename != null) && !filename.EndsWith(".db", StringComparison.OrdinalIgnoreCase)) return null;

            if (filename != null && !System.IO.File.Exists(filename)) return null;

            try
            {
                // Unlike the string reader, this has no plain-XML or gzip fallback: the file is
                // read only if _f1e65_ returns true.
                if ((filename != null) && !_f1e65_(filename)) return null;

                try
                {
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            // Only a non-empty root is parsed. If the root is empty, the loop ends
                            // and an empty list is returned.
                            if (input.Name == _f1e01_ && !input.IsEmptyElement)
                            {
                                string version = null;
                                if (input.HasAttributes)
                                {
                                    // Both attributes are read only if the root has attributes.
                                    // Otherwise version stays null, which fails the
                                    // force_same_version test.
                                    version = _f1e88_(_f1d47_, null);
                                    db_version = _f1e88_(_f1d48_, "0");

                                    // A version-only request stops right after the root
                                    // attributes; the break still reaches the input.Close below.
                                    if (get_only_quaterex_version)
                                    {
                                        items = null;
                                        break;
                                    }
                                }

                                // For example, with _f1e48_ '2', a file version of '3' or no
                                // version gives null when force_same_version is set. Without that
                                // flag the version is not compared.
                                if (force_same_version && ((version == null) || (_f1e48_ != version)))
                                {
                                    items = null;
                                    break;
                                }

                                // This loop reads until the document ends; end elements do not
                                // stop it.
                                while (input.Read())
                                {
                                    // Cancellation is checked before every node and returns null
                                    // at once, dropping the items read so far.
                                    if (worker != null && worker.CancellationPending) return null;

                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        if (input.Name == _f1dff_)
                                        {
                                            if (input.HasAttributes)
                                            {
                                                // _f6fd_ runs before the fields are assigned, so any
                                                // value it gives these fields is overwritten below.
                                                _cf8_ item = new _cf8_();
                                                item._f6fd_();
                                                // The defaults match the values _f1f03_ omits: -1
                                                // for _f1edf_, 0 for the four counters, 1 for
                                                // _fc2f_, 'STK' for _fc2e_ and true for _fc26_.
                                                item._f1ed6_ = _f1e88_(_f1d82_, "");
                                                item.sym = _f1e88_(_f1d83_, "");
                                                item._f1edf_ = _f1e82_(_f1dfe_, -1);
                                                item._f1ee2_ = _f1e88_(_f1e09_, "");
                                                item._f1ee0_ = _f1e82_(_f1e05_, 0);
                                                item._f1ee3_ = _f1e82_(_f1e06_, 0);
                                                item._f1ee4_ = _f1e82_(_f1e07_, 0);
                                                item._f1ee5_ = _f1e82_(_f1e08_, 0);
                                                item._f1ee6_ = _f1e88_(_f1e0a_, "");
                                                item.type = _f1e88_(_f1d27_, "");
                                                item._fc2f_ = _f1e82_(_f1e00_, 1);
                                                item._fc2c_ = _f1e88_(_f1d84_, "");
                                                item._fc2d_ = _f1e88_(_f1d96_, "");
                                                item._fc2e_ = _f1e88_(_f1dfa_, "STK");

                                                item._fc26_ = _f1e98_(_f1da4_, true);

                                                // The subset text is split on ';' and each piece is
                                                // parsed with Int32.TryParse, so '3;x;7' gives [3,
                                                // 7]. A missing attribute gives [0] with
                                                // set_default_sub_id and leaves _f1efc_ unassigned
                                                // without it.
                                                string subset_white_list = _f1e88_(_f1da5_, default_sub_id);

                                                if ((subset_white_list != null) && (subset_white_list.Length > 0))
                                                {
                                                    item._f1efc_ = new List<int>();
                                                    foreach (var l in subset_white_list.Split(';'))
                                                    {
                                                        try
                                                        {
                                                            int subset_id;
                                                            if (Int32.TryParse(l, out subset_id)) item._f1efc_.Add(subset_id);
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                item._f1ef8_ = 1;

                                                // Only a non-empty item element has children. The
                                                // loop ends at the first end element, which closes
                                                // the item; only _f1d71_ children are read, and
                                                // others go to _f1f2c_.
                                                if (!input.IsEmptyElement)
                                                {
                                                    while (input.Read())
                                                    {
                                                        if (input.NodeType == XmlNodeType.Element)
                                                        {
                                                            if (input.Name == _f1d71_) // Attributes
                                                            {
                                                                if (!input.IsEmptyElement)
                                                                {
                                                                    List<string[]> attribs = new List<string[]>();
                                                                    while (input.Read())
                                                                    {
                                                                        if (input.NodeType == XmlNodeType.Element)
                                                                        {
                                                                            if (input.Name == _f1d70_)
                                                                            {
                                                                                if (input.HasAttributes)
                                                                                {
                                                                                    string attrib_name = _f1e88_(_f1d7c_, null);
                                                                                    // A missing value becomes an empty string. A child
                                                                                    // without a name is not stored in attribs.
                                                                                    string attrib_value = _f1e88_(_f1d72_, "");

                                                                                    if (attrib_name != null) attribs.Add(new string[] { attrib_name, attrib_value });
                                                                                    // The ident codes the insert hands to the ident scan.
                                                                                    if (attrib_name == _cd0_._f1abd_) item._fc24_ = attrib_value;
                                                                                    if (attrib_name == _cd0_._f1abe_) item._fc25_ = attrib_value;
                                                                                }
                                                                            }
                                                                            else _f1f2c_();
                                                                        }
                                                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                                                    }
                                                                    // user_attribs is assigned only when at least one
                                                                    // pair was read, so an empty attribute block does
                                                                    // not overwrite it.
                                                                    if (attribs.Count > 0) item.user_attribs = attribs;
                                                                }
                                                            }
                                                            else _f1f2c_();
                                                        }
                                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                                    }
                                                }

                                                // Items are added only for elements that carry
                                                // attributes; an item element without attributes
                                                // adds nothing.
                                                items.Add(item);
                                            }
                                        }
                                        else _f1f2c_();
                                    }
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement) break;
                    }
                }
                catch { items = null; }
            }
            catch { items = null; }

            // Closes and clears the shared reader on every path except cancellation, which returns
            // earlier.
            input.Close();
            input = null;

            return items;
        }

        /// <summary>
        /// Writes the root _f1e01_ with version attributes and one _f1dff_ element per item into a
        /// gzip stream held in memory, and only then creates the file from that buffer, so an
        /// exception before that point leaves any existing file unchanged. Returns false for a null
        /// filename or any exception. A null items list still writes a root element, but without
        /// attributes.
        /// </summary>
        public bool _f1f03_(List<_cf8_> items, string db_version, string filename)
        {
            bool create_zip = true;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            try
            {
                MemoryStream ms = null;
                GZipStream compressor = null;
                if (filename != null)
                {
                    if (create_zip)
                    {
                        ms = new System.IO.MemoryStream();
                        // leaveOpen true keeps ms usable after the compressor is closed, which the
                        // buffer copy below needs.
                        compressor = new GZipStream(ms, CompressionMode.Compress, true);
                    }

                    // output writes XML text into the compressor, which writes compressed bytes
                    // into ms.
                    if (create_zip) output = XmlWriter.Create(compressor, settings);
                    else output = XmlWriter.Create(filename, settings);
                    output.WriteStartDocument();
                    _f1e81_(_f1e01_);

                    if (items != null)
                    {
                        // _f1e47_ and _f1e48_ are written only when set. _f1e48_ goes under the
                        // same attribute name that _f1fb1_ compares for force_same_version.
                        if (_f1e47_ != null) _f1e7f_(_f1d46_, _f1e47_);
                        if (_f1e48_ != null) _f1e7f_(_f1d47_, _f1e48_);
                        // The db version is written only when it has at least four characters, so
                        // the default '0' from _f1fb1_ is left out and reads back as '0'.
                        if ((db_version != null) && (db_version.Length >= 4)) _f1e7f_(_f1d48_, db_version);

                        _f1e7c_(filename);

                        foreach (_cf8_ item in items)
                        {
                            _f1e81_(_f1dff_);

                            // The _f1d82_ attribute is always written, even when empty. The
                            // attributes below are left out whenever they hold the default that
                            // _f1fb1_ restores on read.
                            _f1e7f_(_f1d82_, item._f1ed6_);
                            if ((item.sym != null) && (item.sym.Length > 0)) _f1e7f_(_f1d83_, item.sym);

                            if (item._f1edf_ != -1) _f1e66_(_f1dfe_, item._f1edf_);
                            if (item._f1ee0_ != 0) _f1e66_(_f1e05_, item._f1ee0_);
                            if (item._f1ee3_ != 0) _f1e66_(_f1e06_, item._f1ee3_);
                            if (item._f1ee4_ != 0) _f1e66_(_f1e07_, item._f1ee4_);
                            if (item._f1ee5_ != 0) _f1e66_(_f1e08_, item._f1ee5_);

                            if ((item._f1ee2_ != null) && (item._f1ee2_.Length > 0)) _f1e7f_(_f1e09_, item._f1ee2_);
                            if ((item._f1ee6_ != null) && (item._f1ee6_.Length > 0)) _f1e7f_(_f1e0a_, item._f1ee6_);
                            if ((item.type != null) && (item.type.Length > 0)) _f1e7f_(_f1d27_, item.type);

                            if (item._fc2f_ != 1) _f1e66_(_f1e00_, item._fc2f_);
                            if ((item._fc2c_ != null) && (item._fc2c_.Length > 0)) _f1e7f_(_f1d84_, item._fc2c_);
                            if ((item._fc2d_ != null) && (item._fc2d_.Length > 0)) _f1e7f_(_f1d96_, item._fc2d_);
                            if (item._fc2e_ != "STK") _f1e7f_(_f1dfa_, item._fc2e_);
                            if (!item._fc26_) _f1e67_(_f1da4_, item._fc26_);

                            // A subset list is written only if it holds more than one entry or a
                            // single non-zero entry. [0] and [] are left out, while [0, 4] becomes
                            // '0;4'. On read, a missing attribute gives [0] or no list, depending
                            // on set_default_sub_id.
                            if (item._f1efc_ != null)
                                if ((item._f1efc_.Count > 1) || ((item._f1efc_.Count == 1) && (item._f1efc_[0] != 0)))
                                {
                                    string[] a = new string[item._f1efc_.Count];

                                    int j = 0;
                                    foreach (var i in item._f1efc_) a[j++] = i.ToString();

                                    _f1e7f_(_f1da5_, string.Join(";", a));
                                }

                            // Each pair needs at least two entries, and entries past the second
                            // are not written. The try keeps one failing pair from ending the
                            // whole write.
                            if ((item.user_attribs != null) && (item.user_attribs.Count > 0))
                            {
                                _f1e81_(_f1d71_);
                                foreach (var attrib in item.user_attribs)
                                {
                                    try
                                    {
                                        if ((attrib != null) && (attrib.Length > 1))
                                        {
                                            _f1e81_(_f1d70_);
                                            _f1e7f_(_f1d7c_, attrib[0]);
                                            _f1e7f_(_f1d72_, attrib[1]);
                                            output.WriteEndElement();
                                        }
                                    }
                                    catch { }
                                }
                                output.WriteEndElement();
                            }

                            output.WriteEndElement();
                        }
                    }


                    // Closing output flushes the XML into the compressor. The compressor must
                    // close next, so the gzip trailer reaches ms before its bytes are copied.
                    output.WriteEndElement();
                    output.WriteEndDocument();
                    output.Flush();
                    output.Close();
                    if (create_zip)
                    {
                        compressor.Close();

                        // GetBuffer returns the stream's whole internal array, which can be longer
                        // than the data, so only ms.Length bytes are written. WriteThrough asks
                        // the system to write through its cache.
                        System.IO.FileStream fileOut = System.IO.File.Create(filename, (int)ms.Length, FileOptions.WriteThrough);
                        fileOut.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        fileOut.Flush();
                        fileOut.Close();
                    }

                    return true;
                }
            }
            catch { /* failure */ }

            return false;
        }

        /// <summary>
        /// Extracts a zip archive into a folder named after the archive inside folder_path; for
        /// example, 'in/pack.zip' with 'out' targets 'out/pack'. It tries first without a password
        /// and then with one, returns the folder path as soon as it holds at least one file, and
        /// returns null if both attempts fail.
        /// </summary>
        public string _f1f05_(string zip_file, string folder_path)
        {
            try
            {
                string file = System.IO.Path.Combine(folder_path, System.IO.Path.GetFileNameWithoutExtension(zip_file));

                using (var zip = new Ionic.Zip.ZipFile(zip_file))
                {
                    try
                    {
                        ExtractEntriesInto(zip, file);
                        // Directory.GetFiles is not recursive, so an archive that yields only
                        // subfolders counts as failed and moves on to the password attempt.
                        // Exceptions from either step are swallowed the same way.
                        if (System.IO.Directory.GetFiles(file).Length > 0) return file;
                    }
                    catch { }
                }

                // Opens the archive again and sets a password before extracting. Files from the
                // first attempt may already be present, and they are overwritten.
                using (var zip = new Ionic.Zip.ZipFile(zip_file))
                {
                    zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                    try
                    {
                        ExtractEntriesInto(zip, file);
                        if (System.IO.Directory.GetFiles(file).Length > 0) return file;
                    }
                    catch { }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Extracts each entry whose resolved path stays inside folder, overwriting existing files
        /// without asking, and skips every other entry.
        /// </summary>
        private static void ExtractEntriesInto(Ionic.Zip.ZipFile zip, string folder)
        {
            // The trailing separator keeps a sibling folder such as 'pack2' from passing the
            // prefix test meant for 'pack'.
            string baseDir = System.IO.Path.GetFullPath(folder);
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) baseDir += System.IO.Path.DirectorySeparatorChar;

            foreach (Ionic.Zip.ZipEntry entry in zip)
            {
                // Path.Combine returns a rooted entry name as it is, and GetFullPath resolves '..'
                // parts. For example, '../x.txt' under 'out/pack/' becomes 'out/x.txt' and is
                // skipped. The prefix test ignores case.
                string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, entry.FileName));
                if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) continue;
                entry.Extract(folder, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
            }
        }

        /// <summary>
        /// Opens file and hands the stream to XMLReadSymbolSpecs, which also fills sym_updates and
        /// sym_strings when they are not null. Returns null for a null name, an open failure or any
        /// exception. The using block disposes the stream after parsing.
        /// </summary>
        public Dictionary<string, _ccd_> XMLReadSymUpdates(string file, Dictionary<string, string> sym_updates, Dictionary<string, Dictionary<string, string>> sym_strings)
        {
            try
            {
                if (file == null) return null;

                using (var fs = new System.IO.FileStream(file, System.IO.FileMode.Open))
                {
                    return XMLReadSymbolSpecs(fs, sym_updates, sym_strings);
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Parses sections, selected by their _f1d27_ attribute, into one dictionary keyed by
        /// upper-case name; symbol definitions and contact images share it. Requirement sections
        /// can only attach to symbols defined earlier in the stream, so definition sections must
        /// come first. Returns null on any parse exception, and sym_update and sym_strings may then
        /// be partly filled.
        /// </summary>
        public Dictionary<string, _ccd_> XMLReadSymbolSpecs(System.IO.Stream stream, Dictionary<string, string> sym_update, Dictionary<string, Dictionary<string, string>> sym_strings)
        {
            if (stream == null) return null;
            Dictionary<string, _ccd_> list = new Dictionary<string, _ccd_>();

            try
            {
                if (stream != null)
                {
                    // Replaces the shared reader, which is closed and cleared at the end.
                    input = XmlReader.Create(stream);
                    if (input == null) return null;
                }

                try
                {
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            // Only non-empty section elements with attributes are examined. Other
                            // elements are not skipped, so the outer loop keeps reading inside
                            // them.
                            if ((input.Name == _f1d4a_) && !input.IsEmptyElement && input.HasAttributes)
                            {
                                string sectionType = _f1e88_(_f1d27_, "");
                                if (sectionType == _f1d29_)
                                {
                                    while (input.Read())
                                    {
                                        if (input.NodeType == XmlNodeType.Element)
                                        {
                                            if (input.Name == _f1d4b_)
                                            {
                                                if (input.HasAttributes)
                                                {
                                                    _ccd_ sym = new _ccd_();
                                                    // Names are stored upper-case, so 'relay' and
                                                    // 'RELAY' count as the same symbol. A duplicate
                                                    // keeps the first definition and is reported through
                                                    // _cd5_.Error.
                                                    sym.name = _f1e88_(_f1d7c_, "").ToUpper();

                                                    // Domain codes are compared exactly: 'E' and 'A'
                                                    // select their values, and anything else, including
                                                    // 'e' or a missing attribute, keeps _e94_.
                                                    string domain = _f1e88_(_f1d7d_, "");
                                                    sym._f17ee_ = FTComponent._f17e5_._e94_;
                                                    if (domain == "E") sym._f17ee_ = FTComponent._f17e5_.Electric;
                                                    if (domain == "A") sym._f17ee_ = FTComponent._f17e5_._e95_;

                                                    sym._f17ac_ = _f1e88_(_f1d93_, "");

                                                    sym.designation = _f1e88_(_f1d84_, "");

                                                    sym._f1a0d_ = _f1e98_(_f1d90_, false);
                                                    sym._f1836_ = _f1e97_(_f1d92_, _f1a0c_._eb0_);

                                                    if (!list.ContainsKey(sym.name)) list.Add(sym.name, sym);
                                                    else _cd5_.Error("list.ContainsKey(sym_name)");
                                                }
                                            }
                                            else _f1f2c_();
                                        }
                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                    }
                                }
                                else if (sectionType == _f1d2a_)
                                {
                                    while (input.Read())
                                    {
                                        if (input.NodeType == XmlNodeType.Element)
                                        {
                                            if (input.Name == _f1d4b_)
                                            {
                                                if (input.HasAttributes)
                                                {
                                                    string sym_name = _f1e88_(_f1d7c_, "").ToUpper();

                                                    // A name not defined earlier in the stream is
                                                    // reported, and its requirement children are not
                                                    // read.
                                                    if (list.ContainsKey(sym_name))
                                                    {
                                                        _ccd_ sym = list[sym_name];

                                                        if (!input.IsEmptyElement)
                                                        {
                                                            while (input.Read())
                                                            {
                                                                if (input.NodeType == XmlNodeType.Element)
                                                                {
                                                                    if (input.Name == _f1d2b_)
                                                                    {
                                                                        if (input.HasAttributes)
                                                                        {
                                                                            if (sym._f1a0e_ == null) sym._f1a0e_ = new List<_cca_>();
                                                                            _cca_ required = new _cca_();

                                                                            // Symbol and connector names are upper-cased like
                                                                            // the keys, and a missing count gives 1. _f1a0a_ is
                                                                            // true when the _f1d23_ attribute is 'L' or missing,
                                                                            // and false for any other value.
                                                                            required.symbol = _f1e88_(_f1d7c_, "").ToUpper();
                                                                            required.connector = _f1e88_(_f1d20_, "").ToUpper();
                                                                            required.count = _f1e93_(_f1d22_, 1);
                                                                            required._f1a0a_ = (_f1e88_(_f1d23_, "L") == "L");

                                                                            sym._f1a0e_.Add(required);
                                                                        }
                                                                    }
                                                                    else _f1f2c_();
                                                                }
                                                                else if (input.NodeType == XmlNodeType.EndElement) break;
                                                            }
                                                        }
                                                    }
                                                    else _cd5_.Error("!list.ContainsKey(sym_name)");
                                                }
                                            }
                                            else _f1f2c_();
                                        }
                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                    }
                                }
                                else if (sectionType == _f1d2c_)
                                {
                                    while (input.Read())
                                    {
                                        if (input.NodeType == XmlNodeType.Element)
                                        {
                                            if (input.Name == _f1d2d_)
                                            {
                                                if (input.HasAttributes)
                                                {
                                                    string cntctImgName = _f1e88_(_f1d27_, "").ToUpper();

                                                    // Contact images share the dictionary with symbols,
                                                    // so a key already used by either is reported and
                                                    // not replaced. An image is added only when its
                                                    // element has children; an empty element adds
                                                    // nothing.
                                                    if (!list.ContainsKey(cntctImgName))
                                                    {
                                                        _ccd_ sym = new _ccd_();
                                                        if (!input.IsEmptyElement)
                                                        {
                                                            list.Add(cntctImgName, sym);

                                                            while (input.Read())
                                                            {
                                                                if (input.NodeType == XmlNodeType.Element)
                                                                {
                                                                    if (input.Name == _f1d2e_)
                                                                    {
                                                                        if (input.HasAttributes)
                                                                        {
                                                                            if (sym._f1a0f_ == null) sym._f1a0f_ = new List<_ccb_>();
                                                                            _ccb_ contact = new _ccb_();

                                                                            // Missing type or pin attributes become empty
                                                                            // strings.
                                                                            contact.type = _f1e88_(_f1d27_, "");
                                                                            contact.pin1 = _f1e88_(_f1d2f_, "");
                                                                            contact.pin2 = _f1e88_(_f1d30_, "");
                                                                            contact.pin3 = _f1e88_(_f1d31_, "");

                                                                            sym._f1a0f_.Add(contact);
                                                                        }
                                                                    }
                                                                    else _f1f2c_();
                                                                }
                                                                else if (input.NodeType == XmlNodeType.EndElement) break;
                                                            }
                                                        }
                                                    }
                                                    else _cd5_.Error("list.ContainsKey(_f1f06_)");
                                                }
                                            }
                                            else _f1f2c_();
                                        }
                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                    }
                                }
                                else if ((sectionType == "symbol-files") && (sym_update != null))
                                {
                                    while (input.Read())
                                    {
                                        if (input.NodeType == XmlNodeType.Element)
                                        {
                                            if (input.Name == _f1d4b_)
                                            {
                                                if (input.HasAttributes)
                                                {
                                                    // Name, action and path are all upper-cased. For
                                                    // example, action 'add', name 'relay' and path
                                                    // 'sym/r.svg' store key 'ADD:RELAY' with value
                                                    // 'SYM/R.SVG'. An entry needs both a name and an
                                                    // action, and a key already in sym_update is kept.
                                                    string sym_name = _f1e88_(_f1d7c_, "").ToUpper();
                                                    string action = _f1e88_(_f1df0_, "").ToUpper();
                                                    string path = _f1e88_("path", "").ToUpper();

                                                    if (!string.IsNullOrEmpty(sym_name) && !string.IsNullOrEmpty(action))
                                                    {
                                                        string srcFile = action + ":" + sym_name;
                                                        if (!sym_update.ContainsKey(srcFile)) sym_update.Add(srcFile, path);
                                                    }
                                                }
                                            }
                                            else _f1f2c_();
                                        }
                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                    }
                                }
                                else if ((sectionType == _f1ccd_) && (sym_strings != null))
                                {
                                    while (input.Read())
                                    {
                                        if (input.NodeType == XmlNodeType.Element)
                                        {
                                            if (input.Name == _f1d19_)
                                            {
                                                if (input.HasAttributes)
                                                {
                                                    // A repeated identifier replaces the earlier
                                                    // attribute map, unlike the other sections where the
                                                    // first entry wins. A missing identifier is stored
                                                    // under the empty string.
                                                    string str_ident = _f1e88_(_f1d62_, "");
                                                    Dictionary<string, string> attribs = new Dictionary<string, string>();
                                                    if (sym_strings.ContainsKey(str_ident)) sym_strings.Remove(str_ident);
                                                    sym_strings.Add(str_ident, attribs);
                                                    // MoveToFirstAttribute stands on the first attribute
                                                    // and the loop moves on before adding, so the first
                                                    // attribute is not copied while later ones are.
                                                    // MoveToElement returns the reader to the element so
                                                    // the next Read continues after it.
                                                    input.MoveToFirstAttribute();
                                                    while (input.MoveToNextAttribute())
                                                        if (!attribs.ContainsKey(input.Name)) attribs.Add(input.Name, input.Value);
                                                    input.MoveToElement();
                                                }
                                            }
                                            else _f1f2c_();
                                        }
                                        else if (input.NodeType == XmlNodeType.EndElement) break;
                                    }
                                }
                                else _f1f2c_();
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement) break;
                    }
                }
                catch { list = null; }
            }
            catch { list = null; }

            // Closes and clears the shared reader. The stream itself stays with the caller.
            input.Close();
            input = null;

            return list;
        }
    }
}
