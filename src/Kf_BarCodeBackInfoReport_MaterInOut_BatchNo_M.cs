/*
 * Looks up a raw-material batch, filtered by the batch code and material typed into two text
 * boxes, and shows raw-material rows in an upper grid and finished-product rows in a lower grid,
 * each filled by its own stored procedure. The cx button, the Enter key and a one-shot timer2
 * start a query only by enabling timer1. The timer1 tick shows a wait window, fills grdProdIn and
 * then grdMain. Each grid stores its layout under its own key: the form Name for grdMain and Name
 * + "2" for grdProdIn. The shared oSumGrid is tied to grdMain on load and recomputes totals when
 * the user clicks a cell or resizes a column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Printing;
using Pub_Class;
using DBUtility;
namespace WarM
{
	/// <summary>
	/// ReportTemplet 的摘要说明。
	/// </summary>
	public partial class Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created again in Sub_SetReport on every print or preview, and null before the first one.
		/// </summary>
		private gregn6Lib.GridppReport Report;
		public System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStrip Tool;
		private System.Windows.Forms.ToolStripButton yl;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton dy;
		private System.Windows.Forms.ToolStripButton view;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton cx;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton mrlk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton bclk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.Panel pPic;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Selects the template file AppPath\Tmp\&lt;ModName&gt;.grf that Sub_SetReport loads.
		/// </summary>
		public string ModName="";
		public string ModCaption="批次追溯查询（原料）";
		/// <summary>
		/// Both Display methods pass their result's total columns to this one object, but
		/// Frm_EasyReport_Load binds it only to grdMain.
		/// </summary>
		private Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        public System.Windows.Forms.TextBox txtHBarCode;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grdProdIn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtHMaterID;
        private System.Windows.Forms.Label label3;
		private System.ComponentModel.IContainer components = null;

		public Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
		}
		
		/// <summary>
		/// 初始化Grid样式
		/// </summary>		
		private void initGrid()
		{
			Xt_BaseBillFun.initGridRpt(grdMain,this.Name);
		}
        /// <summary>
        /// 初始化Grid样式
        /// </summary>		
        private void initGrid_Prod()
        {
            // The "2" suffix gives the lower grid a layout key apart from grdMain's, so saving or
            // restoring one grid does not touch the other.
            Xt_BaseBillFun.initGridRpt(grdProdIn, this.Name + "2");
        }
		/// <summary>
		/// 获取列的下标
		/// </summary>		
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
        }
		private void tc_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void cx_Click(object sender, System.EventArgs e)
		{
			// Enabling the timer defers the query until this click handler has returned.
			timer1.Enabled = true;
		}
		private void SetFormCaption()
		{
			this.Text=ModCaption;
			lblCaption.Text =this.Text;

			this.initGrid(); 
            this.initGrid_Prod();
            this.initHeadCaption();

		}

		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{
            this.SetFormCaption();
			oSumGrid.ogrdMain=grdMain;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so that each enable gives exactly one query, not a repeat on every
			// interval.
			this.timer1.Enabled=false;
            if (Fun_AllowQuery())
            {
                // Styles are reset before each query, so the grids are refilled on a fresh layout.
                this.initGrid();
                this.initGrid_Prod();
                Xt_Wait pWait = new Xt_Wait();
                pWait.Show();
                // Lets the wait window paint before the two blocking database calls.
                System.Windows.Forms.Application.DoEvents();
                this.Display_Prod();
                // Runs after Display_Prod, so its BuildTotalCols call comes last.
                this.Display();
                System.Windows.Forms.Application.DoEvents();
                pWait.Close();
                pWait.Dispose();
            }
		}

		private void Xs_SellOutPriceReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter from any control on the form starts the query.
			if (e.KeyValue ==(int)Keys.Enter) this.timer1.Enabled =true;
		}

		private void mrlk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
		}

		private void bclk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
		}

		/// <summary>
		/// dy and view are hidden in the designer, so print and preview run only if those buttons
		/// are made visible.
		/// </summary>
		private void dy_Click(object sender, System.EventArgs e)
		{
            Sub_SetReport();
            Report.Print(true);
		}

		private void view_Click(object sender, System.EventArgs e)
		{
            Sub_SetReport();
			Report.PrintPreview(true);
		}
        /// <summary>
        /// 初始化表头的标题文字
        /// </summary>
        private void initHeadCaption()
        {
        }
        /// <summary>
        /// 判断查询条件是否正确
        /// </summary>		
        private bool Fun_AllowQuery()
        {
            // Always true, so every trigger runs the query even with both text boxes empty.
            return true;
        }
		private void Display()
		{
			SQLHelper.ClsCN cn=new SQLHelper.ClsCN();
			DataSet ds=new DataSet();

			string sExec="";

            // Each filter value is wrapped in quotes with its single quotes doubled. For example,
            // barcode A'1 and material M give ",'A''1','M'".
            sExec = sExec + ",'" + txtHBarCode.Text.Replace("'", "''") + "'";
            sExec = sExec + ",'" + txtHMaterID.Text.Replace("'", "''") + "'";

			// sExec always starts with a comma at this point, so Substring drops only that comma.
			// The example becomes "'A''1','M'".
			if (sExec.Trim().Length>0) { sExec=sExec.Substring(1,sExec.Length-1); }

			ds=cn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_MateInOut_BatchNo_M "+sExec,"Gy_Czygl");

			// On a null result the grid keeps whatever the previous query showed.
			if (ds==null)
			{
				System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！"+ClsPub.sExeReturnInfo);
			}
			else
			{
				// Only the first table of the result set is shown.
				grdMain.DataSource = ds.Tables[0].DefaultView;

				string sCols="";
				// GetTotalCols returns one comma-separated string, which is split into the array
				// that BuildTotalCols takes.
				sCols=Gy_BaseFun.GetTotalCols(ds);
				string[] Cols=sCols.Split(Convert.ToChar(","));						
				oSumGrid.BuildTotalCols(Cols);

				// Display applies the stored layout for this key first, and GetGrid then reads it
				// back from the same key.
				Xt_BaseBillFun.DisplayGrid(grdMain,this.Name,"是",0);
				Xt_BaseBillFun.GetGrid(grdMain, this.Name);
			}
		}

        private void Display_Prod()
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DataSet ds = new DataSet();

            string sExec = "";

            sExec = sExec + ",'" + txtHBarCode.Text.Replace("'", "''") + "'";
            sExec = sExec + ",'" + txtHMaterID.Text.Replace("'", "''") + "'";

            if (sExec.Trim().Length > 0) { sExec = sExec.Substring(1, sExec.Length - 1); }

            // Uses the same two arguments as Display but calls the product procedure, and the
            // result goes to the lower grid.
            ds = cn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_ProdInOut_BatchNo_M " + sExec, "Gy_Czygl");

            if (ds == null)
            {
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdProdIn.DataSource = ds.Tables[0].DefaultView;

                string sCols = "";
                sCols = Gy_BaseFun.GetTotalCols(ds);
                string[] Cols = sCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(Cols);

                Xt_BaseBillFun.DisplayGrid(grdProdIn, this.Name + "2", "是", 0);
                Xt_BaseBillFun.GetGrid(grdProdIn, this.Name + "2");
            }
        }

        //加载本窗体的固定报表模板，挂上本窗体的报表事件
        private void Sub_SetReport()
        {
            // A new report object on each call, so handlers from an earlier call are never
            // attached twice.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
        }
        private void ReportFetchRecordByDataTable()
        {
        }

		private void yc_Click(object sender, System.EventArgs e)
		{
			Gy_BaseFun.DataToExcel(this.Text, grdMain);
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// timer2 is enabled in the designer, so this runs once after the form opens and starts
			// a query with whatever the text boxes hold.
			timer2.Enabled=false;
			timer1.Enabled=true;
		}
		private void Total()
		{
			// Skips totals while the grid has no rows or no columns, for example before the first
			// query returns.
			if ((grdMain.Rows.Count>0)&&(grdMain.ColumnCount>0))
			{
				oSumGrid.SetGridsum();
				oSumGrid.Total();
			}
		}

		private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			Total();
		}

		private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			Total();
		}

		private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Runs on every repaint of grdMain.
			Xt_BaseBillFun.GraphicsGrid(grdMain);
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.Tool = new System.Windows.Forms.ToolStrip();
			this.yl = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.dy = new System.Windows.Forms.ToolStripButton();
			this.view = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cx = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tc = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mrlk = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.bclk = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.pPic = new System.Windows.Forms.Panel();
            this.txtHBarCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.grdProdIn = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProdIn)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator4,
            this.dy,
            this.view,
            this.toolStripSeparator2,
            this.cx,
            this.toolStripSeparator1,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(932, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "引出";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator4.Visible = false;
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 42);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // view
            // 
            this.view.AutoSize = false;
            this.view.Image = ((System.Drawing.Image)(resources.GetObject("view.Image")));
            this.view.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.view.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(35, 42);
            this.view.Text = "预览";
            this.view.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.view.Visible = false;
            this.view.Click += new System.EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 42);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 44);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 44);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.txtHMaterID);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.txtHBarCode);
            this.pPic.Controls.Add(this.label7);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(932, 53);
            this.pPic.TabIndex = 17;
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.Location = new System.Drawing.Point(310, 16);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(241, 21);
            this.txtHBarCode.TabIndex = 49;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(239, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 48;
            this.label7.Text = "原料批次";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(152, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "ReportTemplet";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 100);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdMain);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdProdIn);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(932, 353);
            this.splitContainer1.SplitterDistance = 135;
            this.splitContainer1.TabIndex = 56;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 19);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(932, 116);
            this.grdMain.TabIndex = 62;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 19);
            this.panel1.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "原料信息";
            // 
            // grdProdIn
            // 
            this.grdProdIn.AllowUserToAddRows = false;
            this.grdProdIn.AllowUserToDeleteRows = false;
            this.grdProdIn.BackgroundColor = System.Drawing.Color.White;
            this.grdProdIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProdIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProdIn.Location = new System.Drawing.Point(0, 21);
            this.grdProdIn.Name = "grdProdIn";
            this.grdProdIn.ReadOnly = true;
            this.grdProdIn.RowTemplate.Height = 23;
            this.grdProdIn.Size = new System.Drawing.Size(932, 193);
            this.grdProdIn.TabIndex = 63;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(932, 21);
            this.panel2.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "成品信息";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.Location = new System.Drawing.Point(595, 16);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(241, 21);
            this.txtHMaterID.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(560, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "物料";
            // 
            // Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 453);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Name = "Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutPriceReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProdIn)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
