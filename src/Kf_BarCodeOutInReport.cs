/*
 * Runs the barcode in/out record report. On load the form sets its caption, prepares the grid,
 * sets both dates to today and fills the bill-type list from a stored procedure. The Query button,
 * the Enter key and the one-shot timer2 all enable timer1, and its tick runs Display. Display
 * passes the filter values as positional arguments to a second stored procedure, binds the first
 * result table to grdMain and tells oSumGrid which columns to total. Export writes the grid as
 * tab-separated text, and print or preview loads a report template each time.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SQLHelper;
using DAL;
using WarM;
using BLL;
using DBUtility;
using Pub_Class;
using gregn6Lib;


namespace WarM
{
    public partial class Kf_BarCodeOutInReport : Form
    {
        public Kf_BarCodeOutInReport()
        {
            InitializeComponent();
        }

        #region 属性相关
        /// <summary>
        /// Names the .grf template file that Sub_SetReport loads from the Tmp folder.
        /// </summary>
        public string ModName = "";
        public string ModCaption = "条码出入库记录";
        /// <summary>
        /// Holds the grid totals. Load binds it to grdMain, and Display rebuilds its sum-column
        /// list after every query.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        #endregion

        /// <summary>
        /// SetFormCaption selects index 0 of cmbBillType, which works only because the designer
        /// already put "全部" in the list. Sub_AddBillTypeList then replaces the items and selects
        /// "全部" by text.
        /// </summary>
        private void Kf_BarCodeOutInReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            dtpHBDate.Value = System.DateTime.Today;
            dtpHEDate.Value = System.DateTime.Today;

            Sub_AddBillTypeList();
        }

        #region 设置页面信息

        //获取单据类型
        private void Sub_AddBillTypeList()
        {
            ClsCN pCn = new ClsCN();
            DataSet dsPara = new DataSet();

            dsPara = pCn.RunProcReturn("exec h_p_WMS_BarCodeReport_BillType ", "h_p_WMS_BarCodeReport_BillType");
            // The null check comes first, so Tables[0] is read only when a DataSet came back. On
            // failure the combo keeps its designer item "全部".
            if (dsPara == null || dsPara.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取单据类型失败");
                return;
            }

            // "全部" is re-added first so it stays at index 0. Display sends the combo text as-is,
            // so choosing it passes the literal "全部" as the bill-type argument.
            cmbBillType.Items.Clear();
            cmbBillType.Items.Add("全部");
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                cmbBillType.Items.Add(ClsPub.isStrNull(dsPara.Tables[0].Rows[i]["HBillTypeName"]));
            }
            cmbBillType.Text = "全部";
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            this.lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
            cmbBillType.SelectedIndex = 0;
        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        private void initHeadCaption()
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning timer1 off first makes each request run one query, even though several
            // triggers only set Enabled.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();//初始化表格
                // DoEvents lets the wait window paint before Display blocks the UI thread with the
                // database call.
                Xt_Wait FrmWait = new Xt_Wait();
                FrmWait.Show();
                Application.DoEvents(); //显示等待窗口

                Display();
                Application.DoEvents();

                FrmWait.Close();
                FrmWait.Dispose();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is enabled at design time, so it fires once after the form shows and starts
            // the first query through timer1.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);//实现行变色
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        //汇总
        private void Total()
        {
            // With no rows or no columns there is nothing to total, so oSumGrid is left untouched.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        #endregion

        #region 页面表格事件相关
        //获取表格具体某列
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion

        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter in any filter box starts a query.
            if (e.KeyValue == (int)Keys.Enter)
                timer1.Enabled = true;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths and layout under this form's Name. mrlk restores the
            // default under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void cx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        //显示数据
        private void Display()
        {
            ClsCN pCn = new ClsCN();
            DataSet dsPara = new DataSet();

            //数据筛选条件
            string strCond = "";
            // Each value becomes ,'value' and embedded single quotes are doubled, so O'B is sent
            // as 'O''B'. The dates use the current culture's short date format.
            strCond = strCond + ",'" + dtpHBDate.Value.ToShortDateString() + "'"; //单据开始日期
            strCond = strCond + ",'" + dtpHEDate.Value.ToShortDateString() + "'"; //单据截止日期
            strCond = strCond + ",'" + cmbBillType.Text.Replace("'", "''") + "'"; //单据类型名称
            strCond = strCond + ",'" + txtHBillNo.Text.Replace("'", "''") + "'";                  //单据号    
            strCond = strCond + ",'" + txtHBarCode.Text.Replace("'", "''") + "'"; //条码编号
            strCond = strCond + ",'" + txtHMater.Text.Replace("'", "''") + "'"; //物料
            strCond = strCond + ",'" + txtHBatchNo.Text.Replace("'", "''") + "'"; //批号
            strCond = strCond + ",'" + txtHWHName.Text.Replace("'", "''") + "'"; //仓库名称
            strCond = strCond + ",'" + txtHSPName.Text.Replace("'", "''") + "'"; //仓位名称
            strCond = strCond + ",'" + txtHSourceBillNo.Text.Replace("'", "''") + "'"; //源单单号
            strCond = strCond + ",'" + txtHMaker.Text.Replace("'", "''") + "'"; //制单人
            if (strCond.Trim().Length > 0)
            {
                // Drops the leading comma. For example ",'a','b'" becomes "'a','b'". strCond is
                // never empty here, so the check always passes. The eleven arguments must stay in
                // the procedure's parameter order.
                strCond = strCond.Substring(1, strCond.Length - 1);
            }

            dsPara = pCn.RunProcReturn("exec h_p_Kf_BarCodeOutInReport_New " + strCond, "h_p_Kf_BarCodeOutInReport_New");

            // Only a null DataSet is rejected. An empty first table is still bound, which shows an
            // empty grid.
            if (dsPara == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            grdMain.DataSource = dsPara.Tables[0].DefaultView;

            string sTotalCols;
            sTotalCols = "";
            // GetTotalCols returns a comma-separated list, which is split and given to oSumGrid as
            // the columns to sum.
            sTotalCols = Gy_BaseFun.GetTotalCols(dsPara);
            string[] sSumColIndexs = sTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sSumColIndexs);

            // Formatting runs first, then the saved widths and format for this form are applied on
            // top of it.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);//格式化显示
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);    //表格列宽/格式

        }


        #region 导出按钮及具体功能 yc_Click

        //导出按钮及具体功能 yc_Click
        private void yc_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        /// <summary>
        /// Writes plain tab-separated text in GB2312 under an .xls name. An optional title line
        /// comes first, then the header row, then one line per grid row. Columns whose header
        /// starts with h or H are left out. For example, headers HID, 物料 and 数量 give the line
        /// "物料\t数量".
        /// </summary>
        public static void DataGridViewToExcel2(System.Windows.Forms.DataGridView grdMain, string sText, string sBTText)
        {
            System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Execl文件(*.xls)|*.xls";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            dlg.CreatePrompt = true;
            dlg.Title = "数据视图导出EXCEL文件";
            dlg.FileName = sText;   //导出文件文件名
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Stream myStream;
                myStream = dlg.OpenFile();
                StreamWriter stOut = new StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
                string sValue = "";
                DateTime d1 = System.DateTime.Now;
                try
                {
                    // Write the headers.
                    if (sBTText != "")
                    {
                        stOut.WriteLine(sBTText);
                    }
                    Boolean bStart;
                    bStart = true;
                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {
                        // A tab goes before a column only when it is exported and an earlier
                        // column was already written. Without bStart, a hidden first column would
                        // leave a leading tab.
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && !bStart)
                        {
                            sValue = sValue + "\t";
                        }
                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bStart = false;
                            sValue = sValue + grdMain.Columns[i].HeaderText;
                        }
                    }
                    sValue = sValue.Replace("\n", "");
                    stOut.WriteLine(sValue);
                    // Write the rows.
                    for (int j = 0; j < grdMain.Rows.Count; j++)
                    {
                        string sBuffer = "";
                        bStart = true;
                        for (int i = 0; i < grdMain.Columns.Count; i++)
                        {
                            if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && !bStart)
                            {
                                sBuffer = sBuffer + "\t";
                            }
                            if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                            {
                                bStart = false;
                                // A null cell is written as an empty field, so the columns stay
                                // aligned.
                                if (grdMain.Rows[j].Cells[i].Value == null)
                                {
                                    sBuffer = sBuffer + string.Empty;
                                }
                                else
                                {
                                    sBuffer = sBuffer + grdMain.Rows[j].Cells[i].Value.ToString();
                                }
                            }
                        }
                        // Line breaks inside cell text are removed, so each grid row stays on one
                        // output line.
                        sBuffer = sBuffer.Replace("\n", "");
                        stOut.WriteLine(sBuffer);
                    }
                    stOut.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    stOut.Close();
                    myStream.Close();
                }
                // The elapsed time is measured from just after the file was opened. It is also
                // shown after an error that the catch block already reported.
                MessageBox.Show("将此工作表导出为excel共耗时：" + System.DateTime.Now.Subtract(d1).TotalMilliseconds.ToString() + "毫秒");
            }
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // The 导出 button goes through Gy_BaseFun.DataToExcel. The 引出 button uses
            // DataGridViewToExcel2 above.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        #endregion

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void view_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh report object through Sub_SetReport before previewing it.
            Sub_SetReport();
            Report.PrintPreview(true);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.Print(true);
        }

        #region 报表相关

        //加载本窗体的固定报表模板，挂上本窗体的报表事件
        private void Sub_SetReport()
        {
            // The template path is AppPath\Tmp\ModName.grf. Both event handlers attached below
            // have empty bodies, so the template gets no records from this form.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "\\Tmp\\" + ModName + ".grf");
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
        }

        private void ReportFetchRecordByDataTable()
        {
        }
        #endregion
    }
}
