/*
 * Builds the layout of an editing form: a right-click menu of edit, navigation, grouping, align,
 * rotate, mirror and properties commands, two rulers, a custom drawing panel, two page splitter
 * controls, a corner toolbar and a page-navigation strip, each wired to event handlers on the
 * form. The nested helpers beside it are an immutable string pair, a string-array comparer steered
 * by one static column index, a Panel subclass that turns wheel input into zoom or horizontal
 * offset changes on its parent form, several enums, and a comparer that orders tool strip items by
 * their text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using FTControls;
using GalriVia;
using OS = GalriVia.OS;
namespace EvviVan
{
    public partial class _c8_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates every child control first, then suspends layout on each container, then sets
        /// properties and events, and resumes layout at the end. This order keeps WinForms from
        /// running a layout pass after each property change.
        /// </summary>
        private void _f11_()
        {
            // Container that the tooltip and the context menu are registered in. That ties their
            // lifetime to the form's component container rather than to the controls tree.
            this._f10_ = new System.ComponentModel.Container();
            // Resource manager keyed to this form's type. Each ApplyResources call below copies
            // the resource entries stored under the given name (text, size, location and similar)
            // onto that control, so the visible layout comes from resources more than from this
            // method.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::EvviVan._c8_));
            this._f372_ = new System.Windows.Forms.ToolTip(this._f10_);
            this.contextMenuComponent = new System.Windows.Forms.ContextMenuStrip(this._f10_);
            this.ContextMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuGotoPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuItemGotoObject = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAddToUserDb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuMacro = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuCrossReference = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuUngroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuAlign = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAlignL = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAlignHC = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAlignR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuAlignT = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAlignVC = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuAlignB = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuRotate270 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuMirrorH = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuMirrorV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuDeleteConnector = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ContextMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.RulerH = new System.Windows.Forms.Panel();
            // The drawing surface is the nested _cb_ panel, not a plain Panel. That is why its
            // wheel handling and background painting differ from the other panels.
            this.DrawPanel = new _c8_._cb_();
            this.RulerV = new System.Windows.Forms.Panel();
            this.SplitterPanelH = new System.Windows.Forms.Panel();
            // Both splitters are FTControls._c105_ instances that differ only in Horizontal and in
            // their names.
            this.pageSplitterH = new FTControls._c105_();
            this.SplitterPanelV = new System.Windows.Forms.Panel();
            this.pageSplitterV = new FTControls._c105_();
            this.panelCorner = new System.Windows.Forms.Panel();
            this.toolStripDividerCorner = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDividerProps = new System.Windows.Forms.ToolStripButton();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelPageList = new System.Windows.Forms.Panel();
            this.buttonLast = new System.Windows.Forms.Button();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.labelTablePages = new System.Windows.Forms.Label();
            this.ContextMenuItemInsertCrossReference = new System.Windows.Forms.ToolStripMenuItem();
            // Every container suspended here is resumed near the end of the method. Adding a
            // SuspendLayout without a matching ResumeLayout leaves that container's layout frozen.
            this.contextMenuComponent.SuspendLayout();
            this.SplitterPanelH.SuspendLayout();
            this.SplitterPanelV.SuspendLayout();
            this.panelCorner.SuspendLayout();
            this.toolStripDividerCorner.SuspendLayout();
            this.panelPageList.SuspendLayout();
            this.SuspendLayout();

            // 
            // contextMenuComponent
            // 

            this.contextMenuComponent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuCut,
            this.ContextMenuCopy,
            this.ContextMenuPaste,
            this.ContextMenuDelete,
            this.toolStripSeparator5,
            this.ContextMenuGotoPage,
            this.ContextMenuItemGotoObject,
             this.ContextMenuItemInsertCrossReference,
            this.ContextMenuAddToUserDb,
            this.toolStripSeparator1,
            this.ContextMenuGroup,
            this.ContextMenuMacro, 
            this.ContextMenuCrossReference,
            this.ContextMenuUngroup,
            this.toolStripSeparator2,
            this.ContextMenuAlign,
            this.ContextMenuRotate,
            this.ContextMenuMirror,
            this.toolStripSeparator6,
            this.ContextMenuDeleteConnector,
            this.toolStripSeparator3,
            this.ContextMenuProperties
            });
            // Menu order comes from the AddRange array above, so the cross-reference insert item
            // sits right after the go-to-object item even though it is created last.
            this.contextMenuComponent.Name = "contextMenuComponent";
            this.contextMenuComponent.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuComponent, "contextMenuComponent");
            // Runs before the menu shows; the CancelEventArgs passed to _f308_ lets it stop the
            // menu from opening.
            this.contextMenuComponent.Opening += new System.ComponentModel.CancelEventHandler(this._f308_);
            // 
            // ContextMenuCut
            // 
            resources.ApplyResources(this.ContextMenuCut, "ContextMenuCut");
            // The Name is set after ApplyResources here and before it elsewhere; either order
            // works because ApplyResources takes the resource name as an explicit argument.
            this.ContextMenuCut.Name = "ContextMenuCut";
            this.ContextMenuCut.Click += new System.EventHandler(this._f2f8_);
            // 
            // ContextMenuCopy
            // 
            resources.ApplyResources(this.ContextMenuCopy, "ContextMenuCopy");
            this.ContextMenuCopy.Name = "ContextMenuCopy";
            this.ContextMenuCopy.Click += new System.EventHandler(this._f2f9_);
            // 
            // ContextMenuPaste
            // 
            resources.ApplyResources(this.ContextMenuPaste, "ContextMenuPaste");
            this.ContextMenuPaste.Name = "ContextMenuPaste";
            this.ContextMenuPaste.Click += new System.EventHandler(this._f2fa_);
            // 
            // ContextMenuDelete
            // 
            this.ContextMenuDelete.Name = "ContextMenuDelete";
            resources.ApplyResources(this.ContextMenuDelete, "ContextMenuDelete");
            this.ContextMenuDelete.Click += new System.EventHandler(this._f2fb_);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // ContextMenuGotoPage
            // 
            this.ContextMenuGotoPage.Name = "ContextMenuGotoPage";
            resources.ApplyResources(this.ContextMenuGotoPage, "ContextMenuGotoPage");
            // Go-to-page uses _f2ea_, a handler name outside the _f2f4_–_f307_ run used by most
            // editing items.
            this.ContextMenuGotoPage.Click += new System.EventHandler(this._f2ea_);
            // 
            // ContextMenuItemGotoObject
            // 
            this.ContextMenuItemGotoObject.Name = "ContextMenuItemGotoObject";
            resources.ApplyResources(this.ContextMenuItemGotoObject, "ContextMenuItemGotoObject");
            // 
            // ContextMenuAddToUserDb
            // 
            this.ContextMenuAddToUserDb.Name = "ContextMenuAddToUserDb";
            resources.ApplyResources(this.ContextMenuAddToUserDb, "ContextMenuAddToUserDb");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // ContextMenuGroup
            // 
            this.ContextMenuGroup.Name = "ContextMenuGroup";
            resources.ApplyResources(this.ContextMenuGroup, "ContextMenuGroup");
            // Group, macro, cross-reference and ungroup each have their own handler (_f2f4_ to
            // _f2f7_), so they can be enabled or changed one at a time.
            this.ContextMenuGroup.Click += new System.EventHandler(this._f2f4_);
            // 
            // ContextMenuMacro
            // 
            this.ContextMenuMacro.Name = "ContextMenuMacro";
            resources.ApplyResources(this.ContextMenuMacro, "ContextMenuMacro");
            this.ContextMenuMacro.Click += new System.EventHandler(this._f2f5_);
            //
            // ContextMenuCrossReference
            //   
            this.ContextMenuCrossReference.Name = "ContextMenuCrossReference";
            resources.ApplyResources(this.ContextMenuCrossReference, "ContextMenuCrossReference");
            this.ContextMenuCrossReference.Click += new System.EventHandler(this._f2f6_);
            // 
            // ContextMenuUngroup
            // 
            this.ContextMenuUngroup.Name = "ContextMenuUngroup";
            resources.ApplyResources(this.ContextMenuUngroup, "ContextMenuUngroup");
            this.ContextMenuUngroup.Click += new System.EventHandler(this._f2f7_);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ContextMenuAlign
            // 
            this.ContextMenuAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuAlignL,
            this.ContextMenuAlignHC,
            this.ContextMenuAlignR,
            this.toolStripSeparator4,
            this.ContextMenuAlignT,
            this.ContextMenuAlignVC,
            this.ContextMenuAlignB});
            this.ContextMenuAlign.Name = "ContextMenuAlign";
            resources.ApplyResources(this.ContextMenuAlign, "ContextMenuAlign");
            // 
            // ContextMenuAlignL
            // 
            this.ContextMenuAlignL.Image = global::EvviVan.Properties.Resources.halignl;
            this.ContextMenuAlignL.Name = "ContextMenuAlignL";
            resources.ApplyResources(this.ContextMenuAlignL, "ContextMenuAlignL");
            // The six align commands map left, center and right to _f2ff_, _f300_ and _f301_, and
            // top, middle and bottom to _f2fc_, _f2fd_ and _f2fe_. The horizontal and vertical
            // groups are numbered in the opposite order to their menu position.
            this.ContextMenuAlignL.Click += new System.EventHandler(this._f2ff_);
            // 
            // ContextMenuAlignHC
            // 
            this.ContextMenuAlignHC.Image = global::EvviVan.Properties.Resources.halignc;
            this.ContextMenuAlignHC.Name = "ContextMenuAlignHC";
            resources.ApplyResources(this.ContextMenuAlignHC, "ContextMenuAlignHC");
            this.ContextMenuAlignHC.Click += new System.EventHandler(this._f300_);
            // 
            // ContextMenuAlignR
            // 
            this.ContextMenuAlignR.Image = global::EvviVan.Properties.Resources.halignr;
            this.ContextMenuAlignR.Name = "ContextMenuAlignR";
            resources.ApplyResources(this.ContextMenuAlignR, "ContextMenuAlignR");
            this.ContextMenuAlignR.Click += new System.EventHandler(this._f301_);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ContextMenuAlignT
            // 
            this.ContextMenuAlignT.Image = global::EvviVan.Properties.Resources.valignt;
            this.ContextMenuAlignT.Name = "ContextMenuAlignT";
            resources.ApplyResources(this.ContextMenuAlignT, "ContextMenuAlignT");
            this.ContextMenuAlignT.Click += new System.EventHandler(this._f2fc_);
            // 
            // ContextMenuAlignVC
            // 
            this.ContextMenuAlignVC.Image = global::EvviVan.Properties.Resources.valignc;
            this.ContextMenuAlignVC.Name = "ContextMenuAlignVC";
            resources.ApplyResources(this.ContextMenuAlignVC, "ContextMenuAlignVC");
            this.ContextMenuAlignVC.Click += new System.EventHandler(this._f2fd_);
            // 
            // ContextMenuAlignB
            // 
            this.ContextMenuAlignB.Image = global::EvviVan.Properties.Resources.valignb;
            this.ContextMenuAlignB.Name = "ContextMenuAlignB";
            resources.ApplyResources(this.ContextMenuAlignB, "ContextMenuAlignB");
            this.ContextMenuAlignB.Click += new System.EventHandler(this._f2fe_);
            // 
            // ContextMenuRotate
            // 
            this.ContextMenuRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuRotate90,
            this.ContextMenuRotate180,
            this.ContextMenuRotate270});
            this.ContextMenuRotate.Name = "ContextMenuRotate";
            resources.ApplyResources(this.ContextMenuRotate, "ContextMenuRotate");
            // 
            // ContextMenuRotate90
            // 
            this.ContextMenuRotate90.Name = "ContextMenuRotate90";
            resources.ApplyResources(this.ContextMenuRotate90, "ContextMenuRotate90");
            // Each rotation angle has its own handler (_f302_ to _f304_) rather than one handler
            // reading the sender.
            this.ContextMenuRotate90.Click += new System.EventHandler(this._f302_);
            // 
            // ContextMenuRotate180
            // 
            this.ContextMenuRotate180.Name = "ContextMenuRotate180";
            resources.ApplyResources(this.ContextMenuRotate180, "ContextMenuRotate180");
            this.ContextMenuRotate180.Click += new System.EventHandler(this._f303_);
            // 
            // ContextMenuRotate270
            // 
            this.ContextMenuRotate270.Name = "ContextMenuRotate270";
            resources.ApplyResources(this.ContextMenuRotate270, "ContextMenuRotate270");
            this.ContextMenuRotate270.Click += new System.EventHandler(this._f304_);
            // 
            // ContextMenuMirror
            // 
            this.ContextMenuMirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuMirrorH,
            this.ContextMenuMirrorV});
            this.ContextMenuMirror.Name = "ContextMenuMirror";
            resources.ApplyResources(this.ContextMenuMirror, "ContextMenuMirror");
            // 
            // ContextMenuMirrorH
            // 
            resources.ApplyResources(this.ContextMenuMirrorH, "ContextMenuMirrorH");
            this.ContextMenuMirrorH.Name = "ContextMenuMirrorH";
            // Mirror handlers are _f306_ and _f307_; _f305_ in between belongs to the properties
            // item.
            this.ContextMenuMirrorH.Click += new System.EventHandler(this._f306_);
            // 
            // ContextMenuMirrorV
            // 
            resources.ApplyResources(this.ContextMenuMirrorV, "ContextMenuMirrorV");
            this.ContextMenuMirrorV.Name = "ContextMenuMirrorV";
            this.ContextMenuMirrorV.Click += new System.EventHandler(this._f307_);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // ContextMenuDeleteConnector
            // 
            this.ContextMenuDeleteConnector.Name = "ContextMenuDeleteConnector";
            resources.ApplyResources(this.ContextMenuDeleteConnector, "ContextMenuDeleteConnector");
            // Connector deletion is wired to _f371_, apart from the ordinary delete item's _f2fb_.
            this.ContextMenuDeleteConnector.Click += new System.EventHandler(this._f371_);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ContextMenuProperties
            // 
            this.ContextMenuProperties.Name = "ContextMenuProperties";
            resources.ApplyResources(this.ContextMenuProperties, "ContextMenuProperties");
            this.ContextMenuProperties.Click += new System.EventHandler(this._f305_);
            // 
            // RulerH
            // 
            this.RulerH.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.RulerH, "RulerH");
            this.RulerH.Name = "RulerH";
            // Each ruler is painted by its own handler (_f346_ for the horizontal ruler, _f347_
            // for the vertical one); the panels have no other behavior here.
            this.RulerH.Paint += new System.Windows.Forms.PaintEventHandler(this._f346_);
            // 
            // DrawPanel
            // 
            resources.ApplyResources(this.DrawPanel, "DrawPanel");
            this.DrawPanel.Name = "DrawPanel";
            // The drawing surface takes the main editing input: painting, mouse move, down, up,
            // double click, hover and scroll. _f279_ is the mouse-down handler that the EditMode
            // aliases refer to.
            this.DrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this._f14f_);
            this.DrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this._f1d4_);
            this.DrawPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._f2d3_);
            // The Scroll event comes from the panel's own scroll bars. Wheel-driven offset changes
            // made in _cb_ set _ff1_ directly and do not raise it.
            this.DrawPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this._f364_);
            this.DrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this._f279_);
            this.DrawPanel.MouseHover += new System.EventHandler(this._f2d1_);
            this.DrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this._f288_);
            // 
            // RulerV
            // 
            this.RulerV.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.RulerV, "RulerV");
            this.RulerV.Name = "RulerV";
            this.RulerV.Paint += new System.Windows.Forms.PaintEventHandler(this._f347_);
            // 
            // SplitterPanelH
            // 
            resources.ApplyResources(this.SplitterPanelH, "SplitterPanelH");
            this.SplitterPanelH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // The splitter control lives inside a bordered panel, and the panel carries the
            // resource layout.
            this.SplitterPanelH.Controls.Add(this.pageSplitterH);
            this.SplitterPanelH.Name = "SplitterPanelH";
            // 
            // pageSplitterH
            // 
            resources.ApplyResources(this.pageSplitterH, "pageSplitterH");
            // These four members take a color, a point size, a font family name and a font style.
            // pageSplitterV gets identical values.
            this.pageSplitterH._f2035_ = System.Drawing.SystemColors.ControlText;
            this.pageSplitterH._f2034_ = 8.25;
            this.pageSplitterH._f2033_ = "Microsoft Sans Serif";
            this.pageSplitterH._f1ff2_ = System.Drawing.FontStyle.Regular;
            // The only setting that differs between the two splitters, apart from the name.
            this.pageSplitterH.Horizontal = true;
            this.pageSplitterH.Name = "pageSplitterH";
            // Both splitters start with Offset 0 and Zoom 1. Code that moves or zooms the drawing
            // is expected to change these to keep them in step.
            this.pageSplitterH.Offset = 0;
            this.pageSplitterH._f2031_ = null;
            this.pageSplitterH._f2032_ = null;
            this.pageSplitterH.Zoom = 1;
            // The splitters and the navigation buttons share _f365_–_f368_ for key events. The
            // form itself uses a different set (_f340_, _f2c8_, _f342_, _f2d2_), so which handler
            // runs depends on which control has focus.
            this.pageSplitterH.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            this.pageSplitterH.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.pageSplitterH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.pageSplitterH.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // SplitterPanelV
            // 
            resources.ApplyResources(this.SplitterPanelV, "SplitterPanelV");
            this.SplitterPanelV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SplitterPanelV.Controls.Add(this.pageSplitterV);
            this.SplitterPanelV.Name = "SplitterPanelV";
            // 
            // pageSplitterV
            // 
            resources.ApplyResources(this.pageSplitterV, "pageSplitterV");
            this.pageSplitterV._f2035_ = System.Drawing.SystemColors.ControlText;
            this.pageSplitterV._f2034_ = 8.25;
            this.pageSplitterV._f2033_ = "Microsoft Sans Serif";
            this.pageSplitterV._f1ff2_ = System.Drawing.FontStyle.Regular;
            this.pageSplitterV.Horizontal = false;
            this.pageSplitterV.Name = "pageSplitterV";
            this.pageSplitterV.Offset = 0;
            this.pageSplitterV._f2031_ = null;
            this.pageSplitterV._f2032_ = null;
            this.pageSplitterV.Zoom = 1;
            this.pageSplitterV.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            this.pageSplitterV.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.pageSplitterV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.pageSplitterV.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // panelCorner
            // 
            this.panelCorner.BackColor = System.Drawing.SystemColors.Control;
            this.panelCorner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCorner.Controls.Add(this.toolStripDividerCorner);
            resources.ApplyResources(this.panelCorner, "panelCorner");
            this.panelCorner.Name = "panelCorner";
            // 
            // toolStripDividerCorner
            // 
            resources.ApplyResources(this.toolStripDividerCorner, "toolStripDividerCorner");
            this.toolStripDividerCorner.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDividerCorner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDividerProps});
            // Flow layout with the grip hidden lets the single button fill the small corner panel
            // without a move handle.
            this.toolStripDividerCorner.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDividerCorner.Name = "toolStripDividerCorner";
            this.toolStripDividerCorner.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButtonDividerProps
            // 
            resources.ApplyResources(this.toolStripButtonDividerProps, "toolStripButtonDividerProps");
            this.toolStripButtonDividerProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDividerProps.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonDividerProps.Name = "toolStripButtonDividerProps";
            // Overflow Never keeps the button on the strip itself even when the corner panel is
            // too small to show it.
            this.toolStripButtonDividerProps.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonDividerProps.Click += new System.EventHandler(this._f36f_);
            // 
            // buttonPrev
            // 
            resources.ApplyResources(this.buttonPrev, "buttonPrev");
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            // Navigation buttons map previous, next, first and last to _f12c_, _f12d_, _f12f_ and
            // _f130_.
            this.buttonPrev.Click += new System.EventHandler(this._f12c_);
            this.buttonPrev.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.buttonPrev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.buttonPrev.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // buttonNext
            // 
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            this.buttonNext.Click += new System.EventHandler(this._f12d_);
            this.buttonNext.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.buttonNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.buttonNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // panelPageList
            // 
            resources.ApplyResources(this.panelPageList, "panelPageList");
            this.panelPageList.BackColor = System.Drawing.SystemColors.Control;
            this.panelPageList.Controls.Add(this.buttonLast);
            this.panelPageList.Controls.Add(this.buttonFirst);
            this.panelPageList.Controls.Add(this.labelTablePages);
            this.panelPageList.Controls.Add(this.buttonPrev);
            this.panelPageList.Controls.Add(this.buttonNext);
            this.panelPageList.Name = "panelPageList";
            // The page panel and its label take only PreviewKeyDown; key down, up and press reach
            // them through the buttons.
            this.panelPageList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            // 
            // buttonLast
            // 
            resources.ApplyResources(this.buttonLast, "buttonLast");
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.UseVisualStyleBackColor = true;
            this.buttonLast.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            this.buttonLast.Click += new System.EventHandler(this._f130_);
            this.buttonLast.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.buttonLast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.buttonLast.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // buttonFirst
            // 
            resources.ApplyResources(this.buttonFirst, "buttonFirst");
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.UseVisualStyleBackColor = true;
            this.buttonFirst.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);
            this.buttonFirst.Click += new System.EventHandler(this._f12f_);
            this.buttonFirst.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f367_);
            this.buttonFirst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f365_);
            this.buttonFirst.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f368_);
            // 
            // labelTablePages
            // 
            resources.ApplyResources(this.labelTablePages, "labelTablePages");
            this.labelTablePages.Name = "labelTablePages";
            // The page label handles PreviewKeyDown through the same _f366_ as the buttons and
            // splitters.
            this.labelTablePages.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f366_);

            //
            // ContextMenuItemInsertCrossReference
            //
            this.ContextMenuItemInsertCrossReference.Name = "ContextMenuItemInsertCrossReference";
            resources.ApplyResources(this.ContextMenuItemInsertCrossReference, "ContextMenuItemInsertCrossReference");
            //
            // _c8_
            //
            resources.ApplyResources(this, "$this");
            // With Font scaling, the layout from resources is scaled by the ratio of the current
            // font to the design-time font.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            // Controls added earlier sit higher in the z-order, so panelPageList is in front and
            // DrawPanel, added last, is behind every other child.
            this.Controls.Add(this.panelPageList);
            this.Controls.Add(this.SplitterPanelV);
            this.Controls.Add(this.SplitterPanelH);
            this.Controls.Add(this.RulerV);
            this.Controls.Add(this.RulerH);
            this.Controls.Add(this.panelCorner);
            this.Controls.Add(this.DrawPanel);
            this.Name = "_c8_";
            // The form does not get its own taskbar button.
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this._f343_);
            // Load (_f123_), Activated (_f2cc_), Deactivate (_f343_), Resize (_f2dd_) and the two
            // closing events are the form's lifecycle hooks. All are attached before the form is
            // shown, because this method runs during construction.
            this.Load += new System.EventHandler(this._f123_);
            this.Activated += new System.EventHandler(this._f2cc_);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._f1d2_);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._f2c8_);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._f342_);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._f1d1_);
            this.Resize += new System.EventHandler(this._f2dd_);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._f340_);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._f2d2_);
            // ResumeLayout(false) re-enables layout without running it right away. PerformLayout
            // is then forced only for the corner panel and its tool strip, whose flow layout needs
            // a pass.
            this.contextMenuComponent.ResumeLayout(false);
            this.SplitterPanelH.ResumeLayout(false);
            this.SplitterPanelV.ResumeLayout(false);
            this.panelCorner.ResumeLayout(false);
            this.panelCorner.PerformLayout();
            this.toolStripDividerCorner.ResumeLayout(false);
            this.toolStripDividerCorner.PerformLayout();
            this.panelPageList.ResumeLayout(false);
            // No PerformLayout follows for the form itself, so its next layout pass happens when
            // WinForms next needs one, for example when the form is first shown or resized.
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Fixed en-US number format with user overrides turned off. Numbers formatted or parsed
        /// with it always use '.' as the decimal separator, whatever the machine's regional
        /// settings. It is static, so every form instance shares it.
        /// </summary>
        private static NumberFormatInfo _f40_ = new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Immutable pair of strings: the two getters return the constructor arguments unchanged,
        /// including null.
        /// </summary>
        public class Attrib
        {
            private string A;
            private string B;

            /// <summary>
            /// No validation is done, so null or empty values are stored as given.
            /// </summary>
            public Attrib(string a, string b) { A = a; B = b; }

            public string _f119_
            {
                get { return A; }
            }

            public string _f11a_
            {
                get { return B; }
            }
        }

        /// <summary>
        /// Sort key for _c9_. Zero means no ordering, a positive n sorts by element n-1 ascending,
        /// and a negative -n sorts by element n-1 descending. Being static, one value is shared by
        /// every _c9_ instance and every form, so it must be set right before each sort.
        /// </summary>
        static int _f11c_ = 0;
        /// <summary>
        /// Compares two string arrays by the column chosen in _f11c_. Both arguments must be
        /// string[] with more than |_f11c_|-1 elements, otherwise the cast or the index throws.
        /// </summary>
        public class _c9_ : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                // With the key at 0, every pair compares equal.
                if (_f11c_ == 0) return 0;
                var x1 = (string[])x;
                var y1 = ((string[])y);
                // Ascending case: for example, _f11c_ = 2 compares x[1] with y[1],
                // case-insensitively under the current culture.
                if (_f11c_ > 0) return (new CaseInsensitiveComparer()).Compare(x1[_f11c_ - 1], y1[_f11c_ - 1]);
                // Descending case: the arguments are swapped. For example, _f11c_ = -3 compares
                // y[2] with x[2], so larger values sort first.
                return (new CaseInsensitiveComparer()).Compare(y1[-_f11c_ - 1], x1[-_f11c_ - 1]);
            }
        }

        /// <summary>
        /// Drawing surface that works only when its parent is a _c8_; every path below casts Parent
        /// to _c8_ without checking.
        /// </summary>
        public class _cb_ : Panel
        {
            /// <summary>
            /// The base handling always runs first; the extra step only adds an offset change and a
            /// result value for message 526.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                // Messages whose HWnd is not this panel's handle stop here after base processing.
                // If reading Handle throws, the exception is swallowed and processing continues.
                try { if (m.HWnd != Handle) return; }
                catch { }
                var msg = m.Msg;
                if (msg != 526) return;
                // The wheel delta is taken from WParam through OS._cf0_._f1ca7_ and truncated to
                // short, so the value is signed.
                var delta = (short)OS._cf0_._f1ca7_(m.WParam);
                var lwait = OS._cf0_._f1ca8_(m.WParam);
                var lo = OS._cf0_._f1ca8_(m.LParam);
                var low = OS._cf0_._f1ca7_(m.LParam);
                // Deltas smaller than 120 in size are ignored for scrolling but still get a result
                // of 1 below.
                if (delta <= -120 || delta >= 120)
                {
                    var parent = (_c8_)Parent;
                    // While the parent is in EditMode._e1c_, these messages do not change the
                    // offset.
                    if (parent._fab_ != EditMode._e1c_)
                    {
                        var systemDelta = SystemInformation.MouseWheelScrollDelta;
                        // The new X is the current X negated plus the scaled delta, and the Y is
                        // the current Y negated. For example, with _ff1_ = (-300, -50), delta 120
                        // and MouseWheelScrollDelta 120, the new value is (300 + 120, 50) = (420,
                        // 50).
                        parent._ff1_ = new PointD(-parent._ff1_.X + delta * systemDelta / 120, -parent._ff1_.Y);
                    }
                }
                // Set for every message 526 that reaches this point, whether or not the offset
                // changed.
                m.Result = new IntPtr(1);
            }

            /// <summary>
            /// Left empty so the background is never erased; only what the Paint handler _f14f_
            /// draws appears, and undrawn areas keep earlier pixels.
            /// </summary>
            protected override void OnPaintBackground(PaintEventArgs e)
            {
            }

            /// <summary>
            /// Sends the wheel event to _f10d_, so zooming and offset logic live in one public
            /// method.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e) { _f10d_(e); }

            /// <summary>
            /// Chooses between zoom, horizontal offset and default scrolling from the held modifier
            /// keys and the parent's _ff8_._fa5f_._f9ea_ setting, then always calls the parent's
            /// _f345_.
            /// </summary>
            public void _f10d_(MouseEventArgs e)
            {
                _c8_ parent = (_c8_)Parent;
                // Defaults: Control plus wheel zooms, Shift plus wheel changes the horizontal
                // offset.
                var ctrl = Keys.Control;
                var shift = Keys.Shift;
                // Under _cd0_._f1aad_ the two modifiers swap roles, so Shift zooms and Control
                // changes the offset.
                if (parent._ff8_._fa5f_._f9ea_ == _cd0_._f1aad_)
                {
                    ctrl = Keys.Shift;
                    shift = Keys.Control;
                }
                // Under _cd0_._f1aab_ the wheel with neither Shift nor Control held zooms, while
                // Shift still changes the offset.
                if (parent._ff8_._fa5f_._f9ea_ == _cd0_._f1aab_) ctrl = Keys.None;
                // Only Shift and Control are looked at, and the held set must match exactly. With
                // both held, neither branch matches and base handling runs. The inner if/else
                // binds to the first condition: a positive Delta calls _f10a_(true), otherwise
                // _f10c_(true).
                if ((ModifierKeys & (Keys.Shift | Keys.Control)) == ctrl) if (e.Delta > 0) parent._f10a_(true); else parent._f10c_(true);
                else if ((ModifierKeys & (Keys.Shift | Keys.Control)) == shift) parent._ff1_ = new PointD(-parent._ff1_.X - e.Delta, -parent._ff1_.Y); else base.OnMouseWheel(e);
                // Runs after every wheel event, including the ones passed to base handling.
                parent._f345_();
            }
        }

        /// <summary>
        /// Edit modes of the drawing form. The named members after _e22_ are aliases that reuse
        /// existing values and add no new ones.
        /// </summary>
        public enum EditMode
        {
            _e0_,
            _e1_,
            _e2_,
            _e3_,
            _e4_,
            _e5_,
            _e6_,
            _e7_,
            _e8_,
            _e9_,
            _ea_,
            _eb_,
            _ec_,
            _ed_,
            _ee_,
            _ef_,
            _e10_,
            _e11_,
            DrawPolyLine,
            DrawRectangle,
            DrawCircle,
            DrawEllipse,
            _e12_,
            _e13_,
            _e14_,
            _e15_,
            _e16_,
            DrawImage,
            _e17_,
            _e18_,
            _e19_,
            _e1a_,
            _e1b_,
            /// <summary>
            /// The only mode checked in WndProc above; it blocks offset changes from message 526.
            /// </summary>
            _e1c_,
            _e1d_,
            _e1e_,
            _e1f_,
            _e20_,
            _e21_,
            _e22_,
            // Names the mouse-down handler (_f279_) uses for the modes above.
            Text = _e5_,
            /// <summary>
            /// Each alias shares the value of the member it names. For a shared value, ToString or
            /// Enum.GetName may return either name.
            /// </summary>
            PlaceTextBox = _ec_,
            DrawItem = _e10_,
            Connect = _ef_,
            SelectComponent = _e7_,
            DrawRoundRect = _e12_,
            DrawLongRound = _e13_,
            DrawBNRound = _e14_,
            DrawPipeJoint = _e16_,
            DrawPolygon = _e1d_,
            DrawFreeCurve = _e1e_,
            DrawArc = _e1f_,
            DrawCurve = _e20_,
            DrawBezier = _e21_
        }
        /// <summary>
        /// Private six-member enum; without explicit values its members are 0 to 5.
        /// </summary>
        private enum _f1ba_
        {
            _e2e_,
            _e2f_,
            _e30_,
            _e31_,
            _e32_,
            _e33_
        }
        /// <summary>
        /// Side selector starting at None, so a default-initialized value means no side.
        /// </summary>
        public enum _f2de_
        {
            None,
            Left,
            Right,
            Top,
            Bottom,
            _e34_,
            _e35_
        }
        /// <summary>
        /// _e0_ is 0, so a default-initialized field of this type holds _e0_.
        /// </summary>
        public enum _fad_
        {
            _e0_,
            _e23_,
            _e24_,
            _e25_,
            _e26_,
            _e27_,
            _e28_,
            _e29_,
            _e2a_,
            _e2b_
        }
        /// <summary>
        /// Two-state enum; _e2c_ is the default value.
        /// </summary>
        public enum _fb2_
        {
            _e2c_,
            _e2d_
        }
        /// <summary>
        /// Value type pairing a number with a point. Assigning it copies both fields, so changes to
        /// a copy don't affect the source.
        /// </summary>
        struct _s0_
        {
            public double _fa0_;
            public PointD _fe9_;
        }
        /// <summary>
        /// Orders tool strip items by their text for sorted lists. Items whose text starts with '['
        /// go after all others, and within each group the text after the first ']' is compared
        /// through _cd2_._f1af1_.
        /// </summary>
        public class _cc_ : IComparer<ToolStripItem>
        {
            public int Compare(ToolStripItem x, ToolStripItem y)
            {
                // Any exception, for example a null Text making StartsWith throw, is swallowed and
                // the pair is reported equal.
                try
                {
                    // If either item is null, the method falls through to return 0, so a null item
                    // compares equal to everything.
                    if (x != null && y != null)
                    {
                        string x1 = x.Text;
                        string y1 = y.Text;
                        // Bracketed text sorts later. For example, "[A]zeta" compared with "beta"
                        // returns 1, so "[A]zeta" goes after "beta".
                        if (x1.StartsWith("[") && !y1.StartsWith("[")) return 1;
                        if (y1.StartsWith("[") && !x1.StartsWith("[")) return -1;
                        // Drops everything up to and including the first ']'. Without a ']',
                        // IndexOf gives -1, and -1 + 1 = 0 keeps the whole string.
                        x1 = x1.Substring(x1.IndexOf(']') + 1);
                        y1 = y1.Substring(y1.IndexOf(']') + 1);
                        // string.Compare without options uses the current culture, so the order
                        // can vary between machines with different culture settings.
                        int result = string.Compare(_cd2_._f1af1_(x1) , _cd2_._f1af1_(y1));
                        // When the transformed keys tie, the full original texts decide. For
                        // example, "[x]b" and "[y]b" tie on "b" and are then ordered by "[x]b"
                        // against "[y]b".
                        if (result == 0) return string.Compare(x.Text, y.Text);
                        return result;
                    }
                }
                catch
                {

                }
                // Reached for null items and after any caught exception.
                return 0;
            }
        }
    }
}
