/*
 * Edits the settings of all 256 layers of one circuit (_c5f_) in a grid and writes them back on
 * OK. LoadCircLayersIntoDataGridRows builds one row per layer 0–255 from a circuit's Layers, and
 * also fills the default-layer combo, radio buttons and checkbox. Reset loads from a fresh _c5f_
 * and Copy From loads from a circuit picked in frmDefaultLayersCopy; neither changes circ until
 * OK. AppDialogButton_Click parses each row's display strings back into circ.Layers. Users can
 * sort the grid, so rows are found by their LayerNumber cell through RowLayer, never by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalriVia;
using System.Globalization;

namespace EvviVan
{
   /*This form lets users control the attributes of all drawing layers on a circuit
    * The circuit's "CircLayers" data structure stores the layout defaults information
    */
   public class _c2a_ : Form
   {
      /// <summary>
      /// Joins the layer number and description in the combo items. DataGridView_CellValueChanged
      /// builds the same form to detect changes, so both must use this value.
      /// </summary>
      internal const string titleDelim = ": ";

      /// <summary>
      /// The circuit that OK writes into; loading and Reset only show values in the grid.
      /// </summary>
      private _c5f_ circ;
      /// <summary>
      /// Candidates for Copy From. CopyFrom_Click removes circ from this list, which changes the
      /// caller's list.
      /// </summary>
      private List<_c5f_> allCirc;
      /// <summary>
      /// Difference between the form size and the grid size, measured at Load. These stay zero
      /// before Load, so onFormResize does nothing until then.
      /// </summary>
      private int layout_offset_x;
      private int layout_offset_y;
      private IContainer components;
      private DataGridView dataGrid1;
      private Label label1;
      private ComboBox LayerDescriptionComboBox;
      private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
      private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
      private DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx dataGridViewComboBoxColumn1;
      private DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx dataGridViewComboBoxColumn2;
      private RadioButton PreserveLayersRadioButton;
      private RadioButton NewDefaultLayerRadioButton;
      public Button ButtonOK;
      public Button ButtonCancel;
      public Button ButtonHelp;
      private DataGridViewTextBoxColumn LayerNumber;
      private DataGridViewTextBoxColumn LayerDescription;
      private DataGridViewComboBoxCellColor.DataGridViewComboBoxColumnColor LayerLineColor;
      private DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx LayerLineStyle;
      private DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx LayerLineWidth;
      private DataGridViewCheckBoxColumn LayerDisplay;
      private DataGridViewCheckBoxColumn LayerEdit;
      private CheckBox chkKeepHiddenObjectsInPartsLists;
      private Button btnCopyFrom;
      private Button btnReset;
      // Form methods
      public _c2a_(_c5f_ circuit, List<_c5f_> all_circuits)
      {
         circ = circuit;
         allCirc = all_circuits;
         // The controls must exist before they and the grid columns are passed to _c81_._fdd0_.
         InitializeComponent();
         GalriVia._c81_._fdd0_(this);
         GalriVia._c81_._fdd0_(dataGrid1.Columns);
         foreach (DataGridViewColumn column in dataGrid1.Columns) column.SortMode = DataGridViewColumnSortMode.Automatic;  // Set up the grid view
      }
      private void LayerDescriptionComboBox_Change()
      {
         int combo_selected = LayerDescriptionComboBox.SelectedIndex;
         LayerDescriptionComboBox.SuspendLayout();
         try
         {
            LayerDescriptionComboBox.Items.Clear();
            // Item i-1 holds layer i; layer 0 has no entry, so there are 255 items.
            for (int i = 1; i < 256; i++)
            {
               // Scans the rows for the one whose LayerNumber equals i, because sorting may have
               // moved it.
               string rowDesc = (string)dataGrid1.Rows.Cast<DataGridViewRow>().First(r => RowLayer(r.Index) == i).Cells["LayerDescription"].Value;
               string CLdesc = rowDesc == null ? "" : rowDesc.ToString();
               // Descriptions starting with "~" go through _c81_._f14bb_, the same as in the grid,
               // so combo and grid show matching text.
               if (CLdesc.StartsWith("~")) CLdesc = _c81_._f14bb_(CLdesc);
               LayerDescriptionComboBox.Items.Add(i.ToString() + titleDelim + CLdesc);
            }
            LayerDescriptionComboBox.SelectedIndex = combo_selected;
         }
         catch { }
         LayerDescriptionComboBox.ResumeLayout();
      }
      private void PreferencesLayers_Load(object sender, EventArgs e)
      {
         LoadCircLayersIntoDataGridRows(circ);
         // Measured after the grid is filled. onFormResize uses these offsets so the grid grows
         // and shrinks with the form.
         layout_offset_x = this.Width - dataGrid1.Width;
         layout_offset_y = this.Height - dataGrid1.Height;
         dataGrid1.CurrentCellDirtyStateChanged += CommitDataGridViewEdits;
         dataGrid1.CellClick += LayoutGrid_CellClick;

         // The click handler removes circ from the list before showing it, so fewer than two
         // circuits leaves nothing to copy from.
         if (allCirc == null || allCirc.Count < 2) btnCopyFrom.Enabled = false;
      }

      private void LoadCircLayersIntoDataGridRows(_c5f_ ct)		// Load the defaults info from supplied circuit (could be an empty new circuit)
      {
         dataGrid1.SuspendLayout();
         dataGrid1.Rows.Clear();
         for (int i = 0; i < 256; i++)		// For now we have 256 entries, including index zero which is a don't care
         {
            DataGridViewTextBoxCell CellLayerNum = new DataGridViewTextBoxCell();
            CellLayerNum.Value = i.ToString();

            // Missing entries are created in ct itself, so loading also changes the supplied
            // circuit.
            if (ct.Layers[i] == null)		   // Create one .. This should never happen 
               ct.Layers[i] = new _c5f_._c61_();
            string LayerName = ct.Layers[i].description != null ? ct.Layers[i].description : "";
            if (LayerName.StartsWith("~")) LayerName = _c81_._f14bb_(LayerName);


            DataGridViewTextBoxCell CellLayerName = new DataGridViewTextBoxCell();
            CellLayerName.Value = LayerName;

            // Get and set the Laycolor combobox
            DataGridViewComboBoxCellColor CellDisp = new DataGridViewComboBoxCellColor();
            // The cell shows "~KeepIndividualValue" unless a palette colour matches through
            // _cd2_._f1b04_; if several match, the last one wins.
            CellDisp.Value = "~KeepIndividualValue";
            Color[] colors = _c81_._f14da_();
            CellDisp.Items.Add("~KeepIndividualValue");
            for (int icol = 0; icol < colors.Length; icol++)
            {
               // On OK, any value not starting with "~" is parsed as a hexadecimal ARGB number.
               // The names added here must have that form for the save to succeed.
               CellDisp.Items.Add(colors[icol].Name);
               if (_cd2_._f1b04_(ct.Layers[i].color, colors[icol]))
                  CellDisp.Value = colors[icol].Name;
            }

            // Get and set LinestyleComboBox
            DataGridViewComboBoxCellEx CellLinestyle = new DataGridViewComboBoxCellEx();
            // Shows the enum name so it matches one of the item strings. On OK, any value starting
            // with "STY_" is parsed back with Enum.Parse. The LayerLineStyle column is hidden but
            // still carries the value both ways.
            CellLinestyle.Value = ct.Layers[i]._f8c4_ == LineStyle.STY_NO_VALUE ? "~KeepIndividualValue" : ct.Layers[i]._f8c4_.ToString();
            CellLinestyle.Items.AddRange(new object[] { "~KeepIndividualValue", "STY_STDLINE", "STY_DASH", "STY_DOT", "STY_DASHDOT" });

            // Get and set LinewidthComboBox
            DataGridViewComboBoxCellEx CellLinewidth = new DataGridViewComboBoxCellEx();
            double[] wtable = _c81_._f14d8_();
            string[] wtext = new string[] { "~KeepIndividualValue", "Width" + wtable[0].ToString(), "Width" + wtable[1].ToString(), "Width" + wtable[2].ToString(), "Width" + wtable[3].ToString(),
                                               "Width" + wtable[4].ToString(), "Width" + wtable[5].ToString(), "Width" + wtable[6].ToString(), "Width" + wtable[7].ToString(), "Width" + wtable[8].ToString() };
            // Picks the first table width at or above the stored width, with a 1e-10 tolerance. A
            // negative width means keep individual, and anything above wtable[7] gets wtable[8].
            // For example, with wtable[0]=0.1 and wtable[1]=0.25, a stored 0.2 shows "Width0.25",
            // so saving snaps widths to table values. The table needs at least nine entries.
            if (ct.Layers[i]._f11dd_ < 0) CellLinewidth.Value = wtext[0];
            else if (ct.Layers[i]._f11dd_ <= wtable[0] + 1e-10) CellLinewidth.Value = wtext[1];
            else if (ct.Layers[i]._f11dd_ <= wtable[1] + 1e-10) CellLinewidth.Value = wtext[2];
            else if (ct.Layers[i]._f11dd_ <= wtable[2] + 1e-10) CellLinewidth.Value = wtext[3];
            else if (ct.Layers[i]._f11dd_ <= wtable[3] + 1e-10) CellLinewidth.Value = wtext[4];
            else if (ct.Layers[i]._f11dd_ <= wtable[4] + 1e-10) CellLinewidth.Value = wtext[5];
            else if (ct.Layers[i]._f11dd_ <= wtable[5] + 1e-10) CellLinewidth.Value = wtext[6];
            else if (ct.Layers[i]._f11dd_ <= wtable[6] + 1e-10) CellLinewidth.Value = wtext[7];
            else if (ct.Layers[i]._f11dd_ <= wtable[7] + 1e-10) CellLinewidth.Value = wtext[8];
            else CellLinewidth.Value = wtext[9];
            CellLinewidth.Items.AddRange(wtext);

            // Leftover stuff
            DataGridViewCheckBoxCellEx CellDispEnable = new DataGridViewCheckBoxCellEx();
            CellDispEnable.Enabled = true;
            CellDispEnable.Value = ct.Layers[i].visible;
            DataGridViewCheckBoxCellEx CellEditEnable = new DataGridViewCheckBoxCellEx();
            // The edit checkbox is disabled for layer 0 and for every layer when ct._f1199_ is
            // set. Layer 0 is also always shown unchecked.
            CellEditEnable.Enabled = (i > 0) && !ct._f1199_;  // For editing layer zero, just make it read-only
            CellEditEnable.Value = i == 0 ? false : ct.Layers[i].editable;
            DataGridViewRow row = new DataGridViewRow();
            // Cells are added by position and later read by column name. Their order must match
            // the seven columns declared in InitializeComponent.
            row.Cells.AddRange(new DataGridViewCell[] {CellLayerNum, CellLayerName, CellDisp, CellLinestyle, CellLinewidth,
                                        CellDispEnable, CellEditEnable});
            dataGrid1.Rows.Add(row);
         }
         dataGrid1.ResumeLayout();
         // The combo reads its descriptions from the grid, so it is rebuilt only after all rows
         // exist.
         LayerDescriptionComboBox_Change();
         // _f11e5_ counts layers from 1 and the combo from 0: a stored 5 selects index 4, and a
         // stored 0 gives -1, meaning no selection.
         LayerDescriptionComboBox.SelectedIndex = ct._f11e5_ - 1;
         // Both radio buttons are set explicitly. Enabled is also set directly, so the combo state
         // is right even if no CheckedChanged fires.
         PreserveLayersRadioButton.Checked = ct._f11e6_;
         NewDefaultLayerRadioButton.Checked = !ct._f11e6_;
         LayerDescriptionComboBox.Enabled = !ct._f11e6_;
         chkKeepHiddenObjectsInPartsLists.Checked = ct._faa6_;
      }
      private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
      {
         try
         {
            // The grid reuses one combo editing control for different columns. Both draw handlers
            // are removed before one is added, so handlers don't stack up.
            if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))		// If we're editing a DataGridViewComboBoxEditingControl
            {
               ComboBox cb = (ComboBox)e.Control;
               cb.DrawMode = DrawMode.OwnerDrawFixed;
               if (cb.Items.Count > 0)
               {
                  try
                  {
                     cb.DrawItem -= new DrawItemEventHandler(DataGridViewComboBoxCellEx.DrawCBItemEx);
                     cb.DrawItem -= new DrawItemEventHandler(DataGridViewComboBoxCellColor.DrawCBItemEx);
                  }
                  catch { }
                  // In the width list, Items[1] begins with "Width", so it gets the Ex drawer;
                  // every other combo gets the colour drawer.
                  if (((string)cb.Items[1]).StartsWith("W")) cb.DrawItem += new DrawItemEventHandler(DataGridViewComboBoxCellEx.DrawCBItemEx);
                  else cb.DrawItem += new DrawItemEventHandler(DataGridViewComboBoxCellColor.DrawCBItemEx);
               }
            }
         }
         catch { }
      }
      /// <summary>
      /// Runs on OK, whose DialogResult closes the form afterwards. Layers are read by LayerNumber,
      /// so the grid's sort order doesn't matter. If any step throws, the remaining layers and
      /// settings are skipped, but the layers already written stay changed and _f11ef_ still runs.
      /// </summary>
      void AppDialogButton_Click(object sender, EventArgs e)
      {
         try
         {
            for (int i = 0; i < 256; ++i)
            {
               DataGridViewRow layerRow = dataGrid1.Rows.Cast<DataGridViewRow>().First(r => RowLayer(r.Index) == i);
               string Description = (string)layerRow.Cells["LayerDescription"].Value;
               if (Description != null && Description.Length < 1) Description = null; 	                                      // Change empty string to null
               string linestyle = layerRow.Cells["LayerLineStyle"].Value.ToString();
               string linewidth = layerRow.Cells["LayerLineWidth"].Value.ToString();	 			                     // This has "Width" at the very least
               string colorname = layerRow.Cells["LayerLineColor"].Value.ToString();
               bool editable = (bool)layerRow.Cells["LayerEdit"].Value;
               bool visible = (bool)layerRow.Cells["LayerDisplay"].Value;
               if (circ.Layers[i] == null) circ.Layers[i] = new _c5f_._c61_();
               // Write data to the circuit layer structure
               if ((circ.Layers[i].description == null) || (Description == null) || _c81_._f14bb_(circ.Layers[i].description) != Description)
                  circ.Layers[i].description = Description;
               circ.Layers[i]._f8c4_ = linestyle.StartsWith("STY_") ? (LineStyle)Enum.Parse(typeof(LineStyle), linestyle) : LineStyle.STY_NO_VALUE;
               // "Width0.25" gives Substring(5) = "0.25", rounded to 4 places.
               // "~KeepIndividualValue" gives -1, which the loader shows as keep individual.
               circ.Layers[i]._f11dd_ = linewidth.StartsWith("Width") ? Math.Round(double.Parse(linewidth.Substring(5)), 4) : -1.0;
               // "~KeepIndividualValue" maps to Color.Transparent; any other value must be hex
               // ARGB text.
               circ.Layers[i].color = colorname.StartsWith("~") ? Color.Transparent : Color.FromArgb(Int32.Parse(colorname.ToString(), NumberStyles.HexNumber));
               if (circ._f1199_) circ.Layers[i].editable = false;	// Don't allow in LibDoc
               else circ.Layers[i].editable = (i == 0) ? false : editable;
               circ.Layers[i].visible = visible;
            }
            // The reverse of the load mapping: combo index 4 stores layer 5, and -1 stores 0.
            circ._f11e5_ = LayerDescriptionComboBox.SelectedIndex + 1;
            circ._f11e6_ = PreserveLayersRadioButton.Checked;
            circ._faa6_ = chkKeepHiddenObjectsInPartsLists.Checked;
         }
         catch { }
         // Runs after the write-back even if it threw partway.
         circ._f11ef_();
      }
      private void onFormResize(object sender, EventArgs e)
      {
         // Positive offsets exist only after Load, so Resize events raised during
         // InitializeComponent are ignored.
         if (layout_offset_x > 0 && layout_offset_y > 0)
         {
            dataGrid1.Width = this.Width - layout_offset_x;
            dataGrid1.Height = this.Height - layout_offset_y;
         }
      }
      /// <summary>
      /// Wired to CellEndEdit, so this runs after every edit, changed or not. The combo is rebuilt
      /// only when its item text would differ.
      /// </summary>
      private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)	                  // Keep layer descriptions and selection box sync'ed
      {
         try
         {
            // Layer zero has no entry in the default-layer combo, so it is skipped.
            int layer = RowLayer(e.RowIndex);
            if (layer > 0 && dataGrid1.Columns[e.ColumnIndex].Name == "LayerDescription")
            {
               string layerDesc = (string)dataGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
               // A null description gives just the number. That never matches a combo item, which
               // always includes titleDelim, so it always forces a rebuild.
               string new_desc = layerDesc == null ? layer.ToString() : layer.ToString() + titleDelim + dataGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(); 	// Test for empty
               string old_desc = LayerDescriptionComboBox.Items[layer - 1].ToString();
               if (new_desc != old_desc)
                  LayerDescriptionComboBox_Change();
            }
         }
         catch { }
      }

      /// <summary>
      /// CheckedChanged fires on both radio buttons whenever the choice changes, so these two
      /// handlers together keep the combo enabled only for the default-layer option.
      /// </summary>
      private void PreserveLayersSelected(object sender, EventArgs e)	 // Preserve sub circuit layers
      {
         LayerDescriptionComboBox.Enabled = false;
      }
      private void NewDefaultLayerSelected(object sender, EventArgs e)
      {
         LayerDescriptionComboBox.Enabled = true;
      }
      private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)	 // If display disabled then also can not edit
      {
         try
         {
            // This keeps the rule that a layer is never editable while hidden, though it may be
            // visible and not editable. Layer 0 and header clicks are left alone.
            if (RowLayer(e.RowIndex) > 0 && dataGrid1.Columns[e.ColumnIndex].Name == "LayerDisplay")
               if (!(bool)dataGrid1.Rows[e.RowIndex].Cells["LayerDisplay"].Value)
                  dataGrid1.Rows[e.RowIndex].Cells["LayerEdit"].Value = false;   //  But can still display when edit enabled
            if (RowLayer(e.RowIndex) > 0 && dataGrid1.Columns[e.ColumnIndex].Name == "LayerEdit")
               if ((bool)dataGrid1.Rows[e.RowIndex].Cells["LayerEdit"].Value)
                  dataGrid1.Rows[e.RowIndex].Cells["LayerDisplay"].Value = true;
         }
         catch { }
      }
      void ButHelp_Click(object sender, EventArgs e)
      {
         _c81_._f14b6_(this, "dialog-layer-props");
      }
      private void CommitDataGridViewEdits(object sender, EventArgs e)		// Queue up the most recent edit to the grid
      {
         // Checkbox and combo changes otherwise stay uncommitted until the cell loses focus.
         // Committing on the dirty state lets the click handlers read the new value.
         if (dataGrid1.IsCurrentCellDirty) dataGrid1.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
      private void LayoutGrid_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            // Only the layer-0 edit cell is touched: it becomes read-only when it was disabled at
            // load.
            if ((RowLayer(e.RowIndex) == 0) && (dataGrid1.Columns[e.ColumnIndex].Name == "LayerEdit"))
            {
               DataGridViewCheckBoxCellEx chk_cell = (DataGridViewCheckBoxCellEx)dataGrid1.Rows[e.RowIndex].Cells["LayerEdit"];
               chk_cell.ReadOnly = !chk_cell.Enabled;
            }
         }
         catch { }
      }
      /// <summary>
      /// Layer number of grid row r, -1 for a header; a sorted grid no longer keeps rows in layer
      /// order.
      /// </summary>
      private int RowLayer(int r)
      {
         // Header rows pass a negative index. For example, the text "37" becomes 37.
         return r < 0 ? -1 : Convert.ToInt32(dataGrid1.Rows[r].Cells["LayerNumber"].Value);
      }
      private void LayoutGrid_Sorting(object sender, DataGridViewSortCompareEventArgs e)
      {
         // Only the LayerNumber column is handled: leading zeros are trimmed and the text is
         // compared with string.Compare. Other columns, or any exception, fall back to the default
         // comparison because Handled stays false.
         if (e.Column.Index == 0)	// Sort the numbered columns numerically
         {
            try
            {
               string strComplexValue1 = e.CellValue1 == null ? "" : e.CellValue1.ToString();
               string strComplexValue2 = e.CellValue2 == null ? "" : e.CellValue2.ToString();
               strComplexValue1 = strComplexValue1.TrimStart('0');
               strComplexValue2 = strComplexValue2.TrimStart('0');
               e.SortResult = string.Compare(strComplexValue1, strComplexValue2);
               e.Handled = true;
            }
            catch { }
         }
      }

      private void ButtonReset_Click(object sender, EventArgs e)		// Reload the defaults of a new circuit
      {
         // A new _c5f_ built with a null _cba_ supplies the defaults. Any missing layers are
         // created in it during loading.
         LoadCircLayersIntoDataGridRows(new _c5f_((_cba_)null));
      }
      private void CopyFrom_Click(object sender, EventArgs e)
      {
         if (allCirc == null) return;
         // Removes the current circuit so it can't be picked as its own source. This changes the
         // caller's list.
         if (allCirc.Contains(circ)) allCirc.Remove(circ);
         if (allCirc.Count > 0)
         {
            frmDefaultLayersCopy layerdialog = new frmDefaultLayersCopy(allCirc);
            if (layerdialog.ShowDialog(this) == DialogResult.OK)
               LoadCircLayersIntoDataGridRows(layerdialog.newCirc);
         }
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null) components.Dispose();
         base.Dispose(disposing);
      }
   #region Windows Forms Designer generated code
      /// <summary>
      /// The Name values given to the columns here are the keys used by every Cells["..."] lookup.
      /// SortCompare, CellEndEdit, EditingControlShowing and CellContentClick are wired here, while
      /// CurrentCellDirtyStateChanged and CellClick are added in PreferencesLayers_Load.
      /// </summary>
      private void InitializeComponent()
      {
         this.dataGrid1 = new System.Windows.Forms.DataGridView();
         this.LayerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.LayerDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.LayerLineColor = new DataGridViewComboBoxCellColor.DataGridViewComboBoxColumnColor();
         this.LayerLineStyle = new DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx();
         this.LayerLineWidth = new DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx();
         this.LayerDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.LayerEdit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.label1 = new System.Windows.Forms.Label();
         this.LayerDescriptionComboBox = new System.Windows.Forms.ComboBox();
         this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx();
         this.dataGridViewComboBoxColumn2 = new DataGridViewComboBoxCellEx.DataGridViewComboBoxColumnEx();
         this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.PreserveLayersRadioButton = new System.Windows.Forms.RadioButton();
         this.NewDefaultLayerRadioButton = new System.Windows.Forms.RadioButton();
         this.ButtonOK = new System.Windows.Forms.Button();
         this.ButtonCancel = new System.Windows.Forms.Button();
         this.ButtonHelp = new System.Windows.Forms.Button();
         this.chkKeepHiddenObjectsInPartsLists = new System.Windows.Forms.CheckBox();
         this.btnCopyFrom = new System.Windows.Forms.Button();
         this.btnReset = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
         this.SuspendLayout();
         // 
         // dataGrid1
         //
         this.dataGrid1.AllowUserToAddRows = false;
         this.dataGrid1.AllowUserToDeleteRows = false;
         this.dataGrid1.AllowUserToResizeRows = false;
         this.dataGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.dataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LayerNumber,
            this.LayerDescription,
            this.LayerLineColor,
            this.LayerLineStyle,
            this.LayerLineWidth,
            this.LayerDisplay,
            this.LayerEdit});
         this.dataGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.dataGrid1.Location = new System.Drawing.Point(12, 41);
         this.dataGrid1.Name = "dataGrid1";
         this.dataGrid1.Size = new System.Drawing.Size(648, 322);
         this.dataGrid1.TabIndex = 0;
         this.dataGrid1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.LayoutGrid_Sorting);
         this.dataGrid1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
         this.dataGrid1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
         this.dataGrid1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
         // 
         // LayerNumber
         //
         this.LayerNumber.HeaderText = "~ColumnHeaderLayerNumber";
         this.LayerNumber.Name = "LayerNumber";
         this.LayerNumber.ReadOnly = true;
         // 
         // LayerDescription
         //
         this.LayerDescription.HeaderText = "~ColumnHeaderLayerDescription";
         this.LayerDescription.Name = "LayerDescription";
         // 
         // LayerLineColor
         //
         this.LayerLineColor.HeaderText = "~LabelColor";
         this.LayerLineColor.Name = "LayerLineColor";
         this.LayerLineColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         // 
         // LayerLineStyle
         //
         this.LayerLineStyle.HeaderText = "~LabelLineStyle";
         this.LayerLineStyle.Name = "LayerLineStyle";
         this.LayerLineStyle.Visible = false;
         // 
         // LayerLineWidth
         //
         this.LayerLineWidth.HeaderText = "~LabelLineWidth";
         this.LayerLineWidth.Name = "LayerLineWidth";
         // 
         // LayerDisplay
         //
         this.LayerDisplay.HeaderText = "~DoDisplay";
         this.LayerDisplay.Name = "LayerDisplay";
         // 
         // LayerEdit
         //
         this.LayerEdit.HeaderText = "~DoEdit";
         this.LayerEdit.Name = "LayerEdit";
         // 
         // label1
         //
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(9, 421);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(100, 13);
         this.label1.TabIndex = 3;
         this.label1.Text = "~LabelDefaultLayer";
         // 
         // LayerDescriptionComboBox
         //
         this.LayerDescriptionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.LayerDescriptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.LayerDescriptionComboBox.FormattingEnabled = true;
         this.LayerDescriptionComboBox.Location = new System.Drawing.Point(111, 418);
         this.LayerDescriptionComboBox.Name = "LayerDescriptionComboBox";
         this.LayerDescriptionComboBox.Size = new System.Drawing.Size(306, 21);
         this.LayerDescriptionComboBox.TabIndex = 4;
         // 
         // dataGridViewComboBoxColumn1
         //
         this.dataGridViewComboBoxColumn1.HeaderText = "Line Style";
         this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
         // 
         // dataGridViewComboBoxColumn2
         //
         this.dataGridViewComboBoxColumn2.HeaderText = "Line Width";
         this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
         // 
         // dataGridViewCheckBoxColumn1
         //
         this.dataGridViewCheckBoxColumn1.HeaderText = "Display";
         this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
         // 
         // dataGridViewCheckBoxColumn2
         //
         this.dataGridViewCheckBoxColumn2.HeaderText = "Edit";
         this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
         // 
         // PreserveLayersRadioButton
         //
         this.PreserveLayersRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.PreserveLayersRadioButton.AutoSize = true;
         this.PreserveLayersRadioButton.Location = new System.Drawing.Point(12, 369);
         this.PreserveLayersRadioButton.Name = "PreserveLayersRadioButton";
         this.PreserveLayersRadioButton.Size = new System.Drawing.Size(162, 17);
         this.PreserveLayersRadioButton.TabIndex = 1;
         this.PreserveLayersRadioButton.TabStop = true;
         this.PreserveLayersRadioButton.Text = "~OptionPreserveObjectLayer";
         this.PreserveLayersRadioButton.UseVisualStyleBackColor = true;
         this.PreserveLayersRadioButton.CheckedChanged += new System.EventHandler(this.PreserveLayersSelected);
         // 
         // NewDefaultLayerRadioButton
         //
         this.NewDefaultLayerRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.NewDefaultLayerRadioButton.AutoSize = true;
         this.NewDefaultLayerRadioButton.Location = new System.Drawing.Point(12, 392);
         this.NewDefaultLayerRadioButton.Name = "NewDefaultLayerRadioButton";
         this.NewDefaultLayerRadioButton.Size = new System.Drawing.Size(200, 17);
         this.NewDefaultLayerRadioButton.TabIndex = 2;
         this.NewDefaultLayerRadioButton.TabStop = true;
         this.NewDefaultLayerRadioButton.Text = "~OptionPlaceObjectsOnDefaultLayer";
         this.NewDefaultLayerRadioButton.UseVisualStyleBackColor = true;
         this.NewDefaultLayerRadioButton.CheckedChanged += new System.EventHandler(this.NewDefaultLayerSelected);
         // 
         // ButtonOK
         //
         this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ButtonOK.Location = new System.Drawing.Point(423, 418);
         this.ButtonOK.Name = "ButtonOK";
         this.ButtonOK.Size = new System.Drawing.Size(75, 23);
         this.ButtonOK.TabIndex = 5;
         this.ButtonOK.Text = "~ButtonOK";
         this.ButtonOK.UseVisualStyleBackColor = true;
         this.ButtonOK.Click += new System.EventHandler(this.AppDialogButton_Click);
         // 
         // ButtonCancel
         //
         this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.ButtonCancel.Location = new System.Drawing.Point(504, 418);
         this.ButtonCancel.Name = "ButtonCancel";
         this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
         this.ButtonCancel.TabIndex = 6;
         this.ButtonCancel.Text = "~ButtonCancel";
         this.ButtonCancel.UseVisualStyleBackColor = true;
         // 
         // ButtonHelp
         //
         this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ButtonHelp.Location = new System.Drawing.Point(585, 418);
         this.ButtonHelp.Name = "ButtonHelp";
         this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
         this.ButtonHelp.TabIndex = 26;
         this.ButtonHelp.Text = "~ButtonHelp";
         this.ButtonHelp.UseVisualStyleBackColor = true;
         this.ButtonHelp.Click += new System.EventHandler(this.ButHelp_Click);
         // 
         // chkKeepHiddenObjectsInPartsLists
         //
         this.chkKeepHiddenObjectsInPartsLists.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.chkKeepHiddenObjectsInPartsLists.AutoSize = true;
         this.chkKeepHiddenObjectsInPartsLists.Location = new System.Drawing.Point(357, 369);
         this.chkKeepHiddenObjectsInPartsLists.Name = "chkKeepHiddenObjectsInPartsLists";
         this.chkKeepHiddenObjectsInPartsLists.Size = new System.Drawing.Size(222, 17);
         this.chkKeepHiddenObjectsInPartsLists.TabIndex = 27;
         this.chkKeepHiddenObjectsInPartsLists.Text = "~OptionDisplayHiddenObjectsInPartsLists";
         this.chkKeepHiddenObjectsInPartsLists.UseVisualStyleBackColor = true;
         // 
         // btnCopyFrom
         //
         this.btnCopyFrom.Location = new System.Drawing.Point(12, 12);
         this.btnCopyFrom.Name = "btnCopyFrom";
         this.btnCopyFrom.Size = new System.Drawing.Size(297, 23);
         this.btnCopyFrom.TabIndex = 28;
         this.btnCopyFrom.Text = "~ButtonCopySettingsFromCircuit";
         this.btnCopyFrom.UseVisualStyleBackColor = true;
         this.btnCopyFrom.Click += new System.EventHandler(this.CopyFrom_Click);
         // 
         // btnReset
         //
         this.btnReset.Location = new System.Drawing.Point(315, 12);
         this.btnReset.Name = "btnReset";
         this.btnReset.Size = new System.Drawing.Size(127, 23);
         this.btnReset.TabIndex = 29;
         this.btnReset.Text = "~ButtonReset";
         this.btnReset.UseVisualStyleBackColor = true;
         this.btnReset.Click += new System.EventHandler(this.ButtonReset_Click);
         // 
         // frmPreferencesLayers
         //
         this.AcceptButton = this.ButtonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.ButtonCancel;
         this.ClientSize = new System.Drawing.Size(672, 453);
         this.Controls.Add(this.btnReset);
         this.Controls.Add(this.btnCopyFrom);
         this.Controls.Add(this.chkKeepHiddenObjectsInPartsLists);
         this.Controls.Add(this.ButtonHelp);
         this.Controls.Add(this.NewDefaultLayerRadioButton);
         this.Controls.Add(this.PreserveLayersRadioButton);
         this.Controls.Add(this.LayerDescriptionComboBox);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.dataGrid1);
         this.Controls.Add(this.ButtonCancel);
         this.Controls.Add(this.ButtonOK);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(650, 400);
         this.Name = "frmPreferencesLayers";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "~TitleDrawingLayers";
         this.Load += new System.EventHandler(this.PreferencesLayers_Load);
         this.Resize += new System.EventHandler(this.onFormResize);
         ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
