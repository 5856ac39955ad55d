/*
 * Drives the program's list, report and EDI-import screens through their own button handlers and
 * checks the results in the grids, message boxes, database tables and exported files. Each test
 * opens a screen with Ui.Open, inserts its rows with Sql, then sets Ui.Dialog before any click
 * that pops up a window: ConditionOK, FirstTemplate, FileAnswer or ReportCondition, or a lambda
 * that inspects the window. Ui.Messages collects the message texts the assertions compare, and
 * Ui.Answer sets the reply to confirmation prompts. Column reads a grid column by its header text,
 * which every grid assertion depends on. Query and the refresh tests call Ui.Pump so that
 * timer-driven loads finish before anything is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace WarM.Tests
{
    /// <summary>
    /// 列表、报表和EDI导入：按程序启动后打开的界面操作
    /// </summary>
    public class ReportScreenTests
    {
        /// <summary>
        /// Runs a statement batch with no result; the callers join several inserts into one string
        /// separated by semicolons.
        /// </summary>
        static void Sql(string sSQL)
        {
            new ClsCN().RunProc(sSQL);
        }

        static DataTable Rows(string sSQL)
        {
            // Returns the first table of the result, so only a single select statement makes sense
            // here.
            return new ClsCN().RunProcReturn(sSQL, "t").Tables[0];
        }

        static List<string> Column(DataGridView grd, string sCol)
        {
            // Finds the column by header text, not by index, so the tests survive column
            // reordering; header names such as 单据号 or 零件号 must match exactly.
            int iCol = DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grd);
            // The editable new-row placeholder is skipped, so the list holds only data rows, in
            // grid order, with each cell converted to a string by isStrNull.
            return grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ClsPub.isStrNull(r.Cells[iCol].Value)).ToList();
        }

        //过滤框：不加条件，确定
        static void ConditionOK(Form f)
        {
            // Any other form is left untouched, so the handler can stay set in Ui.Dialog while
            // other windows open; the condition form is confirmed with no filter, so every row is
            // listed.
            if (f is DBUtility.frmBillQueryCondition_New)
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        //模板选择框：选第一个模板，确定
        static void FirstTemplate(Form f)
        {
            // Sub_OK is invoked on the template chooser without picking anything first, which the
            // tests rely on to take the first template.
            if (f is BLL.Gy_OpenTmp)
                Ui.Call(f, "Sub_OK");
        }

        //文件对话框：填入文件名，按打开/保存
        internal static Action<Form> FileAnswer(string sFile)
        {
            // Returns a handler for Ui.Dialog: it finds the form's file dialog, types sFile into
            // its file-name box through a private field, then presses Open or Save. A form without
            // a file dialog is cancelled and closed instead, so the same handler can meet
            // unrelated windows.
            return f =>
            {
                FileDialog oDlg = null;
                // Walks from the form's own type up through its base types, reading only fields
                // declared at each level, until a CommonDialog-typed field holding a FileDialog is
                // found.
                for (Type t = f.GetType(); t != null && oDlg == null; t = t.BaseType)
                    foreach (FieldInfo x in t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (typeof(CommonDialog).IsAssignableFrom(x.FieldType))
                            oDlg = x.GetValue(f) as FileDialog;
                // No file dialog found: the form is dismissed with Cancel so the clicked command
                // gives up instead of waiting.
                if (oDlg == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                    return;
                }
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDlg)).Text = sFile;
                //按钮放到下一轮消息里按：它可能再弹出询问框（新建文件？），要由 Ui 来回答
                f.BeginInvoke(new Action(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { null, EventArgs.Empty })));
            };
        }

        /// <summary>
        /// Gives a fixed path under the system temp folder, creating the folder and deleting any
        /// earlier file, so an export check can only pass on what this run wrote.
        /// </summary>
        internal static string TempFile(string sName)
        {
            string s = Path.Combine(Path.GetTempPath(), "ReportScreenTests", sName);
            Directory.CreateDirectory(Path.GetDirectoryName(s));
            if (File.Exists(s)) File.Delete(s);
            return s;
        }

        static string Printed(string sTmp)
        {
            // Reads the text the print or preview step writes under the application's Tmp folder;
            // a missing file yields an empty string, so Contains checks on it then fail.
            string s = Path.Combine(ClsPub.AppPath, "Tmp", sTmp + ".txt");
            return File.Exists(s) ? File.ReadAllText(s) : "";
        }

        #region 下架通知单列表
        //两张下架通知单：XD001 两行，XD002 一行
        static void DownStockBills()
        {
            // Material 7 and customer 5 are the lookups the list joins; XD001 has two sub rows and
            // XD002 one, giving three grid rows in total.
            Sql("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板'); insert into IF_Customer(HItemID,HNumber,HName) values(5,'C5','东方公司');"
                + "insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HCusID,HMaker,HChecker,HCloseMan,HDeleteMan) values(1,'XD001','2026-12-01 00:00:00',1,5,'admin','','','');"
                + "insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(1,1,7,5); insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(1,2,7,3);"
                + "insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HCusID,HMaker,HChecker,HCloseMan,HDeleteMan) values(2,'XD002','2026-12-02 00:00:00',1,5,'admin','','','');"
                + "insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(2,1,7,9)");
        }

        /// <summary>
        /// The screen is opened before the rows go in, the same order every test in this class
        /// follows; the query then runs with the condition window confirmed empty.
        /// </summary>
        static Xs_SeDownStockBillList DownStockList()
        {
            var oFrm = Ui.Open<Xs_SeDownStockBillList>();
            DownStockBills();
            // Set before the click, because cx_Click shows the filter window and waits for it.
            Ui.Dialog = ConditionOK;
            Ui.Click(oFrm, "cx_Click");
            return oFrm;
        }

        //选中某张单据的第一行
        static void SelectBill(Form oFrm, string sBillNo, string sCol = "单据号")
        {
            // Picks the first grid row whose sCol cell equals sBillNo; for a bill with two lines
            // that is its first line.
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            int i = Column(grd, sCol).IndexOf(sBillNo);
            // Both the current cell and the row selection are set, so a command can read the bill
            // from either.
            grd.CurrentCell = grd.Rows[i].Cells[DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grd)];
            grd.Rows[i].Selected = true;
        }

        [Fact]
        public void DownStockListQueriesAndOpensTheBillOfARow()
        {
            var oFrm = DownStockList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The newer bill XD002 comes first, then the two lines of XD001.
            Assert.Equal(new List<string> { "XD002", "XD001", "XD001" }, Column(grd, "单据号"));
            Assert.Equal("钢板", Column(grd, "物料名称")[1]);

            SelectBill(oFrm, "XD001");
            int iLines = -1;
            // Records how many rows the opened bill form shows and closes it so the click returns;
            // a value of -1 means the bill form never opened.
            Ui.Dialog = f =>
            {
                if (f is Xs_SeDownStockBill)
                {
                    iLines = ((DataGridView)f.Controls.Find("grdMain", true)[0]).Rows.Count;
                    f.Close();
                }
            };
            Ui.Click(oFrm, "dj_Click");
            // dj_Click opens the selected bill XD001, whose two lines are loaded.
            Assert.Equal(2, iLines);

            iLines = -1;
            Ui.Click(oFrm, "xz_Click");
            // xz_Click opens a new, empty bill form.
            Assert.Equal(0, iLines);

            // XD003 has no sub rows, yet the refreshed list is expected to show it first.
            Sql("insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HChecker,HCloseMan,HDeleteMan) values(3,'XD003','2026-12-03 00:00:00',1,'','','')");
            Ui.Click(oFrm, "sx_Click");
            // The refresh result appears only after pending messages are processed.
            Ui.Pump();
            Assert.Equal("XD003", Column(grd, "单据号")[0]);
        }

        [Fact]
        public void DownStockListChecksClosesVoidsAndDeletes()
        {
            var oFrm = DownStockList();
            SelectBill(oFrm, "XD001");
            // Checking writes the current user, admin, into HChecker.
            Ui.Click(oFrm, "sh_Click");
            Assert.Equal("admin", Rows("select HChecker from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "sh_Click");
            Ui.Click(oFrm, "sc_Click");
            Ui.Click(oFrm, "qsh_Click");
            // The second check is refused, deletion is refused while the bill is checked, and
            // unchecking clears HChecker again.
            Assert.Equal(new List<string> { "审核成功!", "单据已审核!不能再次审核", "单据当前处于不能删除状态,不能删除！", "反审核成功!" }, Ui.Messages);
            Assert.Equal("", Rows("select HChecker from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);

            // Close, reopen, void and undo-void each write admin or clear the matching column of
            // bill 1 only.
            Ui.Click(oFrm, "关闭ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HCloseMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "反关闭ToolStripMenuItem_Click");
            Assert.Equal("", Rows("select HCloseMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HDeleteMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("", Rows("select HDeleteMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);

            SelectBill(oFrm, "XD002");
            // Confirmation prompts from the delete command are answered OK from here on.
            Ui.Answer = DialogResult.OK;
            //删除要编辑权限：没有就不删
            Sql("delete from Xt_UserRight where HRightName='Xs_SeDownStockBill_Edit'");
            Ui.Click(oFrm, "sc_Click");
            Assert.Equal("您没有【Xs_SeDownStockBill_Edit】的权限，请与管理员联系！", Ui.Messages.Last());
            // The refused delete leaves XD002's only line in place.
            Assert.Equal(1, Rows("select * from Xs_SeDownStockBillSub where HInterID=2").Rows.Count);
            Sql("insert into Xt_UserRight(HUser,HRightName) values('admin','Xs_SeDownStockBill_Edit')");
            Ui.Click(oFrm, "sc_Click");
            // With the right restored the delete removes the lines, and the list keeps only the
            // two XD001 rows.
            Assert.Equal(0, Rows("select * from Xs_SeDownStockBillSub where HInterID=2").Rows.Count);
            Assert.Equal(new List<string> { "XD001", "XD001" }, Column(Ui.Get<DataGridView>(oFrm, "grdMain"), "单据号"));
        }

        [Fact]
        public void DownStockListPrintsTheChosenBillAndExports()
        {
            var oFrm = DownStockList();
            SelectBill(oFrm, "XD002");
            // The earlier print output is removed first, since Printed would otherwise read a
            // stale file.
            File.Delete(Path.Combine(ClsPub.AppPath, "Tmp", "1234.grf.txt"));
            Ui.Dialog = FirstTemplate;
            Ui.Click(oFrm, "yl_Click");
            // The print output holds field=value text for the chosen bill XD002, including the
            // customer name joined from IF_Customer.
            Assert.Contains("单据号=XD002", Printed("1234.grf"));
            Assert.Contains("客户=东方公司", Printed("1234.grf"));

            // Export goes through a save dialog answered with a temp path; the file must then
            // contain the selected bill's number.
            string sFile = TempFile("下架通知单.csv");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "dc_Click");
            Assert.Contains("XD002", File.ReadAllText(sFile));
        }
        #endregion

        #region EDI文件导入和文件列表
        /// <summary>
        /// Header row with 21 columns; CsvFile writes its data rows in this column order.
        /// </summary>
        const string CsvHead = "SUPPLIER NO,NAME,PART NO,DESCRIPTION,PO NO,PO LINE,RELEASE NO,PERIOD,DATE FROM,DATE TO,QTY,CUM RELEASE,CUM RECEIPT,LAST DEL DATE,LAST DEL QTY,LAST DEL NOTE,CREATION DATE,PLANNER,BBA_CUSTOMER,BBA PLANT,SLOC";

        //一个EDI文件：每个零件号一行
        static string CsvFile(string sName, params string[] sPartQty)
        {
            string sFile = TempFile(sName);
            List<string> lLines = new List<string> { CsvHead };
            // i steps by two over the pairs, so i / 2 + 1 numbers the rows from 1.
            for (int i = 0; i < sPartQty.Length; i += 2)
                lLines.Add("S01,北方供应,"  + sPartQty[i] + ",壳体,PO1," + (i / 2 + 1) + ",R1,W50,20261201,20261207," + sPartQty[i + 1] + ",0,0,,0,,20261130,张三,C,P1,L1");
            File.WriteAllLines(sFile, lLines.ToArray());
            return sFile;
        }

        //导入界面：选文件（文件对话框），导入
        static void Import(Gy_EDI_NORDEVIK_EnvelopRec_CSV oFrm, string sFile)
        {
            // button1_Click_1 asks for the file through a file dialog and loads it; yl_Click then
            // stores it.
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "button1_Click_1");
            Ui.Click(oFrm, "yl_Click");
        }

        [Fact]
        public void CsvImportStoresTheLinesAndRefusesTheSameFileAgain()
        {
            // The file is first only loaded, so the name box and grid can be checked before
            // anything is saved.
            var oFrm = Ui.Open<Gy_EDI_NORDEVIK_EnvelopRec_CSV>();
            string sFile = CsvFile("NORDEVIK_0101.csv", "PN-1", "12", "PN-2", "3");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "button1_Click_1");
            // Only the file name is shown, without the folder.
            Assert.Equal("NORDEVIK_0101.csv", Ui.Get<TextBox>(oFrm, "txtHName").Text);
            // Two data rows from the CSV, the header excluded.
            Assert.Equal(2, Ui.Get<DataGridView>(oFrm, "grdmain").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Ui.Click(oFrm, "yl_Click");
            Assert.Equal(new List<string> { "导入完毕！" }, Ui.Messages);
            // The list view returns the stored lines with translated column names, ordered by
            // entry.
            DataTable t = Rows("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList order by HEntryID");
            Assert.Equal(new List<string> { "PN-1", "PN-2" }, t.Rows.Cast<DataRow>().Select(r => r["零件号"].ToString()).ToList());
            Assert.Equal(12.0, Convert.ToDouble(t.Rows[0]["要货数量"]));
            // The yyyyMMdd DATE FROM value comes back as a dash-separated date string.
            Assert.Equal("2026-12-01", t.Rows[0]["开始日期"]);

            // Importing the same file a second time is refused by file name and adds no second
            // header row.
            Import(oFrm, sFile);
            Assert.Equal("该文件已存在！", Ui.Messages.Last());
            Assert.Equal(1, Rows("select * from EDI_NORDEVIK_EnvelopRec").Rows.Count);
        }

        //文件里有空行和短的结尾行（字段比表头少）：照样打开、导入，这两行不存
        [Fact]
        public void CsvWithShortLinesIsOpenedAndImported()
        {
            var oFrm = Ui.Open<Gy_EDI_NORDEVIK_EnvelopRec_CSV>();
            string sFile = CsvFile("NORDEVIK_0103.csv", "PN-1", "12");
            // Appends a blank line and a one-field END line after the data.
            File.AppendAllText(sFile, Environment.NewLine + "END" + Environment.NewLine);
            Import(oFrm, sFile);
            // The short rows cause no error message, and only the one real data row is stored.
            Assert.Equal(new List<string> { "导入完毕！" }, Ui.Messages);
            Assert.Equal(1, Rows("select * from EDI_NORDEVIK_EnvelopRecEntry").Rows.Count);
        }

        //带引号的字段：里面的逗号不分字段，引号去掉，"" 是一个引号
        [Fact]
        public void CsvQuotedFieldsKeepTheirCommas()
        {
            var oFrm = Ui.Open<Gy_EDI_NORDEVIK_EnvelopRec_CSV>();
            string sFile = CsvFile("NORDEVIK_0104.csv", "PN-1", "12");
            // Rewrites the supplier and description fields so one contains doubled quotes and the
            // other a comma inside quotes.
            File.WriteAllText(sFile, File.ReadAllText(sFile).Replace("北方供应,PN-1,壳体,", "\"北方\"\"供应\"\"\",PN-1,\"壳体, 左\","));
            Import(oFrm, sFile);
            DataTable t = Rows("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList");
            // Expected: the doubled quotes become single quote characters, the quoted comma stays
            // inside the description, and the quantity field still lands in place.
            Assert.Equal("北方\"供应\"|PN-1|壳体, 左|12", t.Rows[0]["供应商名称"] + "|" + t.Rows[0]["零件号"] + "|" + t.Rows[0]["零件名称"] + "|" + Convert.ToDouble(t.Rows[0]["要货数量"]));
        }

        //两个EDI文件导入后，打开文件列表并查询；零件号 PN-1、PN-2 对照到客户 7 的ERP物料 11、12
        static EDI_NORDEVIK_EnvelopRecList EdiList()
        {
            // The import screen and the mapping rows go in first; the list screen is then opened
            // with Open so it reads the same database.
            var oImport = Ui.Open<Gy_EDI_NORDEVIK_EnvelopRec_CSV>();
            // Part PN-1 maps to K3 material 11 (unit 3) and PN-2 to 12 (unit 4), both for customer
            // 7.
            Sql("insert into Gy_MateNumRelation(HCusID,HNumber,HMaterID) values(7,'PN-1',11); insert into Gy_MateNumRelation(HCusID,HNumber,HMaterID) values(7,'PN-2',12);"
                + "insert into K3_Material(HItemID,HNumber,HName,HUnitID) values(11,'1.01','壳体',3); insert into K3_Material(HItemID,HNumber,HName,HUnitID) values(12,'1.02','端盖',4)");
            // The first file has lines PN-1 × 12 and PN-2 × 3, the second only PN-1 × 15, so the
            // list shows three lines.
            Import(oImport, CsvFile("NORDEVIK_0101.csv", "PN-1", "12", "PN-2", "3"));
            Import(oImport, CsvFile("NORDEVIK_0102.csv", "PN-1", "15"));
            oImport.Close();
            var oFrm = (EDI_NORDEVIK_EnvelopRecList)Open(typeof(EDI_NORDEVIK_EnvelopRecList));
            // Messages from the imports are dropped so later assertions see only the list's own
            // messages.
            Ui.Messages.Clear();
            Ui.Dialog = ConditionOK;
            Ui.Click(oFrm, "cx_Click");
            return oFrm;
        }

        static void SelectFile(Form oFrm, string sFileName)
        {
            // The EDI list's rows are keyed by the 文件名 column instead of a bill number.
            SelectBill(oFrm, sFileName, "文件名");
        }

        [Fact]
        public void EdiListMakesASalesOrderWithTheLinesOfTheChosenFile()
        {
            var oFrm = EdiList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "PN-1", "PN-2", "PN-1" }, Column(grd, "零件号"));

            SelectFile(oFrm, "NORDEVIK_0101.csv");
            Ui.Click(oFrm, "xz_Click");
            // Making a sales order without a customer is refused.
            Assert.Equal("客户未选择！", Ui.Messages.Last());
            //另一个客户把 PN-1 对照到物料 13：订单用所选客户（7）的对照
            Sql("insert into Gy_MateNumRelation(HCusID,HNumber,HMaterID) values(8,'PN-1',13); insert into K3_Material(HItemID,HNumber,HName,HUnitID) values(13,'1.03','壳体B',5)");
            Ui.Get<TextBox>(oFrm, "txtHCusID").Text = "东方公司";
            // The customer is passed as display text plus the id in Tag, and the id in Tag is what
            // the order uses.
            Ui.Get<TextBox>(oFrm, "txtHCusID").Tag = "7";
            Ui.Click(oFrm, "xz_Click");
            Assert.StartsWith("单据存盘完毕!单据号:", Ui.Messages.Last());

            ClsCNK3 oK3 = new ClsCNK3();
            // The order is read back through the K3 connection.
            DataTable oOrder = oK3.RunProcReturn("select * from SEOrder", "SEOrder").Tables[0];
            DataTable oLines = oK3.RunProcReturn("select * from SEOrderEntry order by FEntryID", "SEOrderEntry").Tables[0];
            Assert.Equal(7L, Convert.ToInt64(oOrder.Rows[0]["FCustID"]));
            // Each line as item:unit:qty, expected 11:3:12 and 12:4:3 — the units come from the K3
            // material rows of customer 7's mapping.
            Assert.Equal(new List<string> { "11:3:12", "12:4:3" }, oLines.Rows.Cast<DataRow>().Select(r => r["FItemID"] + ":" + r["FUnitID"] + ":" + Convert.ToDouble(r["FQty"])).ToList());
            // The stored file row is linked to the new order through its FInterID.
            Assert.Equal(oOrder.Rows[0]["FInterID"].ToString(), Rows("select HRelationInterID from EDI_NORDEVIK_EnvelopRec where HFileName='NORDEVIK_0101.csv'").Rows[0][0].ToString());
        }

        [Fact]
        public void EdiListRefusesAnOrderWhenAPartNumberHasNoMaterialOfTheCustomer()
        {
            var oFrm = EdiList();
            // PN-2 now has no mapping, so file 0101's second line cannot be converted.
            Sql("delete from Gy_MateNumRelation where HNumber='PN-2'");
            SelectFile(oFrm, "NORDEVIK_0101.csv");
            Ui.Get<TextBox>(oFrm, "txtHCusID").Text = "东方公司";
            Ui.Get<TextBox>(oFrm, "txtHCusID").Tag = "7";
            Ui.Click(oFrm, "xz_Click");
            Assert.Equal("零件号:'PN-2' 未设置对应物料！", Ui.Messages.Last());
            // The order is refused as a whole: no SEOrder row is written for the mapped PN-1 line
            // either.
            Assert.Equal(0, new ClsCNK3().RunProcReturn("select * from SEOrder", "SEOrder").Tables[0].Rows.Count);
        }

        [Fact]
        public void EdiListOpensTheLinesAndTheComparisonOfTwoFiles()
        {
            var oFrm = EdiList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            SelectFile(oFrm, "NORDEVIK_0101.csv");
            List<int> lRows = new List<int>();
            Ui.Dialog = f =>
            {
                // Counts the rows of each grid named grdMain or grdSub on the opened form, then
                // closes it so the click returns.
                foreach (DataGridView g in new[] { "grdMain", "grdSub" }.SelectMany(n => f.Controls.Find(n, true)).OfType<DataGridView>())
                    lRows.Add(g.Rows.Count);
                f.Close();
            };
            Ui.Click(oFrm, "dj_Click");
            // dj_Click opens one form with one grid, holding the two lines of file 0101.
            Assert.Equal(new List<int> { 2 }, lRows);

            lRows.Clear();
            grd.ClearSelection();
            // Rows 0 and 2 are PN-1 from file 0101 and PN-1 from file 0102, as the list order
            // shows.
            grd.Rows[0].Selected = true;
            grd.Rows[2].Selected = true;
            Ui.Click(oFrm, "cy_Click");
            // The comparison shows grids with one and two rows; they are sorted because grid order
            // is not asserted.
            Assert.Equal(new List<int> { 1, 2 }, lRows.OrderBy(i => i).ToList());
        }

        [Fact]
        public void EdiListChecksDeletesPreviewsAndExports()
        {
            var oFrm = EdiList();
            SelectFile(oFrm, "NORDEVIK_0102.csv");
            Ui.Click(oFrm, "sh_Click");
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "sc_Click");
            Ui.Click(oFrm, "qsh_Click");
            // The delete prompt text is recorded before the refusal, because the bill is still
            // checked.
            Assert.Equal(new List<string> { "审核成功!", "确定要删除当前单据？", "单据已经审核,不能删除！", "反审核成功!" }, Ui.Messages);
            // After unchecking, the delete succeeds and only file 0101's two lines remain in the
            // list.
            Ui.Click(oFrm, "sc_Click");
            Assert.Equal(new List<string> { "NORDEVIK_0101.csv", "NORDEVIK_0101.csv" }, Column(Ui.Get<DataGridView>(oFrm, "grdMain"), "文件名"));
            // The header row of the deleted file is gone, read through the K3 connection.
            Assert.Equal(0, new ClsCNK3().RunProcReturn("select * from EDI_NORDEVIK_EnvelopRec where HFileName='NORDEVIK_0102.csv'", "t").Tables[0].Rows.Count);

            SelectFile(oFrm, "NORDEVIK_0101.csv");
            // Removes older preview output so Printed reads only this preview of file 0101.
            File.Delete(Path.Combine(ClsPub.AppPath, "Tmp", "5.grf.txt"));
            Ui.Dialog = FirstTemplate;
            Ui.Click(oFrm, "yl_Click");
            // The preview of file 0101 contains its second part, PN-2.
            Assert.Contains("零件号=PN-2", Printed("5.grf"));

            string sFile = TempFile("CSV文件列表.csv");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "dc_Click");
            Assert.Contains("PN-2", File.ReadAllText(sFile));
        }
        #endregion

        #region AGV配送单列表
        //一张两行的AGV配送单
        static void AgvBill(int iInterID, string sBillNo)
        {
            // Both lines use material 7, which the list joins to show its name; quantities 5 and
            // 6.
            Sql("insert into Kf_AGVRequestBillMain(HInterID,HBillNo,HDate,HBillStatus,HMaker) values(" + iInterID + ",'" + sBillNo + "','2026-12-01 00:00:00',1,'admin');"
                + "insert into Kf_AGVRequestBillSub(HInterID,HEntryID,HMaterID,HQty) values(" + iInterID + ",1,7,5); insert into Kf_AGVRequestBillSub(HInterID,HEntryID,HMaterID,HQty) values(" + iInterID + ",2,7,6)");
        }

        [Fact]
        public void AgvListQueriesTheRequestBillsAndRefreshShowsANewOne()
        {
            // The screen is opened before its rows are inserted, as in the other tests.
            var oFrm = Ui.Open<Kf_AGVRequestBill_FastList>();
            Sql("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板')");
            AgvBill(1, "AGV001");
            Ui.Dialog = ConditionOK;
            Ui.Click(oFrm, "cx_Click");
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "AGV001", "AGV001" }, Column(grd, "单据号"));
            Assert.Equal(new List<string> { "钢板", "钢板" }, Column(grd, "物料名称"));
            // One bill with two lines gives the counts 1 and 2 in the two labels.
            Assert.Equal("查询出 1 张单据/共有 2 条记录", Ui.Get<Label>(oFrm, "lbldj").Text + "/" + Ui.Get<Label>(oFrm, "lbljl").Text);

            //刷新：新来的配送单列出，张数、行数是这次的
            AgvBill(2, "AGV002");
            // The refresh reruns the query, and Pump lets it complete.
            Ui.Click(oFrm, "sx_Click");
            Ui.Pump();
            // The newer AGV002 lists first and the counts become 2 bills and 4 rows.
            Assert.Equal(new List<string> { "AGV002", "AGV002", "AGV001", "AGV001" }, Column(grd, "单据号"));
            Assert.Equal("查询出 2 张单据/共有 4 条记录", Ui.Get<Label>(oFrm, "lbldj").Text + "/" + Ui.Get<Label>(oFrm, "lbljl").Text);
        }
        #endregion

        #region 报表
        //条码 BC001（批号 B1）：12-01 采购入库 10，12-10 装配车间领用 4（源单 ICMO001），12-11 ICMO001 产品入库 2，12-20 销售出库 7
        static void Movements()
        {
            // Barcode BC001 of material 1 gets one purchase receipt of 10, one issue of 4 and one
            // sale of 7; the product receipt PR001 of material 2 shares source bill ICMO001 with
            // the issue, which the trace reports follow.
            Sql("insert into IF_Material(HItemID,HNumber,HName) values(1,'M001','原料A'); insert into IF_Material(HItemID,HNumber,HName) values(2,'P001','产品A');"
                + "insert into IF_Warehouse(HItemID,HNumber,HName) values(1,'W1','原料仓'); insert into IF_Department(HItemID,HNumber,HName) values(3,'D3','装配车间');"
                + "insert into Gy_BarCodeBill(HBarCode,HMaterID,HQty,HBatchNo,HWhID) values('BC001',1,10,'B1',1);"
                + "insert into Kf_POStockInBillMain(HInterID,HBillNo,HDate,HYear,HPeriod,HBillStatus) values(1,'PI001','2026-12-01 00:00:00',2026,12,2);"
                + "insert into Kf_POStockInBillScheme(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values(1,1,'BC001',1,10,1);"
                + "insert into Kf_POStockInBillSub(HInterID,HEntryID,HMaterID,HQty,HWHID,HBatchNo,HMoney) values(1,1,1,10,1,'B1',50);"
                + "insert into Kf_MateOutBillMain(HInterID,HBillNo,HDate,HYear,HPeriod,HBillStatus,HDeptID) values(2,'MO001','2026-12-10 08:00:00',2026,12,2,3);"
                + "insert into Kf_MateOutBillScheme(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values(2,1,'BC001',1,4,1);"
                + "insert into Kf_MateOutBillSub(HInterID,HEntryID,HMaterID,HQty,HWHID,HBatchNo,HMoney,HSourceBillNo) values(2,1,1,4,1,'B1',20,'ICMO001');"
                + "insert into Kf_ProductInBillMain(HInterID,HBillNo,HDate,HYear,HPeriod,HBillStatus) values(3,'PR001','2026-12-11 00:00:00',2026,12,2);"
                + "insert into Kf_ProductInBillSub(HInterID,HEntryID,HMaterID,HQty,HWHID,HSourceBillNo) values(3,1,2,2,1,'ICMO001');"
                + "insert into Kf_SellOutBillMain(HInterID,HBillNo,HDate,HBillStatus) values(4,'SO001','2026-12-20 00:00:00',2);"
                + "insert into Kf_SellOutBillScheme(HInterID,HEntryID,HBarCode,HMaterID,HQty,HWhID) values(4,1,'BC001',1,7,1)");
        }

        static T Report<T>() where T : Form
        {
            // Movements runs after the screen is open, so each report test starts from the same
            // rows.
            var oFrm = Ui.Open<T>();
            Movements();
            return oFrm;
        }

        //查询：按钮只开定时器，等它查完
        static void Query(Form oFrm)
        {
            // The query runs once the timer fires, so Pump must follow before reading the grid.
            Ui.Click(oFrm, "cx_Click");
            Ui.Pump();
        }

        [Fact]
        public void InOutReportListsTheBarcodeMovementsBetweenTheDatesOfTheChosenBillType()
        {
            var oFrm = Report<Kf_BarCodeOutInReport>();
            Ui.Get<DateTimePicker>(oFrm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(oFrm, "dtpHEDate").Value = new DateTime(2026, 12, 15);
            Ui.Get<TextBox>(oFrm, "txtHBarCode").Text = "BC001";
            Query(oFrm);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The range ends before the sale SO001, and PR001 has no barcode row, so only PI001
            // and MO001 match.
            Assert.Equal(new List<string> { "PI001", "MO001" }, Column(grd, "单据号"));

            // Choosing the issue bill type drops the receipt PI001.
            Ui.Get<ComboBox>(oFrm, "cmbBillType").Text = "领用单";
            Query(oFrm);
            Assert.Equal(new List<string> { "MO001" }, Column(grd, "单据号"));
            // isDoule turns the cell text into a number so 4.0000-style text compares as 4.
            Assert.Equal("4", ClsPub.isDoule(Column(grd, "出库数量")[0]).ToString());

            string sFile = TempFile("条码出入库记录.xls");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "yc_Click");
            // The .xls export is read back as text in the GB2312 encoding.
            Assert.Contains("MO001", File.ReadAllText(sFile, System.Text.Encoding.GetEncoding("gb2312")));
        }

        [Fact]
        public void TraceReportsShowTheBillsTheBarcodePassed()
        {
            // With no date limits set in this test, the trace over BC001 lists all three bills in
            // order.
            var oVDA = Report<Kf_BarCodeOutInReport_VDA>();
            Ui.Get<TextBox>(oVDA, "txtHBarCode").Text = "BC001";
            Query(oVDA);
            Assert.Equal(new List<string> { "PI001", "MO001", "SO001" }, Column(Ui.Get<DataGridView>(oVDA, "grdMain"), "单据号"));
            oVDA.Close();

            // This report also lists PR001 in a second grid, through the issue's source bill
            // ICMO001.
            var oFrm = (Kf_BarCodeBackInfoReport_MaterInOut_M)Open(typeof(Kf_BarCodeBackInfoReport_MaterInOut_M));
            Ui.Get<TextBox>(oFrm, "txtHBarCode").Text = "BC001";
            Query(oFrm);
            Assert.Equal(new List<string> { "PI001", "MO001", "SO001" }, Column(Ui.Get<DataGridView>(oFrm, "grdMain"), "单据号"));
            Assert.Equal(new List<string> { "PR001" }, Column(Ui.Get<DataGridView>(oFrm, "grdProdIn"), "单据号"));
            oFrm.Close();

            // This variant keeps only the receipt in grdMain and moves the sale and product
            // receipt to their own grids.
            var oOut = Open(typeof(Kf_BarCodeBackInfoReport_MaterOut_M));
            Ui.Get<TextBox>(oOut, "txtHBarCode").Text = "BC001";
            Query(oOut);
            Assert.Equal(new List<string> { "PI001" }, Column(Ui.Get<DataGridView>(oOut, "grdMain"), "单据号"));
            Assert.Equal(new List<string> { "SO001" }, Column(Ui.Get<DataGridView>(oOut, "grdSellOut"), "单据号"));
            Assert.Equal(new List<string> { "PR001" }, Column(Ui.Get<DataGridView>(oOut, "grdProdIn"), "单据号"));
            oOut.Close();

            // Traces by batch number B1 together with material M001 instead of by barcode.
            var oBatch = Open(typeof(Kf_BarCodeBackInfoReport_MaterInOut_BatchNo_M));
            Ui.Get<TextBox>(oBatch, "txtHBarCode").Text = "B1";
            Ui.Get<TextBox>(oBatch, "txtHMaterID").Text = "M001";
            Query(oBatch);
            Assert.Equal(new List<string> { "PI001", "MO001", "SO001" }, Column(Ui.Get<DataGridView>(oBatch, "grdMain"), "单据号"));
            Assert.Equal(new List<string> { "PR001" }, Column(Ui.Get<DataGridView>(oBatch, "grdProdIn"), "单据号"));
        }

        //同一数据库上再开一个界面（不换新库）
        static Form Open(Type t)
        {
            // Opens the screen the way the main menu does: selecting its type in the module list
            // and calling Sub_OpenMod, then pumping messages so it finishes loading.
            var oMain = new FrmMain();
            oMain.lstMod.SelectedIndex = oMain.ModTypes.IndexOf(t);
            Form oFrm = oMain.Sub_OpenMod();
            Ui.Pump();
            return oFrm;
        }

        [Fact]
        public void StatusQueryListsABarcodeIssuedMoreThanReceived()
        {
            // The status query covers the whole range the movements fall in.
            var oFrm = Report<WMS_BarCodeStatusQueryReport>();
            Ui.Get<DateTimePicker>(oFrm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(oFrm, "dtpHEDate").Value = new DateTime(2026, 12, 31);
            Query(oFrm);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "BC001" }, Column(grd, "条码编号"));
            // Balance 10 - 4 - 7 = -1, because more of BC001 was issued than received.
            Assert.Equal(-1, ClsPub.isDoule(Column(grd, "结存数量")[0]));

            // Ending the range before the sale leaves 10 - 4 = 6, so nothing is listed.
            Ui.Get<DateTimePicker>(oFrm, "dtpHEDate").Value = new DateTime(2026, 12, 15);
            Query(oFrm);
            Assert.Empty(Column(grd, "条码编号"));
        }

        //报表的过滤框：物料收发明细 2026年12期 M001；领用汇总 12月
        static void ReportCondition(Form f)
        {
            // Fills each of the two reports' filter dialogs and confirms it; any other form is
            // left as it is.
            if (f is Kf_PStockInOutReportDlg)
            {
                var oDlg = (Kf_PStockInOutReportDlg)f;
                // From and to period are the same, and the material range is M001 to M001.
                oDlg.cmbBYear.Text = "2026"; oDlg.cmbBPeriod.Text = "12"; oDlg.cmbEYear.Text = "2026"; oDlg.cmbEPeriod.Text = "12";
                oDlg.txtHBMaterialID.Text = "M001"; oDlg.txtHEMaterialID.Text = "M001";
                Ui.Click(oDlg, "cmdOK_Click");
            }
            if (f is Kf_MateOutSumReportDlg)
            {
                var oDlg = (Kf_MateOutSumReportDlg)f;
                oDlg.dtpBDate.Value = new DateTime(2026, 12, 1);
                oDlg.dtpEDate.Value = new DateTime(2026, 12, 31);
                Ui.Click(oDlg, "cmdOK_Click");
            }
        }

        [Fact]
        public void StockInOutReportRunsThroughItsFilterDialogAndCarriesTheBalance()
        {
            var oFrm = Report<Kf_PStockInOutReport>();
            // A second receipt line of 8 worth 24 is added beside 10 worth 50.
            Sql("insert into Kf_POStockInBillSub(HInterID,HEntryID,HMaterID,HQty,HWHID,HMoney) values(1,2,1,8,1,24)");   //10@5、8@3：单价 74/18
            Ui.Dialog = ReportCondition;
            Query(oFrm);
            Assert.True(oFrm.Enabled);   //the dialog ends hidden: the screen can be used again (Mono)
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "期初结存", "本期发生", "期末结存" }, Column(grd, "摘要"));
            // Opening 0, movement 18 received - 4 issued = 14, closing 14.
            Assert.Equal(new List<double> { 0, 14, 14 }, Column(grd, "期末数量").Select(x => ClsPub.isDoule(x)).ToList());   //本期发生：0 + 18 - 4
            // Average price 74 / 18 = 4.1111, applied to the remaining stock.
            Assert.Equal(4.1111, ClsPub.isDoule(Column(grd, "期末单价")[2], 4));
            // 14 × 74 / 18 = 57.5556.
            Assert.Equal(57.5556, ClsPub.isDoule(Column(grd, "期末金额")[2], 4));
        }

        [Fact]
        public void MateOutSumReportSumsTheIssuesAndHidesChosenColumns()
        {
            var oFrm = Report<Kf_MateOutSumReport>();
            Ui.Dialog = ReportCondition;
            Query(oFrm);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "装配车间" }, Column(grd, "部门"));
            // The one issue of 4 to the assembly workshop is summed into one row.
            Assert.Equal(4, ClsPub.isDoule(Column(grd, "数量")[0]));

            Ui.Dialog = f =>
            {
                // Only the column-hiding dialog is handled; it ticks 金额 and saves.
                if (!(f is BLL.Gy_GridView_Hide)) return;
                var lst = Ui.Get<CheckedListBox>(f, "lstCol");
                lst.SetItemChecked(lst.Items.IndexOf("金额"), true);
                Ui.Call(f, "Sub_Save");
            };
            Ui.Click(oFrm, "lyc_Click");
            // The ticked column is hidden and the others stay visible.
            Assert.False(grd.Columns[DBUtility.Xt_BaseBillFun.Fun_GetCol("金额", grd)].Visible);
            Assert.True(grd.Columns[DBUtility.Xt_BaseBillFun.Fun_GetCol("数量", grd)].Visible);
        }

        //引出：查询出的表格存成 Excel 文件，读回来是标题行和查询出的行
        [Theory]
        [InlineData(typeof(Kf_PStockInOutReport), "期末结存")]
        [InlineData(typeof(Kf_MateOutSumReport), "装配车间")]
        [InlineData(typeof(Kf_UnCheckMoveStockBill_TB), "产品A")]
        public void ReportExportsItsGridToAnExcelFile(Type tScreen, string sValue)
        {
            // The screen type comes from the test data, so Ui.Open<T> is called through
            // reflection.
            var oFrm = (Form)typeof(Ui).GetMethod("Open").MakeGenericMethod(tScreen).Invoke(null, null);
            Movements();
            // These rows feed the third screen; the other two do not read them.
            Sql("insert into K3_Kf_MoveStockBill_Tmp(HMaterID,HWHID,HQty,HDate) values(1,1,5,'2026-12-01'),(2,1,6,'2026-12-02')");
            // ReportCondition fills the filter dialogs of the first two screens; the third meets
            // no dialog it handles.
            Ui.Dialog = ReportCondition;
            Query(oFrm);
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            // The file name is taken from the screen's title text.
            string sFile = TempFile(oFrm.Text + ".xls");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "yc_Click");
            NPOI.SS.UserModel.ISheet oSheet;
            using (FileStream fs = File.OpenRead(sFile))
                oSheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
            // LastRowNum is the zero-based index of the last row, so with the title row at index 0
            // it equals the number of data rows.
            Assert.Equal(grd.RowCount, oSheet.LastRowNum);
            // The search covers rows 1 to LastRowNum, so the title row is excluded.
            Assert.Contains(sValue, Enumerable.Range(1, oSheet.LastRowNum).SelectMany(i => oSheet.GetRow(i).Cells.Select(c => c.ToString())));
        }
        #endregion
    }
}
