/*
 * Shows the detail rows of one existing down-stock notice in a read-only grid. On Load it queries
 * the list view by the header ID taken from BillOld and binds the result. The caller must set
 * BillOld before the form loads. Without it the grid stays empty, and a failed query shows the
 * reason and also leaves the grid empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using Pub_Class;

namespace WarM
{
    /// <summary>
    /// 下架通知单：显示列表传入的单据 BillOld 的各行（列表视图按 hmainid 取）。
    /// 列表的新增不传单据，窗体为空。
    /// </summary>
    public class Xs_SeDownStockBill : Form
    {
        public bool BillChange = false;//单据是否被修改
        public ClsPub.Enum_BillStatus BillStatus;//对象状态
        public ClsXs_SeDownStockBill BillOld;//列表传入的单据
        private Label lblCaption;
        private DataGridView grdMain;

        public Xs_SeDownStockBill()
        {
            InitializeComponent();
        }

        private void Xs_SeDownStockBill_Load(object sender, EventArgs e)
        {
            if (BillOld == null)
            {
                return;
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturnInfo = "";
            // The header ID is bound as @p0, and rows come back sorted by hsubid.
            DataSet oDs = oCn.RunProcReturn("select * from h_v_Xs_SeDownStockBillList where hmainid=@p0 order by hsubid", "h_v_Xs_SeDownStockBillList", ref sReturnInfo, BillOld.omodel.HInterID);
            if (oDs == null)
            {
                MessageBox.Show("显示单据失败！原因:" + sReturnInfo, "提示");
                return;
            }
            // Binding the DefaultView lets the grid sort by column without changing the table.
            // Because AllowUserToAddRows is false, no blank row appears.
            grdMain.DataSource = oDs.Tables[0].DefaultView;
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdMain = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(900, 40);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "下架通知单";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.TabIndex = 1;
            // 
            // Xs_SeDownStockBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.lblCaption);
            this.Name = "Xs_SeDownStockBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下架通知单";
            this.Load += new System.EventHandler(this.Xs_SeDownStockBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
