/*
 * Shows a dialog where the user picks one saved basket and chooses which of its lines to take. On
 * load the form restores window bounds from the options object and fills the combo box. Selecting
 * a basket shows its date and rebuilds the grid through FillGrid. Each row keeps its source line
 * in Tag and has a checkbox in column 11. OK gathers the checked lines into SelectedLines and
 * writes the window bounds back to the options. Column widths and display order persist in two
 * options dictionaries keyed by each column's Tag, and fillingGrid keeps the grid rebuild from
 * overwriting them.
 */
namespace EvviVan {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;

	public class InsertCartDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.DataGridView gridItems;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.ComboBox comboBaskets;
		private System.Windows.Forms.Label labelBasket;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.TextBox textDate;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Button buttonInvertSelection;
		public System.Windows.Forms.Button ButtonHelp;
		private _c2d_._s7_[] baskets;
		private _cf_ catalog;
		/// <summary>
		/// True while FillGrid rebuilds the columns, so gridItems_ColumnChanged ignores the width
		/// and order events raised by Clear and AddRange.
		/// </summary>
		private bool fillingGrid;
		private _c2d_._c2e_ options;
		private string lang;
		/// <summary>
		/// Null until OK is clicked, and reset to null if gathering the checked lines throws.
		/// </summary>
		public ArrayList SelectedLines;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The arguments are only stored here; the grid is filled later, when Load selects the
		/// first basket.
		/// </summary>
		public InsertCartDialog(_c2d_._s7_[] list, _cf_ catalogue, string language, _c2d_._c2e_ opts) {
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			baskets = list;
			catalog = catalogue;
			options = opts;
			lang = language;
		}

		private void InsertCartDialog_Load(object sender, EventArgs e) {
			int x = this.Location.X;
			int y = this.Location.Y;
			int width = this.Size.Width;
			int height = this.Size.Height;
			bool maximized = this.options._fa12_;
			// A stored value of -65535 or lower means nothing is stored, so each coordinate and
			// dimension falls back to the form's current value on its own.
			if (this.options._fa10_.X > -65535) {
				x = this.options._fa10_.X;
			}
			if (this.options._fa10_.Y > -65535) {
				y = this.options._fa10_.Y;
			}
			if (this.options._fa11_.Width > -65535) {
				width = this.options._fa11_.Width;
			}
			if (this.options._fa11_.Height > -65535) {
				height = this.options._fa11_.Height;
			}
			this.Size = new Size(width, height);
			this.Location = new Point(x, y);
			if (maximized) {
				this.WindowState = FormWindowState.Maximized;
			}
			foreach (_c2d_._s7_ item in baskets) {
				comboBaskets.Items.Add(item);
			}
			// Setting index 0 raises SelectedIndexChanged, which fills the grid; with an empty
			// baskets array this assignment throws ArgumentOutOfRangeException.
			comboBaskets.SelectedIndex = 0;
		}

