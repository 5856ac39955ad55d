/*
 * Fills two rows of the Kf_OtherInBill grid and answers the template dialog with its accept
 * button. It then runs the preview and reads back the text the report wrote under the
 * application's Tmp folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WarM.Tests
{
    public class PrintTests
    {
        //单据预览：模板选择后，报表的每条记录是网格的一行（有物料的行），带上表头字段
        [Fact]
        public void BillPreviewWritesTheRowsTheScreenPutIntoTheReport()
        {
            var oFrm = Ui.Open<Kf_OtherInBill>();
            var grd = Ui.Get<DataGridView>(oFrm, "grdMain");
            grd.Rows[0].Cells[Kf_OtherInBill.HMaterIDCol].Value = "7";
            grd.Rows[0].Cells[Kf_OtherInBill.HQtyCol].Value = "5";
            grd.Rows[1].Cells[Kf_OtherInBill.HMaterIDCol].Value = "8";
            string sBillNo = Ui.Get<TextBox>(oFrm, "txtHBillNo").Text;
            Ui.Dialog = f => ((Button)f.AcceptButton).PerformClick();
            string sOut = Path.Combine(Pub_Class.ClsPub.AppPath, "Tmp", "1203.grf.txt");
            // File.Delete does nothing when the file is missing, so deleting first means the two
            // lines read back can only come from this preview.
            File.Delete(sOut);

            Ui.Click(oFrm, "yl_Click");

            string[] sLines = File.ReadAllLines(sOut);
            Assert.Equal(2, sLines.Length);
            Assert.Contains("单据号=" + sBillNo, sLines[0]);
            Assert.Contains("\t" + grd.Columns[Kf_OtherInBill.HQtyCol].HeaderText + "=5", sLines[0]);
        }
    }
}
