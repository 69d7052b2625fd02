/*
 * Lets the user edit how one component's table is drawn (font, text and table colour, anchor
 * alignment, scale and rotation) and lists the matching entries from other circuits. The dialog
 * finds its component again through circ and comp_id on every event and closes itself once that
 * component is gone. UpdateDialog loads the stored settings into the working fields and controls.
 * The font, colour and table-colour handlers change only those fields and redraw the preview, and
 * OnApply writes them back as one edit. The locked flag stops the grid from being refilled while
 * the grid is being built or a nested dialog is open. Clicking a row's button switches to that
 * row's circuit and reapplies a highlight on timer ticks.
 */
#pragma warning disable 1591

// The contact table dialog is _c15_; the readable name stays usable in this file.
using SwitchingElementsTablePropsDialog = EvviVan._c15_;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;


namespace EvviVan
{
//////////////////////////////////////////////////////////////////////////////

public class _c15_ : Form
{

public long ComponentID
{
	get
	{
		return comp_id;
	}
}


/// <summary>
/// Set once in the constructor. Every handler passes it to circ._f1bc_, and a null result means the
/// component is gone, so the dialog closes.
/// </summary>
long comp_id = 0;
// The main window matches open windows to components by _f48_.
public long _f48_ => comp_id;
_c2d_ main_wnd = null;
GalriVia._c5f_ circ = null;
/// <summary>
/// Set while FillContactsTable runs, while the font or colour dialog is open, and by lineColorCtrl
/// through LockUpdates. While it is set, FillContactsTable, OnContactsSelectionChanged and the
/// UpdateDialog call in OnActivated do nothing.
/// </summary>
bool locked = false;

/// <summary>
/// Working copies: UpdateDialog overwrites them from the component, UpdatePreview draws with them,
/// and OnApply stores the font and colour values.
/// </summary>
public string font_name = "Arial";
public double font_size = 10.0;
public System.Drawing.FontStyle font_style = System.Drawing.FontStyle.Regular;
public Color text_color = Color.Black;
public Color table_color = Color.Black;
public bool right_aligned = false;
public bool bottom_aligned = false;
/// <summary>
/// Filled by UpdateDialog, but OnApply takes scale and rotation from the text boxes rather than
/// from these fields.
/// </summary>
public double scale_x = 1.0; // x scale
public double scale_y = 1.0; // y scale
public double rotation = 0.0;


//////////////////////////////////////////////////////////////////////////////

GalriVia._ce9_ prj = null;
/// <summary>
/// Non-null only while a highlight animation runs. OnAnimationTick sets it back to null when the
/// count runs out.
/// </summary>
GalriVia._c5f_ anim_circ = null;

System.Windows.Forms.Timer anim_timer = new System.Windows.Forms.Timer();
long anim_comp_id = 0;
long anim_line_id = 0;
/// <summary>
/// Ticks left in the current highlight. It is reset to 10 each time an animation starts.
/// </summary>
int anim_count = 10;

/// <summary>
/// The dialog adds itself to main_wnd._f9bd_, and OnFormClosed removes it. The timer is wired here
/// but is only started by a cell click.
/// </summary>
public _c15_(_c2d_ parent_wnd, GalriVia._c5f_ circuit, long id)
{
	InitializeComponent();
	GalriVia._c81_._fdd0_(this);
	GalriVia._c81_._f14bb_(gridContacts.Columns);

	main_wnd = parent_wnd;
	circ = circuit;
	main_wnd._f9bd_.Add(this);
	comp_id = id;
	prj = main_wnd.Project;

	anim_timer.Tick += new System.EventHandler(OnAnimationTick);
	// One tick every 100 ms, so a full animation lasts about 1.1 s.
	anim_timer.Interval = 100;
}


//////////////////////////////////////////////////////////////////////////////

void FillContactsTable(GalriVia.FTComponent c)
{
	// Rebuilds the grid from scratch. It lists the entries whose designation equals the
	// designation of the component reached through c._f17e3_, one row per entry, each with its
	// circuit.
	if (locked) return;

	try
	{
		Dictionary<GalriVia.FTComponent, GalriVia._c5f_> se_comps = null;
		// Takes the project-wide map when prj._f1bf4_ accepts circ. Otherwise it uses only this
		// circuit's components whose _f1830_._f17af_ is true.
		if (
			prj != null
			&& prj._f1bf4_ != null
			&& prj._f1bf4_._f1202_(circ)
			)
		{
			se_comps = prj._f1bf4_.GetSwitchComps();
		}
		else
		{
			se_comps = new Dictionary<GalriVia.FTComponent, GalriVia._c5f_>();
			// circ stays locked while its component list is enumerated.
			lock (circ)
			{
				foreach (GalriVia.FTComponent comp2 in circ._f336_)
				{
					if (
						comp2._f1830_ != null
						&& comp2._f1830_._f17af_
						)
					{
						se_comps.Add(comp2, circ);
					}
				}
			}
		}

		// With nothing to list, the grid is emptied. locked has not been set yet, so there is
		// nothing to undo.
		if (
			se_comps == null
			|| se_comps.Keys.Count < 1
			)
		{
			gridContacts.Rows.Clear();
			return;
		}

// Clearing, adding and selecting rows raises SelectionChanged. With locked set,
// OnContactsSelectionChanged returns at once instead of highlighting.
locked = true;
gridContacts.SuspendLayout();
gridContacts.Rows.Clear();

DataGridViewCellStyle s_ec_label = new DataGridViewCellStyle();
s_ec_label.BackColor = Color.FromKnownColor(KnownColor.ControlLight);

Dictionary<DataGridViewRow, bool> selected_rows = new Dictionary<DataGridViewRow, bool>(se_comps.Keys.Count);
try
{
	object target = c._f17e3_;
	
	// Rows are built only when the target is a _ca3_ whose component has a non-null
	// _f1837_._f1807_. Otherwise the grid stays empty.
	if (target is GalriVia._ca3_)
	{
		GalriVia._ca3_ contact = (GalriVia._ca3_)target;
		GalriVia.FTComponent contact_comp = contact.component;
		if (
			contact_comp._f1837_ != null
			&& contact_comp._f1837_._f1807_ != null
			)
		{
			string ec_text = contact_comp.designation;
			foreach (GalriVia.FTComponent se_comp in se_comps.Keys)
			{
				// Exact string match. For example, a designation "K1" yields one row for every
				// entry named "K1", whichever circuit it is in.
				if (se_comp.designation == ec_text)
				{
					GalriVia._c5f_ this_circ = se_comps[se_comp];
					if (this_circ != null)
					{
						DataGridViewRow row = new DataGridViewRow();

						DataGridViewTextBoxCell comp_cell = new DataGridViewTextBoxCell();
						comp_cell.Value = se_comp.designation;
						comp_cell.Tag = se_comp.ID;

						DataGridViewTextBoxCell line_cell = new DataGridViewTextBoxCell();
						// Only text with exactly one tab fills the cell. For example, "12\tx"
						// shows "12", while text with no tab leaves the cell empty.
						string[] path_parts = se_comp._f2f1_.Split('\t');
						if (path_parts.Length == 2)
							line_cell.Value = path_parts[0];
						line_cell.Tag = se_comp.ID;

						DataGridViewTextBoxCell circ_cell = new DataGridViewTextBoxCell();
						circ_cell.Value = this_circ._f123d_;
						// The other handlers depend on this cell order: the entry ID as a long in
						// Cells[0].Tag and the circuit in Cells[2].Tag.
						circ_cell.Tag = this_circ;

						DataGridViewButtonCell button_cell = new DataGridViewButtonCell();
						button_cell.Value = GalriVia._c81_._f14bb_("~ButtonOpenTargetPage");
						button_cell.Tag = se_comp.ID;

						row.Tag = se_comp.ID;

						row.Cells.Add(comp_cell);
						row.Cells.Add(line_cell);
						row.Cells.Add(circ_cell);
						row.Cells.Add(button_cell);

						bool is_selected = false;
						selected_rows.Add(row, is_selected);
					}
				}
			}
		}
	}
}
catch {}

// Rows built before an exception in the block above are still added, because that exception is
// swallowed.
DataGridViewRow[] rows = new DataGridViewRow[selected_rows.Keys.Count];
selected_rows.Keys.CopyTo(rows, 0);
gridContacts.Rows.AddRange(rows);

// Each row gets its stored flag, which is always false, so no row starts out selected.
foreach (DataGridViewRow row in gridContacts.Rows)
	row.Selected = selected_rows[row];

gridContacts.ResumeLayout();
	}
	catch {}

	// Reached after either catch as well, so an exception during the fill never leaves the dialog
	// locked.
	locked = false;
}


//////////////////////////////////////////////////////////////////////////////

public void UpdateDialog()
{
	// Reloads everything from the stored component. The contact grid is refilled first, and
	// FillContactsTable returns at once if locked is set.
	GalriVia.FTComponent comp = circ._f1bc_(comp_id);
	if (comp == null)
	{
		Close();
		return;
	}

	// _f127c_ and _f127e_ are called as a pair around this work, as in OnApply and the cell-click
	// handler.
	circ._f127c_();
	this.SuspendLayout();
	
	FillContactsTable(comp);

	
	font_name = comp._f1539_._f172f_.SwitchingElementsTable.font_name;
	font_size = comp._f1539_._f172f_.SwitchingElementsTable._f6e3_;
	font_style = comp._f1539_._f172f_.SwitchingElementsTable._f6e4_;
	text_color = comp._f1539_._f172f_.SwitchingElementsTable._f6e5_;
	table_color = comp._f1539_._f172f_.SwitchingElementsTable._f6e6_;
	// Preset so that the font dialog opens on the stored font.
	fontDialog.Font = GalriVia._c81_._f14d6_(null, font_name, font_size, font_style);
	colorDialog.Color = text_color;
	lineColorCtrl.color = table_color;
	lineColorCtrl._f2066_ = new LineCtrls.ColorCallBackDelegate(OnTableColorChanged);

	right_aligned = comp._f1539_._f172f_.SwitchingElementsTable._f6e7_;
	bottom_aligned = comp._f1539_._f172f_.SwitchingElementsTable._f6e8_;
	scale_x = comp._f1539_._f17b_;
	scale_y = comp._f1539_._f17c_;
	rotation = comp._f1539_.rotation;
	
	radioLeft.Checked = !right_aligned;
	radioRight.Checked = right_aligned;
	radioTop.Checked = !bottom_aligned;
	radioBottom.Checked = bottom_aligned;
	// Formatted with the en-US number_format, so 1.5 always shows as "1.5", which OnApply can read
	// back.
	textBoxScaleX.Text = String.Format(number_format, "{0:G}", scale_x);
	textBoxScaleY.Text = String.Format(number_format, "{0:G}", scale_y);
	textBoxRotation.Text = String.Format(number_format, "{0:G}", rotation);

	
	this.ResumeLayout(false);
    this.PerformLayout();
	circ._f127e_();

	UpdatePreview(comp);
}


//////////////////////////////////////////////////////////////////////////////

public void OnTableColorChanged(Color color)
{
	// Called by lineColorCtrl. It changes only the working colour and the preview, and nothing is
	// stored until OnApply.
	GalriVia.FTComponent comp = circ._f1bc_(comp_id);
	if (comp == null)
	{
		Close();
		return;
	}
	
	table_color = color;
	UpdatePreview(comp);
}


//////////////////////////////////////////////////////////////////////////////

static public NumberFormatInfo number_format = new CultureInfo("en-US", false).NumberFormat;


//////////////////////////////////////////////////////////////////////////////

void UpdatePreview(GalriVia.FTComponent comp)
{
	// Draws a clone of the component, with the working settings, into a new bitmap that replaces
	// the preview image.
	using (Graphics g = pictureBoxPreview.CreateGraphics())
	{
		try
		{
			// The old bitmap is disposed once a new one of the box's current client size has
			// replaced it, so repeated previews do not pile up GDI handles.
			Bitmap old_bm = (Bitmap)pictureBoxPreview.Image;
			// If the preview has no client area, the zero-sized Bitmap throws ArgumentException,
			// which the catch swallows, leaving the old image.
			Bitmap bm = new Bitmap(pictureBoxPreview.ClientRectangle.Width, pictureBoxPreview.ClientRectangle.Height);
			using (Graphics g2 = Graphics.FromImage((Image)bm))
			{
				g2.Clear(Color.FromKnownColor(KnownColor.Window));
				GalriVia._c5f_ tmp_circ = new GalriVia._c5f_(main_wnd._f4fd_);
				// The clone takes the unapplied settings, so the real component is not changed by
				// previewing.
				GalriVia.FTComponent comp2 = comp.Clone(true, true, true);

				GalriVia._c5f_._c6d_ se_table = comp2._f1539_._f172f_.SwitchingElementsTable;
				se_table.font_name = font_name;
				se_table._f6e3_ = font_size;
				se_table._f6e4_ = font_style;
				se_table._f6e5_ = text_color;
				se_table._f6e6_ = table_color;

				// The clone is drawn at the origin, unrotated and at scale 1, so the preview never
				// reflects the scale and rotation boxes.
				comp2._f1539_.origin = new GalriVia.PointD(0.0, 0.0);
				comp2._f1539_.rotation = 0.0;
				comp2._f1539_._f17b_ = comp2._f1539_._f17c_ = 1.0;

				tmp_circ._f336_.Add(comp2);
				bool f_ok;
				tmp_circ._f336_ = GalriVia._c5f_._f1312_(tmp_circ._f336_, circ, main_wnd.Project, out f_ok, null, main_wnd._fa5f_._fa33_, null);
				tmp_circ._f12df_(g2, new GalriVia._s17_(0.0, 0.0), 1.0, false, true, null);
			}
			pictureBoxPreview.Image = (Image)bm;
			if (old_bm != null)
				old_bm.Dispose();
		}
		catch {}
	}
}


//////////////////////////////////////////////////////////////////////////////

void OnActivated(object sender, System.EventArgs e)
{
	try
	{
		// Each time the dialog gains focus it re-checks the component, reloads unless locked,
		// calls circ._f1cd_ and comp._f153d_, and asks the main window for a full refresh.
		GalriVia.FTComponent comp = circ._f1bc_(comp_id);
		if (comp == null)
		{
			Close();
			return;
		}
		
		GalriVia._c81_._fdd0_(this);
		if (!locked)
			UpdateDialog();
		circ._f1cd_();
		comp._f153d_();
		
		main_wnd._ffe_(circ, true); // do full refresh
	}
	catch {}
}


//////////////////////////////////////////////////////////////////////////////

void OnOK(object sender, System.EventArgs e)
{
	// The values are applied first. Focus then goes back to the main window before this dialog
	// closes.
	OnApply(sender, e);
	main_wnd.Activate();
	Close();
}


//////////////////////////////////////////////////////////////////////////////

void OnApply(object sender, System.EventArgs e)
{
	// If the component is gone, the dialog closes and nothing is written.
	GalriVia.FTComponent comp = circ._f1bc_(comp_id);
	if (comp == null)
	{
		Close();
		return;
	}

	// The writes form one undoable edit, bracketed like the reads in UpdateDialog.
	circ._f127c_();
	circ._f127f_();
	circ._f12c6_();

	// Commas are read as points, so the culture-formatted text of OnReset parses too.
	double x = Double.Parse(textBoxScaleX.Text.Replace(',', '.'), number_format);
	// The text boxes must hold numbers. For example, "1,5" becomes "1.5" and parses as 1.5, but
	// text like "abc" makes Double.Parse throw FormatException, so nothing from here on is
	// written.
	double y = Double.Parse(textBoxScaleY.Text.Replace(',', '.'), number_format);
	double r = Double.Parse(textBoxRotation.Text.Replace(',', '.'), number_format);
	comp._f1539_._f17b_ = x;
	comp._f1539_._f17c_ = y;
	comp._f1539_.rotation = r;

	GalriVia._c5f_._c6d_ se_table = comp._f1539_._f172f_.SwitchingElementsTable;
	se_table.font_name = font_name;
	se_table._f6e3_ = font_size;
	se_table._f6e4_ = font_style;
	se_table._f6e5_ = text_color;
	se_table._f6e6_ = table_color;
	// Alignment comes straight from the radio buttons, not from right_aligned or bottom_aligned.
	se_table._f6e7_ = radioRight.Checked;
	se_table._f6e8_ = radioBottom.Checked;

	comp._f11ef_();
	// The edit is recorded under the "~ActionEditProperties" key before the bracket is closed with
	// _f127e_ and the main window is redrawn.
	circ._f12e9_("~ActionEditProperties", true);
	circ._f127e_();
	main_wnd._ffe_(circ, true);
}


//////////////////////////////////////////////////////////////////////////////

void OnCancel(object sender, System.EventArgs e)
{
	main_wnd.Activate();
	Close();
}


//////////////////////////////////////////////////////////////////////////////

void OnFont(object sender, EventArgs e)
{
	// Holding locked while the modal font dialog is open stops OnActivated from calling
	// UpdateDialog, which would reset font_name and the other fields.
	locked = true;
	try
	{
		GalriVia.FTComponent comp = circ._f1bc_(comp_id);
		if (comp == null)
		{
			Close();
			return;
		}
		
		DialogResult dlgr = fontDialog.ShowDialog(this);
		if (dlgr == DialogResult.OK)
		{
			font_name = fontDialog.Font.Name;
			// Font.Size is a float in points, widened to double here.
			font_size = fontDialog.Font.Size;
			font_style = fontDialog.Font.Style;
			UpdatePreview(comp);
		}
	}
	catch {}
	
	locked = false;
}


//////////////////////////////////////////////////////////////////////////////

void OnColor(object sender, EventArgs e)
{
	// Same guard as OnFont, here around the colour dialog.
	locked = true;
	try
	{
		GalriVia.FTComponent comp = circ._f1bc_(comp_id);
		if (comp == null)
		{
			Close();
			return;
		}
		
		if (colorDialog.ShowDialog(this) == DialogResult.OK)
		{
			text_color = colorDialog.Color;
			UpdatePreview(comp);
		}
	}
	catch {}
	
	locked = false;
}


//////////////////////////////////////////////////////////////////////////////

void OnFormClosed(object sender, FormClosedEventArgs e)
{
    // Undoes the registration made in the constructor.
    main_wnd._f9bd_.Remove(this);
    circ._f127b_();
}


//////////////////////////////////////////////////////////////////////////////
// opens help page 
// - uses id string "dialog-switching-elements-table"

void OnHelp(object sender, EventArgs e)
{
	GalriVia._c81_._f14b6_(this, "dialog-switching-elements-table");
}


/// <summary>
/// Given to lineColorCtrl in OnFormLoad, so the control can hold off refills while it shows its own
/// picker.
/// </summary>
public void LockUpdates(bool do_lock)
{ locked = do_lock; }


//////////////////////////////////////////////////////////////////////////////

void OnFormLoad(object sender, EventArgs e)
{
	lineColorCtrl._f2067_ = new LineCtrls.ActivateCallBackDelegate(LockUpdates);

	// The appearance page is built by InitializeComponent but removed at load, so three tabs are
	// shown.
	tabControl.TabPages.Remove(tabPageAppearance);
}


//////////////////////////////////////////////////////////////////////////////
// reset button

void OnReset(object sender, EventArgs e)
{
	// Resets only the text boxes and radio buttons. Fonts and colours are untouched, and nothing
	// is stored until OK or Apply.
	textBoxScaleX.Text = String.Format("{0}", 1.0);
	textBoxScaleY.Text = String.Format("{0}", 1.0);
	textBoxRotation.Text = String.Format("{0}", 0.0);

	radioLeft.Checked = true;
	radioTop.Checked = true;
}

#region animated highlighting
public void OnAnimationTick(object state, EventArgs myEventArgs)
{
	try
	{
		// No tick is counted while the circuit reports Changed or _f127d_, so those ticks add to
		// the animation's length.
		if (anim_circ != null && !anim_circ.Changed && !anim_circ._f127d_)
		{
			GalriVia.FTComponent comp = anim_circ._f1bc_(anim_comp_id);
			GalriVia._c86_ line = anim_circ._f1c6_(anim_line_id);

			// Starting from 10, the 11th counted tick takes the count to -1, which stops the
			// timer. The highlight is still reapplied on that last tick.
			--anim_count;
			if (anim_count < 0)
			{
				anim_timer.Stop();
				anim_circ = null;
				anim_comp_id = 0;
			}

			if (comp != null)
				comp._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);

			if (line != null)
				line._f1539_._f152e_(GalriVia._c86_._c88_._f152a_.AnimatedHighlighted);
		}
	}
	catch {}
}
#endregion


//////////////////////////////////////////////////////////////////////////////

private void OnContactsCellClick(object sender, DataGridViewCellEventArgs e)
{
	try
	{
		int row_idx = e.RowIndex;
		int col_idx = e.ColumnIndex;
		// A click on a header gives index -1 and is ignored.
		if (row_idx < 0 || col_idx < 0)
			return;
	
		DataGridViewRow row = gridContacts.Rows[row_idx];
		// Only clicks in the button column act.
		if (
			row.Tag != null
			&& !row.IsNewRow
			&& row.Cells[col_idx] is DataGridViewButtonCell
			)
		{
			DataGridViewCell c0 = row.Cells[0];
			if (
				c0.Tag != null
				&& c0.Tag is long
				)
			{
				GalriVia._c5f_ this_circ = (GalriVia._c5f_)row.Cells[2].Tag;
				if (this_circ != null)
				{
					try
					{
						long id = (long)c0.Tag;
						GalriVia.FTComponent this_comp = this_circ._f1bc_(id);
						// The entry must still exist in its circuit and have _f1579_ equal to
						// _c8a_._f1577_._c117_.
						if (
							this_comp != null
							&& this_comp != null
							&& this_comp._f1579_ == GalriVia._c8a_._f1577_._c117_
							)
						{
							this_circ._f127c_();
							// Every component in the target circuit gets _f1531_ before the target
							// is highlighted.
							foreach (GalriVia.FTComponent comp2 in this_circ._f336_)
								comp2._f1539_._f1531_();

							main_wnd._ffe_(this_circ, false);
							// The dialog's pending values are applied to its own component before
							// the view switches to this_circ.
							OnApply(sender, e);

							main_wnd._f2db_(this_circ);

							// Only a visible entry starts the animation. A new click restarts it
							// with the count back at 10.
							if (this_comp._f1539_.visible)
							{
								this_comp._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);
								anim_circ = this_circ;
								anim_comp_id = this_comp.ID;
								anim_count = 10;
								anim_timer.Start();
							}

							this_circ._f127f_();
							this_circ._f127e_();
						}
					}
					catch {}
				}
			}
		}
	}
	catch {}
}


