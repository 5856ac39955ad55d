/*
 * Lists barcode records from a database view and runs delete, batch delete, void, unvoid, preview,
 * print, export and column-layout actions on the selected rows. On load it reads the barcode print
 * parameters. timer2 is enabled in the designer, so it fires once after the form opens and shows
 * the query-condition dialog. Confirming that dialog enables timer1, which rebuilds the grid and
 * calls Display. Every changing action calls Display afterwards, so it re-runs whatever SQL the
 * current frmCondition holds. For printing, ReportPrintBegin stores the selected item IDs in
 * sBarCodeItemID, and ReportPrintEnd later writes print counts back for those same IDs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pub_Class;
using BLL;
using System.Data.OleDb;
using System.Data.SqlClient;
using DAL;
using DBUtility;
using SQLHelper;
using System.Data;
using System.Threading;
using gregn6Lib;

namespace WarM
{
    public partial class Gy_BarCodeBillList : Form
    {
        /// <summary>
        /// Display and GraphLine read SqlStr, txtFrozenCol and cmbHComplete from whichever instance
        /// is stored here. Each query click replaces it, so after a cancelled dialog a later
        /// refresh reads the new instance, not the last confirmed one.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        //报表
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// Sent to the condition form as its view and passed with the SQL to RunProcReturn in
        /// Display.
        /// </summary>
        public string ViewName = "h_v_IF_BarCodeBillList";
        //业务类MOD名
        public const string ModName = "3302";
        //模块名(权限)
        public const string ModRightName = "Gy_BarCodeBillList";
        //模块名(业务修改权限)
        public const string ModRightNameEdit = "Gy_BarCodeBillList_Edit";
        //模块名(业务删除权限)
        public const string ModRightNameDelete = "Gy_BarCodeBillList_Delete";
        //模块名(打印权限)
        public const string ModRightNamePrint = "Gy_BarCodeBillList_Print";
        //模块名(中文)
        public string ModCaption = "条码档案列表";
        //业务类实例
        ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
        
        //数据库连接
        ClsCN oCn = new ClsCN();

        //定义选择行
        public int selectRow = 0;
        //定义选择行
        public int selectRow2 = 0;
        //打印次数
        public long PrintQty = 0;
        //打印次数控制
        public string PrintQtyCtl = "";
        //条码打印后，回写次数
        public string UpdatePrintQtyCtl = "";
        //检查原头单据是否已作废
        public string SourceQtyCtl = "";

        private int CurRows = 0;
        /// <summary>
        /// 条码表ID
        /// </summary>
        private String sBarCodeItemID = "";
        public Gy_BarCodeBillList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化表窗体装载
        /// </summary>
        private void Gy_BarCodeBillList_Load(object sender, EventArgs e)
        {
            // Gives frmCondition a value before either timer ticks.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            initGrid();
            // Runs after the grid is set up. On failure it only shows a message, so PrintQty stays
            // 0 and the three control flags stay empty; the print-count check and the write-back
            // then never run, because they act only on "Y".
            Sub_GetSystemParameter();
        }
        /// <summary>
        /// 初始化表格数据
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// 获取系统参数
        /// </summary>
        private void Sub_GetSystemParameter()
        {
            ClsXt_SystemParameter oSys = new ClsXt_SystemParameter();
            if (oSys.ShowBill(ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("获取系统参数失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                // Print limit and "Y"/other switches taken from the system parameter model; they
                // are read once per form load.
                this.PrintQty = oSys.omodel.BarCode_PrintQty;
                this.PrintQtyCtl = oSys.omodel.BarCode_PrintQtyCtl;
                this.UpdatePrintQtyCtl = oSys.omodel.BarCode_UpdatePrintQtyCtl;
                this.SourceQtyCtl = oSys.omodel.BarCode_SourceQtyCtl;
            }
        }
        /// <summary>
        /// Turns itself off first so one enable gives exactly one reload. It is reached from the
        /// condition dialog's OK and from the refresh button.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }
        #region 折叠过滤操作
        /// <summary>
        /// One-shot: it disables itself so the condition dialog opens only once automatically after
        /// the form appears.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            //初始化条件
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, Name);
            frmCondition.ShowDialog();
            // SetCondition cleared Tag to "", so the grid loads only if the dialog itself set Tag
            // to "OK".
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// 设置查询条件的来源表头和表体视图
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition,String ViewName, String Name)
        {
            // Resetting Tag lets callers tell a confirmed dialog from a closed or cancelled one.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        #endregion
        #region 画表格分隔线
        /// <summary>
        /// Draws the separator lines again on every repaint of grdMain.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// 画表格分隔线
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// 根据列标示获取列序号
        /// </summary>
        /// <returns>列序号</returns>
        private int Fun_GetCol(string sCol)
        {
            // Looks up a column index in grdMain by its key, such as "hmainid", "HItemID" or
            // "条码编号"; the delete, void and print code use it to read cells.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
        #region 表格布局
        //保存表格布局
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths and layout of grdMain under this form's Name.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        //默认表格布局
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the stored default layout for this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain,Name);
        }
        #endregion
        #region 查询显示
        /// <summary>
        /// Unlike the startup path through timer1, this reloads without re-initialising the grid.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            //初始化条件
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, Name);
            frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        /// <summary>
        /// Appends a fixed descending sort on HItemID to the dialog's SQL, runs it against
        /// ViewName, binds the first table's default view, applies layout and freezing, then
        /// refreshes the counters.
        /// </summary>
        private void Display()
        {
            //查询返回SQL条件 --- 获得查询条件
            ClsCN opt1 = new ClsCN();
            DataSet odsView;
            String sSqlStr;
            String sSqlTmp = "";
            // With no condition SQL it returns early, so the grid keeps its previous rows.
            if (frmCondition.SqlStr.Trim().Length == 0){ return; }
            // sSqlTmp is empty, so for SqlStr "select * from v where x=1" the text becomes "select
            // * from v where x=1 order by HItemID desc  ".
            sSqlStr = frmCondition.SqlStr + sSqlTmp + " order by HItemID desc  ";
            odsView = opt1.RunProcReturn(sSqlStr, this.ViewName, ref ClsPub.sExeReturnInfo);
            // A null DataSet means the query returned nothing usable; the grid keeps its old data
            // and the return info is shown with the hint.
            if (odsView == null){
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = odsView.Tables[0].DefaultView;

            // Number of leading columns to freeze, taken from the dialog's text box.
            int iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            String sComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, sComplete, iFrozenCol);
            GraphLine();
        }
        /// <summary>
        /// 统计表格
        /// </summary>
        private void GraphLine()
        {
            // Locates the header and line ID columns so the helper can count distinct bills. The
            // helper fills iCount by reference, while RowCount gives the total number of rows.
            int iHMainID = Fun_GetCol("hmainid");
            int iHSubID = Fun_GetCol("hsubid");
            String sComplete = frmCondition.cmbHComplete.Text;
            Int64 iCount = 0;
            Xt_BaseBillFun.GraphLine(this.grdMain, iHMainID, iHSubID, sComplete, ref iCount);

            this.lbldj.Text = "查询出 " + iCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        private void sx_Click(object sender, EventArgs e)
        {
            // Goes through timer1_Tick, so a refresh also re-initialises the grid before calling
            // Display.
            timer1.Enabled = true;
        }
        #endregion
        #region 删除
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Single delete is gated by the ModRightNameEdit key. Void and unvoid check
            // ModRightNameDelete instead.
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNameEdit, 1,true,ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择需要删除的条码！","提示");
                return;
            }
            // Exactly one selected row is required. A current cell with no full-row selection also
            // stops here.
            if (grdMain.SelectedRows.Count!=1)
            {
                MessageBox.Show("不允许多行删除，请重新选择要删除的条码！");
                return;
            }
            if (MessageBox.Show("确定要删除所选条码？删除后不能恢复，请谨慎操作！","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
            {
                Int64 i_HMainID = 0;
                String s_BarCode = "";

                // Uses the row's hmainid and its barcode number column as the keys for DeleteBill.
                i_HMainID = ClsPub.isLong(this.grdMain.SelectedRows[0].Cells[Fun_GetCol("hmainid")].Value);
                s_BarCode = ClsPub.isStrNull(this.grdMain.SelectedRows[0].Cells[Fun_GetCol("条码编号")].Value);
                // On failure the message comes from ClsPub.sExeReturnInfo, filled by DeleteBill.
                if (!oBar.DeleteBill(i_HMainID,s_BarCode,ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
                    return;
                }
                MessageBox.Show("删除成功！","提示");
                Display();
            }
        }
        /// <summary>
        /// 批量删除单据 -- 选中行
        /// </summary>
        private void ps_Click(object sender, EventArgs e)
        {
            Sub_MulDeleteBill();
        }
        /// <summary>
        /// Same checks as the single delete, plus an upper limit of 300 selected rows.
        /// </summary>
        private void Sub_MulDeleteBill()
        {
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null || grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择需要删除的条码！", "提示");
                return;
            }
            if (grdMain.SelectedRows.Count > 300)
            {
                MessageBox.Show("批量删除条码选中行数不能超过300行！", "提示");
                return;
            }
            if (MessageBox.Show("确定要批量删除所选条码？删除后不能恢复，请谨慎操作！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // For selected IDs 5, 7 and 9 the loop builds ",5,7,9"; removing the first
                // character leaves "5,7,9".
                String lstHMainID = "";
                String lstBarCode = "";
                for (int i = 0; i<= grdMain.SelectedRows.Count - 1; i++)
                {
                    lstHMainID = lstHMainID + "," + ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value.ToString()).ToString();

                    // Every hundredth row after the first starts with "#" instead of ",". For 201
                    // rows this gives "b0,…,b99#b100,…,b199#b200", so the barcodes arrive in
                    // groups of 100.
                    if ((i!=0)&&(i%100==0))
                    {
                        lstBarCode = lstBarCode + "#" + ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
                    }
                    else
                        lstBarCode = lstBarCode + "," + ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
                }
                // Safe to strip the leading separator because the checks above guarantee at least
                // one row.
                lstHMainID = lstHMainID.Remove(0, 1);
                lstBarCode = lstBarCode.Remove(0, 1);
                if (!oBar.MulDeleteBill(lstHMainID,lstBarCode,ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
                    return;
                }
                MessageBox.Show("批量删除成功！","提示");
                Display();
            }
        }
        #endregion
        #region 作废管理
        /// <summary>
        /// 作废单据
        /// </summary>
        private void zf_Click(object sender, EventArgs e)
        {
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null || grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择需要作废的条码！", "提示");
                return;
            }
            // Cancel stops the action; OK continues to build the same comma-and-"#" lists as the
            // batch delete.
            if (MessageBox.Show("确定要作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            String lstHMainID = "";
            String lstBarCode = "";
            for (int i = 0; i<= grdMain.SelectedRows.Count - 1; i++)
            {
                lstHMainID = lstHMainID + "," + ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value.ToString()).ToString();

                if ((i!=0)&&(i%100==0))
                {
                    lstBarCode = lstBarCode + "#" +ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
                }
                else
                    lstBarCode = lstBarCode + "," + ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
            }
            lstHMainID = lstHMainID.Remove(0, 1);
            lstBarCode = lstBarCode.Remove(0, 1);
            // Cancelltion returns only a flag and gets the current user name, so failures show a
            // generic message, not a reason.
            if (!oBar.Cancelltion(lstHMainID,lstBarCode, ClsPub.CurUserName))
            {
                MessageBox.Show("作废失败！", "提示");
                return;
            }
            MessageBox.Show("作废成功！", "提示");
            Display();
        }
        /// <summary>
        /// 反作废单据
        /// </summary>
        private void fzf_Click(object sender, EventArgs e)
        {
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (grdMain.CurrentRow == null || grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择需要反作废的条码！", "提示");
                return;
            }
            // Unvoid is limited to 300 selected rows, like the batch delete.
            if (grdMain.SelectedRows.Count > 300)
            {
                MessageBox.Show("同时反作废条码选中行数不能超过300行！", "提示");
                return;
            }
            if (MessageBox.Show("确定要反作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            String lstHMainID = "";
            String lstBarCode = "";
            for (int i = 0; i<= grdMain.SelectedRows.Count - 1; i++)
            {
                lstHMainID = lstHMainID + "," + ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value.ToString()).ToString();

                if ((i!=0)&&(i%100==0))
                {
                    lstBarCode = lstBarCode + "#" + ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
                }
                else
                    lstBarCode = lstBarCode + "," + ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value);
            }
            lstHMainID = lstHMainID.Remove(0, 1);
            lstBarCode = lstBarCode.Remove(0, 1);
            // Also passes SourceQtyCtl from the system parameters. The reason for a refusal comes
            // back through sExeReturnInfo.
            if (!oBar.UnCancelltion(lstHMainID, lstBarCode, this.SourceQtyCtl,ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            MessageBox.Show("反作废成功！", "提示");
            Display();
        }
        #endregion
        #region 打印
        /// <summary>
        /// Preview: check the print right, then the print-count limit, then pick a template, then
        /// preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNamePrint, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            // True means the print-count limit blocked at least one selected barcode, and the
            // message has already been shown.
            if (ReportPrintBegin() == true)
            {
                return;
            }
            // The template chooser is keyed by ModName "3302" and the module caption; sOpenTmp is
            // the chosen template file.
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(frmOpen.sOpenTmp);
                Report.PrintPreview(false); // 预览
                // Blocks the UI thread for one second after the preview call returns.
                Thread.Sleep(1000);

            }
        }
        /// <summary>
        /// Same order of checks as the preview, but sends the report straight to the printer.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            if (!ClsPub.Security_Log(Gy_BarCodeBillList.ModRightNamePrint, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            if (ReportPrintBegin() == true)
            {
                return;
            }
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(frmOpen.sOpenTmp);
                Report.Print(false);  //直接打印
                Thread.Sleep(1000);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object each time keeps handlers from earlier runs off it. It must be
            // called before Print or PrintPreview, because those use the Report field.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.PrintEnd += ReportPrintEnd;
        }

        /// <summary>
        /// 报表打印前处理
        /// </summary>
        private Boolean ReportPrintBegin()
        {
            // Collects HItemID from every selected row. Rows with IDs 12 and 15 give ",12,15",
            // which becomes "12,15"; with no selection it stays empty.
            ClsGy_BarCodeBill_Ctl opt = new ClsGy_BarCodeBill_Ctl();
            String sReturnInfo = "";
            this.sBarCodeItemID = "";
            for (Int32 i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                sBarCodeItemID = sBarCodeItemID + "," + ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[Fun_GetCol("HItemID")].Value).ToString();
            }
            if (sBarCodeItemID.Length > 0)
            {
                sBarCodeItemID = sBarCodeItemID.Remove(0, 1);
            }
            // Only when PrintQtyCtl is "Y": Set_CheckPrintQty returns true when the limit PrintQty
            // is reached, and that blocks printing.
            if (this.PrintQtyCtl == "Y")
            {
                if (opt.Set_CheckPrintQty(this.sBarCodeItemID, this.PrintQty, ref sReturnInfo) == true)//打印次数限制
                {
                    MessageBox.Show(sReturnInfo);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 设置报表内容的数据源 , 
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
            }
            catch (Exception err)
            {
                MessageBox.Show("打印失败!表头：" + err.Message);
            }
        }
        /// <summary>
        /// 报表显示选中数据 -- 数据引擎从DataTable取数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable odt = new DataTable();
                GridppReport oRpt = Report;
                DataGridView ogrd = this.grdMain;
                Utility.FillRecordToReport_Sel(oRpt, ogrd, odt, Fun_GetCol("选择"));
            }
            catch (Exception err)
            {
                MessageBox.Show("打印失败!表体：" + err.Message);
            }
        }
        /// <summary>
        /// 打印条码后，回写数据
        /// </summary>
        private void ReportPrintEnd()
        {
            ClsGy_BarCodeBill_Ctl opt = new ClsGy_BarCodeBill_Ctl();
            if (UpdatePrintQtyCtl == "Y")//打印次数回写
            {
                opt.Set_UpdatePrintQty(sBarCodeItemID);
            }
        }
        #endregion
        #region 引出
        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel, using the form caption as the title.
            Gy_BaseFun.DataToExcel(Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The CSV menu item calls DataGridViewToExcel2 and passes the form caption twice.
            Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }
        #endregion

        private void tc_Click(object sender, EventArgs e)
        {
            // Closes only this list form.
            Close();
        }
    }
}
