/*
 * Stores a screen position as two public integer fields, x and y.
 */
namespace GalriVia.OS
{
    public struct ScreenPoint
    {
        public int x;
        public int y;
        public ScreenPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Copies a System.Drawing.Point by value, so later changes to either don't affect the
        /// other.
        /// </summary>
        public ScreenPoint(System.Drawing.Point point)
        {
            this.x = point.X;
            this.y = point.Y;
        }
    }
}
