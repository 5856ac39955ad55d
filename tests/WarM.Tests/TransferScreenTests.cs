using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DAL;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    public class TransferScreenTests
    {
        static void Sql(string sSQL)
        {
            string s = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref s), s);
        }

        static DataTable Rows(string sSQL)
        {
            string s = "";
            var ds = new ClsCN().RunProcReturn(sSQL, "t", ref s);
            Assert.True(ds != null, s);
            return ds.Tables[0];
        }

        static int Col(object oFrm, string sName)
        {
            FieldInfo f = oFrm.GetType().GetField(sName);
            return f == null ? -1 : Convert.ToInt32(f.GetValue(null));
        }

        static DataGridView Grid(object oFrm)
        {
            return Ui.Get<DataGridView>(oFrm, "grdMain");
        }

        static string Cell(object oFrm, int iRow, string sCol)
        {
            return ClsPub.isStrNull(Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        static void SetCell(object oFrm, int iRow, string sCol, object oValue)
        {
            if (Col(oFrm, sCol) >= 0)
                Grid(oFrm).Rows[iRow].Cells[Col(oFrm, sCol)].Value = oValue;
        }

        static string BillNo(object oFrm)
        {
            return Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
        }

        static DBUtility.ClsXt_BaseBill Bill(object oFrm)
        {
            return Ui.Get<DBUtility.ClsXt_BaseBill>(oFrm, "BillOld");
        }

        static Model.ClsXt_BaseBillMain Head(object oFrm)
        {
            object oBill = Bill(oFrm);
            return (Model.ClsXt_BaseBillMain)oBill.GetType().GetField("omodel").GetValue(oBill);
        }

        static void Save(object oFrm)
        {
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        //打开屏幕，放入基础资料：物料 7、8，单位 1，仓库 4（调入）、5（调出），职员 2、3，部门 1，客户/供应商 6
        static Form Open(Type t)
        {
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            Sql("insert into Gy_Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
            Sql("insert into Gy_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            Sql("insert into Gy_Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓'),(5,'W5','原料仓')");
            Sql("insert into Gy_Employee(HItemID,HNumber,HName) values(2,'E2','张三'),(3,'E3','李四')");
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            return oFrm;
        }

        //表头必录项（界面有的都给值）
        static void FillHead(object oFrm)
        {
            foreach (string s in new[] { "txtHDeptID", "txtHKeeperID", "txtHSecManagerID", "txtHWHID", "txtHSCWHID", "txtHSupID", "txtHEmpID", "txtHCusID" })
                if (oFrm.GetType().GetField(s, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) != null)
                    Ui.Get<TextBox>(oFrm, s).Tag = s == "txtHWHID" ? "4" : s == "txtHSCWHID" ? "5" : "2";
        }

        //一行：物料、单位、数量、调入仓 4、调出仓 5
        static void FillLine(object oFrm, int iRow, string sMaterID, double dQty)
        {
            SetCell(oFrm, iRow, "HMaterIDCol", sMaterID);
            SetCell(oFrm, iRow, "HUnitIDCol", "1");
            SetCell(oFrm, iRow, "HQtyCol", dQty.ToString());
            SetCell(oFrm, iRow, "HWHIDCol", "4");
            SetCell(oFrm, iRow, "HSCWHIDCol", "5");
        }

        //新单两行（物料 7 数量 2、物料 8 数量 3）
        static Form NewBill(Type t)
        {
            Form oFrm = Open(t);
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            FillLine(oFrm, 1, "8", 3);
            return oFrm;
        }

        public static readonly object[][] Bills =
        {
            new object[] { typeof(Kf_MoveStockBill) }, new object[] { typeof(Kf_MoveStockRequestBill) }, new object[] { typeof(Kf_CheckStockBill) },
            new object[] { typeof(Kf_VirtualStockMoveBill) }, new object[] { typeof(Kf_EntrustCheckStockBill) },
        };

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
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.NotEqual(sBillNo, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sBillNo, BillNo(oFrm));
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
            Assert.Equal(2, Head(oFrm).HBillStatus);
            Assert.Equal("admin", Head(oFrm).HChecker);
            Ui.Call(oFrm, "Sub_EditBill");
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            Assert.Contains("此单据已经被审核，不允许删除", Ui.Messages);
            Assert.Equal(1, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal(1, Head(oFrm).HBillStatus);
            Assert.Equal("", Head(oFrm).HChecker);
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
            Assert.Empty(Ui.Messages.FindAll(s => s.Contains("失败")));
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
            FillLine(oFrm, 0, "7", 4);
            FillLine(oFrm, 1, "8", 3);
            string sSecond = BillNo(oFrm);
            Save(oFrm);
            Ui.Call(oFrm, "Sub_First");
            Assert.Equal(sFirst, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Next");
            Assert.Equal(sSecond, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Prev");
            Assert.Equal(sFirst, BillNo(oFrm));
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(sSecond, BillNo(oFrm));

            Ui.Call(oFrm, "Sub_EditBill");
            SetCell(oFrm, 1, "HQtyCol", "9");
            Save(oFrm);
            Ui.Call(oFrm, "Sub_First");
            Ui.Call(oFrm, "Sub_Last");
            Assert.Equal(9, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));

            Ui.Answer = DialogResult.OK;
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.Equal(sFirst, BillNo(oFrm));
            Assert.Equal(1, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
        }

        //红字：数量存为负数，显示时仍为正数
        [Theory, MemberData(nameof(RedBills))]
        public void RedModeSavesNegativeQuantities(Type t)
        {
            Form oFrm = Open(t);
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "redblue_Click");
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            Save(oFrm);
            Assert.Equal(-2, ClsPub.isDoule(Rows("select HQty from " + Bill(oFrm).MvarItemKeySub).Rows[0][0]));
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }

        //行规则：数量为 0 的行不许保存；已结账期间不许保存
        [Theory, MemberData(nameof(Bills))]
        public void ZeroQuantityAndClosedPeriodAreRefused(Type t)
        {
            Form oFrm = NewBill(t);
            SetCell(oFrm, 1, "HQtyCol", "0");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("第2行，实收数量不能为0或者小于0", Ui.Messages);
            SetCell(oFrm, 1, "HQtyCol", "3");
            Sql("insert into Xt_PeriodClose(HYear,HPeriod) values(" + DateTime.Today.Year + "," + DateTime.Today.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("您选择的日期的会计期间已结账！请与管理员联系", Ui.Messages);
            Assert.Equal(0, Rows("select * from " + Bill(oFrm).MvarItemKey).Rows.Count);
        }
    }
}
