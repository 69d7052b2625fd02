/*
 * A user control that paints the chosen FTComponent as a picture filling its client area. When
 * clicked, it drops a menu below itself with one entry per FTComponent in _f21_, each showing that
 * symbol's picture and name. Choosing an entry sets _f5ce_, which stores the symbol and repaints.
 * The entry for the current choice is shown checked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace SymCtrl
{
    /// <summary>
    /// Symbol selector: shows the chosen symbol (_f5ce_); a click offers the candidates of _f21_
    /// as pictures and the chosen one becomes _f5ce_.
    /// </summary>
    public class _c10e_ : UserControl
    {
        /// <summary>The candidate symbols (FTComponent).</summary>
        public ArrayList _f21_;
        private FTComponent selected;

        public _c10e_()
        {
            DoubleBuffered = true;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
        }

        /// <summary>The chosen symbol; null shows an empty box.</summary>
        public FTComponent _f5ce_
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn when there is no choice or when the client area is under 2 pixels
            // either way; a failure while drawing also leaves the box empty.
            if (selected == null || ClientSize.Width < 2 || ClientSize.Height < 2) return;
            try
            {
                using (Bitmap picture = selected._f1116_(e.Graphics, ClientSize.Width, ClientSize.Height, 0))
                    e.Graphics.DrawImage(picture, 0, 0);
            }
            catch
            {
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A disabled control, or a missing or empty candidate list, opens no menu; items that
            // are not FTComponent are skipped.
            if (!Enabled || _f21_ == null || _f21_.Count == 0) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (object item in _f21_)
            {
                FTComponent comp = item as FTComponent;
                if (comp == null) continue;
                Image picture = null;
                try
                {
                    using (Graphics g = CreateGraphics())
                        picture = comp._f1116_(g, Width, Height, 0);
                }
                catch
                {
                }
                ToolStripMenuItem entry = new ToolStripMenuItem(comp._f150d_.sym_name ?? "", picture);
                entry.ImageScaling = ToolStripItemImageScaling.None;
                entry.Checked = comp == selected;
                // Each entry captures its own comp, so a click selects that entry's symbol through
                // the property, which also repaints.
                entry.Click += delegate { _f5ce_ = comp; };
                menu.Items.Add(entry);
            }
            menu.Show(this, new Point(0, Height));
        }
    }
}
