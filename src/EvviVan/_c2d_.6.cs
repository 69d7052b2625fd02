/*
 * Places catalogue-matched components on the open drawing near the mouse pointer and inserts
 * components picked from a queue dialog. It also marks components lacking a designation attribute,
 * applies the settings dialogs and tool strip render modes, saves window and queue state on close,
 * and starts a CSV import. Both insertion paths share one sequence. The pointer is mapped into
 * DrawPanel coordinates and scaled by _fa75_._fa3_(). Each group is shifted so its smallest origin
 * lands at the running offset, and the list then goes through _f9f_._f12d0_, _f336_.AddRange,
 * _c5f_._f44d_, _f12e9_, _f127f_, _fa75_._f23d_ and _ffe_ in that order. Catalogue lists per
 * language live in the _f9b5_ Hashtable, keyed by language code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using GalriVia;

using System.IO;

using FTUpdateDLL;
using System.Linq;

namespace EvviVan
{
    public partial class _c2d_ : Form
    {
        #region public methods

        /// <summary>
        /// Inserts the components found for the catalogue entries into the CAD design
        /// </summary>
        /// <param name="lang">language of the catalogue entries</param>
        /// <param name="res_list">found catalogue entries</param>
        void _fc0b_(string lang, List<_cf4_._cf8_> res_list)
        {
            _fa75_._f9f_._f12c6_();

            _fa75_._f1cd_();

            // The pointer passes through this form's PointToScreen and then
            // DrawPanel.PointToClient. The resulting point is kept in bod and handed to
            // _fa75_._f23d_ after insertion.
            Point bod = Cursor.Position;
            bod = PointToScreen(bod);
            bod = _fa75_.DrawPanel.PointToClient(bod);
            // Dividing the panel pixel position by _fa75_._fa3_() gives the start point in drawing
            // units. For example, pixel 300 with a factor of 2 gives 150.
            double start_X = bod.X / _fa75_._fa3_();
            double start_Y = bod.Y / _fa75_._fa3_();
            // offsetX and offsetY lay successive entries out in rows, and rowH holds the tallest
            // extent seen in the current row. Both carry over from one catalogue entry to the
            // next.
            double offsetX = 10, offsetY = 10, rowH = 10;
            _c5f_._c60_<FTComponent> doc_comps = new _c5f_._c60_<FTComponent>();
            // With two passes, pass 0 looks up _fc24_ and pass 1 looks up _fc25_; pass 1 is also
            // the last pass, so it can fall back to the library or text component. With seven
            // passes, passes 2 to 5 repeat both lookups with "M" and then "S", and pass 6 does
            // nothing but the fallback.
            int passes = 2;
            if (File.Exists(Path.Combine(_c81_._f148f_, "sym\\sym5.lib"))) passes = 7;

            foreach (_cf4_._cf8_ res in res_list)
            {
                // ftype starts as the configured mode _fa5f_._fa36_. It becomes _cd0_._f1abd_ or
                // _cd0_._f1abe_ depending on which field produced the match, and is later handed
                // to _fc33_.
                bool found = false;
                string ftype = _fa5f_._fa36_;
                // The passes run in order, and the first pass that returns components ends the
                // lookup, so each entry is inserted once.
                for (int pass = 0; pass < passes && !found; pass++)
                {
                    // Reset on every pass so that a null from the lookup leaves nothing to place,
                    // and the check further down skips layout for that pass.
                    _c5f_._c60_<FTComponent> components = null;

                    // Even passes look up the _fc24_ value and odd passes the _fc25_ value. A null
                    // field skips its pass without any lookup.
                    if (pass == 0 && res._fc24_ != null)
                        if ((components = _f4fa_._f49e_(res._fc24_, true, false, _fa75_._f9f_._f1190_, null)) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abd_;
                        }
                    if (pass == 1 && res._fc25_ != null)
                        if ((components = _f4fa_._f49e_(res._fc25_, true, false, _fa75_._f9f_._f1190_, null)) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abe_;
                        }
                    if (pass == 2 && res._fc24_ != null)
                        if ((components = _f4fa_._f49e_(res._fc24_, true, false, _fa75_._f9f_._f1190_, "M")) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abd_;
                        }
                    if (pass == 3 && res._fc25_ != null)
                        if ((components = _f4fa_._f49e_(res._fc25_, true, false, _fa75_._f9f_._f1190_, "M")) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abe_;
                        }
                    if (pass == 4 && res._fc24_ != null)
                        if ((components = _f4fa_._f49e_(res._fc24_, true, false, _fa75_._f9f_._f1190_, "S")) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abd_;
                        }
                    if (pass == 5 && res._fc25_ != null)
                        if ((components = _f4fa_._f49e_(res._fc25_, true, false, _fa75_._f9f_._f1190_, "S")) != null)
                        {
                            found = true;
                            ftype = _cd0_._f1abe_;
                        }

                    // The fallback runs only on the final pass and only if no lookup matched. A
                    // catalogue entry therefore still produces something on the drawing.
                    if (pass + 1 == passes && !found)
                    {
                        // The symbol library drawing named by res.sym is cloned only when it holds
                        // at least one component. Otherwise a text component is built.
                        _c5f_ lib_drawing = _f4fa_._f45a_(res.sym);
                        if (lib_drawing != null && lib_drawing._f336_.Count > 0)
                        {
                            components = lib_drawing.Clone(true, true, true);
                        }
                        else
                        {
                            FTComponent text_comp = new FTComponent(_c8a_._f1577_.Text);
                            FTComponent._c8e_._f15b8_ horiz = FTComponent._c8e_._f15b8_.Center;
                            FTComponent._c8e_._f15b9_ vert = FTComponent._c8e_._f15b9_.Top;
                            // A default 150 by 10 box is set here; the plain-text branch replaces
                            // it with the measured text bounds.
                            text_comp._f1539_.extent.Width = 150;
                            text_comp._f1539_.extent.Height = 10;
                            // An entry that carries only _fc24_ text, with no sym, type or
                            // _f1ed6_, is shown as that text itself. The other branch shows a
                            // generated designation label instead.
                            if (!string.IsNullOrEmpty(res._fc24_) && res.sym == null && res.type == null && res._f1ed6_ == null)
                            {
                                // The text is normalised into lines. Newlines become \n, tabs
                                // become spaces, CR and LF are trimmed from both ends, and the
                                // result is split on either CR or LF. For example, "A\tB\r\nC"
                                // (where NewLine is \r\n) becomes the lines "A B" and "C".
                                text_comp._f1539_._f172f_ = new FTComponent._c8e_._c8f_(res._fc24_.Replace(Environment.NewLine, "\n").Replace("\t", " ").Trim("\r\n".ToCharArray()).Split("\r\n".ToCharArray()), "Arial", _fa5f_._fa2b_, FontStyle.Regular, 0, Color.Black, horiz, vert, FTComponent._c8e_._c8f_._f15fe_.Normal);
                                // The text bounds are measured from the component origin. The
                                // origin's Y and the extent then take those bounds, so the box
                                // fits the wrapped text rather than the 150 by 10 default.
                                _s18_ rect = text_comp._f1539_._f172f_._f1608_(text_comp._f1539_.origin);
                                text_comp._f1539_.origin.Y = rect.Y;
                                text_comp._f1539_.extent.Height = rect.Height;
                                text_comp._f1539_.extent.Width = rect.Width;
                            }
                            else
                            {
                                // _fc10_ returns a single line of the form designation + "." +
                                // attribute name, chosen by the configured mode.
                                string[] label = _fc10_(res, text_comp);
                                text_comp._f1539_._f172f_ = new FTComponent._c8e_._c8f_(label, "Arial", _fa5f_._fa2b_, FontStyle.Regular, 0, Color.Black, horiz, vert, FTComponent._c8e_._c8f_._f15fe_._e86_);
                            }

                            // Wraps the lone text component in a list of capacity 1, built with
                            // the drawing's _f1190_ value, the same value the lookups receive.
                            components = new _c5f_._c60_<FTComponent>(1, _fa75_._f9f_._f1190_);
                            components.Add(text_comp);
                        }
                    }

                    if (components != null)
                    {
                        _c5f_._f125f_(components, _fa75_._f9f_._f1190_);

                        // row_offset is the horizontal advance for this entry. It starts at 10 and
                        // grows to the widest component extent in the group.
                        double row_offset = 10;
                        bool labeled = false;
                        var selectedComps = new _c5f_._c60_<FTComponent>();

                        // Xref and Yref become the smallest origin X and Y in the group, seeded
                        // from the first component. An empty list leaves both at 0.
                        double Xref = 0, Yref = 0;
                        if (components != null && components.Count > 0)
                        {
                            Xref = components[0]._f1539_.origin.X;
                            Yref = components[0]._f1539_.origin.Y;
                        }
                        foreach (FTComponent comp in components)
                        {
                            if (comp._f1539_.origin.X < Xref) Xref = comp._f1539_.origin.X;
                            if (comp._f1539_.origin.Y < Yref) Yref = comp._f1539_.origin.Y;
                        }

                        foreach (FTComponent comp in components)
                        {
                            // Shifting by start plus offset minus the minimum puts the group's
                            // top-left corner at the layout position. For example, a minimum
                            // origin of (40, 25) with start (100, 50) and offsets (10, 10) shifts
                            // by (70, 35), so the corner lands at (110, 60).
                            comp._f1539_.origin.Offset(offsetX + start_X - Xref, offsetY + start_Y - Yref);
                            if (comp._f1539_.extent.Width > row_offset) row_offset = comp._f1539_.extent.Width;
                            if (comp._f1539_.extent.Height > rowH) rowH = comp._f1539_.extent.Height;
                            // Inserted components are marked Selected before being handed to
                            // _f12d0_.
                            comp._f1539_.state = FTComponent._c8e_.State.Selected;
                            // The layer is overwritten with _f11e5_ only when _f11e6_ is false;
                            // otherwise the component keeps its own layer.
                            if (!_fa75_._f9f_._f11e6_) comp._f1539_.layer = _fa75_._f9f_._f11e5_;
                            // Only the first component with a null _f17e3_ and _f17ce_ false
                            // receives the catalogue data. The labeled flag stops a
                            // multi-component symbol from carrying it twice.
                            if (comp._f17e3_ == null && !comp._f17ce_ && !labeled)
                            {
                                labeled = true;
                                // An existing symbol name is kept; res.sym is used only when the
                                // name is empty.
                                if (string.IsNullOrEmpty(comp._f150d_.sym_name)) comp._f150d_.sym_name = res.sym;
                                // A plain-text entry stores _fc24_ under the language-specific
                                // name of the _f1abd_ attribute, and an empty _fc24_ stores
                                // nothing. Other entries copy their data through _f1520_.
                                if (res.sym == null && res.type == null && res._f1ed6_ == null)
                                {
                                    if (res._fc24_ != null && res._fc24_.Length > 0) comp._f150d_._f1521_(_cd0_._f1abd_, _c81_._f14bd_(_cd0_._f1abd_, lang), res._fc24_, "");
                                }
                                else comp._f1520_(res, lang, _fa5f_._f9d7_);
                                // Runs only when _fa5f_._fa35_ is set and the labelled component
                                // has no text of its own. _fc33_ receives selectedComps and the
                                // row sizes by ref, and whatever it adds to selectedComps is
                                // inserted together with the entry.
                                if (_fa5f_._fa35_ && comp._f1539_._f172f_ == null)
                                {
                                    _fc33_(ref row_offset, ref rowH, selectedComps, comp, _fa5f_._fa2b_, _fa75_._f9f_._f11e6_ ? comp._f1539_.layer : _fa75_._f9f_._f11e5_, ftype);
                                }
                            }
                        }

                        // The entry's components go into doc_comps, followed by any extras
                        // collected in selectedComps. Nothing reaches the drawing until the loop
                        // ends.
                        doc_comps.AddRange(components);
                        if (selectedComps.Count > 0) doc_comps.AddRange(selectedComps);
                        // The next entry starts 20 units past the widest component. For example,
                        // offsetX 10 with a widest extent of 150 gives 180.
                        offsetX += row_offset + 20;
                        // Once offsetX passes 500 the layout wraps to a new row. X resets to 10, Y
                        // moves down by the tallest extent plus 20, and rowH starts again at 10.
                        if (offsetX > 500)
                        {
                            offsetX = 10;
                            offsetY += rowH + 20;
                            rowH = 10;
                        }
                    }
                }
            }
            // Every collected component is handed to _f12d0_ in one call before being appended to
            // _f336_. The calls after it run in a fixed order that ends with _ffe_.
            _fa75_._f9f_._f12d0_(doc_comps, true, _fa5f_._f9cf_, _fa5f_._f9d0_, true, true, Project, _fa5f_._fa27_, _fa5f_._fa29_, _fa5f_._fa2c_, true);
            _fa75_._f9f_._f336_.AddRange(doc_comps);
            _c5f_._f44d_(_fa75_._f9f_, Project, _f4fd_);
            _fa75_._f9f_._f12e9_("~ActionInsertObjects", true);
            _fa75_._f9f_._f127f_();
            _fa75_._f23d_(bod);
            _ffe_(_fa75_._f9f_, false);
        }

        /// <summary>
        /// Vraća text za kataložni broj elementa
        /// </summary>
        /// <param name="dko_id_comp"></param>
        /// <param name="text_comp"></param>
        /// <returns></returns>
        string[] _fc10_(_cf4_._cf8_ dko_id_comp, FTComponent text_comp)
        {
            // dst_label is used only to test for emptiness; the label text itself comes from
            // designation and the attribute name.
            string dst_label = null;
            string ftype = _fa5f_._fa36_;
            if (ftype == _cd0_._f1ab4_)
            {
                // In _f1ab4_ mode, only the first element of _f75c_ is consulted, cast to _cf9_,
                // and its _f1ed4_ counts only when non-empty.
                if (dko_id_comp._f75c_ != null && dko_id_comp._f75c_.Count > 0 && !string.IsNullOrEmpty(((_cf4_._cf8_._cf9_)dko_id_comp._f75c_[0])._f1ed4_)) dst_label = ((_cf4_._cf8_._cf9_)dko_id_comp._f75c_[0])._f1ed4_;
            }
            else if (ftype == _cd0_._f1ab3_)
                dst_label = dko_id_comp._f1ed6_;
            else if (ftype == _cd0_._f1ab2_)
                dst_label = dko_id_comp.sym;
            else if (ftype == _cd0_._f1abd_)
                dst_label = dko_id_comp._fc24_;
            else if (ftype == _cd0_._f1abe_)
                dst_label = dko_id_comp._fc25_;
            else
            {
                // An unrecognised mode falls back to the _f1ab5_ attribute and reads the entry's
                // type.
                ftype = _cd0_._f1ab5_;
                dst_label = dko_id_comp.type;
            }
            // The checks below override one another in order. If the chosen field is empty the
            // suffix becomes _f1ab5_, and if type is empty it becomes _f1ab3_ regardless of the
            // earlier results. For example, an entry with no type gives designation + "." +
            // _f1ab3_.
            string[] label = new string[1];
            label[0] = text_comp.designation + "." + ftype;
            if (string.IsNullOrEmpty(dst_label)) label[0] = text_comp.designation + "." + _cd0_._f1ab5_;
            if (string.IsNullOrEmpty(dko_id_comp.type)) label[0] = text_comp.designation + "." + _cd0_._f1ab3_;
            return label;
        }

        /// <summary>
        /// Gets the components' common attributes (as a List) for the specified language
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public List<_cf4_._cf7_> GetDKIDBLists(string lang)
        {
            // Returns null when _fbb1_ reports that the language is not usable, so callers must
            // handle a null list.
            if (!_fbb1_(lang)) return null;

            var doc_label_comps = (List<_cf4_._cf8_>)_f9b5_[lang];

            // The capacity of _fa68_._fa65_.Count + 1 only preallocates space; the result holds
            // one _cf7_ with a null first argument that wraps the cached list.
            return new List<_cf4_._cf7_>(_fa68_._fa65_.Count + 1) { new _cf4_._cf7_(null, doc_label_comps) };
        }

        /// <summary>
        /// Gets the components' common attributes (as a List) for the specified language
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public List<_cf4_._cf8_> GetDKIDBList(string lang)
        {
            if (!_fbb1_(lang)) return null;

            // The cast returns the list instance stored in the Hashtable, so changes made by the
            // caller alter the cached data for that language.
            return (List<_cf4_._cf8_>)_f9b5_[lang];
        }

        /// <summary>
        /// Označi komponente DKO/ID list-e koje nemaju ni jedan kataloški broj ili oznaku
        /// </summary>
        /// <param name="comps"></param>
        public void _fc12_(_c5f_._c60_<FTComponent> comps)
        {
            // An exception is swallowed, and components after the failing one are left
            // unprocessed.
            try
            {
                // Components with a non-null _f17e3_, or with _f17ce_ or _f17c3_ set, are not
                // examined.
                foreach (FTComponent comp in comps)
                    if (comp._f17e3_ == null && !comp._f17ce_ && !comp._f17c3_)
                    {
                        bool has_attr = false;
                        if (_f9b5_ != null)
                        {
                            // If a component carries an _f1ab0_ value in any loaded language,
                            // that component is skipped and left unmarked.
                            foreach (string key in _f9b5_.Keys)
                            {
                                if (!string.IsNullOrEmpty(comp._f12ef_(_c81_._f14bd_(_cd0_._f1ab0_, key)))) { has_attr = true; break; }
                            }
                        }
                        if (has_attr) continue;

                        // When no language variant is present, an empty _f1ab0_ attribute is added
                        // through _f1521_ if the plain attribute is empty or missing.
                        if (string.IsNullOrEmpty(comp._f12ef_(_cd0_._f1ab0_)))
                            comp._f1521_(_cd0_._f1ab0_, "", "");
                    }
            }
            catch
            {
            }
        }

        #region event handlers

        /// <summary>
        /// Inserts a component chosen from a dialog listing the queue entries. Exceptions are
        /// swallowed, so a failure leaves the drawing without feedback.
        /// </summary>
        void _fc13_(object sender, EventArgs e)
        {
            try
            {
                if (_fa75_ != null && _f4fa_ != null && _f4fa_._f3da_ != null)
                {
                    _ce9_[] comps = _f4fa_._f42c_();
                    if (comps == null || comps.Length < 1) return;

                    List<_ce6_> strlist = new List<_ce6_>(comps.Length);
                    // Only entries with a non-null _f1bf4_ and _f1bf3_ false appear in the dialog.
                    foreach (_ce9_ comp in comps) if (comp._f1bf4_ != null && !comp._f1bf3_) strlist.Add(comp._f1bf4_);

                    _c23_ dlg = new _c23_(strlist, _fa5f_, null);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (dlg.result != null)
                        {
                            _c5f_ comp = dlg.result;
                            if (comp._f336_.Count > 0)
                            {
                                _fa75_._f9f_._f12c6_();

                                _fa75_._f1cd_();

                                Point bod = Cursor.Position;
                                bod = PointToScreen(bod);
                                bod = _fa75_.DrawPanel.PointToClient(bod);
                                double start_X = bod.X / _fa75_._fa3_();
                                double start_Y = bod.Y / _fa75_._fa3_();
                                double offsetX = 10, offsetY = 10, rowH = 10, rowIncr = 10;

                                // The dialog result is cloned, so moving and re-layering the
                                // copies leaves dlg.result unchanged.
                                _c5f_._c60_<FTComponent> db_comps = comp.Clone(true, true, true);
                                _c5f_._f125f_(db_comps, _fa75_._f9f_._f1190_);

                                double Xref = 0, Yref = 0;

                                if (db_comps != null && db_comps.Count > 0)
                                {
                                    Xref = db_comps[0]._f1539_.origin.X; Yref = db_comps[0]._f1539_.origin.Y;
                                }

                                foreach (FTComponent cmp in db_comps)
                                {
                                    if (cmp._f1539_.origin.X < Xref) Xref = cmp._f1539_.origin.X;
                                    if (cmp._f1539_.origin.Y < Yref) Yref = cmp._f1539_.origin.Y;
                                }

                                foreach (FTComponent cmp in db_comps)
                                {
                                    cmp._f1539_.origin.Offset(offsetX + start_X - Xref, offsetY + start_Y - Yref);
                                    if (cmp._f1539_.extent.Width > rowH) rowH = cmp._f1539_.extent.Width;
                                    if (cmp._f1539_.extent.Height > rowIncr) rowIncr = cmp._f1539_.extent.Height;
                                    cmp._f1539_.state = FTComponent._c8e_.State.Selected;
                                    if (!_fa75_._f9f_._f11e6_) cmp._f1539_.layer = _fa75_._f9f_._f11e5_;
                                }
                                // Components without designation data get the empty _f1ab0_
                                // attribute before they are committed.
                                _fc12_(db_comps);
                                _fa75_._f9f_._f12d0_(db_comps, true, _fa5f_._f9cf_, _fa5f_._f9d0_, true, true, Project, _fa5f_._fa27_, _fa5f_._fa29_, _fa5f_._fa2c_, true);
                                _fa75_._f9f_._f336_.AddRange(db_comps);
                                _ce9_ orig_drwg = null;
                                // _fa75_._f284_ may return a drawing through orig_drwg. When it
                                // does, that drawing goes to _f12e7_, and an open Project is
                                // flagged through _f1281_ and _fb83_ is run.
                                _fa75_._f284_(db_comps, ref orig_drwg);
                                _c5f_._f44d_(_fa75_._f9f_, Project, _f4fd_);
                                _fa75_._f9f_._f12e9_("~ActionInsertObjects", true);
                                if (orig_drwg != null)
                                {
                                    if (orig_drwg != null) _fa75_._f9f_._f12e7_(orig_drwg, true);
                                    if (Project != null)
                                    {
                                        Project._f1281_ = true;
                                        _fb83_();
                                    }
                                }
                                _fa75_._f9f_._f127f_();
                                _fa75_._f23d_(bod);
                                _ffe_(_fa75_._f9f_, false);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        List<_c5f_> _f284_(_c5f_._c60_<FTComponent> inserted_comps, List<long> ids, ref _ce9_ orig_drawing) => new List<_c5f_>();

        /// <summary>
        /// Insert the DKID database components
        /// </summary>
        /// <param name="comp_copy"></param>
        /// <param name="ids"></param>
        void _fc16_(_c5f_._c60_<FTComponent> comp_copy, List<long> ids)
        {
            // Project is flagged and _fb83_ is run only when _f284_ hands back a drawing and a
            // project is open.
            _ce9_ orig_drwg = null;
            _f284_(comp_copy, ids, ref orig_drwg);
            if (orig_drwg != null && Project != null)
            {
                Project._f1281_ = true;
                _fb83_();
            }
        }

        /// <summary>
        /// _fc17_ and _fc18_ differ only in the argument passed to _fc0a_: "*" or null.
        /// </summary>
        void _fc17_(object sender, EventArgs e) => _fc0a_("*");
        void _fc18_(object sender, EventArgs e) => _fc0a_(null);
        void _fc1a_(object sender, EventArgs e) => _fc1b_(false, false, this);

        /// <summary>
        /// Change options related to displaying and treating the designation for a component in DKID List while inserting it in document
        /// </summary>
        public void _fc1b_(bool designation_options, bool auto_conect_options, Form ParentDlg)
        {
            // Keeps the previous _f9fc_ value so that a change made in the dialog can flag the
            // open project as modified.
            bool temp_ftm = _fa5f_._f9fc_;
            _c3a_ dlg = new _c3a_(_fa5f_, new CheckForUpdateDelegate(_f9a4_), _fad1_, _f500_, _fa68_._fa66_.ToArray());
            // _fe3b_ is -1 when designation options are requested and -2 for auto-connect options;
            // designation wins if both are true. Otherwise it takes the value kept in _fc19_ from
            // the last OK.
            if (designation_options) dlg._fe3b_ = -1;
            else if (auto_conect_options) dlg._fe3b_ = -2;
            else dlg._fe3b_ = _fc19_;
            dlg._f9bc_ = _f9bc_;
            if (dlg.ShowDialog(ParentDlg) == DialogResult.OK)
            {
                // Remembers the dialog's _fe3b_ for the next time the dialog opens.
                _fc19_ = dlg._fe3b_;
                // The language cache is replaced before _c81_._f14a5_ is updated further down, so
                // the later language check still sees the old value and triggers a reload.
                if (_fa5f_._f9d4_ != _c81_._f14a5_) _f9b5_ = new Hashtable();
                // When any of the four settings differs, they are copied into _c81_ and the
                // affected drawings are refreshed.
                if (_c81_._f9cc_ != _fa5f_._f9cc_ || _c81_._f9cd_ != _fa5f_._f9cd_ || _c81_._f9ce_ != _fa5f_._f9ce_ || _c81_._f9d1_ != _fa5f_._f9d1_)
                {
                    _c81_._f9cc_ = _fa5f_._f9cc_; _c81_._f9cd_ = _fa5f_._f9cd_; _c81_._f9ce_ = _fa5f_._f9ce_; _c81_._f9d1_ = _fa5f_._f9d1_;
                    List<_c5f_> src_comps = new List<_c5f_>();
                    // Collects drawings with inherit set and a non-empty _f336_, skipping
                    // duplicates through Contains, since several _c8_ entries can share one
                    // drawing.
                    foreach (_c8_ lider in _f99f_)
                        if (!src_comps.Contains(lider._f9f_) && lider._f9f_._f119e_.inherit && lider._f9f_._f336_.Count > 0)
                            src_comps.Add(lider._f9f_);
                    if (src_comps.Count > 0)
                    {
                        foreach (_c5f_ drawing in src_comps)
                        {
                            drawing._f11dc_(Project);// previews have not changed so it is sufficient to update property "Text"
                        }
                    }
                    // The project's own _f1bf4_ is refreshed as well, but only when a project is
                    // open.
                    if (Project != null && Project._f1bf4_ != null) Project._f11dc_(Project._f1bf4_);
                }
                if (_c81_._f9d1_ != _fa5f_._f9d1_)
                {
                    _c81_._f9d1_ = _fa5f_._f9d1_;
                }

                // Saves the settings with _f98a_ and _f98b_, the same call the close handler
                // makes.
                _fa5f_._fa5e_(_f98a_, _f98b_);

                foreach (_c8_ lider in _f99f_)
                    lider._f9f_._f127f_();

                // Only an open project is flagged as modified.
                if (Project != null && Project._f1bf4_ != null && _fa5f_._f9fc_ != temp_ftm) Project._f1281_ = true;

                // A change in _f9d2_ is recorded in _c81_, then _fac4_ runs and _f4fa_ gets the
                // new value through _f3f4_ and is repainted with Refresh.
                if (_fa5f_._f9d2_ != _c81_._f9d2_)
                {
                    _c81_._f9d2_ = _fa5f_._f9d2_;
                    _fac4_();

                    if (_f4fa_ != null)
                    {
                        _f4fa_._f3f4_(_fa5f_._f9d2_);

                        _f4fa_.Refresh();
                    }
                }

                // ako je promenjen jezik za pretragu sta se mora dirati u modulu za pretragu
                if (_fa5f_._f9d4_ != _c81_._f14a5_)
                {
                    _c81_._f14a5_ = _fa5f_._f9d4_;
                    List<_c5f_> src_comps = new List<_c5f_>();

                    foreach (_c8_ lider in _f99f_)
                        if (!src_comps.Contains(lider._f9f_) && lider._f9f_._f9d4_ == null && lider._f9f_._f125b_(Project) == _fa5f_._f9d4_ && lider._f9f_._f336_.Count > 0)
                            src_comps.Add(lider._f9f_);

                    // Because the cache was emptied above, ContainsKey is false after a language
                    // change, so the worker starts loading the new language unless it is already
                    // busy; if it is busy, no reload is started here.
                    if (!_f9b5_.ContainsKey(_fa5f_._f9d4_) && !_fa99_.IsBusy) _fa99_.RunWorkerAsync(_fa5f_._f9d4_);
                }
                // The _f9d6_ comparison ignores case, so "abc" and "ABC" count as unchanged.
                if (_fa5f_._f9d5_ != _c81_._f14a6_ || _fa5f_._f9d6_.ToUpper() != _c81_._f14a7_.ToUpper())
                {
                    _c81_._f14a6_ = _fa5f_._f9d5_;
                    _c81_._f14a7_ = _fa5f_._f9d6_;
                    List<_c5f_> src_comps = new List<_c5f_>();

                    foreach (_c8_ lider in _f99f_)
                        if (!src_comps.Contains(lider._f9f_) && lider._f9f_._f9d5_ == null && lider._f9f_._f125a_(Project) == _fa5f_._f9d5_ && lider._f9f_._f336_.Count > 0)
                            src_comps.Add(lider._f9f_);
                }
                _fa81_();
            }
        }

        /// <summary>
        /// Change settings and reapply the render mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _fc1d_(object sender, EventArgs e)
        {
            _c18_ dlg = new _c18_(_fa5f_);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The render mode is applied before the settings are saved and _fa81_ runs.
                _fc1e_();

                _fa5f_._fa5e_(_f98a_, _f98b_);
                _fa81_();
            }
        }

        #region RenderMode

        void _fc1e_()
        {
            // One render mode from the settings is applied to the tool strip panel, the menu, the
            // listed strips and the status strip.
            ToolStripRenderMode rendmode = _fa5f_._f9d8_;
            toolStripContainer1.TopToolStripPanel.RenderMode = rendmode;
            menuStrip1.RenderMode = rendmode;
            // Only System mode resets the menu back colour to SystemColors.Control; other modes
            // leave it as it is.
            if (rendmode == ToolStripRenderMode.System) menuStrip1.BackColor = SystemColors.Control;

            _fd35_.RenderMode = rendmode;
            _fd74_.RenderMode = rendmode;
            _fd76_.RenderMode = rendmode;

            _fd5f_.RenderMode = rendmode;
            _fd60_.RenderMode = rendmode;
            _fd61_.RenderMode = rendmode;
            _fda4_.RenderMode = rendmode;
            _fda1_.RenderMode = rendmode;

            _fd5e_.RenderMode = rendmode;
            _fd3d_.RenderMode = rendmode;
            _fd6a_.RenderMode = rendmode;

            statusStrip1.RenderMode = rendmode;
        }

        #endregion
        #endregion

        void _fc1f_(object sender, FormClosedEventArgs e)
        {
            if (_fa5f_ != null)
            {
                // Saves the window geometry and state at close. Maximized and minimized are stored
                // as separate flags, and the two tab check states as 1 or 0.
                _fa5f_._fa00_ = this.Location;
                _fa5f_._fa01_ = this.Size;
                _fa5f_._fa02_ = this.WindowState == FormWindowState.Maximized;
                _fa5f_._fa03_ = this.WindowState == FormWindowState.Minimized;
                _fa5f_._fa23_ = _fac0_;
                _fa5f_._fa24_ = _fac1_;
                _fa5f_._fa25_ = this.ProjectFilesTab1.Checked ? 1 : 0;
                _fa5f_._fa26_ = this.ProjectFilesTab2.Checked ? 1 : 0;
                _fa5f_._fa5e_(_f98a_, _f98b_);
            }

            // The _fa68_ settings are saved to _f98d_ separately from the main settings.
            if (_fa68_ != null)
                _fa68_._fa5e_(_f98d_);

            if (_f4fa_ != null && _fa64_ != null)
            {
                // The saved queue is rebuilt from scratch. Each current queue entry stores its
                // file name and the value _f4fa_._f4be_ returns for it.
                _fa64_._fa61_.Clear();

                _ce9_[] ft_queue = _f4fa_._f42c_();
                if (ft_queue != null && ft_queue.Length > 0)
                {
                    foreach (_ce9_ comp in ft_queue)
                    {
                        _c2f_._c30_ cl = new _c2f_._c30_();
                        cl.file_name = comp.file_name;
                        cl._f3f0_ = _f4fa_._f4be_(comp);
                        _fa64_._fa61_.Add(cl);
                    }
                }

                // The save also receives _f4fa_._f430_() and whether _f3db_ is null.
                _fa64_._fa5e_(_f98c_, _f4fa_._f430_(), _f4fa_._f3db_ == null);
            }

            _fae6_();

            // An installer runs only when _f9bf_ is set and an update object with Update exists.
            // Failures are swallowed so that closing still completes.
            if (_f9bf_ && _f9a2_ != null && _f9a2_.Update != null)
            {
                try
                {
                    // Nothing is started unless the downloaded file exists locally.
                    if (System.IO.File.Exists(_f9a2_.Update.LocalFullPath))
                    {
                        string r_path = Path.GetPathRoot(Application.ExecutablePath);
                        string st_path = Path.Combine(r_path, "start.exe");
                        string csm_path = Path.Combine(r_path, "CM-Stick");
                        string img_path = Path.Combine(r_path, "FluidDrawP5");
                        string exe_path = Path.Combine(img_path, @"bin\FluidDrawP5.exe");

                        // If a start executable, two folders and a program executable all exist
                        // under the drive root the application runs from, the start executable is
                        // launched with ACTION=UPDATESTICK. Otherwise the downloaded file is run.
                        if (File.Exists(st_path) && Directory.Exists(csm_path) && Directory.Exists(img_path) && File.Exists(exe_path))
                            _f9a2_.StartInstallation(st_path, "ACTION=UPDATESTICK");
                        else
                        {
                            // The extension test ignores case, so "SETUP.MSI" also goes through
                            // msiexec, with the path inserted into the _f999_ format. Any other
                            // file is launched directly with no arguments.
                            if (_f9a2_.Update.LocalFullPath.ToLower().EndsWith(".msi")) _f9a2_.StartInstallation("msiexec.exe", string.Format(_f999_, _f9a2_.Update.LocalFullPath));
                            else _f9a2_.StartInstallation(_f9a2_.Update.LocalFullPath, "");
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #region open and import drawings

        #region import CSV

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _fc27_(object sender, EventArgs e)
        {
            // Does nothing without an open _fa75_, and exceptions during the import are swallowed.
            if (_fa75_ != null)
            {
                try
                {
                    _cf4_ ft_clpbrd = new _cf4_(_f4fd_);
                    // The file dialog gets _cf4_._f196f_ as its delegate for turning a file into a
                    // bitmap.
                    _cb7_ open_file_dlg = new _cb7_(new _cf4_.GetBitmapFromFileDelegate(ft_clpbrd._f196f_), false);
                    open_file_dlg._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
                    // The starting folder comes from _faea_ for the CSV extension, and _faeb_
                    // receives the chosen path after OK.
                    open_file_dlg._f1b76_.InitialDirectory = _faea_(".CSV");
                    open_file_dlg._f1b76_.AddExtension = true;

                    open_file_dlg._f1b76_.Filter = _c81_._f14bb_("~FileTypeCSV") + " (*.csv)|*.csv|" + _c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
                    DialogResult dialogResult = open_file_dlg.ShowDialog(this);
                    // FileName is read before Dispose, because the dialog is not used after it is
                    // disposed.
                    string file_csv = open_file_dlg._f1b76_.FileName;
                    open_file_dlg.Dispose();
                    if (dialogResult == DialogResult.OK)
                    {
                        _faeb_(file_csv);
                        bool drwg_reload = false;
                        // _fc28_ parses the file and reports through drwg_reload whether the
                        // drawing must be reloaded afterwards.
                        List<_s6_> comps = _fc28_(file_csv, out drwg_reload);
                        if (comps != null && comps.Count > 0)
                        {
                            _fc31_(comps, _fa75_, true);
                            // _fc6f_ runs only when the parse returned rows and asked for a
                            // reload; a null or empty result skips both _fc31_ and the reload.
                            if (drwg_reload)
                            {
                                _fc6f_();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
