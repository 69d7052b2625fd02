/*
 * Lets the user pick one of three ToolStripRenderMode values for the options object passed in. The
 * constructor checks the radio button that matches the current _f9d8_. The OK handler writes the
 * checked choice back into that same object before the dialog closes. Cancel writes nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Tools > Customize: the look of the menus and tool bars (_c2e_._f9d8_). After OK the main
    /// window applies the render mode (_fc1e_) and stores the settings.
    /// </summary>
    public class _c18_ : Form
    {
        /// <summary>
        /// Shared with the caller: the dialog changes this object in place and returns no value of
        /// its own, so the caller reads the new mode from it once ShowDialog returns OK.
        /// </summary>
        private _c2d_._c2e_ options;
        private GroupBox GroupRenderMode;
        private RadioButton OptionSystem;
        private RadioButton OptionProfessional;
        private RadioButton OptionManager;
        private Button ButtonOK;
        private Button ButtonCancel;

        public _c18_(_c2d_._c2e_ opts)
        {
            options = opts;
            GroupRenderMode = new GroupBox();
            OptionSystem = new RadioButton();
            OptionProfessional = new RadioButton();
            OptionManager = new RadioButton();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            GroupRenderMode.Text = "~MenuItemCustomize";
            GroupRenderMode.SetBounds(12, 12, 260, 96);
            // The texts are the values stored in the registry ("RenderMode").
            OptionSystem.Text = "System";
            OptionSystem.SetBounds(10, 18, 240, 20);
            OptionProfessional.Text = "Professional";
            OptionProfessional.SetBounds(10, 42, 240, 20);
            OptionManager.Text = "RenderManager";
            OptionManager.SetBounds(10, 66, 240, 20);
            GroupRenderMode.Controls.AddRange(new Control[] { OptionSystem, OptionProfessional, OptionManager });
            ButtonOK.Text = "~ButtonOK";
            // Because the button carries DialogResult.OK, a click closes the dialog, but
            // ButtonOK_Click still runs before ShowDialog returns, so the choice is stored by
            // then.
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.SetBounds(116, 120, 75, 23);
            ButtonOK.Click += ButtonOK_Click;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.SetBounds(197, 120, 75, 23);
            ClientSize = new Size(284, 155);
            Controls.AddRange(new Control[] { GroupRenderMode, ButtonOK, ButtonCancel });
            AcceptButton = ButtonOK;
            CancelButton = ButtonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "~MenuItemCustomize";
            _c81_._fdd0_(this);

            // Radio buttons in one GroupBox exclude each other; if _f9d8_ holds a value other than
            // these three, none starts checked.
            OptionSystem.Checked = options._f9d8_ == ToolStripRenderMode.System;
            OptionProfessional.Checked = options._f9d8_ == ToolStripRenderMode.Professional;
            OptionManager.Checked = options._f9d8_ == ToolStripRenderMode.ManagerRenderMode;
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            // With no button checked, OK keeps the old _f9d8_ value.
            if (OptionSystem.Checked)
                options._f9d8_ = ToolStripRenderMode.System;
            else if (OptionProfessional.Checked)
                options._f9d8_ = ToolStripRenderMode.Professional;
            else if (OptionManager.Checked)
                options._f9d8_ = ToolStripRenderMode.ManagerRenderMode;
        }
    }
}
