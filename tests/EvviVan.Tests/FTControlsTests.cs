/*
 * Drives the stop strip's splitter with synthetic mouse events and checks both the stop values it
 * ends up holding and those it reports through its change callback. Drag builds a fresh strip for
 * each test, so the only state the tests share is the static record of the last report.
 */
using System.Windows.Forms;
using FTControls;
using Xunit;

namespace EvviVan.Tests
{
    public class FTControlsTests
    {
        /// <summary>
        /// Static because the callback lambda in Drag writes to it, and each test reads it after
        /// Drag returns.
        /// </summary>
        static double[] changed;

        // Presses on stop 1 and releases it 'to' pixels further, through the strip's own handlers.
        static _c105_ Drag(double[] stops, int from, int to)
        {
            _c105_ strip = new _c105_();
            // The mouse handlers are called directly on this inner splitter, so no window or
            // message loop is needed.
            _c107_ splitter = strip._f204d_._f2052_;
            splitter.Width = 600;
            splitter.Height = 30;
            strip._f2031_ = stops;
            // Cleared before each drag so that a report left over from an earlier test cannot
            // satisfy the check.
            changed = null;
            strip._f2036_ = (sender, s) => changed = s;
            bool handled = false;
            // Both the press and the release must return 1; the move in between is not checked on
            // its own.
            Assert.Equal(1, splitter.OnMouseDown_(new MouseEventArgs(MouseButtons.Left, 1, from, 10, 0), ref handled));
            splitter.OnMouseMove_(to, 10, ref handled);
            Assert.Equal(1, splitter.OnMouseUp_(new MouseEventArgs(MouseButtons.Left, 1, to, 10, 0), ref handled));
            return strip;
        }

        [Fact]
        public void DraggingAStopMovesItAndReportsTheStops()
        {
            _c105_ strip = Drag(new double[] { 0, 50, 100 }, 50, 70);
            Assert.Equal(new double[] { 0, 70, 100 }, strip._f2031_);
            Assert.Equal(new double[] { 0, 70, 100 }, changed);
        }

        [Fact]
        public void DraggingPastTheNextStopPushesItToTheMinimumWidth()
        {
            _c105_ strip = Drag(new double[] { 0, 50, 100, 150 }, 50, 120);
            // The stop pushed aside lands at 124, which is 120 plus a gap of 4, while the last
            // stop at 150 stays where it was.
            Assert.Equal(new double[] { 0, 120, 124, 150 }, strip._f2031_);
        }
    }
}
