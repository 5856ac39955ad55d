/*
 * Drives the barcode screens end to end through the Ui helper: each test opens a form, seeds rows
 * with SQL, sets controls, clicks handlers by name, and then checks tables, grid rows, the message
 * log and print output. Sql and Select run statements through ClsCN and fail the test with the
 * returned error text. SetParameter rewrites system parameters after a form has loaded, so the
 * tests call the form's parameter-reading method again to make it take effect. Printed reads and
 * then deletes the output file of a template, so each print check first calls it to discard
 * earlier output. AnswerDialogs must be installed before any action that opens the query-condition
 * or template dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 条码界面：条码生成、条码档案列表（打印次数上限、作废、删除）、拆码、条码管理、KD条码、倒箱单及列表、条码库存查询、先进先出分解
    /// </summary>
    public class BarcodeScreenTests
    {
        static void Sql(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo, oPara), sReturnInfo);
        }

        /// <summary>
        /// Returns the first table of the result set, which is loaded under the name "t". A null
        /// DataSet fails the test here with the error text, instead of throwing later on Tables[0].
        /// </summary>
        static DataTable Select(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            DataSet ds = new ClsCN().RunProcReturn(sSQL, "t", ref sReturnInfo, oPara);
            Assert.True(ds != null, sReturnInfo);
            return ds.Tables[0];
        }

        //选单：源单列表全部勾选后确定
        static void PickAll(Form oFrm)
        {
            // The picker callback ticks the 选择 column of every source row and returns true to
            // confirm. It must be registered before the click that opens the source list.
            Ui.Pick(t => { foreach (DataRow r in t.Rows) r["选择"] = true; return true; });
            Ui.Click(oFrm, "cmdSourceBillNo_Click");
        }

        //条码生成界面：选两行收料通知单（25、20，最小包装10）后生成
        static Gy_BarCodeBill GenerateTwoLines()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            // i = 1 gives entry 1, material 7 (M7) and 25 uncoded; i = 2 gives entry 2, material 8
            // (M8) and 20 uncoded. Both lines have minimum pack 10, supplier 3 and batch L1.
            for (int i = 1; i <= 2; i++)
                Sql("insert into IF_POInStockList (hmainid,hsubid,HBillType,单据号,日期,HOrgID,HMaterID,物料代码,HUnitID,最小包装数,未生成条码数量,hsupid,批次) " +
                    "values (100,@p0,'1103','PO100','2026-01-05',1,@p1,@p2,1,10,@p3,3,'L1')", i, 6 + i, "M" + (6 + i), 30 - 5 * i);
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "收料通知单";
            PickAll(oFrm);
            // The returned form has generated the barcodes and lists them in grdList, ready for
            // the print and carton tests.
            Ui.Click(oFrm, "bc_Click");
            return oFrm;
        }

        //条码生成：两行源单（25/10 → 3个，20/10 → 2个）生成5个条码，号码为 组织+物料+日期+6位流水号，数量含尾数
        [Fact]
        public void GeneratingTwoSourceLinesGivesTheBarCodesAndListsThem()
        {
            var oFrm = GenerateTwoLines();
            Assert.Contains("条码生成完毕！", Ui.Messages);
            // Barcodes embed today's date as yyMMdd, so the expected codes are built from
            // DateTime.Today rather than fixed text.
            string sDay = DateTime.Today.ToString("yyMMdd");
            DataTable dt = Select("select HBarCode, HQty, HEndQty, HSourceInterID, HSourceEntryID, HSourceBillNo, HSupID, HBatchNo from Gy_BarCodeBill order by HItemID");
            Assert.Equal(new[] { "017" + sDay + "000001", "017" + sDay + "000002", "017" + sDay + "000003", "018" + sDay + "000001", "018" + sDay + "000002" },
                dt.Rows.Cast<DataRow>().Select(r => r["HBarCode"].ToString()).ToArray());
            // 25 at pack 10 gives 10, 10 and a remainder of 5. 20 at pack 10 gives 10 and 10.
            Assert.Equal(new double[] { 10, 10, 5, 10, 10 }, dt.Rows.Cast<DataRow>().Select(r => ClsPub.isDoule(r["HQty"])).ToArray());
            // The third barcode is the only partial pack, so it is the one marked 尾数 in HEndQty.
            Assert.Equal("尾数", dt.Rows[2]["HEndQty"]);
            Assert.Equal("100/2/PO100/3/L1", dt.Rows[4]["HSourceInterID"] + "/" + dt.Rows[4]["HSourceEntryID"] + "/" + dt.Rows[4]["HSourceBillNo"] + "/" + dt.Rows[4]["HSupID"] + "/" + dt.Rows[4]["HBatchNo"]);
            Assert.Equal(5, Ui.Get<DataGridView>(oFrm, "grdList").Rows.Count);

            //再生成一次：流水号接着上次
            Ui.Click(oFrm, "bc_Click");
            // A second run on the same day continues the 017 sequence at 000004, so it does not
            // repeat the first run's codes.
            Assert.Equal(1, Select("select * from Gy_BarCodeBill where HBarCode=@p0", "017" + sDay + "000004").Rows.Count);
        }

        //条码日期取行的生产日期时（公司 夏宝电器），两行日期不同：各条码记自己行的日期，与条码号中的日期相同
        [Fact]
        public void EachBarCodeKeepsTheDateOfItsOwnLine()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            // The company parameter is written after the form loaded, so Sub_AddWorksNumberList is
            // called to make the form read it again.
            SetParameter("WMS_CampanyName", "夏宝电器");
            Ui.Call(oFrm, "Sub_AddWorksNumberList");
            for (int i = 1; i <= 2; i++)
                Sql("insert into IF_POInStockList (hmainid,hsubid,HBillType,单据号,日期,HOrgID,HMaterID,物料代码,HUnitID,最小包装数,未生成条码数量) " +
                    "values (100,@p0,'1103','PO100',@p1,1,7,'M7',1,10,10)", i, "2026-0" + i + "-0" + (4 + i));
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "收料通知单";
            PickAll(oFrm);
            Ui.Click(oFrm, "bc_Click");
            DataTable dt = Select("select HBarCode, HBarCodeDate from Gy_BarCodeBill order by HItemID");
            // Both codes start with 017, yet each sequence starts at 000001 because the date part
            // differs. The stored HBarCodeDate equals the date inside the code.
            Assert.Equal(new[] { "017260105000001/2026-01-05", "017260206000001/2026-02-06" },
                dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + ClsPub.isDate(r[1]).ToString("yyyy-MM-dd")).ToArray());
        }

        //查询条件框按确定（无条件），打印模板框选第一个模板
        static void AnswerDialogs()
        {
            // Installing this handler replaces any earlier Ui.Dialog, so tests that set their own
            // handler call AnswerDialogs again afterwards. A dialog that is simply closed acts as
            // a cancel, which the tests rely on to check that nothing is printed.
            Ui.Dialog = f =>
            {
                if (f is DBUtility.frmBillQueryCondition_New)
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                else if (f is BLL.Gy_OpenTmp)
                    Ui.Call(f, "Sub_OK");
                else
                    f.Close();
            };
        }

        //条码生成：拆行把当前行分成两行（数量平分，源单相同）
        [Fact]
        public void SplitRowDividesTheLineIntoTwo()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            // One line of 25 uncoded at pack 10.
            Sql("insert into IF_POInStockList (hmainid,hsubid,HBillType,单据号,HOrgID,HMaterID,HUnitID,最小包装数,未生成条码数量) values (100,1,'1103','PO100',1,7,1,10,25)");
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "收料通知单";
            PickAll(oFrm);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The split acts on the current row, so a cell of row 0 is made current first.
            grd.CurrentCell = grd.Rows[0].Cells[Gy_BarCodeBill.HMaterNumberCol];
            //拆成0行：不变
            Ui.Dialog = f => { ((Frm_Split)f).txtHQ.Text = "0"; Ui.Click(f, "cmdOK_Click"); };
            Ui.Click(oFrm, "spRow_Click");
            Assert.Equal(25, ClsPub.isDoule(grd.Rows[0].Cells[Gy_BarCodeBill.HQtyCol].Value));
            // A split count of 2 halves row 0 from 25 to 12.5 and adds row 1 with the same
            // material and bill number. Row 2 stays empty.
            Ui.Dialog = f => { ((Frm_Split)f).txtHQ.Text = "2"; Ui.Click(f, "cmdOK_Click"); };
            Ui.Click(oFrm, "spRow_Click");
            //新行的数量（第22列之后）不在此验证：Mono 的 DataGridView 给 Cells[21] 换复选框单元格时是插入不是替换，其后各列右移一格
            Assert.Equal(12.5, ClsPub.isDoule(grd.Rows[0].Cells[Gy_BarCodeBill.HQtyCol].Value));
            Assert.Equal("7/PO100", grd.Rows[1].Cells[Gy_BarCodeBill.HMaterIDCol].Value + "/" + grd.Rows[1].Cells[Gy_BarCodeBill.HBillNoCol].Value);
            Assert.Equal("", ClsPub.isStrNull(grd.Rows[2].Cells[Gy_BarCodeBill.HMaterIDCol].Value));
        }

        //条码生成：打印次数上限 1（系统参数）：打印本次生成的条码一次可以，再打印不允许；浏览只打所选的两个，所选的已达上限时也不允许
        [Fact]
        public void GeneratedBarCodesArePrintedOnceWhenTheCapIsOne()
        {
            var oFrm = GenerateTwoLines();
            // The cap is switched on after the barcodes exist. Sub_AddWorksNumberList then
            // re-reads the parameters so the cap of 1 applies.
            SetParameter("BarCode_PrintQtyCtl", "Y");
            SetParameter("BarCode_PrintQty", "1");
            Ui.Call(oFrm, "Sub_AddWorksNumberList");   //载入时读系统参数
            AnswerDialogs();
            // Discards any earlier output of template 85.
            Printed("85");
            var grdList = Ui.Get<DataGridView>(oFrm, "grdList");
            grdList.ClearSelection();
            // sdy prints the grdList selection, so with nothing selected no record is written.
            Ui.Click(oFrm, "sdy_Click");   //没有选条码：预览为空
            Assert.Empty(Printed("85"));
            grdList.Rows[3].Selected = true;
            grdList.Rows[4].Selected = true;
            Ui.Click(oFrm, "sdy_Click");
            Assert.Equal(2, Printed("85").Length);
            Assert.Equal(2, Select("select * from Gy_BarCodeBill where HPrintQty=1").Rows.Count);
            // Printing the same two again hits the cap: nothing is written and the last message
            // names the limit.
            Ui.Click(oFrm, "sdy_Click");
            Assert.Empty(Printed("85"));
            Assert.Contains("已打印1次，不能超过1次！", Ui.Messages.Last());

            // Counts are reset so that dy can print all five once. A second dy is then refused by
            // the cap and writes nothing.
            Sql("update Gy_BarCodeBill set HPrintQty=0");
            grdList.SelectAll();
            Ui.Click(oFrm, "dy_Click");
            Assert.Equal(5, Printed("85").Length);
            Assert.Equal(5, Select("select * from Gy_BarCodeBill where HPrintQty=1").Rows.Count);
            Ui.Click(oFrm, "dy_Click");
            Assert.Empty(Printed("85"));
        }

        //外箱码：外箱数量20：每满20一个箱号（ZXM+日期+号），建合箱单并记一个箱号条码；一行的条码用完时不足一箱的也一样
        [Fact]
        public void OuterCartonCodesGroupTheBarCodesIntoBoxes()
        {
            var oFrm = GenerateTwoLines();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Column 25 holds the outer-carton quantity of each source line. At pack 10, a
            // quantity of 20 means two barcodes per box.
            grd.Rows[0].Cells[25].Value = 20;
            grd.Rows[1].Cells[25].Value = 20;
            Ui.Click(oFrm, "wxm_Click");
            Assert.Contains("生成箱码完毕！", Ui.Messages);
            string sBox = "ZXM" + DateTime.Today.ToString("yyMMdd");
            DataTable dt = Select("select HInnerBillNo from Gy_BarCodeBill where HBarCodeType='唯一条码' order by HItemID");
            Assert.Equal(new[] { sBox + "1", sBox + "1", sBox + "2", sBox + "3", sBox + "3" }, dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            DataTable dtBox = Select("select HBarCode, HQty from Gy_BarCodeBill where HBarCodeType='箱号条码' order by HBarCode");
            // Each box also becomes a 箱号条码 barcode whose quantity is the sum of its contents: 20,
            // 5 and 20.
            Assert.Equal(new[] { sBox + "1/20", sBox + "2/5", sBox + "3/20" }, dtBox.Rows.Cast<DataRow>().Select(r => r[0] + "/" + ClsPub.isDoule(r[1])).ToArray());
            // The pack-union list has one row per barcode inside a box: two rows for box 3 and one
            // for box 2.
            Assert.Equal(2, Select("select * from h_v_Sc_PackUnionBillList where 箱号条形码=@p0", sBox + "3").Rows.Count);
            Assert.Equal(1, Select("select * from h_v_Sc_PackUnionBillList where 箱号条形码=@p0", sBox + "2").Rows.Count);
        }

        //关联：源单为本库的其他入库单时，生成的条码记入该单的条码明细（入库即有条码库存）
        [Fact]
        public void LinkPutsTheGeneratedBarCodesIntoTheirStockBill()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            // Other-in bill 100 has status 2 and warehouse 4. The interface row points at it
            // through the same main ID, 100.
            Sql("insert into Kf_OtherInBillMain (HInterID,HBillNo,HBillStatus,HWHID) values (100,'QTRK100',2,4)");
            Sql("insert into IF_OtherInList (hmainid,hsubid,HBillType,单据号,HOrgID,HMaterID,HUnitID,最小包装数,未生成条码数量,HWhID) values (100,1,'1203','QTRK100',1,7,1,10,20,4)");
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "其他入库单";
            PickAll(oFrm);
            Ui.Click(oFrm, "bc_Click");
            // gl_Click copies the generated barcodes into the scheme rows of bill 100 with its
            // warehouse. 20 at pack 10 gives two rows, and both then appear in the WMS inventory
            // view.
            Ui.Click(oFrm, "gl_Click");
            Assert.Contains("关联出入库记录成功！", Ui.Messages);
            DataTable dt = Select("select HBarCode, HQty, HWhID from Kf_OtherInBillScheme where HInterID=100");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(4L, ClsPub.isLong(dt.Rows[0]["HWhID"]));
            Assert.Equal(2, Select("select * from h_v_KF_ICInventoryList_WMS").Rows.Count);
        }

        //库存：选接口即时库存一行（25），录入最小包装10，按库存生成条码，带仓库、批号
        [Fact]
        public void BarCodesAreGeneratedFromInterfaceStock()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            // Interface stock row: material 7, batch L9, warehouse 4, quantity 25, and no minimum
            // pack.
            Sql("insert into KF_ICInventoryList_IF (HOrgID,HMaterID,物料代码,HAuxPropID,批次,计划跟踪号,HUnitID,HWhID,HSPID,数量) values (1,7,'M7',0,'L9','',1,4,0,25)");
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            // The picker ticks only the first stock row.
            Ui.Pick(t => { t.Rows[0]["选择"] = true; return true; });
            Ui.Click(oFrm, "kc_Click");
            Assert.Equal(25, ClsPub.isDoule(Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Gy_BarCodeBill.HQtyCol].Value));
            //库存行没有最小包装数，由用户录入（录入后重算箱数）
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[Gy_BarCodeBill.HMinQtyCol].Value = 10;
            // RowCount recomputes row 0 after the pack size is entered, as a user edit of that
            // cell would.
            Ui.Call(oFrm, "RowCount", 0, 0);
            Ui.Click(oFrm, "bc_Click");
            DataTable dt = Select("select HQty, HWhID, HBatchNo, HRemark from Gy_BarCodeBill order by HItemID");
            // 25 at pack 10 gives 10, 10 and 5. Each barcode carries warehouse 4, batch L9 and the
            // remark 按库存生成.
            Assert.Equal(new[] { "10/4/L9/按库存生成", "10/4/L9/按库存生成", "5/4/L9/按库存生成" },
                dt.Rows.Cast<DataRow>().Select(r => ClsPub.isDoule(r[0]) + "/" + r[1] + "/" + r[2] + "/" + r[3]).ToArray());
        }

        //同步资料：接口表的基础资料复制到本地表，再同步不重复
        [Fact]
        public void SyncCopiesTheErpBaseDataToTheLocalTables()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            Sql("insert into IF_Unit (HItemID,HNumber,HName) values (91,'KG','千克')");
            // The second click checks that repeating the sync adds no duplicate Gy_Unit row;
            // Single below fails if there are two.
            Ui.Click(oFrm, "tb_Click");
            Ui.Click(oFrm, "tb_Click");
            Assert.Contains("同步基础资料成功！", Ui.Messages);
            Assert.Equal("千克", Select("select HName from Gy_Unit where HItemID=91").Rows.Cast<DataRow>().Single()[0]);
        }

        //批次：各行批号取单据日期的数字
        [Fact]
        public void BatchNumbersComeFromTheBillDate()
        {
            var oFrm = GenerateTwoLines();
            // BatchNo_Click writes the bill date as yyyyMMdd into each line's batch column. Row 1
            // is the one checked.
            Ui.Get<DateTimePicker>(oFrm, "dtpHDate").Value = new DateTime(2026, 3, 7);
            Ui.Click(oFrm, "BatchNo_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal("20260307", grd.Rows[1].Cells[Gy_BarCodeBill.HBatchNoCol].Value);
        }

        static void SetParameter(string sKey, string sValue)
        {
            // Only updates an existing Xt_SystemParameter row. A key that has no row stays unset
            // without any error.
            Sql("update Xt_SystemParameter set HValue=@p1 where HKey=@p0", sKey, sValue);
        }

        static string[] Printed(string sTmp)
        {
            // The output of template sTmp is read as one line per printed record. The file is then
            // deleted so the next call sees only new output; a missing file gives an empty array.
            string sFile = Path.Combine(ClsPub.AppPath, "Tmp", sTmp + ".grf.txt");
            string[] sLines = File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0];
            File.Delete(sFile);
            return sLines;
        }

        static void NewBarCode(string sBarCode, long HInterID)
        {
            // Inserts a unique barcode of material 7, unit 1 and quantity 10 under bill HInterID,
            // with a print count of 0 and not voided.
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HInitQty,HMaker,HMakeDate,HPrintQty,HStopFlag) " +
                "values (@p0,@p1,'唯一条码',7,1,10,10,'admin',getdate(),0,0)", HInterID, sBarCode);
        }

        //条码档案列表：三个条码，打印次数上限 2（系统参数），按查询列出
        static Gy_BarCodeBillList OpenList()
        {
            var oFrm = Ui.Open<Gy_BarCodeBillList>();
            // A001 and A002 share HInterID 1, while A003 has HInterID 2.
            NewBarCode("A001", 1);
            NewBarCode("A002", 1);
            NewBarCode("A003", 2);
            SetParameter("BarCode_PrintQtyCtl", "Y");
            SetParameter("BarCode_PrintQty", "2");
            AnswerDialogs();
            // cx_Click opens the query dialog, which AnswerDialogs confirms with no conditions.
            // Sub_GetSystemParameter then reads the cap of 2 set above.
            Ui.Click(oFrm, "cx_Click");
            Ui.Call(oFrm, "Sub_GetSystemParameter");
            return oFrm;
        }

        static void SelectRow(DataGridView grd, string sBarCode)
        {
            // Selects every row whose 条码编号 matches and also makes the match the current cell.
            // Handlers that read either the selection or the current row therefore see the same
            // barcode.
            grd.ClearSelection();
            foreach (DataGridViewRow r in grd.Rows)
                if (ClsPub.isStrNull(r.Cells["条码编号"].Value) == sBarCode)
                {
                    r.Selected = true;
                    grd.CurrentCell = r.Cells["条码编号"];
                }
        }

        //条码档案列表：查询列出条码；打印次数上限 2：打印两次可以，第三次不允许
        [Fact]
        public void ListShowsTheBarCodesAndRefusesAThirdPrintPastTheCap()
        {
            var oFrm = OpenList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(3, grd.Rows.Count);
            // Discards any earlier output of template 3302.
            Printed("3302");
            grd.ClearSelection();
            // yl previews the selection, so with no row selected nothing is written.
            Ui.Click(oFrm, "yl_Click");   //没有选行：预览为空
            Assert.Empty(Printed("3302"));
            // Each of the two prints writes one A002 record and raises its count, which reaches 2.
            // The third print below then hits the cap of 2.
            for (int i = 0; i < 2; i++)
            {
                SelectRow(grd, "A002");
                Ui.Click(oFrm, "dy_Click");
                string[] sLines = Printed("3302");
                Assert.Single(sLines);
                Assert.Contains("条码编号=A002", sLines[0]);
            }
            Assert.Equal(2L, ClsPub.isLong(Select("select HPrintQty from Gy_BarCodeBill where HBarCode='A002'").Rows[0][0]));
            SelectRow(grd, "A002");
            Ui.Click(oFrm, "dy_Click");
            Assert.Empty(Printed("3302"));
            Assert.Contains("条码A002已打印2次，不能超过2次！", Ui.Messages);
        }

        //作废后不能打印（预览也不行），反作废后又可以
        [Fact]
        public void VoidedBarCodeIsNotPrintedUntilRestored()
        {
            var oFrm = OpenList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            SelectRow(grd, "A001");
            // zf voids the selected barcode. After the list refreshes, its row shows 作废标记 Y.
            Ui.Click(oFrm, "zf_Click");
            Assert.Contains("作废成功！", Ui.Messages);
            SelectRow(grd, "A001");
            Assert.Equal("Y", grd.CurrentRow.Cells["作废标记"].Value);
            Printed("3302");
            // A preview of the voided barcode writes nothing and names it in the message.
            Ui.Click(oFrm, "yl_Click");
            Assert.Empty(Printed("3302"));
            Assert.Contains("条码A001已作废，不能打印！", Ui.Messages);

            // fzf restores the barcode, and a preview then writes one record again.
            Ui.Click(oFrm, "fzf_Click");
            Assert.Contains("反作废成功！", Ui.Messages);
            SelectRow(grd, "A001");
            Ui.Click(oFrm, "yl_Click");
            Assert.Single(Printed("3302"));
        }

        //删除一个、批量删除多个；已扫入单据的条码不许删除
        [Fact]
        public void ListDeletesBarCodesButNotAScannedOne()
        {
            var oFrm = OpenList();
            // A003 is recorded in Gy_BarCodeEdit as scanned into bill XOUT001, which blocks its
            // deletion.
            Sql("insert into Gy_BarCodeEdit (HBillType,HBarCode,HMaterID,HQty) values ('XOUT001','A003',7,10)");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Every confirmation prompt is answered OK.
            Ui.Answer = DialogResult.OK;
            SelectRow(grd, "A001");
            Ui.Click(oFrm, "sc_Click");
            Assert.Contains("删除成功！", Ui.Messages);
            Assert.Equal(2, grd.Rows.Count);
            // The batch delete of all remaining rows is refused because A003 is in use. Deleting
            // A002 on its own then succeeds, which leaves only A003.
            grd.SelectAll();
            Ui.Click(oFrm, "ps_Click");
            Assert.Contains("删除失败！条码A003已被使用", Ui.Messages);
            SelectRow(grd, "A002");
            Ui.Click(oFrm, "ps_Click");
            Assert.Contains("批量删除成功！", Ui.Messages);
            Assert.Equal("A003", Select("select HBarCode from Gy_BarCodeBill").Rows.Cast<DataRow>().Single()[0]);
        }

        //条码管理：销售出库单（ERP）点“条码”打开条码管理（状态 Add），扫入条码即存入，删行即删除，回到单据后表体为扫入的条码；作废的条码无效
        [Fact]
        public void BarCodesScannedForAnErpBillComeBackAsItsLines()
        {
            var oFrm = Ui.Open<Kf_SellOutBill_K3>();
            NewBarCode("A001", 1);
            NewBarCode("A002", 1);
            NewBarCode("A003", 1);
            // A002 is voided, so scanning it gives 无效的条码！ and adds no row.
            Sql("update Gy_BarCodeBill set HStopFlag=1 where HBarCode='A002'");
            // Warehouse 4, set through the tag, and bill number XOUT001 become the HWhID and
            // HBillType of the saved scan rows.
            Ui.Get<TextBox>(oFrm, "txtFDCStockID").Tag = "4";
            Ui.Get<TextBox>(oFrm, "txtFBillNo").Text = "XOUT001";
            // Set inside the dialog callback; a value of -1 would mean the callback never ran.
            int iRows = -1;
            //扫码时的提示框要由计时器回答，故扫码不在计时器里做，排到对话框的消息循环里
            Ui.Dialog = f => f.BeginInvoke(new Action(() =>
            {
                var txt = Ui.Get<TextBox>(f, "txtHBarCode");
                foreach (string sCode in new[] { "A001", "A002", "A003" })
                {
                    txt.Text = sCode;
                    // Pressing Enter in the barcode box submits each code in turn.
                    Ui.Call(f, "txtHBarCode_KeyDown", txt, new KeyEventArgs(Keys.Return));
                }
                var grdScan = Ui.Get<DataGridView>(f, "grdMain");
                // Two rows remain: A001 and A003.
                iRows = grdScan.Rows.Count;
                // Row 1 (A003) is made current and deleted, which also removes its saved record.
                grdScan.CurrentCell = grdScan.Rows[1].Cells["条码编号"];
                Ui.Click(f, "del_Click");
                f.Close();
            }));
            Ui.Click(oFrm, "tm_Click");
            // Ui.Pump processes the queued work before the checks run.
            Ui.Pump();
            Assert.Equal(2, iRows);
            Assert.Contains("无效的条码！", Ui.Messages);
            // Only A001 remains saved for XOUT001, with warehouse 4.
            DataTable dt = Select("select HBarCode, HWhID, HQty from Gy_BarCodeEdit where HBillType='XOUT001'");
            Assert.Equal("A001", dt.Rows.Cast<DataRow>().Single()["HBarCode"]);
            Assert.Equal(4L, ClsPub.isLong(dt.Rows[0]["HWhID"]));
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(7L, ClsPub.isLong(grd.Rows[0].Cells[Kf_SellOutBill_K3.FItemIDCol].Value));
        }

        //倒箱单：新增保存、审核后不许修改；列表双击打开的是这张单据
        [Fact]
        public void ChangeBoxBillIsSavedCheckedAndOpenedFromTheList()
        {
            var oFrm = Ui.Open<KF_ChangeBoxBill>();
            // Material 7 is registered to match the Tag 7 set on txtHMaterID.
            new ClsCN().RunProc("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            foreach (string sName in new[] { "txtHEmpID", "txtHDeptID", "txtHUnitID" })
                Ui.Get<TextBox>(oFrm, sName).Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHMaterID").Tag = "7";
            // A plan quantity of 0 is refused on save with a message.
            Ui.Get<TextBox>(oFrm, "txtHPlanQty").Text = "0";
            // The bill number is read before saving because the save message echoes it.
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Ui.Click(oFrm, "bc_Click");
            Assert.Contains("计划倒箱数量必须大于 0！", Ui.Messages);
            Ui.Get<TextBox>(oFrm, "txtHPlanQty").Text = "100";
            Ui.Click(oFrm, "bc_Click");
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo, Ui.Messages);
            // Checking fills the checker label with the current user, and editing is refused
            // afterwards.
            Ui.Click(oFrm, "sh_Click");
            Assert.Equal(ClsPub.CurUserName, Ui.Get<Label>(oFrm, "txtHChecker").Text);
            Ui.Click(oFrm, "xg_Click");
            Assert.Contains("此单据已经被审核，不允许修改", Ui.Messages);
            oFrm.Close();

            // The list form is created and shown directly. Its load timer opens the query dialog,
            // which AnswerDialogs confirms, and then runs the query, so the loop pumps up to 20
            // times until rows appear.
            AnswerDialogs();
            var oList = (KF_ChangeBoxBillList)Activator.CreateInstance(typeof(KF_ChangeBoxBillList));
            oList.Show();
            var grd = Ui.Get<DataGridView>(oList, "grdMain");
            for (int i = 0; i < 20 && grd.Rows.Count == 0; i++)
                Ui.Pump();   //载入后计时器弹出查询条件框，确定后再由计时器查询
            Assert.Equal(sBillNo, grd.Rows[0].Cells["单据号"].Value);
            grd.CurrentCell = grd.Rows[0].Cells["单据号"];
            string sShown = null;
            // dj_Click opens the bill for the current row. The callback pumps once more so the
            // bill form's timer has filled the fields, then records the bill number and plan
            // quantity.
            Ui.Dialog = f => f.BeginInvoke(new Action(() =>
            {
                Ui.Pump();   //单据界面载入后由计时器显示单据
                sShown = Ui.Get<TextBox>(f, "txtHBillNo").Text + "/" + Ui.Get<TextBox>(f, "txtHPlanQty").Text;
                f.Close();
            }));
            Ui.Click(oList, "dj_Click");
            Assert.Equal(sBillNo + "/100", sShown);
        }

        //倒箱单：复制成新单保存；首张/末张；审核→关闭→恢复→反审核→作废→恢复作废；打印表头
        [Fact]
        public void ChangeBoxBillIsCopiedNavigatedChangedInStateAndPrinted()
        {
            var oFrm = Ui.Open<KF_ChangeBoxBill>();
            // Each of the four interface tables gets item 1, matching the Tag 1 set on the header
            // fields below.
            foreach (string sTable in new[] { "IF_Employee", "IF_Department", "IF_Material", "IF_Unit" })
                Sql("insert into " + sTable + " (HItemID,HNumber,HName) values (1,'01','甲')");
            foreach (string sName in new[] { "txtHEmpID", "txtHDeptID", "txtHMaterID", "txtHUnitID" })
                Ui.Get<TextBox>(oFrm, sName).Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHPlanQty").Text = "40";
            string sBillNo1 = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Ui.Click(oFrm, "bc_Click");
            // fz copies the saved bill into a new one with a fresh number, and saving it creates a
            // second bill.
            Ui.Click(oFrm, "fz_Click");
            string sBillNo2 = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Assert.NotEqual(sBillNo1, sBillNo2);
            Ui.Click(oFrm, "bc_Click");
            Assert.Contains("单据存盘完毕!单据号:" + sBillNo2, Ui.Messages);
            // sz and mz move to the first and last bill. The last one is the copy, still with plan
            // quantity 40.
            Ui.Click(oFrm, "sz_Click");
            Assert.Equal(sBillNo1, Ui.Get<TextBox>(oFrm, "txtHBillNo").Text);
            Ui.Click(oFrm, "mz_Click");
            Assert.Equal(sBillNo2 + "/40", Ui.Get<TextBox>(oFrm, "txtHBillNo").Text + "/" + Ui.Get<TextBox>(oFrm, "txtHPlanQty").Text);

            // Six state steps, each paired with the label it changes: check, close, restore,
            // uncheck, void and unvoid.
            string[] sSteps = { "sh_Click", "gb_Click", "hf_Click", "qsh_Click", "zf_Click", "zc_Click" };
            string[] sLabels = { "txtHChecker", "txtHCloseMan", "txtHCloseMan", "txtHChecker", "txtHDeleteMan", "txtHDeleteMan" };
            for (int i = 0; i < sSteps.Length; i++)
            {
                Ui.Click(oFrm, sSteps[i]);
                // Steps 0, 1 and 4 set their label to the current user; steps 2, 3 and 5 clear it.
                // If the check fails, the message log is added to the assertion text.
                Assert.True((i == 0 || i == 1 || i == 4 ? ClsPub.CurUserName : "") == Ui.Get<Label>(oFrm, sLabels[i]).Text, sSteps[i] + " " + string.Join("|", Ui.Messages));
            }

            AnswerDialogs();
            Printed("1240");
            //打印取表格第一条有备注的行（表头随它打印一次）
            Ui.Get<DataGridView>(oFrm, "grdMain").Rows[0].Cells[KF_ChangeBoxBill.HRemarkCol].Value = "整箱";
            Ui.Click(oFrm, "dy_Click");
            // The first record written holds the copy's bill number.
            Assert.Contains("单据号=" + sBillNo2, Printed("1240")[0]);
        }

        //条码库存：三个条码（日期从早到晚）经已审核的其他入库单入到仓库4；发货通知单 FH001 物料7 未关联15
        static void StockAndNotice()
        {
            // B1, B2 and B3 each hold 10 of material 7 and are made on 2026-01-01, 01-02 and 01-03
            // at 08:00. These dates set the FIFO order.
            for (int i = 1; i <= 3; i++)
                Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HMaterID,HUnitID,HQty,HMakeDate,HPrintQty,HStopFlag) values (1,@p0,7,1,10,@p1,0,0)",
                    "B" + i, "2026-01-0" + i + " 08:00:00");
            // Bill 9 with status 2 puts all three barcodes into warehouse 4 through its scheme
            // rows.
            Sql("insert into Kf_OtherInBillMain (HInterID,HBillNo,HBillStatus) values (9,'QTRK9',2)");
            for (int i = 1; i <= 3; i++)
                Sql("insert into Kf_OtherInBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (9,@p0,@p1,7,10,4)", i, "B" + i);
            // Shipping notice FH001 still needs 15 of material 7 unlinked.
            Sql("insert into IF_SeOutStockBillList (hmainid,hsubid,单据号,HMaterID,未关联数量) values (500,1,'FH001',7,15)");
        }

        //先进先出分解：按日期最早的条码取够通知单数量（15 → B1、B2）；再分解同一通知单用原来的分解；作废、反作废、打印次数
        [Theory]
        [InlineData(typeof(K3_SeOutStockBillList_FIFO))]
        [InlineData(typeof(Xs_SeDownStockBillList_FIFO))]
        public void FifoAllocationTakesTheOldestBarCodesOfTheNotice(Type tScreen)
        {
            // Ui.Open is generic, so reflection builds Open<tScreen>() to run the same test on
            // both FIFO screens.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(tScreen).Invoke(null, null);
            StockAndNotice();
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "FH001";
            // 15 needs two barcodes of 10, taken from the oldest: B1 and B2. B3 is left over.
            Ui.Click(oFrm, "btnOK_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new[] { "B1", "B2" }, grd.Rows.Cast<DataGridViewRow>().Select(r => ClsPub.isStrNull(r.Cells["条码编号"].Value)).ToArray());
            // Allocating FH001 again reuses the stored allocation: the grid still has two rows and
            // Kf_ICInventory_FIFO_Tmp holds two rows, not four.
            Ui.Click(oFrm, "btnOK_Click");
            Assert.Equal(2, grd.Rows.Count);
            Assert.Equal(2, Select("select * from Kf_ICInventory_FIFO_Tmp").Rows.Count);

            AnswerDialogs();
            Printed("3302");
            grd.ClearSelection();
            // Printing row 1 (B2) raises its HPrintQty to 1.
            grd.Rows[1].Selected = true;
            Ui.Click(oFrm, "dy_Click");
            Assert.Contains("条码编号=B2", Printed("3302")[0]);
            Assert.Equal(1L, ClsPub.isLong(Select("select HPrintQty from Gy_BarCodeBill where HBarCode='B2'").Rows[0][0]));

            grd.Rows[1].Selected = true;
            // On these screens qsh voids the selected barcode and sh restores it. The result is
            // read through 作废标记 in h_v_IF_BarCodeBillList.
            Ui.Click(oFrm, "qsh_Click");
            Assert.Contains("作废成功！", Ui.Messages);
            Assert.Equal("Y", Select("select 作废标记 from h_v_IF_BarCodeBillList where 条码编号='B2'").Rows[0][0]);
            grd.Rows[1].Selected = true;
            Ui.Click(oFrm, "sh_Click");
            Assert.Contains("反作废成功！", Ui.Messages);
            Assert.Equal("", Select("select 作废标记 from h_v_IF_BarCodeBillList where 条码编号='B2'").Rows[0][0]);

            //没有重打权限：已打印的 B2 不能再打印
            Sql("delete from Xt_UserRight where HRightName='Gy_BarCodeBillList_Print'");
            // With the reprint right removed and the grid queried again, printing the already
            // printed B2 is refused and nothing is written.
            Ui.Click(oFrm, "btnOK_Click");
            grd.ClearSelection();
            grd.Rows[1].Selected = true;
            Ui.Click(oFrm, "dy_Click");
            Assert.Contains("所选条码已经打印，您没有权限，不能重复打印！", Ui.Messages);
            Assert.Empty(Printed("3302"));

            //通知单 FH00 的号是 FH001 的一部分：分解的是 FH00 自己，不是列出 FH001 的分解
            Sql("insert into IF_SeOutStockBillList (hmainid,hsubid,单据号,HMaterID,未关联数量) values (501,1,'FH00',7,5)");
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "FH00";
            Ui.Click(oFrm, "btnOK_Click");
            // FH00 is a prefix of FH001, yet every listed row carries only FH00, so none of
            // FH001's allocation appears.
            Assert.Equal(new[] { "FH00" }, grd.Rows.Cast<DataGridViewRow>().Select(r => ClsPub.isStrNull(r.Cells["通知单号"].Value)).Distinct().ToArray());
        }

        //条码拆码：X100（100）拆两条，拆分数量之和超过条码数量不许保存；60+30 存为 X100A/X100B（带原条码的 HSourceID），原条码剩 10；打印后两条打印次数加1
        [Fact]
        public void SplittingABarCodeMakesChildCodesAndLeavesTheRest()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill_ChaiMa>();
            // X100 holds 100 of material 7 under bill 3, with batch B1 and HSourceID 5.
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HInitQty,HBatchNo,HSourceID,HPrintQty,HStopFlag) values (3,'X100','唯一条码',7,1,100,100,'B1',5,0,0)");
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "X100";
            Ui.Get<TextBox>(oFrm, "txtNum").Text = "2";
            // button1 builds two child rows, coded X100A and X100B in column 3. Column 5 takes
            // each child's quantity.
            Ui.Click(oFrm, "button1_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain_Pay");
            Assert.Equal("X100B", grd.Rows[1].Cells[3].Value);
            grd.Rows[0].Cells[5].Value = "60";
            grd.Rows[1].Cells[5].Value = "50";
            // 60 + 50 = 110 exceeds 100, so the save is refused and the table still holds only
            // X100.
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("页2拆分数量之和必须小于条码数量！", Ui.Messages);
            Assert.Single(Select("select * from Gy_BarCodeBill").Rows);

            // 60 + 30 = 90 saves. X100A (60) and X100B (30) copy bill 3, batch B1 and HSourceID 5,
            // and X100 keeps 100 − 90 = 10.
            grd.Rows[1].Cells[5].Value = "30";
            Ui.Click(oFrm, "xz_Click");
            Assert.Contains("单据存盘完毕!单据号:X100", Ui.Messages);
            DataTable dt = Select("select HBarCode, HQty, HInterID, HBatchNo, HSourceID from Gy_BarCodeBill order by HBarCode");
            Assert.Equal(new[] { "X100/10/3/B1/5", "X100A/60/3/B1/5", "X100B/30/3/B1/5" },
                dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + ClsPub.isDoule(r[1]) + "/" + r[2] + "/" + r[3] + "/" + r[4]).ToArray());

            // No dialog handler is set yet, so the template dialog is closed, which counts as a
            // cancel: nothing is printed and no count changes.
            Ui.Click(oFrm, "dy_Click");   //模板框取消：不打印，不计次数
            Assert.Empty(Select("select * from Gy_BarCodeBill where HPrintQty>0").Rows);
            AnswerDialogs();
            Printed("3302");
            grd.ClearSelection();
            // Selecting both child rows writes two records and raises both counts to 1.
            grd.Rows[0].Selected = true;
            grd.Rows[1].Selected = true;
            Ui.Click(oFrm, "dy_Click");
            Assert.Equal(2, Printed("3302").Length);
            Assert.Equal(2, Select("select * from Gy_BarCodeBill where HPrintQty=1").Rows.Count);
        }

        //拆码：先拆三条填了数量，再改拆两条，只存两条；拆分条数不是整数、条码不存在时提示
        [Fact]
        public void SplittingAgainIntoFewerChildrenSavesOnlyThose()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill_ChaiMa>();
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HInitQty,HPrintQty,HStopFlag) values (3,'X100','唯一条码',7,1,100,100,0,0)");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain_Pay");
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "X100";
            // The code is first split into 3 with 30 entered on each row, then split again into 2
            // with the quantities entered again. Only the two children are saved.
            foreach (string sNum in new[] { "3", "2" })
            {
                Ui.Get<TextBox>(oFrm, "txtNum").Text = sNum;
                Ui.Click(oFrm, "button1_Click");
                // Rows with an empty code cell are skipped, so after the split into 2 no quantity
                // goes into a third row.
                for (int i = 0; i < 3; i++)
                    if (grd.Rows[i].Cells[3].Value != null)
                        grd.Rows[i].Cells[5].Value = "30";
            }
            Ui.Click(oFrm, "xz_Click");
            DataTable dt = Select("select HBarCode, HQty from Gy_BarCodeBill order by HBarCode");
            // Two children of 30 leave 100 − 60 = 40 on X100.
            Assert.Equal(new[] { "X100/40", "X100A/30", "X100B/30" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + ClsPub.isDoule(r[1])).ToArray());

            // A count that is not an integer is refused with the prompt. Saving the unknown code
            // X999 is refused as well.
            Ui.Get<TextBox>(oFrm, "txtNum").Text = "两";
            Ui.Click(oFrm, "button1_Click");
            Assert.Equal("请填写条码编号和拆分条数", Ui.Messages.Last());
            Ui.Get<TextBox>(oFrm, "txtHBillNo").Text = "X999";
            Ui.Click(oFrm, "xz_Click");
            Assert.Equal("条码编号不存在", Ui.Messages.Last());
        }

        //KD自制件条码：选两行生产任务单（2个、1个），每件一个物料条码（物料ID+年月+6位日流水号，补足12位），再生成时流水号接着
        [Fact]
        public void IcmoBarCodesAreOnePerUnitWithTheDailyRunningNumber()
        {
            var oFrm = Ui.Open<K3_ICMOList>();
            // WORK10 needs 2 of material 7 and WORK11 needs 1 of material 8, with one barcode per
            // unit.
            Sql("insert into K3_ICMOList (hmainid,hsubid,HBillType,任务单号,HMaterID,物料代码,物料,批号,HUnitID,数量) values (10,1,'85','WORK10',7,'M7','钢板','P1',1,2)");
            Sql("insert into K3_ICMOList (hmainid,hsubid,HBillType,任务单号,HMaterID,物料代码,物料,批号,HUnitID,数量) values (11,1,'85','WORK11',8,'M8','钢管','P2',1,1)");
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "生产任务单";
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").SelectedItem = "物料条码";
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHGroupID").Tag = "1";
            PickAll(oFrm);
            Ui.Click(oFrm, "bc_Click");
            Assert.Contains("条码生成完毕！", Ui.Messages);
            // Each code is a prefix (07, 08) + yyMM + a six-digit number. The number runs on
            // across lines: 000001 and 000002 for WORK10, then 000003 for WORK11.
            string sYM = DateTime.Today.ToString("yyMM");
            DataTable dt = Select("select HBarCode, HSourceBillNo, HBatchNo from Gy_BarCodeBill order by HItemID");
            Assert.Equal(new[] { "07" + sYM + "000001/WORK10/P1", "07" + sYM + "000002/WORK10/P1", "08" + sYM + "000003/WORK11/P2" },
                dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray());

            // The second run continues with 000004 to 000006, and the last of these belongs to
            // material 8.
            Ui.Click(oFrm, "bc_Click");
            Assert.Equal(1, Select("select * from Gy_BarCodeBill where HBarCode=@p0", "08" + sYM + "000006").Rows.Count);

            //预览：选模板，每个有物料的源单行一条记录，表头日期随每条记录
            AnswerDialogs();
            Printed("85");
            // The preview writes one record per source line. Its 收料通知单号 field holds the task
            // number, and each record carries today's date.
            Ui.Click(oFrm, "yl_Click");
            string[] sPrinted = Printed("85");
            // Substring(7) drops the 7-character prefix 收料通知单号= and keeps the value.
            Assert.Equal(new[] { "WORK10", "WORK11" }, sPrinted.Select(x => x.Split('\t').First(f => f.StartsWith("收料通知单号=")).Substring(7)).ToArray());
            Assert.All(sPrinted, x => Assert.Contains("日期=" + DateTime.Today.ToString("yyyy-MM-dd"), x));
        }

        //在条码表里编辑一个条码行
        static void EditBarCodeRow(DataGridView grdSub, int iRow, int iCol)
        {
            // Puts cell (iRow, iCol) into edit mode, types X and commits. BeginEdit must succeed,
            // and an exception raised on commit fails the test.
            grdSub.CurrentCell = grdSub.Rows[iRow].Cells[iCol];
            Assert.True(grdSub.BeginEdit(true));
            grdSub.EditingControl.Text = "X";
            grdSub.EndEdit();
        }

        //KD自制件条码：一行30个，生成30个条码（源单表21行）；编辑第26个条码行不出错，源单行的箱数不动
        [Fact]
        public void IcmoBarCodeRowsPastTheOrderLinesCanBeEdited()
        {
            var oFrm = Ui.Open<K3_ICMOList>();
            Sql("insert into K3_ICMOList (hmainid,hsubid,HBillType,任务单号,HMaterID,物料代码,物料,批号,HUnitID,数量) values (10,1,'85','WORK10',7,'M7','钢板','P1',1,30)");
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "生产任务单";
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").SelectedItem = "物料条码";
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHGroupID").Tag = "1";
            PickAll(oFrm);
            var grdMain = Ui.Get<DataGridView>(oFrm, "grdMain");
            // Box quantity 5 is set on the source line and checked afterwards, to show that
            // editing a barcode row leaves it unchanged.
            grdMain.Rows[0].Cells[K3_ICMOList.HBQtyCol].Value = 5;
            Ui.Click(oFrm, "bc_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            // The barcode grid has more than 25 rows and the source grid at most 25, so index 25
            // exists only in grdSub.
            Assert.True(grdSub.Rows.Count > 25 && grdMain.Rows.Count <= 25);
            // Editing row 25 must not reach a source row at the same index, which does not exist.
            EditBarCodeRow(grdSub, 25, oFrm.HSourceBillTypeCol);
            Assert.Equal(5, ClsPub.isDoule(grdMain.Rows[0].Cells[K3_ICMOList.HBQtyCol].Value));
        }

        //条码生成：一行250（最小包装10）生成25个条码（源单表21行）；编辑第25个条码行的批号不出错
        [Fact]
        public void BarCodeRowsPastTheSourceLinesCanBeEdited()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            Sql("insert into IF_POInStockList (hmainid,hsubid,HBillType,单据号,HOrgID,HMaterID,HUnitID,最小包装数,未生成条码数量) values (100,1,'1103','PO100',1,7,1,10,250)");
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "收料通知单";
            PickAll(oFrm);
            Ui.Click(oFrm, "bc_Click");
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            // 250 at pack 10 gives exactly 25 barcode rows, while the source grid has fewer than
            // 25, so row 24 lies beyond the source rows.
            Assert.True(grdSub.Rows.Count == 25 && Ui.Get<DataGridView>(oFrm, "grdMain").Rows.Count < 25);
            EditBarCodeRow(grdSub, 24, oFrm.HBatchNo2Col);
        }

        //KD外购件条码：选收料通知单一行（2个），每件一个条码：物料代码去点 + 4位日流水号
        [Fact]
        public void PurchaseReceiptBarCodesAreOnePerUnit()
        {
            var oFrm = Ui.Open<K3_PoinStockList>();
            // Material code 1.01.7, quantity 2, supplier 3, bill RK20.
            Sql("insert into K3_PoinStockList (hmainid,hsubid,HBillType,单据号,hsupid,HMaterID,物料代码,物料,批号,HUnitID,数量) values (20,1,'72','RK20',3,7,'1.01.7','钢板','P1',1,2)");
            Ui.Get<ComboBox>(oFrm, "cmbSourceBillType").Text = "收料通知单";
            Ui.Get<TextBox>(oFrm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oFrm, "txtHGroupID").Tag = "1";
            PickAll(oFrm);
            Ui.Click(oFrm, "bc_Click");
            Assert.Contains("条码生成完毕！", Ui.Messages);
            DataTable dt = Select("select HBarCode, HSupID, HSourceBillNo from Gy_BarCodeBill order by HItemID");
            // Each code is the material code without dots (1017) followed by a four-digit number:
            // 10170001 and 10170002.
            Assert.Equal(new[] { "10170001/3/RK20", "10170002/3/RK20" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray());

            //预览：点中第二个条码，不选模板，用本模块登记的模板（72）；源单行一条记录，带点中的条码
            var grdSub = Ui.Get<DataGridView>(oFrm, "grdSub");
            // The current cell decides which barcode the preview carries. With no template chosen,
            // template 72 is used, and it writes one record for the source line.
            grdSub.CurrentCell = grdSub.Rows[1].Cells[oFrm.HTMCol];
            Printed("72");
            Ui.Click(oFrm, "yl_Click");
            string[] sPrinted = Printed("72");
            Assert.Equal(1, sPrinted.Length);
            Assert.Contains("条码=10170002", sPrinted[0]);
        }

        //条码库存查询：只列已审核单据入库且未作废的条码；快速查询按条码；打印所选条码，打印次数加1；无重打权限不能连打已打印的
        [Fact]
        public void BarCodeStockListsCheckedInNotVoidedBarCodesAndPrintsThem()
        {
            var oFrm = Ui.Open<Kf_ICInventory_BarCode>();
            StockAndNotice();
            // B3 is voided, and B4 enters through bill 10, whose status 1 is not checked. Of the
            // four codes matching B, only B1 and B2 are therefore listed.
            Sql("update Gy_BarCodeBill set HStopFlag=1 where HBarCode='B3'");
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HMaterID,HUnitID,HQty,HPrintQty,HStopFlag) values (1,'B4',7,1,10,0,0)");
            Sql("insert into Kf_OtherInBillMain (HInterID,HBillNo,HBillStatus) values (10,'QTRK10',1)");
            Sql("insert into Kf_OtherInBillScheme (HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values (10,1,'B4',7,10,4)");
            Ui.Get<TextBox>(oFrm, "txtHBarcode").Text = "B";
            Ui.Click(oFrm, "btnOK_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The rows are sorted before comparing because the grid order is not part of the
            // check.
            Assert.Equal(new[] { "B1", "B2" }, grd.Rows.Cast<DataGridViewRow>().Select(r => ClsPub.isStrNull(r.Cells["条码编号"].Value)).OrderBy(x => x).ToArray());

            AnswerDialogs();
            Printed("3302");
            grd.ClearSelection();
            grd.Rows[0].Selected = true;
            string sBarCode = ClsPub.isStrNull(grd.Rows[0].Cells["条码编号"].Value);
            Ui.Click(oFrm, "dy_Click");
            Assert.Contains("条码编号=" + sBarCode, Printed("3302")[0]);
            Assert.Equal(1L, ClsPub.isLong(Select("select HPrintQty from Gy_BarCodeBill where HBarCode=@p0", sBarCode).Rows[0][0]));

            //没有重打权限：已打印的条码不能连打
            Sql("delete from Xt_UserRight where HRightName='Gy_BarCodeBillList_Print'");
            // After the reprint right is removed and the grid is queried again, both dy2 and dy
            // refuse the barcode that was already printed.
            Ui.Click(oFrm, "btnOK_Click");
            grd.ClearSelection();
            foreach (DataGridViewRow r in grd.Rows)
                r.Selected = ClsPub.isStrNull(r.Cells["条码编号"].Value) == sBarCode;
            Ui.Click(oFrm, "dy2_Click");
            Assert.Contains("所选条码已经打印，您没有权限，不能重复打印！", Ui.Messages);
            Assert.Empty(Printed("3302"));
            //打印也一样
            Ui.Messages.Clear();
            Ui.Click(oFrm, "dy_Click");
            Assert.Contains("所选条码已经打印，您没有权限，不能重复打印！", Ui.Messages);
            Assert.Empty(Printed("3302"));

            //引出：列表写成 GB2312 的制表符文本，以H开头的列不写
            string sFile = ReportScreenTests.TempFile("条码库存查询.xls");
            // FileAnswer answers the save-file dialog with the temp path, so yc_Click writes the
            // export there.
            Ui.Dialog = ReportScreenTests.FileAnswer(sFile);
            Ui.Click(oFrm, "yc_Click");
            string[] sLines = File.ReadAllLines(sFile, System.Text.Encoding.GetEncoding("gb2312"));
            Assert.Equal(oFrm.Text, sLines[0]);
            Assert.Contains("条码编号", sLines[1].Split('\t'));
            Assert.DoesNotContain(sLines[1].Split('\t'), x => x.StartsWith("H"));
            Assert.Contains(sLines, x => x.Split('\t').Contains(sBarCode));
        }
    }
}
