/*
 * Exposes the pick made in the _c131_ browser through readable property names, passing every
 * constructor argument unchanged to _c131_.
 */
using System;
using GalriVia;

namespace BrowseObjectsCtrl
{
    /// <summary>
    /// The object browser _c131_ under the names the designer form uses.
    /// </summary>
    public class BrowseTreeObjectsForm : _c131_
    {
        public BrowseTreeObjectsForm(_ce9_ prj, _c5f_ circ, string lang, bool components, bool labels, bool connections, bool attributes,
            string name, long[] allowed_ids, long[] forbidden_ids)
            : base(prj, circ, lang, components, labels, connections, attributes, name, allowed_ids, forbidden_ids)
        {
        }

        /// <summary>
        /// Only the full name is writable, and buttonOK_Click in _c131_ overwrites it when OK is
        /// accepted.
        /// </summary>
        public string resultFullName { get { return _f57_; } set { _f57_ = value; } }
        public string resultLabel { get { return _f55f_; } }
        public long idOfNamedSelectedObject { get { return _f570_; } }
    }
}
