using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Properties of a terminal assignment diagram, cable map or cable list (a table component);
    /// the dialog itself is ucDiagramProperties.cs. The main window matches its open windows to
    /// items by _f48_ and closes this one when the component it shows is gone.
    /// </summary>
    public partial class _c56_ : Form
    {
        public long _f48_ => ID;
    }
}
