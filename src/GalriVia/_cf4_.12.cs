/*
 * Loads a class catalogue from XML and renders file previews as bitmaps. _f1fa7_ walks the reader
 * held in the input field and fills the enumerations dictionary from "enumerations" sections. It
 * hands each class element to _f1fa1_, which recurses into nested classes and records parameters,
 * variables and facets on the class object. _f196f_ first tries a cached bitmap, then a component
 * list (with a DXF conversion fallback), and finally loads the file as a plain image scaled to
 * fit. The nested types hold catalogue entries with upper-case and compact search keys, a crypto
 * stream wrapper, and a class tree with parameter lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Resources;
using System.IO;

namespace GalriVia
{
    public partial class _cf4_
    {
        /// <summary>
        /// Reads one class element and everything inside it into the class object for its
        /// identifier. Reading stops at the first EndElement, so the caller's loop resumes after
        /// this class. Exceptions are not caught here. A duplicate key in domain or enum_backup
        /// throws, the exception reaches _f1fa7_, and that load returns null.
        /// </summary>
        private void _f1fa1_(XmlReader input, _cba_._cbb_ current_class, Dictionary<string, Dictionary<string, int>> enumerations) 
        {
            // The _f1d7b_ attribute is the fallback identifier. When both attributes are empty,
            // the method returns without reading the element's children.
            string ident = _f1e88_(_f1d62_, "");
            if (ident == null || ident.Length < 1) ident = _f1e88_(_f1d7b_, "");
            if (ident != null && ident.Length > 0)
            {
                // Nested classes get current_class passed here. This is how the recursive call at
                // the class-element branch attaches children to cs.
                _cba_._cbb_ cs = _f4fd_._f1a07_(ident, current_class, true);
                string name = _f1e88_(_f1d6d_, "");
                if (name != null && name.Length > 0) cs._fc71_ = name;
                // This is the same attribute used as the fallback identifier, so a class with only
                // _f1d7b_ gets it as both identifier and _fb64_.
                string sym = _f1e88_(_f1d7b_, "");
                if (sym != null && sym.Length > 0) cs._fb64_ = sym;
                // An empty element has no children and no EndElement node. Reading on would
                // consume the parent's content, so the loop is skipped.
                if (!input.IsEmptyElement)
                {
                    // Maps each enumerated parameter id to its enumeration dictionary. Add throws
                    // if the same id appears twice among enumerated parameters of one class.
                    Dictionary<string, Dictionary<string, int>> enum_backup = new Dictionary<string, Dictionary<string, int>>();
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            // The recursive call consumes the nested class up to its own
                            // EndElement and then returns, so this loop continues with the next
                            // sibling.
                            if (input.Name == _f1d6c_) _f1fa1_(input, cs, enumerations);
                            else if (input.Name == _f1d20_)
                            {
                                string id = _f1e88_(_f1d62_, "");
                                // The id is recorded unless it is exactly "M" and the _f1d7e_
                                // attribute contains _f1d35_. For any other id, _f1d7e_ is not
                                // consulted.
                                if (id != null && id.Length > 0 && (id != "M" || !_f1e88_(_f1d7e_, "").Contains(_f1d35_))) cs._f1a03_(_f1d62_, id);
                            }
                            else if (input.Name == _f1d6e_ || input.Name == _f1d6f_ || input.Name == _f1d78_ || input.Name == _f1d79_)
                            {
                                string id = _f1e88_(_f1d62_, "");
                                string name_par = _f1e88_(_f1d7c_, "");
                                // A start value counts as given only when the _f1d10_ attribute is
                                // present and non-empty. In that case each type branch uses the
                                // overload with the extra start argument.
                                bool start = !String.IsNullOrEmpty(input.GetAttribute(_f1d10_));
                                // -1 marks a missing index. Only values >= 0 are passed on.
                                int index = _f1e93_(_f1d85_, -1);
                                if (id != null && id.Length > 0)
                                {
                                    string type = _f1e88_(_f1d27_, "");
                                    // Parameters are treated as sim-var by default when the
                                    // attribute is absent.
                                    bool simvar_only = _f1e98_("sim-var", true);
                                    // The domain is a space-separated list of name:value pairs.
                                    // For example, "low:0 high:1" gives {low=0, high=1}. "mid" and
                                    // "x:abc" are skipped. "a::2" becomes a=2 because empty
                                    // entries are removed. A repeated name throws on Add.
                                    string domain_str = _f1e88_("fs4-domain", "");
                                    Dictionary<string, int> domain = new Dictionary<string, int>();
                                    if (!string.IsNullOrEmpty(domain_str))
                                    {
                                        string[] domain_tokens = domain_str.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                        if (domain_tokens != null && domain_tokens.Length > 0)
                                        {
                                            foreach (string token in domain_tokens)
                                            {
                                                string[] t = token.Split(":".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
                                                if (t != null && t.Length == 2)
                                                {
                                                    string s = t[0];
                                                    int v = 0;
                                                    if (int.TryParse(t[1], out v)) domain.Add(s, v);
                                                }
                                            }
                                        }
                                    }
                                    // Each branch reads its value from _f1d72_. Real and Integer
                                    // also read _f1d75_ and _f1d76_, with 0 as the default for
                                    // each. A type that is neither a base type nor a known
                                    // enumeration gets no _f17ab_ call, but it still reaches the
                                    // domain, tag and index steps below.
                                    if (type == "Real")
                                    {
                                        if (start) cs._f17ab_(id, name_par, _f1e82_(_f1d72_, 0.0), _f1e82_(_f1d75_, 0.0), _f1e82_(_f1d76_, 0.0), _f1e82_(_f1d10_, 0.0));
                                        else cs._f17ab_(id, name_par, _f1e82_(_f1d72_, 0.0), _f1e82_(_f1d75_, 0.0), _f1e82_(_f1d76_, 0.0));
                                    } 
                                    else if (type == "Integer")
                                    {
                                        if (start) cs._f17ab_(id, name_par, _f1e93_(_f1d72_, 0), _f1e93_(_f1d75_, 0), _f1e93_(_f1d76_, 0), _f1e93_(_f1d10_, 0));
                                        else cs._f17ab_(id, name_par, _f1e93_(_f1d72_, 0), _f1e93_(_f1d75_, 0), _f1e93_(_f1d76_, 0));
                                    }
                                    else if (type == "String")
                                    {
                                        if (start) cs._f17ab_(id, name_par, _f1e88_(_f1d72_, ""), _f1e88_(_f1d10_, ""));
                                        else cs._f17ab_(id, name_par, _f1e88_(_f1d72_, ""));
                                    }
                                    else if (type == "Boolean")
                                    {
                                        if (start) cs._f17ab_(id, name_par, _f1e98_(_f1d72_, false), _f1e98_(_f1d10_, false));
                                        else cs._f17ab_(id, name_par, _f1e98_(_f1d72_, false));
                                    }
                                    else if (enumerations.ContainsKey(type)) 
                                    {
                                        // The value and start texts are member names. They are
                                        // turned into their integer values, and 0 is passed for
                                        // the two numeric slots that Real and Integer fill from
                                        // attributes.
                                        string val = _f1e88_(_f1d72_, "");
                                        string val_start = _f1e88_(_f1d10_, "");
                                        // If the default value names no member of the enumeration,
                                        // this parameter is skipped and reading goes on with the
                                        // next child.
                                        if (!enumerations[type].ContainsKey(val)) continue;
                                        // A start text that names no member of the enumeration is
                                        // treated as if no start value were given.
                                        if (start && enumerations[type].ContainsKey(val_start)) cs._f17ab_(id, name_par, (int)enumerations[type][val], 0, 0, (int)enumerations[type][val_start]);
                                        else cs._f17ab_(id, name_par, (int)enumerations[type][val], 0, 0);
                                        // Only enumerated parameters that passed the default-value
                                        // check are recorded here.
                                        enum_backup.Add(id, enumerations[type]);
                                    }
                                    // An empty dictionary means no usable pairs were found, so no
                                    // domain is set.
                                    if (domain.Count > 0) cs._f19ec_(id, domain);
                                    // The element name is stored as given, so the parameter
                                    // remembers which of the four parameter tags declared it.
                                    cs._f19e5_(id, input.Name, simvar_only);
                                    if (index >= 0) cs._f19ed_(id, index);
                                }
                            }
                            else if (input.Name == "VAR")
                            {
                                // A VAR named "picture" is a special case: its value sets _f19b2_
                                // and no typed variable is created. All other names go through the
                                // typed setters.
                                string name_var = _f1e88_(_f1d7c_, "");
                                if (name_var != null)
                                {
                                    if (name_var == "picture")
                                    {
                                        string pic = _f1e88_(_f1d72_, "");
                                        if (pic != null && pic.Length > 0) cs._f19b2_ = pic;
                                    }
                                    else
                                    {
                                        // A value that cannot be parsed is dropped silently by the
                                        // empty catch. For example, Integer "1.5" or Boolean "1"
                                        // is skipped, since bool.Parse accepts only true/false
                                        // text in any case. Types other than the three listed are
                                        // ignored.
                                        try
                                        {
                                            string vartype = _f1e88_(_f1d27_, "");
                                            string varvalue = _f1e88_(_f1d72_, "");
                                            if (vartype == "String") cs._f1a02_(name_var, varvalue);
                                            else if (vartype == "Integer") cs._f1a04_(name_var, int.Parse(varvalue));
                                            else if (vartype == "Boolean") cs._f1a05_(name_var, bool.Parse(varvalue));
                                        }
                                        catch { }
                                    }
                                }
                            }
                            else if (input.Name == "facet")
                            {
                                string name_par = _f1e88_(_f1d7c_, "");
                                string slot = _f1e88_("slot", "");
                                if (name_par != null && slot != null)
                                {
                                    // Facets are stored as ordinary variables under a composed
                                    // key. For example, slot "A" and name "w" give "A:w", and an
                                    // empty slot gives ":w".
                                    string name_var = slot + ":" + name_par;
                                    try
                                    {
                                        string vartype = _f1e88_(_f1d27_, "");
                                        string varvalue = _f1e88_(_f1d72_, "");
                                        if (vartype == "String") cs._f1a02_(name_var, varvalue);
                                        else if (vartype == "Integer") cs._f1a04_(name_var, int.Parse(varvalue));
                                        else if (vartype == "Boolean") cs._f1a05_(name_var, bool.Parse(varvalue));
                                    }
                                    catch { }
                                }
                            }
                            else _f1f2c_();
                        }
                        else if (input.NodeType == XmlNodeType.EndElement) return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the loaded catalogue, or null if the file cannot be opened, any exception
        /// occurs, or no root entries result. An existing _f4fd_ is reused, so classes from this
        /// file are added to what it already holds.
        /// </summary>
        public _cba_ _f1fa7_(string filename)
        {
            try
            {
                if (_f4fd_ == null) _f4fd_ = new _cba_();
                // When filename is null, _f1e65_ is skipped and the reader already in input is
                // used as is.
                if (filename != null && !_f1e65_(filename)) return null;
                try
                {
                    // Enumerations are collected in document order. A class section is resolved
                    // against only the enumerations read before it, so an enumerations section
                    // must come first for enumerated parameter types to be recognised.
                    Dictionary<string, Dictionary<string, int>> enumerations = new Dictionary<string, Dictionary<string, int>>();
                    while (input.Read())
                    {
                        // Only elements named _f1d44_ are searched for sections. An EndElement at
                        // this level ends the whole read.
                        if (input.NodeType == XmlNodeType.Element && input.Name == _f1d44_)
                        {
                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    // Each section's type attribute selects how its children are
                                    // read: _f1d6b_ sections hold class elements, and
                                    // "enumerations" sections hold enumeration elements. Other
                                    // section elements, and other elements at this level, go to
                                    // _f1f2c_.
                                    if (input.Name == _f1d4a_)
                                    {
                                        if (_f1e88_(_f1d27_, "") == _f1d6b_) 
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (input.Name == _f1d6c_) _f1fa1_(input, _f4fd_.root, enumerations);
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement) break;
                                            }
                                        if (_f1e88_(_f1d27_, "") == "enumerations") 
                                            while (input.Read())
                                            {
                                                if (input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (input.Name == "enumeration")
                                                    {
                                                        string name;
                                                        // An enumeration returned with a null name is
                                                        // dropped. A duplicate name makes Add throw, which
                                                        // ends the load with null through the outer catch.
                                                        Dictionary<string, int> enum_item = LoadEnumeration(input, out name);
                                                        if (name != null) enumerations.Add(name, enum_item);
                                                    }
                                                }
                                                else if (input.NodeType == XmlNodeType.EndElement) break;
                                            }
                                    }
                                    else _f1f2c_();
                                }
                                else if (input.NodeType == XmlNodeType.EndElement) break;
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement) break;
                    }
                }
                finally
                {
                    // The reader is closed and cleared even after an exception. A later call with
                    // a null filename then has no reader and returns null through the outer catch,
                    // unless input is set again.
                    input.Close();
                    input = null;
                }

                // A catalogue whose root has no _f19b4_ entries is discarded and the field is
                // reset to null, so the next load starts from a new _cba_.
                if (_f4fd_.root._f19b4_.Count < 1) _f4fd_ = null;
                return _f4fd_;
            }
            catch{}
            return null;
        }

        /// <summary>
        /// Every failure is caught and yields null. The cached bitmap and the source image are
        /// disposed here; the returned bitmap belongs to the caller.
        /// </summary>
        public  Bitmap _f196f_(string filename, Graphics g, int w, int h, bool force_width, System.ComponentModel.BackgroundWorker _f165f_)
        {
            try
            {
                Bitmap cached = _f1f11_(filename);
                if (cached != null)
                {
                    // A cached bitmap is used only when it is at least as large as the request in
                    // both directions. It is then stretched to exactly w by h without keeping its
                    // aspect ratio. A smaller cache entry, or a request without a size, falls
                    // through and the file is rendered again.
                    if (w > 0 && h > 0 && cached.Width >= w && cached.Height >= h)
                    {
                        Bitmap bitmap = new Bitmap(cached, w, h);
                        cached.Dispose();
                        return bitmap;
                    }
                    cached.Dispose();
                }
                _c5f_ comp_list = _f1f13_(filename, null, _f165f_);
                // A DXF file that _f1f13_ could not load is converted through _cb3_ with the
                // catalogue _f4fd_ and the factor 4.0.
                if (comp_list == null && Path.GetExtension(filename).ToLowerInvariant() == ".dxf")
                {
                    _cb3_ converter = new _cb3_(null, null);
                    comp_list = converter._f1952_(filename, _f4fd_, 4.0);
                }
                // As a last attempt, a component list is built directly from the file. If it has
                // no components, the file is treated as a plain image below.
                if (comp_list == null) comp_list = new _c5f_(filename, _f4fd_);
                if (comp_list != null && comp_list._f336_.Count > 0)
                {
                    try
                    {
                        // For each component whose _f172f_ has _f1601_ set and a non-null _f15f6_,
                        // that value is copied into _f12fc_ before rendering. Any error during
                        // this step is ignored and rendering still runs.
                        foreach (FTComponent comp in comp_list._f336_)
                            if (comp._f1539_._f172f_ != null && comp._f1539_._f172f_._f1601_ && comp._f1539_._f172f_._f15f6_ != null)
                                comp._f1539_._f172f_._f12fc_ = comp._f1539_._f172f_._f15f6_;
                    }
                    catch { }


                    return comp_list._f1116_(g, w, h, 0.0, force_width, 0, _f165f_);
                }


                try
                {
                    using (Bitmap bitmap = new Bitmap(filename))
                    {
                        if (bitmap != null && bitmap.Width > 0 && bitmap.Height > 0)
                        {
                            // With w or h <= 0, as in the overload that passes -1, the size is
                            // taken from the visible clip of g, as for a drawing.
                            if (w <= 0) w = (int)g.VisibleClipBounds.Width;
                            // If g is null here, reading VisibleClipBounds throws; the outer catch
                            // then turns that into a null result.
                            if (h <= 0) h = (int)g.VisibleClipBounds.Height;
                            if (w > 0 && h > 0)
                            {
                                // The larger of the two width and height ratios decides which side
                                // is kept, so the image fits inside w by h. For example, an
                                // 800x400 image in 200x200 gives ratios 4 and 2, so h becomes
                                // 400*200/800 = 100 and the result is 200x100.
                                if ((((double)bitmap.Width) / ((double)w)) > (((double)bitmap.Height) / ((double)h)))
                                    h = bitmap.Height * w / bitmap.Width;
                                else w = bitmap.Width * h / bitmap.Height;
                            }
                            return new Bitmap(bitmap, w, h);
                        }
                    }
                }
                catch { }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Passes a null Graphics, so w and h must both be positive for the plain-image branch to
        /// return a bitmap.
        /// </summary>
        public  Bitmap _f196f_(string filename, int w, int h, System.ComponentModel.BackgroundWorker _f165f_)
        {
            return _f196f_(filename, (Graphics)null, w, h, false, _f165f_);
        }
        public  Bitmap _f196f_(string filename, Graphics g, int w, int h)
        {
            return _f196f_(filename, g, w, h, false, (System.ComponentModel.BackgroundWorker)null);
        }
        public  Bitmap _f196f_(string filename, int w, int h)
        {
            return _f196f_(filename, (Graphics)null, w, h, false, (System.ComponentModel.BackgroundWorker)null);
        }
        /// <summary>
        /// Uses w for both sides and sets force_width to true. That flag only reaches the
        /// component-list rendering.
        /// </summary>
        public  Bitmap _f196f_(string filename, int w)
        {
            return _f196f_(filename, (Graphics)null, w, w,true, (System.ComponentModel.BackgroundWorker)null);
        }
        /// <summary>
        /// Passes -1 for both sides, so the size comes from the visible clip of g.
        /// </summary>
        public  Bitmap _f196f_(string filename, Graphics g)
        {
            return _f196f_(filename, g, -1, -1, false, (System.ComponentModel.BackgroundWorker)null);
        }
        private static NumberFormatInfo _f40_ = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Pairs a CryptoStream with the RijndaelManaged instance that created its transform.
        /// Dispose and Close clear the algorithm once, then dispose or close the stream while
        /// ignoring errors from it; the finalizer only clears the algorithm. The stream is exposed
        /// as _fedb_ for reading or writing.
        /// </summary>
        public class _cf6_ : IDisposable
        {            
            private RijndaelManaged algorithm;
            public CryptoStream _fedb_;
            public _cf6_(Stream _f21b0_, ICryptoTransform transform, CryptoStreamMode mode, RijndaelManaged aesAlg)
            {
                algorithm = aesAlg;
                _fedb_ = new CryptoStream(_f21b0_, transform, mode);
            }

            ~_cf6_()
            {
                if (algorithm != null)
                {
                    algorithm.Clear();
                    algorithm = null;
                }
            }

            public void Dispose()
            {
                if (algorithm != null)
                {
                    algorithm.Clear();
                    algorithm = null;
                }
                try
                { _fedb_.Dispose(); }
                catch { }
            }

            public void Close()
            {
                if (algorithm != null)
                {
                    algorithm.Clear();
                    algorithm = null;
                }
                try
                { _fedb_.Close(); }
                catch { }
            }
        }

        private struct _s3a_
        {
            public _ca3_ con;
            public string _f1ead_;
            public _s3a_(_ca3_ c, string id) { con = c; _f1ead_ = id; }
        };
        private struct _s3b_
        {
            public FTComponent comp;
            public FTComponent._c97_ attrib;
            public string _f1ead_;
            public _s3b_(FTComponent c, FTComponent._c97_ a, string id) { comp = c; attrib = a; _f1ead_ = id; }
        }
        private struct _s3c_
        {
            public string _f1eae_;
            public _c86_ line;
            public FTComponent._c97_ attrib;
            public string _f1ead_;
            public _s3c_(_c86_ l, string name, FTComponent._c97_ a, string id) { line = l; _f1eae_ = name; attrib = a; _f1ead_ = id; }
        }

        /// <summary>
        /// A product catalogue file paired with its entries. ToString gives the display text: the
        /// file name without path or extension, or, when file_name is null, "Zallevia " followed by
        /// the text _c81_._f14bb_ returns for the catalogue label key.
        /// </summary>
        public class _cf7_
        {
            public string file_name;
            public List<_cf4_._cf8_> list;
            public _cf7_(string  file, List<_cf4_._cf8_> l) 
            {
                file_name = file;
                list = l; 
            }

            public override string ToString()
            {
                if (file_name != null) 
                    return Path.GetFileNameWithoutExtension(file_name);
                return "Zallevia " + _c81_._f14bb_("~LabelProductCatalogue");
            }
        }
        /// <summary>
        /// A catalogue entry. The key, sym, type and two text fields are each stored in three forms
        /// for matching: the text as set, its invariant upper-case copy, and a compact copy without
        /// '-' and '/'. For example, "ab-12/3" gives "AB-12/3" and "AB123". Their setters throw on
        /// null.
        /// </summary>
        public class _cf8_
        {
            public string _f1819_;
            private string keyText;
            private string keyUpper;
            private string keyCompact;
            public ArrayList _f75c_;
            private string symText;
            private string symUpper;
            private string symCompact;
            public double _f1edf_;
            public double _f1ee0_;
            public string _f1ee1_;
            public string _f1ee2_;
            public double _f1ee3_, _f1ee4_, _f1ee5_;
            public string _f1ee6_;
            private string typeText;
            private string typeUpper;
            private string typeCompact;
            private double factorValue;
            private string factorText;
            private string firstText;
            private string firstUpper;
            private string firstCompact;
            private string secondText;
            private string secondUpper;
            private string secondCompact;
            public string _fc2e_;
            public bool _fc26_;
            public uint _f1ef8_, count;
            public double _f1ef9_;
            public string _f878_;
            public string _fc24_;
            public string _fc25_;
            public double _f1efa_;
            public int _f1efb_;
            public List<int> _f1efc_;
            public List<string[]> user_attribs;
            public Color color, bg_color, color_s, bg_color_s;
            public string _f1efd_;
            public string info_id_s;
            public string _f1ed6_
            {
                get
                {
                    return keyText;
                }
                set
                {
                    keyText = value;
                    keyUpper = value.ToUpperInvariant();
                    // The compact copy is set only when the text contains '-' or '/'. Otherwise it
                    // is null, so callers must handle null. Assigning null throws on
                    // ToUpperInvariant.
                    keyCompact = keyUpper.IndexOfAny("-/".ToCharArray()) >= 0 ? keyUpper.Replace("-", "").Replace("/", "") : null;
                }
            }
            public string _f1ed8_
            {
                get { return keyUpper; }
            }
            public string _f1eda_
            {
                get { return keyCompact; }
            }

            public string sym
            {
                get
                {
                    return symText;
                }
                set
                {
                    symText = value;
                    symUpper = value.ToUpperInvariant();
                    symCompact = symUpper.IndexOfAny("-/".ToCharArray()) >= 0 ? symUpper.Replace("-", "").Replace("/", "") : null;
                }
            }
            public string _fc15_
            {
                get { return symUpper; }
            }
            public string _f1ede_
            {
                get { return symCompact; }
            }

            public string type
            {
                get { return typeText; }
                set
                {
                    typeText = value;
                    typeUpper = value.ToUpperInvariant();
                    typeCompact = typeUpper.IndexOfAny("-/".ToCharArray()) >= 0 ? typeUpper.Replace("-", "").Replace("/", "") : null;
                }
            }
            public string _f1ee8_
            {
                get { return typeUpper; }
            }
            public string _f1eea_
            {
                get { return typeCompact; }
            }

            public double _fc2f_
            {
                get { return factorValue; }
                // The text copy uses the current culture because no format provider is given. For
                // example, 1.5 may become "1,5" under some cultures.
                set 
                {
                    factorValue = value;
                    factorText = value.ToString();
                }
            }
            public string _f1eed_
            {
                get { return factorText; }
            }

            public string _fc2c_
            {
                get { return firstText; }
                set 
                {
                    firstText = value;
                    firstUpper = value.ToUpperInvariant();
                    firstCompact = firstUpper.IndexOfAny("-/".ToCharArray()) >= 0 ? firstUpper.Replace("-", "").Replace("/", "") : null;
                } 
            }
            public string _f1ef0_
            {
                get { return firstUpper; }
            }
            public string _f1ef2_
            {
                get { return firstCompact; }
            }

            public string _fc2d_
            {
                get { return secondText; }
                set
                {
                    secondText = value;
                    secondUpper = value.ToUpperInvariant();
                    secondCompact = secondUpper.IndexOfAny("-/".ToCharArray()) >= 0 ? secondUpper.Replace("-", "").Replace("/", "") : null;
                }
            }
            public string _f1ef5_
            {
                get { return secondUpper; }
            }
            public string _f1ef7_
            {
                get { return secondCompact; }
            }
            public void _f6fd_()
            {
                // This resets the entry to defaults. Assigning "" through the setters clears the
                // upper-case copies and sets the compact copies to null.
                _f1ed6_ = sym = _f1ee1_ = _f1ee2_ = _f1ee6_ = type = _fc2c_ = _fc2d_ = _fc2e_ = _f878_ = _fc24_ = _fc25_ = _f1efd_ = info_id_s = "";
                // Some fields, such as count and _f1ee0_, are not touched by the reset.
                _f75c_ = null;
                _fc26_ = true;
                _f1edf_ = -1.0;
                _f1efb_ = 0;
                _f1ef8_ = 1;
                _fc2f_ = 1.0;
                _f1efc_ = null;
                user_attribs = null;
                color = bg_color = color_s = bg_color_s = Color.Transparent;
            }
            public _cf8_ Clone()
            {
                // The copy is shallow: _f75c_, _f1efc_, user_attribs and the other references are
                // shared with the original, so changing a list through one affects both.
                return (_cf8_)this.MemberwiseClone();
            }
            public class _cf9_
            {
                public string _f1ed3_;
                public string _f1ed4_;
                public string _fc24_;

                public override string ToString()
                {
                    return _f1ed4_;
                }
                public _cf9_ Clone()
                {
                    return (_cf9_)this.MemberwiseClone();
                }
            }
        }
        private partial class _cfa_
        {
            public string name;
            public string _fc71_;
            public string _fb64_;
            public _cfa_ _f19b3_;
            public List<_cfa_> _f1f75_ = new List<_cfa_>();
            private ArrayList _f1f76_ = new ArrayList();
            public List<_cda_._cdb_._cdc_> _f1fb9_ = new List<_cda_._cdb_._cdc_>();
            public _cfa_()
            {
                // _f1f76_ starts with this fixed list of names on every new instance.
                string[] names = new string[] { "WindowNo", "IconText", "MoName", "help_index", "display_name", "display_name_e", _f1db1_, "all_trans", "all_visual_params", "bitmap", "index_name" };
                _f1f76_.AddRange(names);
            }
            private int _f1f78_(string paramName)
            {
                foreach (_cda_._cdb_._cdc_ param in _f1fb9_)
                    if (param.name == paramName) return param._f19fa_;
                return 0;
            }
            /// <summary>
            /// Only the first parameter with the name is considered. An index n outside 0..Count-1
            /// returns 0 instead of throwing; for example, n = 3 on a list of 3 values gives 0.
            /// </summary>
            private int _f1f78_(string paramName, int n)
            {
                foreach (_cda_._cdb_._cdc_ param in _f1fb9_)
                    if (param.name == paramName)
                    {
                        if (n < 0 || n >= param._f19f9_.Count) break;
                        return (int)param._f19f9_[n];
                    }
                return 0;
            }
            private int _f1f79_(string paramName)
            {
                foreach (_cda_._cdb_._cdc_ param in _f1fb9_)
                    if (param.name == paramName) return param._f19f9_.Count;
                return 0;
            }
            /// <summary>
            /// Depth-first search over descendants only, with each child checked before its own
            /// subtree. The node itself is never compared, and the first match in list order wins.
            /// </summary>
            public _cfa_ _f1f7a_(string _f1944_)
            {
                if (_f1f75_.Count > 0)
                {
                    foreach (_cfa_ child in _f1f75_)
                    {
                        if (child.name == _f1944_) return child;
                        _cfa_ sub_class = child._f1f7a_(_f1944_);
                        if (sub_class != null) return sub_class;
                    }
                }
                return null;
            }
            /// <summary>
            /// Searches this node's parameters first and then each node up the _f19b3_ chain,
            /// returning the first match or null at the top.
            /// </summary>
            private _cda_._cdb_._cdc_ _f19ff_(string paramName)
            {
                foreach (_cda_._cdb_._cdc_ param in _f1fb9_)
                    if (paramName == param.name) return param;
                if (_f19b3_ != null) return _f19b3_._f19ff_(paramName);
                return null;
            }
        }
    }
}
