using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace EvviVan
{
    public partial class DesignerCompForm : Form
    {
        private bool inheritEventHandling;
        private long highlightID;

        /// <summary>
        /// Runs on every tab switch. Only the one tab gets its attribute rows reworked, but the
        /// search tool strip is refreshed in every case.
        /// </summary>
        void CompTabSelected(object sender, EventArgs e)
        {
            if (_f5f9_.SelectedTab == _f5fd_)
            {
                string Prefix = circ.DesignationPrefix(_f36_.Project);
                DataGridViewCellStyle styleForGreyish = new DataGridViewCellStyle();
                styleForGreyish.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                GalriVia.FTComponent.GridHelpers.SetDoubleBuffered(_f5fe_);
                try
                {
                    foreach (DataGridViewRow r in _f5fe_.Rows)
                    {
                        if (r.Cells[0].Value is string)
                        {
                            var s = r.Cells[0].Value.ToString();
                            // Keys starting with "~" are adapted to the model's designation
                            // prefix. They are then locked and greyed so the user cannot overwrite
                            // the adapted label.
                            if (s.StartsWith("~"))
                            {
                                r.Cells[0].Value = GalriVia.FTLabelText.AdaptToPrefix(s, Prefix);
                                r.Cells[0].ReadOnly = true;
                                r.Cells[0].Style = styleForGreyish;
                            }
                        }
                        // Every cell of every row gets the category style, not just the adapted
                        // ones.
                        foreach (DataGridViewCell cell in r.Cells)
                            GuiAttributeCategoryCellStyle(cell);
                    }
                }
                catch
                {
                }
            }
            UpdateSearchingToolStrip();
        }

        void GuiControlChanged(object sender, EventArgs e)
        {
            UpdateSearchingToolStrip();
        }

        void GuiAttributeList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
                    // Keeps the Description and Notes text boxes in step with the grid rows for
                    // those keys.
                    if (key == GalriVia.FTAttributeNames.Description)
                        _f600_.Text = value;
                    else if (key == GalriVia.FTAttributeNames.Notes)
                        _f94_.Text = value;
                }
            }
            catch
            {
            }
            UpdateSearchingToolStrip();
        }

        void BtnFitWidth_Click(object sender, EventArgs e)
        {
            // Fitting only applies while the tab holding that grid is selected, so a click on
            // another tab just refreshes the tool strip.
            if (_f5f9_.SelectedTab == _f5fb_)
                GalriVia.FTComponent.GridHelpers.FitToContent(_f5fc_, true, false);
            UpdateSearchingToolStrip();
        }

        void BtnFitBoth_Click(object sender, EventArgs e)
        {
            if (_f5f9_.SelectedTab == _f5fb_)
                GalriVia.FTComponent.GridHelpers.FitToContent(_f5fc_, true, true);
            UpdateSearchingToolStrip();
        }

        void BtnFitHeight_Click(object sender, EventArgs e)
        {
            if (_f5f9_.SelectedTab == _f5fb_)
                GalriVia.FTComponent.GridHelpers.FitToContent(_f5fc_, false, true);
            UpdateSearchingToolStrip();
        }

        void GuiTextChanged(object sender, EventArgs e)
        {
            UpdateSearchingToolStrip();
        }

        void GuiCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateSearchingToolStrip();
        }

        void BtnShowDesignationTab_Click(object sender, EventArgs e)
        {
            if (_f5f9_.TabPages.Contains(_f679_))
                _f5f9_.SelectedTab = _f679_;
        }

        /// <summary>
        /// Timer tick that keeps re-applying the animated highlight to the edited connector. Ticks
        /// are skipped while the model is changed or loading. The countdown set to 10 in the
        /// CellEndEdit handlers uses a post-decrement test, so the timer stops on the eleventh
        /// counted tick. That tick still applies the highlight once more.
        /// </summary>
        public void FormDisposer(object state, EventArgs myEventArgs)
        {
            try
            {
                if (_f42_ != null
                    && !_f42_.Changed && !_f42_.IsLoading)
                {
                    // The component is looked up before the fields are cleared, so the final tick
                    // can still highlight it.
                    GalriVia.FTComponent c = _f42_.componentFromID(_f5c8_);
                    if (_f43_-- <= 0)
                    {
                        _f41_.Stop();
                        _f42_ = null;
                        _f5c8_ = 0;
                    }
                    if (c != null)
                        c.visualProperties.brushSwitchToStyle(GalriVia.FTComponent.FTVisual.BrushStyle.AnimatedHighlighted);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a module reference only when exactly one related model is found. Zero or several
        /// matches, or any exception, give null. Project-wide search is used only when this model
        /// belongs to the project's collection, and only that path can change translationModel.
        /// </summary>
        private GalriVia.FTModelRef FindComponentTranslationInModel(GalriVia.FTModelRef src_con, ref GalriVia.FTModel translationModel)
        {
            try
            {
                GalriVia.FTProject proj = _f36_.Project;
                GalriVia.FTModelRef[] mods = null;
                if (proj != null && proj.ComponentCollection != null && proj.ComponentCollection.Contains(circ))
                    mods = proj.relatedModelsFromComponentID(src_con.ID, out translationModel);
                else
                    mods = circ.relatedModelsFromComponentID(src_con.ID);
                // Several matches are treated as ambiguous and nothing is returned.
                if (mods != null && mods.Length == 1)
                    return mods[0];
            }
            catch
            {
            }
            return null;
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Runs the delete-module handler before any navigation.
            btnDeleteModule_Click(sender, e);
            try
            {
                GalriVia.FTComponent c = circ.componentFromID(highlightID);
                // The edited component may have vanished meanwhile; the dialog closes instead of
                // acting on a stale ID.
                if (c == null)
                {
                    this.Close();
                    return;
                }

                GalriVia.FTModelRef cdown = c.ModuleReferencesToComponent();
                if (cdown != null)
                {
                    // Starts as the current model; the lookup may replace it with the model that
                    // holds the target, and the page is switched only then.
                    GalriVia.FTModel dummy = circ;
                    GalriVia.FTModelRef mtdwn = FindComponentTranslationInModel(cdown, ref dummy);
                    if (mtdwn != null && mtdwn.ComponentForDesigner != null)
                    {
                        if (dummy != circ)
                            _f36_.ChangePage(dummy);
                        _f36_.SelectComponent(dummy, mtdwn.ComponentForDesigner);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            btnDeleteModule_Click(sender, e);
            // Module links are refreshed before the symbol IDs are read, so the walk below sees
            // current links.
            GalriVia.FTModel.RefreshModuleLinks(circ, _f36_.Project, _f36_.ModuleSettings);
            try
            {
                GalriVia.FTComponent c = circ.componentFromID(highlightID);
                if (c == null)
                {
                    this.Close();
                    return;
                }
                if (c.visualProperties.ModuleSymbols != null && c.visualProperties.ModuleSymbols.idArray != null
                    && c.visualProperties.ModuleSymbols.idArray.Length > 0)
                    for (int i = 0; i < c.visualProperties.ModuleSymbols.idArray.Length; i++)
                    {
                        long go_up = c.visualProperties.ModuleSymbols.idArray[i];
                        // IDs of zero or below are skipped.
                        if (go_up > 0)
                        {
                            try
                            {
                                // Lookup order is by ID in this model, then by link in this model,
                                // then the same two in the whole project. The project search is
                                // used only when this model is part of the project's collection.
                                GalriVia.FTModel search_model = circ;
                                GalriVia.FTDrawObject found = circ.objectFromID(go_up);
                                if (found == null)
                                    circ.objectFromLink(go_up, out found);
                                if (found == null)
                                {
                                    GalriVia.FTProject proj = _f36_.Project;
                                    if (proj != null
                                        && proj.ComponentCollection != null
                                        && proj.ComponentCollection.Contains(circ))
                                    {
                                        found = proj.objectFromID(go_up, out search_model);
                                        if (found == null)
                                            proj.objectFromLink(go_up, out found, out search_model);
                                    }
                                }

                                if (found != null)
                                {
                                    // The page is switched before selecting, so the selection
                                    // happens on the page that owns the object.
                                    if (search_model != circ)
                                        _f36_.ChangePage(search_model);
                                    if (found is GalriVia.FTComponent)
                                        _f36_.SelectComponent(search_model, (GalriVia.FTComponent)found);
                                    if (found is GalriVia.FTConnection)
                                        _f36_.SelectConnection(search_model, (GalriVia.FTConnection)found);
                                    else if (found is GalriVia.FTModelRef)
                                    {
                                        GalriVia.FTModelRef m = (GalriVia.FTModelRef)found;
                                        // A visible reference whose target is not a page model is
                                        // selected as a reference. Otherwise its designer
                                        // component is selected instead.
                                        if (m.visualProperties.visible && (m.TargetModel == null || !m.TargetModel.IsPageModel))
                                            _f36_.SelectModelRef(search_model, m);
                                        else
                                            _f36_.SelectComponent(search_model,
                                                m.ComponentForDesigner);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
            }
            catch
            {
            }
        }

        private void btnUpdateIDlist_Click(object sender, EventArgs e)
        {
            // Copies the proposed ID text into the target field before checking the component.
            _f612_.Text = _f6a6_.Text;
            try
            {
                GalriVia.FTComponent c = circ.componentFromID(highlightID);
        void CompHighlightUsage_Click(GalriVia.FTComponent c)
        {
            try
            {
                if (_f6c4_.SelectedIndex > 0)
                {
                    GalriVia.FTModel m = circ; // default
                    GalriVia.FTComponent source = null;
                    _f67a_.InheritOption = _f6c4_.SelectedIndex == 1
                            foreach (GalriVia.FTComponent cs in circ.Components)
                                if (!cs.hide && cs.detailedDesignation.Enabled && cs.detailedDesignation.inheritFromID <= 0
                                    && cs.ID != c.ID
                                    && !cs.hideInMenus && !cs.hideInManual
                                    && lookFor == cs.designation)
                                {
                                    _f4f8_ = cs.ID;
                                    // Settings are copied only when the component's own
                                    // designation differs from the looked-up name.
                                    if (c.fullDesignation != lookFor && c.detailedDesignation.DesignationText != lookFor)
                                        _f67a_.Settings = cs.detailedDesignation.Settings;
                                    break;
                                }
                            if (_f4f8_ < 1 && _f36_.Project != null
                                && _f36_.Project.ComponentCollection != null
                                && _f36_.Project.ComponentCollection.Contains(circ))
                            {
                                foreach (GalriVia.FTModel mm in _f36_.Project.ComponentCollection)
                                    foreach (GalriVia.FTComponent cs in mm.Components)
                                        if (!cs.hide && cs.detailedDesignation.Enabled && cs.detailedDesignation.inheritFromID <= 0
                                            && cs.ID != c.ID
                                            && !cs.hideInMenus && !cs.hideInManual
                                            && lookFor == cs.designation)
                                        {
                                            _f4f8_ = cs.ID;
                                            if (c.fullDesignation != lookFor && c.detailedDesignation.DesignationText != lookFor)
                                                _f67a_.Settings = cs.detailedDesignation.Settings;
                                            break;
                                        }
                            }
                        }
                    }
                    else
                    {
                        source = circ.componentFromID(_f4f8_);
                        if (source == null && _f36_.Project != null)
                            source = _f36_.Project.componentFromID(_f4f8_, out m);
                        if (source != null)
                            _f6b4_.Text = source.designation;
                    }

                    _f67a_.InheritFromID = _f4f8_;
                    _f67a_.InheritFromPrimarySymbol = _f6c4_.SelectedIndex == 1;
                    // For symbol usage, the ID text is taken from the source's combined detailed
                    // text when enabled, otherwise from its plain designation.
                    if (_f6c4_.SelectedIndex == 1) // symbol usage
                    {
                        if (source == null)
                            source = circ.componentFromID(_f4f8_);
                        if (source == null && _f36_.Project != null)
                            source = _f36_.Project.componentFromID(_f4f8_, out m);
                        if (source != null)
                        {
                            if (source.detailedDesignation.Enabled)
                                _f6a6_.Text = source.detailedDesignation.CombinedText;
                            else
                                _f6a6_.Text = source.designation;
                        }
                    }
                }
                else
                    _f67a_.InheritFromID = 0;
        void BtnRowUp_Click(object sender, EventArgs e)
        void BtnRowDown_Click(object sender, EventArgs e)
        void DataGridAttributes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        void BtnClearRows_Click(object sender, EventArgs e)
        void RowCount_ValueChanged(object sender, EventArgs e)
        private void DataGridAttributes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
                GalriVia.FTModel m = circ;
                GalriVia.FTComponent c = circ.componentFromID(id);
                // Falls back to the project, which also reports the model that owns the component;
                // that model is used for undo and refresh.
                if (c == null && _f36_.Project != null)
                    c = _f36_.Project.componentFromID(id, out m);

                // Only process connectors are handled here; the signal grid has its own handler.
                if (c == null || c.type != GalriVia.FTDrawObject.FTType.ProcessConnector)
                    return;

                // Everything up to endUndoCollect forms one undo step, so the order matters.
                m.beginUndoCollect();
                foreach (GalriVia.FTComponent item in m.Components)
                    item.visualProperties.refreshScreenLayout();
                _f36_.DocumentChanged(m, false);
                // A click in the button column also runs the delete-module handler and shows the
                // owning page.
                if (_f697_.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
                {
                    btnDeleteModule_Click(sender, e);
                    _f36_.ChangePage(m);
                }
                if (c.visualProperties.visible)
                {
                    c.visualProperties.brushSwitchToStyle(GalriVia.FTComponent.FTVisual.BrushStyle.AnimatedHighlighted);
                    _f42_ = m;
                    _f5c8_ = c.ID;
                    // Starts the highlight countdown handled by FormDisposer.
                    _f43_ = 10;
                    _f41_.Start();
                }
                m.endUndoCollect();
                m.refreshAll();
            }
            catch
            {
            }
        }

        private void DataGridAttributes_RowsAdded(object sender,
            DataGridViewRowEventArgs e)
        {
            // Keeps the spinner in step with the real row count, without the placeholder, before
            // renumbering.
            _f698_.Value = _f697_.Rows.Count - 1;
            attributesShuffleKids();
        }

        private void DataGridAttributes_UserDeletingRow(object sender,
            DataGridViewRowCancelEventArgs e)
        {
            // A multi-row delete raises one event per row. The counter is set only on the first
            // event, to the number of selected rows.
            if (_f3d_ == 0)
                _f3d_ = _f697_.SelectedRows.Count;
        }

        private void DataGridAttributes_UserDeletedRow(object sender,
            DataGridViewRowEventArgs e)
        {
            // Renumbers only after the last row of the batch is gone, not once per row.
            if (--_f3d_ < 1)
                attributesShuffleKids();
        }

        void DataGridAttributes_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
                    first = GalriVia.FTStringTools.PadNumbers(first);
                    second = GalriVia.FTStringTools.PadNumbers(second);
                    e.SortResult = string.Compare(first, second);
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }

        void DataGridSignals_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                var row = _f6b7_.Rows[e.RowIndex];

                if (row.Tag == null || row.IsNewRow)
                    return;
                long id = (long)row.Tag;

                GalriVia.FTModel m = circ;
                GalriVia.FTComponent c = circ.componentFromID(id);
                if (c == null && _f36_.Project != null)
                    c = _f36_.Project.componentFromID(id, out m);

                // Same flow as the connector grid, restricted to signal connectors.
                if (c == null || c.type != GalriVia.FTDrawObject.FTType.SignalConnector)
                    return;

                m.beginUndoCollect();
                foreach (GalriVia.FTComponent item in m.Components)
                    item.visualProperties.refreshScreenLayout();
                _f36_.DocumentChanged(m, false);
                if (_f6b7_.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
                {
                    btnDeleteModule_Click(sender, e);
                    _f36_.ChangePage(m);
                }
                if (c.visualProperties.visible)
                {
                    c.visualProperties.brushSwitchToStyle(GalriVia.FTComponent.FTVisual.BrushStyle.AnimatedHighlighted);
                    _f42_ = m;
                    _f5c8_ = c.ID;
                    _f43_ = 10;
                    _f41_.Start();
                }
                m.endUndoCollect();
                m.refreshAll();
            }
            catch
            {
            }
        }

        void CompHighDetailUpdate(GalriVia.FTComponent.FTVisual.LineStyle style)
        {
            GalriVia.FTComponent c = circ.componentFromID(highlightID);
            if (c == null)
            {
                this.Close();
                return;
            }
            UpdateForm(c);
        }

        private void cb3d_CheckedChanged(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.componentFromID(highlightID);
            if (c == null)
            {
                this.Close();
                return;
            }
            if (_f6ad_.Visible)
            {
                // When checked, the colour is copied from the other control before the control is
                // enabled.
                if (_f3b7_.Checked)
                {
                    _f6ad_.color = _f3a7_.color;
                }
                _f6ad_.Enabled
                    = _f3b7_.Checked;
            }
            UpdateForm(c);
        }

        private void GuiAttributeList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        void GuiCellReeval(object sender, DataGridViewCellEventArgs e)
        void InheritSource_DropDown(object sender, EventArgs e)
        {
            inheritEventHandling = true;
            inheritEventHandling = false;
        }

        void InheritSource_Enter(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.componentFromID(highlightID);
            if (c == null)
            {
                this.Close();
                return;
            }
            inheritEventHandling = true;
            inheritEventHandling = false;
        }

        void CompCopyAttributeList(object sender, EventArgs e)
        {
            GalriVia.FTComponent c = circ.componentFromID(highlightID);
            if (c == null)
            {
                this.Close();
                return;
            }
            // Set for the whole dialog so CompUseAttributeClick ignores change events raised while
            // fields are filled in here.
            inheritEventHandling = true;

            GalriVia.FTProject proj = null;
            if (_f36_.Project != null && _f36_.Project.ComponentCollection != null
                && _f36_.Project.ComponentCollection.Contains(circ))
                proj = _f36_.Project;
            else
                proj = new GalriVia.FTProject("");

            List<long> forbiden_ids = new List<long>();
            string proposedName = "";
            if (!string.IsNullOrEmpty(_f6b4_.Text))
            {
                proposedName = _f6b4_.Text;
                if (_f36_.Project != null && _f36_.Project.ComponentCollection != null
                    && _f36_.Project.ComponentCollection.Contains(circ))
                {
                    foreach (GalriVia.FTModel m in _f36_.Project.ComponentCollection)
                        foreach (GalriVia.FTComponent cs in m.Components)
                            if (!cs.hide && cs.detailedDesignation.Enabled
                                && cs.ID != c.ID
                                && !cs.hideInMenus && !cs.hideInManual
                                && proposedName == cs.designation)
                            {
                                // A matching name in another model is qualified with that model's
                                // prefix so the browser can find it.
                                proposedName = proj.ComponentCollection.ModelPrefix(m) + "." + cs.designation;
                                break;
                            }
                }
            }
            if (_f36_.Project != null && _f36_.Project.ComponentCollection != null
                && _f36_.Project.ComponentCollection.Contains(circ))
            {
                foreach (GalriVia.FTModel m in _f36_.Project.ComponentCollection)
                    foreach (GalriVia.FTComponent cs in m.Components)
                        if (cs.hideInMenus || cs.hideInManual || cs.hideInBrowser)
                            forbiden_ids.Add(cs.ID);
            }
            else
                foreach (GalriVia.FTComponent cs in circ.Components)
                    if (cs.hideInMenus || cs.hideInManual || cs.hideInBrowser)
                        forbiden_ids.Add(cs.ID);
            // The component itself is always excluded, so it cannot inherit from itself.
            forbiden_ids.Add(c.ID);
            BrowseObjectsCtrl.BrowseTreeObjectsForm dlg = new BrowseObjectsCtrl.BrowseTreeObjectsForm(
                 proj, circ, _f36_.BrowseTree.ImageList, true, false, false, false,
                 proposedName, null, forbiden_ids.ToArray());
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                if (dlg.resultFullName != null)
                {
                    _f4f8_ = dlg.idOfNamedSelectedObject;
                    int p = dlg.resultFullName.IndexOf('.');
                    // Everything up to and including the first dot (the model prefix) is removed
                    // from the full name.
                    if (p > 0)
                        dlg.resultFullName = dlg.resultFullName.Remove(0, p + 1);
                    _f6b4_.Text = dlg.resultLabel;
                    try
                    {
                        GalriVia.FTModel om;
                        GalriVia.FTComponent c2 = proj.componentFromID(_f4f8_, out om);
                        // Settings are copied only when the picked component's designation differs
                        // from this one's full designation.
                        if (c2 != null && c.fullDesignation != c2.designation)
                            _f67a_.Settings = c2.detailedDesignation.Settings;
                    }
                    catch
                    {
                    }
                }
                CompHighlightUsage_Click(c);
            }
            inheritEventHandling = false;
        }

        void CompUseAttributeClick(object sender, EventArgs e)
        {
            if (inheritEventHandling)
                return;
            GalriVia.FTComponent c = circ.componentFromID(highlightID);
            if (c == null)
            {
                this.Close();
                return;
            }
            // A manual change clears the stored source ID, so CompHighlightUsage_Click searches
            // again by the typed name.
            _f4f8_ = 0;
            CompHighlightUsage_Click(c);
        }

        void cbShowNotesInGui_CheckedChanged(object sender, EventArgs e)
        {
            if (_f4ff_)
                return;
            foreach (DataGridViewRow r in _f5fe_.Rows)
            {
                try
                {
                    // If a Notes row already exists, only its show flag is toggled and no row is
                    // added.
                    if (r.Cells[0].Value != null)
                    {
                        string key = r.Cells[0].Value.ToString();
                        if (r.Cells[0].Tag != null && r.Cells[0].Tag is string)
                        {
                            key = (string)r.Cells[0].Tag;
                            if (!string.IsNullOrEmpty(key) && key == GalriVia.FTAttributeNames.Notes)
                            {
                                r.Cells[2].Value = _f6b5_.Checked;
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            if (_f6b5_.Checked)
            {
                try
                {
                    DataGridViewCellStyle styleForGreyish = new DataGridViewCellStyle();
                    styleForGreyish.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                    string Prefix = circ.DesignationPrefix(_f36_.Project);
                    DataGridViewTextBoxCell keyCell = new DataGridViewTextBoxCell();
                    int lines = 1;
                    string label = GalriVia.FTAttributeNames.Notes;
                    label = GalriVia.FTLabelText.AdaptToPrefix(label, Prefix);
                    keyCell.Style = styleForGreyish;
                    keyCell.Tag = GalriVia.FTAttributeNames.Notes;
                    keyCell.Value = label;
                    DataGridViewTextBoxCell valueCell = new DataGridViewTextBoxCell();
                    string text = _f94_.Text;
                    valueCell.Value = text;
                    // About one line per 80 characters. For example, 200 characters give 200 / 80
                    // + 1 = 3 lines, tripling the row height.
                    if (text != null && text.Length > 80)
                        lines = Math.Max(lines, text.Length / 80 + 1);
                    DataGridViewCheckBoxCell showCell = new DataGridViewCheckBoxCell();
                    showCell.Value = true;
                    DataGridViewTextBoxCell categoryCell = new DataGridViewTextBoxCell();
                    categoryCell.Value = "";
                    DataGridViewRow row = new DataGridViewRow();
                    row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (lines > 1)
                        row.Height *= lines;
                    row.Cells.Add(keyCell);
                    row.Cells.Add(valueCell);
                    row.Cells.Add(showCell);
                    row.Cells.Add(categoryCell);
                    _f5fe_.Rows.Add(row);
                    // The key cell is set read-only after the row is in the grid.
                    keyCell.ReadOnly = true;
                }
                catch
                {
                }
            }
        }

        void InheritSource_DropDownClosed(object sender, EventArgs e)
        {
            inheritEventHandling = true;
            inheritEventHandling = false;
        }
    }
}
