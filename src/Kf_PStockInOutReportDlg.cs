/*
 * Collects the filter for a stock in/out report: a start and end year and period, a material range
 * and, on hidden controls, a date range, warehouse range and summary option. Picker buttons fill
 * the range text boxes, and a one-shot timer tick seeds the defaults. OK and Cancel only hide the
 * form, so the caller can read the public controls and IsOk after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace WarM
{
    public partial class Kf_PStockInOutReportDlg : Form
    {
        /// <summary>
        /// Set to 1 by OK and 2 by Cancel; the caller checks it once the form is hidden.
        /// </summary>
        public int IsOk;
        public int Type;
        public Kf_PStockInOutReportDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hiding rather than disposing keeps the entered values readable by the caller.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            this.Visible = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            IsOk = 1;
            this.Visible = false;
        }

        private void Kf_PStockInOutReportDlg_Activated(object sender, EventArgs e)
        {
            IsOk = 0;
        }

        private void cmdHBWhID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHBWhID, true);
        }

        private void cmdHEWhID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHEWhID, true);
        }

        private void Kf_PStockInOutReportDlg_Load(object sender, EventArgs e)
        {

        }


        private void cmdHBMaterialID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(txtHBMaterialID);
        }

        private void cmdHEMaterialID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(txtHEMaterialID);
        }

        private void chkHSumFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHSumFlag.Checked)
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
            // Disabled first so the defaults are applied on the first tick only.
            timer1.Enabled = false;
            dtpHBDate.Value = DateTime.Today.AddDays(-30);
            dtpHEDate.Value = DateTime.Today;
            // Begin period is the previous month's number; in January AddMonths(-1) gives
            // December, so it becomes "12".
            cmbBPeriod.Text = DateTime.Today.AddMonths(-1).Month.ToString();
            cmbEPeriod.Text = DateTime.Today.Month.ToString();
            cmbBYear.Items.Clear();
            cmbEYear.Items.Clear();
            // Both year lists hold the five years up to today, such as 2020 to 2024, so index 4
            // selects the current year.
            cmbBYear.Items.Add(DateTime.Today.Year - 4);
            cmbBYear.Items.Add(DateTime.Today.Year - 3);
            cmbBYear.Items.Add(DateTime.Today.Year - 2);
            cmbBYear.Items.Add(DateTime.Today.Year - 1);
            cmbBYear.Items.Add(DateTime.Today.Year);
            cmbEYear.Items.Add(DateTime.Today.Year - 4);
            cmbEYear.Items.Add(DateTime.Today.Year - 3);
            cmbEYear.Items.Add(DateTime.Today.Year - 2);
            cmbEYear.Items.Add(DateTime.Today.Year - 1);
            cmbEYear.Items.Add(DateTime.Today.Year);
            cmbBYear.SelectedIndex = 4;
            cmbEYear.SelectedIndex = 4;
            // Index 0 is the first summary basis in the designer's item list.
            cmbHSumType.SelectedIndex = 0;
        }

        private void chkType_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
