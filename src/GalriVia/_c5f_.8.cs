/*
 * Adds a shorter overload of _f44d_ that forwards to the fuller overload, with defaults for its
 * extra parameters.
 */
using System.ComponentModel;

namespace GalriVia
{
    public partial class _c5f_
    {
        public static _c5f_._c60_<FTComponent> _f44d_(_c5f_._c60_<FTComponent> comps, _c5f_ source, _ce9_ prj, _cba_ ftKB, out bool found, out bool sameName, out bool sameSpecies, ref bool abort, BackgroundWorker worker)
        {
            found = false;
            sameName = false;
            sameSpecies = false;
            // Passes null twice and a new _ce9_._s2e_ for the extra parameters; the fuller
            // overload then sets the three out flags.
            return _f44d_(comps, source, prj, null, new _ce9_._s2e_(), null, ftKB, out found, out sameName, out sameSpecies, ref abort, worker);
        }
    }
}
