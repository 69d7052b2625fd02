/*
 * Supplies the program's bitmaps as static read-only properties, each of which returns the result
 * of Blank. BlankImages pads an ImageList with such bitmaps. Nothing is cached, so every read
 * allocates a new Bitmap that the caller owns and may dispose, and no two reads ever return the
 * same object. The properties share no state and can be read in any order.
 */
using System.Drawing;

namespace EvviVan.Properties
{
    /// <summary>
    /// The program's images. The image files are not part of the sources, so every image the
    /// code reads is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// This is the single source for every property and for BlankImages. new Bitmap(16, 16)
        /// uses the 32-bit ARGB pixel format, and nothing is drawn on it.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// The image lists' streams are not part of the sources either: a list gets blank
        /// placeholders for the images its designer names.
        /// </summary>
        internal static void BlankImages(System.Windows.Forms.ImageList list, int count)
        {
            while (list.Images.Count < count) list.Images.Add(Blank());
        }

        /// <summary>
        /// Each property is an expression-bodied getter that calls Blank on every read. A form that
        /// reads MenuItemCopy_Image twice therefore holds two separate 16x16 bitmaps, and a caller
        /// that needs one shared image must keep its own reference.
        /// </summary>
        internal static Bitmap MenuItemCopy_Image => Blank();
        internal static Bitmap MenuItemSaveAllFiles_Image => Blank();
        internal static Bitmap close => Blank();
        internal static Bitmap cylda => Blank();
        internal static Bitmap cylsae => Blank();
        internal static Bitmap cylsar => Blank();
        internal static Bitmap draw_circ => Blank();
        internal static Bitmap draw_ell => Blank();
        internal static Bitmap draw_line => Blank();
        internal static Bitmap draw_pline => Blank();
        internal static Bitmap draw_rect => Blank();
        internal static Bitmap halignc => Blank();
        internal static Bitmap halignl => Blank();
        internal static Bitmap halignr => Blank();
        internal static Bitmap pause => Blank();
        internal static Bitmap play => Blank();
        internal static Bitmap rewind => Blank();
        internal static Bitmap sort_order_btlr => Blank();
        internal static Bitmap sort_order_btrl => Blank();
        internal static Bitmap sort_order_lrbt => Blank();
        internal static Bitmap sort_order_lrtb => Blank();
        internal static Bitmap sort_order_rlbt => Blank();
        internal static Bitmap sort_order_rltb => Blank();
        internal static Bitmap sort_order_tblr => Blank();
        internal static Bitmap sort_order_tbrl => Blank();
        /// <summary>
        /// Like the properties before it, statechange is independent of its neighbours, so adding
        /// or removing a property affects only the code that reads it.
        /// </summary>
        internal static Bitmap statechange => Blank();
        internal static Bitmap step => Blank();
        internal static Bitmap tricon_be => Blank();
        internal static Bitmap tricon_bn => Blank();
        internal static Bitmap tricon_breakB => Blank();
        internal static Bitmap tricon_breakL => Blank();
        internal static Bitmap tricon_breakR => Blank();
        internal static Bitmap tricon_breakT => Blank();
        internal static Bitmap tricon_bs => Blank();
        internal static Bitmap tricon_bw => Blank();
        internal static Bitmap tricon_ens => Blank();
        internal static Bitmap tricon_esn => Blank();
        internal static Bitmap tricon_ewn => Blank();
        internal static Bitmap tricon_ews => Blank();
        internal static Bitmap tricon_new => Blank();
        internal static Bitmap tricon_none => Blank();
        internal static Bitmap tricon_norm => Blank();
        internal static Bitmap tricon_nse => Blank();
        internal static Bitmap tricon_nsw => Blank();
        internal static Bitmap tricon_nwe => Blank();
        internal static Bitmap tricon_sew => Blank();
        internal static Bitmap tricon_small => Blank();
        internal static Bitmap tricon_sne => Blank();
        internal static Bitmap tricon_snw => Blank();
        internal static Bitmap tricon_swe => Blank();
        internal static Bitmap tricon_wen => Blank();
        internal static Bitmap tricon_wes => Blank();
        internal static Bitmap tricon_wns => Blank();
        internal static Bitmap tricon_wsn => Blank();
        internal static Bitmap valignb => Blank();
        internal static Bitmap valignc => Blank();
        internal static Bitmap valignt => Blank();
        internal static Bitmap zoom_fit3 => Blank();
        internal static Bitmap zoom_in4 => Blank();
        internal static Bitmap zoom_last_view3 => Blank();
        /// <summary>
        /// This last property follows the same rule as the rest: a fresh bitmap on every read,
        /// whose disposal is left to the caller.
        /// </summary>
        internal static Bitmap zoom_out3 => Blank();
    }
}
