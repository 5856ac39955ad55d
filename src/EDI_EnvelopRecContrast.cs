/*
 * Shows the detail lines of two EDI files side by side, read-only. On Load each grid is filled
 * from the same detail view, filtered by HInterID and HInterID2 and ordered by HEntryID, so both
 * fields must be set before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 差异分析：左边显示 HInterID 那份EDI文件的明细，右边显示 HInterID2 那份，并排对照。
    /// </summary>
    public class EDI_EnvelopRecContrast : Form
    {
        public long HInterID = 0;
        public long HInterID2 = 0;
        private SplitContainer splitContainer1;
        private DataGridView grdMain;
        private DataGridView grdSub;

        public EDI_EnvelopRecContrast()
        {
            InitializeComponent();
        }

        private void EDI_EnvelopRecContrast_Load(object sender, EventArgs e)
        {
            Sub_ShowEntry(grdMain, HInterID);
            Sub_ShowEntry(grdSub, HInterID2);
        }

        private void Sub_ShowEntry(DataGridView oGrd, long lngInterID)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturnInfo = "";
            DataSet oDs = oCn.RunProcReturn("select * from h_v_EDI_NORDEVIK_EnvelopRecEntryList where HInterID=@p0 order by HEntryID", "h_v_EDI_NORDEVIK_EnvelopRecEntryList", ref sReturnInfo, lngInterID);
            // A failed query shows the reason and leaves that grid empty; the other grid is still
            // loaded.
            if (oDs == null)
            {
                MessageBox.Show("查询明细失败！原因:" + sReturnInfo, "提示");
                return;
            }
            // Binding to DefaultView lets the grid sort by a clicked column without changing the
            // table itself.
            oGrd.DataSource = oDs.Tables[0].DefaultView;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSub = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.grdMain);
            this.splitContainer1.Panel2.Controls.Add(this.grdSub);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 500);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 0;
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
            // grdSub
            // 
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.TabIndex = 0;
            // 
            // EDI_EnvelopRecContrast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.splitContainer1);
            this.Name = "EDI_EnvelopRecContrast";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "差异分析";
            this.Load += new System.EventHandler(this.EDI_EnvelopRecContrast_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
