/*
 * Exposes unit lists, unit parsing and naming, value conversion, text encoding lookup and escape
 * decoding through short members. Each one passes its arguments unchanged to a helper of this
 * class and returns that helper's result, so all of the behaviour lives in those helpers.
 */
using System.Text;

namespace GalriVia
{
    /// <summary>
    /// The unit, encoding and escape helpers of FTUnit.cs under the names callers use.
    /// </summary>
    public static partial class _cd4_
    {
        public static Encoding _f1b1e_(string lang, Encoding Default) => GetEncoding(lang, Default);
        public static string[] _f1b1f_() => GetAngleUnits();
        public static _f14fa_ _f1b21_(string unitStr) => ParseAngleUnit(unitStr);
        public static string _f1b22_(_f14fa_ unit) => AngleUnitToString(unit);
        /// <summary>
        /// These three overloads differ only in the enum type of the source unit: angle, length or
        /// area. The compiler picks the helper from that type. The destination unit is always given
        /// as text.
        /// </summary>
        public static double _f1b25_(double value, _f14fa_ source_unit, string dest_unit_str) => Convert(value, source_unit, dest_unit_str);
        public static double _f1b25_(double value, _f14f9_ source_unit, string dest_unit_str) => Convert(value, source_unit, dest_unit_str);
        public static double _f1b25_(double value, _f14fb_ source_unit, string dest_unit_str) => Convert(value, source_unit, dest_unit_str);
        public static string[] _f1b26_() => GetInfoLengthUnits();
        public static string[] _f1b27_() => GetLengthUnits();
        public static string[] _f1b28_() => GetAreaUnits();
        public static bool _f1b29_(string unit) => IsLengthUnit(unit);
        public static _f14f9_ _f1b2a_(string unitStr) => ParseLengthUnit(unitStr);
        public static string _f1b2b_(_f14f9_ unit) => LengthUnitToString(unit);
        public static _f14fb_ _f1b2c_(string unitStr) => ParseAreaUnit(unitStr);
        public static string _f1b2d_(_f14fb_ unit) => AreaUnitToString(unit);
        /// <summary>
        /// The four length conversions below take a value together with the length unit it is
        /// measured in.
        /// </summary>
        public static double _f1b2e_(double value, _f14f9_ unit) => ToMillimeter(value, unit);
        public static double _f1b2f_(double value, _f14f9_ unit) => FromMillimeter(value, unit);
        public static double _f1b30_(double value, _f14f9_ unit) => ToInch(value, unit);
        public static double _f1b31_(double value, _f14f9_ unit) => ToGridUnits(value, unit);
        public static string _f1b3b_(byte c) => GetExtendedChar(c);
        public static string _f1b3c_(string str) => DecodeEscapes(str);
        public static string _f1b3d_(string str) => HtmlDecode(str);
        public static string _f1b3e_(string s) => ToFixedSerializeString(s);
    }
}
