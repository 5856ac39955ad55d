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
        static void Sql(string sSQL)
        {
            new ClsCN().RunProc(sSQL);
        }

        static DataTable Rows(string sSQL)
        {
            return new ClsCN().RunProcReturn(sSQL, "t").Tables[0];
        }

        static List<string> Column(DataGridView grd, string sCol)
        {
            int iCol = DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grd);
            return grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ClsPub.isStrNull(r.Cells[iCol].Value)).ToList();
        }

        //过滤框：不加条件，确定
        static void ConditionOK(Form f)
        {
            if (f is DBUtility.frmBillQueryCondition_New)
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        //模板选择框：选第一个模板，确定
        static void FirstTemplate(Form f)
        {
            if (f is BLL.Gy_OpenTmp)
                Ui.Call(f, "Sub_OK");
        }

        //文件对话框：填入文件名，按打开/保存
        static Action<Form> FileAnswer(string sFile)
        {
            return f =>
            {
                FileDialog oDlg = null;
                for (Type t = f.GetType(); t != null && oDlg == null; t = t.BaseType)
                    foreach (FieldInfo x in t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (typeof(CommonDialog).IsAssignableFrom(x.FieldType))
                            oDlg = x.GetValue(f) as FileDialog;
                if (oDlg == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                    return;
                }
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDlg)).Text = sFile;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { null, EventArgs.Empty });
            };
        }

        static string TempFile(string sName)
        {
            string s = Path.Combine(Path.GetTempPath(), "ReportScreenTests", sName);
            Directory.CreateDirectory(Path.GetDirectoryName(s));
            if (File.Exists(s)) File.Delete(s);
            return s;
        }

        static string Printed(string sTmp)
        {
            string s = Path.Combine(ClsPub.AppPath, "Tmp", sTmp + ".txt");
            return File.Exists(s) ? File.ReadAllText(s) : "";
        }

        #region 下架通知单列表
        //两张下架通知单：XD001 两行，XD002 一行
        static void DownStockBills()
        {
            Sql("insert into IF_Material(HItemID,HNumber,HName) values(7,'M7','钢板'); insert into IF_Customer(HItemID,HNumber,HName) values(5,'C5','东方公司');"
                + "insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HCusID,HMaker,HChecker,HCloseMan,HDeleteMan) values(1,'XD001','2026-12-01 00:00:00',1,5,'admin','','','');"
                + "insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(1,1,7,5); insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(1,2,7,3);"
                + "insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HCusID,HMaker,HChecker,HCloseMan,HDeleteMan) values(2,'XD002','2026-12-02 00:00:00',1,5,'admin','','','');"
                + "insert into Xs_SeDownStockBillSub(HInterID,HEntryID,HMaterID,HQty) values(2,1,7,9)");
        }

        static Xs_SeDownStockBillList DownStockList()
        {
            var oFrm = Ui.Open<Xs_SeDownStockBillList>();
            DownStockBills();
            Ui.Dialog = ConditionOK;
            Ui.Click(oFrm, "cx_Click");
            return oFrm;
        }

        //选中某张单据的第一行
        static void SelectBill(Form oFrm, string sBillNo)
        {
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            int i = Column(grd, "单据号").IndexOf(sBillNo);
            grd.CurrentCell = grd.Rows[i].Cells[DBUtility.Xt_BaseBillFun.Fun_GetCol("单据号", grd)];
            grd.Rows[i].Selected = true;
        }

        [Fact]
        public void DownStockListQueriesAndOpensTheBillOfARow()
        {
            var oFrm = DownStockList();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(new List<string> { "XD002", "XD001", "XD001" }, Column(grd, "单据号"));
            Assert.Equal("钢板", Column(grd, "物料名称")[1]);

            SelectBill(oFrm, "XD001");
            int iLines = -1;
            Ui.Dialog = f =>
            {
                if (f is Xs_SeDownStockBill)
                {
                    iLines = ((DataGridView)f.Controls.Find("grdMain", true)[0]).Rows.Count;
                    f.Close();
                }
            };
            Ui.Click(oFrm, "dj_Click");
            Assert.Equal(2, iLines);

            iLines = -1;
            Ui.Click(oFrm, "xz_Click");
            Assert.Equal(0, iLines);

            Sql("insert into Xs_SeDownStockBillMain(HInterID,HBillNo,HDate,HBillStatus,HChecker,HCloseMan,HDeleteMan) values(3,'XD003','2026-12-03 00:00:00',1,'','','')");
            Ui.Click(oFrm, "sx_Click");
            Ui.Pump();
            Assert.Equal("XD003", Column(grd, "单据号")[0]);
        }

        [Fact]
        public void DownStockListChecksClosesVoidsAndDeletes()
        {
            var oFrm = DownStockList();
            SelectBill(oFrm, "XD001");
            Ui.Click(oFrm, "sh_Click");
            Assert.Equal("admin", Rows("select HChecker from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "sh_Click");
            Ui.Click(oFrm, "sc_Click");
            Ui.Click(oFrm, "qsh_Click");
            Assert.Equal(new List<string> { "审核成功!", "单据已审核!不能再次审核", "单据当前处于不能删除状态,不能删除！", "反审核成功!" }, Ui.Messages);
            Assert.Equal("", Rows("select HChecker from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);

            Ui.Click(oFrm, "关闭ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HCloseMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "反关闭ToolStripMenuItem_Click");
            Assert.Equal("", Rows("select HCloseMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HDeleteMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);
            Ui.Click(oFrm, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("", Rows("select HDeleteMan from Xs_SeDownStockBillMain where HInterID=1").Rows[0][0]);

            SelectBill(oFrm, "XD002");
            Ui.Answer = DialogResult.OK;
            Ui.Click(oFrm, "sc_Click");
            Assert.Equal(0, Rows("select * from Xs_SeDownStockBillSub where HInterID=2").Rows.Count);
            Assert.Equal(new List<string> { "XD001", "XD001" }, Column(Ui.Get<DataGridView>(oFrm, "grdMain"), "单据号"));
        }

        [Fact]
        public void DownStockListPrintsTheChosenBillAndExports()
        {
            var oFrm = DownStockList();
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //模板在测试输出目录的 Tmp/
            SelectBill(oFrm, "XD002");
            File.Delete(Path.Combine(ClsPub.AppPath, "Tmp", "1234.grf.txt"));
            Ui.Dialog = FirstTemplate;
            Ui.Click(oFrm, "yl_Click");
            Assert.Contains("单据号=XD002", Printed("1234.grf"));
            Assert.Contains("客户=东方公司", Printed("1234.grf"));

            string sFile = TempFile("下架通知单.csv");
            Ui.Dialog = FileAnswer(sFile);
            Ui.Click(oFrm, "dc_Click");
            Assert.Equal("", string.Join("|", Ui.Messages));
            Assert.Contains("XD002", File.ReadAllText(sFile));
        }
        #endregion
    }
}
