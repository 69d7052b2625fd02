/*
 * Runs the main form's startup and holds a few helpers it calls. The load handler reads a license
 * line and builds the string tables from lang.db, with optional lang_zallevia.xml overlays, string
 * updates and a fallback language. It then picks the program and database languages, also from
 * PROGLANG= and DKILANG= arguments, and wires the background workers. After that it fills the pen
 * menus, reads the pic.kb and compat.kb files, rebuilds the symbol library window, and restores
 * the window layout and recovery files. The folder helpers share the per-extension map _f9b6_, and
 * the database load finishes in _faf6_, which caches its result in _f9b5_ by language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FTDomainTools;
using GalriVia;
using Microsoft.Win32;

namespace EvviVan
{
    public partial class _c2d_ : Form
    {
        /// <summary>
        /// The steps run in a fixed order on the UI thread. Later steps read state that earlier
        /// ones set: the language tables, _fa5f_, _fad1_, _f500_, _fa64_ and _f4fa_.
        /// </summary>
        private void _fad2_(object sender, EventArgs e)
        {
            _fd70_.Visible = false;
            _fdb8_.Visible = false;
            _fdb9_.Visible = false;
            _fdb1_.Text = "~MenuItemDefineConnector";
            GalriVia._c81_._f1488_ = Icon;
            // The license file is read from the _f149f_ folder. Only its first line is used, cut
            // to at most 14 characters, so a 20-character line keeps its first 14. A missing file,
            // an empty file or an empty first line leaves _fc85_ as it was.
            string licenseFile = Path.Combine(GalriVia._c81_._f149f_, "license.txt");
            if (File.Exists(licenseFile))
            {
                string[] licenseLines = File.ReadAllLines(licenseFile);
                if (licenseLines.Length > 0 && licenseLines[0].Length > 0) GalriVia._c81_._fc85_ = licenseLines[0].Substring(0, Math.Min(licenseLines[0].Length, 14));
            }
            string splashText = "";
            // The splash is shown and repainted at once because the rest of this method runs
            // synchronously and would otherwise block its first paint. It is hidden and disposed
            // only near the end of the method.
            _c55_ splash = new _c55_(splashText);
            splash.Show();
            splash.Refresh();
            // _fa5f_ has to exist before the language checks and worker starts below, since they
            // read and write its fields.
            _fa5f_ = new _c2e_(_f98a_, _f98b_);
            // Stays true unless the lang_zallevia.xml branch below already built the lists, which
            // stops the plain lang.db load further down.
            bool loadLanguageDb = true;
            List<string> languageIds;
            List<string> headerList;
            string[] headerArray;
            string[] infoArray;
            List<string> extraList;
            string[] extraArray;
            // When a lang_zallevia.xml sits in the first folder, only the program languages it
            // lists are loaded from lang.db. Its strings are then laid over them, and loading
            // lang.db again further down is skipped.
            if (File.Exists(Path.Combine(GalriVia._c81_._f1490_, "lang_zallevia.xml")))
            {
                // This first read gets an empty dictionary; it is used only to fill _fad1_ with
                // the program languages that the xml file declares.
                GalriVia._cf4_ langReader = new GalriVia._cf4_(null);
                languageIds = new List<string>();
                langReader._f1fb0_(Path.Combine(GalriVia._c81_._f1490_, "lang_zallevia.xml"), new Dictionary<string, GalriVia._c81_._c82_>(), languageIds, out _fad1_);
                // The idents are joined with commas and the trailing comma is trimmed; for
                // example, DE and ENUS give "DE,ENUS".
                string languageFilter = "";
                foreach (GalriVia._c5d_._sc_ programLanguage in _fad1_)
                {
                    languageFilter = languageFilter + programLanguage.ident + ",";
                }
                languageFilter = languageFilter.Trim(new char[]
                {
                    ','
                });
                // lang.db is read from the _f1151_ folder, not the first folder. The filter limits
                // the tables to the languages collected above.
                GalriVia._c81_.language_list = langReader._f1fb0_(Path.Combine(GalriVia._c81_._f1151_, "lang.db"), out headerList, out headerArray, out languageIds, out infoArray, out extraList, out extraArray, languageFilter);
                // This second read layers the lang_zallevia.xml strings on top of the filtered list
                // that was just loaded.
                GalriVia._c81_.language_list = langReader._f1fb0_(Path.Combine(GalriVia._c81_._f1490_, "lang_zallevia.xml"), GalriVia._c81_.language_list, languageIds, out _fad1_);
                // Builds the pseudo-language "XX", whose value for every key is the key itself.
                // The key set is copied from the DE table, so DE must be among the loaded
                // languages here.
                GalriVia._c81_._c82_ keyLanguage = new GalriVia._c81_._c82_();
                foreach (string key in GalriVia._c81_.language_list["DE"].Keys)
                {
                    keyLanguage.Add(key, key);
                }
                GalriVia._c81_.language_list.Add("XX", keyLanguage);
                loadLanguageDb = false;
                _fdcc_.Visible = true;
            }
            else if (File.Exists(Path.Combine(GalriVia._c81_._f1151_, "lang_zallevia.xml")))
            {
                // Clearing _f149e_ makes the fallback-filling step further down skip its work in
                // this case.
                GalriVia._c81_._f149e_ = null;
                try
                {
                    // _f1f71_ is given the lang.xml and lang.db paths here, before lang.db is
                    // read, so the import works from what lang.xml holds.
                    if (File.Exists(Path.Combine(GalriVia._c81_._f1151_, "lang.xml")))
                    {
                        GalriVia._cf4_._f1f71_(Path.Combine(GalriVia._c81_._f1151_, "lang.xml"), Path.Combine(GalriVia._c81_._f1151_, "lang.db"));
                    }
                    GalriVia._cf4_ importReader = new GalriVia._cf4_(null);
                    // A null filter here reads every language in lang.db, unlike the filtered read
                    // in the first branch.
                    GalriVia._c81_.language_list = importReader._f1fb0_(Path.Combine(GalriVia._c81_._f1151_, "lang.db"), out headerList, out headerArray, out languageIds, out infoArray, out extraList, out extraArray, null);
                    GalriVia._c81_.language_list = importReader._f1fb0_(Path.Combine(GalriVia._c81_._f1151_, "lang_zallevia.xml"), GalriVia._c81_.language_list, languageIds);
                    if (GalriVia._c81_.language_list != null)
                    {
                        // The header, info and extra data from the lang.db read go to _f1ecd_
                        // together with the lang.xml path, so those parts come from the database
                        // read.
                        importReader._f1ecd_(Path.Combine(GalriVia._c81_._f1151_, "lang.xml"), headerList, headerArray, languageIds, infoArray, extraList, extraArray);
                    }
                    else
                    {
                        // A null merge result and any exception in this block show the same
                        // message, and startup carries on with whatever language_list holds.
                        MessageBox.Show("Failed to import \"lang_zallevia.xml\".");
                    }
                }
                catch
                {
                    MessageBox.Show("Failed to import \"lang_zallevia.xml\".");
                }
            }
            // This step runs whatever branch was taken above. The xml/db pairs are each handed to
            // _f1f71_ only when the xml file exists.
            if (File.Exists(Path.Combine(GalriVia._c81_._f1151_, "lang.xml")))
            {
                GalriVia._cf4_._f1f71_(Path.Combine(GalriVia._c81_._f1151_, "lang.xml"), Path.Combine(GalriVia._c81_._f1151_, "lang.db"));
            }
            if (File.Exists(Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS.xml")))
            {
                GalriVia._cf4_._f1f71_(Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS.xml"), Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS.db"));
            }
            if (File.Exists(Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS2D.xml")))
            {
                GalriVia._cf4_._f1f71_(Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS2D.xml"), Path.Combine(GalriVia._c81_._f1151_, "X_VARIANTS2D.db"));
            }
            // kbReader is reused later for pic.kb and compat.kb.
            GalriVia._cf4_ kbReader = new GalriVia._cf4_(null);
            if (loadLanguageDb)
            {
                // The plain load also fills _fad1_, which the PROGLANG check below relies on.
                GalriVia._c81_.language_list = kbReader._f1fb0_(Path.Combine(GalriVia._c81_._f1151_, "lang.db"), out _fad1_);
            }
            // The outer key of stringUpdates is a string key and the inner key is a language
            // ident.
            Dictionary<string, Dictionary<string, string>> stringUpdates = _cf_.LoadSymStringUpdates();
            GalriVia._c81_._c82_ languageStrings;
            try
            {
                // Updates only replace strings that already exist; a key or language missing from
                // language_list is ignored. For example, {"~A": {"DE": "x"}} changes DE's "~A"
                // only if the DE table has "~A". Any exception leaves the tables as they are at
                // that point.
                if (stringUpdates != null && stringUpdates.Count > 0)
                {
                    foreach (string languageKey in GalriVia._c81_.language_list.Keys)
                    {
                        languageStrings = GalriVia._c81_.language_list[languageKey];
                        foreach (string stringKey in stringUpdates.Keys)
                        {
                            if (stringUpdates[stringKey].ContainsKey(languageKey) && languageStrings.ContainsKey(stringKey))
                            {
                                languageStrings[stringKey] = stringUpdates[stringKey][languageKey];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                // Fills empty strings in every other language with the non-empty text of the
                // _f149e_ language. Keys are collected first and written afterwards, because
                // assigning into a Dictionary while its Keys are being enumerated throws.
                if (GalriVia._c81_._f149e_ != null && GalriVia._c81_.language_list != null)
                {
                    List<string> missingKeys = new List<string>();
                    GalriVia._c81_._c82_ fallbackStrings = GalriVia._c81_.language_list[GalriVia._c81_._f149e_];
                    foreach (string otherLanguage in GalriVia._c81_.language_list.Keys)
                    {
                        if (GalriVia._c81_._f149e_ != otherLanguage)
                        {
                            missingKeys.Clear();
                            languageStrings = GalriVia._c81_.language_list[otherLanguage];
                            foreach (string stringKey in languageStrings.Keys)
                            {
                                if (string.IsNullOrEmpty(languageStrings[stringKey]) && !string.IsNullOrEmpty(fallbackStrings[stringKey]))
                                {
                                    missingKeys.Add(stringKey);
                                }
                            }
                            foreach (string missingKey in missingKeys)
                            {
                                languageStrings[missingKey] = fallbackStrings[missingKey];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            string selectedLanguage;
            // Arguments are upper-cased first, so "proglang=de" also matches. The ident counts
            // only if it equals one in _fad1_. Because every argument is scanned, a later match
            // overrides an earlier one.
            if (_fa70_ != null && _fa70_.Length > 0)
            {
                foreach (string argument in _fa70_)
                {
                    try
                    {
                        Match match = Regex.Match(argument.ToUpper(), "PROGLANG=([A-Z]+)");
                        if (match.Groups.Count > 1)
                        {
                            string requestedLanguage = match.Groups[1].ToString();
                            foreach (GalriVia._c5d_._sc_ programLanguage in _fad1_)
                            {
                                if (programLanguage.ident == requestedLanguage)
                                {
                                    _fa5f_._f9d2_ = (selectedLanguage = requestedLanguage);
                                    GalriVia._c81_._f9d2_ = selectedLanguage;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            try
            {
                // The chosen program language falls back to ENUS in three cases: it is not in
                // _fad1_, it has no table, or its table has fewer than 1000 strings. For example,
                // a table of 800 strings counts as incomplete. When _fad1_ is null the check is
                // skipped.
                if (_fad1_ != null)
                {
                    bool languageFound = false;
                    foreach (GalriVia._c5d_._sc_ programLanguage in _fad1_)
                    {
                        if (programLanguage.ident == _fa5f_._f9d2_)
                        {
                            languageFound = true;
                            break;
                        }
                    }
                    if (!languageFound || !GalriVia._c81_.language_list.ContainsKey(_fa5f_._f9d2_) || GalriVia._c81_.language_list[_fa5f_._f9d2_].Count < 1000)
                    {
                        _fa5f_._f9d2_ = (selectedLanguage = "ENUS");
                        GalriVia._c81_._f9d2_ = selectedLanguage;
                    }
                }
            }
            catch
            {
            }
            _fac6_();
            // _fa9c_ is only wired here and not started in this method.
            _fa9c_ = new BackgroundWorker();
            _fa9c_.WorkerSupportsCancellation = true;
            _fa9c_.DoWork += _fc4f_;
            _fa9c_.RunWorkerCompleted += _fc54_;
            toolStripSplitButtonCodeMeter.Visible = false;
            // The progress window is shown with this form as owner; it is closed after _fb9f_
            // below.
            _f3ea_ = new _ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileLoading"));
            _f3ea_.Show(this);
            _f3ea_.SetValue(0);
            // _f500_ receives the list of database languages. A negative result from _f1157_ means
            // no preset, so _fa3f_ and _f9bc_ are left unchanged.
            GalriVia._c5d_ languageSettings = new GalriVia._c5d_();
            _fad0_ = languageSettings._f1155_();
            _f500_ = languageSettings._f1156_();
            int quaterexLang = languageSettings._f1157_();
            if (quaterexLang >= 0)
            {
                _fa5f_._fa3f_ = quaterexLang;
                _f9bc_ = true;
            }
            if (_f500_ != null)
            {
                // Gives each database language its own lock object in ReadDBLock. Dictionary.Add
                // throws on a duplicate key, so the idents in _f500_ must be unique.
                foreach (GalriVia._c5d_._sc_ dbLanguage in _f500_)
                {
                    ReadDBLock.Add(dbLanguage.ident, new object());
                }
            }
            // The rebuild runs only when xdki_ENUS.db is missing and lang.xml is present.
            if (!File.Exists(Path.Combine(GalriVia._c81_._f1151_, "xdki_ENUS.db")) && File.Exists(Path.Combine(GalriVia._c81_._f1151_, "lang.xml")))
            {
                _f3ea_ = new _ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileLoading"));
                _f3ea_.Show(this);
                _f3ea_.SetValue(0);
                // Existing database files are renamed to ".old". File.Delete does not throw for a
                // file that does not exist, so an earlier .old copy is replaced and a first run
                // also works.
                string[] oldDbFiles = Directory.GetFiles(GalriVia._c81_._f1151_, "xdki_*.db");
                foreach (string oldDbFile in oldDbFiles)
                {
                    File.Delete(oldDbFile + ".old");
                    File.Move(oldDbFile, oldDbFile + ".old");
                }
                int progress = 0;
                // Progress uses the count before the increment. With four languages it reports 0,
                // 25, 50 and 75; 100 is set later, just before the window closes.
                foreach (GalriVia._c5d_._sc_ rebuildLanguage in _f500_)
                {
                    ReadQuaterexDb(rebuildLanguage.ident, GalriVia._c81_._f1151_);
                    _f3ea_.SetValue(progress++ * 100 / _f500_.Length);
                }
            }
            try
            {
                if (Directory.Exists(GalriVia._c81_._f1151_))
                {
                    // Any xdki_*.db file whose language is not in _f500_ is added, for example
                    // xdki_fr.db becomes "FR". It is added only when a "~P_LANGUAGE_ISO_" string
                    // exists for it, because a result starting with "~" is taken as no such
                    // string.
                    string[] dbFiles = Directory.GetFiles(GalriVia._c81_._f1151_, "xdki_*.db");
                    if (dbFiles.Length > 0)
                    {
                        List<GalriVia._c5d_._sc_> foundLanguages = new List<GalriVia._c5d_._sc_>();
                        foreach (string dbFile in dbFiles)
                        {
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(dbFile);
                            string fileLanguage = fileNameWithoutExtension.Substring("xdki_".Length).ToUpper();
                            bool known = false;
                            if (_f500_ != null)
                            {
                                foreach (GalriVia._c5d_._sc_ knownLanguage in _f500_)
                                {
                                    if (knownLanguage.ident == fileLanguage)
                                    {
                                        known = true;
                                        break;
                                    }
                                }
                            }
                            if (!known && !GalriVia._c81_._f14bb_("~P_LANGUAGE_ISO_" + fileLanguage).StartsWith("~"))
                            {
                                foundLanguages.Add(new GalriVia._c5d_._sc_
                                {
                                    ident = fileLanguage,
                                    _f1153_ = "~P_LANGUAGE_ISO_" + fileLanguage
                                });
                            }
                        }
                        // The new languages are merged with the known ones and sorted with
                        // _sc_.Compare. _f500_ is replaced only when at least one new language was
                        // found.
                        if (foundLanguages.Count > 0)
                        {
                            if (_f500_ != null)
                            {
                                foundLanguages.AddRange(_f500_);
                            }
                            if (foundLanguages.Count > 1)
                            {
                                foundLanguages.Sort(GalriVia._c5d_._sc_.Compare);
                            }
                            _f500_ = foundLanguages.ToArray();
                        }
                    }
                }
            }
            catch
            {
            }
            // This runs after the file scan, so DKILANG= can select a language that only has an
            // xdki file. As with PROGLANG, the ident must match exactly, and the last matching
            // argument wins.
            if (_fa70_ != null && _fa70_.Length > 0)
            {
                foreach (string argument in _fa70_)
                {
                    try
                    {
                        Match quaterexMatch = Regex.Match(argument.ToUpper(), "DKILANG=([A-Z]+)");
                        if (quaterexMatch.Groups.Count > 1)
                        {
                            string requestedQuaterexLanguage = quaterexMatch.Groups[1].ToString();
                            foreach (GalriVia._c5d_._sc_ quaterexLanguage in _f500_)
                            {
                                if (quaterexLanguage.ident == requestedQuaterexLanguage)
                                {
                                    _fa5f_._f9d4_ = (selectedLanguage = requestedQuaterexLanguage);
                                    GalriVia._c81_._f14a5_ = selectedLanguage;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // _fa99_ loads the database for _f9d4_ through _faf5_ and _faf6_. It is started here
            // when _fac2_ is at least 2, otherwise only after the windows are restored further
            // down; the two conditions exclude each other, so it starts once.
            _fa99_ = new BackgroundWorker();
            _fa99_.WorkerSupportsCancellation = true;
            _fa99_.DoWork += _faf5_;
            _fa99_.RunWorkerCompleted += _faf6_;
            if (_fac2_ >= 2)
            {
                _fa99_.RunWorkerAsync(_fa5f_._f9d4_);
            }
            Text = _f8ec_;
            _fd6d_.Visible = false;
            DrawingToolsTab1.Visible = false;
            _fd6f_.Visible = false;
            DrawingToolsTab2.Visible = false;
            _fa98_ = new BackgroundWorker();
            _fa98_.WorkerSupportsCancellation = true;
            _fa98_.DoWork += _fb0f_;
            _fa98_.RunWorkerCompleted += _fb10_;
            _fa9a_ = new BackgroundWorker();
            _fa9a_.WorkerSupportsCancellation = true;
            _fa9a_.DoWork += _fb1d_;
            _fa9a_.RunWorkerCompleted += _fb1e_;
            _fa9b_ = new BackgroundWorker();
            _fa9b_.WorkerSupportsCancellation = true;
            _fa9b_.DoWork += _fc4c_;
            _fa9b_.RunWorkerCompleted += _fc4e_;
            // _fb9a_ is the only worker here without WorkerSupportsCancellation, so calling
            // CancelAsync on it would throw InvalidOperationException.
            _fb9a_ = new BackgroundWorker();
            _fb9a_.DoWork += _fb9b_;
            _fb9a_.RunWorkerCompleted += _fb9c_;
            _faf4_();
            // The pen-width items get no text. Each item's Tag holds its index in the width array,
            // and _fcc8_ handles the item's Paint event.
            double[] penWidths = GalriVia._c81_._f14d8_();
            ToolStripItem[] penWidthItems = new ToolStripItem[penWidths.Length];
            for (int i = 0; i < penWidths.Length; i++)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Tag = i;
                toolStripMenuItem.BackColor = SystemColors.Menu;
                toolStripMenuItem.Size = new Size(152, 22);
                toolStripMenuItem.Paint += _fcc8_;
                penWidthItems[i] = toolStripMenuItem;
            }
            toolStripPenWidth.DropDownItems.Clear();
            toolStripPenWidth.DropDownItems.AddRange(penWidthItems);
            // The colour items carry the Color itself in Tag, unlike the width items, which carry
            // an index.
            Color[] penColors = GalriVia._c81_._f14da_();
            ToolStripItem[] penColorItems = new ToolStripItem[penColors.Length];
            for (int i = 0; i < penColors.Length; i++)
            {
                ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
                toolStripMenuItem2.Tag = penColors[i];
                toolStripMenuItem2.BackColor = SystemColors.Menu;
                toolStripMenuItem2.Size = new Size(152, 22);
                toolStripMenuItem2.Paint += _fcce_;
                penColorItems[i] = toolStripMenuItem2;
            }
            toolStripPenColor.DropDownItems.Clear();
            toolStripPenColor.DropDownItems.AddRange(penColorItems);
            // _f1e49_ is set only around the pic.kb read and reset before compat.kb is read.
            kbReader._f1e49_ = true;
            GalriVia._c5f_ pictureKb = kbReader._f1f13_(Path.Combine(GalriVia._c81_._f149f_, "pic.kb"), null);
            if (pictureKb != null)
            {
                // Components are keyed by their upper-cased _f1576_. Add throws on a duplicate,
                // and no try surrounds it, so names in pic.kb must be unique regardless of case.
                foreach (GalriVia.FTComponent ftcomponent in pictureKb._f336_)
                {
                    _fdcd_.Add(ftcomponent._f1576_.ToUpper(), ftcomponent);
                }
            }
            kbReader._f1e49_ = false;
            // compat.kb is read only when _f4fd_ is still null. The component map is shared with
            // it, and PermittedLinks.xml is read only once, when _f9a0_ is still null.
            if (_f4fd_ == null)
            {
                _f4fd_ = kbReader._f1fa7_(Path.Combine(GalriVia._c81_._f149f_, "compat.kb"));
            }
            if (_f4fd_ != null)
            {
                _f4fd_._fdcd_ = _fdcd_;
                if (_f9a0_ == null)
                {
                    _f9a0_ = new _c118_();
                    using (Stream linksStream = GalriVia._c81_._f14a9_(Path.Combine(GalriVia._c81_._f14a2_, "PermittedLinks.xml")))
                    {
                        _f9a0_._f210a_(linksStream);
                    }
                }
            }
            _fb04_();
            _fdbf_.Visible = false;
            _fdc0_.Visible = false;
            _fb16_();
            GalriVia._c81_._f1480_ = this;
            // The widths are applied to the panels and then read back into _fac0_ and _fac1_.
            _f4eb_.Width = _fa5f_._fa23_;
            _fac0_ = _f4eb_.Width;
            _fd68_.Width = _fa5f_._fa24_;
            _fac1_ = _fd68_.Width;
            // _fa64_ must be created before _fae9_ runs, because _fae9_ reads its library list.
            _fa64_ = new _c2f_(_f98c_);
            _fa68_ = new _c31_(_f98d_);
            MenuItemInsertFromCustomDB.Visible = false;
            _fd73_.Visible = false;
            _fdab_.Visible = false;
            _fae9_();
            prj_wnd = new _c46_(this);
            prj_wnd.MdiParent = this;
            prj_wnd._fb83_(Project);
            // sym5.lib is first passed to _f438_, and to _f42e_ only if that returns null. A
            // result is registered under the program language _f9d2_.
            string symLibFile = Path.Combine(GalriVia._c81_._f148f_, "sym\\sym5.lib");
            if (File.Exists(symLibFile))
            {
                GalriVia._ce9_ symLib = _f4fa_._f438_(symLibFile);
                if (symLib == null)
                {
                    symLib = _f4fa_._f42e_(symLibFile);
                }
                if (symLib != null)
                {
                    _f4fa_._f3f4_(_fa5f_._f9d2_, symLib);
                }
            }
            _fb9f_();
            _f3ea_.SetValue(100);
            _f3ea_.Close();
            _fac3_();
            try
            {
                // Sets the working directory to the circuit folder; a missing or invalid folder is
                // ignored.
                Directory.SetCurrentDirectory(_fa5f_._f9f6_);
            }
            catch
            {
            }
            _faf3_();
            _fae8_();
            _fa6d_ = new WindowLayout(_f995_);
            if (_fa6d_._fa6b_ != null)
            {
                try
                {
                    _fb9d_(_fa6d_._fa6b_);
                }
                catch
                {
                }
            }
            // A tab is activated only when its panel is enabled, the stored index selects it, and
            // it is visible but not yet checked. Index 0 selects the library tab and index 1 the
            // project-files tab.
            if (_fa5f_._fa1a_ && _fa5f_._fa25_ == 0 && CompLibTab1.Visible && !CompLibTab1.Checked)
            {
                _fc04_();
            }
            else if (_fa5f_._fa1a_ && _fa5f_._fa25_ == 1 && ProjectFilesTab1.Visible && !ProjectFilesTab1.Checked)
            {
                _fba9_();
            }
            if (_fa5f_._fa1b_ && _fa5f_._fa26_ == 0 && CompLibTab2.Visible && !CompLibTab2.Checked)
            {
                _fc04_();
            }
            else if (_fa5f_._fa1b_ && _fa5f_._fa26_ == 1 && ProjectFilesTab2.Visible && !ProjectFilesTab2.Checked)
            {
                _fba9_();
            }
            // Reopens the saved child windows. Maximized takes precedence over minimized, and only
            // normal windows get the saved position and size. A file that fails to open is
            // skipped.
            foreach (WindowLayout._s4_ childLayout in _fa6d_._fa6a_)
            {
                try
                {
                    bool alreadyOpen;
                    _c8_ childWindow = _fb80_(childLayout.file, out alreadyOpen, false, false);
                    if (childWindow != null && childWindow._f9f_ != null)
                    {
                        if (childLayout._f7e2_)
                        {
                            childWindow.WindowState = FormWindowState.Maximized;
                        }
                        else if (childLayout._fa69_)
                        {
                            childWindow.WindowState = FormWindowState.Minimized;
                        }
                        else
                        {
                            childWindow.Location = childLayout.position;
                            childWindow.Size = childLayout.size;
                        }
                    }
                }
                catch
                {
                }
            }
            // Every argument is also passed to _fb80_ as a file, including PROGLANG= and DKILANG=
            // ones. Failures are caught per argument, and only opened windows are brought to the
            // front.
            if (_fa70_ != null && _fa70_.Length > 0)
            {
                foreach (string argumentFile in _fa70_)
                {
                    try
                    {
                        bool fileOpened;
                        _c8_ argumentWindow = _fb80_(argumentFile, out fileOpened, false, false);
                        if (fileOpened)
                        {
                            argumentWindow.BringToFront();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (_fac2_ < 2)
            {
                _fa99_.RunWorkerAsync(_fa5f_._f9d4_);
            }
            splash.Hide();
            splash.Dispose();
            _fa81_();
            // The three timers tick every 100, 133 and 566 milliseconds.
            _f3ed_.Tick += _f63_;
            _f3ed_.Interval = 100;
            _f3ed_.Start();
            _fabc_.Tick += _fb38_;
            _fabc_.Interval = 133;
            _fabc_.Start();
            _fabd_.Tick += _fb37_;
            _fabd_.Interval = 566;
            _fabd_.Start();
        }
        /// <summary>
        /// Deletes every file named by a value under the _f990_ key in HKEY_CURRENT_USER, then
        /// removes the key tree. A failure on one value does not stop the others.
        /// </summary>
        private void _fae6_()
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(_f990_))
            {
                if (registryKey != null)
                {
                    try
                    {
                        string[] valueNames = registryKey.GetValueNames();
                        foreach (string name in valueNames)
                        {
                            try
                            {
                                string recoveryFile = (string)registryKey.GetValue(name, "");
                                if (recoveryFile.Length > 0 && File.Exists(recoveryFile))
                                {
                                    File.Delete(recoveryFile);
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
                    // The key is closed before DeleteSubKeyTree removes it. A failed delete is
                    // ignored.
                    registryKey.Close();
                    try
                    {
                        Registry.CurrentUser.DeleteSubKeyTree(_f990_);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Offers to reopen each file listed under the _f990_ key. Yes opens it, No skips it, and
        /// Cancel stops asking about the remaining ones. Unlike _fae6_, this method leaves the key
        /// in place.
        /// </summary>
        private void _fae8_()
        {
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(_f990_))
                {
                    if (registryKey != null)
                    {
                        try
                        {
                            string[] valueNames = registryKey.GetValueNames();
                            foreach (string name in valueNames)
                            {
                                try
                                {
                                    string recoveryFile = (string)registryKey.GetValue(name, "");
                                    if (recoveryFile.Length > 0 && File.Exists(recoveryFile))
                                    {
                                        string question = GalriVia._c81_._f14bb_("~QuestionRecoverFile");
                                        // Each ". " becomes a line break, and the file name is set
                                        // apart on its own lines between blank lines.
                                        question = question.Replace(". ", ".\n");
                                        question = question.Replace("#FileName#", "\n\n" + name + "\n\n");
                                        question = question.Replace("#ApplicationName#", _f8ec_);
                                        DialogResult dialogResult = MessageBox.Show(question, _f8ec_, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                        if (dialogResult == DialogResult.Cancel)
                                        {
                                            break;
                                        }
                                        if (dialogResult != DialogResult.No)
                                        {
                                            bool alreadyOpen;
                                            // The opened window is renamed after the registry
                                            // value name with the extension .rec; for example,
                                            // "b.circ" becomes "b.rec". Then _f1cd_ and _fee_ are
                                            // called on it and _f1281_ is set.
                                            _c8_ childWindow = _fb80_(recoveryFile, out alreadyOpen, true, false);
                                            if (childWindow != null)
                                            {
                                                childWindow._f9f_.file_name = Path.ChangeExtension(Path.GetFileName(name), ".rec");
                                                childWindow._f9f_._f1cd_();
                                                childWindow._fee_();
                                                childWindow._f9f_._f1281_ = true;
                                            }
                                        }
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
                        registryKey.Close();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the symbol library window. The old one is disposed first, and the
        /// specifications from domain-kb.xml are published through the static SymbolSpecification
        /// before the new window is created from them.
        /// </summary>
        private void _fae9_()
        {
            if (_f4fa_ != null)
            {
                _f4fa_.Dispose();
            }
            _f4fa_ = null;
            GC.Collect();
            GalriVia._cf4_ specReader = new GalriVia._cf4_(_f4fd_);
            using (Stream stream = GalriVia._c81_._f14a9_(Path.Combine(GalriVia._c81_._f14a2_, "domain-kb.xml")))
            {
                FTSymbolSpecs = specReader.XMLReadSymbolSpecs(stream, null, null);
            }
            GalriVia._c81_.SymbolSpecification = FTSymbolSpecs;
            _f4fa_ = new _cf_(this, FTSymbolSpecs);
            // The window is docked into the first panel if _fa1a_ is set, otherwise into the
            // second if _fa1b_ is set. If neither is set, it is shown as a floating MDI tool
            // window at the saved location and size.
            if (_fa5f_._fa1a_)
            {
                _fb20_(_f4fa_, _f4eb_);
            }
            else if (_fa5f_._fa1b_)
            {
                _fb20_(_f4fa_, _fd68_);
            }
            else
            {
                _f4fa_.MdiParent = this;
                _f4fa_.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                _f4fa_.Show();
                _f4fa_.Location = _fa5f_._fa1c_;
                _f4fa_.Size = _fa5f_._fa1d_;
            }
            // Reloads each saved library that has a file name. It then selects the saved library,
            // or _f3da_ when none was saved. Exceptions after the loads are caught and leave the
            // window as it stands.
            if (_fa64_._fa61_ != null)
            {
                foreach (_c2f_._c30_ library in _fa64_._fa61_)
                {
                    if (library.file_name != null)
                    {
                        _f4fa_._f42e_(library.file_name);
                    }
                }
                try
                {
                    if (_fa64_._fa60_ != null)
                    {
                        _f4fa_._f432_(_fa64_._fa60_);
                    }
                    else
                    {
                        _f4fa_._f436_(_f4fa_._f3da_);
                    }
                    if (_fa64_._fa62_)
                    {
                        _f4fa_.ShowAllSymbols();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The extension is upper-cased first, so ".lib" and ".LIB" match. A folder remembered in
        /// _f9b6_ wins; otherwise the configured folder for the type is used. For example, ".lib"
        /// with nothing remembered returns _f9f8_, and an unknown extension returns _f1490_.
        /// </summary>
        public string _faea_(string ext)
        {
            ext = ext.ToUpperInvariant();
            if (_f9b6_.ContainsKey(ext))
            {
                return (string)_f9b6_[ext];
            }
            if (ext == ".CT")
            {
                ext = ".CIRC";
            }
            switch (ext)
            {
                case ".CIRC":
                    return _fa5f_._f9f6_;
                case ".LIB":
                    return _fa5f_._f9f8_;
                case ".PRJ":
                    return _fa5f_._f9f7_;
                case ".XMLDB":
                    return _fa5f_._f9fa_;
                case ".XMLTT":
                    return _fa5f_._f9fb_;
            }
            return GalriVia._c81_._f1490_;
        }
        /// <summary>
        /// Remembers the folder of the last file used per extension. Project files are never
        /// remembered, so .PRJ always uses its configured folder.
        /// </summary>
        public void _faeb_(string file)
        {
            // A relative path is made absolute against the current directory before its folder is
            // stored. For example, C:\x\a.ct is stored under .CIRC as C:\x.
            string extension = Path.GetExtension(file).ToUpperInvariant();
            if (extension == ".PRJ")
            {
                return;
            }
            if (extension == ".CT")
            {
                extension = ".CIRC";
            }
            if (_f9b6_.ContainsKey(extension))
            {
                _f9b6_[extension] = Path.GetDirectoryName(Path.GetFullPath(file));
                return;
            }
            _f9b6_.Add(extension, Path.GetDirectoryName(Path.GetFullPath(file)));
        }
        /// <summary>
        /// The file name is read before the dialog is disposed. The folder is remembered, and the
        /// library loaded, only when the user confirms.
        /// </summary>
        private void _faec_(object sender, EventArgs e)
        {
            GalriVia._cf4_ bitmapReader = new GalriVia._cf4_(_f4fd_);
            _cb7_ openDialog = new _cb7_(bitmapReader._f196f_, false, GalriVia._c81_._f14bb_("~TitleOpenLibrary"));
            openDialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            openDialog._f1b76_.AddExtension = true;
            openDialog._f1b76_.InitialDirectory = _faea_(".LIB");
            openDialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeLibraryFiles") + " (*.lib)|*.lib;|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
            DialogResult dialogResult = openDialog.ShowDialog(this);
            string fileName = openDialog._f1b76_.FileName;
            openDialog.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                _faeb_(fileName);
                _f4fa_._f42e_(fileName);
            }
        }
        /// <summary>
        /// The folder browser starts at the configured library folder. The chosen folder itself is
        /// passed to _f42e_, and _fa81_ runs afterwards.
        /// </summary>
        private void _faed_(object sender, EventArgs e)
        {
            if (_f4fa_ != null)
            {
                _f79f_.SelectedPath = _fa5f_._f9f8_;
                if (_f79f_.ShowDialog() == DialogResult.OK)
                {
                    string selectedPath = _f79f_.SelectedPath;
                    if (Directory.Exists(selectedPath))
                    {
                        _f4fa_._f42e_(selectedPath);
                        _fa81_();
                    }
                }
            }
        }
        /// <summary>
        /// Only shows the not-available message; nothing else happens.
        /// </summary>
        private void _faef_(object sender, EventArgs e)
        {
            MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Calls _f42f_ with false and then _fa81_.
        /// </summary>
        private void _faf0_(object sender, EventArgs e)
        {
            _f4fa_._f42f_(false);
            _fa81_();
        }
        /// <summary>
        /// Calls _f43a_ with false and then _fa81_.
        /// </summary>
        private void _faf1_(object sender, EventArgs e)
        {
            _f4fa_._f43a_(false);
            _fa81_();
        }
        /// <summary>
        /// Like _faef_, only shows the not-available message.
        /// </summary>
        private void _faf2_(object sender, EventArgs e)
        {
            MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Each saved coordinate or size replaces the current one only when it is above -65535. For
        /// example, a stored X of 120 is used, while -65535 keeps the form's current X. Maximizing
        /// is applied after the bounds are set.
        /// </summary>
        private void _faf3_()
        {
            Point location = Location;
            int x = location.X;
            Point location2 = Location;
            int y = location2.Y;
            Size size = Size;
            int width = size.Width;
            Size size2 = Size;
            int height = size2.Height;
            bool maximized = _fa5f_._fa02_;
            if (_fa5f_._fa00_.X > -65535)
            {
                x = _fa5f_._fa00_.X;
            }
            if (_fa5f_._fa00_.Y > -65535)
            {
                y = _fa5f_._fa00_.Y;
            }
            if (_fa5f_._fa01_.Width > -65535)
            {
                width = _fa5f_._fa01_.Width;
            }
            if (_fa5f_._fa01_.Height > -65535)
            {
                height = _fa5f_._fa01_.Height;
            }
            Location = new Point(x, y);
            Size = new Size(width, height);
            if (maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// The text in the box is saved and put back, so clearing and refilling the list does not
        /// lose what was shown.
        /// </summary>
        private void _faf4_()
        {
            string currentText = _fd9c_.Text;
            _fd9c_.Items.Clear();
            _fd9c_.Items.Add("1000 %");
            _fd9c_.Items.Add("750 %");
            _fd9c_.Items.Add("500 %");
            _fd9c_.Items.Add("400 %");
            _fd9c_.Items.Add("250 %");
            _fd9c_.Items.Add("200 %");
            _fd9c_.Items.Add("150 %");
            _fd9c_.Items.Add("100 %");
            _fd9c_.Items.Add("75 %");
            _fd9c_.Items.Add("50 %");
            _fd9c_.Items.Add("25 %");
            _fd9c_.Items.Add("10 %");
            _fd9c_.Items.Add(GalriVia._c81_._f14bb_("~MenuItemViewFitToWindow"));
            _fd9c_.Text = currentText;
        }
        /// <summary>
        /// Runs on the worker thread. The result pairs the language with its loaded list, so the
        /// completion handler knows which entry to cache. An exception here reaches the handler as
        /// e.Error.
        /// </summary>
        private void _faf5_(object sender, DoWorkEventArgs e)
        {
            string lang = (string)e.Argument;
            e.Result = null;
            e.Result = new object[]
            {
                lang,
                ReadQuaterexDb(lang)
            };
        }

        private void _faf6_(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result = (e.Cancelled || e.Error != null) ? null : (object[])e.Result;
            string lang = result != null ? (string)result[0] : _fa5f_._f9d4_;
            // On cancel or error the cached entry for the language is removed. In that case
            // e.Result throws, so it is not read and the language the load started with is used.
            if (e.Cancelled || e.Error != null)
            {
                if (_f9b5_.ContainsKey(lang))
                {
                    _f9b5_.Remove(lang);
                }
            }
            else
            {
                try
                {
                    if (e.Result != null)
                    {
                        if (_f9b5_.ContainsKey(lang))
                        {
                            _f9b5_.Remove(lang);
                        }
                        // The entry is removed and then added again inside a lock on the cache,
                        // and the key is checked again there. A successful load therefore replaces
                        // the earlier list for that language.
                        lock (_f9b5_)
                        {
                            if (!_f9b5_.ContainsKey(lang))
                            {
                                _f9b5_.Add(lang, (List<GalriVia._cf4_._cf8_>)result[1]);
                            }
                        }
                    }
                }
                catch
                {
                    if (_f9b5_.ContainsKey(lang))
                    {
                        _f9b5_.Remove(lang);
                    }
                }
            }
            // If the _f9a9_ dialog is open, it is closed with OK once the load ends, whether the
            // load succeeded or not.
            try
            {
                if (_f9a9_ != null)
                {
                    _f9a9_.DialogResult = DialogResult.OK;
                    _f9a9_.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Passes null as the folder; the startup rebuild instead passes _f1151_ explicitly.
        /// </summary>
        public List<GalriVia._cf4_._cf8_> ReadQuaterexDb(string lang)
        {
            return ReadQuaterexDb(lang, null);
        }
    }
}
