/*
 * These tests drive the warehouse screens that post to the ERP, covering production material-out,
 * entrust out and in, other in and out, sell out, move stock, the receiving-notice query, the IC
 * slip transfer list and the IC card request and return lists. Each test opens its screen through
 * Ui.Open and then calls BaseData. It fills header Tags and grid cells, runs the form's handlers
 * by name through Ui.Call or Ui.Click, and checks Ui.Messages, grid cells, database rows and
 * preview files. SaveMateOutSlip and SaveBill fill and save a bill, and SetCardNo sets the card
 * number that card-reading steps see. AddTaskSlip and AddCardRequest write rows straight to the
 * database, and OnceIn runs work inside a modal form's own message loop.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// The class holds no instance state; every test shares the static Ui object (Dialog, Answer,
    /// Pick, Messages) and the static helpers below, so each test sets the Ui hooks it needs before
    /// the click that opens a dialog.
    /// </summary>
    public class ErpScreenTests
    {
        //接口基础资料：部门1、职员2/3、仓库4、物料7、单位1
        static void BaseData()
        {
            // The same IDs go into the IF_ and K3_ tables: department 1, employees 2 and 3,
            // warehouse 4, unit 1 and material 7 on unit 1. The helpers rely on these numbers:
            // SaveBill tags department boxes "1", warehouse boxes "4" and the rest "2", and grid
            // rows get material "7", unit "1" and warehouse "4".
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into IF_Department(HItemID,HNumber,HName) values(1,'D1','车间')");
            oCn.RunProc("insert into IF_Employee(HItemID,HNumber,HName) values(2,'E2','张三')");
            oCn.RunProc("insert into IF_Employee(HItemID,HNumber,HName) values(3,'E3','李四')");
            oCn.RunProc("insert into IF_Warehouse(HItemID,HNumber,HName) values(4,'W4','原料仓')");
            oCn.RunProc("insert into IF_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            oCn.RunProc("insert into IF_Material(HItemID,HNumber,HName,HModel,HUnitID) values(7,'M7','钢板','1mm',1)");
            //同样的ERP基础资料（K3_*）
            oCn.RunProc("insert into K3_Department(HItemID,HNumber,HName) values(1,'D1','车间')");
            oCn.RunProc("insert into K3_Employee(HItemID,HNumber,HName) values(2,'E2','张三')");
            oCn.RunProc("insert into K3_Employee(HItemID,HNumber,HName) values(3,'E3','李四')");
            oCn.RunProc("insert into K3_Warehouse(HItemID,HNumber,HName) values(4,'W4','原料仓')");
            oCn.RunProc("insert into K3_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            oCn.RunProc("insert into K3_Material(HItemID,HNumber,HName,HModel,HUnitID) values(7,'M7','钢板','1mm',1)");
        }

        //读卡器替身读到的卡号：appSetting "CardNo"，改在内存里的配置上（Mono 每次读 AppSettings 都由这份配置新建）
        static void SetCardNo(string sCardNo)
        {
            // The private static field configSystem of ConfigurationManager and its non-public
            // Configuration property are reached by reflection, and only the in-memory AppSettings
            // collection is edited; nothing is written to a config file. If the runtime has no
            // member with these names, GetField or GetProperty returns null and the next call
            // throws NullReferenceException.
            object oSys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var oCfg = (Configuration)oSys.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oSys);
            // Remove comes before Add so the collection ends up holding a single CardNo entry with
            // only the new number; SetCardNo("") in the tests' finally blocks leaves an empty card
            // number for later tests.
            oCfg.AppSettings.Settings.Remove("CardNo");
            oCfg.AppSettings.Settings.Add("CardNo", sCardNo);
        }

        //生产领料单：表头和一行（数量 dQty），保存
        static bool SaveMateOutSlip(Kf_MateOutBill_K3 oFrm, double dQty)
        {
            // Header selections are given as IDs in each box's Tag: department 1, keeper 2, second
            // manager 3 and warehouse 4, all rows that BaseData inserts. Names such as 车间 show up
            // only after the screen reloads the saved bill.
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHKeeperID").Tag = "2";
            Ui.Get<TextBox>(oFrm, "txtHSecManagerID").Tag = "3";
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            // Only row 0 is filled, so the grid must already hold at least one row when the form
            // opens; cell values are written as strings.
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HMaterIDCol].Value = "7";
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HUnitIDCol].Value = "1";
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HWHIDCol].Value = "4";
            // The quantity is written as text: 5 becomes "5", and 0 becomes "0", which the save
            // rejects with the row-1 message.
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HQtyCol].Value = dQty.ToString();
            // Sub_SaveBill is a handler called by name; its result is cast to bool, and true means
            // the bill was stored.
            return (bool)Ui.Call(oFrm, "Sub_SaveBill");
        }

        //生产领料单：新单取ERP的下一个单据号，保存后再显示出来
        [Fact]
        public void MateOutSlipIsSavedWithNextErpNumberAndShownAgain()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            // With no bills stored yet, the new bill's number is "1".
            Assert.Equal("1", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.True(SaveMateOutSlip(oFrm, 5));
            Assert.Contains("单据存盘完毕!单据号:1", Ui.Messages);

            // Sub_AddBill starts a new bill; because bill 1 now exists the next number offered is
            // "2".
            Ui.Call(oFrm, "Sub_AddBill");
            Assert.Equal("2", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            // Sub_First reloads the first stored bill, so header and grid now come from the
            // database: department ID 1 shows as its name, material ID 7 as its number M7, and the
            // quantity 5 saved above comes back.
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
            // A zero quantity is refused with a message naming row 1, and the form stays usable,
            // so the same form then saves with quantity 5.
            Assert.False(SaveMateOutSlip(oFrm, 0));
            Assert.Contains("第1行,数量小于等于0！不允许保存", Ui.Messages);
            Assert.True(SaveMateOutSlip(oFrm, 5));
            // After the slip is saved, editing is started and a second save is refused; the
            // expected message sends edits of saved slips to the ERP.
            Ui.Call(oFrm, "Sub_EditBill");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("修改单据请到金蝶软件中操作！", Ui.Messages);
        }

        //生产领料单：增行、删行；复制得ERP的下一个单据号并另存一张；关闭、作废写回单据；删除
        [Fact]
        public void MateOutSlipRowsCopyCloseVoidAndDelete()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The row count is taken first so the add and delete can be checked as +1 then back to
            // the same count, which leaves row 0 for SaveMateOutSlip to fill.
            int iRows = grd.Rows.Count;
            Ui.Click(oFrm, "AddRow_Click");
            Assert.Equal(iRows + 1, grd.Rows.Count);
            Ui.Click(oFrm, "DelRow_Click");
            Assert.Equal(iRows, grd.Rows.Count);
            Assert.True(SaveMateOutSlip(oFrm, 5));
            // fz_Click copies the shown bill under the next ERP number, "2"; saving it stores a
            // second bill with the same lines.
            Ui.Click(oFrm, "fz_Click");
            Assert.Equal("2", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("单据存盘完毕!单据号:2", Ui.Messages);
            // Col reads one column of bill 2's main row; the column name is pasted into the SQL
            // text, so it must be a plain column name.
            Func<string, string> Col = c => Pub_Class.ClsPub.isStrNull(new ClsCN().RunProcReturn("select " + c + " from Kf_MateOutBillMain_K3 where HBillNo='2'", "x").Tables[0].Rows[0][0]);
            // Close writes the current user, admin, into HCloseMan and reopen clears it to "";
            // void sets HBillStatus to 4 and restore puts it back to 1.
            Ui.Click(oFrm, "gb_Click");
            Assert.Equal("admin", Col("HCloseMan"));
            Ui.Click(oFrm, "hf_Click");
            Assert.Equal("", Col("HCloseMan"));
            Ui.Click(oFrm, "zf_Click");
            Assert.Equal("4", Col("HBillStatus"));
            Ui.Click(oFrm, "zc_Click");
            Assert.Equal("1", Col("HBillStatus"));
            // Answer OK confirms the delete prompt, and BillChange is first set to false so the
            // later assertion proves that sc_Click set it.
            Ui.Answer = DialogResult.OK;
            Ui.Set(oFrm, "BillChange", false);
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            // Only bill 1 remains, so the delete removed the shown copy, bill 2.
            Assert.Equal(1, new ClsCN().RunProcReturn("select * from Kf_MateOutBillMain_K3", "x").Tables[0].Rows.Count);
        }

        //生产领料单审核：未注册的卡被拒，审核卡通过，ERP的出库单记为已审核
        [Fact]
        public void MateOutCheckNeedsAnApprovalCard()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            // Both cards belong to the same ERP user 16394 and differ only in card type, so L001
            // being refused shows that the check tests the type and not only the number.
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('A001','审核卡',16394)");
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('L001','领料卡',16394)");
            // The user row goes into the ERP database through ClsCNK3; its name is what the
            // checker box should show after a successful check.
            new ClsCNK3().RunProc("insert into t_user(FUserID,FName) values(16394,'王审核')");
            Assert.True(SaveMateOutSlip(oFrm, 5));
            // The saved slip's internal ID is read from the form's BillOld; the ERP ICStockBill
            // row is looked up by the same value as FInterID.
            long lInterID = Ui.Get<DAL.ClsKf_MateOutBill_K3>(oFrm, "BillOld").omodel.HInterID;
            try
            {
                // With the wrong card type the check is refused and the checker box stays empty.
                SetCardNo("L001");
                Ui.Call(oFrm, "Sub_CheckBill");
                Assert.Contains("卡片未注册,或者不是审核卡！", Ui.Messages);
                Assert.Equal("", Ui.Get<Control>(oFrm, "txtHChecker").Text);

                SetCardNo("A001");
                Ui.Call(oFrm, "Sub_CheckBill");
                // Joining Ui.Messages into the failure text shows which message came up if the
                // checker name does not appear.
                Assert.True("王审核" == Ui.Get<Control>(oFrm, "txtHChecker").Text, string.Join("|", Ui.Messages));
                // The ERP stock bill must now be checked: FStatus 1 and FCheckerID equal to the
                // card's ERP user 16394.
                DataSet ds = new ClsCNK3().RunProcReturn("select FStatus,FCheckerID from ICStockBill where FInterID=" + lInterID, "ICStockBill");
                Assert.Equal(1, Pub_Class.ClsPub.isInt(ds.Tables[0].Rows[0]["FStatus"]));
                Assert.Equal(16394, Pub_Class.ClsPub.isInt(ds.Tables[0].Rows[0]["FCheckerID"]));
            }
            finally
            {
                // The card number is cleared even when an assertion fails, so no later test reads
                // A001.
                SetCardNo("");
            }
        }
        //生产领料单、委外出库单审核：ERP里审核失败时提示原因，单据不记审核人
        [Theory]
        [InlineData(typeof(Kf_MateOutBill_K3))]
        [InlineData(typeof(Kf_EntrustOutBill_K3))]
        public void CheckFailureInTheErpIsReported(Type tScreen)
        {
            // The screen type arrives as a value, so Ui.Open is made generic at run time with
            // MakeGenericMethod and called with no arguments.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(tScreen).Invoke(null, null);
            BaseData();
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('A001','审核卡',16394)");
            new ClsCNK3().RunProc("insert into t_user(FUserID,FName) values(16394,'王审核')");
            // The material-out slip uses its own helper; the entrust-out slip uses SaveBill with
            // its own column constants and quantity 5.
            Assert.True(oFrm is Kf_MateOutBill_K3 ? SaveMateOutSlip((Kf_MateOutBill_K3)oFrm, 5) : SaveBill(oFrm, Kf_EntrustOutBill_K3.HMaterIDCol, Kf_EntrustOutBill_K3.HUnitIDCol, Kf_EntrustOutBill_K3.HWhIDCol, Kf_EntrustOutBill_K3.HQtyCol, 5));
            // Dropping ICStockBill in the ERP database makes the check's ERP step fail, which is
            // the case under test.
            new ClsCNK3().RunProc("drop table ICStockBill");
            try
            {
                SetCardNo("A001");
                Ui.Call(oFrm, "Sub_CheckBill");
            }
            finally
            {
                SetCardNo("");
            }
            // The failure is reported with a message that starts with the failure prefix, and the
            // checker box stays empty because nothing was recorded.
            Assert.Contains(Ui.Messages, m => m.StartsWith("审核失败!原因:"));
            Assert.Equal("", Ui.Get<Control>(oFrm, "txtHChecker").Text);
        }
        //生产任务单 lICMO 上的一张蓝字领料单（物料7，数量 dQty），返回内码
        static long AddTaskSlip(string sBillNo, long lICMO, double dQty)
        {
            // The slip is built with the DAL object and stored with AddBill, without a form. It is
            // blue (HRedBlueFlag 1) and has one line of material 7 sourced from task lICMO, entry
            // 1, with source number "MO" plus the ID; for lICMO 100 that gives "MO100".
            var oBill = new DAL.ClsKf_MateOutBill_K3();
            oBill.omodel.HBillNo = sBillNo;
            oBill.omodel.HDate = DateTime.Today;
            oBill.omodel.HDeptID = 1;
            oBill.omodel.HKeeperID = 2;
            oBill.omodel.HSecManagerID = 3;
            oBill.omodel.HSCWHID = 4;
            oBill.omodel.HRedBlueFlag = 1;
            oBill.DetailColl.Add(new Model.ClsKf_MateOutBillSub_K3 { HEntryID = 1, HMaterID = 7, HUnitID = 1, HSCWHID = 4, HWHID = 4, HQty = dQty, HQtyMust = dQty,
                HSourceInterID = lICMO, HSourceEntryID = 1, HSourceBillType = "85", HSourceBillNo = "MO" + lICMO, HRemark = "" });
            string sErr = "";
            // AddBill returns false and fills sErr on failure; sErr becomes the assertion text.
            Assert.True(oBill.AddBill(ref sErr), sErr);
            // HInterID is read after AddBill, which assigns it.
            return oBill.omodel.HInterID;
        }

        //IC领料转单列表：选生产任务单列出它的领料单，双击打开的是那一张
        [Fact]
        public void SlipListShowsTheTaskSlipsAndOpensTheDoubleClickedOne()
        {
            // Slips 11 and 12 belong to task 100 and slip 13 to task 200. The Pick callback ticks
            // row 0 of the task picker, the MO100 row inserted here, and returns true to accept.
            var oFrm = Ui.Open<IC_MateOutBillList_K3>();
            BaseData();
            new ClsCN().RunProc("insert into K3_ICMOBill(HItemID,HNumber,HName) values(100,'MO100','任务100')");
            AddTaskSlip("11", 100, 5);
            AddTaskSlip("12", 100, 6);
            AddTaskSlip("13", 200, 7);
            Ui.Pick(t => { t.Rows[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdHMateOutBill_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Only task 100's two slips are listed; slip 13 on task 200 is not.
            Assert.Equal(2, grd.Rows.Count);
            // The current cell is put on the second listed row before the double-click; the
            // expected number "11" means that row is slip 11.
            grd.CurrentCell = grd.Rows[1].Cells[grd.Columns["单据号"].Index];
            string sShown = null;
            // The Dialog hook gets the bill form that the double-click opens, pumps 300 so it can
            // load, reads its bill number and closes it so the click returns.
            Ui.Dialog = f =>
            {
                Ui.Pump(300);
                sShown = Ui.Get<TextBox>(f, "txtHBillNo").Text;
                f.Close();
            };
            Ui.Click(oFrm, "grdMain_DblClick");
            Assert.Equal("11", sShown);
        }

        //IC领料转单：原任务单上留红字单，目标任务单上出同数量的蓝字单
        [Fact]
        public void TransferLeavesARedSlipOnTheOldTaskAndABlueOneOnTheNew()
        {
            var oFrm = Ui.Open<IC_MateOutBillList_K3>();
            BaseData();
            new ClsCN().RunProc("insert into K3_ICMOBill(HItemID,HNumber,HName) values(200,'MO200','任务200')");
            // The target task 200 has a request line for 10 of material 7 at entry 3, and that is
            // enough to cover slip 11's 5 on task 100.
            new ClsCN().RunProc("insert into Kf_MateOutRequestBillSub(HInterID,HEntryID,HMaterID,HQty,HICMOInterID,HICMOEntryID) values(9,1,7,10,200,3)");
            AddTaskSlip("11", 100, 5);
            // The source task goes into the box's Tag and into sWhere, and Display lists its
            // slips; the target task 200 is given by Tag before xz_Click transfers.
            Ui.Get<TextBox>(oFrm, "txtHMateOutBill").Tag = "100";
            Ui.Set(oFrm, "sWhere", 100);
            Ui.Call(oFrm, "Display");
            Ui.Get<TextBox>(oFrm, "txtMateOutRequestBill").Tag = "200";
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("转单成功！", Ui.Messages);
            // Slip 11 is left out and rows are sorted by HRedBlueFlag, so row 0 is the red slip
            // (-1) and row 1 the blue one (1).
            DataTable t = new ClsCN().RunProcReturn("select a.HRedBlueFlag,s.HQty,s.HSourceInterID,s.HSourceEntryID,s.HSourceBillNo from Kf_MateOutBillMain_K3 a join Kf_MateOutBillSub_K3 s on s.HInterID=a.HInterID where a.HBillNo<>'11' order by a.HRedBlueFlag", "x").Tables[0];
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(-1, Pub_Class.ClsPub.isInt(t.Rows[0]["HRedBlueFlag"]));
            // The red slip reverses slip 11 on the old task: quantity -5, source 100. The blue
            // slip carries +5 to task 200 entry 3 with source number MO200, taken from the request
            // line and K3_ICMOBill.
            Assert.Equal(-5, Pub_Class.ClsPub.isDoule(t.Rows[0]["HQty"]));
            Assert.Equal(100, Pub_Class.ClsPub.isInt(t.Rows[0]["HSourceInterID"]));
            Assert.Equal(1, Pub_Class.ClsPub.isInt(t.Rows[1]["HRedBlueFlag"]));
            Assert.Equal(5, Pub_Class.ClsPub.isDoule(t.Rows[1]["HQty"]));
            Assert.Equal(200, Pub_Class.ClsPub.isInt(t.Rows[1]["HSourceInterID"]));
            Assert.Equal(3, Pub_Class.ClsPub.isInt(t.Rows[1]["HSourceEntryID"]));
            Assert.Equal("MO200", Pub_Class.ClsPub.isStrNull(t.Rows[1]["HSourceBillNo"]));
        }

        //IC领料转单：目标任务单申请的数量不够时不转
        [Fact]
        public void TransferIsRefusedWhenTheNewTaskAsksForLess()
        {
            var oFrm = Ui.Open<IC_MateOutBillList_K3>();
            BaseData();
            // Here task 200's request line asks for only 4, less than slip 11's quantity 5.
            new ClsCN().RunProc("insert into Kf_MateOutRequestBillSub(HInterID,HEntryID,HMaterID,HQty,HICMOInterID,HICMOEntryID) values(9,1,7,4,200,3)");
            AddTaskSlip("11", 100, 5);
            Ui.Get<TextBox>(oFrm, "txtHMateOutBill").Tag = "100";
            Ui.Set(oFrm, "sWhere", 100);
            Ui.Call(oFrm, "Display");
            Ui.Get<TextBox>(oFrm, "txtMateOutRequestBill").Tag = "200";
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("数量不匹配", Ui.Messages);
            // Only slip 11 remains, so a refused transfer writes neither a red nor a blue slip.
            Assert.Equal(1, new ClsCN().RunProcReturn("select * from Kf_MateOutBillMain_K3", "x").Tables[0].Rows.Count);
        }

        //IC领料转单：列表为空时不转；列出后原任务单的领料单被别人删了一张（行数对不上）时不转，也不留红字单
        [Fact]
        public void TransferIsRefusedWhenTheListIsEmptyOrStale()
        {
            var oFrm = Ui.Open<IC_MateOutBillList_K3>();
            BaseData();
            new ClsCN().RunProc("insert into Kf_MateOutRequestBillSub(HInterID,HEntryID,HMaterID,HQty,HICMOInterID,HICMOEntryID) values(9,1,7,10,200,3)");
            Ui.Get<TextBox>(oFrm, "txtMateOutRequestBill").Tag = "200";
            // Nothing has been listed yet, so the transfer stops with the no-records message.
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("没有可转单的记录", Ui.Messages);
            // Slips 11 (qty 2) and 12 (qty 3) are listed, then slip 12's lines are deleted behind
            // the list, so the listed rows no longer match the database.
            AddTaskSlip("11", 100, 2);
            long lID = AddTaskSlip("12", 100, 3);
            Ui.Get<TextBox>(oFrm, "txtHMateOutBill").Tag = "100";
            Ui.Set(oFrm, "sWhere", 100);
            Ui.Call(oFrm, "Display");
            new ClsCN().RunProc("delete from Kf_MateOutBillSub_K3 where HInterID=" + lID);
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("行数不匹配", Ui.Messages);
            // Two main rows remain, slips 11 and 12, which shows that no red slip was written
            // before the refusal.
            Assert.Equal(2, new ClsCN().RunProcReturn("select * from Kf_MateOutBillMain_K3", "x").Tables[0].Rows.Count);
        }
        //领料申请单9（卡 C001 绑定）：物料7申请10，已领 dRelation（按此行领料的生产领料单行）
        static void AddCardRequest(double dRelation)
        {
            // Request 9 (R9, department 1, employee 2) has one line for 10 of material 7 from task
            // 100 entry 3. A slip line with internal ID 99 already issues dRelation against
            // request 9 entry 1, and card C001 is bound with HStopFlag 0. With dRelation 4 the
            // line still has 10 - 4 = 6 to issue.
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Kf_MateOutRequestBillMain(HInterID,HBillNo,HDeptID,HEmpID,HDeleteMan) values(9,'R9',1,2,'')");
            oCn.RunProc("insert into Kf_MateOutRequestBillSub(HInterID,HEntryID,HMaterID,HUnitID,HWHID,HQty,HICMOInterID,HICMOEntryID,HICMOBillNo) values(9,1,7,1,4,10,100,3,'MO100')");
            // dRelation is concatenated as text into the SQL, so 4 becomes "4".
            oCn.RunProc("insert into Kf_MateOutBillSub_K3(HInterID,HEntryID,HMaterID,HQty,HRequestInterID,HRequestEntryID) values(99,1,7," + dRelation + ",9,1)");
            oCn.RunProc("insert into Kf_MateOutRequestCardNo(HInterID,HCardNo,HStopFlag) values(9,'C001',0)");
        }

        //模态窗体 T 打开后，在它自己的消息循环里做 oWork（只做一次：Mono 在 DoEvents 里可能再次执行已投递的调用）
        static void OnceIn<T>(Action<Form> oWork) where T : Form
        {
            // bDone is captured by the posted action and shared across repeats, so oWork runs at
            // most once however often the call is replayed.
            bool bDone = false;
            Ui.Dialog = f =>
            {
                // Other dialogs opened while the hook is set pass through without running oWork.
                if (!(f is T)) return;
                // BeginInvoke posts the work to the form's queue, so it runs once the modal form's
                // own loop is pumping instead of inside the code that opens it.
                f.BeginInvoke(new Action(() =>
                {
                    if (bDone) return;
                    bDone = true;
                    oWork(f);
                }));
            };
        }

        //领料列表：选中的行 返回 打开生产领料单（模态），在它自己的消息循环里改行（oEdit）、保存
        static void IssueSelected(WorkM.IC_MateOutRequestBillList oFrm, Action<Form> oEdit)
        {
            // The hook must be set before fh_Click, because the modal slip opens during that click
            // and fh_Click returns only after the form is closed.
            OnceIn<Kf_MateOutBill_K3>(f =>
            {
                Ui.Pump(300);
                // The second manager is set to employee 3 before oEdit changes the lines; the save
                // runs and Close then ends the modal dialog.
                Ui.Get<TextBox>(f, "txtHSecManagerID").Tag = "3";
                oEdit(f);
                Ui.Call(f, "Sub_SaveBill");
                f.Close();
            });
            Ui.Click(oFrm, "fh_Click");
        }

        //IC卡读取领料列表：读卡列出未领完的申请行，选行打开生产领料单领余下的数量，保存后列表重读
        [Fact]
        public void RequestListReadsTheCardAndIssuesTheChosenLines()
        {
            var oFrm = Ui.Open<WorkM.IC_MateOutRequestBillList>();
            BaseData();
            AddCardRequest(4);
            try
            {
                SetCardNo("C001");
                Ui.Click(oFrm, "cmbDK_Click");
                var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
                // The one request line with quantity left is listed.
                Assert.Equal(1, grd.Rows.Count);
                grd.Rows[0].Selected = true;
                //领料单是模态的：保存放到它自己的消息循环里做（保存的提示框由 Ui 应答）
                IssueSelected(oFrm, f => { });
            }
            finally
            {
                SetCardNo("");
            }
            Assert.Contains("单据存盘完毕!单据号:1", Ui.Messages);
            DataTable t = new ClsCN().RunProcReturn("select a.HRedBlueFlag,a.HDeptID,s.HQty,s.HRequestInterID,s.HRequestEntryID,s.HSourceInterID from Kf_MateOutBillMain_K3 a join Kf_MateOutBillSub_K3 s on s.HInterID=a.HInterID", "x").Tables[0];
            Assert.Equal(1, Pub_Class.ClsPub.isInt(t.Rows[0]["HRedBlueFlag"]));
            // The new blue slip issues 6, the 10 requested minus the 4 already issued, and links
            // back to request 9 and task 100.
            Assert.Equal(6, Pub_Class.ClsPub.isDoule(t.Rows[0]["HQty"]));
            Assert.Equal(9, Pub_Class.ClsPub.isInt(t.Rows[0]["HRequestInterID"]));
            Assert.Equal(100, Pub_Class.ClsPub.isInt(t.Rows[0]["HSourceInterID"]));
        }

        //IC卡读取领料列表：领过的行再读卡只列余下的数量，领完的不再列出
        [Fact]
        public void RequestListOffersOnlyWhatIsLeftAfterIssuing()
        {
            var oFrm = Ui.Open<WorkM.IC_MateOutRequestBillList>();
            BaseData();
            ClsCN oCn = new ClsCN();
            // Material 8 and request 19 give two lines: 10 of M7 and 20 of M8, both on task 100.
            oCn.RunProc("insert into IF_Material(HItemID,HNumber,HName,HModel,HUnitID) values(8,'M8','铝板','2mm',1)");
            oCn.RunProc("insert into Kf_MateOutRequestBillMain(HInterID,HBillNo,HDeptID,HEmpID,HDeleteMan) values(19,'R19',1,2,'')");
            oCn.RunProc("insert into Kf_MateOutRequestBillSub(HInterID,HEntryID,HMaterID,HUnitID,HWHID,HQty,HICMOInterID,HICMOEntryID,HICMOBillNo) values(19,1,7,1,4,10,100,3,'MO100'),(19,2,8,1,4,20,100,4,'MO100')");
            oCn.RunProc("insert into Kf_MateOutRequestCardNo(HInterID,HCardNo,HStopFlag) values(19,'C001',0)");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            try
            {
                SetCardNo("C001");
                Ui.Click(oFrm, "cmbDK_Click");
                Assert.Equal(2, grd.Rows.Count);
                //两行都领，M8 只领 15
                foreach (DataGridViewRow r in grd.Rows) r.Selected = true;
                IssueSelected(oFrm, f =>
                {
                    // In the opened slip only material 8's quantity is lowered to 15, so M7's 10
                    // is issued in full and M8 keeps 5 open.
                    foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "grdMain").Rows)
                        if (Pub_Class.ClsPub.isStrNull(r.Cells[Kf_MateOutBill_K3.HMaterIDCol].Value) == "8") r.Cells[Kf_MateOutBill_K3.HQtyCol].Value = "15";
                });
                Ui.Click(oFrm, "cmbDK_Click");
                // After reading the card again only M8 is listed, with 15 already issued.
                Assert.Equal(1, grd.Rows.Count);
                Assert.Equal("M8", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells["物料代码"].Value));
                Assert.Equal(15, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells["关联数量"].Value));
                //领余下的 5
                grd.Rows[0].Selected = true;
                IssueSelected(oFrm, f => { });
                Ui.Click(oFrm, "cmbDK_Click");
                // Once the last 5 is issued no line is listed; the total issued for material 8 is
                // 15 + 5 = 20.
                Assert.Equal(0, grd.Rows.Count);
            }
            finally
            {
                SetCardNo("");
            }
            Assert.Equal(20, Pub_Class.ClsPub.isDoule(oCn.RunProcReturn("select sum(HQty) from Kf_MateOutBillSub_K3 where HMaterID=8", "x").Tables[0].Rows[0][0]));
        }

        //IC卡读取退料列表：读卡列出已领的申请行，选行打开红字生产领料单退已领的数量；未绑定的卡不列
        [Fact]
        public void ReturnListReadsTheCardAndOpensARedSlipForTheIssuedQty()
        {
            var oFrm = Ui.Open<WorkM.IC_MateOutRequestBillRList>();
            BaseData();
            AddCardRequest(4);
            Kf_MateOutBill_K3 oBill = null;
            try
            {
                // X999 is not bound to any request, so the list reports the unregistered-card
                // message.
                SetCardNo("X999");
                Ui.Click(oFrm, "cmbDK_Click");
                Assert.Contains("请检查是否放入卡片或者卡片是否没有登记！", Ui.Messages);
                SetCardNo("C001");
                Ui.Click(oFrm, "cmbDK_Click");
                var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
                Assert.Equal(1, grd.Rows.Count);
                grd.Rows[0].Selected = true;
                // Here the slip opens without a Dialog hook; after pumping, the newest open
                // Kf_MateOutBill_K3 is taken to be the slip just opened.
                Ui.Click(oFrm, "fh_Click");
                Ui.Pump(300);
                oBill = Application.OpenForms.OfType<Kf_MateOutBill_K3>().Last();
                // The return opens a red slip whose quantity equals the 4 issued by
                // AddCardRequest, under new bill number "1".
                Assert.True(Ui.Get<RadioButton>(oBill, "rbRed").Checked);
                Assert.Equal(4, Pub_Class.ClsPub.isDoule(Ui.Get<DataGridView>(oBill, "grdMain").Rows[0].Cells[Kf_MateOutBill_K3.HQtyCol].Value));
                Assert.Equal("1", Ui.Get<TextBox>(oBill, "txtHBillNo").Text);
            }
            finally
            {
                SetCardNo("");
                // The slip form is closed in finally so it does not stay open for later tests.
                if (oBill != null) oBill.Close();
            }
        }
        //一张单据：表头的选择框（txtH*ID / txtF*ID）都选上（部门1、仓库4、人员2），iRows 行物料7（数量 dQty、dQty+1…），保存
        static bool SaveBill(Form oFrm, int iMatCol, int iUnitCol, int iWhCol, int iQtyCol, double dQty, int iRows = 1)
        {
            // Every TextBox field whose name starts with "txt" and ends with "ID" is tagged by its
            // name. "Dept" is tested first and gives "1", "WH" or "Stock" gives "4", and anything
            // else gives "2". For example, txtHDeptID is "1", txtHWHID and txtFDCStockID are "4",
            // and txtHKeeperID is "2".
            foreach (FieldInfo f in oFrm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType != typeof(TextBox) || !f.Name.StartsWith("txt") || !f.Name.EndsWith("ID")) continue;
                ((TextBox)f.GetValue(oFrm)).Tag = f.Name.Contains("Dept") ? "1" : (f.Name.Contains("WH") || f.Name.Contains("Stock")) ? "4" : "2";
            }
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Rows 0 to iRows-1 get material 7, unit 1 and warehouse 4, and quantity dQty + i:
            // dQty 5 with iRows 2 gives 5 and 6. The grid must already have iRows rows.
            for (int i = 0; i < iRows; i++)
            {
                grd.Rows[i].Cells[iMatCol].Value = "7";
                grd.Rows[i].Cells[iUnitCol].Value = "1";
                grd.Rows[i].Cells[iWhCol].Value = "4";
                grd.Rows[i].Cells[iQtyCol].Value = (dQty + i).ToString();
            }
            // For the move-stock screen row 0 also gets a bin and an out-warehouse.
            if (oFrm is Kf_MoveStockBill_K3)
            {
                grd.Rows[0].Cells[Kf_MoveStockBill_K3.HSPIDCol].Value = "5";    //调入仓位
                grd.Rows[0].Cells[Kf_MoveStockBill_K3.HSCWHIDCol].Value = "4";  //调出仓库
            }
            return (bool)Ui.Call(oFrm, "Sub_SaveBill");
        }

        //新单取ERP单据号1，保存后再显示出物料代码和数量；审核、反审核
        static void SavedBillIsShownAgain<T>(int iMatCol, int iNumberCol, int iUnitCol, int iWhCol, int iQtyCol) where T : Form
        {
            var oFrm = Ui.Open<T>();
            BaseData();
            // The sell-out screen keeps its number in txtFBillNo; the other screens use
            // txtHBillNo.
            Assert.Equal("1", Ui.Get<TextBox>(oFrm, typeof(T) == typeof(Kf_SellOutBill_K3) ? "txtFBillNo" : "txtHBillNo").Text);
            Assert.True(SaveBill(oFrm, iMatCol, iUnitCol, iWhCol, iQtyCol, 5), string.Join("|", Ui.Messages));
            Assert.Contains("单据存盘完毕!单据号:1", Ui.Messages);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // After saving, the grid shows the material number M7 for ID 7 and the quantity 5.
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[iNumberCol].Value));
            Assert.Equal(5, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[iQtyCol].Value));

            //审核、反审核写回单据
            string sTable = Ui.Get<DBUtility.ClsXt_BaseBill>(oFrm, "BillOld").MvarItemKey;
            Func<string> Checker = () => Pub_Class.ClsPub.isStrNull(new ClsCN().RunProcReturn("select HChecker from " + sTable, "x").Tables[0].Rows[0][0]);
            Ui.Call(oFrm, "Sub_CheckBill");
            // Checking writes the current user, admin; abandoning the check clears it to "".
            Assert.True("admin" == Checker(), string.Join("|", Ui.Messages));
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Equal("", Checker());
        }

        [Fact]
        public void OtherInBillIsSavedWithTheErpNumberAndShownAgain()
        {
            SavedBillIsShownAgain<Kf_OtherInBill_K3>(Kf_OtherInBill_K3.HMaterIDCol, Kf_OtherInBill_K3.HMaterNumberCol, Kf_OtherInBill_K3.HUnitIDCol, Kf_OtherInBill_K3.HDCStockIDCol, Kf_OtherInBill_K3.HQtyCol);
        }

        //KD调拨单：保存后再显示；预览、打印写出单据号和行
        [Fact]
        public void MoveStockBillIsSavedWithTheErpNumberAndShownAgain()
        {
            SavedBillIsShownAgain<Kf_MoveStockBill_K3>(Kf_MoveStockBill_K3.HMaterIDCol, Kf_MoveStockBill_K3.HMaterNumberCol, Kf_MoveStockBill_K3.HUnitIDCol, Kf_MoveStockBill_K3.HWHIDCol, Kf_MoveStockBill_K3.HQtyCol);
            // The form opened inside SavedBillIsShownAgain is still open, so it is taken as the
            // newest Kf_MoveStockBill_K3 in OpenForms.
            var oFrm = Application.OpenForms.OfType<Kf_MoveStockBill_K3>().Last();
            string sFile = System.IO.Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", "41.grf.txt");
            foreach (string sHandler in new[] { "yl_Click", "dy_Click" })
            {
                // The file is deleted before each handler, so reading it proves that this handler
                // wrote it. Any Gy_OpenTmp dialog is answered with Sub_OK, and both preview and
                // print write 41.grf.txt with the bill number and the material name.
                System.IO.File.Delete(sFile);
                Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
                Ui.Click(oFrm, sHandler);
                string sText = System.IO.File.ReadAllText(sFile);
                Assert.Contains("单据号=1", sText);
                Assert.Contains("钢板", sText);
            }
        }

        [Fact]
        public void SellOutBillIsSavedWithTheErpNumberAndShownAgain()
        {
            SavedBillIsShownAgain<Kf_SellOutBill_K3>(Kf_SellOutBill_K3.FItemIDCol, Kf_SellOutBill_K3.FItemNumberCol, Kf_SellOutBill_K3.FUnitIDCol, Kf_SellOutBill_K3.FDCStockIDCol, Kf_SellOutBill_K3.FAuxQtyCol);
        }

        //销售出库单（ERP）：复制得新的ERP单据号，另存一张同样的单据
        [Fact]
        public void SellOutBillIsCopiedToANewBill()
        {
            var oFrm = Ui.Open<Kf_SellOutBill_K3>();
            BaseData();
            // Customer 2 exists for this test; SaveBill tags the customer box "2" because its name
            // has no Dept, WH or Stock in it.
            new ClsCN().RunProc("insert into K3_Customer(HItemID,HNumber,HName) values(2,'C2','客户')");
            Assert.True(SaveBill(oFrm, Kf_SellOutBill_K3.FItemIDCol, Kf_SellOutBill_K3.FUnitIDCol, Kf_SellOutBill_K3.FDCStockIDCol, Kf_SellOutBill_K3.FAuxQtyCol, 5), string.Join("|", Ui.Messages));
            Ui.Click(oFrm, "fz_Click");
            Assert.Equal("2", Ui.Get<TextBox>(oFrm, "txtFBillNo").Text);
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            // Both bills are read sorted by number and joined as number/material/quantity, so the
            // copy matches the original except for the number: "1/7/5" and "2/7/5".
            DataTable t = new ClsCN().RunProcReturn("select a.HBillNo,s.HMaterID,s.HAuxQty from Kf_SellOutBillMain_K3 a join Kf_SellOutBillSub_K3 s on s.HInterID=a.HInterID order by a.HBillNo", "x").Tables[0];
            Assert.Equal(new[] { "1/7/5", "2/7/5" }, t.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + Pub_Class.ClsPub.isDoule(r[2])).ToArray());
        }

        //销售出库单（ERP）：看过一张单据后新增，客户、保管员、发货员不选就不许保存（不带上一张单据的）
        [Fact]
        public void SellOutNewBillDoesNotKeepThePartnersOfTheShownBill()
        {
            var oFrm = Ui.Open<Kf_SellOutBill_K3>();
            BaseData();
            Assert.True(SaveBill(oFrm, Kf_SellOutBill_K3.FItemIDCol, Kf_SellOutBill_K3.FUnitIDCol, Kf_SellOutBill_K3.FDCStockIDCol, Kf_SellOutBill_K3.FAuxQtyCol, 5), string.Join("|", Ui.Messages));
            // xz_Click starts a new bill after the saved one; only the department and row 0 are
            // filled again, so the customer box has no selection.
            Ui.Click(oFrm, "xz_Click");
            Ui.Get<TextBox>(oFrm, "txtFDeptID").Tag = "1";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.Rows[0].Cells[Kf_SellOutBill_K3.FItemIDCol].Value = "7";
            grd.Rows[0].Cells[Kf_SellOutBill_K3.FUnitIDCol].Value = "1";
            grd.Rows[0].Cells[Kf_SellOutBill_K3.FDCStockIDCol].Value = "4";
            grd.Rows[0].Cells[Kf_SellOutBill_K3.FAuxQtyCol].Value = "5";
            // The save is refused with the customer message, which shows that the new bill did not
            // keep the customer of the bill shown before.
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Contains("客户没有选择！", Ui.Messages);
        }

        //ERP单据预览：保存两行（数量5、6）的单据，预览写出两条记录（屏幕、物料ID列、单位ID列、仓库列、数量列）
        public static object[][] PreviewScreens = {
            new object[] { typeof(Kf_MateOutBill_K3), (int)Kf_MateOutBill_K3.HMaterIDCol, (int)Kf_MateOutBill_K3.HUnitIDCol, (int)Kf_MateOutBill_K3.HWHIDCol, (int)Kf_MateOutBill_K3.HQtyCol },
            new object[] { typeof(Kf_EntrustOutBill_K3), (int)Kf_EntrustOutBill_K3.HMaterIDCol, (int)Kf_EntrustOutBill_K3.HUnitIDCol, (int)Kf_EntrustOutBill_K3.HWhIDCol, (int)Kf_EntrustOutBill_K3.HQtyCol },
            new object[] { typeof(Kf_OtherInBill_K3), (int)Kf_OtherInBill_K3.HMaterIDCol, (int)Kf_OtherInBill_K3.HUnitIDCol, (int)Kf_OtherInBill_K3.HDCStockIDCol, (int)Kf_OtherInBill_K3.HQtyCol },
            new object[] { typeof(Kf_OtherOutBill_K3), (int)Kf_OtherOutBill_K3.HMaterIDCol, (int)Kf_OtherOutBill_K3.HUnitIDCol, (int)Kf_OtherOutBill_K3.HDCStockIDCol, (int)Kf_OtherOutBill_K3.HQtyCol },
            new object[] { typeof(Kf_SellOutBill_K3), (int)Kf_SellOutBill_K3.FItemIDCol, (int)Kf_SellOutBill_K3.FUnitIDCol, (int)Kf_SellOutBill_K3.FDCStockIDCol, (int)Kf_SellOutBill_K3.FAuxQtyCol },
        };

        [Theory]
        [MemberData(nameof(PreviewScreens))]
        public void BillPreviewWritesBothLines(Type tScreen, int iMatCol, int iUnitCol, int iWhCol, int iQtyCol)
        {
            // The screen type comes from PreviewScreens, whose column values are cast to int so
            // they bind to the int parameters.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(tScreen).Invoke(null, null);
            BaseData();
            Assert.True(SaveBill(oFrm, iMatCol, iUnitCol, iWhCol, iQtyCol, 5, 2), string.Join("|", Ui.Messages));
            // The file name comes from the screen's static ModName field followed by ".grf.txt".
            string sFile = System.IO.Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", tScreen.GetField("ModName").GetValue(null) + ".grf.txt");
            System.IO.File.Delete(sFile);
            Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
            Ui.Click(oFrm, "yl_Click");
            string sQty = "\t" + Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iQtyCol].HeaderText + "=";
            string[] sLines = System.IO.File.ReadAllLines(sFile);
            Assert.Equal(2, sLines.Length);
            Assert.Contains(sQty + "5", sLines[0]);
            Assert.Contains(sQty + "6", sLines[1]);
        }

        //委外出库单：保存；审核同样要审核卡，ERP的出库单记为已审核
        [Fact]
        public void EntrustOutSlipIsSavedAndCheckedWithAnApprovalCard()
        {
            var oFrm = Ui.Open<Kf_EntrustOutBill_K3>();
            BaseData();
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('A001','审核卡',16394)");
            new ClsCNK3().RunProc("insert into t_user(FUserID,FName) values(16394,'王审核')");
            Assert.Equal("1", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.True(SaveBill(oFrm, Kf_EntrustOutBill_K3.HMaterIDCol, Kf_EntrustOutBill_K3.HUnitIDCol, Kf_EntrustOutBill_K3.HWhIDCol, Kf_EntrustOutBill_K3.HQtyCol, 5), string.Join("|", Ui.Messages));
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Kf_EntrustOutBill_K3.HMaterNumberCol].Value));
            long lInterID = Ui.Get<DAL.ClsKf_EntrustOutBill_K3>(oFrm, "BillOld").omodel.HInterID;
            try
            {
                // X999 has no Gy_ICCard row, so the check is refused with the unregistered-card
                // message.
                SetCardNo("X999");
                Ui.Call(oFrm, "Sub_CheckBill");
                Assert.Contains("卡片未注册,或者不是审核卡！", Ui.Messages);
                SetCardNo("A001");
                Ui.Call(oFrm, "Sub_CheckBill");
            }
            finally
            {
                SetCardNo("");
            }
            Assert.Equal("王审核", Ui.Get<Control>(oFrm, "txtHChecker").Text);
            // The ERP stock bill with the saved internal ID is marked checked, FStatus 1.
            Assert.Equal(1, Pub_Class.ClsPub.isInt(new ClsCNK3().RunProcReturn("select FStatus from ICStockBill where FInterID=" + lInterID, "ICStockBill").Tables[0].Rows[0][0]));
        }
        //做红字单：选中的22行（多于表格的20个空行）各存成一张一行的红字单；源单已存 iSaved 行，其余的行补进源单
        static void RedSlipsFromSelectedLinesAreOneBillEach(long lInterID, int iSaved, string sBill, string sWhCol, Action<System.Collections.Generic.List<DBUtility.BillSelect>> FillSelectDataICZD)
        {
            var oList = new System.Collections.Generic.List<DBUtility.BillSelect>();
            for (int i = 1; i <= 22; i++)
            {
                if (i > iSaved) new ClsCN().RunProc("insert into " + sBill + "Sub_K3(HInterID,HEntryID,HMaterID,HUnitID," + sWhCol + ",HQty) values(" + lInterID + "," + i + ",7,1,4," + i + ")");
                oList.Add(new DBUtility.BillSelect { BillMainID = lInterID, BillSubID = i });
            }
            // Messages are cleared so DoesNotContain sees only what FillSelectDataICZD reports.
            Ui.Messages.Clear();
            FillSelectDataICZD(oList);
            Assert.DoesNotContain("修改单据请到金蝶软件中操作！", Ui.Messages);
            // Every bill other than the source is read in internal-ID order; one row per line with
            // quantities -1 to -22 means each line became its own one-line red bill.
            DataTable tRed = new ClsCN().RunProcReturn("select s.HQty from " + sBill + "Main_K3 a join " + sBill + "Sub_K3 s on s.HInterID = a.HInterID where a.HInterID <> " + lInterID + " order by a.HInterID", "x").Tables[0];
            Assert.Equal(Enumerable.Range(1, 22).Select(i => -i), tRed.Rows.Cast<DataRow>().Select(r => Pub_Class.ClsPub.isInt(r[0])));
        }

        [Fact]
        public void EntrustOutRedSlipsFromSelectedLinesAreOneBillEach()
        {
            var oFrm = Ui.Open<Kf_EntrustOutBill_K3>();
            BaseData();
            Assert.True(SaveBill(oFrm, Kf_EntrustOutBill_K3.HMaterIDCol, Kf_EntrustOutBill_K3.HUnitIDCol, Kf_EntrustOutBill_K3.HWhIDCol, Kf_EntrustOutBill_K3.HQtyCol, 1, 2), string.Join("|", Ui.Messages));
            // A second form is shown and pumped, and its FillSelectDataICZD is passed in and
            // called directly with the selection list.
            var oRed = new Kf_EntrustOutBill_K3();
            oRed.Show();
            Ui.Pump();
            // The entrust-out source has 2 saved lines (quantities 1 and 2), and its warehouse
            // column is HWhID.
            RedSlipsFromSelectedLinesAreOneBillEach(Ui.Get<DAL.ClsKf_EntrustOutBill_K3>(oFrm, "BillOld").omodel.HInterID, 2, "Kf_EntrustOutBill", "HWhID", oRed.FillSelectDataICZD);
        }

        [Fact]
        public void MateOutRedSlipsFromSelectedLinesAreOneBillEach()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            Assert.True(SaveMateOutSlip(oFrm, 1));
            var oRed = new Kf_MateOutBill_K3();
            oRed.Show();
            Ui.Pump();
            // The material-out source has 1 saved line (quantity 1), and its warehouse column is
            // HSCWHID.
            RedSlipsFromSelectedLinesAreOneBillEach(Ui.Get<DAL.ClsKf_MateOutBill_K3>(oFrm, "BillOld").omodel.HInterID, 1, "Kf_MateOutBill", "HSCWHID", oRed.FillSelectDataICZD);
        }
        //审核生产领料单1、再审核委外出库单1（两种单据各自编号）：ERP里是两张已审核的出入库单
        [Fact]
        public void MateOutAndEntrustOutSlipsCheckedOneAfterTheOtherAreTwoErpRows()
        {
            var oMate = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            new ClsCN().RunProc("insert into Gy_ICCard(HCardNo,HCardType,HK3UserID) values('A001','审核卡',16394)");
            new ClsCNK3().RunProc("insert into t_user(FUserID,FName) values(16394,'王审核')");
            Assert.True(SaveMateOutSlip(oMate, 5));
            var oOut = new Kf_EntrustOutBill_K3();
            oOut.Show();
            Ui.Pump();
            Assert.True(SaveBill(oOut, Kf_EntrustOutBill_K3.HMaterIDCol, Kf_EntrustOutBill_K3.HUnitIDCol, Kf_EntrustOutBill_K3.HWhIDCol, Kf_EntrustOutBill_K3.HQtyCol, 5), string.Join("|", Ui.Messages));
            // Both screens show bill number "1" because each bill type is numbered on its own.
            Assert.Equal("1", Ui.Get<TextBox>(oMate, "txtHBillNo").Text);
            Assert.Equal("1", Ui.Get<TextBox>(oOut, "txtHBillNo").Text);
            try
            {
                SetCardNo("A001");
                Ui.Call(oMate, "Sub_CheckBill");
                Ui.Call(oOut, "Sub_CheckBill");
            }
            finally
            {
                SetCardNo("");
            }
            // Two ICStockBill rows with FStatus 1 show that the second check did not overwrite the
            // first one in the ERP.
            Assert.Equal(2, new ClsCNK3().RunProcReturn("select * from ICStockBill where FStatus=1", "ICStockBill").Tables[0].Rows.Count);
        }
        //委外入库单：选KD生产任务单行，数量对话框改成8，批号自动取，放到有空位的仓位上；保存后再显示
        [Fact]
        public void EntrustInPicksATaskLineWithTheQtyDialogAndABatchNo()
        {
            var oFrm = Ui.Open<Kf_EntrustInBill_K3>();
            BaseData();
            ClsCN oCn = new ClsCN();
            // Task 100 plans 10 of material 7; bin 5 can hold 100 in warehouse 4, which is the
            // header warehouse set below.
            oCn.RunProc("insert into K3_ICMOBillList_Source(hmainid,hsubid,hbilltype,单据号,HDeptID,部门,HMaterID,物料代码,物料名称,产品代码,产品名称,HUnitID,单位代码,单位名称,单价,计划生产数量) values(100,1,'85','MO100',1,'车间',7,'M7','钢板','M7','钢板',1,'PCS','个',2,10)");
            oCn.RunProc("insert into K3_StockPlace(HItemID,HNumber,HName) values(5,'SP5','一号位')");
            oCn.RunProc("insert into K3_StockPlaceCapacity(HSPID,HWHID,HMaxQty) values(5,4,100)");
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "KD生产任务单";
            Ui.Dialog = f =>
            {
                // The hook assumes the only dialog is Kf_EditQty; it checks that the needed
                // quantity 10 is offered, enters 8 and confirms.
                var oQty = (Kf_EditQty)f;
                Assert.Equal("10", oQty.txtHNeedQty.Text);
                oQty.txtHQty.Text = "8";
                Ui.Click(oQty, "cmdOK_Click");
            };
            Ui.Pick(t => { t.Rows[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(8, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HQtyCol].Value));
            // The batch number is today's date as yyyyMMdd followed by "001", and the line goes to
            // bin 5.
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "001", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HBatchNoCol].Value));
            Assert.Equal(5, Pub_Class.ClsPub.isInt(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HSPIDCol].Value));
            foreach (string sBox in new[] { "txtHKeeperID", "txtHSecManagerID", "txtHSupID", "txtHEmpID", "txtHManagerID" })
            {
                // Boxes this screen lacks are skipped because GetField returns null; those that
                // exist get employee 2.
                var fBox = oFrm.GetType().GetField(sBox, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fBox != null) ((Control)fBox.GetValue(oFrm)).Tag = "2";
            }
            //供应商用供应商选择框选，存下后再显示的仍是这个供应商
            oCn.RunProc("insert into K3_Supplier(HItemID,HNumber,HName,HParentID) values(9,'S9','钢厂',0)");
            // The supplier picker's row 0 is supplier 9, inserted just above.
            Ui.Pick(t => { t.Rows[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdHSupID_Click");
            //产品、摘要、内部单据号存下后再显示出来（再保存时不被清掉）
            grd.Rows[0].Cells[Kf_EntrustInBill_K3.HProductIDCol].Value = "7";
            Ui.Get<TextBox>(oFrm, "txtHExplanation").Text = "加急";
            Ui.Get<TextBox>(oFrm, "txtHInnerBillNo").Text = "N1";
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HMaterNumberCol].Value));
            Assert.Equal(8, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HQtyCol].Value));
            Assert.Equal(7, Pub_Class.ClsPub.isLong(grd.Rows[0].Cells[Kf_EntrustInBill_K3.HProductIDCol].Value));
            Assert.Equal("加急", Ui.Get<TextBox>(oFrm, "txtHExplanation").Text);
            Assert.Equal("N1", Ui.Get<TextBox>(oFrm, "txtHInnerBillNo").Text);
            // Text and Tag are joined so one assertion checks both the name 钢厂 and the ID 9 after
            // the save reloads the bill.
            Assert.Equal("钢厂|9", Ui.Get<TextBox>(oFrm, "txtHSupID").Text + "|" + Ui.Get<TextBox>(oFrm, "txtHSupID").Tag);
            // The main row stores the bill's year, here the current year.
            Assert.Equal(DateTime.Today.Year, Pub_Class.ClsPub.isInt(new ClsCN().RunProcReturn("select HYear from Kf_EntrustInBillMain_K3", "x").Tables[0].Rows[0][0]));
        }
        //收料通知单列表：快速查询按单据号，点中的通知单列出它的行；审核、反审核；预览写出点中的单据
        [Fact]
        public void NoticeListQueriesShowsLinesChecksAndPrints()
        {
            //此屏幕类不是 public：按名字打开
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(typeof(FrmMain).Assembly.GetType("WarM.Cg_POInStockBillQuery_K3")).Invoke(null, null);
            BaseData();
            ClsCN oCn = new ClsCN();
            string sToday = DateTime.Today.ToString("yyyy-MM-dd");
            // Notices PO1 and PO2 are dated today and unchecked; only PO1 has a line, 12 of
            // material 7.
            oCn.RunProc("insert into Cg_POInStockBillMain_K3(HInterID,HBillNo,HDate,HMaker,HChecker,HBillStatus,HRemark) values(1,'PO1','" + sToday + "','admin','',1,'')");
            oCn.RunProc("insert into Cg_POInStockBillMain_K3(HInterID,HBillNo,HDate,HMaker,HChecker,HBillStatus,HRemark) values(2,'PO2','" + sToday + "','admin','',1,'')");
            oCn.RunProc("insert into Cg_POInStockBillSub_K3(HInterID,HEntryID,HMaterID,HUnitID,HQty,HRemark) values(1,1,7,1,12,'')");
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "PO1";
            Ui.Click(oFrm, "btnOK_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(1, grd.Rows.Count);
            grd.CurrentCell = grd.Rows[0].Cells[grd.Columns["单据号"].Index];
            // The mouse-up handler is called with null sender and args; it lists the current
            // notice's lines in grdSub.
            Ui.Call(oFrm, "grdMain_CellMouseUp", null, null);
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            Assert.Equal("钢板", Pub_Class.ClsPub.isStrNull(grdSub.Rows[0].Cells["物料名称"].Value));

            // A second check of the same notice is refused, and uncheck clears the 审核 cell back to
            // "".
            Ui.Click(oFrm, "sh_Click_1");
            Assert.Contains("审核成功!", Ui.Messages);
            Assert.Equal("admin", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells["审核"].Value));
            Ui.Click(oFrm, "sh_Click_1");
            Assert.Contains("单据已审核!不能再次审核", Ui.Messages);
            Ui.Click(oFrm, "fsh_Click_1");
            Assert.Contains("反审核成功!", Ui.Messages);
            Assert.Equal("", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells["审核"].Value));

            // The preview of the current notice writes 72.grf.txt with its number PO1 and its
            // material name.
            string sFile = System.IO.Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", "72.grf.txt");
            System.IO.File.Delete(sFile);
            Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
            Ui.Click(oFrm, "yl_Click");
            string sText = System.IO.File.ReadAllText(sFile);
            Assert.Contains("单据号=PO1", sText);
            Assert.Contains("钢板", sText);

            //状态：未关闭只列未关闭的通知单，已关闭只列已关闭的
            oCn.RunProc("update Cg_POInStockBillMain_K3 set HCloseMan='admin' where HInterID=2");
            // "PO" is entered as the number; under each status filter only the matching notice,
            // PO1 open or PO2 closed, is listed.
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "PO";
            foreach (string sStatus in new[] { "未关闭", "已关闭" })
            {
                Ui.Get<ComboBox>(oFrm, "cmbHStatus").Text = sStatus;
                Ui.Click(oFrm, "btnOK_Click");
                Assert.Equal(new[] { sStatus == "未关闭" ? "PO1" : "PO2" }, grd.Rows.Cast<DataGridViewRow>().Select(r => Pub_Class.ClsPub.isStrNull(r.Cells["单据号"].Value)).ToArray());
            }
        }
        //条码：在条码管理里扫两次条码，回来后表体按扫入的条码汇总成行（屏幕、表头仓库框、物料代码列、数量列）
        public static object[][] ScanScreens = {
            new object[] { typeof(Kf_MateOutBill_K3), "txtHWHID", (int)Kf_MateOutBill_K3.HMaterNumberCol, (int)Kf_MateOutBill_K3.HQtyCol },
            new object[] { typeof(Kf_EntrustOutBill_K3), "txtHWHID", (int)Kf_EntrustOutBill_K3.HMaterNumberCol, (int)Kf_EntrustOutBill_K3.HQtyCol },
            new object[] { typeof(Kf_EntrustInBill_K3), "txtHWHID", (int)Kf_EntrustInBill_K3.HMaterNumberCol, (int)Kf_EntrustInBill_K3.HQtyCol },
            new object[] { typeof(Kf_SellOutBill_K3), "txtFDCStockID", (int)Kf_SellOutBill_K3.FItemNumberCol, (int)Kf_SellOutBill_K3.FAuxQtyCol },
        };

        [Theory]
        [MemberData(nameof(ScanScreens))]
        public void BillLinesAreReloadedFromTheScannedBarcodes(Type tScreen, string sWhBox, int iNumberCol, int iQtyCol)
        {
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(tScreen).Invoke(null, null);
            BaseData();
            // Both barcodes are material 7, with quantities 3 and 4, so one summed line of 7 is
            // expected.
            new ClsCN().RunProc("insert into Gy_BarCodeBill(HInterID,HEntryID,HBarCode,HBarCodeType,HMaterID,HQty) values(1,1,'B001','物料条码',7,3)");
            new ClsCN().RunProc("insert into Gy_BarCodeBill(HInterID,HEntryID,HBarCode,HBarCodeType,HMaterID,HQty) values(1,2,'B002','物料条码',7,4)");
            Ui.Get<TextBox>(oFrm, sWhBox).Tag = "4";
            //扫码放到条码管理自己的消息循环里做
            OnceIn<Gy_BarCodeEdit>(f =>
            {
                // Each code is typed and set_BarCode is called, then back_Click returns to the
                // bill; the hook is set before tm_Click, which opens the barcode form.
                foreach (string sCode in new[] { "B001", "B002" })
                {
                    Ui.Get<TextBox>(f, "txtHBarCode").Text = sCode;
                    Ui.Call(f, "set_BarCode");
                }
                Ui.Click(f, "back_Click");
            });
            Ui.Click(oFrm, "tm_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[iNumberCol].Value));
            Assert.Equal(7, Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[iQtyCol].Value));
        }
        //KD调拨单库存选单：选ERP库存行，数量对话框改成3，放到调入仓库有空位的仓位上
        [Fact]
        public void MoveStockPicksErpStockWithTheQtyDialog()
        {
            var oFrm = Ui.Open<Kf_MoveStockBill_K3>();
            BaseData();
            ClsCN oCn = new ClsCN();
            // The ERP stock row has 10 of material 7 in warehouse 8, batch P1; bin 5 in target
            // warehouse 4 has room for 100.
            oCn.RunProc("insert into KF_ICInventoryList_K3(HMaterID,物料代码,物料名称,规格型号,HUnitID,计量单位代码,计量单位名称,HWHID,仓库代码,仓库名称,HSPID,仓位代码,仓位名称,批次,即时库存) values(7,'M7','钢板','1mm',1,'PCS','个',8,'W8','成品仓',0,'','','P1',10)");
            oCn.RunProc("insert into K3_StockPlace(HItemID,HNumber,HName,HWhID) values(5,'SP5','一号位',4)");
            oCn.RunProc("insert into K3_StockPlaceCapacity(HSPID,HWHID,HMaxQty) values(5,4,100)");
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            Ui.Dialog = f =>
            {
                var oQty = (Kf_EditQty)f;
                // The dialog offers the full 10 on hand, and 3 is entered.
                Assert.Equal("10", oQty.txtHNeedQty.Text);
                oQty.txtHQty.Text = "3";
                Ui.Click(oQty, "cmdOK_Click");
            };
            Ui.Pick(t => { t.Rows[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "kc_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.True(3 == Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[Kf_MoveStockBill_K3.HQtyCol].Value), string.Join("|", Ui.Messages));
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(grd.Rows[0].Cells[Kf_MoveStockBill_K3.HMaterNumberCol].Value));
            Assert.Equal(5, Pub_Class.ClsPub.isInt(grd.Rows[0].Cells[Kf_MoveStockBill_K3.HSPIDCol].Value));
            // The line gets quantity 3 in bin 5, and its out-warehouse is 8, taken from the stock
            // row.
            Assert.Equal(8, Pub_Class.ClsPub.isInt(grd.Rows[0].Cells[Kf_MoveStockBill_K3.HSCWHIDCol].Value));
        }

        //KD调拨单库存选单：后放的仓位也扣去表格里已放进它的数量（一号、二号位各容10：铝板4放二号位，钢板17先放满一号位10，二号位只剩6）
        [Fact]
        public void MoveStockPicksDoNotOverfillALaterBin()
        {
            var oFrm = Ui.Open<Kf_MoveStockBill_K3>();
            BaseData();
            ClsCN oCn = new ClsCN();
            string sCols = "insert into KF_ICInventoryList_K3(HMaterID,物料代码,物料名称,规格型号,HUnitID,计量单位代码,计量单位名称,HWHID,仓库代码,仓库名称,HSPID,仓位代码,仓位名称,批次,即时库存) values";
            oCn.RunProc(sCols + "(8,'M8','铝板','2mm',1,'PCS','个',8,'W8','成品仓',0,'','','P1',20)");
            oCn.RunProc(sCols + "(7,'M7','钢板','1mm',1,'PCS','个',8,'W8','成品仓',0,'','','P1',20)");
            // The M8 row in warehouse 4 is in bin 6 with 0 on hand; the picker below ticks only
            // the warehouse-8 rows.
            oCn.RunProc(sCols + "(8,'M8','铝板','2mm',1,'PCS','个',4,'W4','原料仓',6,'SP6','二号位','P0',0)");
            oCn.RunProc("insert into K3_StockPlace(HItemID,HNumber,HName,HWhID) values(5,'SP5','一号位',4),(6,'SP6','二号位',4)");
            oCn.RunProc("insert into K3_StockPlaceCapacity(HSPID,HWHID,HMaxQty) values(5,4,10),(6,4,10)");
            Ui.Get<TextBox>(oFrm, "txtHWHID").Tag = "4";
            Ui.Dialog = f =>
            {
                var oQty = (Kf_EditQty)f;
                // The dialog answers by material number: M8 gets 4 and M7 gets 17.
                oQty.txtHQty.Text = oQty.txtHMaterNumber.Text == "M8" ? "4" : "17";
                Ui.Click(oQty, "cmdOK_Click");
            };
            Ui.Pick(t => { foreach (DataRow r in t.Rows) r["选择"] = Pub_Class.ClsPub.isInt(r["HWHID"]) == 8; return true; });
            Ui.Click(oFrm, "kc_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Func<int, string> Row = r => grd.Rows[r].Cells[Kf_MoveStockBill_K3.HMaterNumberCol].Value + "/" + grd.Rows[r].Cells[Kf_MoveStockBill_K3.HSPIDCol].Value + "/" + Pub_Class.ClsPub.isDoule(grd.Rows[r].Cells[Kf_MoveStockBill_K3.HQtyCol].Value);
            Assert.Equal(new[] { "M8/6/4", "M7/5/10", "M7/6/6" }, new[] { Row(0), Row(1), Row(2) });
            // M7's 17 fills bin 5 with 10 and bin 6's remaining 6, and 17 - 10 - 6 = 1 is reported
            // as left over.
            Assert.Contains("没有找到可放置的仓位，剩余数量：1", Ui.Messages);
        }

        //其他出库单（ERP）：保存、再显示、审核反审核；审核后不许删；关闭、作废写回单据；复制得新的ERP单据号；未审核的删除
        [Fact]
        public void OtherOutBillChecksClosesVoidsCopiesAndDeletes()
        {
            // The shared test saves, shows, checks and unchecks bill 1; the form is then found as
            // the newest Kf_OtherOutBill_K3.
            SavedBillIsShownAgain<Kf_OtherOutBill_K3>(Kf_OtherOutBill_K3.HMaterIDCol, Kf_OtherOutBill_K3.HMaterNumberCol, Kf_OtherOutBill_K3.HUnitIDCol, Kf_OtherOutBill_K3.HDCStockIDCol, Kf_OtherOutBill_K3.HQtyCol);
            var oFrm = Application.OpenForms.OfType<Kf_OtherOutBill_K3>().Last();
            Func<string, string> Col = c => Pub_Class.ClsPub.isStrNull(new ClsCN().RunProcReturn("select " + c + " from Kf_OtherOutBillMain_K3", "x").Tables[0].Rows[0][0]);
            Ui.Call(oFrm, "Sub_CheckBill");
            // Deleting a checked bill is refused, and the bill stays.
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("此单据已经被审核，不允许审核", Ui.Messages);
            Ui.Call(oFrm, "Sub_CloseBill");
            Assert.Equal("admin", Col("HCloseMan"));
            Ui.Call(oFrm, "Sub_Cancel");
            Assert.Equal("", Col("HCloseMan"));
            // The check is abandoned before voiding; void sets HBillStatus to 4 and undoing it
            // puts back 1.
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Ui.Call(oFrm, "Sub_Cancelltion");
            Assert.Equal("4", Col("HBillStatus"));
            Ui.Call(oFrm, "Sub_AbandonCancelltion");
            Assert.Equal("1", Col("HBillStatus"));

            // Sub_CopyBill gives number "2", and saving it adds a second main row.
            Ui.Call(oFrm, "Sub_CopyBill");
            Assert.Equal("2", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
            Assert.Equal(2, new ClsCN().RunProcReturn("select * from Kf_OtherOutBillMain_K3", "x").Tables[0].Rows.Count);
            Ui.Answer = DialogResult.OK;
            Ui.Set(oFrm, "BillChange", false);
            // With OK answered, the delete removes the shown copy, leaving one row, and sets
            // BillChange.
            Ui.Call(oFrm, "Sub_DeleteBill");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            Assert.Equal(1, new ClsCN().RunProcReturn("select * from Kf_OtherOutBillMain_K3", "x").Tables[0].Rows.Count);
        }
        //生产领料单库存：当前行物料的即时库存弹窗
        [Fact]
        public void MateOutSlipShowsTheOnHandStockOfTheLineMaterial()
        {
            var oFrm = Ui.Open<Kf_MateOutBill_K3>();
            BaseData();
            // Stock rows exist for materials 7 and 8; row 0 has material 7 and is current, so the
            // popup lists only material 7's 9 on hand.
            new ClsCN().RunProc("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,4,0,'P1',9)");
            new ClsCN().RunProc("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(8,4,0,'P2',6)");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.Rows[0].Cells[Kf_MateOutBill_K3.HMaterIDCol].Value = "7";
            grd.CurrentCell = grd.Rows[0].Cells[Kf_MateOutBill_K3.HMaterNumberCol];
            DataView oShown = null;
            Ui.Dialog = f =>
            {
                // The popup's private grdMain is read by reflection, and its DataSource is kept as
                // a DataView before the dialog closes.
                var grdStock = (DataGridView)typeof(BLL.Gy_ReportQuery).GetField("grdMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                oShown = (DataView)grdStock.DataSource;
                f.Close();
            };
            Ui.Click(oFrm, "kc_Click");
            Assert.Equal(1, oShown.Count);
            Assert.Equal("M7", Pub_Class.ClsPub.isStrNull(oShown[0]["物料代码"]));
            Assert.Equal(9, Pub_Class.ClsPub.isDoule(oShown[0]["即时库存"]));
        }
        //IC领料转单列表：审核、反审核、审核后不许删、删除；预览写出列出的行；引出写文件
        [Fact]
        public void SlipListChecksDeletesPrintsAndExports()
        {
            var oFrm = Ui.Open<IC_MateOutBillList_K3>();
            BaseData();
            // Slip 11 on task 100 is listed through sWhere and Display, and its row is made
            // current for the handlers.
            long lID = AddTaskSlip("11", 100, 5);
            Ui.Set(oFrm, "sWhere", 100);
            Ui.Call(oFrm, "Display");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.CurrentCell = grd.Rows[0].Cells[grd.Columns["单据号"].Index];
            Func<string> Checker = () => Pub_Class.ClsPub.isStrNull(new ClsCN().RunProcReturn("select HChecker from Kf_MateOutBillMain_K3 where HInterID=" + lID, "x").Tables[0].Rows[0][0]);

            Ui.Click(oFrm, "sh_Click");
            Assert.Contains("审核成功!", Ui.Messages);
            Assert.Equal("admin", Checker());
            Ui.Answer = DialogResult.OK;
            // Answer OK confirms the delete, and the list refuses to delete a checked slip.
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("单据已经审核,不能删除！", Ui.Messages);
            Ui.Click(oFrm, "qsh_Click");
            Assert.Contains("反审核成功!", Ui.Messages);
            Assert.Equal("", Checker());

            // The preview writes 24.grf.txt containing the listed material name.
            string sFile = System.IO.Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", "24.grf.txt");
            System.IO.File.Delete(sFile);
            Ui.Dialog = f => { if (f is BLL.Gy_OpenTmp) Ui.Call(f, "Sub_OK"); };
            Ui.Click(oFrm, "yl_Click");
            Assert.Contains("钢板", System.IO.File.ReadAllText(sFile));

            string sXls = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ErpScreenTests.csv");
            System.IO.File.Delete(sXls);
            Ui.Dialog = f =>
            {
                FileDialog oDlg = null;
                // The export's save dialog is found through the form's type chain, the first field
                // of a CommonDialog type taken as FileDialog; its private file-name box is set and
                // its open/save handler is invoked by reflection.
                for (Type t = f.GetType(); t != null && oDlg == null; t = t.BaseType)
                    foreach (FieldInfo x in t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (typeof(CommonDialog).IsAssignableFrom(x.FieldType))
                            oDlg = x.GetValue(f) as FileDialog;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDlg)).Text = sXls;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { null, EventArgs.Empty });
            };
            Ui.Click(oFrm, "dc_Click");
            Assert.Contains("钢板", System.IO.File.ReadAllText(sXls));

            // The hook is cleared, and Answer still holds OK, so deleting the now unchecked slip
            // removes it from the table and the grid.
            Ui.Dialog = null;
            Ui.Click(oFrm, "sc_Click");
            Assert.Equal(0, new ClsCN().RunProcReturn("select * from Kf_MateOutBillMain_K3", "x").Tables[0].Rows.Count);
            Assert.Equal(0, grd.Rows.Count);
        }
    }
}
