using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace EvviVan
{
	/// <summary>
	/// Dockable project window showing the project tree; it is hidden rather than disposed when the
	/// user closes it, so one instance lives for the whole session.
	/// </summary>
	public class _c46_ : System.Windows.Forms.Form
	{
		private _c2d_ mainWindow;
		private System.Windows.Forms.TreeNode dragStartNode = null;
		private System.ComponentModel.IContainer components;
		private _c45_ projectTree;
		private ContextMenuStrip mnuTree;
		private ToolStripMenuItem removeFileMenuItem;
		private ContextMenuStrip mnuList;
		private ToolStripMenuItem renameFileMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem closeWindowsMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem newFolderMenuItem;
		private ToolStripSeparator folderSeparator;
		private ToolStripMenuItem folderPropertiesMenuItem;
		private ToolStripMenuItem filePropertiesMenuItem;
		private ImageList imageList1;
		private ToolStripMenuItem removeFolderMenuItem;
		private ContextMenuStrip mnuLibTreeCircuit;
		private ToolStripMenuItem openInSymbolLibraryMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem MenuItemAddActiveWindowToProject;
		private ToolStripMenuItem MenuItemRemoveActiveWindowFromProject;
		private ToolStripMenuItem addFileMenuItem;
		private ToolStripMenuItem newCircuitFileMenuItem;
		private ToolStripMenuItem newPartsListFileMenuItem;
		private ToolStripMenuItem existingFilesMenuItem;
		private ToolStripMenuItem duplicateFileMenuItem;
	

		public _c46_(_c2d_ wnd)
		{
			InitializeComponent();

			// Replaces the resource keys starting with a tilde in menu and title texts with
			// strings for the current language.
			GalriVia._c81_._fdd0_(this);		// apply language resource strings

			// save pointer to main window
			this.mainWindow = wnd;
		}
		public GalriVia._ce6_ _ffa7_
		{
			get
			{
				return projectTree._ffa7_;
			}
		}
		public GalriVia._c5f_ _ffa8_
		{
			get
			{
				return projectTree._ffa8_;
			}
		}
		public void _fb83_(GalriVia._ce9_ project)
		{
			// initialize project tree
			projectTree._ffa5_(imageList1);
			// create nodes; if root node was created, add it to root node of the tree
			if(projectTree._fb83_(project) == true)
			{
				// deterinmine where to put the project tree window
				if(mainWindow._fa5f_._fa1f_ == true)
				{
					// project tree window is in tab 1 of project notebook
					if(mainWindow.ProjectFilesTab1.Visible == true)
					{
						// project tree window is already visible
						return;
					}
					// Docks this window into the first notebook panel; the early return above
					// keeps it from being docked twice.
					mainWindow._fb20_(this, mainWindow._f4eb_);
				}
				else if(mainWindow._fa5f_._fa20_ == true)
				{
					// project tree window is in tab 2 of project notebook
					if(mainWindow.ProjectFilesTab2.Visible == true)
					{
						// project tree window is already visible
						return;
					}
					mainWindow._fb20_(this, mainWindow._fd68_);
				}
				else
				{
					// project tree window is in its own tool window
					this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                    this.Show();
					// Location and Size are set after Show so the saved floating bounds are
					// applied to the now visible tool window.
					this.Location = mainWindow._fa5f_._fa21_;
					this.Size = mainWindow._fa5f_._fa22_;
				}
			}
			else
			{
				// project tree window is already visible
				if (this.Parent is Panel)
				{
			        // Captured before undocking, since the parent is no longer this panel
			        // afterwards and the comparisons below need it.
			        Panel p = (Panel)this.Parent;
			        mainWindow._fb21_(this, (Panel)this.Parent);
					// _fba9_ toggles, so it runs only to hide a shown window (closing the
					// project may have hidden it already).
					if (this.Visible) mainWindow._fba9_();
					// Records which tab held the window so a later call docks it back into the
					// same panel.
					if (p == mainWindow._f4eb_) mainWindow._fa5f_._fa1f_ = true;
					if (p == mainWindow._fd68_) mainWindow._fa5f_._fa20_ = true;
				}
				else
					this.Hide();
			}
		}
		private void ProjectTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
					// Any failure while opening is swallowed so a double click never raises an
					// error out of the event handler.
					try 
					{
						GalriVia._c5f_ file = _ffa8_;
						if (file != null)
							mainWindow._fb78_(file, true);
						else
						{
							GalriVia._ce6_ folder = _ffa7_;
							if (folder != null)
							{
								// symbol library has been selected
								if (folder.text == GalriVia._cd0_._f1ac9_)
								{
									// see if project is already open
									GalriVia._ce9_ libraryProject = mainWindow._f4fa_._f436_(folder);
									if (libraryProject == null)
										// open a temporary project to show the directory
										libraryProject = mainWindow._f4fa_._f42e_(folder, mainWindow.Project.file_name, true);
								}
							}
						}
					}
					catch
					{}
		}
		private void ProjectForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(e.CloseReason == CloseReason.UserClosing) 
			{
				// Only user closes are cancelled; closing for shutdown or by code still disposes
				// the form.
				e.Cancel = true; // don't dispose the window, just hide it
				mainWindow._fba9_();
			}
		}

		private void ProjectTree_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// select node at mouse position (or current selection for right button clicks on empty space), and show the appropriate context menu

				// get node at mouse position
				System.Windows.Forms.TreeNode node = projectTree.GetNodeAt(e.Location);
				// A right click on empty space keeps the current selection so the context menu
				// still matches a node.
				if (node != null)
					projectTree.SelectedNode = node;
				else
					node = projectTree.SelectedNode;

				// Files get the file menu, the symbol library folder gets its own menu and
				// everything else, including the project root, gets the folder menu.
				if (node != null && node.Tag != null && node.Tag is GalriVia._c5f_)
					// circuit file is selected
					projectTree.ContextMenuStrip = mnuTree;
				else if (node != null && node.Tag != null
					&& node.Tag is GalriVia._ce6_ && ((GalriVia._ce6_)node.Tag).text == GalriVia._cd0_._f1ac9_)
					// folder is selected
					projectTree.ContextMenuStrip = mnuLibTreeCircuit;
				else
					// folder is selected
					projectTree.ContextMenuStrip = mnuList;
			}
			catch
			{
				projectTree.ContextMenuStrip = null;	// remove any context menu the control may have
			}
		}

		private void OpenFile_Click(object sender, EventArgs e)
		{
			try 
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
					mainWindow._fb78_(file, true);
			} 
			catch
			{}
		}

		private void CloseWindows_Click(object sender, EventArgs e)
		{
			// close file in all windows open in the project

			try 
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
					mainWindow._fb76_(file.file_name);
			} 
			catch
			{}
		}
		private void AddExistingFiles_Click(object sender, EventArgs e)
		{
			// add existing files to project
			try 
			{
				GalriVia._ce6_ folder = mainWindow.Project._f1bf4_;
				if (folder != null)
					mainWindow._fb87_(folder);
			} 
			catch
			{}
		}

		/// <summary>
		/// Handler has no body; its menu item is created hidden.
		/// </summary>
		private void NewFolder_Click(object sender, EventArgs e)
		{
			// add folder to project
		}

		private void RemoveFolder_Click(object sender, EventArgs e)
		{
			// remove folder from project
			try 
			{
				GalriVia._ce6_ folder = projectTree._ffa7_;
				if (folder != null)
					mainWindow._fbae_(folder);
			} 
			catch
			{}
		}

		private void MnuList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// context menus need to update menus themselves
			GalriVia._c81_._fdd0_(mnuList.Items);

			// Both active-window items are enabled only when there is an active window with a file
			// and the first root node holds the project; otherwise both are disabled.
			if (mainWindow._fa75_ != null && mainWindow._fa75_._f9f_ != null)
			{
			   	// current TreeNode has a project file
				TreeNode topNode = projectTree.Nodes.Count > 0 ? projectTree.Nodes[0] : null;
				if (topNode != null && topNode.Tag != null && topNode.Tag is GalriVia._ce9_)
				{
				   	// look at root project
					GalriVia._ce9_ rootProject = (GalriVia._ce9_)topNode.Tag;
					// see if this active window is already in project
					bool isInProject = rootProject._f1bf4_._f1202_(mainWindow._fa75_._f9f_);
					// Exactly one of add or remove is enabled, based on whether the active
					// window's file is already in the root folder.
					this.MenuItemAddActiveWindowToProject.Enabled = !isInProject;
					this.MenuItemRemoveActiveWindowFromProject.Enabled = isInProject;
				}
				else
				{
				   	// project is not visible in tab
					this.MenuItemAddActiveWindowToProject.Enabled =
						this.MenuItemRemoveActiveWindowFromProject.Enabled = false;
				}
			}
			else
			{
			   	// active window has no file name
				this.MenuItemAddActiveWindowToProject.Enabled =
					this.MenuItemRemoveActiveWindowFromProject.Enabled = false;
			}
		}

		private void RemoveFile_Click(object sender, EventArgs e)
		{
			// remove file from project
			try
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
					mainWindow._fb8b_(file.file_name);
			}
			catch
			{
			}
		}

		private void NewCircuitFile_Click(object sender, EventArgs e)
		{
            mainWindow._fbba_(sender, e);
		}

		private void NewPartsListFile_Click(object sender, EventArgs e)
		{
            mainWindow._fbbb_(sender, e);
		}

		private void FolderProperties_Click(object sender, EventArgs e)
		{
			// edit folder properties
			try 
			{
				GalriVia._ce6_ folder = projectTree._ffa7_;
				if (folder != null)
					mainWindow._fbaf_(folder);
			} 
			catch
			{}
		}

		private void FileProperties_Click(object sender, EventArgs e)
		{
			// edit file properties
			// edit properties of current object using property editor
			try
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
					mainWindow._fbb2_(file, _c58_._f109c_._e40_);
			} 
			catch
			{}
		}

		private void ProjectTree_ItemDrag(object sender, ItemDragEventArgs e)
		{
			try
			{
				// select node that is being dragged
				TreeNode node = (TreeNode)e.Item;
				if (node != null)
					projectTree.SelectedNode = node;
				// start the drag
				if (projectTree._ffa8_ != null)
					projectTree.DoDragDrop(projectTree._ffa8_, DragDropEffects.Move);
				else
					projectTree.DoDragDrop(projectTree, DragDropEffects.None);
			}
			catch
			{}
		}
		private void ProjectTree_DragEnter(object sender, DragEventArgs e)
		{
			// Saved here because DragOver moves the selection onto each hovered folder; the saved
			// node is restored when the pointer leaves a valid target and is used as the drag
			// source in DragDrop.
			dragStartNode = projectTree.SelectedNode;	// save selected node to allow restoring it after right drag
			SetDragEffect(e);
		}
		private static void SetDragEffect(DragEventArgs e)
		{
			try
			{
				// accept either circuit or catalog object dragging
				if (e.Data.GetDataPresent(typeof(GalriVia._c5f_)))
					e.Effect = DragDropEffects.Move;
				else if (e.Data.GetDataPresent(typeof(GalriVia._ce6_)))
					e.Effect = DragDropEffects.Move;
				else if (e.Data.GetDataPresent(DataFormats.FileDrop))
					// to a file or a folder
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
			catch
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void ProjectTree_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				// check if target directory is in project or against the mouse position
				Point ptMouse = projectTree.PointToClient(new Point(e.X, e.Y));
				TreeNode destinationNode = projectTree.GetNodeAt(ptMouse);

				// if target directory is in project, select it and allow dragging, else restore selected treenode
				if ((e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(GalriVia._c5f_)) || e.Data.GetDataPresent(typeof(GalriVia._ce6_)))
					&& destinationNode != null
					&& (destinationNode.Tag is GalriVia._ce6_ || destinationNode.Tag is GalriVia._ce9_))
				{
					projectTree.SelectedNode = destinationNode;
					// The symbol library folder never accepts drops.
					if ((destinationNode.Tag is GalriVia._ce6_) && ((GalriVia._ce6_)destinationNode.Tag).text == GalriVia._cd0_._f1ac9_)
						e.Effect = DragDropEffects.None;
					if (destinationNode.Tag is GalriVia._ce6_)
						if (this.projectTree._ffa7_ != null && this.projectTree._ffa7_._f1be5_((GalriVia._ce6_)destinationNode.Tag, true) == true)
							e.Effect = DragDropEffects.None;
				}
				else
				{
					//hit a bad one
					projectTree.SelectedNode = dragStartNode;	// restore selected node
				}
			}
			catch
			{
			}
			// Always runs after the target checks, so the effect is recomputed from the data type
			// alone and any None set above for a library folder or nested folder is overwritten.
			SetDragEffect(e);
		}
		private void ProjectTree_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// check if target directory is in project or against the mouse position
				Point ptMouse = projectTree.PointToClient(new Point(e.X, e.Y));
				TreeNode destinationNode = projectTree.GetNodeAt(ptMouse);

				// copy circuit file into project using the Copy In command
				if (e.Data.GetDataPresent(typeof(GalriVia._c5f_)))
				{
					// drop a file onto a ntework library folder
					GalriVia._ce6_ n = null;
					GalriVia._c5f_ w = null;
					if (destinationNode != null)
					{
						if (destinationNode.Tag is GalriVia._c5f_)
						{
							// drop onto a circuit file - get directory
							w = (GalriVia._c5f_)destinationNode.Tag;
							// The drop is redirected to the file's parent folder node and w keeps
							// the file so the dropped item can be placed at that file's index; at
							// the top level Parent can be null and the next line throws into the
							// catch.
							destinationNode = destinationNode.Parent;
						}
						// Only a project node yields a target folder here, so dropping a dragged
						// file straight onto a plain folder node leaves n null and nothing is
						// copied.
						if (destinationNode.Tag is GalriVia._ce9_)
							n = ((GalriVia._ce9_)destinationNode.Tag)._f1bf4_;
					}
					if (n != null && n.text != GalriVia._cd0_._f1ac9_)
					{
						// The source is the node selected when the drag entered, not the dragged
						// data object, because DragOver has since changed the selection.
						TreeNode sourceNode = dragStartNode;	// selected node
						if(sourceNode != null && sourceNode.Tag is GalriVia._c5f_) 
						{
							// circuit file is selected
							GalriVia._c5f_ v = (GalriVia._c5f_)sourceNode.Tag;

							if(v != null) 
							{
								// an ciruit file node was selected
								int k = (w == null || v == w) ? -1 : n.Circuits.IndexOf(w);
								// copy objects
								mainWindow._fb85_(v, n, k);
							}
						}
					}
				}
				else if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					string[] circuitFileNames = (string[]) e.Data.GetData(DataFormats.FileDrop);

					// copy circuit files into project
					{
						// drop a file onto a network library folder
						GalriVia._ce6_ n = null;
						GalriVia._c5f_ w = null;
						// Files dropped on empty space below the nodes go to the first tree node,
						// provided the tree has any nodes.
						if (destinationNode == null && projectTree.Nodes != null && projectTree.Nodes.Count > 0)
							// select first node of tree view
							destinationNode = projectTree.Nodes[0];
						if (destinationNode != null)
						{
							if (destinationNode.Tag is GalriVia._c5f_)
							{
								// drop onto a circuit file - get directory
								w = (GalriVia._c5f_)destinationNode.Tag;
								destinationNode = destinationNode.Parent;
							}
							if (destinationNode.Tag is GalriVia._ce9_)
								n = ((GalriVia._ce9_)destinationNode.Tag)._f1bf4_;
							else if (destinationNode.Tag is GalriVia._ce6_)
								n = (GalriVia._ce6_)destinationNode.Tag;
						}
						if (n != null && n.text != GalriVia._cd0_._f1ac9_)
						{
							// Unlike the in-tree move, an external drop onto a file always inserts
							// at that file's index.
							int k = (w == null) ? -1 : n.Circuits.IndexOf(w);
							mainWindow._fb84_(circuitFileNames, n, k);
						}
					}
				}
			}
			catch
			{
				// Clears the saved source so a failed drop cannot reuse a stale node on the next
				// drag.
				dragStartNode = null;
			}
		}
		private void RenameFile_Click(object sender, EventArgs e)
		{
			// rename selected file
			try
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
					mainWindow._fc06_(file, null);
			}
			catch
			{}
		}

		private void ProjectForm_ResizeEnd(object sender, System.EventArgs e)
		{ 
		   	// user has finished resizing project window; save the new size
			mainWindow._fc49_(this);
		}

		private void ProjectForm_Resize(object sender, System.EventArgs e)
		{
		   	// user is resizing project window; update the new size
			this.Invalidate();
			// Forces an immediate repaint so the tree redraws while the size is still changing.
			this.Update();
		}
		
		private void ProjectForm_ResizeBegin(object sender, System.EventArgs e)
		{ 
		   	// while resizing the window, no longer dock to main window
			this.Dock = System.Windows.Forms.DockStyle.None;
		}

		private void MnuTree_Opening(object sender, CancelEventArgs e)
		{
			// context menus need to update menus themselves
			GalriVia._c81_._fdd0_(mnuTree.Items);
		}

		private void ProjectTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try 
			{
				TreeNode node = e.Node;
				if (node != null && node.Tag != null && node.Tag is GalriVia._c5f_)
					// circuit file is selected
					projectTree.ContextMenuStrip = mnuTree;
				else if (node != null && node.Tag != null
					&& node.Tag is GalriVia._ce6_ && ((GalriVia._ce6_)node.Tag).text == GalriVia._cd0_._f1ac9_)
					// folder is selected
					projectTree.ContextMenuStrip = mnuLibTreeCircuit;
				else
					// folder is selected
					projectTree.ContextMenuStrip = mnuList;
			}
			catch
			{
				projectTree.ContextMenuStrip = null;	// remove any context menu the control may have
			}
		}

		private void MnuLibTreeCircuit_Opening(object sender, CancelEventArgs e)
		{
			// context menus need to update menus themselves
			GalriVia._c81_._fdd0_(mnuLibTreeCircuit.Items);
		}

		private void OpenInSymbolLibrary_Click(object sender, EventArgs e)
		{
			// see if the volume is open
			try 
			{
				GalriVia._ce6_ folder = projectTree._ffa7_;
				if (folder != null && folder.text == GalriVia._cd0_._f1ac9_)
				{
					// see if project is already open
					GalriVia._ce9_ libraryProject = mainWindow._f4fa_._f436_(folder);
					if (libraryProject == null)
						// open a temporary project to show the directory
						libraryProject = mainWindow._f4fa_._f42e_(folder, mainWindow.Project.file_name, true);
				}
			} 
			catch
			{}
		}
		private void MenuItemAddActiveWindowToProject_Click(object sender, System.EventArgs e)
		{
			try 
			{
			   	// add current circuit window to project
			   	GalriVia._ce6_ folder = mainWindow.Project._f1bf4_;
			   	if (folder != null)
					mainWindow._fb89_(folder);
			} 
			catch
			{
			}
		}
		private void MenuItemRemoveActiveWindowFromProject_Click(object sender, System.EventArgs e)
		{
			mainWindow._fb8e_();
		}
		private void DuplicateFile_Click(object sender, EventArgs e)
		{
			// duplicate the File selected file
			try
			{
				GalriVia._c5f_ file = _ffa8_;
				if (file != null)
				{
				   	// get new file name for duplicate file
					GalriVia._c5f_ duplicate = mainWindow._fd14_(file);
					// get project window
					TreeNode topNode = projectTree.Nodes[0];
					// The first root node is assumed to hold the project; if it holds anything else the
					// cast throws and the catch ends the duplication silently.
					GalriVia._ce9_ rootProject = (GalriVia._ce9_)topNode.Tag;
				   	// get folder object for selected file
					GalriVia._ce6_ folder = rootProject._f1bf4_._f1bf1_(file);
				   	// create duplicate circuit file with duplicate name from selected file
					duplicate.file_name = mainWindow._fb56_(folder).file_name;
					_c8_ activeWindow = mainWindow._fa75_;
					if (activeWindow != null)
					{
					 	// rename window to duplicate file
						activeWindow._f9f_ = duplicate;
						activeWindow._fee_();	// update window caption
					}
				   	// add duplicate file to folder, and show file in project window
					mainWindow._fb88_(duplicate, folder);
				   	// open file in editor
					mainWindow._fbb2_(duplicate, _c58_._f109c_._e40_);
				 }
			}
			catch
			{}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the context menus and the image list.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c46_));
			System.Windows.Forms.TreeNode rootNode = new System.Windows.Forms.TreeNode("Project");
			this.mnuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeWindowsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.removeFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.filePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newCircuitFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newPartsListFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.existingFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemAddActiveWindowToProject = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRemoveActiveWindowFromProject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.newFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.folderSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.folderPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.mnuLibTreeCircuit = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openInSymbolLibraryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectTree = new _c45_();
			this.duplicateFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTree.SuspendLayout();
			this.mnuList.SuspendLayout();
			this.mnuLibTreeCircuit.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuTree
			// 
			this.mnuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openToolStripMenuItem,
				this.closeWindowsMenuItem,
				this.toolStripSeparator1,
				this.removeFileMenuItem,
				this.renameFileMenuItem,
				this.duplicateFileMenuItem,
				this.toolStripSeparator2,
				this.filePropertiesMenuItem});
			this.mnuTree.Name = "mnuTree";
			this.mnuTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mnuTree.Size = new System.Drawing.Size(244, 170);
			this.mnuTree.Opening += new System.ComponentModel.CancelEventHandler(this.MnuTree_Opening);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
			this.openToolStripMenuItem.Text = "~MenuItemOpenProjectFile";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenFile_Click);
			// 
			// closeWindowsMenuItem
			// 
			this.closeWindowsMenuItem.Name = "closeWindowsMenuItem";
			this.closeWindowsMenuItem.Size = new System.Drawing.Size(243, 22);
			this.closeWindowsMenuItem.Text = "~MenuItemCloseProjectWindows";
			this.closeWindowsMenuItem.Click += new System.EventHandler(this.CloseWindows_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
			// 
			// removeFileMenuItem
			// 
			this.removeFileMenuItem.Name = "removeFileMenuItem";
			this.removeFileMenuItem.Size = new System.Drawing.Size(243, 22);
			this.removeFileMenuItem.Text = "~MenuItemRemoveFileFromProject";
			this.removeFileMenuItem.Click += new System.EventHandler(this.RemoveFile_Click);
			// 
			// renameFileMenuItem
			// 
			this.renameFileMenuItem.Name = "renameFileMenuItem";
			this.renameFileMenuItem.Size = new System.Drawing.Size(243, 22);
			this.renameFileMenuItem.Text = "~MenuItemRenameFile";
			this.renameFileMenuItem.Click += new System.EventHandler(this.RenameFile_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
			// 
			// filePropertiesMenuItem
			// 
			this.filePropertiesMenuItem.Name = "filePropertiesMenuItem";
			this.filePropertiesMenuItem.Size = new System.Drawing.Size(243, 22);
			this.filePropertiesMenuItem.Text = "~MenuItemProjectProperties";
			this.filePropertiesMenuItem.Click += new System.EventHandler(this.FileProperties_Click);
			// 
			// mnuList
			// 
			this.mnuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addFileMenuItem,
				this.toolStripSeparator4,
				this.MenuItemAddActiveWindowToProject,
				this.MenuItemRemoveActiveWindowFromProject,
				this.toolStripSeparator3,
				this.newFolderMenuItem,
				this.removeFolderMenuItem,
				this.folderSeparator,
				this.folderPropertiesMenuItem});
			this.mnuList.Name = "mnuList";
			this.mnuList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mnuList.Size = new System.Drawing.Size(296, 154);
			this.mnuList.Opening += new System.ComponentModel.CancelEventHandler(this.MnuList_Opening);
			// 
			// addFileMenuItem
			// 
			this.addFileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newCircuitFileMenuItem,
				this.newPartsListFileMenuItem,
				this.existingFilesMenuItem});
			this.addFileMenuItem.Name = "addFileMenuItem";
			this.addFileMenuItem.Size = new System.Drawing.Size(295, 22);
			this.addFileMenuItem.Text = "~MenuItemAddFile";
			// 
			// newCircuitFileMenuItem
			// 
			this.newCircuitFileMenuItem.Name = "newCircuitFileMenuItem";
			this.newCircuitFileMenuItem.Size = new System.Drawing.Size(261, 22);
			this.newCircuitFileMenuItem.Text = "~MenuItemNewProjectCircuitFile";
			this.newCircuitFileMenuItem.Click += new System.EventHandler(this.NewCircuitFile_Click);
			// 
			// newPartsListFileMenuItem
			// 
			this.newPartsListFileMenuItem.Name = "newPartsListFileMenuItem";
			this.newPartsListFileMenuItem.Size = new System.Drawing.Size(261, 22);
			this.newPartsListFileMenuItem.Text = "~MenuItemNewProjectPartsListFile";
			this.newPartsListFileMenuItem.Click += new System.EventHandler(this.NewPartsListFile_Click);
			// 
			// existingFilesMenuItem
			// 
			this.existingFilesMenuItem.Name = "existingFilesMenuItem";
			this.existingFilesMenuItem.Size = new System.Drawing.Size(261, 22);
			this.existingFilesMenuItem.Text = "~MenuItemExistingProjectFiles";
			this.existingFilesMenuItem.Click += new System.EventHandler(this.AddExistingFiles_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(292, 6);
			// 
			// MenuItemAddActiveWindowToProject
			// 
			this.MenuItemAddActiveWindowToProject.Name = "MenuItemAddActiveWindowToProject";
			this.MenuItemAddActiveWindowToProject.Size = new System.Drawing.Size(295, 22);
			this.MenuItemAddActiveWindowToProject.Text = "~MenuItemAddActiveWindowToProject";
			this.MenuItemAddActiveWindowToProject.Click += new System.EventHandler(this.MenuItemAddActiveWindowToProject_Click);
			// 
			// MenuItemRemoveActiveWindowFromProject
			// 
			this.MenuItemRemoveActiveWindowFromProject.Name = "MenuItemRemoveActiveWindowFromProject";
			this.MenuItemRemoveActiveWindowFromProject.Size = new System.Drawing.Size(295, 22);
			this.MenuItemRemoveActiveWindowFromProject.Text = "~MenuItemRemoveActiveWindowFromProject";
			this.MenuItemRemoveActiveWindowFromProject.Click += new System.EventHandler(this.MenuItemRemoveActiveWindowFromProject_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(292, 6);
			// 
			// newFolderMenuItem
			// 
			this.newFolderMenuItem.Name = "newFolderMenuItem";
			this.newFolderMenuItem.Size = new System.Drawing.Size(295, 22);
			this.newFolderMenuItem.Text = "~MenuItemNewProjectFolder";
			this.newFolderMenuItem.Visible = false;
			this.newFolderMenuItem.Click += new System.EventHandler(this.NewFolder_Click);
			// 
			// removeFolderMenuItem
			// 
			this.removeFolderMenuItem.Name = "removeFolderMenuItem";
			this.removeFolderMenuItem.Size = new System.Drawing.Size(295, 22);
			this.removeFolderMenuItem.Text = "~MenuItemRemoveFolderFromProject";
			this.removeFolderMenuItem.Visible = false;
			this.removeFolderMenuItem.Click += new System.EventHandler(this.RemoveFolder_Click);
			// 
			// folderSeparator
			// 
			this.folderSeparator.Name = "folderSeparator";
			this.folderSeparator.Size = new System.Drawing.Size(292, 6);
			this.folderSeparator.Visible = false;
			// 
			// folderPropertiesMenuItem
			// 
			this.folderPropertiesMenuItem.Name = "folderPropertiesMenuItem";
			this.folderPropertiesMenuItem.Size = new System.Drawing.Size(295, 22);
			this.folderPropertiesMenuItem.Text = "~MenuItemFolderProps";
			this.folderPropertiesMenuItem.Click += new System.EventHandler(this.FolderProperties_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			global::EvviVan.Properties.Resources.BlankImages(this.imageList1, 6);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
			this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
			this.imageList1.Images.SetKeyName(2, "TreeViewCircuit1.bmp");
			this.imageList1.Images.SetKeyName(3, "TreeViewPartsList3.bmp");
			this.imageList1.Images.SetKeyName(4, "lock.gif");
			this.imageList1.Images.SetKeyName(5, "warn.gif");
			// 
			// mnuLibTreeCircuit
			// 
			this.mnuLibTreeCircuit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openInSymbolLibraryMenuItem});
			this.mnuLibTreeCircuit.Name = "mnuLibTreeCircuit";
			this.mnuLibTreeCircuit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mnuLibTreeCircuit.Size = new System.Drawing.Size(264, 26);
			this.mnuLibTreeCircuit.Opening += new System.ComponentModel.CancelEventHandler(this.MnuLibTreeCircuit_Opening);
			// 
			// openInSymbolLibraryMenuItem
			// 
			this.openInSymbolLibraryMenuItem.Name = "openInSymbolLibraryMenuItem";
			this.openInSymbolLibraryMenuItem.Size = new System.Drawing.Size(263, 22);
			this.openInSymbolLibraryMenuItem.Text = "~MenuItemOpenFolderInSymbolLibrary";
			this.openInSymbolLibraryMenuItem.Click += new System.EventHandler(this.OpenInSymbolLibrary_Click);
			// 
			// projectTree
			// 
			this.projectTree.AllowDrop = true;
			this.projectTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.projectTree.HideSelection = false;
			this.projectTree.Location = new System.Drawing.Point(0, 0);
			this.projectTree.Name = "projectTree";
			rootNode.Name = "Root";
			rootNode.Text = "Project";
			this.projectTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				rootNode});
			this.projectTree.ShowNodeToolTips = true;
			this.projectTree.Size = new System.Drawing.Size(292, 266);
			this.projectTree.TabIndex = 0;
			this.projectTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ProjectTree_NodeMouseDoubleClick);
			this.projectTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ProjectTree_MouseClick);
			this.projectTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectTree_DragDrop);
			this.projectTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProjectTree_AfterSelect);
			this.projectTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProjectTree_DragEnter);
			this.projectTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ProjectTree_ItemDrag);
			this.projectTree.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectTree_DragOver);
			// 
			// duplicateFileMenuItem
			// 
			this.duplicateFileMenuItem.Name = "duplicateFileMenuItem";
			this.duplicateFileMenuItem.Size = new System.Drawing.Size(243, 22);
			this.duplicateFileMenuItem.Text = "~MenuItemDuplicateFile";
			this.duplicateFileMenuItem.Click += new System.EventHandler(this.DuplicateFile_Click);
			// 
			// _c46_
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.projectTree);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_c46_";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "~TitleProject";
			this.ResizeBegin += new System.EventHandler(this.ProjectForm_ResizeBegin);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectForm_FormClosing);
			this.Resize += new System.EventHandler(this.ProjectForm_Resize);
			this.ResizeEnd += new System.EventHandler(this.ProjectForm_ResizeEnd);
			this.mnuTree.ResumeLayout(false);
			this.mnuList.ResumeLayout(false);
			this.mnuLibTreeCircuit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
