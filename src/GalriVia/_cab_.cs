using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// Drawing cache (CacheRenderer): records drawing calls and replays them later in the order
    /// they came, shifted by an offset. The drawing window queues highlights here and draws them
    /// on top of the circuit; symbols keep the parameters their cached drawing was made with.
    /// </summary>
    public class _cab_
    {
        // zoom, offsets, line width and colour the cached drawing was made with
        public double _fa0_;
        public double _f529_;
        public double _f52a_;
        public double _f528_;
        public Color color;

        readonly List<Action<Graphics>> items = new List<Action<Graphics>>();

        void Add(Action<Graphics> item)
        {
            lock (items) items.Add(item);
        }

        /// <summary>
        /// Replays the recorded calls, shifted by x and y.
        /// </summary>
        public void Draw(Graphics g, int x, int y)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            lock (items)
                foreach (Action<Graphics> item in items) item(g);
            g.Restore(state);
        }

        /// <summary>
        /// Drops the recorded calls; with reset the cached drawing parameters are reset too.
        /// </summary>
        public void Clear(bool reset)
        {
            lock (items) items.Clear();
            if (reset)
            {
                _fa0_ = _f529_ = _f52a_ = _f528_ = 0;
                color = Color.Empty;
            }
        }

        public void AddLine(Pen pen, PointF p1, PointF p2) { Add(g => g.DrawLine(pen, p1, p2)); }
        public void AddLine(Pen pen, Point p1, Point p2) { Add(g => g.DrawLine(pen, p1, p2)); }
        public void AddLine(Pen pen, double x1, double y1, double x2, double y2) { Add(g => g.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2)); }
        public void _f18c3_(Pen pen, PointF[] points) { Add(g => g.DrawLines(pen, points)); }
        public void _f18c3_(Pen pen, Point[] points) { Add(g => g.DrawLines(pen, points)); }
        public void _f18c5_(Pen pen, Point[] points) { Add(g => g.DrawPolygon(pen, points)); }
        public void _f18c5_(Pen pen, PointF[] points) { Add(g => g.DrawPolygon(pen, points)); }
        public void _f18c9_(Brush brush, Rectangle rect) { Add(g => g.FillRectangle(brush, rect)); }
        public void _f18c9_(Brush brush, RectangleF rect) { Add(g => g.FillRectangle(brush, rect)); }
        public void _f18c9_(Brush brush, _s18_ rect) { _f18c9_(brush, rect._f1455_()); }
        public void _f18cb_(Brush brush, Point[] points) { Add(g => g.FillPolygon(brush, points)); }
        public void _f18cb_(Brush brush, PointF[] points) { Add(g => g.FillPolygon(brush, points)); }
        public void _f18ce_(Brush brush, int x, int y, int w, int h) { Add(g => g.FillEllipse(brush, x, y, w, h)); }
        public void _f18d1_(Image image, int x, int y) { Add(g => g.DrawImage(image, x, y)); }
        public void _f18d1_(Image image, double x, double y) { Add(g => g.DrawImage(image, (float)x, (float)y)); }
        public void _f1629_(Pen pen, Rectangle rect) { Add(g => g.DrawRectangle(pen, rect)); }
        public void _f1629_(Pen pen, RectangleF rect) { Add(g => g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height)); }
        public void _f1629_(Pen pen, _s18_ rect) { _f1629_(pen, rect._f1455_()); }
        public void _f162c_(Pen pen, int x, int y, int w, int h) { Add(g => g.DrawEllipse(pen, x, y, w, h)); }
    }
}
