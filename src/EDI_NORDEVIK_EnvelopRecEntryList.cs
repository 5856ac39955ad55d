/*
 * Shows every detail line of one EDI file, read-only and ordered by HEntryID; HInterID must be set
 * before Show, because the query runs once on Load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// EDI文件明细：显示调用方给出的 HInterID 那份文件的全部明细行。
    /// </summary>
    public class EDI_NORDEVIK_EnvelopRecEntryList : Form
    {
        public long HInterID = 0;
        private DataGridView grdMain;

        public EDI_NORDEVIK_EnvelopRecEntryList()
        {
            InitializeComponent();
        }

        private void EDI_NORDEVIK_EnvelopRecEntryList_Load(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturnInfo = "";
            DataSet oDs = oCn.RunProcReturn("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList where HInterID=@p0 order by HEntryID", "h_v_EDI_NORDEVIK_EnvelopRecEntryList", ref sReturnInfo, HInterID);
            // A null result means the query failed, and the grid then stays empty after the
            // message.
            if (oDs == null)
            {
                MessageBox.Show("查询明细失败！原因:" + sReturnInfo, "提示");
                return;
            }
            grdMain.DataSource = oDs.Tables[0].DefaultView;
        }

        private void InitializeComponent()
        {
            this.grdMain = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.TabIndex = 0;
            // 
            // EDI_NORDEVIK_EnvelopRecEntryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.grdMain);
            this.Name = "EDI_NORDEVIK_EnvelopRecEntryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EDI文件明细";
            this.Load += new System.EventHandler(this.EDI_NORDEVIK_EnvelopRecEntryList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
