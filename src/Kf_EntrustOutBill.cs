/*
 * Editor form for an outsourced-processing stock-out bill: a header (processing supplier, issuing
 * warehouse, staff, department, date) over a material detail grid with its own totals row. BillOld
 * holds the bill as last read from the database and is the target of every workflow action (audit,
 * close, void, delete); BillNew is rebuilt from the controls on each save. BillStatus (Show, Add
 * or Edit) is the shared state Sub_OperStatus reads to enable toolbar buttons, the header and grid
 * editing, and the one-shot timer tick after load either displays BillOld by its HInterID or
 * starts a new bill. Grid input flows through the hooked editing control into Sub_GridKey (F7
 * lookups) and ProcessCmdKey (Enter on the material code), then into Sub_RowCount and the totals
 * grid. For a red-letter bill, quantity and money are negated on save and negated back on display,
 * so the grid always shows positive figures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using gregn6Lib;
using SQLHelper;
using BLL;

namespace WarM
{
    public partial class Kf_EntrustOutBill : Form
    {
        // 单据列定义
        public const Int16 HTagCol = 0;
        /// <summary>
        /// Column indexes into grdMain; Sub_ShowBill, Sub_SaveBill, initGrid and the lookups all
        /// address cells through them. initGrid sets ColumnCount to 53, one more than the highest
        /// index here, so a new column needs both a constant and a larger count.
        /// </summary>
        public const Int16 HSnoCol = 1;
        public const Int16 HMaterIDCol = 2; 
        public const Int16 HMaterNumberCol = 3; 
        public const Int16 HMaterNameCol = 4; 
        public const Int16 HMaterModelCol = 5; 
        public const Int16 HBatchNoCol = 6; 
        public const Int16 HPropertyIDCol = 7; 
        public const Int16 HPropertyNumberCol = 8; 
        public const Int16 HPropertyNameCol = 9; 
        public const Int16 HSecUnitIDCol = 10; 
        public const Int16 HSecUnitNumberCol = 11; 
        public const Int16 HSecUnitNameCol = 12;
        public const Int16 HSecUnitRateCol = 13; 
        public const Int16 HUnitIDCol = 14; 
        public const Int16 HUnitNumberCol = 15; 
        public const Int16 HUnitNameCol = 16;
        /// <summary>
        /// Planned quantity; filled from the source order's quantity when rows come from order
        /// selection, and listed in sLockCol together with quantity and money.
        /// </summary>
        public const Int16 HQtyMustCol = 17; 
        /// <summary>
        /// Actual quantity; Sub_SaveBill rejects any row where this is zero or below, before any
        /// red-letter negation is applied.
        /// </summary>
        public const Int16 HQtyCol = 18;  
        public const Int16 HPriceCol = 19; 
        public const Int16 HMoneyCol = 20;
        public const Int16 HWHIDCol = 21; 
        public const Int16 HWHNumberCol = 22;  
        public const Int16 HWHNameCol = 23;
        /// <summary>
        /// The three SC warehouse columns are always hidden, and Sub_SaveBill writes HSCWHID as 0
        /// for every row whatever these cells hold.
        /// </summary>
        public const Int16 HSCWHIDCol = 24; 
        public const Int16 HSCWHNumberCol = 25;  
        public const Int16 HSCWHNameCol = 26;
        public const Int16 HSPIDCol = 27; 
        public const Int16 HSPNumberCol = 28;  
        public const Int16 HSPNameCol = 29;
        public const Int16 HSCSPIDCol = 30; 
        public const Int16 HSCSPNumberCol = 31;  
        public const Int16 HSCSPNameCol = 32;
        public const Int16 HSPGroupIDCol = 33; 
        public const Int16 HSPGroupNumberCol = 34;  
        public const Int16 HSPGroupNameCol = 35;
        public const Int16 HRemarkCol = 36;
        /// <summary>
        /// From here to HEntryIDCol the indexes are contiguous (37 to 52), and initGrid hides that
        /// whole range with one loop, so inserting a visible column inside the range would hide it
        /// too.
        /// </summary>
        public const Int16 HPOOrderInterIDCol = 37;
        public const Int16 HPOOrderEntryIDCol = 38;
        public const Int16 HPOOrderBillNoCol = 39;
        public const Int16 HSeOrderInterIDCol = 40;
        public const Int16 HSeOrderEntryIDCol = 41;
        public const Int16 HSeOrderBillNoCol = 42;
        /// <summary>
        /// Source-bill link columns; FillSelectData fills them from the selected order view and
        /// Sub_SaveBill copies them back into each detail model unchanged.
        /// </summary>
        public const Int16 HSourceInterIDCol = 43;
        public const Int16 HSourceEntryIDCol = 44;
        public const Int16 HSourceBillNoCol = 45;
        public const Int16 HSourceBillTypeCol = 46;
        public const Int16 HRelationQtyCol = 47;
        public const Int16 HRelationMoneyCol = 48;
        public const Int16 HCloseManCol = 49;
        public const Int16 HEntryCloseDateCol = 50;
        public const Int16 HCloseTypeCol = 51;
        /// <summary>
        /// Hidden and shown only for display; on save each row's HEntryID is recomputed from its
        /// grid position rather than read from this cell.
        /// </summary>
        public const Int16 HEntryIDCol = 52;
        
        
        //模块属性信息
        public const string ModName = "1211";
        public const string ModCaption = "委外加工出库单";
        //模块权限信息
        public const string ModRightName = "Kf_EntrustOutBill"; //委外加工出库单	匹配权限表	
        /// <summary>
        /// Rights named by suffixing ModRightName: the Check name guards audit and unaudit, Close
        /// guards close and reopen, and Delete guards void and undo-void in the workflow methods
        /// below.
        /// </summary>
        public const string ModRightNameEdit = ModRightName + "_Edit";
        public const string ModRightNameCheck = ModRightName + "_Check";
        public const string ModRightNameClose = ModRightName + "_Close";
        public const string ModRightNameDelete = ModRightName + "_Delete";
        public const string ModRightNameMoney = ModRightName + "_Money";
        public const string ModRightNameQty = ModRightName + "_Qty";

        /// <summary>
        /// Set to true after any successful save, audit, close, void or their reversals, and after
        /// a delete attempt whether it succeeded or not.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus and the save path; Show, Add and Edit are handled here, and
        /// Sub_SaveBill also treats Modify like Edit when carrying the InterID.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Grid edit gate: false in Show, true in Add and Edit. Sub_GridKey returns at once when
        /// false, and grdMain_CellBeginEdit passes it to the shared AllowEdit check.
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// Rebuilt from the form on every save; its BillType also seeds new bill numbers and its
        /// IsExistBillNo check runs before saving.
        /// </summary>
        public DAL.ClsKf_EntrustOutBill BillNew = new DAL.ClsKf_EntrustOutBill();
        /// <summary>
        /// Bill currently shown. Sub_First, Sub_Last and Sub_AddBill replace it with a fresh
        /// instance, while Sub_Prev and Sub_Next reuse it and move relative to the number in
        /// txtHBillNo.
        /// </summary>
        public DAL.ClsKf_EntrustOutBill BillOld = new DAL.ClsKf_EntrustOutBill(); 
        /// <summary>
        /// Editing control of the cell being edited; hooked in EditingControlShowing, unhooked and
        /// set to null in CellEndEdit, and read by Sub_GridKey and ProcessCmdKey while an edit is
        /// open.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Links grdMain to the totals grid grdSum; wired in the Load handler and passed to most
        /// shared grid helpers, so it must be set up before the first timer tick.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, with this form's fetch and
        /// header handlers attached.
        /// </summary>
        GridppReport Report;

        /// <summary>
        /// Set by ProcessCmdKey: false on every key, true when Enter arrives while a grid cell is
        /// in edit mode.
        /// </summary>
        private Boolean enterkey;

        /// <summary>
        /// Only builds the controls; the bill itself is loaded on the first tick of timer1, which
        /// the designer leaves enabled.
        /// </summary>
        public Kf_EntrustOutBill()
        {
            InitializeComponent();
        }

        #region 界面设置及初始化

        //初始化newbill类、bill类
        public void Sub_ClearBill()
        {
            // The shared helper receives only the header group box; the audit-trail labels sit on
            // panel2 outside it, which is why they are blanked one by one below.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A new bill shows the current user as maker; Sub_ShowBill overwrites this with the
            // stored maker after clearing.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text =  "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds the grid columns and picks the red or blue layout from redblue.Checked, so
            // the colour must be settled before this runs.
            initGrid();
        }
        //显示单据
        public void Sub_ShowBill()
        {
            //供应商（加工单位）与选择框取自同一视图 h_v_Gy_Supplier
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model> oSup = new DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // Reloads BillOld by its HInterID; on failure the message is shown and the form keeps
            // whatever it displayed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // Clearing also resets the maker to the current user and blanks the footer, and the
            // stored values are written back further down.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header lookup that succeeds shows the name and stores the item ID in Tag, which
            // Sub_SaveBill later reads back with isLong; on failure only the Text is blanked and
            // the Tag is left as it was.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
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
            // The same employee view serves the manager, second manager and keeper fields, one
            // GetInfoByID call at a time.
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID) == true)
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
            // The audit-trail strings are shown exactly as stored; Sub_OperStatus later reads the
            // checker, closer and void labels to pick the allowed actions.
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
            // Detail rows are written in collection order starting at grid row 0.
            foreach (Model.ClsKf_EntrustOutBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended only when the index reaches the last existing row; with ten
                // rows from initGrid, details 1 to 9 reuse rows 0 to 8 and the tenth appends one,
                // so at least one blank row stays below the data whenever the grid starts
                // non-empty.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // Hidden marker column; every row loaded from a stored bill or from order
                // selection gets "*".
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // Stored entry ID kept for display only; Sub_SaveBill renumbers entries by grid
                // position.
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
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
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // Example: a red-letter row stored as quantity -5 and money -50 is shown as 5
                    // and 50, which is what Sub_SaveBill expects to negate again.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is never negated, so it stays positive for both red and blue bills.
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
                // Both the stock place and the transfer-out stock place are resolved through the
                // same oSP view.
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
                grdMain.Rows[i].Cells[HSCSPIDCol].Value = oSub.HSCSPID.ToString();
                if (oSP.GetInfoByID(oSub.HSCSPID) == true)
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oSP.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = oSP.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSCSPNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSCSPNameCol].Value = "";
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
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                // Order links, source links and line-close fields are copied as stored, with
                // numbers converted to strings for the cells.
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // Totals are refreshed after all rows are in, then Sub_OperStatus runs last because it
            // reads the checker, closer and void labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Refreshes BillOld through ShowBill so the checks below see the stored state; on success
        /// only the mode changes, and the controls keep what Sub_ShowBill put there.
        /// </summary>
        private void Sub_EditBill()
        {
            string sError="";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref sError ))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty checker name means the bill is audited and cannot be edited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Example: HBillStatus 0 or 1 passes, 2 or more is refused.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            //*********单据操作权限设置********//
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许修改", "提示");
                return;
            }
            // Entering Edit enables the header, grid and save and abandon buttons through
            // Sub_OperStatus.
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number stays locked in Edit mode; only Sub_AddBill and Sub_CopyBill enable
            // it.
            txtHBillNo.Enabled = false;
        }
        #region 公共菜单

        /// <summary>
        /// Applies the same audited and HBillStatus guards as Sub_EditBill, then the shared
        /// delete-permission check, before asking for confirmation.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sError="";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref sError ))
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
            //*********单据操作权限设置********//
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许删除", "提示");
                return;
            }

            // Nothing is deleted unless the user answers OK.
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // BillChange is set on both outcomes of the delete.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh BillOld has HInterID 0; the navigation below leaves it at 0 when no
                    // neighbour is found, which is how the next two checks detect that.
                    BillOld = new DAL.ClsKf_EntrustOutBill();
                    // txtHBillNo still holds the deleted bill's number, so Next finds the bill
                    // after it; if there is none, Prev tries the one before, and if both fail the
                    // form is cleared.
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // The form ends in Show mode even when it was cleared because no other bill
                    // exists.
                    BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
                    Sub_OperStatus();
                }
            }
        }

        #endregion

        #region 表格菜单

        /// <summary>
        /// Hands grdMain and the form name to the shared layout saver; FormClosing calls the same
        /// helper.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Row add and delete act through oSumGrid, which the Load handler bound to grdMain and
        /// grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// Restores the shared default column layout for this form name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion
        /// <summary>
        /// Only acts in Add or Edit. After confirmation it does not return to the saved bill but
        /// starts a new blue bill, discarding the entries in both modes.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Add
                || BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.OK)
                {
                    // Reset to blue before Sub_AddBill so the rebuilt grid uses the blue layout.
                    redblue.Checked = false;
                    Sub_AddBill();
                }
            }
        }
        private void Kf_EntrustOutBill_Paint(object sender, PaintEventArgs e)
        {
            //设置线条颜色
            Graphics g = panel2.CreateGraphics();
            // Draws a one-pixel gray underline beneath each audit-trail label on panel2 each time
            // the form paints.
            Pen myPen = new Pen(Color.Gray);
            myPen.Width = 1;
            // Example: txtHMaker at left 71, top 13, width 98, height 15 gives a line from (71,28)
            // to (169,28).
            g.DrawLine(myPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(myPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(myPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(myPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(myPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(myPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(myPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(myPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(myPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(myPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }
        #region 加载数据
        /// <summary>
        /// Binds the totals helper to the grids and sets the captions; loading the bill waits for
        /// the timer tick, which runs after this handler.
        /// </summary>
        private void Kf_EntrustOutBill_Load(object sender, EventArgs e)
        {
            // The sequence-number column index is given to oSumGrid as NoCol.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            // Both the window title and the heading label take ModCaption, replacing the
            // designer's text.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Navigation buttons are hidden in the designer; these methods are still reachable from
        /// their click handlers and from Sub_DeleteBill.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
            // Starts from a fresh BillOld so the lookup does not depend on the bill shown before.
            BillOld = new DAL.ClsKf_EntrustOutBill();
            if (BillOld.GetFirstBill( ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // With no bill stored, the form opens a new one instead.
                Sub_AddBill();
            }
        }
        /// <summary>
        /// BillStatus becomes Show before the lookup, so it stays Show even when no previous bill
        /// exists and nothing is redrawn.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
            // Moves relative to the number in txtHBillNo, not to BillOld's InterID.
            if (BillOld.GetPrevousBill( ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// If no bill exists, BillOld is left as an empty instance and the form is not redrawn.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
            BillOld = new DAL.ClsKf_EntrustOutBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Audit: right check, then the shared bill-level check, then CheckBill; success reloads
        /// through Sub_ShowBill so the footer, stamp image and buttons follow the new state.
        /// </summary>
        private void Sub_CheckBill()
        {
            // Security_Log returning false stops here without a further message from this method.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            // The shared check fills sError, which becomes the start of the refusal message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许审核", "提示");
                return;
            }
            // ClsPub.sExeReturnInfo carries the failure reason from CheckBill into the message
            // below.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Unaudit needs the check right, then passes two shared checks: first against the stored
        /// checker name, then on the bill itself.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            // This overload receives only the checker name; on refusal the message says the
            // current operator differs from the checker.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sError))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            // The second overload checks the whole bill and its sError heads the refusal message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许反审核", "提示");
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
        /// <summary>
        /// Closing uses the Close right and reloads the bill on success.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reopening a closed bill is guarded by the same Close right as closing it.
        /// </summary>
        private void Sub_Cancel()
        {
            // Both reopen and close need ModRightNameClose.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许恢复", "提示");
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
        }
        /// <summary>
        /// Voiding is guarded by the Delete right; success reloads, and Sub_OperStatus then shows
        /// the void stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Undoing a void uses the Delete right as well and reloads on success.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许恢复正常", "提示");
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
        }
        #endregion
        #region 工具栏相关

        /// <summary>
        /// A new bill always starts blue; the red/blue button changes it afterwards.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            redblue.Checked = false;
            Sub_AddBill();
        }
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
        /// Closing raises FormClosing, which saves the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Enables or disables the whole header group box and switches the grid background between
        /// the shared edit and view colours; grid cell editing is governed separately by grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Switches to Add while keeping the header and grid contents on screen, assigns a new bill
        /// number and resets the footer, so saving stores the copy as a new bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Add;
            Sub_OperStatus();
            // A new number is generated from BillNew's bill type, with the reason text left in
            // ClsPub.sExeReturnInfo.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo,false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text =  "";
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// One-shot start-up: Show mode displays the bill whose HInterID is in BillOld, any other
        /// status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick runs only once per form.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // To open an existing bill, BillStatus and BillOld.omodel.HInterID have to be set
            // before this first tick.
            if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Show)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        /// <summary>
        /// Saves the grid layout on every close, including when the window is closed from its
        /// frame.
        /// </summary>
        private void Kf_EntrustOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }
        /// <summary>
        /// Replaces both bill objects, switches to Add, clears the form and rebuilds the grid in
        /// the current red/blue layout, then fills and focuses a fresh bill number.
        /// </summary>
        private void Sub_AddBill()
        {
            // Fresh objects mean HInterID 0, so a later save in Add mode goes through AddBill.
            BillNew = new DAL.ClsKf_EntrustOutBill();
            BillOld = new DAL.ClsKf_EntrustOutBill();
            BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated after Sub_ClearBill, so clearing the header does not erase
            // it.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        } 
        /// <summary>
        /// Sets every toolbar button, the header group and grdStatus from BillStatus; in Show mode
        /// it also picks the stamp image from the footer labels, so it must run after they are
        /// filled.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.enumBillStatus_Show:
                    //查找资料
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;

                    //单据导航
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;

                    //工具栏
                    tc.Enabled = true;
                    // The colour cannot be switched on a saved bill; it is enabled again only in
                    // Add and Edit.
                    redblue.Enabled = false;
                    // Three cases from the labels: no checker allows audit, edit and delete; a
                    // checker with no closer allows only unaudit and shows the checked stamp;
                    // checker and closer both set allow neither.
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
                        // Example: checker filled and closer empty lands here.
                        sh.Enabled = false;
                        qsh.Enabled = true;


                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Stamp images are loaded from the Pic folder under ClsPub.AppPath.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Reached only when both checker and closer are non-empty; a closed bill
                        // with no checker takes the first branch.
                        sh.Enabled = false;
                        qsh.Enabled = false;

                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A void stamp overrides the branches above and disables all edit and audit
                    // actions.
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
                        
                    // In Show mode the header group is disabled and grid edits are blocked through
                    // grdStatus.
                    Sub_LrtextStatus(false);//单据不可编辑

                    grdStatus = false;//表格不可编辑
                    break;
                // Add and Edit set the same buttons and enable the header, grid and the red/blue
                // button.
                case ClsPub.Enum_BillStatus.enumBillStatus_Add:

                    //查询资料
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

                    //单据导航
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;

                    //工具栏
                    tc.Enabled = true;

                    Sub_LrtextStatus(true);//单据可编辑

                    grdStatus = true;//表格可编辑
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                // Identical to Add; the two modes differ only in how Sub_SaveBill stores the bill.
                case ClsPub.Enum_BillStatus.enumBillStatus_Edit:
                    //查询导航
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

                    //单据导航
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;

                    //工具栏
                    tc.Enabled = true;

                    Sub_LrtextStatus(true);//单据可编辑

                    grdStatus = true;//表格可编辑
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        /// <summary>
        /// Checks in order and stops at the first failure: supplier chosen, warehouse chosen, bill
        /// number not taken, at least one detail row with a material.
        /// </summary>
        private Boolean Sub_AllowSave()
        {

            // The designer starts these Tags at "0", so a supplier never picked from a list fails
            // here.
            if (ClsPub.isLong(txtHSupID.Tag)==0)
            {
                MessageBox.Show("加工单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHWHID.Tag)==0)
            {
                MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }
            
            //检查单据号
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), 
                BillStatus,BillOld.omodel.HInterID))
            {
                // Reached when IsExistBillNo, given the trimmed number, the current mode and
                // BillOld's InterID, reports the number as taken.
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            //检查表体记录是否为空
            Boolean bHasDetail = false;
            // IsNullRow is keyed on the material ID column, so rows with only text in other cells
            // do not count as detail.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                //表格行不空
                if (IsNullRow(i) == false)
                {
                    bHasDetail = true;
                    break;
                }
            }
            if (bHasDetail == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            } 

            return true;
        }
        /// <summary>
        /// 存储单据把窗口中的数据保存到billnew中，再根据操作状态保存入库
        /// </summary>
        /// <returns></returns>
        private Boolean Sub_SaveBill()
        {
            Model.ClsKf_EntrustOutBillSub oModelDetail=new Model.ClsKf_EntrustOutBillSub();
            // A fresh BillNew on each attempt means no detail rows remain from an earlier failed
            // save.
            BillNew = new DAL.ClsKf_EntrustOutBill();

            lblCaption.Focus();
            //检查是否能保存
            if (Sub_AllowSave() == false)
            {
                return false;
            }
            // Edit and Modify carry the shown bill's InterID; in Add it is left for AddBill, whose
            // value is copied back after success.
            if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Edit)
                BillNew.omodel.HInterID  = BillOld.omodel.HInterID ;
            else if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Modify)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            //没有问题则进行保存
            int i;
            // Nothing is written to the database until every row has passed the checks below.
            Boolean bFlag;
            string sXJSysInfo = "";
            int iYear = 0;
            int iMonth = 0;
            // The bill date must fall in an allowed period; the helper returns the year and month
            // stored as HYear and HPeriod.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iMonth, ref sXJSysInfo))
            {
                MessageBox.Show(sXJSysInfo, "提示");
                return false;
            }
            // Year and period come from the date check, not from the date picker directly.
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iMonth;

            // Header values come from Text for free fields and from Tag for IDs picked through
            // selectors.
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;            
            BillNew.omodel.HRemark =txtHRemark.Text.Trim();
            BillNew.omodel.HSupID=ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HWHID=ClsPub.isLong(txtHWHID.Tag);
            // The SC warehouse and employee IDs are always saved as 0.
            BillNew.omodel.HSCWHID=0;
            BillNew.omodel.HEmpID=0;
            BillNew.omodel.HMangerID=ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID=ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID=ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID=ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation =ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            // The red/blue flag is saved with the header, and Sub_ShowBill reads it back to decide
            // whether to negate the display.
            BillNew.omodel.HRedBlueFlag = redblue.Checked;

            //表体有效保存
            BillNew.DetailColl  = new List<Model.ClsKf_EntrustOutBillSub>();

            // Rows with material ID 0 are skipped, so blank rows anywhere in the grid are dropped.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                //表格行不空
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_EntrustOutBillSub  oModel=new Model.ClsKf_EntrustOutBillSub();
                    // Entry IDs follow grid position: with rows 0 and 2 filled and row 1 blank,
                    // the entries are numbered 1 and 3.
                    oModel.HEntryID = i + 1;

                    oModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    // isDate, isBool, isDoule and isLong convert cell values, which may be strings
                    // set by Sub_ShowBill or numbers set by the lookups.
                    oModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    oModel.HMaterID  = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oModel.HPropertyID  = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oModel.HSecUnitID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oModel.HSecUnitRate  = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oModel.HUnitID  = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oModel.HQtyMust  = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oModel.HQty  = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // Checked on the positive value as typed; the first failing row aborts the
                    // whole save with a 1-based row number.
                    if (oModel.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // Example: a red-letter row with quantity 5 and money 50 is stored as -5 and
                    // -50, and the price stays as entered.
                    if (redblue.Checked)
                    {
                        oModel.HQty = 0 - oModel.HQty;
                        oModel.HMoney = 0 - ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        oModel.HQty = oModel.HQty;
                        oModel.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    // Price is stored as entered in both colours.
                    oModel.HPrice  = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oModel.HWHID  = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // The SC warehouse ID is written as 0 on every detail row as well.
                    oModel.HSCWHID  = 0;
                    oModel.HSPID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oModel.HSCSPID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    oModel.HSPGroupID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oModel.HBatchNo  = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);

                    oModel.HPOOrderInterID  = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oModel.HPOOrderEntryID  = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oModel.HPOOrderBillNo  = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oModel.HSeOrderInterID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oModel.HSeOrderEntryID  = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oModel.HSeOrderBillNo  = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                    BillNew.DetailColl.Add(oModel);
                }
            }

            //将数据保存入数据库
            if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Add)
            {
                // Add inserts; any other mode updates the bill whose InterID was carried over
                // above.
                bFlag = BillNew.AddBill( ref ClsPub.sExeReturnInfo);
            }
            else
            {
                // Edit and Modify both reach ModifyBill with the InterID copied from BillOld.
                bFlag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            //保存是否成功
            if (bFlag == true)
            {
                // Success message shows the trimmed bill number.
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(),"提示");
                // After an add, the form switches to Show and reloads the new bill from the
                // database by the InterID AddBill produced.
                if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
                    // BillOld must take the new InterID before Sub_ShowBill, which reloads by it.
                    BillOld.omodel.HInterID  = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Edit)
                {
                    // After an edit the form returns to Show without reloading, so it keeps the
                    // values as typed.
                    BillStatus = ClsPub.Enum_BillStatus.enumBillStatus_Show;
                }

                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the mode is unchanged, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo,"提示");
                return false;
            }
        }
        #endregion
        #region 表格事件

        /// <summary>
        /// Rebuilds grdMain's columns, headers and visibility, then lets the shared helper apply
        /// the shown and locked column lists and the red or blue layout.
        /// </summary>
        private void initGrid()
        {

            // 53 columns cover indexes 0 to 52, the range of the column constants.
            grdMain.ColumnCount = 53;
            // The shared first-stage setup receives the form name along with the grid.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name); 
             
            // Header texts are set only for the visible or optionally visible columns; IDs stay
            // hidden below.
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应发数量";
            grdMain.Columns[HQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "发料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "发料仓库名称";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            grdMain.Columns[HSCSPNumberCol].HeaderText = "调出仓位代码";
            grdMain.Columns[HSCSPNameCol].HeaderText = "调出仓位名称";
            grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            
            // Verbatim strings are ordinary text here; they contain no escapes.
            grdMain.Columns[HSnoCol].HeaderText = @"序号";
            grdMain.Columns[HRemarkCol].HeaderText = @"备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = @"源单主内码";            
            grdMain.Columns[HSourceBillNoCol].HeaderText = @"源单单号"; 
            grdMain.Columns[HSourceEntryIDCol].HeaderText = @"源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = @"源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = @"关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = @"关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            

            // IDs, the tag and entry columns, stock places, batch, property, second unit and the
            // SC warehouse columns are all hidden by default.
            grdMain.Columns[HTagCol].Visible = false;            
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;
            // Hides indexes 37 through 52: order links, sales-order links, source links, relation
            // figures, line-close fields and entry ID.
            for (int i = HPOOrderInterIDCol; i <= HEntryIDCol; i++)
            {
                grdMain.Columns[i].Visible = false;
            }
            // Int16 plus "," yields a string, so this builds
            // "3,8,11,13,15,18,19,20,22,28,31,34,6,36" from the constants.
            string sShowCol = HMaterNumberCol + "," + HPropertyNumberCol +
            "," + HSecUnitNumberCol + "," + HSecUnitRateCol +
            "," + HUnitNumberCol + "," + HQtyCol +
            "," + HPriceCol + "," + HMoneyCol +
            "," + HWHNumberCol + "," + HSPNumberCol +
            "," + HSCSPNumberCol + "," + HSPGroupNumberCol +
            "," + HBatchNoCol + "," + HRemarkCol; 
            // Evaluates to "18,17,20": quantity, planned quantity and money.
            string sLockCol = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            DBUtility.Xt_BaseBillFun.initGridLast(sShowCol, sLockCol,oSumGrid); 


            // Red bills get the red grid layout from oSumGrid; blue bills get the normal one.
            if (redblue.Checked)
                oSumGrid.SetGridRedMain();
            else
                oSumGrid.SetGridMain();
        }
        #region 定义计算 
        /// <summary>
        /// Recalculates a non-empty row after an edit, passing the edited column along with the
        /// quantity, price and money column indexes to the shared row calculator.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            // Rows without a material ID are skipped.
            if (IsNullRow(sRow)) return;
            //计算价税金额 
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }

        /// <summary>
        /// Runs the row calculation on each non-empty row as if its quantity had just changed.
        /// </summary>
        public void ReCountAllRow()
        {
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (IsNullRow(i) == false)
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }

        #endregion
        /// <summary>
        /// Material code and unit name cells return false; every other column clears
        /// oSumGrid.EditStatus and returns true.
        /// </summary>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {

                return false;
            }
            else if (iCol == HUnitNameCol)
            {
                return false;
            }
            else
            {
                // EditStatus is set back to false here, while Sub_GridKey sets it to true on each
                // key.
                oSumGrid.EditStatus = false;
                return true;
            }
        }

        /// <summary>
        /// Called from grdMain_CellLeave with the previous cell's row; it accepts every row.
        /// </summary>
        Boolean CheckGridRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// Handles keys from the cell editor; only F7 acts, choosing a lookup by the column being
        /// edited.
        /// </summary>
        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Nothing happens in Show mode.
            if (grdStatus == false)
                return;
            // Marks the grid as being edited before any lookup.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // Keys.F7 is compared as an int because EditingControl_KeyDown passes KeyValue.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Multi-select material lookup filtered by the text typed in the cell;
                            // each chosen material fills one row, starting at the current row.
                            DAL.ClsGy_Material_View oMaterialView = new DAL.ClsGy_Material_View();
                            oMaterialView.WherePart = oEdit.Text;
                            // RefreshViewMul returning false leaves the rows untouched.
                            if (oMaterialView.RefreshViewMul())
                            {
                                int iAdd = 0;
                                foreach (Model.ClsGy_Material_Model oMaterModel in oMaterialView.omodelList)
                                {
                                    // iAdd advances even when GetInfoByID fails, so that
                                    // material's row is skipped and left as it was.
                                    if (oMaterialView.GetInfoByID(oMaterModel.HItemID))
                                    {
                                        // Keeps spare rows ahead of the fill: with 30 rows and the
                                        // current row 25, 25 is above 20, so one row is appended
                                        // before writing.
                                        if (sRow + iAdd > grdMain.Rows.Count - 10)
                                            grdMain.Rows.Add();
                                        //HMaterIDCol
                                        grdMain.Rows[sRow + iAdd].Cells[HMaterIDCol].Value = oMaterialView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow + iAdd].Cells[HMaterNumberCol].Value = oMaterialView.omodel.HNumber.ToString();
                                        grdMain.Rows[sRow + iAdd].Cells[HMaterNameCol].Value = oMaterialView.omodel.HName.ToString();
                                        grdMain.Rows[sRow + iAdd].Cells[HMaterModelCol].Value = oMaterialView.omodel.HModel.ToString();
                                        //取计量单位信息
                                        DAL.ClsGy_Unit_View oUnitView = new DAL.ClsGy_Unit_View();
                                        if (oUnitView.GetInfoByID(oMaterialView.omodel.HUnitID))
                                        {
                                            grdMain.Rows[sRow + iAdd].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                                            grdMain.Rows[sRow + iAdd].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                            grdMain.Rows[sRow + iAdd].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                                        }
                                        // Each picked material starts with quantity 1.
                                        grdMain.Rows[sRow + iAdd].Cells[HQtyCol].Value = 1;
                                        //设置默认发料仓库
                                        BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong (txtHWHID.Tag), grdMain, HMaterIDCol, sRow + iAdd,
                                            HWHIDCol, HWHNameCol, HWHNumberCol);                                        
                                    }
                                    // Counts every material returned by the lookup, including ones
                                    // skipped above.
                                    iAdd++;
                                }
                            }
                            // The editor's text is what the cell receives when the edit ends, so
                            // it is set to the material code just written instead of the filter
                            // text.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value); 

                            break;
                        case HUnitNumberCol:
                            // Unit and warehouse lookups fill the row's ID, number and name cells
                            // through shared helpers, then copy the code back into the editor.
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain,sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull( grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            #region 
                            string s = "";
                            // Stock place lookup limited by the row's warehouse ID; it also fills
                            // the place group ID and name.
                            BLL.ClsBaseSelect.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol,
                                HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol, ref s);
                            // A message returned in s is shown and the method returns without
                            // updating the editor text.
                            if (s.Trim () != "")
                            {
                                MessageBox.Show(s);
                                return;
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            #endregion
                            break;
                        case HSCSPNumberCol:
                            // Single-select lookup with no filter; the result is read from oModel
                            // rather than omodel.
                            DAL.ClsGy_StockPlace_View oSCSPView = new DAL.ClsGy_StockPlace_View();
                            oSCSPView.WherePart = "";
                            if (oSCSPView.RefreshView())
                            {
                                // EditingControl here is the same control EditingControl_KeyDown
                                // passes in as oEdit.
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = oSCSPView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = oSCSPView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = oSCSPView.oModel.HName;
                                EditingControl.Text = oSCSPView.oModel.HNumber;
                            }
                            else
                            {
                                // A cancelled lookup clears this row's transfer-out stock place
                                // ID, number and name.
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";
                            }
                            break;
                        case HSPGroupNumberCol:
                            // The place group lookup follows the same pattern: fill on select,
                            // clear on cancel.
                            DAL.ClsGy_StockPlaceGroup_View oSPGroupView = new DAL.ClsGy_StockPlaceGroup_View();
                            oSPGroupView.WherePart = "";
                            if (oSPGroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroupView.oModel.HName;
                                EditingControl.Text = oSPGroupView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Delegates to the shared helper, using the material ID column as the test of an empty
        /// row.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        /// <summary>
        /// Runs before any cell edit starts and decides whether the edit is allowed.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            Int32 iCol = grdMain.CurrentCell.ColumnIndex;
            // A true result from the shared AllowEdit check cancels the edit; it receives
            // grdStatus, oSumGrid and the column index.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Scrolling keeps the totals grid in step with grdMain and redisplays the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {        
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// After an edit the totals are refreshed, the row is recalculated, and the key handler is
        /// detached.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The row and column come from the event, not from CurrentCell.
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            // DataGridView reuses its editing control, so unhooking here keeps
            // EditingControlShowing from attaching the handler a second time on the next edit.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Attaches the key handler each time a text editor appears; CellEndEdit removes it again.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // Paired with the unsubscribe in grdMain_CellEndEdit.
                    EditingControl.KeyDown += EditingControl_KeyDown;
                }
            }
        }
        /// <summary>
        /// Forwards the key with the current row and column to Sub_GridKey, together with the
        /// stored editing control.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        /// <summary>
        /// Row header width changes shift the columns, so the totals grid is realigned.
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 打印相关

        /// <summary>
        /// The template dialog receives ModName and ModCaption; the preview runs only when the
        /// dialog closes with OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            // ofrm.sOpenTmp is the template file chosen in the dialog.
            if (ofrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                Report.PrintPreview(true);
            }

        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object for each use, so the two handlers below are attached once per
            // preview or print.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // FetchRecord supplies detail rows; BeforePostRecord fills header fields.
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Fills the template fields named 单据号, 日期, 部门, 业务员 and 表头备注; the 业务员 field receives the
        /// supplier name shown in txtHSupID.
        /// </summary>
        void ReportBeforePostRecord()
        {           
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            // Date is written with DateTime.ToString, in the current culture's format.
            Report.FieldByName("业务员").AsString = txtHSupID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// Copies detail rows into the report through the hidden grdPrint, keyed on the material ID
        /// column.
        /// </summary>
        void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }
        /// <summary>
        /// Opens the template dialog for this bill type; its result is not used here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();

        }

        /// <summary>
        /// Same as preview, but sends the report to print.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            if (ofrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion
        #region 选单
        /// <summary>
        /// Only the 委外订单 (outsourcing order) source type starts a selection; any other source type,
        /// such as 手工录入 (manual entry), does nothing.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Compares the combo box text, which GetBillSource repopulates when the colour
            // changes.
            if (cmbSourceBillType.Text.Trim() == "委外订单")
            {
                // An empty key is passed to the order list refresh.
                string sKey = "";
                DAL.Cls_S_WW_EntrustOrderBill oDAL = new DAL.Cls_S_WW_EntrustOrderBill();
                if (oDAL.Refresh(sKey))
                {
                    FillSelectData(oDAL.oBillSelectColl);
                }

            }
        }
        /// <summary>
        /// Rebuilds the grid and writes one row per selected entry of bill type 1601, reading each
        /// line from the order source view by main and sub ID.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds = new DataSet();
            SQLHelper.ClsCN oCn_Obj = new SQLHelper.ClsCN();
            // Changelock is held on while rows are written and released before the totals refresh.
            oSumGrid.Changelock = true;
            // initGrid rebuilds the grid, replacing rows already on screen.
            initGrid(); 
            int iRow_Index = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                iRow_Index++;
                // The row index advances for every entry in the list, while rows are appended only
                // for this bill type.
                if (oSelect.BillType == "1601")
                {
                    grdMain.Rows.Add(); 
                    // DoEvents lets the form repaint between database reads.
                    Application.DoEvents();
                    // The main and sub IDs are concatenated into the query text.
                    ds = oCn_Obj.RunProcReturn("select * from h_v_WW_EntrustOrderBill_Source where hmainid=" +
                     oSelect.BillMainID  + " and hsubid=" + oSelect.BillSubID , "h_v_WW_EntrustOrderBill_Source");
                    // Sub_WriteInForm reads only the first row of the returned table.
                    Sub_WriteInForm(ds.Tables[0], iRow_Index);    
                    Application.DoEvents();
                
                }
            }

            // Totals are refreshed once, after all rows are written.
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm(DataTable oTable, Int32 i)
        {           
            // The header supplier and department are overwritten from every selected line, so the
            // last selection sets them.
            txtHSupID.Tag = oTable.Rows[0]["HSupID"].ToString();
            txtHSupID.Text = oTable.Rows[0]["供应商"].ToString();
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();

            // Rows from selection get the same "*" marker as loaded rows.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";            
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            // Both planned and actual quantity start at the source quantity.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"]);

            // hmainid and hsubid become the source InterID and EntryID, and HBillType the source
            // bill type.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            // The source bill number column is filled from the view's BOM编号 field.
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["BOM编号"].ToString();
            // The order link columns take the view's hinterid, hentryid and 单据号.
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oTable.Rows[0]["hinterid"].ToString();
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oTable.Rows[0]["hentryid"].ToString();
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

        }
        #endregion

        #region 默认
        /// <summary>
        /// After picking the header warehouse, its ID is pushed into the grid's warehouse columns
        /// using the overload that takes no row index.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            // Gets the header warehouse ID from the Tag the selector just set.
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }
        /// <summary>
        /// Each header text box's TextChanged hands the box to Sub_ClearText.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }
        /// <summary>
        /// Wired to the supplier button cmdHSupID in the designer; it opens the supplier selector
        /// for txtHSupID.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHSupID);
        }
        /// <summary>
        /// Wired to txtHSupID's TextChanged in the designer.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        /// <summary>
        /// Manager, second manager and keeper all use the employee selector.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHManagerID);
        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHSecManagerID);
        }
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHKeeperID);
        }
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHDeptID);
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        #endregion
        #region 红蓝字
        /// <summary>
        /// The button does not toggle itself, so the check state is flipped here before the
        /// confirmation, which may flip it back.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
            // Flip the current colour.
            if (redblue.Checked)
                redblue.Checked = false;
            else
                redblue.Checked = true;
             // Only Add and Edit modes react; in Show mode the button is disabled.
             Sub_ChangeSourceBill();
        }

        /// <summary>
        /// Changing colour on an unsaved bill discards it: Cancel restores the previous state, OK
        /// reloads the source types and starts a new bill in the new colour.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            //单据未保存
            if (BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Add
                || BillStatus == ClsPub.Enum_BillStatus.enumBillStatus_Edit)
            {
                // Cancel leaves the bill untouched.
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示",
                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {  //不进行操作
                    // Undo the flip made in redblue_Click.
                    if (redblue.Checked)
                        redblue.Checked = false;
                    else
                        redblue.Checked = true;
                }
                else
                {
                    // GetBillSource receives the bill name, the new colour and the combo box to
                    // fill.
                    BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, cmbSourceBillType);
                    // Selecting index 0 assumes GetBillSource left at least one entry.
                    cmbSourceBillType.SelectedIndex = 0;
                    // Sub_AddBill rebuilds the grid, so the new colour's layout applies at once.
                    Sub_AddBill();
                }
            }

        }
        #endregion
        #region 其它为许公用方法 

        /// <summary>
        /// The 其他 menu items call the same workflow methods as the toolbar buttons.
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

        /// <summary>
        /// Opens the column-hide dialog for this form's grid, then applies the stored hidden-column
        /// settings from the application path.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ofrm = new BLL.Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = grdMain;
            ofrm.ShowDialog();
            // Applied after the dialog closes, whatever the dialog's result.
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);

        }
        #endregion
        #region F1的实现
        /// <summary>
        /// Function-key reports for the current row's material: F1 purchase receipts, F2 sales
        /// outbound, F3 stock in and out, F12 current inventory.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string FormName = "";
            string sDlgWhere = "";
            if (grdMain.CurrentRow != null)
            {
                // Rows without a material ID show no report.
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0) return;
            }
            if (e.KeyCode == Keys.F1)
            {
                // The newest 50 records for the material, ordered by hmainid descending.
                FormName = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                sDlgWhere = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = FormName;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "采购入库记录";
                oFrm.ShowDialog();
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                FormName = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                sDlgWhere = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = FormName;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "销售出库记录";
                oFrm.ShowDialog();
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                // For F3 the material ID is passed separately in sDlgWhere instead of being part
                // of the query text.
                FormName = "exec h_p_Kf_ICStockBillList_F3 ";
                sDlgWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = FormName;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "出入库记录";
                oFrm.ShowDialog();
                return;
            }
            if (e.KeyCode == Keys.F12)
            {
                // The inventory query has no row limit.
                FormName = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value);
                sDlgWhere = "";
                BLL.Gy_ReportQuery oFrm = new BLL.Gy_ReportQuery();
                oFrm.sSQL = FormName;
                oFrm.sDlgWhere = sDlgWhere;
                oFrm.ModCaption = "及时库存";
                oFrm.ShowDialog();
                return;
            }
        }
        #endregion

        /// <summary>
        /// Clicking in the grid shows stock for the current row.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) 
                return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }
        /// <summary>
        /// Shows the material's on-hand stock text in the bottom bar; blank when the row has no
        /// material or the lookup fails.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
            // A row without a material ID clears the label.
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                //显示即时库存
                string s = "";

                if (oMaterView.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref s))
                {
                    lblHStockQty.Text = s;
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

        #region 查询
        /// <summary>
        /// Enter in the supplier box opens a drop-down selector positioned under the box; SetXY
        /// works the position out from the form, panel, group box and text box.
        /// </summary>
        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                // The same pattern serves the employee, department and warehouse boxes below.
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSupID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextBySupplier(txtHSupID, ix, iy);
            }
        }
        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, ix, iy);
            }
        }
        
        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHManagerID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHManagerID, ix, iy);
            }
        }
        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, ix, iy);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextByDepartment(txtHDeptID, ix, iy);
            }
        }
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Int32 ix = 0;
                Int32 iy = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref ix, ref iy);
                BLL.ClsBaseDownSelect.SetTextByWarehouse(txtHWHID, ix, iy);
            }
        }
        #endregion
        /// <summary>
        /// Intercepts Enter while a grid cell is being edited; on the material code column it looks
        /// the typed code up and fills the row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Reset on every key, so it is true only while handling an Enter in edit mode.
            enterkey = false;
            if (keyData == Keys.Return)
            {
                // Enter outside edit mode falls through to the default handling.
                if (this.grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    // Only the material code column gets a lookup; Enter in other edited columns
                    // is consumed without action.
                    if (grdMain.CurrentCell.ColumnIndex == HMaterNumberCol)
                    {
                        // Start values for the drop-down offset, increased by the displayed rows
                        // and columns to the left and above.
                        Int32 iHeight = 40;
                        Int32 iWidth = 40;
                        // Sums displayed rows from the current one down to row 1; example: current
                        // row 3 with rows 1 to 3 displayed at height 23 gives 40 + 69 = 109.
                        for (Int32 i = grdMain.CurrentCell.RowIndex; i > 0;i--)
                        {
                            if (grdMain.Rows[i].Displayed == true)
                                iHeight = iHeight + grdMain.Rows[i].Height; 
                        }
                        // Sums displayed column widths from the current column down to column 1;
                        // column 0 is not counted.
                        for (Int32 i = grdMain.CurrentCell.ColumnIndex; i > 0;i--)
                        {
                            if (grdMain.Columns [i].Displayed == true)
                                iWidth = iWidth + grdMain.Columns[i].Width; 
                        }
                        // Screen position of the selector: form location plus grid location plus
                        // the offsets, with 35 more added vertically.
                        Int32 ix = this.Location.X+grdMain.Location .X+iWidth;
                        Int32 iy = this.Location.Y+grdMain.Location.Y +iHeight+35;

                        // The edit is still open, so the editor's text is copied into the cell
                        // first; the lookup reads the cell value.
                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value =
                            EditingControl.Text;
                        string sV = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                        // The down selector receives the typed code and the row, and writes the
                        // chosen material's ID into HMaterIDCol.
                        BLL.ClsBaseDownSelect.SetGridByMater(grdMain, sV, grdMain.CurrentRow.Index, HMaterIDCol, ix, iy);
                        // Zero means nothing was chosen and the row stays as typed.
                        if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                        {
                            DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
                            DAL.ClsGy_Unit_View oUnitView = new DAL.ClsGy_Unit_View();
                            DAL.ClsGy_MatePriceSup_Ctl oPriceCtl = new DAL.ClsGy_MatePriceSup_Ctl();
                            if (oMaterView.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {

                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                                // The unit ID comes from the material first and is replaced with
                                // the unit view's own ID when that lookup succeeds.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMaterView.omodel.HUnitID.ToString();

                                if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                                {
                                    // Unit name and number are filled only when the unit is found.
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                                }
                                // As with F7, a chosen material starts with quantity 1.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                                // Puts the material code back into the editor so it is what the
                                // cell keeps when the edit ends.
                                EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
            


                            }
                        }
                    }


                    // Returning true consumes Enter, so the grid does not move to the next row.
                    return true;
                }
            }

            // All other keys, and Enter outside grid editing, get the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
    
}
