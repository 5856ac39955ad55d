/*
 * Lets the user pick criteria in a dialog, runs a stored procedure with them, shows the rows in
 * grdMain and keeps a totals row in grdSum below it. The criteria dialog opens once by itself:
 * timer2 is enabled at design time, and its first tick shows oDlg. The query button, that first
 * tick and the Enter key all end by enabling timer1, whose tick does the actual query through
 * Display and then Total. Load must run before Total, because it is where oSumGrid is given the
 * two grids. Print and preview each build a report object from a template file named after
 * ModName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Pub_Class;
using Model;
using BLL;
using DBUtility;

 
namespace WarM
{
	public partial class Kf_MateOutSumReport : Form
	{		
		/// <summary>
		/// ModCaption becomes both the window title and the caption label in SetFormCaption;
		/// ModName is the file name of the print template.
		/// </summary>
		public string ModName="",ModCaption="领用汇总表";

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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;//合计

        ClsGridListSum oSumGrid = new ClsGridListSum();		
        /// <summary>
        /// A single dialog instance is reused, so the criteria entered last time are still there
        /// when it is opened again, and Display reads them after it closes.
        /// </summary>
        public Kf_MateOutSumReportDlg oDlg =new Kf_MateOutSumReportDlg();		
        private ToolStripButton lyc;
        private ToolStripSeparator toolStripSeparator5;
        List<ClsListItem> oList = new List<ClsListItem>();
        public Kf_MateOutSumReport()
		{
			InitializeComponent();						
		}
		
		void initGrid()
		{			
			Xt_BaseBillFun.initGridRpt(grdMain,this.Name);        
		}
		
		int Fun_GetCol(string sCol)
		{
			return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
		}

        void tc_Click(object sender, EventArgs e)
		{			
			Close();
		}

		void cx_Click(object sender, EventArgs e)
		{ 			
			// ShowDialog blocks until the dialog closes. The query runs only when IsOk is 1, and
			// it is deferred to the next timer1 tick rather than run inside this click handler.
			oDlg.ShowDialog();
			if(oDlg.IsOk==1)
			{				
			    timer1.Enabled=true;			    
			}
		}	

		void SetFormCaption()
		{	this.Text=ModCaption;
			this.lblCaption.Text=this.Text;
			initGrid();
			initHeadCaption();
		}
        void Frm_EasyReport_Load(object sender, EventArgs e)
		{
            SetFormCaption();            
            oSumGrid.ogrdMain = grdMain;    //指定主窗口的gridview
            oSumGrid.oGridsum = grdSum;     //指定合计区的gridview	
		}

        void timer1_Tick(object sender, EventArgs e)
		{
			// Disabling the timer first makes each enable produce exactly one query.
			timer1.Enabled=false;
			if(Fun_AllowQuery())
			{	initGrid();
				
				DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
				oWait.Show();
				// DoEvents lets the wait window paint before the blocking query starts, and lets
				// the grid repaint before the wait window closes.
				Application.DoEvents();
				Display();
				Application.DoEvents();    
				oWait.Close();
				oWait.Dispose();				
			}
		}
        void Kf_MateOutSumReport_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Enter pressed in any child control starts the query.
			if(e.KeyValue == (int)Keys.Enter)
				timer1.Enabled=true;		
		}
        void mrlk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain,this.Name); 	
		}

        void bclk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(grdMain,this.Name); 	
		}

        void dy_Click(object sender, EventArgs e)
		{
			Sub_SetReport();
			Report.Print(true);
		}

        void view_Click(object sender, EventArgs e)
		{
			Sub_SetReport();
			Report.PrintPreview(true);
		}

		void initHeadCaption()
		{			
		}

		bool  Fun_AllowQuery()
		{
			return true;
		}

		/// <summary>
		/// Doubles each single quote so that the text can sit inside a T-SQL string literal, for
		/// example ab'c becomes ab''c.
		/// </summary>
		static string SqlText(string s)
		{
			return s.Replace("'", "''");
		}

		/// <summary>
		/// Builds eight quoted arguments in the order the procedure takes them: begin date, end
		/// date, then from/to pairs for department, warehouse and material. Dates use
		/// ToShortDateString, so their format follows the current culture.
		/// </summary>
		void Display()
		{
     		SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
			DataSet oDs;			
            String Style = "";
            Style += ",'" + oDlg.dtpBDate.Value.ToShortDateString() + "'";
            Style += ",'" + oDlg.dtpEDate.Value.ToShortDateString() + "'";
            Style += ",'" + SqlText(oDlg.txtHBDeptID.Text.Trim()) + "'";
            Style += ",'" + SqlText(oDlg.txtHEDeptID.Text.Trim()) + "'";
            Style += ",'" + SqlText(oDlg.txtHBWhID.Text.Trim()) + "'";
            Style += ",'" + SqlText(oDlg.txtHEWhID.Text.Trim()) + "'";
            Style += ",'" + SqlText(oDlg.txtHBMaterID.Text.Trim()) + "'";
            Style += ",'" + SqlText(oDlg.txtHEMaterID.Text.Trim()) + "'";
			// Each argument is prefixed with a comma, so this removes the leading one, for example
			// ",'a','b'" becomes "'a','b'".
			if (Style.Trim().Length>0)
			{
                Style = Style.Substring(1, Style.Length - 1);
			}
            //调用存储过程
            oDs = clscn.RunProcReturn("exec " + "h_p_Kf_MateOutSumReport" + " " + Style, "Kf_MateOutSumReport");


			// When the call returns nothing, the message shows ClsPub.sExeReturnInfo and the grid
			// keeps its previous data.
			if (oDs ==null)
			{
				MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
				return;
			}

			this.grdMain.DataSource = oDs.Tables[0].DefaultView;
			string strTotalCols="";
			// GetTotalCols returns a comma-separated list of column names, and these are the
			// columns that oSumGrid sums.
			strTotalCols=Gy_BaseFun.GetTotalCols(oDs);
			string[] oArr = strTotalCols.Split(Convert.ToChar(","));
            
			oSumGrid.BuildTotalCols(oArr);
			Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            Total();
		}


		//加载本窗体的固定报表模板，挂上本窗体的报表事件
		private void Sub_SetReport()
		{
			// A new report object is created on every print or preview, so the two event handlers
			// are attached only once to each instance.
			Report = new gregn6Lib.GridppReport();
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
			Report.FetchRecord += ReportFetchRecordByDataTable;
			Report.BeforePostRecord += ReportBeforePostRecord;
		}

		void ReportBeforePostRecord()
		{
		}

		void ReportFetchRecordByDataTable()
		{
		}

        void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled before the dialog opens, so the dialog does not reappear on later ticks.
            timer2.Enabled = false;
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Collects every dtp, cmb and txt control in the dialog's groupBox2, pairs each value with
        /// its label text, and sorts the pairs by ClsListItem's own ordering. It then writes the
        /// pairs with non-empty values into label1 as "label： value". Every control name in the
        /// group must be at least three characters long, or Substring throws.
        /// </summary>
        void XunHuan()
        {
            oList.Clear();
            foreach (Control oo in oDlg.groupBox2.Controls)
            {
                switch (oo.Name.Substring(0, 3))
                {
                    case "dtp":
                        oList.Add(new ClsListItem(oo.TabIndex, XunHuan2(oo.Name), ((DateTimePicker)oo).Value.ToString()));
                        break;
                    case "cmb":
                        oList.Add(new ClsListItem(oo.TabIndex, XunHuan2(oo.Name), oo.Text.ToString()));
                        break;
                    case "txt":
                        oList.Add(new ClsListItem(oo.TabIndex, XunHuan2(oo.Name), oo.Text.ToString()));
                        break;
                    default:
                        break;

                }
            }
            oList.Sort();

            label1.Text = "";
            foreach (ClsListItem o in oList)
            {
                if (o.Value != "")
                {
                    label1.Text = label1.Text + o.Text + "： " + o.Value + " ";
                }
            }
        }

        /// <summary>
        /// Finds the label for an input by replacing its three-letter prefix with "lbl", so
        /// txtHBDeptID maps to lblHBDeptID. It returns an empty string when no such label exists.
        /// </summary>
        string XunHuan2(string ss)
        {
            foreach (Control oo in oDlg.groupBox2.Controls)
            {
                if (oo.Name.ToString() == "lbl" + ss.Substring(3, ss.Length - 3))
                {
                    return oo.Text.ToString();

                }
            }
            return "";
        }
        void XunHuan3()
        {
            oList.Clear();
        }
        string XunHuan4(string ss)
        {
            return "";
        }
        #region 计算合计
        /// <summary>
        /// Total is skipped on an empty grid. It is called after each query, on mouse up and on
        /// column width changes, so the totals row stays aligned with grdMain's columns.
        /// </summary>
        void Total()
        {
            if (grdMain.Rows.Count > 0 & grdMain.ColumnCount > 0)
            {
                
                oSumGrid.SetGridsum();
                oSumGrid.Total();                
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }


        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }
        #endregion

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void lyc_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem=this.Name;
            oHide.oGrd = grdMain;

            // After the dialog closes, the hidden-column settings stored under this form's name
            // are applied to grdMain.
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain,this.Name, ClsPub.AppPath);
        }

		
	}
}
