/*
 * Implements the main MDI form's handlers for FluidDraw child windows: opening a file through a
 * custom dialog, zoom and navigation on the window held in _fa75_, opening a window for an unused
 * level, undo and redo, animated collapse and expand of the side panels, unique file naming and
 * new-file creation. Its core is a background recalculation cycle. A timer tick picks at most one
 * window per worker, snapshots its data into bw1 or bw2 and starts _fd37_ or _fd36_. The DoWork
 * handler runs a fixed sequence of _c5f_ passes over the cloned component list and checks
 * cancellation after each one. The completion handler copies component states from the live list
 * onto the result and swaps it in under a lock on the data object. Shared state includes the
 * window list _f99f_, the per-project record cache _f9b5_ with its per-key lock table ReadDBLock,
 * and the Changed flags that let a later tick cancel a job whose window was edited while it ran.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using GalriVia;
using GalriVia.Controls;
using FluidDraw = EvviVan._c8_;
using Object_for_calculations = EvviVan._c2d_._s5_;

namespace EvviVan
{
    //
    // Main form
    public partial class _c2d_ : Form
    {
        /// <summary>
        /// Load project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb28_(object sender, EventArgs e)
        {
            // The file helper is built around _f4fd_, and its _f196f_ method is handed to the
            // dialog as its GetBitmapFromFileDelegate.
            GalriVia._cf4_ fileLib = new GalriVia._cf4_(this._f4fd_);
            GalriVia._cb7_ DlgOpen = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(fileLib._f196f_), false);
            DlgOpen._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
            // The _fa50_ setting goes into the dialog and is copied back to _fa5f_ before the
            // result is checked. A change the user makes in the dialog therefore persists even
            // when the dialog is cancelled.
            DlgOpen._fa50_ = this._fa5f_._fa50_;
            DlgOpen._f1b76_.InitialDirectory = _faea_(".CIRC");
            DlgOpen._f1b76_.AddExtension = true;
            // The filter string holds five description|pattern pairs joined by '|'. The
            // descriptions are localized through _c81_._f14bb_. Unlike the other entries, the
            // image entry does not repeat its patterns in the description text.
            DlgOpen._f1b76_.Filter =
                _c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|" + "*.circ;*.ct" + "|" +
                _c81_._f14bb_("~FileTypeDXFFiles") + " (*.dxf)|" + "*.dxf" + "|" +
                _c81_._f14bb_("~FileTypeImageFiles") + "|" + "*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png" + "|" +
                _c81_._f14bb_("~FileTypeProjectFiles") + " (*.prj)|" + "*.prj" + "|" +
                _c81_._f14bb_("~FileTypeAllFiles") + "|" + "*.*";
            DialogResult Dret = DlgOpen.ShowDialog(this);
            // The chosen name is read before Dispose so that it is taken while the dialog object
            // is still alive.
            String FileName = DlgOpen._f1b76_.FileName;
            this._fa5f_._fa50_ = DlgOpen._fa50_;
            DlgOpen.Dispose();

            // Any result other than OK leaves without touching the file, even though the _fa50_
            // setting was already copied back.
            if (Dret != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // _faeb_ gets the name before the prototype check, so it runs for every confirmed
            // file, prototype or not.
            this._faeb_(FileName);

            // Проверим, если созданный файл - прототип, вернем false
            bool proto_flag;
            // _fb06_ runs only when _fb80_ returns an object and also reports through proto_flag
            // that the file is not a prototype. A null return skips it whatever the flag holds.
            if (this._fb80_(FileName, out proto_flag, true, true) != null && (proto_flag == false))
            {
                this._fb06_(FileName);
            }
        }



        /// <summary>
        /// Previous class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _fb29_(object sender, EventArgs e)
        {
            // Reading _fa75_ into a local makes the null check and the call use the same window
            // reference. Without an open window the command does nothing.
            FluidDraw fluidDraw = _fa75_;
            if (fluidDraw != null)
                fluidDraw._f10a_(false);
        }

        /// <summary>
        /// Next class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _fb2a_(object sender, EventArgs e)
        {
            // The same local copy and null guard as the previous-class handler, calling _f10c_
            // instead of _f10a_.
            FluidDraw fluidDraw = _fa75_;
            if (fluidDraw != null)
                fluidDraw._f10c_(false);
        }

        /// <summary>
        /// Zoom all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _fb2b_(object sender, EventArgs e)
        {
            // Calls the same _f112_ that the zoom combobox uses for its last entry.
            FluidDraw fluidDraw = _fa75_;
            if (fluidDraw != null)
                fluidDraw._f112_();
        }

        /// <summary>
        /// Select module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void _fb2c_(object sender, EventArgs e)
        {
            FluidDraw fluidDraw = _fa75_;
            if (fluidDraw != null)
            {
                // Any exception from _feb_ is swallowed, so a failed selection leaves the UI
                // unchanged and shows no error.
                try
                {
                    fluidDraw._feb_();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Zoom Combobox
        /// </summary>
        private void ZoomComboChange()
        {
            // The outer try also covers indexing the last combo item. With an empty item list,
            // Items[-1] throws, and the text turns red instead of raising an error.
            try
            {
                //
                // Zoom FluidDraw window
                string Zoom = _fd9c_.Text;
                // The last combo item acts as the zoom-all entry. It is compared
                // case-insensitively with the typed text, and a match calls _f112_ instead of
                // parsing a number.
                if (Zoom.ToUpperInvariant() == _fd9c_.Items[_fd9c_.Items.Count - 1].ToString().ToUpperInvariant())
                {
                    if (_fa75_ != null) _fa75_._f112_();
                    return;
                }

                // Example: "150 %" becomes "150 ", splitting on spaces gives "150", and that
                // parses to 150. Text such as "abc" makes float.Parse throw, and the inner catch
                // marks the box red.
                Zoom = Zoom.Replace("%", "");
                string[] ZoomStr = Zoom.Split(new char[] { ' ' });
                try
                {
                    if (_fa75_ != null)
                    {
                        // Parsing happens only when a window exists. Without one, the text is
                        // neither validated nor recolored.
                        float ZoomFloat = float.Parse(ZoomStr[0]);
                        // Values are percent. Anything up to and including 1 is rejected and shown
                        // in red, and 10000 is the largest value accepted.
                        if (ZoomFloat > 1.0 && ZoomFloat <= 10000.0)
                        {
                            // Converts the percent to a factor, so 150 becomes Zoom(1.5).
                            _fa75_.Zoom(ZoomFloat / 100, false);
                            _fd9c_.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                        }
                        else
                        {
                            _fd9c_.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                catch
                {
                    _fd9c_.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                _fd9c_.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Show zoom
        /// </summary>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public bool _fb2e_(double zoom)
        {
            // The factor is truncated, not rounded: 1.234 gives 123, which shows as "123 %".
            int iZoom = (int)(zoom * 100);
            string sZoom = iZoom.ToString() + " %";
            //
            // Если Zoom изменился во FluidDraw окне
            if (_fd9c_.Text != sZoom)
            {
                // Text and color are written only when the display differs. An unchanged zoom
                // leaves the combobox text untouched, and the method returns true either way.
                _fd9c_.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                _fd9c_.Text = sZoom;
            }

            return true;
        }

        /// <summary>
        /// Zoom combobox selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb30_(object sender, EventArgs e)
        {
            // A selection change applies the new value at once, through the same parse and
            // validate path as typed input.
            ZoomComboChange();
        }

        /// <summary>
        /// Zoom combobox keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb31_(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') applies typed text, so partial input is not parsed on every
            // keystroke.
            if (e.KeyChar == '\r')
            {
                ZoomComboChange();
                // Marking the key handled stops the combobox from processing the Enter itself.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zoom combobox text changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb32_(object sender, EventArgs e)
        {
            // Editing clears the red error color, so red only marks the last value that was
            // applied and rejected.
            _fd9c_.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
        }

        /// <summary>
        /// Загрузка текущих окон
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb33_(object sender, EventArgs e)
        {
            // Needs a current window with a data object, because the new window is built on that
            // same data.
            FluidDraw fp = _fa75_;
            if (fp != null && fp._f9f_ != null)
            {
                // fl is the array that _fa7b_ returns for the current window's data object. The
                // level search below compares against the _fe1_ of each of its entries.
                FluidDraw[] fl = _fa7b_(fp._f9f_);
                if (fl != null)
                {
                    //
                    // Search not loaded Level
                    for (int nLvl = 1; nLvl < fl.Length + _f99c_; nLvl++)
                    {
                        bool bFound = false;
                        foreach (FluidDraw flc in fl)
                        {
                            if (flc._fe1_ == nLvl)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (bFound == false)
                        {
                            // The new window shares fp's data object rather than a copy, so edits
                            // are seen in both windows.
                            FluidDraw fnew = new FluidDraw(this, fp._f9f_);
                            try
                            {
                                fnew._fe1_ = nLvl;
                                fnew._fee_();

                                // The window joins _f99f_ before it is shown, so the recalculation
                                // timer and the update loop include it from then on.
                                _f99f_.Add(fnew);

                                fnew.Zoom(1.0, false);

                                // A maximized current window is restored to Normal before the new
                                // one is shown and maximized, so the new window appears on top and
                                // fills the area.
                                if (fp.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                                {
                                    fp.WindowState = System.Windows.Forms.FormWindowState.Normal;
                                    fnew.Show();
                                    fnew.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                                }
                                else
                                {
                                    fnew.Show();
                                }
                                //
                                // Установить параметры
                                if (fp._fb3_ == FluidDraw._fb2_._e2d_)
                                    fnew._f118_(FluidDraw._fb2_._e2d_, true);
                            }
                            catch
                            {
                                // On any failure while setting up or showing, the half-built
                                // window is closed.
                                fnew.Close();
                            }
                            // Only the first unused level is opened per call, even when several
                            // are free.
                            break;
                        }
                    }
                    // _fa81_ runs whenever the array was obtained, whether or not a window was
                    // added.
                    _fa81_();
                }
            }
        }


        /// <summary>
        /// Cursor timer tick
        /// </summary>
        /// <param name="state"></param>
        /// <param name="myEventArgs"></param>
        public void _f63_(object state, EventArgs myEventArgs)
        {

        }




        /// <summary>
        /// Clear cache timer tick
        /// </summary>
        /// <param name="state"></param>
        /// <param name="myEventArgs"></param>
        public void ClearCasheFormTick(object state, EventArgs myEventArgs)
        {
            // Clearing is skipped while the current window has data but _ff6_ returns false for
            // it. With no window or no data, _fc72_ runs unconditionally.
            if (_fa75_ != null && _fa75_._f9f_ != null)
                if (_fa75_._ff6_() == false)
                    return;
            try
            {
                // Exceptions from _fc72_ are ignored, so one failed tick does not stop later
                // ticks.
                _fc72_();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Windows updator
        /// </summary>
        /// <param name="state"></param>
        /// <param name="myEventArgs"></param>
        public void _fb37_(object state, EventArgs myEventArgs)
        {
            // When the window whose snapshot _fd36_ is working on has been edited since,
            // cancellation is requested. The completion handler discards results for changed
            // windows anyway, so finishing that work would be wasted.
            if (bw2._fa9d_ != null && bw2._fa9d_.Changed == true
                    && _fd36_.IsBusy)
                _fd36_.CancelAsync();
            //
            // Обновление окон
            try
            {
                //
                // Цикл chld_forms
                foreach (FluidDraw iWnd in _f99f_) {
                    //
                    // После редактирования, перестроить окно
                    iWnd._f14b_(true);
                    // Each window is first rebuilt with _f14b_(true). Windows whose _ff4_ returns
                    // true then get _ffe_ on their data. An exception stops the loop for all
                    // remaining windows.
                    if (iWnd._ff4_() == true)
                        _ffe_(iWnd._f9f_, false);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Timer for calculate FluidDraw window
        /// </summary>
        /// <param name="state"></param>
        /// <param name="myEventArgs"></param>
        public void _fb38_(object state, EventArgs myEventArgs)
        {
            // _f9b3_ is a one-shot request. The first tick after it is set runs _fce8_, activates
            // the form and skips scheduling for that tick.
            if (_f9b3_ == true)
            {
                _f9b3_ = false;
                _fce8_();
                this.Activate();
                return;
            }

            try
            {
                // Both workers get the stale-snapshot cancellation: if the window a worker's job
                // came from has been edited, the running job is cancelled.
                if (bw1._fa9d_ != null && bw1._fa9d_.Changed == true
                    && _fd37_.IsBusy)
                    _fd37_.CancelAsync();

                if (bw2._fa9d_ != null && bw2._fa9d_.Changed == true
                    && _fd36_.IsBusy)
                    _fd36_.CancelAsync();
            }
            catch
            {
            }

            try
            {
                // Once the current window is found to need work while _fd37_ is free, this flag
                // stays true even if no job is started. This keeps the second block from
                // scheduling another window on the same tick.
                bool activeWindowHandled = false;
                // The current window qualifies only when _ff6_ is true and at least one of these
                // holds: it was edited, it is flagged for recalc through _ff7_, or, with _f9b2_
                // set, its data yields a _f1274_ entry for its description.
                if (_fa75_ != null && _fa75_._f9f_ != null
                    && _fa75_._ff6_() == true)     // has calculated geoms
                    if (
                        (_fa75_.Changed /*is modified*/||
                        _fa75_._ff7_ == true /*recalc*/ ||
                        (_f9b2_ == true && _fa75_._f9f_._f1274_(_fa75_._f9f_.description) != null))
                           )
                        if (_fd37_.IsBusy == false) 
                        {
                            activeWindowHandled = true;
                            //
                            // Если второй процесс не выполняет вычисление того же куска
                            if (_fd36_.IsBusy == false || (object)_fa75_._f9f_ != (object)bw2._fa9e_)
                                try
                                {
                                    // _fa97_ counts each job handed to a worker, from either
                                    // block.
                                    ++_fa97_;
                                    // bw1 keeps the window for the completion handler's checks,
                                    // but the component list it gets is a clone. Later edits to
                                    // the live data do not change what the worker computes.
                                    bw1._fa9d_ = _fa75_;
                                    _c5f_ activeData = bw1._fa9d_._f9f_;
                                    if (_fa75_.Changed == true)
                                    {
                                        // An edited window is cloned using its _fa9f_ flag. The
                                        // Layers array is copied with Array.Clone, which gives a
                                        // new array holding the same element references.
                                        bw1._f10_ = activeData.Clone(activeData._fa9f_, false, false);
                                        bw1.Layers = (_c5f_._c61_[])activeData.Layers.Clone();
                                        bw1._faa6_ = activeData._faa6_;
                                        bw1._fa9f_ = activeData._fa9f_;
                                    }
                                    else if (_fa75_._ff7_ == true)
                                    { //recalc
                                        // A recalc-only window gets a plain clone and _faa9_ =
                                        // true. In the DoWork handler that selects the short pass
                                        // sequence instead of the full one.
                                        bw1._f10_ = activeData.Clone(false, false, false);
                                        bw1.Layers = (_c5f_._c61_[])activeData.Layers.Clone();
                                        bw1._faa6_ = activeData._faa6_;
                                        bw1._faa9_ = true;
                                    }
                                    else bw1._f10_ = null;

                                    // _fa9e_ keeps the live data object. The completion handler
                                    // merges into it, and bw2's scheduling compares against it by
                                    // reference.
                                    bw1._fa9e_ = activeData;
                                    // The designation format values are copied onto the job now,
                                    // so the worker does not read the live format while it runs.
                                    DesignationFormat activeFormat = activeData._f1258_(Project);
                                    bw1._fa38_ = activeFormat._fa38_;
                                    bw1._fa39_ = activeFormat._fa39_;
                                    bw1._faa7_ = activeFormat._faa7_;
                                    bw1._faa8_ = activeFormat._faa8_;
                                    if (_f9b2_)
                                        bw1._faa2_ = activeData._f1274_(activeData.description);

                                    // _f1280_ is called on the live data just before the worker
                                    // starts, after the snapshot has been taken.
                                    activeData._f1280_();
                                    _fd37_.RunWorkerAsync(bw1);
                                }
                                catch
                                {
                                }
                        }

                // Other windows are considered only when _fd36_ is idle and the current window was
                // not handled above. Windows that share the current window's data object are
                // excluded, since the first block covers that data.
                if (activeWindowHandled == false && _fd36_.IsBusy == false)
                    foreach (FluidDraw fp in _f99f_)
                        if (fp != _fa75_)
                            if(_fa75_ == null || (object)fp._f9f_ != (object)_fa75_._f9f_)
                                if (fp._ff6_() == true) //has calculated geoms
                                    if (
                                        (fp.Changed == true /*is modified*/ ||
                                         fp._ff7_ == true /*recalc*/ ||
                                         (_f9b2_ == true && _fa75_ != null && fp._f9f_._f1274_(_fa75_._f9f_.description) != null))
                                    )
                                        if (_fd37_.IsBusy == false || (bw1._fa9d_ != null && (object)bw1._fa9d_._f9f_ != (object)fp._f9f_))
                                        {
                                            try
                                            {
                                                // Mirrors the bw1 snapshot logic for this window,
                                                // putting the job into bw2 and starting it on
                                                // _fd36_.
                                                ++_fa97_;
                                                bw2._fa9d_ = fp;
                                                _c5f_ data = bw2._fa9d_._f9f_;
                                                if (fp.Changed == true)
                                                {
                                                    bw2._f10_ = data.Clone(data._fa9f_, false, false);
                                                    bw2.Layers = (_c5f_._c61_[])data.Layers.Clone();
                                                    bw2._faa6_ = data._faa6_;
                                                    bw2._fa9f_ = data._fa9f_;
                                                }
                                                else if (fp._ff7_ == true)
                                                { //recalc
                                                    bw2._f10_ = data.Clone(false, false, false);
                                                    bw2.Layers = (_c5f_._c61_[])data.Layers.Clone();
                                                    bw2._faa6_ = data._faa6_;
                                                    bw2._faa9_ = true;
                                                }
                                                else bw2._f10_ = null;

                                                bw2._fa9e_ = data;
                                                DesignationFormat format = data._f1258_(Project);
                                                bw2._fa38_ = format._fa38_;
                                                bw2._fa39_ = format._fa39_;
                                                bw2._faa7_ = format._faa7_;
                                                bw2._faa8_ = format._faa8_;
                                                if (_f9b2_)
                                                    bw2._faa2_ = data._f1274_(data.description);

                                                data._f1280_();
                                                _fd36_.RunWorkerAsync(bw2);
                                                // At most one window goes to _fd36_ per tick. Later
                                                // candidates wait for following ticks.
                                                break;
                                            }
                                            catch
                                            {
                                                // A failure while preparing the job also ends the
                                                // loop, leaving the remaining windows for a later
                                                // tick.
                                                break;
                                            }
                                        }
                //
                // If no calculate process, then compare prj file
                if (_fd37_.IsBusy == false &&
                    _fd36_.IsBusy == false && 
                    _fa99_.IsBusy == false)
                {
                    // Runs only when all three workers are idle. The first calculated window whose
                    // project key is missing from _f9b5_ starts _fa99_ with that key, and the loop
                    // stops. For cached keys _fff_ is called, and a true result also stops the
                    // loop.
                    foreach (FluidDraw fp in _f99f_)
                    {
                        if (fp._ff6_() == true) //has calculated geoms
                        {
                            String fl = fp._f9f_._f125b_(Project);
                            if (!this._f9b5_.ContainsKey(fl))
                            {
                                this._fa99_.RunWorkerAsync(fl);
                                break;
                            }
                            if (_fff_(fp._f9f_, false))
                                break;
                        }
                    }
                }
            }

            catch
            {
            }
        }


        /// <summary>
        /// Вычисление компонентов схемы в фоне
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb3f_(object sender, DoWorkEventArgs e)
        {
            // The worker is used after every pass to poll CancellationPending, and is also handed
            // to each pass.
            BackgroundWorker worker = sender as BackgroundWorker;
            //
            // Перезаполнить массив компонентов
            //
            Object_for_calculations fromWnd = (Object_for_calculations)e.Argument;
            // cancelled decides at the end whether e.Cancel is set. The export stage runs only
            // when it stays false.
            bool cancelled = false;
            //
            // Если компоненты не пустые
            if (fromWnd._f10_ != null)
            {
                // The component count before any pass is stored in _faa1_. The completion handler
                // refuses to merge if the live list no longer has this many components.
                fromWnd._faa1_ = fromWnd._f10_.Count;
                List<_cf4_._cf8_> quaterexRecords = null;
                Dictionary<string, string> dbs = null;
                // The key is derived from the live data object, the same way the timer derives the
                // key it looks up in _f9b5_.
                String PrjKey = fromWnd._fa9e_._f125b_(Project);
                // The table lock is held only long enough to create a lock object per key. Two
                // jobs for the same project then read the records once, while jobs for different
                // projects do not block each other.
                lock (ReadDBLock)
                {
                    if (!ReadDBLock.ContainsKey(PrjKey))
                        ReadDBLock.Add(PrjKey, new Object());
                }
                lock (ReadDBLock[PrjKey])
                {
                    // After waiting on the per-key lock, a second job finds the key already cached
                    // and skips the read.
                    if (!_f9b5_.ContainsKey(PrjKey))
                    {
                        List<_cf4_._cf8_> l_idn =
                            ReadQuaterexDb(PrjKey);
                        if (l_idn != null)
                        {
                            // The cache is checked again under its own lock, because it can be
                            // filled outside the per-key lock. Add is therefore never called for a
                            // key that is already present.
                            lock (_f9b5_)
                            {
                                if (!_f9b5_.ContainsKey(PrjKey))
                                    _f9b5_.Add(PrjKey, l_idn);
                            }
                        }
                    }
                }
                // If the read returned null nothing was cached, so quaterexRecords stays null and the
                // catalogue-dependent stage below is skipped.
                if (_f9b5_.ContainsKey(PrjKey))
                    quaterexRecords = (List<_cf4_._cf8_>)(_f9b5_[PrjKey]);

                // The recalc path, set by the timer for windows flagged with _ff7_, runs only the
                // connection passes: _f12fb_, _f1312_ and _f13b3_. A reported connection change
                // sets _faab_ so the completion handler refreshes the data.
                if (fromWnd._faa9_)
                {
                    fromWnd._f10_ = _c5f_._f12fb_(fromWnd._f10_,
                        fromWnd._fa9e_, Project,
                        quaterexRecords, dbs, worker);
                    cancelled = worker.CancellationPending;
                    if (!cancelled)
                    {
                        bool connectionsChanged;
                        fromWnd._f10_ = _c5f_._f1312_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, out connectionsChanged,
                            dbs, _fa5f_._fa33_, worker);
                        if (connectionsChanged == true)
                            fromWnd._faab_ = true;
                        cancelled = worker.CancellationPending;
                    }
                    if (!cancelled)
                    {
                        fromWnd._f10_ = _c5f_._f13b3_(fromWnd._f10_, worker);
                        cancelled = worker.CancellationPending;
                    }
                }
                else
                {
                    // The loop runs exactly once. Its only purpose is to let each cancellation
                    // check leave the pass sequence with break.
                    for (int loop = 0; loop < 1; loop++)
                    {
                        // Each pass takes the list returned by the previous pass. The order
                        // matters because later passes operate on the earlier results.
                        fromWnd._f10_ = _c5f_._f13f1_(fromWnd._f10_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f13f0_(fromWnd._f10_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f13ef_(fromWnd._f10_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        // layerFlag is read again from _fa9f_ just before _f44d_, which takes it
                        // by ref.
                        bool layerFlag = fromWnd._fa9f_;
                        // changed is passed by ref to _f1373_, _f1374_ and _f1391_, so whatever
                        // value one leaves in it is seen by the next. The out parameters of
                        // _f11ce_ and the later passes overwrite it.
                        bool changed = false;
                        bool combinationChanged = false;
                        //
                        // Если хоть один элемент изменил свое состояние
                        // надо пересчитать схему и перерисовать
                        bool dbChanged;
                        // The catalogue stage is skipped when no records were loaded; dbs is never
                        // assigned in this method, so only quaterexRecords decides this.
                        if (quaterexRecords != null || dbs != null)
                        {
                            // The catalogue pass also gets PrjKey. Its dbChanged result marks the
                            // data for a refresh through _faab_.
                            fromWnd._f10_ = _c5f_._f12fa_(fromWnd._f10_,
                                    fromWnd._fa9e_, Project, PrjKey, quaterexRecords, dbs, out dbChanged, worker);
                            if (worker.CancellationPending == true)
                            {
                                cancelled = true;
                                break;
                            }
                            if (dbChanged == true)
                                fromWnd._faab_ = true;
                        }
                        fromWnd._f10_ = _c5f_._f1373_(fromWnd._f10_,
                            fromWnd._fa9e_, fromWnd._fa39_, Project, 
                            ref changed, dbs, worker);
                        // _f53_ collects the change reports from several passes. It is only ever
                        // set to true here, never reset.
                        if (changed == true)
                            fromWnd._f53_ = true;
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f1374_(fromWnd._f10_,
                            fromWnd._fa9e_, fromWnd._fa39_, Project, ref changed, dbs, worker);
                        if (changed == true)
                            fromWnd._f53_ = true;
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        // The value that _f1391_ leaves in changed is not examined, because the
                        // next pass overwrites it through its out parameter.
                        fromWnd._f10_ = _c5f_._f1391_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, ref changed,
                            _fa5f_._fa28_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f11ce_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, out changed, worker);
                        if (changed == true)
                            fromWnd._f53_ = true;
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }

                        layerFlag = fromWnd._fa9f_;
                        bool stateChanged;
                        // _f44d_ reports three kinds of change and may update layerFlag through
                        // ref. In this method only changed and combinationChanged are acted on.
                        fromWnd._f10_ = _c5f_._f44d_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, _f4fd_,
                            out changed, out combinationChanged, out stateChanged, ref layerFlag, worker);
                        if (changed == true)
                            fromWnd._f53_ = true;
                        // A combination change is passed on through _faaa_, and the completion
                        // handler then sets _f1281_ on the data.
                        if (combinationChanged == true)
                            fromWnd._faaa_ = true;
                        // A state change from _f44d_ sets both _f53_ and _faab_, so the completion
                        // handler also calls _f127f_ and may refresh the project window.
                        if (changed == true)
                            fromWnd._faab_ = true;

                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }

                        fromWnd._f10_ = _c5f_._f134d_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, worker, out changed);
                        if (changed == true)
                            fromWnd._f53_ = true;
                        if (combinationChanged == true)
                            fromWnd._faaa_ = true;
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }

                        //
                        // Разные соединения
                        fromWnd._f10_ = _c5f_._f12fb_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, 
                            quaterexRecords, dbs, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        // The same connection passes as the recalc path run again after the state
                        // passes, so connections reflect the newly computed states.
                        fromWnd._f10_ = _c5f_._f1312_(fromWnd._f10_,
                            fromWnd._fa9e_, Project, out changed,
                            dbs, _fa5f_._fa33_, worker);
                        if (changed == true)
                            fromWnd._faab_ = true;
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f13b3_(fromWnd._f10_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        fromWnd._f10_ = _c5f_._f13fb_(fromWnd._f10_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                        // _f12c7_ runs only when _fa5f_._f9d9_ is false. Its result is not
                        // assigned, so it works on the list passed to it.
                        if (this._fa5f_._f9d9_ == false)
                        {
                            _c5f_._f12c7_(fromWnd._f10_);
                            if (worker.CancellationPending == true)
                            {
                                cancelled = true;
                                break;
                            }
                        }
                        //
                        // Только при вычислении всех слоев перебираем
                        fromWnd._faa5_ = _c5f_._f13f4_(fromWnd._f10_,
                            fromWnd._fa9e_, Project,
                            fromWnd.Layers, fromWnd._faa6_, worker);
                        if (worker.CancellationPending == true)
                        {
                            cancelled = true;
                            break;
                        }
                    }
                }
            }

            // Cancellation skips the export entirely. e.Result is still set below, but the
            // completion handler reads it only for runs that were not cancelled.
            if (cancelled)
                e.Cancel = true;
            else if (fromWnd._faa2_ != null && fromWnd._faa2_._f1271_ != null && fromWnd._faa2_._f290_ >= 0)
            {
                // The export runs only when the job has a _faa2_ entry with _f1271_ set and a
                // non-negative _f290_. This can happen even when _f10_ was null and every pass was
                // skipped.
                _cf4_ fileWriter = new _cf4_(null);
                fileWriter._f1e47_ = _f8ec_;
                fileWriter._f1e48_ = _f8ed_;

                // A separate circuit is built from the entry's _f1271_ without an owner. The live
                // data is not written here.
                _c5f_ circuit = new _c5f_((_cba_)null, fromWnd._faa2_._f1271_);
                circuit.description = fromWnd._faa2_._f1272_;
                circuit._f1190_ = fromWnd._faa2_._fb3c_;

                if (worker.CancellationPending == true)
                    e.Cancel = true;
                else
                {
                    // Path.GetTempFileName creates an empty file with a unique name. Storing it in
                    // _faa3_ lets the completion handler either pass the file to _f1275_ or delete
                    // it.
                    fromWnd._faa3_ = circuit.file_name = Path.GetTempFileName(); // Temp file
                    fileWriter._f1f50_(circuit.file_name, circuit, (String) null, false, true/* compress*/, true/*remove component voltage*/, worker);
                    // A cancellation during the write deletes the temp file. Errors while deleting
                    // are ignored so that the cancel is still reported.
                    if (worker.CancellationPending == true)
                    {
                        try
                        {
                            if (circuit.file_name != null && File.Exists(circuit.file_name))
                                File.Delete(circuit.file_name);
                        }
                        catch
                        {
                        }
                        e.Cancel = true;
                    }
                    else if (fromWnd._faa2_._f1273_ != null)
                    {
                        // A prototype project built from _f1273_ is written to a second temp file
                        // only when the entry has one. Otherwise _faa4_ stays unset.
                        _ce9_ prototype = new _ce9_(fromWnd._faa2_._f1273_);
                        prototype._fc3c_ = true; // Project - Prototype

                        if (worker.CancellationPending == true)
                        {
                            try
                            {
                                if (circuit.file_name != null && File.Exists(circuit.file_name))
                                    File.Delete(circuit.file_name);
                            }
                            catch
                            {
                            }

                            e.Cancel = true;
                        }
                        else
                        {
                            fromWnd._faa4_ = prototype.file_name = Path.GetTempFileName(); // Temp file
                            fileWriter._f1f5b_(prototype.file_name, prototype, true, null);
                            // Cancelling after the prototype write removes both temp files before
                            // reporting the cancel.
                            if (worker.CancellationPending == true)
                            {
                                try
                                {
                                    if (circuit.file_name != null && File.Exists(circuit.file_name))
                                        File.Delete(circuit.file_name);
                                    if (prototype.file_name != null && File.Exists(prototype.file_name))
                                        File.Delete(prototype.file_name);
                                }
                                catch
                                {
                                }
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }

            // The job object is always returned, including its live references. The completion
            // handler uses them and then clears them.
            e.Result = fromWnd;
        }

        /// <summary>
        /// End of background task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb41_(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // For cancelled runs nothing is done, not even clearing bw1 or bw2. Reading
                // e.Result on a cancelled run would throw InvalidOperationException.
                if (e.Cancelled == false)
                {
                    // If DoWork threw, reading e.Result throws, and the outer catch clears both
                    // bw1 and bw2.
                    Object_for_calculations result = (Object_for_calculations)e.Result;
                    FluidDraw wnd = result._fa9d_;
                    _c5f_ obj = result._fa9e_;
                    // Results are applied only when the worker raised no error and the source
                    // window is still listed in _f99f_. A job without a window also qualifies.
                    if (e.Error == null && (wnd == null || this._f99f_.Contains(wnd)))
                        try
                        {
                            _c5f_._c60_<FTComponent> wndcomp = result._f10_;
                            _c5f_._s10_ newdes = result._faa5_;
                            // The result is discarded if the window lost its calculated state or
                            // was edited after the snapshot, because the computed list would then
                            // describe stale data.
                            if (wnd == null || (wnd._ff6_() == true && wnd.Changed == false))
                            {
                                //
                                // если что-то изменилось
                                if (wndcomp != null)
                                {
                                    //
                                    // Установить состояния
                                    lock (obj)
                                    {
                                        // The swap happens while holding the lock on the live data
                                        // object, so code that locks obj never sees a half-updated
                                        // list.
                                        _c5f_._c60_<FTComponent> oldcomp = obj._f336_;

                                        // If components were added or removed during the
                                        // calculation, for example 10 at snapshot time and 11 now,
                                        // the result cannot be matched. The method logs and
                                        // returns, and bw1, bw2 and the result fields stay as they
                                        // are.
                                        if (oldcomp.Count != result._faa1_)
                                        {
                                            _cd5_.Error("OldComponents.Count != NewComponents.Count");
                                            return;
                                        }

                                        try
                                        {
                                            // States are keyed by component ID from the live list.
                                            // States changed by the user during the calculation
                                            // then override the computed ones. A duplicate ID
                                            // makes Hashtable.Add throw, which the empty catch
                                            // swallows, leaving the remaining states uncopied.
                                            Hashtable states = new Hashtable(oldcomp.Count);
                                            foreach (FTComponent c1 in oldcomp)
                                            {
                                                states.Add(c1.ID, c1._f1539_.state);
                                            }

                                            foreach (FTComponent c2 in wndcomp)
                                            {
                                                // A computed component without a live counterpart is
                                                // logged unless its _f17c9_()._f17c6_ is true.
                                                if (states.ContainsKey(c2.ID))
                                                {
                                                    if (c2._f1539_.state != (FTComponent._c8e_.State)states[c2.ID])
                                                        c2._f1539_.state = (FTComponent._c8e_.State)states[c2.ID];
                                                }
                                                else if (c2._f17c9_()._f17c6_ == false)
                                                    _cd5_.Error("_fb42_");
                                            }
                                        }
                                        catch 
                                        {
                                        }

                                        obj._f336_ = wndcomp;
                                        if (result._faaa_ == true)
                                            obj._f1281_ = true;
                                        // The _f124d_ timestamp is set only for full runs.
                                        // Recalc-only results leave it unchanged.
                                        if (result._faa9_ == false)
                                            obj._f124d_ = DateTime.UtcNow.Ticks;
                                        _fbc3_(true);
                                        // The description layout is replaced only when the result
                                        // marks it with _f11eb_ and has lines. A changed line
                                        // count first calls _f127f_ on the data.
                                        if (newdes._f11eb_ == true &&
                                            newdes.lines != null)
                                        {
                                            if (obj._f1242_.lines != null && obj._f1242_.lines.Length != newdes.lines.Length)
                                                obj._f127f_();
                                            obj._f1242_ = newdes;
                                        }
                                    }

                                    // _faab_ from any pass triggers _f127f_ and, when _faa0_ is
                                    // set, _fa9f_. The project window is refreshed only if the
                                    // project contains this data.
                                    if (result._faab_ == true)
                                    {
                                        obj._f127f_();
                                        if (result._faa0_ == true)
                                            obj._fa9f_ = true;
                                        if(prj_wnd != null &&
                                            Project != null && Project._f1bf4_ != null &&
                                            Project._f1bf4_._f1202_(obj))
                                            // Обновить схемы
                                            prj_wnd._fb83_(Project);
                                    }
                                }
                                // The temp files from the export stage are handed to the data
                                // object together with the entry's _f290_ and _fb3c_. _faa4_ may
                                // still be null here.
                                if (result._faa3_ != null)
                                    obj._f1275_(result._faa2_._f290_,
                                        result._faa3_, result._faa4_, result._faa2_._fb3c_);
                                //
                                // Сохранить начальные размеры схемы.
                                _fa92_(obj);
                                //
                                // Обновить окна схемы
                                _ffe_(obj, false);
                                // For a window-bound job, a true return from _fee_ also runs
                                // _fb16_ and _fb9f_. _f231_ then gets the current cursor position
                                // in draw-panel coordinates.
                                if (wnd != null)
                                {
                                    if (wnd._fee_() == true)
                                    {
                                        _fb16_();
                                        _fb9f_();
                                    }
                                    wnd._f231_(wnd.DrawPanel.PointToClient(Cursor.Position));
                                }
                            }
                            else
                            {
                                // A discarded result still owns its temp files, so they are
                                // deleted here.
                                if (result._faa3_ != null && File.Exists(result._faa3_))
                                    File.Delete(result._faa3_);
                                if (result._faa4_ != null && File.Exists(result._faa4_))
                                    File.Delete(result._faa4_);
                            }
                        }
                        catch
                        {
                        }
                    // Only the job holder whose live data is this result's data, compared by
                    // reference, is cleared. The other worker's pending job stays intact.
                    if (bw1._fa9e_ != null && (object)bw1._fa9e_ == (object)result._fa9e_)
                        bw1.Clear();
                    if (bw2._fa9e_ != null && (object)bw2._fa9e_ == (object)result._fa9e_)
                        bw2.Clear();

                    // Dropping these references keeps the finished job from holding the window,
                    // the data and the component list.
                    result._fa9d_ = null;
                    result._fa9e_ = null;
                    result._f10_ = null;
                }
            }
            catch
            {
                // Any exception in the outer block clears both job holders, so the timer can start
                // fresh jobs.
                bw1.Clear();
                bw2.Clear();
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="level"></param>
        private void UndoTo(int level)
        {
            this.UndoRedoTo(level, UndoRedoAction.Undo);
        }

        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="level"></param>
        private void RedoTo(int level)
        {
            this.UndoRedoTo(level, UndoRedoAction.Redo);
        }

        /// <summary>
        /// Undo and Redo action
        /// </summary>
        /// <param name="level"></param>
        /// <param name="action"></param>
        private void UndoRedoTo(int level, UndoRedoAction action)
        {
            // Without a current window nothing is undone, but _fa81_ and the project check at the
            // end still run.
            if (_fa75_ != null)
            {
                // _f2d0_ is called on the window before its data is touched.
                _fa75_._f2d0_();
                _c5f_ data = _fa75_._f9f_;
                // Undo needs level >= 0 and redo needs level < _f126f_. Example: with _f126e_ at
                // 3, the undo button asks for level 2, and the redo button asks for level 3, which
                // works only if _f126f_ is above 3.
                if ((action == UndoRedoAction.Undo && level >= 0) ||
                        (action == UndoRedoAction.Redo && level < data._f126f_))
                {
                    // _f127c_ opens and _f127e_ closes the block in which the data is rewound.
                    // Both run only when the level passed the check.
                    data._f127c_();
                    _ce9_ prevPrj = null;
                    _ce6_ prjCircCurrNode = null;
                    // The current circuits node of the project is cloned into prevPrj. The undo or
                    // redo call may replace it by ref, and the result is then written back into
                    // the project.
                    if (Project != null && Project._f1bf4_ != null)
                        prjCircCurrNode = Project._f1bf4_._f1bef_();
                    if (prjCircCurrNode != null)
                        prevPrj = new _ce9_(prjCircCurrNode.Clone(false));
                    // prjFolder is null without a project.
                    string prjFolder = (Project == null) ? 
                        null : Path.GetDirectoryName(Project.file_name);
                    // Component states are captured before rewinding and reapplied by _f1287_
                    // afterwards.
                    Hashtable states = data._f128f_();
                    // Undo passes the level unchanged, while redo passes level + 1. A redo from
                    // position 3 therefore hands 4 to _fb45_.
                    if (action == UndoRedoAction.Undo)
                        data._fb44_(level, prjFolder, ref prevPrj);
                    else
                        data._fb45_(level + 1, prjFolder, ref prevPrj);
                    data._f1287_(Project, states, false);
                    if (prevPrj != null)
                    {
                        try
                        {
                            if (prjCircCurrNode != null)
                            {
                                Project._f1bf4_._f1bf0_(prevPrj._f1bf4_.Circuits);
                                prj_wnd._fb83_(Project);
                            }
                            // Regardless of the project branch, _f4fa_ is refreshed whenever
                            // _f435_ returns a project. Failures in this block are ignored.
                            _ce9_ circPrj = _f4fa_._f435_();
                            if (circPrj != null)
                                _f4fa_.Refresh();
                        }
                        catch
                        {
                        }
                    }
                    data._f127e_();
                    _ffe_(data, false);
                }
            }
            // Project and _fa75_ are dereferenced after this point without a null check. The menu
            // handlers that call UndoTo and RedoTo swallow any exception raised.
            _fa81_();
            if (Project._f1bf4_ != null &&
                 Project._f1bf4_._f1202_(_fa75_._f9f_))
                Project._f1bf4_._f127f_();
        }

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _f5ae_(object sender, EventArgs e)
        {
            // Steps back one level from _f126e_. At position 0 this asks for level -1, and the
            // range check in UndoRedoTo rejects it.
            try
            {
                if (_fa75_ != null)
                    UndoTo(_fa75_._f9f_._f126e_ - 1);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _f5af_(object sender, EventArgs e)
        {
            // Asks for the current position _f126e_, and UndoRedoTo moves to that level plus one.
            try
            {
                if (_fa75_ != null)
                    RedoTo(_fa75_._f9f_._f126e_);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Undo subitem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb49_(object sender, EventArgs e)
        {
            // Each undo submenu item carries its target level in its Name. "2" undoes to level 2,
            // and a non-numeric name throws, which is ignored.
            try
            {
                string ind = ((ToolStripItem)sender).Name;
                int nLvl = int.Parse(ind);
                UndoTo(nLvl);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Redo subitem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb4a_(object sender, EventArgs e)
        {
            // Same scheme as the undo submenu: the item Name is parsed as the redo level and
            // handed to RedoTo.
            try
            {
                string ind = ((ToolStripItem)sender).Name;
                int nLvl = int.Parse(ind);
                RedoTo(nLvl);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Export form keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb4b_(object sender, KeyPressEventArgs e)
        {
            // Keypresses are forwarded to the current window with the original sender, so
            // shortcuts work while this control has focus.
            if (_fa75_ != null)
            {
                try
                {
                    _fa75_._f2c8_(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Treeview keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb4c_(object sender, KeyPressEventArgs e)
        {
            // Same forwarding as the export form, with failures in the window's handler ignored.
            if (_fa75_ != null)
            {
                try
                {
                    _fa75_._f2c8_(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Property bar keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _f4ba_(object sender, KeyPressEventArgs e)
        {
            // Same forwarding for the property bar.
            if (_fa75_ != null)
            {
                try
                {
                    _fa75_._f2c8_(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Панели схемы расширяются
        /// </summary>
        /// <param name="width"></param>
        /// <param name="panel"></param>
        private void _fb4e_(int width, Panel panel)
        {
            // pstWid is the width last stored for the panel. For a panel that is neither _f4eb_
            // nor _fd68_ it stays 0, and both animations finish at once.
            int pstWid = 0;
            if (panel == this._f4eb_)
                pstWid = _fac0_;
            if (panel == this._fd68_)
                pstWid = _fac1_;

            // The animation clock is the millisecond position within the current UTC day, and
            // elapsed time is measured from this start value.
            DateTime startTime = DateTime.UtcNow;
            TimeSpan startOfDay = startTime.TimeOfDay;
            double startMs = startOfDay.TotalMilliseconds;

            // _fb4d_ stays true for the whole animation and is reset at the end.
            this._fb4d_ = true;

            // A width below 1 means collapse. Any other value expands the panel and sets it to
            // exactly that width.
            if (width < 1)
            {
                // An already collapsed panel is hidden and keeps its stored width (Mono reports 1 px).
                if (panel.Visible && panel.Width > 0)
                {
                    // The panel's current width is stored for the next expand. pstWid was read
                    // before this, so the shrink starts from the previously stored width.
                    if (panel == this._f4eb_)
                        _fac0_ = panel.Width;
                    if (panel == this._fd68_)
                        _fac1_ = panel.Width;

                    // Busy loop: the width falls linearly to 0 over 200 ms. With pstWid 300, after
                    // 100 ms it is 300 - 100*300/200 = 150. Update repaints synchronously, because
                    // the loop never returns to the message queue.
                    while (panel.Width > 0)
                    {
                        double fullWidth = pstWid;
                        DateTime now = DateTime.UtcNow;
                        TimeSpan nowOfDay = now.TimeOfDay;
                        int newWidth = (int)((fullWidth - ((nowOfDay.TotalMilliseconds - startMs) * pstWid) / 200));

                        if (newWidth < 0)
                            newWidth = 0;

                        panel.Width = newWidth;
                        panel.Update();
                        this.Update();
                    }
                }
                // The panel ends hidden at width 0, and its paired control, _fd42_ or _fd69_, is
                // hidden with it.
                panel.Width = 0;
                panel.Visible = false;
                if (panel == this._f4eb_)
                    this._fd42_.Hide();
                if (panel == this._fd68_)
                    this._fd69_.Hide();
            }
            else
            {
                // A docked tool window shown at a width below 2 sends Mono's layout into endless
                // recursion (the form keeps correcting its bounds), so the panel opens from 2.
                if (panel.Width < 2) panel.Width = 2;
                panel.Visible = true;
                // The width grows linearly from 0 to pstWid over 200 ms, capped at pstWid. With
                // pstWid 300, after 50 ms it is 50*300/200 = 75.
                while (panel.Width < pstWid)
                {
                    DateTime now = DateTime.UtcNow;
                    TimeSpan nowOfDay = now.TimeOfDay;
                    int newWidth = (int)(((nowOfDay.TotalMilliseconds - startMs) * pstWid) / 200);
                    if (newWidth > pstWid)
                        newWidth = pstWid;

                    panel.Width = newWidth;

                    panel.Update();
                    this.Update();
                }
                //
                // Write Message
                if (panel == this._f4eb_)
                {
                    // After animating to the old stored width, the panel jumps to the requested
                    // width, which becomes the new stored width for _f4eb_.
                    panel.Width = _fac0_ = width;
                    
                    this._fd42_.Show();
                }
                //
                // Draw Picture
                if (panel == this._fd68_)
                {
                    // The same final step for _fd68_: requested width applied and stored in
                    // _fac1_, then its paired control shown.
                    panel.Width = _fac1_  = width;

                    this._fd69_.Show();
                }
            }

            this._fb4d_ = false;
        }


        /// <summary>
        /// Uniq filename
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="folder"></param>
        /// <param name="reserved"></param>
        /// <returns></returns>
        public string GetUniqueFileName(String prefix, string folder, List<string> reserved)
        {
            // Tries prefix + i + ".circ" for i = 1, 2 and so on, with no upper bound. Example: if
            // noname1.circ exists on disk, noname2.circ is tested next. A name is accepted only
            // when it is not on disk, _fa79_ returns null for it, the project does not contain it
            // and it is not in reserved. Project and reserved must be non-null.
            for (int i = 1; ; i++)
            {
                String name = Path.Combine(folder, prefix + i.ToString() + ".circ");
                // Circuit file name
                if (File.Exists(name) == false)
                    // Project file name
                    if (_fa79_(name) == null)
                        if(Project._f1bf4_ == null || 
                            !Project._f1bf4_._f1202_(name))
                            if(!reserved.Contains(name))
                                return name;
            }
        }

        /// <summary>
        /// Uniq filename
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        public string _fb50_(String prefix, string folder)
        {
            // Delegates with an empty reserved list, so only the disk, open-window and project
            // checks apply.
            return GetUniqueFileName(prefix, folder, new List<string>());
        }


        /// <summary>
        /// Расположить окна друг над другом
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb52_(object sender, EventArgs e)
        {
            // Uses the built-in MDI layout, like the two handlers below. It rearranges only the
            // child windows.
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Расположить окна рядом
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb53_(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Расположить окна каскадом
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb54_(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Create new child window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb55_(object sender, EventArgs e)
        {
            // Defaults to No, so without a project the question is skipped and a standalone file
            // is created.
            DialogResult ret = DialogResult.No;
            if(Project != null && Project._f1bf4_ != null)
                ret = MessageBox.Show(_c81_._f14bb_("~QuestionAddNewFileToProject"),
                   _f8ec_, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel aborts, Yes hands the event to _fbba_ instead, and No falls through to create
            // a file outside the project.
            if (ret == DialogResult.Cancel)
                return;
            if (ret == DialogResult.Yes)
            {
                this._fbba_(sender, e);
                return;
            }
            _fb56_(null);
        }

        /// <summary>
        /// Содать новый файл
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public _c5f_ _fb56_(_ce6_ node)
        {
            try
            {
                FluidDraw child = null;
                // The new window gets a new data object built from _f4fd_. It joins _f99f_ and is
                // set to zoom 1.0 before it is shown.
                _c5f_ cls = new _c5f_(_f4fd_);
                child = new FluidDraw(this, cls);
                _f99f_.Add(child);
                child.Zoom(1.0, false);
                if (child._f9f_ != null)
                {
                    // The default folder for the unique name is the process's current directory.
                    // The project folder is used only when a node is given and a project is
                    // loaded, and errors while reading it are ignored.
                    string prj_path = Directory.GetCurrentDirectory();
                    try
                    {
                        if(node != null && Project != null)
                            prj_path = Path.GetDirectoryName(Project.file_name);
                    }
                    catch
                    {
                    }

                    // The window gets the first free name in that folder, for example
                    // "noname1.circ", and its description becomes "noname1".
                    child._f9f_.file_name = _fb50_("noname", prj_path);
                    // A node means the file is created for the project, and that is recorded in
                    // _f14f8_.
                    if(node != null)
                        child._f9f_._f1247_._f14f8_ = true;
                    child._fee_();
                    // As when opening a level window, the current window is restored before the
                    // new one is maximized.
                    if (_fa75_ != null)
                        _fa75_.WindowState = FormWindowState.Normal;
                    child.Show();
                    child.WindowState = FormWindowState.Maximized;
                    child._f9f_.description = Path.GetFileNameWithoutExtension(child._f9f_.file_name);
                    _fb16_();

                    return child._f9f_; // return created file.
                }

                child._fee_();
                if (_fa75_ != null)
                    _fa75_.WindowState = FormWindowState.Normal;

                child.Show();
                child.WindowState = FormWindowState.Maximized;
                child._f9f_.description = Path.GetFileNameWithoutExtension(child._f9f_.file_name);
                _fb16_();
                return null;
            }
            catch (Exception ex1)
            {
                // Any failure while creating the window is shown as a message box, and null is
                // returned.
                MessageBox.Show(ex1.Message);
            }

            return null;
        }


        /// <summary>
        /// Изменение ширины панели мышью
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb58_(object sender, MouseEventArgs e)
        {
            // Resizing happens only between the mouse-down that sets _fa5_ and the mouse-up that
            // clears it.
            if (_fa5_ == true)
            {
                if (sender == this._fd42_)
                {
                    // The left panel's width becomes the cursor's X inside the panel, at least 1.
                    // A cursor at panel X 250 gives width 250.
                    Point msg_wnd = _fd42_.PointToScreen(e.Location);
                    msg_wnd = this._f4eb_.PointToClient(msg_wnd);
                    this._f4eb_.Width = Math.Max(1, msg_wnd.X);
                    return;
                }
                if (sender == this._fd69_)
                {
                    // The right panel is sized from the cursor to its right edge. A panel at X 800
                    // with width 200 and the cursor at 850 gets 800 + 200 - 850 = 150, at least 1.
                    Point pic_wnd = _fd69_.PointToScreen(e.Location);
                    pic_wnd = this.PointToClient(pic_wnd);
                    this._fd68_.Width = Math.Max(1, 
                        this._fd68_.Location.X + this._fd68_.Width - pic_wnd.X);
                    return;
                }
            }
        }

        /// <summary>
        /// Удержание мыши на границе панели
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb59_(object sender, MouseEventArgs e)
        {
            // Mouse-down starts dragging for the mouse-move resize handler.
            _fa5_ = true;
        }

        /// <summary>
        /// Mouse Up event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fb5a_(object sender, MouseEventArgs e)
        {
            // Mouse-up ends dragging, so later moves no longer resize.
            _fa5_ = false;
        }
    }
}
