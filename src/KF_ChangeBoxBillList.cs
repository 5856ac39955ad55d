/*
 * Shows a filterable list of change-box bills and lets the user open, add, delete, check, uncheck,
 * print, preview and export them. On load, a filter dialog is shown once through timer2. Accepting
 * it arms timer1, which runs initGrid and Display: these build SQL, bind the result to grdMain,
 * shade rows by bill, and fill the totals grid. Actions on a bill read its hmainid from the
 * current grid row, load it through ClsKF_ChangeBoxBill, and then act on the loaded model.
 * Printing sets CurRows and builds Report, whose event handlers read grdMain, so CurRows must be
 * set before Sub_SetReport and Print.
 */
using System;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using DAL;
using BLL;
using Pub_Class;
using gregn6Lib;
using DBUtility;
using Model;
using Pub_Control;

namespace WarM
{
    public partial class KF_ChangeBoxBillList : Form
    {

        /// <summary>
        /// ModName is passed as sBillName to the template picker in dy_Click and yl_Click; deletion
        /// is gated by ModRightNameEdit, and both check and uncheck by ModRightNameCheck.
        /// </summary>
        public const string ModName = "1240";
        public const string ModRightName = "KF_ChangeBoxBill";
        public const string ModRightNameEdit = "KF_ChangeBoxBill_Edit";
        public const string ModRightNameCheck = "KF_ChangeBoxBill_Check";
        public const string ModRightNameClose = "KF_ChangeBoxBill_Close";
        public const string ModRightNameDelete = "KF_ChangeBoxBill_Delete";

        /// <summary>
        /// The view is the FROM source when sDlgWhere is set, and it is also handed to the
        /// condition form as its ViewName.
        /// </summary>
        public string ViewName = "h_v_KF_ChangeBoxBillList";
        public string ModCaption = "倒箱单列表";

        public frmBillQueryCondition_New frmCondition;
        public KF_ChangeBoxBill oFrm;
        ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
        /// <summary>
        /// When non-empty, Display ignores the condition form's SQL and queries ViewName directly
        /// with this fragment appended.
        /// </summary>
        public string sDlgWhere = "";
        public int selectRow = 0;
        public int selectRow2 = 0;
        /// <summary>
        /// Rebuilt by every Sub_SetReport call; the two report event handlers read it back while
        /// the report runs.
        /// </summary>
        GridppReport Report;

        ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// Grid row index that ReportBeforePostRecord reads the header fields from; set just before
        /// each report is built.
        /// </summary>
        private int CurRows = 0;

        public KF_ChangeBoxBillList()
        {
            InitializeComponent();
        }

