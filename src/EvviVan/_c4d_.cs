/*
 * A Windows Forms dialog for choosing one GalriVia._c5f_ either from a tree built over a project
 * hierarchy or from a file browsed on disk, and for editing which files the user project holds.
 * Two sources compete for the current choice: the tree's _ffa8_ item and the browsedCircuit field,
 * and a non-null browsedCircuit always takes precedence. UpdateView redraws the preview, attribute
 * list and paper size and recomputes which buttons and menu items are enabled. Handlers that
 * change the tree set userProject._f1281_, rebuild the tree with _fb83_ on prj, then call
 * UpdateView. On OK the chosen file name is left in the public filename field for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
	public class _c4d_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main project whose _f1bf4_ node is what _fb83_ builds the tree from.
		/// </summary>
		private GalriVia._ce9_ prj ;
		/// <summary>
		/// May be null; the drag, drop, move and add-files handlers then return at once, and the
		/// editing buttons stay disabled.
		/// </summary>
		private GalriVia._ce9_ userProject ;
		public  string filename ;
		/// <summary>
		/// Object loaded from a file chosen outside the tree; it overrides the tree selection in
		/// UpdateView and ButtonOK_Click and is cleared when a tree node is selected.
		/// </summary>
		private GalriVia._c5f_ browsedCircuit ;
		private GalriVia._cf4_ xml ;
		private GalriVia._cba_ kb;

		/// <summary>
		/// Node selected when a drag entered the tree; DragOver restores it as the selection and
		/// DragDrop reads its Tag as the object being moved.
		/// </summary>
		private System.Windows.Forms.TreeNode dragSourceNode ;

		private _c2d_ mainWindow ;
		
		private GalriVia._c5f_ circuit ;
		private GalriVia._ce6_ projectNode ;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.ComponentModel.IContainer components;
		private _c45_ treeViewFrames;
		public  System.Windows.Forms.Button ButtonCancel;
		public  System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.ListBox listBoxAttributes;
		private System.Windows.Forms.GroupBox groupBoxAttributes;
		private System.Windows.Forms.GroupBox groupBoxPaper;
		private System.Windows.Forms.TextBox textBoxHeight;
		private System.Windows.Forms.TextBox textBoxWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.ImageList imageList1;
		public  System.Windows.Forms.Button ButtonHelp;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.TextBox textBoxFileName;
		/// <summary>
		/// A fixed en-US format keeps the size boxes using '.' as the decimal separator under any
		/// user culture, e.g. "210.00".
		/// </summary>
		private static System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.ContextMenuStrip contextMenuTree;
		private System.Windows.Forms.ToolStripMenuItem menuItemAddExistingFiles;
		private System.Windows.Forms.ToolStripMenuItem menuItemRemoveFile;
		private System.Windows.Forms.Button buttonCreateCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemRenameFile;
		/// <summary>
		/// The arguments are only stored here; c and n are alternatives for attribute expansion in
		/// UpdateView, where circuit is used when non-null and projectNode otherwise.
		/// </summary>
		public _c4d_(GalriVia._ce9_ project, GalriVia._ce9_ user_project, string selected_text, GalriVia._cba_ kb, _c2d_ mwnd,
			         GalriVia._c5f_ c, GalriVia._ce6_ n)
		{
			InitializeComponent();

			// Runs after InitializeComponent, so every control it receives through this already
			// exists.
			GalriVia._c81_._fdd0_(this);

			prj = project;
			userProject = user_project;
			this.kb = kb;
			filename = selected_text;
			mainWindow = mwnd;
			circuit = c;
			projectNode = n;

			// One instance serves loading (_f1f13_), saving (_f1f50_) and the preview bitmap
			// delegate handed to the file dialogs.
			xml     = new GalriVia._cf4_(kb);
		}

		private void FormLoad(object sender, System.EventArgs e)
		{
			treeViewFrames._ffa5_( imageList1 );

			// The user project's frame node is inserted at the front of the child list of the main
			// project's node, so the tree shows it alongside the other frames and slot 0 of that
			// list becomes the user's node.
			if ((userProject != null) && (userProject._f1bf4_ != null)) {
				// The child list is created here when it is still null, so after this step slot 0
				// of the list holds the user's frame node.
				if (prj._f1bf4_._f1bba_ == null)
					prj._f1bf4_._f1bba_ = new List<GalriVia._ce6_>(1);
				prj._f1bf4_._f1bba_.Insert( 0, userProject._f1bf4_ );
				treeViewFrames.AllowDrop = true;
			} else {
				treeViewFrames.AllowDrop = false;
			}

			// When the tree builds, the node matching filename is selected; if no tree item
			// matched, the file is loaded directly so a file outside the project can still be
			// previewed.
			if (treeViewFrames._fb83_(prj)) {
				treeViewFrames._ffb1_(filename);
				if ((treeViewFrames._ffa8_ == null) && (this.filename != null)) {
					// Loading falls back to constructing a _c5f_ from the path and kb when _f1f13_
					// returns null, and a result with an empty _f336_ collection is dropped.
					browsedCircuit = xml._f1f13_(this.filename, null);
					if (browsedCircuit == null)
						browsedCircuit = new GalriVia._c5f_(this.filename, kb);
					if ((browsedCircuit != null) && (browsedCircuit._f336_.Count < 1))
						browsedCircuit = null;
				}
			}
			// Index 0 is "mm"; changing the index from -1 raises SelectedIndexChanged, so
			// UpdateView also runs through ComboBoxUnit_SelectedIndexChanged.
			comboBoxUnit.SelectedIndex = 0;
			UpdateView();
		}


		/// <summary>
		/// Rebuilds everything shown for the current choice, browsedCircuit first, then the tree
		/// item, and clears all fields when neither exists; it ends by recomputing the enabled
		/// state of the buttons and menu items.
		/// </summary>
		private void UpdateView()
		{
			GalriVia._c5f_ circ = treeViewFrames._ffa8_;

			if (browsedCircuit != null)
				circ = browsedCircuit;

			if (circ != null) {
				if (circ.file_name != null)
					textBoxFileName.Text = circ.file_name;

				// The Graphics object is released at the end of this branch after both rendering
				// and sizing have run.
				System.Drawing.Graphics g = pictureBoxPreview.CreateGraphics();
				try {
					// A rendering exception leaves the preview empty instead of aborting the
					// refresh.
					pictureBoxPreview.Image = (Image)circ._f1116_(g, pictureBoxPreview.ClientRectangle.Width, pictureBoxPreview.ClientRectangle.Height, 0);
				} catch {
					pictureBoxPreview.Image = null;
				}

				listBoxAttributes.SuspendLayout();
				listBoxAttributes.Items.Clear();
				try {
					// If this or the loop below throws, control jumps to the catch that blanks the
					// size boxes.
					string expansion = (  (circuit != null) ? circuit._f125b_( mainWindow.Project )
					                    : projectNode._f1bd7_() );
					// Only components whose _f1539_._f172f_ exists with _f1600_ true and whose
					// _f17e3_ is null contribute strings.
					foreach (GalriVia.FTComponent cmp in circ._f336_)
                        if (   (cmp._f1539_._f172f_ != null) && cmp._f1539_._f172f_._f1600_
                            && (cmp._f17e3_ == null) )
                        {
						    foreach (string s in cmp._f1539_._f172f_._f15f6_)
								if (! s.StartsWith("%")) {
									string ss = s;
									if (ss.StartsWith("~"))
										ss = GalriVia._c81_._f14bd_(ss, expansion);
									listBoxAttributes.Items.Add( ss );
								}
					    }
					listBoxAttributes.ResumeLayout();

					GalriVia._s18_ rc  = circ._f1290_();
					// Each unit of the rectangle counts as 0.25 mm, so a width of 840 gives 210
					// mm.
					double width    = rc.Width  * 2.5 / 10.0;
					double height   = rc.Height * 2.5 / 10.0;
					// Centimetres divide the millimetre figure by 10, so 210 mm shows as 21.00.
					if (comboBoxUnit.SelectedIndex == 1) {
						width  = width  / 10.0;
						height = height / 10.0;
					} else
						if (comboBoxUnit.SelectedIndex == 2) {
						// Inch is the millimetre figure divided by 25.4, so 840 units give 8.27.
						width  = width  / 25.4;
						height = height / 25.4;
					}
					textBoxWidth.Text = string.Format(numberFormat, "{0:F2}", width);
					textBoxHeight.Text = string.Format(numberFormat, "{0:F2}", height);
				} catch {
					textBoxWidth.Text = textBoxHeight.Text = "";
				}
				g.Dispose();

			} else {
				listBoxAttributes.Items.Clear();
				textBoxWidth.Text = textBoxHeight.Text = "";
				textBoxFileName.Text = ""; 
				pictureBoxPreview.Image = null;
			}
			// Add is offered only for a browsed file whose name the main project's node does not
			// already contain, and only when a user project exists.
			buttonAdd.Enabled = ((browsedCircuit != null) && (userProject != null) && (prj._f1bf4_ != null) && (! prj._f1bf4_._f1202_(browsedCircuit.file_name)));

			GalriVia._c5f_ selitem = treeViewFrames._ffa8_;
			GalriVia._ce6_ nodeitem = treeViewFrames._ffa7_;
			// Remove applies only to items inside slot 0 of the child list, which FormLoad filled
			// with the user project's node.
			buttonRemove.Enabled = menuItemRemoveFile.Enabled = ((selitem != null) && (userProject != null) && (prj._f1bf4_ != null) && (prj._f1bf4_._f1bba_ != null) && (prj._f1bf4_._f1bba_[0]._f1202_(selitem)));
			// Rename applies either to the user project's node itself or to an item inside slot 0.
			menuItemRenameFile.Enabled = ( ( (userProject != null) && (userProject._f1bf4_ != null) && (nodeitem == userProject._f1bf4_) )
							|| ((selitem != null) && (userProject != null) && (prj._f1bf4_ != null) && (prj._f1bf4_._f1bba_ != null) && (prj._f1bf4_._f1bba_[0]._f1202_(selitem))) );
			menuItemAddExistingFiles.Enabled = ( (userProject != null) && (userProject._f1bf4_ != null) );
			buttonCreateCopy.Enabled = ( (userProject != null) && (userProject._f1bf4_ != null) && (selitem != null) );
		}

		/// <summary>
		/// ButtonOK carries DialogResult.OK, so the form closes after this; filename stays as given
		/// when nothing is chosen.
		/// </summary>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			GalriVia._c5f_ circ = treeViewFrames._ffa8_;

			if (browsedCircuit != null)
				circ = browsedCircuit;

			if (circ != null)
				filename = circ.file_name;
		}

		/// <summary>
		/// Choosing a tree node discards any browsed file so the tree item becomes the choice.
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			browsedCircuit = null;
			UpdateView();
		}

		/// <summary>
		/// Redraws the preview at the new client size.
		/// </summary>
		private void Form_Resize(object sender, System.EventArgs e)
		{
			UpdateView();
		}

		private void ButtonHelp_Click(object sender, System.EventArgs e)
		{
			GalriVia._c81_._f14b6_( this, "dialog-select-drawing-frame" );
		}

		private void ButtonBrowse_Click(object sender, System.EventArgs e)
		{
			// The start folder is the user project's folder when known; a path GetDirectoryName
			// rejects is ignored and the dialog's default folder is used.
			GalriVia._cb7_ dlg = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(xml._f196f_), false, GalriVia._c81_._f14bb_("~TitleOpenDrawingFrame") );
			dlg._f1b77_     = GalriVia.Controls._f1b83_.Bottom;
			 
			try {
				if ((userProject != null) && (userProject.file_name != null))
					dlg._f1b76_.InitialDirectory = System.IO.Path.GetDirectoryName(userProject.file_name);
			} catch {
			}

			dlg._f1b76_.AddExtension = true;
			dlg._f1b76_.Filter       = GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";

			System.Windows.Forms.DialogResult res = dlg.ShowDialog(this);
			// The name is read before Dispose releases the dialog.
			string file = dlg._f1b76_.FileName;
			dlg.Dispose();
			if (res == System.Windows.Forms.DialogResult.OK) {
				browsedCircuit = xml._f1f13_(file, null);
				if ( browsedCircuit == null )
					browsedCircuit = new GalriVia._c5f_( file, kb );
				if ( (browsedCircuit != null) && (browsedCircuit._f336_.Count < 1) )
					browsedCircuit = null;
				// The tree selection is cleared so only the browsed file appears as the choice.
				if (browsedCircuit != null)
					treeViewFrames.SelectedNode = null;
				UpdateView();
			}
		}

		private void ButtonAdd_Click(object sender, System.EventArgs e)
		{
			if ( (browsedCircuit != null) && (userProject != null) && (userProject._f1bf4_ != null) ) {
				// The name is kept so the rebuilt tree can select the newly added item through
				// _ffb1_.
				string file = browsedCircuit.file_name;
				if (userProject._f1bf4_._f1bed_( browsedCircuit ))
					userProject._f1281_ = true;
				if (treeViewFrames._fb83_(prj))
					treeViewFrames._ffb1_( file );
			}
			UpdateView();
		}

		private void ComboBoxUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateView();
		}

		/// <summary>
		/// Copies the selected tree item's file to a path the user picks, loads the copy and hands
		/// it to ButtonAdd_Click to join the user project.
		/// </summary>
		private void ButtonCreateCopy_Click(object sender, System.EventArgs e)
		{
			GalriVia._c5f_ circ = treeViewFrames._ffa8_;
			if (circ != null) {
				GalriVia._cb7_ dlg = new GalriVia._cb7_( new GalriVia._cf4_.GetBitmapFromFileDelegate(xml._f196f_), true, GalriVia._c81_._f14bb_("~TitleSaveDrawingFrame") );
				dlg._f1b87_.FileName = circ.file_name;
				dlg._f1b77_         = GalriVia.Controls._f1b83_.Bottom;
				try {
					if ( (userProject != null) && (userProject.file_name != null)) {
						dlg._f1b87_.InitialDirectory = System.IO.Path.GetDirectoryName(userProject.file_name);
						// Proposes the same file name inside the user project's folder.
						dlg._f1b87_.FileName  = System.IO.Path.Combine( dlg._f1b87_.InitialDirectory, System.IO.Path.GetFileName( circ.file_name ) );
					}
				} catch {
				}
				dlg._f1b87_.AddExtension = true;
				dlg._f1b87_.DefaultExt   = "circ";
				dlg._f1b87_.Filter      = GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";

				System.Windows.Forms.DialogResult res = dlg.ShowDialog(this);
				string file = dlg._f1b87_.FileName;
				dlg.Dispose();
				if (res == System.Windows.Forms.DialogResult.OK) {
					// These two values are set on xml before the copy is loaded through it.
					xml._f1e47_ = "FluidDraw Demo";
					xml._f1e48_ = mainWindow._f8ed_;

					try {
						// Overwrite is true, so an existing target file is replaced; any exception
						// in copy, load or add is swallowed and the dialog state is left as it
						// was.
						System.IO.File.Copy( circ.file_name, file, true );
						browsedCircuit = xml._f1f13_(file, null);
						if ( browsedCircuit == null )
							browsedCircuit = new GalriVia._c5f_( file, kb );
						if ( (browsedCircuit != null) && (browsedCircuit._f336_.Count < 1) )
							browsedCircuit = null;
						if (browsedCircuit != null)
							treeViewFrames.SelectedNode = null;
						ButtonAdd_Click(sender, e);	// add to project
					} catch {
					}
				}
			}
		}

		private void ButtonRemove_Click(object sender, System.EventArgs e)
		{
			try {
				GalriVia._c5f_ selitem = treeViewFrames._ffa8_;
				// The conditions short-circuit, so _f1be9_ runs last and only for an item inside
				// slot 0; _f1281_ is set only when it returns true.
				if (     (selitem != null) && (userProject != null) && (prj._f1bf4_ != null) 
					&& (prj._f1bf4_._f1bba_ != null)
					&& (prj._f1bf4_._f1bba_[0]._f1202_(selitem)) && (prj._f1bf4_._f1bba_[0]._f1be9_(selitem)) ) {
					userProject._f1281_ = true;
					if (treeViewFrames._fb83_(prj))
						treeViewFrames.SelectedImageIndex = -1;
				}
			} catch {
			}
			UpdateView();
		}

		/// <summary>
		/// Children of the first root node cannot be dragged; otherwise the tree item itself is the
		/// drag data, which the drop handlers detect by its type.
		/// </summary>
		private void TreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			if (userProject == null)
				return;

			try {
				System.Windows.Forms.TreeNode selnode = (System.Windows.Forms.TreeNode)e.Item;
				if (selnode != null)
					treeViewFrames.SelectedNode = selnode;
				if (selnode.Parent == treeViewFrames.Nodes[0])
					return;

				if (treeViewFrames._ffa8_ != null)
					treeViewFrames.DoDragDrop( treeViewFrames._ffa8_, System.Windows.Forms.DragDropEffects.Move );
				else
					treeViewFrames.DoDragDrop( treeViewFrames, System.Windows.Forms.DragDropEffects.None );
			} catch {
			}
		}

		/// <summary>
		/// A dragged _c5f_ from the tree is a move and files from outside are a copy; any other
		/// data is refused.
		/// </summary>
		private void TreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (userProject == null)
				return;

			try {
				dragSourceNode = treeViewFrames.SelectedNode;

				if (e.Data.GetDataPresent(typeof(GalriVia._c5f_)))
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				else
					e.Effect = System.Windows.Forms.DragDropEffects.None;
			} catch {
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}

		/// <summary>
		/// Children of the first root node other than the user project's node refuse drops;
		/// hovering a project node selects it as the visible target, any other spot restores the
		/// dragged node as the selection.
		/// </summary>
		private void TreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (userProject == null)
				return;

			try {
				System.Drawing.Point pt = treeViewFrames.PointToClient(new System.Drawing.Point(e.X, e.Y));
				System.Windows.Forms.TreeNode nodeat = treeViewFrames.GetNodeAt(pt);

				if ( (nodeat != null) && (nodeat.Tag != userProject._f1bf4_) && (nodeat.Parent == treeViewFrames.Nodes[0]) )
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				else if (e.Data.GetDataPresent(typeof(GalriVia._c5f_)))
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				else
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;

				if ( e.Data.GetDataPresent( System.Windows.Forms.DataFormats.FileDrop ) || e.Data.GetDataPresent( typeof(GalriVia._c5f_) ) )
					if ( nodeat != null )
						if ( ( nodeat.Tag is GalriVia._ce6_)
						  || ( nodeat.Tag is GalriVia._ce9_) ) {
							treeViewFrames.SelectedNode = nodeat;
							return;
						}
				treeViewFrames.SelectedNode = dragSourceNode;
			} catch {
			}
		}

		/// <summary>
		/// An item under the cursor becomes the insertion anchor and its parent the target node; a
		/// _ce9_ tag resolves to its _f1bf4_ node, a _ce6_ tag is used directly.
		/// </summary>
		private void TreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (userProject == null)
				return;

			try {
				if (e.Data.GetDataPresent(typeof(GalriVia._c5f_))) {
					System.Drawing.Point pt = treeViewFrames.PointToClient(new System.Drawing.Point(e.X, e.Y));
					System.Windows.Forms.TreeNode nodeat = treeViewFrames.GetNodeAt(pt);
					GalriVia._ce6_ project = null;
					GalriVia._c5f_ sel = null;
					if (nodeat != null) {
						if (nodeat.Tag is GalriVia._c5f_) {
							sel = (GalriVia._c5f_)nodeat.Tag;
							nodeat = nodeat.Parent;
						}
						if (nodeat.Tag is GalriVia._ce9_)
							project = ((GalriVia._ce9_)nodeat.Tag)._f1bf4_;
						else if (nodeat.Tag is GalriVia._ce6_)
							project = ((GalriVia._ce6_)nodeat.Tag);
					}
					if (project != null) {
						System.Windows.Forms.TreeNode source_node = dragSourceNode;
						if (source_node != null) {
							if (source_node.Tag is GalriVia._c5f_) {
								GalriVia._c5f_ f = (GalriVia._c5f_)source_node.Tag;
								if (f != null) {
									// Index -1 is used when dropped off an item or onto the
									// dragged item itself; dropping onto the third item gives 2.
									int insert_index = ((sel == null) || (f == sel)) ? -1 : project.Circuits.IndexOf( sel );
									MoveCircuit( f, project, insert_index);
								}
							}
						}
					}
				} else
					if (e.Data.GetDataPresent( System.Windows.Forms.DataFormats.FileDrop )) {
						System.Drawing.Point pt = treeViewFrames.PointToClient(new System.Drawing.Point(e.X, e.Y));
						System.Windows.Forms.TreeNode nodeat = treeViewFrames.GetNodeAt(pt);

						GalriVia._c5f_ sel = null;
						GalriVia._ce6_ project = prj._f1bf4_._f1bba_[0];

						if ((nodeat != null) && (nodeat.Tag is GalriVia._c5f_)) {
							sel = (GalriVia._c5f_)nodeat.Tag;
							nodeat = nodeat.Parent;
						}

						if (project != null) {
							string[] files = (string[])(e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop));
							int insert_index = (sel == null) ? -1 : project.Circuits.IndexOf( sel );
							AddFiles(files, project, insert_index);
						}
					}
			} catch {
				// Only a failed drop clears the remembered source node.
				dragSourceNode = null;
			}
		}

		/// <summary>
		/// If the target node does not already contain circ, it is removed through
		/// userProject._f1be9_ and added to new_node; then a non-negative index repositions it, so
		/// a drop within the same node only reorders.
		/// </summary>
		public void MoveCircuit(GalriVia._c5f_ circ, GalriVia._ce6_ new_node, int insert_before)
		{
			if (userProject == null)
				return;

			try {
				if ( (new_node.Circuits == null) || (!new_node.Circuits.Contains( circ )) ) {
					userProject._f1be9_( circ );
					new_node._f1bed_( circ );
				}
				if (insert_before >= 0)
					new_node._f1beb_( circ, insert_before );
				userProject._f1281_ = true;
				if (treeViewFrames._fb83_(prj))
					UpdateView();
			} catch {
			}
		}

		/// <summary>
		/// Paths that do not exist are skipped; item_added is set only when _f1bed_ returns
		/// non-null, but any file the node contains is repositioned, so dropping an already listed
		/// file moves it.
		/// </summary>
		public void AddFiles(string[] files, GalriVia._ce6_ node, int insert_before)
		{
			if (userProject == null)
				return;

			try {
				bool item_added = false;
				foreach (string file in files)
					if ( System.IO.File.Exists( file ) ) {
						if ( node._f1bed_( file, kb, null ) != null )
							item_added = true;
						if ( node._f1202_( file ) )
							node._f1beb_( node._f1be4_(file), insert_before );
					}
				// The project is marked and the tree rebuilt only when at least one file was
				// added; an exception stops the remaining files silently.
				if (item_added) {
					GalriVia._cf4_ test = new GalriVia._cf4_( kb );
					userProject._f1281_ = true;
					if (treeViewFrames._fb83_(prj))
						UpdateView();
				}
			} catch {
			}
		}

		private void MenuItemRemoveFile_Click(object sender, System.EventArgs e)
		{
			ButtonRemove_Click( sender, e );
		}

		/// <summary>
		/// Selecting the node under the cursor makes the context menu act on the clicked node
		/// rather than the previous selection.
		/// </summary>
		private void TreeView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.TreeNode nodeat = treeViewFrames.GetNodeAt(e.Location);
			if (nodeat != null)
				treeViewFrames.SelectedNode = nodeat;
		}

		private void MenuItemAddExistingFiles_Click(object sender, System.EventArgs e)
		{
			if (userProject == null)
				return;

			GalriVia._cb7_ dlg = new GalriVia._cb7_(new GalriVia._cf4_.GetBitmapFromFileDelegate(xml._f196f_), false, GalriVia._c81_._f14bb_("~TitleOpenDrawingFrame") );
			dlg._f1b77_     = GalriVia.Controls._f1b83_.Bottom;
			 
			try {
				if ((userProject != null) && (userProject.file_name != null))
					dlg._f1b76_.InitialDirectory = System.IO.Path.GetDirectoryName(userProject.file_name);
			} catch {
			}

			dlg._f1b76_.AddExtension = true;
			dlg._f1b76_.Filter       = GalriVia._c81_._f14bb_("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + GalriVia._c81_._f14bb_("~FileTypeAllFiles") + "|*.*";
			dlg._f1b76_.Multiselect  = true;

			System.Windows.Forms.DialogResult res = dlg.ShowDialog(this);
			string[] files = dlg._f1b76_.FileNames;
			dlg.Dispose();
			// Selected files are appended to the user project's node with index -1.
			if ((res == System.Windows.Forms.DialogResult.OK) && (files.Length > 0) )
				AddFiles( files, userProject._f1bf4_, -1 );
		}

		private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Applied to the menu items each time the menu opens.
			GalriVia._c81_._fdd0_( contextMenuTree.Items );
		}

		/// <summary>
		/// For the user project's node only its text is edited; for an item inside that node the
		/// description and file name are edited and saved through _f1f50_ under the new name.
		/// </summary>
		private void MenuItemRenameFile_Click(object sender, System.EventArgs e)
		{
			try {
				GalriVia._ce6_ nodeitem = treeViewFrames._ffa7_;
				GalriVia._c5f_ selitem = treeViewFrames._ffa8_;

				if (   (nodeitem != null) && (userProject != null) && (nodeitem == userProject._f1bf4_) ) {
					_c47_ dlg = new _c47_(kb);
					dlg.Text  = GalriVia._c81_._f14bb_("~TitleRenameProject");
					dlg.description = userProject._f1bf4_.text;
					dlg.file_name   = userProject._f1bf4_.file_name;
					dlg._ffd9_      = true;

					if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
						userProject._f1bf4_.text = dlg.description;
						userProject._f1281_ = true;
					}
				} else {
					if (    (selitem != null) && (userProject != null) && (userProject._f1bf4_  != null)
						 && (userProject._f1bf4_._f1202_( selitem )) ) {
						_c47_ dlg = new _c47_(kb);
						dlg.description = selitem.description;
						dlg.file_name   = selitem.file_name;

						if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							// The name comparison ignores case, so renaming "a.circ" to "A.circ"
							// counts as unchanged unless the description differs.
							if ( (string.Compare(selitem.file_name, dlg.file_name, true) != 0)
							  || (selitem.description != dlg.description) ) 
							{
								string curname = selitem.file_name;
								selitem.description = dlg.description;
								if (xml._f1f50_(dlg.file_name, selitem, userProject._f1bf4_.file_name, false, mainWindow._fa5f_._f9fc_)) {
									// The old file is deleted only after a successful save under a
									// name that differs from it ignoring case.
									if (string.Compare(selitem.file_name, curname, true) != 0)
										System.IO.File.Delete( curname );
								} else
									System.Windows.Forms.MessageBox.Show( selitem.file_name + "\n" + GalriVia._c81_._f14bb_("~MessageFailedToSaveFile"), "FluidDraw Demo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
							}
							// Set whenever the dialog returns OK, even if nothing changed.
							userProject._f1281_ = true;
						}
					}
				}
				if (treeViewFrames._fb83_(prj))
					UpdateView();
			} catch {
			}
		}
		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				 if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls and wires every handler above; the unit combo's item
		/// order mm, cm, inch yields the indices 0, 1 and 2 that UpdateView tests.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c4d_));
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.listBoxAttributes = new System.Windows.Forms.ListBox();
			this.groupBoxAttributes = new System.Windows.Forms.GroupBox();
			this.groupBoxPaper = new System.Windows.Forms.GroupBox();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.textBoxHeight = new System.Windows.Forms.TextBox();
			this.textBoxWidth = new System.Windows.Forms.TextBox();
			this.labelHeight = new System.Windows.Forms.Label();
			this.labelWidth = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ButtonHelp = new System.Windows.Forms.Button();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemRemoveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAddExistingFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonCreateCopy = new System.Windows.Forms.Button();
			this.menuItemRenameFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.treeViewFrames = new EvviVan._c45_();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			this.groupBoxAttributes.SuspendLayout();
			this.groupBoxPaper.SuspendLayout();
			this.contextMenuTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxPreview.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new System.Drawing.Size(435, 435);
			this.pictureBoxPreview.TabIndex = 26;
			this.pictureBoxPreview.TabStop = false;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(478, 646);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 5;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(397, 646);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 4;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// listBoxAttributes
			// 
			this.listBoxAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxAttributes.FormattingEnabled = true;
			this.listBoxAttributes.Location = new System.Drawing.Point(6, 19);
			this.listBoxAttributes.Name = "listBoxAttributes";
			this.listBoxAttributes.Size = new System.Drawing.Size(423, 134);
			this.listBoxAttributes.TabIndex = 0;
			// 
			// groupBoxAttributes
			// 
			this.groupBoxAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAttributes.Controls.Add(this.listBoxAttributes);
			this.groupBoxAttributes.Location = new System.Drawing.Point(12, 479);
			this.groupBoxAttributes.Name = "groupBoxAttributes";
			this.groupBoxAttributes.Size = new System.Drawing.Size(435, 161);
			this.groupBoxAttributes.TabIndex = 31;
			this.groupBoxAttributes.TabStop = false;
			this.groupBoxAttributes.Text = "~LabelAttributes";
			// 
			// groupBoxPaper
			// 
			this.groupBoxPaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPaper.Controls.Add(this.comboBoxUnit);
			this.groupBoxPaper.Controls.Add(this.textBoxHeight);
			this.groupBoxPaper.Controls.Add(this.textBoxWidth);
			this.groupBoxPaper.Controls.Add(this.labelHeight);
			this.groupBoxPaper.Controls.Add(this.labelWidth);
			this.groupBoxPaper.Location = new System.Drawing.Point(453, 479);
			this.groupBoxPaper.Name = "groupBoxPaper";
			this.groupBoxPaper.Size = new System.Drawing.Size(181, 116);
			this.groupBoxPaper.TabIndex = 3;
			this.groupBoxPaper.TabStop = false;
			this.groupBoxPaper.Text = "~LabelPaperDimensions";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.FormattingEnabled = true;
			this.comboBoxUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "inch"});
			this.comboBoxUnit.Location = new System.Drawing.Point(70, 80);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.Size = new System.Drawing.Size(100, 21);
			this.comboBoxUnit.TabIndex = 8;
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxUnit_SelectedIndexChanged);
			// 
			// textBoxHeight
			// 
			this.textBoxHeight.Location = new System.Drawing.Point(70, 54);
			this.textBoxHeight.Name = "textBoxHeight";
			this.textBoxHeight.ReadOnly = true;
			this.textBoxHeight.Size = new System.Drawing.Size(100, 20);
			this.textBoxHeight.TabIndex = 3;
			// 
			// textBoxWidth
			// 
			this.textBoxWidth.Location = new System.Drawing.Point(70, 28);
			this.textBoxWidth.Name = "textBoxWidth";
			this.textBoxWidth.ReadOnly = true;
			this.textBoxWidth.Size = new System.Drawing.Size(100, 20);
			this.textBoxWidth.TabIndex = 1;
			// 
			// labelHeight
			// 
			this.labelHeight.AutoSize = true;
			this.labelHeight.Location = new System.Drawing.Point(6, 57);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(99, 13);
			this.labelHeight.TabIndex = 2;
			this.labelHeight.Text = "~LabelPaperHeight";
			// 
			// labelWidth
			// 
			this.labelWidth.AutoSize = true;
			this.labelWidth.Location = new System.Drawing.Point(6, 31);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(96, 13);
			this.labelWidth.TabIndex = 0;
			this.labelWidth.Text = "~LabelPaperWidth";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			global::EvviVan.Properties.Resources.BlankImages(this.imageList1, 3);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
			this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
			this.imageList1.Images.SetKeyName(2, "TreeViewFrame.bmp");
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonHelp.Location = new System.Drawing.Point(559, 646);
			this.ButtonHelp.Name = "ButtonHelp";
			this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
			this.ButtonHelp.TabIndex = 6;
			this.ButtonHelp.Text = "~ButtonHelp";
			this.ButtonHelp.UseVisualStyleBackColor = true;
			this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBrowse.Location = new System.Drawing.Point(453, 451);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(181, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "~ButtonBrowse";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFileName.Location = new System.Drawing.Point(12, 453);
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.ReadOnly = true;
			this.textBoxFileName.Size = new System.Drawing.Size(435, 20);
			this.textBoxFileName.TabIndex = 1;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.Location = new System.Drawing.Point(453, 422);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(181, 23);
			this.buttonAdd.TabIndex = 32;
			this.buttonAdd.Text = "~ButtonAdd";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemove.Location = new System.Drawing.Point(453, 393);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(181, 23);
			this.buttonRemove.TabIndex = 33;
			this.buttonRemove.Text = "~ButtonRemove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
			// 
			// contextMenuTree
			// 
			this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRemoveFile,
            this.menuItemAddExistingFiles,
            this.toolStripSeparator1,
            this.menuItemRenameFile});
			this.contextMenuTree.Name = "contextMenuTree";
			this.contextMenuTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.contextMenuTree.Size = new System.Drawing.Size(244, 98);
			this.contextMenuTree.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            
			// 
			// menuItemRemoveFile
			// 
			this.menuItemRemoveFile.Name = "menuItemRemoveFile";
			this.menuItemRemoveFile.Size = new System.Drawing.Size(243, 22);
			this.menuItemRemoveFile.Text = "~MenuItemRemoveFileFromProject";
			this.menuItemRemoveFile.Click += new System.EventHandler(this.MenuItemRemoveFile_Click);
			// 
			// menuItemAddExistingFiles
			// 
			this.menuItemAddExistingFiles.Name = "menuItemAddExistingFiles";
			this.menuItemAddExistingFiles.Size = new System.Drawing.Size(243, 22);
			this.menuItemAddExistingFiles.Text = "~MenuItemAddExistingFrameFiles";
			this.menuItemAddExistingFiles.Click += new System.EventHandler(this.MenuItemAddExistingFiles_Click);
			// 
			// buttonCreateCopy
			// 
			this.buttonCreateCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCreateCopy.Location = new System.Drawing.Point(453, 364);
			this.buttonCreateCopy.Name = "buttonCreateCopy";
			this.buttonCreateCopy.Size = new System.Drawing.Size(181, 23);
			this.buttonCreateCopy.TabIndex = 34;
			this.buttonCreateCopy.Text = "~ButtonCreateCopy";
			this.buttonCreateCopy.UseVisualStyleBackColor = true;
			this.buttonCreateCopy.Click += new System.EventHandler(this.ButtonCreateCopy_Click);
			// 
			// menuItemRenameFile
			// 
			this.menuItemRenameFile.Name = "menuItemRenameFile";
			this.menuItemRenameFile.Size = new System.Drawing.Size(243, 22);
			this.menuItemRenameFile.Text = "~MenuItemRenameFile";
			this.menuItemRenameFile.Click += new System.EventHandler(this.MenuItemRenameFile_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
			// 
			// treeViewFrames
			// 
			this.treeViewFrames.AllowDrop = true;
			this.treeViewFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewFrames.ContextMenuStrip = this.contextMenuTree;
			this.treeViewFrames.HideSelection = false;
			this.treeViewFrames.Location = new System.Drawing.Point(453, 12);
			this.treeViewFrames.Name = "treeViewFrames";
			this.treeViewFrames.ShowNodeToolTips = true;
			this.treeViewFrames.Size = new System.Drawing.Size(181, 346);
			this.treeViewFrames.TabIndex = 0;
			this.treeViewFrames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseClick);
			this.treeViewFrames.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView_DragDrop);
			this.treeViewFrames.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			this.treeViewFrames.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView_DragEnter);
			this.treeViewFrames.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
			this.treeViewFrames.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView_DragOver);
			// 
			// _c4d_
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(646, 681);
			this.Controls.Add(this.buttonCreateCopy);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxFileName);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.ButtonHelp);
			this.Controls.Add(this.groupBoxPaper);
			this.Controls.Add(this.groupBoxAttributes);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.treeViewFrames);
			this.Controls.Add(this.pictureBoxPreview);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 500);
			this.Name = "_c4d_";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "~TitleSelectDrawingFrame";
			this.Load += new System.EventHandler(this.FormLoad);
			this.Resize += new System.EventHandler(this.Form_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			this.groupBoxAttributes.ResumeLayout(false);
			this.groupBoxPaper.ResumeLayout(false);
			this.groupBoxPaper.PerformLayout();
			this.contextMenuTree.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
