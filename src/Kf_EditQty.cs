/*
 * Quantity edit dialog: the caller fills the five read-only boxes for material number, name,
 * model, unit and required quantity, and only txtHQty can be edited. OK and Cancel both set bOK
 * and hide the form, so the same instance can be read and shown again.
 */
using System;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 修改数量：调用方填好物料和需求数量后显示，确定时 bOK 为 true，数量从 txtHQty 读。
    /// </summary>
    public class Kf_EditQty : Form
    {
        /// <summary>
        /// False after each activation and after Cancel; true only after OK.
        /// </summary>
        public bool bOK;
        public TextBox txtHMaterNumber;
        public TextBox txtHMaterName;
        public TextBox txtHMaterModel;
        public TextBox txtHMaterUnit;
        public TextBox txtHNeedQty;
        public TextBox txtHQty;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button cmdOK;
        private Button cmdCancel;

        public Kf_EditQty()
        {
            InitializeComponent();
        }

        private void Kf_EditQty_Activated(object sender, EventArgs e)
        {
            // 同一个窗体会被多次显示，每次显示都复位
            bOK = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            bOK = true;
            // Hiding keeps the text boxes alive so the caller can read txtHQty, which is handed
            // back as raw text without any parsing here.
            this.Visible = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            bOK = false;
            this.Visible = false;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.txtHMaterName = new System.Windows.Forms.TextBox();
            this.txtHMaterModel = new System.Windows.Forms.TextBox();
            this.txtHMaterUnit = new System.Windows.Forms.TextBox();
            this.txtHNeedQty = new System.Windows.Forms.TextBox();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "物料代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(84, 18);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.ReadOnly = true;
            this.txtHMaterNumber.Size = new System.Drawing.Size(200, 21);
            this.txtHMaterNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "物料名称";
            // 
            // txtHMaterName
            // 
            this.txtHMaterName.Location = new System.Drawing.Point(84, 46);
            this.txtHMaterName.Name = "txtHMaterName";
            this.txtHMaterName.ReadOnly = true;
            this.txtHMaterName.Size = new System.Drawing.Size(200, 21);
            this.txtHMaterName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "规格型号";
            // 
            // txtHMaterModel
            // 
            this.txtHMaterModel.Location = new System.Drawing.Point(84, 74);
            this.txtHMaterModel.Name = "txtHMaterModel";
            this.txtHMaterModel.ReadOnly = true;
            this.txtHMaterModel.Size = new System.Drawing.Size(200, 21);
            this.txtHMaterModel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "计量单位";
            // 
            // txtHMaterUnit
            // 
            this.txtHMaterUnit.Location = new System.Drawing.Point(84, 102);
            this.txtHMaterUnit.Name = "txtHMaterUnit";
            this.txtHMaterUnit.ReadOnly = true;
            this.txtHMaterUnit.Size = new System.Drawing.Size(200, 21);
            this.txtHMaterUnit.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "需求数量";
            // 
            // txtHNeedQty
            // 
            this.txtHNeedQty.Location = new System.Drawing.Point(84, 130);
            this.txtHNeedQty.Name = "txtHNeedQty";
            this.txtHNeedQty.ReadOnly = true;
            this.txtHNeedQty.Size = new System.Drawing.Size(200, 21);
            this.txtHNeedQty.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "数    量";
            // 
            // txtHQty
            // 
            this.txtHQty.Location = new System.Drawing.Point(84, 158);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new System.Drawing.Size(200, 21);
            this.txtHQty.TabIndex = 11;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(126, 196);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(216, 196);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(68, 23);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Kf_EditQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 236);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHMaterNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHMaterName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHMaterModel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHMaterUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtHNeedQty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtHQty);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kf_EditQty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改数量";
            this.Activated += new System.EventHandler(this.Kf_EditQty_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
