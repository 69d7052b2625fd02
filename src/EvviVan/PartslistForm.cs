/*
 * A settings dialog for a parts list: which circuit files feed it, which attribute columns it
 * lists, the table's look and, when a drawn parts-list object is passed, that object's anchor,
 * scale, rotation, layer and line limit. The constructor keeps the parts list, circuit, project
 * and drawing control, and OnLoad fills the controls from the parts list and from the public
 * fields below. Edits update those fields and call view_init, which writes them into the parts
 * list just long enough to draw a preview bitmap. OnOKClicked copies the final control state back
 * into the fields and lists, which the caller reads once the dialog closes.
 */
using PartslistForm = EvviVan._c3e_;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
namespace EvviVan
{
	public partial class _c3e_:Form
	{
		GalriVia._c5f_ circuit;
		GalriVia._c5f_._c6e_ partsList;
		GalriVia._ce9_ prj;
		PartsListCtrl._c10d_ plCtrl;
		GalriVia.FTComponent f_obj;
		public List<long> circuits;
		public List<string> circuits_str;
		public List<string> attribute_names;
		GalriVia._c5d_._sc_[] langs;
		/// <summary>
		/// InitializeComponent runs first so every control exists before the form is handed to
		/// _c81_._fdd0_. The layer comes from the drawn object when one is given and otherwise
		/// stays at its default of 1. lang comes from the circuit and project, and
		/// headers_listbox_init and LangName use it to translate attribute keys.
		/// </summary>
		public _c3e_( GalriVia._c5f_._c6e_ dpl,GalriVia._c5f_ circuit,GalriVia.FTComponent pl_obj,GalriVia._ce9_ project,PartsListCtrl._c10d_ plf,GalriVia._c5d_._sc_[] dlangs )
		{
			InitializeComponent();
			GalriVia._c81_._fdd0_(this);
			this.partsList = dpl;
			this.circuit = circuit;
			this.prj = project;
			this.plCtrl = plf;
			this.f_obj = pl_obj;
			if ( f_obj != null ) layer = f_obj._f1539_.layer;
			lang = circuit._f125b_( prj );
			langs = dlangs;
		}
		/// <summary>
		/// Plain accessors over the public fields. OnLoad reads these fields into the controls, and
		/// OnOKClicked and the change handlers write them back.
		/// </summary>
		public double _f6e3_ { get { return font_size; } set { font_size = value; } }
		public FontStyle _f6e4_ { get { return font_style; } set { font_style = value; } }
		public Color _f6e5_ { get { return font_color; } set { font_color = value; } }
		public double _fecc_ { get { return table_line_spacing; } set { table_line_spacing = value; } }
		public double _fecd_ { get { return table_cell_spacing; } set { table_cell_spacing = value; } }
		public Color _fece_ { get { return box_color; } set { box_color = value; } }
		public Color _fecf_ { get { return bg_color; } set { bg_color = value; } }
		public bool _fed0_ { get { return print_footer; } set { print_footer = value; } }
		public string[] _fed1_ { get { return table_footer; } set { table_footer = value; } }
		public int _fed2_ { get { return maxLinesPerPage; } set { maxLinesPerPage = value; } }
		/// <summary> The language chosen on the language page; the circuit's own one while that page is not shown. </summary>
		public string _fed3_ => tabControl.TabPages.Contains( tabLanguage ) && !checkLanguageInherit.Checked && comboLabelLanguage.SelectedItem != null ? ((GalriVia._c5d_._sc_)comboLabelLanguage.SelectedItem).ident : circuit._f9d4_;
		public bool _f6e7_ { get { return toRight; } set { toRight = value; } }
		public bool _f6e8_ { get { return toBottom; } set { toBottom = value; } }
		public double _f17b_ { get { return scale_x; } set { scale_x = value; } }
		public double _f17c_ { get { return scale_y; } set { scale_y = value; } }
		/// <summary>
		/// These lists start out null. headers_listbox_init rebuilds circuits, while circuits_str
		/// and attribute_names are filled only in OnOKClicked, and circuits_str only in
		/// selected-files mode.
		/// </summary>
		public List<long> _fec9_ => circuits;
		public List<string> _feca_ => circuits_str;
		public List<string> _fecb_ => attribute_names;
		public RadioButton _ff01_ => radioAccumulatedPartsList;
		public RadioButton _ff02_ => radioSinglePositionPartsList;
		public CheckBox _ff03_ => checkSortAsNumber;
		public TextBox _ff05_ => textBoxTableFooter;
		public CheckBox _ff06_ => chkAdoptDescription;
		public RadioButton _fef4_ => radioDoIncludeThisCircuitsComponentsOnly;
		public RadioButton _fef5_ => radioDoIncludeAllProjectFiles;
		public RadioButton _fefa_ => radioDoListAllAttributes;
		/// <summary>
		/// en-US number format, so scale and rotation text uses '.' whatever the user's culture.
		/// Commas are replaced before parsing, so "1,5" reads as 1.5.
		/// </summary>
		public static System.Globalization.NumberFormatInfo provider = new System.Globalization.CultureInfo("en-US",false).NumberFormat;
		/// <summary>
		/// Holds a raw attribute key in str so the checked list shows translated text while
		/// OnOKClicked reads back the untranslated key.
		/// </summary>
		private class LangName
		{
			public string str;
			string lang;
			/// <summary>
			/// Three cases. The _f1ac0_ key shows a fixed translated caption, keys starting with
			/// "~" are translated into the stored language, and any other text is shown as a
			/// user-defined attribute with a translated suffix in parentheses.
			/// </summary>
			public override string ToString()
			{
				if ( str == GalriVia._cd0_._f1ac0_ )
					return GalriVia._c81_._f14bb_("~OptionFindTargetButton");
				else if ( str.StartsWith("~") ) return GalriVia._c81_._f14bd_(str,lang);
				else return str + " (" + GalriVia._c81_._f14bb_("~OptionUserDefinedAttribute") + ")";
			}
			public LangName( string s,string lang )
			{
				this.str = s;
				this.lang = lang;
			}
		}
		/// <summary>
		/// Rebuilds the attribute list from scratch. It gathers candidate keys in l, adds first
		/// those the parts list already lists, checked and in their stored order, and then appends
		/// the rest.
		/// </summary>
		void headers_listbox_init()
		{
			clbAttributes.SuspendLayout();
			clbAttributes.Items.Clear();
			
			// Recomputed on every call from the current checks in clbCircuits, which is why
			// OnRadioChecked sets those checks before calling here.
			circuits = new List<long>( clbCircuits.CheckedItems.Count );
			foreach( GalriVia._c5f_ c in clbCircuits.CheckedItems ) circuits.Add( c.ID );
			
			ArrayList l = new ArrayList();
			l.Add( GalriVia._cd0_._f1ac7_ );
			
			// Holds the translated text of each labelled key, so a free-text entry equal to such a
			// translation is not added again as a user-defined attribute. The test only sees keys
			// met earlier in the loop.
			Hashtable hLabelName = new Hashtable();
			if ( !this.radioDoIncludeThisCircuitsComponentsOnly.Checked )
			{
				if ( prj != null && prj._f1bf4_ != null )
				{
					// Only project circuits whose ID is among the checked ones contribute, and a
					// circuit whose _f11ec_ is null is skipped.
					foreach( GalriVia._c5f_ c in prj._f1bf4_ ) if ( this.circuits.Contains( c.ID ) && c._f1242_._f11ec_ != null )
					{
						foreach( GalriVia._c5f_._sf_ lc in c._f1242_._f11ec_ )
						{
							if ( lc._f570_ != null )
							{
								if ( !l.Contains( lc._f570_ ) )
								{
									l.Add( lc._f570_ );
									hLabelName[ GalriVia._c81_._f14bd_( lc._f570_, lang ) ] = true;
								}
							}
						    else
						    {
						        if ( !l.Contains( lc.text ) && ! hLabelName.ContainsKey(lc.text) ) l.Add( lc.text );
						    }
						}
					}
				}
			}
			else
			{
				// In this-circuit-only mode the keys come from the dialog's own circuit alone.
				if ( circuit._f1242_._f11ec_ != null ) foreach( GalriVia._c5f_._sf_ lc in circuit._f1242_._f11ec_ )
				{
					if ( lc._f570_ != null )
					{
						if ( !l.Contains( lc._f570_ ) )
						{
							l.Add( lc._f570_ );
							hLabelName[ GalriVia._c81_._f14bd_( lc._f570_, lang ) ] = true;
						}
    				}
				    else
					if ( !l.Contains( lc.text ) && ! hLabelName.ContainsKey(lc.text) ) l.Add( lc.text );
				}
			}
			
			l.Add( GalriVia._cd0_._f1ac0_ );

			// After the two Insert(0) calls the order is _f1ac2_, _f1ac1_, _f1ac7_, then the
			// gathered keys, and _f1ac0_ last.
			l.Insert( 0, GalriVia._cd0_._f1ac1_ );
			l.Insert( 0, GalriVia._cd0_._f1ac2_ );
			// Keys the parts list already holds in _f1214_ are added checked, in that order, but
			// only if they are still in l.
			if ( partsList._f121a_() > 0 )
foreach (string s in partsList._f1214_)
			if ( l.Contains(s) ) {
clbAttributes.Items.Add(new LangName(s,lang),true);
};
			// Keys for which _f121c_ is false are appended, and they start checked only while
			// list-all mode is on.
			foreach (string s in l) if (!partsList._f121c_(s)) {
clbAttributes.Items.Add(new LangName(s,lang),radioDoListAllAttributes.Checked);
};

			clbAttributes.ResumeLayout();
		}
		/// <summary>
		/// With a drawn object, item i-1 stands for layer i across layers 1 to 255. Null slots in
		/// circuit.Layers get a new empty layer, so this call changes the circuit.
		/// </summary>
		void LayerList_init()
		{
			if ( f_obj != null )
			{
				comboLayer.SuspendLayout();
				comboLayer.Items.Clear();
				
				for( int i=1; i<256; i++ )
				{
					if ( circuit.Layers[i] == null ) circuit.Layers[i] = new GalriVia._c5f_._c61_();
					string fmt = ( circuit.Layers[i].description != null ) ? circuit.Layers[i].description : "";
					comboLayer.Items.Add( i.ToString() + " " + fmt );
				}
				int l = f_obj._f1539_.layer;
				// A stored layer outside 0..255, for example 300, falls back to layer 1, which is
				// index 0.
				if ( l<0 || l>255 ) l = 1;
				comboLayer.SelectedIndex = l - 1;
				comboLayer.ResumeLayout();
				return;
			}
			// Without a drawn object the combo box stays empty, so OnOKClicked reads SelectedIndex
			// -1 and stores layer 0.
			comboLayer.Visible = lblLayer.Visible = false;
		}
		void OnLoad( object sender,EventArgs e )
		{
			tabControl.TabPages.Remove( tabLanguage );
			
			clbCircuits.SuspendLayout();
			
			// Changing these Checked values can raise OnRadioChecked, which already rebuilds the
			// attribute list while clbCircuits is empty. The explicit headers_listbox_init call
			// further down rebuilds it after the circuits are listed.
			radioDoIncludeAllProjectFiles.Checked = (partsList._f11fd_== GalriVia._c5f_._c6e_._f11fc_._e4e_);
			radioDoIncludeSelectedFiles.Checked = (partsList._f11fd_== GalriVia._c5f_._c6e_._f11fc_._e4f_);
			radioDoIncludeThisCircuitsComponentsOnly.Checked = (partsList._f11fd_== GalriVia._c5f_._c6e_._f11fc_._e4d_);
			
			// Project files are offered only when the project's collection contains this circuit.
			// Entries with _f1194_ set are left out, and each file starts checked in all-files
			// mode or when partsList._f1202_ reports it.
			if ( prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circuit) )
			{
				foreach( GalriVia._c5f_ c in prj._f1bf4_ )
				if ( ! c._f1194_ ) clbCircuits.Items.Add(c,
					radioDoIncludeAllProjectFiles.Checked || partsList._f1202_(c,prj) );
			}
			else
			{
				// Otherwise the dialog falls back to this-circuit-only mode and disables the two
				// project-wide choices.
				radioDoIncludeThisCircuitsComponentsOnly.Checked = true;
				radioDoIncludeAllProjectFiles.Enabled = radioDoIncludeSelectedFiles.Enabled = false;
			}
			clbCircuits.Enabled = radioDoIncludeSelectedFiles.Checked;
			clbCircuits.ResumeLayout();
			radioDoListAllAttributes.Checked = ( partsList._f1213_ == GalriVia._c5f_._c6e_._f1212_._e50_ );
			radioDoListSelectedAttributes.Checked = ( partsList._f1213_ == GalriVia._c5f_._c6e_._f1212_.ListSelectedAttribs );
			
