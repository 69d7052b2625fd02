using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Window of a parts list component (_f2d9_): it shows the parts list control _fe3_ of the
    /// component _f48_ of a circuit. While open it is in the main window's _f9bd_ list, so a second
    /// double click focuses it and _fff_ sets it up again after the circuit changed.
    /// </summary>
    public class _c3c_ : Form
    {
        private _c2d_ mainWindow;
        private _c5f_ circ;
        private long componentId;
        public PartsListCtrl._c10d_ _fe3_;

        public long _f48_
        {
            get { return componentId; }
        }

        public _c3c_(_c2d_ main_wnd, _c5f_ circuit, long id, PartsListCtrl._c10d_ parts_list)
        {
            mainWindow = main_wnd;
            circ = circuit;
            componentId = id;
            _fe3_ = parts_list;
            _fe3_.Dock = DockStyle.Fill;
            Controls.Add(_fe3_);
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = _c81_._f14bb_("~TitlePartsList") + " - " + circ.description;
            mainWindow._f9bd_.Add(this);
            FormClosed += delegate { mainWindow._f9bd_.Remove(this); };
        }
    }
}
