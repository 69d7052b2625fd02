/*
 * Holds a page's size, margins, orientation, frame flag and display unit; because it is a struct,
 * every assignment copies it. Width and Height hold the stored size, and the InUnit and Inches
 * views convert them through _cd4_. Pixel sizes multiply inches by 25.4 * 4, which is 101.6 per
 * inch. The underscore-named members forward to the readable ones.
 */
using System.Xml.Serialization;

namespace GalriVia {
    // The drawing's paper settings (_c5f_._ff4c_); the obfuscated members below are the names
    // the circuit reader/writer and the windows use for the readable ones.
    public struct _s1e_ {
        public double MarginLeft;
        public double MarginTop;
        public double MarginRight;
        public double MarginBottom;
        public double Width;
        public double Height;
        public bool Landscape;
        public bool ShowFrame;
        public _f14f9_ unit;
        /// <summary>
        /// Setting converts the given value with _cd4_._f1b2f_ before storing it in Width.
        /// </summary>
        public double WidthInUnit { get { return _cd4_._f1b2e_(Width, unit); } set { Width = _cd4_._f1b2f_(value, unit); } }
        public double WidthInches { get { return _cd4_._f1b30_(Width, unit); } }
        /// <summary>
        /// An inches value of 2 gives 203.2 pixels.
        /// </summary>
        public double WidthPixels { get { return WidthInches * 25.4 * 4; } }

        public double HeightInUnit { get { return _cd4_._f1b2e_(Height, unit); } set { Height = _cd4_._f1b2f_(value, unit); } }
        public double HeightInches { get { return _cd4_._f1b30_(Height, unit); } }
        public double HeightPixels { get { return HeightInches * 25.4 * 4; } }

        public _s17_ GetPixelSize() {
            // Landscape swaps the two pixel dimensions instead of changing the stored Width and
            // Height.
            if (Landscape) return new _s17_(HeightPixels, WidthPixels);
            return new _s17_(WidthPixels, HeightPixels);
        }
        /// <summary>
        /// Resets to a portrait 210 by 297 page with 10 on each margin and the frame shown.
        /// </summary>
        public void SetDefaults() {
            MarginLeft = 10;
            MarginTop = 10;
            MarginRight = 10;
            MarginBottom = 10;
            Width = 210;
            Height = 297;
            Landscape = false;
            ShowFrame = true;
            unit = _f14f9_._e56_;
        }

        public double _f14ff_ { get { return Width; } set { Width = value; } }
        public double _f1500_ { get { return Height; } set { Height = value; } }
        public bool _f1501_ { get { return Landscape; } set { Landscape = value; } }
        public bool _f1502_ { get { return ShowFrame; } set { ShowFrame = value; } }
        public double _f1503_ { get { return WidthInUnit; } set { WidthInUnit = value; } }
        public double _f1504_ { get { return WidthInches; } }
        public double _f1505_ { get { return WidthPixels; } }
        public double _f1506_ { get { return HeightInUnit; } set { HeightInUnit = value; } }
        public double _f1507_ { get { return HeightInches; } }
        public double _f1508_ { get { return HeightPixels; } }
        public _s17_ _f1509_() { return GetPixelSize(); }
        public void _f150a_() { SetDefaults(); }
    }
}
