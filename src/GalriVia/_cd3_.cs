using System.Globalization;

namespace GalriVia
{
    /// <summary>
    /// Price text of a catalogue part.
    /// </summary>
    public static class _cd3_
    {
        /// <summary>
        /// A negative price (-1 = none in the catalogue) gives the on-request text; otherwise
        /// the price with two decimals, e.g. 12.5 gives "12.50".
        /// </summary>
        public static string Price(double price, string on_request)
        {
            if (price < 0) return on_request;
            return price.ToString("0.00", _c81_.NumberFormat);
        }
    }
}
