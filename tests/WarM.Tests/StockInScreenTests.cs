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
    }
}
