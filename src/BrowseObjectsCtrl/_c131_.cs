using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace BrowseObjectsCtrl
{
    /// <summary>
    /// Browses the objects of a circuit, or of the whole project when the circuit belongs to it:
    /// drawings, components, labels, connections and attributes, as the reference tree lists them.
    /// The picked object is returned as its dotted full name (_f57_), its own node text (_f55f_)
    /// and its id (_f570_).
    /// </summary>
    public class _c131_ : Form
    {
        /// <summary>
        /// Full dotted name of the picked object, starting with its drawing's path, for example
        /// "Sheet1.K1.~QUATEREXType"; null until OK.
        /// </summary>
        public string _f57_;
        /// <summary>
        /// Text of the picked node alone, for example "K1".
        /// </summary>
        public string _f55f_;
        /// <summary>
        /// Id of the picked object.
        /// </summary>
        public long _f570_;

        private string lang;
        private long[] allowed_ids;
        private long[] forbidden_ids;

        private TreeView treeObjects;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// What one tree node stands for.
        /// </summary>
        private class NodeInfo
        {
            public string full_name;
            public string name;
            public long id;
            public bool selectable;
        }

        /// <summary>
        /// components, labels, connections and attributes choose which objects the tree lists.
        /// allowed_ids, when given, are the only ids that may be picked; forbidden_ids may never be
        /// picked. name is the full or short name of the object selected at start.
        /// </summary>
        public _c131_(_ce9_ prj, _c5f_ circ, string lang, bool components, bool labels, bool connections, bool attributes,
            string name, long[] allowed_ids, long[] forbidden_ids)
        {
            InitializeComponent();
            GalriVia._c81_._fdd0_(this);
            this.lang = lang;
            this.allowed_ids = allowed_ids;
            this.forbidden_ids = forbidden_ids;

            _ce9_._s2e_ tree;
            _c8a_._c8c_ references;
            // Inside a project the whole project tree is listed; a circuit of its own is listed
            // alone.
            if (prj != null && prj._f1bf4_ != null && prj._f1bf4_._f1202_(circ))
                prj._f1bfc_(circ, out tree, out references, components, labels, connections, attributes, false);
            else
            {
                references = new _c8a_._c8c_();
                tree = new _ce9_._s2e_(GalriVia._c81_._f14bb_("~AttributeTree"), 0L, null);
                tree = _ce6_._f1bc9_(circ, null, "", references, tree, true, components, labels, connections, attributes, false, null);
            }

            treeObjects.BeginUpdate();
            // The top node only gathers the others; names start below it.
            if (tree._f1bfa_ != null)
                foreach (_ce9_._s2e_ child in tree._f1bfa_)
                {
                    TreeNode node = AddNode(child, "");
                    if (node != null) treeObjects.Nodes.Add(node);
                }
            treeObjects.EndUpdate();

            SelectByName(treeObjects.Nodes, name);
            UpdateButtons();
        }

        private bool IsSelectable(long id)
        {
            if (id <= 0) return false;
            if (allowed_ids != null && Array.IndexOf(allowed_ids, id) < 0) return false;
            if (forbidden_ids != null && Array.IndexOf(forbidden_ids, id) >= 0) return false;
            return true;
        }

        /// <summary>
        /// Builds the node of item and its children. With a list of allowed ids, branches that
        /// hold nothing to pick are left out (null).
        /// </summary>
        private TreeNode AddNode(_ce9_._s2e_ item, string path)
        {
            string full_name = string.IsNullOrEmpty(path) ? item.text : path + "." + item.text;
            NodeInfo info = new NodeInfo();
            info.full_name = full_name;
            info.name = item.text;
            info.id = item.ID;
            info.selectable = IsSelectable(item.ID);

            TreeNode node = new TreeNode(item.text);
            node.Tag = info;
            if (item.Tooltip != null) node.ToolTipText = item.Tooltip;

            if (item._f1bf9_ != null)
                foreach (object o in item._f1bf9_)
                {
                    FTComponent._c97_ attrib = o as FTComponent._c97_;
                    if (attrib == null) continue;
                    // Attributes are named by their id where they have one, as in the
                    // reference keys.
                    string key = !string.IsNullOrEmpty(attrib.id) ? attrib.id : attrib.name;
                    if (string.IsNullOrEmpty(key)) continue;
                    NodeInfo ainfo = new NodeInfo();
                    ainfo.full_name = full_name + "." + key;
                    ainfo.name = key;
                    ainfo.id = attrib.ID;
                    ainfo.selectable = IsSelectable(attrib.ID);
                    if (allowed_ids != null && !ainfo.selectable) continue;
                    string shown = GalriVia._c81_._f14bd_(attrib.name, lang != null ? lang : item.lang);
                    TreeNode anode = new TreeNode(attrib.value != null ? shown + " = " + attrib.value : shown);
                    anode.Tag = ainfo;
                    node.Nodes.Add(anode);
                }

            if (item._f1bfa_ != null)
                foreach (_ce9_._s2e_ child in item._f1bfa_)
                {
                    TreeNode cnode = AddNode(child, full_name);
                    if (cnode != null) node.Nodes.Add(cnode);
                }

            if (allowed_ids != null && !info.selectable && node.Nodes.Count == 0) return null;
            if (!info.selectable) node.ForeColor = SystemColors.GrayText;
            return node;
        }

        /// <summary>
        /// Selects the node whose full name is name, or else the first whose own text is the last
        /// part of name.
        /// </summary>
        private void SelectByName(TreeNodeCollection nodes, string name)
        {
            if (string.IsNullOrEmpty(name)) return;
            TreeNode found = FindNode(nodes, name, true);
            if (found == null)
            {
                int dot = name.LastIndexOf('.');
                found = FindNode(nodes, dot >= 0 ? name.Substring(dot + 1) : name, false);
            }
            if (found != null)
            {
                treeObjects.SelectedNode = found;
                found.EnsureVisible();
            }
        }

        private TreeNode FindNode(TreeNodeCollection nodes, string name, bool by_full_name)
        {
            foreach (TreeNode n in nodes)
            {
                NodeInfo info = (NodeInfo)n.Tag;
                if ((by_full_name ? info.full_name : info.name) == name) return n;
                TreeNode r = FindNode(n.Nodes, name, by_full_name);
                if (r != null) return r;
            }
            return null;
        }

        private void UpdateButtons()
        {
            TreeNode n = treeObjects.SelectedNode;
            buttonOK.Enabled = n != null && ((NodeInfo)n.Tag).selectable;
        }

        private void treeObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateButtons();
        }

        private void treeObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && ((NodeInfo)e.Node.Tag).selectable)
            {
                treeObjects.SelectedNode = e.Node;
                buttonOK_Click(sender, e);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TreeNode n = treeObjects.SelectedNode;
            if (n == null) return;
            NodeInfo info = (NodeInfo)n.Tag;
            if (!info.selectable) return;
            _f57_ = info.full_name;
            _f55f_ = info.name;
            _f570_ = info.id;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.treeObjects = new System.Windows.Forms.TreeView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.treeObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeObjects.HideSelection = false;
            this.treeObjects.ShowNodeToolTips = true;
            this.treeObjects.Location = new System.Drawing.Point(8, 8);
            this.treeObjects.Name = "treeObjects";
            this.treeObjects.Size = new System.Drawing.Size(336, 360);
            this.treeObjects.TabIndex = 0;
            this.treeObjects.AfterSelect += new TreeViewEventHandler(this.treeObjects_AfterSelect);
            this.treeObjects.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeObjects_NodeMouseDoubleClick);
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(188, 376);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(269, 376);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "~ButtonCancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 407);
            this.Controls.Add(this.treeObjects);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "_c131_";
            this.Text = "~ButtonBrowse";
            this.ResumeLayout(false);
        }
    }
}