//////////////////////////////////////////////////////////////////////////////

private void OnContactsSelectionChanged(object sender, EventArgs e)
{
	// Collects each distinct circuit and component from the selected rows, then works in three
	// passes. Every component in those circuits gets _f1531_ before any selected component gets
	// _f153d_, and each circuit is then closed and redrawn.
	if (locked) return;

	try
	{
		List<GalriVia._c5f_> circs = new List<GalriVia._c5f_>();
		GalriVia._c5f_._c60_<GalriVia.FTComponent> comps = new GalriVia._c5f_._c60_<GalriVia.FTComponent>();
		foreach (DataGridViewRow row in gridContacts.SelectedRows)
		{
			if (
				row.Tag != null
				&& !row.IsNewRow
				)
			{
				DataGridViewCell c0 = row.Cells[0];
				if (
					c0.Tag != null
					&& c0.Tag is long
					)
				{
					GalriVia._c5f_ this_circ = (GalriVia._c5f_)row.Cells[2].Tag;
					if (this_circ != null)
					{
						if (!circs.Contains(this_circ))
							circs.Add(this_circ);

						try
						{
							long id = (long)c0.Tag;
							GalriVia.FTComponent this_comp = this_circ._f1bc_(id);
							if (!comps.Contains(this_comp))
								comps.Add(this_comp);
						}
						catch {}
					}
				}
			}
		}
		
		foreach (GalriVia._c5f_ circ in circs)
		{
			circ._f127c_();
			circ._f1cd_();
			foreach (GalriVia.FTComponent comp2 in circ._f336_)
				comp2._f1539_._f1531_();
		}

		foreach (GalriVia.FTComponent comp in comps)
			comp._f153d_();

		foreach (GalriVia._c5f_ circ in circs)
		{
			circ._f127e_();
			circ._f127f_();
			main_wnd._ffe_(circ, false);
		}
}
	catch {}
}


