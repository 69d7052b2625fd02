using System;
using System.Windows.Forms;

namespace EvviVan
{
    static class Program
    {
        /// <summary>
        /// The start: the main window, with the files named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new _c2d_(args));
        }
    }
}
