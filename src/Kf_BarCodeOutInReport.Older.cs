/*
 * Shows barcode stock in/out records in a read-only grid, filtered by dates, material, warehouse,
 * location, batch, barcode, bill type and bill number. Load sets captions, grid layout and both
 * dates to today, and gives the shared oSumGrid its grid. Every query goes through timer1, which
 * the query button, the Enter key or the one-shot timer2 turn on. Its tick shows a wait window
 * while Display builds a quoted argument list, runs a stored procedure and binds the first
 * returned table. Export writes the columns whose headers do not start with h or H as
 * tab-separated text.
 */
#region 命名空间

using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Pub_Class;        //公共调用函数的命名空间

using DBUtility;        //数据访问类的命名空间
using DBUtility.Gy;     //公用数据语句类的命名空间
using SQLHelper;        //SQL调用函数的命名空间

using Model;            //实体的命名空间
using Model.Gy;         //出入库实体的命名空间
using BLL;              //业务逻辑的命名空间 
using BLL.Gy;           //业务逻辑的命名空间  


using gregn6Lib;        //动态报表的命名空间



#endregion

namespace WarM
{
    public partial class Kf_BarCodeOutInReport : Form
    {

        #region  定义变量

        public string ModName = "";
        /// <summary>
        /// Copied into both the window title and lblCaption by SetFormCaption during Load.
        /// </summary>
        public string ModCaption = "条码出入库记录";

        /// <summary>
        /// Shared by Display, which passes it the names of the columns to total, and by Total,
        /// which refreshes the sums. Load gives it grdMain.
        /// </summary>
        private    ClsGridListSum oSumGrid = new ClsGridListSum();                    //单据表格统计列类
 

        #endregion

        #region  初始化


        /// <summary>
        /// Only builds the controls; captions, grid setup and default dates wait until Load.
        /// </summary>
        public Kf_BarCodeOutInReport()
        {
            InitializeComponent();
        }

        //初始化表格
        private void initGrid()
        {
            // The form's Name is the layout key, the same key the default-width and save-width
            // buttons pass.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        //返回表格列
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region  查询显示

        private void cx_Click(object sender, EventArgs e)
        {
            // Only arms timer1; the query runs on its next tick, which disarms it, so repeated
            // clicks before that tick give one query.
            timer1.Enabled = true;
        }

        //设置标头
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
            // Index 0 is the first entry, "全部", so the first query passes that text as the bill
            // type.
            cmbBillType.SelectedIndex = 0;
        }
        //窗体初始化
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();

            oSumGrid.ogrdMain = this.grdMain;

            // timer2 starts enabled, so the automatic first query runs with both dates set to
            // today.
            dtpHBDate.Value = DateTime.Today;
            dtpHEDate.Value = DateTime.Today;

        }

