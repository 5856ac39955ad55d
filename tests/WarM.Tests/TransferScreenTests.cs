/*
 * Exercises five stock-transfer bill screens end to end through the Ui helper. Each test opens a
 * screen, seeds master data and stock, fills the header and grid by reflection, then calls the
 * screen's private handlers and checks grid cells, the bill's header model, stored rows and the
 * message boxes Ui recorded. Grid columns are found through static column-index fields on the
 * form, so a column the form lacks gives -1. Open must run before any Sql call, because Ui.Open
 * goes through Ui.Start, which calls TestDb.Fresh and clears Messages. Dispose closes the forms
 * each test leaves open.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so Dispose runs once
    /// after every test.
    /// </summary>
    public class TransferScreenTests : IDisposable
    {
        //每个测试后关掉它打开的窗体
        public void Dispose()
        {
            // The forms are copied to a list first, so disposing them does not change the
            // collection being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        static void Sql(string sSQL)
        {
            string s = "";
            // RunProc fills s through ref, and s becomes the assertion's failure message, so a bad
            // statement fails the test with its error text.
            Assert.True(new ClsCN().RunProc(sSQL, ref s), s);
        }

        static DataTable Rows(string sSQL)
        {
            string s = "";
            // Only the first table of the returned set is used; a null set fails the test with the
            // error text in s.
            var ds = new ClsCN().RunProcReturn(sSQL, "t", ref s);
            Assert.True(ds != null, s);
            return ds.Tables[0];
        }

        static int Col(object oFrm, string sName)
        {
            // The form exposes each column's grid index as a static field named after the column,
            // such as HQtyCol, so GetValue(null) reads it without an instance; a missing field
            // gives -1.
            FieldInfo f = oFrm.GetType().GetField(sName);
            return f == null ? -1 : Convert.ToInt32(f.GetValue(null));
        }

        static DataGridView Grid(object oFrm)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain");
        }

        static string Cell(object oFrm, int iRow, string sCol)
        {
            // Col is not checked here, so callers must name a column the screen has or the Cells
            // lookup throws.
            return ClsPub.isStrNull(Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        static void SetCell(object oFrm, int iRow, string sCol, object oValue)
        {
            // The -1 check lets FillLine set HWHIDCol and HSCWHIDCol on screens that have only one
            // of them, or neither.
            if (Col(oFrm, sCol) >= 0)
                Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value = oValue;
        }

        static string BillNo(object oFrm)
        {
            return Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
        }

        /// <summary>
        /// BillOld's MvarItemKey, MvarItemKeySub and MvarItemKeySubScheme are used below as the
        /// names of the head, line and barcode tables to query.
        /// </summary>
        static DBUtility.ClsXt_BaseBill Bill(object oFrm)
        {
            return Ui.Get<DBUtility.ClsXt_BaseBill>(oFrm, "BillOld");
        }

        static Model.ClsXt_BaseBillMain Head(object oFrm)
        {
            object oBill = Bill(oFrm);
            // The omodel field is read with GetField's default binding, so only a public field is
            // found; its HBillStatus, HChecker and HInterID are checked by the tests.
            return (Model.ClsXt_BaseBillMain)oBill.GetType().GetField("omodel").GetValue(oBill);
        }

        static double Stock(int iMaterID, int iWHID)
        {
            // Sums every inventory row for one material in one warehouse; Open seeds 100 of
            // materials 7 and 8 in warehouse 5 and nothing in warehouse 4.
            return ClsPub.isDoule(Rows("select sum(HQty) from Kf_ICInventory where HMaterID=" + iMaterID + " and HWHID=" + iWHID).Rows[0][0]);
        }

        static void Save(object oFrm)
        {
            // On failure the message is every message box seen so far joined with '|', which shows
            // which save rule refused the bill.
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        //打开屏幕，放入基础资料（Gy_ 与 IF_ 两套）：物料 7、8，单位 1，仓库 4（调入）、5（调出），职员、部门、客户、供应商 2；调出仓 5 的库存
        static Form Open(Type t)
        {
            // Ui.Open is generic, and the screen type is known only at run time, so it is bound
            // with MakeGenericMethod and invoked by reflection.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            // The same rows go into both the Gy_ and the IF_ tables.
            foreach (string sPre in new[] { "Gy_", "IF_" })
            {
                Sql("insert into " + sPre + "Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
                Sql("insert into " + sPre + "Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
                Sql("insert into " + sPre + "Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓'),(5,'W5','原料仓')");
                // One row with id 2 in each table, matching the "2" that FillHead puts into these
                // header fields.
                foreach (string sTable in new[] { "Employee", "Department", "Customer", "Supplier" })
                    Sql("insert into " + sPre + sTable + "(HItemID,HNumber,HName) values(2,'E2','张三')");
            }
            // The virtual warehouses reuse ids 4 and 5, so the virtual move bill finds the same
            // warehouse ids as the other bills.
            Sql("insert into Gy_VirtualWarehouse(HItemID,HNumber,HName) values(4,'W4','成品虚仓'),(5,'W5','原料虚仓')");
            //物料 7、8 各 100
            Sql("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,5,0,'',100),(8,5,0,'',100)");
            // Preview and print tests build the Tmp output path from AppPath, so it must point at
            // the test's output directory.
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            //调拨申请单、委外调整单从启动打开时显示单据（没有单据时提示“单据不存在！”），用户点新增
            if (Grid(oFrm).RowCount == 0)
                Ui.Click(oFrm, "xz_Click");
            // Clears messages from opening, so tests that assert no messages see only their own.
            Ui.Messages.Clear();
            return oFrm;
        }

        //表头必录项（界面有的都给值）
        static void FillHead(object oFrm)
        {
            // A field is looked up as an instance field and is set only if the screen has it; the
            // id goes into the box's Tag, not its Text, e.g. txtHWHID gets 4, txtHSCWHID 5 and
            // every other box 2.
            foreach (string s in new[] { "txtHDeptID", "txtHKeeperID", "txtHSecManagerID", "txtHWHID", "txtHSCWHID", "txtHSupID", "txtHEmpID", "txtHCusID" })
                if (oFrm.GetType().GetField(s, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) != null)
                    Ui.Get<TextBox>(oFrm, s).Tag = s == "txtHWHID" ? "4" : s == "txtHSCWHID" ? "5" : "2";
        }

        //一行：物料、单位、数量、调入仓 4、调出仓 5
        static void FillLine(object oFrm, int iRow, string sMaterID, double dQty)
        {
            // Values are written as strings; the quantity uses the current culture's ToString.
            SetCell(oFrm, iRow, "HMaterIDCol", sMaterID);
            SetCell(oFrm, iRow, "HUnitIDCol", "1");
            SetCell(oFrm, iRow, "HQtyCol", dQty.ToString());
            // Inbound warehouse 4 and outbound warehouse 5 are the ones Open seeded.
            SetCell(oFrm, iRow, "HWHIDCol", "4");
            SetCell(oFrm, iRow, "HSCWHIDCol", "5");
        }

        //新单两行（物料 7 数量 2、物料 8 数量 3）
        static Form NewBill(Type t)
        {
            // Rows 0 and 1 must already exist in the grid; Open makes sure a new bill is shown
            // before they are filled.
            Form oFrm = Open(t);
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            FillLine(oFrm, 1, "8", 3);
            return oFrm;
        }

        /// <summary>
        /// Each MemberData theory runs once per screen type listed here.
        /// </summary>
        public static readonly object[][] Bills =
        {
            new object[] { typeof(Kf_MoveStockBill) }, new object[] { typeof(Kf_MoveStockRequestBill) }, new object[] { typeof(Kf_CheckStockBill) },
            new object[] { typeof(Kf_VirtualStockMoveBill) }, new object[] { typeof(Kf_EntrustCheckStockBill) },
        };

        /// <summary>
        /// Kf_MoveStockRequestBill is left out of the red-bill tests.
        /// </summary>
        public static readonly object[][] RedBills =
        {
            new object[] { typeof(Kf_MoveStockBill) }, new object[] { typeof(Kf_CheckStockBill) },
            new object[] { typeof(Kf_VirtualStockMoveBill) }, new object[] { typeof(Kf_EntrustCheckStockBill) },
        };

        //两行的单据保存后，翻到新单再翻回，值不变
        [Theory, MemberData(nameof(Bills))]
        public void BillWithTwoLinesIsShownAgainAfterSaving(Type t)
        {
            Form oFrm = NewBill(t);
            string sBillNo = BillNo(oFrm);
            Save(oFrm);
            // The success message quotes the number shown before saving, so the saved number
            // matches the displayed one.
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            // Adding a new bill clears the grid and gives a different number, so the first bill is
            // no longer on screen.
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.NotEqual(sBillNo, BillNo(oFrm));
            // Only one bill is saved, so the first bill is that one; reloading it shows values
            // read back from storage.
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, BillNo(oFrm));
            // HMaterNumberCol was never filled by the test, so M8 shows the code was looked up
            // from material id 8.
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("4", Cell(oFrm, 1, "HWHIDCol"));
        }

        //审核后不许修改、删除；反审核；关闭、恢复；作废、恢复正常
        [Theory, MemberData(nameof(Bills))]
        public void CheckedBillRefusesEditAndDelete_CloseAndVoid(Type t)
        {
            Form oFrm = NewBill(t);
            Save(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            // The status codes checked here are 2 after check, 1 after undoing the check, 3 when
            // closed and 4 when voided.
            Assert.Equal(2, Head(oFrm).HBillStatus);
            Assert.Equal("admin", Head(oFrm).HChecker);
            // Only the transfer bill moves stock on check: 2 of material 7 leave warehouse 5 (100
            // to 98) and arrive in warehouse 4 (0 to 2).
            if (t == typeof(Kf_MoveStockBill))
                Assert.Equal(new[] { 98.0, 2.0 }, new[] { Stock(7, 5), Stock(7, 4) });
            Ui.Messages.Clear();
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            // Both edit and delete must be refused, which gives exactly two messages with this
            // prefix.
            Assert.Equal(2, Ui.Messages.FindAll(s => s.StartsWith("此单据已经被审核，不允许")).Count);
            // The head table still holds the one saved bill after the refused delete.
            Assert.Equal(1, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal(1, Head(oFrm).HBillStatus);
            Assert.Equal("", Head(oFrm).HChecker);
            // Undoing the check puts the stock back: 100 in warehouse 5 and 0 in warehouse 4.
            if (t == typeof(Kf_MoveStockBill))
                Assert.Equal(new[] { 100.0, 0.0 }, new[] { Stock(7, 5), Stock(7, 4) });
            Ui.Call(oFrm, "Sub_CheckBill");
            // Closing is done on a checked bill, and Sub_Cancel takes it back to checked status 2.
            Ui.Call(oFrm, "Sub_CloseBill");
            Assert.Equal(3, Head(oFrm).HBillStatus);
            Ui.Call(oFrm, "Sub_Cancel");
            Assert.Equal(2, Head(oFrm).HBillStatus);
            // The check is undone before voiding; restoring the voided bill gives status 1, not 2.
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Ui.Call(oFrm, "Sub_Cancelltion");
            Assert.Equal(4, Head(oFrm).HBillStatus);
            Ui.Call(oFrm, "Sub_AbandonCancelltion");
            Assert.Equal(1, Head(oFrm).HBillStatus);
            // No message from any of these steps may report a failure.
            Assert.Empty(Ui.Messages.FindAll(s => s.Contains("失败")));
        }

        //调拨单审核时调出仓库存不足：不许审核，库存不动
        [Fact]
        public void TransferCheckIsRefusedWhenTheSourceStockIsShort()
        {
            Form oFrm = NewBill(typeof(Kf_MoveStockBill));
            // Row 1 asks for 150 of material 8, but warehouse 5 holds only 100.
            SetCell(oFrm, 1, "HQtyCol", "150");
            Save(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Contains(Ui.Messages, s => s.StartsWith("审核失败!原因:") && s.Contains("库存不足"));
            Assert.Equal(1, Head(oFrm).HBillStatus);
            // Material 7's line of 2 did not move either, so the refused check leaves every line's
            // stock untouched.
            Assert.Equal(new[] { 100.0, 100.0, 0.0 }, new[] { Stock(7, 5), Stock(8, 5), Stock(8, 4) });
        }

        //两张单据翻首张、下张、上张、末张；修改后保存；删除后显示另一张
        [Theory, MemberData(nameof(Bills))]
        public void EditDeleteAndNavigate(Type t)
        {
            Form oFrm = NewBill(t);
            string sFirst = BillNo(oFrm);
            Save(oFrm);
            Ui.Call(oFrm, "Sub_AddBill");
            FillHead(oFrm);
            // The second bill differs from the first in row 0's quantity (4 instead of 2).
            FillLine(oFrm, 0, "7", 4);
            FillLine(oFrm, 1, "8", 3);
            string sSecond = BillNo(oFrm);
            Save(oFrm);
            // The navigation order follows the save order: first, then second, and back.
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sFirst, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Next");
            Assert.Equal(sSecond, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Prev");
            Assert.Equal(sFirst, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(sSecond, BillNo(oFrm));

            // Edit mode must be entered before the changed quantity can be saved.
            Ui.Call(oFrm, "Sub_EditBill");
            SetCell(oFrm, 1, "HQtyCol", "9");
            Save(oFrm);
            // Moving away and back reloads the last bill from storage, so the 9 read back is the
            // stored value.
            Ui.Call(oFrm, "Sub_First");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(9, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));

            // OK answers the delete confirmation.
            Ui.Answer = DialogResult.OK;
            // BillChange is reset first so the check after the delete shows that the delete itself
            // set it.
            Ui.Set(oFrm, "BillChange", false);
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            // After the delete the screen shows the remaining bill, the first one.
            Assert.Equal(sFirst, BillNo(oFrm));
            Assert.Equal(1, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
        }

        //增行、删行（删当前行，存盘只有余下的行）；放弃未保存的新单：表体清空，不存盘
        [Theory, MemberData(nameof(Bills))]
        public void AddAndDeleteLinesThenAbandon(Type t)
        {
            Form oFrm = NewBill(t);
            // The count is taken before the row is added, because the number of rows in a new
            // bill's grid depends on the screen.
            int iRows = Grid(oFrm).RowCount;
            Ui.Click(oFrm, "AddRow_Click");
            Assert.Equal(iRows + 1, Grid(oFrm).RowCount);
            // The current cell picks the row to delete; row 0 holds material 7, so afterwards
            // material 8 moves up to row 0.
            Grid(oFrm).CurrentCell = Grid(oFrm).Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            Ui.Click(oFrm, "DelRow_Click");
            Assert.Equal("8", Cell(oFrm, 0, "HMaterIDCol"));
            // Row 1 is now the empty row that AddRow_Click added.
            Assert.Equal("", Cell(oFrm, 1, "HMaterIDCol"));
            // OK confirms abandoning the unsaved bill.
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "fq_Click");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            // The abandoned bill was never saved, so the head table stays empty.
            Assert.Equal(0, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
        }

        //红字：换红字开新单；委外调整单的红字单数量存为负数，显示时仍为正数
        [Theory, MemberData(nameof(RedBills))]
        public void RedModeStartsARedBill(Type t)
        {
            Form oFrm = NewBill(t);
            // OK confirms switching to red, which discards the bill being entered.
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "redblue_Click");
            Assert.True(Ui.Get<ToolStripButton>(oFrm, "redblue").Checked);
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            // Only the outsourcing adjustment bill continues; for the others the check ends at the
            // cleared grid.
            if (t != typeof(Kf_EntrustCheckStockBill))
                return;
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            Save(oFrm);
            // The stored quantity of the red line is -2, though it was entered as 2.
            Assert.Equal(-2, ClsPub.isDoule(Rows("select HQty from " + Bill(oFrm).MvarItemKeySub).Rows[0][0]));
            // The grid still shows 2, so the sign is applied only when the line is stored.
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }

        //行规则：数量为 0 的行不许保存；期间规则：已结账期间不许保存
        [Theory, MemberData(nameof(Bills))]
        public void ZeroQuantityAndClosedPeriodAreRefused(Type t)
        {
            Form oFrm = NewBill(t);
            // The stock count bill skips the zero-quantity check, because a count may be zero.
            if (t != typeof(Kf_CheckStockBill))   //盘点单的数量可以为 0（盘亏）
            {
                SetCell(oFrm, 1, "HQtyCol", "0");
                // Ui.Call is used instead of Save here, since Save would assert that the save
                // succeeded.
                Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
                // The message counts rows from 1, so grid row 1 is reported as the second row.
                Assert.Contains("第2行，实收数量不能为0或者小于0", Ui.Messages);
                // The quantity is restored so that only the period rule can refuse the next save.
                SetCell(oFrm, 1, "HQtyCol", "3");
            }
            // The count bill is refused by dating it a month back; the other bills are refused by
            // closing the current year and month in Xt_PeriodClose.
            if (t == typeof(Kf_CheckStockBill))   //盘点单：日期在当前期间（启动时按今天定）之前
                Ui.Get<DateTimePicker>(oFrm, "dtpHDate").Value = DateTime.Today.AddMonths(-1);
            else
                Sql("insert into Xt_PeriodClose(HYear,HPeriod) values(" + DateTime.Today.Year + "," + DateTime.Today.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("您选择的日期的会计期间已结账！请与管理员联系", Ui.Messages);
            // Neither refused save stored a head row.
            Assert.Equal(0, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
        }
    
        //复制：当前单据复制成新单号的新单，存盘后两张单据行相同
        [Theory]
        [InlineData(typeof(Kf_MoveStockBill))]
        [InlineData(typeof(Kf_CheckStockBill))]
        [InlineData(typeof(Kf_VirtualStockMoveBill))]
        public void CopyMakesANewBillWithTheSameLines(Type t)
        {
            Form oFrm = NewBill(t);
            string sFirst = BillNo(oFrm);
            Save(oFrm);
            // The copy keeps the lines but gets a new bill number.
            Ui.Call(oFrm, "Sub_CopyBill");
            Assert.NotEqual(sFirst, BillNo(oFrm));
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            Save(oFrm);
            // Two bills of two lines each give 2 head rows and 4 line rows.
            Assert.Equal(2, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
            Assert.Equal(4, Rows("select * from " + Bill(oFrm).MvarItemKeySub).Rows.Count);
        }

        //虚仓调拨单：半个单位的数量照存；表体没有当前格时 F1 什么也不弹，不出错
        [Fact]
        public void VirtualMoveSavesAFractionalQuantityAndIgnoresKeysWithNoCurrentCell()
        {
            Form oFrm = NewBill(typeof(Kf_VirtualStockMoveBill));
            SetCell(oFrm, 1, "HQtyCol", "0.5");
            Save(oFrm);
            // Row 1 of the grid is stored with HEntryID 2, and the half unit is kept.
            Assert.Equal(0.5, ClsPub.isDoule(Rows("select HQty from Kf_VirtualStockMoveBillSub where HEntryID=2").Rows[0][0]));
            var grd = Grid(oFrm);
            // With no current cell the key handler has no row to look up.
            grd.CurrentCell = null;
            int iShown = 0;
            // Every dialog the handler opens is counted and closed, so the assertion after the key
            // press catches any dialog at all.
            Ui.Dialog = f => { iShown++; f.Close(); };
            // The handler is called directly with the grid as sender and an F1 key.
            Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(Keys.F1));
            Assert.Equal(0, iShown);
        }

        //库存：从即时库存选两行填入表体（调出仓、数量为库存），保存审核后库存调到调入仓
        [Fact]
        public void StockPickFillsLinesFromOnHandStock()
        {
            Form oFrm = Open(typeof(Kf_MoveStockBill));
            // The first two rows of the pick list are ticked; the asserts after the click expect
            // them to be materials 7 and 8 in that order.
            Ui.Pick(tb => { tb.Rows[0]["选择"] = true; tb.Rows[1]["选择"] = true; return true; });
            Ui.Click(oFrm, "kc_Click");
            Assert.Equal(new[] { "7", "8" }, new[] { Cell(oFrm, 0, "HMaterIDCol"), Cell(oFrm, 1, "HMaterIDCol") });
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            // The picked lines carry the outbound warehouse and its on-hand quantity, 100, from
            // the stock list.
            Assert.Equal("5", Cell(oFrm, 1, "HSCWHIDCol"));
            Assert.Equal(100, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            FillHead(oFrm);
            // The pick does not fill the inbound warehouse, so it is set by hand before saving.
            SetCell(oFrm, 0, "HWHIDCol", "4");
            SetCell(oFrm, 1, "HWHIDCol", "4");
            Save(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            // The whole 100 of material 8 moves from warehouse 5 to warehouse 4.
            Assert.Equal(new[] { 0.0, 100.0 }, new[] { Stock(8, 5), Stock(8, 4) });
        }

        //盘点单：表体物料 F7 选物料，行上带出表头仓库和该仓库的账存数量（即时库存）
        [Fact]
        public void StockCountMaterialPickShowsTheBookQuantity()
        {
            Form oFrm = Open(typeof(Kf_CheckStockBill));
            // The header warehouse is set through Tag before the pick, because the line takes its
            // warehouse and book quantity from it.
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "5";
            Ui.Pick(tb => { foreach (DataRow r in tb.Select("HNumber='M8'")) r["选择"] = true; return true; });
            // Sub_GridKey is called with the F7 key code, row 0, the material number column and a
            // fresh editing control.
            Ui.Call(oFrm, "Sub_GridKey", (int)Keys.F7, 0, Col(oFrm, "HMaterNumberCol"), new DataGridViewTextBoxEditingControl());
            Assert.Equal("8", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.Equal("5", Cell(oFrm, 0, "HWHIDCol"));
            // The book quantity is warehouse 5's on-hand stock of material 8, 100.
            Assert.Equal(100, ClsPub.isDoule(Cell(oFrm, 0, "HQtyMustCol")));
        }

        //源单：调拨单从产品入库单选行（源单类型的“产品入库单”在换过红蓝字后才列出，界面上只有选单按钮）
        [Fact]
        public void TransferPicksProductInLines()
        {
            Form oFrm = Open(typeof(Kf_MoveStockBill));
            // One product-in line: material 8 in warehouse 5, 10 received and 4 already issued.
            Sql("insert into IF_ProductInBillList(hmainid,hsubid,HBillType,单据号,HMaterID,物料代码,物料名称,HUnitID,HWhID,实收数量,出库数量,批次) values(3,1,'1202','PI03',8,'M8','铝板',1,5,10,4,'')");
            Ui.Answer = DialogResult.OK;
            // Switching twice returns to blue, and only after a switch does the source type list
            // offer the product-in bill.
            Ui.Click(oFrm, "redblue_Click");
            Ui.Click(oFrm, "redblue_Click");
            Assert.Equal("产品入库单", Ui.Get<ComboBox>(oFrm, "cmbSourceBillType1").Text);
            Ui.Pick(tb => { foreach (DataRow r in tb.Rows) r["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
            Assert.Equal("8", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.Equal("PI03", Cell(oFrm, 0, "HSourceBillNoCol"));
            // Only one source line was picked, so row 1 stays empty.
            Assert.Equal("", Cell(oFrm, 1, "HMaterIDCol"));
        }

        //源单：委外调整单的四种源单各选一行（新单只列发货通知单；换红蓝字后蓝字列发货通知单、销售订单，红字列退货通知单、蓝字销售出库单）
        [Theory]
        [InlineData("发货通知单", "insert into Xs_SeOutStockBillList(hmainid,hsubid,HBillType,单据号,HMaterID,HUnitID,数量,出库数量) values(3,1,'1402','SRC3',8,1,5,0)")]
        [InlineData("退货通知单", "insert into Xs_SeOutStockBackBillList(hmainid,hsubid,HBillType,单据号,HMaterID,HUnitID,数量,退库数量) values(3,1,'1403','SRC3',8,1,5,0)")]
        [InlineData("蓝字销售出库单", "insert into Kf_SellOutBillMain(HInterID,HBillNo,HRedBlueFlag) values(3,'SRC3',0);insert into Kf_SellOutBillSub(HInterID,HEntryID,HMaterID,HUnitID,HQty,HRelationQty) values(3,1,8,1,5,0)")]
        [InlineData("销售订单", "insert into Xs_SeOrderBillList(hmainid,hsubid,单据类型,单据号,HMaterID,HUnitID,未发数量) values(3,1,'1401','SRC3',8,1,5)")]
        public void EntrustCheckPicksEachSourceType(string sType, string sSQL)
        {
            Form oFrm = Open(typeof(Kf_EntrustCheckStockBill));
            // The sales-out case holds two statements separated by ';', which are run one at a
            // time.
            foreach (string s in sSQL.Split(';'))
                Sql(s);
            Ui.Answer = DialogResult.OK;
            // The switch count picks the list that holds the source type: 0 for 发货通知单, 2 (back to
            // blue) for 销售订单, and 1 (red) for the other two.
            for (int i = 0; i < (sType == "销售订单" ? 2 : sType == "发货通知单" ? 0 : 1); i++)
                Ui.Click(oFrm, "redblue_Click");
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = sType;
            // Reading the Text back confirms the combo accepted the type in the current mode.
            Assert.Equal(sType, Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text);
            // Messages from the mode switches are cleared, so only the source pick's messages are
            // checked.
            Ui.Messages.Clear();
            Ui.Pick(tb => { foreach (DataRow r in tb.Rows) r["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal("8", Cell(oFrm, 0, "HMaterIDCol"));
            // The source id 3 is the hmainid or HInterID given to every seeded source row.
            Assert.Equal("3", Cell(oFrm, 0, "HSourceInterIDCol"));
        }

        //条码页：显示本单扫描的条码；删码删除当前一条（审核后不许删）
        [Theory]
        [InlineData(typeof(Kf_MoveStockBill))]
        [InlineData(typeof(Kf_VirtualStockMoveBill))]
        public void BarcodeTabShowsScannedCodesAndDeletesOne(Type t)
        {
            Form oFrm = NewBill(t);
            Save(oFrm);
            long lInterID = Head(oFrm).HInterID;
            string sScheme = Bill(oFrm).MvarItemKeySubScheme;
            // Two barcodes are written for the saved bill's HInterID, one per line, straight into
            // its barcode table.
            Sql("insert into " + sScheme + "(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values(" + lInterID + ",1,'BC01',7,1,4),(" + lInterID + ",2,'BC02',8,1,4)");
            Ui.Click(oFrm, "tm_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            // Column 6 of the barcode grid holds the barcode.
            Assert.Equal(new[] { "BC01", "BC02" }, new[] { ClsPub.isStrNull(grdSub.Rows[0].Cells[6].Value), ClsPub.isStrNull(grdSub.Rows[1].Cells[6].Value) });
            // Only the transfer bill goes on to delete barcodes.
            if (t != typeof(Kf_MoveStockBill))
                return;
            // The current row picks the barcode to delete, so BC02 goes and BC01 stays.
            grdSub.CurrentCell = grdSub.Rows[1].Cells[6];
            Ui.Click(oFrm, "deltm_Click");
            Assert.Contains("删除成功！", Ui.Messages);
            Assert.Equal("BC01", ClsPub.isStrNull(Rows("select HBarCode from " + sScheme).Rows[0][0]));
            Assert.Equal(1, Rows("select * from " + sScheme).Rows.Count);
            // After the check the same delete is refused and the one remaining row stays.
            Ui.Call(oFrm, "Sub_CheckBill");
            grdSub.CurrentCell = grdSub.Rows[0].Cells[6];
            Ui.Click(oFrm, "deltm_Click");
            Assert.Contains("不能删除已审核的单据！", Ui.Messages);
            Assert.Equal(1, Rows("select * from " + sScheme).Rows.Count);
        }

        //表体 F1/F2/F3/F12：当前行物料的采购入库、销售出库、出入库记录和即时库存
        [Theory]
        [InlineData(typeof(Kf_MoveStockBill))]
        [InlineData(typeof(Kf_MoveStockRequestBill))]
        [InlineData(typeof(Kf_VirtualStockMoveBill))]
        public void FunctionKeysShowTheLineMaterialRecords(Type t)
        {
            Form oFrm = NewBill(t);
            //调拨单的 F12 读接口库存
            Sql("insert into IF_ICInventoryList(HMaterID,物料代码,HWhID,HSPID,批次,即时库存) values(7,'M7',5,0,'',100)");
            var grd = Grid(oFrm);
            // Row 0 holds material 7, so every key looks up that material.
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            AssertFunctionKeyRecords(oFrm, grd);
        }

        //表体当前行按 F1、F2、F3、F12：依次弹出采购入库、销售出库、出入库记录和及时库存（一行），不出消息
        internal static void AssertFunctionKeyRecords(Form oFrm, DataGridView grd)
        {
            var oCaptions = new System.Collections.Generic.List<string>();
            int iStockRows = -1;
            // Only report windows are recorded and closed; their captions are collected in the
            // order they appear.
            Ui.Dialog = f =>
            {
                if (!(f is BLL.Gy_ReportQuery)) return;
                oCaptions.Add(f.Text);
                // The row count is read before the window is closed.
                if (f.Text == "及时库存") iStockRows = Ui.Get<DataGridView>(f, "grdMain").RowCount;
                f.Close();
            };
            // The keys are pressed in the order the expected captions are listed.
            foreach (Keys k in new[] { Keys.F1, Keys.F2, Keys.F3, Keys.F12 })
                Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(k));
            Assert.Equal(new[] { "采购入库记录", "销售出库记录", "出入库记录", "及时库存" }, oCaptions);
            Assert.Empty(Ui.Messages);
            // -1 would mean the stock window never appeared.
            Assert.Equal(1, iStockRows);
        }

        //预览、打印：选模板，表头和各行写到模板旁的 .txt
        [Theory]
        [InlineData(typeof(Kf_MoveStockBill))]
        [InlineData(typeof(Kf_MoveStockRequestBill))]
        [InlineData(typeof(Kf_VirtualStockMoveBill))]
        [InlineData(typeof(Kf_EntrustCheckStockBill))]
        public void PreviewAndPrintWriteTheBill(Type t)
        {
            Form oFrm = NewBill(t);
            string sBillNo = BillNo(oFrm);
            Save(oFrm);
            AssertPreviewAndPrint(oFrm, sBillNo, "铝板");
        }

        //调拨申请单预览：业务员一栏是业务员框的名字，不是往来单位
        [Fact]
        public void MoveRequestPreviewPrintsTheSalesman()
        {
            Form oFrm = NewBill(typeof(Kf_MoveStockRequestBill));
            Save(oFrm);
            AssertPreviewPrintsTheSalesman(oFrm);
        }

        //往来单位、业务员各填一个名字后预览：模板（ModName.grf）旁的 .txt 里业务员是业务员框的名字
        internal static void AssertPreviewPrintsTheSalesman(Form oFrm)
        {
            // Text is set directly here, not Tag, so the preview can only print the names typed
            // into the boxes.
            Ui.Get<TextBox>(oFrm, "txtHSupID").Text = "往来甲";
            Ui.Get<TextBox>(oFrm, "txtHEmpID").Text = "业务员乙";
            // ModName is a static field naming the template; the output is written beside it as
            // ModName.grf.txt under Tmp.
            string sFile = Path.Combine(ClsPub.AppPath, "Tmp", oFrm.GetType().GetField("ModName").GetValue(null) + ".grf.txt");
            // The old file is deleted so the assertion reads only what this preview wrote.
            File.Delete(sFile);
            // The template dialog is answered with Sub_OK to accept the template it offers.
            Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
            Ui.Click(oFrm, "yl_Click");
            Assert.Contains("业务员=业务员乙", File.ReadAllText(sFile));
        }

        //预览和打印各写一次模板（ModName.grf）旁的 .txt：有单据号和物料
        internal static void AssertPreviewAndPrint(Form oFrm, string sBillNo, string sMater)
        {
            string sFile = Path.Combine(ClsPub.AppPath, "Tmp", oFrm.GetType().GetField("ModName").GetValue(null) + ".grf.txt");
            // Preview and print run separately, each against a deleted file, so each must write
            // the output itself.
            foreach (string sHandler in new[] { "yl_Click", "dy_Click" })
            {
                File.Delete(sFile);
                Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
                Ui.Click(oFrm, sHandler);
                string sText = File.ReadAllText(sFile);
                Assert.Contains("单据号=" + sBillNo, sText);
                Assert.Contains(sMater, sText);
            }
        }

        //同一数据库上再开一次屏幕（用户重新打开）
        static Form Reopen(Form oFrm)
        {
            // The screen is created directly rather than through Ui.Open, so the database and
            // saved settings are kept.
            oFrm.Close();
            var oNew = (Form)Activator.CreateInstance(oFrm.GetType());
            oNew.Show();
            // Pumping lets Load run, which is where the saved layout would be read back.
            Ui.Pump();
            // A new bill is started if the reopened screen shows none, as Open does.
            if (Grid(oNew).RowCount == 0)
                Ui.Click(oNew, "xz_Click");
            return oNew;
        }

        //保存列宽：重新打开仍是保存的列宽；默认列宽恢复原样
        [Theory, MemberData(nameof(Bills))]
        public void ColumnWidthIsSavedAndReset(Type t)
        {
            Form oFrm = Open(t);
            int iCol = Col(oFrm, "HMaterNumberCol");
            // The width is changed in code, then bclk_Click saves the layout.
            Grid(oFrm).Columns[iCol].Width = 150;
            Ui.Click(oFrm, "bclk_Click");
            oFrm = Reopen(oFrm);
            Assert.Equal(150, Grid(oFrm).Columns[iCol].Width);
            // mrlk_Click puts back the default width of 100.
            Ui.Click(oFrm, "mrlk_Click");
            Assert.Equal(100, Grid(oFrm).Columns[iCol].Width);
            // Reopening after the reset still shows 100, so the reset is saved too.
            oFrm = Reopen(oFrm);
            Assert.Equal(100, Grid(oFrm).Columns[iCol].Width);
        }

        //隐藏列设置（菜单或按钮）：勾选的列隐藏，重新打开仍隐藏
        [Theory]
        [InlineData(typeof(Kf_MoveStockBill), "隐藏列设置ToolStripMenuItem_Click")]
        [InlineData(typeof(Kf_MoveStockRequestBill), "隐藏列设置ToolStripMenuItem_Click")]
        [InlineData(typeof(Kf_CheckStockBill), "隐藏列设置ToolStripMenuItem_Click")]
        [InlineData(typeof(Kf_VirtualStockMoveBill), "yc_Click")]
        [InlineData(typeof(Kf_EntrustCheckStockBill), "yc_Click")]
        public void HiddenColumnStaysHidden(Type t, string sHandler)
        {
            Form oFrm = Open(t);
            // The hidden column is the material name, chosen by its grid index.
            int iCol = Col(oFrm, "HMaterNameCol");
            Ui.Dialog = f =>
            {
                if (!(f is BLL.Gy_GridView_Hide)) return;
                // Checking item iCol assumes the list holds the columns in grid order.
                Ui.Get<CheckedListBox>(f, "lstCol").SetItemChecked(iCol, true);
                Ui.Call(f, "Sub_Save");
            };
            Ui.Click(oFrm, sHandler);
            Assert.False(Grid(oFrm).Columns[iCol].Visible);
            oFrm = Reopen(oFrm);
            Assert.False(Grid(oFrm).Columns[iCol].Visible);
            // Another column stays visible, so only the checked column was hidden.
            Assert.True(Grid(oFrm).Columns[Col(oFrm, "HMaterNumberCol")].Visible);
        }

        //淘宝仓需求：查询列出需求；选中一行生成ERP计划订单（ERP 的下一个内码、单据号）；删除选中的需求
        [Fact]
        public void DemandListCreatesPlannedOrdersAndDeletesRows()
        {
            var oFrm = Ui.Open<Kf_UnCheckMoveStockBill_TB>();
            // Only IF_Material is seeded, because this screen is opened through Ui.Open and not
            // the Open helper.
            Sql("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板'),(8,'M8','铝板')");
            Sql("insert into K3_Kf_MoveStockBill_Tmp(HMaterID,HWHID,HQty,HDate) values(7,4,5,'2026-12-01'),(8,4,6,'2026-12-02')");
            Ui.Click(oFrm, "cx_Click");
            // An extra pump gives the query time to fill the grid.
            Ui.Pump();
            Assert.Equal(2, Grid(oFrm).RowCount);
            Assert.Equal("铝板", ClsPub.isStrNull(Grid(oFrm).Rows[1].Cells["物料名称"].Value));
            // Row 1 is selected both times, so both orders are generated from the same demand row.
            for (int i = 1; i <= 2; i++)
            {
                Grid(oFrm).ClearSelection();
                Grid(oFrm).CurrentCell = Grid(oFrm).Rows[1].Cells["物料代码"];
                Grid(oFrm).Rows[1].Selected = true;
                Ui.Answer = DialogResult.OK;
                Ui.Click(oFrm, "RW_Click");
                Assert.Contains("生成预测单成功！", Ui.Messages);
            }
            DataTable t = Rows("select FInterID,FBillNo,FItemID,FQty,HSourceItemID from K3_Sc_PPOrder order by FInterID");
            Assert.Equal(2, t.Rows.Count);
            // The first order comes from row 1: material 8 with quantity 6, inter id 1001 and bill
            // number "1".
            Assert.Equal(new object[] { 1001L, "1", 8L, 6.0, 2L }, new object[] { ClsPub.isLong(t.Rows[0][0]), ClsPub.isStrNull(t.Rows[0][1]), ClsPub.isLong(t.Rows[0][2]), ClsPub.isDoule(t.Rows[0][3]), ClsPub.isLong(t.Rows[0][4]) });
            // The second order takes the next inter id and bill number, 1002 and "2".
            Assert.Equal(new object[] { 1002L, "2" }, new object[] { ClsPub.isLong(t.Rows[1][0]), ClsPub.isStrNull(t.Rows[1][1]) });

            // Row 0 is material 7's demand, so the row left afterwards is material 8's.
            Grid(oFrm).ClearSelection();
            Grid(oFrm).CurrentCell = Grid(oFrm).Rows[0].Cells["物料代码"];
            Grid(oFrm).Rows[0].Selected = true;
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("删除成功！", Ui.Messages);
            Assert.Equal(8, ClsPub.isLong(Rows("select HMaterID from K3_Kf_MoveStockBill_Tmp").Rows[0][0]));
            Assert.Equal(1, Rows("select * from K3_Kf_MoveStockBill_Tmp").Rows.Count);

            //预览、打印：本窗体的报表不取数（取数事件为空），只生成空的输出
            string sFile = Path.Combine(ClsPub.AppPath, "Tmp", ".grf.txt");
            // Only the existence of the file is checked, since the report writes no bill data.
            foreach (string sHandler in new[] { "view_Click", "dy_Click" })
            {
                File.Delete(sFile);
                Ui.Click(oFrm, sHandler);
                Assert.True(File.Exists(sFile));
            }
        }
    }
}
