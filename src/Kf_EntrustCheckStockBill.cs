/*
 * Windows Forms editor for one bill type. It loads, edits, saves, audits, closes, voids and prints
 * a bill made of a header and detail lines, all through a DAL bill object. BillOld holds the bill
 * loaded from the store and drives display and every state action, while BillNew is rebuilt from
 * the header controls and grdMain on each save. BillStatus (系统 view, 增加 add, 修改 modify) decides
 * through Sub_OperStatus which toolbar buttons and input areas are live, so each action ends by
 * setting it and calling Sub_OperStatus or Sub_ShowBill. Red bills are stored with negated
 * quantity and money, and detail rows can be pulled in from source documents chosen by type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using DAL;
using BLL;
using DBUtility;

namespace WarM
{
    public partial class Kf_EntrustCheckStockBill : Form
    {
        /// <summary>
        /// Each constant is a zero-based column index into grdMain. Sub_ShowBill, Sub_SaveBill, the
        /// source-fill writers and initGrid all address cells through these constants, so moving a
        /// column means changing its constant together with the column count set in initGrid.
        /// </summary>
        public const short HTagCol = 0; //选择列
        public const short HSnoCol = 1; //行号
        public const short HMaterIDCol = 2; //物料内码
        public const short HMaterNumberCol = 3; //物料代码        
        public const short HMaterNameCol = 4; //物料名称
        public const short HMaterModelCol = 5; //规格型号
        public const short HPropertyIDCol = 6; //辅助属性内码
        public const short HPropertyNumberCol = 7; //辅助属性代码
        public const short HPropertyNameCol = 8; //辅助属性名称
        public const short HSecUnitIDCol = 9; //辅助计量单位内码
        public const short HSecUnitNumberCol = 10; //辅助计量单位代码
        public const short HSecUnitNameCol = 11; //辅助计量单位名称
        public const short HSecUnitRateCol = 12; //辅助计量单位换算率        
        public const short HSubjoinCol = 13; //附加属性
        public const short HColorCol = 14; //颜色
        public const short HUnitNumberCol = 15; //物料计量单位代码
        public const short HUnitNameCol = 16; //物料计量单位名称
        /// <summary>
        /// The account quantity sits at index 17 and the actual quantity at 18, the reverse of
        /// their declaration order here; the values, not the order of the lines, decide grid
        /// position.
        /// </summary>
        public const short HQtyRelCol = 18; //实存数量
        public const short HQtyMustCol = 17; //账存数量
        public const short HQtyCol = 19; //数量
        public const short HPriceCol = 20; //单价
        public const short HMoneyCol = 21; //金额
        public const short HWHIDCol = 22; //仓库内码
        public const short HWHNumberCol = 23; //发货仓库代码
        public const short HWHNameCol = 24; //发货仓库名称
        public const short HSCWHIDCol = 25; //调出仓库内码
        public const short HSCWHNumberCol = 26; //调出仓库代码
        public const short HSCWHNameCol = 27; //调出仓库名称
        public const short HSPIDCol = 28; //仓位内码
        public const short HSPNumberCol = 29; //仓位代码
        public const short HSPNameCol = 30; //仓位名称
        public const short HSCSPIDCol = 31; //调出仓位内码
        public const short HSCSPNumberCol = 32; //调出仓位代码
        public const short HSCSPNameCol = 33; //调出仓位名称
        public const short HSPGroupIDCol = 34; //仓位组内码
        public const short HSPGroupNumberCol = 35; //仓位组代码
        public const short HSPGroupNameCol = 36; //仓位组名称
        public const short HBatchNoCol = 37; //批次
        public const short HPOOrderInterIDCol = 38; //采购订单主内码
        public const short HPOOrderEntryIDCol = 39; //采购订单子内码
        public const short HPOOrderBillNoCol = 40; //采购订单号
        public const short HSeOrderInterIDCol = 41; //销售订单主内码
        public const short HSeOrderEntryIDCol = 42; //销售订单子内码
        public const short HSeOrderBillNoCol = 43; //销售订单号       
        public const short HRemarkCol = 44; //备注
        public const short HSourceInterIDCol = 45; //货源单主表内码
        public const short HSourceEntryIDCol = 46; //货源单子表内码
        public const short HSourceBillNoCol = 47; //源单号
        public const short HSourceBillTypeCol = 48; //源单类型
        public const short HRelationQtyCol = 49; //关联数量
        public const short HRelationMoneyCol = 50; //关联金额
        public const short HCloseManCol = 51; //行关闭人
        public const short HEntryCloseDateCol = 52; //行关闭时间
        public const short HCloseTypeCol = 53; //手工行关闭
        public const short HEntryIDCol = 54; //HEntryID       
        public const short HUnitIDCol = 55; //HUnitID

        /// <summary>
        /// Passed as sBillName to the print-template dialog in the preview, print and settings
        /// handlers.
        /// </summary>
        public const string ModName = "1222"; //单据标识代码   
        public const string ModCaption = "委外调整单"; //窗体标题
        /// <summary>
        /// The designer assigns this value as the form's Name. The column-layout save, default
        /// widths, grid setup and column hiding all receive this.Name, so they all work under this
        /// value.
        /// </summary>
        public const string ModRightName = "Kf_EntrustCheckStockBill"; //权限名称
        public const string ModRightNameEdit = "Kf_EntrustCheckStockBill_Edit";
        /// <summary>
        /// Checked by both audit and un-audit.
        /// </summary>
        public const string ModRightNameCheck = "Kf_EntrustCheckStockBill_Check";
        /// <summary>
        /// Checked by both close and recover.
        /// </summary>
        public const string ModRightNameClose = "Kf_EntrustCheckStockBill_Close";
        /// <summary>
        /// Checked by both void and un-void.
        /// </summary>
        public const string ModRightNameDelete = "Kf_EntrustCheckStockBill_Delete";
        public const string ModRightNameMoney = "Kf_EntrustCheckStockBill_Money";
        public const string ModRightNameQty = "Kf_EntrustCheckStockBill_Qty";

        /// <summary>
        /// Replaced in Sub_AddBill and again at the start of every save, then filled from the
        /// header controls and grid rows before AddBill or ModifyBill is called.
        /// </summary>
        public DAL.ClsKf_EntrustCheckStockBill BillNew = new DAL.ClsKf_EntrustCheckStockBill();
        /// <summary>
        /// Holds the bill on display. Its HInterID selects what Sub_ShowBill loads and what edit,
        /// delete, audit, close and void act on. It is replaced by a fresh object on add, first,
        /// last and after a delete.
        /// </summary>
        public DAL.ClsKf_EntrustCheckStockBill BillOld = new DAL.ClsKf_EntrustCheckStockBill();

        /// <summary>
        /// Set true after every successful save or state change and after any delete attempt that
        /// reaches the DAL, whether it succeeds or fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts in 系统, so the first timer tick shows the bill whose HInterID is already in
        /// BillOld instead of opening a new one.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.系统;
        public long KeyID = 0;
        /// <summary>
        /// True only in the add and modify states; Sub_GridKey and grdMain_CellLeave return early
        /// while it is false.
        /// </summary>
        public bool grdStatus = false; //表体可否操作

        /// <summary>
        /// Bound to grdMain and grdSum in the Load handler. initGrid, FillSelectData, row add and
        /// delete, and the grid event handlers all work through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum(); //表体合计列
        /// <summary>
        /// The text-box editor of the cell being edited, with EditingControl_KeyDown attached;
        /// grdMain_CellEndEdit detaches the handler and clears this field.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Recreated by Sub_SetReport on every preview or print.
        /// </summary>
        private gregn6Lib.GridppReport Report = null; //报表对象

        public Kf_EntrustCheckStockBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the form to an empty bill. The shared helper clears the header group, the audit
        /// labels are blanked with the current user as maker, and initGrid rebuilds the detail grid
        /// in red or blue mode according to redblue.Checked at that moment.
        /// </summary>
        public void Sub_ClearBill()
        {
            //清除表头
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            //表头其他控件赋值            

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
            //清除表体
            initGrid();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            //供应商与选择框取自同一视图 h_v_Gy_Supplier
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            // One employee view serves the salesman, manager, second manager and keeper lookups;
            // each GetInfoByID call replaces its omodel before the next lookup reads it.
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model> oSup = new DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // Reloads BillOld from the store by its current HInterID. On failure only the message
            // is shown and the form keeps whatever it displayed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // Sub_ClearBill stamps the current user as maker; the HMaker assignment below then
            // replaces that with the stored value.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header reference is resolved to a name for Text and its ID for Tag, with Text
            // assigned before Tag. When a lookup fails, only Text is blanked and Tag is not
            // touched here.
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
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID) == true)
            {
                txtHEmpID.Text = oEmp.omodel.HName;
                txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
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
            // Rows are filled in detail order. A grid row is added only when i reaches the last
            // existing row, so when at least one row exists, a spare row stays after the last
            // filled one. With one row present, detail 0 adds a second row, and each later detail
            // adds one more.
            foreach (Model.ClsKf_EntrustCheckStockBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The tag mark is set on every filled row, as the source-fill writers also do.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // When a referenced material, property, unit, warehouse, stock place or group no
                // longer resolves, the ID cell is still written but its code and name cells are
                // blanked, so a later save keeps the ID.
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
                grdMain.Rows[i].Cells[HQtyRelCol].Value = oSub.HQtyRel.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // Example: a red line stored as quantity −5 and money −50 is shown here as 5
                    // and 50. Price is never negated.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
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
            // Totals are recomputed once all rows are in. The buttons and the checked, closed or
            // voided stamp are then refreshed from the audit labels just written.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        private void Sub_EditBill()
        {
            string sMsg = "";
            // Reloads the stored bill so the checks below test current store state rather than
            // what the form shows; the form fields themselves are not refreshed.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Editing is refused for an audited bill, then for HBillStatus above 1, then whenever
            // the shared rule check says no. Each refusal has its own message and leaves the state
            // as it was.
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
            if (Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许修改", "提示");
                return;
            }
            // Switching to 修改 unlocks the header and grid through Sub_OperStatus. The bill number
            // field is then disabled so it cannot change during modification, and the updater
            // label shows the current user.
            BillStatus = ClsPub.Enum_BillStatus.修改;
            //操作状态维护            
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        //删除
        private void Sub_DeleteBill()
        {
            string sMsg = "";
            // Deletion uses the same three guards as editing, followed by a confirmation prompt;
            // cancelling leaves everything untouched.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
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
            if (Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // BillOld becomes an empty object while txtHBillNo still holds the deleted number,
                // so Sub_Next and then Sub_Prev search relative to it. HInterID 0 is treated as
                // nothing found, and the form is cleared when both fail. For example, deleting the
                // last bill in navigation order makes Sub_Next find nothing and Sub_Prev show the
                // bill before it.
                BillOld = new DAL.ClsKf_EntrustCheckStockBill();

                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();

                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }

                // After a successful delete the form returns to view mode whichever bill, if any,
                // ended up displayed.
                BillStatus = ClsPub.Enum_BillStatus.系统;
                Sub_OperStatus();
            }
        }

        //保存
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under the form name.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }


        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion goes through oSumGrid, which holds references to grdMain and grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            // Row removal also goes through oSumGrid, like row insertion.
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column widths for grdMain under the form name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        //放弃
        private void Sub_AbandonBill()
        {
            // Only an unsaved add or modify asks for confirmation. Confirming drops the edits by
            // jumping to the first bill, which opens a new empty bill when none is stored.
            // Cancelling keeps the user editing, and in view state nothing happens.
            if ((BillStatus == ClsPub.Enum_BillStatus.增加) || (BillStatus == ClsPub.Enum_BillStatus.修改))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                    return;
                }
            }
        }

        //界面绘制
        private void Kf_EntrustCheckStockBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line along the bottom edge of each audit label in panel2,
            // from its left edge across its width; it runs whenever the form raises Paint.
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Kf_EntrustCheckStockBill_Load(object sender, EventArgs e)
        {
            // NoCol 1 is the same index as HSnoCol, the row-number column. The helper is linked to
            // both grids here, and the window caption and title label are set from ModCaption.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #region 增加/上一张/下一张/最后一张/首张
        //首张
        private void Sub_First()
        {

            // Resets to view mode with a fresh BillOld. If the store holds no bill at all, the
            // form opens a new bill instead.
            BillStatus = ClsPub.Enum_BillStatus.系统;
            BillOld = new DAL.ClsKf_EntrustCheckStockBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //上一张
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.系统;
            // Navigation is keyed on the bill number shown in txtHBillNo, not on HInterID. When no
            // earlier bill exists, the display stays as it was.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //下一张
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.系统;
            // Like Sub_Prev, this is keyed on the displayed bill number; when no later bill
            // exists, the display is unchanged.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //最后一张
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.系统;
            // Unlike Sub_First, finding no bill leaves the display unchanged rather than opening a
            // new bill.
            BillOld = new DAL.ClsKf_EntrustCheckStockBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region 审核/放弃审核/关闭/放弃关闭/作废/放弃作废
        //审核
        private void Sub_CheckBill()
        {
            // The permission check comes first and returns without a message of its own when it
            // fails. The shared rule check follows, then the DAL call. On success the bill is
            // reloaded, so Sub_OperStatus sees the new checker name.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许审核", "提示");
                return;
            }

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

        //放弃审核
        private void Sub_AbandonCheck()
        {
            // Mirrors auditing: same permission, then the un-audit rule check. A successful reload
            // clears the checker label, which re-enables edit and delete.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许反审核", "提示");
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

        //关闭单据
        private void Sub_CloseBill()
        {
            // Closing is offered by Sub_OperStatus only for an audited, open bill. The reload
            // afterwards fills the closer label and switches the stamp to Closed.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许关闭", "提示");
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

        //恢复单据
        private void Sub_Cancel()
        {
            // Recovering a closed bill uses the close permission; after reloading, the empty
            // closer label puts the bill back into the audited-open stage.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许恢复", "提示");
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

        //作废
        private void Sub_Cancelltion()
        {
            // Voiding uses the delete permission. After reloading, the filled deleter label makes
            // Sub_OperStatus lock every action except un-void.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许作废", "提示");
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

        //放弃作废
        private void Sub_AbandonCancelltion()
        {
            // Un-voiding also uses the delete permission and reloads the bill so its stage buttons
            // return.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许恢复正常", "提示");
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
        #region 单据操作
        private void xz_Click(object sender, EventArgs e)
        {
            // Bills started from this button begin blue: the source list is reset to the blue
            // choices and redblue cleared before Sub_AddBill, so initGrid builds the grid in blue
            // mode.
            cmbSourceBillType.Items.Clear();
            cmbSourceBillType.Items.Add("发货通知单");
            cmbSourceBillType.Items.Add("手工录入");
            cmbSourceBillType.SelectedIndex = 0;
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

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Enables or locks the whole header group and tints grdMain with the edit or view colour;
        /// whether cells can be edited is decided in grdMain_CellBeginEdit.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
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
        /// <summary>
        /// Turns the displayed bill into a new one. Header and grid are kept, the status becomes 增加
        /// with a freshly generated bill number, and the audit labels are reset with the current
        /// user as maker. BillOld is not replaced, and saving in 增加 state calls AddBill, so the
        /// copy is stored as a separate bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.增加;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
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
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Runs once: the designer enables the timer and the first tick switches it off, so the
        /// initial load happens after the message loop is running. In 系统 state it shows the bill
        /// whose HInterID is already in BillOld; any other state opens a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.系统)
            {
                
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Kf_EntrustCheckStockBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved on every close, whatever state the bill is in.
            BillStatus = ClsPub.Enum_BillStatus.增加;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        #region "公共方法"
        private void Sub_AddBill()
        {
            // Both bill objects are replaced and the state set to 增加 before clearing, so
            // Sub_OperStatus unlocks header and grid and initGrid runs for the current red or blue
            // choice. The bill number comes from CreateBillCode for this bill type and stays
            // editable.
            BillNew = new DAL.ClsKf_EntrustCheckStockBill();
            BillOld = new DAL.ClsKf_EntrustCheckStockBill();
            BillStatus = ClsPub.Enum_BillStatus.增加;
            Sub_OperStatus();
            Sub_ClearBill();           

            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;


            this.txtHBillNo.Focus();

            
        }
        public void Sub_OperStatus()
        {
            // Three states are handled. 系统 locks input and enables navigation and state actions.
            // 增加 and 修改 enable row editing, save, abandon and the red/blue switch while locking
            // navigation and every audit action. Any other enum value changes nothing.
            switch (this.BillStatus)
            {
                case ClsPub.Enum_BillStatus.系统:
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
                    this.redblue.Enabled = false;

                    // The audit stage is read from the labels, not from BillOld: an empty checker
                    // means unaudited, a checker without a closer means audited and open, and both
                    // filled means closed. For example, a bill with a checker and no closer
                    // enables un-audit and close and shows the Checked stamp.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Stamp images are loaded from the Pic folder under AppPath each time this
                        // stage is shown.
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // Voiding overrides the stage set above. A filled deleter label disables edit,
                    // delete and every audit and close action, leaves un-void as the only state
                    // action, and switches the stamp to Deleted.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        this.zf.Enabled = true;
                        this.zc.Enabled = false;
                    }
                    else
                    {
                        this.zf.Enabled = false;
                        this.zc.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;

                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;

                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.增加:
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
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;

                    Sub_LrtextStatus(true);
                    this.grdStatus = true;

                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.修改:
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
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;

                    Sub_LrtextStatus(true);
                    this.grdStatus = true;

                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        #endregion


        #region "--保存表单内容"

        private bool Sub_AllowSave()
        {
            // Required references are checked through their Tag IDs, not their text: the customer
            // in txtHSupID and then the salesman. A tag that ClsPub.isLong turns into 0 counts as
            // not chosen.
            if (ClsPub.isLong(this.txtHSupID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("业务员没有选择！", "提示");
                return false;
            }

            // The duplicate-number check receives the current status and BillOld's HInterID
            // together with the trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            bool bState = false;
            // At least one row must hold a material; IsNullRow judges a row by the material ID
            // column alone.
            for (int Row = 0; Row < grdMain.RowCount; Row++)
            {
                if (IsNullRow(Row) == false)
                {
                    bState = true;
                    break;
                }
            }
            if (bState == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        //保存
        private bool Sub_SaveBill()
        {
            // Each save starts from a fresh BillNew. The form is validated, then the header and
            // every row with a material ID are copied into BillNew before AddBill or ModifyBill is
            // called according to BillStatus.
            BillNew = new DAL.ClsKf_EntrustCheckStockBill();


            lblCaption.Focus();

            if (Sub_AllowSave() == false)
            {
                return false;
            }
            else
            {
                // In 修改 and 核销 states the stored HInterID is carried over so ModifyBill targets
                // the existing bill; in 增加 state it stays as the new object set it.
                if (this.BillStatus == ClsPub.Enum_BillStatus.修改)
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                else if (this.BillStatus == ClsPub.Enum_BillStatus.核销)
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                //表头数据处理
                int iHYear = 0, iHPeriod = 0;
                string sMsg = "";
                // The bill date must fall in an open year and period. The helper returns both
                // numbers, which are stored on the header, and a refusal stops the save with its
                // message.
                if (Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iHYear, ref iHPeriod, ref sMsg) == false)
                {
                    MessageBox.Show(sMsg, "提示");
                    return false;
                }

                BillNew.omodel.HYear = iHYear;
                BillNew.omodel.HPeriod = iHPeriod;
                BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
                BillNew.omodel.HDate = dtpHDate.Value;
                BillNew.omodel.HRemark = txtHRemark.Text.Trim();

                BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
                BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
                // The transfer-out warehouse is always written as 0 for this bill, both on the
                // header and on every row.
                BillNew.omodel.HSCWHID = ClsPub.isLong(0);
                BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
                BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
                BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
                BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
                BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
                BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
                BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
                BillNew.omodel.HRedBlueFlag = redblue.Checked;
                BillNew.DetailColl = new List<Model.ClsKf_EntrustCheckStockBillSub>();

                int i;
                // Rows without a material ID are skipped, but HEntryID follows the grid index, so
                // entries can have gaps: filled rows 0 and 2 are saved as entries 1 and 3.
                for (i = 0; i <= grdMain.RowCount - 1; i++)
                {
                    if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                    {
                        Model.ClsKf_EntrustCheckStockBillSub oSubN = new Model.ClsKf_EntrustCheckStockBillSub();

                        oSubN.HEntryID = i + 1;
                        oSubN.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);

                        oSubN.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                        oSubN.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                        oSubN.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                        oSubN.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                        oSubN.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                        oSubN.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                        oSubN.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                        oSubN.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                        oSubN.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                        
                        oSubN.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                        oSubN.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                        oSubN.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                        oSubN.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                        oSubN.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                        oSubN.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                        oSubN.HQtyRel = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyRelCol].Value);
                        oSubN.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                        // The entered quantity must be positive whatever the red/blue choice. Zero
                        // or a negative value stops the whole save at that row, reported by its
                        // one-based number, so grid row 0 is reported as row 1.
                        if (oSubN.HQty <= 0)
                        {
                            MessageBox.Show("第"+ ClsPub.isStrNull(i+1) + "行，实收数量不能为0或者小于0");
                            return false;
                        }
                        // Red bills are saved with quantity and money negated, and price keeps its
                        // sign. Example: quantity 4, price 2.5 and money 10 are saved as −4, 2.5
                        // and −10.
                        if (redblue.Checked == true)
                        {
                            oSubN.HQty = -oSubN.HQty;
                            oSubN.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                        }
                        else
                        {
                            oSubN.HQty = oSubN.HQty;
                            oSubN.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                        }
                        oSubN.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                        oSubN.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                        oSubN.HSCWHID = ClsPub.isLong(0);
                        oSubN.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                        oSubN.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                        oSubN.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                        oSubN.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                        oSubN.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                        oSubN.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                        oSubN.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                        oSubN.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                        oSubN.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                        oSubN.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                        BillNew.DetailColl.Add(oSubN);
                    }
                }

                // Only 增加 calls AddBill; every other state, 修改 and 核销 included, goes to ModifyBill
                // with the carried HInterID.
                if ((BillStatus == ClsPub.Enum_BillStatus.增加))
                {
                    if (BillNew.AddBill(ref ClsPub.sExeReturnInfo) == false)
                    {
                        MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                        return false;
                    }
                }
                else
                {
                    if (BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                    {
                        MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                        return false;
                    }
                }

                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillNew's HInterID is copied into BillOld and the bill is reloaded
                // from the store, so the form shows what was saved. After a modify, the form keeps
                // its fields and only the state returns to 系统.
                if ((BillStatus == ClsPub.Enum_BillStatus.增加))
                {
                    BillStatus = ClsPub.Enum_BillStatus.系统;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if ((BillStatus == ClsPub.Enum_BillStatus.修改))
                {
                    BillStatus = ClsPub.Enum_BillStatus.系统;
                }
                Sub_OperStatus();
                return true;
            }
        }
        #endregion

        private void initGrid()
        {
            // The column count is set before initGridFst and must exceed every column constant,
            // the highest of which is 55; otherwise the header and visibility lines below index
            // past the last column.
            grdMain.ColumnCount = 58; //有多少列要改这里
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            // Headers are set by index. The hidden columns below cover the internal ID columns
            // plus the stock place, group, batch, property, secondary unit, add-on, colour and
            // transfer-warehouse columns.
            this.grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            this.grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HQtyRelCol].HeaderText = "实存数量";
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            this.grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            this.grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            this.grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            this.grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            this.grdMain.Columns[HUnitIDCol].HeaderText = "计量单位ID";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            this.grdMain.Columns[HQtyMustCol].HeaderText = "账存数量";
            this.grdMain.Columns[HQtyCol].HeaderText = "盈亏数量";
            this.grdMain.Columns[HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[HWHNumberCol].HeaderText = "发料仓库代码";
            this.grdMain.Columns[HWHNameCol].HeaderText = "发料仓库名称";
            this.grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            this.grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            this.grdMain.Columns[HSCSPNumberCol].HeaderText = "调出仓位代码";
            this.grdMain.Columns[HSCSPNameCol].HeaderText = "调出仓位名称";
            this.grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            this.grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            this.grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            this.grdMain.Columns[HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[HPOOrderBillNoCol].HeaderText = "采购订单号";
            this.grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HSPIDCol].Visible = false;
            this.grdMain.Columns[HSCSPIDCol].Visible = false;
            this.grdMain.Columns[HSPGroupIDCol].Visible = false;
            this.grdMain.Columns[HSPNumberCol].Visible = false;
            this.grdMain.Columns[HSPNameCol].Visible = false;
            this.grdMain.Columns[HSCSPNumberCol].Visible = false;
            this.grdMain.Columns[HSCSPNameCol].Visible = false;
            this.grdMain.Columns[HSPGroupNumberCol].Visible = false;
            this.grdMain.Columns[HSPGroupNameCol].Visible = false;
            this.grdMain.Columns[HBatchNoCol].Visible = false;
            this.grdMain.Columns[HPropertyIDCol].Visible = false;
            this.grdMain.Columns[HPropertyNumberCol].Visible = false;
            this.grdMain.Columns[HPropertyNameCol].Visible = false;
            this.grdMain.Columns[HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[HSecUnitNumberCol].Visible = false;
            this.grdMain.Columns[HSecUnitNameCol].Visible = false;
            this.grdMain.Columns[HSecUnitRateCol].Visible = false;
            this.grdMain.Columns[HSubjoinCol].Visible = false;
            this.grdMain.Columns[HColorCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HWHIDCol].Visible = false;
            this.grdMain.Columns[HSCWHIDCol].Visible = false;
            this.grdMain.Columns[HSCWHNumberCol].Visible = false;
            this.grdMain.Columns[HSCWHNameCol].Visible = false;


            string sHide;
            string sFx;
            // Both strings are comma-separated column indexes in the order written. With the
            // current constants sHide is "19,3,7,10,12,15,18,20,21,23,29,32,35,37,44" and sFx is
            // "19,18,17,21", so changing a constant changes these lists.
            sHide = HQtyCol.ToString() + "," + HMaterNumberCol.ToString() + "," + HPropertyNumberCol.ToString() + "," +
                HSecUnitNumberCol.ToString() + "," + HSecUnitRateCol.ToString() + "," + HUnitNumberCol.ToString() + "," +
                HQtyRelCol.ToString() + "," + HPriceCol.ToString() + "," + HMoneyCol.ToString() + "," +
                HWHNumberCol.ToString() + "," + HSPNumberCol.ToString() + "," + HSCSPNumberCol.ToString() + "," +
                HSPGroupNumberCol.ToString() + "," + HBatchNoCol.ToString() + "," + HRemarkCol.ToString();
            sFx = HQtyCol.ToString() + "," +
                HQtyRelCol.ToString() + "," +
                HQtyMustCol.ToString() + "," +
                HMoneyCol.ToString();
            // initGridLast receives both lists with oSumGrid before the red or blue grid mode is
            // chosen below.
            Xt_BaseBillFun.initGridLast(sHide, sFx, oSumGrid);

            //窗体打开时设置表格列是否可以编辑，true为可以编辑，false为不允许编辑
            if (redblue.Checked == true)
                oSumGrid.SetGridRedMain();
            else
                oSumGrid.SetGridMain();
        }


        //计算指定行的金额
        private void RowCount(int sRow, int sTag)
        {

            // Only tag 0 computes anything. Money is price times quantity, written back as text;
            // for example, price 2.5 and quantity 4 give "10". Any other tag leaves the row
            // unchanged.
            if (sTag == 0)
            {
                double dMoney = 0;
                dMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) *
                    ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = dMoney.ToString();
            }

        }

        //表体中需调用的公共方法
        public bool CheckGridCell(Cell oCell)
        {
            // Returns false for the material code and unit name columns and true for every other
            // column, clearing oSumGrid.EditStatus only on the true path.
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {//物料
                return false;
            }
            if (iCol == HUnitNameCol)
            {
                return false;
            }
            //表体中调用表体和表头统计项（包括多重统计，具体请参见其他代码的实现）
            oSumGrid.EditStatus = false;
            return true;
        }
        //检查表体那行是非空行
        private bool CheckGridRow(int Row)
        {
            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            //处理键盘和选择回车事件
            DAL.ClsGy_Property_View oproView = new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View osocplView = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View ospgroupView = new DAL.ClsGy_StockPlaceGroup_View();
            // Lookup keys only work while a bill is being added or modified; in view state the key
            // is ignored before EditStatus is touched.
            if (this.grdStatus == false)
                return;

            oSumGrid.EditStatus = true;
            // Only F7 is handled, and only on the columns listed below; F7 in any other column
            // does nothing beyond setting EditStatus.
            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Choosing a material fills its ID, code, name, model, unit, add-on
                            // and colour cells. The row's warehouse is then taken from the header
                            // warehouse, and the quantity starts at 1.
                            BLL.ClsBaseSelect.SetGridByMater(this.grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol,
                                HUnitIDCol, HUnitNumberCol, HUnitNameCol, HSubjoinCol, HColorCol);

                            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol,
                                sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            // The editor text is set to the chosen code because the grid commits
                            // the editor's text to the cell when the edit ends; otherwise the
                            // typed text would replace the selection.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                                // An empty WherePart applies no filter to the property list. A
                                // failed or cancelled selection resets the ID to 0 and blanks the
                                // code and name.
                                oproView.WherePart = "";
                                if (oproView.RefreshView() == true)
                                {
                                    grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oproView.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oproView.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oproView.oModel.HName;
                                    oEdit.Text = oproView.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";

                                }
                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            // Stock places are picked in two steps: the selector returns an item,
                            // then GetInfoByID loads the full record, whose group ID also fills
                            // the group columns.
                            osocplView.WherePart = "";
                            if (osocplView.RefreshView() == true)
                            {
                                if (osocplView.GetInfoByID(osocplView.oModel.HItemID) == true)
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = osocplView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = osocplView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = osocplView.omodel.HName;
                                    // When the place's group does not resolve, the three group
                                    // cells are blanked.
                                    if (ospgroupView.GetInfoByID(osocplView.omodel.HSPGroupID) == true)
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = ospgroupView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = ospgroupView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = ospgroupView.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    oEdit.Text = osocplView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";

                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                            }
                            break;
                        case HSCSPNumberCol:
                            // The transfer-out place is filled straight from the selector, with no
                            // second lookup and no group columns.
                            osocplView.WherePart = "";
                            if (osocplView.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = osocplView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = osocplView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = osocplView.oModel.HName;
                                oEdit.Text = osocplView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";
                            }
                            break;

                        case HSPGroupNumberCol:
                            // The group can also be chosen on its own, independent of the stock
                            // place columns.
                            ospgroupView.WherePart = "";
                            if (ospgroupView.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = ospgroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = ospgroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = ospgroupView.oModel.HName;
                                oEdit.Text = ospgroupView.oModel.HNumber;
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

        //供应商
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // The shared selector writes the chosen customer's name and ID into the text box.
            BLL.ClsBaseSelect.SetTextBySupplier(this.txtHSupID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            // Every text change, including those made by code in Sub_ShowBill and the source
            // writers, goes through Sub_ClearText.
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSupID);
        }

        //发货仓库
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            // After a header warehouse is chosen, it is pushed into the grid through the
            // SetGridWarehouse overload that takes no row index.
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), this.grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        //业务员
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHEmpID);
        }

        //主管
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        //验收员
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        //保管员
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        //部门
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
        }

        //默认表体行是空行
        private bool IsNullRow(Int32 Row)
        {
            // A row counts as empty by the material ID column alone, so a row with only notes or
            // quantities is still empty.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled when AllowEdit returns true for the grid state, the summary
            // helper and the current column.
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // SetSumGrid runs again on scrolling so grdSum follows grdMain, and the current row is
            // redisplayed.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //计算每列的多重统计
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //计算指定行的金额
            RowCount(e.RowIndex, 0);
            // DataGridView reuses its editing control between edits, so the KeyDown handler
            // attached when editing starts is removed here; otherwise one key press would run
            // Sub_GridKey once per earlier edit.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus == false)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes rerun SetSumGrid so grdSum keeps in step with grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key hook, so F7 lookups work only in text columns.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value together with the current row and column indexes.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Row-header width changes also rerun SetSumGrid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // The user picks a template for this bill type; only an OK result loads it and opens
            // the preview.
            BLL.Gy_OpenTmp FrmOpen = new BLL.Gy_OpenTmp();
            FrmOpen.sBillName = ModName;
            FrmOpen.sBillModel = ModCaption;
            FrmOpen.ShowDialog();
            if (FrmOpen.OKTag == Pub_Class.ClsPub.Enum_OKTag.ok)
            {
                Sub_SetReport(FrmOpen.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built each time with both callbacks attached, so header
            // fields come from the form controls and detail records from grdMain.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are looked up by their template field names and filled from the
            // current controls. Any exception is caught and shown, so a missing field does not end
            // the preview.
            try
            {
                //主表赋值
                Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
                Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();

                Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
                Report.FieldByName("业务员").AsString = this.txtHEmpID.Text;
                Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
            }
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records are copied from grdMain through the hidden grdPrint, with the
            // material ID column passed along; an exception is caught and shown.
            try
            {
                //从表状态记录集
                BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }



        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog; nothing is loaded, previewed or printed.
            BLL.Gy_OpenTmp FrmOpen = new BLL.Gy_OpenTmp();
            FrmOpen.sBillName = ModName;
            FrmOpen.sBillModel = ModCaption;
            FrmOpen.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same template choice as preview; an OK result prints directly instead of previewing.
            BLL.Gy_OpenTmp FrmOpen = new BLL.Gy_OpenTmp();
            FrmOpen.sBillName = ModName;
            FrmOpen.sBillModel = ModCaption;
            FrmOpen.ShowDialog();
            if (FrmOpen.OKTag == Pub_Class.ClsPub.Enum_OKTag.ok)
            {
                Sub_SetReport(FrmOpen.sOpenTmp);
                //访问Preview属性对象的Print方法实现直接打印
                Report.Print(true);
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            //发货通知单
            if (cmbSourceBillType.Text.Trim() == "发货通知单")
            {
                DAL.Cls_S_Xs_SeOutStockBill oBillNew = new DAL.Cls_S_Xs_SeOutStockBill();
                string sWhere = " And 数量>出库数量 ";
                if (oBillNew.Refresh(sWhere) == true)
                {
                    FillSelectData(oBillNew.oBillSelectColl);
                }
            }
            else if (cmbSourceBillType.Text.Trim() == "退货通知单")
            {
                DAL.Cls_S_Xs_SeOutStockBackBill oBillNew = new DAL.Cls_S_Xs_SeOutStockBackBill();
                string sWhere = " And 数量>退库数量 ";
                if (oBillNew.Refresh(sWhere) == true)
                {
                    FillSelectData(oBillNew.oBillSelectColl);
                }
            }

            else if (cmbSourceBillType.Text.Trim() == "蓝字销售出库单")
            {
                DAL.Cls_S_Kf_EntrustCheckStockBill oBillNew = new DAL.Cls_S_Kf_EntrustCheckStockBill();
                string sWhere = " And 红蓝单标记='蓝字' And 实发数量>退库数量 ";
                if (oBillNew.Refresh(sWhere) == true)
                {
                    FillSelectData(oBillNew.oBillSelectColl);
                }
            }
            else if (cmbSourceBillType.Text.Trim() == "销售订单")
            {
                DAL.Cls_S_Xs_SeOrderBill oBillNew = new DAL.Cls_S_Xs_SeOrderBill();
                string sWhere = " And 未发数量>0 ";
                if (oBillNew.Refresh(sWhere) == true)
                {
                    FillSelectData(oBillNew.oBillSelectColl);
                }
            }
        }

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oclCn = new SQLHelper.ClsCN();

            // Changelock is set for the whole fill and cleared before a single SetSumGrid call at
            // the end.
            oSumGrid.Changelock = true;
            // The grid is rebuilt first, so a new selection replaces any rows already entered.
            initGrid();
            // i is advanced for every selection before its type is tested. Each matched type adds
            // exactly one row and writes row i, so grid rows follow the selection order.
            int i = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                i++;
                // Each type code maps to one list view, queried by the selection's main and sub
                // ID; the writer reads only the first row of the result.
                if (oSelect.BillType == "1402")
                {
                    grdMain.Rows.Add();
                    // Application.DoEvents processes pending window messages around the query;
                    // only this branch calls it.
                    Application.DoEvents();
                    ds = oclCn.RunProcReturn(
                      "select * from h_v_Xs_SeOutStockBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" +
                      oSelect.BillSubID.ToString(), "h_v_Xs_SeOutStockBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
                else if (oSelect.BillType == "1403")
                {
                    grdMain.Rows.Add();

                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    ds = oclCn.RunProcReturn(
                       "select * from h_v_Xs_SeOutStockBackBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" +
                       oSelect.BillSubID.ToString(), "h_v_Xs_SeOutStockBackBillList");
                    Sub_WriteInFormBack(ds.Tables[0], i);
                }
                else if (oSelect.BillType == "1205")
                {
                    grdMain.Rows.Add();

                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    ds = oclCn.RunProcReturn(
                      "select * from h_v_Kf_EntrustCheckStockBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" +
                      oSelect.BillSubID.ToString(), "h_v_Kf_EntrustCheckStockBillList");
                    Sub_WriteInFormSell(ds.Tables[0], i);
                }
                else if (oSelect.BillType == "1401")
                {
                    grdMain.Rows.Add();

                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    ds = oclCn.RunProcReturn(
                      "select * from h_v_Xs_SeOrderBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" +
                      oSelect.BillSubID.ToString(), "h_v_Xs_SeOrderBillList");
                    Sub_WriteInFormOrder(ds.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表体自动转入表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            // The header fields are rewritten for every selected line, so with several lines
            // selected the header ends up with the values of the last one.
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["HMangerID"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HSubjoinCol].Value = oTable.Rows[0]["附加属性"].ToString();
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发货仓库"].ToString();
            // Price is parsed to a number before it is stored in the cell.
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"].ToString());
            // Account, actual and adjusted quantity all start as the notice line's outstanding
            // amount, quantity minus quantity already shipped. For example, 100 ordered with 30
            // shipped fills 70 into all three columns.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["出库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyRelCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["出库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["出库数量"]).ToString());
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            // The source IDs, type and number tie the row to the notice line, and Sub_SaveBill
            // copies them into the saved entry.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            //20150320 回填销售订单信息
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
            // Money is computed last from the price and quantity just written; for example, 70 at
            // 3 gives 210.
            RowCount(i, 0);
            
        }
        private void Sub_WriteInFormBack(DataTable oTable, int i)
        {
            //退货通知单转入表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["HMangerID"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            //退货通知单转入表体
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HSubjoinCol].Value = oTable.Rows[0]["附加属性"].ToString();
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发货仓库"].ToString();
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"].ToString());
            // For a return notice the remaining amount is 数量 minus 退库数量; for example, 20 with 5
            // already returned puts 15 into all three quantity columns.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyRelCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule((oTable.Rows[0]["数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            //20150320 回填销售订单信息
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
            RowCount(i, 0);
        }
        private void Sub_WriteInFormSell(DataTable oTable, int i)
        {
            //销售出库单转入表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            // Unlike the notice writers, this one also fills the keeper and inspector and reads
            // the customer ID from hsupid and the manager ID from HManagerID.
            txtHKeeperID.Tag = oTable.Rows[0]["hkeeperid"].ToString();
            txtHKeeperID.Text = oTable.Rows[0]["保管员"].ToString();
            txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["hsupid"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["HManagerID"].ToString();
            txtHSecManagerID.Tag = oTable.Rows[0]["hsecmanagerid"].ToString();
            txtHSecManagerID.Text = oTable.Rows[0]["验收员"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HSubjoinCol].Value = oTable.Rows[0]["附加属性"].ToString();
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["发货仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["发货仓库"].ToString();
            // Price is copied as the raw text from the view, without parsing.
            grdMain.Rows[i].Cells[HPriceCol].Value = oTable.Rows[0]["单价"].ToString();
            // The remaining amount is 实发数量 minus 退库数量; for example, 50 shipped and 8 returned
            // gives 42 in all three quantity columns.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule((oTable.Rows[0]["实发数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyRelCol].Value = ClsPub.isDoule((oTable.Rows[0]["实发数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule((oTable.Rows[0]["实发数量"]).ToString()) - ClsPub.isDoule((oTable.Rows[0]["退库数量"]).ToString());
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["源单单号"].ToString();
            //20150320 回填销售订单信息
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子内码"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
            // Only this source fills the purchase order columns.
            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oTable.Rows[0]["采购订单主内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oTable.Rows[0]["采购订单子内码"].ToString();
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oTable.Rows[0]["采购订单号"].ToString();
            RowCount(i, 0);
            
        }
        private void Sub_WriteInFormOrder(DataTable oTable, int i)
        {
            //销售订单转入表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHSupID.Text = oTable.Rows[0]["客户"].ToString();
            txtHSupID.Tag = oTable.Rows[0]["HCusID"].ToString();
            txtHEmpID.Text = oTable.Rows[0]["业务员"].ToString();
            txtHEmpID.Tag = oTable.Rows[0]["HEmpID"].ToString();
            txtHManagerID.Text = oTable.Rows[0]["主管"].ToString();
            txtHManagerID.Tag = oTable.Rows[0]["HMangerID"].ToString();
            txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HSubjoinCol].Value = oTable.Rows[0]["附加属性"].ToString();
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            // isDoule gets a second argument here, 4 for the price and 2 for the quantities below.
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"].ToString(),4);
            // All three quantity columns start at the order line's 未发数量, with no warehouse set
            // from the source.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule((oTable.Rows[0]["未发数量"]).ToString(),2);
            grdMain.Rows[i].Cells[HQtyRelCol].Value = ClsPub.isDoule((oTable.Rows[0]["未发数量"]).ToString(), 2);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule((oTable.Rows[0]["未发数量"]).ToString(), 2);
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();            
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            //20150320 回填销售订单信息
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            RowCount(i, 0);

        }

        private void Sub_ChangeSourceBill()
        {
            // Only acts while adding or modifying. Cancelling the prompt flips redblue back.
            // Confirming rebuilds the source list for the new mode and opens a new bill, dropping
            // unsaved rows.
            if ((BillStatus == ClsPub.Enum_BillStatus.增加) || (BillStatus == ClsPub.Enum_BillStatus.修改))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked == true)
                    {
                        redblue.Checked = false;
                    }
                    else
                    {
                        redblue.Checked = true;
                    }
                }
                else
                {
                    // Blue offers delivery notice, sales order and manual entry; red offers return
                    // notice, blue sales outbound and manual entry. The first entry is preselected
                    // in both cases.
                    cmbSourceBillType.Items.Clear();
                    if (redblue.Checked == false)
                    {
                        cmbSourceBillType.Items.Add("发货通知单");
                        cmbSourceBillType.Items.Add("销售订单");
                        cmbSourceBillType.Items.Add("手工录入");                        
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (redblue.Checked == true)
                    {
                        cmbSourceBillType.Items.Add("退货通知单");
                        cmbSourceBillType.Items.Add("蓝字销售出库单");
                        cmbSourceBillType.Items.Add("手工录入");
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    // Sub_AddBill clears the grid and reruns initGrid with the new redblue value,
                    // switching between the red and blue grid modes.
                    Sub_AddBill();
                }               
            }
        }
        private void redblue_Click(object sender, EventArgs e)
        {
            // The button does not toggle itself on click, so this handler flips Checked before
            // asking, and Sub_ChangeSourceBill flips it back when the user cancels.
            if (redblue.Checked == true)
            {
                redblue.Checked = false;
            }
            else
            {
                redblue.Checked = true;
            }
            Sub_ChangeSourceBill();
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // The dialog edits column visibility for grdMain under this form's name; HideGridView
            // then applies the stored visibility to the grid.
            BLL.Gy_GridView_Hide FrmHide = new BLL.Gy_GridView_Hide();
            FrmHide.KeyItem = this.Name;
            FrmHide.oGrd = grdMain;
            FrmHide.ShowDialog();

            //元样表
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the designer-created components when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
        private ToolStripButton gb;
        private ToolStripButton hf;
        private ToolStripButton zf;
        private ToolStripButton zc;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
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
        /// <summary>
        /// Drives the one-shot initial load in timer1_Tick.
        /// </summary>
        private Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        private GroupBox gbUp;
        private Label label10;
        private TextBox txtHManagerID;
        private Label label16;
        private Button cmdHSupID;
        private TextBox txtHSupID;
        private Label label14;
        /// <summary>
        /// Checked means a red bill. Its value picks the grid mode in initGrid and the sign flip in
        /// Sub_ShowBill and Sub_SaveBill.
        /// </summary>
        private ToolStripButton redblue;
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
        private Button cmdHManagerID;
        private Panel panel1;
        private Panel panel3;
        /// <summary>
        /// Detail lines of the bill; the column constants index into this grid.
        /// </summary>
        private DataGridView grdMain;
        /// <summary>
        /// Totals row kept in step with grdMain through oSumGrid.
        /// </summary>
        private DataGridView grdSum;        
        /// <summary>
        /// Hidden grid passed only to FillRecordToReport when printing.
        /// </summary>
        private DataGridView grdPrint;
        private ToolStripButton set;
        private ToolStripButton dy;
        private TextBox txtHExplanation;
        private Label label18;
        private Button cmdHSecManagerID;
        private Button cmdHEmpID;
        private Label label1;
        private TextBox txtHEmpID;
        private TextBox txtHDeptID;
        private Label label3;
        private Button cmdHKeeperID;
        private TextBox txtHKeeperID;
        private Label label6;
        private TextBox txtHInnerBillNo;
        private Button cmdSourceBillNo;
        private TextBox textBox2;
        private Label label22;
        /// <summary>
        /// Its text picks the source list opened by cmdSourceBillNo_Click.
        /// </summary>
        private ComboBox cmbSourceBillType;
        private Label label24;
        private ToolStripButton yc;
        private ToolStripSeparator toolStripSeparator13;


        /// <summary>
        /// Builds the toolbar, header group, audit panel and three grids, and wires every handler
        /// above. It also enables timer1 and sets the form's Name to ModRightName, which the layout
        /// helpers later receive as this.Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_EntrustCheckStockBill));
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
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.hf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zf = new System.Windows.Forms.ToolStripButton();
            this.zc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.redblue = new System.Windows.Forms.ToolStripButton();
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
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.cmdHManagerID = new System.Windows.Forms.Button();
            this.cmdHWHID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHWHID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHManagerID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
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
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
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
            this.gb,
            this.hf,
            this.toolStripSeparator7,
            this.zf,
            this.zc,
            this.toolStripSeparator6,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.redblue,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.yc,
            this.toolStripSeparator13,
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
            // gb
            // 
            this.gb.AutoSize = false;
            this.gb.Image = ((System.Drawing.Image)(resources.GetObject("gb.Image")));
            this.gb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gb.ImageTransparentColor = System.Drawing.Color.White;
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(35, 47);
            this.gb.Text = "关闭";
            this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gb.Click += new System.EventHandler(this.gb_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
            this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = System.Drawing.Color.White;
            this.hf.Name = "hf";
            this.hf.Size = new System.Drawing.Size(35, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
            this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new System.Drawing.Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zf.Click += new System.EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
            this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new System.Drawing.Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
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
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = ((System.Drawing.Image)(resources.GetObject("redblue.Image")));
            this.redblue.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = System.Drawing.Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new System.Drawing.Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.redblue.Click += new System.EventHandler(this.redblue_Click);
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
            this.bclk.Size = new System.Drawing.Size(60, 37);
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
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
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
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(375, 82);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(314, 86);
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
            this.P1.Size = new System.Drawing.Size(937, 251);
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
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 206);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(832, 110);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 138;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox2.Location = new System.Drawing.Point(665, 112);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(166, 21);
            this.textBox2.TabIndex = 137;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(603, 117);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 136;
            this.label22.Text = "选 单 号";
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbSourceBillType.Items.AddRange(new object[] {
            "发货通知单",
            "销售订单",
            "手工录入"});
            this.cmbSourceBillType.Location = new System.Drawing.Point(375, 112);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new System.Drawing.Size(187, 20);
            this.cmbSourceBillType.TabIndex = 135;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(314, 116);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 134;
            this.label24.Text = "源单类型";
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(90, 143);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(763, 21);
            this.txtHExplanation.TabIndex = 95;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(29, 147);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(541, 81);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(831, 50);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 88;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(603, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "业 务 员";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.BackColor = System.Drawing.Color.Beige;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(665, 51);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(166, 21);
            this.txtHEmpID.TabIndex = 87;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(90, 113);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(31, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(831, 81);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(665, 82);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(603, 86);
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
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHManagerID.Image")));
            this.cmdHManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new System.Drawing.Point(256, 81);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHManagerID.TabIndex = 79;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new System.EventHandler(this.cmdHManagerID_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWHID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWHID.Image")));
            this.cmdHWHID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWHID.Location = new System.Drawing.Point(541, 50);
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
            this.cmdHDeptID.Location = new System.Drawing.Point(256, 112);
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
            this.label5.Location = new System.Drawing.Point(314, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "仓    库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.BackColor = System.Drawing.Color.Beige;
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(375, 51);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 174);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(763, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(31, 178);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(90, 82);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new System.Drawing.Size(166, 21);
            this.txtHManagerID.TabIndex = 44;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new System.EventHandler(this.txtHManagerID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(31, 86);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "主    管";
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(256, 50);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 42;
            this.cmdHSupID.UseVisualStyleBackColor = true;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // txtHSupID
            // 
            this.txtHSupID.BackColor = System.Drawing.Color.Beige;
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(90, 51);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(166, 21);
            this.txtHSupID.TabIndex = 41;
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(31, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 40;
            this.label14.Text = "客    户";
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
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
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
            this.grdMain.Location = new System.Drawing.Point(41, 301);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 329);
            this.grdMain.TabIndex = 44;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 630);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 45;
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
            // yc
            // 
            this.yc.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(48, 47);
            this.yc.Text = "隐藏列";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
            // 
            // Kf_EntrustCheckStockBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = ModRightName;
            this.Text = "委外调整单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_EntrustCheckStockBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_EntrustCheckStockBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_EntrustCheckStockBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
