using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 基础资料选择列表（各选择类共用）：显示一张表，输入即过滤，回车/双击确定，Esc取消。
    /// </summary>
    public class Gy_BaseSelectDlg : Form
    {
        public DataTable oTable;                                   //列表数据
        public bool bMultiSelect;                                  //允许多选（选单用）
        public List<DataRow> oSelectRows = new List<DataRow>();    //选中的行
        /// <summary>
        /// 不弹窗直接选择（无人值守时用）：给出列表，返回选中的行号，null 即取消。
        /// </summary>
        public static Func<DataTable, int[]> AutoSelect;

        private TextBox txtFilter = new TextBox();
        private DataGridView grdList = new DataGridView();

        /// <summary>
        /// 显示列表；x、y 小于0时居中，否则在该屏幕坐标下拉。选中返回true。
        /// </summary>
        public bool ShowSelect(string sCaption, int x, int y)
        {
            oSelectRows.Clear();
            if (AutoSelect != null)
            {
                int[] oIndex = AutoSelect(oTable);
                if (oIndex != null)
                {
                    foreach (int i in oIndex)
                    {
                        oSelectRows.Add(oTable.Rows[i]);
                    }
                }
                return oSelectRows.Count > 0;
            }
            Text = sCaption;
            Size = new Size(600, 400);
            if (x >= 0 && y >= 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(x, y);
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            txtFilter.Dock = DockStyle.Top;
            txtFilter.TextChanged += delegate { Sub_Filter(); };
            grdList.Dock = DockStyle.Fill;
            grdList.ReadOnly = true;
            grdList.AllowUserToAddRows = false;
            grdList.RowHeadersVisible = false;
            grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdList.MultiSelect = bMultiSelect;
            grdList.DataSource = oTable.DefaultView;
            grdList.DataBindingComplete += delegate { Sub_SetColumns(); };
            grdList.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Sub_OK(); };
            Controls.Add(grdList);
            Controls.Add(txtFilter);
            return ShowDialog() == DialogResult.OK && oSelectRows.Count > 0;
        }

        //回车确定，Esc取消（表格自己会吃掉回车，故在这里先处理）
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter) { Sub_OK(); return true; }
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //内码列不显示，代码/名称/规格用中文列名
        private void Sub_SetColumns()
        {
            foreach (DataGridViewColumn oCol in grdList.Columns)
            {
                oCol.Visible = !oCol.Name.EndsWith("ID", StringComparison.OrdinalIgnoreCase);
                if (string.Equals(oCol.Name, "HNumber", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "代码";
                if (string.Equals(oCol.Name, "HName", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "名称";
                if (string.Equals(oCol.Name, "HModel", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "规格型号";
            }
        }

        //按代码或名称过滤
        private void Sub_Filter()
        {
            if (!oTable.Columns.Contains("HNumber") || !oTable.Columns.Contains("HName")) return;
            string s = txtFilter.Text.Replace("'", "''").Replace("[", "").Replace("]", "").Replace("*", "").Replace("%", "");
            oTable.DefaultView.RowFilter = s == "" ? "" : "HNumber like '%" + s + "%' or HName like '%" + s + "%'";
        }

        private void Sub_OK()
        {
            oSelectRows.Clear();
            foreach (DataGridViewRow oRow in grdList.Rows)
            {
                if (oRow.Selected) oSelectRows.Add(((DataRowView)oRow.DataBoundItem).Row);
            }
            if (oSelectRows.Count == 0 && grdList.CurrentRow != null)
            {
                oSelectRows.Add(((DataRowView)grdList.CurrentRow.DataBoundItem).Row);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
