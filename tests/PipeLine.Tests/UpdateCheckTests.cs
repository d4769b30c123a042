/*
 * Checks the update prompt against a version file beside the plug-in whose Url is repointed at a
 * temporary XML file. A newer published version brings up the update question, and a missing file
 * brings up the network-failure message. The third published version brings up the already-latest
 * message. The settings control is checked both before and after drawing. Without setting the
 * licence flag, the command itself asks about a newer version and, after No, ends without making
 * the crossing-line layer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PipeLine;
using Xunit;

namespace PipeLineTests
{
    public class UpdateCheckTests
    {
        private const string Question = "当前程序已经有新版本，更新前请将当前窗口中的文件进行保存。点击确定进行更新？";
        private static readonly string versionFile = Path.Combine(Path.GetDirectoryName(typeof(FrmDrawPipeReg).Assembly.Location), "BRAVETIXVersion.xml");

        /// <summary>
        /// Points the version file beside the plug-in at a published file of that version, or at a
        /// file that isn't there when version is null.
        /// </summary>
        private static void Publish(string version)
        {
            string published = Path.Combine(Path.GetTempPath(), "PipeLineTests-" + Guid.NewGuid() + ".xml");
            if (version != null)
            {
                // With version null nothing is written, so the Url names a file that does not
                // exist.
                File.WriteAllText(published, "<BRAVETIXVersion><Version>" + version + "</Version></BRAVETIXVersion>");
            }
            XmlDocument installed = new XmlDocument();
            installed.Load(versionFile);
            // AbsoluteUri turns the temp path into a file: URI.
            installed.DocumentElement["Url"].InnerText = new Uri(published).AbsoluteUri;
            installed.Save(versionFile);
        }

        private static void KeepingTheVersionFile(Action body)
        {
            string original = File.ReadAllText(versionFile);
            try
            {
                body();
            }
            finally
            {
                // The installed file's text is written back even when the body fails, so later
                // tests see it unchanged.
                File.WriteAllText(versionFile, original);
            }
        }

        private static Step ClickSettings(string version)
        {
            return new Step("FrmDrawPipeReg", form =>
            {
                Publish(version);
                // OnClick is protected, so reflection raises the settings control's click without
                // a real mouse event.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Harness.Field<Control>(form, "uC_Set1"), new object[] { EventArgs.Empty });
            }, closes: false);
        }

        [Fact]
        public void SettingsControlSaysWhetherANewerVersionIsOut()
        {
            KeepingTheVersionFile(() => Harness.Licensed(1, () => Harness.Run(Harness.Drawing(), "BRAVETIX_Szgx\n\n",
                ClickSettings("2.0.1.0"),
                Step.Answer(Question, DialogResult.No),
                ClickSettings(null),
                Step.Answer("网络访问失败，请重新尝试!"),
                ClickSettings("2.0.0.20120409"),
                Step.Answer("当前已经是最新版本!"),
                Step.Click("FrmDrawPipeReg", "btnJCGX"),
                ClickSettings("2.0.1.0"),
                Step.Answer(Question, DialogResult.No),
                Step.Click("FrmDrawPipeReg", "btnClose"))));
        }

        [Fact]
        public void CommandAsksAboutANewerVersionBeforeTheLicenceCheck()
        {
            KeepingTheVersionFile(() =>
            {
                Publish("2.0.1.0");
                Harness.Run(Harness.Drawing(), "BRAVETIX_Szgx\n", Step.Answer(Question, DialogResult.No));
            });

            Assert.False(Harness.Layers().Has(JcgxPromgroData.JxgxLayer[1]));
        }
    }
}
