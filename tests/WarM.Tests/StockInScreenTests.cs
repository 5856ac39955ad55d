/*
 * Drives the stock-in bill screens end to end through their own methods and event handlers, then
 * checks what they show, what message texts they raise and what they write to the database. Each
 * test opens a screen with Open, which resolves the form type by name and seeds shared base
 * records. It fills the header and two lines with Fill, usually saves through SaveNew, and then
 * calls the form's private methods and click handlers by name through Ui. The small helpers Col,
 * Cell, Table, Status and InterID read a screen's static column indexes and its BillOld model by
 * reflection, so one Theory can run against every screen that declares the same member names. Rows
 * and Cn open a fresh ClsCN per query to check the stored rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    public class StockInScreenTests
    {
        //其他入库单：两行的单据保存后，翻到别处再翻回来，值不变
        [Fact]
        public void OtherInBillWithTwoLinesIsShownAgainAfterSaving()
        {
            // The generic Ui.Open is used directly here because the type is known at compile time.
            // The Theory tests go through Open(string) instead.
            var oFrm = Ui.Open<Kf_OtherInBill>();
            // Only material 7 is seeded, in Gy_Material and without a unit. The existing comment
            // on Open says this screen reads the Gy_ tables, and both lines below refer to this
            // one material.
            new ClsCN().RunProc("insert into Gy_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            // Header choices are set through the Tag of each text box rather than its Text. The
            // save then sees IDs 1 to 4 without going through a picker.
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "2";
            Ui.Get<TextBox>(oFrm, "txtHSecManagerID").Tag = "3";
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Fills rows 0 and 1, both with material 7, and with quantities i + 2. Row 0 gets 2
            // and row 1 gets 3.
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Kf_OtherInBill.HMaterIDCol].Value = "7";
                grd.Rows[i].Cells[Kf_OtherInBill.HUnitIDCol].Value = "1";
                grd.Rows[i].Cells[Kf_OtherInBill.HQtyCol].Value = (i + 2).ToString();
                grd.Rows[i].Cells[Kf_OtherInBill.HWHIDCol].Value = "4";
            }
            // The bill number is read before saving, because the save message and the later
            // navigation are both checked against this value.
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            // Sub_SaveBill is invoked by reflection and returns a boxed bool. The cast throws if
            // it returns anything else.
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);

            // Starting a new bill must clear the grid. This shows that the values checked after
            // Sub_First come from reloading the stored bill, not from the grid left over before
            // the save.
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_OtherInBill.HMaterIDCol].Value));
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            // Row 1 is the second line. It must show number M7, looked up from material ID 7, and
            // quantity 3 from i + 2 with i = 1.
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[1].Cells[Kf_OtherInBill.HMaterNumberCol].Value));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(grd.Rows[1].Cells[Kf_OtherInBill.HQtyCol].Value));
        }

        #region 各入库单共用的操作
        //按类名打开入库单界面，放入基础资料
        static Form Open(string sScreen)
        {
            // The screen name is prefixed with "WarM." and looked up in the assembly that holds
            // Kf_OtherInBill. An unknown name makes GetType return null, and MakeGenericMethod
            // then throws.
            Type t = typeof(Kf_OtherInBill).Assembly.GetType("WarM." + sScreen);
            // Ui.Open<T> is a generic method, so it is closed over the runtime type with
            // MakeGenericMethod and invoked as a static method with no arguments.
            Form oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            Pub_Class.ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //图片、模板在测试输出目录
            ClsCN oCn = new ClsCN();
            //采购、产品入库和入库申请读接口资料（IF_），其他入库和虚仓入库读 Gy_
            foreach (string sPre in new[] { "Gy_", "IF_" })
            {
                // The same IDs go into both prefixes: materials 7 and 8 with unit 1, unit 1, and
                // ID 4 for warehouse, employee, department and supplier. The "4" tags that Fill
                // writes and the "1" unit it writes resolve to these records on either kind of
                // screen.
                oCn.RunProc("insert into " + sPre + "Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1)");
                oCn.RunProc("insert into " + sPre + "Material(HItemID,HNumber,HName,HUnitID) values(8,'M8','铜管',1)");
                oCn.RunProc("insert into " + sPre + "Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
                oCn.RunProc("insert into " + sPre + "Warehouse(HItemID,HNumber,HName) values(4,'W4','原料仓')");
                oCn.RunProc("insert into " + sPre + "Employee(HItemID,HNumber,HName) values(4,'E4','张三')");
                oCn.RunProc("insert into " + sPre + "Department(HItemID,HNumber,HName) values(4,'D4','仓储部')");
                oCn.RunProc("insert into " + sPre + "Supplier(HItemID,HNumber,HName) values(4,'S4','甲供应商')");
            }
            return oFrm;
        }

        /// <summary>
        /// Column indexes are public static short fields on each form class, for example HQtyCol.
        /// GetField with default flags finds only public members, so a missing or non-public name
        /// gives null and a NullReferenceException.
        /// </summary>
        static short Col(Form oFrm, string sCol)
        {
            return (short)oFrm.GetType().GetField(sCol).GetValue(null);
        }

        /// <summary>
        /// Reads one cell of grdMain by row number and column-field name, so a Theory can use the
        /// same code for every screen.
        /// </summary>
        static object Cell(Form oFrm, int iRow, string sCol)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value;
        }

        //表头必录项（界面有的）和两行：物料7数量2、物料8数量3
        static void Fill(Form oFrm)
        {
            // Only header boxes the screen actually declares get a value. The field lookup returns
            // null for a name the form lacks, so, for example, a screen without txtHSupID is
            // skipped instead of failing.
            foreach (string s in new[] { "txtHDeptID", "txtHKeeperID", "txtHSecManagerID", "txtHWHID", "txtHSupID" })
                if (oFrm.GetType().GetField(s, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) != null)
                    Ui.Get<TextBox>(oFrm, s).Tag = "4";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Col(oFrm, "HMaterIDCol")].Value = (7 + i).ToString();
                grd.Rows[i].Cells[Col(oFrm, "HUnitIDCol")].Value = "1";
                grd.Rows[i].Cells[Col(oFrm, "HQtyCol")].Value = (i + 2).ToString();
                grd.Rows[i].Cells[Col(oFrm, "HWHIDCol")].Value = "4";
            }
        }

        //新单：填好后保存
        static string SaveNew(Form oFrm)
        {
            Fill(oFrm);
            // The number shown before saving is the one expected in the save message and when the
            // bill is shown again.
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            // If saving fails, the collected message texts, joined with "|", become the assertion
            // message, so the refusal reason shows in the test output.
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            return sBillNo;
        }

        static ClsCN Cn()
        {
            return new ClsCN();
        }

        static DataTable Rows(string sSQL)
        {
            // Runs the query through a new connection object and returns the first table of the
            // result, named "t".
            return Cn().RunProcReturn(sSQL, "t").Tables[0];
        }

        static string Table(Form oFrm, string sField)
        {
            // BillOld is a public instance field on the form. Its MvarItemKey and MvarItemKeySub
            // string fields name the header and line tables, which lets the SQL checks work for
            // every screen.
            object oBill = oFrm.GetType().GetField("BillOld").GetValue(oFrm);
            return (string)oBill.GetType().GetField(sField).GetValue(oBill);
        }

        static int Status(Form oFrm)
        {
            // Convert.ToInt32 accepts the field whether it is declared as an int or as an enum,
            // because the value arrives boxed as object.
            return Convert.ToInt32(oFrm.GetType().GetField("BillStatus").GetValue(oFrm));
        }
        #endregion

        //两行的单据保存后，翻到别处再翻回来，值不变（其他入库单见上）
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void BillWithTwoLinesIsShownAgainAfterSaving(string sScreen)
        {
            Form oFrm = Open(sScreen);
            string sBillNo = SaveNew(oFrm);
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);

            Ui.Call(oFrm, "Sub_AddBill");
            // A fresh bill must have an empty material ID in row 0. isStrNull is used so that a
            // null cell compares as "".
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterIDCol")));
            // Sub_Last is used here instead of Sub_First, so the test expects the bill just saved
            // to be the last one in the table.
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            // Row 1 holds material 8 from Fill, so its number must reload as M8, with quantity 3.
            Assert.Equal("M8", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 1, "HMaterNumberCol")));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            // Checks that the header keeper is stored and reloaded as ID "4", not only the lines.
            Assert.Equal("4", Pub_Class.ClsPub.isStrNull(Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag));
        }

        //虚仓入库单：半个单位的数量照存
        [Fact]
        public void VirtualStockInBillSavesAFractionalQuantity()
        {
            Form oFrm = Open("Kf_VirtualStockInBill");
            Fill(oFrm);
            // The second line's quantity is changed to 0.5 after Fill has written 3, so the save
            // must keep the fraction rather than round it.
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[1].Cells[Kf_VirtualStockInBill.HQtyCol].Value = "0.5";
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            // The second grid line is expected in the line table under HEntryID 2.
            Assert.Equal(0.5, Pub_Class.ClsPub.isDoule(Rows("select HQty from Kf_VirtualStockInBillSub where HEntryID=2").Rows[0][0]));
        }

        //审核后的单据不许修改、删除；反审核后可以修改、删除
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void CheckedBillRefusesEditAndDeleteUntilUnchecked(string sScreen)
        {
            Form oFrm = Open(sScreen);
            string sBillNo = SaveNew(oFrm);
            // Before the check, the test confirms that the checker box shows "admin", the operator
            // this test environment runs as.
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Equal("admin", Ui.Get<Control>(oFrm, "txtHChecker").Text);
            // Messages are cleared so the next assertion matches exactly the two refusals from the
            // edit and delete attempts, in that order.
            Ui.Messages.Clear();
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Equal(new[] { "此单据已经被审核，不允许修改", "此单据已经被审核，不允许删除" }, Ui.Messages);
            // The refused edit must leave BillStatus at 1. After unchecking, Sub_EditBill is
            // expected to move it to 2.
            Assert.Equal(1, Status(oFrm));

            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal("", Ui.Get<Control>(oFrm, "txtHChecker").Text);
            Ui.Call(oFrm, "Sub_EditBill");
            Assert.Equal(2, Status(oFrm));
            // The edit is abandoned before deleting, so the delete acts on the stored bill and not
            // on a bill still in edit.
            Ui.Call(oFrm, "Sub_AbandonBill");
            // Ui.Answer is the reply given to the confirmation dialog, so the delete goes ahead.
            Ui.Answer = DialogResult.OK;
            // BillChange is forced to false first, so the assertion after the delete proves that
            // the delete itself set it to true.
            Ui.Set(oFrm, "BillChange", false);
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            // Both the header table and the line table must be empty afterwards. This is the only
            // bill created in this test.
            Assert.Equal(0, Rows("select * from " + Table(oFrm, "MvarItemKey")).Rows.Count);
            Assert.Equal(0, Rows("select * from " + Table(oFrm, "MvarItemKeySub")).Rows.Count);
        }

        //反审核看审核人：别人制单、当前操作员审核的单据可以反审核
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void BillMadeByAnotherCanBeUncheckedByItsChecker(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            // The maker is rewritten directly in the header table without a WHERE clause. This
            // touches every row, which here is only the bill just saved. The form is then reloaded
            // so it shows the other maker.
            Cn().RunProc("update " + Table(oFrm, "MvarItemKey") + " set HMaker='李四'");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal("李四", Ui.Get<Control>(oFrm, "txtHMaker").Text);
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Equal("admin", Ui.Get<Control>(oFrm, "txtHChecker").Text);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            // The check is that the refusal text is absent, not that a success message appears.
            // The cleared checker box on the next line confirms that the uncheck took effect.
            Assert.DoesNotContain("当前操作员与审核人不一致，不允许反审核！", Ui.Messages);
            Assert.Equal("", Ui.Get<Control>(oFrm, "txtHChecker").Text);
        }

        //红字：保存的数量为负
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        public void RedModeSavesNegativeQuantities(string sScreen)
        {
            Form oFrm = Open(sScreen);
            // The red/blue toggle asks for confirmation. Answering OK in advance lets
            // redblue_Click switch to red mode.
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "redblue_Click");
            // Fill still enters positive 2 and 3. The stored rows must hold -2 and -3, so the
            // screen negates the quantities when it saves in red mode.
            SaveNew(oFrm);
            DataTable t = Rows("select HQty from " + Table(oFrm, "MvarItemKeySub") + " order by HEntryID");
            Assert.Equal(-2, Pub_Class.ClsPub.isDoule(t.Rows[0][0]));
            Assert.Equal(-3, Pub_Class.ClsPub.isDoule(t.Rows[1][0]));
            Ui.Call(oFrm, "Sub_Last");
            // The header model sits in BillOld.omodel. Its HRedBlueFlag must come back as true
            // after the bill is reloaded from the database.
            object oBill = oFrm.GetType().GetField("BillOld").GetValue(oFrm);
            object oMain = oBill.GetType().GetField("omodel").GetValue(oBill);
            Assert.True((bool)oMain.GetType().GetField("HRedBlueFlag").GetValue(oMain));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));   //红字单显示为正数
            // The red/blue toolbar button must also reflect the reloaded flag.
            Assert.True(Ui.Get<ToolStripButton>(oFrm, "redblue").Checked);
        }

        //关闭/反关闭、作废/撤销作废（“其他”菜单）：单据状态和关闭人、作废人
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void CloseReopenVoidAndUnvoid(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            // Reads HBillStatus from the header table. Only one bill exists, so row 0 is that
            // bill.
            string sMain = "select HBillStatus from " + Table(oFrm, "MvarItemKey");
            // These steps go through the menu click handlers by name, not through the Sub_
            // methods. Closing is done on a checked bill, and voiding is done only after
            // unchecking.
            Ui.Click(oFrm, "审核ToolStripMenuItem_Click");
            Ui.Click(oFrm, "关闭ToolStripMenuItem_Click");
            // The expected stored status values are 3 after closing, 2 after reopening, 4 after
            // voiding and 1 after undoing the void.
            Assert.Equal(3, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("admin", Ui.Get<Control>(oFrm, "txtHCloseMan").Text);
            Ui.Click(oFrm, "反关闭ToolStripMenuItem_Click");
            Assert.Equal(2, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("", Ui.Get<Control>(oFrm, "txtHCloseMan").Text);
            Ui.Click(oFrm, "反审核ToolStripMenuItem_Click");
            Ui.Click(oFrm, "作废ToolStripMenuItem_Click");
            Assert.Equal(4, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("admin", Ui.Get<Control>(oFrm, "txtHDeleteMan").Text);
            Ui.Click(oFrm, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal(1, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            // Ui.Messages is searched for any text containing "失败" or "不允许". This ensures that no
            // step in the sequence was refused or reported as failed.
            Assert.Empty(Ui.Messages.FindAll(s => s.Contains("失败") || s.Contains("不允许")));
        }

        static long InterID(Form oFrm)
        {
            object oBill = oFrm.GetType().GetField("BillOld").GetValue(oFrm);
            object oMain = oBill.GetType().GetField("omodel").GetValue(oBill);
            // HInterID is unboxed straight to long, so the cast throws if the model declares it
            // with any other type.
            return (long)oMain.GetType().GetField("HInterID").GetValue(oMain);
        }

        //源单类型下拉框选中一项
        static void Source(Form oFrm, string sType)
        {
            ComboBox cmb = Ui.Get<ComboBox>(oFrm, "cmbSourceBillType");
            // IndexOf returns -1 when the text is not in the list, and setting SelectedIndex to -1
            // clears the selection. A misspelled source type therefore shows up later as an empty
            // grid, not as an exception.
            cmb.SelectedIndex = cmb.Items.IndexOf(sType);
        }

        //翻单：首张、下张、上张、末张
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void FirstPreviousNextAndLastBill(string sScreen)
        {
            Form oFrm = Open(sScreen);
            string sA = SaveNew(oFrm);
            // The grid is cleared before the second bill is filled, so bill B is saved as a
            // separate record with the same two lines.
            Ui.Call(oFrm, "Sub_AddBill");
            string sB = SaveNew(oFrm);
            TextBox txtNo = Ui.Get<TextBox>(oFrm, "txtHBillNo");
            // Four navigation handlers are clicked in turn. The expected numbers A, B, A, B match
            // the first, next, previous and last order that the test's own comment describes.
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal(sA, txtNo.Text);
            Ui.Click(oFrm, "xyz_Click");
            Assert.Equal(sB, txtNo.Text);
            Ui.Click(oFrm, "syz_Click");
            Assert.Equal(sA, txtNo.Text);
            Ui.Click(oFrm, "mz_Click");
            Assert.Equal(sB, txtNo.Text);
            // After the last move, the lines must also be reloaded, not only the header number.
            Assert.Equal("M8", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 1, "HMaterNumberCol")));
        }

        //复制单据：新单号、同样的行，保存为另一张单
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void CopyMakesANewBillWithTheSameLines(string sScreen)
        {
            Form oFrm = Open(sScreen);
            string sA = SaveNew(oFrm);
            // The copy starts from the stored bill reloaded with Sub_Last.
            Ui.Call(oFrm, "Sub_Last");
            Ui.Click(oFrm, "复制单据ToolStripMenuItem_Click");
            string sB = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            // The copy must get a new bill number, different from A, before it is saved.
            Assert.NotEqual(sA, sB);
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            // After saving the copy there are 2 header rows and 4 line rows, because each bill has
            // the two lines from Fill.
            Assert.Equal(2, Rows("select * from " + Table(oFrm, "MvarItemKey")).Rows.Count);
            Assert.Equal(4, Rows("select * from " + Table(oFrm, "MvarItemKeySub")).Rows.Count);
        }

        //保存的规则：数量为0的行、没选保管员、已结账的期间，都不许保存
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void SaveRefusesZeroQuantityMissingKeeperAndClosedPeriod(string sScreen)
        {
            Form oFrm = Open(sScreen);
            Fill(oFrm);
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Col(oFrm, "HQtyCol")].Value = "0";
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Col(oFrm, "HQtyCol")].Value = "2";
            // Second attempt: the quantity is restored and the keeper tag is emptied.
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "";
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "4";
            DateTime d = Ui.Get<DateTimePicker>(oFrm, "dtpHDate").Value;
            // Third attempt: the keeper is restored, and the year and month of the bill's date are
            // recorded as a closed period.
            Cn().RunProc("insert into Xt_PeriodClose(HYear,HPeriod) values(" + d.Year + "," + d.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            // The three refusals must appear exactly in this order and be the only messages since
            // the screen opened. The header count of 0 proves that none of the attempts wrote
            // anything.
            Assert.Equal(new[] { "第1行，实收数量不能为0或者小于0", "保管员没有选择！", "您选择的日期的会计期间已结账！请与管理员联系" }, Ui.Messages);
            Assert.Equal(0, Rows("select * from " + Table(oFrm, "MvarItemKey")).Rows.Count);
        }

        //预览、打印：选模板后，报表记录里有单据号和各行物料
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void PreviewAndPrintGoThroughTheChosenTemplate(string sScreen)
        {
            Form oFrm = Open(sScreen);
            string sBillNo = SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_Last");
            string sModName = (string)oFrm.GetType().GetField("ModName").GetValue(null);
            // The output is expected at AppPath/Tmp/<ModName>.grf.txt, which is why Open sets
            // AppPath to the test output directory. Any old file is deleted first, so the read
            // below proves the click wrote it.
            string sFile = System.IO.Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", sModName + ".grf.txt");
            if (System.IO.File.Exists(sFile)) System.IO.File.Delete(sFile);
            // When the template picker Gy_OpenTmp opens, its Sub_OK is called, so the default
            // template is accepted without user input.
            Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
            Ui.Click(oFrm, "yl_Click");
            // ReadAllText throws if yl_Click did not write the file, which fails the test.
            string sPrinted = System.IO.File.ReadAllText(sFile);
            Assert.Contains(sBillNo, sPrinted);
            Assert.Contains("M7", sPrinted);
            Assert.Contains("M8", sPrinted);
            // The file is removed again, so the check after dy_Click sees only what that handler
            // wrote.
            System.IO.File.Delete(sFile);
            Ui.Click(oFrm, "dy_Click");
            Assert.Contains(sBillNo, System.IO.File.ReadAllText(sFile));
        }

        //入库申请单预览：业务员一栏是业务员框的名字，不是供应商
        [Fact]
        public void StockInRequestPreviewPrintsTheSalesman()
        {
            Form oFrm = Open("Kf_StockInRequestBill");
            SaveNew(oFrm);
            // The actual assertion is shared with TransferScreenTests and runs on the saved
            // request bill.
            TransferScreenTests.AssertPreviewPrintsTheSalesman(oFrm);
        }

        //条码页：本单扫描过的条码
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void BarcodeTabShowsTheBarcodesScannedForTheBill(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_Last");
            // A barcode row is written straight into the bill's scheme table. It is linked by the
            // current bill's InterID and entry 1, with material 7, quantity 2 and warehouse 4.
            Cn().RunProc("insert into " + Table(oFrm, "MvarItemKeySubScheme") + "(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values(" + InterID(oFrm) + ",1,'BC0001',7,2,4)");
            Ui.Click(oFrm, "tm_Click");
            DataGridView grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            // The barcode column index in grdSub is another public static short field on the form.
            short iBarCol = (short)oFrm.GetType().GetField("SecHBarCodeCol").GetValue(null);
            Assert.Equal("BC0001", Pub_Class.ClsPub.isStrNull(grdSub.Rows[0].Cells[iBarCol].Value));
            // After tm_Click, the tab control must also switch to its second page, index 1.
            Assert.Equal(1, Ui.Get<TabControl>(oFrm, "tabControl1").SelectedIndex);
        }

        //F1（采购入库记录）、F2（销售出库记录）、F3（出入库记录）、F12（即时库存）弹出的查询列出该物料的记录
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void FunctionKeyPopUpsListTheLinesMaterialsRecords(string sScreen)
        {
            Form oFrm = Open(sScreen);
            // Seeds one stored purchase receipt with material 7 and quantity 5, and an inventory
            // row with 12 of material 7 in warehouse 4.
            Cn().RunProc("insert into Kf_POStockInBillMain(HInterID,HBillNo,HDate,HSupID,HBillStatus) values(91,'CGRK091','2026-12-01 00:00:00',4,2)");
            Cn().RunProc("insert into Kf_POStockInBillSub(HInterID,HEntryID,HMaterID,HUnitID,HQty,HWHID) values(91,1,7,1,5,4)");
            Cn().RunProc("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,4,0,'',12)");
            //采购入库单、入库申请单查接口的记录
            Cn().RunProc("insert into IF_POStockInBillList(hmainid,hsubid,HBillType,单据号,HMaterID,物料代码) values(91,1,'1201','CGRK091',7,'M7')");
            // Each record is also written to the IF_ list views for the screens that query through
            // them. Material number M7 and ID 7 appear in every row.
            Cn().RunProc("insert into IF_ICInventoryList(HMaterID,物料代码,HWhID,HSPID,批次,即时库存) values(7,'M7',4,0,'',12)");
            // Seeds one sales outbound bill for material 7, so F2 and F3 have a sales record to
            // list.
            Cn().RunProc("insert into Kf_SellOutBillMain(HInterID,HBillNo,HDate,HBillStatus) values(92,'XSCK092','2026-12-02 00:00:00',2)");
            Cn().RunProc("insert into Kf_SellOutBillSub(HInterID,HEntryID,HMaterID,HUnitID,HQty,HWHID) values(92,1,7,1,1,4)");
            Cn().RunProc("insert into IF_SellOutBillList(hmainid,hsubid,HBillType,单据号,HMaterID,物料代码) values(92,1,'1205','XSCK092',7,'M7')");
            Fill(oFrm);
            DataGridView grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            var lShown = new System.Collections.Generic.List<DataGridViewRow>();
            // For every dialog the key opens, the rows of a Gy_ReportQuery grid are collected,
            // leaving out the new-row placeholder. The dialog is then closed so the call returns.
            Ui.Dialog = f =>
            {
                if (f is BLL.Gy_ReportQuery)
                    foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "grdMain").Rows)
                        if (!r.IsNewRow) lShown.Add(r);
                f.Close();
            };
            // The handler is called directly with grdMain as sender and a KeyEventArgs for F1.
            // Between keys lShown is cleared, so each count belongs to one key.
            Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(Keys.F1));
            Assert.Single(lShown);
            Assert.Equal("CGRK091", lShown[0].Cells["单据号"].Value);
            lShown.Clear();
            Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(Keys.F2));
            Assert.Single(lShown);
            Assert.Equal("XSCK092", lShown[0].Cells["单据号"].Value);
            lShown.Clear();
            Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(Keys.F3));
            // F3 must list both the receipt and the sale, with the receipt first.
            Assert.Equal(2, lShown.Count);   //采购入库一行、销售出库一行
            Assert.Equal("CGRK091", lShown[0].Cells["单据号"].Value);
            lShown.Clear();
            Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(Keys.F12));
            Assert.Single(lShown);
            // F12 shows the single inventory row seeded above, with 12 on hand.
            Assert.Equal(12, Pub_Class.ClsPub.isDoule(lShown[0].Cells["即时库存"].Value));
        }

        //选源单：各源单类型的选单把源单行写进表格
        [Theory]
        [InlineData("Kf_POStockInBill", false, "收料通知单", "11", "insert into IF_POInStockBillList(hmainid,hsubid,单据类型,单据号,HDeptID,HSupID,HWhID,HMaterID,物料代码,HUnitID,单价,未关联数量) values(11,1,'1103','SL011',4,4,4,7,'M7',1,2.5,5)")]
        [InlineData("Kf_POStockInBill", false, "采购订单", "11", "insert into IF_POOrderBillList(hmainid,hsubid,单据类型,单据号,HDeptID,HSupID,HMaterID,物料代码,HUnitID,单价,关联数量,未关联数量) values(11,1,'1102','PO011',4,4,7,'M7',1,2.5,0,5)")]
        [InlineData("Kf_POStockInBill", true, "退料通知单", "11", "insert into IF_POInStockBackBillList(hmainid,hsubid,单据类型,单据号,HDeptID,HSupID,HWhID,HMaterID,物料代码,HUnitID,单价,未关联数量) values(11,1,'1105','TL011',4,4,4,7,'M7',1,2.5,5)")]
        [InlineData("Kf_ProductInBill", false, "生产任务单", "", "insert into IF_ICMOBillList(hmainid,hsubid,HBillType,单据号,HDeptID,HMaterID,产品代码,HUnitID,计划生产数量) values(11,1,'3710','RW011',4,7,'M7',1,5)")]
        public void SourcePickFillsTheLinesFromTheSourceView(string sScreen, bool bRed, string sType, string sSourceID, string sInsert)
        {
            Form oFrm = Open(sScreen);
            Cn().RunProc(sInsert);
            // The return-notice case needs red mode first. As in the red-mode test, the
            // confirmation is answered OK.
            if (bRed)
            {
                Ui.Answer = DialogResult.OK;
                Ui.Click(oFrm, "redblue_Click");
            }
            Source(oFrm, sType);
            // The picker callback ticks 选择 on every row of the source list and returns true, so
            // all seeded source lines are taken.
            Ui.Pick(t => { foreach (DataRow r in t.Rows) r["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
            Assert.Equal("7", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterIDCol")));
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterNumberCol")));
            // Purchase sources must carry source ID 11 from hmainid. The production-task case
            // expects "", as its InlineData gives.
            Assert.Equal(sSourceID, Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HSourceInterIDCol")));   //生产任务单的行不带源单内码（原样）
            // The required quantity must be 5, from the source's 未关联数量 or, for a production task,
            // its 计划生产数量.
            Assert.Equal(5, Pub_Class.ClsPub.isDoule(Cell(oFrm, 0, "HQtyMustCol")));
            // The header department is taken from the source's HDeptID of 4.
            Assert.Equal("4", Pub_Class.ClsPub.isStrNull(Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag));
        }

        //产品入库单的消息：本单上留的消息，以后再打开消息还列着（谁、内容），别的单据上没有
        [Fact]
        public void ProductInBillMessageButtonOpensTheBillsMessages()
        {
            Form oFrm = Open("Kf_ProductInBill");
            string sBillNo = SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_AddBill");
            // A second bill is saved, so the test can later check that its message list is empty.
            SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_First");
            // Msg clicks the message button and returns the most recently opened message form.
            // Last() throws if the click opened none.
            Func<OA_EmpMessageBill> Msg = () => { Ui.Click(oFrm, "msg_Click"); return Application.OpenForms.OfType<OA_EmpMessageBill>().Last(); };
            OA_EmpMessageBill oMsg = Msg();
            // The message form must be linked to the first bill, which is the one shown after
            // Sub_First.
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oMsg, "txtHRelationBillNo").Text);
            Ui.Get<TextBox>(oMsg, "txtHMessage").Text = "M7 少两个";
            Ui.Click(oMsg, "cmdSend_Click");
            oMsg.Close();

            // The message form is opened again for the same bill. The message just sent must be
            // listed as the single row, with sender "admin" and the content typed above.
            DataGridView grd = Ui.Get<DataGridView>(Msg(), "grdMain");
            Assert.Equal(1, grd.Rows.Count);
            Assert.Equal("admin", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells["留言人"].Value));
            Assert.Equal("M7 少两个", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells["内容"].Value));
            // The stored message row with relation type '1202' must point at the shown bill's
            // InterID.
            Assert.Equal(InterID(oFrm), Pub_Class.ClsPub.isLong(Rows("select HRelationInterID from OA_EmpMessageBill where HRelationBillType='1202'").Rows[0][0]));
            Ui.Call(oFrm, "Sub_Last");
            // After moving to the second bill, its message form must list no rows.
            Assert.Equal(0, Ui.Get<DataGridView>(Msg(), "grdMain").Rows.Count);
        }

        #region 期初录入
        //树上点一个节点
        static void ClickNode(Form oFrm, string sKey)
        {
            TreeView tv = Ui.Get<TreeView>(oFrm, "tv");
            // Find searches all levels of the tree by node key. Indexing [0] throws if no node has
            // that key.
            TreeNode oNode = tv.Nodes.Find(sKey, true)[0];
            // The click is simulated as a left click. The handler reads only the node from the
            // event args, so the coordinates are left as zero.
            Ui.Call(oFrm, "tv_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(oNode, MouseButtons.Left, 1, 0, 0));
        }

        //表格里某物料那一行的某列
        static DataGridViewCell InitCell(Form oFrm, string sMater, string sCol)
        {
            DataGridView grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            foreach (DataGridViewRow r in grd.Rows)
                if (Pub_Class.ClsPub.isStrNull(r.Cells["物料代码"].Value) == sMater)
                    return r.Cells[sCol];
            // If no row shows that material, the test fails with an exception that names it.
            throw new Exception("没有物料 " + sMater);
        }

        //期初录入：选仓库（委外：供应商），录数量、单价（算出金额），换节点时保存离开的那个；再回来显示录入的值
        [Theory]
        [InlineData("Kf_InitStockBill", "Gy_Warehouse", "HWHID", "1299")]
        [InlineData("Kf_InitStockBill_WW", "K3_Supplier", "HSpID", "120001")]
        public void OpeningBalancesAreSavedWhenLeavingTheNodeAndShownAgain(string sScreen, string sTree, string sKeyCol, string sBillType)
        {
            Form oFrm = Open(sScreen);
            // The warehouse table is cleared even when the tree comes from K3_Supplier. Only items
            // 4 and 5 are then inserted into the chosen tree table.
            Cn().RunProc("delete from Gy_Warehouse");
            Cn().RunProc("insert into " + sTree + "(HItemID,HNumber,HName,HParentID) values(4,'A4','甲',0)");
            Cn().RunProc("insert into " + sTree + "(HItemID,HNumber,HName,HParentID) values(5,'A5','乙',0)");
            // LoadTree is called again so the tree picks up the two new top-level items.
            Ui.Call(oFrm, "LoadTree");
            // The test expects item 4 to appear as node key T4 and item 5 as T5.
            ClickNode(oFrm, "T4");
            InitCell(oFrm, "M7", "数量").Value = "2.5";
            DataGridViewCell oPrice = InitCell(oFrm, "M7", "单价");
            oPrice.Value = "3";
            // The end-edit handler must run for the amount to be worked out: 2.5 × 3 gives the 7.5
            // checked below as HBeginBal.
            Ui.Call(oFrm, "grdMain_CellEndEdit", oPrice.DataGridView, new DataGridViewCellEventArgs(oPrice.ColumnIndex, oPrice.RowIndex));
            // The save prompt that appears when leaving the node is answered OK before the click
            // that triggers it.
            Ui.Answer = DialogResult.OK;
            ClickNode(oFrm, "T5");
            Assert.Contains("是否要保存记录？", Ui.Messages);
            // The saved row is found by the tree's key column, HWHID for warehouses and HSpID for
            // suppliers, with value 4.
            DataTable t = Rows("select HBeginQty,HBeginBal,HBillType,HMaterID from Kf_InitStockBill where " + sKeyCol + "=4");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(2.5, Pub_Class.ClsPub.isDoule(t.Rows[0]["HBeginQty"]));
            Assert.Equal(7.5, Pub_Class.ClsPub.isDoule(t.Rows[0]["HBeginBal"]));
            Assert.Equal(sBillType, t.Rows[0]["HBillType"]);
            // Node 5 has nothing entered, so the M7 quantity shown there is 0.
            Assert.Equal(0, Pub_Class.ClsPub.isDoule(InitCell(oFrm, "M7", "数量").Value));

            ClickNode(oFrm, "T4");
            // Returning to node 4 must reload both the quantity 2.5 and the price 3 from the
            // stored row.
            Assert.Equal(2.5, Pub_Class.ClsPub.isDoule(InitCell(oFrm, "M7", "数量").Value));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(InitCell(oFrm, "M7", "单价").Value));
            // Nothing is written for node 5 because it was never left.
            Assert.Equal(0, Rows("select * from Kf_InitStockBill where " + sKeyCol + "=5").Rows.Count);
        }
        #endregion

        //保存列宽、隐藏列：表格的列宽和隐藏的列按用户、界面存下，重开界面时照样显示
        [Fact]
        public void SavedColumnWidthAndHiddenColumnsAreUsedWhenTheScreenOpensAgain()
        {
            Form oFrm = Open("Kf_OtherInBill");
            DataGridView grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Width 177 is a value the default layout will not produce by chance, so seeing it on
            // the new form proves it was restored.
            grd.Columns[Kf_OtherInBill.HMaterNumberCol].Width = 177;
            Ui.Click(oFrm, "bclk_Click");
            // bclk_Click must store the layout in Xt_GridViewSet under the module name.
            Assert.NotEqual(0, Rows("select * from Xt_GridViewSet where HModName='Kf_OtherInBill'").Rows.Count);
            Ui.Dialog = f =>
            {
                // The dialog callback reacts only to the hide-column dialog. Its list entries line
                // up with the grid's column indexes, so the model column is hidden by index.
                if (!(f is BLL.Gy_GridView_Hide)) return;
                Ui.Get<CheckedListBox>(f, "lstCol").SetItemChecked(Kf_OtherInBill.HMaterModelCol, true);
                Ui.Call(f, "Sub_Save");
            };
            // The column must be hidden on the open form straight away.
            Ui.Click(oFrm, "隐藏列设置ToolStripMenuItem_Click");
            Assert.False(grd.Columns[Kf_OtherInBill.HMaterModelCol].Visible);
            var oFrm2 = new Kf_OtherInBill();
            oFrm2.Show();
            // The second instance is shown and the message queue is pumped, so its load code runs
            // and applies the saved settings before they are checked.
            Ui.Pump();
            Assert.Equal(177, Ui.Get<DataGridView>(oFrm2, "grdMain").Columns[Kf_OtherInBill.HMaterNumberCol].Width);
            Assert.False(Ui.Get<DataGridView>(oFrm2, "grdMain").Columns[Kf_OtherInBill.HMaterModelCol].Visible);
            oFrm2.Close();
        }

        //增行、删行：删去当前行后保存，只存下余下的行
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void AddedAndDeletedLinesAreSavedAsShown(string sScreen)
        {
            Form oFrm = Open(sScreen);
            DataGridView grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The row count is taken before AddRow_Click, so the assertion proves exactly one row
            // was added.
            int iRows = grd.Rows.Count;
            Ui.Click(oFrm, "AddRow_Click");
            Assert.Equal(iRows + 1, grd.Rows.Count);
            Fill(oFrm);
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            Ui.Click(oFrm, "DelRow_Click");
            Assert.Equal("8", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterIDCol")));
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            DataTable t = Rows("select HMaterID from " + Table(oFrm, "MvarItemKeySub"));
            // Only the remaining line, material 8, may be stored.
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(8, Pub_Class.ClsPub.isLong(t.Rows[0][0]));
        }

        //放弃：修改中的单据放弃后，库里仍是原来的数量
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void AbandonedEditLeavesTheSavedBill(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_Last");
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Col(oFrm, "HQtyCol")].Value = "9";
            // The unsaved-changes prompt from fq_Click is answered OK, so the edit is abandoned.
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "fq_Click");
            Assert.Contains("单据尚未保存,是否放弃？", Ui.Messages);
            // The grid must no longer show 9, and the status must have left the edit value 2.
            Assert.NotEqual(9, Pub_Class.ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.NotEqual(2, Status(oFrm));
            // The stored entry 1 still holds the originally saved quantity of 2.
            Assert.Equal(2, Pub_Class.ClsPub.isDoule(Rows("select HQty from " + Table(oFrm, "MvarItemKeySub") + " where HEntryID=1").Rows[0][0]));
        }

        //审核要有审核权限：没有权限时提示，单据不审核
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        [InlineData("Kf_StockInRequestBill")]
        [InlineData("Kf_VirtualStockInBill")]
        public void CheckNeedsTheCheckRight(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            // The check right's name is a public static string on each form. Deleting every
            // Xt_UserRight row with that name removes the right for all users before the check is
            // tried.
            string sRight = (string)oFrm.GetType().GetField("ModRightNameCheck").GetValue(null);
            Cn().RunProc("delete from Xt_UserRight where HRightName='" + sRight + "'");
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Contains("您没有【" + sRight + "】的权限，请与管理员联系！", Ui.Messages);
            // The checker column must stay empty, so the refused check wrote nothing.
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(Rows("select HChecker from " + Table(oFrm, "MvarItemKey")).Rows[0][0]));
        }

        //采购入库、其他入库的审核把各行数量记入即时库存，反审核冲回
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_OtherInBill")]
        public void CheckPutsTheLinesIntoStockAndUncheckTakesThemOut(string sScreen)
        {
            Form oFrm = Open(sScreen);
            SaveNew(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            // Checking adds each line to Kf_ICInventory in warehouse 4: 2 for material 7 and 3 for
            // material 8, as entered by Fill.
            Assert.Equal(2, Pub_Class.ClsPub.isDoule(Rows("select sum(HQty) from Kf_ICInventory where HMaterID=7 and HWHID=4").Rows[0][0]));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(Rows("select sum(HQty) from Kf_ICInventory where HMaterID=8 and HWHID=4").Rows[0][0]));
            Ui.Call(oFrm, "Sub_AbandonCheck");
            // After unchecking, the material 8 total across all warehouses must be back to 0.
            Assert.Equal(0, Pub_Class.ClsPub.isDoule(Rows("select sum(HQty) from Kf_ICInventory where HMaterID=8").Rows[0][0]));
        }

        //采购入库单表体物料列 F7：选 M8，单价取表头供应商对该物料的价格，订货价取物料资料的
        [Fact]
        public void POStockInMaterialF7TakesTheSuppliersPrice()
        {
            Form oFrm = Open("Kf_POStockInBill");
            // Two different prices are set up: the material's order price 3.5 and a supplier price
            // of 2.5 for supplier 4. The test can then tell which source fills which column.
            Cn().RunProc("update IF_Material set HOrderPrice=3.5 where HItemID=8");
            Cn().RunProc("insert into Gy_MatePriceSup(HMaterID,HSupID,HPrice) values(8,4,2.5)");
            Ui.Get<TextBox>(oFrm, "txtHSupID").Tag = "4";
            // The picker callback ticks only the row for HItemID 8.
            Ui.Pick(t => { foreach (DataRow r in t.Select("HItemID=8")) r["选择"] = true; return true; });
            // Sub_GridKey receives the F7 key code, row 0, the material-number column and a new
            // text editing control, as the grid would pass them while editing.
            Ui.Call(oFrm, "Sub_GridKey", (int)Keys.F7, 0, (int)Col(oFrm, "HMaterNumberCol"), new DataGridViewTextBoxEditingControl());
            Assert.Equal("8", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterIDCol")));
            // The unit price must be the supplier's 2.5, while the order price column takes the
            // material's 3.5.
            Assert.Equal(2.5, Pub_Class.ClsPub.isDoule(Cell(oFrm, 0, "HPriceCol")));
            Assert.Equal(3.5, Pub_Class.ClsPub.isDoule(Cell(oFrm, 0, "HOrderPriceCol")));
        }

        //虚仓入库单：表头仓库用界面自己的选择框选（仓库资料），保存后再显示出同一仓库
        [Fact]
        public void VirtualStockInBillShowsTheWarehouseItsPickerChose()
        {
            Form oFrm = Open("Kf_VirtualStockInBill");
            Cn().RunProc("insert into Gy_Warehouse(HItemID,HNumber,HName) values(6,'W6','成品仓')");
            // The warehouse picker's callback ticks only warehouse 6, which was just inserted.
            Ui.Pick(t =>
            {
                foreach (DataRow r in t.Select("HItemID=6"))
                    r["选择"] = true;
                return true;
            });
            Ui.Click(oFrm, "cmdHWHID_Click");
            TextBox txtWH = Ui.Get<TextBox>(oFrm, "txtHWHID");
            // The picker writes the chosen ID into the text box Tag.
            Assert.Equal("6", Pub_Class.ClsPub.isStrNull(txtWH.Tag));
            Fill(oFrm);
            // Fill sets every header Tag to "4", so the warehouse tag is put back to "6" before
            // saving.
            txtWH.Tag = "6";
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            // Sub_AddBill then Sub_Last forces the header to reload from the stored bill instead
            // of keeping the typed values.
            Ui.Call(oFrm, "Sub_AddBill");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal("成品仓", txtWH.Text);
            Assert.Equal("6", Pub_Class.ClsPub.isStrNull(txtWH.Tag));
            // Line warehouses stay at 4 from Fill, so each line shows the name of warehouse 4
            // while the header shows warehouse 6.
            Assert.Equal("原料仓", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HWHNameCol")));
        }
    }
}
