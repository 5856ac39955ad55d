/*
 * A Windows form lists and adds messages for one related bill row. Load shows HRelationBillNo and
 * calls Display. Display queries OA_EmpMessageBill by inner ID, entry ID and bill type into the
 * read-only grid. Sending inserts a row stamped with the current user and the server time, then
 * calls Display again. The four public relation fields are the shared state that both the query
 * and the insert use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace WarM
{
    /// <summary>
    /// 员工消息：调用方在 Show 之前填入关联单据（内码、分录、类型、单据号），窗体列出这张单据上留的消息（谁、何时、内容），
    /// 并可再留一条（表 OA_EmpMessageBill，记当前用户和时间）。
    /// </summary>
    public class OA_EmpMessageBill : Form
    {
        /// <summary>
        /// The caller sets these four fields before Show, because Load reads them. Left at 0 and
        /// empty, the form would list and save messages under that empty key.
        /// </summary>
        public long HRelationInterID = 0;
        public long HRelationEntryID = 0;
        public string HRelationBillType = "";
        public string HRelationBillNo = "";
        private Label label1;
        private TextBox txtHRelationBillNo;
        private DataGridView grdMain;
        private TextBox txtHMessage;
        private Button cmdSend;

        public OA_EmpMessageBill()
        {
            InitializeComponent();
        }

        private void OA_EmpMessageBill_Load(object sender, EventArgs e)
        {
            // The bill number is shown read-only, and then the list is loaded.
            txtHRelationBillNo.Text = HRelationBillNo;
            Display();
        }

        //列出本单的消息
        private void Display()
        {
            string sReturnInfo = "";
            // Column aliases become the grid headers. Ordering by HItemID lists messages in stored
            // order. @p0 to @p2 are filled positionally from the trailing arguments.
            DataSet ds = new ClsCN().RunProcReturn("select HMaker as 留言人, HMakeDate as 时间, HMessage as 内容 from OA_EmpMessageBill where HRelationInterID=@p0 and HRelationEntryID=@p1 and HRelationBillType=@p2 order by HItemID",
                "OA_EmpMessageBill", ref sReturnInfo, HRelationInterID, HRelationEntryID, HRelationBillType);
            // A null DataSet means the query failed, and sReturnInfo holds the reason.
            if (ds == null)
            {
                MessageBox.Show("读取消息失败！原因:" + sReturnInfo, "提示");
                return;
            }
            grdMain.DataSource = ds.Tables[0].DefaultView;
        }

        //留言：记下关联单据、当前用户和时间，再列出
        private void cmdSend_Click(object sender, EventArgs e)
        {
            // Blank or all-space input is ignored with no prompt.
            if (txtHMessage.Text.Trim() == "")
                return;
            string sReturnInfo = "";
            // getdate() stamps the database server's time, not the client's. The message is saved
            // trimmed, so "  hi " becomes "hi".
            if (!new ClsCN().RunProc("insert into OA_EmpMessageBill (HRelationInterID,HRelationEntryID,HRelationBillType,HRelationBillNo,HMaker,HMakeDate,HMessage) values (@p0,@p1,@p2,@p3,@p4,getdate(),@p5)",
                ref sReturnInfo, HRelationInterID, HRelationEntryID, HRelationBillType, HRelationBillNo, ClsPub.CurUserName, txtHMessage.Text.Trim()))
            {
                MessageBox.Show("保存消息失败！原因:" + sReturnInfo, "提示");
                return;
            }
            // The box is cleared only after a successful insert, so failed text stays for a retry.
            txtHMessage.Text = "";
            Display();
        }

        /// <summary>
        /// The grid is anchored on all four sides, so it grows with the form, while the message box
        /// and Send button stay pinned to the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHRelationBillNo = new System.Windows.Forms.TextBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.txtHMessage = new System.Windows.Forms.TextBox();
            this.cmdSend = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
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
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdMain.Location = new System.Drawing.Point(12, 52);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersVisible = false;
            this.grdMain.Size = new System.Drawing.Size(496, 220);
            this.grdMain.TabIndex = 2;
            // 
            // txtHMessage
            // 
            this.txtHMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHMessage.Location = new System.Drawing.Point(12, 282);
            this.txtHMessage.Multiline = true;
            this.txtHMessage.Name = "txtHMessage";
            this.txtHMessage.Size = new System.Drawing.Size(412, 50);
            this.txtHMessage.TabIndex = 3;
            // 
            // cmdSend
            // 
            this.cmdSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSend.Location = new System.Drawing.Point(433, 282);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(75, 50);
            this.cmdSend.TabIndex = 4;
            this.cmdSend.Text = "留言";
            this.cmdSend.UseVisualStyleBackColor = true;
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // OA_EmpMessageBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 344);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHRelationBillNo);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.txtHMessage);
            this.Controls.Add(this.cmdSend);
            this.Name = "OA_EmpMessageBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息";
            this.Load += new System.EventHandler(this.OA_EmpMessageBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
