/*
 * Scans a barcode, turns it into detail lines, saves them through BillNew and reloads a grid of
 * results from a stored procedure. On load, the sum helper is bound to grdMain and grdSum and the
 * grid layout is set up, but no data is read until a refresh, scan or delete. Pressing Enter in
 * the barcode box runs set_BarCode, which checks the code through BillOld and then calls
 * Sub_SaveBill. Sub_SaveBill builds the lines from either the barcode table or the pack view,
 * calls AddNew, and on success calls Display. The HInterID, HBillType and HWhID fields feed both
 * the display query and every new line, and BillStatus decides whether a scan is written at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Pub_Class;
using DAL;
using SQLHelper;

namespace WarM
{
    public class Gy_BarCodeEdit : Form
    {
        #region ===报表初始化(固定代码,请勿修改)==========================================================
        public const string ModName = "";
        public const string ModCaption = "条码管理";
        /// <summary>
        /// Read only by Sub_SaveBill. Nothing in this form assigns it, so its value comes from
        /// whoever creates the form.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;//单据当前状态 --() 0.浏览状态 1.增加状态 2.修改状态 3.删除状态 4.作废状态 5.登账状态    
        #endregion

        #region 1.ables(声明变量)
        #region ===报表参数======================================================
        /// <summary>
        /// Sent as the first argument of the display procedure.
        /// </summary>
        public long HInterID = 0;
        public long HEntryID = 0;
        /// <summary>
        /// Column index that IsNullRow tests to decide whether a grid row holds data. It stays 0
        /// unless it is set from outside.
        /// </summary>
        public int HMaterIDCol = 0;
        /// <summary>
        /// Quoted into the display call as its second argument and copied onto every detail line
        /// built by Sub_SaveBill.
        /// </summary>
        public string HBillType = "";

        public long HMaterID = 0;
        public long HProcID = 0;
        /// <summary>
        /// Copied as the warehouse of every line built by Sub_SaveBill, in both the box and the
        /// plain-barcode branch.
        /// </summary>
        public long HWhID = 0;
        public long HSCWhID = 0;
        public long HStockPlaceID = 0;
        public long HOutStockPlaceID = 0;
        public long HGroupID = 0;
        #region 自动单据
        public long HSourceInterID = 0;
        public long HSourceEntryID = 0;
        public string HSourceBillType = "";
        public long HSourceItemID = 0;
        #endregion

        #region ---bill class 
        /// <summary>
        /// BillNew receives a freshly built DetailColl on each scan and writes it with AddNew.
        /// BillOld is used here only to test whether a scanned code is valid.
        /// </summary>
        public ClsGy_BarCodeEdit_Ctl BillNew = new ClsGy_BarCodeEdit_Ctl();
        public ClsGy_BarCodeEdit_Ctl BillOld = new ClsGy_BarCodeEdit_Ctl();
        #endregion
        #endregion
        #region ===表格参数========================================================
        /// <summary>
        /// Needs ogrdMain and oGridsum, which are set in the Load handler, before Total can do
        /// anything.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        #endregion
		#endregion

        public Gy_BarCodeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string SqlQuote(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        #region  	=============表格运行参数(系统默认,不用修改)================================================
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion

        #region 2.initGrid()   ==========================
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);

        }
        #endregion

        #region 3.Display()   ==========================
        /// <summary>
        /// With HInterID 5 and HBillType "AB" the command is exec h_p_Gy_BarCodeEditDisplay 5,'AB'.
        /// A null result shows the message with ClsPub.sExeReturnInfo and leaves the grid
        /// unchanged.
        /// </summary>
        private void Display()
        {
            ClsSqlHelper oSqlHelper = new SQLHelper.ClsCN();
            DataSet odata = null;

            string sStoreProc = "";
            string sPars = HInterID.ToString() + ",'" + SqlQuote(HBillType) + "'";

            sStoreProc = "exec h_p_Gy_BarCodeEditDisplay ";
            odata = oSqlHelper.RunProcReturn(sStoreProc + sPars, "Gy_Czygl", ref ClsPub.sExeReturnInfo);
            if (odata == null)
            {
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before the data source is swapped, and DisplayGrid below
            // reapplies the saved layout for this form's name.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = odata.Tables[0].DefaultView;
            string sTotalCols = "";
            // The total columns come back as one comma-separated string. Splitting it and passing
            // it to oSumGrid makes the final Total sum the columns of the new result set.
            sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(odata);
            string[] sTCols = sTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTCols);
            int iShowID = 0;
            string sShowColName = "";
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sShowColName, iShowID);
            Total();

        }
        #endregion

        #region 4.GraphicsGrid()
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        #endregion

        #region 5.界面事件
        #region ---------------查询---------------------
        private void sx_Click(object sender, EventArgs e)
        {
            Display();
        }
        #endregion

        #region ----引出--------------
        private void dc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        #endregion

        #region ----窗体载入-----------
        /// <summary>
        /// Sets the caption and binds both grids to oSumGrid before initGrid. The grid stays empty
        /// until sx, a scan or a delete calls Display.
        /// </summary>
        private void Gy_BarCodeEdit_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;

            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }

        #endregion

        #region ----保存列宽------
        /// <summary>
        /// Stores the current column layout under this.Name, which is the key DisplayGrid and
        /// initGrid use.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region ------默认列宽-------
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        #region  ------列宽改变------------
        /// <summary>
        /// Does nothing when grdMain has no rows or no columns, so after an empty result grdSum
        /// keeps whatever it last showed.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Totals are recomputed whenever a column is resized and, below, whenever a mouse button
        /// is released over a cell.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }
        #endregion

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

            Total();
        }
        #endregion

        /// <summary>
        /// Only Enter acts. The box is cleared whatever the result, so the next scan starts empty.
        /// </summary>
        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                set_BarCode();
                txtHBarCode.Text = "";
            }
        }
        /// <summary>
        /// The trimmed text is both validated and saved. An invalid code only shows a message and
        /// writes nothing.
        /// </summary>
        private void set_BarCode()
        {
            if (BillOld.HavParentCarCode(txtHBarCode.Text.Trim()))
            {
                Sub_SaveBill(txtHBarCode.Text.Trim());
            }
            else
            {
                MessageBox.Show("无效的条码！");
            }
        }
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row,HMaterIDCol, grdMain);   
        }


        /// <summary>
        /// Stops at the first row IsNullRow reports as filled. If the grid has no rows, or every
        /// row is empty, it prompts and returns false.
        /// </summary>
        private bool Sub_AllowSave()
        {
            bool bIsData = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bIsData = true;
                    break;
                }
            }
            if (bIsData == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;

        }

        #region Sub_SaveBill 保存单据
        /// <summary>
        /// DetailColl is replaced on every call, so lines from an earlier scan are never sent
        /// again.
        /// </summary>
        private bool Sub_SaveBill(string sCode)
        {
            int i;
            bool bSave = false;

            ClsSqlHelper oSqlHelper = new ClsCN();

            #region 【一】表身行检验

            BillNew.DetailColl = new List<ClsGy_BarCodeEdit_Model>();

            #region ---单据表身赋值
            // Rows[0] is read below without a count check, so this step expects the code to exist
            // in Gy_BarCodeBill, which set_BarCode is meant to confirm first.
            DataSet odata = oSqlHelper.RunProcReturn("Select * from Gy_BarCodeBill Where hbarcode='" + SqlQuote(sCode) + "'", "Gy_BarCodeBill", ref   ClsPub.sExeReturnInfo);

            // A box code is expanded into one line per row of the pack view with the same 箱号条形码,
            // so a box holding 3 material barcodes gives 3 lines. Any other type gives one line
            // per Gy_BarCodeBill row.
            if (ClsPub.isStrNull(odata.Tables[0].Rows[0]["HBarCodeType"]) == "箱号条码")
            {
                DataSet odataU = oSqlHelper.RunProcReturn("select * from h_v_Sc_PackUnionBillList where 箱号条形码='" + SqlQuote(sCode) + "'", "Sc_PackUnionBillMain", ref   ClsPub.sExeReturnInfo);

                for (i = 0; i < odataU.Tables[0].Rows.Count; i++)
                {
                    ClsGy_BarCodeEdit_Model oDetail = new ClsGy_BarCodeEdit_Model();
                    oDetail.HInterID = 0;
                    oDetail.HEntryID = 0;
                    oDetail.HBillType = HBillType;
                    oDetail.HMaterID = ClsPub.isLong(odataU.Tables[0].Rows[i]["HMaterID"]);
                    // Batch is set to "0" and process, location and group IDs to 0 in both
                    // branches. Only the quantity, material, barcode and warehouse vary.
                    oDetail.HBatchNo = "0";
                    oDetail.HProcID = 0;
                    oDetail.HWhID = HWhID;
                    oDetail.HSCWhID = 0;
                    oDetail.HStockPlaceID = 0;
                    oDetail.HOutStockPlaceID = 0;
                    oDetail.HGroupID = 0;
                    oDetail.HQty = ClsPub.isDoule(odataU.Tables[0].Rows[i]["数量"]);
                    oDetail.HBarCode = ClsPub.isStrNull(odataU.Tables[0].Rows[i]["物料条形码"]);
                    // In this branch HBarCodeType holds the box barcode itself, not the type text,
                    // so each line records the box it came from.
                    oDetail.HBarCodeType = ClsPub.isStrNull(odataU.Tables[0].Rows[i]["箱号条形码"]);
                    oDetail.HAddr = "";
                    oDetail.HSourceInterID = 0;
                    oDetail.HSourceEntryID = 0;
                    oDetail.HSourceBillType = "0";
                    oDetail.HSourceItemID = 0;
                    BillNew.DetailColl.Add(oDetail);
                }
            }
            else
            {
                for (i = 0; i < odata.Tables[0].Rows.Count; i++)
                {
                    ClsGy_BarCodeEdit_Model oDetail = new ClsGy_BarCodeEdit_Model();
                    oDetail.HInterID = 0;
                    oDetail.HEntryID = 0;
                    oDetail.HBillType = HBillType;
                    oDetail.HMaterID = ClsPub.isLong(odata.Tables[0].Rows[i]["HMaterID"]);
                    oDetail.HBatchNo = "0";
                    oDetail.HProcID = 0;
                    oDetail.HWhID = HWhID;
                    oDetail.HSCWhID = 0;
                    oDetail.HStockPlaceID = 0;
                    oDetail.HOutStockPlaceID = 0;
                    oDetail.HGroupID = 0;
                    oDetail.HQty = ClsPub.isDoule(odata.Tables[0].Rows[i]["HQty"]);
                    oDetail.HBarCode = ClsPub.isStrNull(odata.Tables[0].Rows[i]["HBarCode"]);
                    oDetail.HAddr = "";
                    // Source links are copied only for plain barcodes. Box lines keep 0 and "0".
                    oDetail.HSourceInterID = ClsPub.isLong(odata.Tables[0].Rows[i]["HSourceInterID"]);
                    oDetail.HSourceEntryID = ClsPub.isLong(odata.Tables[0].Rows[i]["HSourceEntryID"]);
                    oDetail.HSourceBillType = ClsPub.isStrNull(odata.Tables[0].Rows[i]["HSourceBillType"]);
                    oDetail.HSourceItemID = 0;
                    BillNew.DetailColl.Add(oDetail);
                }
            }
            #endregion

            #endregion

            #region 【二】增加状态保存
            // Lines are saved only when BillStatus is eAdd. In any other state bSave stays false
            // and the user sees the failure message even though nothing was tried.
            if (BillStatus == ClsPub.Enum_BillStatus.eAdd)
            {
                bSave = BillNew.AddNew();
            }
            #endregion

            #region 【三】保存结果处理
            // Only a successful AddNew leads to Display, and the method then returns true.
            if (bSave == true)//成功保存
            {
                if (BillStatus == ClsPub.Enum_BillStatus.eAdd)
                {
                    Display();
                }
                return true;
            }
            else
            {
                // The reason shown is ClsPub.sExeReturnInfo, which holds whatever the most recent
                // SQL call left there.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            #endregion
        }
        #endregion

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Hides the form instead of closing it, so the instance and its fields survive until it is
        /// shown again.
        /// </summary>
        private void back_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Takes HItemId from the current row, so the display result must include that column.
        /// There is no confirmation step, and the grid is reloaded afterwards.
        /// </summary>
        private void del_Click(object sender, EventArgs e)
        {
            ClsGy_BarCodeEdit_Ctl oGy_BarCodeEdit_Ctl = new ClsGy_BarCodeEdit_Ctl();
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            int iRow = grdMain.CurrentRow.Index;
            // ClsPub.isLong converts the cell value. If nothing is selected, the method has
            // already returned above.
            long itemid = ClsPub.isLong(grdMain.Rows[iRow].Cells["HItemId"].Value);
            oGy_BarCodeEdit_Ctl.DeleteByID(itemid);
            Display();
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gy_BarCodeEdit));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.back = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtHBarCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.del,
            this.toolStripSeparator1,
            this.back,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(843, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(36, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // del
            // 
            this.del.AutoSize = false;
            this.del.Image = ((System.Drawing.Image)(resources.GetObject("del.Image")));
            this.del.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.del.Name = "del";
            this.del.Size = new System.Drawing.Size(35, 47);
            this.del.Text = "删除";
            this.del.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.del.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.del.Click += new System.EventHandler(this.del_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // back
            // 
            this.back.AutoSize = false;
            this.back.Image = ((System.Drawing.Image)(resources.GetObject("back.Image")));
            this.back.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.back.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.back.ImageTransparentColor = System.Drawing.Color.White;
            this.back.Name = "back";
            this.back.Size = new System.Drawing.Size(36, 47);
            this.back.Text = "返回";
            this.back.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.back.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.back.Click += new System.EventHandler(this.back_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Lavender;
            this.panel1.Controls.Add(this.txtHBarCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(843, 51);
            this.panel1.TabIndex = 18;
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.Location = new System.Drawing.Point(84, 15);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(421, 21);
            this.txtHBarCode.TabIndex = 1;
            this.txtHBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBarCode_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(22, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "条   码";
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 101);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(843, 340);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 441);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(843, 19);
            this.grdSum.TabIndex = 51;
            // 
            // Gy_BarCodeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 460);
            this.ControlBox = false;
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Tool);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Gy_BarCodeEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ModCaption;
            this.Load += new System.EventHandler(this.Gy_BarCodeEdit_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton back;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.TextBox txtHBarCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton del;
    }
}
