using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Window of one item of a circuit, keyed by its ID _f48_ and listed in the main window's
    /// _f9bd_ while open. The main window closes an open one when the item it shows is gone.
    /// Nothing in this edition opens it.
    /// Stands in for the terminal diagram / cable list properties (ucDiagramProperties, left out of the build).
    /// </summary>
    public class _c56_ : Form
    {
        private _c2d_ parentWindow;
        private long itemId;

        public long _f48_
        {
            get { return itemId; }
        }

        public _c56_(_c5f_ circuit, long id, _c2d_ parent_wnd)
        {
            itemId = id;
            parentWindow = parent_wnd;
            parentWindow._f9bd_.Add(this);
            FormClosed += delegate { parentWindow._f9bd_.Remove(this); };
        }
    }
}
