/*
 * Editing form for stock-in request bills: a header of lookup text boxes above a 43-column detail
 * grid, a totals grid and a strip of audit labels. A caller sets BillStatus, and BillOld's
 * HInterID when browsing, before showing the form; Load binds the sum helper, and the first timer
 * tick then either shows BillOld or starts a blank bill. Saving runs Sub_AllowSave, builds BillNew
 * from the controls, calls AddBill or ModifyBill, and then reloads from BillOld. BillOld,
 * BillStatus and grdStatus are shared by every action, and Sub_OperStatus must run after each
 * change of BillStatus so that the toolbar and input state match it.
 */
namespace WarM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Model;
    using Pub_Class;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class Kf_StockInRequestBill : Form
    {
        /// <summary>
        /// Rebuilt from the screen at the start of each save and only then passed to AddBill or
        /// ModifyBill. After an add, its new HInterID is copied into BillOld. Sub_AddBill also
        /// replaces it, and its BillType feeds ClsPub.CreateBillCode when a new bill number is
        /// needed.
        /// </summary>
        public ClsKf_StockInRequestBill BillNew = new ClsKf_StockInRequestBill();
        /// <summary>
        /// The bill shown on screen. Sub_ShowBill reloads it by its own HInterID, and edit, delete,
        /// check, close and void all act on that ID. Sub_First, Sub_Last, Sub_AddBill and
        /// Sub_DeleteBill replace it with a fresh object, and Sub_DeleteBill treats an HInterID of
        /// 0 as "no bill loaded".
        /// </summary>
        public ClsKf_StockInRequestBill BillOld = new ClsKf_StockInRequestBill();
        /// <summary>
        /// Set to true by the delete path, by a successful save and by each successful check, close
        /// or void action or its reversal. Nothing in this form sets it back to false.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// "1241" is also the bill name passed to the print-template dialog. The check, close and
        /// delete right names below are the same strings passed literally to ClsPub.Security_Log.
        /// </summary>
        public const string ModName = "1241";
        public const string ModCaption = "入库申请单";
        public const string ModRightName = "Kf_StockInRequestBill";
        public const string ModRightNameEdit = "Kf_StockInRequestBill_Edit";
        public const string ModRightNameCheck = "Kf_StockInRequestBill_Check";
        public const string ModRightNameClose = "Kf_StockInRequestBill_Close";
        public const string ModRightNameDelete = "Kf_StockInRequestBill_Delete";
        public const string ModRightNameMoney = "Kf_StockInRequestBill_Money";
        public const string ModRightNameQty = "Kf_StockInRequestBill_Qty";
        /// <summary>
        /// Drives Sub_OperStatus. BrowStatus is read-only display, and AddStatus and EditStatus
        /// allow input. Sub_SaveBill also treats MoneyStatus as a change to the loaded bill. The
        /// first timer tick reads this value to choose between showing BillOld and starting a new
        /// bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0L;
        /// <summary>
        /// True only in Add and Edit status, as set by Sub_OperStatus. It gates the F7 lookups in
        /// Sub_GridKey and the cell-leave refresh, and it is passed to Xt_BaseBillFun.AllowEdit
        /// when a cell edit begins.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Links grdMain to the totals row in grdSum. Load gives it both grids and the sequence
        /// column, and initGrid tells it the count and sum column lists. Its EditStatus is set on
        /// every key press in Sub_GridKey and cleared by CheckGridCell.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Column positions in grdMain. initGrid creates 0x2b (43) columns, so these run from 0 to
        /// 42 with no gaps. Each lookup ID column is followed by its code and name columns.
        /// ShowBill, SaveBill, the lookups and the totals lists all index cells through these
        /// values, so moving a column means changing its constant here.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HPropertyIDCol = 6;
        public const short HPropertyNumberCol = 7;
        public const short HPropertyNameCol = 8;
        public const short HSecUnitIDCol = 9;
        public const short HSecUnitNumberCol = 10;
        public const short HSecUnitNameCol = 11;
        public const short HSecUnitRateCol = 12;
        public const short HUnitIDCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        /// <summary>
        /// The hex values continue the count: 0x10 is 16, 0x11 is 17 and 0x13 is 19. The totals
        /// list "17,16,19" in initGrid therefore names HQtyCol, HQtyMustCol and HMoneyCol.
        /// </summary>
        public const short HQtyMustCol = 0x10;
        public const short HQtyCol = 0x11;
        public const short HPriceCol = 0x12;
        public const short HMoneyCol = 0x13;
        public const short HWHIDCol = 20;
        public const short HWHNumberCol = 0x15;
        public const short HWHNameCol = 0x16;
        public const short HRemarkCol = 0x17;
        public const short HPOOrderInterIDCol = 0x18;
        public const short HPOOrderEntryIDCol = 0x19;
        public const short HPOOrderBillNoCol = 0x1a;
        public const short HSeOrderInterIDCol = 0x1b;
        public const short HSeOrderEntryIDCol = 0x1c;
        public const short HSeOrderBillNoCol = 0x1d;
        public const short HICMOInterIDCol = 30;
        public const short HICMOEntryIDCol = 0x1f;
        public const short HICMOBillNoCol = 0x20;
        public const short HSourceInterIDCol = 0x21;
        public const short HSourceEntryIDCol = 0x22;
        public const short HSourceBillNoCol = 0x23;
        public const short HSourceBillTypeCol = 0x24;
        public const short HRelationQtyCol = 0x25;
        public const short HRelationMoneyCol = 0x26;
        public const short HCloseManCol = 0x27;
        public const short HEntryCloseDateCol = 40;
        public const short HCloseTypeCol = 0x29;
        public const short HEntryIDCol = 0x2a;
        /// <summary>
        /// Holds the grid's text editor while a cell is being edited, with EditingControl_KeyDown
        /// attached. CellEndEdit detaches the handler and sets this back to null. ProcessCmdKey
        /// reads its text when Enter is pressed.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, with this form's fetch and
        /// header handlers attached.
        /// </summary>
        private GridppReport Report;
        private IContainer components = null;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripButton xg;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton fq;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private Label lblCaption;
        private Label label2;
        private TextBox txtHBillNo;
        private TextBox txtHSecManagerID;
        private Label label4;
        private Panel P1;
        private Panel panel2;
        private Label txtHMaker;
        private Label label8;
        private Label txtHUpDateDate;
        private Label label23;
        private Label txtHUpDater;
        private Label label21;
        private Label txtHCloseDate;
        private Label label19;
        private Label txtHCloseMan;
        private Label label17;
        private Label txtHCheckDate;
        private Label label15;
        private Label txtHChecker;
        private Label label13;
        private Label txtHMakeDate;
        private Label label11;
        private Label txtHDeleteDate;
        private Label label25;
        private Label txtHDeleteMan;
        private Label label27;
        private Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        private GroupBox gbUp;
        private Label label10;
        private TextBox txtHMangerID;
        private Label label16;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHRemark;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;
        private Label label5;
        private TextBox txtHWHID;
        private Button cmdHWHID;
        private Button cmdHDeptID;
        private Button cmdHMangerID;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        private DataGridView grdPrint;
        private ToolStripButton set;
        private ToolStripButton dy;
        private TextBox txtHExplanation;
        private Label label18;
        private Button cmdHSecManagerID;
        private Button cmdHSupID;
        private Label label1;
        private TextBox txtHSupID;
        private TextBox txtHDeptID;
        private Label label3;
        private Button cmdHKeeperID;
        private TextBox txtHKeeperID;
        private Label label6;
        private TextBox txtHInnerBillNo;
        private ToolStripDropDownButton qt;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 反关闭ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 审核ToolStripMenuItem;
        private ToolStripMenuItem 反审核ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 作废ToolStripMenuItem;
        private ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private DataGridView grdSum;
        private Panel panel6;
        private Label lblHStockQty;
        private Button cmdHEmpID;
        private TextBox txtHEmpID;
        private Label label7;

        /// <summary>
        /// Only builds the controls; no bill is loaded here. The designer code enables timer1, and
        /// its first tick loads or starts the bill.
        /// </summary>
        public Kf_StockInRequestBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the screen to an empty bill without touching BillStatus, BillOld or BillNew, so
        /// callers set those themselves. The maker label gets the current user and the other audit
        /// labels are blanked.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            // initGrid resets grdMain to 43 columns and reapplies headers, hidden columns and the
            // totals setup, so no rows from an earlier bill survive a clear.
            this.initGrid();
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // One view object per kind of lookup. oEmp serves five employee fields, so each field
            // is filled straight after its own GetInfoByID call, before the next lookup overwrites
            // oEmp.omodel.
            DAL.ClsIF_Supplier_View oSup = new DAL.ClsIF_Supplier_View();
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            // Reloads BillOld from the database by its current HInterID. On failure the reason is
            // shown and the method returns before Sub_ClearBill, so the screen keeps what it
            // showed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after the load has succeeded, and because it rebuilds grdMain,
            // rows from the previous bill are gone before the new rows are written.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                // Text is set before Tag. Assigning Text raises TextChanged and so Sub_ClearText,
                // and writing Tag afterwards keeps the ID whatever that call does. Sub_AllowSave
                // and Sub_SaveBill read only the Tag.
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
                // When the lookup fails only Text is blanked. The Tag is not written here, so it
                // keeps whatever the clear and the text change left.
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
            // The audit labels come straight from the model strings. Sub_OperStatus, called at the
            // end, reads the checker, close and void labels back to decide which actions are
            // enabled, so they must be filled first.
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
            // Fills grid row i for each detail line in order. A row is added once i reaches the
            // grid's last row. For example, with 10 rows, i = 9 adds an 11th row, row 9 is filled
            // and row 10 stays blank after the last detail.
            foreach (ClsKf_StockInRequestBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // IDs go into their hidden ID columns as strings. Sub_SaveBill reads them back
                // through ClsPub.isLong and keeps only rows whose material ID is not 0.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // When a master record does not resolve, its code and name cells are blanked but
                // the stored ID stays in the row, so a later save writes that ID back unchanged.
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
                // The conversion rate, quantities, price and amount are shown as their ToString
                // text. Sub_SaveBill parses them back with isSingle and isDoule.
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
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The close date and close type are also kept as text. On save they are parsed
                // back with isDate and isBool, and their columns are hidden by initGrid.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // Once the rows are in, the totals row is refreshed. The toolbar is then set for
            // whatever BillStatus the caller left; Sub_ShowBill itself never changes BillStatus.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            // The bill is reloaded from the database first, so the checks see its stored state
            // rather than what the screen shows. Only the model is refreshed here; the screen is
            // not redrawn, so the user goes on editing what is displayed.
            if (!this.BillOld.ShowBill((this.BillOld.omodel).HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if ((this.BillOld.omodel).HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else if ((this.BillOld.omodel).HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            }
            else if (Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref sReturnInfo))
            {
                // Entering EditStatus enables input through Sub_OperStatus. The updater label
                // shows the current user at once, and the bill number box is locked, so the edit
                // keeps the stored number while Sub_SaveBill carries over the old HInterID.
                this.BillStatus = ClsPub.Enum_BillStatus.EditStatus;
                this.Sub_OperStatus();
                this.txtHUpDater.Text = ClsPub.CurUserName;
                this.txtHBillNo.Enabled = false;
            }
            else
            {
                MessageBox.Show(sReturnInfo + "，不允许修改", "提示");
            }
        }

        private void Sub_DeleteBill()
        {
            string sReturnInfo = "";
            // Uses the same reload and the same three gates as Sub_EditBill, followed by a
            // confirmation dialog before anything is deleted.
            if (!this.BillOld.ShowBill((this.BillOld.omodel).HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if ((this.BillOld.omodel).HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if ((this.BillOld.omodel).HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref sReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (!this.BillOld.DeleteBill((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        this.BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        this.BillChange = true;
                        MessageBox.Show("删除成功", "提示");
                        // After a successful delete, BillOld is replaced with an empty bill and
                        // the form tries the next bill, then the previous one. Both use the
                        // deleted bill's number, which is still in txtHBillNo, as the anchor. An
                        // HInterID of 0 after both calls means neither found a bill, and the
                        // screen is cleared.
                        this.BillOld = new ClsKf_StockInRequestBill();
                        this.Sub_Next();
                        if ((this.BillOld.omodel).HInterID == 0L)
                        {
                            this.Sub_Prev();
                        }
                        if ((this.BillOld.omodel).HInterID == 0L)
                        {
                            this.Sub_ClearBill();
                        }
                        // Sub_Next and Sub_Prev already set BrowStatus, but Sub_ClearBill does
                        // not, so this line also covers the case where no bill is left to show.
                        this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
                        this.Sub_OperStatus();
                    }
                }
            }
            else
            {
                MessageBox.Show(sReturnInfo + "，不允许删除", "提示");
            }
        }

        /// <summary>
        /// The column layout of grdMain is saved under the form's Name. The same key is used by the
        /// default-width button, the hidden-column dialog and FormClosing.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Rows are added and removed through oSumGrid, which holds grdMain. Sub_OperStatus
            // enables these two buttons only in Add and Edit status.
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void Sub_AbandonBill()
        {
            // Acts only in Add or Edit status and only after confirmation. Discarding always goes
            // through Sub_AddBill, so abandoning an edit of an existing bill leaves the form on a
            // fresh blank bill with a new number, not on the stored bill.
            if ((this.BillStatus == ClsPub.Enum_BillStatus.AddStatus) || (this.BillStatus == ClsPub.Enum_BillStatus.EditStatus))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_AddBill();
                }
            }
        }

        private void Kf_StockInRequestBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline beneath each of the ten audit labels. The label
            // coordinates are relative to panel2, which is why the Graphics object comes from
            // panel2 rather than from the form's paint arguments. The lines are redrawn on every
            // form repaint.
            Graphics graphics = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray)
            {
                Width = 1f
            };
            graphics.DrawLine(pen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            graphics.DrawLine(pen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            graphics.DrawLine(pen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Kf_StockInRequestBill_Load(object sender, EventArgs e)
        {
            // NoCol is the sequence-number column. The sum helper is bound to the main and sum
            // grids here, before the timer first uses it.
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            // Both the window title and the caption label are set here, replacing the designer
            // texts "入库申请单编辑" and "单据编辑".
            this.Text = "入库申请单";
            this.lblCaption.Text = "入库申请单";
        }

        private void Sub_First()
        {
            // Starts from an empty BillOld, so GetFirstBill does not depend on the bill shown.
            // When no bill exists at all, the form switches to a new blank bill instead.
            this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
            this.BillOld = new ClsKf_StockInRequestBill();
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            // Moves relative to the number in txtHBillNo and keeps the current BillOld object.
            // When there is no earlier bill nothing is redisplayed, but BillStatus has already
            // been set to BrowStatus.
            this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            // Moves forward from the number in txtHBillNo. Sub_DeleteBill relies on this to land
            // on the bill after the deleted one.
            this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            // Like Sub_First, but with no fallback: when no bill exists, the screen is left as it
            // was.
            this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
            this.BillOld = new ClsKf_StockInRequestBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            // The right string equals ModRightNameCheck. When Security_Log returns false, nothing
            // further happens here.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Check", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                // Fun_AllowCheckBill sees BillOld as last loaded. After a successful check the
                // bill is redisplayed, so the checker label fills and Sub_OperStatus swaps Check
                // for Uncheck and shows the Checked stamp.
                if (!Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许审核", "提示");
                }
                else if (this.BillOld.CheckBill((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_AbandonCheck()
        {
            // Uses the check right, just as checking does.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Check", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                // Two gates apply. This overload receives only the stored checker name, and its
                // failure is always reported as the current operator not matching the checker,
                // whatever sReturnInfo holds. The second overload takes the whole bill, and its
                // reason is shown.
                if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill((this.BillOld.omodel).HChecker, ref sReturnInfo))
                {
                    MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                }
                else if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许反审核", "提示");
                }
                else if (this.BillOld.AbandonCheck((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_CloseBill()
        {
            // Closing is guarded by the close right.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Close", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许关闭", "提示");
                }
                else if (this.BillOld.CloseBill((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_Cancel()
        {
            // Reopening a closed bill uses the same close right as closing.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Close", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                // Fun_AllowCancelBill decides whether the closed bill may be reopened. On success
                // the redisplay clears the close labels, which makes Check or Uncheck available
                // again.
                if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许恢复", "提示");
                }
                else if (this.BillOld.CancelClose((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_Cancelltion()
        {
            // Voiding is guarded by the delete right.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Delete", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许作废", "提示");
                }
                else if (this.BillOld.Cancelltion((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    // After a void the redisplay fills the void labels. Sub_OperStatus then
                    // disables every editing and check action and shows the Deleted stamp.
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_AbandonCancelltion()
        {
            // Undoing a void also requires the delete right.
            if (ClsPub.Security_Log("Kf_StockInRequestBill_Delete", 1, true, ClsPub.CurUserName))
            {
                string sReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref sReturnInfo))
                {
                    MessageBox.Show(sReturnInfo + "，不允许恢复正常", "提示");
                }
                else if (this.BillOld.AbandonCancelltion((this.BillOld.omodel).HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // The toolbar and menu handlers below only forward to the Sub_ methods. The items in
            // the "其他" drop-down reach the same check, close and void methods as the buttons.
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Closing runs Kf_StockInRequestBill_FormClosing, which saves the grid layout.
            base.Close();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the hidden-column settings stored under the form's Name.
            // HideGridView then applies the saved settings to grdMain from the application path.
            Gy_GridView_Hide hide = new Gy_GridView_Hide();
            hide.KeyItem = this.Name;
            hide.oGrd = this.grdMain;
            hide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // The header group is enabled or disabled as a whole. The grid is only recolored here;
            // whether a cell can be edited is decided by grdStatus and the CellBeginEdit check.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            // Keeps the header and rows on screen and switches to AddStatus with a new bill
            // number. BillOld is not replaced, and the audit labels are reset as for a new bill.
            this.BillStatus = ClsPub.Enum_BillStatus.AddStatus;
            this.Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer runs once: it disables itself before doing any work.
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            // BrowStatus here means the caller asked for a stored bill, and Sub_ShowBill then
            // loads BillOld by its HInterID. Any other status starts a blank bill and refreshes
            // the totals row.
            if (this.BillStatus == ClsPub.Enum_BillStatus.BrowStatus)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        private void Kf_StockInRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The status is set to AddStatus before the column layout is saved under the form's
            // Name.
            this.BillStatus = ClsPub.Enum_BillStatus.AddStatus;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void Sub_AddBill()
        {
            // Both bill objects are replaced and the status is set before the screen is cleared.
            // The bill number is generated last, so the clear cannot wipe it. The number box stays
            // enabled and focused so the user can change it; Sub_AllowSave checks it for
            // duplicates.
            this.BillNew = new ClsKf_StockInRequestBill();
            this.BillOld = new ClsKf_StockInRequestBill();
            this.BillStatus = ClsPub.Enum_BillStatus.AddStatus;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        public void Sub_OperStatus()
        {
            // Sets the toolbar from BillStatus. In browse status the audit labels filled by
            // Sub_ShowBill refine the result, so this must run after those labels are set.
            switch (this.BillStatus)
            {
                case ClsPub.Enum_BillStatus.BrowStatus:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    // In browse status there are three cases. With no checker, the bill can be
                    // checked, edited and deleted. If it is checked but not closed, only Uncheck
                    // is offered and the Checked stamp shows. If it is both checked and closed,
                    // all of these are off and the Closed stamp shows.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if ((this.txtHCloseMan.Text.Trim() == "") && (this.txtHChecker.Text.Trim() != ""))
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The stamps are loaded from the Pic folder under the application path.
                        // Image.FromFile throws if the file is missing.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A void overrides the three cases above. A voided bill has every editing and
                    // check action disabled and shows the Deleted stamp, whatever its check or
                    // close state.
                    if (this.txtHDeleteMan.Text.Trim() != "")
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse status locks the header group and turns off grdStatus, which also
                    // stops the F7 lookups.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;

                // Add and Edit status use identical settings. Preview, new, edit, delete, check
                // and navigation are off; row editing, save and abandon are on; and the stamp is
                // hidden. Exit stays enabled in every state.
                case ClsPub.Enum_BillStatus.AddStatus:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;

                case ClsPub.Enum_BillStatus.EditStatus:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        private bool Sub_AllowSave()
        {
            // The department, warehouse, acceptance person and keeper are required and are tested
            // by their Tag. The supplier, salesperson and manager may stay 0. Each failure shows
            // its own message and stops at the first missing item.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0L)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHWHID.Tag) == 0L)
            {
                MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHSecManagerID.Tag) == 0L)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHKeeperID.Tag) == 0L)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            // The number is checked trimmed, which is also how Sub_SaveBill stores it. The current
            // status and the loaded bill's HInterID go along with it.
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, (this.BillOld.omodel).HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bRowExist = false;
            // The loop stops at the first row with a material. Quantities are not checked here;
            // Sub_SaveBill rejects them later, row by row.
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!this.IsNullRow(i))
                {
                    bRowExist = true;
                    break;
                }
            }
            if (!bRowExist)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            // A fresh BillNew is built on every attempt, so nothing from an earlier failed save is
            // carried into this one.
            this.BillNew = new ClsKf_StockInRequestBill();
            // Moving focus to the caption label ends any cell edit in grdMain, so the value being
            // typed is committed to the cell before the rows are read.
            this.lblCaption.Focus();
            if (!this.Sub_AllowSave())
            {
                return false;
            }
            // Edit and MoneyStatus reuse the loaded bill's HInterID so that ModifyBill updates
            // that bill. In Add status the ID stays as the new object has it until AddBill runs.
            if (this.BillStatus == ClsPub.Enum_BillStatus.EditStatus)
            {
                (this.BillNew.omodel).HInterID = (this.BillOld.omodel).HInterID;
            }
            else if (this.BillStatus == ClsPub.Enum_BillStatus.MoneyStatus)
            {
                (this.BillNew.omodel).HInterID = (this.BillOld.omodel).HInterID;
            }
            string sReturnInfo = "";
            int HYear = 0;
            int HPeriod = 0;
            // Year and period are derived from the bill date. When the date is refused, the save
            // stops before anything is written.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref HYear, ref HPeriod, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo, "提示");
                return false;
            }
            (this.BillNew.omodel).HYear = HYear;
            (this.BillNew.omodel).HPeriod = HPeriod;
            (this.BillNew.omodel).HBillNo = this.txtHBillNo.Text.Trim();
            (this.BillNew.omodel).HDate = this.dtpHDate.Value;
            (this.BillNew.omodel).HRemark = this.txtHRemark.Text.Trim();
            // Header IDs come from the lookup boxes' Tags. Optional fields left unset reach the
            // model as whatever isLong makes of their Tag.
            this.BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            this.BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            this.BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            this.BillNew.omodel.HMangerID = ClsPub.isLong(this.txtHMangerID.Tag);
            this.BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            this.BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            this.BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            this.BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            this.BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            this.BillNew.DetailColl = new List<ClsKf_StockInRequestBillSub>();
            // Only rows with a nonzero material ID become detail lines. HEntryID is the grid
            // position plus one, so gaps stay: with rows 0 and 2 filled and row 1 blank, the
            // entries are 1 and 3.
            for (int i = 0; i <= (this.grdMain.RowCount - 1); i++)
            {
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0L)
                {
                    ClsKf_StockInRequestBillSub item = new ClsKf_StockInRequestBillSub();
                    item.HEntryID = i + 1;
                    item.HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);
                    item.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    item.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    item.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    item.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    item.HRelationQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    item.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    item.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HCloseManCol].Value);
                    item.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    item.HCloseType = ClsPub.isBool(this.grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    item.HMaterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    item.HPropertyID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    item.HSecUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    item.HSecUnitRate = ClsPub.isSingle(this.grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    item.HUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    item.HQtyMust = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    item.HQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    // Every kept row needs a quantity above 0. One bad row stops the whole save,
                    // and its message uses the 1-based row: i = 4 reports row 5. Nothing has been
                    // written yet, because AddBill and ModifyBill run only after the loop.
                    if (item.HQty <= 0.0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    item.HPrice = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HPriceCol].Value);
                    item.HMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HMoneyCol].Value);
                    item.HWHID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWHIDCol].Value);
                    item.HPOOrderInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    item.HPOOrderEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    item.HPOOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    item.HSeOrderInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    item.HSeOrderEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    item.HSeOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    item.HICMOInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    item.HICMOEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HICMOEntryIDCol].Value);
                    item.HICMOBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    this.BillNew.DetailColl.Add(item);
                }
            }
            bool bResult = false;
            // Only AddStatus inserts; Edit and MoneyStatus both update the bill with the
            // carried-over HInterID.
            if (this.BillStatus == ClsPub.Enum_BillStatus.AddStatus)
            {
                bResult = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = this.BillNew.ModifyBill((this.BillNew.omodel).HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an add, the form goes to browse status, copies the new HInterID into
                // BillOld and reloads, so the audit labels show the stored values. After an edit
                // only the status changes and the screen is not reloaded. MoneyStatus keeps its
                // status. Sub_OperStatus then sets the toolbar.
                if (this.BillStatus == ClsPub.Enum_BillStatus.AddStatus)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
                    (this.BillOld.omodel).HInterID = (this.BillNew.omodel).HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == ClsPub.Enum_BillStatus.EditStatus)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.BrowStatus;
                }
                this.Sub_OperStatus();
                return true;
            }
            // On failure BillStatus is unchanged, so the user can correct the bill and save again.
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        private void initGrid()
        {
            // ColumnCount must be set before initGridFst and before any header or visibility line
            // below, because those index columns up to 42.
            this.grdMain.ColumnCount = 0x2b;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            this.grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性";
            this.grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            this.grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位";
            this.grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            this.grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            this.grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            this.grdMain.Columns[HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[HWHNumberCol].HeaderText = "仓库代码";
            this.grdMain.Columns[HWHNameCol].HeaderText = "仓库";
            this.grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            this.grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            this.grdMain.Columns[HICMOInterIDCol].HeaderText = "生产订单主内码";
            this.grdMain.Columns[HICMOEntryIDCol].HeaderText = "生产订单子内码";
            this.grdMain.Columns[HICMOBillNoCol].HeaderText = "生产订单号";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            // The tag column and the entry ID column are always hidden. The ID columns for
            // source, order and lookup keys are hidden too, and only their code and name columns
            // show.
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HSourceInterIDCol].Visible = false;
            this.grdMain.Columns[HSourceEntryIDCol].Visible = false;
            this.grdMain.Columns[HSourceBillTypeCol].Visible = false;
            this.grdMain.Columns[HRelationQtyCol].Visible = false;
            this.grdMain.Columns[HRelationMoneyCol].Visible = false;
            this.grdMain.Columns[HCloseManCol].Visible = false;
            this.grdMain.Columns[HEntryCloseDateCol].Visible = false;
            this.grdMain.Columns[HCloseTypeCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HPropertyIDCol].Visible = false;
            this.grdMain.Columns[HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HWHIDCol].Visible = false;
            this.grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            this.grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            this.grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[HICMOInterIDCol].Visible = false;
            this.grdMain.Columns[HICMOEntryIDCol].Visible = false;
            // Both lists hold column positions as text. CountCol covers material code 3, property
            // code 7, secondary unit code 10, rate 12, unit code 14, both quantities 16 and 17,
            // price 18, amount 19, warehouse code 21 and remark 23. SumCol names quantity 17,
            // required quantity 16 and amount 19.
            string CountCol = "3,7,10,12,14,16,17,18,19,21,23";
            string SumCol = "17,16,19";
            Xt_BaseBillFun.initGridLast(CountCol, SumCol, this.oSumGrid);
        }

        public void Sub_RowCount(int sRow, int sCol)
        {
            // Called from CellEndEdit with the edited column, and from ReCountAllRow with HQtyCol.
            // The quantity, price and amount column positions are passed to the shared helper with
            // it.
            if (!this.IsNullRow(sRow))
            {
                // Recalculates the row from quantity, price and amount. Empty rows, with no
                // material, are skipped so blank lines keep no amount.
                ClsPub_BLL.Sub_RowCount(this.grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
            }
        }

        public void ReCountAllRow()
        {
            // Walks every row, including the trailing blank ones, and leaves empty rows untouched
            // through the IsNullRow test.
            for (int i = 0; i < this.grdMain.Rows.Count; i++)
            {
                if (!this.IsNullRow(i))
                {
                    // Recalculation starts from the quantity column, as if the user had just
                    // edited the quantity.
                    this.Sub_RowCount(i, HQtyCol);
                }
            }
        }

        /// <summary>
        /// Material code and base unit name are refused here. All other columns clear the sum
        /// grid's edit flag and are accepted.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int col = oCell.Col;
            if (col == HMaterNumberCol)
            {
                return false;
            }
            if (col == HUnitNameCol)
            {
                return false;
            }
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Runs for each key pressed in the cell editor and does nothing unless grdStatus is
            // on. Any key sets oSumGrid.EditStatus before the F7 test, so the flag is raised even
            // when no lookup follows. Of the four view objects, only oProperty is used here.
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Property_View oProperty = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWarehouse = new ClsIF_Warehouse_View();
            if (this.grdStatus)
            {
                this.oSumGrid.EditStatus = true;
                switch (sKeyCode)
                {
                    // F7 opens the full selection dialog for the lookup columns (material,
                    // auxiliary property, secondary unit, base unit, warehouse). Other keys and
                    // other columns do nothing here.
                    case (int)Keys.F7:
                        switch (sCol)
                        {
                            case HMaterNumberCol:
                                // The material dialog fills ID, code, name, model and base unit.
                                // The warehouse is then taken from the header's Tag. The editor
                                // text is set to the new code, so ending the edit keeps it rather
                                // than what was typed.
                                ClsBaseSelect_InterFace.SetGridByMater(this.grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                                return;

                            case HPropertyNumberCol:
                                // An empty WherePart leaves the property list unfiltered. When
                                // RefreshView returns false, the row's property is reset to ID 0
                                // with a blank code and name, so cancelling the dialog also clears
                                // an earlier choice.
                                oProperty.WherePart = "";
                                if (oProperty.RefreshView())
                                {
                                    this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProperty.oModel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProperty.oModel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProperty.oModel.HName;
                                    this.EditingControl.Text = oProperty.oModel.HNumber;
                                    return;
                                }
                                this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                                return;

                            case HSecUnitNumberCol:
                                // The secondary unit and base unit share one dialog and differ
                                // only in which ID, code and name columns they write.
                                ClsBaseSelect_InterFace.SetGridByUnit(this.grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                return;

                            case HUnitNumberCol:
                                ClsBaseSelect_InterFace.SetGridByUnit(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                return;

                            case HWHNumberCol:
                                ClsBaseSelect_InterFace.SetGridByWarehouse(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                                return;
                        }
                        return;
                }
            }
        }

        private bool IsNullRow(int Row)
        {
            // A row counts as empty when its material ID column has no ID. Save and
            // recalculation both use this test.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, this.grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // When AllowEdit returns true the edit is cancelled. The decision uses grdStatus,
            // oSumGrid and the column of CurrentCell rather than e.ColumnIndex.
            int columnIndex = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, columnIndex))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After a scroll the totals grid is refreshed from oSumGrid, and the current row is
            // shown again. Column width and row header width changes refresh it the same way.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The totals are refreshed before the edited row is recalculated. The grid can hand
            // the same editing control back for a later cell, so removing the handler here keeps
            // KeyDown from being attached twice.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell in Add or Edit status refreshes the totals and runs the row check on
            // the cell oSumGrid recorded as the previous one.
            if (this.grdStatus)
            {
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                this.CheckGridRow(this.oSumGrid.OldCell.Row);
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked. Other editor types reach neither Sub_GridKey nor
            // the Enter lookup text.
            if ((this.grdMain.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                this.EditingControl = (DataGridViewTextBoxEditingControl) e.Control;
                this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // e.KeyValue is passed as an int and compared with (int)Keys.F7 in Sub_GridKey.
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for bill "1241". Preview happens only when the chooser
            // returns OK, and the report is then built from the chosen template file.
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1241";
            tmp.sBillModel = "入库申请单";
            tmp.ShowDialog();
            if (tmp.OKTag == ClsPub.Enum_OKTag.Ok)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report, so handlers from an earlier preview or print are not
            // stacked on the same object.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Fills the print header fields from the screen.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            // The date is written with DateTime.ToString, so it follows the current culture and
            // includes the time part.
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("业务员").AsString = this.txtHEmpID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Grid rows are copied to the report; the material ID column is used to find
            // non-empty rows.
            Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HMaterIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template chooser; its result is not used here.
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1241";
            tmp.sBillModel = "入库申请单";
            tmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same steps as preview, but the report is sent to the printer once a template is
            // chosen.
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "1241";
            tmp.sBillModel = "入库申请单";
            tmp.ShowDialog();
            if (tmp.OKTag == ClsPub.Enum_OKTag.Ok)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.Print(true);
            }
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // Each header lookup has three paths. The button opens the full selection dialog,
            // Enter in the box opens a drop-down list, and any text change goes to Sub_ClearText.
            // The same pattern repeats for department, employees and warehouse below.
            ClsBaseSelect_InterFace.SetTextBySupplier(this.txtHSupID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            // This also fires when Sub_ShowBill sets Text during a load, which is why Sub_ShowBill
            // writes Tag only after Text.
            ClsPub_BLL.Sub_ClearText(this.txtHSupID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByDept(this.txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHMangerID);
        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHMangerID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHEmpID);
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByWarehouse(this.txtHWHID);
            // A new header warehouse is pushed to the grid's warehouse columns. The call depends
            // on which rows already have a material ID.
            ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void ShowStockQty(int sRow)
        {
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            if (ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0L)
            {
                string sReturnInfo = "";
                if (oMater.GetStockQty(ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sReturnInfo))
                {
                    this.lblHStockQty.Text = sReturnInfo;
                }
                else
                {
                    this.lblHStockQty.Text = "";
                }
            }
            else
            {
                this.lblHStockQty.Text = "";
            }
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sDlgWhere = "";
            // Function-key reports need a material on the current row; rows with no material ID
            // are ignored. If there is no current row the check is skipped, and the code
            // then reads CurrentCell.
            if ((this.grdMain.CurrentRow != null) && (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0L))
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 lists the last 50 purchase stock-in records for the row's material, newest
                // first by hmainid. The material ID goes through isLong before it is added to the
                // query text.
                sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                Gy_ReportQuery oFrm = new Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "采购入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                // F2 runs the same query shape against the sales out view.
                sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                Gy_ReportQuery oFrm = new Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "销售出库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                // F3 calls a stored procedure. Here the material ID is handed over through
                // sDlgWhere instead of being written into the SQL text.
                sSQL = "exec h_p_IF_ICStockBillList ";
                sDlgWhere = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                Gy_ReportQuery oFrm = new Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "出入库记录";
                oFrm.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                // F12 lists inventory for the material with no row limit.
                sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sDlgWhere = "";
                Gy_ReportQuery oFrm = new Gy_ReportQuery();
                oFrm.sSQL = sSQL;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "及时库存";
                oFrm.ShowDialog();
            }
        }

        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the drop-down selector. SetXY works out the popup position from the
            // form, P1 and gbUp offsets around the text box.
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSupID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextBySupplier(this.txtHSupID, InX, InY);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHDeptID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByDept(this.txtHDeptID, InX, InY);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSecManagerID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByEmployee(this.txtHSecManagerID, InX, InY);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHKeeperID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByEmployee(this.txtHKeeperID, InX, InY);
            }
        }

        private void txtHMangerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHMangerID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByEmployee(this.txtHMangerID, InX, InY);
            }
        }

        private void txtHEmpID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHEmpID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByEmployee(this.txtHEmpID, InX, InY);
            }
        }

        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InX = 0;
                int InY = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHWHID, ref InX, ref InY);
                ClsBaseDownSelect_InterFace.SetTextByWarehouse(this.txtHWHID, InX, InY);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Property_View oProperty = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWarehouse = new ClsIF_Warehouse_View();
            bool bHandled = false;
            // Enter is intercepted here, ahead of the grid, while a cell is in edit mode. The
            // method returns true for every column, lookup or not, so the grid's own Enter
            // handling does not run then. Outside edit mode, and for any other key,
            // base.ProcessCmdKey handles the key.
            if (keyData == Keys.Return)
            {
                if (this.grdMain.IsCurrentCellInEditMode)
                {
                    bHandled = true;
                    if (this.grdMain.CurrentCell.ColumnIndex == this.grdMain.CurrentCell.ColumnIndex)
                    {
                        // The popup position starts at 40 pixels and adds the height of each
                        // displayed row from the current row down to row 1, and the width of each
                        // displayed column likewise. For example, current row 3 with 23-pixel rows
                        // 1 to 3 displayed gives iY = 40 + 69 = 109, and y is the form and grid
                        // top plus 109 plus 0x23 (35).
                        int iY = 40;
                        int iX = 40;
                        for (int i = this.grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            if (this.grdMain.Rows[i].Displayed)
                            {
                                iY += this.grdMain.Rows[i].Height;
                            }
                        }
                        for (int j = this.grdMain.CurrentCell.ColumnIndex; j > 0; j--)
                        {
                            if (this.grdMain.Columns[j].Displayed)
                            {
                                iX += this.grdMain.Columns[j].Width;
                            }
                        }
                        int x = (base.Location.X + this.grdMain.Location.X) + iX;
                        int y = ((base.Location.Y + this.grdMain.Location.Y) + iY) + 0x23;
                        // The editor's text is copied into the cell before the lookup, so the
                        // keyword is exactly what was typed.
                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value = this.EditingControl.Text;
                        string sKeyWord = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value);
                        switch (this.grdMain.CurrentCell.ColumnIndex)
                        {
                            case HMaterNumberCol:
                                // Material lookup by the typed code. When a material ID lands in
                                // the row, the code, name, model and base unit are refilled, and
                                // the row's warehouse is set from the header warehouse.
                                ClsBaseDownSelect_InterFace.SetGridByMater(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HMaterIDCol, x, y);
                                // A nonzero material ID after the drop-down means a choice was
                                // made, and the row is then refilled from the material record.
                                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0L)
                                {
                                    if (oMater.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                                        // The unit ID is first written as the material's unit ID
                                        // in text form. If the unit lookup succeeds, it is
                                        // overwritten with the unit's item ID and the unit name
                                        // and code are set. Otherwise the name and code keep their
                                        // previous values.
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID.ToString();
                                        if (oUnit.GetInfoByID(oMater.omodel.HUnitID))
                                        {
                                            this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID;
                                            this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                            this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                        }
                                        ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, this.grdMain.CurrentRow.Index, HWHIDCol, HWHNameCol, HWHNumberCol);
                                        // The editor text is set to the stored code, so finishing
                                        // the edit keeps the resolved code and not the typed
                                        // keyword.
                                        this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                    }
                                    return bHandled;
                                }
                                return bHandled;

                            case HPropertyNumberCol:
                                ClsBaseDownSelect_InterFace.SetGridByProperty(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HPropertyIDCol, x, y);
                                // A property ID of 0 after the drop-down leaves code and name as
                                // they were. Otherwise both are refilled from the property record.
                                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HPropertyIDCol].Value) != 0L)
                                {
                                    if (oProperty.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HPropertyIDCol].Value)))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HPropertyNumberCol].Value = oProperty.omodel.HNumber;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HPropertyNameCol].Value = oProperty.omodel.HName;
                                        this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                    }
                                    return bHandled;
                                }
                                return bHandled;

                            case HSecUnitNumberCol:
                                ClsBaseDownSelect_InterFace.SetGridByUnit(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HSecUnitIDCol, x, y);
                                // The secondary and base unit cases write different ID columns but
                                // follow the same refill steps.
                                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HSecUnitIDCol].Value) != 0L)
                                {
                                    if (oUnit.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HSecUnitIDCol].Value)))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                                        this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                    }
                                    return bHandled;
                                }
                                return bHandled;

                            case HUnitNumberCol:
                                ClsBaseDownSelect_InterFace.SetGridByUnit(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HUnitIDCol, x, y);
                                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value) != 0L)
                                {
                                    if (oUnit.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value)))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                        this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                    }
                                    return bHandled;
                                }
                                return bHandled;

                            case HWHNumberCol:
                                ClsBaseDownSelect_InterFace.SetGridByWareHouse(this.grdMain, sKeyWord, this.grdMain.CurrentRow.Index, HWHIDCol, x, y);
                                // The warehouse case refills only code and name. The row's
                                // warehouse ID is whatever the drop-down wrote.
                                if (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HWHIDCol].Value) != 0L)
                                {
                                    if (oWarehouse.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HWHIDCol].Value)))
                                    {
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HWHNumberCol].Value = oWarehouse.omodel.HNumber;
                                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[HWHNameCol].Value = oWarehouse.omodel.HName;
                                        this.EditingControl.Text = this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                    }
                                    return bHandled;
                                }
                                return bHandled;
                        }
                        return bHandled;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It enables timer1, so the one-time tick that loads the bill
        /// follows. It hides the navigation buttons and wires every handler above. It also makes
        /// grdMain ReadOnly with no user-added or user-deleted rows, so rows come only from AddRow,
        /// DelRow and Sub_ShowBill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Kf_StockInRequestBill));
            this.Tool = new ToolStrip();
            this.set = new ToolStripButton();
            this.dy = new ToolStripButton();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xz = new ToolStripButton();
            this.xg = new ToolStripButton();
            this.sc = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.AddRow = new ToolStripButton();
            this.DelRow = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bc = new ToolStripButton();
            this.fq = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.sh = new ToolStripButton();
            this.qsh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.sz = new ToolStripButton();
            this.syz = new ToolStripButton();
            this.xyz = new ToolStripButton();
            this.mz = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.qt = new ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.审核ToolStripMenuItem = new ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.作废ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.lblCaption = new Label();
            this.label2 = new Label();
            this.txtHBillNo = new TextBox();
            this.txtHSecManagerID = new TextBox();
            this.label4 = new Label();
            this.P1 = new Panel();
            this.pic1 = new PictureBox();
            this.gbUp = new GroupBox();
            this.txtHExplanation = new TextBox();
            this.label18 = new Label();
            this.cmdHEmpID = new Button();
            this.txtHEmpID = new TextBox();
            this.label7 = new Label();
            this.cmdHSecManagerID = new Button();
            this.cmdHSupID = new Button();
            this.label1 = new Label();
            this.txtHSupID = new TextBox();
            this.txtHDeptID = new TextBox();
            this.label3 = new Label();
            this.cmdHKeeperID = new Button();
            this.txtHKeeperID = new TextBox();
            this.label6 = new Label();
            this.txtHInnerBillNo = new TextBox();
            this.cmdHMangerID = new Button();
            this.cmdHWHID = new Button();
            this.cmdHDeptID = new Button();
            this.label5 = new Label();
            this.txtHWHID = new TextBox();
            this.txtHRemark = new TextBox();
            this.label20 = new Label();
            this.txtHMangerID = new TextBox();
            this.label16 = new Label();
            this.label10 = new Label();
            this.dtpHDate = new DateTimePicker();
            this.label9 = new Label();
            this.panel2 = new Panel();
            this.txtHDeleteDate = new Label();
            this.label25 = new Label();
            this.txtHDeleteMan = new Label();
            this.label27 = new Label();
            this.txtHUpDateDate = new Label();
            this.label23 = new Label();
            this.txtHUpDater = new Label();
            this.label21 = new Label();
            this.txtHCloseDate = new Label();
            this.label19 = new Label();
            this.txtHCloseMan = new Label();
            this.label17 = new Label();
            this.txtHCheckDate = new Label();
            this.label15 = new Label();
            this.txtHChecker = new Label();
            this.label13 = new Label();
            this.txtHMakeDate = new Label();
            this.label11 = new Label();
            this.txtHMaker = new Label();
            this.label8 = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.grdMain = new DataGridView();
            this.grdPrint = new DataGridView();
            this.grdSum = new DataGridView();
            this.panel6 = new Panel();
            this.lblHStockQty = new Label();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((ISupportInitialize)this.pic1).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.grdMain).BeginInit();
            ((ISupportInitialize)this.grdPrint).BeginInit();
            ((ISupportInitialize)this.grdSum).BeginInit();
            this.panel6.SuspendLayout();
            base.SuspendLayout();
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image) manager.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(0x16, 0x16);
            this.Tool.Items.AddRange(new ToolStripItem[] { 
                this.set, this.dy, this.yl, this.toolStripSeparator2, this.xz, this.xg, this.sc, this.toolStripSeparator8, this.AddRow, this.DelRow, this.toolStripSeparator4, this.bc, this.fq, this.toolStripSeparator5, this.sh, this.qsh, this.toolStripSeparator1, this.sz, this.syz, this.xyz, this.mz, 
                this.toolStripSeparator3, this.qt, this.toolStripSeparator9, this.tc, this.toolStripSeparator12, this.mrlk, this.toolStripSeparator11, this.bclk, this.toolStripSeparator10
             });
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(0x3f9, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 0x11;
            this.Tool.Text = "toolStrip1";
            this.set.AutoSize = false;
            this.set.Image = (Image) manager.GetObject("set.Image");
            this.set.ImageAlign = ContentAlignment.BottomCenter;
            this.set.ImageScaling = ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = Color.White;
            this.set.Name = "set";
            this.set.Size = new Size(0x23, 0x2f);
            this.set.Text = "设置";
            this.set.TextAlign = ContentAlignment.BottomCenter;
            this.set.TextImageRelation = TextImageRelation.ImageAboveText;
            this.set.Click += new EventHandler(this.set_Click);
            this.dy.AutoSize = false;
            this.dy.Image = (Image) manager.GetObject("dy.Image");
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new Size(0x23, 0x2f);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Click += new EventHandler(this.dy_Click);
            this.yl.AutoSize = false;
            this.yl.Image = (Image) manager.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(0x23, 0x2f);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            this.xz.AutoSize = false;
            this.xz.Image = (Image) manager.GetObject("xz.Image");
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new Size(0x23, 0x2f);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Click += new EventHandler(this.xz_Click);
            this.xg.AutoSize = false;
            this.xg.Image = (Image) manager.GetObject("xg.Image");
            this.xg.ImageAlign = ContentAlignment.BottomCenter;
            this.xg.ImageScaling = ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new Size(0x23, 0x2f);
            this.xg.Text = "修改";
            this.xg.TextAlign = ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xg.Click += new EventHandler(this.xg_Click);
            this.sc.AutoSize = false;
            this.sc.Image = (Image) manager.GetObject("sc.Image");
            this.sc.ImageAlign = ContentAlignment.BottomCenter;
            this.sc.ImageScaling = ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new Size(0x23, 0x2f);
            this.sc.Text = "删除";
            this.sc.TextAlign = ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sc.Click += new EventHandler(this.sc_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            this.AddRow.AutoSize = false;
            this.AddRow.Image = (Image) manager.GetObject("AddRow.Image");
            this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new Size(0x23, 0x2f);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddRow.Click += new EventHandler(this.AddRow_Click);
            this.DelRow.AutoSize = false;
            this.DelRow.Image = (Image) manager.GetObject("DelRow.Image");
            this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new Size(0x23, 0x2f);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DelRow.Click += new EventHandler(this.DelRow_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 50);
            this.bc.AutoSize = false;
            this.bc.Image = (Image) manager.GetObject("bc.Image");
            this.bc.ImageAlign = ContentAlignment.BottomCenter;
            this.bc.ImageScaling = ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new Size(0x23, 0x2f);
            this.bc.Text = "保存";
            this.bc.TextAlign = ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bc.Click += new EventHandler(this.bc_Click);
            this.fq.AutoSize = false;
            this.fq.Image = (Image) manager.GetObject("fq.Image");
            this.fq.ImageAlign = ContentAlignment.BottomCenter;
            this.fq.ImageScaling = ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new Size(0x23, 0x2f);
            this.fq.Text = "放弃";
            this.fq.TextAlign = ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fq.Click += new EventHandler(this.fq_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            this.sh.AutoSize = false;
            this.sh.Image = (Image) manager.GetObject("sh.Image");
            this.sh.ImageAlign = ContentAlignment.BottomCenter;
            this.sh.ImageScaling = ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new Size(0x23, 0x2f);
            this.sh.Text = "审核";
            this.sh.TextAlign = ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sh.Click += new EventHandler(this.sh_Click);
            this.qsh.AutoSize = false;
            this.qsh.Image = (Image) manager.GetObject("qsh.Image");
            this.qsh.ImageAlign = ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new Size(0x23, 0x2f);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.qsh.Click += new EventHandler(this.qsh_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            this.sz.AutoSize = false;
            this.sz.Image = (Image) manager.GetObject("sz.Image");
            this.sz.ImageAlign = ContentAlignment.BottomCenter;
            this.sz.ImageScaling = ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new Size(0x23, 0x2f);
            this.sz.Text = "首张";
            this.sz.TextAlign = ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sz.Visible = false;
            this.sz.Click += new EventHandler(this.sz_Click);
            this.syz.AutoSize = false;
            this.syz.Image = (Image) manager.GetObject("syz.Image");
            this.syz.ImageAlign = ContentAlignment.BottomCenter;
            this.syz.ImageScaling = ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new Size(0x23, 0x2f);
            this.syz.Text = "上张";
            this.syz.TextAlign = ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.syz.Visible = false;
            this.syz.Click += new EventHandler(this.syz_Click);
            this.xyz.AutoSize = false;
            this.xyz.Image = (Image) manager.GetObject("xyz.Image");
            this.xyz.ImageAlign = ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new Size(0x23, 0x2f);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xyz.Visible = false;
            this.xyz.Click += new EventHandler(this.xyz_Click);
            this.mz.AutoSize = false;
            this.mz.Image = (Image) manager.GetObject("mz.Image");
            this.mz.ImageAlign = ContentAlignment.BottomCenter;
            this.mz.ImageScaling = ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new Size(0x23, 0x2f);
            this.mz.Text = "末张";
            this.mz.TextAlign = ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mz.Visible = false;
            this.mz.Click += new EventHandler(this.mz_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            this.toolStripSeparator3.Visible = false;
            this.qt.DropDownItems.AddRange(new ToolStripItem[] { 
                this.关闭ToolStripMenuItem, this.反关闭ToolStripMenuItem, this.toolStripSeparator15, this.审核ToolStripMenuItem, this.反审核ToolStripMenuItem, this.toolStripSeparator14, this.作废ToolStripMenuItem, this.撤销作废ToolStripMenuItem, this.toolStripMenuItem1, this.隐藏列设置ToolStripMenuItem
             });
            this.qt.Image = (Image) manager.GetObject("qt.Image");
            this.qt.ImageAlign = ContentAlignment.BottomCenter;
            this.qt.ImageScaling = ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new Size(0x2d, 0x2f);
            this.qt.Text = "其他";
            this.qt.TextAlign = ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new EventHandler(this.反关闭ToolStripMenuItem_Click);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(0x85, 6);
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new EventHandler(this.审核ToolStripMenuItem_Click);
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new EventHandler(this.反审核ToolStripMenuItem_Click);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(0x85, 6);
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new EventHandler(this.作废ToolStripMenuItem_Click);
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new EventHandler(this.撤销作废ToolStripMenuItem_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(0x85, 6);
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new Size(0x88, 0x16);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            this.tc.AutoSize = false;
            this.tc.Image = (Image) manager.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(0x23, 0x2f);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 50);
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image) manager.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 0x2f);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image) manager.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 0x2f);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblCaption.Location = new Point(0x1f5, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(0x59, 0x13);
            this.lblCaption.TabIndex = 0x12;
            this.lblCaption.Text = "单据编辑";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x1f, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 0x13;
            this.label2.Text = "单 据 号";
            this.txtHBillNo.BackColor = Color.Beige;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(0xbc, 0x15);
            this.txtHBillNo.TabIndex = 20;
            this.txtHSecManagerID.BackColor = Color.Beige;
            this.txtHSecManagerID.ImeMode = ImeMode.NoControl;
            this.txtHSecManagerID.Location = new Point(90, 0x4a);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new Size(0xa6, 0x15);
            this.txtHSecManagerID.TabIndex = 0x18;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new EventHandler(this.txtHSecManagerID_TextChanged);
            this.txtHSecManagerID.KeyDown += new KeyEventHandler(this.txtHSecManagerID_KeyDown);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0x1f, 0x4e);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0x17;
            this.label4.Text = "验    收";
            this.P1.BackColor = Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(0x29, 50);
            this.P1.Name = "P1";
            this.P1.Size = new Size(0x3a9, 0xe4);
            this.P1.TabIndex = 0x1f;
            this.pic1.Location = new Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(0x4e, 0x29);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 0x24;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            this.gbUp.BackColor = Color.Transparent;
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
            this.gbUp.Location = new Point(14, 0x27);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new Size(0x37c, 0xba);
            this.gbUp.TabIndex = 0x21;
            this.gbUp.TabStop = false;
            this.txtHExplanation.ImeMode = ImeMode.NoControl;
            this.txtHExplanation.Location = new Point(90, 0x80);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new Size(0x2fb, 0x15);
            this.txtHExplanation.TabIndex = 0x5f;
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(0x1f, 0x84);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x35, 12);
            this.label18.TabIndex = 0x5e;
            this.label18.Text = "摘    要";
            this.cmdHEmpID.Image = (Image) manager.GetObject("cmdHEmpID.Image");
            this.cmdHEmpID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new Point(0x21d, 100);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new Size(0x16, 0x16);
            this.cmdHEmpID.TabIndex = 0x5c;
            this.cmdHEmpID.UseVisualStyleBackColor = true;
            this.cmdHEmpID.Click += new EventHandler(this.cmdHEmpID_Click);
            this.txtHEmpID.ImeMode = ImeMode.NoControl;
            this.txtHEmpID.Location = new Point(0x177, 0x65);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new Size(0xa6, 0x15);
            this.txtHEmpID.TabIndex = 0x5b;
            this.txtHEmpID.TextChanged += new EventHandler(this.txtHEmpID_TextChanged);
            this.txtHEmpID.KeyDown += new KeyEventHandler(this.txtHEmpID_KeyDown);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(0x13a, 0x69);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x35, 12);
            this.label7.TabIndex = 90;
            this.label7.Text = "业 务 员";
            this.cmdHSecManagerID.BackColor = Color.Transparent;
            this.cmdHSecManagerID.Image = (Image) manager.GetObject("cmdHSecManagerID.Image");
            this.cmdHSecManagerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new Point(0x100, 0x49);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new Size(0x16, 0x16);
            this.cmdHSecManagerID.TabIndex = 0x59;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new EventHandler(this.cmdHSecManagerID_Click);
            this.cmdHSupID.BackColor = Color.Transparent;
            this.cmdHSupID.Image = (Image) manager.GetObject("cmdHSupID.Image");
            this.cmdHSupID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSupID.Location = new Point(0x21d, 0x2e);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new Size(0x16, 0x16);
            this.cmdHSupID.TabIndex = 0x58;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new EventHandler(this.cmdHSupID_Click);
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x1f, 0x33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0x56;
            this.label1.Text = "往来单位";
            this.txtHSupID.ImeMode = ImeMode.NoControl;
            this.txtHSupID.Location = new Point(90, 0x2f);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new Size(0x1c3, 0x15);
            this.txtHSupID.TabIndex = 0x57;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new EventHandler(this.txtHSupID_TextChanged);
            this.txtHSupID.KeyDown += new KeyEventHandler(this.txtHSupID_KeyDown);
            this.txtHDeptID.BackColor = Color.Beige;
            this.txtHDeptID.ImeMode = ImeMode.NoControl;
            this.txtHDeptID.Location = new Point(0x299, 0x2f);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new Size(0xa6, 0x15);
            this.txtHDeptID.TabIndex = 0x55;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new KeyEventHandler(this.txtHDeptID_KeyDown);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x251, 0x33);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x54;
            this.label3.Text = "部    门";
            this.cmdHKeeperID.Image = (Image) manager.GetObject("cmdHKeeperID.Image");
            this.cmdHKeeperID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new Point(0x21d, 0x49);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new Size(0x16, 0x16);
            this.cmdHKeeperID.TabIndex = 0x53;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new EventHandler(this.cmdHKeeperID_Click);
            this.txtHKeeperID.BackColor = Color.Beige;
            this.txtHKeeperID.ImeMode = ImeMode.NoControl;
            this.txtHKeeperID.Location = new Point(0x177, 0x4a);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new Size(0xa6, 0x15);
            this.txtHKeeperID.TabIndex = 0x52;
            this.txtHKeeperID.TextChanged += new EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new KeyEventHandler(this.txtHKeeperID_KeyDown);
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(0x13a, 0x4e);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 0x51;
            this.label6.Text = "保 管 员";
            this.txtHInnerBillNo.ImeMode = ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new Point(0x299, 0x14);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new Size(0xbc, 0x15);
            this.txtHInnerBillNo.TabIndex = 80;
            this.cmdHMangerID.BackColor = Color.Transparent;
            this.cmdHMangerID.Image = (Image) manager.GetObject("cmdHMangerID.Image");
            this.cmdHMangerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHMangerID.Location = new Point(0x100, 100);
            this.cmdHMangerID.Name = "cmdHMangerID";
            this.cmdHMangerID.Size = new Size(0x16, 0x16);
            this.cmdHMangerID.TabIndex = 0x4f;
            this.cmdHMangerID.UseVisualStyleBackColor = false;
            this.cmdHMangerID.Click += new EventHandler(this.cmdHMangerID_Click);
            this.cmdHWHID.BackColor = Color.Transparent;
            this.cmdHWHID.Image = (Image) manager.GetObject("cmdHWHID.Image");
            this.cmdHWHID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHWHID.Location = new Point(0x33f, 0x49);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new Size(0x16, 0x16);
            this.cmdHWHID.TabIndex = 0x4e;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new EventHandler(this.cmdHWHID_Click);
            this.cmdHDeptID.BackColor = Color.Transparent;
            this.cmdHDeptID.Image = (Image) manager.GetObject("cmdHDeptID.Image");
            this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new Point(0x33f, 0x2e);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new Size(0x16, 0x16);
            this.cmdHDeptID.TabIndex = 0x4d;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0x251, 0x4e);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0x3e;
            this.label5.Text = "仓    库";
            this.txtHWHID.BackColor = Color.Beige;
            this.txtHWHID.ImeMode = ImeMode.NoControl;
            this.txtHWHID.Location = new Point(0x299, 0x4a);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new Size(0xa6, 0x15);
            this.txtHWHID.TabIndex = 0x3f;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new KeyEventHandler(this.txtHWHID_KeyDown);
            this.txtHRemark.ImeMode = ImeMode.NoControl;
            this.txtHRemark.Location = new Point(90, 0x9b);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new Size(0x2fb, 0x15);
            this.txtHRemark.TabIndex = 0x39;
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(0x1f, 0x9f);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x35, 12);
            this.label20.TabIndex = 0x38;
            this.label20.Text = "备    注";
            this.txtHMangerID.ImeMode = ImeMode.NoControl;
            this.txtHMangerID.Location = new Point(90, 0x65);
            this.txtHMangerID.Name = "txtHMangerID";
            this.txtHMangerID.Size = new Size(0xa6, 0x15);
            this.txtHMangerID.TabIndex = 0x2c;
            this.txtHMangerID.Tag = "0";
            this.txtHMangerID.TextChanged += new EventHandler(this.txtHMangerID_TextChanged);
            this.txtHMangerID.KeyDown += new KeyEventHandler(this.txtHMangerID_KeyDown);
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(0x1f, 0x69);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x35, 12);
            this.label16.TabIndex = 0x2b;
            this.label16.Text = "主    管";
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(0x251, 0x18);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x41, 12);
            this.label10.TabIndex = 0x23;
            this.label10.Text = "内部单据号";
            this.dtpHDate.Format = DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = ImeMode.NoControl;
            this.dtpHDate.Location = new Point(0x177, 0x14);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new Size(0xbc, 0x15);
            this.dtpHDate.TabIndex = 0x20;
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(0x13a, 0x18);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x35, 12);
            this.label9.TabIndex = 0x1f;
            this.label9.Text = "日    期";
            this.panel2.BackColor = Color.Lavender;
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
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0x29, 0x29a);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x3a9, 0x4c);
            this.panel2.TabIndex = 0x20;
            this.txtHDeleteDate.BackColor = Color.Transparent;
            this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new Point(0x2d5, 0x2f);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new Size(0x62, 15);
            this.txtHDeleteDate.TabIndex = 0x13;
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.ForeColor = SystemColors.ControlDarkDark;
            this.label25.Location = new Point(0x29a, 50);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x35, 12);
            this.label25.TabIndex = 0x12;
            this.label25.Text = "作废日期";
            this.txtHDeleteMan.BackColor = Color.Transparent;
            this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new Point(0x2d5, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new Size(0x62, 15);
            this.txtHDeleteMan.TabIndex = 0x11;
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.ForeColor = SystemColors.ControlDarkDark;
            this.label27.Location = new Point(0x29a, 12);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x29, 12);
            this.label27.TabIndex = 0x10;
            this.label27.Text = "作废人";
            this.txtHUpDateDate.BackColor = Color.Transparent;
            this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new Point(0x232, 0x2f);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new Size(0x62, 15);
            this.txtHUpDateDate.TabIndex = 15;
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = SystemColors.ControlDarkDark;
            this.label23.Location = new Point(0x1f7, 0x2f);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x35, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            this.txtHUpDater.BackColor = Color.Transparent;
            this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new Point(0x232, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new Size(0x62, 15);
            this.txtHUpDater.TabIndex = 13;
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = SystemColors.ControlDarkDark;
            this.label21.Location = new Point(0x1f7, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x29, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            this.txtHCloseDate.BackColor = Color.Transparent;
            this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new Point(0x18d, 0x2f);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new Size(0x62, 15);
            this.txtHCloseDate.TabIndex = 11;
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = SystemColors.ControlDarkDark;
            this.label19.Location = new Point(0x152, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x35, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            this.txtHCloseMan.BackColor = Color.Transparent;
            this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new Point(0x18c, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new Size(0x62, 15);
            this.txtHCloseMan.TabIndex = 9;
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = SystemColors.ControlDarkDark;
            this.label17.Location = new Point(0x152, 0x10);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x29, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            this.txtHCheckDate.BackColor = Color.Transparent;
            this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new Point(0xea, 0x2f);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new Size(0x62, 15);
            this.txtHCheckDate.TabIndex = 7;
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = SystemColors.ControlDarkDark;
            this.label15.Location = new Point(0xaf, 50);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x35, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            this.txtHChecker.BackColor = Color.Transparent;
            this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new Point(0xea, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new Size(0x62, 15);
            this.txtHChecker.TabIndex = 5;
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = SystemColors.ControlDarkDark;
            this.label13.Location = new Point(0xaf, 0x10);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x29, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            this.txtHMakeDate.BackColor = Color.Transparent;
            this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new Point(0x47, 0x2f);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new Size(0x62, 15);
            this.txtHMakeDate.TabIndex = 3;
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = SystemColors.ControlDarkDark;
            this.label11.Location = new Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x35, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            this.txtHMaker.BackColor = Color.Transparent;
            this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new Point(0x47, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new Size(0x62, 15);
            this.txtHMaker.TabIndex = 1;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(12, 0x10);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x29, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x29, 0x2b4);
            this.panel1.TabIndex = 0x21;
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(0x3d2, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x27, 0x2b4);
            this.panel3.TabIndex = 0x22;
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.WhiteSmoke;
            this.grdMain.BorderStyle = BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.ImeMode = ImeMode.NoControl;
            this.grdMain.Location = new Point(0x29, 0x116);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 0x17;
            this.grdMain.Size = new Size(0x3a9, 0x158);
            this.grdMain.TabIndex = 0x2c;
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(0x329, 0x21f);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 0x17;
            this.grdPrint.Size = new Size(0x19, 0x18);
            this.grdPrint.TabIndex = 0x2e;
            this.grdPrint.Visible = false;
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(0x29, 0x26e);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 0x17;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(0x3a9, 0x13);
            this.grdSum.TabIndex = 0x38;
            this.panel6.BackColor = SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = DockStyle.Bottom;
            this.panel6.Location = new Point(0x29, 0x281);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(0x3a9, 0x19);
            this.panel6.TabIndex = 0x37;
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            base.ClientSize = new Size(0x3f9, 0x2e6);
            base.Controls.Add(this.grdMain);
            base.Controls.Add(this.grdSum);
            base.Controls.Add(this.panel6);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.P1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.Tool);
            base.Controls.Add(this.grdPrint);
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            base.Name = "Kf_StockInRequestBill";
            this.Text = "入库申请单编辑";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Kf_StockInRequestBill_Load);
            base.Paint += new PaintEventHandler(this.Kf_StockInRequestBill_Paint);
            base.FormClosing += new FormClosingEventHandler(this.Kf_StockInRequestBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((ISupportInitialize)this.pic1).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.grdMain).EndInit();
            ((ISupportInitialize)this.grdPrint).EndInit();
            ((ISupportInitialize)this.grdSum).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
