/*
 * Checks that dragging from the licensed dialog's version label moves the whole dialog. The step
 * presses the left button on the label and then moves it, recording the form's location before and
 * after. The form stays open for the closing click that follows.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PipeLineTests
{
    public class DragTests
    {
        [Fact]
        public void DraggingTheVersionLabelMovesTheLicensedDialog()
        {
            Point before = Point.Empty, after = Point.Empty;
            Harness.Licensed(1, () => Harness.Run(Harness.Drawing(), "BRAVETIX_Szgx\n",
                new Step("FrmDrawPipeReg", form =>
                {
                    Label label = Harness.Field<Label>(form, "labVer");
                    MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    MethodInfo onMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
                    before = form.Location;
                    // The cursor and the event coordinates both shift by the same amount between
                    // press and move: 200 to 320 and 100 to 180 on screen, 5 to 125 and 5 to 85 in
                    // the events, so (120,80) each.
                    Cursor.Position = new Point(200, 100);
                    onMouseDown.Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Cursor.Position = new Point(320, 180);
                    onMouseMove.Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 125, 85, 0) });
                    after = form.Location;
                }, closes: false),
                Step.Click("FrmDrawPipeReg", "btnClose")));

            Assert.Equal(new Point(before.X + 120, before.Y + 80), after);
        }
    }
}
