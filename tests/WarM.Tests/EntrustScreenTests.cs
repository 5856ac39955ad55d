/*
 * Drives the entrust and incept bill screens end to end through reflection, by field, method and
 * handler name. Each test opens a screen and seeds base rows. It puts header IDs into text box
 * Tags and writes grid cells by column indexes read from the form's static column fields. It then
 * calls click handlers and Sub_ methods by name. Results are checked by leaving the bill and
 * coming back, through the messages collected in Ui.Messages, and through database rows.
 * Ui.Messages keeps growing within a test, so assertions that need an exact or empty list clear it
 * first.
 */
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
        /// <summary>
        /// Fails the test with the error text that RunProc writes into s whenever it returns false.
        /// </summary>
        static void Sql(string sSQL)
        {
            string s = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref s), s);
        }

        //打开屏幕（类名，WorkM 的两张在 WorkM 命名空间）并放入基础资料
        static Form Open(string sName)
        {
            // Screens are looked up in the assembly that holds FrmMain. The WarM namespace is
            // tried first and WorkM only when that returns null, so a name present in both
            // resolves to WarM.
            Type t = typeof(FrmMain).Assembly.GetType("WarM." + sName) ?? typeof(FrmMain).Assembly.GetType("WorkM." + sName);
            // Ui.Open is generic, so it is closed over the runtime type t with MakeGenericMethod
            // and invoked as a static method with no arguments.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(t).Invoke(null, null);
            // The seeded IDs (supplier 5, warehouse 4, employees 2 and 3, unit 1, materials 7 and
            // 8) are the values that FillHead and FillLine write later, and the names asserted
            // after reload come from these rows.
            Sql("insert into Gy_Supplier(HItemID,HNumber,HName) values(5,'S5','加工厂')");
            Sql("insert into Gy_Warehouse(HItemID,HNumber,HName) values(4,'W4','成品仓')");
            Sql("insert into Gy_Employee(HItemID,HNumber,HName) values(2,'E2','张三'),(3,'E3','李四')");
            Sql("insert into Gy_Unit(HItemID,HNumber,HName) values(1,'PCS','个')");
            Sql("insert into Gy_Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
            //工序委外两张读接口物料
            Sql("insert into IF_Material(HItemID,HNumber,HName,HUnitID) values(7,'M7','钢板',1),(8,'M8','铝板',1)");
            return oFrm;
        }

        /// <summary>
        /// Column indexes are public static fields on the form, read with GetValue(null). A wrong
        /// name makes GetField return null, and the call then throws NullReferenceException.
        /// </summary>
        static int Col(object oFrm, string sName)
        {
            return Convert.ToInt32(oFrm.GetType().GetField(sName).GetValue(null));
        }

        static string Cell(object oFrm, int iRow, string sCol)
        {
            // Goes through ClsPub.isStrNull, so an empty cell compares as "" in the assertions.
            return ClsPub.isStrNull(Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value);
        }

        static void SetCell(object oFrm, int iRow, string sCol, object oValue)
        {
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[iRow].Cells[Col(oFrm, sCol)].Value = oValue;
        }

        static void SetTag(object oFrm, string sBox, string sTag)
        {
            // The field is looked up with public and non-public instance flags, and the Tag is set
            // only when the form declares that box. This lets FillHead send the same four boxes to
            // every screen without failing on a screen that lacks one of them.
            if (oFrm.GetType().GetField(sBox, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) != null)
                Ui.Get<TextBox>(oFrm, sBox).Tag = sTag;
        }

        //表头必录项：加工单位、仓库、验收、保管
        static void FillHead(object oFrm)
        {
            // Only Tag is set, not Text, because saving reads the internal ID from the Tag. The
            // values must match the IDs seeded in Open.
            SetTag(oFrm, "txtHSupID", "5");
            SetTag(oFrm, "txtHWHID", "4");
            SetTag(oFrm, "txtHSecManagerID", "2");
            SetTag(oFrm, "txtHKeeperID", "3");
        }

        //手工录入一行
        static void FillLine(object oFrm, int iRow, string sMaterID, double dQty)
        {
            // Quantity goes in as text, so 2 becomes "2" and 0 becomes "0", which the save rule
            // rejects. An empty material ID leaves the row uncounted.
            SetCell(oFrm, iRow, "HMaterIDCol", sMaterID);
            SetCell(oFrm, iRow, "HUnitIDCol", "1");
            SetCell(oFrm, iRow, "HQtyCol", dQty.ToString());
            SetCell(oFrm, iRow, "HWHIDCol", "4");
        }

        //保存，失败时给出提示
        static void Save(object oFrm)
        {
            // When a save is refused, the screen's collected messages are joined with '|' into the
            // assertion text, which shows the rule that refused it.
            Assert.True((bool)Ui.Call(oFrm, "Sub_SaveBill"), string.Join("|", Ui.Messages));
        }

        static string BillNo(object oFrm)
        {
            return Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
        }

        //新单：表头、一行，存盘，返回单据号
        static string SaveOne(object oFrm, double dQty)
        {
            // xz_Click starts a new bill, so two calls give two separately saved bills, as the
            // navigation and delete tests need. The bill number is read before Save because it is
            // already on screen.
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
            // The source type is chosen by combo text and must be set before
            // cmdSourceBillNo_Click.
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = sSourceType;
            // Registered before the click. The handler ticks "选择" on every offered row and returns
            // true.
            Ui.Pick(t => { foreach (DataRow r in t.Rows) r["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
        }

        //存盘后新单，再翻到第一张
        static void SaveAndShowAgain(object oFrm, string sBillNo)
        {
            // Callers have saved only this one bill, so sz_Click (first bill) must bring back
            // sBillNo.
            Save(oFrm);
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            Ui.Click(oFrm, "xz_Click");
            // Proves the grid was cleared, so the values asserted after sz_Click are reloaded
            // rather than left over on screen.
            Assert.Equal("", Cell(oFrm, 0, "HMaterIDCol"));
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal(sBillNo, BillNo(oFrm));
        }

        //委外加工入库单：收料通知单选两行，保存，新单后翻回，值不变
        [Fact]
        public void EntrustInBillFromPickedLinesIsShownAgain()
        {
            var oFrm = Open("Kf_EntrustInBill");
            // Two lines under one source bill (hmainid 11, hsubid 1 and 2) with quantities 5 and
            // 3. Both are picked, so row 1 must come back as M8 with quantity 3.
            Sql("insert into Cg_POInStockBillList(hmainid,hsubid,HBillType,单据号,HDeptID,部门,HMaterID,物料代码,物料名称,HUnitID,数量,单价,金额,HWHID) values"
                + "(11,1,'1103','SL001',0,'',7,'M7','钢板',1,5,2,10,4),(11,2,'1103','SL001',0,'',8,'M8','铝板',1,3,4,12,4)");
            FillHead(oFrm);
            PickAll(oFrm, "收料通知单");
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            // The name shown comes from seeded supplier 5 through the Tag that FillHead set.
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
            // One order line with supplier 5, material 8 and quantity 6. FillHead is not called
            // here, so the supplier name asserted below can only come from the picked order.
            Sql("insert into WW_EntrustOrderBill_Source(hmainid,hsubid,HBillType,单据号,hinterid,hentryid,HSupID,供应商,HDeptID,部门,HMaterID,物料代码,物料名称,HUnitID,BOM编号,数量,单价,金额) values"
                + "(21,1,'1601','WW001',21,1,5,'加工厂',0,'',8,'M8','铝板',1,'BOM9',6,2,12)");
            // Only the warehouse Tag is set, because the supplier is expected from the order.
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
            // Process 9 lets the picked report line resolve its process name, which is asserted
            // below.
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

        //委外工序入库单：选委外工序出库单的行（视图读出库单本身），应收为未收数量；收完的行不再列出
        [Fact]
        public void EntrustProcInBillFromPickedIssueLineIsShownAgain()
        {
            // First saves a process outsourcing issue bill for material 7, quantity 4 and process
            // 9, then closes that screen so the receipt screen can pick this saved bill as its
            // source.
            var oOut = Open("Kf_EntrustProcOutBill");
            Sql("insert into Gy_Process(HItemID,HNumber,HName) values(9,'P9','电镀')");
            FillHead(oOut);
            FillLine(oOut, 0, "7", 4);
            SetCell(oOut, 0, "HProcIDCol", "9");
            string sOutNo = BillNo(oOut);
            Save(oOut);
            oOut.Close();

            // Created directly instead of through Open, which would insert the seed rows a second
            // time. Show and Ui.Pump follow the same steps as Reopen.
            var oFrm = (Form)Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("WorkM.Kf_EntrustProcInBill"));
            oFrm.Show();
            Ui.Pump();
            PickAll(oFrm, "委外工序出库单");
            //加工单位的内码取自出库单（存盘只认 Tag）
            Assert.Equal("5", ClsPub.isStrNull(Ui.Get<TextBox>(oFrm, "txtHSupID").Tag));
            // Runs after the pick, so the supplier Tag is overwritten with the same "5" and the
            // other required header boxes are filled.
            FillHead(oFrm);
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("M7", Cell(oFrm, 0, "HMaterNumberCol"));
            Assert.Equal("电镀", Cell(oFrm, 0, "HProcNameCol"));
            // The whole 4 issued is still unreceived, so the picked line carries quantity 4.
            Assert.Equal(4, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Assert.Equal(sOutNo, Cell(oFrm, 0, "HSourceBillNoCol"));
            // The issue line is now fully received. A new bill's source list must offer no rows,
            // so the handler records the count and returns false to pick nothing. iOffered starts
            // at -1, so a handler that never runs also fails the check.
            Ui.Click(oFrm, "xz_Click");
            int iOffered = -1;
            Ui.Pick(t => { iOffered = t.Rows.Count; return false; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
            Assert.Equal(0, iOffered);
        }

        //受托加工入库、出库单：手工录入两行，保存后再显示
        [Theory]
        [InlineData("Kf_InceptEntInBill")]
        [InlineData("Kf_InceptEntOutBill")]
        public void InceptBillEnteredByHandIsShownAgain(string sScreen)
        {
            // Hand entry without a source: material 7 quantity 2 on row 0, and material 8 quantity
            // 5 on row 1.
            var oFrm = Open(sScreen);
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            FillLine(oFrm, 1, "8", 5);
            SaveAndShowAgain(oFrm, BillNo(oFrm));
            Assert.Equal("M8", Cell(oFrm, 1, "HMaterNumberCol"));
            Assert.Equal(5, ClsPub.isDoule(Cell(oFrm, 1, "HQtyCol")));
            // The warehouse name is resolved from Tag 4 after reload.
            Assert.Equal("成品仓", Ui.Get<TextBox>(oFrm, "txtHWHID").Text);
        }

        /// <summary>
        /// Member data for the theories below: one screen name per row, six screens.
        /// </summary>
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
            // Checking writes the checker label and blocks editing. Unchecking clears the label.
            // Messages are cleared before the second edit so Assert.Empty sees only that call.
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

        //关闭后不许修改、不许反审核；反关闭、反审核后才能修改
        [Theory]
        [MemberData(nameof(Screens))]
        public void ClosedBillRefusesEditUntilReopened(string sScreen)
        {
            var oFrm = Open(sScreen);
            SaveOne(oFrm, 2);
            // Order matters. A bill is checked before it is closed. While closed, both editing and
            // unchecking are refused, each with its own message. Sub_Cancel reopens the bill and
            // clears the close label, and only then can the uncheck go through and editing be
            // allowed.
            Ui.Call(oFrm, "Sub_CheckBill");
            Ui.Call(oFrm, "Sub_CloseBill");
            Assert.Equal("admin", Ui.Get<Label>(oFrm, "txtHCloseMan").Text);
            Ui.Click(oFrm, "xg_Click");
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            Assert.Contains("单据已关闭，不允许反审核", Ui.Messages);
            Ui.Call(oFrm, "Sub_Cancel");
            Assert.Equal("", Ui.Get<Label>(oFrm, "txtHCloseMan").Text);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            Ui.Messages.Clear();
            Ui.Click(oFrm, "xg_Click");
            Assert.Empty(Ui.Messages);
        }

        //作废后不许修改，恢复后可以
        [Theory]
        [MemberData(nameof(Screens))]
        public void VoidedBillRefusesEditUntilRestored(string sScreen)
        {
            var oFrm = Open(sScreen);
            SaveOne(oFrm, 2);
            // Voiding fills the delete label and makes the bill uneditable. Restoring clears the
            // label, and editing then produces no message.
            Ui.Call(oFrm, "Sub_Cancelltion");
            Assert.Equal("admin", Ui.Get<Label>(oFrm, "txtHDeleteMan").Text);
            Ui.Click(oFrm, "xg_Click");
            Assert.Contains("此单据处于不可编辑状态，不允许修改", Ui.Messages);
            Ui.Call(oFrm, "Sub_AbandonCancelltion");
            Assert.Equal("", Ui.Get<Label>(oFrm, "txtHDeleteMan").Text);
            Ui.Messages.Clear();
            Ui.Click(oFrm, "xg_Click");
            Assert.Empty(Ui.Messages);
        }

        //翻单：第一张、下一张、最后一张、上一张
        [Theory]
        [MemberData(nameof(Screens))]
        public void NavigationReachesTheOtherBill(string sScreen)
        {
            var oFrm = Open(sScreen);
            // The two bills hold quantities 2 and 3. First, next, previous and last (sz, xyz, syz,
            // mz) must move between exactly these two.
            string s1 = SaveOne(oFrm, 2);
            string s2 = SaveOne(oFrm, 3);
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal(s1, BillNo(oFrm));
            Ui.Click(oFrm, "xyz_Click");
            Assert.Equal(s2, BillNo(oFrm));
            // Checks that the grid reloaded the second bill's lines, not only its number.
            Assert.Equal(3, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
            Ui.Click(oFrm, "syz_Click");
            Assert.Equal(s1, BillNo(oFrm));
            Ui.Click(oFrm, "mz_Click");
            Assert.Equal(s2, BillNo(oFrm));
        }

        //删除：删后显示另一张；审核过的不许删
        [Theory]
        [MemberData(nameof(Screens))]
        public void DeleteShowsTheOtherBillAndRefusesACheckedOne(string sScreen)
        {
            var oFrm = Open(sScreen);
            string s1 = SaveOne(oFrm, 2);
            SaveOne(oFrm, 3);
            // Checks the bill still on screen, which is the second one saved.
            Ui.Call(oFrm, "Sub_CheckBill");
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("此单据已经被审核，不允许删除", Ui.Messages);
            Ui.Call(oFrm, "Sub_AbandonCheck");
            // Answer OK confirms the delete prompt. BillChange is reset to false so the assertion
            // below proves that the delete set it.
            Ui.Answer = DialogResult.OK;
            Ui.Set(oFrm, "BillChange", false);
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.True(Ui.Get<bool>(oFrm, "BillChange"));   //删除成功也告诉调用的列表要刷新
            // After the delete the first bill is shown, and going to the last bill also lands on
            // it, so only one bill remains.
            Assert.Equal(s1, BillNo(oFrm));
            Ui.Click(oFrm, "mz_Click");
            Assert.Equal(s1, BillNo(oFrm));
        }

        //预览、打印：选模板，表头和各行写到模板旁的 .txt
        [Theory]
        [MemberData(nameof(Screens))]
        public void PreviewAndPrintWriteTheBill(string sScreen)
        {
            var oFrm = Open(sScreen);
            string sBillNo = SaveOne(oFrm, 2);
            // Shared preview and print checks get the bill number and the name of seeded material
            // 7, which is on the saved line.
            TransferScreenTests.AssertPreviewAndPrint(oFrm, sBillNo, "钢板");
        }

        //同一数据库上再开一次屏幕（用户重新打开）
        static Form Reopen(Form oFrm)
        {
            // A new instance of the same form type is created so the seed rows are not inserted
            // again. Settings saved by the closed instance must be read back by the new one.
            oFrm.Close();
            var oNew = (Form)Activator.CreateInstance(oFrm.GetType());
            oNew.Show();
            Ui.Pump();
            return oNew;
        }

        //存盘的规则：表头必录、至少一行、数量大于0、单据号不重复、会计期间未结账
        [Theory]
        [InlineData("Kf_EntrustInBill", "加工单位没有选择！")]
        [InlineData("Kf_EntrustOutBill", "加工单位没有选择！")]
        [InlineData("Kf_InceptEntInBill", "验收没有选择！")]
        [InlineData("Kf_InceptEntOutBill", "验收没有选择！")]
        [InlineData("Kf_EntrustProcInBill", "加工单位没有选择！")]
        [InlineData("Kf_EntrustProcOutBill", "加工单位没有选择！")]
        public void SaveRefusesWhatTheRulesForbid(string sScreen, string sHeadMessage)
        {
            // Each refused save adds one message, and the whole list is compared in order at the
            // end. For that reason messages are cleared after the first, successful save.
            var oFrm = Open(sScreen);
            string sUsedNo = SaveOne(oFrm, 2);
            Ui.Click(oFrm, "xz_Click");
            Ui.Messages.Clear();
            // No header has been filled yet, so this save is refused by the header rule. The
            // expected message differs per screen and is passed in.
            FillLine(oFrm, 0, "7", 2);
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            FillHead(oFrm);
            // The header is now filled, but the row has no material, so the bill counts as having
            // no lines.
            FillLine(oFrm, 0, "", 2);
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            FillLine(oFrm, 0, "7", 0);
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            FillLine(oFrm, 0, "7", 2);
            string sNewNo = BillNo(oFrm);
            // The first saved bill's number makes the save fail as a duplicate. The fresh number
            // is put back afterwards.
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = sUsedNo;
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = sNewNo;
            DateTime d = Ui.Get<DateTimePicker>(oFrm, "dtpHDate").Value;
            // Marks the year and month of the bill date as closed, so the save is refused for the
            // period. The row is deleted below so the final save can succeed.
            Sql("insert into Xt_PeriodClose(HYear,HPeriod) values(" + d.Year + "," + d.Month + ")");
            Assert.False((bool)Ui.Call(oFrm, "Sub_SaveBill"));
            Assert.Equal(new[] { sHeadMessage, "表体明细行不存在！请录入！", "第1行，实收数量不能为0或者小于0", "单据号重复！不允许保存！",
                "您选择的日期的会计期间已结账！请与管理员联系" }, Ui.Messages);
            Sql("delete from Xt_PeriodClose");
            Save(oFrm);
        }

        //放弃：未存的行不存盘；委外加工两张开一张空白单，其余回到第一张
        [Theory]
        [InlineData("Kf_EntrustInBill", "")]
        [InlineData("Kf_EntrustOutBill", "")]
        [InlineData("Kf_InceptEntInBill", "7")]
        [InlineData("Kf_InceptEntOutBill", "7")]
        [InlineData("Kf_EntrustProcInBill", "7")]
        [InlineData("Kf_EntrustProcOutBill", "7")]
        public void AbandonDropsTheUnsavedBill(string sScreen, string sMaterAfter)
        {
            // One bill is saved, then a new unsaved bill with material 8 quantity 5 is abandoned,
            // with Answer OK confirming. Afterwards row 0 holds "" when a blank bill opens, or "7"
            // when the first saved bill is shown.
            var oFrm = Open(sScreen);
            SaveOne(oFrm, 2);
            Ui.Click(oFrm, "xz_Click");
            FillHead(oFrm);
            FillLine(oFrm, 0, "8", 5);
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "fq_Click");
            Assert.Contains("单据尚未保存,是否放弃？", Ui.Messages);
            Assert.Equal(sMaterAfter, Cell(oFrm, 0, "HMaterIDCol"));
            // The table name comes from the screen name, for example Kf_EntrustInBill becomes
            // EntrustInBill, giving Kf_EntrustInBillMain. One row means the abandoned bill was not
            // stored.
            Assert.Equal(1, new ClsCN().RunProcReturn("select * from Kf_" + sScreen.Substring(3) + "Main", "t").Tables[0].Rows.Count);
        }

        //增行、删行：删掉的行不存盘
        [Theory]
        [MemberData(nameof(Screens))]
        public void AddedAndDeletedLinesAreSavedAsShown(string sScreen)
        {
            var oFrm = Open(sScreen);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            FillHead(oFrm);
            int iRows = grd.RowCount;
            // AddRow_Click must add exactly one row to the count read before it.
            Ui.Click(oFrm, "AddRow_Click");
            Assert.Equal(iRows + 1, grd.RowCount);
            FillLine(oFrm, 0, "7", 2);
            FillLine(oFrm, 1, "8", 5);
            // The current cell is placed on row 0, so DelRow_Click removes the material 7 line.
            // Material 8 moves up and is the only line saved.
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            Ui.Click(oFrm, "DelRow_Click");
            Assert.Equal(iRows, grd.RowCount);
            Save(oFrm);
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal("M8", Cell(oFrm, 0, "HMaterNumberCol"));
            Assert.Equal("", Cell(oFrm, 1, "HMaterIDCol"));
        }

        //列宽：保存后重新打开仍是保存的宽度；恢复默认后回到默认
        [Theory]
        [MemberData(nameof(Screens))]
        public void SavedColumnWidthComesBackUntilDefaultIsRestored(string sScreen)
        {
            var oFrm = Open(sScreen);
            // The index is read once from a static field, so it stays valid for the instance
            // Reopen creates.
            int iCol = Col(oFrm, "HMaterNumberCol");
            Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Width = 150;
            // bclk saves a width of 150, which must survive reopening. mrlk restores the width to
            // the default, which this test expects to be 100, and that default must also persist.
            Ui.Click(oFrm, "bclk_Click");
            oFrm = Reopen(oFrm);
            Assert.Equal(150, Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Width);
            Ui.Click(oFrm, "mrlk_Click");
            Assert.Equal(100, Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Width);
            oFrm = Reopen(oFrm);
            Assert.Equal(100, Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Width);
        }

        //隐藏列设置：勾选的列隐藏，重新打开仍隐藏
        [Theory]
        [InlineData("Kf_EntrustInBill")]
        [InlineData("Kf_EntrustOutBill")]
        public void HiddenColumnStaysHidden(string sScreen)
        {
            var oFrm = Open(sScreen);
            int iCol = Col(oFrm, "HMaterNameCol");
            // Handles only the Gy_GridView_Hide dialog. It ticks the list item at the grid column
            // index, which assumes the list order follows the column order, then saves.
            Ui.Dialog = f =>
            {
                if (!(f is BLL.Gy_GridView_Hide)) return;
                Ui.Get<CheckedListBox>(f, "lstCol").SetItemChecked(iCol, true);
                Ui.Call(f, "Sub_Save");
            };
            Ui.Click(oFrm, "隐藏列设置ToolStripMenuItem_Click");
            Assert.False(Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Visible);
            oFrm = Reopen(oFrm);
            Assert.False(Ui.Get<DataGridView>(oFrm, "grdMain").Columns[iCol].Visible);
            // Only the ticked column is hidden, and the material number column stays visible.
            Assert.True(Ui.Get<DataGridView>(oFrm, "grdMain").Columns[Col(oFrm, "HMaterNumberCol")].Visible);
        }

        //表体 F1/F2/F3/F12：当前行物料的采购入库、销售出库、出入库记录和即时库存
        [Theory]
        [InlineData("Kf_EntrustInBill")]
        [InlineData("Kf_EntrustOutBill")]
        public void FunctionKeysShowTheLineMaterialRecords(string sScreen)
        {
            var oFrm = Open(sScreen);
            // Material 7 gets a stock row of 12 in warehouse 4 before the shared helper checks the
            // function keys on row 0.
            Sql("insert into Kf_ICInventory(HMaterID,HWHID,HSPID,HBatchNo,HQty) values(7,4,0,'',12)");
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.CurrentCell = grd.Rows[0].Cells[Col(oFrm, "HMaterNumberCol")];
            TransferScreenTests.AssertFunctionKeyRecords(oFrm, grd);
        }

        //表体物料代码列 F7：从物料列表选 M8，行上写物料和计量单位
        [Theory]
        [MemberData(nameof(Screens))]
        public void F7OnTheMaterialColumnPicksAMaterial(string sScreen)
        {
            var oFrm = Open(sScreen);
            // Returns the first row index with any cell equal to "M8", or -1. With -1, Rows[-1]
            // throws and the test fails.
            Func<DataTable, int> fM8 = t => { for (int i = 0; i < t.Rows.Count; i++) foreach (object o in t.Rows[i].ItemArray) if ("M8".Equals(o)) return i; return -1; };
            Ui.Pick(t => { t.Rows[fM8(t)]["选择"] = true; return true; });
            //编辑中的单元格（EditingControlShowing 记下的编辑框）
            var oEdit = new DataGridViewTextBoxEditingControl();
            // Screens that keep the editing control in a private EditingControl field get the same
            // editor that is passed to Sub_GridKey.
            if (oFrm.GetType().GetField("EditingControl", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                Ui.Set(oFrm, "EditingControl", oEdit);
            // Arguments are the F7 key code, row 0, the material number column and the editor.
            Ui.Call(oFrm, "Sub_GridKey", (int)Keys.F7, 0, Col(oFrm, "HMaterNumberCol"), oEdit);
            Assert.Equal("8", Cell(oFrm, 0, "HMaterIDCol"));
            Assert.Equal("M8", Cell(oFrm, 0, "HMaterNumberCol"));
            // The unit comes from material 8's HUnitID, which is 1.
            Assert.Equal("1", Cell(oFrm, 0, "HUnitIDCol"));
        }

        //红字：数量存为负数，显示仍为正数，红字标志随单据
        [Theory]
        [MemberData(nameof(Screens))]
        public void RedBillStoresNegativeQuantity(string sScreen)
        {
            var oFrm = Open(sScreen);
            Ui.Click(oFrm, "redblue_Click");
            Assert.True(Ui.Get<ToolStripButton>(oFrm, "redblue").Checked);
            FillHead(oFrm);
            FillLine(oFrm, 0, "7", 2);
            string sBillNo = BillNo(oFrm);
            Save(oFrm);
            // The detail table name is read from BillOld.MvarItemKeySub. Only one bill is saved,
            // so Rows[0] is its line, and an entered 2 must be stored as -2.
            string sTable = ((DBUtility.ClsXt_BaseBill)oFrm.GetType().GetField("BillOld").GetValue(oFrm)).MvarItemKeySub;
            Assert.Equal(-2, ClsPub.isDoule(new ClsCN().RunProcReturn("select HQty from " + sTable, sTable).Tables[0].Rows[0][0]));
            // A new bill resets the red flag. Going back to the saved bill restores it and shows
            // the quantity as 2 again.
            Ui.Click(oFrm, "xz_Click");
            Assert.False(Ui.Get<ToolStripButton>(oFrm, "redblue").Checked);
            Ui.Click(oFrm, "sz_Click");
            Assert.True(Ui.Get<ToolStripButton>(oFrm, "redblue").Checked);
            Assert.Equal(2, ClsPub.isDoule(Cell(oFrm, 0, "HQtyCol")));
        }

        //选单中先有一条别的类型，再有一条本单所取类型的：所取的一条写在第一行
        [Theory]
        [InlineData("Kf_InceptEntInBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_OtherInBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_OtherOutBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_VirtualStockInBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_VirtualStockOutBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_VirtualStockMoveBill", "3708", "HMaterIDCol")]
        [InlineData("Kf_OtherInBill_K3", "376001", "HMaterIDCol")]
        [InlineData("Kf_SellOutBill_K3", "3003", "FItemIDCol")]
        public void PickedLineAfterAnotherTypeFillsTheFirstRow(string sScreen, string sType, string sCol)
        {
            var oFrm = Open(sScreen);
            // Material 7 is seeded under hmainid 1 and hsubid 1 in three source lists, so the
            // picked entry finds a row whichever list the screen reads.
            Sql("insert into Sc_ICMOSortBillList_Source(hmainid,hsubid,HMaterID) values(1,1,7)");
            Sql("insert into Sc_CombingTechnicsBillList(hmainid,hsubid,HMaterID) values(1,1,7)");
            Sql("insert into Sec_ServiceSendWorkBillList(hmainid,hsubid,HMaterID1) values(1,1,7)");
            // The first entry has another type (2,2), and the second has the screen's own type
            // (1,1). Row 0 must receive material 7, so the first entry takes no row.
            var oList = new System.Collections.Generic.List<DBUtility.BillSelect> {
                new DBUtility.BillSelect { BillMainID = 2, BillSubID = 2, BillType = "JSKC" },
                new DBUtility.BillSelect { BillMainID = 1, BillSubID = 1, BillType = sType } };
            // Passes the selection list straight to FillSelectData, without the pick dialog.
            Ui.Call(oFrm, "FillSelectData", oList);
            Assert.Equal("7", Cell(oFrm, 0, sCol));
        }
    }
}
