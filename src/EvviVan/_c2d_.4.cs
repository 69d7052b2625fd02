/*
 * Loads circuit, drawing, image and text files into circuit windows and manages the project tree
 * that groups those circuits. _fb80_ first reuses an open window or a circuit already held by the
 * project, and otherwise runs the format-probing loader _fb7e_ through _fc55_ under a wait title.
 * The project methods add, move and remove circuits and nodes, and each ends with the same refresh
 * sequence: set Project._f1281_, rebuild the project window, rebuild the tabs with _fb9f_, then
 * call _fa81_. Opening a project uses a background worker (_fb9b_ and _fb9c_) that hands its
 * result to _fb9d_ through the _f3e7_ field while the _f9a3_ wait dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Management;

using GalriVia;

namespace EvviVan
{
	public partial class _c2d_ : Form
	{
		#region Download and load

		/// <summary>
		/// Tries each file type in turn until one gives a circuit, starting with the type guessed
		/// from the extension. Text and CSV imports return an empty circuit and hand their parsed
		/// items out through imported_items and imported_flag, which the caller adds afterwards.
		/// </summary>
		private GalriVia._c5f_ _fb7e_(ref string file_name, out List<_s6_> imported_items, out bool imported_flag)
		{
			imported_items = null;
			imported_flag = false;
            // The password callback is set before any load, so encrypted circuit files can ask the
            // user while they are read.
            GalriVia._cf4_ import = new GalriVia._cf4_(_f4fd_);
			import._f1e4c_ = new GalriVia._cf4_.AskForPasswordDelegate(_fb7c_);

            List<_fb7d_> file_types = new List<_fb7d_>();
            string extension;
            try
            {
                // The extension is upper-cased, so ".Dxf" and ".DXF" match alike; an exception
                // here, for example from an invalid path, leaves the list empty and every type is
                // probed.
                extension = Path.GetExtension(file_name).ToUpper();
                // CIRC is tested before the shorter suffixes; the branches are exclusive, so at
                // most one type is guessed.
                if (extension.EndsWith("CIRC"))
                    file_types.Add(_fb7d_.CIRC);
                else if (extension.EndsWith("DXF"))
                    file_types.Add(_fb7d_.DXF);
                else if (extension.EndsWith("CT"))
                    file_types.Add(_fb7d_.CT);
                else if (extension.EndsWith("BMP") || extension.EndsWith("GIF") || extension.EndsWith("JPG") || extension.EndsWith("TIF") || extension.EndsWith("PNG") || extension.EndsWith("JPEG") || extension.EndsWith("TIFF") || extension.EndsWith("WMF"))
                    file_types.Add(_fb7d_.BITMAP);
                else if (extension.EndsWith("TXT") || extension.EndsWith("CSV"))
                    file_types.Add(_fb7d_._e3f_);
            }
            catch
            {
                file_types.Clear();
            }

            // Appends every remaining enum value in declaration order after the guessed one. For
            // "a.dxf" the list becomes DXF followed by all other types except DXF, so a misnamed
            // file can still load.
            foreach (_fb7d_ type in Enum.GetValues(typeof(_fb7d_)))
                if (!file_types.Contains(type))
                    file_types.Add(type);
            
            GalriVia._c5f_ circ = null;
            
            foreach (_fb7d_ type in file_types)
            {
                //load from circ
                if (type == _fb7d_.CIRC)
                {
                    // Project.file_name is passed along with the file, so the import can work
                    // relative to the current project.
                    circ = import._f1f13_(file_name, Project.file_name);

                    if (circ != null)
                        break;
                }

                if (type == _fb7d_.DXF)
                {
                    GalriVia._cb3_ dxf_reader = new GalriVia._cb3_(null, _f98f_);
                    // A result that is not null ends the probing; the reader's own file name is
                    // not relied upon, so file_name is set on the circuit.
                    circ = dxf_reader._f1952_(file_name, _f4fd_, 4.0);

                    if (circ != null)
                    {
                        circ.file_name = file_name;
                        break;
                    }
                }
                
                if (type == _fb7d_._e3f_)
                {
                    // A text import counts only when it yields at least one item; the circuit
                    // built for it is empty, and the items are placed later by _fc31_ in _fb80_.
                    imported_items = _fc28_(file_name, out imported_flag);

                    if (imported_items != null && imported_items.Count > 0)
                    {
                        circ = new GalriVia._c5f_(_f4fd_);

                        circ.file_name = file_name;

                        break;
                    }
                }
                
                if (type == _fb7d_.BITMAP)
                {
                    try
                    {
                        // A file that GDI+ cannot open throws here, and the catch below keeps circ
                        // null so the loop goes on to the next type.
                        using (Bitmap bmp = new Bitmap(file_name))
                            if (bmp != null)
                            {
                                // Only images with each side between 1 and 9999 pixels become a
                                // component; larger images leave circ null.
                                if (bmp.Width > 0 && bmp.Height > 0 && 
                                    bmp.Width < 10000 && bmp.Height < 10000)
                                {
                                    GalriVia._c5f_._c60_<GalriVia.FTComponent> comps = new GalriVia._c5f_._c60_<GalriVia.FTComponent>(1, 1.0);
                                    GalriVia.FTComponent._c8e_._c90_._s20_ poly = new GalriVia.FTComponent._c8e_._c90_._s20_();
                                    GalriVia.FTComponent new_comp = new GalriVia.FTComponent(GalriVia._c8a_._f1577_.Bitmap);
									new_comp._f1539_._f15bb_ = GalriVia.FTComponent._c8e_._f15ba_.Foreground;
									new_comp._f37c_ = false;
									new_comp._f1539_._f15d0_("default");
									// The component's extent is the bitmap size in pixels, with a
									// 20 by 20 fallback when that size is not positive.
									Size bmp_size = bmp.Size;
									if (bmp_size.Width > 0 && bmp_size.Height > 0)
										new_comp._f1539_.extent = new GalriVia._s17_((SizeF)bmp_size);
									else
										new_comp._f1539_.extent = new GalriVia._s17_((double)20, (double)20);

									// The polygon is centred on the component origin, starting at
									// minus half the extent; a 200 by 100 bitmap starts at (-100,
									// -50).
									poly._f162a_(file_name, new PointD(-(new_comp._f1539_.extent.Width / 2), -(new_comp._f1539_.extent.Height / 2)), new_comp._f1539_.extent, true);
									new_comp._f1539_._f16f6_(new GalriVia.FTComponent._c8e_._c90_._s20_[] { poly }, 0);
									// The component is placed at (_fe4_, _fe4_) in the new
									// circuit.
									new_comp._f1539_.origin = new PointD(_fe4_, _fe4_);
									comps.Add(new_comp);
									circ = new GalriVia._c5f_(_f4fd_, comps);
									circ.file_name = file_name;
								}
								// Once the bitmap has opened, the loop stops here whether or not a
								// component was built, so the types after BITMAP are not tried.
								break;
							}
                    }
                    catch
                    {
                        circ = null;
                    }
                }
				
				if (type == _fb7d_.CT)
				{
					// This constructor reads the file directly; the circuit is kept only if its
					// _f336_ collection holds at least one entry.
					circ = new GalriVia._c5f_(file_name, _f4fd_);
					if (circ._f336_.Count >= 1)
						break;
					else
						circ = null;
				}
			}

            try
            {
                // A circuit with no stored time gets the file's last write time as a UTC FILETIME;
                // a failure to read it is ignored.
                if (circ != null && circ._f1236_ == 0)
                    circ._f1236_ = File.GetLastWriteTimeUtc(file_name).ToFileTime();
            }
            catch
            {
            }
            
            return circ;
		}
			
		/// <summary>
		/// Returns the window showing file_name, or null when nothing was opened. A null return
		/// with already_loaded true means the file is the current project file.
		/// </summary>
		public _c8_ _fb80_(string file_name, out bool already_loaded, bool show_read_only_warning, bool check_changed_file)
		{
			already_loaded = false;
			// check whether file was already loaded
			_c8_ child = null;
			try
			{
                // Names are compared case-insensitively. Every open window is checked, so if
                // several windows match, the last one is returned, and each of them is brought to
                // the front.
                foreach (_c8_ window in _f99f_)
                    if (window._f9f_.file_name != null && window._f9f_.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
                    {
                        child = window;
                        window.BringToFront();
                        already_loaded = true;
                    }

                if (already_loaded)
                {
                    // _fb71_(false) reports whether changed files were found, in which case the
                    // project window and _fa81_ are refreshed.
                    if (check_changed_file && _fb71_(false))
                    {
                        prj_wnd._fb83_(Project);
                        _fa81_();
                    }
					return child;
				}

				// check whether file is in project
				if (Project._f1bf4_ != null)
				{
					// check whether circuit with same file name is already loaded
					foreach (GalriVia._c5f_ circ in Project._f1bf4_)
						if (circ.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
						{
							// A project circuit with _f123c_ set is opened only when _fb77_ gives
							// it a result; otherwise the whole open is abandoned with null and no
							// message.
							if (!circ._f123c_ || _fb77_(circ) != null)
								break;
							else
								return null;
						}
					
					// check whether file name is already in use and project
					foreach (GalriVia._c5f_ circ in Project._f1bf4_)
						if (circ.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
						{
							// The window is built on the circuit object the project already holds,
							// so the project tree and the window share one instance and the file
							// is not read again.
							child = new _c8_(this, circ);
							
							if (child._f9f_ != null)
							{
								_f99f_.Add(child);
								child._fee_();
								child.Zoom(1, false);
								// The status is read before Show, because showing the window and
								// checking changed files may alter it.
								GalriVia._c5f_._f1245_ status = child._f9f_._f1246_;
								
								// A maximized active window is restored before the new one is
								// shown, and the new window is then maximized, so the MDI area
								// keeps one maximized child.
								if (_fa75_ != null && _fa75_.WindowState == FormWindowState.Maximized)
								{
									_fa75_.WindowState = FormWindowState.Normal;
									child.Show();
									child.WindowState = FormWindowState.Maximized;
								}
								else
									child.Show();

								if (check_changed_file && _fb71_(false))
								{
									prj_wnd._fb83_(Project);
									_fa81_();
								}

								if (status == GalriVia._c5f_._f1245_._e53_)
									child._f118_(_c8_._fb2_._e2d_, false);
								
								// The read-only notice takes priority over the _f119a_ notice;
								// _f119a_ is cleared only when the notice is actually shown.
								if (child._f9f_._f1199_ && show_read_only_warning != false)
									MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFileIsReadOnly"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
								else if (child._f9f_._f119a_)
								{
									if (show_read_only_warning)
									{
										child._f9f_._f119a_ = false;

                                        MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFileIsFromProfessionalVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
								}

								return child;
							}
                        }
				}
				
				// The loader delegate and its arguments go to _fc55_ as an object array: slot 0 is
				// the delegate and slots 1 to 3 are file_name, imported_items and imported_flag.
				object[] e = new object[4];
				e[0] = new LoadFileDelegate(_fb7e_);
				e[1] = file_name;
				List<_s6_> imported_items = null;
				e[2] = imported_items;
				bool imported_flag = false;
				e[3] = imported_flag;

				GalriVia._c5f_ loaded_circ = _fc55_(e, false, "~TitleWaitWhileLoading") as GalriVia._c5f_;
				
				// The slots are read back after the call because _fb7e_ passes file_name as ref
				// and the imported items and flag as out parameters.
				file_name = e[1] as string;
				imported_items = e[2] as List<_s6_>;
				imported_flag = (bool)e[3];
				
				if (loaded_circ != null)
				{
					child = new _c8_(this, loaded_circ);
					
					if (child._f9f_ != null)
					{
						_f99f_.Add(child);
						child._fee_();
						child.Zoom(1, false);
						if (child._f9f_._f1246_ == GalriVia._c5f_._f1245_._e53_)
							child._f118_(_c8_._fb2_._e2d_, false);
						
						if (_fa75_ != null && _fa75_.WindowState == FormWindowState.Maximized)
						{
							_fa75_.WindowState = FormWindowState.Normal;
							child.Show();
							child.WindowState = FormWindowState.Maximized;
						}
						else
							child.Show();
						
						// Imported text items are placed into the new window's circuit after it is
						// shown; when imported_flag is set, _fc6f_ also runs.
						if (imported_items != null && imported_items.Count > 0)
						{
							_fc31_(imported_items, child, false);

							if (imported_flag)
								_fc6f_();
						}

						if (child._f9f_._f1246_ == GalriVia._c5f_._f1245_._e53_)
							child._f118_(_c8_._fb2_._e2d_, false);

						_fa81_();

						if (child._f9f_._f1199_ && show_read_only_warning != false)
							MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFileIsReadOnly"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
						else if (child._f9f_._f119a_)
						{
							if (show_read_only_warning)
							{
								child._f9f_._f119a_ = false;
                                
                                MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFileIsFromProfessionalVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}

						try
						{
							// The time stamp is set here as well as in _fb7e_, so circuits created
							// from imported items also get the file time.
							if (loaded_circ._f1236_ == 0)
								loaded_circ._f1236_ = File.GetLastWriteTimeUtc(file_name).ToFileTime();
						}
						catch
						{
						}
						return child;
					}
					else
					{
						// A window whose circuit did not survive construction is closed, and the
						// method falls through to the project checks below.
						child.Close();
						loaded_circ = null;
					}
				}
			}
			catch
			{
			}
			
			// Reached when no circuit window could be made, including after any exception above,
			// which the empty catch hides.
			try
			{
				// if no circuit was loaded, check whether project should be loaded
                if (Project != null && Project.file_name != null && Project.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
                {
                    already_loaded = true;
                    return null;
                }
                else if (File.Exists(file_name))
                {
                    // A .PRJ file replaces the current project only if _fba4_ allows it; a
                    // successful _fb9d_ suppresses the failure message, but null is still returned
                    // because no circuit window exists.
                    if (Path.GetExtension(file_name).ToUpperInvariant() == ".PRJ")
                    {
                        if (!_fba4_())
                            return null;

                        if (_fb9d_(file_name))
                            show_read_only_warning = false;
                    }

                    // A .LIB file is handed to _f4fa_._f42e_, and a result that is not null
                    // suppresses the failure message.
                    if (Path.GetExtension(file_name).ToUpperInvariant() == ".LIB")
					{
						if (_f4fa_._f42e_(file_name) != null)
							show_read_only_warning = false;
					}
                }

			}
            catch { }

			if (show_read_only_warning)
			{
				// The version stored in the file is compared with _f8ee_ to choose between the
				// newer-version message and the plain failure message.
				if (GalriVia._cf4_._f1f12_(file_name) > _f8ee_)
					MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFileIsFromNewerVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				else
					MessageBox.Show(file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFailedToLoadFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
					
			return null;
		}
				
		/// <summary>
		/// Menu handler that lets the user pick files to add to the project's root node.
		/// </summary>
		private void _fb81_(object sender, System.EventArgs e)
		{
			GalriVia._ce6_ node = Project._f1bf4_;
			if (node != null) _fb87_(node);
		}

		/// <summary>
		/// Adds file_name to Node unless the project root already contains it, and returns true
		/// only when something was added.
		/// </summary>
		private bool _fb82_(GalriVia._ce6_ Node, string file_name)
		{
			if (!Project._f1bf4_._f1202_(file_name))
			{
				_c8_[] children;
				GalriVia._c5f_ circ;

                // If the file is open in a window, that window's circuit instance is added, so the
                // window and the tree share it; only the first window returned by _fa79_ is used.
                if ((children = _fa79_(file_name)) != null && children[0]._f9f_ != null)
                {
                    if (!Node._f1bed_(children[0]._f9f_))
                        return false;

                    Project._f1c07_(Node, _f4fd_);
                    return true;
                }
				else if ((circ = Node._f1bed_(file_name, _f4fd_, new GalriVia._cf4_.AskForPasswordDelegate(_fb7c_))) != null)
				{
					// When the project's _fc3c_ is set, a circuit without _f123c_ is also passed
					// to _fc36_ by file name.
					if (Project._fc3c_ && !circ._f123c_) _fc36_(file_name);

				    Project._f1c07_(Node, _f4fd_);
                    return true;
				}
			}
        
            return false;
		}
		
		public void _fb83_()
		{
			if (prj_wnd != null) prj_wnd._fb83_(Project);
		}

		/// <summary>
		/// Adds the files under node through the private overload, run by _fc55_ under a wait
		/// title, and refreshes everything only when the result is true.
		/// </summary>
		public void _fb84_(string[] files, GalriVia._ce6_ node, int insert_before)
		{ 
			bool update = false;
			object[] param = new object[5];
			// The delegate is bound to the private overload with four parameters, chosen by its
			// signature; update enters it as false.
			param[0] = new AddProjectDelegate(_fb84_);
			param[1] = files;
			param[2] = node;
			param[3] = insert_before;
			param[4] = update;

			if (_fc55_(param, false, "~TitleWaitWhileLoading") as bool? == true)
			{
				Project._f1281_ = true;
				prj_wnd._fb83_(Project);
				_fb9f_();
				_fa81_();
			}
		}
		
		/// <summary>
		/// Adds each existing path with _fb82_ and then places it at insert_before; paths that do
		/// not exist are skipped without a message.
		/// </summary>
		private bool _fb84_(string[] files, GalriVia._ce6_ node, int insert_before, bool update)
		{
			foreach (string path in files)
				if (File.Exists(path))
				{
					if (_fb82_(node, path)) update = true;

					// The position is applied even when _fb82_ added nothing, so a file already in
					// node is moved to insert_before.
					if (node._f1202_(path))
						node._f1beb_(node._f1be4_(path), insert_before);
				}
		   
			return update;
		}
		
		/// <summary>
		/// Puts circ into new_node at position insert_before; when new_node does not yet contain
		/// it, Project._f1be9_ is called on it before it is added.
		/// </summary>
		public void _fb85_(GalriVia._c5f_ circ, GalriVia._ce6_ new_node, int insert_before)
		{
			if ((new_node.Circuits == null) || (!new_node.Circuits.Contains(circ)))
			{
				Project._f1be9_(circ);
				new_node._f1bed_(circ);
			}

			// A negative position becomes 0, so the circuit then goes to the front.
			if (insert_before < 0) insert_before = 0;
				
			if (insert_before >= 0)
				new_node._f1beb_(circ, insert_before);

			Project._f1281_ = true;
			prj_wnd._fb83_(Project);
			_fb9f_();
			_fa81_();
		}
		
		/// <summary>
		/// Moves node under new_node. If it is already a child there, it is moved to the first
		/// place; otherwise it is moved only when node._f1be5_(new_node, true) is false.
		/// </summary>
		public void _fb86_(GalriVia._ce6_ node, GalriVia._ce6_ new_node)
		{
			if ((new_node._f1bba_ != null) && (new_node._f1bba_.Contains(node)))
			{
				new_node._f1bba_.Remove(node);
				new_node._f1bba_.Insert(0, node);
			}
			else if ((new_node._f1bba_ == null) || (!new_node._f1bba_.Contains(node)))
				if (!node._f1be5_(new_node, true))
				{
					Project._f1bea_(node);
					new_node._f1bee_(node);
				}
				
			Project._f1281_ = true;
			prj_wnd._fb83_(Project);
			_fb9f_();
			_fa81_();
		}
		
		/// <summary>
		/// Shows a multi-select file dialog with a preview from _cf4_._f196f_ and adds every chosen
		/// file to Node; the view is refreshed once if any file was added.
		/// </summary>
		public void _fb87_(GalriVia._ce6_ Node)
		{
			GalriVia._cf4_ import = new GalriVia._cf4_(_f4fd_);
			GalriVia._cb7_ dialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(import._f196f_), false);
			dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
			dialog._fa50_ = _fa5f_._fa50_;
			dialog._f1b76_.AddExtension = true;
			dialog._f1b76_.InitialDirectory = _faea_(".CIRC");
			dialog._f1b76_.Filter = String.Format("{0} (*.circ;*.ct)|*.circ;*.ct|{1}|*.*", GalriVia._c81_._f14bb_("~FileTypeCircuitFiles"), GalriVia._c81_._f14bb_("~FileTypeAllFiles"));
			dialog._f1b76_.Multiselect = true;
			
			DialogResult rc = dialog.ShowDialog(this);
            string[] file_names = dialog._f1b76_.FileNames;
			
			// The dialog's _fa50_ setting is copied back to _fa5f_, so the user's choice carries
			// over to later dialogs.
			_fa5f_._fa50_ = dialog._fa50_;
			
			dialog.Dispose();
			
			if (rc == DialogResult.OK && file_names.Length > 0)
			{
				// Only the first selected file is passed to _faeb_.
				_faeb_(file_names[0]);
				bool update = false;
				foreach (string path in file_names)
					if (_fb82_(Node, path)) update = true;

				if (update)
				{
					Project._f1281_ = true;
					prj_wnd._fb83_(Project);
					_fb9f_();
					_fa81_();
				}
			}
		}
		
		/// <summary>
		/// Adds a single file and refreshes the view when it was added; unlike the dialog version,
		/// it reports the result.
		/// </summary>
		private bool _fb87_(GalriVia._ce6_ Node, string file_name)
		{
			if (_fb82_(Node, file_name))
			{
				Project._f1281_ = true;
				prj_wnd._fb83_(Project);
				_fb9f_();
				_fa81_();
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Adds an open circuit to node; a circuit without a file name first goes through _fb63_
		/// and is skipped if it still has none.
		/// </summary>
		public void _fb88_(GalriVia._c5f_ circ, GalriVia._ce6_ node)
		{
			try
			{
				if (circ.file_name == null) _fb63_(circ);
				if (circ.file_name == null) return;
				
				// The circuit is added only if the root does not contain it yet and node accepts
				// it, so adding the same circuit twice changes nothing.
				if (!Project._f1bf4_._f1202_(circ) && node._f1bed_(circ))
				{
					if (Project._fc3c_) _fc36_(circ.file_name);

					Project._f1281_ = true;
					
					prj_wnd._fb83_(Project);

					Project._f1c07_(node, _f4fd_);
					_fb9f_();
					_fa81_();
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Adds the active window's circuit to node; nothing happens without an active window, and
		/// errors are swallowed.
		/// </summary>
		public void _fb89_(GalriVia._ce6_ node)
		{
			try
			{
				_c8_ child = _fa75_;

				if (child != null && child._f9f_ != null)
					_fb88_(child._f9f_, node);
			}
			catch
			{
			}
		}
		
		private void _fb8a_(object sender, System.EventArgs e)
		{
			try
			{
				GalriVia._ce6_ node = Project._f1bf4_;

				_fb89_(node);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Removes the circuit stored under ct_file_name from the project. When _fc3c_ is set, the
		/// circuit is first exported into the project folder, and its own file may be deleted
		/// afterwards.
		/// </summary>
		public void _fb8b_(string ct_file_name)
		{
			try
			{
				// The original name is kept for the deletion step, because ct_file_name is
				// replaced by the export target.
				string removed_file_name = ct_file_name;
				if (Project._fc3c_)
				{
					GalriVia._c5f_ circ = Project._f1bf4_._f1be4_(ct_file_name);
					if (circ != null)
					{
						string prj_path = Path.GetDirectoryName(Project.file_name);
						string file_name = Path.GetFileName(ct_file_name);
						ct_file_name = Path.Combine(prj_path, file_name);
						// A free name is found by suffixing a number: for project folder D and
						// "amp.ct", the tries are D\amp.ct, D\amp_1.ct, D\amp_2.ct and so on; a
						// circuit whose own file is D\amp.ct therefore exports to D\amp_1.ct.
						int num = 1;
						while (File.Exists(ct_file_name))
						{
							string file_name_without_extension = Path.GetFileNameWithoutExtension(file_name)+"_";
							string ext = Path.GetExtension(file_name);
							ct_file_name = Path.Combine(prj_path, file_name_without_extension + num.ToString() + ext);
							num++;
						}

						GalriVia._cf4_ export = new GalriVia._cf4_(_f4fd_);
						export._f1e47_ = _f8ec_;
						export._f1e48_ = _f8ed_;
						// A failed export stops the removal, so the circuit stays in the project.
						if (!export._f1f50_(ct_file_name, circ, Project.file_name, false, _fa5f_._f9fc_))
						{			
							MessageBox.Show(ct_file_name+"\n"+GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						// An export written under the circuit's own name is not deleted below.
						if (string.Equals(ct_file_name, removed_file_name, StringComparison.OrdinalIgnoreCase)) removed_file_name = null;
					}
				}

				// A successful export renames the circuit to the exported file, so it is removed
				// under that name.
				if (Project._f1c02_(ct_file_name))
				{
					Project._f1281_ = true;
					prj_wnd._fb83_(Project);
					_fb9f_();
					_fa81_();
				}

				try
				{
					// After removal, the circuit's own file (never the fresh export) is deleted
					// only when it lies in the project folder and the backup call agrees. Files
					// outside the project are never deleted here.
					if (removed_file_name != null && Path.GetDirectoryName(Project.file_name).ToLower() == Path.GetDirectoryName(removed_file_name).ToLower() && GalriVia._cd1_._f1aed_(removed_file_name))
						File.Delete(removed_file_name);
				}
				catch
				{
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Removes the active window's circuit from the project and then calls _f127f_ on it; the
		/// window stays open.
		/// </summary>
		public void _fb8e_()
		{
			try
			{
				_c8_ circ_win = _fa75_;
				string circ_file = circ_win._f9f_.file_name;
				_fb8b_(circ_file);
				circ_win._f9f_._f127f_();
			}
			catch
			{
			}
		}
		
		private void _fb8f_(object sender, System.EventArgs e)
		{
			_fb8e_();
		}
		
		/// <summary>
		/// Copies the files in sourceFolder to destFolder, overwriting existing ones, and recurses
		/// into subfolders when asked. It returns false on the first failure; exceptions are caught
		/// and turned into false.
		/// </summary>
		private bool _fb90_(string sourceFolder, string destFolder, bool include_subfolders, Dictionary<string, bool> copy_files)
		{
            try
            {
                if (!Directory.Exists(destFolder))
                    Directory.CreateDirectory(destFolder);

                // get Files & Copy
                string[] files = Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                    if (copy_files == null || copy_files.ContainsKey(file.ToUpper()))
                    {
                        string fileName = Path.GetFileName(file);
                        string dest = Path.Combine(destFolder, fileName);

                        File.Copy(file, dest, true);
                    }

                // Sub folders
                if (include_subfolders)
                {
                    string[] folders = Directory.GetDirectories(sourceFolder);
                    foreach (string folder in folders)
                        if (destFolder.ToUpper() != folder.ToUpper())
                        {
                            string name = Path.GetFileName(folder);
                            string dest = Path.Combine(destFolder, name);
                            if (!_fb90_(folder, dest, include_subfolders, copy_files))
                                return false;
                        }
                }
                return true;
            }
            catch
            {
            }
        
            return false;
        }

		/// <summary>
		/// Shows the not-available message and always returns false.
		/// </summary>
		private bool _fb91_()
		{
			MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}
		
		/// <summary>
		/// Creates a new project file and makes it the current project; the outer loop runs again
		/// only when a target folder already exists.
		/// </summary>
		private void _fb97_(object sender, EventArgs e)
		{
			GalriVia._cf4_ import = new GalriVia._cf4_(_f4fd_);
			
			while (true)
			{
				GalriVia._cb7_ dialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(import._f196f_), true, GalriVia._c81_._f14bb_("~TitleNewProject"));
				dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
				dialog._f1b87_.AddExtension = true;
				dialog._f1b87_.DefaultExt = "prj";
				dialog._f1b87_.InitialDirectory = _faea_(".PRJ");
				dialog._f1b87_.Filter = String.Format("{0} (*.prj)|*.prj|{1}|*.*", GalriVia._c81_._f14bb_("~FileTypeProjectFiles"), GalriVia._c81_._f14bb_("~FileTypeAllFiles"));
				dialog._f1b87_.FileName = "noname.prj";

				DialogResult rc	 = DialogResult.OK;
				string file_name = dialog._f1b87_.FileName;
				
				dialog.Dispose();
				
				if (rc != DialogResult.OK)
				{
					return;
				}
				
				// The current state is cleared through _f4fa_._f431_ and _fba2_ before the new
				// project is built.
				_f4fa_._f431_();
				_fba2_();
				
				_faeb_(file_name);
				
				{
                    try
                    {
                        string dirPath = Path.GetDirectoryName(file_name);
                        // With the _fa5f_._f9ff_ option set, a project placed in a folder that
                        // already holds visible files gets its own subfolder; hidden, system and
                        // temporary files do not count.
                        if (_fa5f_._f9ff_ && Directory.Exists(dirPath))
                        {
                            bool is_empty_dir = true;
                            try
                            {
                                string[] contents = Directory.GetFiles(dirPath);
                                if (contents != null && contents.Length > 0)
                                {
                                    foreach (string file in contents)
                                        if ((File.GetAttributes(file) & 
                                            (FileAttributes.Hidden | FileAttributes.System | FileAttributes.Temporary)) == 0)
                                        {
                                            is_empty_dir = false;
                                            break;
                                        }
                                }
                            }
                            catch
                            {
                            }

                            if (!is_empty_dir)
                            {
                                if (File.Exists(file_name))
                                {
                                    try
                                    {
                                        // An existing file at the chosen location is passed to
                                        // _cd1_._f1aed_ and then deleted; any failure is ignored.
                                        GalriVia._cd1_._f1aed_(file_name);
                                        File.Delete(file_name);
                                    }
                                    catch
                                    {
                                    }
                                }


                                string fileName = Path.GetFileName(file_name);
                                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file_name);
                                int num = 1;
                                // The subfolder is named after the project file:
                                // C:\Work\noname.prj becomes C:\Work\noname\noname.prj.
                                string path = Path.Combine(dirPath, fileNameWithoutExtension);

								if (Directory.Exists(path))
								{
									string tmp = GalriVia._c81_._f14bb_("~MessageFolderExistsEnterNewName");
									// The localized message's '#' placeholder, together with the
									// whitespace around it, is replaced by the quoted path on a
									// line of its own.
									tmp = System.Text.RegularExpressions.Regex.Replace(tmp, @"\s*'#'\s*", Environment.NewLine + "'" + path + "'" + Environment.NewLine);
									MessageBox.Show(tmp, _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									// An existing folder is not reused: the warning is shown and
									// the outer loop starts over with a new dialog.
									continue;
								}

								while (true)
								{
									if (!Directory.Exists(path) || Directory.GetFiles(path).Length < 1)
									{
										Directory.CreateDirectory(path);
										file_name = Path.Combine(path, fileName);
										break;
									}

									num++;
									path = Path.Combine(dirPath, fileNameWithoutExtension + "_" + num.ToString());
								}
							}
						}
					}
					catch
					{
					}
				}
				
				GalriVia._cf4_ export = new GalriVia._cf4_(_f4fd_);
				export._f1e47_ = _f8ec_;
				export._f1e48_ = _f8ed_;

				GalriVia._ce9_ project = new GalriVia._ce9_(file_name);
			
				// The new project gets an empty root node whose text is the file name without
				// extension.
				project._f1bf4_ = new GalriVia._ce6_(null);
				project._f1bf4_.text = Path.GetFileNameWithoutExtension(file_name);

                project._f1bf4_._f119e_ = new DesignationFormat(true);
                project._f1bf4_._f9d1_ = GalriVia._c81_._f9d1_;

                // The project's _fc3c_ flag is taken from the current option _fa5f_._f9fe_.
                project._fc3c_ = _fa5f_._f9fe_;

                if (_fa5f_._f9fd_)
                    GalriVia._cd1_._f1aed_(file_name);

                // A failed save only shows a message; the new project still becomes current below.
                if (!export._f1f5b_(file_name, project, _fa6e_, null))
					MessageBox.Show(file_name+"\n"+GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				// Project is assigned inside the call, so the project window is built from the new
				// project.
				prj_wnd._fb83_(Project = project);
				_fbaf_(project._f1bf4_);
				
				_fb9f_();
				
				_fa81_();

				break;
			}
		}
		
		/// <summary>
		/// Lets the user pick a project file and opens it with _fb9d_; a message is shown if the
		/// extension is not .PRJ, if _fba4_ refuses, or if loading fails.
		/// </summary>
		private void _fb99_(object sender, EventArgs e)
		{
			GalriVia._cf4_ import = new GalriVia._cf4_(_f4fd_);
			GalriVia._cb7_ dialog = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(import._f196f_), false, GalriVia._c81_._f14bb_("~TitleOpenProject"));
			dialog._f1b77_ = GalriVia.Controls._f1b83_.Bottom;
			dialog._f1b76_.AddExtension = true;
			dialog._f1b76_.InitialDirectory = _faea_(".PRJ");
			dialog._f1b76_.Filter = GalriVia._c81_._f14bb_("~FileTypeProjectFiles")+" (*.prj)|*.prj;|"+GalriVia._c81_._f14bb_("~FileTypeAllFiles")+"|*.*";
			DialogResult rc = dialog.ShowDialog(this);

			string file_name = dialog._f1b76_.FileName;
			
			dialog.Dispose();
			
			if (rc == DialogResult.OK)
			{
				_faeb_(file_name);

				bool result = false;

				if (Path.GetExtension(file_name).ToUpperInvariant() == ".PRJ" && _fba4_()) result = _fb9d_(file_name);
				else result = false;
				
				if (!result) MessageBox.Show(file_name+"\n"+GalriVia._c81_._f14bb_("~MessageFailedToLoadFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	
		/// <summary>
		/// Background worker body. The argument is an object array holding the file name and the
		/// circuits of the open windows; the loaded project, or null, becomes e.Result.
		/// </summary>
		private void _fb9b_(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				string file_name = (string)((object[])e.Argument)[0];
				GalriVia._c5f_[] circuits = (GalriVia._c5f_[])((object[])e.Argument)[1];
			
				GalriVia._cf4_ import = new GalriVia._cf4_(_f4fd_);
				import._f1e4c_ = new GalriVia._cf4_.AskForPasswordDelegate(_fb7c_);

                // The circuits of the open windows are passed in along with a progress callback.
                GalriVia._ce9_ prj = import._f1f33_(file_name, circuits, new GalriVia._ce5_.SetProgressBarValueDelegate(_f3eb_), false);
			
                if (prj == null)
                {
                    // If that returns null, _cce_._f1a64_ is tried, and its result is kept only if
                    // the root exists and has either a _f1bbb_ entry or a child node.
                    prj = GalriVia._cce_._f1a64_(file_name, _f4fd_, _fa5f_._f9f7_, new GalriVia._ce5_.SetProgressBarValueDelegate(_f3eb_));

                    if (prj._f1bf4_ == null || (prj._f1bf4_._f1bbb_.Count < 1 && (prj._f1bf4_._f1bba_ == null || prj._f1bf4_._f1bba_.Count < 1)))
                        prj = null;
                }
				
				e.Result = prj;
			}
			catch
			{
				e.Result = null;
			}
		}
				
		/// <summary>
		/// Runs when the worker finishes; it stores the result in _f3e7_ and closes the wait dialog
		/// with OK, or with Cancel when the work was cancelled.
		/// </summary>
		private void _fb9c_(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				if (_f9a3_ != null)
				{
					_f9a3_.DialogResult = DialogResult.Cancel;
					_f9a3_.Close();
				}
			}
			else
			{
				_f3e7_ = (GalriVia._ce9_)e.Result;
			
				if (_f9a3_ != null)
				{
					_f9a3_.DialogResult = DialogResult.OK;
					_f9a3_.Close();
				}
			}
		}
		
		
		/// <summary>
		/// Opens a project file on the background worker behind a wait dialog, and makes it current
		/// when it has a root node. It returns true only in that case.
		/// </summary>
		private bool _fb9d_(string file_name)
		{
			_f4fa_._f431_();
			_fba2_();
			// Update repaints the form before the blocking wait dialog appears.
			this.Update();
			
            List<GalriVia._c5f_> circs = new List<GalriVia._c5f_>();

			// Each circuit of an open window is passed once, even if several windows show it.
			foreach (_c8_ child in _f99f_)
				if (!circs.Contains(child._f9f_)) circs.Add(child._f9f_);

			GalriVia._c5f_[] circuits = new GalriVia._c5f_[circs.Count];
			circs.CopyTo(circuits);
			
			DialogResult rc;
			
			try
			{
				_f3e7_ = null;
				_f9a3_ = new GalriVia._ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileLoading"));
				_fb9a_.RunWorkerAsync(new object[2] {file_name, circuits});
				// If the worker finished before ShowDialog, _fb9c_ has already set a DialogResult
				// on the dialog, so that result is used instead of showing a dialog that was
				// already closed.
				rc = (_f9a3_.DialogResult == DialogResult.None) ? _f9a3_.ShowDialog(this) : _f9a3_.DialogResult;
				_f9a3_ = null;				
				if (rc != DialogResult.OK)
					return false;
			}
			catch
            {
				_f3e7_ = null;
			}

			// The result is taken out of the shared field and the field is cleared, so a later
			// load cannot see a stale project.
			GalriVia._ce9_ prj = _f3e7_;
			_f3e7_ = null;
			
			try
			{
				if (prj != null && prj._f1bf4_ != null)
				{
					GalriVia._ce9_._s2e_ stream;
					GalriVia._c8a_._c8c_ circuit_stream;

					// Before the switch, the current project's circuit state is handed to _f1bfc_
					// and _f124f_, each with a new empty circuit.
					Project._f1bfc_(new GalriVia._c5f_(_f4fd_), out stream, out circuit_stream, true, true, true, true, true);
					Project._f124f_(new GalriVia._c5f_(_f4fd_));
				
					// A node found by _f1bef_ is processed with _f1be7_ and registered with _f4fa_
					// under the project's file name.
					GalriVia._ce6_ cBlock = prj._f1bf4_._f1bef_();
                
					if (cBlock != null)
                    {
                        cBlock._f1be7_();
						_f4fa_._f42e_(cBlock, prj.file_name, true);
                    }
										
					prj._f1c09_(_f4fd_);
					
					// The project window is rebuilt from prj before Project is assigned.
					prj_wnd._fb83_(prj);
					Project = prj;
					
					_fb9f_();
					
					_fa81_();
				}
			}
			catch
			{
			}
			
			_f9a3_ = null;
			
			if (prj != null && prj._f1bf4_ != null)
			{
				// The follow-up calls _fb09_ and _fbed_ run only after a project with a root node
				// has been installed.
				_fb09_(file_name);
				
				_fbed_();
			}
		
			if (prj != null)
				return (prj._f1bf4_ != null);

			return false;
		}
		
		/// <summary>
		/// Rebuilds the tab strip from the open windows whose circuits belong to the project, then
		/// resolves each circuit's stored ID list into tree paths.
		/// </summary>
		public void _fb9f_()
		{
			try
			{
				// _f9b4_ is true only while the tabs are being cleared and rebuilt, and it is
				// reset once they are done.
				_f9b4_ = true;
				_fd41_.SuspendLayout();
				_fd41_.TabPages.Clear();
			
				if (Project != null && Project._f1bf4_ != null)
				{
					foreach (_c8_ child in _f99f_)
						if (Project._f1bf4_._f1202_(child._f9f_))
						{
							// The tab title comes from the circuit's _f123d_ and its tooltip from
							// the window text; tab order follows the window list.
							TabPage tab_page = new TabPage(child._f9f_._f123d_);
							tab_page.ToolTipText = child.Text;
							_fd41_.TabPages.Add(tab_page);
						}
				}
				
				// The strip is hidden when no open window belongs to the project.
				if (_fd41_.TabPages.Count > 0)
					_fd41_.Show();
				else
                    _fd41_.Hide();
                
				_fd41_.ResumeLayout();
				_fa7d_();
				_f9b4_ = false;

				try
				{
					if (Project != null && Project._f1bf4_ != null)
					{
						Dictionary<long, string> path = new Dictionary<long, string>();

						// Maps each circuit ID to its path in the tree; when IDs repeat, the first
						// circuit keeps the entry.
						foreach (GalriVia._c5f_ circ in Project._f1bf4_)
							if (!path.ContainsKey(circ.ID))
								path.Add(circ.ID, Project._f1bf4_._f1be0_(circ));

						foreach (GalriVia._c5f_ circ in Project._f1bf4_)
							if (circ._f1244_._f11ff_ != null && circ._f1244_._f11ff_.Count > 0)
							{
								List<string> item_paths = new List<string>(circ._f1244_._f11ff_.Count);

								// IDs with no circuit in the project are dropped. With IDs [7, 9]
								// where 9 is missing, only one path results, so a stored list of
								// two differs.
								foreach (long ID in circ._f1244_._f11ff_)
									if (path.ContainsKey(ID))
										item_paths.Add(path[ID]);

								// The stored paths are replaced, and the circuit marked modified,
								// only when the count or the contents differ, so an unchanged tree
								// does not mark circuits as modified.
								if (circ._f1244_._f11fe_ == null || circ._f1244_._f11fe_.Count != item_paths.Count)
								{
									circ._f1281_ = true;
									circ._f1244_._f11fe_ = item_paths;
								}
								else if (!GalriVia._cd2_._f1afa_(circ._f1244_._f11fe_.ToArray(), item_paths.ToArray()))
								{
									circ._f1281_ = true;
									circ._f1244_._f11fe_ = item_paths;
								}
							}
					}
				}
				catch
				{
				}

			}
			catch
			{
			}
		}
		#endregion
	}
}
