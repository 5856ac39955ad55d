/*
 * Splits one stored barcode into several lettered child barcodes, saves them and prints them. The
 * user types a barcode and a count, and button1_Click reads that barcode from the
 * h_v_Gy_BarCodeBill_ChaiMa view into row 0 of grdMain, then fills that many rows of grdMain_Pay
 * with the barcode plus a letter suffix. The generate button runs SeverDate, which copies the
 * source record from Gy_BarCodeBill into one model per filled grdMain_Pay row and passes the set
 * to BillNew.AddBill. Print and preview load a report template and feed it grdMain_Pay rows
 * through FetchRecord, and printing also records the printed codes through Set_EPrintQty.
 * button1_Click must run before saving or printing, because both stop at the first grdMain_Pay row
 * with a zero serial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pub_Class;
using System.Data.SqlClient;
using System.Threading;
using Model;
using BLL;
using DBUtility;
using System.Resources;

namespace WarM
{
    public partial class Gy_BarCodeBill_ChaiMa : Form
    {
        #region "模块设置-------------------"

        /// <summary>
        /// Column indexes for grdMain. initGrid sets the headers and column states through them.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HInterID = 2;
        public const short HBarCode = 3;
        public const short HQty = 4;
        public const short HNum = 5;
        public const short HMaterCol= 6;
        public const short HMaterName = 7;
        public const short HMaterMould = 8;
        public const short HBatchNo = 9;


        /// <summary>
        /// Column indexes for grdMain_Pay. They hold the same values as the grdMain set, so code
        /// that indexes grdMain_Pay with HSnoCol, HBarCode or HNum reaches the same columns as
        /// HSnoCol2, HBarCode2 or HNum2.
        /// </summary>
        public const short HTagCol2 = 0;
        public const short HSnoCol2 = 1;
        public const short HInterID2 = 2;
        public const short HBarCode2 = 3;
        public const short HQty2 = 4;
        public const short HNum2 = 5;
        public const short HMaterCol2 = 6;
        public const short HMaterName2 = 7;
        public const short HMaterMould2 = 8;
        public const short HBatchNo2 = 9;

        /// <summary>
        /// Passed as sBillName to Gy_OpenTmp in yl_Click and dy_Click when the report template is
        /// chosen.
        /// </summary>
        public const string ModName = "3302";
        public const string ModCaption = "条码拆码";
        public const string ModRightName = "Gy_BarCodeBill_ChaiMa";

        public ClsPub.Enum_BillStatus BillStatus;

        /// <summary>
        /// Null until Sub_SetReport builds it. The print and preview handlers call it right after
        /// that, and the report callbacks read it while it runs.
        /// </summary>
        private gregn6Lib.GridppReport Report = null;

        /// <summary>
        /// Sub_ClearBill points NoCol of both helpers at the serial column, and
        /// grdMain_RowHeadersWidthChanged passes the first one to SetSumGrid.
        /// </summary>
        private ClsGridViewSum oSumGrid_Mater = new ClsGridViewSum();
        private ClsGridViewSum oSumGrid_Pay = new ClsGridViewSum();

        //创建对象
        public DAL.ClsGy_BarCodeBill_ChaiMa BillNew = new DAL.ClsGy_BarCodeBill_ChaiMa();
        public DAL.ClsGy_BarCodeBill_ChaiMa BillOld = new DAL.ClsGy_BarCodeBill_ChaiMa();

        private System.Windows.Forms.DataGridView grdSum;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView grdMain;
        private TabPage tabPage2;
        private DataGridView grdMain_Pay;
        private DataGridView grdSum_Pay;
        private Label label2;
        private Button cmdSourceBillNo;
        private Panel P1;
        private GroupBox gbUp;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton dy;
        private ToolStripButton tc;
        private ToolStripButton yl;
        private System.Windows.Forms.Timer timer1;
        private ToolStrip Tool;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripSeparator toolStripSeparator6;
        private DataGridView grdPrint;
        private TextBox txtHMaker;
        private Label label3;
        private Button button1;
        private Label label1;
        private TextBox txtNum;
        private TextBox txtHBillNo;

        private System.ComponentModel.IContainer components = null;

        #endregion


        public Gy_BarCodeBill_ChaiMa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the group box fields, then writes the current user into txtHMaker after that
        /// clear. It rebuilds both grids' columns and points both sum helpers at column 1.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName;

            initGrid();
            initGrid_Pay();
            this.oSumGrid_Mater.NoCol = Gy_BarCodeBill_ChaiMa.HSnoCol;
            this.oSumGrid_Pay.NoCol = Gy_BarCodeBill_ChaiMa.HSnoCol;


        }

        /// <summary>
        /// Binds grdMain to every row of the h_v_Gy_BarCodeBill_ChaiMa view. A failed query is
        /// shown in a message box, and the DataSource assignment is skipped.
        /// </summary>
        private void intoDate()
        {

            try
            {
                DataSet MyDataSet;
                SQLHelper.ClsCN myClass = new SQLHelper.ClsCN();
                MyDataSet = myClass.RunProcReturn("select * from h_v_Gy_BarCodeBill_ChaiMa", "h_v_Gy_BarCodeBill_ChaiMa");

                this.grdMain.DataSource = MyDataSet.Tables[0].DefaultView;

            }
            catch (Exception oErr)
            {
                MessageBox.Show(oErr.Message.ToString());
            }



        }

        /// <summary>
        /// Sets grdMain to ten columns, matching indexes 0 to 9 of the first constant set, then
        /// gives each visible column its caption.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 10;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name + "1");
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HSnoCol].HeaderText = "序号";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HInterID].HeaderText = "HInterID";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HBarCode].HeaderText = "条码编号";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HQty].HeaderText = "条码数量";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HNum].HeaderText = "拆分数量";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterCol].HeaderText = "物料代码";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterName].HeaderText = "物料名称";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterMould].HeaderText = "规格型号";
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HBatchNo].HeaderText = "批号";

            // The tag and HInterID columns are hidden. HNum, the split quantity, is the only one
            // not marked read-only here.
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HTagCol].Visible = false;
         
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HInterID].Visible = false;

            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HSnoCol].ReadOnly = true;

            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HBarCode].ReadOnly = true;

            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HQty].ReadOnly = true;

            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterCol].ReadOnly = true;
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterName].ReadOnly = true;
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HMaterMould].ReadOnly = true;
            grdMain.Columns[Gy_BarCodeBill_ChaiMa.HBatchNo].ReadOnly = true;

        }

        /// <summary>
        /// Builds grdMain_Pay with the same ten-column layout as grdMain. HNum2 is left out of the
        /// read-only list, and SeverDate reads each row's split quantity from that column.
        /// </summary>
        private void initGrid_Pay()
        {
            grdMain_Pay.ColumnCount = 10;
            Xt_BaseBillFun.initGridFst(grdMain_Pay, this.Name + "1");
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HSnoCol2].HeaderText = "序号";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HInterID2].HeaderText = "HInterID";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HBarCode2].HeaderText = "条码编号";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HQty2].HeaderText = "条码数量";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HNum2].HeaderText = "拆分数量";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterCol2].HeaderText = "物料代码";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterName2].HeaderText = "物料名称";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterMould2].HeaderText = "规格型号";
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HBatchNo2].HeaderText = "批号";

       

            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HTagCol2].Visible = false;

            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HInterID2].Visible = false;

            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HSnoCol2].ReadOnly = true;

            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HBarCode2].ReadOnly = true;

            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HQty2].ReadOnly = true;


            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterCol2].ReadOnly = true;
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterName2].ReadOnly = true;
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HMaterMould2].ReadOnly = true;
            grdMain_Pay.Columns[Gy_BarCodeBill_ChaiMa.HBatchNo2].ReadOnly = true;

          
        }

        /// <summary>
        /// Passes oSumGrid_Mater to Xt_BaseBillFun.SetSumGrid when grdMain's row-header width
        /// changes.
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid_Mater);
        }

        /// <summary>
        /// Empties the barcode and count boxes, fills the maker name and runs Sub_ClearBill, so
        /// both grids are laid out before any button is used.
        /// </summary>
        private void Gy_BarCodeBill_ChaiMa_Load(object sender, EventArgs e)
        {
            
                this.txtHBillNo.Text="";
                this.txtNum.Text = "";
                this.txtHMaker.Text = ClsPub.CurUserName;
                this.Sub_ClearBill();
          
        }

        private void xz_Click(object sender, EventArgs e)
        {

            SeverDate();

        }
        /// <summary>
        /// Builds and saves the split barcodes. It returns false after a message when the typed
        /// barcode is not in Gy_BarCodeBill, when a row's split quantity is not above zero, or when
        /// the quantities together exceed the barcode quantity in grdMain row 0. Otherwise it
        /// returns AddBill's result.
        /// </summary>
        private bool SeverDate()
        {
            BillNew = new DAL.ClsGy_BarCodeBill_ChaiMa();
         
            int i;
            bool bReturn;
            string code = this.txtHBillNo.Text;
            DataSet MyDataSet;
            double jishu = 0;
            SQLHelper.ClsCN myClass = new SQLHelper.ClsCN();
            // The typed barcode is looked up again with single quotes doubled, so a code such as
            // A'1 becomes A''1 inside the literal. Only the first matching row is used as the
            // source for every child record.
            MyDataSet = myClass.RunProcReturn("select top 1* from Gy_BarCodeBill where HBarCode='" + code.Replace("'", "''") + "'", "h_v_Gy_BarCodeBill_ChaiMa");
            if (MyDataSet == null || MyDataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("条码编号不存在", "提示");
                return false;
            }

            // Rows are read top down, and the loop stops at the first row whose serial is zero or
            // empty. With three generated rows, only rows 0 to 2 become details, and HEntryID
            // numbers them 1, 2 and 3 from the row index.
            for (i = 0; i <= this.grdMain_Pay.RowCount - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HSnoCol].Value) != 0)
                {
                    Model.ClsGy_BarCodeEdit_Model oModelSub = new ClsGy_BarCodeEdit_Model();
                    //【1】 从表DAL.ClsGy_BarCodeBill_ChaiMa
                    oModelSub.HEntryID = i + 1;
                    // Every child copies the source barcode's HInterID, material, unit,
                    // organisation and source-bill fields. Only the barcode, quantity and batch
                    // come from the grid row.
                    oModelSub.HInterID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HInterID"].ToString());
                    oModelSub.HBarCode = ClsPub.isStrNull(this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HBarCode].Value);
                    oModelSub.HQty = ClsPub.isLong(this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HNum].Value);
                    // The quantity kept is the integer reading of the HNum cell, which replaces
                    // the value set on the line above.
                    oModelSub.HQty =  ClsPub.isInt(this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HNum].Value);
                    oModelSub.HBatchNo = ClsPub.isStrNull(this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HBatchNo2].Value);

                    oModelSub.HMaterID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HMaterID"].ToString()); 
                    oModelSub.HUnitID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HUnitID"].ToString());
                    oModelSub.HSupID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HSupID"].ToString());
                    oModelSub.HDeptID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HDeptID"].ToString());
                    oModelSub.HEmpID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HEmpID"].ToString());
                    oModelSub.HBarCodeType = ClsPub.isStrNull(MyDataSet.Tables[0].Rows[0]["HBarCodeType"].ToString());
                    oModelSub.HItemSubID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HItemSubID"].ToString());
                    oModelSub.HGroupID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HGroupID"].ToString());
                    oModelSub.HSourceInterID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HSourceInterID"].ToString());
                    oModelSub.HSourceEntryID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HSourceEntryID"].ToString());
                    oModelSub.HSourceBillNo = ClsPub.isStrNull(MyDataSet.Tables[0].Rows[0]["HSourceBillNo"].ToString());
                    oModelSub.HSourceBillType = ClsPub.isStrNull(MyDataSet.Tables[0].Rows[0]["HSourceBillType"].ToString());
                    oModelSub.HUseFlag = ClsPub.isStrNull(MyDataSet.Tables[0].Rows[0]["HUseFlag"].ToString());
                    oModelSub.HInitQty = ClsPub.isDoule(MyDataSet.Tables[0].Rows[0]["HInitQty"].ToString());
                    oModelSub.HSourceID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HSourceID"].ToString());
                    oModelSub.HCusID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HCusID"].ToString());
                    oModelSub.HSTOCKORGID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HSTOCKORGID"].ToString());
                    oModelSub.HOWNERID = ClsPub.isLong(MyDataSet.Tables[0].Rows[0]["HOWNERID"].ToString());
                    oModelSub.HBarCodeDate = ClsPub.isDate(MyDataSet.Tables[0].Rows[0]["HBarCodeDate"].ToString());
                    oModelSub.HInnerBillNo = ClsPub.isStrNull(MyDataSet.Tables[0].Rows[0]["HInnerBillNo"].ToString());
                    oModelSub.HMZ = ClsPub.isDoule(MyDataSet.Tables[0].Rows[0]["HMZ"].ToString());
                    // Maker and make date come from the current session, not from the source
                    // record.
                    oModelSub.HMakeDate = System.DateTime.Now;
                    oModelSub.HMaker = ClsPub.CurUserName;
                    // A zero or negative quantity stops the whole save before AddBill runs, naming
                    // the row on page 2 by its one-based number.
                    if (oModelSub.HQty<=0 || oModelSub.HQty.ToString()=="")
                    {
                        MessageBox.Show("页2第" + ClsPub.isStrNull(i + 1) + "行，拆分数量必须大于0！");
                        return false;
                    }
                    // jishu totals the row quantities: for example, rows of 30, 40 and 30 give
                    // 100.
                    jishu = jishu + oModelSub.HQty;
                    this.BillNew.DetailColl_Mater.Add(oModelSub);
                }
                else
                {
                    break;
                }

            }
            // The total is compared with the barcode quantity in grdMain row 0, and only after
            // every row has been read. With a quantity of 100, a total of 100 passes and a total
            // of 101 is refused.
            if (jishu > ClsPub.isDoule(this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HQty].Value))
            {
                MessageBox.Show("页2拆分数量之和必须小于条码数量！");
                return false;
            }
            // AddBill receives the original barcode text along with the details. On failure, its
            // reason arrives in ClsPub.sExeReturnInfo, which the message shows.
            bReturn= this.BillNew.AddBill(ref ClsPub.sExeReturnInfo, code);
            if ((bReturn))
            {
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                return true;
            }

            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }




        }

        /// <summary>
        /// Loads the barcode named in txtHBillNo and lays out num child rows. The view lookup must
        /// succeed before any grid cell is written, so a missing barcode leaves both grids
        /// unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Both fields must be non-blank. A count that is not a whole number is refused.
            if (ClsPub.isStrNull(this.txtHBillNo.Text) != "" && ClsPub.isStrNull(this.txtNum.Text) != "")
            {

                string code = this.txtHBillNo.Text;
                int num;
                if (!Int32.TryParse(this.txtNum.Text, out num))
                {
                    MessageBox.Show("请填写条码编号和拆分条数", "提示");
                    return;
                }
                DataSet MyDataSet;
                SQLHelper.ClsCN myClass = new SQLHelper.ClsCN();
                // Queries the view by its 条码编号 column, doubling single quotes as SeverDate does.
                MyDataSet = myClass.RunProcReturn("select top 1* from h_v_Gy_BarCodeBill_ChaiMa where 条码编号='"+code.Replace("'", "''")+"'", "h_v_Gy_BarCodeBill_ChaiMa");
                if (MyDataSet == null || MyDataSet.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("条码编号不存在", "提示");
                    return;
                
                }

                    // Row 0 of grdMain shows the source barcode with serial 1 and a split quantity
                    // of 0.
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HTagCol].Value = "*";
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HSnoCol].Value = 1;
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HInterID].Value = MyDataSet.Tables[0].Rows[0]["HInterID"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HBarCode].Value = MyDataSet.Tables[0].Rows[0]["条码编号"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HQty].Value = MyDataSet.Tables[0].Rows[0]["条码数量"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HNum].Value = 0;
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HMaterCol].Value = MyDataSet.Tables[0].Rows[0]["物料代码"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HMaterName].Value = MyDataSet.Tables[0].Rows[0]["物料名称"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HMaterMould].Value = MyDataSet.Tables[0].Rows[0]["规格型号"].ToString();
                    this.grdMain.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HBatchNo].Value = MyDataSet.Tables[0].Rows[0]["批号"].ToString();
                    // Each child code is the source code plus one ASCII letter, starting at 65
                    // ('A'). For X100 and a count of 3, rows 0 to 2 get X100A, X100B and X100C
                    // with serials 1 to 3, and each row shows the source quantity.
                    for (int i = 0; i < num ; i++)
                    {
                        int n = 65 + i; System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                        byte[] byteArray = new byte[] { (byte)n }; string strCharacter = asciiEncoding.GetString(byteArray);
                        string mytemp = MyDataSet.Tables[0].Rows[0]["条码编号"].ToString();

                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HTagCol2].Value = "*";
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HSnoCol2].Value = 1 + i;
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HInterID2].Value = MyDataSet.Tables[0].Rows[0]["HInterID"].ToString();
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HBarCode2].Value = mytemp+strCharacter;
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HQty2].Value = MyDataSet.Tables[0].Rows[0]["条码数量"].ToString();
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HMaterCol2].Value = MyDataSet.Tables[0].Rows[0]["物料代码"].ToString();
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HMaterName2].Value = MyDataSet.Tables[0].Rows[0]["物料名称"].ToString();
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HMaterMould2].Value = MyDataSet.Tables[0].Rows[0]["规格型号"].ToString();
                        this.grdMain_Pay.Rows[i].Cells[Gy_BarCodeBill_ChaiMa.HBatchNo2].Value = MyDataSet.Tables[0].Rows[0]["批号"].ToString();

                    }
                    // Rows from num onward are blanked, so a shorter second split leaves no stale
                    // rows, and SeverDate and dy_Click stop at the first of them because its
                    // serial is now null. A negative count starts the loop at row 0 and clears
                    // every row.
                    for (int k = Math.Max(0, num); k < this.grdMain_Pay.RowCount; k++)
                    {
                        foreach (DataGridViewCell oCell in this.grdMain_Pay.Rows[k].Cells)
                        {
                            oCell.Value = null;
                        }
                    }
                

            }
            else
            {
                MessageBox.Show("请填写条码编号和拆分条数", "提示");
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user pick a template through Gy_OpenTmp and previews grdMain_Pay with it.
        /// Nothing happens if the dialog does not return OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmpForm = new BLL.Gy_OpenTmp();
            OpenTmpForm.sBillName = Gy_BarCodeBill_ChaiMa.ModName;
            OpenTmpForm.sBillModel = "条码档案列表";


            OpenTmpForm.ShowDialog();
            if (OpenTmpForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(OpenTmpForm.sOpenTmp);
                Report.PrintPreview(false);
                // Blocks the UI thread for one second after the preview call returns.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Prints the generated child barcodes, then marks them as printed. It refuses to start
        /// when grdMain_Pay row 0 has no serial, which is the state before button1_Click has filled
        /// it.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
           
            string code = "";
            int j = 0;
            DAL.ClsGy_BarCodeBill_Ctl oBarCodeCtl = new DAL.ClsGy_BarCodeBill_Ctl();
            if (ClsPub.isLong(this.grdMain_Pay.Rows[0].Cells[Gy_BarCodeBill_ChaiMa.HSnoCol2].Value) == 0)
            {
                MessageBox.Show("请先生成拆码条码！");
                return;
            }
            // Builds the list with a leading comma, so rows X100A and X100B give ",X100A,X100B".
            while (ClsPub.isLong(this.grdMain_Pay.Rows[j].Cells[Gy_BarCodeBill_ChaiMa.HSnoCol2].Value) != 0)
            {
                code = code + "," + ClsPub.isStrNull(this.grdMain_Pay.Rows[j].Cells[Gy_BarCodeBill_ChaiMa.HBarCode2].Value);
                j = j + 1;
            }
                BLL.Gy_OpenTmp OpenTmpForm = new BLL.Gy_OpenTmp();
                OpenTmpForm.sBillName = Gy_BarCodeBill_ChaiMa.ModName;
                OpenTmpForm.sBillModel = "条码档案列表";


                OpenTmpForm.ShowDialog();
                if (OpenTmpForm.OKTag == ClsPub.Enum_OKTag.OK)
                {
                    Sub_SetReport(OpenTmpForm.sOpenTmp);
                    Report.Print(false);
                    Thread.Sleep(1000);
                }

            // Dropping the leading comma gives "X100A,X100B". Nothing is counted when the
            // template dialog is cancelled.
            if (OpenTmpForm.OKTag == ClsPub.Enum_OKTag.OK)
                oBarCodeCtl.Set_EPrintQty(code.Substring(1));
        }


        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on each call, so the handlers attached here belong
            // only to this template load.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        #region 报表部分
        /// <summary>
        /// Handler for the report's BeforePostRecord event. Its try block holds no statements, so
        /// it does no work per record.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {

            }
            catch (Exception oErr)
            {
                MessageBox.Show("打印失败!表头：" + oErr.Message);
            }
        }

        /// <summary>
        /// Fills the report from grdMain_Pay through FillRecordToReport_Sel, passing an empty
        /// DataTable and the index of the column captioned 序号. Any error is reported as a print
        /// failure of the table body.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable Mytable = new DataTable();
                BLL.Utility.FillRecordToReport_Sel(Report, this.grdMain_Pay, Mytable, Fun_GetCol("序号"));
            }
            catch (Exception oErr)
            {
                MessageBox.Show("打印失败!表体：" + oErr.Message);
            }


        }
        #endregion 报表部分

        /// <summary>
        /// Looks up a grdMain_Pay column index for the given text through
        /// Xt_BaseBillFun.Fun_GetCol. The report feed calls it with the 序号 caption that
        /// initGrid_Pay gives the serial column.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain_Pay);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, which InitializeComponent creates with this container, so
            // disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gy_BarCodeBill_ChaiMa));
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdMain_Pay = new System.Windows.Forms.DataGridView();
            this.grdSum_Pay = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHMaker = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain_Pay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum_Pay)).BeginInit();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(4, 512);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowHeadersWidth = 51;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1340, 16);
            this.grdSum.TabIndex = 46;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 149);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1356, 561);
            this.tabControl1.TabIndex = 54;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(1348, 532);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "条码信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(4, 4);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1340, 508);
            this.grdMain.TabIndex = 47;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdMain_Pay);
            this.tabPage2.Controls.Add(this.grdSum_Pay);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(1348, 532);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "新码信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdMain_Pay
            // 
            this.grdMain_Pay.AllowUserToAddRows = false;
            this.grdMain_Pay.AllowUserToDeleteRows = false;
            this.grdMain_Pay.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain_Pay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain_Pay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain_Pay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain_Pay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain_Pay.Location = new System.Drawing.Point(4, 4);
            this.grdMain_Pay.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain_Pay.Name = "grdMain_Pay";
            this.grdMain_Pay.ReadOnly = true;
            this.grdMain_Pay.RowHeadersWidth = 30;
            this.grdMain_Pay.RowTemplate.Height = 23;
            this.grdMain_Pay.Size = new System.Drawing.Size(1340, 500);
            this.grdMain_Pay.TabIndex = 49;
            // 
            // grdSum_Pay
            // 
            this.grdSum_Pay.AllowUserToAddRows = false;
            this.grdSum_Pay.AllowUserToDeleteRows = false;
            this.grdSum_Pay.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum_Pay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum_Pay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum_Pay.Location = new System.Drawing.Point(4, 504);
            this.grdSum_Pay.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum_Pay.Name = "grdSum_Pay";
            this.grdSum_Pay.ReadOnly = true;
            this.grdSum_Pay.RowHeadersWidth = 51;
            this.grdSum_Pay.RowTemplate.Height = 23;
            this.grdSum_Pay.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum_Pay.Size = new System.Drawing.Size(1340, 24);
            this.grdSum_Pay.TabIndex = 48;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(61, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "条码编号：";
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(1152, 19);
            this.cmdSourceBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(29, 28);
            this.cmdSourceBillNo.TabIndex = 130;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Visible = false;
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 62);
            this.P1.Margin = new System.Windows.Forms.Padding(4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1356, 87);
            this.P1.TabIndex = 49;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHMaker);
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.button1);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtNum);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Location = new System.Drawing.Point(4, 4);
            this.gbUp.Margin = new System.Windows.Forms.Padding(4);
            this.gbUp.Name = "gbUp";
            this.gbUp.Padding = new System.Windows.Forms.Padding(4);
            this.gbUp.Size = new System.Drawing.Size(1189, 74);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHMaker
            // 
            this.txtHMaker.Location = new System.Drawing.Point(867, 29);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.ReadOnly = true;
            this.txtHMaker.Size = new System.Drawing.Size(182, 25);
            this.txtHMaker.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(794, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "制单人：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(656, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 31);
            this.button1.TabIndex = 23;
            this.button1.Text = "确 定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(357, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "拆分条数：";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(442, 29);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(186, 25);
            this.txtNum.TabIndex = 21;
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(146, 29);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(181, 25);
            this.txtHBillNo.TabIndex = 20;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 62);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.toolStripSeparator6,
            this.tc,
            this.toolStripSeparator12});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1356, 62);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 48;
            this.Tool.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "生成";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1079, 679);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowHeadersWidth = 51;
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
            this.grdPrint.TabIndex = 53;
            this.grdPrint.Visible = false;
            // 
            // Gy_BarCodeBill_ChaiMa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1356, 710);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Name = "Gy_BarCodeBill_ChaiMa";
            this.Text = "条码拆码";
            this.Load += new System.EventHandler(this.Gy_BarCodeBill_ChaiMa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain_Pay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum_Pay)).EndInit();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
