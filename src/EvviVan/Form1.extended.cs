/*
 * Event handlers and helpers for the main form that turn menu and toolbar actions into changes on
 * the active view `_fa75_`, its circuit `_f9f_`, the shared settings object `_fa5f_` and the
 * project. Most handlers that change state call `_fa81_()` afterwards; several also redraw the
 * view through `_ffe_`. Edits to a circuit follow a fixed order: `_f12c6_` first, then the
 * changes, then either `_f12e9_` with an action key to record one undo step or a discard call. The
 * terminal strip and cable creators share one pattern: pick a circuit, propose a free designation,
 * confirm it in a dialog, build the component, and add it to the circuit. Manager windows are
 * looked up in `_f9bd_` by ID, so each circuit or project gets at most one window of each kind
 * from these handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using GalriVia;

namespace EvviVan
{
	public partial class _c2d_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores the cap chosen in the dropdown into `_fa5f_._f9c9_`. Each item maps to one cap;
		/// any other clicked item leaves the value as it was. The line button is then repainted and
		/// `_fa81_` runs.
		/// </summary>
		private void _fcd3_(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == _fd7f_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_NONE;
			if (e.ClickedItem == _fd87_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_ARROW1;
			if (e.ClickedItem == _fd88_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_ARROW2;
			if (e.ClickedItem == _fd89_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_ARROW3;
			if (e.ClickedItem == _fd8a_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_BLIND_PLUG0;
			if (e.ClickedItem == _fd8b_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_BLIND_PLUG1;
			if (e.ClickedItem == _fd8c_) _fa5f_._f9c9_ = GalriVia._f1a25_.CAP_BLIND_PLUG2;
			toolStripLineEnd.Invalidate();
			_fa81_();
		}

		/// <summary>
		/// Paints the line-start button. A horizontal line is drawn at mid-height from x=48 to 16
		/// pixels short of the right edge, the current `_f9c8_` cap is drawn at its left end, and
		/// the label sits at x=2. Example: a 24×100 button gives a line at y=12 from 48 to 84, with
		/// text top at 12 − Font.Height/2.
		/// </summary>
		private void _fcd4_(object sender, PaintEventArgs e)
		{
			int left = 48;
			int top = ((ToolStripDropDownButton)sender).Height / 2;
			int right = ((ToolStripDropDownButton)sender).Width - 16;
			int bottom = ((ToolStripDropDownButton)sender).Height / 2;
			Color colInk = Color.FromKnownColor(KnownColor.MenuText);
			Pen pen = GalriVia._c81_._f14db_(colInk);

			e.Graphics.DrawLine(pen, left, top, right, bottom);
			_fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), _fa5f_._f9c8_, true);
			SolidBrush brushText = GalriVia._c81_._f14de_(colInk);
			e.Graphics.DrawString(GalriVia._c81_._f14bb_("~LineStart"), this.Font, brushText, 2, bottom - this.Font.Height / 2);
		}

		/// <summary>
		/// Paints one dropdown item as a preview: a mid-height line inset 4 pixels on each side,
		/// with the cap that item stands for. No branch matches `_fd80_`, so that item shows only
		/// the bare line.
		/// </summary>
		private void _fcd5_(object sender, PaintEventArgs e)
		{
			int left = 4;
			int top = ((ToolStripMenuItem)sender).Height / 2;
			int right = ((ToolStripMenuItem)sender).Width - 4;
			int bottom = ((ToolStripMenuItem)sender).Height / 2;
			Color colInk = Color.FromKnownColor(KnownColor.MenuText);
			Pen pen = GalriVia._c81_._f14db_(colInk);

			e.Graphics.DrawLine(pen, left, top, right, bottom);
			if (sender == _fd81_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_ARROW1, true);
			if (sender == _fd82_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_ARROW2, true);
			if (sender == _fd83_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_ARROW3, true);
			if (sender == _fd84_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_BLIND_PLUG0, true);
			if (sender == _fd85_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_BLIND_PLUG1, true);
			if (sender == _fd86_) _fcd0_(e.Graphics, pen, colInk, new GalriVia.PointD(left, top), GalriVia._f1a25_.CAP_BLIND_PLUG2, true);
		}

		/// <summary>
		/// Same mapping as `_fcd3_`, but it writes the start cap `_f9c8_` from the items `_fd80_`
		/// to `_fd86_`.
		/// </summary>
		private void _fcd6_(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == _fd80_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_NONE;
			if (e.ClickedItem == _fd81_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_ARROW1;
			if (e.ClickedItem == _fd82_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_ARROW2;
			if (e.ClickedItem == _fd83_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_ARROW3;
			if (e.ClickedItem == _fd84_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_BLIND_PLUG0;
			if (e.ClickedItem == _fd85_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_BLIND_PLUG1;
			if (e.ClickedItem == _fd86_) _fa5f_._f9c8_ = GalriVia._f1a25_.CAP_BLIND_PLUG2;
			toolStripLineEnd.Invalidate();
			_fa81_();
		}

		private void _fcda_(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Takes the connector location from the clicked item's Tag. Items whose Tag is not a
		/// `_f15bc_` change nothing. A failed cast of the clicked item is caught, and `_fdb8_` is
		/// still invalidated and `_fa81_` still runs.
		/// </summary>
		private void _fcdb_(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ToolStripMenuItem menuItem = (ToolStripMenuItem)e.ClickedItem;
				if (menuItem.Tag is FTComponent._c8e_._f15bc_)
				{
					FTComponent._c8e_._f15bc_ connectorLocation = (FTComponent._c8e_._f15bc_)menuItem.Tag;
					_fa5f_._f9ca_ = connectorLocation;
				}
			}
			catch
			{
			}

			_fdb8_.Invalidate();
			_fa81_();
		}

		private void _fcdc_(object sender, System.EventArgs e)
		{
			_fbfe_(sender, e);
		}

		/// <summary>
		/// Flips `_fdb_` on the active view and copies the new value into `_fa5f_`, so both hold
		/// the same value. It does nothing when there is no view or the view has no circuit.
		/// </summary>
		public void _fcdd_(object sender, EventArgs e)
		{
			if (_fa75_ != null && _fa75_._f9f_ != null)
			{
				_fa75_._fdb_ = !_fa75_._fdb_;
				_fa5f_._fdb_ = _fa75_._fdb_;
				_ffe_(_fa75_._f9f_, false);
				_fa81_();
			}
		}

		/// <summary>
		/// Same toggle as `_fcdd_`, but for `_fdc_`.
		/// </summary>
		public void _fcde_(object sender, EventArgs e)
		{
			if (_fa75_ != null && _fa75_._f9f_ != null)
			{
				_fa75_._fdc_ = !_fa75_._fdc_;
				_fa5f_._fdc_ = _fa75_._fdc_;
				_ffe_(_fa75_._f9f_, false);
				_fa81_();
			}
		}

		public void _fcdf_(object sender, EventArgs e)
		{
		}

		public void _fce0_(object sender, EventArgs e)
		{
		}

		public void _fce1_(object sender, EventArgs e)
		{
		}

		private void _fce2_(object sender, System.EventArgs e)
		{
			_fcde_(sender, e);
		}

		private void _fce3_(object sender, EventArgs e)
		{
			_fcdd_(sender, e);
		}

		private void _fce4_(object sender, EventArgs e)
		{
		}

		private void _fce5_(object sender, EventArgs e)
		{
		}

		private void _fce6_(object sender, System.EventArgs e)
		{
			_fce7_(sender, e);
		}

		/// <summary>
		/// Toggles the view between two states: if `_f277_()` reports true it calls `_f2d0_`,
		/// otherwise `_f26e_`.
		/// </summary>
		private void _fce7_(object sender, System.EventArgs e)
		{
			if (_fa75_ != null)
			{
				if (_fa75_._f277_())
					_fa75_._f2d0_();
				else
					_fa75_._f26e_();
				_fa81_();
			}
		}

		/// <summary>
		/// Reopens files listed in the registry key `_f989_`, read from values named `_f984_`
		/// followed by 1 to `_f99d_`. Missing or empty values are skipped. Example: with `_f99d_`=4
		/// and only values 1 and 3 set, the list holds two files.
		/// </summary>
		private void _fce8_()
		{
			Microsoft.Win32.RegistryKey regKey = GalriVia._cd8_.OpenSubKey(_f989_);
			if (regKey != null)
			{
				ArrayList list = new ArrayList();
				for (int i = 1; i <= _f99d_; i++)
				{
					string file = (string)regKey.GetValue(_f984_ + i.ToString());
					if (file != null && file.Length > 0) list.Add(file);
				}

				regKey.Close();

				// The key is deleted before any file is opened, so the entries are consumed even
				// if opening one throws. Passing false means a missing key raises no error.
				try { Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(_f989_, false); }
				catch { }

				if (list.Count > 0)
				{
					foreach (string file_name in list)
					{
						bool read_only_reference;

						// The third argument is true only when exactly one file is listed.
						// `_fb06_` runs only for files that `_fb80_` opened (non-null result) and
						// did not mark as read-only references.
						if (_fb80_(file_name, out read_only_reference, list.Count < 2, false) != null && !read_only_reference) _fb06_(file_name);
					}
				}
			}
		}

		private void _fce9_(object sender, EventArgs e)
		{
			GalriVia._c81_._f14b6_(this, 0);
		}

		private void _fcea_(object sender, EventArgs e)
		{
			GalriVia._c81_._f14b6_(this, -1);
		}

		private void _fceb_(object sender, EventArgs e)
		{
			GalriVia._c81_._f14b6_(this, -2);
		}

		/// <summary>
		/// Collects each distinct circuit of the open panels whose `_f1281_` flag is set. Circuits
		/// inside the project's `_f1bf4_` are skipped when `Project._fc3c_` is true. These circuits
		/// are offered in the `_c3_` dialog.
		/// </summary>
		private void _fcec_(object sender, EventArgs e)
		{
			ArrayList read_write_references = new ArrayList();
			foreach (_c8_ panel in _f99f_) if (panel._f9f_._f1281_) if (!read_write_references.Contains(panel._f9f_)) if (Project == null || Project._f1bf4_ == null || !Project._fc3c_ || !Project._f1bf4_._f1202_(panel._f9f_)) read_write_references.Add(panel._f9f_);

			if (read_write_references.Count > 0)
			{
				_c3_ dlg = new _c3_(read_write_references);
				DialogResult dr = dlg.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					GalriVia._cf4_ exporter = new GalriVia._cf4_(_f4fd_);
					exporter._f1e47_ = _f8ec_;
					exporter._f1e48_ = _f8ed_;
					try
					{
						// Saves each listed circuit: files ending in .CIRC (any case) go through
						// the exporter, others through `_fb63_`. The first failure, an exception
						// or a non-OK dialog returns before any panel is closed.
						foreach (GalriVia._c5f_ circ in read_write_references)
						{
							if (System.IO.Path.GetExtension(circ.file_name).ToUpperInvariant() == ".CIRC")
							{
								if (exporter._f1f50_(circ.file_name, circ, null, false, this._fa6e_)) continue;
							}
							else if (_fb63_(circ)) continue;
							return;
						}
					}
					catch
					{
						return;
					}
				}
				else return;
			}

			// Iterates over a copy so that closing a panel cannot disturb the enumeration of
			// `_f99f_`. `_f1281_` is cleared first, so each panel closes with the flag off.
			ArrayList panels = (ArrayList)_f99f_.Clone();
			foreach (_c8_ panel in panels)
			{
				panel._f9f_._f1281_ = false;
				panel.Close();
			}
		}

		/// <summary>
		/// Toggles `_fa5f_._f9e4_`, then runs `_fa81_`.
		/// </summary>
		private void _fcee_(object sender, System.EventArgs e)
		{
			_fa5f_._f9e4_ = !_fa5f_._f9e4_;
			_fa81_();
		}

		private void _fcef_(object sender, System.EventArgs e)
		{

		}

		private void _fcf0_(object sender, System.EventArgs e)
		{
		}

		private void _fcf1_(object sender, EventArgs e)
		{
		}

		private void _fcf2_(object sender, EventArgs e)
		{
		}

		private void _fcf3_(object sender, System.EventArgs e)
		{

		}

		private void _fcf4_(object sender, EventArgs e)
		{
			// the product databases
			new ManageDataBase(this, false, _f500_).ShowDialog(this);
		}

		private void _fcf5_(object sender, EventArgs e)
		{
			// the translation tables
			new ManageDataBase(this, true, _f500_).ShowDialog(this);
		}

		private void _fcf7_(object sender, System.EventArgs e)
		{
		}

		private void _fcfd_(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Renumbers designations of the active circuit: the properties dialog picks which
		/// components and in which order, then each one is shown in the renumber dialog (Next
		/// applies and goes on, Skip leaves it, Finish applies and stops, Cancel stops). All
		/// changes form one undo step.
		/// </summary>
		private void _fcfe_(object sender, System.EventArgs e)
		{
			if (_fa75_ == null || _fa75_._f9f_ == null) return;
			GalriVia._c5f_ circ = _fa75_._f9f_;
			DlgRenumberDesignationsProperties props = new DlgRenumberDesignationsProperties(false, true, true, true, true, true,
				DlgRenumberDesignationsProperties.SortDirection.LeftRightTopBottom);
			if (props.ShowDialog(this) != DialogResult.OK) return;
			// `_f2d0_` runs on the view before `_f12c6_` opens the undo group on the circuit.
			_fa75_._f2d0_();
			circ._f12c6_();
			bool changed = false;
			try
			{
				foreach (FTComponent comp in props.SelectComponents(circ))
				{
					DlgRenumberDesignations dlg = new DlgRenumberDesignations();
					dlg.Setup(comp.designation, comp, circ, Project, _f9a0_);
					DialogResult ret = dlg.ShowDialog(this);
					// OK means apply and continue. Abort means apply and stop. Cancel stops
					// without marking a change; other results go on to the next component.
					if (ret == DialogResult.OK || ret == DialogResult.Abort) changed = true;
					if (ret == DialogResult.Abort || ret == DialogResult.Cancel) break;
				}
			}
			catch
			{
			}
			// Records one undo step only if some dialog applied a change; otherwise `_f12ec_`
			// closes the group without an entry.
			if (changed) circ._f12e9_("~ActionRenumberDesignations", true);
			else circ._f12ec_();
			_fa75_._ffe_(true);
			_fa81_();
		}

		/// <summary>
		/// Creates a terminal strip in `circ`. When `circ` is null and the project has `_f1bf4_`,
		/// the user picks a circuit first. It returns the new component only after it was added and
		/// recorded for undo; a cancel, no circuit or any exception returns null.
		/// </summary>
		public FTComponent _fcff_(Form wnd, GalriVia._c5f_ circ)
		{
			try
			{
				if (circ == null && Project != null && Project._f1bf4_ != null)
				{
					BrowseObjectsCtrl._c133_ f = new BrowseObjectsCtrl._c133_(Project, "~MessageAssignTerminalStripToCircuit", false);
					if (f.ShowDialog(wnd) == DialogResult.OK) circ = f._f2306_;
				}

				if (circ == null) return null;

				FTComponent comp = null;

				bool undo_pushed = false;

				// `_f127c_` and `_f127e_` bracket all the work below.
				circ._f127c_();
					circ._f12c6_();
					comp = new FTComponent(GalriVia._c8a_._f1577_._e69_);
					comp._e69_ = new FTComponent._c9c_();
					comp._f1539_.visible = false;
					comp._f17f6_._f17ef_ = true;
					comp._f17f6_._f17ee_ = GalriVia.FTComponent._f17e5_.Electric;
					comp._f17f6_._f17ed_ = false;
					comp._f17f6_._f17eb_ = false;
					comp._f17f6_._f17ec_ = false;

					FTComponent[] Comps;
					// Designations are checked against all terminal strips of `_f1bf4_` when the
					// circuit belongs to it, otherwise only against the circuit's own. Duplicate
					// designations simply overwrite one table entry.
					if (Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ))
						Comps = Project._f1bf4_._f1343_();
					else
						Comps = circ._f1343_();
					Hashtable CompTable = null;
					if (Comps != null && Comps.Length > 0)
					{
						CompTable = new Hashtable(Comps.Length);
						foreach (FTComponent fc in Comps)
							CompTable[fc.designation] = fc;

						// Tries X1, X2, … and keeps the first designation (built by `_f17fc_` with
						// the circuit's `_f119e_`) that is not in the table. Example: if those
						// from X1 and X2 are taken, X3 is proposed.
						for (int i = 1; ; i++)
						{
							comp._f17f6_._f17e9_ = "X" + i.ToString();
							comp.designation = comp._f17fc_(circ._f119e_, "", "", "");
							if (!CompTable.ContainsKey(comp.designation))
								break;
						}
					}
					else
					{
						comp._f17f6_._f17e9_ = "X1";
						comp.designation = comp._f17fc_(circ._f119e_, "", "", "");
					}

					_c39_ new_designation_dlg = new _c39_(comp.designation, CompTable, 8, circ._f123d_, 1000, false);
					undo_pushed = false;
					if (new_designation_dlg.ShowDialog(wnd) == DialogResult.OK)
					{
						comp.designation = new_designation_dlg.designation;
						comp._f17f6_._f17ef_ = false;
						// The modifiers are recomputed from the confirmed designation. A non-null
						// result replaces the current ones and is marked with `_f17ef_` = true;
						// otherwise `_f17ef_` stays false.
						FTComponent._c98_ Modifiers = FTComponent._c98_._f17f1_(comp.designation, Project, circ, comp._f17f6_, false);
						if (Modifiers != null)
						{
							comp._f17f6_ = Modifiers;
							comp._f17f6_._f17ef_ = true;
						}
						// Creates `_f388_` terminals numbered from 1. Example: 3 gives terminals
						// "1", "2", "3".
						comp._e69_.terminals = new FTComponent._c9c_._c9d_[new_designation_dlg._f388_];
						for (int i = 0; i < new_designation_dlg._f388_; i++)
						{
							FTComponent._c9c_._c9d_ terminal = new FTComponent._c9c_._c9d_();
							terminal._f180b_ = (i + 1).ToString();
							comp._e69_.terminals[i] = terminal;
						}

						circ._f336_.Add(comp);

						circ._f11dc_(Project);
						circ._f127f_();
						// Also updates `_f1bf4_` when the circuit is part of it, so the
						// project-wide list sees the new strip.
						if (Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ)) Project._f1bf4_._f127f_();
						circ._f12e9_("~ActionCreateNewTerminalStrip", true);
						undo_pushed = true;
					}
					else
					{
						// On cancel, `_f12eb_` ends the edit group started by `_f12c6_` without an
						// undo entry.
						circ._f12eb_();
					}
				circ._f127e_();

				if (undo_pushed) return comp;
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Brings the existing terminal strip manager for the project's `_f1bf4_` to the front, or
		/// opens a new one keyed by that ID.
		/// </summary>
		private void _fd01_(object sender, System.EventArgs e)
		{
			if (Project != null && Project._f1bf4_ != null)
			{
				foreach (Form wnd in _f9bd_)
					if (wnd is ManageTerminalStrips && ((ManageTerminalStrips)wnd)._f48_ == Project._f1bf4_.ID)
					{
						wnd.Activate();
						return;
					}

				ManageTerminalStrips newWnd = new ManageTerminalStrips(null, Project, this, false);
				newWnd.Show();
			}
		}

		/// <summary>
		/// Same as `_fd01_`, but for the active circuit, matched by the circuit's ID.
		/// </summary>
		private void _fd02_(object sender, System.EventArgs e)
		{
			GalriVia._c5f_ circ = null;
			if (_fa75_ != null && _fa75_._f9f_ != null) circ = _fa75_._f9f_;
			if (circ != null)
			{
				foreach (Form wnd in _f9bd_)
					if (wnd is ManageTerminalStrips && ((ManageTerminalStrips)wnd)._f48_ == circ.ID)
					{
						wnd.Activate();
						return;
					}

				ManageTerminalStrips newWnd = new ManageTerminalStrips(circ, null, this, false);
				newWnd.Show();
			}
		}

		/// <summary>
		/// Creates a cable in `circ`, following the same steps as `_fcff_`: circuit choice, a free
		/// "W" designation checked against the cable lists from `_f1346_`, dialog confirmation,
		/// undo recording. It returns null on cancel or error.
		/// </summary>
		public FTComponent _fd03_(Form wnd, GalriVia._c5f_ circ)
		{
			try
			{
				if (circ == null && Project != null && Project._f1bf4_ != null)
				{
					BrowseObjectsCtrl._c133_ f = new BrowseObjectsCtrl._c133_(Project, "~MessageAssignCableToCircuit", true);
					if (f.ShowDialog(wnd) == DialogResult.OK) circ = f._f2306_;
				}

				if (circ == null) return null;

				FTComponent comp = null;

				bool undo_pushed = false;

				circ._f127c_();
					circ._f12c6_();
					comp = new FTComponent(GalriVia._c8a_._f1577_._e70_);
					comp._e70_ = new FTComponent._ca0_();
					comp._f1539_.visible = false;
					comp._f17f6_._f17ef_ = true;
					comp._f17f6_._f17ee_ = GalriVia.FTComponent._f17e5_.Electric;
					comp._f17f6_._f17ed_ = false;
					comp._f17f6_._f17eb_ = false;
					comp._f17f6_._f17ec_ = false;

					FTComponent[] Comps;
					if (Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ))
						Comps = Project._f1bf4_._f1346_();
					else
						Comps = circ._f1346_();
					Hashtable CompTable = null;
					if (Comps != null && Comps.Length > 0)
					{
						CompTable = new Hashtable(Comps.Length);
						foreach (FTComponent fc in Comps)
							CompTable[fc.designation] = fc;

						for (int i = 1; ; i++)
						{
							comp._f17f6_._f17e9_ = "W" + i.ToString();
							comp.designation = comp._f17fc_(circ._f119e_, "", "", "");
							if (!CompTable.ContainsKey(comp.designation))
								break;
						}
					}
					else
					{
						comp._f17f6_._f17e9_ = "W1";
						comp.designation = comp._f17fc_(circ._f119e_, "", "", "");
					}

					_c39_ new_designation_dlg = new _c39_(comp.designation, CompTable, 4, circ._f123d_, 100, true);
					undo_pushed = false;
					if (new_designation_dlg.ShowDialog(wnd) == DialogResult.OK)
					{
						comp.designation = new_designation_dlg.designation;
						comp._f17f6_._f17ef_ = false;
						FTComponent._c98_ Modifiers = FTComponent._c98_._f17f1_(comp.designation, Project, circ, comp._f17f6_, false);
						if (Modifiers != null)
						{
							comp._f17f6_ = Modifiers;
							comp._f17f6_._f17ef_ = true;
						}
						// The cable starts with an empty cable list; `_f1816_` takes the count
						// from the dialog. Five `_cd0_` fields are then set with empty values.
						comp._e70_.cables = new List<FTComponent._ca0_._ca1_>();
						comp._e70_._f1816_ = new_designation_dlg._f388_;

						comp._f1521_(GalriVia._cd0_._f1ab0_, "", "");
						comp._f1521_(GalriVia._cd0_._f1ac4_, "", "");
						comp._f1521_(GalriVia._cd0_._f1ac5_, "", "");
						comp._f1521_(GalriVia._cd0_._f1ac6_, "", "");
						comp._f1521_(GalriVia._cd0_._f1ab3_, "", "");

						circ._f336_.Add(comp);

						circ._f11dc_(Project);
						circ._f127f_();
						if (Project != null && Project._f1bf4_ != null && Project._f1bf4_._f1202_(circ)) Project._f1bf4_._f127f_();
						circ._f12e9_("~ActionCreateNewCable", true);
						undo_pushed = true;
					}
					else
					{
						circ._f12eb_();
					}
				circ._f127e_();

				if (undo_pushed) return comp;
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Cable managers are the `ManageTerminalStrips` windows created with true as last
		/// argument. They are matched by the negated ID, so a project with ID 7 is found as `_f48_`
		/// == −7 and does not collide with its terminal strip manager.
		/// </summary>
		private void _fd05_(object sender, System.EventArgs e)
		{
			if (Project != null && Project._f1bf4_ != null)
			{
				foreach (Form wnd in _f9bd_)
					if (wnd is ManageTerminalStrips && ((ManageTerminalStrips)wnd)._f48_ == -Project._f1bf4_.ID)
					{
						wnd.Activate();
						return;
					}

				ManageTerminalStrips newWnd = new ManageTerminalStrips(null, Project, this, true);
				newWnd.Show();
			}
		}

		/// <summary>
		/// Same as `_fd05_`, for the active circuit's negated ID.
		/// </summary>
		private void _fd06_(object sender, System.EventArgs e)
		{
			GalriVia._c5f_ circ = null;
			if (_fa75_ != null && _fa75_._f9f_ != null) circ = _fa75_._f9f_;
			if (circ != null)
			{
				foreach (Form wnd in _f9bd_)
					if (wnd is ManageTerminalStrips && ((ManageTerminalStrips)wnd)._f48_ == -circ.ID)
					{
						wnd.Activate();
						return;
					}

				ManageTerminalStrips newWnd = new ManageTerminalStrips(circ, null, this, true);
				newWnd.Show();
			}
		}

		/// <summary>
		/// Reuses or opens the cross reference manager for `_f1bf4_`, matched by its ID.
		/// </summary>
		private void _fd07_(object sender, System.EventArgs e)
		{
			if (Project != null && Project._f1bf4_ != null)
			{
				foreach (Form wnd in _f9bd_)
					if (wnd is ManageCrossReferences && ((ManageCrossReferences)wnd)._f48_ == Project._f1bf4_.ID)
					{
						wnd.Activate();
						return;
					}

				ManageCrossReferences newWnd = new ManageCrossReferences(Project, this);
				newWnd.Show();
			}
		}

		/// <summary>
		/// These four handlers pass key events to the active view (`_f2d2_` or `_f342_`).
		/// Exceptions from the view are dropped, so a key press never ends in an error.
		/// </summary>
		private void _fd08_(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (_fa75_ != null)
			{
				try
				{
					_fa75_._f2d2_(sender, e);
				}
				catch
				{
				}
			}
		}

		private void _fd09_(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (_fa75_ != null)
			{
				try
				{
					_fa75_._f342_(sender, e);
				}
				catch
				{
				}
			}
		}

		private void _fd0a_(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (_fa75_ != null)
			{
				try
				{
					_fa75_._f2d2_(sender, e);
				}
				catch
				{
				}
			}
		}

		private void _fd0b_(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (_fa75_ != null)
			{
				try
				{
					_fa75_._f342_(sender, e);
				}
				catch
				{
				}
			}
		}

		private void _fd0c_(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Both handlers clear the flags `_f9b8_`, `_f9b7_` and `_f9b9_` before `_fc9a_` handles
		/// the clicked item.
		/// </summary>
		private void _fd0e_(object sender, EventArgs e)
		{
			_f9b8_ = _f9b7_ = _f9b9_ = false;
			_fc9a_((ToolStripMenuItem)sender);
		}

		private void _fd0f_(object sender, EventArgs e)
		{
			_f9b8_ = _f9b7_ = _f9b9_ = false;
			_fc9a_((ToolStripMenuItem)sender);
		}

		public void _fd10_(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Sets the connector description mode from one of the three menu items. Any other sender
		/// cycles All → Individual → None → All.
		/// </summary>
		public void _fd11_(object sender, System.EventArgs e)
		{
			if (_fa75_ != null && _fa75_._f9f_ != null)
			{
				GalriVia._c5f_ circ = _fa75_._f9f_;
				if (sender == MenuItemDisplayConnectorDescriptionsAll)
					circ._f1197_ = GalriVia._c5f_._f1196_.All;
				else if (sender == MenuItemDisplayConnectorDescriptionsIndividual)
					circ._f1197_ = GalriVia._c5f_._f1196_.Individual;
				else if (sender == MenuItemDisplayConnectorDescriptionsNone)
					circ._f1197_ = GalriVia._c5f_._f1196_.None;
				else if (circ._f1197_ == GalriVia._c5f_._f1196_.All)
					circ._f1197_ = GalriVia._c5f_._f1196_.Individual;
				else if (circ._f1197_ == GalriVia._c5f_._f1196_.Individual)
					circ._f1197_ = GalriVia._c5f_._f1196_.None;
				else
					circ._f1197_ = GalriVia._c5f_._f1196_.All;

				GalriVia._c5f_._f1196_ LabelsMode = circ._f1197_;

				if (LabelsMode == GalriVia._c5f_._f1196_.All)
				{
					// In All mode, extra components from `_f1780_` are gathered first and appended
					// after the loop, because `_f336_` cannot be changed while it is being
					// enumerated.
					GalriVia._c5f_._c60_<FTComponent> addComps = new GalriVia._c5f_._c60_<FTComponent>();
					foreach (FTComponent comp in _fa75_._f9f_._f336_)
					{
						FTComponent[] extraComps = comp._f1780_(_fa5f_._fa29_, false, circ._f1190_);
						if (extraComps != null)
							addComps.AddRange(extraComps);
					}

					_fa75_._f9f_._f336_.AddRange(addComps);
				}

				foreach (FTComponent comp in _fa75_._f9f_._f336_)
				{
					// A description label is visible in All mode. In Individual mode it is visible
					// only if its own `_f15b1_` flag is set, and in None mode it is hidden.
					foreach (GalriVia._ca3_ FTConnector in comp)
						if (FTConnector._f1854_ != null)
							FTConnector._f1854_._f1539_.visible = (LabelsMode == GalriVia._c5f_._f1196_.All || (LabelsMode == GalriVia._c5f_._f1196_.Individual && FTConnector._f1854_._f1539_._f15b1_));
				}

				_fa75_._f9f_._f127f_();
				_fa81_();
				_fa75_._ffe_(false);
			}
		}

		private void _fd12_(object sender, EventArgs e)
		{
			_fb91_();
		}

		/// <summary>
		/// When `_fdca_` is checked, the click only unchecks it and calls `_f2d0_`. Otherwise the
		/// `_c50_` dialog runs; after OK and `_f2d0_`, `_fdca_` is checked again, and `_f271_` runs
		/// with the dialog's results only if it is still unchecked.
		/// </summary>
		private void _fd13_(object sender, EventArgs e)
		{
			if (_fdca_.Checked)
			{
				_fdca_.Checked = false;
				_fa75_._f2d0_();
				_fa81_();
			}
			else
			{
				try
				{
					if (_fa75_ != null && _fa75_._f9f_ != null)
					{
						_c50_ new_dlg = new _c50_(_fa75_._fae_, false, false, true, 0, _fa5f_._f9da_, _fa5f_._f9e0_(_fa75_._f9f_._f1190_), FTComponent._c8e_._f15bc_.Undefined, FTComponent._c8e_._f15bc_.Undefined, false, false, false, false);
						if (new_dlg.ShowDialog(this) != DialogResult.OK)
							return;

						_fa75_._f2d0_();
						if (!_fdca_.Checked)
						{
							_fa75_._f271_(new_dlg._f102f_, new_dlg._f1030_);
							_fa75_._ffe_(false);
						}
						_fa81_();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Makes a separate copy of `circ` by saving it to a temporary file and loading that file
		/// back. The file name and both IDs are read before the save and written back after it, so
		/// the source keeps them whatever the save set. A null `Project` or any error returns null.
		/// </summary>
		public GalriVia._c5f_ _fd14_(GalriVia._c5f_ circ)
		{
			try
			{
				GalriVia._cf4_ exporter = new GalriVia._cf4_(_f4fd_);
				string file_name = circ.file_name;
				long circuit_id = circ._f1237_;
				long project_id = circ._f1236_;
				string temp_file_name = System.IO.Path.GetTempFileName();
				exporter._f1f50_(temp_file_name, circ, Project.file_name, false, true);
				circ.file_name = file_name;
				circ._f1237_ = circuit_id;
				circ._f1236_ = project_id;
				GalriVia._c5f_ temp_circ = exporter._f1f13_(temp_file_name, Project.file_name);
				return temp_circ;
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// `_f9a4_(false, false)` reports whether an update exists. Only after the user answers Yes
		/// is it called again with (true, true).
		/// </summary>
		private void _fd18_(object sender, System.EventArgs e)
		{
			if (_f9a4_(false, false))
			{
				DialogResult dr = System.Windows.Forms.MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNewUpdateAvailable") + "\n" + GalriVia._c81_._f14bb_("~QuestionDownloadNewUpdateNow"), _f8ec_, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					_f9a4_(true, true);
				}
			}
			else
			{
				DialogResult dr = System.Windows.Forms.MessageBox.Show(GalriVia._c81_._f14bb_("~MessageNoUpdateAvailable"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void _fd19_(object sender, EventArgs e)
		{
		}

		private void _fd1a_(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Toggles `_fdcc_`. Unchecking saves `_c81_._f9d2_` into `_fd1b_` before overwriting it,
		/// and checking again restores the saved value. Without this order, the restore would bring
		/// back the overwrite. `_fac4_` runs in both cases.
		/// </summary>
		private void _fd1c_(object sender, EventArgs e)
		{
			_fdcc_.Checked = !_fdcc_.Checked;
			if (!_fdcc_.Checked)
			{
				_fd1b_ = GalriVia._c81_._f9d2_;
				GalriVia._c81_._f9d2_ = "XX";
			}
			else
				GalriVia._c81_._f9d2_ = _fd1b_;
			_fac4_();
		}

		/// <summary>
		/// Disposes `_f10_` only on an explicit dispose (not from a finalizer) and only if it
		/// exists, then lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _f10_ != null)
				_f10_.Dispose();

			base.Dispose(disposing);
		}
	}
}
