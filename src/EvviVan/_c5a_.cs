using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Shows how a line end (or a potential's connection point) is drawn for a style: the line
    /// runs in from the left to the end point in the middle. Unless _f113a_ (preview only) is set,
    /// a click steps to the next style: Normal, Small, None.
    /// </summary>
    public class _c5a_ : UserControl
    {
        private FTComponent._c8e_._f15bc_ endStyle = FTComponent._c8e_._f15bc_.Normal;
        /// <summary>Preview only: clicks do not change the style.</summary>
        public bool _f113a_;

        public _c5a_()
        {
            DoubleBuffered = true;
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = Color.White;
        }

        public FTComponent._c8e_._f15bc_ style
        {
            get { return endStyle; }
            set { endStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int cx = ClientSize.Width / 2, cy = ClientSize.Height / 2;
            using (Pen pen = new Pen(Enabled ? Color.Black : Color.Gray, 2))
                g.DrawLine(pen, 4, cy, cx, cy);
            int r = 0;
            if (endStyle == FTComponent._c8e_._f15bc_.Normal) r = 5;
            else if (endStyle == FTComponent._c8e_._f15bc_.Small) r = 3;
            if (r > 0)
                g.FillEllipse(Enabled ? Brushes.Black : Brushes.Gray, cx - r, cy - r, 2 * r, 2 * r);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_f113a_ || !Enabled) return;
            if (endStyle == FTComponent._c8e_._f15bc_.Normal) style = FTComponent._c8e_._f15bc_.Small;
            else if (endStyle == FTComponent._c8e_._f15bc_.Small) style = FTComponent._c8e_._f15bc_.None;
            else style = FTComponent._c8e_._f15bc_.Normal;
        }
    }
}
