using System;
using System.Collections.Generic;

namespace FTDomainTools {
    /// <summary>
    /// A component of a netlist read by _c119_: its type, internal ID, designation and connectors.
    /// </summary>
    public class _c117_ {
        /// <summary>
        /// Component type
        /// </summary>
        public string _f20f7_;
        /// <summary>
        /// Internal ID
        /// </summary>
        public long _f20f8_;
        /// <summary>
        /// True for a secondary element (e.g. a contact that belongs to a coil)
        /// </summary>
        public bool _f20f9_ = false;
        public string Designation;
        List<Connector> connectors = new List<Connector>();

        public _c117_(string type, long id) {
            _f20f7_ = type;
            _f20f8_ = id;
        }
        /// <summary>
        /// Add a connector to this component
        /// </summary>
        public void _f20fa_(Connector con) {
            connectors.Add(con);
        }
    }

    /// <summary>
    /// A connector: of a netlist component (_c119_), or of a permitted link (_c118_). Connectors sort by
    /// type, so a group of connectors and the connectors of a link come in the same order.
    /// </summary>
    public class Connector : IComparable<Connector> {
        /// <summary>
        /// Connector type
        /// </summary>
        public string _f20f7_;
        /// <summary>
        /// Internal ID
        /// </summary>
        public long _f20f8_;
        public string Designation;
        /// <summary>
        /// The component this connector belongs to
        /// </summary>
        public _c117_ _f2101_;
        /// <summary>
        /// Index of a link connector in the knowledge base
        /// </summary>
        public int Index;
        /// <summary>
        /// Number of pins of this type that a link takes
        /// </summary>
        public int _f20ff_ = 1;

        public Connector(string type) {
            _f20f7_ = type;
        }
        public int CompareTo(Connector other) {
            int c = string.CompareOrdinal(_f20f7_, other._f20f7_);
            if (c != 0) return c;
            return _f20f8_.CompareTo(other._f20f8_);
        }
    }

    public class Tools {
        /// <summary>
        /// Parse an internal ID as written to the netlist
        /// </summary>
        public static long _f20f1_(string str) {
            return long.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
