/*
 * Implements a borderless pipeline drawing dialog that does not draw anything itself. It records
 * which button was pressed in CommandSign, closes, and exposes the chosen colour, line width,
 * dimension flag and text height through read-only properties. The caller reads these after the
 * form closes. The window can be dragged by its client area through WndProc, or by the version
 * label through the mouse handlers. Other labels open web links or the help PDF, and the settings
 * control is filled with static account and version data on load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AppRole;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using PipeLine.Properties;

namespace PipeLine
{
    /// <summary>
    /// 绘图对话框
    /// </summary>
    public partial class FrmDrawPipe : Form
    {
        /// <summary>
        /// 当前已经被选择的角色（公益版、专业版、销售版）
        /// </summary>
        private readonly int rightFlag;

        /// <summary>
        /// Static fields are set once per process, when the type is first used, so these values
        /// reflect Login and RoleConfig at that moment. Later changes to Login are not picked up by
        /// any FrmDrawPipe opened afterwards.
        /// </summary>
        static string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        // 加密
        static Jiami jm = new Jiami();
        /// <summary>
        /// Both the login name and the password are passed through jm.Encrypt before being placed
        /// in the URL query strings below and handed to UC_Set.
        /// </summary>
        static string logname = jm.Encrypt(Login.lname, "CHANGEME");
        static string pwd = jm.Encrypt(Login.lpwd, "CHANGEME");
        static string pid = RoleConfig.Pid;
        /// <summary>
        /// Each account URL is built from the same mode and key pair plus a differently encrypted
        /// returnurl, so all of them depend on the three fields above being initialised first.
        /// </summary>
        static string urlPL = "http://www.vendor.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Application/AppStore.aspx?pid=" + pid + "#comment", "CHANGEME");
        static string urlSX = "http://www.vendor.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Mail/FanKui.aspx", "CHANGEME");
        static string urlYQ = "http://www.vendor.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Mail/Invite.aspx?pid=" + pid, "CHANGEME");
        static string urlJL = "http://chatserver.comm100.cn/ChatWindow.aspx?siteId=YOUR_SITE_ID&planId=YOUR_PLAN_ID&partnerId=-1&visitType=1&byHref=1";
        static string urlSina = "http://weibo.com/vendorfamily";
        static string urlQQ = "http://t.qq.com/vendortech";

        #region 无边框窗体移动

        /// <summary>
        /// WM_NCHITTEST is the message Windows sends to ask which part of the window lies under the
        /// cursor.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        const int HTCLIENT = 1;
        const int HTCAPTION = 2;

        /// <summary>
        /// 重写处理系统窗口的WM_NCHITTEST消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The base handler must run first so that m.Result holds the real hit-test
                    // answer before it is inspected.
                    base.WndProc(ref m);
                    //也就是光标是否点到Form标题
                    if ((int)m.Result == HTCLIENT)
                        m.Result = (IntPtr)HTCAPTION;
                    return;
                default:
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion
        public FrmDrawPipe(int right)
        {
            InitializeComponent();

            this.rightFlag = right;
            // Takes the first six characters of the version constant, for example "V2.0.0" from
            // "V2.0.0.20120409_Release".
            labVer.Text = APP_VER.Substring(0, 6);
        }

        /// <summary>
        /// 点击按钮后的执行命令
        /// </summary>
        public string CommandSign { get; private set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public byte[] RGB
        {
            get
            {
                // A new three-byte array is created on every read, in R, G, B order, from the
                // colour button's current back colour.
                byte[] rgb = new byte[3];
                rgb[0] = this.btnColor.BackColor.R;
                rgb[1] = this.btnColor.BackColor.G;
                rgb[2] = this.btnColor.BackColor.B;
                return rgb;
            }
        }
        /// <summary>
        /// 线宽
        /// </summary>
        public double PipeWidth
        {
            get
            {
                try
                {
                    // An empty or unparsable entry throws here. The catch resets the box to "0.00"
                    // and returns 0, so callers receive 0 instead of an exception.
                    return double.Parse(this.cmbLineWidth.Text);
                }
                catch
                {
                    this.cmbLineWidth.Text = "0.00";
                    return 0;
                }
            }
        }
        /// <summary>
        /// 是否标注
        /// </summary>
        public bool DimText
        {
            get
            {
                return this.chkDim.Checked;
            }
        }
        /// <summary>
        /// 字高
        /// </summary>
        public double TextHight
        {
            get
            {
                double textHight;
                // If TryParse fails it leaves textHight at 0. An empty box, bad text or a literal
                // zero therefore all become 1.0, and the box is rewritten to show that value.
                double.TryParse(this.txtPipTextHight.Text, out textHight);
                if (textHight == 0)
                {
                    this.txtPipTextHight.Text = "1.0";
                    textHight = 1;
                }
                return textHight;
            }
        }
        #region 事件处理
        #region 放弃
        /// <summary>
        /// 取消绘图
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // An empty string signals cancel. btnExit_Click closes without setting CommandSign, so
            // that path leaves whatever value was set before, null by default.
            this.CommandSign = "";
            Close();
        }
        #endregion
        #region 多段线管线功能

        /// <summary>
        /// 颜色设置
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // The colour is kept only as the button's back colour, which is also where RGB reads
            // it from.
            if (this.cdgColor.ShowDialog() == DialogResult.OK)
                this.btnColor.BackColor = this.cdgColor.Color;
        }

        /// <summary>
        /// 选择已有多段线开始提取管线
        /// </summary>
        private void btnPickPL_Click(object sender, EventArgs e)
        {
            // Each action button stores a command name and closes. The caller then runs the
            // command, reading PipeWidth, RGB and the other properties afterwards.
            this.CommandSign = "SelectPipe";
            Close();
        }

        private void cmbLineWidth_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 交叉管线功能

        /// <summary>
        /// 交叉管线开始
        /// </summary>
        private void btnJCGX_Click(object sender, EventArgs e)
        {
            this.CommandSign = "Jcgx";
            Close();
        }

        /// <summary>
        /// 交叉管线统计开始
        /// </summary>
        private void btnTJ_Click(object sender, EventArgs e)
        {
            this.CommandSign = "JcgxStatistics";
            Close();
        }
        #endregion

        #region 输入验证

        private void cmbLineWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e);
        }

        #endregion

        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void FrmDrawPipe_DoubleClick(object sender, EventArgs e)
        {
        }


        private void btnSetPipeDim_Click(object sender, EventArgs e)
        {
        }

        private void txtPipTextHight_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e);
        }

        /// <summary>
        /// Shared by the line-width and text-height boxes. Setting Handled to true discards the
        /// keystroke. The number of dots is not limited, so the parsing in PipeWidth and TextHight
        /// still has to deal with text such as "1.2.3".
        /// </summary>
        private static void NumberKeyPress(KeyPressEventArgs e)
        {
            //这是允许输入0-9数字和小数点和回车和退格，不接受其他任意字符
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == '\r' || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        private void btnExit_MouseEnter(object sender, EventArgs e)
        {
            this.btnExit.Image = global::PipeLine.Properties.Resources.login_closed_hov;
        }

        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            this.btnExit.Image = global::PipeLine.Properties.Resources.login_closed;
        }

        private void linkPL_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast to Label, so these hover handlers must only be attached to Label
            // controls. Any other control would throw an InvalidCastException.
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon01_hov;
        }

        private void linkPL_MouseLeave(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon01;
        }

        private void linkSX_MouseEnter(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon02_hov;
        }

        private void linkSX_MouseLeave(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon02;

        }

        private void linkJL_MouseEnter(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon03_hov;
        }

        private void linkJL_MouseLeave(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon03; 

        }

        private void linkYQ_MouseEnter(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon04_hov;
        }

        private void linkYQ_MouseLeave(object sender, EventArgs e)
        {
            Label control = (Label)sender;
            control.Image = global::PipeLine.Properties.Resources.icon04; 
        }

        private void linkQQ_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            Process.Start(urlQQ);
        }

        private void linkWB_Click(object sender, EventArgs e)
        {
            Process.Start(urlSina);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkPL_Click(object sender, EventArgs e)
        {
            Process.Start(urlPL);
        }

        private void linkSX_Click(object sender, EventArgs e)
        {
            Process.Start(urlSX);
        }

        private void linkJL_Click(object sender, EventArgs e)
        {
            Process.Start(urlJL);
        }

        private void linkYQ_Click(object sender, EventArgs e)
        {
            Process.Start(urlYQ);
        }

        private void Help_Click(object sender, EventArgs e)
        {
            HelpPdf();
        }
        private static void HelpPdf()
        {
            try
            {
                // Location is the full path of the assembly file. Its Parent is the folder holding
                // the assembly, and Parent.Parent is the folder above that. For example,
                // a\bin\PipeLine.dll resolves to folder a, where the help PDF is expected.
                string appPath = Assembly.GetExecutingAssembly().Location;
                DirectoryInfo appDic = new DirectoryInfo(appPath);
                string str = appDic.Parent.Parent.FullName;
                Process.Start(str + @"\" + APP_HELP);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing PDF or no program registered to open it, is shown
                // in a message box instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
        private const string rightTipText = "";
        private const string APP_NAME = "市政管线设计工具";
        private const string APP_VER = "V2.0.0.20120409_Release";
        private const string APP_HELP = "市政管线设计工具用户手册V2.0.0.pdf";
        private void Help_MouseEnter(object sender, EventArgs e)
        {
            this.Help.Image = global::PipeLine.Properties.Resources.question_hov; 
        }

        private void Help_MouseLeave(object sender, EventArgs e)
        {
            this.Help.Image = global::PipeLine.Properties.Resources.question; 
        }
        /// <summary>
        /// Raised through UC_Set.UpdateEvent. It passes this assembly's folder together with the
        /// version file, updater name and prompt texts to CheckVersion, so both files must sit
        /// beside the assembly.
        /// </summary>
        private void CheckForUpdateFrm()
        {
            ///<summary>
            ///软件与版本信息文件必须放在同一个文件夹下
            ///</summary>
            string currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location); 
            string xmlFileName = "BRAVETIXVersion.xml"; //版本信息文件名
            string SoftFileName = @"\BRAVETIXAutoUpdate.exe"; //更新程序名

            string UpdateTitle = "更新";
            string UpdateTipText = "当前程序已经有新版本，更新前请将当前窗口中的文件进行保存。点击确定进行更新？";
            CheckVersion.CheckVersionForAppRoleUpdate(currentPath, xmlFileName, SoftFileName, UpdateTitle, UpdateTipText);

        }
        private void uC_Set1_Load(object sender, EventArgs e)
        {
            // These members are set on the UC_Set type itself, not on the uC_Set1 instance, so the
            // values are shared by every user of UC_Set.
            UC_Set.Pid = pid;
            UC_Set.IsSale = true;
            UC_Set.Logname = logname;
            UC_Set.Password = pwd; 
            // The event is static and would keep a reference to this form, so
            // FrmDrawPipe_FormClosing removes the same handler when the form closes.
            UC_Set.UpdateEvent += new UC_Set.UpdateDelegate(CheckForUpdateFrm);
            UC_Set.Pname = APP_NAME;
            UC_Set.Version = APP_VER;
            UC_Set.ImgPath = strPath + "\\PipeLine.gif";
        }

        private void FrmDrawPipe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing works with a new delegate because delegates compare equal when their target
            // and method match.
            UC_Set.UpdateEvent -= new UC_Set.UpdateDelegate(CheckForUpdateFrm);
        }
        /// <summary>
        /// Holds the form position minus the cursor position, captured on mouse-down over the
        /// version label.
        /// </summary>
        private Point offset = new Point();
        private void labVer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For example, with Left at 100 and the cursor at X 150, offset.X becomes -50.
                offset.X = this.Left - Cursor.Position.X;
                offset.Y = this.Top - Cursor.Position.Y;
            }
        }

        private void labVer_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Continuing the example, when the cursor moves to X 200 the form's Left becomes
                // 150, so it follows the cursor by the same amount.
                this.Top = Cursor.Position.Y + offset.Y;
                this.Left = Cursor.Position.X + offset.X;
            }
        }
    }
}
