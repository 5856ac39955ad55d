/*
 * Lists EDI CSV file records from a database view and lets the user open their details, build a
 * sales order from one record, preview a report or compare two records. Once the form is shown,
 * timer2 opens the query-condition dialog. If the user confirms, timer2 enables timer1, whose tick
 * runs Display. Display reads the SQL built by frmCondition, binds the result to grdMain, then
 * draws bill separator lines and refreshes the totals row in grdSum through oSumGrid. Order
 * generation takes its customer from txtHCusID.Tag, maps each part number to a material, and saves
 * through the shared BillNew object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// EDI_NORDEVIK_EnvelopRecList 的摘要说明。
    /// </summary>
    public partial class EDI_NORDEVIK_EnvelopRecList : System.Windows.Forms.Form
    {
        public const string ModName = "5";
        /// <summary>
        /// These permission keys go to ClsPub.Security_Log: the Edit key guards deletion, and the
        /// Check key guards both checking and unchecking.
        /// </summary>
        public const string ModRightName = "EDI_NORDEVIK_EnvelopRecList";
        public const string ModRightNameEdit = "EDI_NORDEVIK_EnvelopRecList_Edit";
        public const string ModRightNameCheck = "EDI_NORDEVIK_EnvelopRecList_Check";
        public const string ModRightNameClose = "EDI_NORDEVIK_EnvelopRecList_Close";
        public const string ModRightNameDelete = "EDI_NORDEVIK_EnvelopRecList_Delete";
        /// <summary>
        /// Display queries this view, and cx_Click and timer2_Tick pass it to the condition dialog.
        /// </summary>
        public string ViewName = "h_v_EDI_NORDEVIK_EnvelopRecList";
        public string ModCaption = "CSV文件列表";

        #region 控件

        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        public Timer timer1;
        private ToolStripButton sx;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private Timer timer2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton dc;
        private Button cmdHCusID;
        private TextBox txtHCusID;
        private Label label7;
        /// <summary>
        /// A new dialog replaces this on every query. Display and GraphLine read its SqlStr,
        /// txtFrozenCol and cmbHComplete, so it must hold the last confirmed conditions.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        private ToolStripButton cy;
        private gregn6Lib.GridppReport Report;
       

        #endregion
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //调用单据窗口
        public Kf_EntrustInBill_K3 oFrm;
        //单据业务
        private DAL.ClsKf_EntrustInBill_K3 oBill = new DAL.ClsKf_EntrustInBill_K3();
        /// <summary>
        /// Load wires this to grdMain and grdSum. Total then uses it to rebuild the totals row.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
       
        /// <summary>
        /// One instance serves every order-generation click. xz_Click reassigns each header field
        /// it uses and replaces DetailColl each time, so nothing from the previous order is carried
        /// forward through those members.
        /// </summary>
        public DAL.ClsXs_SeOrderBill_K3 BillNew=new DAL.ClsXs_SeOrderBill_K3();
        public EDI_NORDEVIK_EnvelopRecList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EDI_NORDEVIK_EnvelopRecList));
            this.pPic = new System.Windows.Forms.Panel();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.cy = new System.Windows.Forms.ToolStripButton();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.cmdHCusID);
            this.pPic.Controls.Add(this.txtHCusID);
            this.pPic.Controls.Add(this.label7);
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(906, 53);
            this.pPic.TabIndex = 15;
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(614, 15);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 202;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // txtHCusID
            // 
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(279, 15);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(341, 21);
            this.txtHCusID.TabIndex = 201;
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 200;
            this.label7.Text = "客户名称";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(692, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 53);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(24, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(24, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 12);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(98, 21);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.xz,
            this.dj,
            this.sc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.cy,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(906, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(56, 47);
            this.xz.Text = "生成订单";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ((System.Drawing.Image)(resources.GetObject("dj.Image")));
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "明细";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Visible = false;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator5.Visible = false;
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(36, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Visible = false;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 103);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(906, 409);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(772, 146);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 512);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(906, 19);
            this.grdSum.TabIndex = 47;
            // 
            // cy
            // 
            this.cy.AutoSize = false;
            this.cy.Image = ((System.Drawing.Image)(resources.GetObject("cy.Image")));
            this.cy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cy.Name = "cy";
            this.cy.Size = new System.Drawing.Size(35, 47);
            this.cy.Text = "差异";
            this.cy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cy.Click += new System.EventHandler(this.cy_Click);
            // 
            // EDI_NORDEVIK_EnvelopRecList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 531);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Name = "EDI_NORDEVIK_EnvelopRecList";
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EDI_NORDEVIK_EnvelopRecList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Applies the column layout saved under this form's Name. It runs on load and again before
        /// each timer-driven Display.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        /// <summary>
        /// 显示列表
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            System.Data.DataSet oDs = new System.Data.DataSet();
            string sqlExt = "";
            String id = "";
            // If the user has not confirmed any conditions yet, the method returns and the grid is
            // left unchanged.
            if (frmCondition.SqlStr.Trim().Length == 0)
                return;

            sqlExt = frmCondition.SqlStr + id+" order by HInterID ";
            // On failure the result is null and ClsPub.sExeReturnInfo holds the reason, which is
            // appended to the message.
            oDs = oCn.RunProcReturn(sqlExt, ViewName,ref Pub_Class.ClsPub.sExeReturnInfo);
            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = oDs.Tables[0].DefaultView;

            string s = "";
            // GetTotalCols returns a comma-separated list of column names. It is split into an
            // array because BuildTotalCols takes one name per element.
            s = DBUtility.Gy_BaseFun.GetTotalCols(oDs);//得到合计行
            string[] sgrid;
            char[] charSeparator = new char[] { ',' };
            sgrid = s.Split(charSeparator);
            oSumGrid.BuildTotalCols(sgrid);
            // The frozen-column count is typed text in the dialog, so it goes through isInt.
            int frozenCols = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);//冻结列

            string BillState = frmCondition.cmbHComplete.Text;//单据状态
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, BillState, frozenCols);

            // GraphLine and Total read column indexes and row counts, so they must run after
            // DataSource is bound.
            GraphLine();//画线
            Total();
        }

        /// <summary>
        /// 定时器
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            // The timer switches itself off first, so each enable produces exactly one reload.
            // sx_Click and timer2_Tick re-enable it.
            timer1.Enabled = false;
            initGrid();
            Display();


        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

       
        /// <summary>
        /// 刷新
        /// </summary>
        private void sx_Click(object sender, System.EventArgs e)
        {
            // A refresh re-runs the last confirmed conditions on the next tick instead of opening
            // the dialog again.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 显示单据
        /// </summary>
        private void dj_Click(object sender, System.EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 查看单据
        /// </summary>
        private void Sub_ShowBill()
        {
            long lngID = 0;
            if (this.grdMain.CurrentRow == null) return;
            // The record key is read from the HInterID column of the current row. A missing or
            // non-numeric value becomes 0, and the method stops.
            lngID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("HInterID")].Value);
            if (lngID == 0) return;
            EDI_NORDEVIK_EnvelopRecEntryList oDlg = new EDI_NORDEVIK_EnvelopRecEntryList();
            oDlg.HInterID = lngID;
            oDlg.ShowDialog();
        }
      
        /// <summary>
        /// 得到相应的列的索引
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void EDI_NORDEVIK_EnvelopRecList_Load(object sender, System.EventArgs e)
        {

            // Creates an empty condition dialog, so Display and GraphLine have an object to read
            // before timer2 replaces it.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            lblCaption.Text = ModCaption;
            initGrid();
        }


        /// <summary>
        /// 单元格双击
        /// </summary>
        private void grdMain_DblClick(object sender, System.EventArgs e)
        {
            Sub_ShowBill();
        }
      
        /// <summary>
        /// 过滤条件
        /// </summary>
        private void cx_Click(object sender, System.EventArgs e)
        {
            frmCondition=new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // Display runs only after the dialog has changed Tag from the empty value set by
            // SetCondition to "OK".
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName ,string Name)
        {
            // Clearing Tag here keeps an earlier "OK" from being mistaken for a new confirmation.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Builds one sales order from all entries of the selected CSV record, with one detail line
        /// per entry that has a part number, then saves it with AddBill_EDI.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // The Tag is set only by the customer picker, and it is reset to "0" whenever the text
            // box is cleared. Typed text alone never selects a customer.
            if (Pub_Class.ClsPub.isLong(txtHCusID.Tag) == 0)
            {
             
                MessageBox.Show("客户未选择！");
                return;
            }
            SQLHelper.ClsCNK3 ocnk3 = new SQLHelper.ClsCNK3();
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            System.Data.DataSet oDs ,oDs2;
            long HInterID = 0;
            if (this.grdMain.CurrentRow == null) return;
            HInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("HInterID")].Value);
            if (HInterID == 0) return;
            string SourceBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("文件名")].Value);
            string SourceBillType = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("类型ID")].Value);
            // The next bill number comes from the K3 connection for BillNew's bill type.
            BillNew.omodel.HBillNo = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(BillNew.BillType, ocnk3);
            BillNew.omodel.HDate = DateTime.Now;
            BillNew.omodel.HCusID = Pub_Class.ClsPub.isLong(txtHCusID.Tag);//客户
            BillNew.omodel.HCurID = 1; //币别
            BillNew.omodel.HAddress = "";//送货地址
            BillNew.omodel.HMangerID = 0;//业务员
            BillNew.omodel.HDeptID = 0;//部门
            BillNew.omodel.HEmpID = 0;//职员
            BillNew.omodel.HSSID = 0;//结算方式
            BillNew.omodel.HExRate = 0;//汇率
            BillNew.omodel.HExplanation = "";//备注
            // Loads the entry rows of the selected record. If there are none, the method returns
            // without a message.
            oDs = ocn.RunProcReturn("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList where HInterID=" + HInterID, "h_v_EDI_NORDEVIK_EnvelopRecEntryList");
            if (oDs == null || oDs.Tables[0].Rows.Count == 0)
            {
                return;
            }
            //根据物料不同保存明细
            BillNew.DetailColl = new List<Model.ClsXs_SeOrderBillSub_K3>();
            for (int j = 0; j < oDs.Tables[0].Rows.Count; j++)
            {

                // Rows with a blank part number are skipped and add no detail line.
                if (Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[j]["零件号"]) != "")
                {
                    // Looks up the material and unit mapped to this part number for the chosen
                    // customer. Single quotes in the part number are doubled before it is placed
                    // in the SQL text.
                    oDs2 = ocn.RunProcReturn("select  a.hmaterid,m.hunitid from Gy_MateNumRelation a  left join h_v_K3_Material m on a.hmaterid=m.hitemid  where a.HCusID=" + Pub_Class.ClsPub.isLong(txtHCusID.Tag) + " and a.hnumber='" + Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[j]["零件号"]).Replace("'", "''") + "'", "Gy_MateNumRelation");
                    Model.ClsXs_SeOrderBillSub_K3 oModelSub = new Model.ClsXs_SeOrderBillSub_K3();
                    // The entry number follows the row position rather than the count of added
                    // lines. If rows 0, 1 and 2 arrive and row 1 has no part number, the lines get
                    // entry IDs 1 and 3.
                    oModelSub.HEntryID = j+1;
                    // One unmapped part number stops the whole generation before AddBill_EDI, so
                    // no partial order is saved.
                    if (oDs2 == null || oDs2.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("零件号:'" + Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[j]["零件号"]) + "' 未设置对应物料！");
                        return;
                    }
                    oModelSub.HMaterID = Pub_Class.ClsPub.isLong(oDs2.Tables[0].Rows[0]["hmaterid"]);
                    oModelSub.HQty = Pub_Class.ClsPub.isDoule(oDs.Tables[0].Rows[j]["要货数量"]);
                    oModelSub.HUnitID = Pub_Class.ClsPub.isLong(oDs2.Tables[0].Rows[0]["hunitid"]);
                    oModelSub.HPrice = 0;//单价
                    oModelSub.HTaxPrice = 0; //含税单价
                    oModelSub.HMoney = 0;//金额
                    oModelSub.HTaxRate = 0;//税率
                    oModelSub.HTaxMoney = 0;//税额
                    oModelSub.HlineTotal = 0;//价税合计
                    oModelSub.HDate = DateTime.Now;
                    oModelSub.HRemark = "";//备注
                    oModelSub.HSourceBillNo = SourceBillNo;
                    oModelSub.HSourceBillType = SourceBillType;
                    oModelSub.HSourceInterID = Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[j]["HInterID"]);
                    oModelSub.HSourceEntryID = Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[j]["HEntryID"]);
                    // This is reassigned on every line, but every row came from the same HInterID
                    // filter, so the value is the same each time.
                    BillNew.HInterID_EDI = Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[j]["HInterID"]);
                    BillNew.DetailColl.Add(oModelSub);
                }
             }
            
            // Both the bill number shown and the failure reason come back through BillNew.omodel
            // and ClsPub.sExeReturnInfo.
            bool bSaved = BillNew.AddBill_EDI(ref Pub_Class.ClsPub.sExeReturnInfo);
            if (bSaved)
            {
                MessageBox.Show("单据存盘完毕!" + "单据号:" + BillNew.omodel.HBillNo, "提示");

            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deleting requires the Edit right, not a separate delete right.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            long lngID = 0;
            if (this.grdMain.CurrentRow == null) return;
            // Delete, check and uncheck key on the hmainid column, while opening details and
            // generating orders use HInterID.
            lngID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lngID == 0) return;

            DAL.ClsEDI_NORDEVIK_EnvelopRec obill = new DAL.ClsEDI_NORDEVIK_EnvelopRec();
            if (obill.ShowBill(lngID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // The user confirms before the checked state is tested. A checked bill is refused
                // after the confirmation.
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (obill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    if (!obill.DeleteBill(obill.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        // After a successful delete the list reloads with the same conditions.
                        Display();
                    }

                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// timer2 is enabled in the designer, so its first tick opens the condition dialog once the
        /// form is running. It then turns itself off, so the dialog opens automatically only once.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                // Confirming enables timer1 instead of calling Display, so initGrid runs before
                // the data loads.
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's current column widths under this form's Name. initGrid applies them
            // later.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain's columns to the default layout stored for this form's Name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// 画线
        /// </summary>
        private void GraphLine()
        {
            //单据内码
            int inmain = Fun_GetCol("hmainid");
            int insub = Fun_GetCol("hsubid");

            string BillState = frmCondition.cmbHComplete.Text;//单据状态
            long l = 0;
            // GraphLine marks bill boundaries from the hmainid and hsubid columns and returns the
            // number of distinct bills through l.
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, inmain, insub, BillState, ref l);

            lbldj.Text = "查询出 " + l.ToString() + " 张单据";
            lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // Loads the bill first, so an already-checked bill (non-blank HChecker) is rejected
            // before CheckBill is called.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            long lngID = 0;
            if (this.grdMain.CurrentRow == null) return;
            lngID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lngID == 0) return;

            //检查是否已经审核
            DAL.ClsEDI_NORDEVIK_EnvelopRec otest = new DAL.ClsEDI_NORDEVIK_EnvelopRec();
            if (otest.ShowBill(lngID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (otest.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // The list is not reloaded afterwards, so grdMain shows the old state until the next
            // refresh.
            if (otest.CheckBill(lngID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");

            }

        }

        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            long lngID = 0;
            if (this.grdMain.CurrentRow == null) return;
            lngID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lngID == 0) return;

            DAL.ClsEDI_NORDEVIK_EnvelopRec otest = new DAL.ClsEDI_NORDEVIK_EnvelopRec();
            if (otest.ShowBill(lngID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // Unchecking is allowed only when HChecker is non-blank. A failed load shows the
                // reason and stops.
                if (otest.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (otest.AbandonCheck(lngID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");

            }



        }


        private void qsh_Click(object sender, EventArgs e)
        {
            //反审核
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 画隔行显示
        /// </summary>
        private void GraphicsGrid()
        {
            // Runs on every grdMain paint, so the alternating row shading is redrawn after each
            // scroll or reload.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            // The template category is this module's ModName. Preview runs only after a
            // template is chosen with OK.
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                // Sub_SetReport must run first because it creates the Report object that
                // PrintPreview uses.
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview, so the FetchRecord handler is
            // attached once per instance.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// 绑定数据,打印
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // When the report asks for records, they are copied from grdMain by way of the hidden
            // grdPrint grid, passing the HMaterID column index.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("HMaterID"));
        }

       





        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();

        }



 

        private void Total()
        {
            // Totals are skipped when the grid has no rows or no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum(); //设置合计行显示的列
                oSumGrid.Total(); //重新计算合计行金额
            }
        }





      

 

   



        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Resizing a grdMain column rebuilds the totals row against the new layout.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }
        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel, using the form caption as the title.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Customer_View oView = new DAL.ClsK3_Customer_View();
            // If the picker returns a customer, its name goes into the text box and its numeric ID
            // into Tag, where xz_Click reads it.
            if (oView.RefreshView())
            {
                txtHCusID.Text = oView.oModel.HName;
                txtHCusID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                // Clearing the text on cancel raises TextChanged, which resets Tag to "0", so a
                // cancelled pick leaves no customer selected.
                txtHCusID.Text = "";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // A blank or whitespace-only name means no customer, so xz_Click's check then fails.
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }

        private void cy_Click(object sender, EventArgs e)
        {
            long HInterID = 0;
            long HInterID2 = 0;
            // The comparison needs exactly two whole rows selected. Selecting cells without full
            // rows leaves SelectedRows empty and shows the message.
            if (grdMain.SelectedRows.Count !=2 )
            {
                MessageBox.Show("请选择两行记录进行差异分析！");
                return;
            }
            HInterID = Pub_Class.ClsPub.isLong(this.grdMain.SelectedRows[0].Cells[Fun_GetCol("HInterID")].Value);
            HInterID2 = Pub_Class.ClsPub.isLong(this.grdMain.SelectedRows[1].Cells[Fun_GetCol("HInterID")].Value);
            // If either selected row lacks a valid HInterID, the method returns without a message.
            if (HInterID == 0 || HInterID2 == 0) return;
            EDI_EnvelopRecContrast oDlg = new EDI_EnvelopRecContrast();
            oDlg.HInterID = HInterID;
            oDlg.HInterID2= HInterID2;
            oDlg.ShowDialog();
        }
    }
}
