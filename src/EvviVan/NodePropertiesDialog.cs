/*
 * Edits the properties of one drawing page, when a page object is passed as circuit, or of one
 * project tree node, when circuit is null, inside a single modal form. The constructor only stores
 * its arguments. The Load handler wires the attribute grid, removes tabs and calls
 * InitializeValues, which copies the page or node into the controls and fills the grid through
 * FillAttributes, walking from the edited object up the node's parents. The inherit check-box
 * handlers briefly null the object's own value, read the value its methods then return, and put
 * the own value back. OnOkClick checks the grid for clashing names, writes file name, texts,
 * attributes, language, frame and paper settings into the page or node, and requests renames when
 * names changed.
 */
using NodePropertiesDialog = EvviVan._c58_;
namespace EvviVan
{
	/// <summary>
	/// Page mode and node mode are told apart throughout by circ being non-null. node may also be
	/// set in page mode, and then supplies the parent levels that the page's attributes, frame and
	/// inherited values come from.
	/// </summary>
	public class _c58_ : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab to show first. InitializeValues selects tabPageDrawingSize for _e41_,
		/// tabPageLanguage for _e42_, tabPageDesignation for _e43_ and tabPagePageDividers for
		/// _e44_. _e40_ matches none of those branches, so the tab control keeps its current
		/// selection.
		/// </summary>
		public enum _f109c_
		{
			_e40_ = 0,
			_e41_ = 1,
			_e42_ = 2,
			_e43_ = 3,
			_e44_ = 4
		}

		/// <summary>
		/// The node being edited in node mode. In page mode it may be null; when it is set, it is
		/// the first level FillAttributes reads after the page and the starting point for frame and
		/// attribute-value lookups.
		/// </summary>
		private global::GalriVia._ce6_ node;

		/// <summary>
		/// The page being edited, or null in node mode. Almost every method branches on this field;
		/// OnOrientationPreviewPaint reads it directly because its tab is removed in node mode.
		/// </summary>
		private global::GalriVia._c5f_ circ;
		
		/// <summary>
		/// Main window passed by the caller. Page idents are taken from its Project, and it is
		/// called for the grid's action button, for archiving changes and after the attributes tab
		/// is left.
		/// </summary>
		private global::EvviVan._c2d_ mainWindow;

		/// <summary>
		/// Handed to every page object, file reader and picker form this dialog creates, so loaded
		/// frames and previews are built against the same object.
		/// </summary>
		private global::GalriVia._cba_ knowledgeBase;

		/// <summary>
		/// Reader created once in the constructor. It loads frame files for AddFrameAttributes and
		/// the frame preview, and supplies the bitmap callback for the frame browse dialog.
		/// </summary>
		private global::GalriVia._cf4_ xml;

		/// <summary>
		/// Project the page or node belongs to. The page-mode checks tolerate null, while node mode
		/// reads prj.file_name directly and so needs it set.
		/// </summary>
		private global::GalriVia._ce9_ prj;

		/// <summary> The selected tab when opening the dialog </summary>
		private global::EvviVan._c58_._f109c_ tab;

		/// <summary> The ident of the selected character encoding </summary>
		public string selectedLanguageIdent;
		/// <summary>
		/// Result read by the caller after OK. OnOkClick sets it to null when the language is
		/// inherited, otherwise to the ident of the selected combo entry, or leaves the stored
		/// ident if nothing is selected.
		/// </summary>
		public string _fed3_ { get { return selectedLanguageIdent; } }

		/// <summary> The name of the selected translation table </summary>
		public string translationTable;
		/// <summary>
		/// Result after OK: the translation table name stored on the page or node, or null when the
		/// language is inherited. OnOkClick does not take it from the combo.
		/// </summary>
		public string _f109d_ { get { return translationTable; } }

		/// <summary> The name of the selected custom (user) translation </summary>
		public string customTranslation;
		/// <summary>
		/// Result after OK: the stored custom translation name, or null when the language is
		/// inherited.
		/// </summary>
		public string _f109e_ { get { return customTranslation; } }

		/// <summary>
		/// Fixed en-US number format with user overrides switched off, so '.' is the decimal
		/// separator whatever the user's culture. OnOkClick first turns ',' into '.', so '297,5'
		/// and '297.5' both parse to 297.5.
		/// </summary>
		public static global::System.Globalization.NumberFormatInfo numberFormat = new global::System.Globalization.CultureInfo("en-US", false).NumberFormat;
		
		/// <summary> The name of the attribute to be selected in list </summary>
		private string selectedAttribute;

		/// <summary> Available character encodings </summary>
		private global::GalriVia._c5d_._sc_[] languages;

		private string[] translationFiles;
		/// <summary>
		/// Set only by OnEditFrameClick after OnOkClick succeeded. Through _f10a0_ it tells the
		/// caller that the dialog was closed by the frame's edit button.
		/// </summary>
		public bool editDrawingFrame;
		public bool _f10a0_ { get { return editDrawingFrame; } }
		public bool adoptPageDividers;
		public int rowCount;
		public global::GalriVia._c84_._f14e3_ rowNumbering;
		public string rowFirstItem;
		public bool rowDescending;
		public int columnCount;
		public global::GalriVia._c84_._f14e3_ columnNumbering;
		public string columnFirstItem;
		public bool columnDescending;
		private bool pageDividersChanged;

		private global::System.ComponentModel.IContainer components;
		public global::System.Windows.Forms.Button ButtonCancel;

		public global::System.Windows.Forms.Button ButtonOK;
		/// <summary>
		/// Attribute grid with five columns in this order: 0 name, 1 value, 2 action button, 3
		/// inherit check box, 4 comment. Handlers address cells by these indexes, and rows built in
		/// code must add their cells in the same order.
		/// </summary>
		public global::System.Windows.Forms.DataGridView dataGridViewAttributes;
		private global::System.Windows.Forms.Button buttonBrowseFrame;
		private global::System.Windows.Forms.PictureBox pictureBoxFrame;
		private global::System.Windows.Forms.TextBox textBoxFrameFile;
		private global::System.Windows.Forms.Label labelFrameFile;

		private global::System.Windows.Forms.TextBox textBoxDescription;
		private global::System.Windows.Forms.Label labelDescription;

		private global::System.Windows.Forms.GroupBox groupBoxDrawingFrame;

		private global::System.Windows.Forms.GroupBox groupBoxProperties;

		private global::System.Windows.Forms.TextBox textBoxFileName;
		private global::System.Windows.Forms.Label label3;
		private global::System.Windows.Forms.Button buttonReloadFrameAttributes;
		private global::System.Windows.Forms.Button buttonRemoveFrame;
		private global::System.Windows.Forms.CheckBox checkBoxInheritFrame;
		private global::System.Windows.Forms.Button buttonPickFrame;
		private global::System.Windows.Forms.TabControl tabControl;
		private global::System.Windows.Forms.TabPage tabPageAttributes;
		private global::System.Windows.Forms.TabPage tabPageEncryption;
		private global::System.Windows.Forms.TabPage tabPageDrawingSize;
		private global::System.Windows.Forms.GroupBox groupBoxPaperDimensions;
		private global::System.Windows.Forms.RadioButton radioButtonUserDefinedSize;
		private global::System.Windows.Forms.RadioButton radioButtonStandardSize;
		private global::System.Windows.Forms.ComboBox comboBoxStandardSize;
		private global::System.Windows.Forms.GroupBox groupBoxOrientation;
		private global::System.Windows.Forms.RadioButton radioButtonLandscape;
		private global::System.Windows.Forms.RadioButton radioButtonPortrait;
		private global::System.Windows.Forms.ComboBox comboBoxPaperUnit;
		private global::System.Windows.Forms.Label labelPaperHeight;
		private global::System.Windows.Forms.Label labelPaperWidth;
		private global::System.Windows.Forms.Panel panelOrientationPreview;
		private global::System.Windows.Forms.TextBox textBoxPaperHeight;
		private global::System.Windows.Forms.TextBox textBoxPaperWidth;
		private global::System.Windows.Forms.DataGridViewTextBoxColumn columnAttribute;
		private global::System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
		private global::System.Windows.Forms.DataGridViewButtonColumn columnAction;
		private global::GalriVia._caf_._cb0_ Inherit;
		private global::System.Windows.Forms.DataGridViewTextBoxColumn Comment;
		private global::System.Windows.Forms.TabPage tabPageLanguage;
		private global::System.Windows.Forms.ComboBox comboBoxLanguage;
		private global::System.Windows.Forms.CheckBox checkBoxInheritLanguage;
		private global::System.Windows.Forms.TabPage tabPageArchiving;
		private global::System.Windows.Forms.CheckBox checkBoxArchiveProject;
		private global::System.Windows.Forms.GroupBox groupBoxArchiveNote;
		private global::System.Windows.Forms.Label labelArchiveNote;
		public global::System.Windows.Forms.Button buttonHelp;
		private global::System.Windows.Forms.Button buttonBrowseFileName;
		private global::System.Windows.Forms.SaveFileDialog saveFileDialog;
		private global::GalriVia._caf_._cb0_ inheritColumn1;
		private global::GalriVia._caf_._cb0_ inheritColumn2;
		private global::GalriVia._caf_._cb0_ inheritColumn3;
		private global::System.Windows.Forms.CheckBox checkBoxAdoptSizeFromFrame;
		private global::System.Windows.Forms.Button buttonEditFrame;
		private global::System.Windows.Forms.TabPage tabPageBasicUnitLength;
		private global::System.Windows.Forms.Label labelUnitLength;
		private global::System.Windows.Forms.ComboBox comboBoxUnitLengthUnit;
		private global::System.Windows.Forms.TextBox textBoxUnitLength;
		private global::System.Windows.Forms.RadioButton radioButtonUnit15;
		private global::System.Windows.Forms.RadioButton radioButtonUnitUserDefined;
		private global::System.Windows.Forms.RadioButton radioButtonUnit20;
		private global::System.Windows.Forms.RadioButton radioButtonUnit25;
		private global::System.Windows.Forms.CheckBox checkBoxRecalculateDimensions;
		private global::System.Windows.Forms.TabPage tabPageDesignation;
		private global::DsgnCtrl._c11a_ designationControl;
		private global::System.Windows.Forms.CheckBox checkBoxInheritDesignation;
		private global::System.Windows.Forms.GroupBox groupBoxLocation;
		private global::System.Windows.Forms.CheckBox checkBoxInheritLocation;
		private global::System.Windows.Forms.TextBox textBoxLocation;
		private global::System.Windows.Forms.GroupBox groupBoxCircuit;
		private global::System.Windows.Forms.CheckBox checkBoxInheritCircuit;
		private global::System.Windows.Forms.TextBox textBoxCircuit;
		private global::System.Windows.Forms.GroupBox groupBoxInstallation;
		private global::System.Windows.Forms.CheckBox checkBoxInheritInstallation;
		private global::System.Windows.Forms.TextBox textBoxInstallation;
		private global::System.Windows.Forms.GroupBox groupBoxDefaultView;
		private global::System.Windows.Forms.RadioButton radioButtonPartsList;
		private global::System.Windows.Forms.RadioButton radioButtonCircuitDrawing;
		private global::System.Windows.Forms.TextBox textBoxPassword;
		private global::System.Windows.Forms.Label labelPassword;
		private global::System.Windows.Forms.CheckBox checkBoxEnableEncryption;
		private global::System.Windows.Forms.GroupBox groupBoxEncryptionNote;
		private global::System.Windows.Forms.Label labelEncryptionNote;
		private global::System.Windows.Forms.Label labelCustomTranslations;
		private global::System.Windows.Forms.ComboBox comboBoxTranslationTable;
		private global::System.Windows.Forms.ComboBox comboBoxCustomTranslation;
		private global::System.Windows.Forms.Label labelProductCatalogue;
		private global::System.Windows.Forms.GroupBox groupBoxTranslationTable;
		private global::System.Windows.Forms.TabPage tabPageReferences;
		private global::System.Windows.Forms.CheckBox checkBoxInheritReferences;
		private global::RefCtrl._c134_ referencesControl;
		private global::System.Windows.Forms.TextBox textBoxPageNumber;
		private global::System.Windows.Forms.Label labelPageNumber;
		private global::System.Windows.Forms.TabPage tabPagePageDividers;
		private global::System.Windows.Forms.CheckBox checkBoxAdoptDividersFromFrame;
		private global::System.Windows.Forms.GroupBox groupBoxDividerColumns;
		private global::System.Windows.Forms.CheckBox checkBoxColumnsDescending;
		private global::System.Windows.Forms.Label labelColumnsFirstItem;
		private global::System.Windows.Forms.TextBox textBoxColumnsFirstItem;
		private global::System.Windows.Forms.ComboBox comboBoxColumnsNumbering;
		private global::System.Windows.Forms.Label labelColumnsNumbering;
		private global::System.Windows.Forms.NumericUpDown numericUpDownColumns;
		private global::System.Windows.Forms.Label labelColumnsNumber;
		private global::System.Windows.Forms.Button buttonResetDividers;
		private global::System.Windows.Forms.GroupBox groupBoxDividerRows;
		private global::System.Windows.Forms.CheckBox checkBoxRowsDescending;
		private global::System.Windows.Forms.Label labelRowsFirstItem;
		private global::System.Windows.Forms.TextBox textBoxRowsFirstItem;
		private global::System.Windows.Forms.ComboBox comboBoxRowsNumbering;
		private global::System.Windows.Forms.Label labelRowsNumbering;
		private global::System.Windows.Forms.NumericUpDown numericUpDownRows;
		private global::System.Windows.Forms.Label labelRowsNumber;
		private global::System.Windows.Forms.ToolStrip toolStrip1;
		private global::System.Windows.Forms.ToolStripButton toolStripButtonShowTranslationTable;

		/// <summary>
		/// Runs when a cell value is committed; only the inherit column matters. Checking it copies
		/// the value and comment for the row's name from the source level (the page's node in page
		/// mode, the parent in node mode) and locks name, value and comment with the _f18e3_ style.
		/// Clearing it unlocks them with _f18e4_ and leaves the copied text in place for editing.
		/// </summary>
		public void OnAttributeCellValueChanged(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 3)
			{
				global::GalriVia._caf_ c = (global::GalriVia._caf_)dataGridViewAttributes.Rows[e.RowIndex].Cells[3];
				if (c.Value != null && ((bool)c.Value))
				{
					// A root node in node mode has no parent to copy from. Its box changes state,
					// but the cells stay editable and unchanged.
					if ((circ != null) || (node.Parent != null))
					{
						global::GalriVia._ce6_ nd;
						if (circ != null)
							nd = node; 
						else
							nd = node.Parent; 

						global::System.Windows.Forms.DataGridViewTextBoxCell c0 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[0];
						global::System.Windows.Forms.DataGridViewTextBoxCell c1 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[1];
						global::System.Windows.Forms.DataGridViewTextBoxCell c4 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[4];
						c1.Value = nd._f1bdc_(c0.Value.ToString());
						c4.Value = nd._f1bdd_(c0.Value.ToString());

						c0.ReadOnly = c1.ReadOnly = c4.ReadOnly = true;
						c0.Style = c1.Style = c4.Style = global::GalriVia._caf_._f18e3_;
					}
				}
				else
				{
					global::System.Windows.Forms.DataGridViewTextBoxCell c0 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[0];
					global::System.Windows.Forms.DataGridViewTextBoxCell c1 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[1];
					global::System.Windows.Forms.DataGridViewTextBoxCell c4 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[4];
					c0.ReadOnly = c1.ReadOnly = c4.ReadOnly = false;
					c0.Style = c1.Style = c4.Style = global::GalriVia._caf_._f18e4_;
				}
			}

