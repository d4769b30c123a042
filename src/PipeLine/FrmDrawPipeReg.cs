/*
 * Shows a borderless WinForms dialog that collects settings for drawing pipelines and reports
 * which command the user picked. Each command button stores a key in CommandSign and closes the
 * form, and the caller then reads CommandSign along with RGB, PipeWidth, DimText and TextHight.
 * Those getters read the controls directly and reset unusable text to a default. The form has no
 * border, so it is moved by dragging its client area or the version label. A settings user control
 * receives login data and product details when it loads, and calls CheckForUpdate through a static
 * event that the form removes on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PipeLine
{
    public partial class FrmDrawPipeReg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 hit-test message and two of its result codes, used by WndProc to make the client
        /// area act as a caption.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        const int HTCLIENT = 0x0001;
        const int HTCAPTION = 0x0002;
        /// <summary>
        /// APP_VER also feeds labVer (first six characters) and UC_Set.Version; APP_HELP is the
        /// manual's file name, looked up by HelpPdf.
        /// </summary>
        private const string APP_NAME = "市政管线设计工具";
        private const string APP_VER = "V2.0.0.20120409_Release";
        private const string APP_HELP = "市政管线设计工具用户手册V2.0.0.pdf";
        private readonly int rightFlag;
        protected override void WndProc(ref Message m)
        {
            // Only WM_NCHITTEST is changed; every other message goes to the base handler
            // unchanged.
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The base handler must run first so Windows computes the real hit result.
                    // Only a plain client hit is rewritten to HTCAPTION, so dragging the empty
                    // form surface moves the window, and hits on borders or buttons are left as
                    // they are.
                    base.WndProc(ref m);
                    if ((int)m.Result == HTCLIENT)
                        m.Result = (IntPtr)HTCAPTION;
                    return;
            }

            base.WndProc(ref m);
        }
  
        #region 窗体控件变量
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Button btnJCGX;
        private System.Windows.Forms.Button btnPickPL;
        private System.Windows.Forms.Button btnTJ;
        private System.Windows.Forms.ColorDialog cdgColor;
        private ComboBox cmbLineWidth;
        private GroupBox grpGuanXian;
        private GroupBox grpJiaoChaGuanXian;
        private System.Windows.Forms.Label Help;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CheckBox chkDim;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel linkJL;
        private System.Windows.Forms.LinkLabel linkPL;
        private System.Windows.Forms.Label linkQQ;
        private System.Windows.Forms.LinkLabel linkSX;
        private System.Windows.Forms.Label linkWB;
        private System.Windows.Forms.LinkLabel linkYQ;
        private Panel panel2;
        private ToolTip tipTxt;
        private TextBox txtPipTextHight;
        #endregion

        #region 构造函数

        /// <summary>
        /// Owns components such as tipTxt, which the designer code creates with this container;
        /// Dispose releases them.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its Load event runs uC_Set1_Load, which configures the control's static settings.
        /// </summary>
        private AppRole.UC_Set uC_Set1;
        private Label labVer;
        public FrmDrawPipeReg(int right)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // This must follow InitializeComponent, because labVer is null until the designer code
            // creates it. With APP_VER as defined, the label shows "V2.0.0".
            rightFlag = right; //进版本构造
            labVer.Text = APP_VER.Substring(0, 6);
        }
        #endregion

        #region 启动的命令
        /// <summary>
        /// Set to "SelectPipe", "Jcgx", "JcgxStatistics" or "" by the button handlers just before
        /// Close. It stays null if the form closes without going through one of them.
        /// </summary>
        public string CommandSign { get; private set; }
        #endregion

        #region 用户设置
        /// <summary>
        /// 提取管线所用的颜色
        /// </summary>
        public byte[] RGB
        {
            get
            {
                // A new three-byte array is built on each read, in R, G, B order. The button's
                // BackColor is the only store of the chosen colour; with the designer's Fuchsia
                // default it yields 255, 0, 255.
                byte[] tempRgb=new byte[3];
                tempRgb[0] = btnColor.BackColor.R;
                tempRgb[1] = btnColor.BackColor.G;
                tempRgb[2] = btnColor.BackColor.B;
                return tempRgb;
            }
        }
        /// <summary>
        /// 提取管线绘制的线宽
        /// </summary>
        public double PipeWidth
        {
            get
            {
                try
                {
                    // Parsing follows the current culture. Empty or unparsable text, such as
                    // "1.2.3", throws, so the combo box is reset to "0.00" and 0 is returned.
                    return double.Parse(cmbLineWidth.Text);
                }
                catch
                {
                    cmbLineWidth.Text = "0.00";
                    return 0;
                }
            }
        }
        //是否每次标注
        public bool DimText
        {
            get { return chkDim.Checked; }
        }
        //文字高度
        public double TextHight
        {
            get 
            {
                double hight;
                // Unparsable text and exactly 0 are both replaced by 1 and written back to the
                // box. The designer default "3" returns 3, while "0" or "" returns 1.
                if (!double.TryParse(txtPipTextHight.Text, out hight) || hight == 0)
                { txtPipTextHight.Text = "1.0"; hight = 1; }
                return hight;
            }
           
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region 主界面框体事件
        
        //选择颜色
        private void btnColor_Click(object sender, System.EventArgs e)
        {
            // The colour changes only when the dialog ends with OK; cancelling keeps the previous
            // button colour.
            if (cdgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor=cdgColor.Color;
        }

        private void btnPickPL_Click(object sender, System.EventArgs e)
        {
            // The designer also sets this button as the form's AcceptButton.
            CommandSign = "SelectPipe";
            Close();
        }

        private void cmbLineWidth_SelectedValueChanged(object sender, EventArgs e)
        {
            

        }
        //交叉管线绘制按钮
        private void btnJCGX_Click(object sender, System.EventArgs e)
        {
            
            CommandSign = "Jcgx";
            Close();
        }
        //统计按钮
        private void btnTJ_Click(object sender, System.EventArgs e)
        {
            
            CommandSign = "JcgxStatistics";
            Close();
        }
        //请选择线宽
        private void cmbLineWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e);
        }

        //关闭窗体
        private void btnClose_Click(object sender, EventArgs e)
        {
          // The designer also wires btnExit (the top-right image label) to this handler, and
          // btnClose is the form's CancelButton. Escape and that label therefore end with the same
          // empty command.
          CommandSign = "";
          Close();
        }
        #endregion
        private void cmbLineWidth_SelectedIndexChanged(object sender, EventArgs e){}

        private void FrmDrawPipeReg_DoubleClick(object sender, System.EventArgs e){}

        //只允许输入 数字，小数点和退格
        private void txtPipTextHight_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e);
        }

        /// <summary>
        /// Shared filter for the line-width combo box and the text-height box. It lets through
        /// digits (48–57), '.', Enter and Backspace, and marks every other key as handled so the
        /// character is not inserted. The number of decimal points is not checked, so the getters'
        /// fallbacks handle text such as "1.2.3".
        /// </summary>
        private static void NumberKeyPress(KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) 
                || e.KeyChar == 46 
                || e.KeyChar == 13 
                || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void btnExit_MouseEnter(object sender, EventArgs e)
        {
            // Swaps to the hover image; MouseLeave below restores the normal image.
            btnExit.Image = Properties.Resources.login_closed_hov;
        }

        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            btnExit.Image = Properties.Resources.login_closed;
        }

        private void Help_Click(object sender, EventArgs e)
        {
            HelpPdf();
        }

        private static void HelpPdf()
        {
            try
            {
                // Location is the assembly file path. Wrapping it in DirectoryInfo makes Parent
                // its folder and Parent.Parent that folder's parent. For C:\A\B\PipeLine.dll, the
                // manual is opened from C:\A.
                string Exepath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Exepath);
                string fullname = dir.Parent.Parent.FullName;
                // The shell opens the PDF with the associated viewer. A missing file or viewer
                // raises an exception, whose message is shown in a box instead of being rethrown.
                System.Diagnostics.Process.Start(fullname + @"\" + APP_HELP);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void Help_MouseEnter(object sender, EventArgs e)
        {
            Help.Image = Properties.Resources.question_hov;
        }

        private void Help_MouseLeave(object sender, EventArgs e)
        {
            Help.Image = Properties.Resources.question;
        }

        //检查版本更新
        private void CheckForUpdate()
        {
            // This local strPath hides the static field of the same name; both hold the assembly's
            // folder. The method is not called directly here and runs only through
            // UC_Set.UpdateEvent.
            string strPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string strXmlName = "BRAVETIXVersion.xml";
            string strAppName = "\\BRAVETIXAutoUpdate.exe";
            string strTitle = "更新";
            string strInfor = "当前程序已经有新版本，更新前请将当前窗口中的文件进行保存。点击确定进行更新？";
            CheckVersion.CheckVersionForAppRoleUpdate(
                strPath,
                strXmlName,
                strAppName,
                strTitle,
                strInfor);
        }
        #region 用户设置页
        /// <summary>
        /// Static readonly fields are computed once, on first use of the type, so the encrypted
        /// login values below reflect AppRole.Login as it was at that moment.
        /// </summary>
        private static readonly string strPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Static initializers run in textual order, so jm must stay declared above logname, pwd
        /// and the URL fields that call it. Moved below them, it would still be null when they are
        /// initialised.
        /// </summary>
        private static readonly AppRole.Jiami jm = new AppRole.Jiami();
        private static readonly string logname = jm.Encrypt(AppRole.Login.lname, "YOUR_ENCRYPTION_KEY");
        private static readonly string pwd = jm.Encrypt(AppRole.Login.lpwd, "YOUR_ENCRYPTION_KEY");
        /// <summary>
        /// pid is put into the query strings of the portal URLs below and is also passed to UC_Set
        /// in uC_Set1_Load.
        /// </summary>
        private static readonly string pid = AppRole.RoleConfig.Pid;
        //管线
        private static readonly string urlPL = "http://www.portal.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Application/AppStore.aspx?pid=" + pid + "#comment", "YOUR_ENCRYPTION_KEY");
        //建议
        private static readonly string urlSX = "http://www.portal.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Mail/FanKui.aspx", "YOUR_ENCRYPTION_KEY");
        //邀请
        private static readonly string urlYQ = "http://www.portal.example/does.aspx?mode=" + logname + "&key=" + pwd + "&returnurl=" + jm.Encrypt("Mail/Invite.aspx?pid=" + pid, "YOUR_ENCRYPTION_KEY");
        //在线交流
        private static string urlJL = "http://chatserver.comm100.cn/ChatWindow.aspx?siteId=YOUR_SITE_ID&planId=YOUR_PLAN_ID&partnerId=-1&visitType=1&byHref=1";
        //关注新浪微博
        private static string urlSina = "http://weibo.example/vendor";
        //关注腾讯微博
        private static string urlQQ = "http://tqq.example/vendor";


        /// <summary>
        /// These are static members of UC_Set, so they are shared by every instance. UpdateEvent is
        /// static, so the handler added here is taken away again when the form closes.
        /// </summary>
        private void uC_Set1_Load(object sender, EventArgs e)
        {
            AppRole.UC_Set.Pid = pid;
            AppRole.UC_Set.IsSale = false;
            AppRole.UC_Set.Logname = logname;
            AppRole.UC_Set.Password = pwd;
            // A handler is added each time the control loads. FormClosing removes it by building
            // an equal delegate for the same method and instance, which matches this one.
            AppRole.UC_Set.UpdateEvent += new AppRole.UC_Set.UpdateDelegate(CheckForUpdate);
            AppRole.UC_Set.Pname = APP_NAME;
            AppRole.UC_Set.Version = APP_VER;
            AppRole.UC_Set.ImgPath = strPath + "\\PipeLine.gif";
        }

        private void FrmDrawPipeReg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this removal, the static event would keep a reference to this closed form
            // and could still call its CheckForUpdate.
            AppRole.UC_Set.UpdateEvent -= new AppRole.UC_Set.UpdateDelegate(CheckForUpdate);
        }

        /// <summary>
        /// Difference between the form's top-left corner and the cursor, captured on MouseDown and
        /// reused on every MouseMove.
        /// </summary>
        private Point offset = new Point();
        private void labVer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For example, with Left 100 and cursor X 150, offset.X is −50; if the cursor
                // moves to 170, MouseMove sets Left to 120, keeping the grab point under the
                // cursor.
                offset.X = Left - Cursor.Position.X;
                offset.Y = Top - Cursor.Position.Y;
            }
        }

        private void labVer_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags move the form; the offset is recorded only for left presses,
            // so no other button can use it.
            if (e.Button == MouseButtons.Left)
            {
                Top = Cursor.Position.Y + offset.Y;
                Left = Cursor.Position.X + offset.X;
            }
        }

        private void linkPL_Click(object sender, EventArgs e)
        {
            // Each footer link hands its prebuilt URL to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start(urlPL);
        }

        private void linkSX_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(urlSX);
        }

        private void linkJL_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(urlJL);
        }

        private void linkYQ_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(urlYQ);
        }

        private void linkPL_MouseEnter(object sender, EventArgs e)
        {
            // Hover handlers cast sender to LinkLabel, so they must only be wired to LinkLabel
            // controls. They turn the link blue and show the "_hov" image; MouseLeave restores
            // ActiveCaption, the designer's initial LinkColor.
            LinkLabel link = (LinkLabel) sender;
            link.LinkColor = Color.Blue;
            link.Image=Properties.Resources.icon01_hov;
        }

        private void linkPL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(urlPL);
        }

        private void linkPL_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = SystemColors.ActiveCaption;
            link.Image = Properties.Resources.icon01;
        }

        private void linkSX_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = Color.Blue;
            link.Image = Properties.Resources.icon02_hov;
        }

        private void linkSX_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = SystemColors.ActiveCaption;
            link.Image = Properties.Resources.icon02;
        }

        private void linkJL_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = Color.Blue;
            link.Image = Properties.Resources.icon03_hov;
        }

        private void linkJL_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = SystemColors.ActiveCaption;
            link.Image = Properties.Resources.icon03;
        }

        private void linkYQ_MouseEnter(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = Color.Blue;
            link.Image = Properties.Resources.icon04_hov;
        }

        private void linkYQ_MouseLeave(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            link.LinkColor = SystemColors.ActiveCaption;
            link.Image = Properties.Resources.icon04;
        }

        private void linkSX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(urlSX);
        }

        private void linkJL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(urlJL);
        }

        private void linkYQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(urlYQ);
        }

        private void linkQQ_Click(object sender, EventArgs e)
        {
            // linkQQ and linkWB are plain Labels, so only their Click event opens their addresses.
            System.Diagnostics.Process.Start(urlQQ);
        }

        private void linkWB_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(urlSina);
        }
        #endregion
    }
    #region 界面设计器代码

    partial class FrmDrawPipeReg
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrawPipeReg));
            this.cdgColor = new System.Windows.Forms.ColorDialog();
            this.btnColor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLineWidth = new System.Windows.Forms.ComboBox();
            this.btnJCGX = new System.Windows.Forms.Button();
            this.btnPickPL = new System.Windows.Forms.Button();
            this.btnTJ = new System.Windows.Forms.Button();
            this.grpGuanXian = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpJiaoChaGuanXian = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkDim = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPipTextHight = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tipTxt = new System.Windows.Forms.ToolTip(this.components);
            this.linkQQ = new System.Windows.Forms.Label();
            this.linkWB = new System.Windows.Forms.Label();
            this.Help = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.linkYQ = new System.Windows.Forms.LinkLabel();
            this.linkJL = new System.Windows.Forms.LinkLabel();
            this.linkSX = new System.Windows.Forms.LinkLabel();
            this.linkPL = new System.Windows.Forms.LinkLabel();
            this.btnExit = new System.Windows.Forms.Label();
            this.uC_Set1 = new AppRole.UC_Set();
            this.labVer = new System.Windows.Forms.Label();
            this.grpGuanXian.SuspendLayout();
            this.grpJiaoChaGuanXian.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Fuchsia;
            this.btnColor.Location = new System.Drawing.Point(91, 51);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(112, 22);
            this.btnColor.TabIndex = 11;
            this.tipTxt.SetToolTip(this.btnColor, "设置提取管线后的颜色");
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(22, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "管线颜色";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(22, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "管线线宽";
            // 
            // cmbLineWidth
            // 
            this.cmbLineWidth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbLineWidth.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmbLineWidth.Items.AddRange(new object[] {
            "0",
            "0.50",
            "0.75",
            "1.00",
            "1.50",
            "2.00",
            "3.00"});
            this.cmbLineWidth.Location = new System.Drawing.Point(91, 83);
            this.cmbLineWidth.Name = "cmbLineWidth";
            this.cmbLineWidth.Size = new System.Drawing.Size(112, 22);
            this.cmbLineWidth.TabIndex = 8;
            this.cmbLineWidth.Text = "0.50";
            this.tipTxt.SetToolTip(this.cmbLineWidth, "设置提取管线后的线宽");
            this.cmbLineWidth.SelectedIndexChanged += new System.EventHandler(this.cmbLineWidth_SelectedIndexChanged);
            this.cmbLineWidth.SelectedValueChanged += new System.EventHandler(this.cmbLineWidth_SelectedValueChanged);
            this.cmbLineWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLineWidth_KeyPress);
            // 
            // btnJCGX
            // 
            this.btnJCGX.ForeColor = System.Drawing.Color.Transparent;
            this.btnJCGX.Image = global::PipeLine.Properties.Resources.guanxian_hov_btn02;
            this.btnJCGX.Location = new System.Drawing.Point(43, 44);
            this.btnJCGX.Name = "btnJCGX";
            this.btnJCGX.Size = new System.Drawing.Size(120, 25);
            this.btnJCGX.TabIndex = 6;
            this.btnJCGX.UseVisualStyleBackColor = true;
            this.btnJCGX.Click += new System.EventHandler(this.btnJCGX_Click);
            // 
            // btnPickPL
            // 
            this.btnPickPL.Image = global::PipeLine.Properties.Resources.guanxian_hov_btn01;
            this.btnPickPL.Location = new System.Drawing.Point(25, 125);
            this.btnPickPL.Name = "btnPickPL";
            this.btnPickPL.Size = new System.Drawing.Size(178, 25);
            this.btnPickPL.TabIndex = 7;
            this.tipTxt.SetToolTip(this.btnPickPL, "选择图面已有多段线");
            this.btnPickPL.UseVisualStyleBackColor = true;
            this.btnPickPL.Click += new System.EventHandler(this.btnPickPL_Click);
            // 
            // btnTJ
            // 
            this.btnTJ.Image = global::PipeLine.Properties.Resources.guanxian_hov_btn03;
            this.btnTJ.Location = new System.Drawing.Point(43, 83);
            this.btnTJ.Name = "btnTJ";
            this.btnTJ.Size = new System.Drawing.Size(120, 25);
            this.btnTJ.TabIndex = 6;
            this.tipTxt.SetToolTip(this.btnTJ, "选择已提取的管线");
            this.btnTJ.UseVisualStyleBackColor = true;
            this.btnTJ.Click += new System.EventHandler(this.btnTJ_Click);
            // 
            // grpGuanXian
            // 
            this.grpGuanXian.BackColor = System.Drawing.Color.Transparent;
            this.grpGuanXian.Controls.Add(this.label3);
            this.grpGuanXian.Controls.Add(this.label6);
            this.grpGuanXian.Controls.Add(this.btnPickPL);
            this.grpGuanXian.Controls.Add(this.cmbLineWidth);
            this.grpGuanXian.Controls.Add(this.label1);
            this.grpGuanXian.Controls.Add(this.btnColor);
            this.grpGuanXian.Controls.Add(this.label2);
            this.grpGuanXian.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpGuanXian.Location = new System.Drawing.Point(15, 34);
            this.grpGuanXian.Name = "grpGuanXian";
            this.grpGuanXian.Size = new System.Drawing.Size(235, 177);
            this.grpGuanXian.TabIndex = 13;
            this.grpGuanXian.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(32, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 12;
            this.label3.Text = "提取图面管线";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(11, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 13;
            this.label6.Text = "①";
            // 
            // grpJiaoChaGuanXian
            // 
            this.grpJiaoChaGuanXian.BackColor = System.Drawing.Color.Transparent;
            this.grpJiaoChaGuanXian.Controls.Add(this.label4);
            this.grpJiaoChaGuanXian.Controls.Add(this.label7);
            this.grpJiaoChaGuanXian.Controls.Add(this.chkDim);
            this.grpJiaoChaGuanXian.Controls.Add(this.label5);
            this.grpJiaoChaGuanXian.Controls.Add(this.txtPipTextHight);
            this.grpJiaoChaGuanXian.Controls.Add(this.btnTJ);
            this.grpJiaoChaGuanXian.Controls.Add(this.btnJCGX);
            this.grpJiaoChaGuanXian.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpJiaoChaGuanXian.Location = new System.Drawing.Point(270, 34);
            this.grpJiaoChaGuanXian.Name = "grpJiaoChaGuanXian";
            this.grpJiaoChaGuanXian.Size = new System.Drawing.Size(235, 177);
            this.grpJiaoChaGuanXian.TabIndex = 13;
            this.grpJiaoChaGuanXian.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(30, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "交叉管线绘制与统计";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(7, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 14);
            this.label7.TabIndex = 14;
            this.label7.Text = "②";
            // 
            // chkDim
            // 
            this.chkDim.AutoSize = true;
            this.chkDim.Checked = true;
            this.chkDim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDim.Location = new System.Drawing.Point(43, 130);
            this.chkDim.Name = "chkDim";
            this.chkDim.Size = new System.Drawing.Size(48, 16);
            this.chkDim.TabIndex = 12;
            this.chkDim.Text = "标注";
            this.tipTxt.SetToolTip(this.chkDim, "是否显示交叉管线标注");
            this.chkDim.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(100, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 11;
            this.label5.Text = "字高";
            // 
            // txtPipTextHight
            // 
            this.txtPipTextHight.Location = new System.Drawing.Point(141, 129);
            this.txtPipTextHight.Name = "txtPipTextHight";
            this.txtPipTextHight.Size = new System.Drawing.Size(44, 21);
            this.txtPipTextHight.TabIndex = 10;
            this.txtPipTextHight.Text = "3";
            this.txtPipTextHight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPipTextHight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPipTextHight_KeyPress);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::PipeLine.Properties.Resources.btn_11;
            this.btnClose.Location = new System.Drawing.Point(396, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tipTxt
            // 
            this.tipTxt.AutoPopDelay = 4000;
            this.tipTxt.InitialDelay = 500;
            this.tipTxt.ReshowDelay = 100;
            // 
            // linkQQ
            // 
            this.linkQQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkQQ.Image = global::PipeLine.Properties.Resources.weibo_icon02;
            this.linkQQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkQQ.Location = new System.Drawing.Point(477, 11);
            this.linkQQ.Name = "linkQQ";
            this.linkQQ.Size = new System.Drawing.Size(25, 20);
            this.linkQQ.TabIndex = 18;
            this.linkQQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tipTxt.SetToolTip(this.linkQQ, "访问PYC腾讯微博");
            this.linkQQ.Click += new System.EventHandler(this.linkQQ_Click);
            // 
            // linkWB
            // 
            this.linkWB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkWB.Image = global::PipeLine.Properties.Resources.weibo_icon01;
            this.linkWB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkWB.Location = new System.Drawing.Point(448, 11);
            this.linkWB.Name = "linkWB";
            this.linkWB.Size = new System.Drawing.Size(25, 20);
            this.linkWB.TabIndex = 18;
            this.linkWB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tipTxt.SetToolTip(this.linkWB, "访问PYC新浪微博");
            this.linkWB.Click += new System.EventHandler(this.linkWB_Click);
            // 
            // Help
            // 
            this.Help.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Help.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Help.Image = global::PipeLine.Properties.Resources.question;
            this.Help.Location = new System.Drawing.Point(456, 1);
            this.Help.Name = "Help";
            this.Help.Size = new System.Drawing.Size(26, 17);
            this.Help.TabIndex = 20;
            this.Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipTxt.SetToolTip(this.Help, "用户手册");
            this.Help.Click += new System.EventHandler(this.Help_Click);
            this.Help.MouseEnter += new System.EventHandler(this.Help_MouseEnter);
            this.Help.MouseLeave += new System.EventHandler(this.Help_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.linkQQ);
            this.panel2.Controls.Add(this.linkWB);
            this.panel2.Controls.Add(this.linkYQ);
            this.panel2.Controls.Add(this.linkJL);
            this.panel2.Controls.Add(this.linkSX);
            this.panel2.Controls.Add(this.linkPL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 40);
            this.panel2.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Image = global::PipeLine.Properties.Resources.guanzhu_icon;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(402, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 19);
            this.label8.TabIndex = 19;
            this.label8.Text = "关注";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkYQ
            // 
            this.linkYQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkYQ.ForeColor = System.Drawing.Color.Transparent;
            this.linkYQ.Image = ((System.Drawing.Image)(resources.GetObject("linkYQ.Image")));
            this.linkYQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkYQ.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkYQ.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.linkYQ.Location = new System.Drawing.Point(181, 11);
            this.linkYQ.Name = "linkYQ";
            this.linkYQ.Size = new System.Drawing.Size(51, 21);
            this.linkYQ.TabIndex = 17;
            this.linkYQ.TabStop = true;
            this.linkYQ.Text = " ";
            this.linkYQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkYQ.UseMnemonic = false;
            this.linkYQ.Click += new System.EventHandler(this.linkYQ_Click);
            this.linkYQ.MouseEnter += new System.EventHandler(this.linkYQ_MouseEnter);
            this.linkYQ.MouseLeave += new System.EventHandler(this.linkYQ_MouseLeave);
            // 
            // linkJL
            // 
            this.linkJL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkJL.ForeColor = System.Drawing.Color.Transparent;
            this.linkJL.Image = ((System.Drawing.Image)(resources.GetObject("linkJL.Image")));
            this.linkJL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkJL.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkJL.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.linkJL.Location = new System.Drawing.Point(127, 11);
            this.linkJL.Name = "linkJL";
            this.linkJL.Size = new System.Drawing.Size(51, 21);
            this.linkJL.TabIndex = 17;
            this.linkJL.TabStop = true;
            this.linkJL.Text = " ";
            this.linkJL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkJL.UseMnemonic = false;
            this.linkJL.Click += new System.EventHandler(this.linkJL_Click);
            this.linkJL.MouseEnter += new System.EventHandler(this.linkJL_MouseEnter);
            this.linkJL.MouseLeave += new System.EventHandler(this.linkJL_MouseLeave);
            // 
            // linkSX
            // 
            this.linkSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkSX.ForeColor = System.Drawing.Color.Transparent;
            this.linkSX.Image = ((System.Drawing.Image)(resources.GetObject("linkSX.Image")));
            this.linkSX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSX.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSX.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.linkSX.Location = new System.Drawing.Point(73, 11);
            this.linkSX.Name = "linkSX";
            this.linkSX.Size = new System.Drawing.Size(51, 21);
            this.linkSX.TabIndex = 17;
            this.linkSX.TabStop = true;
            this.linkSX.Text = " ";
            this.linkSX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkSX.UseMnemonic = false;
            this.linkSX.Click += new System.EventHandler(this.linkSX_Click);
            this.linkSX.MouseEnter += new System.EventHandler(this.linkSX_MouseEnter);
            this.linkSX.MouseLeave += new System.EventHandler(this.linkSX_MouseLeave);
            // 
            // linkPL
            // 
            this.linkPL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkPL.ForeColor = System.Drawing.Color.Transparent;
            this.linkPL.Image = ((System.Drawing.Image)(resources.GetObject("linkPL.Image")));
            this.linkPL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPL.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkPL.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.linkPL.Location = new System.Drawing.Point(19, 11);
            this.linkPL.Name = "linkPL";
            this.linkPL.Size = new System.Drawing.Size(51, 21);
            this.linkPL.TabIndex = 17;
            this.linkPL.TabStop = true;
            this.linkPL.Text = " ";
            this.linkPL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkPL.UseMnemonic = false;
            this.linkPL.Click += new System.EventHandler(this.linkPL_Click);
            this.linkPL.MouseEnter += new System.EventHandler(this.linkPL_MouseEnter);
            this.linkPL.MouseLeave += new System.EventHandler(this.linkPL_MouseLeave);
            // 
            // btnExit
            // 
            this.btnExit.Image = global::PipeLine.Properties.Resources.login_closed;
            this.btnExit.Location = new System.Drawing.Point(487, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(26, 17);
            this.btnExit.TabIndex = 18;
            this.btnExit.Click += new System.EventHandler(this.btnClose_Click);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnExit_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnExit_MouseLeave);
            // 
            // uC_Set1
            // 
            this.uC_Set1.BackColor = System.Drawing.Color.Transparent;
            this.uC_Set1.Location = new System.Drawing.Point(425, 1);
            this.uC_Set1.Margin = new System.Windows.Forms.Padding(0);
            this.uC_Set1.Name = "uC_Set1";
            this.uC_Set1.Size = new System.Drawing.Size(26, 18);
            this.uC_Set1.TabIndex = 21;
            this.uC_Set1.Load += new System.EventHandler(this.uC_Set1_Load);
            // 
            // labVer
            // 
            this.labVer.AutoSize = true;
            this.labVer.BackColor = System.Drawing.Color.Transparent;
            this.labVer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVer.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labVer.Location = new System.Drawing.Point(144, 9);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(0, 14);
            this.labVer.TabIndex = 22;
            this.labVer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labVer_MouseDown);
            this.labVer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labVer_MouseMove);
            // 
            // FrmDrawPipeReg
            // 
            this.AcceptButton = this.btnPickPL;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PipeLine.Properties.Resources.guan_bg01;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 330);
            this.ControlBox = false;
            this.Controls.Add(this.labVer);
            this.Controls.Add(this.uC_Set1);
            this.Controls.Add(this.Help);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpJiaoChaGuanXian);
            this.Controls.Add(this.grpGuanXian);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(520, 330);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 330);
            this.Name = "FrmDrawPipeReg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PYC市政工具集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDrawPipeReg_FormClosing);
            this.DoubleClick += new System.EventHandler(this.FrmDrawPipeReg_DoubleClick);
            this.grpGuanXian.ResumeLayout(false);
            this.grpGuanXian.PerformLayout();
            this.grpJiaoChaGuanXian.ResumeLayout(false);
            this.grpJiaoChaGuanXian.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    #endregion
}
