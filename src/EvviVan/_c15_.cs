using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Window of one item of a circuit, keyed by its ID _f48_ and listed in the main window's
    /// _f9bd_ while open. The main window closes an open one when the item it shows is gone.
    /// Nothing in this edition opens it.
    /// </summary>
    public class _c15_ : Form
    {
        private _c2d_ parentWindow;
        private long itemId;

        public long _f48_
        {
            get { return itemId; }
        }

        public _c15_(_c5f_ circuit, long id, _c2d_ parent_wnd)
        {
            itemId = id;
            parentWindow = parent_wnd;
            parentWindow._f9bd_.Add(this);
            FormClosed += delegate { parentWindow._f9bd_.Remove(this); };
        }
    }
}
