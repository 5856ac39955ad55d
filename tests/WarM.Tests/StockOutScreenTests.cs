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
            return Convert.ToInt32(oFrm.GetType().GetField(sName).GetValue(null));
        }

        static DataGridView Grid(Form oFrm)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain");
        }

        static string Cell(Form oFrm, int iRow, string sCol)
        {
            return ClsPub.isStrNull(Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        //打开窗体，物料 7、仓库 4（Gy_ 与 IF_ 两套基础资料）（库存 100），表头的必录项给 1，录两行（数量 2、3）
        static T NewBill<T>(params string[] sHeads) where T : Form
        {
            var oFrm = Ui.Open<T>();
            var oCn = new ClsCN();
            oCn.RunProc("insert into Gy_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            oCn.RunProc("insert into Gy_Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓')");
            oCn.RunProc("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            oCn.RunProc("insert into IF_Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓')");
            oCn.RunProc("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,4,0,'',100)");
            foreach (string s in sHeads)
                Ui.Get<TextBox>(oFrm, s).Tag = "1";
            var grd = Grid(oFrm);
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Col(oFrm, "HMaterIDCol")].Value = "7";
                grd.Rows[i].Cells[Col(oFrm, "HUnitIDCol")].Value = "1";
                grd.Rows[i].Cells[Col(oFrm, "HQtyCol")].Value = (i + 2).ToString();
                grd.Rows[i].Cells[Col(oFrm, "HWHIDCol")].Value = "4";
            }
            return oFrm;
        }

        //保存，翻到新单再翻回第一张，两行的值不变
        static void SaveAndShowAgain(Form oFrm)
        {
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.Equal("M7", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("4", Cell(oFrm, 1, "HWHIDCol"));
        }

        [Fact]
        public void OtherOutBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_OtherOutBill>("txtHDeptID", "txtHKeeperID", "txtHSecManagerID"));
        }

        [Fact]
        public void SellOutBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_SellOutBill>("txtHDeptID", "txtHSupID", "txtHKeeperID", "txtHSecManagerID"));
        }

        [Fact]
        public void MateOutBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_MateOutBill>("txtHDeptID", "txtHKeeperID", "txtHSecManagerID"));
        }

        [Fact]
        public void StockOutRequestBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_StockOutRequestBill>("txtHDeptID", "txtHWHID", "txtHKeeperID", "txtHSecManagerID"));
        }

        [Fact]
        public void MateOutRequestBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_MateOutRequestBill>("txtHEmpID"));
        }

        [Fact]
        public void VirtualStockOutBillWithTwoLinesIsShownAgainAfterSaving()
        {
            SaveAndShowAgain(NewBill<Kf_VirtualStockOutBill>("txtHDeptID", "txtHKeeperID", "txtHSecManagerID"));
        }
    }
}
