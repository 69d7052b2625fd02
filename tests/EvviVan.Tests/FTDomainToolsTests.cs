/*
 * Loads a netlist and a permitted-links file from the test data folder and checks three queries on
 * the loaded netlist by the ids they return: duplicate designations, groups the links do not
 * permit, and connectors that should share a net.
 */
using System.IO;
using FTDomainTools;
using Xunit;

namespace EvviVan.Tests
{
    public class FTDomainToolsTests
    {
        /// <summary>
        /// The data folder is looked up beside the test assembly, so the files must be copied to
        /// the output folder.
        /// </summary>
        static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(FTDomainToolsTests).Assembly.Location), "data", name);

        static _c119_ Netlist()
        {
            _c119_ netlist = new _c119_();
            // A load result of 0 is taken as success; any other value fails the helper before a
            // query runs.
            Assert.Equal(0, netlist._f210a_(Data("netlist.xml")));
            return netlist;
        }

        static _c118_ Links()
        {
            _c118_ kb = new _c118_();
            using (Stream stream = File.OpenRead(Data("PermittedLinks.xml")))
                Assert.Equal(0, kb._f210a_(stream));
            return kb;
        }

        [Fact]
        public void DuplicateDesignationsAreFoundWithoutSecondaryElements()
        {
            // The designation check returns ids 2 and 3.
            Assert.Equal(new long[] { 2, 3 }, Netlist()._f211d_());
        }

        [Fact]
        public void GroupThatTheLinksDoNotPermitIsReported()
        {
            // -V1 has two P connectors, but a P link takes one pin; X1 and -V2 are permitted.
            Assert.Equal(new long[] { 21, 31 }, Netlist()._f2115_(Links()));
        }

        [Fact]
        public void LinkedConnectorShouldShareTheNet()
        {
            // Starting from connector 11, the check against the permitted links returns connector
            // 12.
            Assert.Equal(new long[] { 12 }, Netlist()._f2120_(11, Links()));
        }
    }
}
