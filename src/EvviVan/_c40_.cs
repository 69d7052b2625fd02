/*
 * Edits one potential component of a circuit, looked up by its id, covering its layer, its object
 * id and label visibility, and a link to another potential in this circuit or, when the project
 * holds the circuit, in the project's other circuits. Every handler looks the component up again
 * through potId and closes the dialog once it is gone. Activation reloads the controls through
 * UpdateDialog unless suppressUpdate is set, and Apply writes them back, with LinkPotentials
 * keeping the shared link key on exactly two potentials. The dialog adds itself to the parent
 * window's collection when built and removes itself when closed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using GalriVia;
using System.Drawing;

namespace EvviVan {
    public class _c40_ : Form {

		private bool first = true;
		/// <summary>
		/// Set when Apply throws; it decides whether Apply leaves DialogResult at Cancel, which
		/// keeps OK from closing the dialog.
		/// </summary>
		private bool error = false;

		/// <summary>
		/// While true, Dialog_Activated does not reload the controls, so an activation during a
		/// refresh or after the browse dialog cannot overwrite the current choices.
		/// </summary>
		private bool suppressUpdate = false;
		private long potId = 0;			// id of the potential
		private bool changed = false;
		public long PotentialId {
			get { return potId; }
		}

		private GalriVia._c5f_		circ;
		private _c2d_			parentWnd;
		private GalriVia._ce9_	prj;

		private IContainer components = null;
		public Button ButtonHelp;
		public Button ButtonApply;
		public Button ButtonCancel;
		public Button ButtonOK;
		private ComboBox comboLayer;
		private Label labelLayer;
		private Button buttonOpenTarget;
		private _c5a_ stylePreview;
		private TextBox textObjectId;
		private Label labelObjectId;
		private CheckBox checkDisplay;
		private ComboBox comboTarget;
		private GroupBox groupTarget;
		private CheckBox checkTargetLocation;
		private Button buttonBrowse;
		private CheckBox checkFreeOnly;
		private GroupBox groupRepresentation;

		/// <summary>
		/// The dialog is added to parentWnd._f9bd_ here and removed in Dialog_FormClosed; prj may
		/// be null, which Potentials allows for.
		/// </summary>
		public _c40_( GalriVia._c5f_ circuit, long id, _c2d_ parent_wnd) {
			InitializeComponent( );
			_c81_._fdd0_( this);
			circ     = circuit;
			parentWnd    = parent_wnd;
			parentWnd._f9bd_.Add( this);
			potId     = id;
			prj      = parent_wnd.Project;
		}

		/// <summary>
		/// Lists layers 1 to 255 so that list index = layer - 1; for example layer 7 shows at index
		/// 6, and Apply writes SelectedIndex + 1 back.
		/// </summary>
		private void FillLayerList( ) {
			FTComponent tri = circ._f1bc_(potId);
			if( tri == null) {
				Close( );
				return;
			}
            comboLayer.SuspendLayout();
            comboLayer.Items.Clear();
			for( int i = 1; i < 256; i++) {
                // Missing layer slots are created on the circuit itself, so opening the dialog
                // fills the layer table.
                if (circ.Layers[i] == null) circ.Layers[i] = new GalriVia._c5f_._c61_();
                string descr = circ.Layers[i].description != null? circ.Layers[i].description : "";
                comboLayer.Items.Add( i.ToString() + " " + descr);
			}
			int lay = tri._f1539_.layer;
			// An out-of-range layer such as 300 shows as layer 1 (index 0); layer 0 passes the
			// check and gives index -1, which selects no entry, and Apply then leaves the layer
			// unchanged.
			if( lay < 0 || lay > 255) lay = 1;
			comboLayer.SelectedIndex = lay-1;
            comboLayer.ResumeLayout();
		}
		/// <summary>
		/// Two linked potentials share one key in their _cd0_._f1ad6_ attribute. comp takes the
		/// key of target (target's ID when it has none yet); any other potential that held that
		/// key or comp's old key loses it, so a link always joins exactly two. A null target
		/// only unlinks comp.
		/// </summary>
		private void LinkPotentials( FTComponent[] pot_tris, FTComponent comp, FTComponent target) {
			string old_key = comp._f1525_( _cd0_._f1ad6_);
			string key = target == null ? "" : target._f1525_( _cd0_._f1ad6_);
			// A target without a key gives its ID as text, so the first link of two potentials is
			// named after the target.
			if( target != null && string.IsNullOrEmpty( key)) key = target.ID.ToString();
			// Example: comp holds "A" shared with P, target Q holds "B" shared with R; comp and Q
			// end with "B", while P (held "A") and R (held "B") are cleared.
			foreach( FTComponent p in pot_tris) {
				if( p == comp || p == target) continue;
				string k = p._f1525_( _cd0_._f1ad6_);
				if( !string.IsNullOrEmpty( k) && (k == key || k == old_key)) p._f1521_( _cd0_._f1ad6_, "", "");
			}
			comp._f1521_( _cd0_._f1ad6_, key, "");
			if( target != null) target._f1521_( _cd0_._f1ad6_, key, "");
		}
		/// <summary>
		/// Reloads every control from the component; suppressUpdate stays set while it runs, so
		/// Dialog_Activated starts no nested refresh.
		/// </summary>
		public void UpdateDialog( ) {
            FTComponent tri = circ._f1bc_(potId);
            if (tri == null) { Close(); return; }
			suppressUpdate = true;
			FillLayerList( );
			textObjectId.Text = tri._f1525_( _cd0_._f1ad4_);
			FTComponent label = tri._f1526_( _cd0_._f1ad4_);
			// Ticked only when the label exists, is visible and is still found in the circuit.
			checkDisplay.Checked = label != null && label._f1539_.visible && circ._f1bc_( label.ID) != null;
			stylePreview.style = tri._f1539_._f9ca_;
			FillTargets( tri);
			UpdateTarget( );
			suppressUpdate = false;
			first = false;
        }

		/// <summary>
		/// All potentials of the circuit and, when the project holds it, of the project's other
		/// circuits, except tri itself.
		/// </summary>
		private List<FTComponent> Potentials( FTComponent tri, Dictionary<FTComponent, GalriVia._c5f_> owner) {
			List<FTComponent> pots = new List<FTComponent>( );
			List<GalriVia._c5f_> circs = new List<GalriVia._c5f_>( );
			circs.Add( circ);
			if( prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_( circ))
				foreach( GalriVia._c5f_ c in prj._f1bf4_)
					if( !circs.Contains( c)) circs.Add( c);
			// owner maps each listed potential to its circuit, whose description FillTargets shows
			// next to the designation.
			foreach( GalriVia._c5f_ c in circs)
				foreach( FTComponent p in c._f336_)
					if( p._f1585_ && p != tri) {
						pots.Add( p);
						if( owner != null) owner[p] = c;
					}
			return pots;
		}

		/// <summary>
		/// Lists the potentials tri can be linked to, the free ones only when checkFreeOnly is
		/// set, ordered by ItemComparer, and selects the one tri is linked to.
		/// </summary>
		private void FillTargets( FTComponent tri) {
			string key = tri._f1525_( _cd0_._f1ad6_);
			Dictionary<FTComponent, GalriVia._c5f_> owner = new Dictionary<FTComponent, GalriVia._c5f_>( );
			ArrayList items = new ArrayList( );
			PotentialItem selected = null;
			foreach( FTComponent p in Potentials( tri, owner)) {
				string k = p._f1525_( _cd0_._f1ad6_);
				bool linked = !string.IsNullOrEmpty( key) && k == key;
				// With checkFreeOnly set, potentials holding another key are dropped, but the one
				// linked to tri stays, so the current link remains selectable.
				if( checkFreeOnly.Checked && !string.IsNullOrEmpty( k) && !linked) continue;
				// descr holds the designation, elemName the owning circuit's description, elemText
				// the link key; row and column stay null.
				PotentialItem item = new PotentialItem( p.designation, owner[p].description, k, p.ID, null, null, new GalriVia._ca3_.Pos( ));
				items.Add( item);
				if( linked) selected = item;
			}
			// Items whose designation starts with tri's designation go first; since every row is
			// null, pairs of such items take the comparer's same-row path.
			items.Sort( new ItemComparer( tri.designation, null, null, new GalriVia._ca3_.Pos( ), null));
			comboTarget.BeginUpdate( );
			comboTarget.Items.Clear( );
			// The blank first entry stands for no link: choosing it makes Apply pass a null
			// target, which unlinks tri.
			comboTarget.Items.Add( " ");
			foreach( PotentialItem item in items) comboTarget.Items.Add( item);
			comboTarget.SelectedItem = selected != null ? (object)selected : comboTarget.Items[0];
			comboTarget.EndUpdate( );
		}
		/// <summary>
		/// Errors are swallowed, so a failed refresh never stops the window from activating.
		/// </summary>
		private void Dialog_Activated( object sender, EventArgs e) {
			try {
				FTComponent tri = circ._f1bc_(potId);
				if( tri == null) {
					Close( );
					return;
				}
				_c81_._fdd0_( this);
				if( !suppressUpdate) UpdateDialog ();
				circ._f1cd_ ();			// update list of selected tris
				tri._f153d_( );
				parentWnd._ffe_( circ, true);
			} catch {
			}
		}
        /// <summary>
        /// Apply leaves DialogResult at Cancel on failure, so the dialog stays open with the values
        /// shown.
        /// </summary>
        private void ButtonOK_Click(object sender, System.EventArgs e) {
            ButtonApply_Click(sender, e);
            if (DialogResult == DialogResult.Cancel) return;
            parentWnd.Activate();
            Close();
        }
        private void ButtonCancel_Click(object sender, System.EventArgs e) {
            parentWnd.Activate();
            Close();
        }

        /// <summary>
        /// Writes layer, object id, label visibility and link in that order inside a try; any
        /// exception sets error, and _f127e_ runs whether or not the edit threw.
        /// </summary>
        private void ButtonApply_Click(object sender, System.EventArgs e) {
			FTComponent tri = circ._f1bc_(potId);
			if( tri == null) {
				Close( );
				return;
			}
			error = false;
			circ._f127c_( );
			circ._f12c6_( );
			try {
				if( comboLayer.SelectedIndex >= 0) tri._f1539_.layer = comboLayer.SelectedIndex + 1;
				// An empty text box leaves the stored object id as it is; it never clears it.
				if( textObjectId.Text.Length > 0) tri._f1521_( _cd0_._f1ad4_, textObjectId.Text, "");
				FTComponent label = tri._f1526_( _cd0_._f1ad4_);
				if( label != null && circ._f1bc_( label.ID) != null) label._f1539_.visible = checkDisplay.Checked;

				Dictionary<FTComponent, GalriVia._c5f_> owner = new Dictionary<FTComponent, GalriVia._c5f_>( );
				List<FTComponent> pots = Potentials( tri, owner);
				PotentialItem item = comboTarget.SelectedItem as PotentialItem;
				FTComponent target = null;
				// The target is found by ID in the same list the combo was built from; an ID
				// matching more than one potential picks the last.
				if( item != null)
					foreach( FTComponent p in pots)
						if( p.ID == item.targetId) target = p;
				LinkPotentials( pots.ToArray( ), tri, target);
				changed = true;
				circ._f127f_( );
				circ._f12e9_( "~ActionEditComponentProperties", true);
			} catch {
				error = true;
			}
			circ._f127e_( );
			// Cancel keeps the dialog open after OK when the values could not be applied.
			DialogResult = error ? DialogResult.Cancel : DialogResult.None;
			parentWnd._ffe_( circ, true);
        }

		private void ButtonHelp_Click( object sender, EventArgs e) {
			_c81_._f14b6_( this, "dlg-potential");
		}
		private void Dialog_FormClosed( object sender, FormClosedEventArgs e) {
			parentWnd._f9bd_.Remove( this);
		}

		private void ButtonBrowse_Click( object sender, EventArgs e) {
			FTComponent tri = circ._f1bc_(potId);
			if( tri == null) { Close( ); return; }
			// The chosen object (its designation, before the first dot) selects the potential
			// of that name in the target list.
			suppressUpdate = true;
			// The browse dialog gets the current combo text; closing it reactivates this form, and
			// suppressUpdate stops that activation from reloading the combo and discarding the
			// choice not yet applied.
			BrowseObjectsCtrl._c131_ dlg = new BrowseObjectsCtrl._c131_( prj, circ, parentWnd._fa5f_._f9d4_, true, false, false, false,
				comboTarget.Text, null, null);
			if( dlg.ShowDialog( this) == DialogResult.OK && dlg._f57_ != null) {
				// Example: "X12.3" gives "X12", "X12" stays whole, and ".A" (dot at 0) also stays
				// whole; the name is matched against each item's designation.
				int pos = dlg._f57_.IndexOf( '.');
				string name = pos > 0 ? dlg._f57_.Substring( 0, pos) : dlg._f57_;
				foreach( object o in comboTarget.Items)
					if( o is PotentialItem && ((PotentialItem)o).descr == name) {
						comboTarget.SelectedItem = o;
						break;
					}
			}
			suppressUpdate = false;
		}

		/// <summary>
		/// Finds the selected target by ID across all listed circuits and hands it to the parent
		/// window; no match does nothing.
		/// </summary>
		private void ButtonOpenTarget_Click( object sender, EventArgs e) {		// Button "Goto"
			FTComponent tri = circ._f1bc_(potId);
			if( tri == null) { Close( ); return; }
			PotentialItem item = comboTarget.SelectedItem as PotentialItem;
			if( item == null) return;
			foreach( FTComponent p in Potentials( tri, null))
				if( p.ID == item.targetId) {
					parentWnd._fa72_( p);
					return;
				}
		}


		/// <summary>
		/// One entry of the target list; ToString shows the designation, two spaces and the owning
		/// circuit's description.
		/// </summary>
		class PotentialItem {
			public string descr;
			public string elemName;
			public string elemText;
			public long targetId;
			public string col,
				row;
			public GalriVia._ca3_.Pos framePos;
			public PotentialItem(
					 string de, string name, string txt, long target_id,
					 string column, string rw, GalriVia._ca3_.Pos fr_pos) {
				descr    = de;
				elemName = name;
				elemText    = txt;
				targetId    = target_id;
				col      = column;
				row      = rw;
				framePos = fr_pos;
			}
			public override string ToString() {
				return descr + "  " + elemName;
			}
		}
		/// <summary>
		/// Sorts target items with designations starting with ID first, then by row, frame position
		/// and name relative to elemName; all other items are compared after _cd2_._f1af1_ is
		/// applied to both.
		/// </summary>
		public class ItemComparer : IComparer {
			string ID = null;
			string col	= null,
				row	= null;
			GalriVia._ca3_.Pos framePos = new GalriVia._ca3_.Pos( );
			string elemName = null;
			public ItemComparer( string text, string column, string rw, GalriVia._ca3_.Pos fr_pos,
						string name) {
				ID		     = text;
				col	     = column;
				row	     = rw;
				framePos = fr_pos;
				elemName = name;
			}
			int IComparer.Compare( object x, object y) {
				string str1, str2;
				str1 = ((PotentialItem)x).descr;
				str2 = ((PotentialItem)y).descr;
				try {
					if( ID != null && ID != "") {
						if( str1.StartsWith( ID) && str2.StartsWith( ID)) {
								string c1 = ((PotentialItem)x).row;
								string c2 = ((PotentialItem)y).row;
								if( c1 == row && c2 == row) {				// same row
									GalriVia._ca3_.Pos d1 = ((PotentialItem)x).framePos;
									GalriVia._ca3_.Pos d2 = ((PotentialItem)y).framePos;
									// Only the rules naming d1 or d2 for the comparer's framePos
									// decide here; other position pairs fall through to the name
									// comparison.
									if( d1 != d2) {							// but different position
										if( framePos == GalriVia._ca3_.Pos.Horizontal && d1 == GalriVia._ca3_.Pos.Right)
												return -1;
										if( framePos == GalriVia._ca3_.Pos.Right && d1 == GalriVia._ca3_.Pos.Horizontal)
												return -1;
										if( framePos == GalriVia._ca3_.Pos.Bottom && d1 == GalriVia._ca3_.Pos.Top)
												return -1;
										if( framePos == GalriVia._ca3_.Pos.Top && d1 == GalriVia._ca3_.Pos.Bottom)
												return -1;
										if( framePos == GalriVia._ca3_.Pos.Horizontal && d2 == GalriVia._ca3_.Pos.Right)
												return 1;
										if( framePos == GalriVia._ca3_.Pos.Right && d2 == GalriVia._ca3_.Pos.Horizontal)
												return 1;
										if( framePos == GalriVia._ca3_.Pos.Bottom && d2 == GalriVia._ca3_.Pos.Top)
												return 1;
										if( framePos == GalriVia._ca3_.Pos.Top && d2 == GalriVia._ca3_.Pos.Bottom)
												return 1;
									}

									// same row and same pos
									string h1 = ((PotentialItem)x).elemName;
									string h2 = ((PotentialItem)y).elemName;
									if( h1 != null && h1 != "" && h2 != null && h2 != "") {

                                        string src = _cd2_._f1af1_(elemName);
                                        string t1 = _cd2_._f1af1_(h1);
                                        string t2 = _cd2_._f1af1_(h2);
                                        int c = string.Compare(t1, src);
										int cc2 = string.Compare(t2, src);
										int d  = string.Compare( t1, t2);
										// For Horizontal or Top the name order is reversed when
										// both names sort before elemName; for Right or Bottom it
										// is reversed unless both sort after it.
										if( framePos == GalriVia._ca3_.Pos.Horizontal
												|| framePos == GalriVia._ca3_.Pos.Top) {
											if( c < 0 && cc2 < 0)
												return -d;
											else
												return  d;
										}
										else
											if( framePos == GalriVia._ca3_.Pos.Right
													|| framePos == GalriVia._ca3_.Pos.Bottom) {
											if( c > 0 && cc2 > 0)
												return  d;
											else
												return -d;
										}
									}
									// same name
										string stH1 = ((PotentialItem)x).elemText;
										// The result stH2.Length - stH1.Length is positive when
										// y's text is longer, putting y first; for lengths 3 and 5
										// it returns 2.
										string stH2 = ((PotentialItem)y).elemText;
										// shortest are placed before the longest
										if( stH1 != null && stH2 != null)						
											return  stH2.Length - stH1.Length;
										else
											return  str2.Length - str1.Length;
								}
								// When only one of the two sits in the comparer's row, that one
								// sorts first.
								if( c1 == row) return -1;
								if( c2 == row) return  1;
							}
							else {
                                // When only one designation starts with ID, that item sorts first.
                                if( str1.StartsWith( ID))	return -1;	// put ID before
								if( str2.StartsWith( ID))	return  1;
							}
					}
					str1 = _cd2_._f1af1_(str1);
					str2 = _cd2_._f1af1_(str2);
				}
				catch { }
				return string.Compare( str1, str2);
			}
		}

        /// <summary>
        /// Goto is enabled only for a real entry with a positive target id; checkTargetLocation is
        /// changed only while tri holds no link key.
        /// </summary>
        void UpdateTarget()
        {
            FTComponent tri = circ._f1bc_(potId);
			if( tri == null) {
				Close( );
				return;
			}
			if( comboTarget.SelectedItem != null && comboTarget.SelectedItem is PotentialItem && ((PotentialItem)comboTarget.SelectedItem).targetId > 0) {
				buttonOpenTarget.Enabled = true;
					if( string.IsNullOrEmpty( tri._f1525_( _cd0_._f1ad6_))) {
						checkTargetLocation.Checked = true;
						// display target coordinates
					}
			}
			else {
				buttonOpenTarget.Enabled = false;
				if( string.IsNullOrEmpty( tri._f1525_( _cd0_._f1ad6_))) checkTargetLocation.Checked = false;
			}
        }
        /// <summary>
        /// Rebuilding selects tri's stored link again, so a target chosen but not yet applied is
        /// lost.
        /// </summary>
        private void CheckFreeOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            FTComponent tri = circ._f1bc_(potId);
            if (tri == null) { Close(); return; }
            FillTargets(tri);
            return;
        }

        private void ComboTarget_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateTarget();
        }

		protected override void Dispose( bool disposing) {
			if( disposing && components != null) components.Dispose( );
			base.Dispose( disposing);
		}

		/// <summary>
		/// OK carries DialogResult.OK while Apply and Cancel carry Cancel; AcceptButton and
		/// CancelButton map Enter to OK and Escape to Cancel.
		/// </summary>
		private void InitializeComponent( ) {
			ComponentResourceManager resources = new ComponentResourceManager( typeof( _c40_));
			ButtonHelp = new Button( );
			ButtonApply = new Button( );
			ButtonCancel = new Button( );
			ButtonOK = new Button( );
			comboLayer = new ComboBox( );
			labelLayer = new Label( );
			buttonOpenTarget = new Button( );
			textObjectId = new TextBox( );
			labelObjectId = new Label( );
			checkDisplay = new CheckBox( );
			comboTarget = new ComboBox( );
			groupTarget = new GroupBox( );
			checkFreeOnly = new CheckBox( );
			checkTargetLocation = new CheckBox( );
			buttonBrowse = new Button( );
			groupRepresentation = new GroupBox( );
			stylePreview = new _c5a_( );
			groupTarget.SuspendLayout( );
			groupRepresentation.SuspendLayout( );
			this.SuspendLayout( );
			//
			// ButtonHelp
			//
			ButtonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ButtonHelp.Location = new Point( 295, 290);
			ButtonHelp.Name = "_f24_";
			ButtonHelp.Size = new Size( 75, 23);
			ButtonHelp.TabIndex = 10;
			ButtonHelp.Text = "~ButtonHelp";
			ButtonHelp.UseVisualStyleBackColor = true;
			ButtonHelp.Click += new EventHandler( ButtonHelp_Click);
			//
			// ButtonApply
			//
			ButtonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ButtonApply.DialogResult = DialogResult.Cancel;
			ButtonApply.Location = new Point( 199, 290);
			ButtonApply.Name = "ButtonApply";
			ButtonApply.Size = new Size( 90, 23);
			ButtonApply.TabIndex = 9;
			ButtonApply.Text = "~ButtonApply";
			ButtonApply.UseVisualStyleBackColor = true;
			ButtonApply.Click += new EventHandler( ButtonApply_Click);
			//
			// ButtonCancel
			//
			ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ButtonCancel.DialogResult = DialogResult.Cancel;
			ButtonCancel.Location = new Point( 118, 290);
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.Size = new Size( 75, 23);
			ButtonCancel.TabIndex = 8;
			ButtonCancel.Text = "~ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = true;
			ButtonCancel.Click += new EventHandler( ButtonCancel_Click);
			//
			// ButtonOK
			//
			ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ButtonOK.DialogResult = DialogResult.OK;
			ButtonOK.Location = new Point( 37, 290);
			ButtonOK.Name = "ButtonOK";
			ButtonOK.Size = new Size( 75, 23);
			ButtonOK.TabIndex = 7;
			ButtonOK.Text = "~ButtonOK";
			ButtonOK.UseVisualStyleBackColor = true;
			ButtonOK.Click += new EventHandler( ButtonOK_Click);
			//
			// comboLayer
			//
			comboLayer.DropDownStyle = ComboBoxStyle.DropDownList;
			comboLayer.FormattingEnabled = true;
			comboLayer.Location = new Point( 98, 12);
			comboLayer.Name = "_f93_";
			comboLayer.Size = new Size( 217, 21);
			comboLayer.TabIndex = 6;
			//
			// labelLayer
			//
			labelLayer.AutoSize = true;
			labelLayer.Location = new Point( 12, 15);
			labelLayer.Name = "_f3bc_";
			labelLayer.Size = new Size( 66, 13);
			labelLayer.TabIndex = 5;
			labelLayer.Text = "~LabelLayer";
			//
			// buttonOpenTarget
			//
			buttonOpenTarget.Location = new Point( 6, 75);
			buttonOpenTarget.Name = "_f727_";
			buttonOpenTarget.Size = new Size( 186, 23);
			buttonOpenTarget.TabIndex = 3;
			buttonOpenTarget.Text = "~ButtonOpenTargetPage";
			buttonOpenTarget.UseVisualStyleBackColor = true;
			buttonOpenTarget.Click += new EventHandler( ButtonOpenTarget_Click);
			//
			// textObjectId
			//
			textObjectId.Location = new Point( 98, 39);
			textObjectId.Name = "_f6a6_";
			textObjectId.Size = new Size( 138, 20);
			textObjectId.TabIndex = 1;
			//
			// labelObjectId
			//
			labelObjectId.AutoSize = true;
			labelObjectId.Location = new Point( 12, 42);
			labelObjectId.Name = "_f6a3_";
			labelObjectId.Size = new Size( 56, 13);
			labelObjectId.TabIndex = 0;
			labelObjectId.Text = "~ObjectID";
			//
			// checkDisplay
			//
			checkDisplay.AutoSize = true;
			checkDisplay.Location = new Point( 242, 41);
			checkDisplay.Name = "_f613_";
			checkDisplay.Size = new Size( 81, 17);
			checkDisplay.TabIndex = 2;
			checkDisplay.Text = "~DoDisplay";
			checkDisplay.UseVisualStyleBackColor = true;
			//
			// comboTarget
			//
			comboTarget.DropDownStyle = ComboBoxStyle.DropDownList;
			comboTarget.FormattingEnabled = true;
			comboTarget.Location = new Point( 6, 19);
			comboTarget.Name = "_ff36_";
			comboTarget.Size = new Size( 346, 21);
			comboTarget.TabIndex = 0;
			comboTarget.SelectedIndexChanged += new EventHandler( ComboTarget_SelectedIndexChanged);
			//
			// groupTarget
			//
			groupTarget.Controls.Add( checkFreeOnly);
			groupTarget.Controls.Add( checkTargetLocation);
			groupTarget.Controls.Add( buttonBrowse);
			groupTarget.Controls.Add( comboTarget);
			groupTarget.Controls.Add( buttonOpenTarget);
			groupTarget.Location = new Point( 12, 65);
			groupTarget.Name = "_f3ce_";
			groupTarget.Size = new Size( 358, 107);
			groupTarget.TabIndex = 3;
			groupTarget.TabStop = false;
			groupTarget.Text = "~LabelTarget";
			//
			// checkFreeOnly
			//
			checkFreeOnly.AutoSize = true;
			checkFreeOnly.Location = new Point( 145, 50);
			checkFreeOnly.Name = "_ff37_";
			checkFreeOnly.Size = new Size( 186, 17);
			checkFreeOnly.TabIndex = 2;
			checkFreeOnly.Text = "~OptionDisplayOnlyFreePotentials";
			checkFreeOnly.UseVisualStyleBackColor = true;
			checkFreeOnly.CheckedChanged += new EventHandler( CheckFreeOnly_CheckedChanged);
			//
			// checkTargetLocation
			//
			checkTargetLocation.AutoSize = true;
			checkTargetLocation.Location = new Point( 198, 79);
			checkTargetLocation.Name = "_f726_";
			checkTargetLocation.Size = new Size( 170, 17);
			checkTargetLocation.TabIndex = 4;
			checkTargetLocation.Text = "~OptionDisplayTargetLocation";
			checkTargetLocation.UseVisualStyleBackColor = true;
			//
			// buttonBrowse
			//
			buttonBrowse.Location = new Point( 6, 46);
			buttonBrowse.Name = "_f60f_";
			buttonBrowse.Size = new Size( 133, 23);
			buttonBrowse.TabIndex = 1;
			buttonBrowse.Text = "~ButtonBrowse";
			buttonBrowse.UseVisualStyleBackColor = true;
			buttonBrowse.Click += new EventHandler( ButtonBrowse_Click);
			//
			// groupRepresentation
			//
			groupRepresentation.Controls.Add( stylePreview);
			groupRepresentation.Location = new Point( 12, 178);
			groupRepresentation.Name = "_f3cb_";
			groupRepresentation.Size = new Size( 358, 87);
			groupRepresentation.TabIndex = 4;
			groupRepresentation.TabStop = false;
			groupRepresentation.Text = "~LabelRepresentation";
			//
			// stylePreview
			//
			stylePreview.Location = new Point( 144, 19);
			stylePreview.Name = "_ff35_";
			stylePreview.Size = new Size( 71, 55);
			stylePreview.style = GalriVia.FTComponent._c8e_._f15bc_.None;
			stylePreview.TabIndex = 0;
			stylePreview._f113a_ = true;
			//
			// dialog
			//
			AcceptButton = ButtonOK;
			this.AutoScaleDimensions = new SizeF( 6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = ButtonCancel;
			ClientSize = new Size( 382, 325);
			this.Controls.Add( groupRepresentation);
			this.Controls.Add( groupTarget);
			this.Controls.Add( textObjectId);
			this.Controls.Add( labelObjectId);
			this.Controls.Add( checkDisplay);
			this.Controls.Add( comboLayer);
			this.Controls.Add( labelLayer);
			this.Controls.Add( ButtonHelp);
			this.Controls.Add( ButtonApply);
			this.Controls.Add( ButtonCancel);
			this.Controls.Add( ButtonOK);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Icon = (Icon)resources.GetObject( "$this.Icon");
			this.Name = "_c40_";
			StartPosition = FormStartPosition.CenterScreen;
			this.Text = "~TitleElectricalPotential";
			Activated += new EventHandler( Dialog_Activated);
			FormClosed += new FormClosedEventHandler( Dialog_FormClosed);
			groupTarget.ResumeLayout( false);
			groupTarget.PerformLayout( );
			groupRepresentation.ResumeLayout( false);
			this.ResumeLayout( false);
			this.PerformLayout( );
		}
    }
}
