/*
 * Builds a searchable list of _c5f_ entries from one or more _ce6_ trees and lets the user pick
 * one, which ButtonOK_Clicked stores in result. On Load, add_to_tree_organizer flattens each tree
 * into its own SymbolEntry list and add_to_token_list gathers the words offered to the spell
 * checker. Load then fills the list box, count label and tree view from those lists. Typing in the
 * search box or toggling fuzzy search calls refresh, which narrows all entries word by word and
 * rebuilds both views from what survives. The list and the tree keep each other's selection in
 * step through the tree_views dictionaries, and update_preview redraws the picture for the
 * selected entry.
 */
using FindSymbolDialog = EvviVan._c23_;
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Dialog for finding and selecting circuit symbols
    /// </summary>
    public class _c23_ : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.GroupBox GroupBoxSearchItem;
        private System.Windows.Forms.CheckBox CheckBoxFuzzySearch;
        private System.Windows.Forms.TextBox TextBoxSearchItem;
        private System.Windows.Forms.PictureBox PictureBoxPreview;
        private System.Windows.Forms.TreeView TreeViewFolder;
        private System.Windows.Forms.ListBox ListBoxCircuits;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label LabelCountNum;
        public System.Windows.Forms.Button ButtonHelp;
        private System.Windows.Forms.Label LabelQUATEREXSymbolName;
        /// <summary>
        /// Read-only box that update_preview fills with the selected entry's file name, without
        /// extension.
        /// </summary>
        private System.Windows.Forms.TextBox token_name_field;

        /// <summary>
        /// Root trees as passed in; index i here lines up with index i in circ_list_readonly and
        /// tree_views.
        /// </summary>
        private List<GalriVia._ce6_> trees;
        /// <summary>
        /// Per-tree flattened entries, filled and sorted once on Load and not narrowed afterwards;
        /// refresh copies them into a new list before filtering, so each search starts from the
        /// full set.
        /// </summary>
        private List<List<SymbolEntry>> circ_list_readonly;
        /// <summary>
        /// Per-tree map from entry to the TreeNode currently showing it; update_tree_view clears
        /// and refills it, and the selection handlers use it to find the node for a list item.
        /// </summary>
        private List<Dictionary<SymbolEntry, System.Windows.Forms.TreeNode>> tree_views;
        /// <summary>
        /// Stays null unless an entry is selected when ButtonOK_Clicked runs.
        /// </summary>
        public GalriVia._c5f_ result = null;

        /// <summary>
        /// Orders entries by symu, the upper-cased description, so the case of the original
        /// descriptions does not affect the order.
        /// </summary>
        private class SymbolComparer : System.Collections.Generic.IComparer<FindSymbolDialog.SymbolEntry>
        {
            public int Compare(FindSymbolDialog.SymbolEntry x, FindSymbolDialog.SymbolEntry y)
            {
                return String.Compare(x.symu, y.symu);
            }
        }

        /// <summary>
        /// Supplies spelling suggestions for fuzzy searches; FormClosed_event disposes it.
        /// </summary>
        private SmartSpellChecker smart_spell = new SmartSpellChecker();
        /// <summary>
        /// Distinct upper-cased words of three or more characters from all entries' labels and file
        /// names, built on Load and passed to find_suggestions.
        /// </summary>
        private string[] all_filter_candidates;
        private static readonly char[] FILTER_SEP_LEVEL_1 = { ' ', ',', '.', ')', '(', ':' };
        private static readonly char[] FILTER_SEP_LEVEL_2 = { '-', '*' };

        /// <summary>
        /// Creates the dialog for the given symbol trees.
        /// </summary>
        public _c23_(List<GalriVia._ce6_> trees, _c2d_._c2e_ opts, string selected_symbol)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            //
            // Set text dynamically
            //
            GalriVia._c81_.set_dynamic_text(this);

            //
            // Initialize member variables.
            //
            this.trees = trees;
            this.circ_list_readonly = new List<List<SymbolEntry>>(trees.Count);
            this.tree_views = new List<Dictionary<SymbolEntry, System.Windows.Forms.TreeNode>>(trees.Count);
            // One list and one dictionary per tree; the capacities are only starting sizes and
            // both grow as needed.
            for (int i = 0; i < trees.Count; ++i)
            {
                this.circ_list_readonly.Add(new List<SymbolEntry>(2000));
                this.tree_views.Add(new Dictionary<SymbolEntry, System.Windows.Forms.TreeNode>(20000));
            }
            // Load reads the saved window state and fuzzy setting from this, and ButtonOK_Clicked
            // writes them back.
            this.options = opts;
            this.selected_symbol_name = selected_symbol;
        }

        /// <summary>
        /// Walks a tree depth first, adding one SymbolEntry per item in Circuits. tk is the folder
        /// path appended to each description to form symlu: the root passes an empty string, its
        /// direct children start it as ': A', and deeper levels append ', B'. For example, an item
        /// 'Pump' inside folder B inside folder A gets symlu 'Pump: A, B'. The root's own text is
        /// never part of the path.
        /// </summary>
        private void add_to_tree_organizer(GalriVia._ce6_ tree, List<SymbolEntry> list, string tk)
        {
            if (tree.Circuits != null)
            {
                foreach (GalriVia._c5f_ c in tree.Circuits)
                {
                    SymbolEntry s = new SymbolEntry();
                    s.circ = c;
                    s.symlu = c.description + tk;
                    s.symu = c.description.ToUpperInvariant();
                    s.sym_name = Path.GetFileNameWithoutExtension(c.file_name);
                    list.Add(s);
                }
            }
            if (tree.children != null)
            {
                foreach (GalriVia._ce6_ child in tree.children)
                {
                    // An empty tk means the current node is the root, so the path starts with a
                    // colon; otherwise the child's text is appended after a comma.
                    if (tk.Length < 1)
                        add_to_tree_organizer(child, list, ": " + child.text);
                    else
                        add_to_tree_organizer(child, list, tk + ", " + child.text);
                }
            }
        }

        /// <summary>
        /// Shows the selected entry's file name and has its PictureSym render an image sized to the
        /// picture box's client area; with no entry selected, both are cleared. An exception while
        /// drawing is caught, so the previous image stays in place.
        /// </summary>
        private void update_preview()
        {
            if (trees != null)
            {
                // Passed to PictureSym and disposed after the try block, whether drawing succeeds
                // or throws.
                System.Drawing.Graphics g = PictureBoxPreview.CreateGraphics();
                try
                {
                    if (ListBoxCircuits.SelectedItem != null && ListBoxCircuits.SelectedItem is SymbolEntry)
                    {
                        SymbolEntry item = (SymbolEntry)ListBoxCircuits.SelectedItem;
                        GalriVia._c5f_ circ = item.circ;
                        token_name_field.Text = item.sym_name;
                        if (circ != null)
                            PictureBoxPreview.Image = circ.PictureSym(g, PictureBoxPreview.ClientSize.Width, PictureBoxPreview.ClientSize.Height, 0);
                        else
                            PictureBoxPreview.Image = null;
                    }
                    else
                    {
                        PictureBoxPreview.Image = null;
                        token_name_field.Text = "";
                    }
                }
                catch
                {
                }
                g.Dispose();
            }
        }

        /// <summary>
        /// Adds upper-cased words longer than two characters. Text is split on the first-level
        /// separators, and each new word is added and then split again on '-' and '*'. For example,
        /// 'Valve-Body (2)' adds VALVE-BODY, VALVE and BODY, while the '2' is dropped as too short.
        /// </summary>
        private static void add_to_token_list(Dictionary<string, bool> tokens, string text)
        {
            string[] parts = text.Split(FILTER_SEP_LEVEL_1);
            foreach (string tok0 in parts)
            {
                string tok = tok0.ToUpperInvariant();
                if (tok.Length > 2)
                {
                    // The second split is skipped for a word already present, because its pieces
                    // were added when that word was first seen.
                    if (!tokens.ContainsKey(tok))
                    {
                        tokens.Add(tok, true);
                        string[] parts2 = tok.Split(FILTER_SEP_LEVEL_2);
                        foreach (string tok2 in parts2)
                        {
                            if (tok2.Length > 2)
                            {
                                if (!tokens.ContainsKey(tok2))
                                    tokens.Add(tok2, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills everything from the trees on first show, then restores the saved window state. The
        /// order matters. Entries must exist before tokens and list items are built. The list
        /// selection is made before the tree is built so that its node can be selected afterwards.
        /// update_preview runs last so that it sees the final selection.
        /// </summary>
        private void DialogFindSymbol_Load(object sender, System.EventArgs e)
        {
            if (trees != null)
            {
                //
                // Preprocess circuits lists
                //
                for (int i = 0; i < trees.Count; ++i)
                    add_to_tree_organizer(trees[i], circ_list_readonly[i], "");

                // The capacity is only a hint of about a thousand words per tree.
                Dictionary<string, bool> tokens = new Dictionary<string, bool>(circ_list_readonly.Count * 1000);
                for (int j = 0; j < trees.Count; ++j)
                {
                    List<SymbolEntry> list = circ_list_readonly[j];
                    foreach (SymbolEntry s2 in list)
                    {
                        add_to_token_list(tokens, s2.symlu);
                        add_to_token_list(tokens, s2.sym_name);
                    }
                    // The token dictionary is shared across iterations, so the copy made after the
                    // last tree holds the words of every tree.
                    all_filter_candidates = new string[tokens.Keys.Count];
                    tokens.Keys.CopyTo(all_filter_candidates, 0);
                }

                //
                // Also update symbols...
                //
                ListBoxCircuits.SuspendLayout();
                ListBoxCircuits.Items.Clear();
                int items = 0;
                // Each tree's list is sorted and appended in turn. The list box therefore holds
                // the trees one after another, each in symu order, rather than in one merged
                // order.
                for (int j = 0; j < trees.Count; ++j)
                {
                    List<SymbolEntry> list = circ_list_readonly[j];
                    items += list.Count;
                    list.Sort(new SymbolComparer());
                    ListBoxCircuits.Items.AddRange(new System.Collections.ArrayList(list).ToArray());
                    if (list.Count > 0)
                    {
                        // The requested name is matched case-insensitively against sym_name across
                        // all items added so far, and the first match wins; if the search throws,
                        // the first item is selected instead.
                        if (selected_symbol_name != null)
                        {
                            try
                            {
                                selected_symbol_name = selected_symbol_name.ToLower();
                                foreach (SymbolEntry sc in ListBoxCircuits.Items)
                                {
                                    if (sc.sym_name.ToLower() == selected_symbol_name)
                                    {
                                        ListBoxCircuits.SelectedItem = sc;
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                                ListBoxCircuits.SelectedIndex = 0;
                            }
                        }
                        // Gives a non-empty list a selection even when no name was given or
                        // nothing matched.
                        if (ListBoxCircuits.SelectedIndex < 0)
                            ListBoxCircuits.SelectedIndex = 0;
                    }
                }
                LabelCountNum.Text = items.ToString();
                ListBoxCircuits.ResumeLayout();
                //
                // Update tree view...
                //
                Dictionary<GalriVia._c5f_, SymbolEntry> all = new Dictionary<GalriVia._c5f_, SymbolEntry>(20000);
                // Every entry is passed, so the initial tree shows all items. Each _c5f_ must
                // appear only once across all trees, because Dictionary.Add throws on a repeated
                // key.
                for (int j = 0; j < trees.Count; ++j)
                {
                    List<SymbolEntry> list = circ_list_readonly[j];
                    foreach (SymbolEntry circ in list)
                        all.Add(circ.circ, circ);
                }
                update_tree_view(all);
                //
                // Try and find current symbol in the new tree...
                //
                try
                {
                    // Runs only when a name was requested, so a default first-item selection is
                    // not mirrored into the tree.
                    if (selected_symbol_name != null && ListBoxCircuits.SelectedItem != null)
                    {
                        foreach (Dictionary<SymbolEntry, System.Windows.Forms.TreeNode> t_dict in tree_views)
                        {
                            if (t_dict.ContainsKey((SymbolEntry)ListBoxCircuits.SelectedItem))
                                TreeViewFolder.SelectedNode = t_dict[(SymbolEntry)ListBoxCircuits.SelectedItem];
                        }
                    }
                }
                catch
                {
                }
                update_preview();
            }
            // Setting Checked raises CheckedChanged, which refreshes only if the search box
            // already holds text.
            CheckBoxFuzzySearch.Checked = options._fa06_;
            System.Drawing.Point loc = this.Location;
            int x = loc.X;
            int y = loc.Y;
            int width = this.Size.Width;
            int height = this.Size.Height;
            bool maximized = options._fa18_;
            // A saved coordinate or dimension replaces the form's own value only when it is
            // greater than -65535.
            if (options._fa16_.X > -65535)
                x = options._fa16_.X;
            if (options._fa16_.Y > -65535)
                y = options._fa16_.Y;
            if (options._fa17_.Width > -65535)
                width = options._fa17_.Width;
            if (options._fa17_.Height > -65535)
                height = options._fa17_.Height;

            this.Size = new System.Drawing.Size(width, height);
            this.Location = new System.Drawing.Point(x, y);

            if (maximized)
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// The button's DialogResult of OK closes the form after this handler runs; result is left
        /// unchanged when no entry is selected.
        /// </summary>
        private void ButtonOK_Clicked(object sender, System.EventArgs e)
        {
            if (ListBoxCircuits.SelectedItem != null && ListBoxCircuits.SelectedItem is SymbolEntry)
            {
                SymbolEntry item = (SymbolEntry)ListBoxCircuits.SelectedItem;
                result = item.circ;
            }
            // Window state is stored as it is at this moment, including whether the form is
            // minimized.
            if (options != null)
            {
                options._fa06_ = CheckBoxFuzzySearch.Checked;
                options._fa18_ = (this.WindowState == System.Windows.Forms.FormWindowState.Maximized);
                options._fa19_ = (this.WindowState == System.Windows.Forms.FormWindowState.Minimized);
                options._fa16_ = this.Location;
                options._fa17_ = this.Size;
            }
        }

        /// <summary>
        /// Treats a double-click on a selection like OK: it sets the form's DialogResult, stores
        /// the result and options through ButtonOK_Clicked, and then closes the form.
        /// </summary>
        private void ListBoxCircuits_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ListBoxCircuits.SelectedItem != null)
            {
                ListBoxCircuits.SelectedItem = sender;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.ButtonOK_Clicked(sender, e);
                Close();
            }
        }

        /// <summary>
        /// Keeps the tree in step with the list. The Focused check limits this to selections the
        /// user makes in the list, so selections set by TreeViewFolder_AfterSelect or refresh do
        /// not loop back into the tree.
        /// </summary>
        private void SelectedIndexChangedList_event(object sender, EventArgs e)
        {
            update_preview();
            //
            // Try and find current symbol in the new tree...
            //
            try
            {
                if (ListBoxCircuits.SelectedItem != null && ListBoxCircuits.Focused)
                {
                    foreach (Dictionary<SymbolEntry, System.Windows.Forms.TreeNode> t_dict in tree_views)
                    {
                        if (t_dict.ContainsKey((SymbolEntry)ListBoxCircuits.SelectedItem))
                            TreeViewFolder.SelectedNode = t_dict[(SymbolEntry)ListBoxCircuits.SelectedItem];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tests whether a contains b, or whether a starts with b; a null a, or any exception from
        /// the string call, gives false.
        /// </summary>
        private bool Match(string a, string b, bool contains)
        {
            try
            {
                if (a == null)
                    return false;
                else if (contains)
                    return a.Contains(b);
                else
                    return a.StartsWith(b);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// sym_words holds the upper-cased search variants and str holds the entry text. The result
        /// is true when any variant occurs in the upper-cased str, and false for a null str because
        /// the exception is caught.
        /// </summary>
        private bool ContainsText(string[] sym_words, string str)
        {
            try
            {
                string str_up = str.ToUpperInvariant();
                foreach (string word in sym_words)
                {
                    if (Match(str_up, word, true))
                        return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Recursively builds the nodes below tree, keeping only items present in all. Each kept
        /// item becomes a leaf tagged with its SymbolEntry, shows symlu as its tooltip, and is
        /// recorded in tree_view. A folder node is added only if something was kept beneath it, so
        /// folders with no matches disappear. made_tree tells the caller whether this subtree kept
        /// anything.
        /// </summary>
        private List<System.Windows.Forms.TreeNode> build_tree_node_list(GalriVia._ce6_ tree, Dictionary<SymbolEntry, System.Windows.Forms.TreeNode> tree_view, Dictionary<GalriVia._c5f_, SymbolEntry> all, ref bool made_tree)
        {
            List<System.Windows.Forms.TreeNode> child_nodes = new List<System.Windows.Forms.TreeNode>();
            if (tree.Circuits != null && tree.Circuits.Count > 0)
            {
                foreach (GalriVia._c5f_ c in tree.Circuits)
                {
                    if (all == null || all.ContainsKey(c) == true)
                    {
                        System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(c.description);
                        tn.Tag = all[c];
                        // Dictionary.Add throws if one entry would get two nodes; update_tree_view
                        // clears the dictionary before each rebuild.
                        tree_view.Add(all[c], tn);
                        tn.ToolTipText = all[c].symlu;
                        child_nodes.Add(tn);
                        made_tree = true;
                    }
                }
            }
            if (tree.children != null && tree.children.Count > 0)
            {
                foreach (GalriVia._ce6_ child in tree.children)
                {
                    bool child_made_tree = false;
                    List<System.Windows.Forms.TreeNode> cn = build_tree_node_list(child, tree_view, all, ref child_made_tree);
                    // made_tree becomes true once any child kept an item, and this line never
                    // resets it to false.
                    made_tree = child_made_tree ? true : made_tree;
                    if (cn.Count > 0)
                    {
                        if (child_made_tree == true)
                        {
                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(child.text, cn.ToArray());
                            child_nodes.Add(tn);
                        }
                    }
                    else
                    {
                        if (child_made_tree == true)
                        {
                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(child.text);
                            child_nodes.Add(tn);
                        }
                    }
                }
            }
            return child_nodes;
        }

        /// <summary>
        /// Rebuilds the tree view from scratch for the entries in all, with one top-level node per
        /// tree that kept at least one item, labelled with that tree's text. The per-tree node maps
        /// are cleared and refilled in the same pass, so they describe exactly the nodes now shown.
        /// </summary>
        private void update_tree_view(Dictionary<GalriVia._c5f_, SymbolEntry> all)
        {
            if (trees != null)
            {
                TreeViewFolder.SuspendLayout();
                TreeViewFolder.Nodes.Clear();
                for (int i = 0; i < tree_views.Count; ++i)
                {
                    Dictionary<SymbolEntry, System.Windows.Forms.TreeNode> tree_view = tree_views[i];
                    GalriVia._ce6_ tree = trees[i];
                    tree_view.Clear();
                    bool made_tree_node = false;
                    List<System.Windows.Forms.TreeNode> cn = build_tree_node_list(tree, tree_view, all, ref made_tree_node);
                    if (cn != null)
                    {
                        if (made_tree_node)
                        {
                            System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode(tree.text, cn.ToArray());
                            TreeViewFolder.Nodes.Add(tn);
                            TreeViewFolder.Nodes[0].Expand();
                        }
                    }
                }
                TreeViewFolder.ResumeLayout();
            }
        }

        /// <summary>
        ///  Applies the search text to the symbol list and the tree view
        /// </summary>
        private void refresh()
        {
            if (trees != null)
            {
                Dictionary<GalriVia._c5f_, SymbolEntry> all = new Dictionary<GalriVia._c5f_, SymbolEntry>(20000);
                string filter = TextBoxSearchItem.Text;
                if (filter == null || filter.Length < 1)
                    filter = null;
                // Each search starts from all entries of all trees, so narrowing does not
                // accumulate across keystrokes.
                List<SymbolEntry> matches = new List<SymbolEntry>();
                foreach (List<SymbolEntry> list in circ_list_readonly)
                    matches.AddRange(list);
                if (filter != null)
                {
                    // Fuzzy matching needs the checkbox and more than two characters of raw text;
                    // otherwise the whole trimmed, upper-cased text is treated as a single word.
                    bool fuzzy = CheckBoxFuzzySearch.Checked && filter.Length > 2;
                    List<string> words = new List<string>();
                    filter = filter.Trim().ToUpperInvariant();
                    if (fuzzy)
                    {
                        // Splits on spaces, semicolons, commas, tabs, hyphens, dots and asterisks,
                        // and keeps each distinct word once. For example, 'pump, valve pump' gives
                        // PUMP and VALVE.
                        string[] parts = filter.Split(new char[] { ' ', ';', ',', '\t', '-', '.', '*' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string part in parts)
                        {
                            if (part.Length > 0 && !words.Contains(part))
                                words.Add(part);
                        }
                    }
                    else
                        words.Add(filter);
                    string[][] suggestions = null;
                    if (all_filter_candidates != null)
                    {
                        if (fuzzy)
                            suggestions = smart_spell.find_suggestions(all_filter_candidates, words.ToArray(), 100);
                    }
                    // suggestions[i] belongs to words[i], so index advances once for every word,
                    // including skipped empty ones.
                    int index = 0;
                    // Words act as successive filters, so an entry must match every word. For each
                    // word, the entry may match the word itself or any of its suggestions, in
                    // either symlu or sym_name. With PUMP and VALVE, an entry needs PUMP or one of
                    // its suggestions, and also VALVE or one of its suggestions.
                    foreach (string word in words)
                    {
                        if (word.Length > 0)
                        {
                            List<string> variants = new List<string>();
                            variants.Add(word);
                            if (suggestions != null && suggestions[index] != null && suggestions[index].Length > 0)
                            {
                                foreach (string suggestion in suggestions[index])
                                {
                                    // The first four characters of each suggestion are dropped; a
                                    // suggestion equal to the typed word is not added a second
                                    // time.
                                    string candidate = suggestion.Substring(4);
                                    if (candidate != word)
                                        variants.Add(candidate);
                                }
                            }
                            List<SymbolEntry> filtered = new List<SymbolEntry>(2000);
                            foreach (SymbolEntry entry in matches)
                            {
                                string[] variant_words = variants.ToArray();
                                if (ContainsText(variant_words, entry.symlu) || ContainsText(variant_words, entry.sym_name))
                                    filtered.Add(entry);
                            }
                            matches = filtered;
                        }
                        ++index;
                    }
                }
                // The surviving entries become the set that update_tree_view keeps, so the tree
                // shows only matching items and the folders that hold them.
                foreach (SymbolEntry entry in matches)
                    all.Add(entry.circ, entry);
                LabelCountNum.Text = matches.Count.ToString();
                ListBoxCircuits.SuspendLayout();
                ListBoxCircuits.Items.Clear();
                // Unlike on Load, matches from all trees are sorted together into a single symu
                // order.
                matches.Sort(new SymbolComparer());
                ListBoxCircuits.Items.AddRange(new System.Collections.ArrayList(matches).ToArray());
                if (matches.Count > 0)
                    ListBoxCircuits.SelectedIndex = 0;
                ListBoxCircuits.ResumeLayout();
                update_tree_view(all);
                // Also clears the preview and name box when nothing matched.
                update_preview();
            }
        }

        private void TextBoxSearchItem_TextChanged(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Toggling only matters when there is search text; an empty box already shows every entry.
        /// </summary>
        private void CheckBoxFuzzySearch_CheckedChanged(object sender, EventArgs e)
        {
            if (TextBoxSearchItem.Text != null && TextBoxSearchItem.Text.Length > 0)
                refresh();
        }

        /// <summary>
        ///  TreeView selection has changed
        /// </summary>
        private void TreeViewFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only item leaves carry a SymbolEntry Tag, so selecting a folder changes nothing. The
            // Focused check ignores selections set in code, and a null SelectedNode ends in the
            // empty catch.
            try
            {
                if (TreeViewFolder.SelectedNode.Tag != null && TreeViewFolder.Focused)
                {
                    SymbolEntry s = (SymbolEntry)TreeViewFolder.SelectedNode.Tag;
                    ListBoxCircuits.SelectedItem = s;
                }
            }
            catch { }
        }

        /// <summary>
        /// Double-clicking a tagged leaf acts like double-clicking the list, using the list
        /// selection that TreeViewFolder_AfterSelect set for that leaf.
        /// </summary>
        private void TreeViewFolder_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (TreeViewFolder.SelectedNode.Tag != null && TreeViewFolder.Focused)
                    ListBoxCircuits_MouseDoubleClick(sender, e);
            }
            catch { }
        }

        private void FormClosing_event(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The key 'dialog-find-symbol' also appears in the map built by FluidDraw5_Dialog_IDs.
        /// </summary>
        private void DialogFindSymbol_HelpRequest(object sender, EventArgs e)
        {
            GalriVia._c81_.show_dialog_box(this, "dialog-find-symbol");
        }

        /// <summary>
        /// Releases the spell checker once the form has closed.
        /// </summary>
        private void FormClosed_event(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            smart_spell.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.GroupBoxSearchItem = new System.Windows.Forms.GroupBox();
            this.CheckBoxFuzzySearch = new System.Windows.Forms.CheckBox();
            this.TextBoxSearchItem = new System.Windows.Forms.TextBox();
            this.TreeViewFolder = new System.Windows.Forms.TreeView();
            this.ListBoxCircuits = new System.Windows.Forms.ListBox();
            this.PictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LabelCountNum = new System.Windows.Forms.Label();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.LabelQUATEREXSymbolName = new System.Windows.Forms.Label();
            this.token_name_field = new System.Windows.Forms.TextBox();
            this.GroupBoxSearchItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPreview)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(470, 551);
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
            this.ButtonOK.Location = new System.Drawing.Point(389, 551);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Clicked);
            // 
            // GroupBoxSearchItem
            // 
            this.GroupBoxSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxSearchItem.Controls.Add(this.CheckBoxFuzzySearch);
            this.GroupBoxSearchItem.Controls.Add(this.TextBoxSearchItem);
            this.GroupBoxSearchItem.Location = new System.Drawing.Point(240, 48);
            this.GroupBoxSearchItem.Name = "GroupBoxSearchItem";
            this.GroupBoxSearchItem.Size = new System.Drawing.Size(386, 86);
            this.GroupBoxSearchItem.TabIndex = 0;
            this.GroupBoxSearchItem.TabStop = false;
            this.GroupBoxSearchItem.Text = "~LabelSearchItem";
            // 
            // CheckBoxFuzzySearch
            // 
            this.CheckBoxFuzzySearch.AutoSize = true;
            this.CheckBoxFuzzySearch.Location = new System.Drawing.Point(6, 60);
            this.CheckBoxFuzzySearch.Name = "CheckBoxFuzzySearch";
            this.CheckBoxFuzzySearch.Size = new System.Drawing.Size(120, 17);
            this.CheckBoxFuzzySearch.TabIndex = 1;
            this.CheckBoxFuzzySearch.Text = "~LabelFuzzySearch";
            this.CheckBoxFuzzySearch.UseVisualStyleBackColor = true;
            this.CheckBoxFuzzySearch.CheckedChanged += new System.EventHandler(this.CheckBoxFuzzySearch_CheckedChanged);
            // 
            // TextBoxSearchItem
            // 
            this.TextBoxSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxSearchItem.Location = new System.Drawing.Point(6, 23);
            this.TextBoxSearchItem.Name = "TextBoxSearchItem";
            this.TextBoxSearchItem.Size = new System.Drawing.Size(374, 20);
            this.TextBoxSearchItem.TabIndex = 0;
            this.TextBoxSearchItem.TextChanged += new System.EventHandler(this.TextBoxSearchItem_TextChanged);
            // 
            // TreeViewFolder
            // 
            this.TreeViewFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewFolder.HideSelection = false;
            this.TreeViewFolder.Location = new System.Drawing.Point(0, 0);
            this.TreeViewFolder.Name = "TreeViewFolder";
            this.TreeViewFolder.ShowNodeToolTips = true;
            this.TreeViewFolder.Size = new System.Drawing.Size(204, 368);
            this.TreeViewFolder.TabIndex = 0;
            this.TreeViewFolder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeViewFolder_MouseDoubleClick);
            this.TreeViewFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewFolder_AfterSelect);
            // 
            // ListBoxCircuits
            // 
            this.ListBoxCircuits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxCircuits.FormattingEnabled = true;
            this.ListBoxCircuits.HorizontalScrollbar = true;
            this.ListBoxCircuits.Location = new System.Drawing.Point(0, 0);
            this.ListBoxCircuits.Name = "ListBoxCircuits";
            this.ListBoxCircuits.Size = new System.Drawing.Size(406, 368);
            this.ListBoxCircuits.TabIndex = 0;
            this.ListBoxCircuits.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxCircuits_MouseDoubleClick);
            this.ListBoxCircuits.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChangedList_event);
            // 
            // PictureBoxPreview
            // 
            this.PictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PictureBoxPreview.Location = new System.Drawing.Point(12, 6);
            this.PictureBoxPreview.Name = "PictureBoxPreview";
            this.PictureBoxPreview.Size = new System.Drawing.Size(222, 128);
            this.PictureBoxPreview.TabIndex = 20;
            this.PictureBoxPreview.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 140);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TreeViewFolder);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ListBoxCircuits);
            this.splitContainer1.Size = new System.Drawing.Size(614, 368);
            this.splitContainer1.SplitterDistance = 204;
            this.splitContainer1.TabIndex = 21;
            // 
            // LabelCountNum
            // 
            this.LabelCountNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelCountNum.Location = new System.Drawing.Point(527, 524);
            this.LabelCountNum.Name = "LabelCountNum";
            this.LabelCountNum.Size = new System.Drawing.Size(99, 13);
            this.LabelCountNum.TabIndex = 3;
            this.LabelCountNum.Text = "0";
            this.LabelCountNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonHelp.Location = new System.Drawing.Point(551, 551);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
            this.ButtonHelp.TabIndex = 6;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.DialogFindSymbol_HelpRequest);
            // 
            // LabelQUATEREXSymbolName
            // 
            this.LabelQUATEREXSymbolName.AutoSize = true;
            this.LabelQUATEREXSymbolName.Location = new System.Drawing.Point(243, 9);
            this.LabelQUATEREXSymbolName.Name = "LabelQUATEREXSymbolName";
            this.LabelQUATEREXSymbolName.Size = new System.Drawing.Size(94, 13);
            this.LabelQUATEREXSymbolName.TabIndex = 1;
            this.LabelQUATEREXSymbolName.Text = "~QUATEREXSymbolName";
            // 
            // token_name_field
            // 
            this.token_name_field.Location = new System.Drawing.Point(327, 6);
            this.token_name_field.Name = "token_name_field";
            this.token_name_field.ReadOnly = true;
            this.token_name_field.Size = new System.Drawing.Size(137, 20);
            this.token_name_field.TabIndex = 2;
            // 
            // FindSymbolDialog
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(638, 586);
            this.Controls.Add(this.token_name_field);
            this.Controls.Add(this.LabelQUATEREXSymbolName);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.LabelCountNum);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.PictureBoxPreview);
            this.Controls.Add(this.GroupBoxSearchItem);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FindSymbolDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleFindSymbol";
            this.Load += new System.EventHandler(this.DialogFindSymbol_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_event);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_event);
            this.GroupBoxSearchItem.ResumeLayout(false);
            this.GroupBoxSearchItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPreview)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private _c2d_._c2e_ options = null;
        /// <summary>
        /// Load lower-cases this value in place before comparing it with each sym_name.
        /// </summary>
        private string selected_symbol_name = null;
        /// <summary>
        /// As a struct, list items, node tags and dictionary keys hold copies. The default
        /// field-by-field equality is what lets a list item be found as a key in tree_views.
        /// </summary>
        private struct SymbolEntry
        {
            public GalriVia._c5f_ circ;
            /// <summary>
            /// symlu holds the description plus folder path, which is used for display and
            /// searching; symu holds the upper-cased description used for sorting; sym_name holds
            /// the file name without extension.
            /// </summary>
            public string symlu, symu, sym_name;

            /// <summary>
            /// The list box displays each item through ToString, so every row shows symlu.
            /// </summary>
            public override string ToString()
            {
                return symlu;
            }
        }
    }
}
