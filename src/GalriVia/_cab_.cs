using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// The drawing cache (CacheRenderer) under the name its callers use: it is PdfCanvas, which
    /// records drawing calls and replays them onto a Graphics, or into the PDF document while
    /// _c81_.PDF is set. These members are PdfCanvas's under the callers' names.
    /// </summary>
    public class _cab_ : PdfCanvas
    {
        // zoom, object scale x/y and object rotation the cached drawing was made with
        public double _fa0_ { get { return LineScale; } set { LineScale = value; } }
        public double _f529_ { get { return SkewX; } set { SkewX = value; } }
        public double _f52a_ { get { return FontScale; } set { FontScale = value; } }
        public double _f528_ { get { return SkewY; } set { SkewY = value; } }

        public void _f18c3_(Pen pen, Point[] points) { AddPolyline(pen, points); }
        public void _f18c5_(Pen pen, Point[] points) { AddPolygon(pen, points); }
        public void _f18c9_(SolidBrush brush, Rectangle rect) { AddFilledRectangle(brush, rect); }
        public void _f18cb_(SolidBrush brush, Point[] points) { AddFilledPolygon(brush, points); }
        public void _f18cb_(SolidBrush brush, PointF[] points) { AddFilledPolygon(brush, points); }
        public void _f18ce_(SolidBrush brush, int x, int y, int w, int h) { AddFilledEllipse(brush, x, y, w, h); }
        public void _f18d1_(Bitmap image, double x, double y) { AddImage(image, x, y); }
        public void _f1629_(Pen pen, Rectangle rect) { AddRectangle(pen, rect); }
        public void _f1629_(Pen pen, _s18_ rect) { AddRectangle(pen, rect); }
        public void _f162c_(Pen pen, int x, int y, int w, int h) { AddEllipse(pen, x, y, w, h); }
    }
}
