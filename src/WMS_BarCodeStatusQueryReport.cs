/*
 * Shows a barcode query report: the user filters by date range, bill type and several text fields,
 * and the matching rows from a stored procedure are shown in one grid. Queries never run straight
 * from a click or key; they enable timer1, and its tick turns itself off and calls Display, which
 * builds a positional, quoted argument list for the procedure. timer2 starts enabled and hands off
 * to timer1 once, so a first query runs by itself shortly after the form opens. grdMain is the
 * state every part shares: the layout helpers key it by the form's Name, oSumGrid is bound to it
 * at load and totals its columns, and two export paths read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

using System.Windows.Forms;
using SQLHelper;
using gregn6Lib;
using DBUtility;
using Pub_Class;
namespace WarM
{
    public partial class WMS_BarCodeStatusQueryReport : Form
    {
        #region 参数
        /// <summary>
        /// Sub_SetReport builds the report template path from this value, under the Tmp folder of
        /// the application path; nothing in this form assigns it.
        /// </summary>
        public string ModName = "";
        /// <summary>
        /// SetFormCaption copies this into the window title and the caption label, and both export
        /// buttons then use this.Text as the file name and title.
        /// </summary>
        public string ModCaption = "条码异常查询";
        /// <summary>
        /// Totals the numeric columns of grdMain; Display rebuilds its column list after each
        /// query, and Total refreshes the sums.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        #endregion

        #region------------------
        #region---------------------
        /// <summary>
        /// Only builds the controls; the bill types and defaults are loaded later, in the Load
        /// event.
        /// </summary>
        public WMS_BarCodeStatusQueryReport()
        {
            InitializeComponent();
        }
        #region---------------------
        #region
        private void initGrid()
        {
            // The shared helper is keyed by this.Name, so each report form keeps its own grid
            // settings.
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        /// <summary>
        /// 获取指定列的序
        /// </summary>
        /// <param name="sCol">列名</param>
        /// <returns>返回现显的列的创建的顺序</returns>
        private int Fun_GetCol(string sCol)
        {

            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion

        #region 关闭按钮的功能
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region 查询按钮
        /// <summary>
        /// Enabling timer1 defers the query to timer1_Tick, so the click handler returns before the
        /// slow work starts.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }
        #endregion

        #region 窗体 运行后，第一步触发窗体自动运行的事件
        /// <summary>
        /// cmbBillType holds only the designer's "全部" item at this point, so index 0 selects it.
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
            cmbBillType.SelectedIndex = 0;
        }
        /// <summary>
        /// dtpHBDate and dtpHEDate both default to today, so a first query covers a single day
        /// unless the user changes them.
        /// </summary>
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            this.oSumGrid.ogrdMain = grdMain;
            dtpHBDate.Value = DateTime.Today;
            dtpHEDate.Value = DateTime.Today;
            Sub_AddBillTypeList();
        }
        #endregion

        #region 得到单据类型
        /// <summary>
        /// On a null result or no rows it shows a message and returns early, which leaves the
        /// designer's single "全部" item in place.
        /// </summary>
        private void Sub_AddBillTypeList()
        {
            ClsCN theCN = new ClsCN();
            DataSet ds;
            ds = theCN.RunProcReturn("exec h_p_WMS_BarCodeReport_BillType ", "h_p_WMS_BarCodeReport_BillType");
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取单据类型失败");
                return;
            }
            // "全部" is re-added first, so it stays at index 0 ahead of the HBillTypeName values
            // that the procedure returns.
            cmbBillType.Items.Clear();
            cmbBillType.Items.Add("全部");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                cmbBillType.Items.Add(ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBillTypeName"]));
            }
            cmbBillType.Text = "全部";
        }
        #endregion
        #region book 运行时的动作
        /// <summary>
        /// 计时器触发后即被关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes each enable run the query once; otherwise the
            // query would repeat on every interval.
            timer1.Enabled = false;

            if (Fun_AllowQuery())
            {
                initGrid();

                // DoEvents lets the wait window paint before Display blocks the UI thread with the
                // database call.
                Xt_Wait frmWait = new Xt_Wait();
                frmWait.Show();
                Application.DoEvents();

                //这里是我们要定义你想完成的过程

                Display();
                Application.DoEvents();

                frmWait.Close();
                frmWait.Dispose();
            }

        }
        #endregion

        #region 按回车直接触发查询
        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, the form gets Enter from any filter box.
            if (e.KeyValue == (int)Keys.Enter)
                timer1.Enabled = true;
        }
        #endregion

        #region 列表默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column widths that the shared helper keeps for this form's
            // Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);

        }
        #endregion

        #region 保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under this form's Name, and initGrid reapplies them.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }
        #endregion

        #region 打印
        private void dy_Click(object sender, EventArgs e)
        {
            // Sub_SetReport creates a new report object on each call, so the event handlers are
            // attached to that new object.
            Sub_SetReport();
            this.Report.Print(true);
        }
        #endregion

        #region 图片预览
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            this.Report.PrintPreview(true);
        }
        #endregion

        #region 一些初始化界面缺省上来显示的公共部分
        /// <summary>
        /// 可放置一些初始界面显示的屏幕信息
        /// </summary>
        private void initHeadCaption()
        {
        }
        #endregion

        #endregion

        #region 
        /// <summary>
        /// Always returns true, so every timer tick goes on to run the query.
        /// </summary>
        private bool Fun_AllowQuery()
        {
            return true;
        }
        /// <summary>
        /// 主要用于查询过程
        /// </summary>
        private void Display()
        {

            ClsCN theCN = new ClsCN();
            DataSet ds = new DataSet();
           
 
            // The arguments are positional and must keep the procedure's order: begin date, end
            // date, bill type, bill no, barcode, material, batch, warehouse, position, source bill
            // no, maker.
            string sParam = "";
 
            // ToShortDateString follows the current culture's short date format, so the procedure
            // receives the date in that format.
            sParam += ",'" + dtpHBDate.Value.ToShortDateString() + "'";
            sParam += ",'" + dtpHEDate.Value.ToShortDateString() + "'";
            // Every text value is wrapped in single quotes with any embedded quote doubled, e.g.
            // A'B is sent as 'A''B'. The bill type goes by its display text, so "全部" reaches the
            // procedure as literal text.
            sParam += ",'" + cmbBillType.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHBillNo.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHBarCode.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHMater.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHBatchNo.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHWHName.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHSPName.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHSourceBillNo.Text.Replace("'", "''") + "'";
            sParam += ",'" + txtHMaker.Text.Replace("'", "''") + "'";
          
            // Eleven values are always appended, so this branch always runs. Substring(1) drops
            // only the leading comma, e.g. ",'x','y'" becomes "'x','y'".
            if (sParam.Trim().Length > 0)
            {
                sParam = sParam.Substring(1, sParam.Length - 1);
            }
            ds = theCN.RunProcReturn("exec h_p_WMS_BarCodeStatusQuery_New " + sParam, "h_p_WMS_BarCodeStatusQuery_New");
            // On a null result the message adds ClsPub.sExeReturnInfo, and the grid keeps the
            // empty layout that initGrid left.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
               
            }
            else
            {
                // The DataSource must be bound first, because the column lists and the layout
                // calls below need the columns that exist only after binding.
                grdMain.DataSource = ds.Tables[0].DefaultView;
                String allcolname = "";
                // GetTotalCols returns one comma-separated string of the columns to sum; it is
                // split on commas to give oSumGrid its array.
                allcolname = Gy_BaseFun.GetTotalCols(ds);

                string[] array = allcolname.Split(System.Convert.ToChar(","));   //字符串的分离
                this.oSumGrid.BuildTotalCols(array);

                // Applies this form's saved display settings to the newly bound columns, then
                // GetGrid reloads its stored grid state.
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);

    
            }



        }

        //加载本窗体的固定报表模板，挂上本窗体的报表事件
        private void Sub_SetReport()
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath + "\Tmp\" + ModName + ".grf".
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

        #region
        /// <summary>
        /// The "引出" button passes the form title as both the suggested file name and the first line
        /// of the file.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel2(grdMain, this.Text, this.Text);
            return;
        }
        /// <summary>
        /// Writes tab-separated text in GB2312 under an .xls name: an optional title line, then a
        /// header line, then one line per grid row.
        /// </summary>
        public static void DataGridViewToExcel2(DataGridView grdMain, string sText, string sBTText)
        {
            System.IO.Stream myStream;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl文件(*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "数据视图导出EXCEL文件";
            saveFileDialog.FileName = sText;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //以下几行是创建要写入文件的变量
                myStream = saveFileDialog.OpenFile();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
                string columnTitle = "";
                DateTime d1 = System.DateTime.Now;

                try
                {
                    //写入标题  
                    if (sBTText != "")
                    {
                        // The title line is written only when sBTText is not empty.
                        sw.WriteLine(sBTText);
                    }
                    //写入列标题  

                    bool bisFrist = true;
                    for (int i = 0; i < grdMain.ColumnCount; i++)
                    {
                        // A column whose header starts with h or H is skipped in both the header
                        // and the data lines. A tab goes before each kept column except the first,
                        // e.g. headers Code, HID, Name give "Code\tName".
                        if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" &&
                            bisFrist == false)
                        {
                            columnTitle += "\t";
                        }

                        if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                        {
                            bisFrist = false;
                            columnTitle += grdMain.Columns[i].HeaderText;
                        }
                    }
                    // Only "\n" is removed, so each header or row stays on one line of the file.
                    columnTitle = columnTitle.Replace("\n", "");    //去掉换行符 
                    sw.WriteLine(columnTitle);
                    //写入列内容  
                    for (int j = 0; j < grdMain.Rows.Count; j++)
                    {
                        string columnValue = "";
                        bisFrist = true;
                        for (int k = 0; k < grdMain.Columns.Count; k++)
                        {
                            if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" &&
                                bisFrist == false)
                            {
                                columnValue += "\t";
                            }

                            if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                            {
                                bisFrist = false;

                                // A null cell adds nothing, but its column still keeps its tab, so
                                // the columns stay aligned.
                                if (grdMain.Rows[j].Cells[k].Value == null)
                                {
                                    columnValue += String.Empty;
                                }
                                else
                                {
                                    columnValue += grdMain.Rows[j].Cells[k].Value.ToString();
                                }
                            }

                        }
                        columnValue = columnValue.Replace("\n", "");    //去掉换行符   
                        sw.WriteLine(columnValue);

                    }
                    sw.Close();
                    myStream.Close();
                }

                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                // The time is measured from just before the title line is written and is shown in
                // milliseconds.
                System.DateTime dNow = System.DateTime.Now;
                TimeSpan ts = dNow.Subtract(d1);
                MessageBox.Show("将此工作表导出为excel共耗时：" + ts.TotalMilliseconds.ToString() + "毫秒");
            }
        }
        #endregion

        #region
        /// <summary>
        /// timer2 is enabled in InitializeComponent, so this runs once after the form opens, turns
        /// itself off and starts the first query through timer1.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        #endregion

        #region --------求和------
        private void Total()
        {
            // Totals are refreshed only when the grid has both rows and columns; SetGridsum runs
            // before Total.
            if ((grdMain.Rows.Count > 0) && grdMain.ColumnCount > 0)
            {
              
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
             
            }

        }
        #region--------行单击 ------------------
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each mouse-up on a cell refreshes the totals.
            Total();
        }
        #endregion

        #region ------------列宽改变--------------------
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Each column width change refreshes the totals as well.
            Total();
        }
        #endregion

        #region------Gridview画线--------------------
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the grid, drawing through the shared helper.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        #endregion

        #endregion
        private void dc_Click(object sender, EventArgs e)
        {
            // The "导出" button uses the shared DataToExcel export, not DataGridViewToExcel2.
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
            return;
        }
        #endregion
        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets KeyPreview so Enter in any filter box reaches the form's KeyUp handler, enables
        /// timer2, and places all filter inputs in groupBox1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WMS_BarCodeStatusQueryReport));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.view = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBillType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHSPName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHWHName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHMater = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBatchNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBarCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHSourceBillNo = new System.Windows.Forms.TextBox();
            this.txtHMaker = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            //dc
            //
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(35, 42);
            this.dc.Text = "导出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.ToolTipText = "导出";
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.yl,
            this.toolStripSeparator4,
            this.dy,
            this.view,
            this.toolStripSeparator2,
            this.cx,
            this.toolStripSeparator1,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1138, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "引出";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 42);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // view
            // 
            this.view.AutoSize = false;
            this.view.Image = ((System.Drawing.Image)(resources.GetObject("view.Image")));
            this.view.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.view.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(35, 42);
            this.view.Text = "预览";
            this.view.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.view.Visible = false;
            this.view.Click += new System.EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator2.Visible = false;
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 42);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 44);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 44);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1138, 41);
            this.pPic.TabIndex = 17;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(152, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "ReportTemplet";
            //
            //txtHBillNo
            //
            this.txtHBillNo.Location = new System.Drawing.Point(804, 14);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(122, 21);
            this.txtHBillNo.TabIndex = 65;
            //
            //label8
            //
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(752, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 64;
            this.label8.Text = "单据号：";
            //
            //cmbBillType
            //
            this.cmbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillType.FormattingEnabled = true;
            this.cmbBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbBillType.Items.AddRange(new object[] {
            "全部"});
            this.cmbBillType.Location = new System.Drawing.Point(993, 14);
            this.cmbBillType.Name = "cmbBillType";
            this.cmbBillType.Size = new System.Drawing.Size(122, 20);
            this.cmbBillType.TabIndex = 62;
            //
            //label10
            //
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(931, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 63;
            this.label10.Text = "单据类型：";
            //
            //dtpHBDate
            //
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(79, 14);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHBDate.TabIndex = 59;
            //
            //dtpHEDate
            //
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(79, 40);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHEDate.TabIndex = 61;
            //
            //label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(17, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 58;
            this.label5.Text = "开始日期：";
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(17, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 60;
            this.label6.Text = "结束日期：";
            //
            //txtHSPName
            //
            this.txtHSPName.Location = new System.Drawing.Point(429, 40);
            this.txtHSPName.Name = "txtHSPName";
            this.txtHSPName.Size = new System.Drawing.Size(122, 21);
            this.txtHSPName.TabIndex = 57;
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(383, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 56;
            this.label3.Text = "仓 位：";
            //
            //txtHWHName
            //
            this.txtHWHName.Location = new System.Drawing.Point(429, 14);
            this.txtHWHName.Name = "txtHWHName";
            this.txtHWHName.Size = new System.Drawing.Size(122, 21);
            this.txtHWHName.TabIndex = 55;
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(383, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 54;
            this.label2.Text = "仓 库：";
            //
            //txtHMater
            //
            this.txtHMater.Location = new System.Drawing.Point(253, 14);
            this.txtHMater.Name = "txtHMater";
            this.txtHMater.Size = new System.Drawing.Size(122, 21);
            this.txtHMater.TabIndex = 53;
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(209, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 52;
            this.label4.Text = "物 料：";
            //
            //txtHBatchNo
            //
            this.txtHBatchNo.Location = new System.Drawing.Point(253, 40);
            this.txtHBatchNo.Name = "txtHBatchNo";
            this.txtHBatchNo.Size = new System.Drawing.Size(122, 21);
            this.txtHBatchNo.TabIndex = 51;
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(209, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "批 号：";
            //
            //txtHBarCode
            //
            this.txtHBarCode.Location = new System.Drawing.Point(623, 14);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(122, 21);
            this.txtHBarCode.TabIndex = 49;
            //
            //label7
            //
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(559, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 48;
            this.label7.Text = "条码编号：";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 153);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1138, 300);
            this.grdMain.TabIndex = 69;
            //
            //groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.txtHSourceBillNo);
            this.groupBox1.Controls.Add(this.txtHMaker);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Controls.Add(this.dtpHBDate);
            this.groupBox1.Controls.Add(this.cmbBillType);
            this.groupBox1.Controls.Add(this.txtHBarCode);
            this.groupBox1.Controls.Add(this.txtHBatchNo);
            this.groupBox1.Controls.Add(this.dtpHEDate);
            this.groupBox1.Controls.Add(this.txtHMater);
            this.groupBox1.Controls.Add(this.txtHSPName);
            this.groupBox1.Controls.Add(this.txtHWHName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1138, 65);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            //
            //txtHSourceBillNo
            //
            this.txtHSourceBillNo.Location = new System.Drawing.Point(623, 40);
            this.txtHSourceBillNo.Name = "txtHSourceBillNo";
            this.txtHSourceBillNo.Size = new System.Drawing.Size(122, 21);
            this.txtHSourceBillNo.TabIndex = 69;
            //
            //txtHMaker
            //
            this.txtHMaker.Location = new System.Drawing.Point(804, 40);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(122, 21);
            this.txtHMaker.TabIndex = 67;
            //
            //label9
            //
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(559, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 68;
            this.label9.Text = "源单单号：";
            //
            //label11
            //
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(752, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 66;
            this.label11.Text = "制单人：";
            // 
            // WMS_BarCodeStatusQueryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 453);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Name = "WMS_BarCodeStatusQueryReport";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutPriceReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region --- 参数 ---------------
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// timer1 is public, so code outside this form can also enable it to start a query.
        /// </summary>
        public Timer timer1;


        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton dy;
        private ToolStripButton view;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator9;
        private Panel pPic;
        private Label lblCaption;
        private Timer timer2;
     
        #endregion
        public TextBox txtHBarCode;
        private Label label7;
        private DataGridView grdMain;
     
        private TextBox txtHSPName;
        private Label label3;
        private TextBox txtHWHName;
        private Label label2;
        private TextBox txtHMater;
        private Label label4;
        private TextBox txtHBatchNo;
        private Label label1;
        private DateTimePicker dtpHBDate;
        private DateTimePicker dtpHEDate;
        private Label label5;
        private Label label6;
     
        private ComboBox cmbBillType;
        private Label label10;
        public TextBox txtHBillNo;
        private Label label8;
        private GroupBox groupBox1;
        private Label label11;
        public TextBox txtHMaker;
        private Label label9;
        public TextBox txtHSourceBillNo;
        private ToolStripButton dc;

    }
}
