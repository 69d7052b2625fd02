using System.Drawing;
using System.Drawing.Imaging;

namespace GalriVia
{
    /// <summary>
    /// The bitmap helpers of bitmaputils.cs under the names callers use.
    /// </summary>
    public static partial class _cb8_
    {
        public static byte[] _f1972_(Bitmap srcImage) => BitmapToBytes(srcImage);
        public static Bitmap _f1116_(byte[] data, int width, int height, PixelFormat pixel_format) => BytesToBitmap(data, width, height, pixel_format);
        public static Bitmap _f1998_(Bitmap srcImage) => ToGray(srcImage);
        public static Bitmap _f1999_(Bitmap srcImage, Color col1, Color col2) => ReplaceColor(srcImage, col1, col2);
    }
}