        void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        void Display()
        {
            ClsCN cn = new ClsCN();
            DataSet dSet;
            string SqlStr = "";
            string txtSqlWhere = "";

            // Fills txtSqlWhere by reference; the fragment is appended in both branches below, so
            // it applies to every query.
            Xt_BaseBillFun.Sub_SQLWhere(ref txtSqlWhere);

            if (sDlgWhere == "")
            {
                // With no dialog fragment and an empty condition SQL, nothing is queried and the
                // grid keeps its current contents.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                // Ordering by bill number and then hsubid keeps all rows of one bill adjacent,
                // which the per-bill shading in GraphLine works over.
                SqlStr = frmCondition.SqlStr + txtSqlWhere + " order by 单据号 desc,hsubid ";
                
            }
            else
            {
                // The always-true 1=1 gives the WHERE clause a base so both fragments can be
                // concatenated after it unchanged.
                SqlStr = "Select * from " + ViewName + " Where 1=1 " + txtSqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // On a null result a message is shown and the old grid stays bound; nothing below
            // runs.
            dSet = cn.RunProcReturn(SqlStr, ViewName, ref ClsPub.sExeReturnInfo);
            if (dSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are cleared before rebinding; DisplayGrid then re-freezes the count
            // typed in the condition form.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);

            grdMain.DataSource = dSet.Tables[0].DefaultView;
            string Tcols = "";
            Tcols = Gy_BaseFun.GetTotalCols(dSet);
            string[] TotalCols;
            // The total-column list arrives as one comma-separated string, e.g. "A,B" becomes two
            // entries for the sum grid.
            TotalCols = Tcols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(TotalCols);

            // isInt turns the frozen-column text into a number, which is passed to DisplayGrid
            // together with the completion filter text.
            int ColFrozen = ClsPub.isInt((frmCondition.txtFrozenCol.Text));
            string hComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, hComplete, ColFrozen);
            GraphLine();

            // Totals are computed last, after the grid layout and shading are in place.
            Total();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each arming a single run, so sx, timer2 and Sub_ShowBill use
            // timer1 as a deferred one-shot reload.
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Reloads on the next tick using the existing frmCondition SQL; no dialog is shown.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
            Int64 lInterID = 0;

            if (grdMain.CurrentRow == null) return;
            // The bill id comes from the hidden hmainid column of the current row; isLong yields 0
            // for an unusable value, and 0 stops the method.
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0) return;

            ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new KF_ChangeBoxBill();
                // The dialog is opened with the FZT status and the already loaded bill.
                oFrm.BillStatus = ClsPub.Enum_BillStatus.FZT;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                // A refresh is offered only when the bill form reports a change, and it is
                // deferred through timer1.
                if (oFrm.BillChange)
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

        int Fun_GetCol(string sCol)
        {
            // Looks up a column index by name in grdMain; every row read in this form goes through
            // it.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void KF_ChangeBoxBillList_Load(object sender, EventArgs e)
        {
            // A condition form exists from load onward because Display and GraphLine read its
            // frozen-column and completion fields.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

            // The sum helper is bound to both grids here and reused by every Total call.
            oSumGrid.ogrdMain =grdMain;
            oSumGrid.oGridsum = grdSum;

            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh condition form per query; SetCondition clears Tag so only an OK from this
            // dialog runs Display. Display is called directly, so initGrid is not rerun.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens an empty bill form; the list is not reloaded afterwards.
            oFrm = new KF_ChangeBoxBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            // Deletion requires the edit right for the current user.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;

            Int64 lInterID = 0;

            if (grdMain.CurrentRow == null) return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0) return;

            ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A non-empty checker name means the bill is checked, and checked bills are
                    // refused.
                    if (oBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    // Deletes by the HInterID of the loaded model; on success the list is
                    // requeried at once.
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        Display();
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is enabled at design time, so it fires soon after the form opens; disabling
            // it first shows the filter dialog only once.
            timer2.Enabled = false;
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                // Loading is handed to timer1, so initGrid runs before Display.
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored and restored under this form's Name, so renaming the form
            // separates them from earlier settings.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphLine()
        {
            int HMainIDCol = Fun_GetCol("hmainid");
            int HSubIDCol = Fun_GetCol("hsubid");
            string hComplete = frmCondition.cmbHComplete.Text;
            Int64 lCount =0;
            // lCount counts distinct slips, while RowCount counts grid rows; one slip can span
            // several rows, e.g. 3 slips over 7 rows.
            Xt_BaseBillFun.GraphLine(grdMain, HMainIDCol, HSubIDCol, hComplete, ref lCount);
            // lbldj shows the slip count and lbljl shows the grid row count.
            lbldj.Text = "查询出 " + lCount .ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        private void Sub_CheckBill()
        {
            // Checking requires the check right for the current user.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            Int64 lInterID = 0;

            if (grdMain.CurrentRow == null) return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0) return;
            ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {

                // The trimmed checker name decides the state, so a name of only spaces counts as
                // unchecked.
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }

            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill.CheckBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            Int64 lInterID = 0;

            if (grdMain.CurrentRow == null) return;
            lInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lInterID == 0) return;
            ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
            if (oBill.ShowBill(lInterID, ref ClsPub.sExeReturnInfo))
            {
                // The reverse of Sub_CheckBill: only a bill with a checker name can be unchecked.
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }

            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill.AbandonCheck(lInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // The template picker is keyed by ModName and ModCaption; printing only continues if
            // it returns OK.
            Gy_OpenTmp oFrm = new Gy_OpenTmp();

            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Each selected row becomes its own print job, with CurRows set to that row's grid
                // index, and there is a one-second pause between jobs.
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    selectRow2 = i;
                    CurRows = grdMain.SelectedRows[i].Index;
                    Sub_SetReport(oFrm.sOpenTmp);
                    Report.Print(false);
                    System.Threading.Thread.Sleep(1000);
                }


            }

        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oFrm = new Gy_OpenTmp();

            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Preview covers only the current row, and only after a template was chosen.
                if (grdMain.CurrentRow == null) return;
                CurRows = grdMain.CurrentRow.Index;
                Sub_SetReport(oFrm.sOpenTmp);
                Report.PrintPreview(false);
                System.Threading.Thread.Sleep(1000);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per call means the handlers below are attached once to each
            // report.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            try
            {
                // Header fields are copied by column name from row CurRows; a missing column or
                // null cell throws, and the catch reports it and leaves the rest unset.
                Report.FieldByName("单据号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("单据号")].Value.ToString();
                Report.FieldByName("日期").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("日期")].Value.ToString();
                Report.FieldByName("申请人").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("申请人")].Value.ToString();
                Report.FieldByName("部门").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("部门")].Value.ToString();
                Report.FieldByName("计划倒箱数量").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("计划倒箱数量")].Value.ToString();
                Report.FieldByName("物料代码").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("物料代码")].Value.ToString();
                Report.FieldByName("物料名称").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("物料名称")].Value.ToString();
                Report.FieldByName("规格型号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("规格型号")].Value.ToString();
                Report.FieldByName("计量单位代码").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("计量单位代码")].Value.ToString();
                Report.FieldByName("计量单位").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("计量单位")].Value.ToString();
                Report.FieldByName("批号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("批号")].Value.ToString();
                Report.FieldByName("制单人").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("制单人")].Value.ToString();
                Report.FieldByName("审核人").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("审核人")].Value.ToString();
                Report.FieldByName("备注").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("备注")].Value.ToString();
            }
            catch (Exception error)
            {
                MessageBox.Show("打印失败!表头：" + error.Message);
            }
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // The detail records are filled from grdMain with the HMaterID column index, using
                // a new empty DataTable.
                BLL.Utility.FillRecordToReport_FstRow(Report,grdMain, dt, (Fun_GetCol("HMaterID")));
            }
            catch (Exception error)
            {
                MessageBox.Show("打印失败!表体：" + error.Message);
            }
        }
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Row shading is redrawn on every paint of the grid.
            GraphicsGrid();
        }

        private void Total()
        {
            // Skipped when the grid has no rows or no columns, so an empty result leaves the sum
            // grid untouched.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0 )
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Resizing a column reruns the totals so the sum grid stays aligned with grdMain.
        /// </summary>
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
            // Exports grdMain as shown, using the window title as the name.
            ClsPub_BLL.DataGridViewToExcel2(grdMain, this.Text);
        }

        
    }
}
