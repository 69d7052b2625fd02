using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using GalriVia;

namespace EvviVan
{
	public partial class FormCableSymbolProps : Form
	{
		long id;
		private Timer timer_hover = new Timer();
        GalriVia.FTCircuit circ_hover;
        long id_hover;
        int count_hover = 10;

		private bool error;
		private bool force_create;
		private bool props_changed = true;
		public long id_symbol
		{
			get
			{
				return id;
			}
		}

		/// <summary>
		/// A combo entry that carries a cable connection ID and shows its designation. The ID -1
		/// marks the blank entry.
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
		/// A list entry for one attribute, showing its display name and its current value.
		/// </summary>
		public class SortableListBoxItemAttribute
		{
			public string name;
			public long ID;
			public string text;

			public SortableListBoxItemAttribute(GalriVia.FTComponent.Attribute attrib)
			{
				this.name   = attrib.name;
				this.ID     = attrib.ID;
				string text = attrib.displayName;
				// Falls back to the attribute name when there is no display name.
				if (String.IsNullOrEmpty(text)) text = attrib.name;
				this.text = text;
				// Appends the current value to the shown text when the value is not empty.
				if (!String.IsNullOrEmpty(attrib.value)) this.text += " (" + GalriVia.Common.GetLocaleString("~LabelCurrentAttributeValue") + " = " + attrib.value + ")";
			}

			public override string ToString()
			{
				return text;
			}

		}

		FTCircuit circ;
		private EvviVan.FormMain form_main;
		/// <summary>
		/// A fixed en-US number format, so number text does not depend on the user's locale.
		/// </summary>
		public static NumberFormatInfo NumberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

		public FormCableSymbolProps(FTCircuit circ, long id, EvviVan.FormMain parent_wnd)
		{
			InitializeComponent();

			GalriVia.Common.TranslateControl(this);

			this.circ = circ;
			this.form_main = parent_wnd;

			this.form_main.ChildForms.Add(this);

			this.id = id;

		}

		private void dataGridViewCableWires_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Commits the edit at once, so a toggled checkbox or combo value takes effect without
			// the user leaving the cell.
			if (dataGridViewCableWires.IsCurrentCellDirty)
				dataGridViewCableWires.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void FormCableSymbolProps_Load(object sender, EventArgs e)
		{
			toolStrip4.Visible = false;
		}

		private void FormCableSymbolProps_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unregisters the dialog from the main form and removes the terminal highlights it
			// added.
			form_main.ChildForms.Remove(this);

			circ.ClearHighlightTerminals();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			form_main.Activate();
			Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.buttonApply_Click(sender, e);
			// The dialog closes only when Apply has set props_changed. Apply always sets it to
			// true.
			if (props_changed)
			{
				form_main.Activate();
				Close();
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
            if (tabControl1.SelectedTab == tabPage2)
                GalriVia.Common.ShowHelpMacro(this, "dialog-cable-symbol-props2");
            else
                GalriVia.Common.ShowHelpMacro(this, "dialog-cable-symbol-props");
		}

		private void ReloadLayers()
		{
			FTComponent CC = circ.GetCableById(this.id);
			if (CC == null)
			{
				Close();
				return;
			}

			comboBoxLayer.SuspendLayout();

			comboBoxLayer.Items.Clear();
			for (int i=1; i<256; i++)
			{
				// Fills in missing layer entries, so loading the dialog also changes circ.Layers.
				if (circ.Layers[i] == null)
					circ.Layers[i] = new FTCircuit.Layer();
				string desc = "";
				if (circ.Layers[i].description != null)
					desc = circ.Layers[i].description;
				comboBoxLayer.Items.Add(i + " " + desc);
			}

			int sel_layer = CC.commondata.layer;
			// A layer outside 0 to 255 falls back to layer 1.
			if (sel_layer < 0 || sel_layer > 255)
				sel_layer = 1;
			// The list holds layers 1 to 255, so the item index is the layer minus one. Example:
			// layer 7 gives index 6.
			comboBoxLayer.SelectedIndex = sel_layer-1;

			comboBoxLayer.ResumeLayout();
		}

