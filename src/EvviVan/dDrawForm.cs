/*
 * Implements part of the main drawing form: handlers that pick the active drawing tool and set pen
 * width, line style, colour and line ends, plus a routine that hands one functional-diagram
 * component to an external editor and puts the edited result back. Most tool handlers clear the
 * three polyline/polygon/line flags and then route through SelectDrawingObject, which resets the
 * manager's tools before choosing a new one, so only one tool is active at a time. The external
 * edit works on a temporary file: the component's stored lines are written out, edited, read back
 * and swapped into the diagram while the diagram is locked.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using Microsoft.Win32;

using GalriVia;


namespace EvviVan
{
  public partial class dDrawForm : Form
  {


    #region DSD
    /// <summary>
    /// Hands component c to the external editor as a temporary text file, reloads the edited file
    /// and, if that yields exactly one component, replaces c in circ with it. Any exception is
    /// swallowed, so a failed edit leaves the diagram as it was, and circ.Unlock runs after the
    /// outer catch whether or not the edit worked.
    /// </summary>
    public void ExternalChangeDiag(FTDiagram circ, FTComponent c)
    {
      // Releases mouse capture before a modal external window takes input.
      Capture = false;

      try
      {
        // Falls back to the default help file name when the localized help file is not in the home
        // folder.
        string chm = FDLang.GetValueChm();
        if (!File.Exists(Path.Combine(FDLang.HomePath, chm))) chm = "FluidDrawENGB.chm";
        // Each entry is "key\tlocalized text\t"; the numeric keys are passed through unchanged to
        // the editor together with the label text.
        string[] Par = new string[]
        {
                    String.Format("{0}\t{1}\t", 203, FDLang.GetDsdValue("~ButtonOK")),
                    String.Format("{0}\t{1}\t", 204, FDLang.GetDsdValue("~ButtonCancel")),
                    String.Format("{0}\t{1}\t", 10363, FDLang.GetDsdValue("~ButtonHelp")),
                    String.Format("{0}\t{1}\t", 401, FDLang.GetDsdValue("~ButtonProperties")),
                    String.Format("{0}\t{1}\t", 421, FDLang.GetDsdValue("~MenuItemOpenFile")),
                    String.Format("{0}\t{1}\t", 420, FDLang.GetDsdValue("~MenuItemFileNew")),
                    String.Format("{0}\t{1}\t", 170, FDLang.GetDsdValue("~MenuItemSaveFileAs")),
                    String.Format("{0}\t{1}\t", 0, FDLang.GetDsdValue("~LabelWidth")),
                    String.Format("{0}\t{1}\t", 1, FDLang.GetDsdValue("~LabelHeight")),
                    String.Format("{0}\t{1}\t", 2, FDLang.GetDsdValue("~LabelColor")),
                    String.Format("{0}\t{1}\t", 88, FDLang.GetDsdValue("~LabelFontSize")),
                    String.Format("{0}\t{1}\t", 54, FDLang.GetDsdValue("~LabelText")),
                    String.Format("{0}\t{1}\t", 51, FDLang.GetDsdValue("~LabelLeft")),
                    String.Format("{0}\t{1}\t", 53, FDLang.GetDsdValue("~LabelRight")),
                    String.Format("{0}\t{1}\t", 442, FDLang.GetDsdValue("~LabelTop")),
                    String.Format("{0}\t{1}\t", 444, FDLang.GetDsdValue("~LabelBottom")),
                    String.Format("{0}\t{1}\t", 338, FDLang.GetDsdValue("~LabelCenter")),
                    String.Format("{0}\t{1}\t", 339, FDLang.GetDsdValue("~LabelClose")),
                    String.Format("{0}\t{1}\t", 340, FDLang.GetDsdValue("~MenuItemSaveFile")),
                    String.Format("{0}\t{1}\t", 341, FDLang.GetDsdValue("~TitleFunctionalDiagram")),
                    String.Format("{0}\t{1}\t", 342, FDLang.GetDsdValue("~LabelDiagram")),
                    String.Format("{0}\t{1}\t", 343, FDLang.GetDsdValue("~LabelStates")),
                    String.Format("{0}\t{1}\t", 344, FDLang.GetDsdValue("~LabelNumber")),
                    String.Format("{0}\t{1}\t", 345, FDLang.GetDsdValue("~LabelBaseState")),
                    String.Format("{0}\t{1}\t", 346, FDLang.GetDsdValue("~OptionDisplayText1")),
                    String.Format("{0}\t{1}\t", 347, FDLang.GetDsdValue("~OptionDisplayText2")),
                    String.Format("{0}\t{1}\t", 348, FDLang.GetDsdValue("~LabelLineColor")),
                    String.Format("{0}\t{1}\t", 349, FDLang.GetDsdValue("~LabelNumbering")),
                    String.Format("{0}\t{1}\t", 350, FDLang.GetDsdValue("~LabelStartColumn")),
                    String.Format("{0}\t{1}\t", 351, FDLang.GetDsdValue("~LabelStartNumber")),
                    String.Format("{0}\t{1}\t", 352, FDLang.GetDsdValue("~LabelStepWidth")),
                    String.Format("{0}\t{1}\t", 353, FDLang.GetDsdValue("~TitleFunctionalDiagramProperties")),
                    String.Format("{0}\t{1}\t", 354, FDLang.GetDsdValue("~LabelTextColumns")),
                    String.Format("{0}\t{1}\t", 355, FDLang.GetDsdValue("~LabelRowHeight")),
                    String.Format("{0}\t{1}\t", 356, FDLang.GetDsdValue("~LabelDiagramColumns")),
                    String.Format("{0}\t{1}\t", 357, FDLang.GetDsdValue("~TitleSignalLink")),
                    String.Format("{0}\t{1}\t", 358, FDLang.GetDsdValue("~TitleORConditionSignalBranching")),
                    String.Format("{0}\t{1}\t", 359, FDLang.GetDsdValue("~TitleANDCondition")),
                    String.Format("{0}\t{1}\t", 360, FDLang.GetDsdValue("~TitleSignalElement")),
                    String.Format("{0}\t{1}\t", 361, FDLang.GetDsdValue("~TitleSignalType")),
                    String.Format("{0}\t{1}\t", 362, FDLang.GetDsdValue("~TitleSignalLine")),
                    String.Format("{0}\t{1}\t", 363, FDLang.GetDsdValue("~OptionDisplayDescription")),
                    String.Format("{0}\t{1}\t", 364, FDLang.GetDsdValue("~OptionStartWithArrow")),
                    String.Format("{0}\t{1}\t", 365, FDLang.GetDsdValue("~OptionEndWithArrow")),
                    String.Format("{0}\t{1}\t", 366, FDLang.GetDsdValue("~OptionDoFrame")),
                    String.Format("{0}\t{1}\t", 367, FDLang.GetDsdValue("~LabelHorizontalAdjustment")),
                    String.Format("{0}\t{1}\t", 368, FDLang.GetDsdValue("~LabelVerticalAdjustment")),
                    String.Format("{0}\t{1}\t", 369, FDLang.GetDsdValue("~OptionLoop")),
                    String.Format("{0}\t{1}\t", 370, FDLang.GetDsdValue("~ToolTipDSDEditMode")),
                    String.Format("{0}\t{1}\t", 371, FDLang.GetDsdValue("~ItemDrawDiagramCurves")),
                    String.Format("{0}\t{1}\t", 372, FDLang.GetDsdValue("~ItemInsertSignalElements")),
                    String.Format("{0}\t{1}\t", 373, FDLang.GetDsdValue("~ItemInsertTextBoxes")),
                    String.Format("{0}\t{1}\t", 374, FDLang.GetDsdValue("~ItemDrawSignalLinesConnections")),
                    String.Format("{0}\t{1}\t", 375, FDLang.GetDsdValue("~ItemInsertAdditionalSignalLines")),
                    String.Format("{0}\t{1}\t", 376, FDLang.GetDsdValue("~ItemInsertRow")),
                    String.Format("{0}\t{1}\t", 377, FDLang.GetDsdValue("~ItemDeleteRow")),
                    String.Format("{0}\t{1}\t", 378, FDLang.GetDsdValue("~MenuItemViewNoZoom")),
                    String.Format("{0}\t{1}\t", 379, FDLang.GetDsdValue("~MenuItemViewZoomIn")),
                    String.Format("{0}\t{1}\t", 380, FDLang.GetDsdValue("~MenuItemViewZoomOut")),
                    String.Format("{0}\t{1}\t", 381, FDLang.GetDsdValue("~MenuItemUndo")),
                    String.Format("{0}\t{1}\t", 382, FDLang.GetDsdValue("~MenuItemRedo")),
                    String.Format("{0}\t{1}\t", 383, FDLang.GetDsdValue("~LabelRepresentation")),
                    String.Format("{0}\t{1}\t", 384, FDLang.GetDsdValue("~OptionDisplayArrows")),
                    String.Format("{0}\t{1}\t", 385, FDLang.GetDsdValue("~OptionDisplayGrid")),
                    String.Format("{0}\t{1}\t", 386, FDLang.GetDsdValue("~MessageMaximumWExceeded.")),
                    String.Format("{0}\t{1}\t", 387, FDLang.GetDsdValue("~MessageDLLNotFound")),
                    String.Format("{0}\t{1}\t", 388, FDLang.GetDsdValue("~QuestionDiscardChanges?")),
                    String.Format("{0}\t{1}\t", 389, FDLang.GetDsdValue("~MessageMaximumHeightExceeded.")),
                    String.Format("{0}\t{1}\t", 390, FDLang.GetDsdValue("~OptionDisplayText")),
                    String.Format("{0}\t{1}\t", 3, FDLang.GetDsdValue("~LabelLineStyle")),
                    String.Format("{0}\t{1}\t", 10000, chm),
                    String.Format("{0}\t{1}\t", 10002, "fd_")
        };

        int n_layers = circ.Layers.Length;
        // Layout: the Par entries, one slot for the component's current layer, one slot per layer
        // index 1..n_layers-1, then a null terminator. With 3 layers this is Par.Length + 4 slots:
        // 20000 with the current layer, 20001 "1 desc", 20002 "2 desc", null.
        string[] Layers = new string[Par.Length + n_layers + 1];
        Par.CopyTo(Layers, 0);

        // Key 20000 carries the component's current layer number; layer 0 itself is never listed,
        // because the loop below starts at 1.
        Layers[Par.Length] = "20000" + "\t" + c.Props.layer.ToString();
        for (int i = 1; i < circ.Layers.Length; i++)
        {
          // A missing layer or a null description becomes an empty string, so the entry still
          // reads "index " with nothing after it.
          string desc = circ.Layers[i] == null ? null : circ.Layers[i].description;
          if (desc == null) desc = "";
          Layers[Par.Length + i] = (20000 + i).ToString() + "\t" + i.ToString() + " " + desc;
        }
        // The null end marker is not serialized; the loop below stops one slot before it.
        Layers[Layers.Length - 1] = null;


        // The diagram stays locked for the whole edit, and Unlock sits outside the outer try so it
        // is reached on both success and failure.
        circ.Lock();

        // The working directory is switched to the home folder for the external call and restored
        // afterwards, even when that call throws.
        string strWorkPath = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(FDLang.HomePath);
        string strTempFileName = Path.GetTempFileName();
        File.WriteAllLines(strTempFileName, c.Props.DSDData.ToArray());
        int n_layer = 0;
        // The ID is kept because c is looked up again after the reload, and the component may no
        // longer be in the diagram by then.
        long id = c.ID;

        try
        {
          // Builds a double-null-terminated list of UTF-16 strings: each string's chars plus two
          // zero bytes, then two more zero bytes to end the list. For example "20000\t3" is 7
          // chars, so it takes 14 bytes plus 2. The capacity of 20 bytes per entry is only a
          // starting size.
          List<Byte> L = new List<Byte>(Layers.Length * 20);
          for (int i = 0; i < Layers.Length - 1; i++)
          {
            byte[] x = new Byte[Layers[i].Length * 2 + 2];
            Buffer.BlockCopy(Layers[i].ToCharArray(), 0, x, 0, Layers[i].Length * 2);
            L.AddRange(x);
          }
          L.AddRange(new Byte[2]);
          // A positive return value means the editor produced a result; that value is also read as
          // the chosen layer number.
          n_layer = EvviVan._DemoMainForm.openDsdEditorW(FDLang.HomePath, strTempFileName, L.ToArray(), "EVVIVAN", 0);
        }
        catch
        {
        }
        Directory.SetCurrentDirectory(strWorkPath);

        if (n_layer > 0)
        {
          // Buffer for up to 256 dialog entries that the loader can fill; its contents are not
          // used afterwards here.
          GalriVia.FTDiagram.DiagDlg[] Dlgs = new FTDiagram.DiagDlg[256];

          FTDiagram.ComponentList<FTComponent> L = cdsd40Reader.LoadFD(strTempFileName, _Images, Dlgs, out var layermask, out var trad, out var erde, _LoadBehaviour);

          // The reload is accepted only if the file holds exactly one component; a null list or
          // any other count leaves c in place.
          if (L != null && L.Count == 1)
          {
            FTDiagram.Assign(L, circ.Origin);


            circ.Recalculate();
            FTComponent newFD = L[0];




            // The editor's layer choice is applied only when it names an existing layer index. For
            // example, with 5 layers a return of 7 keeps the reloaded layer.
            if (n_layer > 0 && n_layer < n_layers) newFD.Props.layer = n_layer;

            c = circ.FindComponent(id);

            if (c != null)
            {
              // The replacement takes the old component's position, rotation and state, so only
              // the edited content changes.
              newFD.Props.origin = c.Props.origin;
              newFD.Props.rotation = c.Props.rotation;
              newFD.Props.state = c.Props.state;

              circ.members.Remove(c);
              circ.members.Add(newFD);

              // Records the swap as one undoable step.
              circ.BeUndoable("~ActionEditFunctionalDiagram", true);
            }
          }

        }


        _RefreshPercentage();
        // The temporary file is removed only when the code reaches this point without throwing.
        File.Delete(strTempFileName);
      }

      catch
      {

      }
      circ.Unlock();
    }
    #endregion DSD

    #region Event Handling
    private void MenuItemHelpAbout_Click(object sender, EventArgs e)
    {
      // Opens the about dialog modally, passing the fixed style string "Demo".
      string sty = "Demo";
      CAboutAPP dlg = new CAboutAPP(sty);
      dlg.ShowDialog();
    }

    /// <summary>
    /// Clears all tools. If comboBoxSelect is unchecked it then turns on the selection tool;
    /// otherwise it only unchecks comboBoxSelect. Does nothing without an active diagram and
    /// swallows any exception.
    /// </summary>
    private void MenuItemEditUndo_Click(object sender, EventArgs e)
    {
      try
      {
        if (omngr != null && omngr.ActiveDiag != null)
        {
          omngr.DisableAllTools();
          if (!comboBoxSelect.Checked) { omngr.ActivateSelectionTool(); omngr.RestoreLastTool_Delayed(false); }
          else comboBoxSelect.Checked = false;
          _RefreshPercentage();
        }
      }
      catch { }
    }

    /// <summary>
    /// Switches the active diagram to the zoom tool and schedules a delayed restore of the previous
    /// tool.
    /// </summary>
    private void MenuItemEditRedo_Click(object sender, EventArgs e)
    {
      try
      {
        if (omngr != null && omngr.ActiveDiag != null)
        {
          omngr.ActivateZoomTool();
          omngr.RestoreLastTool_Delayed(false);
          _RefreshPercentage();
        }
      }
      catch { }
    }

    /// <summary>
    /// Toggles selection. If enableSelection is checked it unchecks it and disables every tool.
    /// Otherwise it builds a properties form only to read its selection ratio and cut percentage,
    /// and starts the selection tool with them.
    /// </summary>
    private void MenuItemEditSelect_Click(object sender, EventArgs e)
    {
      if (enableSelection.Checked)
      {
        enableSelection.Checked = false;
        omngr.DisableAllTools();
        _RefreshPercentage();
      }
      else
      {
        try
        {
          if (omngr != null && omngr.ActiveDiag != null)
          {
            cFTGPropertiesForm fform = new cFTGPropertiesForm(omngr.mainform, false, false, false, 0, Properties_.TrMode, Properties_._SelectedLayer(omngr.ActiveDiag.Origin), FTComponent.Properties.Setting.Undefined, FTComponent.Properties.Setting.Undefined, false, false, false, false);
            omngr.DisableAllTools();
            if (!enableSelection.Checked)
            {
              omngr.ActivateSelectionTool(fform.selectionratio, fform.selectioncutpercentage);
              omngr.RestoreLastTool_Delayed(false);
            }
            _RefreshPercentage();
          }
        }
        catch { }
      }
    }


    /// <summary>
    /// Lets the user pick a DXF (or any) file, starting in the last drawing folder for that
    /// extension. The file name is read before the dialog is disposed, and the file is loaded only
    /// when the dialog returns OK. The success flag from the load is not checked.
    /// </summary>
    private void MenuItemFileOpenFD5_Click(object sender, EventArgs e)
    {
      cdsd40Interface cif = new cdsd40Interface(_Images);
      cFTDialog dlg = new cFTDialog(new cdsd40Interface.GetBitmapFromFileDelegate(cif.GetBitmap), false);

      dlg.popup_style = GalriVia.Controls.PopUpStyle.Bottom;
      dlg.filedlg.InitialDirectory = GetDrawingPath(".DXF");
      dlg.filedlg.AddExtension = true;
      dlg.filedlg.Filter = FDLang.GetValue("~FileTypeDXFFiles") + " (*.dxf)|*.dxf|" + FDLang.GetValue("~FileTypeAllFiles") + "|*.*";
      DialogResult dialogresult = dlg.ShowDialog(this);
      string s = dlg.filedlg.FileName;
      dlg.Dispose();
      if (dialogresult == DialogResult.OK)
      {
        SetLastDrawingPath(s);
        bool ok;
        LoadFluidDrawFile(s, out ok, true, true);
      }
    }


    private void MenuItemImportHPGL_Click(object sender, EventArgs e)
    {
      // The import is not offered; a message box tells the user so.
      MessageBox.Show(FDLang.GetValue("~MessageNotAvailableInDemoVersion"), _AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    private void ImportHPGL(FTDiagram circ, string file_name, cdsd40HPGLFile Dlg)
    {
    }


    #endregion

    #region Drawing Parameters
    /// <summary>
    /// Tool picker shared by the menu and toolbar handlers; it does nothing when there is no active
    /// diagram. It always disables every tool first, so clicking a checked item turns it off
    /// instead of switching to it. Items that none of the branches below match, such as the cable,
    /// dimension and polyline items, only get the disable and the delayed restore.
    /// </summary>
    private void SelectDrawingObject(ToolStripMenuItem menu_item)
    {
      if (omngr != null && omngr.ActiveDiag != null)
      {
        omngr.DisableAllTools();
        if (!menu_item.Checked)
        {
          if (menu_item == MenuItemDrawConductionLine)
          {
            try
            {
              // A negative cross-section area means it has not been set yet, so the area and unit
              // are filled in from the defaults the first time.
              if (ConductioncrossSectionarea < 0)
              {
                ConductioncrossSectionarea = Properties_.Conductioncrosssectionarea;
                ConductioncrosssectionUnit = Properties_.TrMode;
              }

              // The properties form is built to supply the selection ratio and cut percentage that
              // the draw-part tool needs.
              cFTGPropertiesForm fform = new cFTGPropertiesForm(omngr.mainform, false, true, false, ConductionWireNumbering, ConductioncrosssectionUnit, ConductioncrossSectionarea, ConductionColor, ConductionLineStyle, ConductiondoLength, ConductiondoTerm, ConductiondoSplice, ConductiondoPotential);
              omngr.ActivateDrawPartTool(fform.selectionratio, fform.selectioncutpercentage);
            }
            catch { }
          }
          else if (menu_item == this.MenuItemDrawLine) omngr.ActivateDrawLineTool();
          else if (menu_item == MenuItemDrawRectangle) omngr.ActivateDrawRectangleTool();
          else if (menu_item == MenuItemDrawCircle) omngr.ActivateDrawCircleTool();
          else if (menu_item == MenuItemDrawEllipse) omngr.ActivateDrawEllipseTool();
          else if (menu_item == MenuItemDrawText) omngr.ActivateDrawLabelTool();
          else if (menu_item == MenuItemDrawImage) omngr.ActivateDrawImageTool();
          else if (menu_item == MenuItemDrawPartsList) omngr.ActivateDrawPartsListTool();


          // Holding Shift while picking a tool also turns on extended selection.
          if ((ModifierKeys & Keys.Shift) == Keys.Shift) omngr.ActivateExtendedSelectionTool();
          omngr.RestoreLastTool_Delayed(false);
        }
        else menu_item.Checked = false;
        _RefreshPercentage();
      }
    }


    /// <summary>
    /// Clears the line, polygon and polyline flags and disables every tool, leaving the diagram
    /// with no drawing tool.
    /// </summary>
    private void MenuItemDrawNone_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      if (omngr != null)
      {
        omngr.DisableAllTools();
        _RefreshPercentage();
      }
    }

    /// <summary>
    /// Every draw handler clears the three tool flags before delegating, so a flag set by an
    /// earlier tool cannot carry over. SelectDrawingObject casts sender to a menu item and compares
    /// it with the menu fields.
    /// </summary>
    private void MenuItemDrawLine_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawCable_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawConductionLine_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawRectangle_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawCircle_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawEllipse_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawText_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawImage_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawPartsList_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDimH_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }
    private void MenuItemDimV_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }
    private void MenuItemDimD_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }
    private void MenuItemDimA_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }
    private void MenuItemDimF_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    /// <summary>
    /// Toolbar buttons pass the menu item instead of themselves, so the cast and the identity
    /// checks in SelectDrawingObject see the menu item.
    /// </summary>
    private void toolStripButtonDrawConductionLine_Click(object sender, EventArgs e)
    {
      MenuItemDrawConductionLine_Click(MenuItemDrawConductionLine, e);
    }
    private void toolStripButtonDrawLine_Click(object sender, EventArgs e)
    {
      MenuItemDrawLine_Click(MenuItemDrawLine, e);
    }

    private void MenuItemDrawPolyLine_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    private void MenuItemDrawTerminalAssignmentDiagram_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
      SelectDrawingObject((ToolStripMenuItem)sender);
    }

    /// <summary>
    /// Asks the user for a diagram kind and forwards to the matching handler with its menu item as
    /// sender. The flags are tested in order and the first true one wins; if none is set, nothing
    /// happens.
    /// </summary>
    private void MenuItemDrawCableDiagram_Click(object sender, EventArgs e)
    {
      cFTGPhaseSelection dlg = new cFTGPhaseSelection();
      if (dlg.ShowDialog() != DialogResult.Cancel)
      {

        if (dlg.select_1phase) { MenuItemDrawPartsList_Click(this.MenuItemDrawPartsList, e); }
        else if (dlg.select_3phase) { MenuItemDrawTerminalAssignmentDiagram_Click(this.MenuItemDrawTerminalAssignmentDiagram, e); }
        else if (dlg.select_Cable_map) { MenuItemRunCableMap_Click(this.MenuItemDrawCableMap, e); }
        else if (dlg.select_Cable_List) this.MenuItemDrawCableList_Click(this.MenuItemDrawCableList, e);
      }
    }
    private void toolStripButtonDrawCable_Click(object sender, EventArgs e)
    {
      MenuItemDrawCable_Click(MenuItemDrawCable, e);
    }
    /// <summary>
    /// Only clears the three tool flags; no tool is selected here.
    /// </summary>
    private void MenuItemDrawTerm_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
    }
    private void toolStripButtonDrawTerm_Click(object sender, EventArgs e)
    {
      MenuItemDrawTerm_Click(MenuItemDrawTerm, e);
    }

    /// <summary>
    /// Searches diag first. If nothing is found and diag belongs to the project, it searches the
    /// whole project, and diag is set to the diagram where the match was found. Any exception,
    /// including a null diag, gives null.
    /// </summary>
    public FTComponent FindComponentByDesignation(string designation, ref FTDiagram diag)
    {
      try
      {
        FTComponent comp = diag.FindComponentByDesignation(designation, Project);
        if (comp == null && Project != null && Project.Diagrams != null && Project.Diagrams.ContainsDiagram(diag)) comp = Project.FindComponentByDesignation(designation, out diag);
        return comp;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Same two-step search as FindComponentByDesignation, but for links: the given diagram first,
    /// then the whole project, with diag updated to the diagram holding the match.
    /// </summary>
    public FTComponent FindLinkByDesignation(string designation, ref FTDiagram diag)
    {
      try
      {
        FTComponent comp = diag.FindLinkByDesignation(designation, Project);
        if (comp == null && Project != null && Project.Diagrams != null && Project.Diagrams.ContainsDiagram(diag)) comp = Project.FindLinkByDesignation(designation, out diag);
        return comp;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Only clears the three tool flags; no tool is selected.
    /// </summary>
    private void MenuItemDrawTerms_Click(object sender, EventArgs e)
    {
      _linetool = _polygontool = _polylinetool = false;
    }
    private void toolStripButtonDrawTerms_Click(object sender, EventArgs e)
    {
      MenuItemDrawTerms_Click(MenuItemDrawTerms, e);
    }
    private void toolStripButtonDrawPolyLine_Click(object sender, EventArgs e)
    {
      MenuItemDrawPolyLine_Click(MenuItemDrawPolyLine, e);
    }
    private void toolStripButtonDrawRectangle_Click(object sender, EventArgs e)
    {
      MenuItemDrawRectangle_Click(MenuItemDrawRectangle, e);
    }
    private void toolStripButtonDrawCircle_Click(object sender, EventArgs e)
    {
      MenuItemDrawCircle_Click(MenuItemDrawCircle, e);
    }
    private void toolStripButtonDrawEllipse_Click(object sender, EventArgs e)
    {
      MenuItemDrawEllipse_Click(MenuItemDrawEllipse, e);
    }
    private void toolStripButtonDrawText_Click(object sender, EventArgs e)
    {
      MenuItemDrawText_Click(MenuItemDrawText, e);
    }
    private void toolStripButtonDrawImage_Click(object sender, EventArgs e)
    {
      MenuItemDrawImage_Click(MenuItemDrawImage, e);
    }
    private void toolStripButtonDrawPartsList_Click(object sender, EventArgs e)
    {
      MenuItemDrawPartsList_Click(MenuItemDrawPartsList, e);
    }
    private void toolStripButtonDimH_Click(object sender, EventArgs e)
    {
      MenuItemDimH_Click(MenuItemDimH, e);
    }
    private void toolStripButtonDimV_Click(object sender, EventArgs e)
    {
      MenuItemDimV_Click(MenuItemDimV, e);
    }
    private void toolStripButtonDimD_Click(object sender, EventArgs e)
    {
      MenuItemDimD_Click(MenuItemDimD, e);
    }
    private void toolStripButtonDimA_Click(object sender, EventArgs e)
    {
      MenuItemDimA_Click(MenuItemDimA, e);
    }
    private void toolStripButtonDimF_Click(object sender, EventArgs e)
    {
      MenuItemDimF_Click(MenuItemDimF, e);
    }
    #endregion
    #region Drawing Parameters - Pen width
    /// <summary>
    /// Draws the current default line width on the toolbar button: the number at the left, then a
    /// sample line from x=32. The number is the stored width divided by 6 and rounded to two
    /// places, while the pen uses twice the stored width. For example, a stored width of 3 shows
    /// "0.5" next to a 6-pixel line.
    /// </summary>
    private void toolStripPenWidth_Paint(object sender, PaintEventArgs e)
    {
      int x1 = 32;
      int y = ((ToolStripDropDownButton)sender).Height / 2;
      int x2 = ((ToolStripDropDownButton)sender).Width - 16;
      double w = Math.Round(Properties_.Standardlinewidth / 6, 2);
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(c, Properties_.Standardlinewidth * 2);
      e.Graphics.DrawLine(p, x1, y, x2, y);
      SolidBrush b = FDLang.GetBrush(c);
      // Centres the text vertically on the sample line.
      e.Graphics.DrawString(w.ToString(), this.Font, b, 2, y - this.Font.Height / 2);
    }

    /// <summary>
    /// Each width menu item keeps an index into the pen-width collection in its Tag; a negative
    /// index is treated as 0. It uses the same divide-by-6 label and double-width pen as the
    /// toolbar button.
    /// </summary>
    private void MenuItemLinewidth_Paint(object sender, PaintEventArgs e)
    {
      double[] py = FDLang.GetPenWidthCollection();
      int i = (int)((ToolStripMenuItem)sender).Tag;
      if (i < 0) i = 0;
      double w0 = py[i];
      double w = Math.Round(w0 / 6, 2);
      int y = ((ToolStripMenuItem)sender).Height / 2;
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(c, (float)(w0 * 2));
      e.Graphics.DrawLine(p, 32, y, ((ToolStripMenuItem)sender).Width - 4, y);
      SolidBrush b = FDLang.GetBrush(c);
      e.Graphics.DrawString(w.ToString(), this.Font, b, 2, y - this.Font.Height / 2);
    }
    /// <summary>
    /// Sets the default line width from the clicked item's index (a negative index means 0) and
    /// repaints the button so its sample matches.
    /// </summary>
    private void toolStripPenWidth_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      double[] py = FDLang.GetPenWidthCollection();
      int i = (int)e.ClickedItem.Tag;
      if (i < 0) i = 0;
      Properties_.Standardlinewidth = py[i];
      toolStripPenWidth.Invalidate();
      _RefreshPercentage();
    }
    #endregion
    #region Drawing Parameters - Pen style
    /// <summary>
    /// w0 equals y, so the sample is a horizontal line drawn in the current default line style.
    /// </summary>
    private void toolStripPenStyle_Paint(object sender, PaintEventArgs e)
    {
      int x1 = 4;
      int y = ((ToolStripDropDownButton)sender).Height / 2;
      int x2 = ((ToolStripDropDownButton)sender).Width - 16;
      int w0 = ((ToolStripDropDownButton)sender).Height / 2;
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(1, c, 0, Properties_.DefaultLineStyle);
      e.Graphics.DrawLine(p, x1, y, x2, w0);
    }
    /// <summary>
    /// Any item that is not one of the three named style items is drawn as a solid line.
    /// </summary>
    private void MenuItemLineStyle_Paint(object sender, PaintEventArgs e)
    {
      LineStyle ls = LineStyle.STY_STDLINE;
      if (sender == MenuItemLineStyleDash) ls = LineStyle.STY_DASH;
      if (sender == MenuItemLineStyleDot) ls = LineStyle.STY_DOT;
      if (sender == MenuItemLineStyleDashDot) ls = LineStyle.STY_DASHDOT;
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(1, c, 0, ls);
      e.Graphics.DrawLine(p, 4, ((ToolStripMenuItem)sender).Height / 2, ((ToolStripMenuItem)sender).Width - 4, ((ToolStripMenuItem)sender).Height / 2);
    }
    /// <summary>
    /// Stores the style of the clicked item and repaints the toolbar sample; clicking any other
    /// item leaves the style unchanged.
    /// </summary>
    private void toolStripPenStyle_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if (e.ClickedItem == MenuItemLineStyle) Properties_.DefaultLineStyle = LineStyle.STY_STDLINE;
      if (e.ClickedItem == MenuItemLineStyleDash) Properties_.DefaultLineStyle = LineStyle.STY_DASH;
      if (e.ClickedItem == MenuItemLineStyleDot) Properties_.DefaultLineStyle = LineStyle.STY_DOT;
      if (e.ClickedItem == MenuItemLineStyleDashDot) Properties_.DefaultLineStyle = LineStyle.STY_DASHDOT;
      toolStripPenStyle.Invalidate();
      _RefreshPercentage();
    }
    #endregion
    #region Drawing Parameters - Color
    /// <summary>
    /// Fills the button with the current colour, inset 4 pixels on the left and 2 at top and
    /// bottom, leaving a 12-pixel strip on the right.
    /// </summary>
    private void toolStripColor_Paint(object sender, PaintEventArgs e)
    {
      using (SolidBrush b = new SolidBrush(Properties_.Color))
      {
        int x = 0, y = 0, w = ((ToolStripDropDownButton)sender).Width, h = ((ToolStripDropDownButton)sender).Height;
        e.Graphics.FillRectangle(b, new Rectangle(x + 4, y + 2, w - 16, h - 4));
      }
    }
    /// <summary>
    /// A colour item keeps its colour in Tag; an item with no Tag draws nothing.
    /// </summary>
    private void MenuItemColor_Paint(object sender, PaintEventArgs e)
    {
      if (((ToolStripMenuItem)sender).Tag != null)
      {
        using (SolidBrush b = new SolidBrush((Color)((ToolStripMenuItem)sender).Tag))
        {
          e.Graphics.FillRectangle(b, new Rectangle(6, 4, ((ToolStripMenuItem)sender).Width - ColorItemMargin, ((ToolStripMenuItem)sender).Height - 8));
        }
      }
    }
    /// <summary>
    /// Only items that carry a colour in Tag change the current colour.
    /// </summary>
    private void toolStripColor_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if (((ToolStripMenuItem)e.ClickedItem).Tag != null)
        Properties_.Color = (Color)((ToolStripMenuItem)e.ClickedItem).Tag;
    }
    #endregion
    #region Drawing Parameters - Arrows

    private void DrawCap60(Graphics g, Pen pen, Color color, PointD point, LineEnd cap, bool reverse)
    {
      FTComponent.Properties.Render.Caps.DrawCap60(g, pen, color, point, cap, reverse, true);
    }

    /// <summary>
    /// Draws the "~LineEnd" label at the left, a line starting at x=48 to leave room for it, and
    /// the current default end cap at the line's right end.
    /// </summary>
    private void MenuItemLineEnds_Paint_60(object sender, PaintEventArgs e)
    {
      int x1 = 48;
      int y = ((ToolStripDropDownButton)sender).Height / 2;
      int x2 = ((ToolStripDropDownButton)sender).Width - 16;
      int w0 = ((ToolStripDropDownButton)sender).Height / 2;
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(c);
      e.Graphics.DrawLine(p, x1, y, x2, w0);
      DrawCap60(e.Graphics, p, c, new PointD(x2, w0), Properties_.lineendsize, false);
      SolidBrush b = FDLang.GetBrush(c);
      e.Graphics.DrawString(FDLang.GetValue("~LineEnd"), this.Font, b, 2, w0 - this.Font.Height / 2);
    }

    /// <summary>
    /// Each of the six end items draws its own cap at the right end of the sample line; any other
    /// sender gets just the line.
    /// </summary>
    private void MenuItemLineEnd_Paint_60(object sender, PaintEventArgs e)
    {
      int x1 = 4;
      int y = ((ToolStripMenuItem)sender).Height / 2;
      int x2 = ((ToolStripMenuItem)sender).Width - 4;
      int w0 = ((ToolStripMenuItem)sender).Height / 2;
      Color c = Color.FromKnownColor(KnownColor.MenuText);
      Pen p = FDLang.GetPen(c);
      e.Graphics.DrawLine(p, x1, y, x2, w0);
      if (sender == MenuItemLineEnd0) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_ARROW1, false);
      if (sender == MenuItemLineEnd1) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_ARROW2, false);
      if (sender == MenuItemLineEnd2) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_ARROW3, false);
      if (sender == MenuItemLineEnd3) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_BLIND_PLUG0, false);
      if (sender == MenuItemLineEnd4) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_BLIND_PLUG1, false);
      if (sender == MenuItemLineEnd5) DrawCap60(e.Graphics, p, c, new PointD(x2, w0), LineEnd.CAP_BLIND_PLUG2, false);
    }
    #endregion
  }
}
