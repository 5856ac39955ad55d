/*
 * Lists barcode stock records from a database view in grdMain, with a summary grid under it, and
 * prints or previews labels for the selected rows. Queries come either from the condition dialog
 * behind the query button or from the quick-filter text boxes, and both end in Display, which
 * appends the shared sDlgWhere clause to the base SQL. Printing shares the Report and selectRow
 * fields: every selected row gets a freshly loaded report whose BeforePostRecord handler reads
 * that row's cells by column caption. Timer1 is a one-shot that reinitialises the grid layout, and
 * timer2 ticks once at start-up. The export button writes the visible grid out as tab-separated
 * text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Pub_Class;
using Model;
using DAL;
using BLL;
using DBUtility;
using SQLHelper;

using gregn6Lib;
namespace WarM
{
    public partial class Kf_ICInventory_BarCode : Form
    {
        #region 变量
        /// <summary>
        /// Source view for the default query; Display also passes it as the table name for the
        /// returned DataSet.
        /// </summary>
        public string ViewName = "h_v_KF_ICInventoryList_WMS";
        public const string ModName = "3302";
        public const string ModRightName = "Gy_BarCodeBillList";
        public const string ModRightNameDelete = "Gy_BarCodeBillList_Delete";
        /// <summary>
        /// Right name checked through ClsPub.Security_Log before any selected barcode whose print
        /// count is above zero may be printed or previewed again.
        /// </summary>
        public const string ModRightNamePrint = "Gy_BarCodeBillList_Print";
        public string ModCaption = "条码库存查询";
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Extra " and ..." clause that Display appends after the base query; Sub_FastQuery sets it
        /// only for the duration of one Display call.
        /// </summary>
        public string sDlgWhere = "";
        #endregion
        /// <summary>
        /// Index into grdMain.SelectedRows for the label being built; the report callbacks read it,
        /// so it must be set before each Sub_SetReport call.
        /// </summary>
        public int selectRow = 0;
        /// <summary>
        /// Replaced for every printed or previewed row by Sub_SetReport, so its event handlers
        /// always work on the current label.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Builds the totals shown in grdSum; Load connects it to grdMain and grdSum, and Display
        /// gives it the columns to sum.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        public Kf_ICInventory_BarCode()
        {
            InitializeComponent();

        }

        #region 函数
        /// <summary>
        /// Applies the saved column layout for this form, then makes the grid editable;
        /// grdMain_CellBeginEdit narrows editing to the quantity column.
        /// </summary>
        private void initGrid()
        {
           
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
            grdMain.ReadOnly = false;
        }

        /// <summary>
        /// Runs the query and refreshes the grid and its totals. With no SQL from the condition
        /// dialog, it reads all rows of ViewName; otherwise it extends the dialog's SQL, so a quick
        /// filter narrows the last dialog query. sStatus is empty here, so only sDlgWhere is added,
        /// then the order by material code.
        /// </summary>
        private void Display()
        {

            ClsCN oDBClass = new ClsCN();
            
            DataSet ds;
            string sSql = "";
            string sStatus = "";

            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                sSql = "Select * from " + ViewName + " Where 1=1 " + sStatus + sDlgWhere + " order by 物料代码 ";
            }
            else
            {
                sSql = frmCondition.SqlStr + sStatus + sDlgWhere + " order by 物料代码 ";
            }

            // A null result leaves the previous rows in the grid and shows the returned error
            // text.
            ds = oDBClass.RunProcReturn(sSql, ViewName, ref ClsPub.sExeReturnInfo);
           
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
                   
            }
            grdMain.DataSource = ds.Tables[0].DefaultView;

            string sSumCol = "";

            // Columns to total are taken from the DataSet and passed on as a comma-separated list.
            sSumCol = Gy_BaseFun.GetTotalCols(ds);

            String[] totalcol = sSumCol.Split(Convert.ToChar(","));

            oSumGrid.BuildTotalCols(totalcol);

            // The frozen column count and display type are read from the condition form, even when
            // the query came from the quick filter.
            int iFrozen = ClsPub.isInt(frmCondition.txtFrozenCol.Text);

            string sType = frmCondition.cmbHComplete.Text;

            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sType, iFrozen);

            GraphLine();

            Total();
        }
        #endregion

        #region 主界面事件
        /// <summary>
        /// Turning the timer off first makes every enable a single grid reinitialisation.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            initGrid();

        }
        #endregion

        #region 工具栏事件
      
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
 
        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh only re-applies the grid layout through timer1; it does not run the query
            // again.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// 显示详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dj_Click(object sender, EventArgs e)
        {
            this.Sub_ShowBill();
        }
        /// <summary>
        /// 显示详细
        /// </summary>
        private void Sub_ShowBill()
        {
           
        }
     
        #endregion
        #region Grid
        /// <summary>
        /// 获取单据的选中字段在Grid中的位置
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // Returns the index of the grid column with the given caption; every cell lookup by
            // name in this form goes through it.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
  
        private void Kf_ICInventory_BarCode_Load(object sender, EventArgs e)
        {
            #region 单据查询实力化

            // Created here so that a quick query can call Display, which reads SqlStr and other
            // fields of this form, before the query dialog has ever been shown.
            frmCondition = new frmBillQueryCondition_New();

            #endregion
            this.Text = ModCaption;
           
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            lblCaption.Text = ModCaption;
            initGrid();
       
            // Selects the first status entry; the status box and its label are hidden in the
            // designer.
            cmbHStatus.SelectedIndex = 0;
        }

        #region 保存和默认列宽按钮

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog each time, so each query starts from the dialog's own defaults rather
            // than the last search.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // SetCondition clears Tag first, so the query runs only when the dialog itself set Tag
            // to "OK"; a cancelled dialog leaves the grid as it was.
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
        }
        private void sc_Click(object sender, EventArgs e)
        {

            Sub_DeleteBill();

        }
        private void Sub_DeleteBill()
        {
        }
        /// <summary>
        /// Fires once after load. It starts a grid reinitialisation only when sDlgWhere is
        /// non-empty at that moment.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                return;
            }
            else
            {
                timer1.Enabled = true;
            }
        }
        #endregion
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths and order are saved under this form's name; mrlk restores the defaults
            // under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
 
     
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void GraphLine()
        {
        }

    

    
   
        #region 审核

        private void sh_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Checks the bill whose id is in the current row's hmainid cell. An id of zero or a
        /// missing current row ends quietly; a bill that has a checker name set is reported as
        /// already checked before CheckBill is tried.
        /// </summary>
        private void Sub_CheckBill()
        {
            long lId = 0;
            if (grdMain.CurrentRow == null) return;
            lId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lId == 0) return;
            ClsGy_ICBomBill omodel = new ClsGy_ICBomBill();
            if (omodel.ShowBill(lId, ref ClsPub.sExeReturnInfo))
            {
                if (omodel.omodel.HChecker.Trim() != "")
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
            if (omodel.CheckBill(lId, ref ClsPub.sExeReturnInfo))
            {
              
                    MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }

        /// <summary>
        /// Mirror of Sub_CheckBill: the bill must load and must have a checker name, otherwise a
        /// message is shown and AbandonCheck is not called.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            long lId = 0;
            if (grdMain.CurrentRow == null) return;
            lId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lId == 0) return;
            ClsGy_ICBomBill omodel = new ClsGy_ICBomBill();
            if (omodel.ShowBill(lId, ref ClsPub.sExeReturnInfo))
            {
                if (omodel.omodel.HChecker.Trim() == "")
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
            if (omodel.AbandonCheck(lId, ref ClsPub.sExeReturnInfo))
            {
               
                    MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }
        #endregion

        #region 作废
        private void qsh_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
        /// <summary>
        /// 绘制DataGridView的表格线
        /// </summary>
        private void GraphicsGrid()
        {
            // Redraws the grid lines on each Paint event of grdMain.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        #region 报表
        private void yl_Click(object sender, EventArgs e)
        {
            // If any selected row has been printed before, the user needs the reprint right; one
            // refusal cancels the whole preview, not just that row.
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
            string tmpName = "";
            BLL.Gy_OpenTmp form;
            tmpName = "";

            form = new BLL.Gy_OpenTmp();
            form.sBillName = ModName;
            form.sBillModel = ModCaption;
            form.ShowDialog();

            // Each selected row is previewed on its own, with the template loaded again for it;
            // previewing does not change the stored print count.
            if (form.OKTag == ClsPub.Enum_OKTag.OK)
            {

                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(form.sOpenTmp);
                    Report.PrintPreview(false);
                }
            }

            
        }


        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per label, with both handlers bound to this form, so field
            // values always come from grdMain.SelectedRows[selectRow].
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Copies the selected row's cells into template fields by name. Some columns feed several
        /// fields so one row fits either label layout: 往来单位 fills both 客户名称 and 供应商名称, 批号 fills
        /// 成品批次 and 物料批次, and 物料名称 fills 产品名称 and 牌号.
        /// </summary>
        private void ReportBeforePostRecord()
        {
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

            // Rows whose 尾数 cell reads exactly "尾数" get a line of slashes in that field; any other
            // value leaves it blank.
            if (ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("尾数")].Value) == "尾数")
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

            // Passes the report, both grids and the barcode column index to the shared helper that
            // supplies the records for the label.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("条码编号"));

        }
        #endregion

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Totals are skipped for an empty grid or one without columns.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();

                oSumGrid.Total();               
            }
        }
   
        /// <summary>
        /// Totals are rebuilt after a column resize and after a mouse-up on a cell, as well as
        /// after each query.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Prints one label per selected row, after the same reprint right check used by preview.
        /// </summary>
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
            BLL.Gy_OpenTmp oBill = new BLL.Gy_OpenTmp();
            ClsGy_BarCodeBill_Ctl DalCtl = new ClsGy_BarCodeBill_Ctl();

            oBill.sBillName = ModName;
            oBill.sBillModel = ModCaption;
            oBill.ShowDialog();
            if (oBill.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // As in dy2_Click and yl_Click, the print count and the reprint right were checked
                // before the template dialog opened.
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(oBill.sOpenTmp);
                    Report.Print(false);//打印
                    // The print count is increased by barcode number only after Print for that row
                    // returns, one call per label.
                    DalCtl.Set_PrintQty(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));//修改打印次数
                }
            }
        }

        /// <summary>
        /// Same flow as dy_Click: rights check, template choice, then one printed label and one
        /// print count update per selected row.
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
            BLL.Gy_OpenTmp oBill = new BLL.Gy_OpenTmp();
            ClsGy_BarCodeBill_Ctl DalCtl = new ClsGy_BarCodeBill_Ctl();

            oBill.sBillName = ModName;
            oBill.sBillModel = ModCaption;
            oBill.ShowDialog();
            if (oBill.OKTag == ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    Sub_SetReport(oBill.sOpenTmp);
                    Report.Print(false);//打印
                    DalCtl.Set_PrintQty(ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));//修改打印次数
                }
            }
            
        }

        /// <summary>
        /// The grid is editable after initGrid, but only the quantity column may enter edit mode;
        /// edits in any other column are cancelled. The test uses the current cell's column, not
        /// the event's column index.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = Fun_GetCol("数量");
            int index = grdMain.CurrentCell.ColumnIndex;
            if (index != iCol)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 快速查询
        /// </summary>
        private void Sub_FastQuery()
        {
            // Each non-empty box adds an " and ..." term with a %...% LIKE match, so every filled
            // box must match. For example, a batch box holding A'1 gives " and 批号 like '%A''1%'".
            String sWhere = "";

            if (txtHMater.Text.Trim() != "")
            {
                // The material text is matched against code, name or specification. This box is
                // the only one trimmed before it goes into the pattern; the others are tested
                // trimmed but inserted as typed.
                sWhere = sWhere + " and  (物料代码 like '%" + Fun_SqlText(txtHMater.Text.Trim()) + "%' or 物料名称 like '%" + Fun_SqlText(txtHMater.Text.Trim()) + "%' or 规格型号 like '%" + Fun_SqlText(txtHMater.Text.Trim()) + "%') ";
            }

            if (txtHBatchNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 批号 like '%" + Fun_SqlText(txtHBatchNo.Text) + "%'";
            }

            if (txtHBarcode.Text.Trim() != "")
            {
                sWhere = sWhere + " and 条码编号 like '%" + Fun_SqlText(txtHBarcode.Text) + "%'";
            }

            if (txtHWHName.Text.Trim() != "")
            {
                sWhere = sWhere + " and 仓库名称 like '%" + Fun_SqlText(txtHWHName.Text) + "%'";
            }

            if (txtHSPName.Text.Trim() != "")
            {
                sWhere = sWhere + " and 仓位名称 like '%" + Fun_SqlText(txtHSPName.Text) + "%'";
            }

            if (sWhere.Trim() == "")
            {
                MessageBox.Show("没有输入条件!");
            }
            else
            {
                // The clause exists only for this one Display call and is cleared afterwards, so a
                // later dialog query or refresh does not carry it.
                sDlgWhere = sWhere;
                Display();
                sDlgWhere = "";
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Fun_SqlText(string sText)
        {
            // Doubles single quotes so the text stays inside its SQL string literal, e.g. O'Neil
            // becomes O''Neil; null gives an empty string.
            if (sText == null) return "";
            return sText.Replace("'", "''");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // The window caption serves as both the suggested file name and the title line of the
            // export.
            DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
        #region 数据集导出到xls

        /// <summary>
        /// 数据集导出到xls(没有数据集是无法导出的
        /// </summary>
        /// <param name="grdMain">DataGridView组件</param>
        /// <param name="sText">单据类型</param>
        /// <param name="sBTText">标题</param>
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText, string sBTText)
        {

            // Writes a GB2312 text file with a .xls extension: an optional title line, a header
            // line, then one line per grid row, with fields separated by tabs.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl文件(*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            // With CreatePrompt on, the dialog asks before creating a file name that does not yet
            // exist.
            sfd.CreatePrompt = true;
            sfd.Title = "数据视图导出EXCEL文件";
            sfd.FileName = sText;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream myStream;
                myStream = sfd.OpenFile();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
                string str = "";
                DateTime befor = DateTime.Now;
                try
                {
                    //写标题
                    if (sBTText != "")
                    {
                        sw.WriteLine(sBTText);
                    }

                    // Columns whose caption starts with h or H are left out. bArr stays true until
                    // the first written column, so tabs go only between written columns: captions
                    // HID, 物料代码, hmainid, 数量 give "物料代码\t数量".
                    bool bArr = true;
                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && !bArr)
                        {
                            str += "\t";
                        }
                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bArr = false;
                            str += grdMain.Columns[i].HeaderText;
                        }
                    }
                    // Line breaks inside captions or cell values are removed, so each grid row
                    // stays on one output line.
                    str = str.Replace("\n", "");
                    sw.WriteLine(str);
                    for (int j = 0; j < grdMain.Rows.Count; j++)
                    {

                        string tempStr = "";
                        bArr = true;

                        for (int k = 0; k < grdMain.Columns.Count; k++)
                        {

                            if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" && !bArr)
                            {

                                tempStr += "\t";
                            }
                         

                            if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                            {
                                bArr = false;
                                // A null cell writes an empty field, which keeps the tab count the
                                // same on every line.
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

                    MessageBox.Show(e.Message);
                }

                finally
                {

                    sw.Close();
                    myStream.Close();
                }
                // Reports the time from opening the file to the end of writing, in milliseconds.
                MessageBox.Show("将此工作表导出为excel共耗时：" + DateTime.Now.Subtract(befor).TotalMilliseconds.ToString() + "毫秒");
            }
        }
        #endregion
    }
}