		private void ReloadCableName()
		{
			FTComponent CC = circ.GetCableById(id);
			FTProject proj   = form_main.Project;
			if (CC == null)
			{
				Close();
				return;
			}

			comboBoxCable.SuspendLayout();

			comboBoxCable.Items.Clear();

			string cable_designation = "";

			if (CC.cable_data.name != null)
				cable_designation = CC.cable_data.name;


			List<string> cable_names = new List<string>();
			// Returns the index of cable_designation in cable_names, or a negative value when it
			// is not listed. In that case the text is set directly.
			int sel_item = FTCircuit.ListCableNames(proj, circ, cable_designation, cable_names);

			foreach (string s in cable_names)
				comboBoxCable.Items.Add(s);

			if (sel_item >= 0)
				comboBoxCable.SelectedIndex = sel_item;
			else
				comboBoxCable.Text = cable_designation;
			
			comboBoxCable.ResumeLayout();
		}


		private void InitializeControlsWires(FTComponent.CableData CD)
		{
			if (CD == null)
				return;

			radioButtonCable .Checked = !CD.is_wiring;
			radioButtonWiring.Checked =  CD.is_wiring;
			dataGridViewCableWires.SuspendLayout();

			// Saves the selected wire IDs before the grid is cleared, so the selection survives a
			// reload.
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
			GalriVia.FTCircuit.HighlightConnectorTerminals(circ.Terminators, circ, form_main.Project, ref any_hidden_terminator, form_main.components_drawing_panel.params1, null);

			DataGridViewCellStyle styleGrey = new DataGridViewCellStyle();
			styleGrey.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);

