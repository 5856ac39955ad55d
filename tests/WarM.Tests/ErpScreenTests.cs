using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    public class ErpScreenTests
    {
        //接口基础资料：部门1、职员2/3、仓库4、物料7、单位1
        static void BaseData()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into IF_Department(HItemID,HNumber,HName) values(1,'D1','车间')");
            oCn.RunProc("insert into IF_Employee(HItemID,HNumber,HName) values(2,'E2','张三')");
            oCn.RunProc("insert into IF_Employee(HItemID,HNumber,HName) values(3,'E3','李四')");
            oCn.RunProc("insert into IF_Warehouse(HItemID,HNumber,HName) values(4,'W4','原料仓')");
            oCn.RunProc("insert into IF_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            oCn.RunProc("insert into IF_Material(HItemID,HNumber,HName,HModel,HUnitID) values(7,'M7','钢板','1mm',1)");
        }

        //读卡器替身读到的卡号（appSetting "CardNo"，在内存中改）
        static void SetCardNo(string sCardNo)
        {
            var oSettings = ConfigurationManager.AppSettings;
            typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oSettings, false);
            oSettings["CardNo"] = sCardNo;
        }

        //生产领料单：表头和一行（数量 dQty），保存
        static bool SaveMateOutSlip(Kf_MateOutBill_K3 oFrm, double dQty)
        {
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "2";
            Ui.Get<TextBox>(oFrm, "txtHSecManagerID").Tag = "3";
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HMaterIDCol].Value = "7";
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HUnitIDCol].Value = "1";
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HWHIDCol].Value = "4";
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HQtyCol].Value = dQty.ToString();
            return (bool)Ui.Call(oFrm, "Sub_SaveBill");
        }

        //生产领料单：新单取ERP的下一个单据号，保存后再显示出来
        [Fact]
        public void MateOutSlipIsSavedWithNextErpNumberAndShownAgain()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            Assert.Equal("1", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.True(SaveMateOutSlip(oFrm, 5));
            Assert.Contains("单据存盘完毕!单据号:1", Ui.Messages);

            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("2", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Ui.Call(oFrm, "Sub_First");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal("1", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.Equal("车间", Ui.Get<TextBox>(oFrm, "txtHDeptID").Text);
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_MateOutBill_K3.HMaterNumberCol].Value));
            Assert.Equal(5, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[Kf_MateOutBill_K3.HQtyCol].Value));
        }

        //生产领料单：行数量为0不许保存；保存过的单据不在本程序修改
        [Fact]
        public void MateOutSlipRefusesLineWithoutQtyAndEditingASavedSlip()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            Assert.False(SaveMateOutSlip(oFrm, 0));
            Assert.Contains("第1行,数量小于等于0！不允许保存", Ui.Messages);
            Assert.True(SaveMateOutSlip(oFrm, 5));
            Ui.Call(oFrm, "Sub_EditBill");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("修改单据请到金蝶软件中操作！", Ui.Messages);
        }

        //生产领料单审核：未注册的卡被拒，审核卡通过，ERP的出库单记为已审核
        [Fact]
        public void MateOutCheckNeedsAnApprovalCard()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('A001','审核卡',16394)");
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('L001','领料卡',16394)");
            new ClsCNK3().RunProc("insert into t_user(FUserID,FName) values(16394,'王审核')");
            Assert.True(SaveMateOutSlip(oFrm, 5));
            long lInterID = Ui.Get<DAL.ClsKf_MateOutBill_K3>(oFrm, "BillOld").omodel.HInterID;
            try
            {
                SetCardNo("L001");
                Ui.Call(oFrm, "Sub_CheckBill");
                Assert.Contains("卡片未注册,或者不是审核卡！", Ui.Messages);
                Assert.Equal("", Ui.Get<TextBox>(oFrm, "txtHChecker").Text);

                SetCardNo("A001");
                Ui.Call(oFrm, "Sub_CheckBill");
                Assert.Equal("王审核", Ui.Get<TextBox>(oFrm, "txtHChecker").Text);
                DataSet ds = new ClsCNK3().RunProcReturn("select FStatus,FCheckerID from ICStockBill where FInterID=" + lInterID, "ICStockBill");
                Assert.Equal(1, Pub_Class.ClsPub.isInt(ds.Tables[0].Rows[0]["FStatus"]));
                Assert.Equal(16394, Pub_Class.ClsPub.isInt(ds.Tables[0].Rows[0]["FCheckerID"]));
            }
            finally
            {
                SetCardNo("");
            }
        }
    }
}
