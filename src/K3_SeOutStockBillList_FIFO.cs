/*
 * Splits a typed source bill into FIFO lines and lists them in grdMain. The user picks a
 * warehouse, whose id is kept in txtHWHID.Tag, and types a bill number. btnOK_Click then either
 * reuses an unfinished HInterID from Kf_ICInventory_FIFO_Tmp or runs the add procedure with id -1
 * inside a transaction, stores the id in sHInterID, and calls Display, which runs the list
 * procedure for that id and binds the grid. The print, reprint and preview handlers share the
 * Report and selectRow fields: for each selected row they set selectRow, load a fresh template,
 * and the report's BeforePostRecord handler reads that row. So selectRow must be set before each
 * template is loaded and printed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using BLL;
using DAL;
using SQLHelper;
using Model;

namespace WarM
{
    public partial class K3_SeOutStockBillList_FIFO : Form
    {
        //========================================================================================单据引用模块定义
        /// <summary>
        /// 单据引用模块定义--单据名称
        /// </summary>
        public const string ModName = "3302";

        /// <summary>
        /// 单据操作权限名

        /// </summary>
        public const string ModRightName = "Gy_BarCodeBillList";
        /// <summary>
        /// Both the cancel (qsh) and uncancel (sh) buttons check this right, passing true as the
        /// third argument of Security_Log.
        /// </summary>
        public const string ModRightNameDelete = "Gy_BarCodeBillList_Delete";
        /// <summary>
        /// Checked with false as the third argument, and only when some selected row already has a
        /// print count above zero.
        /// </summary>
        public const string ModRightNamePrint = "Gy_BarCodeBillList_Print";
        //=======================================================================================================

        /// <summary>
        /// 查询界面，是所有数据的来源
        /// </summary>
        public frmBillQueryCondition_New frmCondition;     
        /// <summary>
        /// 单端视图名称
        /// 组合sql 时使用
        /// </summary>
        public string ViewName = "h_v_Kf_ICInventory_FIFO_TmpList";
        /// <summary>
        /// Used as the window title, as the caption label text, and as sBillModel for the template
        /// picker in all three print paths.
        /// </summary>
        public string ModCaption = "发货通知单列表（先进先出）";

        /// <summary>
        /// Replaced by Sub_SetReport for every printed row; both report event handlers read this
        /// field, so it always holds the template of the row being printed.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private Panel pPic;
        private Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Each enable causes exactly one initGrid call, because the tick handler disables the
        /// timer before it runs.
        /// </summary>
        public Timer timer1;
        /// <summary>
        /// 所有数据过滤条件【查询界面】中编辑的条件
        /// </summary>
        public string sDlgWhere = "";
        private ToolStripButton sx;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripButton sc;
        /// <summary>
        /// 当前选中的行数
        /// </summary>
        public int selectRow = 0;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Enabled at design time, so it ticks once after the form starts and then turns itself
        /// off.
        /// </summary>
        private Timer timer2;
        /// <summary>
        /// 先进先出临时表内码
        /// </summary>
        public long sHInterID = 0;

        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdPrint;
        private ToolStripButton dy;
        private ToolStripButton dy2;
        private GroupBox groupBox1;
        private Button btnOK;
        private TextBox txtHBillNo;
        private Label label4;
        private ToolStripButton dc;

        private Button cmdHWHID;
        private TextBox txtHWHID;
        private Label label12;


      

        /// <summary>
        ///  构造函数
        /// </summary>
        public K3_SeOutStockBillList_FIFO()
        {
            // Only builds the controls and wires the handlers; the condition form and grid setup
            // are created in the Load handler.
            InitializeComponent(); 
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            // The form's Name is the key here, and the same key is passed to SaveGrid and
            // DefaultGridView by the column-width buttons.
            Xt_BaseBillFun.initGridList(grdMain, Name);
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void Display()
        {
            // Runs the FIFO list procedure for the current sHInterID and binds its first table,
            // then redraws the footer counts.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            
            DataSet myds;
            string sCol = "";
            string sViewCol = "";
            
            // sHInterID is appended as a plain number, e.g. "exec h_p_Kf_ICInventory_FIFO_TmpList
            // -1" after a new split; it stays 0 until btnOK_Click sets it.
            myds = oCn.RunProcReturn("exec h_p_Kf_ICInventory_FIFO_TmpList " + this.sHInterID.ToString(), ViewName, ref ClsPub.sExeReturnInfo);
           


            // On a null result the message also shows ClsPub.sExeReturnInfo, and grdMain keeps
            // whatever it was bound to before.
            if (myds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Binding the DefaultView lets the grid's sorting act on the view rather than on
                // the table.
                grdMain.DataSource = myds.Tables[0].DefaultView;
                // The frozen-column count and completion filter come from frmCondition, so Display
                // needs the Load handler (or cx_Click) to have created that form first; isInt
                // turns the text box value into the count.
                int iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                string sComplete = this.frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(grdMain, Name, sComplete, iFrozenCol);
                
                // Must run after binding, because GraphLine counts the rows now in grdMain.
                GraphLine();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes each enable run initGrid once instead of on every
            // interval.
            timer1.Enabled = false;
            initGrid();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh only re-enables timer1, so it reruns initGrid; it does not call the list
            // procedure again.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 查看单据主界面
        /// 直接引用单据界面
        /// </summary>
        void Sub_ShowBill()
        {
            
        }

        /// <summary>
        /// 得到列名
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // Every cell read in this form goes through this lookup, so grid column names such as
            // "条码编号" and "数量" must match the names Xt_BaseBillFun finds in grdMain.
            return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
        }


        /// <summary>
        /// 实现界面载入
        /// </summary>
        private void K3_SeOutStockBillList_FIFO_Load(object sender, EventArgs e)
        {
            // Created but not shown, so Display and GraphLine can read the default txtFrozenCol
            // and cmbHComplete values before the user opens the query dialog.
            frmCondition = new frmBillQueryCondition_New();
            Text = ModCaption;
            lblCaption.Text = ModCaption;
            
            initGrid();
        }

        /// <summary>
        /// 执行双击
        /// </summary>
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {

            // A fresh dialog replaces the one from Load each time, so later Display and GraphLine
            // calls read this dialog's settings.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, Name); 
            frmCondition.ShowDialog();
            // The query runs only when the dialog has set Tag to "OK"; SetCondition cleared it
            // beforehand.
            if (frmCondition.Tag.ToString() == "OK")
            {
                Sub_FastQuery();
            }
        }
        /// <summary>
        /// 设置条件
        /// </summary>
        /// <param name="frmCondition"></param>
        public void SetCondition(frmBillQueryCondition_New frmCondition ,string ViewName,string Name) 
        {
            // Clearing Tag first means a dialog closed without confirming is not read as "OK".
            frmCondition.Tag = "";
            
            frmCondition.ViewName = ViewName;
            
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        void Sub_DeleteBill()
        {
        }
       
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // sDlgWhere starts as "", so at startup timer1 is enabled only if something set
            // sDlgWhere before this first tick.
            if (sDlgWhere == "")
            {
            }
            else
            {
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// 保存列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under the form Name, the same key initGrid loads
            // with.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default layout for the same Name key.
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }
        /// <summary>
        /// 表格下增加注解行
        /// </summary>
        private void GraphLine()
        {
            
            // The hmainid and hsubid column indexes tell Xt_BaseBillFun.GraphLine how rows group
            // into bills; it returns the bill count through the ref argument.
            int iHMainID = Fun_GetCol("hmainid");
            int iHSubID = Fun_GetCol("hsubid");
            string sComplete = frmCondition.cmbHComplete.Text;
            Int64 i = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iHMainID, iHSubID, sComplete, ref i);
            // For example, 12 rows spread over 3 distinct bills give "查询出 3 张单据" here and "共有 12
            // 条记录" below.
            this.lbldj.Text = "查询出 " + i.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        /// <summary>
        /// 解除作废
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            // The right check comes first, so a user without the delete right is stopped before
            // the selection or confirmation is looked at.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null)
                return;

            ClsGy_BarCodeBill_Ctl oBarCodeCtl = new ClsGy_BarCodeBill_Ctl();
            if (MessageBox.Show("确定要反作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            // Only selected rows with a nonzero HMaterID are sent. The loop stops at the first
            // failure, and rows already uncancelled before it stay uncancelled.
            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) != 0)
                {
                    if (!oBarCodeCtl.UnCancelltion(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                    {
                        MessageBox.Show("反作废失败！", "提示");
                        return;
                    }
                }
            }

            MessageBox.Show("反作废成功！", "提示");

            // Re-queries after success so the list shows the new barcode states.
            Sub_FastQuery();

        }
        /// <summary>
        /// 审核单据
        /// </summary>
        void Sub_CheckBill()
        {
            // Reads hmainid from the current row; a missing row or an id of 0 returns without any
            // message.
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null)
                return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0)
                return;
            ClsGy_ICBomBill oBill = new ClsGy_ICBomBill();
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo))
            {
                // A non-blank HChecker means the bill is already checked, so the check is refused.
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

            // On failure the reason comes back through ClsPub.sExeReturnInfo.
            if (oBill.CheckBill(iInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 单据反审核
        /// </summary>
        void Sub_AbandonCheck()
        {
            // Mirrors Sub_CheckBill but with the reverse rule: a blank HChecker means there is
            // nothing to uncheck.
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null)
                return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0)
                return;
            ClsGy_ICBomBill oBill = new ClsGy_ICBomBill();
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo))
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

            // Failure text comes back through ClsPub.sExeReturnInfo, as in Sub_CheckBill.
            if (oBill.AbandonCheck(iInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void qsh_Click(object sender, EventArgs e)
        {
            // Same order as sh_Click: delete right, then current row, then confirmation, then the
            // selected rows one by one.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null)
                return;

            ClsGy_BarCodeBill_Ctl oBarCodeCtl = new ClsGy_BarCodeBill_Ctl();
            if (MessageBox.Show("确定要作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            // Rows whose HMaterID reads as 0 are skipped. The first failed Cancelltion ends the
            // loop, leaving rows cancelled before it as they are.
            for (int i=0; i<=grdMain.SelectedRows.Count-1; i++)
            {
                if (ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) != 0)
                {
                    if (!oBarCodeCtl.Cancelltion(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                    {
                        MessageBox.Show("作废失败！", "提示");
                        return;
                    }
                }
            }
            
            MessageBox.Show("作废成功！", "提示");

            // Re-queries so cancelled barcodes show their new state.
            Sub_FastQuery();
        }
        /// <summary>
        /// 绘制表格
        /// </summary>
        private void GraphicsGrid()
        {
            // Runs on every Paint of grdMain, so any drawing done here is repeated at each
            // repaint.
            Xt_BaseBillFun.GraphicsGrid(grdMain);  
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            // If any selected row has a print count above 0, the whole preview needs the print
            // right; one such row without the right stops everything.
            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, 1, false, ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }



            string sCheck = "";

            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            // Nothing is previewed unless the template dialog returns OK.
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    // selectRow must be set before Sub_SetReport, because ReportBeforePostRecord
                    // reads the row at this index while the report runs.
                    selectRow = i;
                    Sub_SetReport(oOpenTmp.sOpenTmp);
                    // Preview does not call Set_PrintQty, so print counts stay unchanged.
                    Report.PrintPreview(false);
                }
            }

        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per row means handlers from an earlier row are never attached to
            // it.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // FetchRecord supplies the report's records and BeforePostRecord fills the named
            // fields from the selected row, so both are needed before printing.
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        #region 报表处理
        private void ReportBeforePostRecord()
        {
            // Every field comes from the selected row at selectRow. Some grid columns feed two
            // fields: 往来单位 fills both 客户名称 and 供应商名称, 物料代码 fills 产品代码 and 物料代码, and 批号 fills both
            // batch fields.
            Report.FieldByName("条码编号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("条码编号")].Value);
            Report.FieldByName("数量").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("数量")].Value);
            Report.FieldByName("单位").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("计量单位")].Value);
            Report.FieldByName("入库日期").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("日期")].Value);
            Report.FieldByName("客户名称").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("往来单位")].Value);
            Report.FieldByName("产品代码").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料代码")].Value);
            Report.FieldByName("产品图号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("规格型号")].Value);
            Report.FieldByName("产品名称").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料名称")].Value);
            Report.FieldByName("包装方式").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("包装方式")].Value);
            Report.FieldByName("生产计划").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("源单单号")].Value);
            Report.FieldByName("成品批次").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("批号")].Value);
            Report.FieldByName("生产车间").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("生产车间")].Value);
            Report.FieldByName("生产周期").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("生产周期")].Value);
            Report.FieldByName("供应商名称").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("往来单位")].Value);
            Report.FieldByName("物料代码").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料代码")].Value);
            Report.FieldByName("牌号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料名称")].Value);
            Report.FieldByName("型号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("规格型号")].Value);
            Report.FieldByName("炉号").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("炉号")].Value);
            Report.FieldByName("物料批次").AsString = ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("批号")].Value);
            // Only the exact cell text "尾数" gives the slash string; any other value, including
            // empty, leaves the field blank.
            if (ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("尾数")].Value)=="尾数")
            {
                Report.FieldByName("尾数").AsString = "/////////////////////////";
            }

            else
            {
                Report.FieldByName("尾数").AsString = "";
            }
        }


        private void ReportFetchRecordByDataTable()
        {
            // Passes grdMain, the hidden 25x24 grdPrint and the 条码编号 column index to
            // BLL.Utility.FillRecordToReport, which fills the report's records.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("条码编号"));
        }

        #endregion

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // The grid is redrawn by GraphicsGrid on every paint.
            GraphicsGrid();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, 1, false, ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            DAL.ClsGy_BarCodeBill_Ctl oBarCodeCtl = new ClsGy_BarCodeBill_Ctl();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                // Each selected row is printed, then its print count is raised by barcode. This
                // button checks the reprint right, as dy2 and the preview do.
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    // Set before the template loads so the report's field handler reads row i.
                    selectRow = i;
                    Sub_SetReport(oOpenTmp.sOpenTmp);
                    // Printing happens before Set_PrintQty, so the count is raised only after
                    // Print returns for that row.
                    Report.Print(false);
                    oBarCodeCtl.Set_PrintQty(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));
                }
            }
        }

        /// <summary>
        /// Same steps as dy_Click, including the reprint check and the print-count update after
        /// each row; the designer labels this button 连打.
        /// </summary>
        private void dy2_Click(object sender, EventArgs e)
        {
           

            for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, 1, false, ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            DAL.ClsGy_BarCodeBill_Ctl oBarCodeCtl = new ClsGy_BarCodeBill_Ctl();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(oOpenTmp.sOpenTmp);
                    // Each row gets its own template load and print call, as in dy_Click.
                    Report.Print(false);

                    oBarCodeCtl.Set_PrintQty(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));
                }
            }
        }

        /// <summary>
        /// 只允许编辑数量列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            // Editing is allowed only when the current cell is in the 数量 column; every other
            // column cancels the edit.
            int iCol = Fun_GetCol("数量");
            int iMCol = grdMain.CurrentCell.ColumnIndex;
            if (iMCol != iCol)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// 执行查询并刷新列表数据
        /// </summary>
        void Sub_FastQuery()
        {
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // The connection is used for the lookup and, when nothing is found, for the add
            // procedure, all inside one transaction.
            ClsCN oCn = new ClsCN();
            try
            {
                DataSet vds = new DataSet();

                oCn.BeginTran();
                // Reset first so an earlier split's id is not kept when this call fails.
                this.sHInterID = 0;

                // Any unfinished split line (hlinestatus=0) whose source bill number equals the
                // typed text is reused instead of splitting again. Single quotes are doubled so
                // the text stays inside the SQL literal. Only the first HInterID returned is used.
                vds = oCn.RunProcReturn("select distinct HInterID from Kf_ICInventory_FIFO_Tmp where hlinestatus=0 and HSourceBillNo = '" + txtHBillNo.Text.Trim().Replace("'", "''") + "'", "Kf_ICInventory_FIFO_Tmp");
                if (vds.Tables[0].Rows.Count>0)
                {
                    this.sHInterID=ClsPub.isLong( vds.Tables[0].Rows[0][0]);
                }
                else
                {
                    // -1 is the working id for a new split. Rows already stored under HInterID -1
                    // are deleted before the add procedure is called with that same id, and
                    // Display later lists id -1.
                    this.sHInterID = -1;
                    oCn.RunProc("delete from Kf_ICInventory_FIFO_Tmp where HInterID=-1");
                    // The warehouse comes from txtHWHID.Tag, which is reset to "0" whenever the
                    // box is cleared, so an empty warehouse is passed as 0. The bill number is
                    // trimmed here as in the lookup above.
                    if (!oCn.RunProc("exec h_p_K3_SourceBill_Check_FIFO_Add "+this.sHInterID+",'',"
				                        +"'"+txtHBillNo.Text.Trim().Replace("'", "''")+"','',"+ClsPub.isLong(this.txtHWHID.Tag)+"",ref ClsPub.sExeReturnInfo))
                    {
                        // On failure the delete of the -1 rows is rolled back too, and the reason
                        // from sExeReturnInfo is shown.
                        oCn.RollBack();
                        MessageBox.Show("分解失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                }

                // Commit and close come before Display, which opens its own ClsCN to read the
                // list.
                oCn.Commit();
                oCn.CnClose();
                oCn.CnDispose();
                Display();
                    
            }
            catch (Exception ex)
            {
                oCn.RollBack();
                // Any exception rolls back the open transaction and is then thrown again to the
                // caller.
                throw ex;
            }

        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel with the window title as its name.
            Gy_BaseFun.DataToExcel(this.Text,grdMain);
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // The K3 warehouse picker fills txtHWHID; btnOK_Click reads the chosen id from its Tag
            // through isLong.
            ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHWHID);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box resets Tag to "0", so the next split passes warehouse 0 instead of
            // the id that was chosen before.
            if (txtHWHID.Text.Trim() == "")
            {
                txtHWHID.Tag = "0";
            }
        }
    }
}
