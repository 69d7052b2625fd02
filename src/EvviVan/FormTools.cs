using System.Drawing;

namespace EvviVan
{
    /// <summary>
    /// Small drawing helpers for forms and controls.
    /// </summary>
    public static class FormTools
    {
        /// <summary>
        /// Returns a new bitmap in which every pixel's brightness is mapped onto the range from
        /// dark (black pixels) to light (white pixels); alpha is kept.
        /// </summary>
        public static Bitmap GrayScale(Bitmap source, Color dark, Color light)
        {
            Bitmap result = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
                for (int x = 0; x < source.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    double t = (0.299 * c.R + 0.587 * c.G + 0.114 * c.B) / 255.0;
                    result.SetPixel(x, y, Color.FromArgb(c.A,
                        (int)(dark.R + (light.R - dark.R) * t),
                        (int)(dark.G + (light.G - dark.G) * t),
                        (int)(dark.B + (light.B - dark.B) * t)));
                }
            return result;
        }
    }
}
