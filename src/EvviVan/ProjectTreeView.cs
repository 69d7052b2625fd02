/*
 * A tree view showing one project: a root node tagged with the project, subsystem nodes tagged
 * with their trees, and circuit leaves tagged with circuit objects. _fb83_ rebuilds the nodes from
 * the project, then restores the selected node, the top visible node and the collapsed state by
 * matching old tags, falling back to circuit file names. Enumerating the control yields every node
 * parent-first, which the rebuild uses to record and reapply expansion. The two properties and
 * _ffb1_ read or set the selection from those tags. Icons are set only after _ffa5_ has supplied
 * an image list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using GalriVia;

namespace EvviVan
{
    public class _c45_ : TreeView, IEnumerable
    {
        private ImageList imageList;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The base handler runs first; for message 0x20E the result is then forced to 1.
            if (m.Msg == 0x20E) m.Result = (System.IntPtr)1;
        }

        /// <summary>
        /// The list is applied to the ImageList property only at the next _fb83_ rebuild.
        /// </summary>
        public void _ffa5_(ImageList imgage_list)
        {
            imageList = imgage_list;
        }

        private void CollectNodes(TreeNode tree, List<TreeNode> list)
        {
            list.Add(tree);
            if (tree.Nodes != null)
            {
                foreach (TreeNode tn in tree.Nodes) CollectNodes(tn, list);
            }
        }
        /// <summary>
        /// The whole list is built before the first yield, so callers may expand or collapse nodes
        /// while enumerating. A root R with children A (holding B) and C yields R, A, B, C.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (Nodes != null)
            {
                List<TreeNode> list = new List<TreeNode>();
                foreach (TreeNode tn in Nodes) CollectNodes(tn, list);
                foreach (TreeNode tn in list)
                {
                    yield return tn;
                }
            }
        }

        /// <summary>
        /// The root gives its project's tree and a subsystem node gives its own tree; circuit nodes
        /// give null. Types must match exactly, so subclasses of these types are not matched.
        /// </summary>
        public _ce6_ _ffa7_
        {
            get
            {
                TreeNode tnode = SelectedNode;
                if (tnode != null && tnode.Tag != null && tnode.Tag.GetType() == typeof(_ce9_)) return ((_ce9_)tnode.Tag)._f1bf4_;
                else
                    if (tnode != null && tnode.Tag != null && tnode.Tag.GetType() == typeof(_ce6_)) return (_ce6_)tnode.Tag;
                return null;
            }
        }

        /// <summary>
        /// Null unless the selected node's tag is exactly a circuit.
        /// </summary>
        public _c5f_ _ffa8_
        {
            get
            {
                TreeNode tnode = SelectedNode;
                if (tnode != null && tnode.Tag != null && tnode.Tag.GetType() == typeof(_c5f_)) return (_c5f_)tnode.Tag;
                return null;
            }
        }

        /// <summary>
        /// Tags are compared by reference, so a node is found only if the rebuild reused the same
        /// object.
        /// </summary>
        private TreeNode FindNodeByTag(TreeNode tree, object tag)
        {
            if (tree.Tag == tag) return tree;
            else
            {
                foreach (TreeNode child in tree.Nodes)
                {
                    TreeNode ret = FindNodeByTag(child, tag);
                    if (ret != null) return ret;
                }
                return null;
            }
        }

        /// <summary>
        /// Case-sensitive string match on circuit nodes only, used when the old selected or top
        /// object was replaced by an equal circuit.
        /// </summary>
        private TreeNode FindNodeByFileName(TreeNode tree, string file_name)
        {
            if (tree.Tag != null && tree.Tag is _c5f_ && ((_c5f_)tree.Tag).file_name == file_name) return tree;
            else
            {
                foreach (TreeNode child in tree.Nodes)
                {
                    TreeNode ret = FindNodeByFileName(child, file_name);
                    if (ret != null) return ret;
                }
                return null;
            }
        }

        /// <summary>
        /// Recursively builds one level of nodes, circuits first, then subsystems. Returns null for
        /// a null tree, a tree whose text equals _cd0_._f1ac9_, a tree with no children, or any
        /// exception.
        /// </summary>
        private TreeNode[] BuildChildNodes(_ce6_ Tree, string defaultToolTip)
        {
            if (Tree == null) return null;
            if (Tree.text == _cd0_._f1ac9_) return null;
            try
            {
                int nof_circuits = Tree.Circuits == null ? 0 : Tree.Circuits.Count;
                int nof_subsystems = Tree._f1bba_ == null ? 0 : Tree._f1bba_.Count;
                if (nof_circuits + nof_subsystems > 0)
                {
                    // The array is sized for all circuits and subsystems, but null subsystems are
                    // skipped below. The array is trimmed to the filled slots before returning.
                    TreeNode[] child_nodes = new TreeNode[nof_circuits + nof_subsystems];
                    int count = 0;
                    if (nof_circuits > 0)
                    {
                        foreach (_c5f_ c in Tree.Circuits)
                        {
                            string sn = c._f123d_;
                            if (sn.StartsWith("~")) sn = _c81_._f14bb_(sn);
                            TreeNode tn = new TreeNode(sn);
                            // The nested ifs read: if _f123c_ is set, image 4 when the file
                            // exists, else 5; otherwise 2 when _f1246_ is 0 or the list holds
                            // under 4 images, else 3.
                            if (imageList != null)
                                if (c._f123c_)
                                    if (File.Exists(c.file_name)) tn.ImageIndex = tn.SelectedImageIndex = 4;
                                    else tn.ImageIndex = tn.SelectedImageIndex = 5;
                                else
                                    if ((int)c._f1246_ == 0 || ImageList.Images.Count < 4) tn.ImageIndex = tn.SelectedImageIndex = 2;
                                else tn.ImageIndex = tn.SelectedImageIndex = 3;
                            tn.ToolTipText = c.file_name;
                            tn.Tag = c;
                            child_nodes[count++] = tn;
                        }
                    }
                    if (nof_subsystems > 0)
                    {
                        foreach (_ce6_ t in Tree._f1bba_)
                            if (t != null)
                            {
                                TreeNode[] children = BuildChildNodes(t, defaultToolTip);
                                string n;
                                TreeNode tn;
                                try
                                {
                                    n = t._f1bbf_;
                                    // When neither search finds an invalid character past position
                                    // 0, only the last path segment is kept.
                                    if (n.IndexOfAny(Path.GetInvalidPathChars()) < 1 && n.IndexOfAny(Path.GetInvalidFileNameChars()) < 1) n = Path.GetFileName(n);
                                    // Only a subsystem without children has its name passed
                                    // through _c81_._f14bb_.
                                    if (children != null) tn = new TreeNode(n, children); else tn = new TreeNode(_c81_._f14bb_(n));
                                }
                                catch
                                {
                                    tn = new TreeNode(t._f1bbf_, children);
                                }
                                if (imageList != null)
                                {
                                    tn.ImageIndex = 0;
                                    if (children != null) tn.SelectedImageIndex = 1;
                                }
                                // Subsystems without their own file show the default, which _fb83_
                                // passes as the project's file name.
                                tn.ToolTipText = t.file_name != null ? t.file_name : defaultToolTip;
                                tn.Tag = t;
                                child_nodes[count++] = tn;
                            }
                    }
                    // Two circuits and three subsystems with one null give an array of 5 and count
                    // 4, so it is resized to 4.
                    if (count == 0) return null;
                    if (count < child_nodes.Length) System.Array.Resize(ref child_nodes, count);
                    return child_nodes;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns true whenever the project has a file name and a tree, even if the current nodes
        /// were judged equal and left alone; returns false otherwise or on any exception.
        /// </summary>
        public bool _fb83_(_ce9_ project)
        {
            try
            {
                if (project.file_name != null && project._f1bf4_ != null)
                {
                    object sel = SelectedNode == null ? null : SelectedNode.Tag;
                    object top = TopNode == null ? null : TopNode.Tag;

                    // Collects the tags of collapsed nodes before the rebuild; a tag present twice
                    // makes Add throw, which leads to false.
                    Hashtable ht = new Hashtable();
                    foreach (TreeNode n in this)
                        if (n.Tag != null && !n.IsExpanded) ht.Add(n.Tag, true);

                    if (imageList != null) ImageList = imageList;
                    TreeNode[] child_nodes = BuildChildNodes(project._f1bf4_, project.file_name);
                    string nd_name = project._f1bf4_._f1bbf_ != null && project._f1bf4_._f1bbf_.Length > 0 ? project._f1bf4_._f1bbf_ : Path.GetFileName(project.file_name);
                    TreeNode nd;
                    if (child_nodes != null) nd = new TreeNode(nd_name, child_nodes);
                    else nd = new TreeNode(nd_name);
                    if (imageList != null)
                    {
                        nd.ImageIndex = 0;
                        if (child_nodes != null) nd.SelectedImageIndex = 1;
                    }
                    nd.ToolTipText = project.file_name;
                    nd.Tag = project;
                    // Rebuilds only when the tree is empty or _cd2_._f1af6_ rejects the current
                    // root against the new one; otherwise nothing changes and _f127f_ is not
                    // called.
                    if (Nodes == null || Nodes.Count < 1 || !_cd2_._f1af6_(Nodes[0], nd))
                    {
                        SuspendLayout();
                        Nodes.Clear();
                        Nodes.Add(nd);
                        TreeNode sel_nd = FindNodeByTag(Nodes[0], sel);
                        if (sel_nd != null) SelectedNode = sel_nd;
                        else
                        {
                            if (sel is _c5f_) sel_nd = FindNodeByFileName(Nodes[0], ((_c5f_)sel).file_name);
                            if (sel_nd != null) SelectedNode = sel_nd;
                            else SelectedNode = Nodes[0];
                        }

                        // With nothing collapsed, for example on the first fill, all nodes expand.
                        // Otherwise a node stays collapsed only if its tag was recorded, except
                        // the selected node, which always expands.
                        if (ht.Count < 1) ExpandAll();
                        else
                        {
                            foreach (TreeNode n in this)
                                if (n == SelectedNode || n.Tag != null && !ht.ContainsKey(n.Tag)) n.Expand(); else n.Collapse();
                        }

                        TreeNode top_nd = FindNodeByTag(Nodes[0], top);
                        if (top_nd != null) TopNode = top_nd;
                        else
                        {
                            if (top is _c5f_) top_nd = FindNodeByFileName(Nodes[0], ((_c5f_)top).file_name);
                            if (top_nd != null) TopNode = top_nd;
                            else TopNode = Nodes[0];
                        }
                        ResumeLayout();

                        // Called only after an actual rebuild.
                        project._f127f_();
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Needs at least one root node, since Nodes[0] is read directly; returns false and keeps
        /// the selection when no circuit has this file name.
        /// </summary>
        public bool _ffb1_(string text)
        {
            TreeNode nd = FindNodeByFileName(Nodes[0], text);
            if (nd != null)
            {
                SelectedNode = nd;
                return true;
            }
            return false;
        }
    }
}
