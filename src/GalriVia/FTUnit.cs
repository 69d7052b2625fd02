/*
 * Parses, formats and converts angle, length and area units, picks a text encoding from a language
 * code, and performs several string transformations. Each conversion passes through one base unit:
 * degrees for angles, millimetres for lengths and square millimetres for areas, so Convert
 * computes From(To(value, source), dest). Unrecognized units or strings reach the message helper's
 * Error call and fall back to degrees, millimetres, square millimetres or the unchanged value. The
 * string helpers re-read text through a code page, map bytes from 0x80 upward through a 128-entry
 * table, undo percent escapes and a few hexadecimal entities, and pad digit runs to eight places.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrawingAreaUnit = GalriVia._f14f9_;
using AngleUnit = GalriVia._f14fa_;
using DrawingAreaUnitSquare = GalriVia._f14fb_;
using FTMessageBox = GalriVia._cd5_;

namespace GalriVia
{
    public static partial class _cd4_
    {
        public const double LimitMin = -0.999;

        /// <summary>
        /// limits the value to a minimum of -0.999 if is_hyd is set, otherwise decreases it by one
        /// </summary>
        /// <param name="v">the value to be limited</param>
        /// <returns>the limited or decreased value</returns>
        public static double LimitValue(double v, bool is_hyd)
        {
            // With is_hyd set, -2 becomes -0.999 and 0.5 stays 0.5; without it no floor applies
            // and the value is only shifted, so 0.5 becomes -0.5.
            if (is_hyd)
                v = (v > LimitMin ? v : LimitMin);
            else
                v -= 1;

            return v;
        }

        /// <summary>
        /// gets the default encoding to use based on language requirements.
        /// </summary>
        /// <param name="lang">the upper case language code</param>
        /// <param name="Default">the encoding to use for all other languages</param>
        public static Encoding GetEncoding(string lang, Encoding Default)
        {
            Encoding _enc_texts = Default;

            // Matching is exact and case-sensitive, so "pl" or "PL " gets Default; numeric
            // arguments are code page identifiers and strings are encoding names, both resolved by
            // Encoding.GetEncoding.
            if (lang == "PL")
                _enc_texts = Encoding.GetEncoding(1250);
            else if (lang == "ZHCN")
                _enc_texts = Encoding.GetEncoding("GB2312");
            else if (lang == "ZHTW")
                _enc_texts = Encoding.GetEncoding("Big5");
            else if (lang == "RU")
                _enc_texts = Encoding.GetEncoding(1251);
            else if (lang == "KO")
                _enc_texts = Encoding.GetEncoding("euc-kr");

            return _enc_texts;
        }

        public static string[] GetAngleUnits() { return new string[] { "\u00b0", "rad" }; }
        public static bool IsAngleUnit(string unit)
        {
            // This lookup is exact and case-sensitive, unlike ParseAngleUnit, which trims and
            // lower-cases: " RAD" is not an angle unit here, yet it parses as radians.
            List<string> units = new List<string>(GetAngleUnits());
            return units.Contains(unit);
        }
        public static AngleUnit ParseAngleUnit(string unitStr)
        {
            if (unitStr != null)
            {
                unitStr = unitStr.Trim().ToLowerInvariant();

                if (unitStr == "\u00b0") return AngleUnit.Degree;
                if (unitStr == "rad") return AngleUnit.Radian;
            }

            // Null or unmatched input lands here and yields degrees after the Error call.
            FTMessageBox.Error("\u00b0");
            return AngleUnit.Degree;
        }


        public static string AngleUnitToString(AngleUnit unit)
        {
            if (unit == AngleUnit.Degree) return "\u00b0";
            if (unit == AngleUnit.Radian) return "rad";

            FTMessageBox.Error("unit");
            return "\u00b0";
        }

        public static double ToDegree(double value, AngleUnit unit)
        {
            if (unit == AngleUnit.Degree) return value;
            // Math.PI radians gives 180 degrees; FromDegree reverses this, turning 180 back into
            // Math.PI.
            if (unit == AngleUnit.Radian) return value * 180 / Math.PI;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double FromDegree(double value, AngleUnit unit)
        {
            if (unit == AngleUnit.Degree) return value;
            if (unit == AngleUnit.Radian) return value * Math.PI / 180;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double Convert(double value, AngleUnit source_unit, AngleUnit dest_unit)
        {
            if (source_unit == dest_unit) return value;
            // Converting 90 degrees to radians takes 90 from ToDegree, then 90 * PI / 180 = PI /
            // 2; equal units skip the arithmetic entirely.
            return FromDegree(ToDegree(value, source_unit), dest_unit);
        }
        /// <summary>
        /// An unparseable destination string is treated as degrees, so the result is then expressed
        /// in degrees.
        /// </summary>
        public static double Convert(double value, AngleUnit source_unit, string dest_unit_str) { return Convert(value, source_unit, ParseAngleUnit(dest_unit_str)); }


        public static string[] GetInfoLengthUnits() { return new string[] { "mm", "cm", "in" }; }
        public static string[] GetLengthUnits() { return new string[] { "mm", "cm", "m", "in", "ft" }; }
        public static string[] GetAreaUnits() { return new string[] { "mm\u00b2", "cm\u00b2", "in\u00b2" }; }
        /// <summary>
        /// The list has no entry for Module, which ParseLengthUnit and LengthUnitToString write as
        /// "M"; the comparison is case-sensitive, so both "M" and "MM" are rejected here.
        /// </summary>
        public static bool IsLengthUnit(string unit)
        {
            List<string> units = new List<string>(GetLengthUnits());
            return units.Contains(unit);
        }

        public static DrawingAreaUnit ParseLengthUnit(string unitStr)
        {
            if (unitStr != null)
            {
                unitStr = unitStr.Trim();
                // The uppercase "M" test must come before lower-casing, because afterwards "M"
                // would equal "m" and parse as metres; "MM" still becomes millimetres.
                if (unitStr == "M") return DrawingAreaUnit.Module;
                unitStr = unitStr.ToLowerInvariant();
                if (unitStr == "mm") return DrawingAreaUnit.Millimeter;
                if (unitStr == "cm") return DrawingAreaUnit.Centimeter;
                if (unitStr == "m") return DrawingAreaUnit.Meter;
                if (unitStr == "in") return DrawingAreaUnit.Inch;
                if (unitStr == "ft") return DrawingAreaUnit.Foot;
            }

            FTMessageBox.Error("unitStr");
            return DrawingAreaUnit.Millimeter;
        }


        public static string LengthUnitToString(DrawingAreaUnit unit)
        {
            if (unit == DrawingAreaUnit.Millimeter) return "mm";
            if (unit == DrawingAreaUnit.Centimeter) return "cm";
            if (unit == DrawingAreaUnit.Meter) return "m";
            if (unit == DrawingAreaUnit.Inch) return "in";
            if (unit == DrawingAreaUnit.Foot) return "ft";
            // Module is written as uppercase "M", which ParseLengthUnit reads back as Module, so
            // the two round-trip.
            if (unit == DrawingAreaUnit.Module) return "M";

            FTMessageBox.Error("unit");
            return "mm";
        }

        public static DrawingAreaUnitSquare ParseAreaUnit(string unitStr)
        {
            if (unitStr != null)
            {
                // Lower-casing leaves the superscript two unchanged, so " CM² " parses as square
                // centimetres.
                unitStr = unitStr.Trim().ToLowerInvariant();

                if (unitStr == "mm\u00b2") return DrawingAreaUnitSquare.SquareMillimeter;
                if (unitStr == "cm\u00b2") return DrawingAreaUnitSquare.SquareCentimeter;
                if (unitStr == "in\u00b2") return DrawingAreaUnitSquare.SquareInch;
            }

            FTMessageBox.Error("unitStr");
            return DrawingAreaUnitSquare.SquareMillimeter;
        }


        public static string AreaUnitToString(DrawingAreaUnitSquare unit)
        {
            if (unit == DrawingAreaUnitSquare.SquareMillimeter) return "mm\u00b2";
            if (unit == DrawingAreaUnitSquare.SquareCentimeter) return "cm\u00b2";
            if (unit == DrawingAreaUnitSquare.SquareInch) return "in\u00b2";

            FTMessageBox.Error("unit");
            return "mm\u00b2";
        }
        

        /// <summary>
        /// Each factor is the unit's size in millimetres, for example 1 ft = 12 * 25.4 = 304.8 mm;
        /// Module has no case here, so it reaches the Error call and is returned unscaled.
        /// </summary>
        public static double ToMillimeter(double value, DrawingAreaUnit unit)
        {
            if (unit == DrawingAreaUnit.Millimeter) return value;
            if (unit == DrawingAreaUnit.Centimeter) return value * 10;
            if (unit == DrawingAreaUnit.Meter) return value * 1000;
            if (unit == DrawingAreaUnit.Inch) return value * 25.4;
            if (unit == DrawingAreaUnit.Foot) return value * 25.4 * 12;

            FTMessageBox.Error("unit");
            return value;
        }
        /// <summary>
        /// Divides by the same factors that ToMillimeter multiplies by, so
        /// FromMillimeter(ToMillimeter(v, u), u) gives back v up to rounding.
        /// </summary>
        public static double FromMillimeter(double value, DrawingAreaUnit unit)
        {
            if (unit == DrawingAreaUnit.Millimeter) return value;
            if (unit == DrawingAreaUnit.Centimeter) return value / 10;
            if (unit == DrawingAreaUnit.Meter) return value / 1000;
            if (unit == DrawingAreaUnit.Inch) return value / 25.4;
            if (unit == DrawingAreaUnit.Foot) return value / 25.4 / 12;

            FTMessageBox.Error("unit");
            return value;
        }
        /// <summary>
        /// Uses each unit's ratio to inches directly rather than going through millimetres; 1 m
        /// gives 1 / 0.0254 ≈ 39.37 in.
        /// </summary>
        public static double ToInch(double value, DrawingAreaUnit unit)
        {
            if (unit == DrawingAreaUnit.Inch) return value;
            if (unit == DrawingAreaUnit.Foot) return value * 12;
            if (unit == DrawingAreaUnit.Meter) return value / 0.0254;
            if (unit == DrawingAreaUnit.Centimeter) return value / 2.54;
            if (unit == DrawingAreaUnit.Millimeter) return value / 25.4;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double ToGridUnits(double value, DrawingAreaUnit unit)
        {
            // Each branch divides by 4 times the unit's size in millimetres, so 2 in gives 2 / 4 /
            // 25.4 ≈ 0.0197; Module has no case and is returned unchanged after Error.
            if (unit == DrawingAreaUnit.Millimeter) return value / 4;
            if (unit == DrawingAreaUnit.Centimeter) return value / 40;
            if (unit == DrawingAreaUnit.Meter) return value / 4000;
            if (unit == DrawingAreaUnit.Inch) return value / 4 / 25.4;
            if (unit == DrawingAreaUnit.Foot) return value / 4 / 25.4 / 12;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double FromGridUnits(double value, DrawingAreaUnit unit, double scale)
        {
            if (unit == DrawingAreaUnit.Millimeter) return value * 4;
            if (unit == DrawingAreaUnit.Centimeter) return value * 40;
            if (unit == DrawingAreaUnit.Meter) return value * 4000;
            if (unit == DrawingAreaUnit.Inch) return value * 4 * 25.4;
            if (unit == DrawingAreaUnit.Foot) return value * 4 * 25.4 * 12;
            // Other branches multiply by 4 times the millimetre size, reversing ToGridUnits; only
            // Module uses scale, multiplying by scale * 6, so with the overload's scale of 1.0 a
            // value of 2 becomes 12.
            if (unit == DrawingAreaUnit.Module) return value * scale * 1.5 * 4;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double FromGridUnits(double value, DrawingAreaUnit unit) { return FromGridUnits(value, unit, 1.0); }

        public static double Convert(double value, DrawingAreaUnit source_unit, DrawingAreaUnit dest_unit)
        {
            // With Module as source or target, the value passes through the unchanged fallback of
            // ToMillimeter or FromMillimeter.
            if (source_unit == dest_unit) return value;

            //convert to mm first

            return FromMillimeter(ToMillimeter(value, source_unit), dest_unit);
        }
        /// <summary>
        /// An unparseable destination string is treated as millimetres.
        /// </summary>
        public static double Convert(double value, DrawingAreaUnit source_unit, string dest_unit_str) { return Convert(value, source_unit, ParseLengthUnit(dest_unit_str)); }



        public static double FromSquareMillimeter(double value, DrawingAreaUnitSquare unit)
        {
            if (unit == DrawingAreaUnitSquare.SquareMillimeter) return value;
            // The area factors are the linear ones squared: 100 for cm² and 25.4 * 25.4 = 645.16
            // for in², so 645.16 mm² gives 1 in².
            if (unit == DrawingAreaUnitSquare.SquareCentimeter) return value / 10 / 10;
            if (unit == DrawingAreaUnitSquare.SquareInch) return value / 25.4 / 25.4;

            FTMessageBox.Error("unit");
            return value;
        }
        public static double ToSquareMillimeter(double value, DrawingAreaUnitSquare unit)
        {
            if (unit == DrawingAreaUnitSquare.SquareMillimeter) return value;
            if (unit == DrawingAreaUnitSquare.SquareCentimeter) return value * 10 * 10;
            if (unit == DrawingAreaUnitSquare.SquareInch) return value * 25.4 * 25.4;

            FTMessageBox.Error("unit");
            return value;
        }

        public static double Convert(double value, DrawingAreaUnitSquare source_unit, DrawingAreaUnitSquare dest_unit)
        {
            if (source_unit == dest_unit) return value;

            //convert to mm² first

            return FromSquareMillimeter(ToSquareMillimeter(value, source_unit), dest_unit);
        }
        public static double Convert(double value, DrawingAreaUnitSquare source_unit, string dest_unit_str) { return Convert(value, source_unit, ParseAreaUnit(dest_unit_str)); }






        public static string ReinterpretAs1251(string str)
        {
            // The text is encoded to code page 1251 and those bytes are decoded with
            // Encoding.Default; characters the code page cannot hold follow that encoding's
            // fallback, and the result equals the input only where Default maps the bytes the same
            // way.
            Encoding gb2312 = Encoding.GetEncoding(1251);

            Encoding unicode = Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(str);
            byte[] gb2312Bytes = Encoding.Convert(unicode, gb2312, unicodeBytes);

            return Encoding.Default.GetString(gb2312Bytes);
        }

        public static string ReinterpretAsDefault(string str)
        {
            // Encoding and decoding with the same Encoding.Default keeps only characters Default
            // can represent; the rest come back as its fallback characters.
            Encoding gb2312 = Encoding.Default;

            Encoding unicode = Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(str);
            byte[] gb2312Bytes = Encoding.Convert(unicode, gb2312, unicodeBytes);

            return Encoding.Default.GetString(gb2312Bytes);
        }

        public static string ReinterpretAs10081(string str)
        {
            // The same re-reading as ReinterpretAs1251, with code page 10081 as the intermediate
            // encoding.
            Encoding gb2312 = Encoding.GetEncoding(10081);

            Encoding unicode = Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(str);
            byte[] gb2312Bytes = Encoding.Convert(unicode, gb2312, unicodeBytes);

            return Encoding.Default.GetString(gb2312Bytes);
        }

        public static string ReinterpretAs936(string str)
        {
            // The same re-reading as ReinterpretAs1251, with code page 936 as the intermediate
            // encoding.
            Encoding gb2312 = Encoding.GetEncoding(936);

            Encoding unicode = Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(str);
            byte[] gb2312Bytes = Encoding.Convert(unicode, gb2312, unicodeBytes);

            return Encoding.Default.GetString(gb2312Bytes);
        }



        /// <summary>
        /// Holds 128 characters, one for each byte value from 0x80 to 0xFF, indexed by the byte
        /// minus 0x80.
        /// </summary>
        private static string table = "\xc7\xfc\xe9\xe2\xe4\xe0\xe5\xe7\xea\xeb\xe8\xef\xee\xec\xc4\xc5" +
                                      "\xc9\xe6\xc6\xf4\xf6\xf2\xfb\xf9\xff\xd6\xdc\xf8\xa3\xd8\xd7\u0192" +
                                      "\xe1\xed\xf3\xfa\xf1\xd1\xaa\xba\xbf\xae\xac\xbd\xbc\xa1\xab\xbb" +
                                      "\xa6\xa6\xa6\xa6\xa6\xc1\xc2\xc0\xa9\xa6\xa6\x2b\x2b\xa2\xa5\x2b" +
                                      "\x2b\x2d\x2d\x2b\x2d\x2b\xe3\xc3\x2b\x2b\x2d\x2d\xa6\x2d\x2b\xa4" +
                                      "\xf0\xd0\xca\xcb\xc8\x69\xcd\xce\xcf\x2b\x2b\xa6\x5f\xa6\xcc\xaf" +
                                      "\xd3\xdf\xd4\xd2\xf5\xd5\xb5\xfe\xde\xda\xdb\xd9\xfd\xdd\xaf\xb4" +
                                      "\xad\xb1\x3d\xbe\xb6\xa7\xf7\xb8\xb0\xa8\xb7\xb9\xb3\xb2\xa6\x20";

        /// <summary>
        /// return the ANSI string of the specified ANSI character
        /// </summary>
        public static string GetExtendedChar(byte c)
        {
            // The subtraction wraps in byte arithmetic: 0x85 becomes index 5, while 0x10 wraps to
            // 0x90 = 144, past the 128 entries, so bytes below 0x80 give "?".
            c = (byte)(c - 0x80);
            if (c >= 0 && c < table.Length)
            {
                return table[c].ToString();
            }
            else { return "?"; }
        }


        /// <summary>
        /// %1 to %, %2 to ', %3 to ",%4 to <,%5 to >,%6 to &,%7 to ;,%8 to =,%9 to , 
        /// </summary>
        public static string DecodeEscapes(string str)
        {
            // "%1" is replaced last so the "%" it produces cannot pair with a following digit:
            // "%12" yields "%2" rather than an apostrophe, whereas replacing it first would give
            // "'".
            string ret = str.Replace("%2", "'");
            ret = ret.Replace("%3", "\"");
            ret = ret.Replace("%4", "<");
            ret = ret.Replace("%5", ">");
            ret = ret.Replace("%6", "&");
            ret = ret.Replace("%7", ";");
            ret = ret.Replace("%8", "=");
            ret = ret.Replace("%9", ",");
            ret = ret.Replace("%1", "%");

            return ret;
        }
        /// <summary>
        /// decode html entities to normal string
        /// </summary>
        public static string HtmlDecode(string str)
        {
            // Only these five hexadecimal forms are decoded, and case-sensitively: "&#x3c;" or
            // "&lt;" stay as they are. "&" is decoded last, so the earlier patterns never match text
            // it produced.
            string ret = str.Replace("&#x22;", "\"");
            ret = ret.Replace("&#x27;", "'");
            ret = ret.Replace("&#x3C;", "<");
            ret = ret.Replace("&#x3E;", ">");
            ret = ret.Replace("&#x26;", "&");

            return ret;
        }


        //pads each run of digits in the string to 8 digits
        public static string ToFixedSerializeString(string s)
        {
            try
            {
                // A null s throws inside the try, and the catch returns it as null.
                StringBuilder sb = new StringBuilder(s.Length * 8);
                System.Text.RegularExpressions.MatchCollection digits = System.Text.RegularExpressions.Regex.Matches(s, @"\d*");//rule0
                System.Text.RegularExpressions.MatchCollection nonDigits = System.Text.RegularExpressions.Regex.Matches(s, @"\D*");//rule1
                int count_num = 0; int count_char = 0;
                // Each pass emits one digit run or one non-digit run; count_char indexes nonDigits
                // but advances by digit-run lengths, and count_num the reverse, which steps over
                // the empty matches both patterns produce, so "a12b" gives "a00000012b".
                for (int i = 0; i < s.Length; ++i)
                {
                    if ((count_num < digits.Count) && (digits[count_num].Length > 0))
                    {
                        // D8 sets a minimum width: "7" becomes "00000007" while a nine-digit run
                        // keeps nine digits; a run beyond int range makes int.Parse throw, and the
                        // catch returns the input unchanged.
                        sb.Append(string.Format("{0:D8}", int.Parse(digits[count_num].Value)));
                        count_char += digits[count_num].Value.Length;
                        ++count_num;
                    }
                    else
                    {
                        if ((count_char >= nonDigits.Count)
                            || (nonDigits[count_char].Length <= 0))
                        {
                            break;
                        }
                        sb.Append(nonDigits[count_char].Value);
                        count_num += nonDigits[count_char].Value.Length;
                        ++count_char;
                    }
                }

                return sb.ToString();
            }
            catch
            {
                return s;
            }
        }
    }
}
