/*
 * Runs an update check through AUTOCHECK.AppCheck and, when it reports a newer version, asks the
 * user whether to update; on Yes it trims this process's memory, starts the updater program and
 * kills the current process. CheckVersionForUpdate stays silent unless an update is found, while
 * CheckVersionForAppRoleUpdate also reports a network failure or an up-to-date state. FlushMemory
 * is the shared private step run just before the updater starts.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PipeLine
{
    /// <summary>
    /// 自动升级处理类
    /// </summary>
    public class CheckVersion
    {
        /// <summary>
        /// Win32 call used by FlushMemory; passing -1 for both sizes asks Windows to trim as much
        /// of the process working set as it can.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);//用于释放内存

        /// <summary>
        /// 检查应用程序本身版本
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strXmlFileName"></param>
        /// <param name="strStartUpdateFile"></param>
        /// <param name="strMsgTitle"></param>
        /// <param name="strMsgContext"></param>
        public static void CheckVersionForUpdate(string strPath, string strXmlFileName, string strStartUpdateFile, string strMsgTitle, string strMsgContext)
        {
            AUTOCHECK.AppCheck mCheckApp = new AUTOCHECK.AppCheck();
            // Any value above zero is taken as an available update; zero or less ends this method
            // without any message.
            int ret = mCheckApp.CheckVersionForAppRole(strPath, strXmlFileName);
            if (ret > 0)
            {

                DialogResult dlgR = MessageBox.Show(strMsgContext, strMsgTitle, MessageBoxButtons.YesNo);
                if (dlgR == DialogResult.Yes)
                {
                    FlushMemory();
                    ProcessStartInfo StartInfo = new ProcessStartInfo();
                    // Plain string concatenation, so strPath must already end with a directory
                    // separator for the updater path to be valid.
                    StartInfo.FileName = strPath + strStartUpdateFile;
                    StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    Process.Start(StartInfo);
                    // Kills this process right after the updater starts, so nothing after this
                    // line runs and the updater carries on with this process gone.
                    Process.GetCurrentProcess().Kill();
                }
            }
        }

        /// <summary>
        /// 检测AppRole版本
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="strXmlFileName"></param>
        /// <param name="strStartUpdateFile"></param>
        /// <param name="strMsgTitle"></param>
        /// <param name="strMsgContext"></param>
        public static void CheckVersionForAppRoleUpdate(string strPath, string strXmlFileName, string strStartUpdateFile, string strMsgTitle, string strMsgContext)
        {
            AUTOCHECK.AppCheck mCheckApp = new AUTOCHECK.AppCheck();
            int ret = mCheckApp.CheckVersionForAppRole(strPath, strXmlFileName);
            if (ret > 0)
            {

                DialogResult dlgR = MessageBox.Show(strMsgContext, strMsgTitle, MessageBoxButtons.YesNo);
                if (dlgR == DialogResult.Yes)
                {
                    FlushMemory();
                    ProcessStartInfo StartInfo = new ProcessStartInfo();
                    StartInfo.FileName = strPath + strStartUpdateFile;
                    StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    Process.Start(StartInfo);
                    Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                // -99 is the one result reported as a network failure; every other result of zero
                // or less is reported as already being the newest version.
                if (ret == -99)
                {
                    MessageBox.Show("网络访问失败，请重新尝试!", "自动更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("当前已经是最新版本!", "自动更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        /// <summary>
        /// 释放内存方式
        /// </summary>
        private static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The working-set trim is a Windows NT API, so it is called only on that platform
            // family; the garbage collection above runs on any platform.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

    }
}
