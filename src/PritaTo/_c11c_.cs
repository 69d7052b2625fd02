namespace PritaTo
{
    /// <summary>
    /// The ident-code scanner (IdentScan) under the name the component library uses: _f218f_ scans
    /// a code into a resource expression, _f2190_ gives the inferred full ident code of the last scan.
    /// </summary>
    public class _c11c_ : IdentScan
    {
        public _c11c_(string pathVariantXML, string database, bool debugMode) : base(pathVariantXML, database, debugMode) { }
        public string _f218f_(string Identcode) => scan(Identcode);
        public string _f218f_(string Identcode, string symType) => scan(Identcode, symType);
        public string _f2190_() => InferrredFullIdentCode();
    }
}
