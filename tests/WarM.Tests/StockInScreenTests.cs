using System;
using System.Data;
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
            var oFrm = Ui.Open<Kf_OtherInBill>();
            new ClsCN().RunProc("insert into Gy_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "2";
            Ui.Get<TextBox>(oFrm, "txtHSecManagerID").Tag = "3";
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Kf_OtherInBill.HMaterIDCol].Value = "7";
                grd.Rows[i].Cells[Kf_OtherInBill.HUnitIDCol].Value = "1";
                grd.Rows[i].Cells[Kf_OtherInBill.HQtyCol].Value = (i + 2).ToString();
                grd.Rows[i].Cells[Kf_OtherInBill.HWHIDCol].Value = "4";
            }
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);

            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_OtherInBill.HMaterIDCol].Value));
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[1].Cells[Kf_OtherInBill.HMaterNumberCol].Value));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(grd.Rows[1].Cells[Kf_OtherInBill.HQtyCol].Value));
        }

        #region 各入库单共用的操作
        //按类名打开入库单界面，放入基础资料
        static Form Open(string sScreen)
        {
            Type t = typeof(Kf_OtherInBill).Assembly.GetType("WarM." + sScreen);
            Form oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            Pub_Class.ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //图片、模板在测试输出目录
            ClsCN oCn = new ClsCN();
            //采购、产品入库和入库申请读接口资料（IF_），其他入库和虚仓入库读 Gy_
            foreach (string sPre in new[] { "Gy_", "IF_" })
            {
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

        static short Col(Form oFrm, string sCol)
        {
            return (short)oFrm.GetType().GetField(sCol).GetValue(null);
        }

        static object Cell(Form oFrm, int iRow, string sCol)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value;
        }

        //表头必录项（界面有的）和两行：物料7数量2、物料8数量3
        static void Fill(Form oFrm)
        {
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
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            return sBillNo;
        }

        static ClsCN Cn()
        {
            return new ClsCN();
        }

        static DataTable Rows(string sSQL)
        {
            return Cn().RunProcReturn(sSQL, "t").Tables[0];
        }

        static string Table(Form oFrm, string sField)
        {
            object oBill = oFrm.GetType().GetField("BillOld").GetValue(oFrm);
            return (string)oBill.GetType().GetField(sField).GetValue(oBill);
        }

        static int Status(Form oFrm)
        {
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
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 0, "HMaterIDCol")));
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.Equal("M8", Pub_Class.ClsPub.isStrNull(Cell(oFrm, 1, "HMaterNumberCol")));
            Assert.Equal(3, Pub_Class.ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("4", Pub_Class.ClsPub.isStrNull(Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag));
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
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Equal("admin", Ui.Get<TextBox>(oFrm, "txtHChecker").Text);
            Ui.Messages.Clear();
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Equal(new[] { "此单据已经被审核，不允许修改", "此单据已经被审核，不允许删除" }, Ui.Messages);
            Assert.Equal(1, Status(oFrm));

            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal("", Ui.Get<TextBox>(oFrm, "txtHChecker").Text);
            Ui.Call(oFrm, "Sub_EditBill");
            Assert.Equal(2, Status(oFrm));
            Ui.Call(oFrm, "Sub_AbandonBill");
            Ui.Answer = DialogResult.OK;
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.Equal(0, Rows("select * from " + Table(oFrm, "MvarItemKey")).Rows.Count);
            Assert.Equal(0, Rows("select * from " + Table(oFrm, "MvarItemKeySub")).Rows.Count);
        }

        //红字：保存的数量为负
        [Theory]
        [InlineData("Kf_POStockInBill")]
        [InlineData("Kf_ProductInBill")]
        [InlineData("Kf_OtherInBill")]
        public void RedModeSavesNegativeQuantities(string sScreen)
        {
            Form oFrm = Open(sScreen);
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "redblue_Click");
            SaveNew(oFrm);
            DataTable t = Rows("select HQty from " + Table(oFrm, "MvarItemKeySub") + " order by HEntryID");
            Assert.Equal(-2, Pub_Class.ClsPub.isDoule(t.Rows[0][0]));
            Assert.Equal(-3, Pub_Class.ClsPub.isDoule(t.Rows[1][0]));
            Ui.Call(oFrm, "Sub_Last");
            object oBill = oFrm.GetType().GetField("BillOld").GetValue(oFrm);
            object oMain = oBill.GetType().GetField("omodel").GetValue(oBill);
            Assert.True((bool)oMain.GetType().GetField("HRedBlueFlag").GetValue(oMain));
            Assert.Equal(-3, Pub_Class.ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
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
            string sMain = "select HBillStatus from " + Table(oFrm, "MvarItemKey");
            Ui.Click(oFrm, "审核ToolStripMenuItem_Click");
            Ui.Click(oFrm, "关闭ToolStripMenuItem_Click");
            Assert.Equal(3, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("admin", Ui.Get<TextBox>(oFrm, "txtHCloseMan").Text);
            Ui.Click(oFrm, "反关闭ToolStripMenuItem_Click");
            Assert.Equal(2, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("", Ui.Get<TextBox>(oFrm, "txtHCloseMan").Text);
            Ui.Click(oFrm, "反审核ToolStripMenuItem_Click");
            Ui.Click(oFrm, "作废ToolStripMenuItem_Click");
            Assert.Equal(4, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Equal("admin", Ui.Get<TextBox>(oFrm, "txtHDeleteMan").Text);
            Ui.Click(oFrm, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal(1, Pub_Class.ClsPub.isLong(Rows(sMain).Rows[0][0]));
            Assert.Empty(Ui.Messages.FindAll(s => s.Contains("失败") || s.Contains("不允许")));
        }
    }
}
