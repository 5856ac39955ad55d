/*
 * Exercises the shared ClsPub helpers. The value conversions are checked with good input and with
 * empty or bad input, where each falls back to an empty value. The rights check and the log rows
 * it writes are checked, and two bill numbers and two bill IDs taken in a row must differ. Two
 * enums are checked so that the differently named values that separate screens set and read are
 * the same value.
 */
using System;
using Pub_Class;
using SQLHelper;
using Xunit;
using Enum_BillStatus = Pub_Class.ClsPub.Enum_BillStatus;

namespace WarM.Tests
{
    /// <summary>
    /// Pub_Class：转换、权限、单据编号、各界面单据状态的叫法
    /// </summary>
    public class PubClassTests
    {
        [Fact]
        public void ConversionsReadGoodValues()
        {
            Assert.Equal("12", ClsPub.isStrNull(12));
            // The second argument of isDoule is the number of decimals kept: 3.14159 kept to 2
            // places gives 3.14.
            Assert.Equal(3.14, ClsPub.isDoule("3.14159", 2));
            Assert.Equal(12L, ClsPub.isLong("12"));
            Assert.Equal(7, ClsPub.isInt(7.0m));
            Assert.Equal(1.5f, ClsPub.isSingle("1.5"));
            Assert.True(ClsPub.isBool("True"));
            Assert.True(ClsPub.isBool(1));
            // With 0 as the second argument the time part is dropped, leaving midnight of the same
            // day.
            Assert.Equal(new DateTime(2026, 3, 4), ClsPub.isDate("2026-03-04 05:06:07", 0));
        }

        [Fact]
        public void ConversionsGiveEmptyValuesOnBadInput()
        {
            Assert.Equal("", ClsPub.isStrNull(DBNull.Value));
            Assert.Equal(0, ClsPub.isDoule(null));
            Assert.Equal(0L, ClsPub.isLong(""));
            Assert.Equal(0, ClsPub.isInt("abc"));
            Assert.False(ClsPub.isBool(DBNull.Value));
            // Text that is not a date falls back to the fixed floor date asserted here, not
            // DateTime.MinValue.
            Assert.Equal(new DateTime(1900, 1, 1), ClsPub.isDate("不是日期"));
        }

        [Fact]
        public void SecurityLogGrantsTheSettingsUserAndRefusesOthers()
        {
            TestDb.Fresh();

            Assert.True(ClsPub.Security_Log("Kf_SellOutBill_Check", 1, false, ClsPub.CurUserName));
            Assert.False(ClsPub.Security_Log("Kf_SellOutBill_Check", (short)ClsPub.Enum_SecurityLog.Execute, false, "nobody"));
            Assert.False(ClsPub.Security_Log("NoSuchRight", ClsPub.enLogType.Read, false, ClsPub.CurUserName));

            string sReturnInfo = "";
            // Each of the three calls writes one log row, whether it was granted or refused. The
            // count of 3 therefore relies on the table starting with no rows.
            Assert.Equal(3L, Convert.ToInt64(new ClsCN().RunProcReturn("select count(*) from Xt_SecurityLog", "Xt_SecurityLog", ref sReturnInfo).Tables[0].Rows[0][0]));
        }

        [Fact]
        public void TwoBillNumbersInARowDiffer()
        {
            TestDb.Fresh();
            string sReturnInfo = "";

            // Only the first call passes false as its third argument; the second takes the
            // default, and the two numbers must still differ.
            string sFirst = ClsPub.CreateBillCode("1203", ref sReturnInfo, false);
            string sSecond = ClsPub.CreateBillCode("1203", ref sReturnInfo);
            long lFirst = ClsPub.CreateBillID("1203", ref sReturnInfo);
            long lSecond = ClsPub.CreateBillID("1203", ref sReturnInfo);

            Assert.NotEqual("", sFirst);
            Assert.NotEqual(sFirst, sSecond);
            // sReturnInfo is the assertion message, so a refused ID reports the reason returned
            // through the ref parameter.
            Assert.True(lFirst > 0, sReturnInfo);
            Assert.NotEqual(lFirst, lSecond);
        }

        /// <summary>
        /// Several Enum_BillStatus names share one value, so a list screen that sets one name and a
        /// bill screen that tests another still agree. Each assertion pins one such pair.
        /// </summary>
        [Fact]
        public void BillStateSetByOneScreenIsTheStateTheOtherReads()
        {
            //IC_MateOutBillList_K3 设 Old，Kf_MateOutBill_K3 按 Browse 显示单据
            Assert.Equal(Enum_BillStatus.Browse, Enum_BillStatus.Old);
            //KF_ChangeBoxBillList 设 FZT，KF_ChangeBoxBill 按 Bill_Normal 显示单据
            Assert.Equal(Enum_BillStatus.Bill_Normal, Enum_BillStatus.FZT);
            //IC_MateOutRequestBillList 设 Reference，Kf_MateOutBill_K3 的新增状态是 Normal
            Assert.Equal(Enum_BillStatus.Normal, Enum_BillStatus.Reference);
            //Kf_MateOutBill_K3 设 Normal、Kf_EntrustOutBill_K3 设 Adding 打开 Gy_BarCodeEdit，它按 eAdd 保存
            Assert.Equal(Enum_BillStatus.eAdd, Enum_BillStatus.Normal);
            // Normal and Adding both equal eAdd, and Reference equals Normal, so all four are one
            // value.
            Assert.Equal(Enum_BillStatus.eAdd, Enum_BillStatus.Adding);
            //Kf_SellOutBill.cs 的 Sub_EditBill 设 Edit，Kf_SellOutBill.SaveAndGrid.cs 的 Sub_OperStatus 读 Bill_Edit
            Assert.Equal(Enum_BillStatus.Bill_Edit, Enum_BillStatus.Edit);
            //KF_ChangeBoxBillList 的“新增”不设状态就打开 KF_ChangeBoxBill，它按 Bill_Add 开新单
            Assert.Equal(Enum_BillStatus.Bill_Add, default(Enum_BillStatus));
            //浏览、新增、修改不相同
            Assert.NotEqual(Enum_BillStatus.Browse, Enum_BillStatus.Add);
            // default(Enum_BillStatus) is the zero value, so Bill_Add must be 0. Browse, Add and
            // Edit must stay distinct, and because Browse equals Old, Old differs from Add as
            // well.
            Assert.NotEqual(Enum_BillStatus.Add, Enum_BillStatus.Edit);
        }

        [Fact]
        public void DialogOkIsTheOkEveryScreenReads()
        {
            //BLL.Gy_OpenTmp 确定时设 OK，Kf_MoveStockBill_K3 读 bOK
            Assert.Equal(ClsPub.Enum_OKTag.bOK, ClsPub.Enum_OKTag.OK);
            // bOK and OK are one value, so a dialog that sets OK is read as bOK. Cancel must
            // differ, or a cancelled dialog would count as accepted.
            Assert.NotEqual(ClsPub.Enum_OKTag.Cancel, ClsPub.Enum_OKTag.OK);
        }
    }
}
