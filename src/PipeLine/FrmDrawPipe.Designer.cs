namespace PipeLine
{
    partial class FrmDrawPipe
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrawPipe));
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
            this.chkDim = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPipTextHight = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tipTxt = new System.Windows.Forms.ToolTip(this.components);
            this.linkWB = new System.Windows.Forms.Label();
            this.linkQQ = new System.Windows.Forms.Label();
            this.Help = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.linkYQ = new System.Windows.Forms.Label();
            this.linkJL = new System.Windows.Forms.Label();
            this.linkSX = new System.Windows.Forms.Label();
            this.linkPL = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.uC_Set1 = new AppRole.UC_Set();
            this.labVer = new System.Windows.Forms.Label();
            this.grpGuanXian.SuspendLayout();
            this.grpJiaoChaGuanXian.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.cmbLineWidth.ForeColor = System.Drawing.Color.Black;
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
            this.grpGuanXian.Controls.Add(this.btnPickPL);
            this.grpGuanXian.Controls.Add(this.label6);
            this.grpGuanXian.Controls.Add(this.cmbLineWidth);
            this.grpGuanXian.Controls.Add(this.label1);
            this.grpGuanXian.Controls.Add(this.btnColor);
            this.grpGuanXian.Controls.Add(this.label2);
            this.grpGuanXian.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpGuanXian.Location = new System.Drawing.Point(9, 102);
            this.grpGuanXian.Name = "grpGuanXian";
            this.grpGuanXian.Size = new System.Drawing.Size(246, 177);
            this.grpGuanXian.TabIndex = 13;
            this.grpGuanXian.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(27, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "提取图面管线";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 11;
            this.label6.Text = "①";
            // 
            // grpJiaoChaGuanXian
            // 
            this.grpJiaoChaGuanXian.BackColor = System.Drawing.Color.Transparent;
            this.grpJiaoChaGuanXian.Controls.Add(this.label4);
            this.grpJiaoChaGuanXian.Controls.Add(this.chkDim);
            this.grpJiaoChaGuanXian.Controls.Add(this.label5);
            this.grpJiaoChaGuanXian.Controls.Add(this.label7);
            this.grpJiaoChaGuanXian.Controls.Add(this.txtPipTextHight);
            this.grpJiaoChaGuanXian.Controls.Add(this.btnTJ);
            this.grpJiaoChaGuanXian.Controls.Add(this.btnJCGX);
            this.grpJiaoChaGuanXian.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpJiaoChaGuanXian.Location = new System.Drawing.Point(265, 102);
            this.grpJiaoChaGuanXian.Name = "grpJiaoChaGuanXian";
            this.grpJiaoChaGuanXian.Size = new System.Drawing.Size(246, 177);
            this.grpJiaoChaGuanXian.TabIndex = 13;
            this.grpJiaoChaGuanXian.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(29, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "交叉管线绘制与统计";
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
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "②";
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
            this.btnClose.Location = new System.Drawing.Point(416, 287);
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
            // linkWB
            // 
            this.linkWB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkWB.Image = global::PipeLine.Properties.Resources.weibo_icon01;
            this.linkWB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkWB.Location = new System.Drawing.Point(461, 11);
            this.linkWB.Name = "linkWB";
            this.linkWB.Size = new System.Drawing.Size(25, 21);
            this.linkWB.TabIndex = 18;
            this.linkWB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tipTxt.SetToolTip(this.linkWB, "访问PYC新浪微博");
            this.linkWB.Click += new System.EventHandler(this.linkWB_Click);
            // 
            // linkQQ
            // 
            this.linkQQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkQQ.Image = global::PipeLine.Properties.Resources.weibo_icon02;
            this.linkQQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkQQ.Location = new System.Drawing.Point(486, 11);
            this.linkQQ.Name = "linkQQ";
            this.linkQQ.Size = new System.Drawing.Size(25, 21);
            this.linkQQ.TabIndex = 18;
            this.linkQQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tipTxt.SetToolTip(this.linkQQ, "访问PYC腾讯微博");
            this.linkQQ.Click += new System.EventHandler(this.linkQQ_Click);
            // 
            // Help
            // 
            this.Help.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Help.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Help.Image = global::PipeLine.Properties.Resources.question;
            this.Help.Location = new System.Drawing.Point(454, 0);
            this.Help.Name = "Help";
            this.Help.Size = new System.Drawing.Size(26, 17);
            this.Help.TabIndex = 18;
            this.Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tipTxt.SetToolTip(this.Help, "用户手册");
            this.Help.Click += new System.EventHandler(this.Help_Click);
            this.Help.MouseEnter += new System.EventHandler(this.Help_MouseEnter);
            this.Help.MouseLeave += new System.EventHandler(this.Help_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 60);
            this.panel1.TabIndex = 15;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(520, 60);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("http://www.vendor.example/AppAD.aspx", System.UriKind.Absolute);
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
            this.panel2.Location = new System.Drawing.Point(0, 320);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 40);
            this.panel2.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Image = global::PipeLine.Properties.Resources.guanzhu_icon;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(416, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 21);
            this.label8.TabIndex = 19;
            this.label8.Text = "关注";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkYQ
            // 
            this.linkYQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkYQ.Image = ((System.Drawing.Image)(resources.GetObject("linkYQ.Image")));
            this.linkYQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkYQ.Location = new System.Drawing.Point(171, 11);
            this.linkYQ.Name = "linkYQ";
            this.linkYQ.Size = new System.Drawing.Size(51, 21);
            this.linkYQ.TabIndex = 17;
            this.linkYQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkYQ.UseMnemonic = false;
            this.linkYQ.Click += new System.EventHandler(this.linkYQ_Click);
            this.linkYQ.MouseEnter += new System.EventHandler(this.linkYQ_MouseEnter);
            this.linkYQ.MouseLeave += new System.EventHandler(this.linkYQ_MouseLeave);
            // 
            // linkJL
            // 
            this.linkJL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkJL.Image = ((System.Drawing.Image)(resources.GetObject("linkJL.Image")));
            this.linkJL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkJL.Location = new System.Drawing.Point(117, 11);
            this.linkJL.Name = "linkJL";
            this.linkJL.Size = new System.Drawing.Size(51, 21);
            this.linkJL.TabIndex = 17;
            this.linkJL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkJL.UseMnemonic = false;
            this.linkJL.Click += new System.EventHandler(this.linkJL_Click);
            this.linkJL.MouseEnter += new System.EventHandler(this.linkJL_MouseEnter);
            this.linkJL.MouseLeave += new System.EventHandler(this.linkJL_MouseLeave);
            // 
            // linkSX
            // 
            this.linkSX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkSX.Image = ((System.Drawing.Image)(resources.GetObject("linkSX.Image")));
            this.linkSX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSX.Location = new System.Drawing.Point(63, 11);
            this.linkSX.Name = "linkSX";
            this.linkSX.Size = new System.Drawing.Size(51, 21);
            this.linkSX.TabIndex = 17;
            this.linkSX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkSX.UseMnemonic = false;
            this.linkSX.Click += new System.EventHandler(this.linkSX_Click);
            this.linkSX.MouseEnter += new System.EventHandler(this.linkSX_MouseEnter);
            this.linkSX.MouseLeave += new System.EventHandler(this.linkSX_MouseLeave);
            // 
            // linkPL
            // 
            this.linkPL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkPL.Image = ((System.Drawing.Image)(resources.GetObject("linkPL.Image")));
            this.linkPL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPL.Location = new System.Drawing.Point(10, 11);
            this.linkPL.Name = "linkPL";
            this.linkPL.Size = new System.Drawing.Size(51, 21);
            this.linkPL.TabIndex = 17;
            this.linkPL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkPL.UseMnemonic = false;
            this.linkPL.Click += new System.EventHandler(this.linkPL_Click);
            this.linkPL.MouseEnter += new System.EventHandler(this.linkPL_MouseEnter);
            this.linkPL.MouseLeave += new System.EventHandler(this.linkPL_MouseLeave);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Image = global::PipeLine.Properties.Resources.login_closed;
            this.btnExit.Location = new System.Drawing.Point(484, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(26, 17);
            this.btnExit.TabIndex = 17;
            this.btnExit.Click += new System.EventHandler(this.btnClose_Click);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnExit_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnExit_MouseLeave);
            // 
            // uC_Set1
            // 
            this.uC_Set1.BackColor = System.Drawing.Color.Transparent;
            this.uC_Set1.Location = new System.Drawing.Point(422, 0);
            this.uC_Set1.Margin = new System.Windows.Forms.Padding(0);
            this.uC_Set1.Name = "uC_Set1";
            this.uC_Set1.Size = new System.Drawing.Size(26, 18);
            this.uC_Set1.TabIndex = 19;
            this.uC_Set1.Load += new System.EventHandler(this.uC_Set1_Load);
            // 
            // labVer
            // 
            this.labVer.AutoSize = true;
            this.labVer.BackColor = System.Drawing.Color.Transparent;
            this.labVer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVer.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labVer.Location = new System.Drawing.Point(141, 10);
            this.labVer.Name = "labVer";
            this.labVer.Size = new System.Drawing.Size(0, 14);
            this.labVer.TabIndex = 20;
            this.labVer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labVer_MouseDown);
            this.labVer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labVer_MouseMove);
            // 
            // FrmDrawPipe
            // 
            this.AcceptButton = this.btnPickPL;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PipeLine.Properties.Resources.guan_bg01;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.ControlBox = false;
            this.Controls.Add(this.labVer);
            this.Controls.Add(this.uC_Set1);
            this.Controls.Add(this.Help);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpJiaoChaGuanXian);
            this.Controls.Add(this.grpGuanXian);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(520, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 360);
            this.Name = "FrmDrawPipe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PYC市政工具集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDrawPipe_FormClosing);
            this.Click += new System.EventHandler(this.btnColor_Click);
            this.grpGuanXian.ResumeLayout(false);
            this.grpGuanXian.PerformLayout();
            this.grpJiaoChaGuanXian.ResumeLayout(false);
            this.grpJiaoChaGuanXian.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkDim;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip tipTxt;
        private System.Windows.Forms.TextBox txtPipTextHight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label linkJL;
        private System.Windows.Forms.Label linkSX;
        private System.Windows.Forms.Label linkPL;
        private System.Windows.Forms.Label linkYQ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label linkQQ;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Help;
        private AppRole.UC_Set uC_Set1;
        private System.Windows.Forms.Label labVer;
        private System.Windows.Forms.Label linkWB;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Button btnJCGX;
        private System.Windows.Forms.Button btnPickPL;
        private System.Windows.Forms.Button btnTJ;
        private System.Windows.Forms.ColorDialog cdgColor;
        private System.Windows.Forms.ComboBox cmbLineWidth;
        private System.Windows.Forms.GroupBox grpGuanXian;
        private System.Windows.Forms.GroupBox grpJiaoChaGuanXian;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
