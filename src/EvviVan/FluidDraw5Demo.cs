/*
 * Runs long jobs on the BackgroundWorker _fa9c_ while a modal progress dialog blocks the form, and
 * handles several menu and tab actions of form _c2d_. _fc55_ starts the worker with an argument
 * array and shows the dialog. _fc4f_ runs the delegate held in slot 0 and writes its results back
 * into that same array. _fc54_ closes the dialog with OK or Cancel, and _fc55_ then returns slot
 * 0. Other handlers run a report on the active circuit and count flag matches (_fc56_), or turn
 * basket file lines into insert messages for _fc31_ (_fc6d_). The remaining methods open or reuse
 * property windows from _f9bd_ by ID, and MainFormCallback_CloseNonExistingForms closes those
 * whose ID no longer exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalriVia;
using FTDomainTools;
// the shopping basket dialog of _fc6d_
using _c25_ = EvviVan.InsertCartDialog;

namespace EvviVan
{
    public partial class _c2d_ : Form
    {
        /// <summary>
        /// DoWork handler of _fa9c_. The runtime type of the delegate in Args[0] picks the job.
        /// Results overwrite the slots of the same array that _fc55_ passed to RunWorkerAsync, so
        /// _fc55_ can read them after the dialog closes.
        /// </summary>
        private void _fc4f_(object sender, DoWorkEventArgs e)
        {
            // If the argument is not an object[], Args is null, Args[0] throws, and the catch
            // below turns that into a cancelled run.
            object[] Args = e.Argument as object[];
            try
            {
                if (Args[0] is LoadFileDelegate)
                {
                    string file_name = Args[1] as string;
                    List<_s6_> p_messageList = Args[2] as List<_s6_>;
                    bool write_locked = (bool)Args[3];

                    // file_name is passed by ref, so the delegate may replace it; the message list
                    // and the lock flag come back as out values.
                    GalriVia._c5f_ c = ((LoadFileDelegate)Args[0])(ref file_name, out p_messageList, out write_locked);

                    if (e.Cancel == false)
                    {
                        // Slot 0 now holds the loaded circuit in place of the delegate, and that
                        // is what _fc55_ returns on success.
                        Args[0] = c;
                        Args[1] = file_name;
                        Args[2] = p_messageList;
                        Args[3] = write_locked;
                        e.Result = Args;
                    }
                }
                else if (Args[0] is AddProjectDelegate)
                {
                    string[] fileNames = Args[1] as string[];
                    GalriVia._ce6_ projType = Args[2] as GalriVia._ce6_;
                    int max_circNumber = (int)Args[3];
                    bool create_new = (bool)Args[4];

                    // The bool result is stored boxed in slot 0. A caller of _fc55_ for this job
                    // therefore gets an object to unbox, or null if the run was cancelled.
                    bool goto_new_circ = ((AddProjectDelegate)Args[0])(fileNames, projType, max_circNumber, create_new);

                    if (e.Cancel == false)
                    {
                        Args[0] = goto_new_circ;
                        e.Result = Args;
                    }
                }
            }
            catch
            {
                // A delegate that fails ends the run as cancelled, so the caller gets null and
                // never the delegate that is still in Args[0].
                e.Cancel = true;
            }
        }

        /// <summary>
        /// RunWorkerCompleted handler. Closing the progress dialog here ends the blocking
        /// ShowDialog call in _fc55_. The dialog result tells _fc55_ whether to return the result
        /// or null. If _f9aa_ is already null, nothing happens.
        /// </summary>
        private void _fc54_(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_f9aa_ != null)
            {
                if (e.Cancelled == true)
                    _f9aa_.DialogResult = DialogResult.Cancel;
                else
                    _f9aa_.DialogResult = DialogResult.OK;

                _f9aa_.Close();
            }
        }

        /// <summary>
        /// Runs one job and waits for it. Example: Args = { LoadFileDelegate, name, list, false }
        /// returns the loaded _c5f_ on success, and Args = { AddProjectDelegate, ... } returns the
        /// boxed bool. A dialog result other than OK asks the worker to cancel and returns null.
        /// The lock serializes callers on the worker object.
        /// </summary>
        private object _fc55_(object[] Args, bool cancel_button, string messageKey)
        {
            lock (_fa9c_)
            {
                // The worker starts before the dialog exists, so _fc54_ checks _f9aa_ for null.
                // RunWorkerAsync throws if _fa9c_ is still busy.
                _fa9c_.RunWorkerAsync(Args);

                _f9aa_ = new GalriVia._cee_(GalriVia._c81_._f14bb_(messageKey));
                // The dialog's _f8b8_ control is enabled only when the caller allows cancelling.
                _f9aa_._f8b8_.Enabled = cancel_button;

                DialogResult dresult = _f9aa_.ShowDialog(this);
                // Cleared after the modal loop so a later completion event finds no dialog to
                // close.
                _f9aa_ = null;

                if (dresult != DialogResult.OK)
                {
                    _fa9c_.CancelAsync();
                    return null;
                }
                else
                    return Args[0];
            }
        }

        /// <summary>
        /// Runs the report for the circuit of the active view, then counts for each option how many
        /// items carry its flag bits. If any option has a hit, a dialog lets the user apply the
        /// selected options' bits; otherwise a warning is shown. Any exception ends the handler
        /// silently.
        /// </summary>
        private void _fc56_(object sender, EventArgs e)
        {
            if (_fa75_ != null)
            {
                try
                {
                    _c5f_ circ = _fa75_._f9f_;
                    if (circ != null)
                    {
                        //
                        // Hier check, ob Projekt gesperrt ist und Testreport erstellen
                        //
                        bool write_locked = Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ);
                        // Repaints the form before the report work, which may take a while.
                        this.Update();

                        // Small cases run inline. Example: 300 components in an unlocked project
                        // runs here. 600 components, or a locked project whose _f1be3_() has 500
                        // or more entries, goes to the worker _fa9b_.
                        if (circ._f336_.Count < 500 && (!write_locked || Project._f1bf4_._f1be3_().Length < 500))
                        {
                            _c5f_._c7d_ repData = new _c5f_._c7d_();
                            repData._f13d0_._f13c3_ = true;
                            // Project is passed only when the circuit is write-locked; otherwise
                            // null.
                            _c5f_._f13ba_(circ._f336_, circ, _f9a0_, circ._ff4c_._f1509_(), (write_locked == true) ? Project : null, repData, null);
                        }
                        else
                        {
                            // A run still in progress from an earlier call is waited for with
                            // _fc08_ first. If that returns false, the old run is cancelled and
                            // nothing new starts, before _f127c_ has been called.
                            if (_fa9b_.IsBusy)
                            {
                                if (_fc08_(ref _f9ac_) == false)
                                {
                                    _fa9b_.CancelAsync();
                                    return;
                                }
                            }
                            // _f127c_ is called before the worker starts, and _f127e_ is called on
                            // both paths after waiting (cancelled or finished), so the two calls
                            // stay paired.
                            circ._f127c_();
                            _fa9b_.RunWorkerAsync(new object[] { circ._f336_, circ, circ._ff4c_._f1509_(), (write_locked == true) ? Project : null });

                            if (_fc08_(ref _f9ac_) == false)
                            {
                                _fa9b_.CancelAsync();
                                circ._f127e_();
                                return;
                            }

                            circ._f127e_();
                        }

                        // _ffe_ is the same method handed to the parts list window as its refresh
                        // callback.
                        _ffe_(circ, false);

                        bool bRefresh = false;
                        // Each option's _f13c4_ is reset and then counts one hit per component
                        // matching _f13c6_, per pin matching _f13c7_, and per pin line matching
                        // _f13c8_. A mask of 0 skips that test. Example: type mask 4 matched by
                        // two components, with both other masks 0, gives 2.
                        foreach (_c5f_._c7c_ option in _fa5f_._f779_._f13d3_)
                        {
                            option._f13c4_ = 0;

                            foreach (FTComponent comp in circ._f336_)
                            {
                                if (option._f13c6_ != 0 && comp._f1539_._f152d_(option._f13c6_))
                                    option._f13c4_++;

                                foreach (_ca3_ pin in comp)
                                {
                                    if (option._f13c7_ != 0 && pin._f1539_._f152d_(option._f13c7_))
                                        option._f13c4_++;

                                    if (option._f13c8_ != 0 && pin.line != null && pin.line._f1539_._f152d_(option._f13c8_))
                                        option._f13c4_++;
                                }
                            }

                            if (option._f13c4_ > 0)
                                bRefresh = true;
                        }

                        if (bRefresh)
                        {
                            _c1f_ db = new _c1f_(_fa5f_._f779_);
                            if (db.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // Only when _fa5f_._f9d9_ is false are the masks of all options
                                // with _f13c3_ set ORed together. Example: type masks 1 and 4 give
                                // type_bits 5. The combined values are passed to _f1530_ on every
                                // component, pin and pin line, even when they are 0.
                                if (_fa5f_._f9d9_ == false)
                                {
                                    int type_bits = 0;
                                    int pin_bits = 0;
                                    int pline_bits = 0;

                                    foreach (_c5f_._c7c_ option in _fa5f_._f779_._f13d3_)
                                        if (option._f13c3_ == true)
                                        {
                                            type_bits |= (int)option._f13c6_;
                                            pin_bits |= (int)option._f13c7_;
                                            pline_bits |= (int)option._f13c8_;
                                        }

                                    foreach (FTComponent comp in circ._f336_)
                                    {
                                        comp._f1539_._f1530_(type_bits);

                                        foreach (_ca3_ pin in comp)
                                        {
                                            pin._f1539_._f1530_(pin_bits);

                                            if (pin.line != null)
                                                pin.line._f1539_._f1530_(pline_bits);
                                        }
                                    }
                                }

                                // Refreshes again so the applied bits show.
                                _ffe_(circ, false);
                            }
                        }
                        else
                            MessageBox.Show(_c81_._f14bb_("~MessageNoDrawingWarning"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                }
                catch
                {
                };
            }
        }

        /// <summary>
        /// A mouse click on the circuit tabs runs the same action as _fc56_.
        /// </summary>
        private void m_tabCircs_MouseClick(object sender, EventArgs e)
        {
            _fc56_(sender, e);
        }

        /// <summary>
        /// Imports basket lines into the active circuit. The basket file gives the sessions and the
        /// data lines, with the first data line used as a tab-separated header. Lines are grouped
        /// under the session whose key they start with. The user picks lines in _c25_, and each
        /// picked line becomes an _s6_ message, possibly repeated by its count, that _fc31_
        /// inserts. Errors at any stage end the import silently.
        /// </summary>
        private void _fc6d_(object sender, EventArgs e)
        {
            _c5d_ basketLib = new _c5d_();
            ArrayList sessions = null;
            // An empty path skips reading, so the next test reports that no basket is available.
            string basketFile = basketLib._f115e_();
            if (!string.IsNullOrEmpty(basketFile))
                sessions = basketLib._f115f_(basketFile);
            if (sessions == null || sessions.Count < 1)
            {
                MessageBox.Show(_c81_._f14bb_("~MessageNoShoppingBasketAvailable"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                if (sessions.Count > 0)
                {
                    _c5d_ dkilib = new _c5d_();
                    // The same file is read a second time, this time as data lines.
                    ArrayList dbLines = dkilib._f1161_(basketFile);
                    if (dbLines.Count > 0)
                    {
                        _s7_[] _article = new _s7_[sessions.Count];
                        int i = 0;
                        foreach (string session in sessions)
                        {
                            _article[i].lines = new ArrayList();
                            // Sessions are tab-separated and need at least three fields: field 0
                            // is the key that lines are matched on, and field 2 is the
                            // description.
                            string[] sessli = session.Split(new char[] { '\t' });
                            if (sessli.Length > 2)
                            {
                                _article[i]._fc6b_ = sessli[0];
                                _article[i].descr = sessli[2];
                                // The date in field 4 may be missing; the session is then
                                // listed with an empty date.
                                _article[i]._fc6c_ = (sessli.Length > 4) ? sessli[4] : "";
                                // The column index is rebuilt for each session from the header
                                // line. With duplicate column names, the first index wins.
                                string[] header = ((string)dbLines[0]).Split(new char[] { '\t' });
                                Hashtable idx = new Hashtable();
                                for (int n = 0; n < header.Length; n++)
                                    if (!idx.ContainsKey(header[n]))
                                        idx.Add(header[n], n);

                                foreach (string dbline in dbLines)
                                    if (dbline.StartsWith(_article[i]._fc6b_))
                                    {
                                        // Each line is parsed in its own try, so a bad number or a
                                        // row shorter than the header drops only that line.
                                        try
                                        {
                                            _cf4_._cf8_ _line = new _cf4_._cf8_();
                                            string[] data = dbline.Split(new char[] { '\t' });
                                            string key;
                                            // The assignment inside the test sets key, so the same
                                            // string is used for the lookup on the next line.
                                            if (idx.ContainsKey(key = "QUANTITY_"))
                                                _line.count = uint.Parse(data[(int)idx[key]]);
                                            if (idx.ContainsKey(key = "PARTNO_"))
                                                _line._f1ed6_ = data[(int)idx[key]];
                                            // A customer number is stored only when present and
                                            // non-empty, as a one-element list of _cf9_.
                                            if (idx.ContainsKey(key = "CUSTNO_") && data[(int)idx[key]] != null && data[(int)idx[key]].Length > 0)
                                            {
                                                _line._f75c_ = new ArrayList(1);
                                                _cf4_._cf8_._cf9_ add = new _cf4_._cf8_._cf9_();
                                                add._f1ed4_ = data[(int)idx[key]];
                                                _line._f75c_.Add(add);
                                            }
                                            if (idx.ContainsKey(key = "TYPE_"))
                                                _line.type = data[(int)idx[key]];
                                            if (idx.ContainsKey(key = "DESIGNATION_"))
                                                _line._fc2c_ = data[(int)idx[key]];
                                            if (idx.ContainsKey(key = "QUANTITYUNIT_"))
                                                _line._fc2e_ = data[(int)idx[key]];
                                            if (idx.ContainsKey(key = "PRICE_PERUNIT_LIST_"))
                                                _line._f1edf_ = (float)long.Parse(data[(int)idx[key]]) / (float)100;
                                            if (idx.ContainsKey(key = "PRICE_TOTAL_LIST_"))
                                                _line._f1efa_ = (float)long.Parse(data[(int)idx[key]]) / (float)100;
                                            if (idx.ContainsKey(key = "ID1_"))
                                                _line._fc24_ = data[(int)idx[key]];
                                            if (idx.ContainsKey(key = "ID2_"))
                                                _line._fc25_ = data[(int)idx[key]];
                                            if (idx.ContainsKey(key = "XITEM_"))
                                                _line._f878_ = data[(int)idx[key]];

                                            _article[i].lines.Add(_line);
                                        }
                                        catch
                                        {
                                        }
                                    }

                                // i advances only for sessions that passed the field check. A
                                // shorter session leaves its slot to be overwritten by the next
                                // one, and unused slots at the end keep only their empty lines
                                // list.
                                i++;
                            }
                        }

                        try
                        {
                            // Sorted with the comparer _c35_. If sorting throws, the articles keep
                            // file order.
                            Array.Sort(_article, new _c35_());
                        }
                        catch
                        {
                        }

                        // The key of the active circuit is used both by the dialog and for
                        // localizing the attribute names below.
                        string circKey = _fa75_._f9f_._f125b_(Project);

                        _c25_ dbdlg = new _c25_(_article, _f4fa_, circKey, _fa5f_);

                        if (dbdlg.ShowDialog() == DialogResult.OK)
                        {
                            // The insert stops if _fbb1_ fails for this circuit key or if _f9b5_
                            // has no entry for it.
                            if (!_fbb1_(circKey))
                                return;

                            try
                            {
                                if (!_f9b5_.ContainsKey(circKey))
                                    return;

                                ArrayList selectedLines = dbdlg.SelectedLines;
                                if (selectedLines != null && selectedLines.Count > 0)
                                {
                                    bool show_amoundLimited = false;

                                    List<_s6_> p_listMsg = new List<_s6_>();

                                    foreach (_cf4_._cf8_ _line in selectedLines)
                                    {
                                        try
                                        {
                                            _s6_ p_msg = new _s6_();
                                            // _fc26_ starts true, which makes the line repeat by
                                            // its count below. A symbol part can clear it.
                                            p_msg._fc26_ = true;
                                            p_msg.part_nr = _line._f1ed6_;
                                            // A count of 0 is later treated as 1.
                                            p_msg.count = _line.count;
                                            p_msg.attribs = new List<FTComponent._c97_>();

                                            bool order_unit = false;

                                            // Each attribute pairs a _cd0_ key with its name
                                            // localized for circKey and the line's value. Empty
                                            // fields add no attribute. A price attribute is added
                                            // only when _fa5f_._f9d7_ is set, formatted by
                                            // _cd3_.Price with a localized fallback text.
                                            string S;
                                            //
                                            // MTF
                                            //
                                            if (_line._f75c_ != null && _line._f75c_.Count == 1)
                                            {
                                                // The parser only ever builds a one-element list, so
                                                // this covers every line that has a customer number.
                                                _cf4_._cf8_._cf9_ custNo = (_cf4_._cf8_._cf9_)_line._f75c_[0];
                                                if ((S = custNo._f1ed4_) != null && S.Length > 0)
                                                    p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1ab4_, _c81_._f14bd_(_cd0_._f1ab4_, circKey), S, ""));
                                            }
                                            //
                                            // Designation
                                            //
                                            if ((S = _line._fc2c_) != null && S.Length > 0)
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1aba_, _c81_._f14bd_(_cd0_._f1aba_, circKey), S, ""));
                                            //
                                            // OU
                                            //
                                            if ((S = _line._fc2e_) != null && S.Length > 0)
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1abc_, _c81_._f14bd_(_cd0_._f1abc_, circKey), S, ""));
                                            //
                                            // Typ
                                            //
                                            if ((S = _line.type) != null && S.Length > 0)
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1ab5_, _c81_._f14bd_(_cd0_._f1ab5_, circKey), S, ""));
                                            //
                                            // Price
                                            //
                                            if (_fa5f_._f9d7_)
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1ac3_, _c81_._f14bd_(_cd0_._f1ac3_, circKey), _cd3_.Price(_line._f1edf_, _c81_._f14bd_("~QUATEREXOnRequest", circKey)), ""));
                                            //
                                            // ID 1
                                            //
                                            if ((S = _line._fc24_) != null && S.Length > 0)
                                            {
                                                // An ID 1 or ID 2 value marks the line as an order
                                                // unit, which lifts the count limit below.
                                                order_unit = true;
                                                p_msg._fc24_ = S;
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1abd_, _c81_._f14bd_(_cd0_._f1abd_, circKey), S, ""));
                                            }
                                            //
                                            // ID 2
                                            //
                                            if ((S = _line._fc25_) != null && S.Length > 0)
                                            {
                                                order_unit = true;
                                                p_msg._fc25_ = S;
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1abe_, _c81_._f14bd_(_cd0_._f1abe_, circKey), S, ""));
                                            }
                                            //
                                            // XITEM
                                            //
                                            if ((S = _line._f878_) != null && S.Length > 0)
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1abf_, _c81_._f14bd_(_cd0_._f1abf_, circKey), S, ""));
                                            //
                                            // Symbol
                                            //
                                            _cf4_._cf8_ symPart = _fc09_(p_msg.part_nr);
                                            // When _fc09_ finds a part for this number, its symbol
                                            // name and two more values become attributes. If that
                                            // part's _fc26_ is false, the quantity is added as an
                                            // attribute instead, and the message is inserted once
                                            // rather than repeated.
                                            if (symPart != null)
                                            {
                                                p_msg.sym_name = symPart.sym;
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1ab2_, _c81_._f14bd_(_cd0_._f1ab2_, circKey), symPart.sym, ""));
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1ab9_, _c81_._f14bd_(_cd0_._f1ab9_, circKey), symPart._f1eed_, ""));
                                                p_msg.attribs.Add(new FTComponent._c97_(_cd0_._f1abb_, _c81_._f14bd_(_cd0_._f1abb_, circKey), symPart._fc2d_, ""));
                                                if (!symPart._fc26_)
                                                {
                                                    p_msg.attribs.Add(new FTComponent._c97_("~QUATEREXAmountOfItems", _c81_._f14bd_("~QUATEREXAmountOfItems", circKey), _line.count.ToString(), ""));
                                                    p_msg._fc26_ = false;
                                                }
                                            }
                                            //
                                            // Add to insert list
                                            //
                                            if (p_msg.part_nr != null && p_msg.part_nr.Length > 0)
                                                if (p_msg._fc26_)
                                                {
                                                    // The message is added max(1, count) times. The else
                                                    // below belongs to the inner if, so a message
                                                    // without a part number is never added. Example:
                                                    // count 10 with _fa37_ = 3, no IDs and no symbol
                                                    // name gives 3 entries and the warning. With a
                                                    // symbol name, all 10 entries are added.
                                                    for (int k = 0; k < Math.Max(1u, p_msg.count); k++)
                                                    {
                                                        if (k >= _fa5f_._fa37_ && order_unit == false)
                                                            if (p_msg.sym_name == null || p_msg.sym_name.Length < 1)
                                                            {
                                                                show_amoundLimited = true;
                                                                break;
                                                            }
                                                        p_listMsg.Add(p_msg);
                                                    }
                                                }
                                            else
                                                p_listMsg.Add(p_msg);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    //
                                    // Add components
                                    //
                                    _fc31_(p_listMsg, _fa75_, true);

                                    // The limit warning is shown after the allowed entries have
                                    // been inserted.
                                    if (show_amoundLimited)
                                        _fc6f_();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the count-limit warning from a localized template. Sentence breaks become new
        /// lines before the placeholders are replaced, so periods in the inserted menu names are
        /// not split. #Count# gets the current limit _fa37_.
        /// </summary>
        private void _fc6f_()
        {
            string msg = _c81_._f14bb_("~MessageInsertCountLimited");

            msg = msg.Replace(". ", ".\n");
            msg = msg.Replace("#Count#", _fa5f_._fa37_.ToString());
            msg = msg.Replace("#MenuItemTools#", _c81_._f14bb_("~MenuItemTools"));
            msg = msg.Replace("#MenuItemOptions#", _c81_._f14bb_("~MenuItemOptions"));
            msg = msg.Replace("#TabOptionsQUATEREX#", _c81_._f14bb_("~TabOptionsQUATEREX"));

            MessageBox.Show(msg, _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void MenuItemToolsShowLog_Click(object sender, EventArgs e)
        {
            // Shows the log through _c81_._f14b6_ with this form as owner.
            GalriVia._c81_._f14b6_(this, 0);
        }

        /// <summary>
        /// Opens the pin window _c14_ for a pin, or activates one already open for the same pin ID.
        /// Pins of components of kind _e68_ get no window here, since _f281_ opens the terminal
        /// window _c57_ for that kind.
        /// </summary>
        public void _f282_(_c5f_ circ, _ca3_ con)
        {
            if (con != null && con.component._f1579_ != _c8a_._f1577_._e68_)
            {
                foreach (Form form in _f9bd_)
                {
                    if (form is _c14_ && ((_c14_)form)._f48_ == con.ID)
                    {
                        form.Activate();
                        return;
                    }
                }

                _c14_ _frmPinProps = new _c14_(circ, con.ID, this);
                _frmPinProps._f5c_();
                _frmPinProps.Show();
            }
        }

        /// <summary>
        /// This opens or focuses the property window that fits the component's kind. Kinds _e72_
        /// and _e53_ are delegated, and tables open their diagram properties (ShowDiagramProperties).
        /// </summary>
        public void _f281_(_c5f_ circ, FTComponent comp)
        {
            try
            {
                if (comp != null)
                {
                    // The component returned by _f17c9_ replaces the given one, and all later
                    // checks use it.
                    if (comp._f17ce_)
                        comp = comp._f17c9_();

                    // Nothing opens when _f17ae_ is set and _f184a_() returns an object.
                    if (comp._f17ae_ && comp._f184a_() != null)
                        return;
                    if (comp._f1579_ == GalriVia._c8a_._f1577_._e72_)
                    {
                        _fc79_(circ, comp);
                        return;
                    }
                    if (comp._f1579_ == GalriVia._c8a_._f1577_._e53_)
                    {
                        _f2d9_(circ, comp);
                        return;
                    }
                    if (comp._f1579_ == GalriVia._c8a_._f1577_.Table)
                    {
                        ShowDiagramProperties(circ, comp);
                        return;
                    }

                    // Reuses an open window: a form of one of the listed types with the same ID is
                    // activated. Forms of other types, or with other IDs, are passed over.
                    foreach (Form form in _f9bd_)
                    {
                        if (form is _c11_)
                        {
                            if (((_c11_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c57_)
                        {
                            if (((_c57_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c5_)
                        {
                            if (((_c5_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c1a_)
                        {
                            if (((_c1a_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c17_)
                        {
                            if (((_c17_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c19_)
                        {
                            if (((_c19_)form)._f48_ != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                        else if (form is _c40_)
                        {
                            if (((_c40_)form).PotentialId != comp.ID)
                                continue;
                            form.Activate();
                            return;
                        }
                    }

                    string moName = comp._f182f_.MoName;
                    // Components without _f17e3_ get a window chosen by kind. Those with it get
                    // the drawing styles window _c1a_.
                    if (comp._f17e3_ == null)
                    {
                        if (comp._f1579_ == GalriVia._c8a_._f1577_._e6a_ && comp._f17c4_)
                        {
                            //
                            // FluidDraw Text
                            //
                            _c17_ _frmText = new _c17_(circ, comp.ID, this);
                            _frmText._f5c_();
                            _frmText.Show();
                        }
                        else if (comp._f1579_ == GalriVia._c8a_._f1577_.Text && comp._f17c4_)
                        {
                            //
                            // Browser TextBox
                            //
                            _c17_ _frmText = new _c17_(circ, comp.ID, this);
                            _frmText._f5c_();
                            _frmText.Show();
                        }
                        else if (comp._f1579_ == GalriVia._c8a_._f1577_._e71_)
                        {
                            //
                            // Dimensions Text
                            //
                            _c19_ _frmDims = new _c19_(circ, comp.ID, this, comp._f12ef_("~DimensionUnit"));
                            _frmDims._f5c_();
                            _frmDims.Show();
                        }
                        else if (comp._f1579_ == _c8a_._f1577_._e68_)
                        {
                            //
                            // Electrical terminal
                            //
                            _c57_ _frmTerminal = new _c57_(circ, comp.ID, this);
                            _frmTerminal._f5c_();
                            _frmTerminal.Show();
                        }
                        else if (comp._f1579_ == _c8a_._f1577_._e67_ && comp._f1585_)
                        {
                            //
                            // Electrical potential
                            //
                            _c40_ _frmPotential = new _c40_(circ, comp.ID, this);
                            // This window is filled through UpdateDialog, the cable window through
                            // InitializeControls, and the others through _f5c_, each before Show.
                            _frmPotential.UpdateDialog();
                            _frmPotential.Show();
                        }
                        else if (comp._f1579_ == _c8a_._f1577_._e6f_)
                        {
                            //
                            // Cable symbol
                            //
                            _c5_ _frmCable = new _c5_(circ, comp.ID, this);
                            _frmCable.InitializeControls();
                            _frmCable.Show();
                        }
                        else
                            if (comp._f1579_ != _c8a_._f1577_._e68_ && comp._f1579_ != _c8a_._f1577_._e6f_ &&
                                (comp._f1579_ != _c8a_._f1577_._e67_ || comp._f1585_ == false))
                            {
                                //
                                // FTComponent Properties
                                //
                                _cba_._cbb_ moType = (moName == null) ? null : circ._f4fd_._f1a07_(moName);
                                _c11_ _frmProps = new _c11_(circ, comp.ID, moType, _f4fd_, this, _f4fa_, _f500_);
                                _frmProps._f5c_();
                                _frmProps.Show();
                            }
                    }
                    else
                    {
                        _c1a_ _frmDrawingStyles = new _c1a_(circ, comp.ID, this);
                        _frmDrawingStyles._f5c_();
                        _frmDrawingStyles.Show();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the attribute editor _c2c_ for a line, or activates the open one with the same ID.
        /// The editor gets null as its third argument.
        /// </summary>
        public void _f2d8_(_c5f_ circ, _c86_ _line)
        {
            try
            {
                if (_line != null)
                {
                    foreach (Form form in _f9bd_)
                    {
                        if (form is _c2c_ && ((_c2c_)form)._f48_ == _line.ID)
                        {
                            form.Activate();
                            return;
                        }
                    }

                    _c2c_ _frmAttribEditor = new _c2c_(circ, _line.ID, null, this);
                    _frmAttribEditor._f5c_();
                    _frmAttribEditor.Show();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes property windows whose object is gone. Circuits come from the open tabs and from
        /// the project. Known IDs are the project, each circuit, each component not marked _f17ce_,
        /// and every pin and pin line of components not yet seen. A component whose ID is already
        /// known is skipped together with its pins. Any exception aborts the whole pass.
        /// </summary>
        private void MainFormCallback_CloseNonExistingForms()
        {
            try
            {
                Hashtable circIdx = new Hashtable(_f99f_.Count);
                Hashtable compIdx = new Hashtable(10000);

                foreach (_c8_ c8 in _f99f_)
                    if (c8._f9f_ != null)
                        if (!circIdx.ContainsKey(c8._f9f_))
                            circIdx.Add(c8._f9f_, true);

                if (Project != null && Project._f1bf4_ != null)
                {
                    compIdx.Add(Project._f1bf4_.ID, true);
                    foreach (_c5f_ circ in Project._f1bf4_)
                        if (!circIdx.ContainsKey(circ))
                            circIdx.Add(circ, true);
                }

                foreach (_c5f_ circ in circIdx.Keys)
                {
                    compIdx.Add(circ.ID, true);

                    foreach (FTComponent comp in circ._f336_)
                        if (!compIdx.ContainsKey(comp.ID))
                        {
                            if (!comp._f17ce_)
                                compIdx.Add(comp.ID, true);

                            foreach (_ca3_ pin in comp)
                            {
                                if (!compIdx.ContainsKey(pin.ID))
                                    compIdx.Add(pin.ID, true);

                                if (pin.line != null && !compIdx.ContainsKey(pin.line.ID))
                                    compIdx.Add(pin.line.ID, true);
                            }
                        }
                }

                // Forms to close are collected first and closed after the scan, so _f9bd_ is not
                // changed while it is being enumerated.
                List<Form> _lrem = new List<Form>(_f9bd_.Count);

                foreach (Form form in _f9bd_)
                {
                    long id = 0;
                    if (form is _c11_)
                        id = ((_c11_)form)._f48_;
                    else if (form is _c14_)
                        id = ((_c14_)form)._f48_;
                    else if (form is _c1a_)
                        id = ((_c1a_)form)._f48_;
                    else if (form is _c17_)
                        id = ((_c17_)form)._f48_;
                    else if (form is _c19_)
                        id = ((_c19_)form)._f48_;
                    else if (form is _c3c_)
                        id = ((_c3c_)form)._f48_;
                    else if (form is _c2c_)
                        id = ((_c2c_)form)._f48_;
                    else if (form is _c57_)
                        id = ((_c57_)form)._f48_;
                    else if (form is _c40_)
                        id = ((_c40_)form).PotentialId;
                    else if (form is _c5_)
                        id = ((_c5_)form)._f48_;
                    else if (form is _c56_)
                        id = ((_c56_)form)._f48_;
                    else if (form is ManageTerminalStrips)
                        id = ((ManageTerminalStrips)form)._f48_;
                    else if (form is _c15_)
                        id = ((_c15_)form)._f48_;

                    // A negative ID is compared by its absolute value, so -42 is looked up as 42.
                    if (id < 0)
                        id = -id;

                    // An ID of 0, which includes every form of an unlisted type, is never closed.
                    if (id > 0 && !compIdx.ContainsKey(id))
                        _lrem.Add(form);
                }

                foreach (Form form in _lrem)
                    form.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows circ in view mode _e2c_. An existing tab already showing this circuit in that mode
        /// is activated. Otherwise _fb80_ opens the circuit's file, and the tab is switched to
        /// _e2c_ only if it holds this same circuit object. The parts list calls this as its
        /// set-view callback.
        /// </summary>
        public void _f2db_(_c5f_ circ)
        {
            foreach (_c8_ item in _f99f_)
            {
                if (item != null && item._f9f_ == circ && item._fb3_ == _c8_._fb2_._e2c_)
                {
                    item.Activate();
                    item._f112_();
                    return;
                }
            }

            bool new_tab_created;
            _c8_ ainfo = _fb80_(circ.file_name, out new_tab_created, true, false);
            if (ainfo != null && ainfo._f9f_ == circ)
            {
                ainfo._f118_(_c8_._fb2_._e2c_, true);
                ainfo._f112_();
            }
        }

        /// <summary>
        /// Opens the parts list window _c3c_ for a component, or activates one already open for its
        /// ID. The window needs _f1539_._f172f_._f1244_. Without it an error is logged and nothing
        /// opens.
        /// </summary>
        public void _f2d9_(_c5f_ circ, FTComponent comp)
        {
            foreach (Form form in _f9bd_)
            {
                if (form is _c3c_ && ((_c3c_)form)._f48_ == comp.ID)
                {
                    form.Activate();
                    return;
                }
            }

            if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1244_ != null)
            {
                // The control calls back into this form for menu updates, refresh, properties,
                // export, circuit view, resetting all parts lists and basket attributes.
                PartsListCtrl._c10d_ partsListCtrl = new PartsListCtrl._c10d_(
                    new PartsListCtrl.UpdateMenuCallBackDelegate(_fa81_),
                    new PartsListCtrl.RefreshCallBackDelegate(_ffe_),
                    new PartsListCtrl.PartsListPropsCallBackDelegate(this._c3e_),
                    new PartsListCtrl.PartsListExportCallBackDelegate(this._c3d_),
                    new PartsListCtrl.SetCircuitViewCallBackDelegate(this._f2db_),
                    new PartsListCtrl.ResetAllPartsListsDelegate(_fff_),
                    new PartsListCtrl.AddRequiredShoppingBasketAttribsCallBackDelegate(_fbb9_),
                    _f8ec_, comp.ID, _f9a0_);

                _c3c_ _frmDialog = new _c3c_(this, circ, comp.ID, partsListCtrl);
                List<_cf4_._cf8_> basketLines = null;
                Dictionary<string, string> basketAttribs = null;
                // Setup gets null basket lines and attributes.
                partsListCtrl.Setup((comp._f1539_._f172f_._f1244_), circ, Project, basketLines, basketAttribs);
                _frmDialog.Show();
            }
            else
                _cd5_.Error("_f1244_==null");
        }

        public void _fc75_(_c5f_ circ, FTComponent comp)
        {
            return;
        }

        public void _fc76_(_c5f_ circ, FTComponent comp)
        {
            return;
        }

        public void _fc77_(_c5f_ circ, FTComponent comp)
        {
            return;
        }

        public void _fc78_(_c5f_ circ, FTComponent comp)
        {
            return;
        }
    }
}
