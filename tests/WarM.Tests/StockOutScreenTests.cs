/*
 * Drives each stock-out bill form end to end through the Ui helper and checks both the screen and
 * the database afterwards. Each test opens a form through Open, which calls NewBill to seed the
 * same items into both the Gy_ and IF_ lookup tables, put 100 units of item 7 in warehouse 4, and
 * fill the header and two lines. The helpers then read the form's grid columns, its BillOld bill
 * object and its tables by reflection or by name. The MemberData arrays pick which forms each
 * theory runs against. Many steps only make sense in order, such as save before check and
 * abandon-check before void.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    public class StockOutScreenTests
    {
        //表体列号（各窗体的常量）
        static int Col(Form oFrm, string sName)
        {
            // Reads a public static field of the form's runtime type by name (passing null as the
            // target) and converts it to the grid column index; a form that lacks the field makes
            // GetField return null and the call throws.
            return Convert.ToInt32(oFrm.GetType().GetField(sName).GetValue(null));
        }

        static DataGridView Grid(Form oFrm)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain");
        }

        static string Cell(Form oFrm, int iRow, string sCol)
        {
            // Looks up the column through Col on every call, so the same column name resolves to a
            // different index on each form type.
            return ClsPub.isStrNull(Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        //打开窗体，基础资料（Gy_ 与 IF_ 两套）：物料 7、仓库 4（库存 100，接口库存也是）、部门/职员/客户/仓库 1；录表头、两行
        static T NewBill<T>() where T : Form
        {
            // Opens the form before setting AppPath and seeding data, so everything written here
            // is in place by the time Fill and the tests run.
            var oFrm = Ui.Open<T>();
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //图片、模板在测试输出目录
            var oCn = new ClsCN();
            // The same IDs go into both table sets so item 7, warehouses 1 and 4, and department,
            // employee and customer 1 resolve in whichever set a form reads.
            foreach (string sPre in new[] { "Gy_", "IF_" })
            {
                oCn.RunProc("insert into " + sPre + "Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
                oCn.RunProc("insert into " + sPre + "Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓')");
                oCn.RunProc("insert into " + sPre + "Warehouse(HItemID,HNumber,HName) values(1,'W1','原料仓')");
                oCn.RunProc("insert into " + sPre + "Department(HItemID,HNumber,HName) values(1,'D1','仓储部')");
                oCn.RunProc("insert into " + sPre + "Employee(HItemID,HNumber,HName) values(1,'E1','张三')");
                oCn.RunProc("insert into " + sPre + "Customer(HItemID,HNumber,HName) values(1,'C1','客户甲')");
            }
            // Both inventory tables start at 100, so a checked bill with lines of 2 and 3 leaves
            // 100 - 5 = 95 in Kf_ICInventory.
            oCn.RunProc("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,4,0,'',100)");
            oCn.RunProc("insert into IF_ICInventoryList(HMaterID,物料代码,HWhID,即时库存) values(7,'M7',4,100)");
            // Fill runs last, after the lookup rows exist, so IDs typed into the header and grid
            // refer to seeded records.
            Fill(oFrm);
            return oFrm;
        }

        //表头必录项给 1，录两行（物料 7，数量 2、3，仓库 4）
        static void Fill(Form oFrm)
        {
            // Only the Tag is set, not the Text, so each header box holds ID 1 and whatever shows
            // as its text comes from the form itself.
            foreach (string s in Heads(oFrm.GetType()))
                Ui.Get<TextBox>(oFrm, s).Tag = "1";
            var grd = Grid(oFrm);
            // Row i gets quantity i + 2: row 0 holds 2 and row 1 holds 3, a bill total of 5.
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Col(oFrm, "HMaterIDCol")].Value = "7";
                grd.Rows[i].Cells[Col(oFrm, "HUnitIDCol")].Value = "1";
                grd.Rows[i].Cells[Col(oFrm, "HQtyCol")].Value = (i + 2).ToString();
                grd.Rows[i].Cells[Col(oFrm, "HWHIDCol")].Value = "4";
            }
        }

        //保存，翻到新单再翻回第一张，两行的值不变
        static void SaveAndShowAgain(Form oFrm)
        {
            // The bill number is read before saving so the save message and the bill reloaded by
            // Sub_First can both be matched against it.
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Ui.Get<TextBox>(oFrm, "txtHRemark").Text = "急用";
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.Equal("急用", Ui.Get<TextBox>(oFrm, "txtHRemark").Text);
            string sHead = Heads(oFrm.GetType())[0];
            // The first required header box is the employee box only on Kf_MateOutRequestBill, and
            // the department box on every other form; the text expected is the seeded name for ID
            // 1.
            Assert.Equal(sHead == "txtHEmpID" ? "张三" : "仓储部", Ui.Get<TextBox>(oFrm, sHead).Text);
            Assert.Equal("1", ClsPub.isStrNull(Ui.Get<TextBox>(oFrm, sHead).Tag));
            Assert.Equal("M7", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("4", Cell(oFrm, 1, "HWHIDCol"));
        }

        //各窗体表头的必录项
        static string[] Heads(Type t)
        {
            // Matches on the form's type name. Any form not listed needs the department, keeper
            // and second-manager boxes; the sell-out and stock-out-request bills each add one box,
            // and the material request bill needs only the employee box.
            switch (t.Name)
            {
                case "Kf_SellOutBill": return new[] { "txtHDeptID", "txtHSupID", "txtHKeeperID", "txtHSecManagerID" };
                case "Kf_StockOutRequestBill": return new[] { "txtHDeptID", "txtHWHID", "txtHKeeperID", "txtHSecManagerID" };
                case "Kf_MateOutRequestBill": return new[] { "txtHEmpID" };
                default: return new[] { "txtHDeptID", "txtHKeeperID", "txtHSecManagerID" };
            }
        }

        static Form Open(Type t)
        {
            // Theories get a Type at run time, so the private static generic NewBill is found with
            // NonPublic | Static and closed over that type through MakeGenericMethod.
            return (Form)typeof(StockOutScreenTests).GetMethod("NewBill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(t).Invoke(null, null);
        }

        //单据对象（BillOld）的表头模型
        static Model.ClsXt_BaseBillMain Head(Form oFrm)
        {
            // Reads the public field omodel from the form's BillOld object by reflection; its
            // HBillStatus, HChecker and HInterID are what the tests assert on.
            object oBill = Ui.Get<object>(oFrm, "BillOld");
            return (Model.ClsXt_BaseBillMain)oBill.GetType().GetField("omodel").GetValue(oBill);
        }

        static string Table(Form oFrm)
        {
            // MvarItemKey is used as the header table name in the row-count queries below, so one
            // query works on every form.
            return ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKey;
        }

        static System.Data.DataTable Rows(string sSQL)
        {
            string s = "";
            // The error text is returned through the ref string and becomes the assertion message
            // when the dataset is null, so a bad query fails with its cause.
            var ds = new ClsCN().RunProcReturn(sSQL, "t", ref s);
            Assert.True(ds != null, s);
            return ds.Tables[0];
        }

        static void Sql(string sSQL)
        {
            string s = "";
            // Fails the test with the returned error text when RunProc reports false.
            Assert.True(new ClsCN().RunProc(sSQL, ref s), s);
        }

        static double Stock()
        {
            // Takes the first row of the item 7 / warehouse 4 inventory; it throws if that row has
            // been removed.
            return ClsPub.isDoule(Rows("select HQty from Kf_ICInventory where HMaterID=7 and HWHID=4").Rows[0][0]);
        }

        static void Save(Form oFrm)
        {
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        /// <summary>
        /// Each inner array is one theory case holding a single Type argument; xUnit requires these
        /// members to be public static.
        /// </summary>
        public static readonly object[][] Screens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
            new object[] { typeof(Kf_StockOutRequestBill) }, new object[] { typeof(Kf_MateOutRequestBill) }, new object[] { typeof(Kf_VirtualStockOutBill) },
        };

        /// <summary>
        /// RedScreens lists the same three forms as KFScreens but feeds a different theory.
        /// </summary>
        public static readonly object[][] RedScreens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
        };

        public static readonly object[][] KFScreens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
        };

        /// <summary>
        /// Kf_MateOutRequestBill is left out of the function-key theory, though it stays in
        /// Screens.
        /// </summary>
        public static readonly object[][] FKeyScreens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
            new object[] { typeof(Kf_StockOutRequestBill) }, new object[] { typeof(Kf_VirtualStockOutBill) },
        };

        /// <summary>
        /// Only these four forms run the barcode-tab theory; the stock-out request and material
        /// request bills are left out.
        /// </summary>
        public static readonly object[][] BarCodeScreens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
            new object[] { typeof(Kf_VirtualStockOutBill) },
        };

        [Theory, MemberData(nameof(Screens))]
        public void BillWithTwoLinesIsShownAgainAfterSaving(Type t)
        {
            SaveAndShowAgain(Open(t));
        }

        //审核（出库单记减库存）后不许修改、删除；反审核；关闭、恢复；作废、恢复正常
        [Theory, MemberData(nameof(Screens))]
        public void CheckCloseAndVoidFollowTheButtons(Type t)
        {
            var oFrm = Open(t);
            // Inventory is only asserted when the form has a non-public instance Sub_CheckBill and
            // the runtime type of BillOld exposes a public CheckKF method; on other forms the
            // stock checks are skipped.
            bool bKF = t.GetMethod("Sub_CheckBill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) != null
                && ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).GetType().GetMethod("CheckKF") != null;
            Save(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Equal(2, Head(oFrm).HBillStatus);
            Assert.Equal("admin", Head(oFrm).HChecker);
            // Checking posts the 2 + 3 issued units: 100 - 5 = 95.
            if (bKF) Assert.Equal(95, Stock());
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            Assert.Contains("此单据已经被审核，不允许删除", Ui.Messages);
            Assert.Equal(1, Rows("select * from " + Table(oFrm)).Rows.Count);
            // Un-checking returns status to 1, clears the checker and restores the full 100 units.
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal(1, Head(oFrm).HBillStatus);
            Assert.Equal("", Head(oFrm).HChecker);
            if (bKF) Assert.Equal(100, Stock());
            Ui.Call(oFrm, "Sub_CheckBill");
            // The bill is checked again first because the status goes 2 to 3 on close and back to
            // 2 on Sub_Cancel.
            Ui.Call(oFrm, "Sub_CloseBill");
            Assert.Equal(3, Head(oFrm).HBillStatus);
            Ui.Call(oFrm, "Sub_Cancel");
            Assert.Equal(2, Head(oFrm).HBillStatus);
            // The check is undone before voiding, which is the order this test relies on; status 4
            // then returns to 1 when the void is undone.
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Ui.Call(oFrm, "Sub_Cancelltion");
            Assert.Equal(4, Head(oFrm).HBillStatus);
            Ui.Call(oFrm, "Sub_AbandonCancelltion");
            Assert.Equal(1, Head(oFrm).HBillStatus);
        }

        //两张单据翻首张、下张、末张、上张；修改后保存；删除后显示另一张
        [Theory, MemberData(nameof(Screens))]
        public void EditDeleteAndNavigate(Type t)
        {
            var oFrm = Open(t);
            string sFirst = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Save(oFrm);
            // Sub_CopyBill must issue a new bill number; the second save then gives two header
            // rows.
            Ui.Call(oFrm, "Sub_CopyBill");
            string sSecond = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Assert.NotEqual(sFirst, sSecond);
            Save(oFrm);
            Assert.Equal(2, Rows("select * from " + Table(oFrm)).Rows.Count);
            TextBox txtNo = Ui.Get<TextBox>(oFrm, "txtHBillNo");
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sFirst, txtNo.Text);
            Ui.Call(oFrm, "Sub_Next");
            Assert.Equal(sSecond, txtNo.Text);
            Ui.Call(oFrm, "Sub_Prev");
            Assert.Equal(sFirst, txtNo.Text);
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(sSecond, txtNo.Text);
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));

            Ui.Call(oFrm, "Sub_EditBill");
            Grid(oFrm).Rows[1].Cells[Col(oFrm, "HQtyCol")].Value = "9";
            Save(oFrm);
            // Moving away and back reloads the last bill, so the 9 asserted next is read from the
            // database, not the edited cell.
            Ui.Call(oFrm, "Sub_First");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(9, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));

            Ui.Answer = DialogResult.OK;
            // BillChange is reset to false first so its being true afterwards can only come from
            // the delete.
            Ui.Set(oFrm, "BillChange", false);
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            Assert.Equal(sFirst, txtNo.Text);
            Assert.Equal(1, Rows("select * from " + Table(oFrm)).Rows.Count);
        }

        //放弃未保存的新单：表体清空
        [Theory, MemberData(nameof(Screens))]
        public void AbandonClearsTheUnsavedBill(Type t)
        {
            var oFrm = Open(t);
            // Ui.Answer is set to OK before abandoning, so any prompt the abandon raises is
            // answered OK; nothing must reach the header table.
            Ui.Answer = DialogResult.OK;
            Ui.Call(oFrm, "Sub_AbandonBill");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.Equal(0, Rows("select * from " + Table(oFrm)).Rows.Count);
        }

        //红字：数量存为负数，显示时仍为正数
        [Theory, MemberData(nameof(RedScreens))]
        public void RedModeSavesNegativeQuantities(Type t)
        {
            var oFrm = Open(t);
            Ui.Answer = DialogResult.OK;
            // The red/blue switch runs with Answer OK, and Fill runs again afterwards so the lines
            // hold 2 and 3 in red mode before saving.
            Ui.Click(oFrm, "redblue_Click");
            Fill(oFrm);
            Save(oFrm);
            string sSub = ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKeySub;
            // The first saved line of 2 is stored as -2 in the detail table named by
            // MvarItemKeySub, while the grid cell still reads 2.
            Assert.Equal(-2, ClsPub.isDoule(Rows("select HQty from " + sSub).Rows[0][0]));
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }

        //行规则：数量为 0 的行不许保存（领用申请单没有这条）；已结账期间不许保存
        [Theory, MemberData(nameof(Screens))]
        public void ZeroQuantityAndClosedPeriodAreRefused(Type t)
        {
            var oFrm = Open(t);
            if (t != typeof(Kf_MateOutRequestBill))
            {
                Grid(oFrm).Rows[1].Cells[Col(oFrm, "HQtyCol")].Value = "0";
                Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
                Assert.Contains("第2行，实收数量不能为0或者小于0", Ui.Messages);
                Grid(oFrm).Rows[1].Cells[Col(oFrm, "HQtyCol")].Value = "3";
            }
            // Marks the current calendar year and month as closed; after the refusal the header
            // table must still be empty.
            new ClsCN().RunProc("insert into Xt_PeriodClose(HYear,HPeriod) values(" + DateTime.Today.Year + "," + DateTime.Today.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("您选择的日期的会计期间已结账！请与管理员联系", Ui.Messages);
            Assert.Equal(0, Rows("select * from " + Table(oFrm)).Rows.Count);
        }
    
        //预览、打印：选模板，打出表头单据号和两行物料
        [Theory, MemberData(nameof(Screens))]
        public void PreviewAndPrintWriteTheBill(Type t)
        {
            var oFrm = Open(t);
            Save(oFrm);
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            string sFile = System.IO.Path.Combine(ClsPub.AppPath, "Tmp", oFrm.GetType().GetField("ModName").GetValue(null) + ".grf.txt");
            // The dialog handler presses Sub_OK on the template chooser and, in finally, closes it
            // if it is still visible, so a failed selection cannot block the click.
            Ui.Dialog = f =>
            {
                try { Ui.Call(f, "Sub_OK"); }
                finally { if (f.Visible) f.Close(); }   //选不上模板时不挂住
            };
            foreach (string sButton in new[] { "yl_Click", "dy_Click" })
            {
                // The output file is deleted before each button so the text read afterwards can
                // only come from that click.
                System.IO.File.Delete(sFile);
                Ui.Click(oFrm, sButton);
                string sText = System.IO.File.ReadAllText(sFile);
                Assert.Contains("单据号=" + sBillNo, sText);
                // M7 must appear exactly twice, once for each printed line.
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(sText, "M7").Count);
            }
        }

        //出库申请单预览：业务员一栏是业务员框的名字，不是往来单位
        [Fact]
        public void StockOutRequestPreviewPrintsTheSalesman()
        {
            var oFrm = Open(typeof(Kf_StockOutRequestBill));
            Save(oFrm);
            // The salesman assertion is shared with TransferScreenTests and is given the saved
            // form.
            TransferScreenTests.AssertPreviewPrintsTheSalesman(oFrm);
        }

        //F1/F2/F3/F12：弹出采购入库、销售出库、出入库记录和即时库存
        [Theory, MemberData(nameof(FKeyScreens))]
        public void FunctionKeysShowTheMaterialRecords(Type t)
        {
            var oFrm = Open(t);
            Save(oFrm);
            var grd = Grid(oFrm);
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            var lShown = new System.Collections.Generic.List<string>();
            // Each popup is recorded as its title and grid row count, then closed so the next key
            // can be sent.
            Ui.Dialog = f =>
            {
                lShown.Add(f.Text + ":" + Ui.Get<DataGridView>(f, "grdMain").RowCount);
                f.Close();
            };
            foreach (Keys k in new[] { Keys.F1, Keys.F2, Keys.F3, Keys.F12 })
                Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(k));
            Assert.Empty(Ui.Messages.FindAll(m => m.StartsWith("查询失败")));
            Assert.Equal(4, lShown.Count);
            // The F12 popup comes fourth; its single row matches the one IF_ICInventoryList row
            // seeded in NewBill.
            Assert.Equal("及时库存:1", lShown[3]);
        }

        //表体没有当前格时按 F1/F2/F3/F12：什么也不弹，不出错
        [Theory]
        [InlineData(typeof(Kf_SellOutBill))]
        [InlineData(typeof(Kf_VirtualStockOutBill))]
        public void FunctionKeysWithNoCurrentCellDoNothing(Type t)
        {
            var oFrm = Open(t);
            var grd = Grid(oFrm);
            // With CurrentCell null, all four keys must open nothing and raise no exception.
            grd.CurrentCell = null;
            int iShown = 0;
            Ui.Dialog = f => { iShown++; f.Close(); };
            foreach (Keys k in new[] { Keys.F1, Keys.F2, Keys.F3, Keys.F12 })
                Ui.Call(oFrm, "grdMain_KeyDown", grd, new KeyEventArgs(k));
            Assert.Equal(0, iShown);
        }

        //销售出库单表体物料列 F7：单价取表头客户对该物料的价格，销售价取物料资料的
        [Fact]
        public void SellOutMaterialF7TakesTheCustomersPrice()
        {
            var oFrm = Open(typeof(Kf_SellOutBill));
            Sql("update IF_Material set HSalePrice=6 where HItemID=7");
            // Customer 1 gets price 5 for item 7; the header customer box holds ID 1 from Fill.
            // The item's own sale price is set to 6 so the two values can be told apart.
            Sql("insert into Gy_MatePriceCus(HMaterID,HCusID,HPrice) values(7,1,5)");
            Ui.Pick(oTable => { oTable.Rows[0]["选择"] = true; return true; });
            // Row index 2 is the first empty line after the two filled rows; the picker callback
            // ticks the first candidate row.
            Ui.Call(oFrm, "Sub_GridKey", (int)Keys.F7, 2, (int)Kf_SellOutBill.HMaterNumberCol, new DataGridViewTextBoxEditingControl());
            Assert.Equal("7|5|6", Cell(oFrm, 2, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 2, "HPriceCol")) + "|" + ClsPub.isDoule(Cell(oFrm, 2, "HSalePriceCol")));
        }

        //虚仓出库单：半个单位的数量照存
        [Fact]
        public void VirtualStockOutBillSavesAFractionalQuantity()
        {
            var oFrm = Open(typeof(Kf_VirtualStockOutBill));
            Grid(oFrm).Rows[1].Cells[Kf_VirtualStockOutBill.HQtyCol].Value = "0.5";
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            // HEntryID 2 is the second line; 0.5 must be read back unchanged.
            Assert.Equal(0.5, ClsPub.isDoule(Rows("select HQty from Kf_VirtualStockOutBillSub where HEntryID=2").Rows[0][0]));
        }

        //条码页：显示本单扫描的条码
        [Theory, MemberData(nameof(BarCodeScreens))]
        public void BarCodeTabShowsTheScannedBarCodes(Type t)
        {
            var oFrm = Open(t);
            Save(oFrm);
            string sScheme = ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKeySubScheme;
            new ClsCN().RunProc("insert into " + sScheme + "(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID,HSourceBillNo,HSourceBillType) values(" + Head(oFrm).HInterID + ",1,'B001',7,2,4,'','')");
            Ui.Click(oFrm, "tm_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            Assert.Equal("B001", ClsPub.isStrNull(grdSub.Rows[0].Cells[Col(oFrm, "SecHBarCodeCol")].Value));
            Assert.Equal("M7", ClsPub.isStrNull(grdSub.Rows[0].Cells[Col(oFrm, "SecHMaterNumberCol")].Value));
        }

        //销售出库单删码：删掉条码页当前行的条码，再看条码页已没有它
        [Fact]
        public void DeletingAScannedBarCodeRemovesItFromTheBarCodeTab()
        {
            var oFrm = Open(typeof(Kf_SellOutBill));
            Save(oFrm);
            // Two barcodes for the same line; after deleting the first, the reloaded tab must
            // start with B002 and have nothing in its second row.
            foreach (string sBarCode in new[] { "B001", "B002" })
                new ClsCN().RunProc("insert into Kf_SellOutBillScheme(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID,HSourceBillNo,HSourceBillType) values(" + Head(oFrm).HInterID + ",1,'" + sBarCode + "',7,1,4,'','')");
            Ui.Click(oFrm, "tm_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            grdSub.CurrentCell = grdSub.Rows[0].Cells[Kf_SellOutBill.SecHBarCodeCol];
            Ui.Click(oFrm, "deltm_Click");
            Assert.Contains("删除成功！", Ui.Messages);
            // The tab is reloaded so the result comes from the table, not from a grid row left on
            // screen.
            Ui.Click(oFrm, "tm_Click");
            Assert.Equal("B002", ClsPub.isStrNull(grdSub.Rows[0].Cells[Kf_SellOutBill.SecHBarCodeCol].Value));
            Assert.Equal("", ClsPub.isStrNull(grdSub.Rows[1].Cells[Kf_SellOutBill.SecHBarCodeCol].Value));
        }

        //列宽：保存列宽后恢复默认；隐藏列：勾选的列隐藏并记下
        [Theory, MemberData(nameof(Screens))]
        public void ColumnWidthAndHiddenColumnsAreKept(Type t)
        {
            var oFrm = Open(t);
            var grd = Grid(oFrm);
            var oCol = grd.Columns[Col(oFrm, "HMaterNumberCol")];
            // The width is saved in Xt_GridViewSet under the column header text, which is how the
            // query finds it.
            oCol.Width = 123;
            Ui.Click(oFrm, "bclk_Click");
            // mrlk_Click is clicked to restore the default width, but the result is not asserted.
            Assert.Equal("123", ClsPub.isStrNull(Rows("select HWidth from Xt_GridViewSet where HColName='" + oCol.HeaderText + "'").Rows[0][0]));
            Ui.Click(oFrm, "mrlk_Click");
            // Forms without a non-public yc_Click end the test here.
            if (t.GetMethod("yc_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) == null)
                return;
            Ui.Dialog = f =>
            {
                try
                {
                    // The column list is ticked at the grid column's own index, so this depends on
                    // the list order matching the grid order.
                    Ui.Get<CheckedListBox>(f, "lstCol").SetItemChecked(oCol.Index, true);
                    Ui.Call(f, "Sub_Save");
                }
                finally { if (f.Visible) f.Close(); }
            };
            Ui.Click(oFrm, "yc_Click");
            Assert.False(oCol.Visible);
        }
    
        //选源单：勾选第一行，表体第一行取源单的物料、数量、源单号
        static void Pick(Form oFrm, string sSourceType)
        {
            Ui.Pick(oTable =>
            {
                oTable.Rows[0]["选择"] = true;
                return true;
            });
            var cmb = Ui.Get<ComboBox>(oFrm, "cmbSourceBillType");
            // The source type is chosen by its display text; IndexOf returns -1 for text that is
            // not listed, which leaves no item selected.
            cmb.SelectedIndex = cmb.Items.IndexOf(sSourceType);
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
        }

        //销售出库单：发货通知单、销售订单（蓝字），退货通知单（红字）
        [Fact]
        public void SellOutBillPicksLinesOfEachSourceType()
        {
            var oFrm = Open(typeof(Kf_SellOutBill));
            var oCn = new ClsCN();
            Sql("insert into IF_SeOutStockBillList(hmainid,hsubid,HBillType,单据号,HDeptID,HCusID,HMaterID,物料代码,HUnitID,HWhID,单价,未关联数量) values(11,1,'1402','FH001',1,1,7,'M7',1,4,5,6)");
            Sql("insert into IF_SeOrderBillList(hmainid,hsubid,单据号,HDeptID,HCusID,HMaterID,物料代码,HUnitID,单价,关联数量,未关联数量) values(12,1,'SO001',1,1,7,'M7',1,5,0,8)");
            Sql("insert into IF_SeOutStockBackBillList(hmainid,hsubid,hbilltype,单据号,HDeptID,HCusID,HMaterID,物料代码,HUnitID,HWHID,单价,未关联数量) values(13,1,'1403','TH001',1,1,7,'M7',1,4,5,3)");
            Ui.Answer = DialogResult.OK;
            // With Answer OK, the two clicks leave the form in blue mode for the first two
            // sources, and the later third click puts it in red mode for the return notice.
            Ui.Click(oFrm, "redblue_Click");
            Ui.Click(oFrm, "redblue_Click");
            Pick(oFrm, "发货通知单");
            Assert.Equal("FH001|7|6", Cell(oFrm, 0, "HSourceBillNoCol") + "|" + Cell(oFrm, 0, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Pick(oFrm, "销售订单");
            Assert.Equal("SO001|7|8", Cell(oFrm, 0, "HSourceBillNoCol") + "|" + Cell(oFrm, 0, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Ui.Click(oFrm, "redblue_Click");
            Pick(oFrm, "退货通知单");
            Assert.Equal("TH001|7|3", Cell(oFrm, 0, "HSourceBillNoCol") + "|" + Cell(oFrm, 0, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Empty(Ui.Messages.FindAll(m => m.StartsWith("读取源单失败")));
        }

        //领用单：生产投料单
        [Fact]
        public void MateOutBillPicksProductionBomLines()
        {
            var oFrm = Open(typeof(Kf_MateOutBill));
            new ClsCN().RunProc("insert into IF_PPBomBillList(hmainid,hsubid,单据类型,单据号,HDeptID,HWHID,HMaterID,物料代码,HUnitID,未关联数量) values(21,1,'3719','PP001',1,4,7,'M7',1,6)");
            Pick(oFrm, "生产投料单");
            Assert.Equal("PP001|7|6", Cell(oFrm, 0, "HSourceBillNoCol") + "|" + Cell(oFrm, 0, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal("4", Cell(oFrm, 0, "HWHIDCol"));   //投料单行的仓库
            //表头人员由用户再选
            Fill(oFrm);
            Grid(oFrm).Rows[0].Cells[Kf_MateOutBill.HQtyCol].Value = "6";
            Save(oFrm);
            Assert.Equal("PP001", ClsPub.isStrNull(Rows("select HSourceBillNo from Kf_MateOutBillSub where HEntryID=1").Rows[0][0]));
        }

        //领用单分解：BOM 子件多于表格的空行（20 行）时加行，数量 = 用量 × 产品数量
        [Fact]
        public void MateOutBillExplodesABomLongerThanTheGrid()
        {
            var oFrm = Open(typeof(Kf_MateOutBill));
            // Twenty-one BOM lines of usage 2 under parent 9, one more than the grid's 20 rows.
            for (int i = 1; i <= 21; i++)
                Sql("insert into IF_ICBomBillList(HItemID,HSubID,HMaterID,物料代码,HUnitID,用量) values(9," + i + ",7,'M7',1,2)");
            Ui.Get<TextBox>(oFrm, "txtHMaterID").Tag = "9";
            Ui.Get<TextBox>(oFrm, "txtHQty").Text = "3";
            Ui.Click(oFrm, "fj_Click");
            // Row index 20 exists only if a row was added; its quantity is 2 × 3 = 6.
            Assert.Equal("7|6", Cell(oFrm, 20, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 20, "HQtyCol")));
        }

        //领用申请单：选 KD生产投料单，再按生产数量分解：数量 = 投料单的单位用量（含损耗）× 生产数量
        [Fact]
        public void MateOutRequestBillPicksBomLinesAndExplodesThemByTheBuildCount()
        {
            var oFrm = Open(typeof(Kf_MateOutRequestBill));
            // Due quantity 10 with 3 already requested; the 7 expected after the pick equals 10 -
            // 3.
            new ClsCN().RunProc("insert into K3_PPBomList(hmainid,hsubid,HBillType,单据号,生产任务单内码,生产任务单号,hmaterid2,物料代码,hunitid2,hstockid,应发数量,已申请数量) values(31,1,'88','PB001',50,'MO001',7,'M7',1,4,10,3)");
            // The scrap-inclusive unit usage of 2.5 is seeded through ClsCNK3 for task 50, the
            // task the picked line points to.
            new ClsCNK3().RunProc("insert into ppbomentry(FICMOInterID,FItemID,FAuxQtyScrap) values(50,7,2.5)");
            Pick(oFrm, "KD生产投料单");
            Assert.Equal("PB001|7|7", Cell(oFrm, 0, "HSourceBillNoCol") + "|" + Cell(oFrm, 0, "HMaterIDCol") + "|" + ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Ui.Get<TextBox>(oFrm, "txtHQty").Text = "4";
            Ui.Click(oFrm, "fj_Click");
            // Exploding with build count 4 gives 2.5 × 4 = 10.
            Assert.Equal(10, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Save(oFrm);
        }

        //读卡器替身读到的卡号：appSetting "CardNo"（改在内存里的配置上）
        static void SetCardNo(string sCardNo)
        {
            // Reaches the loaded configuration object through the private static configSystem
            // field of ConfigurationManager and its non-public Configuration property, so the
            // change is made in memory and no config file is written.
            object oSys = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var oCfg = (System.Configuration.Configuration)oSys.GetType().GetProperty("Configuration", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(oSys);
            // The old CardNo entry is removed before the new one is added so the key holds only
            // the new value.
            oCfg.AppSettings.Settings.Remove("CardNo");
            oCfg.AppSettings.Settings.Add("CardNo", sCardNo);
        }

        //领用申请单写卡：没登记的卡不写；登记过的卡绑定到本单，同一单不再写第二次
        [Fact]
        public void WriteCardBindsARegisteredCardToTheRequestOnce()
        {
            var oFrm = Open(typeof(Kf_MateOutRequestBill));
            Save(oFrm);
            SetCardNo("C0001");
            // The first click comes before the card is registered and must be refused.
            Ui.Click(oFrm, "xk_Click");
            Assert.Contains("卡片没有登记！", Ui.Messages);
            // Once registered, the card is bound to the bill's HInterID in
            // Kf_MateOutRequestCardNo.
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType) values('C0001','领料卡')");
            Ui.Click(oFrm, "xk_Click");
            Assert.Contains("写卡成功！卡号:C0001", Ui.Messages);
            Assert.Equal(Head(oFrm).HInterID, ClsPub.isLong(Rows("select HInterID from Kf_MateOutRequestCardNo where HCardNo='C0001'").Rows[0][0]));
            // A third click on the same bill must report the card as already written.
            Ui.Click(oFrm, "xk_Click");
            Assert.Contains("单据已写卡！卡号:C0001", Ui.Messages);
        }
    
        //虚仓出库单：表头仓库用本窗体的仓库选择框选，带到表体；保存后再显示，表头、表体仍是这个仓库
        [Fact]
        public void VirtualStockOutBillShowsTheWarehouseItsPickerChose()
        {
            var oFrm = Open(typeof(Kf_VirtualStockOutBill));
            // The picker callback ticks the W4 row by its number, not by its position.
            Ui.Pick(oTable => { oTable.Select("HNumber='W4'")[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdHWHID_Click");
            Assert.Equal("成品仓", Cell(oFrm, 1, "HWHNameCol"));
            Save(oFrm);
            // A new bill followed by Sub_First reloads the saved bill, so the warehouse name and
            // Tag 4 come back from the database.
            Ui.Call(oFrm, "Sub_AddBill");
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal("成品仓", Ui.Get<TextBox>(oFrm, "txtHWHID").Text);
            Assert.Equal("4", Ui.Get<TextBox>(oFrm, "txtHWHID").Tag);
            Assert.Equal("成品仓", Cell(oFrm, 1, "HWHNameCol"));
        }
    
        //增行加一行；删行删去当前行，保存的只剩另一行
        [Theory, MemberData(nameof(Screens))]
        public void AddAndDeleteLine(Type t)
        {
            var oFrm = Open(t);
            var grd = Grid(oFrm);
            int iRows = grd.RowCount;
            // Adding a line must grow RowCount by exactly one.
            Ui.Click(oFrm, "AddRow_Click");
            Assert.Equal(iRows + 1, grd.RowCount);
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            Ui.Click(oFrm, "DelRow_Click");
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Save(oFrm);
            string sSub = ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKeySub;
            // The saved quantities add up to 3, the value of the remaining line.
            Assert.Equal(3, ClsPub.isDoule(Rows("select sum(HQty) from " + sSub).Rows[0][0]));
        }

        //没有审核权限的用户审核不了
        [Theory, MemberData(nameof(Screens))]
        public void CheckNeedsTheCheckRight(Type t)
        {
            var oFrm = Open(t);
            Save(oFrm);
            // The check right name comes from the form's public static field ModRightNameCheck, so
            // each form deletes its own right.
            string sRight = (string)t.GetField("ModRightNameCheck").GetValue(null);
            // Deleting every user-right row with that name takes the right away before the check.
            Sql("delete from Xt_UserRight where HRightName='" + sRight + "'");
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Contains("您没有【" + sRight + "】的权限，请与管理员联系！", Ui.Messages);
            Assert.Equal("", ClsPub.isStrNull(Rows("select HChecker from " + Table(oFrm)).Rows[0][0]));
        }

        //出库单审核时库存不足：不审核，库存不动
        [Theory, MemberData(nameof(KFScreens))]
        public void CheckIsRefusedWhenStockIsShort(Type t)
        {
            var oFrm = Open(t);
            Save(oFrm);
            // The update has no WHERE clause, so every inventory row drops to 4, below the bill
            // total of 5.
            Sql("update Kf_ICInventory set HQty=4");
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Contains(Ui.Messages, m => m.StartsWith("审核失败!原因:") && m.Contains("库存不足"));
            Assert.Equal("", ClsPub.isStrNull(Rows("select HChecker from " + Table(oFrm)).Rows[0][0]));
            // Inventory must still be 4, which shows the refused check posted nothing.
            Assert.Equal(4, Stock());
        }

        //单据号重复不许保存
        [Theory, MemberData(nameof(Screens))]
        public void DuplicateBillNumberIsRefused(Type t)
        {
            var oFrm = Open(t);
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Save(oFrm);
            // Sub_AddBill leaves the new bill blank, so Fill is run again to make the saved number
            // the only thing the save can trip on.
            Ui.Call(oFrm, "Sub_AddBill");
            Fill(oFrm);
            // The first bill's number is typed into the new bill.
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = sBillNo;
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("单据号重复！不允许保存！", Ui.Messages);
        }

        //已审核的销售出库单不能删码
        [Fact]
        public void ScannedBarCodeOfACheckedBillIsKept()
        {
            var oFrm = Open(typeof(Kf_SellOutBill));
            Save(oFrm);
            // The barcode row is added before the check; once the bill is checked its deletion
            // must be refused.
            Sql("insert into Kf_SellOutBillScheme(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID,HSourceBillNo,HSourceBillType) values(" + Head(oFrm).HInterID + ",1,'B001',7,1,4,'','')");
            Ui.Call(oFrm, "Sub_CheckBill");
            Ui.Click(oFrm, "tm_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            grdSub.CurrentCell = grdSub.Rows[0].Cells[Kf_SellOutBill.SecHBarCodeCol];
            Ui.Click(oFrm, "deltm_Click");
            // The barcode table must still hold its one row.
            Assert.Contains("不能删除已审核的单据！", Ui.Messages);
            Assert.Equal(1, Rows("select * from Kf_SellOutBillScheme").Rows.Count);
        }

        //分解要先选投料单、再输生产数量
        [Fact]
        public void ExplodeNeedsASourceBomAndABuildCount()
        {
            var oFrm = Open(typeof(Kf_MateOutRequestBill));
            Ui.Click(oFrm, "fj_Click");
            Assert.Contains("未选择投料单，不允许分解！", Ui.Messages);
            Grid(oFrm).Rows[0].Cells[Kf_MateOutRequestBill.HSourceInterIDCol].Value = "31";
            Ui.Click(oFrm, "fj_Click");
            Assert.Contains("未输入分解数量，不允许分解！", Ui.Messages);
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }
    }
}
