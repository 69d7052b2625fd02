/*
 * Tests how IdentScan turns an ident code such as "DSN-A" into a symbol layout text, using the
 * rules in X_VARIANTS.xml. Each layout line starts with its index and a colon, and the symbols on
 * it are separated by "  ____  ". Two tests copy the rules to the temp folder with one rule added
 * after END1's symbol name, so that only this rule differs from the shipped file.
 */
using System.IO;
using PritaTo;
using Xunit;

namespace EvviVan.Tests
{
    public class IdentScanTests
    {
        /// <summary>
        /// Each call builds a new scanner that reads the rule file again, so no state carries over
        /// from one test to the next.
        /// </summary>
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
            // Lines are joined with Environment.NewLine, so the expected text follows the
            // platform's line ending.
            Assert.Equal("0:0099CYL1#2  ____  " + System.Environment.NewLine + "1:0099SNS1#1  ____", Scanner().scan("DSN-S"));
        }

        [Fact]
        public void PositionRuleTakesTheTextOfItsOwnPosition()
        {
            // The end symbol's name gets the text of position 3 ("A") appended.
            string rules = Path.Combine(Path.GetTempPath(), "X_VARIANTS_rule.xml");
            // In the XML, &amp; stands for the & that joins texts in the rule; with it, the end
            // symbol appears as END1A#1 instead of 0099END1#1.
            File.WriteAllText(rules, File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(IdentScanTests).Assembly.Location), "data", "X_VARIANTS.xml"))
                .Replace("<SYM_NAME_>END1</SYM_NAME_>", "<SYM_NAME_>END1</SYM_NAME_><POSW_RULE_>SYM_NAME_ := SYM_NAME_ &amp; VALUE[3]</POSW_RULE_>"));
            Assert.Equal("0:0099CYL1#2  ____  END1A#1", new IdentScan(rules, "ZalleviaSymbols", false).scan("DSN-A"));
        }

        [Fact]
        public void AttributeRuleOnAMarkerFailsWithAReasonInsteadOfThrowing()
        {
            // No marker is set yet when symbols are selected, so M[1] has no text to compare.
            string rules = Path.Combine(Path.GetTempPath(), "X_VARIANTS_marker.xml");
            File.WriteAllText(rules, File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(IdentScanTests).Assembly.Location), "data", "X_VARIANTS.xml"))
                .Replace("<SYM_NAME_>END1</SYM_NAME_>", "<SYM_NAME_>END1</SYM_NAME_><ATT_RULE_>M[1] = 'A'</ATT_RULE_>"));
            IdentScan scanner = new IdentScan(rules, "ZalleviaSymbols", false);
            // The rule error gives null, and its reason is kept for getRuleErrorString.
            Assert.Null(scanner.decomposeIdentCode("DSN-A", "P", false));
            Assert.Contains("EXPR.eval", scanner.getRuleErrorString());
        }

        [Fact]
        public void UnknownFirstPositionGivesNoLayout()
        {
            // An unknown first position gives null rather than an empty layout.
            Assert.Null(Scanner().scan("XYZ-A"));
        }
    }
}
