/*
 * Drives the crossing-line command end to end and checks the dialog's numeric fields. Typed point
 * pairs after the crossing-line button become lines on the marker layer, and three tool layers are
 * created with fixed colours and plot flags. The trial dialog carries an image on each listed
 * control and its background. The text-height and line-width fields reset to defaults when given
 * zero or a non-number.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using PipeLine;
using Xunit;

namespace PipeLineTests
{
    public class DrawJcgxTests
    {
        [Fact]
        public void TypedPointPairsBecomeCrossingLines()
        {
            // After the command name, the input gives two start and end pairs, (0,0)-(10,0) and
            // (5,-5)-(5,5); the blank line then answers the next prompt with nothing.
            Harness.Licensed(1, () => Harness.Run(Harness.Drawing(), "BRAVETIX_Szgx\n0,0\n10,0\n5,-5\n5,5\n\n",
                Step.Click("FrmDrawPipeReg", "btnJCGX"),
                Step.Click("FrmDrawPipeReg", "btnClose")));

            Line[] lines = Harness.ModelSpace().Cast<Line>().ToArray();
            Assert.Equal(2, lines.Length);
            Assert.All(lines, line => Assert.Equal(JcgxPromgroData.JxgxLayer[1], line.Layer));
            // Each line's start and end are read at parameter 0 and at its end parameter, in model
            // space order, so the expected points follow the order they were typed.
            Assert.Equal(new[] { "(0,0,0)", "(10,0,0)", "(5,-5,0)", "(5,5,0)" },
                lines.SelectMany(line => new[] { line.GetPointAtParameter(0), line.GetPointAtParameter(line.EndParam) }).Select(point => point.ToString()));
            LayerTable layers = Harness.Layers();
            using (Transaction transaction = Harness.Database.TransactionManager.StartTransaction())
            {
                LayerTableRecord[] records = new[] { "交叉管线_PipeLine工具集", "管线_PipeLine工具集", "交叉管线_标记不打印_PipeLine工具集" }
                    .Select(name => (LayerTableRecord)transaction.GetObject(layers[name], OpenMode.ForRead)).ToArray();
                // The three layers get colour indexes 1, 2 and 3, and only the third is set not to
                // plot.
                Assert.Equal(new short[] { 1, 2, 3 }, records.Select(record => record.Color.ColorIndex));
                Assert.Equal(new[] { true, true, false }, records.Select(record => record.IsPlottable));
            }
        }

        [Fact]
        public void TrialDialogOpensWithItsImagesAndCloses()
        {
            Image[] images = null;
            Harness.Licensed(0, () => Harness.Run(Harness.Drawing(), "BRAVETIX_Szgx\n",
                new Step("FrmDrawPipe", form =>
                {
                    images = new[] { "btnJCGX", "btnPickPL", "btnTJ", "btnClose", "linkPL", "linkSX", "linkJL", "linkYQ", "linkWB", "linkQQ", "label8", "Help", "btnExit" }
                        .Select(name => Harness.Field<Control>(form, name))
                        .Select(control => control is ButtonBase ? ((ButtonBase)control).Image : ((Label)control).Image)
                        .Concat(new[] { form.BackgroundImage }).ToArray();
                    Harness.Field<Button>(form, "btnClose").PerformClick();
                })));

            Assert.All(images, Assert.NotNull);
            Assert.Empty(Harness.ModelSpace());
        }

        [Fact]
        public void DialogValuesFallBackWhenTheTextIsNoNumber()
        {
            using (FrmDrawPipeReg form = new FrmDrawPipeReg(1))
            {
                TextBox textHeight = Harness.Field<TextBox>(form, "txtPipTextHight");
                foreach (string text in new[] { "0", "abc" })
                {
                    textHeight.Text = text;
                    // Both zero and a non-number fall back to a height of 1, written back with one
                    // decimal place.
                    Assert.Equal(1, form.TextHight);
                    Assert.Equal("1.0", textHeight.Text);
                }
                ComboBox lineWidth = Harness.Field<ComboBox>(form, "cmbLineWidth");
                lineWidth.Text = "abc";
                Assert.Equal(0, form.PipeWidth);
                Assert.Equal("0.00", lineWidth.Text);
            }
        }
    }
}
