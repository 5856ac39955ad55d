/*
 * Read-only result dialog. On load it takes ModCaption as its title, runs sSQL followed directly
 * by sDlgWhere through RunProcReturn, and binds the first result table to a grid that fills the
 * form. Callers, including subclasses, must set the three public fields before OnLoad runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 查询弹窗（单据界面 F1/F2/F3/F12）：执行 sSQL + sDlgWhere，把结果列在表格中。Esc 关闭。
    /// </summary>
    public class Gy_ReportQuery : Form
    {
        public string ModCaption;   //标题
        public string sSQL;         //查询语句（或存储过程名）
        public string sDlgWhere;    //条件（或存储过程参数），接在 sSQL 之后

        private DataGridView grdMain = new DataGridView();

        public Gy_ReportQuery()
        {
            Size = new Size(800, 450);
            StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets the form's KeyDown handler see Escape even while the grid has focus.
            KeyPreview = true;
            grdMain.Dock = DockStyle.Fill;
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.RowHeadersVisible = false;
            Controls.Add(grdMain);
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = ModCaption;
            Display();
        }

        //取数显示
        private void Display()
        {
            string sReturnInfo = "";
            // The two strings are joined without a separator, so either sDlgWhere must start with
            // a space or sSQL must end with one.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSQL + sDlgWhere, "Gy_ReportQuery", ref sReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("查询失败！原因:" + sReturnInfo, "提示");
                return;
            }
            grdMain.DataSource = ds.Tables[0].DefaultView;
        }
    }
}
