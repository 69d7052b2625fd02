/*
 * Shows the properties of one cable symbol on a circuit page and writes them back to that page's
 * model: its layer, whether it is a cable or a wiring, the cable name or article text, its wires
 * and the shown labels and attributes. InitializeControls fills every control from the model, and
 * Activated runs it again whenever the dialog gets focus. ApplyCableSymbol reads the controls back
 * in one pass, bracketed by circ._f127c_ and circ._f127e_. Most buttons apply first and then act,
 * so the model is current before another window opens. Clicking a wire row highlights its
 * terminator, and a timer keeps that highlight on for a few ticks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using GalriVia;
// The cable symbol dialog is _c5_; the readable names of the model stay usable in this file.
using FTCircuit = GalriVia._c5f_;
using FTProject = GalriVia._ce9_;
using FTTerminator = GalriVia._c86_;
using FTCableConnection = GalriVia._ca3_;

namespace EvviVan
{
	public partial class _c5_ : Form
	{
		/// <summary>
		/// The ID of the cable symbol. Every handler looks it up again with circ._f1bc_ and closes
		/// the dialog once the page no longer returns it.
		/// </summary>
		long id;
		/// <summary>
		/// Drives UnHover. No Interval is set, so it ticks at the Forms timer default of 100 ms.
		/// </summary>
		private Timer timer_hover = new Timer();
        /// <summary>
        /// The page and terminator ID that the hover timer keeps highlighted; CellClick sets them,
        /// and UnHover clears them when its count runs out.
        /// </summary>
        FTCircuit circ_hover;
        long id_hover;
        /// <summary>
        /// The number of ticks left before the highlight stops; CellClick resets it to 10.
        /// </summary>
        int count_hover = 10;

		private bool error;
		/// <summary>
		/// While this is false, Activated and buttonCableCreate_Click reload the controls.
		/// </summary>
		private bool force_create;
		/// <summary>
		/// buttonApply_Click sets this before applying, so buttonOK_Click closes the dialog after
		/// its apply.
		/// </summary>
		private bool props_changed = true;
		public long id_symbol
		{
			get
			{
				return id;
			}
		}

		/// <summary>
		/// One entry of a from or to combo cell: the cable connection ID and the text shown for it.
		/// A list of these sits in the cell's Tag in the same order as the cell's Items; the blank
		/// entry has the ID -1.
		/// </summary>
		public class ComboBoxItemCableData
		{
			public long id;
			public string designation;

			public ComboBoxItemCableData(long Id, string Designation)
			{
				id = Id;
				designation = Designation;
			}

			public override string ToString()
			{
				return designation;
			}
		}

		/// <summary>
		/// One entry of the attribute list. ApplyCableSymbol finds the model attribute again
		/// through ID, not through the shown text.
		/// </summary>
		public class SortableListBoxItemAttribute
		{
			public string name;
			public long ID;
			public string text;

			public SortableListBoxItemAttribute(GalriVia.FTComponent._c97_ attrib)
			{
				this.name   = attrib.name;
				this.ID     = attrib.ID;
				// Falls back to the raw name when _c81_._f14bb_ returns null or an empty string
				// for it.
				string text = GalriVia._c81_._f14bb_(attrib.name);
				if (String.IsNullOrEmpty(text)) text = attrib.name;
				this.text = text;
				// Adds the current value only if there is one. For example, an attribute with
				// value "5" is shown as its text followed by " (", the looked-up label, " = 5)".
				if (!String.IsNullOrEmpty(attrib.value)) this.text += " (" + GalriVia._c81_._f14bb_("~LabelCurrentAttributeValue") + " = " + attrib.value + ")";
			}

			public override string ToString()
			{
				return text;
			}

		}

		FTCircuit circ;
		private _c2d_ form_main;
		public static NumberFormatInfo NumberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

		/// <summary>
		/// Builds the controls, applies _c81_._fdd0_ to the form, the grid columns and the tool
		/// items, and registers the dialog in form_main._f9bd_. The closed handler removes it from
		/// that list again.
		/// </summary>
		public _c5_(FTCircuit circ, long id, _c2d_ parent_wnd)
		{
			// Must come first, because every call below uses the controls that it creates.
			InitializeComponent();

			GalriVia._c81_._fdd0_(this);
			GalriVia._c81_._fdd0_(dataGridViewCableWires.Columns);
			GalriVia._c81_._fdd0_(toolStrip4.Items);

			this.circ = circ;
			this.form_main = parent_wnd;

			this.form_main._f9bd_.Add(this);

			this.id = id;

			// UnHover only runs once CellClick starts the timer.
			timer_hover.Tick += new EventHandler(UnHover);
		}

		private void dataGridViewCableWires_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dataGridViewCableWires.IsCurrentCellDirty)
				dataGridViewCableWires.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void FormCableSymbolProps_Load(object sender, EventArgs e)
		{
			toolStrip4.Visible = false;
		}

		/// <summary>
		/// Undoes the registration made in the constructor, so the main window no longer holds a
		/// closed dialog.
		/// </summary>
		private void FormCableSymbolProps_FormClosed(object sender, FormClosedEventArgs e)
		{
			form_main._f9bd_.Remove(this);

			circ._f127b_();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			form_main.Activate();
			Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Applies first. Because apply sets props_changed, OK always closes after writing the
			// dialog to the model.
			this.buttonApply_Click(sender, e);
			if (props_changed)
			{
				form_main.Activate();
				Close();
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
            // The help topic depends on which tab is showing.
            if (tabControl1.SelectedTab == tabPage2)
                GalriVia._c81_._f14b6_(this, "dialog-cable-symbol-props2");
            else
                GalriVia._c81_._f14b6_(this, "dialog-cable-symbol-props");
		}

		/// <summary>
		/// Fills the layer list with entries 1 to 255 as "number description" and selects the
		/// symbol's layer. Entry index i-1 stands for layer i, which ApplyCableSymbol reverses by
		/// adding 1.
		/// </summary>
		private void ReloadLayers()
		{
			FTComponent CC = circ._f1bc_(this.id);
			if (CC == null)
			{
				Close();
				return;
			}

			comboBoxLayer.SuspendLayout();

			comboBoxLayer.Items.Clear();
			// Layer 0 is not listed. A missing layer entry on the page is created here, so later
			// reads find it.
			for (int i=1; i<256; i++)
			{
				if (circ.Layers[i] == null)
					circ.Layers[i] = new FTCircuit._c61_();
				string desc = "";
				if (circ.Layers[i].description != null)
					desc = circ.Layers[i].description;
				comboBoxLayer.Items.Add(i + " " + desc);
			}

			// A layer outside 0 to 255 falls back to layer 1 (index 0). Layer 3 selects index 2.
			int sel_layer = CC._f1539_.layer;
			if (sel_layer < 0 || sel_layer > 255)
				sel_layer = 1;
			comboBoxLayer.SelectedIndex = sel_layer-1;

			comboBoxLayer.ResumeLayout();
		}

		/// <summary>
		/// Lists the cable names that FTCircuit._f11cd_ returns for the project and page, and
		/// selects the one matching the symbol's stored name.
		/// </summary>
		private void ReloadCableName()
		{
			FTComponent CC = circ._f1bc_(id);
			FTProject proj   = form_main.Project;
			if (CC == null)
			{
				Close();
				return;
			}

			comboBoxCable.SuspendLayout();

			comboBoxCable.Items.Clear();

			string cable_designation = "";

			if (CC._e6f_._f1815_ != null)
				cable_designation = CC._e6f_._f1815_;


			List<string> cable_names = new List<string>();
			// Fills cable_names and returns the index of cable_designation in it, or a negative
			// number when it is not there.
			int sel_item = FTCircuit._f11cd_(proj, circ, cable_designation, cable_names);

			foreach (string s in cable_names)
				comboBoxCable.Items.Add(s);

			// Setting SelectedIndex raises comboBoxCable_SelectedIndexChanged, which checks the
			// object ID box; InitializeControls sets that box again afterwards.
			if (sel_item >= 0)
				comboBoxCable.SelectedIndex = sel_item;
			else
				comboBoxCable.Text = cable_designation;
			
			comboBoxCable.ResumeLayout();
		}


		/// <summary>
		/// Rebuilds the wire grid from the symbol's wire list: one row per wire, with its number,
		/// the terminator designation, the from and to cable choices, the label visibility and a
		/// find button. Rows that were selected before are selected again.
		/// </summary>
		private void InitializeControlsWires(FTComponent._c9e_ CD)
		{
			if (CD == null)
				return;

			// Changing these raises radioButtonCable_CheckedChanged, which runs buttonApply_Click
			// before the grid below is rebuilt.
			radioButtonCable .Checked = !CD._f1814_;
			radioButtonWiring.Checked =  CD._f1814_;
			dataGridViewCableWires.SuspendLayout();

			// Remembers the selection by wire ID (row.Tag), since the rows are about to be
			// replaced.
			List<long> sel_rows = new List<long>();
			if (dataGridViewCableWires.SelectedRows != null && dataGridViewCableWires.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in dataGridViewCableWires.SelectedRows)
				{
					if (row.Tag is long)
						sel_rows.Add((long)row.Tag);
				}
			}

			dataGridViewCableWires.Rows.Clear();

			if (CD == null || CD.wires == null)
				return;

			bool any_hidden_terminator = false;
			FTCircuit._f139e_(circ._f336_, circ, form_main.Project, form_main.Project._f124f_(circ), null, Terminators(circ), null, ref any_hidden_terminator, null);

			DataGridViewCellStyle styleGrey = new DataGridViewCellStyle();
			styleGrey.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);

			// Running row number shown in the first column. It goes up even when a wire's row
			// fails in the catch below.
			int WN = 0;
			foreach (FTComponent._c9e_._c9f_ W in CD.wires)
			{
				try
				{
					WN++;

					DataGridViewTextBoxCell cell_num = new DataGridViewTextBoxCell();
					cell_num.Value = WN.ToString();
					cell_num.Tag   = WN;

					DataGridViewTextBoxCell cell_id   = new DataGridViewTextBoxCell();
					
					FTCircuit circ = this.circ;

					FTTerminator FC = circ._f1c6_(W._f8dc_);
					if (FC != null && FC.designation != null)
					{
						cell_id.Value = FC.designation;
						cell_id.Tag = FC.ID;
					}

					DataGridViewComboBoxCell cell_cablefrom		= new DataGridViewComboBoxCell();

					// Built in the same order as cell_cablefrom.Items, so ChosenCable can map the
					// shown text back to an ID.
					List<ComboBoxItemCableData> item_data_list		    = new List<ComboBoxItemCableData>();
					if (FC != null && FC._f151b_ != null && FC._f151b_._f1514_ != null)
					{
						// The blank entry, ID -1, is only offered when there is more than one
						// candidate connection.
						if (FC._f151b_._f1514_.Length > 1)
						{
							string item_blank = " ";
							cell_cablefrom.Items.Add(item_blank);

							item_data_list.Add(new ComboBoxItemCableData(-1, item_blank));
						}

						// Resolves each candidate ID on this page first; if it is not found there,
						// the project is asked, but only when Project._f1bf4_._f1202_ accepts this
						// page. IDs that resolve nowhere are left out.
						foreach (long id in FC._f151b_._f1514_)
						{
							FTCableConnection FC2 = circ._f1cb_(id);
							if (FC2 == null)
							{
								if (form_main.Project != null && form_main.Project._f1bf4_ != null && form_main.Project._f1bf4_._f1202_(circ))
										FC2 = form_main.Project._f1cb_(id);
							}

							if (FC2 != null)
							{
								// Shows "component : connection", or only the component
								// designation when the connection has none. Example: "K1 : 2".
								string item = (FC2.designation == null) ? FC2.component.designation : FC2.component.designation + " : " + FC2.designation;
								cell_cablefrom.Items.Add(item);
								item_data_list.Add(new ComboBoxItemCableData(FC2.ID, item));
								// Preselects the entry for the currently stored from connection;
								// if none matches, the cell stays empty.
								if (id == FC._f151b_._f1510_)
									cell_cablefrom.Value = item;
							}
						}

						cell_cablefrom.Tag = item_data_list;
					}

					DataGridViewComboBoxCell cell_cableto		= new DataGridViewComboBoxCell();
					List<ComboBoxItemCableData> item_data_list1 = new List<ComboBoxItemCableData>();
					
					if (FC != null && FC._f151b_ != null && FC._f151b_._f151a_ != null)
					{

						if (FC._f151b_._f151a_.Length > 1)
						{
							string item_blank = " ";
							cell_cableto.Items.Add(item_blank);

							item_data_list1.Add(new ComboBoxItemCableData(-1, item_blank));
						}

						foreach (long id in FC._f151b_._f151a_)
						{
							FTCableConnection FC2 = circ._f1cb_(id);
							if (FC2 == null)
							{
								if (form_main.Project != null && form_main.Project._f1bf4_ != null && form_main.Project._f1bf4_._f1202_(circ))
										FC2 = form_main.Project._f1cb_(id);
							}

							if (FC2 != null)
							{
								string item = (FC2.designation == null) ? FC2.component.designation : FC2.component.designation + " : " + FC2.designation;
								cell_cableto.Items.Add(item);
								item_data_list1.Add(new ComboBoxItemCableData(FC2.ID, item));

								if (id == FC._f151b_._f1516_)
									cell_cableto.Value = item;
							}
						}
						cell_cableto.Tag = item_data_list1;
					}

					DataGridViewCheckBoxCellEx cell_visibility = new DataGridViewCheckBoxCellEx();
					if (FC != null)
					{
						cell_visibility.Tag   =	 FC.ID;
						// Checked only when the terminator has a label and that label is visible.
						cell_visibility.Value = FC._f150e_ != null && FC._f150e_._f1539_.visible;
						cell_visibility.Enabled = true;
					}
					else
					{
						cell_visibility.Value = false;
						cell_visibility.Enabled = false;
					}

					DataGridViewRow row = new DataGridViewRow();

					DataGridViewButtonCell button_fine_source = new DataGridViewButtonCell();

					if (FC != null)
					{
						button_fine_source.Value = GalriVia._c81_._f14bb_("~ButtonFind");
						button_fine_source.Tag = FC.ID;
						// Only rows whose terminator exists get a Tag, so CellClick and
						// ApplyCableSymbol skip every other row.
						row.Tag = W._f8dc_;
					}

					row.Cells.Add(cell_num);
					row.Cells.Add(cell_id);
					row.Cells.Add(cell_cablefrom);
					row.Cells.Add(cell_cableto);
					row.Cells.Add(cell_visibility);
					row.Cells.Add(button_fine_source);

					dataGridViewCableWires.Rows.Add(row);

					// Selection is set after Rows.Add, because the row is in the grid only from
					// then on.
					row.Selected = sel_rows.Contains(W._f8dc_);
					if (cell_id.Tag == null)
					{
						cell_id.ReadOnly = true;
						cell_id.Style = styleGrey;
					}

					// With fewer than two entries there is nothing to choose from, so the cell is
					// locked. One connection gives one entry and is locked; two give a blank plus
					// two entries and stay editable.
					if (cell_cablefrom.Tag == null || cell_cablefrom.Items.Count < 2)
					{
						cell_cablefrom.ReadOnly = true;
						cell_cablefrom.Style = styleGrey;
					}
					if (cell_cableto.Tag == null || cell_cableto.Items.Count < 2)
					{
						cell_cableto.ReadOnly = true;
						cell_cableto.Style = styleGrey;
					}

					if (cell_visibility.Tag == null)
					{
						cell_visibility.ReadOnly = true;
						cell_visibility.Style = styleGrey;
					}
					if (button_fine_source.Tag == null)
					{
						button_fine_source.ReadOnly = true;
						button_fine_source.FlatStyle = FlatStyle.Flat;
						button_fine_source.Style = styleGrey;
					}
				}
				catch
				{

				}
			}
			
			dataGridViewCableWires.ResumeLayout();
		}


		/// <summary>
		/// Lists the component's attributes, checked where the attribute has a label that is
		/// visible. An attribute that throws is left out.
		/// </summary>
		private void InitializeControlsAttribs(List<GalriVia.FTComponent._c97_> attribs)
		{
			DataGridViewCellStyle styleGrey		 = new DataGridViewCellStyle();
			styleGrey.BackColor		= Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);

			int attrib_num = attribs == null ? 0 : attribs.Count;
			listBoxAttributes.Items.Clear();
			for (int i=0; i<attrib_num; i++)
			{
				try
				{
					GalriVia.FTComponent._c97_ attrib = attribs[i];

					// The attribute with the name _cd0_._f1ac7_ is never listed.
					if (attrib.name == GalriVia._cd0_._f1ac7_)
						continue;

					listBoxAttributes.Items.Add(new SortableListBoxItemAttribute(attrib), attrib._f17b8_ != null && attrib._f17b8_._f1539_.visible);

				}
				catch
				{
 
				}
			}
		}

		/// <summary>
		/// Reloads every control from the model. It closes the dialog when the symbol is gone.
		/// </summary>
		public void InitializeControls()
		{
            FTComponent CC = circ._f1bc_(id);
			if (CC == null)
			{
				Close();
				return;
			}

			// Paired with circ._f127e_ at the end of this method; the loading in between runs
			// inside that bracket.
			circ._f127c_();
			FTCircuit._f44d_(circ, form_main.Project, form_main._f4fd_);

			this.SuspendLayout();

			// Layer and cable names are loaded before the wires, so an apply raised by the radio
			// buttons while the wires load sees the current layer and cable name.
			ReloadLayers();
			ReloadCableName();

			textBoxArticle.Text = CC._e6f_._f1815_;


			// Set after ReloadCableName, so the model's label visibility replaces the check that
			// comboBoxCable_SelectedIndexChanged set. The label only counts when it is found on
			// this page.
			FTComponent FCom1 = CC._f150e_;
			bool display_object_id = FCom1 != null && FCom1._f1539_.visible && circ._f1bc_(FCom1.ID) != null;
			checkBoxDisplayObjectID.Checked = display_object_id;

			if (CC._e6f_ != null)
				InitializeControlsWires(CC._e6f_);


			InitializeControlsAttribs(CC._f17e4_);

			// Runs last, because it reads the radio button and the cable name just loaded.
			labelX_CheckedChanged();

			this.ResumeLayout(false);
			this.PerformLayout();

			circ._f127e_();
		}

		/// <summary>
		/// Writes 1, 2, 3 and so on into the first column in grid order after the rows are moved. A
		/// grid with a single row is left as it is.
		/// </summary>
		private void UpdateIndexX()
		{
			if (dataGridViewCableWires.Rows.Count > 1)
			{
				int pos = 1;
				foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
				{
					
					if (!row.IsNewRow)
					{
						DataGridViewCell cell = row.Cells[0];
						cell.Value = (pos++).ToString();
					}
				}
			}
		}
		/// <summary>
		/// Moves each selected row up by one. Example: rows A, B, C with B and C selected become B,
		/// C, A. Nothing happens when the first row is selected. Only the grid changes until the
		/// dialog is applied.
		/// </summary>
		private void toolStripButtonWiresRowsUp_Click(object sender, EventArgs e)
		{
			try
			{
				if (dataGridViewCableWires.Rows.Count > 1  &&
					!dataGridViewCableWires.Rows[0].Selected)
				{
					// Each row is placed at its own position, unless it is selected; then it swaps
					// with the row already placed just before it. The check on row 0 above makes
					// pos - 1 never negative.
					DataGridViewRow[] new_rows = new DataGridViewRow[dataGridViewCableWires.Rows.Count];
					List<DataGridViewRow> sel_rows = new List<DataGridViewRow>(dataGridViewCableWires.SelectedRows.Count);
					int pos = 0;
					foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
					{
						if (dataGridViewCableWires.SelectedRows.Contains(row))
						{
							new_rows[pos] = new_rows[pos - 1];
							new_rows[pos - 1] = row;
							sel_rows.Add(row);
						}
						else
							new_rows[pos] = row;
						// Stops once all positions are filled.
						if (++pos >= new_rows.Length)
							break;
					}

					dataGridViewCableWires.SuspendLayout();
					dataGridViewCableWires.Rows.Clear();
					try
					{
						dataGridViewCableWires.Rows.AddRange(new_rows);
						// Clears any selection the grid gives the first row when rows are added,
						// and then selects only the moved rows.
						dataGridViewCableWires.Rows[0].Selected = false;
						foreach (DataGridViewRow row in sel_rows)
							row.Selected = true;
					}
					catch
					{
 
					}
					UpdateIndexX();
					dataGridViewCableWires.ResumeLayout();
				}
			}
			catch
			{
 
			}
		}

		/// <summary>
		/// Mirror of the up move, walking from the last row. Example: A, B, C with A and B selected
		/// become C, A, B. Nothing happens when the last row is selected.
		/// </summary>
		private void toolStripButtonWiresRowsDown_Click(object sender, EventArgs e)
		{
			try
			{
				int rowNum = dataGridViewCableWires.Rows.Count;

				if (rowNum > 1  &&
					!dataGridViewCableWires.Rows[rowNum-1].Selected)
				{
					DataGridViewRow[] new_rows = new DataGridViewRow[dataGridViewCableWires.Rows.Count];
					List<DataGridViewRow> sel_rows = new List<DataGridViewRow>(dataGridViewCableWires.SelectedRows.Count);
					for (int i = rowNum - 1; i >= 0; i--)
					{
						DataGridViewRow row = dataGridViewCableWires.Rows[i];
						if (dataGridViewCableWires.SelectedRows.Contains(row))
						{
							// A selected row swaps with the row already placed after it; the check
							// on the last row keeps i+1 inside the array.
							new_rows[i] = new_rows[i+1];
							new_rows[i + 1] = row;
							sel_rows.Add(row);
						}
						else new_rows[i] = row;
					}

					dataGridViewCableWires.SuspendLayout();
					dataGridViewCableWires.Rows.Clear();
					try
					{
						dataGridViewCableWires.Rows.AddRange(new_rows);
						dataGridViewCableWires.Rows[0].Selected = false;
						foreach (DataGridViewRow row in sel_rows)
							row.Selected = true;
					}
					catch
					{
 
					}
					UpdateIndexX();
					dataGridViewCableWires.ResumeLayout();
				}
			}
			catch
			{
 
			}
		}



		/// <summary>
		/// A handler for DataError stops the grid from showing its default error dialog, for
		/// example when a combo cell's value is not among its items.
		/// </summary>
		private void dataGridViewCableWires_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
 
		}

		/// <summary>
		/// On each tick while the hovered page reports neither Changed nor _f127d_, the terminator
		/// is highlighted again and the count goes down. With a count of 10, the ticks that see 10
		/// down to 1 continue, and the next one stops the timer. That makes 11 highlighting ticks,
		/// about a second at the default interval.
		/// </summary>
		public void UnHover(Object state, System.EventArgs myEventArgs)
		{
			try
			{
				if (circ_hover != null)
				{
					if (!circ_hover.Changed && !circ_hover._f127d_)
					{
						FTTerminator FCom = circ_hover._f1c6_(id_hover);

						// The terminator is read before the counters are cleared, so the last tick
						// still highlights it.
						if (count_hover-- <= 0)
						{
							timer_hover.Stop();
							circ_hover = null;
							id_hover = 0;
						}
						
						if (FCom != null)
							FCom._f1539_._f152e_(FTTerminator._c88_._f152a_.AnimatedHighlighted);
					}
				}
			}
			catch
			{
 
			}
		}

		/// <summary>
		/// Clicking a row with a terminator calls _f1531_ on all terminators, refreshes the main
		/// window and highlights the row's terminator. A click on the find button applies the
		/// dialog first and then calls form_main._f2db_. The hover timer keeps the highlight going.
		/// </summary>
		private void dataGridViewCableWires_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				int rowIndex = e.RowIndex;
				int colIndex = e.ColumnIndex;
				// Header clicks give -1 for the row or the column.
				if (rowIndex < 0 || colIndex < 0) return;

				DataGridViewRow row = dataGridViewCableWires.Rows[rowIndex];

				// Rows without a Tag have no terminator; see InitializeControlsWires.
				if (row.Tag != null && !row.IsNewRow)
				{
					long source_id = (long)row.Tag;

					FTCircuit circ  = this.circ;

					FTTerminator FC  = circ._f1c6_(source_id);
					if (FC != null)
					{
						circ._f127c_();

						foreach (FTTerminator FCom in Terminators(circ))
						{
							FCom._f1539_._f1531_();	
						}
						form_main._ffe_(circ, false);

						// Applies before form_main._f2db_ runs, so the main window works with the
						// current values.
						if (dataGridViewCableWires.Rows[rowIndex].Cells[colIndex] is DataGridViewButtonCell)
						{
							buttonApply_Click(sender, e);

							form_main._f2db_(circ);
						}

						try
						{
							// Keeps a display cell that is not Enabled read-only, so its check
							// cannot be toggled.
							if (dataGridViewCableWires.Columns[e.ColumnIndex].Name == "ColumnDisplay")
							{
								DataGridViewCheckBoxCellEx cell = (DataGridViewCheckBoxCellEx) dataGridViewCableWires.Rows[e.RowIndex].Cells["ColumnDisplay"];
								cell.ReadOnly = !cell.Enabled;
							}
						}
						catch
						{
 
						}



						FC._f1539_._f152e_(FTTerminator._c88_._f152a_.AnimatedHighlighted);

						circ_hover = circ;
						id_hover   = FC.ID;
						// Starts a new hover run of 10 counts for this terminator and replaces any
						// earlier run.
						count_hover = 10;
						timer_hover.Start();

						circ._f127f_();
						circ._f127e_();
					}
				}
			}
			catch
			{

			}
		}

		private void dataGridViewCableWires_RowEnter(object sender, DataGridViewRowEventArgs e)
		{
 
		}

		private void dataGridViewCableWires_RowLeave(object sender, DataGridViewRowEventArgs e)
		{
 
		}

		private void dataGridViewCableWires_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			// Only the number and object ID columns are compared here. String.Compare uses the
			// current culture.
			if (e.Column.Index == 0 || e.Column.Index == 1)
			{
				try
				{
					string cell1 = (e.CellValue1 == null) ?  "" : e.CellValue1.ToString();
					string cell2 = (e.CellValue2 == null) ?  "" : e.CellValue2.ToString();
					// Columns 0 and 1 are compared after GalriVia.StringUtils.IntString is applied.
					// All other columns use the default sort.
					cell1 = GalriVia._cd2_._f1af1_(cell1);
					cell2 = GalriVia._cd2_._f1af1_(cell2);
					e.SortResult = System.String.Compare(cell1, cell2);
					e.Handled = true;
				}
				catch
				{
 
				}
			}
		}

		/// <summary>
		/// Swaps the from and to sides of every wire's terminator that has a connection record,
		/// then applies the dialog.
		/// </summary>
		private void buttonCableReverse_Click(object sender, EventArgs e)
		{
            FTComponent CC = circ._f1bc_(id);
			if (CC == null)
			{
				Close();
				return;
			}
			if (CC._e6f_ != null && CC._e6f_.wires != null)
			{
				circ._f127c_();
				foreach (FTComponent._c9e_._c9f_ W in CC._e6f_.wires)
				{
					FTTerminator FCom = circ._f1c6_(W._f8dc_);
					if (FCom == null || FCom._f151b_ == null)
						continue;
					
					// The flag _f104c_ is inverted for each wire, so reversing twice restores it.
					FCom._f151b_._f104c_ = !FCom._f151b_._f104c_;
					string s_from_cable   = FCom._f151b_._f150f_;
					long   i_from_cable   = FCom._f151b_._f1510_;
					string s_from_cable_u = FCom._f151b_._f1513_;
					string s_from_cable_l = FCom._f151b_._f1511_;
					string s_from_cable_g = FCom._f151b_._f1512_;
					long[] cables_from    = FCom._f151b_._f1514_;

					// Six fields are swapped pairwise: _f150f_ with _f1515_, _f1510_ with _f1516_,
					// _f1513_ with _f1519_, _f1511_ with _f1517_, _f1512_ with _f1518_, and the
					// candidate arrays _f1514_ with _f151a_.
					FCom._f151b_._f150f_ = FCom._f151b_._f1515_;
					FCom._f151b_._f1510_   = FCom._f151b_._f1516_;
					FCom._f151b_._f1513_ = FCom._f151b_._f1519_;
					FCom._f151b_._f1511_ = FCom._f151b_._f1517_;
					FCom._f151b_._f1512_ = FCom._f151b_._f1518_;
					FCom._f151b_._f1514_  = FCom._f151b_._f151a_;

					FCom._f151b_._f1515_  = s_from_cable;
					FCom._f151b_._f1516_    = i_from_cable;
					FCom._f151b_._f1519_  = s_from_cable_u;
					FCom._f151b_._f1517_  = s_from_cable_l;
					FCom._f151b_._f1518_  = s_from_cable_g;
					FCom._f151b_._f151a_   = cables_from;
				}
				circ._f127e_();

				buttonApply_Click(sender, e);

			}
		}

		/// <summary>
		/// Runs on every activation, so the dialog reloads from the model each time and replaces
		/// values that were not yet applied. _fdd0_ is applied to the columns and tool items again
		/// before the reload.
		/// </summary>
		private void FormCableSymbolProps_Activated(object sender, EventArgs e)
		{
			try
			{
				FTCircuit circ = this.circ;
				FTComponent CC = circ._f1bc_(id);
				if (CC == null)
				{
					Close();
					return;
				}

				GalriVia._c81_._fdd0_(dataGridViewCableWires.Columns);
				GalriVia._c81_._fdd0_(toolStrip4.Items);
				if (!force_create)
					InitializeControls();
				circ._f1cd_();

				CC._f153d_();
				form_main._ffe_(circ, true);
			}
			catch
			{
 
			}
		}

		private void UpdateCircuit(List<FTCircuit> circs_locked, List<FTCircuit> circs_undo, Hashtable undo_strings, FTCircuit term_circ, string undo_str) 
		{
			if (term_circ != circ)
			{
				if (!circs_locked.Contains(term_circ))
				{
					term_circ._f127c_();
					term_circ._f127f_();
					circs_locked.Add(term_circ);
				}
				if (undo_str != null && !circs_undo.Contains(term_circ))
				{
					circs_undo.Add(term_circ);
					if (!undo_strings.ContainsKey(term_circ))
						undo_strings[term_circ] = undo_str;
					term_circ._f12c6_();
				}
			}
		}

		/// <summary>
		/// Applies, then looks up the component named in the cable box and opens it with
		/// form_main._f281_. The page in comp_circ may be replaced by the page where the component
		/// was found.
		/// </summary>
		private void buttonProperties_Click(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);

            FTComponent CC = circ._f1bc_(id);
			if (CC == null)
			{
				Close();
				return;
			}

			circ._f127c_();
			try
			{
				FTCircuit comp_circ = circ;
				GalriVia.FTComponent FC = form_main.SearchSchaltplanForComponentWithLogicValue(comboBoxCable.Text, ref comp_circ);
				if (FC != null && comp_circ != null)
					form_main._f281_(comp_circ, FC);
			}
			catch
			{
 
			}
			circ._f127e_();
		}

		/// <summary>
		/// Applies, then asks form_main._fd03_ for a new cable. When it returns one, the controls
		/// are reloaded and the new cable is shown.
		/// </summary>
		private void buttonCableCreate_Click(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);

			GalriVia.FTComponent FC = form_main._fd03_(this, circ);

			if (!force_create && FC != null)
			{
				InitializeControls();
				comboBoxCable.Text = FC.designation;
			}
		}

        /// <summary>
        /// A newly chosen cable turns on the object ID label and refreshes the enabled states and
        /// the start number.
        /// </summary>
        private void comboBoxCable_SelectedIndexChanged(object sender, EventArgs e)
        {
           checkBoxDisplayObjectID.Checked = true;
           labelX_CheckedChanged();
        }

		/// <summary>
		/// Only the cable option has this handler. Choosing wiring also unchecks it, so either
		/// switch applies at once.
		/// </summary>
		private void radioButtonCable_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);
		}

		/// <summary>
		/// Enables the controls for the chosen mode, proposes the first wire number for
		/// renumbering, and shows the attribute tab only when the model's wiring flag is off.
		/// </summary>
		private void labelX_CheckedChanged()
		{
            FTComponent CC = circ._f1bc_(id);
			if (CC == null)
			{
				Close();
				return;
			}

			if (radioButtonCable.Checked)
			{
				comboBoxCable.Enabled = true;
				// Properties needs a cable name to look up.
				buttonCableProperties.Enabled = !String.IsNullOrEmpty(comboBoxCable.Text);
				buttonCableCreate.Enabled = true;
				textBoxArticle.Enabled = false;

				try
				{
					string cdes = comboBoxCable.Text;

					FTCircuit comp_circ = circ;
					GalriVia.FTComponent FC = form_main.SearchSchaltplanForComponentWithLogicValue(comboBoxCable.Text, ref comp_circ);
					if (FC != null && comp_circ != null)
					{
						int max_wire_num = 0;
						// Scans the other symbols of the same cable, skipping this one, for the
						// highest integer wire number. Example: numbers "3", "7" and "x" give 7,
						// so the proposed start is 8.
						foreach (FTComponent._ca0_._ca1_ W in FC._e70_.cables)
						{
							if (W._f65_ != id)
							{
								FTCircuit cable_circ = circ;
								GalriVia.FTComponent cable = circ._f1bc_(W._f65_);
								// A symbol not on this page is looked up in the project, but only
								// when Project._f1bf4_._f1202_ accepts this page.
								if (cable == null && form_main.Project != null && form_main.Project._f1bf4_ != null && form_main.Project._f1bf4_._f1202_(circ))
									cable = form_main.Project._f1bc_(W._f65_, out cable_circ);
								if (cable != null && cable._e6f_ != null && cable_circ != null)
								{
									foreach (FTComponent._c9e_._c9f_ WR in cable._e6f_.wires)
									{
										int wire_num = 0;
										if (int.TryParse(WR._f1813_, out wire_num))
											if (wire_num > max_wire_num)
												max_wire_num = wire_num;
									}
								}
							}
						}
						// Left unchanged when the cable is not found. No Maximum is set on this
						// control, so its default of 100 applies, and a value above it throws and
						// the catch below sets 1.
						numericUpDownStartNum.Value = max_wire_num + 1;
					}
				}
				catch
				{
					numericUpDownStartNum.Value = 1;
				}
			}
			else
			{
				numericUpDownStartNum.Value = 1;

				comboBoxCable.Enabled = false;
				textBoxArticle.Enabled = true;
				buttonCableProperties.Enabled = false;
				buttonCableCreate.Enabled = false;
			}

			// Reads the stored flag, not the radio button, so the tab only follows a mode switch
			// once it has been applied.
			if (CC._e6f_._f1814_)
			{
				if (tabControl1.TabPages.Contains(tabPage2))
					tabControl1.TabPages.Remove(tabPage2);
			}
			else
			{
				if (!tabControl1.TabPages.Contains(tabPage2))
					tabControl1.TabPages.Add(tabPage2);
			}
		}

		/// <summary>
		/// Overwrites the object ID column with consecutive numbers from the start value. Start 8
		/// with three rows gives "8", "9" and "10". The terminators change only when the dialog is
		/// applied.
		/// </summary>
		private void buttonCableRenumber_Click(object sender, EventArgs e)
		{
			int num = (int)numericUpDownStartNum.Value;

			foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
			{
				if (!row.IsNewRow)
				{
					DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[1];
					cell.Value = (num++).ToString();
				}
			}
		}

        // 'Apply' Button

        private void buttonApply_Click(object sender, EventArgs e)
		{
			// If the symbol is gone, the dialog closes and nothing is written.
			props_changed = true;

			FTComponent CC = circ._f1bc_(id);
			if (CC == null)
				Close();
			else
				ApplyCableSymbol(CC);
		}

		/// <summary>
		/// Writes the dialog into the cable symbol as one undo step: its layer, cable or wiring
		/// with the cable name, the wires in the order of the grid with their object IDs, the
		/// cables chosen at both ends and the shown labels and attributes.
		/// </summary>
		private void ApplyCableSymbol(FTComponent CC)
		{
			// circ._f127c_ and the circ._f127e_ after the try always run as a pair, even when
			// applying throws. circ._f12e9_ records the result under the action name.
			circ._f127c_();
			circ._f12c6_();
			try
			{
				// The index is turned back into a layer number: index 0 is layer 1.
				if (comboBoxLayer.SelectedIndex >= 0)
					CC._f1539_.layer = comboBoxLayer.SelectedIndex + 1;

				if (CC._e6f_ == null)
					CC._e6f_ = new FTComponent._c9e_();
				CC._e6f_._f1814_ = !radioButtonCable.Checked;
				// One field holds the cable name in cable mode and the article text in wiring
				// mode.
				CC._e6f_._f1815_ = radioButtonCable.Checked ? comboBoxCable.Text : textBoxArticle.Text;

				// The wires take the order of the rows; a wire without a row keeps its place
				// behind them.
				List<FTComponent._c9e_._c9f_> rest = new List<FTComponent._c9e_._c9f_>(CC._e6f_.wires);
				// Example: wires W1, W2, W3 with grid rows for W3 and W1 become W3, W1, W2.
				List<FTComponent._c9e_._c9f_> wires = new List<FTComponent._c9e_._c9f_>(rest.Count);
				foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
				{
					// Rows without a wire ID have no terminator.
					if (row.IsNewRow || !(row.Tag is long))
						continue;
					// The matched wire is taken out of rest, so a second row with the same ID
					// cannot claim the same wire.
					FTComponent._c9e_._c9f_ W = rest.Find(w => w._f8dc_ == (long)row.Tag);
					if (W == null)
						continue;
					rest.Remove(W);
					wires.Add(W);

					FTTerminator FC = circ._f1c6_(W._f8dc_);
					if (FC == null)
						continue;
					string designation = row.Cells[1].Value == null ? null : row.Cells[1].Value.ToString();
					// An empty object ID cell keeps the terminator's designation.
					if (!String.IsNullOrEmpty(designation) && designation != FC.designation)
						FC.designation = designation;
					// The wire number copies the designation; labelX_CheckedChanged reads it back
					// with int.TryParse.
					W._f1813_ = FC.designation;

					if (FC._f151b_ != null)
					{
						// Only a changed choice rewrites the ID and its stored designation.
						// Choosing the blank entry stores -1.
						long from_cable = ChosenCable(row.Cells[2], FC._f151b_._f1510_);
						if (from_cable != FC._f151b_._f1510_)
						{
							FC._f151b_._f1510_ = from_cable;
							FC._f151b_._f150f_ = CableConnectionDesignation(from_cable);
						}
						long to_cable = ChosenCable(row.Cells[3], FC._f151b_._f1516_);
						if (to_cable != FC._f151b_._f1516_)
						{
							FC._f151b_._f1516_ = to_cable;
							FC._f151b_._f1515_ = CableConnectionDesignation(to_cable);
						}
					}

					// Skipped when the cell no longer holds a bool.
					if (FC._f150e_ != null && row.Cells[4].Value is bool)
						FC._f150e_._f1539_.visible = (bool)row.Cells[4].Value;
				}
				wires.AddRange(rest);
				CC._e6f_.wires = wires;

				List<FTComponent._c97_> attribs = CC._f17e4_;
				for (int i = 0; i < listBoxAttributes.Items.Count; i++)
				{
					SortableListBoxItemAttribute item = listBoxAttributes.Items[i] as SortableListBoxItemAttribute;
					if (item == null)
						continue;
					FTComponent._c97_ attrib = attribs.Find(a => a.ID == item.ID);
					// Matched by ID. Only labels that exist and are not the symbol itself are
					// shown or hidden.
					if (attrib != null && attrib._f17b8_ != null && attrib._f17b8_ != CC)
						attrib._f17b8_._f1539_.visible = listBoxAttributes.GetItemChecked(i);
				}

				FTComponent FCom1 = CC._f150e_;
				// Same condition as the check in InitializeControls, so the box only acts on a
				// label found on this page.
				if (FCom1 != null && circ._f1bc_(FCom1.ID) != null)
					FCom1._f1539_.visible = checkBoxDisplayObjectID.Checked;

				circ._f127f_();
				circ._f12e9_("~ActionEditComponentProperties", true);
			}
			catch
			{
			}
			circ._f127e_();
			// Refreshes the main window after the bracket has closed.
			form_main._ffe_(circ, true);
		}

		/// <summary>
		/// The cable connection ID of the entry shown in a from or to cell, or current when the
		/// cell shows none of its entries. The blank entry gives -1.
		/// </summary>
		private static long ChosenCable(DataGridViewCell cell, long current)
		{
			// Compares the shown text with each entry's text. The first match wins, so entries
			// with equal text resolve to the first one's ID.
			List<ComboBoxItemCableData> items = cell.Tag as List<ComboBoxItemCableData>;
			if (items != null && cell.Value != null)
				foreach (ComboBoxItemCableData item in items)
					if (item.designation == cell.Value.ToString())
						return item.id;
			return current;
		}

		/// <summary>
		/// The designation of the cable connection with this ID, on this page or on the project's.
		/// </summary>
		private string CableConnectionDesignation(long cable_id)
		{
			// Looks on this page first, then in the project when Project._f1bf4_._f1202_ accepts
			// this page; it returns null when the ID is found in neither.
			FTCableConnection FC2 = circ._f1cb_(cable_id);
			if (FC2 == null && form_main.Project != null && form_main.Project._f1bf4_ != null && form_main.Project._f1bf4_._f1202_(circ))
				FC2 = form_main.Project._f1cb_(cable_id);
			return FC2 == null ? null : FC2.designation;
		}
	}
}
