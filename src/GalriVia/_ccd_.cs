using System.Collections.Generic;

namespace GalriVia
{
    /// <summary>
    /// Compass direction of a symbol's label position (N, E, S, W and the diagonals NE, NW, SE,
    /// SW).
    /// </summary>
    public enum _f1a0c_
    {
        N, E, S, W, _eaf_, _eb0_, _eb1_, _eb2_
    }

    /// <summary>
    /// A symbol that a symbol requires at one of its connectors (required symbols of the symbol
    /// specification).
    /// </summary>
    public class _cca_
    {
        public string symbol;
        public string connector;
        public int count = 1;
        // the required symbol is placed left ("L", the default)
        public bool _f1a0a_ = true;
    }

    /// <summary>
    /// A contact of a contact image: its type and the numbers of its (up to three) pins.
    /// </summary>
    public class _ccb_
    {
        public string type;
        public string pin1;
        public string pin2;
        public string pin3;
    }

    /// <summary>
    /// Position of a connector's description.
    /// </summary>
    public class _ccc_
    {
        public PointD _f1a0b_;
    }

    /// <summary>
    /// Symbol specification (SymbolSpec): domain, type, designation letter, label position,
    /// required symbols, contacts, and the counts of pneumatic connections on either side.
    /// </summary>
    public class _ccd_
    {
        public string name;
        public FTComponent._f17e5_ _f17ee_;
        public string _f17ac_;
        public string designation;
        public bool _f1a0d_;
        public _f1a0c_ _f1836_ = _f1a0c_._eb0_;
        public List<_cca_> _f1a0e_;
        public List<_ccb_> _f1a0f_;
        public int _f1a10_;
        public int _f1a11_;
        public Dictionary<string, _ccc_> con_descr_pos;
    }
}