			int WN = 0;
			foreach (FTComponent.CableData.Wire W in CD.wires)
			{
				try
				{
					WN++;

					DataGridViewTextBoxCell cell_num = new DataGridViewTextBoxCell();
					cell_num.Value = WN.ToString();
					cell_num.Tag   = WN;

					DataGridViewTextBoxCell cell_id   = new DataGridViewTextBoxCell();
					
					GalriVia.FTCircuit circ = this.circ;

					FTTerminator FC = circ.GetTerminatorById(W.ID);
					if (FC != null && FC.designation != null)
					{
						cell_id.Value = FC.designation;
						cell_id.Tag = FC.ID;
					}

					DataGridViewComboBoxCell cell_cablefrom		= new DataGridViewComboBoxCell();

					List<ComboBoxItemCableData> item_data_list		    = new List<ComboBoxItemCableData>();
					if (FC != null && FC.cabledata != null && FC.cabledata.from_cables != null)
					{
						// The blank entry (id -1) is added only when there is more than one cable
						// to choose from, so the user can leave the choice open.
						if (FC.cabledata.from_cables.Length > 1)
						{
							string item_blank = " ";
							cell_cablefrom.Items.Add(item_blank);

							item_data_list.Add(new ComboBoxItemCableData(-1, item_blank));
						}

						foreach (long id in FC.cabledata.from_cables)
						{
							FTCableConnection FC2 = circ.GetCableConnectionById(id);
							if (FC2 == null)
							{
								// Falls back to a project-wide lookup only when this circuit is a
								// page of the project, so cables on other pages can be listed.
								if (form_main.Project != null && form_main.Project.ProjectPages != null && form_main.Project.ProjectPages.Contains(circ))
										FC2 = form_main.Project.GetCableConnectionById(id);
							}

							if (FC2 != null)
							{
								string item = (FC2.designation == null) ? FC2.component.designation : FC2.component.designation + " : " + FC2.designation;
								cell_cablefrom.Items.Add(item);
								item_data_list.Add(new ComboBoxItemCableData(FC2.ID, item));
								if (id == FC.cabledata.from_cable)
									cell_cablefrom.Value = item;
							}
						}

						cell_cablefrom.Tag = item_data_list;
					}

					DataGridViewComboBoxCell cell_cableto		= new DataGridViewComboBoxCell();
					List<ComboBoxItemCableData> item_data_list1 = new List<ComboBoxItemCableData>();
					
					if (FC != null && FC.cabledata != null && FC.cabledata.to_cables != null)
					{

						// The blank entry (id -1) is added only when there is more than one cable
						// to choose from, so the user can leave the choice open.
						if (FC.cabledata.to_cables.Length > 1)
						{
							string item_blank = " ";
							cell_cableto.Items.Add(item_blank);

							item_data_list1.Add(new ComboBoxItemCableData(-1, item_blank));
						}

						foreach (long id in FC.cabledata.to_cables)
						{
							FTCableConnection FC2 = circ.GetCableConnectionById(id);
							if (FC2 == null)
							{
								// Falls back to a project-wide lookup only when this circuit is a
								// page of the project, so cables on other pages can be listed.
								if (form_main.Project != null && form_main.Project.ProjectPages != null && form_main.Project.ProjectPages.Contains(circ))
										FC2 = form_main.Project.GetCableConnectionById(id);
							}

							if (FC2 != null)
							{
								string item = (FC2.designation == null) ? FC2.component.designation : FC2.component.designation + " : " + FC2.designation;
								cell_cableto.Items.Add(item);
								item_data_list1.Add(new ComboBoxItemCableData(FC2.ID, item));

								if (id == FC.cabledata.to_cable)
									cell_cableto.Value = item;
							}
						}
						cell_cableto.Tag = item_data_list1;
					}

					DataGridViewCheckBoxCellEx cell_visibility = new DataGridViewCheckBoxCellEx();
					if (FC != null)
					{
						cell_visibility.Tag   =	 FC.ID;
						cell_visibility.Value = FC.label != null && FC.label.commondata.visible;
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
						button_fine_source.Value = GalriVia.Common.GetLocaleString("~ButtonFind");
						button_fine_source.Tag = FC.ID;
						// The row tag (the wire ID) is set only when the terminator was found.
						// CellClick relies on a null tag to ignore the row.
						row.Tag = W.ID;
					}

					row.Cells.Add(cell_num);
					row.Cells.Add(cell_id);
					row.Cells.Add(cell_cablefrom);
					row.Cells.Add(cell_cableto);
					row.Cells.Add(cell_visibility);
					row.Cells.Add(button_fine_source);

					dataGridViewCableWires.Rows.Add(row);

					// Restores the earlier selection by wire ID, because the rows were rebuilt
					// from scratch.
					row.Selected = sel_rows.Contains(W.ID);
					if (cell_id.Tag == null)
					{
						cell_id.ReadOnly = true;
						cell_id.Style = styleGrey;
					}

					// With fewer than two entries there is nothing to choose, so the cell is
					// greyed and made read-only.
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


		private void InitializeControlsAttribs(List<GalriVia.FTComponent.Attribute> attribs)
		{
			DataGridViewCellStyle styleGrey		 = new DataGridViewCellStyle();
			styleGrey.BackColor		= Color.FromKnownColor(System.Drawing.KnownColor.ControlLight);

			circ.GetSelectedPinLabels(form_main.Project);

			int attrib_num = attribs == null ? 0 : attribs.Count;
			listBoxAttributes.Items.Clear();
			for (int i=0; i<attrib_num; i++)
			{
				try
				{
					GalriVia.FTComponent.Attribute attrib = attribs[i];

					// The designation attribute is left out of the list; its visibility is set
					// with checkBoxDisplayObjectID instead.
					if (attrib.name == GalriVia.AttributeNames.ATTRIBUTE_DESIGNATION)
						continue;

					// The item's check mark shows whether the attribute's view is visible.
					listBoxAttributes.Items.Add(new SortableListBoxItemAttribute(attrib), attrib.attribView != null && attrib.attribView.commondata.visible);

				}
				catch
				{
 
				}
			}
		}

		public void InitializeControls()
		{
            FTComponent CC = circ.GetCableById(id);
			if (CC == null)
			{
				Close();
				return;
			}

			// The circuit stays locked while the controls are rebuilt, and it is unlocked at the
			// end.
			circ.Lock();
			GalriVia.FTCircuit.HighlightCables(circ, form_main.Project, form_main.drawing_params);

			this.SuspendLayout();

			ReloadLayers();
			ReloadCableName();

			textBoxArticle.Text = CC.cable_data.name;


			FTComponent FCom1 = CC.GetAttributeByIdNotRecursive(GalriVia.AttributeNames.ATTRIBUTE_DESIGNATION);
			bool display_object_id = FCom1 != null && FCom1.commondata.visible && circ.GetCableById(FCom1.ID) != null;
			checkBoxDisplayObjectID.Checked = display_object_id;

			if (CC.cable_data != null)
				InitializeControlsWires(CC.cable_data);


			InitializeControlsAttribs(CC.attributes);

			// Runs after the wires are loaded, because it sets the start number and the tab
			// visibility from the cable and wiring state.
			labelX_CheckedChanged();

			this.ResumeLayout(false);
			this.PerformLayout();

			circ.Unlock();
		}

		private void UpdateIndexX()
		{
			// Updates the position column (column 0) so it shows 1..n in the current row order.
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
		private void toolStripButtonWiresRowsUp_Click(object sender, EventArgs e)
		{
			try
			{
				if (dataGridViewCableWires.Rows.Count > 1  &&
					!dataGridViewCableWires.Rows[0].Selected)
				{
					DataGridViewRow[] new_rows = new DataGridViewRow[dataGridViewCableWires.Rows.Count];
					List<DataGridViewRow> sel_rows = new List<DataGridViewRow>(dataGridViewCableWires.SelectedRows.Count);
					int pos = 0;
					foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
					{
						if (dataGridViewCableWires.SelectedRows.Contains(row))
						{
							// Move-up swap. A selected row takes the slot before it and pushes the
							// row already there down by one. The check that row 0 is not selected
							// keeps pos - 1 at 0 or more. Example: rows A,B,C with B and C
							// selected become B,C,A, so a contiguous selection moves as a block.
							new_rows[pos] = new_rows[pos - 1];
							new_rows[pos - 1] = row;
							sel_rows.Add(row);
						}
						else
							new_rows[pos] = row;
						if (++pos >= new_rows.Length)
							break;
					}

					dataGridViewCableWires.SuspendLayout();
					dataGridViewCableWires.Rows.Clear();
					try
					{
						dataGridViewCableWires.Rows.AddRange(new_rows);
						// Clears the first row's selection before the saved rows are selected
						// again, so only the moved rows end up selected.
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
							// Move-down mirror of the move-up swap. Rows are walked from the end,
							// and the check that the last row is not selected keeps i + 1 inside
							// the array. Example: rows A,B,C with A and B selected become C,A,B.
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
						// Clears the first row's selection before the saved rows are selected
						// again, so only the moved rows end up selected.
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



		private void dataGridViewCableWires_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
 
		}

		public void UnHover(Object state, System.EventArgs myEventArgs)
		{
			try
			{
				if (circ_hover != null)
				{
					if (!circ_hover.Changed && !circ_hover.IsLocked)
					{
						FTTerminator FCom = circ_hover.GetTerminatorById(id_hover);

						// Countdown for the hover highlight. It runs 10 ticks from CellClick and
						// then stops the timer, with the highlight set again on every tick,
						// including the last. While the circuit is changed or locked, the tick is
						// skipped and the count does not advance.
						if (count_hover-- <= 0)
						{
							timer_hover.Stop();
							circ_hover = null;
							id_hover = 0;
						}
						
						if (FCom != null)
							FCom.commondata.SetState(FTTerminator.LabelView.State.AnimatedHighlighted);
					}
				}
			}
			catch
			{
 
			}
		}

		private void dataGridViewCableWires_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				int rowIndex = e.RowIndex;
				int colIndex = e.ColumnIndex;
				if (rowIndex < 0 || colIndex < 0) return;

				DataGridViewRow row = dataGridViewCableWires.Rows[rowIndex];

				if (row.Tag != null && !row.IsNewRow)
				{
					long source_id = (long)row.Tag;

					FTCircuit circ  = this.circ;

					FTTerminator FC  = circ.GetTerminatorById(source_id);
					if (FC != null)
					{
						circ.Lock();

						// Resets the state of all terminators, so only the clicked one is
						// highlighted.
						foreach (FTComponent FCom in circ.Terminators)
						{
							FCom.commondata.ResetState();	
						}
						form_main.UpdateViewsOfSameCircuit(circ, false);

						// The find button applies the changes first and then moves focus to the
						// circuit.
						if (dataGridViewCableWires.Rows[rowIndex].Cells[colIndex] is DataGridViewButtonCell)
						{
							buttonApply_Click(sender, e);

							form_main.FocusAndSelectID(circ);
						}

						try
						{
							if (dataGridViewCableWires.Columns[e.ColumnIndex].Name == "ColumnDisplay")
							{
								DataGridViewCheckBoxCellEx cell = (DataGridViewCheckBoxCellEx) dataGridViewCableWires.Rows[e.RowIndex].Cells["ColumnDisplay"];
								// Keeps the display checkbox read-only whenever it is disabled,
								// which is the case for rows without a terminator.
								cell.ReadOnly = !cell.Enabled;
							}
						}
						catch
						{
 
						}



						FC.commondata.SetState(FTTerminator.LabelView.State.AnimatedHighlighted);

						circ_hover = circ;
						id_hover   = FC.ID;
						// Restarts the hover countdown, so every click gets the full 10 ticks.
						count_hover = 10;
						timer_hover.Start();

						circ.Invalidate();
						circ.Unlock();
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
			if (e.Column.Index == 0 || e.Column.Index == 1)
			{
				try
				{
					string cell1 = (e.CellValue1 == null) ?  "" : e.CellValue1.ToString();
					string cell2 = (e.CellValue2 == null) ?  "" : e.CellValue2.ToString();
					// Columns 0 and 1 are compared after GalriVia.StringUtils.IntString is applied.
					// All other columns use the default sort.
					cell1 = GalriVia.StringUtils.IntString(cell1);
					cell2 = GalriVia.StringUtils.IntString(cell2);
					e.SortResult = System.String.Compare(cell1, cell2);
					e.Handled = true;
				}
				catch
				{
 
				}
			}
		}

		private void buttonCableReverse_Click(object sender, EventArgs e)
		{
            FTComponent CC = circ.GetCableById(id);
			if (CC == null)
			{
				Close();
				return;
			}
			if (CC.cable_data != null && CC.cable_data.wires != null)
			{
				circ.Lock();
				foreach (FTComponent.CableData.Wire W in CC.cable_data.wires)
				{
					FTTerminator FCom = circ.GetTerminatorById(W.ID);
					if (FCom == null)
						continue;
					
					// Reversing swaps every from and to field as one set, together with the
					// direction flag, so the string, id and candidate-list forms stay paired.
					FCom.cabledata.direction = !FCom.cabledata.direction;
					string s_from_cable   = FCom.cabledata.from_cable_s;
					long   i_from_cable   = FCom.cabledata.from_cable;
					string s_from_cable_u = FCom.cabledata.from_cable_u;
					string s_from_cable_l = FCom.cabledata.from_cable_l;
					string s_from_cable_g = FCom.cabledata.from_cable_g;
					long[] cables_from    = FCom.cabledata.from_cables;

					FCom.cabledata.from_cable_s = FCom.cabledata.to_cable_s;
					FCom.cabledata.from_cable   = FCom.cabledata.to_cable;
					FCom.cabledata.from_cable_u = FCom.cabledata.to_cable_u;
					FCom.cabledata.from_cable_l = FCom.cabledata.to_cable_l;
					FCom.cabledata.from_cable_g = FCom.cabledata.to_cable_g;
					FCom.cabledata.from_cables  = FCom.cabledata.to_cables;

					FCom.cabledata.to_cable_s  = s_from_cable;
					FCom.cabledata.to_cable    = i_from_cable;
					FCom.cabledata.to_cable_u  = s_from_cable_u;
					FCom.cabledata.to_cable_l  = s_from_cable_l;
					FCom.cabledata.to_cable_g  = s_from_cable_g;
					FCom.cabledata.to_cables   = cables_from;
				}
				circ.Unlock();

				// Applies straight away, so the reversed direction takes effect without pressing
				// OK.
				buttonApply_Click(sender, e);

			}
		}

		private void FormCableSymbolProps_Activated(object sender, EventArgs e)
		{
			try
			{
				GalriVia.FTCircuit circ = this.circ;
				FTComponent CC = circ.GetCableById(id);
				if (CC == null)
				{
					Close();
					return;
				}

				GalriVia.Common.TranslateColumns(dataGridViewCableWires.Columns);
				GalriVia.Common.TranslateControl(toolStrip4.Items);
				// Activated reloads the controls every time the form regains focus, unless
				// force_create is set.
				if (!force_create)
					InitializeControls();
				circ.Refresh();

				CC.UpdateCommonData();
				form_main.UpdateViewsOfSameCircuit(circ, true);
			}
			catch
			{
 
			}
		}

		private void UpdateCircuit(List<FTCircuit> circs_locked, List<FTCircuit> circs_undo, Hashtable undo_strings, FTCircuit term_circ, string undo_str) 
		{
			// Only circuits other than the dialog's own are handled here. Each one is locked and
			// invalidated once, and the first undo string recorded for a circuit is kept.
			if (term_circ != circ)
			{
				if (!circs_locked.Contains(term_circ))
				{
					term_circ.Lock();
					term_circ.Invalidate();
					circs_locked.Add(term_circ);
				}
				if (undo_str != null && !circs_undo.Contains(term_circ))
				{
					circs_undo.Add(term_circ);
					if (!undo_strings.ContainsKey(term_circ))
						undo_strings[term_circ] = undo_str;
					term_circ.StartCircuitModifications();
				}
			}
		}

		private void buttonProperties_Click(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);

            FTComponent CC = circ.GetCableById(id);
			if (CC == null)
			{
				Close();
				return;
			}

			circ.Lock();
			try
			{
				GalriVia.FTCircuit comp_circ = circ;
				GalriVia.FTComponent FC = form_main.GetComponentByDesignation(comboBoxCable.Text, ref comp_circ);
				if (FC != null && comp_circ != null)
					form_main.ShowComponentProperties(comp_circ, FC);
			}
			catch
			{
 
			}
			circ.Unlock();
		}

		private void buttonCableCreate_Click(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);

			GalriVia.FTComponent FC = form_main.CreateNewCable(this, circ);

			if (!force_create && FC != null)
			{
				InitializeControls();
				comboBoxCable.Text = FC.designation;
			}
		}

        private void comboBoxCable_SelectedIndexChanged(object sender, EventArgs e)
        {
           // Picking a cable turns on display of the object ID and refreshes the dependent
           // controls.
           checkBoxDisplayObjectID.Checked = true;
           labelX_CheckedChanged();
        }

		private void radioButtonCable_CheckedChanged(object sender, EventArgs e)
		{
			buttonApply_Click(sender, e);
		}

		private void labelX_CheckedChanged()
		{
            FTComponent CC = circ.GetCableById(id);
			if (CC == null)
			{
				Close();
				return;
			}

			if (radioButtonCable.Checked)
			{
				comboBoxCable.Enabled = true;
				buttonCableProperties.Enabled = !String.IsNullOrEmpty(comboBoxCable.Text);
				buttonCableCreate.Enabled = true;
				textBoxArticle.Enabled = false;

				try
				{
					string cdes = comboBoxCable.Text;

					GalriVia.FTCircuit comp_circ = circ;
					GalriVia.FTComponent FC = form_main.GetComponentByDesignation(comboBoxCable.Text, ref comp_circ);
					if (FC == null && form_main.Project != null && form_main.Project.ProjectPages != null && form_main.Project.ProjectPages.Contains(circ))
						FC = form_main.Project.GetComponentByDesignation(comboBoxCable.Text, out comp_circ);
					if (FC != null && comp_circ != null)
					{
						int max_wire_num = 0;
						foreach (FTComponent.CableInfo.Cable W in FC.cable_info.cables)
						{
							// Skips this symbol, so its own wires never raise the start number.
							if (W.ID != id)
							{
								GalriVia.FTCircuit cable_circ = circ;
								GalriVia.FTComponent cable = circ.GetCableById(W.ID);
								// Falls back to a project-wide search only when this circuit is
								// one of the project's pages.
								if (cable == null && form_main.Project != null && form_main.Project.ProjectPages != null && form_main.Project.ProjectPages.Contains(circ))
									cable = form_main.Project.GetCableById(W.ID, out cable_circ);
								if (cable != null && cable.cable_data != null && cable_circ != null)
								{
									foreach (FTComponent.CableData.Wire WR in cable.cable_data.wires)
									{
										int wire_num = 0;
										if (int.TryParse(WR.label_to_connector, out wire_num))
											if (wire_num > max_wire_num)
												max_wire_num = wire_num;
									}
								}
							}
						}
						// The start number is one above the highest numeric wire label found on
						// the other symbols of the same cable. Labels that do not parse as int are
						// ignored. Example: labels "3", "7" and "X" give 8, and no numeric label
						// at all gives 1.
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

			// The attributes tab is shown only for a cable, not for plain wiring.
			if (CC.cable_data.is_wiring)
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

		private void buttonCableRenumber_Click(object sender, EventArgs e)
		{
			int num = (int)numericUpDownStartNum.Value;

			foreach (DataGridViewRow row in dataGridViewCableWires.Rows)
			{
				if (!row.IsNewRow)
				{
					// Renumbering writes consecutive numbers into column 1, the object ID,
					// starting at the chosen value. It does not change the position column.
					DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)row.Cells[1];
					cell.Value = (num++).ToString();
				}
			}
		}

        // 'Apply' Button

        private void buttonApply_Click(object sender, EventArgs e)
		{
			props_changed = true;

			FTComponent CC = circ.GetCableById(id);
			if (CC == null)
				Close();
		}
	}
}
