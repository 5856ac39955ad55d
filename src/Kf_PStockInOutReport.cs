/*
 * A report form that takes query criteria from a dialog, runs the stored procedure
 * h_p_Kf_PStockInOutReport and shows the rows in grdMain, with column totals in grdSum below it.
 * Control runs through timers: timer2 fires once after the form opens and shows the dialog, and a
 * confirmed dialog (or Enter) turns on timer1, whose tick runs Display under a wait window.
 * Display builds the argument list from the dialog's fields and binds the result. It then rewrites
 * the running end balance of each material's rows and sets up the totals. Print and preview load a
 * template file, and column layouts are saved and restored under the form's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using DAL;
using DBUtility;

namespace WarM
{
	public partial class Kf_PStockInOutReport : System.Windows.Forms.Form
	{
		private gregn6Lib.GridppReport Report;
		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.DataGridView grdMain;
		private System.Windows.Forms.DataGridView grdSum;
		/// <summary>
		/// Bound to grdMain and grdSum in the Load handler, so Total must not run before the form
		/// has loaded.
		/// </summary>
		Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();

		public string ModName="";
		public string ModCaption="物料收发明细分析";
		/// <summary>
		/// One dialog instance serves every query, and Display reads its controls and Type after
		/// ShowDialog has returned.
		/// </summary>
		Kf_PStockInOutReportDlg oDlg=new Kf_PStockInOutReportDlg();
		public Kf_PStockInOutReport()
		{
			InitializeComponent();
		}
		#region
		private void initGrid()
		{		// 设定栏宽
			Xt_BaseBillFun.initGridRpt(grdMain,this.Name);
		}
		private int Fun_GetCol(string sCol)
		{
			return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
		}
		#endregion
		#region
		private void tc_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cx_Click(object sender, System.EventArgs e)
		{
			oDlg.ShowDialog();
			if (oDlg.IsOk==1)
			{
				timer1.Enabled=true;
			}
		}
		private void SetFormCaption()
		{
			this.Text=ModCaption;
			this.lblCaption.Text =this.Text;
			initGrid();
			initHeadCaption();
		}

		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{
			SetFormCaption();
			oSumGrid.ogrdMain=grdMain;
			oSumGrid.oGridsum=grdSum;
		}

		#endregion
		#region Event Click
		/// <summary>
		/// The timer turns itself off first, so each time it is enabled exactly one query runs.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled=false;
			if(Fun_AllowQuery())
			{
				initGrid();
				Xt_Wait w=new Xt_Wait();
				w.Show();
				// Lets the wait window paint before Display blocks the UI thread.
				Application.DoEvents();
				Display();
				Application.DoEvents();
				w.Close();
				w.Dispose();
			}
		}

		private void Xs_SellOutPriceReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The form gets Enter first because KeyPreview is set.
			if (e.KeyValue==(int)Keys.Enter)
				timer1.Enabled=true;
		}

		private void mrlk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
		}

		private void bclk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
		}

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
		#endregion
		#region Refurbish
		private void initHeadCaption()
		{
		}
		private bool Fun_AllowQuery()
		{
			return true;
		}
		/// <summary>
		/// Returns the parsed integer as text or the bare word NULL, so "07" becomes "7" and "" or
		/// "abc" becomes NULL.
		/// </summary>
		private static string Fun_SqlInt(string sValue)
		{
			int iValue;
			return int.TryParse(sValue, out iValue) ? iValue.ToString() : "NULL";
		}
		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted literal, turning A'B into
		/// A''B.
		/// </summary>
		private static string Fun_SqlStr(string sValue)
		{
			return sValue.Replace("'","''");
		}
		private void Display()
		{
			ClsCN oCn=new ClsCN();
			DataSet ds=new DataSet();
			string sExec="";
			//起始年份
			sExec=sExec+ ","+Fun_SqlInt(oDlg.cmbBYear.Text.Trim());
			//起始期间
			sExec=sExec+ ","+Fun_SqlInt(oDlg.cmbBPeriod.Text.Trim());
			//截止年份
			sExec=sExec+ ","+Fun_SqlInt(oDlg.cmbEYear.Text.Trim());
			//截止期间
			sExec=sExec+ ","+Fun_SqlInt(oDlg.cmbEPeriod.Text.Trim());
			//起始物料代码
			sExec=sExec+ ",'"+Fun_SqlStr(oDlg.txtHBMaterialID.Text.Trim())+"'";
			//截止物料代码
			sExec=sExec+ ",'"+Fun_SqlStr(oDlg.txtHEMaterialID.Text.Trim())+"'";
			sExec=sExec+ ","+oDlg.Type;
			if (sExec.Trim().Length>0)
			{	//去掉第一个逗号
				// Each argument was added with a leading comma, so dropping the first character
				// gives a list such as 2023,1,2023,12,'A','Z',type.
				sExec=sExec.Substring(1,sExec.Length-1);
			}
			ds=oCn.RunProcReturn("exec h_p_Kf_PStockInOutReport "+sExec,"Gy_Czygl");
			// A null DataSet means the call failed, and ClsPub.sExeReturnInfo is added to the
			// message.
			if (ds == null)
			{
				MessageBox.Show("没有返回任何结果,尝试再次查询！"+ClsPub.sExeReturnInfo);
			}
			else
			{
				grdMain.DataSource=ds.Tables[0].DefaultView;
				
				double dQty=0;
				double dPrice=0;
				double dBalAmt=0;
				string sMaterialID="";

				int iMaterialCol=Fun_GetCol("物料代码");
				int iInQtyCol=Fun_GetCol("入库数量");
				int iOutQtyCol=Fun_GetCol("出库数量");
				int iEndQtyCol=Fun_GetCol("期末数量");
				int iEndPriceCol=Fun_GetCol("期末单价");
				int iEndAmtCol=Fun_GetCol("期末金额");
				// Rows of one material are treated as one group only while they stay adjacent. A
				// group's first row is left as returned, and its end price becomes the price for
				// the whole group. Each later row's end quantity is the previous row's end
				// quantity plus this row's inflow minus its outflow, and its amount is quantity
				// times that price. For example, a first row with 10 at price 2 followed by in 5
				// and out 3 gives 12, price 2, amount 24.
				for(int i=0;i<=grdMain.Rows.Count-1;i++)
				{
					if (sMaterialID==ClsPub.isStrNull(grdMain.Rows[i].Cells[iMaterialCol].Value))
					{
						dQty=ClsPub.isDoule(grdMain.Rows[i-1].Cells[iEndQtyCol].Value)
							+ClsPub.isDoule(grdMain.Rows[i].Cells[iInQtyCol].Value)
							-ClsPub.isDoule(grdMain.Rows[i].Cells[iOutQtyCol].Value);
						
						dBalAmt=dQty*dPrice;
						
						grdMain.Rows[i].Cells[iEndQtyCol].Value=dQty.ToString();
						grdMain.Rows[i].Cells[iEndPriceCol].Value=dPrice.ToString();
						grdMain.Rows[i].Cells[iEndAmtCol].Value=dBalAmt.ToString();		
					}
					else
					{
						
						sMaterialID=ClsPub.isStrNull(grdMain.Rows[i].Cells[iMaterialCol].Value);
						dPrice=ClsPub.isDoule(grdMain.Rows[i].Cells[iEndPriceCol].Value);
					}
					
				}
				//初始化sum
				string sSumCols="";
				// The columns to total come from the returned DataSet and are set on oSumGrid
				// before Total runs.
				sSumCols=Gy_BaseFun.GetTotalCols(ds);
				string[] TotalCols=sSumCols.Split(Convert.ToChar(","));
				oSumGrid.BuildTotalCols(TotalCols);
				Xt_BaseBillFun.DisplayGrid(grdMain,this.Name,"是",0);
				Xt_BaseBillFun.GetGrid(grdMain,this.Name);
				Total();
			}
		}
		#endregion
		//加载本窗体的固定报表模板，挂上本窗体的报表事件
		private void Sub_SetReport()
		{
			// A new report object is built on every print or preview, loading
			// AppPath\Tmp\<ModName>.grf and attaching the two record handlers.
			Report = new gregn6Lib.GridppReport();
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
			Report.FetchRecord += ReportFetchRecordByDataTable;
			Report.BeforePostRecord += ReportBeforePostRecord;
		}

		#region Display
		private void ReportBeforePostRecord()
		{
		}
		private void ReportFetchRecordByDataTable()
		{
		}
		#endregion

		private void yc_Click(object sender, System.EventArgs e)
		{
			Gy_BaseFun.DataToExcel(this.Text, grdMain);
		}

		/// <summary>
		/// The designer enables this timer, so it fires once after the form opens and then turns
		/// itself off.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			timer2.Enabled=false;
			oDlg.ShowDialog();
			if (oDlg.IsOk==1)
			{
				timer1.Enabled=true;
			}
		}
		#region ////////////////////// total
		private void Total()
		{
			// Skips totals when the grid has no rows or columns, which is the case before the
			// first query.
			if (grdMain.Rows.Count>0 && grdMain.ColumnCount>0)
			{
				oSumGrid.SetGridsum();
				oSumGrid.Total();
			}
		}
		/// <summary>
		/// Totals are recomputed after each mouse release on the grid.
		/// </summary>
		private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			Total();
		}
		/// <summary>
		/// Recomputed after a column resize, so the sum grid is rebuilt against the new column
		/// widths.
		/// </summary>
		private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			Total();
		}
		private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Xt_BaseBillFun.GraphicsGrid(grdMain);
		}
		#endregion	

	
			#region Windows 窗体设计器生成的代码
			/// <summary>
			/// 清理所有正在使用的资源。
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// Disposes the designer container, which holds both timers.
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			#region Windows Form Designer generated code
			/// <summary>
			/// 设计器支持所需的方法 - 不要使用代码编辑器修改
			/// 此方法的内容。
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_PStockInOutReport));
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
				this.lblCaption = new System.Windows.Forms.Label();
				this.timer2 = new System.Windows.Forms.Timer(this.components);
				this.grdMain = new System.Windows.Forms.DataGridView();
				this.grdSum = new System.Windows.Forms.DataGridView();
				this.Tool.SuspendLayout();
				this.pPic.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
				this.SuspendLayout();
				// 
				// timer1
				// 
				this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
				// 
				// ToolBar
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
				this.pPic.Controls.Add(this.lblCaption);
				this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
				this.pPic.Location = new System.Drawing.Point(0, 47);
				this.pPic.Name = "pPic";
				this.pPic.Size = new System.Drawing.Size(932, 53);
				this.pPic.TabIndex = 17;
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
				this.grdMain.Size = new System.Drawing.Size(932, 334);
				this.grdMain.TabIndex = 50;
				this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
				this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
				this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
				// 
				// grdSum
				// 
				this.grdSum.AllowUserToAddRows = false;
				this.grdSum.AllowUserToDeleteRows = false;
				this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
				this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
				this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.grdSum.Location = new System.Drawing.Point(0, 434);
				this.grdSum.Name = "grdSum";
				this.grdSum.ReadOnly = true;
				this.grdSum.RowTemplate.Height = 23;
				this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
				this.grdSum.Size = new System.Drawing.Size(932, 19);
				this.grdSum.TabIndex = 51;
				// 
				// Kf_PStockInOutReport
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(932, 453);
				this.Controls.Add(this.grdMain);
				this.Controls.Add(this.grdSum);
				this.Controls.Add(this.pPic);
				this.Controls.Add(this.Tool);
				this.KeyPreview = true;
				this.Name = "Kf_PStockInOutReport";
				this.Text = "ReportTemplet";
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
				this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutPriceReport_KeyUp);
				this.Tool.ResumeLayout(false);
				this.Tool.PerformLayout();
				this.pPic.ResumeLayout(false);
				this.pPic.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
				this.ResumeLayout(false);

			}
			#endregion
			#endregion
	}
}
