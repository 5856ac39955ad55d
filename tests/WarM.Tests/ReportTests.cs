/*
 * Tests the stock reports, the import of an EDI file and the sales order made from that file. Each
 * report is called the way its screen calls it, as one exec string, against a small fixed set of
 * bills. The EDI tests fill the import class with two part lines and call AddBill. They then read
 * the stored record back through the views the screens use. The last test copies the mapped lines
 * into an ERP sales order and checks the order tables and the link written back onto the EDI
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 报表过程（按界面拼出的 exec 调用）、EDI文件导入和由EDI文件生成ERP销售订单
    /// </summary>
    public class ReportTests
    {
        //条码 BC001：12-01 采购入库 10，12-10 领用 4，12-20 销售出库 7；领用单的源单 ICMO001 在 12-11 产品入库
        static ClsCN Bills()
        {
            // Every test starts with TestDb.Fresh(), so the rows the reports return come only from
            // the inserts below.
            TestDb.Fresh();
            ClsCN oCn = new ClsCN();
            // Barcode BC001 moves +10 on PI001, −4 on MO001 and −7 on SO001, so its running
            // balance is 10, 6, then −1. MO001's line and PR001's line both carry source bill
            // ICMO001, and that shared value is what ties product P001 to the issued material.
            oCn.RunProc("insert into IF_Material (HItemID,HNumber,HName) values (1,'M001','原料A'); insert into IF_Material (HItemID,HNumber,HName) values (2,'P001','产品A');"
                + "insert into Gy_BarCodeBill (HBarCode,HMaterID,HQty,HBatchNo,HWhID) values ('BC001',1,10,'B1',1);"
                + "insert into Kf_POStockInBillMain (HInterID,HBillNo,HDate,HBillStatus) values (1,'PI001','2026-12-01 00:00:00',2);"
                + "insert into Kf_POStockInBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (1,1,'BC001',1,10,1);"
                + "insert into Kf_MateOutBillMain (HInterID,HBillNo,HDate,HBillStatus) values (2,'MO001','2026-12-10 08:00:00',2);"
                + "insert into Kf_MateOutBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (2,1,'BC001',1,4,1);"
                + "insert into Kf_MateOutBillSub (HInterID,HEntryID,HMaterID,HQty,HWHID,HSourceBillNo) values (2,1,1,4,1,'ICMO001');"
                + "insert into Kf_ProductInBillMain (HInterID,HBillNo,HDate,HBillStatus) values (3,'PR001','2026-12-11 00:00:00',2);"
                + "insert into Kf_ProductInBillSub (HInterID,HEntryID,HMaterID,HQty,HWHID,HSourceBillNo) values (3,1,2,2,1,'ICMO001');"
                + "insert into Kf_SellOutBillMain (HInterID,HBillNo,HDate,HBillStatus) values (4,'SO001','2026-12-20 00:00:00',2);"
                + "insert into Kf_SellOutBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (4,1,'BC001',1,7,1)");
            return oCn;
        }

        static List<string> Column(DataSet oDs, string sCol)
        {
            List<string> oList = new List<string>();
            // Reads one column of the first result table, in row order, as text. Convert.ToString
            // turns DBNull into "", so an empty cell compares equal to "".
            foreach (DataRow oRow in oDs.Tables[0].Rows) oList.Add(Convert.ToString(oRow[sCol]));
            return oList;
        }

        [Fact]
        public void InOutReportListsTheBarcodeMovementsBetweenTheDatesOnly()
        {
            ClsCN oCn = Bills();

            // Only the start date, the end date, the type '全部' and the barcode are filled in;
            // every other filter is blank. SO001 is dated after the end date, so only PI001 (in
            // 10, out 0) and MO001 (in 0, out 4) come back, in that order.
            DataSet oDs = oCn.RunProcReturn("exec h_p_Kf_BarCodeOutInReport_New '2026-12-01','2026-12-15','全部','','BC001','','','','','',''", "h_p_Kf_BarCodeOutInReport_New");

            Assert.Equal(new List<string> { "PI001", "MO001" }, Column(oDs, "单据号"));
            Assert.Equal(new List<string> { "10", "0" }, Column(oDs, "入库数量"));
            Assert.Equal(new List<string> { "0", "4" }, Column(oDs, "出库数量"));
        }

        [Fact]
        public void TraceReportShowsTheBillsTheBarcodePassedAndTheProductsMadeOfIt()
        {
            ClsCN oCn = Bills();
            // OI001 moves barcode BC002, not BC001, so it must stay out of BC001's trace.
            oCn.RunProc("insert into Kf_OtherInBillMain (HInterID,HBillNo,HDate,HBillStatus) values (5,'OI001','2026-12-02 00:00:00',2);"
                + "insert into Kf_OtherInBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (5,1,'BC002',1,1,1)");

            // The result for the material trace lists every bill that scanned BC001, in date
            // order: purchase receipt, issue, then sale.
            DataSet oBills = oCn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_MateInOut_M 'BC001'", "Gy_Czygl");
            // The product trace follows MO001's source bill ICMO001 to the product receipt PR001
            // with the same source, so that receipt is the only row.
            DataSet oProducts = oCn.RunProcReturn("exec h_p_Kf_BarCodeBackInfoReport_ProdInOut_M 'BC001'", "Gy_Czygl");

            Assert.Equal(new List<string> { "采购入库单", "领用单", "销售出库单" }, Column(oBills, "单据类型"));
            Assert.Equal(new List<string> { "PI001", "MO001", "SO001" }, Column(oBills, "单据号"));
            Assert.Equal(new List<string> { "PR001" }, Column(oProducts, "单据号"));
        }

        [Fact]
        public void StatusQueryListsABarcodeIssuedMoreThanReceived()
        {
            ClsCN oCn = Bills();

            // The first range ends before SO001, so BC001 stands at 10 − 4 = 6 and is not listed.
            // The second range takes in the sale, giving 10 − 4 − 7 = −1, so BC001 is listed with
            // balance −1.
            DataSet oUpTo15 = oCn.RunProcReturn("exec h_p_WMS_BarCodeStatusQuery_New '2026-12-01','2026-12-15','全部','','','','','','','',''", "h_p_WMS_BarCodeStatusQuery_New");
            DataSet oAll = oCn.RunProcReturn("exec h_p_WMS_BarCodeStatusQuery_New '2026-12-01','2026-12-31','全部','','','','','','','',''", "h_p_WMS_BarCodeStatusQuery_New");

            Assert.Empty(oUpTo15.Tables[0].Rows);
            Assert.Equal(new List<string> { "BC001" }, Column(oAll, "条码编号"));
            Assert.Equal(-1.0, Convert.ToDouble(oAll.Tables[0].Rows[0]["结存数量"]));
        }

        //导入一个EDI文件：零件号 PN-1（对照到ERP物料 11）要 12，PN-2 要 3
        static void Import(string sFileName)
        {
            // Builds one EDI record: the file name, a path made from it, and two lines on the same
            // PO number, PN-1 for 12 and PN-2 for 3.
            DAL.ClsEDI_NORDEVIK_EnvelopRec oCSV = new DAL.ClsEDI_NORDEVIK_EnvelopRec();
            oCSV.omodel.HFileName = sFileName;
            oCSV.omodel.HFilePath = "/edi/" + sFileName;
            oCSV.omodel.HMessageTypeCode = "862";
            oCSV.omodel.HMessageType = "Shipping Schedule";
            oCSV.DetailColl = new List<Model.ClsEDI_NORDEVIK_EnvelopRecEntry>();
            oCSV.DetailColl.Add(new Model.ClsEDI_NORDEVIK_EnvelopRecEntry { HPARTNO = "PN-1", HQTY = 12, HPONO = "PO1" });
            oCSV.DetailColl.Add(new Model.ClsEDI_NORDEVIK_EnvelopRecEntry { HPARTNO = "PN-2", HQTY = 3, HPONO = "PO1" });
            string sErr = "";
            // AddBill reports failure through sErr, so an empty string here means both lines were
            // stored.
            oCSV.AddBill(ref sErr);
            Assert.Equal("", sErr);
        }

        //导入界面的查重：ERP库里有同名文件即拒绝
        static bool AlreadyImported(string sFileName)
        {
            // The duplicate check runs on the ERP connection (ClsCNK3) and matches on file name
            // alone. Quotes in the name are doubled so the name can sit inside the SQL literal.
            DataSet oDs = new ClsCNK3().RunProcReturn("select * from EDI_NORDEVIK_EnvelopRec where HFileName='" + sFileName.Replace("'", "''") + "'", "EDI_NORDEVIK_EnvelopRec");
            return oDs.Tables[0].Rows.Count > 0;
        }

        [Fact]
        public void ImportingTheSameEdiFileTwiceIsRefusedAndTheLinesAreStored()
        {
            TestDb.Fresh();
            // Before the import, no file of this name exists.
            Assert.False(AlreadyImported("NORDEVIK_0101.csv"));

            Import("NORDEVIK_0101.csv");

            // After the import the same name is refused, while a different name is still accepted.
            Assert.True(AlreadyImported("NORDEVIK_0101.csv"));
            Assert.False(AlreadyImported("NORDEVIK_0102.csv"));
            // The stored lines are read back through the list view on the WMS connection. Each
            // line repeats its record's file name.
            DataSet oList = new ClsCN().RunProcReturn("select * from h_v_EDI_NORDEVIK_EnvelopRecList where 1=1 order by HInterID", "h_v_EDI_NORDEVIK_EnvelopRecList");
            Assert.Equal(new List<string> { "PN-1", "PN-2" }, Column(oList, "零件号"));
            Assert.Equal(new List<string> { "NORDEVIK_0101.csv", "NORDEVIK_0101.csv" }, Column(oList, "文件名"));
        }

        [Fact]
        public void SalesOrderMadeFromAnEdiRecordHasItsLines()
        {
            TestDb.Fresh();
            ClsCN oCn = new ClsCN();
            // Customer 7's part PN-1 is mapped to ERP material 11, whose unit is 3. PN-2 gets no
            // mapping.
            oCn.RunProc("insert into Gy_MateNumRelation (HCusID,HNumber,HMaterID) values (7,'PN-1',11); insert into K3_Material (HItemID,HNumber,HName,HUnitID) values (11,'1.01','壳体',3)");
            Import("NORDEVIK_0101.csv");
            // The fresh database holds exactly one EDI record, so the first row is the record just
            // imported.
            long lEDI = Convert.ToInt64(oCn.RunProcReturn("select HInterID from EDI_NORDEVIK_EnvelopRec", "EDI_NORDEVIK_EnvelopRec").Tables[0].Rows[0][0]);

            //生成订单界面的做法：明细视图的每一行（已对照的零件号）为订单的一行
            DAL.ClsXs_SeOrderBill_K3 oBill = new DAL.ClsXs_SeOrderBill_K3();
            // The new order number comes from the ERP connection, keyed by the bill's BillType.
            oBill.omodel.HBillNo = DBUtility.Xt_BaseBillFun.get_MaxBillNo_K3(oBill.BillType, new ClsCNK3());
            oBill.omodel.HDate = DateTime.Now;
            oBill.omodel.HCusID = 7;
            oBill.omodel.HCurID = 1;
            // The "hmaterid is not null" filter drops PN-2, which has no mapping. Only PN-1
            // becomes an order line, with material 11, unit 3 and quantity 12.
            DataSet oDs = oCn.RunProcReturn("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList where HInterID=" + lEDI + " and hmaterid is not null", "h_v_EDI_NORDEVIK_EnvelopRecEntryList");
            foreach (DataRow oRow in oDs.Tables[0].Rows)
            {
                // Each line keeps the view's entry ID and points back to its EDI line through
                // HSourceInterID and HSourceEntryID. The required quantity (要货数量) becomes the
                // order quantity.
                oBill.DetailColl.Add(new Model.ClsXs_SeOrderBillSub_K3
                {
                    HEntryID = Convert.ToInt32(oRow["HEntryID"]),
                    HMaterID = Pub_Class.ClsPub.isLong(oRow["hmaterid"]),
                    HQty = Pub_Class.ClsPub.isDoule(oRow["要货数量"]),
                    HUnitID = Pub_Class.ClsPub.isLong(oRow["HUnitID"]),
                    HDate = DateTime.Now,
                    HSourceBillNo = "NORDEVIK_0101.csv",
                    HSourceBillType = "862",
                    HSourceInterID = lEDI,
                    HSourceEntryID = Pub_Class.ClsPub.isLong(oRow["HEntryID"])
                });
            }
            // HInterID_EDI names the EDI record that AddBill_EDI marks. The last assertion reads
            // that mark back.
            oBill.HInterID_EDI = lEDI;
            string sErr = "";

            // The error text is passed as the assertion message, so a failed save shows its
            // reason.
            Assert.True(oBill.AddBill_EDI(ref sErr), sErr);

            ClsCNK3 oK3 = new ClsCNK3();
            DataTable oOrder = oK3.RunProcReturn("select * from SEOrder", "SEOrder").Tables[0];
            DataTable oLines = oK3.RunProcReturn("select * from SEOrderEntry", "SEOrderEntry").Tables[0];
            Assert.Equal(1, oOrder.Rows.Count);
            Assert.Equal(7L, Convert.ToInt64(oOrder.Rows[0]["FCustID"]));
            Assert.Equal(1, oLines.Rows.Count);
            Assert.Equal(11L, Convert.ToInt64(oLines.Rows[0]["FItemID"]));
            Assert.Equal(3L, Convert.ToInt64(oLines.Rows[0]["FUnitID"]));
            Assert.Equal(12.0, Convert.ToDouble(oLines.Rows[0]["FQty"]));
            // After the save, the EDI record's HRelationInterID holds the new order's FInterID.
            Assert.Equal(oOrder.Rows[0]["FInterID"].ToString(), oK3.RunProcReturn("select HRelationInterID from EDI_NORDEVIK_EnvelopRec", "EDI_NORDEVIK_EnvelopRec").Tables[0].Rows[0][0].ToString());
        }
    }
}
