/*
 * Windows Forms window that looks up one VDA barcode through a stored procedure and shows the
 * returned rows in a read-only grid with a totals row. The query button, the Enter key and timer2
 * do not query directly; they all enable timer1, whose tick shows a wait window and calls Display.
 * Display checks the text box, quotes the barcode, runs the procedure, binds the first table, and
 * then applies the saved grid layout. oSumGrid is tied to grdMain on Load, gets its total columns
 * from each query, and recomputes the totals when the user clicks cells or resizes columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace WarM
{
	/// <summary>
	/// VDA条形码追溯报表
	/// </summary>
	public partial class Kf_BarCodeOutInReport_VDA : System.Windows.Forms.Form
	{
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
		public  System.Windows.Forms.TextBox txtHBarCode;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DataGridView grdMain;
		public string ModName = "";//模块名称
		/// <summary>
		/// 功能模块标题
		/// </summary>
		public string ModCaption = "VDA追溯报表";

		/// <summary>
		/// Shared totals helper. Load gives it the grid, Display gives it the total columns, and
		/// Total gives it the rows to sum, so Total does nothing useful before the first query.
		/// </summary>
		Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
		private System.ComponentModel.IContainer components = null;

		public Kf_BarCodeOutInReport_VDA()
		{
			InitializeComponent();
		}

		#region 初始化数据处理
		/// <summary>
		/// 初始化表格
		/// </summary>
		private void initGrid()
		{
			//初始化表格，保证找到列
			DBUtility.Xt_BaseBillFun.initGridRpt(this.grdMain,this.Name);

		}
		/// <summary>
		/// 根据列名称 取得列ID
		/// </summary>
		/// <param name="sCol">列名称</param>
		/// <returns>列ID</returns>
		private int Fun_GetCol(string sCol)
		{
			return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,this.grdMain);
		}
		#endregion

		#region 按钮响应
		private void tc_Click(object sender, System.EventArgs e)//退出
		{
			this.Close();
		}

		private void cx_Click(object sender, System.EventArgs e)//查询
		{
			// Starting the query from timer1 lets the click handler return first. The query then
			// runs on the next tick.
			timer1.Enabled=true;
		}

		/// <summary>
		///  设置窗体标题及按钮引用
		/// </summary>
		private void SetFormCaption()
		{
			this.Text = this.ModCaption ;
			lblCaption.Text=this.Text;
			initGrid();
			initHeadCaption();
		}
		#endregion

		#region 表格操作


		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{ 
			SetFormCaption();
			//合计用
			oSumGrid.ogrdMain = grdMain;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is turned off first so that each enable runs exactly one query. Without
			// this, the DoEvents calls below would let it tick again mid-query.
			timer1.Enabled=false;
			if(Fun_AllowQuery() )
			{
				initGrid();
				DBUtility.Xt_Wait wt=new DBUtility.Xt_Wait();
				wt.Show();
				// Pumps messages so the wait window paints before Display blocks the UI thread.
				Application.DoEvents();
				Display();
				Application.DoEvents();
				wt.Close();
				wt.Dispose();
			}
		}

		private void Xs_SellOutPriceReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Enter in any control starts a query.
			if(e.KeyValue==(int)Keys.Enter) timer1.Enabled=true;
		}

		private void mrlk_Click(object sender, System.EventArgs e)
		{
			DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain,this.Name);
		}
		private void bclk_Click(object sender, System.EventArgs e)
		{
			DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain,this.Name);
		}
		private void dy_Click(object sender, System.EventArgs e)
		{		
			Sub_SetReport();
			this.Report.Print(true);
		}

		private void view_Click(object sender, System.EventArgs e)
		{
			Sub_SetReport();
			this.Report.PrintPreview(true);
		}

		private void initHeadCaption()
		{
		}
		#endregion

		/// <summary>
		/// 是否允许查询
		/// </summary>
		/// <returns>True:允许查询，False：不允许</returns>
		private bool Fun_AllowQuery()
		{
			return true;
		}
		
		#region 本类定函数

		
		private void Display()
		{
			SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
			DataSet ds = new DataSet();//获取查询结果

			// Blank or all-space input stops here with a message, before any database call. Only
			// this check trims the text; the value sent to the procedure is not trimmed.
			if (this.txtHBarCode.Text.Trim() == "")
			{
				MessageBox.Show("VDA条形码不能为空！");
				return;
			}
			string sExec = "";
			// Doubling each single quote keeps the barcode inside one SQL string literal. For
			// example, AB'C becomes ,'AB''C'.
			sExec = sExec + "," + "'" + this.txtHBarCode.Text.Replace("'", "''") + "'";

			if (sExec.Trim().Length > 0)
			{
				// Drops the leading comma. With ",'X'" (length 4), Substring(1, 3) gives "'X'".
				sExec = sExec.Substring(1, sExec.Length - 1);
			}

			ds = oCN.RunProcReturn("exec h_p_Kf_BarCodeOutInReport_VDA " + sExec, "Gy_Czygl");

			// A null result shows ClsPub.sExeReturnInfo and leaves the grid unchanged.
			if (ds == null)
			{
				MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
			}
			else
			{
				// Only the first result table is shown.
				grdMain.DataSource = ds.Tables[0].DefaultView;
				//建立合计列
				string totalcol = "";
				totalcol = DBUtility.Gy_BaseFun.GetTotalCols(ds);
				// GetTotalCols returns a comma-separated list of column names, and each piece
				// becomes a total column.
				string[] TotalCols = totalcol.Split(Convert.ToChar(","));
				oSumGrid.BuildTotalCols(TotalCols);
				//加载表格
				DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
				DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
			}

		}

		//加载本窗体的固定报表模板，挂上本窗体的报表事件
		private void Sub_SetReport()
		{
			Report = new gregn6Lib.GridppReport();
			// The template path is AppPath\Tmp\ plus ModName plus .grf. This form never sets
			// ModName, so the caller must set it before printing.
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
			// A fresh report object is built on every print or preview, so handlers do not pile up
			// on one instance.
			Report.FetchRecord += ReportFetchRecordByDataTable;
			Report.BeforePostRecord += ReportBeforePostRecord;
		}

		private void ReportBeforePostRecord()
		{
		}

		private void ReportFetchRecordByDataTable()
		{
		}
		#endregion

		#region 排序、滚动等函数
		
		private void yc_Click(object sender, System.EventArgs e)
		{
			DBUtility.Gy_BaseFun.DataToExcel(this.Text,grdMain);
		}

		/// <summary>
		/// Runs once per enable, then starts a query through timer1.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			timer2.Enabled=false;		
			timer1.Enabled=true;
		}
		#endregion

		#region  合计显示

		private void Total()
		{
			// An empty grid, or one with no columns, skips the totals.
			if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
			{
				oSumGrid.SetGridsum();
				oSumGrid.Total();
			}
		}

		 /// <summary>
		 /// Clicking a cell recomputes the totals row.
		 /// </summary>
		 private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			Total();
		}

		/// <summary>
		/// Resizing a column recomputes the totals so they stay lined up with their columns.
		/// </summary>
		private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			Total();

		}

		/// <summary>
		/// Every repaint of the grid also runs GraphicsGrid on it.
		/// </summary>
		private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
		}
		#endregion

		#region 关闭窗口
		// Clean up any resources being used
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases components, which holds both timers.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_BarCodeOutInReport_VDA));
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
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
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
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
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
            this.toolStripSeparator2.Visible = false;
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
            this.txtHBarCode.Location = new System.Drawing.Point(363, 14);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(241, 21);
            this.txtHBarCode.TabIndex = 49;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(298, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 48;
            this.label7.Text = "VDA条形码";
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
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 100);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(932, 353);
            this.grdMain.TabIndex = 69;
            // 
            // Kf_BarCodeOutInReport_VDA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 453);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Name = "Kf_BarCodeOutInReport_VDA";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutPriceReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