        //单击查询按钮
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disarmed first so the timer cannot fire again while DoEvents pumps messages during
            // the query.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                DBUtility.Xt_Wait wait = new DBUtility.Xt_Wait();
                wait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                wait.Close();
                wait.Dispose();

            }
        }

        //按键
        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // 13 is Enter. KeyPreview is on, so Enter pressed in any filter box also starts a
            // query.
            if (e.KeyValue == 13) this.timer1.Enabled = true;
        }

        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.Print(true);
        }
        //预览
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }
 
        //标头
        private  void initHeadCaption()
        { 
            
             
        }
        //查询条件是不允许为空的量
        private Boolean Fun_AllowQuery()
        {
            //  查询条件是不允许为空的量

            return true;
        }
        //查询显示
        private void Display()
        {
            string ssql = "";
            ClsCN ocn = new ClsCN();
            DataSet ods = new DataSet();
            string sParam;
            sParam = "";
            ssql ="";


            
            // Each value gets a leading comma and single quotes, and its own quotes are doubled.
            // For example material O'Neil becomes ,'O''Neil'. Dates use ToShortDateString, so
            // their format follows the current culture.
            sParam = sParam + "," + "'" + dtpHBDate.Value.ToShortDateString() + "'";
            sParam = sParam + "," + "'" + dtpHEDate.Value.ToShortDateString() + "'";
            sParam = sParam + "," + "'" + txtHMater.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + txtHWHName.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + txtHSPName.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + txtHBatchNo.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + txtHBarCode.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + cmbBillType.Text.Replace("'", "''") + "'";
            sParam = sParam + "," + "'" + txtHBillNo.Text.Replace("'", "''") + "'";

            // Nine values were appended, so sParam always starts with a comma here, and this drops
            // it: ",'a','b'" becomes "'a','b'".
            if (sParam.Trim().Length > 0)
            {
                sParam = sParam.Substring(1, sParam.Length - 1);
            }

            // The values reach the procedure in this order: start date, end date, material,
            // warehouse, location, batch, barcode, bill type text, bill number.
            ods = ocn.RunProcReturn("exec h_p_Kf_BarCodeOutInReport " + sParam, "h_p_Kf_BarCodeOutInReport");

            if (ods == null)
            {
                // Appends ClsPub.sExeReturnInfo to the message.
                MessageBox.Show("没有返回任何结果,尝试再次查询！"+ClsPub.sExeReturnInfo);
            }
            else
            {

                // Only the first returned table is shown.
                grdMain.DataSource = ods.Tables[0].DefaultView;
                string sTotalCols;
                sTotalCols = "";
                // Returns the columns to total as one comma-separated string, which is split and
                // given to oSumGrid.
                sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(ods);
                string[] oField = sTotalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(oField);
                // Uses the same form-name key as initGrid and the width buttons.
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);

            }
        }
        //报表过录前
        private void ReportBeforePostRecord()
        {

        }
        //逐一打印前判断
        private void ReportFetchRecordByDataTable()
        {

        }

        #endregion
 


        #endregion


        #region    表格操作

        private void yc_Click(object sender, EventArgs e)
        {
            // The form title is both the default file name and a first line written above the
            // headers.
            DataGridViewToExcel2(grdMain, this.Text, this.Text);
        } 


        public static void DataGridViewToExcel2(DataGridView grdMain, string sText, string sBTText)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // The file is tab-separated text with an .xls extension, written in GB2312.
            dlg.Filter = "Execl文件(*.xls)|*.xls";

            dlg.FilterIndex = 0;

            dlg.RestoreDirectory = true;

            dlg.CreatePrompt = true;

            dlg.Title = "数据视图导出EXCEL文件";

            dlg.FileName = sText;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = dlg.OpenFile();

                StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));

                string str = "";

                DateTime dtStart = DateTime.Now;

                try
                {
                    //写标题

                    if (sBTText != "")
                    {
                        sw.WriteLine(sBTText);
                    }
                    bool bIsFirst = true;
                    //写标题

                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {

                        // A column is written only if its header does not start with h or H. A tab
                        // goes before each written column except the first, so headers HID, 物料, 数量
                        // give "物料\t数量".
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && bIsFirst == false)
                        {
                            str += "\t";
                        }

                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bIsFirst = false;
                            str += grdMain.Columns[i].HeaderText;
                        }
                    }

                    // Line breaks inside headers or cells are removed so each grid row stays one
                    // line in the file.
                    str = str.Replace("\n", "");
                    sw.WriteLine(str);

                    //写内容

                    for (int j = 0; j < grdMain.Rows.Count; j++)
                    {
                        string tempStr = "";

                        // Reset for each row so the first written cell gets no leading tab.
                        bIsFirst = true;

                        for (int k = 0; k < grdMain.Columns.Count; k++)
                        {

                            if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" && bIsFirst == false)
                            {
                                tempStr += "\t";
                            }

                            if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                            {
                                bIsFirst = false;


                                // A null cell becomes an empty field, which keeps the columns
                                // lined up.
                                if (grdMain.Rows[j].Cells[k].Value == null)
                                {
                                    tempStr += string.Empty;
                                }
                                else
                                {
                                    tempStr += grdMain.Rows[j].Cells[k].Value.ToString();
                                }
                            }
                        }

                        tempStr = tempStr.Replace("\n", "");

                        sw.WriteLine(tempStr);

                    }

                    sw.Close();

                    myStream.Close();

                }
                catch (Exception e)
                {
                    // Any write error is shown here, and the timing message below still appears
                    // afterwards.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    sw.Close();

                    myStream.Close();
                }

                // Elapsed milliseconds, counted from just before the title line was written.
                MessageBox.Show("将此工作表导出为excel共耗时：" + DateTime.Now.Subtract(dtStart).TotalMilliseconds.ToString() + "毫秒");


            }



        }

        #endregion

         private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs once: it turns itself off and arms timer1, which gives one automatic query
            // shortly after the form opens.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
          //横向拉大后就会奇数行和偶数行颜色一样，所以用下面刷新
        private void Total()
        {
            // Does nothing for an empty grid or a grid with no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        } 
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)        { Total();        } 
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)    { Total();        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // All grid painting is passed to Xt_BaseBillFun.GraphicsGrid.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

    }
}
