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
    public class EntrustScreenTests
    {
        static void Sql(string sSQL)
        {
            string s = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref s), s);
        }

        //打开屏幕（类名，WorkM 的两张在 WorkM 命名空间）并放入基础资料
        static Form Open(string sName)
        {
            Type t = typeof(FrmMain).Assembly.GetType("WarM." + sName) ?? typeof(FrmMain).Assembly.GetType("WorkM." + sName);
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            Sql("insert into Gy_Supplier(HItemID,HNumber,HName) values(5,'S5','加工厂')");
            Sql("insert into Gy_Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓')");
            Sql("insert into Gy_Employee(HItemID,HNumber,HName) values(2,'E2','张三'),(3,'E3','李四')");
            Sql("insert into Gy_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            Sql("insert into Gy_Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
            //工序委外两张读接口物料
            Sql("insert into IF_Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //图片、模板在测试输出目录
            return oFrm;
        }

        static int Col(object oFrm, string sName)
        {
            return Convert.ToInt32(oFrm.GetType().GetField(sName).GetValue(null));
        }

        static string Cell(object oFrm, int iRow, string sCol)
        {
            return ClsPub.isStrNull(Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        static void SetCell(object oFrm, int iRow, string sCol, object oValue)
        {
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value = oValue;
        }

        static void SetTag(object oFrm, string sBox, string sTag)
        {
            if (oFrm.GetType().GetField(sBox, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) != null)
                Ui.Get<TextBox>(oFrm, sBox).Tag = sTag;
        }

        //表头必录项：加工单位、仓库、验收、保管
        static void FillHead(object oFrm)
        {
            SetTag(oFrm, "txtHSupID", "5");
            SetTag(oFrm, "txtHWHID", "4");
            SetTag(oFrm, "txtHSecManagerID", "2");
            SetTag(oFrm, "txtHKeeperID", "3");
        }

        //手工录入一行
        static void FillLine(object oFrm, int iRow, string sMaterID, double dQty)
        {
            SetCell(oFrm, iRow, "HMaterIDCol", sMaterID);
            SetCell(oFrm, iRow, "HUnitIDCol", "1");
            SetCell(oFrm, iRow, "HQtyCol", dQty.ToString());
            SetCell(oFrm, iRow, "HWHIDCol", "4");
        }

        //保存，失败时给出提示
        static void Save(object oFrm)
        {
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        static string BillNo(object oFrm)
        {
            return Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
        }

        //新单：表头、一行，存盘，返回单据号
        static string SaveOne(object oFrm, double dQty)
        {
            Ui.Click(oFrm, "xz_Click");
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", dQty);
            string sBillNo = BillNo(oFrm);
            Save(oFrm);
            return sBillNo;
        }

        //源单选择：选单列表中勾选全部行
        static void PickAll(object oFrm, string sSourceType)
        {
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = sSourceType;
            frmSelectList.AutoSelect = t => { foreach (DataRow r in t.Rows) r["选择"] = true; return true; };
            try { Ui.Click(oFrm, "cmdSourceBillNo_Click"); }
            finally { frmSelectList.AutoSelect = null; }
        }

        //存盘后新单，再翻到第一张
        static void SaveAndShowAgain(object oFrm, string sBillNo)
        {
            Save(oFrm);
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            Ui.Click(oFrm, "xz_Click");
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal(sBillNo, BillNo(oFrm));
        }

        //委外加工入库单：收料通知单选两行，保存，新单后翻回，值不变
        [Fact]
        public void EntrustInBillFromPickedLinesIsShownAgain()
        {
            var oFrm = Open("Kf_EntrustInBill");
            Sql("insert into Cg_POInStockBillList(hmainid,hsubid,HBillType,单据号,HDeptID,部门,HMaterID,物料代码,物料名称,HUnitID,数量,单价,金额,HWHID) values"
                + "(11,1,'1103','SL001',0,'',7,'M7','钢板',1,5,2,10,4),(11,2,'1103','SL001',0,'',8,'M8','铝板',1,3,4,12,4)");
            FillHead(oFrm);
            PickAll(oFrm, "收料通知单");
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("加工厂", Ui.Get<TextBox>(oFrm, "txtHSupID").Text);
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("SL001", Cell(oFrm, 1, "HSourceBillNoCol"));
        }

        //委外加工出库单：委外订单选一行，加工单位取自订单
        [Fact]
        public void EntrustOutBillFromPickedOrderLineIsShownAgain()
        {
            var oFrm = Open("Kf_EntrustOutBill");
            Sql("insert into WW_EntrustOrderBill_Source(hmainid,hsubid,HBillType,单据号,hinterid,hentryid,HSupID,供应商,HDeptID,部门,HMaterID,物料代码,物料名称,HUnitID,BOM编号,数量,单价,金额) values"
                + "(21,1,'1601','WW001',21,1,5,'加工厂',0,'',8,'M8','铝板',1,'BOM9',6,2,12)");
            SetTag(oFrm, "txtHWHID", "4");
            PickAll(oFrm, "委外订单");
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("加工厂", Ui.Get<TextBox>(oFrm, "txtHSupID").Text);
            Assert.Equal("M8", Cell(oFrm, 0, "HMaterNumberCol"));
            Assert.Equal(6, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal("WW001", Cell(oFrm, 0, "HPOOrderBillNoCol"));
        }

        //委外工序出库单：工序汇报单选一行
        [Fact]
        public void EntrustProcOutBillFromPickedReportLineIsShownAgain()
        {
            var oFrm = Open("Kf_EntrustProcOutBill");
            Sql("insert into Gy_Process(HItemID,HNumber,HName) values(9,'P9','电镀')");
            Sql("insert into Sc_ProcessReportList_Source(hmainid,hsubid,类型,单据号,HDeptID,部门名称,HMaterID,物料代码,物料名称,HProcID,工序代码,工序名称,HUnitID,计量单位代码,计量单位名称,应收数量) values"
                + "(31,1,'3714','GX001',0,'',7,'M7','钢板',9,'P9','电镀',1,'PCS','个',4)");
            FillHead(oFrm);
            PickAll(oFrm, "工序汇报单");
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("M7", Cell(oFrm, 0, "HMaterNumberCol"));
            Assert.Equal("电镀", Cell(oFrm, 0, "HProcNameCol"));
            Assert.Equal(4, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal("GX001", Cell(oFrm, 0, "HSourceBillNoCol"));
        }

        //委外工序入库单：选委外工序出库单的行（视图读出库单本身），应收为未收数量
        [Fact]
        public void EntrustProcInBillFromPickedIssueLineIsShownAgain()
        {
            var oOut = Open("Kf_EntrustProcOutBill");
            Sql("insert into Gy_Process(HItemID,HNumber,HName) values(9,'P9','电镀')");
            FillHead(oOut);
            FillLine(oOut, 0, "7", 4);
            SetCell(oOut, 0, "HProcIDCol", "9");
            string sOutNo = BillNo(oOut);
            Save(oOut);
            oOut.Close();

            var oFrm = (Form)Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("WorkM.Kf_EntrustProcInBill"));
            oFrm.Show();
            Ui.Pump();
            PickAll(oFrm, "委外工序出库单");
            FillHead(oFrm);
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("M7", Cell(oFrm, 0, "HMaterNumberCol"));
            Assert.Equal("电镀", Cell(oFrm, 0, "HProcNameCol"));
            Assert.Equal(4, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal(sOutNo, Cell(oFrm, 0, "HSourceBillNoCol"));
        }

        //受托加工入库、出库单：手工录入两行，保存后再显示
        [Theory]
        [InlineData("Kf_InceptEntInBill")]
        [InlineData("Kf_InceptEntOutBill")]
        public void InceptBillEnteredByHandIsShownAgain(string sScreen)
        {
            var oFrm = Open(sScreen);
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            FillLine(oFrm, 1, "8", 5);
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(5, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            Assert.Equal("成品仓", Ui.Get<TextBox>(oFrm, "txtHWHID").Text);
        }

        public static readonly object[][] Screens =
        {
            new object[] { "Kf_EntrustInBill" }, new object[] { "Kf_EntrustOutBill" }, new object[] { "Kf_InceptEntInBill" },
            new object[] { "Kf_InceptEntOutBill" }, new object[] { "Kf_EntrustProcInBill" }, new object[] { "Kf_EntrustProcOutBill" }
        };

        //审核、反审核：审核人写上又清掉，审核后不许修改
        [Theory]
        [MemberData(nameof(Screens))]
        public void CheckAndUncheck(string sScreen)
        {
            var oFrm = Open(sScreen);
            SaveOne(oFrm, 2);
            Ui.Click(oFrm, "sh_Click");
            Assert.Equal("admin", Ui.Get<Label>(oFrm, "txtHChecker").Text);
            Ui.Click(oFrm, "xg_Click");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            Ui.Click(oFrm, "qsh_Click");
            Assert.Equal("", Ui.Get<Label>(oFrm, "txtHChecker").Text);
            Ui.Messages.Clear();
            Ui.Click(oFrm, "xg_Click");
            Assert.Empty(Ui.Messages);
        }
    }
}
