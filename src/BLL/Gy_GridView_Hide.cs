/*
 * Dialog for choosing which columns of a grid to hide. On load it lists every column of oGrd,
 * ticked when the column is currently hidden. On OK it applies the ticks to column visibility and
 * stores the layout through ClsPub.SaveGridView under KeyItem. Set KeyItem and oGrd before the
 * form is shown, because OnLoad reads oGrd.Columns directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 隐藏列设置：勾选 oGrd 中要隐藏的列，确定后经 ClsPub.SaveGridView 按 用户+界面(KeyItem)+表格
    /// 存入 Xt_GridViewSet，界面随后用 ClsPub.HideGridView 按此设置隐藏。
    /// </summary>
    public class Gy_GridView_Hide : Form
    {
        public string KeyItem;          //界面名
        public DataGridView oGrd;       //要设置的表格

        private CheckedListBox lstCol = new CheckedListBox();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();

        public Gy_GridView_Hide()
        {
            Text = "隐藏列设置（勾选的列隐藏）";
            Size = new Size(360, 420);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            lstCol.SetBounds(10, 10, 230, 360);
            lstCol.CheckOnClick = true;
            cmdOK.SetBounds(250, 10, 80, 26);
            cmdCancel.SetBounds(250, 45, 80, 26);
            cmdOK.Text = "确定";
            cmdCancel.Text = "取消";
            cmdOK.Click += delegate { Sub_Save(); };
            cmdCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lstCol, cmdOK, cmdCancel });
        }

        //列出各列，已隐藏的打勾
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                // Items are added in column order, so list index i matches column index i in
                // Sub_Save; a column with no header text shows its Name instead.
                lstCol.Items.Add(oCol.HeaderText == "" ? oCol.Name : oCol.HeaderText, !oCol.Visible);
            }
        }

        //按勾选显示/隐藏，并存为本用户本界面的表格设置
        private void Sub_Save()
        {
            for (int i = 0; i < oGrd.Columns.Count; i++)
            {
                // Relies on the list still holding one item per column, in the order filled in
                // OnLoad; a ticked item means the column is hidden.
                oGrd.Columns[i].Visible = !lstCol.GetItemChecked(i);
            }
            ClsPub.SaveGridView(oGrd, KeyItem, ClsPub.AppPath);
            // Setting DialogResult closes the modal dialog with OK; cancel needs no handler
            // because cmdCancel carries DialogResult.Cancel.
            DialogResult = DialogResult.OK;
        }
    }
}
