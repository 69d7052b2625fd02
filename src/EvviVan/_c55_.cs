using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Start-up window shown while the main window loads its settings, languages and libraries
    /// (_fad2_); the main window hides and disposes it when loading is done.
    /// </summary>
    public class _c55_ : Form
    {
        private Label labelText;

        public _c55_(string text)
        {
            labelText = new Label();
            labelText.Dock = DockStyle.Fill;
            labelText.TextAlign = ContentAlignment.MiddleCenter;
            labelText.Text = text;
            Controls.Add(labelText);
            ClientSize = new Size(400, 150);
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = text;
        }
    }
}
