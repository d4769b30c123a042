/*
 * Runs the command unlicensed on the shared sample drawing: it must print each entity with its
 * layer, colour index, points and width, and stop before creating the crossing-line layer.
 */
using System;
using System.IO;
using Xunit;

namespace PipeLineTests
{
    public class StartTests
    {
        [Fact]
        public void CommandPrintsTheDrawingAndEndsAtTheLicenceCheck()
        {
            string output = Harness.Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../samples/sample.dxf")), "BRAVETIX_Szgx\n");

            Assert.Contains("LWPOLYLINE 0 index 256 (0,0,0) (10,0,0) (10,10,0) width 0", output);
            Assert.Contains("LINE 0 index 256 (3,-5,0) (3,5,0)", output);
            Assert.False(Harness.Layers().Has(global::PipeLine.JcgxPromgroData.JxgxLayer[1]));
        }
    }
}
