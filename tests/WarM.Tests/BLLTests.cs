/*
 * Exercises the business-layer helpers against seeded rows: each test seeds base data through Sql,
 * sets up the picker's answer as a lambda over the offered table, calls one helper and then checks
 * the text box, grid cells, combo box or form that the helper filled. Tests that touch data call
 * Ui.Start before they seed anything. Choose ticks the row with a given code, and Find and ClickOK
 * reach the single control of a kind on a shown form. Cancelled picks are checked by making the
 * lambda return false and asserting that the earlier values are still there.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DAL;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// BLL：基础资料选择、ERP保存检查、查询弹窗、隐藏列、打印模板、批号、行计算、源单类型。
    /// 选择列表由 Ui.Pick 代替用户（在“选择”列打勾后确定，返回 false 即按了Esc）。
    /// </summary>
    public class BLLTests
    {
        static void Sql(string sSQL)
        {
            string sReturnInfo = "";
            // Whatever RunProc writes into sReturnInfo becomes the assertion message, so a failed
            // seed insert reports the database's reason instead of a bare false.
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo), sReturnInfo);
        }

        //选代码为 sNumber 的行
        static void Choose(string sNumber)
        {
            // The filter is built by concatenation, so sNumber must not contain a quote; if no row
            // has that code, [0] throws inside the lambda instead of ticking a row.
            Ui.Pick(oTable => { oTable.Select("HNumber='" + sNumber + "'")[0]["选择"] = true; return true; });
        }

        static T Find<T>(Form oFrm) where T : Control
        {
            // Controls only lists the form's top-level children, and Single throws when there are
            // none or more than one of type T.
            return oFrm.Controls.OfType<T>().Single();
        }

        static void ClickOK(Form oFrm)
        {
            // The button is found by its caption, so renaming "确定" on the form breaks every test
            // that confirms through it.
            oFrm.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
        }

        [Fact]
        public void TextBoxPickerPutsIdInTagAndNameInText_EscChangesNothing()
        {
            Ui.Start();
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (7,'W07','成品仓')");
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (8,'W08','原料仓')");
            TextBox txt = new TextBox();
            // Tag starts as "0". After W08 is picked it must hold "8", the HItemID as a string,
            // and Text must hold the name 原料仓 rather than the code.
            txt.Tag = "0";

            Choose("W08");
            ClsBaseSelect.SetTextByWarehouse(txt);
            Assert.Equal("原料仓", txt.Text);
            Assert.Equal("8", txt.Tag);

            // The second call's lambda returns false, and both Text and Tag must keep the values
            // from the first pick.
            Ui.Pick(oTable => false);
            ClsBaseSelect.SetTextByWarehouse(txt);
            Assert.Equal("原料仓", txt.Text);
            Assert.Equal("8", txt.Tag);
        }

        [Fact]
        public void GridPickerFillsTheNamedColumnsOfTheRow_EscChangesNothing()
        {
            Ui.Start();
            Sql("insert into IF_Unit (HItemID,HNumber,HName) values (3,'PCS','个')");
            Sql("insert into IF_Material (HItemID,HNumber,HName,HModel,HUnitID) values (5,'M05','螺丝','M6',3)");
            DataGridView grd = new DataGridView();
            // Twelve columns make index 11 valid. Going by the assertions below, the arguments are
            // row 0, id in column 2, code 3, name 4, model 5, unit id 9, unit code 10 and unit
            // name 11.
            grd.ColumnCount = 12;
            grd.Rows.Add();

            Choose("M05");
            ClsBaseSelect_InterFace.SetGridByMater(grd, 0, 2, 3, 4, 5, 9, 10, 11);
            DataGridViewCellCollection oCells = grd.Rows[0].Cells;
            Assert.Equal(5, ClsPub.isLong(oCells[2].Value));
            Assert.Equal("M05", ClsPub.isStrNull(oCells[3].Value));
            Assert.Equal("螺丝", ClsPub.isStrNull(oCells[4].Value));
            Assert.Equal("M6", ClsPub.isStrNull(oCells[5].Value));
            Assert.Equal(3, ClsPub.isLong(oCells[9].Value));
            Assert.Equal("PCS", ClsPub.isStrNull(oCells[10].Value));
            Assert.Equal("个", ClsPub.isStrNull(oCells[11].Value));
            // Column 6 is not one of the target columns, so it must stay untouched.
            Assert.Null(oCells[6].Value);

            // A value typed into the code cell must survive a cancelled pick, and the id 5 from
            // the earlier pick must stay too.
            oCells[3].Value = "typed";
            Ui.Pick(oTable => false);
            ClsBaseSelect_InterFace.SetGridByMater(grd, 0, 2, 3, 4, 5, 9, 10, 11);
            Assert.Equal("typed", ClsPub.isStrNull(oCells[3].Value));
            Assert.Equal(5, ClsPub.isLong(oCells[2].Value));
        }

        [Fact]
        public void DropDownPickerListsOnlyWhatMatchesTheTypedText()
        {
            Ui.Start();
            Sql("insert into Gy_Employee (HItemID,HNumber,HName) values (1,'E01','张三')");
            Sql("insert into Gy_Employee (HItemID,HNumber,HName) values (2,'E02','李四')");
            TextBox txt = new TextBox();
            txt.Text = "李";
            // -1 shows whether the lambda ran at all. With "李" typed, only 李四 of the two employees
            // may be offered, so the count must be 1.
            int iOffered = -1;
            Ui.Pick(oTable => { iOffered = oTable.Rows.Count; oTable.Rows[0]["选择"] = true; return true; });

            ClsBaseDownSelect.SetTextByEmployee(txt, 10, 10);
            Assert.Equal(1, iOffered);
            Assert.Equal("李四", txt.Text);
            Assert.Equal("2", txt.Tag);
        }

        [Fact]
        public void StockPlacePickerNeedsTheRowWarehouseAndOffersOnlyItsPlaces()
        {
            Ui.Start();
            Sql("insert into Gy_StockPlaceGroup (HItemID,HNumber,HName) values (4,'G1','A区')");
            Sql("insert into Gy_StockPlace (HItemID,HNumber,HName,HWhID,HSPGroupID) values (11,'A-01','A架1层',7,4)");
            // The two places belong to warehouses 7 and 8, so filtering by the row's warehouse
            // must leave only one of them.
            Sql("insert into Gy_StockPlace (HItemID,HNumber,HName,HWhID,HSPGroupID) values (12,'B-01','B架1层',8,4)");
            DataGridView grd = new DataGridView();
            grd.ColumnCount = 8;
            grd.Rows.Add();
            string sReturnInfo = "";
            int iOffered = -1;
            Ui.Pick(oTable => { iOffered = oTable.Rows.Count; oTable.Rows[0]["选择"] = true; return true; });

            ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 1, 2, 3, 4, 5, 6, ref sReturnInfo);
            // Column 1, the row's warehouse, is still empty, so the call must report a reason and
            // iOffered must stay -1, which proves that no list was shown.
            Assert.NotEqual("", sReturnInfo);
            Assert.Equal(-1, iOffered);

            // With warehouse 7 in the row, only place 11 (A-01) is offered. Its group id 4 and
            // group name A区 go into columns 5 and 6.
            grd.Rows[0].Cells[1].Value = 7;
            ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 1, 2, 3, 4, 5, 6, ref sReturnInfo);
            Assert.Equal("", sReturnInfo);
            Assert.Equal(1, iOffered);
            Assert.Equal(11, ClsPub.isLong(grd.Rows[0].Cells[2].Value));
            Assert.Equal("A-01", ClsPub.isStrNull(grd.Rows[0].Cells[3].Value));
            Assert.Equal(4, ClsPub.isLong(grd.Rows[0].Cells[5].Value));
            Assert.Equal("A区", ClsPub.isStrNull(grd.Rows[0].Cells[6].Value));
        }

        [Fact]
        public void StockPickerReturnsTheChosenStockLinesAsJSKC_EscReturnsNothing()
        {
            Ui.Start();
            Sql("insert into Kf_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HQty) values (5,7,11,'B1',10)");
            Sql("insert into Kf_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HQty) values (6,7,0,'',3)");
            Sql("insert into Kf_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HQty) values (8,9,0,'',1)");
            // Every line except material 6 is ticked, so materials 5 and 8 come back. They are
            // sorted before comparing because the order of the collection is not asserted.
            Ui.Pick(oTable => { foreach (DataRow r in oTable.Select("HMaterID<>6")) r["选择"] = true; return true; });

            Cls_S_KF_ICInventoryList oSelect = new Cls_S_KF_ICInventoryList();
            Assert.True(oSelect.Refresh());
            Assert.Equal(new long[] { 5, 8 }, oSelect.oBillSelectColl.Select(b => b.BillMainID).OrderBy(l => l).ToArray());
            // The assertions show where each stock line lands: material in BillMainID, warehouse
            // in BillSubID, stock place in SPID and batch in BatchNo, with BillType JSKC.
            DBUtility.BillSelect oLine = oSelect.oBillSelectColl.Single(b => b.BillMainID == 5);
            Assert.Equal("JSKC", oLine.BillType);
            Assert.Equal(7, oLine.BillSubID);
            Assert.Equal(11, ClsPub.isLong(oLine.SPID));
            Assert.Equal("B1", oLine.BatchNo);

            Ui.Pick(oTable => false);
            // A cancelled list must make Refresh return false.
            Assert.False(oSelect.Refresh());
        }

        [Fact]
        public void HeaderWarehouseGoesIntoTheRowsThatHaveAMaterial()
        {
            Ui.Start();
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (7,'W07','成品仓')");
            DataGridView grd = new DataGridView();
            grd.ColumnCount = 6;
            grd.Rows.Add();
            grd.Rows.Add();
            // Only row 0 has a material in column 0, so only row 0 may get the warehouse id, name
            // and code; row 1 must stay null.
            grd.Rows[0].Cells[0].Value = 5;

            ClsPub_BLL.SetGridWarehouse(7, grd, 0, 1, 2, 3);
            Assert.Equal(7, ClsPub.isLong(grd.Rows[0].Cells[1].Value));
            Assert.Equal("成品仓", ClsPub.isStrNull(grd.Rows[0].Cells[2].Value));
            Assert.Equal("W07", ClsPub.isStrNull(grd.Rows[0].Cells[3].Value));
            Assert.Null(grd.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void ErpSaveRulesRefuseALineWithoutQuantityUnitOrWarehouse()
        {
            DataGridView grd = new DataGridView();
            grd.ColumnCount = 3;
            grd.Rows.Add();
            // All three cells are empty, so every check must fail; a quantity of -1 must also be
            // refused.
            Assert.False(ClsCheckGridView.Fun_CheckQty(grd, 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckUnit(grd, 1, 0));
            Assert.False(ClsCheckGridView.Fun_CheckWareHouse(grd, 2, 0));
            grd.Rows[0].Cells[0].Value = -1;
            Assert.False(ClsCheckGridView.Fun_CheckQty(grd, 0, 0));

            grd.Rows[0].Cells[0].Value = 2;
            grd.Rows[0].Cells[1].Value = 3;
            // The warehouse is given as the string "4" to show that a text id passes as well as a
            // number.
            grd.Rows[0].Cells[2].Value = "4";
            Assert.True(ClsCheckGridView.Fun_CheckQty(grd, 0, 0));
            Assert.True(ClsCheckGridView.Fun_CheckUnit(grd, 1, 0));
            Assert.True(ClsCheckGridView.Fun_CheckWareHouse(grd, 2, 0));
        }

        [Fact]
        public void ReportQueryShowsTheRowsOfItsSql()
        {
            Ui.Start();
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (7,'W07','成品仓')");
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (8,'W08','原料仓')");
            Sql("insert into Gy_Warehouse (HItemID,HNumber,HName) values (9,'W09','废品仓')");
            using (Gy_ReportQuery oFrm = new Gy_ReportQuery())
            {
                // The where text "8" completes HItemID>=, so only W08 and W09 of the three
                // warehouses may show, with W08 first.
                oFrm.sSQL = "select HNumber,HName from h_v_Gy_Warehouse where HItemID>=";
                oFrm.sDlgWhere = "8";
                oFrm.ModCaption = "仓库";
                oFrm.Show();
                DataGridView grd = Find<DataGridView>(oFrm);
                Assert.Equal("仓库", oFrm.Text);
                Assert.Equal(2, grd.Rows.Count);
                Assert.Equal("W08", ClsPub.isStrNull(grd.Rows[0].Cells["HNumber"].Value));
                oFrm.Close();
            }
        }

        [Fact]
        public void HiddenColumnsStayHiddenAfterReopening()
        {
            Ui.Start();
            // Both grids are built alike with the same name, so the second one shows whether the
            // hidden-column setting saved for Kf_OtherInBill is applied to a fresh grid.
            Func<DataGridView> NewGrid = () =>
            {
                DataGridView g = new DataGridView();
                g.Name = "grdMain";
                g.Columns.Add("a", "物料代码");
                g.Columns.Add("b", "物料名称");
                g.Columns.Add("c", "数量");
                return g;
            };
            DataGridView grd = NewGrid();
            using (Gy_GridView_Hide oFrm = new Gy_GridView_Hide())
            {
                oFrm.KeyItem = "Kf_OtherInBill";
                oFrm.oGrd = grd;
                oFrm.Show();
                // Item 1 is 物料名称; confirming the form must hide column 1 of the grid it was given.
                Find<CheckedListBox>(oFrm).SetItemChecked(1, true);
                ClickOK(oFrm);
            }
            Assert.False(grd.Columns[1].Visible);

            DataGridView grd2 = NewGrid();
            ClsPub.HideGridView(grd2, "Kf_OtherInBill", ClsPub.AppPath);
            Assert.True(grd2.Columns[0].Visible);
            Assert.False(grd2.Columns[1].Visible);
            Assert.True(grd2.Columns[2].Visible);
            using (Gy_GridView_Hide oFrm = new Gy_GridView_Hide())
            {
                oFrm.KeyItem = "Kf_OtherInBill";
                oFrm.oGrd = grd2;
                oFrm.Show();
                CheckedListBox lst = Find<CheckedListBox>(oFrm);
                // Reopening the form must show the saved state: item 0 unticked and item 1 ticked.
                Assert.False(lst.GetItemChecked(0));
                Assert.True(lst.GetItemChecked(1));
            }
        }

        [Fact]
        public void OpenTmpListsTheModuleTemplatesAndReturnsTheChosenPath()
        {
            Ui.Start();
            using (Gy_OpenTmp oFrm = new Gy_OpenTmp())
            {
                oFrm.sBillName = "1203";
                oFrm.sBillModel = "其他入库单";
                oFrm.Show();
                // For bill 1203 exactly one template may be listed, and confirming it must return
                // AppPath/Tmp/1203.grf with OKTag OK.
                Assert.Equal(1, Find<ListBox>(oFrm).Items.Count);
                ClickOK(oFrm);
                Assert.Equal(ClsPub.Enum_OKTag.OK, oFrm.OKTag);
                Assert.Equal(Path.Combine(ClsPub.AppPath, "Tmp/1203.grf"), oFrm.sOpenTmp);
            }
        }

        [Fact]
        public void BatchNumberCountsUpPerMaterialAndDay()
        {
            Ui.Start();
            string sToday = DateTime.Today.ToString("yyyyMMdd");
            // Batch numbers are today's yyyyMMdd plus a three-digit counter kept per material:
            // material 5 gets 001 and then 002, while material 6 starts again at 001.
            Assert.Equal(sToday + "001", ClsK3Pub_BLL.Fun_GetBatchNo_K3(5, ClsPub.VersionNum));
            Assert.Equal(sToday + "002", ClsK3Pub_BLL.Fun_GetBatchNo_K3(5, ClsPub.VersionNum));
            Assert.Equal(sToday + "001", ClsK3Pub_BLL.Fun_GetBatchNo_K3(6, ClsPub.VersionNum));
        }

        [Fact]
        public void RowCountMakesAmountFromQuantityAndPrice()
        {
            DataGridView grd = new DataGridView();
            grd.ColumnCount = 3;
            grd.Rows.Add();
            grd.Rows[0].Cells[0].Value = "4";
            grd.Rows[0].Cells[1].Value = "2.5";
            // Quantity is in column 0, price in 1 and amount in 2, so quantity 4 at price 2.5 must
            // give an amount of 4 × 2.5 = 10.
            ClsPub_BLL.Sub_RowCount(grd, 0, 0, 0, 1, 2);
            Assert.Equal(10, ClsPub.isDoule(grd.Rows[0].Cells[2].Value));

            grd.Rows[0].Cells[2].Value = "12";
            // With 2 as the second argument and the amount set to 12, the price must be worked
            // back as 12 / 4 = 3.
            ClsPub_BLL.Sub_RowCount(grd, 0, 2, 0, 1, 2);
            Assert.Equal(3, ClsPub.isDoule(grd.Rows[0].Cells[1].Value));
        }

        [Fact]
        public void BillSourceOffersTheTypesTheScreenPullsFrom()
        {
            ComboBox cmb = new ComboBox();
            ClsPub_BLL.GetBillSource("1201", false, cmb);
            Assert.Equal(new[] { "收料通知单", "采购订单", "手工录入" }, cmb.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            ClsPub_BLL.GetBillSource("1201", true, cmb);
            // The second call must replace the items rather than add to them: the list stays at
            // three entries, with 退料通知单 in place of 收料通知单.
            Assert.Equal(new[] { "退料通知单", "采购订单", "手工录入" }, cmb.Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }
    }
}
