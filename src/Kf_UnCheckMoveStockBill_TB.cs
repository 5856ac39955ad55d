/*
 * Loads a demand list from a stored procedure into grdMain and keeps a totals row in grdSum. From
 * that list the user can export, print, delete the selected rows, or generate a forecast order
 * from them. No button runs a query directly: cx, the Enter key and the one-shot timer2 all just
 * enable timer1. timer1's tick shows a wait window and calls Display, which binds the data, builds
 * the total columns, applies the saved layout and then totals. Print and preview call
 * Sub_SetReport first, because Report only exists after that call.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace WarM
{
    public partial class Kf_UnCheckMoveStockBill_TB : Form
    {
        public string ModName="";
        public string ModCaption="淘宝仓需求数量列表";
        /// <summary>
        /// Drives the totals grid. It is wired to grdMain and grdSum in the Load handler, so Total
        /// cannot work before the form has loaded.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        public Kf_UnCheckMoveStockBill_TB()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // Grid setup is delegated to the shared helper and keyed by this form's Name, so each
            // form keeps its own layout.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain,this.Name);
        }
        private int Fun_GetCol(string sCol)
        {
            // Turns a column name into its index in grdMain. RW_Click and sc_Click use it to read
            // HItemID from the selected rows.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void tc_Click(object sender, EventArgs e)
        {
           
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Only arms timer1. The query itself runs in timer1_Tick.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;   
            initGrid();        
            initHeadCaption();        
        }
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so each arming runs the query once instead of repeating at every
            // interval.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                DBUtility.Xt_Wait frmWait = new DBUtility.Xt_Wait();
                frmWait.Show();
                // Lets the wait window paint before Display blocks the UI thread while the query
                // runs.
                Application.DoEvents();
                Display();
                Application.DoEvents();
                frmWait.Close();
                frmWait.Dispose();
            }
        }


        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter even when a child control has focus.
            if (e.KeyValue == (int)Keys.Enter)
                timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);            
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        
        private void dy_Click(object sender, EventArgs e)
        {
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

        //检查是否允许查询
        private bool Fun_AllowQuery()
        {
            return true;
        }
        private void Display()
        {
            SQLHelper.ClsCN oSql = new SQLHelper.ClsCN();

            DataSet vds = new DataSet();

            string sWhere = "";
            if (sWhere.Trim().Length > 0)
            {
                sWhere = sWhere.Substring(1, sWhere.Length - 1);
            }
            // A null DataSet means the call failed, and the text in sExeReturnInfo is added to the
            // message.
            vds = oSql.RunProcReturn("exec h_p_Kf_UnCheckMoveStockBill_TB " + sWhere, "Gy_Czygl", ref Pub_Class.ClsPub.sExeReturnInfo);
            if (vds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                //显示数据
                grdMain.DataSource = vds.Tables[0].DefaultView;

                string vTotalCols = "";
                // Gets a comma-separated list of the columns to total. After the split, the list
                // is handed to oSumGrid before Total runs.
                vTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(vds);
                string[] arrTotal = vTotalCols.Split(System.Convert.ToChar(","));
                oSumGrid.BuildTotalCols(arrTotal);

                // Runs after binding, because the grid's columns only exist once DataSource is
                // set.
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);

                DBUtility.Xt_BaseBillFun.GetGrid(grdMain,this.Name);
                Total();                
            }
        }
        //加载本窗体的固定报表模板，挂上本窗体的报表事件
        private void Sub_SetReport()
        {
            // A new report object is built on every call, so the event handlers are attached to a
            // fresh instance each time. The template is AppPath\Tmp\<ModName>.grf.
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

        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Fires once after the form opens, to start the first query through timer1.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// 合计函数
        /// </summary>
        private void Total()
        {
            // Skips totalling when the grid has no rows or no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        /// <summary>
        /// Totals are recalculated after clicks and column resizes, so grdSum keeps following
        /// grdMain.
        /// </summary>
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

     
        private void RW_Click(object sender, EventArgs e)
        {
            string HItemID="";
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请选择需要生成预测单的记录！");
                return;
            }
            if (MessageBox.Show("是否生成预测单，此操作不可逆！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            // The IDs come from SelectedRows, not from CurrentRow.
            for (int i = 0; i <= grdMain.SelectedRows.Count-1 ; i++)
            {
                HItemID = HItemID + Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("HItemID")].Value) + ",";
            }
            // For selected IDs 5 and 9, the loop builds "5,9," and this prefix turns it into
            // ",5,9,", so every ID is wrapped in commas.
            HItemID = "," + HItemID;
            if (!AddPPorder(HItemID))
            {
                MessageBox.Show("生成预测单失败！");
                return;
            }
            MessageBox.Show("生成预测单成功！");
        }
        private bool AddPPorder(string sItemID)
        {
            SQLHelper.ClsCNK3 oSqlk3 = new SQLHelper.ClsCNK3();
            SQLHelper.ClsCN oSql = new SQLHelper.ClsCN();
            try
            {
                DataSet ds;
                // GetICMaxNum returns the next internal ID through an output parameter. ltrim
                // selects it as text, and isLong parses it.
                ds = oSqlk3.RunProcReturn("declare @InterID int set @InterID=0 exec GetICMaxNum 'PPOrder', @InterID output, 1, 16394 select ltrim(@InterID)", "GetICMaxNum");
                long FInterID = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][0]);
                // Fetches the next bill number. The interval ID, the bill number and the item list
                // then go to h_p_K3_Sc_PPOrder_Add over the other connection, with single quotes
                // doubled.
                ds = oSqlk3.RunProcReturn("exec HX_GetICBillNo 1,'87'", "t_billcodeby");
                string BillNo = ds.Tables[0].Rows[0][0].ToString().Trim();
                oSql.RunProc("exec h_p_K3_Sc_PPOrder_Add "+FInterID.ToString()+",'"+BillNo.Replace("'", "''")+"','"+sItemID.Replace("'", "''")+"'");
                return true ;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        private void sc_Click(object sender, EventArgs e)
        {
            long HItemID=0;
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请选择需要删除的记录！");
                return;
            }

            if (MessageBox.Show("是否删除需求记录，此操作不可逆！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            // Each selected row is deleted with its own statement. The loop stops at the first
            // failure, and rows deleted before it stay deleted.
            for (int i = 0; i <= grdMain.SelectedRows.Count-1; i++)
            {
                HItemID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("HItemID")].Value);
                if (!Delete(HItemID))
                {
                    MessageBox.Show("删除失败！");
                    return;            
                }       
            }
            MessageBox.Show("删除成功！");
        }
        private bool Delete(long lItemID)
        {
            SQLHelper.ClsCN oSql = new SQLHelper.ClsCN();
            try
            {
                // Removes every temp row with this HItemID. The grid is not refreshed, so the user
                // has to query again to see the change.
                oSql.RunProc("delete from  K3_Kf_MoveStockBill_Tmp  where HItemID=" + lItemID.ToString());
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
    }
}