		private void FillGrid(ArrayList list) {
			fillingGrid = true;
			gridItems.Columns.Clear();
			// The keys array, the columns array and the per-row cells array must all hold this
			// many entries, because column 11 is the checkbox column read at index 0xb elsewhere.
			int length = 12;
			string[] keys = new string[] {
				"~QUATEREXAmountOfItems",
				GalriVia._cd0_._f1ab3_,
				GalriVia._cd0_._f1ab4_,
				GalriVia._cd0_._f1ab5_,
				GalriVia._cd0_._f1aba_,
				GalriVia._cd0_._f1abc_,
				"~DKIxStroke",
				GalriVia._cd0_._f1abd_,
				GalriVia._cd0_._f1abe_,
				GalriVia._cd0_._f1ac3_,
				"~QUATEREXTotalPriceEUR",
				"~QUATEREXItemSelection"
			};
			DataGridViewColumn[] columns = new DataGridViewColumn[length];
			for (int i = 0; i < length; i++) {
				columns[i] = new DataGridViewTextBoxColumn();
				// The key, not the translated header, goes into Tag, so the saved width and order
				// dictionaries are keyed by it.
				columns[i].Tag = keys[i];
				columns[i].HeaderText = GalriVia._c81_._f14bd_(keys[i], lang);
			}
			gridItems.Columns.AddRange(columns);
			for (int j = 0; j < gridItems.Columns.Count; j++) {
				gridItems.Columns[j].DefaultCellStyle.BackColor = SystemColors.ControlLight;
				gridItems.Columns[j].ReadOnly = true;
				// Saved layout applies only to columns whose key is present in the dictionaries;
				// the other columns keep their defaults.
				if (options._fa14_.ContainsKey(gridItems.Columns[j].Tag)) {
					gridItems.Columns[j].Width = (int) options._fa14_[gridItems.Columns[j].Tag];
				}
				if (options._fa15_.ContainsKey(gridItems.Columns[j].Tag)) {
					gridItems.Columns[j].DisplayIndex = (int) options._fa15_[gridItems.Columns[j].Tag];
				}
			}
			// Only the checkbox column is editable; every other column stays read-only.
			gridItems.Columns[11].ReadOnly = false;
			gridItems.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewRow[] dataGridViewRows = new DataGridViewRow[list.Count];
			int index = 0;
			foreach (GalriVia._cf4_._cf8_ line in list) {
				DataGridViewRow row = new DataGridViewRow();
				row.Tag = line;
				DataGridViewCell[] cells = new DataGridViewCell[length];
				cells[0] = new DataGridViewTextBoxCell();
				cells[0].Value = line.count.ToString();
				cells[1] = new DataGridViewTextBoxCell();
				cells[1].Value = line._f1ed6_;
				cells[2] = new DataGridViewTextBoxCell();
				string parts = "";
				// Part entries are joined with "/", so parts "A" and "B" give "A/B"; a null part
				// list gives an empty cell.
				if (line._f75c_ != null) {
					foreach (GalriVia._cf4_._cf8_._cf9_ part in line._f75c_) {
						if (parts.Length > 0) {
							parts = parts + "/";
						}
						parts = parts + part._f1ed4_;
					}
				}
				cells[2].Value = parts;
				cells[3] = new DataGridViewTextBoxCell();
				cells[3].Value = line.type;
				cells[4] = new DataGridViewTextBoxCell();
				cells[4].Value = line._fc2c_;
				cells[5] = new DataGridViewTextBoxCell();
				cells[5].Value = line._fc2e_;
				cells[6] = new DataGridViewTextBoxCell();
				cells[6].Value = line._f878_;
				cells[7] = new DataGridViewTextBoxCell();
				cells[7].Value = line._fc24_;
				cells[8] = new DataGridViewTextBoxCell();
				cells[8].Value = line._fc25_;
				cells[9] = new DataGridViewTextBoxCell();
				cells[9].Value = GalriVia._cd3_.Price(line._f1edf_, GalriVia._c81_._f14bd_("~QUATEREXOnRequest", this.options._f9d4_));
				cells[10] = new DataGridViewTextBoxCell();
				cells[10].Value = GalriVia._cd3_.Price(line._f1efa_, GalriVia._c81_._f14bd_("~QUATEREXOnRequest", this.options._f9d4_));
				cells[11] = new DataGridViewCheckBoxCell();
				// Every line starts checked.
				cells[11].Value = true;
				// The price columns are hidden inside the row loop, so an empty basket leaves them
				// visible.
				if (!options._f9d7_) {
					gridItems.Columns[9].Visible = gridItems.Columns[10].Visible = false;
				}
				row.Cells.AddRange(cells);
				dataGridViewRows[index++] = row;
			}
			gridItems.Rows.AddRange(dataGridViewRows);
			fillingGrid = false;
		}

