/*
 * Shows a list of JcgxXdata records in a borderless grid dialog and writes them back into the
 * active AutoCAD drawing as xrecords. The grid is bound straight to the caller's list, so cell
 * edits change those same record objects, and Save and CSV export both read the edited data. The
 * pipe-type and elevation-type columns are edited through one drop-down list laid over the clicked
 * cell. Because the form has no border, WndProc lets the user drag it by its client area.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using PipeLine.Properties;

#endregion

namespace PipeLine
{
    public class FrmJiaoChaGuanXian : Form
    {
        private const string regPrompt = "提示:未注册版,不能输出CSV文件";

        /// <summary>
        /// Same list object the caller passed in, not a copy; the grid edits these records in
        /// place.
        /// </summary>
        public readonly List<JcgxXdata> jcgxs;
        /// <summary>
        /// Its string form is the key under which SaveJcgxData stores each record's xrecord on its
        /// entity.
        /// </summary>
        private Handle _handle;

        /// <summary>
        /// After default hit-testing, a hit in the client area is reported as a caption hit, so
        /// Windows drags the borderless form; hits on controls and the close button are not client
        /// hits of the form and keep working.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    base.WndProc(ref m);
                    if ((int) m.Result == HTCLIENT)
                        m.Result = (IntPtr) HTCAPTION;
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.labPrompt = new System.Windows.Forms.Label();
            this.btnCSV = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.dgvIntersecData = new System.Windows.Forms.DataGridView();
            this.cboList = new System.Windows.Forms.ComboBox();
            this.saveCsvFile = new System.Windows.Forms.SaveFileDialog();
            this.tipExplain = new System.Windows.Forms.ToolTip(this.components);
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuanXianLeiXing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BiaoGaoLeiXing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BiaoGao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuanJing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BeiZhu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntersecData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labPrompt);
            this.panel1.Controls.Add(this.btnCSV);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 287);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 35);
            this.panel1.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::PipeLine.Properties.Resources.login_closed;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnClose.Location = new System.Drawing.Point(611, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(26, 17);
            this.btnClose.TabIndex = 13;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            // 
            // labPrompt
            // 
            this.labPrompt.Font = new System.Drawing.Font("宋体", 11F);
            this.labPrompt.ForeColor = System.Drawing.Color.DarkRed;
            this.labPrompt.Location = new System.Drawing.Point(11, 8);
            this.labPrompt.Name = "labPrompt";
            this.labPrompt.Size = new System.Drawing.Size(289, 18);
            this.labPrompt.TabIndex = 3;
            // 
            // btnCSV
            // 
            this.btnCSV.Image = global::PipeLine.Properties.Resources.btn_20;
            this.btnCSV.Location = new System.Drawing.Point(346, 4);
            this.btnCSV.Name = "btnCSV";
            this.btnCSV.Size = new System.Drawing.Size(111, 27);
            this.btnCSV.TabIndex = 2;
            this.btnCSV.UseVisualStyleBackColor = true;
            this.btnCSV.Click += new System.EventHandler(this.btnCSV_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::PipeLine.Properties.Resources.btn_17;
            this.btnSave.Location = new System.Drawing.Point(479, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(71, 27);
            this.btnSave.TabIndex = 0;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::PipeLine.Properties.Resources.btn_11;
            this.btnExit.Location = new System.Drawing.Point(572, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 27);
            this.btnExit.TabIndex = 1;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dgvIntersecData
            // 
            this.dgvIntersecData.AllowUserToAddRows = false;
            this.dgvIntersecData.AllowUserToResizeColumns = false;
            this.dgvIntersecData.AllowUserToResizeRows = false;
            this.dgvIntersecData.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.dgvIntersecData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIntersecData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xh,
            this.LiCheng,
            this.GuanXianLeiXing,
            this.BiaoGaoLeiXing,
            this.BiaoGao,
            this.GuanJing,
            this.BeiZhu});
            this.dgvIntersecData.Location = new System.Drawing.Point(0, 30);
            this.dgvIntersecData.Margin = new System.Windows.Forms.Padding(0);
            this.dgvIntersecData.MaximumSize = new System.Drawing.Size(648, 293);
            this.dgvIntersecData.MinimumSize = new System.Drawing.Size(648, 293);
            this.dgvIntersecData.Name = "dgvIntersecData";
            this.dgvIntersecData.RowHeadersVisible = false;
            this.dgvIntersecData.RowHeadersWidth = 50;
            this.dgvIntersecData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvIntersecData.RowTemplate.Height = 23;
            this.dgvIntersecData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIntersecData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvIntersecData.Size = new System.Drawing.Size(648, 293);
            this.dgvIntersecData.TabIndex = 2;
            this.dgvIntersecData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIntersecData_CellClick);
            this.dgvIntersecData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIntersecData_CellContentClick);
            // 
            // cboList
            // 
            this.cboList.FormattingEnabled = true;
            this.cboList.Location = new System.Drawing.Point(0, 266);
            this.cboList.Name = "cboList";
            this.cboList.Size = new System.Drawing.Size(113, 20);
            this.cboList.TabIndex = 4;
            this.cboList.Visible = false;
            this.cboList.SelectedIndexChanged += new System.EventHandler(this.cboList_SelectedIndexChanged);
            this.cboList.Leave += new System.EventHandler(this.cboList_SelectedIndexChanged);
            // 
            // saveCsvFile
            // 
            this.saveCsvFile.DefaultExt = "csv";
            this.saveCsvFile.Filter = "Excel CSV 文件|*.csv";
            // 
            // xh
            // 
            this.xh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.xh.FillWeight = 284.264F;
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.xh.Width = 40;
            // 
            // LiCheng
            // 
            this.LiCheng.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.LiCheng.FillWeight = 226.2509F;
            this.LiCheng.HeaderText = "里程";
            this.LiCheng.Name = "LiCheng";
            this.LiCheng.ReadOnly = true;
            this.LiCheng.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LiCheng.Width = 80;
            // 
            // GuanXianLeiXing
            // 
            this.GuanXianLeiXing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GuanXianLeiXing.FillWeight = 0.6703632F;
            this.GuanXianLeiXing.HeaderText = "管线类型";
            this.GuanXianLeiXing.Name = "GuanXianLeiXing";
            this.GuanXianLeiXing.ReadOnly = true;
            this.GuanXianLeiXing.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // BiaoGaoLeiXing
            // 
            this.BiaoGaoLeiXing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BiaoGaoLeiXing.FillWeight = 1.668293F;
            this.BiaoGaoLeiXing.HeaderText = "标高类型";
            this.BiaoGaoLeiXing.Name = "BiaoGaoLeiXing";
            this.BiaoGaoLeiXing.ReadOnly = true;
            this.BiaoGaoLeiXing.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // BiaoGao
            // 
            this.BiaoGao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BiaoGao.FillWeight = 4.221439F;
            this.BiaoGao.HeaderText = "标高";
            this.BiaoGao.Name = "BiaoGao";
            this.BiaoGao.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BiaoGao.Width = 75;
            // 
            // GuanJing
            // 
            this.GuanJing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GuanJing.FillWeight = 38.41095F;
            this.GuanJing.HeaderText = "管径\\管尺寸\\沟断面";
            this.GuanJing.Name = "GuanJing";
            this.GuanJing.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GuanJing.Width = 150;
            // 
            // BeiZhu
            // 
            this.BeiZhu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BeiZhu.FillWeight = 144.5141F;
            this.BeiZhu.HeaderText = "备注";
            this.BeiZhu.Name = "BeiZhu";
            this.BeiZhu.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // FrmJiaoChaGuanXian
            // 
            this.AcceptButton = this.btnCSV;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PipeLine.Properties.Resources.shizheng_bg01;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(648, 322);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvIntersecData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(648, 322);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(648, 322);
            this.Name = "FrmJiaoChaGuanXian";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "交叉管线统计";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIntersecData)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A rightFlag of 0 leaves the CSV button visible but disabled, showing text instead of its
        /// image. AutoGenerateColumns is turned off so the grid keeps only the seven designer
        /// columns, each mapped to a JcgxXdata property below.
        /// </summary>
        public FrmJiaoChaGuanXian(ref List<JcgxXdata> jcs, Handle handle, int rightFlag)
        {
            InitializeComponent();
            if (rightFlag == 0)
            {
                btnCSV.Image        = null;
                btnCSV.Text         = "输出CSV文件";
                btnCSV.Enabled      = false;
            }
            _handle             = handle;
            jcgxs               = jcs;
            dgvIntersecData.AutoGenerateColumns = false;
            dgvIntersecData.DataSource  = jcs;

            dgvIntersecData.Columns["xh"].DataPropertyName          = "Xh";
            dgvIntersecData.Columns["LiCheng"].DataPropertyName     = "LiCheng";
            dgvIntersecData.Columns["GuanXianLeiXing"].DataPropertyName  = "GuanXianLeiXing";
            dgvIntersecData.Columns["BiaoGaoLeiXing"].DataPropertyName  = "BiaoGaoLeiXing";
            dgvIntersecData.Columns["BiaoGao"].DataPropertyName     = "BiaoGao";
            dgvIntersecData.Columns["GuanJing"].DataPropertyName    = "GuanJing";
            dgvIntersecData.Columns["BeiZhu"].DataPropertyName      = "BeiZhu";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveJcgxData();
            labPrompt.Text  = "数据已保存!";
        }

        /// <summary>
        /// For each record, finds the entity by its LineHandle in the active drawing, opens it for
        /// write and stores the record as an xrecord keyed by _handle. The document is locked while
        /// writing, and Commit runs only after the loop, so an exception on any record skips the
        /// commit.
        /// </summary>
        public void SaveJcgxData()
        {
            var doc             = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            var db              = doc.Database;
            using (doc.LockDocument())
            using (var trans    = CommonFunc.CurrentTransaction())
            {
                foreach (var jcgx in jcgxs)
                {
                    var objH        = jcgx.Intersec.LineHandle;
                    var resbuf      =CommonFunc.JcgxXdata2ResultBuffer(jcgx);
                    var objId       = db.GetObjectId(false, objH, 0);
                    var obj         = trans.GetObject(objId, OpenMode.ForWrite);
                    CommonFunc.SaveXRecord(obj, resbuf, _handle.ToString(), trans);
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Columns 2 (pipe type) and 3 (elevation type) get the drop-down list prefilled with the
        /// cell's text; a click on any other column hides and empties it.
        /// </summary>
        private void dgvIntersecData_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            labPrompt.Text      = "";
            int columnIndex     = e.ColumnIndex;           
            int rowIndex        = e.RowIndex;

            string cellTxt      = dgvIntersecData.CurrentCell.Value as string ?? "";

            var rect            = dgvIntersecData.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            if (columnIndex == 2)
                cboListRePosition(rect, cboList, JcgxPromgroData.PipeTypes, cellTxt);
            else if (columnIndex == 3)
                cboListRePosition(rect, cboList, JcgxPromgroData.ElevnTypes, cellTxt);
            else
                cboListNonVisibleNonData();            
        }

        /// <summary>
        /// The cell rectangle is relative to the grid, but the list belongs to the form, where the
        /// grid starts 30 pixels down, so a cell with Top 23 places the list at 53.
        /// </summary>
        private void cboListRePosition(Rectangle rect, ComboBox cboList, List<string> data, string txt)
        {
            cboList.Left        = rect.Left;
            cboList.Top         = rect.Top + 30;
            cboList.Width       = rect.Width;
            cboList.Height      = rect.Height;
            cboList.Visible     = true;
            // Setting DataSource and Text changes the selection, so the handler is taken off
            // meanwhile: otherwise it would write the first item into the cell and hide the list.
            cboList.SelectedIndexChanged -= cboList_SelectedIndexChanged;
            cboList.DataSource  = data;
            cboList.Text        = txt;
            cboList.SelectedIndexChanged += cboList_SelectedIndexChanged;

            cboList.Select();
        }

        /// <summary>
        /// Clearing DataSource lets the next click bind a different list.
        /// </summary>
        private void cboListNonVisibleNonData()
        {
            cboList.Visible     = false;
            cboList.Text        = "";
            cboList.DataSource  = null;
        }

        /// <summary>
        /// The default CSV name comes from the drawing path, so plan.dwg suggests plan.csv in the
        /// same folder. After a confirmed export, the records are also saved into the drawing.
        /// </summary>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            string fname        = CommonFunc.CurrentDatabase().Filename;

            string dir          = System.IO.Path.GetDirectoryName(fname);
            string name         = System.IO.Path.GetFileNameWithoutExtension(fname) + ".csv";
            saveCsvFile.InitialDirectory = dir;
            saveCsvFile.FileName    = name;

            if (saveCsvFile.ShowDialog() == DialogResult.OK)
            {
                string flPath       = saveCsvFile.FileName;
                CommonFunc.DataGridView2Csv(dgvIntersecData, flPath, "序号,里程,管线类型,标高类型,标高,管径,备注");
                SaveJcgxData();
            }            
        }

        /// <summary>
        /// Also runs on Leave, so leaving the list commits its text. The value is written only when
        /// the current cell is in column 2 or 3, so a stray event from another column changes
        /// nothing.
        /// </summary>
        private void cboList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int colIndex        = dgvIntersecData.CurrentCell.ColumnIndex;

            if (colIndex == 2 || colIndex == 3)
            {
                dgvIntersecData.CurrentCell.Value   = cboList.Text;
                cboList.Visible     = false;
            }          
        }

        /// <summary>
        /// Both the Exit button and the borderless close button end here.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvIntersecData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region	窗体移动代码

        /// <summary>
        /// Win32 hit-test message and two of its results, used by WndProc.
        /// </summary>
        private const int WM_NCHITTEST  = 0x0084;
        private const int HTCLIENT      = 0x0001;
        private const int HTCAPTION     = 0x0002;

        /// <summary>
        /// Swaps in the hover image; MouseLeave restores the normal one.
        /// </summary>
        private void btnClose_MouseEnter(object sender, EventArgs e)

        {

            btnClose.BackgroundImage = global::PipeLine.Properties.Resources.login_closed_hov;

        }

        private void btnClose_MouseLeave(object sender, EventArgs e)

        {

            btnClose.BackgroundImage = global::PipeLine.Properties.Resources.login_closed;

        }

        #endregion	
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn LiCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuanXianLeiXing;
        private System.Windows.Forms.DataGridViewTextBoxColumn BiaoGaoLeiXing;
        private System.Windows.Forms.DataGridViewTextBoxColumn BiaoGao;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuanJing;
        private System.Windows.Forms.DataGridViewTextBoxColumn BeiZhu;
        private System.Windows.Forms.Label labPrompt;
        private System.Windows.Forms.ToolTip tipExplain;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCSV;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvIntersecData;
        /// <summary>
        /// A single list shared by both editable columns; it is re-bound to the right item list on
        /// each click.
        /// </summary>
        private System.Windows.Forms.ComboBox cboList;
        private System.Windows.Forms.SaveFileDialog saveCsvFile;
    }
}
