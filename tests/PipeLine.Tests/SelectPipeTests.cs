/*
 * Checks picking a pipe from the dialog on a drawing with a three-vertex polyline and a separate
 * line, both on layer 0. A pick on the polyline gives it width 0.5, true colour 255,0,255 and the
 * pipe layer. A pick on the line, or an empty pick, each bring up the not-a-polyline message.
 * Either way every entity stays on layer 0, coloured by layer (index 256), with width 0.
 */
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using PipeLine;
using Xunit;

namespace PipeLineTests
{
    public class SelectPipeTests
    {
        private static readonly string drawing = Harness.Drawing(Harness.Polyline("0", 0, 0, 10, 0, 10, 10), Harness.Line("0", 20, 20, 30, 20));

        [Fact]
        public void PickedPolylineBecomesThePipe()
        {
            // The point 5,0 lies on the polyline's first segment, from (0,0) to (10,0).
            Harness.Licensed(1, () => Harness.Run(drawing, "BRAVETIX_Szgx\n5,0\n",
                Step.Click("FrmDrawPipeReg", "btnPickPL"),
                Step.Click("FrmDrawPipeReg", "btnClose")));

            Polyline pipe = Harness.ModelSpace().OfType<Polyline>().Single();
            Assert.Equal(0.5, pipe.ConstantWidth);
            Assert.Equal(new byte[] { 255, 0, 255 }, new[] { pipe.Color.Red, pipe.Color.Green, pipe.Color.Blue });
            Assert.Equal(JcgxPromgroData.JxgxLayer[0], pipe.Layer);
        }

        [Fact]
        public void LineOrNoPickIsRefusedAndChangesNothing()
        {
            Harness.Licensed(0, () => Harness.Run(drawing, "BRAVETIX_Szgx\n25,20\n\n",
                Step.Click("FrmDrawPipe", "btnPickPL"),
                Step.Answer("选择的对象不是 多段线!"),
                Step.Click("FrmDrawPipe", "btnPickPL"),
                Step.Answer("选择的对象不是 多段线!"),
                Step.Click("FrmDrawPipe", "btnClose")));

            Assert.All(Harness.ModelSpace(), entity =>
            {
                Assert.Equal("0", entity.Layer);
                Assert.Equal(256, entity.Color.ColorIndex);
            });
            Assert.Equal(0, Harness.ModelSpace().OfType<Polyline>().Single().ConstantWidth);
        }
    }
}
