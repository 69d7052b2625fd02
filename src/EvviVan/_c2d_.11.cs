using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c2d_ : System.Windows.Forms.Form
    {
        #region circuit page

        private void _fc4a_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                _fbb2_(_fa75_._f9f_, _c58_._f109c_._e41_);
                _ffe_(_fa75_._f9f_, false);
                _fa81_();
            }
        }

        private void _fc4b_(object sender, EventArgs e)
        {
            if (_fa75_ != null && _fa75_._f9f_ != null)
            {
                _fbb2_(_fa75_._f9f_, _c58_._f109c_._e42_);
                _ffe_(_fa75_._f9f_, false);
                _fa81_();
            }
        }

        private void _fc6a_(object sender, EventArgs e)
        {
            _fc56_(sender, e);
        }

        /// <summary>
        /// Opens the properties of a symbol graphic (a contact table) of the circuit.
        /// </summary>
        public void _fc79_(_c5f_ circ, FTComponent comp)
        {
            _c15_ dlg = new _c15_(this, circ, comp.ID);
            dlg.UpdateDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                circ._f127f_();
                _ffe_(circ, false);
                _fa81_();
            }
        }

        /// <summary>
        /// Opens the properties of a terminal assignment diagram, cable map or cable list of the
        /// circuit, or brings its open window to the front. Other tables get no window.
        /// </summary>
        public void ShowDiagramProperties(_c5f_ circ, FTComponent comp)
        {
            FTComponent._c8e_._c8f_ table = comp._f1539_._f172f_;
            if (table == null || (table._f15f9_ == null && table._f15fa_ == null && table._f15fb_ == null))
                return;
            foreach (Form form in _f9bd_)
                if (form is _c56_ && ((_c56_)form)._f48_ == comp.ID)
                {
                    form.Activate();
                    return;
                }
            _c56_ dlg = new _c56_(this, circ, comp.ID);
            dlg.UpdateForms();
            dlg.Show();
        }

        #endregion

        #region background workers

        // _fa98_ and _fa9a_ are created at start-up but no command of this edition starts them.
        private void _fb0f_(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        private void _fb10_(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void _fb1d_(object sender, DoWorkEventArgs e)
        {
            e.Result = e.Argument;
        }

        private void _fb1e_(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Background drawing check. The argument holds the components, the circuit, the drawing
        /// size and the project (or null); the found problems are marked on the components.
        /// </summary>
        private void _fc4c_(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            _c5f_._c7d_ warnings = new _c5f_._c7d_();
            warnings._f13d0_._f13c3_ = true;
            _c5f_._f13ba_((_c5f_._c60_<FTComponent>)args[0], (_c5f_)args[1], _f9a0_, (_s17_)args[2], (_ce9_)args[3], warnings, worker);
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Closes the wait box of the drawing check; its result tells the waiting caller whether
        /// the check finished.
        /// </summary>
        private void _fc4e_(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_f9ac_ != null)
            {
                _f9ac_.DialogResult = (e.Cancelled || e.Error != null) ? DialogResult.Cancel : DialogResult.OK;
                _f9ac_.Close();
            }
        }

        /// <summary>
        /// Releases memory no longer used by the drawings.
        /// </summary>
        private void _fc72_()
        {
            GC.Collect();
        }

        #endregion

        #region project

        /// <summary>
        /// A project drawing that stands in for a file that could not be read is loaded again. On
        /// success the loaded circuit takes the stand-in's place in the project and is returned;
        /// otherwise null.
        /// </summary>
        private _c5f_ _fb77_(_c5f_ circ)
        {
            try
            {
                _cf4_ import = new _cf4_(_f4fd_);
                import._f1e4c_ = new _cf4_.AskForPasswordDelegate(_fb7c_);
                _c5f_ loaded = import._f1f13_(circ.file_name, Project.file_name);
                if (loaded == null)
                {
                    MessageBox.Show(circ.file_name + "\n" + _c81_._f14bb_("~MessageFailedToLoadFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                loaded.file_name = circ.file_name;
                Stack<_ce6_> nodes = new Stack<_ce6_>();
                if (Project._f1bf4_ != null) nodes.Push(Project._f1bf4_);
                while (nodes.Count > 0)
                {
                    _ce6_ node = nodes.Pop();
                    if (node.Circuits != null)
                    {
                        int i = node.Circuits.IndexOf(circ);
                        if (i >= 0)
                        {
                            node.Circuits[i] = loaded;
                            prj_wnd._fb83_(Project);
                            return loaded;
                        }
                    }
                    if (node._f1bba_ != null)
                        foreach (_ce6_ child in node._f1bba_)
                            nodes.Push(child);
                }
                return loaded;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Asks for the password of a protected file; null when cancelled.
        /// </summary>
        private string _fb7c_(_cf4_ xml, string filename)
        {
            using (Form dlg = new Form())
            {
                dlg.Text = _f8ec_;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MinimizeBox = dlg.MaximizeBox = dlg.ShowInTaskbar = false;
                dlg.ClientSize = new Size(360, 100);
                Label label = new Label();
                label.Text = Path.GetFileName(filename);
                label.SetBounds(10, 10, 340, 20);
                TextBox text = new TextBox();
                text.UseSystemPasswordChar = true;
                text.SetBounds(10, 35, 340, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(190, 65, 75, 25);
                Button cancel = new Button();
                cancel.Text = _c81_._f14bb_("~ButtonCancel");
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(275, 65, 75, 25);
                dlg.Controls.AddRange(new Control[] { label, text, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return null;
                return text.Text;
            }
        }

        /// <summary>
        /// A project that keeps its own copies gets a copy of the file in its folder.
        /// </summary>
        private void _fc36_(string file_name)
        {
            try
            {
                string folder = Path.GetDirectoryName(Project.file_name);
                if (string.IsNullOrEmpty(folder) || !File.Exists(file_name))
                    return;
                string target = Path.Combine(folder, Path.GetFileName(file_name));
                if (!string.Equals(Path.GetFullPath(target), Path.GetFullPath(file_name), StringComparison.OrdinalIgnoreCase) && !File.Exists(target))
                    File.Copy(file_name, target);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Archiving on: the project keeps copies of its drawings.
        /// </summary>
        public void _fc35_()
        {
            Project._fc3c_ = true;
            if (Project._f1bf4_ != null)
                foreach (_c5f_ circ in Project._f1bf4_)
                    if (!circ._f123c_ && circ.file_name != null)
                        _fc36_(circ.file_name);
            Project._f1281_ = true;
            prj_wnd._fb83_(Project);
            _fa81_();
        }

        /// <summary>
        /// Archiving off: the project refers to the drawings' own files.
        /// </summary>
        public void _fc38_()
        {
            Project._fc3c_ = false;
            Project._f1281_ = true;
            prj_wnd._fb83_(Project);
            _fa81_();
        }

        /// <summary>
        /// All circuits: those of the open windows and those of the project.
        /// </summary>
        private List<_c5f_> _fb6a_()
        {
            List<_c5f_> list = new List<_c5f_>();
            foreach (_c8_ w in _f99f_)
                if (w._f9f_ != null && !list.Contains(w._f9f_))
                    list.Add(w._f9f_);
            if (Project != null && Project._f1bf4_ != null)
                foreach (_c5f_ circ in Project._f1bf4_)
                    if (!list.Contains(circ))
                        list.Add(circ);
            return list;
        }

        /// <summary>
        /// Opens a project drawing in a window, or brings its window to the front.
        /// </summary>
        public void _fb78_(_c5f_ circ, bool activate)
        {
            bool already_loaded;
            _c8_ wnd = _fb80_(circ.file_name, out already_loaded, true, false);
            if (wnd != null && activate)
                wnd.Activate();
        }

        /// <summary>
        /// Closes every window that shows the file.
        /// </summary>
        public void _fb76_(string file_name)
        {
            _c8_[] windows = _fa79_(file_name);
            if (windows != null)
                foreach (_c8_ wnd in windows)
                    wnd.Close();
        }

        /// <summary>
        /// Finds a component by its designation, first in the given circuit and then, when that
        /// circuit belongs to the project, in the project; circ is then the circuit it was found
        /// in. Null when nothing matches.
        /// </summary>
        public FTComponent _fcb2_(string designation, ref _c5f_ circ)
        {
            try
            {
                foreach (FTComponent comp in circ._f1343_())
                    if (comp.designation == designation)
                        return comp;
                if (Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ))
                    foreach (_c5f_ other in Project._f1bf4_)
                        foreach (FTComponent comp in other._f1343_())
                            if (comp.designation == designation)
                            {
                                circ = other;
                                return comp;
                            }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Finds a cable by its designation (_fcb3_, which also knows its formatted designation):
        /// first in the given circuit, then, when that circuit belongs to the project, on the
        /// project's pages; circ is then the circuit it was found in. Null when nothing matches.
        /// </summary>
        public FTComponent SearchSchaltplanForComponentWithLogicValue(string designation, ref _c5f_ circ)
        {
            FTComponent cable = circ._fcb3_(designation, Project);
            if (cable == null && Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ))
                foreach (_c5f_ other in Project._f1bf4_)
                    if ((cable = other._fcb3_(designation, Project)) != null)
                    {
                        circ = other;
                        break;
                    }
            return cable;
        }

        /// <summary>
        /// Catalogue lists of a language for the product selection; status 0.
        /// </summary>
        public _cf4_._cf7_[] _fb18_(string file_name, string lang, out int status)
        {
            status = 0;
            List<_cf4_._cf7_> lists = GetDKIDBLists(lang);
            if (lists == null)
                return null;
            return lists.ToArray();
        }

        #endregion

        #region clipboard and drag/drop

        /// <summary>
        /// Puts components on the clipboard. The basic unit is stored with them, so pasting
        /// converts them to the target drawing; a layer of 0 or more is given to every component.
        /// </summary>
        public void _fb5c_(_c5f_._c60_<FTComponent> comps, Bitmap preview, double basic_unit, int layer)
        {
            try
            {
                comps._f1190_ = basic_unit;
                if (layer >= 0)
                    foreach (FTComponent comp in comps)
                        comp._f1539_.layer = layer;
                DataObject data = new DataObject();
                // The clipboard writer takes the components as one nested circuit, as the paste
                // reader expects them.
                if (new _cf4_(_f4fd_)._f1f5d_(data, new ArrayList { new _c5f_(_f4fd_, comps) }, false))
                {
                    if (preview != null)
                        data.SetImage(preview);
                    Clipboard.SetDataObject(data, true);
                }
            }
            catch
            {
            }
        }

        private void _fb26_(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string filename in filenames)
                {
                    try
                    {
                        bool selected;
                        // With several files dropped, the third argument is false for each file.
                        if (_fb80_(filename, out selected, filenames.Length < 2, true) != null)
                            if (!selected) _fb06_(filename);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // The first failure stops the remaining files.
                        break;
                    }
                }
            }
        }

        private void _fb27_(object sender, DragEventArgs e)
        {
            // Bitmaps are accepted here, but only file drops are opened on drop.
            if (e.Data.GetDataPresent(DataFormats.Bitmap) || e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy; else e.Effect = DragDropEffects.None;
        }

        #endregion
    }
}