		private void comboBaskets_SelectedIndexChanged(object sender, EventArgs e) {
			gridItems.SuspendLayout();
			// Rows are cleared before the selection is checked, so an index of -1 leaves the grid
			// empty.
			gridItems.Rows.Clear();
			if (comboBaskets.SelectedIndex >= 0) {
				try {
					DateTime time;
					_c2d_._s7_ item = (_c2d_._s7_) comboBaskets.SelectedItem;
					// An eight-character value is read as four digits of year, then two of month,
					// then two of day, and is shown in the current culture's short date format. A
					// non-numeric part or an invalid date shows the raw string instead.
					if (item._fc6c_.Length == 8) {
						try {
							int year = int.Parse(item._fc6c_.Substring(0, 4));
							int month = int.Parse(item._fc6c_.Substring(4, 2));
							int day = int.Parse(item._fc6c_.Substring(6, 2));
							time = new DateTime(year, month, day);
							textDate.Text = time.ToShortDateString();
						} catch {
							textDate.Text = item._fc6c_;
						}
					} else {
						textDate.Text = item._fc6c_;
					}
					FillGrid(item.lines);
				} catch {
				}
			}
			gridItems.ResumeLayout();
			return;
		}

		private void ButtonOK_Click(object sender, EventArgs e) {
			try {
				if (comboBaskets.SelectedIndex >= 0) {
					int index = 0;
					_c2d_._s7_ item = (_c2d_._s7_) comboBaskets.SelectedItem;
					this.SelectedLines = new ArrayList(item.lines.Count);
					// Rows are read by position. Tag holds the line set by FillGrid, and the line
					// at the same index is used only when Tag is null.
					while (index < item.lines.Count) {
						DataGridViewRow row = gridItems.Rows[index];
						DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell) row.Cells[0xb];
						if ((bool) cell.Value) {
							this.SelectedLines.Add(row.Tag != null ? row.Tag : item.lines[index]);
						}
						index++;
					}
				}
				// Window bounds are written back only on OK; Cancel leaves the options unchanged.
				if (this.options != null) {
					this.options._fa12_ = this.WindowState == FormWindowState.Maximized;
					this.options._fa13_ = this.WindowState == FormWindowState.Minimized;
					this.options._fa10_ = this.Location;
					this.options._fa11_ = this.Size;
				}
			} catch {
				this.SelectedLines = null;
			}
		}

		/// <summary>
		/// The en-US format makes '.' the decimal separator, which matches the comma-to-dot
		/// replacement in the price comparison.
		/// </summary>
		private static NumberFormatInfo invariantNumberFormat = new CultureInfo("en-US", false).NumberFormat;

		private void gridItems_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
			// Columns 0 and 1 compare as integers. If parsing fails, Handled stays false and the
			// grid falls back to its own comparison.
			if ((e.Column.Index == 0) || (e.Column.Index == 1)) {
				try {
					e.SortResult = int.Parse(e.CellValue1 as string) - int.Parse(e.CellValue2 as string);
					e.Handled = true;
					return;
				} catch {
					return;
				}
			}
			if ((e.Column.Index == 9) || (e.Column.Index == 10)) {
				try {
					// A price containing any of these letters or symbols counts as -1, so it sorts
					// below every non-negative amount.
					char[] anyOf = "~abcdfghijklmnopqrstuvwxyzABCDFGHIJKLMNOPQRSTUVWXYZ/*".ToCharArray();
					double value1 = -1.0;
					double value2 = -1.0;
					if (e.CellValue1.ToString().IndexOfAny(anyOf) < 0) {
						value1 = double.Parse(e.CellValue1.ToString().Replace(',', '.'), invariantNumberFormat);
					}
					if (e.CellValue2.ToString().IndexOfAny(anyOf) < 0) {
						value2 = double.Parse(e.CellValue2.ToString().Replace(',', '.'), invariantNumberFormat);
					}
					// Scaling by 100 keeps cent differences. For example, 12.50 against 12.49
					// gives 1 and not 0 after rounding.
					e.SortResult = (int) Math.Round((value1 - value2) * 100.0);
					e.Handled = true;
					return;
				} catch {
					return;
				}
			}
			try {
				// Other columns compare as text, with a null cell treated as an empty string.
				string strA = (e.CellValue1 != null) ? e.CellValue1.ToString() : "";
				string strB = (e.CellValue2 != null) ? e.CellValue2.ToString() : "";
				e.SortResult = string.Compare(strA, strB);
				e.Handled = true;
			} catch {
			}
		}

		private void gridItems_ColumnChanged(object sender, DataGridViewColumnEventArgs e) {
			if (!fillingGrid) {
				try {
					// Before FillGrid runs, only the single designer column exists, so the saved
					// layout is not rewritten from it. Otherwise both dictionaries are rebuilt
					// from every column.
					if (gridItems.ColumnCount > 1) {
						options._fa14_.Clear();
						options._fa15_.Clear();
						foreach (DataGridViewColumn column in gridItems.Columns) {
							options._fa14_.Add(column.Tag as string, column.Width);
							options._fa15_.Add(column.Tag as string, column.DisplayIndex);
						}
					}
				} catch {
				}
			}
		}

		private void buttonSelectAll_Click(object sender, EventArgs e) {
			try {
				// The guard skips the state where only the designer column exists and there is no
				// checkbox column at index 11.
				if (gridItems.ColumnCount > 1) {
					foreach (DataGridViewRow row in gridItems.Rows) {
						DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell) row.Cells[0xb];
						cell.Value = true;
					}
				}
			} catch {
			}
		}

		private void buttonInvertSelection_Click(object sender, EventArgs e) {
			try {
				if (gridItems.ColumnCount > 1) {
					foreach (DataGridViewRow row in gridItems.Rows) {
						DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell) row.Cells[0xb];
						// Flips each row's checkbox, so checked lines become unchecked and the
						// reverse.
						cell.Value = !(bool) cell.Value;
					}
				}
			} catch {
			}
		}

		private void ButtonHelp_Click(object sender, EventArgs e) {
			GalriVia._c81_._f14b6_(this, "dialog-insert-quaterex-cart");
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Column2 is only a placeholder in the designer layout; FillGrid's Columns.Clear removes
		/// it before the real twelve columns are added.
		/// </summary>
		private void InitializeComponent() {
			gridItems = new System.Windows.Forms.DataGridView();
			Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			ButtonCancel = new System.Windows.Forms.Button();
			ButtonOK = new System.Windows.Forms.Button();
			comboBaskets = new System.Windows.Forms.ComboBox();
			labelBasket = new System.Windows.Forms.Label();
			labelDate = new System.Windows.Forms.Label();
			textDate = new System.Windows.Forms.TextBox();
			buttonSelectAll = new System.Windows.Forms.Button();
			buttonInvertSelection = new System.Windows.Forms.Button();
			ButtonHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(gridItems)).BeginInit();
			this.SuspendLayout();
			// 
			// gridItems
			// 
			gridItems.AllowUserToAddRows = false;
			gridItems.AllowUserToDeleteRows = false;
			gridItems.AllowUserToOrderColumns = true;
			gridItems.AllowUserToResizeRows = false;
			gridItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right;
			gridItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column2});
			gridItems.Location = new System.Drawing.Point(12, 73);
			gridItems.MinimumSize = new System.Drawing.Size(100, 50);
			gridItems.Name = "gridItems";
			gridItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			gridItems.Size = new System.Drawing.Size(763, 383);
			gridItems.TabIndex = 6;
			gridItems.SortCompare += gridItems_SortCompare;
			gridItems.ColumnDisplayIndexChanged += gridItems_ColumnChanged;
			gridItems.ColumnWidthChanged += gridItems_ColumnChanged;
			// 
			// Column2
			// 
			Column2.HeaderText = "Column2";
			Column2.Name = "Column2";
			// 
			// ButtonCancel
			// 
			ButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ButtonCancel.Location = new System.Drawing.Point(619, 462);
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.Size = new System.Drawing.Size(75, 23);
			ButtonCancel.TabIndex = 8;
			ButtonCancel.Text = "~ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			ButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			ButtonOK.Location = new System.Drawing.Point(538, 462);
			ButtonOK.Name = "ButtonOK";
			ButtonOK.Size = new System.Drawing.Size(75, 23);
			ButtonOK.TabIndex = 7;
			ButtonOK.Text = "~ButtonOK";
			ButtonOK.UseVisualStyleBackColor = true;
			ButtonOK.Click += ButtonOK_Click;
			// 
			// comboBaskets
			// 
			comboBaskets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBaskets.FormattingEnabled = true;
			comboBaskets.Location = new System.Drawing.Point(110, 17);
			comboBaskets.Name = "comboBaskets";
			comboBaskets.Size = new System.Drawing.Size(318, 21);
			comboBaskets.TabIndex = 1;
			comboBaskets.SelectedIndexChanged += comboBaskets_SelectedIndexChanged;
			// 
			// labelBasket
			// 
			labelBasket.AutoSize = true;
			labelBasket.Location = new System.Drawing.Point(13, 20);
			labelBasket.Name = "labelBasket";
			labelBasket.Size = new System.Drawing.Size(118, 13);
			labelBasket.TabIndex = 0;
			labelBasket.Text = "~LabelShoppingBasket";
			// 
			// labelDate
			// 
			labelDate.AutoSize = true;
			labelDate.Location = new System.Drawing.Point(13, 49);
			labelDate.Name = "labelDate";
			labelDate.Size = new System.Drawing.Size(63, 13);
			labelDate.TabIndex = 2;
			labelDate.Text = "~LabelDate";
			// 
			// textDate
			// 
			textDate.Location = new System.Drawing.Point(110, 44);
			textDate.Name = "textDate";
			textDate.ReadOnly = true;
			textDate.Size = new System.Drawing.Size(119, 20);
			textDate.TabIndex = 3;
			// 
			// buttonSelectAll
			// 
			buttonSelectAll.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			buttonSelectAll.Location = new System.Drawing.Point(483, 44);
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.Size = new System.Drawing.Size(143, 23);
			buttonSelectAll.TabIndex = 4;
			buttonSelectAll.Text = "~ButtonSelectAll";
			buttonSelectAll.UseVisualStyleBackColor = true;
			buttonSelectAll.Click += buttonSelectAll_Click;
			// 
			// buttonInvertSelection
			// 
			buttonInvertSelection.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			buttonInvertSelection.Location = new System.Drawing.Point(632, 44);
			buttonInvertSelection.Name = "buttonInvertSelection";
			buttonInvertSelection.Size = new System.Drawing.Size(143, 23);
			buttonInvertSelection.TabIndex = 5;
			buttonInvertSelection.Text = "~ButtonInvertSelection";
			buttonInvertSelection.UseVisualStyleBackColor = true;
			buttonInvertSelection.Click += buttonInvertSelection_Click;
			// 
			// ButtonHelp
			// 
			ButtonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			ButtonHelp.Location = new System.Drawing.Point(700, 462);
			ButtonHelp.Name = "ButtonHelp";
			ButtonHelp.Size = new System.Drawing.Size(75, 23);
			ButtonHelp.TabIndex = 24;
			ButtonHelp.Text = "~ButtonHelp";
			ButtonHelp.UseVisualStyleBackColor = true;
			ButtonHelp.Click += ButtonHelp_Click;
			// 
			// InsertCartDialog
			// 
			AcceptButton = ButtonOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = ButtonCancel;
			ClientSize = new System.Drawing.Size(787, 497);
			Controls.Add(ButtonHelp);
			Controls.Add(buttonInvertSelection);
			Controls.Add(buttonSelectAll);
			Controls.Add(textDate);
			Controls.Add(labelDate);
			Controls.Add(labelBasket);
			Controls.Add(comboBaskets);
			Controls.Add(gridItems);
			Controls.Add(ButtonCancel);
			Controls.Add(ButtonOK);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(600, 300);
			Name = "InsertCartDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "~TitleInsertShoppingBasket";
			Load += InsertCartDialog_Load;
			((System.ComponentModel.ISupportInitialize)(gridItems)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
