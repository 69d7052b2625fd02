using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Window of one component of a circuit, keyed by its ID _f48_ and listed in the main window's
    /// _f9bd_ while open. The main window focuses an open one instead of opening another
    /// window for the component (_f281_) and closes it when the component is gone.
    /// Nothing in this edition opens it.
    /// Stands in for the cable symbol properties (FormCableSymbolProps, left out of the build).
    /// </summary>
    public class _c5_ : Form
    {
        private _c2d_ parentWindow;
        private long itemId;

        public long _f48_
        {
            get { return itemId; }
        }

        public _c5_(_c5f_ circuit, long id, _c2d_ parent_wnd)
        {
            itemId = id;
            parentWindow = parent_wnd;
            parentWindow._f9bd_.Add(this);
            FormClosed += delegate { parentWindow._f9bd_.Remove(this); };
        }
    }
}
