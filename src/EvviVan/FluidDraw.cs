/*
 * Saves the project behind a progress window, sends undo and redo to whichever drawing is active,
 * moves a file to a hidden backup copy, and imports components on a background worker that closes
 * a waiting dialog when it finishes. Several menu actions only show a translated message and do
 * nothing else. The methods share the form's state: the progress form `_f3ea_`, the active CAD
 * window `_fa75_`, the project window `prj_wnd` and `Project`, whose `file_name` sets both the
 * save target and the folder that backups may be taken from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace EvviVan
{
public partial class FluidDraw : Form
{
    //--------------- tools -----------------------
    #region tools

    struct S_CompProps
    {
        public string part_nr;
        public uint count;
        public List<GalriVia.FTComponent.Attrib> attribs;
        public bool symb_prod_props;
        public string sym_name;
        public string desig;
        public string spare_text;
    }




    public bool CreateRemain()
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
    }

    void RemoveBackup(string file_name)
    {
        if(File.Exists(file_name))
            if(file_name.ToUpperInvariant().StartsWith(Path.GetDirectoryName(Project.file_name).ToUpperInvariant().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
            {
                // For example, x.dat becomes x.bak in the same folder.
                string bak = Path.ChangeExtension(file_name, "bak");
                try
                {
                    try
                    {
                        // An earlier backup may carry attributes such as read-only that would make
                        // the overwrite below fail, so they are cleared first. A failure here is
                        // ignored.
                        if(File.Exists(bak))
                            File.SetAttributes(bak, FileAttributes.Normal);
                    }
                    catch
                    {
                    }

                    // The copy comes before the delete. If the copy throws, the outer catch skips
                    // the delete, so the original is kept.
                    File.Copy(file_name, bak, true);
                    try
                    {
                        // Hiding the backup is best effort. A failure here still lets the original
                        // be deleted.
                        File.SetAttributes(bak, FileAttributes.Hidden);
                    }
                    catch
                    {
                    }

                    File.Delete(file_name);
                }
                catch
                {
                }
            }
    }

    public bool DeleteBackups()
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
    }

    void deleteBackupsRemainsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    #endregion

    #region save project
    void SaveProject()
    {
        // Repaints the form before the modal-looking progress window appears.
        Update();
        _f3ea_ = new GalriVia.FTProgressForm(GalriVia.CompLib.GetTranslatedMessage("~TitleWaitWhileSaving"));
        _f3ea_.Show(this);
        _f3ea_.SetValue(0);
        try
        {
            // The backup is taken before writing, so it holds the file's previous contents.
            if(_fa5f_.create_backup_files_if_saving)
                GalriVia.FTBackup.CreateBackup(Project.file_name);
            GalriVia.ProjectStructure saver = new GalriVia.ProjectStructure(_f4fd_);
            saver.product_name = _f8ec_;
            saver.version = _f8ed_;
            bool success = false;
            // The progress form's SetValue is passed as a callback, so the writer moves the bar
            // while it works.
            if(!saver.WriteProject(Project.file_name, Project, _fa6e_,
                new GalriVia.FTProgressForm.SetProgressBarValueDelegate(_f3ea_.SetValue)))
            {
                MessageBox.Show(Project.file_name + "\n" + GalriVia.CompLib.GetTranslatedMessage("~MessageFailedToSaveFile"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                success = true;
            // The project is added to the project window even when the write failed.
            if(Project.project_directory != null)
                prj_wnd._AddProject(Project);
            // The modified flag is cleared only after a successful write, so a failed save leaves
            // the project marked unsaved.
            if(success)
                Project.modified = false;
        }
        catch(Exception ex)
        {
            MessageBox.Show(Project.file_name + "\n" + GalriVia.CompLib.GetTranslatedMessage("~MessageFailedToSaveFile") + "\n" + ex.Message, _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // The progress window is closed after any outcome, including exceptions, which are
        // reported.
        _f3ea_.SetValue(100);
        _f3ea_.Close();

        FinishProgramAction();
    }

    void tipCalcToolStripMenuItem_Click(object sender, EventArgs e)
    {
        MessageBox.Show(GalriVia.CompLib.GetTranslatedMessage("~MessageNotAvailableInDemoVersion"), _f8ec_, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    #endregion

    #region menus window and components library window

    void undoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // An open CAD window takes precedence. The library drawing of the project window is used
        // only when no CAD window is set and the project window is the active child.
        if(_fa75_ != null)
        {
            try
            {
                GalriVia.FTCad cad = _fa75_.cad;
                if(cad != null)
                {
                    GalriVia.FTCad.Mode oldMode = cad.mode;
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Undo);
                    // If undo moved the drawing into another mode, the window's menus follow:
                    // Input maps to the cad menus and any other mode to protoSim.
                    if(cad.mode != oldMode)
                    {
                        // Undo passes false as SwitchAction's second argument, while redo passes
                        // true.
                        _fa75_.SwitchAction(cad.mode == GalriVia.FTCad.Mode.Input ? CadWindow.MenuModes.cad : CadWindow.MenuModes.protoSim, false);
                    }
                }
            }
            catch
            {
            }
        }
        else if(ActiveMdiChild == prj_wnd)
        {
            try
            {
                GalriVia.FTCad cad = prj_wnd.LibCad;
                if(cad != null)
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Undo);
            }
            catch
            {
            }
        }
    }

    void redoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if(_fa75_ != null)
        {
            try
            {
                GalriVia.FTCad cad = _fa75_.cad;
                if(cad != null)
                {
                    // Same flow as undo, with Redo as the action code.
                    GalriVia.FTCad.Mode oldMode = cad.mode;
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Redo);
                    if(cad.mode != oldMode)
                    {
                        _fa75_.SwitchAction(cad.mode == GalriVia.FTCad.Mode.Input ? CadWindow.MenuModes.cad : CadWindow.MenuModes.protoSim, true);
                    }
                }
            }
            catch
            {
            }
        }
        else if(ActiveMdiChild == prj_wnd)
        {
            try
            {
                GalriVia.FTCad cad = prj_wnd.LibCad;
                if(cad != null)
                    PeformUndoOrRedo(cad, OpenFluidMain.ActionCode.Redo);
            }
            catch
            {
            }
        }
    }
    #endregion

    void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker work = sender as BackgroundWorker;
        try
        {
            // The caller must pack the argument array in this order: component list, target CAD,
            // offset, project.
            object[] args = (object[])e.Argument;
            GalriVia.FTCad.CompList<GalriVia.FTComponent> cs = (GalriVia.FTCad.CompList<GalriVia.FTComponent>)args[0];
            GalriVia.FTCad cad = (GalriVia.FTCad)args[1];
            GalriVia.PointD offset = (GalriVia.PointD)args[2];
            GalriVia.Project prj = (GalriVia.Project)args[3];
            // The worker is passed in as well, so the import can work with it while it runs.
            // Exceptions are swallowed, so the completed handler still runs.
            GalriVia.FTCad.ImportComponents(cs, cad, _f9a0_, offset, prj, new GalriVia.FTCad.ImportOptions(), work);
        }
        catch
        {
        }
    }

    void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // After a cancel, the waiting dialog is left open.
        if(e.Cancelled == true)
            return;
        if(_f9ac_ != null)
        {
            // Setting OK before Close lets the code that showed the dialog tell a finished import
            // apart from other closes.
            _f9ac_.DialogResult = DialogResult.OK;
            _f9ac_.Close();
        }
    }
}
}
