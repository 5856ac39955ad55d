/*
 * Asks for a split row count. OK and Cancel set IsOk and then hide the form rather than close it,
 * so the caller can still read IsOk and txtHQ after the dialog goes away.
 */
using System;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 拆行：输入拆分的行数。调用方在对话框隐藏后读 IsOk（1 确定，2 取消，0 直接关闭）和 txtHQ。
    /// </summary>
    public class Frm_Split : Form
    {
        /// <summary>
        /// Activated resets this to 0, so the value reads 0 until OK or Cancel is pressed.
        /// </summary>
        public int IsOk;
        public TextBox txtHQ;
        private Label label1;
        private Button cmdOK;
        private Button cmdCancel;

        public Frm_Split()
        {
            InitializeComponent();
        }

        private void Frm_Split_Activated(object sender, EventArgs e)
        {
            // 每次显示都复位，关闭窗口不按按钮时调用方读到 0
            IsOk = 0;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            IsOk = 1;
            // 只隐藏不关闭，调用方还要读 txtHQ
            this.Visible = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves txtHQ holding whatever was typed, so the caller must check IsOk before
            // it uses the text.
            IsOk = 2;
            this.Visible = false;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHQ = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "拆分行数";
            // 
            // txtHQ
            // 
            this.txtHQ.Location = new System.Drawing.Point(84, 22);
            this.txtHQ.Name = "txtHQ";
            this.txtHQ.Size = new System.Drawing.Size(121, 21);
            this.txtHQ.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(64, 62);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(144, 62);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(68, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Frm_Split
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(236, 101);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHQ);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Split";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拆行";
            this.Activated += new System.EventHandler(this.Frm_Split_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