			headers_listbox_init();
			LayerList_init();
			
			fontDialog.Font = GalriVia._c81_._f14d6_(null,font_name,font_size,font_style);

			// Spacing is shown as a whole percent, so 1.25 shows as "125". The cast truncates, so
			// 1.009 shows as "100". Setting Text raises the TextChanged handlers, which redraw the
			// preview.
			textBoxcell.Text = string.Format("{0:D}",(int)(table_cell_spacing*100) );
			textBoxlines.Text = string.Format("{0:D}",(int)(table_line_spacing*100) );
			
			// Transparent means no lattice. Any other colour ticks the lattice box and loads the
			// colour, and OnOKClicked maps the state back the same way.
			if ( box_color != Color.Transparent )
			{
				check_draw_lattice.Checked = true;
				lattice_color_box.color = box_color;
			}
  			lattice_color_box.Enabled = check_draw_lattice.Checked;
  			// The colour controls call back into the form, so a new colour is stored and the
  			// preview redrawn at once.
  			lattice_color_box.ColorChangeCallBack = this.CbkLatticeColor;
  			
			backgroundColorBox.color = bg_color;
			backgroundColorBox.ColorChangeCallBack = this.CbkBgColor;
			
			// With a drawn object the footer controls are hidden and the drawing tab is filled.
			// Scale and rotation come from f_obj and are formatted with provider, which raises
			// textBox_TextChanged validation.
			if ( f_obj != null )
			{
				tabControl.TabPages.Remove( tabLanguage );
				tabOptions.Text = GalriVia._c81_._f14bb_("~TabPartsListAppearance");
				groupBoxFooter.Visible = false;
				checkBox_repeat_column_header_on_each_page.Visible = false;
			    radioButtonHLeft.Checked = !partsList._f6e7_;
				radioButtonHRight.Checked = partsList._f6e7_;
			    radioButtonVTop.Checked = !partsList._f6e8_;
				radioButtonVBottom.Checked = partsList._f6e8_;
				textBoxScaleX.Text = string.Format( provider,"{0:G}", f_obj._f1539_._f17b_ );
				textBoxScaleY.Text = string.Format( provider,"{0:G}", f_obj._f1539_._f17c_ );
				textBoxRotation.Text = string.Format( provider,"{0:G}", f_obj._f1539_.rotation);
				checkBox_lines_per_page.Checked = maxLinesPerPage > 0;
				// Clamped into the control's range, so 20000 shows as 10000. Setting Value raises
				// maxlines_ValueChanged, which re-syncs the checkbox.
				numeric_maxlines_per_page.Value = Math.Max( numeric_maxlines_per_page.Minimum, Math.Min( numeric_maxlines_per_page.Maximum, maxLinesPerPage ) );
			}
			else
			{
				// Without a drawn object the drawing tab is removed, and OnOKClicked and
				// textBox_TextChanged check for that tab before reading its fields.
				tabControl.TabPages.Remove( tabDrawingProperties );
				checkBox_repeat_column_header_on_each_page.Checked = print_footer;
				textBoxTableFooter.Enabled = !chkAdoptDescription.Checked;
				checkBox_lines_per_page.Visible = numeric_maxlines_per_page.Visible = false;
			}
		}
		void OnButtonCheckAll( object sender,EventArgs e )
		{
			// Switching the mode first raises OnRadioChecked, which enables the list and rebuilds
			// it before every item is checked.
			radioDoListSelectedAttributes.Checked = true;
			for( int i=0; i<clbAttributes.Items.Count; i++ ) clbAttributes.SetItemChecked( i, true );
		}
		void OnButtonCheckUncheck( object sender,EventArgs e )
		{
			radioDoListSelectedAttributes.Checked = true;
			// Each step flips only item i, so reading CheckedIndices inside the loop still sees
			// the original state of the later items.
			for( int i=0; i<clbAttributes.Items.Count; i++ ) clbAttributes.SetItemChecked( i, ! clbAttributes.CheckedIndices.Contains( i ) );
		}
		/// <summary>
		/// Shared by all five include and list radios, so it runs for the button turning off and
		/// for the one turning on. Outside selected-files mode every file is checked for all-files
		/// and unchecked for this-circuit-only, and only then is the attribute list rebuilt.
		/// </summary>
		void OnRadioChecked( object sender,EventArgs e )
		{
			clbCircuits.Enabled = radioDoIncludeSelectedFiles.Checked;
			if ( ! radioDoIncludeSelectedFiles.Checked )
			{
				bool b = radioDoIncludeAllProjectFiles.Checked;
				for( int i=0; i<clbCircuits.Items.Count; i++ ) clbCircuits.SetItemChecked( i, b );
			}
			headers_listbox_init();
			
			clbAttributes.Enabled = radioDoListSelectedAttributes.Checked;
			if ( ! radioDoListSelectedAttributes.Checked )
			{
				bool b = radioDoListAllAttributes.Checked;
				for( int i=0; i<clbAttributes.Items.Count; i++ ) clbAttributes.SetItemChecked( i, b );
			}
		}
		/// <summary>
		/// Runs before the dialog closes with DialogResult.OK. In the other modes circuits keeps
		/// the value from the last headers_listbox_init, and circuits_str keeps its earlier value.
		/// </summary>
		void OnOKClicked( object sender,EventArgs e )
		{
			if ( radioDoIncludeSelectedFiles.Checked )
			{
				circuits = new List<long>( clbCircuits.CheckedItems.Count );
				circuits_str = new List<string>( clbCircuits.CheckedItems.Count );
				foreach( GalriVia._c5f_ c in clbCircuits.CheckedItems )
				{
					circuits.Add( c.ID );
					// The file name comes from the project collection when there is one, otherwise
					// from the dialog's own circuit.
					if ( prj != null && prj._f1bf4_ != null ) circuits_str.Add( prj._f1bf4_._f1be0_(c) );
					else circuits_str.Add( this.circuit.file_name );
				}
			}
			this.attribute_names = new List<string>( clbAttributes.CheckedItems.Count );
			foreach( LangName ln in clbAttributes.CheckedItems )
			{
				attribute_names.Add( ln.str );
			}
			// Parsed with the current culture. Bad text keeps the earlier value, and results of
			// magnitude 10 or more are ignored, so "150" gives 1.5 but "1200" is dropped. A
			// failure in the first parse skips the second, though each TextChanged handler has
			// already stored its own value.
			try {
			double scaleX = double.Parse( this.textBoxcell.Text ) / 100;
			if ( Math.Abs( scaleX ) < 10 ) this.table_cell_spacing = scaleX;
			double scaleY = double.Parse( this.textBoxlines.Text ) / 100;
			if ( Math.Abs( scaleY ) < 10 ) this.table_line_spacing = scaleY;
			} catch { }
			if ( this.check_draw_lattice.Checked ) this.box_color = this.lattice_color_box.color;
			else this.box_color = Color.Transparent;
			this.bg_color = backgroundColorBox.color;
			this.print_footer = checkBox_repeat_column_header_on_each_page.Checked;
			// Null means the footer is taken from the description rather than typed.
			this.table_footer = !chkAdoptDescription.Checked ? textBoxTableFooter.Lines : null;
			// Drawing values are read only while that tab is shown. A parse failure stops at that
			// field, leaving it and the fields after it unchanged, but invalid text has already
			// disabled OK through textBox_TextChanged.
			try {
				if ( tabControl.TabPages.Contains( this.tabDrawingProperties ) )
				{
					this.toRight = radioButtonHRight.Checked;
					this.toBottom = radioButtonVBottom.Checked;
					this.scale_x = double.Parse( textBoxScaleX.Text.Replace( ",",".") ,PartslistForm.provider );
					this.scale_y = double.Parse( textBoxScaleY.Text.Replace( ",",".") ,PartslistForm.provider );
					this.rotation =double.Parse( textBoxRotation.Text.Replace( ",",".") ,PartslistForm.provider );
				}
			} catch { }
			this.layer = comboLayer.SelectedIndex + 1;
			// 0 stands for no line limit when the box is unchecked.
			if ( f_obj != null ) this.maxLinesPerPage = checkBox_lines_per_page.Checked ? (int)numeric_maxlines_per_page.Value : 0;
		}
		/// <summary>
		/// The font is stored and the preview redrawn only on OK, and exceptions from the dialog
		/// are ignored.
		/// </summary>
		void OnSelectFontButtonClick( object sender,EventArgs e )
		{
			try
			{
				DialogResult dr = fontDialog.ShowDialog( this );
				if ( dr == DialogResult.OK )
				{
					this.font_name = fontDialog.Font.Name;
					this.font_size = fontDialog.Font.Size;
					this.font_style = fontDialog.Font.Style;
					view_init();
				}
			} catch  {}
		}
		void chktableLattice_CheckedChanged( object sender,EventArgs e )
		{
			lattice_color_box.Enabled = check_draw_lattice.Checked;
			view_init();
		}
		void OnSelectFontColorButtonClicked( object sender,EventArgs e )
		{
			try {
				if ( this.colorDialog.ShowDialog( this ) == DialogResult.OK ) {
					this.font_color = colorDialog.Color;
					view_init();
				}
			} catch( Exception ) {}
		}
      		/// <summary>
      		/// Renders the preview into a bitmap the size of previewBox. The parts list's current
      		/// settings are saved, replaced by the form's values, used for drawing and then put
      		/// back.
      		/// </summary>
      		void view_init()
      		{
			Graphics carrier = this.previewBox.CreateGraphics();
			try
			{
int x=0,y=0;
				int width = this.previewBox.ClientRectangle.Width;
				Rectangle r = this.previewBox.ClientRectangle;
				Bitmap trawBitmap = new Bitmap(width, r.Height);
				System.Drawing.Graphics myGraphics = System.Drawing.Graphics.FromImage(trawBitmap);
				myGraphics.Clear( Color.FromKnownColor(System.Drawing.KnownColor.Window));
string font = partsList.font_name;
double font_size = partsList._f6e3_;
FontStyle font_style = partsList._f6e4_;
Color cc = partsList._f6e5_;
double t = partsList._fecc_;
double c = partsList._fecd_;
Color box = partsList._fece_;
Color circ = partsList._f1085_;
bool print = partsList._fed0_;
bool attr2 = partsList._f1217_;
string[] old_footer = partsList._fed1_;
				partsList.font_name = this.font_name;
				partsList._f6e3_ = this.font_size;
				partsList._f6e4_ = this.font_style;
				partsList._f6e5_ = this.font_color;
				partsList._fecd_ = this.table_cell_spacing;
				partsList._fecc_ = this.table_line_spacing;
				// The lattice colour applies only while its box is ticked, the same rule
				// OnOKClicked uses.
				partsList._fece_ = this.check_draw_lattice.Checked ? this.box_color : Color.Transparent;
				partsList._f1085_ = this.bg_color;
				partsList._fed0_ = this.print_footer;
				partsList._fed1_ = this.chkAdoptDescription.Checked ? null : this.table_footer;
				partsList._f1217_ = this.radioAccumulatedPartsList.Checked;
				// The restore steps run even if DrawPartsList throws, so partsList never keeps the
				// preview values. The catch below only swallows the exception.
				try {
					// Drawing starts at 0,0 at scale 1 inside the preview's client rectangle.
					plCtrl.DrawPartsList(  partsList,circuit.file_name,myGraphics,ref x,ref y,this.previewBox.ClientRectangle,1d,false );
				} finally {
					partsList.font_name = font;
					partsList._f6e3_ = font_size;
					partsList._f6e4_ = font_style;
					partsList._f6e5_ = cc;
					partsList._fecd_ = c;
					partsList._fecc_ = t;
					partsList._fece_ = box;
					partsList._f1085_ = circ;
					partsList._fed0_ = print;
					partsList._fed1_ = old_footer;
					partsList._f1217_ = attr2;
				}

				myGraphics.Dispose();
				this.previewBox.Image = trawBitmap;
			}
			catch( Exception ) {}
			carrier.Dispose();
		}
		public void CbkLatticeColor( Color color )
		{
			this.box_color = color;
			this.view_init();
		}
		public void CbkBgColor( Color color )
		{
this.bg_color = color;
			this.view_init();
		}
		/// <summary>
		/// Same percent rule as OnOKClicked. The preview is redrawn even when the text does not
		/// parse.
		/// </summary>
		void textBoxcell_TextChanged( object sender,EventArgs e )
		{
			try {
				double scaleX = double.Parse( textBoxcell.Text ) / 100;
				if ( Math.Abs( scaleX ) < 10 ) this.table_cell_spacing = scaleX;
			} catch { }
this.view_init();
		}
		void textBoxlines_TextChanged( object sender,EventArgs e )
		{
			try {
				double scaleY = double.Parse( textBoxlines.Text ) / 100;
				if ( Math.Abs( scaleY ) < 10 ) this.table_line_spacing = scaleY;
			} catch { }
			this.view_init();
		}
		void chkTableFooter_CheckedChanged( object sender,EventArgs e )
		{
this.view_init();
		}
		void textBoxTableFooter_TextChanged( object sender,EventArgs e )
		{
this.table_footer = this.textBoxTableFooter.Lines;
this.view_init();
		}
		void OnHelp( object sender,EventArgs e )
		{
GalriVia._c81_._f14b6_( this , "dialog-partslist-props" );
		}
		/// <summary>
		/// The accumulated or single-position choice only affects the preview, so it is redrawn
		/// only while the options tab is showing. Both radios fire on each switch.
		/// </summary>
		void OnAccumulatedOrSinglePositionCheckedChanged( object sender,EventArgs e )
		{
if ( tabControl.SelectedTab == this.tabOptions ) this.view_init();			
		}
		void OnSinglePositionCheckedChanged( object sender,EventArgs e )
		{
if ( tabControl.SelectedTab == this.tabOptions ) this.view_init();			
		}
		/// <summary>
		/// Clearing AcceptButton lets Enter add a new line in the multiline footer instead of
		/// pressing OK, and leaving the box restores OK as the accept button.
		/// </summary>
		void OnFooterEnter( object sender,EventArgs e )
		{
this.AcceptButton = null;
		}
		void OnFooterLeave( object sender,EventArgs e )
		{
this.AcceptButton = this.ButtonOK;
		}
		/// <summary>
		/// Only applies without a drawn object, where the footer box is visible. Unticking copies
		/// the typed lines back into table_footer.
		/// </summary>
		void chkAdoptDescription_CheckedChanged( object sender,EventArgs e )
		{
			if ( f_obj == null )
			{
				this.textBoxTableFooter.Enabled = !chkAdoptDescription.Checked;
				if ( chkAdoptDescription.Checked == false )
					table_footer = textBoxTableFooter.Lines;
this.view_init();
			}
		}
		/// <summary>
		/// Setting these texts raises textBox_TextChanged, which re-validates the defaults and
		/// re-enables OK.
		/// </summary>
		void OnButtonReset( object sender,EventArgs e )
		{
textBoxScaleX.Text = "1";
			textBoxScaleY.Text = "1";
			textBoxRotation.Text = "0";
			radioButtonVTop.Checked = true;
			radioButtonHLeft.Checked = true;
		}
		/// <summary>
		/// Empty text counts as 0, which fails the scale rule but passes rotation. Scale must lie
		/// within 0.1 to 100 in magnitude and rotation within ±360, so "0,05" turns red. Bad values
		/// are painted red and set error, and good ones get the default colour back.
		/// </summary>
		void textBox_check( object textbox )
		{
			TextBox t = ((TextBox)textbox);
			try
			{
				double x = (t.Text.Length >= 1) ? double.Parse(t.Text.Replace(",",".") , PartslistForm.provider ) : 0 ;
				if((t == textBoxScaleX) || (t == textBoxScaleY))
{
					if (Math.Abs(x) < 0.1 || Math.Abs(x) > 100) {
						t.ForeColor = Color.Red;
						error = true;
						return;
					}
}
				else if(t == textBoxRotation)
					if(Math.Abs(x) > 360) {
						t.ForeColor = Color.Red;
						error = true;
						return;
					}
				t.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			} catch {
				t.ForeColor = Color.Red;
				error = true;
			}
		}
		void textBox_TextChanged( object sender, EventArgs e )
		{
		    if(f_obj != null){
		       if(this.tabControl.TabPages.Contains(this.tabDrawingProperties))
		       {
			// error is reset and then all three boxes are checked, so OK stays enabled only when
			// every value is valid.
			error = false;
			textBox_check(this.textBoxScaleX);
			textBox_check(this.textBoxScaleY);
			textBox_check(this.textBoxRotation);
			this.ButtonOK.Enabled = !error;
		       }
		    }
		}
		void lang_Changed( object sender, EventArgs e )
		{
		    if( this.tabControl.TabPages.Contains( this.tabLanguage ) )
		    {
			  // With inherit ticked, _f9d4_ is cleared just long enough for _f125b_ to return the
			  // inherited language, then restored. Without a circuit the code falls back to
			  // "ENUS".
			  string olang = "ENUS";
			  if(this.circuit != null ) {
				string ofn = this.circuit._f9d4_;
				if(checkLanguageInherit.Checked) this.circuit._f9d4_ = null;
				olang = this.circuit._f125b_( prj );
				this.circuit._f9d4_ = ofn;
			   }
			
			   foreach( GalriVia._c5d_._sc_ l in comboLabelLanguage.Items ) if( l.ident == olang )
			   {
				comboLabelLanguage.SelectedItem = l;
				break;
			   }
			   comboLabelLanguage.Enabled = ! checkLanguageInherit.Checked;
		    }
		}
		/// <summary>
		/// Keeps the two controls in step: unticking disables the number box, and a value of 0
		/// unticks the box.
		/// </summary>
		void maxlines_CheckedChanged( object sender, EventArgs e )
		{
			numeric_maxlines_per_page.Enabled = this.checkBox_lines_per_page.Checked;
		}
		void maxlines_ValueChanged( object sender, EventArgs e )
		{
			checkBox_lines_per_page.Checked = numeric_maxlines_per_page.Value > 0;
		}
	}
}
