using System.Windows.Forms;
using EvviVan.Properties;
using System;
namespace EvviVan
{
    partial class _c26_ : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxSearchSymOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxFuzzySearch = new System.Windows.Forms.CheckBox();
            this.checkedListBoxAttribs = new System.Windows.Forms.CheckedListBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonOne = new System.Windows.Forms.Button();
            this.progressBarWorking = new System.Windows.Forms.ProgressBar();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocsBase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDocsExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCADextra = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPhotoExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLinedraw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSpareParts = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBoxPhoto = new System.Windows.Forms.PictureBox();
            this.contextMenuStripBack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopyPhotoToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCount = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelWait = new System.Windows.Forms.Label();
            this.comboBoxQUATEREX = new System.Windows.Forms.ComboBox();
            this.checkBoxFillSymPhotos = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.contextMenuStripBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(524, 571);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 10;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(443, 571);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 9;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxSearchSymOnly);
            this.groupBox1.Controls.Add(this.checkBoxFuzzySearch);
            this.groupBox1.Controls.Add(this.checkedListBoxAttribs);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Location = new System.Drawing.Point(240, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~LabelSearchItem";
            // 
            // checkBoxSearchSymOnly
            // 
            this.checkBoxSearchSymOnly.AutoSize = true;
            this.checkBoxSearchSymOnly.Location = new System.Drawing.Point(6, 130);
            this.checkBoxSearchSymOnly.Name = "checkBoxSearchSymOnly";
            this.checkBoxSearchSymOnly.Size = new System.Drawing.Size(214, 17);
            this.checkBoxSearchSymOnly.TabIndex = 3;
            this.checkBoxSearchSymOnly.Text = "~OptionShowPartsMatchingSymbolOnly";
            this.checkBoxSearchSymOnly.UseVisualStyleBackColor = true;
            this.checkBoxSearchSymOnly.CheckedChanged += new System.EventHandler(this.checkBoxSearchSymOnly_CheckedChanged);
            // 
            // checkBoxFuzzySearch
            // 
            this.checkBoxFuzzySearch.AutoSize = true;
            this.checkBoxFuzzySearch.Location = new System.Drawing.Point(206, 21);
            this.checkBoxFuzzySearch.Name = "checkBoxFuzzySearch";
            this.checkBoxFuzzySearch.Size = new System.Drawing.Size(120, 17);
            this.checkBoxFuzzySearch.TabIndex = 1;
            this.checkBoxFuzzySearch.Text = "~LabelFuzzySearch";
            this.checkBoxFuzzySearch.UseVisualStyleBackColor = true;
            this.checkBoxFuzzySearch.CheckedChanged += new System.EventHandler(this.checkBoxFuzzySearch_CheckedChanged);
            // 
            // checkedListBoxAttribs
            // 
            this.checkedListBoxAttribs.CheckOnClick = true;
            this.checkedListBoxAttribs.FormattingEnabled = true;
            this.checkedListBoxAttribs.Location = new System.Drawing.Point(6, 45);
            this.checkedListBoxAttribs.Name = "checkedListBoxAttribs";
            this.checkedListBoxAttribs.Size = new System.Drawing.Size(314, 79);
            this.checkedListBoxAttribs.TabIndex = 2;
            this.checkedListBoxAttribs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAttribs_ItemCheck);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(6, 19);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(194, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // buttonOne
            // 
            this.buttonOne.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOne.Location = new System.Drawing.Point(210, 388);
            this.buttonOne.Name = "buttonOne";
            this.buttonOne.Size = new System.Drawing.Size(272, 23);
            this.buttonOne.TabIndex = 4;
            this.buttonOne.Text = "~ButtonAddToSelection";
            this.buttonOne.UseVisualStyleBackColor = true;
            this.buttonOne.Click += new System.EventHandler(this.buttonOne_Click);
            // 
            // progressBarWorking
            // 
            this.progressBarWorking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarWorking.Location = new System.Drawing.Point(106, 571);
            this.progressBarWorking.Name = "progressBarWorking";
            this.progressBarWorking.Size = new System.Drawing.Size(333, 23);
            this.progressBarWorking.TabIndex = 8;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(12, 188);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(668, 192);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.MyOwnSortCompare);
            this.dataGridView1.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnDisplayIndexChanged);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnDisplayIndexChanged);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 625;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDetails,
            this.toolStripMenuItemDocsBase,
            this.toolStripMenuItemDocsExtra,
            this.toolStripMenuItemCADextra,
            this.toolStripMenuItemPhotoExtra,
            this.toolStripMenuItemSymbol,
            this.toolStripMenuItemLinedraw,
            this.toolStripMenuItemSpareParts});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(216, 180);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItemDetails
            // 
            this.toolStripMenuItemDetails.Name = "toolStripMenuItemDetails";
            this.toolStripMenuItemDetails.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemDetails.Text = "~QUATEREXWebDocuments";
            this.toolStripMenuItemDetails.Click += new System.EventHandler(this.documentationIsoToolStripM1_Click);
            // 
            // toolStripMenuItemDocsBase
            // 
            this.toolStripMenuItemDocsBase.Name = "toolStripMenuItemDocsBase";
            this.toolStripMenuItemDocsBase.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemDocsBase.Text = "~QUATEREXWebDataSheet";
            this.toolStripMenuItemDocsBase.Click += new System.EventHandler(this.documentationIsoToolStripM1Docs_Click);
            // 
            // toolStripMenuItemDocsExtra
            // 
            this.toolStripMenuItemDocsExtra.Name = "toolStripMenuItemDocsExtra";
            this.toolStripMenuItemDocsExtra.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemDocsExtra.Text = "~QUATEREXWebAccessories";
            this.toolStripMenuItemDocsExtra.Click += new System.EventHandler(this.documentationIsoToolStripM1DocsLd_Click);
            // 
            // toolStripMenuItemCADextra
            // 
            this.toolStripMenuItemCADextra.Name = "toolStripMenuItemCADextra";
            this.toolStripMenuItemCADextra.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemCADextra.Text = "~QUATEREXWebCAD";
            this.toolStripMenuItemCADextra.Click += new System.EventHandler(this.documentationIsoToolStripM1CAD_Click);
            // 
            // toolStripMenuItemPhotoExtra
            // 
            this.toolStripMenuItemPhotoExtra.Name = "toolStripMenuItemPhotoExtra";
            this.toolStripMenuItemPhotoExtra.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemPhotoExtra.Text = "~QUATEREXWebPartImagePhoto";
            this.toolStripMenuItemPhotoExtra.Click += new System.EventHandler(this.documentationIsoToolStripM1Photo_Click);
            // 
            // toolStripMenuItemSymbol
            // 
            this.toolStripMenuItemSymbol.Name = "toolStripMenuItemSymbol";
            this.toolStripMenuItemSymbol.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemSymbol.Text = "~QUATEREXWebPartImageSymbol";
            this.toolStripMenuItemSymbol.Click += new System.EventHandler(this.toolStripMenuItemSymbol_Click);
            // 
            // toolStripMenuItemLinedraw
            // 
            this.toolStripMenuItemLinedraw.Name = "toolStripMenuItemLinedraw";
            this.toolStripMenuItemLinedraw.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemLinedraw.Text = "~QUATEREXWebPartImageLineDraw";
            this.toolStripMenuItemLinedraw.Click += new System.EventHandler(this.toolStripMenuItemLinedraw_Click);
            // 
            // toolStripMenuItemSpareParts
            // 
            this.toolStripMenuItemSpareParts.Name = "toolStripMenuItemSpareParts";
            this.toolStripMenuItemSpareParts.Size = new System.Drawing.Size(215, 22);
            this.toolStripMenuItemSpareParts.Text = "~QUATEREXWebSpareParts";
            this.toolStripMenuItemSpareParts.Click += new System.EventHandler(this.toolStripMenuItemSpareParts_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToOrderColumns = true;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2});
            this.dataGridView2.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView2.Location = new System.Drawing.Point(12, 415);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(668, 150);
            this.dataGridView2.TabIndex = 6;
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.MyOwnSortCompare);
            this.dataGridView2.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView2_ColumnDisplayIndexChanged);
            this.dataGridView2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView2_RowsAdded);
            this.dataGridView2.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView2_RowsRemoved);
            this.dataGridView2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView2_ColumnDisplayIndexChanged);
            this.dataGridView2.SelectionChanged += new System.EventHandler(this.dataGridView2_SelectionChanged);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Width = 625;
            // 
            // pictureBoxPhoto
            // 
            this.pictureBoxPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPhoto.ContextMenuStrip = this.contextMenuStripBack;
            this.pictureBoxPhoto.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(222, 145);
            this.pictureBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPhoto.TabIndex = 19;
            this.pictureBoxPhoto.TabStop = false;
            this.pictureBoxPhoto.Click += new System.EventHandler(this.Form31_3_Click);
            // 
            // contextMenuStripBack
            // 
            this.contextMenuStripBack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopyPhotoToClipboard});
            this.contextMenuStripBack.Name = "contextMenuStripBack";
            this.contextMenuStripBack.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStripBack.Size = new System.Drawing.Size(156, 48);
            this.contextMenuStripBack.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBack_Opening);
            // 
            // toolStripMenuItemCopyPhotoToClipboard
            // 
            this.toolStripMenuItemCopyPhotoToClipboard.Image = global::EvviVan.Properties.Resources.MenuItemCopy_Image;
            this.toolStripMenuItemCopyPhotoToClipboard.Name = "toolStripMenuItemCopyPhotoToClipboard";
            this.toolStripMenuItemCopyPhotoToClipboard.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemCopyPhotoToClipboard.Text = "~MenuItemCopy";
            this.toolStripMenuItemCopyPhotoToClipboard.Click += new System.EventHandler(this.toolStripMenuItemCopyPhotoToClipboard_Click);
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCount.Location = new System.Drawing.Point(581, 393);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(99, 13);
            this.labelCount.TabIndex = 5;
            this.labelCount.Text = "0";
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemove.Location = new System.Drawing.Point(12, 571);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(88, 23);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "~ButtonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(605, 571);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new System.Drawing.Point(243, 9);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(124, 13);
            this.labelWait.TabIndex = 1;
            this.labelWait.Text = "~LabelProductDataBase";
            // 
            // comboBoxQUATEREX
            // 
            this.comboBoxQUATEREX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQUATEREX.FormattingEnabled = true;
            this.comboBoxQUATEREX.Location = new System.Drawing.Point(336, 6);
            this.comboBoxQUATEREX.Name = "comboBoxQUATEREX";
            this.comboBoxQUATEREX.Size = new System.Drawing.Size(224, 21);
            this.comboBoxQUATEREX.TabIndex = 2;
            this.comboBoxQUATEREX.SelectedIndexChanged += new System.EventHandler(this.comboBoxQUATEREX_SelectedIndexChanged);
            // 
            // checkBoxFillSymPhotos
            // 
            this.checkBoxFillSymPhotos.AutoSize = true;
            this.checkBoxFillSymPhotos.Location = new System.Drawing.Point(12, 163);
            this.checkBoxFillSymPhotos.Name = "checkBoxFillSymPhotos";
            this.checkBoxFillSymPhotos.Size = new System.Drawing.Size(153, 17);
            this.checkBoxFillSymPhotos.TabIndex = 20;
            this.checkBoxFillSymPhotos.Text = "~OptionShowSymbolPhoto";
            this.checkBoxFillSymPhotos.UseVisualStyleBackColor = true;
            this.checkBoxFillSymPhotos.CheckedChanged += new System.EventHandler(this.checkBoxFillSymPhotos_CheckedChanged);
            // 
            // Form31_3
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(692, 606);
            this.Controls.Add(this.checkBoxFillSymPhotos);
            this.Controls.Add(this.comboBoxQUATEREX);
            this.Controls.Add(this.labelWait);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.progressBarWorking);
            this.Controls.Add(this.buttonOne);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBoxPhoto);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "Form31_3";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleInsertFromxQUATEREX";
            this.Load += new System.EventHandler(this.Form31_3_Load);
            this.Activated += new System.EventHandler(this.buttonWorking_Off);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form31_3_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form31_3_FormClosing);
            this.Resize += new System.EventHandler(this.Form31_3_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
            this.contextMenuStripBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The cancel button.
        /// </summary>
        public System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// The default (OK) button.
        /// </summary>
        public System.Windows.Forms.Button ButtonOK;
        private PictureBox pictureBoxPhoto;
        private GroupBox groupBox1;
        private TextBox textBoxName;
        private CheckedListBox checkedListBoxAttribs;
        private Button buttonOne;
        private ProgressBar progressBarWorking;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Label labelCount;
        private Button buttonRemove;
        /// <summary>
        /// help button
        /// </summary>
        public Button buttonHelp;
        private CheckBox checkBoxFuzzySearch;
        private Label labelWait;
        private ComboBox comboBoxQUATEREX;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemDetails;
        private ToolStripMenuItem toolStripMenuItemDocsBase;
        private ToolStripMenuItem toolStripMenuItemDocsExtra;
        private ToolStripMenuItem toolStripMenuItemCADextra;
        private CheckBox checkBoxSearchSymOnly;
        private ContextMenuStrip contextMenuStripBack;
        private ToolStripMenuItem toolStripMenuItemCopyPhotoToClipboard;
        private ToolStripMenuItem toolStripMenuItemPhotoExtra;
        private ToolStripMenuItem toolStripMenuItemSymbol;
        private ToolStripMenuItem toolStripMenuItemLinedraw;
        private ToolStripMenuItem toolStripMenuItemSpareParts;
        private CheckBox checkBoxFillSymPhotos;
    }
}
