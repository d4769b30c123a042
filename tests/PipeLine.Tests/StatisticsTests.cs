/*
 * Drives the pipe-crossing dialog end to end through Harness: a scripted command line picks a
 * pipe, Step callbacks act on each form as it opens by reaching its private controls, and the
 * asserts check the grid rows, the labels left in model space and the CSV export. Rows flattens
 * the grid to text, Click raises its cell-click handler, and Choose adds a pick from the drop-down
 * that the click shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using PipeLine;
using Xunit;

namespace PipeLineTests
{
    public class StatisticsTests
    {
        /// <summary>
        /// An L-shaped pipe on the pipe layer, from (0,0) to (10,0) and then up to (10,10).
        /// </summary>
        private static readonly string pipe = Harness.Polyline(JcgxPromgroData.JxgxLayer[0], 0, 0, 10, 0, 10, 10);

        /// <summary>
        /// Each row's cells are joined with commas, so a null cell becomes an empty field, as in
        /// 01,3.000,,,,, for a row with seven cells.
        /// </summary>
        private static string[] Rows(Form form)
        {
            return Harness.Field<DataGridView>(form, "dgvIntersecData").Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)))
                .ToArray();
        }

        /// <summary>
        /// OnCellClick is protected, so it is raised through reflection; CurrentCell is set first
        /// so the form sees the clicked cell as current, as a real click would leave it.
        /// </summary>
        private static void Click(Form form, int row, int column)
        {
            DataGridView grid = Harness.Field<DataGridView>(form, "dgvIntersecData");
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// Clicks a type cell of the table and chooses an entry of the drop-down that it shows.
        /// </summary>
        private static void Choose(Form form, int row, int column, int entry)
        {
            Click(form, row, column);
            Harness.Field<ComboBox>(form, "cboList").SelectedIndex = entry;
        }

        [Fact]
        public void CrossingsAreNumberedAlongThePipeAndTheTableIsSaved()
        {
            // Distances along the pipe: the line at x=3 meets it at (3,0), 3 units in; the one at
            // x=8 at (8,0), 8 units in; the one at y=4 meets the upright leg at (10,4), 10+4=14
            // units in; the one at y=20 misses it and gives no row.
            string drawing = Harness.Drawing(pipe,
                Harness.Line(JcgxPromgroData.JxgxLayer[1], 8, -2, 8, 2),
                Harness.Line(JcgxPromgroData.JxgxLayer[1], 3, -2, 3, 2),
                Harness.Line(JcgxPromgroData.JxgxLayer[1], 8, 4, 12, 4),
                Harness.Line(JcgxPromgroData.JxgxLayer[1], 20, 20, 30, 20));
            string[] first = null, second = null, clicked = null;
            // The command runs twice, each time picking the pipe at (5,0), and the steps answer
            // the forms in the order they open.
            Harness.Licensed(1, () => Harness.Run(drawing, "BRAVETIX_Szgx\n5,0\nBRAVETIX_Szgx\n5,0\n",
                Step.Click("FrmDrawPipeReg", "btnTJ"),
                new Step("FrmJiaoChaGuanXian", form =>
                {
                    first = Rows(form);
                    // Entry 2 of each drop-down is read back in row 02 of the second run as 污水 and
                    // 管底.
                    Choose(form, 1, 2, 2);
                    Choose(form, 1, 3, 2);
                    Harness.Field<DataGridView>(form, "dgvIntersecData").Rows[1].Cells[4].Value = "1.25";
                    Harness.Field<Button>(form, "btnSave").PerformClick();
                    Harness.Field<Button>(form, "btnExit").PerformClick();
                }),
                new Step("FrmDrawPipeReg", form =>
                {
                    // The second run is made with chkDim cleared.
                    Harness.Field<CheckBox>(form, "chkDim").Checked = false;
                    Harness.Field<Button>(form, "btnTJ").PerformClick();
                }),
                new Step("FrmJiaoChaGuanXian", form =>
                {
                    second = Rows(form);
                    Click(form, 0, 2);
                    Click(form, 1, 3);
                    clicked = Rows(form).Concat(new[] { Harness.Field<ComboBox>(form, "cboList").Visible.ToString() }).ToArray();
                    Harness.Field<Button>(form, "btnExit").PerformClick();
                })));

            Assert.Equal(new[] { "01,3.000,,,,,", "02,8.000,,,,,", "03,14.000,,,,," }, first);
            Assert.Equal(new[] { "01,3.000,,,,,", "02,8.000,污水,管底,1.25,,", "03,14.000,,,,," }, second);
            // A click on a type cell opens its drop-down and leaves the cell as it was.
            Assert.Equal(second.Concat(new[] { "True" }), clicked);
            // On the label layer: texts 1 to 3 at the pipe's vertices, texts 1 to 3 at the
            // crossings in order along the pipe, and three circles.
            List<Entity> labels = Harness.ModelSpace().Where(entity => entity.Layer == JcgxPromgroData.JxgxLayer[2]).ToList();
            Assert.Equal(3, labels.Count(entity => entity.GetRXClass().DxfName == "CIRCLE"));
            Assert.Equal(new[] { "(0,0,0) 1", "(10,0,0) 2", "(10,10,0) 3", "(3,0,0) 1", "(8,0,0) 2", "(10,4,0) 3" },
                labels.OfType<DBText>().Select(text => text.AlignmentPoint + " " + text.TextString));
        }

        [Fact]
        public void DialogReopensWithAMessageWhenThereIsNothingToNumber()
        {
            // With no crossing line in the drawing, the message is answered and the dialog comes
            // back to be closed.
            Harness.Licensed(1, () => Harness.Run(Harness.Drawing(pipe), "BRAVETIX_Szgx\n",
                Step.Click("FrmDrawPipeReg", "btnTJ"),
                Step.Answer("图纸上未发现交叉管线!!"),
                Step.Click("FrmDrawPipeReg", "btnClose")));

            string drawing = Harness.Drawing(pipe, Harness.Line(JcgxPromgroData.JxgxLayer[1], 20, 20, 30, 20));
            // The pick at (25,20) hits the crossing-layer line and is refused as a pipe; the pick
            // at (5,0) hits the pipe, which that line never crosses.
            Harness.Licensed(1, () => Harness.Run(drawing, "BRAVETIX_Szgx\n25,20\n5,0\n",
                Step.Click("FrmDrawPipeReg", "btnTJ"),
                Step.Answer("提示: 选择的对象不是管线!"),
                Step.Click("FrmDrawPipeReg", "btnTJ"),
                Step.Answer("提示:该管线,与交叉管线无交点!"),
                Step.Click("FrmDrawPipeReg", "btnClose")));
        }

        [Fact]
        public void CsvHoldsTheHeaderAndEveryRowWhole()
        {
            const string header = "序号,里程,管线类型,标高类型,标高,管径,备注";
            string[] Export(List<JcgxXdata> rows)
            {
                // A fresh temporary file for each call, deleted once read.
                string path = Path.Combine(Path.GetTempPath(), "PipeLineTests-" + Guid.NewGuid() + ".csv");
                using (FrmJiaoChaGuanXian form = new FrmJiaoChaGuanXian(ref rows, new Handle(), 1))
                using (Dialogs dialogs = new Dialogs(new[]
                {
                    new Step("FrmJiaoChaGuanXian", shown =>
                    {
                        // CommonFunc is reached through reflection and exports the grid as shown,
                        // under the given header.
                        typeof(FrmJiaoChaGuanXian).Assembly.GetType("PipeLine.CommonFunc").GetMethod("DataGridView2Csv")
                            .Invoke(null, new object[] { Harness.Field<DataGridView>(shown, "dgvIntersecData"), path, header });
                        shown.Close();
                    })
                }))
                {
                    form.ShowDialog();
                    dialogs.AssertDone();
                }
                // Read with gb2312 so the Chinese header and cells compare with the strings above.
                string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("gb2312"));
                File.Delete(path);
                return lines;
            }

            string[][] values =
            {
                new[] { "01", "3.000", "给水", "管顶", "1.25", "DN300", "东侧,近路口" },
                new[] { "02", "8.000", "电力", "管底", null, "600x400", "备注二" }
            };
            string[] csv = Export(values.Select(row => new JcgxXdata
            {
                Xh = row[0], LiCheng = row[1], GuanXianLeiXing = row[2], BiaoGaoLeiXing = row[3], BiaoGao = row[4], GuanJing = row[5], BeiZhu = row[6]
            }).ToList());
            // Every cell keeps its column: an empty one as an empty value, one with a comma quoted.
            Assert.Equal(new[] { header, "01,3.000,给水,管顶,1.25,DN300,\"东侧,近路口\"", "02,8.000,电力,管底,,600x400,备注二" },
                csv.Select(line => line.TrimEnd(',')));
            // An empty table still yields the header line alone.
            Assert.Equal(new[] { header }, Export(new List<JcgxXdata>()));
        }
    }
}
