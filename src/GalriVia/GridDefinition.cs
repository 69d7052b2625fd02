/*
 * Describes a grid as arrays of column and row positions and labels, with nine positions and eight
 * labels in each direction by default. The static CreateLabels and CreatePositions build such
 * arrays. Clone copies all four arrays so a copy can be edited on its own. The descending
 * properties infer label order from the first two labels.
 */
using System;
using System.Text.RegularExpressions;
using GridDefinition = GalriVia._c84_;
using LabelMode = GalriVia._c84_._f14e3_;

namespace GalriVia {
    public class _c84_ {
        public bool FrameOnly = false;
        public GridDefinition Clone() {
            GridDefinition cc = (GridDefinition)MemberwiseClone();
            // MemberwiseClone copies only the array references, so without these clones the copy
            // and the original would share, and jointly change, their arrays.
            cc.ColumnPositions = (double[])ColumnPositions.Clone();
            cc.ColumnLabels = (string[])ColumnLabels.Clone();
            cc.RowPositions = (double[])RowPositions.Clone();
            cc.RowLabels = (string[])RowLabels.Clone();
            return cc;
        }
        public void UpdatePixelPositions(double wpx, double hpx, bool rotated) {
        }
        /// <summary>
        /// Descending when the first label is longer than the second or sorts after it under
        /// culture-aware string.Compare: {"10","9"} and {"B","A"} both give true. A null array,
        /// fewer than two labels, or a null label (its exception is swallowed) gives false.
        /// </summary>
        private static bool IsDescending(string[] descriptions) {
            try {
                if (descriptions != null) {
                    if (descriptions.Length > 1) {
                        if (descriptions[0].Length > descriptions[1].Length || string.Compare(descriptions[0], descriptions[1]) > 0) return true;
                    }
                }
            } catch {
            }
            return false;
        }
        public bool RowLabelsDescending {
            get { return IsDescending(RowLabels); }
        }
        public bool ColumnLabelsDescending {
            get { return IsDescending(ColumnLabels); }
        }
        public enum _f14e3_ {
            Number = 0,
            UpperCase = 1,
            LowerCase = 2,
        };
        /// <summary>
        /// Positions 25 apart from 0 to 200 are what CreatePositions(9, 200) yields, since the step
        /// is 200 / 8.
        /// </summary>
        public double[] ColumnPositions = new double[] { 0, 25, 50, 75, 100, 125, 150, 175, 200 };
        public string[] ColumnLabels = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };
        public double[] RowPositions = new double[] { 0, 25, 50, 75, 100, 125, 150, 175, 200 };
        public string[] RowLabels = new string[] { "1", "2", "3", "4", "5", "6", "7", "8" };
        public double[] _f14e4_ { get { return RowPositions; } set { RowPositions = value; } }
        public string[] _f14e5_ { get { return RowLabels; } set { RowLabels = value; } }
        public double[] _f14e6_ { get { return ColumnPositions; } set { ColumnPositions = value; } }
        public string[] _f14e7_ { get { return ColumnLabels; } set { ColumnLabels = value; } }
        public bool _f14e8_ { get { return FrameOnly; } set { FrameOnly = value; } }
        /// <summary>
        /// Each mode stores the current text as a label and then increments one run in it to get
        /// the next label. When first has no such run it never changes, and a counter suffix is
        /// appended instead.
        /// </summary>
        public static string[] CreateLabels(int count, string first, LabelMode mode, bool descending_order) {
            string[] result = new string[count];
            if (mode == LabelMode.Number) {
                for (int i = 0; i < result.Length; i++) {
                    // The groups split off leading non-digits, the first digit run and the rest:
                    // from "R9x" the labels run R9x, R10x, R11x.
                    Match m = Regex.Match(first, @"(\D*)(\d+)(\D*.*)");
                    if (m.Success && m.Groups.Count > 2) {
                        int old_n;
                        if (int.TryParse(m.Groups[2].ToString(), out old_n)) {
                            result[i] = first;
                            first = m.Groups[1].ToString() + (old_n + 1).ToString() + m.Groups[3].ToString();
                        }
                    }

                    // Reached when first has no digits or the digit run is too large for int;
                    // first "Row" yields Row1, Row2, Row3.
                    if (string.IsNullOrEmpty(result[i])) result[i] = first + (i + 1).ToString();
                }
            } else if (mode == LabelMode.UpperCase) {
                for (int i = 0; i < result.Length; i++) {
                    // The greedy leading group leaves only the final uppercase letter in group 2,
                    // so "AB" is followed by AC, not BB.
                    Match m = Regex.Match(first, @"(.*[^A-Z]*)([A-Z]+)([^A-Z]*.*)");
                    if (m.Success && m.Groups.Count > 2) {
                        string str = m.Groups[2].ToString();
                        char ch = str.Substring(str.Length - 1, 1).ToCharArray()[0];
                        if (Convert.ToUInt16(ch) > 0 && ch.CompareTo('A') >= 0 && ch.CompareTo('Z') <= 0) {
                            result[i] = first;
                            int c = Convert.ToUInt16(ch) + 1;
                            // Past Z the letter wraps to A without carrying: three labels from "Y"
                            // are Y, Z, A.
                            if (c > Convert.ToUInt16('Z')) c = Convert.ToUInt16('A');
                            first = m.Groups[1].ToString() + str.Substring(0, str.Length - 1) + Convert.ToChar(c).ToString() + m.Groups[3];
                        }
                    }
                    if (string.IsNullOrEmpty(result[i])) result[i] = first + Convert.ToChar(Convert.ToUInt16('A') + i).ToString();

                }

            } else {
                // Any mode other than Number and UpperCase, LowerCase included, takes this branch
                // and follows the uppercase rules with a to z.
                for (int i = 0; i < result.Length; i++) {
                    Match m = Regex.Match(first, @"(.*[^a-z]*)([a-z]+)([^a-z]*.*)");
                    if (m.Success && m.Groups.Count > 2) {
                        string str = m.Groups[2].ToString();
                        char ch = str.Substring(str.Length - 1, 1).ToCharArray()[0];
                        if (Convert.ToUInt16(ch) > 0 && ch.CompareTo('a') >= 0 && ch.CompareTo('z') <= 0) {
                            result[i] = first;
                            int c = Convert.ToUInt16(ch) + 1;
                            if (c > Convert.ToUInt16('z')) c = Convert.ToUInt16('a');
                            first = m.Groups[1].ToString() + str.Substring(0, str.Length - 1) + Convert.ToChar(c).ToString() + m.Groups[3];
                        }
                    }
                    if (string.IsNullOrEmpty(result[i])) result[i] = first + Convert.ToChar(Convert.ToUInt16('a') + i).ToString();
                }
            }
            // Reversing after generation keeps the increments ascending: count 3 from "1" gives 3,
            // 2, 1, which IsDescending reports as descending.
            if (descending_order) Array.Reverse(result);
            return result;

        }
        /// <summary>
        /// Spreads count positions evenly from 0 to length across count - 1 gaps: count 5 over 100
        /// gives 0, 25, 50, 75, 100.
        /// </summary>
        public static double[] CreatePositions(int count, double length) {
            double[] result = new double[count];
            int i = 0;
            double dx = length / (result.Length - 1);
            for (; i < result.Length; i++) result[i] = dx * i;
            return result;
        }
    }
}
