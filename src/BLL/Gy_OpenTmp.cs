/*
 * Template picker for printing. It lists the templates registered for module sBillName in
 * Xt_PrintTmp and lets the user register a new template file. On confirm it stores the chosen
 * template's full path in sOpenTmp and sets OKTag to OK. The caller sets sBillName and sBillModel
 * before showing the dialog, since OnLoad uses them for the title and the query. Fun_GetTmp and
 * Fun_TmpPath are static, so other code can read templates and build paths without opening the
 * form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 选择打印模板：模板文件按模块号（sBillName）登记在 Xt_PrintTmp，可在此新增登记。
    /// 确定后 sOpenTmp 为模板完整路径（相对路径接在 ClsPub.AppPath 下），OKTag=OK。
    /// </summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName;        //模块号
        public string sBillModel;       //单据名称
        public string sOpenTmp = "";    //选中的模板文件
        /// <summary>
        /// Stays Cancel unless Sub_OK completes, so callers can test this field as well as the
        /// dialog result.
        /// </summary>
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.Cancel;

        private ListBox lstTmp = new ListBox();
        private Button cmdOK = new Button();
        private Button cmdAdd = new Button();
        private Button cmdCancel = new Button();

        public Gy_OpenTmp()
        {
            Size = new Size(420, 320);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            lstTmp.SetBounds(10, 10, 280, 260);
            cmdOK.SetBounds(305, 10, 90, 26);
            cmdAdd.SetBounds(305, 45, 90, 26);
            cmdCancel.SetBounds(305, 80, 90, 26);
            cmdOK.Text = "确定";
            cmdAdd.Text = "新增模板";
            cmdCancel.Text = "取消";
            cmdOK.Click += delegate { Sub_OK(); };
            cmdAdd.Click += delegate { Sub_AddTmp(); };
            lstTmp.DoubleClick += delegate { Sub_OK(); };
            cmdCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lstTmp, cmdOK, cmdAdd, cmdCancel });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "打印模板-" + sBillModel;
            Sub_Display();
        }

        //模块 sBillName 登记的模板，按登记先后
        public static DataSet Fun_GetTmp(string sBillName, ref string sReturnInfo)
        {
            return new SQLHelper.ClsCN().RunProcReturn("select HItemID,HTmpName,HFileName from Xt_PrintTmp where HBillName=@p0 order by HItemID", "Xt_PrintTmp", ref sReturnInfo, ClsPub.isStrNull(sBillName));
        }

        //模板的完整路径：登记的相对路径接在 ClsPub.AppPath 下
        public static string Fun_TmpPath(DataRow oRow)
        {
            // Path.Combine returns the second argument alone when it is already rooted, so an
            // absolute path stored by Sub_AddTmp for a file outside the program folder is used as
            // it is.
            return Path.Combine(ClsPub.isStrNull(ClsPub.AppPath), ClsPub.isStrNull(oRow["HFileName"]));
        }

        //列出本模块登记的模板
        private void Sub_Display()
        {
            string sReturnInfo = "";
            DataSet ds = Fun_GetTmp(sBillName, ref sReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("读取打印模板失败！原因:" + sReturnInfo, "提示");
                return;
            }
            lstTmp.DisplayMember = "HTmpName";
            // Binding the table makes each list item a DataRowView, which Sub_OK reads; on a
            // failed query the list keeps its previous contents.
            lstTmp.DataSource = ds.Tables[0];
        }

        private void Sub_OK()
        {
            DataRowView oRow = lstTmp.SelectedItem as DataRowView;
            if (oRow == null)
            {
                MessageBox.Show("请先选择模板！", "提示");
                return;
            }
            sOpenTmp = Fun_TmpPath(oRow.Row);
            OKTag = ClsPub.Enum_OKTag.OK;
            DialogResult = DialogResult.OK;
        }

        //登记模板文件：在程序目录下的记相对路径
        private void Sub_AddTmp()
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "报表模板(*.grf)|*.grf|所有文件(*.*)|*.*";
            if (oDlg.ShowDialog() != DialogResult.OK) return;
            string sFile = oDlg.FileName;
            string sPath = ClsPub.isStrNull(ClsPub.AppPath).TrimEnd('\\', '/');
            // Only files under the program folder are shortened. Example: AppPath C:\App\ is
            // trimmed to C:\App, and file C:\App\Tmp\a.grf becomes Tmp\a.grf once the separator is
            // skipped by the +1.
            if (sPath != "" && sFile.StartsWith(sPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                sFile = sFile.Substring(sPath.Length + 1);
            }
            string sReturnInfo = "";
            // The registered template name is the file name without extension, and the stored file
            // name is the relative or absolute path from above.
            if (!new SQLHelper.ClsCN().RunProc("insert into Xt_PrintTmp (HBillName, HTmpName, HFileName) values (@p0, @p1, @p2)", ref sReturnInfo,
                ClsPub.isStrNull(sBillName), Path.GetFileNameWithoutExtension(sFile), sFile))
            {
                MessageBox.Show("新增模板失败！原因:" + sReturnInfo, "提示");
                return;
            }
            Sub_Display();
            // Selects the last entry; with rows ordered by HItemID this is the newly registered
            // template when item IDs increase.
            lstTmp.SelectedIndex = lstTmp.Items.Count - 1;
        }
    }
}
