using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace WarM
{
    public partial class Kf_VirtualStockOutBill : Form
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_VirtualStockOutBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.tm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.redblue = new System.Windows.Forms.ToolStripButton();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHSecManagerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHLinkBillNo = new System.Windows.Forms.TextBox();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdHVirtualStockClassID = new System.Windows.Forms.Button();
            this.txtHVirtualStockClassID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.HCusID = new System.Windows.Forms.Label();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.HLinkBillNo = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblHStockQty = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdSub = new System.Windows.Forms.DataGridView();
            this.grdSumSub = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSub)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.tm,
            this.toolStripSeparator3,
            this.redblue,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.yc,
            this.toolStripSeparator13,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(35, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Click += new System.EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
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
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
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
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Visible = false;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Visible = false;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Visible = false;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Visible = false;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // tm
            // 
            this.tm.AutoSize = false;
            this.tm.Image = ((System.Drawing.Image)(resources.GetObject("tm.Image")));
            this.tm.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tm.Name = "tm";
            this.tm.Size = new System.Drawing.Size(35, 47);
            this.tm.Text = "条码";
            this.tm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tm.Click += new System.EventHandler(this.tm_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = ((System.Drawing.Image)(resources.GetObject("redblue.Image")));
            this.redblue.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = System.Drawing.Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new System.Drawing.Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.redblue.Click += new System.EventHandler(this.redblue_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem,
            this.复制单据ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // 复制单据ToolStripMenuItem
            // 
            this.复制单据ToolStripMenuItem.Name = "复制单据ToolStripMenuItem";
            this.复制单据ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.复制单据ToolStripMenuItem.Text = "复制单据";
            this.复制单据ToolStripMenuItem.Click += new System.EventHandler(this.复制单据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            // 
            // yc
            // 
            this.yc.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(48, 47);
            this.yc.Text = "隐藏列";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Visible = false;
            this.yc.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(937, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(665, 50);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            this.txtHSecManagerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHSecManagerID_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(605, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "领 料 员";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.txtHExplanation);
            this.P1.Controls.Add(this.label18);
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 172);
            this.P1.TabIndex = 31;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(646, 0);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(188, 21);
            this.txtHExplanation.TabIndex = 95;
            this.txtHExplanation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(587, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            this.label18.Visible = false;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(66, 30);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHLinkBillNo);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.cmdHVirtualStockClassID);
            this.gbUp.Controls.Add(this.txtHVirtualStockClassID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.HCusID);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.HLinkBillNo);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(3, 27);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(903, 140);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHLinkBillNo
            // 
            this.txtHLinkBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLinkBillNo.Location = new System.Drawing.Point(665, 20);
            this.txtHLinkBillNo.Name = "txtHLinkBillNo";
            this.txtHLinkBillNo.Size = new System.Drawing.Size(166, 21);
            this.txtHLinkBillNo.TabIndex = 102;
            this.txtHLinkBillNo.Tag = "0";
            this.txtHLinkBillNo.Visible = false;
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(831, 18);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 101;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(665, 18);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 100;
            this.txtHEmpID.Tag = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(584, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 99;
            this.label10.Text = "业 务 员";
            // 
            // cmdHVirtualStockClassID
            // 
            this.cmdHVirtualStockClassID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHVirtualStockClassID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHVirtualStockClassID.Image")));
            this.cmdHVirtualStockClassID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHVirtualStockClassID.Location = new System.Drawing.Point(831, 105);
            this.cmdHVirtualStockClassID.Name = "cmdHVirtualStockClassID";
            this.cmdHVirtualStockClassID.Size = new System.Drawing.Size(22, 22);
            this.cmdHVirtualStockClassID.TabIndex = 98;
            this.cmdHVirtualStockClassID.UseVisualStyleBackColor = false;
            this.cmdHVirtualStockClassID.Click += new System.EventHandler(this.cmdHVirtualStockClassID_Click);
            // 
            // txtHVirtualStockClassID
            // 
            this.txtHVirtualStockClassID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHVirtualStockClassID.Location = new System.Drawing.Point(667, 109);
            this.txtHVirtualStockClassID.Name = "txtHVirtualStockClassID";
            this.txtHVirtualStockClassID.Size = new System.Drawing.Size(166, 21);
            this.txtHVirtualStockClassID.TabIndex = 97;
            this.txtHVirtualStockClassID.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(584, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 96;
            this.label7.Text = "虚仓出入类型";
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(831, 79);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 95;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // txtHSupID
            // 
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(666, 79);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(166, 21);
            this.txtHSupID.TabIndex = 94;
            this.txtHSupID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(604, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 93;
            this.label1.Text = "供 应 商";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(541, 104);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 92;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // txtHCusID
            // 
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(375, 106);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(166, 21);
            this.txtHCusID.TabIndex = 91;
            this.txtHCusID.Tag = "0";
            // 
            // HCusID
            // 
            this.HCusID.AutoSize = true;
            this.HCusID.ForeColor = System.Drawing.Color.Black;
            this.HCusID.Location = new System.Drawing.Point(316, 109);
            this.HCusID.Name = "HCusID";
            this.HCusID.Size = new System.Drawing.Size(53, 12);
            this.HCusID.TabIndex = 90;
            this.HCusID.Text = "客    户";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(831, 50);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(90, 79);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHDeptID_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(31, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(541, 50);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = System.Drawing.Color.Beige;
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(375, 50);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHKeeperID_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(316, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保 管 员";
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(542, 79);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 79;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(256, 50);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(256, 79);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(31, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "仓    库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(90, 50);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHWHID_KeyDown);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 109);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(166, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(31, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(376, 79);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHManagerID.TabIndex = 44;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new System.EventHandler(this.txtHManagerID_TextChanged);
            this.txtHManagerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHManagerID_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(316, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "负 责 人";
            // 
            // HLinkBillNo
            // 
            this.HLinkBillNo.AutoSize = true;
            this.HLinkBillNo.ForeColor = System.Drawing.Color.Black;
            this.HLinkBillNo.Location = new System.Drawing.Point(584, 23);
            this.HLinkBillNo.Name = "HLinkBillNo";
            this.HLinkBillNo.Size = new System.Drawing.Size(77, 12);
            this.HLinkBillNo.TabIndex = 35;
            this.HLinkBillNo.Text = "连属单据号码";
            this.HLinkBillNo.Visible = false;
            // 
            // dtpHDate
            // 
            this.dtpHDate.CustomFormat = "yyyy/MM/dd";
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(316, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(41, 222);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(937, 427);
            this.tabControl1.TabIndex = 56;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(929, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "物料明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(923, 351);
            this.grdMain.TabIndex = 58;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(3, 354);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(923, 19);
            this.grdSum.TabIndex = 57;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 373);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(923, 25);
            this.panel6.TabIndex = 56;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new System.Drawing.Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new System.Drawing.Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdSub);
            this.tabPage2.Controls.Add(this.grdSumSub);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(929, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "条码明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdSub
            // 
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdSub.Location = new System.Drawing.Point(3, 3);
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.RowHeadersWidth = 30;
            this.grdSub.RowTemplate.Height = 23;
            this.grdSub.Size = new System.Drawing.Size(923, 376);
            this.grdSub.TabIndex = 60;
            // 
            // grdSumSub
            // 
            this.grdSumSub.AllowUserToAddRows = false;
            this.grdSumSub.AllowUserToDeleteRows = false;
            this.grdSumSub.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSumSub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSumSub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSumSub.Location = new System.Drawing.Point(3, 379);
            this.grdSumSub.Name = "grdSumSub";
            this.grdSumSub.ReadOnly = true;
            this.grdSumSub.RowTemplate.Height = 23;
            this.grdSumSub.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSumSub.Size = new System.Drawing.Size(923, 19);
            this.grdSumSub.TabIndex = 59;
            // 
            // Kf_VirtualStockOutBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Kf_VirtualStockOutBill";
            this.Text = "虚仓出库单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_VirtualStockOutBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_VirtualStockOutBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_VirtualStockOutBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSumSub)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.Label HLinkBillNo;
        private System.Windows.Forms.TextBox txtHManagerID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHWHID;
        private System.Windows.Forms.Button cmdHWHID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Button cmdHManagerID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripButton redblue;
        private System.Windows.Forms.ComboBox cmbSourceBillType;
        private System.Windows.Forms.ToolStripButton yc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripDropDownButton qt;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制单据ToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblHStockQty;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grdSub;
        private System.Windows.Forms.DataGridView grdSumSub;
        private System.Windows.Forms.ToolStripButton tm;
        private System.Windows.Forms.TextBox txtHCusID;
        private System.Windows.Forms.Label HCusID;
        private System.Windows.Forms.Button cmdHCusID;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdHVirtualStockClassID;
        private System.Windows.Forms.TextBox txtHVirtualStockClassID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHLinkBillNo;

        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitNumberCol = 6;
        public const short HUnitNameCol = 7;
        public const short HQtyMustCol = 8;
        public const short HQtyCol = 9;
        public const short HWHIDCol = 10;
        public const short HWHNumberCol = 11;
        public const short HWHNameCol = 12;
        public const short HSPIDCol = 13;
        public const short HSPNumberCol = 14;
        public const short HSPNameCol = 15;
        public const short HSPGroupIDCol = 16;
        public const short HSPGroupNumberCol = 17;

        public const short HSPGroupNameCol = 18;
        public const short HBatchNoCol = 19;
        public const short HRemarkCol = 20;

        public const short HSourceEntryIDCol = 21;
        public const short HSourceBillNoCol = 22;
        public const short HSourceInterIDCol = 23;
        public const short HSourceBillTypeCol = 24;
        public const short HRelationQtyCol = 25;
        public const short HRelationMoneyCol = 26;
        public const short HCloseManCol = 27;
        public const short HEntryCloseDateCol = 28;
        public const short HCloseTypeCol = 29;
        public const short HEntryIDCol = 30;
        public const short HUnitIDCol = 31;
        public const short HDateCol = 32;
        public const short HBackDate = 33;
        public const short HBackRemark = 34;
        public const short HCheckDate = 35;
        public const short HMakeDate = 36;


        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;
        public const short SecHMaterIDCol = 2;
        public const short SecHMaterNumberCol = 3;
        public const short SecHMaterNameCol = 4;
        public const short SecHMaterModelCol = 5;

        public const short SecHBarCodeCol = 6;

        public const short SecHQtyCol = 7;
        public const short SecHWhIDCol = 8;
        public const short SecHWhNumberCol = 9;
        public const short SecHWhNameCol = 10;
        public const short SecHSourceInterIDCol = 11;
        public const short SecHSourceEntryIDCol = 12;
        public const short SecHSourceBillTypeCol = 13;
        public const short SecHSourceBillNoCol = 14;

        public bool BillChange = false;
        public ClsPub.Enum_BillStatus BillStatus;

        public DAL.ClsKf_VirtualStockOutBill BillNew = new DAL.ClsKf_VirtualStockOutBill();
        public DAL.ClsKf_VirtualStockOutBill BillOld = new DAL.ClsKf_VirtualStockOutBill();
        public long KeyID = 0;
        public bool grdStatus;
        public const string ModName = "1236";
        public const string ModCaption = "虚仓出库单";
        public const string ModRightName = "Kf_VirtualStockOutBill";
        public const string ModRightNameEdit = "Kf_VirtualStockOutBill_Edit";
        public const string ModRightNameCheck = "Kf_VirtualStockOutBill_Check";
        public const string ModRightNameClose = "Kf_VirtualStockOutBill_Close";
        public const string ModRightNameDelete = "Kf_VirtualStockOutBill_Delete";
        public const string ModRightNameMoney = "Kf_VirtualStockOutBill_Money";
        public const string ModRightNameQty = "Kf_VirtualStockOutBill_Qty";
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        private Pub_Class.ClsGridViewSum oSumGrid_Sub = new Pub_Class.ClsGridViewSum();
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        private gregn6Lib.GridppReport Report;
        private bool enterkey;

        public Kf_VirtualStockOutBill()
        {
            InitializeComponent();
        }

        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            initGrid();
            initGrid_Sub();
        }

        private void Sub_EditBill()
        {
            string vReturn = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref vReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许修改", "提示");
                return;
            }

            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Update;
            this.Sub_OperStatus();

            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            string vReturn = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref vReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!this.BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    this.BillOld = new DAL.ClsKf_VirtualStockOutBill();
                    this.Sub_Next();
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_Prev();
                    }
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

            DBUtility.Xt_BaseBillFun.SaveGrid(grdSub, this.Name + "1");

        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdSub, this.Name + "1");
        }

        private void Sub_AbandonBill()
        {
            if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Add || this.BillStatus == ClsPub.Enum_BillStatus.Enum_Update)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.redblue.Checked = false;
                    this.Sub_AddBill();
                }
            }
        }

        private void Kf_VirtualStockOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1.0F;

            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        //显示单据
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Text = oEmp.omodel.HName;
                txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID) == true)
            {
                txtHManagerID.Text = oEmp.omodel.HName;
                txtHManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HSecManagerID) == true)
            {
                txtHSecManagerID.Text = oEmp.omodel.HName;
                txtHSecManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HKeeperID) == true)
            {
                txtHKeeperID.Text = oEmp.omodel.HName;
                txtHKeeperID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
            txtHLinkBillNo.Text = BillOld.omodel.HLinkBillNo;
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID) == true)
            {
                txtHDeptID.Text = oDept.omodel.HName;
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (oCus.GetInfoByID(BillOld.omodel.HCusID) == true)
            {
                txtHCusID.Text = oCus.omodel.HName;
                txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
            //供应商、虚仓类别没有按内码取名称的视图类，只还原内码
            txtHSupID.Tag = BillOld.omodel.HSupID.ToString();
            txtHVirtualStockClassID.Tag = BillOld.omodel.HVirtualStockClassID.ToString();
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            //表体
            int i = 0;
            foreach (Model.ClsKf_VirtualStockOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                if (oMater.GetInfoByID(oSub.HMaterID) == true)
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                grdMain.Rows[i].Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                if (oWh.GetInfoByID(oSub.HWHID) == true)
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = oWh.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPIDCol].Value = oSub.HSPID.ToString();
                if (oSP.GetInfoByID(oSub.HSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oSub.HSPGroupID.ToString();
                if (oSPGroup.GetInfoByID(oSub.HSPGroupID) == true)
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oSPGroup.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oSPGroup.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HDateCol].Value = oSub.HDate.ToString("yyyy-MM-dd");
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //显示条码明细
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsGy_Warehouse_View oWH = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            int i;
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            initGrid_Sub();
            i = 0;
            foreach (Model.ClsKf_VirtualStockOutBillScheme oSubModel in BillOld.DetailSubColl)
            {
                if (i >= grdSub.RowCount - 1) grdSub.Rows.Add();
                grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = oSubModel.HSourceBillNo;
                grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = oSubModel.HSourceInterID.ToString();
                grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = oSubModel.HSourceEntryID.ToString();
                grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = oSubModel.HSourceBillType;
                grdSub.Rows[i].Cells[SecHMaterIDCol].Value = oSubModel.HMaterID.ToString();
                if (oMater.GetInfoByID(oSubModel.HMaterID) == true)
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = oMater.omodel.HName;
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                }
                grdSub.Rows[i].Cells[SecHWhIDCol].Value = oSubModel.HWhID.ToString();
                if (oWH.GetInfoByID(oSubModel.HWhID) == true)
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWH.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWH.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                }
                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oSubModel.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = oSubModel.HQty.ToString();
                i = i + 1;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

        private void Sub_ControlLocation()
        {
        }

        private void Kf_VirtualStockOutBill_Load(object sender, EventArgs e)
        {
            this.oSumGrid.NoCol = 1;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            this.oSumGrid_Sub.NoCol = 1;
            this.oSumGrid_Sub.ogrdMain = this.grdSub;
            this.oSumGrid_Sub.oGridsum = this.grdSumSub;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        private void Sub_First()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
            this.BillOld = new DAL.ClsKf_VirtualStockOutBill();
            if (this.BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
            if (this.BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
            if (this.BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
            this.BillOld = new DAL.ClsKf_VirtualStockOutBill();
            if (this.BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            Boolean BoolCheckRight;
            BoolCheckRight = Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCheckRight == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许审核", "提示");
                return;
            }
            if (this.BillOld.CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCheck()
        {
            Boolean BoolCheckRight;
            BoolCheckRight = Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCheckRight == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld.omodel.HChecker, ref vReturn) == false)
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许反审核", "提示");
                return;
            }
            if (this.BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_CloseBill()
        {
            Boolean BoolCloseRight;
            BoolCloseRight = Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCloseRight == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许关闭", "提示");
                return;
            }
            if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancel()
        {
            Boolean BoolCloseRight;
            BoolCloseRight = Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCloseRight == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许恢复", "提示");
                return;
            }
            if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancelltion()
        {
            Boolean BoolCancelltion;
            BoolCancelltion = Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCancelltion == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许作废", "提示");
                return;
            }
            if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCancelltion()
        {
            Boolean BoolCancelltion;
            BoolCancelltion = Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName);
            if (BoolCancelltion == false)
            {
                return;
            }

            string vReturn = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref vReturn) == false)
            {
                MessageBox.Show(vReturn + "，不允许恢复正常", "提示");
                return;
            }
            if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            this.redblue.Checked = false;
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Add;

            this.Sub_OperStatus();

            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();

            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";

            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, 0, 21, grdMain.Rows.Count - 1, 29, "");
        }
        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();

            if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Kf_VirtualStockOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Add;

            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sub_AddBill()
        {
            this.BillNew = new DAL.ClsKf_VirtualStockOutBill();
            this.BillOld = new DAL.ClsKf_VirtualStockOutBill();
            this.BillStatus = ClsPub.Enum_BillStatus.Enum_Add;

            this.Sub_OperStatus();

            this.Sub_ClearBill();

            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case ClsPub.Enum_BillStatus.Enum_Browse:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;


                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;

                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;

                    this.tc.Enabled = true;

                    this.redblue.Enabled = false;

                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;

                    }
                    else if (txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;

                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg"); ;
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg"); ;
                    }

                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }



                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.Enum_Add:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;


                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;

                    this.tc.Enabled = true;

                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Enum_Update:

                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;


                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;

                    this.tc.Enabled = true;

                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }

        }

        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                this.txtHDeptID.Focus();
                return false;
            }

            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                this.txtHKeeperID.Focus();
                return false;
            }
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("领料员没有选择！", "提示");
                this.txtHSecManagerID.Focus();
                return false;
            }
            if (ClsPub.isStrNull(this.txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                this.txtHBillNo.Focus();
                return false;
            }

            //检查是否存在此单码，并且状态单
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            //检查是否有录入行
            Boolean BoolHav = false;
            for (int Row = 0; Row < this.grdMain.RowCount; Row++)
            {
                if (this.IsNullRow(Row) == false)
                {
                    BoolHav = true;
                    break;
                }
            }
            if (BoolHav == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }

        private Boolean Sub_SaveBill()
        {

            int vYear = 0;
            int vPeriod = 0;
            string vReturn = "";
            Model.ClsKf_VirtualStockOutBillSub oModelSub = new Model.ClsKf_VirtualStockOutBillSub();
            this.BillNew = new DAL.ClsKf_VirtualStockOutBill();

            this.lblCaption.Focus();

            if (!this.Sub_AllowSave())
            {
                return false;
            }

            if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Update)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Check)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }

            if (DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref vYear, ref vPeriod, ref vReturn) == false)
            {
                MessageBox.Show(vReturn, "提示");
                return false;
            }
            else
            {
                this.BillNew.omodel.HYear = vYear;
                this.BillNew.omodel.HPeriod = vPeriod;
            }

            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            this.BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            this.BillNew.omodel.HLinkBillNo = this.txtHLinkBillNo.Text.Trim();

            this.BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            this.BillNew.omodel.HWHID =ClsPub.isLong(this.txtHWHID.Tag);


            this.BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            this.BillNew.omodel.HManagerID = ClsPub.isLong(this.txtHManagerID.Tag);
            this.BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            this.BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            this.BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);


            this.BillNew.omodel.HVirtualStockClassID = ClsPub.isLong(this.txtHVirtualStockClassID.Tag);
            this.BillNew.omodel.HCusID = ClsPub.isLong(this.txtHCusID.Tag);
            this.BillNew.DetailColl = new List<Model.ClsKf_VirtualStockOutBillSub>();

            for (int row = 0; row <= (this.grdMain.RowCount - 1); row++)
            {
                if (ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value) != 0)
                {

                    oModelSub = new Model.ClsKf_VirtualStockOutBillSub();
                    oModelSub.HEntryID = row + 1;
                    oModelSub.HRemark = ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HRemarkCol].Value);
                    oModelSub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceInterIDCol].Value);
                    oModelSub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceEntryIDCol].Value);
                    oModelSub.HSourceBillType =ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceBillTypeCol].Value);
                    oModelSub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceBillNoCol].Value);
                    oModelSub.HRelationQty =ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HRelationQtyCol].Value);
                    oModelSub.HRelationMoney = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HRelationMoneyCol].Value);
                    oModelSub.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HCloseManCol].Value);
                    oModelSub.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HEntryCloseDateCol].Value);
                    oModelSub.HCloseType = ClsPub.isBool(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HCloseTypeCol].Value);

                    oModelSub.HMaterID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value);
                    oModelSub.HUnitID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HUnitIDCol].Value);
                    if (oModelSub.HUnitID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(row + 1) + "行，计量单位没有选择");
                        return false;
                    }


                    oModelSub.HQtyMust = ClsPub.isDoule(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HQtyMustCol].Value);
                    oModelSub.HQty = ClsPub.isDoule(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HQtyCol].Value);
                    if (oModelSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(row + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }


                    oModelSub.HWHID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HWHIDCol].Value);
                    if (oModelSub.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(row + 1) + "行，仓库没有选择");
                        return false;
                    }


                    oModelSub.HSPID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSPIDCol].Value);
                    oModelSub.HDate = ClsPub.isDate(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HDateCol].Value);
                    oModelSub.HSPGroupID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSPGroupIDCol].Value);
                    oModelSub.HBatchNo = ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HBatchNoCol].Value);

                    oModelSub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceInterIDCol].Value);
                    oModelSub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceEntryIDCol].Value);
                    oModelSub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[row].Cells[Kf_VirtualStockOutBill.HSourceBillNoCol].Value);


                    this.BillNew.DetailColl.Add(oModelSub);

                }
            }


            Boolean BoolSave;
            if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Add)
            {
                BoolSave = this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                BoolSave = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            if (BoolSave)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");

                if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Add)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Update)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.Enum_Browse;
                    this.Sub_ShowBill();
                }
                this.Sub_OperStatus();

                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }




        private void initGrid()
        {
            grdMain.ColumnCount = 33;


            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[Kf_VirtualStockOutBill.HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[Kf_VirtualStockOutBill.HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[Kf_VirtualStockOutBill.HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[Kf_VirtualStockOutBill.HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[Kf_VirtualStockOutBill.HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[Kf_VirtualStockOutBill.HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[Kf_VirtualStockOutBill.HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[Kf_VirtualStockOutBill.HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[Kf_VirtualStockOutBill.HDateCol].HeaderText = "采购日期";
            grdMain.Columns[Kf_VirtualStockOutBill.HWHNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[Kf_VirtualStockOutBill.HWHNameCol].HeaderText = "仓库名称";
            grdMain.Columns[Kf_VirtualStockOutBill.HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[Kf_VirtualStockOutBill.HSPNameCol].HeaderText = "仓位名称";
            grdMain.Columns[Kf_VirtualStockOutBill.HSPGroupNumberCol].HeaderText = "仓位组代码";
            grdMain.Columns[Kf_VirtualStockOutBill.HSPGroupNameCol].HeaderText = "仓位组名称";
            grdMain.Columns[Kf_VirtualStockOutBill.HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceInterIDCol].HeaderText = "源单ID";
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceEntryIDCol].HeaderText = "源单子ID";
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[Kf_VirtualStockOutBill.HSnoCol].HeaderText = "序号";
            grdMain.Columns[Kf_VirtualStockOutBill.HRemarkCol].HeaderText = "备注";
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[Kf_VirtualStockOutBill.HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[Kf_VirtualStockOutBill.HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[Kf_VirtualStockOutBill.HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[Kf_VirtualStockOutBill.HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[Kf_VirtualStockOutBill.HCloseTypeCol].HeaderText = "手工关闭";


            grdMain.Columns[Kf_VirtualStockOutBill.HTagCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HEntryIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HMaterIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPGroupIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPNumberCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPGroupNameCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPNameCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSPGroupNumberCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HUnitIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HWHIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HBatchNoCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceEntryIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceBillNoCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceInterIDCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HSourceBillTypeCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HRelationQtyCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HRelationMoneyCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HCloseManCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HEntryCloseDateCol].Visible = false;
            grdMain.Columns[Kf_VirtualStockOutBill.HCloseTypeCol].Visible = false;

            string vCol1 = Convert.ToString(Kf_VirtualStockOutBill.HQtyCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HMaterNumberCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HUnitNumberCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HDateCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HWHNumberCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HSPNumberCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HBatchNoCol) +
                   "," + Convert.ToString(Kf_VirtualStockOutBill.HRemarkCol);

            string vCol2 = Convert.ToString(Kf_VirtualStockOutBill.HQtyCol) + "," + Convert.ToString(Kf_VirtualStockOutBill.HQtyMustCol);

            DBUtility.Xt_BaseBillFun.initGridLast(vCol1, vCol2, this.oSumGrid);
            if (this.redblue.Checked)
            {
                this.oSumGrid.SetGridRedMain();
            }
            else
            {
                this.oSumGrid.SetGridMain();
            }

        }

        private void initGrid_Sub()
        {
            grdSub.ColumnCount = 15;

            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            grdSub.ReadOnly = true;

            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHMaterNumberCol].HeaderText = "物料代码";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHMaterNameCol].HeaderText = "物料名称";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHMaterModelCol].HeaderText = "规格型号";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHBarCodeCol].HeaderText = "条码";


            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHQtyCol].HeaderText = "数量";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHWhNumberCol].HeaderText = "仓库代码";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHWhNameCol].HeaderText = "仓库名称";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSnoCol].HeaderText = "序号";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceInterIDCol].HeaderText = "源单主内码";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceBillNoCol].HeaderText = "源单单号";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceBillTypeCol].HeaderText = "源单类型";

            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHTagCol].Visible = false;
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHMaterIDCol].Visible = false;
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHWhIDCol].Visible = false;

            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceInterIDCol].Visible = false;
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceEntryIDCol].Visible = false;
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceBillNoCol].Visible = false;
            this.grdSub.Columns[Kf_VirtualStockOutBill.SecHSourceBillTypeCol].Visible = false;

            string vCol1 = "";


            string vCol2 = Convert.ToString(Kf_VirtualStockOutBill.SecHQtyCol);




            DBUtility.Xt_BaseBillFun.initGridLast(vCol1, vCol2, this.oSumGrid_Sub);
        }

        /// <summary>
        /// 判断表体行是否是空行
        /// </summary>
        /// <param name="Row">行数</param>
        /// <returns>true:是</returns>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, Kf_VirtualStockOutBill.HMaterIDCol, grdMain);

        }

        /// <summary>
        /// 单元串值改变控制
        /// </summary>
        /// <param name="oCell">单元格</param>
        /// <returns>CheckValue：检查域不等于当前值；CheckBlank:检查填写域不为空或0；OperOK:检查完毕检查通过；</returns>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            Int32 iRow = oCell.Row;
            Int32 iCol = oCell.Col;
            if (iCol == Kf_VirtualStockOutBill.HMaterNumberCol)
            {
                return false;
            }

            if (iCol == Kf_VirtualStockOutBill.HUnitNameCol)
            {
                return false;
            }

            oSumGrid.EditStatus = false;
            return true;

        }

        /// <summary>
        /// 检查grdMain某一行的状态
        /// </summary>
        /// <param name="Row">行号</param>
        /// <returns>True:正确,false:不正确</returns>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int vRow = 0;

            return true;
        }


        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Property_View oProperty = new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View oStockPlace = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View ogy_StockPlaceGroup_View = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Material_View oMaterial_View = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View ogy_Unit_View = new DAL.ClsGy_Unit_View();
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (Int32)Keys.F7:
                    switch (sCol)
                    {
                        case Kf_VirtualStockOutBill.HMaterNumberCol:
                            oMaterial_View.WherePart = oEdit.Text;
                            if (oMaterial_View.RefreshViewMul())
                            {
                                int iRow = 0;
                                foreach (Model.ClsGy_Material_Model oGoods in oMaterial_View.omodelList)
                                {
                                    if (oMaterial_View.GetInfoByID(oGoods.HItemID))
                                    {
                                        if (sRow + iRow > grdMain.Rows.Count - 10)
                                        {
                                            grdMain.Rows.Add();
                                        }
                                        grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value = oMaterial_View.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HMaterNumberCol].Value = oMaterial_View.omodel.HNumber.ToString();
                                        grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HMaterNameCol].Value = oMaterial_View.omodel.HName.ToString();
                                        grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HMaterModelCol].Value = oMaterial_View.omodel.HModel.ToString();
                                        if (ogy_Unit_View.GetInfoByID(oMaterial_View.omodel.HUnitID))
                                        {
                                            grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HUnitIDCol].Value = ogy_Unit_View.omodel.HItemID;
                                            grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HUnitNameCol].Value = ogy_Unit_View.omodel.HName;
                                            grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HUnitNumberCol].Value = ogy_Unit_View.omodel.HNumber;
                                        }
                                        grdMain.Rows[sRow + iRow].Cells[Kf_VirtualStockOutBill.HQtyCol].Value = 1;




                                        //取默认仓库
                                        BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), grdMain, Kf_VirtualStockOutBill.HMaterIDCol, sRow + iRow, Kf_VirtualStockOutBill.HWHIDCol, Kf_VirtualStockOutBill.HWHNameCol, Kf_VirtualStockOutBill.HWHNumberCol);
                                    }
                                    iRow++;
                                }
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HMaterNumberCol].Value);
                            break;

                        case Kf_VirtualStockOutBill.HUnitNumberCol:

                            BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, Kf_VirtualStockOutBill.HUnitIDCol, Kf_VirtualStockOutBill.HUnitNumberCol, Kf_VirtualStockOutBill.HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HUnitNumberCol].Value);
                            break;


                        case Kf_VirtualStockOutBill.HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, Kf_VirtualStockOutBill.HWHIDCol, Kf_VirtualStockOutBill.HWHNumberCol, Kf_VirtualStockOutBill.HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HWHNumberCol].Value);
                            break;

                        case Kf_VirtualStockOutBill.HSPNumberCol:
                            string vReturn = "";
                            oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPNumberCol].Value);
                            break;

                        case Kf_VirtualStockOutBill.HSPGroupNumberCol:

                            ogy_StockPlaceGroup_View.WherePart = "";
                            if (ogy_StockPlaceGroup_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupIDCol].Value = ogy_StockPlaceGroup_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupNumberCol].Value = ogy_StockPlaceGroup_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupNameCol].Value = ogy_StockPlaceGroup_View.oModel.HName;
                                EditingControl.Text = ogy_StockPlaceGroup_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HSPGroupNameCol].Value = "";
                            }

                            break;
                    }
                    break;
                case (Int32)Keys.F6:
                    int vf6Row;
                    vf6Row = sCol;
                    break;
            }

        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int vCol = this.grdMain.CurrentCell.ColumnIndex;

            if (DBUtility.Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, vCol))
            {
                e.Cancel = true;
                return;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus == false)
            {
                return;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }

            }

        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);

        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #region 打印预览

        /// <summary>
        /// 打印预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            //预览表格形式
            BLL.Gy_OpenTmp oBLLTmp = new BLL.Gy_OpenTmp();
            oBLLTmp.sBillName = ModName;
            oBLLTmp.sBillModel = ModCaption;

            oBLLTmp.ShowDialog();
            if (oBLLTmp.OKTag == ClsPub.Enum_OKTag.Enum_OK)
            {
                Sub_SetReport(oBLLTmp.sOpenTmp);

                Report.PrintPreview(true);
            }
        }

        #region 具体报表格式打印设置
        //具体报表格式打印设置
        //重新采取用Table数据填充报表。报表内部表格关键字要和Table一致

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
            Report.FieldByName("审核人").AsString = this.txtHChecker.Text;
            Report.FieldByName("制单人").AsString = this.txtHMaker.Text;
            Report.FieldByName("审核日期").AsString = this.txtHCheckDate.Text;
            Report.FieldByName("领料人").AsString = this.txtHSecManagerID.Text;
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("保管员").AsString = this.txtHKeeperID.Text;
            Report.FieldByName("仓库").AsString = this.txtHWHID.Text;
            Report.FieldByName("主管").AsString = this.txtHManagerID.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            BLL.Utility.FillRecordToReport(Report, this.grdMain, dt, 2);
        }

        #endregion

        /// <summary>
        /// 打印格式设置
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oBLLTmp = new BLL.Gy_OpenTmp();
            oBLLTmp.sBillName = ModName;
            oBLLTmp.sBillModel = ModCaption;
            oBLLTmp.ShowDialog();

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oBLLTmp = new BLL.Gy_OpenTmp();
            oBLLTmp.sBillName = ModName;
            oBLLTmp.sBillModel = ModCaption;
            oBLLTmp.ShowDialog();

            if (oBLLTmp.OKTag == ClsPub.Enum_OKTag.Enum_OK)
            {
 
                Sub_SetReport(oBLLTmp.sOpenTmp);

                Report.Print(true);
            }
        }

        #endregion

        #region 申购入库单
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            oSumGrid.Changelock = true;
            this.initGrid();
            this.initGrid_Sub();

            Int32 iRowNo = -1;

            foreach (DBUtility.BillSelect oSelect in oList)
            {
                if (oSelect.BillType == "3708")
                {
                    iRowNo++;
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCN.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oSelect.BillMainID.ToString()
                        + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(ds.Tables[0], iRowNo);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, Int32 i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HTagCol].Value = "*";
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HWHNameCol].Value = oTable.Rows[0]["收料仓库名称"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPNameCol].Value = oTable.Rows[0]["仓位名称"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPGroupIDCol].Value = oTable.Rows[0]["HSPGroupID"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPGroupNumberCol].Value = oTable.Rows[0]["仓位组代码"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSPGroupNameCol].Value = oTable.Rows[0]["仓位组名称"].ToString();
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSourceInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSourceEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            grdMain.Rows[i].Cells[Kf_VirtualStockOutBill.HSourceBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);

        }

        #endregion

        #region 基础信息下拉

        /// <summary>
        /// 仓库文本框按钮
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, Kf_VirtualStockOutBill.HMaterIDCol, Kf_VirtualStockOutBill.HWHIDCol, Kf_VirtualStockOutBill.HWHNameCol, Kf_VirtualStockOutBill.HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        /// <summary>
        /// 虚仓出入类别按钮
        /// </summary>
        private void cmdHVirtualStockClassID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByVirtualStockClass(this.txtHVirtualStockClassID);
        }

        private void txtHVirtualStockClassID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHVirtualStockClassID);
        }




        /// <summary>
        /// 业务员按钮
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }




        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByCus(txtHCusID);
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHSupID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        #endregion

        private void Sub_ChangeSourceBill()
        {
            if (this.BillStatus == ClsPub.Enum_BillStatus.Enum_Add || this.BillStatus == ClsPub.Enum_BillStatus.Enum_Update)
            {

                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (this.redblue.Checked == true)
                    {
                        this.redblue.Checked = false;
                    }
                    else
                    {
                        this.redblue.Checked = true;
                    }
                }
                else
                {
                    Sub_AddBill();
                }
            }
        }
        private void redblue_Click(object sender, EventArgs e)
        {
            if (this.redblue.Checked == true)
            {
                this.redblue.Checked = false;
            }
            else
            {
                this.redblue.Checked = true;
            }
            Sub_ChangeSourceBill();
            return;
        }

        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide o_Gy_GridView_Hide = new BLL.Gy_GridView_Hide();
            o_Gy_GridView_Hide.KeyItem = this.Name;
            o_Gy_GridView_Hide.oGrd = this.grdMain;
            o_Gy_GridView_Hide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide o_Gy_GridView_Hide = new BLL.Gy_GridView_Hide();
            o_Gy_GridView_Hide.KeyItem = this.Name;
            o_Gy_GridView_Hide.oGrd = this.grdMain;
            o_Gy_GridView_Hide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string vSQL = "";
            string vWherePart = "";
            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value) == 0)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                vSQL = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value).ToString() + " order by hmainid desc";
                vWherePart = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = vSQL;
                oFrm.sDlgWhere = vWherePart;
                oFrm.ModCaption = "采购入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                vSQL = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value).ToString() + " order by hmainid desc";
                vWherePart = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = vSQL;
                oFrm.sDlgWhere = vWherePart;
                oFrm.ModCaption = "销售出库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                vSQL = "exec h_p_Kf_ICStockBillList_F3 ";
                vWherePart = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = vSQL;
                oFrm.sDlgWhere = vWherePart;
                oFrm.ModCaption = "出入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                vSQL = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value).ToString();
                vWherePart = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = vSQL;
                oFrm.sDlgWhere = vWherePart;
                oFrm.ModCaption = "及时库存";
                oFrm.ShowDialog();
            }
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.grdMain.CurrentRow == null) return;

            ShowStockQty(this.grdMain.CurrentRow.Index);
        }
        private void ShowStockQty(int sRow)
        {
            DAL.ClsGy_Material_View vMaterial = new DAL.ClsGy_Material_View();
            if (ClsPub.isLong(this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value) != 0)
            {
                string vReturn = "";
                if (vMaterial.GetStockQty(ClsPub.isLong(this.grdMain.Rows[sRow].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value), ref vReturn))
                {
                    lblHStockQty.Text = vReturn;
                }
                else
                {
                    lblHStockQty.Text = "";
                }
            }
            else
            {
                lblHStockQty.Text = "";
            }
        }
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iLeft = 0;
                int iTop = 0;
                BLL.ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHWHID, ref iLeft, ref iTop);
                BLL.ClsBaseDownSelect.SetTextByWarehouse(this.txtHWHID, iLeft, iTop);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iLeft = 0;
                int iTop = 0;
                BLL.ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHDeptID, ref iLeft, ref iTop);
                BLL.ClsBaseDownSelect.SetTextByDepartment(this.txtHDeptID, iLeft, iTop);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iLeft = 0;
                int iTop = 0;
                BLL.ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHKeeperID, ref iLeft, ref iTop);
                BLL.ClsBaseDownSelect.SetTextByEmployee(this.txtHKeeperID, iLeft, iTop);
            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iLeft = 0;
                int iTop = 0;
                BLL.ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHManagerID, ref iLeft, ref iTop);
                BLL.ClsBaseDownSelect.SetTextByEmployee(this.txtHManagerID, iLeft, iTop);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iLeft = 0;
                int iTop = 0;
                BLL.ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSecManagerID, ref iLeft, ref iTop);
                BLL.ClsBaseDownSelect.SetTextByEmployee(this.txtHSecManagerID, iLeft, iTop);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            if (keyData == Keys.Enter)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {

                    
                        enterkey = true;
                        if (this.grdMain.CurrentCell.ColumnIndex == Kf_VirtualStockOutBill.HMaterNumberCol)
                        {
                            int iScrollHeight1 = 40;
                            int iScrollWidth = 40;
                            for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                            {
                                if (grdMain.Rows[i].Displayed)
                                {
                                    iScrollHeight1 = iScrollHeight1 + grdMain.Rows[i].Height;
                                }
                            }
                            for (int i = grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                            {
                                if (grdMain.Columns[i].Displayed)
                                {
                                    iScrollWidth = iScrollWidth + grdMain.Columns[i].Width;
                                }
                            }
                            int Left = this.Location.X + grdMain.Location.X + iScrollWidth;
                            int Top = this.Location.Y + grdMain.Location.Y + iScrollHeight1 + 35;
                            this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                             string vText = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value);
                             BLL.ClsBaseDownSelect.SetGridByMater(this.grdMain,
                                 vText,
                                this.grdMain.CurrentRow.Index,
                                Kf_VirtualStockOutBill.HMaterIDCol,
                                Left,
                                Top);
                            if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value) != 0)
                            {
                                DAL.ClsGy_Material_View vMaterial = new DAL.ClsGy_Material_View();
                                DAL.ClsGy_Unit_View vUnit = new DAL.ClsGy_Unit_View();
                                DAL.ClsGy_MatePriceSup_Ctl oMatePriceSup_Ctl = new DAL.ClsGy_MatePriceSup_Ctl();
                                if (vMaterial.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HMaterIDCol].Value)))
                                {
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HMaterNumberCol].Value = vMaterial.omodel.HNumber;
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HMaterModelCol].Value = vMaterial.omodel.HModel;
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HMaterNameCol].Value = vMaterial.omodel.HName;
                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HUnitIDCol].Value = vMaterial.omodel.HUnitID.ToString();
                                    if (vUnit.GetInfoByID(vMaterial.omodel.HUnitID))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HUnitIDCol].Value = vUnit.omodel.HItemID;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HUnitNameCol].Value = vUnit.omodel.HName;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HUnitNumberCol].Value = vUnit.omodel.HNumber;
                                    }

                                    this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Kf_VirtualStockOutBill.HQtyCol].Value = 1;

                                    EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }

                            return true;
                        }
                        return true;
                    }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tm_Click(object sender, EventArgs e)
        {
            this.Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
    }
}
