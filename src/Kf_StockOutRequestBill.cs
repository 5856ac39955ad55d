/*
 * Runs a WinForms editor for one stock-out request bill: a header group box, a 43-column detail
 * grid with a totals strip, an audit panel and a toolbar for add, modify, save, delete, check,
 * close, void and print. BillOld holds the bill loaded from storage, and its HInterID is the key
 * for every reload and state change; Sub_SaveBill builds BillNew from the screen and passes it to
 * AddBill or ModifyBill. BillStatus (Show, AddNew or MOD) decides through Sub_OperStatus which
 * buttons work and whether the header and grid take input. Sub_OperStatus reads the audit labels,
 * so it must run after they are filled. A one-shot timer opens the form by showing a bill or
 * starting a new one. Grid keys F7, Enter and F1/F2/F3/F12 fill cells from master data or open
 * query dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using DAL;
using Model;
//出库申请单编辑

namespace WarM
{
    public partial class Kf_StockOutRequestBill : Form
    {
        #region  窗体级常量
        #region   表头常量

        /// <summary>
        /// Hidden marker column; Sub_ShowBill writes "*" here on each row it loads from the stored
        /// bill.
        /// </summary>
        public const short HTagCol = 0; //商品内码
        public const short HSnoCol = 1; //序号
        /// <summary>
        /// Material ID column. IsNullRow, Sub_AllowSave and Sub_SaveBill decide whether a row
        /// counts as a detail line from this cell alone, so a row with other cells filled but no
        /// material ID is skipped on save.
        /// </summary>
        public const short HMaterIDCol = 2; //商品内码
        public const short HMaterNumberCol = 3; //物料代码
        public const short HMaterNameCol = 4; //物料名称
        public const short HMaterModelCol = 5; //规格型号
        public const short HPropertyIDCol = 6; //辅助属性内码
        public const short HPropertyNumberCol = 7; //辅助属性代码
        public const short HPropertyNameCol = 8; //辅助属性名称
        public const short HSecUnitIDCol = 9; //辅助计量单位内码
        public const short HSecUnitNumberCol = 10; //辅助计量单位代码
        public const short HSecUnitNameCol = 11; //辅助计量单位名称
        /// <summary>
        /// Parsed with ClsPub.isSingle on save, unlike the quantity, price and money columns, which
        /// go through isDoule.
        /// </summary>
        public const short HSecUnitRateCol = 12; //换算率
        public const short HUnitIDCol = 13; //计量单位内码
        public const short HUnitNumberCol = 14; //计量单位代码
        public const short HUnitNameCol = 15; //计量单位名称
        public const short HQtyMustCol = 16; //应收数量
        /// <summary>
        /// Sub_RowCount passes this quantity column to ClsPub_BLL.Sub_RowCount together with price
        /// and money. Sub_SaveBill refuses any material row whose value here parses to 0 or less.
        /// </summary>
        public const short HQtyCol = 17; //实收数量
        public const short HPriceCol = 18; //单价
        public const short HMoneyCol = 19; //金额
        public const short HWHIDCol = 20; //仓库内码
        public const short HWHNumberCol = 21; //仓库代码
        public const short HWHNameCol = 22; //仓库名称
        public const short HRemarkCol = 23; //备注
        public const short HPOOrderInterIDCol = 24; //采购订单主内码
        public const short HPOOrderEntryIDCol = 25; //采购订单子内码
        public const short HPOOrderBillNoCol = 26; //采购订单号
        public const short HSeOrderInterIDCol = 27; //销售订单主内码
        public const short HSeOrderEntryIDCol = 28; //销售订单子内码
        public const short HSeOrderBillNoCol = 29; //销售订单号
        public const short HICMOInterIDCol = 30; //生产订单主内码
        public const short HICMOEntryIDCol = 31; //生产订单子内码
        public const short HICMOBillNoCol = 32; //生产订单号
        public const short HSourceInterIDCol = 33; //源单主内码
        public const short HSourceEntryIDCol = 34; //源单子内码
        public const short HSourceBillNoCol = 35; //源单单号
        public const short HSourceBillTypeCol = 36; //源单类型
        public const short HRelationQtyCol = 37; //关联数量
        public const short HRelationMoneyCol = 38; //关联金额
        public const short HCloseManCol = 39; //行关闭人
        public const short HEntryCloseDateCol = 40; //手工关闭日期
        public const short HCloseTypeCol = 41; //是否手工关闭
        /// <summary>
        /// Highest column index; initGrid sets ColumnCount to 43 so that indexes 0 through 42
        /// exist. Sub_SaveBill numbers entries from the row position, not from this cell.
        /// </summary>
        public const short HEntryIDCol = 42; //分录内码

        #endregion

        #region   模块常量

        /// <summary>
        /// Passed as sBillName, together with ModCaption as sBillModel, to the template chooser in
        /// yl_Click, set_Click and dy_Click.
        /// </summary>
        public const string ModName = "1242";//模块号
        /// <summary>
        /// Also used as the window title and the caption label text in the Load handler.
        /// </summary>
        public const string ModCaption = "出库申请单"; //模块名
        public const string ModRightName = "Kf_StockOutRequestBill"; //权限名
        public const string ModRightNameEdit = "Kf_StockOutRequestBill_Edit"; //权限名
        /// <summary>
        /// Checked through ClsPub.Security_Log before both check and uncheck.
        /// </summary>
        public const string ModRightNameCheck = "Kf_StockOutRequestBill_Check"; //权限名
        /// <summary>
        /// Checked before both close and cancel-close.
        /// </summary>
        public const string ModRightNameClose = "Kf_StockOutRequestBill_Close"; //权限名
        /// <summary>
        /// Checked before both void and unvoid.
        /// </summary>
        public const string ModRightNameDelete = "Kf_StockOutRequestBill_Delete"; //权限名
        public const string ModRightNameMoney = "Kf_StockOutRequestBill_Money"; //权限名
        public const string ModRightNameQty = "Kf_StockOutRequestBill_Qty"; //权限名

        #endregion
        #endregion

        #region   窗体级变量

        /// <summary>
        /// Set to true after every successful save, delete, check, uncheck, close, cancel-close,
        /// void and unvoid, and also after a failed delete. Nothing in this form sets it back to
        /// false.
        /// </summary>
        public bool BillChange = false; //单据发生过修改
        /// <summary>
        /// Links grdMain to the grdSum totals strip. The Load handler sets its grid references and
        /// sequence column before initGrid passes it to initGridLast. Row add and delete also go
        /// through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        /// <summary>
        /// Show, AddNew or MOD, with PopCopy also tested on save. It is set before Sub_OperStatus
        /// runs and read by Sub_SaveBill to choose between AddBill and ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus; /////单据状态
        public long KeyID; //单据编色,0增加，else 修改
        /// <summary>
        /// True only in AddNew and MOD, as set by Sub_OperStatus. Sub_GridKey, grdMain_CellLeave
        /// and the CellBeginEdit check use it to keep the grid passive while a bill is only shown.
        /// </summary>
        public bool grdStatus; //gridview Editonly

        /// <summary>
        /// The grid's current text editing control. It is held from EditingControlShowing until
        /// CellEndEdit so its KeyDown can be hooked and unhooked, and ProcessCmdKey reads its text
        /// on Enter.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        #endregion

        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, so the record events are
        /// attached to a fresh report each time.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        /// <summary>
        /// Rebuilt from the screen by Sub_SaveBill on each save and replaced by Sub_AddBill. Its
        /// BillType feeds CreateBillCode for new bill numbers.
        /// </summary>
        public ClsKf_StockOutRequestBill BillNew = new ClsKf_StockOutRequestBill(); //新单据，用于新增保存及修改保存
        /// <summary>
        /// The bill shown on screen. Its omodel.HInterID is the key for reloads, the edit and
        /// delete checks, the check, close and void calls, and the duplicate-number check on save.
        /// </summary>
        public ClsKf_StockOutRequestBill BillOld = new ClsKf_StockOutRequestBill(); //原单据，用于显示，需操作的单据

        private System.ComponentModel.IContainer components = null;

        #region   控件
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHMangerID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHWHID;
        private System.Windows.Forms.Button cmdHWHID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Button cmdHMangerID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.ToolStripDropDownButton qt;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblHStockQty;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Label label7;
        #endregion

        //窗体级函数
        #region   普通函数
        public Kf_StockOutRequestBill()
        {
            // Builds the controls only; the bill itself is loaded later, on the timer's first
            // tick.
            InitializeComponent();
        }

        //清除表头单据
        public void Sub_ClearBill()
        {
            // Clears the header inputs inside gbUp through the shared helper, then shows the
            // current user as maker of the cleared bill.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            this.txtHMaker.Text = ClsPub.CurUserName;

            // The audit labels sit outside gbUp, so the helper does not reach them and they are
            // blanked one by one.
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";

            // Rebuilds the grid layout; Sub_ShowBill relies on this before it writes the loaded
            // rows.
            initGrid();
        } //清除表头单据

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // One view object per master table. Each GetInfoByID call replaces its omodel, so oEmp
            // serves the salesperson, manager, second manager and keeper fields, each read right
            // after its own lookup.
            DAL.ClsIF_Supplier_View oSup = new DAL.ClsIF_Supplier_View();
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            // Reloads BillOld from storage by its HInterID. On failure the screen is left as it
            // was and the reason from ClsPub.sExeReturnInfo is shown.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing comes only after a successful load, so a failed reload does not wipe the
            // screen.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each ID is resolved to a name for display, and the ID goes into Tag as text;
            // Sub_AllowSave and Sub_SaveBill read these Tags back with ClsPub.isLong. Text is set
            // before Tag, so the TextChanged handler's Sub_ClearText call runs before the ID is
            // stored.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
                // On a failed lookup only the text is blanked; the Tag keeps whatever
                // Sub_ClearBill and the TextChanged handler left there.
                txtHSupID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Text = oEmp.omodel.HName;
                txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID) == true)
            {
                txtHMangerID.Text = oEmp.omodel.HName;
                txtHMangerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HSecManagerID) == true)
            {
                txtHSecManagerID.Text = oEmp.omodel.HName;
                txtHSecManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHSecManagerID.Text = "";
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HKeeperID) == true)
            {
                txtHKeeperID.Text = oEmp.omodel.HName;
                txtHKeeperID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHKeeperID.Text = "";
            }
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID) == true)
            {
                txtHDeptID.Text = oDept.omodel.HName;
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
            // Audit values are copied as strings; Sub_OperStatus later sets the toolbar from these
            // label texts.
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            //表体
            int i = 0;
            // Fills grid rows in stored order. A row is added only when i reaches the grid's last
            // row. For example, with 10 existing rows, rows 0 to 8 are reused; at i = 9 a row is
            // added (now 11) and row 9 is filled, so a blank row keeps trailing the filled ones.
            foreach (ClsKf_StockOutRequestBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // IDs are stored as text in hidden columns and parsed back with ClsPub.isLong on
                // save. The visible number and name columns come from a lookup and are blanked if
                // it fails.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                if (oMater.GetInfoByID(oSub.HMaterID) == true)
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oSub.HPropertyID.ToString();
                if (oPro.GetInfoByID(oSub.HPropertyID) == true)
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oPro.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = oPro.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oSub.HSecUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HSecUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecUnitNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSecUnitRateCol].Value = oSub.HSecUnitRate.ToString();
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HUnitID) == true)
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
                // Quantities, price and money are written as stored; Sub_RowCount does not
                // recompute money here.
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                grdMain.Rows[i].Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                if (oWh.GetInfoByID(oSub.HWHID) == true)
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = oWh.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWHNameCol].Value = "";
                }
                // Order link columns are kept per row so that Sub_SaveBill writes them back
                // unchanged; initGrid hides their ID columns.
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                grdMain.Rows[i].Cells[HICMOEntryIDCol].Value = oSub.HICMOEntryID.ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                // Row close data stay hidden but pass through the grid into the saved entry.
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // Refreshes the totals strip for the loaded rows.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Must follow the audit label assignments above, because Sub_OperStatus reads the
            // checker, close and void names from the labels.
            Sub_OperStatus();
        }

        #endregion

        #region   单据操作
        ////修改单据
        private void Sub_EditBill()
        {
            // Reloads the stored bill first, so the checks below see the current stored state
            // rather than what the screen last showed.
            string sInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty checker name means the bill is checked and must be unchecked before it
            // can be edited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Any HBillStatus above 1 blocks editing; a value of 1 or less passes on to the shared
            // rule in Xt_BaseBillFun.Fun_AllowEditBill.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许修改", "提示");
                return;
            }

            // Switching to MOD enables the header, the grid and the save and abandon buttons
            // through Sub_OperStatus; the updater label then shows the current user.
            BillStatus = ClsPub.Enum_BillStatus.MOD;
            Sub_OperStatus();

            this.txtHUpDater.Text = ClsPub.CurUserName;

            // The bill number stays locked while modifying, unlike AddNew, where Sub_AddBill
            // enables it.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Runs the same reload, checker, status and shared-rule checks as Sub_EditBill, asks for
        /// confirmation, then deletes by BillOld's HInterID.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }

            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // A failed delete still sets BillChange and keeps BillOld, so the screen stays on
                // the same bill.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // BillOld is replaced so that an ID of 0 can signal below that navigation found
                // nothing.
                BillOld = new ClsKf_StockOutRequestBill();

                // The bill number box still holds the deleted bill's number and serves as the
                // anchor. Sub_Next is tried first, then Sub_Prev, and if neither loads a bill the
                // screen is cleared.
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // However the lookup ends, the form returns to Show status, so the editing buttons
                // stay off until the next action.
                BillStatus = ClsPub.Enum_BillStatus.Show;
                Sub_OperStatus();
            }
        } //删除单据

        #endregion
        /// <summary>
        /// Saves grdMain's current column layout under this form's name; the closing handler does
        /// the same.
        /// </summary>
        private void bclk_Click(System.Object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(System.Object sender, System.EventArgs e)
        {
            // Row add and delete go through oSumGrid, which holds references to both grdMain and
            // grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(System.Object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(System.Object sender, System.EventArgs e)
        {
            // Restores the default column layout for this form name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        ////放弃单据
        private void Sub_AbandonBill()
        {
            // Acts only while a bill is being added or modified. After confirmation it starts a
            // fresh new bill rather than reloading the previous one, so unsaved edits to an
            // existing bill are dropped and the screen moves to a blank bill.
            if (BillStatus == ClsPub.Enum_BillStatus.AddNew || BillStatus == ClsPub.Enum_BillStatus.MOD)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
            }
        } //放弃单据
        #region   格式

        #region   统一设置并调整风格
        //上边承接造型
        private void Kf_StockOutRequestBill_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a gray underline beneath each audit label on panel2 during the form's Paint
            // event. The labels are children of panel2, so their Left, Top and Height are already
            // in panel2 coordinates.
            System.Drawing.Graphics g = this.panel2.CreateGraphics();
            System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
            blackPen.Width = 1;

            g.DrawLine(blackPen, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(blackPen, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        #endregion
        private void Sub_ControlLocation()
        {
        }
        #endregion

        #region   打开窗体时执行的动作
        private void Kf_StockOutRequestBill_Load(System.Object sender, System.EventArgs e)
        {
            // These three references must be set before initGrid passes oSumGrid to initGridLast,
            // which first happens inside the timer's Sub_AddBill or Sub_ShowBill.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        #endregion

        #region 定位单据
        ////转到第一条
        private void Sub_First()
        {
            // The status becomes Show before the lookup, whether or not a bill is found.
            BillStatus = ClsPub.Enum_BillStatus.Show; ////改变单据别状态

            // A fresh bill object is used for the lookup, so the result does not depend on what
            // was loaded before.
            BillOld = new ClsKf_StockOutRequestBill();

            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill(); //单据内容内容显示赋值
            }
            else
            {
                // If no first bill is available, the form falls back to starting a new bill.
                Sub_AddBill();
            }
        } //转到第一条


        ////转到上一条
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show; ////改变单据别状态

            // Navigation is relative to the bill number in the text box. If no earlier bill
            // exists, nothing is reloaded and the screen keeps its content.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill(); //单据内容内容显示赋值
            }
        } //转到上一条

        ////转到下一条

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show; ////改变单据别状态

            // Uses the same anchor as Sub_Prev; Sub_DeleteBill relies on this returning without
            // change when no later bill exists.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill(); //单据内容内容显示赋值
            }
        } //转到下一条

        ////转到最后一条
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Show; ////改变单据别状态

            BillOld = new ClsKf_StockOutRequestBill();

            // Unlike Sub_First, a missing last bill leaves the screen as it was.
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill(); //单据内容内容显示赋值
            }
        } //转到最后一条  
        #endregion

        #region 审核单据
        ////审核
        private void Sub_CheckBill()
        {
            // Gate on the check right; when Security_Log returns false, the method stops without a
            // message of its own.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1,
                true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // Applies the shared rule to the loaded bill and shows its reason text with the
            // refusal.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许审核", "提示");
                return;
            }

            // Checks the bill in storage by ID, then Sub_ShowBill reloads it so the checker label,
            // the stamp image and the buttons update.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        } //审核

        ////反审核
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1,
              true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // The first overload tests the stored checker name, and the message here refers to the
            // current operator; the second overload applies the bill-level rule. Both must pass.
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sInfo))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许反审核", "提示");
                return;
            }

            // Success reloads the bill, which clears the checker label and re-enables edit and
            // delete through Sub_OperStatus.
            if (BillOld.AbandonCheck( BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill(); //单据内容内容显示赋值
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region 关闭单据
        ////关闭单据
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1,
              true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // Applies the shared closing rule to the loaded bill; its reason is shown with the
            // refusal.
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许关闭", "提示");
                return;
            }

            // After a successful close, the reload fills the close labels, and Sub_OperStatus then
            // shows the closed stamp for a checked bill.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        } //关闭单据

        ////取消关闭单据
        /// <summary>
        /// 倒关闭，取消关闭
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1,
              true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // Reopening must pass the shared rule before CancelClose runs against storage.
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许恢复", "提示");
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        } //取消关闭单据

        ////作废单据
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1,
              true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // Voiding is gated by the delete right above and then by the shared void rule.
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许作废", "提示");
                return;
            }

            // After a successful void, the reload fills the void labels, and Sub_OperStatus then
            // disables editing and shows the deleted stamp whatever the check state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        } //作废单据

        ////取消作废
        /// <summary>
        /// 取消作废、倒废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1,
              true, ClsPub.CurUserName))
            {
                return;
            }

            string sInfo = "";

            // Restoring a voided bill passes the shared rule first; on success the reload clears
            // the void labels.
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许恢复正常", "提示");
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        } //取消作废

        #endregion

        #region   组件事件
        ////新增

        private void xz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AddBill();
        }

        ////修改
        private void xg_Click(System.Object sender, System.EventArgs e)
        {
            Sub_EditBill();
        }

        ////删除
        private void sc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }

        ////保存
        private void bc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_SaveBill();
        }

        ////放弃
        private void fq_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonBill();
        }

        ////审核
        private void sh_Click(System.Object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }

        ////反审
        private void qsh_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        ////关闭
        private void gb_Click(System.Object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }

        ////恢复
        private void hf_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        ////作废
        private void zf_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        ////反作废
        private void zc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        ////首张
        private void sz_Click(System.Object sender, System.EventArgs e)
        {
            // The four navigation buttons are created hidden, so these handlers run only if those
            // buttons are shown.
            Sub_First();
        }
     
        ////上张
        private void syz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Prev();
        }
       
        ////下张
        private void xyz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Next();
        }
       
        ////末张
        private void mz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Last();
        }
        
        ////退出
        private void tc_Click(System.Object sender, System.EventArgs e)
        {
            // Closing goes through FormClosing, which saves the grid layout.
            Close();
        }

        ////反审
        private void 反审核ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the hidden-column dialog for grdMain keyed by this form's name, then reapplies
            // the stored hidden columns from ClsPub.AppPath once the dialog closes.
            BLL.Gy_GridView_Hide frm_Gy_GridView_Hide = new BLL.Gy_GridView_Hide();
            frm_Gy_GridView_Hide.KeyItem = this.Name;
            frm_Gy_GridView_Hide.oGrd = grdMain;
            frm_Gy_GridView_Hide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #endregion
        #region   文本属性
        //文本可编辑性
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling gbUp turns every header input on or off at once. The grid only changes
            // color here; its editing is gated by grdStatus.
            if (TextEnabled==true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        #endregion
        #region   复制单据

        //复制单据
        private void Sub_CopyBill()
        {
            //不必清表头。复制单据：与新增基本一样，只不过不需新单据类，只把日期、操作员等更换
            BillStatus = ClsPub.Enum_BillStatus.AddNew;////显示当前单据状态
            // Keeps the header and grid content and only switches to AddNew, so saving then calls
            // AddBill with the copied rows under a new bill number.
            Sub_OperStatus();

            //单据号
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            // The generated number can be edited before saving; Sub_AllowSave refuses it if it
            // already exists.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // Audit labels are reset so that the copy shows the current user as maker and no
            // check, close or void data.
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        } //复制单据

        #endregion

        #region   事件定时器
        private void fz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disables itself first so this body runs once, after the form has started processing
            // messages. The timer is enabled in InitializeComponent with the default 100 ms
            // interval.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // Show status reloads BillOld by its ID; any other status starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Show)
            {
                Sub_ShowBill(); ////单据内容内容显示赋值
            }
            else
            {
                Sub_AddBill();
                // The add path refreshes the totals strip here; the show path does this inside
                // Sub_ShowBill.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Kf_StockOutRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            // Column widths are saved on every close, whatever the bill's state.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region   新增单据
        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so the old HInterID no longer drives later checks or
            // saves.
            BillNew = new ClsKf_StockOutRequestBill();
            BillOld = new ClsKf_StockOutRequestBill();
            BillStatus = ClsPub.Enum_BillStatus.AddNew;
            // Runs before Sub_ClearBill: it enables gbUp and grdStatus, and clearing then resets
            // the header inputs and rebuilds the grid.
            Sub_OperStatus();
            Sub_ClearBill();

            //单据号
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            // In AddNew the number can be changed and takes focus for typing.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        //按单据状态设置按钮
        public void Sub_OperStatus()
        {
            // Button states follow BillStatus. In Show mode they also follow the checker, close
            // and void labels rather than BillOld's model, so the labels must be current when this
            // runs.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Show:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    // An unchecked bill can be checked, edited and deleted whatever the close
                    // label says; for example, an empty checker with a close name set still lands
                    // here.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        // Checked and open: only uncheck is allowed, and the checked stamp image
                        // is shown.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws if the file under AppPath/Pic is missing.
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Checked and closed: check, uncheck, edit and delete are all off, and the
                        // closed stamp shows.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A void name overrides the branches above: every editing, save and check
                    // button goes off, and the deleted stamp replaces any other image.
                    if (txtHDeleteMan.Text.Trim() != "")
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Show mode locks the header and clears the grid flag whatever the audit
                    // state.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // AddNew and MOD set the same states: navigation, check, new, edit and delete are
                // off, while row editing, save and abandon are on.
                case ClsPub.Enum_BillStatus.AddNew:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.MOD:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        #endregion

        #region   必输项判断
        //保存前检查
        private bool Sub_AllowSave()
        {
            // Department, warehouse, second manager (the box labelled for acceptance) and keeper
            // are required; a Tag that ClsPub.isLong reads as 0 refuses the save. Supplier,
            // salesperson and manager may stay empty.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHWHID.Tag) == 0)
            {
                MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            // The duplicate check receives the trimmed number, the current status and BillOld's
            // ID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            // At least one row must have a material ID; the scan stops at the first one found.
            bool bHasRow = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bHasRow = true;
                    break;
                }
            }
            if (!bHasRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        #endregion

        #region   表格
        //初始化表格
        private void initGrid()
        {
            // 43 columns cover indexes 0 through HEntryIDCol (42). initGridFst is then called with
            // the form name before the headers are set.
            grdMain.ColumnCount = 43;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "仓库";
            grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "生产订单主内码";
            grdMain.Columns[HICMOEntryIDCol].HeaderText = "生产订单子内码";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "生产订单号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

            // ID, link and row-close columns are hidden; they carry data for lookups and saving
            // but are not shown.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HICMOInterIDCol].Visible = false;
            grdMain.Columns[HICMOEntryIDCol].Visible = false;

            // Built from the constants as comma-separated indexes:
            // "3,7,10,12,14,16,17,18,19,21,23". sTotalCol gives "17,16,19" (quantity, due
            // quantity, money). Both lists go to initGridLast with oSumGrid.
            string sAllowCol = HMaterNumberCol.ToString() + "," + HPropertyNumberCol.ToString() + "," + HSecUnitNumberCol.ToString() + ","
                + HSecUnitRateCol.ToString() + "," + HUnitNumberCol.ToString() + "," + HQtyMustCol.ToString() + ","
                + HQtyCol.ToString() + "," + HPriceCol.ToString() + "," + HMoneyCol.ToString() + ","
                + HWHNumberCol.ToString() + "," + HRemarkCol.ToString();
            string sTotalCol = HQtyCol.ToString() + "," + HQtyMustCol.ToString() + "," + HMoneyCol.ToString();
            Xt_BaseBillFun.initGridLast(sAllowCol, sTotalCol, oSumGrid);
        }

        //行计算
        public void Sub_RowCount(int sRow, int sCol)
        {
            // Blank rows, those without a material ID, are never recalculated.
            if (IsNullRow(sRow))
            {
                return;
            }
            // Hands the arithmetic between quantity, price and money to the shared routine and
            // tells it which column changed.
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }

        //重算所有行
        public void ReCountAllRow()
        {
            // Recalculates every non-blank row as if its quantity had just changed.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (!IsNullRow(i))
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }

        public bool CheckGridCell(Cell oCell)
        {
            // Returns false for the material number and unit name columns. For any other column it
            // clears oSumGrid.EditStatus and returns true.
            int sCol = oCell.Col;
            if (sCol == HMaterNumberCol)
            {
                return false;
            }
            else if (sCol == HUnitNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            return true;
        }

        //表格按键（F7选择）
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsIF_Property_View oProperty = new ClsIF_Property_View();
            // Only F7 does anything, and only while grdStatus is true. oSumGrid.EditStatus is set
            // before the column is examined.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Material selection fills the ID, number, name, model and unit
                            // columns, then sets the row's warehouse from the header warehouse
                            // Tag. The editor text is synced so that committing the edit does not
                            // overwrite the choice with the typed text.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // An empty WherePart applies no filter. When RefreshView returns
                            // false, the property ID is reset to 0 and its number and name are
                            // blanked. EditingControl is the same control passed in as oEdit.
                            oProperty.WherePart = "";
                            if (oProperty.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProperty.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProperty.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProperty.oModel.HName;
                                EditingControl.Text = oProperty.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            // Secondary unit and main unit use the same selector, each with its
                            // own set of columns.
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            // A row counts as blank by its material ID column alone.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        #endregion

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int CurrentCols = grdMain.CurrentCell.ColumnIndex;

            // grdMain is ReadOnly in the designer. When Xt_BaseBillFun.AllowEdit, given grdStatus
            // and the current column, returns true, the edit is cancelled.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, CurrentCols))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling, column width changes and row header width changes re-sync grdSum with
            // grdMain; scrolling also redisplays the current row through oSumGrid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After an edit the totals are refreshed and the row is recalculated from the edited
            // column. The KeyDown hook is then removed, so a reused editing control does not
            // collect duplicate handlers.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only while editing; it refreshes the totals when focus leaves a cell.
            if (!grdStatus) return;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            CheckGridRow(oSumGrid.OldCell.Row);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text editors are hooked; other editor types get no F7 handling.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key, the current row and the current column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
        }

        //显示即时库存
        private void ShowStockQty(int sRow)
        {
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            // Shows stock for the row's material in lblHStockQty; a 0 material ID or a failed
            // lookup blanks the label.
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string sStockQty = "";
                if (oMater.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sStockQty))
                {
                    lblHStockQty.Text = sStockQty;
                }
                else
                {
                    lblHStockQty.Text = "";
                }
            }
            else
            {
                lblHStockQty.Text = "";
            }
        }

        //F1采购入库记录，F2销售出库记录，F3出入库记录，F12即时库存
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sDlgWhere = "";
            // The query keys work in any status, but only on a row that has a material ID.
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
            {
                return;
            }
            BLL.Gy_ReportQuery oFrm;
            if (e.KeyCode == Keys.F1)
            {
                // Lists the latest 50 purchase-in rows for the material, newest first by hmainid.
                // The ID passes through ClsPub.isLong before its number is joined into the SQL
                // text.
                sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "采购入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "销售出库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                // F3 runs a procedure instead; the material ID travels as sDlgWhere text rather
                // than inside the SQL.
                sSQL = "exec h_p_IF_ICStockBillList ";
                sDlgWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "出入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                // F12 lists inventory rows for the material, with no row limit.
                sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sDlgWhere = "";
                oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "及时库存";
                oFrm.ShowDialog();
            }
        }

        //表格内回车下拉选择
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Four view objects are created on every command key, although only Enter in edit mode
            // uses them.
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Property_View oProperty = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWarehouse = new ClsIF_Warehouse_View();
            if (keyData == Keys.Enter)
            {
                // Enter outside edit mode falls through to normal handling.
                if (grdMain.IsCurrentCellInEditMode)
                {
                    // Estimates the drop-down's screen position. Height starts at 40 and adds each
                    // displayed row from the current row down to row 1 (row 0 is excluded); width
                    // does the same with displayed columns. For example, current row 3 with rows 1
                    // to 3 visible at 23 pixels gives iHeight = 40 + 69 = 109, so Y = form top +
                    // grid top + 109 + 35.
                    int iHeight = 40;
                    int iWidth = 40;
                    for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                    {
                        if (grdMain.Rows[i].Displayed)
                        {
                            iHeight += grdMain.Rows[i].Height;
                        }
                    }
                    for (int j = grdMain.CurrentCell.ColumnIndex; j > 0; j--)
                    {
                        if (grdMain.Columns[j].Displayed)
                        {
                            iWidth += grdMain.Columns[j].Width;
                        }
                    }
                    int X = this.Location.X + grdMain.Location.X + iWidth;
                    int Y = this.Location.Y + grdMain.Location.Y + iHeight + 35;

                    int iRow = grdMain.CurrentRow.Index;
                    int iCol = grdMain.CurrentCell.ColumnIndex;
                    // The editor text is committed into the cell first, so the lookup uses what
                    // was typed.
                    grdMain.Rows[iRow].Cells[iCol].Value = EditingControl.Text;
                    string sValue = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[iCol].Value);
                    switch (iCol)
                    {
                        case HMaterNumberCol:
                            // The drop-down selector sets the material ID from the typed text. If
                            // that leaves a non-zero ID, number, name, model and unit are
                            // refreshed from master data and the header warehouse is applied to
                            // the row.
                            BLL.ClsBaseDownSelect_InterFace.SetGridByMater(grdMain, sValue, iRow, HMaterIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value) != 0)
                            {
                                if (oMater.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value)))
                                {
                                    grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                                    grdMain.Rows[iRow].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                                    grdMain.Rows[iRow].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                                    // The unit ID is first written as text from the material, then
                                    // replaced by the unit record's ID when that lookup succeeds.
                                    grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID.ToString();
                                    if (oUnit.GetInfoByID(oMater.omodel.HUnitID))
                                    {
                                        grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID;
                                        grdMain.Rows[iRow].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                        grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                    }
                                    BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, iRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                                    // Keeps the editor text equal to the resolved number, so
                                    // ending the edit does not put the typed text back.
                                    EditingControl.Text = grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                                }
                            }
                            break;
                        case HPropertyNumberCol:
                            // Property, both unit columns and warehouse follow the same pattern:
                            // select by the typed text, then refresh number and name only if a
                            // non-zero ID results.
                            BLL.ClsBaseDownSelect_InterFace.SetGridByProperty(grdMain, sValue, iRow, HPropertyIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HPropertyIDCol].Value) != 0)
                            {
                                if (oProperty.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HPropertyIDCol].Value)))
                                {
                                    grdMain.Rows[iRow].Cells[HPropertyNumberCol].Value = oProperty.omodel.HNumber;
                                    grdMain.Rows[iRow].Cells[HPropertyNameCol].Value = oProperty.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                                }
                            }
                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByUnit(grdMain, sValue, iRow, HSecUnitIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HSecUnitIDCol].Value) != 0)
                            {
                                if (oUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HSecUnitIDCol].Value)))
                                {
                                    grdMain.Rows[iRow].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                                    grdMain.Rows[iRow].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                                }
                            }
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByUnit(grdMain, sValue, iRow, HUnitIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value) != 0)
                            {
                                if (oUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value)))
                                {
                                    grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                    grdMain.Rows[iRow].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                                }
                            }
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByWareHouse(grdMain, sValue, iRow, HWHIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HWHIDCol].Value) != 0)
                            {
                                if (oWarehouse.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HWHIDCol].Value)))
                                {
                                    grdMain.Rows[iRow].Cells[HWHNumberCol].Value = oWarehouse.omodel.HNumber;
                                    grdMain.Rows[iRow].Cells[HWHNameCol].Value = oWarehouse.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[iRow].Cells[iCol].Value.ToString();
                                }
                            }
                            break;
                    }
                    // Returning true consumes Enter, so the grid does not move to the next row
                    // after a lookup.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 预览打印
        private void yl_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the template chooser; only an OK result loads the chosen file and opens a
            // preview.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = Kf_StockOutRequestBill.ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                //读取模板文件
                Sub_SetReport(frm.sOpenTmp);

                Report.PrintPreview(true);
            }
        } //预览打印

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Creates a new report object on each call and binds its FetchRecord and
            // BeforePostRecord events to this form's handlers.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are found by their names in the template; the date is the picker value
            // in the default DateTime string form.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            // The salesperson field is filled from the salesperson text box.
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through the hidden grdPrint grid, with HMaterIDCol
            // passed to the helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        private void set_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the template chooser only, without printing.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = Kf_StockOutRequestBill.ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        private void dy_Click(System.Object sender, System.EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = Kf_StockOutRequestBill.ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                //读取模板文件
                Sub_SetReport(frm.sOpenTmp);

                // Prints directly instead of previewing.
                Report.Print(true);
            }
        } //打印

        #endregion
        #region 表头回填

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // All the header lookups below follow one pattern: a button opens a selector, Enter
            // opens a drop-down at a position from SetXY, and TextChanged calls Sub_ClearText.
            BLL.ClsBaseSelect_InterFace.SetTextBySupplier(txtHSupID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHMangerID);
        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHMangerID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHWHID);
            // After the header warehouse is chosen by button, it is pushed into the grid rows by
            // material ID; the Enter path for this box does not do this.
            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                // SetXY works out the drop-down position from the offsets of the form, P1, gbUp
                // and this box.
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSupID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextBySupplier(txtHSupID, iX, iY);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByDept(txtHDeptID, iX, iY);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHSecManagerID, iX, iY);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHKeeperID, iX, iY);
            }
        }

        private void txtHMangerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHMangerID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHMangerID, iX, iY);
            }
        }

        private void txtHEmpID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHEmpID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHEmpID, iX, iY);
            }
        }

        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref iX, ref iY);
                BLL.ClsBaseDownSelect_InterFace.SetTextByWarehouse(txtHWHID, iX, iY);
            }
        }
        #endregion

        #region  保存单据

        //单据保存
        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_StockOutRequestBillSub SubClass;
            // Builds a fresh BillNew from the screen on each attempt, so nothing from a failed
            // attempt carries over.
            BillNew = new ClsKf_StockOutRequestBill();
            // Focus moves to the caption label before any values are read.
            lblCaption.Focus();

            if (!Sub_AllowSave())
            {
                return false;
            }

            // MOD and PopCopy keep BillOld's ID so that ModifyBill updates that bill; AddNew
            // leaves BillNew's ID as the new object set it.
            if (BillStatus == ClsPub.Enum_BillStatus.MOD)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if(BillStatus==ClsPub.Enum_BillStatus.PopCopy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            //日期年期
            string sInfo = "";
            int iYear = 0;
            int iPeriod = 0;

            // Year and period come from the bill date; a date the shared rule refuses stops the
            // save and shows its reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value,ref iYear,ref iPeriod,ref sInfo))
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod =iPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;        
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HEmpID=ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HMangerID=ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);   
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);         

            BillNew.DetailColl = new List<ClsKf_StockOutRequestBillSub>();

            // Only rows with a material ID become entries. HEntryID is the grid position plus 1,
            // so with rows 0 and 2 filled and row 1 blank, the entries are numbered 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    SubClass = new ClsKf_StockOutRequestBillSub();
                    SubClass.HEntryID = i + 1;
                    SubClass.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    SubClass.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    SubClass.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    SubClass.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    SubClass.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    SubClass.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    SubClass.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    SubClass.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    SubClass.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    SubClass.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    SubClass.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    SubClass.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    SubClass.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    SubClass.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    SubClass.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    SubClass.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    SubClass.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A quantity of 0 or less on any material row aborts the whole save before
                    // storage is touched; the message gives the 1-based row number.
                    if(SubClass.HQty<=0)
                    {
                        MessageBox.Show("第"+ClsPub.isStrNull(i+1)+"行，实收数量不能为0或者小于0");
                        return false;
                    }
                    SubClass.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    SubClass.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    SubClass.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);

                    SubClass.HPOOrderInterID =ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    SubClass.HPOOrderEntryID =ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    SubClass.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    SubClass.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    SubClass.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    SubClass.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    SubClass.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    SubClass.HICMOEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOEntryIDCol].Value);
                    SubClass.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);

                    BillNew.DetailColl.Add(SubClass);
                }
            }

            //单据存盘
            bool flag;
            // Only AddNew adds; MOD and PopCopy go to ModifyBill with the ID set above.
            if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
            {
                flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (flag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After adding, BillOld takes the ID from BillNew and the bill is reloaded from
                // storage. After modifying, the status returns to Show and the screen keeps the
                // entered values.
                if (BillStatus == ClsPub.Enum_BillStatus.AddNew)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.MOD)
                {
                    //返回原单编辑状态
                    BillStatus = ClsPub.Enum_BillStatus.Show;
                }
                // Refreshes the buttons for the new status; the branches above leave PopCopy
                // unchanged.
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the status is unchanged, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components, such as the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the designer controls and wires their events. The code relies on
        /// these settings: timer1 starts enabled and drives the first load; grdMain is ReadOnly
        /// with user row adding and deleting off, so rows come only from code and the row buttons;
        /// the navigation buttons are created hidden; KeyPreview is on; and grdPrint is a hidden
        /// grid used by printing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_StockOutRequestBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHSecManagerID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.cmdHMangerID = new System.Windows.Forms.Button();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHMangerID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblHStockQty = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(35, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Click += new System.EventHandler(this.set_Click);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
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
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Visible = false;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Visible = false;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Visible = false;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Visible = false;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator3.Visible = false;
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(89, 19);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.BackColor = System.Drawing.Color.Beige;
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(90, 74);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            this.txtHSecManagerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHSecManagerID_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(31, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "验    收";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 228);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHMangerID);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHMangerID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 186);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(90, 128);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(763, 21);
            this.txtHExplanation.TabIndex = 95;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(31, 132);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(541, 100);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 92;
            this.cmdHEmpID.UseVisualStyleBackColor = true;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(375, 101);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 91;
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            this.txtHEmpID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHEmpID_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(314, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 90;
            this.label7.Text = "业 务 员";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(256, 73);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(541, 46);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 88;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "往来单位";
            // 
            // txtHSupID
            // 
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(90, 47);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(451, 21);
            this.txtHSupID.TabIndex = 87;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            this.txtHSupID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHSupID_KeyDown);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(665, 47);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHDeptID_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(593, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(541, 73);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = System.Drawing.Color.Beige;
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(375, 74);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHKeeperID_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(314, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保 管 员";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(665, 20);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 80;
            // 
            // cmdHMangerID
            // 
            this.cmdHMangerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMangerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMangerID.Image")));
            this.cmdHMangerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMangerID.Location = new System.Drawing.Point(256, 100);
            this.cmdHMangerID.Name = "cmdHMangerID";
            this.cmdHMangerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMangerID.TabIndex = 79;
            this.cmdHMangerID.UseVisualStyleBackColor = false;
            this.cmdHMangerID.Click += new System.EventHandler(this.cmdHMangerID_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(831, 73);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new System.EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(831, 46);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(593, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "仓    库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.BackColor = System.Drawing.Color.Beige;
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(665, 74);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHWHID_KeyDown);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 155);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(763, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(31, 159);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHMangerID
            // 
            this.txtHMangerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMangerID.Location = new System.Drawing.Point(90, 101);
            this.txtHMangerID.Name = "txtHMangerID";
            this.txtHMangerID.Size = new System.Drawing.Size(166, 21);
            this.txtHMangerID.TabIndex = 44;
            this.txtHMangerID.Tag = "0";
            this.txtHMangerID.TextChanged += new System.EventHandler(this.txtHMangerID_TextChanged);
            this.txtHMangerID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHMangerID_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(31, 105);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "主    管";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(593, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "内部单据号";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(314, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 666);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 76);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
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
            this.grdMain.Location = new System.Drawing.Point(41, 278);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 344);
            this.grdMain.TabIndex = 44;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 622);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 56;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(41, 641);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(937, 25);
            this.panel6.TabIndex = 55;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new System.Drawing.Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new System.Drawing.Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // Kf_StockOutRequestBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Kf_StockOutRequestBill";
            this.Text = "出库申请单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_StockOutRequestBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_StockOutRequestBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_StockOutRequestBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
