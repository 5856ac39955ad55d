/*
 * Covers the shared bill machinery through the other-in bill class: saving, reloading, modifying
 * and deleting, the check, close and void rules in Xt_BaseBillFun, browsing by bill number,
 * duplicate numbers, closed accounting periods, ERP bill numbers, the query-condition dialog and
 * saved grid layouts. HBillStatus reads back as 1 after saving, 2 when checked, 3 when closed and
 * 4 when voided. Each state operation reloads omodel, so its person and time fields can be
 * asserted at once. The Fun_Allow* rules return false with a message that the tests match exactly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// DBUtility：单据基类（经其他入库单 DAL.ClsKf_OtherInBill）、单据操作的控制、会计期间、查询条件、列宽保存
    /// </summary>
    public class DBUtilityTests
    {
        //存一张其他入库单：表头 + 物料 1、2 两行
        static long AddOtherInBill(string sBillNo, ref string sReturnInfo)
        {
            // Returns 0 when saving fails and leaves the reason in sReturnInfo. Callers that
            // assert on the ID can then show that reason.
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            oBill.omodel.HBillNo = sBillNo;
            oBill.omodel.HDate = new DateTime(2026, 3, 4);
            oBill.omodel.HYear = 2026;
            oBill.omodel.HPeriod = 3;
            // The remark holds a single quote, so saving and reloading must carry it through
            // unchanged.
            oBill.omodel.HRemark = "备注'1";
            oBill.omodel.HWHID = 7;
            oBill.omodel.HRedBlueFlag = true;
            oBill.DetailColl = new List<ClsKf_OtherInBillSub>();
            // Entry IDs 1 and 3 leave a gap that the reload keeps. The second line has no batch
            // and reads back as an empty string.
            oBill.DetailColl.Add(new ClsKf_OtherInBillSub { HEntryID = 1, HMaterID = 11, HQty = 2.5, HBatchNo = "B1" });
            oBill.DetailColl.Add(new ClsKf_OtherInBillSub { HEntryID = 3, HMaterID = 12, HQty = 4 });
            if (!oBill.AddBill(ref sReturnInfo)) return 0;
            return oBill.omodel.HInterID;
        }

        [Fact]
        public void BillIsSavedAndShownBack()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            Assert.True(lInterID > 0, sReturnInfo);

            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            Assert.True(oBill.ShowBill(lInterID, ref sReturnInfo), sReturnInfo);

            Assert.Equal("QTRK001", oBill.omodel.HBillNo);
            Assert.Equal(new DateTime(2026, 3, 4), oBill.omodel.HDate.Date);
            Assert.Equal("备注'1", oBill.omodel.HRemark);
            Assert.Equal(7, oBill.omodel.HWHID);
            Assert.True(oBill.omodel.HRedBlueFlag);
            // The maker is filled with the current user on save. The checker stays empty and the
            // status stays 1 until the bill is checked.
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HMaker);
            Assert.NotEqual("", oBill.omodel.HMakeDate);
            Assert.Equal("", oBill.omodel.HChecker);
            Assert.Equal(1, oBill.omodel.HBillStatus);
            Assert.Equal(2, oBill.DetailColl.Count);
            Assert.Equal(1, oBill.DetailColl[0].HEntryID);
            Assert.Equal(11, oBill.DetailColl[0].HMaterID);
            Assert.Equal(2.5, oBill.DetailColl[0].HQty);
            Assert.Equal("B1", oBill.DetailColl[0].HBatchNo);
            Assert.Equal(3, oBill.DetailColl[1].HEntryID);
            Assert.Equal("", oBill.DetailColl[1].HBatchNo);
        }

        [Fact]
        public void FailedLinesLeaveNoHeaderBehind()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            // Pointing the line table at a table that does not exist makes the line insert fail
            // after the header insert. The empty header table shows that the header was undone as
            // well.
            oBill.MvarItemKeySub = "Kf_NoSuchBillSub";
            oBill.omodel.HBillNo = "QTRK001";
            oBill.DetailColl.Add(new ClsKf_OtherInBillSub { HEntryID = 1, HMaterID = 11 });

            Assert.False(oBill.AddBill(ref sReturnInfo));

            Assert.NotEqual("", sReturnInfo);
            Assert.Equal(0, Count("Kf_OtherInBillMain"));
        }

        [Fact]
        public void ModifyBillUpdatesHeaderAndReplacesLinesKeepingTheMaker()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);

            // A fresh object edits the saved bill by ID. The header is overwritten and its single
            // line replaces the two saved ones; HUpDater takes the current user while HMaker is
            // kept.
            ClsKf_OtherInBill oNew = new ClsKf_OtherInBill();
            oNew.omodel.HBillNo = "QTRK001";
            oNew.omodel.HDate = new DateTime(2026, 3, 5);
            oNew.omodel.HRemark = "改";
            oNew.DetailColl = new List<ClsKf_OtherInBillSub>();
            oNew.DetailColl.Add(new ClsKf_OtherInBillSub { HEntryID = 1, HMaterID = 13, HQty = 9 });
            Assert.True(oNew.ModifyBill(lInterID, ref sReturnInfo), sReturnInfo);

            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            Assert.True(oBill.ShowBill(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal("改", oBill.omodel.HRemark);
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HMaker);
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HUpDater);
            Assert.Single(oBill.DetailColl);
            Assert.Equal(13, oBill.DetailColl[0].HMaterID);
        }

        [Fact]
        public void CheckedBillIsRefusedForEditUntilUnchecked()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            oBill.ShowBill(lInterID, ref sReturnInfo);
            Assert.True(Xt_BaseBillFun.Fun_AllowEditBill(oBill, ref sReturnInfo), sReturnInfo);

            // CheckBill reloads omodel, so the checker, check time and status 2 can be asserted
            // right after it.
            Assert.True(oBill.CheckBill(lInterID, ref sReturnInfo), sReturnInfo);

            //审核人、审核时间、状态读回到 omodel
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HChecker);
            Assert.NotEqual("", oBill.omodel.HCheckDate);
            Assert.Equal(2, oBill.omodel.HBillStatus);
            // Once the bill is checked, editing, deleting and checking again are refused.
            // Reversing the check is allowed both by the checker-name rule and by the bill-based
            // rule.
            Assert.False(Xt_BaseBillFun.Fun_AllowEditBill(oBill, ref sReturnInfo));
            Assert.Equal("单据已审核", sReturnInfo);
            Assert.False(Xt_BaseBillFun.Fun_AllowDeleteBill(oBill, ref sReturnInfo));
            Assert.False(Xt_BaseBillFun.Fun_AllowCheckBill(oBill, ref sReturnInfo));
            Assert.True(Xt_BaseBillFun.Fun_AllowAbandonCheckBill(oBill.omodel.HChecker, ref sReturnInfo));
            Assert.True(Xt_BaseBillFun.Fun_AllowAbandonCheckBill(oBill, ref sReturnInfo), sReturnInfo);

            // Reversing the check clears the checker and check time and returns the status to 1,
            // so editing is allowed again.
            Assert.True(oBill.AbandonCheck(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal("", oBill.omodel.HChecker);
            Assert.Equal("", oBill.omodel.HCheckDate);
            Assert.Equal(1, oBill.omodel.HBillStatus);
            Assert.True(Xt_BaseBillFun.Fun_AllowEditBill(oBill, ref sReturnInfo), sReturnInfo);
        }

        [Fact]
        public void CloseAndVoidFollowTheBillState()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();
            oBill.ShowBill(lInterID, ref sReturnInfo);

            //未审核不能关闭；作废后不能审核，反作废后恢复
            Assert.False(Xt_BaseBillFun.Fun_AllowCloseBill(oBill, ref sReturnInfo));
            Assert.Equal("单据未审核", sReturnInfo);
            Assert.False(Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(oBill, ref sReturnInfo));
            // Voiding records the current user as HDeleteMan and sets status 4, which blocks
            // checking until AbandonCancelltion clears it.
            Assert.True(oBill.Cancelltion(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HDeleteMan);
            Assert.Equal(4, oBill.omodel.HBillStatus);
            Assert.False(Xt_BaseBillFun.Fun_AllowCheckBill(oBill, ref sReturnInfo));
            Assert.Equal("单据已作废", sReturnInfo);
            Assert.True(oBill.AbandonCancelltion(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal("", oBill.omodel.HDeleteMan);

            //审核后关闭；关闭的不能反审核，反关闭后回到审核状态
            oBill.CheckBill(lInterID, ref sReturnInfo);
            Assert.False(Xt_BaseBillFun.Fun_AllowCancelltionBill(oBill, ref sReturnInfo));
            Assert.True(Xt_BaseBillFun.Fun_AllowCloseBill(oBill, ref sReturnInfo), sReturnInfo);
            Assert.True(oBill.CloseBill(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal(ClsPub.CurUserName, oBill.omodel.HCloseMan);
            Assert.Equal(3, oBill.omodel.HBillStatus);
            Assert.False(Xt_BaseBillFun.Fun_AllowAbandonCheckBill(oBill, ref sReturnInfo));
            Assert.Equal("单据已关闭", sReturnInfo);
            // Fun_AllowCancelBill passes for the closed bill, and CancelClose returns it to status
            // 2 with HCloseMan cleared.
            Assert.True(Xt_BaseBillFun.Fun_AllowCancelBill(oBill, ref sReturnInfo), sReturnInfo);
            Assert.True(oBill.CancelClose(lInterID, ref sReturnInfo), sReturnInfo);
            Assert.Equal("", oBill.omodel.HCloseMan);
            Assert.Equal(2, oBill.omodel.HBillStatus);
        }

        [Fact]
        public void OnlyTheRecordedPersonPassesTheOperatorRule()
        {
            string sReturnInfo = "";
            // CurUserName is static, so this assignment also holds for tests that run later in the
            // same process. The name-based rules pass only when the given name equals it.
            ClsPub.CurUserName = "admin";
            Assert.True(Xt_BaseBillFun.Fun_AllowEditBill("admin", ref sReturnInfo));
            Assert.False(Xt_BaseBillFun.Fun_AllowEditBill("张三", ref sReturnInfo));
            Assert.False(Xt_BaseBillFun.Fun_AllowAbandonCheckBill("张三", ref sReturnInfo));
            Assert.Equal("当前操作员与审核人不一致", sReturnInfo);
        }

        [Fact]
        public void BillsAreBrowsedInBillNumberOrder()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            // Bills are saved out of number order, so the browse results can only come from
            // ordering by HBillNo.
            AddOtherInBill("QTRK002", ref sReturnInfo);
            AddOtherInBill("QTRK001", ref sReturnInfo);
            AddOtherInBill("QTRK003", ref sReturnInfo);
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();

            // GetFirstBill also loads the lines, which is why the line count is 2.
            Assert.True(oBill.GetFirstBill(ref sReturnInfo), sReturnInfo);
            Assert.Equal("QTRK001", oBill.omodel.HBillNo);
            Assert.Equal(2, oBill.DetailColl.Count);
            Assert.True(oBill.GetNextBill(ref sReturnInfo, "QTRK001"), sReturnInfo);
            Assert.Equal("QTRK002", oBill.omodel.HBillNo);
            Assert.True(oBill.GetPrevousBill(ref sReturnInfo, "QTRK002"), sReturnInfo);
            Assert.Equal("QTRK001", oBill.omodel.HBillNo);
            Assert.True(oBill.GetLastBill(ref sReturnInfo), sReturnInfo);
            Assert.Equal("QTRK003", oBill.omodel.HBillNo);
            // Moving past either end returns false.
            Assert.False(oBill.GetNextBill(ref sReturnInfo, "QTRK003"));
            Assert.False(oBill.GetPrevousBill(ref sReturnInfo, "QTRK001"));
        }

        [Fact]
        public void BillNumberIsDuplicateExceptForTheEditedBill()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();

            // For a new bill, an existing number counts as a duplicate. When editing, the bill's
            // own ID is excluded, so it may keep its number; an unused number is not reported.
            Assert.True(oBill.IsExistBillNo(ref sReturnInfo, "QTRK001", ClsPub.Enum_BillStatus.BillNew, lInterID));
            Assert.False(oBill.IsExistBillNo(ref sReturnInfo, "QTRK001", ClsPub.Enum_BillStatus.BillEdit, lInterID));
            Assert.False(oBill.IsExistBillNo(ref sReturnInfo, "QTRK002", ClsPub.Enum_BillStatus.BillNew, 0));
        }

        //条码明细（扫描写入）
        static void AddScheme(long lInterID, int iEntryID, string sBarCode)
        {
            string sReturnInfo = "";
            // Inserts one scanned barcode row with quantity 1 under the given bill and entry.
            Assert.True(new ClsCN().RunProc("insert into Kf_OtherInBillScheme (HInterID, HEntryID, HBarCode, HQty) values (@p0, @p1, @p2, 1)", ref sReturnInfo, lInterID, iEntryID, sBarCode), sReturnInfo);
        }

        [Fact]
        public void SchemeLinesAreShownForTheirBill()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            // Rows are inserted in entry order 2 then 1, plus one under another bill. The reload
            // returns only this bill's rows, ordered by HEntryID.
            AddScheme(lInterID, 2, "TM2");
            AddScheme(lInterID, 1, "TM1");
            AddScheme(lInterID + 100, 1, "TMX");
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();

            Assert.True(oBill.ShowBill_Scheme(lInterID, ref sReturnInfo), sReturnInfo);

            Assert.Equal(2, oBill.DetailSubColl.Count);
            Assert.Equal("TM1", oBill.DetailSubColl[0].HBarCode);
            Assert.Equal("TM2", oBill.DetailSubColl[1].HBarCode);
        }

        static int Count(string sTable)
        {
            // The table name is spliced into the text, and the count comes back in the first cell.
            return Convert.ToInt32(new ClsCN().RunProcReturn("select count(*) from " + sTable, sTable).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void DeletedBillIsGoneWithItsLines()
        {
            TestDb.Fresh();
            string sReturnInfo = "";
            long lInterID = AddOtherInBill("QTRK001", ref sReturnInfo);
            // There are two bills of two lines each, and the first also has one barcode row.
            // Deleting it takes its lines and barcode rows with it: 4 lines become 2, 1 barcode
            // row becomes 0, and 2 headers become 1.
            AddScheme(lInterID, 1, "TM1");
            AddOtherInBill("QTRK002", ref sReturnInfo);
            ClsKf_OtherInBill oBill = new ClsKf_OtherInBill();

            Assert.True(oBill.DeleteBill(lInterID, ref sReturnInfo), sReturnInfo);

            Assert.False(oBill.ShowBill(lInterID, ref sReturnInfo));
            Assert.Equal(2, Count("Kf_OtherInBillSub"));
            Assert.Equal(0, Count("Kf_OtherInBillScheme"));
            Assert.Equal(1, Count("Kf_OtherInBillMain"));
        }

        [Fact]
        public void DateInAClosedPeriodIsRefused()
        {
            TestDb.Fresh();
            int iYear = 0, iPeriod = 0;
            string sReturnInfo = "";
            // With no closed period, a date maps to its calendar year and to its month as the
            // period, here period 2.
            Assert.True(Xt_BaseBillFun.Fun_AllowYearPeriod(new DateTime(2026, 2, 10), ref iYear, ref iPeriod, ref sReturnInfo), sReturnInfo);
            Assert.Equal(2026, iYear);
            Assert.Equal(2, iPeriod);

            // Closing period 3 also refuses dates in period 2, so closing a period covers every
            // earlier one. The first day of period 4 is still accepted.
            new ClsCN().RunProc("insert into Xt_PeriodClose (HYear, HPeriod) values (2026, 3)");

            Assert.False(Xt_BaseBillFun.Fun_AllowYearPeriod(new DateTime(2026, 2, 10), ref iYear, ref iPeriod, ref sReturnInfo));
            Assert.Equal("您选择的日期的会计期间已结账！请与管理员联系", sReturnInfo);
            Assert.False(Xt_BaseBillFun.Fun_AllowYearPeriod(new DateTime(2026, 3, 31), ref iYear, ref iPeriod, ref sReturnInfo));
            Assert.True(Xt_BaseBillFun.Fun_AllowYearPeriod(new DateTime(2026, 4, 1), ref iYear, ref iPeriod, ref sReturnInfo), sReturnInfo);
        }

        [Fact]
        public void ErpBillNumberIsTheNextOfItsBillType()
        {
            TestDb.Fresh();
            // Each call with the same bill type returns a larger number, so each call advances the
            // number for that type.
            string sFirst = Xt_BaseBillFun.get_MaxBillNo_K3("10", new ClsCNK3());
            string sSecond = Xt_BaseBillFun.get_MaxBillNo_K3("10", new ClsCNK3());

            Assert.NotEqual("", sFirst);
            Assert.True(ClsPub.isLong(sSecond) > ClsPub.isLong(sFirst));
        }

        //像列表界面那样打开查询条件窗口：显示后填入条件行，按下按钮
        static frmBillQueryCondition_New RunCondition(string sButton, params object[][] oRows)
        {
            // Tag starts empty so that a cancelled dialog leaves it empty. ViewName is the view
            // the resulting SELECT targets.
            frmBillQueryCondition_New frm = new frmBillQueryCondition_New();
            frm.Tag = "";
            frm.ViewName = "Kf_OtherInBillMain";
            frm.ModName = "Kf_OtherInBillList";
            // The Shown handler runs once the dialog is displayed. It adds condition rows (field,
            // comparison, value, join to the previous row) and clicks the named button, which ends
            // the modal ShowDialog call so the form can be inspected.
            frm.Shown += (s, e) =>
            {
                DataGridView grd = (DataGridView)frm.Controls.Find("grdCondition", true)[0];
                foreach (object[] oRow in oRows) grd.Rows.Add(oRow);
                ((Button)frm.Controls.Find(sButton, true)[0]).PerformClick();
            };
            frm.ShowDialog();
            return frm;
        }

        [Fact]
        public void ConditionDialogReturnsTheSelectOnTheView()
        {
            TestDb.Fresh();
            // 包含 becomes like '%…%' with the quote doubled, 或者 becomes or, and 并且 becomes and;
            // every value is quoted, even the number. The whole condition is wrapped in
            // parentheses, and by SQL precedence it reads as the bill-number test or (status and
            // maker).
            frmBillQueryCondition_New frm = RunCondition("btnOK",
                new object[] { "HBillNo", "包含", "QT'1", "" },
                new object[] { "HBillStatus", ">=", "2", "或者" },
                new object[] { "HMaker", "=", "admin", "并且" });

            Assert.Equal("OK", frm.Tag);
            Assert.Equal("select * from Kf_OtherInBillMain where ([HBillNo] like '%QT''1%' or [HBillStatus]>='2' and [HMaker]='admin')", frm.SqlStr);
            // The dialog's other settings keep their defaults: 否 for the completion choice and 0
            // frozen columns.
            Assert.Equal("否", frm.cmbHComplete.Text);
            Assert.Equal(0, ClsPub.isInt(frm.txtFrozenCol.Text));
            string sReturnInfo = "";
            AddOtherInBill("QT'1", ref sReturnInfo);
            // The parentheses let a caller append more conditions. Only the bill numbered QT'1
            // matches.
            Assert.Single(new ClsCN().RunProcReturn(frm.SqlStr + " and HBillNo<>'' order by HBillNo", "h", ref sReturnInfo).Tables[0].Rows);
        }

        [Fact]
        public void ConditionDialogWithoutConditionsSelectsAllAndCancelLeavesTagEmpty()
        {
            TestDb.Fresh();
            // With no rows, the WHERE clause is 1=1, so callers can still append and-clauses.
            // Cancel sets neither Tag nor SqlStr.
            Assert.Equal("select * from Kf_OtherInBillMain where 1=1", RunCondition("btnOK").SqlStr);
            frmBillQueryCondition_New frm = RunCondition("btnCancel", new object[] { "HBillNo", "=", "1", "" });
            Assert.Equal("", frm.Tag);
            Assert.Equal("", frm.SqlStr);
        }

        //一个界面上的表格：3 列
        static DataGridView NewGrid()
        {
            // Three columns at the DataGridView default width of 100, with the grid named and
            // placed on a form.
            DataGridView grd = new DataGridView();
            grd.Name = "grdMain";
            grd.ColumnCount = 3;
            grd.Columns[0].HeaderText = "物料代码";
            grd.Columns[1].HeaderText = "物料名称";
            grd.Columns[2].HeaderText = "数量";
            Form frm = new Form();
            frm.Controls.Add(grd);
            return grd;
        }

        [Fact]
        public void GridLayoutIsSavedAndRestoredUntilReset()
        {
            TestDb.Fresh();
            DataGridView grd = NewGrid();
            grd.Columns[0].Width = 150;
            grd.Columns[1].Visible = false;
            // Saves widths and visibility under the key Kf_OtherInBill. A new grid with the same
            // columns reads them back, while the untouched column keeps 100.
            Xt_BaseBillFun.SaveGrid(grd, "Kf_OtherInBill");

            DataGridView grdAgain = NewGrid();
            Xt_BaseBillFun.GetGrid(grdAgain, "Kf_OtherInBill");
            Assert.Equal(150, grdAgain.Columns[0].Width);
            Assert.False(grdAgain.Columns[1].Visible);
            Assert.Equal(100, grdAgain.Columns[2].Width);

            // DefaultGridView resets the grid to default widths and also discards the saved
            // layout, since a later GetGrid leaves a width of 80 unchanged.
            Xt_BaseBillFun.DefaultGridView(grdAgain, "Kf_OtherInBill");
            Assert.Equal(100, grdAgain.Columns[0].Width);
            DataGridView grdThird = NewGrid();
            grdThird.Columns[0].Width = 80;
            Xt_BaseBillFun.GetGrid(grdThird, "Kf_OtherInBill");
            Assert.Equal(80, grdThird.Columns[0].Width);
        }
    }
}
