/*
 * Lists the bill rows whose source main ID equals sWhere, totals them in a docked sum grid, and
 * turns the listed rows into two new bills. The first bill has negated quantities linked back to
 * the grid's own source lines; the second has positive quantities linked to the rows a stored
 * procedure returns for the two picked task IDs. On startup the Load handler creates frmCondition
 * and binds the sum grid. timer2, enabled in the designer, fires once and enables timer1, whose
 * tick runs initGrid then Display. Display and GraphLine read frmCondition, so it must exist
 * before any refresh, and ClsPub.sExeReturnInfo carries each call's error text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using grproLib;
using System.Data.SqlClient;
using DBUtility;
using Pub_Class;
using SQLHelper;
using BLL;
using DAL;
using Model;


namespace WarM
{
    public partial class IC_MateOutBillList_K3 : Form
    {
        /// <summary>
        /// Passed to the template chooser in yl_Click as the template and rights number.
        /// </summary>
        public const string ModName = "24";
        public const string ModRightName = "Kf_MateOutBillList_K3";
        /// <summary>
        /// Delete is gated by this edit right in Sub_DeleteBill, not by ModRightNameDelete.
        /// </summary>
        public const string ModRightNameEdit = "Kf_MateOutBillList_K3_Edit";
        /// <summary>
        /// Both Sub_CheckBill and Sub_AbandonCheck require this right.
        /// </summary>
        public const string ModRightNameCheck = "Kf_MateOutBillList_K3_Check";
        public const string ModRightNameClose = "Kf_MateOutBillList_K3_Close";
        public const string ModRightNameDelete = "Kf_MateOutBillList_K3_Delete";

        /// <summary>
        /// Used as the table name for the returned DataSet and given to the condition form;
        /// Display's SQL names the same view literally.
        /// </summary>
        public string ViewName = "h_v_Kf_MateOutBillList_K3";
        public string ModCaption = "IC领料转单列表";
        ClsKf_MateOutBill_K3 oBill = new ClsKf_MateOutBill_K3();
        
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Replaced by a new instance on every query; Display and GraphLine read its frozen-column
        /// box and cmbHComplete text.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        public Kf_MateOutBill_K3 oFrm;
        /// <summary>
        /// One instance reused by every transfer; Sub_ZD resets its detail list on each pass.
        /// </summary>
        public ClsKf_MateOutBill_K3 BillNew = new ClsKf_MateOutBill_K3();
        ClsKf_MateOutBillSub_K3 oSub = new ClsKf_MateOutBillSub_K3();//对单据进行添加修改删除用得单据的从表类
        /// <summary>
        /// Source main ID that filters Display's query; it stays 0 until cmdHMateOutBill_Click sets
        /// it from the picked task's Tag.
        /// </summary>
        public int sWhere;
        private GridppReport Report;


        public IC_MateOutBillList_K3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up grdMain's list layout under the form's Name, the key that DisplayGrid, SaveGrid
        /// and DefaultGridView also receive.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, Name);
        }

        //显示单据
        private void Display()
        {
            // 将单据信息添加到DataGridView中
           ClsCN oSQL = new ClsCN();
           
            // The SQL filters only on 源单主ID, newest bill numbers first, then by sub ID within a
            // bill.
            DataSet ds;
            string sql = "";
            sql ="select * from h_v_Kf_MateOutBillList_K3 where 源单主ID="+sWhere+" order by 单据号 desc,hsubid ";
            ds = oSQL.RunProcReturn(sql, ViewName, ref ClsPub.sExeReturnInfo);

            // On a null result the grid keeps its previous contents and the sum grid is not
            // rebuilt.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            //将数据显示到DatGridView的表格里
            grdMain.DataSource = ds.Tables[0].DefaultView;
            //取得哪几列需要合计

            string sTotalCols = "";
            // The comma-separated list of summed columns comes from the DataSet and is split into
            // the names passed to oSumGrid.
            sTotalCols = Gy_BaseFun.GetTotalCols(ds);

            string[] sArry = sTotalCols.Split(Convert.ToChar(","));
            this.oSumGrid.BuildTotalCols(sArry);			//创建统计的列
            //冻结列开始--------------

            int iFrozenCol = 0;
            // The frozen-column count and the cmbHComplete text from the latest condition form
            // drive DisplayGrid.
            iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sType = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain,Name,sType,iFrozenCol);
            //冻结列结束---------------
            GraphLine();
            Total();

        }//Display end

        /// <summary>
        /// timer1 turns itself off first, so each enable gives exactly one grid setup and reload.
        /// With no Interval set, the WinForms default of 100 ms applies.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refresh is deferred to the timer instead of calling Display directly.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        /// <summary>
        /// Opens the current row's bill in the detail form as an existing bill. The row is found
        /// through its hmainid cell, and nothing happens when there is no current row or the ID
        /// reads as 0.
        /// </summary>
        private void Sub_ShowBill()
        {
           long iMainID = 0;
            if (this.grdMain.CurrentRow == null)
            { return; }
            iMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iMainID == 0)
            { return; }
           ClsKf_MateOutBill_K3 oBill = new ClsKf_MateOutBill_K3();
            if (oBill.ShowBill(iMainID, ref ClsPub.sExeReturnInfo))
            {
                //frm单据界面
                oFrm = new Kf_MateOutBill_K3();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Old;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                // After the modal form closes, a reload through timer1 is offered only if that
                // form reports a change.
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
            // This local shadows the form's oBill field, so clearing it leaves the field
            // untouched.
            oBill = null;
        }

        /// <summary>
        /// Maps a column name to its grdMain index through the shared helper; every column lookup
        /// on this form goes through here.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,  grdMain);
        }

        /// <summary>
        /// Creates frmCondition before the first timer-driven Display, which reads from it.
        /// </summary>
        private void Kf_MateOutBillList_K3_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            // Binds the summary helper to the main and sum grids; Total depends on this.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            lblCaption.Text = this.ModCaption;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh condition form on each query drops the previous dialog's state.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // SetCondition clears Tag, so Display runs only when the dialog itself sets Tag to
            // "OK"; cancelling leaves the grid as it was.
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        /// <summary>
        /// Resets the dialog's Tag and passes it the view and module name.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
           Sub_ZD();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        //删除单据
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            long iMainID = 0;
            if (this.grdMain.CurrentRow == null)
            { return; }
            iMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iMainID == 0)
            { return; }
           ClsKf_MateOutBill_K3 oBill = new ClsKf_MateOutBill_K3();
            if (oBill.ShowBill(iMainID, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // A non-empty checker means the bill is already checked, and it is refused
                    // even after confirmation.
                    if (oBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    // The delete uses the loaded bill's HInterID; on success the list reloads
                    // directly through Display.
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        
        }

        /// <summary>
        /// Runs once, shortly after the form opens, to trigger the first load through timer1.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stores the current column widths under this form's Name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// Gives hmainid and sub ID column indexes to the shared GraphLine routine. It returns the
        /// distinct bill count through lCount, shown beside the total grid row count.
        /// </summary>
        private void GraphLine()
        {
            int iID = Fun_GetCol("hmainid");
            int iSubID = Fun_GetCol("hsubid");
            long lCount = 0;
            string sType = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.GraphLine(grdMain, iID,iSubID,sType,ref lCount);
                lbldj.Text = "查询出 " + lCount.ToString() + " 张单据";
                lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";

        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// Checks the current row's bill after reloading it. A bill whose trimmed HChecker is
        /// non-empty is reported as already checked and is not sent to CheckBill. The list is not
        /// reloaded afterwards.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            long lMainID = 0;
            if (this.grdMain.CurrentRow == null)
            { return; }
            lMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lMainID == 0)
            { return; }
 
            ClsKf_MateOutBill_K3 oBill = new ClsKf_MateOutBill_K3();
            //判断如果bool值为真就进行if(){}里面的大括号的内容,如果bool值为假就不进行任何处理
            if (oBill.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
            {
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

            if (oBill.CheckBill(lMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }
        //反审核
      private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
           long lMainID = 0;
            if (this.grdMain.CurrentRow == null)
            { return; }
            lMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lMainID == 0)
            { return; }
            ClsKf_MateOutBill_K3 oBill = new ClsKf_MateOutBill_K3();
            //判断如果bool值为真就进行if(){}里面的大括号的内容,如果bool值为假就不进行任何处理
            if (oBill.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
            {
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

            if (oBill.AbandonCheck(lMainID, ref ClsPub.sExeReturnInfo))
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

        /// <summary>
        /// Called from grdMain's Paint handler, so it runs on every repaint of the main grid.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// Only when the template chooser returns OK is the chosen template file loaded and
        /// previewed.
        /// </summary>
        private void yl_Click(object sender, System.EventArgs e)
        {
            Gy_OpenTmp oOpen = new Gy_OpenTmp();
            oOpen.sBillName = ModName;//票据模板和权限控制编号
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Feeds report records from grdMain through the hidden grdPrint grid, passing the HMaterID
        /// column index.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            Utility.FillRecordToReport(Report, grdMain,grdPrint,Fun_GetCol("HMaterID"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Skipped when the grid has no rows or no columns. It also reruns after column width
        /// changes and cell mouse-ups.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Exports grdMain, using the form caption as the title.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// The picker fills the text box and its Tag; the Tag, read as an int, becomes sWhere, and
        /// the list reloads at once.
        /// </summary>
        private void cmdHMateOutBill_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByICMOBill_K3(txtHMateOutBill);
            sWhere = ClsPub.isInt(txtHMateOutBill.Tag);
            Display();
        }

        /// <summary>
        /// Only fills the request box and its Tag, which Sub_ZD reads later; the list is not
        /// reloaded.
        /// </summary>
        private void cmdMateOutRequestBill_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByICMOBill_K3(txtMateOutRequestBill);
        }





        //转单按钮
        private void Sub_ZD()
        {
            ClsCNK3 oCN = new ClsCNK3();
            ClsCN oCN0 = new ClsCN();
            //列定义开始----
            int iIDCol = Fun_GetCol("源单主ID");
            //列定义结束-----
            // Both task IDs come from the Tag of the two picker text boxes. A Tag of "0" (the
            // designer default, meaning nothing picked) is passed through unchanged.
            DataSet ds = oCN0.RunProcReturn("h_p_IC_MateOutBillList " + ClsPub.isLong(txtHMateOutBill.Tag) + "," + ClsPub.isLong(txtMateOutRequestBill.Tag), "h_p_IC_MateOutBillList");
            //数量检查
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                double dFPQty = ClsPub.isDoule(ds.Tables[0].Rows[j]["领料数量"]);
                double dSQQty = ClsPub.isDoule(ds.Tables[0].Rows[j]["申请数量"]);
                if (dFPQty > dSQQty)
                {
                    MessageBox.Show("数量不匹配");
                    return;
                }
            }
            if (grdMain.RowCount == 0)
            {
                MessageBox.Show("没有可转单的记录");
                return;
            }
            // A procedure result with fewer rows than the grid is rejected. For example, 3 rows
            // against 4 aborts, while 5 against 4 proceeds and only the first 4 are used.
            if (ds.Tables[0].Rows.Count < grdMain.RowCount)
            {
                MessageBox.Show("行数不匹配");
                return;
            }
            //列定义GRD
            int GrdHDeptIDCol = Fun_GetCol("HDeptID");
            // The "hw" grid column fills the header HSCWHID, while the header HWHID is fixed at 0.
            int GrdHWHIDCol = Fun_GetCol("hw");
            int GrdHFManagerIDCol = Fun_GetCol("HFManagerID");
            int GrdHSManagerIDCol = Fun_GetCol("HSManagerID");
            int GrdHRemarkCol = Fun_GetCol("表头备注");
            int GrdHExplanationCol = Fun_GetCol("领料用途");
            int GrdHMaterIDCol = Fun_GetCol("HItemID");
            int GrdHUnitIDCol = Fun_GetCol("HUnitID");
            int GrdHSCWHIDCol = Fun_GetCol("HSCStockID");
            int GrdHQtyColCol = Fun_GetCol("实发数量");
            int GrdHQtyMustColCol = Fun_GetCol("实发数量");
            int GrdHMoneyCol = Fun_GetCol("金额");
            int GrdHPriceCol = Fun_GetCol("单价");
            int GrdHRemark1Col = Fun_GetCol("备注");
            int GrdHSourceEntryIDCol = Fun_GetCol("源单子ID");
            int GrdHSourceBillTypeCol = Fun_GetCol("源单类型");
            int GrdHSourceBillNoCol = Fun_GetCol("源单单号");
            // Two passes, each saving one bill. Pass 0 is a red (-1) bill with negated quantities,
            // and pass 1 is a blue (1) bill with positive quantities.
            for (int j = 0; j < 2; j++)
            {
                //BillNew主表
                BillNew.omodel.HYear = DateTime.Now.Year;
                BillNew.omodel.HPeriod = DateTime.Now.Month;
                BillNew.omodel.HBillNo = "zd444";
                BillNew.omodel.HDate = DateTime.Today;
                // Header fields are copied from grid row 0 only, so all listed rows are assumed to
                // share one department, warehouse and keepers. An empty grid is rejected earlier.
                BillNew.omodel.HDeptID = ClsPub.isLong(grdMain.Rows[0].Cells[GrdHDeptIDCol].Value);
                BillNew.omodel.HWHID = 0;
                BillNew.omodel.HSCWHID = ClsPub.isLong(grdMain.Rows[0].Cells[GrdHWHIDCol].Value);
                BillNew.omodel.HKeeperID = ClsPub.isLong(grdMain.Rows[0].Cells[GrdHSManagerIDCol].Value);
                BillNew.omodel.HSupID = 0;
                BillNew.omodel.HSecManagerID = ClsPub.isLong(grdMain.Rows[0].Cells[GrdHFManagerIDCol].Value);
            
                BillNew.omodel.HEmpID = 0;
                BillNew.omodel.HManagerID = 0;
                BillNew.omodel.HRemark = ClsPub.isStrNull(grdMain.Rows[0].Cells[GrdHRemarkCol].Value);
                BillNew.omodel.HExplanation = ClsPub.isStrNull(grdMain.Rows[0].Cells[GrdHExplanationCol].Value);
                BillNew.omodel.HInnerBillNo = "";
                if (j == 0)
                {
                    BillNew.omodel.HRedBlueFlag = -1;
                }
                else
                {
                    BillNew.omodel.HRedBlueFlag = 1;
                }
                // A fresh detail list each pass, so pass 1 does not also carry pass 0's lines.
                BillNew.DetailColl = new List<ClsKf_MateOutBillSub_K3>();
                for (int i = 0; i <= grdMain.RowCount - 1; i++)
                {
                    ClsKf_MateOutBillSub_K3 oSub = new ClsKf_MateOutBillSub_K3();
                    // Entry numbers follow grid order from 1; a 4-row grid gives entries 1 to 4.
                    oSub.HEntryID = i + 1;
                    oSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[GrdHMaterIDCol].Value);
                    oSub.HPropertyID = 0;
                    oSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[GrdHUnitIDCol].Value);
                    oSub.HSecUnitID = 0;
                    oSub.HSecUnitRate = 0;
                    // The HSCStockID column fills both line warehouse fields.
                    oSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[GrdHSCWHIDCol].Value);
                    oSub.HSCWHID = ClsPub.isLong(grdMain.Rows[i].Cells[GrdHSCWHIDCol].Value);
                    if (j == 0)
                    {
                        // A grid quantity of 5 becomes -5 on the red bill, and its source is the
                        // grid line's own source IDs and bill number.
                        oSub.HQty = -ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHQtyColCol].Value);
                        oSub.HQtyMust = -ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHQtyMustColCol].Value);
                        oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[iIDCol].Value);
                        oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[GrdHSourceEntryIDCol].Value);
                        oSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[GrdHSourceBillTypeCol].Value);
                        oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[GrdHSourceBillNoCol].Value);
                    }
                    else
                    {
                        oSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHQtyColCol].Value);
                        oSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHQtyMustColCol].Value);
                        // Row i of the procedure result is paired with grid row i by position
                        // only. This relies on both result sets having the same row count and
                        // order; a procedure result with fewer rows than the grid is rejected
                        // before any bill is posted.
                        oSub.HSourceInterID = ClsPub.isLong(ds.Tables[0].Rows[i]["申请主ID"]);
                        oSub.HSourceEntryID = ClsPub.isLong(ds.Tables[0].Rows[i]["申请子ID"]);
                        oSub.HSourceBillType = ClsPub.isStrNull(ds.Tables[0].Rows[i]["申请类型"]);
                        oSub.HSourceBillNo = ClsPub.isStrNull(ds.Tables[0].Rows[i]["申请单据号"]);
                    }
                    // Money and price are copied with the grid's sign on both passes; only the
                    // quantities change sign.
                    oSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHMoneyCol].Value);
                    oSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[GrdHPriceCol].Value);
                    oSub.HSeOrderInterID = 0;
                    oSub.HSeOrderEntryID = 0;
                    oSub.HSeOrderBillNo = "";
                    oSub.HPOOrderInterID = 0;
                    oSub.HPOOrderEntryID = 0;
                    oSub.HPOOrderBillNo = "";
                    oSub.HBatchNo = "";
                    oSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[GrdHRemark1Col].Value);
                    oSub.HRelationQty = 0;
                    BillNew.DetailColl.Add(oSub);
                }
                // A failed save on either pass stops the transfer and shows the reason. If pass 0
                // succeeds and pass 1 fails, the reversal stands
                // without its matching new issue.
                if (!BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("转单失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
            }
            // Shown only after both bills were added.
            MessageBox.Show("转单成功！");
        
        }
    }
}
