using System;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 员工消息：调用方在 Show 之前填入关联单据（内码、分录、类型、单据号），窗体显示这张单据。
    /// </summary>
    public class OA_EmpMessageBill : Form
    {
        public long HRelationInterID = 0;
        public long HRelationEntryID = 0;
        public string HRelationBillType = "";
        public string HRelationBillNo = "";
        private Label label1;
        private TextBox txtHRelationBillNo;

        public OA_EmpMessageBill()
        {
            InitializeComponent();
        }

        private void OA_EmpMessageBill_Load(object sender, EventArgs e)
        {
            txtHRelationBillNo.Text = HRelationBillNo;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHRelationBillNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "关联单据";
            // 
            // txtHRelationBillNo
            // 
            this.txtHRelationBillNo.Location = new System.Drawing.Point(84, 22);
            this.txtHRelationBillNo.Name = "txtHRelationBillNo";
            this.txtHRelationBillNo.ReadOnly = true;
            this.txtHRelationBillNo.Size = new System.Drawing.Size(200, 21);
            this.txtHRelationBillNo.TabIndex = 1;
            // 
            // OA_EmpMessageBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 66);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHRelationBillNo);
            this.Name = "OA_EmpMessageBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息";
            this.Load += new System.EventHandler(this.OA_EmpMessageBill_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
