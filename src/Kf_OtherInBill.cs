/*
 * Edits and browses one other-stock-in bill. The header holds warehouse, department and staff
 * pickers above a line grid (grdMain) and a read-only barcode grid (grdSub), and each grid has its
 * own totals grid. BillOld holds the bill read from the database, and its HInterID is the id that
 * showing, editing, deleting and every status action work on; BillNew is rebuilt from the form on
 * each save. BillStatus is set before Sub_OperStatus, which enables the buttons and the header and
 * sets grdStatus; grdStatus in turn gates grid key lookups. Check, uncheck, close, reopen, void
 * and unvoid each pass Security_Log and an allow-rule, call the bill object, then reload the bill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DAL;
using DBUtility;
using gregn6Lib;
using Model;
using Pub_Class;
using SQLHelper;


namespace WarM
{
    public partial class Kf_OtherInBill : Form
    {
        #region "单据设定"
        //子窗口中定义的内容
        //DataGridView的列定义
        public const short HTagCol = 0;
        /// <summary>
        /// Column indexes of grdMain, running 0 to 54. initGrid sets ColumnCount to 55 to match, so
        /// adding a column means a new constant here and a higher count there. The ID columns hold
        /// database keys as text and are hidden; the number and name columns beside them are what
        /// the user sees.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HPropertyIDCol = 6;
        public const short HPropertyNumberCol = 7;
        public const short HPropertyNameCol = 8;
        public const short HSecUnitNumberCol = 9;
        public const short HSecUnitNameCol = 10;
        public const short HSecUnitRateCol = 11;
        public const short HSubjoinCol = 12;
        public const short HColorCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        public const short HQtyMustCol = 16;
        public const short HQtyCol = 17;
        public const short HPriceCol = 18;
        public const short HMoneyCol = 19;
        public const short HWHIDCol = 20;
        public const short HWHNumberCol = 21;
        public const short HWHNameCol = 22;
        public const short HSCWHIDCol = 23;
        public const short HSCWHNumberCol = 24;
        public const short HSCWHNameCol = 25;
        public const short HSPIDCol = 26;
        public const short HSPNumberCol = 27;
        public const short HSPNameCol = 28;
        public const short HSCSPIDCol = 29;
        public const short HSCSPNumberCol = 30;
        public const short HSCSPNameCol = 31;
        public const short HSPGroupIDCol = 32;
        public const short HSPGroupNumberCol = 33;
        public const short HSPGroupNameCol = 34;
        public const short HBatchNoCol = 35;
        public const short HPOOrderInterIDCol = 36;
        public const short HPOOrderEntryIDCol = 37;
        public const short HPOOrderBillNoCol = 38;
        public const short HSeOrderInterIDCol = 39;
        public const short HSeOrderEntryIDCol = 40;
        public const short HSeOrderBillNoCol = 41;
        public const short HRemarkCol = 42;
        public const short HSourceInterIDCol = 43;
        public const short HSourceEntryIDCol = 44;
        public const short HSourceBillNoCol = 45;
        public const short HSourceBillTypeCol = 46;
        public const short HRelationQtyCol = 47;
        public const short HRelationMoneyCol = 48;
        public const short HCloseManCol = 49;
        public const short HEntryCloseDateCol = 50;
        public const short HCloseTypeCol = 51;
        public const short HEntryIDCol = 52;
        public const short HUnitIDCol = 53;
        public const short HSecUnitIDCol = 54;

        /// <summary>
        /// Column indexes of grdSub, running 0 to 14, matching the 15 columns that initGrid_Sub
        /// creates. The grid shows the barcode lines that Sub_ShowBill_Sub loads for the current
        /// bill.
        /// </summary>
        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;
        public const short SecHMaterIDCol = 2;
        public const short SecHMaterNumberCol = 3;
        public const short SecHMaterNameCol = 4;
        public const short SecHMaterModelCol = 5;
        public const short SecHBarCodeCol = 6;
        public const short SecHQtyCol = 7;
        public const short SecHWhIDCol = 8;
        public const short SecHWhNumberCol = 9;
        public const short SecHWhNameCol = 10;
        public const short SecHSourceInterIDCol = 11;
        public const short SecHSourceEntryIDCol = 12;
        public const short SecHSourceBillTypeCol = 13;
        public const short SecHSourceBillNoCol = 14;
        //模块的定义
        public const string ModName = "1203";
        /// <summary>
        /// ModName is handed to the template dialog as sBillName for print, preview and template
        /// setup. ModCaption becomes the window text and caption on load, and is also the dialog's
        /// sBillModel.
        /// </summary>
        public const string ModCaption = "其他入库单";
        //权限
        public const string ModRightName = "Kf_OtherInBill";
        /// <summary>
        /// These right names are passed to ClsPub.Security_Log. The Check name guards both check
        /// and uncheck, the Close name guards close and reopen, and the Delete name guards void and
        /// unvoid.
        /// </summary>
        public const string ModRightNameEdit = "Kf_OtherInBill_Edit";
        public const string ModRightNameCheck = "Kf_OtherInBill_Check";
        public const string ModRightNameClose = "Kf_OtherInBill_Close";
        public const string ModRightNameDelete = "Kf_OtherInBill_Delete";//作废
        public const string ModRightNameMoney = "Kf_OtherInBill_Money";
        public const string ModRightNameQty = "Kf_OtherInBill_Qty";
        #endregion

        #region "变量定义"
        //单据状态的变量
        public bool BillChange;
        /// <summary>
        /// Sub_OperStatus reads this, and so do the save, timer and abandon logic, so it must be
        /// set before any of them runs. BillChange, above, is set true after each save, delete and
        /// status action.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;

        public long KeyID;

        /// <summary>
        /// Each helper ties a detail grid to its totals grid and its serial-number column. The
        /// links are made in the Load handler, so grid helpers that take these objects depend on
        /// the form having loaded.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private ClsGridViewSum oSumGrid_Sub = new ClsGridViewSum();

        /// <summary>
        /// BillNew is replaced and filled from the screen in Sub_SaveBill. BillOld is the bill last
        /// read from the database, and its HInterID selects the bill for display and for every
        /// action.
        /// </summary>
        public ClsKf_OtherInBill BillNew = new ClsKf_OtherInBill();
        public ClsKf_OtherInBill BillOld = new ClsKf_OtherInBill();

        //DataGridViewTextBoxEditingControl
        public bool grdStatus;
        /// <summary>
        /// Holds the text box the grid is editing with. It is captured in EditingControlShowing,
        /// given a KeyDown handler, and released in CellEndEdit. grdStatus, above, is true only in
        /// new and edit mode and gates grid key handling.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// A new report object is created in Sub_SetReport for each print or preview; its record
        /// events read this form's controls.
        /// </summary>
        private GridppReport Report = null;
        #endregion

        //回车换行标志
        private bool enterkey = false;

        public Kf_OtherInBill()
        {
            // Only builds the controls. The grids and the bill are set up later, by the Load
            // handler and the first timer tick.
            InitializeComponent();
        }

        #region "公用方法"

        //清除的方法
        public void Sub_ClearBill()
        {
            // Clears the header box through the shared helper, puts the current user back as
            // maker, blanks every audit label, then rebuilds both grids. initGrid chooses its red
            // or blue style from redblue.Checked, so that flag must be settled before this runs.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            initGrid();
            initGrid_Sub();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Each lookup view turns a stored id into a number and a name. When a lookup fails the
            // text is blanked and, for the header boxes, the Tag is left untouched.
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // The bill is re-read by id before anything is cleared. A failed read therefore leaves
            // the screen as it was and only shows the message.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // In each of these blocks the Text is set before the Tag. Whatever the box's
            // TextChanged handler does therefore runs before the id is stored.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // One employee view serves manager, acceptance and keeper in turn. Each GetInfoByID
            // replaces omodel, so each value is copied out before the next lookup.
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID) == true)
            {
                txtHManagerID.Text = oEmp.omodel.HName;
                txtHManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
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
            // The audit labels are copied straight from the bill. The browse branch of
            // Sub_OperStatus reads the checker, closer and void names from these labels, not from
            // the bill.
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
            // Rows are written by position. When i reaches the last row, a new row is added first,
            // so one blank row always trails the data. With three grid rows and three lines: at i
            // = 2, 2 >= 2 is true, a row is added, and the grid ends with four rows.
            foreach (ClsKf_OtherInBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The '*' in the hidden tag column marks a row filled from a stored bill.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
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
                // The same unit view serves the second unit and then the base unit, so each result
                // is copied before the next lookup replaces it.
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
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is stored unsigned in both modes; only quantity and money change sign. A
                // red line of 5 at price 10 is kept as -5, 10, -50 and shown again as 5, 10, 50.
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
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
                grdMain.Rows[i].Cells[HSPIDCol].Value = oSub.HSPID.ToString();
                if (oSP.GetInfoByID(oSub.HSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oSub.HSPGroupID.ToString();
                if (oSPGroup.GetInfoByID(oSub.HSPGroupID) == true)
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oSPGroup.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oSPGroup.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The close date and close type go back into hidden columns as text. Sub_SaveBill
                // reads them back with isDate and isBool, so they survive an edit.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // Totals are refreshed once all rows are in, and then the buttons follow BillStatus.
            // Callers set BillStatus to browse first, so the audit labels just filled decide
            // between the checked, closed and voided look.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }


        //修改单据
        private void Sub_EditBill()
        {
            // Re-reads the bill so that the rules below judge its stored state rather than what
            // the screen shows.
            string sReturnInfo = "";

            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示"); 
                return;
            }
            // A non-empty checker name blocks the edit. Otherwise, an HBillStatus above 1 blocks
            // it. The shared rule then has the final say.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); 
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许修改", "提示");
                return;
            }
            // Only the buttons and the updater label change; the grid keeps what is shown. The
            // bill number box is locked because an edit keeps the stored number.
            BillStatus = ClsPub.Enum_BillStatus.BillEdit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            // The bill is re-read and put through the same checker, status and shared-rule tests
            // as an edit before the user is asked anything.
            string sReturnInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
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
            if (DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许删除", "提示");
                return;
            }
            // Confirmation comes last, so the user is only asked about a bill that the rules allow
            // to be deleted.
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    // BillChange is raised in both branches, whether the delete failed or
                    // succeeded.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced, but the number box still shows the deleted number, so
                    // Sub_Next looks for the bill after it. If HInterID is still zero afterwards,
                    // Sub_Prev looks for the bill before it. If that also finds nothing, the form
                    // is cleared.
                    BillOld = new ClsKf_OtherInBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0) Sub_Prev();
                    if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                    BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    Sub_OperStatus();
                }
            }
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored under the form's Name. DefaultGridView and initGridFst use
            // the same key, and the form also saves the widths when it closes.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //重新增加一行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row adds and deletes go through the sum helper, which holds grdMain and its totals
            // grid, so the totals stay aligned with the rows.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        //重新删除一行
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //恢复默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //放弃新建的单据
        private void Sub_AbandonBill()
        {
            // Only new and edit mode ask. Abandoning either one lands on a fresh blue bill rather
            // than re-showing the old bill, because redblue is cleared before Sub_AddBill rebuilds
            // the grids.
            if (BillStatus == ClsPub.Enum_BillStatus.BillNew ||
                BillStatus == ClsPub.Enum_BillStatus.BillEdit)
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    redblue.Checked = false;
                    Sub_AddBill();
                }
        }
        #endregion

        //无边框下划线
        private void Kf_OtherInBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line under each audit label on panel2, at the label's bottom
            // edge. For example, txtHMaker at (71, 13) with size 98 x 15 gets a line from (71, 28)
            // to (169, 28). The lines are redrawn each time the form paints.
            Graphics oGraphics = panel2.CreateGraphics();
            Pen oPen = new Pen(System.Drawing.Color.Gray);
            oPen.Width = 1;
            oGraphics.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            oGraphics.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            oGraphics.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            oGraphics.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));


            oGraphics.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oGraphics.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        #region "tooTip"
        private void Sub_ControlLocation()
        {
        }
        #endregion

        #region "单据的控制状态"

        //初始化界面
        private void Kf_OtherInBill_Load(object sender, EventArgs e)
        {
            // Ties each sum helper to its grid, its totals grid and its serial column. Showing or
            // creating a bill happens on the first timer tick, after these links exist.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGrid_Sub.NoCol = SecHSnoCol;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        //滚动，计算行的变化
        private void Sub_First()
        {
            //显示当前单据
            BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // BillOld is replaced before the lookup. With no bill in the database, the form falls
            // back to a new blank bill.
            BillOld = new ClsKf_OtherInBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
                Sub_ShowBill();
            else
            {
                Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // Uses the number in txtHBillNo as the reference point. When no earlier bill is found
            // the screen stays unchanged, although BillStatus has already been set to browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
                Sub_ShowBill();
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // Works like Sub_Prev in the other direction. Sub_DeleteBill checks BillOld's HInterID
            // after calling this to learn whether a bill was found.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
                Sub_ShowBill();
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
            // Like Sub_First but without the fallback: when there is no bill, nothing is shown.
            BillOld = new ClsKf_OtherInBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
                Sub_ShowBill();
        }

        //审核
        private void Sub_CheckBill()
        {
            // The steps run in a fixed order: permission, then the shared check rule, then CheckKF
            // with 1, and only after that CheckBill itself. A failure at any step stops with a
            // message.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;
            string sReturnInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许审核", "提示");
                return;
            }

            //KF核算
            if (BillOld.CheckKF(BillOld.omodel.HInterID, 1, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // On success the bill is re-read and shown. The checker label fills, so Sub_OperStatus
            // switches to the checked buttons and stamp.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //反审核
        private void Sub_AbandonCheck()
        {
            // Uncheck uses the check right, not a separate one.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;

            string sReturnInfo = "";
            // The first overload receives the checker's name and blocks when the current operator
            // differs from it. The second overload judges the bill itself. CheckKF then runs with
            // 9 before AbandonCheck, in the same place the check path uses 1.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sReturnInfo) == false)
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许反审核", "提示");
                return;
            }
            //KF核算
            if (BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //关闭
        private void Sub_CloseBill()
        {
            // Close and reopen share the close right. After passing the allow-rule, the bill is
            // reloaded so the close labels and the closed stamp update.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;

            string sReturnInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许关闭", "提示");
                return;
            }

            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        //解除关闭
        private void Sub_Cancel()
        {
            // Reverses a close: the same right as closing, its own allow-rule, then CancelClose
            // and a reload.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;

            string sReturnInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复", "提示");
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //作废
        private void Sub_Cancelltion()
        {
            // Voids the bill under the delete right. Once the bill is reloaded, a non-empty void
            // label makes Sub_OperStatus disable edit, delete, check and the row buttons.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;

            string sReturnInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许作废", "提示");
                return;
            }

            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        //撤销作废
        private void Sub_AbandonCancelltion()
        {
            // Restores a voided bill under the same right. The reload lets Sub_OperStatus re-judge
            // the stamp from the void label.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;

            string sReturnInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sReturnInfo) == false)
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //新增
        private void xz_Click(object sender, EventArgs e)
        {
            // A new bill always starts blue. redblue is cleared before Sub_AddBill, so initGrid
            // picks the blue grid style.
            redblue.Checked = false;
            Sub_AddBill();
        }

        //修改单据
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }


        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }


        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        //取消保存
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        /// <summary>
        /// These four handlers call the same actions as the close, reopen, void and unvoid items of
        /// the Other menu.
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();

        }

        /// <summary>
        /// The four navigation buttons are hidden in the designer. Sub_DeleteBill calls Sub_Next
        /// and Sub_Prev directly.
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// Close raises FormClosing, and that handler saves the column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        //表头风格
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling gbUp switches every header box and picker inside it at once. The grid only
            // changes colour here; whether it can be edited is governed by grdStatus.
            if (TextEnabled)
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

        //复制当前单据
        private void Sub_CopyBill()
        {
            //显示当前单据
            BillStatus = ClsPub.Enum_BillStatus.BillNew;
            // Copies what is on screen into a new bill. The header and grid stay, a fresh number
            // is generated, and the audit labels are blanked. Unlike Sub_AddBill, Sub_ClearBill is
            // not called, which is what keeps the data.
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // The helper is given rows 0 to the last row, columns HPOOrderEntryIDCol (37) to
            // HCloseTypeCol (51), and an empty value. That range covers the order, remark, source,
            // relation and row-close columns.
            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, 0, Kf_OtherInBill.HPOOrderEntryIDCol,
                    grdMain.Rows.Count - 1, Kf_OtherInBill.HCloseTypeCol, "");

        }

        //复制单据
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        //定时器，加减号
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this run once, after the form is up. The tick
            // decides by BillStatus as the opener left it: browse shows BillOld's bill, and any
            // other status starts a new one.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.BillBrowse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        //窗体关闭时，保存列宽
        private void Kf_OtherInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler does not cancel the close. It sets BillStatus to new and stores the
            // current column widths.
            BillStatus = ClsPub.Enum_BillStatus.BillNew;
            //保存列宽
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so a later save takes the AddBill path. The buttons
            // are set before clearing. The new number comes from CreateBillCode for this bill
            // type, and the number box is unlocked and focused.
            BillNew = new ClsKf_OtherInBill();
            BillOld = new ClsKf_OtherInBill();
            BillStatus = ClsPub.Enum_BillStatus.BillNew;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion
        #region "DownList的填充"

        //公用方法
        public void Sub_OperStatus()
        {
            // Browse turns off the row, save and abandon buttons and the red flag. New and edit
            // turn those on and turn off preview, new, modify, delete, check, uncheck and
            // navigation. The browse branch reads the checker, closer and void labels, so the
            // labels must be filled before this is called.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.BillBrowse:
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
                    redblue.Enabled = false;
                    // The stamp is chosen as follows. No checker: check allowed, no image. Checker
                    // but no closer: checked stamp, uncheck allowed. Checker and closer: closed
                    // stamp, neither allowed. The image files are read from the Pic folder under
                    // AppPath on each call.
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
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // 作废的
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
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Locking the header and clearing grdStatus is what stops F7 lookups and
                    // cell-leave handling in browse mode.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.BillNew:
                    //除了保存、放弃FKey.Enabled其他都不能show 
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
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.BillEdit:
                    //除了保存、放弃FKey.Enabled其他都不能show 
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
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        #endregion
        #region "存储过程"

        /// <summary>
        /// The checks run in order and stop at the first failure, focusing the box at fault.
        /// Department, keeper and acceptance staff are required through their Tag ids, where 0
        /// means nothing was picked. The header warehouse and the manager are not required.
        /// </summary>
        private bool Sub_AllowSave()
        {

            //表头的必录项
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                txtHDeptID.Focus();
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                txtHKeeperID.Focus();
                return false;
            }

            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收员没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }


            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The duplicate check receives the trimmed number together with the current BillStatus
            // and BillOld's id.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }


            //表体是明细
            bool IsCanSave = false;
            // One row with a material id is enough to pass. Per-line rules for unit, quantity and
            // warehouse are checked later, while Sub_SaveBill builds the lines.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    IsCanSave = true;
                    break;
                }
            }

            if (IsCanSave == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }


        //存储
        private bool Sub_SaveBill()
        {
            //临时变量
            ClsKf_OtherInBillSub oSub = new ClsKf_OtherInBillSub();
            // BillNew is rebuilt on every attempt, so nothing from an earlier failed save carries
            // over.
            BillNew = new ClsKf_OtherInBill();
            // Moving focus to the caption label takes it off the grid, so a cell still in edit
            // mode is committed before any value is read.
            lblCaption.Focus();
            // Validation runs before anything is copied. After it, edit and copy status reuse
            // BillOld's id so ModifyBill targets that bill, while new leaves BillNew's id as
            // created for AddBill.
            if (Sub_AllowSave() == false) return false;

            //表头内码
            if (BillStatus == ClsPub.Enum_BillStatus.BillEdit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.BillCopy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            //会计期间
            int Year = 0;
            int Period = 0;
            string ReturnInfo = "";
            // The bill date must fall in an allowed accounting period. The helper returns that
            // period's year and number, which are stored in the header.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref Year, ref Period, ref ReturnInfo) == false)
            {
                MessageBox.Show(ReturnInfo, "提示");
                return false;
            }

            BillNew.omodel.HYear = Year;
            BillNew.omodel.HPeriod = Period;

            //单据号
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // On this bill, supplier, second warehouse and employee are always saved as 0.
            BillNew.omodel.HSupID = 0;

            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;

            //表头取得的保存数据
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);

            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);

            //摘要
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            // The red flag is saved in the header and also decides the sign of every line built
            // below.
            BillNew.omodel.HRedBlueFlag = redblue.Checked;





            BillNew.DetailColl = new List<ClsKf_OtherInBillSub>();
            // Rows without a material id are skipped. HEntryID is the grid position plus one, so
            // filled rows 0 and 2 with a blank row between them get entry ids 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {

                if (ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HMaterIDCol].Value) != 0)
                {
                    //HMaterID
                    oSub = new ClsKf_OtherInBillSub();
                    oSub.HEntryID = i + 1;
                    //HRemark
                    oSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HRemarkCol].Value);
                    //HSourceInterID
                    oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSourceInterIDCol].Value);
                    //HSourceEntryID
                    oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSourceEntryIDCol].Value);
                    //HSourceBillType
                    oSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HSourceBillTypeCol].Value);
                    //HSourceBillNo
                    oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HSourceBillNoCol].Value);
                    //HRelationQty
                    oSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HRelationQtyCol].Value);
                    //HRelationMoney
                    oSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HRelationMoneyCol].Value);
                    //HCloseMan
                    oSub.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HCloseManCol].Value);
                    //HEntryCloseDate
                    oSub.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[Kf_OtherInBill.HEntryCloseDateCol].Value);
                    //HCloseType
                    oSub.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[Kf_OtherInBill.HCloseTypeCol].Value);

                    oSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HMaterIDCol].Value);
                    oSub.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HPropertyIDCol].Value);
                    oSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSecUnitIDCol].Value);
                    oSub.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[Kf_OtherInBill.HSecUnitRateCol].Value);
                    oSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HUnitIDCol].Value);
                    // A failing line stops the whole save and reports its 1-based row number.
                    // Nothing has been written to the database at that point.
                    if (oSub.HUnitID == 0)
                    {
                        MessageBox.Show("第"+ClsPub.isStrNull(i+1)+"行，计量单位没有选择");
                        return false;
                    }
                    oSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HQtyMustCol].Value);
                    oSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HQtyCol].Value);
                    // The entered quantity must be positive in both modes, because the sign flip
                    // for red bills happens after this check. Entering 4 with money 80 on a red
                    // bill saves -4 and -80.
                    if (oSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }

                    if (redblue.Checked == true)
                    {
                        oSub.HQty = -oSub.HQty;
                        oSub.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HMoneyCol].Value);
                    }
                    else
                    {
                        oSub.HQty = oSub.HQty;
                        oSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HMoneyCol].Value);
                    }

                    oSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[Kf_OtherInBill.HPriceCol].Value);

                    oSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HWHIDCol].Value);
                    if (oSub.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }
                        
                    // The second warehouse and second stock place are fixed at 0 for each line, as
                    // in the header.
                    oSub.HSCWHID = 0;

                    oSub.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSPIDCol].Value);
                    oSub.HSCSPID = 0;
                    oSub.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSPGroupIDCol].Value);
                    oSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HBatchNoCol].Value);
                    oSub.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HPOOrderInterIDCol].Value);
                    oSub.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HPOOrderEntryIDCol].Value);
                    oSub.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HPOOrderBillNoCol].Value);
                    oSub.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSeOrderInterIDCol].Value);
                    oSub.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[Kf_OtherInBill.HSeOrderEntryIDCol].Value);
                    oSub.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[Kf_OtherInBill.HSeOrderBillNoCol].Value);

                    BillNew.DetailColl.Add(oSub);
                }
            }

            //添加
            bool bRec;
            // A new bill goes through AddBill. Every other status, edit included, goes through
            // ModifyBill with the id copied from BillOld.
            if (BillStatus == ClsPub.Enum_BillStatus.BillNew)
            {
                bRec = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bRec = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (bRec)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillNew's id is copied into BillOld, and Sub_ShowBill re-reads the
                // stored bill by that id so the screen shows what was saved.
                if (BillStatus == ClsPub.Enum_BillStatus.BillNew)
                {
                    BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.BillEdit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.BillBrowse;
                    Sub_ShowBill();
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        #region "表格控制方法"

        //初始化PO
        private void initGrid()
        {
            // Rebuilds grdMain from scratch in this order: 55 columns to match the index
            // constants, saved widths under the form's name, headers, hidden columns, and finally
            // the sum-helper setup.
            grdMain.ColumnCount = 55;

            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "收料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "收料仓库名称";

            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            // Ids, links, stock places, batch, auxiliary property, second unit and row-close
            // columns are hidden. The user sees serial number, material, unit, quantities, price,
            // money, warehouse and remark.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;

            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;
            grdMain.Columns[HSubjoinCol].Visible = false;
            grdMain.Columns[HColorCol].Visible = false;

            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;




            // Builds a comma list of column indexes for initGridLast; concatenation yields
            // "17,3,7,9,11,14,18,19,21,27,33,35,42". ShowDot lists the quantity and money columns
            // as "17,16,19".
            string sTxtCols = "" + HQtyCol + "," + HMaterNumberCol + "," + HPropertyNumberCol +
                                        "," + HSecUnitNumberCol + "," + HSecUnitRateCol +
                                        "," + HUnitNumberCol +
                                        "," + HPriceCol + "," + HMoneyCol +
                                        "," + HWHNumberCol +
                                        "," + HSPNumberCol +
                                        "," + HSPGroupNumberCol + "," + HBatchNoCol 
                                        +"," + HRemarkCol ;

            string ShowDot = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            DBUtility.Xt_BaseBillFun.initGridLast(sTxtCols, ShowDot, oSumGrid);
            // The style is chosen once per rebuild. Toggling redblue later only takes effect
            // through Sub_AddBill, which rebuilds the grid.
            if (redblue.Checked == false)
            {
                oSumGrid.SetGridMain();
            }
            else
                oSumGrid.SetGridRedMain();
        }

        //初始化PO
        private void initGrid_Sub()
        {
            // Widths for this grid are saved under the form name plus "1", separately from
            // grdMain. The grid is read-only, gets an empty text-column list, and formats only the
            // quantity column.
            grdSub.ColumnCount = 15;

            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            grdSub.ReadOnly = true;

            grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            grdSub.Columns[SecHWhNumberCol].HeaderText = "仓库代码";
            grdSub.Columns[SecHWhNameCol].HeaderText = "仓库名称";
            grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";


            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;

            string sTxtCols = "";
            string ShowDot = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sTxtCols, ShowDot, oSumGrid_Sub);
        }

        //本行的计数公式
        public void Sub_RowCount(int sRow, int sCol)
        {
            //检查尾行
            if (IsNullRow(sRow) == true)
                return;

            // Empty rows are skipped. Otherwise the shared routine recalculates the row from the
            // quantity, price and money columns, given the column that changed.
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }

        //重新计算所有行
        public void ReCountAllRow()
        {
            // Passes the quantity column as the changed column for every filled row.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (IsNullRow(i) == false)
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }

        //主表处理单元格选择
        public bool CheckGridCell(Cell oCell)
        {
            // Returns false for the material number and unit name columns and leaves EditStatus
            // unchanged. Any other column clears EditStatus and returns true.
            int i = oCell.Row;
            int j = oCell.Col;
            if (j == HMaterNumberCol)
            {
                return false;
            }
            else if (j == HUnitNameCol)
                return false;
            else
            {
                oSumGrid.EditStatus = false;
                return true;
            }
        }

        //检查行
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();

            return true;
        }

        //快捷键
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Only F7 does any work. It opens a picker for the column being edited, writes the
            // chosen id, number and name into that row, and copies the number into the editor so
            // ending the edit keeps it.
            DAL.ClsGy_Property_View oProType = new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View oSPType = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGType = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();

            //如果单据状态不是新增就返回
            if (grdStatus == false) return;
            // EditStatus is raised before any lookup; CheckGridCell clears it again.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7: //F7
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Picking a material also fills its unit. The header warehouse id is
                            // handed to SetGridWarehouse_IF for this row, and quantity is set to 1
                            // as a starting value.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol,HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag),grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol,HWHNumberCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);

                            break;
                        case HPropertyNumberCol:
                            //物理数据代码
                            oProType.WherePart = "";
                            // The property and stock-place group lookups fill all three cells when
                            // the picker returns true, and reset them to 0 and empty when it
                            // returns false.
                            if (oProType.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value =
                                    oProType.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value =
                                    oProType.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value =
                                    oProType.oModel.HName;
                                EditingControl.Text = oProType.oModel.HNumber;
                            }
                            else //还原
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value =
                                   0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value =
                                    "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value =
                                   "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol,
                                            HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol,
                                                            HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol,
                                                                 HWHNameCol);
                            oEdit.Text =
                                ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            string ReturnInfo = "";
                            // The stock place picker takes the row's warehouse column. Any message
                            // it returns is shown and the editor text is left as it was.
                            BLL.ClsBaseSelect.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol, HSPIDCol,
                                                                      HSPNumberCol, HSPNameCol, HSPGroupIDCol,HSPGroupNameCol,
                                                                      ref ReturnInfo);
                            if (ReturnInfo.Trim() != "")
                            {
                                MessageBox.Show(ReturnInfo);
                                return;
                            }
                            oEdit.Text =
                                ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        case HSPGroupNumberCol:
                            oSPGType.WherePart = "";
                            if (oSPGType.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value =
                                    oSPGType.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value =
                                    oSPGType.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value =
                                    oSPGType.oModel.HName;
                                EditingControl.Text = oSPGType.oModel.HNumber;
                            }
                            else //还原
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value =
                                   0;
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value =
                                    "";
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value =
                                    "";
                            }
                            break;

                    }
                    break;
                case (int)Keys.F6: //F6
                    break;
            }
        }

        //判断为空行
        private bool IsNullRow(int Row)
        {
            // A row counts as empty by its material id column alone. Rows holding only a remark or
            // a quantity are treated as empty when saving and recounting.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, Kf_OtherInBill.HMaterIDCol, grdMain);
        }

        //表格处理代码

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when AllowEdit returns true for the current column, given
            // grdStatus and the sum helper.
            int ColIndex = grdMain.CurrentCell.ColumnIndex;

            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, ColIndex) == true)
            {
                e.Cancel = true;
            }
        }

        //滚动时，处理页面显示
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The totals grid is realigned with grdMain after scrolling and after column-width and
            // row-header-width changes.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The edited row is recomputed. Then the key handler is removed and the reference
            // cleared, so the next EditingControlShowing attaches it exactly once, even when the
            // grid hands back the same editing control.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            //事件销毁
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing in browse mode.
            if (grdStatus == false) return;

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
                return;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only text-box editors are hooked, so F7 presses in them reach Sub_GridKey.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += EditingControl_KeyDown;
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Uses the grid's current row and column, because the key event comes from the editor
            // and carries no cell.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #region "打印"

        private void yl_Click(object sender, EventArgs e)
        {
            // Preview asks for a template through the dialog; only an OK result loads the template
            // and opens the preview. dy_Click does the same but prints, and set_Click only shows
            // the dialog.
            BLL.Gy_OpenTmp oDlgTmp = new BLL.Gy_OpenTmp();
            //模板编号ModName是写死的
            oDlgTmp.sBillName = ModName;
            oDlgTmp.sBillModel = ModCaption;
            oDlgTmp.ShowDialog();
            if (oDlgTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                //加载报表模板
                Sub_SetReport(oDlgTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made on each call, so each handler is attached once to it.
            // BeforePostRecord fills the header fields and FetchRecord fills the detail rows.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // These field names must match the fields in the loaded template. The date is written
            // with DateTime.ToString, so it follows the current culture.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows come from grdMain through the hidden grdPrint, keyed by the material id
            // column.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oDlgTmp = new BLL.Gy_OpenTmp();
            //模板编号ModName是写死的
            oDlgTmp.sBillName = ModName;
            oDlgTmp.sBillModel = ModCaption;
            oDlgTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oDlgTmp = new BLL.Gy_OpenTmp();
            //模板编号ModName是写死的
            oDlgTmp.sBillName = ModName;
            oDlgTmp.sBillModel = ModCaption;
            oDlgTmp.ShowDialog();
            if (oDlgTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                //加载报表模板
                Sub_SetReport(oDlgTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion
        #region "FillSelectData"

        private void FillSelectData(List<BillSelect> oList)
        {
            // Rebuilds both grids and fills grdMain from the picked source lines. Changelock stays
            // on during the fill so the sum helper does not react to each cell written, and the
            // totals are set once at the end.
            DataSet tdsGrid = new DataSet();
            ClsCN SqlCn = new ClsCN();

            oSumGrid.Changelock = true;

            initGrid();
            initGrid_Sub();

            // The index advances only where a line is added, and each filled line is written at
            // that index.
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                // Only lines of bill type 3708 are used. Other lines are skipped without adding a
                // row.
                if (oSelect.BillType == "3708")
                {
                    i++;
                    grdMain.Rows.Add();
                    // DoEvents lets the form repaint between rows while each line runs its own
                    // query.
                    Application.DoEvents();
                    // One query runs per line, filtered by main and sub id. Sub_WriteInForm reads
                    // only the first row of the result.
                    tdsGrid = SqlCn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source " +
                            "where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(tdsGrid.Tables[0], i);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            //合计

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //主表
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();


            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            // Colour is written to a hidden column that Sub_SaveBill does not read.
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();

            grdMain.Rows[i].Cells[HPropertyIDCol].Value = oTable.Rows[0]["HPropertyID"].ToString();
            grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[HPropertyNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oTable.Rows[0]["HSecUnitID"].ToString();
            grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oTable.Rows[0]["辅助计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oTable.Rows[0]["辅助计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HSecUnitRateCol].Value = ClsPub.isSingle(oTable.Rows[0]["换算率"]);

            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"]);
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库名称"].ToString();
 
            grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位名称"].ToString();
            grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oTable.Rows[0]["HSPGroupID"].ToString();
            grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oTable.Rows[0]["仓位组代码"].ToString();
            grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oTable.Rows[0]["仓位组名称"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            // Order ids are stored as numbers through isLong here, unlike the ids above, which are
            // stored as strings.
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单主内码"]);
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单子内码"]);
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["销售订单号"]);

        }
        #endregion
        #region "仓库"

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the header warehouse is picked, its id is handed to SetGridWarehouse along
            // with grdMain and the material, warehouse id, name and number columns.
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol,
                                                   HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // Every text change, whether typed or set by code, is handed to Sub_ClearText. The
            // manager, acceptance, keeper and department boxes follow the same pattern.
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }
        #endregion

        #region "经办人"

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            // The same employee picker fills the manager, acceptance and keeper boxes.
            BLL.ClsBaseSelect.SetTextByEmp(txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHManagerID);
        }
        #endregion
        #region "验收员"

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }
        #endregion
        #region "保管员"

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }
        #endregion
        #region "部门"

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        #endregion

        //红蓝字切换
        private void redblue_Click(object sender, EventArgs e)
        {
            // The button does not toggle itself, so Checked is flipped here. Sub_ChangeSourceBill
            // then confirms the change or reverts it.
            if (redblue.Checked)
            {
                redblue.Checked = false;
            }
            else
            {
                redblue.Checked = true;
            }

            Sub_ChangeSourceBill(); 


        }

        //更换红蓝字
        private void Sub_ChangeSourceBill()
        {
            // Only new and edit mode react; in browse the button is disabled. Cancel puts the flag
            // back. OK discards the unsaved bill and starts a new one whose grids are rebuilt in
            // the new colour, so an unsaved blue bill becomes an empty red bill.
            if ((BillStatus == ClsPub.Enum_BillStatus.BillNew) || (BillStatus == ClsPub.Enum_BillStatus.BillEdit))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked)
                    {
                        redblue.Checked = false;
                    }
                    else
                    {
                        redblue.Checked = true;
                    }
                }
                else Sub_AddBill();
            }
        }

        #region 隐藏列
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the dialog closes, the hidden-column settings stored under the form's name are
            // applied to grdMain from AppPath.
            BLL.Gy_GridView_Hide oHide = new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #endregion

        #region 工具菜单
        /// <summary>
        /// These menu items call the same actions as the toolbar. Only check and uncheck also have
        /// toolbar buttons.
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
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

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion



        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys query history for the current row's material and do nothing on a row
            // without one. F1 lists the latest 50 purchase stock-ins, F2 the latest 50 sales outs,
            // F3 runs a procedure for the material, and F12 lists current stock.
            string strSQL = "";
            string strWhere = "";
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.F1)//采购入库
            {
                // Results are sorted newest first by hmainid and opened in a report dialog with no
                // extra filter.
                strSQL = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" +
                                          ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() +
                                          " order by hmainid desc";
                strWhere = "";

                BLL.Gy_ReportQuery frmChild = new BLL.Gy_ReportQuery();
                //传参数过去
                frmChild.sSQL = strSQL;
                frmChild.sDlgWhere = strWhere;
                frmChild.ModCaption = "采购入库记录";
                frmChild.ShowDialog();
            }

            if (e.KeyCode == Keys.F2)//销售出库
            {
                strSQL = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" +
                                         ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() +
                                         " order by hmainid desc";
                strWhere = "";

                BLL.Gy_ReportQuery frmChild = new BLL.Gy_ReportQuery();
                //传参数过去
                frmChild.sSQL = strSQL;
                frmChild.sDlgWhere = strWhere;
                frmChild.ModCaption = "销售出库记录";              
                frmChild.ShowDialog();
            }

            if (e.KeyCode == Keys.F3)
            {
                // The SQL is only the exec text; the material id is passed separately in
                // sDlgWhere.
                strSQL = "exec h_p_Kf_ICStockBillList_F3 ";
                           
                strWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();

                BLL.Gy_ReportQuery frmChild = new BLL.Gy_ReportQuery();
                //传参数过去
                frmChild.sSQL = strSQL;
                frmChild.sDlgWhere = strWhere;
                frmChild.ModCaption = "出入库记录";
                frmChild.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)//及时库存
            {
                strSQL = "select * from  h_v_KF_ICInventoryList where hmaterid=" +
                                          ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                strWhere = "";

                BLL.Gy_ReportQuery frmChild = new BLL.Gy_ReportQuery();
                //传参数过去
                frmChild.sSQL = strSQL;
                frmChild.sDlgWhere = strWhere;
                frmChild.ModCaption = "及时库存";
                frmChild.ShowDialog();
            }
            
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing a click on a row refreshes the stock label for that row's material.
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }


        private void ShowStockQty(int sRow)
        {
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            // The label gets the text that GetStockQty returns in sReturnInfo. A row without a
            // material, or a failed query, blanks the label.
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value)!=0)
            {
                string sReturnInfo = "";
               if( oMater.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sReturnInfo)==true)
               {
                   lblHStockQty.Text = sReturnInfo;
               }
                   else
               {
                  lblHStockQty.Text ="";
               }
            }
            else
            {
                lblHStockQty.Text = "";
            }
        }

        //回车选择仓库
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens a drop-down list under the box. SetXY computes the screen point from the
            // form, P1, gbUp and the box. The other header boxes follow the same pattern with
            // their own lists.
            if (e.KeyCode == Keys.Return)
            {
                int ScreenX = 0;
                int ScreenY = 0;
                //窗体坐标 设定
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref ScreenX, ref ScreenY);
                BLL.ClsBaseDownSelect.SetTextByWarehouse(txtHWHID, ScreenX, ScreenY);

            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int ScreenX = 0;
                int ScreenY = 0;
                //窗体坐标 设定
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref ScreenX, ref ScreenY);
                BLL.ClsBaseDownSelect.SetTextByDepartment(txtHDeptID, ScreenX, ScreenY);

            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int ScreenX = 0;
                int ScreenY = 0;
                //窗体坐标 设定
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref ScreenX, ref ScreenY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, ScreenX, ScreenY);

            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int ScreenX = 0;
                int ScreenY = 0;
                //窗体坐标 设定
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHManagerID, ref ScreenX, ref ScreenY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHManagerID, ScreenX, ScreenY);

            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int ScreenX = 0;
                int ScreenY = 0;
                //窗体坐标 设定
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref ScreenX, ref ScreenY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, ScreenX, ScreenY);

            }
        }
        #region 快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is consumed here (return true) while a grid cell is in edit mode, so the grid
            // does not move to the next row. All other keys go to the base class.
            enterkey = false;
            if (keyData == Keys.Return)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    //是编辑
                    enterkey = true;

                    if (grdMain.CurrentCell.ColumnIndex == HMaterNumberCol)
                    {
                        //需要操作的
                        int ScreenX = 40, ScreenY = 40;
                        int i, j;
                        for (i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            //小于当前行的高度
                            if (grdMain.Rows[i].Displayed == true)
                            {
                                ScreenY = ScreenY + grdMain.Rows[i].Height;
                            }
                        }

                        for (j = grdMain.CurrentCell.ColumnIndex; j > 0; j--)
                        {
                            //小于当前行编号的宽度
                            if (grdMain.Columns[j].Displayed == true)
                            {
                                ScreenX = ScreenX + grdMain.Columns[j].Width;
                            }
                        }

                        ScreenX = Location.X + grdMain.Location.X + ScreenX;
                        ScreenY = Location.Y + grdMain.Location.Y + ScreenY + 35;

                        string sWhere;
                        //给当前行编号的设置值
                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;

                        sWhere = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);

                        BLL.ClsBaseDownSelect.SetGridByMater(grdMain, sWhere, grdMain.CurrentRow.Index, HMaterIDCol, ScreenX, ScreenY);

                        // When a material was chosen, its number, name, model and base unit are
                        // re-read and quantity is set to 1. The editor text is replaced with the
                        // number so ending the edit keeps it.
                        if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                        {
                            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
                            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
                            DAL.ClsGy_MatePriceSup_Ctl oMatePrice = new DAL.ClsGy_MatePriceSup_Ctl();
                            if (oMater.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID.ToString();
                                if (oUnit.GetInfoByID(oMater.omodel.HUnitID))
                                {
                                    // The unit id is written twice: first from the material, then
                                    // from the unit record once that record is found.
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                }
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                                EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                            }
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region "菜单"

        private void tm_Click(object sender, EventArgs e)
        {
            // Loads the barcode lines for the current bill and switches to the barcode tab.
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
        #endregion
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsGy_Warehouse_View oWH = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            int i;
            // Barcode lines come from ShowBill_Scheme into DetailSubColl. The grid is rebuilt and
            // filled with the same trailing-row pattern as Sub_ShowBill, and its totals are
            // refreshed at the end.
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //显示子窗口
            
            initGrid_Sub();
            //填充子窗口
            i = 0;
            foreach (ClsKf_OtherInBillScheme oSubModel in BillOld.DetailSubColl)
            {
                if (i >= grdSub.RowCount - 1) grdSub.Rows.Add();

                grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = oSubModel.HSourceBillNo;
                grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = oSubModel.HSourceInterID.ToString();
                grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = oSubModel.HSourceEntryID.ToString();
                grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = oSubModel.HSourceBillType.Trim();

                grdSub.Rows[i].Cells[SecHMaterIDCol].Value = oSubModel.HMaterID.ToString();
                if (oMater.GetInfoByID(oSubModel.HMaterID) == true)
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = oMater.omodel.HName;
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                }

                // When the warehouse lookup fails, the name and number are left empty and only the
                // id is shown.
                grdSub.Rows[i].Cells[SecHWhIDCol].Value = oSubModel.HWhID.ToString();
                if (oWH.GetInfoByID(oSubModel.HWhID) == true)
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWH.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWH.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                }

                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oSubModel.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = oSubModel.HQty.ToString();
                i = i + 1;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

    }
}
