/*
 * Checks shared helpers one at a time: unit parsing and conversion, translation lookup with a
 * fallback language, a round trip of a bitmap through its bytes, knowledge-base classes and
 * inherited slots, the argument-group tree read from a class library, and plane geometry. Most of
 * these helpers are static. The translation test changes static language settings, so it saves
 * them first and restores them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GalriVia;
using Xunit;

namespace EvviVan.Tests
{
    public class FoundationTests
    {
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(FoundationTests).Assembly.Location), "data", name);

        [Fact]
        public void ModuleIsParsedBeforeTheUnitIsLowercased()
        {
            // "M" and " m " parse to different values, so the case of the letter is kept after
            // trimming, and formatting the first value gives "M" again.
            Assert.Equal(_f14f9_._e5b_, _cd4_._f1b2a_("M"));
            Assert.Equal(_f14f9_._e58_, _cd4_._f1b2a_(" m "));
            Assert.Equal("M", _cd4_._f1b2b_(_f14f9_._e5b_));
        }

        [Fact]
        public void LengthsAreConvertedThroughMillimetres()
        {
            // Converting 2 to mm gives 50.8, which is 25.4 mm per unit; the next line gives 2.54
            // for 1 in cm.
            Assert.Equal(50.8, _cd4_._f1b25_(2, _f14f9_._e59_, "mm"), 9);
            Assert.Equal(2.54, _cd4_._f1b25_(1, _f14f9_._e59_, "cm"), 9);
        }

        [Fact]
        public void AMetreIsAThousandMillimetresAndFourThousandDrawingUnits()
        {
            // One unit of this value is 1000 mm.
            Assert.Equal(1000, _cd4_._f1b25_(1, _f14f9_._e58_, "mm"), 9);
            // four drawing units to the millimetre, as the measure readout shows them in metres
            Assert.Equal(1, _cd4_._f1b31_(4000, _f14f9_._e58_), 9);
        }

        [Fact]
        public void AnglesAndAreasAreConverted()
        {
            // π radians come out as 180 degrees.
            Assert.Equal(180, _cd4_._f1b25_(Math.PI, _cd4_._f1b21_("RAD"), "\u00b0"), 9);
            // 645.16 mm² is 25.4 squared, so it converts to exactly 1 in².
            Assert.Equal(1, _cd4_._f1b25_(645.16, _cd4_._f1b2c_("mm\u00b2"), "in\u00b2"), 9);
        }

        [Fact]
        public void TildeKeysFallBackToTheFallbackLanguage()
        {
            // The language table, the current language and the fallback language are all static,
            // so they are saved here and restored in finally for the tests that run later.
            var saved = _c81_.language_list;
            string lang = _c81_._f9d2_, fallback = _c81_._f149e_;
            try
            {
                // The German table has no "~Open" and maps "~Cut" to an empty string, which is
                // what the fallback cases below rely on.
                var de = new _c81_._c82_ { { "~Save", "Speichern" }, { "~Cut", "" } };
                var en = new _c81_._c82_ { { "~Save", "Save" }, { "~Cut", "Cut" }, { "~Open", "Open" }, { "Open", "Open it" } };
                _c81_.language_list = new Dictionary<string, _c81_._c82_> { { "DE", de }, { "ENUS", en } };
                _c81_._f9d2_ = "DE";
                _c81_._f149e_ = "ENUS";
                Assert.Equal("Speichern", _c81_._f14bb_("~Save"));
                // "~Open" is missing from the German table, so it comes from ENUS.
                Assert.Equal("Open", _c81_._f14bb_("~Open"));
                // an empty translation counts as missing
                Assert.Equal("Cut", _c81_._f14bb_("~Cut"));
                // only "~" keys fall back
                Assert.Equal("Open", _c81_._f14bb_("Open"));
                // This overload looks the key up in a named language rather than the current one.
                Assert.Equal("Save", _c81_._f14bd_("~Save", "ENUS"));
            }
            finally
            {
                _c81_.language_list = saved;
                _c81_._f9d2_ = lang;
                _c81_._f149e_ = fallback;
            }
        }

        /// <summary>
        /// The pixels are compared one by one, so any shift caused by the row padding would show up
        /// as a colour mismatch.
        /// </summary>
        [Fact]
        public void APictureWithPaddedRowsComesBackFromItsBytes()
        {
            // 5 pixels of 3 bytes make rows of 15 bytes, stored padded to 16
            using (Bitmap picture = new Bitmap(5, 2, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < 5; x++)
                    for (int y = 0; y < 2; y++)
                        picture.SetPixel(x, y, Color.FromArgb(40 * x, 100 * y, 7));
                // The bitmap is turned into bytes and rebuilt from them with the same size and
                // format.
                using (Bitmap copy = _cb8_._f1116_(_cb8_._f1972_(picture), 5, 2, PixelFormat.Format24bppRgb))
                {
                    Assert.NotNull(copy);
                    for (int x = 0; x < 5; x++)
                        for (int y = 0; y < 2; y++)
                            Assert.Equal(picture.GetPixel(x, y), copy.GetPixel(x, y));
                }
            }
        }

        [Fact]
        public void KnowledgeBaseSlotsAreInheritedAndLegacyCodesNameClasses()
        {
            // Load reports false for the missing file, and the lookups after it still find ROOT.
            var kb = new _cda_();
            // a missing main file still leaves the root and the built-in classes
            Assert.False(kb.Load(Data("missing.kb")));
            var contact = kb.CreateObject("schliesser", kb.FindObject("ROOT"));
            kb.CreateObject("rschliesser", contact);
            contact.SetSlot("label", "normally open");
            // Looking up the code "E_S011" returns the same object as the class created as
            // "schliesser".
            Assert.Same(contact, kb.FindObject("E_S011"));
            // "rschliesser" has no label of its own, so it reads the one set on its parent after
            // it was created.
            Assert.Equal("normally open", kb.FindObject("rschliesser").GetString("label"));
            // Creating an object under a parent that was not found gives null.
            Assert.Null(kb.CreateObject("orphan", kb.FindObject("unknown")));
        }

        [Fact]
        public void ArgumentGroupTreeIsReadFromTheClassLibrary()
        {
            // The class library is read into a tree that is searched both by key and by alias.
            _cba_ tree = new _cf4_(null)._f1fa7_(Data("classes.xml"));
            _cba_._cbb_ valve = tree._f1a07_("valve");
            // an alias matches word by word
            Assert.Same(valve, tree._f1a08_("V52"));
            // nested groups are keyed by the dotted path and inherit the parent's parameters
            _cba_._cbb_ v32 = tree._f1a07_("valve.v32");
            // Looking up the dotted key "valve.v32" gives the nested group, which has its own
            // caption.
            Assert.Equal("Valve 3/2", v32._fc71_);
            var parameters = v32._f19f7_();
            // Exactly one parameter is returned; the test names this as the parameter the group
            // inherits from its parent.
            Assert.Single(parameters);
            Assert.Equal("stroke", parameters[0].name);
            Assert.Equal("parameter", parameters[0]._f19e6_());
        }

        [Fact]
        public void PointToSegmentDistanceIsMeasuredToTheNearestPoint()
        {
            var seg = new _s16_(0, 0, 10, 0);
            // The foot of the perpendicular from (5,3) is (5,0), which lies inside the segment, so
            // the distance is 3. From (13,4) the nearest point is the end (10,0), giving the
            // square root of 9 plus 16, which is 5.
            Assert.Equal(3, _cd2_._f1b0c_(new PointD(5, 3), seg), 9);
            // beyond the end the distance is to the end point
            Assert.Equal(5, _cd2_._f1b0c_(new PointD(13, 4), seg), 9);
        }

        [Fact]
        public void RotatedPolygonHitsARectangleOnlyWhenTheyOverlap()
        {
            // a diamond around (0,0) with corners at distance 2
            var diamond = new[] { new PointD(0, -2), new PointD(2, 0), new PointD(0, 2), new PointD(-2, 0) };
            // Read as x, y, width and height, this rectangle spans x from 1 to 4 and y from -0.5
            // to 0.5, so it covers the diamond's corner at (2,0).
            Assert.True(_cd2_._f1b15_(diamond, new _s18_(1, -0.5, 3, 1)));
            // the corner region of the bounding box is empty space
            Assert.False(_cd2_._f1b15_(diamond, new _s18_(1.6, 1.6, 1, 1)));
            // a rectangle that contains the whole polygon
            Assert.True(_cd2_._f1b15_(diamond, new _s18_(-5, -5, 10, 10)));
        }

        [Fact]
        public void HorizontalLineInsideARectangleGivesTheCoveredLength()
        {
            var rect = new _s18_(0, 0, 10, 10);
            // The line runs from x 5 to 20 at height 5, and the rectangle covers it from 5 to 10,
            // a length of 5.
            Assert.Equal(5, rect.IntersectsWith(new _s16_(5, 5, 20, 5)), 9);
            // A line lying along the rectangle's edge y = 10 counts as covering nothing.
            Assert.Equal(0, rect.IntersectsWith(new _s16_(5, 10, 20, 10)), 9);
        }
    }
}
