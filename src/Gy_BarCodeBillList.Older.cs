/*
 * Lists barcode records and runs record-level actions on them. At start-up, the
 * design-time-enabled timer2 opens the query-condition dialog. When that dialog returns OK, timer1
 * is enabled; its tick rebuilds the grid and calls Display. Display runs the dialog's SQL against
 * ViewName, binds the result to grdMain and refreshes the row and bill counters. The toolbar
 * actions all read rows and columns from grdMain through Fun_GetCol: delete, check and uncheck,
 * void and unvoid, print, paired print, preview and export. Display and GraphLine both read the
 * current frmCondition, so a condition dialog must exist before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using Pub_Control;
using BLL;
using gregn6Lib;
using DAL;
using DBUtility;

namespace WarM
{
    public partial class Gy_BarCodeBillList : Form
    {
        /// <summary>
        /// Display and GraphLine read this dialog's SQL text, frozen-column box and view combo.
        /// Load, cx_Click and timer2_Tick each replace it with a new instance, so the grid always
        /// follows the most recently opened dialog.
        /// </summary>
        public frmBillQueryCondition_New frmCondition = null;
        public const String ModName = "3302"; //单据
        public const String ModRightName = "Gy_BarCodeBillList";    //权限
        /// <summary>
        /// Sub_DeleteBill checks this right before deleting.
        /// </summary>
        public const String ModRightNameEdit = "Gy_BarCodeBillList_Edit";    //权限
        /// <summary>
        /// Both Sub_CheckBill and Sub_AbandonCheck require this right.
        /// </summary>
        public const String ModRightNameCheck = "Gy_BarCodeBillList_Check";    //权限
        public const String ModRightNameClose = "Gy_BarCodeBillList_Close";    //权限
        /// <summary>
        /// zf_Click and fzf_Click both require this right.
        /// </summary>
        public const String ModRightNameDelete = "Gy_BarCodeBillList_Delete";    //权限
        /// <summary>
        /// dy2_Click sets selectRow and selectRow2 to the positions of each printed pair (0 and 1,
        /// then 2 and 3, and so on) just before it calls Sub_SetReport.
        /// </summary>
        public int selectRow = 0;
        public int selectRow2 = 0;
        /// <summary>
        /// Sub_SetReport builds this report object; yl_Click, dy_Click and dy2_Click call Print or
        /// PrintPreview on it only after that call.
        /// </summary>
        private GridppReport Report;
        private int CurRows = 0;
        /// <summary>
        /// Passed to the condition dialog and used as the table name when Display runs the query.
        /// </summary>
        public String ViewName = "h_v_IF_BarCodeBillList";
        public String ModCaption = "条码档案列表";

        public Gy_BarCodeBillList()
        {
            InitializeComponent();
        }

        // 初始化GRID
        private void initGrid()
        {
            // Column setup is delegated to the shared helper, keyed by the form name.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);            
        }

        private void Display()
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DataSet myDs;
            String strSql = "";
            String strGlideSql = "";           
            // If the condition holds no SQL text, nothing is queried and the grid keeps its
            // current contents.
            if (frmCondition.SqlStr.Trim().Length == 0)
                return;

            // strGlideSql is empty, so the statement is the condition SQL followed by a sort on
            // 条码编号.
            strSql = frmCondition.SqlStr + strGlideSql + " order by 条码编号  ";
            myDs = cn.RunProcReturn(strSql, ViewName, ref ClsPub.sExeReturnInfo);
            // A null DataSet means the query failed. The message appends the helper's return info
            // so the cause is visible.
            if (myDs == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = myDs.Tables[0].DefaultView;

            // The frozen-column count is parsed from the dialog's text box, and the combo text
            // selects the display mode. GraphLine runs only after binding so the counters match
            // the new rows.
            int j = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            String strView = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, Name, strView, j);
            GraphLine();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each tick run once. sx_Click and timer2_Tick
            // re-enable it to request a reload, which then runs after the click or dialog has
            // returned.
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e) //关闭
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e) //刷新
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e) //显示单据
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
        }

        private int Fun_GetCol(string sCol)
        {
            // Finds a column's index in grdMain by its name. Every action uses it to locate
            // columns such as hmainid and 条码编号.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void Gy_BarCodeBillList_Load(object sender, EventArgs e)
        {
            // Creates an initial dialog so frmCondition is never null when Display or GraphLine
            // run. Data loading is left to timer2.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e) //查询
        {
            // A fresh dialog is used on each query. Here Display is called directly, whereas
            // timer2 goes through timer1, which also re-runs initGrid.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, this.ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Setting Tag to an empty string lets callers call Tag.ToString() safely and treat
            // anything but "OK" as cancel.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sc_Click(object sender, EventArgs e) //删除
        {
            this.Sub_DeleteBill();
        }

        /// <summary>
        /// Deletes every selected row by its hmainid after a permission check and a confirmation.
        /// An id of 0, a record that is missing, a thrown exception or a false result all stop the
        /// loop at that row. Rows already deleted stay deleted, and only the exception path reloads
        /// the grid. The success message and reload happen only when every selected row passes.
        /// </summary>
        private void Sub_DeleteBill() //删除
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
                return;

            long id = 0;
            if (grdMain.CurrentRow == null)
                return;
            if (MessageBox.Show("确定要删除所选单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    id = ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                    if (id == 0)
                        return;
                    ClsGy_BarCodeBill_View odel = new ClsGy_BarCodeBill_View();
                    ClsGy_BarCodeBill_Ctl ctl = new ClsGy_BarCodeBill_Ctl();
                    // GetInfoByID confirms the record exists before the delete is attempted.
                    if (odel.GetInfoByID(id))
                    {
                        try
                        {
                            ctl.DeleteByID(id);
                        }
                        catch (Exception)
                        {
                            // Any exception from DeleteByID is reported as the barcode already
                            // being in use, using that row's 条码编号.
                            MessageBox.Show("删除失败，条码" + grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value?.ToString() + "已被使用", "提示");
                            Display();
                            return;
                        }

                        // A false result shows sExeReturnInfo and stops without reloading the
                        // grid.
                        if (!ctl.DeleteByID(id))
                        {
                            MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("单据未找到！", "提示");
                        return;
                    }
                }
            }
            else
                return;
            MessageBox.Show("删除成功！", "提示");
            Display();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The designer enables timer2, so it fires once shortly after the form loads and opens
            // the condition dialog automatically. Disabling it first stops the dialog from
            // reopening.
            timer2.Enabled = false;
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, this.ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                // The load is handed to timer1 rather than done here, so initGrid runs again
                // before Display.
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e) //保存列宽
        {
            // Stores the current column layout under the form name; mrlk_Click restores the
            // default layout for the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        private void GraphLine()
        {
            int i, j;
            i = Fun_GetCol("hmainid");
            j = Fun_GetCol("hsubid");
            string s = frmCondition.cmbHComplete.Text;
            long lCount = 0;
            // The helper receives the hmainid and hsubid column positions and the display mode,
            // and returns through lCount the number of bills shown. lbljl instead shows the raw
            // grid row count.
            Xt_BaseBillFun.GraphLine(grdMain, i, j, s, ref lCount);
            lbldj.Text = "查询出 " + lCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill(); //审核
        }

        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;

            long id = 0;
            if (grdMain.CurrentRow == null)
                return;
            // Only the current row is checked, not the whole selection.
            id = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (id == 0)
                return;

            ClsGy_ICBomBill odel = new ClsGy_ICBomBill();
            // The bill is loaded first; a non-empty HChecker means it is already checked and is
            // refused. The grid is not reloaded afterwards.
            if (odel.ShowBill(id, ref ClsPub.sExeReturnInfo))
            {
                if (odel.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (odel.CheckBill(id, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;

            long id = 0;
            if (grdMain.CurrentRow == null)
                return;
            // Mirrors Sub_CheckBill: only the current row is used.
            id = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (id == 0)
                return;

            ClsGy_ICBomBill odel = new ClsGy_ICBomBill();
            if (odel.ShowBill(id, ref ClsPub.sExeReturnInfo))
            {
                // Here an empty HChecker means the bill is not checked, so there is nothing to
                // undo.
                if (odel.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (odel.AbandonCheck(id, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck(); //反审核
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Gy_OpenTmp lets the user pick a template for ModName. Only on OK is the report built
            // and previewed. The one-second Sleep blocks the UI thread.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = Gy_BarCodeBillList.ModName;
            frm.sBillModel = this.ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(false);
                System.Threading.Thread.Sleep(1000);
            }
        }

        private void ReportBeforePostRecord()//报表绑定  表头
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
            }
        }

        private void ReportFetchRecordByDataTable()//报表绑定  表体
        {
            try
            {
                DataTable myDT = new DataTable();

                // Fills the report body from grdMain, passing the position of the 选择 column to the
                // helper.
                BLL.Utility.FillRecordToReport_Sel(this.Report,
                          grdMain, myDT, this.Fun_GetCol("选择"));
            }

            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            //绘制网格线;
          GraphicsGrid();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_BarCodeBill_Ctl duo = new DAL.ClsGy_BarCodeBill_Ctl();
            string hid = "";
            string bid = "";

            // The barcodes are collected before the template dialog opens. With barcodes A and B
            // selected, hid becomes ",A,B", and Substring(1) later strips the leading comma to
            // give "A,B".
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                hid = hid + "," + ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[Fun_GetCol("条码编号")].Value);
            }

            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = Gy_BarCodeBillList.ModName;
            frm.sBillModel = this.ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(false);
                System.Threading.Thread.Sleep(1000);
            }

            // Print counts are updated only when a template was chosen and at least one row was
            // selected.
            if (frm.OKTag == ClsPub.Enum_OKTag.OK && hid.Length > 0)
                duo.Set_EPrintQty(hid.Substring(1)); 
        }

        //连打
        private void dy2_Click(object sender, EventArgs e)
        {
            // Prints the selected rows in pairs: the extra i++ in the body makes the loop step by
            // 2. With 5 rows selected, i takes the values 0, 2 and 4. The report is rebuilt and
            // printed once per pair, and each printed barcode's print count is updated.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            DAL.ClsGy_BarCodeBill_Ctl duo = new DAL.ClsGy_BarCodeBill_Ctl();
            
            frm.sBillName = Gy_BarCodeBillList.ModName;
            frm.sBillModel = this.ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    selectRow2 = i + 1;
                    Sub_SetReport(frm.sOpenTmp);
                    Report.Print(false);
                    duo.Set_PrintQty(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value));
                    // When selectRow2 passes the last index, as with the last of an odd number of
                    // rows, the pair has no second barcode and only one count is updated.
                    if (selectRow2 > this.grdMain.SelectedRows.Count - 1)
                    { }
                    else
                        duo.Set_PrintQty(ClsPub.isStrNull(this.grdMain.SelectedRows[i + 1].Cells[Fun_GetCol("条码编号")].Value));
                    System.Threading.Thread.Sleep(1000);
                    i++;    //连打两个标签
                } 
            }  
        }

        /// <summary>
        /// Writes the grid as tab-separated text with a .xls extension in GB2312 encoding. An
        /// optional title line comes first, then a header line and one line per row. Columns whose
        /// header starts with h or H are skipped. The elapsed time is shown after the write.
        /// </summary>
        public static void DataGridViewToExcel2(DataGridView grdMain,string sText,string sBTText)
        {   
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "Execl文件(*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            // CreatePrompt asks the user before creating a file that does not exist yet.
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "数据视图导出EXCEL文件";
            saveFileDialog.FileName = sText;

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Stream myStream;
                myStream = saveFileDialog.OpenFile();

                System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
                string str = "";
                DateTime bg = DateTime.Now;
                try
                {
                    #region 写标题
                    if (sBTText != "")
                    {
                        sw.WriteLine(sBTText);
                    }
                    // bFg stays true until the first column has been written on the line, so a tab
                    // goes before every written column except the first. Headers hmainid, 条码编号, 数量
                    // give "条码编号\t数量".
                    bool bFg = true;
                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && !bFg)
                        {
                            str += "\t";
                        }
                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bFg = false;
                            str += grdMain.Columns[i].HeaderText;
                        }

                    }
                    // Newlines are removed so each header or record stays on a single text line.
                    str = str.Replace("\n", "");
                    sw.WriteLine(str);
                    #endregion 写标题结束

                    //开始写内容
                    for (int iRow = 0; iRow < grdMain.Rows.Count; iRow++)
                    {
                        string str1 = "";
                        bFg = true;

                        for (int i = 0; i < grdMain.Columns.Count; i++)
                        {
                            if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && !bFg)
                            {
                                str1 += "\t";
                            }
                            if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                            {
                                bFg = false;
                                // Null cells are written as empty fields, which keeps the columns
                                // aligned.
                                if (grdMain.Rows[iRow].Cells[i].Value == null)
                                {
                                    str1 += string.Empty;
                                }
                                else
                                {
                                    str1 += grdMain.Rows[iRow].Cells[i].Value.ToString();
                                }
                            }
                        }
                        str1 = str1.Replace("\n", "");
                        //写入Excel文件
                        sw.WriteLine(str1);
                    }

                    sw.Close();
                    myStream.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                MessageBox.Show("将此工作表导出为excel共耗时：" + DateTime.Now.Subtract(bg).TotalMilliseconds + "毫秒");
            }

        }

        private void yc_Click(object sender, EventArgs e)
        {
            // The form title serves as both the default file name and the title line.
            DataGridViewToExcel2(grdMain, this.Text, this.Text);          
        }
    
        private void zf_Click(object sender, EventArgs e)
        {
            // Voids each selected barcode. Rows whose HMaterID is 0 are skipped silently. The
            // first failure stops the remaining rows, and the grid is not reloaded. The success
            // message is shown even if every row was skipped.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;

            if (grdMain.CurrentRow == null)
                return;

            DAL.ClsGy_BarCodeBill_Ctl duo = new DAL.ClsGy_BarCodeBill_Ctl();
            if (MessageBox.Show("确定要作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                for (var i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) !=0)
                    if (!duo.Cancelltion(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                    {
                        MessageBox.Show("作废失败！", "提示");
                        return;

                    }

                }
                MessageBox.Show("作废成功！", "提示");
                return;

            }
        }

        private void fzf_Click(object sender, EventArgs e)
        {
            // Mirrors zf_Click with UnCancelltion: the same permission, the same skip on a zero
            // HMaterID, and the same stop on the first failure.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;

            if (grdMain.CurrentRow == null)
                return;

            DAL.ClsGy_BarCodeBill_Ctl duo = new DAL.ClsGy_BarCodeBill_Ctl();
            if (MessageBox.Show("确定要反作废所选条码？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                for (var i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    if (ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("HMaterID")].Value) != 0)
                        if (!duo.UnCancelltion(ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("条码编号")].Value)))
                        {
                            MessageBox.Show("反作废失败！", "提示");
                            return;

                        }

                }
                MessageBox.Show("反作废成功！", "提示");
                return;

            }
        }

    }
}
