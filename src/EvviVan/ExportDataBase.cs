/*
 * Shows a dialog that turns a DataTable into delimited text. The user picks the delimiter, the
 * text qualifier, the character encoding, whether a header line is written, and which columns go
 * out in which order. The column grid holds one row per table column, with the raw column name in
 * the row Tag and an export checkbox in cell 1. GetExportText reads that grid and the option
 * controls on every call, so the grid's row order is the export order. Option handlers refresh a
 * 20-row preview, and isUpdating keeps them quiet during Load and bulk checkbox changes;
 * SelectedEncoding is written back only when OK is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.Management;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Text;
using System.Collections;

using GalriVia;

namespace EvviVan
{
    public class ExportDataBase : Form
    {
#region private_definition

        /// <summary>
        /// Set while code changes controls in bulk, so change handlers return early and one preview
        /// refresh follows the batch.
        /// </summary>
        private bool isUpdating = false;
        private DataTable table;
        /// <summary>
        /// Read by Load to preselect the matching code page in the combo box and overwritten by
        /// ButtonOK_Click, so callers set it before showing the dialog and read it afterwards.
        /// </summary>
        public Encoding SelectedEncoding = Encoding.Default;
        /// <summary>
        /// currentIndex and currentRow are used only inside ScrollColumnOrder_Scroll, as the target
        /// and source positions of the moved grid row.
        /// </summary>
        private int currentIndex = -1;

        /// <summary>
        /// Orders strings, optionally after passing both through _cd4_._f1b3e_; descending order
        /// comes from swapping the arguments, not from negating the result.
        /// </summary>
        public class ColumnNameComparer : IComparer<String>
        {
            bool bDescending = false;
            bool bNumericSubStrings = false;

            public ColumnNameComparer(bool descending, bool numericSubStrings)
            {
                bDescending = descending;
                bNumericSubStrings = numericSubStrings;
            }

            public int Compare(String a, String b)
            {
                if (bNumericSubStrings)
                {
                    a = _cd4_._f1b3e_(a);
                    b = _cd4_._f1b3e_(b);
                }

                if (bDescending)
                    return String.Compare(b, a);
                else
                    return String.Compare(a, b);
            }
        }

        /// <summary>
        /// Orders grid rows ascending by the int in their Tag; each row's Tag must hold a boxed int
        /// or the cast throws.
        /// </summary>
        public class RowTagComparer : IComparer<DataGridViewRow>
        {
            public int Compare(DataGridViewRow x, DataGridViewRow y)
            {
                int pos1 = (int)x.Tag;
                int pos2 = (int)y.Tag;

                return pos1 - pos2;
            }
        }

#endregion private_definition

#region public_definition
        private _c2d_ dataSource;

        /// <summary>
        /// Rewritten by every GetExportText call, preview refreshes included, with the raw names of
        /// the checked columns in grid order.
        /// </summary>
        public string[] ColumnNames;
        
#endregion public_definition

        private bool isTranslationTable = false;
        private int currentRow = -1;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before _c81_._fdd0_ receives
        /// the form.
        /// </summary>
        public ExportDataBase()
        {
            InitializeComponent();
            _c81_._fdd0_(this);
        }

        /// <summary>
        /// Export of a product database or translation table; the columns come from data_table.
        /// </summary>
        public ExportDataBase(DataTable data_table, bool is_trans_table) : this()
        {
            // Only stored here; the column grid is built from it later in ExportDataBase_Load.
            table = data_table;
            isTranslationTable = is_trans_table;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the preview from the current settings with at most 20 data rows.
        /// </summary>
        private void UpdatePreview()
        {
            TextPreview.Text = GetExportText(20);
        }

        /// <summary>
        /// The table as text with the chosen columns in the chosen order, delimiter, text
        /// qualifier and header line; at most max_rows data rows (all when max_rows is negative).
        /// </summary>
        public string GetExportText(int max_rows)
        {
            // With no table the result is empty, so the preview stays blank.
            if (table == null) return "";
            // Precedence is semicolon, then comma, then the first character of the Other box; tab
            // is the fallback, also when Other is chosen but its box is empty.
            string delim = "\t";
            if (OptionDelimiterSemicolon.Checked) delim = ";";
            else if (OptionDelimiterComma.Checked) delim = ",";
            else if (OptionDelimiterOther.Checked && TextDelimiterOther.Text.Length > 0) delim = TextDelimiterOther.Text.Substring(0, 1);
            // The qualifier wraps header names and string values only; numbers, dates and other
            // types are written bare.
            string quote = "";
            if (OptionDoubleQuote.Checked) quote = "\"";
            else if (OptionSingleQuote.Checked) quote = "'";

            // Rows whose cell 1 value is not a bool true are left out; Tag supplies the raw name
            // used to index the DataRow.
            List<string> columns = new List<string>();
            foreach (DataGridViewRow row in GridColumns.Rows)
                if (row.Cells[1].Value is bool && (bool)row.Cells[1].Value)
                    columns.Add((string)row.Tag);
            ColumnNames = columns.ToArray();

            StringBuilder text = new StringBuilder();
            if (CheckExportColumnHeader.Checked)
            {
                List<string> header = new List<string>();
                foreach (string c in columns) header.Add(quote + _c81_._f14bb_(c) + quote);
                text.Append(string.Join(delim, header.ToArray())).Append("\r\n");
            }
            int count = 0;
            foreach (DataRow data_row in table.Rows)
            {
                // count++ is tested before it rises, so with max_rows 20 rows 0 to 19 are written
                // and the 21st stops the loop; max_rows 0 writes only the header, and a negative
                // value writes every row.
                if (max_rows >= 0 && count++ >= max_rows) break;
                List<string> fields = new List<string>();
                foreach (string c in columns)
                {
                    object value = data_row[c];
                    // Null and DBNull become empty fields; other values use the invariant culture,
                    // so 1.5 is written as 1.5 whatever the user's locale.
                    string field = value == null || value == DBNull.Value ? "" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    fields.Add(value is string ? quote + field + quote : field);
                }
                // Every line, the last included, ends with CR LF.
                text.Append(string.Join(delim, fields.ToArray())).Append("\r\n");
            }
            return text.ToString();
        }

        private void ExportDataBase_Load(object sender, EventArgs e)
        {
            isUpdating = true;
            foreach (EncodingInfo encoding_info in Encoding.GetEncodings())
            {
                // Items read code page, a space, then the display name; ButtonOK_Click relies on
                // this layout to parse the code page back.
                string item = encoding_info.CodePage.ToString() + " " + encoding_info.GetEncoding().EncodingName;
                ComboCharacterCode.Items.Add(item);
                if (encoding_info.CodePage == SelectedEncoding.CodePage) ComboCharacterCode.SelectedItem = item;
            }
            // Falls back to the first listed encoding when none matches SelectedEncoding's code
            // page.
            if (ComboCharacterCode.SelectedIndex < 0 && ComboCharacterCode.Items.Count > 0) ComboCharacterCode.SelectedIndex = 0;

            GridColumns.Rows.Clear();
            if (table != null)
                foreach (DataColumn column in table.Columns)
                {
                    // Cell 0 shows the text _c81_._f14bb_ returns for the name, and cell 1 starts
                    // checked so every column is exported by default.
                    int index = GridColumns.Rows.Add(new object[] { _c81_._f14bb_(column.ColumnName), true });
                    GridColumns.Rows[index].Tag = column.ColumnName;
                }
            // Only the change between old and new scroll value is used when moving rows; Math.Max
            // keeps Maximum at 0 for an empty table.
            ScrollColumnOrder.Minimum = 0;
            ScrollColumnOrder.Maximum = Math.Max(0, GridColumns.Rows.Count - 1);
            ScrollColumnOrder.LargeChange = 1;
            isUpdating = false;
            UpdatePreview();
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button ButtonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;

        /// <summary>
        /// The three qualifier buttons share OptionTextIdentificator_CheckedChanged and the four
        /// delimiter buttons share OptionDelimiter_CheckedChanged; OK and Cancel close the dialog
        /// through their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.GroupCharacterCode = new System.Windows.Forms.GroupBox();
            this.ComboCharacterCode = new System.Windows.Forms.ComboBox();
            this.GroupTextIdentificator = new System.Windows.Forms.GroupBox();
            this.OptionTextIdentificatorNone = new System.Windows.Forms.RadioButton();
            this.OptionSingleQuote = new System.Windows.Forms.RadioButton();
            this.OptionDoubleQuote = new System.Windows.Forms.RadioButton();
            this.GroupColumnDelimiter = new System.Windows.Forms.GroupBox();
            this.TextDelimiterOther = new System.Windows.Forms.TextBox();
            this.OptionDelimiterComma = new System.Windows.Forms.RadioButton();
            this.OptionDelimiterOther = new System.Windows.Forms.RadioButton();
            this.OptionDelimiterSemicolon = new System.Windows.Forms.RadioButton();
            this.OptionTabulator = new System.Windows.Forms.RadioButton();
            this.CheckExportColumnHeader = new System.Windows.Forms.CheckBox();
            this.GroupPreview = new System.Windows.Forms.GroupBox();
            this.TextPreview = new System.Windows.Forms.TextBox();
            this.GroupColumnSelection = new System.Windows.Forms.GroupBox();
            this.ScrollColumnOrder = new System.Windows.Forms.VScrollBar();
            this.ButtonInvertSelection = new System.Windows.Forms.Button();
            this.ButtonSelectAll = new System.Windows.Forms.Button();
            this.GridColumns = new System.Windows.Forms.DataGridView();
            this.Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoExportAttrib = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupCharacterCode.SuspendLayout();
            this.GroupTextIdentificator.SuspendLayout();
            this.GroupColumnDelimiter.SuspendLayout();
            this.GroupPreview.SuspendLayout();
            this.GroupColumnSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(555, 512);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 13;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(474, 512);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 12;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(393, 512);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 11;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // GroupCharacterCode
            // 
            this.GroupCharacterCode.Controls.Add(this.ComboCharacterCode);
            this.GroupCharacterCode.Location = new System.Drawing.Point(12, 261);
            this.GroupCharacterCode.Name = "GroupCharacterCode";
            this.GroupCharacterCode.Size = new System.Drawing.Size(234, 52);
            this.GroupCharacterCode.TabIndex = 16;
            this.GroupCharacterCode.TabStop = false;
            this.GroupCharacterCode.Text = "~LabelCharacterCode";
            // 
            // ComboCharacterCode
            // 
            this.ComboCharacterCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboCharacterCode.FormattingEnabled = true;
            this.ComboCharacterCode.Location = new System.Drawing.Point(6, 19);
            this.ComboCharacterCode.Name = "ComboCharacterCode";
            this.ComboCharacterCode.Size = new System.Drawing.Size(222, 21);
            this.ComboCharacterCode.TabIndex = 0;
            // 
            // GroupTextIdentificator
            // 
            this.GroupTextIdentificator.Controls.Add(this.OptionTextIdentificatorNone);
            this.GroupTextIdentificator.Controls.Add(this.OptionSingleQuote);
            this.GroupTextIdentificator.Controls.Add(this.OptionDoubleQuote);
            this.GroupTextIdentificator.Location = new System.Drawing.Point(12, 163);
            this.GroupTextIdentificator.Name = "GroupTextIdentificator";
            this.GroupTextIdentificator.Size = new System.Drawing.Size(234, 92);
            this.GroupTextIdentificator.TabIndex = 15;
            this.GroupTextIdentificator.TabStop = false;
            this.GroupTextIdentificator.Text = "~LabelTextIdentificator";
            // 
            // OptionTextIdentificatorNone
            // 
            this.OptionTextIdentificatorNone.AutoSize = true;
            this.OptionTextIdentificatorNone.Location = new System.Drawing.Point(23, 65);
            this.OptionTextIdentificatorNone.Name = "OptionTextIdentificatorNone";
            this.OptionTextIdentificatorNone.Size = new System.Drawing.Size(165, 17);
            this.OptionTextIdentificatorNone.TabIndex = 2;
            this.OptionTextIdentificatorNone.TabStop = true;
            this.OptionTextIdentificatorNone.Text = "~OptionTextIdentificatorNone";
            this.OptionTextIdentificatorNone.UseVisualStyleBackColor = true;
            this.OptionTextIdentificatorNone.CheckedChanged += new System.EventHandler(this.OptionTextIdentificator_CheckedChanged);
            // 
            // OptionSingleQuote
            // 
            this.OptionSingleQuote.AutoSize = true;
            this.OptionSingleQuote.Location = new System.Drawing.Point(23, 42);
            this.OptionSingleQuote.Name = "OptionSingleQuote";
            this.OptionSingleQuote.Size = new System.Drawing.Size(121, 17);
            this.OptionSingleQuote.TabIndex = 1;
            this.OptionSingleQuote.TabStop = true;
            this.OptionSingleQuote.Text = "~OptionSingleQuote";
            this.OptionSingleQuote.UseVisualStyleBackColor = true;
            this.OptionSingleQuote.CheckedChanged += new System.EventHandler(this.OptionTextIdentificator_CheckedChanged);
            // 
            // OptionDoubleQuote
            // 
            this.OptionDoubleQuote.AutoSize = true;
            this.OptionDoubleQuote.Location = new System.Drawing.Point(23, 19);
            this.OptionDoubleQuote.Name = "OptionDoubleQuote";
            this.OptionDoubleQuote.Size = new System.Drawing.Size(126, 17);
            this.OptionDoubleQuote.TabIndex = 0;
            this.OptionDoubleQuote.TabStop = true;
            this.OptionDoubleQuote.Text = "~OptionDoubleQuote";
            this.OptionDoubleQuote.UseVisualStyleBackColor = true;
            this.OptionDoubleQuote.CheckedChanged += new System.EventHandler(this.OptionTextIdentificator_CheckedChanged);
            // 
            // GroupColumnDelimiter
            // 
            this.GroupColumnDelimiter.Controls.Add(this.TextDelimiterOther);
            this.GroupColumnDelimiter.Controls.Add(this.OptionDelimiterComma);
            this.GroupColumnDelimiter.Controls.Add(this.OptionDelimiterOther);
            this.GroupColumnDelimiter.Controls.Add(this.OptionDelimiterSemicolon);
            this.GroupColumnDelimiter.Controls.Add(this.OptionTabulator);
            this.GroupColumnDelimiter.Location = new System.Drawing.Point(12, 12);
            this.GroupColumnDelimiter.Name = "GroupColumnDelimiter";
            this.GroupColumnDelimiter.Size = new System.Drawing.Size(234, 145);
            this.GroupColumnDelimiter.TabIndex = 14;
            this.GroupColumnDelimiter.TabStop = false;
            this.GroupColumnDelimiter.Text = "~LabelColumnDelimiter";
            // 
            // TextDelimiterOther
            // 
            this.TextDelimiterOther.Location = new System.Drawing.Point(42, 111);
            this.TextDelimiterOther.MaxLength = 1;
            this.TextDelimiterOther.Name = "TextDelimiterOther";
            this.TextDelimiterOther.Size = new System.Drawing.Size(31, 20);
            this.TextDelimiterOther.TabIndex = 4;
            this.TextDelimiterOther.TextChanged += new System.EventHandler(this.TextDelimiterOther_TextChanged);
            // 
            // OptionDelimiterComma
            // 
            this.OptionDelimiterComma.AutoSize = true;
            this.OptionDelimiterComma.Location = new System.Drawing.Point(23, 42);
            this.OptionDelimiterComma.Name = "OptionDelimiterComma";
            this.OptionDelimiterComma.Size = new System.Drawing.Size(138, 17);
            this.OptionDelimiterComma.TabIndex = 1;
            this.OptionDelimiterComma.TabStop = true;
            this.OptionDelimiterComma.Text = "~OptionDelimiterComma";
            this.OptionDelimiterComma.UseVisualStyleBackColor = true;
            this.OptionDelimiterComma.CheckedChanged += new System.EventHandler(this.OptionDelimiter_CheckedChanged);
            // 
            // OptionDelimiterOther
            // 
            this.OptionDelimiterOther.AutoSize = true;
            this.OptionDelimiterOther.Location = new System.Drawing.Point(23, 88);
            this.OptionDelimiterOther.Name = "OptionDelimiterOther";
            this.OptionDelimiterOther.Size = new System.Drawing.Size(129, 17);
            this.OptionDelimiterOther.TabIndex = 3;
            this.OptionDelimiterOther.TabStop = true;
            this.OptionDelimiterOther.Text = "~OptionDelimiterOther";
            this.OptionDelimiterOther.UseVisualStyleBackColor = true;
            this.OptionDelimiterOther.CheckedChanged += new System.EventHandler(this.OptionDelimiter_CheckedChanged);
            // 
            // OptionDelimiterSemicolon
            // 
            this.OptionDelimiterSemicolon.AutoSize = true;
            this.OptionDelimiterSemicolon.Location = new System.Drawing.Point(23, 65);
            this.OptionDelimiterSemicolon.Name = "OptionDelimiterSemicolon";
            this.OptionDelimiterSemicolon.Size = new System.Drawing.Size(152, 17);
            this.OptionDelimiterSemicolon.TabIndex = 2;
            this.OptionDelimiterSemicolon.TabStop = true;
            this.OptionDelimiterSemicolon.Text = "~OptionDelimiterSemicolon";
            this.OptionDelimiterSemicolon.UseVisualStyleBackColor = true;
            this.OptionDelimiterSemicolon.CheckedChanged += new System.EventHandler(this.OptionDelimiter_CheckedChanged);
            // 
            // OptionTabulator
            // 
            this.OptionTabulator.AutoSize = true;
            this.OptionTabulator.Location = new System.Drawing.Point(23, 19);
            this.OptionTabulator.Name = "OptionTabulator";
            this.OptionTabulator.Size = new System.Drawing.Size(108, 17);
            this.OptionTabulator.TabIndex = 0;
            this.OptionTabulator.TabStop = true;
            this.OptionTabulator.Text = "~OptionTabulator";
            this.OptionTabulator.UseVisualStyleBackColor = true;
            this.OptionTabulator.CheckedChanged += new System.EventHandler(this.OptionDelimiter_CheckedChanged);
            // 
            // CheckExportColumnHeader
            // 
            this.CheckExportColumnHeader.AutoSize = true;
            this.CheckExportColumnHeader.Location = new System.Drawing.Point(18, 319);
            this.CheckExportColumnHeader.Name = "CheckExportColumnHeader";
            this.CheckExportColumnHeader.Size = new System.Drawing.Size(164, 17);
            this.CheckExportColumnHeader.TabIndex = 18;
            this.CheckExportColumnHeader.Text = "~OptionExportColumnHeader";
            this.CheckExportColumnHeader.UseVisualStyleBackColor = true;
            this.CheckExportColumnHeader.CheckedChanged += new System.EventHandler(this.CheckExportColumnHeader_CheckedChanged);
            // 
            // GroupPreview
            // 
            this.GroupPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupPreview.Controls.Add(this.TextPreview);
            this.GroupPreview.Location = new System.Drawing.Point(12, 345);
            this.GroupPreview.Name = "GroupPreview";
            this.GroupPreview.Size = new System.Drawing.Size(620, 157);
            this.GroupPreview.TabIndex = 19;
            this.GroupPreview.TabStop = false;
            this.GroupPreview.Text = "~LabelPreview";
            // 
            // TextPreview
            // 
            this.TextPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextPreview.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextPreview.Location = new System.Drawing.Point(3, 16);
            this.TextPreview.Multiline = true;
            this.TextPreview.Name = "TextPreview";
            this.TextPreview.ReadOnly = true;
            this.TextPreview.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextPreview.Size = new System.Drawing.Size(614, 138);
            this.TextPreview.TabIndex = 0;
            this.TextPreview.WordWrap = false;
            // 
            // GroupColumnSelection
            // 
            this.GroupColumnSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupColumnSelection.Controls.Add(this.ScrollColumnOrder);
            this.GroupColumnSelection.Controls.Add(this.ButtonInvertSelection);
            this.GroupColumnSelection.Controls.Add(this.ButtonSelectAll);
            this.GroupColumnSelection.Controls.Add(this.GridColumns);
            this.GroupColumnSelection.Location = new System.Drawing.Point(252, 12);
            this.GroupColumnSelection.Name = "GroupColumnSelection";
            this.GroupColumnSelection.Size = new System.Drawing.Size(380, 301);
            this.GroupColumnSelection.TabIndex = 20;
            this.GroupColumnSelection.TabStop = false;
            this.GroupColumnSelection.Text = "~LabelColumnSelection";
            // 
            // ScrollColumnOrder
            // 
            this.ScrollColumnOrder.LargeChange = 1;
            this.ScrollColumnOrder.Location = new System.Drawing.Point(3, 125);
            this.ScrollColumnOrder.Name = "ScrollColumnOrder";
            this.ScrollColumnOrder.Size = new System.Drawing.Size(34, 34);
            this.ScrollColumnOrder.TabIndex = 3;
            this.ScrollColumnOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollColumnOrder_Scroll);
            // 
            // ButtonInvertSelection
            // 
            this.ButtonInvertSelection.Location = new System.Drawing.Point(189, 272);
            this.ButtonInvertSelection.Name = "ButtonInvertSelection";
            this.ButtonInvertSelection.Size = new System.Drawing.Size(143, 23);
            this.ButtonInvertSelection.TabIndex = 2;
            this.ButtonInvertSelection.Text = "~ButtonInvertSelection";
            this.ButtonInvertSelection.UseVisualStyleBackColor = true;
            this.ButtonInvertSelection.Click += new System.EventHandler(this.ButtonInvertSelection_Click);
            // 
            // ButtonSelectAll
            // 
            this.ButtonSelectAll.Location = new System.Drawing.Point(40, 272);
            this.ButtonSelectAll.Name = "ButtonSelectAll";
            this.ButtonSelectAll.Size = new System.Drawing.Size(143, 23);
            this.ButtonSelectAll.TabIndex = 1;
            this.ButtonSelectAll.Text = "~ButtonSelectAll";
            this.ButtonSelectAll.UseVisualStyleBackColor = true;
            this.ButtonSelectAll.Click += new System.EventHandler(this.ButtonSelectAll_Click);
            // 
            // GridColumns
            // 
            this.GridColumns.AllowUserToAddRows = false;
            this.GridColumns.AllowUserToDeleteRows = false;
            this.GridColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridColumns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridColumns.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column,
            this.DoExportAttrib});
            this.GridColumns.Location = new System.Drawing.Point(40, 16);
            this.GridColumns.Name = "GridColumns";
            this.GridColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridColumns.Size = new System.Drawing.Size(337, 250);
            this.GridColumns.TabIndex = 0;
            this.GridColumns.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridColumns_CellContentClick);
            // 
            // Column
            // 
            this.Column.HeaderText = "~LabelColumn";
            this.Column.Name = "Column";
            this.Column.ReadOnly = true;
            // 
            // DoExportAttrib
            // 
            this.DoExportAttrib.HeaderText = "~OptionDoExportAttribute";
            this.DoExportAttrib.Name = "DoExportAttrib";
            // 
            // ExportDataBase
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(642, 547);
            this.Controls.Add(this.GroupColumnSelection);
            this.Controls.Add(this.GroupPreview);
            this.Controls.Add(this.CheckExportColumnHeader);
            this.Controls.Add(this.GroupCharacterCode);
            this.Controls.Add(this.GroupTextIdentificator);
            this.Controls.Add(this.GroupColumnDelimiter);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 500);
            this.Name = "ExportDataBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportDataBase";
            this.Load += new System.EventHandler(this.ExportDataBase_Load);
            this.GroupCharacterCode.ResumeLayout(false);
            this.GroupTextIdentificator.ResumeLayout(false);
            this.GroupTextIdentificator.PerformLayout();
            this.GroupColumnDelimiter.ResumeLayout(false);
            this.GroupColumnDelimiter.PerformLayout();
            this.GroupPreview.ResumeLayout(false);
            this.GroupPreview.PerformLayout();
            this.GroupColumnSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox GroupCharacterCode;
        private ComboBox ComboCharacterCode;
        private GroupBox GroupTextIdentificator;
        private RadioButton OptionTextIdentificatorNone;
        private RadioButton OptionSingleQuote;
        private RadioButton OptionDoubleQuote;
        private GroupBox GroupColumnDelimiter;
        private TextBox TextDelimiterOther;
        private RadioButton OptionDelimiterComma;
        private RadioButton OptionDelimiterOther;
        private RadioButton OptionDelimiterSemicolon;
        private RadioButton OptionTabulator;
        private CheckBox CheckExportColumnHeader;
        private GroupBox GroupPreview;
        private TextBox TextPreview;
        private GroupBox GroupColumnSelection;
        private Button ButtonInvertSelection;
        private Button ButtonSelectAll;
        private DataGridView GridColumns;
        private DataGridViewTextBoxColumn Column;
        private DataGridViewCheckBoxColumn DoExportAttrib;
        private VScrollBar ScrollColumnOrder;

        private void GridColumns_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isUpdating)
                return;

            try
            {
                // Only clicks on the checkbox column of a real row are handled, not the header at
                // index -1; if the cast throws, the cell and preview stay unchanged.
                if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)GridColumns.Rows[e.RowIndex].Cells[1];
                    chk.Value = !((bool)(chk.Value));
                    UpdatePreview();
                }
            }
            catch
            {
            }
        }

        private void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            // The flag guards the loop against handlers re-entering; one refresh follows once
            // every box is checked.
            isUpdating = true;

            foreach (DataGridViewRow row in GridColumns.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[1];
                chk.Value = true;
            }

            isUpdating = false;

            UpdatePreview();
        }

        private void ButtonInvertSelection_Click(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;


            foreach (DataGridViewRow row in GridColumns.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)row.Cells[1];
                // Each box is flipped on its own, so checked columns become unchecked and the
                // reverse.
                chk.Value = !((bool)(chk.Value));
            }

            isUpdating = false;

            UpdatePreview();
        }

        private void CheckExportColumnHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;

            UpdatePreview();
        }

        private void OptionDelimiter_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;

            RadioButton chk = (RadioButton)sender;
            // CheckedChanged fires for the button turning off and the one turning on, so
            // refreshing only for the checked sender builds the preview once per switch.
            if (chk.Checked)
                UpdatePreview();
        }

        private void TextDelimiterOther_TextChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;

            UpdatePreview();


        }

        private void OptionTextIdentificator_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;

            RadioButton chk = (RadioButton)sender;
            // As with the delimiter options, only the newly checked button refreshes.
            if (chk.Checked)
                UpdatePreview();
        }

        /// <summary>
        /// Moves the current column up or down in the export order.
        /// </summary>
        private void ScrollColumnOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (isUpdating || GridColumns.CurrentRow == null) return;
            currentRow = GridColumns.CurrentRow.Index;
            // Moves the current row by the scrollbar's change, clamped to the grid. Example:
            // current row 2, OldValue 3, NewValue 5 gives target 4; at row 0 a move of -1 clamps
            // to 0, equals currentRow and ends the handler.
            currentIndex = Math.Max(0, Math.Min(GridColumns.Rows.Count - 1, currentRow + e.NewValue - e.OldValue));
            if (currentIndex == currentRow) return;
            DataGridViewRow row = GridColumns.Rows[currentRow];
            // Removing and reinserting the same row object changes the grid order and with it the
            // export order.
            GridColumns.Rows.RemoveAt(currentRow);
            GridColumns.Rows.Insert(currentIndex, row);
            // Keeping the moved row current makes further scrolls move the same column.
            GridColumns.CurrentCell = row.Cells[0];
            UpdatePreview();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                string txt = ComboCharacterCode.Text;
                // Takes the number before the first space of the item text, such as 1252 from an
                // item starting with "1252 ".
                int codepage = int.Parse(txt.Split(' ')[0]);
                SelectedEncoding = Encoding.GetEncoding(codepage);
            }
            catch
            {
                // Reached when the text does not parse or the code page cannot be loaded.
                SelectedEncoding = Encoding.Default;
            }
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            // The key passed to _c81_._f14b6_ follows isTranslationTable, which is set in the
            // constructor.
            if (isTranslationTable)
                _c81_._f14b6_(this, "dlg-export-translation-table");
            else
                _c81_._f14b6_(this, "dlg-export-product-db");
        }
    }
}
