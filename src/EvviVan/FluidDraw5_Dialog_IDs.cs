/*
 * Builds a fresh Hashtable from string keys to integer values on every call, so a caller can
 * change its copy without affecting later calls. Several keys share a value; for example,
 * 'dialog-circuit-drawing-size', 'dlg-node-attributes' and 'dlg-drawing-size' all map to 2, and
 * three keys map to 10052. The key 'dialog-find-symbol' is the one the symbol dialog passes to
 * show_dialog_box.
 */
using System.Collections;

namespace EvviVan
{
    /// <summary>
    /// Maps dialog keys to numeric IDs
    /// </summary>
    public static class FluidDraw5_Dialog_IDs
    {
        /// <summary>
        /// Lookups use exact, case-sensitive string keys, and a missing key returns null rather
        /// than throwing. Values are boxed ints, so a caller unboxes them, for example with
        /// (int)map["dialog-print"].
        /// </summary>
        public static Hashtable GetDialogResourceMap()
        {
            // Each initializer entry goes through Hashtable.Add, so adding a key already in the
            // list would throw when the method runs.
            return new Hashtable()
            {
                {"dialog-partslist-props", 10052},
                {"dlg-line", 10036},
                {"dialog-comp-props-tab-drawing-props", 10045},
                {"dlg-ellipse", 10039},
                {"dsd-conn-props", 17776},
                {"dlg-img", 10041},
                {"dialog-node-props-project", 10057},
                {"dialog-circuit-drawing-size", 2},
                {"dlg-node-attributes", 2},
                {"dlg-drawing-size", 2},
                {"dialog-comp-props-tab-conf-cylinder", 10019},
                {"dsd-line-props", 17776},
                {"dlg-circle", 10038},
                {"dialog-insert-quaterex-cart", 10043},
                {"dlg-project2", 10059},
                {"dlg-partlist3", 10052},
                {"dlg-text-ref", 10048},
                {"dialog-find-symbol", 10004},
                {"dialog-comp-props-tab-text", 10046},
                {"dialog-comp-props-tab-quaterex-attribs", 10045},
                {"dialog-select-drawing-frame", 10030},
                {"dsd-diagram-props", 2632},
                {"dialog-node-props-circuit", 10058},
                {"dialog-node-props-project-archiving", 64},
                {"dialog-export-circ", 10063},
                {"dialog-layer-props", 10033},
                {"dialog-frame", 10030},
                {"dialog-general-obj-props", 10045},
                {"dialog-options-tab-folders", 10066},
                {"dsd-text-props", 24584},
                {"dialog-options-tab-general", 10065},
                {"dialog-cross-reference", 10054},
                {"dialog-text", 10046},
                {"dlg-rect", 10037},
                {"dialog-comp-props-tab-user-attribs", 10045},
                {"dialog-comp-props-tab-conf-valve", 10018},
                {"dlg-partlist2", 10052},
                {"dialog-con-props", 10015},
                {"dialog-options-tab-save", 10073},
                {"dialog-print", 10061},
                {"dialog-attrib-tree", 10047},
                {"dialog-options-tab-langs", 10067},
                {"dialog-insert-quaterex-sym", 10043},
                {"dsd-numbering-props", 29500},
                {"dialog-partslist-exp", 10053},
                {"dsd-tooltip", 5988},
                {"dialog-common-obj-props", 10068},
                {"dialog-line-props", 10035},
                {"dsd-signal-props", 26377}
            };
        }
    }
}
