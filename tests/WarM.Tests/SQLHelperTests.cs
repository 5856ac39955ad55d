/*
 * Tests the SQL helper classes the way the screens call them: ClsCN for the WMS database and
 * ClsCNK3 for the ERP database. Most tests create their own table with an identity key, a decimal
 * quantity and a datetime. They then check row selection, positional parameters, stored procedure
 * calls, decimal arithmetic, transactions and how bad SQL is reported. The last two tests run the
 * ERP batches the stock screens send for new internal IDs, new bill numbers and checking a bill
 * inside a transaction.
 */
using System;
using System.Data;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// SQLHelper 通过数据库替身，按界面的调用方式执行（WMS库：ClsCN；ERP库：ClsCNK3）
    /// </summary>
    public class SQLHelperTests
    {
        //测试自己的表：自增主键、数量、日期
        static ClsCN NewTestTable()
        {
            TestDb.Fresh();
            ClsCN oCn = new ClsCN();
            // Created right after Fresh(), so identity values start at 1 in every test that uses
            // this table.
            oCn.RunProc("create table T_SQLHelperTest (HItemID int identity(1,1), HName varchar(50), HQty decimal(18,8), HDate datetime)");
            return oCn;
        }

        static int Count(ClsSqlHelper oCn)
        {
            // count(*) comes back in the first cell of the first table, whatever table name is
            // passed in.
            return Convert.ToInt32(oCn.RunProcReturn("select count(*) from T_SQLHelperTest", "T_SQLHelperTest").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void SelectTopReturnsTheFirstRows()
        {
            ClsCN oCn = NewTestTable();
            oCn.RunProc("insert into T_SQLHelperTest (HName) values ('a'); insert into T_SQLHelperTest (HName) values ('b'); "
                + "insert into T_SQLHelperTest (HName) values ('c'); insert into T_SQLHelperTest (HName) values ('d')");
            // Deleting 'a' leaves b, c and d with HItemID 2, 3 and 4. "top 2 … order by HItemID"
            // must therefore return b then c, not the first rows inserted.
            oCn.RunProc("delete T_SQLHelperTest where HName='a'");

            DataSet oDs = oCn.RunProcReturn("select top 2 HName from T_SQLHelperTest with(nolock) order by HItemID", "T_SQLHelperTest");

            // The second argument becomes the name of the returned table.
            Assert.Equal("T_SQLHelperTest", oDs.Tables[0].TableName);
            Assert.Equal(2, oDs.Tables[0].Rows.Count);
            Assert.Equal("b", oDs.Tables[0].Rows[0]["HName"]);
            Assert.Equal("c", oDs.Tables[0].Rows[1]["HName"]);
        }

        [Fact]
        public void InsertThenSelectBack()
        {
            ClsCN oCn = NewTestTable();
            string sReturnInfo = "";
            DateTime dDate = new DateTime(2026, 3, 4, 5, 6, 7);

            // @p0, @p1 and @p2 take the extra arguments in order. The apostrophe in the name is
            // kept because it travels as a parameter, not inside the SQL text. The returned bool
            // is false on failure, and sReturnInfo then holds the reason.
            Assert.True(oCn.RunProc("insert into T_SQLHelperTest (HName, HQty, HDate) values (@p0, @p1, @p2)", ref sReturnInfo, "螺栓'M8", 2.5m, dDate), sReturnInfo);
            oCn.RunProc("insert into T_SQLHelperTest (HName, HDate) values ('今天', getdate())");
            // The second row has no HQty, so isnull turns it into 0.
            DataSet oDs = oCn.RunProcReturn("select HItemID, HName, isnull(HQty, 0) HQty, HDate from T_SQLHelperTest order by HItemID", "T_SQLHelperTest", ref sReturnInfo);

            DataRow oRow = oDs.Tables[0].Rows[0];
            Assert.Equal(1L, Convert.ToInt64(oRow["HItemID"]));
            Assert.Equal("螺栓'M8", oRow["HName"]);
            Assert.Equal(2.5, Convert.ToDouble(oRow["HQty"]));
            // The datetime is read back exactly, down to the second.
            Assert.Equal(dDate, Convert.ToDateTime(oRow["HDate"]));
            oRow = oDs.Tables[0].Rows[1];
            Assert.Equal(2L, Convert.ToInt64(oRow["HItemID"]));
            Assert.Equal(0.0, Convert.ToDouble(oRow["HQty"]));
            // getdate() is evaluated by the database, so it is only checked to be within a minute
            // of the test machine's clock.
            Assert.True(Math.Abs((Convert.ToDateTime(oRow["HDate"]) - DateTime.Now).TotalMinutes) < 1);
        }

        [Fact]
        public void ExecRunsProcedureWithArguments()
        {
            ClsCN oCn = NewTestTable();
            oCn.RunProc("create procedure h_p_SQLHelperTest_Add @HName varchar(50), @HQty decimal(18,8) as begin "
                + "insert into T_SQLHelperTest (HName, HQty) values (@HName, @HQty); "
                + "select HItemID, HQty from T_SQLHelperTest where HName = @HName end");

            string sReturnInfo = "";

            // The first call passes literal arguments in the exec text. The second passes them as
            // @p0 and @p1, and the int −1 is bound to the decimal parameter.
            DataSet oDs = oCn.RunProcReturn("exec h_p_SQLHelperTest_Add 'x', 2.5", "h_p_SQLHelperTest_Add");
            DataSet oDs2 = oCn.RunProcReturn("exec h_p_SQLHelperTest_Add @p0, @p1", "h_p_SQLHelperTest_Add", ref sReturnInfo, "y", -1);

            Assert.Equal(2.5, Convert.ToDouble(oDs.Tables[0].Rows[0]["HQty"]));
            // A null DataSet means the call failed, and sReturnInfo then carries the reason.
            Assert.True(oDs2 != null, sReturnInfo);
            Assert.Equal(-1.0, Convert.ToDouble(oDs2.Tables[0].Rows[0]["HQty"]));
            // Each call inserts one row, so the table holds 2.
            Assert.Equal(2, Count(oCn));
        }

        //decimal：整数值也读成decimal，除法、cast 不丢小数（同SQL Server）
        [Fact]
        public void DecimalKeepsFractions()
        {
            ClsCN oCn = NewTestTable();
            oCn.RunProc("insert into T_SQLHelperTest (HName, HQty) values ('a', 44.00)");

            // 44.00 / 18 = 2.4444… and cast(5 as decimal) / 2 = 2.5. Integer division would give 2
            // in both cases, so these values prove the fraction is kept.
            DataTable t = oCn.RunProcReturn("select HQty, HQty / 18 as HPrice, cast(5 as decimal(18,8)) / 2 as HHalf from T_SQLHelperTest", "T_SQLHelperTest").Tables[0];

            Assert.Equal(typeof(decimal), t.Columns["HQty"].DataType);
            Assert.Equal(2.4444, Math.Round(Convert.ToDouble(t.Rows[0]["HPrice"]), 4));
            Assert.Equal(2.5, Convert.ToDouble(t.Rows[0]["HHalf"]));
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            ClsCN oCn = NewTestTable();

            oCn.BeginTran();
            oCn.RunProc("insert into T_SQLHelperTest (HName) values ('a')");
            // Inside the transaction the same connection object sees its own uncommitted insert.
            Assert.Equal(1, Count(oCn));
            oCn.RollBack();

            Assert.Equal(0, Count(oCn));
            // After RollBack the row is gone, both on the same object and on a new ClsCN.
            Assert.Equal(0, Count(new ClsCN()));
        }

        [Fact]
        public void BadSqlGivesNullAndTheReason()
        {
            TestDb.Fresh();
            ClsCN oCn = new ClsCN();
            string sReturnInfo = "";

            // On a bad query RunProcReturn returns null and puts the failing SQL text into
            // sReturnInfo.
            Assert.Null(oCn.RunProcReturn("select * from T_NoSuchTable", "T_NoSuchTable", ref sReturnInfo));
            Assert.Contains("select * from T_NoSuchTable", sReturnInfo);
            // The overload without the ref argument also returns null instead of throwing.
            Assert.Null(oCn.RunProcReturn("exec h_p_NoSuchProc 1", "h_p_NoSuchProc"));
            // RunProc with a ref argument reports failure as false and names the table in the
            // message. The overload without it throws instead, as the next assertion shows.
            Assert.False(oCn.RunProc("delete T_NoSuchTable where HItemID=1", ref sReturnInfo));
            Assert.Contains("T_NoSuchTable", sReturnInfo);
            Assert.ThrowsAny<Exception>(() => oCn.RunProc("update T_NoSuchTable set HName='a'"));
        }

        //Kf_UnCheckMoveStockBill_TB.AddPPorder：ERP内码和单据号
        [Fact]
        public void K3GetICMaxNumBatchGivesNewInterIDs()
        {
            TestDb.Fresh();
            ClsCNK3 oSqlk3 = new ClsCNK3();
            // Each run declares @InterID, lets GetICMaxNum fill it as an output parameter, and
            // selects it as text in one cell.
            const string sBatch = "declare @InterID int set @InterID=0 exec GetICMaxNum 'PPOrder', @InterID output, 1, 16394 select ltrim(@InterID)";

            long lFirst = Convert.ToInt64(oSqlk3.RunProcReturn(sBatch, "GetICMaxNum").Tables[0].Rows[0][0]);
            long lSecond = Convert.ToInt64(oSqlk3.RunProcReturn(sBatch, "GetICMaxNum").Tables[0].Rows[0][0]);
            string sBillNo = oSqlk3.RunProcReturn("exec HX_GetICBillNo 1,'87'", "t_billcodeby").Tables[0].Rows[0][0].ToString().Trim();
            string sBillNo2 = oSqlk3.RunProcReturn("exec HX_GetICBillNo 1,'87'", "t_billcodeby").Tables[0].Rows[0][0].ToString().Trim();

            Assert.True(lFirst > 0);
            // The two runs of the same batch must give consecutive IDs, for example 5 then 6.
            Assert.Equal(lFirst + 1, lSecond);
            Assert.NotEqual("", sBillNo);
            // Two calls with the same arguments must never return the same bill number.
            Assert.NotEqual(sBillNo, sBillNo2);
        }

        //Kf_MateOutBill_K3.CheckBill：ERP事务里先检查再改审核状态
        [Fact]
        public void K3CheckBillInTransaction()
        {
            TestDb.Fresh();
            ClsCNK3 oCNK3 = new ClsCNK3();
            // Bill 7 starts with FStatus 0. The t_user row with FUserID 16394 is the one the
            // update below writes as checker.
            oCNK3.RunProc("insert into ICStockBill (FInterID, FStatus) values (7, 0)");
            oCNK3.RunProc("insert into t_user (FUserID, FName) values (16394, '张三')");

            // The check procedure and the status update run in one ERP transaction, check first,
            // so a failed check can be rolled back before the status changes.
            oCNK3.BeginTran();
            oCNK3.RunProc("h_p_k3_MateOutBillCheck 7");
            oCNK3.RunProc("update ICStockBill set  FStatus=1,fcheckerid=16394 ,fcheckdate='2026-03-04 00:00:00' where finterid=7");
            oCNK3.Commit();

            // Read through a new ClsCNK3, so the update is only visible if Commit really ended the
            // transaction.
            DataSet oDs = new ClsCNK3().RunProcReturn("select FStatus, FCheckerID from ICStockBill where FInterID=7", "ICStockBill");
            Assert.Equal(1L, Convert.ToInt64(oDs.Tables[0].Rows[0]["FStatus"]));
            Assert.Equal("张三", new ClsCNK3().RunProcReturn("select fname from t_user where Fuserid=16394 ", "t_user").Tables[0].Rows[0][0]);
        }
    }
}
