/*
 * Event handlers on the main form for editing the active view, switching the scale and rotate
 * modes, printing, page setup, refreshing circuits, toggling docked panels and editing circuit
 * properties. Most editing handlers share one bracket: they do nothing when the active view _fa75_
 * is null, call _fa75_._f2d0_ and then _f12c6_ on its circuit, try the operation, call _f12eb_ on
 * the circuit when it returns false or throws, and call _fa81_ unless an exception was caught.
 * Printing runs in this order: _fbeb_ refreshes circuits through _fbed_, _fbfc_ fills the queue
 * _fbe6_ and resets the tile offsets, and _fbf3_ then prints one page per call. _fbf3_ moves
 * across each circuit's area through _fbe3_, _fbe4_ and _fbe5_, and it drops a circuit from the
 * queue once all of that circuit has been printed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using GalriVia;
using GalriVia.Controls;

namespace EvviVan
{
    public partial class _c2d_ : Form
    {
        #region Project operations

        /// <summary>
        /// Runs _f2e1_ with all three flags false inside the shared bracket. A false result runs
        /// _f12eb_, and _fa81_ is still called afterwards.
        /// </summary>
        public void _fbcd_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(!_fa75_._f2e1_(false, false, false))
                        _fa75_._f9f_._f12eb_();
                    _fa81_();
                }
                catch{
                    // When an exception is caught, only _f12eb_ runs, so _fa81_ is skipped for
                    // this call.
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        /// <summary>
        /// Same bracket as _fbcd_, around _f2e2_(false).
        /// </summary>
        public void _fbce_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(!_fa75_._f2e2_(false))
                        _fa75_._f9f_._f12eb_();
                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        /// <summary>
        /// Same as _fbcd_ except that the second flag passed to _f2e1_ is true.
        /// </summary>
        public void _fbcf_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(!_fa75_._f2e1_(false, true, false))
                        _fa75_._f9f_._f12eb_();
                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        /// <summary>
        /// Makes sure the objects from _f1438_ include one component named "Reference" and one
        /// named "Target", and creates each missing one below the objects. It then runs _f2e1_ with
        /// its second and third flags true and gives the single resulting selected object a label
        /// taken from those components.
        /// </summary>
        public void _fbd0_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    //add input-output ports
                    GalriVia._c5f_._c60_<FTComponent> objects = _fa75_._f9f_._f1438_();
                    // When _f1438_ returns null or an empty list, the else branch runs _f12eb_,
                    // and _fa81_ is not called.
                    if(objects != null && objects.Count > 0){
                        GalriVia._c5f_._c60_<FTComponent> sel_objects = _fa75_._f9f_._f143e_();
                        // When the only selected object has _f17c3_ or _f17c2_ set, _f2e2_(false)
                        // runs first and the object list is read again, so the search below sees
                        // the objects as they are after that call.
                        if(sel_objects.Count == 1 && (sel_objects[0]._f17c3_ || sel_objects[0]._f17c2_)){
                            _fa75_._f2e2_(false);
                            objects = _fa75_._f9f_._f1438_();
                        }

                        FTComponent top_input_port = null;
                        FTComponent bottom_input_port = null;
                        bool bottom_output_port = false;
                        // Only components whose _f172f_ has _f1600_ set and a non-empty _f15f6_
                        // array take part. Only element 0 of that array is checked, and a later
                        // match replaces an earlier one until both ports have been found.
                        foreach(FTComponent f in objects){
                            if(f._f1539_._f172f_ != null && f._f1539_._f172f_._f1600_ && f._f1539_._f172f_._f15f6_ != null && f._f1539_._f172f_._f15f6_.Length > 0){
                                // A name prefixed with the component's designation is shortened in
                                // place. For designation "X1", "X1.Reference" becomes "Reference",
                                // so it matches the test on the next line and is stored shortened.
                                if(f._f1539_._f172f_._f15f6_[0] == f.designation + ".Reference")
                                    f._f1539_._f172f_._f15f6_[0] = "Reference";
                                if(f._f1539_._f172f_._f15f6_[0] == "Reference")
                                    top_input_port = f;
                                if(f._f1539_._f172f_._f15f6_[0] == f.designation + ".Target")
                                    f._f1539_._f172f_._f15f6_[0] = "Target";
                                if(f._f1539_._f172f_._f15f6_[0] == "Target")
                                    bottom_input_port = f;
                                // A name ending in _f1acb_ or _f1acd_ also counts as the bottom
                                // port and sets bottom_output_port. That flag later stops the
                                // label from being copied onto the result.
                                if(f._f1539_._f172f_._f15f6_[0].EndsWith(GalriVia._cd0_._f1acb_)){
                                    bottom_input_port = f;
                                    bottom_output_port = true;
                                }
                                if(f._f1539_._f172f_._f15f6_[0].EndsWith(GalriVia._cd0_._f1acd_)){
                                    bottom_input_port = f;
                                    bottom_output_port = true;
                                }
                            }
                            // The search stops once both ports are set, so components after that
                            // point are not examined or renamed.
                            if(top_input_port != null && bottom_input_port != null)
                                break;
                        }

                        // The new port is as wide as the rectangle from _f1290_ and 20 high. Its x
                        // works out to the rectangle's X, because X + W/2 - W/2 = X, and its y is
                        // 8 below the rectangle's bottom. For example, X=10, Y=20, W=100, H=50
                        // gives origin (10, 78).
                        if(top_input_port == null){
                            _s18_ top_inputs_rect = GalriVia._c5f_._f1290_(objects);

                            top_input_port = new FTComponent(_c8a_._f1577_.Text);
                            top_input_port._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            top_input_port._f1539_._f172f_._f15f6_ = new string[]{"Reference"};
                            top_input_port._f1539_._f172f_._f1600_ = true;
                            top_input_port._f1521_("Reference", "?", "");
                            top_input_port._f1539_._f172f_._f15ef_ = false;
                            top_input_port._f1539_._f172f_._f15fc_ = FTComponent._c8e_._f15b8_.Center;
                            top_input_port._f1539_._f172f_._f15fd_ = FTComponent._c8e_._f15b9_.Top;
                            top_input_port._f1539_._f172f_.height = 7;
                            top_input_port._f1539_.extent.Width = top_inputs_rect.Width;
                            top_input_port._f1539_.extent.Height = 20;
                            top_input_port._f1539_.origin = new PointD(top_inputs_rect.X + top_inputs_rect.Width / 2 - top_input_port._f1539_.extent.Width / 2, top_inputs_rect.Y + top_inputs_rect.Height + 8);
                            top_input_port._f1539_.state = FTComponent._c8e_.State.Selected;
                            // The port is added both to the circuit's _f336_ and to objects. As a
                            // result, the rectangle for a missing Target port is computed over
                            // this new component as well.
                            _fa75_._f9f_._f336_.Add(top_input_port);
                            objects.Add(top_input_port);
                        }

                        if(bottom_input_port == null){
                            // This rectangle is taken after any new Reference port was added to
                            // objects, so the Target port is placed 8 below that rectangle's
                            // bottom.
                            _s18_ bottom_inputs_rect = GalriVia._c5f_._f1290_(objects);

                            bottom_input_port = new FTComponent(_c8a_._f1577_.Text);
                            bottom_input_port._f1539_._f172f_ = new FTComponent._c8e_._c8f_();
                            bottom_input_port._f1539_._f172f_._f15f6_ = new string[]{"Target"};
                            bottom_input_port._f1539_._f172f_._f1600_ = true;
                            bottom_input_port._f1521_("Target", "?", "");
                            bottom_input_port._f1539_._f172f_._f15ef_ = false;
                            bottom_input_port._f1539_._f172f_._f15fc_ = FTComponent._c8e_._f15b8_.Center;
                            bottom_input_port._f1539_._f172f_._f15fd_ = FTComponent._c8e_._f15b9_.Top;
                            bottom_input_port._f1539_._f172f_.height = 7;
                            // Apart from the "Target" name, the only setting that differs from the
                            // Reference port is the DarkGray color.
                            bottom_input_port._f1539_._f172f_.color = Color.DarkGray;
                            bottom_input_port._f1539_.extent.Width = bottom_inputs_rect.Width;
                            bottom_input_port._f1539_.extent.Height = 20;
                            bottom_input_port._f1539_.origin = new PointD(bottom_inputs_rect.X + bottom_inputs_rect.Width / 2 - bottom_input_port._f1539_.extent.Width / 2, bottom_inputs_rect.Y + bottom_inputs_rect.Height + 8);
                            bottom_input_port._f1539_.state = FTComponent._c8e_.State.Selected;
                            _fa75_._f9f_._f336_.Add(bottom_input_port);
                            objects.Add(bottom_input_port);
                        }

                        // Unlike _fbcf_, this call passes true as the third flag. A false result
                        // runs _f12eb_, and no label is set.
                        if(!_fa75_._f2e1_(false, true, true))
                            _fa75_._f9f_._f12eb_();
                        else{
                            sel_objects = _fa75_._f9f_._f143e_();
                            // Success needs exactly one selected object with _f17c4_ set.
                            // Otherwise the error "_f2a1_" is reported through _cd5_, and _f12eb_
                            // is not called.
                            if(sel_objects != null && sel_objects.Count == 1 && sel_objects[0]._f17c4_){
                                sel_objects[0]._f1584_ = true;
                                // The Reference port's "Label" is preferred, and the Target port's
                                // is the fallback. Both ports are non-null here, because any
                                // missing one was created above.
                                string defval = top_input_port._f12ef_("Label");
                                if(defval == null)
                                    defval = bottom_input_port._f12ef_("Label");
                                if(defval != null && !bottom_output_port)
                                    sel_objects[0]._f1583_ = defval;
                                _fa75_._f2d4_(false);
                            }
                            else
                                _cd5_.Error("_f2a1_");
                        }

                        _fa81_();
                    }
                    else
                        _fa75_._f9f_._f12eb_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
	    }

        /// <summary>
        /// Rotates by 90 in the same way as the private _f2e6_ helper. On success, _f12e9_ records
        /// "~ActionRotateObjects" instead of _f12eb_ running, and then _f127f_ and _ffe_(false)
        /// follow.
        /// </summary>
        private void _fbd1_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(_fa75_._f2e6_(90)){
                        _fa75_._f9f_._f12e9_("~ActionRotateObjects", true);
                        _fa75_._f9f_._f127f_();
                        _fa75_._ffe_(false);
                    }
                    else
                        _fa75_._f9f_._f12eb_();

                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        /// <summary>
        /// Calls _f2e9_ with (-1, 1). _fbd3_ below uses the mirrored pair (1, -1), and both use the
        /// shared bracket.
        /// </summary>
        public void _fbd2_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(!_fa75_._f2e9_(-1, 1))
                        _fa75_._f9f_._f12eb_();
                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        public void _fbd3_(object sender, EventArgs e){
            if(_fa75_ != null){
                _fa75_._f2d0_();
                _fa75_._f9f_._f12c6_();
                try{
                    if(!_fa75_._f2e9_(1, -1))
                        _fa75_._f9f_._f12eb_();
                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        /// <summary>
        /// Forwards to _fbd2_, so both event sources act the same way.
        /// </summary>
        private void _fbd4_(object sender, EventArgs e){
            _fbd2_(sender, e);
        }

        /// <summary>
        /// Forwards to _fbd3_.
        /// </summary>
        private void _fbd5_(object sender, EventArgs e){
            _fbd3_(sender, e);
        }

        /// <summary>
        /// Sets the flag to the opposite of the menu item's current Checked value, whereas the
        /// toolbar handler _fbd8_ copies the button's value as it is. Turning one mode on clears
        /// the other, so these four handlers never leave _f9b7_ and _f9b8_ both set. Turning a mode
        /// off leaves the other mode unchanged.
        /// </summary>
        public void _fbd6_(object sender, EventArgs e){
            _f9b7_ = !MenuItemEnableScale.Checked;
            if(_f9b7_)
                _f9b8_ = false;
            _fa81_();
        }

        /// <summary>
        /// Mirror of _fbd6_ for the rotate flag: setting _f9b8_ clears _f9b7_.
        /// </summary>
        public void _fbd7_(object sender, EventArgs e){
            _f9b8_ = !MenuItemEnableRotate.Checked;
            if(_f9b8_)
                _f9b7_ = false;
            _fa81_();
        }

        private void _fbd8_(object sender, EventArgs e){
	        // The toolbar button's Checked state is used directly. Enabling scale here clears the
	        // rotate flag.
	        _f9b7_ = ToolStripButtonEnableScale.Checked;
            if(_f9b7_)
                _f9b8_ = false;
            _fa81_();
        }

        private void _fbd9_(object sender, EventArgs e){
            // Mirror of _fbd8_: enabling rotate clears the scale flag.
            _f9b8_ = ToolStripButtonEnableRotate.Checked;
            if(_f9b8_)
                _f9b7_ = false;
            _fa81_();
        }

        #endregion cut operations

        public void _fbdb_(object sender, EventArgs e) {
        }

        private void _fbdc_(object sender, EventArgs e) {
        }
 
        public void _fbdd_(object sender, EventArgs e) {
        }

        private void _fbde_(object sender, EventArgs e) {
        }

        /// <summary>
        /// Passes _e2d_ to the active view's _f118_ with true. _fbe0_ below does the same with
        /// _e2c_.
        /// </summary>
        private void _fbdf_(object sender, EventArgs e) {
            if(_fa75_ != null){
                _fa75_._f118_(_c8_._fb2_._e2d_, true);
                _fa81_();
            }
        }

        private void _fbe0_(object sender, EventArgs e) {
            if(_fa75_ != null){
                _fa75_._f118_(_c8_._fb2_._e2c_, true);
                _fa81_();
            }
        }


         /// <summary>
         /// Opens the print preview, and returns early when no printer is installed. Setting
         /// DocumentName to the active circuit's description matters, because _fbfc_ compares the
         /// two to decide whether only that circuit is queued. Any exception is ignored.
         /// </summary>
         private void _fbe1_(object sender, EventArgs e) {
            try{
                if(PrinterSettings.InstalledPrinters.Count < 1)
                    return;
                if(_fa75_ != null){
                    _fd4f_.DocumentName = _fa75_._f9f_.description;
                    printPreview.Document = _fd4f_;
                    // the close button of the preview's tool bar takes the program's caption and grows to
                    // fit it (at its given height Mono draws no caption)
                    foreach(Control close in printPreview.Controls[0].Controls)
                        if(close is Button){
                            close.Text = _c81_._f14bb_("~ButtonClose");
                            close.AutoSize = true;
                        }
                    printPreview.ShowDialog();
                }
            }
            catch{}
        }

        /// <summary>
        /// Picks a paper size from the printer's list for a required size of pw by ph. These values
        /// are the _ff4c_ values times 100, truncated. Each candidate is judged against the current
        /// choice, which can change inside the loop.
        /// </summary>
        private System.Drawing.Printing.PaperSize _fbe9_(){
            System.Drawing.Printing.PaperSize paper_size = _fd4f_.DefaultPageSettings.PaperSize;
            double pw = (int)(_fa75_._f9f_._ff4c_._f1504_ * 100.0); // 1/100 inch
            double ph = (int)(_fa75_._f9f_._ff4c_._f1507_ * 100.0); // 1/100 inch

            foreach(System.Drawing.Printing.PaperSize sz in _fd4f_.DefaultPageSettings.PrinterSettings.PaperSizes)
                if(paper_size.Width < pw || paper_size.Height < ph){
                    if(sz.Width * sz.Height < paper_size.Width * paper_size.Height)
                        continue;
                    else if(sz.Height == 0 || ph == 0)
                        paper_size = sz; // 'cause dividing by zero is bad for health
                    else if(Math.Abs((double)sz.Width / (double)sz.Height - pw / ph) <= Math.Abs((double)paper_size.Width / (double)paper_size.Height - pw / ph))
                        paper_size = sz;
                }
                else if(sz.Width >= pw && sz.Height >= ph && sz.Width * sz.Height < paper_size.Width * paper_size.Height)
                        if(sz.Height == 0 || ph == 0)
                            paper_size = sz; // 'cause dividing by zero is bad for health
                        else if(Math.Abs((double)sz.Width / (double)sz.Height - pw / ph) <= Math.Abs((double)paper_size.Width / (double)paper_size.Height - pw / ph))
                            paper_size = sz;

            return paper_size;
        }

        /// <summary>
        /// Print command. It returns when no printer is installed, refreshes every circuit, shows
        /// the _c43_ print dialog and prints on OK. All exceptions are ignored.
        /// </summary>
        private void _fbeb_(object sender, EventArgs e){
            try{
                if(PrinterSettings.InstalledPrinters.Count < 1)
                    return;

                #region Update component definitions from library

                _fbed_();

                #endregion Update component definitions from library

                // The dialog gets the form, the project and the active circuit, or null when no
                // view is active.
                _fbea_ = new _c43_(this, Project, _fa75_ != null ? _fa75_._f9f_ : null);
                _fbea_.Document = _fd4f_;
                System.Drawing.Printing.PaperSize paper_size = _fd4f_.DefaultPageSettings.PaperSize;
                _fd4f_.DefaultPageSettings.PaperSize = paper_size;
                int saved_state = 0;

                // The active circuit's _f1211_ is zeroed while the dialog and printing run, and it
                // is restored further down whether or not the dialog returned OK.
                if(_fa75_ != null && _fa75_._f9f_ != null){
                    saved_state = _fa75_._f9f_._f1211_;
                    _fa75_._f9f_._f1211_ = 0;
                }

                if(_fbea_.ShowDialog() == System.Windows.Forms.DialogResult.OK){
                    try{
                        // The margins chosen in the dialog are copied into _fa5f_, in the same way
                        // as in the page-setup handler _fbfd_.
                        _fa5f_._fa51_ = _fd4f_.DefaultPageSettings.Margins.Left;
                        _fa5f_._fa52_ = _fd4f_.DefaultPageSettings.Margins.Top;
                        _fa5f_._fa53_ = _fd4f_.DefaultPageSettings.Margins.Right;
                        _fa5f_._fa54_ = _fd4f_.DefaultPageSettings.Margins.Bottom;

                        // When printing to a file, the user is asked for a .bin name. The default
                        // is based on the project's file name, or on the active circuit's name
                        // when _ff96_ is unchecked. Cancelling returns before anything is printed.
                        if(_fd4f_.PrinterSettings.PrintToFile){
                            _cf4_ bitmap_loader = new _cf4_(_f4fd_);
                            _cb7_ file_dialog = new _cb7_(new _cf4_.GetBitmapFromFileDelegate(bitmap_loader._f196f_), true);
                            file_dialog._f1b87_.FileName = System.IO.Path.GetFileNameWithoutExtension(Project.file_name) + ".bin";

                            if(!_fbea_._ff96_.Checked)
                                file_dialog._f1b87_.FileName = System.IO.Path.GetFileNameWithoutExtension(_fa75_._f9f_.file_name) + ".bin";
                            file_dialog._f1b77_ = _f1b83_.Bottom;
                            file_dialog._f1b87_.AddExtension = true;
                            file_dialog._f1b87_.Filter = _c81_._f14bb_("~FileTypeBinaryFiles") + " (*.bin)|*.bin|" + _c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
                            DialogResult result = file_dialog.ShowDialog(this);
                            file_dialog.Dispose();

                            if(result == DialogResult.OK)
                                _fd4f_.PrinterSettings.PrintFileName = file_dialog._f1b87_.FileName;
                            else
                                return;
                        }

                        if(_fa75_ != null && _fa75_._f9f_ != null)
                            _ffe_(_fa75_._f9f_, true);

                        this.Update();
                        // _fbea_ is cleared before Print. Pages printed from here therefore take
                        // their sizes from the event's PageSettings in _fbf3_, not from the
                        // dialog.
                        _fbea_.Dispose();
                        _fbea_ = null;
		                _fd4f_.PrintController = new StandardPrintController(); // needed for PrintPageProgressCallback
                        // _f3ea_ is the progress box, and _fbf2_ is its page counter. _fbf3_
                        // raises the shown value to _fbf2_ * 100 / _fbf1_ on each page.
                        _f3ea_ = new GalriVia._ce5_(_c81_._f14bb_("~TitlePleaseWait"));
                        _f3ea_.Show(this);
                        _f3ea_.SetValue(0);
                        _fbf2_ = 0;
                        // Mono's PostScript printing places texts without the scale of the page
                        // unit (the printer's pixels), so pages are printed at 72 dpi, where a
                        // pixel is a point.
                        _fd4f_.DefaultPageSettings.PrinterResolution = new PrinterResolution { Kind = PrinterResolutionKind.Custom, X = 72, Y = 72 };
                        _fd4f_.Print();
                    }
                    catch{
                        // If printing throws, _fbea_ is dropped and the progress box is still
                        // closed below.
                        _fbea_ = null;
                    }
                    if(_f3ea_ != null){
                        _f3ea_.SetValue(100);
                        _f3ea_.Close();
                    }
                }
                 
                // Restores the saved _f1211_ and calls _f127f_ on the active circuit.
                if(_fa75_ != null && _fa75_._f9f_ != null){
                    _fa75_._f9f_._f1211_ = saved_state;
                    _fa75_._f9f_._f127f_();
                }
            }
            catch{}
        }

        /// <summary>
        /// Rebuilds every circuit of the project before printing. Row and column lists and a symbol
        /// table are built once for the project. Each circuit's _f336_ list then goes through a
        /// fixed sequence of static passes, and each pass's result replaces the list. An exception
        /// ends the rebuild silently, but prj_wnd._fb83_ still runs afterwards.
        /// </summary>
        private void _fbed_(){
            if(Project != null && Project._f1bf4_ != null){
                try{
                    Hashtable symbol_table = null;

                    GalriVia._ce9_._s2e_ row_list;
                    GalriVia._c8a_._c8c_ column_list;
                    Project._f1bfc_(new GalriVia._c5f_(_f4fd_), out row_list, out column_list, true, true, true, true, true);
                    symbol_table = Project._f124f_(new GalriVia._c5f_(_f4fd_));

                    foreach(GalriVia._c5f_ circuit in Project._f1bf4_){
                        bool texts = false;
                        bool elements = false;

                        circuit._f336_ = GalriVia._c5f_._f13f1_(circuit._f336_, null);
                        circuit._f336_ = GalriVia._c5f_._f13f0_(circuit._f336_, null);
                        circuit._f336_ = GalriVia._c5f_._f13ef_(circuit._f336_, null);

                        // load symbol definitions
                        List<_cf4_._cf8_> symbol_defs = null;
                        Dictionary<string, string> globals = null;
                        // The library name from _f125b_ is also the key for the cache _f9b5_, so
                        // circuits that share a library read it only once.
                        string fname = circuit._f125b_(Project);

                        if(!_f9b5_.ContainsKey(fname)){
                            List<_cf4_._cf8_> read_list = ReadQuaterexDb(fname);
                            if(read_list != null){
                                // The key is checked again under the lock, so a concurrent loader
                                // cannot add it twice. A null read is not cached, and the library
                                // is read again on the next rebuild.
                                lock(_f9b5_){
                                    if(!_f9b5_.ContainsKey(fname))
                                        _f9b5_.Add(fname, read_list);
                                }
                            }
                        }

                        if(_f9b5_.ContainsKey(fname))
                            symbol_defs = (List<_cf4_._cf8_>)_f9b5_[fname];

                        // globals is always null here, so _f12fa_ runs only when symbol
                        // definitions were found.
                        if(symbol_defs != null || globals != null)
                            circuit._f336_ = GalriVia._c5f_._f12fa_(circuit._f336_, circuit, Project, fname, symbol_defs, globals, out texts, null);

                        circuit._f336_ = GalriVia._c5f_._f11ce_(circuit._f336_, circuit, Project, out texts, null);

                        // build metrics
                        texts = false;
                        bool delete_duplicates = true;
                        bool changed;
                        circuit._f336_ = GalriVia._c5f_._f44d_(circuit._f336_, circuit, Project, column_list, row_list, symbol_table, _f4fd_, out texts, out elements, out changed, ref delete_duplicates, null);
                        circuit._f336_ = GalriVia._c5f_._f11ce_(circuit._f336_, circuit, Project, out texts, null);
                        // The second round runs _f11ce_ before _f44d_, the reverse of the first
                        // round, and it runs only when the second _f11ce_ call reported texts.
                        if(texts){
                            // going through it once more, after deletion the result should be ok
                            circuit._f336_ = GalriVia._c5f_._f11ce_(circuit._f336_, circuit, Project, out texts, null);
                            circuit._f336_ = GalriVia._c5f_._f44d_(circuit._f336_, circuit, Project, column_list, row_list, symbol_table, _f4fd_, out texts, out elements, out changed, ref delete_duplicates, null);
                        }

                        circuit._f336_ = GalriVia._c5f_._f13b3_(circuit._f336_, null);
                        circuit._f336_ = GalriVia._c5f_._f13fb_(circuit._f336_, null);

                        // build additional data needed for drawing
                        circuit._f1242_ = GalriVia._c5f_._f13f4_(circuit._f336_, circuit, Project, column_list, row_list, circuit.Layers, circuit._faa6_, null);
                    }

                    // A separate loop runs _f12fb_ on each circuit only after every circuit has
                    // finished the passes above. definitions and globals are passed as null.
                    foreach(GalriVia._c5f_ circuit in Project._f1bf4_){
                        List<_cf4_._cf8_> symbol_defs = null;
                        Dictionary<string, string> globals = null;

                        GalriVia._c5f_._f12fb_(circuit._f336_, circuit, Project, symbol_defs, globals, null);
                    }
                }
                catch{
                }

                if(prj_wnd != null)
                    prj_wnd._fb83_(Project);
            }
        }

        private void _fbee_(object sender, EventArgs e){
            _fbeb_(sender, e);
        }

        /// <summary>
        /// Returns the circuit that the latest _fbf3_ call started printing.
        /// </summary>
        public GalriVia._c5f_ _fbf0_{
            get{return _fbef_;}
        }

        /// <summary>
        /// Prints one page of the first queued circuit and sets HasMorePages. Page and printable
        /// sizes come from _fbea_ when it is set. Otherwise they come from the paper size, with the
        /// printable area recomputed when PrintableArea differs from the paper minus twice the hard
        /// margin by more than 100. For example, width 827 with HardMarginX 20 gives 787, which
        /// replaces a reported 600.
        /// </summary>
        public void _fbf3_(object sender, PrintPageEventArgs e) {
            int page_width;
            int page_height;
            System.Drawing.RectangleF printableArea;

            if(_fbea_ != null){
                page_width = _fbea_._ff57_().Width;
                page_height = _fbea_._ff57_().Height;
                printableArea = _fbea_._ff58_();
            }
            else{
                page_width = e.PageSettings.PaperSize.Width;
                page_height = e.PageSettings.PaperSize.Height;
                printableArea = e.PageSettings.PrintableArea;
                if(Math.Abs(e.PageSettings.PaperSize.Width - 2.0f * e.PageSettings.HardMarginX - printableArea.Width) > 100){
                    printableArea.Width = e.PageSettings.PaperSize.Width - 2.0f * e.PageSettings.HardMarginX;
                    printableArea.Height = e.PageSettings.PaperSize.Height - 2.0f * e.PageSettings.HardMarginY;
                }
            }

            // When the margin bounds are wider than tall but the printable area is taller than
            // wide, the page and printable dimensions are swapped to match the landscape
            // orientation.
            if(e.MarginBounds.Width > e.MarginBounds.Height && printableArea.Width < printableArea.Height){
                int i = page_width;
                page_width = page_height;
                page_height = i;

                float ptmp = printableArea.Width;
                printableArea.Width = printableArea.Height;
                printableArea.Height = ptmp;
            }

            // A null sender marks a preview. Integrated-circuit pages are then neither clipped nor
            // drawn, and changed circuits are not rebuilt, but the tile offsets still advance the
            // same way.
            bool preview = false;
            if(sender == null)
                preview = true;

            
            try{
                if(_fd4f_ != null){
                    if(_f3ea_ != null && _fbf1_ > 0)
                        _f3ea_.SetValue(_fbf2_++ * 100 / _fbf1_);

                    // An empty or missing queue ends the job at once.
                    if(_fbe6_ == null || _fbe6_.Count < 1){
                        e.HasMorePages = false;
                        return;
                    }

                    // The head of the queue is always printed, and it is removed only after its
                    // last tile.
                    GalriVia._c5f_ circ = (GalriVia._c5f_)_fbe6_[0];
                    _fbef_ = circ;
                    if(!preview && circ.Changed){
                        GalriVia._c5f_._f44d_(circ, Project, _f4fd_);
                        circ._f1242_ = GalriVia._c5f_._f13f4_(circ._f336_, circ, Project, circ.Layers, circ._faa6_, null);
                    }

                    double zoom = 1;
                    double print_factor = _fbe7_;
                    // Converts hundredths of an inch to device pixels. At 72 dpi, as set in
                    // _fbeb_, _f162_ = 0.72 * 0.9999 / 1.016, about 0.7086.
                    _f162_ = zoom * e.Graphics.DpiX / 100.0 * 0.9999 / 1.016;
                    e.Graphics.PageUnit = GraphicsUnit.Pixel;
                    // Usable width is printable width minus page width plus margin width, for
                    // example 787 - 827 + 627 = 587. The clip starts at the scaled margins and is
                    // widened by 2 pixels on each side.
                    if(!preview)
                        e.Graphics.SetClip(new System.Drawing.RectangleF((float)(e.MarginBounds.Left * _f162_ - 2), (float)(e.MarginBounds.Top * _f162_ - 2), (float)((printableArea.Width - page_width + e.MarginBounds.Width) * _f162_ * 1.016 + 4), (float)((printableArea.Height - page_height + e.MarginBounds.Height) * _f162_ * 1.016 + 4)));
                    if(circ._f1246_ == GalriVia._c5f_._f1245_.Circuit){        // Integrated Circuit
                        GalriVia.FTComponent._c8e_._c90_._c91_ metrics_filter = new GalriVia.FTComponent._c8e_._c90_._c91_(true, true, true, true, true, true, true);
                        metrics_filter._f16e0_ = true;
                        // The bounds from _f1290_ are padded: Left and Top move out by 1.5, and
                        // Width and Height grow by 1.5.
                        _s18_ size = circ._f1290_(metrics_filter);
                        size.Left -= 1.5;
                        size.Top -= 1.5;
                        size.Width += 1.5;
                        size.Height += 1.5;

                        #region zoom

                        // In fit mode, the scale is the smaller of the x and y ratios, capped at
                        // 1. For example, 587 / (10 + 1000 + 1) * 1.016 gives about 0.59. The
                        // scale is stored in _fbe7_, so later pages keep it.
                        if(_fbe8_){
                            double xzoom = (printableArea.Width - page_width + e.MarginBounds.Width) / (Math.Abs(size.Left) + size.Width + 1) * 1.016 / zoom;
                            double yzoom = (printableArea.Height - page_height + e.MarginBounds.Height) / (Math.Abs(size.Top) + size.Height + 1) * 1.016 / zoom;

                            print_factor = Math.Min(xzoom, yzoom);

                            print_factor = Math.Min(1.0 , print_factor);
                            _fbe7_ = print_factor;
                        }

                        #endregion zoom

                        // An offset is needed only when the bounds start more than 1 unit left of
                        // or above zero. For example, Left = -10.5 gives (10.5 - 1) / 1.016 /
                        // scale.
                        double offset_x = Math.Max(0, -size.Left - 1) / 1.016 / print_factor;
                        double offset_y = Math.Max(0, -size.Top - 1) / 1.016 / print_factor;

                        if(!preview){
                            List<_cf4_._cf8_> symbol_defs = null;
                            Dictionary<string, string> globals = null;

                            GalriVia._c5f_._f12fb_(circ._f336_, circ, Project, symbol_defs, globals, null);

                            bool updated;
                            GalriVia._c5f_._f1312_(circ._f336_, circ, Project, out updated, globals, _fa5f_._fa33_, null);

                            GalriVia._c5f_._f44d_(circ, Project, _f4fd_);
                            circ._f12df_(e.Graphics, _fbe3_ - new _s17_(e.MarginBounds.Left / print_factor + offset_x, e.MarginBounds.Top / print_factor + offset_y), _f162_ * print_factor, false, _fbea_ != null, null);
                        }

                        // Moves one page width to the right in drawing units. With 587 usable and
                        // a scale of 0.5899, that is 587 / 0.5899 * 1.016, about 1011. The
                        // offset_x * 0 term adds nothing.
                        _fbe3_.Width += (printableArea.Width - page_width + e.MarginBounds.Width) / print_factor * 1.016 + offset_x * 0;

                        e.HasMorePages = true;

                        // When the columns cover |Left| + Width, the next row starts. When the
                        // rows cover |Top| + Height, the circuit is finished: _f1211_ is zeroed
                        // and the circuit leaves the queue. Height is reset only when more
                        // circuits remain.
                        if(_fbe3_.Width >= Math.Abs(size.Left) + size.Width + 0){
                            _fbe3_.Width = 0;
                            _fbe3_.Height += (printableArea.Height - page_height + e.MarginBounds.Height) / print_factor * 1.016 + offset_y * 0;

                            if(_fbe3_.Height >= Math.Abs(size.Top) + size.Height + 0){
                                _fbe6_.Remove(circ);
                                circ._f1211_ = 0;
                                if(_fbe6_.Count < 1)
                                    e.HasMorePages = false;
                                else{
                                    _fbe3_.Height = 0;
                                }
                            }
                        }
                    }
                    else{                                       // schematic view
                        // A temporary view draws the schematic. _f1229_ keeps its position across
                        // pages through _fbe4_ and _fbe5_ and returns false when the circuit is
                        // done, after which both positions are reset for the next circuit.
                        using(_c8_ view = new _c8_(this, circ)){
                            view._f118_(_c8_._fb2_._e2d_, false);
                            // Page bounds are divided by the print scale, so at a scale of 0.5 a
                            // 587-unit usable width becomes about 1192.
                            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle((int)(e.MarginBounds.Left / print_factor), (int)(e.MarginBounds.Top / print_factor), (int)((printableArea.Width - page_width + e.MarginBounds.Width) * 1.016 / print_factor), (int)((printableArea.Height - page_height + e.MarginBounds.Height) * 1.016 / print_factor));
                            e.HasMorePages = true;
                            if(!view._fe3_._f1229_(circ._f1244_, circ._f123d_, e.Graphics, ref _fbe4_, ref _fbe5_, bounds, _f162_ * print_factor, preview))
                            {
                                _fbe6_.Remove(circ);
                                if(_fbe6_.Count < 1)
                                    e.HasMorePages = false;
                                else{
                                    _fbe4_ = 0;
                                    _fbe5_ = 0;
                                }
                            }
                            else
                                e.HasMorePages = true;
                        }
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Builds the print queue before the first page. Only the active circuit is queued when
        /// DocumentName equals its description. Otherwise a shallow copy of _f1bf7_ is queued, so
        /// the removals in _fbf3_ leave the project's list unchanged. The tile offset and both
        /// schematic positions start at zero.
        /// </summary>
        public void _fbfc_(object sender, PrintEventArgs e) {
            _fbe6_ = new ArrayList();
            if(_fa75_ != null && _fd4f_.DocumentName == _fa75_._f9f_.description)
                _fbe6_.Add(_fa75_._f9f_);
            else
                _fbe6_ = (ArrayList)Project._f1bf7_.Clone();
            _fbe3_ = new _s17_(0, 0);
            _fbe4_ = 0;
            _fbe5_ = 0;
        }

        /// <summary>
        /// Page setup. It returns when no printer is installed and, on OK, saves the chosen margins
        /// into _fa5f_ like _fbeb_ does. Exceptions are ignored.
        /// </summary>
        private void _fbfd_(object sender, EventArgs e){
            try{
                if(PrinterSettings.InstalledPrinters.Count < 1)
                    return;
                if(_fa75_ != null){
                    _fd51_.EnableMetric = true;
                    _fd51_.Document = _fd4f_;
                    if(_fd51_.ShowDialog() ==  System.Windows.Forms.DialogResult.OK){
                        _fa5f_._fa51_ = _fd4f_.DefaultPageSettings.Margins.Left;
                        _fa5f_._fa52_ = _fd4f_.DefaultPageSettings.Margins.Top;
                        _fa5f_._fa53_ = _fd4f_.DefaultPageSettings.Margins.Right;
                        _fa5f_._fa54_ = _fd4f_.DefaultPageSettings.Margins.Bottom;
                    }
                }
            }
            catch{}
        }

        /// <summary>
        /// Calls the active view's _f10e_ with 1 and the origin point, ignoring exceptions.
        /// </summary>
        public void _fbfe_(object sender, EventArgs e){
            _c8_ view = _fa75_;
            if(view != null){
                try{
                    view._f10e_(1, new PointD(0, 0));
                }
                catch{}
            }
        }

        /// <summary>
        /// Calls _f2d4_(false) on the active view, ignoring exceptions.
        /// </summary>
        public void _fbff_(object sender, EventArgs e){
            _c8_ view = _fa75_;
            if(view != null){
                try{
                    view._f2d4_(false);
                }
                catch{}
            }
        }
        
        /// <summary>
        /// Shared rotation helper for _fc00_, _fc01_ and _fc02_. It follows the same steps as
        /// _fbd1_, with the angle passed in.
        /// </summary>
        private void _f2e6_(double angle){
            if(_fa75_ != null){
                _fa75_._f2d0_();
	            _fa75_._f9f_._f12c6_();
                try{
                    if(_fa75_._f2e6_(angle)){
                        _fa75_._f9f_._f12e9_("~ActionRotateObjects", true);
                        _fa75_._f9f_._f127f_();
                        _fa75_._ffe_(false);
                    }
                    else
                        _fa75_._f9f_._f12eb_();

                    _fa81_();
                }
                catch{
                    _fa75_._f9f_._f12eb_();
                }
            }
        }

        public void _fc00_(object sender, EventArgs e){
            _f2e6_(90);
        }

        public void _fc01_(object sender, EventArgs e){
            _f2e6_(180);
        }

        public void _fc02_(object sender, EventArgs e){
            _f2e6_(270);
        }

        private void _fc03_(object sender, EventArgs e){
            _fc04_();
        }

        /// <summary>
        /// Toggles the panel form _f4fa_. When it sits in a Panel, its Tag must hold the
        /// ToolStripButton, and nothing happens while that button is disabled. Showing it hides
        /// every other form in the panel. The Checked state of the tab buttons then follows
        /// whichever button is in use, and _fb4e_ gets a panel-specific value. Hiding it passes 0
        /// to _fb4e_.
        /// </summary>
        public void _fc04_(){
            if(_f4fa_.Parent is Panel){
                Panel panel = (Panel)_f4fa_.Parent;
                ToolStripButton button = (ToolStripButton)_f4fa_.Tag;
                if(panel != null && button != null && button.Enabled){
                    if(_f4fa_.Visible){
                        _fb4e_(0, panel);
                        button.Checked = false;
                    }
                    else{
                        // Every control in the panel is cast to Form, so a control of any other
                        // type would make this throw.
                        foreach(Form f in (Control.ControlCollection)panel.Controls)
                            if(f != (Form)_f4fa_)
                                f.Hide();

                        _f4fa_.Show();

                        if(panel == _f4eb_){
                            _fb4e_(_c2d_._fac0_, panel);
    	                    DrawingToolsTab1.Checked = button == DrawingToolsTab1;
		                    CompLibTab1.Checked = button == CompLibTab1;
		                    ProjectFilesTab1.Checked = button == ProjectFilesTab1;
                        }

                        if(panel == _fd68_){
                            _fb4e_(_c2d_._fac1_, panel);
    	                    CompLibTab2.Checked = button == CompLibTab2;
		                    ProjectFilesTab2.Checked = button == ProjectFilesTab2;
                        }
                    }
                }
            }
            else{
                // Outside a panel, the form is hidden when the menu item is checked and shown
                // otherwise.
                if(MenuItemViewCompLib.Checked)
                    _f4fa_.Hide();
                else
                    _f4fa_.Show();
            }

            _fa81_();
        }

        private void _fc05_(object sender, EventArgs e){
            Close();
        }

        /// <summary>
        /// Applies a description and file name to a circuit, and returns true when they were
        /// applied. A circuit with _f123c_ set is first replaced by the result of _fb77_, and a
        /// null result returns false. With a non-null new_file_name, the dialog is skipped and the
        /// values are applied directly.
        /// </summary>
        public bool _fc06_(GalriVia._c5f_ circ, string new_file_name)
        {
            if(circ != null){
                if(circ._f123c_){
                    circ = _fb77_(circ);
                    if(circ == null)
                        return false;
                }

                _c47_ sd = new _c47_(_f4fd_);
                // When the project has _fc3c_ set and contains the circuit, the new name goes
                // straight onto the circuit and the dialog's name is cleared. In that case the
                // name check below leaves the circuit's file name unchanged.
                if(Project != null && Project._f1bf4_ != null && Project._fc3c_ && Project._f1bf4_._f1202_(circ)){
                    circ.file_name = new_file_name;
                    sd.file_name = null;
                }
                else
                    sd.file_name = new_file_name != null ? new_file_name : circ.file_name;
                sd.description = circ.description;

                if(new_file_name != null || sd.ShowDialog() == DialogResult.OK){
                    // Only a changed description sets _f1281_. When the dialog is skipped, the
                    // description is copied back unchanged, so _f1281_ stays as it was.
                    if(circ.description != sd.description)
                        circ._f1281_ = true;
                    circ.description = sd.description;
                    // The file name is replaced only when the new name is non-empty and differs
                    // ignoring case, so "A.xml" and "a.XML" count as the same name.
                    if(sd.file_name != null && sd.file_name.Length > 0 && String.Compare(circ.file_name, sd.file_name, true) != 0){
                        circ.file_name = sd.file_name;
                    }

                    prj_wnd._fb83_(Project);
                    _fb9f_();
                    _fa81_();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows the wait box modally while holding _f9af_, so other threads that lock _f9af_ wait
        /// until it closes. The caller's ref variable refers to the box while it is open and is
        /// null afterwards. Returns whether the box closed with OK.
        /// </summary>
        private bool _fc08_(ref GalriVia._cee_ wait_box){
            lock(_f9af_){
                this.Update();
                wait_box = new GalriVia._cee_(_c81_._f14bb_("~TitlePleaseWait"));
                DialogResult diag_result = wait_box.ShowDialog(this);
                wait_box = null;
                if(diag_result != System.Windows.Forms.DialogResult.OK)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first symbol whose _f1ed6_ equals the name, from the library named by
        /// _fa5f_._f9d4_, once _fbb1_ accepts that library. Returns null when the library is
        /// rejected, no symbol matches or an exception occurs.
        /// </summary>
        private _cf4_._cf8_ _fc09_(string symbol_name){
            try{
                string lib_name = _fa5f_._f9d4_;
                if(!_fbb1_(lib_name))
                    return null;
                foreach(_cf4_._cf8_ s in (List<_cf4_._cf8_>)_f9b5_[lib_name])
                    if(s._f1ed6_ == symbol_name)
                        return s;
            }
            catch{}

            return null;
        }

        /// <summary>
        /// Opens the _c26_ chooser on the active circuit's library, starting from sym_name, and
        /// passes the chosen entries to _fc0b_ when there are any. The list gets a capacity of
        /// _fa65_.Count + 1 but holds only the one _cf7_ entry built from the cached library.
        /// </summary>
        private void _fc0a_(string sym_name){
            try{
                if(_fa75_ != null){
                    string lib_name = _fa75_._f9f_._f125b_(Project);
                    if(!_fbb1_(lib_name))
                        return;

                    this.Update();
                    _c26_ sf = new _c26_(new List<_cf4_._cf7_>(_fa68_._fa65_.Count + 1){new _cf4_._cf7_(null, (List<_cf4_._cf8_>)_f9b5_[lib_name])}.ToArray(), 0, sym_name, -1, null, null, _f4fa_, lib_name, this);

                    if(sf.ShowDialog() == System.Windows.Forms.DialogResult.OK && sf.res_list.Count > 0)
                        _fc0b_(lib_name, sf.res_list);
                }
            }
            catch{}
        }

    }
}
