/*
 * Recomputes the enabled, checked, text and shortcut state of the main form's menu items, toolbar
 * buttons, undo/redo drop-downs and the active diagram's context menu from the current application
 * state. UpdateMenus reads the active diagram window and its circuit, the active project, the
 * project and component library windows, the clipboard and the installed printers. It writes the
 * results onto menu items and their matching toolbar buttons, usually in one chained assignment so
 * that both members of a pair always agree. Flags gathered section by section are handed in one
 * call to the diagram's UpdateContextMenu, so every section that sets a flag has to run before
 * that call. Each diagram window is then told to refresh its own state.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Printing;
using GalriVia;

namespace EvviVan
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Takes no arguments and rebuilds the whole command state from scratch on every call, so
        /// it can be called after any change. Most sections test active_diagram and its circuit
        /// again rather than relying on earlier sections, which lets a section be moved or removed
        /// without breaking the null checks of the others. Sections that write an item only inside
        /// a guarded branch leave that item unchanged when the guard fails.
        /// </summary>
        public void UpdateMenus()
        {
            // The outer catch swallows any exception. A failure partway through stops all later
            // updates, and those items keep whatever state the previous call gave them.
            try
            {
                // Menu_.Hide is called on menuStrip1 before any item is touched.
                Menu_.Hide(menuStrip1);

                // Every flag starts false and is set only by a section whose guard passes, so with
                // no diagram, an external-data circuit or the parts list view, the context menu
                // receives false for those flags. Some flags carry results their names do not
                // suggest: can_get_properties holds the CanUngroup result and can_get_size holds
                // the CanEditProperties result.
                Boolean selection_exists = false, has_selection = false, can_delete = false, can_rotate = false, can_mirror = false,
                    has_center_connections = false, can_group = false, can_edit_annotations = false, can_get_properties = false, can_get_size = false, can_align = false,
                    has_clipboard_data = false;

                // Runs only when a source file is set and op_system is available; otherwise its
                // Checked value is left as it was. When it runs, the item is checked unless
                // Globals.edition equals the literal compared here.
                if (!string.IsNullOrEmpty(this.source_file) && this.op_system.Available)
                    this.op_system.Checked = (GalriVia.Globals.edition != "XX");

                bool is_installed_printer;

                // Querying the installed printers can throw. This inner empty catch confines such
                // a failure to the file items, so undo/redo and the later sections still run.
                try
                {
                    is_installed_printer = (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0);

                    if (this.active_diagram != null && this.active_diagram.circuit != null)
                    {
                        // A chained assignment evaluates from right to left, so the menu item and
                        // the toolbar button both end up with the same value.
                        MenuItemSaveFile.Enabled = ToolStripButtonSave.Enabled = true;
                        MenuItemSaveFileAs.Enabled = true;
                        MenuItemCloseFile.Enabled = true;

                        // && binds tighter than ||, so printing needs a printer plus either shapes
                        // on this diagram or an active project with at least one diagram. Example:
                        // a printer is installed, this diagram is empty, and the project holds 2
                        // diagrams, so Print is enabled.
                        ToolStripButtonPrint.Enabled = MenuItemPrintFile.Enabled = is_installed_printer &&
                            (this.active_diagram.circuit.shapes.Count > 0 || Project.active_project != null && Project.active_project.diagrams.Count > 0);

                        MenuItemExportCircuit.Enabled = this.active_diagram.circuit.shapes.Count > 0;

                        // Preview needs both shapes and a printer. Page setup needs only a
                        // printer, so it stays available on an empty diagram.
                        MenuItemPagePreview.Enabled = ((this.active_diagram.circuit.shapes.Count > 0) && (is_installed_printer));
                        MenuItemPageSetup.Enabled = is_installed_printer;
                    }
                    else
                    {
                        ToolStripButtonSave.Enabled = MenuItemSaveFile.Enabled = false;
                        MenuItemSaveFileAs.Enabled = false;
                        MenuItemCloseFile.Enabled = false;

                        // With no diagram, Print depends only on the project having diagrams, and
                        // is_installed_printer is not consulted.
                        ToolStripButtonPrint.Enabled = MenuItemPrintFile.Enabled = Project.active_project != null && Project.active_project.diagrams.Count > 0;
                        MenuItemExportCircuit.Enabled = false;
                        MenuItemPagePreview.Enabled = MenuItemPageSetup.Enabled = false;
                    }
                }
                catch
                { }

                // undo/redo
                ToolStripSplitButtonUndo.DropDownItems.Clear();
                // Both drop-downs are cleared before they are rebuilt. Without the clear, each
                // call would append another copy of the history entries.
                ToolStripSplitButtonRedo.DropDownItems.Clear();

                // Undo and redo history is shown only for circuits whose external_data is None.
                // Any other case falls through to the final else, which disables both commands and
                // leaves their drop-downs empty.
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // undo

                    string action_name;
                    // The most recent undoable step sits at undo_index - 1, and entry undo_index
                    // is the first redoable one. The undo branch is taken only when the name
                    // returned for that entry is non-null and non-empty.
                    action_name = this.active_diagram.circuit.GetUndoActionName(this.active_diagram.circuit.undo_index - 1);

                    if ((action_name != null) && (action_name.Length > 0))
                    {
                        // The menu text combines the translated prefix with the translated action
                        // name, separated by ": ".
                        this.MenuItemUndo.Text = GalriVia.Globals.Translate("~MenuItemUndo") + ": " + GalriVia.Globals.Translate(action_name);
                        Int32 num_undos;

                        num_undos = 0;
                        // Walks from the newest step to the oldest. Each item's Name holds its
                        // history index as a string, and every item shares UndoDropDownItem_Click,
                        // so the handler can tell from Name which step was picked.
                        for (Int32 ii = this.active_diagram.circuit.undo_index - 1; ii >= 0; ii--)
                        {
                            ToolStripMenuItem next_undo = new ToolStripMenuItem();
                            next_undo.Name = ii.ToString();
                            next_undo.Text = GalriVia.Globals.Translate(this.active_diagram.circuit.GetUndoActionName(ii));
                            next_undo.Click += new EventHandler(UndoDropDownItem_Click);

                            this.ToolStripSplitButtonUndo.DropDownItems.Add(next_undo);

                            // The list is capped at 25 entries. Example: with undo_index 40, items
                            // 39 down to 15 are listed, and because 25 < 40 a separator and a
                            // summary item reading "40 " plus the translated text are appended.
                            if (++num_undos >= 25)
                            {
                                try
                                {
                                    // A summary is added only when history remains unlisted. With
                                    // undo_index exactly 25, the loop reaches ii = 0 as num_undos
                                    // hits 25, the test 25 < 25 fails, and no summary is added.
                                    if (num_undos < this.active_diagram.circuit.undo_index)
                                    {
                                        ToolStripSeparator tss = new ToolStripSeparator();
                                        ToolStripSplitButtonUndo.DropDownItems.Add(tss);

                                        next_undo = new ToolStripMenuItem();
                                        // The summary item is named "0", the oldest index, and
                                        // uses the same handler as the regular entries.
                                        next_undo.Name = "0";
                                        next_undo.Text = this.active_diagram.circuit.undo_index.ToString() + " " + GalriVia.Globals.Translate("~MenuItemUndoRedoNActions");
                                        next_undo.Click += new EventHandler(UndoDropDownItem_Click);

                                        this.ToolStripSplitButtonUndo.DropDownItems.Add(next_undo);
                                    }
                                }
                                catch
                                { }

                                // The loop stops once the cap is reached, whether or not a summary
                                // item was added.
                                break;
                            }
                        }

                        this.ToolStripSplitButtonUndo.Enabled = this.MenuItemUndo.Enabled = true;
                    }
                    else
                        this.ToolStripSplitButtonUndo.Enabled = this.MenuItemUndo.Enabled = false;

                    // redo
                    action_name = this.active_diagram.circuit.GetUndoActionName(this.active_diagram.circuit.undo_index);

                    // Redo starts at entry undo_index itself, one past the newest undo. An empty
                    // or null name disables both the redo button and the menu item.
                    if ((action_name != null) && (action_name.Length > 0))
                    {
                        this.MenuItemRedo.Text = GalriVia.Globals.Translate("~MenuItemRedo") + ": " + GalriVia.Globals.Translate(action_name);
                        Int32 num_redos;

                        num_redos = 0;
                        // Walks forward from undo_index up to undo_count - 1, so the oldest
                        // redoable step comes first.
                        for (Int32 ii = this.active_diagram.circuit.undo_index; ii < this.active_diagram.circuit.undo_count; ii++)
                        {
                            ToolStripMenuItem next_redo = new ToolStripMenuItem();
                            next_redo.Name = ii.ToString();
                            next_redo.Text = GalriVia.Globals.Translate(this.active_diagram.circuit.GetUndoActionName(ii));
                            next_redo.Click += new EventHandler(RedoDropDownItem_Click);

                            this.ToolStripSplitButtonRedo.DropDownItems.Add(next_redo);

                            // Uses the same 25-entry cap as undo. Example: with undo_index 10 and
                            // undo_count 50, items 10 to 34 are listed, then 25 < 40 appends a
                            // summary reading "40 ..." whose Name is "49".
                            if (++num_redos >= 25)
                            {
                                try
                                {
                                    if (num_redos < this.active_diagram.circuit.undo_count - this.active_diagram.circuit.undo_index)
                                    {
                                        ToolStripSeparator tss = new ToolStripSeparator();
                                        ToolStripSplitButtonRedo.DropDownItems.Add(tss);

                                        next_redo = new ToolStripMenuItem();
                                        // The summary carries the last history index, undo_count -
                                        // 1, as its Name.
                                        next_redo.Name = (this.active_diagram.circuit.undo_count - 1).ToString();
                                        next_redo.Text = (this.active_diagram.circuit.undo_count - this.active_diagram.circuit.undo_index).ToString() + " " + GalriVia.Globals.Translate("~MenuItemUndoRedoNActions");
                                        next_redo.Click += new EventHandler(RedoDropDownItem_Click);

                                        this.ToolStripSplitButtonRedo.DropDownItems.Add(next_redo);
                                    }
                                }
                                catch
                                { }

                                break;
                            }
                        }

                        this.ToolStripSplitButtonRedo.Enabled = this.MenuItemRedo.Enabled = true;
                    }
                    else
                        this.ToolStripSplitButtonRedo.Enabled = this.MenuItemRedo.Enabled = false;
                }
                else
                {
                    // Covers the case of no diagram, no circuit or external data. The drop-downs
                    // were already cleared above, so both are left empty.
                    this.ToolStripSplitButtonUndo.Enabled = this.MenuItemUndo.Enabled = false;
                    this.ToolStripSplitButtonRedo.Enabled = this.MenuItemRedo.Enabled = false;
                }



                // copy/paste
                if (this.active_diagram != null && this.active_diagram.circuit != null)
                {
                    if (this.active_diagram.circuit.external_data == external_file_data_.None)
                    {
                        // Editing commands are enabled only while the circuit drawing is the
                        // active child view. The parts list view disables them all in the else
                        // branch.
                        if (this.active_diagram.active_child_wind == ChildDiagFm.ChildWindTypes.Circuit)
                        {
                            // F12 is bound to exactly one of the two view items at a time, namely
                            // the item for the view that is not currently shown.
                            MenuItemViewCircuitDiagram.ShortcutKeys = Keys.None;
                            MenuItemViewPartsList.ShortcutKeys = Keys.F12;

                            // When shapes are selected, cut, copy and delete are enabled, and both
                            // has_selection and selection_exists are set for the context menu.
                            if (this.active_diagram.circuit.GetSelectedShapes().Count > 0)
                            {
                                has_selection = selection_exists = true;
                                ToolStripButtonCut.Enabled = MenuItemCut.Enabled = true;
                                ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = true;
                                MenuItemDelete.Enabled = true;
                                can_delete = true;
                            }
                            else
                            {
                                ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                                ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;

                                // With nothing selected, Delete can still be enabled when
                                // HasDeletableObjects(true) reports something. In that case
                                // selection_exists becomes true while has_selection stays false,
                                // and the context menu receives this difference.
                                if (this.active_diagram.circuit.HasDeletableObjects(true))
                                    MenuItemDelete.Enabled = selection_exists = true;
                                else
                                    MenuItemDelete.Enabled = false;
                            }

                            GalriVia.Clipboard_ ttt;
                            // The Clipboard_ instance is built with null and used here only to
                            // query HasData.
                            ttt = new GalriVia.Clipboard_(null);

                            // A locked circuit disables paste whatever the clipboard holds.
                            // Otherwise !(!A && !B) || C reduces to A || B || C. Example: with no
                            // own clipboard data, no image and some text present, paste is
                            // enabled, and has_clipboard_data mirrors the result.
                            if (this.active_diagram.circuit.is_locked)
                                has_clipboard_data = ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                            else
                                has_clipboard_data = ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = !(!ttt.HasData() && !this.HasClipboardImage()) || this.HasClipboardText();
                        }
                        else
                        {
                            // In the parts list view F12 moves to the circuit diagram item.
                            // Selection and clipboard flags stay false, so the context menu is
                            // also built with these commands off.
                            MenuItemViewPartsList.ShortcutKeys = Keys.None;
                            MenuItemViewCircuitDiagram.ShortcutKeys = Keys.F12;

                            has_selection = selection_exists = false;

                            ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                            ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;

                            MenuItemDelete.Enabled = false;

                            ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                        }
                    }
                    else
                    {
                        // A circuit with external data gets no editing commands at all.
                        ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                        ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                        ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                        MenuItemDelete.Enabled = false;
                    }

                }
                else if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild == this.comp_wnd))
                {
                    // When no diagram with a circuit is active but the component library window is
                    // the active MDI child, only Copy can be enabled, as reported by
                    // comp_wnd.CanCopy.
                    ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = this.comp_wnd.CanCopy();
                    ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                    ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                    MenuItemDelete.Enabled = false;
                }
                else
                {
                    // Any other active window disables all four editing commands.
                    ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                    ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                    ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                    MenuItemDelete.Enabled = false;
                }


                // group/ungroup
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // CanGroup is called twice with different third arguments. The call whose
                    // third argument is true decides the center connections item, and
                    // MenuItemAutoint shares the group result.
                    can_group = this.active_diagram.CanGroup(true, false, false);
                    can_get_properties = this.active_diagram.CanUngroup(true);
                    has_center_connections = this.active_diagram.CanGroup(true, false, true);
                }

                // These assignments sit outside the if, so without a usable circuit the items
                // receive the false defaults from the declaration.
                this.MenuItemGroup.Enabled = can_group;
                this.MenuItemAutoint.Enabled = can_group;
                this.MenuItemUngroup.Enabled = can_get_properties;
                this.MenuItemCenterConnections.Enabled = has_center_connections;

                // mirror/rotate
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // A single mirror flag drives the general mirror item and both the horizontal
                    // and vertical ones, together with their toolbar buttons.
                    can_mirror = this.active_diagram.CanMirror(1, 1);
                    can_rotate = this.active_diagram.CanRotate(0);
                }

                this.ToolStripButtonRotate.Enabled = this.MenuItemRotate.Enabled = can_rotate;
                this.MenuItemMirror.Enabled = can_mirror;
                this.MenuItemMirrorHorizontally.Enabled = this.ToolStripButtonHMirror.Enabled = can_mirror;
                this.MenuItemMirrorVertically.Enabled = this.ToolStripButtonVMirror.Enabled = can_mirror;

                // objects aligning
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // One CanAlign query with Align.None decides all six alignment directions at
                    // once.
                    can_align = this.active_diagram.CanAlign(ChildDiagFm.Align.None);
                }

                this.MenuItemAlign.Enabled = can_align;
                this.ToolStripButtonAlignLeft.Enabled = this.MenuItemAlignLeft.Enabled = can_align;
                this.ToolStripButtonAlignHCenter.Enabled = this.MenuItemAlignHCenter.Enabled = can_align;
                this.ToolStripButtonAlignRight.Enabled = this.MenuItemAlignRight.Enabled = can_align;
                this.ToolStripButtonAlignTop.Enabled = this.MenuItemAlignTop.Enabled = can_align;
                this.ToolStripButtonAlignVCenter.Enabled = this.MenuItemAlignVCenter.Enabled = can_align;
                this.ToolStripButtonAlignBottom.Enabled = this.MenuItemAlignBottom.Enabled = can_align;

                // drawing engine mode
                this.MenuItemEnableScale.Checked = this.ToolStripButtonEnableScale.Checked = this.enableDrawingEngineScale;
                // These checked states copy form-level fields and drawing_options, and they are
                // updated even when no diagram is open.
                this.MenuItemEnableRotate.Checked = this.ToolStripButtonEnableRotate.Checked = this.enableDrawingEngineRotation;
                this.MenuItemEditPolyline.Checked = this.ToolStripButtonEditPolyLine.Checked = this.editPolylineMode;
                this.MenuItemConnectAutomatically.Checked = this.ToolStripButtonConnectAutomatically.Checked = this.drawing_options.AutomaticConnectAndDisconnect;

                // view menu
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // Active fluid and fluid volume both take their checked state from
                    // IsActiveFluidShown. The null tests inside repeat the enclosing guard.
                    this.MenuItemViewActiveFluid.Checked = this.active_diagram != null && this.active_diagram.IsActiveFluidShown();

                    // Active fluid can be toggled only when the circuit has at least one shape.
                    this.MenuItemViewActiveFluid.Enabled = this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.shapes.Count > 0;
                    // Edit annotations needs exactly one selected shape of kind 2, so zero, or two
                    // or more, disables it. Outside this branch the item keeps its earlier Enabled
                    // state, while can_edit_annotations stays false.
                    can_edit_annotations = this.MenuItemViewEditAnnotations.Enabled = this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.GetSelectedShapesOfKind(2).Count == 1;

                    this.MenuItemViewFluidVolume.Checked = this.active_diagram != null && this.active_diagram.IsActiveFluidShown();
                    this.MenuItemShowVoltageAndDirectionArrows.Checked = this.active_diagram != null && this.active_diagram.IsVoltageAndDirectionArrowsShown();
                }


                // show circ diag/parts list
                if (this.active_diagram != null && this.active_diagram.circuit != null)
                {
                    // This branch and the parts list branch below are separate ifs. If
                    // active_child_wind is neither value, none of these view items change.
                    if (this.active_diagram.active_child_wind == ChildDiagFm.ChildWindTypes.Circuit)
                    {
                        this.MenuItemViewPartsList.Checked = false;
                        this.MenuItemViewCircuitDiagram.Checked = true;

                        // Zoom in stops at a factor of 100 and zoom out at 0.01. Example: at
                        // GetZoom() == 100, Zoom In is disabled and Zoom Out remains enabled.
                        this.MenuItemViewZoomIn.Enabled = this.ToolStripButtonZoomIn.Enabled = this.active_diagram.GetZoom() < 100;
                        this.MenuItemViewZoomOut.Enabled = this.ToolStripButtonZoomOut.Enabled = this.active_diagram.GetZoom() > 0.01;
                        this.MenuItemFitToWindow.Enabled = this.ToolStripButtonFitToWindow.Enabled = this.active_diagram.circuit.shapes.Count > 0;
                        this.MenuItemViewZoomRect.Enabled = this.ToolStripButtonZoomRect.Enabled = this.active_diagram.circuit.shapes.Count > 0;
                        // Fit-to-window and zoom rectangle are meaningless on an empty drawing, so
                        // both need at least one shape. The zoom rectangle's checked state
                        // reflects whether that mode is active.
                        this.MenuItemViewZoomRect.Checked = this.ToolStripButtonZoomRect.Checked = this.active_diagram.IsZoomRectMode();
                        // Previous view is enabled only while zoom_is_in_effect is set on the
                        // diagram.
                        this.MenuItemViewPreviousView.Enabled = this.ToolStripButtonLastView.Enabled = this.active_diagram.zoom_is_in_effect;
                        this.MenuItemViewNoZoom.Enabled = this.ToolStripButtonNoZoom.Enabled = true;
                        // The zoom is a floating-point value, so "no zoom" is detected with an
                        // epsilon comparison against 1 rather than ==.
                        this.ToolStripButtonNoZoom.Checked = GalriVia.MathUtils.equalsEps(this.active_diagram.GetZoom(), 1f);
                        this.MenuItemShowGrid.Enabled = this.ToolStripButtonViewGrid.Enabled = true;
                        this.MenuItemShowGrid.Checked = this.ToolStripButtonViewGrid.Checked = this.active_diagram.ViewGrid;
                        this.MenuItemShowPageDividers.Enabled = this.ToolStripButtonViewPageDividers.Enabled = true;
                        this.MenuItemShowPageDividers.Checked = this.ToolStripButtonViewPageDividers.Checked = this.active_diagram.ViewPageDividers;
                        this.MenuItemShowRulers.Enabled = this.ToolStripButtonViewRulers.Enabled = true;
                        this.MenuItemShowRulers.Checked = this.ToolStripButtonViewRulers.Checked = this.active_diagram.ViewRulers;
                        this.MenuItemShowPageBorders.Enabled = this.ToolStripButtonViewPageBorders.Enabled = true;
                        this.MenuItemShowPageBorders.Checked = this.ToolStripButtonViewPageBorders.Checked = this.active_diagram.ViewPageBorders;

                        this.MenuItemDisplaySwitchingElementsTable.Enabled = true;
                        this.MenuItemDisplaySwitchingElementsTable.Checked = this.active_diagram.circuit.ViewSwitchingElementsTable;

                        this.MenuItemDisplayConnectorDescriptions.Enabled = true;
                        // Each of the three items is checked when attribute_diplay equals its own
                        // value, so at most one of them is checked.
                        this.MenuItemDisplayConnectorDescriptionsAll.Checked = (this.active_diagram.circuit.attribute_diplay == GalriVia.Circuit.Attr_display.All);
                        this.MenuItemDisplayConnectorDescriptionsIndividual.Checked = (this.active_diagram.circuit.attribute_diplay == GalriVia.Circuit.Attr_display.Individual_selection);
                        this.MenuItemDisplayConnectorDescriptionsNone.Checked = (this.active_diagram.circuit.attribute_diplay == GalriVia.Circuit.Attr_display.None);

                        this.MenuItemDisplayTerminalDirections.Enabled = true;
                        // Terminal direction display follows the same rule as the connector
                        // descriptions, using term_dir_diplay.
                        this.MenuItemDisplayTerminalDirectionsAll.Checked = (this.active_diagram.circuit.term_dir_diplay == GalriVia.Circuit.Attr_display.All);
                        this.MenuItemDisplayTerminalDirectionsIndividual.Checked = (this.active_diagram.circuit.term_dir_diplay == GalriVia.Circuit.Attr_display.Individual_selection);
                        this.MenuItemDisplayTerminalDirectionsNone.Checked = (this.active_diagram.circuit.term_dir_diplay == GalriVia.Circuit.Attr_display.None);

                        this.MenuItemDisplayStandardPartsComponents.Enabled = true;

                    }

                    if (this.active_diagram.active_child_wind == ChildDiagFm.ChildWindTypes.Parts_list)
                    {
                        this.MenuItemViewPartsList.Checked = true;
                        this.MenuItemViewCircuitDiagram.Checked = false;

                        // The parts list has no canvas, so zoom and the grid, border, divider and
                        // ruler toggles are disabled and unchecked.
                        this.MenuItemViewZoomIn.Enabled = this.ToolStripButtonZoomIn.Enabled = false;
                        this.MenuItemViewZoomOut.Enabled = this.ToolStripButtonZoomOut.Enabled = false;
                        this.MenuItemFitToWindow.Enabled = this.ToolStripButtonFitToWindow.Enabled = false;
                        this.MenuItemViewZoomRect.Enabled = this.ToolStripButtonZoomRect.Enabled = false;
                        this.MenuItemViewZoomRect.Checked = this.ToolStripButtonZoomRect.Checked = false;
                        this.MenuItemViewPreviousView.Enabled = this.ToolStripButtonLastView.Enabled = false;
                        this.MenuItemViewNoZoom.Enabled = this.ToolStripButtonNoZoom.Enabled = false;
                        this.MenuItemShowGrid.Enabled = this.ToolStripButtonViewGrid.Enabled = false;
                        this.MenuItemShowGrid.Checked = this.ToolStripButtonViewGrid.Checked = false;
                        this.MenuItemShowPageBorders.Enabled = this.ToolStripButtonViewPageBorders.Enabled = false;
                        this.MenuItemShowPageBorders.Checked = this.ToolStripButtonViewPageBorders.Checked = false;

                        // Display options that belong to the drawing are switched off while the
                        // parts list is shown.
                        this.MenuItemDisplaySwitchingElementsTable.Enabled = false;
                        this.MenuItemDisplaySwitchingElementsTable.Checked = false;
                        this.MenuItemDisplayConnectorDescriptions.Enabled = false;
                        this.MenuItemDisplayTerminalDirections.Enabled = false;

                        this.MenuItemShowPageDividers.Enabled = this.ToolStripButtonViewPageDividers.Enabled = false;
                        this.MenuItemShowPageDividers.Checked = this.ToolStripButtonViewPageDividers.Checked = false;
                        this.MenuItemShowRulers.Enabled = this.ToolStripButtonViewRulers.Enabled = false;
                        this.MenuItemShowRulers.Checked = this.ToolStripButtonViewRulers.Checked = false;

                        this.MenuItemDisplayStandardPartsComponents.Enabled = false;
                    }
                }
                else
                {
                    // With no circuit, the canvas toggles are reset. The switching table,
                    // connector description and terminal direction items are not written here and
                    // keep their previous state.
                    this.MenuItemViewZoomIn.Enabled = this.ToolStripButtonZoomIn.Enabled = false;
                    this.MenuItemViewZoomOut.Enabled = this.ToolStripButtonZoomOut.Enabled = false;
                    this.MenuItemFitToWindow.Enabled = this.ToolStripButtonFitToWindow.Enabled = false;
                    this.MenuItemViewZoomRect.Enabled = this.ToolStripButtonZoomRect.Enabled = false;
                    this.MenuItemViewZoomRect.Checked = this.ToolStripButtonZoomRect.Checked = false;
                    this.MenuItemViewPreviousView.Enabled = this.ToolStripButtonLastView.Enabled = false;
                    this.MenuItemViewNoZoom.Enabled = this.ToolStripButtonNoZoom.Enabled = false;
                    this.MenuItemShowGrid.Enabled = this.ToolStripButtonViewGrid.Enabled = false;
                    this.MenuItemShowGrid.Checked = this.ToolStripButtonViewGrid.Checked = false;
                    this.MenuItemShowPageBorders.Enabled = this.ToolStripButtonViewPageBorders.Enabled = false;
                    this.MenuItemShowPageBorders.Checked = this.ToolStripButtonViewPageBorders.Checked = false;
                    this.MenuItemShowPageDividers.Enabled = this.ToolStripButtonViewPageDividers.Enabled = false;
                    this.MenuItemShowPageDividers.Checked = this.ToolStripButtonViewPageDividers.Checked = false;
                    this.MenuItemShowRulers.Enabled = this.ToolStripButtonViewRulers.Enabled = false;
                    this.MenuItemShowRulers.Checked = this.ToolStripButtonViewRulers.Checked = false;
                    this.MenuItemDisplayStandardPartsComponents.Enabled = false;
                }

                // These three items depend only on a diagram window being active, even when it has
                // no circuit.
                this.MenuItemSetViewScale.Enabled = (this.active_diagram != null);
                this.MenuItemViewCircuitDiagram.Enabled = (this.active_diagram != null);
                this.MenuItemViewPartsList.Enabled = (this.active_diagram != null);

                // snap points
                this.toolStripButtonSnapGrid.Checked = this.drawing_options.IsGridSnapEnabled;
                // Snap buttons mirror drawing_options and are updated regardless of any diagram.
                this.toolStripButtonSnapEndPoint.Checked = this.drawing_options.IsEndPointSnapEnabled;
                this.toolStripButtonSnapMidPoint.Checked = this.drawing_options.IsMidPointSnapEnabled;
                this.toolStripButtonSnapCenter.Checked = this.drawing_options.IsCenterSnapEnabled;
                this.toolStripButtonSnapIntersection.Checked = this.drawing_options.IsIntersectionSnapEnabled;
                this.toolStripButtonSnapConnector.Checked = this.drawing_options.IsConnectorSnapEnabled;

                // drawing menu
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // Drawing mode buttons are refreshed only for a usable circuit. Otherwise they
                    // keep their last checked state.
                    this.MenuItemDrawConductionLine.Checked = this.ToolStripButtonDrawConductionLine.Checked = this.active_diagram.IsDrawConductionLineMode();
                    this.MenuItemDrawLine.Checked = this.ToolStripButtonDrawLine.Checked = this.active_diagram.IsDrawLineMode();
                    this.MenuItemDrawPolyLine.Checked = this.ToolStripButtonDrawPolyLine.Checked = this.active_diagram.IsDrawPolyLineMode();
                    this.MenuItemDrawRectangle.Checked = this.ToolStripButtonDrawRectangle.Checked = this.active_diagram.IsDrawRectangleMode();
                    this.MenuItemDrawCircle.Checked = this.ToolStripButtonDrawCircle.Checked = this.active_diagram.IsDrawCircleMode();
                    this.MenuItemDrawEllipse.Checked = this.ToolStripButtonDrawEllipse.Checked = this.active_diagram.IsDrawEllipseMode();
                    this.MenuItemDrawText.Checked = this.ToolStripButtonDrawText.Checked = this.active_diagram.IsDrawTextMode();
                    this.MenuItemDrawImage.Checked = this.ToolStripButtonDrawImage.Checked = this.active_diagram.IsDrawImageMode();
                    this.MenuItemDrawPartsList.Checked = this.ToolStripButtonDrawPartsList.Checked = this.active_diagram.IsDrawPartsListMode();
                    // The terminal assignment diagram item shares its state with
                    // ToolStripButtonDrawListOrTable. The cable map and cable list items have no
                    // toolbar button paired here.
                    this.MenuItemDrawTerminalAssignmentDiagram.Checked = this.ToolStripButtonDrawListOrTable.Checked = this.active_diagram.IsDrawTerminalAssignmentDiagramMode();
                    this.MenuItemDrawCableMap.Checked = this.active_diagram.IsDrawCableMapMode();
                    this.MenuItemDrawCableList.Checked = this.active_diagram.IsDrawCableListMode();

                    // The five dimensioning modes each have a menu item and a toolbar button that
                    // are checked together.
                    this.MenuItemDimH.Checked = this.ToolStripButtonDimH.Checked = this.active_diagram.IsDimHMode();
                    this.MenuItemDimV.Checked = this.ToolStripButtonDimV.Checked = this.active_diagram.IsDimVMode();
                    this.MenuItemDimD.Checked = this.ToolStripButtonDimD.Checked = this.active_diagram.IsDimDMode();
                    this.MenuItemDimA.Checked = this.ToolStripButtonDimA.Checked = this.active_diagram.IsDimAMode();
                    this.MenuItemDimF.Checked = this.ToolStripButtonDimF.Checked = this.active_diagram.IsDimFMode();

                    this.MenuItemDrawTerm.Checked = this.ToolStripButtonDrawSingleTerminal.Checked = this.active_diagram.IsDrawTerminalMode();
                    this.MenuItemDrawTerms.Checked = this.ToolStripButtonDrawMultipleTerminals.Checked = this.active_diagram.IsDrawTerminalsMode();
                    this.MenuItemDrawCable.Checked = this.ToolStripButtonDrawCable.Checked = this.active_diagram.IsDrawCableMode();

                    // The edit-mode button reflects IsEditMode on the active diagram.
                    this.toolStripButtonEditMode.Checked = this.active_diagram.IsEditMode();
                }

                // project files menu
                this.MenuItemViewProject.Checked = (this.prj_wnd != null && this.prj_wnd.Visible);
                // The project view needs the project window, an active project and a non-null
                // Project.file_name. Its checked state follows whether prj_wnd is visible.
                this.MenuItemViewProject.Enabled = (this.prj_wnd != null && Project.active_project != null && Project.file_name != null);
                // The nested assignment computes the condition once and writes it to the
                // separator's Visible, then to the tab's Visible, then to its Enabled. Because &&
                // short-circuits, prj_wnd.Tag is read only when MenuItemViewProject is enabled,
                // which already requires prj_wnd to be non-null.
                this.ProjectFilesTab1.Enabled = (this.ProjectFilesTab1.Visible = this.pl_separator1.Visible = (this.MenuItemViewProject.Enabled && this.prj_wnd.Tag == this.ProjectFilesTab1));
                this.ProjectFilesTab2.Enabled = (this.ProjectFilesTab2.Visible = this.pl_separator2.Visible = (this.MenuItemViewProject.Enabled && this.prj_wnd.Tag == this.ProjectFilesTab2));

                // component library menu
                this.MenuItemViewCompLib.Checked = (this.comp_wnd != null && this.comp_wnd.Visible);
                this.MenuItemViewCompLib.Enabled = (this.comp_wnd != null);
                // Component library tabs follow the same pattern. A tab is shown only when
                // comp_wnd.Tag refers to that tab item, and the null case is covered by the
                // Enabled test.
                this.CompLibTab1.Enabled = (this.CompLibTab1.Visible = this.cl_separator1.Visible = (this.MenuItemViewCompLib.Enabled && this.comp_wnd.Tag == this.CompLibTab1));
                this.CompLibTab2.Enabled = (this.CompLibTab2.Visible = this.cl_separator2.Visible = (this.MenuItemViewCompLib.Enabled && this.comp_wnd.Tag == this.CompLibTab2));

                // component library
                if (this.comp_wnd != null)
                {
                    // Library maintenance commands ask comp_wnd each time, passing true. With no
                    // library window, all three are disabled.
                    this.MenuItemRemoveActiveLibrary.Enabled = this.comp_wnd.CanRemoveActiveLibrary(true);
                    this.MenuItemRenameActiveLibrary.Enabled = this.comp_wnd.CanRenameActiveLibrary(true);
                    this.MenuItemDuplicateActiveLibrary.Enabled = this.comp_wnd.CanDuplicateActiveLibrary(true);
                }
                else
                {
                    this.MenuItemRemoveActiveLibrary.Enabled = false;
                    this.MenuItemRenameActiveLibrary.Enabled = false;
                    this.MenuItemDuplicateActiveLibrary.Enabled = false;
                }

                // select all
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.circuit.shapes.Count > 0 && this.active_diagram.circuit.external_data == external_file_data_.None)
                    MenuItemSelectAll.Enabled = true;
                else
                    MenuItemSelectAll.Enabled = false;

                // project related items
                Boolean can_save_project = (Project.active_project != null);

                // Every project command depends only on there being an active project.
                MenuItemProjectProps.Enabled = can_save_project;
                MenuItemProjectPropsFooterLogo.Enabled = can_save_project;
                MenuItemManageCables.Enabled = can_save_project;
                MenuItemManageCrossReferences.Enabled = can_save_project;

                if (can_save_project && this.active_diagram != null)
                {
                    // The add and remove items are mutually exclusive, decided by whether the
                    // project already contains this diagram's circuit.
                    Boolean is_in_project = Project.active_project.Contains(this.active_diagram.circuit);

                    MenuItemAddActiveWindowToProject.Enabled = !is_in_project;
                    MenuItemRemoveActiveWindowFromProject.Enabled = is_in_project;
                }
                else
                {
                    MenuItemAddActiveWindowToProject.Enabled = false;
                    MenuItemRemoveActiveWindowFromProject.Enabled = false;
                }

                MenuItemProjectSave.Enabled = can_save_project;
                MenuItemProjectSaveAs.Enabled = can_save_project;
                MenuItemProjectPrint.Enabled = can_save_project;
                MenuItemProjectPrintPreview.Enabled = can_save_project;
                MenuItemProjectPageSetup.Enabled = can_save_project;
                MenuItemProjectRebuildListsTree.Enabled = can_save_project;
                MenuItemSaveProjectAsComponentLibrary.Enabled = can_save_project;

                // circuit diagram related items
                if (this.active_diagram != null)
                {
                    // Diagram-level commands need only an active diagram window, not a circuit.
                    this.MenuItemCircuitProps.Enabled = true;
                    this.MenuItemPartsListProps.Enabled = true;
                    this.MenuItemPaperSize.Enabled = true;
                    this.MenuItemCheckDrawing.Enabled = this.ToolStripButtonCheck.Enabled = true;
                    this.MenuItemCircuitLanguage.Enabled = true;
                    this.MenuItemCircuitLanguage.Enabled = true;
                    this.MenuItemEditProperties_.Enabled = true;
                    this.MenuItemShowObjectsPropsWind.Enabled = true;
                    this.MenuItemStdPartsWizard.Enabled = true;
                }
                else
                {
                    this.MenuItemCircuitProps.Enabled = false;
                    this.MenuItemPartsListProps.Enabled = false;
                    this.MenuItemPaperSize.Enabled = false;
                    this.MenuItemCheckDrawing.Enabled = this.ToolStripButtonCheck.Enabled = false;
                    this.MenuItemCircuitLanguage.Enabled = false;
                    this.MenuItemEditProperties_.Enabled = false;
                    this.MenuItemShowObjectsPropsWind.Enabled = false;
                    this.MenuItemStdPartsWizard.Enabled = false;
                }

                // window menu
                if (this.active_diagram != null && this.active_diagram.circuit != null)
                {
                    // Window commands require a circuit. Tiling and cascading need more than one
                    // diagram window, so with exactly 1 window they stay disabled.
                    this.MenuItemNewWindow.Enabled = true;
                    this.MenuItemShowHideObjectsPropertiesWindow.Enabled = true;
                    this.MenuItemShowHideObjectsPropertiesWindow.Checked = (this.props_wnd != null && this.props_wnd.Visible);

                    this.MenuItemTileWindowsHorizontal.Enabled = (this.diagram_windows.Count > 1);
                    this.MenuItemTileWindowsVertical.Enabled = (this.diagram_windows.Count > 1);
                    this.MenuItemCascadeWindows.Enabled = (this.diagram_windows.Count > 1);

                    this.MenuItemSwitchDiagram.Enabled = true;
                }
                else
                {
                    this.MenuItemNewWindow.Enabled = false;
                    this.MenuItemShowHideObjectsPropertiesWindow.Enabled = false;
                    this.MenuItemShowHideObjectsPropertiesWindow.Checked = false;

                    this.MenuItemTileWindowsHorizontal.Enabled = false;
                    this.MenuItemTileWindowsVertical.Enabled = false;
                    this.MenuItemCascadeWindows.Enabled = false;

                    this.MenuItemSwitchDiagram.Enabled = false;
                }

                // menu draw and insert objects
                if (this.active_diagram != null && this.active_diagram.circuit != null && this.active_diagram.active_child_wind == ChildDiagFm.ChildWindTypes.Circuit && this.active_diagram.circuit.external_data == external_file_data_.None)
                {
                    // Every item in the draw and insert collections is switched on or off as a
                    // whole, and only the circuit view of a circuit without external data enables
                    // them.
                    foreach (ToolStripItem tsi in this.MenuItemDraw.DropDownItems)
                        tsi.Enabled = true;

                    foreach (ToolStripItem tsi in this.toolStripSplitButtonDraw.Items)
                        tsi.Enabled = true;

                    foreach (ToolStripItem tsi in this.MenuItemInsertSpecialObjects.Items)
                        tsi.Enabled = true;

                    foreach (ToolStripItem tsi in this.MenuItemInsertObjects.DropDownItems)
                        tsi.Enabled = true;
                }
                else
                {
                    // The parts list view, an external-data circuit or no diagram disables every
                    // draw and insert entry.
                    foreach (ToolStripItem tsi in this.MenuItemDraw.DropDownItems)
                        tsi.Enabled = false;

                    foreach (ToolStripItem tsi in this.toolStripSplitButtonDraw.Items)
                        tsi.Enabled = false;

                    foreach (ToolStripItem tsi in this.MenuItemInsertSpecialObjects.Items)
                        tsi.Enabled = false;

                    foreach (ToolStripItem tsi in this.MenuItemInsertObjects.DropDownItems)
                        tsi.Enabled = false;
                }

                // menu properties
                can_get_size = (this.active_diagram != null && this.active_diagram.CanEditProperties(true));
                // can_get_size is false when no diagram is active, because the && test stops
                // before CanEditProperties is called.
                this.MenuItemProperties.Enabled = can_get_size;

                if (this.active_diagram != null)
                {
                    // The library question is asked only here, because it feeds nothing but the
                    // context menu.
                    Boolean can_be_added = this.active_diagram.CanAddToLibrary(true);

                    // Passes the thirteen flags gathered above, positionally, to the diagram's
                    // context menu. Any flag whose section guard failed is still false, and the
                    // argument order has to match UpdateContextMenu's parameter list.
                    this.active_diagram.UpdateContextMenu(
                        has_selection, selection_exists, has_clipboard_data, can_group, can_get_properties, has_center_connections,
                        can_rotate, can_align, can_mirror, can_get_size, can_be_added, can_delete, can_edit_annotations);
                }

                // window manager
                foreach (ChildDiagFm wind in this.diagram_windows)
                    wind.UpdateWindowState();
            }
            catch
            { }
        }
    }
}
