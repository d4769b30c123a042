/*
 * Runs the host program's entry point on a throwaway DXF drawing with typed console input, while a
 * timer-driven driver answers each dialog the command opens. Drawing, Line and Polyline build the
 * DXF text that Run writes to a temp file. Afterwards Run checks the exit code, the output, and
 * that every scripted Step was used with no unexpected dialog. Dialogs matches the top open form
 * to the head of the step queue by type name or message text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PipeLineTests
{
    /// <summary>
    /// Runs acad.exe's own entry on a drawing with typed input, while a Dialogs driver answers the
    /// dialogs that the command opens.
    /// </summary>
    internal static class Harness
    {
        internal static string Run(string drawing, string input, params Step[] steps)
        {
            // A GUID in the name keeps runs from sharing a file. The console is saved so the
            // finally block can restore it even when Main throws.
            string path = Path.Combine(Path.GetTempPath(), "PipeLineTests-" + Guid.NewGuid() + ".dxf");
            File.WriteAllText(path, drawing);
            TextReader standardInput = Console.In;
            TextWriter standardOutput = Console.Out;
            StringWriter output = new StringWriter();
            using (Dialogs dialogs = new Dialogs(steps))
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                try
                {
                    // Main gets the drawing path and the plug-in assembly's location, and must
                    // return 0.
                    Assert.Equal(0, AcadHost.Program.Main(new[] { path, typeof(global::PipeLine.PipeLine).Assembly.Location }));
                }
                finally
                {
                    Console.SetIn(standardInput);
                    Console.SetOut(standardOutput);
                    File.Delete(path);
                }
                Assert.DoesNotContain("Command failed", output.ToString());
                dialogs.AssertDone();
            }
            return output.ToString();
        }

        /// <summary>
        /// Runs body behind the licence check: PipeLine's flag as 1 (licensed) or 0 (trial), put
        /// back to -1 afterwards.
        /// </summary>
        internal static void Licensed(int flag, Action body)
        {
            FieldInfo field = typeof(global::PipeLine.PipeLine).GetField("flag", BindingFlags.NonPublic | BindingFlags.Static);
            field.SetValue(null, flag);
            try
            {
                body();
            }
            finally
            {
                field.SetValue(null, -1);
            }
        }

        internal static string Drawing(params string[] entities)
        {
            return "0\nSECTION\n2\nENTITIES\n" + string.Concat(entities) + "0\nENDSEC\n0\nEOF\n";
        }

        internal static string Line(string layer, double x1, double y1, double x2, double y2)
        {
            // Group code 8 gives the layer, 10/20 the start point and 11/21 the end point.
            return Format("0\nLINE\n8\n{0}\n10\n{1}\n20\n{2}\n11\n{3}\n21\n{4}\n", layer, x1, y1, x2, y2);
        }

        internal static string Polyline(string layer, params double[] xy)
        {
            string vertices = "";
            // xy holds x,y pairs, so Polyline("0", 0,0, 10,0, 10,10) writes three vertices; an odd
            // count throws on the missing last y.
            for (int i = 0; i < xy.Length; i += 2)
            {
                vertices += Format("10\n{0}\n20\n{1}\n", xy[i], xy[i + 1]);
            }
            // Code 90 carries the vertex count, xy.Length / 2, and code 70 holds flags 0, an open
            // polyline.
            return Format("0\nLWPOLYLINE\n8\n{0}\n90\n{1}\n70\n0\n", layer, xy.Length / 2) + vertices;
        }

        internal static Database Database
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; }
        }

        internal static List<Entity> ModelSpace()
        {
            using (Transaction transaction = Database.TransactionManager.StartTransaction())
            {
                BlockTable blocks = (BlockTable)transaction.GetObject(Database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                return modelSpace.Select(id => (Entity)transaction.GetObject(id, OpenMode.ForRead)).ToList();
            }
        }

        internal static LayerTable Layers()
        {
            using (Transaction transaction = Database.TransactionManager.StartTransaction())
            {
                return (LayerTable)transaction.GetObject(Database.LayerTableId, OpenMode.ForRead);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            // Looks the field up on the runtime type only. An unknown name makes GetField return
            // null, and the call then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        private static string Format(string format, params object[] values)
        {
            // Invariant culture keeps a dot as the decimal separator whatever the machine's
            // locale.
            return string.Format(CultureInfo.InvariantCulture, format, values);
        }
    }

    /// <summary>
    /// What to do with the next dialog: its form's type name, or a message box's text.
    /// </summary>
    internal sealed class Step
    {
        /// <summary>
        /// With closes false the form is not marked finished, so a later step can match it again
        /// once it is back on top.
        /// </summary>
        internal Step(string dialog, Action<Form> act, bool closes = true)
        {
            Dialog = dialog;
            Act = act;
            Closes = closes;
        }

        internal string Dialog { get; private set; }

        internal Action<Form> Act { get; private set; }

        internal bool Closes { get; private set; }

        internal static Step Click(string dialog, string button)
        {
            return new Step(dialog, form => Harness.Field<Button>(form, button).PerformClick());
        }

        internal static Step Answer(string message, DialogResult result = DialogResult.OK)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return new Step(message, form => form.DialogResult = result);
        }
    }

    /// <summary>
    /// A Windows Forms timer on the test's thread takes the topmost open dialog and does the next
    /// step with it. A dialog that no step expects is closed and fails the test, and so does a
    /// dialog that stays open with nothing to do, so that no test hangs.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Steps are consumed strictly in order. finished holds forms already handled, so a later
        /// tick skips them while they are still listed as open.
        /// </summary>
        private readonly Queue<Step> steps;
        private readonly HashSet<Form> finished = new HashSet<Form>();
        private readonly List<string> failures = new List<string>();
        /// <summary>
        /// At 50 ms per tick, the 400-tick idle limit below gives up after roughly 20 seconds.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private bool busy;
        private int idleTicks;

        internal Dialogs(Step[] steps)
        {
            this.steps = new Queue<Step>(steps);
            timer.Tick += Tick;
            timer.Start();
        }

        internal void AssertDone()
        {
            Assert.Empty(failures);
            Assert.Empty(steps.Select(step => step.Dialog));
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private static string Describe(Form form)
        {
            return form.GetType().Name == "MessageBoxForm" ? Harness.Field<string>(form, "msgbox_text").Trim() : form.GetType().Name;
        }

        private void Tick(object sender, EventArgs e)
        {
            List<Form> open = Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList();
            // The last visible form in OpenForms that is not finished is treated as the topmost
            // dialog.
            Form top = open.LastOrDefault(form => !finished.Contains(form));
            if (busy || top == null)
            {
                // While waiting, idle ticks count only when some form is open. Past the limit
                // every open form is closed so the waiting modal loops return.
                if (open.Count > 0 && ++idleTicks > 400)
                {
                    failures.Add("no progress with " + string.Join(", ", open.Select(Describe)));
                    open.ForEach(form => form.Close());
                }
                return;
            }
            idleTicks = 0;
            string dialog = Describe(top);
            Action<Form> act = form => form.Close();
            if (steps.Count > 0 && steps.Peek().Dialog == dialog)
            {
                Step step = steps.Dequeue();
                act = step.Act;
                if (step.Closes)
                {
                    finished.Add(top);
                }
            }
            else
            {
                // An unmatched dialog keeps the default close action and is marked finished so it
                // is not reported twice.
                failures.Add("unexpected dialog: " + dialog);
                finished.Add(top);
            }
            // The action runs later through BeginInvoke on the UI thread, after Tick returns, and
            // busy stops further ticks from acting until then. busy is cleared before the action
            // because the action may open a nested modal dialog whose ticks must go on.
            busy = true;
            top.BeginInvoke((Action)(() =>
            {
                busy = false;
                act(top);
            }));
        }
    }
}
