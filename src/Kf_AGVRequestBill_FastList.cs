/*
 * Shows rows of the configured query view in a read-only grid, driven by a query-condition dialog
 * held in frmCondition. On timer2's first tick after the form opens, and on each query-button
 * click, a fresh dialog is shown; when it reports OK, Display runs the dialog's SQL, binds the
 * result and calls GraphLine to draw bill markers and fill the count labels. The refresh button
 * goes through timer1 and reruns the last condition without reopening the dialog. Grid layout,
 * column widths, painting and export are handed to DBUtility helpers keyed by the form's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WarM
{
    public partial class Kf_AGVRequestBill_FastList : Form
    {
        /// <summary>
        /// Replaced by each new query, so Display reads the latest dialog's SqlStr, frozen-column
        /// and completion settings; Display needs it non-null, which Load ensures.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        public const string ModName = "1299";                          //单据类型名称定义（与菜单工具相关联）		
        public const string ModRightName = "Kf_AGVRequestBill_FastList";//模块权限名称
        public const string ModRightNameEdit = "Kf_AGVRequestBill_FastList_Edit";//模块权限名称 编辑列表
        public const string ModRightNameDelete = "Kf_AGVRequestBill_FastList_Delete";//模块权限名称 删除单据	
        public const string ModRightNamePrint = "Kf_AGVRequestBill_FastList_Print";//模块权限名称 打印权限
       
        /// <summary>
        /// Passed to both the condition dialog and RunProcReturn; the WHERE text itself comes from
        /// the dialog.
        /// </summary>
        public string ViewName = "h_v_Kf_AGVRequestBillList";//查询视图名称		
        public string ModCaption = "AGV配送单列表";        //模块标题
        DAL.ClsGy_BarCodeBill_Ctl  oBar = new DAL.ClsGy_BarCodeBill_Ctl();            
        SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();       //数据库连接
        public int selectRow = 0;
        public int selectRow2 = 0;
        public long PrintQty = 0;
        public string PrintQtyCtl = "";
        public string UpdatePrintQtyCtl = "";
        public string SourceQtyCtl = "";
      



        public Kf_AGVRequestBill_FastList()
        {
            InitializeComponent();
        }
        private void Kf_AGVRequestBill_FastList_Load(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption; ;
            lblCaption.Text = ModCaption;
            initGrid();
            Sub_GetSystemParameter();
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }


        #region 系统参数

        private void Sub_GetSystemParameter()
        {

        }

        #endregion

        /// <summary>
        /// Switches itself off first so one refresh click runs Display once instead of on every
        /// interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Display();
        }

        /// <summary>
        /// timer2 starts enabled from the designer, so this tick arrives once the form is running;
        /// disabling it keeps the dialog from reopening each interval.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Tag is cleared because callers run Display only when Tag reads "OK", so a stale "OK"
        /// cannot trigger a query.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
         
        //重画网格
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        //得到指定列名的列位置
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }


        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet sDs;
            string sSql="";
            string code;

            code = "";
            // Empty condition SQL means no query was chosen; returning keeps the grid as it was.
            if (frmCondition.SqlStr.Trim().Length == 0) return;             //如果未查询任何条件,退出

            // Descending hmainid keeps rows of the same hmainid adjacent, highest id first, before
            // the grid is drawn.
            sSql = frmCondition.SqlStr + code + " order by hmainid desc  ";

            //返回数据源
            sDs = oCn.RunProcReturn(sSql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);

            //显示列表
            if (sDs == null)
            {
                // A null DataSet is reported with the text RunProcReturn left in sExeReturnInfo.
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {

                 // Binding to the table's DefaultView lets the grid sort and filter without
                 // changing the DataSet.
                 grdMain.DataSource = sDs.Tables[0].DefaultView;
                 
                 //给列表头及字段赋值

                 int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);//冻结列数
                 string cHComplete = frmCondition.cmbHComplete.Text;
                 DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, cHComplete, iFrozenCol);
                 GraphLine();//画页次和行次及总页数
            }
        }

        //画页次和行次
        void GraphLine()
        {
            // Positions are looked up by column name because column order comes from the view and
            // any saved layout.
            int MainIDCol = Fun_GetCol("hmainid");
            int SubIDCol = Fun_GetCol("hsubid");
            string HComplete = frmCondition.cmbHComplete.Text;


            long rec_i = 0;
            // rec_i is filled through ref by the helper; lbldj shows that bill count while lbljl
            // shows the grid's RowCount, so several detail rows of one bill raise only the second
            // figure.
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, MainIDCol, SubIDCol, HComplete, ref rec_i);

            lbldj.Text = "查询出 " + rec_i.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// The button is hidden in the designer; it reruns the last query by enabling timer1 rather
        /// than calling Display directly.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form's title names the exported sheet.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Only closes the form; no query state is saved.
            Close();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            
        }

    }
}
