/*
 * Converts values between typed form and XML text for a drawing document: writer helpers emit
 * attributes, text or start elements through output, and reader helpers pull attributes from input
 * and fall back to a caller-supplied default when the attribute is missing or does not parse.
 * Enumerations are written and read through shared token fields such as _f1cdc_ or _f1cef_, so a
 * token written by one helper maps back to the same member in its reader counterpart. _f1e9f_
 * drives the readers: it walks the child elements of one group, builds drawing items into the
 * shared list _f1e4d_ and creates symbols. At the closing tag it hands the items to the group,
 * then links text ids to symbol IDs. Attributes must be read before any call that consumes element
 * content, because those calls move input past the element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Linq;

namespace GalriVia
{
  public partial class _cf4_
  {
    // Return style name for name+style
    public static string _f1e76_(FontStyle value)
    {
      try
      {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Zero means no flag is set, and that case gets its own token instead of an empty string.
        if (value == 0) sb.Append(_f1cd5_);
        else
        {
          // Flags are appended in the fixed order bold, italic, strikeout, underline, separated by
          // commas; for Bold|Underline the result is the bold token, a comma, then the underline
          // token, which _f1e9c_ splits back on the comma.
          if ((value & FontStyle.Bold) != 0) sb.Append(_f1cd6_);
          if ((value & FontStyle.Italic) != 0)
          {
            if (sb.Length > 0) sb.Append(",");
            sb.Append(_f1cd7_);
          }
          if ((value & FontStyle.Strikeout) != 0)
          {
            if (sb.Length > 0) sb.Append(",");
            sb.Append(_f1cd8_);
          }
          if ((value & FontStyle.Underline) != 0)
          {
            if (sb.Length > 0) sb.Append(",");
            sb.Append(_f1cd9_);
          }
        }
        return sb.ToString();
      }
      catch
      {
      }
      // Reached only when building the string throws.
      return String.Empty;
    }

    bool _f1e77_(string internal_name, FontStyle value) 
    {
      try
      {
        // Writes the text from _f1e76_ as the attribute; returns false only if the write throws.
        output.WriteAttributeString(internal_name, _f1e76_(value));
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e78_(string internal_name, FTComponent._c8e_._f15b8_ value)
    {
      try
      {
        // Each member writes its own token; a value outside the three listed members writes
        // nothing but still returns true. _f1cdd_ is also the vertical center token in _f1e79_.
        if (value == FTComponent._c8e_._f15b8_.Left) output.WriteAttributeString(internal_name, _f1cdc_);
        else if (value == FTComponent._c8e_._f15b8_.Center) output.WriteAttributeString(internal_name, _f1cdd_);
        else if (value == FTComponent._c8e_._f15b8_.Right) output.WriteAttributeString(internal_name, _f1cde_);
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e79_(string internal_name, FTComponent._c8e_._f15b9_ value)
    {
      try
      {
        // Same pattern as _f1e78_: unlisted values write nothing and the method returns true.
        if (value == FTComponent._c8e_._f15b9_.Top) output.WriteAttributeString(internal_name, _f1cdf_);
        else if (value == FTComponent._c8e_._f15b9_.Center) output.WriteAttributeString(internal_name, _f1cdd_);
        else if (value == FTComponent._c8e_._f15b9_.Baseline) output.WriteAttributeString(internal_name, _f1ce0_);
        else if (value == FTComponent._c8e_._f15b9_.Bottom) output.WriteAttributeString(internal_name, _f1ce1_);
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e7a_(string internal_name, _c8a_._f1578_ value)
    {
      try
      {
        // Eight members map to eight token fields, mirrored by _f1e8a_; any other member, NA
        // included, writes no attribute. _f1ce5_ is also written by _f1e7e_ for its own Electric
        // member.
        if (value == _c8a_._f1578_.Pneumatic) output.WriteAttributeString(internal_name, _f1ce2_);
        else if (value == _c8a_._f1578_.Hydraulic) output.WriteAttributeString(internal_name, _f1ce3_);
        else if (value == _c8a_._f1578_.Electric) output.WriteAttributeString(internal_name, _f1ce5_);
        else if (value == _c8a_._f1578_._e75_) output.WriteAttributeString(internal_name, _f1ce6_);
        else if (value == _c8a_._f1578_._e78_) output.WriteAttributeString(internal_name, _f1ce7_);
        else if (value == _c8a_._f1578_.Digital) output.WriteAttributeString(internal_name, _f1ce8_);
        else if (value == _c8a_._f1578_.Mechanical) output.WriteAttributeString(internal_name, _f1ce9_);
        else if (value == _c8a_._f1578_._e77_) output.WriteAttributeString(internal_name, _f1cea_);
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e7b_(string internal_name, _f1a25_ value)
    {
      try
      {
        // Seven cap members map to token fields mirrored in _f1e91_; _f1cef_, used for CAP_NONE,
        // is also the none token that _f1e8d_ reads.
        if (value == _f1a25_.CAP_NONE) output.WriteAttributeString(internal_name, _f1cef_);
        else if (value == _f1a25_.CAP_ARROW1) output.WriteAttributeString(internal_name, _f1cf2_);
        else if (value == _f1a25_.CAP_ARROW2) output.WriteAttributeString(internal_name, _f1cf3_);
        else if (value == _f1a25_.CAP_ARROW3) output.WriteAttributeString(internal_name, _f1cf4_);
        else if (value == _f1a25_.CAP_BLIND_PLUG0) output.WriteAttributeString(internal_name, _f1cf5_);
        else if (value == _f1a25_.CAP_BLIND_PLUG1) output.WriteAttributeString(internal_name, _f1cf6_);
        else if (value == _f1a25_.CAP_BLIND_PLUG2) output.WriteAttributeString(internal_name, _f1cf7_);
      }
      catch
      {
        return false;
      }
      return true;
    }

    void _f1e7c_(string filename)
    {
      try
      {
        if (filename != null)
        {
          // DateTime.ToBinary packs ticks and kind into one long, which is written below as 16 hex
          // digits.
          var now = DateTime.UtcNow;
          long longValue = now.ToBinary();
          // The hash source is _c81_._fc85_ when it is non-empty, otherwise the filename; a null
          // filename skips the write entirely.
          int h1 = (_c81_._fc85_ != null && _c81_._fc85_.Length > 0) ? _c81_._fc85_.GetHashCode() : filename.GetHashCode();
          // The value is 8 hex digits of the hash XORed with int.MaxValue, which flips the lower
          // 31 bits, followed by the 16-digit time value, giving 24 characters; any exception is
          // swallowed.
          _f1e7f_(_f1d49_, String.Format("{0:X8}{1:X16}", h1 ^ int.MaxValue, longValue));
        }
      }
      catch
      {
      }
    }

    bool _f1e7e_(string internal_name, FTComponent._f17e5_ value)
    {
      try
      {
        // Unlike the other writers, a member outside the three listed ones is reported through
        // _cd5_.Error; no attribute is written and the method still returns true unless the report
        // throws.
        if (value == FTComponent._f17e5_._e94_) output.WriteAttributeString(internal_name, _f1ce4_);
        else if (value == FTComponent._f17e5_.Electric) output.WriteAttributeString(internal_name, _f1ce5_);
        else if (value == FTComponent._f17e5_._e95_) output.WriteAttributeString(internal_name, _f1ceb_);
        else _cd5_.Error("_f17e5_");
      }
      catch 
      {
        return false;
      }
      return true;
    }

    bool _f1e7f_(string internal_name, string value)
    {
      try
      {
        // A null value writes nothing and counts as success.
        if (value != null) output.WriteAttributeString(internal_name, value);
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e80_(string internal_name, string[] value)
    {
      try
      {
        // Lines are joined with "\n" and written as element text rather than as an attribute;
        // ["a","b"] becomes "a\nb", which _f1e89_ splits back. A null array makes String.Join
        // throw, giving false.
        string sv = String.Join("\n", value);
        output.WriteString(sv);
      }
      catch
      {
        return false;
      }
      return true;
    }

    bool _f1e81_(string internal_name)
    {
      try
      {
        // Opens an element that the caller must later close with a matching end-element call on
        // output.
        output.WriteStartElement(internal_name);
      }
      catch
      {
        return false;
      }
      return true;
    }

    double _f1e82_(string internal_name, double default_value)
    {
      // GetAttribute returns null when the attribute is absent, which selects the default.
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        try
        {
          // Parsing uses the format provider _f40_; a parse failure falls through to the default.
          var d = Double.Parse(s, _f40_);
          // NaN and infinities are replaced by the default so they never reach the geometry built
          // from these values.
          if (Double.IsNaN(d) || Double.IsInfinity(d)) d = default_value;
          return d;
        }
        catch
        {
        }
      }
      return default_value;
    }

    double _f1e83_(string internal_name, double default_value)
    {
      var v = _f1e82_(internal_name, default_value);
      // Values with magnitude under 1e-4 are reported and replaced by 1.0, including a default
      // that is itself that small: "0.00005", or a missing attribute with default 0, both yield
      // 1.0.
      if (Math.Abs(v) < 1e-4)
      {
        _cd5_.Error("Math.Abs(s) < 1e-4");
        v = 1.0;
      }
      return v;
    }

    double _f1e84_(string internal_name, int num, out bool end)
    {
      end = false;
      // The index is appended to the attribute name, so name "x" with num 3 reads attribute "x3";
      // callers can step num upward until end turns true.
      string s = input.GetAttribute(internal_name + num.ToString());
      if (s != null)
      {
        try
        {
          var d = Double.Parse(s, _f40_);
          // There is no NaN or infinity filter here, unlike in _f1e82_.
          return d;
        }
        catch { end = true; }
      }
      else end = true;
      // Zero is returned, with end set, whenever the attribute is missing or does not parse.
      return 0;
    }

    PointD _f1e85_(string internal_name1, double default_value1, string internal_name2, double default_value2)
    {
      // X and Y are read independently, each falling back to its own default.
      return new PointD(_f1e82_(internal_name1, default_value1), _f1e82_(internal_name2, default_value2));
    }

    _s17_ _f1e86_(string internal_name1, double default_value1, string internal_name2, double default_value2)
    {
      return new _s17_(_f1e82_(internal_name1, default_value1), _f1e82_(internal_name2, default_value2));
    }

    double[] _f1e87_(string internal_name, double[] default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          // Values are separated by any run of spaces or tabs, so "1.5  2\t3" gives three values.
          var a = s.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
          if (a.Length > 0)
          {
            var v = new double[a.Length];
            // One bad token throws and discards the whole array in favour of the default; an empty
            // or blank attribute also yields the default.
            for (int i = 0; i < a.Length; i++) v[i] = Double.Parse(a[i], _f40_);
            return v;
          }
        }
      }
      catch
      {
      }
      return default_value;
    }

    string _f1e88_(string internal_name, string default_value)
    {
      string s = input.GetAttribute(internal_name);
      // An empty attribute value is returned as is; only a missing attribute yields the default.
      if (s != null) return s;
      return default_value;
    }

    string[] _f1e89_(string internal_name, string[] default_value)
    {
      string[] s = new string[1];
      // ReadString consumes the element's text content and moves input on, so callers must read
      // attributes before this call.
      string ds = input.ReadString();
      if (ds != null && ds.Length > 0)
      {
        // Splitting on both newline characters without removing empty entries turns "a\r\nb" into
        // "a", "", "b".
        s = ds.Split("\n\r".ToCharArray());
        return s;
      }
      // Empty content yields the default, or an empty array when the default is null.
      if (default_value != null) s = default_value;
      else s = new string[0];
      return s;
    }

    _c8a_._f1578_ _f1e8a_(string internal_name, _c8a_._f1578_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Comparison is exact and case-sensitive; an unmatched token, like a missing attribute,
        // yields the default.
        if (s == _f1ce2_) return _c8a_._f1578_.Pneumatic;
        if (s == _f1ce3_) return _c8a_._f1578_.Hydraulic;
        if (s == _f1ce5_) return _c8a_._f1578_.Electric;
        if (s == _f1ce6_) return _c8a_._f1578_._e75_;
        if (s == _f1ce7_) return _c8a_._f1578_._e78_;
        if (s == _f1ce8_) return _c8a_._f1578_.Digital;
        if (s == _f1ce9_) return _c8a_._f1578_.Mechanical;
        if (s == _f1cea_) return _c8a_._f1578_._e77_;
      }
      return default_value;
    }

    FTComponent._f17e5_ _f1e8b_(string internal_name, FTComponent._f17e5_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // _f1ce5_ is the same token that _f1e8a_ maps to the other enum's Electric member.
        if (s == _f1ce4_) return FTComponent._f17e5_._e94_;
        if (s == _f1ce5_) return FTComponent._f17e5_.Electric;
        if (s == _f1ceb_) return FTComponent._f17e5_._e95_;
      }
      return default_value;
    }

    LineStyle _f1e8c_(string internal_name, LineStyle default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Four styles are recognised; any other text yields the default.
        if (s == _f1cd1_) return LineStyle.STY_STDLINE;
        if (s == _f1cd2_) return LineStyle.STY_DOT;
        if (s == _f1cd3_) return LineStyle.STY_DASH;
        if (s == _f1cd4_) return LineStyle.STY_DASHDOT;
      }
      return default_value;
    }

    _c5f_._f1196_ _f1e8d_(string internal_name, _c5f_._f1196_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // The value is lowercased before it is compared with _f1cf1_ and _f1cef_; any other
        // present value maps to _e45_ rather than to the default, so only a missing attribute
        // yields the default.
        s = s.ToLower();
        if (s == _f1cf1_) return _c5f_._f1196_.All;
        if (s == _f1cef_) return _c5f_._f1196_.None;
        return _c5f_._f1196_._e45_;
      }
      return default_value;
    }

    FTComponent._c8e_._f15bc_ _f1e8e_(string internal_name, FTComponent._c8e_._f15bc_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        s = s.ToLower();
        // Matches the enum member names while ignoring case, so the attribute holds the member
        // identifier itself; an unknown name yields the default.
        foreach (FTComponent._c8e_._f15bc_ value in Enum.GetValues(typeof(FTComponent._c8e_._f15bc_)))
        {
          if (value.ToString().ToLower() == s) return value;
        }
      }
      return default_value;
    }

    _f14f9_ _f1e8f_(string internal_name, _f14f9_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null) 
        return _cd4_._f1b2a_(s);
      return default_value;
    }

    _f14fb_ _f1e90_(string internal_name, _f14fb_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null) 
        return _cd4_._f1b2c_(s);
      return default_value;
    }

    _f1a25_ _f1e91_(string internal_name, _f1a25_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Mirror of _f1e7b_; unknown tokens yield the default.
        if (s == _f1cef_) return _f1a25_.CAP_NONE;
        if (s == _f1cf2_) return _f1a25_.CAP_ARROW1;
        if (s == _f1cf3_) return _f1a25_.CAP_ARROW2;
        if (s == _f1cf4_) return _f1a25_.CAP_ARROW3;
        if (s == _f1cf5_) return _f1a25_.CAP_BLIND_PLUG0;
        if (s == _f1cf6_) return _f1a25_.CAP_BLIND_PLUG1;
        if (s == _f1cf7_) return _f1a25_.CAP_BLIND_PLUG2;
      }
      return default_value;
    }

    FTComponent._c8e_._f15ba_ _f1e92_(string internal_name, FTComponent._c8e_._f15ba_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Exact match against three tokens; anything else yields the default.
        if (s == _f1e0c_) return FTComponent._c8e_._f15ba_.Foreground;
        if (s == _f1e0e_) return FTComponent._c8e_._f15ba_.Symbols;
        if (s == _f1e0d_) return FTComponent._c8e_._f15ba_.Background;
      }
      return default_value;
    }

    int _f1e93_(string internal_name, int default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          int v;
          // A leading "#" switches to hexadecimal: "#1F" gives 31 and "#FFFFFFFF" gives -1,
          // because hex parsing fills all 32 bits; without "#" the text is parsed as a decimal
          // number in the current culture.
          if (s.StartsWith("#")) v = Int32.Parse(s.Substring(1), System.Globalization.NumberStyles.HexNumber);
          else v = Int32.Parse(s);
          return v;
        }
      }
      catch
      {
      }
      return default_value;
    }

    int[] _f1e94_(string internal_name, int[] default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          string[] a = s.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
          if (a.Length > 0)
          {
            int[] v = new int[a.Length];
            // Decimal only here, with no "#" prefix; one bad entry returns the whole default.
            for (int i = 0; i < a.Length; i++) v[i] = Int32.Parse(a[i]);
            return v;
          }
        }
      }
      catch
      {
      }
      return default_value;
    }


    long _f1e95_(string internal_name, long default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          long v;
          // Same "#" hex rule as _f1e93_, widened to 64 bits.
          if (s.StartsWith("#")) v = Int64.Parse(s.Substring(1), System.Globalization.NumberStyles.HexNumber);
          else v = Int64.Parse(s);
          return v;
        }
      }
      catch
      {
      }
      return default_value;
    }

    long[] _f1e96_(string internal_name, long[] default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          string[] a = s.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
          if (a.Length > 0)
          {
            long[] v = new long[a.Length];
            // Decimal only; any bad entry falls back to the default array.
            for (int i = 0; i < a.Length; i++) v[i] = Int64.Parse(a[i]);
            return v;
          }
        }
      }
      catch
      {
      }
      return default_value;
    }

    _f1a0c_ _f1e97_(string internal_name, _f1a0c_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // The value is uppercased, then combined directions are tested before single letters: "ne"
        // and "EN" both map to _eaf_, text containing N, E and W hits the first test, and text
        // such as "NS" matches no pair and, not being a single letter, yields the default.
        s = s.ToUpper();
        try
        {
          if (s.Contains("N") && s.Contains("E")) return _f1a0c_._eaf_;
          if (s.Contains("N") && s.Contains("W")) return _f1a0c_._eb0_;
          if (s.Contains("S") && s.Contains("E")) return _f1a0c_._eb1_;
          if (s.Contains("S") && s.Contains("W")) return _f1a0c_._eb2_;
          if (s == "N") return _f1a0c_.N;
          if (s == "E") return _f1a0c_.E;
          if (s == "S") return _f1a0c_.S;
          if (s == "W") return _f1a0c_.W;
        }
        catch
        {
        }
      }
      return default_value;
    }

    bool _f1e98_(string internal_name, bool default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        try
        {
          // A present attribute yields true only when it equals _f1ccf_ ignoring case; any other
          // present text yields false, not the default.
          return s.ToLowerInvariant() == _f1ccf_.ToLowerInvariant();
        }
        catch
        {
        }
      }
      return default_value;
    }

    Color _f1e99_(string internal_name, Color default_value)
    {
      string s = input.GetAttribute(internal_name);
      try
      {
        if (s != null)
        {
          int argb;
          // Parsed like _f1e93_, then read as a packed ARGB value: "#FFFF0000" is opaque red,
          // while a decimal value without alpha bits, such as 255, gives a fully transparent
          // colour.
          if (s.StartsWith("#")) argb = Int32.Parse(s.Substring(1), System.Globalization.NumberStyles.HexNumber);
          else argb = Int32.Parse(s);
          return Color.FromArgb(argb);
        }
      }
      catch
      {
      }
      return default_value;
    }

    FTComponent._c8e_._f15b8_ _f1e9a_(string internal_name, FTComponent._c8e_._f15b8_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Center shares the token _f1cdd_ with the vertical alignment reader _f1e9b_.
        if (s == _f1cdc_) return FTComponent._c8e_._f15b8_.Left;
        if (s == _f1cdd_) return FTComponent._c8e_._f15b8_.Center;
        if (s == _f1cde_) return FTComponent._c8e_._f15b8_.Right;
      }
      return default_value;
    }

    FTComponent._c8e_._f15b9_ _f1e9b_(string internal_name, FTComponent._c8e_._f15b9_ default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        // Mirror of _f1e79_.
        if (s == _f1cdf_) return FTComponent._c8e_._f15b9_.Top;
        if (s == _f1cdd_) return FTComponent._c8e_._f15b9_.Center;
        if (s == _f1ce0_) return FTComponent._c8e_._f15b9_.Baseline;
        if (s == _f1ce1_) return FTComponent._c8e_._f15b9_.Bottom;
      }
      return default_value;
    }

    FontStyle _f1e9c_(string internal_name, FontStyle default_value)
    {
      string s = input.GetAttribute(internal_name);
      if (s != null)
      {
        FontStyle fs = FontStyle.Regular;
        // Splits on commas, semicolons, spaces, dots, colons and tabs. Empty and unknown parts are
        // ignored, so a present attribute with no known token gives Regular rather than the
        // default, and matching is case-sensitive.
        string[] a = s.Split(",; .:\t".ToCharArray());
        foreach (string x in a)
        {
          if (x == _f1cd6_) fs |= FontStyle.Bold;
          if (x == _f1cd7_) fs |= FontStyle.Italic;
          if (x == _f1cd8_) fs |= FontStyle.Strikeout;
          if (x == _f1cd9_) fs |= FontStyle.Underline;
        }
        return fs;
      }
      return default_value;
    }

    byte[] _f1e9e_()
    {
      try
      {
        byte[] data = null;
        // Size and format are read first because the content read below consumes the element; a
        // missing or non-positive size returns null.
        int bitmap_size = _f1e93_(_f1df6_, 0);
        if (bitmap_size > 0)
        {
          // Format defaults to _f1df7_, which selects base64; _f1df8_ selects BinHex, and any
          // other format returns null.
          string sFormat = _f1e88_(_f1d27_, _f1df7_);
          data = new byte[bitmap_size];
          if (sFormat == _f1df7_)
          {
            // The decoded length must equal the declared size exactly; a shorter payload gives
            // null rather than a partly filled buffer.
            if (input.ReadElementContentAsBase64(data, 0, bitmap_size) != bitmap_size)
              data = null;
          }
          else
            if (sFormat == _f1df8_)
            {
              if (input.ReadElementContentAsBinHex(data, 0, bitmap_size) != bitmap_size)
                data = null;
            }
            else data = null;
        }
        return data;
      }
      catch
      {
      }
      // Reached when any read throws.
      return null;
    }

    bool _f1e9f_(FTComponent._c8e_ graphics, FTComponent._c8e_._c90_ group, List<_cf4_._s3a_> documents, Dictionary<string, string> logos)
    {
      // Maps a text id from attribute _f1d67_ to the count of _f1e4d_ when that text element was
      // reached; the table is used after the loop to attach symbol IDs.
      Hashtable id_table = new Hashtable();

      // _f1e4d_ is shared instance state; it is cleared so items from an earlier group are not
      // carried into this one.
      _f1e4d_.Clear();
      // Each pass handles one node; the loop stops at the first end element, which closes the
      // group being read.
      while (input.Read())
      {
        if (input.NodeType == XmlNodeType.Element)
        {
          // A fresh item is made for each element and is kept only if its kind ends up other than
          // None.
          FTComponent._c8e_._c90_._s20_ fgi = new FTComponent._c8e_._c90_._s20_();
          if (input.Name == _f1cf8_)
          {
            // Line defaults are width _f1487_, black, solid and no caps; they are overridden only
            // when the element has attributes.
            double lw = _f1487_;
            Color color = Color.Black;
            LineStyle style = LineStyle.STY_STDLINE;
            _f1a25_ capbeg = _f1a25_.CAP_NONE;
            _f1a25_ capend = _f1a25_.CAP_NONE;
            if (input.HasAttributes)
            {
              lw = _f1e82_(_f1cfe_, _f1487_);
              color = _f1e99_(_f1cff_, Color.Black);
              style = _f1e8c_(_f1d01_, LineStyle.STY_STDLINE);
              capbeg = _f1e91_(_f1d02_, _f1a25_.CAP_NONE);
              capend = _f1e91_(_f1d03_, _f1a25_.CAP_NONE);
            }
            if (!input.IsEmptyElement)
            {
              int count = 4;
              if (count > 0) // 2 points
              {
                // Four doubles take 32 bytes of BinHex content; a shorter payload leaves the line
                // out.
                int datalen = count * 8; byte[] data = new byte[datalen];
                if (input.ReadElementContentAsBinHex(data, 0, datalen) == datalen)
                {
                  var v = _f1f3d_(data, count, 0);
                  // v[0] and v[1] are compared as one pair and v[2] and v[3] as the other, and
                  // AddLine receives them as v[0], v[2], v[1], v[3], matching the polyline layout
                  // below, where the first block holds X values and the second Y values. The line
                  // is dropped only when _f1b01_ holds for both pairs.
                  if (!_cd2_._f1b01_(v[0], v[1]) || !_cd2_._f1b01_(v[2], v[3]))
                    fgi.AddLine(v[0], v[2], v[1], v[3], lw, color, style, capbeg, capend);
                }
              }
            }
            else
              if (input.HasAttributes)
              {
                // Without content, endpoints come from attributes; the second point defaults to
                // the first, so an element with only a start point reaches the _f1b01_ test with
                // two equal points.
                PointD p1 = _f1e85_(_f1cfa_, 0, _f1cfb_, 0);
                PointD p2 = _f1e85_(_f1cfc_, p1.X, _f1cfd_, p1.Y);
                if (!_cd2_._f1b01_(p1, p2))
                  fgi.AddLine(p1, p2, lw, color, style, capbeg, capend);
              }
          }
          else
            if (input.Name == _f1d04_ && input.HasAttributes)
            { // Rectangle
              // Position comes from the same attributes as the line start, and size from the two
              // size attributes defaulting to 0; the rectangle is added only when _f1b02_ holds
              // for neither dimension.
              PointD p1 = _f1e85_(_f1cfa_, 0, _f1cfb_, 0);
              _s17_ s12 = _f1e86_(_f1d05_, 0, _f1d06_, 0);
              if (!_cd2_._f1b02_(s12.Width) && !_cd2_._f1b02_(s12.Height))
                fgi._f1629_(p1, s12, _f1e82_(_f1cfe_, _f1487_), _f1e99_(_f1cff_, Color.Black), _f1e99_(_f1d07_, Color.Transparent), _f1e8c_(_f1d01_, LineStyle.STY_STDLINE));
            }
            else
              if (input.Name == _f1d4c_ && input.HasAttributes)
              { // Image
                PointD p1 = _f1e85_(_f1cfa_, 0, _f1cfb_, 0);
                _s17_ s12 = _f1e86_(_f1d05_, 0, _f1d06_, 0);
                if (!_cd2_._f1b02_(s12.Width) && !_cd2_._f1b02_(s12.Height))
                {
                  bool content_set_not_logo_set = true;
                  // An inline image in attribute _f1d4d_ takes precedence; otherwise _f1df3_ names
                  // a key in logos, and the flag passed on records which source was used.
                  string image = _f1e88_(_f1d4d_, "");
                  if (image.Length < 1)
                  {
                    content_set_not_logo_set = false;
                    string logo = _f1e88_(_f1df3_, "");
                    // A logo key missing from logos, or a null logos map, leaves image empty, and
                    // no item is added.
                    if (logos != null && logo.Length > 0)
                      if (logos.ContainsKey(logo)) image = logos[logo];
                  }
                  if (image.Length > 0)
                    fgi._f162a_(image, p1, s12, content_set_not_logo_set);
                }
              }
              else
                if (input.Name == _f1d0a_ && input.HasAttributes)
                { // Circle
                  PointD center = _f1e85_(_f1d0c_, 0, _f1d0d_, 0);
                  // The radius is read from a literal "r" attribute and defaults to 0.
                  double r = _f1e82_("r", 0);
                  if (!_cd2_._f1b02_(r))
                    fgi._f162b_(center, r, _f1e82_(_f1cfe_, _f1487_), _f1e99_(_f1cff_, Color.Black), _f1e99_(_f1d07_, Color.Transparent), _f1e8c_(_f1d01_, LineStyle.STY_STDLINE));
                }
                else
                  if (input.Name == _f1d0f_ && input.HasAttributes)
                  { // Arc
                    PointD center = _f1e85_(_f1d0c_, 0, _f1d0d_, 0);
                    double r = _f1e82_("r", 0);
                    double ang1 = _f1e82_(_f1d10_, 0);
                    double ang2 = _f1e82_(_f1d11_, 0);
                    while (ang1 > 360) ang1 -= 360;
                    while (ang2 > 360) ang2 -= 360;
                    // Angles above 360 were reduced in steps of 360 just above, so 725 becomes 5,
                    // while negative angles and exactly 360 stay unchanged; the arc is skipped
                    // when _f1b02_ holds for the radius or _f1b01_ holds for the two angles.
                    if (!_cd2_._f1b02_(r) && !_cd2_._f1b01_(ang1, ang2))
                      fgi._f162d_(center, r, ang1, ang2, _f1e82_(_f1cfe_, _f1487_), _f1e99_(_f1cff_, Color.Black), _f1e99_(_f1d07_, Color.Transparent), _f1e8c_(_f1d01_, LineStyle.STY_STDLINE), _f1e91_(_f1d02_, _f1a25_.CAP_NONE), _f1e91_(_f1d03_, _f1a25_.CAP_NONE));
                  }
                  else
                    if (input.Name == _f1d12_ && input.HasAttributes)
                    { // Ellipse
                      PointD center = _f1e85_(_f1d0c_, 0, _f1d0d_, 0);
                      double rx = _f1e82_(_f1d13_, 0);
                      double ry = _f1e82_(_f1d14_, 0);
                      // Added only when _f1b02_ holds for neither radius; the value of _f1d15_
                      // defaults to 0.
                      if (!_cd2_._f1b02_(rx) && !_cd2_._f1b02_(ry))
                        fgi._f162c_(center, rx, ry, _f1e82_(_f1d15_, 0), _f1e82_(_f1cfe_, _f1487_), _f1e99_(_f1cff_, Color.Black), _f1e99_(_f1d07_, Color.Transparent), _f1e8c_(_f1d01_, LineStyle.STY_STDLINE));
                    }
                    else
                      if (input.Name == _f1d16_ && input.HasAttributes)
                      { // Ellipse arc
                        PointD center = _f1e85_(_f1d0c_, 0, _f1d0d_, 0);
                        double rx = _f1e82_(_f1d13_, 0);
                        double ry = _f1e82_(_f1d14_, 0);
                        double ang1 = _f1e82_(_f1d10_, 0);
                        double ang2 = _f1e82_(_f1d11_, 0);
                        while (ang1 > 360) ang1 -= 360;
                        while (ang2 > 360) ang2 -= 360;
                        // Same 360 reduction as the arc; all three checks must pass.
                        if (!_cd2_._f1b02_(rx) && !_cd2_._f1b02_(ry) && !_cd2_._f1b01_(ang1, ang2))
                          fgi._f162e_(center, rx, ry, ang1, ang2, _f1e82_(_f1d15_, 0), _f1e82_(_f1cfe_, _f1487_), _f1e99_(_f1cff_, Color.Black), _f1e99_(_f1d07_, Color.Transparent), _f1e8c_(_f1d01_, LineStyle.STY_STDLINE), _f1e91_(_f1d02_, _f1a25_.CAP_NONE), _f1e91_(_f1d03_, _f1a25_.CAP_NONE));
                      }
                      else
                        if (input.Name == _f1d17_ && input.HasAttributes)
                        { // Polyline
                          // Style attributes are read before any content is consumed; the element
                          // carries its points either as BinHex content or as a point-list
                          // attribute.
                          double lw = _f1e82_(_f1cfe_, _f1487_);
                          Color color = _f1e99_(_f1cff_, Color.Black);
                          Color fillcolor = _f1e99_(_f1d07_, Color.Transparent);
                          LineStyle style = _f1e8c_(_f1d01_, LineStyle.STY_STDLINE);
                          _f1a25_ capbeg = _f1e91_(_f1d02_, _f1a25_.CAP_NONE);
                          _f1a25_ capend = _f1e91_(_f1d03_, _f1a25_.CAP_NONE);
                          if (!input.IsEmptyElement)
                          { // Many points
                            // The point count comes from attribute _f1d9a_; a missing or
                            // non-positive count skips the content.
                            int count = _f1e93_(_f1d9a_, 0);
                            if (count > 0)
                            {
                              // Each point needs two doubles, so count 3 needs 48 bytes: count
                              // doubles are read from offset 0 into px and the next count from
                              // offset count into py.
                              int datalen = count * 2 * 8; byte[] data = new byte[datalen];
                              if (input.ReadElementContentAsBinHex(data, 0, datalen) == datalen)
                              {
                                var px = _f1f3d_(data, count, 0);
                                var py = _f1f3d_(data, count, count);
                                // Three or more points are always kept; two are kept unless
                                // _f1b01_ holds for both the X pair and the Y pair; a single point
                                // is dropped.
                                if (count > 2 || (count == 2 && (!_cd2_._f1b01_(px[0], px[1]) || !_cd2_._f1b01_(py[0], py[1]))))
                                  fgi._f1628_(px, py, lw, color, fillcolor, style, capbeg, capend);
                              }
                            }
                          }
                          else
                          { // Many points
                            string sPolyPoints = _f1e88_(_f1d18_, "");
                            // Points are split on single spaces, and each "x,y" part is parsed
                            // with _f40_; a double space makes an empty entry that fails the
                            // two-part check and is left unassigned.
                            string[] aPoints = sPolyPoints.Split(' ');
                            int cpts = aPoints.Length;
                            if (cpts > 1)
                            {
                              try
                              {
                                PointD[] p = new PointD[cpts];
                                for (int i = 0; i < cpts; i++)
                                {
                                  string pp = aPoints[i];
                                  string[] xy = pp.Split(',');
                                  if (xy.Length == 2)
                                  {
                                    p[i].X = Double.Parse(xy[0], _f40_);
                                    p[i].Y = Double.Parse(xy[1], _f40_);
                                  }
                                }
                                // Two points are kept only when _f1b01_ does not hold for them;
                                // one parse failure drops the whole polyline and is reported.
                                if (cpts > 2 || !_cd2_._f1b01_(p[0], p[1]))
                                  fgi._f1628_(p, lw, color, fillcolor, style, capbeg, capend);
                              }
                              catch
                              {
                                _cd5_.Error("Parse error: points");
                              }
                            }
                          }
                        }
                        else if (input.Name == _f1d0b_ && input.HasAttributes)
                          fgi._f162f_(
                              _f1e85_(_f1cfa_, 0, _f1cfb_, 0),
                              _f1e99_(_f1cff_, Color.Black),
                              _f1e88_(_f1da7_, null)
                              );
                        else
                          if (input.Name == _f1d19_ && input.HasAttributes)
                          { // Text
                            try
                            {
                              // Ids are optional; a repeated id makes Hashtable.Add throw, the
                              // empty catch keeps the first mapping, and the text is still added.
                              string idname = _f1e88_(_f1d67_, "");
                              if (idname.Length > 0)
                              {
                                var l = _f1e4d_.Count;
                                // The index is the list count before this text item is appended,
                                // which is the position the item takes if fgi is kept.
                                id_table.Add(idname, l);
                              }
                            }
                            catch { }
                            // C# evaluates arguments left to right, so every attribute is read
                            // before the _f1e89_ argument calls ReadString and moves input past
                            // the element; moving _f1e89_ earlier would make the later attribute
                            // reads miss. _f1d01_ is read here as a font style, although line
                            // elements read the same attribute as a line style.
                            fgi.AddText(
                              _f1e85_(_f1cfa_, 0, _f1cfb_, 0),
                              _f1e88_(_f1d1b_, _f1d1c_),
                              _f1e9c_(_f1d01_, FontStyle.Regular),
                              _f1e82_(_f1d06_, 10.0),
                              _f1e9a_(_f1d1d_, FTComponent._c8e_._f15b8_.Left),
                              _f1e9b_(_f1d1e_, FTComponent._c8e_._f15b9_.Center),
                              _f1e82_(_f1d15_, 0),
                              _f1e82_(_f1d1f_, 1.0),
                              _f1e99_(_f1cff_, Color.Black),
                              _f1e99_(_f1d07_, Color.Transparent),
                              _f1e89_(_f1d19_, new string[] { "" }),
                              0
                            );
                          }
                          else
                            if (input.Name == _f1d20_ && input.HasAttributes)
                            { // Symbol
                              // A missing or unknown standard gives NA.
                              _c8a_._f1578_ standard = _f1e8a_(_f1d27_, _c8a_._f1578_.NA);
                              PointD center = _f1e85_(_f1d0c_, 0, _f1d0d_, 0);
                              double r = _f1e82_("r", 0);
                              // The symbol is passed to group._f16fb_ right after creation, before
                              // the attributes below are applied to it.
                              _ca3_ s = new _ca3_(standard);
                              group._f16fb_(s);
                              s._f1539_._f1850_ = new PointD(center.X, center.Y);
                              // The extent is the square around the circle: r = 5 gives 10 by 10,
                              // and a missing radius gives 0 by 0.
                              s._f1539_.extent = new _s17_(2 * r, 2 * r);
                              string sname = _f1e88_(_f1d62_, null);
                              // Name and label keep their constructor values when the attribute is
                              // absent, while designation is assigned even when null; the name is
                              // the key the attachment step after the loop looks up in id_table.
                              if (sname != null) s.name = sname;
                              string slabel = _f1e88_(_f1d35_, null);
                              if (slabel != null) s.label = slabel;
                              string sdesignation = _f1e88_(_f1d84_, null);
                              s.designation = sdesignation;
                              string doc = _f1e88_(_f1d66_, "");
                              // A non-empty document attribute queues the symbol and the text
                              // together in documents for the caller.
                              if (doc != null && doc.Length > 0)
                              {
                                _cf4_._s3a_ e = new _cf4_._s3a_(s, doc);
                                documents.Add(e);
                              }
                              // Visible defaults to true; the selected state is set only when the
                              // flag is present and matches _f1ccf_.
                              s._f1539_.visible = _f1e98_(_f1db2_, true);
                              if (_f1e98_(_f1db3_, false)) s._f1539_.state = _ca3_._ca5_.State.Selected;
                              // IDs are taken from the file only when _f1e45_ is set; otherwise,
                              // and also when the attribute is absent or does not parse, the ID
                              // from construction stays.
                              if (_f1e45_) s.ID = _f1e95_(_f1d63_, s.ID);
                            }
                            else
                              _f1f2c_();
          // Elements that matched no branch were passed to _f1f2c_; an item is added to _f1e4d_
          // only when its kind is not None.
          if (fgi._f1620_ != FTComponent._c8e_._c90_._s20_._f1619_.None) _f1e4d_.Add(fgi);
        }
        else
          if (input.NodeType == XmlNodeType.EndElement)
          { // Add group
            // The collected items are handed over in one call, then the shared list is cleared so
            // the next group starts empty.
            if (_f1e4d_.Count > 0)
              group._f16f5_(_f1e4d_);
            _f1e4d_.Clear();
            break;
          }
      }
      // Resolution runs after all symbols exist, because a text can appear before the symbol whose
      // name matches its id.
      if (id_table.Count > 0 && group._f16d5_ != null)
      { // Resolve attachments
        foreach (_ca3_ s in group._f16d5_)
        {
          try
          {
            if (s.name != null)
              if (id_table.ContainsKey(s.name))
              {
                // The stored index is checked against _f16ef_ before the symbol ID is written into
                // _f16f1_; an out-of-range index is reported and skipped, and an exception for one
                // symbol is swallowed so the rest still resolve.
                var i = (int)id_table[s.name];
                if (i >= 0 && i < group._f16ef_) group._f16f1_[i]._f6d0_ = s.ID;
                else _cd5_.Error("_f1eaa_ >= 0 && _f1eaa_ < _f1a89_._f16ef_");
              }
          }
          catch
          {
          }
        }
      }
      // Every path reaches this return, so the result is always true.
      return true;
    }
  }
}
