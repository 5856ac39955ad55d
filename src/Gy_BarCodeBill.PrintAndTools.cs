/*
 * Prints and previews barcode labels through a Grid++ report and runs the form's tool actions:
 * syncing base data, loading source bills by number, splitting a main-grid row, filling batch
 * numbers, linking barcodes to stock records and packing barcodes into boxes. Printing goes check,
 * template dialog, fresh report, print or preview; the report's PrintEnd handler then updates
 * print counts either by the bill's HInterID or by the selected barcode IDs. The preview path
 * keeps those IDs in sBarCodeItemID between its check and its PrintEnd handler, so the two must
 * run in that order. Label output needs barcodes already in grdSub, and boxing refuses to run
 * while the bc button is still enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DBUtility;
using DAL;
using gregn6Lib;
using BLL;
using SQLHelper;
using Pub_Class;
using Model;
using System.Threading;

namespace WarM
{
    public partial class Gy_BarCodeBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prints by the whole bill. It stops unless grdSub's first row has a barcode, and when the
        /// print-count check refuses. After a template is picked, a new report is built and
        /// printed, and the thread then sleeps one second.
        /// </summary>
        private void dy_Click(object sender, System.EventArgs e)
        {
            if (Pub_Class.ClsPub.isStrNull(this.grdSub.Rows[0].Cells[HTMCol].Value) == "")
            {
                System.Windows.Forms.MessageBox.Show("条码未生成，请先生成条码后再打印！");
                return;
            }

            // True means the count check refused and its message has already been shown.
            if (ReportPrintBegin())
            {
                return;
            }

            Gy_OpenTmp oDlg = new Gy_OpenTmp();
            oDlg.sBillName = ModName;
            oDlg.sBillModel = ModCaption;
            oDlg.ShowDialog();
            // Cancelling the template dialog leaves the current Report untouched and prints
            // nothing.
            if (oDlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oDlg.sOpenTmp);
                Report.Print(true);
                System.Threading.Thread.Sleep(1000);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new GridppReport each time keeps handlers from being attached twice to one report
            // object when the user prints again.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
            // PrintEnd updates print counts for the whole bill through HInterID.
            Report.PrintEnd += ReportPrintEnd;
        }

        //加载报表模板（浏览所选条码），挂上本窗体的报表事件
        private void Sub_SetReportView(string sOpenTmp)
        {
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
            // Only this handler differs from Sub_SetReport: print counts are updated for the
            // selected barcodes in sBarCodeItemID, not for the whole bill.
            Report.PrintEnd += ReportPrintEnd_SDY;
        }

        /// <summary>
        /// Returns true, which makes the caller stop, only when PrintQtyCtl is "Y" and
        /// Set_CheckPrintQty_SD returns true for HInterID and PrintQty; that returned text is shown
        /// first. Any other PrintQtyCtl value skips the check and allows printing.
        /// </summary>
        private bool ReportPrintBegin()
        {
            string sReturnInfo = "";
            if (this.PrintQtyCtl == "Y")
            {
                if (oBar.Set_CheckPrintQty_SD(HInterID, PrintQty, ref sReturnInfo) == true)
                {
                    System.Windows.Forms.MessageBox.Show(sReturnInfo);
                    return true;
                }
            }
            else
            {
                return false;
            }



            return false;
        }

        private void ReportBeforePostRecord()
        {
            try
            {
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("打印失败!表头：" + e.Message);
            }
        }

        /// <summary>
        /// Called by the report for its rows; it hands the report grdList, an empty DataTable and
        /// the index of grdList's "选择" column. Exceptions end in a message box instead of leaving
        /// the report's callback.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable odtPic = new DataTable();
                BLL.Utility.FillRecordToReport_Sel(Report, grdList, odtPic, Fun_GetCol("选择"));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("打印失败!表体：" + ex.Message);
            }

        }

        /// <summary>
        /// Runs after the report has printed; the count update runs only when UpdatePrintQtyCtl is
        /// "Y", independent of PrintQtyCtl.
        /// </summary>
        private void ReportPrintEnd()
        {
            if (this.UpdatePrintQtyCtl == "Y")
            {
                oBar.Set_UpdatePrintQty_SD(HInterID);
            }
        }

        /// <summary>
        /// Previews the barcodes selected in grdList; it has the same guards as dy_Click, but the
        /// count check and the update use the selected item IDs instead of HInterID.
        /// </summary>
        private void sdy_Click(object sender, EventArgs e)
        {
            if (ClsPub.isStrNull(this.grdSub.Rows[0].Cells[HTMCol].Value) == "")
            {
                System.Windows.Forms.MessageBox.Show("条码未生成，请先生成条码后再预览！");
                return;
            }

            if (ReportPrintBegin_SDY())
            {
                return;
            }
            Gy_OpenTmp oDlg = new Gy_OpenTmp();
            oDlg.sBillName = ModName;
            oDlg.sBillModel = ModCaption;
            oDlg.ShowDialog();
            if (oDlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReportView(oDlg.sOpenTmp);
                Report.PrintPreview(false);
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Builds the comma-separated HItemID list of the grdList rows selected now and keeps it in
        /// sBarCodeItemID, which ReportPrintEnd_SDY later reads. It returns true only when
        /// PrintQtyCtl is "Y" and Set_CheckPrintQty refuses this list.
        /// </summary>
        private bool ReportPrintBegin_SDY()
        {
            string sReturnInfo = "";
            sBarCodeItemID = "";
            for (int i = 0; i < grdList.SelectedRows.Count; i++)
            {
                // The selected row's index is mapped back through grdList.Rows, and isLong turns
                // the HItemID cell into a number before it is joined.
                sBarCodeItemID = sBarCodeItemID + "," + ClsPub.isLong(grdList.Rows[grdList.SelectedRows[i].Index].Cells[Fun_GetCol("HItemID")].Value).ToString();
            }
            // 12 and 15 give ",12,15", trimmed to "12,15". With no row selected the list stays
            // empty and the check finds no barcode.
            if (sBarCodeItemID.Length > 0)
            {
                sBarCodeItemID = sBarCodeItemID.Remove(0, 1);
            }



            if (this.PrintQtyCtl == "Y")
            {
                if (oBar.Set_CheckPrintQty(sBarCodeItemID, PrintQty, ref sReturnInfo) == true)
                {
                    System.Windows.Forms.MessageBox.Show(sReturnInfo);
                    return true;
                }
            }
            else
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Uses the sBarCodeItemID left by the last ReportPrintBegin_SDY; a new selection made
        /// between preview and printing is not picked up.
        /// </summary>
        private void ReportPrintEnd_SDY()
        {
            if (this.UpdatePrintQtyCtl == "Y")
            {

                oBar.Set_UpdatePrintQty(sBarCodeItemID);

            }
        }


        /// <summary>
        /// Resolves a column index by header name in grdList only; grdMain and grdSub are addressed
        /// by fixed indexes or column fields.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdList);
        }

        /// <summary>
        /// The edit is cancelled when AllowEdit returns true for grdStatus, oSumGrid and the
        /// current column, so a false result is what lets a cell be edited.
        /// </summary>
        private void grdSub_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            int nColName = this.grdSub.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, this.oSumGrid, nColName) == true)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// After a grdSub edit the sum grid is refreshed before the row's box count is recomputed.
        /// </summary>
        private void grdSub_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            // The box count is recomputed on grdMain's row with grdSub's index; a barcode row past
            // the source lines has no such grdMain row.
            if (e.RowIndex < grdMain.Rows.Count)
                RowCount(e.RowIndex, 0);

            // The grid may reuse its editing control for the next edit, so the KeyDown handler is
            // removed and the reference cleared to keep it from firing more than once.
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -=
                    new System.Windows.Forms.KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        /// <summary>
        /// Loads inventory list rows for the organization named in cmbHOrgID into the select data.
        /// </summary>
        private void kc_Click(object sender, EventArgs e)
        {

            long nHOrgID = -1;
            string sCondition = "";
            DAL.ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            if (oView.GetInfoByName(this.cmbHOrgID.Text) == true)
            {
                nHOrgID = oView.omodel.HItemID;
            }
            // -1 stays when no organization matches the combo text; the query is then not run.
            if (nHOrgID == -1)
            {
                System.Windows.Forms.MessageBox.Show("选择组织有错误！");
                return;
            }

            sCondition = " and HOrgID =" + nHOrgID.ToString();

            BLL.Cls_S_KF_ICInventoryList_IF ocls = new BLL.Cls_S_KF_ICInventoryList_IF();
            if (ocls.Refresh(sCondition) == true)
            {
                FillSelectData(ocls.oBillSelectColl);
            }
        }

        /// <summary>
        /// Returns the week of the month with weeks running Monday to Sunday, and the partial first
        /// week counting as week 1. Example: the 1st is a Wednesday, so weekday 3 and
        /// firstWeekEndDay 5; day 5 gives diffday 1 and week 1; day 6 gives week 2; day 12 gives
        /// diffday 7, which divides evenly, so 0 + 1 + 1 = week 2; day 13 gives week 3.
        /// </summary>
        private static int getWeekNumInMonth(DateTime daytime)
        {
            int dayInMonth = daytime.Day;

            //本月第一天  
            DateTime firstDay = daytime.AddDays(1 - daytime.Day);
            //本月第一天是周几  
            int weekday = (int)firstDay.DayOfWeek == 0 ? 7 : (int)firstDay.DayOfWeek;

            //本月第一周有几天  
            int firstWeekEndDay = 7 - (weekday - 1);
            //当前日期和第一周之差  
            int diffday = dayInMonth - firstWeekEndDay;
            // Days inside the first week make diffday zero or less; clamping to 1 keeps the
            // division positive, and the final day check then leaves them in week 1.
            diffday = diffday > 0 ? diffday : 1;
            //当前是第几周,如果整除7就减一天  
            int WeekNumInMonth = ((diffday % 7) == 0
                ? (diffday / 7 - 1)
                : (diffday / 7)) + 1 + (dayInMonth > firstWeekEndDay ? 1 : 0);

            return WeekNumInMonth;
        }
        /// <summary>
        /// Runs the procedure that copies ERP base data to the local database; the success message
        /// follows whenever RunProc does not throw, and the exception text, including its stack
        /// trace, is shown on failure.
        /// </summary>
        private void tb_Click(object sender, EventArgs e)
        {
            try
            {
                oCn.RunProc("exec h_p_IF_ERPDataToLocal", ref ClsPub.sExeReturnInfo);
                MessageBox.Show("同步基础资料成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("同步基础资料失败！" + ex);
            }
        }

        /// <summary>
        /// Uses the form-level oDlg (not the Gy_OpenTmp dialogs of the print paths); IsOk 1 splits
        /// grdMain's current row into the count typed in txtHQ.
        /// </summary>
        private void spRow_Click(object sender, EventArgs e)
        {
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                grdMainData_CF(ClsPub.isInt(oDlg.txtHQ.Text));
            }
        }


        /// <summary>
        /// Splits grdMain's current row into HQty rows by inserting HQty - 1 copies right below it,
        /// with the value in column 22 divided evenly. Example: 10 in column 22 with HQty 4 inserts
        /// 3 rows, and all four rows carry 2.5. A count of 0 or 1 changes nothing.
        /// </summary>
        private void grdMainData_CF(int HQty)
        {
            double h = 0;
            int r;
            if (HQty <= 1)
            {
                return;
            }
            r = HQty - 1;
            int OldRowIndex = this.grdMain.CurrentCell.RowIndex;
            grdMain.Rows.Insert(OldRowIndex + 1, r);//增加行

            // The source row keeps h as computed, while the inserted rows get isDoule(h, 4) in
            // columns 22 and 56.
            h = ClsPub.isDoule(this.grdMain.Rows[OldRowIndex].Cells[22].Value) / HQty;
            this.grdMain.Rows[OldRowIndex].Cells[22].Value = h;

            for (int i = 0; i < r; i++)
            {
                // Columns are copied by fixed index, so reordering or adding grdMain columns
                // changes what is copied; column 23 is set to 0 on the new rows instead of copied.
                int OldRowIndex2 = i + 1;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[6].Value = this.grdMain.Rows[OldRowIndex].Cells[6].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[7].Value = this.grdMain.Rows[OldRowIndex].Cells[7].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[8].Value = this.grdMain.Rows[OldRowIndex].Cells[8].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[10].Value = this.grdMain.Rows[OldRowIndex].Cells[10].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[15].Value = this.grdMain.Rows[OldRowIndex].Cells[15].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[17].Value = this.grdMain.Rows[OldRowIndex].Cells[17].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[29].Value = this.grdMain.Rows[OldRowIndex].Cells[29].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[30].Value = this.grdMain.Rows[OldRowIndex].Cells[30].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[31].Value = this.grdMain.Rows[OldRowIndex].Cells[31].Value;

                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[22].Value = ClsPub.isDoule(h, 4);
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[56].Value = ClsPub.isDoule(h, 4);
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[23].Value = 0;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[0].Value = this.grdMain.Rows[OldRowIndex].Cells[0].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[2].Value = this.grdMain.Rows[OldRowIndex].Cells[2].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[3].Value = this.grdMain.Rows[OldRowIndex].Cells[3].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[4].Value = this.grdMain.Rows[OldRowIndex].Cells[4].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[5].Value = this.grdMain.Rows[OldRowIndex].Cells[5].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[32].Value = this.grdMain.Rows[OldRowIndex].Cells[32].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[60].Value = this.grdMain.Rows[OldRowIndex].Cells[60].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[33].Value = this.grdMain.Rows[OldRowIndex].Cells[33].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[34].Value = this.grdMain.Rows[OldRowIndex].Cells[34].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[35].Value = this.grdMain.Rows[OldRowIndex].Cells[35].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[36].Value = this.grdMain.Rows[OldRowIndex].Cells[36].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[26].Value = this.grdMain.Rows[OldRowIndex].Cells[26].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[27].Value = this.grdMain.Rows[OldRowIndex].Cells[27].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[28].Value = this.grdMain.Rows[OldRowIndex].Cells[28].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[20].Value = this.grdMain.Rows[OldRowIndex].Cells[20].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[12].Value = this.grdMain.Rows[OldRowIndex].Cells[12].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[13].Value = this.grdMain.Rows[OldRowIndex].Cells[13].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[14].Value = this.grdMain.Rows[OldRowIndex].Cells[14].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[57].Value = this.grdMain.Rows[OldRowIndex].Cells[57].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[59].Value = this.grdMain.Rows[OldRowIndex].Cells[59].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[61].Value = this.grdMain.Rows[OldRowIndex].Cells[61].Value;
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[62].Value = this.grdMain.Rows[OldRowIndex].Cells[62].Value;


                // Column 21 gets a new two-state checkbox cell that carries the source row's value
                // and is centred, instead of only copying the value.
                DataGridViewCheckBoxCell odgCell4 = new DataGridViewCheckBoxCell();
                odgCell4.ThreeState = false;//true:是三态,false:是二态
                odgCell4.Value = this.grdMain.Rows[OldRowIndex].Cells[21].Value;
                odgCell4.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;//居中
                this.grdMain.Rows[OldRowIndex + OldRowIndex2].Cells[21] = odgCell4;

            }

            // Totals are refreshed once, after all rows are inserted.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        private void grdSub_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reloads grdList with the barcodes of the current bill (HInterID) from
        /// h_v_IF_BarCodeBillList, ordered by HItemID, and applies the saved layout for this form's
        /// grdList.
        /// </summary>
        private void Display()
        {
            string sSql = " select * from h_v_IF_BarCodeBillList Where HinterID=" + this.HInterID.ToString() +
              " order by HItemID";

            DataSet oDataSet = oCn.RunProcReturn(sSql, "h_v_IF_BarCodeBillList", ref ClsPub.sExeReturnInfo);
            // A null DataSet means the query failed; grdList then keeps its old data.
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,条码不存在！" + ClsPub.sExeReturnInfo);
                return;
            };

            this.grdList.DataSource = oDataSet.Tables[0].DefaultView;

            int PageGridNO = 0;
            string BR = "是";
            DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdList, this.Name + "grdList" + "", BR, PageGridNO);
        }
        /// <summary>
        /// Links the barcodes to stock bill entries through h_p_WMS_BarCodeToICStockBillSub_Insert,
        /// using the HInterID, barcode, barcode type and source bill type of grdList's first row
        /// only.
        /// </summary>
        private void gl_Click(object sender, EventArgs e)
        {
            try
            {
                long HInterID = ClsPub.isLong(this.grdList.Rows[0].Cells[Fun_GetCol("HInterID")].Value);
                string sBarCode = ClsPub.isStrNull(this.grdList.Rows[0].Cells[Fun_GetCol("条码编号")].Value);
                string sBarCodeType = ClsPub.isStrNull(this.grdList.Rows[0].Cells[Fun_GetCol("条码类型")].Value);
                string sHSourceBillType = ClsPub.isStrNull(this.grdList.Rows[0].Cells[Fun_GetCol("HSourceBillType")].Value);

                System.Data.DataSet oDs = oCn.RunProcReturn("exec h_p_WMS_BarCodeToICStockBillSub_Insert " + HInterID + ",'" +
                    sBarCode.Replace("'", "''") + "','" + sBarCodeType.Replace("'", "''") + "','" + sHSourceBillType.Replace("'", "''") + "'",
                     "h_p_WMS_BarCodeToICStockBillSub_Insert");
                if (oDs == null || oDs.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("关联自动生成条码出入库记录失败！");
                }
                else
                {

                    // On success the HRemark text of the procedure's first result row is shown as
                    // is.
                    MessageBox.Show(ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HRemark"]));
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("关联自动生成条码出入库记录失败22！" + ex);
            }

        }
        /////////////////生成批次
        private void BatchNo_Click(object sender, EventArgs e)
        {
            int i;
            long HMateriaID;
            string HRemark;
            // Moving focus off the grids ends any cell edit in progress before the cell values are
            // read.
            lblCaption.Focus();

            Boolean isFlag = false;
            for (i = 0; i < this.grdMain.RowCount; i++)
            {
                HMateriaID = ClsPub.isLong(this.grdMain.Rows[i].Cells[CMaterIDCol].Value);
                HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBatchNoCol].Value);

                if (HMateriaID != 0)
                {
                    DataSet oDataSet = oCn.RunProcReturn("exec h_p_Gy_BarCodeBill_GetBatchNo " + HMateriaID.ToString() + ",'" + HRemark.Replace("'", "''") + "','" + this.dtpHDate.Value.ToShortDateString()
                    + "','" + this.CampanyName + "'", "h_p_Gy_BarCodeBill_GetBatchNo");
                    // A failed call stops at this row; batch numbers already written to earlier
                    // rows stay.
                    if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("生成批次失败！");
                        return;
                    }
                    // Only a first result column of "1" writes HBatchNo; any other reply leaves
                    // the row unchanged without a message.
                    if (ClsPub.isStrNull(oDataSet.Tables[0].Rows[0][0]) == "1")
                    {
                        this.grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HBatchNo"]);
                        isFlag = true;
                    }
                }

            }

            // The message appears when no row got a batch number, including when no row has a
            // material ID.
            if (isFlag == false)
            {
                MessageBox.Show("没有需要生成批次的明细行！", "提示");
            }

        }

        /// <summary>
        /// On Enter, loads the source bills whose number ends with the typed text (LIKE '%text')
        /// for the type chosen in cmbSourceBillType and adds them through FillSelectData, then
        /// clears the box for the next entry. Of the five supported types, only the
        /// production-order branch filters by organization, and it uses -1 when the combo text
        /// matches no organization.
        /// </summary>
        private void txtHSourceBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                long nHOrgID = -1;
                DAL.ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
                if (oView.GetInfoByName(this.cmbHOrgID.Text) == true)
                {
                    nHOrgID = oView.omodel.HItemID;
                }

                // At least four characters are needed, which keeps the suffix match from bringing
                // back too many bills.
                if (txtHSourceBillNo.Text.Length < 4) { System.Windows.Forms.MessageBox.Show("请输入4位以上数据！"); return; }

                if (cmbSourceBillType.Text.Trim() == "生产订单")
                {
                    DAL.Cls_S_IFCLD_ICMOList oBill = new Cls_S_IFCLD_ICMOList();
                    if (oBill.RefreshBySourceBillNo(" Where 单据号 like '%" + txtHSourceBillNo.Text.Replace("'", "''") + "' and HOrgID =" + nHOrgID.ToString()) == true)
                    {
                        FillSelectData(oBill.oBillSelectColl);
                        txtHSourceBillNo.Text = "";
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("未查询到任务数据，请确认所选组织、源单类型与源单单号是否正确！");
                    }
                    return;
                }
                if (cmbSourceBillType.Text.Trim() == "生产汇报单")
                {
                    DAL.Cls_S_IF_ICMOReportBillList oBill = new Cls_S_IF_ICMOReportBillList();
                    if (oBill.RefreshBySourceBillNo(" Where 单据号 like '%" + txtHSourceBillNo.Text.Replace("'", "''") + "' ") == true)
                    {
                        FillSelectData(oBill.oBillSelectColl);
                        txtHSourceBillNo.Text = "";
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("未查询到任务数据，请确认所选组织、源单类型与源单单号是否正确！");
                    }
                    return;
                }

                if (cmbSourceBillType.Text.Trim() == "收料通知单")
                {
                    DAL.Cls_S_IF_POInStockBillList oBill = new Cls_S_IF_POInStockBillList();
                    if (oBill.RefreshBySourceBillNo(" Where 单据号 like '%" + txtHSourceBillNo.Text.Replace("'", "''") + "' ") == true)
                    {
                        FillSelectData(oBill.oBillSelectColl);
                        txtHSourceBillNo.Text = "";
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("未查询到任务数据，请确认所选组织、源单类型与源单单号是否正确！");
                    }
                    return;
                }

                if (cmbSourceBillType.Text.Trim() == "采购订单")
                {
                    DAL.Cls_S_IF_POOrderBillList oBill = new Cls_S_IF_POOrderBillList();
                    if (oBill.RefreshBySourceBillNo(" Where 单据号 like '%" + txtHSourceBillNo.Text.Replace("'", "''") + "' ") == true)
                    {
                        FillSelectData(oBill.oBillSelectColl);
                        txtHSourceBillNo.Text = "";
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("未查询到任务数据，请确认所选组织、源单类型与源单单号是否正确！");
                    }
                    return;
                }

                if (cmbSourceBillType.Text.Trim() == "委外订单")
                {
                    DAL.Cls_S_IF_EntrustOrderBillList oBill = new Cls_S_IF_EntrustOrderBillList();
                    if (oBill.RefreshBySourceBillNo(" Where 单据号 like '%" + txtHSourceBillNo.Text.Replace("'", "''") + "' ") == true)
                    {
                        FillSelectData(oBill.oBillSelectColl);
                        txtHSourceBillNo.Text = "";
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("未查询到任务数据，请确认所选组织、源单类型与源单单号是否正确！");
                    }
                    return;
                }

                // Reached only when the type text matches none of the five branches, each of which
                // returns.
                System.Windows.Forms.MessageBox.Show("所选源单类型，不支持此功能！");

            }


        }

        /// <summary>
        /// Groups the barcodes of each grdMain row into boxes: each box gets an inner bill number
        /// "ZXM" plus date plus a counter, the number is written to its barcodes in Gy_BarCodebill,
        /// and a pack bill is created when the box closes. A first pass checks every row before
        /// anything is written.
        /// </summary>
        private void wxm_Click(object sender, EventArgs e)
        {
            try
            {
                long HQty = 0;
                long HQtyOut = 0;
                long HEntryID = 0;
                string HInnerBillNo = "";
                string BarCode="" ;
                long HInterID_PackUnion = 0;
                // This local ModName hides the form's ModName used by the print dialogs; here it
                // is the pack bill type passed to the procedures.
                string ModName = "3783";
                long HNumber = 0;


                // The prefix is the two-digit year and the zero-padded month and day: month 3
                // gives "03" and month 11 gives "011", which is cut to "11".
                string sDateToday = DateTime.Today.Year.ToString().Substring(2, 2);
                string sMonToday = "0" + DateTime.Today.Month.ToString();
                sMonToday = sMonToday.Substring(sMonToday.Length - 2, 2);
                string sDayOfToday = "0" + DateTime.Today.Day.ToString();
                sDayOfToday = sDayOfToday.Substring(sDayOfToday.Length - 2, 2);
                string sSql = "ZXM" + sDateToday + sMonToday + sDayOfToday;
 

                if (bc.Enabled)
                {
                    MessageBox.Show("请先生成条形码，再生成箱条码");
                    return;

                }
              // Only rows with a value in column 6 count. Column 25, the box quantity, must be
              // positive and a whole multiple of column 23 that is no smaller than it: with 10 in
              // column 23, 30 passes and 25 fails.
              for (int j = 0; j < grdMain.Rows.Count; j++)
                  {
                      if (ClsPub.isLong(grdMain.Rows[j].Cells[6].Value) != 0)
                      {
                          if (ClsPub.isLong(grdMain.Rows[j].Cells[25].Value ) <=0 )
                          {
                              MessageBox.Show("请录入合理的外箱数量，第" + Convert.ToString(j + 1) + "行");
                              return;
                          }
                          if (ClsPub.isLong(grdMain.Rows[j].Cells[25].Value ) % ClsPub.isLong(grdMain.Rows[j].Cells[23].Value ) != 0||ClsPub.isLong(grdMain.Rows[j].Cells[25].Value )<ClsPub.isLong(grdMain.Rows[j].Cells[23].Value )) 
                          {
                              MessageBox.Show("外箱数量必须是最小包装数的倍数，且大于等于最小包装数，第" + Convert.ToString(j + 1) + "行");
                              return;
                          }
                          
                      }
                  }
                for (int j = 0; j < grdMain.Rows.Count; j++)
                {
                    if (ClsPub.isLong(grdMain.Rows[j].Cells[6].Value) != 0)
                    {
                        // HQtyOut is the row's total to pack (column 22), HNumber the space left
                        // in the current box (column 25), and HEntryID = j + 1 ties grdSub labels
                        // to this grdMain row through HEntryID2Col.
                        HQty = ClsPub.isLong(grdMain.Rows[j].Cells[25].Value);
                        HQtyOut = ClsPub.isLong(grdMain.Rows[j].Cells[22].Value);
                        HEntryID = j + 1;
                        HNumber = ClsPub.isLong(grdMain.Rows[j].Cells[25].Value);

                        // The day's counter is read, incremented and written back, so each box
                        // number is used once per prefix.
                        DataSet oDataSet = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + sSql + "'",
                               "h_p_WMS_GetMaxNo");

                        Int32 iMaxNo = ClsPub.isInt( oDataSet.Tables[0].Rows[0][0] ) + 1;

                        HInnerBillNo = sSql + iMaxNo.ToString();
                        oCn.RunProc("exec h_p_WMS_SetMaxNo '" + sSql + "'");
                       
                        for (int i = 0; i < grdSub.Rows.Count; i++)
                        {
                            if (HEntryID == ClsPub.isLong(grdSub.Rows[i].Cells[HEntryID2Col].Value))
                            {
                                // Once the row's total is used up, its remaining labels are
                                // skipped and get no box.
                                if (HQtyOut <= 0)
                                {
                                    continue;
                                }
                                // The previous box is full, so a new box number is drawn and its
                                // space reset to the column 25 quantity.
                                if (HNumber <= 0)
                                {
                                    oDataSet = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + sSql + "'",
                               "h_p_WMS_GetMaxNo");

                                    iMaxNo = ClsPub.isInt(oDataSet.Tables[0].Rows[0][0]) + 1;

                                    HInnerBillNo = sSql + iMaxNo.ToString();
                                    oCn.RunProc("exec h_p_WMS_SetMaxNo '" + sSql + "'");
                                    HNumber = ClsPub.isLong(grdMain.Rows[j].Cells[25].Value);

                                }

                                BarCode = ClsPub.isStrNull(grdSub.Rows[i].Cells[HTMCol].Value);
                                HQty = ClsPub.isLong(grdSub.Rows[i].Cells[HQty2Col].Value);

                                oCn.RunProc("update Gy_BarCodebill set HInnerBillNo= '" + HInnerBillNo + "' Where HbarCode='" + BarCode.Replace("'", "''") + "'");

                                // Example: box quantity 30, labels of 10, total 70. Labels 1 to 3
                                // fill box A (pack bill on label 3), 4 to 6 fill box B, and label
                                // 7 opens box C and uses up the total, so C gets its pack bill
                                // with only 10.
                                HNumber = HNumber - HQty;

                                HQtyOut = HQtyOut - HQty;

                                // Pack bills are created when a box closes: when it is full, or on
                                // the row's last label (quantity used up, or no more labels of this
                                // row follow), so a partly filled last box gets its pack bill too.
                                if (HNumber <= 0 || HQtyOut <= 0 || i + 1 == grdSub.Rows.Count || ClsPub.isLong(grdSub.Rows[i + 1].Cells[HEntryID2Col].Value) != HEntryID)
                                {
                                    HInterID_PackUnion = Pub_Class.ClsPub.CreateBillID("3783", ref Pub_Class.ClsPub.sExeReturnInfo);
                                    oCn.RunProc("exec  h_p_WMS_PackUnionBill_AddNew  '" + HInnerBillNo + "'," + HInterID_PackUnion.ToString() + ",'" + Pub_Class.ClsPub.CurUserName + "'," + HInterID.ToString() );
                                    oCn.RunProc("exec  h_p_WMS_PackUnionBill_SumSubBill  " + HInterID_PackUnion.ToString() + ",'" + HInnerBillNo + "','" + ModName + "','" + Pub_Class.ClsPub.CurUserName + "'," + HInterID.ToString());

                                }
                            }
                        }


                    }
                }
                // Disabling wxm keeps the same barcodes from being boxed again; grdList is then
                // reloaded to show the new inner bill numbers.
                wxm.Enabled = false;

                MessageBox.Show("生成箱码完毕！");
                Display();
       
            }
            catch (Exception err)
            {

                // Any exception in either pass ends here with its message; database statements
                // that already ran before it are not reverted by this method.
                MessageBox.Show("生成箱码失败！"+err.Message);

            }
             
 
        }

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base Form
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