			// Forces a repaint so the new read-only styles show at once.
			dataGridViewAttributes.Invalidate();
		}

		/// <summary>
		/// Commits a pending edit as soon as the cell becomes dirty. For the inherit check box this
		/// makes CellValueChanged fire on the click itself, instead of when the user leaves the
		/// cell.
		/// </summary>
		private void OnAttributeCurrentCellDirtyStateChanged(object sender, global::System.EventArgs e)
		{
			if (dataGridViewAttributes.IsCurrentCellDirty)
				dataGridViewAttributes.CommitEdit(global::System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Handles clicks in the inherit and action columns. The action button deletes the row when
		/// the row's inherit cell is disabled. Otherwise it passes the node stored in the button's
		/// Tag, together with the row's name, to mainWindow._fbaf_. If the row is set to inherit,
		/// it then reloads value and comment from that node (page mode) or from its parent.
		/// </summary>
		private void OnAttributeCellClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Clicks on a header report row index -1, and Rows[-1] throws. The catch below ends
			// such a click silently, like any other failure in this handler.
			try
			{
				// An inherit check box can only be toggled on a row whose inherit cell
				// FillAttributes enabled, that is, a name found in the inherited name list.
				if (e.ColumnIndex == 3)
				{
					global::GalriVia._caf_ c = (global::GalriVia._caf_)dataGridViewAttributes.Rows[e.RowIndex].Cells[3];
					c.ReadOnly = !(c.Enabled);
				}

				if (e.ColumnIndex == 2)
				{
					global::GalriVia._caf_ c = (global::GalriVia._caf_)dataGridViewAttributes.Rows[e.RowIndex].Cells[3];
					global::System.Windows.Forms.DataGridViewButtonCell cell = (global::System.Windows.Forms.DataGridViewButtonCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[2];
					if (c != null && !dataGridViewAttributes.Rows[e.RowIndex].IsNewRow)
					{
						// A row without an enabled inherit cell shows the delete caption set in
						// the Load handler, so its button removes the row.
						if (c.Enabled == false)
							dataGridViewAttributes.Rows.Remove(dataGridViewAttributes.Rows[e.RowIndex]);
						else
						{
							global::GalriVia._ce6_ nd = (global::GalriVia._ce6_)cell.Tag;
							if (nd != null)
							{
								// Both the form and the grid are disabled while the main window
								// handles the request, so this dialog takes no further input until
								// the call returns and they are enabled again.
								this.Enabled = false;
								dataGridViewAttributes.Enabled = false;
								mainWindow._fbaf_(nd, ((global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[0]).Value.ToString());
								dataGridViewAttributes.Enabled = true;
								this.Enabled = true;

								// The value source here is the Tag node in page mode and its
								// parent in node mode. OnAttributeCellValueChanged starts from the
								// dialog's own node instead.
								if ((circ != null) || (nd.Parent != null))
								{
									if (c.Value != null && ((bool)c.Value))
									{
										global::GalriVia._ce6_ nd2;
										if (circ != null)
											nd2 = nd; 
										else
											nd2 = nd.Parent; 

										global::System.Windows.Forms.DataGridViewTextBoxCell c0 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[0];
										global::System.Windows.Forms.DataGridViewTextBoxCell c1 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[1];
										global::System.Windows.Forms.DataGridViewTextBoxCell c4 = (global::System.Windows.Forms.DataGridViewTextBoxCell)dataGridViewAttributes.Rows[e.RowIndex].Cells[4];
										c1.Value = nd2._f1bdc_(c0.Value.ToString());
										c4.Value = nd2._f1bdd_(c0.Value.ToString());
									}
								}
							}
						}
					}
				}
			} 
			catch
			{
			}
		}

		/// <summary>
		/// Builds the controls, then sets mode-specific texts and limits and stores the arguments.
		/// Nothing is read from the page or node until the Load handler calls InitializeValues.
		/// </summary>
		public _c58_(global::GalriVia._c5f_ circuit, global::GalriVia._ce6_ tree_node, global::GalriVia._ce9_ project, global::GalriVia._cba_ kb, global::EvviVan._c2d_ wnd, global::EvviVan._c58_._f109c_ activated_tab, string selected_attrib, global::GalriVia._c5d_._sc_[] dlangs, string[] trans_files)
		{		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (circuit != null)
			{
				if (circuit._f1246_ == global::GalriVia._c5f_._f1245_.Circuit)
					Text = "~MenuItemCircuitPage";
				else
					Text = "~TitlePartsList";
					
				// Page-divider counts are limited to 1..99, matching the '1..99' numbering entry
				// offered in the divider combos.
				numericUpDownRows.Minimum = numericUpDownColumns.Minimum = new decimal(1);
				numericUpDownRows.Maximum = numericUpDownColumns.Maximum = new decimal(99);
			}
			else
			if (tree_node.Parent == null)
				Text = "~TitleProject";

			// Frame and inherit-column labels are replaced before the _c81_ calls below run over
			// the form, its grid columns and its toolbar items. The lookup of the column named
			// "Inherit" is wrapped in try, so a failed lookup cannot stop construction.
			checkBoxInheritFrame.Text = "~OptionInheritFromProject";
			try
			{ dataGridViewAttributes.Columns["Inherit"].HeaderText = "~ColumnHeaderInheritFromProject"; }
			catch
			{ }
			
			global::GalriVia._c81_._fdd0_(this);
			global::GalriVia._c81_._f14bb_(dataGridViewAttributes.Columns);
			global::GalriVia._c81_._fdd0_(toolStrip1.Items);

			// The arguments are kept for InitializeValues and the handlers; the reader is built
			// here from the knowledge base.
			mainWindow = wnd;
			tab = activated_tab;
			circ = circuit;
			node = tree_node;
			knowledgeBase = kb;
			xml = new global::GalriVia._cf4_(knowledgeBase);								
			prj = project;
			selectedAttribute = selected_attrib;
			languages = dlangs;
			translationFiles = trans_files;
		}

		/// <summary>
		/// Walks up from node while its layout's _f14f8_ flag is set (the flag OnOkClick copies
		/// from the inherit-frame box). Returns the first node that has its own frame, or null when
		/// the root inherits too or node is null. Example: root A has its own frame, and child B
		/// and grandchild C both inherit; FindFrameOwner(C) visits C, B and A and returns A.
		/// </summary>
		private global::GalriVia._ce6_ FindFrameOwner(global::GalriVia._ce6_ node)
		{
			if (node == null)
				return null;

			if (node._f1247_._f14f8_ == true)
			{
				if (node.Parent != null)
					return FindFrameOwner(node.Parent);
				else
					return null;
			}

			return node;
		}

		private global::GalriVia._ce6_ FindDesignationOwner(global::GalriVia._ce6_ node)
		{
			if (node == null)
				return null;

			if (node._f119e_.inherit == false)
			{
				return node;
			}

			if (node.Parent != null)
				return FindDesignationOwner(node.Parent);

			return null;
		}

		/// <summary>
		/// Returns the raw attribute name of a row: the name cell's string Tag when present, else
		/// its displayed text, and null for an empty cell or any error. Rows built from '~' names
		/// show text from _c81_._f14bd_ but keep the key in the Tag, so comparisons and saving use
		/// the key.
		/// </summary>
		private string GetAttributeName(global::System.Windows.Forms.DataGridViewRow row)
		{
			try
			{
				if (row.Cells[0].Value != null)
				{
					string s = row.Cells[0].Value.ToString();
					if ((row.Cells[0].Tag != null) && (row.Cells[0].Tag is string))
						s = (string)row.Cells[0].Tag;
					
					return s;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Linear scan over all grid rows comparing raw names, so a '~' key matches even while its
		/// row shows different text.
		/// </summary>
		private bool ContainsAttribute(string name)
		{
			foreach (global::System.Windows.Forms.DataGridViewRow row in dataGridViewAttributes.Rows)
			{
				string s = GetAttributeName(row);
				if ((s != null) && (s == name))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Loads the frame file, falling back to the page constructor, and adds an empty row for
		/// each attribute name declared by the frame's components that the grid lacks. Only
		/// components whose _f172f_ is set, whose _f1600_ is true and whose _f17e3_ is null
		/// contribute, and names starting with '%' are skipped. The new rows carry no row Tag, so
		/// OnOkClick stores them as new attributes without an old ID.
		/// </summary>
		private void AddFrameAttributes(string filename)
		{
			global::GalriVia._c5f_ c = xml._f1f13_(filename, null);

			if (c == null)
				c = new global::GalriVia._c5f_(filename, knowledgeBase);
			if (c == null)
				return;

			// The ident comes from the page's _f125b_ with the main window's project, or from the
			// node's _f1bd7_. The language tab matches its entries against values from these same
			// methods.
			string id;
			
			if (circ != null)
				id = circ._f125b_(mainWindow.Project);
			else
				id = node._f1bd7_();

			global::System.Windows.Forms.DataGridViewCellStyle cs = new global::System.Windows.Forms.DataGridViewCellStyle();
			cs.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.ControlLight);

			foreach (global::GalriVia.FTComponent cmp in c._f336_)
			{
				if ((cmp._f1539_._f172f_ != null) && (cmp._f1539_._f172f_._f1600_) && (cmp._f17e3_ == null))
				{
					foreach (string name in cmp._f1539_._f172f_._f15f6_)
					{
						// ContainsAttribute keeps repeated calls, such as a reload, from adding a
						// second row for a name already listed.
						if (ContainsAttribute(name) == false && !(name.StartsWith("%")))
						{
							bool ro = false;

							global::System.Windows.Forms.DataGridViewTextBoxCell cell0 = new global::System.Windows.Forms.DataGridViewTextBoxCell();
								string s = name;
								if (name.StartsWith("~"))
								{
									s = global::GalriVia._c81_._f14bd_(name, id);
									cell0.Style = cs;
									ro = true;
								}

							cell0.Tag = name;
							cell0.Value = s;

							global::System.Windows.Forms.DataGridViewTextBoxCell cell1 = new global::System.Windows.Forms.DataGridViewTextBoxCell();

							global::System.Windows.Forms.DataGridViewButtonCell cell2 = new global::System.Windows.Forms.DataGridViewButtonCell();
							
							global::GalriVia._caf_ cell4 = new global::GalriVia._caf_();
							
							global::System.Windows.Forms.DataGridViewTextBoxCell cell3 = new global::System.Windows.Forms.DataGridViewTextBoxCell();

							global::System.Windows.Forms.DataGridViewRow rw = new global::System.Windows.Forms.DataGridViewRow();
							// Cells must follow the column order. cell4 is the inherit cell and
							// goes in position 3; cell3 is the comment and goes last, despite the
							// variable names.
							rw.Cells.AddRange(new global::System.Windows.Forms.DataGridViewCell[] {	cell0, cell1, cell2, cell4, cell3 });

							dataGridViewAttributes.Rows.Add(rw);

							// A '~' name row keeps its generated text locked; the flag is applied
							// once the row belongs to the grid.
							if (ro)
								cell0.ReadOnly = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// The references control can be edited only while the box is not set to inherit.
		/// </summary>
		private void OnInheritReferencesCheckedChanged(object sender, global::System.EventArgs e)
		{
			referencesControl.Enabled = !(checkBoxInheritReferences.Checked);
		}

		/// <summary>
		/// Collects attribute names from the root down to tree_node, without duplicates and in
		/// root-first order. Example: root {A, B} and child {B, C} give [A, B, C]. Page mode passes
		/// the page's node, so that node's own names count; node mode passes the parent, so the
		/// edited node's own names do not.
		/// </summary>
		private global::System.Collections.ArrayList CollectAttributeNames(global::GalriVia._ce6_ tree_node)
		{
			global::System.Collections.ArrayList al;
			if (tree_node.Parent != null)
				al = CollectAttributeNames(tree_node.Parent);
			else
				al = new global::System.Collections.ArrayList();

			if (tree_node._f1838_ != null)
			{
				if (tree_node._f1838_.Count > 0)
				{
					foreach (global::GalriVia.FTComponent._c97_ attrib in tree_node._f1838_)
					{
						if (!(al.Contains(attrib.name)))
							al.Add(attrib.name);
					}
				}
			}
			return al;
		}

		/// <summary>
		/// Adds grid rows for the page (first call) and then for each level up the node chain,
		/// recursing at the end. added_attribs holds the names already shown, so the nearest level
		/// wins: a name defined on both the page and its node appears once, with the page's value.
		/// Entries flagged inherited are skipped at every level.
		/// </summary>
		private void FillAttributes(global::GalriVia._c5f_ circuit, global::GalriVia._ce6_ tree_node, global::System.Collections.ArrayList inheritedNames, global::System.Collections.ArrayList added_attribs)
		{
			global::System.Collections.Generic.List<global::GalriVia.FTComponent._c97_> attributes;

			if (circuit != null)
				attributes = circuit._f1838_;
			else
				attributes = tree_node._f1838_;
			
			if (attributes != null)
			{
				string circuit_id;

				if (circuit != null)
					circuit_id = circuit._f125b_(mainWindow.Project);
				else
					circuit_id = tree_node._f1bd7_();

				global::System.Windows.Forms.DataGridViewCellStyle cs = new global::System.Windows.Forms.DataGridViewCellStyle();
				cs.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.ControlLight);

				global::System.Windows.Forms.DataGridViewRow row_to_make_current = null;
				foreach (global::GalriVia.FTComponent._c97_ attrib in attributes)
				{
					if (!(attrib.inherited))
					{
						if (circ == null)
							node._f12ef_(attrib.name);
						else
							circ._f12ef_(attrib.name);

						// Only the object being edited is writable: the page when a page is
						// passed, or the dialog's own node at the first node-mode level. Every row
						// from a higher level is shown with inherit checked, locked and styled
						// _f18e3_. Example: when editing child C whose parent P defines X, the
						// call for P has write_access false, so X appears checked and locked.
						bool write_access = ((circuit != null) || ((circ == null) && (node == tree_node)));

						if (!(added_attribs.Contains(attrib.name)))
						{
							bool ro = false;
							added_attribs.Add(attrib.name);
							global::System.Windows.Forms.DataGridViewTextBoxCell cell0 = new global::System.Windows.Forms.DataGridViewTextBoxCell();

								string s = attrib.name;
								if (attrib.name.StartsWith("~"))
								{
									s = global::GalriVia._c81_._f14bd_(attrib.name, circuit_id);
									cell0.Style = cs;
									ro = true;
								}

							cell0.Tag = attrib.name;
							cell0.Value = s;

							global::System.Windows.Forms.DataGridViewTextBoxCell cell1 = new global::System.Windows.Forms.DataGridViewTextBoxCell();
							string s1 = attrib.value.ToString();
							cell1.Value = s1;

							global::System.Windows.Forms.DataGridViewButtonCell cell2 = new global::System.Windows.Forms.DataGridViewButtonCell();
							
							global::GalriVia._caf_ cell4 = new global::GalriVia._caf_();
							
							global::System.Windows.Forms.DataGridViewTextBoxCell cell3 = new global::System.Windows.Forms.DataGridViewTextBoxCell();
							cell3.Value = attrib.comment;
							cell3.ToolTipText = attrib.comment;

							global::System.Windows.Forms.DataGridViewRow rw = new global::System.Windows.Forms.DataGridViewRow();
							rw.Cells.AddRange(new global::System.Windows.Forms.DataGridViewCell[] {	cell0, cell1, cell2, cell4, cell3 });
							// The row keeps the original attribute object. OnOkClick compares its
							// name with the edited name to detect renames, and reuses its ID.
							rw.Tag = attrib;

							// The row for the attribute requested by the caller becomes current
							// once it is added, with its value cell focused.
							if ((selectedAttribute != null) && (attrib.name == selectedAttribute))
								row_to_make_current = rw;

							if (write_access == false)
							{
								cell4.Value = true;

								cell0.ReadOnly = cell1.ReadOnly = cell3.ReadOnly = true;
								cell0.Style = cell1.Style = cell3.Style = global::GalriVia._caf_._f18e3_;
							}

							// Names found in inheritedNames get a 'find target' caption and an
							// enabled inherit cell. The button's Tag holds the node
							// OnAttributeCellClick will pass on: what tree_node's parent's _f1bde_
							// returns for the name, or tree_node itself at the root or when that
							// lookup returns null.
							if (inheritedNames != null && inheritedNames.Contains(attrib.name))
							{
								cell2.Value = " " + global::GalriVia._c81_._f14bb_("~ButtonFindTarget") + " ";
								cell4.Enabled = true;
								cell4.Style = global::GalriVia._caf_._f18e4_;

								if (tree_node.Parent != null)
									cell2.Tag = tree_node.Parent._f1bde_(attrib.name);
								else 
									cell2.Tag = tree_node;

								if (cell2.Tag == null)
									cell2.Tag = tree_node;
							}
														
							dataGridViewAttributes.Rows.Add(rw);

							if (ro)
								cell0.ReadOnly = true;

							if (row_to_make_current != null)
								dataGridViewAttributes.CurrentCell = row_to_make_current.Cells[1];
						}
					}
				}
			}
						
			// After the page, the page's node is filled, stopping if there is none. After a node,
			// its parent is filled, and so on until the root is done.
			if (circuit != null)
			{
				if (tree_node == null)
					return;
					
				FillAttributes(null, tree_node, inheritedNames, added_attribs);
				return;
			}

			if (tree_node.Parent != null)
				FillAttributes(null, tree_node.Parent, inheritedNames, added_attribs);
		}

		/// <summary>
		/// Draws a white sheet in the preview panel, shortened along one side by a quarter of the
		/// other and centred. For the 72 x 72 panel, Inflate(-1,-1) leaves 70 x 70 at (1,1).
		/// Landscape cuts the height by 70 / 4 = 17 to 53 and moves the sheet down by (70 - 53) / 2
		/// = 8; portrait does the same to the width.
		/// </summary>
		private void OnOrientationPreviewPaint(object sender, global::System.Windows.Forms.PaintEventArgs e)
		{
			global::System.Drawing.Graphics g = e.Graphics;
			
			global::System.Drawing.Rectangle r = panelOrientationPreview.ClientRectangle;
			r.Inflate(-1, -1);
			if (circ._ff4c_._f1501_)
			{
				r.Height -= r.Width / 4;
				r.Offset(0, (r.Width - r.Height) / 2);
			}
			else
			{
				r.Width -= r.Height / 4;
				r.Offset((r.Height - r.Width) / 2, 0);
			}

			g.FillRectangle(global::System.Drawing.Brushes.White, r);
			g.DrawRectangle(global::System.Drawing.Pens.Black, r);
		}

		/// <summary>
		/// Invalidating makes the panel raise Paint, which redraws from the page's current
		/// orientation flag.
		/// </summary>
		private void UpdateOrientationPreview()
		{
			panelOrientationPreview.Invalidate();
		}

		/// <summary>
		/// Copies the page or node into the controls; the Load handler calls it once, after wiring
		/// the grid events. Several assignments here set Checked or Text and thereby run handlers
		/// of this class, which fill text boxes and enable or disable controls, so the order of the
		/// statements below matters.
		/// </summary>
		public void InitializeValues()
		{
			this.SuspendLayout();

			dataGridViewAttributes.Rows.Clear();

			global::System.Collections.ArrayList inheritedAttributes = null;

			global::GalriVia._c85_ thisLayout = null;

			// The language, designation and references tabs are removed in both modes before the
			// branches below.
			tabControl.TabPages.Remove(tabPageLanguage);
			tabControl.TabPages.Remove(tabPageDesignation);
			tabControl.TabPages.Remove(tabPageReferences);
			
			// allow_conditional_references is false for the root in node mode. In page mode it is
			// false when there is no project tree or the tree's _f1202_ rejects the page. When
			// false, it disables the installation, circuit, location and frame inherit boxes.
			bool allow_conditional_references = true;
			if (circ == null && node.Parent == null)
				allow_conditional_references = false;
			if (circ != null && (prj == null || prj._f1bf4_ == null || !prj._f1bf4_._f1202_(circ)))
				allow_conditional_references = false;

			if (circ != null)
			{
				if (prj != null && prj._f1bf4_!=null && prj._f1bf4_._f1202_(circ))
				{
					if (prj._fc3c_ == true)
					{
						// If a project will be archived and the file is a part of the archived project, the  
						// file cannot be renamed.
						
						textBoxFileName.ReadOnly = true;
						buttonBrowseFileName.Enabled = false;
					}
				}

				tabControl.TabPages.Remove(tabPageArchiving);
				textBoxDescription.Text = circ.description;
				textBoxPageNumber.Text = circ._f123f_;
				// For a page of an archived project the file-name box stays empty, and OnOkClick
				// then builds a name from page number and description.
				if (prj == null || prj._f1bf4_ == null || prj._fc3c_ == false || prj._f1bf4_._f1202_(circ) == false)
					textBoxFileName.Text = circ.file_name;

				if (node != null)
				{
					inheritedAttributes = CollectAttributeNames(node);
				}

				thisLayout = circ._f1247_;

				if (languages != null)
				{
					// The page's language ident selects the matching combo entry. Each copy's
					// display text is the _c81_._f14bb_ text for its key, or that text followed by
					// ' - ' and the _f14bd_ text when the two differ.
					string id = circ._f125b_(prj);
					foreach (global::GalriVia._c5d_._sc_ e in languages)
					{
						global::GalriVia._c5d_._sc_ cs = new global::GalriVia._c5d_._sc_();
						cs.ident = e.ident;
						cs._f1153_ = e._f1153_;
						string tid = global::GalriVia._c81_._f14bb_(e._f1153_);
						string tid2 = global::GalriVia._c81_._f14bd_(e._f1153_, e.ident);

						if (tid == tid2)
							cs._f1154_ = tid;
						else
							cs._f1154_ = tid + " - " + tid2;
						
						comboBoxLanguage.Items.Add(cs);
						if (id == cs.ident)
							comboBoxLanguage.SelectedItem = cs;
					}
				}

				// A null own language means the page inherits. Checking the box runs
				// OnInheritLanguageCheckedChanged, which selects the inherited entries.
				if (circ._f9d4_ == null)
				{
					checkBoxInheritLanguage.Checked = true;
					comboBoxLanguage.Enabled = false;
				}

				// Width and height are rounded to two decimals and formatted in the current
				// culture, which may show a comma. OnOkClick turns commas back into points before
				// parsing.
				textBoxPaperWidth.Text = string.Format("{0:G}", System.Math.Round(circ._ff4c_._f14ff_, 2));
				textBoxPaperHeight.Text = string.Format("{0:G}", System.Math.Round(circ._ff4c_._f1500_, 2));

				// Unit combo indexes follow its items: 0 is 'mm', 1 is 'cm', 2 is 'in'. An
				// unmatched unit leaves no selection.
				if (circ._ff4c_.unit == global::GalriVia._f14f9_._e56_)
					comboBoxPaperUnit.SelectedIndex = 0;
				else if (circ._ff4c_.unit == global::GalriVia._f14f9_._e57_)
					comboBoxPaperUnit.SelectedIndex = 1;
				else if (circ._ff4c_.unit == global::GalriVia._f14f9_._e59_)
					comboBoxPaperUnit.SelectedIndex = 2;

				// Looks the stored size up in the standard list, and the first match wins. Entries
				// 0-5 compare _f1503_ and _f1506_ with the millimetre figures of the list; entries
				// 6-11 compare _f1504_ and _f1507_ with the inch figures. With no match the index
				// stays -1 and the size counts as user-defined.
				if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 148) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 210))
					comboBoxStandardSize.SelectedIndex = 0;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 210) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 297))
					comboBoxStandardSize.SelectedIndex = 1;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 297) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 420))
					comboBoxStandardSize.SelectedIndex = 2;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 420) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 594))
					comboBoxStandardSize.SelectedIndex = 3;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 594) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 841))
					comboBoxStandardSize.SelectedIndex = 4;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1503_, 841) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1506_, 1189))
					comboBoxStandardSize.SelectedIndex = 5;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 8.5) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 11))
					comboBoxStandardSize.SelectedIndex = 6;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 8.5) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 14))
					comboBoxStandardSize.SelectedIndex = 7;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 11) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 17))
					comboBoxStandardSize.SelectedIndex = 8;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 17) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 22))
					comboBoxStandardSize.SelectedIndex = 9;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 22) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 34))
					comboBoxStandardSize.SelectedIndex = 10;
				else if (global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1504_, 34) && global::GalriVia._cd2_._f1b01_(circ._ff4c_._f1507_, 44))
					comboBoxStandardSize.SelectedIndex = 11;

				// List entries from 6 on are given in inches, so the unit combo is switched to
				// 'in' to match.
				if (comboBoxStandardSize.SelectedIndex >= 0)
				{
					radioButtonStandardSize.Checked = true;
					radioButtonUserDefinedSize.Checked = false;
					if (comboBoxStandardSize.SelectedIndex >= 6)
						comboBoxPaperUnit.SelectedIndex = 2;
				}
				else
				{
					radioButtonStandardSize.Checked = false;
					radioButtonUserDefinedSize.Checked = true;
				}

				// Checking the adopt box runs OnPaperSizeModeCheckedChanged, which disables every
				// size and orientation control.
				if (circ._ff4c_._f1502_ == true)
					checkBoxAdoptSizeFromFrame.Checked = true;

				// These assignments run OnOrientationCheckedChanged, which writes the same flag
				// back into the page and repaints the preview.
				radioButtonLandscape.Checked = circ._ff4c_._f1501_;
				radioButtonPortrait.Checked = !(circ._ff4c_._f1501_);
				
				UpdateOrientationPreview();

				if (circ._f124e_ == global::GalriVia._f14f9_._e56_)
					comboBoxUnitLengthUnit.SelectedIndex = 0;
				else if (circ._f124e_ == global::GalriVia._f14f9_._e57_)
					comboBoxUnitLengthUnit.SelectedIndex = 1;
				else if (circ._f124e_ == global::GalriVia._f14f9_._e59_)
					comboBoxUnitLengthUnit.SelectedIndex = 2;
	
				// The labels are rebuilt in the current culture, so 1.5 may show as '1,5'.
				radioButtonUnit15.Text = string.Format("M = {0} mm", 1.5);
				radioButtonUnit20.Text = string.Format("M = {0} mm", 2);
				radioButtonUnit25.Text = string.Format("M = {0} mm", 2.5);

				// The stored factor times 1.5 gives the millimetre labels: 1 is 1.5 mm, 4/3 is 2
				// mm and 5/3 is 2.5 mm. Any other factor selects the user-defined option.
				if (global::GalriVia._cd2_._f1b01_(circ._f1190_, 1))
					radioButtonUnit15.Checked = true;
				else
				if (global::GalriVia._cd2_._f1b01_(circ._f1190_, (double)4 / 3))
					radioButtonUnit20.Checked = true;
				else
				if (global::GalriVia._cd2_._f1b01_(circ._f1190_, (double)5 / 3))
					radioButtonUnit25.Checked = true;
				else
					radioButtonUnitUserDefined.Checked = true;

				// The form starts with the 1.5 mm option checked and the fields enabled. Selecting
				// that option again raises no CheckedChanged, so the fields are disabled here
				// explicitly for any preset.
				if (!(radioButtonUnitUserDefined.Checked))
					textBoxUnitLength.Enabled = comboBoxUnitLengthUnit.Enabled = false;

				// Display the line width in a more convenient unit depending on the basic unit length

				textBoxUnitLength.Text = string.Format("{0}", global::GalriVia._cd4_._f1b2f_(circ._f1190_ * 1.5, circ._f124e_));

				// The designation control gets the page's designation and stays disabled while
				// that designation is inherited.
				designationControl._f2130_(circ._f119e_);
				checkBoxInheritDesignation.Checked = circ._f119e_.inherit;

				designationControl.Enabled = !(circ._f119e_.inherit);

				// Own installation, circuit and location texts are shown as set. A null value
				// means inherit: checking the box runs the matching handler, which shows the
				// inherited text and disables the text box. Where inheritance is not allowed, null
				// leaves an empty, editable field.
				if (circ._f11a0_ != null)
					textBoxInstallation.Text = circ._f11a0_;
				else
				if (allow_conditional_references)
					checkBoxInheritInstallation.Checked = true;

				checkBoxInheritInstallation.Enabled = allow_conditional_references;

				if (circ._f11a2_ != null)
					textBoxCircuit.Text = circ._f11a2_;
				else
				if (allow_conditional_references)
					checkBoxInheritCircuit.Checked = true;

				checkBoxInheritCircuit.Enabled = allow_conditional_references;

				if (circ._f11a1_ != null)
					textBoxLocation.Text = circ._f11a1_;
				else
				if (allow_conditional_references)
					checkBoxInheritLocation.Checked = true;

				checkBoxInheritLocation.Enabled = allow_conditional_references;

				// Inherited references disable the references control.
				checkBoxInheritReferences.Checked = circ._f119f_;
				referencesControl.Enabled = !(circ._f119f_);
				tabControl.TabPages.Remove(tabPagePageDividers);
			}
			else if (node != null)
			{
				tabControl.TabPages.Remove(tabPagePageDividers);
				
				// Project files cannot be renamed
				
				textBoxFileName.ReadOnly = true;
				buttonBrowseFileName.Enabled = false;
				
				// An unnamed node takes the project file's base name, e.g. 'Plant' from
				// 'Plant.prj'. This writes into the node even if the dialog is cancelled.
				if (node.text == null || node.text.Length < 1)
					node.text = System.IO.Path.GetFileNameWithoutExtension(prj.file_name);

				textBoxDescription.Text = node.text;
				// Nodes have no page number, so the description box is stretched to the hidden
				// box's right edge to use its space.
				textBoxPageNumber.Visible = labelPageNumber.Visible = false;
				textBoxDescription.Width = textBoxPageNumber.Right - textBoxDescription.Left;
				
				textBoxFileName.Text = prj.file_name;

				if (node.Parent != null)
				{
					// Only the parent's chain is collected, so the node's own attribute names get
					// no find-target button.
					inheritedAttributes = CollectAttributeNames(node.Parent);
				}

				thisLayout = node._f1247_;

				if (node.Parent != null)
					tabControl.TabPages.Remove(tabPageEncryption);

				tabControl.TabPages.Remove(tabPageDrawingSize);

				// Node mode shows only the _f14bd_ text for each language entry.
				if (languages != null)
				{
					string id = node._f1bd7_();
					foreach (global::GalriVia._c5d_._sc_ e in languages)
					{
						global::GalriVia._c5d_._sc_ cs = new global::GalriVia._c5d_._sc_();
						cs.ident = e.ident;
						cs._f1153_ = e._f1153_;
						cs._f1154_ = global::GalriVia._c81_._f14bd_(e._f1153_, e.ident);
						
						comboBoxLanguage.Items.Add(cs);

						if (id == cs.ident)
							comboBoxLanguage.SelectedItem = cs;
					}
				}

				if (node._f9d4_ == null)
				{
					checkBoxInheritLanguage.Checked = true;
					comboBoxLanguage.Enabled = false;
				}

				// The archiving tab is kept only for the project's top node, and its box shows the
				// project's current archive flag.
				if (prj != null && node == prj._f1bf4_)
				{
					checkBoxArchiveProject.Checked = prj._fc3c_;
					labelArchiveNote.Enabled = checkBoxArchiveProject.Checked;
				}
				else
					tabControl.TabPages.Remove(tabPageArchiving);

				if (node._f124e_ == global::GalriVia._f14f9_._e56_)
					comboBoxUnitLengthUnit.SelectedIndex = 0;
				else if (node._f124e_ == global::GalriVia._f14f9_._e57_)
					comboBoxUnitLengthUnit.SelectedIndex = 1;
				else if (node._f124e_ == global::GalriVia._f14f9_._e59_)
					comboBoxUnitLengthUnit.SelectedIndex = 2;

				radioButtonUnit15.Text = string.Format("M = {0} mm", 1.5);
				radioButtonUnit20.Text = string.Format("M = {0} mm", 2);
				radioButtonUnit25.Text = string.Format("M = {0} mm", 2.5);

				if (global::GalriVia._cd2_._f1b01_(node._f1190_, 1))
					radioButtonUnit15.Checked = true;
				else
				if (global::GalriVia._cd2_._f1b01_(node._f1190_, (double)4 / 3))
					radioButtonUnit20.Checked = true;
				else
				if (global::GalriVia._cd2_._f1b01_(node._f1190_, (double)5 / 3))
					radioButtonUnit25.Checked = true;
				else
					radioButtonUnitUserDefined.Checked = true;

				if (!(radioButtonUnitUserDefined.Checked))
					textBoxUnitLength.Enabled = comboBoxUnitLengthUnit.Enabled = false;

				// Display the line width in a more convenient unit depending on the basic unit length

				textBoxUnitLength.Text = string.Format("{0}", global::GalriVia._cd4_._f1b2f_(node._f1190_ * 1.5, node._f124e_));
				
				checkBoxRecalculateDimensions.Visible = false;
				
				designationControl._f2130_(node._f119e_);

				// A root node that keeps its own designation cannot inherit it, so its box is
				// disabled.
				if ((node._f119e_.inherit == false) && (node.Parent == null))
					checkBoxInheritDesignation.Enabled = false;
	
				checkBoxInheritDesignation.Checked = node._f119e_.inherit;
				designationControl.Enabled = !(node._f119e_.inherit);

				if (node._f11a0_ != null)
					textBoxInstallation.Text = node._f11a0_;
				else
				if (allow_conditional_references)
					checkBoxInheritInstallation.Checked = true;

				checkBoxInheritInstallation.Enabled = allow_conditional_references;
				
				if (node._f11a2_ != null)
					textBoxCircuit.Text = node._f11a2_;
				else
				if (allow_conditional_references)
					checkBoxInheritCircuit.Checked = true;

				checkBoxInheritCircuit.Enabled = allow_conditional_references;
				
				if (node._f11a1_ != null)
					textBoxLocation.Text = node._f11a1_;
				else
				if (allow_conditional_references)
					checkBoxInheritLocation.Checked = true;

				checkBoxInheritLocation.Enabled = allow_conditional_references;

				checkBoxInheritReferences.Checked = node._f119f_;
				referencesControl.Enabled = !(node._f119f_);
			}

			// Where inheritance is not allowed, the layout's inherit-frame flag is cleared in the
			// object itself right away, not only on OK.
			if (!(allow_conditional_references))
			{
				thisLayout._f14f8_ = checkBoxInheritFrame.Checked = false;
				checkBoxInheritFrame.Enabled = false;
			}

			// Checking the box runs OnInheritFrameCheckedChanged, which puts the owning node's
			// frame file into the text box; otherwise the layout's own file is shown. Setting that
			// text runs OnFrameFileTextChanged, which draws the preview.
			if (thisLayout._f14f8_ && allow_conditional_references != false)
				checkBoxInheritFrame.Checked = true;
			else
			{
				if (allow_conditional_references == false)
					checkBoxInheritFrame.Enabled = false;

				if (thisLayout.file_name != null && thisLayout.file_name.Length > 0)
					textBoxFrameFile.Text = thisLayout.file_name;
			}

			// The edit button is enabled only when the frame file exists on disk.
			try
			{
				buttonEditFrame.Enabled = System.IO.File.Exists(textBoxFrameFile.Text);
			}
			catch
			{
				buttonEditFrame.Enabled = false;
			}

			// A fresh name list collects what FillAttributes has already shown across its
			// recursive calls.
			FillAttributes(circ, node, inheritedAttributes, new global::System.Collections.ArrayList());


			// The toolbar is hidden and the grid moved into its place. With the sizes set in
			// InitializeComponent, the grid goes from top 28 and height 232 to top 0 and height
			// 257.
			toolStrip1.Visible = false;
			dataGridViewAttributes.Top = toolStrip1.Top;
			dataGridViewAttributes.Height += toolStrip1.Height;

			int h = this.Height;
			global::System.Drawing.Point p = ButtonOK.Location;
			int d = h - p.Y;
			ButtonOK.Location		= new global::System.Drawing.Point(ButtonOK.Location.X, this.Height - d);
			ButtonCancel.Location	= new global::System.Drawing.Point(ButtonCancel.Location.X, this.Height - d);
			
			this.ResumeLayout(false);

			// Chooses the starting tab from the value passed to the constructor.
			if (tab == _f109c_._e41_)
				tabControl.SelectedTab = tabPageDrawingSize;
			else if (tab == _f109c_._e42_)
				tabControl.SelectedTab = tabPageLanguage;
			else if (tab == _f109c_._e43_)
				tabControl.SelectedTab = tabPageDesignation;
			else if (tab == _f109c_._e44_)
				tabControl.SelectedTab = tabPagePageDividers;

			this.PerformLayout();
		}

		private void InitializeTranslations()
		{
			try
			{
				comboBoxCustomTranslation.Enabled = false;
				
				if (translationFiles != null)
				{
					comboBoxTranslationTable.Items.Add("");
					
					string ss = circ != null ? circ._f1259_(prj) : node._f1bd5_();
					foreach (string t in translationFiles)
					{
						comboBoxTranslationTable.Items.Add(t);
						if (ss.ToUpper() == t.ToUpper())
							comboBoxTranslationTable.SelectedItem = t;
					}

					if (!string.IsNullOrEmpty(ss) && comboBoxTranslationTable.SelectedItem == null)
					{
						comboBoxTranslationTable.Items.Add(ss);
						comboBoxTranslationTable.SelectedItem = ss;
					}
			

					string k = circ != null ? circ._f125a_(prj) : node._f1bd6_();
					if (!string.IsNullOrEmpty(k))
					{
						foreach (global::GalriVia._c5d_._sc_ es in comboBoxCustomTranslation.Items)
						{
							if (es._f1153_ == k)
							{
								comboBoxCustomTranslation.SelectedItem = es;
								break;
							}
						}
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// The OK button carries DialogResult.OK, so the form closes after this handler unless it
		/// sets DialogResult.None; each early return below does that to keep the dialog open. The
		/// steps run in order: duplicate check, write-back of the page or node, frame, rename
		/// notifications, and in page mode the paper and unit settings.
		/// </summary>
		private void OnOkClick(object sender, global::System.EventArgs e)
		{			
			// Check for duplicate attribute names
			try
			{
				// Records the first value of each own (non-inherited) name. A later row with the
				// same name and a different value asks the user: Yes skips that row and goes on,
				// No keeps the dialog open. Example: X=1 and X=2 prompt, while X=1 twice does not.
				// Any exception ends the check and saving continues.
				System.Collections.Generic.Dictionary<string, string> attribs = new System.Collections.Generic.Dictionary<string,string>();
				foreach (global::System.Windows.Forms.DataGridViewRow row in dataGridViewAttributes.Rows)
				{
					string name = GetAttributeName(row);
					if (name != null)
					{
						if (row.Cells[3].Value == null || ((bool)row.Cells[3].Value) == false)
						{
							if (name.Length > 0)
							{
								string nv = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
								if (attribs.ContainsKey(name) && attribs[name] != nv)
								{
									if (System.Windows.Forms.MessageBox.Show(name + System.Environment.NewLine + 
										System.Environment.NewLine + global::GalriVia._c81_
										._f14bb_("~QuestionAcceptDuplicatedAttributeName"), 
										"FluidDraw Demo", System.Windows.Forms.MessageBoxButtons.YesNo, 
										System.Windows.Forms.MessageBoxIcon.Question) == 
										System.Windows.Forms.DialogResult.Yes)
									{
										continue;
									}
									DialogResult = System.Windows.Forms.DialogResult.None;
									return;
								}

								if (!attribs.ContainsKey(name))
									attribs.Add(name, nv);
							}
						}
					}
				}
			}
			catch
			{
			}

			global::GalriVia._c85_ layout = null;
			// changed starts true, so page mode calls circ._f127f_ after every OK. changed2 is set
			// only when a rename request on the node's _f1bc1_ object reports a change.
			bool changed = true;
			bool changed2 = false;
			
			if (circ != null)
			{
				// Remove unused sub-attributes

				circ._f127c_();

				// Update filename

				try
				{
					// A typed name that differs from the current one, ignoring case, is checked
					// first. An existing file needs confirmation before it is replaced. A new path
					// is probed by creating and deleting the file, and a failure turns the box red
					// and keeps the dialog open.
					if (textBoxFileName.Text != null && textBoxFileName.Text.Length > 0)
					{
						// Ask for permission to overwrite existing file

						if (circ.file_name.ToLowerInvariant() != textBoxFileName.Text.ToLowerInvariant())
						{
							try
							{
								if (System.IO.File.Exists(textBoxFileName.Text))
								{
									System.Windows.Forms.DialogResult rslt;
									rslt = System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_
										._f14bb_("~QuestionConfirmReplace"), "FluidDraw Demo", 
										System.Windows.Forms.MessageBoxButtons.YesNo, 
										System.Windows.Forms.MessageBoxIcon.Question);
									if (rslt != System.Windows.Forms.DialogResult.Yes)
									{
										DialogResult = System.Windows.Forms.DialogResult.None;
										return;
									}
								}
								else
								{
									try
									{
										// The probe leaves no file behind: the created empty file
										// is closed and deleted again.
										System.IO.FileStream stream = System.IO.File.Create(textBoxFileName.Text);
										
										if (!stream.CanWrite)
										{
											System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), "FluidDraw Demo", 
												System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
											DialogResult = System.Windows.Forms.DialogResult.None;
											return;
										}

										stream.Close();
										System.IO.File.Delete(textBoxFileName.Text);
									}
									catch
									{
										textBoxFileName.ForeColor = System.Drawing.Color.Red;
										System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_._f14bb_("~MessageInvalidFilePath"), "FluidDraw Demo", 
											System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
										DialogResult = System.Windows.Forms.DialogResult.None;
										return;
									}
								}
							}
							catch
							{
							}
						}

						circ.file_name = textBoxFileName.Text;

						// A new file whose name contains 'noname' is renamed from page number and
						// description in the same folder. Example: 'noname1.circ' with page '3'
						// and description 'Main pump' becomes '3_Main_pump.circ'. If that file
						// exists or the built name is empty, the typed name is kept.
						if ((System.IO.File.Exists(circ.file_name) == false) && (System.IO.Path.GetFileNameWithoutExtension(circ.file_name).ToLower().Contains("noname")))
						{
							string newfilename = MakeFileName(textBoxPageNumber.Text + "_" + textBoxDescription.Text);
							circ.file_name = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(circ.file_name), newfilename);

							if (System.IO.File.Exists(circ.file_name) || (string.IsNullOrEmpty(newfilename)))
							{
								circ.file_name = textBoxFileName.Text;
							}
						}
					}
					else
					{
						// With no name typed and the project archived, a name is built from page
						// number and description. The second MakeFileName pass leaves a name like
						// '3_Main_pump.circ' unchanged.
						if (prj._fc3c_ == true)
						{
							string s = MakeFileName(textBoxPageNumber.Text + "_" + textBoxDescription.Text);
							if (!string.IsNullOrEmpty(s))
								circ.file_name = MakeFileName(s);
						}
					}
				}
				catch
				{
				}

				// s1 is the page's shown name before the edit: the description, or else the file
				// name. It is compared with s2 after the edit to decide whether references need
				// renaming.
				string s1 = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;

				circ.description = textBoxDescription.Text;
				// An emptied description is stored as null, so the file name stands in for it in
				// s2.
				if (circ.description.Length < 1)
					circ.description = null;

				circ._f123f_ = textBoxPageNumber.Text;

				// Installation, circuit and location, and the inherit flags of the designation and
				// reference tabs (the main window compares them to rescale the labels).
				circ._f11a0_ = OwnText(checkBoxInheritInstallation, textBoxInstallation, circ._f11a0_);
				circ._f11a2_ = OwnText(checkBoxInheritCircuit, textBoxCircuit, circ._f11a2_);
				circ._f11a1_ = OwnText(checkBoxInheritLocation, textBoxLocation, circ._f11a1_);
				circ._f119e_.inherit = checkBoxInheritDesignation.Checked;
				circ._f119f_ = checkBoxInheritReferences.Checked;

				layout = circ._f1247_;

				// The attribute list is rebuilt from the grid: the old list is copied, cleared and
				// refilled from own rows, and rows with inherit checked are not stored on the
				// page. When a row's Tag holds an old attribute with a different name, old → new
				// is added to ha, and the old ID is kept when that attribute was in the old list.
				System.Collections.Generic.List<GalriVia.FTComponent._c97_> oldAttributes = null;

				if (circ._f1838_ == null)
					circ._f1838_ = new System.Collections.Generic.List<GalriVia.FTComponent._c97_>(dataGridViewAttributes.Rows.Count);
				else
				{
					oldAttributes = new System.Collections.Generic.List<GalriVia.FTComponent._c97_>(circ._f1838_);
					circ._f1838_.Clear();
				}

				System.Collections.Hashtable ha = new System.Collections.Hashtable();

				foreach (global::System.Windows.Forms.DataGridViewRow row in dataGridViewAttributes.Rows)
				{
					string name = GetAttributeName(row);
					if (name != null)
					{
						if (row.Cells[3].Value == null || (bool)row.Cells[3].Value == false)
						{
							if (name.Length > 0 && circ._f12ef_(name) == null)
							{
								GalriVia.FTComponent._c97_ old_attrib = (global::GalriVia.FTComponent._c97_)row.Tag;
								if (old_attrib != null && old_attrib.name != name && !(ha.ContainsKey(old_attrib.name)))
									ha.Add(old_attrib.name, name);

								// The value cell's string Tag wins over its text. TranslateCell
								// leaves the typed text there and may show a looked-up text
								// instead.
								string s = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
								if (row.Cells[1].Tag != null && row.Cells[1].Tag is string)
									s = (string)row.Cells[1].Tag;

								string c = row.Cells[4].Value == null ? "" : row.Cells[4].Value.ToString();
								
								GalriVia.FTComponent._c97_ attrib = new global::GalriVia.FTComponent._c97_(name, s, c);

								if (old_attrib != null && oldAttributes != null && oldAttributes.Contains(old_attrib))
									attrib.ID = old_attrib.ID;

								circ._f1838_.Add(attrib);
							}
						}
					}
				}

				// The language results start from the stored values. Inheriting clears all three;
				// otherwise only the ident follows the combo.
				selectedLanguageIdent = circ._f9d4_;
				translationTable = circ._f9d5_;
				customTranslation = circ._f9d6_;
				if (checkBoxInheritLanguage.Checked)
				{
					selectedLanguageIdent = null;
					translationTable = null;
					customTranslation = null;
				}
				else
				if (comboBoxLanguage.SelectedItem != null && comboBoxLanguage.SelectedItem is global::GalriVia._c5d_._sc_)
				{
					global::GalriVia._c5d_._sc_ x = (global::GalriVia._c5d_._sc_)comboBoxLanguage.SelectedItem;
					selectedLanguageIdent = x.ident;
				}

				string s2 = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;

				// Rename requests go through the node's _f1bc1_ object with dotted names when it
				// yields a prefix for the node, and through the page's own components otherwise.
				// Example: prefix 'P', old name 'Page1' and new name 'Intro' request 'P.Page1' to
				// 'P.Intro'. Attribute renames follow, e.g. 'Intro.Len' to 'Intro.Length' without
				// a prefix.
				global::GalriVia._ce6_ bnd = node != null ? node._f1bc1_ : null;
				string pref = bnd != null ? bnd._f1be1_(node) : null;

				if (s1 != s2)
				{
					if (pref != null)
					{
						if (bnd._f1287_(pref + "." + s1, pref + "." + s2))
							changed2 = true;
					}
					else
						if (global::GalriVia._c5f_._f1287_(circ._f336_, s1, s2))
							changed = true;
				}

				foreach (string old_attrib in ha.Keys)
				{
					string new_attrib = (string)ha[old_attrib];
					
					if (pref != null)
					{
						if (bnd._f1287_(pref + "." + node.text + "." + old_attrib, pref + "." + node.text + "." + new_attrib))
							changed2 = true;
					}
					else
						if (global::GalriVia._c5f_._f1287_(circ._f336_, s2 + "." + old_attrib, s2 + "." + new_attrib))
							changed = true;
				}
			}
			else
			{
				// Node mode writes text, designation texts and attributes into the node the same
				// way as for a page, but requests renames only through the node's _f1bc1_ object.
				// s1 keeps the old text, or '' when there was none.
				string s1 = (node.text != null && node.text.Length > 0) ? node.text : "";

				node.text = textBoxDescription.Text;
				// An emptied text falls back to the project file's base name.
				if (node.text.Length < 1)
					node.text = System.IO.Path.GetFileNameWithoutExtension(prj.file_name);

				layout = node._f1247_;

				node._f11a0_ = OwnText(checkBoxInheritInstallation, textBoxInstallation, node._f11a0_);
				node._f11a2_ = OwnText(checkBoxInheritCircuit, textBoxCircuit, node._f11a2_);
				node._f11a1_ = OwnText(checkBoxInheritLocation, textBoxLocation, node._f11a1_);
				node._f119e_.inherit = checkBoxInheritDesignation.Checked;
				node._f119f_ = checkBoxInheritReferences.Checked;

				System.Collections.Generic.List<GalriVia.FTComponent._c97_> oldAttributes = null;

				if (node._f1838_ == null)
					node._f1838_ = new System.Collections.Generic.List<GalriVia.FTComponent._c97_>(dataGridViewAttributes.Rows.Count);
				else
				{
					oldAttributes = new System.Collections.Generic.List<GalriVia.FTComponent._c97_>(node._f1838_);
					node._f1838_.Clear();
				}

				System.Collections.Hashtable ha = new System.Collections.Hashtable();

				foreach (global::System.Windows.Forms.DataGridViewRow row in dataGridViewAttributes.Rows)
				{
					string name = GetAttributeName(row);
					if (name != null)
					{
						if (row.Cells[3].Value == null || (bool)row.Cells[3].Value == false)
						{
							if (name.Length > 0 && node._f12ef_(name) == null)
							{
								GalriVia.FTComponent._c97_ old_attrib = (global::GalriVia.FTComponent._c97_)row.Tag;
								if (old_attrib != null && old_attrib.name != name && !(ha.ContainsKey(old_attrib.name)))
									ha.Add(old_attrib.name, name);

								string s = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
								if (row.Cells[1].Tag != null && row.Cells[1].Tag is string)
									s = (string)row.Cells[1].Tag;

								string c = row.Cells[4].Value == null ? "" : row.Cells[4].Value.ToString();
								
								GalriVia.FTComponent._c97_ attrib = new global::GalriVia.FTComponent._c97_(name, s, c);

								if (old_attrib != null && oldAttributes != null && oldAttributes.Contains(old_attrib))
									attrib.ID = old_attrib.ID;

								node._f1838_.Add(attrib);
							}
						}
					}
				}
	
				selectedLanguageIdent = node._f9d4_;
				translationTable = node._f9d5_;
				customTranslation = node._f9d6_;
				if (checkBoxInheritLanguage.Checked)
				{
					selectedLanguageIdent = null;
					translationTable = null;
					customTranslation = null;
				}
				else 
				if (comboBoxLanguage.SelectedItem != null && comboBoxLanguage.SelectedItem is global::GalriVia._c5d_._sc_)
				{
					global::GalriVia._c5d_._sc_ x = (global::GalriVia._c5d_._sc_)comboBoxLanguage.SelectedItem;
					selectedLanguageIdent = x.ident;
				}

				string s2 = (node.text != null && node.text.Length > 0) ? node.text : "";

				global::GalriVia._ce6_ bnd = node._f1bc1_;

				if (bnd != null)
				{
					// The prefix comes from the parent, so renaming node 'B' under a parent with
					// prefix 'P' requests 'P.B' to 'P.' plus the new text. A node without a prefix
					// renames by plain text.
					string pref = (node.Parent != null) ? bnd._f1be1_(node.Parent) : null;
					
					if (s1 != s2)
					{
						if (pref != null)
						{
							if (bnd._f1287_(pref + "." + s1, pref + "." + s2))
								changed2 = true;
						}
						else
						if (bnd._f1287_(s1, s2))
							changed2 = true;
					}

					foreach (string old_attrib in ha.Keys)
					{
						string new_attrib = (string)ha[old_attrib];

						if (pref != null)
						{
							if (bnd._f1287_(pref + "." + node.text + "." + old_attrib, pref + "." + node.text + "." + new_attrib))
								changed2 = true;
						}
						else
						if (bnd._f1287_(node.text + "." + old_attrib, node.text + "." + new_attrib))
							changed2 = true;
					}
				}

				// Archiving applies to the project's top node. A checked box that _f1bfb_ rejects
				// is cleared with a warning. The main window is asked to switch only when the box
				// differs from prj._fc3c_: _fc35_ to turn archiving on, _fc38_ to turn it off.
				if (prj != null && node == prj._f1bf4_)
				{
					if (checkBoxArchiveProject.Checked == true && prj._f1bfb_())
					{
						checkBoxArchiveProject.Checked = false;
						System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_._f14bb_("~MessageWarningUnableToArchiveProject"), "FluidDraw Demo", 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}

					if (checkBoxArchiveProject.Checked == true)
					{
						if (prj._fc3c_ != true)
						{
							mainWindow._fc35_();
						}
					}
					else
					{
						if (prj._fc3c_ == true)
						{
							mainWindow._fc38_();
						}
					}
				}
			}

			// The frame path is stored even when inherited; the box then holds the owning node's
			// file, set by OnInheritFrameCheckedChanged.
			layout.file_name = textBoxFrameFile.Text;
			if (checkBoxInheritFrame.Checked)
				layout._f14f8_ = true;
			else
				layout._f14f8_ = false;

			if (changed || changed2)
			{
				if (circ != null)
					circ._f127f_();
			}

			// Rename changes on the node's _f1bc1_ object are passed to that object's _f127f_.
			if (changed2 == true)
			{
				if (node != null)
					node._f1bc1_._f127f_();
			}

			if (circ != null)
			{
				// Standard sizes are stored in portrait figures with their unit: the unit of combo
				// index 0 for entries 0-5, and the inch unit for entries 6-11. Orientation is
				// stored separately below. Example: entry 1 gives 210 x 297.
				if (radioButtonStandardSize.Checked)
				{
					if (comboBoxStandardSize.SelectedIndex == 0)
					{
						circ._ff4c_._f14ff_ = 148f;
						circ._ff4c_._f1500_ = 210f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 1)
					{
						circ._ff4c_._f14ff_ = 210f;
						circ._ff4c_._f1500_ = 297f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 2)
					{
						circ._ff4c_._f14ff_ = 297f;
						circ._ff4c_._f1500_ = 420f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 3)
					{
						circ._ff4c_._f14ff_ = 420f;
						circ._ff4c_._f1500_ = 594f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 4)
					{
						circ._ff4c_._f14ff_ = 594f;
						circ._ff4c_._f1500_ = 841f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 5)
					{
						circ._ff4c_._f14ff_ = 841f;
						circ._ff4c_._f1500_ = 1189f;
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 6)
					{
						circ._ff4c_._f14ff_ = 8.5f;
						circ._ff4c_._f1500_ = 11f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 7)
					{
						circ._ff4c_._f14ff_ = 8.5f;
						circ._ff4c_._f1500_ = 14f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 8)
					{
						circ._ff4c_._f14ff_ = 11f;
						circ._ff4c_._f1500_ = 17f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 9)
					{
						circ._ff4c_._f14ff_ = 17f;
						circ._ff4c_._f1500_ = 22f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 10)
					{
						circ._ff4c_._f14ff_ = 22f;
						circ._ff4c_._f1500_ = 34f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
					else if (comboBoxStandardSize.SelectedIndex == 11)
					{
						circ._ff4c_._f14ff_ = 34f;
						circ._ff4c_._f1500_ = 44f;
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
					}
				}
				else
				{
					// For user sizes, commas become points and parsing uses the en-US format. Text
					// that does not parse keeps the previous width or height, without a message.
					string s;

					s = textBoxPaperWidth.Text;
					s = s.Replace(",", "."); // Replace ',' with '.' for decimal point notation

					try
					{
						circ._ff4c_._f14ff_ = double.Parse(s, numberFormat);
					}
					catch // Can't parse the string properly
					{
					}

					s = textBoxPaperHeight.Text;
					s = s.Replace(",", "."); // Replace ',' with '.' for decimal point notation

					try
					{
						circ._ff4c_._f1500_ = double.Parse(s, numberFormat);
					}
					catch // Can't parse the string properly
					{
					}

					// Index -1 leaves the paper unit unchanged.
					if (comboBoxPaperUnit.SelectedIndex == 0)
						circ._ff4c_.unit = GalriVia._f14f9_._e56_;
					else if (comboBoxPaperUnit.SelectedIndex == 1)
						circ._ff4c_.unit = GalriVia._f14f9_._e57_;
					else if (comboBoxPaperUnit.SelectedIndex == 2)
						circ._ff4c_.unit = GalriVia._f14f9_._e59_;
				}

				circ._ff4c_._f1501_ = radioButtonLandscape.Checked;
				circ._ff4c_._f1502_ = checkBoxAdoptSizeFromFrame.Checked;

				// The factor defaults to 1 for the 1.5 mm option, and is 4/3 or 5/3 for 2 and 2.5
				// mm, the inverse of the radio mapping in InitializeValues. A user value is
				// parsed, passed with the chosen unit to _cd4_._f1b2e_ and divided by 1.5; any
				// failure keeps the page's current factor.
				double width;

				width = 1.0f;

				if (radioButtonUnit20.Checked)
				{
					circ._f124e_ = GalriVia._f14f9_._e56_;

					width = (double)4 / 3;
				}
				else if (radioButtonUnit25.Checked)
				{
					circ._f124e_ = GalriVia._f14f9_._e56_;
					width = (double)5 / 3;
				}
				else if (radioButtonUnitUserDefined.Checked)
				{
					try
					{
						if (comboBoxUnitLengthUnit.SelectedIndex == 0)
							circ._f124e_ = GalriVia._f14f9_._e56_;
						else if (comboBoxUnitLengthUnit.SelectedIndex == 1)
							circ._f124e_ = GalriVia._f14f9_._e57_;
						else if (comboBoxUnitLengthUnit.SelectedIndex == 2)
							circ._f124e_ = GalriVia._f14f9_._e59_;
						
						width = global::GalriVia._cd4_._f1b2e_(double.Parse(textBoxUnitLength.Text.Replace(",", "."), numberFormat), circ._f124e_) / 1.5;
					}
					catch
					{
						width = circ._f1190_;
					}
				}
					
				// This hidden box is checked by default in InitializeComponent and page mode never
				// clears it, so the factor normally goes through circ._f125f_ rather than a plain
				// assignment.
				if (checkBoxRecalculateDimensions.Checked == true)
					circ._f125f_(width);
				else
					circ._f1190_ = width;
				
				// _f127e_ is called last, after every page setting has been written.
				circ._f127e_();
			}
		}

		
		/// <summary>
		/// Turns a description into a .circ file name: invalid file-name characters and spaces
		/// become '_', then the extension is replaced. Examples: '3_Main pump' gives
		/// '3_Main_pump.circ', 'A/B' gives 'A_B.circ', and 'v1.2' gives 'v1.circ' because '.2' is
		/// taken as the extension. An empty string stays empty.
		/// </summary>
		private static string MakeFileName(string descr)
		{
			foreach (char c in global::System.IO.Path.GetInvalidFileNameChars())
				descr = descr.Replace(c, '_');

			descr = descr.Replace(' ', '_');

			descr = global::System.IO.Path.ChangeExtension(descr, ".circ");
			return descr;
		}

		/// <summary>
		/// Runs before the form is first shown. It sets the delete caption shown by action cells
		/// without a value, wires the grid handlers, and removes the unit-length and encryption
		/// tabs in both modes before InitializeValues fills the controls.
		/// </summary>
		private void NodePropertiesDialog_Load(object sender, global::System.EventArgs e)
		{
			columnAction.DefaultCellStyle.NullValue = " " + global::GalriVia._c81_._f14bb_("~ButtonDelete") + " ";

			dataGridViewAttributes.CellValueChanged += OnAttributeCellValueChanged;
			dataGridViewAttributes.CurrentCellDirtyStateChanged += OnAttributeCurrentCellDirtyStateChanged;
			dataGridViewAttributes.CellClick += OnAttributeCellClick;

			tabControl.TabPages.Remove(tabPageBasicUnitLength);
			tabControl.TabPages.Remove(tabPageEncryption);

			InitializeValues();
		}

		/// <summary>
		/// Colours the path red when it names a missing file, enables editing only for an existing
		/// file, and redraws the preview. Page mode starts from a clone of the page's components,
		/// and _f1285_(0) is applied to that copy when the frame exists or the path is empty. A
		/// loadable frame is drawn together with the copy; otherwise the copy is drawn alone. In
		/// node mode with no frame the image is cleared.
		/// </summary>
		private void OnFrameFileTextChanged(object sender, global::System.EventArgs e)
		{
			string s = textBoxFrameFile.Text;
			
			if (s != null && s.Length > 0 && !(System.IO.File.Exists(s)))
				textBoxFrameFile.ForeColor = global::System.Drawing.Color.Red;
			else
				textBoxFrameFile.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);

			try
			{
				buttonEditFrame.Enabled = System.IO.File.Exists(s);
			}
			catch
			{
				buttonEditFrame.Enabled = false;
			}

			global::GalriVia._c5f_ c = new global::GalriVia._c5f_(knowledgeBase);
			c._f336_ = null;

			if (circ != null)
			{
				c._f336_ = circ.Clone(true, true, true);

				if (System.IO.File.Exists(s) || (s.Length < 1))
					c._f1285_(0);
			}

			try
			{
				if ((s != null) && (s.Length > 0))
				{
					global::GalriVia._c5f_ c2 = xml._f1f13_(s, null);

					if (c2 == null)
						c2 = new global::GalriVia._c5f_(s, knowledgeBase);
					
					if (c2 != null)
					{
						// Frame components are shifted so the frame's bounding box starts at the
						// origin, and are put on layer 0. With bounds Left 10 and Top 20, a
						// component at (15, 25) moves to (5, 5).
						global::GalriVia._s18_ z = c2._f1290_();

						foreach (global::GalriVia.FTComponent cmp in c2._f336_)
						{
							cmp._f1539_.origin.X -= z.Left;
							cmp._f1539_.origin.Y -= z.Top;
							cmp._f1539_.layer = 0;
						}

						// The page copy is appended after the frame's components, and the result
						// is rendered at the picture box's client size.
						if (c != null && c._f336_ != null)
							c2._f336_.AddRange(c._f336_);

						System.Drawing.Graphics g = pictureBoxFrame.CreateGraphics();
						try
						{
							pictureBoxFrame.Image = c2._f1116_(g, pictureBoxFrame.ClientRectangle.Width, pictureBoxFrame.ClientRectangle.Height, 0);
						}
						catch // Out of memory
						{
							pictureBoxFrame.Image = null;
						}
						g.Dispose();
					}

					// A non-empty path ends here after drawing, so the page-only preview below is
					// used only for an empty path or a load failure.
					return;
				}
			}
			catch
			{
			}
			
			if (c != null && c._f336_ != null)
			{
				System.Drawing.Graphics g = pictureBoxFrame.CreateGraphics();
				try
				{
					pictureBoxFrame.Image = c._f1116_(g, pictureBoxFrame.ClientRectangle.Width, pictureBoxFrame.ClientRectangle.Height, 0);
				}
				catch // Out of memory
				{
					pictureBoxFrame.Image = null;
				}
				g.Dispose();
				return;
			}

			pictureBoxFrame.Image = null;
		}

		/// <summary>
		/// Lets the user choose a frame file. On OK the path goes into the text box, which redraws
		/// the preview, and the frame's attribute names are added to the grid.
		/// </summary>
		private void OnBrowseFrameClick(object s, global::System.EventArgs e)
		{
			global::GalriVia._cb7_ d = new global::GalriVia._cb7_(new global::GalriVia._cf4_.GetBitmapFromFileDelegate(xml._f196f_), false, global::GalriVia._c81_._f14bb_("~TitleOpenDrawingFrame"));
			d._f1b77_ = global::GalriVia.Controls._f1b83_.Bottom;
			d._f1b76_.AddExtension = true;
			d._f1b76_.Filter = global::GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + global::GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
			
			global::System.Windows.Forms.DialogResult res = d.ShowDialog(this);
			// The chosen name is read before the file dialog is disposed.
			string fname = d._f1b76_.FileName;
			d.Dispose();
			
			if (res == global::System.Windows.Forms.DialogResult.OK)
			{
				textBoxFrameFile.Text = fname;
				AddFrameAttributes(fname);
			}
		}

		/// <summary>
		/// Refreshes the frame attributes: own rows whose value and comment are both empty are
		/// removed, then AddFrameAttributes adds the frame's names again. Example: an empty 'Title'
		/// row is removed and re-added, while a 'Date' row with a value stays and is not
		/// duplicated.
		/// </summary>
		private void OnReloadFrameAttributesClick(object s, global::System.EventArgs e)
		{
			try
			{
				// Rows are gathered first and removed afterwards, because removing from Rows while
				// enumerating it would break the loop.
				System.Collections.Generic.List<global::System.Windows.Forms.DataGridViewRow> ll = new System.Collections.Generic.List<global::System.Windows.Forms.DataGridViewRow>();

				foreach (global::System.Windows.Forms.DataGridViewRow rw in dataGridViewAttributes.Rows)
				{
					if (!(rw.IsNewRow))
					{
						if (rw.Cells[3].Value == null || !((bool)rw.Cells[3].Value))
						{
							string n = rw.Cells[1].Value == null ? "" : rw.Cells[1].Value.ToString();
							string v = rw.Cells[4].Value == null ? "" : rw.Cells[4].Value.ToString();
							
							if (n == "" && v == "")
								ll.Add(rw);
						}
					}
				}

				foreach (global::System.Windows.Forms.DataGridViewRow rw in ll)
					dataGridViewAttributes.Rows.Remove(rw);
			}
			catch
			{
			}
			
			AddFrameAttributes(textBoxFrameFile.Text);
		}

		private void OnRemoveFrameClick(object s, global::System.EventArgs e)
		{
			// Clearing the path runs OnFrameFileTextChanged, which disables editing and redraws
			// the preview without a frame.
			textBoxFrameFile.Text = "";
		}

		/// <summary>
		/// While inheriting, the frame fields and buttons are disabled and the box shows the file
		/// of the nearest node that owns a frame, searched from the page's node in page mode or
		/// from the parent in node mode. Unchecking leaves that path in the box, so it becomes the
		/// own frame on OK unless it is changed.
		/// </summary>
		private void OnInheritFrameCheckedChanged(object sender, global::System.EventArgs e)
		{
			textBoxFrameFile.Enabled = !(checkBoxInheritFrame.Checked);
			buttonPickFrame.Enabled = buttonBrowseFrame.Enabled = buttonReloadFrameAttributes.Enabled = buttonRemoveFrame.Enabled = !(checkBoxInheritFrame.Checked);

			if (checkBoxInheritFrame.Checked)
			{
				NodePropertiesDialog dlg = this;
				
				global::GalriVia._ce6_ tmp;
				
				if (circ != null)
					tmp = node; 
				else					
					tmp = node.Parent; 

				tmp = dlg.FindFrameOwner(tmp);

				if (tmp != null)
					if (tmp._f1247_.file_name != null)
						textBoxFrameFile.Text = tmp._f1247_.file_name;
			}
		}

		private void OnInheritDesignationCheckedChanged(object sender, global::System.EventArgs e)
		{		
			designationControl.Enabled = !(checkBoxInheritDesignation.Checked);
		}

		/// <summary>
		/// The value OK stores for an inheritable text: null while its box inherits, and also when
		/// the field stays empty where nothing of its own was set before.
		/// </summary>
		private static string OwnText(global::System.Windows.Forms.CheckBox inherit, global::System.Windows.Forms.TextBox box, string old)
		{
			// Example: with old 'A', the box cleared and not inheriting, '' is returned and
			// stored. With old null and an empty box, null is returned, so nothing of the object's
			// own is created.
			if (inherit.Checked || (old == null && box.Text.Length < 1))
				return null;
			return box.Text;
		}

		/// <summary>
		/// Opens the frame picker with the shipped frame project and the user's frame project. The
		/// shipped project is read from 'frm\frames.prj' under _c81_._f148f_, or from a subfolder
		/// named by mainWindow._fa5f_._f9d2_; the user's project comes from _fa5f_._f9f9_. On OK
		/// with a file, the path is set, the user project is saved if its _f1281_ flag is set, and
		/// the frame's attribute names are added.
		/// </summary>
		private void OnPickFrameClick(object s, global::System.EventArgs e)
		{
			global::GalriVia._cf4_ xml2 = new global::GalriVia._cf4_(knowledgeBase);
			global::GalriVia._ce9_ prj = null;

			string path = global::System.IO.Path.Combine(global::GalriVia._c81_._f148f_, "frm");
			if (prj == null)
				prj = xml2._f1f33_(global::System.IO.Path.Combine(path, "frames.prj"), null);

			if (prj == null)
				prj = xml2._f1f33_(global::System.IO.Path.Combine(path, mainWindow._fa5f_._f9d2_ + "\\frames.prj"), null);

			if (prj != null && prj._f1bf4_ != null)
			{
				prj._f1bf4_.text = global::GalriVia._c81_._f14bb_("~LabelDrawingFrames");
				
				global::GalriVia._ce9_ userPrj = null;
				string userPath = global::System.IO.Path.Combine(mainWindow._fa5f_._f9f9_, "frames.prj");

				if (global::System.IO.File.Exists(userPath))
					userPrj = xml2._f1f33_(userPath, null);
				else
				{
					// A missing user project is created with one top node and saved at once. If
					// that save fails the user is told, and the picker opens without it.
					userPrj = new global::GalriVia._ce9_(userPath);
					userPrj._f1bf4_ = new global::GalriVia._ce6_(null);
					userPrj._f1bf4_.text = global::GalriVia._c81_._f14bb_("~LabelUserFrames");
					if (!(xml2._f1f5b_(userPath, userPrj, false, null)))
					{
						System.Windows.Forms.MessageBox.Show(userPath + "\n" + global::GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), "FluidDraw Demo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						userPrj = null;
					}
				}

				// The user project's top node gets the project's own path as its file name.
				if (userPrj != null && userPrj._f1bf4_ != null)
					userPrj._f1bf4_.file_name = userPath;

				global::EvviVan._c4d_ drawingFrameForm = new global::EvviVan._c4d_(prj, userPrj, textBoxFrameFile.Text, knowledgeBase, mainWindow, circ, node);

				if (drawingFrameForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					if (drawingFrameForm.filename != null)
					{
						textBoxFrameFile.Text = drawingFrameForm.filename;

						if (userPrj != null && userPrj._f1281_ == true && !(xml2._f1f5b_(userPrj.file_name, userPrj, false, null)))
							System.Windows.Forms.MessageBox.Show(userPath + "\n" + global::GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), "FluidDraw Demo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

						AddFrameAttributes(drawingFrameForm.filename);
					}
				}
			}
		}

		/// <summary>
		/// Writes the orientation into the page immediately, not only on OK, because the preview
		/// paint reads it from there. Both radio buttons raise this on a switch, and both calls
		/// read radioButtonPortrait, so the result is the same.
		/// </summary>
		private void OnOrientationCheckedChanged(object sender, global::System.EventArgs e)
		{
			if (circ != null)
			{
				if (radioButtonPortrait.Checked)
					circ._ff4c_._f1501_ = false;
				else
					circ._ff4c_._f1501_ = true;
			}

			UpdateOrientationPreview();
		}

		/// <summary>
		/// Enables the controls for the chosen size mode; standard mode falls back to entry 1 (210
		/// x 297 mm) when nothing is selected. The adopt-from-frame box then overrides this and
		/// disables all size and orientation controls. The mode part runs first on every call, so
		/// clearing the adopt box restores the fields for the current mode.
		/// </summary>
		private void OnPaperSizeModeCheckedChanged(object sender, global::System.EventArgs e)
		{
			if (radioButtonStandardSize.Checked)
			{
				comboBoxStandardSize.Enabled = true;
				textBoxPaperHeight.Enabled = false;
				textBoxPaperWidth.Enabled = false;
				comboBoxPaperUnit.Enabled = false;
				if (comboBoxStandardSize.SelectedIndex < 0)
					comboBoxStandardSize.SelectedIndex = 1;
			}
			else if (radioButtonUserDefinedSize.Checked)
			{
				comboBoxStandardSize.Enabled = false;
				textBoxPaperHeight.Enabled = true;
				textBoxPaperWidth.Enabled = true;
				comboBoxPaperUnit.Enabled = true;
			}

			if (checkBoxAdoptSizeFromFrame.Checked)
			{
				textBoxPaperHeight.Enabled = false;
				textBoxPaperWidth.Enabled = false;
				comboBoxPaperUnit.Enabled = false;
				comboBoxStandardSize.Enabled = false;

				radioButtonStandardSize.Enabled = false;
				radioButtonUserDefinedSize.Enabled = false;
				radioButtonLandscape.Enabled = false;
				radioButtonPortrait.Enabled = false;
			}
			else
			{
				radioButtonStandardSize.Enabled = true;
				radioButtonUserDefinedSize.Enabled = true;
				radioButtonLandscape.Enabled = true;
				radioButtonPortrait.Enabled = true;
			}
		}

		/// <summary>
		/// Keeps focus in a dimension box unless its text parses, in the current culture, to a
		/// value above 0 and below 10000; '0', '10000' and 'abc' are refused. The Cancel button
		/// does not cause validation, so it still closes the dialog.
		/// </summary>
		private void OnDimensionValidating(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = false;
				
			global::System.Windows.Forms.TextBox tb = (global::System.Windows.Forms.TextBox)sender;
			try
			{
				double d = double.Parse(tb.Text);

				if (d <= 0 || d >= 10000)
					e.Cancel = true;
			}
			catch
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Applies the same range test as OnDimensionValidating, but only colours the text red
		/// while typing and blocks nothing.
		/// </summary>
		private void OnDimensionTextChanged(object sender, global::System.EventArgs e)
		{	
			bool cancel = false;

			global::System.Windows.Forms.TextBox tb = (global::System.Windows.Forms.TextBox)sender;
			try
			{
				double d = double.Parse(tb.Text);

				if (d <= 0 || d >= 10000)
					cancel = true;
			}
			catch
			{
				cancel = true;
			}
			
			if (cancel)
			{
				tb.ForeColor = System.Drawing.Color.Red;
				return;
			}
			tb.ForeColor = System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);
		}

		/// <summary>
		/// Shows what the language settings would be. The own ident, translation and table values
		/// are saved, cleared if inheriting, the effective values read, and the own values put
		/// back, so toggling the box changes nothing in the page or node. Each combo then selects
		/// the matching entry, or none. 'ENUS' is used only when neither a page nor a node is set.
		/// </summary>
		private void OnInheritLanguageCheckedChanged(object sender, global::System.EventArgs e)
		{
			string ident = "ENUS";
			string tid = "";
			string utid = "";
			
			if (circ != null)
			{
				string ident1 = circ._f9d4_;
				string tid1 = circ._f9d5_;
				string utid1 = circ._f9d6_;

				if (checkBoxInheritLanguage.Checked)
				{
					circ._f9d4_ = null;
					circ._f9d5_ = null;
					circ._f9d6_ = null;
				}

				ident = circ._f125b_(prj);
				tid = circ._f125a_(prj);
				utid = circ._f1259_(prj);

				circ._f9d4_ = ident1;
				circ._f9d5_ = tid1;
				circ._f9d6_ = utid1;
			}
			else if (node != null)
			{
				string ident1 = node._f9d4_;
				string tid1 = node._f9d5_;
				string utid1 = node._f9d6_;

				if (checkBoxInheritLanguage.Checked)
				{
					node._f9d4_ = null;
					node._f9d5_ = null;
					node._f9d6_ = null;
				}

				ident = node._f1bd7_();
				tid = node._f1bd6_();
				utid = node._f1bd5_();

				node._f9d4_ = ident1;
				node._f9d5_ = tid1;
				node._f9d6_ = utid1;
			}

			bool found = false;
			foreach (global::GalriVia._c5d_._sc_ e1 in comboBoxLanguage.Items)
			{
				if (e1.ident == ident)
				{
					comboBoxLanguage.SelectedItem = e1;
					found = true;
					break;
				}
			}
			if (!found)
				comboBoxLanguage.SelectedIndex = -1;

			found = false;
			foreach (global::GalriVia._c5d_._sc_ e1 in comboBoxCustomTranslation.Items)
			{
				if (e1._f1153_ == tid)
				{
					comboBoxCustomTranslation.SelectedItem = e1;
					found = true;
					break;
				}
			}
			if (!found)
				comboBoxCustomTranslation.SelectedIndex = -1;

			found = false;
			// Table names match ignoring case, so 'Base.xml' selects 'BASE.XML'.
			foreach (string e1 in comboBoxTranslationTable.Items)
			{
				if (e1.ToUpper() == utid.ToUpper())
				{
					comboBoxTranslationTable.SelectedItem = e1;
					found = true;
					break;
				}
			}
			if (!found)
				comboBoxTranslationTable.SelectedIndex = -1;
			
			// Custom translations stay disabled when their list is empty, even with inheriting
			// off.
			comboBoxLanguage.Enabled = !checkBoxInheritLanguage.Checked;
			comboBoxCustomTranslation.Enabled = !checkBoxInheritLanguage.Checked && comboBoxCustomTranslation.Items.Count > 0;
			comboBoxTranslationTable.Enabled = !checkBoxInheritLanguage.Checked;
		}

		/// <summary>
		/// Opens the help topic for the selected tab; a tab with no topic listed here does nothing.
		/// </summary>
		private void OnHelpClick(object sender, global::System.EventArgs e)
		{
			if (tabControl.SelectedTab == tabPageDrawingSize)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-drawing-size"); return; }
			if (tabControl.SelectedTab == tabPageAttributes)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-node-attributes"); return; }
			if (tabControl.SelectedTab == tabPageBasicUnitLength)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-node-basic-unit-length"); return; }
			if (tabControl.SelectedTab == tabPageLanguage)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-node-options-language"); return; }
			if (tabControl.SelectedTab == tabPageEncryption)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-node-encryption"); return; }
			if (tabControl.SelectedTab == tabPageDesignation)
				{ global::GalriVia._c81_._f14b6_(this, "dlg-node-page-designation"); return; }
			if (tabControl.SelectedTab == tabPageReferences)
				{ global::GalriVia._c81_._f14b6_(this, "dialog-options-tab-page-references"); return; }
			if (tabControl.SelectedTab == tabPageArchiving)
				{ global::GalriVia._c81_._f14b6_(this, "dialog-node-props-project-archiving"); return; }
			if (tabControl.SelectedTab == tabPagePageDividers)
				{ global::GalriVia._c81_._f14b6_(this, "dialog-page-dividers"); return; }
		}

		/// <summary>
		/// Picks a new page file name, starting from the current one. The button is disabled in
		/// node mode, so circ is set here. Only the text box changes; the file itself is handled on
		/// OK.
		/// </summary>
		private void OnBrowseFileNameClick(object sender, global::System.EventArgs e)
		{
			global::GalriVia._cf4_ xml = new global::GalriVia._cf4_(knowledgeBase);
			global::GalriVia._cb7_ fileDlg = new global::GalriVia._cb7_(new global::GalriVia._cf4_.GetBitmapFromFileDelegate(xml._f196f_), true);

			fileDlg._f1b87_.FileName = circ.file_name;
			fileDlg._f1b77_ = global::GalriVia.Controls._f1b83_.Bottom;
			fileDlg._f1b87_.AddExtension = true;
			fileDlg._f1b87_.DefaultExt = "circ";
			fileDlg._f1b87_.Filter = global::GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (.circ)|*.circ|"
				+ global::GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";

			global::System.Windows.Forms.DialogResult res = fileDlg.ShowDialog(this);
			string fname = fileDlg._f1b87_.FileName;
			fileDlg.Dispose();

			if (res == global::System.Windows.Forms.DialogResult.OK)
			{
				textBoxFileName.Text = fname;
			}
		}

		/// <summary>
		/// Highlights the page components that declare the selected row's attribute. While the
		/// attributes tab is active and one row is selected, every component gets _f1531_(). Those
		/// on layer 0 whose first declared name equals the row's raw name then get _f152e_ with
		/// AnimatedHighlighted. Errors are ignored.
		/// </summary>
		private void OnAttributeSelectionChanged(object sender, global::System.EventArgs e)
		{
			try
			{
				if ((tabControl.SelectedTab == tabPageAttributes) && dataGridViewAttributes.SelectedRows != null
					&& dataGridViewAttributes.SelectedRows.Count == 1)
				{
					global::System.Windows.Forms.DataGridViewRow dgvr = dataGridViewAttributes.SelectedRows[0];

					string aname = GetAttributeName(dgvr);

					if (circ != null)
					{
						foreach (GalriVia.FTComponent cmp in circ._f336_)
						{
							cmp._f1539_._f1531_();

							if (cmp._f1539_.layer == 0)
							{
								if ((cmp._f1539_._f172f_ != null) && (cmp._f1539_._f172f_._f1600_) && (cmp._f1539_._f172f_._f15f6_ != null)
									&& (cmp._f1539_._f172f_._f15f6_.Length > 0) && (cmp._f1539_._f172f_._f15f6_[0] == aname))
								{
									cmp._f1539_._f152e_(GalriVia.FTComponent._c8e_._f152a_.AnimatedHighlighted);
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs on every close, including Cancel, so the page's _f127f_ is called whatever the
		/// result.
		/// </summary>
		private void NodePropertiesDialog_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
		{
			if (circ != null)
				circ._f127f_();
		}

		/// <summary>
		/// Colours the path red when its folder is missing or the file part contains invalid
		/// characters; a bare name like 'a.circ' has an empty folder and turns red too. While the
		/// page's stored description equals its stored file's base name, the description box
		/// follows the typed file name, e.g. 'Pump.circ' sets 'Pump'.
		/// </summary>
		private void OnFileNameTextChanged(object sender, global::System.EventArgs e)
		{
			try
			{
				string fname = textBoxFileName.Text;
				if (fname != null && fname.Length > 0 && (!(System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fname))) || System.IO.Path.GetFileName(fname).IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0))
					textBoxFileName.ForeColor = global::System.Drawing.Color.Red;
				else
					textBoxFileName.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);

				if (circ != null)
					if (circ.description == System.IO.Path.GetFileNameWithoutExtension(circ.file_name))
						textBoxDescription.Text = System.IO.Path.GetFileNameWithoutExtension(fname);
			}
			catch
			{ 
			}
		}

		/// <summary>
		/// On leaving the attributes tab in page mode, _f1531_ is called on every component, the
		/// same call OnAttributeSelectionChanged makes before highlighting, and the page is then
		/// passed to mainWindow._ffe_.
		/// </summary>
		private void OnAttributesTabLeave(object sender, global::System.EventArgs e)
		{			
			if (circ != null)
			{
				foreach (GalriVia.FTComponent cmp in circ._f336_)
				{
					cmp._f1539_._f1531_();

					if (cmp._f1539_.layer == 0)
					{
						if ((cmp._f1539_._f172f_ != null) && (cmp._f1539_._f172f_._f1600_))
						{
							cmp._f1539_._f1531_();
						}
					}
				}

				mainWindow._ffe_(circ, false);
			}
		}

		/// <summary>
		/// Saves the dialog through OnOkClick and closes it with editDrawingFrame set. DialogResult
		/// is set to OK first; if OnOkClick resets it to None, the save was refused and the dialog
		/// stays open.
		/// </summary>
		private void OnEditFrameClick(object sender, global::System.EventArgs e)
		{
			string fn = textBoxFrameFile.Text;
			
			if (System.IO.File.Exists(fn))
			{
				if (System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_._f14bb_("~QuestionConfirmEditDrawingFrame"),
					"FluidDraw Demo", System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					DialogResult = System.Windows.Forms.DialogResult.OK;
					OnOkClick(sender, e);
					if (DialogResult == System.Windows.Forms.DialogResult.None)
						return;
					editDrawingFrame = true;
					Close();
				}
			}
		}
	
		/// <summary>
		/// Shared by all four unit options: the value and unit fields are editable only for the
		/// user-defined option.
		/// </summary>
		private void OnUnitLengthCheckedChanged(object sender, global::System.EventArgs e)
		{
			textBoxUnitLength.Enabled = radioButtonUnitUserDefined.Checked;
			comboBoxUnitLengthUnit.Enabled = radioButtonUnitUserDefined.Checked;
		}

		/// <summary>
		/// Shows the effective installation text. The own value is saved, cleared when inheriting,
		/// the value _f125c_ or _f1bd9_ then returns is read, and the own value is restored. The
		/// box shows that text, or '' for null, and is locked while inheriting; the new text also
		/// reaches the designation control through OnDesignationTextChanged.
		/// </summary>
		private void OnInheritInstallationCheckedChanged(object sender, global::System.EventArgs e)
		{
			string name = "";
			if (circ != null)
			{
				string s = circ._f11a0_;
				if (checkBoxInheritInstallation.Checked)
					circ._f11a0_ = null;

				name = circ._f125c_(prj);
				
				circ._f11a0_ = s;
			}
			else if (node != null)
			{
				string s = node._f11a0_;
				if (checkBoxInheritInstallation.Checked)
					node._f11a0_ = null;

				name = node._f1bd9_();
				
				node._f11a0_ = s;
			}
			textBoxInstallation.Text = name == null ? "" : name;
			textBoxInstallation.Enabled = !(checkBoxInheritInstallation.Checked);
		}

		/// <summary>
		/// Same pattern as the installation handler, for the circuit text, using _f125d_ or
		/// _f1bda_.
		/// </summary>
		private void OnInheritCircuitCheckedChanged(object sender, global::System.EventArgs e)
		{
			string name = "";
			if (circ != null)
			{
				string s = circ._f11a2_;
				if (checkBoxInheritCircuit.Checked)
					circ._f11a2_ = null;

				name = circ._f125d_(prj);
				
				circ._f11a2_ = s;
			}
			else if (node != null)
			{
				string s = node._f11a2_;
				if (checkBoxInheritCircuit.Checked)
					node._f11a2_ = null;

				name = node._f1bda_();
				
				node._f11a2_ = s;
			}
			textBoxCircuit.Text = name == null ? "" : name;
			textBoxCircuit.Enabled = !(checkBoxInheritCircuit.Checked);
		}

		/// <summary>
		/// Same pattern for the location text, using _f125e_ or _f1bdb_.
		/// </summary>
		private void OnInheritLocationCheckedChanged(object sender, global::System.EventArgs e)
		{
			string name = "";
			if (circ != null)
			{
				string s = circ._f11a1_;
				if (checkBoxInheritLocation.Checked)
					circ._f11a1_ = null;

				name = circ._f125e_(prj);
				
				circ._f11a1_ = s;
			}
			else if (node != null)
			{
				string s = node._f11a1_;
				if (checkBoxInheritLocation.Checked)
					node._f11a1_ = null;

				name = node._f1bdb_();
				
				node._f11a1_ = s;
			}
			textBoxLocation.Text = name == null ? "" : name;
			textBoxLocation.Enabled = !(checkBoxInheritLocation.Checked);
		}

		/// <summary>
		/// A change in any of the three texts passes installation, circuit and location to the
		/// designation control's _f2128_; the other two slots are passed as null.
		/// </summary>
		private void OnDesignationTextChanged(object sender, global::System.EventArgs e)
		{
			designationControl._f2128_(textBoxInstallation.Text, textBoxCircuit.Text, null, textBoxLocation.Text, null);
		}

		/// <summary>
		/// For the root node in node mode, turning archiving on is refused with a warning when
		/// prj._f1bfb_() is true. Setting Checked back to false re-enters this handler, which
		/// updates the note labels before the return.
		/// </summary>
		private void OnArchiveProjectCheckedChanged(object sender, global::System.EventArgs e)
		{
			if ((circ == null) && (node.Parent == null))
			{
				if (checkBoxArchiveProject.Checked == true)
				{
					if (prj._f1bfb_())
					{
						checkBoxArchiveProject.Checked = false;
						System.Windows.Forms.MessageBox.Show(global::GalriVia._c81_._f14bb_("~MessageWarningUnableToArchiveProject"), "FluidDraw Demo", 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					}
				}
			}
			labelArchiveNote.Enabled = checkBoxArchiveProject.Checked;
			labelEncryptionNote.Enabled = !(checkBoxArchiveProject.Checked);
		}

		private void OnEnableEncryptionCheckedChanged(object sender, global::System.EventArgs e)
		{
			textBoxPassword.Enabled = checkBoxEnableEncryption.Checked;
		}

		private void OnTranslationTableSelectedIndexChanged(object sender, global::System.EventArgs e)
		{		
		}

		/// <summary>
		/// When editing starts, a cell's string Tag replaces its shown text, so the user edits the
		/// raw text, such as a '~' key, rather than the text shown in the grid.
		/// </summary>
		private void OnAttributeCellBeginEdit(object sender, global::System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			try
			{
				if (dataGridViewAttributes.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && dataGridViewAttributes.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is string)
					dataGridViewAttributes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (string)dataGridViewAttributes.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs after an edit. The typed text is kept in the cell's Tag for GetAttributeName and
		/// OnOkClick. When the grid's Tag holds a string dictionary containing that text, the cell
		/// shows the looked-up text on an Info background. Example: typed 'Pump' with {'Pump':
		/// 'Pumpe'} shows 'Pumpe' and saves 'Pump'. Cells with non-string values, such as the
		/// inherit box, skip the lookup.
		/// </summary>
		private void TranslateCell(global::System.Windows.Forms.DataGridViewCell cell)
		{
			try
			{
				bool found = false;

				if (cell.Tag == null)
					cell.Tag = cell.Value;

				if (cell.Tag != null && cell.Tag is string)
				{
					cell.Tag = cell.Value;
					if (dataGridViewAttributes.Tag != null && dataGridViewAttributes.Tag is System.Collections.Generic.Dictionary<string, string>)
					{
						System.Collections.Generic.Dictionary<string, string> lookup = (System.Collections.Generic.Dictionary<string, string>)dataGridViewAttributes.Tag;
						if (lookup != null)
						{
							string k = (string)cell.Value;
							if (lookup.ContainsKey(k))
							{
								found = true;
								cell.Value = lookup[k];
							}
						}
					}
				}

				if (found)
					cell.Style.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Info);
				else
					cell.Style.BackColor = dataGridViewAttributes.DefaultCellStyle.BackColor;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The index checks skip header cells; the translation-table button is disabled after each
		/// edit.
		/// </summary>
		private void OnAttributeCellEndEdit(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
					TranslateCell(dataGridViewAttributes.Rows[e.RowIndex].Cells[e.ColumnIndex] as global::System.Windows.Forms.DataGridViewCell);
				toolStripButtonShowTranslationTable.Enabled = false;
			}
			catch
			{
			}
		}

		private void OnRowsNumberingSelectedIndexChanged(object sender, global::System.EventArgs e)
		{
		}

		private void OnColumnsNumberingSelectedIndexChanged(object sender, global::System.EventArgs e)
		{
		}

		private void OnAdoptDividersCheckedChanged(object sender, global::System.EventArgs e)
		{
		}

		private void OnResetDividersClick(object sender, global::System.EventArgs e)
		{
		}

		private void OnShowTranslationTableClick(object sender, global::System.EventArgs e)
		{
		}

		private void UpdateTranslationTable(global::System.Windows.Forms.DataGridView dgv)
		{
		}

		private void OnCustomTranslationSelectedIndexChanged(object sender, global::System.EventArgs e)
		{
		}

		private void OnCustomTranslationEnabledChanged(object sender, global::System.EventArgs e)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container created by InitializeComponent together with the
			// form.
			if (disposing)
			{
				if(components != null)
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodePropertiesDialog));
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.dataGridViewAttributes = new System.Windows.Forms.DataGridView();
			this.columnAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnAction = new System.Windows.Forms.DataGridViewButtonColumn();
			this.Inherit = new global::GalriVia._caf_._cb0_();
			this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonBrowseFrame = new System.Windows.Forms.Button();
			this.pictureBoxFrame = new System.Windows.Forms.PictureBox();
			this.textBoxFrameFile = new System.Windows.Forms.TextBox();
			this.labelFrameFile = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.groupBoxDrawingFrame = new System.Windows.Forms.GroupBox();
			this.buttonEditFrame = new System.Windows.Forms.Button();
			this.buttonPickFrame = new System.Windows.Forms.Button();
			this.checkBoxInheritFrame = new System.Windows.Forms.CheckBox();
			this.buttonRemoveFrame = new System.Windows.Forms.Button();
			this.buttonReloadFrameAttributes = new System.Windows.Forms.Button();
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
			this.textBoxPageNumber = new System.Windows.Forms.TextBox();
			this.labelPageNumber = new System.Windows.Forms.Label();
			this.buttonBrowseFileName = new System.Windows.Forms.Button();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageAttributes = new System.Windows.Forms.TabPage();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonShowTranslationTable = new System.Windows.Forms.ToolStripButton();
			this.tabPageDrawingSize = new System.Windows.Forms.TabPage();
			this.checkBoxAdoptSizeFromFrame = new System.Windows.Forms.CheckBox();
			this.groupBoxOrientation = new System.Windows.Forms.GroupBox();
			this.panelOrientationPreview = new System.Windows.Forms.Panel();
			this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
			this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
			this.groupBoxPaperDimensions = new System.Windows.Forms.GroupBox();
			this.textBoxPaperHeight = new System.Windows.Forms.TextBox();
			this.comboBoxPaperUnit = new System.Windows.Forms.ComboBox();
			this.textBoxPaperWidth = new System.Windows.Forms.TextBox();
			this.labelPaperHeight = new System.Windows.Forms.Label();
			this.labelPaperWidth = new System.Windows.Forms.Label();
			this.radioButtonUserDefinedSize = new System.Windows.Forms.RadioButton();
			this.radioButtonStandardSize = new System.Windows.Forms.RadioButton();
			this.comboBoxStandardSize = new System.Windows.Forms.ComboBox();
			this.tabPagePageDividers = new System.Windows.Forms.TabPage();
			this.buttonResetDividers = new System.Windows.Forms.Button();
			this.checkBoxAdoptDividersFromFrame = new System.Windows.Forms.CheckBox();
			this.groupBoxDividerColumns = new System.Windows.Forms.GroupBox();
			this.checkBoxColumnsDescending = new System.Windows.Forms.CheckBox();
			this.labelColumnsFirstItem = new System.Windows.Forms.Label();
			this.textBoxColumnsFirstItem = new System.Windows.Forms.TextBox();
			this.comboBoxColumnsNumbering = new System.Windows.Forms.ComboBox();
			this.labelColumnsNumbering = new System.Windows.Forms.Label();
			this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
			this.labelColumnsNumber = new System.Windows.Forms.Label();
			this.groupBoxDividerRows = new System.Windows.Forms.GroupBox();
			this.checkBoxRowsDescending = new System.Windows.Forms.CheckBox();
			this.labelRowsFirstItem = new System.Windows.Forms.Label();
			this.textBoxRowsFirstItem = new System.Windows.Forms.TextBox();
			this.comboBoxRowsNumbering = new System.Windows.Forms.ComboBox();
			this.labelRowsNumbering = new System.Windows.Forms.Label();
			this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
			this.labelRowsNumber = new System.Windows.Forms.Label();
			this.tabPageBasicUnitLength = new System.Windows.Forms.TabPage();
			this.checkBoxRecalculateDimensions = new System.Windows.Forms.CheckBox();
			this.labelUnitLength = new System.Windows.Forms.Label();
			this.comboBoxUnitLengthUnit = new System.Windows.Forms.ComboBox();
			this.textBoxUnitLength = new System.Windows.Forms.TextBox();
			this.radioButtonUnit15 = new System.Windows.Forms.RadioButton();
			this.radioButtonUnitUserDefined = new System.Windows.Forms.RadioButton();
			this.radioButtonUnit20 = new System.Windows.Forms.RadioButton();
			this.radioButtonUnit25 = new System.Windows.Forms.RadioButton();
			this.tabPageLanguage = new System.Windows.Forms.TabPage();
			this.labelProductCatalogue = new System.Windows.Forms.Label();
			this.groupBoxTranslationTable = new System.Windows.Forms.GroupBox();
			this.comboBoxTranslationTable = new System.Windows.Forms.ComboBox();
			this.comboBoxCustomTranslation = new System.Windows.Forms.ComboBox();
			this.labelCustomTranslations = new System.Windows.Forms.Label();
			this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
			this.checkBoxInheritLanguage = new System.Windows.Forms.CheckBox();
			this.tabPageArchiving = new System.Windows.Forms.TabPage();
			this.groupBoxArchiveNote = new System.Windows.Forms.GroupBox();
			this.labelArchiveNote = new System.Windows.Forms.Label();
			this.checkBoxArchiveProject = new System.Windows.Forms.CheckBox();
			this.tabPageEncryption = new System.Windows.Forms.TabPage();
			this.groupBoxEncryptionNote = new System.Windows.Forms.GroupBox();
			this.labelEncryptionNote = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.checkBoxEnableEncryption = new System.Windows.Forms.CheckBox();
			this.groupBoxDefaultView = new System.Windows.Forms.GroupBox();
			this.radioButtonPartsList = new System.Windows.Forms.RadioButton();
			this.radioButtonCircuitDrawing = new System.Windows.Forms.RadioButton();
			this.tabPageDesignation = new System.Windows.Forms.TabPage();
			this.groupBoxLocation = new System.Windows.Forms.GroupBox();
			this.checkBoxInheritLocation = new System.Windows.Forms.CheckBox();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.groupBoxCircuit = new System.Windows.Forms.GroupBox();
			this.checkBoxInheritCircuit = new System.Windows.Forms.CheckBox();
			this.textBoxCircuit = new System.Windows.Forms.TextBox();
			this.groupBoxInstallation = new System.Windows.Forms.GroupBox();
			this.checkBoxInheritInstallation = new System.Windows.Forms.CheckBox();
			this.textBoxInstallation = new System.Windows.Forms.TextBox();
			this.checkBoxInheritDesignation = new System.Windows.Forms.CheckBox();
			this.designationControl = new global::DsgnCtrl._c11a_();
			this.tabPageReferences = new System.Windows.Forms.TabPage();
			this.referencesControl = new global::RefCtrl._c134_();
			this.checkBoxInheritReferences = new System.Windows.Forms.CheckBox();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.inheritColumn1 = new global::GalriVia._caf_._cb0_();
			this.inheritColumn2 = new global::GalriVia._caf_._cb0_();
			this.inheritColumn3 = new global::GalriVia._caf_._cb0_();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttributes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).BeginInit();
			this.groupBoxDrawingFrame.SuspendLayout();
			this.groupBoxProperties.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageAttributes.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tabPageDrawingSize.SuspendLayout();
			this.groupBoxOrientation.SuspendLayout();
			this.groupBoxPaperDimensions.SuspendLayout();
			this.tabPagePageDividers.SuspendLayout();
			this.groupBoxDividerColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
			this.groupBoxDividerRows.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
			this.tabPageBasicUnitLength.SuspendLayout();
			this.tabPageLanguage.SuspendLayout();
			this.groupBoxTranslationTable.SuspendLayout();
			this.tabPageArchiving.SuspendLayout();
			this.groupBoxArchiveNote.SuspendLayout();
			this.tabPageEncryption.SuspendLayout();
			this.groupBoxEncryptionNote.SuspendLayout();
			this.groupBoxDefaultView.SuspendLayout();
			this.tabPageDesignation.SuspendLayout();
			this.groupBoxLocation.SuspendLayout();
			this.groupBoxCircuit.SuspendLayout();
			this.groupBoxInstallation.SuspendLayout();
			this.tabPageReferences.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
						| global::System.Windows.Forms.AnchorStyles.None);
			this.ButtonCancel.CausesValidation = false;
			this.ButtonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new global::System.Drawing.Point(424, 549);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new global::System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ButtonOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new global::System.Drawing.Point(343, 549);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new global::System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 2;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.OnOkClick);
			// 
			// dataGridViewAttributes
			// 
			this.dataGridViewAttributes.AllowUserToDeleteRows = false;
			this.dataGridViewAttributes.AllowUserToResizeRows = false;
			this.dataGridViewAttributes.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.dataGridViewAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewAttributes.BackgroundColor = global::System.Drawing.SystemColors.Control;
			this.dataGridViewAttributes.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.dataGridViewAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewAttributes.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[5]
			                                                 	{
			                                                 		this.columnAttribute,
			                                                 		this.columnValue,
			                                                 		this.columnAction,
			                                                 		this.Inherit,
			                                                 		this.Comment
			                                                 	});
			this.dataGridViewAttributes.Location = new global::System.Drawing.Point(0, 28);
			this.dataGridViewAttributes.MultiSelect = false;
			this.dataGridViewAttributes.Name = "dataGridViewAttributes";
			this.dataGridViewAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewAttributes.Size = new System.Drawing.Size(560, 232);
			this.dataGridViewAttributes.TabIndex = 22;
			this.dataGridViewAttributes.CellBeginEdit += (System.Windows.Forms.DataGridViewCellCancelEventHandler)this.OnAttributeCellBeginEdit;
            this.dataGridViewAttributes.CellEndEdit += (System.Windows.Forms.DataGridViewCellEventHandler)this.OnAttributeCellEndEdit;
			this.dataGridViewAttributes.SelectionChanged += new System.EventHandler(this.OnAttributeSelectionChanged);
			// 
			// columnAttribute
			// 
			this.columnAttribute.HeaderText = "~ColumnHeaderAttribute";
			this.columnAttribute.Name = "columnAttribute";
			// 
			// columnValue
			// 
			this.columnValue.HeaderText = "~ColumnHeaderValue";
			this.columnValue.Name = "columnValue";

			dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.NullValue = "~Button";
			this.columnAction.DefaultCellStyle = dataGridViewCellStyle1;
			this.columnAction.HeaderText = "~ColumnHeaderAction";
			this.columnAction.Name = "columnAction";
			// 
			// Inherit
			// 
			this.Inherit.HeaderText = "~ColumnHeaderInheritFromParentNode";
			this.Inherit.Name = "Inherit";
			// 
			// Comment
			// 
			this.Comment.HeaderText = "~ColumnHeaderComment";
			this.Comment.Name = "Comment";
			// 
			// buttonBrowseFrame
			// 
			this.buttonBrowseFrame.Location = new global::System.Drawing.Point(414, 12);
			this.buttonBrowseFrame.Name = "buttonBrowseFrame";
			this.buttonBrowseFrame.Size = new global::System.Drawing.Size(126, 23);
			this.buttonBrowseFrame.TabIndex = 3;
			this.buttonBrowseFrame.Text = "~ButtonBrowse";
			this.buttonBrowseFrame.UseVisualStyleBackColor = true;
			this.buttonBrowseFrame.Visible = false;
			this.buttonBrowseFrame.Click += new System.EventHandler(this.OnBrowseFrameClick);
			// 
			// pictureBoxFrame
			// 
			this.pictureBoxFrame.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxFrame.Location = new global::System.Drawing.Point(6, 19);
			this.pictureBoxFrame.Name = "pictureBoxFrame";
			this.pictureBoxFrame.Size = new global::System.Drawing.Size(128, 128);
			this.pictureBoxFrame.TabIndex = 25;
			this.pictureBoxFrame.TabStop = false;
			// 
			// textBoxFrameFile
			// 
			this.textBoxFrameFile.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.textBoxFrameFile.Location = new global::System.Drawing.Point(231, 41);
			this.textBoxFrameFile.Name = "textBoxFrameFile";
			this.textBoxFrameFile.Size = new global::System.Drawing.Size(325, 20);
			this.textBoxFrameFile.TabIndex = 2;
			this.textBoxFrameFile.TextChanged += new System.EventHandler(this.OnFrameFileTextChanged);
			// 
			// labelFrameFile
			// 
			this.labelFrameFile.AutoSize = true;
			this.labelFrameFile.Location = new global::System.Drawing.Point(142, 44);
			this.labelFrameFile.Name = "labelFrameFile";
			this.labelFrameFile.Size = new global::System.Drawing.Size(124, 13);
			this.labelFrameFile.TabIndex = 1;
			this.labelFrameFile.Text = "~LabelDrawingFrameFile";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.textBoxDescription.Location = new global::System.Drawing.Point(112, 44);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new global::System.Drawing.Size(223, 20);
			this.textBoxDescription.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new global::System.Drawing.Point(6, 47);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new global::System.Drawing.Size(93, 13);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "~LabelDescription";
			// 
			// groupBoxDrawingFrame
			// 
			this.groupBoxDrawingFrame.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxDrawingFrame.Controls.Add(this.buttonEditFrame);
			this.groupBoxDrawingFrame.Controls.Add(this.buttonPickFrame);
			this.groupBoxDrawingFrame.Controls.Add(this.checkBoxInheritFrame);
			this.groupBoxDrawingFrame.Controls.Add(this.buttonRemoveFrame);
			this.groupBoxDrawingFrame.Controls.Add(this.buttonReloadFrameAttributes);
			this.groupBoxDrawingFrame.Controls.Add(this.pictureBoxFrame);
			this.groupBoxDrawingFrame.Controls.Add(this.labelFrameFile);
			this.groupBoxDrawingFrame.Controls.Add(this.textBoxFrameFile);
			this.groupBoxDrawingFrame.Controls.Add(this.buttonBrowseFrame);
			this.groupBoxDrawingFrame.Location = new global::System.Drawing.Point(12, 88);
			this.groupBoxDrawingFrame.Name = "groupBoxDrawingFrame";
			this.groupBoxDrawingFrame.Size = new global::System.Drawing.Size(564, 163);
			this.groupBoxDrawingFrame.TabIndex = 1;
			this.groupBoxDrawingFrame.TabStop = false;
			this.groupBoxDrawingFrame.Text = "~LabelDrawingFrame";
			// 
			// buttonEditFrame
			// 
			this.buttonEditFrame.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonEditFrame.Location = new global::System.Drawing.Point(430, 67);
			this.buttonEditFrame.Name = "buttonEditFrame";
			this.buttonEditFrame.Size = new global::System.Drawing.Size(126, 23);
			this.buttonEditFrame.TabIndex = 36;
			this.buttonEditFrame.Text = "~ButtonEdit";
			this.buttonEditFrame.UseVisualStyleBackColor = true;
			this.buttonEditFrame.Click += new System.EventHandler(this.OnEditFrameClick);
			// 
			// buttonPickFrame
			// 
			this.buttonPickFrame.Location = new global::System.Drawing.Point(231, 67);
			this.buttonPickFrame.Name = "buttonPickFrame";
			this.buttonPickFrame.Size = new global::System.Drawing.Size(177, 23);
			this.buttonPickFrame.TabIndex = 4;
			this.buttonPickFrame.Text = "~ButtonPick";
			this.buttonPickFrame.UseVisualStyleBackColor = true;
			this.buttonPickFrame.Click += new System.EventHandler(this.OnPickFrameClick);
			// 
			// checkBoxInheritFrame
			// 
			this.checkBoxInheritFrame.AutoSize = true;
			this.checkBoxInheritFrame.Location = new global::System.Drawing.Point(145, 18);
			this.checkBoxInheritFrame.Name = "checkBoxInheritFrame";
			this.checkBoxInheritFrame.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritFrame.TabIndex = 0;
			this.checkBoxInheritFrame.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritFrame.UseVisualStyleBackColor = true;
			this.checkBoxInheritFrame.CheckedChanged += new System.EventHandler(this.OnInheritFrameCheckedChanged);
			// 
			// buttonRemoveFrame
			// 
			this.buttonRemoveFrame.Location = new global::System.Drawing.Point(231, 96);
			this.buttonRemoveFrame.Name = "buttonRemoveFrame";
			this.buttonRemoveFrame.Size = new global::System.Drawing.Size(237, 23);
			this.buttonRemoveFrame.TabIndex = 5;
			this.buttonRemoveFrame.Text = "~ButtonRemoveLocalDrawingFrame";
			this.buttonRemoveFrame.UseVisualStyleBackColor = true;
			this.buttonRemoveFrame.Click += new System.EventHandler(this.OnRemoveFrameClick);
			// 
			// buttonReloadFrameAttributes
			// 
			this.buttonReloadFrameAttributes.Location = new global::System.Drawing.Point(231, 125);
			this.buttonReloadFrameAttributes.Name = "buttonReloadFrameAttributes";
			this.buttonReloadFrameAttributes.Size = new global::System.Drawing.Size(237, 23);
			this.buttonReloadFrameAttributes.TabIndex = 6;
			this.buttonReloadFrameAttributes.Text = "~ButtonReloadDrawingFrameAttributes";
			this.buttonReloadFrameAttributes.UseVisualStyleBackColor = true;
			this.buttonReloadFrameAttributes.Click += new System.EventHandler(this.OnReloadFrameAttributesClick);
			// 
			// groupBoxProperties
			// 
			this.groupBoxProperties.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxProperties.Controls.Add(this.textBoxPageNumber);
			this.groupBoxProperties.Controls.Add(this.labelPageNumber);
			this.groupBoxProperties.Controls.Add(this.buttonBrowseFileName);
			this.groupBoxProperties.Controls.Add(this.textBoxFileName);
			this.groupBoxProperties.Controls.Add(this.label3);
			this.groupBoxProperties.Controls.Add(this.textBoxDescription);
			this.groupBoxProperties.Controls.Add(this.labelDescription);
			this.groupBoxProperties.Location = new global::System.Drawing.Point(15, 12);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.Size = new global::System.Drawing.Size(565, 70);
			this.groupBoxProperties.TabIndex = 0;
			this.groupBoxProperties.TabStop = false;
			this.groupBoxProperties.Text = "~LabelProperties";
			// 
			// textBoxPageNumber
			// 
			this.textBoxPageNumber.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxPageNumber.Location = new global::System.Drawing.Point(442, 44);
			this.textBoxPageNumber.Name = "textBoxPageNumber";
			this.textBoxPageNumber.Size = new global::System.Drawing.Size(111, 20);
			this.textBoxPageNumber.TabIndex = 3;
			// 
			// labelPageNumber
			// 
			this.labelPageNumber.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.labelPageNumber.AutoSize = true;
			this.labelPageNumber.Location = new global::System.Drawing.Point(346, 47);
			this.labelPageNumber.Name = "labelPageNumber";
			this.labelPageNumber.Size = new global::System.Drawing.Size(76, 13);
			this.labelPageNumber.TabIndex = 2;
			this.labelPageNumber.Text = "~PageNumber";
			// 
			// buttonBrowseFileName
			// 
			this.buttonBrowseFileName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonBrowseFileName.Location = new global::System.Drawing.Point(442, 16);
			this.buttonBrowseFileName.Name = "buttonBrowseFileName";
			this.buttonBrowseFileName.Size = new global::System.Drawing.Size(111, 23);
			this.buttonBrowseFileName.TabIndex = 6;
			this.buttonBrowseFileName.Text = "~ButtonBrowse";
			this.buttonBrowseFileName.UseVisualStyleBackColor = true;
			this.buttonBrowseFileName.Click += new System.EventHandler(this.OnBrowseFileNameClick);
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.textBoxFileName.Location = new global::System.Drawing.Point(112, 18);
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.Size = new global::System.Drawing.Size(324, 20);
			this.textBoxFileName.TabIndex = 5;
			this.textBoxFileName.TextChanged += new System.EventHandler(this.OnFileNameTextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(6, 21);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(84, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "~LabelFileName";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.tabControl.Controls.Add(this.tabPageAttributes);
			this.tabControl.Controls.Add(this.tabPageDrawingSize);
			this.tabControl.Controls.Add(this.tabPagePageDividers);
			this.tabControl.Controls.Add(this.tabPageBasicUnitLength);
			this.tabControl.Controls.Add(this.tabPageLanguage);
			this.tabControl.Controls.Add(this.tabPageArchiving);
			this.tabControl.Controls.Add(this.tabPageEncryption);
			this.tabControl.Controls.Add(this.tabPageDesignation);
			this.tabControl.Controls.Add(this.tabPageReferences);
			this.tabControl.Location = new global::System.Drawing.Point(12, 257);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new global::System.Drawing.Size(568, 286);
			this.tabControl.TabIndex = 31;
			// 
			// tabPageAttributes
			// 
			this.tabPageAttributes.BackColor = global::System.Drawing.SystemColors.Control;
			this.tabPageAttributes.Controls.Add(this.toolStrip1);
			this.tabPageAttributes.Controls.Add(this.dataGridViewAttributes);
			this.tabPageAttributes.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageAttributes.Name = "tabPageAttributes";
			this.tabPageAttributes.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageAttributes.TabIndex = 0;
			this.tabPageAttributes.Text = "~TabAttributes";
			this.tabPageAttributes.Leave += new System.EventHandler(this.OnAttributesTabLeave);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
			                                                                                 	this.toolStripButtonShowTranslationTable});
			this.toolStrip1.Location = new global::System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new global::System.Drawing.Size(560, 25);
			this.toolStrip1.TabIndex = 24;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonShowTranslationTable
			// 
			this.toolStripButtonShowTranslationTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonShowTranslationTable.Enabled = false;
			this.toolStripButtonShowTranslationTable.Image =
				((global::System.Drawing.Image)(resources.GetObject("toolStripButtonShowTranslationTable.Image")));
			this.toolStripButtonShowTranslationTable.ImageTransparentColor = global::System.Drawing.Color.Magenta;
			this.toolStripButtonShowTranslationTable.Name = "toolStripButtonShowTranslationTable";
			this.toolStripButtonShowTranslationTable.Size = new global::System.Drawing.Size(156, 22);
			this.toolStripButtonShowTranslationTable.Text = "~ButtonShowTranslationTable";
			this.toolStripButtonShowTranslationTable.Click += new System.EventHandler(this.OnShowTranslationTableClick);
			// 
			// tabPageDrawingSize
			// 
			this.tabPageDrawingSize.Controls.Add(this.checkBoxAdoptSizeFromFrame);
			this.tabPageDrawingSize.Controls.Add(this.groupBoxOrientation);
			this.tabPageDrawingSize.Controls.Add(this.groupBoxPaperDimensions);
			this.tabPageDrawingSize.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageDrawingSize.Name = "tabPageDrawingSize";
			this.tabPageDrawingSize.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageDrawingSize.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageDrawingSize.TabIndex = 2;
			this.tabPageDrawingSize.Text = "~TabDrawingSize";
			this.tabPageDrawingSize.UseVisualStyleBackColor = true;
			// 
			// checkBoxAdoptSizeFromFrame
			// 
			this.checkBoxAdoptSizeFromFrame.AutoSize = true;
			this.checkBoxAdoptSizeFromFrame.Location = new global::System.Drawing.Point(12, 10);
			this.checkBoxAdoptSizeFromFrame.Name = "checkBoxAdoptSizeFromFrame";
			this.checkBoxAdoptSizeFromFrame.Size = new global::System.Drawing.Size(183, 17);
			this.checkBoxAdoptSizeFromFrame.TabIndex = 3;
			this.checkBoxAdoptSizeFromFrame.Text = "~OptionAdoptFromDrawingFrame";
			this.checkBoxAdoptSizeFromFrame.UseVisualStyleBackColor = true;
			this.checkBoxAdoptSizeFromFrame.CheckedChanged += new System.EventHandler(this.OnPaperSizeModeCheckedChanged);
			// 
			// groupBoxOrientation
			// 
			this.groupBoxOrientation.Controls.Add(this.panelOrientationPreview);
			this.groupBoxOrientation.Controls.Add(this.radioButtonLandscape);
			this.groupBoxOrientation.Controls.Add(this.radioButtonPortrait);
			this.groupBoxOrientation.Location = new global::System.Drawing.Point(6, 149);
			this.groupBoxOrientation.Name = "groupBoxOrientation";
			this.groupBoxOrientation.Size = new global::System.Drawing.Size(398, 100);
			this.groupBoxOrientation.TabIndex = 2;
			this.groupBoxOrientation.TabStop = false;
			this.groupBoxOrientation.Text = "~LabelPaperOrientation";
			// 
			// panelOrientationPreview
			// 
			this.panelOrientationPreview.Location = new global::System.Drawing.Point(213, 18);
			this.panelOrientationPreview.Name = "panelOrientationPreview";
			this.panelOrientationPreview.Size = new global::System.Drawing.Size(72, 72);
			this.panelOrientationPreview.TabIndex = 2;
			this.panelOrientationPreview.Paint += new global::System.Windows.Forms.PaintEventHandler(this.OnOrientationPreviewPaint);
			// 
			// radioButtonLandscape
			// 
			this.radioButtonLandscape.AutoSize = true;
			this.radioButtonLandscape.Location = new global::System.Drawing.Point(6, 65);
			this.radioButtonLandscape.Name = "radioButtonLandscape";
			this.radioButtonLandscape.Size = new global::System.Drawing.Size(195, 17);
			this.radioButtonLandscape.TabIndex = 1;
			this.radioButtonLandscape.TabStop = true;
			this.radioButtonLandscape.Text = "~OptionPaperOrientationLandscape";
			this.radioButtonLandscape.UseVisualStyleBackColor = true;
			this.radioButtonLandscape.CheckedChanged += new System.EventHandler(this.OnOrientationCheckedChanged);
			// 
			// radioButtonPortrait
			// 
			this.radioButtonPortrait.AutoSize = true;
			this.radioButtonPortrait.Location = new global::System.Drawing.Point(6, 31);
			this.radioButtonPortrait.Name = "radioButtonPortrait";
			this.radioButtonPortrait.Size = new global::System.Drawing.Size(175, 17);
			this.radioButtonPortrait.TabIndex = 0;
			this.radioButtonPortrait.TabStop = true;
			this.radioButtonPortrait.Text = "~OptionPaperOrientationPortrait";
			this.radioButtonPortrait.UseVisualStyleBackColor = true;
			this.radioButtonPortrait.CheckedChanged += new System.EventHandler(this.OnOrientationCheckedChanged);
			// 
			// groupBoxPaperDimensions
			// 
			this.groupBoxPaperDimensions.Controls.Add(this.textBoxPaperHeight);
			this.groupBoxPaperDimensions.Controls.Add(this.comboBoxPaperUnit);
			this.groupBoxPaperDimensions.Controls.Add(this.textBoxPaperWidth);
			this.groupBoxPaperDimensions.Controls.Add(this.labelPaperHeight);
			this.groupBoxPaperDimensions.Controls.Add(this.labelPaperWidth);
			this.groupBoxPaperDimensions.Controls.Add(this.radioButtonUserDefinedSize);
			this.groupBoxPaperDimensions.Controls.Add(this.radioButtonStandardSize);
			this.groupBoxPaperDimensions.Controls.Add(this.comboBoxStandardSize);
			this.groupBoxPaperDimensions.Location = new global::System.Drawing.Point(6, 33);
			this.groupBoxPaperDimensions.Name = "groupBoxPaperDimensions";
			this.groupBoxPaperDimensions.Size = new global::System.Drawing.Size(398, 110);
			this.groupBoxPaperDimensions.TabIndex = 1;
			this.groupBoxPaperDimensions.TabStop = false;
			this.groupBoxPaperDimensions.Text = "~LabelPaperDimensions";
			// 
			// textBoxPaperHeight
			// 
			this.textBoxPaperHeight.Location = new global::System.Drawing.Point(213, 80);
			this.textBoxPaperHeight.Name = "textBoxPaperHeight";
			this.textBoxPaperHeight.Size = new global::System.Drawing.Size(70, 20);
			this.textBoxPaperHeight.TabIndex = 6;
			this.textBoxPaperHeight.TextChanged += new System.EventHandler(this.OnDimensionTextChanged);
			this.textBoxPaperHeight.Validating += new System.ComponentModel.CancelEventHandler(this.OnDimensionValidating);
			// 
			// comboBoxPaperUnit
			// 
			this.comboBoxPaperUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPaperUnit.FormattingEnabled = true;
			this.comboBoxPaperUnit.Items.AddRange(new object[] {
			                                        	"mm",
			                                        	"cm",
			                                        	"in"});
			this.comboBoxPaperUnit.Location = new global::System.Drawing.Point(305, 69);
			this.comboBoxPaperUnit.Name = "comboBoxPaperUnit";
			this.comboBoxPaperUnit.Size = new global::System.Drawing.Size(78, 21);
			this.comboBoxPaperUnit.TabIndex = 7;
			// 
			// textBoxPaperWidth
			// 
			this.textBoxPaperWidth.Location = new global::System.Drawing.Point(213, 54);
			this.textBoxPaperWidth.Name = "textBoxPaperWidth";
			this.textBoxPaperWidth.Size = new global::System.Drawing.Size(70, 20);
			this.textBoxPaperWidth.TabIndex = 4;
			this.textBoxPaperWidth.TextChanged += new System.EventHandler(this.OnDimensionTextChanged);
			this.textBoxPaperWidth.Validating += new System.ComponentModel.CancelEventHandler(this.OnDimensionValidating);
			// 
			// labelPaperHeight
			// 
			this.labelPaperHeight.AutoSize = true;
			this.labelPaperHeight.Location = new global::System.Drawing.Point(150, 83);
			this.labelPaperHeight.Name = "labelPaperHeight";
			this.labelPaperHeight.Size = new global::System.Drawing.Size(99, 13);
			this.labelPaperHeight.TabIndex = 5;
			this.labelPaperHeight.Text = "~LabelPaperHeight";
			// 
			// labelPaperWidth
			// 
			this.labelPaperWidth.AutoSize = true;
			this.labelPaperWidth.Location = new global::System.Drawing.Point(150, 57);
			this.labelPaperWidth.Name = "labelPaperWidth";
			this.labelPaperWidth.Size = new global::System.Drawing.Size(96, 13);
			this.labelPaperWidth.TabIndex = 3;
			this.labelPaperWidth.Text = "~LabelPaperWidth";
			// 
			// radioButtonUserDefinedSize
			// 
			this.radioButtonUserDefinedSize.AutoSize = true;
			this.radioButtonUserDefinedSize.Location = new global::System.Drawing.Point(6, 70);
			this.radioButtonUserDefinedSize.Name = "radioButtonUserDefinedSize";
			this.radioButtonUserDefinedSize.Size = new global::System.Drawing.Size(122, 17);
			this.radioButtonUserDefinedSize.TabIndex = 2;
			this.radioButtonUserDefinedSize.TabStop = true;
			this.radioButtonUserDefinedSize.Text = "~OptionUserDefined";
			this.radioButtonUserDefinedSize.UseVisualStyleBackColor = true;
			this.radioButtonUserDefinedSize.CheckedChanged += new System.EventHandler(this.OnPaperSizeModeCheckedChanged);
			// 
			// radioButtonStandardSize
			// 
			this.radioButtonStandardSize.AutoSize = true;
			this.radioButtonStandardSize.Location = new global::System.Drawing.Point(6, 21);
			this.radioButtonStandardSize.Name = "radioButtonStandardSize";
			this.radioButtonStandardSize.Size = new global::System.Drawing.Size(126, 17);
			this.radioButtonStandardSize.TabIndex = 0;
			this.radioButtonStandardSize.TabStop = true;
			this.radioButtonStandardSize.Text = "~OptionStandardSize";
			this.radioButtonStandardSize.UseVisualStyleBackColor = true;
			this.radioButtonStandardSize.CheckedChanged += new System.EventHandler(this.OnPaperSizeModeCheckedChanged);
			// 
			// comboBoxStandardSize
			// 
			this.comboBoxStandardSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStandardSize.FormattingEnabled = true;
			this.comboBoxStandardSize.Items.AddRange(new object[] {
			                                         	"DIN A5: 148 x  210 mm",
			                                         	"DIN A4: 210 x  297 mm",
			                                         	"DIN A3: 297 x  420 mm",
			                                         	"DIN A2: 420 x  594 mm",
			                                         	"DIN A1: 594 x  841 mm",
			                                         	"DIN A0: 841 x 1189 mm",
			                                         	"US A (Letter): 8.5 x 11 in",
			                                         	"Legal: 8.5 x 14 in",
			                                         	"US B: 11 x 17 in",
			                                         	"US C: 17 x 22 in",
			                                         	"US D: 22 x 34 in",
			                                         	"US E: 34 x 44 in"});
			this.comboBoxStandardSize.Location = new global::System.Drawing.Point(153, 20);
			this.comboBoxStandardSize.Name = "comboBoxStandardSize";
			this.comboBoxStandardSize.Size = new global::System.Drawing.Size(230, 21);
			this.comboBoxStandardSize.TabIndex = 1;
			// 
			// tabPagePageDividers
			// 
			this.tabPagePageDividers.Controls.Add(this.buttonResetDividers);
			this.tabPagePageDividers.Controls.Add(this.checkBoxAdoptDividersFromFrame);
			this.tabPagePageDividers.Controls.Add(this.groupBoxDividerColumns);
			this.tabPagePageDividers.Controls.Add(this.groupBoxDividerRows);
			this.tabPagePageDividers.Location = new global::System.Drawing.Point(4, 22);
			this.tabPagePageDividers.Name = "tabPagePageDividers";
			this.tabPagePageDividers.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPagePageDividers.Size = new global::System.Drawing.Size(560, 260);
			this.tabPagePageDividers.TabIndex = 8;
			this.tabPagePageDividers.Text = "~TabPageDividerProps";
			this.tabPagePageDividers.UseVisualStyleBackColor = true;
			// 
			// buttonResetDividers
			// 
			this.buttonResetDividers.Location = new global::System.Drawing.Point(417, 215);
			this.buttonResetDividers.Name = "buttonResetDividers";
			this.buttonResetDividers.Size = new global::System.Drawing.Size(137, 23);
			this.buttonResetDividers.TabIndex = 3;
			this.buttonResetDividers.Text = "~ButtonReset";
			this.buttonResetDividers.UseVisualStyleBackColor = true;
			this.buttonResetDividers.Click += new System.EventHandler(this.OnResetDividersClick);
			// 
			// checkBoxAdoptDividersFromFrame
			// 
			this.checkBoxAdoptDividersFromFrame.AutoSize = true;
			this.checkBoxAdoptDividersFromFrame.Location = new global::System.Drawing.Point(6, 17);
			this.checkBoxAdoptDividersFromFrame.Name = "checkBoxAdoptDividersFromFrame";
			this.checkBoxAdoptDividersFromFrame.Size = new global::System.Drawing.Size(183, 17);
			this.checkBoxAdoptDividersFromFrame.TabIndex = 0;
			this.checkBoxAdoptDividersFromFrame.Text = "~OptionAdoptFromDrawingFrame";
			this.checkBoxAdoptDividersFromFrame.UseVisualStyleBackColor = true;
			this.checkBoxAdoptDividersFromFrame.CheckedChanged += new System.EventHandler(this.OnAdoptDividersCheckedChanged);
			// 
			// groupBoxDividerColumns
			// 
			this.groupBoxDividerColumns.Controls.Add(this.checkBoxColumnsDescending);
			this.groupBoxDividerColumns.Controls.Add(this.labelColumnsFirstItem);
			this.groupBoxDividerColumns.Controls.Add(this.textBoxColumnsFirstItem);
			this.groupBoxDividerColumns.Controls.Add(this.comboBoxColumnsNumbering);
			this.groupBoxDividerColumns.Controls.Add(this.labelColumnsNumbering);
			this.groupBoxDividerColumns.Controls.Add(this.numericUpDownColumns);
			this.groupBoxDividerColumns.Controls.Add(this.labelColumnsNumber);
			this.groupBoxDividerColumns.Location = new global::System.Drawing.Point(283, 48);
			this.groupBoxDividerColumns.Name = "groupBoxDividerColumns";
			this.groupBoxDividerColumns.Size = new global::System.Drawing.Size(271, 136);
			this.groupBoxDividerColumns.TabIndex = 2;
			this.groupBoxDividerColumns.TabStop = false;
			this.groupBoxDividerColumns.Text = "~LabelPageDividerColumns";
			// 
			// checkBoxColumnsDescending
			// 
			this.checkBoxColumnsDescending.AutoSize = true;
			this.checkBoxColumnsDescending.Location = new global::System.Drawing.Point(9, 105);
			this.checkBoxColumnsDescending.Name = "checkBoxColumnsDescending";
			this.checkBoxColumnsDescending.Size = new global::System.Drawing.Size(147, 17);
			this.checkBoxColumnsDescending.TabIndex = 6;
			this.checkBoxColumnsDescending.Text = "~OptionDescendingOrder";
			this.checkBoxColumnsDescending.UseVisualStyleBackColor = true;
			// 
			// labelColumnsFirstItem
			// 
			this.labelColumnsFirstItem.AutoSize = true;
			this.labelColumnsFirstItem.Location = new global::System.Drawing.Point(6, 75);
			this.labelColumnsFirstItem.Name = "labelColumnsFirstItem";
			this.labelColumnsFirstItem.Size = new global::System.Drawing.Size(79, 13);
			this.labelColumnsFirstItem.TabIndex = 4;
			this.labelColumnsFirstItem.Text = "~LabelFirstItem";
			// 
			// textBoxColumnsFirstItem
			// 
			this.textBoxColumnsFirstItem.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxColumnsFirstItem.Location = new global::System.Drawing.Point(198, 72);
			this.textBoxColumnsFirstItem.Name = "textBoxColumnsFirstItem";
			this.textBoxColumnsFirstItem.Size = new global::System.Drawing.Size(67, 20);
			this.textBoxColumnsFirstItem.TabIndex = 5;
			// 
			// comboBoxColumnsNumbering
			// 
			this.comboBoxColumnsNumbering.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxColumnsNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxColumnsNumbering.FormattingEnabled = true;
			this.comboBoxColumnsNumbering.Items.AddRange(new object[] {
			                                        	"1..99",
			                                        	"A..Z",
			                                        	"a..z"});
			this.comboBoxColumnsNumbering.Location = new global::System.Drawing.Point(198, 45);
			this.comboBoxColumnsNumbering.Name = "comboBoxColumnsNumbering";
			this.comboBoxColumnsNumbering.Size = new global::System.Drawing.Size(67, 21);
			this.comboBoxColumnsNumbering.TabIndex = 3;
			this.comboBoxColumnsNumbering.SelectedIndexChanged += new System.EventHandler(this.OnColumnsNumberingSelectedIndexChanged);
			// 
			// labelColumnsNumbering
			// 
			this.labelColumnsNumbering.AutoSize = true;
			this.labelColumnsNumbering.Location = new global::System.Drawing.Point(6, 48);
			this.labelColumnsNumbering.Name = "labelColumnsNumbering";
			this.labelColumnsNumbering.Size = new global::System.Drawing.Size(91, 13);
			this.labelColumnsNumbering.TabIndex = 2;
			this.labelColumnsNumbering.Text = "~LabelNumbering";
			// 
			// numericUpDownColumns
			// 
			this.numericUpDownColumns.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownColumns.Location = new global::System.Drawing.Point(198, 19);
			this.numericUpDownColumns.Name = "numericUpDownColumns";
			this.numericUpDownColumns.Size = new global::System.Drawing.Size(67, 20);
			this.numericUpDownColumns.TabIndex = 1;
			// 
			// labelColumnsNumber
			// 
			this.labelColumnsNumber.AutoSize = true;
			this.labelColumnsNumber.Location = new global::System.Drawing.Point(6, 21);
			this.labelColumnsNumber.Name = "labelColumnsNumber";
			this.labelColumnsNumber.Size = new global::System.Drawing.Size(77, 13);
			this.labelColumnsNumber.TabIndex = 0;
			this.labelColumnsNumber.Text = "~LabelNumber";
			// 
			// groupBoxDividerRows
			// 
			this.groupBoxDividerRows.Controls.Add(this.checkBoxRowsDescending);
			this.groupBoxDividerRows.Controls.Add(this.labelRowsFirstItem);
			this.groupBoxDividerRows.Controls.Add(this.textBoxRowsFirstItem);
			this.groupBoxDividerRows.Controls.Add(this.comboBoxRowsNumbering);
			this.groupBoxDividerRows.Controls.Add(this.labelRowsNumbering);
			this.groupBoxDividerRows.Controls.Add(this.numericUpDownRows);
			this.groupBoxDividerRows.Controls.Add(this.labelRowsNumber);
			this.groupBoxDividerRows.Location = new global::System.Drawing.Point(6, 48);
			this.groupBoxDividerRows.Name = "groupBoxDividerRows";
			this.groupBoxDividerRows.Size = new global::System.Drawing.Size(271, 136);
			this.groupBoxDividerRows.TabIndex = 1;
			this.groupBoxDividerRows.TabStop = false;
			this.groupBoxDividerRows.Text = "~LabelPageDividerRows";
			// 
			// checkBoxRowsDescending
			// 
			this.checkBoxRowsDescending.AutoSize = true;
			this.checkBoxRowsDescending.Location = new global::System.Drawing.Point(9, 105);
			this.checkBoxRowsDescending.Name = "checkBoxRowsDescending";
			this.checkBoxRowsDescending.Size = new global::System.Drawing.Size(147, 17);
			this.checkBoxRowsDescending.TabIndex = 6;
			this.checkBoxRowsDescending.Text = "~OptionDescendingOrder";
			this.checkBoxRowsDescending.UseVisualStyleBackColor = true;
			// 
			// labelRowsFirstItem
			// 
			this.labelRowsFirstItem.AutoSize = true;
			this.labelRowsFirstItem.Location = new global::System.Drawing.Point(6, 75);
			this.labelRowsFirstItem.Name = "labelRowsFirstItem";
			this.labelRowsFirstItem.Size = new global::System.Drawing.Size(79, 13);
			this.labelRowsFirstItem.TabIndex = 4;
			this.labelRowsFirstItem.Text = "~LabelFirstItem";
			// 
			// textBoxRowsFirstItem
			// 
			this.textBoxRowsFirstItem.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxRowsFirstItem.Location = new global::System.Drawing.Point(198, 72);
			this.textBoxRowsFirstItem.Name = "textBoxRowsFirstItem";
			this.textBoxRowsFirstItem.Size = new global::System.Drawing.Size(67, 20);
			this.textBoxRowsFirstItem.TabIndex = 5;
			// 
			// comboBoxRowsNumbering
			// 
			this.comboBoxRowsNumbering.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxRowsNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRowsNumbering.FormattingEnabled = true;
			this.comboBoxRowsNumbering.Items.AddRange(new object[] {
			                                        	"1..99",
			                                        	"A..Z",
			                                        	"a..z"});
			this.comboBoxRowsNumbering.Location = new global::System.Drawing.Point(198, 45);
			this.comboBoxRowsNumbering.Name = "comboBoxRowsNumbering";
			this.comboBoxRowsNumbering.Size = new global::System.Drawing.Size(67, 21);
			this.comboBoxRowsNumbering.TabIndex = 3;
			this.comboBoxRowsNumbering.SelectedIndexChanged += new System.EventHandler(this.OnRowsNumberingSelectedIndexChanged);
			// 
			// labelRowsNumbering
			// 
			this.labelRowsNumbering.AutoSize = true;
			this.labelRowsNumbering.Location = new global::System.Drawing.Point(6, 48);
			this.labelRowsNumbering.Name = "labelRowsNumbering";
			this.labelRowsNumbering.Size = new global::System.Drawing.Size(91, 13);
			this.labelRowsNumbering.TabIndex = 2;
			this.labelRowsNumbering.Text = "~LabelNumbering";
			// 
			// numericUpDownRows
			// 
			this.numericUpDownRows.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownRows.Location = new global::System.Drawing.Point(198, 19);
			this.numericUpDownRows.Name = "numericUpDownRows";
			this.numericUpDownRows.Size = new global::System.Drawing.Size(67, 20);
			this.numericUpDownRows.TabIndex = 1;
			// 
			// labelRowsNumber
			// 
			this.labelRowsNumber.AutoSize = true;
			this.labelRowsNumber.Location = new global::System.Drawing.Point(6, 21);
			this.labelRowsNumber.Name = "labelRowsNumber";
			this.labelRowsNumber.Size = new global::System.Drawing.Size(77, 13);
			this.labelRowsNumber.TabIndex = 0;
			this.labelRowsNumber.Text = "~LabelNumber";
			// 
			// tabPageBasicUnitLength
			// 
			this.tabPageBasicUnitLength.Controls.Add(this.checkBoxRecalculateDimensions);
			this.tabPageBasicUnitLength.Controls.Add(this.labelUnitLength);
			this.tabPageBasicUnitLength.Controls.Add(this.comboBoxUnitLengthUnit);
			this.tabPageBasicUnitLength.Controls.Add(this.textBoxUnitLength);
			this.tabPageBasicUnitLength.Controls.Add(this.radioButtonUnit15);
			this.tabPageBasicUnitLength.Controls.Add(this.radioButtonUnitUserDefined);
			this.tabPageBasicUnitLength.Controls.Add(this.radioButtonUnit20);
			this.tabPageBasicUnitLength.Controls.Add(this.radioButtonUnit25);
			this.tabPageBasicUnitLength.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageBasicUnitLength.Name = "tabPageBasicUnitLength";
			this.tabPageBasicUnitLength.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageBasicUnitLength.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageBasicUnitLength.TabIndex = 5;
			this.tabPageBasicUnitLength.Text = "~TabBasicUnitLength";
			this.tabPageBasicUnitLength.UseVisualStyleBackColor = true;
			// 
			// checkBoxRecalculateDimensions
			// 
			this.checkBoxRecalculateDimensions.AutoSize = true;
			this.checkBoxRecalculateDimensions.Checked = true;
			this.checkBoxRecalculateDimensions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxRecalculateDimensions.Location = new global::System.Drawing.Point(18, 164);
			this.checkBoxRecalculateDimensions.Name = "checkBoxRecalculateDimensions";
			this.checkBoxRecalculateDimensions.Size = new global::System.Drawing.Size(206, 17);
			this.checkBoxRecalculateDimensions.TabIndex = 7;
			this.checkBoxRecalculateDimensions.Text = "~OptionRecalculateObjectDimensions";
			this.checkBoxRecalculateDimensions.UseVisualStyleBackColor = true;
			this.checkBoxRecalculateDimensions.Visible = false;
			// 
			// labelUnitLength
			// 
			this.labelUnitLength.AutoSize = true;
			this.labelUnitLength.Location = new global::System.Drawing.Point(31, 121);
			this.labelUnitLength.Name = "labelUnitLength";
			this.labelUnitLength.Size = new global::System.Drawing.Size(25, 13);
			this.labelUnitLength.TabIndex = 4;
			this.labelUnitLength.Text = "M =";
			// 
			// comboBoxUnitLengthUnit
			// 
			this.comboBoxUnitLengthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnitLengthUnit.FormattingEnabled = true;
			this.comboBoxUnitLengthUnit.Items.AddRange(new object[] {
			                                         	"mm",
			                                         	"cm",
			                                         	"in"});
			this.comboBoxUnitLengthUnit.Location = new global::System.Drawing.Point(146, 118);
			this.comboBoxUnitLengthUnit.Name = "comboBoxUnitLengthUnit";
			this.comboBoxUnitLengthUnit.Size = new global::System.Drawing.Size(78, 21);
			this.comboBoxUnitLengthUnit.TabIndex = 6;
			// 
			// textBoxUnitLength
			// 
			this.textBoxUnitLength.Location = new global::System.Drawing.Point(62, 118);
			this.textBoxUnitLength.Name = "textBoxUnitLength";
			this.textBoxUnitLength.Size = new global::System.Drawing.Size(78, 20);
			this.textBoxUnitLength.TabIndex = 5;
			this.textBoxUnitLength.TextChanged += new System.EventHandler(this.OnDimensionTextChanged);
			this.textBoxUnitLength.Validating += new System.ComponentModel.CancelEventHandler(this.OnDimensionValidating);
			// 
			// radioButtonUnit15
			// 
			this.radioButtonUnit15.AutoSize = true;
			this.radioButtonUnit15.Checked = true;
			this.radioButtonUnit15.Location = new global::System.Drawing.Point(18, 26);
			this.radioButtonUnit15.Name = "radioButtonUnit15";
			this.radioButtonUnit15.Size = new global::System.Drawing.Size(80, 17);
			this.radioButtonUnit15.TabIndex = 0;
			this.radioButtonUnit15.TabStop = true;
			this.radioButtonUnit15.Text = "M = 1.5 mm";
			this.radioButtonUnit15.UseVisualStyleBackColor = true;
			this.radioButtonUnit15.CheckedChanged += new System.EventHandler(this.OnUnitLengthCheckedChanged);
			// 
			// radioButtonUnitUserDefined
			// 
			this.radioButtonUnitUserDefined.AutoSize = true;
			this.radioButtonUnitUserDefined.Location = new global::System.Drawing.Point(18, 95);
			this.radioButtonUnitUserDefined.Name = "radioButtonUnitUserDefined";
			this.radioButtonUnitUserDefined.Size = new global::System.Drawing.Size(122, 17);
			this.radioButtonUnitUserDefined.TabIndex = 3;
			this.radioButtonUnitUserDefined.Text = "~OptionUserDefined";
			this.radioButtonUnitUserDefined.UseVisualStyleBackColor = true;
			this.radioButtonUnitUserDefined.CheckedChanged += new System.EventHandler(this.OnUnitLengthCheckedChanged);
			// 
			// radioButtonUnit20
			// 
			this.radioButtonUnit20.AutoSize = true;
			this.radioButtonUnit20.Location = new global::System.Drawing.Point(18, 49);
			this.radioButtonUnit20.Name = "radioButtonUnit20";
			this.radioButtonUnit20.Size = new global::System.Drawing.Size(71, 17);
			this.radioButtonUnit20.TabIndex = 1;
			this.radioButtonUnit20.Text = "M = 2 mm";
			this.radioButtonUnit20.UseVisualStyleBackColor = true;
			this.radioButtonUnit20.CheckedChanged += new System.EventHandler(this.OnUnitLengthCheckedChanged);
			// 
			// radioButtonUnit25
			// 
			this.radioButtonUnit25.AutoSize = true;
			this.radioButtonUnit25.Location = new global::System.Drawing.Point(18, 72);
			this.radioButtonUnit25.Name = "radioButtonUnit25";
			this.radioButtonUnit25.Size = new global::System.Drawing.Size(80, 17);
			this.radioButtonUnit25.TabIndex = 2;
			this.radioButtonUnit25.Text = "M = 2.5 mm";
			this.radioButtonUnit25.UseVisualStyleBackColor = true;
			this.radioButtonUnit25.CheckedChanged += new System.EventHandler(this.OnUnitLengthCheckedChanged);
			// 
			// tabPageLanguage
			// 
			this.tabPageLanguage.Controls.Add(this.labelProductCatalogue);
			this.tabPageLanguage.Controls.Add(this.groupBoxTranslationTable);
			this.tabPageLanguage.Controls.Add(this.comboBoxLanguage);
			this.tabPageLanguage.Controls.Add(this.checkBoxInheritLanguage);
			this.tabPageLanguage.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageLanguage.Name = "tabPageLanguage";
			this.tabPageLanguage.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageLanguage.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageLanguage.TabIndex = 3;
			this.tabPageLanguage.Text = "~TabOptionsLanguage";
			this.tabPageLanguage.UseVisualStyleBackColor = true;
			// 
			// labelProductCatalogue
			// 
			this.labelProductCatalogue.AutoSize = true;
			this.labelProductCatalogue.Location = new global::System.Drawing.Point(6, 48);
			this.labelProductCatalogue.Name = "labelProductCatalogue";
			this.labelProductCatalogue.Size = new global::System.Drawing.Size(125, 13);
			this.labelProductCatalogue.TabIndex = 0;
			this.labelProductCatalogue.Text = "~LabelProductCatalogue";
			// 
			// groupBoxTranslationTable
			// 
			this.groupBoxTranslationTable.Controls.Add(this.comboBoxTranslationTable);
			this.groupBoxTranslationTable.Controls.Add(this.comboBoxCustomTranslation);
			this.groupBoxTranslationTable.Controls.Add(this.labelCustomTranslations);
			this.groupBoxTranslationTable.Location = new global::System.Drawing.Point(6, 72);
			this.groupBoxTranslationTable.Name = "groupBoxTranslationTable";
			this.groupBoxTranslationTable.Size = new global::System.Drawing.Size(548, 88);
			this.groupBoxTranslationTable.TabIndex = 2;
			this.groupBoxTranslationTable.TabStop = false;
			this.groupBoxTranslationTable.Text = "~LabelTranslationTable";
			// 
			// comboBoxTranslationTable
			// 
			this.comboBoxTranslationTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTranslationTable.FormattingEnabled = true;
			this.comboBoxTranslationTable.Location = new global::System.Drawing.Point(6, 19);
			this.comboBoxTranslationTable.Name = "comboBoxTranslationTable";
			this.comboBoxTranslationTable.Size = new global::System.Drawing.Size(536, 21);
			this.comboBoxTranslationTable.TabIndex = 0;
			this.comboBoxTranslationTable.SelectedIndexChanged += new System.EventHandler(this.OnTranslationTableSelectedIndexChanged);
			// 
			// comboBoxCustomTranslation
			// 
			this.comboBoxCustomTranslation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCustomTranslation.FormattingEnabled = true;
			this.comboBoxCustomTranslation.Location = new global::System.Drawing.Point(144, 46);
			this.comboBoxCustomTranslation.Name = "comboBoxCustomTranslation";
			this.comboBoxCustomTranslation.Size = new global::System.Drawing.Size(216, 21);
			this.comboBoxCustomTranslation.TabIndex = 2;
            this.comboBoxCustomTranslation.EnabledChanged += new System.EventHandler(this.OnCustomTranslationEnabledChanged);
            this.comboBoxCustomTranslation.SelectedIndexChanged += new System.EventHandler(this.OnCustomTranslationSelectedIndexChanged);
			// 
			// labelCustomTranslations
			// 
			this.labelCustomTranslations.AutoSize = true;
			this.labelCustomTranslations.Location = new global::System.Drawing.Point(6, 49);
			this.labelCustomTranslations.Name = "labelCustomTranslations";
			this.labelCustomTranslations.Size = new global::System.Drawing.Size(132, 13);
			this.labelCustomTranslations.TabIndex = 1;
			this.labelCustomTranslations.Text = "~LabelCustomTranslations";
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Location = new global::System.Drawing.Point(150, 45);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new global::System.Drawing.Size(216, 21);
			this.comboBoxLanguage.TabIndex = 1;
			// 
			// checkBoxInheritLanguage
			// 
			this.checkBoxInheritLanguage.AutoSize = true;
			this.checkBoxInheritLanguage.Location = new global::System.Drawing.Point(6, 22);
			this.checkBoxInheritLanguage.Name = "checkBoxInheritLanguage";
			this.checkBoxInheritLanguage.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritLanguage.TabIndex = 0;
			this.checkBoxInheritLanguage.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritLanguage.UseVisualStyleBackColor = true;
			this.checkBoxInheritLanguage.CheckedChanged += new System.EventHandler(this.OnInheritLanguageCheckedChanged);
			// 
			// tabPageArchiving
			// 
			this.tabPageArchiving.Controls.Add(this.groupBoxArchiveNote);
			this.tabPageArchiving.Controls.Add(this.checkBoxArchiveProject);
			this.tabPageArchiving.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageArchiving.Name = "tabPageArchiving";
			this.tabPageArchiving.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageArchiving.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageArchiving.TabIndex = 4;
			this.tabPageArchiving.Text = "~TabFileArchiving";
			this.tabPageArchiving.UseVisualStyleBackColor = true;
			// 
			// groupBoxArchiveNote
			// 
			this.groupBoxArchiveNote.Controls.Add(this.labelArchiveNote);
			this.groupBoxArchiveNote.Location = new global::System.Drawing.Point(18, 63);
			this.groupBoxArchiveNote.Name = "groupBoxArchiveNote";
			this.groupBoxArchiveNote.Size = new global::System.Drawing.Size(385, 141);
			this.groupBoxArchiveNote.TabIndex = 4;
			this.groupBoxArchiveNote.TabStop = false;
			// 
			// labelArchiveNote
			// 
			this.labelArchiveNote.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.labelArchiveNote.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold,
				global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelArchiveNote.Location = new global::System.Drawing.Point(6, 16);
			this.labelArchiveNote.Name = "labelArchiveNote";
			this.labelArchiveNote.Size = new global::System.Drawing.Size(373, 122);
			this.labelArchiveNote.TabIndex = 5;
			this.labelArchiveNote.Text = "~NoteArchiveFiles";
			// 
			// checkBoxArchiveProject
			// 
			this.checkBoxArchiveProject.AutoSize = true;
			this.checkBoxArchiveProject.Location = new global::System.Drawing.Point(18, 40);
			this.checkBoxArchiveProject.Name = "checkBoxArchiveProject";
			this.checkBoxArchiveProject.Size = new global::System.Drawing.Size(198, 17);
			this.checkBoxArchiveProject.TabIndex = 3;
			this.checkBoxArchiveProject.Text = "~OptionDoSaveProjectsAsSingleFile";
			this.checkBoxArchiveProject.UseVisualStyleBackColor = true;
			this.checkBoxArchiveProject.CheckedChanged += new System.EventHandler(this.OnArchiveProjectCheckedChanged);
			// 
			// tabPageEncryption
			// 
			this.tabPageEncryption.Controls.Add(this.groupBoxEncryptionNote);
			this.tabPageEncryption.Controls.Add(this.textBoxPassword);
			this.tabPageEncryption.Controls.Add(this.labelPassword);
			this.tabPageEncryption.Controls.Add(this.checkBoxEnableEncryption);
			this.tabPageEncryption.Controls.Add(this.groupBoxDefaultView);
			this.tabPageEncryption.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageEncryption.Name = "tabPageEncryption";
			this.tabPageEncryption.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageEncryption.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageEncryption.TabIndex = 1;
			this.tabPageEncryption.Text = "~TabEncryption";
			this.tabPageEncryption.UseVisualStyleBackColor = true;
			// 
			// groupBoxEncryptionNote
			// 
			this.groupBoxEncryptionNote.Controls.Add(this.labelEncryptionNote);
			this.groupBoxEncryptionNote.Location = new global::System.Drawing.Point(15, 88);
			this.groupBoxEncryptionNote.Name = "groupBoxEncryptionNote";
			this.groupBoxEncryptionNote.Size = new global::System.Drawing.Size(385, 141);
			this.groupBoxEncryptionNote.TabIndex = 5;
			this.groupBoxEncryptionNote.TabStop = false;
			// 
			// labelEncryptionNote
			// 
			this.labelEncryptionNote.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.labelEncryptionNote.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold,
				global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEncryptionNote.Location = new global::System.Drawing.Point(6, 16);
			this.labelEncryptionNote.Name = "labelEncryptionNote";
			this.labelEncryptionNote.Size = new global::System.Drawing.Size(373, 122);
			this.labelEncryptionNote.TabIndex = 5;
			this.labelEncryptionNote.Text = "~NoteEncryptProject";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new global::System.Drawing.Point(116, 51);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new global::System.Drawing.Size(182, 20);
			this.textBoxPassword.TabIndex = 3;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new global::System.Drawing.Point(24, 54);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new global::System.Drawing.Size(86, 13);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "~LabelPassword";
			// 
			// checkBoxEnableEncryption
			// 
			this.checkBoxEnableEncryption.AutoSize = true;
			this.checkBoxEnableEncryption.Location = new global::System.Drawing.Point(15, 28);
			this.checkBoxEnableEncryption.Name = "checkBoxEnableEncryption";
			this.checkBoxEnableEncryption.Size = new global::System.Drawing.Size(147, 17);
			this.checkBoxEnableEncryption.TabIndex = 1;
			this.checkBoxEnableEncryption.Text = "~OptionEnableEncryption";
			this.checkBoxEnableEncryption.UseVisualStyleBackColor = true;
			this.checkBoxEnableEncryption.CheckedChanged += new System.EventHandler(this.OnEnableEncryptionCheckedChanged);
			// 
			// groupBoxDefaultView
			// 
			this.groupBoxDefaultView.Controls.Add(this.radioButtonPartsList);
			this.groupBoxDefaultView.Controls.Add(this.radioButtonCircuitDrawing);
			this.groupBoxDefaultView.Location = new global::System.Drawing.Point(358, 6);
			this.groupBoxDefaultView.Name = "groupBoxDefaultView";
			this.groupBoxDefaultView.Size = new global::System.Drawing.Size(196, 74);
			this.groupBoxDefaultView.TabIndex = 0;
			this.groupBoxDefaultView.TabStop = false;
			this.groupBoxDefaultView.Text = "Default View";
			this.groupBoxDefaultView.Visible = false;
			// 
			// radioButtonPartsList
			// 
			this.radioButtonPartsList.AutoSize = true;
			this.radioButtonPartsList.Location = new global::System.Drawing.Point(8, 42);
			this.radioButtonPartsList.Name = "radioButtonPartsList";
			this.radioButtonPartsList.Size = new global::System.Drawing.Size(68, 17);
			this.radioButtonPartsList.TabIndex = 2;
			this.radioButtonPartsList.TabStop = true;
			this.radioButtonPartsList.Text = "Parts List";
			this.radioButtonPartsList.UseVisualStyleBackColor = true;
			// 
			// radioButtonCircuitDrawing
			// 
			this.radioButtonCircuitDrawing.AutoSize = true;
			this.radioButtonCircuitDrawing.Location = new global::System.Drawing.Point(8, 19);
			this.radioButtonCircuitDrawing.Name = "radioButtonCircuitDrawing";
			this.radioButtonCircuitDrawing.Size = new global::System.Drawing.Size(96, 17);
			this.radioButtonCircuitDrawing.TabIndex = 1;
			this.radioButtonCircuitDrawing.TabStop = true;
			this.radioButtonCircuitDrawing.Text = "Circuit Drawing";
			this.radioButtonCircuitDrawing.UseVisualStyleBackColor = true;
			// 
			// tabPageDesignation
			// 
			this.tabPageDesignation.Controls.Add(this.groupBoxLocation);
			this.tabPageDesignation.Controls.Add(this.groupBoxCircuit);
			this.tabPageDesignation.Controls.Add(this.groupBoxInstallation);
			this.tabPageDesignation.Controls.Add(this.checkBoxInheritDesignation);
			this.tabPageDesignation.Controls.Add(this.designationControl);
			this.tabPageDesignation.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageDesignation.Name = "tabPageDesignation";
			this.tabPageDesignation.Padding = new global::System.Windows.Forms.Padding(3);
			this.tabPageDesignation.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageDesignation.TabIndex = 6;
			this.tabPageDesignation.Text = "~TabPageDesignation";
			this.tabPageDesignation.UseVisualStyleBackColor = true;
			// 
			// groupBoxLocation
			// 
			this.groupBoxLocation.Controls.Add(this.checkBoxInheritLocation);
			this.groupBoxLocation.Controls.Add(this.textBoxLocation);
			this.groupBoxLocation.Location = new global::System.Drawing.Point(6, 80);
			this.groupBoxLocation.Name = "groupBoxLocation";
			this.groupBoxLocation.Size = new global::System.Drawing.Size(233, 68);
			this.groupBoxLocation.TabIndex = 1;
			this.groupBoxLocation.TabStop = false;
			this.groupBoxLocation.Text = "~TitleLocation";
			// 
			// checkBoxInheritLocation
			// 
			this.checkBoxInheritLocation.AutoSize = true;
			this.checkBoxInheritLocation.Location = new global::System.Drawing.Point(6, 19);
			this.checkBoxInheritLocation.Name = "checkBoxInheritLocation";
			this.checkBoxInheritLocation.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritLocation.TabIndex = 3;
			this.checkBoxInheritLocation.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritLocation.UseVisualStyleBackColor = true;
			this.checkBoxInheritLocation.CheckedChanged += new System.EventHandler(this.OnInheritLocationCheckedChanged);
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Location = new global::System.Drawing.Point(6, 42);
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.Size = new global::System.Drawing.Size(221, 20);
			this.textBoxLocation.TabIndex = 0;
			this.textBoxLocation.TextChanged += new System.EventHandler(this.OnDesignationTextChanged);
			// 
			// groupBoxCircuit
			// 
			this.groupBoxCircuit.Controls.Add(this.checkBoxInheritCircuit);
			this.groupBoxCircuit.Controls.Add(this.textBoxCircuit);
			this.groupBoxCircuit.Location = new global::System.Drawing.Point(6, 154);
			this.groupBoxCircuit.Name = "groupBoxCircuit";
			this.groupBoxCircuit.Size = new global::System.Drawing.Size(233, 68);
			this.groupBoxCircuit.TabIndex = 2;
			this.groupBoxCircuit.TabStop = false;
			this.groupBoxCircuit.Text = "~TitleCircuit";
			// 
			// checkBoxInheritCircuit
			// 
			this.checkBoxInheritCircuit.AutoSize = true;
			this.checkBoxInheritCircuit.Location = new global::System.Drawing.Point(6, 19);
			this.checkBoxInheritCircuit.Name = "checkBoxInheritCircuit";
			this.checkBoxInheritCircuit.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritCircuit.TabIndex = 3;
			this.checkBoxInheritCircuit.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritCircuit.UseVisualStyleBackColor = true;
			this.checkBoxInheritCircuit.CheckedChanged += new System.EventHandler(this.OnInheritCircuitCheckedChanged);
			// 
			// textBoxCircuit
			// 
			this.textBoxCircuit.Location = new global::System.Drawing.Point(6, 42);
			this.textBoxCircuit.Name = "textBoxCircuit";
			this.textBoxCircuit.Size = new global::System.Drawing.Size(221, 20);
			this.textBoxCircuit.TabIndex = 0;
			this.textBoxCircuit.TextChanged += new System.EventHandler(this.OnDesignationTextChanged);
			// 
			// groupBoxInstallation
			// 
			this.groupBoxInstallation.Controls.Add(this.checkBoxInheritInstallation);
			this.groupBoxInstallation.Controls.Add(this.textBoxInstallation);
			this.groupBoxInstallation.Location = new global::System.Drawing.Point(6, 6);
			this.groupBoxInstallation.Name = "groupBoxInstallation";
			this.groupBoxInstallation.Size = new global::System.Drawing.Size(233, 68);
			this.groupBoxInstallation.TabIndex = 0;
			this.groupBoxInstallation.TabStop = false;
			this.groupBoxInstallation.Text = "~TitleInstallation";
			// 
			// checkBoxInheritInstallation
			// 
			this.checkBoxInheritInstallation.AutoSize = true;
			this.checkBoxInheritInstallation.Location = new global::System.Drawing.Point(6, 19);
			this.checkBoxInheritInstallation.Name = "checkBoxInheritInstallation";
			this.checkBoxInheritInstallation.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritInstallation.TabIndex = 2;
			this.checkBoxInheritInstallation.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritInstallation.UseVisualStyleBackColor = true;
			this.checkBoxInheritInstallation.CheckedChanged += new System.EventHandler(this.OnInheritInstallationCheckedChanged);
			// 
			// textBoxInstallation
			// 
			this.textBoxInstallation.Location = new global::System.Drawing.Point(6, 42);
			this.textBoxInstallation.Name = "textBoxInstallation";
			this.textBoxInstallation.Size = new global::System.Drawing.Size(221, 20);
			this.textBoxInstallation.TabIndex = 0;
			this.textBoxInstallation.TextChanged += new System.EventHandler(this.OnDesignationTextChanged);
			// 
			// checkBoxInheritDesignation
			// 
			this.checkBoxInheritDesignation.AutoSize = true;
			this.checkBoxInheritDesignation.Location = new global::System.Drawing.Point(242, 6);
			this.checkBoxInheritDesignation.Name = "checkBoxInheritDesignation";
			this.checkBoxInheritDesignation.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritDesignation.TabIndex = 3;
			this.checkBoxInheritDesignation.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritDesignation.UseVisualStyleBackColor = true;
			this.checkBoxInheritDesignation.CheckedChanged += new System.EventHandler(this.OnInheritDesignationCheckedChanged);
			// 
			// designationControl
			// 
			this.designationControl._f2134_ = false;
			this.designationControl._f2133_ = false;
			this.designationControl._f2136_ = false;
			this.designationControl._f2135_ = false;
			this.designationControl.Location = new global::System.Drawing.Point(242, 29);
			this.designationControl.Margin = new global::System.Windows.Forms.Padding(0);
			this.designationControl.Name = "designationControl";
			this.designationControl.Size = new global::System.Drawing.Size(312, 223);
			this.designationControl.TabIndex = 4;
			// 
			// tabPageReferences
			// 
			this.tabPageReferences.Controls.Add(this.referencesControl);
			this.tabPageReferences.Controls.Add(this.checkBoxInheritReferences);
			this.tabPageReferences.Location = new global::System.Drawing.Point(4, 22);
			this.tabPageReferences.Name = "tabPageReferences";
			this.tabPageReferences.Size = new global::System.Drawing.Size(560, 260);
			this.tabPageReferences.TabIndex = 7;
			this.tabPageReferences.Text = "~TabPageReferences";
			this.tabPageReferences.UseVisualStyleBackColor = true;
			// 
			// referencesControl
			// 
			this.referencesControl.Location = new global::System.Drawing.Point(8, 41);
			this.referencesControl.Name = "referencesControl";
			this.referencesControl.Size = new global::System.Drawing.Size(307, 153);
			this.referencesControl.TabIndex = 29;
			// 
			// checkBoxInheritReferences
			// 
			this.checkBoxInheritReferences.AutoSize = true;
			this.checkBoxInheritReferences.Location = new global::System.Drawing.Point(8, 18);
			this.checkBoxInheritReferences.Name = "checkBoxInheritReferences";
			this.checkBoxInheritReferences.Size = new global::System.Drawing.Size(173, 17);
			this.checkBoxInheritReferences.TabIndex = 27;
			this.checkBoxInheritReferences.Text = "~OptionInheritFromParentNode";
			this.checkBoxInheritReferences.UseVisualStyleBackColor = true;
			this.checkBoxInheritReferences.CheckedChanged += new System.EventHandler(this.OnInheritReferencesCheckedChanged);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonHelp.Location = new global::System.Drawing.Point(505, 549);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new global::System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 4;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.OnHelpClick);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "circ";
			this.saveFileDialog.FileName = ".circ";
			this.saveFileDialog.Filter = "Symbol Files (.circ)|*.circ|All Files|*.*";
			// 
			// inheritColumn1
			// 
			this.inheritColumn1.HeaderText = "~ColumnHeaderInheritFromParentNode";
			this.inheritColumn1.Name = "inheritColumn1";
			// 
			// inheritColumn2
			// 
			this.inheritColumn2.HeaderText = "~ColumnHeaderInheritFromParentNode";
			this.inheritColumn2.Name = "inheritColumn2";
			// 
			// inheritColumn3
			// 
			this.inheritColumn3.HeaderText = "~ColumnHeaderInheritFromParentNode";
			this.inheritColumn3.Name = "inheritColumn3";
			// 
			// NodePropertiesDialog
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new global::System.Drawing.Size(592, 584);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.groupBoxProperties);
			this.Controls.Add(this.groupBoxDrawingFrame);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.MinimizeBox = false;
			this.MinimumSize = new global::System.Drawing.Size(600, 600);
			this.Name = "NodePropertiesDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleProjectNode";
			this.Load += new global::System.EventHandler(this.NodePropertiesDialog_Load);
			this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.NodePropertiesDialog_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttributes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrame)).EndInit();
			this.groupBoxDrawingFrame.ResumeLayout(false);
			this.groupBoxDrawingFrame.PerformLayout();
			this.groupBoxProperties.ResumeLayout(false);
			this.groupBoxProperties.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPageAttributes.ResumeLayout(false);
			this.tabPageAttributes.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabPageDrawingSize.ResumeLayout(false);
			this.tabPageDrawingSize.PerformLayout();
			this.groupBoxOrientation.ResumeLayout(false);
			this.groupBoxOrientation.PerformLayout();
			this.groupBoxPaperDimensions.ResumeLayout(false);
			this.groupBoxPaperDimensions.PerformLayout();
			this.tabPagePageDividers.ResumeLayout(false);
			this.tabPagePageDividers.PerformLayout();
			this.groupBoxDividerColumns.ResumeLayout(false);
			this.groupBoxDividerColumns.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
			this.groupBoxDividerRows.ResumeLayout(false);
			this.groupBoxDividerRows.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
			this.tabPageBasicUnitLength.ResumeLayout(false);
			this.tabPageBasicUnitLength.PerformLayout();
			this.tabPageLanguage.ResumeLayout(false);
			this.tabPageLanguage.PerformLayout();
			this.groupBoxTranslationTable.ResumeLayout(false);
			this.groupBoxTranslationTable.PerformLayout();
			this.tabPageArchiving.ResumeLayout(false);
			this.tabPageArchiving.PerformLayout();
			this.groupBoxArchiveNote.ResumeLayout(false);
			this.tabPageEncryption.ResumeLayout(false);
			this.tabPageEncryption.PerformLayout();
			this.groupBoxEncryptionNote.ResumeLayout(false);
			this.groupBoxDefaultView.ResumeLayout(false);
			this.groupBoxDefaultView.PerformLayout();
			this.tabPageDesignation.ResumeLayout(false);
			this.tabPageDesignation.PerformLayout();
			this.groupBoxLocation.ResumeLayout(false);
			this.groupBoxLocation.PerformLayout();
			this.groupBoxCircuit.ResumeLayout(false);
			this.groupBoxCircuit.PerformLayout();
			this.groupBoxInstallation.ResumeLayout(false);
			this.groupBoxInstallation.PerformLayout();
			this.tabPageReferences.ResumeLayout(false);
			this.tabPageReferences.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