//////////////////////////////////////////////////////////////////////////////

protected override void Dispose( bool disposing )
{
	// components is disposed only when the form is disposed explicitly.
	if( disposing && components != null)
		components.Dispose();

	base.Dispose( disposing );
}


//////////////////////////////////////////////////////////////////////////////

private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitchingElementsTablePropsDialog));
ButtonHelp = new System.Windows.Forms.Button();
this.ButtonApply = new System.Windows.Forms.Button();
this.ButtonCancel = new System.Windows.Forms.Button();
this.ButtonOK = new System.Windows.Forms.Button();
this.tabControl = new System.Windows.Forms.TabControl();
this.tabPageContacts = new System.Windows.Forms.TabPage();
this.gridContacts = new System.Windows.Forms.DataGridView();
this.ColumnContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.ColumnCurrentPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.Circuit = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.ColumnFindTarget = new System.Windows.Forms.DataGridViewButtonColumn();
this.tabPagePrint = new System.Windows.Forms.TabPage();
this.groupBoxTable = new System.Windows.Forms.GroupBox();
this.lineColorCtrl = new LineCtrls._c108_();
this.labelColor = new System.Windows.Forms.Label();
this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
this.buttonColor = new System.Windows.Forms.Button();
this.buttonFont = new System.Windows.Forms.Button();
this.tabPageDrawing = new System.Windows.Forms.TabPage();
this.buttonReset = new System.Windows.Forms.Button();
this.groupBoxAnchor = new System.Windows.Forms.GroupBox();
this.groupBoxVertical = new System.Windows.Forms.GroupBox();
this.radioTop = new System.Windows.Forms.RadioButton();
this.radioBottom = new System.Windows.Forms.RadioButton();
this.groupBoxHorizontal = new System.Windows.Forms.GroupBox();
this.radioRight = new System.Windows.Forms.RadioButton();
this.radioLeft = new System.Windows.Forms.RadioButton();
this.groupBoxScale = new System.Windows.Forms.GroupBox();
this.labelY = new System.Windows.Forms.Label();
this.labelX = new System.Windows.Forms.Label();
this.textBoxScaleX = new System.Windows.Forms.TextBox();
this.textBoxScaleY = new System.Windows.Forms.TextBox();
this.labelDegrees = new System.Windows.Forms.Label();
this.labelRotation = new System.Windows.Forms.Label();
this.textBoxRotation = new System.Windows.Forms.TextBox();
this.tabPageAppearance = new System.Windows.Forms.TabPage();
this.colorDialog = new System.Windows.Forms.ColorDialog();
this.fontDialog = new System.Windows.Forms.FontDialog();
tabControl.SuspendLayout();
tabPageContacts.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(gridContacts)).BeginInit();
tabPagePrint.SuspendLayout();
groupBoxTable.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(pictureBoxPreview)).BeginInit();
tabPageDrawing.SuspendLayout();
groupBoxAnchor.SuspendLayout();
groupBoxVertical.SuspendLayout();
groupBoxHorizontal.SuspendLayout();
groupBoxScale.SuspendLayout();
this.SuspendLayout();
// 
// ButtonHelp
// 
ButtonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
ButtonHelp.Location = new System.Drawing.Point(352, 310);
ButtonHelp.Name = "ButtonHelp";
ButtonHelp.Size = new System.Drawing.Size(75, 23);
ButtonHelp.TabIndex = 21;
ButtonHelp.Text = "~ButtonHelp";
ButtonHelp.UseVisualStyleBackColor = true;
ButtonHelp.Click += new System.EventHandler(OnHelp);
// 
// ButtonApply
// 
this.ButtonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
this.ButtonApply.DialogResult = DialogResult.Cancel;
this.ButtonApply.Location = new System.Drawing.Point(256, 310);
this.ButtonApply.Name = "ButtonApply";
this.ButtonApply.Size = new System.Drawing.Size(90, 23);
this.ButtonApply.TabIndex = 20;
this.ButtonApply.Text = "~ButtonApply";
this.ButtonApply.UseVisualStyleBackColor = true;
this.ButtonApply.Click += new System.EventHandler(this.OnApply);
// 
// ButtonCancel
// 
this.ButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
this.ButtonCancel.DialogResult = DialogResult.Cancel;
this.ButtonCancel.Location = new System.Drawing.Point(175, 310);
this.ButtonCancel.Name = "ButtonCancel";
this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
this.ButtonCancel.TabIndex = 19;
this.ButtonCancel.Text = "~ButtonCancel";
this.ButtonCancel.UseVisualStyleBackColor = true;
this.ButtonCancel.Click += new System.EventHandler(this.OnCancel);
// 
// ButtonOK
// 
this.ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
this.ButtonOK.DialogResult = DialogResult.OK;
this.ButtonOK.Location = new System.Drawing.Point(94, 310);
this.ButtonOK.Name = "ButtonOK";
this.ButtonOK.Size = new System.Drawing.Size(75, 23);
this.ButtonOK.TabIndex = 18;
this.ButtonOK.Text = "~ButtonOK";
this.ButtonOK.UseVisualStyleBackColor = true;
this.ButtonOK.Click += new System.EventHandler(this.OnOK);
// 
// tabControl
// 
this.tabControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
this.tabControl.Controls.Add(this.tabPageContacts);
this.tabControl.Controls.Add(this.tabPagePrint);
this.tabControl.Controls.Add(this.tabPageDrawing);
this.tabControl.Controls.Add(this.tabPageAppearance);
this.tabControl.Location = new System.Drawing.Point(12, 12);
this.tabControl.Name = "tabControl";
this.tabControl.SelectedIndex = 0;
this.tabControl.Size = new System.Drawing.Size(415, 286);
this.tabControl.TabIndex = 0;
// 
// tabPageContacts
// 
tabPageContacts.Controls.Add(this.gridContacts);
tabPageContacts.Location = new System.Drawing.Point(4, 22);
tabPageContacts.Name = "tabPageContacts";
tabPageContacts.Padding = new System.Windows.Forms.Padding(3);
tabPageContacts.Size = new System.Drawing.Size(407, 260);
tabPageContacts.TabIndex = 5;
tabPageContacts.Text = "~TabPageElectricContacts";
tabPageContacts.UseVisualStyleBackColor = true;
// 
// gridContacts
// 
this.gridContacts.AllowUserToAddRows = false;
this.gridContacts.AllowUserToDeleteRows = false;
this.gridContacts.AllowUserToResizeRows = false;
this.gridContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
this.gridContacts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
this.gridContacts.BackgroundColor = System.Drawing.SystemColors.Control;
this.gridContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.gridContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
this.gridContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.ColumnContact,
this.ColumnCurrentPath,
this.Circuit,
this.ColumnFindTarget});
this.gridContacts.Dock = System.Windows.Forms.DockStyle.Fill;
this.gridContacts.Location = new System.Drawing.Point(3, 3);
this.gridContacts.Name = "gridContacts";
this.gridContacts.RowHeadersVisible = false;
this.gridContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.gridContacts.Size = new System.Drawing.Size(401, 254);
this.gridContacts.TabIndex = 0;
this.gridContacts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnContactsCellClick);
this.gridContacts.SelectionChanged += new System.EventHandler(this.OnContactsSelectionChanged);
// 
// ColumnContact
// 
this.ColumnContact.HeaderText = "~ColumnHeaderElectricContact";
this.ColumnContact.Name = "ColumnContact";
this.ColumnContact.ReadOnly = true;
// 
// ColumnCurrentPath
// 
this.ColumnCurrentPath.HeaderText = "~ElectricCurrentPath";
this.ColumnCurrentPath.Name = "ColumnCurrentPath";
this.ColumnCurrentPath.ReadOnly = true;
// 
// Circuit
// 
this.Circuit.HeaderText = "~MenuItemCircuitPage";
this.Circuit.Name = "Circuit";
this.Circuit.ReadOnly = true;
// 
// ColumnFindTarget
// 
this.ColumnFindTarget.HeaderText = "~ButtonFindTarget";
this.ColumnFindTarget.Name = "ColumnFindTarget";
// 
// tabPagePrint
// 
tabPagePrint.Controls.Add(this.groupBoxTable);
tabPagePrint.Controls.Add(this.pictureBoxPreview);
tabPagePrint.Controls.Add(this.buttonColor);
tabPagePrint.Controls.Add(this.buttonFont);
tabPagePrint.Location = new System.Drawing.Point(4, 22);
tabPagePrint.Name = "tabPagePrint";
tabPagePrint.Padding = new System.Windows.Forms.Padding(3);
tabPagePrint.Size = new System.Drawing.Size(407, 260);
tabPagePrint.TabIndex = 2;
tabPagePrint.Text = "~TabPrintOptions";
tabPagePrint.UseVisualStyleBackColor = true;
// 
// groupBoxTable
// 
groupBoxTable.Controls.Add(this.lineColorCtrl);
groupBoxTable.Controls.Add(this.labelColor);
groupBoxTable.Location = new System.Drawing.Point(6, 210);
groupBoxTable.Name = "groupBoxTable";
groupBoxTable.Size = new System.Drawing.Size(395, 44);
groupBoxTable.TabIndex = 2;
groupBoxTable.TabStop = false;
groupBoxTable.Text = "~LabelSwitchingTable";
// 
// lineColorCtrl
// 
this.lineColorCtrl.color = System.Drawing.Color.Black;
this.lineColorCtrl.Location = new System.Drawing.Point(100, 17);
this.lineColorCtrl.Name = "lineColorCtrl";
this.lineColorCtrl.Size = new System.Drawing.Size(128, 21);
this.lineColorCtrl.TabIndex = 1;
// 
// labelColor
// 
labelColor.AutoSize = true;
labelColor.Location = new System.Drawing.Point(6, 22);
labelColor.Name = "labelColor";
labelColor.Size = new System.Drawing.Size(64, 13);
labelColor.TabIndex = 0;
labelColor.Text = "~LabelColor";
// 
// pictureBoxPreview
// 
this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.pictureBoxPreview.Location = new System.Drawing.Point(6, 44);
this.pictureBoxPreview.Name = "pictureBoxPreview";
this.pictureBoxPreview.Size = new System.Drawing.Size(395, 160);
this.pictureBoxPreview.TabIndex = 17;
this.pictureBoxPreview.TabStop = false;
// 
// buttonColor
// 
this.buttonColor.Location = new System.Drawing.Point(123, 15);
this.buttonColor.Name = "buttonColor";
this.buttonColor.Size = new System.Drawing.Size(111, 23);
this.buttonColor.TabIndex = 1;
this.buttonColor.Text = "~ButtonColor";
this.buttonColor.UseVisualStyleBackColor = true;
this.buttonColor.Click += new System.EventHandler(this.OnColor);
// 
// buttonFont
// 
this.buttonFont.Location = new System.Drawing.Point(6, 15);
this.buttonFont.Name = "buttonFont";
this.buttonFont.Size = new System.Drawing.Size(111, 23);
this.buttonFont.TabIndex = 0;
this.buttonFont.Text = "~ButtonFont";
this.buttonFont.UseVisualStyleBackColor = true;
this.buttonFont.Click += new System.EventHandler(this.OnFont);
// 
// tabPageDrawing
// 
tabPageDrawing.Controls.Add(this.buttonReset);
tabPageDrawing.Controls.Add(this.groupBoxAnchor);
tabPageDrawing.Controls.Add(this.groupBoxScale);
tabPageDrawing.Controls.Add(this.labelDegrees);
tabPageDrawing.Controls.Add(this.labelRotation);
tabPageDrawing.Controls.Add(this.textBoxRotation);
tabPageDrawing.Location = new System.Drawing.Point(4, 22);
tabPageDrawing.Name = "tabPageDrawing";
tabPageDrawing.Padding = new System.Windows.Forms.Padding(3);
tabPageDrawing.Size = new System.Drawing.Size(407, 260);
tabPageDrawing.TabIndex = 3;
tabPageDrawing.Text = "~TabDrawingProperties";
tabPageDrawing.UseVisualStyleBackColor = true;
// 
// buttonReset
// 
this.buttonReset.Location = new System.Drawing.Point(283, 231);
this.buttonReset.Name = "buttonReset";
this.buttonReset.Size = new System.Drawing.Size(118, 23);
this.buttonReset.TabIndex = 15;
this.buttonReset.Text = "~ButtonReset";
this.buttonReset.UseVisualStyleBackColor = true;
this.buttonReset.Click += new System.EventHandler(this.OnReset);
// 
// groupBoxAnchor
// 
this.groupBoxAnchor.Controls.Add(this.groupBoxVertical);
this.groupBoxAnchor.Controls.Add(this.groupBoxHorizontal);
this.groupBoxAnchor.Location = new System.Drawing.Point(6, 6);
this.groupBoxAnchor.Name = "groupBoxAnchor";
this.groupBoxAnchor.Size = new System.Drawing.Size(324, 102);
this.groupBoxAnchor.TabIndex = 0;
this.groupBoxAnchor.TabStop = false;
this.groupBoxAnchor.Text = "~LabelAnchorPosition";
// 
// groupBoxVertical
// 
this.groupBoxVertical.Controls.Add(this.radioTop);
this.groupBoxVertical.Controls.Add(this.radioBottom);
this.groupBoxVertical.Location = new System.Drawing.Point(168, 19);
this.groupBoxVertical.Name = "groupBoxVertical";
this.groupBoxVertical.Size = new System.Drawing.Size(150, 74);
this.groupBoxVertical.TabIndex = 1;
this.groupBoxVertical.TabStop = false;
this.groupBoxVertical.Text = "~VerticalAlignment";
// 
// radioTop
// 
this.radioTop.AutoSize = true;
this.radioTop.Location = new System.Drawing.Point(6, 19);
this.radioTop.Name = "radioTop";
this.radioTop.Size = new System.Drawing.Size(97, 17);
this.radioTop.TabIndex = 0;
this.radioTop.TabStop = true;
this.radioTop.Text = "~TopAlignment";
this.radioTop.UseVisualStyleBackColor = true;
// 
// radioBottom
// 
this.radioBottom.AutoSize = true;
this.radioBottom.Location = new System.Drawing.Point(6, 43);
this.radioBottom.Name = "radioBottom";
this.radioBottom.Size = new System.Drawing.Size(111, 17);
this.radioBottom.TabIndex = 1;
this.radioBottom.TabStop = true;
this.radioBottom.Text = "~BottomAlignment";
this.radioBottom.UseVisualStyleBackColor = true;
// 
// groupBoxHorizontal
// 
this.groupBoxHorizontal.Controls.Add(this.radioRight);
this.groupBoxHorizontal.Controls.Add(this.radioLeft);
this.groupBoxHorizontal.Location = new System.Drawing.Point(6, 19);
this.groupBoxHorizontal.Name = "groupBoxHorizontal";
this.groupBoxHorizontal.Size = new System.Drawing.Size(150, 74);
this.groupBoxHorizontal.TabIndex = 0;
this.groupBoxHorizontal.TabStop = false;
this.groupBoxHorizontal.Text = "~HorizontalAlignment";
// 
// radioRight
// 
this.radioRight.AutoSize = true;
this.radioRight.Location = new System.Drawing.Point(6, 43);
this.radioRight.Name = "radioRight";
this.radioRight.Size = new System.Drawing.Size(103, 17);
this.radioRight.TabIndex = 1;
this.radioRight.TabStop = true;
this.radioRight.Text = "~RightAlignment";
this.radioRight.UseVisualStyleBackColor = true;
// 
// radioLeft
// 
this.radioLeft.AutoSize = true;
this.radioLeft.Location = new System.Drawing.Point(6, 19);
this.radioLeft.Name = "radioLeft";
this.radioLeft.Size = new System.Drawing.Size(96, 17);
this.radioLeft.TabIndex = 0;
this.radioLeft.TabStop = true;
this.radioLeft.Text = "~LeftAlignment";
this.radioLeft.UseVisualStyleBackColor = true;
// 
// groupBoxScale
// 
this.groupBoxScale.Controls.Add(this.labelY);
this.groupBoxScale.Controls.Add(this.labelX);
this.groupBoxScale.Controls.Add(this.textBoxScaleX);
this.groupBoxScale.Controls.Add(this.textBoxScaleY);
this.groupBoxScale.Location = new System.Drawing.Point(6, 114);
this.groupBoxScale.Name = "groupBoxScale";
this.groupBoxScale.Size = new System.Drawing.Size(324, 46);
this.groupBoxScale.TabIndex = 1;
this.groupBoxScale.TabStop = false;
this.groupBoxScale.Text = "~LabelScale";
// 
// labelY
// 
this.labelY.AutoSize = true;
this.labelY.Location = new System.Drawing.Point(150, 22);
this.labelY.Name = "labelY";
this.labelY.Size = new System.Drawing.Size(12, 13);
this.labelY.TabIndex = 2;
this.labelY.Text = "y";
// 
// labelX
// 
this.labelX.AutoSize = true;
this.labelX.Location = new System.Drawing.Point(4, 22);
this.labelX.Name = "labelX";
this.labelX.Size = new System.Drawing.Size(12, 13);
this.labelX.TabIndex = 0;
this.labelX.Text = "x";
// 
// textBoxScaleX
// 
this.textBoxScaleX.Location = new System.Drawing.Point(22, 19);
this.textBoxScaleX.Name = "textBoxScaleX";
this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
this.textBoxScaleX.TabIndex = 1;
// 
// textBoxScaleY
// 
this.textBoxScaleY.Location = new System.Drawing.Point(168, 19);
this.textBoxScaleY.Name = "textBoxScaleY";
this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
this.textBoxScaleY.TabIndex = 3;
// 
// labelDegrees
// 
this.labelDegrees.AutoSize = true;
this.labelDegrees.Location = new System.Drawing.Point(250, 175);
this.labelDegrees.Name = "labelDegrees";
this.labelDegrees.Size = new System.Drawing.Size(90, 13);
this.labelDegrees.TabIndex = 4;
this.labelDegrees.Text = "~AngularDegrees";
// 
// labelRotation
// 
this.labelRotation.AutoSize = true;
this.labelRotation.Location = new System.Drawing.Point(33, 175);
this.labelRotation.Name = "labelRotation";
this.labelRotation.Size = new System.Drawing.Size(80, 13);
this.labelRotation.TabIndex = 2;
this.labelRotation.Text = "~LabelRotation";
// 
// textBoxRotation
// 
this.textBoxRotation.Location = new System.Drawing.Point(157, 172);
this.textBoxRotation.Name = "textBoxRotation";
this.textBoxRotation.Size = new System.Drawing.Size(87, 20);
this.textBoxRotation.TabIndex = 3;
// 
// tabPageAppearance
// 
tabPageAppearance.Location = new System.Drawing.Point(4, 22);
tabPageAppearance.Name = "tabPageAppearance";
tabPageAppearance.Padding = new System.Windows.Forms.Padding(3);
tabPageAppearance.Size = new System.Drawing.Size(407, 260);
tabPageAppearance.TabIndex = 4;
tabPageAppearance.Text = "~TabAppearance";
tabPageAppearance.UseVisualStyleBackColor = true;
// 
// SwitchingElementsTablePropsDialog
// 
this.AcceptButton = this.ButtonOK;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.CancelButton = this.ButtonCancel;
this.ClientSize = new System.Drawing.Size(439, 345);
this.Controls.Add(ButtonHelp);
this.Controls.Add(this.ButtonApply);
this.Controls.Add(this.ButtonCancel);
this.Controls.Add(this.ButtonOK);
this.Controls.Add(this.tabControl);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "SwitchingElementsTablePropsDialog";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "~TitleSwitchingElementsTablePropsProperties";
this.Load += new System.EventHandler(this.OnFormLoad);
this.Activated += new System.EventHandler(this.OnActivated);
this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
this.tabControl.ResumeLayout(false);
this.tabPageContacts.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.gridContacts)).EndInit();
this.tabPagePrint.ResumeLayout(false);
this.groupBoxTable.ResumeLayout(false);
this.groupBoxTable.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
this.tabPageDrawing.ResumeLayout(false);
this.tabPageDrawing.PerformLayout();
this.groupBoxAnchor.ResumeLayout(false);
this.groupBoxVertical.ResumeLayout(false);
this.groupBoxVertical.PerformLayout();
this.groupBoxHorizontal.ResumeLayout(false);
this.groupBoxHorizontal.PerformLayout();
this.groupBoxScale.ResumeLayout(false);
this.groupBoxScale.PerformLayout();
this.ResumeLayout(false);
}

