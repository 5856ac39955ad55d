/*
 * A Windows Forms screen for querying barcode inventory from the h_v_KF_ICInventoryList_WMS view
 * and showing the rows in grdMain, with column totals in grdSum. Rows are loaded in one of two
 * ways: the toolbar query button opens a condition dialog whose SQL is used, or the quick-query
 * box builds LIKE filters that Display appends through sDlgWhere. Display is the single place that
 * runs SQL, binds the result, builds total columns, lays out the grid and recomputes totals. Rows
 * can be exported to a tab-separated file or passed to print templates one selected row at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using gregn6Lib;
namespace WarM
{
	/// <summary>
	/// Kf_ICInventory 的摘要说明。
	/// </summary>
	public partial class Kf_ICInventory_BarCode : System.Windows.Forms.Form
	{
        #region //窗体公共变量
        /// <summary>
        /// Created on load and again on each query-button click; Display reads its SqlStr,
        /// txtFrozenCol and cmbHComplete, so it must exist before any query runs.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;//变量声明条件选择窗口
        /// <summary>
        /// View that Display selects from when the condition dialog supplies no SQL of its own; it
        /// is also passed to that dialog and to RunProcReturn.
        /// </summary>
        public string ViewName = "h_v_KF_ICInventoryList_WMS";		//用于存储SQL表名
        /// <summary>
        /// Passed as the bill name to the print-template dialog in preview and print.
        /// </summary>
        public const string ModName = "3302";                       //模块名
        public string ModCaption = "条码库存查询";                  //模块标题
        /// <summary>
        /// Linked to grdMain and grdSum on load; Display gives it the column list to total, and
        /// Total refreshes the sums.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();//合计
        /// <summary>
        /// Extra WHERE text, starting with " and", that Display appends to every query; the quick
        /// query fills it only for its own call and then clears it.
        /// </summary>
        public string sDlgWhere = "";
        #endregion
        /// <summary>
        /// 报表
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// 容器，用于预览打印
        /// </summary>
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private IContainer components;
        //工具条
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Fires only after timer2 enables it, then switches itself off and rebuilds the grid
        /// layout once.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Enabled in the designer, so it ticks once after the form opens and then switches itself
        /// off.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtHBatchNo;
        private System.Windows.Forms.TextBox txtHMater;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHBarcode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHSPName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHWHName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton yc;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        //工具条
		public Kf_ICInventory_BarCode()
        {
            InitializeComponent();
        }
		private void Kf_ICInventory_BarCode_Load(object sender, System.EventArgs e)
		{
            // Created here so Display and the quick query can read the dialog fields before the
            // query button has been used.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            // The sum helper must be linked to both grids before Display or Total calls it.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            lblCaption.Text = ModCaption;
            initGrid();
		}
         private void initGrid()
        {
           DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
            // The designer sets grdMain read-only, and this line turns that off;
            // grdMain_CellBeginEdit then cancels edits in every column except 数量.
            grdMain.ReadOnly = false;
        }
       #region 隐藏没有记录的空白行
        private void timer1_Tick(object sender, System.EventArgs e)
        {
           timer1.Enabled = false;
           this.initGrid();
        }
        private void timer2_Tick(object sender, System.EventArgs e)
        {
           timer2.Enabled = false;
           // sDlgWhere starts out empty, so the grid is rebuilt here only if other code has set a
           // filter before the first tick.
           if (sDlgWhere == "")
            { }
            else
            {
               timer1.Enabled = true;
            }
        }
        private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            GraphicsGrid();
        }
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }
        #endregion
        #region 列合计
        private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }
        private void Total()
        {
            // Skips totalling when the grid is empty or has no columns, as it is before the first
            // query.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        #endregion
        #region 增加余线
        private void GraphLine()
        {
        }
        //获取指定列所在的列号，用于控制属性：是否只读
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
        #region 过滤控制
        /// <summary>
        /// Lets the user edit only the 数量 column: Fun_GetCol finds that column's index, and an edit
        /// that starts in any other column is cancelled.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //只允许数量槽单元格可以编辑
            int Qty = Fun_GetCol("数量");//只允许修改入库数量
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (iCol == Qty)
            {
            }
            else
            {
                e.Cancel = true;
            }
            
        }
        //保存列表
        private void bclk_Click(object sender, System.EventArgs e)
        {
             DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
          
        }
        //恢复默认尺寸
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        #endregion
        #region 条件查询
        //条件查询
        private void cx_Click(object sender, System.EventArgs e)
        {
            // A new dialog on each click, so the dialog opens with the settings SetCondition gives
            // it.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
           
            // SetCondition sets Tag to "", so rows are reloaded only when the dialog itself sets
            // Tag to "OK".
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        private void Display()
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DataSet LsTlb;
            string sSQL1 = "";
            string sCondition = "";
            // With no SQL from the dialog, the plain view is queried; "1=1" lets sCondition and
            // sDlgWhere be appended as they are, each beginning with " and".
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                sSQL1 = "Select * from " + ViewName + " Where 1=1 " + sCondition + sDlgWhere + " order by 物料代码 ";
            }
            else
            {
                // Dialog SQL is used as given and sDlgWhere is added straight after it, so that
                // SQL must end where an " and ..." clause can follow.
                sSQL1 = frmCondition.SqlStr + sCondition + sDlgWhere + " order by 物料代码 ";
            }
            // The error text is written into ClsPub.sExeReturnInfo through the ref argument, and
            // the null branch below shows it to the user.
            LsTlb = cn.RunProcReturn(sSQL1, ViewName, ref ClsPub.sExeReturnInfo);
            if (LsTlb == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Binds the first table's default view; the grid shows only that table even if
                // more come back.
                grdMain.DataSource = LsTlb.Tables[0].DefaultView;
                string sKeyColumnSum = "";
                // The comma-separated string is split into column names for the sum helper, for
                // example "数量,金额" becomes two names.
                sKeyColumnSum = DBUtility.Gy_BaseFun.GetTotalCols(LsTlb);
                string[] sKeyColumnSumList = sKeyColumnSum.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(sKeyColumnSumList);
                // Frozen-column count and size mode come from the condition dialog's fields even
                // when the quick query started the load.
                int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sComplete = frmCondition.cmbHComplete.Text;  //表格尺寸
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, sComplete, iFrozenCol);
                this.GraphLine();
                this.Total();
            }
        }
        #endregion

        #region 快速查询相关代码

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Sub_FastQuery();
        }
        //SQL字符串中的单引号转义
        private static string SqlText(string sValue)
        {
            // Doubles each single quote so typed text stays inside its SQL string literal; for
            // example O'Brien becomes O''Brien.
            return sValue.Replace("'", "''");
        }
        /// <summary>
        /// Builds the quick-query filter from the five text boxes, adding one clause for each box
        /// that has text; boxes left empty add nothing.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sWhere = "";
            if (txtHMater.Text.Trim() != "")
            {
                // Material text is trimmed and matched against code, name and specification at
                // once; for example "A1" gives " and (物料代码 like '%A1%' or 物料名称 like '%A1%' or 规格型号
                // like '%A1%')".
                sWhere = sWhere + " and  (物料代码 like '%" + SqlText(txtHMater.Text.Trim()) + "%' or 物料名称 like '%" + SqlText(txtHMater.Text.Trim()) + "%' or 规格型号 like '%" + SqlText(txtHMater.Text.Trim()) + "%') ";
            }
            if (txtHBatchNo.Text.Trim() != "")
            {
                // Batch, barcode, warehouse and location boxes are tested after trimming but
                // inserted as typed, so any spaces around the text stay in the pattern.
                sWhere = sWhere + " and 批号 like '%" + SqlText(txtHBatchNo.Text) + "%'";
            }
            if (txtHBarcode.Text.Trim() != "")
            {
                sWhere = sWhere + " and 条码编号 like '%" + SqlText(txtHBarcode.Text) + "%'";
            }
            if (txtHWHName.Text.Trim() != "")
            {
                sWhere = sWhere + " and 仓库名称 like '%" + SqlText(txtHWHName.Text) + "%'";
            }
            if (txtHSPName.Text.Trim() != "")
            {
                sWhere = sWhere + " and 仓位名称 like '%" + SqlText(txtHSPName.Text) + "%'";
            }
           
            // With all five boxes empty the query is refused, so the quick query never loads the
            // unfiltered view.
            if (sWhere.Trim() == "")
            {
                MessageBox.Show("没有输入条件!");
                return;
            }
            sDlgWhere = sWhere;
            Display();
            // Cleared right after the load so a later dialog query does not keep this quick
            // filter.
            sDlgWhere = "";
        }
        private void yc_Click(object sender, System.EventArgs e)
        {
            DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
        /// <summary>
        /// Writes grdMain to the chosen file as gb2312 tab-separated text under an .xls name: an
        /// optional title line, a header line, then one line per row. A column is skipped when its
        /// header begins with "h" or "H".
        /// </summary>
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText, string sBTText)//汉字文件名及标题内容
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl文件(*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "数据视图导出EXCEL文件";
            saveFileDialog.FileName = sText;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream myStream;
                myStream = saveFileDialog.OpenFile();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));//指定gb2312格式的编码方式
                string str = "";
                DateTime dt1 = System.DateTime.Now;
                try
                {
                    //写标题
                    if (sBTText != "")
                    {
                        sw.WriteLine(sBTText);
                    }
                    // bHidden stays true until the first column is written, so no tab comes before
                    // it; for example headers hID, 物料代码, HBatch, 数量 give "物料代码\t数量".
                    bool bHidden = true;
                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h"
                            && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && bHidden == false)
                        {
                            str += "\t";//在每个value后面加 '\t' 相当于“敲一下tab健”
                        }
                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h"
                        && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bHidden = false;
                            str += grdMain.Columns[i].HeaderText;
                        }

                    }
                    // Line breaks are removed so that each grid row stays on one line of the file.
                    str = str.Replace("\n", "");
                    sw.WriteLine(str);//写一行

                    //写内容
                    for (int j = 0; j < grdMain.Rows.Count; j++)
                    {
                        string tempStr = "";
                        bHidden = true;
                        for (int k = 0; k < grdMain.Columns.Count; k++)
                        {
                            if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h"
                                && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" && bHidden == false)
                            {
                                tempStr += "\t";
                            }
                            if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h"
                             && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                            {
                                bHidden = false;
                                // Null cells are written as empty text, so the columns on that
                                // line still line up.
                                if (grdMain.Rows[j].Cells[k].Value == null)
                                    tempStr += string.Empty;
                                else
                                    tempStr += grdMain.Rows[j].Cells[k].Value.ToString();
                            }
                        }
                        tempStr = tempStr.Replace("\n", "");
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception e)
                {
                    // Shows the error and carries on; the timing message below is shown either
                    // way.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                // Elapsed time is measured from just before the title line is written.
                string s = "将此工作表导出为excel共耗时：" + (System.DateTime.Now.Subtract(dt1)).TotalMilliseconds.ToString() + "毫秒";
                MessageBox.Show(s);
            }
        }
        #endregion

        //导出
        private void dc_Click(object sender, System.EventArgs e)
        {
            // A second export path that hands grdMain to the shared DataToExcel routine instead of
            // DataGridViewToExcel2.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        //退出
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #region 预览
        private void yl_Click(object sender, System.EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            // Runs the report only if the template dialog returns OK, then once for each selected
            // row.
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                for (int iMakeTable = 0; iMakeTable <= grdMain.SelectedRows.Count - 1; iMakeTable++)
                {
                    // selectRow takes the loop counter 0, 1, 2 and so on, not the grid row index,
                    // and ReportFetchRecordByDataTable passes it to FillRecordToReport.
                    selectRow = iMakeTable;
                    Sub_SetReport(oTmp.sOpenTmp);
                    Report.PrintPreview(false);
                }
            }


        }
        #endregion
        #region 打印
        private void dy_Click(object sender, System.EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Same per-row loop as preview, but each report is sent straight to the printer.
                for (int iMakeTable = 0; iMakeTable <= grdMain.SelectedRows.Count - 1; iMakeTable++)
                {
                    selectRow = iMakeTable;
                    Sub_SetReport(oTmp.sOpenTmp);
                    Report.Print(false);
                }
            }
        }
        #endregion
        #region 报表数据事件
        /// <summary>
        /// Read by ReportFetchRecordByDataTable; preview and print set it before each report run.
        /// </summary>
        public int selectRow = 0;
        private void ReportBeforePostRecord()
        {//每条记录后提交执行的事件
        }

        /// <summary>
        /// Passes grdMain, the hidden grdPrint and selectRow to FillRecordToReport to fill the
        /// report's records.
        /// </summary>
        private void ReportFetchRecordByDataTable()//一：数据填充到报表
        {
            DBUtility.Xt_BaseBillFun.FillRecordToReport(Report, grdMain, 0, grdPrint, selectRow);//系统级的传输数据所用函数
        }
        #endregion
		#region Dispose
		/// <summary>
		/// Disposes the designer container, which holds both timers, before the base form is
		/// disposed.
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
		#endregion
		#region 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        #endregion

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_ICInventory_BarCode));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHSPName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHWHName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBarcode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHMater = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBatchNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1011, 33);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(913, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(98, 33);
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
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 7);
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
            this.dy,
            this.yl,
            this.toolStripSeparator1,
            this.dc,
            this.yc,
            this.toolStripSeparator2,
            this.cx,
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
            this.Tool.Size = new System.Drawing.Size(1011, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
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
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // yc
            // 
            this.yc.AutoSize = false;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(36, 47);
            this.yc.Text = "引出";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Click += new System.EventHandler(this.yc_Click);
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
            this.grdMain.Location = new System.Drawing.Point(0, 130);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1011, 382);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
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
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.txtHSPName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtHWHName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtHBarcode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtHMater);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtHBatchNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1011, 47);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // txtHSPName
            // 
            this.txtHSPName.Location = new System.Drawing.Point(743, 14);
            this.txtHSPName.Name = "txtHSPName";
            this.txtHSPName.Size = new System.Drawing.Size(130, 21);
            this.txtHSPName.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(703, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "仓 位：";
            // 
            // txtHWHName
            // 
            this.txtHWHName.Location = new System.Drawing.Point(571, 14);
            this.txtHWHName.Name = "txtHWHName";
            this.txtHWHName.Size = new System.Drawing.Size(130, 21);
            this.txtHWHName.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(531, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "仓 库：";
            // 
            // txtHBarcode
            // 
            this.txtHBarcode.Location = new System.Drawing.Point(399, 14);
            this.txtHBarcode.Name = "txtHBarcode";
            this.txtHBarcode.Size = new System.Drawing.Size(130, 21);
            this.txtHBarcode.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(359, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "条 码：";
            // 
            // txtHMater
            // 
            this.txtHMater.Location = new System.Drawing.Point(55, 14);
            this.txtHMater.Name = "txtHMater";
            this.txtHMater.Size = new System.Drawing.Size(130, 21);
            this.txtHMater.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "物 料：";
            // 
            // txtHBatchNo
            // 
            this.txtHBatchNo.Location = new System.Drawing.Point(227, 14);
            this.txtHBatchNo.Name = "txtHBatchNo";
            this.txtHBatchNo.Size = new System.Drawing.Size(130, 21);
            this.txtHBatchNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(187, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "批 号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(880, 13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "快速查询";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.grdSum.Size = new System.Drawing.Size(1011, 19);
            this.grdSum.TabIndex = 52;
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "导出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.ToolTipText = "导出";
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
            // 
            // Kf_ICInventory_BarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 531);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdSum);
            this.Name = "Kf_ICInventory_BarCode";
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_ICInventory_BarCode_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
