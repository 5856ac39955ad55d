/*
 * Builds barcode rows in grdSub from the lines in grdMain, one row per serial number returned for
 * each line, and then writes every filled grdSub row into the Gy_BarCodeBill table in one
 * transaction. The first phase calls h_p_CLD_GetBarCodeSno for each line. It builds each barcode
 * from a serial plus a yymmdd date, splits the line quantity into box quantities and copies the
 * line's fields onto each row. The second phase reads those grid rows back and inserts them, so
 * grdSub is the only hand-off between the two phases. SqlText doubles single quotes in the text
 * values put into the insert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace WarM
{
    public partial class Gy_BarCodeBill : Form
    {
        #region 保存条码单信息
        /// <summary>
        /// Clears grdSub first, so each call rebuilds the barcode rows from scratch. Only the
        /// insert phase runs inside the transaction and the try block; the grid-building phase is
        /// outside both.
        /// </summary>
        private void SaveBarCode_bori()
        {

            grdSub.Rows.Clear();

            // Column index whose non-zero value decides whether a line is processed; it is the
            // same column later read as the material ID.
            int iQty = 6;
            int iQty2 = 10;
            string sBarCode = "";
            string sMaterID = "";
            string sMaterNumber = "";
            string sMainBatchNo = "";
            string sDate = "";
            string sMaterYear = "";
            string sMaterMonth = "";
            string sMaterDay = "";
            double dQty = 0;
            double dQty2 = 0;
            Int64 iBarcodeQtys = 0;
            string wei = "";
            // j is the next free grdSub row and carries over from line to line, so rows from later
            // lines follow those of earlier ones; k counts boxes within one line and is reset for
            // each line.
            int j = 0;
            int k = 0;
            string sSno = "";

            DataSet oDS;

            //循环到货通知单明细
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[iQty].Value) != 0)
                {
                    //统计条码的数量
                    sMaterID = ClsPub.isStrNull(grdMain.Rows[i].Cells[6].Value);
                    sMaterNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[7].Value);
                    sMainBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[20].Value);

                    // The barcode date defaults to the header date picker; under the reagent
                    // product rule it is replaced by the line's own date from column 33, which is
                    // also copied to HEndDate2Col.
                    sDate = dtpHDate.Value.ToShortDateString();

                    if (cmbHBarCodeType.Text == "试剂成品条码规则")
                    {
                        sDate = ClsPub.isStrNull(grdMain.Rows[i].Cells[33].Value);
                    }
                    // Two-digit year taken from the four-digit year string: a year of 2024 gives
                    // "24".
                    sMaterYear = ClsPub.isDate(sDate).Year.ToString().Substring(2, 2);
                    // Pads to two digits by prefixing 0 and keeping the last two characters: month
                    // 7 gives "07" and month 12 gives "012", then "12". The day below uses the
                    // same step.
                    sMaterMonth = "0" + ClsPub.isDate(sDate).Month.ToString();
                    sMaterMonth = sMaterMonth.Substring(sMaterMonth.Length - 2, 2);
                    sMaterDay = "0" + ClsPub.isDate(sDate).Day.ToString();
                    sMaterDay = sMaterDay.Substring(sMaterDay.Length - 2, 2);

                    iBarcodeQtys = iBarcodeQtys + ClsPub.isLong(grdMain.Rows[i].Cells[24].Value);//汇总条码的数量
                    // dQty starts as the per-box amount from column 23 and dQty2 as the line
                    // quantity still to split from column 22; the box loop below consumes dQty2.
                    dQty = ClsPub.isDoule(grdMain.Rows[i].Cells[23].Value);
                    dQty2 = ClsPub.isDoule(grdMain.Rows[i].Cells[22].Value);

                    k = 0;

                    //循环条码
                    oDS = oCn.RunProcReturn("exec h_p_CLD_GetBarCodeSno  " + ClsPub.isLong(grdMain.Rows[i].Cells[2].Value) + "," + ClsPub.isLong(grdMain.Rows[i].Cells[3].Value) + "  ", "h_p_CLD_GetBarCodeSno", ref ClsPub.sExeReturnInfo);
                    // The procedure receives the line's source inter ID and entry ID from columns
                    // 2 and 3. Each returned row supplies one SHNO serial, and the number of rows,
                    // not the quantity, decides how many barcodes the line gets. A null result
                    // skips only this line after the message.
                    if (oDS == null)
                    {
                        MessageBox.Show("没有返回任何结果,金蝶云序列号不存在！" + ClsPub.sExeReturnInfo);
                        continue;
                    }

                    // Each pass is one box. ll is the grid row, continuing from j, and the loop
                    // stops once k reaches the number of serials returned for this line.
                    for (int ll = j; k < oDS.Tables[0].Rows.Count; ll++)//循环每一箱数量
                    {
                        // Example with dQty 10 and dQty2 25: the first two boxes get 10 each,
                        // leaving 5. The third box gets 5 and is marked as a remainder, because 5
                        // is less than 10. If more serials remain, later boxes keep quantity 5
                        // with an empty mark, since dQty2 now equals dQty.
                        if (dQty2 - dQty > 0)//数量<=箱规取箱规*箱数
                        {
                            wei = "";
                            dQty2 = dQty2 - dQty;
                        }
                        else
                        {
                            wei = "";
                            // An exact fit, such as 20 split into boxes of 10, reaches this branch
                            // with equal values and leaves the last box unmarked.
                            if (dQty2 == dQty)
                            {
                                wei = "";
                            }
                            else
                            {
                                wei = "尾数";
                            }
                            // dQty is overwritten with what remains, so from here on it no longer
                            // holds the per-box amount for this line.
                            dQty = dQty2;
                            
                        }
                        // k cannot pass the returned row count, because the loop condition stops
                        // at it.
                        sSno = ClsPub.isStrNull(oDS.Tables[0].Rows[k]["SHNO"]);
                        // The barcode is the serial followed by year, month and day: serial S001
                        // with parts "24", "03" and "07" gives S001240307.
                        sBarCode = sSno + sMaterYear + sMaterMonth + sMaterDay;

                        // The grid grows one row at a time, and ll rises by one per pass, so ll
                        // equals the row count exactly when a new row is needed.
                        if (ll + 1 > grdSub.Rows.Count)
                        {
                            grdSub.RowCount = grdSub.RowCount + 1;
                        }

                        // The sequence number is 1-based and runs across all lines, because ll
                        // keeps counting from j.
                        grdSub.Rows[ll].Cells[HSno2Col].Value = ClsPub.isStrNull(ll + 1);//序号
                        // Returning here happens before the transaction starts, so nothing is
                        // written and the rows filled so far stay in grdSub.
                        if(sBarCode.Trim()=="")
                        {
                            MessageBox.Show("条形码不能为空，不能生成条码！");
                            return;
                        }
                        grdSub.Rows[ll].Cells[HTMCol].Value = sBarCode;//条码
                        grdSub.Rows[ll].Cells[HMaterID2Col].Value = grdMain.Rows[i].Cells[6].Value;//物料内码，物料,材料编码
                        grdSub.Rows[ll].Cells[HMaterNumber2Col].Value = grdMain.Rows[i].Cells[7].Value;//物料编码
                        grdSub.Rows[ll].Cells[HMaterName2Col].Value = grdMain.Rows[i].Cells[8].Value;//物料名称
                        grdSub.Rows[ll].Cells[HMaterModel2Col].Value = grdMain.Rows[i].Cells[10].Value;//物料规格     
                        grdSub.Rows[ll].Cells[HPinfan2Col].Value = grdMain.Rows[i].Cells[9].Value;//规格牌子
                        grdSub.Rows[ll].Cells[HPinfanBarCode2Col].Value = grdMain.Rows[i].Cells[58].Value;//规格牌子
                        grdSub.Rows[ll].Cells[HAuxPropID2Col].Value = grdMain.Rows[i].Cells[12].Value;//辅助属性
                        grdSub.Rows[ll].Cells[HAuxPropNumber2Col].Value = grdMain.Rows[i].Cells[13].Value;
                        grdSub.Rows[ll].Cells[HAuxPropName2Col].Value = grdMain.Rows[i].Cells[14].Value;
                        grdSub.Rows[ll].Cells[HUnitID2Col].Value = grdMain.Rows[i].Cells[15].Value;
                        grdSub.Rows[ll].Cells[HUnitNumber2Col].Value = grdMain.Rows[i].Cells[16].Value;
                        grdSub.Rows[ll].Cells[HUnitName2Col].Value = grdMain.Rows[i].Cells[17].Value;
                        // This is dQty after the box split above, so the row carries the box
                        // quantity rather than the line quantity.
                        grdSub.Rows[ll].Cells[HQty2Col].Value = dQty;
                        grdSub.Rows[ll].Cells[HBatchNo2Col].Value = grdMain.Rows[i].Cells[20].Value;
                        grdSub.Rows[ll].Cells[HSourceInterID2Col].Value = grdMain.Rows[i].Cells[2].Value;
                        grdSub.Rows[ll].Cells[HSourceEntryID2Col].Value = grdMain.Rows[i].Cells[3].Value;
                        grdSub.Rows[ll].Cells[HSourceBillNo2Col].Value = grdMain.Rows[i].Cells[4].Value;
                        grdSub.Rows[ll].Cells[HSourceBillType2Col].Value = grdMain.Rows[i].Cells[5].Value;
                        grdSub.Rows[ll].Cells[HPrintCol].Value = "0";
                        grdSub.Rows[ll].Cells[HWeiCol].Value = wei;
                        // The box number restarts at 1 for each line because k is reset per line,
                        // while the next column repeats the line's total from column 24 on every
                        // box.
                        grdSub.Rows[ll].Cells[HBarcodeNoCol].Value = k + 1;//第几箱
                        grdSub.Rows[ll].Cells[HBarcodeQtysCol].Value = grdMain.Rows[i].Cells[24].Value;//条码总数量

                        grdSub.Rows[ll].Cells[HSupID2Col].Value = grdMain.Rows[i].Cells[34].Value;//采购商
                        grdSub.Rows[ll].Cells[HSupNumber2Col].Value = grdMain.Rows[i].Cells[35].Value;
                        grdSub.Rows[ll].Cells[HSupName2Col].Value = grdMain.Rows[i].Cells[36].Value;

                        grdSub.Rows[ll].Cells[HDeptID2Col].Value = grdMain.Rows[i].Cells[26].Value;//部门
                        grdSub.Rows[ll].Cells[HDeptNumber2Col].Value = grdMain.Rows[i].Cells[27].Value;
                        grdSub.Rows[ll].Cells[HDeptName2Col].Value = grdMain.Rows[i].Cells[28].Value;



                        grdSub.Rows[ll].Cells[HRemark2Col].Value = grdMain.Rows[i].Cells[57].Value;//备注
                        grdSub.Rows[ll].Cells[HDate2Col].Value = grdMain.Rows[i].Cells[32].Value;
                        grdSub.Rows[ll].Cells[HShowDate2Col].Value = grdMain.Rows[i].Cells[60].Value;

                        grdSub.Rows[ll].Cells[HWhID2Col].Value = grdMain.Rows[i].Cells[50].Value;//仓库
                        grdSub.Rows[ll].Cells[HWhNumber2Col].Value = grdMain.Rows[i].Cells[51].Value;
                        grdSub.Rows[ll].Cells[HWhName2Col].Value = grdMain.Rows[i].Cells[52].Value;

                        grdSub.Rows[ll].Cells[HSPID2Col].Value = grdMain.Rows[i].Cells[53].Value;//仓位
                        grdSub.Rows[ll].Cells[HSPNumber2Col].Value = grdMain.Rows[i].Cells[54].Value;
                        grdSub.Rows[ll].Cells[HSPName2Col].Value = grdMain.Rows[i].Cells[55].Value;

                        grdSub.Rows[ll].Cells[HMTONo2Col].Value = grdMain.Rows[i].Cells[59].Value;//配置编码   2014.12.07

                        grdSub.Rows[ll].Cells[HCusID2Col].Value = grdMain.Rows[i].Cells[37].Value;//车间
                        grdSub.Rows[ll].Cells[HCusNumber2Col].Value = grdMain.Rows[i].Cells[38].Value;
                        grdSub.Rows[ll].Cells[HCusName2Col].Value = grdMain.Rows[i].Cells[39].Value;
                        grdSub.Rows[ll].Cells[HCusType2Col].Value = grdMain.Rows[i].Cells[40].Value;

                        grdSub.Rows[ll].Cells[HSourceID2Col].Value = grdMain.Rows[i].Cells[29].Value;//窗口
                        grdSub.Rows[ll].Cells[HSourceNumber2Col].Value = grdMain.Rows[i].Cells[30].Value;
                        grdSub.Rows[ll].Cells[HSourceName2Col].Value = grdMain.Rows[i].Cells[31].Value;

                        grdSub.Rows[ll].Cells[HEndDate2Col].Value = grdMain.Rows[i].Cells[33].Value;

                        grdSub.Rows[ll].Cells[HSeOrderBillNo2Col].Value = grdMain.Rows[i].Cells[48].Value;//销售订单号

                        grdSub.Rows[ll].Cells[HInnerBillNo2Col].Value = grdMain.Rows[i].Cells[61].Value;//内部编号
                        grdSub.Rows[ll].Cells[HMaker2Col].Value = grdMain.Rows[i].Cells[62].Value;//制单人

                        grdSub.Rows[ll].Cells[HGiveAwayFlag2Col].Value = grdMain.Rows[i].Cells[21].Value;//赠品

                        //赠品处理
                        DataGridViewCheckBoxCell oDataGridCheckBoxCell = new DataGridViewCheckBoxCell();
                        oDataGridCheckBoxCell.ThreeState = false;
                        oDataGridCheckBoxCell.Value = grdSub.Rows[ll].Cells[HGiveAwayFlag2Col].Value;
                        oDataGridCheckBoxCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Swaps in a new two-state checkbox cell that holds the copied give-away
                        // value, centred, so the flag shows as a box instead of text.
                        grdSub.Rows[ll].Cells[HGiveAwayFlag2Col] = oDataGridCheckBoxCell;

                        // Both counters advance together: j keeps the grid position across lines,
                        // and k ends the loop after the last serial.
                        j = j + 1;
                        k = k + 1;
                    }
                }
            }

            //定义变量
            string sWei = "";
            string sInnerBillNo = "";
            string sBarCodeType = "";
            long lMaterID = 0;
            long lAuxPropID = 0;
            long lUnitID = 0;
            double dQtys = 0;
            string sBatchNo = "";
            long lSupID = 0;
            // lGroupID is never changed, so HGroupID is written as 0 on every row.
            long lGroupID = 0;
            int lPrintQty = 0;
            long lSourceInterID = 0;
            long lSourceEntryID = 0;
            string sSourceBillNo = "";
            string sSourceBillType = "";
            long lBarcodeNo = 0;
            long lBarcodeQtys = 0;
            long lDeptID = 0;
            long lWhID = 0;
            long lSPID = 0;
            string sRemark = "";
            string sMaterName = "";
            string sMaterModel = "";
            string sPinfan = "";
            string sMTONo = "";
            long lCusID = 0;
            string sCusType = "";
            // Assigned from each row before use, so the insert always has an end date for that
            // row.
            DateTime dEndDate;
            string sWorkLineName = "";
            string sSeOrderBillNo = "";
            bool bGiveAwayFlag = false;


            try
            {
                //插入条码单
                oCn.BeginTran();

                //写入条码单
                for (int i = 0; i < grdSub.Rows.Count; i++)
                {
                    // Only rows with a non-zero material ID are inserted.
                    if (ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value) != 0)
                    {
                        sWei = ClsPub.isStrNull(grdSub.Rows[i].Cells[HWeiCol].Value);
                        sBarCode = ClsPub.isStrNull(grdSub.Rows[i].Cells[HTMCol].Value);
                        sBarCodeType = ClsPub.isStrNull(cmbHBarCodeType.Text);

                        // For two specific CampanyName values the combo text is ignored and every
                        // row is stored with the unique barcode type.
                        if (CampanyName == "甲公司" || CampanyName=="乙公司")
                        {
                            sBarCodeType = "唯一条码";
                        }

                        lMaterID =ClsPub.isLong(grdSub.Rows[i].Cells[HMaterID2Col].Value);
                        lAuxPropID = ClsPub.isLong(grdSub.Rows[i].Cells[HAuxPropID2Col].Value);
                        lUnitID =  ClsPub.isLong(grdSub.Rows[i].Cells[HUnitID2Col].Value);
                        // The same value is written to both HQty and HinitQty in the insert.
                        dQtys =     ClsPub.isDoule(grdSub.Rows[i].Cells[HQty2Col].Value);
                        sBatchNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HBatchNo2Col].Value);
                        lSourceInterID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceInterID2Col].Value);
                        lSourceEntryID = ClsPub.isLong(grdSub.Rows[i].Cells[HSourceEntryID2Col].Value);
                        sSourceBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceBillNo2Col].Value);
                        sSourceBillType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceBillType2Col].Value);

                        lBarcodeQtys = ClsPub.isLong(grdSub.Rows[i].Cells[HBarcodeQtysCol].Value);
                        lBarcodeNo = ClsPub.isLong(grdSub.Rows[i].Cells[HBarcodeNoCol].Value);

                        lSupID = ClsPub.isLong(grdSub.Rows[i].Cells[HSupID2Col].Value);
                        lDeptID = ClsPub.isLong(grdSub.Rows[i].Cells[HDeptID2Col].Value);
                        lWhID = ClsPub.isLong(grdSub.Rows[i].Cells[HWhID2Col].Value);
                        lSPID = ClsPub.isLong(grdSub.Rows[i].Cells[HSPID2Col].Value);
                        sRemark = ClsPub.isStrNull(grdSub.Rows[i].Cells[HRemark2Col].Value);


                        sMaterName = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMaterName2Col].Value);
                        sMaterModel = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMaterModel2Col].Value);
                        sPinfan = ClsPub.isStrNull(grdSub.Rows[i].Cells[HPinfan2Col].Value);
                        sMTONo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HMTONo2Col].Value);

                        lCusID =  ClsPub.isLong(grdSub.Rows[i].Cells[HCusID2Col].Value);
                        sCusType = ClsPub.isStrNull(grdSub.Rows[i].Cells[HCusType2Col].Value);
                        dEndDate = ClsPub.isDate(grdSub.Rows[i].Cells[HEndDate2Col].Value);
                        // sDate is read here as raw text, not parsed, so HBarCodeDate gets the
                        // cell's string form while HEndDate gets the short date of the parsed
                        // dEndDate.
                        if (cmbHBarCodeType.Text == "试剂成品条码规则")
                        {
                            sDate = ClsPub.isStrNull(grdSub.Rows[i].Cells[HEndDate2Col].Value);
                        }
                        sWorkLineName = ClsPub.isStrNull(grdSub.Rows[i].Cells[HSourceName2Col].Value);
                        sSeOrderBillNo =  ClsPub.isStrNull(grdSub.Rows[i].Cells[HSeOrderBillNo2Col].Value);
                        sInnerBillNo = ClsPub.isStrNull(grdSub.Rows[i].Cells[HInnerBillNo2Col].Value);
                        bGiveAwayFlag = ClsPub.isBool(grdSub.Rows[i].Cells[HGiveAwayFlag2Col].Value);


                        // HinitQty gets the same value as HQty, HPrintQty starts at 0, HEndQty
                        // receives the remainder mark text, and HSTOCKORGID and HOWNERID both take
                        // HOrgID. HBarCodeDate takes sDate, which is the row's own line date for
                        // reagent product barcodes and the header date otherwise.
                        oCn.RunProc("insert into Gy_BarCodeBill " +
                            @"(HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate,HPrintQty," +
                            @"HinitQty,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HEndQty  " +
                            @",HBarcodeQtys,HBarcodeNo,HDeptID,HWhID,HSPID,HRemark " +
                            @",HCusID,HCusType,HEndDate,HWorkLineName,HBarCodeDate " +
                            @",HSTOCKORGID,HOWNERID,HSeOrderBillNo,HInterID " +
                            @",HGiveAwayFlag " +
                            @",HMaterName,HMaterModel,HPinfan,HAuxPropID,HMTONo,HInnerBillNo" +
                            @") " +
                            "  values ('" + SqlText(sBarCode) + "','" + SqlText(sBarCodeType) + "'" + "," + lMaterID + "," + lUnitID + "," + dQtys + ",'" + SqlText(sBatchNo) + "'," + lSupID + "," + lGroupID + ",'" + SqlText(ClsPub.CurUserName) + "',getdate(),0," + dQtys + ", " +
                           " " + lSourceInterID + ", " + lSourceEntryID + ",'" + SqlText(sSourceBillNo) + "','" + SqlText(sSourceBillType) + "','" + SqlText(sWei) + "', " +
                           " " + lBarcodeQtys + "," + lBarcodeNo + ", " + lDeptID + "," + lWhID + "," + lSPID + ",'" + SqlText(sRemark) + "', " +
                           " " + lCusID + ",'" + SqlText(sCusType) + "','" + dEndDate.ToShortDateString() + "','" + SqlText(sWorkLineName) + @"','" + SqlText(sDate) + @"', " +
                           " " + HOrgID + "," + HOrgID + ",'" + SqlText(sSeOrderBillNo) + "'," + HInterID + ", " +
                           " " + ClsPub.BoolToString(bGiveAwayFlag) + ",'"+SqlText(sMaterName)+"','"+SqlText(sMaterModel)+"','"+SqlText(sPinfan)+"'," + lAuxPropID + ",'"+SqlText(sMTONo)+"','"+SqlText(sInnerBillNo)+"'"  +
                           ") ");
                    }
                }
                // Commit runs once after all rows, so a failed insert rolls back every row of this
                // run.
                oCn.Commit();

                //提示成功
                MessageBox.Show("条码生成完毕！");
                // The tab moves to index 1 only after a successful commit.
                this.tabControl1.SelectedIndex = 1;
            }
            catch (Exception fa)
            {
                oCn.RollBack();
                MessageBox.Show("条码生成失败！" + fa.Message);
                // After a rollback the grid is emptied, so the rows just built are dropped
                // together with the failed inserts.
                this.grdSub.RowCount = 0;
            }
        }

        //转义SQL字符串中的单引号
        private static string SqlText(string sValue)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, for
            // example a'b becomes a''b; null becomes an empty string, which is then stored as ''.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion
    }
}
