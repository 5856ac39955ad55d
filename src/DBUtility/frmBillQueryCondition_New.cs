/*
 * Builds a WHERE clause over the columns of ViewName. On Load the view is queried with an
 * always-false filter to fill the field drop-down with its column names. Each grid row holds a
 * field, an operator, a value and a logic word, and OK joins the filled rows into SqlStr.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 列表的查询条件：按视图 ViewName 的列逐行设置条件（列、比较、值、并且/或者），
    /// 确定后 Tag 为 "OK"，SqlStr 为 select * from 视图 where 条件（调用处再接 " and ..." 和 order by）；
    /// 取消不改 Tag。另有冻结列数 txtFrozenCol、完整显示 cmbHComplete（是：内码列也显示）。
    /// </summary>
    public class frmBillQueryCondition_New : Form
    {
        public string ViewName = "";    //视图
        public string ModName = "";     //界面名
        public string SqlStr = "";      //查询语句
        public TextBox txtFrozenCol;    //冻结列数
        public ComboBox cmbHComplete;   //完整显示（是/否）

        DataGridView grdCondition;
        DataGridViewComboBoxColumn colField;

        public frmBillQueryCondition_New()
        {
            InitializeComponent();
            // Tag starts empty, so a dialog closed without OK can be told apart from one confirmed
            // with OK.
            Tag = "";
        }

        void InitializeComponent()
        {
            Text = "查询条件";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(600, 340);

            grdCondition = new DataGridView();
            grdCondition.Name = "grdCondition";
            grdCondition.Dock = DockStyle.Fill;
            grdCondition.AllowUserToAddRows = true;
            grdCondition.RowHeadersWidth = 25;
            grdCondition.DataError += (s, e) => { e.ThrowException = false; };
            colField = new DataGridViewComboBoxColumn();
            colField.Name = "colField";
            colField.HeaderText = "字段";
            colField.Width = 200;
            DataGridViewComboBoxColumn colOper = new DataGridViewComboBoxColumn();
            colOper.Name = "colOper";
            colOper.HeaderText = "比较";
            colOper.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "包含", "不包含" });
            colOper.Width = 80;
            DataGridViewTextBoxColumn colValue = new DataGridViewTextBoxColumn();
            colValue.Name = "colValue";
            colValue.HeaderText = "值";
            colValue.Width = 180;
            DataGridViewComboBoxColumn colLogic = new DataGridViewComboBoxColumn();
            colLogic.Name = "colLogic";
            colLogic.HeaderText = "逻辑";
            colLogic.Items.AddRange(new object[] { "并且", "或者" });
            colLogic.Width = 70;
            grdCondition.Columns.AddRange(new DataGridViewColumn[] { colField, colOper, colValue, colLogic });

            Panel pnlBottom = new Panel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 45;
            Label lblFrozen = new Label();
            lblFrozen.Text = "冻结列数";
            lblFrozen.SetBounds(10, 15, 60, 20);
            txtFrozenCol = new TextBox();
            txtFrozenCol.Name = "txtFrozenCol";
            txtFrozenCol.Text = "0";
            txtFrozenCol.SetBounds(72, 12, 40, 20);
            Label lblComplete = new Label();
            lblComplete.Text = "完整显示";
            lblComplete.SetBounds(125, 15, 60, 20);
            cmbHComplete = new ComboBox();
            cmbHComplete.Name = "cmbHComplete";
            cmbHComplete.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHComplete.Items.AddRange(new object[] { "否", "是" });
            cmbHComplete.SelectedIndex = 0;
            cmbHComplete.SetBounds(187, 12, 50, 20);
            Button btnRestore = new Button();
            btnRestore.Name = "btnRestore";
            btnRestore.Text = "恢复";
            btnRestore.SetBounds(340, 10, 75, 25);
            btnRestore.Click += (s, e) => grdCondition.Rows.Clear();
            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.SetBounds(425, 10, 75, 25);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.SetBounds(510, 10, 75, 25);
            btnCancel.Click += (s, e) => Close();
            pnlBottom.Controls.AddRange(new Control[] { lblFrozen, txtFrozenCol, lblComplete, cmbHComplete, btnRestore, btnOK, btnCancel });

            Controls.Add(grdCondition);
            Controls.Add(pnlBottom);
            CancelButton = btnCancel;
            Load += frmBillQueryCondition_New_Load;
        }

        //载入视图的列
        void frmBillQueryCondition_New_Load(object sender, EventArgs e)
        {
            string sReturnInfo = "";
            // The where 1=0 filter returns the view's columns with no rows.
            DataSet ds = new ClsCN().RunProcReturn("select * from " + ViewName + " where 1=0", ViewName, ref sReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("取查询列失败！原因:" + sReturnInfo, "提示");
                return;
            }
            colField.Items.Clear();
            foreach (DataColumn oCol in ds.Tables[0].Columns)
                colField.Items.Add(oCol.ColumnName);
        }

        //确定：按条件行生成查询语句
        void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being typed in, so its value is not missed.
            grdCondition.EndEdit();
            string sWhere = "";
            foreach (DataGridViewRow oRow in grdCondition.Rows)
            {
                string sField = ClsPub.isStrNull(oRow.Cells["colField"].Value);
                string sOper = ClsPub.isStrNull(oRow.Cells["colOper"].Value);
                // Rows without a field or operator are skipped, including the grid's new-row
                // placeholder.
                if (sField == "" || sOper == "") continue;
                string sValue = ClsPub.isStrNull(oRow.Cells["colValue"].Value).Trim();
                string sCond;
                if (sOper == "包含" || sOper == "不包含")
                    sCond = "[" + sField + "]" + (sOper == "包含" ? " like " : " not like ") + Literal("%" + sValue + "%");
                else
                    sCond = "[" + sField + "]" + sOper + Literal(sValue);
                // A row's logic word joins it to the conditions before it, so the first row's
                // choice is never used, and an empty logic cell means and. Rows A = 1 and B = 2
                // with 或者 on the second give ([A]='1' or [B]='2').
                if (sWhere != "")
                    sWhere += ClsPub.isStrNull(oRow.Cells["colLogic"].Value) == "或者" ? " or " : " and ";
                sWhere += sCond;
            }
            // The parentheses make an appended and-clause apply to the whole condition group; with
            // no conditions the filter is 1=1.
            SqlStr = "select * from " + ViewName + " where " + (sWhere == "" ? "1=1" : "(" + sWhere + ")");
            Tag = "OK";
            Close();
        }

        //值一律写成字符串常量（数值列由数据库转换），单引号加倍
        static string Literal(string sValue)
        {
            // Quotes are doubled: a'b becomes 'a''b'.
            return "'" + sValue.Replace("'", "''") + "'";
        }
    }
}
