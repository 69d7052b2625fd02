using System.IO;
using PritaTo;
using Xunit;

namespace EvviVan.Tests
{
    public class IdentScanTests
    {
        static IdentScan Scanner() => new IdentScan(Path.Combine(Path.GetDirectoryName(typeof(IdentScanTests).Assembly.Location), "data", "X_VARIANTS.xml"), "ZalleviaSymbols", false);

        [Fact]
        public void IdentCodeGivesSymbolLayout()
        {
            // DSN: a cylinder two cells wide, "-" draws nothing, A: an end symbol on the same line.
            Assert.Equal("0:0099CYL1#2  ____  0099END1#1", Scanner().scan("DSN-A"));
        }

        [Fact]
        public void SymbolWithPositiveYGoesToTheNextLine()
        {
            Assert.Equal("0:0099CYL1#2  ____  " + System.Environment.NewLine + "1:0099SNS1#1  ____", Scanner().scan("DSN-S"));
        }

        [Fact]
        public void UnknownFirstPositionGivesNoLayout()
        {
            Assert.Null(Scanner().scan("XYZ-A"));
        }
    }
}
