/*
 * Collects the filter values for a safe-stock report: material and warehouse ID ranges, typed or
 * filled by the lookup buttons. The caller reads the public controls once the dialog hides itself.
 * IsOk records which button was used, and a timer fills in the default values after the form
 * starts.
 */
using System;
using System.Windows.Forms;

namespace WarM
{
    public partial class Kf_SafeStockReportDlg : Form
    {
         /// <summary>
         /// 1 after OK, 2 after Cancel, 0 when reset by the Activated handler.
         /// </summary>
         public int IsOk;
         public Kf_SafeStockReportDlg()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.IsOk = 2;
            // Hiding rather than closing keeps the form and its entered values available to the
            // caller.
            this.Visible=false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.IsOk = 1;
            this.Visible = false;
        }

        private void Kf_SafeStockReportDlg_Activated(object sender, EventArgs e)
        {
            this.IsOk = 0;
        }

        private void cmdHBWhID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHBWhID, true);
        }

        private void cmdHEWhID_Click(object sender, EventArgs e)
        {
                       BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHEWhID, true);
        }

        private void Kf_SafeStockReportDlg_Load(object sender, EventArgs e)
        {

        }

        private void cmdHBMaterialID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(this.txtHBMaterialID);
        }

        private void cmdHEMaterialID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(this.txtHEMaterialID);
        }

        private void chkHSumFlag_CheckedChanged(object sender, EventArgs e)
        {
            // The summary-type picker and its label are shown only while the summary checkbox is
            // ticked.
            if (chkHSumFlag.Checked == true)
            {
                lblHSumType.Visible = true;
                cmbHSumType.Visible = true;
            }
            else
            {
                lblHSumType.Visible = false;
                cmbHSumType.Visible = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the defaults below are applied once and not on every
            // tick.
            timer1.Enabled = false;
            dtpHBDate.Value = DateTime.Today;
            dtpHEDate.Value = DateTime.Today;
            cmbHSumType.SelectedIndex = 0;
        }
    }
}
