/*
 * Lists down-shelf notice bills and runs single-bill actions on the selected grid row. On start,
 * timer2 fires once and opens a query-condition dialog. If the dialog returns OK, timer1 fires
 * initGrid and Display, which fill grdMain from the database and rebuild the totals in grdSum.
 * Every action reads the hmainid column of the current row and loads the bill through
 * ClsXs_SeDownStockBill before acting. These actions cover view, delete, check and uncheck, close
 * and reopen, void and unvoid. Display and GraphLine need frmCondition to be set, and print and
 * preview need Report to be assigned by Sub_SetReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using DBUtility;
using BLL;
using DAL;
using System.Data;

namespace WarM
{
    public partial class Xs_SeDownStockBillList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves as the view for the sDlgWhere query, the view handed to the condition dialog, and
        /// the table name passed to RunProcReturn.
        /// </summary>
        private const string ViewName = "h_v_Xs_SeDownStockBillList";
        ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
        /// <summary>
        /// Sets the window title and caption label, and is passed as sBillModel to the template
        /// dialog.
        /// </summary>
        private const string ModCaption = "下架通知单";
        /// <summary>
        /// Passed as sBillName to the template dialog by set, print and preview.
        /// </summary>
        public const string ModName = "1234";
        /// <summary>
        /// Right keys for ClsPub.Security_Log: Edit gates delete, Check gates check and uncheck,
        /// Close gates close and reopen, and Delete gates void and unvoid.
        /// </summary>
        public const string ModRightName = "Xs_SeDownStockBill";
        //编辑
        public const string ModRightNameEdit = "Xs_SeDownStockBill_Edit";
        //审核
        public const string ModRightNameCheck = "Xs_SeDownStockBill_Check";
        //关闭
        public const string ModRightNameClose = "Xs_SeDownStockBill_Close";
        //作废
        public const string ModRightNameDelete = "Xs_SeDownStockBill_Delete";
        //金额
        public const string ModRightNameMoney = "Xs_SeDownStockBill_Money";
        //数量
        public const string ModRightNameQty = "Xs_SeDownStockBill_Qty";

        /// <summary>
        /// When non-empty, timer2 skips the condition dialog and Display selects from ViewName with
        /// this text appended after "Where 1=1" and the shared where text. Because it is appended
        /// as is, it must carry its own leading connector, such as " and ...".
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Holds the bill form last opened by Sub_ShowBill or xz; Sub_ShowBill reads its BillChange
        /// after the dialog closes.
        /// </summary>
        public Xs_SeDownStockBill oFrm;

        /// <summary>
        /// Replaced by a new instance in Load, cx_Click and timer2_Tick. Display and GraphLine read
        /// SqlStr, txtFrozenCol and cmbHComplete from whichever instance was assigned last.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Created anew for each print or preview in Sub_SetReport; both report event handlers read
        /// this field.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// Bound to grdMain and grdSum in Load; its total columns are rebuilt in Display from each
        /// new dataset.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        #region SetCondition
        /// <summary>
        /// Clears Tag before the dialog is shown, so that a dialog closed without setting "OK" is
        /// not taken as confirmed; callers compare Tag to "OK" afterwards.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        #endregion
        private System.Windows.Forms.Panel pPic;
        private ToolStripButton xc;
        private ToolStripButton shc;
        private DataGridView grdSum;
        private Label lblCaption;
        private DataGridView grdPrint;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Acts as a one-shot reload trigger: enabling it schedules initGrid and Display on the
        /// next tick, and the tick turns it off again. This lets a reload run after the current
        /// handler or dialog has returned.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private ToolStripButton sx;
        private ToolStripButton dc;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Enabled at design time, so it ticks once after the form starts and opens the condition
        /// dialog.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private DataGridView grdMain;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton set;
        private ToolStripButton dy;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private ToolStripDropDownButton qt;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 反关闭ToolStripMenuItem;
        private ToolStripMenuItem 审核ToolStripMenuItem;
        private ToolStripMenuItem 反审核ToolStripMenuItem;
        private ToolStripMenuItem 作废ToolStripMenuItem;
        private ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator14;

        public Xs_SeDownStockBillList()
        {
            InitializeComponent();
        }

        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the toolbar, header panel and three grids, and wires every click, grid and load
        /// event. grdPrint is hidden and only handed to the report filler. grdSum is docked under
        /// grdMain with no scroll bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs_SeDownStockBillList));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.shc = new System.Windows.Forms.ToolStripButton();
            this.xc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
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
            this.pPic.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject("pPic.BackgroundImage") ) );
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 62);
            this.pPic.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1208, 66);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(923, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 66);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(32, 38);
            this.lbljl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(15, 15);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(32, 15);
            this.lbldj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 15);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ));
            this.lblCaption.Location = new System.Drawing.Point(16, 19);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(124, 27);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject("Tool.BackgroundImage") ) );
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.shc,
            this.xc,
            this.toolStripSeparator6,
            this.xz,
            this.dj,
            this.sc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.qt,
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
            this.Tool.Size = new System.Drawing.Size(1208, 62);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ( (System.Drawing.Image)( resources.GetObject("dc.Image") ) );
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
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 62);
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ( (System.Drawing.Image)( resources.GetObject("set.Image") ) );
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(36, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Click += new System.EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ( (System.Drawing.Image)( resources.GetObject("dy.Image") ) );
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ( (System.Drawing.Image)( resources.GetObject("yl.Image") ) );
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
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ( (System.Drawing.Image)( resources.GetObject("cx.Image") ) );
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
            this.sx.Image = ( (System.Drawing.Image)( resources.GetObject("sx.Image") ) );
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            // 
            // shc
            // 
            this.shc.AutoSize = false;
            this.shc.Image = ( (System.Drawing.Image)( resources.GetObject("shc.Image") ) );
            this.shc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shc.ImageTransparentColor = System.Drawing.Color.White;
            this.shc.Name = "shc";
            this.shc.Size = new System.Drawing.Size(36, 47);
            this.shc.Text = "上查";
            this.shc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.shc.Click += new System.EventHandler(this.shc_Click);
            // 
            // xc
            // 
            this.xc.AutoSize = false;
            this.xc.Image = ( (System.Drawing.Image)( resources.GetObject("xc.Image") ) );
            this.xc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xc.ImageTransparentColor = System.Drawing.Color.White;
            this.xc.Name = "xc";
            this.xc.Size = new System.Drawing.Size(36, 47);
            this.xc.Text = "下查";
            this.xc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xc.ToolTipText = "下查";
            this.xc.Click += new System.EventHandler(this.xc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ( (System.Drawing.Image)( resources.GetObject("xz.Image") ) );
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ( (System.Drawing.Image)( resources.GetObject("dj.Image") ) );
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "单据";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ( (System.Drawing.Image)( resources.GetObject("sc.Image") ) );
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ( (System.Drawing.Image)( resources.GetObject("sh.Image") ) );
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(36, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ( (System.Drawing.Image)( resources.GetObject("qsh.Image") ) );
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator11,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1});
            this.qt.Image = ( (System.Drawing.Image)( resources.GetObject("qt.Image") ) );
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(52, 59);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(149, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(149, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ( (System.Drawing.Image)( resources.GetObject("tc.Image") ) );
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
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 62);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 62);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ( (System.Drawing.Image)( resources.GetObject("mrlk.Image") ) );
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 59);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ( (System.Drawing.Image)( resources.GetObject("bclk.Image") ) );
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 59);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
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
            this.grdMain.Location = new System.Drawing.Point(0, 128);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1208, 512);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1029, 182);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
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
            this.grdSum.Location = new System.Drawing.Point(0, 640);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1208, 24);
            this.grdSum.TabIndex = 47;
            // 
            // Xs_SeDownStockBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1208, 664);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Xs_SeDownStockBillList";
            this.Text = "下架通知单列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Xs_SeDownStockBillList_Load);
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

        #region Method
        //'*********************************************************
        //'过程名：initGrid
        //'作  用：初始化列表
        //'参  数：无
        //'返回值：无
        //'*********************************************************
        private void initGrid()
        {
            // Column setup is keyed by the form Name, the same key used for saving and resetting
            // column widths.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        //'*********************************************************
        //'过程名：Display
        //'作  用：显示数据
        //'参  数：无
        //'返回值：无
        //'*********************************************************
        private void Display()
        {
            // Builds the query one of two ways: from the condition dialog's SqlStr when sDlgWhere
            // is empty, or as a Select * on ViewName otherwise. Both ways append the shared where
            // text and the sort by bill number descending, then hsubid.
            ClsCN oSql = new ClsCN();
            DataSet oDataSet;

            string sSql = "";
            string sSqlWhere = "";
            // Fills sSqlWhere by ref, and the result is appended in both branches.
            Xt_BaseBillFun.Sub_SQLWhere(ref sSqlWhere);
            if (sDlgWhere == "")
            {
                // With no dialog SQL the method returns before touching the grid, so the old rows
                // stay shown.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                sSql = frmCondition.SqlStr + sSqlWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                sSql = "Select * " + " from " + ViewName + " Where 1=1 " + sSqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // RunProcReturn writes its error text into the shared sExeReturnInfo. A null dataset
            // shows that text and leaves the grid unchanged.
            oDataSet = oSql.RunProcReturn(sSql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are cleared before rebinding; DisplayGrid freezes nFrozenCol columns
            // again afterwards.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = oDataSet.Tables[0].DefaultView;

            string sTotalCols = "";
            sTotalCols = Gy_BaseFun. GetTotalCols(oDataSet);


            // GetTotalCols returns a comma-separated list, so "a,b" becomes {"a","b"}. An empty
            // list still splits into one empty entry.
            string[] sTotalCol = sTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTotalCol);

            int nFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
      
            // The same combo text is read again by GraphLine, so both see one selection.
            string hCheck = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, hCheck, nFrozenCol);
            // Runs after DisplayGrid so the labels and totals reflect the final grid layout.
            GraphLine();

            Total();
        }
        #endregion

        #region 事件
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so the tick does not repeat while the slow reload runs.
            this.timer1.Enabled = false;
            this.initGrid();
            this.Display();
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, System.EventArgs e)
        {
            // Reloads through timer1 rather than calling Display directly, which also reruns
            // initGrid.
            this.timer1.Enabled = true;
        }

        private void dj_Click(object sender, System.EventArgs e)
        {
            this.Sub_ShowBill();

        }
        #region Sub_ShowBill()
        /// <summary>
        /// Reads hmainid from the current row and returns quietly if there is no row or the id is
        /// 0. It opens the bill in view mode, and if the bill form reports BillChange, it offers a
        /// reload through timer1.
        /// </summary>
        private void Sub_ShowBill()
        {
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.ShowBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                //显示主界面
                oFrm = new Xs_SeDownStockBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.BillStatus_View;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange == true)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill = null;
        }

        /// <summary>
        /// Every row read in this form resolves its column index by name through this method, so
        /// the view's column names must match the strings used here.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {           
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion


        /// <summary>
        /// Creates a condition form so that Display and GraphLine have one even when sDlgWhere
        /// skips the dialog. Load itself does not query; the first load comes from timer2.
        /// </summary>
        private void Xs_SeDownStockBillList_Load(object sender, System.EventArgs e)
        {

            frmCondition = new frmBillQueryCondition_New();

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            this.Sub_ShowBill();
        }


        /// <summary>
        /// A fresh dialog is used each time, and on OK Display runs directly without initGrid.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // The new-bill form opens with its own default status, and the list is not requeried
            // afterwards.
            oFrm = new Xs_SeDownStockBill();
            oFrm.ShowDialog();

        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();

        }
        #region Sub_DeleteBill()
        /// <summary>
        /// Deletion proceeds only when the loaded bill has HBillStatus of 1 or less and an empty
        /// HChecker, and the user confirms. The delete uses the model's HInterID. On success,
        /// Display reruns the current query; on failure, the reason comes from sExeReturnInfo.
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deleting is gated by the edit right, as in the other lists.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.ShowBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (oBill.DeleteBill(oBill.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Runs once per form start. When sDlgWhere is preset, no dialog is shown and timer1 loads
        /// at once.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            if (this.sDlgWhere == "")
            {
                frmCondition = new frmBillQueryCondition_New();
                SetCondition(frmCondition, ViewName, this.Name);
                frmCondition.ShowDialog();
                if (frmCondition.Tag.ToString() == "OK")
                {
                    timer1.Enabled = true;
                }
            }
            else
            {
                timer1.Enabled = true;
            }

        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths under the form Name; the default-width button
            // restores them under the same key.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// The bill count comes back by ref from Xt_BaseBillFun.GraphLine. The record count is
        /// grdMain.RowCount, and because rows are sorted by bill then hsubid, a bill can add
        /// several records.
        /// </summary>
        private void GraphLine()
        {
            int iMainIDCol = Fun_GetCol("hmainid");
            int iSubIDCol = Fun_GetCol("hsubid");
            string hCheck = frmCondition.cmbHComplete.Text;
            long lBillCount = 0;//单据数量
            Xt_BaseBillFun.GraphLine(grdMain, iMainIDCol, iSubIDCol, hCheck, ref lBillCount);
            lbldj.Text = "查询出 " + lBillCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        #region 审核相关事件

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        #region Sub_CheckBill
        /// <summary>
        /// After the right check, the loaded bill must have empty HChecker, HCloseMan and
        /// HDeleteMan, compared after trimming. Only then is CheckBill called. The list is not
        /// requeried, so the grid shows the old status until a refresh.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.ShowBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.CheckBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region Sub_AbandonCheck
        /// <summary>
        /// Mirrors Sub_CheckBill with the same right, except that the bill must already have a
        /// checker before AbandonCheck is called. Closed or voided bills are still refused.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.ShowBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.AbandonCheck(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        #endregion
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// GraphicsGrid runs on every repaint of grdMain.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// Skips totalling when the grid has no rows or no columns. It is called again on column
        /// resize and on mouse up so grdSum stays in line with grdMain.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }
        private void dc_Click(object sender, EventArgs e)
        {
            // Export uses the window title, which Load sets to ModCaption.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
            oFrmOpenTmp.sBillName = ModName;
            oFrmOpenTmp.sBillModel = ModCaption;
            oFrmOpenTmp.ShowDialog();
        }

        /// <summary>
        /// Prints only if the template dialog returns OK. Sub_SetReport must run before Print so
        /// that Report and its handlers are set.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
            oFrmOpenTmp.sBillName = ModName;
            oFrmOpenTmp.sBillModel = ModCaption;
            oFrmOpenTmp.ShowDialog();

            if (oFrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrmOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
            oFrmOpenTmp.sBillName = ModName;
            oFrmOpenTmp.sBillModel = ModCaption;
            oFrmOpenTmp.ShowDialog();

            if (oFrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrmOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on each call, so handlers from earlier prints are not
            // attached to it.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        #region ReportBeforePostRecord()
        /// <summary>
        /// Fills the report header from the first selected row of grdMain. This needs at least one
        /// selected row, because SelectedRows[0] throws when the selection is empty.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("单据号")].Value);
            Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("日期")].Value);
            Report.FieldByName("客户").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("客户")].Value);
            Report.FieldByName("部门").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("部门")].Value);
            Report.FieldByName("业务员").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("业务员")].Value);
            Report.FieldByName("主管").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("主管")].Value);
            Report.FieldByName("制单人").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("制单人")].Value);
            Report.FieldByName("审核人").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("审核人")].Value);
            Report.FieldByName("审核日期").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("审核日期")].Value);

        }
        #endregion

        #region ReportFetchRecordByDataTable()
        private void ReportFetchRecordByDataTable()
        {
            // Passes the visible grid and the hidden grdPrint to the shared filler for the
            // report's detail records.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }
        #endregion
        #region Sub_CloseBill
        /// <summary>
        /// No state is checked in this form before closing; CloseBill decides, and its reason is
        /// shown from sExeReturnInfo. The list is not requeried.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.CloseBill(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region Sub_Cancel
        /// <summary>
        /// Reopens a closed bill under the same Close right as Sub_CloseBill, with the result shown
        /// the same way.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.CancelClose(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region Sub_Cancelltion
        /// <summary>
        /// Voids the bill under the Delete right. CancelLtion decides whether the bill can be
        /// voided, and any failure reason comes from sExeReturnInfo.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.Cancelltion(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region Sub_AbandonCancelltion
        /// <summary>
        /// Reverses a void under the same Delete right, with the result and reason shown the same
        /// way.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            long hMainID = 0;
            if (grdMain.CurrentRow == null) return;

            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainID == 0) return;

            ClsXs_SeDownStockBill oBill = new ClsXs_SeDownStockBill();
            if (oBill.AbandonCancelltion(hMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The "其他" menu items route to the same Sub_ methods as the toolbar, so check and uncheck
        /// behave the same from either place.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
    }
}
