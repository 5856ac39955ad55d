/*
 * Exercises barcode records in Gy_BarCodeBill through the DAL controllers: print-count limits,
 * voiding and restoring, deletion, per-prefix serial counters, splitting a code into child codes,
 * and a change-box bill acting as a source for new codes. Each test opens with TestDb.Fresh() and
 * seeds rows by raw SQL through the Sql and Select helpers. Those helpers fail the test with the
 * database's return message instead of letting an error pass quietly. NewBarCode reads the new row
 * back by its code, so codes must be unique within a test.
 */
using System;
using System.Data;
using DAL;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 条码：打印次数上限、作废/反作废、删除、条码流水号、拆码、倒箱单作为源单
    /// </summary>
    public class BarcodeTests
    {
        static void Sql(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo, oPara), sReturnInfo);
        }

        static DataTable Select(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            // A null DataSet is treated as failure and fails the test with the returned message.
            // Callers index Rows[0], so a query that matches nothing throws rather than returning
            // a default.
            DataSet ds = new ClsCN().RunProcReturn(sSQL, "t", ref sReturnInfo, oPara);
            Assert.True(ds != null, sReturnInfo);
            return ds.Tables[0];
        }

        //生成一个条码（一次生成 HInterID），返回条码内码
        static long NewBarCode(string sBarCode, long HInterID, double HQty)
        {
            // HInitQty is set equal to HQty and HPrintQty to 0, so the print-cap tests start from
            // zero prints. HItemID is not inserted; it is assigned by the database and read back
            // as the barcode's internal ID.
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HInitQty,HBatchNo,HMaker,HMakeDate,HPrintQty) " +
                "values (@p0,@p1,'唯一条码',1,1,@p2,@p2,'B1','admin',getdate(),0)", HInterID, sBarCode, HQty);
            return Pub_Class.ClsPub.isLong(Select("select HItemID from Gy_BarCodeBill where HBarCode=@p0", sBarCode).Rows[0][0]);
        }

        static double Qty(string sBarCode)
        {
            return Pub_Class.ClsPub.isDoule(Select("select HQty from Gy_BarCodeBill where HBarCode=@p0", sBarCode).Rows[0][0]);
        }

        [Fact]
        public void PrintPastTheCapIsRefused()
        {
            TestDb.Fresh();
            long id = NewBarCode("A001", 7, 10);
            ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
            string sInfo = "";

            // Set_CheckPrintQty returns true when printing must be refused, so false here means
            // allowed: 0 prints against a cap of 2.
            Assert.False(oBar.Set_CheckPrintQty(id.ToString(), 2, ref sInfo));   //0 次，上限 2：可以打印
            // Updating by barcode ID and then checking by batch (HInterID 7) shows that both
            // variants count the same prints. After one update the batch check sees 1 of 2, which
            // is still allowed.
            oBar.Set_UpdatePrintQty(id.ToString());
            Assert.False(oBar.Set_CheckPrintQty_SD(7, 2, ref sInfo));           //1 次
            oBar.Set_UpdatePrintQty_SD(7);
            // After the second update the count reaches the cap, 2 of 2, and the refusal message
            // names the barcode.
            Assert.True(oBar.Set_CheckPrintQty(id.ToString(), 2, ref sInfo));    //2 次：不允许
            Assert.Contains("A001", sInfo);
            Assert.True(oBar.Set_CheckPrintQty_SD(7, 2, ref sInfo));
        }

        [Fact]
        public void VoidedBarCodeCannotBePrintedOrScannedUntilRestored()
        {
            TestDb.Fresh();
            long id1 = NewBarCode("A001", 7, 10);
            long id2 = NewBarCode("A002", 7, 10);
            ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
            string sInfo = "";

            // Several barcodes are passed as parallel comma-separated ID and code lists. Voiding
            // both sets the void flag in the list view to Y.
            Assert.True(oBar.Cancelltion(id1 + "," + id2, "A001,A002", "admin"));
            Assert.Equal("Y", Select("select 作废标记 from h_v_IF_BarCodeBillList where hmainid=@p0", id1).Rows[0][0]);
            // Printing a voided code is refused with a message that mentions the void, and
            // HavParentCarCode returns false for that code.
            Assert.True(oBar.Set_CheckPrintQty(id2.ToString(), 5, ref sInfo));
            Assert.Contains("作废", sInfo);
            Assert.False(new ClsGy_BarCodeEdit_Ctl().HavParentCarCode("A001"));

            // Restoring both lifts the refusal for the combined ID list. The single-code overloads
            // of Cancelltion and UnCancelltion then void and restore A002 alone, after which
            // HavParentCarCode finds it again.
            Assert.True(oBar.UnCancelltion(id1 + "," + id2, "A001,A002", "N", ref sInfo), sInfo);
            Assert.False(oBar.Set_CheckPrintQty(id1 + "," + id2, 5, ref sInfo));
            Assert.True(oBar.Cancelltion("A002"));
            Assert.True(oBar.Set_CheckPrintQty(id2.ToString(), 5, ref sInfo));
            Assert.True(oBar.UnCancelltion("A002"));
            Assert.True(new ClsGy_BarCodeEdit_Ctl().HavParentCarCode("A002"));
        }

        [Fact]
        public void DeleteRemovesBarCodesButNotOneScannedIntoABill()
        {
            TestDb.Fresh();
            long id1 = NewBarCode("A001", 7, 10);
            long id2 = NewBarCode("A002", 7, 10);
            long id3 = NewBarCode("A003", 7, 10);
            ClsGy_BarCodeBill_Ctl oBar = new ClsGy_BarCodeBill_Ctl();
            string sInfo = "";

            // DeleteBill takes one ID and code, and MulDeleteBill takes an ID list as a string.
            // Each removes its own row, leaving only A003.
            Assert.True(oBar.DeleteBill(id1, "A001", ref sInfo), sInfo);
            Assert.True(oBar.MulDeleteBill(id2.ToString(), "A002", ref sInfo), sInfo);
            Assert.Equal(1, Select("select * from Gy_BarCodeBill").Rows.Count);

            ClsGy_BarCodeEdit_Ctl oEdit = new ClsGy_BarCodeEdit_Ctl();
            Model.ClsGy_BarCodeEdit_Model oLine = new Model.ClsGy_BarCodeEdit_Model();
            // Saving A003 on a bill line through ClsGy_BarCodeEdit_Ctl.AddNew marks it as used.
            // DeleteBill must then refuse with 已被使用 and leave the row in place.
            oLine.HBillType = "XOUT001";
            oLine.HBarCode = "A003";
            oLine.HMaterID = 1;
            oLine.HQty = 10;
            oEdit.DetailColl.Add(oLine);
            Assert.True(oEdit.AddNew(), Pub_Class.ClsPub.sExeReturnInfo);
            Assert.False(oBar.DeleteBill(id3, "A003", ref sInfo));
            Assert.Contains("已被使用", sInfo);
            Assert.Equal(1, Select("select * from Gy_BarCodeBill").Rows.Count);
        }

        [Fact]
        public void CountersGiveConsecutiveNumbersPerPrefix()
        {
            TestDb.Fresh();
            // An unseen prefix reads 0, and each SetMaxNo adds 1 to its own prefix only. Two calls
            // therefore give 2 for the first prefix, and one call gives 1 for the other.
            Assert.Equal(0L, Pub_Class.ClsPub.isLong(Select("exec h_p_WMS_GetMaxNo 'ORG1M01241215'").Rows[0][0]));
            Sql("exec h_p_WMS_SetMaxNo 'ORG1M01241215'");
            Sql("exec h_p_WMS_SetMaxNo 'ORG1M01241215'");
            Sql("exec h_p_WMS_SetMaxNo 'ZXM241215'");
            Assert.Equal(2L, Pub_Class.ClsPub.isLong(Select("exec h_p_WMS_GetMaxNo 'ORG1M01241215'").Rows[0][0]));
            Assert.Equal(1L, Pub_Class.ClsPub.isLong(Select("exec h_p_WMS_GetMaxNo 'ZXM241215'").Rows[0][0]));

            // The GetLSH and setLSH key is DateTime.Today as a string, so both calls must build it
            // the same way within one run.
            string sToday = DateTime.Today.ToString();
            Assert.Equal(0L, Pub_Class.ClsPub.isLong(Select("exec GetLSH '" + sToday + "'").Rows[0][0]));
            Sql("exec setLSH '" + sToday + "'");
            Assert.Equal(1L, Pub_Class.ClsPub.isLong(Select("exec GetLSH '" + sToday + "'").Rows[0][0]));
        }

        [Fact]
        public void SplitMakesChildCodesThatAddUpToTheOriginal()
        {
            TestDb.Fresh();
            // Parent X100 holds 100, and the two children take 30 and 50 under the same HInterID
            // 7.
            NewBarCode("X100", 7, 100);
            ClsGy_BarCodeBill_ChaiMa oSplit = new ClsGy_BarCodeBill_ChaiMa();
            string[] sCodes = { "X100A", "X100B" };
            double[] dQtys = { 30, 50 };
            for (int i = 0; i < 2; i++)
            {
                Model.ClsGy_BarCodeEdit_Model o = new Model.ClsGy_BarCodeEdit_Model();
                o.HInterID = 7;
                o.HEntryID = i + 1;
                o.HBarCode = sCodes[i];
                o.HQty = dQtys[i];
                o.HMaterID = 1;
                o.HBatchNo = "B1";
                o.HMakeDate = DateTime.Now;
                o.HMaker = "admin";
                oSplit.DetailColl_Mater.Add(o);
            }
            string sInfo = "";
            // AddBill splits from parent X100: the children get their own quantities and the
            // parent keeps the remainder, 100 - 30 - 50 = 20. The total for HInterID 7 therefore
            // stays 100.
            Assert.True(oSplit.AddBill(ref sInfo, "X100"), sInfo);

            Assert.Equal(30, Qty("X100A"));
            Assert.Equal(50, Qty("X100B"));
            Assert.Equal(20, Qty("X100"));
            Assert.Equal(100, Pub_Class.ClsPub.isDoule(Select("select sum(HQty) from Gy_BarCodeBill where HInterID=7").Rows[0][0]));
        }

        [Fact]
        public void ChangeBoxBillIsASourceUntilItsBarCodesAreGenerated()
        {
            TestDb.Fresh();
            ClsKF_ChangeBoxBill oBill = new ClsKF_ChangeBoxBill();
            oBill.omodel.HBillNo = "DX001";
            oBill.omodel.HDate = DateTime.Today;
            oBill.omodel.HMaterID = 1;
            oBill.omodel.HPlanQty = 100;
            string sInfo = "";
            // AddBill assigns HInterID, which is then used to reload the bill and to link a
            // barcode to it as its source.
            Assert.True(oBill.AddBill(ref sInfo), sInfo);
            long HInterID = oBill.omodel.HInterID;
            Assert.True(new ClsKF_ChangeBoxBill().ShowBill(HInterID, ref sInfo), sInfo);

            // A barcode of 40 is recorded against the bill as its source. The list's quantity
            // still open for barcodes is the plan quantity minus that barcode, 100 - 40 = 60, read
            // from the row with hsubid 0.
            Sql("insert into Gy_BarCodeBill (HBarCode,HQty,HSourceInterID,HSourceBillType) values ('DX-1',40,@p0,'1240')", HInterID);
            DataTable dt = Select("select 可生成条码数量, 单据号 from h_v_IF_ChangeBoxList where hmainid=@p0 and hsubid=0", HInterID);
            Assert.Equal(60, Pub_Class.ClsPub.isDoule(dt.Rows[0][0]));
            Assert.Equal("DX001", dt.Rows[0][1]);
            // The bill still appears in its own list view while its barcodes are only partly
            // generated.
            Assert.Equal(1, Select("select * from h_v_KF_ChangeBoxBillList where hmainid=@p0", HInterID).Rows.Count);
        }
    }
}
