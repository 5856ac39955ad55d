/*
 * Turns the lines of the main grid (grdMain) into one barcode per package, writes the results into
 * the sub-grid (grdSub), then inserts every sub-grid row into Gy_BarCodeBill. For each main row,
 * the rule chosen in cmbHBarCodeType, and for some rules the company name, picks a barcode prefix
 * and a padding width. For serial-based rules, the starting serial comes from h_p_WMS_GetMaxNo for
 * that prefix. The row's total quantity is then split into packages, and each package gets its own
 * sub-grid row, a serial number and a call to h_p_WMS_SetMaxNo. All inserts run inside one
 * transaction that is committed or rolled back together. SqlText doubles quotes in every string
 * pasted into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SQLHelper;

using Pub_Class;

namespace WarM
{
    public partial class Gy_BarCodeBill : Form
    {
        #region 保存条码信息
        /// <summary>
        /// The method reads grdMain, the combo boxes, dtpHDate, HOrgNumber, HOrgID, HInterID and
        /// CampanyName, and rebuilds grdSub. Any validation failure during generation returns at
        /// once. The sub-grid rows built so far stay on screen, and nothing is inserted, because
        /// the save phase only starts after every main row has been processed.
        /// </summary>
        private void SaveBarCode()
        {
            // grdSub is rebuilt from index 0 on every run. Rows are added one at a time further
            // down, only when a package index reaches past the current row count.
            grdSub.Rows.Clear();
            // num is the width the serial is zero-padded to. It starts at 6, and only the
            // serial-based rules change it (4 or 5). It is not reset per main row, but the rule
            // text is the same for every row in one run.
            int num = 6;  // 保持6位数
            string tm = "";
            string materialNumber = "";
            string stockCode = "";
            double sumNum = 0;
            double eachNum = 0;
            // RowCount is the running end index of sub-grid rows across all main rows, and i is
            // the running start index. Example: a first row with 3 packages and a second with 2
            // give indexes 0–2, then 3–4.
            long RowCount = 0;
            string yw = "";
            long MaxBarCodeNo = 0;
            string MaxBarCodeNoStr = "";
            string strDate = "";
            string YY = "";
            string MM = "";
            string DD = "";
            string PrefixCode = "";
            string workNo = "";
            string cusOrderNo = "";
            string lotNumber = "";
            string mtoNumber = "";
            string dateCode = "";
            int i = 0;
            // Holds one date string per generated sub-grid row, in grid order. The save loop later
            // reads it by the same row index, so each barcode keeps its own main row's date.
            List<string> rowDates = new List<string>();
            long pkgCount = 0;
            string barCodePrefix = "";
            for (int i1 = 0; i1 < grdMain.Rows.Count; ++i1)
            {
                // A main row is only used when column 6 converts to a nonzero long. Rows that fail
                // this produce no packages and leave RowCount and i unchanged.
                if ((ClsPub.isLong(grdMain.Rows[i1].Cells[6].Value) != 0))
                {
                    materialNumber = ClsPub.isStrNull(grdMain.Rows[i1].Cells[6].Value);
                    stockCode = ClsPub.isStrNull(grdMain.Rows[i1].Cells[7].Value);
                    
                    cusOrderNo = ClsPub.isStrNull(grdMain.Rows[i1].Cells[20].Value); // 批号
                    // Defaults to the inbound date. Some rules, and one client, take the
                    // production date from column 32 or 33 instead. strDate is also written as
                    // HBarCodeDate when saving, kept per package row so each row gets its own
                    // line's date.
                    strDate = dtpHDate.Value.ToShortDateString(); // 入库日期
                    //2017-12-12 仪器外购件条码规则 
                    if (cmbHBarCodeType.Text == "仪器外购件条码普通规则" || cmbHBarCodeType.Text == "仪器外购件条码容器规则")
                    {
                        strDate = ClsPub.isStrNull(grdMain.Rows[i1].Cells[32].Value); // 生产日期
                    }
                    else if (cmbHBarCodeType.Text == "试剂成品条码规则")
                    {
                        strDate = ClsPub.isStrNull(grdMain.Rows[i1].Cells[33].Value); // 生产日期
                    }
                    else if (CampanyName == "夏宝电器")
                    {
                        strDate = ClsPub.isStrNull(grdMain.Rows[i1].Cells[32].Value); // 生产日期
                    }
                    workNo = ClsPub.isStrNull(grdMain.Rows[i1].Cells[9].Value); //品番号
                    mtoNumber = ClsPub.isStrNull(grdMain.Rows[i1].Cells[40].Value);
                    lotNumber = ClsPub.isStrNull(grdMain.Rows[i1].Cells[43].Value);
                    PrefixCode = ClsPub.isStrNull(grdMain.Rows[i1].Cells[58].Value);
                    dateCode = ClsPub.isStrNull(grdMain.Rows[i1].Cells[35].Value);
                    // The year keeps characters 3–4 of its four-digit form. Month and day get a
                    // leading "0" and keep the last two characters. Example: month 3 gives "03" →
                    // "03", and month 12 gives "012" → "12", so the date part is always six
                    // digits.
                    YY = ClsPub.isDate(strDate).Year.ToString().Substring(2, 2);
                    MM = "0" + (ClsPub.isDate(strDate).Month.ToString()).ToString();
                    MM = MM.Substring(MM.Length - 2, 2);
                    DD = "0" + (ClsPub.isDate(strDate).Day.ToString()).ToString();
                    DD = DD.Substring(DD.Length - 2, 2);

                    if (this.cmbHBarCodeType.Text == "唯一条码")
                    {
                        // For "唯一条码", the prefix is material number plus YYMMDD. Depending on
                        // CampanyName, the prefix has nothing, the factory code from
                        // cmbHWorksNumber, or HOrgNumber in front. The first cell of the
                        // procedure's result is the serial that counting continues from.
                        if (this.CampanyName == "ixbero")
                        {
                            barCodePrefix = materialNumber + YY + MM + DD;
                            DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                            MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        }
                        else if (this.CampanyName == "示例客户甲")
                        {
                            string workShop = "";
                            workShop = cmbHWorksNumber.Text;
                            // An empty factory code stops the whole run here, even if earlier main
                            // rows have already produced sub-grid rows.
                            if (workShop == "")
                            {
                                MessageBox.Show("工厂代码不能为空！");
                                return;
                            }
                            barCodePrefix = workShop + materialNumber + YY + MM + DD;
                            DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                            MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        }
                        else
                        {
                            barCodePrefix = this.HOrgNumber + materialNumber + YY + MM + DD;
                            DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                            MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        }
                    }
                    else if (cmbHBarCodeType.Text == "品种条码")
                    {
                        if (this.CampanyName == "示例客户乙") // 保持批次号信息
                        {
                            // For "品种条码", tm is fixed once per main row and is not changed in the
                            // package loop. Every package of this row gets the same barcode text.
                            tm = materialNumber + ";" + ClsPub.isStrNull(grdMain.Rows[i1].Cells[59].Value);//[59] 工令号
                        }
                        else
                        {
                            tm = this.HOrgNumber + materialNumber;
                        }
                    }
                    else if (cmbHBarCodeType.Text == "批次条码")
                    {
                        // Batch barcodes behave the same way: one value per main row, made of
                        // organisation number, material number and the batch value from column 20,
                        // repeated for each package.
                        tm = this.HOrgNumber + materialNumber + cusOrderNo;
                    }
                    else if (cmbHBarCodeType.Text == "仪器外购件条码普通规则" 
                        || cmbHBarCodeType.Text == "仪器外购件条码容器规则")
                    {
                        barCodePrefix = stockCode + YY + MM + DD;
                        DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                        MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        // Purchased-part rules use the stock code plus YYMMDD as the prefix, with
                        // a 4-digit serial.
                        num = 4;
                    }
                    else if (cmbHBarCodeType.Text == "仪器成品条码规则")
                    {
                        // 不取流水号
                    }
                    else if (cmbHBarCodeType.Text == "试剂成品条码规则")
                    {
                        barCodePrefix = stockCode  + cusOrderNo;
                        DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                        MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        num = 6;
                    }
                    else if (cmbHBarCodeType.Text == "内销机条码")
                    {
                        // The prefix must come out at exactly 16 characters before any package is
                        // made. With the 5-digit serial and the trailing "0" added later, each
                        // barcode is 22 characters.
                        barCodePrefix = "1" + mtoNumber + dateCode + PrefixCode + workNo + "00";
                        DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                        MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        num = 5;
                        if (!(barCodePrefix.Length == 16))
                        {
                            MessageBox.Show("条码长度不够16位，是否数据不全！制造本部1位:[0] + 机型代码5位:[" + mtoNumber + "] + 年月日5位:[" + dateCode + "] + 批次号2位:[" + PrefixCode + "]+ 压缩机1位:[" + workNo + "]+00 ; ");
                            return;
                        }
                    }
                    else if (cmbHBarCodeType.Text == "外销机条码")
                    {
                        // Dots are removed from the stock code first. The 18-character check comes
                        // after the max-number lookup, so a short prefix still queries the
                        // procedure but stops before any package row is written.
                        barCodePrefix = stockCode.Replace(".", "") + dateCode + PrefixCode;
                        DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                        MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        num = 5;
                        if (!(barCodePrefix.Length == 18))
                        {
                            MessageBox.Show("条码长度不够18位，是否数据不全！物料代码11位:[" + stockCode.Replace(".", "") + "]+年月日5位:[" + dateCode + "]+批次号2位:[" + PrefixCode + "];");
                            return;
                        }
                    }
                    else if (cmbHBarCodeType.Text == "半成品条码")
                    {
                        // Semi-finished barcodes use column 43 alone as the prefix, with a 5-digit
                        // serial.
                        barCodePrefix = lotNumber;
                        DataSet myDs = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + SqlText(barCodePrefix) + "'", "h_p_WMS_GetMaxNo");
                        MaxBarCodeNo = ClsPub.isLong(myDs.Tables[0].Rows[0][0]);
                        num = 5;
                    }
                    else
                    {
                        // Any rule text not matched above aborts the run with no further rows
                        // generated.
                        MessageBox.Show("错误的条码类型，不能生成条码！");
                        return;
                    }


                    // Column 24 is the number of packages for this row. It is added to RowCount
                    // before the loop, so the loop runs exactly that many times starting at i. A
                    // count of 0 adds no rows.
                    RowCount += ClsPub.isLong(grdMain.Rows[i1].Cells[24].Value); // 箱/袋==1
                    eachNum = ClsPub.isDoule(grdMain.Rows[i1].Cells[23].Value);  // 每箱/袋数量
                    sumNum = ClsPub.isDoule(grdMain.Rows[i1].Cells[22].Value);   // 入库总数量
                    pkgCount = 0;

                    // Each pass takes eachNum off sumNum while more than one package's worth is
                    // left. The last package takes the remainder and is marked "尾数" unless it is
                    // exactly full. Example: total 25, 10 per box, 3 boxes → 10, 10, then 5
                    // flagged; total 20 in 2 boxes → 10, 10, with no flag.
                    for (int i2 = i; i2 < RowCount; i2++)
                    {
                        if (((sumNum - eachNum) > 0))
                        {
                            yw = "";
                            sumNum = (sumNum - eachNum);
                        }
                        else
                        {
                            if ((sumNum == eachNum))
                            {
                                yw = "";
                            }
                            else
                            {
                                yw = "尾数";
                            }
                            eachNum = sumNum;
                        }
                        MaxBarCodeNo += 1;
                        MaxBarCodeNoStr = MaxBarCodeNo.ToString();
                        // Left-pads the serial with zeros up to num characters. Example: a stored
                        // max of 41 becomes 42 and, with num 6, "000042". A serial already wider
                        // than num is left as is.
                        for (; (MaxBarCodeNoStr.Length < num); MaxBarCodeNoStr = ("0" + MaxBarCodeNoStr)) ;
                        // Only serial-based rules rebuild tm per package. The other rules keep the
                        // value set above for the main row.
                        if ((this.cmbHBarCodeType.Text == "唯一条码"))
                        {
                            tm = barCodePrefix + MaxBarCodeNoStr;
                        }
                        else if ((((((this.cmbHBarCodeType.Text == "仪器外购件条码普通规则") 
                            || (this.cmbHBarCodeType.Text == "仪器外购件条码容器规则")) 
                            || (this.cmbHBarCodeType.Text == "试剂成品条码规则"))
                            || (this.cmbHBarCodeType.Text == "半成品条码"))
                            || (this.cmbHBarCodeType.Text == "外销机条码")))
                        {
                            tm = barCodePrefix + MaxBarCodeNoStr;
                        }
                        else if ((this.cmbHBarCodeType.Text == "内销机条码"))
                        {
                            tm = barCodePrefix + MaxBarCodeNoStr + "0";
                        }

                        if ((i2 + 1) > grdSub.Rows.Count)
                        {
                            // Adds exactly one row when the package index reaches the end of the
                            // grid, so row i2 always exists before its cells are written.
                            grdSub.RowCount = (grdSub.RowCount + 1);
                        }

                        grdSub.Rows[i2].Cells[HSno2Col].Value = ClsPub.isStrNull((i2 + 1));
                        // The sequence cell has already been written when an empty barcode stops
                        // the run, so that row stays partly filled.
                        if (tm.Trim() == "")
                        {
                            MessageBox.Show("条形码不能为空，不能生成条码！");
                            return;
                        }
                        grdSub.Rows[i2].Cells[HTMCol].Value = tm;
                        // Stores the 1-based main-grid line number. The save loop writes it as
                        // HEntryID.
                        grdSub.Rows[i2].Cells[HEntryID2Col].Value = (i1 + 1);
                        grdSub.Rows[i2].Cells[HMaterID2Col].Value = grdMain.Rows[i1].Cells[6].Value;
                        grdSub.Rows[i2].Cells[HMaterNumber2Col].Value = grdMain.Rows[i1].Cells[7].Value;
                        grdSub.Rows[i2].Cells[HMaterName2Col].Value = grdMain.Rows[i1].Cells[8].Value;
                        grdSub.Rows[i2].Cells[HMaterModel2Col].Value = grdMain.Rows[i1].Cells[10].Value;
                        grdSub.Rows[i2].Cells[HPinfan2Col].Value = grdMain.Rows[i1].Cells[9].Value;
                        grdSub.Rows[i2].Cells[HPinfanBarCode2Col].Value = grdMain.Rows[i1].Cells[58].Value;
                        grdSub.Rows[i2].Cells[HAuxPropID2Col].Value = grdMain.Rows[i1].Cells[12].Value;
                        grdSub.Rows[i2].Cells[HAuxPropNumber2Col].Value = grdMain.Rows[i1].Cells[13].Value;
                        grdSub.Rows[i2].Cells[HAuxPropName2Col].Value = grdMain.Rows[i1].Cells[14].Value;
                        grdSub.Rows[i2].Cells[HUnitID2Col].Value = grdMain.Rows[i1].Cells[15].Value;
                        grdSub.Rows[i2].Cells[HUnitNumber2Col].Value = grdMain.Rows[i1].Cells[16].Value;
                        grdSub.Rows[i2].Cells[HUnitName2Col].Value = grdMain.Rows[i1].Cells[17].Value;
                        // eachNum here is the split quantity for this package, so a final partial
                        // package records its remainder, not the full per-box amount.
                        grdSub.Rows[i2].Cells[HQty2Col].Value = eachNum;
                        grdSub.Rows[i2].Cells[HBatchNo2Col].Value = grdMain.Rows[i1].Cells[20].Value;
                        grdSub.Rows[i2].Cells[HSourceInterID2Col].Value = grdMain.Rows[i1].Cells[2].Value;
                        grdSub.Rows[i2].Cells[HSourceEntryID2Col].Value = grdMain.Rows[i1].Cells[3].Value;
                        grdSub.Rows[i2].Cells[HSourceBillNo2Col].Value = grdMain.Rows[i1].Cells[4].Value;
                        grdSub.Rows[i2].Cells[HSourceBillType2Col].Value = grdMain.Rows[i1].Cells[5].Value;
                        grdSub.Rows[i2].Cells[HPrintCol].Value = "0";
                        grdSub.Rows[i2].Cells[HWeiCol].Value = yw;
                        // pkgCount is reset per main row, so this is the 1-based package position
                        // within that row, not across the whole grid.
                        grdSub.Rows[i2].Cells[HBarcodeNoCol].Value = (pkgCount + 1);// [每批第几托]
                        grdSub.Rows[i2].Cells[HBarcodeQtysCol].Value = grdMain.Rows[i1].Cells[24].Value;// [每箱数量]
                        grdSub.Rows[i2].Cells[HSupID2Col].Value = grdMain.Rows[i1].Cells[34].Value;
                        grdSub.Rows[i2].Cells[HSupNumber2Col].Value = grdMain.Rows[i1].Cells[35].Value;
                        grdSub.Rows[i2].Cells[HSupName2Col].Value = grdMain.Rows[i1].Cells[36].Value;
                        grdSub.Rows[i2].Cells[HDeptID2Col].Value = grdMain.Rows[i1].Cells[26].Value;
                        grdSub.Rows[i2].Cells[HDeptNumber2Col].Value = grdMain.Rows[i1].Cells[27].Value;
                        grdSub.Rows[i2].Cells[HDeptName2Col].Value = grdMain.Rows[i1].Cells[28].Value;
                        grdSub.Rows[i2].Cells[HRemark2Col].Value = grdMain.Rows[i1].Cells[57].Value;
                        grdSub.Rows[i2].Cells[HDate2Col].Value = grdMain.Rows[i1].Cells[32].Value;
                        grdSub.Rows[i2].Cells[HShowDate2Col].Value = grdMain.Rows[i1].Cells[60].Value;
                        grdSub.Rows[i2].Cells[HWhID2Col].Value = grdMain.Rows[i1].Cells[50].Value;
                        grdSub.Rows[i2].Cells[HWhNumber2Col].Value = grdMain.Rows[i1].Cells[51].Value;
                        grdSub.Rows[i2].Cells[HWhName2Col].Value = grdMain.Rows[i1].Cells[52].Value;
                        grdSub.Rows[i2].Cells[HSPID2Col].Value = grdMain.Rows[i1].Cells[53].Value;
                        grdSub.Rows[i2].Cells[HSPNumber2Col].Value = grdMain.Rows[i1].Cells[54].Value;
                        grdSub.Rows[i2].Cells[HSPName2Col].Value = grdMain.Rows[i1].Cells[55].Value;
                        grdSub.Rows[i2].Cells[HMTONo2Col].Value = grdMain.Rows[i1].Cells[59].Value;
                        grdSub.Rows[i2].Cells[HCusID2Col].Value = grdMain.Rows[i1].Cells[37].Value;
                        grdSub.Rows[i2].Cells[HCusNumber2Col].Value = grdMain.Rows[i1].Cells[38].Value;
                        grdSub.Rows[i2].Cells[HCusName2Col].Value = grdMain.Rows[i1].Cells[39].Value;
                        grdSub.Rows[i2].Cells[HCusType2Col].Value = grdMain.Rows[i1].Cells[40].Value;
                        grdSub.Rows[i2].Cells[HSourceID2Col].Value = grdMain.Rows[i1].Cells[29].Value;
                        grdSub.Rows[i2].Cells[HSourceNumber2Col].Value = grdMain.Rows[i1].Cells[30].Value;
                        grdSub.Rows[i2].Cells[HSourceName2Col].Value = grdMain.Rows[i1].Cells[31].Value;
                        grdSub.Rows[i2].Cells[HEndDate2Col].Value = grdMain.Rows[i1].Cells[33].Value;
                        grdSub.Rows[i2].Cells[HSeOrderBillNo2Col].Value = grdMain.Rows[i1].Cells[48].Value;
                        grdSub.Rows[i2].Cells[HSeOrderSEQ2Col].Value = grdMain.Rows[i1].Cells[49].Value;
                        grdSub.Rows[i2].Cells[HInnerBillNo2Col].Value = grdMain.Rows[i1].Cells[61].Value;
                        grdSub.Rows[i2].Cells[HMaker2Col].Value = grdMain.Rows[i1].Cells[62].Value;

                        grdSub.Rows[i2].Cells[HGiveAwayFlag2Col].Value = grdMain.Rows[i1].Cells[21].Value;//21
                        DataGridViewCheckBoxCell check = new DataGridViewCheckBoxCell();
                        check.ThreeState = false;
                        // The flag is copied out of the existing cell before the cell object is
                        // replaced, so the new checkbox shows the same value.
                        check.Value = grdSub.Rows[i2].Cells[HGiveAwayFlag2Col].Value;
                        check.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // 复制到节点与赋值不能交换，而且要放在第一个单元格赋值后，否则会报错
                        grdSub.Rows[i2].Cells[HGiveAwayFlag2Col] = check;


                        // One entry is added per generated row, keeping rowDates index-aligned
                        // with grdSub rows.
                        rowDates.Add(strDate);
                        i += 1;
                        pkgCount += 1;
                        // Runs once per package with the current prefix. It is issued before
                        // BeginTran below, so it is not part of the save transaction.
                        oCn.RunProc("exec h_p_WMS_SetMaxNo '" + SqlText(barCodePrefix) + "'");
                    }
                }
            }
            //保存
            string tailFlag = "";
            string barCode = "";
            string bCodeType = "";
            string materName = "";
            string materModel = "";
            string pinfan = "";
            string mtoNumber1 = "";
            long cusID1 = 0;
            string cusType = "";
            DateTime keepEndDate;
            string sourceNumber = "";
            long stockInterID = 0;
            long stockEntryID = 0;
            string sourceBillNo = "";
            string sourceBillType = "";
            double eachQty = 0;
            long pkgRowNo = 0;
            long barcodeNo = 0;
            string batchNo = "";
            long auxPropID = 0;
            long unitID = 0;
            long grpID = 0;
            int printQty = 0;
            string remark = "";
            long supID = 0;
            long deptID = 0;
            long whID = 0;
            long spID = 0;
            string seOrderNo = "";
            long seOrderSEQ = 0;
            string innerBillNo = "";
            bool giveAwayFlag = false;
            long materID = 0;
            long entryID = 0;
            try
            {
                // All inserts share this transaction. Any exception in the loop rolls back every
                // row inserted in this run.
                oCn.BeginTran();//开启一个事务
                for (int i1 = 0; (i1 < grdSub.Rows.Count); i1++)
                {
                    // Rows whose material ID converts to 0 are skipped, but rowDates is still read
                    // by the grid index, which matches because both were filled in the same row
                    // order.
                    if ((ClsPub.isLong(grdSub.Rows[i1].Cells[HMaterID2Col].Value) != 0))
                    {
                        tailFlag = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HWeiCol].Value);
                        barCode = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HTMCol].Value);
                        bCodeType = ClsPub.isStrNull(cmbHBarCodeType.Text);
                        // For two specific company names, the stored type is always "唯一条码",
                        // whatever rule was chosen.
                        if (CampanyName == "博日科技" || CampanyName == "夏宝电器")
                        {
                            bCodeType = "唯一条码";
                        }
                        materID = ClsPub.isLong(grdSub.Rows[i1].Cells[HMaterID2Col].Value);
                        materName = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HMaterName2Col].Value);
                        materModel = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HMaterModel2Col].Value);
                        pinfan = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HPinfan2Col].Value);

                        auxPropID = ClsPub.isLong(grdSub.Rows[i1].Cells[HAuxPropID2Col].Value);
                        entryID = ClsPub.isLong(grdSub.Rows[i1].Cells[HEntryID2Col].Value);
                        unitID = ClsPub.isLong(grdSub.Rows[i1].Cells[HUnitID2Col].Value);
                        eachQty = ClsPub.isDoule(grdSub.Rows[i1].Cells[HQty2Col].Value);
                        batchNo = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HBatchNo2Col].Value);
                        stockInterID = ClsPub.isLong(grdSub.Rows[i1].Cells[HSourceInterID2Col].Value);
                        stockEntryID = ClsPub.isLong(grdSub.Rows[i1].Cells[HSourceEntryID2Col].Value);
                        sourceBillNo = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HSourceBillNo2Col].Value);
                        sourceBillType = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HSourceBillType2Col].Value);
                        // pkgRowNo takes the package count copied from main-grid column 24. It is
                        // stored as HBarcodeQtys, and barcodeNo is the per-row package position.
                        pkgRowNo = ClsPub.isLong(grdSub.Rows[i1].Cells[HBarcodeQtysCol].Value);
                        barcodeNo = ClsPub.isLong(grdSub.Rows[i1].Cells[HBarcodeNoCol].Value);
                        supID = ClsPub.isLong(grdSub.Rows[i1].Cells[HSupID2Col].Value);
                        deptID = ClsPub.isLong(grdSub.Rows[i1].Cells[HDeptID2Col].Value);
                        whID = ClsPub.isLong(grdSub.Rows[i1].Cells[HWhID2Col].Value);
                        spID = ClsPub.isLong(grdSub.Rows[i1].Cells[HSPID2Col].Value);
                        remark = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HRemark2Col].Value);
                        cusID1 = ClsPub.isLong(grdSub.Rows[i1].Cells[HCusID2Col].Value);
                        cusType = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HCusType2Col].Value);
                        keepEndDate = ClsPub.isDate(grdSub.Rows[i1].Cells[HEndDate2Col].Value);
                        sourceNumber = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HSourceName2Col].Value);
                        mtoNumber1 = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HMTONo2Col].Value);
                        seOrderNo = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HSeOrderBillNo2Col].Value);
                        seOrderSEQ = ClsPub.isLong(grdSub.Rows[i1].Cells[HSeOrderSEQ2Col].Value);
                        innerBillNo = ClsPub.isStrNull(grdSub.Rows[i1].Cells[HInnerBillNo2Col].Value);
                        giveAwayFlag = ClsPub.isBool(grdSub.Rows[i1].Cells[HGiveAwayFlag2Col].Value);
                        // Column mapping notes: HinitQty repeats the package quantity, HEndQty
                        // stores the tail flag, HGroupID and HPrintQty are always 0, and
                        // HSTOCKORGID and HOWNERID both take HOrgID. HBarCodeDate falls back to
                        // the last main row's strDate only if rowDates has no entry for this
                        // index.
                        oCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HBarCodeType, " +
                        "HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate,HPrintQty,HinitQty, " +
                        "HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HEndQty " +
                        ",HBarcodeQtys,HBarcodeNo,HDeptID,HWhID,HSPID,HRemark " +
                        ",HCusID,HCusType,HEndDate,HWorkLineName,HBarCodeDate " +
                        ",HSTOCKORGID,HOWNERID,HSeOrderBillNo,HInterID,HEntryID " +
                        ",HGiveAwayFlag,HSeOrderSEQ,HInitSourceEntryID " +
                        ",HMaterName,HMaterModel,HPinfan,HAuxPropID,HMTONo,HInnerBillNo ) " +
                        "values ('" + SqlText(barCode) + "','" + SqlText(bCodeType) + "'," + materID.ToString() + "," + unitID.ToString() + "," + eachQty.ToString() + ",'" + SqlText(batchNo) + "'," + supID.ToString() + "," + grpID.ToString() + ",'" + SqlText(ClsPub.CurUserName) + "',getdate()," + printQty.ToString() + "," + eachQty.ToString() + ", " +
                        stockInterID.ToString() + "," + stockEntryID.ToString() + ",'" + SqlText(sourceBillNo) + "','" + SqlText(sourceBillType) + "','" + SqlText(tailFlag) + "', " + pkgRowNo.ToString() + "," + barcodeNo.ToString() + "," + deptID.ToString() + "," + whID.ToString() + "," + spID.ToString() + ",'" + SqlText(remark) + "', " +
                        cusID1.ToString() + ",'" + SqlText(cusType) + "','" + keepEndDate.ToShortDateString() + "','" + SqlText(sourceNumber) + "','" + SqlText(i1 < rowDates.Count ? rowDates[i1] : strDate) + "', " + this.HOrgID.ToString() + "," + this.HOrgID.ToString() + ",'" + SqlText(seOrderNo) + "'," + this.HInterID.ToString() + "," + entryID.ToString() + ", " +
                        ClsPub.BoolToString(giveAwayFlag) + "," + seOrderSEQ.ToString() + "," + stockEntryID.ToString() + ",'" + SqlText(materName) + "','" + SqlText(materModel) + "','" + SqlText(pinfan) + "'," + auxPropID.ToString() + ",'" + SqlText(mtoNumber1) + "','" + SqlText(innerBillNo) + "')");
                    }
                }
                //提交
                oCn.Commit();
                // Reached only after the commit. The form then switches to the second tab, where
                // grdSub is shown.
                MessageBox.Show("条码生成完毕！");
                tabControl1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                //回滚
                oCn.RollBack();
                // Only the inserts are undone. The sub-grid is emptied so a retry does not reuse
                // the failed rows.
                MessageBox.Show("条码生成失败！" + ex.Message.ToString());
                grdSub.RowCount = 0;//要清除数据 不然会读取到原来的数据
            }
        }
        #endregion

        /// <summary>
        /// Returns "" for null; otherwise doubles every single quote. Callers supply the
        /// surrounding quotes themselves when building SQL text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
