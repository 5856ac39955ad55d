namespace WarM
{
    partial class Kf_PStockInOutReportDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_PStockInOutReportDlg));
            this.lblHBDate = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbBYear = new System.Windows.Forms.ComboBox();
            this.cmdHEMaterialID = new System.Windows.Forms.Button();
            this.cmbBPeriod = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdHBMaterialID = new System.Windows.Forms.Button();
            this.cmbEYear = new System.Windows.Forms.ComboBox();
            this.cmbEPeriod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHEMaterialID = new System.Windows.Forms.TextBox();
            this.txtHBMaterialID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkType = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.cmdHEWhID = new System.Windows.Forms.Button();
            this.cmdHBWhID = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHEWhID = new System.Windows.Forms.TextBox();
            this.txtHBWhID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblHSumType = new System.Windows.Forms.Label();
            this.cmbHSumType = new System.Windows.Forms.ComboBox();
            this.chkHSumFlag = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHBDate
            // 
            this.lblHBDate.AutoSize = true;
            this.lblHBDate.Location = new System.Drawing.Point(27, 260);
            this.lblHBDate.Name = "lblHBDate";
            this.lblHBDate.Size = new System.Drawing.Size(53, 12);
            this.lblHBDate.TabIndex = 0;
            this.lblHBDate.Text = "日    期";
            this.lblHBDate.Visible = false;
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(85, 256);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(143, 21);
            this.dtpHBDate.TabIndex = 5;
            this.dtpHBDate.Visible = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(269, 124);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(355, 124);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(62, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbBYear);
            this.groupBox2.Controls.Add(this.cmdHEMaterialID);
            this.groupBox2.Controls.Add(this.cmbBPeriod);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmdHBMaterialID);
            this.groupBox2.Controls.Add(this.cmbEYear);
            this.groupBox2.Controls.Add(this.cmbEPeriod);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtHEMaterialID);
            this.groupBox2.Controls.Add(this.txtHBMaterialID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(14, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 106);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // cmbBYear
            // 
            this.cmbBYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBYear.FormattingEnabled = true;
            this.cmbBYear.Location = new System.Drawing.Point(71, 24);
            this.cmbBYear.Name = "cmbBYear";
            this.cmbBYear.Size = new System.Drawing.Size(78, 20);
            this.cmbBYear.TabIndex = 76;
            // 
            // cmdHEMaterialID
            // 
            this.cmdHEMaterialID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEMaterialID.Image")));
            this.cmdHEMaterialID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEMaterialID.Location = new System.Drawing.Point(370, 64);
            this.cmdHEMaterialID.Name = "cmdHEMaterialID";
            this.cmdHEMaterialID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEMaterialID.TabIndex = 59;
            this.cmdHEMaterialID.UseVisualStyleBackColor = true;
            this.cmdHEMaterialID.Click += new System.EventHandler(this.cmdHEMaterialID_Click);
            // 
            // cmbBPeriod
            // 
            this.cmbBPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBPeriod.FormattingEnabled = true;
            this.cmbBPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbBPeriod.Location = new System.Drawing.Point(148, 24);
            this.cmbBPeriod.Name = "cmbBPeriod";
            this.cmbBPeriod.Size = new System.Drawing.Size(53, 20);
            this.cmbBPeriod.TabIndex = 75;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(204, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 74;
            this.label6.Text = "结束期间";
            // 
            // cmdHBMaterialID
            // 
            this.cmdHBMaterialID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBMaterialID.Image")));
            this.cmdHBMaterialID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBMaterialID.Location = new System.Drawing.Point(191, 65);
            this.cmdHBMaterialID.Name = "cmdHBMaterialID";
            this.cmdHBMaterialID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBMaterialID.TabIndex = 58;
            this.cmdHBMaterialID.UseVisualStyleBackColor = true;
            this.cmdHBMaterialID.Click += new System.EventHandler(this.cmdHBMaterialID_Click);
            // 
            // cmbEYear
            // 
            this.cmbEYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEYear.FormattingEnabled = true;
            this.cmbEYear.Location = new System.Drawing.Point(258, 24);
            this.cmbEYear.Name = "cmbEYear";
            this.cmbEYear.Size = new System.Drawing.Size(78, 20);
            this.cmbEYear.TabIndex = 73;
            // 
            // cmbEPeriod
            // 
            this.cmbEPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEPeriod.FormattingEnabled = true;
            this.cmbEPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbEPeriod.Location = new System.Drawing.Point(335, 24);
            this.cmbEPeriod.Name = "cmbEPeriod";
            this.cmbEPeriod.Size = new System.Drawing.Size(54, 20);
            this.cmbEPeriod.TabIndex = 72;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(220, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 57;
            this.label1.Text = "至";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 71;
            this.label5.Text = "开始期间";
            // 
            // txtHEMaterialID
            // 
            this.txtHEMaterialID.Location = new System.Drawing.Point(258, 65);
            this.txtHEMaterialID.Name = "txtHEMaterialID";
            this.txtHEMaterialID.Size = new System.Drawing.Size(121, 21);
            this.txtHEMaterialID.TabIndex = 56;
            // 
            // txtHBMaterialID
            // 
            this.txtHBMaterialID.Location = new System.Drawing.Point(70, 66);
            this.txtHBMaterialID.Name = "txtHBMaterialID";
            this.txtHBMaterialID.Size = new System.Drawing.Size(121, 21);
            this.txtHBMaterialID.TabIndex = 55;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "物    料";
            // 
            // chkType
            // 
            this.chkType.AutoSize = true;
            this.chkType.Location = new System.Drawing.Point(28, 273);
            this.chkType.Name = "chkType";
            this.chkType.Size = new System.Drawing.Size(84, 16);
            this.chkType.TabIndex = 77;
            this.chkType.Text = "按期间查询";
            this.chkType.UseVisualStyleBackColor = true;
            this.chkType.Visible = false;
            this.chkType.CheckedChanged += new System.EventHandler(this.chkType_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 66;
            this.label2.Text = "至";
            this.label2.Visible = false;
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(265, 256);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(138, 21);
            this.dtpHEDate.TabIndex = 67;
            this.dtpHEDate.Visible = false;
            // 
            // cmdHEWhID
            // 
            this.cmdHEWhID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEWhID.Image")));
            this.cmdHEWhID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEWhID.Location = new System.Drawing.Point(381, 304);
            this.cmdHEWhID.Name = "cmdHEWhID";
            this.cmdHEWhID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEWhID.TabIndex = 51;
            this.cmdHEWhID.UseVisualStyleBackColor = true;
            this.cmdHEWhID.Visible = false;
            this.cmdHEWhID.Click += new System.EventHandler(this.cmdHEWhID_Click);
            // 
            // cmdHBWhID
            // 
            this.cmdHBWhID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBWhID.Image")));
            this.cmdHBWhID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBWhID.Location = new System.Drawing.Point(205, 304);
            this.cmdHBWhID.Name = "cmdHBWhID";
            this.cmdHBWhID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBWhID.TabIndex = 50;
            this.cmdHBWhID.UseVisualStyleBackColor = true;
            this.cmdHBWhID.Visible = false;
            this.cmdHBWhID.Click += new System.EventHandler(this.cmdHBWhID_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 309);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 49;
            this.label4.Text = "至";
            this.label4.Visible = false;
            // 
            // txtHEWhID
            // 
            this.txtHEWhID.Location = new System.Drawing.Point(265, 305);
            this.txtHEWhID.Name = "txtHEWhID";
            this.txtHEWhID.Size = new System.Drawing.Size(121, 21);
            this.txtHEWhID.TabIndex = 48;
            this.txtHEWhID.Visible = false;
            // 
            // txtHBWhID
            // 
            this.txtHBWhID.Location = new System.Drawing.Point(84, 306);
            this.txtHBWhID.Name = "txtHBWhID";
            this.txtHBWhID.Size = new System.Drawing.Size(121, 21);
            this.txtHBWhID.TabIndex = 47;
            this.txtHBWhID.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 311);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 46;
            this.label7.Text = "仓    库";
            this.label7.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblHSumType);
            this.groupBox3.Controls.Add(this.cmbHSumType);
            this.groupBox3.Controls.Add(this.chkHSumFlag);
            this.groupBox3.Location = new System.Drawing.Point(14, 331);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 53);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // lblHSumType
            // 
            this.lblHSumType.AutoSize = true;
            this.lblHSumType.Location = new System.Drawing.Point(134, 26);
            this.lblHSumType.Name = "lblHSumType";
            this.lblHSumType.Size = new System.Drawing.Size(53, 12);
            this.lblHSumType.TabIndex = 5;
            this.lblHSumType.Text = "汇总依据";
            this.lblHSumType.Visible = false;
            // 
            // cmbHSumType
            // 
            this.cmbHSumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHSumType.FormattingEnabled = true;
            this.cmbHSumType.Items.AddRange(new object[] {
            "物料+班组",
            "仓库"});
            this.cmbHSumType.Location = new System.Drawing.Point(201, 23);
            this.cmbHSumType.Name = "cmbHSumType";
            this.cmbHSumType.Size = new System.Drawing.Size(185, 20);
            this.cmbHSumType.TabIndex = 4;
            this.cmbHSumType.Visible = false;
            // 
            // chkHSumFlag
            // 
            this.chkHSumFlag.AutoSize = true;
            this.chkHSumFlag.Location = new System.Drawing.Point(14, 25);
            this.chkHSumFlag.Name = "chkHSumFlag";
            this.chkHSumFlag.Size = new System.Drawing.Size(72, 16);
            this.chkHSumFlag.TabIndex = 3;
            this.chkHSumFlag.Text = "分类汇总";
            this.chkHSumFlag.UseVisualStyleBackColor = true;
            this.chkHSumFlag.CheckedChanged += new System.EventHandler(this.chkHSumFlag_CheckedChanged);
            // 
            // Kf_PStockInOutReportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 154);
            this.Controls.Add(this.chkType);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtHEWhID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHBWhID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmdHBWhID);
            this.Controls.Add(this.cmdHEWhID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpHEDate);
            this.Controls.Add(this.dtpHBDate);
            this.Controls.Add(this.lblHBDate);
            this.Name = "Kf_PStockInOutReportDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblHBDate;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHEWhID;
        private System.Windows.Forms.Button cmdHBWhID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dtpHBDate;
        public System.Windows.Forms.TextBox txtHEWhID;
        public System.Windows.Forms.TextBox txtHBWhID;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblHSumType;
        public System.Windows.Forms.ComboBox cmbHSumType;
        public System.Windows.Forms.CheckBox chkHSumFlag;
        private System.Windows.Forms.Button cmdHEMaterialID;
        private System.Windows.Forms.Button cmdHBMaterialID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHEMaterialID;
        public System.Windows.Forms.TextBox txtHBMaterialID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.CheckBox chkType;
        public System.Windows.Forms.ComboBox cmbBYear;
        public System.Windows.Forms.ComboBox cmbBPeriod;
        public System.Windows.Forms.ComboBox cmbEYear;
        public System.Windows.Forms.ComboBox cmbEPeriod;
    }
}
