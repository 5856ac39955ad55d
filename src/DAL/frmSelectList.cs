/*
 * Shows a modal list over a caller's DataTable and returns the rows the user marks. SelectRows
 * adds or resets a bool column 选择 at position 0 and binds the form to the table's DefaultView.
 * After OK it collects every row whose 选择 is true. The marks are written straight into the
 * caller's table, which keeps the extra column afterwards. In single-select mode Sub_OK clears all
 * marks and marks only the current row, so one collection step serves both modes. Typing in the
 * top box filters the view across all string columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 选择列表（选单与基础资料共用，BLL的选择类也用它）：多选在“选择”列打勾，确定返回勾选的行；
    /// 单选取当前行，双击或回车即确定，Esc取消。内码列（列名以ID结尾）不显示。
    /// </summary>
    public class frmSelectList : Form
    {
        private DataTable oTable;
        private bool bMulti;
        private TextBox txtFind = new TextBox();
        private DataGridView grdMain = new DataGridView();

        //显示列表，返回勾选的行（取消或没选为空）；x、y 不小于0时在该屏幕坐标下拉，否则居中
        public static List<DataRow> SelectRows(string sCaption, DataTable oTable, bool bMulti, int x = -1, int y = -1)
        {
            if (!oTable.Columns.Contains("选择"))
                oTable.Columns.Add("选择", typeof(bool)).SetOrdinal(0);
            // Marks are reset on every call, so a table reused from an earlier selection starts
            // with nothing chosen.
            foreach (DataRow oRow in oTable.Rows)
                oRow["选择"] = false;
            bool bOK;
            using (frmSelectList oFrm = new frmSelectList(sCaption, oTable, bMulti))
            {
                if (x >= 0 && y >= 0)
                {
                    oFrm.StartPosition = FormStartPosition.Manual;
                    oFrm.Location = new Point(x, y);
                }
                bOK = oFrm.ShowDialog() == DialogResult.OK;
            }
            List<DataRow> oRows = new List<DataRow>();
            if (!bOK)
                return oRows;
            // Iterates oTable.Rows, not the filtered view, so rows marked before the user narrowed
            // the search are still returned.
            foreach (DataRow oRow in oTable.Rows)
            {
                if (ClsPub.isBool(oRow["选择"]))
                    oRows.Add(oRow);
            }
            return oRows;
        }

        private frmSelectList(string sCaption, DataTable oTable, bool bMulti)
        {
            this.oTable = oTable;
            this.bMulti = bMulti;
            Text = sCaption;
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.Dock = DockStyle.Bottom;
            cmdOK.Click += delegate { Sub_OK(); };
            txtFind.Dock = DockStyle.Top;
            txtFind.TextChanged += delegate { Sub_Find(); };
            grdMain.Dock = DockStyle.Fill;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.DataSource = oTable.DefaultView;
            grdMain.DataBindingComplete += delegate { Sub_SetColumns(); };
            // Commits each checkbox click at once; otherwise the toggled cell stays in edit mode
            // and its value does not reach the DataRow.
            grdMain.CurrentCellDirtyStateChanged += delegate { grdMain.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grdMain.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e)
            {
                // Header double-clicks give RowIndex -1 and are ignored. In multi-select mode a
                // double-click does nothing; ticking is done in the 选择 column.
                if (e.RowIndex >= 0 && !bMulti) Sub_OK();
            };
            // Order matters for docking: the Fill grid is added first, so the Top box and Bottom
            // button claim their edges before the grid fills the rest.
            Controls.Add(grdMain);
            Controls.Add(txtFind);
            Controls.Add(cmdOK);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused control handles the key, so Enter confirms and
            // Esc cancels even while the grid or search box has focus.
            if (keyData == Keys.Enter) { Sub_OK(); return true; }
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //只有“选择”列可改（单选不显示）；内码列不显示，代码/名称/规格用中文列名
        private void Sub_SetColumns()
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                oCol.ReadOnly = oCol.Name != "选择";
                // Any column whose name ends in ID, in any case, is hidden. A column meant to be
                // visible must therefore not end with those letters.
                oCol.Visible = oCol.Name == "选择" ? bMulti : !oCol.Name.EndsWith("ID", StringComparison.OrdinalIgnoreCase);
                if (string.Equals(oCol.Name, "HNumber", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "代码";
                if (string.Equals(oCol.Name, "HName", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "名称";
                if (string.Equals(oCol.Name, "HModel", StringComparison.OrdinalIgnoreCase)) oCol.HeaderText = "规格型号";
            }
        }

        //在文字列中查找
        private void Sub_Find()
        {
            // Quotes are doubled and bracket and wildcard characters removed, so the text can sit
            // inside a like '%...%' literal. For example, typing a'b yields [HName] like '%a''b%'.
            string s = txtFind.Text.Replace("'", "''").Replace("[", "").Replace("]", "").Replace("*", "").Replace("%", "");
            string sFilter = "";
            foreach (DataColumn oCol in oTable.Columns)
            {
                // An empty search leaves sFilter empty, which clears the row filter. The bool 选择
                // column is never searched, because only string columns qualify.
                if (s != "" && oCol.DataType == typeof(string))
                    sFilter = sFilter + (sFilter == "" ? "" : " or ") + "[" + oCol.ColumnName + "] like '%" + s + "%'";
            }
            oTable.DefaultView.RowFilter = sFilter;
        }

        private void Sub_OK()
        {
            // Both calls push a pending cell edit into the DataRow before the 选择 marks are read.
            grdMain.EndEdit();
            grdMain.BindingContext[oTable.DefaultView].EndCurrentEdit();
            // With no current row, such as an empty list, single-select still returns OK with
            // nothing marked, and SelectRows gives an empty list.
            if (!bMulti && grdMain.CurrentRow != null)
            {
                foreach (DataRow oRow in oTable.Rows)
                    oRow["选择"] = false;
                ((DataRowView)grdMain.CurrentRow.DataBoundItem).Row["选择"] = true;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
