using System.Drawing;
using System.Drawing.Imaging;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Draws the preview of a line end / junction style for FTFluidStylePicker: a black line with a dot
    /// (Normal, Small), nothing (None) or an interruption on one side of
    /// the junction (INTL, INTR, INTT, INTB), on a transparent ground.
    /// </summary>
    public class _French_Fluid_Generator
    {
        public Bitmap Get_Image(FTComponent._c8e_._f15bc_ mode)
        {
            const int w = 64, h = 44;
            int cx = w / 2, cy = h / 2, gap = 6;
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                switch (mode)
                {
                    case FTComponent._c8e_._f15bc_.Normal:
                    case FTComponent._c8e_._f15bc_.Small:
                        g.DrawLine(pen, 4, cy, w - 4, cy);
                        g.DrawLine(pen, cx, cy, cx, h - 4);
                        int r = mode == FTComponent._c8e_._f15bc_.Normal ? 5 : 3;
                        g.FillEllipse(Brushes.Black, cx - r, cy - r, 2 * r, 2 * r);
                        break;
                    case FTComponent._c8e_._f15bc_.None:
                        g.DrawLine(pen, 4, cy, w - 4, cy);
                        g.DrawLine(pen, cx, cy, cx, h - 4);
                        break;
                    case FTComponent._c8e_._f15bc_.INTL:
                        g.DrawLine(pen, 4, cy, cx - gap, cy);
                        g.DrawLine(pen, cx, cy, w - 4, cy);
                        g.DrawLine(pen, cx, 4, cx, h - 4);
                        break;
                    case FTComponent._c8e_._f15bc_.INTR:
                        g.DrawLine(pen, 4, cy, cx, cy);
                        g.DrawLine(pen, cx + gap, cy, w - 4, cy);
                        g.DrawLine(pen, cx, 4, cx, h - 4);
                        break;
                    case FTComponent._c8e_._f15bc_.INTT:
                        g.DrawLine(pen, 4, cy, w - 4, cy);
                        g.DrawLine(pen, cx, 4, cx, cy - gap);
                        g.DrawLine(pen, cx, cy, cx, h - 4);
                        break;
                    case FTComponent._c8e_._f15bc_.INTB:
                        g.DrawLine(pen, 4, cy, w - 4, cy);
                        g.DrawLine(pen, cx, 4, cx, cy);
                        g.DrawLine(pen, cx, cy + gap, cx, h - 4);
                        break;
                    default:
                        b.Dispose();
                        return null;
                }
            }
            return b;
        }
    }

    /// <summary>The colour the style previews are drawn in on controls.</summary>
    public static class FTColorLib
    {
        public static Color ControlScheme = Color.Black;

        public static void SetControlScheme(Color c)
        {
            ControlScheme = c;
        }
    }

    public static class FTImageLib
    {
        /// <summary>
        /// A copy of the bitmap in which every pixel of colour from (alpha ignored) has colour to,
        /// keeping its alpha.
        /// </summary>
        public static Bitmap SwapColor(Bitmap bmp, Color from, Color to)
        {
            Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R == from.R && c.G == from.G && c.B == from.B)
                        c = Color.FromArgb(c.A, to.R, to.G, to.B);
                    result.SetPixel(x, y, c);
                }
            return result;
        }
    }
}