////////////////////////////////////////////////////////////////////////////////////////////////////

private System.ComponentModel.IContainer components;
/// <summary>
/// These four buttons are public, and each is anchored to the bottom-right of the form.
/// </summary>
public System.Windows.Forms.Button ButtonHelp;
public System.Windows.Forms.Button ButtonApply;
public System.Windows.Forms.Button ButtonCancel;
public System.Windows.Forms.Button ButtonOK;
private System.Windows.Forms.TabControl tabControl;
private System.Windows.Forms.TabPage tabPagePrint;
private System.Windows.Forms.GroupBox groupBoxTable;
/// <summary>
/// Reports colour changes through its _f2066_ callback, which UpdateDialog sets, and lock requests
/// through _f2067_, which OnFormLoad sets.
/// </summary>
private LineCtrls._c108_ lineColorCtrl;
private System.Windows.Forms.Label labelColor;
private System.Windows.Forms.PictureBox pictureBoxPreview;
private System.Windows.Forms.Button buttonColor;
private System.Windows.Forms.Button buttonFont;
private System.Windows.Forms.TabPage tabPageDrawing;
private System.Windows.Forms.Button buttonReset;
private System.Windows.Forms.GroupBox groupBoxAnchor;
private System.Windows.Forms.GroupBox groupBoxVertical;
private System.Windows.Forms.RadioButton radioTop;
private System.Windows.Forms.RadioButton radioBottom;
private System.Windows.Forms.GroupBox groupBoxHorizontal;
private System.Windows.Forms.RadioButton radioRight;
private System.Windows.Forms.RadioButton radioLeft;
private System.Windows.Forms.GroupBox groupBoxScale;
private System.Windows.Forms.Label labelY;
private System.Windows.Forms.Label labelX;
private System.Windows.Forms.TextBox textBoxScaleX;
private System.Windows.Forms.TextBox textBoxScaleY;
private System.Windows.Forms.Label labelDegrees;
private System.Windows.Forms.Label labelRotation;
private System.Windows.Forms.TextBox textBoxRotation;
private System.Windows.Forms.TabPage tabPageAppearance;
private System.Windows.Forms.ColorDialog colorDialog;
private System.Windows.Forms.FontDialog fontDialog;
private System.Windows.Forms.TabPage tabPageContacts;
/// <summary>
/// Holds four cells per row: designation, path text, circuit name and a button. FillContactsTable
/// builds every row in that order.
/// </summary>
private System.Windows.Forms.DataGridView gridContacts;
private System.Windows.Forms.DataGridViewTextBoxColumn ColumnContact;
private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentPath;
private System.Windows.Forms.DataGridViewTextBoxColumn Circuit;
private System.Windows.Forms.DataGridViewButtonColumn ColumnFindTarget;

}


//////////////////////////////////////////////////////////////////////////////

}
