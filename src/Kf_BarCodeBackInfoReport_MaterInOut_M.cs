/*
 * Looks up one raw-material barcode and fills two read-only grids, grdProdIn and then grdMain,
 * from two stored procedures that each take the barcode as their only argument. The query button,
 * the Enter key and timer2 do not query directly; they enable timer1, whose tick runs the query
 * once. Saved grid layouts are keyed by the form's Name for grdMain and by Name plus "2" for
 * grdProdIn. oSumGrid is shared by both Display methods and is bound to grdMain in Load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using DAL;
using DBUtility;
using gregn6Lib;

namespace WarM
{
    public partial class Kf_BarCodeBackInfoReport_MaterInOut_M : Form
    {
        /// <summary>
        /// Public and set by the caller; Sub_SetReport uses it as the file name of the .grf print
        /// template.
        /// </summary>
        public String ModName = string.Empty;//传进来的参数
        public string ModCaption = "条码追溯查询（原料）"; //最上方的字符
        /// <summary>
        /// Bound to grdMain in Load; both Display methods rebuild its total columns, so the set
        /// from Display, which runs last, is the one that stays.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        
        public Kf_BarCodeBackInfoReport_MaterInOut_M()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid_Prod()
        {
            // The "2" suffix keeps this grid's saved layout separate from grdMain's, which uses
            // this.Name alone.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdProdIn, this.Name + "2"); 
        }
        /// <summary>
        /// 根据列名获得列位置
        /// </summary>
        /// <param name="sCol">列名</param>
        /// <returns>位置</returns>
        private int Fun_GetCol(string sCol)
        {
            // Looks up columns in grdMain only.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 设置显示信息
        /// </summary>
        private void SetFormCaption() 
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            // Sets up both grids before the first query, so saved layouts exist even if the query
            // returns nothing.
            initGrid();
            initGrid_Prod();
            initHeadCaption();
        }
        /// <summary> 
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            // Total works on grdMain through this binding, so it must be set before any totals are
            // drawn.
            oSumGrid.ogrdMain = grdMain;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so that each request gives exactly one query, whichever of the
            // button, Enter key or timer2 enabled the timer.
            timer1.Enabled = false;
            if (Fun_AllowQuery() == true)
            {
                //清空表格
                initGrid();
                initGrid_Prod();
                Xt_Wait oWait = new Xt_Wait(); //初始化等待窗口
                oWait.Show();//等待窗口显示
                // Lets the wait window paint before the blocking database calls start.
                Application.DoEvents();
                Display_Prod();
                Display();//读取数据到grdMain
                Application.DoEvents();
                oWait.Close();  //关闭等待窗口       
                oWait.Dispose();          //销毁窗口
            }
        }
        private void cx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            
           
        }
        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Enter typed in the barcode box also reaches this handler.
            if (e.KeyValue == (int)Keys.Enter)
                timer1.Enabled = true;
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout for grdMain only; grdProdIn keeps its own.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's current column widths under this.Name.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void dy_Click(object sender, EventArgs e)
        {
            // Builds a fresh report object each time, so event handlers are attached only to the
            // new instance.
            Sub_SetReport();
            Report.Print(true);
        }
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }
        private void initHeadCaption()
        {
           
        }
        /// <summary>
        /// 查询前判断必填项是否有录入
        /// </summary>
        /// <returns>true可用查询   false不可以进行查询</returns>
        private bool Fun_AllowQuery()
        {
            bool bAllowQry = true;

            return bAllowQry;
        }
        /// <summary>
        /// 显示数据到列表上
        /// grdMain
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN cn = new ClsCN();//数据库的连接
            DataSet ds = new DataSet();//存储返回表的结果集


            String tsOption = "";//查询语句的条件

            // The barcode is wrapped in single quotes, with embedded quotes doubled; for example,
            // AB'1 becomes ,'AB''1'.
            tsOption = tsOption + "," + "'" + txtHBarCode.Text.Replace("'", "''") + "'";



            // A comma is always prepended, so this test always passes.
            if (tsOption.Trim().Length > 0)
            {
                // Drops the leading comma: ,'AB''1' becomes 'AB''1'. An empty box gives ''.
                tsOption = tsOption.Substring(1, tsOption.Length - 1);
            }
            ds = cn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_MateInOut_M " + tsOption, "Gy_Czygl");

            if (ds == null)
            {
                // A null result leaves the grid as initGrid cleared it and appends
                // ClsPub.sExeReturnInfo to the message.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = ds.Tables[0].DefaultView;

                string strTotalCols = Gy_BaseFun.GetTotalCols(ds);
                // GetTotalCols returns column names separated by commas; splitting them gives the
                // columns oSumGrid will add up.
                string[] resultArray = strTotalCols.Split(Convert.ToChar(","));//可合计的列
                oSumGrid.BuildTotalCols(resultArray);
                // The saved layout is applied and then read back under the same key that initGrid
                // used.
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, "是", 0);
                DBUtility.Xt_BaseBillFun.GetGrid(this.grdMain, this.Name);
            
            }
        }

        /// <summary>
        /// 显示数据到列表上
        /// grdProdIn
        /// </summary>
        private void Display_Prod()
        {
            SQLHelper.ClsCN cn = new ClsCN();//数据库的连接
            DataSet ds = new DataSet();//存储返回表的结果集


            String tsOption = "";//查询语句的条件

            tsOption = tsOption + "," + "'" + txtHBarCode.Text.Replace("'", "''") + "'";



            if (tsOption.Trim().Length > 0)
            {
                tsOption = tsOption.Substring(1, tsOption.Length - 1);
            }
            // Same argument as Display, sent to the product-side procedure.
            ds = cn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_ProdInOut_M " + tsOption, "Gy_Czygl");

            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdProdIn.DataSource = ds.Tables[0].DefaultView;

                string strTotalCols = Gy_BaseFun.GetTotalCols(ds);
                string[] resultArray = strTotalCols.Split(Convert.ToChar(","));//可合计的列
                oSumGrid.BuildTotalCols(resultArray);
                // Uses the "2" key, matching initGrid_Prod.
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdProdIn, this.Name + "2", "是", 0);
                DBUtility.Xt_BaseBillFun.GetGrid(this.grdProdIn, this.Name + "2");

            }
        }
        //加载本窗体的固定报表模板，挂上本窗体的报表事件
        private void Sub_SetReport()
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath\Tmp\ plus ModName plus .grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// 打印 前执行的动作 
        /// </summary>
        private void ReportBeforePostRecord()
        { 
            
        }

        private void ReportFetchRecordByDataTable()
        {
            
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Exports grdMain only, using the form's caption as the title.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }


        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 starts enabled, so this runs once after the form opens and triggers one
            // automatic query with whatever the barcode box then holds.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// 合计
        /// </summary>
        private void Total()
        {
            // Skips totals when the grid has no rows or no columns, for example before data is
            // loaded or after a null result.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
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

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }


        
    }
}
