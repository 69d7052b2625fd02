/*
 * Shows a dialog that previews a delimited text file as a table and lets the user choose the
 * delimiter, text qualifier, encoding and first data row, and which columns to import, each with
 * an attribute and a data type. Load guesses settings from the first three lines; ReloadColumns
 * then runs ReadFile three times: once for the header only to rebuild the column grid, once over
 * all data to drop columns that have no values, and once to fill the preview. Choices live in
 * three hashtables keyed by file column name (_active_columns, _column_attributes, _column_types),
 * which ReadFile reads on every rebuild, so they survive it. The _is_updating flag stops control
 * events raised during a rebuild from starting another one. On OK the previewed DataTable is
 * detached into ImportedTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using GalriVia;
using System.Collections;

namespace EvviVan
{
	/// <summary>
	/// DataBase Import Dialog
	/// </summary>
	public class ImportDataBase : Form
	{
		// -------------------------------- private member ----------------------------------
		System.Collections.Hashtable _active_columns = new System.Collections.Hashtable();
		/// <summary>
		/// Maps a file column name to the attribute name chosen for it. ReadFile uses that
		/// attribute as the DataTable column name, so each entry renames an imported column.
		/// </summary>
		System.Collections.Hashtable _column_attributes = new System.Collections.Hashtable();
		/// <summary>
		/// Maps a file column name to the type text picked in the Type column. ReadFile compares it
		/// with the three ~DataType texts to set the DataColumn type; a column without an entry
		/// stays string.
		/// </summary>
		System.Collections.Hashtable _column_types = new System.Collections.Hashtable();
		/// <summary>
		/// Name of the DataTable that ReadFile creates, used again on OK to take it from the
		/// DataSet. The constructor replaces it in translation-table mode.
		/// </summary>
		string _table_name = GalriVia._cd0_._f1ab1_;
		/// <summary>
		/// Set only by ButtonOK_Click, to the preview table after it has been removed from its
		/// DataSet; it stays null when the dialog is cancelled.
		/// </summary>
		public DataTable ImportedTable;
		public DataTable _f803_ { get { return ImportedTable; } }
		private string _file_name;
		private bool _is_trans_table = false;
		private bool _is_updating = false;
		private _c2d_ _main_window;
		/// <summary>
		/// Attribute names offered in product mode. The leading empty string is the no-attribute
		/// choice that ReadFile shows when a column has no entry in _column_attributes.
		/// </summary>
		private string [] _product_attributes = new string[]
		{
			"",
			GalriVia._cd0_.QuaterexPartNumberToken,
			GalriVia._cd0_.QuaterexTypeToken,
			GalriVia._cd0_.QuaterexProductNameToken,
			GalriVia._cd0_.QuaterexCustomPartNumberToken,
			GalriVia._cd0_.QuaterexRemarkToken,
			GalriVia._cd0_.QuaterexDescriptionToken,
			GalriVia._cd0_.QuaterexPackagingUnitToken,
			GalriVia._cd0_.QuaterexArticleDesignationToken,
			GalriVia._cd0_.QuaterexOtherToken,
			GalriVia._cd0_.QuaterexUnitToken,
			GalriVia._cd0_.QuaterexIdentCode1Token,
			GalriVia._cd0_.QuaterexIdentCode2Token
		};
		/// <summary>
		/// Either _product_attributes or the list built in the constructor; in both cases index 0
		/// is the empty choice.
		/// </summary>
		private string[] _attribute_names;
		/// <summary>
		/// Maps each display text returned by GalriVia._c81_._f14bb_ back to its attribute name. It
		/// is filled in ImportDataBase_Load.
		/// </summary>
		private System.Collections.Hashtable _attribute_lookup = new System.Collections.Hashtable();

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button ButtonHelp;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.DataGridView dataGridViewPreview;
		private System.Windows.Forms.GroupBox groupBoxDelimiter;
		private System.Windows.Forms.TextBox textBoxOtherDelimiter;
		private System.Windows.Forms.RadioButton radioButtonComma;
		private System.Windows.Forms.RadioButton radioButtonOther;
		private System.Windows.Forms.RadioButton radioButtonSemicolon;
		private System.Windows.Forms.RadioButton radioButtonTab;
		private System.Windows.Forms.GroupBox groupBoxTextQualifier;
		private System.Windows.Forms.RadioButton radioButtonQuoteNone;
		private System.Windows.Forms.RadioButton radioButtonSingleQuote;
		private System.Windows.Forms.RadioButton radioButtonDoubleQuote;
		private System.Windows.Forms.ComboBox comboBoxEncoding;
		private System.Windows.Forms.GroupBox groupBoxEncoding;
		private System.Windows.Forms.GroupBox groupBoxColumns;
		private System.Windows.Forms.DataGridView dataGridViewColumns;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column;
		private System.Windows.Forms.DataGridViewCheckBoxColumn DoImportAttrib;
		private System.Windows.Forms.DataGridViewComboBoxColumn Attribute;
		private System.Windows.Forms.DataGridViewComboBoxColumn Type;
		private System.Windows.Forms.GroupBox groupBoxPreview;
		private System.Windows.Forms.NumericUpDown numericUpDownFirstRow;
		private System.Windows.Forms.Label labelFirstRow;
		private System.Windows.Forms.CheckBox checkBoxHeaders;
		private System.Windows.Forms.Button buttonInvertSelection;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.Label labelError;

		// -------------------------------- public member ----------------------------------
		public ImportDataBase(string file_name, _c2d_ mwnd, bool is_trans_table, GalriVia._c5d_._sc_[] languages)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// In translation mode the attribute list is the empty choice, the text id token and
			// one entry per language ident. The Type column is hidden, so every column stays
			// string.
			if (is_trans_table)
			{
				// Captions are resource keys starting with ~ that GalriVia.Utils.TranslateForm
				// replaces below, so they must be set before that call.
				this.Text = "~LabelTranslationTable";
				_table_name = GalriVia._cd0_._f1aae_;
				dataGridViewColumns.Columns["DoImportAttrib"].HeaderText = "~OptionDoImportLanguage";
				dataGridViewColumns.Columns["Attribute"].HeaderText = "~OptionPredefinedLanguage";
				dataGridViewColumns.Columns["Type"].Visible = false;

				if (languages != null)
				{
					List<string> names = new List<string>(languages.Length + 2);
					names.Add("");
					names.Add(GalriVia._cd0_.TextIdToken);
					foreach (GalriVia._c5d_._sc_ vp in languages)
						names.Add(vp.ident);
					_attribute_names = names.ToArray();
				}
				else
					_attribute_names = new string[] { "", GalriVia._cd0_.TextIdToken };
			}
			else
			{
				this.Text = "~LabelProductDataBase";
				_attribute_names = _product_attributes;
			}

			GalriVia._c81_._fdd0_(this);

			// workaround for new trimming feature. didn't find any other way.
			this.Text = this.Text.Trim(".".ToCharArray());
			
			GalriVia._c81_._fdd0_(dataGridViewColumns.Columns);

			// The quote characters are appended after GalriVia._c81_._fdd0_ has run on the form,
			// so they follow whatever caption that call left.
			radioButtonDoubleQuote.Text += " (\")";
			radioButtonSingleQuote.Text += " (')";

			_file_name = file_name;
			_main_window = mwnd;
			_is_trans_table = is_trans_table;
		}

        /// <summary>
        /// Fills the encoding list, guesses the header, delimiter and qualifier settings, fills the
        /// combo cell templates and then builds the grid once. _is_updating stays true until the
        /// end, so the SelectedItem and Checked changes made here, whose handlers call ReadFile or
        /// ReloadColumns, return at once.
        /// </summary>
        private void ImportDataBase_Load(object sender, EventArgs e)
        {
            this._is_updating = true;
            string matching_encoding = null;
            foreach (System.Text.EncodingInfo encoding_info in System.Text.Encoding.GetEncodings())
            {
                // Item text is the code page, a space, then the encoding name. ReadFile parses the
                // number before the first space, so this format must stay.
                this.comboBoxEncoding.Items.Add(encoding_info.CodePage.ToString() + " " + encoding_info.GetEncoding().EncodingName);
                if (System.Text.Encoding.Default.CodePage == encoding_info.CodePage)
                    matching_encoding = encoding_info.CodePage.ToString() + " " + encoding_info.GetEncoding().EncodingName;
            }

            if (matching_encoding != null)
                comboBoxEncoding.SelectedItem = matching_encoding;
            else
                comboBoxEncoding.SelectedIndex = 0;

            string line1, line2, line3;
            if (File.Exists(_file_name))
            {
                try
                {
                    // The true argument lets the reader switch encoding on a byte order mark, so
                    // CurrentEncoding after the reads reflects a detected mark and overrides the
                    // default chosen above.
                    System.IO.StreamReader stream_reader = new System.IO.StreamReader(_file_name, System.Text.Encoding.Default, true);
                    if (stream_reader != null)
                    {
                        line1 = stream_reader.ReadLine();
                        line2 = stream_reader.ReadLine();
                        line3 = stream_reader.ReadLine();
                        try
                        {
                            if (stream_reader.CurrentEncoding != null)
                            {
                                this.comboBoxEncoding.SelectedItem = stream_reader.CurrentEncoding.CodePage.ToString() + " " + stream_reader.CurrentEncoding.EncodingName;
                            }
                        }
                        catch
                        {
                        }
                        stream_reader.Close();

                        // Headers are assumed when the line lengths give this sign pattern. For
                        // lengths 10, 20, 22 both products are positive, (-10)(-2)=20 and
                        // (-12)(-2)=24, so the box is checked. With fewer than three lines
                        // ReadLine returns null, Length throws, and the outer catch skips the
                        // delimiter and qualifier guesses.
                        if (Math.Sign((line1.Length - line2.Length) * (line2.Length - line3.Length)) == Math.Sign((line1.Length - line3.Length) * (line2.Length - line3.Length)))
                            this.checkBoxHeaders.Checked = true ;

                        // Only the first line is inspected: tab wins over semicolon, and anything
                        // else falls back to comma.
                        if (line1.Contains("\t"))
                            this.radioButtonTab.Checked = true;
                        else if (line1.Contains(";"))
                            this.radioButtonSemicolon.Checked = true ;
                        else
                            this.radioButtonComma.Checked = true ;

                        // A qualifier is assumed only when the second and third lines both start
                        // with it, which leaves a possible header line out of the test.
                        if (line2.StartsWith("\"") && line3.StartsWith("\""))
                            this.radioButtonDoubleQuote.Checked = true;
                        else if (line2.StartsWith("'") && line3.StartsWith("'"))
                            this.radioButtonSingleQuote.Checked = true;
                        else
                            this.radioButtonQuoteNone.Checked = true;
                    }
                }
                catch
                {
                }
            }

            DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)dataGridViewColumns.Columns[0].CellTemplate;
            DataGridViewComboBoxCell cbc = (DataGridViewComboBoxCell)dataGridViewColumns.Columns[2].CellTemplate;

            // The attribute combo lists display texts, and _attribute_lookup maps them back to
            // names. Hashtable.Add throws if two names give the same display text.
            foreach (string attrib in _attribute_names)
            {
                string l = attrib;
                string tmp = GalriVia._c81_._f14bb_(l);
                _attribute_lookup.Add(tmp, attrib);

                cbc.Items.Add(tmp);
            }

            // These texts must match the three comparisons in ReadFile that map the chosen text to
            // string, double or int.
            DataGridViewComboBoxCell cbc2 = (DataGridViewComboBoxCell)dataGridViewColumns.Columns[3].CellTemplate;
            cbc2.Items.AddRange(new string[]
            {
                GalriVia._c81_._f14bb_("~DataTypeString"), 
                GalriVia._c81_._f14bb_("~DataTypeNumber"), 
                GalriVia._c81_._f14bb_("~DataTypeInteger")
            });

            _is_updating = false;

            this.ReloadColumns();
        }

		/// <summary>
		/// Rebuilds the column grid after a change that can alter the column set. Pass one reads
		/// only the header line with an empty _active_columns. Every column is then marked active,
		/// and it gets an attribute when its name equals an attribute display text. Pass two reads
		/// all data with every column active and deactivates columns with no value. Pass three
		/// fills the preview.
		/// </summary>
		private void ReloadColumns()
		{
			if (_is_updating)
				return;

			GalriVia._ce5_ progress_dialog = new GalriVia._ce5_(GalriVia._c81_._f14bb_("~TitleWaitWhileLoading"));

			progress_dialog.SetValue(0);
			progress_dialog.Show(this);

			// Earlier attribute choices are dropped here, while type choices in _column_types are
			// kept.
			_column_attributes = new System.Collections.Hashtable();
			_active_columns = new Hashtable(dataGridViewColumns.Rows.Count);

			try
			{
				// With _active_columns empty, every column comes back unchecked; this pass is
				// needed only for the grid rows and their names.
				ReadFile(false, true);

				progress_dialog.SetValue(15);

				foreach (DataGridViewRow column in dataGridViewColumns.Rows)
				{
					DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];

                    // ReadFile numbers duplicate names, so each grid name is unique and the Add
                    // calls here do not meet a repeated key.
                    if (_attribute_lookup.ContainsKey((string)tbc.Value) && !_column_attributes.ContainsKey((string)tbc.Value))
                        _column_attributes.Add((string)tbc.Value, this._attribute_lookup[(string)tbc.Value]);

					((Hashtable)_active_columns).Add((string)tbc.Value, true);
				}

			}
			catch
			{
			}

			progress_dialog.SetValue(20);

			try
			{
				DataSet ds_preview = ReadFile(false, false);
				// Held true until the final pass so no handler reruns ReadFile meanwhile; it is
				// reset to false before the final call, which needs that to run.
				_is_updating = true;

				progress_dialog.SetValue(40);

				if (ds_preview != null)
				{
					DataTable dt_preview = ds_preview.Tables[_table_name];

					// Every column was active in pass two, so the grid row index equals the
					// DataTable column index used with ItemArray.
					foreach (DataGridViewRow column in dataGridViewColumns.Rows)
					{
						DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];
						int column_index = column.Index;

						bool has_empty = false;

						// has_empty is set as soon as one row holds a non-empty value. A column
						// without any such value is removed from _active_columns and shows
						// unchecked after the final pass.
						foreach (DataRow row in dt_preview.Rows)
							if (row.ItemArray[column_index].ToString().Length > 0)
							{
								has_empty = true;
								break;
							}

						if (!has_empty)
							_active_columns.Remove((string)tbc.Value);
					}
				}
			}
			catch
			{
			}

			_is_updating = false;

			progress_dialog.SetValue(60);
			ReadFile(true, false);

			progress_dialog.SetValue(100);
			progress_dialog.Close();
		}

		/// <summary>
		/// Parses the whole file with the current settings into a new DataSet holding one table
		/// named _table_name. The first line rebuilds the column grid rows from the three
		/// hashtables; with only_headers the method stops there and returns null. Lines from the
		/// first-row spinner onward become rows holding only the active columns, converted to the
		/// chosen types. It returns null when re-entered, when the file is missing, or on any
		/// exception.
		/// </summary>
		private DataSet ReadFile(bool fill_data_grid_view, bool only_headers)
		{
			if (_is_updating)
				return null;

			// Set before the grids are touched, so ReloadColumns and the cell click handler, which
			// both check it, return at once.
			_is_updating = true;
			labelError.Visible = false;

			try
			{
				if (System.IO.File.Exists(this._file_name))
				{
					// Scroll positions and row selection are saved because the rows are cleared
					// and rebuilt below. They are restored only when still in range.
					int r_vis = this.dataGridViewColumns.FirstDisplayedScrollingColumnIndex, r_index = this.dataGridViewColumns.FirstDisplayedScrollingRowIndex;
					int p_vis = this.dataGridViewPreview.FirstDisplayedScrollingColumnIndex, p_index = this.dataGridViewPreview.FirstDisplayedScrollingRowIndex;

					List<int> sel_rows = new List<int>(dataGridViewColumns.SelectedRows.Count);
					foreach (DataGridViewRow row in dataGridViewColumns.SelectedRows)
						sel_rows.Add(row.Index);

					bool[] inactive_columns = null;
					string file_name = this._file_name;
					string encoding = this.comboBoxEncoding.Text;
					char delim = '\t';
					if (this.radioButtonSemicolon.Checked)
						delim = ';';
					else if (this.radioButtonComma.Checked)
						delim = ',';
					// Other applies only when a character is typed; with the box empty, the tab
					// default stays.
					if (this.radioButtonOther.Checked && this.textBoxOtherDelimiter.Text.Length > 0)
						delim = this.textBoxOtherDelimiter.Text[0];
					// '\0' means no qualifier. Qualifiers are only trimmed from both ends of each
					// field, so a delimiter inside quotes still splits the field.
					char quote_id = '\0';
					if (this.radioButtonDoubleQuote.Checked)
						quote_id = '\"';
					else if (this.radioButtonSingleQuote.Checked)
						quote_id = '\'';
					// The combo text starts with the code page, so "850 ..." gives 850 for
					// Encoding.GetEncoding.
					int codepage = Int32.Parse(encoding.Split(' ')[0]);
					string[] lines;
					System.Text.Encoding enc = System.Text.Encoding.GetEncoding(codepage);

					lines = System.IO.File.ReadAllLines(file_name, enc);
					// Limits the first-row spinner to the line count; a larger Value is clamped
					// down to it.
					this.numericUpDownFirstRow.Maximum = (decimal)lines.Length;

					DataSet ds = new DataSet();
					DataTable dt = new DataTable(_table_name);

					int line_number = 0;
					string[] columns;
					int start_row = (int)this.numericUpDownFirstRow.Value;
					bool headers_in_first_row = this.checkBoxHeaders.Checked;
					foreach (string line in lines)
					{
						line_number++;

						columns = line.Split(delim);

						if (quote_id != '\0')
						{
							for (int i = 0; i < columns.Length; i++)
								columns[i] = columns[i].Trim(quote_id);
						}

						// Only the first line defines the columns, header or not. A later line
						// with a different field count raises the warning below.
						if (line_number == 1)
						{
							dt.Columns.Clear();
							this.dataGridViewColumns.Rows.Clear();
							inactive_columns = new bool[columns.Length];

							System.Collections.Hashtable names = new Hashtable(columns.Length);
							int default_counter = 1;

							for (int i = 0; i < columns.Length; i++)
							{
								string col_name = columns[i];

								// Names come from the header when it is enabled and the field is
								// non-empty, otherwise C_n. Duplicates get a counter: "Name;Name"
								// gives Name and Name_2, and without headers three fields give
								// C_1, C_2 and C_3, because each clash moves the shared counter
								// on.
								if (col_name.Length < 1 || headers_in_first_row == false)
									col_name = "C_" + default_counter.ToString();

								while (names.ContainsKey(col_name))
								{
									default_counter++;
									col_name = (headers_in_first_row ? columns[i] : "C") + "_" + default_counter.ToString();
								}
								names.Add(col_name, true);

								// A column is active only if its name is in _active_columns, which
								// keeps selections across rebuilds as long as the names stay the
								// same.
								if (!_active_columns.ContainsKey(col_name))
									inactive_columns[i] = true;

								string attribute_text = _attribute_names[0];
								// attribute is null when there is no entry; the row then shows the
								// empty choice and the data column keeps the file column name.
								string attribute = (string)_column_attributes[col_name];
								if (_column_attributes.Contains(col_name))
									attribute_text = GalriVia._c81_._f14bb_(attribute);

								string type_text = GalriVia._c81_._f14bb_("~DataTypeString");
								if (_column_types.Contains(col_name))
									type_text = (string)_column_types[col_name];

								this.dataGridViewColumns.Rows.Add(new object[] { col_name, !inactive_columns[i], attribute_text, type_text });
								DataGridViewRow new_row = this.dataGridViewColumns.Rows[this.dataGridViewColumns.Rows.Count - 1];
								if (sel_rows.Contains(new_row.Index))
									new_row.Selected = true;
								else
									new_row.Selected = false;

								if (r_vis >= 0 && r_vis < dataGridViewColumns.Columns.Count)
									this.dataGridViewColumns.FirstDisplayedScrollingColumnIndex = r_vis;
								if (r_index >= 0 && r_index < dataGridViewColumns.Rows.Count)
									this.dataGridViewColumns.FirstDisplayedScrollingRowIndex = r_index;

								if (!inactive_columns[i])
								{
									int ddd = 1;
									bool has_attribute = !String.IsNullOrEmpty(attribute);
									// The DataTable column takes the attribute name if one is set,
									// else the file column name. On a clash it gets a suffix, so a
									// second column mapped to the same attribute becomes its
									// display text plus "_2".
									string col_name_finished = has_attribute ? attribute : col_name;

									while (dt.Columns.Contains(col_name_finished))
										col_name_finished = (has_attribute ? attribute_text : col_name) + "_" + (++ddd).ToString();

									DataColumn data_column = dt.Columns.Add(col_name_finished);

									// The type is set while the table is still empty; a column
									// with no chosen type keeps the DataColumn default of string.
									if (_column_types.Contains(col_name))
									{
										string data_type = (string)_column_types[col_name];
										if (data_type == GalriVia._c81_._f14bb_("~DataTypeString"))
											data_column.DataType = typeof(string);
										else if (data_type == GalriVia._c81_._f14bb_("~DataTypeNumber"))
											data_column.DataType = typeof(double);
										else if (data_type == GalriVia._c81_._f14bb_("~DataTypeInteger"))
											data_column.DataType = typeof(int);
									}
								}
							}

							if (only_headers)
							{
								_is_updating = false;
								return null;
							}
						}

						// start_row is 1-based, so with headers and a start row of 2, the header
						// line defines the columns but is not imported.
						if (line_number >= start_row)
						{
							List<object> parameters = new List<object>(columns.Length);

							// Shown at most once per call, because labelError is hidden at the
							// start and only written while hidden. The line number replaces the
							// #Line# placeholder.
							if (inactive_columns.Length != columns.Length && !this.labelError.Visible)
							{
								string error_message = GalriVia._c81_._f14bb_("~MessageWarningTableErrorInLine").Replace("#Line#", line_number.ToString());
								this.labelError.Text = error_message;
								this.labelError.Visible = true;
							}

							// Fields beyond the first line's count are dropped. parameters.Count
							// gives the next DataTable column index, because only active fields
							// add both a column and a value.
							for (int i = 0; i < Math.Min(inactive_columns.Length, columns.Length); i++)
								if (inactive_columns == null || inactive_columns[i] == false)
								{
                                    // A value that fails to parse keeps the column's DefaultValue,
                                    // which is DBNull unless set.
                                    object odef = dt.Columns[parameters.Count].DefaultValue;

                                    Type default_type = dt.Columns[parameters.Count].DataType;

                                    if (default_type == typeof(string))
                                        odef = (string)columns[i];
                                    else if (default_type == typeof(double))
                                    {
                                        double double_parameters_i;
                                        if (double.TryParse(columns[i], out double_parameters_i))
                                            odef = double_parameters_i;
                                    }
                                    else if (default_type == typeof(int))
                                    {
                                        int int_parameters_i;
                                        if (int.TryParse(columns[i], out int_parameters_i))
                                            odef = int_parameters_i;
                                    }
                                    else
                                        GalriVia._cd5_.Error("unknown data type");

									parameters.Add(odef);
								}

							dt.Rows.Add(parameters.ToArray());
						}
					}

					ds.Tables.Add(dt);

					// Binding happens only when asked; the other passes just return the DataSet.
					if (fill_data_grid_view)
					{
						this.dataGridViewPreview.Columns.Clear(); //actually only neccessary for chaning data source
						this.dataGridViewPreview.DataSource = ds;
						this.dataGridViewPreview.DataMember = _table_name;
						GalriVia._c81_._fdd0_(dataGridViewPreview.Columns);
					}

					if (p_vis >= 0 && p_vis < dataGridViewPreview.Columns.Count)
						this.dataGridViewPreview.FirstDisplayedScrollingColumnIndex = p_vis;
					if (p_index >= 0 && p_index < dataGridViewPreview.Rows.Count)
						this.dataGridViewPreview.FirstDisplayedScrollingRowIndex = p_index;

					_is_updating = false;
					return ds;
				}
			}
			catch
			{
				dataGridViewPreview.Columns.Clear();
			}

			_is_updating = false;

			return null;
		}

		/// <summary>
		/// An encoding change keeps the column set, so only ReadFile reruns.
		/// </summary>
		private void comboBoxEncoding_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReadFile(true, false);
		}

		/// <summary>
		/// Fires for the button losing the check and for the one gaining it; acting only on the
		/// checked one rebuilds once.
		/// </summary>
		private void radioButtonDelimiter_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
				ReloadColumns();
		}

		private void textBoxOtherDelimiter_TextChanged(object sender, EventArgs e)
		{
			ReloadColumns();
		}

		private void radioButtonQuote_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
				ReloadColumns();
		}

		/// <summary>
		/// The checkbox value is flipped by hand here. _active_columns is then rebuilt from every
		/// checked row and the preview is recomputed.
		/// </summary>
		private void dataGridViewColumns_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (_is_updating)
				return;

			if (e.ColumnIndex == 1 && e.RowIndex >= 0)
			{
				DataGridViewCheckBoxCell dcb = (DataGridViewCheckBoxCell)dataGridViewColumns.Rows[e.RowIndex].Cells[1];
				dcb.Value = !(bool)dcb.Value;

				_active_columns = new Hashtable(dataGridViewColumns.Rows.Count);
				foreach (DataGridViewRow column in dataGridViewColumns.Rows)
				{
					DataGridViewCheckBoxCell cbc = (DataGridViewCheckBoxCell)column.Cells[1];
					if ((bool)cbc.Value)
					{
						DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];
						_active_columns.Add((string)tbc.Value, true);
					}
				}

                ReadFile(true, false);
			}
		}

		/// <summary>
		/// Moves the first data row between 1 and 2 so the header line is skipped or included;
		/// other start rows are left as set. Setting 2 above Maximum, as with a one-line file,
		/// throws and is swallowed. The columns are then rebuilt because their names change.
		/// </summary>
		private void checkBoxHeaders_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!checkBoxHeaders.Checked)
				{
					if (numericUpDownFirstRow.Value == 2)
						numericUpDownFirstRow.Value = 1;
				}
				else
				{
					if (numericUpDownFirstRow.Value == 1)
						numericUpDownFirstRow.Value = 2;
				}
			}
			catch
			{
			}

			ReloadColumns();
		}

		private void numericUpDownFirstRow_ValueChanged(object sender, EventArgs e)
		{
			ReadFile(true, false);
		}

		/// <summary>
		/// Every grid row name goes into _active_columns before the rebuild, so all columns come
		/// back checked.
		/// </summary>
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				_active_columns = new Hashtable(dataGridViewColumns.Rows.Count);
				foreach(DataGridViewRow column in dataGridViewColumns.Rows)
				{
					DataGridViewCheckBoxCell cbc = (DataGridViewCheckBoxCell)column.Cells[1];
					DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];

					_active_columns.Add((string)tbc.Value, true);
				}
			}
			catch
			{
			}
				ReadFile(true, false);
		}

		/// <summary>
		/// Only rows that are unchecked now become active, which flips every checkbox.
		/// </summary>
		private void buttonInvertSelection_Click(object sender, EventArgs e)
		{
			try
			{
				_active_columns = new Hashtable(dataGridViewColumns.Rows.Count);
				foreach(DataGridViewRow column in dataGridViewColumns.Rows)
				{
					DataGridViewCheckBoxCell cbc = (DataGridViewCheckBoxCell)column.Cells[1];
					if (!(bool)cbc.Value)
					{
						DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];
						_active_columns.Add((string)tbc.Value, true);
					}
				}
			}
			catch
			{
			}

			ReadFile(true, false);
		}

        /// <summary>
        /// The table is removed from the DataSet so it outlives Dispose and can be added to another
        /// DataSet. The preview is unbound before the DataSet is disposed.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
		{
			DataSet ds_preview = (DataSet)this.dataGridViewPreview.DataSource;
            ImportedTable = ds_preview.Tables[_table_name];
            ds_preview.Tables.Remove(ImportedTable);
			this.dataGridViewPreview.DataSource = null;
            ds_preview.Dispose();
		}
		
		/// <summary>
		/// The editing combo box is reused between cells, so the handler is removed before it is
		/// added, which keeps a single subscription. Tag records which cell the box is editing.
		/// </summary>
		private void dataGridViewColumns_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				if (e.Control is ComboBox)
				{
					ComboBox cb = (ComboBox)e.Control as ComboBox;
					if (cb != null)
					{
						cb.SelectedIndexChanged -= new EventHandler(comboBoxCell_SelectedIndexChanged);
						cb.SelectedIndexChanged += new EventHandler(comboBoxCell_SelectedIndexChanged);
						cb.Tag = ((DataGridView)sender).CurrentCell;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Ignored while the list is open, so only the final choice counts. The map for the
		/// attribute column (index 2) or the type column (index 3) is rebuilt from every row, with
		/// the new selection used for the edited cell. On any difference the timer reruns ReadFile.
		/// </summary>
		private void comboBoxCell_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBox cb = (ComboBox)sender;
				string new_entry = (string)((ComboBox)sender).SelectedItem;

				if (cb.DroppedDown == false && cb.Tag is DataGridViewComboBoxCell)
				{
					bool changed = false;
					DataGridViewComboBoxCell cb_cell = (DataGridViewComboBoxCell)cb.Tag;

                    // if attribute cell is changed
					if (cb_cell.ColumnIndex == 2)
					{
						Hashtable ht = new Hashtable(_column_attributes);
						_column_attributes = new Hashtable(dataGridViewColumns.Rows.Count);
						foreach (DataGridViewRow column in dataGridViewColumns.Rows)
						{
							DataGridViewComboBoxCell cbc = (DataGridViewComboBoxCell)column.Cells[2];
							string value = cbc == cb_cell && new_entry != null ? new_entry : (string)cbc.Value;
							if (!String.IsNullOrEmpty(value))
							{
                                DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)column.Cells[0];
                                // Maps the display text back to the attribute name. The object
                                // comparison matches when both sides come from the same
                                // _attribute_names entry.
                                for (int rt_i = 0; rt_i < this._attribute_names.Length; rt_i++)
                                    if (GalriVia._c81_._f14bb_(this._attribute_names[rt_i]) == value)
                                    {
                                        string key = (string)tbc.Value;
                                        _column_attributes.Add(key, this._attribute_names[rt_i]);

                                        if (_column_attributes[key] == ht[key])
                                            break;

                                        changed = true;
                                        break;
                                    }
							}
						}

						// A cleared attribute shows up only as a smaller count.
						if (_column_attributes.Count != ht.Count)
							changed = true;
					}
					else if (cb_cell.ColumnIndex == 3)
					{
						Hashtable table2 = new Hashtable(_column_types);
						_column_types = new Hashtable(dataGridViewColumns.Rows.Count);
						foreach (DataGridViewRow row2 in dataGridViewColumns.Rows)
						{
							DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row2.Cells[3];
							DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)row2.Cells[0];
							string key = (string)cell2.Value;
							if ((cell == cb_cell) && (new_entry != null))
							{
								_column_types.Add(key, new_entry);
							}
							else
							{
								_column_types.Add(key, cell.Value);
							}
							// Each value is compared with the old map's entry for the same column
							// name.
							if (_column_types[key] != table2[key])
							{
								changed = true;
							}
						}
					}
					else
					{
                        GalriVia._cd5_.Error("cb_cell.ColumnIndex");
					}
					if (changed)
					{
                        // Deferred: ReadFile runs on the next timer tick, 500 ms later.
                        timerUpdate.Start();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stops the timer first so one change causes only one rebuild.
		/// </summary>
		private void timerUpdate_Tick(object sender, EventArgs e)
		{
            timerUpdate.Stop();
			ReadFile(true, false);
		}

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            if (this._is_trans_table)
                GalriVia._c81_._f14b6_(this, "dlg-import-translation-table");
            else
                GalriVia._c81_._f14b6_(this, "dlg-import-product-db");
        }

        /// <summary>
        /// components holds timerUpdate, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns are added in the order Column, DoImportAttrib, Attribute, Type, which gives
        /// the indices 0 to 3 used by the handlers. EditOnEnter opens the combo editor on the first
        /// click, and labelError starts hidden until ReadFile shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.dataGridViewPreview = new System.Windows.Forms.DataGridView();
            this.groupBoxDelimiter = new System.Windows.Forms.GroupBox();
            this.textBoxOtherDelimiter = new System.Windows.Forms.TextBox();
            this.radioButtonComma = new System.Windows.Forms.RadioButton();
            this.radioButtonOther = new System.Windows.Forms.RadioButton();
            this.radioButtonSemicolon = new System.Windows.Forms.RadioButton();
            this.radioButtonTab = new System.Windows.Forms.RadioButton();
            this.groupBoxTextQualifier = new System.Windows.Forms.GroupBox();
            this.radioButtonQuoteNone = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleQuote = new System.Windows.Forms.RadioButton();
            this.radioButtonDoubleQuote = new System.Windows.Forms.RadioButton();
            this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
            this.groupBoxEncoding = new System.Windows.Forms.GroupBox();
            this.groupBoxColumns = new System.Windows.Forms.GroupBox();
            this.buttonInvertSelection = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.dataGridViewColumns = new System.Windows.Forms.DataGridView();
            this.Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoImportAttrib = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Attribute = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.numericUpDownFirstRow = new System.Windows.Forms.NumericUpDown();
            this.labelFirstRow = new System.Windows.Forms.Label();
            this.checkBoxHeaders = new System.Windows.Forms.CheckBox();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.labelError = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).BeginInit();
            this.groupBoxDelimiter.SuspendLayout();
            this.groupBoxTextQualifier.SuspendLayout();
            this.groupBoxEncoding.SuspendLayout();
            this.groupBoxColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).BeginInit();
            this.groupBoxPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstRow)).BeginInit();
            this.SuspendLayout();
            this.ButtonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ButtonHelp.Location = new System.Drawing.Point(655, 512);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 10;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            this.ButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(574, 512);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(493, 512);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.dataGridViewPreview.AllowUserToAddRows = false;
            this.dataGridViewPreview.AllowUserToDeleteRows = false;
            this.dataGridViewPreview.AllowUserToOrderColumns = true;
            this.dataGridViewPreview.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPreview.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewPreview.Name = "dataGridViewPreview";
            this.dataGridViewPreview.ReadOnly = true;
            this.dataGridViewPreview.Size = new System.Drawing.Size(714, 138);
            this.dataGridViewPreview.TabIndex = 0;
            this.groupBoxDelimiter.Controls.Add(this.textBoxOtherDelimiter);
            this.groupBoxDelimiter.Controls.Add(this.radioButtonComma);
            this.groupBoxDelimiter.Controls.Add(this.radioButtonOther);
            this.groupBoxDelimiter.Controls.Add(this.radioButtonSemicolon);
            this.groupBoxDelimiter.Controls.Add(this.radioButtonTab);
            this.groupBoxDelimiter.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDelimiter.Name = "groupBoxDelimiter";
            this.groupBoxDelimiter.Size = new System.Drawing.Size(234, 145);
            this.groupBoxDelimiter.TabIndex = 0;
            this.groupBoxDelimiter.TabStop = false;
            this.groupBoxDelimiter.Text = "~LabelColumnDelimiter";
            this.textBoxOtherDelimiter.Location = new System.Drawing.Point(42, 111);
            this.textBoxOtherDelimiter.MaxLength = 1;
            this.textBoxOtherDelimiter.Name = "textBoxOtherDelimiter";
            this.textBoxOtherDelimiter.Size = new System.Drawing.Size(31, 20);
            this.textBoxOtherDelimiter.TabIndex = 4;
            this.textBoxOtherDelimiter.TextChanged += new System.EventHandler(this.textBoxOtherDelimiter_TextChanged);
            this.radioButtonComma.AutoSize = true;
            this.radioButtonComma.Location = new System.Drawing.Point(23, 42);
            this.radioButtonComma.Name = "radioButtonComma";
            this.radioButtonComma.Size = new System.Drawing.Size(138, 17);
            this.radioButtonComma.TabIndex = 1;
            this.radioButtonComma.TabStop = true;
            this.radioButtonComma.Text = "~OptionDelimiterComma";
            this.radioButtonComma.UseVisualStyleBackColor = true;
            this.radioButtonComma.CheckedChanged += new System.EventHandler(this.radioButtonDelimiter_CheckedChanged);
            this.radioButtonOther.AutoSize = true;
            this.radioButtonOther.Location = new System.Drawing.Point(23, 88);
            this.radioButtonOther.Name = "radioButtonOther";
            this.radioButtonOther.Size = new System.Drawing.Size(129, 17);
            this.radioButtonOther.TabIndex = 3;
            this.radioButtonOther.TabStop = true;
            this.radioButtonOther.Text = "~OptionDelimiterOther";
            this.radioButtonOther.UseVisualStyleBackColor = true;
            this.radioButtonOther.CheckedChanged += new System.EventHandler(this.radioButtonDelimiter_CheckedChanged);
            this.radioButtonSemicolon.AutoSize = true;
            this.radioButtonSemicolon.Location = new System.Drawing.Point(23, 65);
            this.radioButtonSemicolon.Name = "radioButtonSemicolon";
            this.radioButtonSemicolon.Size = new System.Drawing.Size(152, 17);
            this.radioButtonSemicolon.TabIndex = 2;
            this.radioButtonSemicolon.TabStop = true;
            this.radioButtonSemicolon.Text = "~OptionDelimiterSemicolon";
            this.radioButtonSemicolon.UseVisualStyleBackColor = true;
            this.radioButtonSemicolon.CheckedChanged += new System.EventHandler(this.radioButtonDelimiter_CheckedChanged);
            this.radioButtonTab.AutoSize = true;
            this.radioButtonTab.Location = new System.Drawing.Point(23, 19);
            this.radioButtonTab.Name = "radioButtonTab";
            this.radioButtonTab.Size = new System.Drawing.Size(108, 17);
            this.radioButtonTab.TabIndex = 0;
            this.radioButtonTab.TabStop = true;
            this.radioButtonTab.Text = "~OptionTabulator";
            this.radioButtonTab.UseVisualStyleBackColor = true;
            this.radioButtonTab.CheckedChanged += new System.EventHandler(this.radioButtonDelimiter_CheckedChanged);
            this.groupBoxTextQualifier.Controls.Add(this.radioButtonQuoteNone);
            this.groupBoxTextQualifier.Controls.Add(this.radioButtonSingleQuote);
            this.groupBoxTextQualifier.Controls.Add(this.radioButtonDoubleQuote);
            this.groupBoxTextQualifier.Location = new System.Drawing.Point(12, 163);
            this.groupBoxTextQualifier.Name = "groupBoxTextQualifier";
            this.groupBoxTextQualifier.Size = new System.Drawing.Size(234, 92);
            this.groupBoxTextQualifier.TabIndex = 1;
            this.groupBoxTextQualifier.TabStop = false;
            this.groupBoxTextQualifier.Text = "~LabelTextIdentificator";
            this.radioButtonQuoteNone.AutoSize = true;
            this.radioButtonQuoteNone.Location = new System.Drawing.Point(23, 65);
            this.radioButtonQuoteNone.Name = "radioButtonQuoteNone";
            this.radioButtonQuoteNone.Size = new System.Drawing.Size(165, 17);
            this.radioButtonQuoteNone.TabIndex = 2;
            this.radioButtonQuoteNone.TabStop = true;
            this.radioButtonQuoteNone.Text = "~OptionTextIdentificatorNone";
            this.radioButtonQuoteNone.UseVisualStyleBackColor = true;
            this.radioButtonQuoteNone.CheckedChanged += new System.EventHandler(this.radioButtonQuote_CheckedChanged);
            this.radioButtonSingleQuote.AutoSize = true;
            this.radioButtonSingleQuote.Location = new System.Drawing.Point(23, 42);
            this.radioButtonSingleQuote.Name = "radioButtonSingleQuote";
            this.radioButtonSingleQuote.Size = new System.Drawing.Size(121, 17);
            this.radioButtonSingleQuote.TabIndex = 1;
            this.radioButtonSingleQuote.TabStop = true;
            this.radioButtonSingleQuote.Text = "~OptionSingleQuote";
            this.radioButtonSingleQuote.UseVisualStyleBackColor = true;
            this.radioButtonSingleQuote.CheckedChanged += new System.EventHandler(this.radioButtonQuote_CheckedChanged);
            this.radioButtonDoubleQuote.AutoSize = true;
            this.radioButtonDoubleQuote.Location = new System.Drawing.Point(23, 19);
            this.radioButtonDoubleQuote.Name = "radioButtonDoubleQuote";
            this.radioButtonDoubleQuote.Size = new System.Drawing.Size(126, 17);
            this.radioButtonDoubleQuote.TabIndex = 0;
            this.radioButtonDoubleQuote.TabStop = true;
            this.radioButtonDoubleQuote.Text = "~OptionDoubleQuote";
            this.radioButtonDoubleQuote.UseVisualStyleBackColor = true;
            this.radioButtonDoubleQuote.CheckedChanged += new System.EventHandler(this.radioButtonQuote_CheckedChanged);
            this.comboBoxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoding.FormattingEnabled = true;
            this.comboBoxEncoding.Location = new System.Drawing.Point(6, 19);
            this.comboBoxEncoding.Name = "comboBoxEncoding";
            this.comboBoxEncoding.Size = new System.Drawing.Size(222, 21);
            this.comboBoxEncoding.TabIndex = 0;
            this.comboBoxEncoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxEncoding_SelectedIndexChanged);
            this.groupBoxEncoding.Controls.Add(this.comboBoxEncoding);
            this.groupBoxEncoding.Location = new System.Drawing.Point(12, 261);
            this.groupBoxEncoding.Name = "groupBoxEncoding";
            this.groupBoxEncoding.Size = new System.Drawing.Size(234, 52);
            this.groupBoxEncoding.TabIndex = 2;
            this.groupBoxEncoding.TabStop = false;
            this.groupBoxEncoding.Text = "~LabelCharacterCode";
            this.groupBoxColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxColumns.Controls.Add(this.buttonInvertSelection);
            this.groupBoxColumns.Controls.Add(this.buttonSelectAll);
            this.groupBoxColumns.Controls.Add(this.dataGridViewColumns);
            this.groupBoxColumns.Location = new System.Drawing.Point(252, 12);
            this.groupBoxColumns.Name = "groupBoxColumns";
            this.groupBoxColumns.Size = new System.Drawing.Size(480, 301);
            this.groupBoxColumns.TabIndex = 3;
            this.groupBoxColumns.TabStop = false;
            this.groupBoxColumns.Text = "~LabelColumnAssignment";
            this.buttonInvertSelection.Location = new System.Drawing.Point(155, 272);
            this.buttonInvertSelection.Name = "buttonInvertSelection";
            this.buttonInvertSelection.Size = new System.Drawing.Size(143, 23);
            this.buttonInvertSelection.TabIndex = 2;
            this.buttonInvertSelection.Text = "~ButtonInvertSelection";
            this.buttonInvertSelection.UseVisualStyleBackColor = true;
            this.buttonInvertSelection.Click += new System.EventHandler(this.buttonInvertSelection_Click);
            this.buttonSelectAll.Location = new System.Drawing.Point(6, 272);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(143, 23);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "~ButtonSelectAll";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            this.dataGridViewColumns.AllowUserToAddRows = false;
            this.dataGridViewColumns.AllowUserToDeleteRows = false;
            this.dataGridViewColumns.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column,
            this.DoImportAttrib,
            this.Attribute,
            this.Type});
            this.dataGridViewColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewColumns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewColumns.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewColumns.Name = "dataGridViewColumns";
            this.dataGridViewColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewColumns.ShowEditingIcon = false;
            this.dataGridViewColumns.Size = new System.Drawing.Size(474, 250);
            this.dataGridViewColumns.TabIndex = 0;
            this.dataGridViewColumns.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewColumns_EditingControlShowing);
            this.dataGridViewColumns.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewColumns_CellContentClick);
            this.Column.HeaderText = "~LabelColumn";
            this.Column.Name = "Column";
            this.Column.ReadOnly = true;
            this.DoImportAttrib.HeaderText = "~OptionDoImportAttribute";
            this.DoImportAttrib.Name = "DoImportAttrib";
            this.Attribute.HeaderText = "~OptionPredefinedAttribute";
            this.Attribute.Name = "Attribute";
            this.Attribute.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Attribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Type.HeaderText = "~LabelDataType";
            this.Type.Name = "Type";
            this.groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPreview.Controls.Add(this.dataGridViewPreview);
            this.groupBoxPreview.Location = new System.Drawing.Point(12, 345);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(720, 157);
            this.groupBoxPreview.TabIndex = 7;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "~LabelPreview";
            this.numericUpDownFirstRow.Location = new System.Drawing.Point(407, 318);
            int[] numericud5 = new int[4];
            numericud5[0] = 1;
            this.numericUpDownFirstRow.Minimum = new decimal(numericud5);
            this.numericUpDownFirstRow.Name = "numericUpDownFirstRow";
            this.numericUpDownFirstRow.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownFirstRow.TabIndex = 6;
            this.numericUpDownFirstRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            int[] numericud6 = new int[4];
            numericud6[0] = 1;
            this.numericUpDownFirstRow.Value = new decimal(numericud6);
            this.numericUpDownFirstRow.ValueChanged += new System.EventHandler(this.numericUpDownFirstRow_ValueChanged);
            this.labelFirstRow.AutoSize = true;
            this.labelFirstRow.Location = new System.Drawing.Point(252, 320);
            this.labelFirstRow.Name = "labelFirstRow";
            this.labelFirstRow.Size = new System.Drawing.Size(108, 13);
            this.labelFirstRow.TabIndex = 5;
            this.labelFirstRow.Text = "~LabelFirstTableRow";
            this.checkBoxHeaders.AutoSize = true;
            this.checkBoxHeaders.Location = new System.Drawing.Point(18, 319);
            this.checkBoxHeaders.Name = "checkBoxHeaders";
            this.checkBoxHeaders.Size = new System.Drawing.Size(183, 17);
            this.checkBoxHeaders.TabIndex = 4;
            this.checkBoxHeaders.Text = "~OptionFirstRowIsColumnHeader";
            this.checkBoxHeaders.UseVisualStyleBackColor = true;
            this.checkBoxHeaders.CheckedChanged += new System.EventHandler(this.checkBoxHeaders_CheckedChanged);
            this.timerUpdate.Interval = 500;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            this.labelError.AutoSize = true;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(15, 515);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(49, 17);
            this.labelError.TabIndex = 11;
            this.labelError.Text = "Error!";
            this.labelError.Visible = false;
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(742, 547);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.checkBoxHeaders);
            this.Controls.Add(this.labelFirstRow);
            this.Controls.Add(this.numericUpDownFirstRow);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.groupBoxColumns);
            this.Controls.Add(this.groupBoxEncoding);
            this.Controls.Add(this.groupBoxTextQualifier);
            this.Controls.Add(this.groupBoxDelimiter);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "ImportDataBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportDataBase";
            this.Load += new System.EventHandler(this.ImportDataBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPreview)).EndInit();
            this.groupBoxDelimiter.ResumeLayout(false);
            this.groupBoxDelimiter.PerformLayout();
            this.groupBoxTextQualifier.ResumeLayout(false);
            this.groupBoxTextQualifier.PerformLayout();
            this.groupBoxEncoding.ResumeLayout(false);
            this.groupBoxColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).EndInit();
            this.groupBoxPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
