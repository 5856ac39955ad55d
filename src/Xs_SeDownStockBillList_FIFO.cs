/*
 * Builds a stock-out notice list for a warehouse, splitting the notice lines first in, first out.
 * The split button runs a database transaction that either reuses an open split of the typed
 * notice number or creates a new one under HInterID -1. The split button then calls Display, which
 * runs a list procedure for that HInterID, binds the rows to grdMain and sets the bill and record
 * counts. The print and preview buttons walk the selected rows. For each row they set the shared
 * selectRow, build a fresh report from a chosen template, and fill its fields from that row. The
 * void buttons change barcodes through the barcode control class, row by row. frmCondition must
 * exist before Display or GraphLine runs, because both read its frozen-column and completion
 * fields; Load creates it.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL;
using DBUtility;
using BLL;
using Pub_Class;
//gregLib namespace
using gregn6Lib;
using SQLHelper;

namespace WarM
{
    public partial class Xs_SeDownStockBillList_FIFO : System.Windows.Forms.Form
    {
        #region 模块常量

        /// <summary>
        /// Passed as the bill name to the print-template picker in yl, dy and dy2.
        /// </summary>
        public const string ModName = "3302";
        public const string ModRightName = "Gy_BarCodeBillList";
        /// <summary>
        /// Permission key checked before voiding (qsh) and unvoiding (sh) barcodes.
        /// </summary>
        public const string ModRightNameDelete = "Gy_BarCodeBillList_Delete";
        /// <summary>
        /// Permission key checked only when a selected row already has a print count above zero, so
        /// first prints need no extra right.
        /// </summary>
        public const string ModRightNamePrint = "Gy_BarCodeBillList_Print";


        #endregion
        /// <summary>
        /// Passed to the query dialog and used as the table name for the DataSet that Display gets
        /// back.
        /// </summary>
        public string ViewName = "h_v_Kf_ICInventory_FIFO_TmpList";    //主列表名称
        public string ModCaption = "下架通知单列表（先进先出）";        		   //窗体标题
        /// <summary>
        /// Created in Load and replaced on each query click; Display and GraphLine read
        /// txtFrozenCol and cmbHComplete from whichever instance is current.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition; //	单据查询对话框
        private System.ComponentModel.IContainer components = null;

        public Xs_SeDownStockBillList_FIFO()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region 列表列的设置
        /// <summary>
        /// Delegates column setup of grdMain to the shared helper, keyed by this form's Name so
        /// saved layouts are per form.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, Name);
        }
        #endregion

        #region    显示数据
        /// <summary>
        /// Read only by timer2_Tick; nothing in this form assigns it, so it stays empty unless set
        /// from outside.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Split key passed to the list procedure: reset to 0, then set to an existing open
        /// HInterID or to -1 when a new split is generated.
        /// </summary>
        public Int64 sHInterID = 0;//记录选择行的
        /// <summary>
        /// Index into grdMain.SelectedRows that ReportBeforePostRecord reads; the print loops set
        /// it just before building each report.
        /// </summary>
        public int selectRow = 0;//当前选择
        /// <summary>
        /// Loads the split lines for sHInterID into grdMain and applies the query dialog's display
        /// settings; it opens its own connection, separate from the split transaction.
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            System.Data.DataSet ds;

            string strWhere;
            string orderString;

            // With sHInterID = -1 the command text is "exec h_p_Kf_ICInventory_FIFO_TmpList -1";
            // any error text comes back in ClsPub.sExeReturnInfo.
            ds = cn.RunProcReturn("exec h_p_Kf_ICInventory_FIFO_TmpList " + sHInterID, ViewName, ref ClsPub.sExeReturnInfo);
            // A null DataSet ends the refresh with the returned error text, and the grid keeps its
            // old rows.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            else
            {
                // Binds the first table's DefaultView, so later column lookups through Fun_GetCol
                // see the procedure's column names.
                this.grdMain.DataSource = ds.Tables[0].DefaultView;
                // 设置冻结列
                int FrozenCol;
                // The frozen-column count comes from the dialog's text box as an integer via
                // isInt.
                FrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sHComplete;
                sHComplete = frmCondition.cmbHComplete.Text;
                // Applies the saved grid layout for this form, with the completion filter text and
                // frozen column count.
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, Name, sHComplete, FrozenCol);
                // Must run after the bind so the counts reflect the new rows.
                GraphLine();
            }
        }
        #endregion
        #region timer1timer 初始调用 timer1

        /// <summary>
        /// One-shot: disables itself first so the grid setup runs once per enable, not on every
        /// interval.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
        }
        #endregion
        #region 退出

        private void tc_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

        #region 刷新单据列表

        private void sx_Click(object sender, System.EventArgs e)
        {
            // Refresh only re-enables timer1, so the work happens on the next tick, outside the
            // click handler.
            timer1.Enabled = true;
        }
        #endregion
        #region 打开通知单

        private void dj_Click(object sender, System.EventArgs e)
        {
            Sub_ShowBill();
        }
        #endregion
        #region 显示单据

       
        private void Sub_ShowBill()
        {
          
        }
        #endregion
        #region Fun_GetCol

        /// <summary>
        /// Maps a column name to its index in grdMain; every cell read in this form goes through
        /// it.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
        #region cx_Click打开查询窗口 cxtool

        /// <summary>
        /// Creates the condition dialog before anything reads its fields, then sets both captions
        /// and the grid columns.
        /// </summary>
        private void Xs_SeDownStockBillList_FIFO_Load(object sender, System.EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            initGrid();
        }

        private void grdMain_DblClick(object sender, System.EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// A fresh dialog per click; SetCondition clears Tag first, so only an explicit "OK" from
        /// the dialog runs the query.
        /// </summary>
        private void cx_Click(object sender, System.EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Sub_FastQuery();
            }
        }

        /// <summary>
        /// Tag is reset to "" so a dialog closed without confirming fails the "OK" test in
        /// cx_Click.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }              
        #endregion
        #region 新增打开单据类 xztoot

        private void xz_Click(object sender, System.EventArgs e)
        {
        }

        #endregion
        #region 删除   sctool

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }

        #endregion
        #region 单据删除操作

        private void Sub_DeleteBill()
        {
        
        }
        #endregion
        #region timer2timer  Timer2

        /// <summary>
        /// Also one-shot, and enabled at design time, so it fires once after the form opens and
        /// hands off to timer1 only when sDlgWhere is non-empty.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
            }
            else
            {
                timer1.Enabled = true;
            }

        }
        #endregion
        #region 保存列宽当前列表视图

        /// <summary>
        /// Saves the current column widths and order for this form's Name.
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #endregion
        #region 默认列表列宽当前列表视图

        /// <summary>
        /// Restores the default layout for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        #endregion
        #region 设置行明细 设置行明细

        /// <summary>
        /// Counts distinct bills by the hmainid and hsubid columns through the shared helper, then
        /// shows the bill and row counts. Example: 3 bills over 12 rows gives "查询出 3 张单据" and "共有
        /// 12 条记录".
        /// </summary>
        private void GraphLine()
        {

            int iMainIDCol = Fun_GetCol("hmainid");
            int iSubIDCol = Fun_GetCol("hsubid");
            string sHComplete = frmCondition.cmbHComplete.Text;
            Int64 lBillCount = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(this.grdMain, iMainIDCol, iSubIDCol, sHComplete, ref lBillCount);
            this.lbldj.Text = "查询出 " + lBillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }
        #endregion
        #region 反作废单据 sh
        /// <summary>
        /// Unvoids each selected barcode after a permission check and a confirmation.
        /// </summary>
        private void sh_Click(object sender, System.EventArgs e)
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, (int)Pub_Class.ClsPub.SecurityLogOpType.OprEdit, true, Pub_Class.ClsPub.CurUserName)) return;
            if (this.grdMain.CurrentRow == null) return;
            DAL.ClsGy_BarCodeBill_Ctl clsGy_BarCodeBill_Ctl = new DAL.ClsGy_BarCodeBill_Ctl();
            if (System.Windows.Forms.MessageBox.Show("确定要反作废所选条码？", "提示",
                                                            System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            // Rows are handled in SelectedRows order, and the loop stops at the first failure;
            // rows before it are not revisited.
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                // Rows whose HMaterID reads as 0 are skipped, and only rows with a material id are
                // sent to UnCancelltion by barcode number.
                if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) != 0)
                {
                    if (!clsGy_BarCodeBill_Ctl.UnCancelltion(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                    {
                        MessageBox.Show("反作废失败！", "提示");
                        return;
                    }
                }
            }
             MessageBox.Show("反作废成功！", "提示");
             Sub_FastQuery();
        }

        /// <summary>
        /// Audits the bill in the current row. An hmainid of 0 stops quietly; ShowBill must load
        /// the bill first so its HChecker can be tested. A non-blank checker means the bill is
        /// already audited.
        /// </summary>
        private void Sub_CheckBill()
        {
            System.Int64 lID = 0;
            if (this.grdMain.CurrentRow == null) return;
            lID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lID == 0) return;
            DAL.ClsGy_ICBomBill clsBill = new DAL.ClsGy_ICBomBill();
            if (clsBill.ShowBill(lID, ref ClsPub.sExeReturnInfo))
            {
                if (clsBill.omodel.HChecker.Trim() != "")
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
            if (clsBill.CheckBill(lID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// The reverse of Sub_CheckBill: a loaded bill with a blank HChecker is refused, because
        /// there is no audit to undo.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            System.Int64 lID = 0;
            if (this.grdMain.CurrentRow == null) return;
            lID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lID == 0) return;
            DAL.ClsGy_ICBomBill clsBill = new DAL.ClsGy_ICBomBill();
            if (clsBill.ShowBill(lID, ref ClsPub.sExeReturnInfo))
            {
                if (clsBill.omodel.HChecker.Trim() == "")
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
            if (clsBill.AbandonCheck(lID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 作废 qsh
        /// <summary>
        /// Voids each selected barcode under the same rules as sh_Click: a permission check,
        /// confirmation, skipping rows whose HMaterID is 0, and stopping at the first failure.
        /// </summary>
        private void qsh_Click(object sender, System.EventArgs e)
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, (int)Pub_Class.ClsPub.SecurityLogOpType.OprEdit, true, Pub_Class.ClsPub.CurUserName)) return;
            if (this.grdMain.CurrentRow == null) return;
            DAL.ClsGy_BarCodeBill_Ctl clsGy_BarCodeBill_Ctl = new DAL.ClsGy_BarCodeBill_Ctl();
            if (System.Windows.Forms.MessageBox.Show("确定要作废所选条码？", "提示",
                                                            System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) != 0)
                {
                    if (!clsGy_BarCodeBill_Ctl.Cancelltion(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                    {
                        MessageBox.Show("作废失败！", "提示");
                        return;
                    }
                }
            }
            MessageBox.Show("作废成功！", "提示");
            Sub_FastQuery();
        }
        #endregion
        #region GraphicsGrid   画grid上列线

        /// <summary>
        /// Runs on every grid Paint to draw the helper's column lines over the grid.
        /// </summary>
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }
        #endregion
        #region 预览 打印连打控件
        /// <summary>
        /// Previews one report per selected row. Unlike dy and dy2, it leaves the print count
        /// unchanged, so previewing never trips the reprint gate.
        /// </summary>
        private void yl_Click(object sender, System.EventArgs e)
        {
            //判断是否重复打印
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, (int)Pub_Class.ClsPub.SecurityLogOpType.OprEdit, false, Pub_Class.ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }
            string sOpenTmp = "";
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();
            openTmp.sBillName = Xs_SeDownStockBillList_FIFO.ModName;
            openTmp.sBillModel = this.ModCaption;
            openTmp.ShowDialog();
            // Only a template confirmed with OK in the picker leads to any preview.
            if (openTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    // selectRow must be set before Sub_SetReport, because the report's
                    // BeforePostRecord handler reads the row at that index.
                    selectRow = i;
                    Sub_SetReport(openTmp.sOpenTmp);
                    this.Report.PrintPreview(false);
                }
            }

        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per row means each one carries only its own two handlers, and
            // the previous object is dropped along with its handlers.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Copies the row at selectRow into the report's named fields. Several grid columns feed
        /// two fields each: 往来单位 feeds 客户名称 and 供应商名称, 物料代码 feeds 产品代码 and 物料代码, 批号 feeds 成品批次 and
        /// 物料批次, 物料名称 feeds 产品名称 and 牌号, and 规格型号 feeds 产品图号 and 型号.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("条码编号").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("条码编号")].Value);
            Report.FieldByName("数量").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("数量")].Value);
            Report.FieldByName("单位").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("计量单位")].Value);
            Report.FieldByName("入库日期").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("日期")].Value);
            Report.FieldByName("客户名称").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("往来单位")].Value);
            Report.FieldByName("产品代码").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料代码")].Value);
            Report.FieldByName("产品图号").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("规格型号")].Value);
            Report.FieldByName("产品名称").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料名称")].Value);
            Report.FieldByName("包装方式").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("包装方式")].Value);
            Report.FieldByName("生产计划").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("源单单号")].Value);
            Report.FieldByName("成品批次").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("批号")].Value);
            Report.FieldByName("生产车间").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("生产车间")].Value);
            Report.FieldByName("生产周期").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("生产周期")].Value);
            Report.FieldByName("供应商名称").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("往来单位")].Value);
            Report.FieldByName("物料代码").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料代码")].Value);
            Report.FieldByName("牌号").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("物料名称")].Value);
            Report.FieldByName("型号").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("规格型号")].Value);
            Report.FieldByName("炉号").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("炉号")].Value);
            Report.FieldByName("物料批次").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("批号")].Value);
            // Only the exact text "尾数" in that column prints the slash string; any other value,
            // blank included, clears the field.
            if (ClsPub.isStrNull(this.grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("尾数")].Value) == "尾数")
            {
                Report.FieldByName("尾数").AsString = "/////////////////////////";
            }
            else
            { Report.FieldByName("尾数").AsString = ""; }
        }

        /// <summary>
        /// Fills report records through the shared helper from grdMain and the hidden grdPrint,
        /// keyed on the barcode-number column.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, Fun_GetCol("条码编号"));
        }
        #endregion

        private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Prints one label per selected row straight to the printer. Already printed rows need the
        /// print permission, and one refused row cancels the whole batch before anything prints.
        /// </summary>
        private void dy_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, (int)Pub_Class.ClsPub.SecurityLogOpType.OprEdit, false, Pub_Class.ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();
            DAL.ClsGy_BarCodeBill_Ctl cls = new ClsGy_BarCodeBill_Ctl();
            openTmp.sBillName = Xs_SeDownStockBillList_FIFO.ModName;
            openTmp.sBillModel = this.ModCaption;
            openTmp.ShowDialog();
            if (openTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Prints in SelectedRows order, reusing the template picked once for the whole
                // batch.
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(openTmp.sOpenTmp);
                    this.Report.Print(false);
                    // The print count is raised once for each barcode, after its label is sent to
                    // the printer. The gate here, in dy2 and in yl checks this count on the next print.
                    cls.Set_PrintQty(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));
                }
            }
        }

        /// <summary>
        /// Same flow as dy_Click: the reprint gate, one template, then one report per selected row
        /// with the print count raised after each Print call.
        /// </summary>
        private void dy2_Click(object sender, System.EventArgs e)
        {
            //判断是否重复打印
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("打印次数")].Value) > 0)
                {
                    if (!ClsPub.Security_Log(ModRightNamePrint, (int)Pub_Class.ClsPub.SecurityLogOpType.OprEdit, false, Pub_Class.ClsPub.CurUserName))
                    {
                        MessageBox.Show("所选条码已经打印，您没有权限，不能重复打印！");
                        return;
                    }
                }
            }
            BLL.Gy_OpenTmp openTmp = new BLL.Gy_OpenTmp();
            DAL.ClsGy_BarCodeBill_Ctl cls = new ClsGy_BarCodeBill_Ctl();
            openTmp.sBillName = Xs_SeDownStockBillList_FIFO.ModName;
            openTmp.sBillModel = this.ModCaption;
            openTmp.ShowDialog();
            if (openTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(openTmp.sOpenTmp);
                    this.Report.Print(false);
                    // The print count is updated per barcode only after that row's Print call
                    // returns.
                    cls.Set_PrintQty(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));
                }
            }
        }

        /// <summary>
        /// Cancels editing in every column except 数量, judged by the grid's current cell rather than
        /// the event's column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            //不等于 数量  ，禁止输入
            int numCol = Fun_GetCol("数量");
            int eCol = this.grdMain.CurrentCell.ColumnIndex;
            if (eCol != numCol)
            {
                e.Cancel = true;
            }
        }

        private void Sub_FastQuery()
        {
          

        }



        #region 按钮分解
        /// <summary>
        /// Splits the notice in txtHBillNo for the warehouse in txtHWHID.Tag, then shows the
        /// result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            try
            {
                DataSet tmpDS = new DataSet();
                // The lookup, the cleanup and the generation all run in one transaction, so a
                // failed generation rolls back the cleanup too.
                cn.BeginTran();
                sHInterID = 0;
                // Look for an earlier split of this notice that is still open (hlinestatus=0). The
                // notice number must match exactly, and single quotes are doubled so they
                // cannot end the SQL literal.
                tmpDS = cn.RunProcReturn("select distinct HInterID from Kf_ICInventory_FIFO_Tmp where hlinestatus=0 and HSourceBillNo = '" + txtHBillNo.Text.Trim().Replace("'", "''") + "'", "Kf_ICInventory_FIFO_Tmp");
                if (tmpDS.Tables[0].Rows.Count > 0)
                {
                    // DISTINCT can still return several ids; only the first row's HInterID is
                    // reused.
                    sHInterID =  ClsPub.isLong(tmpDS.Tables[0].Rows[0][0]);                
                }
                else
                {
                    // -1 marks a fresh split that is not yet saved under its own id.
                    sHInterID = -1;
                    // Clears rows left under -1 by an earlier split, so the new run's lines are
                    // not mixed with old ones.
                    cn.RunProc("delete from Kf_ICInventory_FIFO_Tmp where HInterID=-1");
                    // For notice "AB1" and warehouse Tag "5" the command is "exec
                    // h_p_K3_SourceBill_Check_FIFO_Add -1,'','AB1','',5"; a blank warehouse gives
                    // 0 through the TextChanged reset.
                    if (!cn.RunProc("exec h_p_K3_SourceBill_Check_FIFO_Add -1,'','"+txtHBillNo.Text.Trim().Replace("'", "''")+"','',"+ ClsPub.isLong(txtHWHID.Tag) , ref ClsPub.sExeReturnInfo))
                    {
                        cn.RollBack();
                        MessageBox.Show("分解失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                }
                // Commits and closes this connection before Display, which opens its own
                // connection and reads the committed rows.
                cn.Commit();
                cn.CnClose();
                cn.CnDispose();
                Display();
            }
            catch (Exception ex)
            {
                // Any exception undoes the transaction and is raised again to the caller.
                cn.RollBack();
                throw ex;

            }


        }
        #endregion 按钮分解
      


        #region 按钮引出
        /// <summary>
        /// Exports the grid's rows to Excel under the form's caption.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }
        #endregion 按钮引出
        #region 按钮选择调入库
        /// <summary>
        /// Hands txtHWHID to the shared warehouse picker; btnOK later reads the warehouse id from
        /// its Tag.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_K3.SetTextByWareHouse_K3(txtHWHID);
        }
        #endregion 按钮选择调入库
        #region 文本框改变键值
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            if( txtHWHID.Text.Trim()=="")
            {
                // Keeps Tag in step with a cleared box, so a stale warehouse id is not sent to the
                // split procedure.
                txtHWHID.Tag = "0";
            }
        }
        #endregion 文本框改变键值 
        #region 窗体释放
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit dispose, which also stops the two
            // timers it owns.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion 窗体释放

        #region 窗体设计器支持所需的方法 - 不要使用代码编辑器修改
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarM.Xs_SeDownStockBillList_FIFO));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.dy2 = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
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
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.pPic.Size = new System.Drawing.Size(941, 33);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(843, 0);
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
            this.dy2,
            this.yl,
            this.dc,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.xz,
            this.dj,
            this.sc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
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
            this.Tool.Size = new System.Drawing.Size(941, 50);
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
            // dy2
            // 
            this.dy2.AutoSize = false;
            this.dy2.Image = ((System.Drawing.Image)(resources.GetObject("dy2.Image")));
            this.dy2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy2.ImageTransparentColor = System.Drawing.Color.White;
            this.dy2.Name = "dy2";
            this.dy2.Size = new System.Drawing.Size(36, 47);
            this.dy2.Text = "连打";
            this.dy2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy2.Visible = false;
            this.dy2.Click += new System.EventHandler(this.dy2_Click);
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
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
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
            this.cx.Visible = false;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Visible = false;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ((System.Drawing.Image)(resources.GetObject("dj.Image")));
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "单据";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Visible = false;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Visible = false;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(40, 47);
            this.sh.Text = "反作废";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Visible = false;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "作废";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator4.Visible = false;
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
            this.grdMain.Size = new System.Drawing.Size(941, 401);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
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
            this.groupBox1.Controls.Add(this.cmdHWHID);
            this.groupBox1.Controls.Add(this.txtHWHID);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(941, 47);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(352, 14);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(130, 21);
            this.txtHBillNo.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "下架通知单单号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(488, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "分 解";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(211, 14);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 88;
            this.cmdHWHID.UseVisualStyleBackColor = true;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(83, 14);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(128, 21);
            this.txtHWHID.TabIndex = 86;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(21, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 87;
            this.label12.Text = "仓    库";
            // 
            // Xs_SeDownStockBillList_FIFO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 531);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Name = "Xs_SeDownStockBillList_FIFO";
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Xs_SeDownStockBillList_FIFO_Load);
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
            this.ResumeLayout(false);

        }
        #endregion

        #region 大面板
        private System.Windows.Forms.Panel pPic;

        private System.Windows.Forms.Label lblCaption;
        #endregion

        #region 报表
        /// <summary>
        /// Replaced by Sub_SetReport for every printed or previewed row; it is null until the first
        /// print or preview.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        #endregion
        #region 流动布局

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Public, so code outside the form can start the grid setup by enabling it.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton dj;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Enabled in InitializeComponent, so its single tick follows form start-up.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        #endregion 流动布局
        #region 数据表格
        private System.Windows.Forms.DataGridView grdMain;
        #endregion
        #region   面板
        private System.Windows.Forms.Panel panel1;
        #endregion 面板
        #region 标签
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        #endregion 标签
        #region  表格
        /// <summary>
        /// Hidden grid passed to the report-filling helper alongside grdMain.
        /// </summary>
        private System.Windows.Forms.DataGridView grdPrint;
        #endregion
        #region  工具条
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton dy2;
        #endregion 工具条
        #region   GroupBox

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Notice number for the split; it is trimmed and single quotes are doubled before it
        /// enters SQL.
        /// </summary>
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label4;
        private ToolStripButton dc;
       #endregion
        #region 按钮
        private Button cmdHWHID;
        #endregion
        #region 文本框
        /// <summary>
        /// Tag holds the selected warehouse id, starting at "0", and is read with isLong in
        /// btnOK_Click.
        /// </summary>
        private TextBox txtHWHID;
        #endregion
        #region 标签 
        private Label label12;
        #endregion
    }
}
