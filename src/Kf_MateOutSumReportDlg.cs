/*
 * Filter dialog for the issue summary report. It offers a date range that opens on the last 30
 * days up to today, plus from/to code ranges for department, warehouse and material, all laid out
 * in one group box by AddRow. OK sets IsOk to 1 and Cancel sets it to 2, and both hide the form.
 * Activated resets IsOk to 0, and AcceptButton and CancelButton send Enter and Esc through the
 * same handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 领用汇总表的过滤条件：日期范围，部门、仓库、物料代码范围（空为全部）。
    /// 确定/取消设 IsOk（1 确定，2 取消）后隐藏，调用处再读各控件
    /// </summary>
    public class Kf_MateOutSumReportDlg : Form
    {
        public int IsOk;
        public GroupBox groupBox2;
        public DateTimePicker dtpBDate;
        public DateTimePicker dtpEDate;
        public TextBox txtHBDeptID;
        public TextBox txtHEDeptID;
        public TextBox txtHBWhID;
        public TextBox txtHEWhID;
        public TextBox txtHBMaterID;
        public TextBox txtHEMaterID;
        private Button cmdOK;
        private Button cmdCancel;

        public Kf_MateOutSumReportDlg()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the pickers exist only from then on; the
            // start date is 30 days before today.
            dtpBDate.Value = DateTime.Today.AddDays(-30);
            dtpEDate.Value = DateTime.Today;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            IsOk = 1;
            this.Visible = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            this.Visible = false;
        }

        private void Kf_MateOutSumReportDlg_Activated(object sender, EventArgs e)
        {
            IsOk = 0;
        }

        //一行：标题 lbl+名称（领用汇总表按名称找标题），左右两个输入控件
        private void AddRow(int iRow, string sCaption, Control oFrom, Control oTo)
        {
            // Rows are 32 pixels apart, starting at 24, so row 3 starts at 24 + 96 = 120 and fits
            // inside the 156-high group box.
            int iTop = 24 + iRow * 32;
            Label lblFrom = new Label();
            lblFrom.AutoSize = true;
            lblFrom.Location = new Point(12, iTop + 4);
            // Substring(3) drops the first three characters of the control's name, so txtHBDeptID
            // gives lblHBDeptID and dtpBDate gives lblBDate. The control's Name must be set before
            // this call and be at least three characters long, or Substring throws.
            lblFrom.Name = "lbl" + oFrom.Name.Substring(3);
            lblFrom.Text = sCaption;
            Label lblTo = new Label();
            lblTo.AutoSize = true;
            lblTo.Location = new Point(218, iTop + 4);
            lblTo.Name = "lbl" + oTo.Name.Substring(3);
            lblTo.Text = "至";
            oFrom.Location = new Point(80, iTop);
            oFrom.Size = new Size(130, 21);
            // Tab order runs from-box then to-box, row by row; for example, row 1 gets 2 and 3.
            oFrom.TabIndex = iRow * 2;
            oTo.Location = new Point(240, iTop);
            oTo.Size = new Size(130, 21);
            oTo.TabIndex = iRow * 2 + 1;
            groupBox2.Controls.Add(lblFrom);
            groupBox2.Controls.Add(oFrom);
            groupBox2.Controls.Add(lblTo);
            groupBox2.Controls.Add(oTo);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.dtpBDate = new DateTimePicker();
            this.dtpEDate = new DateTimePicker();
            this.txtHBDeptID = new TextBox();
            this.txtHEDeptID = new TextBox();
            this.txtHBWhID = new TextBox();
            this.txtHEWhID = new TextBox();
            this.txtHBMaterID = new TextBox();
            this.txtHEMaterID = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // 输入控件
            // 
            this.dtpBDate.Name = "dtpBDate";
            this.dtpEDate.Name = "dtpEDate";
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHBWhID.Name = "txtHBWhID";
            this.txtHEWhID.Name = "txtHEWhID";
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHEMaterID.Name = "txtHEMaterID";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(385, 156);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "过滤条件";
            AddRow(0, "日    期", this.dtpBDate, this.dtpEDate);
            AddRow(1, "部门代码", this.txtHBDeptID, this.txtHEDeptID);
            AddRow(2, "仓库代码", this.txtHBWhID, this.txtHEWhID);
            AddRow(3, "物料代码", this.txtHBMaterID, this.txtHEMaterID);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(249, 178);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(68, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(329, 178);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(68, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // Kf_MateOutSumReportDlg
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 212);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kf_MateOutSumReportDlg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Activated += new EventHandler(this.Kf_MateOutSumReportDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
