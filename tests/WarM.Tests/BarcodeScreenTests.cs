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
    /// 条码界面：条码生成、条码档案列表（打印次数上限、作废）、条码管理、倒箱单、先进先出分解
    /// </summary>
    public class BarcodeScreenTests
    {
        static void Sql(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            Assert.True(new ClsCN().RunProc(sSQL, ref sReturnInfo, oPara), sReturnInfo);
        }

        static DataTable Select(string sSQL, params object[] oPara)
        {
            string sReturnInfo = "";
            DataSet ds = new ClsCN().RunProcReturn(sSQL, "t", ref sReturnInfo, oPara);
            Assert.True(ds != null, sReturnInfo);
            return ds.Tables[0];
        }

        //条码生成界面：两行源单，每行按最小包装拆成若干条码
        static Gy_BarCodeBill GenerateTwoLines()
        {
            var oFrm = Ui.Open<Gy_BarCodeBill>();
            Ui.Get<ComboBox>(oFrm, "cmbHBarCodeType").Text = "唯一条码";
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.RowCount = 2;
            object[,] oLines = { { "7", "M7", 25, 10, 3 }, { "8", "M8", 20, 10, 2 } };
            for (int i = 0; i < 2; i++)
            {
                grd.Rows[i].Cells[Gy_BarCodeBill.HMainIDCol].Value = "100";
                grd.Rows[i].Cells[Gy_BarCodeBill.HSubIDCol].Value = (i + 1).ToString();
                grd.Rows[i].Cells[Gy_BarCodeBill.HBillNoCol].Value = "PO100";
                grd.Rows[i].Cells[Gy_BarCodeBill.HMaterIDCol].Value = oLines[i, 0];
                grd.Rows[i].Cells[Gy_BarCodeBill.HMaterNumberCol].Value = oLines[i, 1];
                grd.Rows[i].Cells[Gy_BarCodeBill.HUnitIDCol].Value = "1";
                grd.Rows[i].Cells[Gy_BarCodeBill.HQtyCol].Value = oLines[i, 2];
                grd.Rows[i].Cells[Gy_BarCodeBill.HMinQtyCol].Value = oLines[i, 3];
                grd.Rows[i].Cells[Gy_BarCodeBill.HBQtyCol].Value = oLines[i, 4];
            }
            Ui.Click(oFrm, "bc_Click");
            return oFrm;
        }

        //条码生成：两行源单（25/10 → 3个，20/10 → 2个）生成5个条码，号码为 组织+物料+日期+6位流水号，数量含尾数
        [Fact]
        public void GeneratingTwoSourceLinesGivesTheBarCodesAndListsThem()
        {
            var oFrm = GenerateTwoLines();
            Assert.Contains("条码生成完毕！", Ui.Messages);
            string sDay = DateTime.Today.ToString("yyMMdd");
            DataTable dt = Select("select HBarCode, HQty, HEndQty, HSourceInterID, HSourceEntryID from Gy_BarCodeBill order by HItemID");
            Assert.Equal(new[] { "017" + sDay + "000001", "017" + sDay + "000002", "017" + sDay + "000003", "018" + sDay + "000001", "018" + sDay + "000002" },
                dt.Rows.Cast<DataRow>().Select(r => r["HBarCode"].ToString()).ToArray());
            Assert.Equal(new double[] { 10, 10, 5, 10, 10 }, dt.Rows.Cast<DataRow>().Select(r => ClsPub.isDoule(r["HQty"])).ToArray());
            Assert.Equal("尾数", dt.Rows[2]["HEndQty"]);
            Assert.Equal(2L, ClsPub.isLong(dt.Rows[4]["HSourceEntryID"]));
            Assert.Equal(5, Ui.Get<DataGridView>(oFrm, "grdList").Rows.Count);

            //再生成一次：流水号接着上次
            GenerateAgain(oFrm);
            Assert.Equal(1, Select("select * from Gy_BarCodeBill where HBarCode=@p0", "017" + sDay + "000004").Rows.Count);
        }

        static void GenerateAgain(Gy_BarCodeBill oFrm)
        {
            Ui.Click(oFrm, "bc_Click");
        }

        //查询条件框按确定（无条件），打印模板框选第一个模板
        static void AnswerDialogs()
        {
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory;   //模板在测试输出目录的 Tmp/
            Ui.Dialog = f =>
            {
                if (f is DBUtility.frmBillQueryCondition_New)
                    f.Controls.Find("btnOK", true)[0].GetType().GetMethod("PerformClick").Invoke(f.Controls.Find("btnOK", true)[0], null);
                else if (f is BLL.Gy_OpenTmp)
                    Ui.Call(f, "Sub_OK");
                else
                    f.Close();
            };
        }

        static void SetParameter(string sKey, string sValue)
        {
            Sql("update Xt_SystemParameter set HValue=@p1 where HKey=@p0", sKey, sValue);
        }

        static string[] Printed(string sTmp)
        {
            string sFile = Path.Combine(ClsPub.AppPath, "Tmp", sTmp + ".grf.txt");
            string[] sLines = File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0];
            File.Delete(sFile);
            return sLines;
        }

        static void NewBarCode(string sBarCode, long HInterID)
        {
            Sql("insert into Gy_BarCodeBill (HInterID,HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HInitQty,HMaker,HMakeDate,HPrintQty,HStopFlag) " +
                "values (@p0,@p1,'唯一条码',7,1,10,10,'admin',getdate(),0,0)", HInterID, sBarCode);
        }

        static Gy_BarCodeBillList OpenList()
        {
            AnswerDialogs();
            var oFrm = Ui.Open<Gy_BarCodeBillList>();
            NewBarCode("A001", 1);
            NewBarCode("A002", 1);
            NewBarCode("A003", 2);
            SetParameter("BarCode_PrintQtyCtl", "Y");
            SetParameter("BarCode_PrintQty", "2");
            AnswerDialogs();
            Ui.Click(oFrm, "cx_Click");
            Ui.Call(oFrm, "Sub_GetSystemParameter");
            return oFrm;
        }

        static void SelectRow(DataGridView grd, string sBarCode)
        {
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
            Printed("3302");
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
            Ui.Click(oFrm, "zf_Click");
            Assert.Contains("作废成功！", Ui.Messages);
            SelectRow(grd, "A001");
            Assert.Equal("Y", grd.CurrentRow.Cells["作废标记"].Value);
            Printed("3302");
            Ui.Click(oFrm, "yl_Click");
            Assert.Empty(Printed("3302"));
            Assert.Contains("条码A001已作废，不能打印！", Ui.Messages);

            Ui.Click(oFrm, "fzf_Click");
            Assert.Contains("反作废成功！", Ui.Messages);
            SelectRow(grd, "A001");
            Ui.Click(oFrm, "yl_Click");
            Assert.Single(Printed("3302"));
        }

        //条码管理：销售出库单（ERP）点“条码”打开条码管理（状态 Add），扫入条码即存入，回到单据后表体为扫入的条码；作废的条码无效
        [Fact]
        public void BarCodesScannedForAnErpBillComeBackAsItsLines()
        {
            var oFrm = Ui.Open<Kf_SellOutBill_K3>();
            NewBarCode("A001", 1);
            NewBarCode("A002", 1);
            Sql("update Gy_BarCodeBill set HStopFlag=1 where HBarCode='A002'");
            Ui.Get<TextBox>(oFrm, "txtFDCStockID").Tag = "4";
            Ui.Get<TextBox>(oFrm, "txtFBillNo").Text = "XOUT001";
            int iRows = -1;
            Ui.Dialog = f =>
            {
                var txt = Ui.Get<TextBox>(f, "txtHBarCode");
                foreach (string sCode in new[] { "A001", "A002" })
                {
                    txt.Text = sCode;
                    Ui.Call(f, "txtHBarCode_KeyDown", txt, new KeyEventArgs(Keys.Return));
                }
                iRows = Ui.Get<DataGridView>(f, "grdMain").Rows.Count;
                f.Close();
            };
            Ui.Click(oFrm, "tm_Click");
            Ui.Pump();
            Assert.Equal(1, iRows);
            Assert.Contains("无效的条码！", Ui.Messages);
            DataTable dt = Select("select HBarCode, HWhID, HQty from Gy_BarCodeEdit where HBillType='XOUT001'");
            Assert.Single(dt.Rows);
            Assert.Equal(4L, ClsPub.isLong(dt.Rows[0]["HWhID"]));
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            Assert.Equal(7L, ClsPub.isLong(grd.Rows[0].Cells[Kf_SellOutBill_K3.FItemIDCol].Value));
        }
    }
}
