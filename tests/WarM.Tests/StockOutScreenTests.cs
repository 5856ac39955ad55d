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

        //各窗体表头的必录项
        static string[] Heads(Type t)
        {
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
            return (Form)typeof(StockOutScreenTests).GetMethod("NewBill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(t).Invoke(null, new object[] { Heads(t) });
        }

        //单据对象（BillOld）的表头模型
        static Model.ClsXt_BaseBillMain Head(Form oFrm)
        {
            object oBill = Ui.Get<object>(oFrm, "BillOld");
            return (Model.ClsXt_BaseBillMain)oBill.GetType().GetField("omodel").GetValue(oBill);
        }

        static string Table(Form oFrm)
        {
            return ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKey;
        }

        static System.Data.DataTable Rows(string sSQL)
        {
            string s = "";
            var ds = new ClsCN().RunProcReturn(sSQL, "t", ref s);
            Assert.True(ds != null, s);
            return ds.Tables[0];
        }

        static double Stock()
        {
            return ClsPub.isDoule(Rows("select HQty from Kf_ICInventory where HMaterID=7 and HWHID=4").Rows[0][0]);
        }

        static void Save(Form oFrm)
        {
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        public static readonly object[][] Screens =
        {
            new object[] { typeof(Kf_OtherOutBill) }, new object[] { typeof(Kf_SellOutBill) }, new object[] { typeof(Kf_MateOutBill) },
            new object[] { typeof(Kf_StockOutRequestBill) }, new object[] { typeof(Kf_MateOutRequestBill) }, new object[] { typeof(Kf_VirtualStockOutBill) },
        };

        public static readonly object[][] RedScreens =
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
            bool bKF = t.GetMethod("Sub_CheckBill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) != null
                && ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).GetType().GetMethod("CheckKF") != null;
            Save(oFrm);
            Ui.Call(oFrm, "Sub_CheckBill");
            Assert.Equal(2, Head(oFrm).HBillStatus);
            Assert.Equal("admin", Head(oFrm).HChecker);
            if (bKF) Assert.Equal(95, Stock());
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            Assert.Contains("此单据已经被审核，不允许删除", Ui.Messages);
            Assert.Equal(1, Rows("select * from " + Table(oFrm)).Rows.Count);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal(1, Head(oFrm).HBillStatus);
            Assert.Equal("", Head(oFrm).HChecker);
            if (bKF) Assert.Equal(100, Stock());
            Ui.Call(oFrm, "Sub_CheckBill");
            Ui.Call(oFrm, "Sub_CloseBill");
            Assert.Equal(3, Head(oFrm).HBillStatus);
            Ui.Call(oFrm, "Sub_Cancel");
            Assert.Equal(2, Head(oFrm).HBillStatus);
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
            Ui.Call(oFrm, "Sub_First");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(9, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));

            Ui.Answer = DialogResult.OK;
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.Equal(sFirst, txtNo.Text);
            Assert.Equal(1, Rows("select * from " + Table(oFrm)).Rows.Count);
        }

        //放弃未保存的新单：表体清空
        [Theory, MemberData(nameof(Screens))]
        public void AbandonClearsTheUnsavedBill(Type t)
        {
            var oFrm = Open(t);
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
            Ui.Click(oFrm, "redblue_Click");
            var grd = Grid(oFrm);
            grd.Rows[0].Cells[Col(oFrm, "HMaterIDCol")].Value = "7";
            grd.Rows[0].Cells[Col(oFrm, "HUnitIDCol")].Value = "1";
            grd.Rows[0].Cells[Col(oFrm, "HQtyCol")].Value = "2";
            grd.Rows[0].Cells[Col(oFrm, "HWHIDCol")].Value = "4";
            Save(oFrm);
            string sSub = ((DBUtility.ClsXt_BaseBill)Ui.Get<object>(oFrm, "BillOld")).MvarItemKeySub;
            Assert.Equal(-2, ClsPub.isDoule(Rows("select HQty from " + sSub).Rows[0][0]));
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }

        //行规则：数量为 0 的行不许保存；已结账期间不许保存
        [Theory, MemberData(nameof(Screens))]
        public void ZeroQuantityAndClosedPeriodAreRefused(Type t)
        {
            var oFrm = Open(t);
            Grid(oFrm).Rows[1].Cells[Col(oFrm, "HQtyCol")].Value = "0";
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("第2行，实收数量不能为0或者小于0", Ui.Messages);
            Grid(oFrm).Rows[1].Cells[Col(oFrm, "HQtyCol")].Value = "3";
            new ClsCN().RunProc("insert into Xt_PeriodClose(HYear,HPeriod) values(" + DateTime.Today.Year + "," + DateTime.Today.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("您选择的日期的会计期间已结账！请与管理员联系", Ui.Messages);
            Assert.Equal(0, Rows("select * from " + Table(oFrm)).Rows.Count);
        }
    }
}
