using System.Collections.Generic;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The cable symbol properties (FormCableSymbolProps.cs): the window of one cable symbol of a
    /// circuit, keyed by its ID _f48_ and listed in the main window's _f9bd_ while open. The main
    /// window focuses an open one instead of opening another window for the symbol (_f281_) and
    /// closes it when the symbol is gone.
    /// </summary>
    public partial class _c5_
    {
        public long _f48_
        {
            get { return id; }
        }

        /// <summary>
        /// The wire lines of the circuit (the lines at the components' connectors), each once.
        /// </summary>
        private static _c86_[] Terminators(_c5f_ c)
        {
            List<_c86_> lines = new List<_c86_>();
            foreach (FTComponent comp in c._f336_)
                foreach (_ca3_ con in comp)
                    if (con.line != null && !lines.Contains(con.line))
                        lines.Add(con.line);
            return lines.ToArray();
        }
    }
}
