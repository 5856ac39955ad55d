/*
 * Drives the stock bill classes through saving, reloading, KF posting to on-hand stock,
 * barcode-line removal and card writing. Bills are built in memory as a header omodel plus
 * DetailColl lines. They are saved with AddBill, which assigns omodel.HInterID, and then reloaded
 * or posted by that ID. Stock reads on-hand quantity through ClsKf_CheckStockBill, so posting
 * effects are checked from another bill class's view of the same data, summed over batches.
 */
using System;
using System.Collections.Generic;
using DAL;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 库存单据类（DAL.ClsKf_*Bill）：保存读回、KF核算（即时库存）、删码、写卡
    /// </summary>
    public class DALBillTests
    {
        static void Sql(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo, oPara), sReturnInfo);
        }

        //即时库存（物料在仓库的合计），经盘点单的账存数量读出
        static double Stock(long HMaterID, long HWHID)
        {
            // sResult starts at "0" and is converted with isDoule after the call.
            string sResult = "0";
            string sReturnInfo = "";
            new ClsKf_CheckStockBill().Get_ICInventoryQty(HMaterID, HWHID, ref sResult, ref sReturnInfo);
            return Pub_Class.ClsPub.isDoule(sResult);
        }

        /// <summary>
        /// Builds one other-in line for a material, warehouse and batch; HEntryID numbers the line
        /// within the bill.
        /// </summary>
        static Model.ClsKf_OtherInBillSub InLine(int HEntryID, long HMaterID, long HWHID, string HBatchNo, double HQty)
        {
            Model.ClsKf_OtherInBillSub oSub = new Model.ClsKf_OtherInBillSub();
            oSub.HEntryID = HEntryID;
            oSub.HMaterID = HMaterID;
            oSub.HWHID = HWHID;
            oSub.HBatchNo = HBatchNo;
            oSub.HQty = HQty;
            return oSub;
        }

        //存一张其他入库单，返回内码
        static long SaveOtherIn(string sBillNo, params Model.ClsKf_OtherInBillSub[] oLines)
        {
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            oBill.omodel.HBillNo = sBillNo;
            // Every bill gets the same fixed date, because these tests check stock and lines, not
            // dates.
            oBill.omodel.HDate = new DateTime(2026, 12, 1);
            oBill.DetailColl.AddRange(oLines);
            string sReturnInfo = "";
            // A failed save fails the test with its message. HInterID is read only after a
            // successful save.
            Assert.True(oBill.AddBill(ref sReturnInfo), sReturnInfo);
            return oBill.omodel.HInterID;
        }

        [Fact]
        public void BillWithTwoLinesIsShownBackWithTheSameValues()
        {
            TestDb.Fresh();
            // Header fields and two lines with different materials, warehouses and batches are
            // saved, then read into a new object so that nothing comes from the saving instance.
            ClsKf_OtherInBill oNew = new ClsKf_OtherInBill();
            oNew.omodel.HBillNo = "QTRK001";
            oNew.omodel.HDate = new DateTime(2026, 12, 15);
            oNew.omodel.HYear = 2026;
            oNew.omodel.HPeriod = 12;
            oNew.omodel.HWHID = 3;
            oNew.omodel.HRedBlueFlag = true;
            oNew.omodel.HExplanation = "来料";
            oNew.omodel.HRemark = "备注一";
            Model.ClsKf_OtherInBillSub oLine1 = InLine(1, 7, 3, "B1", 10.5);
            oLine1.HPrice = 2;
            oLine1.HMoney = 21;
            oLine1.HRemark = "第一行";
            oNew.DetailColl.Add(oLine1);
            oNew.DetailColl.Add(InLine(2, 8, 4, "B2", 3));
            string sReturnInfo = "";
            // AddBill fills omodel.HInterID, which the reload below uses.
            Assert.True(oNew.AddBill(ref sReturnInfo), sReturnInfo);

            ClsKf_OtherInBill oOld = new ClsKf_OtherInBill();
            Assert.True(oOld.ShowBill(oNew.omodel.HInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal("QTRK001", oOld.omodel.HBillNo);
            Assert.Equal(new DateTime(2026, 12, 15), oOld.omodel.HDate);
            Assert.Equal(2026, oOld.omodel.HYear);
            Assert.Equal(12, oOld.omodel.HPeriod);
            Assert.Equal(3, oOld.omodel.HWHID);
            Assert.True(oOld.omodel.HRedBlueFlag);
            Assert.Equal("来料", oOld.omodel.HExplanation);
            Assert.Equal("备注一", oOld.omodel.HRemark);
            Assert.Equal(2, oOld.DetailColl.Count);
            Assert.Equal(7, oOld.DetailColl[0].HMaterID);
            Assert.Equal(10.5, oOld.DetailColl[0].HQty);
            Assert.Equal(2, oOld.DetailColl[0].HPrice);
            Assert.Equal(21, oOld.DetailColl[0].HMoney);
            Assert.Equal("B1", oOld.DetailColl[0].HBatchNo);
            Assert.Equal("第一行", oOld.DetailColl[0].HRemark);
            Assert.Equal(8, oOld.DetailColl[1].HMaterID);
            Assert.Equal(4, oOld.DetailColl[1].HWHID);
            Assert.Equal(3, oOld.DetailColl[1].HQty);
        }

        [Fact]
        public void CheckKFOfAnInBillAddsItsLinesToStockAndUncheckTakesThemOut()
        {
            TestDb.Fresh();
            long lID = SaveOtherIn("QTRK001", InLine(1, 7, 3, "B1", 10), InLine(2, 7, 3, "B2", 5));
            string sReturnInfo = "";

            // With 1, the call posts both lines into material 7 at warehouse 3, and Stock sums
            // over batches, 10 + 5 = 15. With 9, the same call takes them out again, leaving 0.
            Assert.True(new ClsKf_OtherInBill().CheckKF(lID, 1, ref sReturnInfo), sReturnInfo);
            Assert.Equal(15, Stock(7, 3));

            Assert.True(new ClsKf_OtherInBill().CheckKF(lID, 9, ref sReturnInfo), sReturnInfo);
            Assert.Equal(0, Stock(7, 3));
        }

        [Fact]
        public void CheckKFOfAnOutBillIsRefusedWhenStockIsShortAndPostsNothing()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            // Stocks 3 of batch B1 so that the out bill below has something to draw on.
            Assert.True(new ClsKf_OtherInBill().CheckKF(SaveOtherIn("QTRK001", InLine(1, 7, 3, "B1", 3)), 1, ref sReturnInfo), sReturnInfo);

            ClsKf_OtherOutBill oOut = new ClsKf_OtherOutBill();
            oOut.omodel.HBillNo = "QTCK001";
            oOut.omodel.HDate = new DateTime(2026, 12, 2);
            // Two out lines of 2 and 5 draw on the same batch; HEntryID follows the line count,
            // giving 1 and 2.
            foreach (double dQty in new double[] { 2, 5 })
            {
                Model.ClsKf_OtherOutBillSub oSub = new Model.ClsKf_OtherOutBillSub();
                oSub.HEntryID = oOut.DetailColl.Count + 1;
                oSub.HMaterID = 7;
                oSub.HWHID = 3;
                oSub.HBatchNo = "B1";
                oSub.HQty = dQty;
                oOut.DetailColl.Add(oSub);
            }
            Assert.True(oOut.AddBill(ref sReturnInfo), sReturnInfo);

            // Together the lines need 7 against 3 on hand, so posting is refused with 库存不足. Stock
            // stays at 3, so even the first line, which would fit, is not posted.
            Assert.False(oOut.CheckKF(oOut.omodel.HInterID, 1, ref sReturnInfo));
            Assert.Contains("库存不足", sReturnInfo);
            Assert.Equal(3, Stock(7, 3));
        }

        [Fact]
        public void CheckKFOfATransferMovesStockFromTheOutWarehouseToTheInWarehouse()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            Assert.True(new ClsKf_OtherInBill().CheckKF(SaveOtherIn("QTRK001", InLine(1, 7, 3, "B1", 10)), 1, ref sReturnInfo), sReturnInfo);

            ClsKf_MoveStockBill oMove = new ClsKf_MoveStockBill();
            oMove.omodel.HBillNo = "DB001";
            oMove.omodel.HDate = new DateTime(2026, 12, 3);
            Model.ClsKf_MoveStockBillSub oSub = new Model.ClsKf_MoveStockBillSub();
            oSub.HEntryID = 1;
            oSub.HMaterID = 7;
            // HSCWHID is the warehouse the stock leaves, and HWHID is the one it enters.
            oSub.HSCWHID = 3;
            oSub.HWHID = 5;
            oSub.HBatchNo = "B1";
            oSub.HQty = 4;
            oMove.DetailColl.Add(oSub);
            Assert.True(oMove.AddBill(ref sReturnInfo), sReturnInfo);

            // Moving 4 of the 10 takes warehouse 3 down to 6 and raises warehouse 5 from 0 to 4.
            Assert.True(oMove.CheckKF(oMove.omodel.HInterID, 1, ref sReturnInfo), sReturnInfo);
            Assert.Equal(6, Stock(7, 3));
            Assert.Equal(4, Stock(7, 5));
        }

        [Fact]
        public void DelBarCodeRemovesOnlyThatScannedBarcodeFromTheBill()
        {
            TestDb.Fresh();
            // Two scanned barcode rows are seeded straight into the sell-out scheme table for bill
            // 9. HItemID is not supplied, so it is taken from the reload.
            Sql("insert into Kf_SellOutBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (@p0,1,'TM001',7,1,3)", 9L);
            Sql("insert into Kf_SellOutBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (@p0,2,'TM002',7,1,3)", 9L);
            ClsKf_SellOutBill oBill = new ClsKf_SellOutBill();
            string sReturnInfo = "";
            Assert.True(oBill.ShowBill_Scheme(9, ref sReturnInfo), sReturnInfo);
            Assert.Equal(2, oBill.DetailSubColl.Count);

            // Deleting by the first row's HItemID removes TM001 only, and reloading the bill
            // leaves just TM002.
            Assert.True(oBill.Sub_DelBarCode(oBill.DetailSubColl[0].HItemID, ref sReturnInfo), sReturnInfo);

            Assert.True(oBill.ShowBill_Scheme(9, ref sReturnInfo), sReturnInfo);
            Assert.Single(oBill.DetailSubColl);
            Assert.Equal("TM002", oBill.DetailSubColl[0].HBarCode);
        }

        [Fact]
        public void CardIsWrittenOnceToASavedRequestOnly()
        {
            TestDb.Fresh();
            ClsKf_MateOutRequestBill oBill = new ClsKf_MateOutRequestBill();
            string sMsg = "";
            // Asking for a card on a request that has not been saved fails with 未保存.
            Assert.False(oBill.CXCardNo(1, ref sMsg));
            Assert.Contains("未保存", sMsg);

            oBill.omodel.HBillNo = "LYSQ001";
            oBill.omodel.HDate = new DateTime(2026, 12, 4);
            Assert.True(oBill.AddBill(ref sMsg), sMsg);
            int iID = (int)oBill.omodel.HInterID;
            // After saving, the request has no card yet, so the check passes and AddCardNo records
            // C0001 against it.
            Assert.True(oBill.CXCardNo(iID, ref sMsg), sMsg);
            Assert.True(oBill.AddCardNo(iID, "C0001", ref sMsg), sMsg);

            // The active card row (hstopflag=0) points back at this request's HInterID.
            System.Data.DataSet oDs = new ClsCN().RunProcReturn("select * from Kf_MateOutRequestCardNo where hstopflag=0 and hcardno='C0001'", "Kf_MateOutRequestCardNo");
            Assert.Equal(iID, Pub_Class.ClsPub.isInt(oDs.Tables[0].Rows[0]["HInterID"]));
            // A second check now fails, and the message names the card already written.
            Assert.False(oBill.CXCardNo(iID, ref sMsg));
            Assert.Contains("C0001", sMsg);
        }
    }
}
