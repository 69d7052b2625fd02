/*
 * Defines data records nested in FTComponent: pin and terminal records, a terminal list that
 * resolves positions and builds display labels, wire and cable lists, a part record with an
 * attribute list keyed by id, and a designation helper. The clone methods give each copy its own
 * arrays or lists, and only the part record also clones the objects inside. The designation helper
 * works in both directions. One method fills bracketed placeholder segments of a format from
 * stored groups. The other turns the same format into a regular expression that splits an entered
 * designation back into those groups.
 */
using GalriVia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace GalriVia {
  public partial class FTComponent : _c8a_, IEnumerable {

    public struct _s21_ {
        public int number; public string label;  public double left;  public double right;
    }

    public class _c99_ {

      public class _c9a_ {
        public string pin1;
        public string pin2;
        public string pin3;
        public string _f1805_;
        public string _f1806_;
      }
      /// <summary>
      /// Starts as an empty array rather than null, so callers can iterate before any entries are
      /// assigned.
      /// </summary>
      public _c9a_[] _f1807_ = new _c9a_[0];
    }

    public class _c9b_ {
      public string designation;
      public string _f1808_;
      public string _f1809_;
      public bool _f104c_;
      public string _f150f_; public long _f1510_;
      public string _f1513_; public string _f1511_; public string _f1512_;
      public long[] _f1514_;
      public string _f1515_; public long _f1516_; public string _f1519_; public string _f1517_; public string _f1518_; public long[] _f151a_;
      public string _f180a_;
      public int position;
      /// <summary>
      /// MemberwiseClone shares the strings, which are immutable, but would also share the two long
      /// arrays, so each non-null array is copied to keep edits on the clone from reaching the
      /// original.
      /// </summary>
      public _c9b_ Clone() {
        _c9b_ clone = (_c9b_)this.MemberwiseClone();
        if (_f1514_ != null)
          clone._f1514_ = (long[])_f1514_.Clone();
        if (_f151a_ != null)
          clone._f151a_ = (long[])_f151a_.Clone();
        return clone;
      }
      public bool _f383_ = true;
    }
    public class _c9c_ {
      [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
      public class _c9d_ {
        public string _f180b_;
        public long _f65_;
        public string _f80_;
        public bool _f180c_ = true;
      }

      /// <summary>
      /// Empty by default, so the lookups below return -1 or an empty array instead of hitting
      /// null.
      /// </summary>
      public _c9d_[] terminals = new _c9d_[0];

      /// <summary>
      /// Only the array is copied; its entries are the same _c9d_ objects, so changing a field on
      /// an entry of the clone changes it in the original too.
      /// </summary>
      public _c9c_ Clone() {
        _c9c_ clone = (_c9c_)this.MemberwiseClone();
        if (terminals != null)
          clone.terminals = (_c9c_._c9d_[])terminals.Clone();
        return clone;
      }
      /// <summary>
      /// Returns the 1-based position of the first terminal whose _f65_ equals t_id, or -1 if none
      /// does; an exception, such as from a null entry, is swallowed and also gives -1.
      /// </summary>
      public int _f180d_(long t_id) {
        try {
          int i = 1;
          foreach (_c9c_._c9d_ t in this.terminals) {
            if (t._f65_ == t_id)
              return i;
            i++;
          }
        }
        catch { }
        return -1;
      }
      /// <summary>
      /// Parses td.designation as a 1-based number; if it is in range and that terminal has _f180c_
      /// set, its 0-based index is returned, otherwise the first terminal with _f180c_ set is used.
      /// For designation "3" with terminals[2] unset and terminals[0] set, the result is 0. A null
      /// td goes straight to the fallback, and -1 means no terminal has _f180c_ set.
      /// </summary>
      public int _f180e_(_c9b_ td) {
        try {
          string str = (td != null) ? td.designation : null;
          int num;
          if (!string.IsNullOrEmpty(str) && int.TryParse(str, out num) && num > 0 && num <= this.terminals.Length) {
            _c9c_._c9d_ t = this.terminals[num - 1];
            if (t._f180c_)
              return num - 1;
          }
          for (var i = 0; i < this.terminals.Length; ++i) {
            _c9c_._c9d_ t2 = this.terminals[i];
            if (t2._f180c_)
              return i;
          }
        }
        catch { }
        return -1;
      }
      /// <summary>
      /// Lists labels for each terminal with _f180c_ set, plus the one at 1-based position p even
      /// if unset. A label is the position, followed by ": " and _f180b_ when that is non-null.
      /// p_string is set before the try, so it holds p's label (e.g. "2: X"), or plain p as text
      /// when p is out of range; null returns only on an exception.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
      public string[] _f1810_(int p, out string p_string) {
        p_string = p.ToString();
        try {
          var slist = new List<string>(this.terminals.Length);
          int num;
          for (var i = 0; i < this.terminals.Length; ++i) {
            _c9c_._c9d_ t = this.terminals[i];
            if (t._f180c_ || (i + 1) == p) {
              num = i + 1;
              string str2 = num.ToString();
              if (t._f180b_ != null) {
                str2 = (str2 + ": " + t._f180b_);
              }
              if (i + 1 == p)
                p_string = str2;
              slist.Add(str2);
            }
          }
          return slist.ToArray();
        }
        catch { }
        return null;
      }
    }
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
    public class _c9e_ {
      [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
      public class _c9f_ {
        public string _f1813_;
        public _c9f_ Clone() {
          return (_c9f_)this.MemberwiseClone();
        }
        public long _f8dc_ = -1;
        public long _f1811_ = -1;
        public long _f1812_ = -1;
      }

      public List<_c9f_> wires = new List<_c9f_>();
      public string _f1815_;
      /// <summary>
      /// The clone can add or remove wires on its own list, but the entries are the same _c9f_
      /// objects as the original's.
      /// </summary>
      public _c9e_ Clone() {
        _c9e_ clone = (_c9e_)this.MemberwiseClone();
        if (wires != null)
          clone.wires = new List<_c9e_._c9f_>((IEnumerable<_c9e_._c9f_>)(wires));
        return clone;
      }
      public bool _f1814_ = true;
    }
    public class _ca0_ {
      [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "T")]
      public class _ca1_ {
        public long _f65_;
        public string _f80_;
      }

      public List<_ca1_> cables = new List<_ca1_>();
      public int _f1816_ = 1;
      /// <summary>
      /// As with wires, the cable list is new but its _ca1_ entries are shared with the original.
      /// </summary>
      public _ca0_ Clone() {
        _ca0_ clone = (_ca0_)this.MemberwiseClone();
        if (cables != null)
          clone.cables = new List<_ca0_._ca1_>((IEnumerable<_ca0_._ca1_>)(cables));
        return clone;
      }
    }
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public class _ca2_ : IEnumerable {
      private string part_nr_value;
      public string part_nr {
        get { return part_nr_value; }
        set { part_nr_value = value; }
      }

      private string sym_name_value;
      public string sym_name {
        get { return sym_name_value; }
        set { sym_name_value = value; }
      }

      public string _f1241_;

      private string description_value;
      public string description {
        get { return description_value; }
        set { description_value = value; }
      }
      public string _f181a_(Dictionary<string, string> translations) {
        return description_value;
      }

      private string info_value;
      public string _fb1c_ {
        get { return info_value; }
        set { info_value = value; }
      }
      public List<_c97_> _f181c_;
      /// <summary>
      /// Reads 0 while the attribute list has not been created yet.
      /// </summary>
      public int _f181b_ {
        get {
          if (_f181c_ != null)
            return _f181c_.Count;
          return 0;
        }
      }
      /// <summary>
      /// Each attribute is cloned as well, with new_id passed through to _c97_.Clone, so the copy
      /// shares no attribute objects.
      /// </summary>
      public _ca2_ Clone(bool new_id) {
        _ca2_ clone = (_ca2_)this.MemberwiseClone();
        if (_f181c_ != null) {
          clone._f181c_ = new List<_c97_>(_f181c_.Count);
          foreach (_c97_ a in _f181c_)
            clone._f181c_.Add(a.Clone(new_id));
        }
        return clone;
      }
      /// <summary>
      /// Adds or updates by id: the first attribute with a matching id gets the new name and value
      /// and is returned. Otherwise a new one is appended, and the list is created on first use.
      /// extra_str is not stored; a new entry gets an empty string in that position.
      /// </summary>
      public _c97_ _f1521_(string id_str, string name_str, string value_str, string extra_str) {
        if (_f181c_ == null)
          _f181c_ = new List<_c97_>(1);
        else
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str) {
              attr.name = name_str;
              attr.value = value_str;
              return attr;
            }
        _c97_ a = new _c97_(id_str, name_str, value_str, "");
        _f181c_.Add(a);
        return a;
      }
      /// <summary>
      /// Same update as _f1521_ but never adds: returns null when the list is missing or no id
      /// matches.
      /// </summary>
      public _c97_ _f181d_(string id_str, string name_str, string value_str, string extra_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str) {
              attr.name = name_str;
              attr.value = value_str;
              return attr;
            }
        return null;
      }
      public _c97_ _f181e_(string id_str, string name_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str) {
              attr.name = name_str;
              return attr;
            }
        return null;
      }
      public _c97_ GetAttribute(string id_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str)
              return attr;
        return null;
      }
      /// <summary>
      /// Removes only the first attribute with the given id; returning right after Remove stops the
      /// foreach from advancing over the changed list, which would throw.
      /// </summary>
      public bool _f181f_(string id_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str) {
              _f181c_.Remove(attr);
              return true;
            }
        return false;
      }

      /// <summary>
      /// Matches on name rather than id and returns the first hit.
      /// </summary>
      public _c97_ _f1820_(string name) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.name == name)
              return attr;
        return null;
      }
      public _c97_ _f1821_(string id) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id)
              return attr;
        return null;
      }
      /// <summary>
      /// Returns the name of the first attribute with a matching id (_f12ef_ returns the value), or
      /// null; null cannot distinguish a missing attribute from a stored null.
      /// </summary>
      public string _f1822_(string id_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str)
              return attr.name;
        return null;
      }
      public string _f12ef_(string id_str) {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            if (attr.id == id_str)
              return attr.value;
        return null;
      }
      public void _f1823_() {
        _f181c_.Clear();
      }
      /// <summary>
      /// Yields attributes in list order, or nothing when the list has not been created.
      /// </summary>
      IEnumerator IEnumerable.GetEnumerator() {
        if (_f181c_ != null)
          foreach (_c97_ attr in _f181c_)
            yield return attr;
      }
    }
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public enum _f17e5_ {
      None,
      _e94_,
      Electric,
      _e95_,
      FreeInput,
    }
    public partial class _c98_ {
      /// <summary>
      /// Placeholders %IN%, %CT%, %CM%, %LC% and %CN% are handled only inside a [...] segment with
      /// no nested brackets. Such a segment becomes its text before the placeholder, the value, and
      /// its text after, or disappears when the value is null or empty. For "[=%IN%][+%LC%][-%CM%]"
      /// with in_group "A1", empty lc_group and cm "K3", the result is "=A1-K3". A null or empty
      /// format, or an exception, yields cm, or "&lt;?&gt;" if cm is empty too.
      /// </summary>
      public static string _f17f0_(string format_str, string in_group, string ct_group, string prefix, string cm_pre, string cm, string cm_post, string lc_group, string cn_id) {
        try {
          // ${pre} and ${post} are regex substitutions that put back the segment's own text; for
          // %CM%, a cm_pre or cm_post of "\0" keeps that text, and any other value replaces it.
          if (format_str != null && format_str.Length > 0) {
            //it includes in_group
            if (in_group == null || in_group.Length < 1)
              format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%IN%[^\[\]]*?\]", "");
            else
              format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%IN%(?<post>[^\[\]]*?)\]", "${pre}" + in_group + "${post}");
            //it include ct_group
            if (ct_group == null || ct_group.Length < 1)
              format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%CT%[^\[\]]*?\]", "");
            else
              format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%CT%(?<post>[^\[\]]*?)\]", "${pre}" + ct_group + "${post}");
            //it includes cm
            if (cm == null || cm.Length < 1)
              format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%CM%[^\[\]]*?\]", "");
            else
              format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%CM%(?<post>[^\[\]]*?)\]", (cm_pre == "\0" ? "${pre}" : cm_pre) + cm + (cm_post == "\0" ? "${post}" : cm_post));
            //it includes lc_group
            if (lc_group == null || lc_group.Length < 1)
              format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%LC%[^\[\]]*?\]", "");
            else
              format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%LC%(?<post>[^\[\]]*?)\]", "${pre}" + lc_group + "${post}");
            //it includes cn_id
            if (cn_id == null || cn_id.Length < 1)
              format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%CN%[^\[\]]*?\]", "");
            else
              format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%CN%(?<post>[^\[\]]*?)\]", "${pre}" + cn_id + "${post}");


            // Tabs and NUL characters are removed from the prefix before it is prepended, so a
            // "\0" passed as prefix adds nothing.
            if (!string.IsNullOrEmpty(prefix))
              format_str = prefix.Replace("\t", "").Replace("\0", "") + format_str;

            return format_str;
          }
        }
        catch { }
        if (cm != null && cm.Length >= 1)
          return cm;
        return "<?>";
      }
      /// <summary>
      /// Maps the fields as _f11a0_ to in, _f11a2_ to ct, _f11a1_ to lc, _f17e9_ to cm wrapped by
      /// _f17e8_/_f17ea_, and _f17e7_ to prefix; cn_id is null, so any %CN% segment is dropped.
      /// </summary>
      public static string _f17f0_(string format_str, _c98_ d) {
        return _f17f0_(format_str, d._f11a0_, d._f11a2_, d._f17e7_, d._f17e8_, d._f17e9_, d._f17ea_, d._f11a1_, null);
      }

      /// <summary>
      /// Parses designation into a clone of ori_dsg, using the format that circ returns for
      /// ori_dsg._f17ee_. Returns null when that format lacks %CM% or anything throws.
      /// </summary>
      public static _c98_ _f17f1_(string designation, _ce9_ prj, _c5f_ circ, _c98_ ori_dsg, bool set_to_default) {
        try {
          string designation_format = circ._f1256_(prj, ori_dsg._f17ee_);
          if (designation_format != null && designation_format.Contains("%CM%")) {

            _c98_ code = ori_dsg.Clone();

            // Escapes the format as regex text, restores the brackets, then reuses _f17f0_ to turn
            // each group segment into a lazy named capture; the "\0" arguments keep the bracket
            // text around cm.
            designation_format = _f17f0_(Regex.Escape(designation_format).Replace(@"\[", "[").Replace(@"\]", "]"), "(?<in>.*?)", "(?<ct>.*?)", null, "\0", "(?<cm>.*?)", "\0", "(?<lc>.*?)", null);
            // Two adjacent lazy captures have no literal between them to fix their boundary;
            // restricting ct to digits gives the match one.
            if (designation_format.Contains(")("))
              //no ct (no padding zero's) then search for digits
              designation_format = designation_format.Replace("(?<ct>.*?)", @"(?<ct>\d*?)");
            // The next three steps drop literal separators that the designation lacks. This one is
            // the text before the first group, so a designation entered without it can still
            // match.
            Match delmatch = Regex.Match(designation_format, @"^(?<del>[^\(].*?)\(.*?\)");
            if (delmatch.Length > 0) {
              string del = delmatch.Groups["del"].Value;
              if (!designation.Contains(Regex.Unescape(del)))
                designation_format = Regex.Replace(designation_format, @"^" + Regex.Escape(del), "");
            }
            // The separator between the first group and the cm group; if it is absent, it is
            // removed along with everything before it, including that first group.
            delmatch = Regex.Match(designation_format, @"^.*?\)(?<del>.+?)\(.*?cm.*?\)");
            if (delmatch.Length > 0) {
              string del = delmatch.Groups["del"].Value;
              if (!designation.Contains(Regex.Unescape(del)))
                designation_format = Regex.Replace(designation_format, @"^.*?\)" + Regex.Escape(del), "");
            }
            // The separator after the cm group; if it is absent, it and the rest of the pattern
            // are removed, so trailing groups are no longer expected.
            delmatch = Regex.Match(designation_format, @"\(.*?cm.*?\)(?<del>.+?)\(.*?$");
            if (delmatch.Length > 0) {
              string del = delmatch.Groups["del"].Value;
              if (!designation.Contains(Regex.Unescape(del)))
                designation_format = Regex.Replace(designation_format, Regex.Escape(del) + @"\(.*?$", "");
            }
            designation_format = "^" + designation_format + "$";

            // Anchored at both ends, the match must cover the whole designation with a non-empty
            // cm; ExplicitCapture keeps only the named groups.
            Match match = Regex.Match(designation, designation_format, RegexOptions.ExplicitCapture|RegexOptions.RightToLeft);
            if (match.Value == designation && match.Groups["cm"].Length > 0) {
              // Reference values: where a flag such as _f17eb_ is set, the value comes from circ
              // rather than the stored field.
              string orin = code._f17eb_ ? circ._f125c_(prj) : code._f11a0_;
              string orct = code._f17ed_ ? circ._f125d_(prj) : code._f11a2_;
              string orlc = code._f17ec_ ? circ._f125e_(prj) : code._f11a1_;

              // A non-empty capture overwrites its field and clears the flag if it differs from
              // the reference. For example, with _f17eb_ set and circ giving "A1", capturing "A2"
              // stores "A2" and clears _f17eb_. Empty captures leave both the field and the flag
              // unchanged.
              if (designation_format.Contains("<in>")) {
                string in_group = match.Groups["in"].Value;
                if (!string.IsNullOrEmpty(in_group)) {
                  if (code._f17eb_ && in_group != orin)
                    code._f17eb_ = false;
                  code._f11a0_ = in_group;
                }
              }
              if (designation_format.Contains("<lc>")) {
                string lc_group = match.Groups["lc"].Value;
                if (!string.IsNullOrEmpty(lc_group)) {
                  if (code._f17ec_ && lc_group != orlc)
                    code._f17ec_ = false;
                  code._f11a1_ = lc_group;
                }
              }
              if (designation_format.Contains("<ct>")) {
                string ct_group = match.Groups["ct"].Value;
                if (!string.IsNullOrEmpty(ct_group)) {
                  if (code._f17ed_ && ct_group != orct)
                    code._f17ed_ = false;
                  code._f11a2_ = ct_group;
                }
              }
              if (designation_format.Contains("<cm>"))
                code._f17e9_ = match.Groups["cm"].Value;
            }
            else {
              // Without set_to_default, a designation that does not match is rejected; otherwise
              // the whole text becomes the cm part and the other fields stay as cloned.
              if (!set_to_default)
                return null;
              code._f17e9_ = designation;
            }
            return code;
          }
        }
        catch { }
        return null;
      }

      [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
      public string _f17e8_ = "\0";

      [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
      public string _f17ea_ = "\0";
      /// <summary>
      /// While set, _f17f1_ takes the reference in value from circ and clears this flag when the
      /// parsed value differs; _f17ec_ works the same way for lc.
      /// </summary>
      public bool _f17eb_ = true;
      public bool _f17ec_ = true;
      /// <summary>
      /// Passed with prj to circ._f1256_ to choose the format that _f17f1_ parses against.
      /// </summary>
      public _f17e5_ _f17ee_ = _f17e5_._e94_;
      public bool _f13b0_ = true;
    }
  }

}
