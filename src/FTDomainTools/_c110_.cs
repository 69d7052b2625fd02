using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace FTDomainTools {
    /// <summary>
    /// Knowledge base for the placement of component labels, read from the section
    /// type="label-placement" of domain-kb.xml. The section holds, in this order of use:
    /// exception elements for single symbols (used when exceptions are considered),
    /// gate elements that place the label of a connector by its gate name, and rule elements
    /// per domain that name the sides tried in turn; the first side without a connector wins.
    /// Example:
    /// &lt;section type="label-placement"&gt;
    ///   &lt;exception symbol="VALVE32" x="12" y="-4" align="Left,Bottom" extra="~Valve"/&gt;
    ///   &lt;gate name="PL" dx="-6" dy="-6" align="Right,Bottom"/&gt;
    ///   &lt;rule domain="P" sides="right,left,top,bottom" gap="2"/&gt;
    /// &lt;/section&gt;
    /// Other sections of the file are skipped.
    /// </summary>
    public class _c110_ {
        /// <summary>Domain of a component or connector: electric, pneumatic, hydraulic, label.</summary>
        public enum _f20c9_ { P = 0, E, H, _ec2_ }

        [Flags]
        public enum Alignment { Center = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

        /// <summary>A connector of the queried component, relative to its top-left corner.</summary>
        public class _ca3_ {
            public long ID;
            public _f20c9_ domain;
            public double x;
            public double y;
            public string MoGateMapping;
        }

        /// <summary>The queried component: domain, size, symbol name and connectors.</summary>
        public class FTComponent {
            public long ID;
            public _f20c9_ domain;
            public double width;
            public double height;
            public string _f20cc_;
            public _ca3_[] connectors;
        }

        /// <summary>A label position relative to the component origin, for the component or one connector (ID).</summary>
        public class _c111_ {
            public long ID;
            public double x;
            public double y;
            public Alignment alignment;
            public string _f20cb_;
        }

        class SymbolException {
            public string symbol; public double x, y; public Alignment align; public string extra;
        }
        class Gate {
            public string name; public double dx, dy; public Alignment align;
        }
        class Rule {
            public _f20c9_ domain; public string[] sides; public double gap;
        }

        readonly List<SymbolException> exceptions = new List<SymbolException>();
        readonly List<Gate> gates = new List<Gate>();
        readonly List<Rule> rules = new List<Rule>();

        /// <summary>
        /// Reads the label-placement section of the stream and closes it. A null stream or a file without the
        /// section gives an empty knowledge base, which places every label by the built-in rule
        /// (right of the component, then left, top and bottom).
        /// </summary>
        public _c110_(Stream stream) {
            if (stream == null) return;
            using (stream)
            using (XmlReader input = XmlReader.Create(stream)) {
                bool in_section = false;
                while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                        if (input.Name == "section")
                            in_section = input.GetAttribute("type") == "label-placement";
                        else if (in_section && input.Name == "exception")
                            exceptions.Add(new SymbolException { symbol = input.GetAttribute("symbol"), x = Number(input, "x"), y = Number(input, "y"), align = ParseAlignment(input.GetAttribute("align")), extra = input.GetAttribute("extra") });
                        else if (in_section && input.Name == "gate")
                            gates.Add(new Gate { name = input.GetAttribute("name"), dx = Number(input, "dx"), dy = Number(input, "dy"), align = ParseAlignment(input.GetAttribute("align")) });
                        else if (in_section && input.Name == "rule")
                            rules.Add(new Rule { domain = ParseDomain(input.GetAttribute("domain")), sides = (input.GetAttribute("sides") ?? "right").Split(','), gap = Number(input, "gap") });
                    }
                    else if (input.NodeType == XmlNodeType.EndElement && input.Name == "section")
                        in_section = false;
                }
            }
        }

        static double Number(XmlReader input, string name) {
            string s = input.GetAttribute(name);
            double value;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0d;
        }

        static _f20c9_ ParseDomain(string s) {
            switch ((s ?? "").Trim().ToUpperInvariant()) {
                case "E": return _f20c9_.E;
                case "H": return _f20c9_.H;
                case "L": return _f20c9_._ec2_;
                default: return _f20c9_.P;
            }
        }

        static Alignment ParseAlignment(string s) {
            Alignment a = Alignment.Center;
            if (s != null)
                foreach (string part in s.Split(','))
                    switch (part.Trim().ToLowerInvariant()) {
                        case "left": a |= Alignment.Left; break;
                        case "right": a |= Alignment.Right; break;
                        case "top": a |= Alignment.Top; break;
                        case "bottom": a |= Alignment.Bottom; break;
                    }
            return a;
        }

        /// <summary>
        /// Places the labels of a component. The first result is the label of the component; one
        /// more result follows for each connector whose gate has a gate element. With
        /// consider_exceptions an exception for the symbol wins over the rules. The gap of a rule
        /// grows with max_text_size_factor (a factor of 0 or less counts as 1).
        /// </summary>
        public _c111_[] _f20cd_(FTComponent com, double max_text_size_factor, bool consider_exceptions) {
            List<_c111_> result = new List<_c111_>();
            double factor = max_text_size_factor > 0 ? max_text_size_factor : 1d;
            SymbolException ex = null;
            if (consider_exceptions && com._f20cc_ != null)
                ex = exceptions.Find(e => string.Equals(e.symbol, com._f20cc_, StringComparison.OrdinalIgnoreCase));
            if (ex != null)
                result.Add(new _c111_ { ID = com.ID, x = ex.x, y = ex.y, alignment = ex.align, _f20cb_ = ex.extra });
            else {
                Rule rule = rules.Find(r => r.domain == com.domain);
                string[] sides = rule != null ? rule.sides : new string[] { "right", "left", "top", "bottom" };
                double gap = (rule != null ? rule.gap : 2d) * factor;
                string side = null;
                foreach (string s in sides)
                    if (!SideTaken(com, s.Trim().ToLowerInvariant())) { side = s.Trim().ToLowerInvariant(); break; }
                if (side == null) side = sides[0].Trim().ToLowerInvariant();
                result.Add(Place(com, side, gap));
            }
            if (com.connectors != null)
                foreach (_ca3_ con in com.connectors) {
                    Gate gate = con.MoGateMapping == null ? null : gates.Find(g => g.name == con.MoGateMapping);
                    if (gate != null)
                        result.Add(new _c111_ { ID = con.ID, x = con.x + gate.dx * factor, y = con.y + gate.dy * factor, alignment = gate.align });
                }
            return result.ToArray();
        }

        /// <summary>A side is taken when a connector lies on it (within a tenth of the size).</summary>
        static bool SideTaken(FTComponent com, string side) {
            if (com.connectors == null) return false;
            double tx = com.width / 10d, ty = com.height / 10d;
            foreach (_ca3_ c in com.connectors)
                switch (side) {
                    case "right": if (c.x >= com.width - tx) return true; break;
                    case "left": if (c.x <= tx) return true; break;
                    case "top": if (c.y <= ty) return true; break;
                    case "bottom": if (c.y >= com.height - ty) return true; break;
                }
            return false;
        }

        static _c111_ Place(FTComponent com, string side, double gap) {
            switch (side) {
                case "left": return new _c111_ { ID = com.ID, x = -gap, y = com.height / 2d, alignment = Alignment.Right };
                case "top": return new _c111_ { ID = com.ID, x = com.width / 2d, y = -gap, alignment = Alignment.Bottom };
                case "bottom": return new _c111_ { ID = com.ID, x = com.width / 2d, y = com.height + gap, alignment = Alignment.Top };
                default: return new _c111_ { ID = com.ID, x = com.width + gap, y = com.height / 2d, alignment = Alignment.Left };
            }
        }
    }
}
